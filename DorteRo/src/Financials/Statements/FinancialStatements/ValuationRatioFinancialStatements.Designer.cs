// Designer code of ValuationRatioFinancialStatements: the layout of the statement views (FinancialStatements.Designer.cs) for the controls this view declares, with its diff check box.
namespace DorteRo.Financials.Statements.FinancialStatements
{
    partial class ValuationRatioFinancialStatements
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType1 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType2 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType3 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType4 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType5 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType6 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType7 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType8 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            this.frequencyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.monthlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rightPanel = new System.Windows.Forms.Panel();
            this.panelFloatChart = new System.Windows.Forms.Panel();
            this.topChart = new Steema.TeeChart.TChart();
            this.contextMenuStripChart = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.historyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.year1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.years2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.years3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.years5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.years10ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.years15ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.years20ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.maxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.scaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.barToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportDataToExelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.line1 = new Steema.TeeChart.Styles.Line();
            this.bar1 = new Steema.TeeChart.Styles.Bar();
            this.buttonClose = new System.Windows.Forms.Button();
            this.panelManagement = new System.Windows.Forms.Panel();
            this.groupBoxManage = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.rbChartDiff = new System.Windows.Forms.RadioButton();
            this.rbChartValue = new System.Windows.Forms.RadioButton();
            this.comboBoxHistory = new System.Windows.Forms.ComboBox();
            this.labelHistory = new System.Windows.Forms.Label();
            this.panelDirect = new System.Windows.Forms.Panel();
            this.rbAscendingDates = new System.Windows.Forms.RadioButton();
            this.rbDescendingDate = new System.Windows.Forms.RadioButton();
            this.panelCalc = new System.Windows.Forms.Panel();
            this.rbCommonSize = new System.Windows.Forms.RadioButton();
            this.rbChange = new System.Windows.Forms.RadioButton();
            this.panelAQ = new System.Windows.Forms.Panel();
            this.rbQuarterly = new System.Windows.Forms.RadioButton();
            this.rbAnnual = new System.Windows.Forms.RadioButton();
            this.panelTitlePad = new System.Windows.Forms.Panel();
            this.fpSpreadTitle = new FarPoint.Win.Spread.FpSpread();
            this.fpSpreadTitle_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.mainPadPanel = new System.Windows.Forms.Panel();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonValuation = new System.Windows.Forms.Button();
            this.buttonFinancial = new System.Windows.Forms.Button();
            this.buttonCach = new System.Windows.Forms.Button();
            this.buttonBalance = new System.Windows.Forms.Button();
            this.buttonIncome = new System.Windows.Forms.Button();
            this.checkBoxShowDiff = new System.Windows.Forms.CheckBox();
            this.imagePanel = new System.Windows.Forms.Panel();
            this.buttonEPSReconciliation = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableDrawings)).BeginInit();
            this.rightPanel.SuspendLayout();
            this.panelFloatChart.SuspendLayout();
            this.contextMenuStripChart.SuspendLayout();
            this.panelManagement.SuspendLayout();
            this.groupBoxManage.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panelDirect.SuspendLayout();
            this.panelCalc.SuspendLayout();
            this.panelAQ.SuspendLayout();
            this.panelTitlePad.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadTitle_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            this.mainPadPanel.SuspendLayout();
            this.panelButtons.SuspendLayout();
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
            // rightPanel
            // 
            this.rightPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rightPanel.BackColor = System.Drawing.Color.White;
            this.rightPanel.Controls.Add(this.panelFloatChart);
            this.rightPanel.Controls.Add(this.panelManagement);
            this.rightPanel.Controls.Add(this.fpSpread1);
            this.rightPanel.Location = new System.Drawing.Point(0, 22);
            this.rightPanel.Name = "rightPanel";
            this.rightPanel.Size = new System.Drawing.Size(1512, 728);
            this.rightPanel.TabIndex = 25;
            // 
            // panelFloatChart
            // 
            this.panelFloatChart.BackColor = System.Drawing.Color.FromArgb(240, 243, 249);
            this.panelFloatChart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelFloatChart.Controls.Add(this.topChart);
            this.panelFloatChart.Controls.Add(this.buttonClose);
            this.panelFloatChart.Location = new System.Drawing.Point(3, 184);
            this.panelFloatChart.Name = "panelFloatChart";
            this.panelFloatChart.Size = new System.Drawing.Size(800, 302);
            this.panelFloatChart.TabIndex = 22;
            this.panelFloatChart.Visible = false;
            // 
            // topChart
            // 
            this.topChart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.topChart.Aspect.ColorPaletteIndex = 7;
            this.topChart.Aspect.View3D = false;
            this.topChart.Axes.Bottom.AxisPen.Color = System.Drawing.Color.FromArgb(0, 117, 117);
            this.topChart.Axes.Bottom.Grid.Visible = false;
            this.topChart.Axes.Bottom.Increment = 365D;
            this.topChart.Axes.Bottom.Inverted = true;
            this.topChart.Axes.Bottom.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Axes.Bottom.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.Axes.Bottom.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Bottom.Labels.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Bottom.Labels.DateTimeFormat = "MMM/yyyy";
            this.topChart.Axes.Bottom.Labels.Font.Brush.Color = System.Drawing.Color.FromArgb(0, 117, 117);
            this.topChart.Axes.Bottom.Labels.Font.Name = "Arial";
            this.topChart.Axes.Bottom.Labels.ValueFormat = "MM.yyyy";
            this.topChart.Axes.Bottom.MaximumOffset = 10;
            this.topChart.Axes.Bottom.MinimumOffset = 10;
            this.topChart.Axes.Bottom.MinorTicks.Color = System.Drawing.Color.FromArgb(0, 117, 117);
            this.topChart.Axes.Bottom.Ticks.Color = System.Drawing.Color.FromArgb(0, 117, 117);
            this.topChart.Axes.Bottom.Ticks.Length = 3;
            this.topChart.Axes.Bottom.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Axes.Bottom.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.Axes.Bottom.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Bottom.Title.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Bottom.Title.Font.Name = "Arial";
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
            this.topChart.Axes.Left.AxisPen.Color = System.Drawing.Color.FromArgb(0, 117, 117);
            this.topChart.Axes.Left.Grid.Color = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.Axes.Left.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Axes.Left.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.Axes.Left.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Left.Labels.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Left.Labels.Font.Brush.Color = System.Drawing.Color.FromArgb(0, 117, 117);
            this.topChart.Axes.Left.Labels.Font.Name = "Arial";
            this.topChart.Axes.Left.Labels.ValueFormat = "##0.0";
            this.topChart.Axes.Left.MaximumOffset = 9;
            this.topChart.Axes.Left.MinimumOffset = 3;
            this.topChart.Axes.Left.MinorTicks.Visible = false;
            this.topChart.Axes.Left.Ticks.Color = System.Drawing.Color.FromArgb(0, 0, 0);
            this.topChart.Axes.Left.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Axes.Left.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.Axes.Left.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Left.Title.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Left.Title.Font.Name = "Arial";
            this.topChart.Axes.Right.Grid.Visible = false;
            this.topChart.Axes.Right.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Axes.Right.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.Axes.Right.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Right.Labels.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Right.MaximumOffset = 9;
            this.topChart.Axes.Right.MinimumOffset = 3;
            this.topChart.Axes.Right.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Axes.Right.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.Axes.Right.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Right.Title.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Right.Visible = false;
            this.topChart.Axes.Top.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Axes.Top.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.Axes.Top.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Top.Labels.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Top.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Axes.Top.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.Axes.Top.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Top.Title.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Top.Visible = false;
            this.topChart.BackColor = System.Drawing.Color.FromArgb(240, 243, 249);
            this.topChart.ContextMenuStrip = this.contextMenuStripChart;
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
            this.topChart.Header.Font.Brush.Color = System.Drawing.Color.FromArgb(121, 0, 0);
            this.topChart.Header.Font.Name = "Arial";
            this.topChart.Header.Font.Size = 11;
            this.topChart.Header.Font.SizeFloat = 11F;
            this.topChart.Header.Lines = new string[] {
        "",
        ""};
            this.topChart.Legend.Alignment = Steema.TeeChart.LegendAlignments.Bottom;
            this.topChart.Legend.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Legend.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.Legend.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Legend.Bevel.StringColorTwo = "FF808080";
            this.topChart.Legend.Brush.Color = System.Drawing.Color.FromArgb(176, 196, 222);
            this.topChart.Legend.Font.Brush.Color = System.Drawing.Color.FromArgb(0, 128, 64);
            this.topChart.Legend.FontSeriesColor = true;
            this.topChart.Legend.LegendStyle = Steema.TeeChart.LegendStyles.Series;
            this.topChart.Legend.Pen.Color = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.Legend.Pen.Visible = false;
            this.topChart.Legend.Shadow.Visible = false;
            this.topChart.Legend.Symbol.Width = 5;
            this.topChart.Legend.Symbol.WidthUnits = Steema.TeeChart.LegendSymbolSize.Pixels;
            this.topChart.Legend.TextStyle = Steema.TeeChart.LegendTextStyles.RightValue;
            this.topChart.Legend.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Legend.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.Legend.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Legend.Title.Bevel.StringColorTwo = "FF808080";
            this.topChart.Legend.Title.Font.Name = "Arial";
            this.topChart.Legend.TopLeftPos = -43;
            this.topChart.Legend.VertMargin = 1;
            this.topChart.Legend.VertSpacing = 3;
            this.topChart.Legend.Visible = false;
            this.topChart.Location = new System.Drawing.Point(1, 1);
            this.topChart.Name = "topChart";
            this.topChart.Panel.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Panel.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.Panel.Bevel.Outer = Steema.TeeChart.Drawing.BevelStyles.None;
            this.topChart.Panel.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Panel.Bevel.StringColorTwo = "FF808080";
            this.topChart.Panel.Brush.Color = System.Drawing.Color.FromArgb(240, 243, 249);
            this.topChart.Panel.Brush.Gradient.Visible = false;
            this.topChart.Panel.MarginBottom = 2D;
            this.topChart.Panel.MarginTop = 1D;
            this.topChart.Panel.Pen.Width = 0;
            this.topChart.Panning.Allow = Steema.TeeChart.ScrollModes.None;
            this.topChart.Series.Add(this.line1);
            this.topChart.Series.Add(this.bar1);
            this.topChart.Size = new System.Drawing.Size(784, 298);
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
            this.topChart.TabIndex = 22;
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
            this.scaleToolStripMenuItem.Click += new System.EventHandler(this.scaleToolStripMenuItem_Click);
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
            this.barToolStripMenuItem.Click += new System.EventHandler(this.barToolStripMenuItem_Click);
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
            // line1
            // 
            this.line1.Brush.Color = System.Drawing.Color.FromArgb(0, 128, 64);
            this.line1.Color = System.Drawing.Color.FromArgb(0, 128, 64);
            this.line1.ColorEach = false;
            this.line1.LinePen.Color = System.Drawing.Color.FromArgb(0, 128, 64);
            this.line1.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.line1.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.line1.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.line1.Marks.Bevel.StringColorTwo = "FF808080";
            this.line1.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.line1.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.line1.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.line1.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.line1.Pointer.Brush.Gradient.Transparency = 100;
            this.line1.Pointer.HorizSize = 3;
            this.line1.Pointer.Pen.Color = System.Drawing.Color.FromArgb(0, 128, 0);
            this.line1.Pointer.Pen.Visible = false;
            this.line1.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Sphere;
            this.line1.Pointer.VertSize = 3;
            this.line1.Pointer.Visible = true;
            this.line1.ShowInLegend = false;
            this.line1.Title = "line1";
            this.line1.XValues.DataMember = "X";
            this.line1.XValues.DateTime = true;
            this.line1.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.line1.YValues.DataMember = "Y";
            // 
            // bar1
            // 
            this.bar1.BarStyle = Steema.TeeChart.Styles.BarStyles.Cylinder;
            this.bar1.BarWidthPercent = 47;
            this.bar1.Brush.Color = System.Drawing.Color.FromArgb(255, 192, 128);
            this.bar1.Brush.Gradient.EndColor = System.Drawing.Color.FromArgb(255, 229, 204);
            this.bar1.Brush.Gradient.MiddleColor = System.Drawing.Color.Empty;
            this.bar1.Brush.Gradient.StartColor = System.Drawing.Color.FromArgb(255, 192, 128);
            this.bar1.Brush.Gradient.Visible = true;
            this.bar1.Color = System.Drawing.Color.FromArgb(255, 192, 128);
            this.bar1.ColorEach = false;
            this.bar1.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bar1.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.bar1.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.bar1.Marks.Bevel.StringColorTwo = "FF808080";
            this.bar1.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bar1.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.bar1.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.bar1.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.bar1.Marks.Visible = false;
            this.bar1.Pen.Color = System.Drawing.Color.FromArgb(153, 115, 77);
            this.bar1.ShowInLegend = false;
            this.bar1.Title = "bar1";
            this.bar1.XValues.DataMember = "X";
            this.bar1.XValues.DateTime = true;
            this.bar1.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.bar1.YValues.DataMember = "Bar";
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.BackgroundImage = DorteRo.Properties.Resources.delete2;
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
            // panelManagement
            // 
            this.panelManagement.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
            this.panelManagement.Controls.Add(this.groupBoxManage);
            this.panelManagement.Controls.Add(this.panelTitlePad);
            this.panelManagement.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelManagement.Location = new System.Drawing.Point(0, 0);
            this.panelManagement.Name = "panelManagement";
            this.panelManagement.Size = new System.Drawing.Size(1512, 66);
            this.panelManagement.TabIndex = 21;
            this.panelManagement.Resize += new System.EventHandler(this.panelManagement_Resize);
            // 
            // groupBoxManage
            // 
            this.groupBoxManage.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.groupBoxManage.Controls.Add(this.checkBoxShowDiff);
            this.groupBoxManage.Controls.Add(this.panel3);
            this.groupBoxManage.Controls.Add(this.comboBoxHistory);
            this.groupBoxManage.Controls.Add(this.labelHistory);
            this.groupBoxManage.Controls.Add(this.panelDirect);
            this.groupBoxManage.Controls.Add(this.panelCalc);
            this.groupBoxManage.Controls.Add(this.panelAQ);
            this.groupBoxManage.Location = new System.Drawing.Point(700, -3);
            this.groupBoxManage.Name = "groupBoxManage";
            this.groupBoxManage.Size = new System.Drawing.Size(807, 64);
            this.groupBoxManage.TabIndex = 11;
            this.groupBoxManage.TabStop = false;
            // 
            // panel2
            // 
            // label5
            // 
            // rbMillions
            // 
            // rbThousands
            // 
            // rbFakeThousands
            // 
            // rbFakeMillions
            // 
            // panel3
            // 
            this.panel3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.panel3.Controls.Add(this.rbChartDiff);
            this.panel3.Controls.Add(this.rbChartValue);
            this.panel3.Location = new System.Drawing.Point(606, 12);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(104, 47);
            this.panel3.TabIndex = 5;
            // 
            // label6
            // 
            // rbChartDiff
            // 
            this.rbChartDiff.AutoSize = true;
            this.rbChartDiff.Location = new System.Drawing.Point(11, 25);
            this.rbChartDiff.Name = "rbChartDiff";
            this.rbChartDiff.Size = new System.Drawing.Size(104, 21);
            this.rbChartDiff.TabIndex = 1;
            this.rbChartDiff.Text = "Chart %Chg";
            this.rbChartDiff.UseVisualStyleBackColor = true;
            // 
            // rbChartValue
            // 
            this.rbChartValue.AutoSize = true;
            this.rbChartValue.Checked = true;
            this.rbChartValue.Location = new System.Drawing.Point(11, 4);
            this.rbChartValue.Name = "rbChartValue";
            this.rbChartValue.Size = new System.Drawing.Size(103, 21);
            this.rbChartValue.TabIndex = 0;
            this.rbChartValue.TabStop = true;
            this.rbChartValue.Text = "Chart Value";
            this.rbChartValue.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            // label4
            // 
            // rbPerShare
            // 
            // rbAggregate
            // 
            // comboBoxHistory
            // 
            this.comboBoxHistory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHistory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxHistory.FormattingEnabled = true;
            this.comboBoxHistory.Items.AddRange(new object[] {
            "1 Year",
            "2 Years",
            "3 Years",
            "5 Years",
            "10 Years",
            "15 Years",
            "20 Years",
            "25 Years",
            "Max "});
            this.comboBoxHistory.Location = new System.Drawing.Point(719, 35);
            this.comboBoxHistory.Name = "comboBoxHistory";
            this.comboBoxHistory.Size = new System.Drawing.Size(82, 24);
            this.comboBoxHistory.TabIndex = 7;
            this.comboBoxHistory.SelectedIndexChanged += new System.EventHandler(this.comboBoxHistory_SelectedIndexChanged);
            // 
            // checkBoxShowDiff
            // 
            this.checkBoxShowDiff.AutoSize = true;
            this.checkBoxShowDiff.Location = new System.Drawing.Point(410, 24);
            this.checkBoxShowDiff.Name = "checkBoxShowDiff";
            this.checkBoxShowDiff.Size = new System.Drawing.Size(90, 21);
            this.checkBoxShowDiff.TabIndex = 8;
            this.checkBoxShowDiff.Text = "Show Diff.";
            this.checkBoxShowDiff.UseVisualStyleBackColor = true;
            // 
            // labelHistory
            // 
            this.labelHistory.AutoSize = true;
            this.labelHistory.Location = new System.Drawing.Point(716, 18);
            this.labelHistory.Name = "labelHistory";
            this.labelHistory.Size = new System.Drawing.Size(96, 17);
            this.labelHistory.TabIndex = 6;
            this.labelHistory.Text = "Fiscal History:";
            // 
            // panelDirect
            // 
            this.panelDirect.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.panelDirect.Controls.Add(this.rbAscendingDates);
            this.panelDirect.Controls.Add(this.rbDescendingDate);
            this.panelDirect.Location = new System.Drawing.Point(90, 12);
            this.panelDirect.Name = "panelDirect";
            this.panelDirect.Size = new System.Drawing.Size(102, 47);
            this.panelDirect.TabIndex = 5;
            // 
            // label2
            // 
            // rbAscendingDates
            // 
            this.rbAscendingDates.AutoSize = true;
            this.rbAscendingDates.Location = new System.Drawing.Point(11, 25);
            this.rbAscendingDates.Name = "rbAscendingDates";
            this.rbAscendingDates.Size = new System.Drawing.Size(97, 21);
            this.rbAscendingDates.TabIndex = 1;
            this.rbAscendingDates.Text = "Asc. Dates";
            this.rbAscendingDates.UseVisualStyleBackColor = true;
            // 
            // rbDescendingDate
            // 
            this.rbDescendingDate.AutoSize = true;
            this.rbDescendingDate.Checked = true;
            this.rbDescendingDate.Location = new System.Drawing.Point(11, 4);
            this.rbDescendingDate.Name = "rbDescendingDate";
            this.rbDescendingDate.Size = new System.Drawing.Size(106, 21);
            this.rbDescendingDate.TabIndex = 0;
            this.rbDescendingDate.TabStop = true;
            this.rbDescendingDate.Text = "Desc. Dates";
            this.rbDescendingDate.UseVisualStyleBackColor = true;
            // 
            // panelCalc
            // 
            this.panelCalc.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.panelCalc.Controls.Add(this.rbCommonSize);
            this.panelCalc.Controls.Add(this.rbChange);
            this.panelCalc.Location = new System.Drawing.Point(197, 12);
            this.panelCalc.Name = "panelCalc";
            this.panelCalc.Size = new System.Drawing.Size(198, 47);
            this.panelCalc.TabIndex = 4;
            // 
            // label3
            // 
            // rbChangeQ4
            // 
            // rbNoneChange
            // 
            // rbCommonSize
            // 
            this.rbCommonSize.AutoSize = true;
            this.rbCommonSize.Location = new System.Drawing.Point(11, 3);
            this.rbCommonSize.Name = "rbCommonSize";
            this.rbCommonSize.Size = new System.Drawing.Size(115, 21);
            this.rbCommonSize.TabIndex = 5;
            this.rbCommonSize.CheckedChanged += new System.EventHandler(this.rbCommonSize_CheckedChanged);
            this.rbCommonSize.Text = "Common Size";
            this.rbCommonSize.UseVisualStyleBackColor = true;
            // 
            // rbChange
            // 
            this.rbChange.AutoSize = true;
            this.rbChange.Checked = true;
            this.rbChange.Location = new System.Drawing.Point(101, 4);
            this.rbChange.Name = "rbChange";
            this.rbChange.Size = new System.Drawing.Size(107, 21);
            this.rbChange.TabIndex = 4;
            this.rbChange.TabStop = true;
            this.rbChange.Text = "% Q/Q [Q-1]";
            this.rbChange.UseVisualStyleBackColor = true;
            // 
            // panelAQ
            // 
            this.panelAQ.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.panelAQ.Controls.Add(this.rbQuarterly);
            this.panelAQ.Controls.Add(this.rbAnnual);
            this.panelAQ.Location = new System.Drawing.Point(5, 12);
            this.panelAQ.Name = "panelAQ";
            this.panelAQ.Size = new System.Drawing.Size(82, 47);
            this.panelAQ.TabIndex = 3;
            // 
            // label1
            // 
            // rbQuarterly
            // 
            this.rbQuarterly.AutoSize = true;
            this.rbQuarterly.Location = new System.Drawing.Point(11, 25);
            this.rbQuarterly.Name = "rbQuarterly";
            this.rbQuarterly.Size = new System.Drawing.Size(88, 21);
            this.rbQuarterly.TabIndex = 1;
            this.rbQuarterly.Text = "Quarterly";
            this.rbQuarterly.UseVisualStyleBackColor = true;
            // 
            // rbAnnual
            // 
            this.rbAnnual.AutoSize = true;
            this.rbAnnual.Checked = true;
            this.rbAnnual.Location = new System.Drawing.Point(11, 4);
            this.rbAnnual.Name = "rbAnnual";
            this.rbAnnual.Size = new System.Drawing.Size(73, 21);
            this.rbAnnual.TabIndex = 0;
            this.rbAnnual.TabStop = true;
            this.rbAnnual.Text = "Annual";
            this.rbAnnual.UseVisualStyleBackColor = true;
            this.rbAnnual.CheckedChanged += new System.EventHandler(this.rbAnnual_CheckedChanged);
            // 
            // panelTitlePad
            // 
            this.panelTitlePad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTitlePad.Controls.Add(this.fpSpreadTitle);
            this.panelTitlePad.Location = new System.Drawing.Point(1, 3);
            this.panelTitlePad.Name = "panelTitlePad";
            this.panelTitlePad.Size = new System.Drawing.Size(697, 60);
            this.panelTitlePad.TabIndex = 10;
            // 
            // fpSpreadTitle
            // 
            this.fpSpreadTitle.AccessibleDescription = "fpSpreadTitle, Sheet1, Row 0, Column 0, ";
            this.fpSpreadTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fpSpreadTitle.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
            this.fpSpreadTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fpSpreadTitle.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSpreadTitle.Location = new System.Drawing.Point(0, 0);
            this.fpSpreadTitle.Name = "fpSpreadTitle";
            this.fpSpreadTitle.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.None;
            this.fpSpreadTitle.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpreadTitle_Sheet1});
            this.fpSpreadTitle.Size = new System.Drawing.Size(694, 60);
            this.fpSpreadTitle.TabIndex = 16;
            this.fpSpreadTitle.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSpreadTitle.Resize += new System.EventHandler(this.fpSpreadTitle_Resize);
            // 
            // fpSpreadTitle_Sheet1
            // 
            this.fpSpreadTitle_Sheet1.Reset();
            this.fpSpreadTitle_Sheet1.SheetName = "Sheet1";
            this.fpSpreadTitle_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpreadTitle_Sheet1.ColumnCount = 3;
            this.fpSpreadTitle_Sheet1.RowCount = 3;
            this.fpSpreadTitle_Sheet1.Cells.Get(0, 0).BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
            this.fpSpreadTitle_Sheet1.Cells.Get(0, 0).ColumnSpan = 3;
            this.fpSpreadTitle_Sheet1.Cells.Get(0, 0).Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadTitle_Sheet1.Cells.Get(0, 0).ForeColor = System.Drawing.Color.Maroon;
            this.fpSpreadTitle_Sheet1.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadTitle_Sheet1.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadTitle_Sheet1.Cells.Get(0, 1).BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
            this.fpSpreadTitle_Sheet1.Cells.Get(0, 1).ForeColor = System.Drawing.Color.Black;
            this.fpSpreadTitle_Sheet1.Cells.Get(0, 2).BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
            this.fpSpreadTitle_Sheet1.Cells.Get(0, 2).ForeColor = System.Drawing.Color.Black;
            this.fpSpreadTitle_Sheet1.Cells.Get(1, 0).BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
            this.fpSpreadTitle_Sheet1.Cells.Get(1, 0).Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadTitle_Sheet1.Cells.Get(1, 0).ForeColor = System.Drawing.Color.Black;
            this.fpSpreadTitle_Sheet1.Cells.Get(1, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpreadTitle_Sheet1.Cells.Get(1, 0).RowSpan = 2;
            this.fpSpreadTitle_Sheet1.Cells.Get(1, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadTitle_Sheet1.Cells.Get(1, 1).BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
            this.fpSpreadTitle_Sheet1.Cells.Get(1, 1).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadTitle_Sheet1.Cells.Get(1, 1).ForeColor = System.Drawing.Color.Black;
            this.fpSpreadTitle_Sheet1.Cells.Get(1, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpreadTitle_Sheet1.Cells.Get(1, 1).Value = "Fiscal Year End:";
            this.fpSpreadTitle_Sheet1.Cells.Get(1, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadTitle_Sheet1.Cells.Get(1, 2).BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
            this.fpSpreadTitle_Sheet1.Cells.Get(1, 2).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadTitle_Sheet1.Cells.Get(1, 2).ForeColor = System.Drawing.Color.Black;
            this.fpSpreadTitle_Sheet1.Cells.Get(1, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpreadTitle_Sheet1.Cells.Get(1, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadTitle_Sheet1.Cells.Get(2, 0).BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
            this.fpSpreadTitle_Sheet1.Cells.Get(2, 0).ForeColor = System.Drawing.Color.Black;
            this.fpSpreadTitle_Sheet1.Cells.Get(2, 1).BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
            this.fpSpreadTitle_Sheet1.Cells.Get(2, 1).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadTitle_Sheet1.Cells.Get(2, 1).ForeColor = System.Drawing.Color.Black;
            this.fpSpreadTitle_Sheet1.Cells.Get(2, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpreadTitle_Sheet1.Cells.Get(2, 1).Value = "Next Expected Report Date:";
            this.fpSpreadTitle_Sheet1.Cells.Get(2, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadTitle_Sheet1.Cells.Get(2, 2).BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
            this.fpSpreadTitle_Sheet1.Cells.Get(2, 2).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadTitle_Sheet1.Cells.Get(2, 2).ForeColor = System.Drawing.Color.Black;
            this.fpSpreadTitle_Sheet1.Cells.Get(2, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpreadTitle_Sheet1.Cells.Get(2, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadTitle_Sheet1.ColumnHeader.Visible = false;
            this.fpSpreadTitle_Sheet1.Columns.Get(0).Width = 402F;
            this.fpSpreadTitle_Sheet1.Columns.Get(1).Width = 167F;
            this.fpSpreadTitle_Sheet1.Columns.Get(2).Width = 74F;
            this.fpSpreadTitle_Sheet1.GrayAreaBackColor = System.Drawing.Color.FromArgb(235, 235, 241);
            this.fpSpreadTitle_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.LightGray, System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
            this.fpSpreadTitle_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpreadTitle_Sheet1.RowHeader.Visible = false;
            this.fpSpreadTitle_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.LightGray, System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
            this.fpSpreadTitle_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, ";
            this.fpSpread1.AllowUserZoom = false;
            this.fpSpread1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fpSpread1.BackColor = System.Drawing.Color.White;
            this.fpSpread1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fpSpread1.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Always;
            this.fpSpread1.HorizontalScrollBarHeight = 13;
            this.fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread1.Location = new System.Drawing.Point(1, 69);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.RetainSelectionBlock = false;
            this.fpSpread1.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Always;
            this.fpSpread1.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.None;
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread1_Sheet1});
            this.fpSpread1.Size = new System.Drawing.Size(1506, 645);
            this.fpSpread1.TabIndex = 20;
            this.fpSpread1.TabStripRatio = 0.408357075023742D;
            tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.fpSpread1.TextTipAppearance = tipAppearance1;
            this.fpSpread1.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSpread1.VerticalScrollBarWidth = 13;
            this.fpSpread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellClick);
            this.fpSpread1.MouseLeave += new System.EventHandler(this.fpSpread1_MouseLeave);
            this.fpSpread1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.fpSpread1_MouseMove);
            this.fpSpread1.Resize += new System.EventHandler(this.fpSpread1_Resize);
            this.fpSpread1.SetViewportLeftColumn(0, 0, 2);
            this.fpSpread1.SetViewportTopRow(0, 0, 2);
            this.fpSpread1.SetActiveViewport(0, -1, -1);
            // 
            // fpSpread1_Sheet1
            // 
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread1_Sheet1.ColumnCount = 3;
            this.fpSpread1_Sheet1.RowCount = 3;
            this.fpSpread1_Sheet1.AutoCalculation = false;
            this.fpSpread1_Sheet1.AutoGenerateColumns = false;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).BackColor = System.Drawing.Color.FromArgb(213, 218, 230);
            this.fpSpread1_Sheet1.Cells.Get(0, 0).CellType = generalCellType1;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).ColumnSpan = 2;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(0, 0).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 1).BackColor = System.Drawing.Color.FromArgb(213, 218, 230);
            this.fpSpread1_Sheet1.Cells.Get(0, 1).CellType = generalCellType2;
            this.fpSpread1_Sheet1.Cells.Get(0, 1).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(0, 1).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 1).Locked = false;
            this.fpSpread1_Sheet1.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 2).BackColor = System.Drawing.Color.FromArgb(213, 218, 230);
            this.fpSpread1_Sheet1.Cells.Get(0, 2).CellType = generalCellType3;
            this.fpSpread1_Sheet1.Cells.Get(0, 2).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(0, 2).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(0, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 2).Value = " ";
            this.fpSpread1_Sheet1.Cells.Get(0, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 0).BackColor = System.Drawing.Color.FromArgb(213, 218, 230);
            this.fpSpread1_Sheet1.Cells.Get(1, 0).CellType = generalCellType4;
            this.fpSpread1_Sheet1.Cells.Get(1, 0).ColumnSpan = 2;
            this.fpSpread1_Sheet1.Cells.Get(1, 0).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(1, 0).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(1, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 0).Value = "  ";
            this.fpSpread1_Sheet1.Cells.Get(1, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 1).BackColor = System.Drawing.Color.FromArgb(213, 218, 230);
            this.fpSpread1_Sheet1.Cells.Get(1, 1).CellType = generalCellType5;
            this.fpSpread1_Sheet1.Cells.Get(1, 1).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(1, 1).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(1, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 2).BackColor = System.Drawing.Color.FromArgb(213, 218, 230);
            this.fpSpread1_Sheet1.Cells.Get(1, 2).CellType = generalCellType6;
            this.fpSpread1_Sheet1.Cells.Get(1, 2).Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(1, 2).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(1, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 2).Value = " ";
            this.fpSpread1_Sheet1.Cells.Get(1, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 0).BackColor = System.Drawing.Color.FromArgb(228, 228, 240);
            this.fpSpread1_Sheet1.Cells.Get(2, 0).CellType = textCellType1;
            this.fpSpread1_Sheet1.Cells.Get(2, 0).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(2, 0).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(2, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(2, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 1).BackColor = System.Drawing.Color.FromArgb(228, 228, 240);
            generalCellType7.WordWrap = true;
            this.fpSpread1_Sheet1.Cells.Get(2, 1).CellType = generalCellType7;
            this.fpSpread1_Sheet1.Cells.Get(2, 1).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(2, 1).ForeColor = System.Drawing.Color.Red;
            this.fpSpread1_Sheet1.Cells.Get(2, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(2, 1).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(2, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(2, 2).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(2, 2).CellType = generalCellType8;
            this.fpSpread1_Sheet1.Cells.Get(2, 2).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(2, 2).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(2, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(2, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.ColumnFooter.Columns.Default.Width = 50F;
            this.fpSpread1_Sheet1.ColumnHeader.Visible = false;
            this.fpSpread1_Sheet1.Columns.Default.Width = 50F;
            this.fpSpread1_Sheet1.Columns.Get(0).Width = 160F;
            this.fpSpread1_Sheet1.Columns.Get(1).Width = 160F;
            this.fpSpread1_Sheet1.Columns.Get(2).Width = 0F;
            this.fpSpread1_Sheet1.DataAutoCellTypes = false;
            this.fpSpread1_Sheet1.DataAutoSizeColumns = false;
            this.fpSpread1_Sheet1.FrozenColumnCount = 2;
            this.fpSpread1_Sheet1.FrozenRowCount = 2;
            this.fpSpread1_Sheet1.GrayAreaBackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.LightSteelBlue, System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
            this.fpSpread1_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread1_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.Lavender;
            this.fpSpread1_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.fpSpread1_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread1_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpSpread1_Sheet1.RowHeader.Visible = false;
            this.fpSpread1_Sheet1.Rows.Default.Height = 15F;
            this.fpSpread1_Sheet1.Rows.Get(0).Height = 17F;
            this.fpSpread1_Sheet1.Rows.Get(1).Height = 17F;
            this.fpSpread1_Sheet1.Rows.Get(2).Height = 1F;
            this.fpSpread1_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.fpSpread1_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            this.fpSpread1_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.LightSteelBlue, System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 1);
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // mainPadPanel
            // 
            this.mainPadPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mainPadPanel.BackColor = System.Drawing.Color.White;
            this.mainPadPanel.Controls.Add(this.panelButtons);
            this.mainPadPanel.Controls.Add(this.rightPanel);
            this.mainPadPanel.Controls.Add(this.imagePanel);
            this.mainPadPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPadPanel.Name = "mainPadPanel";
            this.mainPadPanel.Size = new System.Drawing.Size(1512, 749);
            this.mainPadPanel.TabIndex = 25;
            // 
            // panelButtons
            // 
            this.panelButtons.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
            this.panelButtons.Controls.Add(this.buttonEPSReconciliation);
            this.panelButtons.Controls.Add(this.buttonValuation);
            this.panelButtons.Controls.Add(this.buttonFinancial);
            this.panelButtons.Controls.Add(this.buttonCach);
            this.panelButtons.Controls.Add(this.buttonBalance);
            this.panelButtons.Controls.Add(this.buttonIncome);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelButtons.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelButtons.Location = new System.Drawing.Point(0, 0);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(1512, 21);
            this.panelButtons.TabIndex = 26;
            // 
            // buttonValuation
            // 
            this.buttonValuation.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonValuation.FlatAppearance.BorderSize = 0;
            this.buttonValuation.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(185, 211, 217);
            this.buttonValuation.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(185, 211, 217);
            this.buttonValuation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonValuation.Location = new System.Drawing.Point(520, 0);
            this.buttonValuation.Name = "buttonValuation";
            this.buttonValuation.Size = new System.Drawing.Size(130, 21);
            this.buttonValuation.TabIndex = 6;
            this.buttonValuation.Text = "Valuation Ratios";
            this.buttonValuation.UseVisualStyleBackColor = true;
            // 
            // buttonFinancial
            // 
            this.buttonFinancial.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonFinancial.FlatAppearance.BorderSize = 0;
            this.buttonFinancial.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(185, 211, 217);
            this.buttonFinancial.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(185, 211, 217);
            this.buttonFinancial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonFinancial.Location = new System.Drawing.Point(390, 0);
            this.buttonFinancial.Name = "buttonFinancial";
            this.buttonFinancial.Size = new System.Drawing.Size(130, 21);
            this.buttonFinancial.TabIndex = 3;
            this.buttonFinancial.Text = "Financial Ratios";
            this.buttonFinancial.UseVisualStyleBackColor = true;
            // 
            // buttonCach
            // 
            this.buttonCach.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonCach.FlatAppearance.BorderSize = 0;
            this.buttonCach.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(185, 211, 217);
            this.buttonCach.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(185, 211, 217);
            this.buttonCach.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCach.Location = new System.Drawing.Point(260, 0);
            this.buttonCach.Name = "buttonCach";
            this.buttonCach.Size = new System.Drawing.Size(130, 21);
            this.buttonCach.TabIndex = 2;
            this.buttonCach.Text = "Cash Flow Analysis";
            this.buttonCach.UseVisualStyleBackColor = true;
            // 
            // buttonBalance
            // 
            this.buttonBalance.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonBalance.FlatAppearance.BorderSize = 0;
            this.buttonBalance.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(185, 211, 217);
            this.buttonBalance.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(185, 211, 217);
            this.buttonBalance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonBalance.Location = new System.Drawing.Point(130, 0);
            this.buttonBalance.Name = "buttonBalance";
            this.buttonBalance.Size = new System.Drawing.Size(130, 21);
            this.buttonBalance.TabIndex = 1;
            this.buttonBalance.Text = "Balance Sheet";
            this.buttonBalance.UseVisualStyleBackColor = true;
            // 
            // buttonIncome
            // 
            this.buttonIncome.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonIncome.FlatAppearance.BorderSize = 0;
            this.buttonIncome.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(185, 211, 217);
            this.buttonIncome.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(185, 211, 217);
            this.buttonIncome.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonIncome.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonIncome.Location = new System.Drawing.Point(0, 0);
            this.buttonIncome.Name = "buttonIncome";
            this.buttonIncome.Size = new System.Drawing.Size(130, 21);
            this.buttonIncome.TabIndex = 0;
            this.buttonIncome.Text = "Income Statement";
            this.buttonIncome.UseVisualStyleBackColor = true;
            // 
            // imagePanel
            // 
            this.imagePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imagePanel.BackColor = System.Drawing.Color.White;
            this.imagePanel.Location = new System.Drawing.Point(0, 22);
            this.imagePanel.Name = "imagePanel";
            this.imagePanel.Size = new System.Drawing.Size(1512, 728);
            this.imagePanel.TabIndex = 25;
            // 
            // buttonEPSReconciliation
            // 
            this.buttonEPSReconciliation.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonEPSReconciliation.FlatAppearance.BorderSize = 0;
            this.buttonEPSReconciliation.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(185, 211, 217);
            this.buttonEPSReconciliation.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(185, 211, 217);
            this.buttonEPSReconciliation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonEPSReconciliation.Location = new System.Drawing.Point(650, 0);
            this.buttonEPSReconciliation.Name = "buttonEPSReconciliation";
            this.buttonEPSReconciliation.Size = new System.Drawing.Size(154, 21);
            this.buttonEPSReconciliation.TabIndex = 7;
            this.buttonEPSReconciliation.Text = "EPS Reconciliation";
            this.buttonEPSReconciliation.UseVisualStyleBackColor = true;
            // 
            // ValuationRatioFinancialStatements
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.mainPadPanel);
            this.Name = "ValuationRatioFinancialStatements";
            this.Size = new System.Drawing.Size(1512, 749);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableDrawings)).EndInit();
            this.rightPanel.ResumeLayout(false);
            this.panelFloatChart.ResumeLayout(false);
            this.contextMenuStripChart.ResumeLayout(false);
            this.panelManagement.ResumeLayout(false);
            this.groupBoxManage.ResumeLayout(false);
            this.groupBoxManage.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panelDirect.ResumeLayout(false);
            this.panelDirect.PerformLayout();
            this.panelCalc.ResumeLayout(false);
            this.panelCalc.PerformLayout();
            this.panelAQ.ResumeLayout(false);
            this.panelAQ.PerformLayout();
            this.panelTitlePad.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadTitle_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            this.mainPadPanel.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
