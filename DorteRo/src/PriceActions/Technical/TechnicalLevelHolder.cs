/*
 * Builds a chart control, derived from BaseHolderControl, that hosts a TeeChart with line series,
 * toolbars and a context menu of frequency, history, zoom and view items, and holds the state its
 * other members read. The constructor runs InitializeComponent first. It then picks a base date
 * from the frequency field, sets the chart time increment and colours, attaches click handlers,
 * and registers six line series with a LansaroDrawings instance. Most history-range items share
 * one click handler, so that handler has to tell them apart by sender. When the chart is resized
 * while on a logarithmic scale, the scale is set to linear, then to natural log, and the chart is
 * redrawn.
 */
using System;
using DorteRo.BaseControls;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win.UltraWinTabControl;
using Steema.TeeChart.Styles;
using FarPoint.Win.Spread;
using System.Drawing;
using System.Collections.Generic;
using DorteRo.Constants;
using System.Drawing.Drawing2D;
using System.Security.Permissions;
using DorteRo.commonGUI;
using Steema.TeeChart.Tools;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;
namespace DorteRo.PriceActions.Technical {
    /// <summary>
    /// Summary Technical Level Holder(Price Actions) description
    /// </summary>
    public partial class TechnicalLevelHolder : BaseHolderControl {
        private System.Windows.Forms.Panel topPanel;
        /// <summary>
        /// Being public, the chart is reachable from outside the class; the constructor hooks its
        /// SizeChanged and Click events, and SetLogScaleBySize reads the size of its right axis.
        /// </summary>
        public Steema.TeeChart.TChart topChart;
        private Line line1;
        private Line line2;
        private System.Windows.Forms.Panel BaseHolderControl_Fill_Panel;
        /// <summary>
        /// Passed to LansaroDrawings in the constructor together with topChart and this control.
        /// </summary>
        public Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Bottom;
        private System.Windows.Forms.ImageList imageListTools;
        public System.Windows.Forms.ContextMenuStrip contextMenuStripChart;
        private System.Windows.Forms.ToolStripMenuItem frequencyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dailyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem weellyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem monthlyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem displayDataToolStripMenuItem;
        private bool customEndDate = false;
        private CursorTool cursorTool1;
        private Line line4;
        private Line line5;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Public request objects that start out null; the constructor creates none of them, so
        /// code using them has to assign them first or check for null.
        /// </summary>
        public KeyStatsCommonRequest requestManager = null;
        public KeyStatsCommonRequest requestIntradayManager = null;
        public KeyStatsCommonRequest requestAddCommpareManager = null;
        public KeyStatsCommonRequest requestIntervalChangeManager = null;
        public KeyStatsCommonRequest requestEpsAddManager = null;
        public KeyStatsCommonRequest requestSalesAddManager = null;
        /// <summary>
        /// Without an initializer, this field and requestDividendsManager still start null, as any
        /// reference field does in C#.
        /// </summary>
        public KeyStatsCommonRequest requestSplitsManager;
        public KeyStatsCommonRequest requestDividendsManager;
        private Line line3;
        #region Constructors, destructors, initialization
        /// <summary>
        /// The body below dereferences designer controls whose fields have no initializer, so
        /// InitializeComponent must run first and assign them, or the first call on them would
        /// throw a NullReferenceException.
        /// </summary>
        public TechnicalLevelHolder() {
            // This call is required by the Windows.Forms designer. 
            InitializeComponent();
            // Runs after field initializers, so frequency is still monthly here unless
            // InitializeComponent changes it; a monthly frequency gives
            // ConstantsHolder.standardMonthlyBaseDate, replacing the DateTime.Now value baseDate
            // started with.
            switch (frequency) {
                case KeyStatsCommonRequest.Frequency.monthly:
                    this.baseDate = ConstantsHolder.standardMonthlyBaseDate;
                    break;
                case KeyStatsCommonRequest.Frequency.weekly:
                    this.baseDate = ConstantsHolder.standardWeeklyBaseDate;
                    break;
                case KeyStatsCommonRequest.Frequency.daily:
                    this.baseDate = ConstantsHolder.standardDailyBaseDate;
                    break;
                // Any other Frequency value falls back to the monthly base date, so baseDate is
                // always set from a constant here.
                default:
                    this.baseDate = ConstantsHolder.standardMonthlyBaseDate;
                    break;
            }

            // The top chart starts in the topPercent state; topState has no initializer, so
            // without this line it would hold the enum's default value.
            topState = stateOfTopChart.topPercent;
            // Uses the same frequency the switch used, so the chart's time increment and the base
            // date agree at startup.
            CommonFunctions.SetTimeIncrement(topChart, frequency);
            topPanel.BackColor = DorteRo.Properties.Settings.Default.GeneralBackColor;
            SetToolbarOnPlace();
            CorrectButtonsCaptionsOnToolBar();
            // Each of the four frequency items gets its own handler, unlike the history items
            // below.
            oneDayToolStripMenuItem.Click += new EventHandler(oneDayToolStripMenuItem_Click);
            dailyToolStripMenuItem.Click += new EventHandler(dailyToolStripMenuItem_Clicked);
            weellyToolStripMenuItem.Click += new EventHandler(weellyToolStripMenuItem_Clicked);
            monthlyToolStripMenuItem.Click += new EventHandler(monthlyToolStripMenuItem_Clicked);
            displayDataToolStripMenuItem.Click += new EventHandler(displayDataToolStripMenuItem_Clicked);
            // From here on, every history-range item, from one month to the custom and default
            // entries, calls setHistoryBaseDateToolStripMenuItem_Clicked, which receives the
            // clicked item as sender.
            month1ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            months3ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            months6ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            year1ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years2ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years3ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years5ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years10ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years15ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            // Visibility of the 20, 25 and 30 year items comes from application settings read once
            // here; their Click handlers are attached below whichever way those settings go.
            years20ToolStripMenuItem.Visible = Properties.Settings.Default.Years20;
            years25ToolStripMenuItem.Visible = Properties.Settings.Default.Years25;
            years30ToolStripMenuItem.Visible = Properties.Settings.Default.Years30;
            years20ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years25ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years30ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            maxToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            mTDToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            qTDToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            yTDToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            maxToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            customToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            defaultToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            scaleToolStripMenuItem.Click += new EventHandler(scaleToolStripMenuItem_Click);
            // Resizing the chart re-applies a logarithmic scale through topChart_SizeChanged; a
            // linear chart is left as it is.
            topChart.SizeChanged += new EventHandler(topChart_SizeChanged);
            zoomDefaultToolStripMenuItem.Click += new EventHandler(zoomDefaultToolStripMenuItem_Click);
            zoomOutToolStripMenuItem.Click += new EventHandler(zoomOutToolStripMenuItem_Click);
            zoomInToolStripMenuItem.Click += new EventHandler(zoomInToolStripMenuItem_Click);
            topChart.Click += new System.EventHandler(topChart_Click);
            this.SetThemesAndColorPalette();
            // LansaroDrawings gets the chart, this control and the toolbar manager, so it is
            // created only after the chart, toolbars and theme have been set up above.
            this.lansaroDrawings = new LansaroDrawings(this.topChart, this, this.ToolbarsManager);
            // Six series are registered: line1, line7 and line5 with "tkrFakeCell", line3 with an
            // empty string and false as second argument, and line2 and line6 with "cmpFakeCell"
            // and false as last argument.
            this.lansaroDrawings.mainLines.Add(new MainLineDrawings(line1, true, "tkrFakeCell", true));
            this.lansaroDrawings.mainLines.Add(new MainLineDrawings(line3, false, string.Empty, true));
            this.lansaroDrawings.mainLines.Add(new MainLineDrawings(line7, true, "tkrFakeCell", true));
            this.lansaroDrawings.mainLines.Add(new MainLineDrawings(line5, true, "tkrFakeCell", true));
            this.lansaroDrawings.mainLines.Add(new MainLineDrawings(line2, true, "cmpFakeCell", false));
            this.lansaroDrawings.mainLines.Add(new MainLineDrawings(line6, true, "cmpFakeCell", false));
        }
        /// <summary>
        /// Calls GetScale twice, once per log kind, to learn whether the chart is on natural or
        /// base-10 log; a linear scale gives false.
        /// </summary>
        private void topChart_SizeChanged(object sender, EventArgs e) {
            bool isLogScale = GetScale() == TypeOfScale.isLogarithmicE || GetScale() == TypeOfScale.isLogarithmic10;
            SetLogScaleBySize(isLogScale);
        }
        /// <summary>
        /// The branches split on whether the right axis size is at most 165 or above it, yet run
        /// the same three steps, so for any size a log chart is reset: linear first, then natural
        /// log, then Invalidate to repaint. With returnToLogScale false nothing changes. A chart on
        /// base-10 log before a resize therefore ends on natural log afterwards.
        /// </summary>
        private void SetLogScaleBySize(bool returnToLogScale) {
            if (returnToLogScale == true && this.topChart.Axes.Right.IAxisSize <= 165) {
                SetScale(topChart, TypeOfScale.isLinear, true, true, false, false, 1);
                SetScale(topChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);
                topChart.Invalidate();
            } else if (returnToLogScale == true && this.topChart.Axes.Right.IAxisSize > 165) {
                SetScale(topChart, TypeOfScale.isLinear, true, true, false, false, 1);
                SetScale(topChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);
                topChart.Invalidate();
            }
            return;
        }
        /// <summary>
        /// Designer Dispose pattern: the components container, which may be null, is disposed only
        /// when disposing is true, that is on an explicit Dispose call and not from a finalizer;
        /// base.Dispose runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Data members
        /// <summary>
        /// Starts as hrvRelative; being public, other classes can read or set the relative button
        /// state directly.
        /// </summary>
        public RelativeTopButtonState relativeTopButtonState = RelativeTopButtonState.hrvRelative;
        public stateOfTopChart topState; 
        public HolderTopState holderTopState;
        /// <summary>
        /// Starts null; readers have to expect null until something assigns a table.
        /// </summary>
        private DataTable tblRelative = null;
        /// <summary>
        /// Starts as Rectangle.Empty, which has zero location and zero size.
        /// </summary>
        private Rectangle rectSpreadsDefault = Rectangle.Empty;
        private OverlaysWrapper overlaysWrapper = new OverlaysWrapper();
        private string keyFirstPart = string.Empty;
        
        /// <summary>
        /// Monthly by default; the constructor reads this value to choose baseDate and the chart
        /// time increment.
        /// </summary>
        public KeyStatsCommonRequest.Frequency frequency = KeyStatsCommonRequest.Frequency.monthly;
        /// <summary>
        /// The DateTime.Now value here is replaced in the constructor by one of the ConstantsHolder
        /// base dates.
        /// </summary>
        private DateTime baseDate = DateTime.Now;
        /// <summary>
        /// endDate, minDate, maxDate and the three minTime fields all start at today's date with a
        /// zero time part, because DateTime.Today has no time of day, unlike the Now value baseDate
        /// starts with.
        /// </summary>
        private DateTime endDate = DateTime.Today;

        private DateTime minDate = DateTime.Today;
        private DateTime maxDate = DateTime.Today;
        private DateTime minTimeMTD = DateTime.Today;
        private DateTime minTimeQTD = DateTime.Today;
        private DateTime minTimeYTD = DateTime.Today;
        /// <summary>
        /// Copied from AdditionalServices.Default.GlobalDisplayData when the control is
        /// constructed; bool is a value type, so a later change to that global value does not reach
        /// this field by itself.
        /// </summary>
        private bool dataIsDisplayed = AdditionalServices.Default.GlobalDisplayData;

        /// <summary>
        /// Drag and cursor positions all start at (0, 0).
        /// </summary>
        private Point dragPositionStart = new Point(0, 0);
        private Point cursorPositionStart = new Point(0, 0);
        private Point cursorPositionEnd = new Point(0, 0);

        /// <summary>
        /// Both strings start empty rather than null, so string operations on them work before any
        /// value is assigned.
        /// </summary>
        private string previousClosePrice = String.Empty; 
        private string exchangeName = String.Empty;

        private DataSet IntraDayPriceDataSet;
        private DataTable IntraDayPrice;
        private System.Windows.Forms.ToolStripMenuItem oneDayToolStripMenuItem;
        private DataColumn dataColumn1;
        private DataColumn dataColumn2;
        private bool itisRefreshByContext = false;

        private Point location = new Point(0,0);
        /// <summary>
        /// These eight DataRow arrays have no initializer and start null.
        /// </summary>
        private DataRow[] reqValueClose;
        private DataRow[] reqDateClose;
        private DataRow[] reqPriceOpenValue;
        private DataRow[] reqPriceHighValue;
        private DataRow[] reqPriceLowValue;
        private DataRow[] reqVolumeValue;
        private DataRow[] reqValueCloseSP500;
        private DataRow[] reqDateValueCloseSP500;
        private ToolStripMenuItem historyToolStripMenuItem;
        private ToolStripMenuItem defaultToolStripMenuItem;
        private ToolStripMenuItem month1ToolStripMenuItem;
        private ToolStripMenuItem months3ToolStripMenuItem;
        private ToolStripMenuItem months6ToolStripMenuItem;
        private ToolStripMenuItem year1ToolStripMenuItem;
        private ToolStripMenuItem years2ToolStripMenuItem;
        private ToolStripMenuItem years3ToolStripMenuItem;
        private ToolStripMenuItem years5ToolStripMenuItem;
        private ToolStripMenuItem years10ToolStripMenuItem;
        private ToolStripMenuItem years15ToolStripMenuItem;
        private ToolStripMenuItem customToolStripMenuItem;
        private Points points1;
        private Line line6;
        private Line line7;
        private ToolStripMenuItem zoomToolStripMenuItem;
        private ToolStripMenuItem zoomInToolStripMenuItem;
        private ToolStripMenuItem zoomOutToolStripMenuItem;
        private ToolStripMenuItem zoomDefaultToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem moreToolStripMenuItem;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem headerToolStripMenuItem;
        private ToolStripMenuItem legendToolStripMenuItem;
        private ToolStripMenuItem bottomLegend90ToolStripMenuItem;
        private SeriesStatistics seriesStatistics;
        public System.Windows.Forms.Splitter splitterStatistic;
        private ToolStripMenuItem years20ToolStripMenuItem;
        private ToolStripMenuItem years25ToolStripMenuItem;
        private ToolStripMenuItem years30ToolStripMenuItem;
        private Line line8;
        /// <summary>
        /// These display flags all start false; the public ones can be switched on by other
        /// classes, while itIsReturnsPerformance is private.
        /// </summary>
        private bool itIsReturnsPerformance = false;
        public bool ItIsNFMSurp = false;
        public bool showEpsSurp = false;
        public bool showSalesSurp = false;
        public bool showInsider = false;
        public bool showSplits = false;
        public bool showDividends = false;
        private ToolStripMenuItem mTDToolStripMenuItem;
        private ToolStripMenuItem qTDToolStripMenuItem;
        private ToolStripMenuItem yTDToolStripMenuItem;
        private ToolStripMenuItem maxToolStripMenuItem;
        /// <summary>
        /// Starts null, like tblRelative.
        /// </summary>
        private DataTable tblIntervalRelative = null;
        private Line line9;
        private bool intervalChangeIsDisplayed = false;
        private bool showPricePlusDividends = false;

        private bool dragingPanel = false;
        private Line line10;
        private Line line11;
        private MarksTip marksTip1;
        private Points points2;
        private Line line12;
        private Line line13;
        private Line line14;
        private Line line15;
        private Line line16;
        private Line line17;
        private Line line18;
        private Line line19;
        private Line line20;
        private Line line21;
        private Line line22;
        private Line line23;
        private Line line24;
        private Line line25;
        private Line line26;
        private Line line27;
        private Panel panelPriceAction;
        private Button buttonClearAdd;
        private TextBox textBoxAddTickers;
        private Label label8;
        private Button buttonCloseCompare;
        private Panel panelAct;
        private Button buttonOK;
        private Button buttonCancel;
        private Label label3;
        /// <summary>
        /// Declared without an initializer, so the list is null until created; calling Add on it
        /// before that would throw a NullReferenceException.
        /// </summary>
        private List<string> setOfAdditionalTickers;
        public ToolStripMenuItem ePSSurpriseToolStripMenuItem;
        public ToolStripMenuItem salesSurpriseToolStripMenuItem;
        public ToolStripMenuItem insiderTradersMenuItem;

        /// <summary>
        /// Fixed title texts held as instance fields rather than constants, so each control
        /// instance has its own fields and could change them.
        /// </summary>
        private string SalesSurpTitle = "Sales Surprise:";
        private string EpsSurpTitle = "EPS Surprise:";
        private string InsideTradesTitle = "Net Insider Transactions";

        private ToolStripMenuItem splitsToolStripMenuItem;
        private ToolStripMenuItem dividendsToolStripMenuItem;
        /// <summary>
        /// Maps an int key to one Color per key; it has no initializer, so it is null until
        /// created.
        /// </summary>
        private Dictionary<int, Color> collorsList;
        private bool returnToInterval = false;

        private DataSet dataSetNews;
        private DataTable CompanyNews;
        private DataColumn eventColumn;
        private DataColumn dateColumn;
        private DataColumn messageColumn;
        private DataColumn idColumn;

        private Line lineHist;
        private Line lineHistDBCM;
        private Line lineEst;
        private Line lineEstDBCM;
        /// <summary>
        /// Keyed by DateTime, so it holds at most one int per date; Add with a date already present
        /// throws ArgumentException, while the indexer overwrites the value.
        /// </summary>
        private Dictionary<DateTime, int> displayedEvents = new Dictionary<DateTime, int>();
        private ToolStripMenuItem scaleToolStripMenuItem;
        /// <summary>
        /// Two cursor tools besides cursorTool1, named for the left and right side of an interval.
        /// </summary>
        private CursorTool cursorToolIntervalLeft;
        private CursorTool cursorToolIntervalRight;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem displayIntervalChangeToolStripMenuItem;
        private Panel panelIntervalChange;
        private FpSpread fpSpreadDelta;
        private SheetView fpSpreadDelta_Sheet1;
        private Button buttonClose;
        /// <summary>
        /// Has no access modifier, so it is private, since class members default to private in C#;
        /// starts false.
        /// </summary>
        bool panelPriceCompareIsDisplayed = false;
        /// <summary>
        /// A Point struct without initializer, so it starts at (0, 0) like the explicitly set
        /// points above.
        /// </summary>
        private Point locationOfMouseInChart;
        private bool intervalChangeView = false;
        private string titleForInterval = string.Empty;
        private string tickerForInterval = string.Empty;
        
        #endregion
    }
}
