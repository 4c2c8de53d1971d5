/*
 * Builds a holder control that combines a TeeChart chart, a FarPoint spread grid, an Infragistics
 * toolbar and a chart context menu inside a split container. The constructor creates the designer
 * controls, picks the standard base date for the starting frequency and sizes the splitter. It
 * then attaches handlers to the history-range, scale, zoom and display-data menu items and
 * registers the first three chart lines with a drawing helper bound to the chart and toolbar
 * manager. The chart's size-change handler reapplies a natural-log scale after a resize, and
 * Dispose releases the designer component container.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using FarPoint.Win.Spread;

using DorteRo.Constants;
using DorteRo.BaseControls;
using DorteRo.Properties;
using DorteRo.PriceActions;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using Infragistics.Win.UltraWinToolbars;

namespace DorteRo.KeyStats.KeyStatsCommon
{
    public partial class LiqMargLeverHolder : BaseHolderControl
    {
        private Rectangle rectSpreadsDefault = Rectangle.Empty;
        private int topBottomMinMargin = 20;
        private int leftRightMinMargin = 10;

        /// <summary>
        /// Starting frequency; the constructor reads it to choose the initial base date, so
        /// changing this default changes which standard base date is used.
        /// </summary>
        private KeyStatsCommonRequest.Frequency frequency = KeyStatsCommonRequest.Frequency.monthly;
        /// <summary>
        /// Set to the current time here but always overwritten in the constructor by one of the
        /// standard base dates.
        /// </summary>
        private DateTime baseDate = DateTime.Now;
        /// <summary>
        /// Uses DateTime.Today, so the end date starts at midnight of the current day, unlike the
        /// neighbouring fields, which keep the time of day.
        /// </summary>
        private DateTime endDate = DateTime.Today;
        private DateTime minDate = DateTime.Now;
        private DateTime maxDate = DateTime.Now;

        private HolderTopState holderTopState = HolderTopState.hsLineAbsolute;
        private RelativeTopButtonState relativeTopButtonState = RelativeTopButtonState.hrvRelative;
        private HolderBottomState holderBottomState;
        private ViewButtonState viewButtonState;
        private DataTable tblRelative;
        private KeyStatsCommonRequest requestManager;

        private const string consensusName = "Consensus";
        private bool needConsensusLine = false;
        /// <summary>
        /// Copied from the global display setting once, when the control is constructed; later
        /// changes to that setting do not update this field.
        /// </summary>
        private bool dataIsDisplayed = AdditionalServices.Default.GlobalDisplayData;
        private bool customEndDate = false;
        private string keyFirstPart;

        private PriceActions.OverlaysWrapper overlaysWrapper = new PriceActions.OverlaysWrapper();

        private int lastUsedColumn = 1;

        #region Designer Generated Code

        private SplitContainer splitContainer1;
        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.Panel bottomPanel;
        private TChart topChart;
        private Line line1, line2, line3, line4, line5;
        private FpSpread fpSpread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel BaseHolderControl_Fill_Panel;
        private UltraToolbarsManager ToolbarsManager;
        private UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Bottom;
        private ImageList imageListTools;
        private Steema.TeeChart.Tools.CursorTool cursorTool1;
        private bool leftAxesIsPercent = false;
        private ContextMenuStrip contextMenuStripChart;
        private ToolStripMenuItem frequencyToolStripMenuItem;
        private ToolStripMenuItem monthlyToolStripMenuItem;
        private ToolStripMenuItem displayDataToolStripMenuItem;
        private ToolStripMenuItem historyToolStripMenuItem;
        private ToolStripMenuItem year1ToolStripMenuItem;
        private ToolStripMenuItem years2ToolStripMenuItem;
        private ToolStripMenuItem years3ToolStripMenuItem;
        private ToolStripMenuItem years5ToolStripMenuItem;
        private ToolStripMenuItem years10ToolStripMenuItem;
        private ToolStripMenuItem years15ToolStripMenuItem;
        private ToolStripMenuItem customToolStripMenuItem;
        private ToolStripMenuItem defaultToolStripMenuItem;
        private Line line6;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem scaleToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem zoomToolStripMenuItem;
        private ToolStripMenuItem zoomInToolStripMenuItem;
        private ToolStripMenuItem zoomOutToolStripMenuItem;
        private ToolStripMenuItem zoomDefaultToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem moreToolStripMenuItem;
        private ToolStripMenuItem detailsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem headerToolStripMenuItem;
        private ToolStripMenuItem legendToolStripMenuItem;
        private ToolStripMenuItem bottomLegend90ToolStripMenuItem;
        private System.Windows.Forms.Label rightLabel;
        private Splitter splitterStatistic;
        private System.Windows.Forms.Panel panelStatistic;
        private SeriesStatistics seriesStatistics;
        private ToolStripMenuItem years20ToolStripMenuItem;
        private ToolStripMenuItem years25ToolStripMenuItem;
        private ToolStripMenuItem years30ToolStripMenuItem;
        private ToolStripMenuItem maxToolStripMenuItem;
        private UltraButton relativeTopButton;
        private UltraButton lineOrBarButton;
        private UltraButton relativeButton;

        #endregion

        /// <summary>
        /// Defaults to false until set elsewhere.
        /// </summary>
        private bool ShowEstimates;
        private Point locationOfMouseInChart;

        #region Constructor, core handlers, Dispose

        public LiqMargLeverHolder()
        {
            // Must run first: every later step reads or wires designer-created controls, which are
            // null before this call.
            this.InitializeComponent();

            // The field is always monthly at this point, so only the monthly branch runs; any
            // value without a case of its own falls back to the monthly base date.
            switch (frequency)
            {
                case KeyStatsCommonRequest.Frequency.monthly:
                    baseDate = ConstantsHolder.standardMonthlyBaseDate;
                    break;
                case KeyStatsCommonRequest.Frequency.weekly:
                    baseDate = ConstantsHolder.standardWeeklyBaseDate;
                    break;
                case KeyStatsCommonRequest.Frequency.daily:
                    baseDate = ConstantsHolder.standardDailyBaseDate;
                    break;
                default:
                    baseDate = ConstantsHolder.standardMonthlyBaseDate;
                    break;
            }

            // Sets the chart's time increment for the chosen frequency.
            CommonFunctions.SetTimeIncrement(topChart, frequency);

            topPanel.BackColor = Settings.Default.GeneralBackColor;
            bottomPanel.BackColor = Settings.Default.GeneralBackColor;

            // Puts the splitter at 65 percent of the current height, truncated by the cast; for
            // example, a height of 400 gives 260 and a height of 155 gives 100.
            this.splitContainer1.SplitterDistance = (int)(this.splitContainer1.Height * 0.65);
            // Keeps both panels at least 10 pixels tall, so the splitter cannot collapse either
            // side entirely.
            this.splitContainer1.Panel1MinSize = 10;
            this.splitContainer1.Panel2MinSize = 10;

            SetToolbarOnPlace();
            CorrectButtonsCaptionsOnToolBar();
            // The display-data item gets its own handler; all history-range items below share one
            // handler, which receives the clicked item as sender.
            displayDataToolStripMenuItem.Click += new EventHandler(displayDataToolStripMenuItem_Clicked);
            year1ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years2ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years3ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years5ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years10ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years15ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            // The 20, 25 and 30 year items are shown only when the matching settings are on, but
            // their click handlers are attached either way.
            years20ToolStripMenuItem.Visible = Settings.Default.Years20;
            years25ToolStripMenuItem.Visible = Settings.Default.Years25;
            years30ToolStripMenuItem.Visible = Settings.Default.Years30;
            years20ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years25ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years30ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            maxToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);

            // The custom and default range entries use the same shared handler as the fixed year
            // ranges.
            customToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            defaultToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            // Sets the monthly time increment explicitly, whatever the frequency field holds.
            CommonFunctions.SetTimeIncrement(topChart, KeyStatsCommonRequest.Frequency.monthly);

            scaleToolStripMenuItem.Click += new EventHandler(scaleToolStripMenuItem_Click);

            // Resizing the chart triggers topChart_SizeChanged, which reapplies a logarithmic
            // scale.
            topChart.SizeChanged += new EventHandler(topChart_SizeChanged);

            zoomDefaultToolStripMenuItem.Click += new EventHandler(zoomDefaultToolStripMenuItem_Click);
            zoomOutToolStripMenuItem.Click += new EventHandler(zoomOutToolStripMenuItem_Click);
            zoomInToolStripMenuItem.Click += new EventHandler(zoomInToolStripMenuItem_Click);

            topChart.Click += new EventHandler(topChart_Click);
            // This separator is hidden at startup.
            toolStripSeparator2.Visible = false;

            SetThemesAndColorPalette();

            // The drawing helper is tied to the chart, this control and the toolbar manager; line1
            // to line3 are registered with it, while line4 to line6 are not.
            this.lansaroDrawings = new commonGUI.ZrsDrawings(this.topChart, this, this.ToolbarsManager);
            // Of the three registrations, only this one passes true as the last argument.
            this.lansaroDrawings.mainLines.Add(new commonGUI.MainLineDrawings(this.line1, false, "tkrFakeCell", true));
            this.lansaroDrawings.mainLines.Add(new commonGUI.MainLineDrawings(this.line2, false, "cmpFakeCell", false));
            this.lansaroDrawings.mainLines.Add(new commonGUI.MainLineDrawings(this.line3, false, System.String.Empty, false));

            // Leaves 50 pixels of space past the bottom axis maximum when line captions are shown,
            // and 20 otherwise.
            this.topChart.Axes.Bottom.MaximumOffset = AdditionalServices.Default.ShowLineCaptions ? 50 : 20;
        }

        /// <summary>
        /// Does nothing unless the current scale is natural-log, so resizing a linear chart has no
        /// effect here.
        /// </summary>
        private void topChart_SizeChanged(object sender, EventArgs e)
        {
            if (this.GetScale() == TypeOfScale.isLogarithmicE)
            {
                // Switches to linear and then back to natural-log, so the log scale is applied
                // again for the chart's new size; the same flags and final argument are passed
                // both times.
                this.SetScale(this.topChart, TypeOfScale.isLinear, true, false, false, false, 1);
                this.SetScale(this.topChart, TypeOfScale.isLogarithmicE, true, false, false, false, 1);
            }
        }

        /// <summary>
        /// Standard dispose pattern: components are released only on an explicit dispose, and the
        /// base class always runs afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container can be null, for example when the designer added nothing
            // that needs it, so it is checked first.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
