/*
 * Creates the price-action chart holder's controls, sets their look and layout, and wires their
 * events.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using DorteRo.BaseControls;

namespace DorteRo.CustomChart
{
	public partial class CustomChartPriceActionHolder : BaseCustomChartHolderControl
	{
		/// <summary>
		/// Suspends layout and begins init on many controls, sets some of them up, then calls the
		/// four later parts to continue the setup.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			FarPoint.Win.ComplexBorder complexBorder = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6, System.Drawing.Color.Black), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.ComplexBorder complexBorder2 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6, System.Drawing.Color.Black), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType2 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.ComplexBorder complexBorder3 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6, System.Drawing.Color.Black), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType3 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.ComplexBorder complexBorder4 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6, System.Drawing.Color.Black), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType4 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.ComplexBorder complexBorder5 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6, System.Drawing.Color.Black), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType5 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.ComplexBorder complexBorder6 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, Color.Black), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)6, Color.Black), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType6 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType7 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType8 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType9 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType10 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType11 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType12 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType13 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType14 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType15 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType16 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType17 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType18 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType19 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType20 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType21 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType22 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType23 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			topPanel = new Panel();
			panelChartPad = new Panel();
			panelIntervalChange = new Panel();
			labelTitle = new Label();
			buttonClose = new Button();
			fpSpread1 = new FarPoint.Win.Spread.FpSpread();
			fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
			panelPriceAction = new Panel();
			checkBoxTotalReturnCompare = new CheckBox();
			checkBoxTotalReturn = new CheckBox();
			label9 = new Label();
			buttonCloseCompare = new Button();
			panelAct = new Panel();
			buttonDefault = new Button();
			buttonCancel = new Button();
			buttonOK = new Button();
			checkBoxPriceCompare = new CheckBox();
			checkBoxPriceMain = new CheckBox();
			label3 = new Label();
			checkBoxGSCompare = new CheckBox();
			checkBoxDividendCompare = new CheckBox();
			checkBoxCFCompare = new CheckBox();
			checkBoxEarningsCompare = new CheckBox();
			checkBoxRevenueCompare = new CheckBox();
			checkBoxPeerCompare = new CheckBox();
			checkBoxZSICompare = new CheckBox();
			checkBoxZICompare = new CheckBox();
			checkBoxZSCompare = new CheckBox();
			label4 = new Label();
			label5 = new Label();
			label2 = new Label();
			checkBoxGS = new CheckBox();
			checkBoxDividend = new CheckBox();
			checkBoxCashFlow = new CheckBox();
			checkBoxEarnings = new CheckBox();
			checkBoxRevenue = new CheckBox();
			checkBoxPeer = new CheckBox();
			checkBoxZSI = new CheckBox();
			checkBoxZI = new CheckBox();
			checkBoxZS = new CheckBox();
			labelTrendLines = new Label();
			labelPC = new Label();
			topChart = new Steema.TeeChart.TChart();
			axis1 = new Steema.TeeChart.Axis(components);
			axis2 = new Steema.TeeChart.Axis(components);
			axis3 = new Steema.TeeChart.Axis(components);
			axis4 = new Steema.TeeChart.Axis(components);
			axis5 = new Steema.TeeChart.Axis(components);
			contextMenuStripChart = new ContextMenuStrip(components);
			historyToolStripMenuItem = new ToolStripMenuItem();
			defaultToolStripMenuItem = new ToolStripMenuItem();
			year1ToolStripMenuItem = new ToolStripMenuItem();
			years2ToolStripMenuItem = new ToolStripMenuItem();
			years3ToolStripMenuItem = new ToolStripMenuItem();
			years5ToolStripMenuItem = new ToolStripMenuItem();
			years10ToolStripMenuItem = new ToolStripMenuItem();
			years15ToolStripMenuItem = new ToolStripMenuItem();
			years20ToolStripMenuItem = new ToolStripMenuItem();
			years25ToolStripMenuItem = new ToolStripMenuItem();
			years30ToolStripMenuItem = new ToolStripMenuItem();
			maxToolStripMenuItem = new ToolStripMenuItem();
			customToolStripMenuItem = new ToolStripMenuItem();
			displayIntervalChangeToolStripMenuItem = new ToolStripMenuItem();
			displayDataToolStripMenuItem = new ToolStripMenuItem();
			toolStripSeparator1 = new ToolStripSeparator();
			scaleToolStripMenuItem = new ToolStripMenuItem();
			viewToolStripMenuItem = new ToolStripMenuItem();
			headerToolStripMenuItem = new ToolStripMenuItem();
			legendToolStripMenuItem = new ToolStripMenuItem();
			bottomLegend90ToolStripMenuItem = new ToolStripMenuItem();
			line1 = new Steema.TeeChart.Styles.Line();
			line2 = new Steema.TeeChart.Styles.Line();
			line3 = new Steema.TeeChart.Styles.Line();
			line4 = new Steema.TeeChart.Styles.Line();
			line5 = new Steema.TeeChart.Styles.Line();
			line6 = new Steema.TeeChart.Styles.Line();
			line7 = new Steema.TeeChart.Styles.Line();
			line8 = new Steema.TeeChart.Styles.Line();
			line9 = new Steema.TeeChart.Styles.Line();
			line10 = new Steema.TeeChart.Styles.Line();
			line11 = new Steema.TeeChart.Styles.Line();
			line12 = new Steema.TeeChart.Styles.Line();
			line13 = new Steema.TeeChart.Styles.Line();
			line14 = new Steema.TeeChart.Styles.Line();
			volume1 = new Steema.TeeChart.Styles.Volume();
			points1 = new Steema.TeeChart.Styles.Points();
			points2 = new Steema.TeeChart.Styles.Points();
			bar3D1 = new Steema.TeeChart.Styles.Bar3D();
			bar3D2 = new Steema.TeeChart.Styles.Bar3D();
			line15 = new Steema.TeeChart.Styles.Line();
			bar1 = new Steema.TeeChart.Styles.Bar();
			bar2 = new Steema.TeeChart.Styles.Bar();
			bar3 = new Steema.TeeChart.Styles.Bar();
			bar4 = new Steema.TeeChart.Styles.Bar();
			bar5 = new Steema.TeeChart.Styles.Bar();
			bar6 = new Steema.TeeChart.Styles.Bar();
			bar7 = new Steema.TeeChart.Styles.Bar();
			bar8 = new Steema.TeeChart.Styles.Bar();
			points3 = new Steema.TeeChart.Styles.Points();
			points4 = new Steema.TeeChart.Styles.Points();
			cursorTool1 = new Steema.TeeChart.Tools.CursorTool();
			colorLineLeft = new Steema.TeeChart.Tools.ColorLine();
			colorLineRight = new Steema.TeeChart.Tools.ColorLine();
			colorLineCursor = new Steema.TeeChart.Tools.ColorLine();
			colorLineHoriz = new Steema.TeeChart.Tools.ColorLine();
			colorLineVziro = new Steema.TeeChart.Tools.ColorLine();
			colorLineHziro = new Steema.TeeChart.Tools.ColorLine();
			panelSlider = new Panel();
			label8 = new Label();
			buttonApplyAddTickers = new Button();
			label11 = new Label();
			button1 = new Button();
			label10 = new Label();
			buttonClearAdd = new Button();
			label7 = new Label();
			textBoxAddTickers = new TextBox();
			trackBarShift = new Infragistics.Win.UltraWinEditors.UltraTrackBar();
			dateTimePickerFree = new DateTimePicker();
			label6 = new Label();
			splitterStatistic = new Splitter();
			seriesStatistics = new SeriesStatistics();
			panelManageSetIndicatorsAndOverlays = new Panel();
			panel4 = new Panel();
			buttonSetIndicatorsAndOverlays = new Button();
			panelAddLine = new Panel();
			groupBox2 = new GroupBox();
			radioButtonBothAxis = new RadioButton();
			radioButtonRightAxis = new RadioButton();
			radioButtonLeftAxis = new RadioButton();
			checkBoxAutoScale = new CheckBox();
			buttonHideOptionsFromAddPanel = new Button();
			imageListTools = new ImageList(components);
			groupBox1 = new GroupBox();
			choiseRelativeButton = new Button();
			relativeToNameTextBox = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
			comboBoxRelativeTo = new ComboBox();
			buttonOpenFormAddPanel = new Button();
			buttonSaveFormAddPanel = new Button();
			buttonMore = new Button();
			groupBoxPriceAs = new GroupBox();
			comboBoxPriceAs = new ComboBox();
			displayAsGroupBox = new GroupBox();
			comboBoxDisplay = new ComboBox();
			displayAsValueRadioButton = new RadioButton();
			displayAsPerformanceRadioButton = new RadioButton();
			ClearSelectedButton = new Button();
			clearAllButton = new Button();
			colorGroupBox = new GroupBox();
			panelColor = new Panel();
			colorLabel = new Label();
			customColorRadioButton = new RadioButton();
			autoColorRadioButton = new RadioButton();
			addButton = new Button();
			timeSeriesGroupBox = new GroupBox();
			pricePlusDivRadioButton = new RadioButton();
			fundamentalRadioButton = new RadioButton();
			ovrPriceRadioButtonAndVolume = new RadioButton();
			label1 = new Label();
			valuationRadioButton = new RadioButton();
			ovrPriceRadioButton = new RadioButton();
			TimeSeriesNameTextBox = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
			choiseTimeSeriesButton = new Button();
			categoryGroupBox = new GroupBox();
			economicsOvrRadioButton = new RadioButton();
			indicesRadioButton = new RadioButton();
			EtfTickerRadioButton = new RadioButton();
			MFTickerRadioButton = new RadioButton();
			nameOfDisplayTextBox = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
			choiseCategoryButton = new Button();
			forLabel = new Label();
			aggregateRadioButton = new RadioButton();
			tickerRadioButton = new RadioButton();
			panelTechical = new Panel();
			buttonOpenFromTechPanel = new Button();
			buttonSaveFromTechPanel = new Button();
			buttonHideFromTechPanel = new Button();
			buttonDeleteSelectedFromTech = new Button();
			ClearAllButtonFromTech = new Button();
			groupBoxPriceSeries = new GroupBox();
			comboBoxPriceSeries = new ComboBox();
			buttonBack = new Button();
			groupBoxInd = new GroupBox();
			secondIndPrm3 = new NumericUpDown();
			secondIndPrm2 = new NumericUpDown();
			secondIndPrm1 = new NumericUpDown();
			firstIndPrm3 = new NumericUpDown();
			firstIndPrm2 = new NumericUpDown();
			firstIndPrm1 = new NumericUpDown();
			secondIndCB = new ComboBox();
			firstIndCB = new ComboBox();
			panel2 = new Panel();
			updateButton = new Button();
			groupBoxOverlays = new GroupBox();
			secondOvrPrm3 = new NumericUpDown();
			secondOvrPrm2 = new NumericUpDown();
			secondOvrPrm1 = new NumericUpDown();
			firstOvrPrm3 = new NumericUpDown();
			firstOvrPrm2 = new NumericUpDown();
			firstOvrPrm1 = new NumericUpDown();
			secondOverlayCB = new ComboBox();
			firstOverlayCB = new ComboBox();
			groupBoxDisplay = new GroupBox();
			volumeCheckBox = new CheckBox();
			frequencyToolStripMenuItem = new ToolStripMenuItem();
			monthlyToolStripMenuItem = new ToolStripMenuItem();
			BaseHolderControl_Fill_Panel = new Panel();
			ToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(components);
			_BaseHolderControl_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			_BaseHolderControl_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			_BaseHolderControl_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			_BaseHolderControl_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			colorDialog = new ColorDialog();
			toolTipDisplay = new ToolTip(components);
			toolTipCategory = new ToolTip(components);
			toolTipTimeSeries = new ToolTip(components);
			toolTip1 = new ToolTip(components);
			saveFileDialog = new SaveFileDialog();
			openFileDialog = new OpenFileDialog();
			toolTipRelative = new ToolTip(components);
			dataSetLayout.BeginInit();
			SplitersPosition.BeginInit();
			dataTablePresentation.BeginInit();
			dataTableDrawings.BeginInit();
			topPanel.SuspendLayout();
			panelChartPad.SuspendLayout();
			panelIntervalChange.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)fpSpread1).BeginInit();
			((System.ComponentModel.ISupportInitialize)fpSpread1_Sheet1).BeginInit();
			panelPriceAction.SuspendLayout();
			panelAct.SuspendLayout();
			contextMenuStripChart.SuspendLayout();
			panelSlider.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)trackBarShift).BeginInit();
			panelManageSetIndicatorsAndOverlays.SuspendLayout();
			panelAddLine.SuspendLayout();
			groupBox2.SuspendLayout();
			groupBox1.SuspendLayout();
			groupBoxPriceAs.SuspendLayout();
			displayAsGroupBox.SuspendLayout();
			colorGroupBox.SuspendLayout();
			panelColor.SuspendLayout();
			timeSeriesGroupBox.SuspendLayout();
			categoryGroupBox.SuspendLayout();
			panelTechical.SuspendLayout();
			groupBoxPriceSeries.SuspendLayout();
			groupBoxInd.SuspendLayout();
			secondIndPrm3.BeginInit();
			secondIndPrm2.BeginInit();
			secondIndPrm1.BeginInit();
			firstIndPrm3.BeginInit();
			firstIndPrm2.BeginInit();
			firstIndPrm1.BeginInit();
			groupBoxOverlays.SuspendLayout();
			secondOvrPrm3.BeginInit();
			secondOvrPrm2.BeginInit();
			secondOvrPrm1.BeginInit();
			firstOvrPrm3.BeginInit();
			firstOvrPrm2.BeginInit();
			firstOvrPrm1.BeginInit();
			groupBoxDisplay.SuspendLayout();
			BaseHolderControl_Fill_Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)ToolbarsManager).BeginInit();
			SuspendLayout();
			// 
			// topPanel
			// 
			topPanel.BackColor = Color.FromArgb(0, 51, 102);
			topPanel.Controls.Add(panelChartPad);
			topPanel.Controls.Add(panelManageSetIndicatorsAndOverlays);
			topPanel.Controls.Add(panelAddLine);
			topPanel.Controls.Add(panelTechical);
			topPanel.Dock = DockStyle.Fill;
			topPanel.Location = new Point(0, 0);
			topPanel.Name = "topPanel";
			topPanel.Size = new Size(1265, 753);
			topPanel.TabIndex = 18;
			// 
			// panelChartPad
			// 
			panelChartPad.BackColor = Color.LightSteelBlue;
			panelChartPad.Controls.Add(panelIntervalChange);
			panelChartPad.Controls.Add(panelPriceAction);
			panelChartPad.Controls.Add(topChart);
			panelChartPad.Controls.Add(panelSlider);
			panelChartPad.Controls.Add(splitterStatistic);
			panelChartPad.Controls.Add(seriesStatistics);
			panelChartPad.Dock = DockStyle.Fill;
			panelChartPad.Location = new Point(0, 0);
			panelChartPad.Name = "panelChartPad";
			panelChartPad.Size = new Size(1265, 753);
			panelChartPad.TabIndex = 26;
			// 
			// panelIntervalChange
			// 
			panelIntervalChange.BackColor = Color.LightSteelBlue;
			panelIntervalChange.BorderStyle = BorderStyle.Fixed3D;
			panelIntervalChange.Controls.Add(labelTitle);
			panelIntervalChange.Controls.Add(buttonClose);
			panelIntervalChange.Controls.Add(fpSpread1);
			panelIntervalChange.Location = new Point(480, 380);
			panelIntervalChange.Name = "panelIntervalChange";
			panelIntervalChange.Size = new Size(490, 79);
			panelIntervalChange.TabIndex = 23;
			panelIntervalChange.Visible = false;
			// 
			// labelTitle
			// 
			labelTitle.BackColor = Color.SteelBlue;
			labelTitle.Cursor = Cursors.SizeAll;
			labelTitle.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			labelTitle.ForeColor = Color.Yellow;
			labelTitle.Location = new Point(0, 0);
			labelTitle.Name = "labelTitle";
			labelTitle.Size = new Size(471, 15);
			labelTitle.TabIndex = 22;
			labelTitle.Text = "Title";
			labelTitle.TextAlign = ContentAlignment.MiddleCenter;
			labelTitle.MouseDown += labelTitle_MouseDown;
			labelTitle.MouseMove += labelTitle_MouseMove;
			labelTitle.MouseUp += labelTitle_MouseUp;
			// 
			// buttonClose
			// 
			buttonClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			buttonClose.BackgroundImage = Properties.Resources.Clear2;
			buttonClose.BackgroundImageLayout = ImageLayout.Zoom;
			buttonClose.FlatStyle = FlatStyle.Flat;
			buttonClose.Location = new Point(472, 0);
			buttonClose.Name = "buttonClose";
			buttonClose.Size = new Size(14, 14);
			buttonClose.TabIndex = 21;
			buttonClose.UseVisualStyleBackColor = true;
			buttonClose.Click += buttonClose_Click;
			// 
			// fpSpread1
			// 
			fpSpread1.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, Date";
			fpSpread1.AllowUserZoom = false;
			fpSpread1.BackColor = Color.Navy;
			fpSpread1.BorderStyle = BorderStyle.None;
			fpSpread1.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
			fpSpread1.HorizontalScrollBarHeight = 13;
			fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			fpSpread1.Location = new Point(0, 15);
			fpSpread1.Name = "fpSpread1";
			fpSpread1.RetainSelectionBlock = false;
			fpSpread1.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
			fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { fpSpread1_Sheet1 });
			fpSpread1.Size = new Size(473, 60);
			fpSpread1.TabIndex = 20;
			fpSpread1.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			fpSpread1.VerticalScrollBarWidth = 13;
			fpSpread1.MouseDown += fpSpread1_MouseDown;
			fpSpread1.MouseMove += fpSpread1_MouseMove;
			fpSpread1.MouseUp += fpSpread1_MouseUp;
			// 
			// fpSpread1_Sheet1
			// 
			fpSpread1.SetViewportTopRow(0, 0, 1);
			fpSpread1.SetActiveViewport(0, -1, 0);
			fpSpread1_Sheet1.Reset();
			fpSpread1_Sheet1.SheetName = "Sheet1";
			// Formulas and custom names must be loaded with R1C1 reference style
			fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			fpSpread1_Sheet1.ColumnCount = 6;
			fpSpread1_Sheet1.RowCount = 4;
			fpSpread1_Sheet1.AutoCalculation = false;
			fpSpread1_Sheet1.AutoGenerateColumns = false;
			fpSpread1_Sheet1.Cells.Get(0, 0).BackColor = Color.SteelBlue;
			fpSpread1_Sheet1.Cells.Get(0, 0).Border = complexBorder;
			fpSpread1_Sheet1.Cells.Get(0, 0).CellType = generalCellType;
			fpSpread1_Sheet1.Cells.Get(0, 0).Font = new Font("Arial", 8f, FontStyle.Bold);
			fpSpread1_Sheet1.Cells.Get(0, 0).ForeColor = Color.Yellow;
			fpSpread1_Sheet1.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			fpSpread1_Sheet1.Cells.Get(0, 0).Locked = true;
			fpSpread1_Sheet1.Cells.Get(0, 0).Value = "Date";
			fpSpread1_Sheet1.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			fpSpread1_Sheet1.Cells.Get(0, 1).BackColor = Color.SteelBlue;
			fpSpread1_Sheet1.Cells.Get(0, 1).Border = complexBorder2;
			fpSpread1_Sheet1.Cells.Get(0, 1).CellType = generalCellType2;
			fpSpread1_Sheet1.Cells.Get(0, 1).Font = new Font("Arial", 8f, FontStyle.Bold);
			fpSpread1_Sheet1.Cells.Get(0, 1).ForeColor = Color.Yellow;
			fpSpread1_Sheet1.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			fpSpread1_Sheet1.Cells.Get(0, 1).Value = "Daily Vol";
			fpSpread1_Sheet1.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			fpSpread1_Sheet1.Cells.Get(0, 2).BackColor = Color.SteelBlue;
			fpSpread1_Sheet1.Cells.Get(0, 2).Border = complexBorder3;
			fpSpread1_Sheet1.Cells.Get(0, 2).CellType = generalCellType3;
			fpSpread1_Sheet1.Cells.Get(0, 2).Font = new Font("Arial", 8f, FontStyle.Bold);
			fpSpread1_Sheet1.Cells.Get(0, 2).ForeColor = Color.Yellow;
			fpSpread1_Sheet1.Cells.Get(0, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			fpSpread1_Sheet1.Cells.Get(0, 2).Value = "Open";
			fpSpread1_Sheet1.Cells.Get(0, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			fpSpread1_Sheet1.Cells.Get(0, 3).BackColor = Color.SteelBlue;
			fpSpread1_Sheet1.Cells.Get(0, 3).Border = complexBorder4;
			fpSpread1_Sheet1.Cells.Get(0, 3).CellType = generalCellType4;
			fpSpread1_Sheet1.Cells.Get(0, 3).Font = new Font("Arial", 8f, FontStyle.Bold);
			fpSpread1_Sheet1.Cells.Get(0, 3).ForeColor = Color.Yellow;
			fpSpread1_Sheet1.Cells.Get(0, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			fpSpread1_Sheet1.Cells.Get(0, 3).Value = "High";
			fpSpread1_Sheet1.Cells.Get(0, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			fpSpread1_Sheet1.Cells.Get(0, 4).BackColor = Color.SteelBlue;
			fpSpread1_Sheet1.Cells.Get(0, 4).Border = complexBorder5;
			fpSpread1_Sheet1.Cells.Get(0, 4).CellType = generalCellType5;
			fpSpread1_Sheet1.Cells.Get(0, 4).Font = new Font("Arial", 8f, FontStyle.Bold);
			fpSpread1_Sheet1.Cells.Get(0, 4).ForeColor = Color.Yellow;
			fpSpread1_Sheet1.Cells.Get(0, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			fpSpread1_Sheet1.Cells.Get(0, 4).Value = "Low";
			fpSpread1_Sheet1.Cells.Get(0, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			fpSpread1_Sheet1.Cells.Get(0, 5).BackColor = Color.SteelBlue;
			fpSpread1_Sheet1.Cells.Get(0, 5).Border = complexBorder6;
			fpSpread1_Sheet1.Cells.Get(0, 5).CellType = generalCellType6;
			fpSpread1_Sheet1.Cells.Get(0, 5).Font = new Font("Arial", 8f, FontStyle.Bold);
			fpSpread1_Sheet1.Cells.Get(0, 5).ForeColor = Color.Yellow;
			fpSpread1_Sheet1.Cells.Get(0, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			fpSpread1_Sheet1.Cells.Get(0, 5).Value = "Close";
			fpSpread1_Sheet1.Cells.Get(0, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			fpSpread1_Sheet1.Cells.Get(1, 0).BackColor = Color.FromArgb(0, 192, 192);
			fpSpread1_Sheet1.Cells.Get(1, 0).CellType = generalCellType7;
			fpSpread1_Sheet1.Cells.Get(1, 0).Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			fpSpread1_Sheet1.Cells.Get(1, 0).ForeColor = Color.Black;
			fpSpread1_Sheet1.Cells.Get(1, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			fpSpread1_Sheet1.Cells.Get(1, 0).Locked = true;
			fpSpread1_Sheet1.Cells.Get(1, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			fpSpread1_Sheet1.Cells.Get(1, 1).BackColor = Color.FromArgb(0, 192, 192);
			fpSpread1_Sheet1.Cells.Get(1, 1).CellType = generalCellType8;
			fpSpread1_Sheet1.Cells.Get(1, 1).Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			fpSpread1_Sheet1.Cells.Get(1, 1).ForeColor = Color.Black;
			fpSpread1_Sheet1.Cells.Get(1, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			fpSpread1_Sheet1.Cells.Get(1, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			fpSpread1_Sheet1.Cells.Get(1, 2).BackColor = Color.FromArgb(0, 192, 192);
			fpSpread1_Sheet1.Cells.Get(1, 2).CellType = generalCellType9;
			fpSpread1_Sheet1.Cells.Get(1, 2).Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			fpSpread1_Sheet1.Cells.Get(1, 2).ForeColor = Color.Black;
			fpSpread1_Sheet1.Cells.Get(1, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			fpSpread1_Sheet1.Cells.Get(1, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			fpSpread1_Sheet1.Cells.Get(1, 3).BackColor = Color.FromArgb(0, 192, 192);
			fpSpread1_Sheet1.Cells.Get(1, 3).CellType = generalCellType10;
			fpSpread1_Sheet1.Cells.Get(1, 3).Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			fpSpread1_Sheet1.Cells.Get(1, 3).ForeColor = Color.Black;
			fpSpread1_Sheet1.Cells.Get(1, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			fpSpread1_Sheet1.Cells.Get(1, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			fpSpread1_Sheet1.Cells.Get(1, 4).BackColor = Color.FromArgb(0, 192, 192);
			fpSpread1_Sheet1.Cells.Get(1, 4).CellType = generalCellType11;
			fpSpread1_Sheet1.Cells.Get(1, 4).Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			fpSpread1_Sheet1.Cells.Get(1, 4).ForeColor = Color.Black;
			fpSpread1_Sheet1.Cells.Get(1, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			fpSpread1_Sheet1.Cells.Get(1, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			fpSpread1_Sheet1.Cells.Get(1, 5).BackColor = Color.FromArgb(0, 192, 192);
			fpSpread1_Sheet1.Cells.Get(1, 5).CellType = generalCellType12;
			fpSpread1_Sheet1.Cells.Get(1, 5).Font = new Font("Arial", 8.25f);
			fpSpread1_Sheet1.Cells.Get(1, 5).ForeColor = Color.Black;
			fpSpread1_Sheet1.Cells.Get(1, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			fpSpread1_Sheet1.Cells.Get(1, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			fpSpread1_Sheet1.Cells.Get(2, 0).BackColor = Color.Linen;
			fpSpread1_Sheet1.Cells.Get(2, 0).CellType = generalCellType13;
			fpSpread1_Sheet1.Cells.Get(2, 0).Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			fpSpread1_Sheet1.Cells.Get(2, 0).ForeColor = Color.Black;
			fpSpread1_Sheet1.Cells.Get(2, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			fpSpread1_Sheet1.Cells.Get(2, 0).Locked = true;
			fpSpread1_Sheet1.Cells.Get(2, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			fpSpread1_Sheet1.Cells.Get(2, 1).BackColor = Color.Linen;
			fpSpread1_Sheet1.Cells.Get(2, 1).CellType = generalCellType14;
			fpSpread1_Sheet1.Cells.Get(2, 1).Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			fpSpread1_Sheet1.Cells.Get(2, 1).ForeColor = Color.Black;
			fpSpread1_Sheet1.Cells.Get(2, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			fpSpread1_Sheet1.Cells.Get(2, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			fpSpread1_Sheet1.Cells.Get(2, 2).BackColor = Color.Linen;
			fpSpread1_Sheet1.Cells.Get(2, 2).CellType = generalCellType15;
			fpSpread1_Sheet1.Cells.Get(2, 2).Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			fpSpread1_Sheet1.Cells.Get(2, 2).ForeColor = Color.Black;
			fpSpread1_Sheet1.Cells.Get(2, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			fpSpread1_Sheet1.Cells.Get(2, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			fpSpread1_Sheet1.Cells.Get(2, 3).BackColor = Color.Linen;
			fpSpread1_Sheet1.Cells.Get(2, 3).CellType = generalCellType16;
			fpSpread1_Sheet1.Cells.Get(2, 3).Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			fpSpread1_Sheet1.Cells.Get(2, 3).ForeColor = Color.Black;
			fpSpread1_Sheet1.Cells.Get(2, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			fpSpread1_Sheet1.Cells.Get(2, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			fpSpread1_Sheet1.Cells.Get(2, 4).BackColor = Color.Linen;
			fpSpread1_Sheet1.Cells.Get(2, 4).CellType = generalCellType17;
			fpSpread1_Sheet1.Cells.Get(2, 4).Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			fpSpread1_Sheet1.Cells.Get(2, 4).ForeColor = Color.Black;
			fpSpread1_Sheet1.Cells.Get(2, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			fpSpread1_Sheet1.Cells.Get(2, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			fpSpread1_Sheet1.Cells.Get(2, 5).BackColor = Color.Linen;
			fpSpread1_Sheet1.Cells.Get(2, 5).CellType = generalCellType18;
			fpSpread1_Sheet1.Cells.Get(2, 5).Font = new Font("Arial", 8.25f);
			fpSpread1_Sheet1.Cells.Get(2, 5).ForeColor = Color.Black;
			fpSpread1_Sheet1.Cells.Get(2, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			fpSpread1_Sheet1.Cells.Get(2, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			fpSpread1_Sheet1.Cells.Get(3, 0).BackColor = Color.LightSteelBlue;
			fpSpread1_Sheet1.Cells.Get(3, 0).CellType = textCellType;
			fpSpread1_Sheet1.Cells.Get(3, 0).Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			fpSpread1_Sheet1.Cells.Get(3, 0).ForeColor = Color.DarkRed;
			fpSpread1_Sheet1.Cells.Get(3, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			fpSpread1_Sheet1.Cells.Get(3, 0).Locked = true;
			fpSpread1_Sheet1.Cells.Get(3, 0).Value = "Price Chg%";
			fpSpread1_Sheet1.Cells.Get(3, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			fpSpread1_Sheet1.Cells.Get(3, 1).BackColor = Color.LightSteelBlue;
			fpSpread1_Sheet1.Cells.Get(3, 1).CellType = generalCellType19;
			fpSpread1_Sheet1.Cells.Get(3, 1).Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			fpSpread1_Sheet1.Cells.Get(3, 1).ForeColor = Color.ForestGreen;
			fpSpread1_Sheet1.Cells.Get(3, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			fpSpread1_Sheet1.Cells.Get(3, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			fpSpread1_Sheet1.Cells.Get(3, 2).BackColor = Color.LightSteelBlue;
			fpSpread1_Sheet1.Cells.Get(3, 2).CellType = generalCellType20;
			fpSpread1_Sheet1.Cells.Get(3, 2).Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			fpSpread1_Sheet1.Cells.Get(3, 2).ForeColor = Color.DarkRed;
			fpSpread1_Sheet1.Cells.Get(3, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			fpSpread1_Sheet1.Cells.Get(3, 2).Value = "S&P500 Chg%";
			fpSpread1_Sheet1.Cells.Get(3, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			fpSpread1_Sheet1.Cells.Get(3, 3).BackColor = Color.LightSteelBlue;
			fpSpread1_Sheet1.Cells.Get(3, 3).CellType = generalCellType21;
			fpSpread1_Sheet1.Cells.Get(3, 3).Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			fpSpread1_Sheet1.Cells.Get(3, 3).ForeColor = Color.Aquamarine;
			fpSpread1_Sheet1.Cells.Get(3, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			fpSpread1_Sheet1.Cells.Get(3, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			fpSpread1_Sheet1.Cells.Get(3, 4).BackColor = Color.LightSteelBlue;
			fpSpread1_Sheet1.Cells.Get(3, 4).CellType = generalCellType22;
			fpSpread1_Sheet1.Cells.Get(3, 4).Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			fpSpread1_Sheet1.Cells.Get(3, 4).ForeColor = Color.DarkRed;
			fpSpread1_Sheet1.Cells.Get(3, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			fpSpread1_Sheet1.Cells.Get(3, 4).Value = "Difference";
			fpSpread1_Sheet1.Cells.Get(3, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			fpSpread1_Sheet1.Cells.Get(3, 5).BackColor = Color.LightSteelBlue;
			fpSpread1_Sheet1.Cells.Get(3, 5).CellType = generalCellType23;
			fpSpread1_Sheet1.Cells.Get(3, 5).Font = new Font("Arial", 8.25f);
			fpSpread1_Sheet1.Cells.Get(3, 5).ForeColor = Color.Ivory;
			fpSpread1_Sheet1.Cells.Get(3, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			fpSpread1_Sheet1.Cells.Get(3, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			fpSpread1_Sheet1.ColumnFooter.Columns.Default.Width = 50F;
			fpSpread1_Sheet1.ColumnHeader.Visible = false;
			fpSpread1_Sheet1.Columns.Default.Width = 50F;
			fpSpread1_Sheet1.Columns.Get(0).Width = 74F;
			fpSpread1_Sheet1.Columns.Get(1).Width = 84F;
			fpSpread1_Sheet1.Columns.Get(2).Width = 84F;
			fpSpread1_Sheet1.Columns.Get(3).Width = 77F;
			fpSpread1_Sheet1.Columns.Get(4).Width = 84F;
			fpSpread1_Sheet1.Columns.Get(5).Width = 70F;
			fpSpread1_Sheet1.DataAutoCellTypes = false;
			fpSpread1_Sheet1.DataAutoSizeColumns = false;
			fpSpread1_Sheet1.FrozenRowCount = 1;
			fpSpread1_Sheet1.GrayAreaBackColor = Color.FromArgb(0, 51, 102);
			fpSpread1_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(0, 51, 102));
			fpSpread1_Sheet1.Rows.Default.Height = 15F;
			fpSpread1_Sheet1.RowHeader.Columns.Default.Resizable = false;
			fpSpread1_Sheet1.RowHeader.DefaultStyle.BackColor = Color.Navy;
			fpSpread1_Sheet1.RowHeader.DefaultStyle.Locked = false;
			fpSpread1_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = Color.Red;
			fpSpread1_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
			fpSpread1_Sheet1.RowHeader.Visible = false;
			fpSpread1_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
			fpSpread1_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(0, 51, 102));
			fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			// 
			// panelPriceAction
			// 
			panelPriceAction.BackColor = Color.LightSteelBlue;
			panelPriceAction.BorderStyle = BorderStyle.Fixed3D;
			panelPriceAction.Controls.Add(checkBoxTotalReturnCompare);
			panelPriceAction.Controls.Add(checkBoxTotalReturn);
			panelPriceAction.Controls.Add(label9);
			panelPriceAction.Controls.Add(buttonCloseCompare);
			panelPriceAction.Controls.Add(panelAct);
			panelPriceAction.Controls.Add(checkBoxPriceCompare);
			panelPriceAction.Controls.Add(checkBoxPriceMain);
			panelPriceAction.Controls.Add(label3);
			panelPriceAction.Controls.Add(checkBoxGSCompare);
			panelPriceAction.Controls.Add(checkBoxDividendCompare);
			panelPriceAction.Controls.Add(checkBoxCFCompare);
			panelPriceAction.Controls.Add(checkBoxEarningsCompare);
			panelPriceAction.Controls.Add(checkBoxRevenueCompare);
			panelPriceAction.Controls.Add(checkBoxPeerCompare);
			panelPriceAction.Controls.Add(checkBoxZSICompare);
			panelPriceAction.Controls.Add(checkBoxZICompare);
			panelPriceAction.Controls.Add(checkBoxZSCompare);
			panelPriceAction.Controls.Add(label4);
			panelPriceAction.Controls.Add(label5);
			panelPriceAction.Controls.Add(label2);
			panelPriceAction.Controls.Add(checkBoxGS);
			panelPriceAction.Controls.Add(checkBoxDividend);
			panelPriceAction.Controls.Add(checkBoxCashFlow);
			panelPriceAction.Controls.Add(checkBoxEarnings);
			panelPriceAction.Controls.Add(checkBoxRevenue);
			panelPriceAction.Controls.Add(checkBoxPeer);
			panelPriceAction.Controls.Add(checkBoxZSI);
			panelPriceAction.Controls.Add(checkBoxZI);
			panelPriceAction.Controls.Add(checkBoxZS);
			panelPriceAction.Controls.Add(labelTrendLines);
			panelPriceAction.Controls.Add(labelPC);
			panelPriceAction.Location = new Point(149, 58);
			panelPriceAction.Name = "panelPriceAction";
			panelPriceAction.Size = new Size(684, 316);
			panelPriceAction.TabIndex = 9;
			panelPriceAction.Visible = false;
			// 
			// checkBoxTotalReturnCompare
			// 
			checkBoxTotalReturnCompare.AutoSize = true;
			checkBoxTotalReturnCompare.Location = new Point(359, 116);
			checkBoxTotalReturnCompare.Name = "checkBoxTotalReturnCompare";
			checkBoxTotalReturnCompare.Size = new Size(85, 17);
			checkBoxTotalReturnCompare.TabIndex = 95;
			checkBoxTotalReturnCompare.Text = "Total Return";
			checkBoxTotalReturnCompare.UseVisualStyleBackColor = true;
			// 
			// checkBoxTotalReturn
			// 
			checkBoxTotalReturn.AutoSize = true;
			checkBoxTotalReturn.Location = new Point(27, 114);
			checkBoxTotalReturn.Name = "checkBoxTotalReturn";
			checkBoxTotalReturn.Size = new Size(85, 17);
			checkBoxTotalReturn.TabIndex = 94;
			checkBoxTotalReturn.Text = "Total Return";
			checkBoxTotalReturn.UseVisualStyleBackColor = true;
			// 
			// label9
			// 
			label9.Location = new Point(356, 220);
			label9.Name = "label9";
			label9.Size = new Size(316, 30);
			label9.TabIndex = 93;
			label9.Text = "Sector and Industry items can only be selected if “Compare Vs” ticker is an equity ticker";
			// 
			// buttonCloseCompare
			// 
			buttonCloseCompare.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			buttonCloseCompare.BackgroundImage = Properties.Resources.Clear2;
			buttonCloseCompare.BackgroundImageLayout = ImageLayout.Zoom;
			buttonCloseCompare.FlatStyle = FlatStyle.Flat;
			buttonCloseCompare.Location = new Point(666, 0);
			buttonCloseCompare.Name = "buttonCloseCompare";
			buttonCloseCompare.Size = new Size(14, 14);
			buttonCloseCompare.TabIndex = 89;
			buttonCloseCompare.UseVisualStyleBackColor = true;
			buttonCloseCompare.Click += buttonCloseCompare_Click;
			// 
			// panelAct
			// 
			panelAct.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			panelAct.BorderStyle = BorderStyle.Fixed3D;
			panelAct.Controls.Add(buttonDefault);
			panelAct.Controls.Add(buttonCancel);
			panelAct.Controls.Add(buttonOK);
			panelAct.Location = new Point(-5, 275);
			panelAct.Name = "panelAct";
			panelAct.Size = new Size(725, 38);
			panelAct.TabIndex = 88;
			// 
			// buttonDefault
			// 
			buttonDefault.Location = new Point(514, 6);
			buttonDefault.Name = "buttonDefault";
			buttonDefault.Size = new Size(83, 23);
			buttonDefault.TabIndex = 62;
			buttonDefault.Text = "Apply Default";
			buttonDefault.UseVisualStyleBackColor = true;
			buttonDefault.Click += buttonDefault_Click;
			// 
			// buttonCancel
			// 
			buttonCancel.Location = new Point(427, 6);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new Size(75, 23);
			buttonCancel.TabIndex = 60;
			buttonCancel.Text = "Cancel";
			buttonCancel.UseVisualStyleBackColor = true;
			buttonCancel.Click += buttonCancel_Click;
			// 
			// buttonOK
			// 
			buttonOK.Location = new Point(598, 6);
			buttonOK.Name = "buttonOK";
			buttonOK.Size = new Size(75, 23);
			buttonOK.TabIndex = 61;
			buttonOK.Text = "Apply";
			buttonOK.UseVisualStyleBackColor = true;
			buttonOK.Click += buttonOK_Click;
			// 
			// checkBoxPriceCompare
			// 
			checkBoxPriceCompare.AutoSize = true;
			checkBoxPriceCompare.Location = new Point(359, 95);
			checkBoxPriceCompare.Name = "checkBoxPriceCompare";
			checkBoxPriceCompare.Size = new Size(50, 17);
			checkBoxPriceCompare.TabIndex = 87;
			checkBoxPriceCompare.Text = "Price";
			checkBoxPriceCompare.UseVisualStyleBackColor = true;
			// 
			// checkBoxPriceMain
			// 
			checkBoxPriceMain.AutoSize = true;
			checkBoxPriceMain.Location = new Point(27, 94);
			checkBoxPriceMain.Name = "checkBoxPriceMain";
			checkBoxPriceMain.Size = new Size(50, 17);
			checkBoxPriceMain.TabIndex = 86;
			checkBoxPriceMain.Text = "Price";
			checkBoxPriceMain.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 0);
			label3.Location = new Point(349, 38);
			label3.Name = "label3";
			label3.Size = new Size(150, 18);
			label3.TabIndex = 85;
			label3.Text = "Compare Vs. Plots";
			// 
			// checkBoxGSCompare
			// 
			checkBoxGSCompare.AutoSize = true;
			checkBoxGSCompare.Location = new Point(359, 138);
			checkBoxGSCompare.Name = "checkBoxGSCompare";
			checkBoxGSCompare.Size = new Size(90, 17);
			checkBoxGSCompare.TabIndex = 84;
			checkBoxGSCompare.Text = "Global Sector";
			checkBoxGSCompare.UseVisualStyleBackColor = true;
			// 
			// checkBoxDividendCompare
			// 
			checkBoxDividendCompare.AutoSize = true;
			checkBoxDividendCompare.Location = new Point(507, 156);
			checkBoxDividendCompare.Name = "checkBoxDividendCompare";
			checkBoxDividendCompare.Size = new Size(68, 17);
			checkBoxDividendCompare.TabIndex = 83;
			checkBoxDividendCompare.Text = "Dividend";

			InitializeComponentPart2();
			InitializeComponentPart3();
			InitializeComponentPart4();
			InitializeComponentPart5();
		}
	}
}
