/*
 * Manages the overlays drawn on one TeeChart chart. These are user-drawn free trend lines with
 * return labels, a log-linear regression line with a slope and error label, and mean, median and
 * standard-deviation band lines. The same statistics also supply clipping bounds. The constructor
 * stores the chart, holder and toolbar and builds every tool, series and menu item in InitTools.
 * InitContextMenu must then be called to add the Trendlines menu and toolbar button to the host.
 * Menu handlers toggle overlays and call FillStatisticMethod or
 * CalculateAndDisplayLinearRegression, which pick their source through GetMainLine and remove the
 * holder's scale delta first. State round-trips through a small XML string (GetDescription,
 * RestoreFromDescription), and HideAll/ShowAfterHide keep a snapshot and per-series flags between
 * them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Steema.TeeChart;
using Infragistics.Win.UltraWinToolbars;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using System.Collections.Generic;
using DorteRo.BaseControls;
using Steema.TeeChart.Tools;
using System.Data;
using DorteRo.PriceActions.Technical;
using System.Text;
using DorteRo.PriceActions.FundamentalHistory;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Steema.TeeChart.Functions;
using DorteRo.Properties;
using System.Xml;
using TicTacTec.TA.Library;
using System.Windows.Forms.VisualStyles;



namespace DorteRo.commonGUI
{
    public class ZrsDrawings
    {
        /// <summary>
        /// Tool that owns every free trend line. Its Lines collection is what Delete Selected,
        /// Delete All, Hide All and the XML description work on, and its four line events all end
        /// in DisplayTrendDescription.
        /// </summary>
        public LansaroDrawLine drawLineFree;

        /// <summary>
        /// Text box whose Text DisplayTrendDescription rebuilds with one multi-line block per
        /// analysed line. ClearHandles, ClearLines and ClearRegressionLine switch it off.
        /// </summary>
        RectangleTool rectangleTool;

        /// <summary>
        /// Second text box that holds the same figures with one line per analysed line. Its
        /// accumulated Text is copied into the mark of the label point, so it works as a text
        /// buffer for pointsForLabel.
        /// </summary>
        RectangleTool rectangleToolTop;

        /// <summary>
        /// Series holding one point at the end of the current free line. Its mark shows the return
        /// figures, and the pointer is shrunk and made transparent so only the mark is seen.
        /// </summary>
        Points pointsForLabel;

        /// <summary>
        /// The five band series are two-point horizontal lines that FillStatisticsInfo fills: +2SD,
        /// +1SD, centre, -1SD and -2SD. Their Active state, not their Visible state, is what the
        /// menu checks and the hide and restore logic read.
        /// </summary>
        public Line linePlus2;

        public Line linePlus;

        /// <summary>
        /// Centre band. It holds the mean in either mean mode and the median in median mode, so its
        /// Active flag alone cannot tell the modes apart without the ±SD lines.
        /// </summary>
        public Line lineMid;

        public Line lineMinus;

        public Line lineMinus2;

        /// <summary>
        /// Regression series. Its points come from a TeeChart trend function attached in
        /// CalculateAndDisplayLinearRegression, and its label carries the annualised slope and the
        /// error figure.
        /// </summary>
        public Line lineRegression;

        /// <summary>
        /// Owner-drawn tooltip. The regression line's MouseLeave handler empties it for the whole
        /// chart control.
        /// </summary>
        public System.Windows.Forms.ToolTip toolTipInfo;

        /// <summary>
        /// A single SeriesStats tool shared by every statistic calculation. Each caller assigns its
        /// own Series before reading the Statistics text, so a reader always sees the statistics of
        /// the series it assigned last.
        /// </summary>
        SeriesStats seriesStats;

        /// <summary>
        /// Line currently being analysed. It is set by GetMainLine callers and by
        /// DisplayTrendDescription. Because it is shared, its value after a call reflects whichever
        /// method ran last.
        /// </summary>
        Line currentMainLine;

        /// <summary>
        /// Candidate source lines, filled from outside this class. The order matters: GetMainLine
        /// takes the first line that qualifies, and DisplayTrendDescription reports the lines in
        /// this order.
        /// </summary>
        public List<MainLineDrawings> mainLines = new List<MainLineDrawings>();

        /// <summary>
        /// Chart that receives every tool and series created here. Its MouseMove event drives
        /// handle clearing.
        /// </summary>
        TChart owner;

        /// <summary>
        /// Host context menu given to InitContextMenu. The toolbar button shows this same menu.
        /// </summary>
        public ContextMenuStrip contextMenuStrip;

        private ToolStripMenuItem clipDivOneToolStripMenuItem;

        private ToolStripMenuItem clipDivTwoToolStripMenuItem;

        private ToolStripMenuItem drawingToolStripMenuItem;

        private ToolStripMenuItem freeTrendLineToolStripMenuItem;

        public ToolStripMenuItem regressionLineTrendToolStripMenuItem;

        private ToolStripSeparator toolStripMenuItem1;

        private ToolStripSeparator toolStripMenuItem2;

        private ToolStripMenuItem deleteSelectedToolStripMenuItem;

        private ToolStripMenuItem clearAllToolStripMenuItem;

        private ToolStripMenuItem hideViewAllToolStripMenuItem;

        /// <summary>
        /// Backing flags for EnableRegressionLine and EnableFreeTrendLine. Changing them through
        /// the properties also shows or hides the matching menu item.
        /// </summary>
        private bool enableRegressionLine = true;

        private bool enableFreeTrendLine = true;

        private ToolStripSeparator toolStripSeparator5;

        /// <summary>
        /// The Checked state of the three mode items is the record of which band mode is on.
        /// FillStatisticMethod, GetDescription and RestoreFromDescription all read or write it.
        /// </summary>
        public ToolStripMenuItem meanToolStripMenuItem2;

        public ToolStripMenuItem meanToolStripMenuItem;

        public ToolStripMenuItem medianToolStripMenuItem;

        /// <summary>
        /// Anchor point in screen coordinates for the selection handles. While it is Point.Empty,
        /// every mouse move over the chart clears the handles.
        /// </summary>
        public Point selectPoint = Point.Empty;

        // holders

        public BaseHolderControl holder;

        /// <summary>
        /// Optional toolbar manager. When it is null, InitContextMenu adds no toolbar button.
        /// </summary>
        public UltraToolbarsManager mainToolBar;

        /// <summary>
        /// XML snapshot taken by HideAll. GetDescription returns it while everything is hidden, and
        /// ShowAfterHide restores from it and then sets it back to null.
        /// </summary>
        public string internalStorage;

        /// <summary>
        /// XML of the free lines stashed by Hide All. While it is non-null, Hide/View All and
        /// Delete All stay enabled, and GetDescription embeds it in place of the live lines.
        /// </summary>
        private string internalFreeLinesStorage;

        /// <summary>
        /// The restore flags below record which overlays were active when HideAll ran.
        /// ShowAfterHide reads them only when no XML snapshot is available, and then resets all of
        /// them.
        /// </summary>
        private bool freeLinesRestore;

        private bool minus2LineRestore;

        private bool plus2LineRestore;

        private bool minusLineRestore;

        private bool plusLineRestore;

        private bool midLineRestore;

        private bool regretionLineRestore;

        /// <summary>
        /// True from HideAll until ShowAfterHide or ClearDrawings. While it is set, HideAll returns
        /// early and GetDescription returns the stored snapshot.
        /// </summary>
        public bool allWasHiden;

        /// <summary>
        /// Set only while HideViewAllFreeLines restores stashed lines. It tells
        /// RestoreFromDescription to add those lines to the ones already drawn instead of clearing
        /// them first.
        /// </summary>
        private bool fromInternalMenu;

        /// <summary>
        /// True while free lines are stashed in internalFreeLinesStorage instead of drawn.
        /// GetDescription writes it out so that a restore stashes the lines again.
        /// </summary>
        private bool allFreeLinesIsHided;

        /// <summary>
        /// Annualised regression growth in percent, or NaN when none has been computed.
        /// ClearRegressionLine resets it, and the regression label prints N/A for NaN.
        /// </summary>
        double slope = double.NaN;

        /// <summary>
        /// Error figure from CalculateStdErrorEx, printed with two decimals in the regression
        /// label.
        /// </summary>
        double stdError = double.NaN;

        double compoundAnnualGrowthRate = double.NaN;

        double cumulativeAnnualGrowthRate = double.NaN;

        /// <summary>
        /// holder and mainToolBar are assigned before InitTools runs, because InitTools reads
        /// holder.whoI and stores holder on the free-line tool.
        /// </summary>
        public ZrsDrawings(TChart chart, BaseHolderControl in_holder, UltraToolbarsManager in_mainToolBar)
        {
            owner = chart;

            // The handler ignores the event arguments and compares the cursor's screen position
            // with selectPoint.
            owner.MouseMove += owner_MouseMove;
            holder = in_holder;
            mainToolBar = in_mainToolBar;

            InitTools();
        }

        /// <summary>
        /// Runs on every mouse move over the chart. The handles stay only while the cursor is
        /// within 20 pixels of selectPoint on both axes.
        /// </summary>
        void owner_MouseMove(object sender, MouseEventArgs e)
        {
            Point p = Control.MousePosition;

            // Control.MousePosition is in screen coordinates, so selectPoint must be stored in
            // screen coordinates too. Handles are dropped when nothing is selected or the cursor
            // has moved more than 20 pixels from it on either axis.
            if (selectPoint == Point.Empty || Math.Abs(p.X - selectPoint.X) > 20 || Math.Abs(p.Y - selectPoint.Y) > 20)
            {
                ClearHandles();
            }
        }

        #region Initialize Tools

        /// <summary>
        /// Builds all tools, series, the tooltip and the menu items, and attaches the tools and
        /// series to owner. It runs only from the constructor, so these fields are non-null
        /// afterwards, but the menu items are not placed in any menu until InitContextMenu runs.
        /// </summary>
        private void InitTools()
        {
            // Colour used by the free lines and by every band and regression series created below.
            // It is read from the ovMeanMedianRegTrendColor setting.
            Color lineColor = holder.whoI == BaseHolderControl.whoIam.partOfReport || Settings.Default.CurrentBasePalette == "lightDefault" ? Settings.Default.ovMeanMedianRegTrendColor : Settings.Default.ovMeanMedianRegTrendColor;
            //free trendlines
            drawLineFree = new LansaroDrawLine();
            drawLineFree.holder = holder;
            // Drawing starts off. EnableDisableDrawFreeLines turns it on from the menu, and
            // HideFreeLines turns it off again.
            drawLineFree.EnableDraw = false;
            drawLineFree.Pen.Color = lineColor;
            drawLineFree.Pen.Width = 2;
            drawLineFree.Style = DrawLineStyle.Line;
            // The NewLine, Select, DragLine and DraggedLine handlers each redraw the return
            // labels, so the figures follow a line while it is drawn, selected or moved.
            drawLineFree.NewLine += new DrawLineEventHandler(drawLineFree_NewLine);
            drawLineFree.Select += new DrawLineEventHandler(drawLineFree_Select);
            drawLineFree.DragLine += new DrawLineEventHandler(drawLineFree_DragLine);
            drawLineFree.DraggedLine += new DrawLineEventHandler(drawLineFree_DraggedLine);

            // tool description.
            rectangleTool = new RectangleTool();
            // The box is placed in pixels at 10,10 and cannot be dragged or resized, so it stays
            // in the chart's top-left corner. Its starting text is only a placeholder.
            rectangleTool.Active = false;
            selectPoint = Point.Empty;
            rectangleTool.AutoSize = true;
            rectangleTool.Callout.ArrowHead = ArrowHeadStyles.None;
            rectangleTool.Callout.ArrowHeadDirection = ArrowHeadDirection.FromPoint;
            rectangleTool.Callout.ArrowHeadSize = 8;
            rectangleTool.Callout.Brush.Color = Color.Black;
            rectangleTool.Callout.Distance = 0;
            rectangleTool.Callout.Draw3D = false;
            rectangleTool.Callout.XPosition = 0;
            rectangleTool.Callout.YPosition = 0;
            rectangleTool.Callout.ZPosition = 0;
            rectangleTool.Cursor = System.Windows.Forms.Cursors.Hand;
            rectangleTool.Left = 10;
            rectangleTool.Shape.Bevel.StringColorOne = "FFFFFFFF";
            rectangleTool.Shape.Bevel.StringColorTwo = "FF808080";
            rectangleTool.Shape.Bottom = 43;
            rectangleTool.Shape.Brush.Color = Color.FromArgb(255, 255, 192);
            rectangleTool.Shape.CustomPosition = true;
            rectangleTool.Shape.Font.Shadow.Brush.Visible = false;
            rectangleTool.Shape.Left = 10;
            // These placeholder lines and the Text below are overwritten on the first
            // DisplayTrendDescription call.
            rectangleTool.Shape.Lines = new string[] {
                "CAGR:",
                "CGR:"};
            rectangleTool.Shape.Right = 50;
            rectangleTool.Shape.Shadow.Visible = false;
            rectangleTool.Shape.Top = 10;
            rectangleTool.Text = "CAGR:\r\nCGR:";
            rectangleTool.Top = 10;
            rectangleTool.AllowDrag = false;
            rectangleTool.AllowResize = false;
            rectangleTool.PositionUnits = PositionUnits.Pixels;

            owner.Tools.Add(drawLineFree);
            owner.Tools.Add(rectangleTool);
            rectangleTool.Active = false;

            /////////rectangleToolTop for points
            rectangleToolTop = new RectangleTool();
            // This box is added to owner before it is configured and is left inactive.
            // DisplayTrendDescription only accumulates its Text and copies that text into each
            // label point.
            owner.Tools.Add(rectangleToolTop);
            rectangleToolTop.Active = false;

            rectangleToolTop.AutoSize = true;
            rectangleToolTop.Callout.ArrowHead = ArrowHeadStyles.None;
            rectangleToolTop.Callout.ArrowHeadDirection = ArrowHeadDirection.FromPoint;
            rectangleToolTop.Callout.ArrowHeadSize = 8;
            rectangleToolTop.Callout.Brush.Color = Color.Black;
            rectangleToolTop.Callout.Distance = 0;
            rectangleToolTop.Callout.Draw3D = false;
            rectangleToolTop.Callout.XPosition = 0;
            rectangleToolTop.Callout.YPosition = 0;
            rectangleToolTop.Callout.ZPosition = 0;
            rectangleToolTop.Cursor = System.Windows.Forms.Cursors.Hand;
            rectangleToolTop.Left = 10;
            rectangleToolTop.Shape.Bevel.StringColorOne = "FFFFFFFF";
            rectangleToolTop.Shape.Bevel.StringColorTwo = "FF808080";
            rectangleToolTop.Shape.Bottom = 43;
            rectangleToolTop.Shape.Brush.Color = Color.FromArgb(255, 255, 192);
            rectangleToolTop.Shape.CustomPosition = false;
            rectangleToolTop.Shape.Font.Shadow.Brush.Visible = false;
            rectangleToolTop.Shape.Left = 10;
            rectangleToolTop.Shape.Lines = new string[] {
                "CAGR:",
                "CGR:"};
            rectangleToolTop.Shape.Right = 50;
            rectangleToolTop.Shape.Shadow.Visible = false;
            rectangleToolTop.Shape.Top = 10;
            rectangleToolTop.Text = "CAGR:\r\nCGR:";
            rectangleToolTop.Top = 30;
            rectangleToolTop.AllowDrag = false;
            rectangleToolTop.AllowResize = false;
            rectangleToolTop.PositionUnits = PositionUnits.Pixels;

            rectangleToolTop.Shape.Pen.Style = System.Drawing.Drawing2D.DashStyle.Dot;
            rectangleToolTop.Shape.Pen.Transparency = 49;
            rectangleToolTop.Shape.Brush.Gradient.Transparency = 90;

            owner.Tools.Add(drawLineFree);
            rectangleToolTop.Active = false;


            // The label carrier. Its mark uses a rounded box with a dotted border, and the 1x1
            // transparent pointer keeps the point itself invisible.
            pointsForLabel = new Points();
            pointsForLabel.Color = Color.FromArgb(243, 156, 53);
            pointsForLabel.ColorEach = false;
            pointsForLabel.LinePen.Color = Color.FromArgb(146, 94, 32);
            pointsForLabel.Marks.Bevel.StringColorOne = "FFFFFFFF";
            pointsForLabel.Marks.Bevel.StringColorTwo = "FF808080";
            pointsForLabel.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            pointsForLabel.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            pointsForLabel.Marks.Visible = true;
            pointsForLabel.Marks.ShapeStyle = TextShapeStyle.RoundRectangle;
            pointsForLabel.Marks.Brush.Color = Color.FromArgb(244, 244, 244);
            pointsForLabel.Marks.Pen.Style = System.Drawing.Drawing2D.DashStyle.Dot;
            pointsForLabel.Marks.Pen.Transparency = 50;
            pointsForLabel.Pointer.Brush.Color = Color.FromArgb(243, 156, 53);
            pointsForLabel.Pointer.Brush.Gradient.StartColor = Color.FromArgb(243, 156, 53);
            pointsForLabel.ShowInLegend = false;
            pointsForLabel.Title = "points1";
            // The series starts on the right axis. DisplayTrendDescription moves it to the
            // vertical axis of the first analysed line, so the label's Y value is read in that
            // axis' units.
            pointsForLabel.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Right;
            pointsForLabel.XValues.DataMember = "X";
            pointsForLabel.XValues.DateTime = true;
            pointsForLabel.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            pointsForLabel.YValues.DataMember = "Y";
            pointsForLabel.Pointer.Brush.Gradient.Transparency = 100;
            pointsForLabel.Pointer.HorizSize = 1;
            pointsForLabel.Pointer.VertSize = 1;
            // The series stays inactive until DisplayTrendDescription has added a label and
            // finished without an early return.
            pointsForLabel.Active = false;

            // Short delays and no animation make the tip appear almost at once. Its drawing goes
            // to CommonFunctions.DrawToolTip, and Popup resets the back colour each time it shows.
            toolTipInfo = new System.Windows.Forms.ToolTip();
            toolTipInfo.AutomaticDelay = 5;
            toolTipInfo.AutoPopDelay = 20000;
            toolTipInfo.BackColor = System.Drawing.Color.White;
            toolTipInfo.InitialDelay = 5;
            toolTipInfo.OwnerDraw = true;
            toolTipInfo.ReshowDelay = 1;
            toolTipInfo.UseAnimation = false;
            toolTipInfo.UseFading = false;
            toolTipInfo.Draw += this.toolTipInfo_Draw;
            toolTipInfo.Popup += this.toolTipInfo_Popup;

            selectPoint = Point.Empty;

            //regression line declaration
            linePlus2 = new Steema.TeeChart.Styles.Line();
            linePlus = new Steema.TeeChart.Styles.Line();
            lineMid = new Steema.TeeChart.Styles.Line();
            lineMinus = new Steema.TeeChart.Styles.Line();
            lineMinus2 = new Steema.TeeChart.Styles.Line();
            lineRegression = new Steema.TeeChart.Styles.Line();
            seriesStats = new SeriesStats();

            #region construct trendlines for StDrv

            linePlus2.Brush.Color = lineColor;
            linePlus2.Gradient.EndColor = Color.FromArgb(235, 235, 255);
            linePlus2.Gradient.MiddleColor = Color.Empty;
            linePlus2.Gradient.StartColor = Color.FromArgb(204, 204, 255);
            linePlus2.Color = lineColor;
            linePlus2.ColorEach = false;
            // Custom axes are only a starting value. FillStatisticMethod moves each band to the
            // top horizontal axis and to the main line's vertical axis before adding points.
            linePlus2.HorizAxis = HorizontalAxis.Custom;
            linePlus2.LinePen.Color = lineColor;
            linePlus2.Marks.Arrow.Visible = false;
            linePlus2.Marks.ArrowLength = 2;
            linePlus2.Marks.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
            linePlus2.Marks.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
            linePlus2.Marks.Bevel.StringColorOne = "FFFFFFFF";
            linePlus2.Marks.Bevel.StringColorTwo = "FF808080";
            linePlus2.Marks.Brush.Color = Color.FromArgb(127, 255, 255, 255);
            linePlus2.Marks.Brush.Gradient.Transparency = 50;
            linePlus2.Marks.Font.Brush.Color = Color.FromArgb(128, 0, 0);
            linePlus2.Marks.Pen.Visible = false;
            linePlus2.Marks.Shadow.Brush.Color = Color.FromArgb(127, 128, 128, 128);
            linePlus2.Marks.Shadow.Brush.Gradient.Transparency = 50;
            linePlus2.Marks.ShapeStyle = TextShapeStyle.RoundRectangle;
            linePlus2.Marks.Symbol.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
            linePlus2.Marks.Symbol.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
            linePlus2.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            linePlus2.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            linePlus2.Marks.Symbol.Pen.Visible = false;
            linePlus2.Marks.Visible = true;
            linePlus2.Pointer.Brush.Gradient.Transparency = 100;
            linePlus2.Pointer.HorizSize = 1;
            linePlus2.Pointer.Pen.Color = lineColor;
            linePlus2.Pointer.Style = PointerStyles.Circle;
            linePlus2.Pointer.VertSize = 1;
            linePlus2.ShowInLegend = false;
            linePlus2.Title = "PlusSD2";
            linePlus2.VertAxis = VerticalAxis.Custom;
            linePlus2.Visible = false;
            linePlus2.XValues.DataMember = "X";
            linePlus2.XValues.DateTime = true;
            linePlus2.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            linePlus2.YValues.DataMember = "Y";

            linePlus.Brush.Color = lineColor;
            linePlus.Gradient.EndColor = Color.FromArgb(235, 235, 255);
            linePlus.Gradient.MiddleColor = Color.Empty;
            linePlus.Gradient.StartColor = Color.FromArgb(204, 204, 255);
            linePlus.Color = lineColor;
            linePlus.ColorEach = false;
            linePlus.HorizAxis = HorizontalAxis.Custom;
            linePlus.LinePen.Color = lineColor;
            linePlus.Marks.Arrow.Visible = false;
            linePlus.Marks.ArrowLength = 2;
            linePlus.Marks.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
            linePlus.Marks.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
            linePlus.Marks.Bevel.StringColorOne = "FFFFFFFF";
            linePlus.Marks.Bevel.StringColorTwo = "FF808080";
            linePlus.Marks.Brush.Color = Color.FromArgb(127, 255, 255, 255);
            linePlus.Marks.Brush.Gradient.Transparency = 50;
            linePlus.Marks.Font.Brush.Color = Color.FromArgb(128, 0, 0);
            linePlus.Marks.Pen.Visible = false;
            linePlus.Marks.Shadow.Brush.Color = Color.FromArgb(127, 128, 128, 128);
            linePlus.Marks.Shadow.Brush.Gradient.Transparency = 50;
            linePlus.Marks.ShapeStyle = TextShapeStyle.RoundRectangle;
            linePlus.Marks.Symbol.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
            linePlus.Marks.Symbol.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
            linePlus.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            linePlus.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            linePlus.Marks.Symbol.Pen.Visible = false;
            linePlus.Marks.Visible = true;
            linePlus.Pointer.Brush.Gradient.Transparency = 100;
            linePlus.Pointer.HorizSize = 1;
            linePlus.Pointer.Pen.Color = lineColor;
            linePlus.Pointer.Style = PointerStyles.Circle;
            linePlus.Pointer.VertSize = 1;
            linePlus.ShowInLegend = false;
            linePlus.Title = "PlusSD";
            linePlus.VertAxis = VerticalAxis.Custom;
            linePlus.Visible = false;
            linePlus.XValues.DataMember = "X";
            linePlus.XValues.DateTime = true;
            linePlus.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            linePlus.YValues.DataMember = "Y";

            lineMid.Brush.Color = lineColor;
            lineMid.Gradient.EndColor = Color.FromArgb(235, 235, 255);
            lineMid.Gradient.MiddleColor = Color.Empty;
            lineMid.Gradient.StartColor = Color.FromArgb(204, 204, 255);
            lineMid.Color = lineColor;
            lineMid.ColorEach = false;
            lineMid.HorizAxis = HorizontalAxis.Custom;
            lineMid.LinePen.Color = lineColor;
            lineMid.Marks.Arrow.Visible = false;
            lineMid.Marks.ArrowLength = 2;
            lineMid.Marks.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
            lineMid.Marks.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
            lineMid.Marks.Bevel.StringColorOne = "FFFFFFFF";
            lineMid.Marks.Bevel.StringColorTwo = "FF808080";
            lineMid.Marks.Brush.Color = Color.FromArgb(127, 255, 255, 255);
            lineMid.Marks.Brush.Gradient.Transparency = 50;
            lineMid.Marks.Font.Brush.Color = Color.FromArgb(128, 0, 0);
            lineMid.Marks.Pen.Visible = false;
            lineMid.Marks.Shadow.Brush.Color = Color.FromArgb(127, 128, 128, 128);
            lineMid.Marks.Shadow.Brush.Gradient.Transparency = 50;
            lineMid.Marks.ShapeStyle = TextShapeStyle.RoundRectangle;
            lineMid.Marks.Symbol.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
            lineMid.Marks.Symbol.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
            lineMid.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            lineMid.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            lineMid.Marks.Symbol.Pen.Visible = false;
            lineMid.Marks.Visible = true;
            lineMid.Pointer.Brush.Gradient.Transparency = 100;
            lineMid.Pointer.HorizSize = 1;
            lineMid.Pointer.Pen.Color = lineColor;
            lineMid.Pointer.Style = PointerStyles.Circle;
            lineMid.Pointer.VertSize = 1;
            lineMid.ShowInLegend = false;
            lineMid.Title = "Mean";
            lineMid.VertAxis = VerticalAxis.Custom;
            lineMid.Visible = false;
            lineMid.XValues.DataMember = "X";
            lineMid.XValues.DateTime = true;
            lineMid.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            lineMid.YValues.DataMember = "Y";

            lineMinus.Brush.Color = lineColor;
            lineMinus.Gradient.EndColor = Color.FromArgb(235, 235, 255);
            lineMinus.Gradient.MiddleColor = Color.Empty;
            lineMinus.Gradient.StartColor = Color.FromArgb(204, 204, 255);
            lineMinus.Color = lineColor;
            lineMinus.ColorEach = false;
            lineMinus.HorizAxis = HorizontalAxis.Custom;
            lineMinus.LinePen.Color = lineColor;
            lineMinus.Marks.Arrow.Visible = false;
            lineMinus.Marks.ArrowLength = 2;
            lineMinus.Marks.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
            lineMinus.Marks.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
            lineMinus.Marks.Bevel.StringColorOne = "FFFFFFFF";
            lineMinus.Marks.Bevel.StringColorTwo = "FF808080";
            lineMinus.Marks.Brush.Color = Color.FromArgb(127, 255, 255, 255);
            lineMinus.Marks.Brush.Gradient.Transparency = 50;
            lineMinus.Marks.Font.Brush.Color = Color.FromArgb(128, 0, 0);
            lineMinus.Marks.Pen.Visible = false;
            lineMinus.Marks.Shadow.Brush.Color = Color.FromArgb(127, 128, 128, 128);
            lineMinus.Marks.Shadow.Brush.Gradient.Transparency = 50;
            lineMinus.Marks.ShapeStyle = TextShapeStyle.RoundRectangle;
            lineMinus.Marks.Symbol.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
            lineMinus.Marks.Symbol.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
            lineMinus.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            lineMinus.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            lineMinus.Marks.Symbol.Pen.Visible = false;
            lineMinus.Marks.Visible = true;
            lineMinus.Pointer.Brush.Gradient.Transparency = 100;
            lineMinus.Pointer.HorizSize = 1;
            lineMinus.Pointer.Pen.Color = lineColor;
            lineMinus.Pointer.Style = PointerStyles.Circle;
            lineMinus.Pointer.VertSize = 1;
            lineMinus.ShowInLegend = false;
            lineMinus.Title = "MinusSD";
            lineMinus.VertAxis = VerticalAxis.Custom;
            lineMinus.Visible = false;
            lineMinus.XValues.DataMember = "X";
            lineMinus.XValues.DateTime = true;
            lineMinus.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            lineMinus.YValues.DataMember = "Y";

            lineMinus2.Brush.Color = lineColor;
            lineMinus2.Gradient.EndColor = Color.FromArgb(235, 235, 255);
            lineMinus2.Gradient.MiddleColor = Color.Empty;
            lineMinus2.Gradient.StartColor = Color.FromArgb(204, 204, 255);
            lineMinus2.Color = lineColor;
            lineMinus2.ColorEach = false;
            lineMinus2.HorizAxis = HorizontalAxis.Custom;
            lineMinus2.LinePen.Color = lineColor;
            lineMinus2.Marks.Arrow.Visible = false;
            lineMinus2.Marks.ArrowLength = 2;
            lineMinus2.Marks.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
            lineMinus2.Marks.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
            lineMinus2.Marks.Bevel.StringColorOne = "FFFFFFFF";
            lineMinus2.Marks.Bevel.StringColorTwo = "FF808080";
            lineMinus2.Marks.Brush.Color = Color.FromArgb(127, 255, 255, 255);
            lineMinus2.Marks.Brush.Gradient.Transparency = 50;
            lineMinus2.Marks.Font.Brush.Color = Color.FromArgb(128, 0, 0);
            lineMinus2.Marks.Pen.Visible = false;
            lineMinus2.Marks.Shadow.Brush.Color = Color.FromArgb(127, 128, 128, 128);
            lineMinus2.Marks.Shadow.Brush.Gradient.Transparency = 50;
            lineMinus2.Marks.ShapeStyle = TextShapeStyle.RoundRectangle;
            lineMinus2.Marks.Symbol.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
            lineMinus2.Marks.Symbol.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
            lineMinus2.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            lineMinus2.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            lineMinus2.Marks.Symbol.Pen.Visible = false;
            lineMinus2.Marks.Visible = true;
            lineMinus2.Pointer.Brush.Gradient.Transparency = 100;
            lineMinus2.Pointer.HorizSize = 1;
            lineMinus2.Pointer.Pen.Color = lineColor;
            lineMinus2.Pointer.Style = PointerStyles.Circle;
            lineMinus2.Pointer.VertSize = 1;
            lineMinus2.ShowInLegend = false;
            lineMinus2.Title = "MinusSD2";
            lineMinus2.VertAxis = VerticalAxis.Custom;
            lineMinus2.Visible = false;
            lineMinus2.XValues.DataMember = "X";
            lineMinus2.XValues.DateTime = true;
            lineMinus2.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            lineMinus2.YValues.DataMember = "Y";

            lineRegression.Brush.Color = lineColor;
            lineRegression.Gradient.EndColor = Color.FromArgb(235, 235, 255);
            lineRegression.Gradient.MiddleColor = Color.Empty;
            lineRegression.Gradient.StartColor = Color.FromArgb(204, 204, 255);
            lineRegression.Color = lineColor;
            lineRegression.ColorEach = false;
            // The regression uses the bottom axis, like the source lines whose dates it follows.
            // Its vertical axis is replaced by the source line's axis on every calculation.
            lineRegression.HorizAxis = HorizontalAxis.Bottom;
            lineRegression.LinePen.Color = lineColor;
            lineRegression.Marks.Arrow.Visible = false;
            lineRegression.Marks.ArrowLength = 2;
            lineRegression.Marks.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
            lineRegression.Marks.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
            lineRegression.Marks.Bevel.StringColorOne = "FFFFFFFF";
            lineRegression.Marks.Bevel.StringColorTwo = "FF808080";
            lineRegression.Marks.Brush.Color = Color.FromArgb(127, 255, 255, 255);
            lineRegression.Marks.Brush.Gradient.Transparency = 50;
            lineRegression.Marks.Font.Brush.Color = Color.FromArgb(128, 0, 0);
            lineRegression.Marks.Pen.Visible = false;
            lineRegression.Marks.Shadow.Brush.Color = Color.FromArgb(127, 128, 128, 128);
            lineRegression.Marks.Shadow.Brush.Gradient.Transparency = 50;
            lineRegression.Marks.ShapeStyle = TextShapeStyle.RoundRectangle;
            lineRegression.Marks.Symbol.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
            lineRegression.Marks.Symbol.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
            lineRegression.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            lineRegression.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            lineRegression.Marks.Symbol.Pen.Visible = false;
            // Marks stay off until a regression has been calculated.
            // CalculateAndDisplayLinearRegression then turns them on and sets the slope label.
            lineRegression.Marks.Visible = false;
            lineRegression.Pointer.Brush.Gradient.Transparency = 100;
            lineRegression.Pointer.HorizSize = 2;
            lineRegression.Pointer.Pen.Color = lineColor;
            lineRegression.Pointer.Style = PointerStyles.Circle;
            lineRegression.Pointer.VertSize = 2;
            lineRegression.ShowInLegend = false;
            lineRegression.Title = "Regression";
            // Both is only a starting value. CalculateAndDisplayLinearRegression copies the source
            // line's VertAxis into this property before drawing.
            lineRegression.VertAxis = VerticalAxis.Both;
            lineRegression.Visible = false;
            lineRegression.XValues.DataMember = "X";
            lineRegression.XValues.DateTime = true;
            lineRegression.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            lineRegression.YValues.DataMember = "Y";
            #endregion

            lineRegression.ClickableLine = true;
            lineRegression.LinePen.Width = 2;

            // Each overlay series is added to the chart once here. The rest of the class only
            // toggles Active and refills points, and never removes these series.
            owner.Series.Add(lineRegression);
            owner.Series.Add(linePlus2);
            owner.Series.Add(linePlus);
            owner.Series.Add(lineMid);
            owner.Series.Add(lineMinus);
            owner.Series.Add(lineMinus2);
            owner.Series.Add(pointsForLabel);
            // SeriesStats is added as a chart tool so that its Statistics text can be computed for
            // whichever series is assigned to it.
            owner.Tools.Add(seriesStats);
            #region events

            // Only MouseLeave does any work, resetting the chart's tooltip text to empty.
            lineRegression.MouseEnter += new EventHandler(lineRegression_MouseEnter);
            lineRegression.MouseLeave += new EventHandler(lineRegression_MouseLeave);

            #endregion

            // These items are created here but are placed in the host menu only by
            // InitContextMenu. The two clipping items go under an existing Clipping entry, not
            // under Trendlines.
            meanToolStripMenuItem2 = new ToolStripMenuItem();
            meanToolStripMenuItem = new ToolStripMenuItem();
            medianToolStripMenuItem = new ToolStripMenuItem();
            drawingToolStripMenuItem = new ToolStripMenuItem();
            freeTrendLineToolStripMenuItem = new ToolStripMenuItem();

            regressionLineTrendToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem1 = new ToolStripSeparator();
            toolStripMenuItem2 = new ToolStripSeparator();
            clearAllToolStripMenuItem = new ToolStripMenuItem();
            deleteSelectedToolStripMenuItem = new ToolStripMenuItem();
            hideViewAllToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator5 = new ToolStripSeparator();
            clipDivOneToolStripMenuItem = new ToolStripMenuItem();
            clipDivTwoToolStripMenuItem = new ToolStripMenuItem();

            // 
            // drawingToolStripMenuItem
            // 
            this.drawingToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.meanToolStripMenuItem2,
            this.meanToolStripMenuItem,
            this.medianToolStripMenuItem,
            this.toolStripMenuItem2,
            this.regressionLineTrendToolStripMenuItem,
            this.toolStripMenuItem1,
            this.freeTrendLineToolStripMenuItem,
            this.clearAllToolStripMenuItem,
            this.deleteSelectedToolStripMenuItem,
            this.hideViewAllToolStripMenuItem});
            this.drawingToolStripMenuItem.Name = "drawingToolStripMenuItem";
            this.drawingToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.drawingToolStripMenuItem.Text = "Trendlines";
            // Opening the submenu recomputes the enabled and checked states from the live series
            // and the stashed XML each time.
            this.drawingToolStripMenuItem.DropDownOpening += new System.EventHandler(this.drawingToolStripMenuItem_DropDownOpening);
            // 
            // freeTrendLineToolStripMenuItem
            // 
            this.freeTrendLineToolStripMenuItem.Name = "freeTrendLineToolStripMenuItem";
            this.freeTrendLineToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            // The item's text also serves as state. EnableDisableDrawFreeLines and HideFreeLines
            // switch it between Draw Trendline and Stop Draw Trendline.
            this.freeTrendLineToolStripMenuItem.Text = "Draw Trendline";
            this.freeTrendLineToolStripMenuItem.Click += new System.EventHandler(this.freeTrendLineToolStripMenuItem_Click);
            // 
            // regressionLineTrendToolStripMenuItem
            // 
            this.regressionLineTrendToolStripMenuItem.CheckOnClick = true;
            // With CheckOnClick set, Checked is already toggled when Click fires, so the handler
            // reads the new state and draws or clears the regression to match.
            this.regressionLineTrendToolStripMenuItem.Name = "regressionLineTrendToolStripMenuItem";
            this.regressionLineTrendToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.regressionLineTrendToolStripMenuItem.Text = "Regression Line";
            this.regressionLineTrendToolStripMenuItem.Click += new System.EventHandler(this.regressionLineTrendToolStripMenuItem_Click);
            //
            // toolStripMenuItem1
            //
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new System.Drawing.Size(153, 6);
            //
            // toolStripMenuItem2
            //
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new System.Drawing.Size(153, 6);
            //
            // clearAllToolStripMenuItem
            //
            this.clearAllToolStripMenuItem.Name = "clearAllToolStripMenuItem";
            this.clearAllToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.clearAllToolStripMenuItem.Text = "Delete All";
            this.clearAllToolStripMenuItem.Click += new System.EventHandler(this.clearAllToolStripMenuItem_Click);
            //
            // deleteSelectedToolStripMenuItem
            //
            this.deleteSelectedToolStripMenuItem.Name = "deleteSelectedToolStripMenuItem";
            this.deleteSelectedToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.deleteSelectedToolStripMenuItem.Text = "Delete Selected";
            this.deleteSelectedToolStripMenuItem.Click += new System.EventHandler(this.deleteSelectedToolStripMenuItem_Click);
            // 
            // hideViewAllToolStripMenuItem
            // 
            this.hideViewAllToolStripMenuItem.Name = "hideViewAllToolStripMenuItem";
            this.hideViewAllToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            // The text Hide All or View All is compared literally by HideViewAllFreeLines and
            // EnableDisableDrawFreeLines. It is the only record of which way the next click goes.
            this.hideViewAllToolStripMenuItem.Text = "Hide All";
            this.hideViewAllToolStripMenuItem.Click += new System.EventHandler(this.hideViewAllToolStripMenuItem_Click);
            // 
            // meanToolStripMenuItem
            // 
            this.meanToolStripMenuItem.CheckOnClick = true;
            // The three mode items also use CheckOnClick. Their Click handlers clear the other
            // modes and then call FillStatisticMethod, which reads all three Checked values again.
            this.meanToolStripMenuItem.Name = "meanToolStripMenuItem";
            this.meanToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.meanToolStripMenuItem.Text = "Mean / +1 Std Deviation";
            this.meanToolStripMenuItem.Click += new System.EventHandler(this.meanToolStripMenuItem_Click);
            // 
            // meanToolStripMenuItem2
            //
            this.meanToolStripMenuItem2.CheckOnClick = true;
            this.meanToolStripMenuItem2.Name = "meanToolStripMenuItem2";
            this.meanToolStripMenuItem2.Size = new System.Drawing.Size(152, 22);
            this.meanToolStripMenuItem2.Text = "Mean / +2 Std Deviation";
            this.meanToolStripMenuItem2.Click += new System.EventHandler(this.meanToolStripMenuItem2_Click);
            // 
            // medianToolStripMenuItem
            // 
            this.medianToolStripMenuItem.CheckOnClick = true;
            this.medianToolStripMenuItem.Name = "medianToolStripMenuItem";
            this.medianToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.medianToolStripMenuItem.Text = "Median";
            this.medianToolStripMenuItem.Click += new System.EventHandler(this.medianToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(182, 6);
            // 
            // clipDivOneToolStripMenuItem
            // 
            this.clipDivOneToolStripMenuItem.Name = "clipDivOneToolStripMenuItem";
            this.clipDivOneToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            // The clipping items are not checkable. Each click computes the bounds once from the
            // current main line and passes them to the holder.
            this.clipDivOneToolStripMenuItem.Text = "-1 / +1 Std Deviation";
            this.clipDivOneToolStripMenuItem.Click += new System.EventHandler(this.clipDivOneToolStripMenuItem_Click);
            // 
            // clipDivTwoToolStripMenuItem
            // 
            this.clipDivTwoToolStripMenuItem.Name = "clipDivTwoToolStripMenuItem";
            this.clipDivTwoToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.clipDivTwoToolStripMenuItem.Text = "-2 / +2 Std Deviation";
            this.clipDivTwoToolStripMenuItem.Click += new System.EventHandler(this.clipDivTwoToolStripMenuItem_Click);
        }

        /// <summary>
        /// The drawing of the owner-drawn tooltip goes entirely to CommonFunctions.DrawToolTip.
        /// </summary>
        private void toolTipInfo_Draw(object sender, System.Windows.Forms.DrawToolTipEventArgs e)
        {
            CommonFunctions.DrawToolTip(e);
        }

        /// <summary>
        /// The back colour is set again on every popup, just before the owner draw runs.
        /// </summary>
        private void toolTipInfo_Popup(object sender, System.Windows.Forms.PopupEventArgs e)
        {
            toolTipInfo.BackColor = System.Drawing.SystemColors.InfoText;
        }


        /// <summary>
        /// Leaving the regression line removes any tooltip text from the chart control.
        /// </summary>
        private void lineRegression_MouseLeave(object sender, EventArgs e)
        {
            toolTipInfo.SetToolTip(owner, string.Empty);
        }


        private void lineRegression_MouseEnter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same flow as DragLine and Select. Inside a report the selection is dropped at once;
        /// otherwise the handles and return labels are redrawn for the selected item.
        /// </summary>
        private void drawLineFree_DraggedLine(DrawLine sender)
        {
            // Lines cannot be selected or moved inside a report; any selection is cancelled at
            // once.
            if (holder.whoI == BaseHolderControl.whoIam.partOfReport)
            {
                drawLineFree.Selected = null;
                return;
            }
            // Selected may hold a plain DrawLineItem. The as-cast yields null for anything that is
            // not a LansaroDrawLineItem, and such an item gets no handles or labels.
            LansaroDrawLineItem item = sender.Selected as LansaroDrawLineItem;
            if (item != null)
            {
                item.DrawHandles();
                DisplayTrendDescription(item);
            }
        }

        /// <summary>
        /// Runs while a line is being moved, so the return figures are recomputed at each step of
        /// the drag.
        /// </summary>
        private void drawLineFree_DragLine(DrawLine sender)
        {
            if (holder.whoI == BaseHolderControl.whoIam.partOfReport)
            {
                drawLineFree.Selected = null;
                return;
            }
            LansaroDrawLineItem item = sender.Selected as LansaroDrawLineItem;
            if (item != null)
            {
                item.DrawHandles();
                DisplayTrendDescription(item);
            }
        }

        /// <summary>
        /// Setting this hides or shows the menu item but does not clear an existing regression
        /// line. Code can still call CalculateAndDisplayLinearRegression directly.
        /// </summary>
        public bool EnableRegressionLine
        {
            get { return enableRegressionLine; }
            set
            {
                enableRegressionLine = value;
                regressionLineTrendToolStripMenuItem.Visible = enableRegressionLine;
            }
        }

        /// <summary>
        /// Same pattern for free lines: only the Draw Trendline menu item's visibility changes, and
        /// lines already drawn stay on the chart.
        /// </summary>
        public bool EnableFreeTrendLine
        {
            get { return enableFreeTrendLine; }
            set
            {
                enableFreeTrendLine = value;
                freeTrendLineToolStripMenuItem.Visible = enableFreeTrendLine;
            }
        }

        /// <summary>
        /// Redraws the handles and labels for the selected item in the same way as the other
        /// handlers, but without their report check.
        /// </summary>
        private void drawLineFree_New(DrawLine sender)
        {
            LansaroDrawLineItem item = sender.Selected as LansaroDrawLineItem;

            if (item != null)
            {
                item.DrawHandles();
                DisplayTrendDescription(item);
            }
        }

        /// <summary>
        /// Selecting a line in a report clears the selection at once, so report charts never show
        /// handles or labels for a selection.
        /// </summary>
        private void drawLineFree_Select(DrawLine sender)
        {
            if (holder.whoI == BaseHolderControl.whoIam.partOfReport)
            {
                drawLineFree.Selected = null;
                return;
            }
            LansaroDrawLineItem item = sender.Selected as LansaroDrawLineItem;
            if (item != null)
            {
                item.DrawHandles();
                DisplayTrendDescription(item);
            }
        }
        /// <summary>
        /// Rebuilds both text boxes and the label point for one free line by going through every
        /// candidate in mainLines. Price lines with a cell name report AR and CR from the holder's
        /// real and adjusted price and dividend rows. Other active lines report CAGR and CGR
        /// computed from their plotted points. Texts are appended per line, so the final label
        /// lists every analysed line in mainLines order.
        /// </summary>
        private void DisplayTrendDescription(LansaroDrawLineItem item)
        {
            // Both texts and the label series are reset first, because the loop below only appends
            // to them.
            rectangleTool.Text = string.Empty;
            Color colorText;

            // Only the first analysed line chooses the label's vertical axis. Later lines add text
            // but do not move the label.
            bool addPointsToPoint = true;
            rectangleToolTop.Text = "";
            pointsForLabel.Clear();

            foreach (MainLineDrawings mLineDefenition in mainLines)
            {
                // A price line without a cell name falls through to the plain-line branch below.
                // An inactive price line outside a technical-analysis holder is skipped by both
                // branches, because the lower branch tests the same condition.
                if (mLineDefenition.itIsPrice && mLineDefenition.cellName != string.Empty)
                {
                    if (mLineDefenition.line.Active || holder is TechnicalAnalisisHolder)
                    {
                        DataRow[] rowMidValuePrice = null;
                        DataRow[] rowMidValueDiv = null;
                        DataRow[] rowAdjusterPrice = null;
                        DataRow[] rowAdjusterDiv = null;
                        // The holder fills four arrays for this cell through out parameters: real
                        // prices and dividends, and their adjusted counterparts.
                        holder.GetPriceAndDividends(out rowMidValuePrice, out rowMidValueDiv, out rowAdjusterPrice, out rowAdjusterDiv, mLineDefenition.cellName);
                        // When adjusted rows are missing, the unadjusted rows are used, so both
                        // returns are computed on the same data.
                        if (rowAdjusterPrice == null || rowAdjusterDiv == null || rowAdjusterPrice.Length == 0 || rowAdjusterDiv.Length == 0)
                        {
                            rowAdjusterPrice = rowMidValuePrice;
                            rowAdjusterDiv = rowMidValueDiv;
                        }
                        // The adjusted and real series must have the same length, because the same
                        // indexes are read from both below.
                        if (rowMidValuePrice == null || rowMidValueDiv == null || rowAdjusterPrice == null || rowAdjusterDiv == null || rowAdjusterPrice.Length != rowMidValuePrice.Length || rowMidValuePrice.Length == 0)
                        {
                            continue;
                        }
                        currentMainLine = mLineDefenition.line;

                        Line mainLine = currentMainLine;

                        ////////
                        Line lineRealPrice = new Line();
                        Line lineAdjClose = new Line();
                        // Two temporary series are filled from the real rows and the adjusted
                        // rows, so both can be read with the same point indexes.
                        CommonFunctions.DisplayCompanyData(lineRealPrice, rowMidValuePrice, rowMidValueDiv, false);
                        CommonFunctions.DisplayCompanyData(lineAdjClose, rowAdjusterPrice, rowAdjusterDiv, false);
                        //////////


                        DataTable dt = new DataTable();
                        // The table is only a source of rows with a single text column. Rows are
                        // never added to it; they are collected in the lists and passed on as
                        // arrays.
                        dt.Columns.Add("value");

                        DataRow[] priceRowsArray = null;
                        DataRow[] dateRowsArray = null;
                        DataRow[] priceRowsArrayAdj = null;
                        DataRow[] dateRowsArrayAdj = null;
                        List<DataRow> lstPriceRowsArray = new List<DataRow>();
                        List<DataRow> lstDateRowsArray = new List<DataRow>();

                        // The two ends of the drawn line are snapped to the nearest point indexes
                        // of the real-price series by X (date). Min and max then order the
                        // indexes.
                        int firstPoint = CommonFunctions.NearestPointDouble(lineRealPrice, item.StartPos.X);
                        int secondPoint = CommonFunctions.NearestPointDouble(lineRealPrice, item.EndPos.X);

                        int minPoint = Math.Min(firstPoint, secondPoint);
                        int maxPoint = Math.Max(firstPoint, secondPoint);

                        // Rows are built newest first, from maxPoint down to minPoint, whichever
                        // way the line was drawn.
                        for (int j = maxPoint; j >= minPoint; j--)
                        {
                            DataRow drPrice = dt.NewRow();
                            DataRow drDate = dt.NewRow();

                            drPrice["value"] = lineRealPrice.YValues[j].ToString();
                            // Dates are converted to text in MM/dd/yy form, which drops the time
                            // of day before the return functions read them.
                            drDate["value"] = Convert.ToDateTime(Utils.DateTimeToStr(lineRealPrice.XValues[j])).ToString("MM/dd/yy");

                            lstPriceRowsArray.Add(drPrice);
                            lstDateRowsArray.Add(drDate);
                        }
                        priceRowsArray = lstPriceRowsArray.ToArray();
                        dateRowsArray = lstDateRowsArray.ToArray();
                        // Fresh lists are started for the adjusted pass. The arrays taken from the
                        // first lists above keep the real values.
                        lstDateRowsArray = new List<DataRow>();
                        lstPriceRowsArray = new List<DataRow>();

                        for (int j = maxPoint; j >= minPoint; j--)
                        {
                            DataRow drPrice = dt.NewRow();
                            DataRow drDate = dt.NewRow();

                            drPrice["value"] = lineAdjClose.YValues[j].ToString();
                            drDate["value"] = Convert.ToDateTime(Utils.DateTimeToStr(lineAdjClose.XValues[j])).ToString("MM/dd/yy");
                            lstPriceRowsArray.Add(drPrice);
                            lstDateRowsArray.Add(drDate);
                        }
                        priceRowsArrayAdj = lstPriceRowsArray.ToArray();
                        dateRowsArrayAdj = lstDateRowsArray.ToArray();


                        // The data frequency comes from the real-price series and is used only for
                        // annualising the return.
                        KeyStatsCommonRequest.Frequency freq = CommonFunctions.GetIntervalScale(lineRealPrice);
                        // The adjusted date and price rows go first and the real rows second. A
                        // numeric result is a fraction, which is turned into a percentage below.
                        double CumulativeReturn = CommonFunctions.CalculateCumulativeReturn(dateRowsArrayAdj, priceRowsArrayAdj, dateRowsArray, priceRowsArray, false);
                        // The annualised call receives the cumulative return while it is still a
                        // fraction, before the multiplication below, together with the holder's
                        // HistoryPeriod. Its own result is scaled to a percentage here.
                        double AnnualizedReturnMaximal = CommonFunctions.CalculateAnnualizedRate(dateRowsArrayAdj, priceRowsArrayAdj, freq, holder.context.HistoryPeriod, CumulativeReturn) * 100.0;
                        string rateOfChangeCum = null;
                        string rateOfChangeAnnual = null;

                        if (!double.IsNaN(CumulativeReturn))
                        {
                            CumulativeReturn *= 100.0;
                            // Example: a cumulative fraction of 0.1234 becomes 12.34 and is shown
                            // as "12.34%". A NaN result shows as N/A.
                            rateOfChangeCum = CumulativeReturn.ToString("#0.#0") + "%";
                        }
                        else
                        {
                            rateOfChangeCum = "N/A";
                        }

                        if (!double.IsNaN(AnnualizedReturnMaximal))
                        {
                            rateOfChangeAnnual = AnnualizedReturnMaximal.ToString("#0.#0") + "%";
                        }
                        else
                        {
                            rateOfChangeAnnual = "N/A";
                        }



                        int indSpaceInTitle = currentMainLine.Title.IndexOf(' ');
                        int indColonInTitle = currentMainLine.Title.IndexOf(':');
                        int indForCut = indColonInTitle != -1 ? indColonInTitle : indSpaceInTitle;
                        // The label uses the series title up to the first colon, or else up to the
                        // first space, or the whole title if neither exists.
                        string cutTitle = indForCut == -1 ? currentMainLine.Title : currentMainLine.Title.Substring(0, indForCut);


                        // The box gets a three-line block per analysed line, for example "ABC:", "
                        // AR:…", "  CR:…". The top text gets a single line per analysed line, and
                        // that line becomes the label.
                        rectangleTool.Text += (rectangleTool.Text == string.Empty ? "" : "\r\n") + String.Format(cutTitle + ":\r\n" + "  AR:{0}" + "\r\n" + "  CR:{1}", rateOfChangeAnnual, rateOfChangeCum);
                        rectangleToolTop.Text += (rectangleToolTop.Text != string.Empty ? "\r\n" : "") + String.Format(cutTitle + ": " + "AR:{0} " + "CR:{1}", rateOfChangeAnnual, rateOfChangeCum);

                        // Each point is added with the accumulated text of all lines. Clearing a
                        // single earlier point leaves one label that holds every line's figures.
                        if (pointsForLabel.Count == 1)
                        {
                            pointsForLabel.Clear();
                        }
                        if (addPointsToPoint)
                        {
                            pointsForLabel.VertAxis = currentMainLine.VertAxis;
                            addPointsToPoint = false;
                        }
                        // The label point is placed at the free line's end position, on the axis
                        // chosen for the first analysed line.
                        pointsForLabel.Add(item.EndPos.X, item.EndPos.Y, rectangleToolTop.Text);

                        // This skips the plain-line branch, so a price line is not reported a
                        // second time with CAGR and CGR.
                        continue;
                    }
                }
                if (mLineDefenition.line.Active || holder is TechnicalAnalisisHolder)
                {
                    // For lines that are not priced from the holder, the rates are computed from
                    // the plotted points. The scale delta is removed inside CalculateCAGR and
                    // CalculateCUM.
                    currentMainLine = mLineDefenition.line;
                    // An empty line hides the box and ends the whole method. Later lines in
                    // mainLines are then not reported, and the label series is not activated.
                    if (currentMainLine == null || currentMainLine.XValues.Count == 0)
                    {
                        rectangleTool.Active = false;
                        selectPoint = Point.Empty;
                        return;
                    }
                    // A series whose first and last points fall on the same calendar day has no
                    // time span for rates, so the description is hidden.
                    if (Convert.ToDateTime(Utils.DateTimeToStr(currentMainLine.XValues[0])).ToString("MM/dd/yy") == Convert.ToDateTime(Utils.DateTimeToStr(currentMainLine.XValues[currentMainLine.XValues.Count - 1])).ToString("MM/dd/yy"))
                    {
                        rectangleTool.Active = false;
                        selectPoint = Point.Empty;
                        return;
                    }

                    // CalculateCAGR returns -999999 only for a null line. A zero start value or a
                    // zero time span gives a value that is not a finite number, and that value is
                    // formatted as it is.
                    double CAGR = CalculateCAGR(item, mLineDefenition.line);
                    double CUM = CalculateCUM(item, mLineDefenition.line);
                    // -999999 marks a rate that could not be computed and shows as an empty
                    // string. Both texts depend on the CAGR check.
                    string textCAGR = CAGR != -999999 ? CAGR.ToString("#0.00") + "%" : "";
                    string textCUM = CAGR != -999999 ? CUM.ToString("#0.00") + "%" : "";

                    int indSpaceInTitle = currentMainLine.Title.IndexOf(' ');
                    int indColonInTitle = currentMainLine.Title.IndexOf(':');
                    int indForCut = indColonInTitle != -1 ? indColonInTitle : indSpaceInTitle;
                    string cutTitle = indForCut == -1 ? currentMainLine.Title : currentMainLine.Title.Substring(0, indForCut);
                    rectangleTool.Text += (rectangleTool.Text == string.Empty ? "" : "\r\n") + String.Format(cutTitle + ":\r\n" + "  CAGR:{0}" + "\r\n" + "  CGR  :{1}", textCAGR, textCUM);
                    rectangleToolTop.Text += (rectangleToolTop.Text != string.Empty ? "\r\n" : "") + String.Format(cutTitle + ": " + "CAGR:{0} " + "CGR:{1}", textCAGR, textCUM);

                    if (pointsForLabel.Count == 1)
                    {
                        pointsForLabel.Clear();
                    }
                    if (addPointsToPoint)
                    {
                        pointsForLabel.VertAxis = currentMainLine.VertAxis;
                        addPointsToPoint = false;
                    }
                    pointsForLabel.Add(item.EndPos.X, item.EndPos.Y, rectangleToolTop.Text);
                }
            }
            colorText = holder.whoI == BaseHolderControl.whoIam.partOfReport || Settings.Default.CurrentBasePalette == "lightDefault" ? Color.Black : Color.FromArgb(90, 0, 0);
            // Reached only when the loop finishes without an early return. The label is then shown
            // even if no line was analysed and the series holds no point.
            pointsForLabel.Active = true;
        }
        /////////////////////////////////////////////////////
        /// <summary>
        /// init of context menu
        /// </summary>
        /// <param name="contextMenu"></param>
        /////////////////////////////////////////////////////
        public void InitContextMenu(ContextMenuStrip contextMenu)
        {
            // The menu is stored before the null check, so passing null sets contextMenuStrip to
            // null and adds nothing.
            contextMenuStrip = contextMenu;
            if (contextMenuStrip == null)
            {
                return;
            }
            ToolStripItem item = null;
            int itemInd = -1;
            int itemInd2 = -1;
            // Items are matched by display text. If the host has no item titled "Display Data",
            // the Trendlines menu and its separator are appended at the end instead.
            for (int i = 0; i < contextMenuStrip.Items.Count; i++)
            {
                item = contextMenuStrip.Items[i];
                if (item.Text == "Display Data")
                {
                    itemInd = contextMenuStrip.Items.IndexOf(item);
                    break;
                }
            }
            if (itemInd != -1)
            {
                // The Trendlines menu goes directly after "Display Data", with a separator after
                // it unless one already follows.
                contextMenuStrip.Items.Insert(itemInd + 1, drawingToolStripMenuItem);
                if (!(contextMenuStrip.Items[itemInd + 2] is ToolStripSeparator))
                {
                    contextMenuStrip.Items.Insert(itemInd + 2, toolStripSeparator5);
                }
            }
            else
            {
                // Without a Display Data anchor, the separator is added before the Trendlines
                // menu.
                contextMenuStrip.Items.Add(toolStripSeparator5);
                contextMenuStrip.Items.Add(drawingToolStripMenuItem);
            }

            for (int i = 0; i < contextMenuStrip.Items.Count; i++)
            {
                item = contextMenuStrip.Items[i];
                // The item titled Clipping is cast to ToolStripMenuItem below, so that entry must
                // be a menu item that can take drop-down children.
                if (item.Text == "Clipping")
                {
                    itemInd2 = contextMenuStrip.Items.IndexOf(item);
                    break;
                }
            }
            if (itemInd2 != -1)
            {
                ((ToolStripMenuItem)contextMenuStrip.Items[itemInd2]).DropDownItems.Add(clipDivOneToolStripMenuItem);
                ((ToolStripMenuItem)contextMenuStrip.Items[itemInd2]).DropDownItems.Add(clipDivTwoToolStripMenuItem);
            }
            if (mainToolBar != null)
            {
                // A new button is created on every call. Any earlier tool with the "Drawings" key
                // is removed before the new one is registered.
                ButtonTool drawingTool = null;
                drawingTool = new ButtonTool("Drawings");
                // An existing "Drawings" tool is removed first, because tool keys must be unique
                // in the toolbar manager.
                if (mainToolBar.Tools.Exists("Drawings"))
                {
                    ToolBase t = mainToolBar.Tools["Drawings"];
                    mainToolBar.Tools.Remove(t);
                }
                // The click handler is attached to this new instance only, so the button opens
                // this object's context menu.
                mainToolBar.Tools.Add(drawingTool);
                drawingTool.ToolClick += new ToolClickEventHandler(itemTool_ToolClick);
                drawingTool.SharedProps.AppearancesSmall.Appearance.Image = Resources.TrendLineRed;
                drawingTool.SharedProps.AppearancesSmall.AppearanceOnToolbar.Image = Resources.TrendLineRed;
                drawingTool.SharedProps.AppearancesLarge.Appearance.Image = Resources.TrendLineRed;
                drawingTool.SharedProps.AppearancesLarge.AppearanceOnToolbar.Image = Resources.TrendLineRed;

                // The new button takes the back colour of the first tool on the first toolbar.
                drawingTool.SharedProps.AppearancesSmall.Appearance.BackColor = mainToolBar.Toolbars[0].Tools[0].SharedProps.AppearancesSmall.Appearance.BackColor;
                drawingTool.SharedProps.AppearancesLarge.Appearance.BackColor = mainToolBar.Toolbars[0].Tools[0].SharedProps.AppearancesLarge.Appearance.BackColor;

                // The caption, tooltip and enabled state are set through the manager's keyed tool,
                // and the tooltip also through the local reference. Both refer to the tool just
                // added.
                mainToolBar.Tools["Drawings"].SharedProps.Caption = "Trendlines";
                drawingTool.SharedProps.ToolTipText = "Trendlines";
                mainToolBar.Tools["Drawings"].SharedProps.ToolTipText = "Trendlines";
                mainToolBar.Tools["Drawings"].SharedProps.Enabled = true;
                // The toolbar instance is added by key, after the shared tool is configured.
                mainToolBar.Toolbars[0].Tools.AddTool("Drawings");

            }
        }
        #endregion

        /// <summary>
        /// The toolbar button passes the context menu, the Drawings short-menu kind, the chart, the
        /// clicked tool and the holder to CommonFunctions.CalculateShortContMenuPosAndShow.
        /// </summary>
        private void itemTool_ToolClick(object sender, ToolClickEventArgs e)
        {
            ToolBase toolCaller = sender as ToolBase;
            CommonFunctions.CalculateShortContMenuPosAndShow(contextMenuStrip, BaseHolderControl.ShortMenu.Drawings, owner, toolCaller, holder);
        }

        /// <summary>
        /// Computes the annual compound growth rate between the points nearest the two ends of the
        /// drawn line. It works on a copy of the source line with the scale delta removed. A null
        /// line returns the -999999 marker.
        /// </summary>
        private double CalculateCAGR(LansaroDrawLineItem item, Line line)
        {
            if (line == null)
            {
                return -999999;
            }
            Line lineSource = line;
            Line lineCopy = new Line();
            for (int i = 0; i < lineSource.XValues.Count; i++)
            {
                // With a non-zero scale, the plotted values carry commonDeltaPanelOne +
                // standardDelta. Subtracting both recovers the real values before any rate is
                // computed.
                double yValue = (int)holder.GetScale() == 0 ? lineSource.YValues[i] : lineSource.YValues[i] - holder.commonDeltaPanelOne - holder.standardDelta;
                lineCopy.Add(lineSource.XValues[i], yValue);
            }

            double A = 0.0;
            double B = 0.0;

            // Unlike the other range methods, these indexes are not sorted. For a line drawn right
            // to left, x2 comes before x1, the span is negative and the exponent 1/exactYears is
            // negative too.
            int x1 = CommonFunctions.NearestPointDouble(lineCopy, item.StartPos.X);
            A = lineCopy.YValues[x1];

            int x2 = CommonFunctions.NearestPointDouble(lineCopy, item.EndPos.X);
            B = lineCopy.YValues[x2];

            // The span between the two snapped data points is measured, not the span between the
            // drawn ends.
            TimeSpan span = Utils.DateTime(lineCopy.XValues[x2]) - Utils.DateTime(lineCopy.XValues[x1]);
            double exactYears = (double)span.TotalDays / 365.0;
            // Years are taken as 365-day spans from the two nearest points. Example: A = 100, B =
            // 121 over 730 days gives exactYears = 2 and (1.21^0.5 - 1) * 100 = 10%. If A is zero
            // or exactYears is zero, the result is not a finite number.
            double result = (Math.Pow((B / A), (1 / exactYears)) - 1) * 100.0;

            return result;
        }

        /// <summary>
        /// Computes the cumulative return in percent between the two snapped ends of the drawn
        /// line, on a copy with the scale delta removed. A null line returns 0, while a NaN result
        /// returns -999999.
        /// </summary>
        private double CalculateCUM(LansaroDrawLineItem item, Line line)
        {
            if (line == null)
            {
                return 0;
            }
            Line lineSource = line;
            Line lineCopy = new Line();
            for (int i = 0; i < lineSource.XValues.Count; i++)
            {
                double yValue = (int)holder.GetScale() == 0 ? lineSource.YValues[i] : lineSource.YValues[i] - holder.commonDeltaPanelOne - holder.standardDelta;
                lineCopy.Add(lineSource.XValues[i], yValue);
            }

            // As in DisplayTrendDescription, the table is only a source of single-column rows that
            // are never added to it.
            DataTable dt = new DataTable();
            dt.Columns.Add("value");

            DataRow[] priceRowsArray = null;
            DataRow[] dateRowsArray = null;

            List<DataRow> lstDateRowsArray = new List<DataRow>();
            List<DataRow> lstPriceRowsArray = new List<DataRow>();

            int firstPoint = CommonFunctions.NearestPointDouble(lineCopy, item.StartPos.X);
            int secondPoint = CommonFunctions.NearestPointDouble(lineCopy, item.EndPos.X);

            int minPoint = Math.Min(firstPoint, secondPoint);
            int maxPoint = Math.Max(firstPoint, secondPoint);

            for (int j = maxPoint; j >= minPoint; j--)
            {
                DataRow drPrice = dt.NewRow();
                DataRow drDate = dt.NewRow();

                drPrice["value"] = lineCopy.YValues[j].ToString();
                drDate["value"] = Convert.ToDateTime(Utils.DateTimeToStr(lineCopy.XValues[j])).ToString("MM/dd/yy");

                lstPriceRowsArray.Add(drPrice);
                lstDateRowsArray.Add(drDate);
            }
            dateRowsArray = lstDateRowsArray.ToArray();
            priceRowsArray = lstPriceRowsArray.ToArray();
            
            KeyStatsCommonRequest.Frequency freq = CommonFunctions.GetIntervalScale(lineCopy);
            // The same date and price arrays are passed as both argument pairs, so the real and
            // adjusted data are identical here.
            double CumulativeReturn = CommonFunctions.CalculateCumulativeReturn(dateRowsArray, priceRowsArray, dateRowsArray, priceRowsArray, false);
            if (!double.IsNaN(CumulativeReturn))
            {
                // Example: a cumulative fraction of 0.25 is returned as 25.
                return CumulativeReturn*100; 
            }
            // NaN from the cumulative-return call is mapped to the -999999 marker used by the
            // caller.
            return -999999;
        }

        /// <summary>
        /// Computes the standard error of the mean over the points between the snapped ends, or
        /// over the whole line when item is null. The values have the scale delta removed. The
        /// result is NaN for a null line, for fewer than 2 points, when the deviation cannot be
        /// parsed, or when an exception occurs.
        /// </summary>
        private double CalculateStandardError(LansaroDrawLineItem item, Line line)
        {
            double S = double.NaN;
            if (line == null)
            {
                return double.NaN;
            }
            Line lineSource = line;
            Line lineCopy = new Line();

            int firstPoint = 0;
            // With no item, the whole series is used.
            int secondPoint = lineSource.XValues.Count - 1;
            // Both snapped indexes are sorted below, so the direction in which the line was drawn
            // does not matter here.
            if (item != null)
            {
                firstPoint = CommonFunctions.NearestPointDouble(lineSource, item.StartPos.X);
                secondPoint = CommonFunctions.NearestPointDouble(lineSource, item.EndPos.X);
            }

            int minPoint = Math.Min(firstPoint, secondPoint);
            int maxPoint = Math.Max(firstPoint, secondPoint);

            for (int i = 0; i < lineSource.XValues.Count; i++)
            {
                if (i >= minPoint && i <= maxPoint)
                {
                    double yValue = (int)holder.GetScale() == 0 ? lineSource.YValues[i] : lineSource.YValues[i] - holder.commonDeltaPanelOne - holder.standardDelta;
                    lineCopy.Add(lineSource.XValues[i], yValue);
                }
            }

            try
            {
                // Assigning Series changes the shared SeriesStats tool, so later readers must
                // assign their own series before using it.
                seriesStats.Series = lineCopy;
                // The statistics text is passed to CommonFunctions.TraceReport under the "Standard
                // Error" title before it is used here.
                CommonFunctions.TraceReport("Standard Error", seriesStats.Statistics);
                string statistics = string.Empty;
                statistics = seriesStats.Statistics;
                // Fewer than two points in range returns NaN without parsing the report.
                if (lineCopy.XValues.Count < 2)
                {
                    return S;
                }
                // Values are parsed from SeriesStats' text report, one "Label:\tvalue" per line.
                // Replacing the label with a 5-character prefix lets Substring(5) take the number.
                // Renaming the label text would leave the values at NaN.
                string[] curStatAr = statistics.Replace("\r\n", "\r").Split('\r');
                bool isPercent = lineSource.GetVertAxis.Labels.ValueFormat.IndexOf('%') != -1;

                string strValWrk = null; string strVal = null; double valStd;
                double stdDerv = double.NaN;
                for (int i = 0; i < curStatAr.Length; i++)
                {
                    if (curStatAr[i].IndexOf("Std. deviation:") != -1)
                    {
                        strValWrk = curStatAr[i].Replace("Std. deviation:\t", "std  ");
                        strVal = strValWrk.Substring(5).Trim();
                        valStd = 0.0;
                        if (Double.TryParse(strVal, out valStd))
                        {
                            stdDerv = valStd;
                            break;
                        }
                    }
                }
                // Standard error of the mean is the standard deviation divided by sqrt(n).
                // Example: std 2 with 16 points gives 0.5.
                S = stdDerv / Math.Pow(lineCopy.XValues.Count, 0.5);
                return S;
            }
            catch (Exception)
            {
                return S;
            }
        }

        /// <summary>
        /// Computes the root-mean-square residual of a straight least-squares fit over the points
        /// between the snapped ends, with the point index as X. The result is NaN for a null line,
        /// for fewer than 4 points, or when the fit has both A and B equal to zero. item must be
        /// non-null here, because its ends are read unconditionally.
        /// </summary>
        public double CalculateAdamsSandardError(LansaroDrawLineItem item, Line line)
        {
            Line lineCopy = new Line();
            double S = double.NaN;
            if (line == null)
            {
                return double.NaN;
            }
            Line lineSource = line;
            Axis axisLabels = lineSource.GetVertAxis;
            bool isPercent = axisLabels.Labels.ValueFormat.IndexOf('%') != -1;
            Line lineLog = new Line();
            // The ends are snapped on the source line and the points between them are copied with
            // the scale delta removed, in either drawing direction.
            int firstPoint = CommonFunctions.NearestPointDouble(lineSource, item.StartPos.X);
            int secondPoint = CommonFunctions.NearestPointDouble(lineSource, item.EndPos.X);

            int minPoint = Math.Min(firstPoint, secondPoint);
            int maxPoint = Math.Max(firstPoint, secondPoint);

            for (int i = 0; i < lineSource.XValues.Count; i++)
            {
                if (i >= minPoint && i <= maxPoint)
                {
                    double yValue = (int)holder.GetScale() == 0 ? lineSource.YValues[i] : lineSource.YValues[i] - holder.commonDeltaPanelOne - holder.standardDelta;
                    lineLog.Add(lineSource.XValues[i], yValue);
                }
            }

            double A = 0.0;
            double B = 0.0;
            double sumXY = 0.0;
            double sumX = 0.0;
            double sumX2 = 0.0;
            double sumY = 0.0;
            double sumY2 = 0.0;
            int length = 0;
            double YV = 0;
            double XV = 0;
            length = lineLog.XValues.Count;
            int n = length;
            // At least 4 points are needed, the same threshold that
            // CalculateAndDisplayLinearRegression uses.
            if (n >= 4)
            {
                for (length = 0; length < lineLog.XValues.Count; length++)
                {
                    YV = lineLog.YValues[length];
                    sumY += YV;
                    sumY2 += YV * YV;
                    // X is the position within the copied range (0, 1, 2 …), not the date value,
                    // so uneven date gaps do not affect the fit.
                    XV = length;
                    sumX += XV;
                    sumX2 += XV * XV;
                    YV = lineLog.YValues[length];
                    XV = length; ;
                    sumXY += XV * YV;
                }
                // Least squares with X = point index: B is the slope and A is the intercept.
                B = (sumXY - (sumX * sumY) / n) / (sumX2 - (sumX * sumX) / n);
                // Example: Y = 1, 3, 5, 7 gives sums X 6, X² 14, Y 16 and XY 34, so B = (34 − 24)
                // / (14 − 9) = 2 and A = (224 − 204) / (56 − 36) = 1, that is Y = 1 + 2X.
                A = ((sumX2 * sumY) - (sumX * sumXY)) / ((n * sumX2) - (sumX * sumX));

                // When A and B are both zero, for example for an all-zero range, S is left at NaN
                // instead of being computed as 0.
                if (B != 0 || A != 0)
                {
                    double stdErr = 0.0;
                    for (length = 0; length < lineLog.XValues.Count; length++)
                    {
                        YV = lineLog.YValues[length];
                        stdErr += (YV - A - B * length) * (YV - A - B * length);
                    }
                    // The sum is divided by n, not by n − 2. In the example above every residual
                    // is 0, so S is 0.
                    S = Math.Pow(stdErr / lineLog.XValues.Count, 0.5);
                }
            }
            return S;
        }


        #region regressionLine

        /// <summary>
        /// The selection is cleared before the item is removed. A null cast result, or an item that
        /// is not in Lines, removes nothing. The label point and the text boxes are left as they
        /// are.
        /// </summary>
        private void deleteSelectedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LansaroDrawLineItem item = null;
            if (drawLineFree.Selected != null)
            {
                item = drawLineFree.Selected as LansaroDrawLineItem;
                drawLineFree.Selected = null;
                // The check on IndexOf keeps Remove from running on an item the tool no longer
                // holds.
                if (drawLineFree.Lines.IndexOf(item) != -1)
                {
                    drawLineFree.Lines.Remove(item);
                }
            }
        }


        #endregion

        #region Drawings Membership
        /////////////////////////////////////////////////////////////////
        /// <summary>
        /// check context menu before opeaning
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /////////////////////////////////////////////////////////////////
        private void drawingToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // Hide/View and Delete All stay usable while hidden lines are stored, even with none
            // drawn.
            if (drawLineFree.Lines.Count == 0 && internalFreeLinesStorage == null)
            {
                hideViewAllToolStripMenuItem.Enabled = false;
            }
            else
            {
                hideViewAllToolStripMenuItem.Enabled = true;
            }
            if (drawLineFree.Lines.Count == 0 && internalFreeLinesStorage == null)
            {
                clearAllToolStripMenuItem.Enabled = false;
            }
            else
            {
                clearAllToolStripMenuItem.Enabled = true;
            }
            if (drawLineFree.Selected == null)
            {
                deleteSelectedToolStripMenuItem.Enabled = false;
            }
            else
            {
                deleteSelectedToolStripMenuItem.Enabled = true;
            }
            // The checks are derived from which band series are active, not from earlier clicks,
            // so the menu matches the chart after a restore or a hide.
            if (linePlus2.Active && lineMid.Active)
            {
                meanToolStripMenuItem2.Checked = true;
                medianToolStripMenuItem.Checked = false;
            }
            else
            {
                meanToolStripMenuItem2.Checked = false;
            }
            if (linePlus.Active && lineMid.Active)
            {
                meanToolStripMenuItem.Checked = true;
                medianToolStripMenuItem.Checked = false;
            }
            else
            {
                meanToolStripMenuItem.Checked = false;
            }
            // The centre line being active on its own is read as median mode, because both mean
            // modes also activate a ±SD pair.
            if (lineMid.Active && !linePlus.Active && !linePlus2.Active)
            {
                meanToolStripMenuItem2.Checked = false;
                meanToolStripMenuItem.Checked = false;
                medianToolStripMenuItem.Checked = true;
                return;
            }
            // With no band active, all three options are shown unchecked.
            if (!lineMid.Active && !linePlus.Active && !linePlus2.Active)
            {
                meanToolStripMenuItem2.Checked = false;
                meanToolStripMenuItem.Checked = false;
                medianToolStripMenuItem.Checked = false;
            }
        }

        /////////////////////////////////////////////////////////////////
        /// <summary>
        /// clears mean or/and median lines if flags are true; if no it just hides lines
        /// </summary>
        /// <param name="mean"></param>
        /// <param name="median"></param>
        /////////////////////////////////////////////////////////////////
        public void ClearMeanMedian(bool mean2, bool mean, bool median)
        {
            // Any true flag clears and deactivates all five band series, not only the named one.
            // The flags then decide only which menu checks are removed.
            if (mean2 || mean || median)
            {
                lineMinus2.Active = false;
                linePlus2.Active = false;
                lineMinus.Active = false;
                linePlus.Active = false;
                lineMid.Active = false;
                lineMinus2.Clear();
                linePlus2.Clear();
                lineMinus.Clear();
                linePlus.Clear();
                lineMid.Clear();
            }
            // A false flag leaves its check as it was, even though its lines were cleared above.
            if (mean2) { meanToolStripMenuItem2.Checked = false; }
            if (mean) { meanToolStripMenuItem.Checked = false; }
            if (median) { medianToolStripMenuItem.Checked = false; }

        }

        /////////////////////////////////////////////////////////////////
        /// <summary>
        /// hides all lines on the chart and store its xml presentation
        /// </summary>
        /////////////////////////////////////////////////////////////////
        public void HideAll()
        {
            // The Trendlines menu is disabled even when the call returns early because everything
            // is already hidden.
            drawingToolStripMenuItem.Enabled = false;
            // A second call must not overwrite the first snapshot or the restore flags.
            if (allWasHiden)
            {
                return;
            }
            // The snapshot must be taken before allWasHiden is set, because GetDescription returns
            // internalStorage once it is true.
            internalStorage = GetDescription();
            // Each restore flag is set only when its series is active, and flags that are already
            // true are never cleared here. ShowAfterHide and ClearDrawings reset them.
            if (lineMinus.Active)
            {
                minusLineRestore = true;
            }
            if (linePlus.Active)
            {
                plusLineRestore = true;
            }
            if (lineMinus2.Active)
            {
                minus2LineRestore = true;
            }
            if (linePlus2.Active)
            {
                plus2LineRestore = true;
            }
            if (lineMid.Active)
            {
                midLineRestore = true;
            }
            // For free lines, the tool's Active state is recorded, not whether any lines exist.
            if (drawLineFree.Active)
            {
                freeLinesRestore = true;
            }
            if (lineRegression.Active)
            {
                regretionLineRestore = true;
            }
            allWasHiden = true;
            lineMinus2.Active = false;
            linePlus2.Active = false;
            lineMinus.Active = false;
            linePlus.Active = false;
            lineMid.Active = false;
            drawLineFree.Active = false;
            lineRegression.Active = false;
            // The label series has no flag of its own. ShowAfterHide brings it back together with
            // the free lines.
            pointsForLabel.Active = false;
        }

        /////////////////////////////////////////////////////////////////
        /// <summary>
        /// restores all lines from stored xml presentation
        /// </summary>
        /////////////////////////////////////////////////////////////////
        public void ShowAfterHide()
        {
            // The menu is enabled again whichever restore path runs below.
            drawingToolStripMenuItem.Enabled = true;
            // With a snapshot, everything is rebuilt from the XML. Otherwise the individual flags
            // saved by HideAll are applied.
            if (allWasHiden && internalStorage != null && internalStorage.Length > 0)
            {
                // In the snapshot path, the bands and the regression come back through
                // RestoreFromDescription's recalculation from the stored menu checks, not through
                // the individual flags.
                drawLineFree.Active = true;
                RestoreFromDescription(internalStorage);
                internalStorage = null;

            }
            else
            {
                if (minus2LineRestore)
                {
                    lineMinus2.Active = true;
                }
                if (plus2LineRestore)
                {
                    linePlus2.Active = true;
                }
                if (minusLineRestore)
                {
                    lineMinus.Active = true;
                }
                if (plusLineRestore)
                {
                    linePlus.Active = true;
                }
                if (midLineRestore)
                {
                    lineMid.Active = true;
                }
                // If both SD pairs were restored, the ±1 block below runs last and leaves only the
                // ±1 option checked. FillStatisticMethod then redraws using the final checks.
                if (minus2LineRestore && plus2LineRestore)
                {
                    meanToolStripMenuItem2.Checked = true;
                    meanToolStripMenuItem.Checked = false;
                    medianToolStripMenuItem.Checked = false;
                    FillStatisticMethod();
                }
                if (minusLineRestore && plusLineRestore)
                {
                    meanToolStripMenuItem2.Checked = false;
                    meanToolStripMenuItem.Checked = true;
                    medianToolStripMenuItem.Checked = false;
                    FillStatisticMethod();
                }
                else if (midLineRestore)
                {
                    meanToolStripMenuItem2.Checked = false;
                    meanToolStripMenuItem.Checked = false;
                    medianToolStripMenuItem.Checked = true;
                    FillStatisticMethod();
                }
                // Free lines and their label point come back together.
                if (freeLinesRestore)
                {
                    drawLineFree.Active = true;
                    pointsForLabel.Active = true;
                }
                if (regretionLineRestore)
                {
                    lineRegression.Active = true;
                }
            }
            // All flags are reset so the next HideAll starts clean.
            allWasHiden = false;
            freeLinesRestore = false;
            minus2LineRestore = false;
            plus2LineRestore = false;
            minusLineRestore = false;
            plusLineRestore = false;
            midLineRestore = false;
            regretionLineRestore = false;


        }
        #endregion

        #region check box handlers

        /// <summary>
        /// A single menu item both starts and stops drawing.
        /// </summary>
        private void freeTrendLineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EnableDisableDrawFreeLines();
        }

        /// <summary>
        /// Turning drawing off also removes the label point and hides the label series. Turning it
        /// on first restores any stashed lines.
        /// </summary>
        private void EnableDisableDrawFreeLines()
        {
            if (drawLineFree.EnableDraw)
            {
                drawLineFree.EnableDraw = false;
                pointsForLabel.Active = false;
                pointsForLabel.Clear();
                freeTrendLineToolStripMenuItem.Text = "Draw Trendline";
            }
            else
            {
                drawLineFree.EnableDraw = true;
                freeTrendLineToolStripMenuItem.Text = "Stop Draw Trendline";
                // Starting to draw while the lines are hidden restores them first.
                if (hideViewAllToolStripMenuItem.Text == "View All")
                {
                    // HideViewAllFreeLines sees View All and restores the stashed lines, which
                    // renames the item back to Hide All.
                    HideViewAllFreeLines();
                }
            }
        }

        /// <summary>
        /// For a FundHistLevelModelRevenueHolder, its model panel is shown or hidden together with
        /// the regression.
        /// </summary>
        private void regressionLineTrendToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FundHistLevelModelRevenueHolder fH = holder as FundHistLevelModelRevenueHolder;
            if (regressionLineTrendToolStripMenuItem.Checked)
            {
                CalculateAndDisplayLinearRegression();
                if (fH != null)
                {
                    fH.DisplayCorrectPresentation();
                }
            }
            else
            {
                ClearRegressionLine();
                if (fH != null)
                {
                    fH.modelManageUserControl1.Visible = false;
                }
            }
        }

        /// <summary>
        /// Clears the regression series, hides the text box, forgets the anchor point and resets
        /// slope. Unchecking the menu item here also keeps GetDescription from saving a regression.
        /// </summary>
        public void ClearRegressionLine()
        {
            // Unchecks the menu too, so a saved description records no regression.
            regressionLineTrendToolStripMenuItem.Checked = false;
            lineRegression.Clear();
            lineRegression.Active = false;
            rectangleTool.Active = false;
            selectPoint = Point.Empty;
            // Only slope is reset. stdError keeps its last value until the next
            // CalculateStdErrorEx.
            slope = double.NaN;
        }
        #endregion

        #region clear functions

        private void clearAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ClearLines();
        }

        private void hideViewAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HideViewAllFreeLines();
        }

        /// <summary>
        /// Hides or restores the free lines according to the item text. It also runs when drawing
        /// starts while the item says View All.
        /// </summary>
        private void HideViewAllFreeLines()
        {
            // Reset first. HideFreeLines sets it back to true, and the restore path leaves it
            // false.
            allFreeLinesIsHided = false;
            if (hideViewAllToolStripMenuItem.Text == "Hide All")
            {
                HideFreeLines();
            }
            else
            {
                // This stops RestoreFromDescription from clearing the free lines that are already
                // on the chart before adding the stored ones.
                fromInternalMenu = true;
                // internalFreeLinesStorage may be null here. RestoreFromDescription then only
                // clears the handles and adds no lines.
                RestoreFromDescription(internalFreeLinesStorage);
                internalFreeLinesStorage = null;
                hideViewAllToolStripMenuItem.Text = "Hide All";
                allFreeLinesIsHided = false;
            }
            // Reset on both paths, so a later full restore clears the free lines again before
            // loading.
            fromInternalMenu = false;
        }

        /// <summary>
        /// Stashes the free lines as XML, removes them from the chart and switches drawing off. The
        /// menu texts are updated to match.
        /// </summary>
        private void HideFreeLines()
        {
            allFreeLinesIsHided = true;
            // The free lines must be serialised before ClearLines removes them.
            internalFreeLinesStorage = GetOnlyFreeLinesDescription();
            ClearLines();
            hideViewAllToolStripMenuItem.Text = "View All";
            // Drawing is switched off and the menu text is reset, so the draw state matches the
            // hidden lines.
            drawLineFree.EnableDraw = false;
            freeTrendLineToolStripMenuItem.Text = "Draw Trendline";
        }

        /// <summary>
        /// Clearing the selection removes the handles. The text box is hidden and the anchor point
        /// is reset, which also makes owner_MouseMove clear the handles on every move from then on.
        /// </summary>
        public void ClearHandles()
        {
            drawLineFree.Selected = null;
            rectangleTool.Active = false;
            selectPoint = Point.Empty;
        }

        /// <summary>
        /// Runs the current state through XML to recompute everything against the current data: the
        /// regression, the bands and the free-line labels.
        /// </summary>
        public void RefreshAllDrawings()
        {
            internalStorage = GetDescription();
            RestoreFromDescription(internalStorage);
            internalStorage = null;
        }

        /// <summary>
        /// Called when a line has been drawn. It always ends by clearing the handles, so a new line
        /// is never left selected.
        /// </summary>
        void drawLineFree_NewLine(DrawLine sender)
        {
            LansaroDrawLineItem item = sender.Selected as LansaroDrawLineItem;
            // An existing ZrsDrawLineItem only ends the draw and is deselected.
            if (item != null)
            {
                sender.Selected = null;
            }
            else
            {
                // A selection that is not a ZrsDrawLineItem is rebuilt as one. All earlier free
                // lines are then removed, so only the newest line is kept.
                LansaroDrawLineItem l = new LansaroDrawLineItem(drawLineFree);
                // The ends are copied from the tool's plain selection, and the labels are computed
                // before the old lines are removed.
                l.EndPos = sender.Selected.EndPos;
                l.StartPos = sender.Selected.StartPos;
                l.typeOfDrawLine = LansaroDrawLineItem.TypeOfDrawLine.free;
                DisplayTrendDescription(l);

                drawLineFree.Lines.Clear();
                sender.Lines.Clear();


                drawLineFree.Lines.Add(l);
                drawLineFree.Selected = null;
            }
            // Runs on both paths.
            ClearHandles();
        }
        #endregion

        #region Regression Line

        /// <summary>
        /// Picks the line that the regression, the bands and the clipping analyse. It returns null
        /// when mainLines is empty or no line qualifies, and every caller in this class checks for
        /// null.
        /// </summary>
        private Line GetMainLine()
        {
            Line mainLine = null;
            int countWhichActive = 0;
            foreach (MainLineDrawings mLineDefenition in mainLines)
            {
                if (mLineDefenition.line.Active)
                {
                    countWhichActive++;
                }
            }

            foreach (MainLineDrawings mLineDefenition in mainLines)
            {
                // && binds before ||, so any line qualifies in a technical-analysis holder.
                // Otherwise the line must be active and either technical-enabled or the only
                // active line. The first match wins.
                if (mLineDefenition.line.Active && (mLineDefenition.enableTechnical || countWhichActive == 1) || holder is TechnicalAnalisisHolder)
                {
                    mainLine = mLineDefenition.line;
                    break;
                }
            }
            return mainLine;
        }

        /// <summary>
        /// Uses the same test as the price branch of DisplayTrendDescription. It returns true when
        /// a price line with a cell name is active, or when any such line exists in a
        /// technical-analysis holder.
        /// </summary>
        private bool MainLineIsPrice()
        {
            bool itIsPrice = false;
            foreach (MainLineDrawings mLineDefenition in mainLines)
            {
                if (mLineDefenition.itIsPrice && mLineDefenition.cellName != string.Empty)
                {
                    if (mLineDefenition.line.Active || holder is TechnicalAnalisisHolder)
                    {
                        itIsPrice = true;
                        break;
                    }
                }
            }
            return itIsPrice;
        }

        /// <summary>
        /// Replaces the regression parameters with TA-Lib's values over the whole series. Each
        /// parameter is updated only when its call succeeds.
        /// </summary>
        private void CorrectParamsLinearRegression(Line line, ref double B, ref double A)
        {
            int startIdx = 0;
            int endIdx = line.YValues.Count - 1;
            // The raw Y values of the log series are passed directly.
            double[] inReal = line.YValues.Value;
            int inRealLength = line.YValues.Count;
            int outBegIdx = 0;
            int outNbElement = 0;
            double[] outReal = new double[line.YValues.Count];

            // inRealLength is passed as the time-period argument, so a single window covers all n
            // points and outReal[0] holds the fit over the whole series.
            Core.RetCode retCode = Core.LinearRegIntercept(startIdx, endIdx, inReal, inRealLength, out outBegIdx, out outNbElement, outReal);
            if (retCode == Core.RetCode.Success)
            {
                A = outReal[0];
            }

            // The same output buffer is reused. The intercept has already been copied out before
            // this call overwrites it.
            retCode = Core.LinearRegSlope(startIdx, endIdx, inReal, inRealLength, out outBegIdx, out outNbElement, outReal);
            if (retCode == Core.RetCode.Success)
            {
                B = outReal[0];
            }
        }

        /// <summary>
        /// Returns display text. The scale delta is removed first, values are shown with up to two
        /// decimals, and percent values are multiplied by 100 without a % sign. Example: 0.1234 on
        /// a percent axis at scale 0 gives "12.34".
        /// </summary>
        private string FormatValueByState(double value, bool isPercent)
        {
            double v = value;
            // The delta is removed when the scale is non-zero. Percent values are multiplied by
            // 100 for display.
            v = (int)holder.GetScale() == 0 ? v : v - holder.commonDeltaPanelOne - holder.standardDelta;
            if (!isPercent)
            {

                // "#0.##" writes 5 as "5" and 5.678 as "5.68".
                return v.ToString("#0.##");
            }
            return string.Format("{0}", (v * 100.0).ToString("#0.##"));
        }



        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// calculates and draws linear regression
        /// </summary>
        /////////////////////////////////////////////////////////////////////////
        public void CalculateAndDisplayLinearRegression()
        {
            // The old result is cleared first, so any early return leaves the regression hidden
            // and empty.
            lineRegression.Active = false;
            lineRegression.Clear();

            currentMainLine = GetMainLine();
            if (currentMainLine == null)
            {
                regressionLineTrendToolStripMenuItem.Checked = false;
                return;
            }

            // The exponential trend is bound to the source line's chart. The plain TrendFunction
            // is used for the fit and for the error, and it stays attached when the scale is 0.
            Steema.TeeChart.Functions.ExpTrendFunction expFunc = new Steema.TeeChart.Functions.ExpTrendFunction(currentMainLine.Chart);
            Steema.TeeChart.Functions.TrendFunction expFunc2 = new TrendFunction();

            Line lineSource = currentMainLine;
            Axis axisLabels = lineSource.GetVertAxis;
            lineRegression.VertAxis = lineSource.VertAxis;
            // A '%' in the axis value format marks the data as fractions. Those values are shifted
            // by 1 below before the log is taken.
            bool isPercent = axisLabels.Labels.ValueFormat.IndexOf('%') != -1;

            Line mainLineOrig = new Line();
            Line lineLog = new Line();

            string[] strYValues = new string[lineSource.XValues.Count];
            for (int i = 0; i < lineSource.XValues.Count; i++)
            {
                double yValue = (int)holder.GetScale() == 0 ? lineSource.YValues[i] : lineSource.YValues[i] - holder.commonDeltaPanelOne - holder.standardDelta;
                if (isPercent)
                {
                    // On a percent axis the values are fractions, so 1 is added to turn them into
                    // growth factors before taking the log. Example: 0.05 becomes 1.05.
                    yValue += 1;
                }
                strYValues[i] = yValue.ToString("#0.##") + "\t" +
                                 Convert.ToDateTime(Utils.DateTimeToStr(lineSource.XValues[i])).ToString("MM/dd/yy");
            }

            string[] strYValuesLog = new string[lineSource.XValues.Count];
            for (int i = 0; i < lineSource.XValues.Count; i++)
            {
                double yValue = (int)holder.GetScale() == 0 ? lineSource.YValues[i] : lineSource.YValues[i] - holder.commonDeltaPanelOne - holder.standardDelta;
                if (isPercent)
                {
                    yValue += 1;
                }
                double yValueLog = (int)holder.GetScale() == 0 ? Math.Log(yValue) : Math.Log(yValue);

                // A zero or negative value gives -Infinity or NaN from Math.Log and is skipped.
                // lineLog can therefore be shorter than the source, and its index, not its date,
                // is the regression X.
                if (!double.IsNaN(yValueLog) && !double.IsInfinity(yValueLog))
                {
                    lineLog.Add(lineSource.XValues[i], yValueLog);
                    strYValuesLog[i] = yValueLog.ToString("#0.##") + "\t" +
                                 Convert.ToDateTime(Utils.DateTimeToStr(lineSource.XValues[i])).ToString("MM/dd/yy");
                }

                // mainLineOrig receives every raw point, unshifted, including points that were
                // left out of lineLog.
                mainLineOrig.Add(lineSource.XValues[i], lineSource.YValues[i]);
            }

            double B = 0.0;
            double A = 0.0;
            double sumXY = 0.0;
            double sumX = 0.0;
            double sumX2 = 0.0;
            double sumY = 0.0;
            double sumY2 = 0.0;
            int length = 0;
            double YV = 0;
            double XV = 0;
            length = lineLog.XValues.Count;
            int n = length;
            // Fewer than 4 usable log points leaves the regression hidden and its menu item
            // unchecked (see the end of the method).
            if (n >= 4)
            {
                for (length = 0; length < lineLog.XValues.Count; length++)
                {
                    YV = lineLog.YValues[length];
                    sumY += YV;
                    sumY2 += YV * YV;
                    XV = length;
                    sumX += XV;
                    sumX2 += XV * XV;
                    YV = lineLog.YValues[length];
                    XV = length; ;
                    sumXY += XV * YV;
                }
                // This is the closed-form least-squares fit of ln(value) against the point index,
                // with the same formulas as CalculateAdamsSandardError. B is the log growth per
                // data point.
                B = (sumXY - (sumX * sumY) / n) / (sumX2 - (sumX * sumX) / n);
                A = ((sumX2 * sumY) - (sumX * sumXY)) / ((n * sumX2) - (sumX * sumX));


                // The TA-Lib results replace the closed-form A and B only when each call returns
                // Success. Otherwise the values computed above stay.
                CorrectParamsLinearRegression(lineLog, ref B, ref A);

                if (B != 0 || A != 0)
                {
                    // The frequency of lineLog sets the number of compounding periods per year. A
                    // frequency not listed in the switch keeps 1.
                    KeyStatsCommonRequest.Frequency intervalFreq = CommonFunctions.GetIntervalScale(lineLog);
                    int compoundingPeriodPerYear = 1;
                    switch (intervalFreq)
                    {
                        case KeyStatsCommonRequest.Frequency.daily:
                            // Daily data compounds over 260 periods a year.
                            compoundingPeriodPerYear = 260;
                            break;
                        case KeyStatsCommonRequest.Frequency.weekly:
                            compoundingPeriodPerYear = 52;
                            break;
                        case KeyStatsCommonRequest.Frequency.monthly:
                            compoundingPeriodPerYear = 12;
                            break;
                        case KeyStatsCommonRequest.Frequency.quarterly:
                            compoundingPeriodPerYear = 4;
                            break;
                        case KeyStatsCommonRequest.Frequency.annual:
                            compoundingPeriodPerYear = 1;
                            break;
                    }


                    // B is the slope of ln(value) per data point, so exp(B) - 1 is the growth per
                    // period, compounded over the periods in a year. Example: daily data with B =
                    // 0.001 gives exp(B) - 1 ≈ 0.0010005, and 1.0010005^260 - 1 ≈ 0.297, shown as
                    // 29.7%.
                    slope = (Math.Pow(1 + (Math.Exp(B) - 1), compoundingPeriodPerYear) - 1) * 100.0;
                }

                // The regression is fitted to the unshifted source values, not to lineLog.
                lineRegression.DataSource = mainLineOrig;
                lineRegression.Function = expFunc2;
                // This must run after Function is assigned, because it reads the points the trend
                // function generated on lineRegression.
                CalculateStdErrorEx(mainLineOrig);

                // A non-zero scale (shifted values) uses the exponential trend. Scale 0 keeps the
                // straight trend function.
                if ((int)holder.GetScale() == 0)
                {
                    lineRegression.Function = expFunc2;
                }
                else
                {
                    lineRegression.Function = expFunc;
                }
                Color rgColor = holder.whoI == BaseHolderControl.whoIam.partOfReport || Settings.Default.CurrentBasePalette == "lightDefault" ? Settings.Default.ovMeanMedianRegTrendColor : Settings.Default.ovMeanMedianRegTrendColor;
                Color rgColorText = holder.whoI == BaseHolderControl.whoIam.partOfReport || Settings.Default.CurrentBasePalette == "lightDefault" ? Color.Black : Color.FromArgb(90, 0, 0);
                // DrawEvery = 2 shows every second mark. The slope text and a blank are then added
                // as the series labels.
                lineRegression.Marks.Visible = true;
                lineRegression.Marks.Font.Brush.Color = rgColorText;
                lineRegression.Marks.Font.Name = "Arial";
                lineRegression.Color = rgColor;
                lineRegression.Marks.DrawEvery = 2;
                if (!double.IsNaN(slope))
                {
                    // Example: slope 29.7 and error 1.41 are shown as "Slope: 29.70%  SE: 1.41".
                    lineRegression.Labels.Add(string.Format("Slope: {0}%  SE: {1}", slope.ToString("#0.00"), stdError.ToString("#0.00")));
                }
                else
                {
                    lineRegression.Labels.Add(string.Format("Slope: N/A  SE: {0}", stdError.ToString("#0.00")));
                }
                lineRegression.Labels.Add(' ');
                lineRegression.Active = true;
                // The menu is checked here as well, so calls from code or from a restore keep the
                // menu and GetDescription in step.
                regressionLineTrendToolStripMenuItem.Checked = true;
                return;
            }
            // Reached only when fewer than 4 points have a finite log.
            lineRegression.Active = false;
            regressionLineTrendToolStripMenuItem.Checked = false;
        }

        /// <summary>
        /// Measures how far the raw points lie from the drawn regression. It extends the straight
        /// line through lineRegression's first two generated points to every source X and stores
        /// the result in the stdError field.
        /// </summary>
        private void CalculateStdErrorEx(Line lineSource)
        {
            double[] yvalCalc = new double[lineSource.XValues.Count];
            // The slope is in chart X units (date values) and comes from the first two points the
            // trend function produced. It therefore needs lineRegression to already hold at least
            // two computed points.
            double slope = (lineRegression.YValues[1] - lineRegression.YValues[0]) / (lineRegression.XValues[1] - lineRegression.XValues[0]);
            for (int i = 0; i < lineSource.XValues.Count; i++)
            {
                // The local slope hides the field of the same name, so the annualised slope is not
                // changed here. Example: regression points (0, 10) and (2, 14) give a local slope
                // of 2, so a source point at X 1 is predicted as 12.
                yvalCalc[i] = slope * (lineSource.XValues[i] - lineRegression.XValues[0]) + lineRegression.YValues[0];
            }
            double sum = 0.0;
            for (int j = 0; j < lineSource.XValues.Count; j++)
            {
                sum = sum + Math.Abs(lineSource.YValues[j] - yvalCalc[j]);
            }
            // This is the square root of the mean absolute residual against the drawn regression
            // line. Example: residuals 1 and -3 give sum 4, 4 / 2 = 2 and sqrt(2) ≈ 1.41.
            stdError = Math.Sqrt(sum / lineSource.XValues.Count);
        }

        #endregion

        #region Membership XML

        /////////////////////////////////////////////////////////////////////
        /// <summary>
        /// gets description of all drawings including free!!! drawlines
        /// </summary>
        /// <returns></returns>
        /////////////////////////////////////////////////////////////////////
        public string GetDescription()
        {
            // While everything is hidden, the snapshot is returned, because the menu states have
            // been cleared.
            if (allWasHiden)
            {
                return internalStorage;
            }
            // With free lines inactive but a snapshot stored, the snapshot is returned instead of
            // the live state.
            if (!drawLineFree.Active && internalStorage != null && internalStorage.Length != 0)
            {
                return internalStorage;
            }
            // Nothing active returns an empty string, which restore treats as nothing to load.
            if (regressionLineTrendToolStripMenuItem.Checked || drawLineFree.Lines.Count != 0 || meanToolStripMenuItem2.Checked || meanToolStripMenuItem.Checked || medianToolStripMenuItem.Checked)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("<ZrsDrawings>");
                // bool formatting writes True or False. RestoreFromDescription compares these
                // exact strings.
                sb.AppendFormat("<LineRegression>{0}</LineRegression>", regressionLineTrendToolStripMenuItem.Checked);
                // Hidden free lines are written from their stored XML with its root removed, and
                // flagged so restore hides them again.
                if (allFreeLinesIsHided && internalFreeLinesStorage != null)
                {
                    string internalFreeLinesStorageNoRoot = internalFreeLinesStorage.Replace("<ZrsDrawings>", "").Replace("</ZrsDrawings>", "");
                    sb.Append(internalFreeLinesStorageNoRoot);
                    sb.AppendFormat("<allFreeLinesIsHided>{0}</allFreeLinesIsHided>", true);
                }
                else
                {
                    // LineFree holds the free-line tool's own description as inner XML.
                    sb.AppendFormat("<LineFree>{0}</LineFree>", drawLineFree.GetDescription());
                    sb.AppendFormat("<allFreeLinesIsHided>{0}</allFreeLinesIsHided>", false);
                }
                // Example for a state with only a regression:
                // <ZrsDrawings><LineRegression>True</LineRegression><LineFree>…</LineFree><allFreeLinesIsHided>False</allFreeLinesIsHided><mean>False</mean><mean2>False</mean2><median>False</median></ZrsDrawings>.
                sb.AppendFormat("<mean>{0}</mean>", meanToolStripMenuItem.Checked);
                sb.AppendFormat("<mean2>{0}</mean2>", meanToolStripMenuItem2.Checked);
                sb.AppendFormat("<median>{0}</median>", medianToolStripMenuItem.Checked);
                sb.Append("</ZrsDrawings>");
                return sb.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Writes only the free lines, under the same root element, so RestoreFromDescription can
        /// read the result. It returns the stash while free lines are inactive, and an empty string
        /// when no lines exist.
        /// </summary>
        public string GetOnlyFreeLinesDescription()
        {
            if (!drawLineFree.Active && internalFreeLinesStorage != null && internalFreeLinesStorage.Length != 0)
            {
                return internalFreeLinesStorage;
            }
            if (drawLineFree.Lines.Count != 0)
            {
                StringBuilder sb = new StringBuilder();

                sb.Append("<ZrsDrawings>");
                sb.AppendFormat("<LineFree>{0}</LineFree>", drawLineFree.GetDescription());
                sb.Append("</ZrsDrawings>");

                return sb.ToString();
            }
            return string.Empty;
        }

        /////////////////////////////////////////////////////////////////////
        /// <summary>
        /// restores all drawings including free!!! drawlines
        /// </summary>
        /// <param name="description"></param>
        /////////////////////////////////////////////////////////////////////
        public void RestoreFromDescription(string description)
        {
            if (!fromInternalMenu)
            {
                // A full restore starts from an empty set of free lines.
                drawLineFree.Lines.Clear();
            }
            if (description != null && description.Trim().Length > 0)
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    // No resolver is set, so external references in the stored XML are not
                    // fetched.
                    doc.XmlResolver = null;
                    doc.LoadXml(description);
                    // Every element is optional. A missing or empty node leaves the related state
                    // unchanged.
                    XmlNode node = doc.SelectSingleNode("ZrsDrawings/LineRegression");
                    if (node != null && node.InnerXml.Trim().Length > 0)
                    {
                        // Any non-empty value other than "False" recalculates the regression.
                        if (node.InnerXml.Trim() != "False")
                        {
                            // The regression is recalculated from the current data rather than
                            // read back, so only its on or off state is stored.
                            CalculateAndDisplayLinearRegression();
                        }
                        else
                        {
                            regressionLineTrendToolStripMenuItem.Checked = false;
                        }
                    }

                    node = doc.SelectSingleNode("ZrsDrawings/LineFree");
                    if (node != null && node.InnerXml.Trim().Length > 0)
                    {
                        // Free lines are rebuilt before the hidden flag is read, so HideFreeLines
                        // can serialise and stash them again when the flag is True.
                        drawLineFree.RestoreFromDescription(node.InnerXml.Trim());
                    }

                    node = doc.SelectSingleNode("ZrsDrawings/allFreeLinesIsHided");
                    if (node != null && node.InnerXml.Trim().Length > 0)
                    {
                        // The flag is reset before the test. HideFreeLines sets it to true again
                        // only for a True value.
                        allFreeLinesIsHided = false;
                        if (node.InnerXml.Trim() == "True")
                        {
                            HideFreeLines();
                        }
                    }
                    node = doc.SelectSingleNode("ZrsDrawings/mean");
                    if (node != null && node.InnerXml.Trim().Length > 0)
                    {
                        if (node.InnerXml.Trim() == "True")
                        {
                            meanToolStripMenuItem.Checked = (true);
                        }
                        else
                        {
                            meanToolStripMenuItem.Checked = (false);
                        }
                    }
                    node = doc.SelectSingleNode("ZrsDrawings/mean2");
                    if (node != null && node.InnerXml.Trim().Length > 0)
                    {
                        if (node.InnerXml.Trim() == "True")
                        {
                            meanToolStripMenuItem2.Checked = (true);
                        }
                        else
                        {
                            meanToolStripMenuItem2.Checked = (false);
                        }
                    }
                    // Mean bands are filled after both mean flags are read. The median is handled
                    // after, and then returns early in FillStatisticsInfo.
                    if (meanToolStripMenuItem2.Checked || meanToolStripMenuItem.Checked)
                    {
                        FillStatisticMethod();
                    }

                    node = doc.SelectSingleNode("ZrsDrawings/median");
                    if (node != null && node.InnerXml.Trim().Length > 0)
                    {
                        if (node.InnerXml.Trim() == "True")
                        {
                            medianToolStripMenuItem.Checked = (true);
                            FillStatisticMethod();
                        }
                        else
                        {
                            medianToolStripMenuItem.Checked = (false);
                        }
                    }
                    // The rate labels are rebuilt for every restored free line.
                    for (int i = 0; i < drawLineFree.Lines.Count; i++)
                    {
                        DisplayTrendDescription(drawLineFree.Lines[i] as LansaroDrawLineItem);
                    }
                }
                catch (Exception)
                {
                    // Malformed XML drops all free lines rather than leaving part of them.
                    drawLineFree.Lines.Clear();
                }
            }
            // Runs after every restore, including an empty description and a failed parse.
            ClearHandles();
        }

        /// <summary>
        /// Recomputes the regression only if its menu item is checked. FillStatisticMethod always
        /// runs and rebuilds the bands from the current menu checks and data.
        /// </summary>
        public void RefreshRegressionAndStatictic()
        {
            if (regressionLineTrendToolStripMenuItem.Checked)
            {
                CalculateAndDisplayLinearRegression();
            }
            FillStatisticMethod();
        }
        #endregion

        #region Clear
        /////////////////////////////////////////////////////////////////////
        /// <summary>
        /// clears all drawings after price exchange
        /// </summary>
        /////////////////////////////////////////////////////////////////////
        public void ClearDrawings()
        {
            // Removes the free lines and their label. The lines below then clear the stashes, the
            // regression, the bands and the hide state.
            ClearLines();
            // After a data change, stored snapshots are dropped so old drawings are not restored
            // onto new data.
            internalStorage = null;
            internalFreeLinesStorage = null;
            // ClearRegressionLine and ClearMeanMedian also uncheck their menu items, so
            // GetDescription returns an empty string until something new is drawn.
            ClearRegressionLine();
            ClearMeanMedian(true, true, true);
            freeLinesRestore = false;
            minus2LineRestore = false;
            plus2LineRestore = false;
            minusLineRestore = false;
            plusLineRestore = false;
            midLineRestore = false;
            regretionLineRestore = false;
            allWasHiden = false;
            // Free lines are left active and empty so drawing can resume.
            drawLineFree.Active = true;
            // The label series is hidden and emptied because no free line remains to label.
            pointsForLabel.Active = false;
            pointsForLabel.Clear();
        }
        /////////////////////////////////////////////////////////////////////
        /// <summary>
        /// clears all drawings on the chart (including free!!! drawlines)
        /// </summary>
        /////////////////////////////////////////////////////////////////////
        private void ClearLines()
        {
            // Removes the free lines, the selection and the label but leaves the regression and
            // the bands. internalFreeLinesStorage is not touched, so stashed lines remain.
            drawLineFree.Lines.Clear();
            drawLineFree.Selected = null;
            rectangleTool.Active = false;
            rectangleToolTop.Active = false;
            pointsForLabel.Clear();
            selectPoint = Point.Empty;
        }
        /////////////////////////////////////////////////////////////////////
        /// <summary>
        /// refreshes handles of selected line after scaling
        /// </summary>
        /////////////////////////////////////////////////////////////////////
        public void RefreshHandles()
        {
            // Nothing happens without a selected LansaroDrawLineItem.
            if (drawLineFree.Selected != null)
            {
                LansaroDrawLineItem item = drawLineFree.Selected as LansaroDrawLineItem;
                if (item != null)
                {
                    item.DrawHandles();
                }
            }
        }
        #endregion

        #region Statistics

        private void meanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // CheckOnClick has already toggled Checked. Turning mean on clears the median; turning
            // it off clears the mean bands.
            if (meanToolStripMenuItem.Checked)
            {
                ClearMeanMedian(false, false, true);
            }
            else
            {
                ClearMeanMedian(false, true, false);
            }
            // FillStatisticMethod reads all three checks again, so the bands match the menu after
            // the toggle.
            FillStatisticMethod();
        }

        /// <summary>
        /// Same pattern as the ±1 option. Unchecking clears all bands, and FillStatisticMethod then
        /// redraws whichever mean option is still checked.
        /// </summary>
        private void meanToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (meanToolStripMenuItem2.Checked)
            {
                ClearMeanMedian(false, false, true);
            }
            else
            {
                ClearMeanMedian(true, false, false);
            }
            FillStatisticMethod();
        }


        /// <summary>
        /// Turning the median off clears all bands and removes only its own check.
        /// </summary>
        private void medianToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Turning the median on clears both mean options.
            if (medianToolStripMenuItem.Checked)
            {
                ClearMeanMedian(true, true, false);
            }
            else
            {
                ClearMeanMedian(false, false, true);
            }
            FillStatisticMethod();
        }

        #endregion

        #region Clipping

        private void clipDivOneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This uses the main chart line. Both bounds are NaN when no usable line or statistics
            // exist.
            double[] values = GetClipArray(null, true);
            // Both clipping options pass 1 as the third argument; only the bounds differ. The NaN
            // bounds from GetClipArray are passed on as they are.
            holder.SetCliping(values[0], values[1], 1);
        }

        private void clipDivTwoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            double[] values = GetClipArray(null, false);
            holder.SetCliping(values[0], values[1], 1);
        }

        /// <summary>
        /// Returns [low, high] as the average minus and plus one or two standard deviations. These
        /// come from the main line's non-negative, in-range points with the scale delta removed.
        /// lineGeneral is used only when GetMainLine finds no line.
        /// </summary>
        public double[] GetClipArray(Line lineGeneral, bool StDev1)
        {
            double[] values = new double[] { double.NaN, double.NaN };
            currentMainLine = GetMainLine();

            // Both NaN values are returned when there is neither a main line nor a fallback.
            if (currentMainLine == null && lineGeneral == null)
            {
                return values;
            }
            if (currentMainLine == null && lineGeneral != null)
            {
                currentMainLine = lineGeneral;
            }
            Line lineMainNoEmpties = new Line();
            ActionDescription action = holder.mainForm.executeManager.GetActionByKey(holder.mainForm.executeManager.currentExecuteElementInd);
            for (int i = 0; i < currentMainLine.XValues.Count; i++)
            {
                // Only non-negative points inside the current vertical axis range count toward the
                // statistics, so zoom changes the mean and the bands.
                if (currentMainLine.YValues[i] >= 0 && currentMainLine.YValues[i] <= currentMainLine.GetVertAxis.Maximum && currentMainLine.YValues[i] >= currentMainLine.GetVertAxis.Minimum)
                {
                    lineMainNoEmpties.Add(currentMainLine.XValues[i], currentMainLine.YValues[i]);
                }
            }

            if ((int)holder.GetScale() != 0)
            {
                UpdateLineByDelta(lineMainNoEmpties, -holder.commonDeltaPanelOne, -holder.standardDelta);
            }
            // Clipping needs more than two points in range. Otherwise both bounds stay NaN.
            if (lineMainNoEmpties.XValues.Count <= 2)
            {
                return values;
            }
            // The shared SeriesStats tool is pointed at the filtered copy. An exception while
            // reading the statistics returns both values as NaN.
            seriesStats.Series = lineMainNoEmpties;
            string statistics = string.Empty;
            try
            {
                statistics = seriesStats.Statistics;
            }
            catch (Exception)
            {
                return values;
            }
            // The original line supplies the axis format and the filtered copy supplies the point
            // count.
            values = CalculateStdDrv(currentMainLine, lineMainNoEmpties, statistics, StDev1);
            return values;
        }

        /// <summary>
        /// Reads Average and Std. deviation from the SeriesStats text with the same label-to-prefix
        /// parsing as CalculateStandardError. Both results are NaN when either value is missing or
        /// when fewer than 2 points exist.
        /// </summary>
        public static double[] CalculateStdDrv(Line lineOrig, Line line, string stat, bool StdDiv1)
        {
            double[] result = new double[] { double.NaN, double.NaN };
            if (line.XValues.Count < 2)
            {
                return result;
            }
            string[] curStatAr = stat.Replace("\r\n", "\r").Split('\r');
            bool isPercent = lineOrig.GetVertAxis.Labels.ValueFormat.IndexOf('%') != -1;

            string strValWrk = null; string strVal = null; double valAv;
            double average = double.NaN;
            double stdDerv = double.NaN;
            for (int i = 0; i < curStatAr.Length; i++)
            {
                if (curStatAr[i].IndexOf("Average:") != -1)
                {
                    // "AV   " is five characters, so Substring(5) starts at the number.
                    strValWrk = curStatAr[i].Replace("Average:\t", "AV   ");
                    strVal = strValWrk.Substring(5).Trim();
                    valAv = 0.0;
                    if (Double.TryParse(strVal, out valAv))
                    {
                        average = valAv;
                    }
                }
                else if (curStatAr[i].IndexOf("Std. deviation:") != -1)
                {
                    strValWrk = curStatAr[i].Replace("Std. deviation:\t", "std  ");
                    strVal = strValWrk.Substring(5).Trim();
                    valAv = 0.0;
                    if (Double.TryParse(strVal, out valAv))
                    {
                        stdDerv = valAv;
                    }
                }
            }
            // With the mean and deviation parsed, the bounds are symmetric around the average.
            if (!double.IsNaN(average) && !double.IsNaN(stdDerv))
            {
                if (StdDiv1)
                {
                    // Example: average 10 with std 2 gives 8 to 12 for one deviation and 6 to 14
                    // for two.
                    result[0] = average - stdDerv;
                    result[1] = average + stdDerv;
                }
                else
                {
                    result[0] = average - 2.0 * stdDerv;
                    result[1] = average + 2.0 * stdDerv;
                }
            }
            return result;
        }

        /// <summary>
        /// Filters the main line the same way as GetClipArray and aligns the five bands to its
        /// vertical axis and to the top axis. It then passes the statistics text and the three menu
        /// checks to FillStatisticsInfo. Exceptions are reported through
        /// CommonFunctions.ExceptionReport and are not thrown.
        /// </summary>
        public void FillStatisticMethod()
        {
            try
            {
                currentMainLine = GetMainLine();
                if (currentMainLine == null)
                {
                    return;
                }
                Line lineMainNoEmpties = new Line();
                ActionDescription action = holder.mainForm.executeManager.GetActionByKey(holder.mainForm.executeManager.currentExecuteElementInd);
                for (int i = 0; i < currentMainLine.XValues.Count; i++)
                {
                    if (currentMainLine.YValues[i] >= 0 && currentMainLine.YValues[i] <= currentMainLine.GetVertAxis.Maximum && currentMainLine.YValues[i] >= currentMainLine.GetVertAxis.Minimum)
                    {
                        lineMainNoEmpties.Add(currentMainLine.XValues[i], currentMainLine.YValues[i]);
                    }
                }

                if ((int)holder.GetScale() != 0)
                {
                    UpdateLineByDelta(lineMainNoEmpties, -holder.commonDeltaPanelOne, -holder.standardDelta);
                }

                // The bands use the top horizontal axis while the source keeps its own. The
                // vertical axis is copied so that band values line up with the source values.
                linePlus2.HorizAxis = HorizontalAxis.Top;
                linePlus2.VertAxis = currentMainLine.VertAxis;
                linePlus.HorizAxis = HorizontalAxis.Top;
                linePlus.VertAxis = currentMainLine.VertAxis;
                lineMid.HorizAxis = HorizontalAxis.Top;
                lineMid.VertAxis = currentMainLine.VertAxis;
                lineMinus.HorizAxis = HorizontalAxis.Top;
                lineMinus.VertAxis = currentMainLine.VertAxis;
                lineMinus2.HorizAxis = HorizontalAxis.Top;
                lineMinus2.VertAxis = currentMainLine.VertAxis;

                // The bands have already been cleared by earlier calls; one point or none leaves
                // them empty.
                if (lineMainNoEmpties.XValues.Count <= 1)
                {
                    return;
                }
                seriesStats.Series = lineMainNoEmpties;
                string statistics = string.Empty;
                try
                {
                    statistics = seriesStats.Statistics;
                }
                catch (Exception)
                {
                    return;
                }
                // The filtered copy supplies the values, and currentMainLine supplies the axis
                // format for percent detection.
                FillStatisticsInfo(currentMainLine, lineMainNoEmpties, statistics, meanToolStripMenuItem2.Checked, meanToolStripMenuItem.Checked, medianToolStripMenuItem.Checked, linePlus2, linePlus, lineMid, lineMinus, lineMinus2);
            }
            catch (Exception e)
            {
                CommonFunctions.ExceptionReport(e, "Zrs Drawings Fill Statistic Method");
            }
        }

        /// <summary>
        /// Adds the sum of both deltas to every Y value in place. A null or empty series is left
        /// unchanged. Example: deltas 5 and 1 turn 10 into 16, and −5 and −1 turn 16 back into 10.
        /// </summary>
        protected void UpdateLineByDelta(Steema.TeeChart.Styles.Series line, double lineDelta, double additionalDelta)
        {
            if (line != null && line.YValues.Count > 0)
            {
                int i = 0;
                for (i = 0; i < line.YValues.Count; i++)
                {
                    // A positive delta moves real values back into the shifted plotting space. A
                    // negative delta (see GetClipArray) removes the shift.
                    line.YValues[i] += (lineDelta + additionalDelta);
                }
            }
        }

        /// <summary>
        /// Draws the median line or the mean ±SD bands as horizontal two-point lines from the first
        /// to the last X of the filtered line, with the label on the last point. All five series
        /// are cleared and deactivated first, so only the chosen mode is shown.
        /// </summary>
        private void FillStatisticsInfo(Line lineOrig, Line line, string stat, bool showMean2, bool showMean, bool showMedian, Line linePlusSD2, Line linePlusSD, Line lineMean, Line lineMinusSD, Line lineMinusSD2)
        {
            lineMinusSD2.Clear();
            linePlusSD2.Clear();
            lineMinusSD.Clear();
            linePlusSD.Clear();
            lineMean.Clear();

            linePlusSD2.Active = false;
            linePlusSD.Active = false;
            lineMean.Active = false;
            lineMinusSD.Active = false;
            lineMinusSD2.Active = false;


            if (line.XValues.Count < 2)
            {
                return;
            }
            string[] curStatAr = stat.Replace("\r\n", "\r").Split('\r');
            bool isPercent = lineOrig.GetVertAxis.Labels.ValueFormat.IndexOf('%') != -1;

            string strValWrk = null; string strVal = null; double valAv = 0.0;
            double average = double.NaN;
            double median = double.NaN;
            double stdDerv = double.NaN;
            for (int i = 0; i < curStatAr.Length; i++)
            {
                // The median is computed whenever the report contains a Median line, even when
                // only a mean option is requested.
                if (curStatAr[i].IndexOf("Median:") != -1)
                {
                    valAv = 0.0;
                    strValWrk = curStatAr[i].Replace("Median:\t", "MD   ");
                    // The median comes from CommonFunctions.GetMedian on the filtered line, not
                    // from the report text.
                    CommonFunctions.GetMedian(line, ref valAv);
                    median = valAv;
                }
                else if (showMean2 || showMean)
                {
                    // Average and deviation are parsed only when a mean option is on. Otherwise
                    // both stay NaN and the mean block below is skipped.
                    if (curStatAr[i].IndexOf("Average:") != -1)
                    {
                        strValWrk = curStatAr[i].Replace("Average:\t", "AV   ");
                        strVal = strValWrk.Substring(5).Trim();
                        valAv = 0.0;
                        if (Double.TryParse(strVal, out valAv))
                        {
                            average = valAv;
                        }
                    }
                    if (curStatAr[i].IndexOf("Std. deviation:") != -1)
                    {
                        strValWrk = curStatAr[i].Replace("Std. deviation:\t", "std  ");
                        strVal = strValWrk.Substring(5).Trim();
                        valAv = 0.0;
                        if (Double.TryParse(strVal, out valAv))
                        {
                            stdDerv = valAv;
                        }
                    }
                }
            }

            Color color = holder.whoI == BaseHolderControl.whoIam.partOfReport || Settings.Default.CurrentBasePalette == "lightDefault" ? Settings.Default.ovMeanMedianRegTrendColor : Settings.Default.ovMeanMedianRegTrendColor;
            Color colorText = holder.whoI == BaseHolderControl.whoIam.partOfReport || Settings.Default.CurrentBasePalette == "lightDefault" ? Color.Black : Color.FromArgb(90, 0, 0);
            linePlusSD2.Marks.Visible = true;
            linePlusSD2.Marks.Font.Brush.Color = colorText;
            linePlusSD2.Marks.Font.Bold = true;
            linePlusSD2.Marks.Font.Name = "Arial";
            linePlusSD2.Color = color;

            linePlusSD.Marks.Visible = true;
            linePlusSD.Marks.Font.Brush.Color = colorText;
            linePlusSD.Marks.Font.Bold = true;
            linePlusSD.Marks.Font.Name = "Arial";
            linePlusSD.Color = color;

            lineMean.Marks.Visible = true;
            lineMean.Marks.Font.Brush.Color = colorText;
            lineMean.Marks.Font.Bold = true;
            lineMean.Marks.Font.Name = "Arial";
            lineMean.Color = color;

            lineMinusSD.Marks.Visible = true;
            lineMinusSD.Marks.Font.Brush.Color = colorText;
            lineMinusSD.Marks.Font.Bold = true;
            lineMinusSD.Marks.Font.Name = "Arial";
            lineMinusSD.Color = color;

            lineMinusSD2.Marks.Visible = true;
            lineMinusSD2.Marks.Font.Brush.Color = colorText;
            lineMinusSD2.Marks.Font.Bold = true;
            lineMinusSD2.Marks.Font.Name = "Arial";
            lineMinusSD2.Color = color;

            // Leaves room on the top axis for the marks drawn at the last X value.
            owner.Axes.Top.MaximumOffset = 35;
            DateTime lastXValue = Utils.DateTime(line.XValues[line.XValues.Count - 1]);
            if (showMedian)
            {
                // Only the label value is scaled for percent. The plotted points use the median
                // unchanged.
                if (isPercent)
                {
                    valAv *= 100.0;
                }
                // Labels under 100 in magnitude keep two decimals. Larger ones are rounded to
                // whole numbers, for example 12.34 versus 1234.
                if (Math.Abs(valAv) < 100)
                {
                    // Example: 12.345 is shown as "12.35" and 1234.5 as "1234", or "1235" if the
                    // value rounds up.
                    strVal = valAv.ToString("#0.00");
                }
                else
                {
                    strVal = valAv.ToString("#0");
                }
                if (isPercent)
                {
                    strVal = strVal + "%";
                }

                // Two points at the same Y form a horizontal line. The first point gets a blank
                // mark, so text shows only at the right end.
                lineMean.Add(line.XValues[0], median, " ");
                lineMean.Add(lastXValue, median, "MD " + strVal);

                // With a scale, the line is shifted back into plotting space so that it overlays
                // the shifted source line.
                if ((int)holder.GetScale() != 0)
                {
                    UpdateLineByDelta(lineMean, holder.commonDeltaPanelOne, holder.standardDelta);
                    // After shifting back, a band whose lowest value is not above 0.0001 stays
                    // hidden.
                    lineMean.Active = lineMean.YValues.Minimum > 0.0001 ? true : false;
                }
                else
                {
                    lineMean.Active = true;
                }
                // The median returns before the mean bands are built, so median and mean lines
                // never show together.
                return;
            }
            // The mean bands are drawn only when a mean option is on and both statistics were
            // parsed. Otherwise every band stays cleared and inactive.
            if ((showMean2 || showMean) && !double.IsNaN(average) && !double.IsNaN(stdDerv))
            {
                if (isPercent)
                {
                    average *= 100.0;
                    stdDerv *= 100.0;
                }
                string strAv = null;
                string strLav = null;
                string strLav2 = null;
                string strHav = null;
                string strHav2 = null;
                // Example: average 10 and deviation 2 give the labels "MN  10.00", "+2SD  14.00",
                // "+1SD  12.00", "-1SD  8.00" and "-2SD  6.00". On a percent axis, 0.05 and 0.01
                // give "MN  5.00%" and "+2SD  7.00%".
                if (Math.Abs(average) < 100)
                {
                    strVal = "MN  " + average.ToString("#0.00");
                }
                else
                {
                    strVal = "MN  " + average.ToString("#0");
                }
                if (isPercent)
                {
                    strVal = strVal + "%";
                }
                strAv = strVal;
                //
                if (Math.Abs(average + 2.0 * stdDerv) < 100)
                {
                    strVal = "+2SD  " + (average + 2.0 * stdDerv).ToString("#0.00");
                }
                else
                {
                    strVal = "+2SD  " + (average + 2.0 * stdDerv).ToString("#0");
                }
                if (isPercent)
                {
                    strVal = strVal + "%";
                }
                strHav2 = strVal;
                //
                if (Math.Abs(average + stdDerv) < 100)
                {
                    strVal = "+1SD  " + (average + stdDerv).ToString("#0.00");
                }
                else
                {
                    strVal = "+1SD  " + (average + stdDerv).ToString("#0");
                }
                if (isPercent)
                {
                    strVal = strVal + "%";
                }
                strHav = strVal;
                //
                if (Math.Abs(average - stdDerv) < 100)
                {
                    strVal = "-1SD  " + (average - stdDerv).ToString("#0.00");
                }
                else
                {
                    strVal = "-1SD  " + (average - stdDerv).ToString("#0");
                }
                if (isPercent)
                {
                    strVal = strVal + "%";
                }
                strLav = strVal;
                //
                if (Math.Abs(average - 2.0 * stdDerv) < 100)
                {
                    strVal = "-2SD  " + (average - 2.0 * stdDerv).ToString("#0.00");
                }
                else
                {
                    strVal = "-2SD  " + (average - 2.0 * stdDerv).ToString("#0");
                }
                if (isPercent)
                {
                    strVal = strVal + "%";
                }
                strLav2 = strVal;
                // 
                if (isPercent)
                {
                    // Values were scaled by 100 only for the label text. The plotted points use
                    // the original fractional values.
                    average /= 100.0;
                    stdDerv /= 100.0;
                }
                // 
                linePlusSD2.Add(line.XValues[0], average + 2.0 * stdDerv, " ");
                linePlusSD2.Add(lastXValue, average + 2.0 * stdDerv, strHav2);

                linePlusSD.Add(line.XValues[0], average + stdDerv, " ");
                linePlusSD.Add(lastXValue, average + stdDerv, strHav);               

                lineMean.Add(line.XValues[0], average, " ");
                lineMean.Add(lastXValue, average, strAv);

                lineMinusSD.Add(line.XValues[0], average - stdDerv, " ");
                lineMinusSD.Add(lastXValue, average - stdDerv, strLav);

                lineMinusSD2.Add(line.XValues[0], average - 2.0 * stdDerv, " ");
                lineMinusSD2.Add(lastXValue, average - 2.0 * stdDerv, strLav2);

                // With a scale, the bands are shifted into plotting space so that they overlay the
                // shifted source line.
                if ((int)holder.GetScale() != 0)
                {
                    UpdateLineByDelta(linePlusSD, holder.commonDeltaPanelOne, holder.standardDelta);
                    UpdateLineByDelta(lineMean, holder.commonDeltaPanelOne, holder.standardDelta);
                    UpdateLineByDelta(lineMinusSD, holder.commonDeltaPanelOne, holder.standardDelta);
                    UpdateLineByDelta(linePlusSD2, holder.commonDeltaPanelOne, holder.standardDelta);
                    UpdateLineByDelta(lineMinusSD2, holder.commonDeltaPanelOne, holder.standardDelta);
                    // Each band is shown only if its shifted values stay above 0.0001 and its menu
                    // option is on. The mean line shows for either mean option.
                    linePlusSD2.Active = linePlusSD2.YValues.Minimum > 0.0001 ? showMean2 : false;
                    linePlusSD.Active = linePlusSD.YValues.Minimum > 0.0001 ? showMean : false;
                    lineMean.Active = lineMean.YValues.Minimum > 0.0001 && (showMean || showMean2) ? true : false;
                    lineMinusSD.Active = lineMinusSD.YValues.Minimum > 0.0001 ? showMean : false;
                    lineMinusSD2.Active = lineMinusSD2.YValues.Minimum > 0.0001 ? showMean2 : false;
                }
                else
                {
                    // Without a scale, every requested band is shown, including bands at zero or
                    // negative levels.
                    linePlusSD2.Active = showMean2;
                    linePlusSD.Active = showMean;
                    lineMean.Active = showMean || showMean2;
                    lineMinusSD.Active = showMean;
                    lineMinusSD2.Active = showMean2;
                }

                
            }
        }
        /// <summary>
        /// Can only switch lineMean on, never off, so a caller must clear Active beforehand if the
        /// median may fall outside the axis range. median must be in the same units as the vertical
        /// axis.
        /// </summary>
        private static void SetVisibleOnMedianLine(Line line, Line lineMean, double median)
        {
            // Visible when the axis has no range yet or the median lies strictly inside it.
            if ((line.GetVertAxis.Maximum == 0 && line.GetVertAxis.Minimum == 0) || (line.GetVertAxis.Minimum < median && line.GetVertAxis.Maximum > median))
            {
                lineMean.Active = true;
            }
        }
        #endregion
    }
}
