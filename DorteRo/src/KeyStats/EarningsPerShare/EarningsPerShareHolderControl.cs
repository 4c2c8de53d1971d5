/*
 * Builds and wires up a holder control for earnings-per-share data, made of a top chart, a right
 * chart with its own scroll bar, a FarPoint spreadsheet, an Infragistics toolbar and a chart
 * context menu. The constructor fixes the starting state: base date, axis offsets, the right
 * chart's fixed date window, the scroll bar range, the dollar/percent button pair, splitter
 * proportions, toolbar docking and the menu click handlers. After themes are applied, it creates
 * the drawings helper and registers two of the lines with it. Later, a chart resize re-applies a
 * logarithmic scale, and Dispose releases the designer components.
 */
using Infragistics.Win.Misc;
using Steema.TeeChart;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Styles;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.PriceActions;
using FarPoint.Win.Spread;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;

namespace DorteRo.KeyStats.EarningsPerShare
{
    public partial class EarningsPerShareHolderControl : BaseHolderControl
    {
        private System.Windows.Forms.Panel leftPanel;
        private System.Windows.Forms.Panel topPanel;
        private TChart topChart;
        private System.Windows.Forms.Panel rightPanel;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private Line line1;
        private Line line2;
        private Line line3;
        private Line line4;
        private Bar bar1;
        private Bar bar2;
        private System.ComponentModel.IContainer components;
        private TChart rightChart;
        private System.Windows.Forms.HScrollBar hScrollBarRightChart;
        /// <summary>
        /// Lower end of the right chart's bottom axis: in year Y this is December 31 of Y-6, while
        /// the upper end is December 31 of Y. Both are computed once, when the control is created.
        /// </summary>
        private System.DateTime minValueToRightChart = new System.DateTime(System.DateTime.Now.Year - 6, 12, 31);
        private System.DateTime maxValueToRightChart = new System.DateTime(System.DateTime.Now.Year, 12, 31);
        /// <summary>
        /// Starting position of the right chart's scroll bar. It must lie in the 1..4 range that
        /// the constructor sets.
        /// </summary>
        private int lastScrollValue = 3;
        /// <summary>
        /// The top chart starts in dollar mode, and the constructor sets the buttons to match:
        /// dollar is disabled and percent is enabled.
        /// </summary>
        private stateOfTopChart topState = stateOfTopChart.topDollar;
        private KeyStatsCommonRequest requestManager;
        private int topBottomMinMargin = 20;
        private int leftRightMinMargin = 10;
        private OverlaysWrapper overlaysWrapper = new OverlaysWrapper();
        EPSCalculatorManager calcManager;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private UltraButton prcButton;
        private UltraButton dollarButton;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Bottom;
        private ImageList imageListTools;
        private bool customEndDate = false;
        /// <summary>
        /// The constructor's switch reads this value to choose the base date.
        /// </summary>
        private KeyStatsCommonRequest.Frequency frequency = KeyStatsCommonRequest.Frequency.monthly;
        private ContextMenuStrip contextMenuStripChart;
        private ToolStripMenuItem frequencyToolStripMenuItem;
        private ToolStripMenuItem monthlyToolStripMenuItem;
        private DateTime baseDate = DateTime.Now;
        private DateTime endDate = DateTime.Today;
        private DateTime minDate = DateTime.Now;
        private DateTime maxDate = DateTime.Now;
        private ToolStripMenuItem displayDataToolStripMenuItem;
        /// <summary>
        /// Whether data is shown starts from the application-wide display-data setting.
        /// </summary>
        private bool dataIsDisplayed = AdditionalServices.Default.GlobalDisplayData;
        private CursorTool cursorTool1;
        private ToolStripMenuItem historyToolStripMenuItem;
        private ToolStripMenuItem defaultToolStripMenuItem;
        private ToolStripMenuItem year1ToolStripMenuItem;
        private ToolStripMenuItem years2ToolStripMenuItem;
        private ToolStripMenuItem years3ToolStripMenuItem;
        private ToolStripMenuItem years5ToolStripMenuItem;
        private ToolStripMenuItem years10ToolStripMenuItem;
        private ToolStripMenuItem years15ToolStripMenuItem;
        private ToolStripMenuItem customToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem scaleToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem zoomToolStripMenuItem;
        private ToolStripMenuItem zoomInToolStripMenuItem;
        private ToolStripMenuItem zoomOutToolStripMenuItem;
        private ToolStripMenuItem zoomDefaultToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem moreToolStripMenuItem;
        private int lastUsedColumn = 1;
        private const string consensusName = "Consensus";
        private DataRow [] dateRowsMain;
        private DataRow [] valueRowsMain;
        private DataRow [] dateRowsComp;
        private Line line5;
        private DataRow [] valueRowsComp;
        private bool ShowEstimates;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem headerToolStripMenuItem;
        private ToolStripMenuItem legendToolStripMenuItem;
        private ToolStripMenuItem bottomLegend90ToolStripMenuItem;
        private bool editTime;
        private System.Drawing.Point locationOfMouseInChart;
        private double startH = 240;
        private Label leftLabel;
        private SeriesStatistics seriesStatistics;
        private Splitter splitterStatistic;
        private double startColW = 50;
        private double startRowH = 15;
        private ToolStripMenuItem years20ToolStripMenuItem;
        private ToolStripMenuItem years25ToolStripMenuItem;
        private ToolStripMenuItem years30ToolStripMenuItem;
        private ToolStripMenuItem maxToolStripMenuItem;
        public EarningsPerShareHolderControl()
        {
            this.InitializeComponent();
            // Both branches assign the same standard monthly base date, so every frequency value
            // currently gets the monthly base date.
            switch (frequency)
            {
                case KeyStatsCommonRequest.Frequency.monthly:
                    {
                        this.baseDate = ConstantsHolder.standardMonthlyBaseDate;
                        break;
                    }
                default:
                    {
                        this.baseDate = ConstantsHolder.standardMonthlyBaseDate;
                        break;
                    }
            }
            // Created after InitializeComponent, so the designer controls already exist when the
            // rest of the setup runs.
            this.calcManager = new EPSCalculatorManager();
            // Gives the top chart's bottom axis 10 units of extra space at each end, so the first
            // and last points are not drawn against the chart edges.
            this.topChart.Axes.Bottom.MaximumOffset = 10;
            this.topChart.Axes.Bottom.MinimumOffset = 10;
            // Zoom and panning are turned off on the right chart, so the mouse cannot move the
            // fixed year-end window set on its bottom axis.
            this.rightChart.Zoom.Allow = false;
            this.rightChart.Axes.Bottom.SetMinMax(minValueToRightChart, maxValueToRightChart);
            this.rightChart.Panning.Allow = ScrollModes.None;
            this.topChart.Panning.Allow = ScrollModes.None;
            // Value is set before Minimum and Maximum. 3 lies inside the scroll bar's default
            // 0..100 range as well as the new 1..4 range, so no out-of-range exception occurs.
            // Setting Value to something outside the current range would throw.
            hScrollBarRightChart.Value = lastScrollValue;
            hScrollBarRightChart.Minimum = 1;
            hScrollBarRightChart.Maximum = 4;
            // With LargeChange at 1, the highest value a user can scroll to is Maximum -
            // LargeChange + 1 = 4, so every position from 1 to 4 is reachable.
            hScrollBarRightChart.SmallChange = 1;
            hScrollBarRightChart.LargeChange = 1;
            // Only the button for the inactive mode is enabled, so the pair works as a toggle
            // between dollar and percent.
            this.topState = stateOfTopChart.topDollar;
            this.prcButton.Enabled = true;
            this.dollarButton.Enabled = false;
            this.topPanel.BackColor = Properties.Settings.Default.GeneralBackColor;
            this.leftPanel.BackColor = Properties.Settings.Default.GeneralBackColor;
            this.rightPanel.BackColor = Properties.Settings.Default.GeneralBackColor;
            // Splitter positions are proportional and truncated by the cast. For example, a height
            // of 500 puts the first split at 300, and a width of 401 puts the second split at 200.
            this.splitContainer1.SplitterDistance = (int) (splitContainer1.Height * 0.6);
            this.splitContainer2.SplitterDistance = (int) (splitContainer2.Width * 0.5);
            // Each panel keeps at least 10 pixels, so neither side can be collapsed completely.
            this.splitContainer1.Panel1MinSize = 10;
            this.splitContainer1.Panel2MinSize = 10;
            this.splitContainer2.Panel1MinSize = 10;
            this.splitContainer2.Panel2MinSize = 10;
            // Runs before the caption setup so the toolbar is already docked where it will stay.
            SetToolbarOnPlace();
            CorrectButtonsCaptionsOnToolBar();
            monthlyToolStripMenuItem.Click += new System.EventHandler(this.monthlyToolStripMenuItem_Clicked);
            displayDataToolStripMenuItem.Click += new System.EventHandler(this.displayDataToolStripMenuItem_Clicked);
            // Every history-length item, including custom and default, is routed to the same
            // handler.
            year1ToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            years2ToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            years3ToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            years5ToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            years10ToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            years15ToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);

            // The 20-, 25- and 30-year items are shown only when the matching setting is on. Their
            // click handlers are attached either way.
            this.years20ToolStripMenuItem.Visible = Properties.Settings.Default.Years20;
            this.years25ToolStripMenuItem.Visible = Properties.Settings.Default.Years25;
            this.years30ToolStripMenuItem.Visible = Properties.Settings.Default.Years30;

            years20ToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            years25ToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            years30ToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            maxToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);

            customToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            defaultToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            // The top chart's time increment is set to monthly explicitly, which matches the
            // initial value of the frequency field.
            CommonFunctions.SetTimeIncrement(topChart, KeyStatsCommonRequest.Frequency.monthly);
            scaleToolStripMenuItem.Click += new System.EventHandler(this.scaleToolStripMenuItem_Click);
            topChart.SizeChanged += new System.EventHandler(this.topChart_SizeChanged);
            zoomDefaultToolStripMenuItem.Click += new System.EventHandler(this.zoomDefaultToolStripMenuItem_Click);
            zoomOutToolStripMenuItem.Click += new System.EventHandler(this.zoomOutToolStripMenuItem_Click);
            zoomInToolStripMenuItem.Click += new System.EventHandler(this.zoomInToolStripMenuItem_Click);
            // Besides the chart click, the scale and zoom menu items and the resize event are
            // hooked here and not in the designer code.
            topChart.Click += new System.EventHandler(this.topChart_Click);

            // Hides the separator in the context menu.
            toolStripSeparator2.Visible = false;
            this.SetThemesAndColorPalette();
            // This runs after SetThemesAndColorPalette, and line1 and line3 are registered only
            // after lansaroDrawings exists.
            this.lansaroDrawings = new commonGUI.ZrsDrawings(this.topChart, this, this.ToolbarsManager);
            this.lansaroDrawings.mainLines.Add(new commonGUI.MainLineDrawings(line1, false, "tkrFakeCell", true));
            this.lansaroDrawings.mainLines.Add(new commonGUI.MainLineDrawings(line3, false, "cmpFakeCell", false));
        }
        /// <summary>
        /// On resize, a logarithmic scale is switched to linear and straight back to logarithmic,
        /// so the axis is rebuilt for the new chart size. A linear scale is left unchanged.
        /// </summary>
        private void topChart_SizeChanged(object sender, System.EventArgs e)
        {
            if (GetScale() == TypeOfScale.isLogarithmicE)
            {
                // Both calls pass the same trailing arguments, so the only thing that changes is
                // the scale type.
                SetScale(topChart, TypeOfScale.isLinear, true, true, false, false, 1);
                SetScale(topChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);

            }
        }
        /// <summary>
        /// Docks the first toolbar. When the control is part of a report, it always goes on top.
        /// Otherwise it follows the ActionbuttonsOnPage setting, and any value other than onTop or
        /// onRight falls back to the right side.
        /// </summary>
        private void SetToolbarOnPlace()
        {
            // The report check comes first, so the user setting has no effect in report mode.
            if (whoI == whoIam.partOfReport)
            {
                this.ToolbarsManager.Toolbars[0].DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            }
            else
                switch ((ActionbuttonsOnPage)Properties.Settings.Default.ActionbuttonsOnPage)
                {
                    case (ActionbuttonsOnPage.onTop):
                        {
                            this.ToolbarsManager.Toolbars[0].DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
                            break;
                        }
                    case (ActionbuttonsOnPage.onRight):
                        {
                            this.ToolbarsManager.Toolbars[0].DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
                            break;
                        }
                    default:
                        {
                            this.ToolbarsManager.Toolbars[0].DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
                            break;
                        }
                };
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components can be null when the designer created no container-owned components, so
            // it is disposed only if present and only on an explicit Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class disposal always runs, whether or not disposing is true, so the base
            // holder can release its own resources.
            base.Dispose(disposing);
        }
    }
}
