namespace DorteRo.commonGUI
{
	partial class Options
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Rebuilt layout: each control sits on the page its name and handlers belong to (the
		/// Financial Indicators page is index 4 and the Sharing page index 6, as
		/// optionsTabControl_Selected reads them); controls that no code reads are not placed.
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
			this.actionPanel.SuspendLayout();
			this.optionsTabControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// actionPanel
			// 
			this.actionPanel.Controls.Add(this.okUltraButton);
			this.actionPanel.Controls.Add(this.cancelultraButton);
			this.actionPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.actionPanel.Name = "actionPanel";
			this.actionPanel.Size = new System.Drawing.Size(760, 40);
			// 
			// topPanel
			// 
			this.topPanel.Controls.Add(this.rbStandart);
			this.topPanel.Controls.Add(this.rbCustom);
			this.topPanel.Controls.Add(this.homePageTextBox);
			this.topPanel.Controls.Add(this.homeButton);
			this.topPanel.Location = new System.Drawing.Point(12, 34);
			this.topPanel.Size = new System.Drawing.Size(700, 30);
			this.topPanel.Name = "topPanel";
			// 
			// okUltraButton
			// 
			this.okUltraButton.Location = new System.Drawing.Point(570, 7);
			this.okUltraButton.Size = new System.Drawing.Size(85, 26);
			this.okUltraButton.Text = "Ok";
			this.okUltraButton.Name = "okUltraButton";
			this.okUltraButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			// 
			// cancelultraButton
			// 
			this.cancelultraButton.Location = new System.Drawing.Point(665, 7);
			this.cancelultraButton.Size = new System.Drawing.Size(85, 26);
			this.cancelultraButton.Text = "Cancel";
			this.cancelultraButton.Name = "cancelultraButton";
			this.cancelultraButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Name = "pictureBox1";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 14);
			this.label1.AutoSize = true;
			this.label1.Text = "Home page:";
			this.label1.Name = "label1";
			// 
			// homeButton
			// 
			this.homeButton.Location = new System.Drawing.Point(570, 1);
			this.homeButton.Size = new System.Drawing.Size(90, 26);
			this.homeButton.Text = "Select...";
			this.homeButton.Name = "homeButton";
			// 
			// homePageTextBox
			// 
			this.homePageTextBox.Location = new System.Drawing.Point(200, 3);
			this.homePageTextBox.Size = new System.Drawing.Size(360, 22);
			this.homePageTextBox.Name = "homePageTextBox";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 140);
			this.label2.AutoSize = true;
			this.label2.Text = "Research delivery for:";
			this.label2.Name = "label2";
			// 
			// pictureBox2
			// 
			this.pictureBox2.Name = "pictureBox2";
			// 
			// clearTempDirButton
			// 
			this.clearTempDirButton.Location = new System.Drawing.Point(12, 290);
			this.clearTempDirButton.Size = new System.Drawing.Size(150, 28);
			this.clearTempDirButton.Text = "Clear cache";
			this.clearTempDirButton.Name = "clearTempDirButton";
			// 
			// historyButton
			// 
			this.historyButton.Location = new System.Drawing.Point(172, 290);
			this.historyButton.Size = new System.Drawing.Size(150, 28);
			this.historyButton.Text = "Clear history";
			this.historyButton.Name = "historyButton";
			// 
			// button1
			// 
			this.button1.Name = "button1";
			// 
			// button2
			// 
			this.button2.Name = "button2";
			// 
			// button3
			// 
			this.button3.Name = "button3";
			// 
			// pictureBox3
			// 
			this.pictureBox3.Name = "pictureBox3";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(12, 80);
			this.label3.AutoSize = true;
			this.label3.Text = "Reports:";
			this.label3.Name = "label3";
			// 
			// button4
			// 
			this.button4.Name = "button4";
			// 
			// textBox1
			// 
			this.textBox1.Name = "textBox1";
			// 
			// pictureBox4
			// 
			this.pictureBox4.Name = "pictureBox4";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(12, 16);
			this.label4.AutoSize = true;
			this.label4.Text = "Input:";
			this.label4.Name = "label4";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(12, 48);
			this.label5.AutoSize = true;
			this.label5.Text = "Output:";
			this.label5.Name = "label5";
			// 
			// textBoxTextPortfoliosDir
			// 
			this.textBoxTextPortfoliosDir.Location = new System.Drawing.Point(140, 108);
			this.textBoxTextPortfoliosDir.Size = new System.Drawing.Size(560, 22);
			this.textBoxTextPortfoliosDir.Name = "textBoxTextPortfoliosDir";
			// 
			// textBoxReportsDir
			// 
			this.textBoxReportsDir.Location = new System.Drawing.Point(140, 76);
			this.textBoxReportsDir.Size = new System.Drawing.Size(560, 22);
			this.textBoxReportsDir.Name = "textBoxReportsDir";
			// 
			// textBoxOutputDir
			// 
			this.textBoxOutputDir.Location = new System.Drawing.Point(140, 44);
			this.textBoxOutputDir.Size = new System.Drawing.Size(560, 22);
			this.textBoxOutputDir.Name = "textBoxOutputDir";
			// 
			// textBoxInputDir
			// 
			this.textBoxInputDir.Location = new System.Drawing.Point(140, 12);
			this.textBoxInputDir.Size = new System.Drawing.Size(560, 22);
			this.textBoxInputDir.Name = "textBoxInputDir";
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(12, 112);
			this.label14.AutoSize = true;
			this.label14.Text = "Text portfolios:";
			this.label14.Name = "label14";
			// 
			// pictureBox6
			// 
			this.pictureBox6.Name = "pictureBox6";
			// 
			// AllButton
			// 
			this.AllButton.Location = new System.Drawing.Point(332, 290);
			this.AllButton.Size = new System.Drawing.Size(150, 28);
			this.AllButton.Text = "Reset all";
			this.AllButton.Name = "AllButton";
			// 
			// rbTopRight
			// 
			this.rbTopRight.Location = new System.Drawing.Point(120, 22);
			this.rbTopRight.AutoSize = true;
			this.rbTopRight.Text = "Top right";
			this.rbTopRight.Name = "rbTopRight";
			// 
			// rbTop
			// 
			this.rbTop.Location = new System.Drawing.Point(12, 22);
			this.rbTop.AutoSize = true;
			this.rbTop.Text = "Top";
			this.rbTop.Name = "rbTop";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rbTop);
			this.groupBox1.Controls.Add(this.rbTopRight);
			this.groupBox1.Location = new System.Drawing.Point(12, 72);
			this.groupBox1.Size = new System.Drawing.Size(300, 52);
			this.groupBox1.Text = "Action buttons on page";
			this.groupBox1.Name = "groupBox1";
			// 
			// rbStandart
			// 
			this.rbStandart.Location = new System.Drawing.Point(0, 4);
			this.rbStandart.AutoSize = true;
			this.rbStandart.Text = "Standard";
			this.rbStandart.Name = "rbStandart";
			// 
			// rbCustom
			// 
			this.rbCustom.Location = new System.Drawing.Point(100, 4);
			this.rbCustom.AutoSize = true;
			this.rbCustom.Text = "Custom";
			this.rbCustom.Name = "rbCustom";
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.panelVC);
			this.groupBox5.Controls.Add(this.valMetricColorButton);
			this.groupBox5.Controls.Add(this.valCompareColorButton);
			this.groupBox5.Location = new System.Drawing.Point(372, 164);
			this.groupBox5.Size = new System.Drawing.Size(350, 88);
			this.groupBox5.Text = "Valuation";
			this.groupBox5.Name = "groupBox5";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.panelRC);
			this.groupBox4.Controls.Add(this.relPriceColorButton);
			this.groupBox4.Controls.Add(this.relMericColorButton);
			this.groupBox4.Location = new System.Drawing.Point(12, 134);
			this.groupBox4.Size = new System.Drawing.Size(350, 88);
			this.groupBox4.Text = "Relative";
			this.groupBox4.Name = "groupBox4";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.panelFC);
			this.groupBox3.Controls.Add(this.fundMetricAbsColorButton);
			this.groupBox3.Controls.Add(this.fundMetricGrColorButton);
			this.groupBox3.Controls.Add(this.fundCompareGrColorButton);
			this.groupBox3.Location = new System.Drawing.Point(372, 40);
			this.groupBox3.Size = new System.Drawing.Size(350, 118);
			this.groupBox3.Text = "Fundamentals";
			this.groupBox3.Name = "groupBox3";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.panelPC);
			this.groupBox2.Controls.Add(this.perfPriceColorButton);
			this.groupBox2.Controls.Add(this.perfPriceCompareColorButton);
			this.groupBox2.Location = new System.Drawing.Point(12, 40);
			this.groupBox2.Size = new System.Drawing.Size(350, 88);
			this.groupBox2.Text = "Performance";
			this.groupBox2.Name = "groupBox2";
			// 
			// relMericColorButton
			// 
			this.relMericColorButton.Location = new System.Drawing.Point(10, 50);
			this.relMericColorButton.Size = new System.Drawing.Size(120, 26);
			this.relMericColorButton.Text = "Metric";
			this.relMericColorButton.Name = "relMericColorButton";
			// 
			// relPriceColorButton
			// 
			this.relPriceColorButton.Location = new System.Drawing.Point(10, 20);
			this.relPriceColorButton.Size = new System.Drawing.Size(120, 26);
			this.relPriceColorButton.Text = "Price";
			this.relPriceColorButton.Name = "relPriceColorButton";
			// 
			// valCompareColorButton
			// 
			this.valCompareColorButton.Location = new System.Drawing.Point(10, 50);
			this.valCompareColorButton.Size = new System.Drawing.Size(120, 26);
			this.valCompareColorButton.Text = "Compare";
			this.valCompareColorButton.Name = "valCompareColorButton";
			// 
			// valMetricColorButton
			// 
			this.valMetricColorButton.Location = new System.Drawing.Point(10, 20);
			this.valMetricColorButton.Size = new System.Drawing.Size(120, 26);
			this.valMetricColorButton.Text = "Metric";
			this.valMetricColorButton.Name = "valMetricColorButton";
			// 
			// perfPriceCompareColorButton
			// 
			this.perfPriceCompareColorButton.Location = new System.Drawing.Point(10, 50);
			this.perfPriceCompareColorButton.Size = new System.Drawing.Size(120, 26);
			this.perfPriceCompareColorButton.Text = "Compare";
			this.perfPriceCompareColorButton.Name = "perfPriceCompareColorButton";
			// 
			// perfPriceColorButton
			// 
			this.perfPriceColorButton.Location = new System.Drawing.Point(10, 20);
			this.perfPriceColorButton.Size = new System.Drawing.Size(120, 26);
			this.perfPriceColorButton.Text = "Price";
			this.perfPriceColorButton.Name = "perfPriceColorButton";
			// 
			// panelPC
			// 
			this.panelPC.Controls.Add(this.perfPriceColorlabel);
			this.panelPC.Controls.Add(this.perfPriceCompareColorlabel);
			this.panelPC.Location = new System.Drawing.Point(140, 20);
			this.panelPC.Size = new System.Drawing.Size(200, 60);
			this.panelPC.Name = "panelPC";
			// 
			// panelRC
			// 
			this.panelRC.Controls.Add(this.relPriceColorlabel);
			this.panelRC.Controls.Add(this.relMericColorlabel);
			this.panelRC.Location = new System.Drawing.Point(140, 20);
			this.panelRC.Size = new System.Drawing.Size(200, 60);
			this.panelRC.Name = "panelRC";
			// 
			// panelFC
			// 
			this.panelFC.Controls.Add(this.fundMetricAbsColorlabel);
			this.panelFC.Controls.Add(this.fundMetricGrColorlabel);
			this.panelFC.Controls.Add(this.fundCompareGrColorlabel);
			this.panelFC.Location = new System.Drawing.Point(140, 20);
			this.panelFC.Size = new System.Drawing.Size(200, 90);
			this.panelFC.Name = "panelFC";
			// 
			// panelVC
			// 
			this.panelVC.Controls.Add(this.valMetricColorlabel);
			this.panelVC.Controls.Add(this.valCompareColorlabel);
			this.panelVC.Location = new System.Drawing.Point(140, 20);
			this.panelVC.Size = new System.Drawing.Size(200, 60);
			this.panelVC.Name = "panelVC";
			// 
			// relMericColorlabel
			// 
			this.relMericColorlabel.Location = new System.Drawing.Point(8, 36);
			this.relMericColorlabel.AutoSize = true;
			this.relMericColorlabel.Text = "Metric line";
			this.relMericColorlabel.Name = "relMericColorlabel";
			// 
			// relPriceColorlabel
			// 
			this.relPriceColorlabel.Location = new System.Drawing.Point(8, 6);
			this.relPriceColorlabel.AutoSize = true;
			this.relPriceColorlabel.Text = "Price line";
			this.relPriceColorlabel.Name = "relPriceColorlabel";
			// 
			// fundCompareGrColorButton
			// 
			this.fundCompareGrColorButton.Location = new System.Drawing.Point(10, 80);
			this.fundCompareGrColorButton.Size = new System.Drawing.Size(120, 26);
			this.fundCompareGrColorButton.Text = "Compare growth";
			this.fundCompareGrColorButton.Name = "fundCompareGrColorButton";
			// 
			// fundMetricAbsColorButton
			// 
			this.fundMetricAbsColorButton.Location = new System.Drawing.Point(10, 20);
			this.fundMetricAbsColorButton.Size = new System.Drawing.Size(120, 26);
			this.fundMetricAbsColorButton.Text = "Metric";
			this.fundMetricAbsColorButton.Name = "fundMetricAbsColorButton";
			// 
			// fundMetricGrColorButton
			// 
			this.fundMetricGrColorButton.Location = new System.Drawing.Point(10, 50);
			this.fundMetricGrColorButton.Size = new System.Drawing.Size(120, 26);
			this.fundMetricGrColorButton.Text = "Growth";
			this.fundMetricGrColorButton.Name = "fundMetricGrColorButton";
			// 
			// fundCompareGrColorlabel
			// 
			this.fundCompareGrColorlabel.Location = new System.Drawing.Point(8, 66);
			this.fundCompareGrColorlabel.AutoSize = true;
			this.fundCompareGrColorlabel.Text = "Compare growth line";
			this.fundCompareGrColorlabel.Name = "fundCompareGrColorlabel";
			// 
			// fundMetricAbsColorlabel
			// 
			this.fundMetricAbsColorlabel.Location = new System.Drawing.Point(8, 6);
			this.fundMetricAbsColorlabel.AutoSize = true;
			this.fundMetricAbsColorlabel.Text = "Metric line";
			this.fundMetricAbsColorlabel.Name = "fundMetricAbsColorlabel";
			// 
			// fundMetricGrColorlabel
			// 
			this.fundMetricGrColorlabel.Location = new System.Drawing.Point(8, 36);
			this.fundMetricGrColorlabel.AutoSize = true;
			this.fundMetricGrColorlabel.Text = "Growth line";
			this.fundMetricGrColorlabel.Name = "fundMetricGrColorlabel";
			// 
			// valCompareColorlabel
			// 
			this.valCompareColorlabel.Location = new System.Drawing.Point(8, 36);
			this.valCompareColorlabel.AutoSize = true;
			this.valCompareColorlabel.Text = "Compare line";
			this.valCompareColorlabel.Name = "valCompareColorlabel";
			// 
			// valMetricColorlabel
			// 
			this.valMetricColorlabel.Location = new System.Drawing.Point(8, 6);
			this.valMetricColorlabel.AutoSize = true;
			this.valMetricColorlabel.Text = "Metric line";
			this.valMetricColorlabel.Name = "valMetricColorlabel";
			// 
			// perfPriceCompareColorlabel
			// 
			this.perfPriceCompareColorlabel.Location = new System.Drawing.Point(8, 36);
			this.perfPriceCompareColorlabel.AutoSize = true;
			this.perfPriceCompareColorlabel.Text = "Compare line";
			this.perfPriceCompareColorlabel.Name = "perfPriceCompareColorlabel";
			// 
			// perfPriceColorlabel
			// 
			this.perfPriceColorlabel.Location = new System.Drawing.Point(8, 6);
			this.perfPriceColorlabel.AutoSize = true;
			this.perfPriceColorlabel.Text = "Price line";
			this.perfPriceColorlabel.Name = "perfPriceColorlabel";
			// 
			// optionsTabControl
			// 
			this.optionsTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.optionsTabControl.Controls.Add(this.tabPage1);
			this.optionsTabControl.Controls.Add(this.tabPage2);
			this.optionsTabControl.Controls.Add(this.tabPage3);
			this.optionsTabControl.Controls.Add(this.tabPage4);
			this.optionsTabControl.Controls.Add(this.tabPage5);
			this.optionsTabControl.Controls.Add(this.tabPage6);
			this.optionsTabControl.Controls.Add(this.tabPage7);
			this.optionsTabControl.Controls.Add(this.tabPage8);
			this.optionsTabControl.Name = "optionsTabControl";
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Controls.Add(this.topPanel);
			this.tabPage1.Controls.Add(this.groupBox1);
			this.tabPage1.Controls.Add(this.groupBox8);
			this.tabPage1.Controls.Add(this.label2);
			this.tabPage1.Controls.Add(this.panel2);
			this.tabPage1.Controls.Add(this.checkBoxSaveLastSession);
			this.tabPage1.Controls.Add(this.checkBoxHideWhenMinimized);
			this.tabPage1.Controls.Add(this.checkBoxCustomVariables);
			this.tabPage1.Controls.Add(this.checkBoxExel97_2003);
			this.tabPage1.Controls.Add(this.clearTempDirButton);
			this.tabPage1.Controls.Add(this.historyButton);
			this.tabPage1.Controls.Add(this.AllButton);
			this.tabPage1.Controls.Add(this.buttonResetAllSettings);
			this.tabPage1.AutoScroll = true;
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Text = "General";
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.panel3);
			this.tabPage2.Controls.Add(this.groupBox2);
			this.tabPage2.Controls.Add(this.groupBox3);
			this.tabPage2.Controls.Add(this.groupBox4);
			this.tabPage2.Controls.Add(this.groupBox5);
			this.tabPage2.Controls.Add(this.groupBox6);
			this.tabPage2.Controls.Add(this.groupBox9);
			this.tabPage2.Controls.Add(this.groupBox11);
			this.tabPage2.Controls.Add(this.tChartGradient);
			this.tabPage2.Controls.Add(this.resetCollorsbutton);
			this.tabPage2.AutoScroll = true;
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Text = "Colors";
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.label4);
			this.tabPage3.Controls.Add(this.textBoxInputDir);
			this.tabPage3.Controls.Add(this.label5);
			this.tabPage3.Controls.Add(this.textBoxOutputDir);
			this.tabPage3.Controls.Add(this.label3);
			this.tabPage3.Controls.Add(this.textBoxReportsDir);
			this.tabPage3.Controls.Add(this.label14);
			this.tabPage3.Controls.Add(this.textBoxTextPortfoliosDir);
			this.tabPage3.Controls.Add(this.label18);
			this.tabPage3.Controls.Add(this.textBoxZRSReportsDir);
			this.tabPage3.Controls.Add(this.groupBox10);
			this.tabPage3.Controls.Add(this.label29);
			this.tabPage3.Controls.Add(this.textBoxAxysDir);
			this.tabPage3.Controls.Add(this.buttonAxysPath);
			this.tabPage3.AutoScroll = true;
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Text = "Directories";
			// 
			// resetCollorsbutton
			// 
			this.resetCollorsbutton.Location = new System.Drawing.Point(372, 446);
			this.resetCollorsbutton.Size = new System.Drawing.Size(150, 28);
			this.resetCollorsbutton.Text = "Reset colors";
			this.resetCollorsbutton.Name = "resetCollorsbutton";
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.panelTVC);
			this.groupBox6.Controls.Add(this.tvMetricButton);
			this.groupBox6.Controls.Add(this.tvMetricCompareButton);
			this.groupBox6.Controls.Add(this.tvRelativeButton);
			this.groupBox6.Location = new System.Drawing.Point(12, 228);
			this.groupBox6.Size = new System.Drawing.Size(350, 118);
			this.groupBox6.Text = "Trends";
			this.groupBox6.Name = "groupBox6";
			// 
			// tvRelativeButton
			// 
			this.tvRelativeButton.Location = new System.Drawing.Point(10, 80);
			this.tvRelativeButton.Size = new System.Drawing.Size(120, 26);
			this.tvRelativeButton.Text = "Relative";
			this.tvRelativeButton.Name = "tvRelativeButton";
			// 
			// tvMetricCompareButton
			// 
			this.tvMetricCompareButton.Location = new System.Drawing.Point(10, 50);
			this.tvMetricCompareButton.Size = new System.Drawing.Size(120, 26);
			this.tvMetricCompareButton.Text = "Compare";
			this.tvMetricCompareButton.Name = "tvMetricCompareButton";
			// 
			// tvMetricButton
			// 
			this.tvMetricButton.Location = new System.Drawing.Point(10, 20);
			this.tvMetricButton.Size = new System.Drawing.Size(120, 26);
			this.tvMetricButton.Text = "Metric";
			this.tvMetricButton.Name = "tvMetricButton";
			// 
			// panelTVC
			// 
			this.panelTVC.Controls.Add(this.tvMetriclabel);
			this.panelTVC.Controls.Add(this.tvMetricComparelabel);
			this.panelTVC.Controls.Add(this.tvRelativelabel);
			this.panelTVC.Location = new System.Drawing.Point(140, 20);
			this.panelTVC.Size = new System.Drawing.Size(200, 90);
			this.panelTVC.Name = "panelTVC";
			// 
			// tvRelativelabel
			// 
			this.tvRelativelabel.Location = new System.Drawing.Point(8, 66);
			this.tvRelativelabel.AutoSize = true;
			this.tvRelativelabel.Text = "Relative line";
			this.tvRelativelabel.Name = "tvRelativelabel";
			// 
			// tvMetricComparelabel
			// 
			this.tvMetricComparelabel.Location = new System.Drawing.Point(8, 36);
			this.tvMetricComparelabel.AutoSize = true;
			this.tvMetricComparelabel.Text = "Compare line";
			this.tvMetricComparelabel.Name = "tvMetricComparelabel";
			// 
			// tvMetriclabel
			// 
			this.tvMetriclabel.Location = new System.Drawing.Point(8, 6);
			this.tvMetriclabel.AutoSize = true;
			this.tvMetriclabel.Text = "Metric line";
			this.tvMetriclabel.Name = "tvMetriclabel";
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.Add(this.label20);
			this.tabPage5.Controls.Add(this.tChartFI);
			this.tabPage5.Controls.Add(this.groupBox12);
			this.tabPage5.Controls.Add(this.groupBox13);
			this.tabPage5.Controls.Add(this.cbClipChartsRegionByMinMax);
			this.tabPage5.Controls.Add(this.cbShowRecessionShading);
			this.tabPage5.Controls.Add(this.linkLabel1);
			this.tabPage5.AutoScroll = true;
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Text = "Financial Indicators";
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.HFStandardradioButton);
			this.groupBox7.Controls.Add(this.HFCustomradioButton);
			this.groupBox7.Controls.Add(this.label7);
			this.groupBox7.Controls.Add(this.headertextBox);
			this.groupBox7.Controls.Add(this.fontHeadertextBox);
			this.groupBox7.Controls.Add(this.headerFontbutton);
			this.groupBox7.Controls.Add(this.label8);
			this.groupBox7.Controls.Add(this.footertextBox);
			this.groupBox7.Controls.Add(this.fontFootertextBox);
			this.groupBox7.Controls.Add(this.footerFontbutton);
			this.groupBox7.Location = new System.Drawing.Point(12, 8);
			this.groupBox7.Size = new System.Drawing.Size(700, 124);
			this.groupBox7.Text = "Header and footer";
			this.groupBox7.Name = "groupBox7";
			// 
			// fontFootertextBox
			// 
			this.fontFootertextBox.Location = new System.Drawing.Point(450, 88);
			this.fontFootertextBox.Size = new System.Drawing.Size(160, 22);
			this.fontFootertextBox.Name = "fontFootertextBox";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(10, 92);
			this.label8.AutoSize = true;
			this.label8.Text = "Footer:";
			this.label8.Name = "label8";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(10, 60);
			this.label7.AutoSize = true;
			this.label7.Text = "Header:";
			this.label7.Name = "label7";
			// 
			// footertextBox
			// 
			this.footertextBox.Location = new System.Drawing.Point(80, 88);
			this.footertextBox.Size = new System.Drawing.Size(360, 22);
			this.footertextBox.Name = "footertextBox";
			// 
			// headertextBox
			// 
			this.headertextBox.Location = new System.Drawing.Point(80, 56);
			this.headertextBox.Size = new System.Drawing.Size(360, 22);
			this.headertextBox.Name = "headertextBox";
			// 
			// footerFontbutton
			// 
			this.footerFontbutton.Location = new System.Drawing.Point(620, 86);
			this.footerFontbutton.Size = new System.Drawing.Size(70, 26);
			this.footerFontbutton.Text = "Font...";
			this.footerFontbutton.Name = "footerFontbutton";
			// 
			// headerFontbutton
			// 
			this.headerFontbutton.Location = new System.Drawing.Point(620, 54);
			this.headerFontbutton.Size = new System.Drawing.Size(70, 26);
			this.headerFontbutton.Text = "Font...";
			this.headerFontbutton.Name = "headerFontbutton";
			// 
			// label10
			// 
			this.label10.Name = "label10";
			// 
			// label9
			// 
			this.label9.Name = "label9";
			// 
			// label15
			// 
			this.label15.Name = "label15";
			// 
			// radioButton1
			// 
			this.radioButton1.Name = "radioButton1";
			// 
			// label16
			// 
			this.label16.Name = "label16";
			// 
			// radioButton2
			// 
			this.radioButton2.Name = "radioButton2";
			// 
			// pictureBox7
			// 
			this.pictureBox7.Name = "pictureBox7";
			// 
			// radioButtonAllList
			// 
			this.radioButtonAllList.Location = new System.Drawing.Point(0, 4);
			this.radioButtonAllList.AutoSize = true;
			this.radioButtonAllList.Text = "All tickers of the list";
			this.radioButtonAllList.Name = "radioButtonAllList";
			// 
			// radioButtonOnlyMainTicker
			// 
			this.radioButtonOnlyMainTicker.Location = new System.Drawing.Point(180, 4);
			this.radioButtonOnlyMainTicker.AutoSize = true;
			this.radioButtonOnlyMainTicker.Text = "Only the main ticker";
			this.radioButtonOnlyMainTicker.Name = "radioButtonOnlyMainTicker";
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.groupBox7);
			this.tabPage4.Controls.Add(this.checkBoxPrintStatistic);
			this.tabPage4.Controls.Add(this.checkBoxPrintPageNumbers);
			this.tabPage4.AutoScroll = true;
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Text = "Printing";
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.checkBoxVewImageAndTextInNavToolBar);
			this.groupBox8.Location = new System.Drawing.Point(330, 72);
			this.groupBox8.Size = new System.Drawing.Size(380, 52);
			this.groupBox8.Text = "Navigation toolbar";
			this.groupBox8.Name = "groupBox8";
			// 
			// checkBoxVewImageAndTextInNavToolBar
			// 
			this.checkBoxVewImageAndTextInNavToolBar.Location = new System.Drawing.Point(12, 22);
			this.checkBoxVewImageAndTextInNavToolBar.AutoSize = true;
			this.checkBoxVewImageAndTextInNavToolBar.Text = "Show images and text";
			this.checkBoxVewImageAndTextInNavToolBar.Name = "checkBoxVewImageAndTextInNavToolBar";
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(12, 144);
			this.label18.AutoSize = true;
			this.label18.Text = "Research reports:";
			this.label18.Name = "label18";
			// 
			// pictureBox8
			// 
			this.pictureBox8.Name = "pictureBox8";
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(0, 6);
			this.label19.AutoSize = true;
			this.label19.Text = "Theme:";
			this.label19.Name = "label19";
			// 
			// pictureBox9
			// 
			this.pictureBox9.Name = "pictureBox9";
			// 
			// radioButtonLight
			// 
			this.radioButtonLight.Location = new System.Drawing.Point(60, 2);
			this.radioButtonLight.Size = new System.Drawing.Size(70, 22);
			this.radioButtonLight.Text = "Light";
			this.radioButtonLight.Name = "radioButtonLight";
			// 
			// radioButtonDark
			// 
			this.radioButtonDark.Location = new System.Drawing.Point(140, 2);
			this.radioButtonDark.Size = new System.Drawing.Size(70, 22);
			this.radioButtonDark.Text = "Dark";
			this.radioButtonDark.Name = "radioButtonDark";
			// 
			// textBoxZRSReportsDir
			// 
			this.textBoxZRSReportsDir.Location = new System.Drawing.Point(140, 140);
			this.textBoxZRSReportsDir.Size = new System.Drawing.Size(560, 22);
			this.textBoxZRSReportsDir.Name = "textBoxZRSReportsDir";
			// 
			// tabPage6
			// 
			this.tabPage6.Controls.Add(this.checkBoxShowEstimates);
			this.tabPage6.Controls.Add(this.checkBoxStreetConsencus);
			this.tabPage6.Controls.Add(this.checkBoxShowEps);
			this.tabPage6.Controls.Add(this.checkBoxCompanyOverviewEPS10);
			this.tabPage6.Controls.Add(this.cbShowPriceToPerShare);
			this.tabPage6.Controls.Add(this.checkBoxLineCaptions);
			this.tabPage6.AutoScroll = true;
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.Text = "Views";
			// 
			// groupBox9
			// 
			this.groupBox9.Controls.Add(this.panelTA);
			this.groupBox9.Controls.Add(this.taPriceColorButton);
			this.groupBox9.Controls.Add(this.taOverlayIColorButton);
			this.groupBox9.Controls.Add(this.taOverlayIIColorButton);
			this.groupBox9.Controls.Add(this.taOverlayIIIColorButton);
			this.groupBox9.Controls.Add(this.taOverlayIVColorButton);
			this.groupBox9.Location = new System.Drawing.Point(372, 258);
			this.groupBox9.Size = new System.Drawing.Size(350, 178);
			this.groupBox9.Text = "Technical analysis";
			this.groupBox9.Name = "groupBox9";
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(12, 10);
			this.label20.AutoSize = true;
			this.label20.Text = "Data frequency by length of history (drag the cursors):";
			this.label20.Name = "label20";
			// 
			// pictureBox10
			// 
			this.pictureBox10.Name = "pictureBox10";
			// 
			// taOverlayIIColorButton
			// 
			this.taOverlayIIColorButton.Location = new System.Drawing.Point(10, 80);
			this.taOverlayIIColorButton.Size = new System.Drawing.Size(120, 26);
			this.taOverlayIIColorButton.Text = "Overlay II";
			this.taOverlayIIColorButton.Name = "taOverlayIIColorButton";
			// 
			// taOverlayIColorButton
			// 
			this.taOverlayIColorButton.Location = new System.Drawing.Point(10, 50);
			this.taOverlayIColorButton.Size = new System.Drawing.Size(120, 26);
			this.taOverlayIColorButton.Text = "Overlay I";
			this.taOverlayIColorButton.Name = "taOverlayIColorButton";
			// 
			// taPriceColorButton
			// 
			this.taPriceColorButton.Location = new System.Drawing.Point(10, 20);
			this.taPriceColorButton.Size = new System.Drawing.Size(120, 26);
			this.taPriceColorButton.Text = "Price";
			this.taPriceColorButton.Name = "taPriceColorButton";
			// 
			// panelTA
			// 
			this.panelTA.Controls.Add(this.taPricelabel);
			this.panelTA.Controls.Add(this.taOverlayIlabel);
			this.panelTA.Controls.Add(this.taOverlayIIlabel);
			this.panelTA.Controls.Add(this.taOverlayIIIlabel);
			this.panelTA.Controls.Add(this.taOverlayIVlabel);
			this.panelTA.Location = new System.Drawing.Point(140, 20);
			this.panelTA.Size = new System.Drawing.Size(200, 150);
			this.panelTA.Name = "panelTA";
			// 
			// taOverlayIIlabel
			// 
			this.taOverlayIIlabel.Location = new System.Drawing.Point(8, 66);
			this.taOverlayIIlabel.AutoSize = true;
			this.taOverlayIIlabel.Text = "Overlay II line";
			this.taOverlayIIlabel.Name = "taOverlayIIlabel";
			// 
			// taOverlayIlabel
			// 
			this.taOverlayIlabel.Location = new System.Drawing.Point(8, 36);
			this.taOverlayIlabel.AutoSize = true;
			this.taOverlayIlabel.Text = "Overlay I line";
			this.taOverlayIlabel.Name = "taOverlayIlabel";
			// 
			// taPricelabel
			// 
			this.taPricelabel.Location = new System.Drawing.Point(8, 6);
			this.taPricelabel.AutoSize = true;
			this.taPricelabel.Text = "Price line";
			this.taPricelabel.Name = "taPricelabel";
			// 
			// groupBox10
			// 
			this.groupBox10.Controls.Add(this.label26);
			this.groupBox10.Controls.Add(this.textBoxPortfolioStationDir);
			this.groupBox10.Controls.Add(this.label27);
			this.groupBox10.Controls.Add(this.textBoxPSImportDir);
			this.groupBox10.Controls.Add(this.label28);
			this.groupBox10.Controls.Add(this.textBoxChartBookDir);
			this.groupBox10.Location = new System.Drawing.Point(12, 176);
			this.groupBox10.Size = new System.Drawing.Size(700, 120);
			this.groupBox10.Text = "Portfolio Station";
			this.groupBox10.Name = "groupBox10";
			// 
			// pictureBox12
			// 
			this.pictureBox12.Name = "pictureBox12";
			// 
			// textBoxPortfolioStationDir
			// 
			this.textBoxPortfolioStationDir.Location = new System.Drawing.Point(128, 22);
			this.textBoxPortfolioStationDir.Size = new System.Drawing.Size(560, 22);
			this.textBoxPortfolioStationDir.Name = "textBoxPortfolioStationDir";
			// 
			// textBoxPSImportDir
			// 
			this.textBoxPSImportDir.Location = new System.Drawing.Point(128, 54);
			this.textBoxPSImportDir.Size = new System.Drawing.Size(560, 22);
			this.textBoxPSImportDir.Name = "textBoxPSImportDir";
			// 
			// textBoxChartBookDir
			// 
			this.textBoxChartBookDir.Location = new System.Drawing.Point(128, 86);
			this.textBoxChartBookDir.Size = new System.Drawing.Size(560, 22);
			this.textBoxChartBookDir.Name = "textBoxChartBookDir";
			// 
			// checkBoxZRSAccountComposites
			// 
			this.checkBoxZRSAccountComposites.Location = new System.Drawing.Point(12, 108);
			this.checkBoxZRSAccountComposites.AutoSize = true;
			this.checkBoxZRSAccountComposites.Text = "Account composites";
			this.checkBoxZRSAccountComposites.Name = "checkBoxZRSAccountComposites";
			// 
			// label26
			// 
			this.label26.Location = new System.Drawing.Point(10, 26);
			this.label26.AutoSize = true;
			this.label26.Text = "Portfolios:";
			this.label26.Name = "label26";
			// 
			// pictureBox13
			// 
			this.pictureBox13.Name = "pictureBox13";
			// 
			// label27
			// 
			this.label27.Location = new System.Drawing.Point(10, 58);
			this.label27.AutoSize = true;
			this.label27.Text = "Import:";
			this.label27.Name = "label27";
			// 
			// textBoxAxysDir
			// 
			this.textBoxAxysDir.Location = new System.Drawing.Point(140, 310);
			this.textBoxAxysDir.Size = new System.Drawing.Size(460, 22);
			this.textBoxAxysDir.Name = "textBoxAxysDir";
			// 
			// buttonAxysPath
			// 
			this.buttonAxysPath.Location = new System.Drawing.Point(610, 308);
			this.buttonAxysPath.Size = new System.Drawing.Size(90, 26);
			this.buttonAxysPath.Text = "Browse...";
			this.buttonAxysPath.Name = "buttonAxysPath";
			// 
			// checkBoxSaveLastSession
			// 
			this.checkBoxSaveLastSession.Location = new System.Drawing.Point(12, 172);
			this.checkBoxSaveLastSession.AutoSize = true;
			this.checkBoxSaveLastSession.Text = "Save last session";
			this.checkBoxSaveLastSession.Name = "checkBoxSaveLastSession";
			// 
			// pictureBox14
			// 
			this.pictureBox14.Name = "pictureBox14";
			// 
			// label28
			// 
			this.label28.Location = new System.Drawing.Point(10, 90);
			this.label28.AutoSize = true;
			this.label28.Text = "Pitch books:";
			this.label28.Name = "label28";
			// 
			// checkBoxHideWhenMinimized
			// 
			this.checkBoxHideWhenMinimized.Location = new System.Drawing.Point(12, 198);
			this.checkBoxHideWhenMinimized.AutoSize = true;
			this.checkBoxHideWhenMinimized.Text = "Hide when minimized";
			this.checkBoxHideWhenMinimized.Name = "checkBoxHideWhenMinimized";
			// 
			// label29
			// 
			this.label29.Location = new System.Drawing.Point(12, 314);
			this.label29.AutoSize = true;
			this.label29.Text = "Axys:";
			this.label29.Name = "label29";
			// 
			// panel1
			// 
			this.panel1.Name = "panel1";
			// 
			// tChartGradient
			// 
			this.tChartGradient.Location = new System.Drawing.Point(12, 416);
			this.tChartGradient.Size = new System.Drawing.Size(350, 60);
			this.tChartGradient.Name = "tChartGradient";
			// 
			// checkBoxGradient
			// 
			this.checkBoxGradient.Location = new System.Drawing.Point(240, 4);
			this.checkBoxGradient.AutoSize = true;
			this.checkBoxGradient.Text = "Gradient";
			this.checkBoxGradient.Name = "checkBoxGradient";
			// 
			// buttonResetAllSettings
			// 
			this.buttonResetAllSettings.Location = new System.Drawing.Point(492, 290);
			this.buttonResetAllSettings.Size = new System.Drawing.Size(150, 28);
			this.buttonResetAllSettings.Text = "Reset all settings";
			this.buttonResetAllSettings.Name = "buttonResetAllSettings";
			// 
			// checkBoxSharing
			// 
			this.checkBoxSharing.Location = new System.Drawing.Point(12, 12);
			this.checkBoxSharing.AutoSize = true;
			this.checkBoxSharing.Text = "Use a sharing area";
			this.checkBoxSharing.Name = "checkBoxSharing";
			// 
			// textBoxSharingAreaDir
			// 
			this.textBoxSharingAreaDir.Location = new System.Drawing.Point(140, 40);
			this.textBoxSharingAreaDir.Size = new System.Drawing.Size(460, 22);
			this.textBoxSharingAreaDir.Name = "textBoxSharingAreaDir";
			// 
			// buttonFindShareArea
			// 
			this.buttonFindShareArea.Location = new System.Drawing.Point(610, 38);
			this.buttonFindShareArea.Size = new System.Drawing.Size(90, 26);
			this.buttonFindShareArea.Text = "Browse...";
			this.buttonFindShareArea.Name = "buttonFindShareArea";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.radioButtonAllList);
			this.panel2.Controls.Add(this.radioButtonOnlyMainTicker);
			this.panel2.Location = new System.Drawing.Point(170, 134);
			this.panel2.Size = new System.Drawing.Size(400, 28);
			this.panel2.Name = "panel2";
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.label19);
			this.panel3.Controls.Add(this.radioButtonLight);
			this.panel3.Controls.Add(this.radioButtonDark);
			this.panel3.Controls.Add(this.checkBoxGradient);
			this.panel3.Location = new System.Drawing.Point(12, 8);
			this.panel3.Size = new System.Drawing.Size(700, 28);
			this.panel3.Name = "panel3";
			// 
			// label30
			// 
			this.label30.Location = new System.Drawing.Point(12, 44);
			this.label30.AutoSize = true;
			this.label30.Text = "Sharing directory:";
			this.label30.Name = "label30";
			// 
			// pictureBox5
			// 
			this.pictureBox5.Name = "pictureBox5";
			// 
			// label31
			// 
			this.label31.Location = new System.Drawing.Point(12, 78);
			this.label31.AutoSize = true;
			this.label31.Text = "Portfolio database:";
			this.label31.Name = "label31";
			// 
			// checkBoxSingle
			// 
			this.checkBoxSingle.Location = new System.Drawing.Point(140, 76);
			this.checkBoxSingle.AutoSize = true;
			this.checkBoxSingle.Text = "Single user";
			this.checkBoxSingle.Name = "checkBoxSingle";
			// 
			// checkBoxShowEstimates
			// 
			this.checkBoxShowEstimates.Location = new System.Drawing.Point(12, 12);
			this.checkBoxShowEstimates.AutoSize = true;
			this.checkBoxShowEstimates.Text = "Show estimates";
			this.checkBoxShowEstimates.Name = "checkBoxShowEstimates";
			// 
			// label6
			// 
			this.label6.Name = "label6";
			// 
			// pictureBox15
			// 
			this.pictureBox15.Name = "pictureBox15";
			// 
			// pictureBox16
			// 
			this.pictureBox16.Name = "pictureBox16";
			// 
			// label11
			// 
			this.label11.Name = "label11";
			// 
			// checkBoxStreetConsencus
			// 
			this.checkBoxStreetConsencus.Location = new System.Drawing.Point(12, 38);
			this.checkBoxStreetConsencus.AutoSize = true;
			this.checkBoxStreetConsencus.Text = "Street consensus";
			this.checkBoxStreetConsencus.Name = "checkBoxStreetConsencus";
			// 
			// checkBoxPrintStatistic
			// 
			this.checkBoxPrintStatistic.Location = new System.Drawing.Point(12, 146);
			this.checkBoxPrintStatistic.AutoSize = true;
			this.checkBoxPrintStatistic.Text = "Print statistics";
			this.checkBoxPrintStatistic.Name = "checkBoxPrintStatistic";
			// 
			// pictureBox17
			// 
			this.pictureBox17.Name = "pictureBox17";
			// 
			// label12
			// 
			this.label12.Name = "label12";
			// 
			// checkBoxExel97_2003
			// 
			this.checkBoxExel97_2003.Location = new System.Drawing.Point(12, 250);
			this.checkBoxExel97_2003.AutoSize = true;
			this.checkBoxExel97_2003.Text = "Export to Excel 97-2003 format";
			this.checkBoxExel97_2003.Name = "checkBoxExel97_2003";
			// 
			// pictureBox18
			// 
			this.pictureBox18.Name = "pictureBox18";
			// 
			// label13
			// 
			this.label13.Name = "label13";
			// 
			// checkBoxCustomVariables
			// 
			this.checkBoxCustomVariables.Location = new System.Drawing.Point(12, 224);
			this.checkBoxCustomVariables.AutoSize = true;
			this.checkBoxCustomVariables.Text = "Custom variables";
			this.checkBoxCustomVariables.Name = "checkBoxCustomVariables";
			// 
			// label21
			// 
			this.label21.Name = "label21";
			// 
			// pictureBox11
			// 
			this.pictureBox11.Name = "pictureBox11";
			// 
			// checkBoxShowEps
			// 
			this.checkBoxShowEps.Location = new System.Drawing.Point(12, 64);
			this.checkBoxShowEps.AutoSize = true;
			this.checkBoxShowEps.Text = "Show EPS actual and estimate line";
			this.checkBoxShowEps.Name = "checkBoxShowEps";
			// 
			// cbShowPriceToPerShare
			// 
			this.cbShowPriceToPerShare.Location = new System.Drawing.Point(12, 116);
			this.cbShowPriceToPerShare.AutoSize = true;
			this.cbShowPriceToPerShare.Text = "Show price to per share scale";
			this.cbShowPriceToPerShare.Name = "cbShowPriceToPerShare";
			// 
			// label22
			// 
			this.label22.Name = "label22";
			// 
			// pictureBox20
			// 
			this.pictureBox20.Name = "pictureBox20";
			// 
			// groupBox12
			// 
			this.groupBox12.Controls.Add(this.radioButtonPricePlusDividends);
			this.groupBox12.Controls.Add(this.radioButtonPriceOnly);
			this.groupBox12.Location = new System.Drawing.Point(12, 244);
			this.groupBox12.Size = new System.Drawing.Size(340, 52);
			this.groupBox12.Text = "Price line";
			this.groupBox12.Name = "groupBox12";
			// 
			// radioButtonPricePlusDividends
			// 
			this.radioButtonPricePlusDividends.Location = new System.Drawing.Point(10, 22);
			this.radioButtonPricePlusDividends.AutoSize = true;
			this.radioButtonPricePlusDividends.Text = "Price plus dividends";
			this.radioButtonPricePlusDividends.Name = "radioButtonPricePlusDividends";
			// 
			// radioButtonPriceOnly
			// 
			this.radioButtonPriceOnly.Location = new System.Drawing.Point(180, 22);
			this.radioButtonPriceOnly.AutoSize = true;
			this.radioButtonPriceOnly.Text = "Price only";
			this.radioButtonPriceOnly.Name = "radioButtonPriceOnly";
			// 
			// cbClipChartsRegionByMinMax
			// 
			this.cbClipChartsRegionByMinMax.Location = new System.Drawing.Point(12, 308);
			this.cbClipChartsRegionByMinMax.AutoSize = true;
			this.cbClipChartsRegionByMinMax.Text = "Clip charts region by min and max";
			this.cbClipChartsRegionByMinMax.Name = "cbClipChartsRegionByMinMax";
			// 
			// cbShowRecessionShading
			// 
			this.cbShowRecessionShading.Location = new System.Drawing.Point(12, 334);
			this.cbShowRecessionShading.AutoSize = true;
			this.cbShowRecessionShading.Text = "Show recession shading";
			this.cbShowRecessionShading.Name = "cbShowRecessionShading";
			// 
			// linkLabel1
			// 
			this.linkLabel1.Location = new System.Drawing.Point(240, 336);
			this.linkLabel1.AutoSize = true;
			this.linkLabel1.Text = "Business cycle dates";
			this.linkLabel1.Name = "linkLabel1";
			// 
			// label17
			// 
			this.label17.Name = "label17";
			// 
			// pictureBox19
			// 
			this.pictureBox19.Name = "pictureBox19";
			// 
			// taOverlayIVColorButton
			// 
			this.taOverlayIVColorButton.Location = new System.Drawing.Point(10, 140);
			this.taOverlayIVColorButton.Size = new System.Drawing.Size(120, 26);
			this.taOverlayIVColorButton.Text = "Overlay IV";
			this.taOverlayIVColorButton.Name = "taOverlayIVColorButton";
			// 
			// taOverlayIIIColorButton
			// 
			this.taOverlayIIIColorButton.Location = new System.Drawing.Point(10, 110);
			this.taOverlayIIIColorButton.Size = new System.Drawing.Size(120, 26);
			this.taOverlayIIIColorButton.Text = "Overlay III";
			this.taOverlayIIIColorButton.Name = "taOverlayIIIColorButton";
			// 
			// taOverlayIVlabel
			// 
			this.taOverlayIVlabel.Location = new System.Drawing.Point(8, 126);
			this.taOverlayIVlabel.AutoSize = true;
			this.taOverlayIVlabel.Text = "Overlay IV line";
			this.taOverlayIVlabel.Name = "taOverlayIVlabel";
			// 
			// taOverlayIIIlabel
			// 
			this.taOverlayIIIlabel.Location = new System.Drawing.Point(8, 96);
			this.taOverlayIIIlabel.AutoSize = true;
			this.taOverlayIIIlabel.Text = "Overlay III line";
			this.taOverlayIIIlabel.Name = "taOverlayIIIlabel";
			// 
			// tChartFI
			// 
			this.tChartFI.Location = new System.Drawing.Point(12, 32);
			this.tChartFI.Size = new System.Drawing.Size(700, 200);
			this.tChartFI.Name = "tChartFI";
			// 
			// checkBoxPrintPageNumbers
			// 
			this.checkBoxPrintPageNumbers.Location = new System.Drawing.Point(12, 172);
			this.checkBoxPrintPageNumbers.AutoSize = true;
			this.checkBoxPrintPageNumbers.Text = "Print page numbers";
			this.checkBoxPrintPageNumbers.Name = "checkBoxPrintPageNumbers";
			// 
			// tabPage7
			// 
			this.tabPage7.Controls.Add(this.checkBoxSharing);
			this.tabPage7.Controls.Add(this.label30);
			this.tabPage7.Controls.Add(this.textBoxSharingAreaDir);
			this.tabPage7.Controls.Add(this.buttonFindShareArea);
			this.tabPage7.Controls.Add(this.label31);
			this.tabPage7.Controls.Add(this.checkBoxSingle);
			this.tabPage7.Controls.Add(this.checkBoxZRSAccountComposites);
			this.tabPage7.Controls.Add(this.labelUse1);
			this.tabPage7.Controls.Add(this.panelUse);
			this.tabPage7.AutoScroll = true;
			this.tabPage7.Name = "tabPage7";
			this.tabPage7.Text = "Sharing";
			// 
			// panelUse
			// 
			this.panelUse.Controls.Add(this.radioButton1year);
			this.panelUse.Controls.Add(this.radioButton2Years);
			this.panelUse.Controls.Add(this.radioButton3Year);
			this.panelUse.Controls.Add(this.radioButtonMax);
			this.panelUse.Location = new System.Drawing.Point(12, 164);
			this.panelUse.Size = new System.Drawing.Size(500, 30);
			this.panelUse.Name = "panelUse";
			// 
			// radioButtonMax
			// 
			this.radioButtonMax.Location = new System.Drawing.Point(300, 4);
			this.radioButtonMax.AutoSize = true;
			this.radioButtonMax.Text = "Maximum";
			this.radioButtonMax.Name = "radioButtonMax";
			// 
			// radioButton3Year
			// 
			this.radioButton3Year.Location = new System.Drawing.Point(200, 4);
			this.radioButton3Year.AutoSize = true;
			this.radioButton3Year.Text = "3 years";
			this.radioButton3Year.Name = "radioButton3Year";
			// 
			// radioButton2Years
			// 
			this.radioButton2Years.Location = new System.Drawing.Point(100, 4);
			this.radioButton2Years.AutoSize = true;
			this.radioButton2Years.Text = "2 years";
			this.radioButton2Years.Name = "radioButton2Years";
			// 
			// radioButton1year
			// 
			this.radioButton1year.Location = new System.Drawing.Point(0, 4);
			this.radioButton1year.AutoSize = true;
			this.radioButton1year.Text = "1 year";
			this.radioButton1year.Name = "radioButton1year";
			// 
			// labelUse1
			// 
			this.labelUse1.Location = new System.Drawing.Point(12, 140);
			this.labelUse1.Size = new System.Drawing.Size(700, 20);
			this.labelUse1.Text = "";
			this.labelUse1.Name = "labelUse1";
			this.labelUse1.AutoSize = false;
			// 
			// label23
			// 
			this.label23.Name = "label23";
			// 
			// checkBoxLineCaptions
			// 
			this.checkBoxLineCaptions.Location = new System.Drawing.Point(12, 142);
			this.checkBoxLineCaptions.AutoSize = true;
			this.checkBoxLineCaptions.Text = "Show line captions";
			this.checkBoxLineCaptions.Name = "checkBoxLineCaptions";
			// 
			// label24
			// 
			this.label24.Name = "label24";
			// 
			// groupBox11
			// 
			this.groupBox11.Controls.Add(this.panelMeanMedian);
			this.groupBox11.Controls.Add(this.ovMeanMedianRegTrend);
			this.groupBox11.Location = new System.Drawing.Point(12, 352);
			this.groupBox11.Size = new System.Drawing.Size(350, 58);
			this.groupBox11.Text = "Mean, median, regression";
			this.groupBox11.Name = "groupBox11";
			// 
			// ovMeanMedianRegTrend
			// 
			this.ovMeanMedianRegTrend.Location = new System.Drawing.Point(10, 20);
			this.ovMeanMedianRegTrend.Size = new System.Drawing.Size(120, 26);
			this.ovMeanMedianRegTrend.Text = "Trend";
			this.ovMeanMedianRegTrend.Name = "ovMeanMedianRegTrend";
			// 
			// panelMeanMedian
			// 
			this.panelMeanMedian.Controls.Add(this.ovMeanMedianRegTrendLabel);
			this.panelMeanMedian.Location = new System.Drawing.Point(140, 20);
			this.panelMeanMedian.Size = new System.Drawing.Size(200, 30);
			this.panelMeanMedian.Name = "panelMeanMedian";
			// 
			// ovMeanMedianRegTrendLabel
			// 
			this.ovMeanMedianRegTrendLabel.Location = new System.Drawing.Point(8, 6);
			this.ovMeanMedianRegTrendLabel.AutoSize = true;
			this.ovMeanMedianRegTrendLabel.Text = "Trend line";
			this.ovMeanMedianRegTrendLabel.Name = "ovMeanMedianRegTrendLabel";
			// 
			// label25
			// 
			this.label25.Name = "label25";
			// 
			// groupBox13
			// 
			this.groupBox13.Controls.Add(this.radioButtonRelativeIndex);
			this.groupBox13.Controls.Add(this.radioButtonRelativeRatio);
			this.groupBox13.Location = new System.Drawing.Point(372, 244);
			this.groupBox13.Size = new System.Drawing.Size(340, 52);
			this.groupBox13.Text = "Relative charts";
			this.groupBox13.Name = "groupBox13";
			// 
			// radioButtonRelativeIndex
			// 
			this.radioButtonRelativeIndex.Location = new System.Drawing.Point(10, 22);
			this.radioButtonRelativeIndex.AutoSize = true;
			this.radioButtonRelativeIndex.Text = "Index";
			this.radioButtonRelativeIndex.Name = "radioButtonRelativeIndex";
			// 
			// radioButtonRelativeRatio
			// 
			this.radioButtonRelativeRatio.Location = new System.Drawing.Point(180, 22);
			this.radioButtonRelativeRatio.AutoSize = true;
			this.radioButtonRelativeRatio.Text = "Ratio";
			this.radioButtonRelativeRatio.Name = "radioButtonRelativeRatio";
			// 
			// checkBoxCompanyOverviewEPS10
			// 
			this.checkBoxCompanyOverviewEPS10.Location = new System.Drawing.Point(12, 90);
			this.checkBoxCompanyOverviewEPS10.AutoSize = true;
			this.checkBoxCompanyOverviewEPS10.Text = "Company overview: 10 years of EPS";
			this.checkBoxCompanyOverviewEPS10.Name = "checkBoxCompanyOverviewEPS10";
			// 
			// label32
			// 
			this.label32.Name = "label32";
			// 
			// pictureBox21
			// 
			this.pictureBox21.Name = "pictureBox21";
			// 
			// tabPage8
			// 
			this.tabPage8.Controls.Add(this.labelF1);
			this.tabPage8.Controls.Add(this.userBoxF1);
			this.tabPage8.Controls.Add(this.buttonF1);
			this.tabPage8.Controls.Add(this.buttonClearF1);
			this.tabPage8.Controls.Add(this.labelF2);
			this.tabPage8.Controls.Add(this.userBoxF2);
			this.tabPage8.Controls.Add(this.buttonF2);
			this.tabPage8.Controls.Add(this.buttonClearF2);
			this.tabPage8.Controls.Add(this.labelF3);
			this.tabPage8.Controls.Add(this.userBoxF3);
			this.tabPage8.Controls.Add(this.buttonF3);
			this.tabPage8.Controls.Add(this.buttonClearF3);
			this.tabPage8.Controls.Add(this.labelF4);
			this.tabPage8.Controls.Add(this.userBoxF4);
			this.tabPage8.Controls.Add(this.buttonF4);
			this.tabPage8.Controls.Add(this.buttonClearF4);
			this.tabPage8.Controls.Add(this.labelF5);
			this.tabPage8.Controls.Add(this.userBoxF5);
			this.tabPage8.Controls.Add(this.buttonF5);
			this.tabPage8.Controls.Add(this.buttonClearF5);
			this.tabPage8.Controls.Add(this.labelF6);
			this.tabPage8.Controls.Add(this.userBoxF6);
			this.tabPage8.Controls.Add(this.buttonF6);
			this.tabPage8.Controls.Add(this.buttonClearF6);
			this.tabPage8.Controls.Add(this.labelF7);
			this.tabPage8.Controls.Add(this.userBoxF7);
			this.tabPage8.Controls.Add(this.buttonF7);
			this.tabPage8.Controls.Add(this.buttonClearF7);
			this.tabPage8.Controls.Add(this.labelF8);
			this.tabPage8.Controls.Add(this.userBoxF8);
			this.tabPage8.Controls.Add(this.buttonF8);
			this.tabPage8.Controls.Add(this.buttonClearF8);
			this.tabPage8.Controls.Add(this.labelF9);
			this.tabPage8.Controls.Add(this.userBoxF9);
			this.tabPage8.Controls.Add(this.buttonF9);
			this.tabPage8.Controls.Add(this.buttonClearF9);
			this.tabPage8.Controls.Add(this.labelF10);
			this.tabPage8.Controls.Add(this.userBoxF10);
			this.tabPage8.Controls.Add(this.buttonF10);
			this.tabPage8.Controls.Add(this.buttonClearF10);
			this.tabPage8.Controls.Add(this.labelF11);
			this.tabPage8.Controls.Add(this.userBoxF11);
			this.tabPage8.Controls.Add(this.buttonF11);
			this.tabPage8.Controls.Add(this.buttonClearF11);
			this.tabPage8.Controls.Add(this.labelF12);
			this.tabPage8.Controls.Add(this.userBoxF12);
			this.tabPage8.Controls.Add(this.buttonF15);
			this.tabPage8.Controls.Add(this.buttonClearF12);
			this.tabPage8.Controls.Add(this.buttonClearAllHot);
			this.tabPage8.AutoScroll = true;
			this.tabPage8.Name = "tabPage8";
			this.tabPage8.Text = "Hot Keys";
			// 
			// labelF12
			// 
			this.labelF12.Location = new System.Drawing.Point(12, 370);
			this.labelF12.AutoSize = true;
			this.labelF12.Text = "F12";
			this.labelF12.Name = "labelF12";
			// 
			// userBoxF12
			// 
			this.userBoxF12.Location = new System.Drawing.Point(60, 366);
			this.userBoxF12.Size = new System.Drawing.Size(460, 22);
			this.userBoxF12.Name = "userBoxF12";
			// 
			// buttonF15
			// 
			this.buttonF15.Location = new System.Drawing.Point(530, 364);
			this.buttonF15.Size = new System.Drawing.Size(90, 26);
			this.buttonF15.Text = "Select...";
			this.buttonF15.Name = "buttonF15";
			// 
			// labelF11
			// 
			this.labelF11.Location = new System.Drawing.Point(12, 338);
			this.labelF11.AutoSize = true;
			this.labelF11.Text = "F11";
			this.labelF11.Name = "labelF11";
			// 
			// userBoxF11
			// 
			this.userBoxF11.Location = new System.Drawing.Point(60, 334);
			this.userBoxF11.Size = new System.Drawing.Size(460, 22);
			this.userBoxF11.Name = "userBoxF11";
			// 
			// buttonF11
			// 
			this.buttonF11.Location = new System.Drawing.Point(530, 332);
			this.buttonF11.Size = new System.Drawing.Size(90, 26);
			this.buttonF11.Text = "Select...";
			this.buttonF11.Name = "buttonF11";
			// 
			// labelF10
			// 
			this.labelF10.Location = new System.Drawing.Point(12, 306);
			this.labelF10.AutoSize = true;
			this.labelF10.Text = "F10";
			this.labelF10.Name = "labelF10";
			// 
			// userBoxF10
			// 
			this.userBoxF10.Location = new System.Drawing.Point(60, 302);
			this.userBoxF10.Size = new System.Drawing.Size(460, 22);
			this.userBoxF10.Name = "userBoxF10";
			// 
			// buttonF10
			// 
			this.buttonF10.Location = new System.Drawing.Point(530, 300);
			this.buttonF10.Size = new System.Drawing.Size(90, 26);
			this.buttonF10.Text = "Select...";
			this.buttonF10.Name = "buttonF10";
			// 
			// labelF9
			// 
			this.labelF9.Location = new System.Drawing.Point(12, 274);
			this.labelF9.AutoSize = true;
			this.labelF9.Text = "F9";
			this.labelF9.Name = "labelF9";
			// 
			// userBoxF9
			// 
			this.userBoxF9.Location = new System.Drawing.Point(60, 270);
			this.userBoxF9.Size = new System.Drawing.Size(460, 22);
			this.userBoxF9.Name = "userBoxF9";
			// 
			// buttonF9
			// 
			this.buttonF9.Location = new System.Drawing.Point(530, 268);
			this.buttonF9.Size = new System.Drawing.Size(90, 26);
			this.buttonF9.Text = "Select...";
			this.buttonF9.Name = "buttonF9";
			// 
			// labelF8
			// 
			this.labelF8.Location = new System.Drawing.Point(12, 242);
			this.labelF8.AutoSize = true;
			this.labelF8.Text = "F8";
			this.labelF8.Name = "labelF8";
			// 
			// userBoxF8
			// 
			this.userBoxF8.Location = new System.Drawing.Point(60, 238);
			this.userBoxF8.Size = new System.Drawing.Size(460, 22);
			this.userBoxF8.Name = "userBoxF8";
			// 
			// buttonF8
			// 
			this.buttonF8.Location = new System.Drawing.Point(530, 236);
			this.buttonF8.Size = new System.Drawing.Size(90, 26);
			this.buttonF8.Text = "Select...";
			this.buttonF8.Name = "buttonF8";
			// 
			// labelF7
			// 
			this.labelF7.Location = new System.Drawing.Point(12, 210);
			this.labelF7.AutoSize = true;
			this.labelF7.Text = "F7";
			this.labelF7.Name = "labelF7";
			// 
			// userBoxF7
			// 
			this.userBoxF7.Location = new System.Drawing.Point(60, 206);
			this.userBoxF7.Size = new System.Drawing.Size(460, 22);
			this.userBoxF7.Name = "userBoxF7";
			// 
			// buttonF7
			// 
			this.buttonF7.Location = new System.Drawing.Point(530, 204);
			this.buttonF7.Size = new System.Drawing.Size(90, 26);
			this.buttonF7.Text = "Select...";
			this.buttonF7.Name = "buttonF7";
			// 
			// labelF6
			// 
			this.labelF6.Location = new System.Drawing.Point(12, 178);
			this.labelF6.AutoSize = true;
			this.labelF6.Text = "F6";
			this.labelF6.Name = "labelF6";
			// 
			// userBoxF6
			// 
			this.userBoxF6.Location = new System.Drawing.Point(60, 174);
			this.userBoxF6.Size = new System.Drawing.Size(460, 22);
			this.userBoxF6.Name = "userBoxF6";
			// 
			// buttonF6
			// 
			this.buttonF6.Location = new System.Drawing.Point(530, 172);
			this.buttonF6.Size = new System.Drawing.Size(90, 26);
			this.buttonF6.Text = "Select...";
			this.buttonF6.Name = "buttonF6";
			// 
			// labelF5
			// 
			this.labelF5.Location = new System.Drawing.Point(12, 146);
			this.labelF5.AutoSize = true;
			this.labelF5.Text = "F5";
			this.labelF5.Name = "labelF5";
			// 
			// userBoxF5
			// 
			this.userBoxF5.Location = new System.Drawing.Point(60, 142);
			this.userBoxF5.Size = new System.Drawing.Size(460, 22);
			this.userBoxF5.Name = "userBoxF5";
			// 
			// buttonF5
			// 
			this.buttonF5.Location = new System.Drawing.Point(530, 140);
			this.buttonF5.Size = new System.Drawing.Size(90, 26);
			this.buttonF5.Text = "Select...";
			this.buttonF5.Name = "buttonF5";
			// 
			// labelF4
			// 
			this.labelF4.Location = new System.Drawing.Point(12, 114);
			this.labelF4.AutoSize = true;
			this.labelF4.Text = "F4";
			this.labelF4.Name = "labelF4";
			// 
			// userBoxF4
			// 
			this.userBoxF4.Location = new System.Drawing.Point(60, 110);
			this.userBoxF4.Size = new System.Drawing.Size(460, 22);
			this.userBoxF4.Name = "userBoxF4";
			// 
			// buttonF4
			// 
			this.buttonF4.Location = new System.Drawing.Point(530, 108);
			this.buttonF4.Size = new System.Drawing.Size(90, 26);
			this.buttonF4.Text = "Select...";
			this.buttonF4.Name = "buttonF4";
			// 
			// labelF3
			// 
			this.labelF3.Location = new System.Drawing.Point(12, 82);
			this.labelF3.AutoSize = true;
			this.labelF3.Text = "F3";
			this.labelF3.Name = "labelF3";
			// 
			// userBoxF3
			// 
			this.userBoxF3.Location = new System.Drawing.Point(60, 78);
			this.userBoxF3.Size = new System.Drawing.Size(460, 22);
			this.userBoxF3.Name = "userBoxF3";
			// 
			// buttonF3
			// 
			this.buttonF3.Location = new System.Drawing.Point(530, 76);
			this.buttonF3.Size = new System.Drawing.Size(90, 26);
			this.buttonF3.Text = "Select...";
			this.buttonF3.Name = "buttonF3";
			// 
			// labelF2
			// 
			this.labelF2.Location = new System.Drawing.Point(12, 50);
			this.labelF2.AutoSize = true;
			this.labelF2.Text = "F2";
			this.labelF2.Name = "labelF2";
			// 
			// userBoxF2
			// 
			this.userBoxF2.Location = new System.Drawing.Point(60, 46);
			this.userBoxF2.Size = new System.Drawing.Size(460, 22);
			this.userBoxF2.Name = "userBoxF2";
			// 
			// buttonF2
			// 
			this.buttonF2.Location = new System.Drawing.Point(530, 44);
			this.buttonF2.Size = new System.Drawing.Size(90, 26);
			this.buttonF2.Text = "Select...";
			this.buttonF2.Name = "buttonF2";
			// 
			// labelF1
			// 
			this.labelF1.Location = new System.Drawing.Point(12, 18);
			this.labelF1.AutoSize = true;
			this.labelF1.Text = "F1";
			this.labelF1.Name = "labelF1";
			// 
			// userBoxF1
			// 
			this.userBoxF1.Location = new System.Drawing.Point(60, 14);
			this.userBoxF1.Size = new System.Drawing.Size(460, 22);
			this.userBoxF1.Name = "userBoxF1";
			// 
			// buttonF1
			// 
			this.buttonF1.Location = new System.Drawing.Point(530, 12);
			this.buttonF1.Size = new System.Drawing.Size(90, 26);
			this.buttonF1.Text = "Select...";
			this.buttonF1.Name = "buttonF1";
			// 
			// buttonClearF12
			// 
			this.buttonClearF12.Location = new System.Drawing.Point(630, 364);
			this.buttonClearF12.Size = new System.Drawing.Size(70, 26);
			this.buttonClearF12.Text = "Clear";
			this.buttonClearF12.Name = "buttonClearF12";
			// 
			// buttonClearF11
			// 
			this.buttonClearF11.Location = new System.Drawing.Point(630, 332);
			this.buttonClearF11.Size = new System.Drawing.Size(70, 26);
			this.buttonClearF11.Text = "Clear";
			this.buttonClearF11.Name = "buttonClearF11";
			// 
			// buttonClearF10
			// 
			this.buttonClearF10.Location = new System.Drawing.Point(630, 300);
			this.buttonClearF10.Size = new System.Drawing.Size(70, 26);
			this.buttonClearF10.Text = "Clear";
			this.buttonClearF10.Name = "buttonClearF10";
			// 
			// buttonClearF9
			// 
			this.buttonClearF9.Location = new System.Drawing.Point(630, 268);
			this.buttonClearF9.Size = new System.Drawing.Size(70, 26);
			this.buttonClearF9.Text = "Clear";
			this.buttonClearF9.Name = "buttonClearF9";
			// 
			// buttonClearF8
			// 
			this.buttonClearF8.Location = new System.Drawing.Point(630, 236);
			this.buttonClearF8.Size = new System.Drawing.Size(70, 26);
			this.buttonClearF8.Text = "Clear";
			this.buttonClearF8.Name = "buttonClearF8";
			// 
			// buttonClearF7
			// 
			this.buttonClearF7.Location = new System.Drawing.Point(630, 204);
			this.buttonClearF7.Size = new System.Drawing.Size(70, 26);
			this.buttonClearF7.Text = "Clear";
			this.buttonClearF7.Name = "buttonClearF7";
			// 
			// buttonClearF6
			// 
			this.buttonClearF6.Location = new System.Drawing.Point(630, 172);
			this.buttonClearF6.Size = new System.Drawing.Size(70, 26);
			this.buttonClearF6.Text = "Clear";
			this.buttonClearF6.Name = "buttonClearF6";
			// 
			// buttonClearF5
			// 
			this.buttonClearF5.Location = new System.Drawing.Point(630, 140);
			this.buttonClearF5.Size = new System.Drawing.Size(70, 26);
			this.buttonClearF5.Text = "Clear";
			this.buttonClearF5.Name = "buttonClearF5";
			// 
			// buttonClearF4
			// 
			this.buttonClearF4.Location = new System.Drawing.Point(630, 108);
			this.buttonClearF4.Size = new System.Drawing.Size(70, 26);
			this.buttonClearF4.Text = "Clear";
			this.buttonClearF4.Name = "buttonClearF4";
			// 
			// buttonClearF3
			// 
			this.buttonClearF3.Location = new System.Drawing.Point(630, 76);
			this.buttonClearF3.Size = new System.Drawing.Size(70, 26);
			this.buttonClearF3.Text = "Clear";
			this.buttonClearF3.Name = "buttonClearF3";
			// 
			// buttonClearF2
			// 
			this.buttonClearF2.Location = new System.Drawing.Point(630, 44);
			this.buttonClearF2.Size = new System.Drawing.Size(70, 26);
			this.buttonClearF2.Text = "Clear";
			this.buttonClearF2.Name = "buttonClearF2";
			// 
			// buttonClearF1
			// 
			this.buttonClearF1.Location = new System.Drawing.Point(630, 12);
			this.buttonClearF1.Size = new System.Drawing.Size(70, 26);
			this.buttonClearF1.Text = "Clear";
			this.buttonClearF1.Name = "buttonClearF1";
			// 
			// buttonClearAllHot
			// 
			this.buttonClearAllHot.Location = new System.Drawing.Point(630, 398);
			this.buttonClearAllHot.Size = new System.Drawing.Size(70, 26);
			this.buttonClearAllHot.Text = "Clear all";
			this.buttonClearAllHot.Name = "buttonClearAllHot";
			// 
			// fontHeadertextBox
			// 
			this.fontHeadertextBox.Location = new System.Drawing.Point(450, 56);
			this.fontHeadertextBox.Size = new System.Drawing.Size(160, 22);
			this.fontHeadertextBox.Name = "fontHeadertextBox";
			// 
			// HFCustomradioButton
			// 
			this.HFCustomradioButton.Location = new System.Drawing.Point(120, 22);
			this.HFCustomradioButton.AutoSize = true;
			this.HFCustomradioButton.Text = "Custom";
			this.HFCustomradioButton.Name = "HFCustomradioButton";
			// 
			// HFStandardradioButton
			// 
			this.HFStandardradioButton.Location = new System.Drawing.Point(10, 22);
			this.HFStandardradioButton.AutoSize = true;
			this.HFStandardradioButton.Text = "Standard";
			this.HFStandardradioButton.Name = "HFStandardradioButton";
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
			this.AcceptButton = this.okUltraButton;
			this.CancelButton = this.cancelultraButton;
			this.ClientSize = new System.Drawing.Size(760, 560);
			this.Controls.Add(this.optionsTabControl);
			this.Controls.Add(this.actionPanel);
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Options";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Options";
			this.actionPanel.ResumeLayout(false);
			this.optionsTabControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
