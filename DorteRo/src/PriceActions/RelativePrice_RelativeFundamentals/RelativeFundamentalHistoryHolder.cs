/*
 * Shows relative fundamental history as lines on a TeeChart inside a holder control, with a
 * right-click menu for frequency, history range, scale, zoom and data display. The constructor
 * builds the designer controls, fixes the base date, attaches the menu and chart handlers, and
 * then registers chart lines with a drawings helper. UpdatePresentation and RestorePresentation
 * exchange the chart min/max, the estimates flag and a drawings description with the base class
 * layout store. When the holder is the main container, they also save or load the whole layout. On
 * resize, a logarithmic scale is re-applied and the axis labels are corrected.
 */
using Infragistics.Win.UltraWinToolbars;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DorteRo.BaseControls;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.Properties;

namespace DorteRo.PriceActions.RelativePrice_RelativeFundamentals
{
	public partial class RelativeFundamentalHistoryHolder : BaseHolderControl
	{
		private Panel topPanel;

		private TChart topChart;

		private Line line1;

		private Line line2;

		private IContainer components;

		private OverlaysWrapper overlaysWrapper = new OverlaysWrapper();

		private KeyStatsCommonRequest requestManager;

		private Line line3;

		private DataTable tblRelative;

		private DataTable tblPriceRelative;

		private string keyFirstPart;

		/// <summary>
		/// Defaults to monthly; the constructor reads this value to pick the base date and the
		/// chart's time increment.
		/// </summary>
		private KeyStatsCommonRequest.Frequency frequency = KeyStatsCommonRequest.Frequency.monthly;

		/// <summary>
		/// Initialised to the current time, but the constructor replaces it with the standard
		/// monthly base date.
		/// </summary>
		private DateTime baseDate = DateTime.Now;

		private DateTime endDate = DateTime.Today;

		private DateTime minDate = DateTime.Now;

		private DateTime maxDate = DateTime.Now;

		private const string consensusName = "Consensus";

		private bool needConsensusLine;

		private Line line4;

		private Panel BaseHolderControl_Fill_Panel;

		private UltraToolbarsManager ToolbarsManager;

		private UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Left;

		private UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Right;

		private UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Top;

		private UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Bottom;

		private ImageList imageListTools;

		private ContextMenuStrip contextMenuStripChart;

		private ToolStripMenuItem frequencyToolStripMenuItem;

		private ToolStripMenuItem monthlyToolStripMenuItem;

		private ToolStripMenuItem displayDataToolStripMenuItem;

		/// <summary>
		/// Read from the global setting once, when the control is created.
		/// </summary>
		private bool dataIsDisplayed = AdditionalServices.Default.GlobalDisplayData;

		private bool customEndDate;

		private CursorTool cursorTool1;

		private Line line7;

		private Line line8;

		private Line line9;

		private PageNumber pageNumber1;

		private PageNumber pageNumber2;

		private Line line10;

		private ToolStripMenuItem historyToolStripMenuItem;

		private ToolStripMenuItem defaultToolStripMenuItem;

		private ToolStripMenuItem year1ToolStripMenuItem;

		private ToolStripMenuItem years2ToolStripMenuItem;

		private ToolStripMenuItem years3ToolStripMenuItem;

		private ToolStripMenuItem years5ToolStripMenuItem;

		private ToolStripMenuItem years10ToolStripMenuItem;

		private ToolStripMenuItem years15ToolStripMenuItem;

		private ToolStripMenuItem customToolStripMenuItem;

		private Line line11;

		private ToolStripSeparator toolStripSeparator1;

		private ToolStripMenuItem scaleToolStripMenuItem;

		private ToolStripSeparator toolStripSeparator2;

		private ToolStripMenuItem zoomToolStripMenuItem;

		private ToolStripMenuItem zoomInToolStripMenuItem;

		private ToolStripMenuItem zoomOutToolStripMenuItem;

		private ToolStripMenuItem zoomDefaultToolStripMenuItem;

		private ToolStripSeparator toolStripSeparator3;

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

		/// <summary>
		/// Starts in the hrvRelative state.
		/// </summary>
		private RelativeFundamentalHistoryHolder.RelativeTopState holderTopState = RelativeFundamentalHistoryHolder.RelativeTopState.hrvRelative;

		/// <summary>
		/// Empty until set elsewhere in the class.
		/// </summary>
		private Rectangle rectSpreadsDefault = Rectangle.Empty;

		private bool viaInit;

		private bool ShowEstimates;

		private Point locationOfMouseInChart;

		public RelativeFundamentalHistoryHolder()
		{
			InitializeComponent();
			// Both branches assign the same monthly base date, so baseDate does not depend on the
			// frequency at this point.
			KeyStatsCommonRequest.Frequency frequency = this.frequency;
			if (frequency == KeyStatsCommonRequest.Frequency.monthly)
			{
				baseDate = ConstantsHolder.standardMonthlyBaseDate;
			}
			else
			{
				baseDate = ConstantsHolder.standardMonthlyBaseDate;
			}
			// Must follow InitializeComponent, because topChart only exists after the designer
			// code has run.
			CommonFunctions.SetTimeIncrement(topChart, this.frequency);
			topPanel.BackColor = Settings.Default.GeneralBackColor;
			SetToolbarOnPlace();
			CorrectButtonsCaptionsOnToolBar();
			monthlyToolStripMenuItem.Click += monthlyToolStripMenuItem_Clicked;
			displayDataToolStripMenuItem.Click += displayDataToolStripMenuItem_Clicked;
			year1ToolStripMenuItem.Click += setHistoryBaseDateToolStripMenuItem_Clicked;
			years2ToolStripMenuItem.Click += setHistoryBaseDateToolStripMenuItem_Clicked;
			years3ToolStripMenuItem.Click += setHistoryBaseDateToolStripMenuItem_Clicked;
			years5ToolStripMenuItem.Click += setHistoryBaseDateToolStripMenuItem_Clicked;
			years10ToolStripMenuItem.Click += setHistoryBaseDateToolStripMenuItem_Clicked;
			// These three items are shown or hidden by user settings, but each still gets the
			// shared click handler below.
			years20ToolStripMenuItem.Visible = Settings.Default.Years20;
			years25ToolStripMenuItem.Visible = Settings.Default.Years25;
			years30ToolStripMenuItem.Visible = Settings.Default.Years30;
			years20ToolStripMenuItem.Click += setHistoryBaseDateToolStripMenuItem_Clicked;
			years25ToolStripMenuItem.Click += setHistoryBaseDateToolStripMenuItem_Clicked;
			years30ToolStripMenuItem.Click += setHistoryBaseDateToolStripMenuItem_Clicked;
			maxToolStripMenuItem.Click += setHistoryBaseDateToolStripMenuItem_Clicked;
			// All history range items share one handler, which receives the clicked item as its
			// sender.
			years15ToolStripMenuItem.Click += setHistoryBaseDateToolStripMenuItem_Clicked;
			customToolStripMenuItem.Click += setHistoryBaseDateToolStripMenuItem_Clicked;
			defaultToolStripMenuItem.Click += setHistoryBaseDateToolStripMenuItem_Clicked;
			scaleToolStripMenuItem.Click += scaleToolStripMenuItem_Click;
			topChart.SizeChanged += topChart_SizeChanged;
			zoomDefaultToolStripMenuItem.Click += zoomDefaultToolStripMenuItem_Click;
			zoomOutToolStripMenuItem.Click += zoomOutToolStripMenuItem_Click;
			zoomInToolStripMenuItem.Click += zoomInToolStripMenuItem_Click;
			topChart.Click += topChart_Click;
			// The separator between the scale and zoom groups starts hidden.
			toolStripSeparator2.Visible = false;
			SetThemesAndColorPalette();
			// Created only after the chart and the toolbars manager exist, since both are passed
			// in.
			lansaroDrawings = new LansaroDrawings(topChart, this, ToolbarsManager);
			// Six lines are registered in this order. line1 and line2 carry the "tkrFakeCell" tag;
			// line1, line2 and line3 pass true as the last flag.
			lansaroDrawings.mainLines.Add(new MainLineDrawings(line1, false, "tkrFakeCell", true));
			lansaroDrawings.mainLines.Add(new MainLineDrawings(line7, false, string.Empty, false));
			lansaroDrawings.mainLines.Add(new MainLineDrawings(line2, false, "tkrFakeCell", true));
			lansaroDrawings.mainLines.Add(new MainLineDrawings(line8, false, string.Empty, false));
			lansaroDrawings.mainLines.Add(new MainLineDrawings(line9, false, string.Empty, false));
			lansaroDrawings.mainLines.Add(new MainLineDrawings(line3, false, string.Empty, true));
		}

		public override void UpdatePresentation(string parentGUID, bool holderIsMainContainer)
		{
			string ticker = null;
			bool noLimits = true;
			// The drawings description is captured first so that it can be stored with the layout
			// below.
			string drawingsDescription = lansaroDrawings.GetDescription();
			if (context != null)
			{
				ticker = context.ticker;
			}
			// The ticker stays null when there is no context. Apart from ShowEstimates, every
			// display flag is passed as false, along with the fixed value 1 and noLimits true.
			UpdateCurrentPresentationLayout(parentGUID, false, false, false, false, false, false, false, false, false, ticker, panel1_mainChartMin, panel1_mainChartMax, 1, false, ShowEstimates, false, false, false, drawingsDescription, noLimits);
			// The current layout is always updated, but it is only persisted when this holder is
			// the main container.
			if (holderIsMainContainer)
			{
				SaveCurrentPresentationLayout();
			}
		}

		public override void RestorePresentation(string parentGUID, bool holderIsMainContainer, DataTable commonCollector, bool onlyDrawings)
		{
			// The saved layout must be loaded before RestoreCurrentPresentationLayout reads from
			// it.
			if (holderIsMainContainer)
			{
				LoadSavedPresentationLayout();
			}
			// These locals only seed the by-ref call. Only panel1_mainChartMin,
			// panel1_mainChartMax, ShowEstimates and the drawings description are kept in fields;
			// the rest are dropped after the call.
			bool relative = false;
			bool absolute = true;
			bool bar = false;
			bool line = true;
			bool dollar = false;
			bool performance = false;
			bool q_prc = false;
			bool ttm_dollar = false;
			bool ttm_prc = false;
			bool free1 = false;
			string presentationContextTicker = ((context != null) ? context.ticker : null);
			string restoredDrawingsDescription = string.Empty;
			bool free3 = false;
			bool free4 = false;
			bool free5 = false;
			RestoreCurrentPresentationLayout(parentGUID, ref relative, ref absolute, ref bar, ref line, ref dollar, ref performance, ref q_prc, ref ttm_dollar, ref ttm_prc, presentationContextTicker, ref panel1_mainChartMin, ref panel1_mainChartMax, 1, false, ref free1, ref ShowEstimates, ref free3, ref free4, ref free5, ref restoredDrawingsDescription);
			// Applies the description that the restore call returned, which starts as an empty
			// string.
			lansaroDrawings.RestoreFromDescription(restoredDrawingsDescription);
		}

		private void topChart_SizeChanged(object sender, EventArgs e)
		{
			// Only the natural-log scale gets special handling on resize.
			bool isLog = GetScale() == BaseHolderControl.TypeOfScale.isLogarithmicE;
			if (isLog)
			{
				// Switching to linear and back to logarithmic re-applies the log scale at the new
				// chart size.
				SetScale(topChart, BaseHolderControl.TypeOfScale.isLinear, true, true, false, false, 1);
				SetScale(topChart, BaseHolderControl.TypeOfScale.isLogarithmicE, true, true, false, false, 1);
			}
			// The axis labels are corrected after every size change, whatever the scale.
			CorrectAxesLebels();
		}

		protected override void Dispose(bool disposing)
		{
			// The designer container is released only on an explicit dispose, while the base class
			// is always called.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
