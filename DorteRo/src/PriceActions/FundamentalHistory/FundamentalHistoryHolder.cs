/*
 * A Windows Forms holder control that lays out a TeeChart chart above FarPoint spreadsheets, with
 * a toolbar, a chart context menu and cursor tools. The constructor builds the designer
 * components, then sets the starting base date and chart time increment from the frequency, colors
 * both panels, sizes the split, places the toolbar and attaches the menu click handlers. It then
 * applies themes and registers three chart lines with a LansaroDrawings instance. A size-change
 * handler reapplies logarithmic scaling, and Dispose releases the component container.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Infragistics.Win.UltraWinToolbars;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using DorteRo.commonGUI;
using static DorteRo.commonGUI.LansaroDrawings;


namespace DorteRo.PriceActions.FundamentalHistory
{
	public partial class FundamentalHistoryHolder : BaseControls.BaseHolderControl
	{
		private Panel topPanel;
		private TChart topChart;
		private FpSpread fpSpread1;
		private SheetView fpSpread1_Sheet1;
		private Steema.TeeChart.Styles.Line line1;

		private Steema.TeeChart.Styles.Line line2;

		private System.ComponentModel.IContainer components;
		private KeyStats.KeyStatsCommon.KeyStatsCommonRequest requestManager;
		private Panel bottomPanel;
		private Steema.TeeChart.Styles.Line line3;

		private HolderTopState holderTopState;
		/// <summary>
		/// The line/bar view starts in the bar state unless something later changes it.
		/// </summary>
		private ViewButtonState lineBarButtonState = ViewButtonState.hvBar;
		private ViewButtonState absoluteGrowthButtonState;
		private HolderBottomState holderBottomState;
		private DataTable tblRelative;
		private string keyFirstPart;
		/// <summary>
		/// Fixed series name used for the consensus line.
		/// </summary>
		private const string consensusName = "Consensus";
		private bool needConsensusLine;
		private SplitContainer splitContainer1;
		private Steema.TeeChart.Styles.Line line4;
		private Steema.TeeChart.Styles.Line line5;
		private Label rightLabel;
		private System.Windows.Forms.Panel BaseHolderControl_Fill_Panel;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Top;
		private ImageList imageListTools;
		private ContextMenuStrip contextMenuStripChart;
		private ToolStripMenuItem frequencyToolStripMenuItem;
		private ToolStripMenuItem monthlyToolStripMenuItem;
		private ToolStripMenuItem displayDataToolStripMenuItem;
		/// <summary>
		/// Stays false until a custom end date is chosen, so endDate keeps its default of today.
		/// </summary>
		private bool customEndDate = false;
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
		private Steema.TeeChart.Styles.Line line6;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem scaleToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem zoomToolStripMenuItem;
		private ToolStripMenuItem zoomOutToolStripMenuItem;
		private ToolStripMenuItem zoomInToolStripMenuItem;
		private ToolStripMenuItem zoomDefaultToolStripMenuItem;
		private ToolStripMenuItem moreToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem viewToolStripMenuItem;
		private ToolStripMenuItem headerToolStripMenuItem;
		private ToolStripMenuItem legendToolStripMenuItem;
		private ToolStripMenuItem bottomLegend90ToolStripMenuItem;
		private Splitter splitterStatistic;
		private BaseControls.SeriesStatistics seriesStatistics;
		private ToolStripMenuItem years20ToolStripMenuItem;
		private ToolStripMenuItem years25ToolStripMenuItem;
		private ToolStripMenuItem years30ToolStripMenuItem;
		private ToolStripMenuItem maxToolStripMenuItem;
		/// <summary>
		/// Minimum chart margins, the first for top and bottom and the second for left and right.
		/// </summary>
		private int topBottomMinMargin = 20;
		private int leftRightMinMargin = 10;

		private ToolStripMenuItem clipingToolStripMenuItem;
		private ToolStripMenuItem clipingDefaultToolStripMenuItem;
		private ToolStripMenuItem clipingCustomToolStripMenuItem;
		private bool leftAxesIsPercent;

		/// <summary>
		/// Created with the control, so the overlay wrapper is never null during construction.
		/// </summary>
		private OverlaysWrapper overlaysWrapper = new OverlaysWrapper();

		private Annotation annotation1;

		private ToolStripSeparator toolStripSeparator4;

		private ToolStripMenuItem detailsToolStripMenuItem;
		private string stockOvlDescription;

		private Steema.TeeChart.Tools.CursorTool cursorToolIntervalRight;
		private Steema.TeeChart.Tools.CursorTool cursorToolIntervalLeft;

		private ToolStripMenuItem displayIntervalChangeToolStripMenuItem;

		/// <summary>
		/// Starts as monthly, so the constructor always takes the monthly branch when it sets the
		/// base date.
		/// </summary>
		private KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency frequency = KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.monthly;

		/// <summary>
		/// Each date here holds its construction-time value until a later assignment replaces it;
		/// the constructor overwrites baseDate straight away.
		/// </summary>
		private DateTime baseDate = DateTime.Now;
		private DateTime endDate = DateTime.Today;
		private DateTime minDate = DateTime.Now;
		private DateTime maxDate = DateTime.Now;

		private Panel panelIntervalChange;
		private Button buttonClose;
		private FpSpread fpSpreadDelta;
		private SheetView fpSpreadDelta_Sheet1;

		private bool ShowEstimates;
		
		private bool itisRefreshByContext = false;

		/// <summary>
		/// Row arrays for the main and comparison series, kept as separate value and date sets.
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

		private Point locationOfMouseInChart;
		private bool intervalChangeView;
		private RelativeTopButtonState relativeTopButtonState = RelativeTopButtonState.hrvRelative;
		private Rectangle rectSpreadsDefault = Rectangle.Empty;

		/// <summary>
		/// Whether data is displayed starts from the global setting, not a per-control default.
		/// </summary>
		private bool dataIsDisplayed = AdditionalServices.Default.GlobalDisplayData;

		private Point dragPositionStart = new Point(0, 0);
		private Point cursorPositionStart = new Point(0, 0);
		private Point cursorPositionEnd = new Point(0, 0);

		private double startH = 160d;
		private double startRowH = 15d;

		public FundamentalHistoryHolder()
		{
			// Must run first, because every later line reads controls such as topChart,
			// splitContainer1 and the menu items.
			InitializeComponent();

			if (frequency == KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.monthly)
			{
				baseDate = Constants.ConstantsHolder.standardMonthlyBaseDate;
			}
			else
			{
				baseDate = Constants.ConstantsHolder.standardMonthlyBaseDate;
			}

			// The chart's time increment follows the frequency field, which is monthly at this
			// point.
			commonManagement.CommonFunctions.SetTimeIncrement(topChart, frequency);

			topPanel.BackColor = DorteRo.Properties.Settings.Default.GeneralBackColor;

			bottomPanel.BackColor = DorteRo.Properties.Settings.Default.GeneralBackColor;

			// Puts the splitter at 65% of the container height; a height of 400 gives 260 for the
			// top panel and leaves 140 for the bottom one.
			splitContainer1.SplitterDistance = (int)(splitContainer1.Height * 0.65);
			// Each panel keeps at least 10 pixels, so neither can be dragged shut.
			splitContainer1.Panel1MinSize = 10;
			splitContainer1.Panel2MinSize = 10;

			// The toolbar is placed before its button captions are corrected, so the caption step
			// works on toolbar items that are already in place.
			SetToolbarOnPlace();

			CorrectButtonsCaptionsOnToolBar();

			monthlyToolStripMenuItem.Click += new EventHandler(monthlyToolStripMenuItem_Clicked);

			displayDataToolStripMenuItem.Click += new EventHandler(displayDataToolStripMenuItem_Clicked);

			// Every history-range item shares one handler, so the sender is the only thing that
			// tells the handler which range was clicked.
			year1ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
			years2ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
			years3ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
			years5ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
			years10ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
			years15ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
			// The 20, 25 and 30 year items are shown only if their settings allow it, but their
			// click handlers are attached either way.
			years20ToolStripMenuItem.Visible = DorteRo.Properties.Settings.Default.Years20;
			years25ToolStripMenuItem.Visible = DorteRo.Properties.Settings.Default.Years25;
			years30ToolStripMenuItem.Visible = DorteRo.Properties.Settings.Default.Years30;
			years20ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
			years25ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
			years30ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
			maxToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);

			customToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);

			defaultToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);


			scaleToolStripMenuItem.Click += new EventHandler(scaleToolStripMenuItem_Click);

			// Resizing the chart goes through topChart_SizeChanged so a logarithmic scale is
			// reapplied at the new size.
			topChart.SizeChanged += new EventHandler(topChart_SizeChanged);

			zoomDefaultToolStripMenuItem.Click += new EventHandler(zoomDefaultToolStripMenuItem_Click);
			zoomOutToolStripMenuItem.Click += new EventHandler(zoomOutToolStripMenuItem_Click);
			zoomInToolStripMenuItem.Click += new EventHandler(zoomInToolStripMenuItem_Click);

			topChart.Click += new EventHandler(topChart_Click);

			// This separator is hidden from the start, whatever the designer set.
			toolStripSeparator2.Visible = false;

			// Themes and palette are applied before the drawings helper is created, so the helper
			// starts with the themed chart.
			SetThemesAndColorPalette();

			this.lansaroDrawings = new DorteRo.commonGUI.LansaroDrawings(this.topChart, this, ToolbarsManager);
			this.lansaroDrawings.mainLines.Add(new DorteRo.commonGUI.MainLineDrawings(this.line1, false, "tkrFakeCell", true));
			this.lansaroDrawings.mainLines.Add(new DorteRo.commonGUI.MainLineDrawings(this.line2, false, "cmpFakeCell", false));
			this.lansaroDrawings.mainLines.Add(new DorteRo.commonGUI.MainLineDrawings(this.line3, false, string.Empty, true));
		}

		/// <summary>
		/// Runs on every chart resize, but does something only when the scale is natural-log.
		/// </summary>
		void topChart_SizeChanged(object sender, EventArgs e)
		{
			bool toAnimate = GetScale() == TypeOfScale.isLogarithmicE ? true : false;
			if (toAnimate)
			{
				// Setting linear and then logarithmic again makes SetScale redo the log scaling
				// against the new size. With a linear scale the handler does nothing.
				SetScale(topChart, BaseControls.BaseHolderControl.TypeOfScale.isLinear, true);
				SetScale(topChart, BaseControls.BaseHolderControl.TypeOfScale.isLogarithmicE, true);
			}
		}

		/// <summary>
		/// Standard dispose pattern: the components container is released only when disposing is
		/// true and it exists, and the base class is always called last.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
