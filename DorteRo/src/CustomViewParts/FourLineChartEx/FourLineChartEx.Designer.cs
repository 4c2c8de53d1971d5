#pragma warning disable 1591

namespace DorteRo.CustomViewParts.FourLineChartEx
{
    public partial class FourLineChartEx
    {

        #region Component Designer generated code
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FourLineChartEx));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            this.imageListTools = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStripChart = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.customizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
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
            this.scaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clipingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clipingDefaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clipingCustomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clipDivOneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clipDivTwoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.invertedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.plotsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.meanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.medianToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.frequencyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.monthlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTipDisplay = new System.Windows.Forms.ToolTip(this.components);
            this.label9 = new System.Windows.Forms.Label();
            this._BaseHolderControlAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this.ultraDockManagerBottom = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._BaseHolderControlUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._BaseHolderControlUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._BaseHolderControlUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._BaseHolderControlUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this.BaseHolderControl_Fill_Panel = new System.Windows.Forms.Panel();
            this.topPanel = new System.Windows.Forms.Panel();
            this.panelCustomize = new System.Windows.Forms.Panel();
            this.groupBoxCommon = new System.Windows.Forms.GroupBox();
            this.comboBoxCommonDisplay = new System.Windows.Forms.ComboBox();
            this.buttonCommonLine = new System.Windows.Forms.Button();
            this.comboBoxCommonLine = new System.Windows.Forms.ComboBox();
            this.checkBoxCommonRelative = new System.Windows.Forms.CheckBox();
            this.buttonClose = new System.Windows.Forms.Button();
            this.facadePanelControl = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.comboBoxDisplay_4 = new System.Windows.Forms.ComboBox();
            this.facadeButtonLine4 = new System.Windows.Forms.Button();
            this.facadeComboBoxLine4 = new System.Windows.Forms.ComboBox();
            this.facadeCheckBoxRelative4 = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.comboBoxDisplay_2 = new System.Windows.Forms.ComboBox();
            this.facadeButtonLine2 = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.facadeComboBoxLine2 = new System.Windows.Forms.ComboBox();
            this.facadeCheckBoxRelative2 = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.comboBoxDisplay_3 = new System.Windows.Forms.ComboBox();
            this.facadeButtonLine3 = new System.Windows.Forms.Button();
            this.facadeComboBoxLine3 = new System.Windows.Forms.ComboBox();
            this.facadeCheckBoxRelative3 = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboBoxDisplay_1 = new System.Windows.Forms.ComboBox();
            this.facadeButtonLine1 = new System.Windows.Forms.Button();
            this.facadeComboBoxLine1 = new System.Windows.Forms.ComboBox();
            this.facadeCheckBoxRelative1 = new System.Windows.Forms.CheckBox();
            this.topChart = new Steema.TeeChart.TChart();
            this.axis1 = new Steema.TeeChart.Axis(this.components);
            this.axis2 = new Steema.TeeChart.Axis(this.components);
            this.axis3 = new Steema.TeeChart.Axis(this.components);
            this.axis4 = new Steema.TeeChart.Axis(this.components);
            this.listBoxInfo4 = new System.Windows.Forms.ListBox();
            this.listBoxInfo3 = new System.Windows.Forms.ListBox();
            this.listBoxInfo2 = new System.Windows.Forms.ListBox();
            this.listBoxInfo1 = new System.Windows.Forms.ListBox();
            this.labelLine10 = new System.Windows.Forms.Label();
            this.labelLine7 = new System.Windows.Forms.Label();
            this.labelLine4 = new System.Windows.Forms.Label();
            this.labelLine1 = new System.Windows.Forms.Label();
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
            this.line15 = new Steema.TeeChart.Styles.Line();
            this.line16 = new Steema.TeeChart.Styles.Line();
            this.line17 = new Steema.TeeChart.Styles.Line();
            this.line18 = new Steema.TeeChart.Styles.Line();
            this.line19 = new Steema.TeeChart.Styles.Line();
            this.line20 = new Steema.TeeChart.Styles.Line();
            this.line21 = new Steema.TeeChart.Styles.Line();
            this.line22 = new Steema.TeeChart.Styles.Line();
            this.line23 = new Steema.TeeChart.Styles.Line();
            this.line24 = new Steema.TeeChart.Styles.Line();
            this.line25 = new Steema.TeeChart.Styles.Line();
            this.cursorTool1 = new Steema.TeeChart.Tools.CursorTool();
            this.seriesStats1 = new Steema.TeeChart.Tools.SeriesStats();
            this.panelImage = new System.Windows.Forms.Panel();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panelControl = new System.Windows.Forms.Panel();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonFiller = new System.Windows.Forms.Button();
            this.buttonPanelFour = new System.Windows.Forms.Button();
            this.buttonPanelThree = new System.Windows.Forms.Button();
            this.buttonPanelTwo = new System.Windows.Forms.Button();
            this.buttonPanelOne = new System.Windows.Forms.Button();
            this.buttonFiller2 = new System.Windows.Forms.Button();
            this.panelFourManage = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.relativeGB_4 = new System.Windows.Forms.GroupBox();
            this.checkBoxRelative4 = new System.Windows.Forms.CheckBox();
            this.nameRelativeTB_4 = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
            this.tsGB_4 = new System.Windows.Forms.GroupBox();
            this.buttonLine4 = new System.Windows.Forms.Button();
            this.ts_broker_recomen_RB_4 = new System.Windows.Forms.RadioButton();
            this.ts_fundamentals_RB_4 = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.ts_valuation_RB_4 = new System.Windows.Forms.RadioButton();
            this.ts_price_RB_4 = new System.Windows.Forms.RadioButton();
            this.tsNameTB_4 = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
            this.categoryGB_4 = new System.Windows.Forms.GroupBox();
            this.compositeRB_4 = new System.Windows.Forms.RadioButton();
            this.economicsRB_4 = new System.Windows.Forms.RadioButton();
            this.indicesRB_4 = new System.Windows.Forms.RadioButton();
            this.aggregateRB_4 = new System.Windows.Forms.RadioButton();
            this.companyRB_4 = new System.Windows.Forms.RadioButton();
            this.etfRB_4 = new System.Windows.Forms.RadioButton();
            this.mfRB_4 = new System.Windows.Forms.RadioButton();
            this.nameOfCategoryTB_4 = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
            this.choiseCategory_4 = new System.Windows.Forms.Button();
            this.label_4 = new System.Windows.Forms.Label();
            this.comboBoxLine4 = new System.Windows.Forms.ComboBox();
            this.panelThreeManage = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.relativeGB_3 = new System.Windows.Forms.GroupBox();
            this.checkBoxRelative3 = new System.Windows.Forms.CheckBox();
            this.nameRelativeTB_3 = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
            this.tsGB_3 = new System.Windows.Forms.GroupBox();
            this.buttonLine3 = new System.Windows.Forms.Button();
            this.ts_broker_recomen_RB_3 = new System.Windows.Forms.RadioButton();
            this.ts_fundamentals_RB_3 = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.ts_valuation_RB_3 = new System.Windows.Forms.RadioButton();
            this.ts_price_RB_3 = new System.Windows.Forms.RadioButton();
            this.tsNameTB_3 = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
            this.categoryGB_3 = new System.Windows.Forms.GroupBox();
            this.compositeRB_3 = new System.Windows.Forms.RadioButton();
            this.economicsRB_3 = new System.Windows.Forms.RadioButton();
            this.indicesRB_3 = new System.Windows.Forms.RadioButton();
            this.aggregateRB_3 = new System.Windows.Forms.RadioButton();
            this.companyRB_3 = new System.Windows.Forms.RadioButton();
            this.etfRB_3 = new System.Windows.Forms.RadioButton();
            this.mfRB_3 = new System.Windows.Forms.RadioButton();
            this.nameOfCategoryTB_3 = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
            this.choiseCategory_3 = new System.Windows.Forms.Button();
            this.label_3 = new System.Windows.Forms.Label();
            this.comboBoxLine3 = new System.Windows.Forms.ComboBox();
            this.panelTwoManage = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.relativeGB_2 = new System.Windows.Forms.GroupBox();
            this.checkBoxRelative2 = new System.Windows.Forms.CheckBox();
            this.nameRelativeTB_2 = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
            this.tsGB_2 = new System.Windows.Forms.GroupBox();
            this.ts_broker_recomen_RB_2 = new System.Windows.Forms.RadioButton();
            this.buttonLine2 = new System.Windows.Forms.Button();
            this.ts_fundamentals_RB_2 = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.ts_valuation_RB_2 = new System.Windows.Forms.RadioButton();
            this.ts_price_RB_2 = new System.Windows.Forms.RadioButton();
            this.tsNameTB_2 = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
            this.categoryGB_2 = new System.Windows.Forms.GroupBox();
            this.compositeRB_2 = new System.Windows.Forms.RadioButton();
            this.economicsRB_2 = new System.Windows.Forms.RadioButton();
            this.indicesRB_2 = new System.Windows.Forms.RadioButton();
            this.aggregateRB_2 = new System.Windows.Forms.RadioButton();
            this.companyRB_2 = new System.Windows.Forms.RadioButton();
            this.etfRB_2 = new System.Windows.Forms.RadioButton();
            this.mfRB_2 = new System.Windows.Forms.RadioButton();
            this.nameOfCategoryTB_2 = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
            this.choiseCategory_2 = new System.Windows.Forms.Button();
            this.label_2 = new System.Windows.Forms.Label();
            this.comboBoxLine2 = new System.Windows.Forms.ComboBox();
            this.panelOneManage = new System.Windows.Forms.Panel();
            this.comboBoxLine1 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.relativeGB_1 = new System.Windows.Forms.GroupBox();
            this.checkBoxRelative1 = new System.Windows.Forms.CheckBox();
            this.nameRelativeTB_1 = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
            this.tsGB_1 = new System.Windows.Forms.GroupBox();
            this.buttonLine1 = new System.Windows.Forms.Button();
            this.ts_broker_recomen_RB_1 = new System.Windows.Forms.RadioButton();
            this.ts_fundamentals_RB_1 = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.ts_valuation_RB_1 = new System.Windows.Forms.RadioButton();
            this.ts_price_RB_1 = new System.Windows.Forms.RadioButton();
            this.tsNameTB_1 = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
            this.categoryGB_1 = new System.Windows.Forms.GroupBox();
            this.compositeRB_1 = new System.Windows.Forms.RadioButton();
            this.economicsRB_1 = new System.Windows.Forms.RadioButton();
            this.indicesRB_1 = new System.Windows.Forms.RadioButton();
            this.aggregateRB_1 = new System.Windows.Forms.RadioButton();
            this.companyRB_1 = new System.Windows.Forms.RadioButton();
            this.etfRB_1 = new System.Windows.Forms.RadioButton();
            this.mfRB_1 = new System.Windows.Forms.RadioButton();
            this.nameOfCategoryTB_1 = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
            this.choiseCategory_1 = new System.Windows.Forms.Button();
            this.label_1 = new System.Windows.Forms.Label();
            this._BaseHolderControl_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._BaseHolderControl_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BaseHolderControl_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableDrawings)).BeginInit();
            this.contextMenuStripChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManagerBottom)).BeginInit();
            this.BaseHolderControl_Fill_Panel.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.panelCustomize.SuspendLayout();
            this.groupBoxCommon.SuspendLayout();
            this.facadePanelControl.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.topChart.SuspendLayout();
            this.panelImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.panelControl.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.panelFourManage.SuspendLayout();
            this.relativeGB_4.SuspendLayout();
            this.tsGB_4.SuspendLayout();
            this.categoryGB_4.SuspendLayout();
            this.panelThreeManage.SuspendLayout();
            this.relativeGB_3.SuspendLayout();
            this.tsGB_3.SuspendLayout();
            this.categoryGB_3.SuspendLayout();
            this.panelTwoManage.SuspendLayout();
            this.relativeGB_2.SuspendLayout();
            this.tsGB_2.SuspendLayout();
            this.categoryGB_2.SuspendLayout();
            this.panelOneManage.SuspendLayout();
            this.relativeGB_1.SuspendLayout();
            this.tsGB_1.SuspendLayout();
            this.categoryGB_1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // imageListTools
            // 
            this.imageListTools.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTools.ImageStream")));
            this.imageListTools.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTools.Images.SetKeyName(0, "lookup-blue3b.bmp");
            this.imageListTools.Images.SetKeyName(1, "Scale IN-2.bmp");
            this.imageListTools.Images.SetKeyName(2, "Scale out-2.bmp");
            this.imageListTools.Images.SetKeyName(3, "History1.bmp");
            this.imageListTools.Images.SetKeyName(4, "Data3.bmp");
            this.imageListTools.Images.SetKeyName(5, "Undo.ico");
            this.imageListTools.Images.SetKeyName(6, "Reset1b.ico");
            this.imageListTools.Images.SetKeyName(7, "SaveAs.ico");
            this.imageListTools.Images.SetKeyName(8, "beta-blue.bmp");
            this.imageListTools.Images.SetKeyName(9, "line-estimate.png");
            // 
            // contextMenuStripChart
            // 
            this.contextMenuStripChart.DropShadowEnabled = false;
            this.contextMenuStripChart.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.customizeToolStripMenuItem,
            this.toolStripSeparator1,
            this.historyToolStripMenuItem,
            this.displayDataToolStripMenuItem,
            this.scaleToolStripMenuItem,
            this.clipingToolStripMenuItem,
            this.invertedToolStripMenuItem,
            this.plotsToolStripMenuItem});
            this.contextMenuStripChart.Name = "contextMenuStripChart";
            this.contextMenuStripChart.Size = new System.Drawing.Size(140, 164);
            this.contextMenuStripChart.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripChart_Opening);
            // 
            // customizeToolStripMenuItem
            // 
            this.customizeToolStripMenuItem.Name = "customizeToolStripMenuItem";
            this.customizeToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.customizeToolStripMenuItem.Text = "Customize...";
            this.customizeToolStripMenuItem.Click += new System.EventHandler(this.customizeToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(136, 6);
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
            // 
            // displayDataToolStripMenuItem
            // 
            this.displayDataToolStripMenuItem.Name = "displayDataToolStripMenuItem";
            this.displayDataToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.displayDataToolStripMenuItem.Text = "Display Data";
            // 
            // scaleToolStripMenuItem
            // 
            this.scaleToolStripMenuItem.Name = "scaleToolStripMenuItem";
            this.scaleToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.scaleToolStripMenuItem.Text = "Log Scale";
            // 
            // clipingToolStripMenuItem
            // 
            this.clipingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clipingDefaultToolStripMenuItem,
            this.clipingCustomToolStripMenuItem,
            this.clipDivOneToolStripMenuItem,
            this.clipDivTwoToolStripMenuItem});
            this.clipingToolStripMenuItem.Name = "clipingToolStripMenuItem";
            this.clipingToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.clipingToolStripMenuItem.Text = "Clipping";
            // 
            // clipingDefaultToolStripMenuItem
            // 
            this.clipingDefaultToolStripMenuItem.Name = "clipingDefaultToolStripMenuItem";
            this.clipingDefaultToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.clipingDefaultToolStripMenuItem.Text = "Default";
            this.clipingDefaultToolStripMenuItem.Click += new System.EventHandler(this.clipingDefaultToolStripMenuItem_Click);
            // 
            // clipingCustomToolStripMenuItem
            // 
            this.clipingCustomToolStripMenuItem.Name = "clipingCustomToolStripMenuItem";
            this.clipingCustomToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.clipingCustomToolStripMenuItem.Text = "Custom";
            this.clipingCustomToolStripMenuItem.Click += new System.EventHandler(this.clipingCustomToolStripMenuItem_Click);
            // 
            // clipDivOneToolStripMenuItem
            // 
            this.clipDivOneToolStripMenuItem.Name = "clipDivOneToolStripMenuItem";
            this.clipDivOneToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.clipDivOneToolStripMenuItem.Text = "-1 / +1 Std Deviation";
            this.clipDivOneToolStripMenuItem.Click += new System.EventHandler(this.clipDivOneToolStripMenuItem_Click);
            // 
            // clipDivTwoToolStripMenuItem
            // 
            this.clipDivTwoToolStripMenuItem.Name = "clipDivTwoToolStripMenuItem";
            this.clipDivTwoToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.clipDivTwoToolStripMenuItem.Text = "-2 / +2 Std Deviation";
            this.clipDivTwoToolStripMenuItem.Click += new System.EventHandler(this.clipDivTwoToolStripMenuItem_Click);
            // 
            // invertedToolStripMenuItem
            // 
            this.invertedToolStripMenuItem.CheckOnClick = true;
            this.invertedToolStripMenuItem.Name = "invertedToolStripMenuItem";
            this.invertedToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.invertedToolStripMenuItem.Text = "Invert";
            this.invertedToolStripMenuItem.Click += new System.EventHandler(this.invertedToolStripMenuItem_Click);
            // 
            // plotsToolStripMenuItem
            // 
            this.plotsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.meanToolStripMenuItem,
            this.medianToolStripMenuItem});
            this.plotsToolStripMenuItem.Name = "plotsToolStripMenuItem";
            this.plotsToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.plotsToolStripMenuItem.Text = "Trendlines";
            // 
            // meanToolStripMenuItem
            // 
            this.meanToolStripMenuItem.CheckOnClick = true;
            this.meanToolStripMenuItem.Name = "meanToolStripMenuItem";
            this.meanToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.meanToolStripMenuItem.Text = "Mean/Std Dev";
            this.meanToolStripMenuItem.Click += new System.EventHandler(this.meanToolStripMenuItem_Click);
            // 
            // medianToolStripMenuItem
            // 
            this.medianToolStripMenuItem.CheckOnClick = true;
            this.medianToolStripMenuItem.Name = "medianToolStripMenuItem";
            this.medianToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.medianToolStripMenuItem.Text = "Median";
            this.medianToolStripMenuItem.Click += new System.EventHandler(this.medianToolStripMenuItem_Click);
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
            this.monthlyToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.monthlyToolStripMenuItem.Text = "Monthly";
            // 
            // toolTipDisplay
            // 
            this.toolTipDisplay.AutomaticDelay = 5;
            this.toolTipDisplay.AutoPopDelay = 1000;
            this.toolTipDisplay.InitialDelay = 5;
            this.toolTipDisplay.OwnerDraw = true;
            this.toolTipDisplay.ReshowDelay = 1;
            this.toolTipDisplay.UseAnimation = false;
            this.toolTipDisplay.UseFading = false;
            this.toolTipDisplay.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTipDisplay_Draw);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(467, 167);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(35, 13);
            this.label9.TabIndex = 1;
            this.label9.Text = "label9";
            // 
            // _BaseHolderControlAutoHideControl
            // 
            this._BaseHolderControlAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._BaseHolderControlAutoHideControl.Location = new System.Drawing.Point(0, 531);
            this._BaseHolderControlAutoHideControl.Name = "_BaseHolderControlAutoHideControl";
            this._BaseHolderControlAutoHideControl.Owner = this.ultraDockManagerBottom;
            this._BaseHolderControlAutoHideControl.Size = new System.Drawing.Size(888, 176);
            this._BaseHolderControlAutoHideControl.TabIndex = 9;
            // 
            // ultraDockManagerBottom
            // 
            this.ultraDockManagerBottom.AutoHideDelay = 50;
            this.ultraDockManagerBottom.CaptionButtonAlignment = Infragistics.Win.UltraWinDock.CaptionButtonAlignment.Left;
            this.ultraDockManagerBottom.CaptionButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.ultraDockManagerBottom.CaptionStyle = Infragistics.Win.UltraWinDock.CaptionStyle.CharacterWrap;
            // 
            // 
            // 
            this.ultraDockManagerBottom.DefaultPaneSettings.AllowClose = Infragistics.Win.DefaultableBoolean.False;
            this.ultraDockManagerBottom.DefaultPaneSettings.AllowDockAsTab = Infragistics.Win.DefaultableBoolean.False;
            this.ultraDockManagerBottom.DefaultPaneSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.True;
            this.ultraDockManagerBottom.DefaultPaneSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.ultraDockManagerBottom.DefaultPaneSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.ultraDockManagerBottom.DefaultPaneSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            this.ultraDockManagerBottom.DefaultPaneSettings.AllowDragging = Infragistics.Win.DefaultableBoolean.False;
            this.ultraDockManagerBottom.DefaultPaneSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.ultraDockManagerBottom.DefaultPaneSettings.AllowMaximize = Infragistics.Win.DefaultableBoolean.False;
            this.ultraDockManagerBottom.DefaultPaneSettings.AllowMinimize = Infragistics.Win.DefaultableBoolean.False;
            this.ultraDockManagerBottom.DefaultPaneSettings.AllowPin = Infragistics.Win.DefaultableBoolean.True;
            this.ultraDockManagerBottom.DefaultPaneSettings.AllowResize = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.Color.Lavender;
            appearance3.BackColor2 = System.Drawing.Color.Lavender;
            this.ultraDockManagerBottom.DefaultPaneSettings.Appearance = appearance3;
            appearance6.BackColor = System.Drawing.Color.Lavender;
            appearance6.BackColor2 = System.Drawing.Color.LightSteelBlue;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            this.ultraDockManagerBottom.DefaultPaneSettings.CaptionAppearance = appearance6;
            this.ultraDockManagerBottom.HostControl = this;
            this.ultraDockManagerBottom.ShowCloseButton = false;
            this.ultraDockManagerBottom.ShowDisabledButtons = false;
            this.ultraDockManagerBottom.ShowMenuButton = Infragistics.Win.DefaultableBoolean.False;
            this.ultraDockManagerBottom.SplitterBarWidth = 3;
            appearance8.BackColor = System.Drawing.Color.Lavender;
            appearance8.BackColor2 = System.Drawing.Color.LightSteelBlue;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            this.ultraDockManagerBottom.UnpinnedTabAreaAppearance = appearance8;
            this.ultraDockManagerBottom.WindowStyle = Infragistics.Win.UltraWinDock.WindowStyle.Office2003;
            this.ultraDockManagerBottom.AfterPaneButtonClick += new Infragistics.Win.UltraWinDock.PaneButtonEventHandler(this.ultraDockManagerBottom_AfterPaneButtonClick);
            // 
            // _BaseHolderControlUnpinnedTabAreaLeft
            // 
            this._BaseHolderControlUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._BaseHolderControlUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._BaseHolderControlUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 24);
            this._BaseHolderControlUnpinnedTabAreaLeft.Name = "_BaseHolderControlUnpinnedTabAreaLeft";
            this._BaseHolderControlUnpinnedTabAreaLeft.Owner = this.ultraDockManagerBottom;
            this._BaseHolderControlUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 704);
            this._BaseHolderControlUnpinnedTabAreaLeft.TabIndex = 5;
            // 
            // _BaseHolderControlUnpinnedTabAreaRight
            // 
            this._BaseHolderControlUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._BaseHolderControlUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._BaseHolderControlUnpinnedTabAreaRight.Location = new System.Drawing.Point(1042, 24);
            this._BaseHolderControlUnpinnedTabAreaRight.Name = "_BaseHolderControlUnpinnedTabAreaRight";
            this._BaseHolderControlUnpinnedTabAreaRight.Owner = this.ultraDockManagerBottom;
            this._BaseHolderControlUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 704);
            this._BaseHolderControlUnpinnedTabAreaRight.TabIndex = 6;
            // 
            // _BaseHolderControlUnpinnedTabAreaTop
            // 
            this._BaseHolderControlUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._BaseHolderControlUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._BaseHolderControlUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 24);
            this._BaseHolderControlUnpinnedTabAreaTop.Name = "_BaseHolderControlUnpinnedTabAreaTop";
            this._BaseHolderControlUnpinnedTabAreaTop.Owner = this.ultraDockManagerBottom;
            this._BaseHolderControlUnpinnedTabAreaTop.Size = new System.Drawing.Size(1042, 0);
            this._BaseHolderControlUnpinnedTabAreaTop.TabIndex = 7;
            // 
            // _BaseHolderControlUnpinnedTabAreaBottom
            // 
            this._BaseHolderControlUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._BaseHolderControlUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._BaseHolderControlUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 728);
            this._BaseHolderControlUnpinnedTabAreaBottom.Name = "_BaseHolderControlUnpinnedTabAreaBottom";
            this._BaseHolderControlUnpinnedTabAreaBottom.Owner = this.ultraDockManagerBottom;
            this._BaseHolderControlUnpinnedTabAreaBottom.Size = new System.Drawing.Size(1042, 0);
            this._BaseHolderControlUnpinnedTabAreaBottom.TabIndex = 8;
            // 
            // BaseHolderControl_Fill_Panel
            // 
            this.BaseHolderControl_Fill_Panel.Controls.Add(this.topPanel);
            this.BaseHolderControl_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.BaseHolderControl_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BaseHolderControl_Fill_Panel.Location = new System.Drawing.Point(0, 24);
            this.BaseHolderControl_Fill_Panel.Name = "BaseHolderControl_Fill_Panel";
            this.BaseHolderControl_Fill_Panel.Size = new System.Drawing.Size(1042, 704);
            this.BaseHolderControl_Fill_Panel.TabIndex = 0;
            // 
            // topPanel
            // 
            this.topPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.topPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.topPanel.Controls.Add(this.panelCustomize);
            this.topPanel.Controls.Add(this.facadePanelControl);
            this.topPanel.Controls.Add(this.topChart);
            this.topPanel.Controls.Add(this.panelImage);
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(1042, 679);
            this.topPanel.TabIndex = 18;
            // 
            // panelCustomize
            // 
            this.panelCustomize.BackColor = System.Drawing.Color.Lavender;
            this.panelCustomize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelCustomize.Controls.Add(this.groupBoxCommon);
            this.panelCustomize.Controls.Add(this.buttonClose);
            this.panelCustomize.Location = new System.Drawing.Point(155, 213);
            this.panelCustomize.Name = "panelCustomize";
            this.panelCustomize.Size = new System.Drawing.Size(268, 51);
            this.panelCustomize.TabIndex = 24;
            this.panelCustomize.Visible = false;
            // 
            // groupBoxCommon
            // 
            this.groupBoxCommon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxCommon.BackColor = System.Drawing.Color.Lavender;
            this.groupBoxCommon.Controls.Add(this.comboBoxCommonDisplay);
            this.groupBoxCommon.Controls.Add(this.buttonCommonLine);
            this.groupBoxCommon.Controls.Add(this.comboBoxCommonLine);
            this.groupBoxCommon.Controls.Add(this.checkBoxCommonRelative);
            this.groupBoxCommon.Enabled = false;
            this.groupBoxCommon.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxCommon.ForeColor = System.Drawing.Color.Maroon;
            this.groupBoxCommon.Location = new System.Drawing.Point(3, 2);
            this.groupBoxCommon.Name = "groupBoxCommon";
            this.groupBoxCommon.Size = new System.Drawing.Size(247, 44);
            this.groupBoxCommon.TabIndex = 22;
            this.groupBoxCommon.TabStop = false;
            // 
            // comboBoxCommonDisplay
            // 
            this.comboBoxCommonDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxCommonDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCommonDisplay.DropDownWidth = 130;
            this.comboBoxCommonDisplay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxCommonDisplay.FormattingEnabled = true;
            this.comboBoxCommonDisplay.Items.AddRange(new object[] {
            "Raw Value",
            "Performance",
            "3-Mo % Chg",
            "3-Mo Diff",
            "1-Yr % Chg",
            "1-Yr Diff"});
            this.comboBoxCommonDisplay.Location = new System.Drawing.Point(165, 16);
            this.comboBoxCommonDisplay.Name = "comboBoxCommonDisplay";
            this.comboBoxCommonDisplay.Size = new System.Drawing.Size(74, 21);
            this.comboBoxCommonDisplay.TabIndex = 13;
            // 
            // buttonCommonLine
            // 
            this.buttonCommonLine.ImageIndex = 0;
            this.buttonCommonLine.ImageList = this.imageListTools;
            this.buttonCommonLine.Location = new System.Drawing.Point(77, 16);
            this.buttonCommonLine.Name = "buttonCommonLine";
            this.buttonCommonLine.Size = new System.Drawing.Size(25, 21);
            this.buttonCommonLine.TabIndex = 1;
            this.buttonCommonLine.UseVisualStyleBackColor = true;
            // 
            // comboBoxCommonLine
            // 
            this.comboBoxCommonLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCommonLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxCommonLine.FormattingEnabled = true;
            this.comboBoxCommonLine.Items.AddRange(new object[] {
            "Hide",
            "Company",
            "Economics",
            "Indices",
            "ETF",
            "MF"});
            this.comboBoxCommonLine.Location = new System.Drawing.Point(6, 16);
            this.comboBoxCommonLine.Name = "comboBoxCommonLine";
            this.comboBoxCommonLine.Size = new System.Drawing.Size(70, 21);
            this.comboBoxCommonLine.TabIndex = 0;
            // 
            // checkBoxCommonRelative
            // 
            this.checkBoxCommonRelative.AutoSize = true;
            this.checkBoxCommonRelative.Enabled = false;
            this.checkBoxCommonRelative.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxCommonRelative.Location = new System.Drawing.Point(103, 19);
            this.checkBoxCommonRelative.Name = "checkBoxCommonRelative";
            this.checkBoxCommonRelative.Size = new System.Drawing.Size(65, 17);
            this.checkBoxCommonRelative.TabIndex = 2;
            this.checkBoxCommonRelative.Text = "Relative";
            this.checkBoxCommonRelative.UseVisualStyleBackColor = true;
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.BackgroundImage = global::DorteRo.Properties.Resources.delete2;
            this.buttonClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonClose.FlatAppearance.BorderSize = 0;
            this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonClose.Location = new System.Drawing.Point(253, 0);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(14, 14);
            this.buttonClose.TabIndex = 21;
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // facadePanelControl
            // 
            this.facadePanelControl.BackColor = System.Drawing.Color.Lavender;
            this.facadePanelControl.Controls.Add(this.panel6);
            this.facadePanelControl.Controls.Add(this.panel5);
            this.facadePanelControl.Controls.Add(this.panel3);
            this.facadePanelControl.Controls.Add(this.groupBox4);
            this.facadePanelControl.Controls.Add(this.groupBox2);
            this.facadePanelControl.Controls.Add(this.groupBox3);
            this.facadePanelControl.Controls.Add(this.groupBox1);
            this.facadePanelControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.facadePanelControl.Location = new System.Drawing.Point(0, 624);
            this.facadePanelControl.Name = "facadePanelControl";
            this.facadePanelControl.Size = new System.Drawing.Size(1042, 55);
            this.facadePanelControl.TabIndex = 12;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panel6.Location = new System.Drawing.Point(750, 15);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1, 34);
            this.panel6.TabIndex = 7;
            this.panel6.Visible = false;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panel5.Location = new System.Drawing.Point(500, 15);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1, 34);
            this.panel5.TabIndex = 6;
            this.panel5.Visible = false;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1042, 3);
            this.panel3.TabIndex = 3;
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox4.Controls.Add(this.comboBoxDisplay_4);
            this.groupBox4.Controls.Add(this.facadeButtonLine4);
            this.groupBox4.Controls.Add(this.facadeComboBoxLine4);
            this.groupBox4.Controls.Add(this.facadeCheckBoxRelative4);
            this.groupBox4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(80)))), ((int)(((byte)(108)))));
            this.groupBox4.Location = new System.Drawing.Point(751, 7);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(247, 44);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Panel Four";
            // 
            // comboBoxDisplay_4
            // 
            this.comboBoxDisplay_4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxDisplay_4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDisplay_4.DropDownWidth = 130;
            this.comboBoxDisplay_4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxDisplay_4.FormattingEnabled = true;
            this.comboBoxDisplay_4.Items.AddRange(new object[] {
            "Raw Value",
            "Performance",
            "3-Mo % Chg",
            "3-Mo Diff",
            "1-Yr % Chg",
            "1-Yr Diff"});
            this.comboBoxDisplay_4.Location = new System.Drawing.Point(165, 16);
            this.comboBoxDisplay_4.Name = "comboBoxDisplay_4";
            this.comboBoxDisplay_4.Size = new System.Drawing.Size(74, 21);
            this.comboBoxDisplay_4.TabIndex = 13;
            this.comboBoxDisplay_4.SelectedIndexChanged += new System.EventHandler(this.comboBoxDisplay_4_SelectedIndexChanged);
            // 
            // facadeButtonLine4
            // 
            this.facadeButtonLine4.ImageIndex = 0;
            this.facadeButtonLine4.ImageList = this.imageListTools;
            this.facadeButtonLine4.Location = new System.Drawing.Point(77, 16);
            this.facadeButtonLine4.Name = "facadeButtonLine4";
            this.facadeButtonLine4.Size = new System.Drawing.Size(25, 21);
            this.facadeButtonLine4.TabIndex = 1;
            this.facadeButtonLine4.UseVisualStyleBackColor = true;
            this.facadeButtonLine4.Click += new System.EventHandler(this.facadeButtonLine4_Click);
            // 
            // facadeComboBoxLine4
            // 
            this.facadeComboBoxLine4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.facadeComboBoxLine4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.facadeComboBoxLine4.FormattingEnabled = true;
            this.facadeComboBoxLine4.Items.AddRange(new object[] {
            "Hide",
            "Company",
            "Economics",
            "Indices",
            "ETF",
            "MF"});
            this.facadeComboBoxLine4.Location = new System.Drawing.Point(6, 16);
            this.facadeComboBoxLine4.Name = "facadeComboBoxLine4";
            this.facadeComboBoxLine4.Size = new System.Drawing.Size(70, 21);
            this.facadeComboBoxLine4.TabIndex = 0;
            this.facadeComboBoxLine4.SelectedIndexChanged += new System.EventHandler(this.facadeComboBoxLine4_SelectedIndexChanged);
            // 
            // facadeCheckBoxRelative4
            // 
            this.facadeCheckBoxRelative4.AutoSize = true;
            this.facadeCheckBoxRelative4.Enabled = false;
            this.facadeCheckBoxRelative4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.facadeCheckBoxRelative4.Location = new System.Drawing.Point(103, 19);
            this.facadeCheckBoxRelative4.Name = "facadeCheckBoxRelative4";
            this.facadeCheckBoxRelative4.Size = new System.Drawing.Size(65, 17);
            this.facadeCheckBoxRelative4.TabIndex = 2;
            this.facadeCheckBoxRelative4.Text = "Relative";
            this.facadeCheckBoxRelative4.UseVisualStyleBackColor = true;
            this.facadeCheckBoxRelative4.CheckedChanged += new System.EventHandler(this.facadeCheckBoxRelative4_CheckedChanged);
            this.facadeCheckBoxRelative4.EnabledChanged += new System.EventHandler(this.facadeCheckBoxRelative4_EnabledChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox2.Controls.Add(this.comboBoxDisplay_2);
            this.groupBox2.Controls.Add(this.facadeButtonLine2);
            this.groupBox2.Controls.Add(this.panel4);
            this.groupBox2.Controls.Add(this.facadeComboBoxLine2);
            this.groupBox2.Controls.Add(this.facadeCheckBoxRelative2);
            this.groupBox2.ForeColor = System.Drawing.Color.DarkGreen;
            this.groupBox2.Location = new System.Drawing.Point(251, 7);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(247, 44);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Panel Two";
            // 
            // comboBoxDisplay_2
            // 
            this.comboBoxDisplay_2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxDisplay_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDisplay_2.DropDownWidth = 130;
            this.comboBoxDisplay_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxDisplay_2.FormattingEnabled = true;
            this.comboBoxDisplay_2.Items.AddRange(new object[] {
            "Raw Value",
            "Performance",
            "3-Mo % Chg",
            "3-Mo Diff",
            "1-Yr % Chg",
            "1-Yr Diff"});
            this.comboBoxDisplay_2.Location = new System.Drawing.Point(165, 16);
            this.comboBoxDisplay_2.Name = "comboBoxDisplay_2";
            this.comboBoxDisplay_2.Size = new System.Drawing.Size(74, 21);
            this.comboBoxDisplay_2.TabIndex = 13;
            this.comboBoxDisplay_2.SelectedIndexChanged += new System.EventHandler(this.comboBoxDisplay_2_SelectedIndexChanged);
            // 
            // facadeButtonLine2
            // 
            this.facadeButtonLine2.ImageIndex = 0;
            this.facadeButtonLine2.ImageList = this.imageListTools;
            this.facadeButtonLine2.Location = new System.Drawing.Point(77, 16);
            this.facadeButtonLine2.Name = "facadeButtonLine2";
            this.facadeButtonLine2.Size = new System.Drawing.Size(25, 21);
            this.facadeButtonLine2.TabIndex = 1;
            this.facadeButtonLine2.UseVisualStyleBackColor = true;
            this.facadeButtonLine2.Click += new System.EventHandler(this.facadeButtonLine2_Click);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panel4.Location = new System.Drawing.Point(-2, 8);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1, 34);
            this.panel4.TabIndex = 5;
            this.panel4.Visible = false;
            // 
            // facadeComboBoxLine2
            // 
            this.facadeComboBoxLine2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.facadeComboBoxLine2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.facadeComboBoxLine2.FormattingEnabled = true;
            this.facadeComboBoxLine2.Items.AddRange(new object[] {
            "Hide",
            "Company",
            "Economics",
            "Indices",
            "ETF",
            "MF"});
            this.facadeComboBoxLine2.Location = new System.Drawing.Point(6, 16);
            this.facadeComboBoxLine2.Name = "facadeComboBoxLine2";
            this.facadeComboBoxLine2.Size = new System.Drawing.Size(70, 21);
            this.facadeComboBoxLine2.TabIndex = 0;
            this.facadeComboBoxLine2.SelectedIndexChanged += new System.EventHandler(this.facadeComboBoxLine2_SelectedIndexChanged);
            // 
            // facadeCheckBoxRelative2
            // 
            this.facadeCheckBoxRelative2.AutoSize = true;
            this.facadeCheckBoxRelative2.Enabled = false;
            this.facadeCheckBoxRelative2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.facadeCheckBoxRelative2.Location = new System.Drawing.Point(103, 19);
            this.facadeCheckBoxRelative2.Name = "facadeCheckBoxRelative2";
            this.facadeCheckBoxRelative2.Size = new System.Drawing.Size(65, 17);
            this.facadeCheckBoxRelative2.TabIndex = 2;
            this.facadeCheckBoxRelative2.Text = "Relative";
            this.facadeCheckBoxRelative2.UseVisualStyleBackColor = true;
            this.facadeCheckBoxRelative2.CheckedChanged += new System.EventHandler(this.facadeCheckBoxRelative2_CheckedChanged);
            this.facadeCheckBoxRelative2.EnabledChanged += new System.EventHandler(this.facadeCheckBoxRelative2_EnabledChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox3.Controls.Add(this.comboBoxDisplay_3);
            this.groupBox3.Controls.Add(this.facadeButtonLine3);
            this.groupBox3.Controls.Add(this.facadeComboBoxLine3);
            this.groupBox3.Controls.Add(this.facadeCheckBoxRelative3);
            this.groupBox3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.groupBox3.Location = new System.Drawing.Point(501, 7);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(247, 44);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Panel Three";
            // 
            // comboBoxDisplay_3
            // 
            this.comboBoxDisplay_3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxDisplay_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDisplay_3.DropDownWidth = 130;
            this.comboBoxDisplay_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxDisplay_3.FormattingEnabled = true;
            this.comboBoxDisplay_3.Items.AddRange(new object[] {
            "Raw Value",
            "Performance",
            "3-Mo % Chg",
            "3-Mo Diff",
            "1-Yr % Chg",
            "1-Yr Diff"});
            this.comboBoxDisplay_3.Location = new System.Drawing.Point(165, 16);
            this.comboBoxDisplay_3.Name = "comboBoxDisplay_3";
            this.comboBoxDisplay_3.Size = new System.Drawing.Size(74, 21);
            this.comboBoxDisplay_3.TabIndex = 13;
            this.comboBoxDisplay_3.SelectedIndexChanged += new System.EventHandler(this.comboBoxDisplay_3_SelectedIndexChanged);
            // 
            // facadeButtonLine3
            // 
            this.facadeButtonLine3.ImageIndex = 0;
            this.facadeButtonLine3.ImageList = this.imageListTools;
            this.facadeButtonLine3.Location = new System.Drawing.Point(77, 16);
            this.facadeButtonLine3.Name = "facadeButtonLine3";
            this.facadeButtonLine3.Size = new System.Drawing.Size(25, 21);
            this.facadeButtonLine3.TabIndex = 1;
            this.facadeButtonLine3.UseVisualStyleBackColor = true;
            this.facadeButtonLine3.Click += new System.EventHandler(this.facadeButtonLine3_Click);
            // 
            // facadeComboBoxLine3
            // 
            this.facadeComboBoxLine3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.facadeComboBoxLine3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.facadeComboBoxLine3.FormattingEnabled = true;
            this.facadeComboBoxLine3.Items.AddRange(new object[] {
            "Hide",
            "Company",
            "Economics",
            "Indices",
            "ETF",
            "MF"});
            this.facadeComboBoxLine3.Location = new System.Drawing.Point(6, 16);
            this.facadeComboBoxLine3.Name = "facadeComboBoxLine3";
            this.facadeComboBoxLine3.Size = new System.Drawing.Size(70, 21);
            this.facadeComboBoxLine3.TabIndex = 0;
            this.facadeComboBoxLine3.SelectedIndexChanged += new System.EventHandler(this.facadeComboBoxLine3_SelectedIndexChanged);
            // 
            // facadeCheckBoxRelative3
            // 
            this.facadeCheckBoxRelative3.AutoSize = true;
            this.facadeCheckBoxRelative3.Enabled = false;
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
        }
        #endregion
    }
}
