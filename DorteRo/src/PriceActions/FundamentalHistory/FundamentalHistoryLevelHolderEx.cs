/*
 * Hosts a chart and a spreadsheet grid in the two panes of a split container, with toolbar dock
 * areas and a chart context menu for frequency, history length, scale, zoom and view options. The
 * constructor builds the designer controls first, then sets the starting base date and chart time
 * increment, applies colours and pane sizes, places the toolbar, and wires the menu and chart
 * events to their handlers. It then applies themes and registers five chart lines with a drawing
 * helper that works on the chart, this control and the toolbar manager. A resize handler
 * re-applies a natural-log scale after the chart changes size, and Dispose releases the designer's
 * component container.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Steema.TeeChart;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Styles;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinExplorerBar;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinGrid;

using DorteRo.BaseControls;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.commonManagement;
using Infragistics.Win.Misc;
using System.Drawing.Drawing2D;

namespace DorteRo.PriceActions.FundamentalHistory
{
	public partial class FundamentalHistoryLevelHolderEx : BaseHolderControl
	{
		private System.Windows.Forms.Panel topPanel;
		private Steema.TeeChart.TChart topChart;
		private FarPoint.Win.Spread.FpSpread fpSpread1;
		private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
		private Steema.TeeChart.Styles.Line line1;
		private Steema.TeeChart.Styles.Line line2;
		private System.ComponentModel.IContainer components;

		private KeyStatsCommonRequest requestManager;
		private System.Windows.Forms.Panel bottomPanel;
		private UltraButton relativeTopButton;
		private Line line3;

		/// <summary>
		/// Starting view states, so the control opens in annual bottom mode with the top chart as
		/// an absolute line and the relative button in relative mode, until another part of the
		/// class changes them.
		/// </summary>
		private HolderBottomState holderBottomState = HolderBottomState.hsAnnual;
		private HolderTopState holderTopState = HolderTopState.hsLineAbsolute;
		private ViewButtonState absoluteGrowthButtonState = ViewButtonState.hvLineAbsolute;
		private ViewButtonState lineBarButtonState = ViewButtonState.hvBar;
		private RelativeTopButtonState relativeTopButtonState = RelativeTopButtonState.hrvRelative;
		private DataTable tblRelative;
		private string keyFirstPart;
		private const string consensusName = "Consensus";
		private bool needConsensusLine = false;
		private SplitContainer splitContainer1;
		private Line line4;
		private Line line5;
		private System.Windows.Forms.Label rightLabel;
		private System.Windows.Forms.Panel BaseHolderControl_Fill_Panel;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Bottom;
		private System.Windows.Forms.ImageList imageListTools;
		private ContextMenuStrip contextMenuStripChart;
		private ToolStripMenuItem frequencyToolStripMenuItem;
		private ToolStripMenuItem monthlyToolStripMenuItem;
		private ToolStripMenuItem displayDataToolStripMenuItem;
		/// <summary>
		/// The constructor replaces baseDate with the standard monthly base date. endDate holds
		/// today's date at midnight, while minDate and maxDate hold the current time of day.
		/// </summary>
		private DateTime baseDate = DateTime.Now;
		private DateTime endDate = DateTime.Today;
		private DateTime minDate = DateTime.Now;
		private DateTime maxDate = DateTime.Now;
		private KeyStatsCommonRequest.OriginalLine originalLine;
		private bool existQuarterly = false;
		private bool existAnnual = false;
        private bool customEndDate = false;
		private Steema.TeeChart.Tools.CursorTool cursorTool1;
		private Line line6;
		/// <summary>
		/// All three frequencies start as monthly. The constructor reads frequencyMain before
		/// anything else can change it, so it always sees monthly there.
		/// </summary>
		private KeyStatsCommonRequest.Frequency frequencyOriginal = KeyStatsCommonRequest.Frequency.monthly;
		private KeyStatsCommonRequest.Frequency frequencyMain = KeyStatsCommonRequest.Frequency.monthly;
        private KeyStatsCommonRequest.Frequency frequencyCompare = KeyStatsCommonRequest.Frequency.monthly;
		private ToolStripMenuItem historyToolStripMenuItem;
		private ToolStripMenuItem defaultToolStripMenuItem;
        private ToolStripMenuItem year1ToolStripMenuItem;
        private ToolStripMenuItem years2ToolStripMenuItem;
        private ToolStripMenuItem years3ToolStripMenuItem;
        private ToolStripMenuItem years5ToolStripMenuItem;
        private ToolStripMenuItem years10ToolStripMenuItem;
        private ToolStripMenuItem years15ToolStripMenuItem;
        private ToolStripMenuItem customToolStripMenuItem;
        private Line line7;
        private Line line8;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem scaleToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem zoomToolStripMenuItem;
        private ToolStripMenuItem zoomInToolStripMenuItem;
        private ToolStripMenuItem zoomOutToolStripMenuItem;
        private ToolStripMenuItem zoomDefaultToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem moreToolStripMenuItem;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem headerToolStripMenuItem;
        private ToolStripMenuItem legendToolStripMenuItem;
        private ToolStripMenuItem bottomLegend90ToolStripMenuItem;
        /// <summary>
        /// Point.Empty means no mouse position in the chart has been recorded yet.
        /// </summary>
        private Point locationOfMouseInChart = Point.Empty;
        private Splitter splitterStatistic;
        private BaseControls.SeriesStatistics seriesStatistics;
        /// <summary>
        /// Created with the control, so the overlays wrapper exists before any handler can use it.
        /// </summary>
        private OverlaysWrapper overlaysWrapper = new OverlaysWrapper();
        private ToolStripMenuItem years20ToolStripMenuItem;
        private ToolStripMenuItem years25ToolStripMenuItem;
        private ToolStripMenuItem years30ToolStripMenuItem;
        private ToolStripMenuItem maxToolStripMenuItem;
        private Line line9;
        private Line line10;
        private Annotation annotation1;
        private string stockOvlDescription;
        private ToolStripMenuItem displayIntervalChangeToolStripMenuItem;
        private CursorTool cursorToolIntervalLeft;
        private CursorTool cursorToolIntervalRight;
        private System.Windows.Forms.Panel panelIntervalChange;
        private Button buttonClose;
        private FpSpread fpSpreadDelta;
        private SheetView fpSpreadDelta_Sheet1;
        private bool ShowEstimates = false;
        private bool itisRefreshByContext = false;

        /// <summary>
        /// These row arrays stay null until data is assigned to them. Code that reads them before a
        /// request has filled them must allow for null.
        /// </summary>
        private DataRow[] reqValueMain;
        private DataRow[] reqDateMain;
        private DataRow[] reqValueCompare;
        private DataRow[] reqDateCompare;

        private bool intervalChangeIsDisplayed = false;
        private bool dragingPanel = false;
        private Candle candle1;
        private Candle candle2;
        private Candle candle3;
        private Candle candle4;
        private Points points1;
        private Points points2;
        private MarksTip marksTip1;
        private MarksTip marksTip2;
        private bool returnToInterval = false;
        private bool intervalChangeView = false;
        /// <summary>
        /// Rectangle.Empty means no default layout for the spreads has been stored yet.
        /// </summary>
        private Rectangle rectSpreadsDefault = Rectangle.Empty;
        private int topBottomMinMargin = 20;
        private int leftRightMinMargin = 10;
        /// <summary>
        /// Read once from the global setting when the control is built. Changes to the setting made
        /// later are not picked up here.
        /// </summary>
        private bool dataIsDisplayed = AdditionalServices.Default.GlobalDisplayData;
        private Point dragPositionStart = new Point(0, 0);
        private Point cursorPositionStart = new Point(0, 0);
        private Point cursorPositionEnd = new Point(0, 0);
        /// <summary>
        /// 12 is the last calendar month, so a fiscal year ends in December unless this is changed.
        /// </summary>
        private int lastFiscalMonth = 12;
        /// <summary>
        /// Start at the extreme DateTime values, so the range they bound is open at both ends until
        /// they are set.
        /// </summary>
        private DateTime baseDateFiscalYear = DateTime.MinValue;
        private DateTime endDateFiscalYearEnd = DateTime.MaxValue;

		#region Design and Init

		/// <summary>
		/// InitializeComponent must run first, because every later step uses controls that the
		/// designer code creates.
		/// </summary>
		public FundamentalHistoryLevelHolderEx()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
            // Both branches assign the same standard monthly base date, so the result does not
            // depend on the frequency. frequencyMain is still monthly at this point anyway.
            switch (frequencyMain)
            {
                case KeyStatsCommonRequest.Frequency.monthly:
                    baseDate = DorteRo.Constants.ConstantsHolder.standardMonthlyBaseDate;
                    break;
                default:
                    baseDate = DorteRo.Constants.ConstantsHolder.standardMonthlyBaseDate;
                    break;
            }

			// Matches the chart's time axis step to frequencyMain, which is monthly at this point.
			CommonFunctions.SetTimeIncrement(this.topChart, frequencyMain);

			topPanel.BackColor = Properties.Settings.Default.GeneralBackColor;
			bottomPanel.BackColor = Properties.Settings.Default.GeneralBackColor;

			// Puts the splitter at 65% of the container height as set by the designer. For
			// example, a height of 400 gives (int)(400 * 0.65) = 260 for the top pane.
			splitContainer1.SplitterDistance = (int)(splitContainer1.Height * 0.65);
            // A minimum of 10 for each pane keeps the splitter from collapsing either pane
            // completely.
            splitContainer1.Panel1MinSize = 10;
            splitContainer1.Panel2MinSize = 10;

			// Positions the toolbar first, then corrects its button captions.
			SetToolbarOnPlace();
			CorrectButtonsCaptionsOnToolBar();
			
			// init handlers
			monthlyToolStripMenuItem.Click += new EventHandler(monthlyToolStripMenuItem_Clicked);
			displayDataToolStripMenuItem.Click += new EventHandler(displayDataToolStripMenuItem_Clicked);
            // Every history-length item, including Max, Custom and Default, shares one handler.
            // The item that was clicked reaches that handler as sender.
            year1ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years2ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years3ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years5ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years10ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years15ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            // The 20-, 25- and 30-year items are shown or hidden from the settings, but their
            // click handlers are attached either way.
            years20ToolStripMenuItem.Visible = Properties.Settings.Default.Years20;
            years25ToolStripMenuItem.Visible= Properties.Settings.Default.Years25;
            years30ToolStripMenuItem.Visible = Properties.Settings.Default.Years30;
            years20ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years25ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years30ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            maxToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            customToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            defaultToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            scaleToolStripMenuItem.Click += new EventHandler(scaleToolStripMenuItem_Click);

            // zoom
            topChart.SizeChanged += new EventHandler(topChart_SizeChanged);
            this.zoomDefaultToolStripMenuItem.Click += new System.EventHandler(this.zoomDefaultToolStripMenuItem_Click);
            this.zoomOutToolStripMenuItem.Click += new System.EventHandler(this.zoomOutToolStripMenuItem_Click);
            this.zoomInToolStripMenuItem.Click += new System.EventHandler(this.zoomInToolStripMenuItem_Click);
            this.topChart.Click += new System.EventHandler(this.topChart_Click);

            // This separator starts hidden.
            toolStripSeparator2.Visible = false;

			// Themes and the colour palette are applied before the drawing helper is created from
			// the chart.
			SetThemesAndColorPalette();
            lansaroDrawings = new commonGUI.LansaroDrawings(topChart, this, ToolbarsManager);
            // Registers five lines with the drawing helper. line1 and line6 are given
            // "tkrFakeCell" and a final flag of true, line2 and line9 are given "cmpFakeCell" and
            // false, and line3 is given an empty string and true.
            lansaroDrawings.mainLines.Add(new commonGUI.MainLineDrawings(line1, false, "tkrFakeCell", true));
            lansaroDrawings.mainLines.Add(new commonGUI.MainLineDrawings(line6, false, "tkrFakeCell", true));
            lansaroDrawings.mainLines.Add(new commonGUI.MainLineDrawings(line2, false, "cmpFakeCell", false));
            lansaroDrawings.mainLines.Add(new commonGUI.MainLineDrawings(line9, false, "cmpFakeCell", false));
            lansaroDrawings.mainLines.Add(new commonGUI.MainLineDrawings(line3, false, string.Empty, true));
		}

        /// <summary>
        /// Only acts when the current scale is natural log. It sets the scale to linear and then
        /// back to natural log, so the log setting is applied again for the new chart size. Linear
        /// and other scales are left as they are.
        /// </summary>
        private void topChart_SizeChanged(object sender, EventArgs e)
        {
            if (GetScale() == TypeOfScale.isLogarithmicE)
            {
                SetScale(topChart, TypeOfScale.isLinear, true, true, false, false, 1);
                SetScale(topChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);
            }
        }

        /// <summary>
        /// Disposes the designer's component container only on an explicit dispose (disposing is
        /// true) and only when the container exists. The base class is always called so it can
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		#endregion
    }
}
