/*
 * Creates the embedded chart's controls, axes, series, tools and menus, then configures them.
 */
namespace DorteRo.CustomChart
{
    public partial class CustomChartEmbededHolder : DorteRo.BaseControls.BaseCustomChartHolderControl
    {
        /// <summary>
        /// All fields are created before any is configured, because configuring one refers to
        /// others.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.topPanel = new System.Windows.Forms.Panel();
            this.panelChartPad = new System.Windows.Forms.Panel();
            this.topChart = new Steema.TeeChart.TChart();
            this.axis1 = new Steema.TeeChart.Axis(this.components);
            this.axis2 = new Steema.TeeChart.Axis(this.components);
            this.axis3 = new Steema.TeeChart.Axis(this.components);
            this.axis4 = new Steema.TeeChart.Axis(this.components);
            this.axis5 = new Steema.TeeChart.Axis(this.components);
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
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.displayIntervalChangeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.headerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.legendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bottomLegend90ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.invertLeftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.invertRightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.line1 = new Steema.TeeChart.Styles.Line();
            this.line2 = new Steema.TeeChart.Styles.Line();
            this.line3 = new Steema.TeeChart.Styles.Line();
            this.line4 = new Steema.TeeChart.Styles.Line();
            this.line5 = new Steema.TeeChart.Styles.Line();
            this.line6 = new Steema.TeeChart.Styles.Line();
            this.line7 = new Steema.TeeChart.Styles.Line();
            this.line8 = new Steema.TeeChart.Styles.Line();
            this.line9 = new Steema.TeeChart.Styles.Line();
            this.line10 = new Steema.TeeChart.Styles.Line();
            this.line11 = new Steema.TeeChart.Styles.Line();
            this.line12 = new Steema.TeeChart.Styles.Line();
            this.line13 = new Steema.TeeChart.Styles.Line();
            this.line14 = new Steema.TeeChart.Styles.Line();
            this.volume1 = new Steema.TeeChart.Styles.Volume();
            this.points1 = new Steema.TeeChart.Styles.Points();
            this.points2 = new Steema.TeeChart.Styles.Points();
            this.bar3D1 = new Steema.TeeChart.Styles.Bar3D();
            this.bar3D2 = new Steema.TeeChart.Styles.Bar3D();
            this.line15 = new Steema.TeeChart.Styles.Line();
            this.bar1 = new Steema.TeeChart.Styles.Bar();
            this.bar2 = new Steema.TeeChart.Styles.Bar();
            this.bar3 = new Steema.TeeChart.Styles.Bar();
            this.bar4 = new Steema.TeeChart.Styles.Bar();
            this.bar5 = new Steema.TeeChart.Styles.Bar();
            this.bar6 = new Steema.TeeChart.Styles.Bar();
            this.bar7 = new Steema.TeeChart.Styles.Bar();
            this.bar8 = new Steema.TeeChart.Styles.Bar();
            this.points3 = new Steema.TeeChart.Styles.Points();
            this.points4 = new Steema.TeeChart.Styles.Points();
            this.cursorTool1 = new Steema.TeeChart.Tools.CursorTool();
            this.colorLineLeft = new Steema.TeeChart.Tools.ColorLine();
            this.colorLineRight = new Steema.TeeChart.Tools.ColorLine();
            this.colorLineCursor = new Steema.TeeChart.Tools.ColorLine();
            this.colorLineHoriz = new Steema.TeeChart.Tools.ColorLine();
            this.splitterStatistic = new System.Windows.Forms.Splitter();
            this.seriesStatistics = new DorteRo.BaseControls.SeriesStatistics();
            this.panelIntervalChange = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.panelManageSetIndicatorsAndOverlays = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.buttonSetIndicatorsAndOverlays = new System.Windows.Forms.Button();
            this.panelAddLine = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButtonBothAxis = new System.Windows.Forms.RadioButton();
            this.radioButtonRightAxis = new System.Windows.Forms.RadioButton();
            this.radioButtonLeftAxis = new System.Windows.Forms.RadioButton();
            this.checkBoxAutoScale = new System.Windows.Forms.CheckBox();
            this.buttonHideOptionsFromAddPanel = new System.Windows.Forms.Button();
            this.imageListTools = new System.Windows.Forms.ImageList(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.choiseRelativeButton = new System.Windows.Forms.Button();
            this.relativeToNameTextBox = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
            this.comboBoxRelativeTo = new System.Windows.Forms.ComboBox();
            this.buttonOpenFormAddPanel = new System.Windows.Forms.Button();
            this.buttonSaveFormAddPanel = new System.Windows.Forms.Button();
            this.buttonMore = new System.Windows.Forms.Button();
            this.groupBoxPriceAs = new System.Windows.Forms.GroupBox();
            this.comboBoxPriceAs = new System.Windows.Forms.ComboBox();
            this.displayAsGroupBox = new System.Windows.Forms.GroupBox();
            this.comboBoxDisplay = new System.Windows.Forms.ComboBox();
            this.displayAsValueRadioButton = new System.Windows.Forms.RadioButton();
            this.displayAsPerformanceRadioButton = new System.Windows.Forms.RadioButton();
            this.ClearSelectedButton = new System.Windows.Forms.Button();
            this.clearAllButton = new System.Windows.Forms.Button();
            this.colorGroupBox = new System.Windows.Forms.GroupBox();
            this.panelColor = new System.Windows.Forms.Panel();
            this.colorLabel = new System.Windows.Forms.Label();
            this.customColorRadioButton = new System.Windows.Forms.RadioButton();
            this.autoColorRadioButton = new System.Windows.Forms.RadioButton();
            this.addButton = new System.Windows.Forms.Button();
            this.timeSeriesGroupBox = new System.Windows.Forms.GroupBox();
            this.pricePlusDivRadioButton = new System.Windows.Forms.RadioButton();
            this.fundamentalRadioButton = new System.Windows.Forms.RadioButton();
            this.ovrPriceRadioButtonAndVolume = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.valuationRadioButton = new System.Windows.Forms.RadioButton();
            this.ovrPriceRadioButton = new System.Windows.Forms.RadioButton();
            this.TimeSeriesNameTextBox = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
            this.choiseTimeSeriesButton = new System.Windows.Forms.Button();
            this.categoryGroupBox = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.economicsOvrRadioButton = new System.Windows.Forms.RadioButton();
            this.indicesRadioButton = new System.Windows.Forms.RadioButton();
            this.EtfTickerRadioButton = new System.Windows.Forms.RadioButton();
            this.MFTickerRadioButton = new System.Windows.Forms.RadioButton();
            this.nameOfDisplayTextBox = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
            this.choiseCategoryButton = new System.Windows.Forms.Button();
            this.forLabel = new System.Windows.Forms.Label();
            this.aggregateRadioButton = new System.Windows.Forms.RadioButton();
            this.tickerRadioButton = new System.Windows.Forms.RadioButton();
            this.panelTechical = new System.Windows.Forms.Panel();
            this.buttonOpenFromTechPanel = new System.Windows.Forms.Button();
            this.buttonSaveFromTechPanel = new System.Windows.Forms.Button();
            this.buttonHideFromTechPanel = new System.Windows.Forms.Button();
            this.buttonDeleteSelectedFromTech = new System.Windows.Forms.Button();
            this.ClearAllButtonFromTech = new System.Windows.Forms.Button();
            this.groupBoxPriceSeries = new System.Windows.Forms.GroupBox();
            this.comboBoxPriceSeries = new System.Windows.Forms.ComboBox();
            this.buttonBack = new System.Windows.Forms.Button();
            this.groupBoxInd = new System.Windows.Forms.GroupBox();
            this.secondIndPrm3 = new System.Windows.Forms.NumericUpDown();
            this.secondIndPrm2 = new System.Windows.Forms.NumericUpDown();
            this.secondIndPrm1 = new System.Windows.Forms.NumericUpDown();
            this.firstIndPrm3 = new System.Windows.Forms.NumericUpDown();
            this.firstIndPrm2 = new System.Windows.Forms.NumericUpDown();
            this.firstIndPrm1 = new System.Windows.Forms.NumericUpDown();
            this.secondIndCB = new System.Windows.Forms.ComboBox();
            this.firstIndCB = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.updateButton = new System.Windows.Forms.Button();
            this.groupBoxOverlays = new System.Windows.Forms.GroupBox();
            this.secondOvrPrm3 = new System.Windows.Forms.NumericUpDown();
            this.secondOvrPrm2 = new System.Windows.Forms.NumericUpDown();
            this.secondOvrPrm1 = new System.Windows.Forms.NumericUpDown();
            this.firstOvrPrm3 = new System.Windows.Forms.NumericUpDown();
            this.firstOvrPrm2 = new System.Windows.Forms.NumericUpDown();
            this.firstOvrPrm1 = new System.Windows.Forms.NumericUpDown();
            this.secondOverlayCB = new System.Windows.Forms.ComboBox();
            this.firstOverlayCB = new System.Windows.Forms.ComboBox();
            this.groupBoxDisplay = new System.Windows.Forms.GroupBox();
            this.volumeCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.labelPage = new System.Windows.Forms.Label();
            this.frequencyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.monthlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BaseHolderControl_Fill_Panel = new System.Windows.Forms.Panel();
            this.ToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._BaseHolderControl_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BaseHolderControl_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BaseHolderControl_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.toolTipDisplay = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipCategory = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipTimeSeries = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.toolTipRelative = new System.Windows.Forms.ToolTip(this.components);

            ((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableDrawings)).BeginInit();
            this.topPanel.SuspendLayout();
            this.panelChartPad.SuspendLayout();
            this.contextMenuStripChart.SuspendLayout();
            this.panelIntervalChange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            this.panelManageSetIndicatorsAndOverlays.SuspendLayout();
            this.panelAddLine.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxPriceAs.SuspendLayout();
            this.displayAsGroupBox.SuspendLayout();
            this.colorGroupBox.SuspendLayout();
            this.panelColor.SuspendLayout();
            this.timeSeriesGroupBox.SuspendLayout();
            this.categoryGroupBox.SuspendLayout();
            this.panelTechical.SuspendLayout();
            this.groupBoxPriceSeries.SuspendLayout();
            this.groupBoxInd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.secondIndPrm3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondIndPrm2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondIndPrm1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstIndPrm3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstIndPrm2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstIndPrm1)).BeginInit();
            this.groupBoxOverlays.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.secondOvrPrm3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondOvrPrm2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondOvrPrm1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstOvrPrm3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstOvrPrm2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstOvrPrm1)).BeginInit();
            this.groupBoxDisplay.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.BaseHolderControl_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ToolbarsManager)).BeginInit();

            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            this.topPanel.Controls.Add(this.panelChartPad);
            this.topPanel.Controls.Add(this.panelManageSetIndicatorsAndOverlays);
            this.topPanel.Controls.Add(this.panelAddLine);
            this.topPanel.Controls.Add(this.panelTechical);
            this.topPanel.Controls.Add(this.groupBox3);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(1035, 704);
            this.topPanel.TabIndex = 18;
            // 
            // panelChartPad
            // 
            this.panelChartPad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.panelChartPad.Controls.Add(this.topChart);
            this.panelChartPad.Controls.Add(this.splitterStatistic);
            this.panelChartPad.Controls.Add(this.seriesStatistics);
            this.panelChartPad.Controls.Add(this.panelIntervalChange);
            this.panelChartPad.Location = new System.Drawing.Point(0, 0);
            this.panelChartPad.Name = "panelChartPad";
            this.panelChartPad.Size = new System.Drawing.Size(1029, 702);
            this.panelChartPad.TabIndex = 26;
            // 
            // topChart
            // 
            this.topChart.Aspect.View3D = false;
            this.topChart.Axes.Bottom.AxisPen.Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Axes.Bottom.Grid.Visible = false;
            this.topChart.Axes.Bottom.Increment = 365D;
            this.topChart.Axes.Bottom.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Axes.Bottom.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.Axes.Bottom.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Bottom.Labels.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Bottom.Labels.DateTimeFormat = "yy";
            this.topChart.Axes.Bottom.Labels.Font.Brush.Color = System.Drawing.Color.White;
            this.topChart.Axes.Bottom.Labels.Font.Name = "Arial";
            this.topChart.Axes.Bottom.MaximumOffset = 60;
            this.topChart.Axes.Bottom.MinimumOffset = 3;
            this.topChart.Axes.Bottom.MinorTicks.Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Axes.Bottom.Ticks.Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Axes.Bottom.Ticks.Length = 3;
            this.topChart.Axes.Bottom.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Axes.Bottom.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.Axes.Bottom.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Bottom.Title.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Custom.Add(this.axis1);
            this.topChart.Axes.Custom.Add(this.axis2);
            this.topChart.Axes.Custom.Add(this.axis3);
            this.topChart.Axes.Custom.Add(this.axis4);
            this.topChart.Axes.Custom.Add(this.axis5);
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
            this.topChart.Axes.Left.EndPosition = 40D;
            this.topChart.Axes.Left.Grid.Color = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.Axes.Left.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Axes.Left.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.Axes.Left.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Left.Labels.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Left.Labels.Font.Brush.Color = System.Drawing.Color.White;
            this.topChart.Axes.Left.Labels.Font.Name = "Arial";
            this.topChart.Axes.Left.Labels.ValueFormat = "#,##0";
            this.topChart.Axes.Left.MaximumOffset = 3;
            this.topChart.Axes.Left.MinimumOffset = 3;
            this.topChart.Axes.Left.MinorTicks.Visible = false;
            this.topChart.Axes.Left.Ticks.Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Axes.Left.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Axes.Left.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.Axes.Left.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Left.Title.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Left.Title.Caption = "Value";
            this.topChart.Axes.Left.Title.Font.Brush.Color = System.Drawing.Color.FromArgb(236, 236, 0);
            this.topChart.Axes.Left.Title.Font.Name = "Arial";
            this.topChart.Axes.Left.Title.Lines = new string[] {
        "Value"};
            this.topChart.Axes.Right.AxisPen.Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Axes.Right.EndPosition = 40D;
            this.topChart.Axes.Right.Grid.Color = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.Axes.Right.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Axes.Right.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.Axes.Right.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Right.Labels.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Right.Labels.Font.Brush.Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Axes.Right.Labels.Font.Name = "Arial";
            this.topChart.Axes.Right.Labels.ValueFormat = "#,##0";
            this.topChart.Axes.Right.MaximumOffset = 3;
            this.topChart.Axes.Right.MinimumOffset = 3;
            this.topChart.Axes.Right.MinorTicks.Visible = false;
            this.topChart.Axes.Right.Ticks.Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Axes.Right.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Axes.Right.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.Axes.Right.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Right.Title.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Right.Title.Caption = "Pervormance";
            this.topChart.Axes.Right.Title.Font.Brush.Color = System.Drawing.Color.Yellow;
            this.topChart.Axes.Right.Title.Font.Name = "Arial";
            this.topChart.Axes.Right.Title.Lines = new string[] {
        "Pervormance"};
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
        "Interactive Chart"};
            this.topChart.Header.TextAlign = System.Drawing.StringAlignment.Center;
            this.topChart.Legend.Alignment = Steema.TeeChart.LegendAlignments.Bottom;
            this.topChart.Legend.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Legend.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.Legend.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Legend.Bevel.StringColorTwo = "FF808080";
            this.topChart.Legend.Brush.Color = System.Drawing.Color.FromArgb(0, 51, 102);
            this.topChart.Legend.Font.Brush.Color = System.Drawing.Color.FromArgb(0, 68, 102, 163);
            this.topChart.Legend.Font.Name = "Arial";
            this.topChart.Legend.FontSeriesColor = true;
            this.topChart.Legend.LegendStyle = Steema.TeeChart.LegendStyles.Series;
            this.topChart.Legend.Pen.Color = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.Legend.Pen.Visible = false;
            this.topChart.Legend.Shadow.Visible = false;
            this.topChart.Legend.Symbol.Width = 15;
            this.topChart.Legend.Symbol.WidthUnits = Steema.TeeChart.LegendSymbolSize.Pixels;
            this.topChart.Legend.TextStyle = Steema.TeeChart.LegendTextStyles.Value;
            this.topChart.Legend.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.Legend.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.Legend.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Legend.Title.Bevel.StringColorTwo = "FF808080";
            this.topChart.Legend.TopLeftPos = -40;
            this.topChart.Legend.VertMargin = 1;
            this.topChart.Legend.VertSpacing = -1;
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
            this.topChart.Panel.MarginRight = 7D;
            this.topChart.Panel.MarginTop = 1D;
            this.topChart.Panning.Allow = Steema.TeeChart.ScrollModes.None;
            this.topChart.Series.Add(this.line1);
            this.topChart.Series.Add(this.line2);
            this.topChart.Series.Add(this.line3);
            this.topChart.Series.Add(this.line4);
            this.topChart.Series.Add(this.line5);
            this.topChart.Series.Add(this.line6);
            this.topChart.Series.Add(this.line7);
            this.topChart.Series.Add(this.line8);
            this.topChart.Series.Add(this.line9);
            this.topChart.Series.Add(this.line10);
            this.topChart.Series.Add(this.line11);
            this.topChart.Series.Add(this.line12);
            this.topChart.Series.Add(this.line13);
            this.topChart.Series.Add(this.line14);
            this.topChart.Series.Add(this.volume1);
            this.topChart.Series.Add(this.points1);
            this.topChart.Series.Add(this.points2);
            this.topChart.Series.Add(this.bar3D1);
            this.topChart.Series.Add(this.bar3D2);
            this.topChart.Series.Add(this.line15);
            this.topChart.Series.Add(this.bar1);
            this.topChart.Series.Add(this.bar2);
            this.topChart.Series.Add(this.bar3);
            this.topChart.Series.Add(this.bar4);
            this.topChart.Series.Add(this.bar5);
            this.topChart.Series.Add(this.bar6);
            this.topChart.Series.Add(this.bar7);
            this.topChart.Series.Add(this.bar8);
            this.topChart.Series.Add(this.points3);
            this.topChart.Series.Add(this.points4);
            this.topChart.Size = new System.Drawing.Size(1029, 647);
            this.topChart.SubFooter.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.SubFooter.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.SubFooter.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.SubFooter.Bevel.StringColorTwo = "FF808080";
            this.topChart.SubHeader.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.topChart.SubHeader.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.topChart.SubHeader.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.SubHeader.Bevel.StringColorTwo = "FF808080";
            this.topChart.TabIndex = 10;
            this.topChart.Tools.Add(this.cursorTool1);
            this.topChart.Tools.Add(this.colorLineLeft);
            this.topChart.Tools.Add(this.colorLineRight);
            this.topChart.Tools.Add(this.colorLineCursor);
            this.topChart.Tools.Add(this.colorLineHoriz);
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
            this.topChart.AfterDraw += new Steema.TeeChart.PaintChartEventHandler(this.topChart_AfterDraw);
            this.topChart.ClickSeries += new Steema.TeeChart.TChart.SeriesEventHandler(this.topChart_ClickSeries);
            this.topChart.MouseDown += new System.Windows.Forms.MouseEventHandler(this.topChart_MouseDown);
            this.topChart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.topChart_MouseMove);
            // 
            // axis1
            // 
            this.axis1.AxisPen.Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.axis1.EndPosition = 60D;
            this.axis1.Horizontal = false;
            this.axis1.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.axis1.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.axis1.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.axis1.Labels.Bevel.StringColorTwo = "FF808080";
            this.axis1.Labels.Font.Brush.Color = System.Drawing.Color.White;
            this.axis1.OtherSide = true;
            this.axis1.StartPosition = 41D;
            this.axis1.Ticks.Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.axis1.Title.Angle = 270;
            this.axis1.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.axis1.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.axis1.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.axis1.Title.Bevel.StringColorTwo = "FF808080";
            this.axis1.Title.Font.Brush.Color = System.Drawing.Color.FromArgb(255, 128, 0);
            this.axis1.ZPosition = 0D;
            // 
            // axis2
            // 
            this.axis2.Automatic = false;
            this.axis2.AutomaticMaximum = false;
            this.axis2.AutomaticMinimum = false;
            this.axis2.AxisPen.Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.axis2.EndPosition = 80D;
            this.axis2.Horizontal = false;
            this.axis2.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.axis2.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.axis2.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.axis2.Labels.Bevel.StringColorTwo = "FF808080";
            this.axis2.Labels.Font.Brush.Color = System.Drawing.Color.White;
            this.axis2.Maximum = 1136D;
            this.axis2.Minimum = 0D;
            this.axis2.OtherSide = true;
            this.axis2.StartPosition = 61D;
            this.axis2.Ticks.Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.axis2.Title.Angle = 270;
            this.axis2.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.axis2.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.axis2.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.axis2.Title.Bevel.StringColorTwo = "FF808080";
            this.axis2.Title.Font.Brush.Color = System.Drawing.Color.Fuchsia;
            this.axis2.ZPosition = 0D;
            // 
            // axis3
            // 
            this.axis3.Automatic = false;
            this.axis3.AutomaticMaximum = false;
            this.axis3.AutomaticMinimum = false;
            this.axis3.AxisPen.Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.axis3.Horizontal = false;
            this.axis3.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.axis3.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.axis3.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.axis3.Labels.Bevel.StringColorTwo = "FF808080";
            this.axis3.Labels.Font.Brush.Color = System.Drawing.Color.White;
            this.axis3.Maximum = 1096D;
            this.axis3.Minimum = 0D;
            this.axis3.OtherSide = true;
            this.axis3.StartPosition = 81D;
            this.axis3.Ticks.Color = System.Drawing.Color.FromArgb(255, 255, 255);
            this.axis3.Title.Angle = 270;
            this.axis3.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.axis3.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.axis3.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.axis3.Title.Bevel.StringColorTwo = "FF808080";
            this.axis3.Title.Font.Brush.Color = System.Drawing.Color.Aqua;
            this.axis3.ZPosition = 0D;
            // 
            // axis4
            // 
            this.axis4.AxisPen.Color = System.Drawing.Color.FromArgb(255, 186, 117);
            this.axis4.EndPosition = 97D;
            this.axis4.Grid.Visible = false;
            this.axis4.Horizontal = false;
            this.axis4.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.axis4.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.axis4.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.axis4.Labels.Bevel.StringColorTwo = "FF808080";
            this.axis4.Labels.Visible = false;
            this.axis4.MinorTicks.Visible = false;
            this.axis4.OtherSide = false;
            this.axis4.StartPosition = 41D;
            this.axis4.Ticks.Visible = false;
            this.axis4.Title.Angle = 90;
            this.axis4.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.axis4.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.axis4.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.axis4.Title.Bevel.StringColorTwo = "FF808080";
            this.axis4.Title.Font.Brush.Color = System.Drawing.Color.FromArgb(255, 186, 117);
            this.axis4.Title.Font.Name = "Arial";
            // 
            // axis5
            // 
            this.axis5.Horizontal = true;
            this.axis5.Increment = 7D;
            this.axis5.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.axis5.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.axis5.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.axis5.Labels.Bevel.StringColorTwo = "FF808080";
            this.axis5.MaximumOffset = 60;
            this.axis5.MinimumOffset = 10;
            this.axis5.OtherSide = false;
            this.axis5.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.axis5.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.axis5.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.axis5.Title.Bevel.StringColorTwo = "FF808080";
            this.axis5.Visible = false;
            // 
            // contextMenuStripChart
            // 
            this.contextMenuStripChart.DropShadowEnabled = false;
            this.contextMenuStripChart.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.historyToolStripMenuItem,
            this.displayDataToolStripMenuItem,
            this.toolStripSeparator1,
            this.scaleToolStripMenuItem,
            this.toolStripSeparator2,
            this.displayIntervalChangeToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.invertLeftToolStripMenuItem,
            this.invertRightToolStripMenuItem});
            this.contextMenuStripChart.Name = "contextMenuStripChart";
            this.contextMenuStripChart.Size = new System.Drawing.Size(215, 192);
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
            this.historyToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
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
            // 
            // displayDataToolStripMenuItem
            // 
            this.displayDataToolStripMenuItem.Name = "displayDataToolStripMenuItem";
            this.displayDataToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.displayDataToolStripMenuItem.Text = "Display Data";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(211, 6);
            // 
            // scaleToolStripMenuItem
            // 
            this.scaleToolStripMenuItem.Name = "scaleToolStripMenuItem";
            this.scaleToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.scaleToolStripMenuItem.Text = "Log Scale";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(211, 6);
            this.toolStripSeparator2.Visible = false;
            // 
            // displayIntervalChangeToolStripMenuItem
            // 
            this.displayIntervalChangeToolStripMenuItem.Enabled = false;
            this.displayIntervalChangeToolStripMenuItem.Name = "displayIntervalChangeToolStripMenuItem";
            this.displayIntervalChangeToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.displayIntervalChangeToolStripMenuItem.Text = "View Interval Change For...";
            this.displayIntervalChangeToolStripMenuItem.Visible = false;
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.headerToolStripMenuItem,
            this.legendToolStripMenuItem,
            this.bottomLegend90ToolStripMenuItem});
            this.viewToolStripMenuItem.Enabled = false;
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.viewToolStripMenuItem.Text = "View";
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
            // invertLeftToolStripMenuItem
            // 
            this.invertLeftToolStripMenuItem.CheckOnClick = true;
            this.invertLeftToolStripMenuItem.Enabled = false;
            this.invertLeftToolStripMenuItem.Name = "invertLeftToolStripMenuItem";
            this.invertLeftToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.invertLeftToolStripMenuItem.Text = "Invert Left Axis";
            this.invertLeftToolStripMenuItem.Visible = false;
            this.invertLeftToolStripMenuItem.Click += new System.EventHandler(this.invertLeftToolStripMenuItem_Click);
            // 
            // invertRightToolStripMenuItem
            // 
            this.invertRightToolStripMenuItem.CheckOnClick = true;
            this.invertRightToolStripMenuItem.Enabled = false;
            this.invertRightToolStripMenuItem.Name = "invertRightToolStripMenuItem";
            this.invertRightToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.invertRightToolStripMenuItem.Text = "Invert Right Axis";
            this.invertRightToolStripMenuItem.Visible = false;
            this.invertRightToolStripMenuItem.Click += new System.EventHandler(this.invertRightToolStripMenuItem_Click);
            // 
            // line1
            // 
            this.line1.Brush.Color = System.Drawing.Color.FromArgb(68, 102, 163);
            this.line1.ClickableLine = false;
            this.line1.Color = System.Drawing.Color.FromArgb(68, 102, 163);
            this.line1.ColorEach = false;
            this.line1.LinePen.Color = System.Drawing.Color.FromArgb(41, 61, 98);
            this.line1.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.line1.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.line1.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.line1.Marks.Bevel.StringColorTwo = "FF808080";
            this.line1.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.line1.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.line1.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.line1.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.line1.Pointer.HorizSize = 1;
            this.line1.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
            this.line1.Pointer.VertSize = 1;
            this.line1.ShowInLegend = false;
            this.line1.Title = "line1";
            this.line1.Visible = false;
            this.line1.XValues.DataMember = "X";
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
