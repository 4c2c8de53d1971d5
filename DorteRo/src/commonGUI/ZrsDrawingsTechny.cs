/*
 * Adds chart overlays to a TeeChart price chart and keeps their state: free-hand trendlines, a
 * log-fit regression line, mean/±1 and ±2 standard-deviation bands, and a median line. InitTools
 * builds the drawing tool, an info rectangle, a tooltip, six Line series and the context-menu
 * items, and wires their events. InitContextMenu must then be called to attach the items to the
 * host's menu and toolbar. User actions call FillStatisticMethod,
 * CalculateAndDisplayLinearRegression or DisplayTrendDescription, which read the active series
 * chosen by GetMainLine. The overlay state is saved to and restored from an XML string through
 * GetDescription and RestoreFromDescription, which HideAll, ShowAfterHide and the free-line
 * hide/view toggle reuse as their storage format.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Steema.TeeChart;
using Steema.TeeChart.Tools;
using System.Windows.Forms;
using Steema.TeeChart.Styles;
using System.Drawing;
using DorteRo.commonManagement;
using System.Xml;
using TicTacTec.TA.Library;
using DorteRo.BaseControls;
using Infragistics.Win.UltraWinToolbars;
using DorteRo.PriceActions.Technical;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.Properties;
using DorteRo.PriceActions.FundamentalHistory;

namespace DorteRo.commonGUI
{
    /// <summary>
    /// Owns the overlay series and tools it adds to one chart. It takes its data from the chart
    /// series registered in mainLines, and from the holder's scale, delta offsets and
    /// price/dividend lookups.
    /// </summary>
    public class ZrsDrawingsTechny
    {
        /// <summary>
        /// Drawing tool for user trendlines. Its Lines collection holds ZrsDrawLineItemTechny items
        /// after drawLineFree_NewLine swaps in the subclass, and
        /// GetDescription/RestoreFromDescription serialise that collection.
        /// </summary>
        public LansaroDrawLine drawLineFree;
        /// <summary>
        /// Floating info box that shows return figures for the selected trendline.
        /// DisplayTrendDescription positions it at the mouse, and ClearHandles, ClearLines and the
        /// regression tooltip switch it off.
        /// </summary>
        private RectangleTool rectangleTool;

        /// <summary>
        /// Five band series, top to bottom: mean+2SD, mean+1SD, mean or median, mean-1SD and
        /// mean-2SD. FillStatisticsInfo gives each one two points spanning the first to the last
        /// date.
        /// </summary>
        public Line linePlus2;
        public Line linePlus;
        public Line lineMid;
        public Line lineMinus;
        public Line lineMinus2;
        /// <summary>
        /// Chart-computed trend line. CalculateAndDisplayLinearRegression sets its data source and
        /// uses a TeeChart trend function or an exponential trend function, depending on whether
        /// the axis is logarithmic.
        /// </summary>
        public Line lineRegression;

        /// <summary>
        /// Series the overlays are measured against. Each entry flags whether it is a price line
        /// with a cell name, which changes how DisplayTrendDescription computes returns, and
        /// whether it is preferred for technical overlays.
        /// </summary>
        public List<MainLineDrawingsTechny> mainLines = new List<MainLineDrawingsTechny>();
        public ToolTip toolTipInfo;

        private bool enableRegressionLine = true;
        private bool enableFreeTrendLine = true;

        //for determine show tooltip or not
        public Point selectPoint = Point.Empty;

        //for statistics
        private SeriesStats seriesStats;

        /// <summary>
        /// Series most recently chosen for a calculation. Several methods overwrite it, so its
        /// value is only meaningful right after the method that set it.
        /// </summary>
        private Line currentMainLine;
        /// <summary>
        /// Annualised growth in percent from the last regression fit. It is NaN until a fit
        /// succeeds and is reset to NaN by ClearRegressionLine, so the regression tooltip shows
        /// "Slope: N/A".
        /// </summary>
        private Double slope = double.NaN;
        private TChart owner;

        public ContextMenuStrip contextMenuStrip;

        public BaseHolderControl holder;
        public UltraToolbarsManager mainToolBar;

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
        private ToolStripSeparator toolStripSeparator5;
        public ToolStripMenuItem meanToolStripMenuItem2;
        public ToolStripMenuItem meanToolStripMenuItem;
        public ToolStripMenuItem medianToolStripMenuItem;

        /// <summary>
        /// XML snapshot of all overlays. HideAll and RefreshAllDrawings store it here.
        /// GetDescription returns it instead of live state while everything is hidden, or while the
        /// free-line tool is inactive and the snapshot is non-empty.
        /// </summary>
        public string internalStorage = null;
        /// <summary>
        /// XML holding only the free lines, saved by HideFreeLines while they are hidden with "Hide
        /// All". A non-null value keeps the Hide/Delete All menu items enabled, and
        /// HideViewAllFreeLines restores from it.
        /// </summary>
        private string internalFreeLinesStorage = null;

        /// <summary>
        /// Which overlays were active when HideAll ran. ShowAfterHide uses these flags only when no
        /// snapshot string is available, then resets all of them to false.
        /// </summary>
        private bool freeLinesRestore = false;
        private bool minus2LineRestore = false;
        private bool plus2LineRestore = false;
        private bool minusLineRestore = false;
        private bool plusLineRestore = false;
        private bool midLineRestore = false;
        private bool regretionLineRestore = false;

        /// <summary>
        /// True between HideAll and ShowAfterHide. It makes HideAll a no-op on repeat calls and
        /// makes GetDescription return the stored snapshot.
        /// </summary>
        public bool allWasHiden = false;

        /// <summary>
        /// Set only while HideViewAllFreeLines restores hidden free lines, so
        /// RestoreFromDescription adds to the free-line collection instead of clearing it first.
        /// </summary>
        private bool fromInternalMenu = false;
        /// <summary>
        /// True while free lines are hidden through the "Hide All" menu item. GetDescription then
        /// writes the cached free-line XML instead of the live, now empty, collection.
        /// </summary>
        private bool allFreeLinesIsHided = false;

        /// <summary>
        /// The holder and toolbar must be stored before InitTools, because InitTools reads
        /// holder.whoI and hands the holder to the drawing tool. The context menu is not attached
        /// until InitContextMenu is called.
        /// </summary>
        public ZrsDrawingsTechny(TChart chart, BaseHolderControl in_holder, UltraToolbarsManager in_mainToolBar)
        {
            owner = chart;
            owner.MouseMove += new MouseEventHandler(owner_MouseMove);
            holder = in_holder;
            mainToolBar = in_mainToolBar;

            InitTools();
        }

        /// <summary>
        /// Dismisses the info box and selection handles once the pointer strays from where the box
        /// was opened. Screen coordinates are compared, not the event's client coordinates.
        /// Example: box opened at (100,100) and cursor now at (121,100) gives a horizontal distance
        /// of 21, which is over 20, so ClearHandles runs; at (115,110) nothing happens.
        /// </summary>
        private void owner_MouseMove(object sender, MouseEventArgs e)
        {
            // handle big mouse moves
            Point CurrentMousePosition = Control.MousePosition;
            if (selectPoint == Point.Empty ||
                Math.Abs(CurrentMousePosition.X - selectPoint.X) > 20 ||
                Math.Abs(CurrentMousePosition.Y - selectPoint.Y) > 20)
            {
                ClearHandles();
            }
        }
        
        /// <summary>
        /// Builds every chart object and menu item once. The series and tools are added to the
        /// chart here, but all are inactive or invisible until a menu action or a restore turns
        /// them on.
        /// </summary>
        private void InitTools()
        {
            // Both branches of the condition read the same ovMeanMedianRegTrendColor setting, so
            // every overlay starts in that one color whatever the palette or holder type.
            var BaseColorDefault = holder.whoI == BaseHolderControl.whoIam.partOfReport || Settings.Default.CurrentBasePalette == "lightDefault" ? (Color)Settings.Default["ovMeanMedianRegTrendColor"] : (Color)Settings.Default["ovMeanMedianRegTrendColor"];
            
            #region drawLineFree
            //set lineFree for drawings
            drawLineFree = new LansaroDrawLine();
            drawLineFree.holder = holder;
            // Drawing starts disabled. Only EnableDisableDrawFreeLines, from the "Draw Trendline"
            // menu item, lets mouse drags create new lines.
            drawLineFree.EnableDraw = false;
            drawLineFree.Pen.Color = BaseColorDefault; 
            drawLineFree.Pen.Width = 2;
            drawLineFree.Style = DrawLineStyle.Line;
            // NewLine swaps the tool's plain line item for a ZrsDrawLineItemTechny. Select,
            // DragLine and DraggedLine redraw the handles and the return box for the selected
            // line.
            drawLineFree.NewLine += new DrawLineEventHandler(drawLineFree_NewLine);
            drawLineFree.Select += new DrawLineEventHandler(drawLineFree_Select);
            drawLineFree.DragLine += new DrawLineEventHandler(drawLineFree_DragLine);
            drawLineFree.DraggedLine += new DrawLineEventHandler(drawLineFree_DraggedLine);
            #endregion

            #region rectangle tool init
            rectangleTool = new RectangleTool();
                
            // The box stays inactive until a trendline is selected. Its text here is only initial
            // content that DisplayTrendDescription replaces.
            rectangleTool.Active = false;
            selectPoint = Point.Empty;
            rectangleTool.AutoSize = true;
            rectangleTool.Callout.ArrowHead = ArrowHeadStyles.None;
            rectangleTool.Callout.ArrowHeadDirection = ArrowHeadDirection.Down;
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
            rectangleTool.Shape.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            rectangleTool.Shape.CustomPosition = true;
            rectangleTool.Shape.Font.Shadow.Brush.Visible = false;
            rectangleTool.Shape.Left = 10;
            rectangleTool.Shape.Lines = new string[] {
                "CAGR:",
                "CGR:"};
            rectangleTool.Shape.Right = 50;
            rectangleTool.Shape.Shadow.Visible = false;
            rectangleTool.Shape.Top = 10;
            rectangleTool.Text = "CAGR:\r\nCGR:";
            rectangleTool.Top = 10;
            // Drag and resize are off and positions are in pixels, so Left/Top can be set directly
            // from the mouse position converted to chart client coordinates.
            rectangleTool.AllowDrag = false;
            rectangleTool.AllowResize = false;
            rectangleTool.PositionUnits = PositionUnits.Pixels;

            owner.Tools.Add(drawLineFree);
            owner.Tools.Add(rectangleTool);
            // Set inactive again after being added to the chart's Tools collection, so it does not
            // show until DisplayTrendDescription activates it.
            rectangleTool.Active = false;

            toolTipInfo = new ToolTip();
            toolTipInfo.AutomaticDelay = 5;
            toolTipInfo.AutoPopDelay = 20000;
            toolTipInfo.BackColor = Color.White;
            toolTipInfo.InitialDelay = 5;
            // OwnerDraw routes painting to toolTipInfo_Draw and CommonFunctions.DrawToolTip. The
            // short delays make the regression slope tip appear almost as soon as the pointer
            // enters the line.
            toolTipInfo.OwnerDraw = true;
            toolTipInfo.ReshowDelay = 1;
            toolTipInfo.UseAnimation = false;
            toolTipInfo.UseFading = false;
            toolTipInfo.Draw += new DrawToolTipEventHandler(toolTipInfo_Draw);
            toolTipInfo.Popup += new PopupEventHandler(toolTipInfo_Popup);
            selectPoint = Point.Empty;
            #endregion

            #region create lines

            linePlus2 = new Line();
            linePlus = new Line();
            lineMid = new Line();
            lineMinus = new Line();
            lineMinus2 = new Line();
            lineRegression = new Line();
            seriesStats = new SeriesStats();

            //for first line +Dev2
            linePlus2.Brush.Color = BaseColorDefault;
            linePlus2.Gradient.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(255)))));
            linePlus2.Gradient.MiddleColor = System.Drawing.Color.Empty;
            linePlus2.Gradient.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            linePlus2.Color = BaseColorDefault;
            linePlus2.ColorEach = false;
            // The custom axes are placeholders. FillStatisticMethod reassigns all five band series
            // to the top horizontal axis and the main series' vertical axis before it plots them.
            linePlus2.HorizAxis = HorizontalAxis.Custom;
            linePlus2.LinePen.Color = BaseColorDefault;
            linePlus2.Marks.Arrow.Visible = false;
            linePlus2.Marks.ArrowLength = 2;
            linePlus2.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            linePlus2.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            linePlus2.Marks.Bevel.StringColorOne = "FFFFFFFF";
            linePlus2.Marks.Bevel.StringColorTwo = "FF808080";
            linePlus2.Marks.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            linePlus2.Marks.Brush.Gradient.Transparency = 50;
            linePlus2.Marks.Font.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            linePlus2.Marks.Pen.Visible = false;
            linePlus2.Marks.Shadow.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            linePlus2.Marks.Shadow.Brush.Gradient.Transparency = 50;
            linePlus2.Marks.ShapeStyle = Steema.TeeChart.Drawing.TextShapeStyle.RoundRectangle;
            linePlus2.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            linePlus2.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            linePlus2.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            linePlus2.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            linePlus2.Marks.Symbol.Pen.Visible = false;
            linePlus2.Marks.Visible = true;
            linePlus2.Pointer.Brush.Gradient.Transparency = 100;
            linePlus2.Pointer.HorizSize = 1;
            linePlus2.Pointer.Pen.Color = BaseColorDefault;
            linePlus2.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
            linePlus2.Pointer.VertSize = 1;
            linePlus2.ShowInLegend = false;
            // The band series differ only in their titles; the color, marks and pointer settings
            // in each block are the same. The median also uses lineMid, the "Mean" series.
            linePlus2.Title = "PlusSD2";
            linePlus2.VertAxis = VerticalAxis.Custom;
            linePlus2.Visible = false;
            linePlus2.XValues.DataMember = "X";
            linePlus2.XValues.DateTime = true;
            linePlus2.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            linePlus2.YValues.DataMember = "Y";

            //for second line +Dev
            linePlus.Brush.Color = BaseColorDefault;
            linePlus.Gradient.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(255)))));
            linePlus.Gradient.MiddleColor = System.Drawing.Color.Empty;
            linePlus.Gradient.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            linePlus.Color = BaseColorDefault;
            linePlus.ColorEach = false;
            linePlus.HorizAxis = HorizontalAxis.Custom;
            linePlus.LinePen.Color = BaseColorDefault;
            linePlus.Marks.Arrow.Visible = false;
            linePlus.Marks.ArrowLength = 2;
            linePlus.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            linePlus.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            linePlus.Marks.Bevel.StringColorOne = "FFFFFFFF";
            linePlus.Marks.Bevel.StringColorTwo = "FF808080";
            linePlus.Marks.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            linePlus.Marks.Brush.Gradient.Transparency = 50;
            linePlus.Marks.Font.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            linePlus.Marks.Pen.Visible = false;
            linePlus.Marks.Shadow.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            linePlus.Marks.Shadow.Brush.Gradient.Transparency = 50;
            linePlus.Marks.ShapeStyle = Steema.TeeChart.Drawing.TextShapeStyle.RoundRectangle;
            linePlus.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            linePlus.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            linePlus.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            linePlus.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            linePlus.Marks.Symbol.Pen.Visible = false;
            linePlus.Marks.Visible = true;
            linePlus.Pointer.Brush.Gradient.Transparency = 100;
            linePlus.Pointer.HorizSize = 1;
            linePlus.Pointer.Pen.Color = BaseColorDefault;
            linePlus.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
            linePlus.Pointer.VertSize = 1;
            linePlus.ShowInLegend = false;
            linePlus.Title = "PlusSD";
            linePlus.VertAxis = VerticalAxis.Custom;
            linePlus.Visible = false;
            linePlus.XValues.DataMember = "X";
            linePlus.XValues.DateTime = true;
            linePlus.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            linePlus.YValues.DataMember = "Y";

            //for third line Mean
            lineMid.Brush.Color = BaseColorDefault;
            lineMid.Gradient.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(255)))));
            lineMid.Gradient.MiddleColor = System.Drawing.Color.Empty;
            lineMid.Gradient.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            lineMid.Color = BaseColorDefault;
            lineMid.ColorEach = false;
            lineMid.HorizAxis = HorizontalAxis.Custom;
            lineMid.LinePen.Color = BaseColorDefault;
            lineMid.Marks.Arrow.Visible = false;
            lineMid.Marks.ArrowLength = 2;
            lineMid.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            lineMid.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            lineMid.Marks.Bevel.StringColorOne = "FFFFFFFF";
            lineMid.Marks.Bevel.StringColorTwo = "FF808080";
            lineMid.Marks.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            lineMid.Marks.Brush.Gradient.Transparency = 50;
            lineMid.Marks.Font.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            lineMid.Marks.Pen.Visible = false;
            lineMid.Marks.Shadow.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            lineMid.Marks.Shadow.Brush.Gradient.Transparency = 50;
            lineMid.Marks.ShapeStyle = Steema.TeeChart.Drawing.TextShapeStyle.RoundRectangle;
            lineMid.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            lineMid.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            lineMid.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            lineMid.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            lineMid.Marks.Symbol.Pen.Visible = false;
            lineMid.Marks.Visible = true;
            lineMid.Pointer.Brush.Gradient.Transparency = 100;
            lineMid.Pointer.HorizSize = 1;
            lineMid.Pointer.Pen.Color = BaseColorDefault;
            lineMid.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
            lineMid.Pointer.VertSize = 1;
            lineMid.ShowInLegend = false;
            lineMid.Title = "Mean";
            lineMid.VertAxis = VerticalAxis.Custom;
            lineMid.Visible = false;
            lineMid.XValues.DataMember = "X";
            lineMid.XValues.DateTime = true;
            lineMid.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            lineMid.YValues.DataMember = "Y";

            //for forth line -Dev
            lineMinus.Brush.Color = BaseColorDefault;
            lineMinus.Gradient.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(255)))));
            lineMinus.Gradient.MiddleColor = System.Drawing.Color.Empty;
            lineMinus.Gradient.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            lineMinus.Color = BaseColorDefault;
            lineMinus.ColorEach = false;
            lineMinus.HorizAxis = HorizontalAxis.Custom;
            lineMinus.LinePen.Color = BaseColorDefault;
            lineMinus.Marks.Arrow.Visible = false;
            lineMinus.Marks.ArrowLength = 2;
            lineMinus.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            lineMinus.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            lineMinus.Marks.Bevel.StringColorOne = "FFFFFFFF";
            lineMinus.Marks.Bevel.StringColorTwo = "FF808080";
            lineMinus.Marks.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            lineMinus.Marks.Brush.Gradient.Transparency = 50;
            lineMinus.Marks.Font.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            lineMinus.Marks.Pen.Visible = false;
            lineMinus.Marks.Shadow.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            lineMinus.Marks.Shadow.Brush.Gradient.Transparency = 50;
            lineMinus.Marks.ShapeStyle = Steema.TeeChart.Drawing.TextShapeStyle.RoundRectangle;
            lineMinus.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            lineMinus.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            lineMinus.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            lineMinus.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            lineMinus.Marks.Symbol.Pen.Visible = false;
            lineMinus.Marks.Visible = true;
            lineMinus.Pointer.Brush.Gradient.Transparency = 100;
            lineMinus.Pointer.HorizSize = 1;
            lineMinus.Pointer.Pen.Color = BaseColorDefault;
            lineMinus.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
            lineMinus.Pointer.VertSize = 1;
            lineMinus.ShowInLegend = false;
            lineMinus.Title = "MinusSD";
            lineMinus.VertAxis = VerticalAxis.Custom;
            lineMinus.Visible = false;
            lineMinus.XValues.DataMember = "X";
            lineMinus.XValues.DateTime = true;
            lineMinus.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            lineMinus.YValues.DataMember = "Y";

            //for fifth line -Dev2
            lineMinus2.Brush.Color = BaseColorDefault;
            lineMinus2.Gradient.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(255)))));
            lineMinus2.Gradient.MiddleColor = System.Drawing.Color.Empty;
            lineMinus2.Gradient.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            lineMinus2.Color = BaseColorDefault;
            lineMinus2.ColorEach = false;
            lineMinus2.HorizAxis = HorizontalAxis.Custom;
            lineMinus2.LinePen.Color = BaseColorDefault;
            lineMinus2.Marks.Arrow.Visible = false;
            lineMinus2.Marks.ArrowLength = 2;
            lineMinus2.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            lineMinus2.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            lineMinus2.Marks.Bevel.StringColorOne = "FFFFFFFF";
            lineMinus2.Marks.Bevel.StringColorTwo = "FF808080";
            lineMinus2.Marks.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            lineMinus2.Marks.Brush.Gradient.Transparency = 50;
            lineMinus2.Marks.Font.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            lineMinus2.Marks.Pen.Visible = false;
            lineMinus2.Marks.Shadow.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            lineMinus2.Marks.Shadow.Brush.Gradient.Transparency = 50;
            lineMinus2.Marks.ShapeStyle = Steema.TeeChart.Drawing.TextShapeStyle.RoundRectangle;
            lineMinus2.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            lineMinus2.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            lineMinus2.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            lineMinus2.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            lineMinus2.Marks.Symbol.Pen.Visible = false;
            lineMinus2.Marks.Visible = true;
            lineMinus2.Pointer.Brush.Gradient.Transparency = 100;
            lineMinus2.Pointer.HorizSize = 1;
            lineMinus2.Pointer.Pen.Color = BaseColorDefault;
            lineMinus2.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
            lineMinus2.Pointer.VertSize = 1;
            lineMinus2.ShowInLegend = false;
            lineMinus2.Title = "MinusSD2";
            lineMinus2.VertAxis = VerticalAxis.Custom;
            lineMinus2.Visible = false;
            lineMinus2.XValues.DataMember = "X";
            lineMinus2.XValues.DateTime = true;
            lineMinus2.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            lineMinus2.YValues.DataMember = "Y";

            //for regression line
            lineRegression.Brush.Color = BaseColorDefault;
            lineRegression.Gradient.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(255)))));
            lineRegression.Gradient.MiddleColor = System.Drawing.Color.Empty;
            lineRegression.Gradient.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            lineRegression.Color = BaseColorDefault;
            lineRegression.ColorEach = false;
            lineRegression.HorizAxis = HorizontalAxis.Custom;
            lineRegression.LinePen.Color = BaseColorDefault;
            lineRegression.Marks.Arrow.Visible = false;
            lineRegression.Marks.ArrowLength = 2;
            lineRegression.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            lineRegression.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            lineRegression.Marks.Bevel.StringColorOne = "FFFFFFFF";
            lineRegression.Marks.Bevel.StringColorTwo = "FF808080";
            lineRegression.Marks.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            lineRegression.Marks.Brush.Gradient.Transparency = 50;
            lineRegression.Marks.Font.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            lineRegression.Marks.Pen.Visible = false;
            lineRegression.Marks.Shadow.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            lineRegression.Marks.Shadow.Brush.Gradient.Transparency = 50;
            lineRegression.Marks.ShapeStyle = Steema.TeeChart.Drawing.TextShapeStyle.RoundRectangle;
            lineRegression.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            lineRegression.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            lineRegression.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            lineRegression.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            lineRegression.Marks.Symbol.Pen.Visible = false;
            // Unlike the bands, the regression line shows no marks. ClickableLine lets TeeChart
            // raise its MouseEnter/MouseLeave events, which drive the slope tooltip.
            lineRegression.Marks.Visible = false;
            lineRegression.Pointer.Brush.Gradient.Transparency = 100;
            lineRegression.Pointer.HorizSize = 2;
            lineRegression.Pointer.Pen.Color = BaseColorDefault;
            lineRegression.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
            lineRegression.Pointer.VertSize = 2;
            lineRegression.ShowInLegend = false;
            lineRegression.Title = "Regression";
            lineRegression.VertAxis = VerticalAxis.Custom;
            lineRegression.Visible = false;
            lineRegression.XValues.DataMember = "X";
            lineRegression.XValues.DateTime = true;
            lineRegression.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            lineRegression.YValues.DataMember = "Y";
            lineRegression.ClickableLine = true;
            lineRegression.LinePen.Width = 2;

            // Regression is added first and the bands after it, so the bands follow it in the
            // chart's series order. Adding seriesStats to Tools lets it compute statistics for
            // whatever series is assigned to it later.
            owner.Series.Add(lineRegression);
            owner.Series.Add(linePlus2);
            owner.Series.Add(linePlus);
            owner.Series.Add(lineMid);
            owner.Series.Add(lineMinus);
            owner.Series.Add(lineMinus2);
            owner.Tools.Add(seriesStats);

            lineRegression.MouseEnter += new EventHandler(lineRegression_MouseEnter);
            lineRegression.MouseLeave += new EventHandler(lineRegression_MouseLeave);
            #endregion

            #region set context menu items

            // These items are built here but appear in the host's menu only after InitContextMenu
            // inserts drawingToolStripMenuItem and the clipping items.
            this.meanToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.meanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.medianToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.drawingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.freeTrendLineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.regressionLineTrendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.clearAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hideViewAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            clipDivOneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            clipDivTwoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();

            // Submenu order: the ±2SD and ±1SD mean items and median, a separator, the regression
            // toggle, a separator, then the free-trendline commands.
            drawingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.meanToolStripMenuItem2,
            this.meanToolStripMenuItem,
            this.medianToolStripMenuItem,
            this.toolStripMenuItem2,
            regressionLineTrendToolStripMenuItem,
            this.toolStripMenuItem1,
            this.freeTrendLineToolStripMenuItem,
            this.clearAllToolStripMenuItem,
            this.deleteSelectedToolStripMenuItem,
            this.hideViewAllToolStripMenuItem});
            this.drawingToolStripMenuItem.Name = "drawingToolStripMenuItem";
            this.drawingToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.drawingToolStripMenuItem.Text = "Trendlines";
            // The checkmarks and the enabled state of the free-line commands are recomputed each
            // time the submenu opens, from the actual series and tool state.
            this.drawingToolStripMenuItem.DropDownOpening += new System.EventHandler(this.drawingToolStripMenuItem_DropDownOpening);
            // 
            // freeTrendLineToolStripMenuItem
            // 
            this.freeTrendLineToolStripMenuItem.Name = "freeTrendLineToolStripMenuItem";
            this.freeTrendLineToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.freeTrendLineToolStripMenuItem.Text = "Draw Trendline";
            this.freeTrendLineToolStripMenuItem.Click += new System.EventHandler(this.freeTrendLineToolStripMenuItem_Click);
            // 
            // regressionLineTrend
            // 
            this.regressionLineTrendToolStripMenuItem.CheckOnClick = true;
            this.regressionLineTrendToolStripMenuItem.Name = "regressionLineTrendToolStripMenuItem";
            this.regressionLineTrendToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.regressionLineTrendToolStripMenuItem.Text = "Regression Line";
            this.regressionLineTrendToolStripMenuItem.Click += new System.EventHandler(this.regressionLineTrendToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(153, 6);
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(153, 6);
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
            // The caption doubles as the free-line hide state. HideViewAllFreeLines and
            // EnableDisableDrawFreeLines test for the texts "Hide All" and "View All" exactly, so
            // renaming this text changes behaviour.
            this.hideViewAllToolStripMenuItem.Text = "Hide All";
            this.hideViewAllToolStripMenuItem.Click += new System.EventHandler(this.hideViewAllToolStripMenuItem_Click);
            // 
            // meanToolStripMenuItem
            // 
            this.meanToolStripMenuItem.CheckOnClick = true;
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
            //  toolStripSeparator5
            //  
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(182, 6);
            //
            //  clipDivOneToolStripMenuItem
            //
            clipDivOneToolStripMenuItem.Name = "clipDivOneToolStripMenuItem";
            clipDivOneToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            clipDivOneToolStripMenuItem.Text = "-1 / +1 Std Deviation";
            // Both clipping items call holder.SetCliping with bounds of the mean plus or minus one
            // or two standard deviations from GetClipArray.
            clipDivOneToolStripMenuItem.Click += new System.EventHandler(this.clipDivOneToolStripMenuItem_Click);
            //
            //  clipDivTwoToolStripMenuItem
            //
            clipDivTwoToolStripMenuItem.Name = "clipDivTwoToolStripMenuItem";
            clipDivTwoToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            clipDivTwoToolStripMenuItem.Text = "-2 / +2 Std Deviation";
            clipDivTwoToolStripMenuItem.Click += new System.EventHandler(this.clipDivTwoToolStripMenuItem_Click);
            #endregion
        }

        private void toolTipInfo_Draw(object sender, DrawToolTipEventArgs e)
        {
            CommonFunctions.DrawToolTip(e);
        }

        private void toolTipInfo_Popup(object sender, PopupEventArgs e)
        {
            // Runs before each owner-drawn popup and sets the back color that the shared draw
            // routine can then use.
            toolTipInfo.BackColor = System.Drawing.SystemColors.InfoText;
        }

        private void lineRegression_MouseLeave(object sender, EventArgs e)
        {
            toolTipInfo.SetToolTip(owner, "");
        }

        /// <summary>
        /// Hides the trendline info box so it does not overlap the tip, then shows the regression
        /// growth rate. Example: slope 12.345 is shown as "Slope: 12.35%" (format "#0.00"); after
        /// ClearRegressionLine it reads "Slope: N/A".
        /// </summary>
        private void lineRegression_MouseEnter(object sender, EventArgs e)
        {
            rectangleTool.Active = false;
            rectangleTool.Text = string.Empty;
            if (!double.IsNaN(slope))
            {
                toolTipInfo.SetToolTip(owner, string.Format("Slope: {0}%", slope.ToString("#0.00")));
            }
            else
            {
                toolTipInfo.SetToolTip(owner, "Slope: N/A");
            }
        }

        /// <summary>
        /// Returns XML holding only the free lines, in the shape
        /// &lt;ZrsDrawings&gt;&lt;LineFree&gt;…&lt;/LineFree&gt;&lt;/ZrsDrawings&gt;. While the
        /// tool is inactive and a cached copy exists, the cache is returned. With no lines it
        /// returns an empty string.
        /// </summary>
        public string GetOnlyFreeLinesDescription()
        {
            if (!drawLineFree.Active && internalFreeLinesStorage != null && internalFreeLinesStorage.Length > 0)
            {
                return internalFreeLinesStorage;
            }

            if (drawLineFree.Lines.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("<ZrsDrawings>");
                sb.AppendFormat("<LineFree>{0}</LineFree>", drawLineFree.GetDescription());
                sb.Append("</ZrsDrawings>");
                return sb.ToString();
            }

            return string.Empty;
        }

        #region draw lines
        /// <summary>
        /// Handles the end of a drag. In report holders lines cannot be selected, so the selection
        /// is dropped and no info box appears. Otherwise the handles and the return figures are
        /// recomputed for the new end points.
        /// </summary>
        private void drawLineFree_DraggedLine(DrawLine sender)
        {
            if (holder.whoI == BaseHolderControl.whoIam.partOfReport)
            {
                drawLineFree.Selected = null;
                return;
            }

            ZrsDrawLineItemTechny line = sender.Selected as ZrsDrawLineItemTechny;
            if (line != null)
            {
                line.DrawHandles();
                DisplayTrendDescription(line);
            }
        }

        /// <summary>
        /// Fires during the drag, so the handles and the CAGR/CGR box follow the moving line live.
        /// The report-holder guard is the same as in the other line events.
        /// </summary>
        private void drawLineFree_DragLine(DrawLine sender)
        {
            if (holder.whoI == BaseHolderControl.whoIam.partOfReport)
            {
                drawLineFree.Selected = null;
                return;
            }

            ZrsDrawLineItemTechny line = sender.Selected as ZrsDrawLineItemTechny;
            if (line != null)
            {
                line.DrawHandles();
                DisplayTrendDescription(line);
            }
        }
        #endregion

        /// <summary>
        /// Setting this to false hides the "Regression Line" menu item. It does not clear an
        /// existing regression line.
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
        /// Setting this to false hides the "Draw Trendline" menu item. It does not turn off a
        /// drawing mode that is already on.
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
        /// Selecting an existing line shows its handles and the return figures, except in report
        /// holders, where the selection is cancelled.
        /// </summary>
        private void drawLineFree_Select(DrawLine sender)
        {
            if (holder.whoI == BaseHolderControl.whoIam.partOfReport)
            {
                drawLineFree.Selected = null;
                return;
            }

            ZrsDrawLineItemTechny line = sender.Selected as ZrsDrawLineItemTechny;
            if (line != null)
            {
                line.DrawHandles();
                DisplayTrendDescription(line);
            }
        }

        /// <summary>
        /// Rebuilds the info box text with one block per qualifying main series, then opens the box
        /// at the cursor. Price series with a cell name get annualised and cumulative returns
        /// (AR/CR) from price and accounting data. Other series get CAGR and CGR from their plotted
        /// values. Series count only when active, or always in a TechnicalAnalisisHolder.
        /// </summary>
        private void DisplayTrendDescription(ZrsDrawLineItemTechny item)
        {
            rectangleTool.Text = string.Empty;

            foreach (MainLineDrawingsTechny mainLine in mainLines)
            {
                if (mainLine.itIsPrice && (mainLine.cellName != string.Empty))
                {
                    if (mainLine.line.Active || holder is TechnicalAnalisisHolder)
                    {
                        DataRow[] openPrice = null;
                        DataRow[] closePrice = null;
                        DataRow[] openPriceAccounting = null;
                        DataRow[] closePriceAccounting = null;
                        // Accounting arrays fall back to the plain open/close prices when missing
                        // or empty. The series is skipped when the data is missing, empty, or the
                        // two sets differ in length, because the same index range is used on both.
                        holder.GetPriceAndDividends(out openPrice, out closePrice, out openPriceAccounting, out closePriceAccounting, mainLine.cellName);
                        if (openPriceAccounting == null || closePriceAccounting == null || openPriceAccounting.Length == 0 || closePriceAccounting.Length == 0)
                        {
                            openPriceAccounting = openPrice;
                            closePriceAccounting = closePrice;
                        }
                        if ((openPrice == null) || (closePrice == null) || (openPriceAccounting == null) || (closePriceAccounting == null) || (openPriceAccounting.Length != openPrice.Length) || (openPrice.Length == 0))
                        {
                            continue;
                        }

                        currentMainLine = mainLine.line;
                        Line originalCurrentMainLine = currentMainLine;
                        Line newLine = new Line();
                        Line newLineAccounting = new Line();
                        // Both temporary lines hold the full series. The trendline end points are
                        // then mapped to the nearest data indices on newLine, and those indices
                        // are reused on the accounting line.
                        CommonFunctions.DisplayCompanyData(newLine, openPrice, closePrice, false);
                        CommonFunctions.DisplayCompanyData(newLineAccounting, openPriceAccounting, closePriceAccounting, false);
                        DataTable dt = new DataTable();
                        dt.Columns.Add("value");
                        DataRow[] openPriceSeries = null;
                        DataRow[] closedPriceSeries = null;
                        DataRow[] openPriceAccountingSeries = null;
                        DataRow[] closedPriceAccountingSeries = null;
                        List<DataRow> rowPriceSeries = new List<DataRow>();
                        List<DataRow> rowDateSeries = new List<DataRow>();

                        int firstPoint = CommonFunctions.NearestPointDouble(newLine, item.StartPos.X);
                        int lastPoint = CommonFunctions.NearestPointDouble(newLine, item.EndPos.X);
                        // Min/Max make the range independent of drawing direction. A line drawn
                        // right to left, indices 40 to 10, still covers 10..40.
                        int minPoint = Math.Min(firstPoint, lastPoint);
                        int maxPoint = Math.Max(firstPoint, lastPoint);

                        // Walks the range from the last index down to the first, so the arrays are
                        // in newest-first order. dr gets the Y value and drDate the date formatted
                        // MM/dd/yy; each goes into the list that is later converted to the array
                        // passed to the return functions.
                        for (int i = maxPoint; i >= minPoint; i--)
                        {
                            DataRow dr = dt.NewRow();
                            DataRow drDate = dt.NewRow();
                            dr["value"] = newLine.YValues[i].ToString();
                            drDate["value"] = Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(newLine.XValues[i])).ToString("MM/dd/yy");
                            rowDateSeries.Add(dr);
                            rowPriceSeries.Add(drDate);
                        }

                        openPriceSeries = rowPriceSeries.ToArray();
                        closedPriceSeries = rowDateSeries.ToArray();

                        rowPriceSeries = new List<DataRow>();
                        rowDateSeries = new List<DataRow>();

                        for (int i = maxPoint; i >= minPoint; i--)
                        {
                            DataRow dr = dt.NewRow();
                            DataRow drDate = dt.NewRow();
                            dr["value"] = newLineAccounting.YValues[i].ToString();
                            drDate["value"] = Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(newLineAccounting.XValues[i])).ToString("MM/dd/yy");
                            rowDateSeries.Add(dr);
                            rowPriceSeries.Add(drDate);
                        }

                        openPriceAccountingSeries = rowPriceSeries.ToArray();
                        closedPriceAccountingSeries = rowDateSeries.ToArray();

                        KeyStatsCommonRequest.Frequency scale = CommonFunctions.GetIntervalScale(newLine);

                        double cumulativeReturn = CommonFunctions.CalculateCumulativeReturn(openPriceAccountingSeries, closedPriceAccountingSeries, openPriceSeries, closedPriceSeries, false);
                        // The annualised rate comes from the cumulative return, the interval scale
                        // found from the point spacing, and the holder's history period. It is
                        // multiplied by 100 here, while the cumulative return is scaled below only
                        // when it is not NaN.
                        double annualReturn = CommonFunctions.CalculateAnnualizedRate(openPriceAccountingSeries, closedPriceAccountingSeries, scale, holder.context.HistoryPeriod, cumulativeReturn) * 100;
                        string textForCumulative = null;
                        string textForAnnual = null;

                        if (!double.IsNaN(cumulativeReturn))
                        {
                            cumulativeReturn *= 100;
                            textForCumulative = cumulativeReturn.ToString("#0.#0") + "%";
                        }
                        else
                        {
                            textForCumulative = "N/A";
                        }

                        if (!double.IsNaN(annualReturn))
                        {
                            textForAnnual = annualReturn.ToString("#0.#0") + "%";
                        }
                        else
                        {
                            textForAnnual = "N/A";
                        }

                        // The label is the title up to the first ':' if there is one, otherwise up
                        // to the first space, otherwise the whole title. Example: "ABC: Close"
                        // gives "ABC", "ABC Close" gives "ABC", and "ABC" stays "ABC".
                        int firstSpace = currentMainLine.Title.IndexOf(' ');
                        int second = currentMainLine.Title.IndexOf(':');

                        int pos = second != -1 ? second : firstSpace;

                        string cp = pos == -1 ? currentMainLine.Title : currentMainLine.Title.Substring(0, pos);
                        // Blocks are separated by a line break only after the first. The continue
                        // keeps price series out of the CAGR branch below.
                        rectangleTool.Text += (rectangleTool.Text == string.Empty ? "" : "\r\n") +
                                                        string.Format(cp + ":\r\n  AR:{0}\r\n  CR:{1}", textForAnnual, textForCumulative);
                        continue;
                    }
                }

                if (mainLine.line.Active || holder is TechnicalAnalisisHolder)
                {
                    currentMainLine = mainLine.line;
                    // A series with no points, or whose first and last dates fall on the same
                    // formatted day, ends the whole method with the box closed, even if earlier
                    // series already added text.
                    if (currentMainLine == null || currentMainLine.XValues.Count == 0)
                    {
                        rectangleTool.Active = false;
                        selectPoint = Point.Empty;
                        return;
                    }

                    if (Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(currentMainLine.XValues[0])).ToString("MM/dd/yy") == Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(currentMainLine.XValues[currentMainLine.XValues.Count - 1])).ToString("MM/dd/yy"))
                    {
                        rectangleTool.Active = false;
                        selectPoint = Point.Empty;
                        return;
                    }

                    double CAGR = CalculateCAGR(item, mainLine.line);
                    double CGR = CalculateCUM(item, mainLine.line);

                    // -999999 is the marker CalculateCAGR and CalculateCUM return when no value
                    // can be computed. Such a value is shown as empty text instead of a number.
                    string textForCAGR = (CAGR == -999999) ? "" : CAGR.ToString("#0.00") + "%";
                    string textForCGR = (CAGR == -999999) ? "" : CGR.ToString("#0.00") + "%";

                    int firstSpace = currentMainLine.Title.IndexOf(' ');
                    int second = currentMainLine.Title.IndexOf(':');

                    int pos = second != -1 ? second : firstSpace;

                    string cp = pos == -1 ? currentMainLine.Title : currentMainLine.Title.Substring(0, pos);
                    rectangleTool.Text += (rectangleTool.Text == string.Empty ? "" : "\r\n") +
                                                    string.Format(cp + ":\r\n  CAGR:{0}\r\n  CGR  :{1}", textForCAGR, textForCGR);

                }
            }

            // The box's bottom-left corner is placed at the cursor. The same screen point is
            // stored in selectPoint so owner_MouseMove can close the box once the pointer moves
            // more than 20 pixels away.
            selectPoint = Control.MousePosition;
            Point pointOnChart = owner.PointToClient(selectPoint);

            rectangleTool.Left = pointOnChart.X;
            rectangleTool.Top = pointOnChart.Y - rectangleTool.Height;

            rectangleTool.Active = true;
        }

        #region context menu functions
        /// <summary>
        /// Attaches the Trendlines submenu to the host's menu: right after the "Display Data" item
        /// with a separator after it, or at the end when no such item exists. It adds the two
        /// clipping items under an existing "Clipping" item. It also replaces any toolbar tool
        /// keyed "Drawings" with a fresh button. A null menu stops before the toolbar step.
        /// </summary>
        public void InitContextMenu(ContextMenuStrip contextMenu)
        {
            contextMenuStrip = contextMenu;
            if (contextMenuStrip == null) return;

            ToolStripItem tItem = null;
            int index = -1;
            int indexClipping = -1;

            for (int i = 0; i < contextMenuStrip.Items.Count; i++)
            {
                tItem = contextMenuStrip.Items[i];
                if (tItem.Text == "Display Data")
                {
                    index = contextMenuStrip.Items.IndexOf(tItem);
                    break;
                }
            }

            if (index != -1)
            {
                contextMenuStrip.Items.Insert(index + 1, drawingToolStripMenuItem);
                // A separator is inserted only when the item after the new submenu is not one
                // already, so repeated layouts do not stack separators.
                if (contextMenuStrip.Items[index + 2] as ToolStripSeparator == null)
                {
                    contextMenuStrip.Items.Insert(index + 2, toolStripSeparator5);
                }
            }
            else
            {
                contextMenuStrip.Items.Add(toolStripSeparator5);
                contextMenuStrip.Items.Add(drawingToolStripMenuItem);
            }

            for (int i = 0; i < contextMenuStrip.Items.Count; i++)
            {
                tItem = contextMenuStrip.Items[i];
                if (tItem.Text == "Clipping")
                {
                    indexClipping = contextMenuStrip.Items.IndexOf(tItem);
                    break;
                }
            }

            if (indexClipping != -1)
            {
                ((ToolStripMenuItem)contextMenuStrip.Items[indexClipping]).DropDownItems.Add(clipDivOneToolStripMenuItem);
                ((ToolStripMenuItem)contextMenuStrip.Items[indexClipping]).DropDownItems.Add(clipDivTwoToolStripMenuItem);
            }
            
            if (mainToolBar != null)
            {
                var toolBarButton = new ButtonTool("Drawings");
                // The existing tool is removed before the new button is added under the same key,
                // so the manager never holds two tools named "Drawings".
                if (mainToolBar.Tools.Exists("Drawings"))
                {
                    var bT = mainToolBar.Tools["Drawings"];
                    mainToolBar.Tools.Remove(bT);
                }

                mainToolBar.Tools.Add(toolBarButton);
                toolBarButton.ToolClick +=
                    new ToolClickEventHandler(itemTool_ToolClick);
                toolBarButton.SharedProps.AppearancesSmall.Appearance.Image = DorteRo.Properties.Resources.TrendLineRed;
                toolBarButton.SharedProps.AppearancesSmall.AppearanceOnToolbar.Image = DorteRo.Properties.Resources.TrendLineRed;
                toolBarButton.SharedProps.AppearancesLarge.Appearance.Image = DorteRo.Properties.Resources.TrendLineRed;
                toolBarButton.SharedProps.AppearancesLarge.AppearanceOnToolbar.Image = DorteRo.Properties.Resources.TrendLineRed;
                // The new button copies its back colors from the first tool on the first toolbar,
                // so it assumes that toolbar and tool exist.
                toolBarButton.SharedProps.AppearancesSmall.Appearance.BackColor = mainToolBar.Toolbars[0].Tools[0].SharedProps.AppearancesSmall.Appearance.BackColor;
                toolBarButton.SharedProps.AppearancesLarge.Appearance.BackColor = mainToolBar.Toolbars[0].Tools[0].SharedProps.AppearancesLarge.Appearance.BackColor;
                mainToolBar.Tools["Drawings"].SharedProps.Caption = "Trendlines";
                toolBarButton.SharedProps.ToolTipText = "Trendlines";
                mainToolBar.Tools["Drawings"].SharedProps.ToolTipText = "Trendlines";
                mainToolBar.Tools["Drawings"].SharedProps.Enabled = true;
                mainToolBar.Toolbars[0].Tools.AddTool("Drawings");
            }
        }


        /// <summary>
        /// Opens the shared short context menu, filtered to the Drawings section, next to the
        /// clicked toolbar tool.
        /// </summary>
        void itemTool_ToolClick(object sender, ToolClickEventArgs e)
        {
            var t = sender as ToolBase;
            CommonFunctions.CalculateShortContMenuPosAndShow(contextMenuStrip, BaseHolderControl.ShortMenu.Drawings, owner, t, holder);
        }

        /// <summary>
        /// Compound annual growth in percent between the chart points nearest the trendline ends.
        /// Scaled charts are first shifted back by the holder's deltas. Duration uses 365-day
        /// years. Example: 100 to 121 over 730 days gives 2 years, (1.21^(1/2) - 1) * 100 = 10%. A
        /// null line returns -999999.
        /// </summary>
        private double CalculateCAGR(ZrsDrawLineItemTechny item, Line line)
        {
            if (line == null)
            {
                return -999999;
            }

            Line mainLine = line;
            Line newLine = new Line();

            for (int i = 0; i < mainLine.XValues.Count; i++)
            {
                // When the holder's scale is not 0, the plotted values carry the panel and
                // standard offsets. Subtracting both recovers the underlying values before any
                // ratio is taken.
                double val = (int)holder.GetScale() == 0 ? mainLine.YValues[i] : (mainLine.YValues[i] - holder.commonDeltaPanelOne - holder.standardDelta);
                newLine.Add(mainLine.XValues[i], val);
            }

            double startPrice = 0;
            double endPrice = 0;

            int firstPoint = CommonFunctions.NearestPointDouble(newLine, item.StartPos.X);
            startPrice = newLine.YValues[firstPoint];
            int secondPoint = CommonFunctions.NearestPointDouble(newLine, item.EndPos.X);
            endPrice = newLine.YValues[secondPoint];

            TimeSpan durationSpan = (Steema.TeeChart.Utils.DateTime(newLine.XValues[secondPoint]) - Steema.TeeChart.Utils.DateTime(newLine.XValues[firstPoint]));
            double durationYears = durationSpan.TotalDays / 365;

            double CAGR = (Math.Pow(endPrice / startPrice, 1 / durationYears) - 1) * 100;

            return CAGR;
        }

        /// <summary>
        /// Cumulative growth in percent over the trendline's index range, using the same offset
        /// correction as CalculateCAGR. The rows are built newest first and passed as both the
        /// price and the accounting pairs. A NaN result becomes -999999, and a null line returns 0.
        /// </summary>
        private double CalculateCUM(ZrsDrawLineItemTechny item, Line line)
        {
            if (line == null) return 0;

            // The annual default is overwritten by GetIntervalScale before use.
            KeyStatsCommonRequest.Frequency scale = KeyStatsCommonRequest.Frequency.annual;
            Line mainLine = line;
            Line newLine = new Line();

            for (int i = 0; i < mainLine.XValues.Count; i++)
            {
                double val = (int)holder.GetScale() == 0 ? mainLine.YValues[i] : (mainLine.YValues[i] - holder.commonDeltaPanelOne - holder.standardDelta);
                newLine.Add(mainLine.XValues[i], val);
            }

            DataTable dt = new DataTable();
            dt.Columns.Add("value");
            DataRow[] closedPriceAnnual = null;
            DataRow[] openPriceAnnual = null;
            List<DataRow> rowPriceAnnual = new List<DataRow>();
            List<DataRow> rowDateAnnual = new List<DataRow>();

            int firstPoint = CommonFunctions.NearestPointDouble(newLine, item.StartPos.X);
            int secondPoint = CommonFunctions.NearestPointDouble(newLine, item.EndPos.X);
            int minPoint = Math.Min(firstPoint, secondPoint);
            int maxPoint = Math.Max(firstPoint, secondPoint);

            for (int i = maxPoint; i >= minPoint; i--)
            {
                DataRow dr = dt.NewRow();
                DataRow drDate = dt.NewRow();
                dr["value"] = newLine.YValues[i].ToString();
                drDate["value"] = Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(newLine.XValues[i])).ToString("MM/dd/yy");
                rowDateAnnual.Add(dr);
                rowPriceAnnual.Add(drDate);
            }

            closedPriceAnnual = rowDateAnnual.ToArray();
            openPriceAnnual = rowPriceAnnual.ToArray();

            scale = CommonFunctions.GetIntervalScale(newLine);

            double cumulativeReturn = CommonFunctions.CalculateCumulativeReturn(openPriceAnnual, closedPriceAnnual, openPriceAnnual, closedPriceAnnual, false);
            if (!double.IsNaN(cumulativeReturn))
            {
                return cumulativeReturn * 100;
            }
            else
            {
                return -999999;
            }
        }

        /// <summary>
        /// Removes the selected free line after clearing the selection, and only if it is still in
        /// the tool's collection; nothing happens when no line is selected.
        /// </summary>
        private void deleteSelectedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ZrsDrawLineItemTechny item = null;
            if (drawLineFree.Selected != null)
            {
                item = drawLineFree.Selected as ZrsDrawLineItemTechny;
                drawLineFree.Selected = null;
                if (drawLineFree.Lines.IndexOf(item) != -1)
                {
                    drawLineFree.Lines.Remove(item);
                }
            }
        }

        /// <summary>
        /// Syncs the submenu with what is drawn. Hide All and Delete All are enabled when lines
        /// exist or a hidden free-line cache is present; Delete Selected needs a selection. The
        /// checkmarks are derived from active band series: ±2SD checked when +2SD and mid are
        /// active, ±1SD likewise, median when only mid is active, and none when mid and both plus
        /// bands are off.
        /// </summary>
        private void drawingToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            hideViewAllToolStripMenuItem.Enabled = ((drawLineFree.Lines.Count != 0) || (internalFreeLinesStorage != null));
            clearAllToolStripMenuItem.Enabled = ((drawLineFree.Lines.Count != 0) || (internalFreeLinesStorage != null));
            deleteSelectedToolStripMenuItem.Enabled = drawLineFree.Selected != null;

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

            if ((lineMid.Active) && !(linePlus.Active) && !(linePlus2.Active))
            {
                meanToolStripMenuItem2.Checked = false;
                meanToolStripMenuItem.Checked = false;
                medianToolStripMenuItem.Checked = true;
                return;
            }

            if (!(lineMid.Active) && !(linePlus.Active) && !(linePlus2.Active))
            {
                meanToolStripMenuItem2.Checked = false;
                meanToolStripMenuItem.Checked = false;
                medianToolStripMenuItem.Checked = false;
                return;
            }
        }

        /// <summary>
        /// Any true flag removes all five band series' points and deactivates them, because mean
        /// and median share lineMid. Only the menu items named by true flags are unchecked; the
        /// caller then redraws from the remaining checks.
        /// </summary>
        public void ClearMeanMedian(bool mean2, bool mean, bool median)
        {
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

            if (mean2)
            {
                meanToolStripMenuItem2.Checked = false;
            }

            if (mean)
            {
                meanToolStripMenuItem.Checked = false;
            }

            if (median)
            {
                medianToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Snapshots the full description into internalStorage and records which overlays were
        /// active, then deactivates everything. The Trendlines submenu is disabled even on repeat
        /// calls, but the snapshot is taken only on the first call until ShowAfterHide.
        /// </summary>
        public void HideAll()
        {
            drawingToolStripMenuItem.Enabled = false;
            if (allWasHiden)
            {
                return;
            }

            internalStorage = GetDescription();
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
        }

        /// <summary>
        /// Reverses HideAll. When a snapshot exists, the free-line tool is reactivated and
        /// everything is rebuilt from it, which also recomputes the regression and bands from
        /// current data. Otherwise the saved flags reactivate series one by one and the checkmarks
        /// are rebuilt. Both paths end by clearing all hide flags.
        /// </summary>
        public void ShowAfterHide()
        {
            drawingToolStripMenuItem.Enabled = true;

            if (allWasHiden && internalStorage != null && internalStorage.Length > 0)
            {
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

                // ±1SD takes precedence over ±2SD when both pairs were active, because its block
                // runs second and overwrites the checkmarks. The median is checked only when
                // neither ±1SD pair was active but mid was.
                if ((minus2LineRestore && plus2LineRestore))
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

                if (freeLinesRestore)
                {
                    drawLineFree.Active = true;
                }

                if (regretionLineRestore)
                {
                    lineRegression.Active = true;
                }
            }

            allWasHiden = false;
            freeLinesRestore = false;
            minus2LineRestore = false;
            plus2LineRestore = false;
            minusLineRestore = false;
            plusLineRestore = false;
            midLineRestore = false;
            regretionLineRestore = false;
        }

        private void freeTrendLineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EnableDisableDrawFreeLines();
        }

        /// <summary>
        /// Toggles drawing mode and swaps the item text between "Draw Trendline" and "Stop Draw
        /// Trendline". Turning drawing on while free lines are hidden ("View All") restores them
        /// first, so new lines join the existing set.
        /// </summary>
        private void EnableDisableDrawFreeLines()
        {
            if (drawLineFree.EnableDraw)
            {
                drawLineFree.EnableDraw = false;
                freeTrendLineToolStripMenuItem.Text = "Draw Trendline";
            }
            else
            {
                drawLineFree.EnableDraw = true;
                freeTrendLineToolStripMenuItem.Text = "Stop Draw Trendline";
                if (hideViewAllToolStripMenuItem.Text == "View All")
                {
                    HideViewAllFreeLines();
                }
            }
        }

        /// <summary>
        /// Runs after CheckOnClick has flipped the state. The revenue model holder gets extra
        /// presentation handling: it refreshes its view when the line is drawn and hides its model
        /// panel when the line is cleared.
        /// </summary>
        private void regressionLineTrendToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (regressionLineTrendToolStripMenuItem.Checked)
            {
                CalculateAndDisplayLinearRegression();
                if (holder is FundHistLevelModelRevenueHolder)
                {
                    ((FundHistLevelModelRevenueHolder)holder).DisplayCorrectPresentation();
                }
            }
            else
            {
                ClearRegressionLine();
                if (holder is FundHistLevelModelRevenueHolder)
                {
                    ((FundHistLevelModelRevenueHolder)holder).modelManageUserControl1.Visible = false;
                }
            }
        }

        #region handle coloring
        /// <summary>
        /// Unchecks the item, removes the line's data and resets slope to NaN, so the tooltip reads
        /// "Slope: N/A". The info box is closed as well.
        /// </summary>
        public void ClearRegressionLine()
        {
            regressionLineTrendToolStripMenuItem.Checked = false;
            lineRegression.Clear();
            lineRegression.Active = false;
            rectangleTool.Active = false;
            selectPoint = Point.Empty;
            slope = double.NaN;
        }

        private void clearAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ClearLines();
        }

        private void hideViewAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HideViewAllFreeLines();
        }

        /// <summary>
        /// The menu caption decides the direction. "Hide All" caches and clears the lines.
        /// Otherwise the cached XML is restored on top of the current lines, because
        /// fromInternalMenu stops RestoreFromDescription from clearing them, and the cache is
        /// dropped.
        /// </summary>
        private void HideViewAllFreeLines()
        {
            allFreeLinesIsHided = false;
            if (hideViewAllToolStripMenuItem.Text == "Hide All")
            {
                HideFreeLines();
            }
            else
            {
                fromInternalMenu = true;
                RestoreFromDescription(internalFreeLinesStorage);
                internalFreeLinesStorage = null;
                hideViewAllToolStripMenuItem.Text = "Hide All";
                allFreeLinesIsHided = false;
            }

            fromInternalMenu = false;
        }

        /// <summary>
        /// The cache must be taken before ClearLines empties the collection. Drawing mode is
        /// switched off so no new lines are drawn while the set is hidden.
        /// </summary>
        private void HideFreeLines()
        {
            allFreeLinesIsHided = true;
            internalFreeLinesStorage = GetOnlyFreeLinesDescription();
            ClearLines();
            hideViewAllToolStripMenuItem.Text = "View All";
            drawLineFree.EnableDraw = false;
            freeTrendLineToolStripMenuItem.Text = "Draw Trendline";
        }

        public void ClearHandles()
        {
            drawLineFree.Selected = null;
            rectangleTool.Active = false;
            selectPoint = Point.Empty;
        }

        /// <summary>
        /// Rebuilds all overlays from current data by serialising the state and immediately
        /// restoring it.
        /// </summary>
        public void RefreshAllDrawings()
        {
            internalStorage = GetDescription();
            RestoreFromDescription(internalStorage);
            internalStorage = null;
        }

        /// <summary>
        /// When the tool reports a new line that is not yet a ZrsDrawLineItemTechny, it is replaced
        /// by one with the same end points and typed free, so later selection code can cast to the
        /// subclass. An item that already is the subclass is just deselected.
        /// </summary>
        private void drawLineFree_NewLine(DrawLine sender)
        {
            if (sender.Selected as ZrsDrawLineItemTechny != null)
            {
                sender.Selected = null;
            }
            else
            {
                ZrsDrawLineItemTechny line = new ZrsDrawLineItemTechny(drawLineFree);
                line.EndPos = sender.Selected.EndPos;
                line.StartPos = sender.Selected.StartPos;
                line.typeOfDrawLine = ZrsDrawLineItemTechny.TypeOfDrawLine.free;
                sender.Lines.Remove(sender.Selected);
                drawLineFree.Lines.Add(line);
                drawLineFree.Selected = null;
            }
            ClearHandles();
        }

        /// <summary>
        /// if we have more then 1 main lines we should choose 1 with "Technical" flag if it gav
        /// </summary>
        /// <returns></returns>
        private Line GetMainLine()
        {
            Line returnSeries = null;

            int activePricesLines = 0;
            foreach (MainLineDrawingsTechny mainLine in mainLines)
            {
                if (mainLine.line.Active)
                {
                    activePricesLines++;
                }
            }

            foreach (MainLineDrawingsTechny mainLine in mainLines)
            {
                if ((mainLine.line.Active && (mainLine.enableTechnical || activePricesLines == 1)) || holder is TechnicalAnalisisHolder)
                {
                    returnSeries = mainLine.line;
                    break;
                }
            }

            return returnSeries;
        }

        /// <summary>
        /// True when some price series with a cell name is active, or always in a
        /// TechnicalAnalisisHolder when such a series exists. It uses the same test as the price
        /// branch of DisplayTrendDescription.
        /// </summary>
        private bool MainLineIsPrice()
        {
            bool itIsPrice = false;
            foreach (MainLineDrawingsTechny mainLine in mainLines)
            {
                if (mainLine.itIsPrice && (mainLine.cellName != string.Empty))
                {
                    if (mainLine.line.Active || holder is TechnicalAnalisisHolder)
                    {
                        itIsPrice = true;
                        break;
                    }
                }
            }
            return itIsPrice;
        }

        /// <summary>
        /// Calls TA-Lib's linear regression intercept and slope with the full point count as the
        /// period, so the whole series is one window and outReal[0] holds its result. A or B keep
        /// their incoming values when a call does not return Success.
        /// </summary>
        private void CorrectParamsLinearRegression(Line line, ref double B, ref double A)
        {
            int startIndex = 0;
            int endIndex = line.YValues.Count - 1;
            double[] yValues = line.YValues.Value;
            int count = line.YValues.Count;
            int retBegIdx = 0;
            int retNbElement = 0;
            double[] outReal = new double[line.YValues.Count];

            Core.RetCode Trecode = TicTacTec.TA.Library.Core.LinearRegIntercept(startIndex, endIndex, yValues, count, out retBegIdx, out retNbElement, outReal);

            if (Trecode == Core.RetCode.Success)
            {
                A = outReal[0];
            }

            Trecode = TicTacTec.TA.Library.Core.LinearRegSlope(startIndex, endIndex, yValues, count, out retBegIdx, out retNbElement, outReal);

            if (Trecode == Core.RetCode.Success)
            {
                B = outReal[0];
            }
        }

        /// <summary>
        /// Fits a straight line to the natural log of the main series against point index and turns
        /// the fitted per-period growth into an annual percentage for the tooltip. The drawn line
        /// itself comes from TeeChart's trend function on the raw values. Fewer than four usable
        /// log points leave the line off and the item unchecked.
        /// </summary>
        public void CalculateAndDisplayLinearRegression()
        {
            lineRegression.Active = false;
            lineRegression.Clear();

            Steema.TeeChart.Functions.ExpTrendFunction func = new Steema.TeeChart.Functions.ExpTrendFunction();

            var f1 = new Steema.TeeChart.Functions.TrendFunction();

            currentMainLine = GetMainLine();
            if (currentMainLine == null)
            {
                regressionLineTrendToolStripMenuItem.Checked = false;
                return;
            }

            Line Channelmain = currentMainLine;
            Axis sA = Channelmain.GetVertAxis;

            // for dispaying follow vertical axis
            lineRegression.VertAxis = Channelmain.VertAxis;

            // On a percent-formatted axis the values are returns, so 1 is added before the log.
            // Example: -0.2 becomes 0.8, ln 0.8 ≈ -0.223.
            bool isPercent = sA.Labels.ValueFormat.IndexOf('%') != -1;

            Line newLine = new Line();
            Line logLine = new Line();

            for (int i = 0; i < Channelmain.XValues.Count; i++)
            {
                double yValue = (int)holder.GetScale() == 0 ? Channelmain.YValues[i] : (Channelmain.YValues[i] - holder.commonDeltaPanelOne - holder.standardDelta);
                if (isPercent)
                {
                    yValue += 1;
                }
                
                // Both branches take the natural log of the offset-corrected value. Points whose
                // log is NaN or infinite (value zero or below) are left out of the fit, but every
                // raw point still goes into newLine for drawing.
                double val = (int)holder.GetScale() == 0 ? Math.Log(yValue) : Math.Log(yValue);

                if (!double.IsNaN(val) && !double.IsInfinity(val))
                {
                    logLine.Add(Channelmain.XValues[i], val);
                }

                newLine.Add(Channelmain.XValues[i], Channelmain.YValues[i]);
            }

            double B = 0;
            double A = 0;
            double Sx = 0;
            double Sy = 0;
            double Sxx = 0;
            int sampleIndex = 0;
            double Sxy = 0d;
            double y_i;
            double x_i;

            int samples = logLine.XValues.Count;

            if (samples >= 4)
            {
                for (sampleIndex = 0; sampleIndex < logLine.XValues.Count; sampleIndex++)
                {
                    y_i = logLine.YValues[sampleIndex];
                    Sy = Sy + y_i;
                    x_i = sampleIndex;
                    Sx = Sx + x_i;
                    Sxx = Sxx + x_i * x_i;
                    Sxy = Sxy + y_i * x_i;
                }

                // Least-squares slope and intercept with x as the sample index 0..n-1. Example
                // with 4 samples: Sx = 6, Sxx = 14, so the denominator of B is 14 - 36/4 = 5, and
                // B = (Sxy - 6*Sy/4) / 5.
                B = ((Sxy - (Sx * Sy) / samples) / (Sxx - (Sx * Sx) / samples));
                A = ((Sxx * Sy - Sx * Sxy) / (samples * Sxx - (Sx * Sx)));

                // An all-zero fit leaves slope unchanged, which is NaN after a clear, so the
                // tooltip shows N/A.
                if (! (A == 0 && B== 0))
                {
                    KeyStatsCommonRequest.Frequency scale = CommonFunctions.GetIntervalScale(logLine);
                    int coef = 1;

                    // coef is the number of periods per year for the detected spacing: 260 trading
                    // days, 52 weeks, 12 months, 4 quarters or 1. Any other frequency keeps 1.
                    switch (scale)
                    {
                        case KeyStatsCommonRequest.Frequency.daily: 
                            coef = 260;
                            break;

                        case KeyStatsCommonRequest.Frequency.weekly:
                            coef = 52;
                            break;

                        case KeyStatsCommonRequest.Frequency.monthly:
                            coef = 12;
                            break;

                        case KeyStatsCommonRequest.Frequency.quarterly:
                            coef = 4;
                            break;

                        case KeyStatsCommonRequest.Frequency.annual:
                            coef = 1;
                            break;
                    }

                    // Compounds the per-period log slope to a year: (e^B)^coef - 1, as a percent.
                    // Example: B = 0.001 on daily data gives e^0.26 - 1 ≈ 0.297, so slope ≈
                    // 29.69%.
                    slope = ((Math.Pow(1 + (Math.Exp(B) - 1), coef) - 1) * 100);
                }

                lineRegression.DataSource = newLine;
                // A linear axis gets a straight trend and a logarithmic axis an exponential trend,
                // so the drawn line looks straight on either axis.
                if (!sA.Logarithmic)
                {
                    lineRegression.Function = f1;
                }
                else
                {
                    lineRegression.Function = func;
                }
                lineRegression.Active = true;
                regressionLineTrendToolStripMenuItem.Checked = true;
            }
            else
            {
                lineRegression.Active = false;
                regressionLineTrendToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Serialises the overlays as &lt;ZrsDrawings&gt; with LineRegression, LineFree,
        /// allFreeLinesIsHided, mean, mean2 and median children. Booleans are written with
        /// bool.ToString as "True"/"False", the strings RestoreFromDescription compares against. It
        /// returns the stored snapshot while hidden, and an empty string when nothing is drawn or
        /// checked.
        /// </summary>
        public string GetDescription()
        {
            if (allWasHiden)
            {
                return internalStorage;
            }

            if (!drawLineFree.Active && internalStorage != null && internalStorage.Length > 0)
            {
                return internalStorage;
            }

            if ((regressionLineTrendToolStripMenuItem.Checked) || (drawLineFree.Lines.Count > 0) ||
                meanToolStripMenuItem2.Checked || meanToolStripMenuItem.Checked || medianToolStripMenuItem.Checked)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("<ZrsDrawings>");
                sb.AppendFormat("<LineRegression>{0}</LineRegression>", regressionLineTrendToolStripMenuItem.Checked);
                // When free lines are hidden through the menu, their cached XML is spliced in with
                // its root tags removed, so its <LineFree> element becomes a direct child here and
                // hidden lines survive a save and reload.
                if (!allFreeLinesIsHided || internalFreeLinesStorage == null)
                {
                    sb.AppendFormat("<LineFree>{0}</LineFree>", drawLineFree.GetDescription());
                    sb.AppendFormat("<allFreeLinesIsHided>{0}</allFreeLinesIsHided>", false);
                }
                else if (allFreeLinesIsHided && internalFreeLinesStorage != null)
                {
                    string internalFreeLinesStorageNoRoot = internalFreeLinesStorage.Replace("<ZrsDrawings>", "").Replace("</ZrsDrawings>", "");
                    sb.Append(internalFreeLinesStorageNoRoot);
                    sb.AppendFormat("<allFreeLinesIsHided>{0}</allFreeLinesIsHided>", true);
                }

                sb.AppendFormat("<mean>{0}</mean>", meanToolStripMenuItem.Checked);
                sb.AppendFormat("<mean2>{0}</mean2>", meanToolStripMenuItem2.Checked);
                sb.AppendFormat("<median>{0}</median>", medianToolStripMenuItem.Checked);
                sb.Append("</ZrsDrawings>");
                return sb.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Rebuilds overlays from XML produced by GetDescription or GetOnlyFreeLinesDescription.
        /// Elements absent from the string leave their overlay untouched, and any parse or restore
        /// exception empties the free lines. Order matters: regression is recomputed first, free
        /// lines are restored before the hidden flag (which may re-cache and clear them), and bands
        /// are drawn only after their checkmarks are set.
        /// </summary>
        public void RestoreFromDescription(string description)
        {
            if (!fromInternalMenu)
                drawLineFree.Lines.Clear();
            if (description != null && description.Trim().Length > 0)
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(description);

                    XmlNode node = doc.SelectSingleNode("ZrsDrawings/LineRegression");
                    if (node != null && node.InnerXml.Trim().Length > 0)
                    {
                        // Any non-empty value other than "False" recomputes the regression from
                        // current data instead of reading stored points.
                        if (node.InnerXml.Trim() != "False") 
                        {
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
                        drawLineFree.RestoreFromDescription(node.InnerXml.Trim());
                    }

                    node = doc.SelectSingleNode("ZrsDrawings/allFreeLinesIsHided");
                    if (node != null && node.InnerXml.Trim().Length > 0)
                    {
                        // The flag is cleared first so that, for "True", HideFreeLines sets it
                        // itself after caching the just-restored lines.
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
                            meanToolStripMenuItem.Checked = true;
                        }
                        else
                        {
                            meanToolStripMenuItem.Checked = false;
                        }
                    }

                    node = doc.SelectSingleNode("ZrsDrawings/mean2");
                    if (node != null && node.InnerXml.Trim().Length > 0)
                    {
                        if (node.InnerXml.Trim() == "True")
                        {
                            meanToolStripMenuItem2.Checked = true;
                        }
                        else
                        {
                            meanToolStripMenuItem2.Checked = false;
                        }
                    }

                    // Mean bands are drawn once both mean flags are read. If the median element
                    // then checks its item, FillStatisticMethod runs again and the median takes
                    // precedence in FillStatisticsInfo.
                    if (meanToolStripMenuItem2.Checked || meanToolStripMenuItem.Checked)
                    {
                        FillStatisticMethod();
                    }

                    node = doc.SelectSingleNode("ZrsDrawings/median");
                    if (node != null && node.InnerXml.Trim().Length > 0)
                    {
                        if (node.InnerXml.Trim() == "True")
                        {
                            medianToolStripMenuItem.Checked = true;
                            FillStatisticMethod();
                        }
                        else
                        {
                            medianToolStripMenuItem.Checked = false;
                        }
                    }
                }
                catch (Exception)
                {
                    drawLineFree.Lines.Clear();
                }
            }

            ClearHandles();
        }

        /// <summary>
        /// Recomputes data-driven overlays after the underlying series changed: the regression only
        /// if its item is checked, and the bands according to their checkmarks.
        /// </summary>
        public void RefreshRegressionAndStatictic()
        {
            if (regressionLineTrendToolStripMenuItem.Checked)
            {
                CalculateAndDisplayLinearRegression();
            }
            FillStatisticMethod();
        }

        /// <summary>
        /// Full reset of free lines, caches, regression, bands and hide flags. The free-line tool
        /// is reactivated because HideAll may have left it inactive.
        /// </summary>
        public void ClearDrawings()
        {
            ClearLines();
            internalStorage = null;
            internalFreeLinesStorage = null;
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
            drawLineFree.Active = true;
        }

        /// <summary>
        /// Empties and deselects the free lines and closes the info box. The hidden-lines cache is
        /// left as it is.
        /// </summary>
        private void ClearLines()
        {
            drawLineFree.Lines.Clear();
            drawLineFree.Selected = null;
            rectangleTool.Active = false;
            selectPoint = Point.Empty;
        }

        /// <summary>
        /// Redraws the handles of the selected line, for example after the chart layout changes; it
        /// does nothing without a ZrsDrawLineItemTechny selection.
        /// </summary>
        public void RefreshHandles()
        {
            if (drawLineFree.Selected != null)
            {
                ZrsDrawLineItemTechny item = drawLineFree.Selected as ZrsDrawLineItemTechny;
                if (item != null)
                {
                    item.DrawHandles();
                }
            }
        }

        /// <summary>
        /// With CheckOnClick the state is already flipped. Checking mean clears all bands and
        /// unchecks the median; unchecking clears the bands. FillStatisticMethod then redraws from
        /// whichever items remain checked.
        /// </summary>
        private void meanToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (meanToolStripMenuItem.Checked)
            {
                ClearMeanMedian(false, false, true);
            }
            else
            {
                ClearMeanMedian(false, true, false);
            }

            FillStatisticMethod();
        }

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
        /// Checking the median unchecks both mean items, and unchecking it clears the bands. Either
        /// way FillStatisticMethod redraws according to the new checkmarks.
        /// </summary>
        private void medianToolStripMenuItem_Click(object sender, EventArgs e)
        {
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

        private void clipDivOneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Bounds are the mean plus or minus one standard deviation of the main series. They
            // may be NaN when GetClipArray could not compute them.
            double[] stdDevArr = this.GetClipArray(null, true);
            holder.SetCliping(stdDevArr[0], stdDevArr[1], 1);
        }
        private void clipDivTwoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            double[] stdDevArr = this.GetClipArray(null, false);
            holder.SetCliping(stdDevArr[0], stdDevArr[1], 1);
        }


        /// <summary>
        /// Returns {low, high} as the mean plus or minus one or two standard deviations, or {NaN,
        /// NaN} when there is no series, three or fewer usable points, or the statistics text
        /// cannot be read. lineGeneral is used only when GetMainLine finds nothing. The same value
        /// filter and offset shift as FillStatisticMethod are applied first.
        /// </summary>
        public double[] GetClipArray(Line lineGeneral, bool StDev1)
        {
            double[] stdDevArr = new double[] { double.NaN, double.NaN };

            currentMainLine = GetMainLine();
            if ((currentMainLine == null) && (lineGeneral == null))
                return stdDevArr;

            if ((currentMainLine == null) && (null != lineGeneral))
                currentMainLine = lineGeneral;

            Line lineCalcn = new Line();

            ActionDescription action = holder.mainForm.executeManager.GetActionByKey(holder.mainForm.executeManager.currentExecuteElementInd);
            for (int i = 0; i < currentMainLine.XValues.Count; i++)
            {
                // Only non-negative values inside the current vertical axis range are kept, so
                // points outside the visible range do not affect the bounds.
                if ((currentMainLine.YValues[i] >= 0d) && (currentMainLine.YValues[i] <= currentMainLine.GetVertAxis.Maximum) && (currentMainLine.YValues[i] >= currentMainLine.GetVertAxis.Minimum))
                {
                    lineCalcn.Add((currentMainLine.XValues[i]), currentMainLine.YValues[i]);
                }
            }

            if ((int)holder.GetScale() != 0)
            {
                UpdateLineByDelta(lineCalcn, -holder.commonDeltaPanelOne, -holder.standardDelta);
            }

            if (lineCalcn.XValues.Count <= 2)
            {
                return stdDevArr;
            }

            seriesStats.Series = lineCalcn;
            string stat = string.Empty;
            try
            {
                stat = seriesStats.Statistics;
            }
            catch (System.Exception)
            {
                return stdDevArr;
            }

            stdDevArr = CalculateStdDrv(currentMainLine, lineCalcn, stat, StDev1);
            return stdDevArr;
        }

        /// <summary>
        /// Parses the "Average:" and "Std. deviation:" lines of the statistics text and returns
        /// mean plus or minus one or two deviations. Example: mean 50 and deviation 5 give {45,
        /// 55}, or {40, 60} when StdDiv1 is false. Fewer than two points, or a value that does not
        /// parse, leave NaN.
        /// </summary>
        public static double[] CalculateStdDrv(Line lineOrig, Line line, string stat, bool StdDiv1)
        {
            double[] stdDevArr = new double[] { double.NaN, double.NaN };

            if (line.XValues.Count < 2)
            {
                return stdDevArr;
            }

            string[] statistics = stat.Replace("\r\n", "\r").Split('\r');
            bool isPercentage = lineOrig.GetVertAxis.Labels.ValueFormat.IndexOf("%") != -1;
            string itemText = null;
            string valueText = null;
            double tempVal = 0d;
            double meanValue = double.NaN;
            double stdev = double.NaN;

            for (int i = 0; i < statistics.Length; i++)
            {
                if (statistics[i].IndexOf("Average:") != -1)
                {
                    // The label and tab are replaced with a five-character prefix, so Substring(5)
                    // is the number. Example: "Average:\t12.5" becomes "AV   12.5" and then
                    // "12.5".
                    itemText = statistics[i].Replace("Average:\t", "AV   ");
                    valueText = itemText.Substring(5).Trim();
                    tempVal = 0d;
                    if (double.TryParse(valueText, out tempVal))
                    {
                        meanValue = tempVal;
                    }
                }
                else if (statistics[i].IndexOf("Std. deviation:") != -1)
                {
                    itemText = statistics[i].Replace("Std. deviation:\t", "std  ");
                    valueText = itemText.Substring(5).Trim();
                    tempVal = 0d;
                    if (double.TryParse(valueText, out tempVal))
                    {
                        stdev = tempVal;
                    }
                }
            }

            if ((!double.IsNaN(meanValue)) && (!double.IsNaN(stdev)))
            {
                if (StdDiv1)
                {
                    stdDevArr[0] = meanValue - stdev;
                    stdDevArr[1] = meanValue + stdev;
                }
                else
                {
                    stdDevArr[0] = meanValue - 2 * stdev;
                    stdDevArr[1] = meanValue + 2 * stdev;
                }
            }
            return stdDevArr;
        }

        /// <summary>
        /// Rebuilds the bands from the main series according to the three checkmarks. Values are
        /// filtered to non-negative values within the axis range and shifted back by the holder's
        /// offsets when scaled. Exceptions are reported through ExceptionReport instead of being
        /// thrown to the caller.
        /// </summary>
        public void FillStatisticMethod()
        {
            try
            {
                currentMainLine = GetMainLine();
                if (currentMainLine == null)
                    return;
                Line lineCalcn = new Line();

                ActionDescription action = holder.mainForm.executeManager.GetActionByKey(holder.mainForm.executeManager.currentExecuteElementInd);

                for (int i = 0; i < currentMainLine.XValues.Count; i++)
                {
                    if ((currentMainLine.YValues[i] >= 0d) && (currentMainLine.YValues[i] <= currentMainLine.GetVertAxis.Maximum) && (currentMainLine.YValues[i] >= currentMainLine.GetVertAxis.Minimum))
                    {
                        lineCalcn.Add((currentMainLine.XValues[i]), currentMainLine.YValues[i]);
                    }
                }

                if ((int)holder.GetScale() != 0)
                {
                    UpdateLineByDelta(lineCalcn, -holder.commonDeltaPanelOne, -holder.standardDelta);
                }

                // The bands are drawn on the top horizontal axis and the main series' vertical
                // axis. This assignment happens even when too few points remain to plot anything.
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

                if (lineCalcn.XValues.Count <= 1)
                {
                    return;
                }

                seriesStats.Series = lineCalcn;
                string stat = string.Empty;

                try
                {
                    stat = seriesStats.Statistics;
                }
                catch (Exception)
                {
                    return;
                }

                FillStatisticsInfo(currentMainLine, lineCalcn, stat, meanToolStripMenuItem2.Checked,
                    meanToolStripMenuItem.Checked, medianToolStripMenuItem.Checked,
                    linePlus2, linePlus, lineMid, lineMinus, lineMinus2);
            }
            catch (Exception ex)
            {
                CommonFunctions.ExceptionReport(ex, "Zrs Drawings Fill Statistic Method");
            }
        }

        /// <summary>
        /// Adds both deltas to every Y value in place. Example: deltas -5 and -2 turn 107 into 100.
        /// Callers pass negated holder deltas to remove the offsets and positive ones to put them
        /// back.
        /// </summary>
        protected void UpdateLineByDelta(Series line, double lineDelta, double additionalDelta)
        {
            if (line != null && line.YValues.Count > 0)
            {
                int i = 0;
                for (i = 0; i < line.YValues.Count; i++)
                {
                    line.YValues[i] += (lineDelta + additionalDelta);
                }
            }
        }

        /// <summary>
        /// Clears and deactivates all five bands, parses the statistics text, then plots either a
        /// median line or the mean with ±1SD and ±2SD, each from the first to the last date. On
        /// percent axes the labels show values times 100 with a % sign. With a non-zero scale the
        /// lines are shifted back by the offsets and stay hidden unless their lowest value exceeds
        /// 0.0001.
        /// </summary>
        private void FillStatisticsInfo(Line lineOrig, Line line, string stat, bool showMean2,
            bool showMean, bool showMedian, Line linePlusSD2, Line linePlusSD, Line lineMean,
            Line lineMinusSD, Line lineMinusSD2)
        {
            linePlusSD2.Clear();
            linePlusSD.Clear();
            lineMean.Clear();
            lineMinusSD.Clear();
            lineMinusSD2.Clear();

            linePlusSD2.Active = false;
            linePlusSD.Active = false;
            lineMean.Active = false;
            lineMinusSD.Active = false;
            lineMinusSD2.Active = false;

            if (line.XValues.Count < 2)
            {
                return;
            }

            string[] statistics = stat.Replace("\r\n", "\r").Split('\r');
            bool isPercentage = lineOrig.GetVertAxis.Labels.ValueFormat.IndexOf("%") != -1;
            string itemText = null;
            string valueText = null;
            double tempVal = 0;
            double median = double.NaN;
            double meanValue = double.NaN;
            double stdev = double.NaN;
            for (int i = 0; i < statistics.Length; i++)
            {
                if (statistics[i].IndexOf("Median:") != -1)
                {
                    tempVal = 0;
                    itemText = statistics[i].Replace("Median:\t", "MD   ");
                    // The median value comes from CommonFunctions.GetMedian on the filtered line;
                    // the statistics text only signals that a median line is present.
                    CommonFunctions.GetMedian(line, ref tempVal);
                    median = tempVal;
                }
                else if (showMean2 || showMean)
                {

                    if (statistics[i].IndexOf("Average:") != -1)
                    {
                        itemText = statistics[i].Replace("Average:\t", "AV   ");
                        valueText = itemText.Substring(5).Trim();
                        tempVal = 0;
                        if (double.TryParse(valueText, out tempVal))
                        {
                            meanValue = tempVal;
                        }
                    }
                    if (statistics[i].IndexOf("Std. deviation:") != -1)
                    {
                        itemText = statistics[i].Replace("Std. deviation:\t", "std  ");
                        valueText = itemText.Substring(5).Trim();
                        tempVal = 0;
                        if (double.TryParse(valueText, out tempVal))
                        {
                            stdev = tempVal;
                        }
                    }
                }
            }

            // Again both branches read ovMeanMedianRegTrendColor. The mark font color differs:
            // black in reports or the light palette, a dark red otherwise.
            Color BaseColorDefault = holder.whoI == BaseHolderControl.whoIam.partOfReport || Settings.Default.CurrentBasePalette == "lightDefault" ? (Color)Settings.Default["ovMeanMedianRegTrendColor"] : (Color)Settings.Default["ovMeanMedianRegTrendColor"];
            Color ControlColorDefault = holder.whoI == BaseHolderControl.whoIam.partOfReport || Settings.Default.CurrentBasePalette == "lightDefault" ? Color.Black : Color.FromArgb(90, 0, 0);

            linePlusSD2.Marks.Visible = true;
            linePlusSD2.Marks.Font.Brush.Color = ControlColorDefault;
            linePlusSD2.Marks.Font.Bold = true;
            linePlusSD2.Marks.Font.Name = "Arial";
            linePlusSD2.Color = BaseColorDefault;

            linePlusSD.Marks.Visible = true;
            linePlusSD.Marks.Font.Brush.Color = ControlColorDefault;
            linePlusSD.Marks.Font.Bold = true;
            linePlusSD.Marks.Font.Name = "Arial";
            linePlusSD.Color = BaseColorDefault;

            lineMean.Marks.Visible = true;
            lineMean.Marks.Font.Brush.Color = ControlColorDefault;
            lineMean.Marks.Font.Bold = true;
            lineMean.Marks.Font.Name = "Arial";
            lineMean.Color = BaseColorDefault;

            lineMinusSD.Marks.Visible = true;
            lineMinusSD.Marks.Font.Brush.Color = ControlColorDefault;
            lineMinusSD.Marks.Font.Bold = true;
            lineMinusSD.Marks.Font.Name = "Arial";
            lineMinusSD.Color = BaseColorDefault;

            lineMinusSD2.Marks.Visible = true;
            lineMinusSD2.Marks.Font.Brush.Color = ControlColorDefault;
            lineMinusSD2.Marks.Font.Bold = true;
            lineMinusSD2.Marks.Font.Name = "Arial";
            lineMinusSD2.Color = BaseColorDefault;

            // Adds 35 pixels of room beyond the top axis maximum, where the band series are
            // plotted.
            owner.Axes.Top.MaximumOffset = 35;

            DateTime now = Steema.TeeChart.Utils.DateTime(line.XValues[line.XValues.Count - 1]);

            if (showMedian)
            {
                if (isPercentage)
                {
                    // Only the label text is scaled. Example: tempVal 0.123 on a percent axis
                    // becomes "12.30%", while the plotted median stays 0.123. Magnitudes of 100 or
                    // more lose the decimals ("#0").
                    tempVal = tempVal * 100;
                }

                if (Math.Abs(tempVal) < 100)
                {
                    itemText = tempVal.ToString("#0.00");
                }
                else
                {
                    itemText = tempVal.ToString("#0");
                }
                if (isPercentage)
                {
                    itemText = itemText + "%";
                }

                // Two points span the series, with the label only on the last one; the first gets
                // a blank label so one mark is drawn at the right edge.
                lineMean.Add(line.XValues[0], median, " ");
                lineMean.Add(now, median, "MD " + itemText);

                if ((int)holder.GetScale() != 0)
                {
                    UpdateLineByDelta(lineMean, holder.commonDeltaPanelOne, holder.standardDelta);
                    lineMean.Active  = lineMean.YValues.Minimum > 0.0001;
                }
                else
                {
                    lineMean.Active = true;
                }
            }
            else if (showMean2 || showMean)
            {
                if (!double.IsNaN(meanValue) && !double.IsNaN(stdev))
                {
                    // Values are scaled to percent for the labels and divided back before
                    // plotting. Example: mean 0.05 and deviation 0.02 give "MN  5.00%" and "+2SD
                    // 9.00%", and are plotted at 0.05 and 0.09.
                    if (isPercentage)
                    {
                        meanValue = meanValue * 100;
                        stdev = stdev * 100;
                    }

                    string meanStr = null;
                    string meanPlusOneSdStr = null;
                    string meanMinusOneSdStr = null;
                    string meanPlusTwoSdStr = null;
                    string meanMinusTwoSdStr = null;

                    if (Math.Abs(meanValue) < 100)
                    {
                        itemText = "MN  " + meanValue.ToString("#0.00");
                    }
                    else
                    {
                        itemText = "MN  " + meanValue.ToString("#0");
                    }

                    if (isPercentage)
                    {
                        itemText = itemText + "%";
                    }
                    meanStr = itemText;

                    if (Math.Abs(meanValue + 2 * stdev) < 100)
                    {
                        itemText = "+2SD  " + (meanValue + 2 * stdev).ToString("#0.00");
                    }
                    else
                    {
                        itemText = "+2SD  " + (meanValue + 2 * stdev).ToString("#0");
                    }

                    if (isPercentage)
                    {
                        itemText = itemText + "%";
                    }
                    meanPlusTwoSdStr = itemText;

                    if (Math.Abs(meanValue + stdev) < 100)
                    {
                        itemText = "+1SD  " + (meanValue + stdev).ToString("#0.00");
                    }
                    else
                    {
                        itemText = "+1SD  " + (meanValue + stdev).ToString("#0");
                    }

                    if (isPercentage)
                    {
                        itemText = itemText + "%";
                    }
                    meanPlusOneSdStr = itemText;

                    if (Math.Abs(meanValue - stdev) < 100)
                    {
                        itemText = "-1SD  " + (meanValue - stdev).ToString("#0.00");
                    }
                    else
                    {
                        itemText = "-1SD  " + (meanValue - stdev).ToString("#0");
                    }

                    if (isPercentage)
                    {
                        itemText = itemText + "%";
                    }
                    meanMinusOneSdStr = itemText;

                    if (Math.Abs(meanValue - 2 * stdev) < 100)
                    {
                        itemText = "-2SD  " + (meanValue - 2 * stdev).ToString("#0.00");
                    }
                    else
                    {
                        itemText = "-2SD  " + (meanValue - 2 * stdev).ToString("#0");
                    }

                    if (isPercentage)
                    {
                        itemText = itemText + "%";
                    }
                    meanMinusTwoSdStr = itemText;

                    if (isPercentage)
                    {
                        meanValue = meanValue / 100;
                        stdev = stdev / 100;
                    }

                    linePlusSD2.Add(line.XValues[0], (meanValue + 2 * stdev), " ");
                    linePlusSD2.Add(now, (meanValue + 2 * stdev), meanPlusTwoSdStr);

                    linePlusSD.Add(line.XValues[0], (meanValue + stdev), " ");
                    linePlusSD.Add(now, (meanValue + stdev), meanPlusOneSdStr);

                    lineMean.Add(line.XValues[0], meanValue, " ");
                    lineMean.Add(now, meanValue, meanStr);

                    lineMinusSD.Add(line.XValues[0], (meanValue - stdev), " ");
                    lineMinusSD.Add(now, (meanValue - stdev), meanMinusOneSdStr);

                    lineMinusSD2.Add(line.XValues[0], (meanValue - 2 * stdev), " ");
                    lineMinusSD2.Add(now, (meanValue - 2 * stdev), meanMinusTwoSdStr);

                    // On scaled charts every band is shifted back onto the plotted offsets, and a
                    // band stays inactive unless its lowest value exceeds 0.0001 and its item is
                    // checked. The mean line shows for either mean item.
                    if ((int)holder.GetScale() != 0)
                    {
                        UpdateLineByDelta(linePlusSD, holder.commonDeltaPanelOne, holder.standardDelta);
                        UpdateLineByDelta(lineMean, holder.commonDeltaPanelOne, holder.standardDelta);
                        UpdateLineByDelta(lineMinusSD, holder.commonDeltaPanelOne, holder.standardDelta);
                        UpdateLineByDelta(linePlusSD2, holder.commonDeltaPanelOne, holder.standardDelta);
                        UpdateLineByDelta(lineMinusSD2, holder.commonDeltaPanelOne, holder.standardDelta);

                        linePlusSD2.Active = (linePlusSD2.YValues.Minimum > 0.0001) ? showMean2 : false;
                        linePlusSD.Active = (linePlusSD.YValues.Minimum > 0.0001) ? showMean : false;
                        lineMean.Active = lineMean.YValues.Minimum > 0.0001 && (showMean ? true : showMean2);
                        lineMinusSD.Active = (lineMinusSD.YValues.Minimum > 0.0001) ? showMean : false;
                        lineMinusSD2.Active = (lineMinusSD2.YValues.Minimum > 0.0001) ? showMean2 : false;
                    }
                    else
                    {
                        linePlusSD2.Active = showMean2;
                        linePlusSD.Active = showMean;
                        lineMean.Active = showMean ? true : showMean2;
                        lineMinusSD.Active = showMean;
                        lineMinusSD2.Active = showMean2;
                    }
                }
            }
        }

        /// <summary>
        /// Activates the mean line when the axis has no range yet (both limits 0) or when the
        /// median lies strictly inside the axis range. It never deactivates the line.
        /// </summary>
        private static void SetVisibleOnMedianLine(Line line, Line lineMean, double median)
        {
            if ((line.GetVertAxis.Maximum == 0 && line.GetVertAxis.Minimum == 0) || ((line.GetVertAxis.Minimum < median) && (line.GetVertAxis.Maximum > median)))
            {
                lineMean.Active = true;
            }
        }
        #endregion
        #endregion
    }

}
