/*
 * Builds a WinForms holder control that shows relative fundamental history lines on a TeeChart
 * chart, inside a panel with a toolbar and a chart context menu. The constructor runs the designer
 * setup first and then fixes a monthly frequency and its base date. It sets the chart's time
 * increment, places the toolbar, subscribes the menu items and chart events to their handlers,
 * applies themes and registers six chart lines with the drawing helper. Each chart resize
 * re-applies a logarithmic scale when one is active and then re-labels the axes. Dispose releases
 * the designer's component container before the base class cleans up.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Styles;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo.BaseControls;
using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.PriceActions.RelativePrice_RelativeFundamentals
{
  public partial class RelativeFundamentalHistoryLevelEPSHolder : BaseHolderControl
  {
    private System.Windows.Forms.Panel topPanel;
    private Steema.TeeChart.TChart topChart;
    private Line line1;
    private Line line2;
    private System.ComponentModel.IContainer components;
    private KeyStatsCommonRequest requestManager;
    private Line line3;
    private System.Data.DataTable tblRelative;
    private System.Data.DataTable tblRelativeConsensus;
    private System.Data.DataTable tblPriceRelative;
    private string keyFirstPart;
    private const string consensusName = "Consensus";
    private bool needConsensusLine = false;
    private Line line4;
    private System.Windows.Forms.Panel BaseHolderControl_Fill_Panel;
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
    private KeyStatsCommonRequest.OriginalLine originalLine;
    private bool existQuarterly = false;
    private bool existAnnual = false;
    private bool customEndDate = false;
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
    private ToolStripSeparator toolStripSeparator2;
    private ToolStripMenuItem scaleToolStripMenuItem;
    private ToolStripSeparator toolStripSeparator1;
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

    // overlays
    private OverlaysWrapper overlaysWrapper = new OverlaysWrapper();

    /// <summary>
    /// The top area starts in the hrvRelative state.
    /// </summary>
    private RelativeTopState holderTopState = RelativeTopState.hrvRelative;
    private bool viaInit = false;
    private bool itIsLagging = false;
    private System.Drawing.Point locationOfMouseInChart;
    private Line line5;
    private Line line6;

    /// <summary>
    /// Stays Empty until a default rectangle is stored.
    /// </summary>
    private System.Drawing.Rectangle rectSpreadsDefault = System.Drawing.Rectangle.Empty;

    /// <summary>
    /// The original, main and compare frequencies all start as monthly. The constructor sets the
    /// main frequency again explicitly.
    /// </summary>
    private KeyStatsCommonRequest.Frequency frequencyOriginal = KeyStatsCommonRequest.Frequency.monthly;
    private KeyStatsCommonRequest.Frequency frequencyMain = KeyStatsCommonRequest.Frequency.monthly;
    private KeyStatsCommonRequest.Frequency frequencyCompare = KeyStatsCommonRequest.Frequency.monthly;
    /// <summary>
    /// Starts at the current time. The constructor replaces it before the control is used.
    /// </summary>
    private System.DateTime baseDate = System.DateTime.Now;
    private DateTime endDate = DateTime.Today;
    private DateTime minDate = DateTime.Now;
    private DateTime maxDate = DateTime.Now;
    /// <summary>
    /// A field initializer, so the global display-data setting is read once, when the control is
    /// created, before the constructor body runs. Later changes to the setting do not reach an
    /// existing control.
    /// </summary>
    private bool dataIsDisplayed = AdditionalServices.Default.GlobalDisplayData;

    /// <summary>
    /// One-year lagging is on by default.
    /// </summary>
    private bool lagOneYear = true;

    public RelativeFundamentalHistoryLevelEPSHolder()
      : base()
    {

      // Must come first. Every statement below uses controls that the designer method creates, so
      // moving code above it would hit unassigned fields.
      InitializeComponent();

      // With a monthly frequency the base date becomes the standard monthly base date from the
      // constants holder. It must be set before the time increment below is applied for the same
      // frequency.
      frequencyMain = KeyStatsCommonRequest.Frequency.monthly;
      if (frequencyMain == KeyStatsCommonRequest.Frequency.monthly)
        baseDate = DorteRo.Constants.ConstantsHolder.standardMonthlyBaseDate;
      else
        baseDate = DorteRo.Constants.ConstantsHolder.standardMonthlyBaseDate;
        

      // Set increment after it is complete
      CommonFunctions.SetTimeIncrement(topChart, frequencyMain);

      // backgrounds

      topPanel.BackColor = DorteRo.Properties.Settings.Default.GeneralBackColor;

      // toolbar
      SetToolbarOnPlace();

      // Runs after the toolbar is placed, so the captions being adjusted already sit in their
      // final position.
      CorrectButtonsCaptionsOnToolBar();

      // Hanlders for controls
      monthlyToolStripMenuItem.Click += new EventHandler(monthlyToolStripMenuItem_Clicked);
      // Display data has its own handler, separate from the monthly frequency item above it.
      displayDataToolStripMenuItem.Click += new EventHandler(displayDataToolStripMenuItem_Clicked);
      // Every history-range item shares one handler, including max, custom and default. Each click
      // passes the clicked menu item as sender, and that is how one range is told apart from
      // another.
      year1ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
      years2ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
      years3ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
      years5ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
      years10ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
      years15ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
      // The 20, 25 and 30-year items are shown or hidden from application settings. Their Click
      // handlers below are attached in either case.
      years20ToolStripMenuItem.Visible = Properties.Settings.Default.Years20;
      years25ToolStripMenuItem.Visible = Properties.Settings.Default.Years25;
      years30ToolStripMenuItem.Visible = Properties.Settings.Default.Years30;
      years20ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
      years25ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
      years30ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
      maxToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
      customToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
      defaultToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
      // Scale
      scaleToolStripMenuItem.Click += new EventHandler(scaleToolStripMenuItem_Click);


      // Reacts to chart resizes so that scale and axis labels can be re-applied after each layout
      // change.
      this.topChart.SizeChanged += new EventHandler(topChart_SizeChanged);

      // Zoom
      this.zoomDefaultToolStripMenuItem.Click += new EventHandler(zoomDefaultToolStripMenuItem_Click);
      this.zoomOutToolStripMenuItem.Click += new EventHandler(zoomOutToolStripMenuItem_Click);
      this.zoomInToolStripMenuItem.Click += new EventHandler(zoomInToolStripMenuItem_Click);
      // Clicks on the chart itself are handled as well as clicks on the zoom menu items above.
      this.topChart.Click += new EventHandler(topChart_Click);

      // This separator is hidden from the start, whatever the menu contents.
      toolStripSeparator2.Visible = false;

      // Applied after all handlers are attached and before the drawing helper is built on the
      // chart.
      SetThemesAndColorPalette();

      // Drawings
      zrsDrawings = new ZrsDrawings(topChart, this, ToolbarsManager);
      // Lines are added in pairs: line7 with line1, line8 with line2, and line9 with line3. The
      // first line of each pair gets different flag values, and only line7 and line8 get a cell
      // name. The helper receives the chart, this control and the toolbar manager, so it must be
      // built after the designer setup.
      zrsDrawings.mainLines.Add(new MainLineDrawings(line7, true, "tkrFakeCell", true));
      zrsDrawings.mainLines.Add(new MainLineDrawings(line1, false, string.Empty, false));
      zrsDrawings.mainLines.Add(new MainLineDrawings(line8, true, "cmpFakeCell", true));
      zrsDrawings.mainLines.Add(new MainLineDrawings(line2, false, string.Empty, false));
      zrsDrawings.mainLines.Add(new MainLineDrawings(line9, false, string.Empty, true));
      zrsDrawings.mainLines.Add(new MainLineDrawings(line3, false, string.Empty, false));
    }





    /// <summary>
    /// Handles the chart's SizeChanged event, subscribed in the constructor.
    /// </summary>
    private void topChart_SizeChanged(object sender, EventArgs e)
    {
      // Only the natural-log scale is reset. The chart switches to linear and then back to
      // logarithmic with the same remaining arguments. This order leaves the chart logarithmic at
      // the end, so the user's chosen scale is kept.
      if (GetScale() == TypeOfScale.isLogarithmicE)
      {
        // Workaround for a problem with Price Relative for First security and Lock Security
        SetScale(topChart,
          TypeOfScale.isLinear, true, true, false, false, 1);
        SetScale(topChart,
          TypeOfScale.isLogarithmicE, true, true, false, false, 1);
      }
      // Runs on every resize, whatever the scale type, because axis labels depend on the chart's
      // new size.
      CorrectAxesLebels();
    }



    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Managed components are released only when disposing is true. On the finalizer path, other
      // managed objects may already have been collected.
      if (disposing)
      {
        // The designer container can be null when no component needed it.
        if (components != null)
        {
          components.Dispose();
        }
      }
      // Always called, on both paths, so the base control can release its own resources.
      base.Dispose(disposing);
    }
  }
}
