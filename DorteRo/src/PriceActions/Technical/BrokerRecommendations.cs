/*
 * Shows a brokerage buy/sell rating history for the context ticker as one line (line7) on a
 * TeeChart, inside a holder control with a docked toolbar, a right-click menu and a statistics
 * grid under the chart. Loading runs InitRequests, which builds a fresh KeyStatsCommonRequest,
 * then DoDisplay, which asks the web server for data and, on success, trims it to the window from
 * baseDate to endDate in FillDataByKeys and draws line7. The frequency, baseDate, endDate and
 * context.HistoryPeriod values are shared state: the history menu, the frequency handlers and zoom
 * set them and then call InitRequests and DoDisplay again. The view can be written to and read
 * back from an OutRequest XML description, and layout and drawings are saved and restored through
 * UpdatePresentation and RestorePresentation. Cursor readouts, the display-data toggle and history
 * changes are passed on to customHolder, with an initiator flag set during each call so the echo
 * coming back is ignored.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Text;
using System.Xml;

using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System.Diagnostics;

using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.Constants;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.BaseControls;

namespace DorteRo.PriceActions.Technical
{
	/// <summary>
	/// Everything is drawn on topChart, whose left and right axes are inverted, with annotation1
	/// labelling the scale from 1 Strong Buy to 5 Strong Sell. line1 and points1 belong to the
	/// chart but are left inactive when the view is built, so line7 carries the plotted data and
	/// feeds the statistics grid.
	/// </summary>
	public class BrokerRecommendations : BaseHolderControl
	{
		private System.Windows.Forms.Panel topPanel;

        private System.ComponentModel.IContainer components;

		/// <summary>
		/// Replaced by a new instance on every InitRequests call, which drops earlier responses and
		/// trims. DoDisplay, InitBaseDate, InitDataByBaseDate and correctTopView all read from it,
		/// so InitRequests has to run before any of them.
		/// </summary>
		public KeyStatsCommonRequest requestManager = null;

		/// <summary>
		/// Selects the icon and tooltip of toolbar tool 0 in CorrectButtonsCaptionsOnToolBar. It is
		/// flipped by CorrectRelativeTopButton and mapped to holderTopState by SetTopState, so the
		/// two fields are meant to change together.
		/// </summary>
		RelativeTopButtonState relativeTopButtonState = RelativeTopButtonState.hrvRelative;
		/// <summary>
		/// Dollar or percent mode of the top chart. The constructor sets it,
		/// RestoreCurrentViewStateFromDescription and RestorePresentation overwrite it, and
		/// UpdatePresentation and CreateDescriptionOfCurrentViewState read it when the view is
		/// saved.
		/// </summary>
		stateOfTopChart topState;
		/// <summary>
		/// Absolute or relative line mode. With no initializer it starts as hsLineAbsolute, the
		/// first member of HolderTopState. SetTopState derives it from relativeTopButtonState, and
		/// the restore methods set it directly.
		/// </summary>
		HolderTopState holderTopState;

		/// <summary>
		/// Starts from the application-wide display-data setting, which the toggle also writes
		/// back.
		/// </summary>
		bool dataIsDisplayed = AdditionalServices.Default.GlobalDisplayData;
		
		/// <summary>
		/// The initStateKey stored by InitState. It is used as both the first and the second key of
		/// every response lookup and trim, so it has to match the key the request was built with in
		/// InitRequests.
		/// </summary>
		private string keyFirstPart;

		private System.Windows.Forms.Panel BaseHolderControl_Fill_Panel;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Bottom;

		private System.Windows.Forms.ImageList imageListTools;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripChart;
		private System.Windows.Forms.ToolStripMenuItem frequencyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem dailyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem weellyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem monthlyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem displayDataToolStripMenuItem;

		/// <summary>
		/// Data frequency sent with each request. It starts monthly and is changed by
		/// SetDailySetings, SetWeeklySetings, SetMonthlySetings and SetFrequencyByDisplayPeriod;
		/// DoDisplay passes it three times to TS_RequestToWebServer.
		/// </summary>
		public KeyStatsCommonRequest.Frequency frequency = KeyStatsCommonRequest.Frequency.monthly;
		/// <summary>
		/// First date kept when the data is trimmed in InitDataByBaseDate. Each Set*Setings call
		/// resets it to that frequency's standard date, so code that wants a different start
		/// assigns it after the frequency is set, as the history handler and the restore do.
		/// </summary>
		System.DateTime baseDate = DateTime.Now;
		/// <summary>
		/// Last date kept when the data is trimmed. DoDisplay recomputes it through
		/// SetIfApplicableEndDate from the second ';' segment of context.HistoryPeriod, so it ends
		/// at today unless that segment holds a date.
		/// </summary>
		System.DateTime endDate = DateTime.Today;

		/// <summary>
		/// Both are filled by InitBaseDate from the last and first date rows of the response.
		/// maxDate becomes the upper limit of the From picker in both base-date dialogs.
		/// </summary>
		System.DateTime minDate = DateTime.Now;
		System.DateTime maxDate = DateTime.Now;

		string previousClosePrice = string.Empty;

		/// <summary>
		/// True only while endDate comes from a parsed second date in the history text; each path
		/// that falls back to today sets it false.
		/// </summary>
		bool customEndDate = false;
		private Steema.TeeChart.Tools.CursorTool cursorTool1;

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
		private Steema.TeeChart.Styles.Line line1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private Steema.TeeChart.Styles.Line line7;
		private System.Windows.Forms.ToolStripMenuItem moreToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem headerToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem legendToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem bottomLegend90ToolStripMenuItem;
		private Steema.TeeChart.TChart topChart;
		private Steema.TeeChart.Styles.Points points1;
		private Steema.TeeChart.Tools.Annotation annotation1;
		private SeriesStatistics seriesStatistics;
		private System.Windows.Forms.Splitter splitterStatistic;
		private System.Windows.Forms.ToolStripMenuItem years20ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem years25ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem years30ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem maxToolStripMenuItem;

		/// <summary>
		/// Last mouse position over the chart, stored by topChart_MouseMove and passed to the
		/// statistics grid in AddLine7.
		/// </summary>
		private System.Drawing.Point locationOfMouseInChart;
		private System.Drawing.Rectangle rectSpreadsDefault = System.Drawing.Rectangle.Empty;
		private string exchangeName = string.Empty;
		private System.Drawing.Point location = new System.Drawing.Point(0, 0);

	    /// <summary>
	    /// Builds the raw request text in FormatLocalRawTSRequest from the indicator and function
	    /// lists and the context.
	    /// </summary>
	    OverlaysWrapper overlaysWrapper = new OverlaysWrapper();

		/// <summary>
		/// Controls exist only after InitializeComponent, so every step below that touches them has
		/// to follow it. The event wiring here adds to the handlers InitializeComponent already
		/// attached.
		/// </summary>
		public BrokerRecommendations()
		{
			InitializeComponent();

			// frequency starts as monthly, so this picks the monthly standard base date.
			switch (frequency)
			{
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

			// The chart starts in dollar mode; RestorePresentation and
			// RestoreCurrentViewStateFromDescription may switch it to percent later.
			topState = stateOfTopChart.topDollar;

			// Sets the bottom-axis step for the starting monthly frequency; each Set*Setings call
			// repeats this when the frequency changes.
			CommonFunctions.SetTimeIncrement(topChart, frequency);			

			// This color is replaced again by SetThemesAndColorPalette at the end of the
			// constructor, which paints topPanel with the palette background.
			topPanel.BackColor = DorteRo.Properties.Settings.Default.GeneralBackColor;

			// CorrectButtonsCaptionsOnToolBar records minimumToolBarSize from the toolbar width on
			// its first call, so the toolbar is docked first and the width is measured in its
			// final position.
			SetToolbarOnPlace();
			CorrectButtonsCaptionsOnToolBar();

			// The three frequency items are created hidden in InitializeComponent, but their click
			// handlers are still attached here.
			dailyToolStripMenuItem.Click += new System.EventHandler(dailyToolStripMenuItem_Clicked);
			weellyToolStripMenuItem.Click += new System.EventHandler(weellyToolStripMenuItem_Clicked);
			monthlyToolStripMenuItem.Click += new System.EventHandler(monthlyToolStripMenuItem_Clicked);
			displayDataToolStripMenuItem.Click += new System.EventHandler(displayDataToolStripMenuItem_Clicked);

			// Every history item shares one handler, which tells them apart by the Tag string set
			// in InitializeComponent, for example "month3" or "year10".
			month1ToolStripMenuItem.Click +=new System.EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
			months3ToolStripMenuItem.Click +=new System.EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
			months6ToolStripMenuItem.Click +=new System.EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
			year1ToolStripMenuItem.Click +=new System.EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
			years2ToolStripMenuItem.Click +=new System.EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
			years3ToolStripMenuItem.Click +=new System.EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
			years5ToolStripMenuItem.Click +=new System.EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
			years10ToolStripMenuItem.Click +=new System.EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years15ToolStripMenuItem.Click += new System.EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            // The 20, 25 and 30 year items are shown or hidden by user settings, which overrides
            // the Visible value InitializeComponent gave the 30-year item.
            years20ToolStripMenuItem.Visible = DorteRo.Properties.Settings.Default.Years20;
            years25ToolStripMenuItem.Visible = DorteRo.Properties.Settings.Default.Years25;
            years30ToolStripMenuItem.Visible = DorteRo.Properties.Settings.Default.Years30;
            years20ToolStripMenuItem.Click += new System.EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years25ToolStripMenuItem.Click += new System.EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years30ToolStripMenuItem.Click += new System.EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
			maxToolStripMenuItem.Click +=new System.EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
			customToolStripMenuItem.Click +=new System.EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
			defaultToolStripMenuItem.Click +=new System.EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);		
			// StartEdit adds this same handler again and EndEdit removes one copy, so the number
			// of attached copies follows how those calls are paired.
			this.topChart.Click += new System.EventHandler(this.topChart_Click);
			// Applies the screen or report palette to toolbar, panel, chart and statistics grid;
			// it reads whoI, so the palette follows the holder role known at this point.
			SetThemesAndColorPalette();

			// Created last, after the chart, toolbar and series exist. line7 is registered with
			// cell "tkrFakeCell", the same cell correctTopView reads its data from.
			lansaroDrawings = new LansaroDrawings(topChart, this, ToolbarsManager);
			lansaroDrawings.mainLines.Add(new MainLineDrawings(line7, false, "tkrFakeCell", true));
		}

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the components created with the container (context menu, image list and toolbar
			// manager) are disposed here; child controls are handled by the base Dispose.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds the controls. Toolbar "ToolbarActions" carries tools keyed "2", "3", "History",
		/// "Data" and "Zoom" in that order, so Tools[0] of Toolbars[0] is key "2", the
		/// absolute/relative button whose icon CorrectButtonsCaptionsOnToolBar swaps and whose
		/// click ToolbarsManager_ToolClick handles. Image numbers in the appearances index
		/// imageListTools, and the two-line header array created here provides the slots InitState
		/// and InitTitles write.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrokerRecommendations));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.UltraToolbar UltraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ToolbarActions");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("2");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("3");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("History");
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Data");
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Zoom");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Indices");
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("2");
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("3");
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Zoom");
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LogScale");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Economic");
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Relationships");
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool56 = new Infragistics.Win.UltraWinToolbars.ButtonTool("In");
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool57 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Out");
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Def");
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("IntraDay");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool155 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Daily");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Weekly");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool156 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Monthly");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("03726b0a-91e4-4d5e-b542-0a1b6b91df88");
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("d57eb0f4-40ce-41f3-85ae-56e153d76028", "");
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ac9e17c4-e1ed-4383-9a05-a89fee753e83");
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool69 = new Infragistics.Win.UltraWinToolbars.ButtonTool("History");
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool76 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Frequency");
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool77 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Scale");
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Data");
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool98 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delta");
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool107 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ChartZoom");
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			this.contextMenuStripChart = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.historyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.defaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.month1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.months3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.months6ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.year1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.years2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.years3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.years5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.years10ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.years15ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.years20ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.years25ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.years30ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.maxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.customToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.displayDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.moreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.headerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.legendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.bottomLegend90ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.frequencyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dailyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.weellyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.monthlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.imageListTools = new System.Windows.Forms.ImageList(this.components);
			this.BaseHolderControl_Fill_Panel = new System.Windows.Forms.Panel();
			this.topPanel = new System.Windows.Forms.Panel();
			this.topChart = new Steema.TeeChart.TChart();
			this.line1 = new Steema.TeeChart.Styles.Line();
			this.line7 = new Steema.TeeChart.Styles.Line();
			this.points1 = new Steema.TeeChart.Styles.Points();
			this.cursorTool1 = new Steema.TeeChart.Tools.CursorTool();
			this.annotation1 = new Steema.TeeChart.Tools.Annotation();
			this.splitterStatistic = new System.Windows.Forms.Splitter();
			this.seriesStatistics = new DorteRo.BaseControls.SeriesStatistics();
			this._BaseHolderControl_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._BaseHolderControl_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._BaseHolderControl_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._BaseHolderControl_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableDrawings)).BeginInit();
			this.contextMenuStripChart.SuspendLayout();
			this.BaseHolderControl_Fill_Panel.SuspendLayout();
			this.topPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ToolbarsManager)).BeginInit();
			this.SuspendLayout();
			// 
			// contextMenuStripChart
			// 
			this.contextMenuStripChart.DropShadowEnabled = false;
			this.contextMenuStripChart.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.historyToolStripMenuItem,
            this.displayDataToolStripMenuItem,
            this.toolStripSeparator1,
            this.moreToolStripMenuItem,
            this.viewToolStripMenuItem});
			this.contextMenuStripChart.Name = "contextMenuStripChart";
			this.contextMenuStripChart.Size = new System.Drawing.Size(153, 120);
			this.contextMenuStripChart.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.contextMenuStripChart_Closed);
			this.contextMenuStripChart.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripChart_Opening);
			// 
			// historyToolStripMenuItem
			// 
			this.historyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.defaultToolStripMenuItem,
            this.month1ToolStripMenuItem,
            this.months3ToolStripMenuItem,
            this.months6ToolStripMenuItem,
            this.year1ToolStripMenuItem,
            this.years2ToolStripMenuItem,
            this.years3ToolStripMenuItem,
            this.years5ToolStripMenuItem,
            this.years10ToolStripMenuItem,
            this.years15ToolStripMenuItem,
            this.years20ToolStripMenuItem,
            this.years25ToolStripMenuItem,
            this.years30ToolStripMenuItem,
            this.maxToolStripMenuItem,
            this.customToolStripMenuItem});
			this.historyToolStripMenuItem.Name = "historyToolStripMenuItem";
			this.historyToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.historyToolStripMenuItem.Text = "History";
			// 
			// defaultToolStripMenuItem
			// 
			this.defaultToolStripMenuItem.Checked = true;
			this.defaultToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.defaultToolStripMenuItem.Name = "defaultToolStripMenuItem";
			this.defaultToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
			this.defaultToolStripMenuItem.Tag = "def";
			this.defaultToolStripMenuItem.Text = "Default";
			// 
			// month1ToolStripMenuItem
			// 
			this.month1ToolStripMenuItem.Name = "month1ToolStripMenuItem";
			this.month1ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
			this.month1ToolStripMenuItem.Tag = "month1";
			this.month1ToolStripMenuItem.Text = "1 month";
			// 
			// months3ToolStripMenuItem
			// 
			this.months3ToolStripMenuItem.Name = "months3ToolStripMenuItem";
			this.months3ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
			this.months3ToolStripMenuItem.Tag = "month3";
			this.months3ToolStripMenuItem.Text = "3 months";
			// 
			// months6ToolStripMenuItem
			// 
			this.months6ToolStripMenuItem.Name = "months6ToolStripMenuItem";
			this.months6ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
			this.months6ToolStripMenuItem.Tag = "month6";
			this.months6ToolStripMenuItem.Text = "6 months";
			// 
			// year1ToolStripMenuItem
			// 
			this.year1ToolStripMenuItem.Name = "year1ToolStripMenuItem";
			this.year1ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
			this.year1ToolStripMenuItem.Tag = "year1";
			this.year1ToolStripMenuItem.Text = "1 year";
			// 
			// years2ToolStripMenuItem
			// 
			this.years2ToolStripMenuItem.Name = "years2ToolStripMenuItem";
			this.years2ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
			this.years2ToolStripMenuItem.Tag = "year2";
			this.years2ToolStripMenuItem.Text = "2 years";
			// 
			// years3ToolStripMenuItem
			// 
			this.years3ToolStripMenuItem.Name = "years3ToolStripMenuItem";
			this.years3ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
			this.years3ToolStripMenuItem.Tag = "year3";
			this.years3ToolStripMenuItem.Text = "3 years";
			// 
			// years5ToolStripMenuItem
			// 
			this.years5ToolStripMenuItem.Name = "years5ToolStripMenuItem";
			this.years5ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
			this.years5ToolStripMenuItem.Tag = "year5";
			this.years5ToolStripMenuItem.Text = "5 years";
			// 
			// years10ToolStripMenuItem
			// 
			this.years10ToolStripMenuItem.Name = "years10ToolStripMenuItem";
			this.years10ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
			this.years10ToolStripMenuItem.Tag = "year10";
			this.years10ToolStripMenuItem.Text = "10 years";
			// 
			// years15ToolStripMenuItem
			// 
			this.years15ToolStripMenuItem.Name = "years15ToolStripMenuItem";
			this.years15ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
			this.years15ToolStripMenuItem.Tag = "year15";
			this.years15ToolStripMenuItem.Text = "15 years";
			// 
			// years20ToolStripMenuItem
			// 
			this.years20ToolStripMenuItem.Name = "years20ToolStripMenuItem";
			this.years20ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
			this.years20ToolStripMenuItem.Tag = "year20";
			this.years20ToolStripMenuItem.Text = "20 years";
			// 
			// years25ToolStripMenuItem
			// 
			this.years25ToolStripMenuItem.Name = "years25ToolStripMenuItem";
			this.years25ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
			this.years25ToolStripMenuItem.Tag = "year25";
			this.years25ToolStripMenuItem.Text = "25 years";
			// 
			// years30ToolStripMenuItem
			// 
			this.years30ToolStripMenuItem.Name = "years30ToolStripMenuItem";
			this.years30ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
			this.years30ToolStripMenuItem.Tag = "year30";
			this.years30ToolStripMenuItem.Text = "30 years";
			this.years30ToolStripMenuItem.Visible = false;
			// 
			// maxToolStripMenuItem
			// 
			this.maxToolStripMenuItem.Name = "maxToolStripMenuItem";
			this.maxToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
			this.maxToolStripMenuItem.Tag = "max";
			this.maxToolStripMenuItem.Text = "Max";
			// 
			// customToolStripMenuItem
			// 
			this.customToolStripMenuItem.Name = "customToolStripMenuItem";
			this.customToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
			this.customToolStripMenuItem.Tag = "custom";
			this.customToolStripMenuItem.Text = "Custom...";
			// 
			// displayDataToolStripMenuItem
			// 
			this.displayDataToolStripMenuItem.Name = "displayDataToolStripMenuItem";
			this.displayDataToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.displayDataToolStripMenuItem.Text = "Display Data";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
			// 
			// moreToolStripMenuItem
			// 
			this.moreToolStripMenuItem.Name = "moreToolStripMenuItem";
			this.moreToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.moreToolStripMenuItem.Text = "More...";
			this.moreToolStripMenuItem.Click += new System.EventHandler(this.moreToolStripMenuItem_Click);
			// 
			// viewToolStripMenuItem
			// 
			this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.headerToolStripMenuItem,
            this.legendToolStripMenuItem,
            this.bottomLegend90ToolStripMenuItem});
			this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
			this.viewToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.viewToolStripMenuItem.Text = "View";
			this.viewToolStripMenuItem.Visible = false;
			// 
			// headerToolStripMenuItem
			// 
			this.headerToolStripMenuItem.Checked = true;
			this.headerToolStripMenuItem.CheckOnClick = true;
			this.headerToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.headerToolStripMenuItem.Name = "headerToolStripMenuItem";
			this.headerToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
			this.headerToolStripMenuItem.Text = "Header";
			this.headerToolStripMenuItem.CheckedChanged += new System.EventHandler(this.headerToolStripMenuItem_CheckedChanged);
			// 
			// legendToolStripMenuItem
			// 
			this.legendToolStripMenuItem.Checked = true;
			this.legendToolStripMenuItem.CheckOnClick = true;
			this.legendToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.legendToolStripMenuItem.Name = "legendToolStripMenuItem";
			this.legendToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
			this.legendToolStripMenuItem.Text = "Legend";
			this.legendToolStripMenuItem.CheckedChanged += new System.EventHandler(this.legendToolStripMenuItem_CheckedChanged);
			// 
			// bottomLegend90ToolStripMenuItem
			// 
			this.bottomLegend90ToolStripMenuItem.CheckOnClick = true;
			this.bottomLegend90ToolStripMenuItem.Name = "bottomLegend90ToolStripMenuItem";
			this.bottomLegend90ToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
			this.bottomLegend90ToolStripMenuItem.Text = "Angle of Bottom Legend 90";
			this.bottomLegend90ToolStripMenuItem.CheckedChanged += new System.EventHandler(this.bottomLegend90ToolStripMenuItem_CheckedChanged);
			// 
			// frequencyToolStripMenuItem
			// 
			this.frequencyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dailyToolStripMenuItem,
            this.weellyToolStripMenuItem,
            this.monthlyToolStripMenuItem});
			this.frequencyToolStripMenuItem.Name = "frequencyToolStripMenuItem";
			this.frequencyToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
			this.frequencyToolStripMenuItem.Text = "Frequency";
			this.frequencyToolStripMenuItem.Visible = false;
			// 
			// dailyToolStripMenuItem
			// 
			this.dailyToolStripMenuItem.CheckOnClick = true;
			this.dailyToolStripMenuItem.Name = "dailyToolStripMenuItem";
			this.dailyToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
			this.dailyToolStripMenuItem.Text = "Daily";
			this.dailyToolStripMenuItem.Visible = false;
			// 
			// weellyToolStripMenuItem
			// 
			this.weellyToolStripMenuItem.CheckOnClick = true;
			this.weellyToolStripMenuItem.Name = "weellyToolStripMenuItem";
			this.weellyToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
			this.weellyToolStripMenuItem.Text = "Weekly";
			this.weellyToolStripMenuItem.Visible = false;
			// 
			// monthlyToolStripMenuItem
			// 
			this.monthlyToolStripMenuItem.Checked = true;
			this.monthlyToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.monthlyToolStripMenuItem.Name = "monthlyToolStripMenuItem";
			this.monthlyToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
			this.monthlyToolStripMenuItem.Text = "Monthly";
			this.monthlyToolStripMenuItem.Visible = false;
			// 
			// imageListTools
			// 
			this.imageListTools.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTools.ImageStream")));
			this.imageListTools.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListTools.Images.SetKeyName( 0,  "Scale IN-2.bmp");
			this.imageListTools.Images.SetKeyName(1, "Scale out-2.bmp");
			this.imageListTools.Images.SetKeyName(2, "absolute-blue.bmp");
			this.imageListTools.Images.SetKeyName(3, "relative-blue.bmp");
			this.imageListTools.Images.SetKeyName(4, "A$-blue.bmp");
			this.imageListTools.Images.SetKeyName(5, "P%-blue.bmp");
			this.imageListTools.Images.SetKeyName(6, "lookup-blue-I.bmp");
			this.imageListTools.Images.SetKeyName(7, "lookup-blue-E.bmp");
			this.imageListTools.Images.SetKeyName(8, "beta-blue.bmp");
			this.imageListTools.Images.SetKeyName(9, "Zoom-In.bmp");
			this.imageListTools.Images.SetKeyName(10, "Zoom-Out.bmp");
			this.imageListTools.Images.SetKeyName(11, "Zoom-ReSet1.bmp");
			this.imageListTools.Images.SetKeyName(12, "line-wt.bmp");
			this.imageListTools.Images.SetKeyName(13, "History1.bmp");
			this.imageListTools.Images.SetKeyName(14, "Data3.bmp");
			this.imageListTools.Images.SetKeyName(15, "Scale.bmp");
			this.imageListTools.Images.SetKeyName(16, "Clear.ico");
			this.imageListTools.Images.SetKeyName(17, "Change.bmp");
			this.imageListTools.Images.SetKeyName(18, "lookup-blue3.bmp");
			// 
			// BaseHolderControl_Fill_Panel
			// 
			this.BaseHolderControl_Fill_Panel.Controls.Add(this.topPanel);
			this.BaseHolderControl_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.BaseHolderControl_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.BaseHolderControl_Fill_Panel.Location = new System.Drawing.Point(0, 24);
			this.BaseHolderControl_Fill_Panel.Name = "BaseHolderControl_Fill_Panel";
			this.BaseHolderControl_Fill_Panel.Size = new System.Drawing.Size(885, 704);
			this.BaseHolderControl_Fill_Panel.TabIndex = 0;
			// 
			// topPanel
			// 
			this.topPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			this.topPanel.Controls.Add(this.topChart);
			this.topPanel.Controls.Add(this.splitterStatistic);
			this.topPanel.Controls.Add(this.seriesStatistics);
			this.topPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.topPanel.Location = new System.Drawing.Point(0, 0);
			this.topPanel.Name = "topPanel";
			this.topPanel.Size = new System.Drawing.Size(885, 704);
			this.topPanel.TabIndex = 18;
			// 
			// topChart
			// 
			this.topChart.Aspect.View3D = false;
			this.topChart.Axes.Bottom.AxisPen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.topChart.Axes.Bottom.Grid.Visible = false;
			this.topChart.Axes.Bottom.Increment = 365D;
			this.topChart.Axes.Bottom.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.topChart.Axes.Bottom.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.topChart.Axes.Bottom.Labels.Bevel.StringColorOne = "FFFFFFFF";
			this.topChart.Axes.Bottom.Labels.Bevel.StringColorTwo = "FF808080";
			this.topChart.Axes.Bottom.Labels.DateTimeFormat = "yy";
			this.topChart.Axes.Bottom.Labels.Font.Brush.Color = System.Drawing.Color.White;
			this.topChart.Axes.Bottom.Labels.Font.Name = "Arial";
			this.topChart.Axes.Bottom.MaximumOffset = 10;
			this.topChart.Axes.Bottom.MinimumOffset = 10;
			this.topChart.Axes.Bottom.MinorTicks.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.topChart.Axes.Bottom.Ticks.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.topChart.Axes.Bottom.Ticks.Length = 3;
			this.topChart.Axes.Bottom.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.topChart.Axes.Bottom.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.topChart.Axes.Bottom.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.topChart.Axes.Bottom.Title.Bevel.StringColorTwo = "FF808080";
			this.topChart.Axes.Depth.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.topChart.Axes.Depth.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.topChart.Axes.Depth.Labels.Bevel.StringColorOne = "FFFFFFFF";
			this.topChart.Axes.Depth.Labels.Bevel.StringColorTwo = "FF808080";
			this.topChart.Axes.Depth.Labels.Font.Brush.Color = System.Drawing.Color.Aqua;
			this.topChart.Axes.Depth.LabelsAsSeriesTitles = true;
			this.topChart.Axes.Depth.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.topChart.Axes.Depth.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.topChart.Axes.Depth.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.topChart.Axes.Depth.Title.Bevel.StringColorTwo = "FF808080";
			this.topChart.Axes.DepthTop.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.topChart.Axes.DepthTop.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.topChart.Axes.DepthTop.Labels.Bevel.StringColorOne = "FFFFFFFF";
			this.topChart.Axes.DepthTop.Labels.Bevel.StringColorTwo = "FF808080";
			this.topChart.Axes.DepthTop.LabelsAsSeriesTitles = true;
			this.topChart.Axes.DepthTop.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.topChart.Axes.DepthTop.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.topChart.Axes.DepthTop.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.topChart.Axes.DepthTop.Title.Bevel.StringColorTwo = "FF808080";
			this.topChart.Axes.Left.AxisPen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.topChart.Axes.Left.Grid.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.topChart.Axes.Left.Grid.Visible = false;
			this.topChart.Axes.Left.Inverted = true;
			this.topChart.Axes.Left.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.topChart.Axes.Left.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.topChart.Axes.Left.Labels.Bevel.StringColorOne = "FFFFFFFF";
			this.topChart.Axes.Left.Labels.Bevel.StringColorTwo = "FF808080";
			this.topChart.Axes.Left.Labels.Font.Brush.Color = System.Drawing.Color.White;
			this.topChart.Axes.Left.Labels.Font.Name = "Arial";
			this.topChart.Axes.Left.MaximumOffset = 3;
			this.topChart.Axes.Left.MinimumOffset = 3;
			this.topChart.Axes.Left.MinorTicks.Visible = false;
			this.topChart.Axes.Left.Ticks.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.topChart.Axes.Left.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.topChart.Axes.Left.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.topChart.Axes.Left.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.topChart.Axes.Left.Title.Bevel.StringColorTwo = "FF808080";
			this.topChart.Axes.Right.AxisPen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.topChart.Axes.Right.Grid.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.topChart.Axes.Right.Inverted = true;
			this.topChart.Axes.Right.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.topChart.Axes.Right.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.topChart.Axes.Right.Labels.Bevel.StringColorOne = "FFFFFFFF";
			this.topChart.Axes.Right.Labels.Bevel.StringColorTwo = "FF808080";
			this.topChart.Axes.Right.Labels.Font.Brush.Color = System.Drawing.Color.Green;
			this.topChart.Axes.Right.MaximumOffset = 3;
			this.topChart.Axes.Right.MinimumOffset = 3;
			this.topChart.Axes.Right.MinorTicks.Visible = false;
			this.topChart.Axes.Right.Ticks.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.topChart.Axes.Right.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.topChart.Axes.Right.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.topChart.Axes.Right.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.topChart.Axes.Right.Title.Bevel.StringColorTwo = "FF808080";
			this.topChart.Axes.Right.Title.Font.Brush.Color = System.Drawing.Color.Green;
			this.topChart.Axes.Right.Title.Font.Shadow.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			this.topChart.Axes.Top.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.topChart.Axes.Top.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.topChart.Axes.Top.Labels.Bevel.StringColorOne = "FFFFFFFF";
			this.topChart.Axes.Top.Labels.Bevel.StringColorTwo = "FF808080";
			this.topChart.Axes.Top.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.topChart.Axes.Top.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.topChart.Axes.Top.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.topChart.Axes.Top.Title.Bevel.StringColorTwo = "FF808080";
			this.topChart.Axes.Top.Visible = false;
			this.topChart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			this.topChart.ContextMenuStrip = this.contextMenuStripChart;
			this.topChart.Dock = System.Windows.Forms.DockStyle.Fill;
			this.topChart.Footer.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.topChart.Footer.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.topChart.Footer.Bevel.StringColorOne = "FFFFFFFF";
			this.topChart.Footer.Bevel.StringColorTwo = "FF808080";
			this.topChart.Header.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.topChart.Header.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.topChart.Header.Bevel.StringColorOne = "FFFFFFFF";
			this.topChart.Header.Bevel.StringColorTwo = "FF808080";
			this.topChart.Header.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.topChart.Header.Font.Bold = true;
			this.topChart.Header.Font.Brush.Color = System.Drawing.Color.Yellow;
			this.topChart.Header.Font.Name = "Arial";
			this.topChart.Header.Font.Size = 11;
			this.topChart.Header.Font.SizeFloat = 11F;
			this.topChart.Header.Lines = new string[] {
        "",
        ""};
			this.topChart.Header.TextAlign = System.Drawing.StringAlignment.Center;
			this.topChart.Legend.Alignment = Steema.TeeChart.LegendAlignments.Bottom;
			this.topChart.Legend.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.topChart.Legend.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.topChart.Legend.Bevel.StringColorOne = "FFFFFFFF";
			this.topChart.Legend.Bevel.StringColorTwo = "FF808080";
			this.topChart.Legend.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			this.topChart.Legend.Font.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(29)))), ((int)(((byte)(123)))), ((int)(((byte)(99)))));
			this.topChart.Legend.Font.Name = "Arial";
			this.topChart.Legend.FontSeriesColor = true;
			this.topChart.Legend.LegendStyle = Steema.TeeChart.LegendStyles.Series;
			this.topChart.Legend.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.topChart.Legend.Pen.Visible = false;
			this.topChart.Legend.Shadow.Visible = false;
			this.topChart.Legend.Symbol.Width = 5;
			this.topChart.Legend.Symbol.WidthUnits = Steema.TeeChart.LegendSymbolSize.Pixels;
			this.topChart.Legend.TextStyle = Steema.TeeChart.LegendTextStyles.Plain;
			this.topChart.Legend.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.topChart.Legend.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.topChart.Legend.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.topChart.Legend.Title.Bevel.StringColorTwo = "FF808080";
			this.topChart.Legend.TopLeftPos = -42;
			this.topChart.Legend.VertMargin = 1;
			this.topChart.Legend.VertSpacing = 3;
			this.topChart.Location = new System.Drawing.Point(0, 0);
			this.topChart.Name = "topChart";
			this.topChart.Panel.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.topChart.Panel.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.topChart.Panel.Bevel.Outer = Steema.TeeChart.Drawing.BevelStyles.None;
			this.topChart.Panel.Bevel.StringColorOne = "FFFFFFFF";
			this.topChart.Panel.Bevel.StringColorTwo = "FF808080";
			this.topChart.Panel.Brush.Color = System.Drawing.Color.LightSteelBlue;
			this.topChart.Panel.Brush.Gradient.Visible = false;
			this.topChart.Panel.MarginBottom = 2D;
			this.topChart.Panel.MarginTop = 2D;
			this.topChart.Panning.Allow = Steema.TeeChart.ScrollModes.None;
			this.topChart.Series.Add(this.line1);
			this.topChart.Series.Add(this.line7);
			this.topChart.Series.Add(this.points1);
			this.topChart.Size = new System.Drawing.Size(885, 643);
			this.topChart.SubFooter.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.topChart.SubFooter.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.topChart.SubFooter.Bevel.StringColorOne = "FFFFFFFF";
			this.topChart.SubFooter.Bevel.StringColorTwo = "FF808080";
			this.topChart.SubHeader.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.topChart.SubHeader.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.topChart.SubHeader.Bevel.StringColorOne = "FFFFFFFF";
			this.topChart.SubHeader.Bevel.StringColorTwo = "FF808080";
			this.topChart.SubHeader.Font.Bold = true;
			this.topChart.SubHeader.Font.Brush.Color = System.Drawing.Color.Yellow;
			this.topChart.SubHeader.Font.Name = "Arial";
			this.topChart.TabIndex = 10;
			this.topChart.Tools.Add(this.cursorTool1);
			this.topChart.Tools.Add(this.annotation1);
			this.topChart.Walls.Back.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.topChart.Walls.Back.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.topChart.Walls.Back.Bevel.StringColorOne = "FFFFFFFF";
			this.topChart.Walls.Back.Bevel.StringColorTwo = "FF808080";
			this.topChart.Walls.Bottom.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.topChart.Walls.Bottom.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.topChart.Walls.Bottom.Bevel.StringColorOne = "FFFFFFFF";
			this.topChart.Walls.Bottom.Bevel.StringColorTwo = "FF808080";
			this.topChart.Walls.Left.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.topChart.Walls.Left.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.topChart.Walls.Left.Bevel.StringColorOne = "FFFFFFFF";
			this.topChart.Walls.Left.Bevel.StringColorTwo = "FF808080";
			this.topChart.Walls.Right.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.topChart.Walls.Right.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.topChart.Walls.Right.Bevel.StringColorOne = "FFFFFFFF";
			this.topChart.Walls.Right.Bevel.StringColorTwo = "FF808080";
			this.topChart.Walls.Visible = false;
			this.topChart.Zoom.Allow = false;
			this.topChart.AfterDraw += new Steema.TeeChart.PaintChartEventHandler(this.topChart_AfterDraw);
			this.topChart.MouseDown += new System.Windows.Forms.MouseEventHandler(this.topChart_MouseDown);
			this.topChart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.topChart_MouseMove);
			// 
			// line1
			// 
			this.line1.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(102)))), ((int)(((byte)(163)))));
			this.line1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(102)))), ((int)(((byte)(163)))));
			this.line1.ColorEach = false;
			this.line1.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(61)))), ((int)(((byte)(98)))));
			this.line1.LinePen.Width = 2;
			this.line1.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.line1.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.line1.Marks.Bevel.StringColorOne = "FFFFFFFF";
			this.line1.Marks.Bevel.StringColorTwo = "FF808080";
			this.line1.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.line1.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.line1.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
			this.line1.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
			this.line1.Pointer.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.line1.Pointer.HorizSize = 1;
			this.line1.Pointer.Pen.Visible = false;
			this.line1.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
			this.line1.Pointer.VertSize = 1;
			this.line1.Title = "line1";
			this.line1.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Left;
			this.line1.Visible = false;
			this.line1.XValues.DataMember = "X";
			this.line1.XValues.DateTime = true;
			this.line1.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
			this.line1.YValues.DataMember = "Y";
			// 
			// line7
			// 
			this.line7.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(151)))), ((int)(((byte)(168)))));
			this.line7.Color = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(151)))), ((int)(((byte)(168)))));
			this.line7.ColorEach = false;
			this.line7.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(91)))), ((int)(((byte)(101)))));
			this.line7.LinePen.Width = 2;
			this.line7.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.line7.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.line7.Marks.Bevel.StringColorOne = "FFFFFFFF";
			this.line7.Marks.Bevel.StringColorTwo = "FF808080";
			this.line7.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.line7.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.line7.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
			this.line7.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
			this.line7.Pointer.Brush.Gradient.Transparency = 100;
			this.line7.Pointer.HorizSize = 1;
			this.line7.Pointer.Pen.Visible = false;
			this.line7.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
			this.line7.Pointer.VertSize = 1;
			this.line7.Title = "line7";
			this.line7.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Right;
			this.line7.Visible = false;
			this.line7.XValues.DataMember = "X";
			this.line7.XValues.DateTime = true;
			this.line7.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
			this.line7.YValues.DataMember = "Y";
			// 
			// points1
			// 
			this.points1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(29)))), ((int)(((byte)(123)))), ((int)(((byte)(99)))));
			this.points1.ColorEach = false;
			this.points1.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(74)))), ((int)(((byte)(59)))));
			this.points1.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.points1.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.points1.Marks.Bevel.StringColorOne = "FFFFFFFF";
			this.points1.Marks.Bevel.StringColorTwo = "FF808080";
			this.points1.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.points1.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.points1.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
			this.points1.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
			this.points1.Pointer.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(29)))), ((int)(((byte)(123)))), ((int)(((byte)(99)))));
			this.points1.Pointer.Brush.Gradient.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(123)))), ((int)(((byte)(99)))));
			this.points1.Pointer.Brush.Gradient.Transparency = 100;
			this.points1.Pointer.Pen.Visible = false;
			this.points1.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
			this.points1.ShowInLegend = false;
			this.points1.Title = "points1";
			this.points1.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Right;
			this.points1.XValues.DataMember = "X";
			this.points1.XValues.DateTime = true;
			this.points1.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
			this.points1.YValues.DataMember = "Y";
			// 
			// cursorTool1
			// 
			this.cursorTool1.Active = false;
			this.cursorTool1.FollowMouse = true;
			this.cursorTool1.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.cursorTool1.Change += new Steema.TeeChart.Tools.CursorChangeEventHandler(this.cursorTool1_Change);
			// 
			// annotation1
			// 
			this.annotation1.AutoSize = true;
			this.annotation1.Callout.ArrowHead = Steema.TeeChart.Styles.ArrowHeadStyles.None;
			this.annotation1.Callout.ArrowHeadDirection = Steema.TeeChart.Styles.ArrowHeadDirection.Up;
			this.annotation1.Callout.ArrowHeadSize = 8;
			this.annotation1.Callout.Brush.Color = System.Drawing.Color.Black;
			this.annotation1.Callout.Distance = 0;
			this.annotation1.Callout.Draw3D = false;
			this.annotation1.Callout.XPosition = 0;
			this.annotation1.Callout.YPosition = 0;
			this.annotation1.Callout.ZPosition = 0;
			this.annotation1.ClipText = false;
			this.annotation1.Cursor = System.Windows.Forms.Cursors.Default;
			this.annotation1.Shape.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.annotation1.Shape.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.annotation1.Shape.Bevel.StringColorOne = "FFFFFFFF";
			this.annotation1.Shape.Bevel.StringColorTwo = "FF808080";
			this.annotation1.Shape.Brush.Gradient.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
			this.annotation1.Shape.Brush.Gradient.MiddleColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(164)))));
			this.annotation1.Shape.Brush.Gradient.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(255)))), ((int)(((byte)(221)))));
			this.annotation1.Shape.Brush.Gradient.UseMiddle = true;
			this.annotation1.Shape.Brush.Gradient.Visible = true;
			this.annotation1.Shape.Font.Name = "Microsoft Sans Serif";
			this.annotation1.Shape.Lines = new string[] {
        " 1 - Strong Buy",
        "          :",
        " 5 - Strong Sell"};
			this.annotation1.Text = " 1 - Strong Buy\r\n          :\r\n 5 - Strong Sell";
			this.annotation1.TextAlign = System.Drawing.StringAlignment.Center;
			// 
			// splitterStatistic
			// 
			this.splitterStatistic.BackColor = System.Drawing.Color.LightSlateGray;
			this.splitterStatistic.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitterStatistic.Location = new System.Drawing.Point(0, 643);
			this.splitterStatistic.MinSize = 0;
			this.splitterStatistic.Name = "splitterStatistic";
			this.splitterStatistic.Size = new System.Drawing.Size(885, 3);
			this.splitterStatistic.TabIndex = 29;
			this.splitterStatistic.TabStop = false;
			// 
			// seriesStatistics
			// 
			this.seriesStatistics.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.seriesStatistics.Location = new System.Drawing.Point(0, 646);
			this.seriesStatistics.Name = "seriesStatistics";
			this.seriesStatistics.Size = new System.Drawing.Size(885, 58);
			this.seriesStatistics.TabIndex = 28;
			// 
			// _BaseHolderControl_Toolbars_Dock_Area_Left
			// 
			this._BaseHolderControl_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._BaseHolderControl_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			this._BaseHolderControl_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._BaseHolderControl_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._BaseHolderControl_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 24);
			this._BaseHolderControl_Toolbars_Dock_Area_Left.Name = "_BaseHolderControl_Toolbars_Dock_Area_Left";
			this._BaseHolderControl_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 704);
			this._BaseHolderControl_Toolbars_Dock_Area_Left.ToolbarsManager = this.ToolbarsManager;
			// 
			// ToolbarsManager
			// 
			appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			this.ToolbarsManager.Appearance = appearance1;
			this.ToolbarsManager.DesignerFlags = 1;
			this.ToolbarsManager.DockWithinContainer = this;
			this.ToolbarsManager.ImageListSmall = this.imageListTools;
			this.ToolbarsManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
			this.ToolbarsManager.ShowFullMenusDelay = 5;
			UltraToolbar1.DockedColumn = 0;
			UltraToolbar1.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			UltraToolbar1.DockedRow = 0;
			UltraToolbar1.IsMainMenuBar = true;
			buttonTool27.InstanceProps.IsFirstInGroup = true;
			ButtonTool2.InstanceProps.IsFirstInGroup = true;
			UltraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool11,
            buttonTool14,
            buttonTool27,
            ButtonTool1,
            ButtonTool2});
			appearance2.BackColor = System.Drawing.SystemColors.Control;
			appearance2.BackColorDisabled = System.Drawing.SystemColors.ControlLight;
			appearance2.ForeColor = System.Drawing.Color.MidnightBlue;
			UltraToolbar1.Settings.ToolAppearance = appearance2;
			UltraToolbar1.Text = "ToolbarActions";
			this.ToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            UltraToolbar1});
			this.ToolbarsManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			this.ToolbarsManager.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
			this.ToolbarsManager.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
			this.ToolbarsManager.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
			this.ToolbarsManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
			this.ToolbarsManager.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
			appearance3.ForeColor = System.Drawing.Color.MidnightBlue;
			this.ToolbarsManager.ToolbarSettings.ToolAppearance = appearance3;
			this.ToolbarsManager.ToolbarSettings.ToolSpacing = 1;
			appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance4.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance4.Image = 6;
			buttonTool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
			buttonTool6.SharedPropsInternal.Caption = "Indices";
			buttonTool6.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			buttonTool10.SharedPropsInternal.AppearancesLarge.Appearance = appearance5;
			appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance6.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance6.Image = 3;
			buttonTool10.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
			buttonTool10.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
			buttonTool10.SharedPropsInternal.Visible = false;
			appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance7.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance7.Image = 4;
			buttonTool13.SharedPropsInternal.AppearancesSmall.Appearance = appearance7;
			buttonTool13.SharedPropsInternal.Caption = "a";
			buttonTool13.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
			buttonTool13.SharedPropsInternal.Visible = false;
			appearance8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance8.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance8.Image = 1;
			buttonTool23.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
			buttonTool23.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnly;
			buttonTool25.SharedPropsInternal.Caption = "Log Scale";
			buttonTool25.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			appearance9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance9.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance9.Image = 7;
			buttonTool4.SharedPropsInternal.AppearancesSmall.Appearance = appearance9;
			buttonTool4.SharedPropsInternal.Caption = "Economic";
			appearance10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance10.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance10.Image = 8;
			buttonTool3.SharedPropsInternal.AppearancesSmall.Appearance = appearance10;
			buttonTool3.SharedPropsInternal.Caption = "Display Relationships...";
			buttonTool3.SharedPropsInternal.Enabled = false;
			buttonTool3.SharedPropsInternal.ToolTipText = "Display Relationships...";
			appearance11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance11.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance11.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance11.Image = 9;
			buttonTool56.SharedPropsInternal.AppearancesSmall.Appearance = appearance11;
			buttonTool56.SharedPropsInternal.ToolTipText = "Zoom In";
			appearance12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance12.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance12.Image = 10;
			buttonTool57.SharedPropsInternal.AppearancesSmall.Appearance = appearance12;
			buttonTool57.SharedPropsInternal.ToolTipText = "Zoom Out";
			appearance13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance13.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance13.Image = 11;
			buttonTool12.SharedPropsInternal.AppearancesSmall.Appearance = appearance13;
			buttonTool12.SharedPropsInternal.ToolTipText = "Zoom Default";
			buttonTool8.SharedPropsInternal.Caption = "IntraDay";
			buttonTool155.SharedPropsInternal.Caption = "Daily";
			buttonTool7.SharedPropsInternal.Caption = "Weekly";
			buttonTool156.SharedPropsInternal.Caption = "Monthly";
			appearance14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance14.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance14.Image = 13;
			buttonTool24.SharedPropsInternal.AppearancesSmall.Appearance = appearance14;
			buttonTool24.SharedPropsInternal.Caption = "Frequency";
			buttonTool24.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.Text;
			appearance15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance15.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance15.Image = 13;
			stateButtonTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance15;
			stateButtonTool2.SharedPropsInternal.Caption = "Frequency";
			stateButtonTool2.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.Text;
			appearance16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance16.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance16.Image = 13;
			buttonTool26.SharedPropsInternal.AppearancesSmall.Appearance = appearance16;
			buttonTool26.SharedPropsInternal.Caption = "Frequency";
			buttonTool26.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.Text;
			appearance17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance17.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance17.Image = 13;
			buttonTool69.SharedPropsInternal.AppearancesSmall.Appearance = appearance17;
			buttonTool69.SharedPropsInternal.ToolTipText = "History";
			appearance18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance18.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance18.Image = 12;
			buttonTool76.SharedPropsInternal.AppearancesSmall.Appearance = appearance18;
			buttonTool76.SharedPropsInternal.ToolTipText = "Frequency";
			appearance19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance19.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance19.Image = 15;
			buttonTool77.SharedPropsInternal.AppearancesSmall.Appearance = appearance19;
			buttonTool77.SharedPropsInternal.ToolTipText = "Scale";
			appearance20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance20.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance20.Image = 14;
			buttonTool16.SharedPropsInternal.AppearancesSmall.Appearance = appearance20;
			buttonTool16.SharedPropsInternal.ToolTipText = "Data";
			appearance21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance21.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance21.Image = 17;
			buttonTool98.SharedPropsInternal.AppearancesSmall.Appearance = appearance21;
			buttonTool98.SharedPropsInternal.ToolTipText = "Interval Change";
			appearance22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance22.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance22.Image = 18;
			buttonTool107.SharedPropsInternal.AppearancesSmall.Appearance = appearance22;
			buttonTool107.SharedPropsInternal.ToolTipText = "Zoom In/Out";
			this.ToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool6,
            buttonTool10,
            buttonTool13,
            buttonTool23,
            buttonTool25,
            buttonTool4,
            buttonTool3,
            buttonTool56,
            buttonTool57,
            buttonTool12,
            buttonTool8,
            buttonTool155,
            buttonTool7,
            buttonTool156,
            buttonTool24,
            stateButtonTool2,
            buttonTool26,
            buttonTool69,
            buttonTool76,
            buttonTool77,
            buttonTool16,
            buttonTool98,
            buttonTool107});
			this.ToolbarsManager.BeforeToolActivate += new Infragistics.Win.UltraWinToolbars.CancelableToolEventHandler(this.ToolbarsManager_BeforeToolActivate);
			this.ToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ToolbarsManager_ToolClick);
			this.ToolbarsManager.MouseLeaveElement += new Infragistics.Win.UIElementEventHandler(this.ToolbarsManager_MouseLeaveElement);
			// 
			// _BaseHolderControl_Toolbars_Dock_Area_Right
			// 
			this._BaseHolderControl_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._BaseHolderControl_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			this._BaseHolderControl_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._BaseHolderControl_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._BaseHolderControl_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(885, 24);
			this._BaseHolderControl_Toolbars_Dock_Area_Right.Name = "_BaseHolderControl_Toolbars_Dock_Area_Right";
			this._BaseHolderControl_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(27, 704);
			this._BaseHolderControl_Toolbars_Dock_Area_Right.ToolbarsManager = this.ToolbarsManager;
			// 
			// _BaseHolderControl_Toolbars_Dock_Area_Bottom
			// 
			this._BaseHolderControl_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._BaseHolderControl_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			this._BaseHolderControl_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._BaseHolderControl_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._BaseHolderControl_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 728);
			this._BaseHolderControl_Toolbars_Dock_Area_Bottom.Name = "_BaseHolderControl_Toolbars_Dock_Area_Bottom";
			this._BaseHolderControl_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(912, 0);
			this._BaseHolderControl_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ToolbarsManager;
			// 
			// _BaseHolderControl_Toolbars_Dock_Area_Top
			// 
			this._BaseHolderControl_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._BaseHolderControl_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			this._BaseHolderControl_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._BaseHolderControl_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._BaseHolderControl_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._BaseHolderControl_Toolbars_Dock_Area_Top.Name = "_BaseHolderControl_Toolbars_Dock_Area_Top";
			this._BaseHolderControl_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(912, 0);
			this._BaseHolderControl_Toolbars_Dock_Area_Top.ToolbarsManager = this.ToolbarsManager;
			// 
			// BrokerRecommendations
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.BaseHolderControl_Fill_Panel);
			this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Bottom);
			this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Top);
			this.Name = "BrokerRecommendations";
			this.Size = new System.Drawing.Size(912, 728);
			((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableDrawings)).EndInit();
			this.contextMenuStripChart.ResumeLayout(false);
			this.BaseHolderControl_Fill_Panel.ResumeLayout(false);
			this.topPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ToolbarsManager)).EndInit();
			this.ResumeLayout(false);

		}
		/// <summary>
		/// Whether the top chart shows dollar or percent values. Dollar views are saved as
		/// LINEABSOLUTEDOLLAR.
		/// </summary>
		enum stateOfTopChart
		{ 
		  topPercent,
		  topDollar
		}
		#endregion

		/// <summary>
		/// Chooses the report palette when whoI is partOfReport and the screen palette otherwise,
		/// applies that one background color to every toolbar tool, the toolbar manager and
		/// topPanel, then hands the palette to the chart and the role to the statistics grid.
		/// </summary>
		public override void SetThemesAndColorPalette()
		{
			Color backColor = CommonFunctions.commonPalete.backColor;

			if (whoI == whoIam.partOfReport) backColor = CommonFunctions.commonReportPalete.backColor;

			// Both the normal and the disabled background are set, so a tool looks the same
			// whether it is enabled or not.
			for (int i = 0; i < this.ToolbarsManager.Tools.Count; ++i)
			{
				this.ToolbarsManager.Tools[i].SharedProps.AppearancesSmall.Appearance.BackColor = backColor;
				this.ToolbarsManager.Tools[i].SharedProps.AppearancesSmall.Appearance.BackColorDisabled = backColor;

				// Not every tool has instance properties, so these are colored only when present.
				if (this.ToolbarsManager.Tools[i].InstanceProps != null)
				{
					this.ToolbarsManager.Tools[i].InstanceProps.AppearancesSmall.Appearance.BackColor = backColor;
					this.ToolbarsManager.Tools[i].InstanceProps.AppearancesSmall.Appearance.BackColorDisabled = backColor;
				}
			}

			this.ToolbarsManager.Appearance.BackColor = backColor;

			this.topPanel.BackColor = backColor;

			if (whoI == whoIam.partOfReport)
			{
				SetPaletteToChart(this.topChart, CommonFunctions.commonReportPalete, false);
			}
			else
			{
				SetPaletteToChart(this.topChart, CommonFunctions.commonPalete, false);
			}
			
			this.seriesStatistics.SetThemesAndColorPalette(whoI);
		}

		/// <summary>
		/// Same toolbar-width-plus-10 figure that CorrectButtonsCaptionsOnToolBar caches in
		/// minimumToolBarSize, but measured fresh on each call.
		/// </summary>
		public override int GetMinimumDimention()
		{
			// Reserves the toolbar width plus a 10 px margin.
			return ToolbarsManager.Toolbars[0].Width + 10;
		}

		/// <summary>
		/// Builds the saved-view text by plain string concatenation. A typical result is
		/// &lt;OutRequest&gt;&lt;history&gt;year5&lt;/history&gt;&lt;scale&gt;LINEAR&lt;/scale&gt;&lt;viewId&gt;LINEABSOLUTEDOLLAR&lt;/viewId&gt;&lt;headerVisible&gt;True&lt;/headerVisible&gt;&lt;legendVisible&gt;True&lt;/legendVisible&gt;&lt;bottomLabelsAngle&gt;0&lt;/bottomLabelsAngle&gt;&lt;/OutRequest&gt;.
		/// Booleans are written as True or False, which the restore lower-cases before comparing.
		/// </summary>
		public override string CreateDescriptionOfCurrentViewState()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("<OutRequest>");

			// The element names written here must match the paths that
			// RestoreCurrentViewStateFromDescription reads.
			stringBuilder.AppendFormat("<history>{0}</history>", context.HistoryPeriod);

			// Only isLogarithmicE is written as LOG; any other scale type is written as LINEAR.
			string scale = "LINEAR";
			if (GetScale() == TypeOfScale.isLogarithmicE) scale = "LOG";

			stringBuilder.AppendFormat("<scale>{0}</scale>", scale);

			string viewId = "LINEABSOLUTEPERCENT";
			switch (topState)
			{
				case stateOfTopChart.topPercent:
					// In percent mode the absolute or relative choice comes from holderTopState,
					// giving LINEABSOLUTEPERCENT or LINERELATIVEPERCENT.
					if (holderTopState == HolderTopState.hsLineAbsolute) viewId = "LINEABSOLUTEPERCENT";
					else viewId = "LINERELATIVEPERCENT";
					break;
				// The dollar view is always written as absolute, whatever holderTopState holds.
				case stateOfTopChart.topDollar:
					viewId = "LINEABSOLUTEDOLLAR";
					break;
				default:
					viewId = "LINEABSOLUTEPERCENT";
					break;
			};

			stringBuilder.AppendFormat("<viewId>{0}</viewId>", viewId);

			stringBuilder.AppendFormat("<headerVisible>{0}</headerVisible>", this.topChart.Header.Visible.ToString());
			stringBuilder.AppendFormat("<legendVisible>{0}</legendVisible>", this.topChart.Legend.Visible.ToString());
			stringBuilder.AppendFormat("<bottomLabelsAngle>{0}</bottomLabelsAngle>", this.topChart.Axes.Bottom.Labels.Angle.ToString());

			stringBuilder.Append("</OutRequest>");

			return stringBuilder.ToString();
		}
		
		/// <summary>
		/// Reads the elements written by CreateDescriptionOfCurrentViewState, relative to the node
		/// passed in, in the order history, scale, viewId, palette and view properties. A missing
		/// or blank element falls back to a default: ten-year history, linear scale, absolute
		/// percent view; missing view properties leave the chart as it is. This method does not
		/// call InitRequests or DoDisplay, so the caller loads the data afterwards, as
		/// ExportChartToFile does.
		/// </summary>
		public override void RestoreCurrentViewStateFromDescription(XmlNode description)
		{
			if (description == null) return;

			XmlNode node = null;

			string historyPeriod = string.Empty;

			string scale = string.Empty;
			string viewId = string.Empty;

			DateTime newBaseDate;
			DateTime currentDateTime = DateTime.Now;
			// Fallback start date; every branch of the history switch below replaces it before it
			// is used.
			newBaseDate = ConstantsHolder.standardMinimumDate;

			node = description.SelectSingleNode("OutRequest/history");
			// SetSetingsByIntervalFrequency runs first. The computed newBaseDate is assigned last,
			// so it wins over the frequency's standard base date.
			if (node != null && node.InnerText.Trim() != string.Empty)
			{
				historyPeriod = node.InnerText.Trim();

				// Sets frequency, and resets baseDate, from the period text before the switch
				// picks the start date. For "YEAR3" the frequency comes from
				// CommonFunctions.GetFrequencyByInterval and baseDate ends as now minus three
				// years.
				SetSetingsByIntervalFrequency(historyPeriod.ToUpper());

				string[] strMas;

				// Matches the upper-cased menu tags, so a saved "year3" lands on YEAR3. Offsets
				// count back from the current date and time.
				switch (historyPeriod.ToUpper())
				{
					case "MONTH1": newBaseDate = currentDateTime.AddMonths(-1);
						break;
					case "MONTH3": newBaseDate = currentDateTime.AddMonths(-3);
						break;
					case "MONTH6": newBaseDate = currentDateTime.AddMonths(-6);
						break;
					case "YEAR1": newBaseDate = currentDateTime.AddYears(-1);
						break;
					case "YEAR2": newBaseDate = currentDateTime.AddYears(-2);
						break;
					case "YEAR3": newBaseDate = currentDateTime.AddYears(-3);
						break;
					// A 5-year history also switches to weekly data.
					case "YEAR5": SetWeeklySetings();
						newBaseDate = currentDateTime.AddYears(-5);
						break;
					case "YEAR10": newBaseDate = currentDateTime.AddYears(-10);
						break;
					case "YEAR15": 
						newBaseDate = currentDateTime.AddYears(-15); 
						break;
					case "YEAR20":
						newBaseDate = currentDateTime.AddYears(-20); 
						break;
					case "YEAR25":
						newBaseDate = currentDateTime.AddYears(-25); 
						break;
					case "YEAR30":
						newBaseDate = currentDateTime.AddYears(-30); 
						break;
					// MAX starts at the custom minimum date, the same lower bound the custom
					// dialog allows.
					case "MAX": newBaseDate = ConstantsHolder.standardCustomMinimumDate;
						break;
					default:
						strMas = historyPeriod.Split(';');

						// Custom text has the form "from;to". If the first part is not a valid
						// date, the view falls back to a 10-year history.
						if (CommonFunctions.TryParseHistoryDate(strMas[0], out DateTime savedFrom))
						{
							// A parsed custom range is stored back into context in lower case, and
							// its own text, not the upper-cased copy, is used to set frequency and
							// dates.
							context.HistoryPeriod = historyPeriod.ToLower();
														
							SetSetingsByIntervalFrequency(historyPeriod);

							newBaseDate = savedFrom;

							// Without a second segment, endDate keeps its previous value here;
							// with one that is not a date, the window ends at today.
							if (strMas.Length > 1)
							{
								if (CommonFunctions.TryParseHistoryDate(strMas[1], out DateTime savedTo))
								{
									endDate = savedTo;
									customEndDate = true;
								}
								else
								{
									endDate = System.DateTime.Today;
									customEndDate = false;
								}
							}
						}
						else
						{
							// The fallback also rewrites context.HistoryPeriod, so later displays
							// and saves see year10 instead of the unreadable text.
							context.HistoryPeriod = "year10";
							newBaseDate = currentDateTime.AddYears(-10);

							SetSetingsByIntervalFrequency("YEAR10");
						}

						break;
				}

				baseDate = newBaseDate;
			}
			else
			{
				// SetSetingsByIntervalFrequency runs after this assignment and resets baseDate
				// again, so baseDate ends as the standard date of the frequency chosen for YEAR10.
				baseDate = newBaseDate;
				SetSetingsByIntervalFrequency("YEAR10");
			}

			node = description.SelectSingleNode("OutRequest/compareCode");

			if (node != null && node.InnerText.Trim() != string.Empty)
			{
				string cc = node.InnerText.Trim().ToUpper();
			}

			node = description.SelectSingleNode("OutRequest/scale");

			if (node != null && node.InnerText.Trim() != string.Empty)
			{
				scale = node.InnerText.Trim();

				// The scale is changed only when it differs from the current one. Any value other
				// than LOG means linear.
				switch (scale.ToUpper())
				{
					case "LOG":
						if (GetScale() == TypeOfScale.isLinear)
						{
							SetScale(topChart, TypeOfScale.isLogarithmicE, true, false, false, false, 1);
						}
						break;
					case "LINEAR":
						if (GetScale() != TypeOfScale.isLinear)
						{
							SetScale(topChart, TypeOfScale.isLinear, true, false, false, false, 1);
						}
						break;
					default:
						if (GetScale() != TypeOfScale.isLinear)
						{
							SetScale(topChart, TypeOfScale.isLinear, true, false, false, false, 1);
						}
						break;
				}
			}
			else
			{
				// A missing or blank scale element counts as linear as well.
				if (GetScale() != TypeOfScale.isLinear)
				{
					SetScale(topChart, TypeOfScale.isLinear, true, false, false, false, 1);
				}
			}

			node = description.SelectSingleNode("OutRequest/viewId");

			if (node != null && node.InnerText.Trim() != string.Empty)
			{
				viewId = node.InnerText.Trim();
			}
			else
			{
				viewId = "LINEABSOLUTEPERCENT";
			}

			// Three view ids are recognised, case-insensitively; anything else, like a missing
			// element, gives absolute percent. Only topState and holderTopState are set here, and
			// relativeTopButtonState and the toolbar icon are left as they were.
			switch (viewId.ToUpper())
			{

				case "LINEABSOLUTEPERCENT":
					topState = stateOfTopChart.topPercent;
					holderTopState = HolderTopState.hsLineAbsolute;
					break;
				case "LINERELATIVEPERCENT":
					topState = stateOfTopChart.topPercent;
					holderTopState = HolderTopState.hsLineRelative;
					break;
				case "LINEABSOLUTEDOLLAR":
					topState = stateOfTopChart.topDollar;
					holderTopState = HolderTopState.hsLineAbsolute;
					break;
                default:
                    topState = stateOfTopChart.topPercent;
                    holderTopState = HolderTopState.hsLineAbsolute;
                    break;
			}

			node = description.SelectSingleNode("OutRequest/paletteName");

			if (node != null && node.InnerText.Trim() != string.Empty)
			{
				string paletteName = node.InnerText.Trim();

				// A named palette makes DoDisplay color the chart from this palette instead of
				// user settings until ExportChartToFile sets it back to null.
				paletteForExternalRequest = new Palette();
				paletteForExternalRequest.InitPalette(paletteName, true);
			}

			//View properties

			node = description.SelectSingleNode("OutRequest/headerVisible");
			if (node != null && node.InnerText.Trim() != string.Empty)
			{
				// Only the text "false" hides the header. Any other value leaves the current
				// visibility as is, and nothing here turns it back on.
				if (node.InnerText.Trim().ToLower() == "false")
				{
					this.topChart.Header.Visible = false;
				}
			}

			node = description.SelectSingleNode("OutRequest/legendVisible");
			if (node != null && node.InnerText.Trim() != string.Empty)
			{
				if (node.InnerText.Trim().ToLower() == "false")
				{
					// As with the header, only "false" hides the legend.
					this.topChart.Legend.Visible = false;
				}
			}

			node = description.SelectSingleNode("OutRequest/bottomLabelsAngle");
			if (node != null && node.InnerText.Trim() != string.Empty)
			{
				int angle = 0;
				// Unparsable text leaves angle at 0, so the labels become horizontal.
				int.TryParse(node.InnerText.Trim(), out angle);
				// A numeric value such as 90 sets the label angle directly.
				this.topChart.Axes.Bottom.Labels.Angle = angle;
			}
		}

		/// <summary>
		/// Restores the view from the XML request, then, only when an outFile element has text,
		/// loads the chart and writes it to that file.
		/// </summary>
		public override void ExportChartToFile(ActionDescription ad, XmlDocument description)
		{
			if (description == null) return;

			// The parent of the document element is the document itself, so the "OutRequest/..."
			// paths resolve from the root.
			RestoreCurrentViewStateFromDescription(description.DocumentElement.ParentNode);

			XmlNode node = null;

			node = description.SelectSingleNode("OutRequest/outFile");

			if (node != null && node.InnerText.Trim() != string.Empty)
			{
				string fileName = node.InnerText.Trim();

				// The chart is loaded and drawn through Display before it is written to the file.
				Display(ad);

				DoExportChartToFile(ad, fileName, topChart, description);

				// The export palette is dropped after use, so later displays take their colors
				// from settings again.
				paletteForExternalRequest = null;
			}
		}

		/// <summary>
		/// Matching ignores case, so "weekly" and "WEEKLY" both select weekly settings, which also
		/// reset baseDate to the weekly standard date.
		/// </summary>
		private void SetExternalFrequency(string freq)
		{
			// Frequencies other than these three are ignored.
			switch (freq.ToUpper())
			{
				case "MONTHLY":
					SetMonthlySetings();
					break;

				case "WEEKLY":
					SetWeeklySetings();
					break;

				case "DAILY":
					SetDailySetings();
					break;
			}
		}

		/// <summary>
		/// Turns the current state into the flag set the shared layout store expects: panel 1
		/// follows holderTopState and topState, while panel 2 is fixed at absolute with no dollar,
		/// percent or double scale.
		/// </summary>
		public override void UpdatePresentation(string parentGUID, bool holderIsMainContainer)
		{
			bool panel1_relative = (holderTopState == HolderTopState.hsLineRelative ? true : false);
			bool panel1_absolute = (holderTopState == HolderTopState.hsLineAbsolute ? true : false);

			bool panel2_relative = false;
			bool panel2_absolute = true;

			bool panel1_dollar = (topState == stateOfTopChart.topDollar ? true : false);
			bool panel1_percent = (topState == stateOfTopChart.topPercent ? true : false);

			bool panel2_dollar = false;
			bool panel2_percent = false;
			
			bool panel2_doubleScale = false;

			string viewDescription = string.Empty;
			// Drawings are saved only for the BrokerRecommendations key.
			if (action != null && action.initStateKey == "BrokerRecommendations")
			{
				viewDescription = lansaroDrawings.GetDescription();
			}

			// A null context passes a null ticker instead of throwing.
			string ticker = context != null ? context.ticker : null;

			UpdateCurrentPresentationLayout(
				parentGUID,
				panel1_relative,
				panel1_absolute,
				panel2_relative,
				panel2_absolute,
				panel1_dollar,
				panel1_percent,
				panel2_dollar,
				panel2_percent,
				panel2_doubleScale,
				ticker,
				0,
				0,
				1,
				false,
				false,
				false,
				false,
				false,
				viewDescription,
				true);

			// Only the main container persists the layout.
			if (holderIsMainContainer) SaveCurrentPresentationLayout();
		}

		/// <summary>
		/// Reads a saved layout back, starting from absolute-percent defaults that
		/// RestoreCurrentPresentationLayout overwrites by reference. The stored layout is loaded
		/// first only for the main container. With onlyDrawings set, the top-chart state is kept
		/// and just the drawings are restored.
		/// </summary>
		public override void RestorePresentation(string parentGUID, bool holderIsMainContainer, DataTable commonCollector, bool onlyDrawings)
		{
			if (holderIsMainContainer) LoadSavedPresentationLayout();

			bool panel1_relative = false;
			bool panel1_absolute = true;

			bool panel2_relative = false;
			bool panel2_absolute = true;

			bool panel1_dollar = false;
			bool panel1_percent = true;

			bool panel2_dollar = false;
			bool panel2_percent = false;

			bool panel2_doubleScale = false;

			bool upBottomDisabularIsShown = false;
			bool showMainPoints = false;

			string ticker = context != null ? context.ticker : null;

			// action is read here without a check, so this method needs action to be set first, as
			// Display does.
			panel1_mainChartMin = action.mainChartMin;
			panel1_mainChartMax = action.mainChartMax;

			string viewDescription = string.Empty;
			bool withPanel1 = false, withPanel2 = false, isTileByVertical = false;

			RestoreCurrentPresentationLayout(
				parentGUID,
				ref panel1_relative,
				ref panel1_absolute,
				ref panel2_relative,
				ref panel2_absolute,
				ref panel1_dollar,
				ref panel1_percent,
				ref panel2_dollar,
				ref panel2_percent,
				ref panel2_doubleScale,
				ticker,
				ref panel1_mainChartMin,
				ref panel1_mainChartMax,
				1,
				false,
				ref upBottomDisabularIsShown,
				ref showMainPoints,
				ref withPanel1,
				ref withPanel2,
				ref isTileByVertical,
				ref viewDescription);

			if (!onlyDrawings)
			{
				// Restored defaults are absolute percent. A relative layout without the percent
				// option leaves the current states unchanged.
				if (panel1_absolute && panel1_dollar != false)
				{
					relativeTopButtonState = RelativeTopButtonState.hrvAbsolute;
					topState = stateOfTopChart.topDollar;
					holderTopState = HolderTopState.hsLineAbsolute;
				}
				else if (panel1_absolute && panel1_percent != false)
				{
					relativeTopButtonState = RelativeTopButtonState.hrvAbsolute;
					topState = stateOfTopChart.topPercent;
					holderTopState = HolderTopState.hsLineAbsolute;
				}
				else if (panel1_relative && panel1_dollar != false)
				{
					relativeTopButtonState = RelativeTopButtonState.hrvRelative;
					topState = stateOfTopChart.topDollar;
					holderTopState = HolderTopState.hsLineRelative;
				}
				else if (panel1_relative)
				{
					if (panel1_percent != false)
					{
						relativeTopButtonState = RelativeTopButtonState.hrvRelative;
						topState = stateOfTopChart.topPercent;
						holderTopState = HolderTopState.hsLineRelative;
					}
				}

				// Each branch above first stores the button state it wants to end up opposite to.
				// The flip and map then bring holderTopState back to what the branch set. For
				// example, hrvAbsolute flips to hrvRelative, which maps to hsLineAbsolute. If no
				// branch matched, the current button state is flipped anyway.
				CorrectRelativeTopButton();
				SetTopState();

				// Refreshes tool 0's icon and tooltip to match the restored button state.
				CorrectButtonsCaptionsOnToolBar();
			}

			// Drawings are restored after the state above, whether or not onlyDrawings is set, and
			// only for the BrokerRecommendations key.
			if (lansaroDrawings != null && action != null && action.initStateKey == "BrokerRecommendations")
			{
				lansaroDrawings.RestoreFromDescription(viewDescription);
			}
		}

		/// <summary>
		/// Registers this holder with a chart-only clipboard selection, matching DoCopyToClipBoard,
		/// which copies content only for the top-left flag.
		/// </summary>
		public override void InitClipboardSelection(ClipboardSelection clipboardSelection)
		{
			clipboardSelection.holder = this;
			clipboardSelection.Init();
			clipboardSelection.InitView(true, false, false, false, "Chart", "", "", "");
		}

		/// <summary>
		/// Draws into the given rectangle of a print or report page. Exceptions from drawing are
		/// caught and not reported, so a failure leaves the area partly drawn.
		/// </summary>
		public override void PrintTo(Graphics graphics, Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
		{
			try
			{
				// Without statistics printing, the chart fills the whole rectangle.
				if (!DorteRo.Properties.Settings.Default.PrintStatistic)
				{
					topChart.Chart.Draw(graphics, place);
				}
				else
				{
					FarPoint.Win.Spread.PrintInfo pi = new FarPoint.Win.Spread.PrintInfo();

					pi.ShowColumnHeaders = true;
					pi.ShowRowHeaders = false;

					pi.ShowBorder = false;

					// Prints the statistics grid at 95% of its on-screen zoom.
					pi.ZoomFactor = seriesStatistics.fpSpreadStatistics.ZoomFactor * 0.95f;
					seriesStatistics.fpSpreadStatistics.SetPrintInfo(pi, 0);

					// The chart gets the page height minus the statistics strip. For example, a
					// 700 px place with SplitPosition 58 gives a 642 px chart, and the grid is
					// drawn from Y + 642.
					Rectangle rectChart = new Rectangle(
						new Point(place.X, place.Y),
						new Size(place.Width, place.Height - splitterStatistic.SplitPosition));

					// The grid keeps its on-screen width and height and is placed right under the
					// chart, shifted by its Left within the panel.
					System.Drawing.Rectangle rectStatistic = new Rectangle(
						new Point(place.X + seriesStatistics.Left, place.Y + rectChart.Height),
						new Size(seriesStatistics.Width, seriesStatistics.Height));

					topChart.Chart.Draw(graphics, rectChart);

					seriesStatistics.fpSpreadStatistics.OwnerPrintDraw(graphics, rectStatistic, 0, 1);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Copies only the top-left content, which for this holder is the chart or the chart with
		/// its grid.
		/// </summary>
		public override void CopyToClipBoard()
		{
			CopyToClipBoard(true, false, false, false);
		}

		public override void DoCopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
		{
			IntPtr chartPtr = IntPtr.Zero;
			
			// Only the top-left quadrant holds content. With statistics printing on, the whole
			// panel (chart and grid) is copied instead of the chart alone.
			if (topLeft)
			{
				if (!DorteRo.Properties.Settings.Default.PrintStatistic)
				{
					chartPtr = this.topChart.Handle;
					
					CommonFunctions.CopyToClipboard(this.topChart.Handle, this.topChart.Width, this.topChart.Height, true);
				}
				else
				{
					chartPtr = this.topPanel.Handle;
					
					CommonFunctions.CopyToClipboard(this.topPanel.Handle, this.topPanel.Width, this.topPanel.Height, true);
				}
			}
		}

		/// <summary>
		/// Showing the toolbar also enables the right-click menu, because
		/// contextMenuStripChart_Opening cancels whenever the toolbar is hidden.
		/// </summary>
		public override void StartEdit()
		{
			topChart.Click += new System.EventHandler(this.topChart_Click);
			
			ToolbarsManager.Visible = true;
		}

		/// <summary>
		/// Hides the toolbar, which also blocks the right-click menu, and detaches one copy of the
		/// chart click handler.
		/// </summary>
		public override void EndEdit()
		{
			ToolbarsManager.Visible = false;

			this.topChart.Click -= new System.EventHandler(this.topChart_Click);

			// In a report without statistics printing, the splitter and grid are hidden and take
			// no space.
			if (whoI == whoIam.partOfReport && !DorteRo.Properties.Settings.Default.PrintStatistic)
			{
				this.splitterStatistic.SplitPosition = 0;
				this.splitterStatistic.Enabled = false;
				this.splitterStatistic.Visible = false;

				this.seriesStatistics.Visible = false;
			}
		}

		/// <summary>
		/// action is stored first because DoDisplay reads action.initStateKey. Holders other than
		/// independetHolder are reset to default zoom, the Default history item, monthly data and a
		/// base date derived from context.HistoryPeriod; an independent holder keeps its own
		/// frequency and dates.
		/// </summary>
		public override void Display(ActionDescription ad)
		{
			action = ad;

			if (whoI != whoIam.independetHolder)
			{
				InitAllHolderZoomState();

				CheckItem(this.defaultToolStripMenuItem);

				SetMonthlySetings();
				SetZoomDirection(Magnify.Default, this.topChart);
				SetHistoryInterval(true);
			}

			DoDisplay();
		}

		/// <summary>
		/// SetSetingsByIntervalFrequency sets frequency and resets baseDate; the helper call below
		/// then replaces baseDate with the start derived from the history menu and context.
		/// </summary>
		public override void SetHistoryInterval(bool setBaseDate)
		{
			if (whoI == whoIam.independetHolder) return;

			SetSetingsByIntervalFrequency(context.HistoryPeriod);

			// Written to context so others that share this context see the frequency chosen here.
			context.HistoryFrequency = this.frequency;

			this.baseDate = CommonFunctions.GetHistoryBaseDate(historyToolStripMenuItem, context);
		}

		/// <summary>
		/// Reloads after the context changed. Drawings are cleared, a fresh request is built and
		/// displayed, and only then is the saved layout restored, because FillDataByKeys inside
		/// DoDisplay resets the absolute/relative state that RestorePresentation brings back.
		/// action has to be set, since InitRequests reads action.initStateKey.
		/// </summary>
		public override void RefreshByContext(bool putToHistory)
		{
			StepPerformance stepPerformance = null;
			
			// stepPerformance is created only when putToHistory is true, and it is finished only
			// in that case.
			if (putToHistory)
			{
				mainForm.executeManager.AddHistory(action, context);

				StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
				
				stepPerformance = StatisticsManager.currentAction.AddStep("Refresh By Context");				
			}

			if (action != null && action.initStateKey == "BrokerRecommendations")
			{
				lansaroDrawings.ClearDrawings();
			}

			InitRequests(action.initStateKey);			

			DoDisplay();

			// Custom-view holders, in either mode, skip this restore and keep the state
			// FillDataByKeys set.
			if (action != null && action.initStateKey == "BrokerRecommendations" && whoI != whoIam.partOfCustomView && whoI != whoIam.partOfCustomViewOnDesignTime)
			{
				RestorePresentation(string.Empty, true, null, false);
			}

			if (putToHistory)
			{
				stepPerformance.FinishStep();
				
				StatisticsManager.currentAction.FinishAction();

			}
		}

		/// <summary>
		/// Loads and draws the current request; requestManager must already hold a request from
		/// InitRequests. Chart layout is suspended until the end, so series, scaling and titles
		/// update in one pass.
		/// </summary>
		public override void DoDisplay()
		{
			// The drawing items are merged into the chart menu once, the first time a
			// BrokerRecommendations display runs.
			if (action != null && action.initStateKey == "BrokerRecommendations" && lansaroDrawings.contextMenuStrip == null)
			{
				lansaroDrawings.InitContextMenu(contextMenuStripChart);
			}

			// Recomputes endDate and customEndDate from context.HistoryPeriod on every display, so
			// an endDate set elsewhere lasts only if the context text agrees with it.
			SetIfApplicableEndDate();

			this.topChart.SuspendLayout();

			this.BringToFront();

			this.Cursor = Cursors.WaitCursor;

			// Without an external palette, line colors come from settings, and a report holder
			// switches to the report palette unless the base palette is lightDefault. An external
			// palette colors the line brushes instead.
			if (paletteForExternalRequest == null)
			{
				line1.Color = DorteRo.Properties.Settings.Default.perfPriceColor;
				line7.Color = DorteRo.Properties.Settings.Default.perfPriceColor;
				this.topChart.Axes.Right.Labels.Font.Brush.Color = DorteRo.Properties.Settings.Default.perfPriceColor;

				if (whoI == whoIam.partOfReport && DorteRo.Properties.Settings.Default.CurrentBasePalette != "lightDefault")
				{
					line1.Color = CommonFunctions.commonReportPalete.perfPriceColor;
					line7.Color = CommonFunctions.commonReportPalete.perfPriceColor;
					this.topChart.Axes.Right.Labels.Font.Brush.Color = CommonFunctions.commonReportPalete.perfPriceColor;
				}
			}
			else
			{
				SetPaletteToChart(this.topChart, paletteForExternalRequest, true);

				line1.Brush.Color = paletteForExternalRequest.perfPriceColor;
				line7.Brush.Color = paletteForExternalRequest.perfPriceColor;
				this.topChart.Axes.Right.Labels.Font.Brush.Color = paletteForExternalRequest.perfPriceColor;				
			}
			
			string compareCode = null;
			string compareTicker = null;

			this.month1ToolStripMenuItem.Enabled = true;
			this.months3ToolStripMenuItem.Enabled = true;
			this.months6ToolStripMenuItem.Enabled = true;
			this.year1ToolStripMenuItem.Enabled = true;
			this.weellyToolStripMenuItem.Enabled = true;
			this.years2ToolStripMenuItem.Enabled = true;
			this.years3ToolStripMenuItem.Enabled = true;

			compareCode = context.compareCode;
			compareTicker = context.compareTicker;

			// When the request fails, the series are not refilled and keep what they showed
			// before. The cursor and toolbar are still reset below.
			if (requestManager.TS_RequestToWebServer(
				context.ticker,
				"TKR",
				compareCode,
				compareTicker,
				action.initStateKey,
				frequency,
				frequency,
				frequency))
			{
				StepPerformance stepPerformance = StatisticsManager.currentAction.AddStep("Fill Data By Keys");

				// FillDataByKeys has to run first: it trims the data and fills line7, which
				// FillStatistics and the scaling step then read.
				FillDataByKeys();

				FillStatistics();

				CorrectTopAndBottomScalingAndSetResizeAndBeforePaintEvents(topChart, frequency);

				CommonFunctions.SetRecessionShading(this.topChart);

				CommonFunctions.AdjustedTimeIncrement(this.topChart);

				// Resets the legend titles that the cursor readout may have replaced.
				InitTitles();
			}

			this.Cursor = Cursors.Default;

			// Runs even after a failed request, so the toolbar icon matches relativeTopButtonState
			// either way.
			CorrectButtonsCaptionsOnToolBar();

			this.topChart.ResumeLayout(true);
		}

		/// <summary>
		/// Example: a custom history "01/02/2015;06/30/2020", if its second part parses, ends the
		/// window on 30 June 2020 with customEndDate true, while "year5" ends it today.
		/// context.HistoryPeriod has to be non-null, since it is split here.
		/// </summary>
		private void SetIfApplicableEndDate()
		{
			endDate = System.DateTime.Today;
			customEndDate = false;

			string[] strMas = context.HistoryPeriod.Split(';');
			if (strMas.Length > 1 && CommonFunctions.TryParseHistoryDate(strMas[1], out DateTime savedTo))
			{
				endDate = savedTo;
				customEndDate = true;
			}
		}

		/// <summary>
		/// Opens a navigation dialog built from the first three characters of the path of a fixed
		/// action found by name, preselects this holder's action, and on OK sends the chosen key
		/// through DoLocalRequest.
		/// </summary>
		public void ShowMore(object sender, System.EventArgs e)
		{
			ActionDescription actionMore = mainForm.executeManager.GetActionByGUID("Name66714841c0b14a5aac9c26ea2240b6fa");

			LansaroLocalMap localNavigationMap = null;
			localNavigationMap = new LansaroLocalMap();

			mainForm.navigationManagerForStockTickers.CreateLocalNavigationByPath(localNavigationMap.leftUltraExplorerBar, actionMore.path.Substring(0, 3), true, whoI == whoIam.partOfCustomView, true);
			localNavigationMap.Init();

			localNavigationMap.currentKey = action.executeElementInd;

			if (localNavigationMap.ShowDialog() == DialogResult.OK)
			{
				DoLocalRequest(localNavigationMap.key);
			}

			// The dialog is disposed whatever result it returned.
			localNavigationMap.Dispose();
		}

		/// <summary>
		/// Prepares the holder for an action before its first display: empties both lines, flips
		/// the absolute/relative button once, stores the key used for response lookups and builds
		/// the request. A null argument gives an empty key.
		/// </summary>
		public override void InitState(ActionDescription ad)
		{
			line1.Clear();
			line7.Clear();

			string initStateKey = string.Empty;

			if (ad != null) initStateKey = ad.initStateKey;

			CorrectRelativeTopButton();

			keyFirstPart = initStateKey;
			InitRequests(initStateKey);

			if (initStateKey == "BrokerRecommendations")
			{
				this.topChart.Header.Lines[0] = "Brokerage Buy/Sell";
                this.annotation1.Active = true;
			}
			else
			{
				this.topChart.Header.Lines[0] = "Brokerage Buy/Sell";
                this.annotation1.Active = true;
			}

			CorrectButtonsCaptionsOnToolBar();
		}

		/// <summary>
		/// Each call creates a new KeyStatsCommonRequest, so earlier responses and trims are
		/// discarded; each reload path in this class calls it before DoDisplay.
		/// StatisticsManager.currentAction has to exist, since a step is recorded on it.
		/// </summary>
		private void InitRequests(string initStateKey)
		{
			StepPerformance stepPerformance = StatisticsManager.currentAction.AddStep("InitRequests");
			
			requestManager = null;

			requestManager = new KeyStatsCommonRequest();
			requestManager.mainForm = this.mainForm;

			string rawTSRequestStr = null;

			rawTSRequestStr = FormatLocalRawTSRequest(initStateKey);

			// A null or empty request string leaves the new manager without a collected request.
			if (rawTSRequestStr != null && rawTSRequestStr.Length > 0) requestManager.CollectRawTSRequestFromXML(rawTSRequestStr);
			
			stepPerformance.FinishStep();
		}
		
		/// <summary>
		/// With no collector, writes a standalone CSV under the user Temp folder and opens it; with
		/// a collector, appends this holder's rows to the caller's writer, which the caller owns
		/// and closes.
		/// </summary>
		public override void ExportDataToExcel(StreamWriter exportWriterCollector)
		{
			if (exportWriterCollector == null)
			{
				// The name joins key, ticker, compare code, compare ticker and the current tick
				// count, for example
				// exportDataToExcel_BrokerRecommendations_XYZ_NONE__638000000000000000.csv.
				string fileName = string.Format("{0}\\Temp\\exportDataToExcel_{1}_{2}_{3}_{4}_{5}.csv",
					ConstantsHolder.userRootDir,
					this.action.initStateKey,
					context.ticker, context.compareCode, context.compareTicker,
					System.DateTime.Now.Ticks.ToString());

				Encoding encoding = new ASCIIEncoding();
				StringBuilder sb = new StringBuilder();

				// Spaces are removed from the file name part only; the directory path is kept as
				// it is.
				fileName = Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileName(fileName).Replace(" ", ""));

				// Opened in append mode with ASCII encoding, so characters outside ASCII are
				// written as question marks.
				using (StreamWriter exportWriter = new StreamWriter(fileName, true, encoding))
				{
					AddDataToExcel(exportWriter);
				}

				CallExcelWithExportData(fileName);

			}
			else
			{
				AddDataToExcel(exportWriterCollector);
			}
		}

		/// <summary>
		/// Writes a blank line, the two header lines, then line1 and line7 through
		/// ExportSeriesDataToExcel. The header array has two entries from InitializeComponent, so
		/// indexes 0 and 1 exist.
		/// </summary>
		private void AddDataToExcel(StreamWriter exportWriter)
		{

			exportWriter.WriteLine();
			exportWriter.WriteLine(this.topChart.Header.Lines[0]);
			exportWriter.WriteLine(this.topChart.Header.Lines[1]);

			ExportSeriesDataToExcel(exportWriter, line1, null, false, 1);
			ExportSeriesDataToExcel(exportWriter, line7, null, false, 1);
		}		

		/// <summary>
		/// Rebuilds the chart data from the current response: clears all three series, reads the
		/// date bounds, trims the response to the window, then resets the absolute/relative state
		/// and redraws line7.
		/// </summary>
		private void FillDataByKeys()
		{
			points1.Clear();
			line1.Clear();
			line7.Clear();

			InitBaseDate();
			InitDataByBaseDate();

			// hrvAbsolute is flipped to hrvRelative below, and SetTopState then yields
			// hsLineAbsolute. Every fresh load therefore shows the absolute line, and the button
			// offers Relative.
			relativeTopButtonState = RelativeTopButtonState.hrvAbsolute;

			CorrectRelativeTopButton();
			SetTopState();

			CorrectViews();
		}

		private void CorrectViews()
		{
			correctTop();
		}

		/// <summary>
		/// Reads the date rows ("D" lookup) of the main cell. A value that fails ValidateDate
		/// leaves that bound as it was; a cast or conversion error is shown in a message box and
		/// the bounds stay unchanged.
		/// </summary>
		private void InitBaseDate()
		{
			try
			{
				DataRow[] dateRows = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "tkrFakeCell", "D");

				// The first row's date becomes maxDate and the last row's becomes minDate, so the
				// response is expected newest first. An empty response leaves both dates
				// unchanged.
				if (dateRows.Length > 0)
				{
					if (CommonFunctions.ValidateDate((string)dateRows[0]["value"]))
					{
						maxDate = Convert.ToDateTime(dateRows[0]["value"]);
					}

					if (CommonFunctions.ValidateDate((string)dateRows[dateRows.Length - 1]["value"]))
					{
						minDate = Convert.ToDateTime(dateRows[dateRows.Length - 1]["value"]);
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		/// <summary>
		/// Errors are shown in a message box, and the remaining trims are skipped, since all four
		/// calls share one try block.
		/// </summary>
		private void InitDataByBaseDate()
		{
			try
			{
				// Trims all four key and cell combinations to the range from baseDate to endDate
				// before any series is built.
				requestManager.ClearDataByMinMaxDate(baseDate, endDate, keyFirstPart, keyFirstPart, "tkrFakeCell");
				requestManager.ClearDataByMinMaxDate(baseDate, endDate, keyFirstPart, keyFirstPart, "cmpFakeCell");
				requestManager.ClearDataByMinMaxDate(baseDate, endDate, keyFirstPart, "ClosePrice", "tkrFakeCell");
				requestManager.ClearDataByMinMaxDate(baseDate, endDate, keyFirstPart, "ClosePrice", "cmpFakeCell");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		/// <summary>
		/// Titles come first so the legend is sized for the real ticker name, then line7 data, then
		/// widths again and series visibility.
		/// </summary>
		private void correctTop()
		{
			InitTitles();

			correctTopView("tkrFakeCell");

			SetLegendsWidth();

			DisplayCorrectPresentation();
		}

		/// <summary>
		/// Turns off automatic column sizing so the width set below holds. context.ticker has to be
		/// non-null, since its length is read.
		/// </summary>
		private void SetLegendsWidth()
		{
			this.topChart.Legend.ColumnWidthAuto = false;

			int titleLength = 0;

			titleLength = line7.Title.Length;

			if (!dataIsDisplayed)
			{
				// The width is the title length plus a pixel allowance, which is larger when data
				// is displayed and for tickers longer than 2 characters. For example, a 10-character
				// title with a 3-character ticker and data hidden gives 10 + 60 = 70.
				this.topChart.Legend.ColumnWidths[0] = titleLength + (context.ticker.Length <= 2 ? 45 : 60);
			}
			else
			{
				this.topChart.Legend.ColumnWidths[0] = titleLength + (context.ticker.Length <= 2 ? 70 : 80);
			}
		}

		/// <summary>
		/// context.ticker has to be non-null. The title is also the legend text of line7 and the
		/// second header line, which FormatValueByState checks for "relative to".
		/// </summary>
		private void InitTitles()
		{
			string tickerName = CommonFunctions.GetTickerName(context.ticker);

			// Appends the ticker when the looked-up name does not already contain it, so "Name"
			// becomes "Name (XYZ)".
			if (!tickerName.Contains(context.ticker))
			{
				tickerName = string.Format("{0} ({1})", CommonFunctions.GetTickerName(context.ticker), context.ticker);
			}

			this.topChart.Header.Lines[1] = tickerName;

			line7.Title = tickerName;
			line1.Title = "Price";

			SetLegendsWidth();
		}

		/// <summary>
		/// Only "tkrFakeCell" is cleared and drawn; for any other cell name the rows are read and
		/// nothing is drawn. Date and value rows are fetched as separate arrays and passed together
		/// to DisplayCompanyData when both are non-empty.
		/// </summary>
		private void correctTopView(string cellName)
		{
			if (cellName == "tkrFakeCell")
			{
				line1.Clear();
				line7.Clear();
			}

			DataRow[] dateRows = null;
			DataRow[] valueRows = null;

			dateRows = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, cellName, "D");
			valueRows = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, cellName, "V");

			if (dateRows.Length > 0 && valueRows.Length > 0 && cellName == "tkrFakeCell")
			{
				CommonFunctions.DisplayCompanyData(line7, dateRows, valueRows, false);
			}
		}

		/// <summary>
		/// Toggles the button state each time it runs. Running it twice leaves the state unchanged,
		/// so every caller must call it exactly once per intended change.
		/// </summary>
		private void CorrectRelativeTopButton()
		{
			switch (relativeTopButtonState)
			{
				case RelativeTopButtonState.hrvAbsolute:
					relativeTopButtonState = RelativeTopButtonState.hrvRelative;
					break;
				case RelativeTopButtonState.hrvRelative:
					relativeTopButtonState = RelativeTopButtonState.hrvAbsolute;
					break;
			}
		}

		/// <summary>
		/// Handles the absolute/relative toolbar button: one flip, the matching line state and a
		/// redraw, with the wait cursor shown meanwhile. Example: button state hrvRelative becomes
		/// hrvAbsolute and holderTopState becomes hsLineRelative.
		/// </summary>
		private void SetHolderCommonState()
		{
			this.Cursor = Cursors.WaitCursor;

			CorrectRelativeTopButton();
			SetTopState();

			DisplayCorrectPresentation();

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Maps the toolbar button state to the opposite line state: hrvAbsolute gives
		/// hsLineRelative and hrvRelative gives hsLineAbsolute. Callers flip the button with
		/// CorrectRelativeTopButton first, so a flip followed by this call keeps the line state in
		/// step with what the button offers next.
		/// </summary>
		private void SetTopState()
		{
			switch (relativeTopButtonState)
			{
				case RelativeTopButtonState.hrvAbsolute:
					holderTopState = HolderTopState.hsLineRelative;
					break;
				case RelativeTopButtonState.hrvRelative:
					holderTopState = HolderTopState.hsLineAbsolute;
					break;
			}
		}

		/// <summary>
		/// Resets series visibility and axis label formats after each load or toggle, then repaints
		/// the chart.
		/// </summary>
		private void DisplayCorrectPresentation()
		{
			this.annotation1.Shape.Shadow.Visible = false;

			// Every series is switched off and then only line7 is switched back on, so line1 and
			// points1 stay hidden here.
			line7.Active = false;
			points1.Active = false;
			line1.Active = false;

			this.topChart.Legend.LegendStyle = Steema.TeeChart.LegendStyles.Series;

			this.topChart.Axes.Left.Labels.ValueFormat = "#0.#0";
			this.topChart.Axes.Left.Visible = true;
			this.topChart.Axes.Right.Visible = true;
			this.topChart.Axes.Right.Labels.ValueFormat = "#0.#0";

			// Both axes are inverted, so the lowest rating (1, Strong Buy in the annotation) is
			// drawn at the top.
			this.topChart.Axes.Left.Inverted = true;
			this.topChart.Axes.Right.Inverted = true;

			line7.Active = true;

			if (line1.YValues.Count == 0) line1.Active = false;
			// An empty series is deactivated, and the cursor readout skips inactive series.
			if (line7.YValues.Count == 0) line7.Active = false;

			this.topChart.Refresh();
		}

		/// <summary>
		/// Key "2" toggles absolute/relative, refreshes the button and rebuilds the statistics. The
		/// menu keys open the chart context menu next to the clicked tool for that ShortMenu value.
		/// Other keys such as "3" and "Zoom" are not handled in this switch.
		/// </summary>
		private void ToolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			switch (e.Tool.Key)
			{
				case "2":
					SetHolderCommonState();
					CorrectButtonsCaptionsOnToolBar();
					FillStatistics();
					break;

				case "ChartZoom":
					displayShortContMenu(ShortMenu.ChartZoom, topChart, e.Tool);
					break;

				case "History":
					displayShortContMenu(ShortMenu.History, topChart, e.Tool);
					break;

				case "Frequency":
					displayShortContMenu(ShortMenu.Frequency, topChart, e.Tool);
					break;

				case "Data":
					displayShortContMenu(ShortMenu.Data, topChart, e.Tool);
					break;

				case "Scale":
					displayShortContMenu(ShortMenu.Scale, topChart, e.Tool);
					break;
			}
		}

		/// <summary>
		/// Refreshes toolbar state inside BeginUpdate and EndUpdate so the toolbar repaints once.
		/// Zoom is shown only in custom views and switches icon and tooltip with viewState; Data is
		/// hidden in reports.
		/// </summary>
		private void CorrectButtonsCaptionsOnToolBar()
		{
			ToolbarsManager.BeginUpdate();

			ToolbarsManager.Toolbars[0].Tools[0].SharedProps.Enabled = true;
			ToolbarsManager.Toolbars[0].Tools[1].SharedProps.Enabled = true;
			ToolbarsManager.Toolbars[0].Tools[0].SharedProps.Enabled = true;

			if (ToolbarsManager.Toolbars[0].Tools[0].SharedProps.Enabled)
			{
				switch (relativeTopButtonState)
				{
					case RelativeTopButtonState.hrvAbsolute:
						// Image 2 and image 3 are the absolute and relative icons in
						// imageListTools. The tooltip names the current button state.
						ToolbarsManager.Toolbars[0].Tools[0].SharedProps.AppearancesSmall.Appearance.Image = 2;
						ToolbarsManager.Toolbars[0].Tools[0].SharedProps.ToolTipText = "Absolute";
						break;
					case RelativeTopButtonState.hrvRelative:
						ToolbarsManager.Toolbars[0].Tools[0].SharedProps.AppearancesSmall.Appearance.Image = 3;
						ToolbarsManager.Toolbars[0].Tools[0].SharedProps.ToolTipText = "Relative";
						break;
				}
			}

			ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.Visible = whoI == whoIam.partOfCustomView || whoI == whoIam.partOfCustomViewOnDesignTime;
			ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.AppearancesSmall.Appearance.Image = viewState == ViewState.isNormal ? 1 : 0;
			ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.ToolTipText = viewState == ViewState.isNormal ? "View full screen" : "Switch to compact mode";

			if (whoI == whoIam.partOfReport)
			{
				ToolbarsManager.Toolbars[0].Tools["Data"].SharedProps.Visible = false;
			}

			ToolbarsManager.EndUpdate();

			// -1 means not yet measured. The toolbar width plus 10 is captured once, on the first
			// call only.
			if (minimumToolBarSize == -1)
			{
				minimumToolBarSize = ToolbarsManager.Toolbars[0].Width + 10;
			}
		}

		/// <summary>
		/// Reports dock the toolbar on top; other holders follow the ActionbuttonsOnPage setting,
		/// with unknown values docking right.
		/// </summary>
		private void SetToolbarOnPlace()
		{
			if (whoI == whoIam.partOfReport)
			{
				ToolbarsManager.Toolbars[0].DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
				return;
			}

			switch ((ActionbuttonsOnPage)DorteRo.Properties.Settings.Default.ActionbuttonsOnPage)
			{
				case ActionbuttonsOnPage.onTop:
					ToolbarsManager.Toolbars[0].DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
					break;
				case ActionbuttonsOnPage.onRight:
					ToolbarsManager.Toolbars[0].DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
					break;
				default:
					ToolbarsManager.Toolbars[0].DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
					break;
			}
		}

		/// <summary>
		/// Regular holders ask the main form to display the key; custom-view holders pass it to
		/// their container holder when one is set. Other roles only toggle the wait cursor.
		/// </summary>
		private void DoLocalRequest(string key)
		{
			this.Cursor = Cursors.WaitCursor;

			if (whoI == whoIam.regular)
			{
				mainForm.DisplayContext(key);
			}
			else if (whoI == whoIam.partOfCustomView || whoI == whoIam.partOfCustomViewOnDesignTime)
			{
				CustomViewHolderControl holder = customHolder;

				if (holder != null)
				{
					holder.DoLocalRequest(this, key, true, false, false, false);
				}
			}

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Requests indicator "2" with the function named after the key, for any key, and passes
		/// the context along to OverlaysWrapper.
		/// </summary>
		private string FormatLocalRawTSRequest(string initStateKey)
		{
			string[] indicatorArray = null;
			string[] functionArray = null;

			string rawTSRequest = null;

			if (initStateKey == "BrokerRecommendations")
			{
				indicatorArray = new string[] { "2" };
				functionArray = new string[] { initStateKey };

			}
			else
			{
				indicatorArray = new string[] { "2" };
				functionArray = new string[] { initStateKey };
			}

			rawTSRequest = overlaysWrapper.PrepareRawTSRequest(indicatorArray, functionArray, initStateKey, context, null);

			return rawTSRequest;
		}

		/// <summary>
		/// Dialog for a new start date only. The chosen date without its time part becomes
		/// baseDate, and the data is requested and drawn again; Cancel changes nothing.
		/// </summary>
		public void setBaseDateToolStripMenuItem_Clicked(object sender, System.EventArgs e)
		{
			SetBaseDate setBaseDate = new SetBaseDate();

			setBaseDate.frequency = frequency;
			setBaseDate.dateTimePickerFrom.Value = baseDate;
			setBaseDate.dateTimePickerFrom.MaxDate = maxDate;

			// Daily and weekly data allow picking up to two years before their standard base date.
			// Monthly data cannot go earlier than its standard base date.
			switch (frequency)
			{
				case KeyStatsCommonRequest.Frequency.daily:
					setBaseDate.dateTimePickerFrom.MinDate = ConstantsHolder.standardDailyBaseDate.AddYears(-2);
					break;

				case KeyStatsCommonRequest.Frequency.weekly:
					setBaseDate.dateTimePickerFrom.MinDate = ConstantsHolder.standardWeeklyBaseDate.AddYears(-2);
					break;

				default:
					setBaseDate.dateTimePickerFrom.MinDate = ConstantsHolder.standardMonthlyBaseDate;
					break;
			}

			if (setBaseDate.ShowDialog() == DialogResult.OK)
			{
				baseDate = setBaseDate.dateTimePickerFrom.Value.Date;

				CommonFunctions.SetTimeIncrement(this.topChart, frequency);

				InitRequests(action.initStateKey);

				DoDisplay();
			}
		}

		/// <summary>
		/// The first ';' segment decides the frequency. Each Set*Setings call resets baseDate to
		/// that frequency's standard date. A date in the first segment then overrides baseDate, and
		/// a valid second segment sets the end date. A lone date with no second segment leaves
		/// endDate untouched.
		/// </summary>
		private void SetSetingsByIntervalFrequency(string interval)
		{
			// Example: "year5" sets frequency from the helper and ends the window today; a custom
			// "03/01/2010;06/30/2015" string, if both dates parse, also sets baseDate to 1 March
			// 2010 and endDate to 30 June 2015 with customEndDate true.
			string[] strMas = interval.Split(';');

			switch (CommonFunctions.GetFrequencyByInterval(strMas[0]))
			{
				case KeyStatsCommonRequest.Frequency.daily:
					SetDailySetings();
					break;
				case KeyStatsCommonRequest.Frequency.weekly:
					SetWeeklySetings();
					break;
				case KeyStatsCommonRequest.Frequency.monthly:
					SetMonthlySetings();
					break;
				default:
					SetMonthlySetings();
					break;
			}

			if (CommonFunctions.TryParseHistoryDate(strMas[0], out DateTime savedFrom))
			{
				baseDate = savedFrom;

				if (strMas.Length > 1)
				{
					if (CommonFunctions.TryParseHistoryDate(strMas[1], out DateTime savedTo))
					{
						endDate = savedTo;
						customEndDate = true;
					}
					else
					{
						endDate = System.DateTime.Today;
						customEndDate = false;
					}
				}
			}
			else
			{
				endDate = System.DateTime.Today;
				customEndDate = false;
			}
		}

		/// <summary>
		/// context.HistoryPeriod has to be set before this call, since the frequency is read from
		/// it.
		/// </summary>
		private void SetSetingsByDaysIntervalFrequency(int countOfDays)
		{
			SetSetingsByIntervalFrequency(context.HistoryPeriod);
		}

		/// <summary>
		/// Handles every history item. Each pick resets zoom, turns its tag into a start date,
		/// stores the period in context, sets frequency, saves and passes on the context, then
		/// reloads. A sender that is not a menu item does nothing.
		/// </summary>
		public void setHistoryBaseDateToolStripMenuItem_Clicked(object sender, System.EventArgs e)
		{
			DateTime begDate;
			DateTime curDate;
			DateTime currentDateTime = DateTime.Now;

			ToolStripMenuItem item = sender as ToolStripMenuItem;

			if (item != null)
			{
				InitAllHolderZoomState();
				SetZoomDirection(Magnify.Default, this.topChart);

				string tag = (string)item.Tag;

				// curDate is today at midnight and is used only for the custom day count.
				curDate = System.DateTime.Today;
				begDate = ConstantsHolder.standardMinimumDate;
				
				// Preset tags are stored as the period; "custom" is stored later as a date range,
				// and only if the dialog is confirmed.
				if ((string)item.Tag != "custom") context.HistoryPeriod = (string)item.Tag;

				switch (tag)
				{
					// Offsets count back from the current time with AddMonths and AddYears, so
					// "month3" picked on 15 May starts on 15 February, and on 31 May starts on the
					// last day of February.
					case "month1":
						begDate = currentDateTime.AddMonths(-1); break;
					case "month3":
						begDate = currentDateTime.AddMonths(-3); break;
					case "month6":
						begDate = currentDateTime.AddMonths(-6); break;
					case "year1":
						begDate = currentDateTime.AddYears(-1); break;
					case "year2":
						begDate = currentDateTime.AddYears(-2); break;
					case "year3":
						begDate = currentDateTime.AddYears(-3); break;
					case "year5":
						begDate = currentDateTime.AddYears(-5); break;
					case "year10":
						begDate = currentDateTime.AddYears(-10); break;
					case "year15":
						begDate = currentDateTime.AddYears(-15); break;
					case "year20":
						begDate = currentDateTime.AddYears(-20); break;
					case "year25":
						begDate = currentDateTime.AddYears(-25); break;
					case "year30":
						begDate = currentDateTime.AddYears(-30); break;
					case "max":
						begDate = ConstantsHolder.standardCustomMinimumDate; break;
					case "custom":
						SetBaseDate setBaseDate = new SetBaseDate();

						setBaseDate.frequency = frequency;
						// The dialog opens at the first date shown on the bottom axis, and the end
						// date cannot be later than today.
						setBaseDate.dateTimePickerFrom.Value = Steema.TeeChart.Utils.DateTime(this.topChart.Axes.Bottom.MinXValue);
						setBaseDate.dateTimePickerFrom.MaxDate = maxDate;
						// Both pickers share the custom minimum date, with the To side starting
						// one month later, so a range cannot begin before that minimum.
						setBaseDate.dateTimePickerFrom.MinDate = ConstantsHolder.standardCustomMinimumDate;

						setBaseDate.dateTimePickerTo.Value = endDate;
						setBaseDate.dateTimePickerTo.MaxDate = DateTime.Today;
						setBaseDate.dateTimePickerTo.MinDate = ConstantsHolder.standardCustomMinimumDate.AddMonths(1);
						
						CommonFunctions.RestoreCustomHistoryInterval(setBaseDate, context);

						if (setBaseDate.ShowDialog() == DialogResult.OK)
						{
							begDate = setBaseDate.dateTimePickerFrom.Value.Date;
							endDate = setBaseDate.dateTimePickerTo.Value.Date;

							TimeSpan ts = curDate - begDate;

							// Stored as "MM/dd/yyyy;MM/dd/yyyy", or as "MM/dd/yyyy;endDate" when
							// the chosen end is today or later. That marker turns customEndDate
							// off and makes later loads end at today.
							context.HistoryPeriod =
								begDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + ";" + (DateTime.Compare(DateTime.Today, endDate) > 0 ? endDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) : "endDate");
							context.SaveCustomHistoryInterval = string.Copy(context.HistoryPeriod);
							customEndDate = context.HistoryPeriod.Contains("endDate") ? false : true;

							// The day count is not used. Frequency comes from
							// context.HistoryPeriod.
							SetSetingsByDaysIntervalFrequency((int)ts.TotalDays);
						}
						else
						{
							// Cancelling the custom dialog leaves context, dates and the checked
							// item unchanged.
							return;
						}

						break;
					default:

						// The Default item's tag "def" and any unknown tag land here with a
						// ten-year history.
						context.HistoryPeriod = "YEAR10";

						// Same month and day ten years back, with the day clamped to the month's
						// length. For example, 29 February becomes the 28th when that earlier year
						// has no leap day.
						begDate = new DateTime(DateTime.Now.Year - 10, DateTime.Now.Month, System.DateTime.Now.Day <= System.DateTime.DaysInMonth(DateTime.Now.Year - 10, DateTime.Now.Month) ?
						System.DateTime.Now.Day :
						System.DateTime.DaysInMonth(DateTime.Now.Year - 10, System.DateTime.Now.Month));

						break;
				}

				// Checks the clicked item and clears its siblings in the History list.
				CheckItem(item);

				SetSetingsByIntervalFrequency(context.HistoryPeriod);

				// Frequency is written to context and saved, then UpdateAllContextByCurrent
				// receives the context, all before the reload.
				context.HistoryFrequency = this.frequency;
				context.Save();

				mainForm.executeManager.UpdateAllContextByCurrent(context);

				// Must follow SetSetingsByIntervalFrequency, which resets baseDate to the
				// frequency's standard date.
				this.baseDate = begDate;

				// Preset spans and custom ranges ending at "endDate" always run to today.
				if (!context.HistoryPeriod.Contains(";") || context.HistoryPeriod.Contains(";endDate")) { endDate = System.DateTime.Today; customEndDate = false; }

				// Reload order: fresh request, titles, regression line off, display, then the
				// regression and statistics refresh for BrokerRecommendations once the new data is
				// drawn.
				InitRequests(action.initStateKey);

				InitTitles();

				lansaroDrawings.lineRegression.Active = false;

				DoDisplay();

				if (action != null && action.initStateKey == "BrokerRecommendations")
				{
					lansaroDrawings.RefreshRegressionAndStatictic();
				}

				if (customHolder != null)
				{
					try
					{
						// Marks this holder as the source, so customHolder does not send the
						// interval change back. The finally block clears the flag even if the
						// update throws.
						itIsInitiatorOfUpdateHistoryInterval = true;
						customHolder.UpdateHistoryInterval(context);
					}
					finally
					{
						itIsInitiatorOfUpdateHistoryInterval = false;
					}
				}
			}
		}

		/// <summary>
		/// Example: clicking "3 months" unchecks Default and every other history item and checks 3
		/// months.
		/// </summary>
		private static void CheckItem(ToolStripMenuItem item)
		{
			// Every sibling is cast to ToolStripMenuItem, so the owning drop-down must hold no
			// separators.
			for (int i = 0; i < item.Owner.Items.Count; i++)
			{
				((ToolStripMenuItem)item.Owner.Items[i]).Checked = false;
			}

			item.Checked = true;
		}

		/// <summary>
		/// Changes frequency only; context.HistoryPeriod stays as it was, and the window starts at
		/// the daily standard base date.
		/// </summary>
		public void dailyToolStripMenuItem_Clicked(object sender, System.EventArgs e)
		{
			// A frequency change resets baseDate to the standard date, so the history selection
			// goes back to Default.
			CheckItem(defaultToolStripMenuItem);

			SetDailySetings();

			InitRequests(action.initStateKey);
			DoDisplay();
		}

		/// <summary>
		/// The left axis hidden here is made visible again when DisplayCorrectPresentation next
		/// runs.
		/// </summary>
		private void SetDailySetings()
		{
			historyToolStripMenuItem.Enabled = true;
			this.topChart.Axes.Left.Visible = false;
			frequency = KeyStatsCommonRequest.Frequency.daily;
			monthlyToolStripMenuItem.Checked = false;
			weellyToolStripMenuItem.Checked = false;
			dailyToolStripMenuItem.Checked = true;
			baseDate = ConstantsHolder.standardDailyBaseDate;
			CommonFunctions.SetTimeIncrement(topChart, frequency);
		}

		/// <summary>
		/// Same flow as the daily handler, for weekly data.
		/// </summary>
		public void weellyToolStripMenuItem_Clicked(object sender, System.EventArgs e)
		{
			CheckItem(defaultToolStripMenuItem);

			SetWeeklySetings();

			InitRequests(action.initStateKey);
			DoDisplay();
		}

		/// <summary>
		/// Same steps as SetDailySetings, with weekly frequency and the weekly standard base date.
		/// </summary>
		private void SetWeeklySetings()
		{
			historyToolStripMenuItem.Enabled = true;
			this.topChart.Axes.Left.Visible = false;
			frequency = KeyStatsCommonRequest.Frequency.weekly;
			monthlyToolStripMenuItem.Checked = false;
			weellyToolStripMenuItem.Checked = true;
			dailyToolStripMenuItem.Checked = false;
			baseDate = ConstantsHolder.standardWeeklyBaseDate;
			CommonFunctions.SetTimeIncrement(topChart, frequency);
		}

		/// <summary>
		/// Same flow as the daily handler, for monthly data.
		/// </summary>
		public void monthlyToolStripMenuItem_Clicked(object sender, System.EventArgs e)
		{
			CheckItem(defaultToolStripMenuItem);

			SetMonthlySetings();

			InitRequests(action.initStateKey);
			DoDisplay();
		}

		/// <summary>
		/// Same steps as SetDailySetings, with monthly frequency and the monthly standard base
		/// date.
		/// </summary>
		private void SetMonthlySetings()
		{
			historyToolStripMenuItem.Enabled = true;
			this.topChart.Axes.Left.Visible = false;
			frequency = KeyStatsCommonRequest.Frequency.monthly;
			monthlyToolStripMenuItem.Checked = true;
			weellyToolStripMenuItem.Checked = false;
			dailyToolStripMenuItem.Checked = false;
			baseDate = ConstantsHolder.standardMonthlyBaseDate;
			CommonFunctions.SetTimeIncrement(topChart, frequency);
		}

		/// <summary>
		/// Receives a cursor move raised outside this chart and replays it on cursorTool1 and the
		/// legend readout; the sender may be null.
		/// </summary>
		public override void CursorChange(object sender, Steema.TeeChart.Tools.CursorChangeEventArgs e)
		{
			// Set while this holder is pushing its own cursor move to customHolder, so the echo
			// coming back is ignored and the two do not loop.
			if (itIsInitiatorOfUpdateCursor)
			{
				return;
			}

			// The handler is detached while XValue is assigned, so moving the cursor here does not
			// raise Change again. The readout is then produced by the direct call below, and the
			// handler is reattached afterwards.
			this.cursorTool1.Change -= new Steema.TeeChart.Tools.CursorChangeEventHandler(this.cursorTool1_Change);

			this.cursorTool1.XValue = e.XValue;

			// Places the horizontal cursor line at the middle of the visible vertical axis,
			// checking Left before Right. For example, an axis from 1 to 5 gives 3. When neither
			// axis is visible, YValue stays unchanged.
			double middleOfVerticalScale = double.NaN;

			if (this.topChart.Axes.Left.Visible)
			{
				middleOfVerticalScale = this.topChart.Axes.Left.Minimum + (this.topChart.Axes.Left.Maximum - this.topChart.Axes.Left.Minimum) / 2;
			}
			else
			{
				if (this.topChart.Axes.Right.Visible)
				{
					middleOfVerticalScale = this.topChart.Axes.Right.Minimum + (this.topChart.Axes.Right.Maximum - this.topChart.Axes.Right.Minimum) / 2;
				}
			}
			
			if (!double.IsNaN(middleOfVerticalScale))
			{
				this.cursorTool1.YValue = middleOfVerticalScale;
			}
			
			this.cursorTool1.Invalidate();

			// The event can come from another chart, so its pixel x is recomputed against this
			// chart's bottom axis before the nearest point is looked up.
			e.x = topChart.Axes.Bottom.CalcXPosValue(e.XValue);

			cursorTool1_Change(sender, e);

			this.cursorTool1.Change += new Steema.TeeChart.Tools.CursorChangeEventHandler(this.cursorTool1_Change);
		}

		/// <summary>
		/// Sets the display-data mode to the requested value by way of the toggle, and does nothing
		/// while this holder is the one that started the update.
		/// </summary>
		public override void SetDisplayData(bool value, BaseHolderControl holder)
		{
			if (itIsInitiatorOfUpdateDataIsDisplayed)
			{
				return;
			}

			// Stores the opposite of the requested value, because the toggle below inverts it
			// again. For example, value true gives false here and true after the toggle. Passing a
			// null sender keeps the toggle from forwarding the change back to customHolder.
			dataIsDisplayed = !value;

			displayDataToolStripMenuItem_Clicked(null, null);
		}

		/// <summary>
		/// Toggles the data readout and renames the menu item to offer the opposite action;
		/// cursorTool1 follows the new value.
		/// </summary>
		public void displayDataToolStripMenuItem_Clicked(object sender, System.EventArgs e)
		{
			if (dataIsDisplayed)
			{
				displayDataToolStripMenuItem.Text = "Display Data";
				dataIsDisplayed = false;

				// Hiding the data restores the plain series titles that the cursor readout
				// overwrote.
				InitTitles();
			}
			else
			{
				displayDataToolStripMenuItem.Text = "Hide Data";
				dataIsDisplayed = true;
			}

			this.cursorTool1.Active = dataIsDisplayed;
			AdditionalServices.Default.GlobalDisplayData = dataIsDisplayed;

			// Only a real menu click is forwarded to customHolder. The flag stops the echo, and
			// the finally block clears it even if the forward throws.
			if (customHolder != null && sender is ToolStripMenuItem)
			{
				try
				{
					itIsInitiatorOfUpdateDataIsDisplayed = true;
					customHolder.SetDisplayData(AdditionalServices.Default.GlobalDisplayData, this);
				}
				finally
				{
					itIsInitiatorOfUpdateDataIsDisplayed = false;
				}
			}
		}

		/// <summary>
		/// Writes the nearest point's value and date into the series legend titles while data is
		/// displayed; when data is hidden nothing happens.
		/// </summary>
		private void cursorTool1_Change(object sender, Steema.TeeChart.Tools.CursorChangeEventArgs e)
		{
			if (dataIsDisplayed)
			{
				string title1 = context.ticker;
				string title2 = null;

				title2 = GetCompareName(title2);

				int indexOfPoint = -1;

				// line1 is left inactive by DisplayCorrectPresentation, so in practice line7 is
				// the series that produces a readout.
				if (line1.Active)
				{
					indexOfPoint = CommonFunctions.NearestPoint(this.line1, e.x, e.y);

					if (indexOfPoint > -1)
					{
						// line1 values go through FormatValueByState, giving a percent or ratio
						// text instead of the two-decimal text used for line7.
						line1.Title = context.ticker + ": " + FormatValueByState(line1.ValueMarkText(indexOfPoint)) + "  " + Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(line1.XValues[indexOfPoint])).ToString("MM/dd/yy");
					}
				}

				if (line7.Active)
				{
					indexOfPoint = CommonFunctions.NearestPoint(this.line7, e.x, e.y);

					if (indexOfPoint > -1)
					{
						// The legend title becomes the readout, for example "XYZ: 2.35  03/15/21".
						// SetLegendsWidth below resizes the legend column for the longer text.
						line7.Title = context.ticker + ": " + FormatAbsoluteValueByState(line7.ValueMarkText(indexOfPoint)) + "  " + Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(line7.XValues[indexOfPoint])).ToString("MM/dd/yy");
					}
				}

				// Only moves raised by the cursor tool itself are forwarded. Calls coming from
				// CursorChange pass the other holder's sender, or null, so they do not forward the
				// move back.
				if (customHolder != null && sender is Steema.TeeChart.Tools.CursorTool)
				{
					SetLegendsWidth();

					try
					{
						itIsInitiatorOfUpdateCursor = true;
						customHolder.CursorChange(null, e);
					}
					finally
					{
						itIsInitiatorOfUpdateCursor = false;
					}
				}
			}
		}

		/// <summary>
		/// Maps context.compareCode to a display name. "NONE" returns the argument unchanged; codes
		/// not listed are tried as index codes, then as composite names, and otherwise shown as the
		/// compare ticker.
		/// </summary>
		private string GetCompareName(string title2)
		{
			switch (context.compareCode)
			{
				case "XIND":
					title2 = CommonFunctions.GetXIndustryName(this);
					break;

				case "MIND":
					title2 = CommonFunctions.GetMIndustryName(this);
					break;

				case "SECT":
					title2 = CommonFunctions.GetXSectorName(this);
					break;

				case "GSECT":
					title2 = CommonFunctions.GetGSectorName(this);
					break;

				case "SP500":
					title2 = "S&P 500 ETF Eq (SP5E)";
					break;

				case "SP500MW":
					title2 = "S&P 500 ETF Mkt (SP5M)";
					break;

				case "PeerGroup":
					title2 = "Peer Group";
					break;

				case "MFTKR":
					title2 = context.compareMFTicker;
					break;

				case "ETFTKR":
					title2 = context.compareETFTicker;
					break;

				case "ECONTKR":
					title2 = requestManager.GetEconomicName(context.economicCompareTicker);
					
					// Economic names are cut to their first 30 characters.
					if (title2.Length > 30)
					{
						title2 = title2.Substring(0, 30);
					}
					
					break;

				case "NONE":
					break;

				default:
					if (requestManager.ItIsIndexesCode(context.compareCode))
					{
						title2 = requestManager.GetIndexName(context.compareCode);
					}
					else if (context.compareCode.IndexOf("COMPOSIT") != -1)
					{
						title2 = context.compareCompositeName;
					}
					else
					{
						title2 = context.compareTicker;
					}

					break;
			}
			return title2;
		}

		private string FormatValueByState(string value)
		{
			double doubleValue = Convert.ToDouble(value);

			if (GetScale() != TypeOfScale.isLinear)
			{
				// On any non-linear scale, subtracts commonDeltaPanelOne + standardDelta before
				// formatting, so the readout does not include that shift.
				doubleValue -= (commonDeltaPanelOne + standardDelta);
			}

			// When the subtitle contains "relative to", the value is shown as a plain ratio.
			// Otherwise it is shown as a percent, so 0.123 becomes "12.3%".
			if (this.topChart.Header.Lines[1].IndexOf("relative to") != -1)
			{
				return doubleValue.ToString("#0.0");
			}
			else
			{
				return string.Format("{0}%", (doubleValue * 100).ToString("#0.0"));
			}
		}

		private string FormatAbsoluteValueByState(string value)
		{
			double doubleValue = Convert.ToDouble(value);

			if (GetScale() != TypeOfScale.isLinear)
			{
				doubleValue -= (commonDeltaPanelOne + standardDelta);
			}

			// The rating value keeps two decimals, so 2.346 becomes "2.35".
			return doubleValue.ToString("#0.00");
		}

		/// <summary>
		/// Keeps the last pointer position for the statistics grid, which receives it through
		/// AddLine7.
		/// </summary>
		void topChart_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			location = e.Location;

			this.locationOfMouseInChart = e.Location;
		}

		/// <summary>
		/// SetFrequencyByDisplayPeriod reads magnifyBeginDate and magnifyEndDate, so the zoomed
		/// region is calculated first, and a fresh request follows because the frequency may
		/// change.
		/// </summary>
		protected override void UpdateCurrentRegion(System.EventArgs e)
		{
			// After zooming, the frequency is chosen from the zoomed region and the data is
			// requested again.
			CalculateCurrentRegion(e, this.topChart);

			SetFrequencyByDisplayPeriod();

			InitRequests(action.initStateKey);
			DoDisplay();
		}

		/// <summary>
		/// Picks the data frequency from the zoomed span. If the zoom starts within the last 3650
		/// days and spans no more than 1095 days, the data is daily. If it starts within 3650 days
		/// but spans longer, it is weekly. If it starts earlier than that, it is monthly whatever
		/// the span. For example, a 2-year window starting 8 years ago gives weekly.
		/// </summary>
		private void SetFrequencyByDisplayPeriod()
		{
			TimeSpan tsMax = (System.DateTime.Now - Steema.TeeChart.Utils.DateTime(magnifyBeginDate));
			TimeSpan ts = (Steema.TeeChart.Utils.DateTime(magnifyEndDate) - Steema.TeeChart.Utils.DateTime(magnifyBeginDate));

			historyToolStripMenuItem.Enabled = true;
			// Left axis and menu checks are handled as in the Set*Setings methods, but baseDate is
			// not touched, so the zoomed window is not reset to a standard start.
			this.topChart.Axes.Left.Visible = false;

			monthlyToolStripMenuItem.Checked = false;
			weellyToolStripMenuItem.Checked = false;
			dailyToolStripMenuItem.Checked = false;

			if (tsMax.TotalDays <= 10 * 365)
			{
				if (ts.TotalDays <= 3 * 365)
				{
					frequency = KeyStatsCommonRequest.Frequency.daily;
					dailyToolStripMenuItem.Checked = true;
				}
				else
				{
					frequency = KeyStatsCommonRequest.Frequency.weekly;
					weellyToolStripMenuItem.Checked = true;
				}
			}
			else
			{
				frequency = KeyStatsCommonRequest.Frequency.monthly;
				monthlyToolStripMenuItem.Checked = true;
			}

			CommonFunctions.SetTimeIncrement(topChart, frequency);
		}		

		private void topChart_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Makes every item visible again, so each right-click starts from the full menu and
			// Opening then hides items by role.
			contextMenuStripChart.Opacity = 100;
			contextMenuStripChart.DropShadowEnabled = false;

			for (int i = 0; i < contextMenuStripChart.Items.Count; ++i)
			{
				contextMenuStripChart.Items[i].Visible = true;
			}
		}

		/// <summary>
		/// Positions and shows the chart menu next to the toolbar tool;
		/// contextMenuStripChart_Opening then sets item visibility.
		/// </summary>
		private void displayShortContMenu(ShortMenu shortMenu, Steema.TeeChart.TChart chart, Infragistics.Win.UltraWinToolbars.ToolBase tool)
		{
			CommonFunctions.CalculateShortContMenuPosAndShow(contextMenuStripChart, shortMenu, chart, tool, this);
		}		

		private void moreToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			ShowMore(sender, e);
		}		

		/// <summary>
		/// Turns tooltips on for the toolbar just before a tool is activated.
		/// </summary>
		private void ToolbarsManager_BeforeToolActivate(object sender, Infragistics.Win.UltraWinToolbars.CancelableToolEventArgs e)
		{
			if (e.Tool != null && e.Tool.OwningToolbar != null)
			{
				e.Tool.OwningToolbar.ToolbarsManager.ShowToolTips = true;
			}
		}

		/// <summary>
		/// These View items drive the chart directly; contextMenuStripChart_Opening syncs their
		/// check marks from the chart before the menu opens.
		/// </summary>
		private void headerToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
		{
			this.topChart.Header.Visible = this.headerToolStripMenuItem.Checked;
		}

		private void legendToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
		{
			this.topChart.Legend.Visible = this.legendToolStripMenuItem.Checked;
		}

		private void bottomLegend90ToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
		{
			// Checked gives vertical labels at 90 degrees, unchecked gives horizontal labels at 0.
			this.topChart.Axes.Bottom.Labels.Angle = this.bottomLegend90ToolStripMenuItem.Checked ? 90 : 0;
		}

		private void contextMenuStripChart_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The menu is shown only while editing, which is when the toolbar is visible.
			if (!ToolbarsManager.Visible)
			{
				e.Cancel = true;
				return;
			}

			ContextMenuStrip cms = sender as ContextMenuStrip;
			if (cms != null)
			{
				CommonFunctions.CorrectDropDownDirection(cms);
			}

			// Items are matched by their Text captions, so renaming a caption changes which rule
			// applies to it.
			for (int i = 0; i < contextMenuStripChart.Items.Count; ++i)
			{
				if (contextMenuStripChart.Items[i].Text == "View")
				{
					// The View submenu is shown only in reports, where its three check marks are
					// first synced from the chart's header, legend and label angle.
					contextMenuStripChart.Items[i].Visible = whoI == whoIam.partOfReport ? true : false;

					if (whoI == whoIam.partOfReport)
					{
						((ToolStripMenuItem)((ToolStripMenuItem)this.contextMenuStripChart.Items[i]).DropDownItems[0]).Checked = this.topChart.Header.Visible;
						((ToolStripMenuItem)((ToolStripMenuItem)this.contextMenuStripChart.Items[i]).DropDownItems[1]).Checked = this.topChart.Legend.Visible;
						((ToolStripMenuItem)((ToolStripMenuItem)this.contextMenuStripChart.Items[i]).DropDownItems[2]).Checked = this.topChart.Axes.Bottom.Labels.Angle== 90;

						this.contextMenuStripChart.Items["toolStripSeparator4"].Visible = false;
						this.contextMenuStripChart.Items["toolStripSeparator3"].Visible = false;
						this.contextMenuStripChart.Items["toolStripSeparator2"].Visible = false;
						this.contextMenuStripChart.Items["toolStripSeparator1"].Visible = false;
						this.contextMenuStripChart.Items["displayIntervalChangeToolStripMenuItem"].Visible = false;
					}
				}
				else if (contextMenuStripChart.Items[i].Text == "More..." || contextMenuStripChart.Items[i].Text == "Display Data")
				{
					((ToolStripMenuItem)contextMenuStripChart.Items[i]).Visible =
						whoI == whoIam.partOfReport || whoI == whoIam.partOfCustomViewOnDesignTime ? false : true;
				}
                else if (contextMenuStripChart.Items[i].Text == "Zoom")
                {
                    ((ToolStripMenuItem)contextMenuStripChart.Items[i]).Visible =
                        whoI == whoIam.partOfReport ? false : true;
                }
            }
		}
		
		/// <summary>
		/// Sends line7 with the chart, context, mouse position and ticker to the statistics grid;
		/// when line7 is inactive nothing is added.
		/// </summary>
		private void AddLine7()
		{
			if (!line7.Active)
			{
				return;
			}

			this.seriesStatistics.FillStatisticsInfoToSpread(this.topChart, this.line7,
				false, false, this.context,
				this.locationOfMouseInChart, null, null, null, null, null, KeyStatsCommonRequest.Frequency.none, null, null, null, null, false, null, context.ticker);
		}

		/// <summary>
		/// Report holders without statistics printing skip the grid, matching EndEdit, which hides
		/// it in that case. The fill sits between StartEdit and EndEdit on the grid.
		/// </summary>
		public void FillStatistics()
		{
			if (whoI == whoIam.partOfReport && !DorteRo.Properties.Settings.Default.PrintStatistic)
			{
				return;
			}

			this.seriesStatistics.StartEdit();

			AddLine7();

			this.seriesStatistics.EndEdit();
		}
				
		/// <summary>
		/// Repaints the whole chart after the pointer leaves a toolbar element.
		/// </summary>
		private void ToolbarsManager_MouseLeaveElement(object sender, Infragistics.Win.UIElementEventArgs e)
		{
			this.topChart.Invalidate(true);
		}
		
		/// <summary>
		/// Repaints the whole chart once the context menu closes.
		/// </summary>
		private void contextMenuStripChart_Closed(object sender, ToolStripDropDownClosedEventArgs e)
		{
			this.topChart.Invalidate(true);
		}

		/// <summary>
		/// After each chart paint the drawing handles are refreshed, for the BrokerRecommendations
		/// key only.
		/// </summary>
		private void topChart_AfterDraw(object sender, Steema.TeeChart.Drawing.Graphics3D g)
		{
			if (action != null && action.initStateKey == "BrokerRecommendations")
			{
				lansaroDrawings.RefreshHandles();
			}
		}
		/// <summary>
		/// hsLineAbsolute comes first, so it is the value holderTopState has before anything
		/// assigns it.
		/// </summary>
		enum HolderTopState
		{
			hsLineAbsolute,
			hsLineRelative
		};

		enum RelativeTopButtonState
		{
			hrvAbsolute,
			hrvRelative
		};
	}
}
