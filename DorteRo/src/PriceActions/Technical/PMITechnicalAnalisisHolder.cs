/*
 * Builds a chart control for technical analysis on top of BaseHolderControl. It combines a
 * TeeChart chart with a toolbar, a context menu for frequency, history length and data display,
 * and combo boxes with numeric parameters for two overlays and two indicators. The constructor
 * lays out the designer controls, takes the starting base date from the frequency field and points
 * every history menu item at one shared click handler. It then calls InitOverlays to preselect a
 * three-year history, the price type, the first overlay and the PMI indicator, and applies themes
 * last. Fields such as frequency, baseDate and the overlay and indicator states are shared between
 * the constructor and InitOverlays.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;

using DorteRo.BaseControls;

using Steema.TeeChart;
using Steema.TeeChart.Styles;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.Constants;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;

using Steema.TeeChart.Tools;
using Steema.TeeChart.Functions;
using DorteRo.commonManagement;

namespace DorteRo.PriceActions.Technical
{
    public partial class PMITechnicalAnalisisHolder : BaseHolderControl
    {
        private System.Windows.Forms.Panel 
            topPanel;
        private Steema.TeeChart.TChart 
            topChart;
        private Steema.TeeChart.Styles.Line 
            line1;
        private Steema.TeeChart.Styles.Line 
            line2;
        private System.ComponentModel.IContainer 
            components;

        DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest
             requestManager;
        DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest
            requestManagerForDPforTchIndAndOvr; //Data Items for Overlays
        DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest
            requestManagerForPMI_WeeklyPriceForTchInd; //Data Items for PMI indicator
        DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest
            requestIntervalChangeManager;

        private string keyFirstPart;

        /// <summary>
        /// Selected overlays and indicators. InitOverlays sets the indicator pair to PMI and none,
        /// while the two overlay states keep their enum default (value 0) here.
        /// </summary>
        ContextBase.OverlayType firstOverlayState;
        ContextBase.OverlayType secondOverlayState;
        ContextBase.IndicatorType firstIndState;
        ContextBase.IndicatorType secondIndState;
        /// <summary>
        /// The price drawing style starts as a line, separately from priceTypeCB, which
        /// InitOverlays sets to index 2.
        /// </summary>
        ContextBase.PricePresentAs priceTypeState=
            ContextBase.PricePresentAs.prcLine;
        private Line line3;
        OverlaysWrapper overlaysWrapper = new OverlaysWrapper();
        private System.Windows.Forms.Panel BaseHolderControl_Fill_Panel;
        private UltraToolbarsManager ToolbarsManager;
        private UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Bottom;
        private ImageList imageListTools;
        private ContextMenuStrip contextMenuStripChart;
        private ToolStripMenuItem frequencyToolStripMenuItem;
        private ToolStripMenuItem dailyToolStripMenuItem;
        private ToolStripMenuItem weellyToolStripMenuItem;
        private ToolStripMenuItem monthlyToolStripMenuItem;
        private ToolStripMenuItem displayDataToolStripMenuItem;
        /// <summary>
        /// The date fields all start at construction time, but endDate uses Today, so it carries no
        /// time of day. The constructor replaces baseDate with the standard base date for the
        /// frequency, and InitOverlays may replace it again with a date three years back.
        /// </summary>
        private DateTime baseDate = System.DateTime.Now;
        private DateTime endDate = System.DateTime.Today;
        private DateTime minDate = System.DateTime.Now;
        private DateTime maxDate = System.DateTime.Now;
        /// <summary>
        /// The global setting is copied once when the control is created, so a later change to that
        /// setting does not reach an existing instance.
        /// </summary>
        private bool dataIsDisplayed = AdditionalServices.Default.GlobalDisplayData;
        private bool customEndDate = false;

        /// <summary>
        /// Starts true; nothing in the constructor or InitOverlays clears it.
        /// </summary>
        private bool itIsFirstTime = true;
        /// <summary>
        /// Defaults to daily, so the constructor's switch takes the daily branch and the menu marks
        /// daily as checked.
        /// </summary>
        private DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency frequency =
            DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily;
        private string previousClosePrice = String.Empty;
        private string exchangeName = String.Empty;
        private CursorTool cursorTool1;
        private System.Windows.Forms.Panel panelControls;
        private GroupBox groupBox1;
        private CheckBox volumeCheckBox;
        private Button updateButton;
        private ComboBox secondOverlayCB;
        private ComboBox firstOverlayCB;
        private ComboBox priceTypeCB;
        private Steema.TeeChart.Styles.Volume volume1;
        private Axis axis1;
        private NumericUpDown secondOvrPrm3;
        private NumericUpDown secondOvrPrm2;
        private NumericUpDown secondOvrPrm1;
        private NumericUpDown firstOvrPrm3;
        private NumericUpDown firstOvrPrm2;
        private NumericUpDown firstOvrPrm1;
        private Candle candle1;
        private Candle candle2;
        private Steema.TeeChart.Styles.Line line4;
        private Steema.TeeChart.Styles.Line line5;
        private Steema.TeeChart.Styles.Line line6;
        private Steema.TeeChart.Styles.Line line7;
        private ToolTip toolTip1;
        private Points points1;
        private Points points2;
        private GroupBox groupBoxDisplay;
        private ToolStripMenuItem historyToolStripMenuItem;
        private ToolStripMenuItem year1ToolStripMenuItem;
        private ToolStripMenuItem years2ToolStripMenuItem;
        private ToolStripMenuItem years3ToolStripMenuItem;
        private ToolStripMenuItem years5ToolStripMenuItem;
        private ToolStripMenuItem years10ToolStripMenuItem;
        private ToolStripMenuItem years15ToolStripMenuItem;
        private ToolStripMenuItem customToolStripMenuItem;
        private Label label2;
        private DataSet IntraDayPriceDataSet;
        private DataTable IntraDayPrice;
        private DataColumn dataColumn1;
        private DataColumn dataColumn2;
        private Steema.TeeChart.Styles.Line line8;
        private System.Windows.Forms.Panel panel2;
        private NumericUpDown numericUpDownTest1;
        private NumericUpDown numericUpDownCount;
        private NumericUpDown numericUpDownTest2;
        private GroupBox groupBoxInd;
        private NumericUpDown secondIndPrm3;
        private NumericUpDown secondIndPrm2;
        private NumericUpDown secondIndPrm1;
        private NumericUpDown firstIndPrm3;
        private NumericUpDown firstIndPrm2;
        private NumericUpDown firstIndPrm1;
        private ComboBox secondIndCB;
        private ComboBox firstIndCB;
        private Axis axis2;
        private Axis axis3;
        private Steema.TeeChart.Styles.Line line9;
        private Steema.TeeChart.Styles.Line line10;
        private Steema.TeeChart.Styles.Line line11;
        private Steema.TeeChart.Styles.Line line12;
        private Steema.TeeChart.Styles.Line line13;
        private Steema.TeeChart.Styles.Line line14;
        private Steema.TeeChart.Styles.Bar3D bar3D1;
        private Steema.TeeChart.Styles.Bar3D bar3D2;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem moreToolStripMenuItem;
        private System.Windows.Forms.Panel panelManageSetIndicatorsAndOverlays;
        private System.Windows.Forms.Panel panel4;
        private Button buttonSetIndicatorsAndOverlays;
        private Steema.TeeChart.Styles.Line line15;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem headerToolStripMenuItem;
        private ToolStripMenuItem legendToolStripMenuItem;
        private ToolStripMenuItem bottomLegend90ToolStripMenuItem;
        private Bar bar1;
        private Bar bar2;
        private Bar bar3;
        private Bar bar4;
        private Bar bar5;
        private Bar bar6;
        private Bar bar7;
        private Bar bar8;
        private Axis axis4;
        private ToolStripMenuItem years20ToolStripMenuItem;
        private ToolStripMenuItem years25ToolStripMenuItem;
        private ToolStripMenuItem years30ToolStripMenuItem;
        private ToolStripMenuItem maxToolStripMenuItem;
        private Points points3;
        private Points points4;
        private Label label3;
        private Label label4;
        private System.Windows.Forms.Panel panelAct;
        private Button buttonHide;
        private Button buttonClose;
        private FarPoint.Win.Spread.SheetView fpSpreadDelta_Sheet1;
        private bool itisRefreshByContext;




        /// <summary>
        /// Interval-change, drag and history flags all start false, and the three drag or cursor
        /// points start at the origin (0,0).
        /// </summary>
        private bool intervalChangeIsDisplayed = false;
        private bool dragingPanel = false;
        private ToolStripMenuItem displayIntervalChangeToolStripMenuItem;
        private bool returnToInterval = false;
        private bool fromSetHistory = false;
        private bool intervalChangeView = false;
        private System.Drawing.Point dragPositionStart = new System.Drawing.Point(0, 0);
        private System.Drawing.Point cursorPositionStart = new System.Drawing.Point(0, 0);
        private System.Drawing.Point cursorPositionEnd = new System.Drawing.Point(0, 0);


        public PMITechnicalAnalisisHolder()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Picks the base date for the current frequency, falling back to the monthly date for
            // any other value. With the daily default traced through, baseDate becomes
            // ConstantsHolder.standardDailyBaseDate.
            switch (frequency)
            {
                case KeyStatsCommonRequest.Frequency.monthly:
                    this.baseDate = ConstantsHolder.standardMonthlyBaseDate;
                    break;
                case KeyStatsCommonRequest.Frequency.weekly:
                    this.baseDate = ConstantsHolder.standardWeeklyBaseDate;
                    break;
                case KeyStatsCommonRequest.Frequency.daily:
                    this.baseDate = ConstantsHolder.standardDailyBaseDate;
                    break;
                default:
                    this.baseDate = ConstantsHolder.standardMonthlyBaseDate;
                    break;
            }
            // Sets the inherited holderVersion to "2".
            holderVersion = "2";
            // Must run after InitializeComponent, because topChart is created there. It matches
            // the chart's time step to the frequency chosen above.
            DorteRo.commonManagement.CommonFunctions.SetTimeIncrement(this.topChart, this.frequency);

            // Keeps the frequency menu checks consistent with the daily default, with only one
            // item checked.
            this.monthlyToolStripMenuItem.Checked = false;
            this.weellyToolStripMenuItem.Checked = false;
            this.dailyToolStripMenuItem.Checked = true;

            topPanel.BackColor = DorteRo.Properties.Settings.Default.GeneralBackColor;

            // The toolbar is placed before its button captions are corrected, so the corrected
            // captions apply to the placed toolbar.
            SetToolbarOnPlace();
            CorrectButtonsCaptionsOnToolBar();
            displayDataToolStripMenuItem.Click += new EventHandler(
                displayDataToolStripMenuItem_Clicked);

            // Every history item, including max, 15 years and custom, uses the same handler. A new
            // period item needs only another subscription like these.
            year1ToolStripMenuItem.Click += new EventHandler(
                setHistoryBaseDateToolStripMenuItem_Clicked);

            years2ToolStripMenuItem.Click += new EventHandler(
                setHistoryBaseDateToolStripMenuItem_Clicked);

            years3ToolStripMenuItem.Click += new EventHandler(
                setHistoryBaseDateToolStripMenuItem_Clicked);

            years5ToolStripMenuItem.Click += new EventHandler(
                setHistoryBaseDateToolStripMenuItem_Clicked);

            years10ToolStripMenuItem.Click += new EventHandler(
                setHistoryBaseDateToolStripMenuItem_Clicked);

            // Visibility of the 20, 25 and 30 year items comes from application settings. Hidden
            // items still receive the click handler below.
            years20ToolStripMenuItem.Visible = DorteRo.Properties.Settings.Default.Years20;
            years25ToolStripMenuItem.Visible = DorteRo.Properties.Settings.Default.Years25;
            years30ToolStripMenuItem.Visible = DorteRo.Properties.Settings.Default.Years30;

            years20ToolStripMenuItem.Click += new EventHandler(
                setHistoryBaseDateToolStripMenuItem_Clicked);

            years25ToolStripMenuItem.Click += new EventHandler(
                setHistoryBaseDateToolStripMenuItem_Clicked);

            years30ToolStripMenuItem.Click += new EventHandler(
                setHistoryBaseDateToolStripMenuItem_Clicked);

            maxToolStripMenuItem.Click += new EventHandler(
                setHistoryBaseDateToolStripMenuItem_Clicked);

            years15ToolStripMenuItem.Click += new EventHandler(
                setHistoryBaseDateToolStripMenuItem_Clicked);

            customToolStripMenuItem.Click += new EventHandler(
                setHistoryBaseDateToolStripMenuItem_Clicked);

            // Runs after the handlers are attached and before the axes and panels are adjusted.
            InitOverlays();

            // The drop-down is sized at twenty times the font height. For example, a font height
            // of 13 gives a 260 pixel list.
            this.secondIndCB.DropDownWidth = this.secondIndCB.Font.Height * 20;
            this.firstIndCB.DropDownWidth = this.firstIndCB.Font.Height * 20;

            // The three extra axes start hidden.
            axis1.Visible = false;
            axis2.Visible = false;
            axis3.Visible = false;

            // The right axis end position is set to 100.
            topChart.Axes.Right.EndPosition = 100;

            // The parameter panel starts hidden.
            panelControls.Visible = false;

            // Themes are applied last, so they cover every control configured above.
            SetThemesAndColorPalette();
        }

        /// <summary>
        /// Puts the control into its default selections: three-year history, preset price type and
        /// overlays, and the PMI indicator as the only active indicator. It changes the context's
        /// history period only when a context exists.
        /// </summary>
        private void InitOverlays()
        {
            // Marks three years as the checked history period and clears the other year items. The
            // 15-year, max and custom items are left as they are.
            this.years3ToolStripMenuItem.Checked = true;
            this.year1ToolStripMenuItem.Checked = false;
            this.years2ToolStripMenuItem.Checked = false;

            this.years5ToolStripMenuItem.Checked = false;
            this.years10ToolStripMenuItem.Checked = false;
            this.years20ToolStripMenuItem.Checked = false;
            this.years25ToolStripMenuItem.Checked = false;
            this.years30ToolStripMenuItem.Checked = false;

            // Without a context the history period is not stored, and baseDate keeps the value the
            // constructor gave it.
            if (context != null)
            {
                context.HistoryPeriod = "YEAR3";
                SetSetingsByIntervalFrequency(context.HistoryPeriod);
                // Three years before the current moment, keeping the time of day.
                this.baseDate = System.DateTime.Now.AddYears(-3);
            }

            // Indexes into the designer-defined lists. The second overlay goes to the first entry.
            this.priceTypeCB.SelectedIndex = 2;
            this.secondOverlayCB.SelectedIndex = 0;

            this.firstOverlayCB.SelectedIndex = 2;

            // Called after firstOverlayCB is set and before its second and third parameters are
            // zeroed, so those two zeros are the final values.
            CorrectFirstEMSByFrequency();

            this.firstOvrPrm2.Value = 0;
            this.firstOvrPrm3.Value = 0;

            // The second indicator is reset to the first entry and hidden, which matches
            // secondIndState being set to none below.
            this.secondIndCB.SelectedIndex = 0;
            this.secondIndCB.Visible = false;

            // firstIndState is assigned directly below rather than read from this index, so the
            // two must be kept in step by hand.
            this.firstIndCB.SelectedIndex = 12;

            this.firstIndState = ContextBase.IndicatorType.indPMI;
            this.secondIndState = ContextBase.IndicatorType.indNone;
        }

        /// <summary>
        /// Disposes the designer component container only on an explicit dispose and when it
        /// exists. The base class is disposed in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
