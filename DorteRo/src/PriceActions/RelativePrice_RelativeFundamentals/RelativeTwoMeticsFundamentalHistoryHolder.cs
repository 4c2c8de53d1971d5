/*
 * Hosts a TeeChart chart inside a BaseHolderControl, fixed to monthly data, with a context menu
 * for history range, scale, zoom and data display. The constructor sets the frequency and base
 * date, wires the menu items and chart events to handlers, and registers six line series with a
 * LansaroDrawings instance. UpdatePresentation and RestorePresentation pass the ticker, chart
 * panel limits, the estimates flag and the drawings description to and from the base class layout
 * methods. When the chart is resized, a logarithmic scale is applied again and the axis labels are
 * corrected.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using Steema.TeeChart;

using DorteRo.Constants;
using DorteRo.commonGUI;
using DorteRo.commonManagement;

using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.BaseControls;

namespace DorteRo.PriceActions.RelativePrice_RelativeFundamentals
{
    public partial class RelativeTwoMeticsFundamentalHistoryHolder : BaseHolderControl
    {
        #region Constructor
        /// <summary>
        /// The steps run in a fixed order: designer controls first, then frequency and base date,
        /// chart time increment, toolbar, event wiring and theme, and the drawings layer last,
        /// after the series it registers exist.
        /// </summary>
        public RelativeTwoMeticsFundamentalHistoryHolder() : base()
        {
            InitializeComponent();

            // Frequency is always monthly here, so both switch branches give the same
            // standardMonthlyBaseDate; the switch only decides which constant baseDate starts
            // from.
            frequency = KeyStatsCommonRequest.Frequency.monthly;

            switch(frequency)
            {
                case KeyStatsCommonRequest.Frequency.monthly: baseDate = ConstantsHolder.standardMonthlyBaseDate; break;
                default: baseDate = ConstantsHolder.standardMonthlyBaseDate; break;
            }

            // This must follow the frequency assignment because the chart's time increment is
            // derived from the frequency passed in.
            CommonFunctions.SetTimeIncrement(topChart, frequency);

            topPanel.BackColor = Properties.Settings.Default.GeneralBackColor;

            SetToolbarOnPlace();
            CorrectButtonsCaptionsOnToolBar();
            // =======================================
            monthlyToolStripMenuItem.Click       += new EventHandler(monthlyToolStripMenuItem_Clicked);
            displayDataToolStripMenuItem.Click  += new EventHandler(displayDataToolStripMenuItem_Clicked);
            
            // Every history-length item, including max, custom and default, is routed to the same
            // setHistoryBaseDateToolStripMenuItem_Clicked handler.
            year1ToolStripMenuItem.Click       += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years2ToolStripMenuItem.Click      += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years3ToolStripMenuItem.Click      += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years5ToolStripMenuItem.Click      += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years10ToolStripMenuItem.Click     += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years15ToolStripMenuItem.Click     += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);

            // The 20, 25 and 30 year items are shown or hidden by user settings, but their Click
            // handlers are attached either way; a hidden item simply cannot be clicked from the
            // menu.
            years20ToolStripMenuItem.Visible    = Properties.Settings.Default.Years20;
            years25ToolStripMenuItem.Visible    = Properties.Settings.Default.Years25;
            years30ToolStripMenuItem.Visible    = Properties.Settings.Default.Years30;
            
            years20ToolStripMenuItem.Click     += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years25ToolStripMenuItem.Click     += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years30ToolStripMenuItem.Click     += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            maxToolStripMenuItem.Click         += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            customToolStripMenuItem.Click      += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            defaultToolStripMenuItem.Click     += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);

            scaleToolStripMenuItem.Click       += new EventHandler(scaleToolStripMenuItem_Click);

            // Resizing the chart reruns the scale and axis label logic in topChart_SizeChanged
            // below.
            topChart.SizeChanged               += new EventHandler(topChart_SizeChanged);

            zoomDefaultToolStripMenuItem.Click += new EventHandler(zoomDefaultToolStripMenuItem_Click);
            zoomOutToolStripMenuItem.Click     += new EventHandler(zoomOutToolStripMenuItem_Click);
            zoomInToolStripMenuItem.Click      += new EventHandler(zoomInToolStripMenuItem_Click);

            topChart.Click                     += new EventHandler(topChart_Click);
            // =======================================

            SetThemesAndColorPalette();

            // lansaroDrawings is set only here. UpdatePresentation and RestorePresentation both
            // use it without a null check, so it must exist before either is called.
            lansaroDrawings = new LansaroDrawings(topChart, this, ToolbarsManager);

            // Series are registered in the order line1, line7, line2, line8, line9, line3. Only
            // line1 and line2 get the "tkrFakeCell" text, and line1, line2 and line3 get true as
            // the last argument, while line7, line8 and line9 get false.
            lansaroDrawings.mainLines.Add(new MainLineDrawings(line1, false, "tkrFakeCell", true));
            lansaroDrawings.mainLines.Add(new MainLineDrawings(line7, false, "", false));
            lansaroDrawings.mainLines.Add(new MainLineDrawings(line2, false, "tkrFakeCell", true));
            lansaroDrawings.mainLines.Add(new MainLineDrawings(line8, false, "", false));
            lansaroDrawings.mainLines.Add(new MainLineDrawings(line9, false, "", false));
            lansaroDrawings.mainLines.Add(new MainLineDrawings(line3, false, "", true));
        }
        #endregion

        #region Designer stuff
        private System.Windows.Forms.Panel topPanel;
        private Steema.TeeChart.TChart topChart;
        private Steema.TeeChart.Styles.Line line1;
        private Steema.TeeChart.Styles.Line line2;
        private System.ComponentModel.IContainer components;


        private KeyStatsCommonRequest requestManager;

        /// <summary>
        /// The top state starts as hrvRelative for every new instance.
        /// </summary>
        private RelativeTopState holderTopState = RelativeTopState.hrvRelative;


        private Steema.TeeChart.Styles.Line line3;
        private DataTable tblRelative;
        private DataTable tblPriceRelative;
        /// <summary>
        /// Starts empty until a spreads rectangle is assigned.
        /// </summary>
        private Rectangle rectSpreadsDefault = Rectangle.Empty;

        private string keyFirstPart;
        /// <summary>
        /// Fixed name string for the consensus series; needConsensusLine below starts false.
        /// </summary>
        private const string consensusName = "Consensus";
        private bool needConsensusLine = false;
        private Steema.TeeChart.Styles.Line line4;
        private System.Windows.Forms.Panel BaseHolderControl_Fill_Panel;

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Bottom;
        private System.Windows.Forms.ImageList imageListTools;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripChart;

        OverlaysWrapper overlaysWrapper = new OverlaysWrapper();

        /// <summary>
        /// The initializer is also monthly, and the constructor assigns monthly again before
        /// anything reads it.
        /// </summary>
        private KeyStatsCommonRequest.Frequency frequency = KeyStatsCommonRequest.Frequency.monthly;

        /// <summary>
        /// baseDate is replaced in the constructor. endDate uses DateTime.Today, which is midnight
        /// of the current day, while minDate and maxDate hold the current time.
        /// </summary>
        DateTime baseDate = DateTime.Now;
        DateTime endDate = DateTime.Today;
        DateTime minDate = DateTime.Now;
        DateTime maxDate = DateTime.Now;
        private System.Windows.Forms.ToolStripMenuItem frequencyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem monthlyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem displayDataToolStripMenuItem;

        private bool customEndDate = false;

        /// <summary>
        /// Taken from the global display-data setting once, when the control is created; later
        /// changes to that setting do not update this instance.
        /// </summary>
        private bool dataIsDisplayed = AdditionalServices.Default.GlobalDisplayData;

        private bool viaInit = false;

        private Steema.TeeChart.Tools.CursorTool cursorTool1;
        private Steema.TeeChart.Styles.Line line7;
        private Steema.TeeChart.Styles.Line line8;
        private Steema.TeeChart.Styles.Line line9;
        private Steema.TeeChart.Tools.PageNumber pageNumber1;
        private Steema.TeeChart.Tools.PageNumber pageNumber2;
        private Steema.TeeChart.Styles.Line line10;
        private System.Windows.Forms.ToolStripMenuItem historyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem defaultToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem year1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem years2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem years3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem years5ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem years10ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem years15ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customToolStripMenuItem;
        private Steema.TeeChart.Styles.Line line11;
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
        private System.Windows.Forms.Splitter splitterStatistic;
        private SeriesStatistics seriesStatistics;
        private System.Windows.Forms.ToolStripMenuItem years20ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem years25ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem years30ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem maxToolStripMenuItem;

        /// <summary>
        /// Sent to UpdateCurrentPresentationLayout when saving and passed by ref when restoring, so
        /// a restore can change it.
        /// </summary>
        bool ShowEstimates = false;
        
        private Point locationOfMouseInChart;
        #endregion

        #region Screen Saving/Restoring
        #region Save
        /// <summary>
        /// Builds the layout from the current state: it reads the drawings description and the
        /// ticker of the current context, if there is one, then hands them with
        /// panel1_mainChartMin/Max and ShowEstimates to the base method. The CSV button flag is
        /// always true.
        /// </summary>
        public override void UpdatePresentation(string parentGUID, bool holderIsMainContainer)
        {
            string ticker = null;
            bool showCsvButton = true;
            // Requires lansaroDrawings, which the constructor creates.
            string commonDrawingsDescription = lansaroDrawings.GetDescription();

            // With no context the ticker stays null and is passed as null.
            if (context != null)
            {
                ticker = context.ticker;
            }

            // All the view flags are passed as false here, apart from ShowEstimates and the CSV
            // flag.
            UpdateCurrentPresentationLayout(parentGUID, false, false, false, false, false, false, false, false, false,
                ticker, panel1_mainChartMin, panel1_mainChartMax, 1, false, ShowEstimates, false, false, false,
                commonDrawingsDescription, showCsvButton);

            // The layout is persisted only when this holder is the main container; an embedded
            // holder only updates its current layout and leaves saving to its container.
            if (holderIsMainContainer)
            {
                SaveCurrentPresentationLayout();
            }
        }

        #endregion
        #region Restore
        /// <summary>
        /// Loads the saved layout first, when this is the main container, then reads settings back
        /// through RestoreCurrentPresentationLayout and finally rebuilds the drawings.
        /// </summary>
        public override void RestorePresentation(string parentGUID, bool holderIsMainContainer, DataTable commonCollector, bool onlyDrawings)
        {
            if (holderIsMainContainer)
            {
                LoadSavedPresentationLayout();
            }

            // These locals are defaults passed by ref, and the restore call may overwrite any of
            // them.
            bool onlyMainWindow = false;
            bool valueClassification = true;
            bool indexChartText = false;
            bool indexChart = true;
            bool onlyIndexChartMax = false;
            bool onlyIndexChartMin = false;
            bool onlyIndexChartText = false;
            bool onlyHideMainPanelExceptCharts = false;
            bool onlyShowHideTooltipsPanel = false;
            bool notStatic = false;
            bool useLastTimeSeries = false;
            bool changeIdWithoutRequest = false;
            bool unCheckIndexRadioButton = false;

            // Null unless a context is set, the same rule as when saving.
            string ticker = null;
            bool saveAfterMaximizing = false;
            // Starts empty and receives the saved drawings description from the restore call.
            string commonDrawingsDescription = string.Empty;

            if (context != null)
            {
                ticker = context.ticker;
            }

            // panel1_mainChartMin, panel1_mainChartMax and ShowEstimates are fields passed by ref,
            // so the restore updates this control's state directly.
            RestoreCurrentPresentationLayout(parentGUID, ref onlyMainWindow, ref valueClassification, ref indexChartText, ref indexChart,
                ref onlyIndexChartMax, ref onlyIndexChartMin, ref onlyIndexChartText, ref onlyHideMainPanelExceptCharts, ref onlyShowHideTooltipsPanel,
                ticker, ref panel1_mainChartMin, ref panel1_mainChartMax, 1, notStatic, ref useLastTimeSeries,
                ref ShowEstimates, ref changeIdWithoutRequest, ref unCheckIndexRadioButton, ref saveAfterMaximizing, ref commonDrawingsDescription);

            // Runs after the layout restore because it needs the description that call fills in.
            // If nothing was saved, it gets the empty string it started with.
            lansaroDrawings.RestoreFromDescription(commonDrawingsDescription);
        }
        #endregion
        #endregion



        #region Form event handling
        /// <summary>
        /// After a resize, a logarithmic scale is switched to linear and straight back to
        /// logarithmic, so it is set up again at the new size. A linear scale is left alone. The
        /// axis labels are corrected in both cases.
        /// </summary>
        private void topChart_SizeChanged(object sender, EventArgs e)
        {
            bool isLog = GetScale() == TypeOfScale.isLogarithmicE;

            if (isLog)
            {
                SetScale(topChart, TypeOfScale.isLinear, true, true, false, false, 1);
                SetScale(topChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);
            }
            
            CorrectAxesLebels();
        }
        #endregion

        #region Clean up any resources being used.
        /// <summary>
        /// Disposes the designer's component container only when called with disposing true and the
        /// container exists, then always calls the base Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
