/*
 * Renders one configured chart of portfolio and benchmark weights (pie, single bar series,
 * portfolio-against-benchmark bars, over/under-weight bars or bubbles) on a TeeChart control, and
 * draws it into a given Graphics or a new bitmap. The static Init loads title and font settings,
 * the snapshot chart settings and the portfolio and benchmark data into static fields that every
 * instance shares, so it has to run before Fill; each instance gets its own chart item through
 * ChartTag. Fill, or FillExample for the editor preview, picks a builder by item number. The
 * builder turns weights into a list of ChartPoint, a Show method stores that list, and ShowChart
 * activates the matching series, sets axes, fonts and legend, and loads the points. Series are
 * addressed by their index in the Series collection, which the CHAR_SERIES values mirror, and
 * PrintTo restores the screen form only when InitPrint recorded a size beforehand.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Steema.TeeChart.Styles;
using Steema.TeeChart;
using System.Xml;

namespace PMReports
{
    /// <summary>
    /// Derives from TChart so one control hosts all ten series built in InitializeComponent; only
    /// the one or two series for the current chart type are active at a time.
    /// </summary>
    public class ReportChartSS : TChart
    {
        /// <summary>
        /// Each value is the index of a series in the Series collection, in the order
        /// InitializeComponent adds them: pie, four vertical bars, two horizontal bars, two
        /// bubbles, then the horizontal line. InitBars stores these values in m_Bar1 and m_Bar2 and
        /// ActivateSeries compares indices with them, so reordering either the enum or the
        /// Series.Add calls breaks both. NONE is -1 and so matches no series.
        /// </summary>
        public enum CHAR_SERIES {
            NONE = -1,
            PIE = 0,
            BAR1 = 1,
            BAR2 = 2, 
            BAR_CYL1 = 3,
            BAR_CYL2 = 4,
            BAR_HOR = 5,
            BAR_HOR_CYL = 6,
            SCATTER1 = 7,
            SCATTER2 = 8,
            HORIZ_LINE = 9,
        }
        /// <summary>
        /// Points of the chart being shown, set by each Show method and read by FillPieData,
        /// FillBarData and the DIFF branch of ShowChart; FillBarData with sorting reorders this
        /// list in place.
        /// </summary>
        private ArrayList m_Points = null;
        /// <summary>
        /// Second point list, loaded into the second bubble series by FillScatterData; every Show
        /// method resets it to null.
        /// </summary>
        private ArrayList m_PortAndBenchPoints = null;
        /// <summary>
        /// Per-instance chart description assigned through ChartTag; the predicates and fill
        /// methods return false when it is null.
        /// </summary>
        private ChartItem m_ChartItem = null;
        /// <summary>
        /// The static fields from here on are shared by every instance and overwritten by each Init
        /// call, so charts filled after a later Init see that call's portfolio, benchmark, grouping
        /// and fonts.
        /// </summary>
        private  static PortfolioDataOneDaySS m_Portfolio = null;
        private  static PortfolioDataOneDaySS m_Benchmark = null;
        /// <summary>
        /// Grouping chosen by GetReportType in Init; Fill returns false while it is null, which
        /// holds until an Init call that passes a portfolio.
        /// </summary>
        private  static GroupBy m_GroupBy = null;
        /// <summary>
        /// When true, printed pie charts get a custom radius of 0 instead of the fixed 220 by 110
        /// radius in ShowChart.
        /// </summary>
        private  static bool m_ChartOnly = false;
        /// <summary>
        /// Passed to PortfolioTitle to build chart headers from the portfolio or benchmark.
        /// </summary>
        private  static string m_HeaderType = "";
        /// <summary>
        /// Report fonts and colours read by SettingsDlg.ChartLabelsTitleFont in Init; InitFont
        /// applies them to non-preview charts, and these defaults hold only until the first Init.
        /// </summary>
        private static Font    m_LabelsFont = SettingsDlg.DEFAULT_FONT_CHART;
        private static Color   m_LabelsColor = Color.Black;
        private static Font    m_TitleFont = SettingsDlg.DEFAULT_FONT_CHART;
        private static Color   m_TitleColor = Color.Black;

        /// <summary>
        /// Snapshot-wide chart settings such as palette, bar colour and pie grouping threshold; the
        /// static constructor creates a default, Init replaces it from XML and FillExample replaces
        /// it with the object it is given.
        /// </summary>
        private static ChartsSnapShot m_Charts = null;
        /// <summary>
        /// Passed to the just-stock weight lookups in sector charts; set by Init from the report
        /// type.
        /// </summary>
        private static bool m_Disaggregated = false;
        /// <summary>
        /// Maps each label written to a series, after ConvAbr, to its SectorDescr so the marks tip
        /// can show the full sector name; when two points share a label the first one is kept.
        /// ShowChart and ClearChart empty it.
        /// </summary>
        private SortedList m_SectorDescription = new SortedList();
        /// <summary>
        /// Indices into Series for the main and the second bar series, chosen by InitBars from the
        /// chart item; -1 means no such series, and InitBars sets m_Bar2 to -1 for every horizontal
        /// item.
        /// </summary>
        private int m_Bar1 = -1;
        private int m_Bar2 = -1;
        /// <summary>
        /// Screen client size captured by InitPrint; PrintTo restores size, fonts and pie look only
        /// when this is not Size.Empty.
        /// </summary>
        private Size m_ChartSize = Size.Empty;
        /// <summary>
        /// Header text that ShowChart writes into the chart title, set by the Fill builders before
        /// they call a Show method; FillExample clears it, so previews have no title.
        /// </summary>
        private string m_Hearder = "";
        /// <summary>
        /// Static field initializers run before this body, so m_Charts is null here and a default
        /// ChartsSnapShot is always created; InitBars, FillPieData and the palette lookups thus
        /// have settings even before Init runs.
        /// </summary>
        static ReportChartSS()
        {
            if(m_Charts == null)
            {
                m_Charts = new ChartsSnapShot();
            }
        }
        /// <summary>
        /// Mouse-over tip for point labels; ShowChart activates it only for bar charts and
        /// marksTip_GetText swaps its text for the sector name.
        /// </summary>
        Steema.TeeChart.Tools.MarksTip marksTip = new Steema.TeeChart.Tools.MarksTip();
        public ReportChartSS()
        {
            // InitializeComponent must run first because it builds the ten series that later
            // methods address by index.
            InitializeComponent();
            Panning.Allow = Steema.TeeChart.ScrollModes.None;
            marksTip.Style = Steema.TeeChart.Styles.MarksStyles.Label;
            Tools.Add(marksTip);
            // The tip follows the mouse rather than waiting for a click.
            marksTip.MouseAction = Steema.TeeChart.Tools.MarksTipMouseAction.Move;
            marksTip.GetText += new Steema.TeeChart.Tools.MarksTipGetTextEventHandler(marksTip_GetText);
        }

        /// <summary>
        /// The tip text is the point label written by AddPieValue or AddBarValue; a hit in
        /// m_SectorDescription replaces it with the upper-case sector name and a miss leaves the
        /// label unchanged.
        /// </summary>
        private void marksTip_GetText(Steema.TeeChart.Tools.MarksTip sender, Steema.TeeChart.Tools.MarksTipGetTextEventArgs e)
        {
            if (m_SectorDescription.ContainsKey(e.Text))
            {
                SectorDescr sd = (SectorDescr)m_SectorDescription[e.Text];
                e.Text = sd.SectorName.ToUpper();
            }
        }
        
        /// <summary>
        /// Draws the legend swatches of a comparison chart: ShowChart subscribes it only for COMP
        /// charts with a benchmark outside the editor, and removes it at the start of each
        /// non-preview ShowChart. Both swatches take the colour of the first point of the main bar
        /// series; the series whose string form equals the benchmark code gets the diagonal hatch
        /// over white that the second bar series carries, the other a solid fill.
        /// </summary>
        private void Symbol_OnSymbolDraw(object sender, Steema.TeeChart.SymbolDrawEventArgs e)
        {
            // Nothing is painted here without two bar series or a benchmark.
            if (m_Bar1 == -1 || m_Bar2 == -1)
                return;
            if(m_Benchmark == null)
                return;
            System.Drawing.Brush brush;
            System.Drawing.Color color = this.Series[m_Bar1].ValueColor(0);
            if (e.Series.ToString() == m_Benchmark.PortfolioCode)
            {
                brush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.DarkDownwardDiagonal, color, System.Drawing.Color.White);
            }
            else
            {
                brush = new System.Drawing.SolidBrush(color);
            }
            Rectangle rct = e.Rect;
            this.Chart.Graphics3D.FillRectangle(brush, rct.X, rct.Y, rct.Width, rct.Height);
       }

        /// <summary>
        /// Call before PrintTo when the chart should return to its screen form afterwards: it
        /// records the current client size in m_ChartSize. Returns false and records nothing when
        /// no chart item is set.
        /// </summary>
        public bool InitPrint() {
            if (m_ChartItem == null)
                return false;
            m_ChartSize = new Size(ClientSize.Width, ClientSize.Height);
            return true;
        }
        /// <summary>
        /// Nothing to undo here; PrintTo restores the screen form itself.
        /// </summary>
        public void EndPrint() { 
        }
        /// <summary>
        /// Draws the chart into graphics at place by resizing the control to place, drawing, then
        /// restoring. bInitFont switches to print fonts and a smaller bottom axis offset first;
        /// bRight moves a shown legend to the right. Non-bar charts are drawn flat, without bevel
        /// or transparency, with a fixed horizontal radius of 160.
        /// </summary>
        public void PrintTo(Graphics graphics, Rectangle place, bool bInitFont, bool bRight) {
            try
            {
                // Saved so the bottom axis offset can be put back after drawing.
                int basemMinimumOffset = this.Axes.Bottom.MinimumOffset;
                if (bInitFont)
                {
                    this.Panel.MarginLeft = 0;
                    this.Axes.Bottom.MinimumOffset = 12;
                    // Left labels stay at 8, bottom labels 6 and legend 5; title and marks take
                    // their sizes from the report fonts because InitFont replaces a label size
                    // above 5 outside the preview.
                    InitFont(8, 8, 6, 5, false);
                }
                // These quality settings change the caller's Graphics and are not reset
                // afterwards.
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                graphics.CompositingQuality = CompositingQuality.HighQuality;
          
                Rectangle r = place;
                // The chart lays out to the control's client size, so the control is resized to
                // the target rectangle before drawing.
                ClientSize = r.Size;
                // Pie look saved for the restore below.
                int pie_dBevelPercent = this.pie1.BevelPercent;
                int pie_CustomXRadius = pie1.CustomXRadius;
                int pie_dTransparency = this.pie1.Transparency;
                if(!IsBar()) {
                    this.pie1.BevelPercent = 0;
                    this.pie1.Transparency = 0;
                    pie1.CustomXRadius = 160;
                }
                // The legend goes right only when it is shown and bRight is set; GetBitmap passes
                // false.
                if (m_ChartItem.ShowLegend & bRight)
                    this.Legend.Alignment = LegendAlignments.Right;
                // Bold is switched off just for this draw; BoldFont(true) afterwards applies the
                // report bold settings, not whatever state existed before.
                BoldFont(false);    
                Chart.Draw(graphics, r);
                BoldFont(true);
                // Runs only after InitPrint stored a size: fonts are reset by InitFont at size 8,
                // with report fonts still overriding title and marks, then the offset and client
                // size return and the pie look is put back before a repaint. Without InitPrint the
                // control keeps the print size and look.
                if(m_ChartSize != Size.Empty) {
                    InitFont(8, 8, 8, 8, false);
                    this.Axes.Bottom.MinimumOffset = basemMinimumOffset;
                    ClientSize = m_ChartSize;
                    if (!IsBar())
                    {
                        this.pie1.BevelPercent = pie_dBevelPercent;
                        this.pie1.Transparency = pie_dTransparency;
                        pie1.CustomXRadius = pie_CustomXRadius;
                    }
                    Refresh();
                }
            }
            catch(Exception ex) {
                // An exception shows a message box and skips the restore above, leaving the
                // control at the print size.
                MessageBox.Show("Print Chart Error: " + CommonFunctions.ErrorDescription(ex), "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Renders the chart to a new bitmap of place's size, setting its resolution when Dpi is
        /// positive. InitPrint runs first so the control returns to its screen size afterwards.
        /// place is also the draw rectangle, so a non-zero X or Y shifts the chart inside the
        /// bitmap. The caller owns the returned bitmap; after an error, shown in a message box, the
        /// result is null.
        /// </summary>
        public Bitmap GetBitmap(Rectangle place, float Dpi) {
            try
            {
                InitPrint();
                Bitmap bmp = new Bitmap(place.Width, place.Height);
                if (Dpi > 0)
                    bmp.SetResolution(Dpi, Dpi);
                Graphics graphics = Graphics.FromImage(bmp);
                // Bitmaps get no print fonts and no right-hand legend.
                PrintTo(graphics, place, false, false);
                graphics.Dispose();
                return bmp;
            }
            catch(Exception ex) {
                MessageBox.Show("GetBitmap Chart Error: " + CommonFunctions.ErrorDescription(ex), "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }
        }
        /// <summary>
        /// Loads settings only and leaves no portfolio or benchmark for Fill.
        /// </summary>
        public static ChartsSnapShot Init(XmlNode root, XmlNode nodeSnapShotReport) {
            return Init(root, nodeSnapShotReport, null, null);
        }
        public static ChartsSnapShot Init(XmlNode root, XmlNode nodeSnapShotReport, PortfolioDataOneDaySS portf, PortfolioDataOneDaySS bench)
        {
            // Cleared first so a call that returns early below leaves no data from an earlier
            // report.
            m_Portfolio = null;
            m_Benchmark = null;
            m_HeaderType = SettingsDlg.ChartTitle(root);
            m_Charts = ChartsSnapShot.CreateFromXml(nodeSnapShotReport);
            SettingsDlg.ChartLabelsTitleFont(root, out m_LabelsFont, out m_LabelsColor, out m_TitleFont, out m_TitleColor);
            // With no portfolio or no chart settings only fonts, title type and m_Charts change;
            // m_GroupBy, m_ChartOnly and m_Disaggregated keep whatever an earlier call set.
            if (portf == null || m_Charts == null)
            {
                return m_Charts;
            }
            string sReportType;
            TypeDescr typeFirst, typeSecond;
            // Reads the report layout from the XML; only the chart-only flag, disaggregation and
            // grouping are stored in fields.
            CreateEditSnapShotReport.GetReportType(nodeSnapShotReport, out m_ChartOnly, out m_Disaggregated, out m_GroupBy, out typeFirst, out sReportType, out typeSecond);
            m_Portfolio = portf;
            // bench may be null; the comparison and difference builders then hide the chart.
            m_Benchmark = bench;
            return m_Charts;
        }
        /// <summary>
        /// These predicates answer from the chart item and return false when it is null, so a chart
        /// without an item reads as a non-bar, non-comparison chart.
        /// </summary>
        public bool IsBar() { 
            if(m_ChartItem == null)
                return false;
            return m_ChartItem.Bar;
        }
        public bool IsOnePorfolioBar() {
            if(m_ChartItem == null)
                return false;
            return m_ChartItem.OnePorfolioBar;
        }
        /// <summary>
        /// False when either chart lacks an item; otherwise ChartItem decides.
        /// </summary>
        public bool IsSameTypeOneBar(ReportChartSS cho) {
            if(m_ChartItem == null || cho.m_ChartItem == null)
                return false;
            return m_ChartItem.IsSameTypeOneBar(cho.m_ChartItem);
        }
        public bool IsComparison() {
            if(m_ChartItem == null)
                return false;
            return m_ChartItem.Comparison;
        }
        public bool IsHorisontal() {
            if(m_ChartItem == null)
                return false;
            return m_ChartItem.BarsHorisontal;
        }
        public bool IsDiff() {
            if(m_ChartItem == null)
                return false;
            return m_ChartItem.Diff;
        }

        /// <summary>
        /// Preview path: the caller supplies ready point lists and the item number picks one, so no
        /// portfolio lookup happens. It also replaces the shared m_Charts with charts, which every
        /// instance then uses, and clears the header. Core pies and core bars use PointsCC for both
        /// portfolio and benchmark items, and scatter items return false.
        /// </summary>
        public bool FillExample(ArrayList PointsSectDiff, ArrayList PointsAssetDiff, ArrayList PointsCoreDiff, 
            ArrayList alAssets, ArrayList alBenchAssets, ArrayList alSectorAssets, ArrayList alBenchSectorAssets,
            ArrayList PointsSC, ArrayList PointsAC, ArrayList PointsCC, ChartsSnapShot charts) 
        {
            m_Hearder = "";
            m_Charts = charts;
            // m_Charts is replaced even when no item is set.
            if (m_ChartItem == null)
                return false;
            switch ((ChartItem.CHAR_ITEM_NUMBER)m_ChartItem.ItemNumber) {
                case ChartItem.CHAR_ITEM_NUMBER.PIE_CORE_PORT: return ShowPie(PointsCC);
                case ChartItem.CHAR_ITEM_NUMBER.PIE_CORE_BENCH: return ShowPie(PointsCC); 
                case ChartItem.CHAR_ITEM_NUMBER.PIE_ASSET_PORT: return ShowPie(alAssets);
                case ChartItem.CHAR_ITEM_NUMBER.PIE_ASSET_BENCH: return ShowPie(alBenchAssets); 
                case ChartItem.CHAR_ITEM_NUMBER.PIE_SECTOR_PORT: return ShowPie(alSectorAssets);
                case ChartItem.CHAR_ITEM_NUMBER.PIE_SECTOR_BENCH: return ShowPie(alBenchSectorAssets);     
                case ChartItem.CHAR_ITEM_NUMBER.BAR_CORE_PORT:  
                    return ShowOneBar(PointsCC); ;
                case ChartItem.CHAR_ITEM_NUMBER.BAR_CORE_BENCH:
                    return ShowOneBar(PointsCC);
                case ChartItem.CHAR_ITEM_NUMBER.BAR_ASSET_PORT:
                    return ShowOneBar(alAssets);
                case ChartItem.CHAR_ITEM_NUMBER.BAR_ASSET_BENCH:
                    return ShowOneBar(alBenchAssets);
                case ChartItem.CHAR_ITEM_NUMBER.BAR_SECTOR_PORT: return ShowOneBar(alSectorAssets);
                case ChartItem.CHAR_ITEM_NUMBER.BAR_SECTOR_BENCH: return ShowOneBar(alBenchSectorAssets);

                case ChartItem.CHAR_ITEM_NUMBER.ASSET_COMP: return ShowSectorComp(PointsAC);
                case ChartItem.CHAR_ITEM_NUMBER.CORE_COMP:
                    return ShowSectorComp(PointsCC);
                case ChartItem.CHAR_ITEM_NUMBER.SECT_COMP: return ShowSectorComp(PointsSC);
                case ChartItem.CHAR_ITEM_NUMBER.SECT_DIFF: return ShowBarDiff(PointsSectDiff);
                case ChartItem.CHAR_ITEM_NUMBER.ASSET_DIFF: return ShowBarDiff(PointsAssetDiff);
                case ChartItem.CHAR_ITEM_NUMBER.CORE_DIFF: 
                    return ShowBarDiff(PointsCoreDiff);

                case ChartItem.CHAR_ITEM_NUMBER.SCATTER_PORT: 
                case ChartItem.CHAR_ITEM_NUMBER.SCATTER_BENCH:
                    return ShowScatter(null, null);
                default: return false;
            }
         }
         /// <summary>
         /// Report path: builds the point list for this instance's item from the static portfolio
         /// and benchmark set by Init, then shows it. It returns what the chosen builder returns,
         /// usually the ShowChart result; several paths that hide the chart return true, and a
         /// missing item, grouping or required data returns false. BaseReport.IsAnyAxys switches
         /// between security-type weights and the sector-based builders.
         /// </summary>
         public bool Fill()
        {
            if(m_ChartItem == null)
                return false;
            if(m_GroupBy == null)
                return false;
            SortedList alPortWeights = null;
            SortedList alBenchWeights = null;
            // A missing portfolio ends the call only for items whose universe type text contains
            // "Porfolio"; the chart is then hidden and false returned. The benchmark is handled
            // the same way below.
            if (m_Portfolio != null)
                alPortWeights = m_Portfolio.GetSecurityTypeWeights();
            else if (m_ChartItem.UnivercityType().Contains("Porfolio"))
            {
                ClearChart(!m_ChartItem.Bar);
                return false;
            }
            if (m_Benchmark != null)
                alBenchWeights = m_Benchmark.GetSecurityTypeWeights();
            else if (m_ChartItem.UnivercityType().Contains("Benchmark"))
            {
                ClearChart(!m_ChartItem.Bar);
                return false;
            }
            // The item number selects the builder; bar and pie variants of one item share a case
            // and the builders pick the series from m_ChartItem.Bar.
            ChartItem.CHAR_ITEM_NUMBER nItmNum = (ChartItem.CHAR_ITEM_NUMBER)m_ChartItem.ItemNumber;
            bool bCore = (m_ChartItem.Core || m_ChartItem.Sector);
            bool bAsset = (m_ChartItem.Asset || m_ChartItem.Core);
            switch (nItmNum) {
                case ChartItem.CHAR_ITEM_NUMBER.PIE_ASSET_PORT:
                case ChartItem.CHAR_ITEM_NUMBER.BAR_ASSET_PORT:
                    m_Hearder = m_Portfolio.PortfolioTitle(m_HeaderType).ToUpper();
                    // The advanced path needs portfolio weights here; otherwise the sector-based
                    // blend is drawn.
                    if (BaseReport.IsAnyAxys() && alPortWeights != null)
                       return FillShowAdvGroups(alPortWeights, false, false, !m_ChartItem.Bar);
                    else
                        return FillDorveraBlend(m_Portfolio, !m_ChartItem.Bar);
                case ChartItem.CHAR_ITEM_NUMBER.PIE_CORE_PORT:
                case ChartItem.CHAR_ITEM_NUMBER.BAR_CORE_PORT:
                    m_Hearder = m_Portfolio.PortfolioTitle(m_HeaderType).ToUpper();
                    // Core-type charts are built only on the advanced path; otherwise the chart is
                    // hidden and the call still returns true.
                    if (BaseReport.IsAnyAxys()) 
                        return FillShowAdvGroups(alPortWeights, false, true, !m_ChartItem.Bar);
                    else
                    {
                        ClearChart(!m_ChartItem.Bar);
                        return true;
                    }
                case ChartItem.CHAR_ITEM_NUMBER.PIE_SECTOR_PORT:
                case ChartItem.CHAR_ITEM_NUMBER.BAR_SECTOR_PORT:
                    return FillSectors(m_Portfolio);

                case ChartItem.CHAR_ITEM_NUMBER.PIE_CORE_BENCH:
                case ChartItem.CHAR_ITEM_NUMBER.BAR_CORE_BENCH:
                    m_Hearder = m_Benchmark.PortfolioTitle(m_HeaderType).ToUpper();
                    if (BaseReport.IsAnyAxys()) 
                        return FillShowAdvGroups(alBenchWeights, true, true, !m_ChartItem.Bar);
                    else
                    {
                        ClearChart(!m_ChartItem.Bar);
                        return true;
                    }
                case ChartItem.CHAR_ITEM_NUMBER.PIE_ASSET_BENCH:
                case ChartItem.CHAR_ITEM_NUMBER.BAR_ASSET_BENCH:
                    m_Hearder = m_Benchmark.PortfolioTitle(m_HeaderType).ToUpper();
                    if (BaseReport.IsAnyAxys()) 
                        return FillShowAdvGroups(alBenchWeights, true, false, !m_ChartItem.Bar);
                    else
                        return FillDorveraBlend(m_Benchmark, !m_ChartItem.Bar);
                case ChartItem.CHAR_ITEM_NUMBER.PIE_SECTOR_BENCH:
                case ChartItem.CHAR_ITEM_NUMBER.BAR_SECTOR_BENCH:
                    return FillSectors(m_Benchmark);

                case ChartItem.CHAR_ITEM_NUMBER.ASSET_COMP:
                    m_Hearder = "Asset Comparison".ToUpper();
                    if (BaseReport.IsAnyAxys()) 
                        return FillAdvComparisonDiff(alPortWeights, alBenchWeights, false, false);
                    else
                        return FillDorveraBlendDiff(false);
                case ChartItem.CHAR_ITEM_NUMBER.CORE_COMP:
                    m_Hearder = "Type Comparison".ToUpper();
                    if (BaseReport.IsAnyAxys()) 
                        return FillAdvComparisonDiff(alPortWeights, alBenchWeights, nItmNum == ChartItem.CHAR_ITEM_NUMBER.CORE_COMP, false);
                    else
                    {
                        ClearChart(!m_ChartItem.Bar);
                        return true;
                    }
                case ChartItem.CHAR_ITEM_NUMBER.SECT_COMP:
                    m_Hearder = "Sector Comparison".ToUpper();
                    // Sector comparison and over/under weight share one builder; the flag picks
                    // paired values or differences.
                    return FillSectorComparisonDiff(false);
                case ChartItem.CHAR_ITEM_NUMBER.SECT_DIFF:
                    m_Hearder = "Sector Over/Under Weight".ToUpper();
                    return FillSectorComparisonDiff(true);
                case ChartItem.CHAR_ITEM_NUMBER.CORE_DIFF:
                    m_Hearder = "Type Over/Under Weight".ToUpper();
                    if (BaseReport.IsAnyAxys()) 
                        return FillAdvComparisonDiff(alPortWeights, alBenchWeights, true, true);
                    else
                    {
                        ClearChart(!m_ChartItem.Bar);
                        return true;
                    }
                case ChartItem.CHAR_ITEM_NUMBER.ASSET_DIFF:
                    m_Hearder = "Asset Over/Under Weight".ToUpper();
                    if (BaseReport.IsAnyAxys())
                        return FillAdvComparisonDiff(alPortWeights, alBenchWeights, false, true);
                    else
                        return FillDorveraBlendDiff(true);

                // Scatter items reach ShowScatter with null lists, which returns false.
                case ChartItem.CHAR_ITEM_NUMBER.SCATTER_PORT:
                case ChartItem.CHAR_ITEM_NUMBER.SCATTER_BENCH:
                    return ShowScatter(null, null);
                default: return false;
            }
        }
        /// <summary>
        /// Null weights hide the chart and return true; otherwise groups are built and shown as
        /// bars or a pie following m_ChartItem.Bar.
        /// </summary>
        private bool FillShowAdvGroups(SortedList slWeights, bool bBenchmark, bool bCore, bool bPie) {
            if (slWeights == null)
            {
                ClearChart(bPie);
                return true;
            }
            ArrayList alWeights = FillAdvGroups(slWeights, bBenchmark, bCore);
            if (m_ChartItem.Bar)
                return ShowOneBar(alWeights);
            return ShowPie(alWeights);
        }
        /// <summary>
        /// Turns security-type weights into chart points numbered from 1, each labelled with its
        /// weight as a percentage, e.g. 0.1234 becomes " 12.3%". With bCore the raw types are
        /// listed in GroupBy.ADV_ORDER order and only those present are kept. Otherwise the weights
        /// are first summed into classes by Fill7AdvClasses and every class in GroupBy.ADV7_TYPES
        /// is listed.
        /// </summary>
        private ArrayList FillAdvGroups(SortedList slWeights, bool bBenchmark, bool bCore) {
            ArrayList alWeights = new ArrayList();
            int nBar = 1;
            bool bIndex = bBenchmark ? m_Benchmark.IsIndex() : false;
            if (bCore)
            {
                foreach (string coreType in GroupBy.ADV_ORDER)
                {
                    if (slWeights.ContainsKey(coreType))
                    {
                        double dWeight = (double)slWeights[coreType];
                        // nBar advances even when GetSectorDescr returns null, so a dropped type
                        // leaves a gap in the numbering.
                        SectorDescr sd = m_GroupBy.GetSectorDescr(coreType, " " + dWeight.ToString("0.0%"), nBar++);
                        if (sd != null)
                            alWeights.Add(new ChartPoint(dWeight, sd));
                    }
                }
            }
            else
            {
                // Non-null here because FillShowAdvGroups passes only non-null weights.
                SortedList slWeights7 = Fill7AdvClasses(slWeights);

                foreach (TypeDescr typeDescr in GroupBy.ADV7_TYPES)
                {
                    double dWeight;
                    if (slWeights7.ContainsKey(typeDescr.Name))
                        dWeight = (double)slWeights7[typeDescr.Name];
                    else
                    {
                        // Absent classes still get a zero point so bars keep a fixed set of slots;
                        // classes flagged Unclass are left out instead.
                        dWeight = 0; if (typeDescr.Unclass) continue;
                    }
                    alWeights.Add(new ChartPoint(dWeight, m_GroupBy.GetSectorDescr(typeDescr.Name, " " + dWeight.ToString("0.0%"), nBar++)));
                }
            }
            return alWeights;
        }
        /// <summary>
        /// Sums weights per asset class: each key maps through GroupBy.SEC_TYPE_ASSETS, and keys
        /// missing from that map fall into DORVERA_UNCLASSIFIED. For example weights A 0.30 and B
        /// 0.20 that map to one class, plus an unmapped C 0.05, give that class 0.50 and
        /// unclassified 0.05. Null input gives null; values must be boxed doubles for the casts.
        /// </summary>
        private SortedList Fill7AdvClasses(SortedList slWeights)
        {
            if (slWeights == null)
                return null;
            string sKey;
            SortedList slWeights7 = new SortedList();
            double dWeight;
            foreach (DictionaryEntry entry in slWeights)
            {
                dWeight = (double)entry.Value;
                if (GroupBy.SEC_TYPE_ASSETS.ContainsKey(entry.Key))
                    sKey = GroupBy.SEC_TYPE_ASSETS[entry.Key].ToString();
                else
                    sKey = GroupBy.DORVERA_UNCLASSIFIED.Name;
                if (slWeights7.ContainsKey(sKey))
                    slWeights7[sKey] = (double)slWeights7[sKey] + dWeight;
                else
                    slWeights7.Add(sKey, dWeight);
            }
            return slWeights7;
        }

        /// <summary>
        /// Empties the pie or the current bar series, hides the control and forgets the tooltip
        /// labels. Nothing in this class makes the control visible again.
        /// </summary>
        private void ClearChart(bool bPie)
        {
            if (bPie)
                ClearPie();
            else
                ClearBars();
            this.Visible = false;
            if (m_SectorDescription != null)
                m_SectorDescription.Clear();
        }

        /// <summary>
        /// Sets the header from the portfolio title and shows the blend points as a pie or a single
        /// bar series.
        /// </summary>
        private bool FillDorveraBlend(PortfolioDataOneDaySS port, bool bPie)
        {
            m_Hearder = port.PortfolioTitle(m_HeaderType).ToUpper();
            ArrayList PortPoints = FillDorveraBlendData(port, bPie);
            if (bPie)
                return ShowPie(PortPoints);
            return ShowOneBar(PortPoints);
        }
        /// <summary>
        /// Builds the blend list: equities first, then one point per non-stock asset type from
        /// FillNonStockAssets, numbered on from the equity points. Without the advanced path and
        /// with AC grouping the equities collapse into one whole-stock point; otherwise each sector
        /// with an equity weight is its own point.
        /// </summary>
        private ArrayList FillDorveraBlendData(PortfolioDataOneDaySS port, bool bPie)
        {
            int nBar = 0;
            ArrayList PortPoints = null;
            if (!BaseReport.IsAnyAxys() && m_GroupBy == GroupBy.AC)
            {
                PortPoints = FillWholeStocks(port, false, out nBar, GroupBy.GSECT, false);
            }
            else
            {
                PortPoints = FillSectorPoints(port, false, out nBar, GroupBy.GSECT, false);
            }
            FillNonStockAssets(port, ref PortPoints, nBar, bPie);
            return PortPoints;
        }
        /// <summary>
        /// Sector grouping for sector charts: on the advanced path AC and STC groupings fall back
        /// to GSECT, a null grouping falls back to GSECT too, and any other grouping is used as is.
        /// </summary>
        private GroupBy GetGroupBySector()
        {
            if (BaseReport.IsAnyAxys())
            {
                if (m_GroupBy == GroupBy.AC || m_GroupBy == GroupBy.STC)
                    return GroupBy.GSECT;
            } 
            if(m_GroupBy == null)
                return GroupBy.GSECT;
            return m_GroupBy;
        }
        /// <summary>
        /// Sector chart for one portfolio or benchmark. Without the advanced path and with AC
        /// grouping it reuses the blend list; otherwise it lists just-stock sector weights for the
        /// sector grouping, honouring m_Disaggregated. A null list hides the chart and returns
        /// true.
        /// </summary>
        private bool FillSectors(PortfolioDataOneDaySS port)
        {
            bool bPie = !m_ChartItem.Bar;
            m_Hearder = port.PortfolioTitle(m_HeaderType).ToUpper();
            int nBar = 1;
            ArrayList alSectorPoints = null;
            if (!BaseReport.IsAnyAxys() && m_GroupBy == GroupBy.AC)
            {
                alSectorPoints = FillDorveraBlendData(port, bPie);
            }
            else
                alSectorPoints = FillSectorPoints(port, m_Disaggregated, out nBar, GetGroupBySector(), true);
            if (alSectorPoints == null)
            {
                ClearChart(bPie);
                return true;
            }
            if (bPie)
                return ShowPie(alSectorPoints);
            return ShowOneBar(alSectorPoints);
        }
        /// <summary>
        /// One point per sector name of gb, in the sorted list's key order. With bJustSector every
        /// sector gets a point, zero weight included; otherwise only sectors for which
        /// GetEquityWeightAggrForChart returns true. On return nBar is the next free number, e.g. 5
        /// after four points, so callers can continue the numbering; the result is null when gb has
        /// no sector list.
        /// </summary>
        private ArrayList FillSectorPoints(PortfolioDataOneDaySS port, bool bDisagg, out int nBar, GroupBy gb, bool bJustSector)
        {
            ArrayList PortPoints = new ArrayList();
            SortedList slSectors = BaseReport.GetSectorsByName(gb);
            // nBar is set before the null check because an out parameter must be assigned on every
            // return.
            nBar = 1; if (slSectors == null)
                return null;
            double dValue;
            string sName;
            foreach (DictionaryEntry entry in slSectors)
            {
                sName = entry.Value.ToString();
                if (bJustSector) {
                    dValue = port.GetJustStockWeightAggrForChart(sName, bDisagg);
                    PortPoints.Add(new ChartPoint(dValue, gb.GetSectorDescr(sName, " " + dValue.ToString("0.0%"), nBar++))); 
                } else if (port.GetEquityWeightAggrForChart(sName, out dValue))
                    PortPoints.Add(new ChartPoint(dValue, gb.GetSectorDescr(sName, " " + dValue.ToString("0.0%"), nBar++)));
            }
            // The list obtained from GetSectorsByName is emptied after use.
            slSectors.Clear();
            return PortPoints;
        }
        /// <summary>
        /// Sums the equity weight of all sectors into one point labelled with the first DORVERA
        /// type. nBar leaves as 1, so non-equity points that follow start from 1 as well.
        /// </summary>
        private ArrayList FillWholeStocks(PortfolioDataOneDaySS port, bool bDisagg, out int nBar, GroupBy gb, bool bJustSector)
        {
            ArrayList PortPoints = new ArrayList();
            SortedList slSectors = BaseReport.GetSectorsByName(gb);
            nBar = 0;
            if (slSectors == null)
                return null;
            double dValue;
            double dTotalValue = 0;
            string sName;
            foreach (DictionaryEntry entry in slSectors)
            {
                sName = entry.Value.ToString();
                if (bJustSector)
                {
                    dValue = port.GetJustStockWeightAggrForChart(sName, bDisagg);
                    dTotalValue += dValue;
                }
                else if(port.GetEquityWeightAggrForChart(sName, out dValue))
                    dTotalValue += dValue;
            }
            // Example: sector weights 0.35 and 0.25 give one point of 0.60 labelled " 60.0%"; the
            // label comes from m_GroupBy even though gb chose the sectors.
            PortPoints.Add(new ChartPoint(dTotalValue, m_GroupBy.GetSectorDescr(GroupBy.DORVERA_TYPES[0].Name, " " + dTotalValue.ToString("0.0%"), ++nBar)));
            slSectors.Clear();
            return PortPoints;
        }

        /// <summary>
        /// Asset comparison or over/under weight without advanced weights; AC grouping goes to the
        /// whole-stock variant. Otherwise stock groups of portfolio and benchmark are matched by
        /// key and non-stock asset types are appended. A missing portfolio group list returns
        /// false; a missing benchmark returns true and a benchmark without groups false, both after
        /// hiding the chart.
        /// </summary>
        private bool FillDorveraBlendDiff(bool bBarDiff) {
            if (!BaseReport.IsAnyAxys() && m_GroupBy == GroupBy.AC)
                return FillDorveraBlendDiffAC(bBarDiff);

            SortedList slPort = null;
            SortedList slBench = null;
            slPort = m_Portfolio.GetAllStocksGroups(false);
            if (slPort == null)
            {
                ClearChart(false);
                return false;
            }
            if (m_Benchmark != null)
                slBench = m_Benchmark.GetAllStocksGroups(false);
            if (m_Benchmark == null || slBench == null)
            {
                ClearChart(false);
                return m_Benchmark == null;
            }
            ArrayList alBars = new ArrayList();
            ArrayList alHorizLine = new ArrayList();
            string key, sector, sType;
            double dPortValue = 0, dBenchValue = 0;
            int nBar = 1;
            bool bCalc;
            SortedList slSortBars = new SortedList();
            // First pass over portfolio group keys, each split by FromKey into sector and type. A
            // key counts only when the portfolio reports an equity weight for its sector, and the
            // benchmark weight is read only when the benchmark has the same key, else 0. Weights
            // are looked up by sector alone, so keys sharing a sector get the same values.
            foreach (DictionaryEntry entry in slPort)
            {
                key = entry.Key.ToString();
                BaseReport.FromKey(key, out sector, out sType);
                bCalc = false;
                if (m_Portfolio.GetEquityWeightAggrForChart(sector, out dPortValue)) {
                    if (slBench.Contains(key))
                        m_Benchmark.GetEquityWeightAggrForChart(sector, out dBenchValue);
                    else
                        dBenchValue = 0;
                    bCalc = true;
                }
                if (bCalc)
                {
                    // Paired values are keyed by type so they come out in type order;
                    // SortedList.Add throws on a repeated key, so each type may appear once across
                    // both passes. Differences keep pass order, e.g. 0.25 - 0.18 gives 0.07
                    // labelled " 7.0%".
                    if (!bBarDiff)
                        slSortBars.Add(sType, new ChartPoint(dPortValue, dBenchValue, m_GroupBy.GetSectorDescr(sector, nBar++)));
                    else
                        alBars.Add(new ChartPoint(dPortValue - dBenchValue, m_GroupBy.GetSectorDescr(sector, " " + (dPortValue - dBenchValue).ToString("0.0%"), nBar++)));
                }
            }
            // Second pass over benchmark-only keys; this reset fixes the portfolio side at 0 and
            // nothing in the loop changes it.
            dPortValue = 0;
            foreach (DictionaryEntry entry in slBench)
            {
                key = entry.Key.ToString();
                if (!slPort.Contains(key))
                {
                    BaseReport.FromKey(key, out sector, out sType);
                    m_Benchmark.GetEquityWeightAggrForChart(sector, out dBenchValue);
                    if (!bBarDiff)
                        slSortBars.Add(sType, new ChartPoint(dPortValue, dBenchValue, m_GroupBy.GetSectorDescr(sector, nBar++)));
                    else
                        alBars.Add(new ChartPoint(dPortValue - dBenchValue, m_GroupBy.GetSectorDescr(sector, " " + (dPortValue - dBenchValue).ToString("0.0%"), nBar++)));
                }
            }
            // Copies the type-sorted pairs into the list that is shown.
            if (slSortBars.Count > 0 && !bBarDiff)
            {
                foreach (DictionaryEntry entry in slSortBars)
                {
                    alHorizLine.Add(entry.Value);
                }
            }
            slSortBars.Clear(); slSortBars = null;
            ArrayList alPortPoints = new ArrayList();
            ArrayList alBenchPoints = new ArrayList();
            // Both lists are built as bars, so types a side lacks still get a zero point, numbered
            // from 1.
            FillNonStockAssets(m_Portfolio, ref alPortPoints, 1, false);
            FillNonStockAssets(m_Benchmark, ref alBenchPoints, 1, false);
            // For each asset type in BaseReport order, the first portfolio point whose label
            // starts with the type's chart name is paired with the first such benchmark point. A
            // type is added only when both lists have a match, and the outer break stops after the
            // first portfolio match either way.
            for (int nP = 0; nP < BaseReport.AssetTypeDescr.Length; nP++)
            {
                string sSrch = BaseReport.AssetTypeDescr[nP].ChartName;
                string sTp = BaseReport.AssetTypeDescr[nP].Name;
                foreach (ChartPoint sp in alPortPoints)
                {
                    if (sp.SectorDescription.Abbr.StartsWith(sSrch))
                    {
                        dPortValue = sp.GetValue(0);
                        dBenchValue = 0;
                        foreach (ChartPoint bp in alBenchPoints)
                        {
                            if (bp.SectorDescription.Abbr.StartsWith(sSrch))
                            {
                                dBenchValue = bp.GetValue(0);
                                if (!bBarDiff)
                                    alHorizLine.Add(new ChartPoint(dPortValue, dBenchValue, m_GroupBy.GetSectorDescr(sTp, nBar++)));
                                else
                                    alBars.Add(new ChartPoint(dPortValue - dBenchValue, m_GroupBy.GetSectorDescr(sTp, " " + (dPortValue - dBenchValue).ToString("0.0%"), nBar++)));
                                break;
                            }
                        }
                        break;
                    }
                }
            }
            if (!bBarDiff)
                return ShowSectorComp(alHorizLine);
            return ShowBarDiff(alBars);
        }

        /// <summary>
        /// AC variant: both sides are built with FillDorveraBlendData, whole stocks plus non-stock
        /// types, and matched on DORVERA type full names. An empty portfolio list returns false; a
        /// missing benchmark returns true and an empty benchmark list false, both after hiding the
        /// chart.
        /// </summary>
        private bool FillDorveraBlendDiffAC(bool bBarDiff) {
            ArrayList alPortPoints = FillDorveraBlendData(m_Portfolio, false);
            ArrayList alBenchPoints = null;
            if (alPortPoints == null || alPortPoints.Count == 0)
            {
                ClearChart(false);
                return false;
            }
            if (m_Benchmark != null)
            {
                alBenchPoints = FillDorveraBlendData(m_Benchmark, false);
            }
            if (m_Benchmark == null || alBenchPoints == null || alBenchPoints.Count == 0) {
                ClearChart(false);
                return m_Benchmark == null;
            }
            ArrayList alBars = new ArrayList();
            ArrayList alHorizLine = new ArrayList();
            string sKey;
            double dPortValue = 0, dBenchValue = 0;
            int nBar = 1;
            bool bCalc;
            SortedList slSortBars = new SortedList();
            // First pass: each DORVERA type present in the portfolio, paired with the benchmark
            // value, or 0 when the benchmark lacks it.
            for (int nZ = 0; nZ < GroupBy.DORVERA_TYPES.Length; nZ++)
            {
                bCalc = false;
                sKey = GroupBy.DORVERA_TYPES[nZ].FullName;
                foreach (object o in alPortPoints) {
                    ChartPoint cp = (ChartPoint)o;
                    SectorDescr sd = cp.SectorDescription;
                    if (sd.SectorName == sKey) {
                        bCalc = true;
                        dPortValue = cp.GetValue(0);
                        break;
                    }
                }
                if (bCalc) {
                    dBenchValue = 0;
                    foreach (object o in alBenchPoints) {
                        ChartPoint cp = (ChartPoint)o;
                        SectorDescr sd = cp.SectorDescription;
                        if (sd.SectorName == sKey) {
                            dBenchValue = cp.GetValue(0);
                            break;
                        }
                    }
                    // Paired points are keyed by full name, so the comparison lists types in name
                    // order rather than DORVERA_TYPES order; differences keep pass order.
                    if (!bBarDiff)
                        slSortBars.Add(sKey, new ChartPoint(dPortValue, dBenchValue, m_GroupBy.GetSectorDescr(GroupBy.DORVERA_TYPES[nZ].Name, nBar++)));
                    else
                        alBars.Add(new ChartPoint(dPortValue - dBenchValue, m_GroupBy.GetSectorDescr(GroupBy.DORVERA_TYPES[nZ].Name, " " + (dPortValue - dBenchValue).ToString("0.0%"), nBar++)));
                }
            }
            // Second pass over types the portfolio lacks, with the portfolio side 0 and the
            // benchmark side its value or 0, so each DORVERA type gets a point in one of the two
            // passes.
            for (int nZ = 0; nZ < GroupBy.DORVERA_TYPES.Length; nZ++)
            {
                bCalc = false;
                sKey = GroupBy.DORVERA_TYPES[nZ].FullName;
                foreach (object o in alPortPoints)
                {
                    ChartPoint cp = (ChartPoint)o;
                    SectorDescr sd = cp.SectorDescription;
                    if (sd.SectorName == sKey)
                    {
                        bCalc = true;
                        dPortValue = cp.GetValue(0);
                        break;
                    }
                }
                if (!bCalc)
                {
                    dBenchValue = 0; dPortValue = 0;
                    foreach (object o in alBenchPoints)
                    {
                        ChartPoint cp = (ChartPoint)o;
                        SectorDescr sd = cp.SectorDescription;
                        if (sd.SectorName == sKey)
                        {
                            dBenchValue = cp.GetValue(0);
                            break;
                        }
                    }
                    if (!bBarDiff)
                        slSortBars.Add(sKey, new ChartPoint(dPortValue, dBenchValue, m_GroupBy.GetSectorDescr(GroupBy.DORVERA_TYPES[nZ].Name, nBar++)));
                    else
                        alBars.Add(new ChartPoint(dPortValue - dBenchValue, m_GroupBy.GetSectorDescr(GroupBy.DORVERA_TYPES[nZ].Name, " " + (dPortValue - dBenchValue).ToString("0.0%"), nBar++)));
                }
            }
            if (slSortBars.Count > 0 && !bBarDiff)
            {
                foreach (DictionaryEntry entry in slSortBars)
                {
                    alHorizLine.Add(entry.Value);
                }
            }
            slSortBars.Clear(); slSortBars = null;
            if (!bBarDiff)
                return ShowSectorComp(alHorizLine);
            return ShowBarDiff(alBars);
        }
        /// <summary>
        /// Sector comparison or over/under weight from just-stock weights of both sides for the
        /// sector grouping. Every sector gets a point, so zero-weight sectors still get a slot. A
        /// missing benchmark hides the chart and returns true.
        /// </summary>
        private bool FillSectorComparisonDiff(bool bBarDiff) {
            if (m_Benchmark == null) {
                ClearChart(false);
                return m_Benchmark == null;
            }
            GroupBy gb = GetGroupBySector();
            SortedList slSectors = BaseReport.GetSectorsByName(gb);
            int nBar = 1;
            string sName;
            double dPortValue, dBenchValue;
            ArrayList alSectorDiff = new ArrayList();
            ArrayList alSectorVal = new ArrayList();
            foreach (DictionaryEntry entry in slSectors)
            {
                string sKey = entry.Key.ToString();
                sName = entry.Value.ToString();
                // Example: 0.12 against 0.15 gives the pair (0.12, 0.15), or the difference -0.03
                // labelled " -3.0%".
                dPortValue = m_Portfolio.GetJustStockWeightAggrForChart(sName, m_Disaggregated);
                dBenchValue = m_Benchmark.GetJustStockWeightAggrForChart(sName, m_Disaggregated);
                if (!bBarDiff)
                    alSectorVal.Add(new ChartPoint(dPortValue, dBenchValue, gb.GetSectorDescr(sName, nBar++)));
                else
                    alSectorDiff.Add(new ChartPoint(dPortValue - dBenchValue, gb.GetSectorDescr(sName, " " + (dPortValue - dBenchValue).ToString("0.0%"), nBar++)));
            }
            if (!bBarDiff)
                return ShowSectorComp(alSectorVal);
            return ShowBarDiff(alSectorDiff);
        }
        /// <summary>
        /// Comparison from security-type weights. With bCore each type in ADV_ORDER that either
        /// side has becomes a point, the missing side counting as 0. Otherwise both sides are
        /// summed into classes and each ADV7 class that either side has becomes a point. A null
        /// portfolio list hides the chart and returns false.
        /// </summary>
        private bool FillAdvComparisonDiff(SortedList slAdvSecurityTypeWeightsPort, SortedList slAdvSecurityTypeWeightsBench, bool bCore, bool bBarDiff) {
            if(slAdvSecurityTypeWeightsPort == null) {
                ClearChart(false);
                return false;
            }
            // Index benchmarks are treated as all equities: the equities class gets a benchmark
            // value of 1 and every other class 0, whatever the benchmark weights hold.
            bool bIndex = m_Benchmark.IsIndex();
            ArrayList alDiff = new ArrayList();
            ArrayList alVal = new ArrayList();
            double dPortValue, dBenchValue;
            bool bCalc;
            int nBar = 1;
            if (bCore)
            {
                foreach (string sSecType in GroupBy.ADV_ORDER)
                {
                    bCalc = false;dPortValue = dBenchValue = 0;
                    if (slAdvSecurityTypeWeightsPort.ContainsKey(sSecType))
                    {
                        dPortValue = (double)slAdvSecurityTypeWeightsPort[sSecType];
                        bCalc = true;
                    }
                    if (slAdvSecurityTypeWeightsBench != null && slAdvSecurityTypeWeightsBench.ContainsKey(sSecType))
                    {
                        dBenchValue = (double)slAdvSecurityTypeWeightsBench[sSecType];
                        bCalc = true;
                    }
                    if (bCalc)
                    {
                        if (bBarDiff)
                            alDiff.Add(new ChartPoint(dPortValue - dBenchValue, m_GroupBy.GetSectorDescr(sSecType, " " + (dPortValue - dBenchValue).ToString("0.0%"), nBar++)));
                        else
                            alVal.Add(new ChartPoint(dPortValue, dBenchValue, m_GroupBy.GetSectorDescr(sSecType, nBar++)));
                    }
                }
            }
            else
            {
                SortedList slPort = Fill7AdvClasses(slAdvSecurityTypeWeightsPort);
                SortedList slBench = Fill7AdvClasses(slAdvSecurityTypeWeightsBench);
                string sClass;
                foreach(TypeDescr typeDescr in GroupBy.ADV7_TYPES)
                {
                    sClass = typeDescr.Name;
                    bCalc = false;
                    dPortValue = dBenchValue = 0;
                    if (slPort.ContainsKey(sClass))
                    {
                        dPortValue = (double)slPort[sClass];
                        bCalc = true;
                    }
                    // Example: a portfolio holding 0.62 in equities against an index gives a
                    // difference of -0.38, labelled " -38.0%".
                    if (bIndex)
                    {
                        if (sClass == GroupBy.EQUITIES.Name) {
                            dBenchValue = 1;
                            bCalc = true;
                        }
                    }
                    else if (slBench != null && slBench.ContainsKey(sClass))
                    {
                        dBenchValue = (double)slBench[sClass];
                        bCalc = true;
                    }
                    if (bCalc)
                    {
                        if (bBarDiff)
                            alDiff.Add(new ChartPoint(dPortValue - dBenchValue, m_GroupBy.GetSectorDescr(sClass, " " + (dPortValue - dBenchValue).ToString("0.0%"), nBar++)));
                        else
                            alVal.Add(new ChartPoint(dPortValue, dBenchValue, m_GroupBy.GetSectorDescr(sClass, nBar++)));
                    }
                }
            }
            if (!bBarDiff)
                return ShowSectorComp(alVal);
            return ShowBarDiff(alDiff);
        }
        
           /// <summary>
           /// Appends one point per asset type from BaseReport.AssetTypeDescr, starting at index 1
           /// so the first entry is skipped, numbered from nBar. A type the portfolio holds gets
           /// its weight; one it lacks gets a "0.0%" point on bar charts and nothing on pies. nBar
           /// is passed by value, so the caller's counter is unchanged.
           /// </summary>
           private void FillNonStockAssets(PortfolioDataOneDaySS port, ref ArrayList PortPoints, int nBar, bool bPie)
        {
            double dValue;
            for (int i = 1; i < BaseReport.AssetTypeDescr.Length; i++)
            {

                if (port.GetNotEquityWeightAggrForChart(BaseReport.AssetTypeDescr[i], out dValue))
                {
                    PortPoints.Add(new ChartPoint(dValue, m_GroupBy.GetSectorDescr(BaseReport.AssetTypeDescr[i], " " + dValue.ToString("0.0%"), nBar++)));
                }
                else if(!bPie)
                    PortPoints.Add(new ChartPoint(0, m_GroupBy.GetSectorDescr(BaseReport.AssetTypeDescr[i], " " + 0.ToString("0.0%"), nBar++)));
            }
        }

        /// <summary>
        /// The four Show methods do the same: store the list, drop the scatter list and call
        /// ShowChart. The drawing depends on m_ChartItem.ChartType, not on which of them was
        /// called. A null list returns false and leaves the chart as it is.
        /// </summary>
        private bool ShowPie(ArrayList Points)
        {
            if (Points == null)
                return false;
            m_Points = Points; 
            m_PortAndBenchPoints = null;
            return ShowChart();
        }
        private bool ShowOneBar(ArrayList Points)
        {
            if (Points == null)
                return false;
            m_Points = Points;  
            m_PortAndBenchPoints = null;
            return ShowChart();
        }
        private bool ShowSectorComp(ArrayList Points)
        {
            if (Points == null)
                return false;
            m_Points = Points;  
            m_PortAndBenchPoints = null; 
            return ShowChart();
        }
        private bool ShowBarDiff(ArrayList Points)
        {
            if (Points == null)
                return false;
            m_Points = Points;  
            m_PortAndBenchPoints = null;
            return ShowChart();
        }
        private bool ShowScatter(ArrayList Points, ArrayList PortAndBenchPoints)
        {
            if (Points == null  )
                return false;
            return false;
        }

        /// <summary>
        /// Sets the palette on the shared snapshot settings, so the next fill of every instance
        /// uses it; ignored while m_Charts is null, and charts already drawn keep their colours
        /// until filled again.
        /// </summary>
        public static SectorDescr.PALETTE ColorShema { set { if (m_Charts != null)m_Charts.ChartsPalette = value; } }
        /// <summary>
        /// Configures the control for the current chart type and loads m_Points into the active
        /// series. Common defaults are reset first so nothing from the previous chart type carries
        /// over, then a switch on the type sets series, axes and legend. Returns false when there
        /// is no item, no type, no points, or no bar series for a bar-based type; otherwise true,
        /// even when a fill found nothing to add.
        /// </summary>
        private bool ShowChart()
        {
            if(m_ChartItem == null)
                return false;

            // Tooltip labels are rebuilt by AddPieValue and AddBarValue during the fill below.
            m_SectorDescription.Clear();
            m_SectorDescription = new SortedList();
            this.marksTip.Active = IsBar();

            ChartItem.TYPE eType = m_ChartItem.ChartType;
            bool bOrth = true; 
            if (eType == ChartItem.TYPE.NONE || m_Points == null)
                return false;

            this.SuspendLayout();

            this.Legend.Inverted = false;
            this.bar2.Brush.Gradient.Visible = false;
            this.bar4.Brush.Gradient.Visible = false;
            this.Axes.Left.Automatic = true;
            this.Axes.Left.Maximum = 0;
            this.Axes.Left.Maximum = 0;
            this.Axes.Left.Grid.Visible = false;

            this.Walls.Bottom.Visible = true;
            this.Axes.Left.Labels.Visible = true;
            this.Axes.Left.Increment = 0;
            this.Axes.Bottom.Labels.Visible = false;
        
            this.Axes.Bottom.Labels.MultiLine = true;
            this.Panel.MarginLeft = 5;
            this.Panel.MarginBottom = 10;
            this.Panel.MarginTop = 0;

            // Preview detection: the editor is either the parent or the great-grandparent. Unless
            // the parent is the editor, Parent and Parent.Parent must be non-null or this line
            // throws.
            bool bExample = (this.Parent is CreateEditSnapShotReport || this.Parent.Parent.Parent is CreateEditSnapShotReport);
        
            bOrth = true;
            this.Axes.Bottom.StartPosition = 0;

            // The four-argument InitFont passes -1 for the bottom size, so bottom labels follow
            // the left label size.
            InitFont(8, 8, 8, bExample);
            this.Header.Visible = true;
            this.Header.Text = m_Hearder;

            this.Legend.Title.Text = "";
            this.Legend.Title.Visible = false;
            this.Legend.Visible = false;

            // The zero line is reset to its designer colours on each call, and the fixed widths
            // the DIFF branch sets on bar series 1 and 3 go back to automatic just below.
            this.horizLine1.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(97)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.horizLine1.Gradient.Transparency = ((byte)(90));
            this.horizLine1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(97)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.horizLine1.LinePen.Visible = false;

            (this.Series[3] as Bar).CustomBarWidth = 0;
            (this.Series[1] as Bar).CustomBarWidth = 0;
             this.Axes.Bottom.Title.Visible = false;

            this.Axes.Left.AxisPen.Visible = false;
            this.Axes.Bottom.AxisPen.Visible = false;
            this.Walls.Visible = true;
            
            this.Aspect.View3D = true;

            // Default axis offsets; the branches below enlarge them for two or three bars.
            Axes.Bottom.MaximumOffset = 40;
            Axes.Bottom.MinimumOffset = 28;

            Axes.Left.MaximumOffset = 10;
            Axes.Left.MinimumOffset = 5;
            try
            {
                // Removes the comparison legend handler before each non-preview chart; the COMP
                // branch adds it again, so repeated comparisons keep a single subscription. The
                // catch swallows any error from the removal.
                if (!bExample)
                    this.Legend.Symbol.OnSymbolDraw -= new Steema.TeeChart.SymbolDrawEventHandler(Symbol_OnSymbolDraw);
            }catch {}
            this.Legend.Visible = m_ChartItem.ShowLegend;
            switch(eType) { 
                // Pie: marks show only when the legend does not. Radii are set only when
                // FillPieData succeeds: reports use 0 when m_ChartOnly and 220 by 110 otherwise,
                // previews use 0 when CreateEditBaseReport.IsBoxScreen returns true with a width
                // below 1280 and 95 by 80 otherwise.
                case ChartItem.TYPE.PIE:
                    ActivateSeries(CHAR_SERIES.PIE);
                    this.Legend.Inverted = true;
                    this.Legend.VertSpacing = 0;
                    this.pie1.ShowInLegend = m_ChartItem.ShowLegend;
                    this.pie1.Marks.Visible = !m_ChartItem.ShowLegend;
                    if (FillPieData(bExample))
                    {
                        // Only a filled pie ends non-orthogonal; other charts that reach the end
                        // of this method are set orthogonal.
                        bOrth = false;
                        this.Panel.MarginLeft = 0;
                        this.Panel.MarginRight = 0;
                        this.Panel.MarginTop = 0;
                        this.pie1.Marks.Arrow.Visible = false;
                        if (!bExample)
                        {
                            if (m_ChartOnly)
                            {
                                this.pie1.CustomXRadius = 0;
                                this.pie1.CustomYRadius = 0;
                            }
                            else
                            {
                                this.pie1.CustomXRadius = 220;
                                this.pie1.CustomYRadius = 110;
                            }
                        }
                        else
                        {
                            int nScreenWidth; bool bB; 
                            if (CreateEditBaseReport.IsBoxScreen(out nScreenWidth, out bB) && nScreenWidth < 1280)
                            {
                                this.pie1.CustomXRadius = 0;
                                this.pie1.CustomYRadius = 0;
                            }
                            else
                            {
                                this.pie1.CustomXRadius = 95;
                                this.pie1.CustomYRadius = 80;
                            }
                        }
                    }
                    break;
                // Single bar series. Horizontal bars show value marks in place of the legend, and
                // exactly two bars get 90-pixel left offsets. Vertical bars show bottom labels
                // when there is no legend, percent ticks, and a start position of 16 divided by
                // the bar count, e.g. 4.0 for four bars; two or three bars in a report get
                // 220-pixel bottom offsets.
                case ChartItem.TYPE.BAR:
                    InitBars();
                    if (m_Bar1 == -1)
                        return false;
                    ActivateSeries((CHAR_SERIES)m_Bar1);
                    this.Series[m_Bar1].ShowInLegend = m_ChartItem.ShowLegend;
                    if (FillBarData(this.Series[m_Bar1] as CustomBar, false))
                    {
                        // Series 5 and 6 are the horizontal bar series, so this condition picks
                        // the horizontal layout.
                        if (this.Series[5].Visible || this.Series[6].Visible) 
                        {
                            (this.Series[m_Bar1] as HorizBar).UseOrigin = false;
                            this.Axes.Left.Labels.Visible = false;
                            this.Walls.Left.Visible = true;
                            this.Walls.Bottom.Visible = false;
                            this.Series[m_Bar1].Marks.Visible = !this.Series[m_Bar1].ShowInLegend;
                            this.Axes.Bottom.Labels.MultiLine = false;
                            if (Series[m_Bar1].Count == 2)
                            {
                                this.Axes.Left.MinimumOffset = 90;
                                this.Axes.Left.MaximumOffset = 90;
                            }
                        }
                        else
                        {
                            this.Axes.Bottom.Labels.Visible = !this.Series[m_Bar1].ShowInLegend;
                            this.Axes.Left.Labels.Visible = true;
                            this.Axes.Left.Labels.ValueFormat = "##0.#%";
                            this.Series[m_Bar1].Marks.Visible = false;

                            if (Series[m_Bar1].Count > 0)
                                this.Axes.Bottom.StartPosition = 16.0 / Series[m_Bar1].Count;
                            if(!bExample) {
                                    if(Series[m_Bar1].Count == 3 || Series[m_Bar1].Count == 2) {
                                        Axes.Bottom.MinimumOffset = 220;
                                        Axes.Bottom.MaximumOffset = 220;
                                }
                            }
                        }
                        this.Axes.Left.Grid.Visible = false;
                        this.Aspect.View3D = m_ChartItem.Bars3D;
                        // Flat bars: walls off, axis pens on, and a start position of 10 divided
                        // by the count, e.g. 2.5 for four bars; the count is at least one because
                        // FillBarData succeeds only for a non-empty list.
                        if (!m_ChartItem.Bars3D)
                        {
                            this.Walls.Visible = false;
                            this.Axes.Left.Visible = true;
                            this.Axes.Left.AxisPen.Visible = true;
                            if (!this.Series[5].Visible && !this.Series[6].Visible)
                            {
                                this.Axes.Bottom.AxisPen.Visible = true;
                            }
                            this.Axes.Bottom.StartPosition = 10.0 / Series[m_Bar1].Count;
                        }
                    }
                     break;

                // Over/under-weight bars with a zero line: horizLine1 gets one point at 0 per data
                // point, along x for vertical bars and along y for horizontal bars.
                case ChartItem.TYPE.DIFF:
                    InitBars();
                    if(m_Bar1 == -1)
                        return false;
                    this.Axes.Bottom.StartPosition = 4;
                    horizLine1.Clear();
                    horizLine1.YValues.Clear();
                    ActivateSeries((CHAR_SERIES)m_Bar1, CHAR_SERIES.HORIZ_LINE);
                    int nIndex = 0;
                    if(!m_ChartItem.BarsHorisontal) {
                        foreach(ChartPoint pp in m_Points) {
                            string sAbbr = pp.SectorDescription.Abbr; 
                            horizLine1.Add(nIndex++, 0);
                        }
                    } else {
                        foreach(ChartPoint pp in m_Points) {
                            string sAbbr = pp.SectorDescription.Abbr; 
                            horizLine1.Add(0, nIndex++);
                        }
                    }
                    this.Axes.Left.Grid.Visible = false;
                    this.Aspect.View3D = m_ChartItem.Bars3D;
                    // Sorted before loading, so m_Points is left in ChartPoint's sort order; the
                    // result of the fill is not checked.
                    FillBarData(this.Series[m_Bar1] as CustomBar, true);
                    // Horizontal differences grow from the origin so negative weights extend the
                    // other way, with value marks in place of axis labels.
                    if (this.Series[5].Visible || this.Series[6].Visible) {
                        (this.Series[m_Bar1] as HorizBar).UseOrigin = true;
                        this.Axes.Left.Labels.Visible = false;
                        this.Axes.Bottom.Labels.Visible = false;
                        this.Axes.Bottom.Labels.ValueFormat = "##0.#%";
                        this.Walls.Left.Visible = false;
                        this.Walls.Bottom.Visible = false;
                        this.Series[m_Bar1].Marks.Visible = true;
                    } else {
                        // Fixed widths for flat charts with few bars: width/9 for three bars and
                        // width/18 for two, e.g. 120 and 60 pixels on a 1080-pixel control, using
                        // integer division.
                        Bar bcust = (this.Series[m_Bar1] as Bar);
                        if(bcust.Count == 3 && !m_ChartItem.Bars3D)
                            bcust.CustomBarWidth = this.Width / (bcust.Count * 3);
                        if(bcust.Count == 2 && !m_ChartItem.Bars3D)
                            bcust.CustomBarWidth = this.Width / (2 * 9);

                        this.Axes.Bottom.Labels.Visible = true;
                        this.Axes.Left.Labels.Visible = true;
                        this.Axes.Left.Labels.ValueFormat = "##0.#%";
                        this.Series[m_Bar1].Marks.Visible = false;
                    }
                    if (!m_ChartItem.Bars3D) {
                        this.Walls.Visible = false;
                        this.Axes.Left.Visible = true;
                        if (!this.Series[5].Visible && !this.Series[6].Visible)
                        {
                            this.Axes.Left.AxisPen.Visible = true;
                            this.Axes.Bottom.AxisPen.Visible = true;
                        }
                        this.horizLine1.LinePen.Visible = true;
                    }
                    break;
                // Portfolio against benchmark needs two vertical bar series, so horizontal
                // comparison items return false here. The main series takes value 0 of each point
                // and the second series value 1, and in reports the series titles are the
                // portfolio and benchmark codes. With a benchmark outside the preview the header
                // moves into a centred legend title at the top and the custom legend swatches are
                // attached.
                case ChartItem.TYPE.COMP:
                    InitBars();
                    if(m_Bar1 == -1 || m_Bar2 == -1)
                        return false;

                    if (m_Portfolio != null && !bExample)
                        this.Series[m_Bar1].Title = m_Portfolio.PortfolioCode.ToUpper();
                    if (m_Benchmark != null && !bExample) { 
                        this.Series[m_Bar2].Title = m_Benchmark.PortfolioCode.ToUpper();
                        this.Legend.Visible = true;
                        this.Header.Text = "";
                        this.Header.Visible = false;
                        this.Legend.Alignment = LegendAlignments.Top;
                        this.Legend.Title.TextAlign = System.Drawing.StringAlignment.Center;
                        this.Legend.Title.Text = m_Hearder;
                        this.Legend.Title.Visible = true;
                        this.Legend.TopLeftPos = 0;
                        this.Legend.VertMargin = 0;
                        this.Legend.Symbol.OnSymbolDraw += new Steema.TeeChart.SymbolDrawEventHandler(Symbol_OnSymbolDraw);
                    }
                    ActivateSeries((CHAR_SERIES)m_Bar1, (CHAR_SERIES)m_Bar2);
                    // The second fill runs only when the first succeeded, and the branch body only
                    // when both did.
                    if(FillBarData(this.Series[m_Bar1] as CustomBar, false, 0) && FillBarData(this.Series[m_Bar2] as CustomBar, false, 1)) {
                        if (this.Series[m_Bar1].Count > 0)
                            this.Axes.Bottom.StartPosition = 16.0 / Series[m_Bar1].Count;
                        this.Axes.Left.Grid.Visible = false;
                        this.Axes.Left.Labels.Visible = true;
                        this.Axes.Left.Labels.ValueFormat = "##0.#%";
                        this.Axes.Bottom.Labels.Visible = true;
                        this.Series[m_Bar1].Marks.Visible = true;
                        this.Series[m_Bar1].Marks.Style = MarksStyles.Value;
                        this.Series[m_Bar2].Marks.Visible = true;
                        this.Series[m_Bar2].Marks.Style = MarksStyles.Value;
                        (this.Series[m_Bar2] as CustomBar).Brush.Solid = false;
                        (this.Series[m_Bar2] as CustomBar).Brush.Style = HatchStyle.DarkDownwardDiagonal;
                        this.Aspect.View3D = m_ChartItem.Bars3D;
                        // Flat comparison: a layout and repaint run first so BarBounds holds the
                        // drawn width, then the bottom offset becomes that width plus a fifth,
                        // e.g. 50 gives 60. When the width is still 0 the fallback is the control
                        // width over three times the count plus 20, e.g. 360 and four bars give
                        // 50.
                        if (!m_ChartItem.Bars3D) {
                            this.Walls.Visible = false;
                            this.Axes.Left.Visible = true;
                            this.Axes.Left.AxisPen.Visible = true;
                            this.Axes.Bottom.AxisPen.Visible = true;
                        if (Series[m_Bar1].Count > 0)
                        {
                             CustomBar bcust = (this.Series[m_Bar1] as CustomBar);
                            this.Axes.Bottom.StartPosition = 0;
                            this.ResumeLayout(true);
                            this.PerformLayout();
                            Refresh();
                            if (bcust.BarBounds.Width != 0)
                                this.Axes.Bottom.MinimumOffset = bcust.BarBounds.Width + (int)(bcust.BarBounds.Width / 5);
                            else if (Series[m_Bar1].Count > 0)
                               this.Axes.Bottom.MinimumOffset = this.Width / (Series[m_Bar1].Count * 3) + 20;
                        }
                       }
                    }
                    break;
                // Bubble chart from both point lists; returns false without the second list.
                case ChartItem.TYPE.SCATTER:
                    if(m_PortAndBenchPoints == null)
                        return false;
                    this.ActivateSeries(CHAR_SERIES.SCATTER1, CHAR_SERIES.SCATTER2);
                    FillScatterData((this.Series[7] as Bubble), (this.Series[8] as Bubble));
                    this.Axes.Bottom.Labels.Visible = true;
                    this.Axes.Bottom.Labels.Style = AxisLabelStyle.PointValue;
                    break;
            }
            this.Aspect.Orthogonal = bOrth;
            this.ResumeLayout(true);
            this.PerformLayout();
            Refresh();
            return true;
        }
        
        /// <summary>
        /// Top of the left axis after drawing; together with SetLeftMax a caller can give several
        /// charts the same left scale.
        /// </summary>
        public double GetLeftMax() {
            return this.Axes.Left.MaxYValue;
        }
        /// <summary>
        /// Keeps the current minimum and fixes the maximum.
        /// </summary>
        public void SetLeftMax(double d) {
            this.Axes.Left.SetMinMax(this.Axes.Left.MinYValue, d);
        }
        /// <summary>
        /// -1 for the bottom label size makes bottom labels follow the label size after any
        /// report-font substitution.
        /// </summary>
        private void InitFont(int nFontSize, int nLabelFontSize, int nLegendFontSize, bool bExample)
        {
            InitFont(nFontSize, nLabelFontSize, -1, nLegendFontSize, bExample);
        }
        /// <summary>
        /// Applies fonts to axis labels, header, legend and marks. Left labels always use Calibri
        /// in black at nLabelFontSize as passed. Outside the preview a label size above 5 is then
        /// replaced by the report label font size and the title by the report title font size,
        /// while sizes of 5 or less keep the small value. Preview charts use Calibri in black
        /// throughout.
        /// </summary>
        private void InitFont(int nFontSize, int nLabelFontSize, int nBottomLabelFontSize, int nLegendFontSize, bool bExample)
        {
            this.Axes.Left.Labels.Font.Brush.Color = System.Drawing.Color.Black;
            this.Axes.Left.Labels.Font.Name = "Calibri";
            this.Axes.Left.Labels.Font.Bold = false;
            this.Axes.Left.Labels.Font.Size = nLabelFontSize;
            this.Axes.Left.Labels.Font.SizeFloat = (float)nLabelFontSize;
            this.Axes.Left.Labels.Font.Shadow.Visible = false;
            if (!bExample && nLabelFontSize > 5)
                nLabelFontSize = (int)m_LabelsFont.Size;
            if (nBottomLabelFontSize == -1)
                nBottomLabelFontSize = nLabelFontSize;
            this.Axes.Bottom.Labels.Font.Brush.Color = bExample ? System.Drawing.Color.Black : m_LabelsColor;
            this.Axes.Bottom.Labels.Font.Name = bExample ? "Calibri" : m_LabelsFont.Name; 
            this.Axes.Bottom.Labels.Font.Size = nBottomLabelFontSize;
            this.Axes.Bottom.Labels.Font.SizeFloat = (float)nBottomLabelFontSize;
            this.Axes.Bottom.Labels.Font.Shadow.Visible = false;
            int nTitleSize = nFontSize;
            if (!bExample && nLabelFontSize > 5)
                nTitleSize = (int)m_TitleFont.Size;
            this.Header.Font.Name = bExample ? "Calibri" : m_TitleFont.Name;
            this.Header.Font.Brush.Color = bExample ? System.Drawing.Color.Black : m_TitleColor; ;
            this.Header.Font.Size = nTitleSize;
            this.Header.Font.SizeFloat = (float)nTitleSize;

            Aspect.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            
            this.Legend.Title.Font.Name = "Calibri";
            this.Legend.Title.Font.Size = nFontSize;
            // Left is only the default alignment; ShowChart's COMP branch (Top) and PrintTo
            // (Right) change it after this call.
            if (m_ChartItem.ShowLegend) {
                this.Legend.Alignment = LegendAlignments.Left;
                this.Legend.Font.Name = "Calibri";
                this.Legend.Font.Size = nLegendFontSize;
                this.Legend.Font.SizeFloat = (float)nLegendFontSize;
            }
            // Report comparisons carry the title in the legend title, so it gets the title font,
            // colour and size.
            if (m_ChartItem.ChartType == ChartItem.TYPE.COMP && !bExample) {
                this.Legend.Title.Font.Name = m_TitleFont.Name;
                this.Legend.Title.Font.Brush.Color = m_TitleColor;
                this.Legend.Title.Font.Size = nTitleSize;
                this.Legend.Title.Font.SizeFloat = (float)(nTitleSize);
            } else if (m_ChartItem.ShowLegend) {
                this.Legend.Alignment = LegendAlignments.Left;
                this.Legend.Font.Name = "Calibri"; 
                this.Legend.Font.Size = nLegendFontSize;
                this.Legend.Font.SizeFloat = (float)nLegendFontSize;
            }
            // Only series whose marks are visible at this moment are styled; ShowChart calls this
            // before its branches turn marks on, so those marks keep fonts from an earlier call or
            // the designer.
            for (int n = this.Series.Count, i = 0; i < n; i++) { 
                if(this.Series[i].Marks.Visible) {
                    this.Series[i].Marks.Font.Brush.Color = bExample ? System.Drawing.Color.Black : m_LabelsColor;
                    this.Series[i].Marks.Font.Name = bExample ? "Calibri" : m_LabelsFont.Name;
                    this.Series[i].Marks.Font.Size = nLabelFontSize;
                    this.Series[i].Marks.Font.SizeFloat = (float)nLabelFontSize;
                }
            }
            BoldFont(true);
        }
        /// <summary>
        /// true applies report bolding: header and legend title bold, bottom labels and visible
        /// marks bold only when the report label font is. false removes all of it, as PrintTo does
        /// for the draw.
        /// </summary>
        private void BoldFont(bool bBold) {
            this.Axes.Bottom.Labels.Font.Bold = bBold ? m_LabelsFont.Bold : false;
            this.Header.Font.Bold = bBold;
            this.Legend.Title.Font.Bold = bBold;
            if (m_ChartItem.ShowLegend)
                this.Legend.Font.Bold = bBold;
            for (int n = this.Series.Count, i = 0; i < n; i++) { 
                if(this.Series[i].Marks.Visible) {
                    this.Series[i].Marks.Font.Bold = bBold ? m_LabelsFont.Bold : false;
                }
            }
        }
        private void ActivateSeries(CHAR_SERIES nSer) {
            ActivateSeries(nSer, CHAR_SERIES.NONE);
        }
        /// <summary>
        /// Leaves exactly the series whose indices match active; NONE (-1) matches nothing, so the
        /// one-argument form activates a single series.
        /// </summary>
        private void ActivateSeries(CHAR_SERIES nSer1, CHAR_SERIES nSer2) {
            for (int n = this.Series.Count, i = 0; i < n; i++){ 
                if(i == (int)nSer1 || i == (int)nSer2) {
                    this.Series[i].Active = true; 
                } else
                    this.Series[i].Active = false;   
            }
        }
        private void ClearPie()
        {
            this.pie1.Clear();
            this.pie1.YValues.Clear();
        }
        /// <summary>
        /// Recomputes the bar indices from the item first, so it clears the series matching the
        /// current item; nothing is cleared for non-bar items.
        /// </summary>
        private void ClearBars()
        {
            InitBars();
            if(m_Bar1 != -1) {
                this.Series[m_Bar1].Clear();
                ((Series)(this.Series[m_Bar1])).YValues.Clear();
            }
            if(m_Bar2 != -1) {
                this.Series[m_Bar2].Clear();
                ((Series)(this.Series[m_Bar2])).YValues.Clear();
            }
        }

        /// <summary>
        /// Loads pie slices from m_Points in reverse order. Returns false for a missing or empty
        /// list or no snapshot settings, otherwise true even if every slice was dropped. Values are
        /// taken as absolute, so negative weights make positive slices.
        /// </summary>
        private bool FillPieData(bool bExample)
        {
            this.pie1.Clear();
            this.pie1.YValues.Clear();
            if (m_Points == null)
                return false;
            if (m_Points.Count == 0)
                return false;
            if(m_Charts == null)
                return false;
            int nMax2 = m_Points.Count - 1;
            // Threshold from the snapshot setting in percent, e.g. 2 gives 0.02, with grouping of
            // small slices on. A setting of 0 or less turns grouping off, and slices under 0.0085
            // are then dropped.
            double dMinValue = m_Charts.PieGrSectorsGrValue / 100f;
            bool bMinValueIfMuch = false;
            int nMinValueIfMuchCount = 0;
            ChartPoint cpMinValueIfMuch = null;
            if(dMinValue > 0)
                bMinValueIfMuch = true;
            else
                dMinValue = 0.0085;
            double dSmallPieValue = 0;
            double dValue;
            for(int n = nMax2; n >= 0; n--) {
                ChartPoint piePoint = (ChartPoint)m_Points[n];
                dValue = Math.Abs(piePoint.GetValue(0));
                // The preview draws every slice, without threshold or grouping.
                if (bExample)
                {
                    AddPieValue(this.pie1, dValue, piePoint.SectorDescription);
                    continue;
                }
                dValue = Math.Abs(piePoint.GetValue(0));
                if (dValue >= dMinValue)
                {
                    AddPieValue(this.pie1, dValue, piePoint.SectorDescription);
                }
                else
                {
                    nMinValueIfMuchCount++;
                    cpMinValueIfMuch = piePoint;
                    dSmallPieValue += dValue;
                }
            }
            // With grouping on, two or more small slices merge into one slice labelled with the
            // threshold and their sum, e.g. 0.010 and 0.015 under 2% give "Grp < 2.0%" above
            // "2.5%" with value 0.025. A single small slice is shown alone if it reaches 0.0085
            // and dropped otherwise.
            if (dSmallPieValue > 0 && bMinValueIfMuch)
            {
                if (nMinValueIfMuchCount > 1)
                {
                    SectorDescr sd = new SectorDescr(SectorDescr.GR_THEN_SD);
                    sd.Abbr = "Grp < " + dMinValue.ToString("0.0%") + "\n" + dSmallPieValue.ToString("0.0%");
                    AddPieValue(this.pie1, dSmallPieValue, sd);
                } else if (cpMinValueIfMuch != null)
                {
                    dValue = Math.Abs(cpMinValueIfMuch.GetValue(0));
                    if (dValue >= 0.0085)
                        AddPieValue(this.pie1, dValue, cpMinValueIfMuch.SectorDescription);
                }
            }
            return true;
        }
        /// <summary>
        /// The setter stores a new ChartItem built from value, so the getter returns that object
        /// rather than the one passed in; null clears the item.
        /// </summary>
        public ChartItem ChartTag {
            get {
                return m_ChartItem;
            }
            set {
                if(value == null)
                    m_ChartItem = null;
                else {
                    ChartItem cdi = new ChartItem(value);
                    m_ChartItem = cdi;
                }
            }
        }
        /// <summary>
        /// Chooses the bar series from the item: horizontal items use series 5, or 6 for cylinders,
        /// with no second series; vertical items use 1 and 2, or 3 and 4 for cylinders. Non-bar
        /// items get -1 for both. With one bar colour the main series is single-coloured, with a
        /// gradient from the light colour to the bar colour on non-cylinder bars; otherwise each
        /// point keeps its own colour.
        /// </summary>
        private void InitBars()
        {
            if(!IsBar())
            {
                m_Bar1 = -1;
                m_Bar2 = -1;
                return;
            }

            if (m_ChartItem.BarsHorisontal)
            {
                if (!m_ChartItem.BarsCylinder) { m_Bar1 = (int)CHAR_SERIES.BAR_HOR; m_Bar2 = -1; } // horisontal
                else { m_Bar1 = (int)CHAR_SERIES.BAR_HOR_CYL; m_Bar2 = -1; }  // horisontal cylinder
            }
            else {
                if (m_ChartItem.BarsCylinder) { m_Bar1 = (int)CHAR_SERIES.BAR_CYL1; m_Bar2 = (int)CHAR_SERIES.BAR_CYL2; }
                else { m_Bar1 = (int)CHAR_SERIES.BAR1; m_Bar2 = (int)CHAR_SERIES.BAR2; }
             }
            
            if (m_Bar1 == -1)
                return;

            if (m_Charts.BarsOneColor) {
                this.Series[m_Bar1].ColorEach = false;
                this.Series[m_Bar1].Color = m_Charts.BarsColor;
                if (m_Bar2 != -1)
                    this.Series[m_Bar2].Color = m_Charts.BarsColor;
            if (!m_ChartItem.BarsCylinder) {
                if (!m_ChartItem.BarsHorisontal) {
                    (this.Series[m_Bar1] as Bar).Brush.Gradient.EndColor = m_Charts.BarsColor;
                    (this.Series[m_Bar1] as Bar).Brush.Gradient.StartColor = m_Charts.LightColor;
                } else {
                    (this.Series[m_Bar1] as HorizBar).Brush.Gradient.EndColor = m_Charts.BarsColor;
                    (this.Series[m_Bar1] as HorizBar).Brush.Gradient.StartColor = m_Charts.LightColor;
                }
                }
            } else { 
                this.Series[m_Bar1].ColorEach = true;
                if (m_Bar2 != -1)
                    this.Series[m_Bar2].ColorEach = true;
            }
        }
        private bool FillBarData(CustomBar bar, bool bSort)
        {
            return FillBarData(bar, bSort, 0);
        }
        /// <summary>
        /// Reloads one bar series from m_Points, taking value nValueIndex of each point, 0 for the
        /// portfolio and 1 for the benchmark in comparisons. Returns false, leaving the series
        /// untouched, when there is no item, no series or no points. Sorting reorders the shared
        /// m_Points in place, so later readers see the sorted order.
        /// </summary>
        private bool FillBarData(CustomBar bar, bool bSort, int nValueIndex)
        {
            if(m_ChartItem == null)
                return false;
            if(bar == null)
                return false;
            if(m_Points == null)
                return false;
            if(m_Points.Count == 0)
                return false;
            bar.Clear();
            bar.YValues.Clear();
            if(bSort)
                m_Points.Sort();
            bar.ValueFormat = "##0.#%";
            foreach (ChartPoint pp in m_Points)
            {
                SectorDescr sd = pp.SectorDescription;
                AddBarValue(bar, pp.GetValue(nValueIndex), sd);
            }
            return true;
        }
        /// <summary>
        /// Each point gives x, y and bubble size from its first three values; m_Points go to the
        /// first bubble series and m_PortAndBenchPoints to the second.
        /// </summary>
        private void FillScatterData(Bubble bubble1, Bubble bubble2)
        {
            if(bubble1 == null || bubble2 == null)
                return;
            if(m_Points == null || m_PortAndBenchPoints == null)
                return;
            bubble1.Clear();
            bubble2.Clear();
            SectorDescr ss; ChartPoint cp;
            foreach(object o in m_Points) {
                cp = (ChartPoint)o;
                ss = cp.SectorDescription;
                AddScatterValue(bubble1, cp.GetValue(0), cp.GetValue(1), cp.GetValue(2), ss);
            }
            foreach(object o in m_PortAndBenchPoints) {
                cp = (ChartPoint)o;
                ss = cp.SectorDescription;
                AddScatterValue(bubble2, cp.GetValue(0), cp.GetValue(1), cp.GetValue(2), ss);
            }
        }
        /// <summary>
        /// Adds a slice with the ConvAbr label and the sector's palette colour, and records the
        /// first SectorDescr per label for the tooltip.
        /// </summary>
        private void AddPieValue(Pie pie, double value, SectorDescr sd)
        {
            string abbr = ConvAbr(sd);
            pie.Add(value, abbr, sd.GetColor(m_Charts.ChartsPalette));
            if (!m_SectorDescription.ContainsKey(abbr))
                m_SectorDescription.Add(abbr, sd);
        }
        /// <summary>
        /// With a legend shown, labels become upper case and lead with the full sector name: an
        /// abbreviation equal to the name has its line breaks turned into spaces, and one with a
        /// line break has the text before the first break replaced by the name. For example AB, a
        /// line break and 5.0% for sector Alpha Beta becomes "ALPHA BETA 5.0%". Without a legend
        /// the abbreviation is used unchanged.
        /// </summary>
        private string ConvAbr(SectorDescr sd) { 
            string sAbbr = sd.Abbr;
            if(m_ChartItem.ShowLegend){
                if(sAbbr == sd.SectorName) 
                    sAbbr = sAbbr.Replace('\n', ' ');
                else {
                    int n = sAbbr.IndexOf('\n');
                    if(n >= 0)
                        sAbbr = sd.SectorName + " " + sAbbr.Substring(n + 1); 
                }
                sAbbr = sAbbr.ToUpper();
            }
            return sAbbr;
        }
        private void AddScatterValue(Bubble bubble, double X, double Y, double Size, SectorDescr sd)
        {
            bubble.Add(X, Y, Size, sd.Abbr, sd.GetColor(m_Charts.ChartsPalette));
        }
        /// <summary>
        /// Bar colour is the snapshot's single bar colour when that option is set, else the
        /// sector's palette colour; labels go into the tooltip map as in AddPieValue.
        /// </summary>
        private void AddBarValue(CustomBar bar, double value, SectorDescr sd)
        {
            string abbr = ConvAbr(sd); 
            if(!m_Charts.BarsOneColor)
                bar.Add(value, abbr, sd.GetColor(m_Charts.ChartsPalette));
            else
                bar.Add(value, abbr, m_Charts.BarsColor);
            if (!m_SectorDescription.ContainsKey(abbr))
                m_SectorDescription.Add(abbr, sd);
        }
        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
         private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportChartSS));
            this.pie1 = new Steema.TeeChart.Styles.Pie();
            this.bar1 = new Steema.TeeChart.Styles.Bar();
            this.bar2 = new Steema.TeeChart.Styles.Bar();
            this.bar3 = new Steema.TeeChart.Styles.Bar();
            this.bar4 = new Steema.TeeChart.Styles.Bar();
            this.horizBar1 = new Steema.TeeChart.Styles.HorizBar();
            this.horizBar2 = new Steema.TeeChart.Styles.HorizBar();
            this.bubble1 = new Steema.TeeChart.Styles.Bubble();
            this.bubble2 = new Steema.TeeChart.Styles.Bubble();
            this.horizLine1 = new Steema.TeeChart.Styles.HorizLine();

            this.SuspendLayout();
            // 
            // pie1
            // 
            this.pie1.BevelPercent = 30;
            this.pie1.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.pie1.Circled = true;
            this.pie1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(234)))), ((int)(((byte)(141)))));
            this.pie1.EdgeStyle = Steema.TeeChart.Drawing.EdgeStyles.Curved;
            this.pie1.LabelMember = "Labels";    
            this.pie1.Marks.Arrow.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            this.pie1.Marks.Arrow.Visible = false;
            this.pie1.Marks.ArrowLength = 20;
            this.pie1.Marks.Bevel.ColorOne = System.Drawing.Color.White;
            this.pie1.Marks.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.pie1.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.pie1.Marks.Bevel.StringColorTwo = "FF808080";
            this.pie1.Marks.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.pie1.Marks.Brush.Visible = false;
            this.pie1.Marks.Font.Bold = true;
            this.pie1.Marks.Font.Name = "Calibri";
            this.pie1.Marks.Pen.Visible = false;
            this.pie1.Marks.Shadow.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(112)))), ((int)(((byte)(112)))), ((int)(((byte)(112)))));
            this.pie1.Marks.Shadow.Visible = false;
            this.pie1.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.White;
            this.pie1.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.pie1.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.pie1.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.pie1.Marks.Transparent = true;
            this.pie1.MarksPie.LegSize = 0;
            this.pie1.MarksPie.VertCenter = false;
            this.pie1.MultiPie = Steema.TeeChart.Styles.MultiPies.Automatic;
            this.pie1.OtherSlice.Color = System.Drawing.Color.Empty;
            this.pie1.OtherSlice.Style = Steema.TeeChart.Styles.PieOtherStyles.None;
            this.pie1.OtherSlice.Text = "";
            this.pie1.OtherSlice.Value = 0;
            this.pie1.Pen.Visible = false;
            this.pie1.PercentFormat = "##0.#%";
            this.pie1.ShowInLegend = false;
            this.pie1.Title = "pie1";
            this.pie1.Transparency = 0;
            this.pie1.UniqueCustomRadius = true;
            this.pie1.XValues.DataMember = "Angle";
            this.pie1.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.pie1.YValues.DataMember = "Pie";
            // 
            // bar1
            // 
            this.bar1.AutoMarkPosition = false;
            this.bar1.BarWidthPercent = 61;
            this.bar1.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(102)))), ((int)(((byte)(163)))));
            this.bar1.Brush.Gradient.Visible = true;
            this.bar1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(102)))), ((int)(((byte)(163)))));
            this.bar1.ColorEach = true;
            this.bar1.Dark3D = false;
            this.bar1.Marks.Arrow.Visible = false;
            this.bar1.Marks.ArrowLength = 8;
            this.bar1.Marks.Bevel.ColorOne = System.Drawing.Color.White;
            this.bar1.Marks.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.bar1.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.bar1.Marks.Bevel.StringColorTwo = "FF808080";
            this.bar1.Marks.Brush.Visible = false;
            this.bar1.Marks.Font.Bold = true;
            this.bar1.Marks.Font.Name = "Calibri";
            this.bar1.Marks.Font.Size = 6;
            this.bar1.Marks.Font.SizeFloat = 6F;
            this.bar1.Marks.Shadow.Visible = false;
            this.bar1.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.White;
            this.bar1.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.bar1.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.bar1.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.bar1.Marks.Transparent = true;
            this.bar1.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(61)))), ((int)(((byte)(98)))));
            this.bar1.Title = "bar1";
            this.bar1.Visible = false;
            this.bar1.XValues.DataMember = "X";
            this.bar1.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.bar1.YValues.DataMember = "Bar";
            // 
            // bar2
            // 
            this.bar2.AutoMarkPosition = false;
            this.bar2.BarWidthPercent = 61;
            this.bar2.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(102)))), ((int)(((byte)(163)))));
            this.bar2.Brush.ForegroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.bar2.Brush.Solid = false;
            this.bar2.Brush.Style = System.Drawing.Drawing2D.HatchStyle.DarkDownwardDiagonal;
            this.bar2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(102)))), ((int)(((byte)(163)))));
            this.bar2.ColorEach = true;
            this.bar2.Dark3D = false;
            this.bar2.Marks.Arrow.Visible = false;
            this.bar2.Marks.ArrowLength = 8;
            this.bar2.Marks.Bevel.ColorOne = System.Drawing.Color.White;
            this.bar2.Marks.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.bar2.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.bar2.Marks.Bevel.StringColorTwo = "FF808080";
            this.bar2.Marks.Brush.Visible = false;
            this.bar2.Marks.Font.Bold = true;
            this.bar2.Marks.Font.Name = "Calibri";
            this.bar2.Marks.Font.Size = 6;
            this.bar2.Marks.Font.SizeFloat = 6F;
            this.bar2.Marks.Shadow.Visible = false;
            this.bar2.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.White;
            this.bar2.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.bar2.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.bar2.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.bar2.Marks.Transparent = true;
            this.bar2.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(61)))), ((int)(((byte)(98)))));
            this.bar2.Title = "bar2";
            this.bar2.Visible = false;
            this.bar2.XValues.DataMember = "X";
            this.bar2.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.bar2.YValues.DataMember = "Bar";
            // 
            // bar3
            // 
            this.bar3.AutoMarkPosition = false;
            this.bar3.BarStyle = Steema.TeeChart.Styles.BarStyles.Cylinder;
            this.bar3.BarWidthPercent = 61;
            this.bar3.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(102)))), ((int)(((byte)(163)))));
            this.bar3.Brush.Gradient.Visible = true;
            this.bar3.Color = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(102)))), ((int)(((byte)(163)))));
            this.bar3.ColorEach = true;
            this.bar3.Dark3D = false;
            this.bar3.Marks.Arrow.Visible = false;
            this.bar3.Marks.ArrowLength = 8;
            this.bar3.Marks.Bevel.ColorOne = System.Drawing.Color.White;
            this.bar3.Marks.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.bar3.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.bar3.Marks.Bevel.StringColorTwo = "FF808080";
            this.bar3.Marks.Brush.Visible = false;
            this.bar3.Marks.Font.Bold = true;
            this.bar3.Marks.Font.Name = "Calibri";
            this.bar3.Marks.Font.Size = 6;
            this.bar3.Marks.Font.SizeFloat = 6F;
            this.bar3.Marks.Shadow.Visible = false;
            this.bar3.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.White;
            this.bar3.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.bar3.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.bar3.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.bar3.Marks.Transparent = true;
            this.bar3.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(61)))), ((int)(((byte)(98)))));
            this.bar3.Title = "bar3";
            this.bar3.Visible = false;
            this.bar3.XValues.DataMember = "X";
            this.bar3.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.bar3.YValues.DataMember = "Bar";
            // 
            // bar4
            // 
            this.bar4.AutoMarkPosition = false;
            this.bar4.BarStyle = Steema.TeeChart.Styles.BarStyles.Cylinder;
            this.bar4.BarWidthPercent = 61;
            this.bar4.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(102)))), ((int)(((byte)(163)))));
            this.bar4.Brush.ForegroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.bar4.Brush.Gradient.Visible = true;
            this.bar4.Brush.Solid = false;
            this.bar4.Brush.Style = System.Drawing.Drawing2D.HatchStyle.DarkDownwardDiagonal;
            this.bar4.Color = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(102)))), ((int)(((byte)(163)))));
            this.bar4.ColorEach = true;
            this.bar4.Dark3D = false;
            this.bar4.Marks.Arrow.Visible = false;
            this.bar4.Marks.ArrowLength = 8;
            this.bar4.Marks.Bevel.ColorOne = System.Drawing.Color.White;
            this.bar4.Marks.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.bar4.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.bar4.Marks.Bevel.StringColorTwo = "FF808080";
            this.bar4.Marks.Font.Bold = true;
            this.bar4.Marks.Font.Name = "Calibri";
            this.bar4.Marks.Font.Size = 6;
            this.bar4.Marks.Font.SizeFloat = 6F;
            this.bar4.Marks.Shadow.Visible = false;
            this.bar4.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.White;
            this.bar4.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.bar4.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.bar4.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.bar4.Marks.Transparent = true;
            this.bar4.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(61)))), ((int)(((byte)(98)))));
            this.bar4.Title = "bar4";
            this.bar4.Visible = false;
            this.bar4.XValues.DataMember = "X";
            this.bar4.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.bar4.YValues.DataMember = "Bar";
            // 
            // horizBar1
            // 
            this.horizBar1.BarStyle = Steema.TeeChart.Styles.BarStyles.RectGradient;
            this.horizBar1.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.horizBar1.Brush.Gradient.Direction = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.horizBar1.Brush.Gradient.Visible = true;
            this.horizBar1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.horizBar1.ColorEach = true;
            this.horizBar1.Marks.Arrow.Visible = false;
            this.horizBar1.Marks.ArrowLength = 0;
            this.horizBar1.Marks.Bevel.ColorOne = System.Drawing.Color.White;
            this.horizBar1.Marks.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.horizBar1.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.horizBar1.Marks.Bevel.StringColorTwo = "FF808080";
            this.horizBar1.Marks.Brush.Visible = false;
            this.horizBar1.Marks.Font.Bold = true;
            this.horizBar1.Marks.Font.Name = "Calibri";
            this.horizBar1.Marks.Font.Size = 6;
            this.horizBar1.Marks.Font.SizeFloat = 6F;
            this.horizBar1.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.White;
            this.horizBar1.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.horizBar1.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.horizBar1.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.horizBar1.Marks.Transparent = true;
            this.horizBar1.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(92)))), ((int)(((byte)(153)))));
            this.horizBar1.Title = "horizBar1";
            this.horizBar1.Visible = false;
            this.horizBar1.XValues.DataMember = "X";
            this.horizBar1.YValues.DataMember = "Bar";
            this.horizBar1.YValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            // 
            // horizBar2
            // 
            this.horizBar2.BarStyle = Steema.TeeChart.Styles.BarStyles.Cylinder;
            this.horizBar2.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.horizBar2.Brush.ForegroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.horizBar2.Brush.Gradient.Visible = true;
            this.horizBar2.Brush.Solid = false;
            this.horizBar2.Brush.Style = System.Drawing.Drawing2D.HatchStyle.DarkDownwardDiagonal;
            this.horizBar2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.horizBar2.ColorEach = true;
            this.horizBar2.Marks.Arrow.Visible = false;
            this.horizBar2.Marks.ArrowLength = 0;
            this.horizBar2.Marks.Bevel.ColorOne = System.Drawing.Color.White;
            this.horizBar2.Marks.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.horizBar2.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.horizBar2.Marks.Bevel.StringColorTwo = "FF808080";
            this.horizBar2.Marks.Brush.Visible = false;
            this.horizBar2.Marks.Font.Bold = true;
            this.horizBar2.Marks.Font.Name = "Calibri";
            this.horizBar2.Marks.Font.Size = 6;
            this.horizBar2.Marks.Font.SizeFloat = 6F;
            this.horizBar2.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.White;
            this.horizBar2.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.horizBar2.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.horizBar2.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.horizBar2.Marks.Transparent = true;
            this.horizBar2.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(92)))), ((int)(((byte)(153)))));
            this.horizBar2.Title = "horizBar2";
            this.horizBar2.Visible = false;
            this.horizBar2.XValues.DataMember = "X";
            this.horizBar2.YValues.DataMember = "Bar";
            this.horizBar2.YValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            // 
            // bubble1
            // 
            this.bubble1.Color = System.Drawing.Color.White;
            this.bubble1.Marks.Bevel.ColorOne = System.Drawing.Color.White;
            this.bubble1.Marks.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.bubble1.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.bubble1.Marks.Bevel.StringColorTwo = "FF808080";
            this.bubble1.Marks.Brush.Visible = false;
            this.bubble1.Marks.Font.Italic = true;
            this.bubble1.Marks.Shadow.Visible = false;
            this.bubble1.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.White;
            this.bubble1.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.bubble1.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.bubble1.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.bubble1.Marks.Transparent = true;
            this.bubble1.Marks.Visible = true;
            this.bubble1.Pointer.Brush.ForegroundColor = System.Drawing.Color.Empty;
            this.bubble1.Pointer.HorizSize = 25;
            this.bubble1.Pointer.InflateMargins = false;
            this.bubble1.Pointer.Pen.Visible = false;
            this.bubble1.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Diamond;
            this.bubble1.Pointer.VertSize = 25;
            this.bubble1.ShowInLegend = false;
            this.bubble1.Title = "bubble1";
            this.bubble1.Visible = false;
            this.bubble1.XValues.DataMember = "X";
            this.bubble1.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.bubble1.YValues.DataMember = "Y";
            // 
            // bubble2
            // 
            this.bubble2.Color = System.Drawing.Color.White;
            this.bubble2.Marks.Bevel.ColorOne = System.Drawing.Color.White;
            this.bubble2.Marks.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.bubble2.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.bubble2.Marks.Bevel.StringColorTwo = "FF808080";
            this.bubble2.Marks.Brush.Visible = false;
            this.bubble2.Marks.Font.Italic = true;
            this.bubble2.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.White;
            this.bubble2.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.bubble2.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.bubble2.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.bubble2.Marks.Transparent = true;
            this.bubble2.Marks.Visible = true;
            this.bubble2.Pointer.Brush.ForegroundColor = System.Drawing.Color.Empty;
            this.bubble2.Pointer.HorizSize = 34;
            this.bubble2.Pointer.InflateMargins = false;
            this.bubble2.Pointer.Pen.Visible = false;
            this.bubble2.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
            this.bubble2.Pointer.VertSize = 34;
            this.bubble2.Title = "bubble2";
            this.bubble2.Visible = false;
            this.bubble2.XValues.DataMember = "X";
            this.bubble2.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.bubble2.YValues.DataMember = "Y";
            // 
            // horizLine1
            // 
            this.horizLine1.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(97)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.horizLine1.Gradient.Transparency = ((byte)(90));
            this.horizLine1.ClickableLine = false;
            this.horizLine1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(97)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.horizLine1.ColorEach = false;
            this.horizLine1.ColorEachLine = false;
            this.horizLine1.Dark3D = false;
            this.horizLine1.Depth = 16;
            this.horizLine1.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(94)))), ((int)(((byte)(32)))));
            this.horizLine1.LinePen.EndCap = System.Drawing.Drawing2D.LineCap.Square;
            this.horizLine1.LinePen.Visible = false;
            this.horizLine1.Marks.Bevel.ColorOne = System.Drawing.Color.White;
            this.horizLine1.Marks.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.horizLine1.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.horizLine1.Marks.Bevel.StringColorTwo = "FF808080";
            this.horizLine1.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.White;
            this.horizLine1.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.horizLine1.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.horizLine1.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.horizLine1.Title = "horizLine1";
            this.horizLine1.XValues.DataMember = "X";
            this.horizLine1.YValues.DataMember = "Y";
            this.horizLine1.YValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            // 
            // ReportChart
            // 
            this.Aspect.ClipPoints = false;
            this.Aspect.ColorPaletteIndex = 1;
            this.Aspect.Elevation = 315;
            this.Aspect.ElevationFloat = 315;
            this.Aspect.Orthogonal = false;
            this.Aspect.Perspective = 0;
            this.Aspect.Rotation = 360;
            this.Aspect.RotationFloat = 360;
            this.Aspect.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.Axes.Bottom.AxisPen.Visible = false;
            this.Axes.Bottom.Grid.Visible = false;
            this.Axes.Bottom.Labels.Bevel.ColorOne = System.Drawing.Color.White;
            this.Axes.Bottom.Labels.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.Axes.Bottom.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.Axes.Bottom.Labels.Bevel.StringColorTwo = "FF808080";
            this.Axes.Bottom.Labels.OnAxis = false;
            this.Axes.Bottom.Labels.Visible = false;
            this.Axes.Bottom.MaximumOffset = 40;
            this.Axes.Bottom.MinimumOffset = 28;
            this.Axes.Bottom.MinorTicks.Visible = false;
            this.Axes.Bottom.Title.Bevel.ColorOne = System.Drawing.Color.White;
            this.Axes.Bottom.Title.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.Axes.Bottom.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.Axes.Bottom.Title.Bevel.StringColorTwo = "FF808080";
            this.Axes.Bottom.Title.Visible = false;
            this.Axes.Depth.Labels.Bevel.ColorOne = System.Drawing.Color.White;
            this.Axes.Depth.Labels.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.Axes.Depth.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.Axes.Depth.Labels.Bevel.StringColorTwo = "FF808080";
            this.Axes.Depth.LabelsAsSeriesTitles = true;
            this.Axes.Depth.Title.Bevel.ColorOne = System.Drawing.Color.White;
            this.Axes.Depth.Title.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.Axes.Depth.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.Axes.Depth.Title.Bevel.StringColorTwo = "FF808080";
            this.Axes.DepthTop.Labels.Bevel.ColorOne = System.Drawing.Color.White;
            this.Axes.DepthTop.Labels.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.Axes.DepthTop.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.Axes.DepthTop.Labels.Bevel.StringColorTwo = "FF808080";
            this.Axes.DepthTop.LabelsAsSeriesTitles = true;
            this.Axes.DepthTop.Title.Bevel.ColorOne = System.Drawing.Color.White;
            this.Axes.DepthTop.Title.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.Axes.DepthTop.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.Axes.DepthTop.Title.Bevel.StringColorTwo = "FF808080";
            this.Axes.Left.AxisPen.Visible = false;
            this.Axes.Left.Grid.Visible = false;
            this.Axes.Left.Labels.Bevel.ColorOne = System.Drawing.Color.White;
            this.Axes.Left.Labels.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.Axes.Left.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.Axes.Left.Labels.Bevel.StringColorTwo = "FF808080";
            this.Axes.Left.Labels.OnAxis = false;
            this.Axes.Left.Labels.ValueFormat = "##0.#";
            this.Axes.Left.MaximumOffset = 10;
            this.Axes.Left.MinimumOffset = 5;
            this.Axes.Left.MinorTicks.Visible = false;
            this.Axes.Left.Ticks.Visible = false;
            this.Axes.Left.Title.Angle = 0;
            this.Axes.Left.Title.Bevel.ColorOne = System.Drawing.Color.White;
            this.Axes.Left.Title.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.Axes.Left.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.Axes.Left.Title.Bevel.StringColorTwo = "FF808080";
            this.Axes.Right.Labels.Bevel.ColorOne = System.Drawing.Color.White;
            this.Axes.Right.Labels.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.Axes.Right.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.Axes.Right.Labels.Bevel.StringColorTwo = "FF808080";
            this.Axes.Right.Title.Bevel.ColorOne = System.Drawing.Color.White;
            this.Axes.Right.Title.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.Axes.Right.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.Axes.Right.Title.Bevel.StringColorTwo = "FF808080";
            this.Axes.Right.Visible = false;
            this.Axes.Top.Labels.Bevel.ColorOne = System.Drawing.Color.White;
            this.Axes.Top.Labels.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.Axes.Top.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.Axes.Top.Labels.Bevel.StringColorTwo = "FF808080";
            this.Axes.Top.Title.Bevel.ColorOne = System.Drawing.Color.White;
            this.Axes.Top.Title.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.Axes.Top.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.Axes.Top.Title.Bevel.StringColorTwo = "FF808080";
            this.Axes.Top.Visible = false;
            this.BackColor = Color.Transparent;
            this.Footer.Bevel.ColorOne = System.Drawing.Color.White;
            this.Footer.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.Footer.Bevel.StringColorOne = "FFFFFFFF";
            this.Footer.Bevel.StringColorTwo = "FF808080";
            this.Header.Bevel.ColorOne = System.Drawing.Color.White;
            this.Header.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.Header.Bevel.StringColorOne = "FFFFFFFF";
            this.Header.Bevel.StringColorTwo = "FF808080";
            this.Header.Lines = new string[] {
        ""};
            this.Header.Visible = false;
            this.Legend.Alignment = Steema.TeeChart.LegendAlignments.Top;
            this.Legend.Bevel.ColorOne = System.Drawing.Color.White;
            this.Legend.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.Legend.Bevel.StringColorOne = "FFFFFFFF";
            this.Legend.Bevel.StringColorTwo = "FF808080";
            this.Legend.BorderRound = 8;
            this.Legend.Brush.Gradient.Visible = true;
            this.Legend.Brush.Visible = false;
            this.Legend.Font.Size = 6;
            this.Legend.Font.SizeFloat = 6F;
            this.Legend.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(140)))), ((int)(((byte)(85)))));
            this.Legend.Pen.Visible = false;
            this.Legend.Shadow.Visible = false;
            this.Legend.ShapeStyle = Steema.TeeChart.Drawing.TextShapeStyle.RoundRectangle;
            this.Legend.Symbol.DefaultPen = false;
            this.Legend.Symbol.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(77)))), ((int)(((byte)(17)))));
            this.Legend.Symbol.Pen.Visible = false;
            this.Legend.Symbol.Squared = true;
            this.Legend.Symbol.Width = 25;
            this.Legend.Symbol.WidthUnits = Steema.TeeChart.LegendSymbolSize.Pixels;
            this.Legend.TextStyle = Steema.TeeChart.LegendTextStyles.Plain;
            this.Legend.Title.Bevel.ColorOne = System.Drawing.Color.White;
            this.Legend.Title.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.Legend.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.Legend.Title.Bevel.StringColorTwo = "FF808080";
            this.Legend.VertSpacing = 10;
            this.Legend.Visible = false;
            this.Panel.Bevel.ColorOne = System.Drawing.Color.White;
            this.Panel.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.Panel.Bevel.Inner = Steema.TeeChart.Drawing.BevelStyles.Lowered;
            this.Panel.Bevel.Outer = Steema.TeeChart.Drawing.BevelStyles.None;
            this.Panel.Bevel.StringColorOne = "FFFFFFFF";
            this.Panel.Bevel.StringColorTwo = "FF808080";
            this.Panel.BorderRound = 3;
            this.Panel.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Panel.Brush.Gradient.Visible = false;
            this.Panel.MarginLeft = 40;
            this.Series.Add(this.pie1);
            this.Series.Add(this.bar1);
            this.Series.Add(this.bar2);
            this.Series.Add(this.bar3);
            this.Series.Add(this.bar4);
            this.Series.Add(this.horizBar1);
            this.Series.Add(this.horizBar2);
            this.Series.Add(this.bubble1);
            this.Series.Add(this.bubble2);
            this.Series.Add(this.horizLine1);
            this.Size = new System.Drawing.Size(359, 362);
            this.SubFooter.Bevel.ColorOne = System.Drawing.Color.White;
            this.SubFooter.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.SubFooter.Bevel.StringColorOne = "FFFFFFFF";
            this.SubFooter.Bevel.StringColorTwo = "FF808080";
            this.SubHeader.Bevel.ColorOne = System.Drawing.Color.White;
            this.SubHeader.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.SubHeader.Bevel.StringColorOne = "FFFFFFFF";
            this.SubHeader.Bevel.StringColorTwo = "FF808080";
            this.TabIndex = 1;
            this.Walls.Back.ApplyDark = false;
            this.Walls.Back.Bevel.ColorOne = System.Drawing.Color.White;
            this.Walls.Back.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.Walls.Back.Bevel.StringColorOne = "FFFFFFFF";
            this.Walls.Back.Bevel.StringColorTwo = "FF808080";
            this.Walls.Back.Brush.Gradient.Visible = false;
            this.Walls.Back.Pen.Visible = false;
            this.Walls.Back.Size = 4;
            this.Walls.Bottom.ApplyDark = false;
            this.Walls.Bottom.Bevel.ColorOne = System.Drawing.Color.White;
            this.Walls.Bottom.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.Walls.Bottom.Bevel.StringColorOne = "FFFFFFFF";
            this.Walls.Bottom.Bevel.StringColorTwo = "FF808080";
            this.Walls.Bottom.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Walls.Bottom.Brush.Visible = false;
            this.Walls.Bottom.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.Walls.Bottom.Pen.Visible = false;
            this.Walls.Bottom.Size = 1;
            this.Walls.Bottom.Transparent = true;
            this.Walls.Left.Bevel.ColorOne = System.Drawing.Color.White;
            this.Walls.Left.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.Walls.Left.Bevel.StringColorOne = "FFFFFFFF";
            this.Walls.Left.Bevel.StringColorTwo = "FF808080";
            this.Walls.Left.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Walls.Left.Brush.Gradient.Transparency = ((byte)(100));
            this.Walls.Left.Brush.Visible = false;
            this.Walls.Left.Pen.Transparency = ((byte)(96));
            this.Walls.Left.Shadow.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.Walls.Left.Shadow.Brush.Gradient.Transparency = ((byte)(100));
            this.Walls.Left.Transparent = true;
            this.Walls.Right.Bevel.ColorOne = System.Drawing.Color.White;
            this.Walls.Right.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.Walls.Right.Bevel.StringColorOne = "FFFFFFFF";
            this.Walls.Right.Bevel.StringColorTwo = "FF808080";
            this.Zoom.Allow = false;

            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// InitializeComponent adds these series in declaration order, giving indices 0 to 9 that
        /// CHAR_SERIES and the Series[n] lookups use; the pie is index 0.
        /// </summary>
        private Pie pie1;
        /// <summary>
        /// Index 1: plain vertical bars, the main series for plain vertical items.
        /// </summary>
        private Bar bar1;
        /// <summary>
        /// Index 2: hatched plain vertical bars, the benchmark series in comparisons.
        /// </summary>
        private Bar bar2;
        /// <summary>
        /// Index 3: cylinder vertical bars, the main series for cylinder items.
        /// </summary>
        private Bar bar3;
        /// <summary>
        /// Index 4: hatched cylinder bars paired with index 3 in comparisons.
        /// </summary>
        private Bar bar4;
        /// <summary>
        /// Index 5: horizontal bars; ShowChart treats this or index 6 being shown as a horizontal
        /// chart.
        /// </summary>
        private HorizBar horizBar1;
        /// <summary>
        /// Index 6: horizontal cylinder bars.
        /// </summary>
        private HorizBar horizBar2;
        /// <summary>
        /// Indices 7 and 8: bubble series filled from m_Points and m_PortAndBenchPoints.
        /// </summary>
        private Bubble bubble1;
        private Bubble bubble2;
        /// <summary>
        /// Index 9: the zero line for over/under-weight charts.
        /// </summary>
        private HorizLine horizLine1;
    }
}
