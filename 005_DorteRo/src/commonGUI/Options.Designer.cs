namespace DorteRo.commonGUI
{
	partial class Options
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// The layout of the first commit is not known: the tab pages hold their controls in
		/// flowing order, in the order of the declarations.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.actionPanel = new System.Windows.Forms.Panel();
			this.topPanel = new System.Windows.Forms.Panel();
			this.okUltraButton = new Infragistics.Win.Misc.UltraButton();
			this.cancelultraButton = new Infragistics.Win.Misc.UltraButton();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.homeButton = new System.Windows.Forms.Button();
			this.homePageTextBox = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
			this.label2 = new System.Windows.Forms.Label();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.clearTempDirButton = new System.Windows.Forms.Button();
			this.historyButton = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.label3 = new System.Windows.Forms.Label();
			this.button4 = new System.Windows.Forms.Button();
			this.textBox1 = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.textBoxTextPortfoliosDir = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
			this.textBoxReportsDir = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
			this.textBoxOutputDir = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
			this.textBoxInputDir = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
			this.label14 = new System.Windows.Forms.Label();
			this.pictureBox6 = new System.Windows.Forms.PictureBox();
			this.AllButton = new System.Windows.Forms.Button();
			this.rbTopRight = new System.Windows.Forms.RadioButton();
			this.rbTop = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.openFileNavigations = new System.Windows.Forms.OpenFileDialog();
			this.rbStandart = new System.Windows.Forms.RadioButton();
			this.rbCustom = new System.Windows.Forms.RadioButton();
			this.colorDialog = new System.Windows.Forms.ColorDialog();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.relMericColorButton = new System.Windows.Forms.Button();
			this.relPriceColorButton = new System.Windows.Forms.Button();
			this.valCompareColorButton = new System.Windows.Forms.Button();
			this.valMetricColorButton = new System.Windows.Forms.Button();
			this.perfPriceCompareColorButton = new System.Windows.Forms.Button();
			this.perfPriceColorButton = new System.Windows.Forms.Button();
			this.panelPC = new System.Windows.Forms.Panel();
			this.panelRC = new System.Windows.Forms.Panel();
			this.panelFC = new System.Windows.Forms.Panel();
			this.panelVC = new System.Windows.Forms.Panel();
			this.relMericColorlabel = new System.Windows.Forms.Label();
			this.relPriceColorlabel = new System.Windows.Forms.Label();
			this.fundCompareGrColorButton = new System.Windows.Forms.Button();
			this.fundMetricAbsColorButton = new System.Windows.Forms.Button();
			this.fundMetricGrColorButton = new System.Windows.Forms.Button();
			this.fundCompareGrColorlabel = new System.Windows.Forms.Label();
			this.fundMetricAbsColorlabel = new System.Windows.Forms.Label();
			this.fundMetricGrColorlabel = new System.Windows.Forms.Label();
			this.valCompareColorlabel = new System.Windows.Forms.Label();
			this.valMetricColorlabel = new System.Windows.Forms.Label();
			this.perfPriceCompareColorlabel = new System.Windows.Forms.Label();
			this.perfPriceColorlabel = new System.Windows.Forms.Label();
			this.optionsTabControl = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.resetCollorsbutton = new System.Windows.Forms.Button();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.tvRelativeButton = new System.Windows.Forms.Button();
			this.tvMetricCompareButton = new System.Windows.Forms.Button();
			this.tvMetricButton = new System.Windows.Forms.Button();
			this.panelTVC = new System.Windows.Forms.Panel();
			this.tvRelativelabel = new System.Windows.Forms.Label();
			this.tvMetricComparelabel = new System.Windows.Forms.Label();
			this.tvMetriclabel = new System.Windows.Forms.Label();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.fontFootertextBox = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.footertextBox = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
			this.headertextBox = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
			this.footerFontbutton = new System.Windows.Forms.Button();
			this.headerFontbutton = new System.Windows.Forms.Button();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.fontDialog = new System.Windows.Forms.FontDialog();
			this.label15 = new System.Windows.Forms.Label();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.label16 = new System.Windows.Forms.Label();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.pictureBox7 = new System.Windows.Forms.PictureBox();
			this.radioButtonAllList = new System.Windows.Forms.RadioButton();
			this.radioButtonOnlyMainTicker = new System.Windows.Forms.RadioButton();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.checkBoxVewImageAndTextInNavToolBar = new System.Windows.Forms.CheckBox();
			this.label18 = new System.Windows.Forms.Label();
			this.pictureBox8 = new System.Windows.Forms.PictureBox();
			this.label19 = new System.Windows.Forms.Label();
			this.pictureBox9 = new System.Windows.Forms.PictureBox();
			this.radioButtonLight = new System.Windows.Forms.RadioButton();
			this.radioButtonDark = new System.Windows.Forms.RadioButton();
			this.textBoxZRSReportsDir = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
			this.tabPage6 = new System.Windows.Forms.TabPage();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.label20 = new System.Windows.Forms.Label();
			this.pictureBox10 = new System.Windows.Forms.PictureBox();
			this.taOverlayIIColorButton = new System.Windows.Forms.Button();
			this.taOverlayIColorButton = new System.Windows.Forms.Button();
			this.taPriceColorButton = new System.Windows.Forms.Button();
			this.panelTA = new System.Windows.Forms.Panel();
			this.taOverlayIIlabel = new System.Windows.Forms.Label();
			this.taOverlayIlabel = new System.Windows.Forms.Label();
			this.taPricelabel = new System.Windows.Forms.Label();
			this.groupBox10 = new System.Windows.Forms.GroupBox();
			this.pictureBox12 = new System.Windows.Forms.PictureBox();
			this.textBoxPortfolioStationDir = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
			this.textBoxPSImportDir = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
			this.textBoxChartBookDir = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
			this.checkBoxZRSAccountComposites = new System.Windows.Forms.CheckBox();
			this.label26 = new System.Windows.Forms.Label();
			this.pictureBox13 = new System.Windows.Forms.PictureBox();
			this.label27 = new System.Windows.Forms.Label();
			this.textBoxAxysDir = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
			this.buttonAxysPath = new System.Windows.Forms.Button();
			this.checkBoxSaveLastSession = new System.Windows.Forms.CheckBox();
			this.pictureBox14 = new System.Windows.Forms.PictureBox();
			this.label28 = new System.Windows.Forms.Label();
			this.checkBoxHideWhenMinimized = new System.Windows.Forms.CheckBox();
			this.label29 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.tChartGradient = new Steema.TeeChart.TChart();
			this.checkBoxGradient = new System.Windows.Forms.CheckBox();
			this.buttonResetAllSettings = new System.Windows.Forms.Button();
			this.checkBoxSharing = new System.Windows.Forms.CheckBox();
			this.textBoxSharingAreaDir = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
			this.buttonFindShareArea = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.label30 = new System.Windows.Forms.Label();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.label31 = new System.Windows.Forms.Label();
			this.checkBoxSingle = new System.Windows.Forms.CheckBox();
			this.checkBoxShowEstimates = new System.Windows.Forms.CheckBox();
			this.label6 = new System.Windows.Forms.Label();
			this.pictureBox15 = new System.Windows.Forms.PictureBox();
			this.pictureBox16 = new System.Windows.Forms.PictureBox();
			this.label11 = new System.Windows.Forms.Label();
			this.checkBoxStreetConsencus = new System.Windows.Forms.CheckBox();
			this.checkBoxPrintStatistic = new System.Windows.Forms.CheckBox();
			this.pictureBox17 = new System.Windows.Forms.PictureBox();
			this.label12 = new System.Windows.Forms.Label();
			this.checkBoxExel97_2003 = new System.Windows.Forms.CheckBox();
			this.pictureBox18 = new System.Windows.Forms.PictureBox();
			this.label13 = new System.Windows.Forms.Label();
			this.checkBoxCustomVariables = new System.Windows.Forms.CheckBox();
			this.label21 = new System.Windows.Forms.Label();
			this.pictureBox11 = new System.Windows.Forms.PictureBox();
			this.checkBoxShowEps = new System.Windows.Forms.CheckBox();
			this.cbShowPriceToPerShare = new System.Windows.Forms.CheckBox();
			this.label22 = new System.Windows.Forms.Label();
			this.pictureBox20 = new System.Windows.Forms.PictureBox();
			this.groupBox12 = new System.Windows.Forms.GroupBox();
			this.radioButtonPricePlusDividends = new System.Windows.Forms.RadioButton();
			this.radioButtonPriceOnly = new System.Windows.Forms.RadioButton();
			this.cbClipChartsRegionByMinMax = new System.Windows.Forms.CheckBox();
			this.cbShowRecessionShading = new System.Windows.Forms.CheckBox();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.label17 = new System.Windows.Forms.Label();
			this.pictureBox19 = new System.Windows.Forms.PictureBox();
			this.taOverlayIVColorButton = new System.Windows.Forms.Button();
			this.taOverlayIIIColorButton = new System.Windows.Forms.Button();
			this.taOverlayIVlabel = new System.Windows.Forms.Label();
			this.taOverlayIIIlabel = new System.Windows.Forms.Label();
			this.tChartFI = new Steema.TeeChart.TChart();
			this.points1 = new Steema.TeeChart.Styles.Points();
			this.colorBand1 = new Steema.TeeChart.Tools.ColorBand();
			this.colorBand2 = new Steema.TeeChart.Tools.ColorBand();
			this.colorBand3 = new Steema.TeeChart.Tools.ColorBand();
			this.annotation1 = new Steema.TeeChart.Tools.Annotation();
			this.annotation2 = new Steema.TeeChart.Tools.Annotation();
			this.annotation3 = new Steema.TeeChart.Tools.Annotation();
			this.points2 = new Steema.TeeChart.Styles.Points();
			this.points3 = new Steema.TeeChart.Styles.Points();
			this.cursorTool1 = new Steema.TeeChart.Tools.CursorTool();
			this.cursorTool2 = new Steema.TeeChart.Tools.CursorTool();
			this.points4 = new Steema.TeeChart.Styles.Points();
			this.points5 = new Steema.TeeChart.Styles.Points();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.checkBoxPrintPageNumbers = new System.Windows.Forms.CheckBox();
			this.tabPage7 = new System.Windows.Forms.TabPage();
			this.panelUse = new System.Windows.Forms.Panel();
			this.radioButtonMax = new System.Windows.Forms.RadioButton();
			this.radioButton3Year = new System.Windows.Forms.RadioButton();
			this.radioButton2Years = new System.Windows.Forms.RadioButton();
			this.radioButton1year = new System.Windows.Forms.RadioButton();
			this.labelUse1 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.checkBoxLineCaptions = new System.Windows.Forms.CheckBox();
			this.label24 = new System.Windows.Forms.Label();
			this.groupBox11 = new System.Windows.Forms.GroupBox();
			this.ovMeanMedianRegTrend = new System.Windows.Forms.Button();
			this.panelMeanMedian = new System.Windows.Forms.Panel();
			this.ovMeanMedianRegTrendLabel = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.groupBox13 = new System.Windows.Forms.GroupBox();
			this.radioButtonRelativeIndex = new System.Windows.Forms.RadioButton();
			this.radioButtonRelativeRatio = new System.Windows.Forms.RadioButton();
			this.checkBoxCompanyOverviewEPS10 = new System.Windows.Forms.CheckBox();
			this.label32 = new System.Windows.Forms.Label();
			this.pictureBox21 = new System.Windows.Forms.PictureBox();
			this.tabPage8 = new System.Windows.Forms.TabPage();
			this.labelF12 = new System.Windows.Forms.Label();
			this.userBoxF12 = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
			this.buttonF15 = new System.Windows.Forms.Button();
			this.labelF11 = new System.Windows.Forms.Label();
			this.userBoxF11 = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
			this.buttonF11 = new System.Windows.Forms.Button();
			this.labelF10 = new System.Windows.Forms.Label();
			this.userBoxF10 = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
			this.buttonF10 = new System.Windows.Forms.Button();
			this.labelF9 = new System.Windows.Forms.Label();
			this.userBoxF9 = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
			this.buttonF9 = new System.Windows.Forms.Button();
			this.labelF8 = new System.Windows.Forms.Label();
			this.userBoxF8 = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
			this.buttonF8 = new System.Windows.Forms.Button();
			this.labelF7 = new System.Windows.Forms.Label();
			this.userBoxF7 = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
			this.buttonF7 = new System.Windows.Forms.Button();
			this.labelF6 = new System.Windows.Forms.Label();
			this.userBoxF6 = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
			this.buttonF6 = new System.Windows.Forms.Button();
			this.labelF5 = new System.Windows.Forms.Label();
			this.userBoxF5 = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
			this.buttonF5 = new System.Windows.Forms.Button();
			this.labelF4 = new System.Windows.Forms.Label();
			this.userBoxF4 = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
			this.buttonF4 = new System.Windows.Forms.Button();
			this.labelF3 = new System.Windows.Forms.Label();
			this.userBoxF3 = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
			this.buttonF3 = new System.Windows.Forms.Button();
			this.labelF2 = new System.Windows.Forms.Label();
			this.userBoxF2 = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
			this.buttonF2 = new System.Windows.Forms.Button();
			this.labelF1 = new System.Windows.Forms.Label();
			this.userBoxF1 = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
			this.buttonF1 = new System.Windows.Forms.Button();
			this.buttonClearF12 = new System.Windows.Forms.Button();
			this.buttonClearF11 = new System.Windows.Forms.Button();
			this.buttonClearF10 = new System.Windows.Forms.Button();
			this.buttonClearF9 = new System.Windows.Forms.Button();
			this.buttonClearF8 = new System.Windows.Forms.Button();
			this.buttonClearF7 = new System.Windows.Forms.Button();
			this.buttonClearF6 = new System.Windows.Forms.Button();
			this.buttonClearF5 = new System.Windows.Forms.Button();
			this.buttonClearF4 = new System.Windows.Forms.Button();
			this.buttonClearF3 = new System.Windows.Forms.Button();
			this.buttonClearF2 = new System.Windows.Forms.Button();
			this.buttonClearF1 = new System.Windows.Forms.Button();
			this.buttonClearAllHot = new System.Windows.Forms.Button();
			this.fontHeadertextBox = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
			this.HFCustomradioButton = new System.Windows.Forms.RadioButton();
			this.HFStandardradioButton = new System.Windows.Forms.RadioButton();
			this.optionsTabControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// optionsTabControl
			// 
			this.optionsTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.optionsTabControl.Name = "optionsTabControl";
			this.optionsTabControl.Controls.Add(this.tabPage1);
			this.optionsTabControl.Controls.Add(this.tabPage2);
			this.optionsTabControl.Controls.Add(this.tabPage3);
			this.optionsTabControl.Controls.Add(this.tabPage5);
			this.optionsTabControl.Controls.Add(this.tabPage4);
			this.optionsTabControl.Controls.Add(this.tabPage6);
			this.optionsTabControl.Controls.Add(this.tabPage7);
			this.optionsTabControl.Controls.Add(this.tabPage8);
			// 
			// tabPage1
			// 
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Text = "General";
			System.Windows.Forms.FlowLayoutPanel flow0 = new System.Windows.Forms.FlowLayoutPanel();
			flow0.AutoScroll = true;
			flow0.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabPage1.Controls.Add(flow0);
			flow0.Controls.Add(this.actionPanel);
			flow0.Controls.Add(this.topPanel);
			flow0.Controls.Add(this.okUltraButton);
			flow0.Controls.Add(this.cancelultraButton);
			flow0.Controls.Add(this.pictureBox1);
			flow0.Controls.Add(this.label1);
			flow0.Controls.Add(this.homeButton);
			flow0.Controls.Add(this.homePageTextBox);
			flow0.Controls.Add(this.label2);
			flow0.Controls.Add(this.pictureBox2);
			flow0.Controls.Add(this.clearTempDirButton);
			flow0.Controls.Add(this.historyButton);
			flow0.Controls.Add(this.button1);
			flow0.Controls.Add(this.button2);
			flow0.Controls.Add(this.button3);
			flow0.Controls.Add(this.pictureBox3);
			flow0.Controls.Add(this.label3);
			flow0.Controls.Add(this.button4);
			flow0.Controls.Add(this.textBox1);
			flow0.Controls.Add(this.pictureBox4);
			flow0.Controls.Add(this.label4);
			flow0.Controls.Add(this.label5);
			flow0.Controls.Add(this.textBoxTextPortfoliosDir);
			flow0.Controls.Add(this.textBoxReportsDir);
			flow0.Controls.Add(this.textBoxOutputDir);
			flow0.Controls.Add(this.textBoxInputDir);
			flow0.Controls.Add(this.label14);
			flow0.Controls.Add(this.pictureBox6);
			flow0.Controls.Add(this.AllButton);
			flow0.Controls.Add(this.rbTopRight);
			// 
			// tabPage2
			// 
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Text = "Colors";
			System.Windows.Forms.FlowLayoutPanel flow1 = new System.Windows.Forms.FlowLayoutPanel();
			flow1.AutoScroll = true;
			flow1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabPage2.Controls.Add(flow1);
			flow1.Controls.Add(this.rbTop);
			flow1.Controls.Add(this.groupBox1);
			flow1.Controls.Add(this.rbStandart);
			flow1.Controls.Add(this.rbCustom);
			flow1.Controls.Add(this.groupBox5);
			flow1.Controls.Add(this.groupBox4);
			flow1.Controls.Add(this.groupBox3);
			flow1.Controls.Add(this.groupBox2);
			flow1.Controls.Add(this.relMericColorButton);
			flow1.Controls.Add(this.relPriceColorButton);
			flow1.Controls.Add(this.valCompareColorButton);
			flow1.Controls.Add(this.valMetricColorButton);
			flow1.Controls.Add(this.perfPriceCompareColorButton);
			flow1.Controls.Add(this.perfPriceColorButton);
			flow1.Controls.Add(this.panelPC);
			flow1.Controls.Add(this.panelRC);
			flow1.Controls.Add(this.panelFC);
			flow1.Controls.Add(this.panelVC);
			flow1.Controls.Add(this.relMericColorlabel);
			flow1.Controls.Add(this.relPriceColorlabel);
			flow1.Controls.Add(this.fundCompareGrColorButton);
			flow1.Controls.Add(this.fundMetricAbsColorButton);
			flow1.Controls.Add(this.fundMetricGrColorButton);
			flow1.Controls.Add(this.fundCompareGrColorlabel);
			flow1.Controls.Add(this.fundMetricAbsColorlabel);
			flow1.Controls.Add(this.fundMetricGrColorlabel);
			flow1.Controls.Add(this.valCompareColorlabel);
			flow1.Controls.Add(this.valMetricColorlabel);
			flow1.Controls.Add(this.perfPriceCompareColorlabel);
			flow1.Controls.Add(this.perfPriceColorlabel);
			// 
			// tabPage3
			// 
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Text = "Directories";
			System.Windows.Forms.FlowLayoutPanel flow2 = new System.Windows.Forms.FlowLayoutPanel();
			flow2.AutoScroll = true;
			flow2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabPage3.Controls.Add(flow2);
			flow2.Controls.Add(this.resetCollorsbutton);
			flow2.Controls.Add(this.groupBox6);
			flow2.Controls.Add(this.tvRelativeButton);
			flow2.Controls.Add(this.tvMetricCompareButton);
			flow2.Controls.Add(this.tvMetricButton);
			flow2.Controls.Add(this.panelTVC);
			flow2.Controls.Add(this.tvRelativelabel);
			flow2.Controls.Add(this.tvMetricComparelabel);
			flow2.Controls.Add(this.tvMetriclabel);
			flow2.Controls.Add(this.groupBox7);
			flow2.Controls.Add(this.fontFootertextBox);
			flow2.Controls.Add(this.label8);
			flow2.Controls.Add(this.label7);
			flow2.Controls.Add(this.footertextBox);
			flow2.Controls.Add(this.headertextBox);
			flow2.Controls.Add(this.footerFontbutton);
			flow2.Controls.Add(this.headerFontbutton);
			flow2.Controls.Add(this.label10);
			flow2.Controls.Add(this.label9);
			flow2.Controls.Add(this.label15);
			flow2.Controls.Add(this.radioButton1);
			flow2.Controls.Add(this.label16);
			flow2.Controls.Add(this.radioButton2);
			flow2.Controls.Add(this.pictureBox7);
			flow2.Controls.Add(this.radioButtonAllList);
			flow2.Controls.Add(this.radioButtonOnlyMainTicker);
			flow2.Controls.Add(this.groupBox8);
			flow2.Controls.Add(this.checkBoxVewImageAndTextInNavToolBar);
			flow2.Controls.Add(this.label18);
			flow2.Controls.Add(this.pictureBox8);
			// 
			// tabPage5
			// 
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Text = "Printing";
			System.Windows.Forms.FlowLayoutPanel flow3 = new System.Windows.Forms.FlowLayoutPanel();
			flow3.AutoScroll = true;
			flow3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabPage5.Controls.Add(flow3);
			flow3.Controls.Add(this.label19);
			flow3.Controls.Add(this.pictureBox9);
			flow3.Controls.Add(this.radioButtonLight);
			flow3.Controls.Add(this.radioButtonDark);
			flow3.Controls.Add(this.textBoxZRSReportsDir);
			flow3.Controls.Add(this.groupBox9);
			flow3.Controls.Add(this.label20);
			flow3.Controls.Add(this.pictureBox10);
			flow3.Controls.Add(this.taOverlayIIColorButton);
			flow3.Controls.Add(this.taOverlayIColorButton);
			flow3.Controls.Add(this.taPriceColorButton);
			flow3.Controls.Add(this.panelTA);
			flow3.Controls.Add(this.taOverlayIIlabel);
			flow3.Controls.Add(this.taOverlayIlabel);
			flow3.Controls.Add(this.taPricelabel);
			flow3.Controls.Add(this.groupBox10);
			flow3.Controls.Add(this.pictureBox12);
			flow3.Controls.Add(this.textBoxPortfolioStationDir);
			flow3.Controls.Add(this.textBoxPSImportDir);
			flow3.Controls.Add(this.textBoxChartBookDir);
			flow3.Controls.Add(this.checkBoxZRSAccountComposites);
			flow3.Controls.Add(this.label26);
			flow3.Controls.Add(this.pictureBox13);
			flow3.Controls.Add(this.label27);
			flow3.Controls.Add(this.textBoxAxysDir);
			flow3.Controls.Add(this.buttonAxysPath);
			flow3.Controls.Add(this.checkBoxSaveLastSession);
			flow3.Controls.Add(this.pictureBox14);
			flow3.Controls.Add(this.label28);
			flow3.Controls.Add(this.checkBoxHideWhenMinimized);
			// 
			// tabPage4
			// 
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Text = "Hot Keys";
			System.Windows.Forms.FlowLayoutPanel flow4 = new System.Windows.Forms.FlowLayoutPanel();
			flow4.AutoScroll = true;
			flow4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabPage4.Controls.Add(flow4);
			flow4.Controls.Add(this.label29);
			flow4.Controls.Add(this.panel1);
			flow4.Controls.Add(this.tChartGradient);
			flow4.Controls.Add(this.checkBoxGradient);
			flow4.Controls.Add(this.buttonResetAllSettings);
			flow4.Controls.Add(this.checkBoxSharing);
			flow4.Controls.Add(this.textBoxSharingAreaDir);
			flow4.Controls.Add(this.buttonFindShareArea);
			flow4.Controls.Add(this.panel2);
			flow4.Controls.Add(this.panel3);
			flow4.Controls.Add(this.label30);
			flow4.Controls.Add(this.pictureBox5);
			flow4.Controls.Add(this.label31);
			flow4.Controls.Add(this.checkBoxSingle);
			flow4.Controls.Add(this.checkBoxShowEstimates);
			flow4.Controls.Add(this.label6);
			flow4.Controls.Add(this.pictureBox15);
			flow4.Controls.Add(this.pictureBox16);
			flow4.Controls.Add(this.label11);
			flow4.Controls.Add(this.checkBoxStreetConsencus);
			flow4.Controls.Add(this.checkBoxPrintStatistic);
			flow4.Controls.Add(this.pictureBox17);
			flow4.Controls.Add(this.label12);
			flow4.Controls.Add(this.checkBoxExel97_2003);
			flow4.Controls.Add(this.pictureBox18);
			flow4.Controls.Add(this.label13);
			flow4.Controls.Add(this.checkBoxCustomVariables);
			flow4.Controls.Add(this.label21);
			flow4.Controls.Add(this.pictureBox11);
			flow4.Controls.Add(this.checkBoxShowEps);
			// 
			// tabPage6
			// 
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.Text = "Sharing";
			System.Windows.Forms.FlowLayoutPanel flow5 = new System.Windows.Forms.FlowLayoutPanel();
			flow5.AutoScroll = true;
			flow5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabPage6.Controls.Add(flow5);
			flow5.Controls.Add(this.cbShowPriceToPerShare);
			flow5.Controls.Add(this.label22);
			flow5.Controls.Add(this.pictureBox20);
			flow5.Controls.Add(this.groupBox12);
			flow5.Controls.Add(this.radioButtonPricePlusDividends);
			flow5.Controls.Add(this.radioButtonPriceOnly);
			flow5.Controls.Add(this.cbClipChartsRegionByMinMax);
			flow5.Controls.Add(this.cbShowRecessionShading);
			flow5.Controls.Add(this.linkLabel1);
			flow5.Controls.Add(this.label17);
			flow5.Controls.Add(this.pictureBox19);
			flow5.Controls.Add(this.taOverlayIVColorButton);
			flow5.Controls.Add(this.taOverlayIIIColorButton);
			flow5.Controls.Add(this.taOverlayIVlabel);
			flow5.Controls.Add(this.taOverlayIIIlabel);
			flow5.Controls.Add(this.tChartFI);
			flow5.Controls.Add(this.checkBoxPrintPageNumbers);
			flow5.Controls.Add(this.panelUse);
			flow5.Controls.Add(this.radioButtonMax);
			flow5.Controls.Add(this.radioButton3Year);
			flow5.Controls.Add(this.radioButton2Years);
			flow5.Controls.Add(this.radioButton1year);
			flow5.Controls.Add(this.labelUse1);
			flow5.Controls.Add(this.label23);
			flow5.Controls.Add(this.checkBoxLineCaptions);
			flow5.Controls.Add(this.label24);
			flow5.Controls.Add(this.groupBox11);
			flow5.Controls.Add(this.ovMeanMedianRegTrend);
			flow5.Controls.Add(this.panelMeanMedian);
			flow5.Controls.Add(this.ovMeanMedianRegTrendLabel);
			// 
			// tabPage7
			// 
			this.tabPage7.Name = "tabPage7";
			this.tabPage7.Text = "Charts";
			System.Windows.Forms.FlowLayoutPanel flow6 = new System.Windows.Forms.FlowLayoutPanel();
			flow6.AutoScroll = true;
			flow6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabPage7.Controls.Add(flow6);
			flow6.Controls.Add(this.label25);
			flow6.Controls.Add(this.groupBox13);
			flow6.Controls.Add(this.radioButtonRelativeIndex);
			flow6.Controls.Add(this.radioButtonRelativeRatio);
			flow6.Controls.Add(this.checkBoxCompanyOverviewEPS10);
			flow6.Controls.Add(this.label32);
			flow6.Controls.Add(this.pictureBox21);
			flow6.Controls.Add(this.labelF12);
			flow6.Controls.Add(this.userBoxF12);
			flow6.Controls.Add(this.buttonF15);
			flow6.Controls.Add(this.labelF11);
			flow6.Controls.Add(this.userBoxF11);
			flow6.Controls.Add(this.buttonF11);
			flow6.Controls.Add(this.labelF10);
			flow6.Controls.Add(this.userBoxF10);
			flow6.Controls.Add(this.buttonF10);
			flow6.Controls.Add(this.labelF9);
			flow6.Controls.Add(this.userBoxF9);
			flow6.Controls.Add(this.buttonF9);
			flow6.Controls.Add(this.labelF8);
			flow6.Controls.Add(this.userBoxF8);
			flow6.Controls.Add(this.buttonF8);
			flow6.Controls.Add(this.labelF7);
			flow6.Controls.Add(this.userBoxF7);
			flow6.Controls.Add(this.buttonF7);
			flow6.Controls.Add(this.labelF6);
			flow6.Controls.Add(this.userBoxF6);
			flow6.Controls.Add(this.buttonF6);
			flow6.Controls.Add(this.labelF5);
			flow6.Controls.Add(this.userBoxF5);
			// 
			// tabPage8
			// 
			this.tabPage8.Name = "tabPage8";
			this.tabPage8.Text = "Other";
			System.Windows.Forms.FlowLayoutPanel flow7 = new System.Windows.Forms.FlowLayoutPanel();
			flow7.AutoScroll = true;
			flow7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabPage8.Controls.Add(flow7);
			flow7.Controls.Add(this.buttonF5);
			flow7.Controls.Add(this.labelF4);
			flow7.Controls.Add(this.userBoxF4);
			flow7.Controls.Add(this.buttonF4);
			flow7.Controls.Add(this.labelF3);
			flow7.Controls.Add(this.userBoxF3);
			flow7.Controls.Add(this.buttonF3);
			flow7.Controls.Add(this.labelF2);
			flow7.Controls.Add(this.userBoxF2);
			flow7.Controls.Add(this.buttonF2);
			flow7.Controls.Add(this.labelF1);
			flow7.Controls.Add(this.userBoxF1);
			flow7.Controls.Add(this.buttonF1);
			flow7.Controls.Add(this.buttonClearF12);
			flow7.Controls.Add(this.buttonClearF11);
			flow7.Controls.Add(this.buttonClearF10);
			flow7.Controls.Add(this.buttonClearF9);
			flow7.Controls.Add(this.buttonClearF8);
			flow7.Controls.Add(this.buttonClearF7);
			flow7.Controls.Add(this.buttonClearF6);
			flow7.Controls.Add(this.buttonClearF5);
			flow7.Controls.Add(this.buttonClearF4);
			flow7.Controls.Add(this.buttonClearF3);
			flow7.Controls.Add(this.buttonClearF2);
			flow7.Controls.Add(this.buttonClearF1);
			flow7.Controls.Add(this.buttonClearAllHot);
			flow7.Controls.Add(this.fontHeadertextBox);
			flow7.Controls.Add(this.HFCustomradioButton);
			flow7.Controls.Add(this.HFStandardradioButton);
			// 
			// actionPanel
			// 
			this.actionPanel.Name = "actionPanel";
			this.actionPanel.Size = new System.Drawing.Size(200, 60);
			// 
			// topPanel
			// 
			this.topPanel.Name = "topPanel";
			this.topPanel.Size = new System.Drawing.Size(200, 60);
			// 
			// okUltraButton
			// 
			this.okUltraButton.Name = "okUltraButton";
			this.okUltraButton.Text = "Ok";
			// 
			// cancelultraButton
			// 
			this.cancelultraButton.Name = "cancelultraButton";
			this.cancelultraButton.Text = "Cancel";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(24, 16);
			// 
			// label1
			// 
			this.label1.Name = "label1";
			this.label1.Text = "1";
			this.label1.AutoSize = true;
			// 
			// homeButton
			// 
			this.homeButton.Name = "homeButton";
			this.homeButton.Text = "Home";
			// 
			// homePageTextBox
			// 
			this.homePageTextBox.Name = "homePageTextBox";
			// 
			// label2
			// 
			this.label2.Name = "label2";
			this.label2.Text = "2";
			this.label2.AutoSize = true;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(24, 16);
			// 
			// clearTempDirButton
			// 
			this.clearTempDirButton.Name = "clearTempDirButton";
			this.clearTempDirButton.Text = "Clear Temp Dir";
			// 
			// historyButton
			// 
			this.historyButton.Name = "historyButton";
			this.historyButton.Text = "History";
			// 
			// button1
			// 
			this.button1.Name = "button1";
			this.button1.Text = "1";
			// 
			// button2
			// 
			this.button2.Name = "button2";
			this.button2.Text = "2";
			// 
			// button3
			// 
			this.button3.Name = "button3";
			this.button3.Text = "3";
			// 
			// pictureBox3
			// 
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(24, 16);
			// 
			// label3
			// 
			this.label3.Name = "label3";
			this.label3.Text = "3";
			this.label3.AutoSize = true;
			// 
			// button4
			// 
			this.button4.Name = "button4";
			this.button4.Text = "4";
			// 
			// textBox1
			// 
			this.textBox1.Name = "textBox1";
			// 
			// pictureBox4
			// 
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(24, 16);
			// 
			// label4
			// 
			this.label4.Name = "label4";
			this.label4.Text = "4";
			this.label4.AutoSize = true;
			// 
			// label5
			// 
			this.label5.Name = "label5";
			this.label5.Text = "5";
			this.label5.AutoSize = true;
			// 
			// textBoxTextPortfoliosDir
			// 
			this.textBoxTextPortfoliosDir.Name = "textBoxTextPortfoliosDir";
			// 
			// textBoxReportsDir
			// 
			this.textBoxReportsDir.Name = "textBoxReportsDir";
			// 
			// textBoxOutputDir
			// 
			this.textBoxOutputDir.Name = "textBoxOutputDir";
			// 
			// textBoxInputDir
			// 
			this.textBoxInputDir.Name = "textBoxInputDir";
			// 
			// label14
			// 
			this.label14.Name = "label14";
			this.label14.Text = "14";
			this.label14.AutoSize = true;
			// 
			// pictureBox6
			// 
			this.pictureBox6.Name = "pictureBox6";
			this.pictureBox6.Size = new System.Drawing.Size(24, 16);
			// 
			// AllButton
			// 
			this.AllButton.Name = "AllButton";
			this.AllButton.Text = "All";
			// 
			// rbTopRight
			// 
			this.rbTopRight.Name = "rbTopRight";
			this.rbTopRight.Text = "Top Right";
			this.rbTopRight.AutoSize = true;
			// 
			// rbTop
			// 
			this.rbTop.Name = "rbTop";
			this.rbTop.Text = "Top";
			this.rbTop.AutoSize = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Text = "Group Box1";
			this.groupBox1.Size = new System.Drawing.Size(200, 60);
			// 
			// rbStandart
			// 
			this.rbStandart.Name = "rbStandart";
			this.rbStandart.Text = "Standart";
			this.rbStandart.AutoSize = true;
			// 
			// rbCustom
			// 
			this.rbCustom.Name = "rbCustom";
			this.rbCustom.Text = "Custom";
			this.rbCustom.AutoSize = true;
			// 
			// groupBox5
			// 
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Text = "Group Box5";
			this.groupBox5.Size = new System.Drawing.Size(200, 60);
			// 
			// groupBox4
			// 
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Text = "Group Box4";
			this.groupBox4.Size = new System.Drawing.Size(200, 60);
			// 
			// groupBox3
			// 
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Text = "Group Box3";
			this.groupBox3.Size = new System.Drawing.Size(200, 60);
			// 
			// groupBox2
			// 
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Text = "Group Box2";
			this.groupBox2.Size = new System.Drawing.Size(200, 60);
			// 
			// relMericColorButton
			// 
			this.relMericColorButton.Name = "relMericColorButton";
			this.relMericColorButton.Text = "Rel Meric Color";
			// 
			// relPriceColorButton
			// 
			this.relPriceColorButton.Name = "relPriceColorButton";
			this.relPriceColorButton.Text = "Rel Price Color";
			// 
			// valCompareColorButton
			// 
			this.valCompareColorButton.Name = "valCompareColorButton";
			this.valCompareColorButton.Text = "Val Compare Color";
			// 
			// valMetricColorButton
			// 
			this.valMetricColorButton.Name = "valMetricColorButton";
			this.valMetricColorButton.Text = "Val Metric Color";
			// 
			// perfPriceCompareColorButton
			// 
			this.perfPriceCompareColorButton.Name = "perfPriceCompareColorButton";
			this.perfPriceCompareColorButton.Text = "Perf Price Compare Color";
			// 
			// perfPriceColorButton
			// 
			this.perfPriceColorButton.Name = "perfPriceColorButton";
			this.perfPriceColorButton.Text = "Perf Price Color";
			// 
			// panelPC
			// 
			this.panelPC.Name = "panelPC";
			this.panelPC.Size = new System.Drawing.Size(200, 60);
			// 
			// panelRC
			// 
			this.panelRC.Name = "panelRC";
			this.panelRC.Size = new System.Drawing.Size(200, 60);
			// 
			// panelFC
			// 
			this.panelFC.Name = "panelFC";
			this.panelFC.Size = new System.Drawing.Size(200, 60);
			// 
			// panelVC
			// 
			this.panelVC.Name = "panelVC";
			this.panelVC.Size = new System.Drawing.Size(200, 60);
			// 
			// relMericColorlabel
			// 
			this.relMericColorlabel.Name = "relMericColorlabel";
			this.relMericColorlabel.Text = "Rel Meric Color";
			this.relMericColorlabel.AutoSize = true;
			// 
			// relPriceColorlabel
			// 
			this.relPriceColorlabel.Name = "relPriceColorlabel";
			this.relPriceColorlabel.Text = "Rel Price Color";
			this.relPriceColorlabel.AutoSize = true;
			// 
			// fundCompareGrColorButton
			// 
			this.fundCompareGrColorButton.Name = "fundCompareGrColorButton";
			this.fundCompareGrColorButton.Text = "Fund Compare Gr Color";
			// 
			// fundMetricAbsColorButton
			// 
			this.fundMetricAbsColorButton.Name = "fundMetricAbsColorButton";
			this.fundMetricAbsColorButton.Text = "Fund Metric Abs Color";
			// 
			// fundMetricGrColorButton
			// 
			this.fundMetricGrColorButton.Name = "fundMetricGrColorButton";
			this.fundMetricGrColorButton.Text = "Fund Metric Gr Color";
			// 
			// fundCompareGrColorlabel
			// 
			this.fundCompareGrColorlabel.Name = "fundCompareGrColorlabel";
			this.fundCompareGrColorlabel.Text = "Fund Compare Gr Color";
			this.fundCompareGrColorlabel.AutoSize = true;
			// 
			// fundMetricAbsColorlabel
			// 
			this.fundMetricAbsColorlabel.Name = "fundMetricAbsColorlabel";
			this.fundMetricAbsColorlabel.Text = "Fund Metric Abs Color";
			this.fundMetricAbsColorlabel.AutoSize = true;
			// 
			// fundMetricGrColorlabel
			// 
			this.fundMetricGrColorlabel.Name = "fundMetricGrColorlabel";
			this.fundMetricGrColorlabel.Text = "Fund Metric Gr Color";
			this.fundMetricGrColorlabel.AutoSize = true;
			// 
			// valCompareColorlabel
			// 
			this.valCompareColorlabel.Name = "valCompareColorlabel";
			this.valCompareColorlabel.Text = "Val Compare Color";
			this.valCompareColorlabel.AutoSize = true;
			// 
			// valMetricColorlabel
			// 
			this.valMetricColorlabel.Name = "valMetricColorlabel";
			this.valMetricColorlabel.Text = "Val Metric Color";
			this.valMetricColorlabel.AutoSize = true;
			// 
			// perfPriceCompareColorlabel
			// 
			this.perfPriceCompareColorlabel.Name = "perfPriceCompareColorlabel";
			this.perfPriceCompareColorlabel.Text = "Perf Price Compare Color";
			this.perfPriceCompareColorlabel.AutoSize = true;
			// 
			// perfPriceColorlabel
			// 
			this.perfPriceColorlabel.Name = "perfPriceColorlabel";
			this.perfPriceColorlabel.Text = "Perf Price Color";
			this.perfPriceColorlabel.AutoSize = true;
			// 
			// resetCollorsbutton
			// 
			this.resetCollorsbutton.Name = "resetCollorsbutton";
			this.resetCollorsbutton.Text = "Reset Collorsbutton";
			// 
			// groupBox6
			// 
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Text = "Group Box6";
			this.groupBox6.Size = new System.Drawing.Size(200, 60);
			// 
			// tvRelativeButton
			// 
			this.tvRelativeButton.Name = "tvRelativeButton";
			this.tvRelativeButton.Text = "Tv Relative";
			// 
			// tvMetricCompareButton
			// 
			this.tvMetricCompareButton.Name = "tvMetricCompareButton";
			this.tvMetricCompareButton.Text = "Tv Metric Compare";
			// 
			// tvMetricButton
			// 
			this.tvMetricButton.Name = "tvMetricButton";
			this.tvMetricButton.Text = "Tv Metric";
			// 
			// panelTVC
			// 
			this.panelTVC.Name = "panelTVC";
			this.panelTVC.Size = new System.Drawing.Size(200, 60);
			// 
			// tvRelativelabel
			// 
			this.tvRelativelabel.Name = "tvRelativelabel";
			this.tvRelativelabel.Text = "Tv Relative";
			this.tvRelativelabel.AutoSize = true;
			// 
			// tvMetricComparelabel
			// 
			this.tvMetricComparelabel.Name = "tvMetricComparelabel";
			this.tvMetricComparelabel.Text = "Tv Metric Compare";
			this.tvMetricComparelabel.AutoSize = true;
			// 
			// tvMetriclabel
			// 
			this.tvMetriclabel.Name = "tvMetriclabel";
			this.tvMetriclabel.Text = "Tv Metric";
			this.tvMetriclabel.AutoSize = true;
			// 
			// groupBox7
			// 
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Text = "Group Box7";
			this.groupBox7.Size = new System.Drawing.Size(200, 60);
			// 
			// fontFootertextBox
			// 
			this.fontFootertextBox.Name = "fontFootertextBox";
			// 
			// label8
			// 
			this.label8.Name = "label8";
			this.label8.Text = "8";
			this.label8.AutoSize = true;
			// 
			// label7
			// 
			this.label7.Name = "label7";
			this.label7.Text = "7";
			this.label7.AutoSize = true;
			// 
			// footertextBox
			// 
			this.footertextBox.Name = "footertextBox";
			// 
			// headertextBox
			// 
			this.headertextBox.Name = "headertextBox";
			// 
			// footerFontbutton
			// 
			this.footerFontbutton.Name = "footerFontbutton";
			this.footerFontbutton.Text = "Footer Fontbutton";
			// 
			// headerFontbutton
			// 
			this.headerFontbutton.Name = "headerFontbutton";
			this.headerFontbutton.Text = "Header Fontbutton";
			// 
			// label10
			// 
			this.label10.Name = "label10";
			this.label10.Text = "10";
			this.label10.AutoSize = true;
			// 
			// label9
			// 
			this.label9.Name = "label9";
			this.label9.Text = "9";
			this.label9.AutoSize = true;
			// 
			// label15
			// 
			this.label15.Name = "label15";
			this.label15.Text = "15";
			this.label15.AutoSize = true;
			// 
			// radioButton1
			// 
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Text = "1";
			this.radioButton1.AutoSize = true;
			// 
			// label16
			// 
			this.label16.Name = "label16";
			this.label16.Text = "16";
			this.label16.AutoSize = true;
			// 
			// radioButton2
			// 
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Text = "2";
			this.radioButton2.AutoSize = true;
			// 
			// pictureBox7
			// 
			this.pictureBox7.Name = "pictureBox7";
			this.pictureBox7.Size = new System.Drawing.Size(24, 16);
			// 
			// radioButtonAllList
			// 
			this.radioButtonAllList.Name = "radioButtonAllList";
			this.radioButtonAllList.Text = "All List";
			this.radioButtonAllList.AutoSize = true;
			// 
			// radioButtonOnlyMainTicker
			// 
			this.radioButtonOnlyMainTicker.Name = "radioButtonOnlyMainTicker";
			this.radioButtonOnlyMainTicker.Text = "Only Main Ticker";
			this.radioButtonOnlyMainTicker.AutoSize = true;
			// 
			// groupBox8
			// 
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Text = "Group Box8";
			this.groupBox8.Size = new System.Drawing.Size(200, 60);
			// 
			// checkBoxVewImageAndTextInNavToolBar
			// 
			this.checkBoxVewImageAndTextInNavToolBar.Name = "checkBoxVewImageAndTextInNavToolBar";
			this.checkBoxVewImageAndTextInNavToolBar.Text = "Vew Image And Text In Nav Tool Bar";
			this.checkBoxVewImageAndTextInNavToolBar.AutoSize = true;
			// 
			// label18
			// 
			this.label18.Name = "label18";
			this.label18.Text = "18";
			this.label18.AutoSize = true;
			// 
			// pictureBox8
			// 
			this.pictureBox8.Name = "pictureBox8";
			this.pictureBox8.Size = new System.Drawing.Size(24, 16);
			// 
			// label19
			// 
			this.label19.Name = "label19";
			this.label19.Text = "19";
			this.label19.AutoSize = true;
			// 
			// pictureBox9
			// 
			this.pictureBox9.Name = "pictureBox9";
			this.pictureBox9.Size = new System.Drawing.Size(24, 16);
			// 
			// radioButtonLight
			// 
			this.radioButtonLight.Name = "radioButtonLight";
			this.radioButtonLight.Text = "Light";
			this.radioButtonLight.AutoSize = true;
			// 
			// radioButtonDark
			// 
			this.radioButtonDark.Name = "radioButtonDark";
			this.radioButtonDark.Text = "Dark";
			this.radioButtonDark.AutoSize = true;
			// 
			// textBoxZRSReportsDir
			// 
			this.textBoxZRSReportsDir.Name = "textBoxZRSReportsDir";
			// 
			// groupBox9
			// 
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Text = "Group Box9";
			this.groupBox9.Size = new System.Drawing.Size(200, 60);
			// 
			// label20
			// 
			this.label20.Name = "label20";
			this.label20.Text = "20";
			this.label20.AutoSize = true;
			// 
			// pictureBox10
			// 
			this.pictureBox10.Name = "pictureBox10";
			this.pictureBox10.Size = new System.Drawing.Size(24, 16);
			// 
			// taOverlayIIColorButton
			// 
			this.taOverlayIIColorButton.Name = "taOverlayIIColorButton";
			this.taOverlayIIColorButton.Text = "Ta Overlay IIColor";
			// 
			// taOverlayIColorButton
			// 
			this.taOverlayIColorButton.Name = "taOverlayIColorButton";
			this.taOverlayIColorButton.Text = "Ta Overlay IColor";
			// 
			// taPriceColorButton
			// 
			this.taPriceColorButton.Name = "taPriceColorButton";
			this.taPriceColorButton.Text = "Ta Price Color";
			// 
			// panelTA
			// 
			this.panelTA.Name = "panelTA";
			this.panelTA.Size = new System.Drawing.Size(200, 60);
			// 
			// taOverlayIIlabel
			// 
			this.taOverlayIIlabel.Name = "taOverlayIIlabel";
			this.taOverlayIIlabel.Text = "Ta Overlay II";
			this.taOverlayIIlabel.AutoSize = true;
			// 
			// taOverlayIlabel
			// 
			this.taOverlayIlabel.Name = "taOverlayIlabel";
			this.taOverlayIlabel.Text = "Ta Overlay I";
			this.taOverlayIlabel.AutoSize = true;
			// 
			// taPricelabel
			// 
			this.taPricelabel.Name = "taPricelabel";
			this.taPricelabel.Text = "Ta Price";
			this.taPricelabel.AutoSize = true;
			// 
			// groupBox10
			// 
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.Text = "Group Box10";
			this.groupBox10.Size = new System.Drawing.Size(200, 60);
			// 
			// pictureBox12
			// 
			this.pictureBox12.Name = "pictureBox12";
			this.pictureBox12.Size = new System.Drawing.Size(24, 16);
			// 
			// textBoxPortfolioStationDir
			// 
			this.textBoxPortfolioStationDir.Name = "textBoxPortfolioStationDir";
			// 
			// textBoxPSImportDir
			// 
			this.textBoxPSImportDir.Name = "textBoxPSImportDir";
			// 
			// textBoxChartBookDir
			// 
			this.textBoxChartBookDir.Name = "textBoxChartBookDir";
			// 
			// checkBoxZRSAccountComposites
			// 
			this.checkBoxZRSAccountComposites.Name = "checkBoxZRSAccountComposites";
			this.checkBoxZRSAccountComposites.Text = "ZRSAccount Composites";
			this.checkBoxZRSAccountComposites.AutoSize = true;
			// 
			// label26
			// 
			this.label26.Name = "label26";
			this.label26.Text = "26";
			this.label26.AutoSize = true;
			// 
			// pictureBox13
			// 
			this.pictureBox13.Name = "pictureBox13";
			this.pictureBox13.Size = new System.Drawing.Size(24, 16);
			// 
			// label27
			// 
			this.label27.Name = "label27";
			this.label27.Text = "27";
			this.label27.AutoSize = true;
			// 
			// textBoxAxysDir
			// 
			this.textBoxAxysDir.Name = "textBoxAxysDir";
			// 
			// buttonAxysPath
			// 
			this.buttonAxysPath.Name = "buttonAxysPath";
			this.buttonAxysPath.Text = "Axys Path";
			// 
			// checkBoxSaveLastSession
			// 
			this.checkBoxSaveLastSession.Name = "checkBoxSaveLastSession";
			this.checkBoxSaveLastSession.Text = "Save Last Session";
			this.checkBoxSaveLastSession.AutoSize = true;
			// 
			// pictureBox14
			// 
			this.pictureBox14.Name = "pictureBox14";
			this.pictureBox14.Size = new System.Drawing.Size(24, 16);
			// 
			// label28
			// 
			this.label28.Name = "label28";
			this.label28.Text = "28";
			this.label28.AutoSize = true;
			// 
			// checkBoxHideWhenMinimized
			// 
			this.checkBoxHideWhenMinimized.Name = "checkBoxHideWhenMinimized";
			this.checkBoxHideWhenMinimized.Text = "Hide When Minimized";
			this.checkBoxHideWhenMinimized.AutoSize = true;
			// 
			// label29
			// 
			this.label29.Name = "label29";
			this.label29.Text = "29";
			this.label29.AutoSize = true;
			// 
			// panel1
			// 
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(200, 60);
			// 
			// tChartGradient
			// 
			this.tChartGradient.Name = "tChartGradient";
			this.tChartGradient.Size = new System.Drawing.Size(320, 120);
			// 
			// checkBoxGradient
			// 
			this.checkBoxGradient.Name = "checkBoxGradient";
			this.checkBoxGradient.Text = "Gradient";
			this.checkBoxGradient.AutoSize = true;
			// 
			// buttonResetAllSettings
			// 
			this.buttonResetAllSettings.Name = "buttonResetAllSettings";
			this.buttonResetAllSettings.Text = "Reset All Settings";
			// 
			// checkBoxSharing
			// 
			this.checkBoxSharing.Name = "checkBoxSharing";
			this.checkBoxSharing.Text = "Sharing";
			this.checkBoxSharing.AutoSize = true;
			// 
			// textBoxSharingAreaDir
			// 
			this.textBoxSharingAreaDir.Name = "textBoxSharingAreaDir";
			// 
			// buttonFindShareArea
			// 
			this.buttonFindShareArea.Name = "buttonFindShareArea";
			this.buttonFindShareArea.Text = "Find Share Area";
			// 
			// panel2
			// 
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(200, 60);
			// 
			// panel3
			// 
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(200, 60);
			// 
			// label30
			// 
			this.label30.Name = "label30";
			this.label30.Text = "30";
			this.label30.AutoSize = true;
			// 
			// pictureBox5
			// 
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.Size = new System.Drawing.Size(24, 16);
			// 
			// label31
			// 
			this.label31.Name = "label31";
			this.label31.Text = "31";
			this.label31.AutoSize = true;
			// 
			// checkBoxSingle
			// 
			this.checkBoxSingle.Name = "checkBoxSingle";
			this.checkBoxSingle.Text = "Single";
			this.checkBoxSingle.AutoSize = true;
			// 
			// checkBoxShowEstimates
			// 
			this.checkBoxShowEstimates.Name = "checkBoxShowEstimates";
			this.checkBoxShowEstimates.Text = "Show Estimates";
			this.checkBoxShowEstimates.AutoSize = true;
			// 
			// label6
			// 
			this.label6.Name = "label6";
			this.label6.Text = "6";
			this.label6.AutoSize = true;
			// 
			// pictureBox15
			// 
			this.pictureBox15.Name = "pictureBox15";
			this.pictureBox15.Size = new System.Drawing.Size(24, 16);
			// 
			// pictureBox16
			// 
			this.pictureBox16.Name = "pictureBox16";
			this.pictureBox16.Size = new System.Drawing.Size(24, 16);
			// 
			// label11
			// 
			this.label11.Name = "label11";
			this.label11.Text = "11";
			this.label11.AutoSize = true;
			// 
			// checkBoxStreetConsencus
			// 
			this.checkBoxStreetConsencus.Name = "checkBoxStreetConsencus";
			this.checkBoxStreetConsencus.Text = "Street Consencus";
			this.checkBoxStreetConsencus.AutoSize = true;
			// 
			// checkBoxPrintStatistic
			// 
			this.checkBoxPrintStatistic.Name = "checkBoxPrintStatistic";
			this.checkBoxPrintStatistic.Text = "Print Statistic";
			this.checkBoxPrintStatistic.AutoSize = true;
			// 
			// pictureBox17
			// 
			this.pictureBox17.Name = "pictureBox17";
			this.pictureBox17.Size = new System.Drawing.Size(24, 16);
			// 
			// label12
			// 
			this.label12.Name = "label12";
			this.label12.Text = "12";
			this.label12.AutoSize = true;
			// 
			// checkBoxExel97_2003
			// 
			this.checkBoxExel97_2003.Name = "checkBoxExel97_2003";
			this.checkBoxExel97_2003.Text = "Exel97_2003";
			this.checkBoxExel97_2003.AutoSize = true;
			// 
			// pictureBox18
			// 
			this.pictureBox18.Name = "pictureBox18";
			this.pictureBox18.Size = new System.Drawing.Size(24, 16);
			// 
			// label13
			// 
			this.label13.Name = "label13";
			this.label13.Text = "13";
			this.label13.AutoSize = true;
			// 
			// checkBoxCustomVariables
			// 
			this.checkBoxCustomVariables.Name = "checkBoxCustomVariables";
			this.checkBoxCustomVariables.Text = "Custom Variables";
			this.checkBoxCustomVariables.AutoSize = true;
			// 
			// label21
			// 
			this.label21.Name = "label21";
			this.label21.Text = "21";
			this.label21.AutoSize = true;
			// 
			// pictureBox11
			// 
			this.pictureBox11.Name = "pictureBox11";
			this.pictureBox11.Size = new System.Drawing.Size(24, 16);
			// 
			// checkBoxShowEps
			// 
			this.checkBoxShowEps.Name = "checkBoxShowEps";
			this.checkBoxShowEps.Text = "Show Eps";
			this.checkBoxShowEps.AutoSize = true;
			// 
			// cbShowPriceToPerShare
			// 
			this.cbShowPriceToPerShare.Name = "cbShowPriceToPerShare";
			this.cbShowPriceToPerShare.Text = "Show Price To Per Share";
			this.cbShowPriceToPerShare.AutoSize = true;
			// 
			// label22
			// 
			this.label22.Name = "label22";
			this.label22.Text = "22";
			this.label22.AutoSize = true;
			// 
			// pictureBox20
			// 
			this.pictureBox20.Name = "pictureBox20";
			this.pictureBox20.Size = new System.Drawing.Size(24, 16);
			// 
			// groupBox12
			// 
			this.groupBox12.Name = "groupBox12";
			this.groupBox12.Text = "Group Box12";
			this.groupBox12.Size = new System.Drawing.Size(200, 60);
			// 
			// radioButtonPricePlusDividends
			// 
			this.radioButtonPricePlusDividends.Name = "radioButtonPricePlusDividends";
			this.radioButtonPricePlusDividends.Text = "Price Plus Dividends";
			this.radioButtonPricePlusDividends.AutoSize = true;
			// 
			// radioButtonPriceOnly
			// 
			this.radioButtonPriceOnly.Name = "radioButtonPriceOnly";
			this.radioButtonPriceOnly.Text = "Price Only";
			this.radioButtonPriceOnly.AutoSize = true;
			// 
			// cbClipChartsRegionByMinMax
			// 
			this.cbClipChartsRegionByMinMax.Name = "cbClipChartsRegionByMinMax";
			this.cbClipChartsRegionByMinMax.Text = "Clip Charts Region By Min Max";
			this.cbClipChartsRegionByMinMax.AutoSize = true;
			// 
			// cbShowRecessionShading
			// 
			this.cbShowRecessionShading.Name = "cbShowRecessionShading";
			this.cbShowRecessionShading.Text = "Show Recession Shading";
			this.cbShowRecessionShading.AutoSize = true;
			// 
			// linkLabel1
			// 
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Text = "Link Label1";
			this.linkLabel1.AutoSize = true;
			// 
			// label17
			// 
			this.label17.Name = "label17";
			this.label17.Text = "17";
			this.label17.AutoSize = true;
			// 
			// pictureBox19
			// 
			this.pictureBox19.Name = "pictureBox19";
			this.pictureBox19.Size = new System.Drawing.Size(24, 16);
			// 
			// taOverlayIVColorButton
			// 
			this.taOverlayIVColorButton.Name = "taOverlayIVColorButton";
			this.taOverlayIVColorButton.Text = "Ta Overlay IVColor";
			// 
			// taOverlayIIIColorButton
			// 
			this.taOverlayIIIColorButton.Name = "taOverlayIIIColorButton";
			this.taOverlayIIIColorButton.Text = "Ta Overlay IIIColor";
			// 
			// taOverlayIVlabel
			// 
			this.taOverlayIVlabel.Name = "taOverlayIVlabel";
			this.taOverlayIVlabel.Text = "Ta Overlay IV";
			this.taOverlayIVlabel.AutoSize = true;
			// 
			// taOverlayIIIlabel
			// 
			this.taOverlayIIIlabel.Name = "taOverlayIIIlabel";
			this.taOverlayIIIlabel.Text = "Ta Overlay III";
			this.taOverlayIIIlabel.AutoSize = true;
			// 
			// tChartFI
			// 
			this.tChartFI.Name = "tChartFI";
			this.tChartFI.Size = new System.Drawing.Size(320, 120);
			// 
			// checkBoxPrintPageNumbers
			// 
			this.checkBoxPrintPageNumbers.Name = "checkBoxPrintPageNumbers";
			this.checkBoxPrintPageNumbers.Text = "Print Page Numbers";
			this.checkBoxPrintPageNumbers.AutoSize = true;
			// 
			// panelUse
			// 
			this.panelUse.Name = "panelUse";
			this.panelUse.Size = new System.Drawing.Size(200, 60);
			// 
			// radioButtonMax
			// 
			this.radioButtonMax.Name = "radioButtonMax";
			this.radioButtonMax.Text = "Max";
			this.radioButtonMax.AutoSize = true;
			// 
			// radioButton3Year
			// 
			this.radioButton3Year.Name = "radioButton3Year";
			this.radioButton3Year.Text = "3Year";
			this.radioButton3Year.AutoSize = true;
			// 
			// radioButton2Years
			// 
			this.radioButton2Years.Name = "radioButton2Years";
			this.radioButton2Years.Text = "2Years";
			this.radioButton2Years.AutoSize = true;
			// 
			// radioButton1year
			// 
			this.radioButton1year.Name = "radioButton1year";
			this.radioButton1year.Text = "1year";
			this.radioButton1year.AutoSize = true;
			// 
			// labelUse1
			// 
			this.labelUse1.Name = "labelUse1";
			this.labelUse1.Text = "Use1";
			this.labelUse1.AutoSize = true;
			// 
			// label23
			// 
			this.label23.Name = "label23";
			this.label23.Text = "23";
			this.label23.AutoSize = true;
			// 
			// checkBoxLineCaptions
			// 
			this.checkBoxLineCaptions.Name = "checkBoxLineCaptions";
			this.checkBoxLineCaptions.Text = "Line Captions";
			this.checkBoxLineCaptions.AutoSize = true;
			// 
			// label24
			// 
			this.label24.Name = "label24";
			this.label24.Text = "24";
			this.label24.AutoSize = true;
			// 
			// groupBox11
			// 
			this.groupBox11.Name = "groupBox11";
			this.groupBox11.Text = "Group Box11";
			this.groupBox11.Size = new System.Drawing.Size(200, 60);
			// 
			// ovMeanMedianRegTrend
			// 
			this.ovMeanMedianRegTrend.Name = "ovMeanMedianRegTrend";
			this.ovMeanMedianRegTrend.Text = "Ov Mean Median Reg Trend";
			// 
			// panelMeanMedian
			// 
			this.panelMeanMedian.Name = "panelMeanMedian";
			this.panelMeanMedian.Size = new System.Drawing.Size(200, 60);
			// 
			// ovMeanMedianRegTrendLabel
			// 
			this.ovMeanMedianRegTrendLabel.Name = "ovMeanMedianRegTrendLabel";
			this.ovMeanMedianRegTrendLabel.Text = "Ov Mean Median Reg Trend";
			this.ovMeanMedianRegTrendLabel.AutoSize = true;
			// 
			// label25
			// 
			this.label25.Name = "label25";
			this.label25.Text = "25";
			this.label25.AutoSize = true;
			// 
			// groupBox13
			// 
			this.groupBox13.Name = "groupBox13";
			this.groupBox13.Text = "Group Box13";
			this.groupBox13.Size = new System.Drawing.Size(200, 60);
			// 
			// radioButtonRelativeIndex
			// 
			this.radioButtonRelativeIndex.Name = "radioButtonRelativeIndex";
			this.radioButtonRelativeIndex.Text = "Relative Index";
			this.radioButtonRelativeIndex.AutoSize = true;
			// 
			// radioButtonRelativeRatio
			// 
			this.radioButtonRelativeRatio.Name = "radioButtonRelativeRatio";
			this.radioButtonRelativeRatio.Text = "Relative Ratio";
			this.radioButtonRelativeRatio.AutoSize = true;
			// 
			// checkBoxCompanyOverviewEPS10
			// 
			this.checkBoxCompanyOverviewEPS10.Name = "checkBoxCompanyOverviewEPS10";
			this.checkBoxCompanyOverviewEPS10.Text = "Company Overview EPS10";
			this.checkBoxCompanyOverviewEPS10.AutoSize = true;
			// 
			// label32
			// 
			this.label32.Name = "label32";
			this.label32.Text = "32";
			this.label32.AutoSize = true;
			// 
			// pictureBox21
			// 
			this.pictureBox21.Name = "pictureBox21";
			this.pictureBox21.Size = new System.Drawing.Size(24, 16);
			// 
			// labelF12
			// 
			this.labelF12.Name = "labelF12";
			this.labelF12.Text = "F12";
			this.labelF12.AutoSize = true;
			// 
			// userBoxF12
			// 
			this.userBoxF12.Name = "userBoxF12";
			// 
			// buttonF15
			// 
			this.buttonF15.Name = "buttonF15";
			this.buttonF15.Text = "F15";
			// 
			// labelF11
			// 
			this.labelF11.Name = "labelF11";
			this.labelF11.Text = "F11";
			this.labelF11.AutoSize = true;
			// 
			// userBoxF11
			// 
			this.userBoxF11.Name = "userBoxF11";
			// 
			// buttonF11
			// 
			this.buttonF11.Name = "buttonF11";
			this.buttonF11.Text = "F11";
			// 
			// labelF10
			// 
			this.labelF10.Name = "labelF10";
			this.labelF10.Text = "F10";
			this.labelF10.AutoSize = true;
			// 
			// userBoxF10
			// 
			this.userBoxF10.Name = "userBoxF10";
			// 
			// buttonF10
			// 
			this.buttonF10.Name = "buttonF10";
			this.buttonF10.Text = "F10";
			// 
			// labelF9
			// 
			this.labelF9.Name = "labelF9";
			this.labelF9.Text = "F9";
			this.labelF9.AutoSize = true;
			// 
			// userBoxF9
			// 
			this.userBoxF9.Name = "userBoxF9";
			// 
			// buttonF9
			// 
			this.buttonF9.Name = "buttonF9";
			this.buttonF9.Text = "F9";
			// 
			// labelF8
			// 
			this.labelF8.Name = "labelF8";
			this.labelF8.Text = "F8";
			this.labelF8.AutoSize = true;
			// 
			// userBoxF8
			// 
			this.userBoxF8.Name = "userBoxF8";
			// 
			// buttonF8
			// 
			this.buttonF8.Name = "buttonF8";
			this.buttonF8.Text = "F8";
			// 
			// labelF7
			// 
			this.labelF7.Name = "labelF7";
			this.labelF7.Text = "F7";
			this.labelF7.AutoSize = true;
			// 
			// userBoxF7
			// 
			this.userBoxF7.Name = "userBoxF7";
			// 
			// buttonF7
			// 
			this.buttonF7.Name = "buttonF7";
			this.buttonF7.Text = "F7";
			// 
			// labelF6
			// 
			this.labelF6.Name = "labelF6";
			this.labelF6.Text = "F6";
			this.labelF6.AutoSize = true;
			// 
			// userBoxF6
			// 
			this.userBoxF6.Name = "userBoxF6";
			// 
			// buttonF6
			// 
			this.buttonF6.Name = "buttonF6";
			this.buttonF6.Text = "F6";
			// 
			// labelF5
			// 
			this.labelF5.Name = "labelF5";
			this.labelF5.Text = "F5";
			this.labelF5.AutoSize = true;
			// 
			// userBoxF5
			// 
			this.userBoxF5.Name = "userBoxF5";
			// 
			// buttonF5
			// 
			this.buttonF5.Name = "buttonF5";
			this.buttonF5.Text = "F5";
			// 
			// labelF4
			// 
			this.labelF4.Name = "labelF4";
			this.labelF4.Text = "F4";
			this.labelF4.AutoSize = true;
			// 
			// userBoxF4
			// 
			this.userBoxF4.Name = "userBoxF4";
			// 
			// buttonF4
			// 
			this.buttonF4.Name = "buttonF4";
			this.buttonF4.Text = "F4";
			// 
			// labelF3
			// 
			this.labelF3.Name = "labelF3";
			this.labelF3.Text = "F3";
			this.labelF3.AutoSize = true;
			// 
			// userBoxF3
			// 
			this.userBoxF3.Name = "userBoxF3";
			// 
			// buttonF3
			// 
			this.buttonF3.Name = "buttonF3";
			this.buttonF3.Text = "F3";
			// 
			// labelF2
			// 
			this.labelF2.Name = "labelF2";
			this.labelF2.Text = "F2";
			this.labelF2.AutoSize = true;
			// 
			// userBoxF2
			// 
			this.userBoxF2.Name = "userBoxF2";
			// 
			// buttonF2
			// 
			this.buttonF2.Name = "buttonF2";
			this.buttonF2.Text = "F2";
			// 
			// labelF1
			// 
			this.labelF1.Name = "labelF1";
			this.labelF1.Text = "F1";
			this.labelF1.AutoSize = true;
			// 
			// userBoxF1
			// 
			this.userBoxF1.Name = "userBoxF1";
			// 
			// buttonF1
			// 
			this.buttonF1.Name = "buttonF1";
			this.buttonF1.Text = "F1";
			// 
			// buttonClearF12
			// 
			this.buttonClearF12.Name = "buttonClearF12";
			this.buttonClearF12.Text = "Clear F12";
			// 
			// buttonClearF11
			// 
			this.buttonClearF11.Name = "buttonClearF11";
			this.buttonClearF11.Text = "Clear F11";
			// 
			// buttonClearF10
			// 
			this.buttonClearF10.Name = "buttonClearF10";
			this.buttonClearF10.Text = "Clear F10";
			// 
			// buttonClearF9
			// 
			this.buttonClearF9.Name = "buttonClearF9";
			this.buttonClearF9.Text = "Clear F9";
			// 
			// buttonClearF8
			// 
			this.buttonClearF8.Name = "buttonClearF8";
			this.buttonClearF8.Text = "Clear F8";
			// 
			// buttonClearF7
			// 
			this.buttonClearF7.Name = "buttonClearF7";
			this.buttonClearF7.Text = "Clear F7";
			// 
			// buttonClearF6
			// 
			this.buttonClearF6.Name = "buttonClearF6";
			this.buttonClearF6.Text = "Clear F6";
			// 
			// buttonClearF5
			// 
			this.buttonClearF5.Name = "buttonClearF5";
			this.buttonClearF5.Text = "Clear F5";
			// 
			// buttonClearF4
			// 
			this.buttonClearF4.Name = "buttonClearF4";
			this.buttonClearF4.Text = "Clear F4";
			// 
			// buttonClearF3
			// 
			this.buttonClearF3.Name = "buttonClearF3";
			this.buttonClearF3.Text = "Clear F3";
			// 
			// buttonClearF2
			// 
			this.buttonClearF2.Name = "buttonClearF2";
			this.buttonClearF2.Text = "Clear F2";
			// 
			// buttonClearF1
			// 
			this.buttonClearF1.Name = "buttonClearF1";
			this.buttonClearF1.Text = "Clear F1";
			// 
			// buttonClearAllHot
			// 
			this.buttonClearAllHot.Name = "buttonClearAllHot";
			this.buttonClearAllHot.Text = "Clear All Hot";
			// 
			// fontHeadertextBox
			// 
			this.fontHeadertextBox.Name = "fontHeadertextBox";
			// 
			// HFCustomradioButton
			// 
			this.HFCustomradioButton.Name = "HFCustomradioButton";
			this.HFCustomradioButton.Text = "HFCustom";
			this.HFCustomradioButton.AutoSize = true;
			// 
			// HFStandardradioButton
			// 
			this.HFStandardradioButton.Name = "HFStandardradioButton";
			this.HFStandardradioButton.Text = "HFStandard";
			this.HFStandardradioButton.AutoSize = true;
			this.tChartFI.Series.Add(this.points1);
			this.tChartFI.Tools.Add(this.colorBand1);
			this.tChartFI.Tools.Add(this.colorBand2);
			this.tChartFI.Tools.Add(this.colorBand3);
			this.tChartFI.Tools.Add(this.annotation1);
			this.tChartFI.Tools.Add(this.annotation2);
			this.tChartFI.Tools.Add(this.annotation3);
			this.tChartFI.Series.Add(this.points2);
			this.tChartFI.Series.Add(this.points3);
			this.tChartFI.Tools.Add(this.cursorTool1);
			this.tChartFI.Tools.Add(this.cursorTool2);
			this.tChartFI.Series.Add(this.points4);
			this.tChartFI.Series.Add(this.points5);
			this.AllButton.Click += new System.EventHandler(this.AllButton_Click);
			this.HFCustomradioButton.CheckedChanged += new System.EventHandler(this.HFCustomradioButton_CheckedChanged);
			this.HFStandardradioButton.Click += new System.EventHandler(this.HFStandardradioButton_Click);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Options_KeyDown);
			this.Load += new System.EventHandler(this.Options_Load);
			this.Shown += new System.EventHandler(this.Options_Shown);
			this.buttonAxysPath.Click += new System.EventHandler(this.buttonAxysPath_Click);
			this.buttonClearAllHot.Click += new System.EventHandler(this.buttonClearAllHot_Click);
			this.buttonClearF10.Click += new System.EventHandler(this.buttonClearF10_Click);
			this.buttonClearF11.Click += new System.EventHandler(this.buttonClearF11_Click);
			this.buttonClearF12.Click += new System.EventHandler(this.buttonClearF12_Click);
			this.buttonClearF1.Click += new System.EventHandler(this.buttonClearF1_Click);
			this.buttonClearF2.Click += new System.EventHandler(this.buttonClearF2_Click);
			this.buttonClearF3.Click += new System.EventHandler(this.buttonClearF3_Click);
			this.buttonClearF4.Click += new System.EventHandler(this.buttonClearF4_Click);
			this.buttonClearF5.Click += new System.EventHandler(this.buttonClearF5_Click);
			this.buttonClearF6.Click += new System.EventHandler(this.buttonClearF6_Click);
			this.buttonClearF7.Click += new System.EventHandler(this.buttonClearF7_Click);
			this.buttonClearF8.Click += new System.EventHandler(this.buttonClearF8_Click);
			this.buttonClearF9.Click += new System.EventHandler(this.buttonClearF9_Click);
			this.buttonF10.Click += new System.EventHandler(this.buttonF10_Click);
			this.buttonF11.Click += new System.EventHandler(this.buttonF11_Click);
			this.buttonF15.Click += new System.EventHandler(this.buttonF15_Click);
			this.buttonF1.Click += new System.EventHandler(this.buttonF1_Click);
			this.buttonF2.Click += new System.EventHandler(this.buttonF2_Click);
			this.buttonF3.Click += new System.EventHandler(this.buttonF3_Click);
			this.buttonF4.Click += new System.EventHandler(this.buttonF4_Click);
			this.buttonF5.Click += new System.EventHandler(this.buttonF5_Click);
			this.buttonF6.Click += new System.EventHandler(this.buttonF6_Click);
			this.buttonF7.Click += new System.EventHandler(this.buttonF7_Click);
			this.buttonF8.Click += new System.EventHandler(this.buttonF8_Click);
			this.buttonF9.Click += new System.EventHandler(this.buttonF9_Click);
			this.buttonFindShareArea.Click += new System.EventHandler(this.buttonFindShareArea_Click);
			this.buttonResetAllSettings.Click += new System.EventHandler(this.buttonResetAllSettings_Click);
			this.checkBoxGradient.CheckedChanged += new System.EventHandler(this.checkBoxGradient_CheckedChanged);
			this.checkBoxSharing.CheckedChanged += new System.EventHandler(this.checkBoxSharing_CheckedChanged);
			this.clearTempDirButton.Click += new System.EventHandler(this.clearTempDirButton_Click);
			this.cursorTool1.Change += new Steema.TeeChart.Tools.CursorChangeEventHandler(this.cursorTool1_Change);
			this.cursorTool2.Change += new Steema.TeeChart.Tools.CursorChangeEventHandler(this.cursorTool2_Change);
			this.folderBrowserDialog1.HelpRequest += new System.EventHandler(this.folderBrowserDialog1_HelpRequest);
			this.footerFontbutton.Click += new System.EventHandler(this.footerFontbutton_Click);
			this.fundCompareGrColorButton.Click += new System.EventHandler(this.fundCompareGrColorButton_Click);
			this.fundCompareGrColorlabel.Click += new System.EventHandler(this.fundCompareGrColorlabel_Click);
			this.fundMetricAbsColorButton.Click += new System.EventHandler(this.fundMetricAbsColorButton_Click);
			this.fundMetricAbsColorButton.Click += new System.EventHandler(this.fundMetricAbsColorButton_Click_1);
			this.fundMetricAbsColorlabel.Click += new System.EventHandler(this.fundMetricAbsColorlabel_Click);
			this.fundMetricGrColorButton.Click += new System.EventHandler(this.fundMetricGrColorButton_Click);
			this.fundMetricGrColorlabel.Click += new System.EventHandler(this.fundMetricGrColorlabel_Click);
			this.headerFontbutton.Click += new System.EventHandler(this.headerFontbutton_Click);
			this.historyButton.Click += new System.EventHandler(this.historyButton_Click_1);
			this.homeButton.Click += new System.EventHandler(this.homeButton_Click);
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			this.okUltraButton.Click += new System.EventHandler(this.okUltraButton_Click);
			this.optionsTabControl.Selected += new System.Windows.Forms.TabControlEventHandler(this.optionsTabControl_Selected);
			this.ovMeanMedianRegTrend.Click += new System.EventHandler(this.ovMeanMedianRegTrend_Click);
			this.perfPriceColorButton.Click += new System.EventHandler(this.perfPriceColorButton_Click);
			this.perfPriceColorlabel.Click += new System.EventHandler(this.perfPriceColorlabel_Click);
			this.perfPriceCompareColorButton.Click += new System.EventHandler(this.perfPriceCompareColorButton_Click);
			this.perfPriceCompareColorlabel.Click += new System.EventHandler(this.perfPriceCompareColorlabel_Click);
			this.radioButtonAllList.Click += new System.EventHandler(this.radioButtonAllList_Click);
			this.radioButtonDark.CheckedChanged += new System.EventHandler(this.radioButtonDark_CheckedChanged);
			this.radioButtonLight.CheckedChanged += new System.EventHandler(this.radioButtonLight_CheckedChanged);
			this.radioButtonOnlyMainTicker.Click += new System.EventHandler(this.radioButtonOnlyMainTicker_Click);
			this.rbCustom.Click += new System.EventHandler(this.rbCustom_Click);
			this.rbStandart.Click += new System.EventHandler(this.rbStandart_Click);
			this.relMericColorButton.Click += new System.EventHandler(this.relMericColorButton_Click);
			this.relMericColorlabel.Click += new System.EventHandler(this.relMericColorlabel_Click);
			this.relPriceColorButton.Click += new System.EventHandler(this.relPriceColorButton_Click);
			this.relPriceColorlabel.Click += new System.EventHandler(this.relPriceColorlabel_Click);
			this.resetCollorsbutton.Click += new System.EventHandler(this.resetCollorsbutton_Click);
			this.tChartFI.Resize += new System.EventHandler(this.tChartFI_Resize);
			this.tChartFI.Click += new System.EventHandler(this.tChartFrequencyInterval_Click);
			this.tChartFI.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tChartFrequencyInterval_MouseDown);
			this.tChartFI.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tChartFrequencyInterval_MouseMove);
			this.tChartFI.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tChartFrequencyInterval_MouseUp);
			this.taOverlayIColorButton.Click += new System.EventHandler(this.taOverlayIColorButton_Click);
			this.taOverlayIIColorButton.Click += new System.EventHandler(this.taOverlayIIColorButton_Click);
			this.taOverlayIIIColorButton.Click += new System.EventHandler(this.taOverlayIIIColorButton_Click);
			this.taOverlayIIlabel.Click += new System.EventHandler(this.taOverlayIIlabel_Click);
			this.taOverlayIVColorButton.Click += new System.EventHandler(this.taOverlayIVColorButton_Click);
			this.taOverlayIlabel.Click += new System.EventHandler(this.taOverlayIlabel_Click);
			this.taPriceColorButton.Click += new System.EventHandler(this.taPriceColorButton_Click);
			this.taPricelabel.Click += new System.EventHandler(this.taPricelabel_Click);
			this.toolTip1.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTip1_Draw);
			this.tvMetricButton.Click += new System.EventHandler(this.tvMetricButton_Click);
			this.tvMetricCompareButton.Click += new System.EventHandler(this.tvMetricCompareButton_Click);
			this.tvMetricComparelabel.Click += new System.EventHandler(this.tvMetricComparelabel_Click);
			this.tvMetriclabel.Click += new System.EventHandler(this.tvMetriclabel_Click);
			this.tvRelativeButton.Click += new System.EventHandler(this.tvRelativeButton_Click);
			this.tvRelativelabel.Click += new System.EventHandler(this.tvRelativelabel_Click);
			this.valCompareColorButton.Click += new System.EventHandler(this.valCompareColorButton_Click);
			this.valCompareColorlabel.Click += new System.EventHandler(this.valCompareColorlabel_Click);
			this.valMetricColorButton.Click += new System.EventHandler(this.valMetricColorButton_Click);
			this.valMetricColorlabel.Click += new System.EventHandler(this.valMetricColorlabel_Click);
			// 
			// Options
			// 
			this.ClientSize = new System.Drawing.Size(760, 560);
			this.Controls.Add(this.optionsTabControl);
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Options";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Options";
			this.optionsTabControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
