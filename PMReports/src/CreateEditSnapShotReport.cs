/*
 * Edits the layout of a snapshot report: a spreadsheet of report columns, group-by, sort and top
 * settings, table statistics, additional benchmarks, and two chart slots chosen from a Bar/Pie
 * explorer bar. The constructor wires the item list's events, prepares an empty one-row column
 * sheet and fills the benchmark checklist. Init runs once, guarded by m_Init; it loads the item
 * database and chart catalog, fills the group-by and asset-type combos, and sizes the layout to
 * the screen. NewReport calls Init first, then rebuilds the default columns, sort choices and
 * chart settings. ShowChart reveals a chart slot only when a chart has been assigned to it.
 */
#region Usings

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;

#endregion

namespace PMReports
{
    public partial class CreateEditSnapShotReport : CreateEditBaseReport
    {
        /// <summary>
        /// Bar items followed by pie items, built by InitChartTypes; scatter items are not
        /// included. This stays null until InitChartTypes has run, and SearchChartItem returns null
        /// in that state.
        /// </summary>
        private ArrayList m_ChartItems;
        private ChartItem ChartItemObj;
        /// <summary>
        /// When true, NewReport calls ExpandHideGroup so that a new report starts with the groups
        /// expanded.
        /// </summary>
        private bool m_HideInactiveGroups;
        /// <summary>
        /// Fixed row positions: two header rows, format and alignment rows, then the statistic rows
        /// (high, low, median, standard deviation, observation count, portfolio average, total).
        /// </summary>
        private const int HEADER_ROW1 = 0;
        private const int HEADER_ROW2 = 1;
        private const int FORMAT_ROW = 2;
        private const int ALIGN_ROW = 3;
        private const int HI_ROW = 4;
        private const int LOW_ROW = 5;
        private const int MEDIAN_ROW = 6;
        private const int STD_DEV_ROW = 7;
        private const int NUMB_OSERV_ROW = 8;
        private const int PORT_AVG_ROW = 9;
        private const int TOTAL_ROW = 10;
        /// <summary>
        /// The "% of Portfolio Value" item, looked up by Init. NewReport adds it as the third
        /// default column when the lookup found it.
        /// </summary>
        private ItemInDb itmWeight;
        private IContainer components;
        private DbItems dbItems1;
        private Button cmdPlus;
        private ToolTip toolButtons;
        private ImageList imageButtons;
        private Button cmdPlusChart;
        private Button cmdMinusChart;
        private Label lblChart1;
        private Label lblChart2;
        private Panel pnlReviewTopGroupBy;
        private RadioButton rbTop;
        private TextBox txtTop;
        private Panel pnlTableStatisticks;
        private Label lblTableStatisticks;
        private CheckBox chkHorizontal;
        private CheckBox chkHorizontal2;
        private CheckBox chkCylinder;
        private CheckBox chkCylinder2;
        private Label lblBars;
        private Label lblBars2;
        private Button cmdExpandHideGroup;
        private CheckBox chkPortfolioAvg;
        private CheckBox chkStdDev;
        private CheckBox chkNObserv;
        private CheckBox chkMedian;
        private CheckBox chkLow;
        private CheckBox chkHigh;
        private ContextMenuStrip contextMenuRptCol;
        private ToolStripMenuItem toolFormatColumn;
        private ReportChartSS reportChart1;
        private ReportChartSS reportChart2;
        private Label lblLayoutOptions;
        private ToolStripMenuItem toolDeleteColumn;
        private ToolStripMenuItem toolMoveLeft;
        private ToolStripMenuItem toolMoveRight;
        private ToolStripMenuItem toolReplaceItem;
        private Button cmdMinusChart2;
        private Button cmdPlusChart2;
        private ComboBox cmbGroupBy;
        private RadioButton rbOrganize;
        private RadioButton rbChartOnly;
        private FarPoint.Win.Spread.FpSpread sprReportColumns;
        private FarPoint.Win.Spread.SheetView shtReportColumns;
        private Panel pnlGroupFormatting;
        private CheckBox chkSectorRowSeparation;
        private CheckBox chkDisplayEmptySectors;
        private CheckBox chkBenchSectorAvg;
        private CheckBox chkExpCompanies;
        private Label lblGroupFormatting;
        private Panel pnlAddBenchmarks;
        private CheckBox chkTableGridlines;
        private CheckBox chkLedgerHighlights;
        private Label lblSpreadFormatting;
        private Panel pnlTableStat;
        private Label lblSortingOptions;
        private Panel pnlSort1;
        private RadioButton rbDesc1;
        private RadioButton rbAsc1;
        private Label lblSortBy1;
        private ComboBox cmbSortBy1;
        private Panel pnlSort2;
        private RadioButton rbDesc2;
        private RadioButton rbAsc2;
        private Label lblThenSortBy;
        private ComboBox cmbSortBy2;
        private Label lblChartType;
        private Label lblGroupRowSeparation;
        private Label lblRemoveEmptyGroups;
        private Label lblBenchmarkSectorAvg;
        private Label lblExpandedCompanies;
        private ComboBox cmbTopBy;
        private ChartOptions chartOptions;
        private CheckBox chk3D;
        private CheckBox chk3D2;
        private UltraExplorerBar ueCharts;
        private Panel pnlChartTypes;
        private RadioButton rbCore;
        private RadioButton rbAsset;
        private RadioButton rbSector;
        private Label label1;
        private ComboBox cmbAssetType;
        private CheckBox chkETFMFSectorAlloc;
        private Label label2;
        private TableLayoutPanel tableLayoutPanel;
        private Panel pnlPlusExt;
        private Panel pnlChartFullType;
        private Panel pnlTableButtons;
        private Button cmdFormat;
        private Button cmdLeft;
        private Button cmdEdit;
        private Button cmdMinus;
        private Button cmdRight;
        private Panel pnlChart1;
        private Panel pnlChart1View;
        private Panel pnlChart1PlusMinus;
        private Panel pnlChart2;
        private Panel pnlChart2View;
        private Panel pnlChart2PlusMinus;
        private CheckBox chkLegend;
        private CheckBox chkLegend2;
        private Label lblMean;
        private CheckBox chkMean;
        private CheckedListBox chlAddBench;
        private Label lblAddBench;
        /// <summary>
        /// The lists below start empty and are passed by ShowChart to FillExample as the chart's
        /// example data. alAssets and alSectorAssets are each passed twice.
        /// </summary>
        private string ChartItemName = "";
        private ArrayList alSC = new ArrayList();
        private ArrayList alSD = new ArrayList();
        private ArrayList alCoreDiff = new ArrayList();
        private ArrayList alAD = new ArrayList();
        private ArrayList alSCT = new ArrayList();
        private ArrayList alPB = new ArrayList();
        private ArrayList alAssets = new ArrayList();
        private ArrayList alSectorAssets = new ArrayList();
        private ArrayList alAC = new ArrayList();
        private ArrayList alCC = new ArrayList();
        /// <summary>
        /// The last sort column and its direction; an empty string means no sort has been recorded.
        /// </summary>
        private string LastSortBy = "";
        private bool LastSortByOrderAsc = true;
        /// <summary>
        /// Chart settings shared with chartOptions and passed to every ShowChart call. NewReport
        /// replaces this object, so other code must not hold on to an old reference.
        /// </summary>
        private ChartsSnapShot m_Charts = new ChartsSnapShot();

        public CreateEditSnapShotReport()
            : base()
        {
            // The designer controls must exist before the event wiring and sheet setup below can
            // touch them.
            InitializeComponent();

            ((System.ComponentModel.ISupportInitialize)(this.sprReportColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shtReportColumns)).BeginInit();

            // Layout is suspended so that the sheet changes below cause a single layout pass at
            // ResumeLayout.
            this.SuspendLayout();

            FarPoint.Win.Spread.CellType.MultiOptionCellType multiOptionCellType1 = new FarPoint.Win.Spread.CellType.MultiOptionCellType();
            FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType1 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();

            // Selecting, double-clicking or extending a category in the item list is routed to
            // this form's handlers.
            dbItems1.DbItems_ActiveItem += ActiveItemChanged;
            dbItems1.DbItems_DblClickItem += DblClickItem;
            dbItems1.DbCategory_Extend += CategoryExtend;

            // The sheet starts with no columns; each report item added later becomes one column.
            // The single row is locked below so that it cannot be edited in place.
            shtReportColumns.ColumnCount = 0;
            shtReportColumns.RowCount = 1;

            // Columns can be reordered by dragging, while row order stays fixed.
            sprReportColumns.AllowColumnMove = true;
            sprReportColumns.AllowRowMove = false;

            // Clears the default context menu of the horizontal scroll bar.
            sprReportColumns.HorizontalScrollBar.ContextMenu.MenuItems.Clear();

            shtReportColumns.ColumnHeader.DefaultStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular);

            shtReportColumns.Rows[0].Locked = true;

            ((System.ComponentModel.ISupportInitialize)(this.sprReportColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shtReportColumns)).EndInit();
            // Runs after the sheet's EndInit, so the benchmark list is filled before layout
            // resumes.
            InitAdditionalBenchmarks();
            this.ResumeLayout(false);

            this.PerformLayout();
        }

        /// <summary>
        /// Rebuilds the benchmark checklist with one PortfolioDataOneDaySS per entry of
        /// additionalBenchmarks. The entry value goes to the constructor and the key becomes
        /// PortfolioCode. A null dictionary leaves the list empty.
        /// </summary>
        private void InitAdditionalBenchmarks()
        {
            chlAddBench.Items.Clear();
            if (SnapShotReport.additionalBenchmarks == null)
                return;
            PortfolioDataOneDaySS pdods;
            foreach (KeyValuePair<string, string> item in SnapShotReport.additionalBenchmarks)
            {
                pdods = new PortfolioDataOneDaySS(item.Value);
                pdods.PortfolioCode = item.Key;
                chlAddBench.Items.Add(pdods);
            }
        }

        /// <summary>
        /// Both ALLH and ALLS count as "no grouping", and so does having no selection at all.
        /// </summary>
        private bool IsGropeByNone()
        {
            return cmbGroupBy.SelectedItem == null || ((GroupBy)cmbGroupBy.SelectedItem) == GroupBy.ALLH ||
                    ((GroupBy)cmbGroupBy.SelectedItem) == GroupBy.ALLS;
        }

        /// <summary>
        /// m_Init is set only at the end, so a second call returns at once. Because of this, combo
        /// items and explorer-bar groups are never added twice.
        /// </summary>
        protected override void Init()
        {
            if (m_Init)
                return;
            SuspendLayout();
            int Width;
            bool Resizeable;

            // box screen resolution
            bool IsBox = IsBoxScreen(out Width, out Resizeable);
            // Fill must run before SearchFirstItem, or the lookup below finds nothing.
            dbItems1.Fill();
            itmWeight = dbItems1.SearchFirstItem("% of Portfolio Value");

            FillChartValues();

            InitChartTypes();

            // The STC grouping is offered only when IsAnyAxys is true; the rest of the list is
            // identical in both branches.
            if (BaseReport.IsAnyAxys())
            {
                cmbGroupBy.Items.AddRange(new object[] {
                    GroupBy.GSECT,
                    GroupBy.XSECT,
                    GroupBy.RSECT,
                    GroupBy.AC,
                    GroupBy.ACGS,
                    GroupBy.ACXS,
                    GroupBy.ACRS,
                    GroupBy.STC,
                    GroupBy.ALLH,
                    GroupBy.ALLS});
            }
            else
            {
                cmbGroupBy.Items.AddRange(new object[] {
                    GroupBy.GSECT,
                    GroupBy.XSECT,
                    GroupBy.RSECT,
                    GroupBy.AC,
                    GroupBy.ACGS,
                    GroupBy.ACXS,
                    GroupBy.ACRS,
                    GroupBy.ALLH,
                    GroupBy.ALLS});
            }
            // Index 0 selects GSECT, the first entry in both lists.
            cmbGroupBy.SelectedIndex = 0;
            cmbAssetType.Items.AddRange(new object[] {
                    GroupBy.DORVERA_ALL_HOLDINGS,
                    GroupBy.DORVERA_STOCK,
                    GroupBy.DORVERA_ETF,
                    GroupBy.DORVERA_MF});
            cmbAssetType.SelectedIndex = 0;
            // A box screen that cannot be resized gets the compact layout: the item list spans 6
            // rows and row 1 is set to 130 units high.
            if (IsBox && !Resizeable)
            {
                // small resolution
                tableLayoutPanel.SetRowSpan(dbItems1, 6);
                tableLayoutPanel.RowStyles[1].Height = 130f;
            }
            else
            {
                // This branch applies only to resizable screens at least 1600 wide. At 1920, row 0
                // becomes 279, rows 1 and 2 become 130, and the item list spans 6 rows. At exactly
                // 1600 only rows 1 and 2 and the column span change. A non-box, non-resizable
                // screen keeps the designer layout.
                if (Resizeable && Width >= 1600)	// Maybe more rezolution
                {
                    tableLayoutPanel.SuspendLayout();
                    if (Width > 1600)
                    {
                        tableLayoutPanel.RowStyles[0].Height = 279f;
                        tableLayoutPanel.RowStyles[1].Height = 130f;
                        tableLayoutPanel.RowStyles[2].Height = 130f;
                        tableLayoutPanel.SetRowSpan(dbItems1, 6);
                        // The column spreadsheet spans 6 columns in both wide layouts.
                        tableLayoutPanel.SetColumnSpan(sprReportColumns, 6);
                    }
                    else
                    {
                        tableLayoutPanel.RowStyles[1].Height = 130f;
                        tableLayoutPanel.RowStyles[2].Height = 130f;
                        tableLayoutPanel.SetColumnSpan(sprReportColumns, 6);
                    }
                    tableLayoutPanel.ResumeLayout(false);
                    tableLayoutPanel.PerformLayout();
                }
            }
            // The core option is shown and enabled only under the same IsAnyAxys condition that
            // adds STC above.
            rbCore.Visible = BaseReport.IsAnyAxys();
            rbCore.Enabled = BaseReport.IsAnyAxys();


            HideCharts();

            var g = CreateGraphics();

            // The scale is relative to the standard 96 DPI. At 144 DPI the factor is 1.5, so the
            // header row becomes 36 × 1.5 = 54.
            var scaleFactorX = g.DpiX / 96f;
            shtReportColumns.ColumnHeader.Rows[0].Height = 36 * scaleFactorX;

            m_Init = true;
            this.ResumeLayout(false);

            this.PerformLayout();
            this.Refresh();
        }

        /// <summary>
        /// Adapts the chart area to a low-resolution screen. It moves the explorer bar left by 70 +
        /// 8 = 78 and the first chart left by 155 + 8 = 163. It also lowers the first chart by 20,
        /// shrinks both charts by 85 in height, and narrows the first chart by 130.
        /// </summary>
        private void BoxLowRes()
        {
            int ShiftRight = 130;	// Shift needed controls
            int ShiftCurrent = 8;	// Current shift right for render, so must be considered

            ueCharts.Left -= 70 + ShiftCurrent;
            pnlChartTypes.Left = ueCharts.Left;
            lblChartType.Left = ueCharts.Left + 40;
            reportChart1.Left -= 155 + ShiftCurrent;
            reportChart1.Top += 20;
            int DeltaHeight = 85;

            reportChart1.Height -= DeltaHeight;
            reportChart2.Height -= DeltaHeight;
            reportChart1.Width -= ShiftRight;
            lblChart1.Left = reportChart1.Left;
            lblChart1.Font = new Font(lblChart1.Font.FontFamily, 7f, lblChart1.Font.Style);
            lblChart2.Font = new Font(lblChart1.Font.FontFamily, 7f, lblChart1.Font.Style);
            lblBars.Left = reportChart1.Left;
            // The bar-style check boxes sit 5 units below the first chart's bottom edge, one after
            // another with 2-unit gaps.
            chkHorizontal.Top = reportChart1.Top + reportChart1.Height + 5;
            lblBars.Top = chkCylinder.Top = chk3D.Top = chkHorizontal.Top;
            chkHorizontal.Left = lblBars.Left + lblBars.Width + 2;
            chkCylinder.Left = chkHorizontal.Left + chkHorizontal.Width + 2;
            chk3D.Left = chkCylinder.Left + chkCylinder.Width + 2;
            cmdPlusChart.Left = reportChart1.Left;
            cmdMinusChart.Left = cmdPlusChart.Left + cmdPlusChart.Width + 10;
            cmdMinusChart.Top = reportChart1.Top - 25;
            cmdPlusChart.Top = cmdMinusChart.Top;

            // The second chart is aligned to the first chart's top and given its new width, so the
            // two charts line up side by side.
            reportChart2.Top = reportChart1.Top;
            reportChart2.Left -= 375;
            lblChart2.Left = reportChart2.Left;
            reportChart2.Width = reportChart1.Width;
            chkHorizontal2.Top = reportChart1.Top + reportChart1.Height + 5;
            lblBars2.Top = chkCylinder2.Top = chk3D2.Top = chkHorizontal2.Top;
            lblBars2.Left = reportChart2.Left + 5;
            cmdPlusChart2.Left = reportChart2.Left;
            cmdMinusChart2.Left = cmdPlusChart2.Left + cmdPlusChart2.Width + 10;
            cmdMinusChart2.Top = reportChart1.Top - 25;
            // cmdMinusChart.Top was set to reportChart1.Top - 25 above, so both plus buttons end
            // up at the same height as the minus buttons.
            cmdPlusChart2.Top = cmdMinusChart.Top;
            chkHorizontal2.Left = lblBars2.Left + lblBars2.Width + 2;
            chkCylinder2.Left = chkHorizontal2.Left + chkHorizontal2.Width + 2;
            chk3D2.Left = chkCylinder2.Left + chkCylinder2.Width + 2;

            // The option panels and sort combos shift left or narrow to fit the reduced width; the
            // sort radio buttons move by 85 to follow the 90-unit narrower combos.
            pnlReviewTopGroupBy.Left -= 70;
            pnlGroupFormatting.Left = reportChart1.Left - 140;
            pnlAddBenchmarks.Left -= 235;
            pnlTableStatisticks.Left = reportChart2.Left - 70;
            pnlTableStat.Left = chkHorizontal2.Left - 20;
            cmbSortBy1.Width -= 90;
            cmbSortBy2.Width -= 90;

            rbAsc1.Left -= 85;
            rbAsc2.Left -= 85;
            rbDesc1.Left -= 85;
            rbDesc2.Left -= 85;

            cmdPlus.Top -= 70;
            cmdExpandHideGroup.Top -= 70;
        }

        public override bool NewReport()
        {
            // Init comes first so that the item list, itmWeight and the chart catalog exist before
            // the default columns and chart settings are built.
            Init();
            HideCharts();
            if (m_HideInactiveGroups)
                ExpandHideGroup();

            shtReportColumns.ColumnCount = 0;
            // AddChangeItem works on the current ActiveItem, so the current active item is saved
            // here. Each default item is then made active in turn, and the saved item is restored
            // afterwards.
            ItemInDb m_DbItemOld = ActiveItemInDb;
            //first 3 lines in separate order
            ItemInDb newItem = dbItems1.SearchFirstItem("Company");

            int index = 0;
            if (newItem != null)
            {
                ActiveItem = newItem.ToString();
                ActiveItemInDb = newItem;
                // Company goes in column 0 with width 140 and left alignment. Ticker and the
                // weight item follow at indexes 1 and 2. A missing item is skipped without leaving
                // a gap, because index grows only when an item is added.
                AddChangeItem(true, index++, 140, FarPoint.Win.Spread.CellHorizontalAlignment.Left, true);
            }

            ItemInDb dbItem = dbItems1.SearchFirstItem("Ticker");
            if (dbItem != null)
            {
                ActiveItem = dbItem.ToString();
                ActiveItemInDb = dbItem;
                AddChangeItem(true, index++);
            }

            if (itmWeight != null)
            {
                ActiveItem = itmWeight.ToString();
                ActiveItemInDb = itmWeight;
                AddChangeItem(true, index++);
            }
            if (m_DbItemOld == null)
            {
                ActiveItem = "";
                ActiveItemInDb = null;
            }
            else
            {
                ActiveItem = m_DbItemOld.ToString();
                ActiveItemInDb = m_DbItemOld;
            }
            dbItems1.SelectFirstGroup();
            cmbGroupBy.FindString(GroupBy.ALLH.ToString());
            // Index 1 is chosen for the first sort only when there are at least two entries. The
            // second sort takes index 0 whenever its list is not empty.
            if (cmbSortBy1.Items.Count > 1)
            {
                rbAsc1.Checked = true;
                cmbSortBy1.SelectedIndex = 1;
            }
            if (cmbSortBy2.Items.Count > 0)
            {
                rbAsc2.Checked = true;
                cmbSortBy2.SelectedIndex = 0;
            }

            if (cmbTopBy.Items.Count > 0)
            {
                cmbTopBy.SelectedIndex = 0;
            }

            ChartsBase ToCharts;
            try
            {
                // The old charts are cleared and both chart slots are untagged and hidden before
                // any new settings are loaded.
                if (m_Charts != null)
                    m_Charts.ClearCharts();
                m_Charts = null;
                ToCharts = null;
                reportChart1.ChartTag = reportChart2.ChartTag = null;
                reportChart1.Visible = lblChart1.Visible = reportChart2.Visible = lblChart2.Visible = false;
                // When ReportApperance holds XML, its root element is handed to
                // SettingChartOptions. The charts it returns seed a new ChartsSnapShot.
                if (
                    CreateEditBaseReport.ReportApperance !=
                    "")
                {
                    System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                    doc.Load(
                        System.
                            Xml.XmlReader.Create(new System.IO.StringReader(CreateEditBaseReport.ReportApperance))
                        );
                    System.Xml.XmlElement myNodeList = doc.DocumentElement;
                    if (myNodeList != null)
                    {
                        string errorString;
                        ToCharts = SettingsDlg.SettingChartOptions(myNodeList, out errorString);
                        if (ToCharts != null)
                            m_Charts = new ChartsSnapShot(ToCharts);
                    }
                }
                // With no appearance XML, or when the parse yields no charts, a default
                // ChartsSnapShot is used instead.
                if (m_Charts == null)
                    m_Charts = new ChartsSnapShot();
                chartOptions.ChartsProperties = m_Charts;
            }
            catch (Exception ex)
            {
                // A failure during loading is reported in a message box and is not rethrown, so
                // NewReport still goes on to apply the defaults below.
                System.Windows.Forms.MessageBox.Show("New Report Error: " + CommonFunctions.ErrorDescription(ex), "New Report", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            // A new report starts in organize mode, with the first chart drawn as a vertical,
            // non-3D cylinder and the legend boxes hidden.
            rbOrganize.Checked = true;
            EnableGroupFormating();
            chk3D.Checked = false;
            chkHorizontal.Checked = false;
            chkCylinder.Checked = true;
            chkLegend.Enabled = chkLegend.Visible = false;
            chkLegend2.Enabled = chkLegend2.Visible = false;

            // Item 13 is the bar entry "Benchmark Asset Allocation" added by InitChartTypes. The
            // second chart's style defaults are reset only when this lookup finds it.
            if (SearchChartItem(13) != null)
            {
                chk3D2.Checked = false;
                chkHorizontal2.Checked = false;
                chkCylinder2.Checked = true;
            }
            EnableDisablePlusMinusChart();
            return true;
        }

        #region Private methods

        /// <summary>
        /// A linear scan that returns the first item whose ItemNumber matches. InitChartTypes gives
        /// each chart a distinct number from 1 to 20, so a match is unique.
        /// </summary>
        public ItemInDb SearchChartItem(int nItemNumber)
        {
            if (m_ChartItems == null)
                return null;
            foreach (ItemInDb itm in m_ChartItems)
            {
                if (itm.ItemNumber == nItemNumber)
                    return itm;
            }
            return null;
        }

        /// <summary>
        /// Builds the chart catalog with three categories: Pie, Bar and Scatter. Each chart carries
        /// a numeric ItemNumber that SearchChartItem looks up. Pie charts use 14, 1, 10, 15, 2 and
        /// 12; bar charts use 16, 3, 11, 17, 4, 13, 6, 18, 7, 5, 20 and 19; scatter charts use 8
        /// and 9.
        /// </summary>
        private void InitChartTypes()
        {
            ArrayList al = new ArrayList();
            ItemCategory ic1 = new ItemCategory(-1, String.Empty, "Pie",
                                                String.Empty);

            // individual pies
            al.Add(new ChartItem(ic1, "Portfolio Sector Allocation", "Portfolio Sector Allocation", 14));
            ChartItem ciPorTenderSummary_Risk = new ChartItem(ic1, "Portfolio Type Allocation",
                                                              "Portfolio Type Allocation",
                                                              1);

            al.Add(ciPorTenderSummary_Risk);
            al.Add(new ChartItem(ic1, "Portfolio Asset Allocation", "Portfolio Asset Allocation", 10));
            al.Add(new ChartItem(ic1, "Benchmark Sector Allocation", "Benchmark Sector Allocation", 15));
            al.Add(new ChartItem(ic1, "Benchmark Type Allocation", "Benchmark Type Allocation", 2));
            al.Add(new ChartItem(ic1, "Benchmark Asset Allocation", "Benchmark Asset Allocation", 12));
            ItemCategory ic2 = new ItemCategory(-1, String.Empty, "Bar", String.Empty);

            ArrayList alB = new ArrayList();
            ChartItem ciBarAssetSummary = new ChartItem(ic2, "Benchmark Type Allocation", "Benchmark Type Allocation",
                                                        4);

            alB.Add(new ChartItem(ic2, "Portfolio Sector Allocation", "Portfolio Sector Allocation", 16));
            alB.Add(new ChartItem(ic2, "Portfolio Type Allocation", "Portfolio Type Allocation", 3));
            alB.Add(new ChartItem(ic2, "Portfolio Asset Allocation", "Portfolio Asset Allocation", 11));
            alB.Add(new ChartItem(ic2, "Benchmark Sector Allocation", "Benchmark Sector Allocation", 17));
            alB.Add(ciBarAssetSummary);
            alB.Add(new ChartItem(ic2, "Benchmark Asset Allocation", "Benchmark Asset Allocation", 13));
            //individual bars
            alB.Add(new ChartItem(ic2, "Sector Comparison", "Sector Comparison", 6));
            alB.Add(new ChartItem(ic2, "Type Comparison", "Type Comparison", 18));
            alB.Add(new ChartItem(ic2, "Asset Comparison", "Asset Comparison", 7));
            alB.Add(new ChartItem(ic2, "Sector Over/Under Weight", "Sector Over/Under Weight", 5));
            alB.Add(new ChartItem(ic2, "Type Over/Under Weight", "Type Over/Under Weight", 20));
            alB.Add(new ChartItem(ic2, "Asset Over/Under Weight", "Asset Over/Under Weight", 19));
            ItemCategory ic3 = new ItemCategory(-1, String.Empty, "Scatter", String.Empty);
            ArrayList alS = new ArrayList();
            // scatter
            alS.Add(new ChartItem(ic3, "Portfolio Allocation", "Portfolio Allocation", 8));
            alS.Add(new ChartItem(ic3, "Benchmark Allocation", "Benchmark Allocation", 9));
            SubCategoryWithItems scwiPie = new SubCategoryWithItems(ic1, al);
            SubCategoryWithItems scwiBar = new SubCategoryWithItems(ic2, alB);
            SubCategoryWithItems scwiScatter = new SubCategoryWithItems(ic3, alS);
            ArrayList alExclude = new ArrayList();
            ArrayList alChartItems = new ArrayList();
            // Bar items come before pie items in m_ChartItems. The scatter list is not added here
            // and gets no explorer-bar group.
            alChartItems.AddRange(alB);
            alChartItems.AddRange(al);
            m_ChartItems = alChartItems;

            // The Bar group is added before the Pie group. Each group's Tag holds its ItemCategory
            // and its caption is the category name.
            UltraExplorerBarGroup ueg = new UltraExplorerBarGroup();
            ueg.Tag = ic2;
            ueg.Text = ic2.Name;
            ueCharts.Groups.Add(ueg);
            UltraExplorerBarGroup ueg1 = new UltraExplorerBarGroup();
            ueg1.Tag = ic1;
            ueg1.Text = ic1.Name;
            ueCharts.Groups.Add(ueg1);
            UltraExplorerBarItem ueItem;
            foreach (ChartItem item in al)
            {
                // Each chart becomes a button-only item that holds its ChartItem in Tag and shows
                // LongName as its text.
                ueItem = new UltraExplorerBarItem();
                ueItem.Tag = item;
                ueItem.Text = item.LongName;
                ueItem.Settings.Style = ItemStyle.ButtonOnly;
                ueg1.Items.Add(ueItem);
            }
            foreach (ChartItem item in alB)
            {
                ueItem = new UltraExplorerBarItem();
                ueItem.Tag = item;
                ueItem.Text = item.LongName;
                ueItem.Settings.Style = ItemStyle.ButtonOnly;
                ueg.Items.Add(ueItem);
            }
        }

        /// <summary>
        /// A slot with no ChartTag is hidden together with its label. Otherwise both are shown and
        /// the chart is drawn from the shared example lists and the current m_Charts settings.
        /// </summary>
        private void ShowChart(ReportChartSS chart, Label lbl)
        {
            if (chart.ChartTag == null)
            {
                lbl.Visible = chart.Visible = false;
                return;
            }
            lbl.Visible = chart.Visible = true;
            chart.FillExample(alSD, alAD, alCoreDiff, alAssets, alAssets, alSectorAssets, alSectorAssets, alSC, alAC, alCC, m_Charts);
        }


        #endregion
    }
}
