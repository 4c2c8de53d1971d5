/*
 * A Windows Forms holder control for the fundamental-history revenue model that lays out a
 * TeeChart chart above a FarPoint spread grid in a split container, with a toolbar and a chart
 * context menu. The constructor builds the designer controls first, then sets the base date, the
 * chart time increment, colours, the splitter position and the toolbar, and wires the menu items
 * to their handlers. After that it starts the model management control and registers chart lines
 * with a drawings helper. Many fields hold view state: button states, frequencies, date bounds,
 * fiscal-year anchors and interval-change calculation values that other members of the class read
 * and change.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using DorteRo.BaseControls;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.PriceActions.FundamentalHistory
{
	/// <summary>
	/// Summary description for FundHistLevelModelRevenueHolder.
	/// </summary>
	public partial class FundHistLevelModelRevenueHolder : BaseHolderControl
	{
		#region containers, objects and variables

		private Panel topPanel;
		private Panel bottomPanel;
		private TChart topChart;
		private FpSpread fpSpread1;
		private SheetView fpSpread1_Sheet1;
		private UltraButton relativeTopButton;

		private Line line1;
		private Line line2;
		private Line line3;
		private Line line4;
		private Line line5;
		private Line line6;
		private Line line7;
		private Line line8;
		private Line line10;
		private Line line11;
		private Annotation annotation1;
		private CursorTool cursorTool1;

		private Candle candle1;
		private Candle candle2;
		private Candle candle3;
		private Candle candle4;

		private Steema.TeeChart.Styles.Points points1;
		private Steema.TeeChart.Styles.Points points2;

		// for special marks thought Marks Tips tool
		private MarksTip marksTip1;
		private MarksTip marksTip2;

		private System.ComponentModel.IContainer components;
		private KeyStatsCommonRequest requestManager;
		private HolderBottomState holderBottomState;
		/// <summary>
		/// The top chart view starts as an absolute line, and the view buttons below start in their
		/// matching default states.
		/// </summary>
		private HolderTopState holderTopState = HolderTopState.hsLineAbsolute;

		private ViewButtonState absoluteGrowthButtonState = ViewButtonState.hvLineAbsolute;
		private ViewButtonState lineBarButtonState = ViewButtonState.hvBar;
		private RelativeTopButtonState relativeTopButtonState = RelativeTopButtonState.hrvRelative;

		private DataTable tblRelative;
		private string keyFirstPart;
		/// <summary>
		/// Fixed display name kept next to needConsensusLine, which starts false.
		/// </summary>
		private const string consensusName = "Consensus";

		private bool needConsensusLine = false;

		private System.Windows.Forms.SplitContainer splitContainer1;

		private Label rightLabel;
		/// <summary>
		/// Stays Rectangle.Empty until some code stores a default spread rectangle, so Empty means
		/// none is recorded yet.
		/// </summary>
		private System.Drawing.Rectangle rectSpreadsDefault = Rectangle.Empty;
		private KeyStatsCommonRequest.OriginalLine originalLine;
		/// <summary>
		/// All three frequencies start monthly, and the constructor derives the chart time
		/// increment from frequencyMain.
		/// </summary>
		private KeyStatsCommonRequest.Frequency frequencyOriginal = KeyStatsCommonRequest.Frequency.monthly;
		private KeyStatsCommonRequest.Frequency frequencyMain = KeyStatsCommonRequest.Frequency.monthly;
		private KeyStatsCommonRequest.Frequency frequencyCompare = KeyStatsCommonRequest.Frequency.monthly;
		private bool existQuarterly = false;
		private bool existAnnual = false;
		/// <summary>
		/// Starts at the current time but is replaced in the constructor by the standard monthly
		/// base date.
		/// </summary>
		private DateTime baseDate = DateTime.Now;

		/// <summary>
		/// endDate starts at today, and customEndDate false marks it as not set by the user.
		/// </summary>
		private DateTime endDate = DateTime.Today;
		private bool customEndDate = false;

		private DateTime minDate = DateTime.Now;
		private DateTime maxDate = DateTime.Now;

		// *** Toolbar
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Bottom;

		private ImageList imageListTools;

		/// <summary>
		/// Read once from the global display setting when the control is built, so later changes to
		/// that setting do not affect existing holders.
		/// </summary>
		private bool dataIsDisplayed = AdditionalServices.Default.GlobalDisplayData;

		private Point dragPositionStart = new Point( 0, 0);
		private Point cursorPositionStart = new Point( 0, 0);
		private Point cursorPositionEnd = new Point( 0, 0);
		private Panel BaseHolderControl_Fill_Panel;
		private ContextMenuStrip contextMenuStripChart;
		private ToolStripMenuItem frequencyToolStripMenuItem;
		private ToolStripMenuItem monthlyToolStripMenuItem;
		
		private ToolStripMenuItem displayDataToolStripMenuItem;

		// iterator value for FiscalMonth = 12 if fiscal year ends in December, 1 if ends in January, etc.
		private int lastFiscalMonth = 12;

		// the base date for the fiscal year which is the N fiscal month of the base date or the following calendar year.  
		private DateTime baseDateFiscalYear = DateTime.MinValue;

		// the earliest end of a fiscal year based on the endDate
		private DateTime endDateFiscalYearEnd = DateTime.MaxValue; 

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
		private ToolStripMenuItem moreToolStripMenuItem;
		private ToolStripMenuItem viewToolStripMenuItem;
		private ToolStripMenuItem headerToolStripMenuItem;
		private ToolStripMenuItem legendToolStripMenuItem;
		private ToolStripMenuItem bottomLegend90ToolStripMenuItem;
		private Splitter splitterStatistic;
		private SeriesStatistics seriesStatistics;
		private ToolStripMenuItem years20ToolStripMenuItem;
		private ToolStripMenuItem years25ToolStripMenuItem;
		private ToolStripMenuItem years30ToolStripMenuItem;
		private ToolStripMenuItem maxToolStripMenuItem;
		private ImageList imageList1;
		public ModelManageUserControl modelManageUserControl1;
		private Steema.TeeChart.Tools.CursorTool cursorToolIntervalRight;
		private Steema.TeeChart.Tools.CursorTool cursorToolIntervalLeft;
		private ToolStripMenuItem displayIntervalChangeToolStripMenuItem;
		private Panel panelIntervalChange;
		private Button buttonClose;
		private FpSpread fpSpreadDelta;
		private SheetView fpSpreadDelta_Sheet1;

		public Steema.TeeChart.Styles.Line line9;

		private bool ShowEstimates;

		private bool itisRefreshByContext = false;

		// Fields for calculation  in Interval Change mode
		private DataRow[] reqValueMain;
		private DataRow[] reqDateMain;

		private DataRow[] reqValueCompare;
		private DataRow[] reqDateCompare;

		private double moveByB;
		private double moveByA;

		private double A;
		private double B;
		private double growthB;
		private double slope;


		private double startValue;
		private double stepLeft;
		private double stepRight;

		// manual change scale in Interval Change mode
		private bool manualChange;

		// directions for scale setting in Interval Change mode
		private bool toUp;
		private bool toDown;
		private bool toLeft;
		private bool toRight;

		private bool intervalChangeView;

		private bool intervalChangeIsDisplayed = false;

		// mouse location in Interval Change mode
		private bool dragingPanel = false;

		private Point locationOfMouseInChart;

		/// <summary>
		/// Starting heights of 160 and 15, stored as doubles for size calculations.
		/// </summary>
		private double startH = 160d;
		private double startRowH = 15d;
		private Point mouseIn = Point.Empty;
		private int power = 1;

		// *** overlay
		private string stockOvlDescription;
		private OverlaysWrapper overlaysWrapper = new OverlaysWrapper();
		/// <summary>
		/// Minimum margins of 20 for top/bottom and 10 for left/right.
		/// </summary>
		private int topBottomMinMargin = 20;
		private int leftRightMinMargin = 10;
		#endregion
		#region Windows Form Designer generated code

		#region Initialization

		/// <summary>
		/// InitializeComponent must run first, because every later step uses controls it creates
		/// (topChart, splitContainer1, the menu items, the toolbar manager).
		/// </summary>
		public FundHistLevelModelRevenueHolder()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			if (frequencyMain == KeyStatsCommonRequest.Frequency.monthly)
				baseDate = ConstantsHolder.standardMonthlyBaseDate;
            else
                baseDate = ConstantsHolder.standardMonthlyBaseDate;

            // Chart time increment follows frequencyMain, which is monthly at this point.
            CommonFunctions.SetTimeIncrement(topChart, frequencyMain);

			topPanel.BackColor = DorteRo.Properties.Settings.Default.GeneralBackColor;
			bottomPanel.BackColor = DorteRo.Properties.Settings.Default.GeneralBackColor;

			// Puts the splitter at 65% of the current height, truncated to an int, so the chart
			// gets most of the space; for a height of 400 this gives 260. Both panels keep at
			// least 10 pixels.
			splitContainer1.SplitterDistance = (int)(splitContainer1.Height * 0.65);
			splitContainer1.Panel1MinSize = 10;
			splitContainer1.Panel2MinSize = 10;

			// Toolbar placement runs before caption correction, so captions are adjusted on the
			// toolbar in its final place.
			SetToolbarOnPlace();
			CorrectButtonsCaptionsOnToolBar();

			// *** General collections
			monthlyToolStripMenuItem.Click += new EventHandler(monthlyToolStripMenuItem_Clicked);
			displayDataToolStripMenuItem.Click += new EventHandler(displayDataToolStripMenuItem_Clicked);

			// Every history-length item, custom and default included, shares one handler, so that
			// handler can tell them apart only through its sender argument.
			year1ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked); 
			years2ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
			years3ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
			years5ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
			years10ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
			years15ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);

			// The 20, 25 and 30 year items are shown or hidden by application settings. Their
			// handlers are attached either way, but a hidden item cannot be clicked from the menu.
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

			// Chart resizes go to a handler that re-applies logarithmic scaling.
			this.topChart.SizeChanged += new EventHandler(topChart_SizeChanged);
			this.topChart.Click += new EventHandler(topChart_Click);
			
			toolStripSeparator2.Visible = false;
			
			SetThemesAndColorPalette();

			// initialization of modelManageUserControl
			modelManageUserControl1.Init("MRT Move Up", "MRT Move Down", "MRT Slope Down", "MRT Slope Up", "Least Squares Growth Default");

	
			// Built after InitializeComponent so topChart and ToolbarsManager already exist when
			// passed in.
			zrsDrawings = new ZrsDrawings(topChart, this, ToolbarsManager);

			// Five lines are registered, each with false as the second argument. line1, line3 and
			// line6 pass true as the last argument, while the comparative lines line2 and line11
			// pass false. line3 has an empty cell name.
			zrsDrawings.mainLines.Add(new MainLineDrawings(line1, false, "tkrFakeCell", true));  // central line

			zrsDrawings.mainLines.Add(new MainLineDrawings(line3, false, string.Empty, true));

			zrsDrawings.mainLines.Add(new MainLineDrawings(line6, false, "tkrFakeCell", true));  // central line SD

			zrsDrawings.mainLines.Add(new MainLineDrawings(line2, false, "cmpFakeCell", false)); // comparative line
			zrsDrawings.mainLines.Add(new MainLineDrawings(line11, false, "cmpFakeCell", false)); // comparative line Annual
		}

		/// <summary>
		/// Acts only when the current scale is natural-log. It switches to linear and then back to
		/// log with the same arguments, so the log scale is set again for the new chart size.
		/// Linear charts are left untouched.
		/// </summary>
		private void topChart_SizeChanged(object sender, EventArgs e)
		{
			if ( GetScale() == TypeOfScale.isLogarithmicE)
			{
				SetScale( topChart, TypeOfScale.isLinear, true, true, true, false, 1);
				SetScale( topChart, TypeOfScale.isLogarithmicE, true, true, true, false, 1);
			}
		}

		#endregion Initialization

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is disposed only on an explicit Dispose call, when
			// disposing is true. base.Dispose runs in every case so the base control can release
			// its own resources.
			if (disposing && components != null) 
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion
	}
}
