/*
 * Builds a chart holder control that shows prices in a TeeChart chart, with combo boxes for price
 * style, overlays and indicators, and a context menu for data frequency, history range, zoom and
 * data display. The constructor prepares the controls, picks a base date to match the current
 * frequency and attaches the menu and chart click handlers. It then sets the default selections,
 * hides the extra axes and the controls panel, and applies the theme. Fields such as frequency,
 * baseDate and the overlay and indicator states hold the chart's current settings for the handlers
 * to read and change. Dispose releases the components container before the base class cleans up.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data;
using System.Windows.Forms;
using DorteRo.BaseControls;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.Constants;
using DorteRo.commonManagement;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinExplorerBar;
using static DorteRo.ContextBase;
using Steema.TeeChart.Tools;
using Infragistics.Win.UltraWinEditors;
using System.ComponentModel;
using System.Resources;

namespace DorteRo.PriceActions.Technical {
    public partial class NewLegacyHolder : BaseHolderControl {
        /// <summary>
        /// The price series starts in line style; this matches the price type combo box selection
        /// set in the constructor.
        /// </summary>
        private PricePresentAs priceTypeState = PricePresentAs.prcLine;
        private OverlaysWrapper overlaysWrapper = new OverlaysWrapper();
        private Panel topPanel;
        private TChart topChart;
        private Line line1;
        private Line line2;
        private IContainer components;
        private KeyStatsCommonRequest requestManager;
        private KeyStatsCommonRequest requestManagerForDPforTchIndAndOvr;
        private KeyStatsCommonRequest requestManagerForPMI_WeeklyPriceForTchInd;
        /// <summary>
        /// Daily is the starting frequency, and the constructor's switch reads it, so at
        /// construction the daily base date is always chosen.
        /// </summary>
        private KeyStatsCommonRequest.Frequency frequency = KeyStatsCommonRequest.Frequency.daily;
        /// <summary>
        /// Now is only a placeholder here, because the constructor always replaces it through the
        /// frequency switch.
        /// </summary>
        private DateTime baseDate = DateTime.Now;
        private DateTime endDate = DateTime.Today;
        private DateTime minDate = DateTime.Now;
        private DateTime maxDate = DateTime.Now;
        /// <summary>
        /// Read once from the global setting when the control is created, so later changes to that
        /// setting do not reach an existing instance.
        /// </summary>
        private bool dataIsDisplayed = AdditionalServices.Default.GlobalDisplayData;
        private bool itIsFirstTime = true;
        private Line line3;
        private string previousClosePrice = String.Empty;
        private string exchangeName = String.Empty;
        private OverlayType firstOverlayState, secondOverlayState;
        private IndicatorType firstIndState, secondIndState;
        /// <summary>
        /// These five labels are built once per instance from the current year: for year Y they
        /// hold Y+1, Y, Y-1, Y-2 and Y-3. An instance kept open across a new year keeps the old
        /// years.
        /// </summary>
        private String yyyyP1 = string.Format("[C]Consens({0})", (DateTime.Today.Year + 1).ToString());
        private String yyyy = string.Format("[C]Consens({0})", (DateTime.Today.Year).ToString());
        private String yyyyM1 = string.Format("[C]Consens({0})", (DateTime.Today.Year - 1).ToString());
        private String yyyyM2 = string.Format("[C]Consens({0})", (DateTime.Today.Year - 2).ToString());
        private String yyyyM3 = string.Format("[C]Consens({0})", (DateTime.Today.Year - 3).ToString());
        private string keyFirstPart;
        private string mainInitStateKey = string.Empty;
        private Panel BaseHolderControl_Fill_Panel;
        private UltraToolbarsManager ToolbarsManager;
        private UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Bottom;
        private ImageList imageListTools;
        /// <summary>
        /// The light tint used as a pressed or highlighted background.
        /// </summary>
        private System.Drawing.Color pushColor = System.Drawing.Color.FromArgb(235, 235, 241);
        private ContextMenuStrip contextMenuStripChart;
        private ToolStripMenuItem frequencyToolStripMenuItem;
        private ToolStripMenuItem dailyToolStripMenuItem;
        private ToolStripMenuItem weellyToolStripMenuItem;
        private ToolStripMenuItem monthlyToolStripMenuItem;
        private ToolStripMenuItem displayDataToolStripMenuItem;
        private Label label1;
        private Steema.TeeChart.Styles.Volume volume1;
        private Axis axis1;
        private CursorTool cursorTool1;
        private Panel panelControls;
        private GroupBox groupBox1;
        private CheckBox volumeCheckBox;
        private Button updateButton;
        private ComboBox priceTypeCB;
        private ComboBox secondOverlayCB;
        private ComboBox firstOverlayCB;
        private NumericUpDown secondOvrPrm3;
        private NumericUpDown secondOvrPrm2;
        private NumericUpDown secondOvrPrm1;
        private NumericUpDown firstOvrPrm3;
        private NumericUpDown firstOvrPrm2;
        private NumericUpDown firstOvrPrm1;
        private Candle candle1;
        private Candle candle2;
        private Line line4;
        private Line line5;
        private Line line6;
        private Line line7;
        private ToolTip toolTip1;
        private GroupBox groupBoxDisplay;
        private ToolStripMenuItem historyToolStripMenuItem;
        private ToolStripMenuItem defaultToolStripMenuItem;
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
        private Line line8;
        private ToolStripSeparator toolStripSeparator2;
        private Panel panel2;
        private NumericUpDown numericUpDownTest1;
        private NumericUpDown numericUpDownCount;
        private NumericUpDown numericUpDownTest2;
        private Points points1;
        private Points points2;
        private ToolStripMenuItem zoomToolStripMenuItem;
        private ToolStripMenuItem zoomInToolStripMenuItem;
        private ToolStripMenuItem zoomOutToolStripMenuItem;
        private ToolStripMenuItem zoomDefaultToolStripMenuItem;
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
        private Line line9;
        private Line line10;
        private Line line11;
        private Line line12;
        private Line line13;
        private Line line14;
        private Bar3D bar3D1;
        private Bar3D bar3D2;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem moreToolStripMenuItem;
        private Panel panelManageSetIndicatorsAndOverlays;
        private Panel panel4;
        private Button buttonSetIndicatorsAndOverlays;
        private Line line15;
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
        private Panel panelButtons;
        private Button buttonEBITDAMargin;
        private Button buttonEBITDA;
        private Button buttonEBIT;
        private Button buttonRevenue;
        private Button buttonEPS;
        private Button buttonCashFlowPerShare;
        private Button buttonPreTaxIncome;
        private string ovlNumber = "";

        /// <summary>
        /// Stays false until something switches display on.
        /// </summary>
        bool startDisplay = false;

        public NewLegacyHolder() {
            // InitializeComponent has to run first, because every line below uses controls that it
            // creates.
            InitializeComponent();
            // The frequency field is always daily at this point, so the daily branch runs. The
            // other branches, and the monthly fallback, take effect only if the starting frequency
            // changes.
            switch(frequency) {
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

            holderVersion = "2";
            // This runs after the frequency is known so the chart's time step matches it, for
            // example one day for daily data.
            CommonFunctions.SetTimeIncrement(topChart, frequency);
            // This reserves space after the last point on the bottom axis. It is 50 when line
            // captions are shown, leaving room for caption text, and 20 otherwise.
            topChart.Axes.Bottom.MaximumOffset = (!AdditionalServices.Default.ShowLineCaptions ? 20 
                                                                                               : 50);
            // The frequency menu checks are set by hand to mirror the daily frequency, so they
            // must be kept in step with the field above.
            monthlyToolStripMenuItem.Checked = false;
            weellyToolStripMenuItem.Checked = false;
            dailyToolStripMenuItem.Checked = true;
            topPanel.BackColor = Properties.Settings.Default.GeneralBackColor;
            SetToolbarOnPlace();
            CorrectButtonsCaptionsOnToolBar();
            // Handlers are attached once here. Attaching them again anywhere else would make each
            // click run twice.
            dailyToolStripMenuItem.Click += new EventHandler(dailyToolStripMenuItem_Clicked);
            weellyToolStripMenuItem.Click += new EventHandler(weellyToolStripMenuItem_Clicked);
            monthlyToolStripMenuItem.Click += new EventHandler(monthlyToolStripMenuItem_Clicked);
            displayDataToolStripMenuItem.Click += new EventHandler(displayDataToolStripMenuItem_Clicked);
            // Every history range item shares one handler, which must tell them apart by the
            // sender.
            year1ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years2ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years3ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years5ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years10ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            // The 20, 25 and 30 year items are shown or hidden from settings. Their click handlers
            // are attached either way, so they work as soon as they are made visible.
            years20ToolStripMenuItem.Visible = Properties.Settings.Default.Years20;
            years25ToolStripMenuItem.Visible = Properties.Settings.Default.Years25;
            years30ToolStripMenuItem.Visible = Properties.Settings.Default.Years30;
            years20ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years25ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years30ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            // Max, 15 years, custom and default also go through the same shared history handler.
            maxToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years15ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            customToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            defaultToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            // Each zoom item has its own handler, unlike the history items.
            zoomDefaultToolStripMenuItem.Click += new EventHandler(zoomDefaultToolStripMenuItem_Click);
            zoomOutToolStripMenuItem.Click += new EventHandler(zoomOutToolStripMenuItem_Click);
            zoomInToolStripMenuItem.Click += new EventHandler(zoomInToolStripMenuItem_Click);

            this.topChart.Click += new EventHandler(this.topChart_Click);
            // Index 1 selects the second price style, and index 0 selects the first entry of each
            // overlay and indicator list. Setting SelectedIndex raises SelectedIndexChanged, so
            // any handler already attached runs here.
            priceTypeCB.SelectedIndex = 1;
            secondOverlayCB.SelectedIndex = 0;
            firstOverlayCB.SelectedIndex = 0;
            secondIndCB.SelectedIndex = 0;
            firstIndCB.SelectedIndex = 0;

            // The drop-down width scales with the font so long indicator names fit. A 13 pixel
            // font height gives 260 pixels.
            secondIndCB.DropDownWidth = secondIndCB.Font.Height * 20;
            firstIndCB.DropDownWidth = firstIndCB.Font.Height * 20;

            // The chained assignment hides all three extra axes in one statement.
            axis1.Visible =
            axis2.Visible =
            axis3.Visible = false;
            // Both vertical axes run to 100 percent of the chart height, so the price area takes
            // the full height while the extra axes are hidden.
            topChart.Axes.Right.EndPosition = topChart.Axes.Left.EndPosition = 100;
            // The overlay and indicator panel starts hidden, and the chart fills the control.
            panelControls.Visible = false;
            // Theme and palette are applied last, after every control above has its starting
            // state.
            SetThemesAndColorPalette();
        }

        /// <summary>
        /// Designer components are released only on an explicit dispose. Finalizer calls skip them
        /// and go straight to the base class.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
