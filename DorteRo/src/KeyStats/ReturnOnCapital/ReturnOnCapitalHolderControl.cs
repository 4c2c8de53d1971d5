/*
 * A Windows Forms holder control that shows return-on-capital views: a top chart, two spread grids
 * in split panes, and a right-click menu for frequency, history length, scale, zoom and view. The
 * constructor builds the designer layout, sizes the split panes, attaches the menu and chart
 * handlers, and then registers three chart lines with a drawing layer. UpdatePresentation hands
 * the ticker, chart range, estimates flag and drawing description to the base class, and saves
 * them only when the holder is the main container. RestorePresentation reads those values back and
 * then rebuilds the drawings. A resize handler re-applies a logarithmic scale.
 */
using System;
using System.Windows.Forms;
using DorteRo.Constants;
using DorteRo.PriceActions;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.BaseControls;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Styles;
using System.ComponentModel;
using Infragistics.Win.UltraWinToolbars;
using System.Data;
using System.Drawing;
using DorteRo.commonGUI;
using Infragistics.Win.UltraWinMaskedEdit;
using System.Collections.Concurrent;
using Newtonsoft.Json;

namespace DorteRo.KeyStats.ReturnOnCapital
{
    public partial class ReturnOnCapitalHolderControl : BaseHolderControl
    {
        private int currentPageNumber = 1;
        /// <summary>
        /// Starts as monthly, which matches the monthly time increment the constructor sets on the
        /// top chart.
        /// </summary>
        private DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency frequency =
            DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.monthly;

        /// <summary>
        /// baseDate, minDate and maxDate start at the moment of construction, time of day included,
        /// while endDate starts at midnight today. The constructor replaces baseDate straight away.
        /// </summary>
        private System.DateTime baseDate = System.DateTime.Now;
        private System.DateTime endDate = System.DateTime.Today;
        private System.DateTime minDate = System.DateTime.Now;
        private System.DateTime maxDate = System.DateTime.Now;
        Infragistics.Win.Misc.UltraButton roeButton;
        Infragistics.Win.Misc.UltraButton roaButton;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private FarPoint.Win.Spread.FpSpread fpSpread2;
        private FarPoint.Win.Spread.SheetView fpSpread2_Sheet1;
        System.Windows.Forms.Panel topPanel;
        System.Windows.Forms.Panel leftPanel;
        System.Windows.Forms.Panel rightPanel;
        Infragistics.Win.Misc.UltraButton switchButton;
        Infragistics.Win.Misc.UltraButton actualROEButton;
        Infragistics.Win.Misc.UltraButton actualROAButton;
        Infragistics.Win.Misc.UltraButton roiButton, actualROIButton;
        Steema.TeeChart.Styles.Line line6;
        Steema.TeeChart.Styles.Line line7;
        Steema.TeeChart.Styles.Line line8;
        Steema.TeeChart.Styles.Line line9;
        Steema.TeeChart.TChart topChart;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private Line line1;
        private Line line2;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private bool customEndDate = false;

        private IContainer components;
        private DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest requestManager;
        private UltraToolbarsManager ToolbarsManager;
        private System.Windows.Forms.Panel BaseHolderControl_Fill_Panel;
        private UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Bottom;
        Infragistics.Win.Misc.UltraButton relativeButton;
        Infragistics.Win.Misc.UltraButton relativeTopButton;
        /// <summary>
        /// Initial panel states: the top panel shows ROE, the left panel the spread, and the right
        /// panel ROE.
        /// </summary>
        private topPanelStateEnumerator topPanelState = topPanelStateEnumerator.tpsROE;
        private leftPanelStateEnumerator leftPanelState = leftPanelStateEnumerator.lpsSpread;
        private rightPanelStateEnumerator rightPanelState = rightPanelStateEnumerator.rpsROE;

        private HolderTopState holderTopState;
        private HolderRightState holderRightState;

        /// <summary>
        /// Read once from the global setting when the control is created, so a later change to that
        /// setting does not reach an existing control.
        /// </summary>
        private bool dataIsDisplayed = AdditionalServices.Default.GlobalDisplayData;
        private OverlaysWrapper overlaysWrapper = new OverlaysWrapper();
        private System.Windows.Forms.ImageList imageListTools;

        private int lastUsedColumn = 1;

        private string keyFirstPart;
        /// <summary>
        /// Fixed key names for the consensus ROA, ROE and ROC series.
        /// </summary>
        private const string consensusNameROA = "ConsensusROA";
        private const string consensusNameROE = "ConsensusROE";
        private const string consensusNameROC = "ConsensusROC";
        private CursorTool cursorTool1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripChart;
        private System.Windows.Forms.ToolStripMenuItem frequencyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem monthlyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem displayDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem historyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem defaultToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem year1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem years2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem years3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem years5ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem years10ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem years15ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem scaleToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem zoomToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomInToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomOutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomDefaultToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem moreToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem headerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem legendToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bottomLegend90ToolStripMenuItem;
        private System.Windows.Forms.Label rightLabel;
        private System.Windows.Forms.Label ultraLabel3;
        private SeriesStatistics seriesStatistics;
        private System.Windows.Forms.Splitter splitterStatistic;
        private System.Windows.Forms.ToolStripMenuItem years20ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem years25ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem years30ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem maxToolStripMenuItem;
        /// <summary>
        /// Passed by ref to the base class when restoring, so a saved layout sets it. Its current
        /// value is stored back on update.
        /// </summary>
        private bool ShowEstimates;
        private DataTable tblRelative;
        private Point locationOfMouseInChart;
        /// <summary>
        /// Layout defaults: minimum margins of 20 and 10, start heights of 200 and 250, and a row
        /// height of 15.
        /// </summary>
        private int topBottomMinMargin = 20;
        private int leftRightMinMargin = 10;
        private double startH = 200d;
        private double startRowH = 15d;
        private double leftstartH = 250d;

        /// <summary>
        /// The designer components must exist before any other step, because every later line reads
        /// the split containers, menu items or chart.
        /// </summary>
        public ReturnOnCapitalHolderControl()
        {
            InitializeComponent();

            // Sets the base date to the standard monthly base date.
            if (frequency == DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.monthly)
                baseDate = ConstantsHolder.standardMonthlyBaseDate;
            else
                baseDate = ConstantsHolder.standardMonthlyBaseDate;

            // Splits by proportion of the current size, with truncation from the cast. For a
            // height of 400 the top pane gets 260, and for a width of 301 the left pane gets 150.
            splitContainer1.SplitterDistance = (int)(splitContainer1.Height * 0.65);
            splitContainer2.SplitterDistance = (int)(splitContainer2.Width * 0.50);
            // Keeps every pane of both split containers at least 10 wide or tall, so the user
            // cannot drag a pane shut.
            splitContainer1.Panel1MinSize = (10);
            splitContainer1.Panel2MinSize = (10);
            splitContainer2.Panel1MinSize = (10);
            splitContainer2.Panel2MinSize = (10);

            SetToolbarOnPlace();
            monthlyToolStripMenuItem.Click += new EventHandler(monthlyToolStripMenuItem_Clicked);
            displayDataToolStripMenuItem.Click += new EventHandler(displayDataToolStripMenuItem_Clicked);

            // Every history-length item, including max, custom and default, goes to one shared
            // handler, which receives the clicked item as sender.
            year1ToolStripMenuItem.Click += setHistoryBaseDateToolStripMenuItem_Clicked;
            years2ToolStripMenuItem.Click += setHistoryBaseDateToolStripMenuItem_Clicked;
            years3ToolStripMenuItem.Click += setHistoryBaseDateToolStripMenuItem_Clicked;
            years5ToolStripMenuItem.Click += setHistoryBaseDateToolStripMenuItem_Clicked;
            years10ToolStripMenuItem.Click += setHistoryBaseDateToolStripMenuItem_Clicked;
            years15ToolStripMenuItem.Click += setHistoryBaseDateToolStripMenuItem_Clicked;
            // The 20, 25 and 30-year items appear only when the matching application setting is
            // on. Their handlers are attached either way.
            years20ToolStripMenuItem.Visible = DorteRo.Properties.Settings.Default.Years20;
            years25ToolStripMenuItem.Visible = DorteRo.Properties.Settings.Default.Years25;
            years30ToolStripMenuItem.Visible = DorteRo.Properties.Settings.Default.Years30;
            years20ToolStripMenuItem.Click += setHistoryBaseDateToolStripMenuItem_Clicked;
            years25ToolStripMenuItem.Click += setHistoryBaseDateToolStripMenuItem_Clicked;
            years30ToolStripMenuItem.Click += setHistoryBaseDateToolStripMenuItem_Clicked;
            maxToolStripMenuItem.Click += setHistoryBaseDateToolStripMenuItem_Clicked;
            customToolStripMenuItem.Click += setHistoryBaseDateToolStripMenuItem_Clicked;
            defaultToolStripMenuItem.Click += setHistoryBaseDateToolStripMenuItem_Clicked;

            // The chart's time axis is set for monthly data, matching the initial frequency.
            CommonFunctions.SetTimeIncrement(topChart, KeyStatsCommonRequest.Frequency.monthly);
            scaleToolStripMenuItem.Click += scaleToolStripMenuItem_Click;
            topChart.SizeChanged += topChart_SizeChanged;

            zoomDefaultToolStripMenuItem.Click += new System.EventHandler(this.zoomDefaultToolStripMenuItem_Click);
            zoomOutToolStripMenuItem.Click += new System.EventHandler(this.zoomOutToolStripMenuItem_Click);
            zoomInToolStripMenuItem.Click += new System.EventHandler(this.zoomInToolStripMenuItem_Click);
            topChart.Click += new System.EventHandler(this.topChart_Click);
            toolStripSeparator2.Visible = false;

            // Themes and palette are applied before the drawing layer is created on the top chart.
            SetThemesAndColorPalette();
            // The drawing layer is bound to the top chart, this control and the toolbar manager.
            // The three main lines are registered in the order line8, line7, line6.
            zrsDrawings = new DorteRo.commonGUI.ZrsDrawings(topChart, this, ToolbarsManager);
            zrsDrawings.mainLines.Add(new MainLineDrawings(line8, false, "tkrFakeCell", true));
            zrsDrawings.mainLines.Add(new MainLineDrawings(line7, false, "cmpFakeCell", false));
            zrsDrawings.mainLines.Add(new MainLineDrawings(line6, false, string.Empty, true));
        }

        /// <summary>
        /// Collects the current state and passes it to the base class. Only the ticker, the main
        /// chart min and max, the estimates flag and the drawing description vary. The other flags
        /// are fixed to false, and company visibility is fixed to true.
        /// </summary>
        public override void UpdatePresentation(string parentGUID, bool holderIsMainContainer)
        {
            string cmpCode = null;
            bool isCMPvisible = true;
            string zrsDrawingsDescription = zrsDrawings.GetDescription();
            // The ticker is null when no context is set.
            cmpCode = context != null ? context.ticker : null;

            UpdateCurrentPresentationLayout(parentGUID, false, false, false, false, false, false, false, false, false, cmpCode, panel1_mainChartMin, panel1_mainChartMax,
                1, false, ShowEstimates, false, false, false, zrsDrawingsDescription, isCMPvisible);

            // Only the main container saves the layout. Other holders just update the current
            // layout.
            if (holderIsMainContainer)
                SaveCurrentPresentationLayout();
        }

        /// <summary>
        /// Reverses UpdatePresentation: the base class fills the ref arguments, and the drawing
        /// description is then replayed onto the chart.
        /// </summary>
        public override void RestorePresentation(string parentGUID, bool holderIsMainContainer, DataTable commonCollector, bool onlyDrawings)
        {
            // The saved layout is loaded before the restore call, and only when the holder is the
            // main container.
            if (holderIsMainContainer)
                LoadSavedPresentationLayout();
            // These locals only satisfy the ref parameters. Whatever the base class writes into
            // them is dropped when the method ends. Only panel1_mainChartMin, panel1_mainChartMax,
            // ShowEstimates and the drawing description are kept.
            bool isUpToDateORmultipleValue = false;
            bool haveToBollingerValue = true;
            bool haveTopIndicatorValue = false;
            bool haveTDIValue = true;
            bool haveTSIValue = false;
            bool haveSTCOscillatorValue = false;
            bool haveSTCMACDValue = false;
            bool haveVolumeValue = false;
            bool isPriceVolumeVisibleValue = false;

            string cmpCode = context != null ? context.ticker : null;

            bool includeCmpValue = false;
            bool isAggrValue = false;
            bool isAggrSummaryValue = false;
            bool isAggrPeersValue = false;

            string zrsDrawingsDescription = string.Empty;
            // The ticker, the value 1 and false are passed in the same positions
            // UpdatePresentation uses, so the restore call mirrors the stored call.
            RestoreCurrentPresentationLayout(parentGUID, ref isUpToDateORmultipleValue, ref haveToBollingerValue, ref haveTopIndicatorValue, ref haveTDIValue,
                ref haveTSIValue, ref haveSTCOscillatorValue, ref haveSTCMACDValue, ref haveVolumeValue, ref isPriceVolumeVisibleValue,
                cmpCode, ref panel1_mainChartMin, ref panel1_mainChartMax,
                1, false, ref includeCmpValue, ref ShowEstimates, ref isAggrValue, ref isAggrSummaryValue, ref isAggrPeersValue, ref zrsDrawingsDescription
                    );
            // Rebuilds the drawings from the description the restore call returned. This must come
            // after that call, because the description is only filled there.
            zrsDrawings.RestoreFromDescription(zrsDrawingsDescription);
        }


        /// <summary>
        /// After a resize, a logarithmic scale is set to linear and then back to logarithmic, so
        /// the scale setup runs again for the new chart size. Linear and other scales are left
        /// unchanged.
        /// </summary>
        private void topChart_SizeChanged(object sender, EventArgs e)
        {
            var scale = GetScale();
            if (scale == TypeOfScale.isLogarithmicE)
            {
                SetScale(topChart, TypeOfScale.isLinear, true, false, false, false, 1);
                SetScale(topChart, TypeOfScale.isLogarithmicE, true, false, false, false, 1);
            }
        }

        /// <summary>
        /// Designer components are released only on an explicit dispose (disposing true) and only
        /// when they were created. The base dispose runs in every case.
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
