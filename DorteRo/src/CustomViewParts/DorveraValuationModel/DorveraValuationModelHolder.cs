/*
 * Builds a Windows Forms holder control, derived from BaseHolderControl, that lays out a TeeChart
 * chart in a top panel, a FarPoint spread in a split container, an Infragistics toolbar and a
 * chart context menu, and keeps the many chart-line, date, frequency and valuation fields the rest
 * of the partial class works with. The constructor runs InitializeComponent first so every
 * designer control exists, then sets the base date, chart time increment, colours and splitter
 * geometry. It then wires the menu, chart and model-manage handlers and caches the spread's normal
 * cursor. Dispose releases the designer component container before handing off to the base
 * control.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Themes;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.PriceActions;
namespace DorteRo.CustomViewParts.DorveraValuationModel {
    /// <summary>
    /// Summary description for DorteRo.CustomViewParts.DorveraValuationModel.DorveraValuationModelHolder.
    /// </summary>
    public partial class DorveraValuationModelHolder :DorteRo.BaseControls.BaseHolderControl     {
        private System.Windows.Forms.Panel topPanel;
        private Steema.TeeChart.TChart topChart;
        private Steema.TeeChart.Styles.Line line1;
        private System.ComponentModel.IContainer components;

        #region private members

        /// <summary>
        /// Request helper from the KeyStats common layer; its nested Frequency and OriginalLine
        /// types are also used by the frequency fields and originalLine below.
        /// </summary>
        private DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest requestManager;
        private Steema.TeeChart.Styles.Line line3;
        private System.Data.DataTable tblRelative;
        private System.Data.DataTable tblRelativeConsensus;

        private System.Data.DataTable tblPriceRelative;
        private string keyFirstPart;
        /// <summary>
        /// Fixed series name for the consensus line; needConsensusLine, just below, is a separate
        /// flag that starts false.
        /// </summary>
        private const string consensusName = "Consensus";
        private bool needConsensusLine;
        #endregion
        #region IHolder Members
        /// <summary>
        /// The top area starts in the hrvRelative state until something in the class changes it.
        /// </summary>
        private RelativeTopState holderTopState = RelativeTopState.hrvRelative;
        private Line line4;
        #endregion
        private System.Windows.Forms.Panel BaseHolderControl_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Bottom;
        private System.Windows.Forms.ImageList imageListTools;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripChart;
        private System.Windows.Forms.ToolStripMenuItem frequencyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem monthlyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem displayDataToolStripMenuItem;
        /// <summary>
        /// All three frequency fields (original, main, compare) start monthly, so the constructor's
        /// frequency check sees monthly on every new instance.
        /// </summary>
        private DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency frequencyOriginal = DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.monthly;
        private DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.OriginalLine originalLine;
        /// <summary>
        /// Field initializers run before the constructor body, so baseDate holds DateTime.Now only
        /// briefly and is then replaced by the standard monthly base date; minDate and maxDate keep
        /// the construction time.
        /// </summary>
        private DateTime baseDate = DateTime.Now;
        private DateTime minDate = DateTime.Now;
        private DateTime maxDate = DateTime.Now;
        /// <summary>
        /// Read once from the global setting when the control is created; later changes to that
        /// setting do not reach an existing instance through this initializer.
        /// </summary>
        private bool dataIsDisplayed = AdditionalServices.Default.GlobalDisplayData;
        /// <summary>
        /// Public and mutable, starting true for every new holder.
        /// </summary>
        public bool firstDisplay = true;
        private Cursor defaultCursor;
        private DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency frequencyMain = DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.monthly;
        private DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency frequencyCompare = DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.monthly;
        private Steema.TeeChart.Tools.CursorTool cursorTool1;
        private Line line7;
        private Steema.TeeChart.Tools.PageNumber pageNumber1;
        private Steema.TeeChart.Tools.PageNumber pageNumber2;
        private System.Windows.Forms.ToolStripMenuItem historyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem defaultToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem year1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem years2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem years3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem years5ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem years10ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem years15ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem scaleToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Each holder gets its own Line instance here rather than sharing one.
        /// </summary>
        private Line lineSource = new Line();
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem headerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem legendToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bottomLegend90ToolStripMenuItem;
        private DateTime lastTickerUpdate = DateTime.Now;
        private System.Windows.Forms.Splitter splitterStatistic;
        private DorteRo.BaseControls.SeriesStatistics seriesStatistics;
        private System.Windows.Forms.ToolStripMenuItem years20ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem years25ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem years30ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem maxToolStripMenuItem;

        #region private fields
        private Line line5;
        private Line line6;
        private Steema.TeeChart.Styles.Line line12;
        private Steema.TeeChart.Styles.Points points1;
        private Steema.TeeChart.Styles.Points points2;
        #endregion

        private DorteRo.BaseControls.ModelManageUserControl modelManageUserControl1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel bottomPanelTable;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
private System.Windows.Forms.ImageList imageListF12M;

        /// <summary>
        /// These flags all start false and describe the model's state, such as whether in-house
        /// estimates, custom values or custom dates exist and whether the model was modified.
        /// </summary>
        private bool viaInit = false;

        private bool existsInHouseEstimates = false;

        private bool existsCustomValues = false;

        private bool modelHasBeenModified = false;

        private bool existsCustomMacroDate = false;

        private bool existsCustomTickerDate = false;

        private string updateDate;
        private string descriptionOfGrowthRate = string.Empty;
        private bool lagOneYear = true;

        /// <summary>
        /// Both title parts start as the text "N/A", so a title built from them shows that until
        /// real values are stored.
        /// </summary>
        private string GrowthRateForTitle="N/A";

        private string Month12_Forward_Estimate_ForTitle="N/A";

        #region ZVM mode stuff

        private ZvmMode modeZvm;

        #endregion

        #region Fields and Properties

        private bool supressMessage;

        private double GrowthRate;
        private double Month12_Forward_Estimate;
        private double GREMean;
        private double MeanStdDev;
        private double FiscalDays;
        private bool minusExist = false;

        private TypeOfEstimate currentTypeOfEst;

        private bool userModel = false;

        private double GrowthRateCurrent;

        private double return35Year;

        private double totalDiscountRate;

        private double EDFR;

        private double IndicatedDividendYield;

        #region hide all marking lines

        private Point locationOfMouseInChart = Point.Empty;

        #endregion

        #endregion

        private bool calculationTime = false;

        private bool recalculateMonth12ForwardEstimateByHouseEstimate = false;

        private bool recalculateMonth12ForwardEstimateByMeanEstimate = false;

        private bool startEdit = false;

        private double A;
        private double B;
        private double growthB;
        private Rectangle rectSpreadsDefault = Rectangle.Empty;
        /// <summary>
        /// Created per instance at construction, so the wrapper is never null on a new holder.
        /// </summary>
        private OverlaysWrapper overlaysWrapper = new OverlaysWrapper();
        /// <summary>
        /// December 31 of the year the control was constructed, at midnight; the FYEMonth field
        /// below also starts at 12.
        /// </summary>
        private DateTime endOfCurrentFY = new DateTime(DateTime.Now.Year, 12, 31);
        private bool Month12Plus = true;
        private bool GrowthRateLessOrEqualThen75 = true;
        /// <summary>
        /// Several values start as NaN rather than zero; NaN compares unequal to everything, itself
        /// included, so testing for it needs double.IsNaN, not ==.
        /// </summary>
        private double PEIntradadayPartOne = double.NaN;
        private string staticPartOfTitle = string.Empty;
        private double commomPlusMin = double.NaN;
        /// <summary>
        /// DateTime.MaxValue keeps this end date later than any real date until it is assigned.
        /// </summary>
        private DateTime f4End = DateTime.MaxValue;
        private double modelMinimum = double.NaN;
        /// <summary>
        /// Each of these arrays holds exactly three doubles, all zero until filled, so valid
        /// indexes are 0 to 2 and index 3 throws IndexOutOfRangeException.
        /// </summary>
        private double[] RFRate = new double[3];
        private double[] EQRisk = new double[3];
        private double[] CSRisk = new double[3];
        private double[] TDRate = new double[3];
        private double[] ActualPE = new double[3];
        private double[] ModelPE = new double[3];
        private double[] ModelPrice = new double[3];
        private double[] ModelEPSF12M = new double[3];
        private double[] ModelReturn = new double[3];
        private double[] MeanEstimate = new double[3];
        private double[] Change = new double[3];
        private double[] High = new double[3];
        private double[] Low = new double[3];
        private double[] Total = new double[3];
        private double[] Up = new double[3];
        private double[] Down = new double[3];
        private double[] MeanEstimateMostAccurate = new double[3];
        private double[] MeanEstimateHouse = new double[3];
        private double[] PERatio = new double[3];
        private int FYEMonth = 12;
        private bool itIsLagging = true;
        /// <summary>
        /// The Ex values start as NaN, like the Custom values further down.
        /// </summary>
        private double RFRateEx = double.NaN;
        private double EQRiskEx = double.NaN;
        private double CSRiskEx = double.NaN;
        private double TDRateEx = double.NaN;
        private double ModelEPSF12MEx = double.NaN;
        private Point mouseIn = Point.Empty;
        private double startH = 211d;
        private double startW = 917d;
        private double CustomRFRate = double.NaN;
        private double CustomEQRisk = double.NaN;
        private double CustomCSRisk = double.NaN;
        private double CustomModelEPSF12M = double.NaN;
        private double CustomGrowthRate = double.NaN;
        private double slope = -999999d;

        /// <summary>
        /// Constructs an instance of the DorveraValuationModelHolder class.
        /// </summary>
        public DorveraValuationModelHolder()
        {
            // Required for Windows Form Designer support
            InitializeComponent();
            // Both branches assign the same ConstantsHolder.standardMonthlyBaseDate, so baseDate
            // starts there whatever frequencyMain holds, and frequencyMain is monthly here from
            // its initializer.
            if(frequencyMain==DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.monthly)
            {
                baseDate=ConstantsHolder.standardMonthlyBaseDate;
            }
            else
            {
                baseDate=ConstantsHolder.standardMonthlyBaseDate;
            }
            // Passes the chart and the current main frequency to the shared helper so the chart's
            // time increment matches the monthly data.
            CommonFunctions.SetTimeIncrement(topChart,frequencyMain);
            topPanel.BackColor = DorteRo.Properties.Settings.Default.GeneralBackColor;
            // Puts the splitter at 60 percent of the container's current height, truncated by the
            // int cast; a 500-pixel-high container gives 300 pixels for the first panel.
            splitContainer1.SplitterDistance = (int)(splitContainer1.Height * 0.6);
            // Each panel keeps at least 10 pixels, so dragging the splitter cannot fully collapse
            // either the chart side or the table side.
            splitContainer1.Panel1MinSize = 10;
            splitContainer1.Panel2MinSize = 10;

            // Toolbar placement and caption fixes run after InitializeComponent, once the toolbar
            // manager and dock areas exist.
            SetToolbarOnPlace();
            CorrectButtonsCaptionsOnToolBar();
            // Menu handlers are attached in code after InitializeComponent, so they only start
            // firing once the designer has created the items.
            monthlyToolStripMenuItem.Click += new System.EventHandler(monthlyToolStripMenuItem_Clicked);
            displayDataToolStripMenuItem.Click += new System.EventHandler(displayDataToolStripMenuItem_Clicked);
            // Every history-range item, from one year to max, custom and default, shares one
            // handler, which receives the clicked item as its sender.
            year1ToolStripMenuItem.Click += new System.EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years2ToolStripMenuItem.Click += new System.EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years3ToolStripMenuItem.Click += new System.EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years5ToolStripMenuItem.Click += new System.EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years10ToolStripMenuItem.Click += new System.EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years15ToolStripMenuItem.Click += new System.EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            // The 20, 25 and 30 year items are shown or hidden by application settings, but their
            // Click handlers are attached either way.
            years20ToolStripMenuItem.Visible = DorteRo.Properties.Settings.Default.Years20;
            years25ToolStripMenuItem.Visible = DorteRo.Properties.Settings.Default.Years25;
            years30ToolStripMenuItem.Visible = DorteRo.Properties.Settings.Default.Years30;
            years20ToolStripMenuItem.Click += new System.EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years25ToolStripMenuItem.Click += new System.EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years30ToolStripMenuItem.Click += new System.EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            maxToolStripMenuItem.Click += new System.EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            customToolStripMenuItem.Click += new System.EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            defaultToolStripMenuItem.Click += new System.EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            this.scaleToolStripMenuItem.Click += new System.EventHandler(this.scaleToolStripMenuItem_Click);
            // The size-changed handler has an empty body, so resizing the chart runs no extra code
            // here.
            topChart.SizeChanged += new EventHandler(topChart_SizeChanged);
            topChart.Click += new EventHandler(topChart_Click);

            // Themes and palette are applied after the event wiring and before the model-manage
            // control is initialised.
            SetThemesAndColorPalette();
            // Passes five fixed captions, in this order: EPS F12M up and down, growth-rate down
            // and up, and reset to default or last save.
            modelManageUserControl1.Init("Model EPS F12M Up"
                                        ,"Model EPS F12M Down"
                                        ,"Model EPS GR Down"
                                        ,"Model EPS GR Up"
                                        ,"Model Reset Default/Last Save"
                                    );

            // Stored right after construction, so defaultCursor holds the spread's Normal cursor
            // as it stood once InitializeComponent had run.
            defaultCursor = fpSpread1.GetCursor(FarPoint.Win.Spread.CursorType.Normal);
        }

        /// <summary>
        /// Subscribed in the constructor; the empty body means chart resizes trigger nothing in
        /// this class.
        /// </summary>
        private void topChart_SizeChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Owned components are released only on an explicit Dispose call (disposing true); on
            // the finalizer path only the base class runs.
            if( disposing )
            {
                // components is null when the designer created nothing that needed a container,
                // hence the check before disposing it.
                if(components!=null)
                {
                    components.Dispose();
                }
            }
            // Called on both paths, after the component container, so the base control always
            // frees its own resources.
            base.Dispose( disposing );
        }
    }
}
