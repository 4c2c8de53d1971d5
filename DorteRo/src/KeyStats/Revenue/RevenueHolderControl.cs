/*
 * A WinForms holder control, built on BaseHolderControl, that lays out a TeeChart chart above a
 * FarPoint spreadsheet in a split container, together with a dock manager, a toolbar and a chart
 * context menu. The constructor first builds the designer components and then sets the starting
 * state: a fixed base date, bottom-axis offsets, no panning, the split ratio, the menu handlers
 * and the themes. Last, it registers two chart lines with a drawing helper. A resize handler
 * re-applies a natural-log scale by passing through a linear scale first, and Dispose releases the
 * designer container.
 */
using FarPoint.Util.Function;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDock;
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
using DorteRo;
using DorteRo.BaseControls;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.PriceActions;
using DorteRo.Properties;

namespace DorteRo.KeyStats.Revenue {
  public partial class RevenueHolderControl : BaseHolderControl {
    private System.Windows.Forms.Panel topPanel;
    private Steema.TeeChart.TChart topChart;
    private System.Windows.Forms.Panel rightPanel;
    private FarPoint.Win.Spread.FpSpread fpSpread1;
    private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
    private Line line1;
    private Line line2;
    private Line line3;
    private System.ComponentModel.IContainer components;

    private UltraDockManager revenueDockManager;
    private UnpinnedTabArea _RevenueHolderControlUnpinnedTabAreaLeft;
    private UnpinnedTabArea _RevenueHolderControlUnpinnedTabAreaRight;
    private UnpinnedTabArea _RevenueHolderControlUnpinnedTabAreaTop;
    private UnpinnedTabArea _RevenueHolderControlUnpinnedTabAreaBottom;
    private AutoHideControl _RevenueHolderControlAutoHideControl;
    private KeyStatsCommonRequest requestManager;
    private RevenueCalculatorManager calcManager;
    private Line line4;
    private SplitContainer splitContainer1;
    private UltraButton quoterButton;
    private UltraButton prcButton;
    private UltraButton dollarButton;
    private UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Left;
    private UltraToolbarsManager ToolbarsManager;
    private UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Right;
    private UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Top;
    private UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Bottom;
    private System.Windows.Forms.ImageList imageListTools;
    private Steema.TeeChart.Tools.CursorTool cursorTool1;
    private System.Windows.Forms.ContextMenuStrip contextMenuStripChart;
    private System.Windows.Forms.ToolStripMenuItem frequencyToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem monthlyToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem displayDataToolStripMenuItem;
    private const string consensusName = "Consensus";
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
    private bool needConsensusLine;
    private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem headerToolStripMenuItem;
    private bool customEndDate;
    private System.Windows.Forms.ToolStripMenuItem legendToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem bottomLegend90ToolStripMenuItem;
    private System.Windows.Forms.Label rightLabel;
    private SeriesStatistics seriesStatistics;
    private System.Windows.Forms.Splitter splitterStatistic;
    private System.Windows.Forms.ToolStripMenuItem years20ToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem years25ToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem years30ToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem maxToolStripMenuItem;


    /// <summary>
    /// Starts on topDollar, which matches the constructor disabling dollarButton as the current
    /// choice.
    /// </summary>
    private stateOfTopChart topState = stateOfTopChart.topDollar;

    /// <summary>
    /// Date rows and value rows are kept apart, one pair of arrays for the Main data and one for
    /// the Comp data.
    /// </summary>
    private System.Data.DataRow[] dateRowsMain;
    private System.Data.DataRow[] valueRowsMain;
    private System.Data.DataRow[] dateRowsComp;
    private System.Data.DataRow[] valueRowsComp;
    private bool NoEstimates;
    private bool ShowEstimates;
    private Point locationOfMouseInChart;

    private Rectangle rectSpreadsDefault = Rectangle.Empty;
    private int topBottomMinMargin = 20;
    private int leftRightMinMargin = 10;

    private OverlaysWrapper overlaysWrapper = new OverlaysWrapper();

    /// <summary>
    /// The constructor's switch reads this value, so it has to hold its initializer before the
    /// constructor body runs.
    /// </summary>
    private KeyStatsCommonRequest.Frequency frequency = KeyStatsCommonRequest.Frequency.monthly;
    /// <summary>
    /// This placeholder of DateTime.Now is always replaced in the constructor.
    /// </summary>
    private DateTime baseDate = DateTime.Now;
    private DateTime endDate = DateTime.Today;
    private DateTime minDate = DateTime.Now;
    private DateTime maxDate = DateTime.Now;
    /// <summary>
    /// Read from the global setting when the control is created, so each new instance takes
    /// whatever value the setting holds at that moment.
    /// </summary>
    private bool dataIsDisplayed = AdditionalServices.Default.GlobalDisplayData;
    private int lastUsedColumn = 1;
    private double startH = 240d;
    private double startColW = 50d;
    private double startRowH = 15d;

    public RevenueHolderControl()
      : base() {

      // This must run first, because every later step uses fields that only it creates (topChart,
      // splitContainer1, the menu items and the buttons). Calling them earlier would throw
      // NullReferenceException.
      InitializeComponent();

      // Both branches assign the same standard monthly base date, so after construction baseDate
      // always equals ConstantsHolder.standardMonthlyBaseDate, whatever frequency holds.
      switch (frequency) {
        case KeyStatsCommonRequest.Frequency.monthly:
          baseDate = ConstantsHolder.standardMonthlyBaseDate;
          break;
        default:
          baseDate = ConstantsHolder.standardMonthlyBaseDate;
          break;
      }
      // Leaves a margin of 10 at each end of the bottom axis, so the first and last points are not
      // drawn on the chart's edge.
      topChart.Axes.Bottom.MaximumOffset = 10;
      topChart.Axes.Bottom.MinimumOffset = 10;
      calcManager = new RevenueCalculatorManager();

      //hide the scrollbar
      topChart.Panning.Allow = ScrollModes.None;

      dollarButton.Enabled = false; //start condition - $ is current choice

      //make splitter resize easier on the first time
      splitContainer1.SplitterDistance = (int)(splitContainer1.Height * 0.6);
      // Minimums of 10 on both panels let the user shrink either panel almost fully without
      // collapsing it.
      splitContainer1.Panel1MinSize = 10;
      splitContainer1.Panel2MinSize = 10;

      SetToolbarOnPlace();
      CorrectButtonsCaptionsOnToolBar();

      monthlyToolStripMenuItem.Click += new EventHandler(monthlyToolStripMenuItem_Clicked);
      displayDataToolStripMenuItem.Click += new EventHandler(displayDataToolStripMenuItem_Clicked);
      // The history-length items, including custom, max and default, all share one handler, which
      // must tell them apart by the sender.
      year1ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
      years2ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
      years3ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
      years5ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
      years10ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
      years15ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
      // Visibility of the 20, 25 and 30 year items comes from settings read once here. The hidden
      // items still get their Click handler below, so they work if they are shown later.
      years20ToolStripMenuItem.Visible = Settings.Default.Years20;
      years25ToolStripMenuItem.Visible = Settings.Default.Years25;
      years30ToolStripMenuItem.Visible = Settings.Default.Years30;
      years20ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
      years25ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
      years30ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
      maxToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
      customToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
      defaultToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);

      // The monthly increment is passed explicitly and is not read from the frequency field. The
      // two only agree while frequency keeps its monthly default.
      CommonFunctions.SetTimeIncrement(topChart, KeyStatsCommonRequest.Frequency.monthly);

      scaleToolStripMenuItem.Click += new EventHandler(scaleToolStripMenuItem_Click);
      // Pairs with topChart_SizeChanged below, which redoes a logarithmic scale after every
      // resize.
      topChart.SizeChanged += new EventHandler(topChart_SizeChanged);
      zoomDefaultToolStripMenuItem.Click += new EventHandler(zoomDefaultToolStripMenuItem_Click);
      zoomOutToolStripMenuItem.Click += new EventHandler(zoomOutToolStripMenuItem_Click);
      zoomInToolStripMenuItem.Click += new EventHandler(zoomInToolStripMenuItem_Click);
      topChart.Click += new System.EventHandler(topChart_Click);
      toolStripSeparator2.Visible = false;

      // Themes and palette are applied before the drawing helper is created from topChart.
      this.SetThemesAndColorPalette();

      // The helper is bound to the chart, to this control and to the toolbar manager, and collects
      // the lines it draws for in mainLines.
      lansaroDrawings = new ZrsDrawings(topChart, this, ToolbarsManager);

      // line1 is registered as the main series under the key "tkrFakeCell".
      lansaroDrawings.mainLines.Add(
        new MainLineDrawings(line1, false,
        "tkrFakeCell", isMainSeries: true)
      );

      // line3 is registered under "cmpFakeCell" with isMainSeries false, so the helper can tell it
      // apart from line1.
      lansaroDrawings.mainLines.Add(
        new MainLineDrawings(line3, false,
        "cmpFakeCell", isMainSeries: false)
      );
    }


    private void topChart_SizeChanged(object sender, EventArgs e) {
      // Only a natural-log scale is reset here; for any other scale the resize leaves the axes as
      // they are.
      if (GetScale() == TypeOfScale.isLogarithmicE) {
        /* if logarythmic scale and reset on resize performed, 
         * custom values of logarythmic steps goes to default, so
         * "logarythmic scale" resetted to "linear" first,because this one preserve actual
         * min and max (and work correctly)
         */
        SetScale(topChart, TypeOfScale.isLinear, true, true, false, false, 1);

        //after this we can recall "logarithmic scale"
        SetScale(topChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);
      }
    }

    /// <summary>
    /// Designer components are released only when disposing is true, that is, on an explicit
    /// Dispose call rather than from a finalizer. base.Dispose runs in either case.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing) {
        if (components != null) {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }
  }
}
