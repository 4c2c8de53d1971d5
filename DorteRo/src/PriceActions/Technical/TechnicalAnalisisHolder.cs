/*
 * A WinForms holder control that shows a technical-analysis chart of prices, overlays and
 * indicators on the TeeChart surface topChart, with toolbars, context menus and parameter
 * controls. The constructor builds the designer controls first, then sets the history base date
 * from frequency and configures the chart's time increment. It wires the frequency, history-range
 * and zoom menu items to their handlers, sets the starting combo selections, and creates the
 * drawing helper last. Most fields are designer controls or view state (overlay and indicator
 * choices, date bounds, flags) that the event handlers read and update. Dispose releases the
 * designer component container.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;

using DorteRo.Constants;
using DorteRo.commonManagement;
using DorteRo.commonGUI;
using DorteRo.KeyStats.KeyStatsCommon;

using Infragistics.Win.UltraWinToolbars;

using Steema.TeeChart;
using Steema.TeeChart.Styles;
using static DorteRo.ContextBase;

using FarPoint.Win.Spread;
using DorteRo.Properties;
using Infragistics.Win.UltraWinTabControl;
using FarPoint.Win.Spread.CellType;
using Infragistics.Win.UltraWinTree;
using System.Data;
using Infragistics.Win;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinStatusBar;

namespace DorteRo.PriceActions.Technical {
	public partial class TechnicalAnalisisHolder : BaseControls.BaseHolderControl {
	
		private System.Windows.Forms.Panel topPanel;
		private Steema.TeeChart.Styles.Line line2;
        private System.ComponentModel.IContainer components;
		/// <summary>
		/// None of these request objects is created by a field initializer or the constructor, so
		/// each stays null until it is assigned; code that uses one must not run before that.
		/// </summary>
		private KeyStatsCommonRequest requestManager;
        private KeyStatsCommonRequest requestManagerForDPforTchIndAndOvr;
        private KeyStatsCommonRequest requestManagerForPMI_WeeklyPriceForTchInd;
		public KeyStatsCommonRequest requestIntervalChangeManager;
		public KeyStatsCommonRequest requestEpsAddManager;
		public KeyStatsCommonRequest requestSalesAddManager;
		public KeyStatsCommonRequest requestSplitsManager;
		public KeyStatsCommonRequest requestDividendsManager;
		
		/// <summary>
		/// Stays null for most of the constructor: it is created only after the toolbar, caption
		/// and theme setup calls have run, so those steps cannot rely on it.
		/// </summary>
		public LansaroDrawingsTechny lansaroDrawingsTechny;
        private Line line3;

       

		private OverlayType firstOverlayState;
	    private OverlayType secondOverlayState;


		private OverlayType firstOverlayState2;
	    private OverlayType secondOverlayState2;

	    private IndicatorType firstIndState;
	    private IndicatorType secondIndState;
	    
		private PricePresentAs priceTypeState = PricePresentAs.prcLine;
		/// <summary>
		/// Created by its initializer, so it already exists when the constructor body starts and is
		/// never null at construction.
		/// </summary>
		private OverlaysWrapper overlaysWrapper = new OverlaysWrapper();

		/// <summary>
		/// Field initializers run before the constructor body, so the frequency switch there always
		/// sees daily. The other branches matter only if this starting value changes.
		/// </summary>
		/// <summary>
		/// Provisional value. The constructor always replaces it with the standard base date for
		/// the frequency.
		/// </summary>
		private DateTime baseDate = DateTime.Now;
		/// <summary>
		/// endDate starts at midnight of today, while baseDate, minDate and maxDate come from
		/// DateTime.Now and so carry the current time of day; comparisons between them can differ
		/// by that time part.
		/// </summary>
		private DateTime endDate = DateTime.Today;

		private DateTime minDate = DateTime.Now;
		private DateTime maxDate = DateTime.Now;

		private bool itIsFirstTime = true;
		/// <summary>
		/// These start as String.Empty rather than null, so string calls on them do not throw
		/// before they get real values.
		/// </summary>
		private string previousClosePrice = String.Empty;
		private string exchangeName = String.Empty;
		/// <summary>
		/// The month-, quarter- and year-to-date lower bounds all start at today's midnight, the
		/// same value as endDate.
		/// </summary>
		private DateTime minTimeMTD = DateTime.Today;
		private DateTime minTimeQTD = DateTime.Today;
		private DateTime minTimeYTD = DateTime.Today;

		private string keyFirstPart;

		private System.Windows.Forms.Panel BaseHolderControl_Fill_Panel;
		private UltraToolbarsManager ToolbarsManager;
		private UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Left;
		private UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Right;
		private UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Top;
		private UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Bottom;
        private ImageList imageListTools;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripChart;
		private System.Windows.Forms.ToolStripMenuItem frequencyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem dailyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem weellyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem monthlyToolStripMenuItem;

		private System.Windows.Forms.ToolStripMenuItem displayDataToolStripMenuItem;
		private Steema.TeeChart.Tools.CursorTool cursorTool1;
		private System.Windows.Forms.Panel panelControls;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox volumeCheckBox;
		private System.Windows.Forms.Button updateButton;
		private System.Windows.Forms.ComboBox secondOverlayCB;
		private System.Windows.Forms.ComboBox firstOverlayCB;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox priceTypeCB;
		private Steema.TeeChart.Styles.Volume volume1;
		private Steema.TeeChart.Axis axis1;
		private System.Windows.Forms.NumericUpDown secondOvrPrm3;
		private System.Windows.Forms.NumericUpDown secondOvrPrm2;
		private System.Windows.Forms.NumericUpDown secondOvrPrm1;
		private System.Windows.Forms.NumericUpDown firstOvrPrm3;
		private System.Windows.Forms.NumericUpDown firstOvrPrm2;
		private System.Windows.Forms.NumericUpDown firstOvrPrm1;
		private Steema.TeeChart.Styles.Candle candle1;
		private Steema.TeeChart.Styles.Candle candle2;
		private Steema.TeeChart.Styles.Line line4;
		private Steema.TeeChart.Styles.Line line5;
		private Steema.TeeChart.Styles.Line line6;
		private Steema.TeeChart.Styles.Line line7;
		private System.Windows.Forms.ToolTip toolTip1;

		private string EpsSurpTitle = "EPS Surprise:";
		private string SalesSurpTitle = "Sales Surprise:";
		private string InsideTradesTitle = "Net Insider Transactions";

		private Steema.TeeChart.Styles.Points points1;
		private Steema.TeeChart.Styles.Points points2;
		private System.Windows.Forms.GroupBox groupBoxDisplay;
		private System.Windows.Forms.ToolStripMenuItem historyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem defaultToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem month1ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem months3ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem months6ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem year1ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem years2ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem years3ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem years5ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem years10ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem years15ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem customToolStripMenuItem;
		private System.Windows.Forms.Label label2;
		private System.Data.DataSet IntraDayPriceDataSet;
		private System.Data.DataTable IntraDayPrice;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.NumericUpDown numericUpDownTest1;
		private System.Windows.Forms.NumericUpDown numericUpDownCount;
		private System.Windows.Forms.NumericUpDown numericUpDownTest2;
		private System.Windows.Forms.ToolStripMenuItem oneDayToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem zoomToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem zoomInToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem zoomOutToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem zoomDefaultToolStripMenuItem;
		private System.Windows.Forms.GroupBox groupBoxInd;
		private System.Windows.Forms.NumericUpDown secondIndPrm3;
		private System.Windows.Forms.NumericUpDown secondIndPrm2;
		private System.Windows.Forms.NumericUpDown secondIndPrm1;
		private System.Windows.Forms.NumericUpDown firstIndPrm3;
		private System.Windows.Forms.NumericUpDown firstIndPrm2;
		private System.Windows.Forms.NumericUpDown firstIndPrm1;
		private System.Windows.Forms.ComboBox secondIndCB;
		private System.Windows.Forms.ComboBox firstIndCB;
		private Steema.TeeChart.Axis axis2;
		private Steema.TeeChart.Axis axis3;
		private Steema.TeeChart.Styles.Line line9;
		private Steema.TeeChart.Styles.Line line11;
		private Steema.TeeChart.Styles.Line line12;
		private Steema.TeeChart.Styles.Line line13;
		private Steema.TeeChart.Styles.Line line14;
		private Steema.TeeChart.Styles.Bar3D bar3D1;
		private Steema.TeeChart.Styles.Bar3D bar3D2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem moreToolStripMenuItem;
		private System.Windows.Forms.Panel panelManageSetIndicatorsAndOverlays;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Button buttonSetIndicatorsAndOverlays;
		private Steema.TeeChart.Styles.Line line15;
		private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem headerToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem legendToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem bottomLegend90ToolStripMenuItem;
		private Steema.TeeChart.Styles.Bar bar1;
		private Steema.TeeChart.Styles.Bar bar2;
		private Steema.TeeChart.Styles.Bar bar3;
		private Steema.TeeChart.Styles.Bar bar4;
		private Steema.TeeChart.Styles.Bar bar5;
		private Steema.TeeChart.Styles.Bar bar6;
		private Steema.TeeChart.Styles.Bar bar7;
		private Steema.TeeChart.Styles.Bar bar8;
		private Steema.TeeChart.Axis axis4;
		private System.Windows.Forms.ToolStripMenuItem years20ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem years25ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem years30ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem maxToolStripMenuItem;
		private Steema.TeeChart.Styles.Points points3;
		private Steema.TeeChart.Styles.Points points4;
		private ToolStripMenuItem mTDToolStripMenuItem;
		private ToolStripMenuItem qTDToolStripMenuItem;
		private ToolStripMenuItem yTDToolStripMenuItem;
		private ToolStripMenuItem scaleToolStripMenuItem;
		private NumericUpDown secondOvrPrm32;
		private NumericUpDown secondOvrPrm22;
		private NumericUpDown secondOvrPrm12;
		private NumericUpDown firstOvrPrm32;
		private NumericUpDown firstOvrPrm22;
		private NumericUpDown firstOvrPrm12;
		private ComboBox secondOverlayCB2;
		private ComboBox firstOverlayCB2;
		private Line line16;
		private Line line17;
		private Line line18;
		private Line line19;
		private Line line20;
		private Line line21;
		private Points points5;
		private Points points6;
		private SaveFileDialog saveFileDialog;
		private OpenFileDialog openFileDialog;
		private Button buttonOpen;
		private Button buttonSave;
		private Button buttonInd;
		private Button buttonClearOvl;
		private Button buttonClose;
		private SheetView fpSpreadDelta_Sheet1;
		private ToolStripMenuItem displayIntervalChangeToolStripMenuItem;
		/// <summary>
		/// Public, so code outside the control can read or set it; it starts false.
		/// </summary>
		public bool ItIsNFMSurp = false;
		/// <summary>
		/// No initializer, so it takes the bool default of false.
		/// </summary>
		bool itisRefreshByContext;

        private bool intervalChangeIsDisplayed = false;
        private bool dragingPanel = false;
		private Points points7;
		private Steema.TeeChart.Tools.MarksTip marksTip1;
        /// <summary>
        /// Point is a struct, so these initializers give the same (0, 0) value as the default; they
        /// only make the starting drag and cursor positions explicit.
        /// </summary>
        private System.Drawing.Point dragPositionStart = new System.Drawing.Point(0, 0);
        private System.Drawing.Point cursorPositionStart = new System.Drawing.Point(0, 0);
        private System.Drawing.Point cursorPositionEnd = new System.Drawing.Point(0, 0);
		private DataSet dataSetNews;
		private DataColumn dateColumn;
		private DataColumn eventColumn;
		private DataColumn messageColumn;
		private DataColumn idColumn;
		/// <summary>
		/// Holds at most one entry per date. Dictionary.Add throws on a duplicate key, while the
		/// indexer overwrites the existing count, so code that updates it must choose between them.
		/// </summary>
		private Dictionary<DateTime, int> displayedEvents = new Dictionary<DateTime, int>();
		private bool returnToInterval = false;
		private Line lineHistDBCM;
		private Line lineEstDBCM;
        private bool intervalChangeView = false;  //for track interval change - tracking from DB or dynamic catch in chart.


		/// <summary>
		/// InitializeComponent must run first, because every later step reads designer-created
		/// controls such as the menu items, combos, axes and panels, which are null before it.
		/// </summary>
		public TechnicalAnalisisHolder() {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Initialize frequency parameters.
			switch (frequency) {
				// The default branch uses the monthly base date, the same as the monthly case, so
				// an unexpected frequency value gets the longest standard history start.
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

			// The version string is set after the base date and before the chart and toolbar
			// setup.
			holderVersion = "2";

			// The chart's time increment is taken from the same frequency value that chose
			// baseDate, so the axis step and the history start stay consistent.
			CommonFunctions.SetTimeIncrement(topChart, frequency);

			// The check marks are fixed values and are not read from frequency; they match it only
			// while the switch above takes the daily branch.
			monthlyToolStripMenuItem.Checked = false;
			weellyToolStripMenuItem.Checked = false;
			dailyToolStripMenuItem.Checked = true;

			// The panel colour comes from the user settings at construction time, so a later
			// change to the setting does not recolour this control.
			topPanel.BackColor = Settings.Default.GeneralBackColor;

			// Toolbar placement runs before the captions are corrected, so the caption changes
			// apply to the toolbar in its final position.
			SetToolbarOnPlace();
		    CorrectButtonsCaptionsOnToolBar();

			// Add handlers on controls.
			oneDayToolStripMenuItem.Click += new EventHandler(oneDayToolStripMenuItem_Click);
			// Each handler is subscribed once here; because the constructor runs once per
			// instance, each click calls its handler exactly once.
			dailyToolStripMenuItem.Click += new EventHandler(dailyToolStripMenuItem_Clicked);
			weellyToolStripMenuItem.Click += new EventHandler(weellyToolStripMenuItem_Clicked);
			monthlyToolStripMenuItem.Click += new EventHandler(monthlyToolStripMenuItem_Clicked);

			displayDataToolStripMenuItem.Click += new EventHandler(displayDataToolStripMenuItem_Clicked);

			// Every history-range item shares one handler, which must tell the items apart by its
			// sender argument to pick the range.
			month1ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
			months3ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
			months6ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
			year1ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
			years2ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
			years3ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
			years5ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
			years10ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
			// Visibility of the 20, 25 and 30 year items comes from settings, but their click
			// handlers are attached either way, so a hidden item still works if it is shown later.
			years20ToolStripMenuItem.Visible = Settings.Default.Years20;
			years25ToolStripMenuItem.Visible = Settings.Default.Years25;
			years30ToolStripMenuItem.Visible = Settings.Default.Years30;
			years20ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
			years25ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
			years30ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
			maxToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);

			// The 15 year, custom, default and to-date items join the same shared handler as the
			// other ranges.
			years15ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
			customToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
			defaultToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
			mTDToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
			qTDToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
			yTDToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);

			// The three zoom actions each get their own handler, unlike the history ranges.
			zoomDefaultToolStripMenuItem.Click += new EventHandler(zoomDefaultToolStripMenuItem_Click);
			zoomOutToolStripMenuItem.Click += new EventHandler(zoomOutToolStripMenuItem_Click);
			zoomInToolStripMenuItem.Click += new EventHandler(zoomInToolStripMenuItem_Click);

			((Control)topChart).Click += new EventHandler(topChart_Click);

			// Set visual parameters.
			priceTypeCB.SelectedIndex = 2;
			// Setting SelectedIndex to 0 needs at least one item in each combo, otherwise
			// ArgumentOutOfRangeException is thrown; it also raises SelectedIndexChanged for any
			// handler already attached.
			secondOverlayCB.SelectedIndex = 0;
			firstOverlayCB.SelectedIndex = 0;
			secondOverlayCB2.SelectedIndex = 0;
			firstOverlayCB2.SelectedIndex = 0;

			// Both indicator combos start on their first entry, like the overlay combos.
			secondIndCB.SelectedIndex = 0;
			firstIndCB.SelectedIndex = 0;
			
			// The list width scales with the font: with a 13 pixel font height the drop-down opens
			// 260 pixels wide, while the closed combo keeps its own width.
			secondIndCB.DropDownWidth = secondIndCB.Font.Height * 20;
			firstIndCB.DropDownWidth = firstIndCB.Font.Height * 20;

			// The extra axes start hidden, so only series on the standard axes show until
			// something makes these visible again.
			axis1.Visible = false;
			axis2.Visible = false;
			axis3.Visible = false;

			// TeeChart axis positions are percentages of the chart area, so an end position of 100
			// stretches the right axis to the full height.
			topChart.Axes.Right.EndPosition = 100;

			// The parameter controls panel starts hidden, leaving the chart the full fill area
			// until the panel is shown.
			panelControls.Visible = false;

			// Set visual themes.
			SetThemesAndColorPalette();

			// Initialize drawings.
			lansaroDrawingsTechny = new LansaroDrawingsTechny(topChart, this, ToolbarsManager);  // once per whole Class TechnicalAnalisisHolder
			// line1 is registered as the main line for drawings. This works only after
			// lansaroDrawingsTechny exists.
			lansaroDrawingsTechny.mainLines.Add(new MainLineDrawingsTechny(line1, true, "tkrFakeCell", true));
			// The presentation and regression pieces reach the same drawings under the ZRS name.
			zrsDrawingsTechny = lansaroDrawingsTechny;
		}

		/// <summary>
		/// When disposing is true the call comes from Dispose(), so the managed designer components
		/// are released; when it is false only the base class cleanup runs.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if( disposing ) {
				if( components != null ) {
					components.Dispose();
				}
			}
			// The base call comes last so the base class can finish its own cleanup after this
			// class's components are gone.
			base.Dispose(disposing);
		}

	}
}
