/*
 * Builds the performance-measurement screen as a grid holding the run button, the portfolio and
 * ETF/MF picker, the benchmark and analysis-period panel, and six charts. InitializeComponent
 * creates every control, places it in its panel or grid cell and wires its events to the class's
 * handlers. Before each chart is placed it gets the shared bevel defaults through SetChartBevels,
 * which calls SetDefaultBevel for every bevelled part. Button images come from one ImageList
 * loaded from the form's resources, and each button picks its image by key. Every ImageKey must
 * therefore match a name given with SetKeyName.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Infragistics.Win.UltraWinExplorerBar;

namespace PMReports
{
    public partial class CreateEditPerfMeas : CreateEditBaseReport
    {
        /// <summary>
        /// Owns the ImageList and ToolTip created with it, so disposing this container releases
        /// them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Column 0 holds the run button and the two left panels, column 1 is empty, and columns 2
        /// to 4 hold the charts, three in the upper band and three in the lower.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel;
        private Panel pnlClientPortfolios;
        private Panel pnlPortfolios;
        private Panel pnlDates;
        private Label lblFrom;
        private ComboBox cmbYearFrom;
        private ComboBox cmbMonthFrom;
        /// <summary>
        /// Starts disabled, as do the add, delete, up and down buttons; nothing in this method
        /// enables them.
        /// </summary>
        private Button cmdRun;
        private Label lblClientName;
        /// <summary>
        /// This combo and cmbPortfolioCodes share AdjustWidthComboBox_DropDown for their DropDown
        /// event.
        /// </summary>
        private ComboBox cmbClientNames;
        private Label lblPortCode;
        private ComboBox cmbPortfolioCodes;
        private Panel pnlBenchmark;
        private Label lblBenchmark;
        private Button cmdDeletePortfolio;
        private Button cmdAddPortfolio;
        /// <summary>
        /// All six charts send AfterDraw to the same handler, so that handler runs for whichever
        /// chart raised it.
        /// </summary>
        private ReportChartPerfMeas chrtManagerPerf;
        private ReportChartPerfMeas chrtCalendarYearReturn;
        private ReportChartPerfMeas chrtRiskReturn;
        private ReportChartPerfMeas chrtUpsideDownside;
        private ReportChartPerfMeas chrtMultiStatistic;
        private ListBox lstPortfolios;
        private ReportChartPerfMeas chrtManagerVsBenchmark;
        private TextBox txtBenchmark;
        private Panel pnlIndexes;
        private Button cmdUpPortfolio;
        private Button cmdDownPortfolio;
        private Button cmdIndexes;
        private Button cmdClear;
        private Label lblTi;
        private ComboBox cmbYearTo;
        private ComboBox cmbMonthTo;
        private TextBox txtPortNickName;
        private Label lblNickName;
        private Label pblPortfolioName;
        private ToolTip toolListBoxTip;
        /// <summary>
        /// Created disabled, so it only shows text that code puts in it.
        /// </summary>
        private TextBox txtDates;
        private Label lblDates;
        /// <summary>
        /// Images are addressed by key, so renaming a key breaks every button whose ImageKey uses
        /// the old name.
        /// </summary>
        private ImageList imageButtons;
        private TextBox txtETFMF;
        private Button cmdBenchIndexes;
        /// <summary>
        /// Starts disabled, while cmdBenchIndexes and cmdBenchEtfMf start enabled.
        /// </summary>
        private Button cmdBenchPortfolio;
        private Button cmdBenchEtfMf;
        /// <summary>
        /// Starts hidden and sits just below txtETFMF inside pnlIndexes.
        /// </summary>
        private ListBox lstETFMFSugestions;
        /// <summary>
        /// Holds "ETF:" and "MF:" as items 0 and 1; it is a drop-down list, so nothing else can be
        /// typed.
        /// </summary>
        private ComboBox cmbETFMF;
        private Button cmdAddETFMF;
        private Panel panel1;
        private Panel panel2;
        /// <summary>
        /// Shares pnlDates with rbMostRecent, so checking one clears the other; Most Recent starts
        /// checked.
        /// </summary>
        private RadioButton rbTo;
        private RadioButton rbMostRecent;
        private Label lpbPeriod;
        private Button AddETFMFList;
        /// <summary>
        /// Offers text files first and all files as the second filter choice.
        /// </summary>
        private OpenFileDialog dlgOpenFile;

        /// <summary>
        /// Sets each bevel color both as a Color and as an ARGB hex string, and the two forms must
        /// stay equal. For example, 128,128,128 with full alpha is "FF808080".
        /// </summary>
        private static void SetDefaultBevel(Steema.TeeChart.Drawing.Shape shape)
        {
            shape.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
            shape.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
            shape.Bevel.StringColorOne = "FFFFFFFF";
            shape.Bevel.StringColorTwo = "FF808080";
        }

        /// <summary>
        /// Gives every bevelled part of a chart the same default bevel colors, so the six charts on
        /// this screen look alike.
        /// </summary>
        private static void SetChartBevels(ReportChartPerfMeas chart)
        {
            // Covers all six axes, including the depth axes, which are used only when the chart is
            // drawn in 3D.
            Steema.TeeChart.Axis[] axes =
            {
                chart.Axes.Bottom, chart.Axes.Depth, chart.Axes.DepthTop,
                chart.Axes.Left, chart.Axes.Right, chart.Axes.Top
            };
            // Labels and Title of every axis get the same bevel.
            foreach (Steema.TeeChart.Axis axis in axes)
            {
                SetDefaultBevel(axis.Labels);
                SetDefaultBevel(axis.Title);
            }
            // Depth axes show series titles instead of numeric labels.
            chart.Axes.Depth.LabelsAsSeriesTitles = true;
            chart.Axes.DepthTop.LabelsAsSeriesTitles = true;
            SetDefaultBevel(chart.Footer);
            SetDefaultBevel(chart.Header);
            SetDefaultBevel(chart.Legend);
            SetDefaultBevel(chart.Legend.Title);
            SetDefaultBevel(chart.Panel);
            SetDefaultBevel(chart.SubFooter);
            SetDefaultBevel(chart.SubHeader);
            SetDefaultBevel(chart.Walls.Back);
            SetDefaultBevel(chart.Walls.Bottom);
            SetDefaultBevel(chart.Walls.Left);
            SetDefaultBevel(chart.Walls.Right);
        }

        /// <summary>
        /// Builds the grid in designer style: layout is suspended on every container before
        /// children are placed and resumed only after all settings, so docking and row spans are
        /// computed once. Column percentages sum to about 100 (21.23 + 0.10 + 3 × 26.22), and the
        /// second column is a near-zero spacer. Charts in the upper band span rows 0 to 2 and those
        /// in the lower band span rows 3 and 4.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateEditPerfMeas));
            tableLayoutPanel = new TableLayoutPanel();
            pnlPortfolios = new Panel();
            pnlIndexes = new Panel();
            AddETFMFList = new Button();
            cmbETFMF = new ComboBox();
            cmdDownPortfolio = new Button();
            imageButtons = new ImageList(components);
            cmdAddETFMF = new Button();
            cmdUpPortfolio = new Button();
            lstETFMFSugestions = new ListBox();
            cmdClear = new Button();
            txtETFMF = new TextBox();
            cmdDeletePortfolio = new Button();
            cmdIndexes = new Button();
            pnlClientPortfolios = new Panel();
            txtDates = new TextBox();
            lblDates = new Label();
            lblNickName = new Label();
            txtPortNickName = new TextBox();
            pblPortfolioName = new Label();
            cmdAddPortfolio = new Button();
            cmbPortfolioCodes = new ComboBox();
            lblPortCode = new Label();
            cmbClientNames = new ComboBox();
            lblClientName = new Label();
            chrtManagerPerf = new ReportChartPerfMeas();
            chrtManagerVsBenchmark = new ReportChartPerfMeas();
            chrtCalendarYearReturn = new ReportChartPerfMeas();
            cmdRun = new Button();
            chrtRiskReturn = new ReportChartPerfMeas();
            chrtUpsideDownside = new ReportChartPerfMeas();
            chrtMultiStatistic = new ReportChartPerfMeas();
            pnlBenchmark = new Panel();
            cmdBenchEtfMf = new Button();
            cmdBenchPortfolio = new Button();
            cmdBenchIndexes = new Button();
            txtBenchmark = new TextBox();
            lblBenchmark = new Label();
            pnlDates = new Panel();
            rbTo = new RadioButton();
            rbMostRecent = new RadioButton();
            lpbPeriod = new Label();
            cmbYearTo = new ComboBox();
            cmbMonthTo = new ComboBox();
            lblTi = new Label();
            cmbYearFrom = new ComboBox();
            cmbMonthFrom = new ComboBox();
            lblFrom = new Label();
            lstPortfolios = new ListBox();
            toolListBoxTip = new ToolTip(components);
            dlgOpenFile = new OpenFileDialog();
            tableLayoutPanel.SuspendLayout();
            pnlPortfolios.SuspendLayout();
            pnlIndexes.SuspendLayout();
            pnlClientPortfolios.SuspendLayout();
            pnlBenchmark.SuspendLayout();
            pnlDates.SuspendLayout();
            SuspendLayout();
            // tableLayoutPanel
            tableLayoutPanel.ColumnCount = 5;
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 21.22708f));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 0.1048044f));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 26.22271f));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 26.22271f));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 26.22271f));
            tableLayoutPanel.Controls.Add(pnlPortfolios, 0, 1);
            tableLayoutPanel.Controls.Add(chrtManagerPerf, 2, 0);
            tableLayoutPanel.Controls.Add(chrtManagerVsBenchmark, 2, 3);
            tableLayoutPanel.Controls.Add(chrtCalendarYearReturn, 3, 0);
            tableLayoutPanel.Controls.Add(cmdRun, 0, 0);
            tableLayoutPanel.Controls.Add(chrtRiskReturn, 3, 3);
            tableLayoutPanel.Controls.Add(chrtUpsideDownside, 4, 0);
            tableLayoutPanel.Controls.Add(chrtMultiStatistic, 4, 3);
            tableLayoutPanel.Controls.Add(pnlBenchmark, 0, 3);
            tableLayoutPanel.Dock = DockStyle.Fill;
            tableLayoutPanel.Location = new Point(0, 0);
            tableLayoutPanel.Name = "tableLayoutPanel";
            tableLayoutPanel.RowCount = 5;
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 4.469928f));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 36.32942f));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 9.934114f));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 39.33574f));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 9.930795f));
            tableLayoutPanel.Size = new Size(1517, 610);
            tableLayoutPanel.TabIndex = 0;
            // pnlPortfolios
            pnlPortfolios.Controls.Add(pnlIndexes);
            pnlPortfolios.Controls.Add(pnlClientPortfolios);
            pnlPortfolios.Dock = DockStyle.Fill;
            pnlPortfolios.Location = new Point(3, 30);
            pnlPortfolios.Name = "pnlPortfolios";
            tableLayoutPanel.SetRowSpan(pnlPortfolios, 2);
            pnlPortfolios.Size = new Size(316, 275);
            pnlPortfolios.TabIndex = 10;
            // pnlIndexes
            pnlIndexes.Controls.Add(AddETFMFList);
            pnlIndexes.Controls.Add(cmbETFMF);
            pnlIndexes.Controls.Add(cmdDownPortfolio);
            pnlIndexes.Controls.Add(cmdAddETFMF);
            pnlIndexes.Controls.Add(cmdUpPortfolio);
            pnlIndexes.Controls.Add(lstETFMFSugestions);
            pnlIndexes.Controls.Add(cmdClear);
            pnlIndexes.Controls.Add(txtETFMF);
            pnlIndexes.Controls.Add(cmdDeletePortfolio);
            pnlIndexes.Controls.Add(cmdIndexes);
            pnlIndexes.Dock = DockStyle.Bottom;
            pnlIndexes.Location = new Point(0, 112);
            pnlIndexes.Name = "pnlIndexes";
            pnlIndexes.Size = new Size(316, 163);
            pnlIndexes.TabIndex = 10;
            // AddETFMFList
            AddETFMFList.Location = new Point(1, 112);
            AddETFMFList.Name = "AddETFMFList";
            AddETFMFList.Size = new Size(264, 26);
            AddETFMFList.TabIndex = 38;
            AddETFMFList.Text = "Add ETFs/MFs from List";
            AddETFMFList.UseVisualStyleBackColor = true;
            AddETFMFList.Click += new EventHandler(AddETFMFList_Click);
            // cmbETFMF
            cmbETFMF.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbETFMF.FormattingEnabled = true;
            cmbETFMF.Items.AddRange(new object[] { "ETF:", "MF:" });
            cmbETFMF.Location = new Point(3, 4);
            cmbETFMF.MaxDropDownItems = 2;
            cmbETFMF.Name = "cmbETFMF";
            cmbETFMF.Size = new Size(46, 21);
            cmbETFMF.TabIndex = 37;
            cmbETFMF.SelectedIndexChanged += new EventHandler(cmbETFMF_SelectedIndexChanged);
            // cmdDownPortfolio
            cmdDownPortfolio.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cmdDownPortfolio.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            cmdDownPortfolio.Enabled = false;
            cmdDownPortfolio.FlatAppearance.BorderSize = 0;
            cmdDownPortfolio.FlatStyle = FlatStyle.Flat;
            cmdDownPortfolio.ImageKey = "Global Navigation ZRS5-1a-active-expand.bmp";
            cmdDownPortfolio.ImageList = imageButtons;
            cmdDownPortfolio.Location = new Point(142, 139);
            cmdDownPortfolio.Name = "cmdDownPortfolio";
            cmdDownPortfolio.Size = new Size(24, 24);
            cmdDownPortfolio.TabIndex = 33;
            cmdDownPortfolio.UseVisualStyleBackColor = true;
            cmdDownPortfolio.Click += new EventHandler(cmdDownPortfolio_Click);
            // imageButtons
            imageButtons.ImageStream = (ImageListStreamer)resources.GetObject("imageButtons.ImageStream");
            imageButtons.TransparentColor = Color.Transparent;
            imageButtons.Images.SetKeyName(0, "Plus");
            imageButtons.Images.SetKeyName(1, "Minus.ico");
            imageButtons.Images.SetKeyName(2, "Apply2.ico");
            imageButtons.Images.SetKeyName(3, "Clear1.ico");
            imageButtons.Images.SetKeyName(4, "Global Navigation ZRS5-1a-active-forward.bmp");
            imageButtons.Images.SetKeyName(5, "Indexes.png");
            imageButtons.Images.SetKeyName(6, "Global Navigation ZRS5-1a-active-hide1.bmp");
            imageButtons.Images.SetKeyName(7, "Global Navigation ZRS5-1a-active-expand.bmp");
            // cmdAddETFMF
            cmdAddETFMF.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmdAddETFMF.AutoSize = true;
            cmdAddETFMF.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            cmdAddETFMF.Enabled = false;
            cmdAddETFMF.FlatAppearance.BorderSize = 0;
            cmdAddETFMF.FlatStyle = FlatStyle.Flat;
            cmdAddETFMF.ImageKey = "Apply2.ico";
            cmdAddETFMF.ImageList = imageButtons;
            cmdAddETFMF.Location = new Point(285, 1);
            cmdAddETFMF.Name = "cmdAddETFMF";
            cmdAddETFMF.Size = new Size(24, 24);
            cmdAddETFMF.TabIndex = 36;
            cmdAddETFMF.UseVisualStyleBackColor = true;
            cmdAddETFMF.Click += new EventHandler(cmdAddETF_Click);
            // cmdUpPortfolio
            cmdUpPortfolio.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cmdUpPortfolio.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            cmdUpPortfolio.Enabled = false;
            cmdUpPortfolio.FlatAppearance.BorderSize = 0;
            cmdUpPortfolio.FlatStyle = FlatStyle.Flat;
            cmdUpPortfolio.ImageKey = "Global Navigation ZRS5-1a-active-hide1.bmp";
            cmdUpPortfolio.ImageList = imageButtons;
            cmdUpPortfolio.Location = new Point(112, 139);
            cmdUpPortfolio.Name = "cmdUpPortfolio";
            cmdUpPortfolio.Size = new Size(24, 24);
            cmdUpPortfolio.TabIndex = 32;
            cmdUpPortfolio.UseVisualStyleBackColor = true;
            cmdUpPortfolio.Click += new EventHandler(cmdUpPortfolio_Click);
            // lstETFMFSugestions
            lstETFMFSugestions.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lstETFMFSugestions.BorderStyle = BorderStyle.None;
            lstETFMFSugestions.FormattingEnabled = true;
            lstETFMFSugestions.Location = new Point(4, 26);
            lstETFMFSugestions.Name = "lstETFMFSugestions";
            lstETFMFSugestions.Size = new Size(298, 78);
            lstETFMFSugestions.TabIndex = 32;
            lstETFMFSugestions.Visible = false;
            lstETFMFSugestions.Click += new EventHandler(lstETFMFSugestions_Click);
            lstETFMFSugestions.DoubleClick += new EventHandler(lstETFMFSugestions_DoubleClick);
            // cmdClear
            cmdClear.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cmdClear.Location = new Point(174, 139);
            cmdClear.Name = "cmdClear";
            cmdClear.Size = new Size(41, 24);
            cmdClear.TabIndex = 29;
            cmdClear.Text = "Clear";
            cmdClear.UseVisualStyleBackColor = true;
            cmdClear.Click += new EventHandler(cmdClear_Click);
            // txtETFMF
            txtETFMF.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtETFMF.Location = new Point(54, 4);
            txtETFMF.Name = "txtETFMF";
            txtETFMF.Size = new Size(230, 20);
            txtETFMF.TabIndex = 31;
            txtETFMF.TextChanged += new EventHandler(txtETFMF_TextChanged);
            // cmdDeletePortfolio
            cmdDeletePortfolio.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cmdDeletePortfolio.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            cmdDeletePortfolio.Enabled = false;
            cmdDeletePortfolio.FlatAppearance.BorderSize = 0;
            cmdDeletePortfolio.FlatStyle = FlatStyle.Flat;
            cmdDeletePortfolio.ImageKey = "Clear1.ico";
            cmdDeletePortfolio.ImageList = imageButtons;
            cmdDeletePortfolio.Location = new Point(82, 139);
            cmdDeletePortfolio.Name = "cmdDeletePortfolio";
            cmdDeletePortfolio.Size = new Size(24, 24);
            cmdDeletePortfolio.TabIndex = 7;
            cmdDeletePortfolio.UseVisualStyleBackColor = true;
            cmdDeletePortfolio.Click += new EventHandler(cmdDeletePortfolio_Click);
            // cmdIndexes
            cmdIndexes.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cmdIndexes.FlatAppearance.BorderSize = 0;
            cmdIndexes.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, (byte)0);
            cmdIndexes.ImageAlign = ContentAlignment.MiddleLeft;
            cmdIndexes.ImageKey = "Indexes.png";
            cmdIndexes.ImageList = imageButtons;
            cmdIndexes.Location = new Point(0, 139);
            cmdIndexes.Name = "cmdIndexes";
            cmdIndexes.Size = new Size(77, 24);
            cmdIndexes.TabIndex = 24;
            cmdIndexes.Text = "Indexes";
            cmdIndexes.TextAlign = ContentAlignment.MiddleRight;
            cmdIndexes.UseVisualStyleBackColor = true;
            cmdIndexes.Click += new EventHandler(cmdIndexes_Click);
            // pnlClientPortfolios
            pnlClientPortfolios.Controls.Add(txtDates);
            pnlClientPortfolios.Controls.Add(lblDates);
            pnlClientPortfolios.Controls.Add(lblNickName);
            pnlClientPortfolios.Controls.Add(txtPortNickName);
            pnlClientPortfolios.Controls.Add(pblPortfolioName);
            pnlClientPortfolios.Controls.Add(cmdAddPortfolio);
            pnlClientPortfolios.Controls.Add(cmbPortfolioCodes);
            pnlClientPortfolios.Controls.Add(lblPortCode);
            pnlClientPortfolios.Controls.Add(cmbClientNames);
            pnlClientPortfolios.Controls.Add(lblClientName);
            pnlClientPortfolios.Dock = DockStyle.Top;
            pnlClientPortfolios.Location = new Point(0, 0);
            pnlClientPortfolios.Name = "pnlClientPortfolios";
            pnlClientPortfolios.Size = new Size(316, 106);
            pnlClientPortfolios.TabIndex = 9;
            // txtDates
            txtDates.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtDates.Enabled = false;
            txtDates.Location = new Point(68, 76);
            txtDates.Name = "txtDates";
            txtDates.Size = new Size(245, 20);
            txtDates.TabIndex = 31;
            // lblDates
            lblDates.AutoSize = true;
            lblDates.Location = new Point(0, 76);
            lblDates.Name = "lblDates";
            lblDates.Size = new Size(38, 13);
            lblDates.TabIndex = 30;
            lblDates.Text = "Dates:";
            // lblNickName
            lblNickName.AutoSize = true;
            lblNickName.Location = new Point(0, 52);
            lblNickName.Name = "lblNickName";
            lblNickName.Size = new Size(58, 13);
            lblNickName.TabIndex = 28;
            lblNickName.Text = "Nickname:";
            // txtPortNickName
            txtPortNickName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtPortNickName.Location = new Point(68, 52);
            txtPortNickName.Name = "txtPortNickName";
            txtPortNickName.Size = new Size(220, 20);
            txtPortNickName.TabIndex = 27;
            txtPortNickName.TextChanged += new EventHandler(txtPortNickName_TextChanged);
            // pblPortfolioName
            pblPortfolioName.AutoSize = true;
            pblPortfolioName.Location = new Point(4, 61);
            pblPortfolioName.Name = "pblPortfolioName";
            pblPortfolioName.Size = new Size(0, 13);
            pblPortfolioName.TabIndex = 25;
            // cmdAddPortfolio
            cmdAddPortfolio.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmdAddPortfolio.AutoSize = true;
            cmdAddPortfolio.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            cmdAddPortfolio.Enabled = false;
            cmdAddPortfolio.FlatAppearance.BorderSize = 0;
            cmdAddPortfolio.FlatStyle = FlatStyle.Flat;
            cmdAddPortfolio.ImageKey = "Apply2.ico";
            cmdAddPortfolio.ImageList = imageButtons;
            cmdAddPortfolio.Location = new Point(289, 48);
            cmdAddPortfolio.Name = "cmdAddPortfolio";
            cmdAddPortfolio.Size = new Size(24, 24);
            cmdAddPortfolio.TabIndex = 6;
            cmdAddPortfolio.UseVisualStyleBackColor = true;
            cmdAddPortfolio.Click += new EventHandler(cmdAddPortfolio_Click);
            // cmbPortfolioCodes
            cmbPortfolioCodes.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cmbPortfolioCodes.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbPortfolioCodes.FormattingEnabled = true;
            cmbPortfolioCodes.Location = new Point(68, 27);
            cmbPortfolioCodes.Name = "cmbPortfolioCodes";
            cmbPortfolioCodes.Size = new Size(245, 21);
            cmbPortfolioCodes.TabIndex = 4;
            cmbPortfolioCodes.DropDown += new EventHandler(AdjustWidthComboBox_DropDown);
            cmbPortfolioCodes.SelectedIndexChanged += new EventHandler(cmbPortfolioNames_SelectedIndexChanged);
            // lblPortCode
            lblPortCode.AutoSize = true;
            lblPortCode.Location = new Point(0, 27);
            lblPortCode.Name = "lblPortCode";
            lblPortCode.Size = new Size(68, 13);
            lblPortCode.TabIndex = 2;
            lblPortCode.Text = "Name/Code:";
            // cmbClientNames
            cmbClientNames.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cmbClientNames.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbClientNames.FormattingEnabled = true;
            cmbClientNames.Location = new Point(68, 2);
            cmbClientNames.Name = "cmbClientNames";
            cmbClientNames.Size = new Size(245, 21);
            cmbClientNames.TabIndex = 1;
            cmbClientNames.DropDown += new EventHandler(AdjustWidthComboBox_DropDown);
            cmbClientNames.SelectedIndexChanged += new EventHandler(cmbClientNames_SelectedIndexChanged);
            // lblClientName
            lblClientName.AutoSize = true;
            lblClientName.Location = new Point(0, 2);
            lblClientName.Name = "lblClientName";
            lblClientName.Size = new Size(67, 13);
            lblClientName.TabIndex = 0;
            lblClientName.Text = "Client Name:";
            // chrtManagerPerf
            SetChartBevels(chrtManagerPerf);
            chrtManagerPerf.Dock = DockStyle.Fill;
            chrtManagerPerf.Header.Lines = new string[] { "Manager Performance" };
            chrtManagerPerf.Location = new Point(326, 3);
            chrtManagerPerf.Name = "chrtManagerPerf";
            tableLayoutPanel.SetRowSpan(chrtManagerPerf, 3);
            chrtManagerPerf.Size = new Size(391, 302);
            chrtManagerPerf.TabIndex = 11;
            chrtManagerPerf.AfterDraw += new Steema.TeeChart.PaintChartEventHandler(AfterDraw);
            // chrtManagerVsBenchmark
            SetChartBevels(chrtManagerVsBenchmark);
            chrtManagerVsBenchmark.Dock = DockStyle.Fill;
            chrtManagerVsBenchmark.Header.Lines = new string[] { "Manager vs Benchmark: Return" };
            chrtManagerVsBenchmark.Location = new Point(326, 311);
            chrtManagerVsBenchmark.Name = "chrtManagerVsBenchmark";
            tableLayoutPanel.SetRowSpan(chrtManagerVsBenchmark, 2);
            chrtManagerVsBenchmark.Size = new Size(391, 296);
            chrtManagerVsBenchmark.TabIndex = 12;
            chrtManagerVsBenchmark.AfterDraw += new Steema.TeeChart.PaintChartEventHandler(AfterDraw);
            // chrtCalendarYearReturn
            SetChartBevels(chrtCalendarYearReturn);
            chrtCalendarYearReturn.Dock = DockStyle.Fill;
            chrtCalendarYearReturn.Header.Lines = new string[] { "Calendar Year Return" };
            chrtCalendarYearReturn.Location = new Point(723, 3);
            chrtCalendarYearReturn.Name = "chrtCalendarYearReturn";
            tableLayoutPanel.SetRowSpan(chrtCalendarYearReturn, 3);
            chrtCalendarYearReturn.Size = new Size(391, 302);
            chrtCalendarYearReturn.TabIndex = 13;
            chrtCalendarYearReturn.AfterDraw += new Steema.TeeChart.PaintChartEventHandler(AfterDraw);
            // cmdRun
            cmdRun.AutoSize = true;
            cmdRun.Dock = DockStyle.Fill;
            cmdRun.Enabled = false;
            cmdRun.FlatAppearance.BorderSize = 0;
            cmdRun.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            cmdRun.ImageAlign = ContentAlignment.MiddleRight;
            cmdRun.ImageKey = "Global Navigation ZRS5-1a-active-forward.bmp";
            cmdRun.ImageList = imageButtons;
            cmdRun.Location = new Point(3, 3);
            cmdRun.Name = "cmdRun";
            cmdRun.Size = new Size(316, 21);
            cmdRun.TabIndex = 9;
            cmdRun.Text = "Run Report";
            cmdRun.TextAlign = ContentAlignment.MiddleLeft;
            cmdRun.UseVisualStyleBackColor = true;
            cmdRun.Click += new EventHandler(cmdRun_Click);
            // chrtRiskReturn
            SetChartBevels(chrtRiskReturn);
            chrtRiskReturn.Dock = DockStyle.Fill;
            chrtRiskReturn.Header.Lines = new string[] { "Risk / Return" };
            chrtRiskReturn.Location = new Point(723, 311);
            chrtRiskReturn.Name = "chrtRiskReturn";
            tableLayoutPanel.SetRowSpan(chrtRiskReturn, 2);
            chrtRiskReturn.Size = new Size(391, 296);
            chrtRiskReturn.TabIndex = 14;
            chrtRiskReturn.AfterDraw += new Steema.TeeChart.PaintChartEventHandler(AfterDraw);
            // chrtUpsideDownside
            SetChartBevels(chrtUpsideDownside);
            chrtUpsideDownside.Dock = DockStyle.Fill;
            chrtUpsideDownside.Header.Lines = new string[] { "Upside / Downside" };
            chrtUpsideDownside.Location = new Point(1120, 3);
            chrtUpsideDownside.Name = "chrtUpsideDownside";
            tableLayoutPanel.SetRowSpan(chrtUpsideDownside, 3);
            chrtUpsideDownside.Size = new Size(394, 302);
            chrtUpsideDownside.TabIndex = 15;
            chrtUpsideDownside.AfterDraw += new Steema.TeeChart.PaintChartEventHandler(AfterDraw);
            // chrtMultiStatistic
            SetChartBevels(chrtMultiStatistic);
            chrtMultiStatistic.Dock = DockStyle.Fill;
            chrtMultiStatistic.Header.Lines = new string[] { "Multi-Statistic" };
            chrtMultiStatistic.Location = new Point(1120, 311);
            chrtMultiStatistic.Name = "chrtMultiStatistic";
            tableLayoutPanel.SetRowSpan(chrtMultiStatistic, 2);
            chrtMultiStatistic.Size = new Size(394, 296);
            chrtMultiStatistic.TabIndex = 16;
            chrtMultiStatistic.AfterDraw += new Steema.TeeChart.PaintChartEventHandler(AfterDraw);
            // pnlBenchmark
            pnlBenchmark.Controls.Add(cmdBenchEtfMf);
            pnlBenchmark.Controls.Add(cmdBenchPortfolio);
            pnlBenchmark.Controls.Add(cmdBenchIndexes);
            pnlBenchmark.Controls.Add(txtBenchmark);
            pnlBenchmark.Controls.Add(lblBenchmark);
            pnlBenchmark.Controls.Add(pnlDates);
            pnlBenchmark.Controls.Add(lstPortfolios);
            pnlBenchmark.Dock = DockStyle.Fill;
            pnlBenchmark.Location = new Point(3, 311);
            pnlBenchmark.Name = "pnlBenchmark";
            tableLayoutPanel.SetRowSpan(pnlBenchmark, 2);
            pnlBenchmark.Size = new Size(316, 296);
            pnlBenchmark.TabIndex = 24;
            // cmdBenchEtfMf
            cmdBenchEtfMf.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmdBenchEtfMf.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold | FontStyle.Italic);
            cmdBenchEtfMf.Location = new Point(214, 169);
            cmdBenchEtfMf.Name = "cmdBenchEtfMf";
            cmdBenchEtfMf.Size = new Size(95, 23);
            cmdBenchEtfMf.TabIndex = 27;
            cmdBenchEtfMf.Text = "ETF";
            cmdBenchEtfMf.UseVisualStyleBackColor = true;
            cmdBenchEtfMf.Click += new EventHandler(cmdBenchEtfMf_Click);
            // cmdBenchPortfolio
            cmdBenchPortfolio.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmdBenchPortfolio.Enabled = false;
            cmdBenchPortfolio.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold | FontStyle.Italic);
            cmdBenchPortfolio.Location = new Point(128, 169);
            cmdBenchPortfolio.Name = "cmdBenchPortfolio";
            cmdBenchPortfolio.Size = new Size(87, 23);
            cmdBenchPortfolio.TabIndex = 26;
            cmdBenchPortfolio.Text = "Portfolio";
            cmdBenchPortfolio.UseVisualStyleBackColor = true;
            cmdBenchPortfolio.Click += new EventHandler(cmdBenchPortfolio_Click);
            // cmdBenchIndexes
            cmdBenchIndexes.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            cmdBenchIndexes.FlatAppearance.BorderSize = 0;
            cmdBenchIndexes.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, (byte)0);
            cmdBenchIndexes.ImageAlign = ContentAlignment.MiddleLeft;
            cmdBenchIndexes.ImageKey = "Indexes.png";
            cmdBenchIndexes.ImageList = imageButtons;
            cmdBenchIndexes.Location = new Point(0, 168);
            cmdBenchIndexes.Name = "cmdBenchIndexes";
            cmdBenchIndexes.Size = new Size(77, 24);
            cmdBenchIndexes.TabIndex = 25;
            cmdBenchIndexes.Text = "Indexes";
            cmdBenchIndexes.TextAlign = ContentAlignment.MiddleRight;
            cmdBenchIndexes.UseVisualStyleBackColor = true;
            cmdBenchIndexes.Click += new EventHandler(cmdBenchIndexes_Click);
            // txtBenchmark
            txtBenchmark.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            txtBenchmark.Location = new Point(112, 147);
            txtBenchmark.Name = "txtBenchmark";
            txtBenchmark.Size = new Size(200, 20);
            txtBenchmark.TabIndex = 1;
            // lblBenchmark
            lblBenchmark.AutoSize = true;
            lblBenchmark.Location = new Point(-1, 147);
            lblBenchmark.Name = "lblBenchmark";
            lblBenchmark.Size = new Size(64, 13);
            lblBenchmark.TabIndex = 0;
            lblBenchmark.Text = "Benchmark:";
            // pnlDates
            pnlDates.Controls.Add(rbTo);
            pnlDates.Controls.Add(rbMostRecent);
            pnlDates.Controls.Add(lpbPeriod);
            pnlDates.Controls.Add(cmbYearTo);
            pnlDates.Controls.Add(cmbMonthTo);
            pnlDates.Controls.Add(lblTi);
            pnlDates.Controls.Add(cmbYearFrom);
            pnlDates.Controls.Add(cmbMonthFrom);
            pnlDates.Controls.Add(lblFrom);
            pnlDates.Dock = DockStyle.Bottom;
            pnlDates.Location = new Point(0, 198);
            pnlDates.Name = "pnlDates";
            pnlDates.Size = new Size(316, 98);
            pnlDates.TabIndex = 23;
            // rbTo
            rbTo.AutoSize = true;
            rbTo.Location = new Point(33, 75);
            rbTo.Name = "rbTo";
            rbTo.Size = new Size(14, 13);
            rbTo.TabIndex = 29;
            rbTo.UseVisualStyleBackColor = true;
            rbTo.CheckedChanged += new EventHandler(rbTo_CheckedChanged);
            // rbMostRecent
            rbMostRecent.AutoSize = true;
            rbMostRecent.Checked = true;
            rbMostRecent.Location = new Point(33, 52);
            rbMostRecent.Name = "rbMostRecent";
            rbMostRecent.Size = new Size(89, 17);
            rbMostRecent.TabIndex = 28;
            rbMostRecent.TabStop = true;
            rbMostRecent.Text = "Most Recent ";
            rbMostRecent.UseVisualStyleBackColor = true;
            // lpbPeriod
            lpbPeriod.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lpbPeriod.AutoSize = true;
            lpbPeriod.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, (byte)0);
            lpbPeriod.Location = new Point(3, 0);
            lpbPeriod.Name = "lpbPeriod";
            lpbPeriod.Size = new Size(97, 13);
            lpbPeriod.TabIndex = 27;
            lpbPeriod.Text = "Analysis Period:";
            // cmbYearTo
            cmbYearTo.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cmbYearTo.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbYearTo.FormattingEnabled = true;
            cmbYearTo.Location = new Point(192, 75);
            cmbYearTo.Name = "cmbYearTo";
            cmbYearTo.Size = new Size(121, 21);
            cmbYearTo.TabIndex = 5;
            cmbYearTo.SelectedIndexChanged += new EventHandler(cmbYearTo_SelectedIndexChanged);
            cmbYearTo.MouseClick += new MouseEventHandler(cmbYearTo_MouseClick);
            // cmbMonthTo
            cmbMonthTo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            cmbMonthTo.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbMonthTo.FormattingEnabled = true;
            cmbMonthTo.Items.AddRange(new object[] { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" });
            cmbMonthTo.Location = new Point(53, 75);
            cmbMonthTo.Name = "cmbMonthTo";
            cmbMonthTo.Size = new Size(134, 21);
            cmbMonthTo.TabIndex = 4;
            cmbMonthTo.SelectedIndexChanged += new EventHandler(cmbMonthTo_SelectedIndexChanged);
            cmbMonthTo.MouseClick += new MouseEventHandler(cmbMonthTo_MouseClick);
            // lblTi
            lblTi.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblTi.AutoSize = true;
            lblTi.Location = new Point(3, 52);
            lblTi.Name = "lblTi";
            lblTi.Size = new Size(23, 13);
            lblTi.TabIndex = 3;
            lblTi.Text = "To:";
            // cmbYearFrom
            cmbYearFrom.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cmbYearFrom.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbYearFrom.FormattingEnabled = true;
            cmbYearFrom.Location = new Point(192, 25);
            cmbYearFrom.Name = "cmbYearFrom";
            cmbYearFrom.Size = new Size(121, 21);
            cmbYearFrom.TabIndex = 2;
            // cmbMonthFrom
            cmbMonthFrom.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            cmbMonthFrom.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbMonthFrom.FormattingEnabled = true;
            cmbMonthFrom.Items.AddRange(new object[] { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" });
            cmbMonthFrom.Location = new Point(53, 25);
            cmbMonthFrom.Name = "cmbMonthFrom";
            cmbMonthFrom.Size = new Size(134, 21);
            cmbMonthFrom.TabIndex = 1;
            // lblFrom
            lblFrom.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblFrom.AutoSize = true;
            lblFrom.Location = new Point(3, 25);
            lblFrom.Name = "lblFrom";
            lblFrom.Size = new Size(33, 13);
            lblFrom.TabIndex = 0;
            lblFrom.Text = "From:";
            // lstPortfolios
            lstPortfolios.BorderStyle = BorderStyle.FixedSingle;
            lstPortfolios.Dock = DockStyle.Top;
            lstPortfolios.FormattingEnabled = true;
            lstPortfolios.Location = new Point(0, 0);
            lstPortfolios.Name = "lstPortfolios";
            lstPortfolios.Size = new Size(316, 132);
            lstPortfolios.TabIndex = 5;
            lstPortfolios.SelectedIndexChanged += new EventHandler(lstPortfolios_SelectedIndexChanged);
            // dlgOpenFile
            dlgOpenFile.Filter = "Text Files (*.txt)|*.txt|All Files (*.*)|*.*";
            // CreateEditPerfMeas
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel);
            Name = "CreateEditPerfMeas";
            SizeChanged += new EventHandler(CreateEditPerfMeas_SizeChanged);
            tableLayoutPanel.ResumeLayout(false);
            tableLayoutPanel.PerformLayout();
            pnlPortfolios.ResumeLayout(false);
            pnlIndexes.ResumeLayout(false);
            pnlIndexes.PerformLayout();
            pnlClientPortfolios.ResumeLayout(false);
            pnlClientPortfolios.PerformLayout();
            pnlBenchmark.ResumeLayout(false);
            pnlBenchmark.PerformLayout();
            pnlDates.ResumeLayout(false);
            pnlDates.PerformLayout();
            ResumeLayout(false);
        }
    }
}
