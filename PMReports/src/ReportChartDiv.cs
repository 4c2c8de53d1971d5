/*
 * Renders portfolio sector weights in a TeeChart control, either as one pie per date shown one at
 * a time or as a 100% stacked bar or area chart over dates. Data is a SortedList keyed by DateTime
 * whose values are ArrayLists of ChartPoint. It comes either from the shared portfolio through
 * Fill() or straight from the caller through FillExample, and ChartTag must be set first, since
 * both paths return false without it. ShowChart styles the chart, sends pies to FillPie,
 * FillPieData and AddPieValue and stacked types to Fill and InitSer, then sets the date axis and
 * paging from Freq. The ChartsDiv settings, portfolio and chart-only flag are static, so Init,
 * SetPortfolio, ColorShema and FillExample change them for every instance.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using Steema.TeeChart;
using System.Collections;
using System.Windows.Forms;
using Steema.TeeChart.Styles;
using System.Xml;
using Steema.TeeChart.Tools;
using System.Drawing.Drawing2D;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Functions;
using System.Drawing.Text;

namespace PMReports
{
    public class ReportChartDiv : Steema.TeeChart.TChart
    {
        /// <summary>
        /// Period code compared against "D", "M", "Q" and "Y". It picks the axis label format and
        /// step, the header date format in DateToString, and where Fill places each date on the X
        /// axis.
        /// </summary>
        public string Freq = "D";
        /// <summary>
        /// Points to plot, keyed by DateTime, with ArrayLists of ChartPoint indexed by sector
        /// position as values. Every fill loop skips null values.
        /// </summary>
        private SortedList m_Points;
        /// <summary>
        /// Header text applied by ShowChart. Fill() sets it to the upper-cased portfolio or
        /// benchmark code, and FillExample blanks it.
        /// </summary>
        private string m_Hearder = "";
        /// <summary>
        /// Shared chart settings such as the palette and the pie grouping threshold. It is static,
        /// so Init, FillExample and ColorShema replace or change it for all instances.
        /// </summary>
        private static ChartsDiv m_Charts;

        private IContainer components = null;
        private ChartItem[] m_ChartItem;
        /// <summary>
        /// Records what was drawn. Stacked charts map a point index to its Series; pies map a
        /// description string to its SectorDescr.
        /// </summary>
        private SortedList m_SectorDescription = new SortedList();
        /// <summary>
        /// Set by Init. When true, pies outside example mode get zero custom radii instead of 220
        /// by 110.
        /// </summary>
        private static bool m_ChartOnly = false;
        /// <summary>
        /// Shared source of sector weights read by Fill(), which returns false while this is null.
        /// </summary>
        private static PortfolioDataHistDiv m_Portfolio = null;
        private bool m_Benchmark;

        /// <summary>
        /// When true, Fill() plots the benchmark's weights and uses the benchmark's code as the
        /// header instead of the portfolio's.
        /// </summary>
        public bool Benchmark
        {
            get
            {
                return m_Benchmark;
            }
            set
            {
                m_Benchmark = value;
            }
        }

        public ReportChartDiv()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            Panning.Allow = Steema.TeeChart.ScrollModes.None;
            Legend.TextStyle = Steema.TeeChart.LegendTextStyles.Plain;
            Legend.Inverted = true;
            Legend.Alignment = Steema.TeeChart.LegendAlignments.Top;
            // Margins are in pixels, the unit MovePanel writes into MarginLeft. ShowChart later
            // moves a shown legend to the left.
            Panel.MarginUnits = Steema.TeeChart.PanelMarginUnits.Pixels;
        }

        private void axisArrow_Click(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Creates a default shared ChartsDiv, so ColorShema and pie grouping have settings before
        /// Init or FillExample supplies one.
        /// </summary>
        static ReportChartDiv()
        {
            if (m_Charts == null)
                m_Charts = new ChartsDiv();
        }

        public ChartItem[] ChartTag
        {
            get
            {
                return m_ChartItem;
            }
            set
            {
                // Null clears the item pair, after which ShowChart, FillExample and Fill() return
                // false.
                if(value == null)
                {
                    m_ChartItem = null;
                    return;
                }
                // Builds two new ChartItem objects from the first two entries, so value must hold
                // at least two; only entry 0 is read in this class. Chart tools are cleared as
                // well.
                m_ChartItem = new ChartItem[2];
                m_ChartItem[0] = new ChartItem(value[0]);
                m_ChartItem[1] = new ChartItem(value[1]);
                Tools.Clear();
            }
        }
        /// <summary>
        /// Static: sets the palette on the shared ChartsDiv, which every instance uses for sector
        /// colours on its next fill.
        /// </summary>
        static public SectorDescr.PALETTE ColorShema
        {
            set
            {
                if (m_Charts != null)
                    m_Charts.ChartsPalette = value;
            }
        }
        /// <summary>
        /// Draws from caller-supplied points instead of the portfolio, with a blank header, monthly
        /// frequency and example mode. In example mode pies keep every sector, and bItem labels
        /// sectors by interval index. It also replaces the shared ChartsDiv for all instances and
        /// returns false if ChartTag is unset.
        /// </summary>
        public bool FillExample(SortedList slPointsPort, ChartsDiv charts, bool bItem)
        {
            m_Hearder = "";
            m_Charts = charts;
            Freq = "M";

            if (m_ChartItem == null)
                return false;

            m_Points = slPointsPort;

            return ShowChart(true, bItem);
        }

        
        /// <summary>
        /// Applies Calibri fonts at the given sizes (ShowChart passes 8 for all three). The legend
        /// font is set only when item 0 shows a legend, so m_ChartItem must be non-null.
        /// </summary>
        void InitFont(int nFontSize, int nLabelFontSize, int nLegendFontSize)
        {
            Axes.Left.Labels.Font.Brush.Color = Color.Black;
            Axes.Left.Labels.Font.Name = "Calibri";
            Axes.Left.Labels.Font.Bold = false;
            Axes.Left.Labels.Font.Size = nLabelFontSize;
            Axes.Left.Labels.Font.SizeFloat = (float) nLabelFontSize;
            Axes.Left.Labels.Font.Shadow.Visible = false;

            Axes.Bottom.Labels.Font.Name = "Calibri";
            Axes.Bottom.Labels.Font.Size = nLabelFontSize;
            Axes.Bottom.Labels.Font.SizeFloat = (float) nLabelFontSize;
            Axes.Bottom.Labels.Font.Bold = true;
            Axes.Bottom.Labels.Font.Shadow.Visible = false;

            Header.Font.Name = "Calibri";
            Header.Font.Brush.Color = Color.Black;
            Header.Font.Size = nFontSize;
            Header.Font.SizeFloat = (float) nFontSize;
            Header.Font.Bold = true;

            Aspect.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

            Legend.Title.Font.Name = "Calibri";
            Legend.Title.Font.Size = nFontSize;
            Legend.Title.Font.Bold = true;

            if(m_ChartItem[0].ShowLegend)
            {
                Legend.Font.Bold = true;
                Legend.Font.Name = "Calibri";
                Legend.Font.Size = nLegendFontSize;
                Legend.Font.SizeFloat = (float) nLegendFontSize;
            }
        }

        /// <summary>
        /// Path used by Fill(): non-example mode with real sector labels.
        /// </summary>
        private bool ShowChart()
        {
            return ShowChart(false, false);
        }

        /// <summary>
        /// Rebuilds the chart from m_Points. It returns false without drawing when there is no
        /// item, the type is NONE or the points are null. Repaint stays off from here until the
        /// end, so the many property changes are drawn once.
        /// </summary>
        private bool ShowChart(bool bExample, bool bItem)
        {
            if (m_ChartItem == null)
                return false;
            ChartItem.TYPE nType = m_ChartItem[0].ChartType;
            bool bHolesLegend = true;
            if (nType == ChartItem.TYPE.NONE || m_Points == null)
                return false;
            AutoRepaint = false;

            // Series are emptied and then removed, so every call starts with no series.
            foreach (Series ser in Series)
            {
                ser.Clear();
            }
            Series.Clear();
            InitFont(8, 8, 8);
            Header.Visible = true;
            Header.Text = m_Hearder;
            Walls.Visible = true;
            Walls.Back.Visible = false;
            Aspect.View3D = m_ChartItem[0].Bars3D;
            Axes.Visible = true;

            Walls.Left.Pen.Visible = false;

            Axes.Left.Ticks.Visible = true;
            Axes.Left.MinorTicks.Visible = true;
            Panel.MarginLeft = 0;
            Panel.MarginBottom = 10;
            Panel.MarginTop = 0;
            Aspect.Orthogonal = bHolesLegend;

            // Legend visibility follows item 0. A shown legend moves to the left, overriding the
            // constructor's top alignment.
            Legend.Visible = m_ChartItem[0].ShowLegend;
            if(m_ChartItem[0].ShowLegend )
                Legend.Alignment = Steema.TeeChart.LegendAlignments.Left;

            // bItem is ANDed with bExample, so interval labels appear only in example mode; the
            // Fill() path always passes false.
            switch( nType )
            {
            case ChartItem.TYPE.PIE:
                bHolesLegend = true;
                // Pies are always drawn in 3D, whatever Bars3D says.
                Aspect.View3D = true;
                Panel.MarginLeft = 0;
                Panel.MarginRight = 0;
                Panel.MarginTop = 0;
                FillPie(bExample, bItem & bExample);
                break;
            case ChartItem.TYPE.STACKED_BAR:
                Fill(nType, bItem & bExample);
                break;
            case ChartItem.TYPE.STACKED_AREA:
                Fill(nType, bItem & bExample);
                break;
            }

            if(nType == ChartItem.TYPE.STACKED_BAR || nType == ChartItem.TYPE.STACKED_AREA)
            {
                Axes.Bottom.Visible = true;

                // Bottom labels appear for areas only; bars show their dates through the XValue
                // marks set by ShowDateMark.
                Axes.Bottom.Labels.Visible = nType == ChartItem.TYPE.STACKED_AREA;

                // "D" gives daily MM/d/yy labels, "M" and "Q" give monthly MM/yy labels, and any
                // other value gives yearly yyyy labels.
                if ( Freq == "D")
                {
                    Axes.Bottom.Labels.DateTimeFormat = "MM/d/yy";
                    Axes.Bottom.Increment = Utils.GetDateTimeStep(DateTimeSteps.OneDay);
                }
                else
                {
                    Axes.Bottom.Labels.DateTimeFormat = "MM/yy";
                    if(Freq == "M")
                        Axes.Bottom.Increment = Utils.GetDateTimeStep(DateTimeSteps.OneMonth);
                    else if(Freq == "Q")
                        Axes.Bottom.Increment = Utils.GetDateTimeStep(DateTimeSteps.OneMonth);
                    else
                    {
                        Axes.Bottom.Labels.DateTimeFormat = "yyyy";
                        Axes.Bottom.Increment = Utils.GetDateTimeStep(DateTimeSteps.OneYear);
                    }
                }

                // With more than eight dates, the chart shows pages of eight points and the legend
                // lists only the current page; MoveLeftRight and FullBitmap work with this paging.
                if(m_Points.Count > 8)
                {
                    Page.MaxPointsPerPage = 8;
                    Legend.CurrentPage = true;
                }
                else
                    Tools.Clear();
            }

            // Returns to page 1, then repaints once with AutoRepaint back on.
            Page.Current = 1;
            Page.Invalidate();
            AutoRepaint = true;
            Refresh();

            return true;
        }

        /// <summary>
        /// Builds one 100%-stacked Bar or Area series per sector index, with one point per date.
        /// Each date's points are walked from the last index down. The first time an index is met,
        /// InitSer creates its series and registers it in m_SectorDescription, and later dates add
        /// to that series. Any exception is shown in a message box, and the series added so far are
        /// kept.
        /// </summary>
        public void Fill(ChartItem.TYPE nType, bool bItem)
        {
            try
            {
                Series bar = null;
                Series first = null;
                m_SectorDescription.Clear();
                ArrayList points = null;
                if (m_Points == null)
                    return;
                SectorDescr sd;
                ChartPoint pt;
                DateTime dt;
                int i;
                SortedList slNZ = AllNonZero();

                foreach (DictionaryEntry de in m_Points)
                {
                    points = (ArrayList)de.Value;
                    if (points == null)
                        continue;
                    dt = ((DateTime)de.Key).Date;

                    string sDescr;
                    // When at most one index is ever non-zero, the first all-zero index met for
                    // each date (the highest, since the loop runs down) is still plotted, white
                    // and with a blank title. Other zero indices are skipped, and with two or more
                    // non-zero indices every zero index is skipped.
                    bool bFirstChek = slNZ.Count > 1;
                    Color c;
                    for (i = (points.Count - 1); i >= 0 ; i--)
                    {
                        pt = (ChartPoint) points[i];
                        sd = pt.SectorDescription;

                        sDescr = GetDescr(bItem, sd, i);
                        c = sd.GetColor(m_Charts.ChartsPalette);

                        if (!slNZ.ContainsKey(i))
                        {
                            if (!bFirstChek)
                            {
                                bFirstChek = true;
                                sDescr = " ";
                                c = Color.White;
                            }
                            else
                                continue;
                        }

                        if (!m_SectorDescription.ContainsKey(i))
                        {
                            if (nType == ChartItem.TYPE.STACKED_AREA)
                            {
                                bar = new Area();
                                ((Area)bar).MultiArea = MultiAreas.Stacked100;
                            }
                            else if (nType == ChartItem.TYPE.STACKED_BAR)
                            {
                                bar = new Bar();
                                if (m_ChartItem[0].BarsCylinder == true)
                                    ((Bar)bar).BarStyle = BarStyles.Cylinder;
                                ((Bar)bar).MultiBar = MultiBars.Stacked100;
                            }

                            InitSer(bar, c, i, sDescr);
                            // first ends up as the most recently created series, which is the one
                            // ShowDateMark decorates.
                            first = bar;
                        }
                        else
                        {
                            bar = (Series)m_SectorDescription[i];
                        }

                        DateTime dtS;
                        // "D" keeps the day, "Y" uses the last day of the month, and other codes
                        // use day 1; with several dates, "Y" also moves back a year. Example with
                        // several dates: a key in March of year N maps to March 31 of N-1 under
                        // "Y", or March 1 of N under "M".
                        if (m_Points.Count > 1)
                        {
                            dtS = new DateTime(Freq == "Y" ? dt.Year - 1 : dt.Year, dt.Month, Freq == "D" ? dt.Day : Freq == "Y" ? DateTime.DaysInMonth(dt.Year - 1, dt.Month) : 1);
                        }
                        else
                        {
                            dtS = new DateTime(Freq == "Y" ? dt.Year : dt.Year, dt.Month, Freq == "D" ? dt.Day : Freq == "Y" ? DateTime.DaysInMonth(dt.Year, dt.Month) : 1);
                        }

                        // Value 0 is scaled by 100, and Stacked100 then shows each sector's share
                        // of that date's total.
                        bar.Add(dtS, pt.GetValue(0) * 100.00);

                    }
                }

                if (first != null)
                    ShowDateMark(first);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Chart Error: " + CommonFunctions.ErrorDescription(ex), "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Collects the point indices whose value 0 is at least 0.0001 in absolute terms at some
        /// date. The index is used as both key and value, and repeats are ignored.
        /// </summary>
        private SortedList AllNonZero()
        {
            SortedList slNZ = new SortedList();
            ArrayList points;
            foreach (DictionaryEntry de in m_Points)
            {
                points = (ArrayList)de.Value;
                if (points == null)
                    continue;
                for (int i = (points.Count - 1); i >= 0; i--)
                {
                    if (Math.Abs(((ChartPoint)points[i]).GetValue(0)) < 0.0001)
                        continue;
                    if (slNZ.ContainsKey(i))
                        continue;
                    slNZ.Add(i, i);
                }
            }
            return slNZ;
        }

        /// <summary>
        /// Interval mode names a series by its index; otherwise ConvAbr builds the name from the
        /// sector.
        /// </summary>
        private string GetDescr(bool bItem, SectorDescr sd, int nIndex)
        {
            string sDescr;
            if (bItem)
                sDescr = "Interval " + nIndex;
            else
                sDescr = ConvAbr(sd);
            return sDescr;
        }
        /// <summary>
        /// Moves from the first active pie to the next one and shows its date in the header. It
        /// returns whether another pie exists after the newly active one. With three pies, active 0
        /// activates 1 and returns true, active 1 activates 2 and returns false, and active 2
        /// changes nothing and returns false.
        /// </summary>
        public bool ActivateNextPie()
        {
            for (int i = 0; i < Series.Count; i++)
            {
                if (Series[i].Active)
                {
                    if (i + 1 < Series.Count)
                    {
                        Series[i].Active = false;
                        Series[i + 1].Active = true;
                        Header.Text = DateToString((DateTime)Series[i + 1].Tag);
                    }

                    if (i + 2 < Series.Count)
                        return true;
                    return false;
                }
            }
            return false;
        }
        public bool ActivateSer(DateTime dt)
        {
            // Only pies have per-date series to switch, and this needs ChartTag to be set.
            ChartItem.TYPE nType = m_ChartItem[0].ChartType;

            if (nType == ChartItem.TYPE.PIE)
                return ActivatePie(dt);

            return true;
        }

        /// <summary>
        /// For stacked charts, pages forward from page 1 until the first shown point index plus one
        /// reaches nBar or paging goes no further. Pies ignore this call.
        /// </summary>
        public bool MoveLeftRight( DateTime dt, int nBar)
        {
            ChartItem.TYPE nType = m_ChartItem[0].ChartType;

            if (nType == ChartItem.TYPE.PIE)
                return true;
            else if (nType == ChartItem.TYPE.STACKED_BAR || nType == ChartItem.TYPE.STACKED_AREA)
            {
                // The search always starts from page 1, so the result does not depend on the page
                // shown before.
                Page.Current = 1;
                while (Page.FirstValueIndex() + 1 < nBar)
                {
                    int nFirst = Page.FirstValueIndex();
                    Page.Next();
                    if (Page.FirstValueIndex() == nFirst)
                        break;
                }
            }
            return true;
        }

        public bool IsPie()
        {
            return m_ChartItem[0].ChartType == ChartItem.TYPE.PIE;
        }

        /// <summary>
        /// Deactivates active pies and activates the pie whose Tag equals dt, putting its date in
        /// the header. If an active pie already carries dt, it returns true at that point.
        /// Otherwise it returns false, leaving no pie active when no Tag matches. Every Tag must be
        /// a DateTime, as FillPie sets.
        /// </summary>
        public bool ActivatePie(DateTime dt)
        {
            bool bFirst = false;

            for (int i = 0; i < Series.Count; i++)
            {
                if (Series[i].Active)
                {
                    if (!bFirst)
                    {
                        if ((DateTime) Series[i].Tag == dt)
                            return true;
                    }
                    Series[i].Active = false;
                }
                else
                {
                    if (!bFirst && (DateTime)Series[i].Tag == dt)
                    {
                        Series[i].Active = true;
                        Header.Text = DateToString(dt);
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Header date format: "D" gives MM/dd/yy, "Y" gives yyyy, and anything else, including "M"
        /// and "Q", gives MM/yy.
        /// </summary>
        private string DateToString( DateTime dt)
        {
            if (Freq == "D")
                return dt.ToString("MM/dd/yy");
            if( Freq == "Y" )
                return dt.ToString("yyyy");
            return dt.ToString("MM/yy");
        }
        /// <summary>
        /// Mirror of ActivateNextPie: steps back one pie and returns whether another exists before
        /// it. With three pies, active 2 activates 1 and returns true, and active 1 activates 0 and
        /// returns false.
        /// </summary>
        public bool ActivatePrevPie()
        {
            for (int i = 0; i < Series.Count; i++)
            {
                if (Series[i].Active)
                {
                    if (i - 1 >= 0)
                    {
                        Series[i].Active = false;
                        Series[i - 1].Active = true;
                        Header.Text = DateToString((DateTime)Series[i - 1].Tag);
                    }

                    if( i - 2 >= 0)
                        return true;
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Creates one Pie per date, tagged with that date; only the first is active and puts its
        /// date in the header. A pie is added only after FillPieData succeeds. A failure ends the
        /// loop, yet the method still returns true, while exceptions show a message and return
        /// false.
        /// </summary>
        private bool FillPie(bool bExample, bool bItem)
        {
            Pie pie1 = null;
            ArrayList Data;
            DateTime dt;
            bool bFirstPie = true;
            try 
            {
                m_SectorDescription.Clear();
                foreach (DictionaryEntry de in m_Points)
                {
                    Data = (ArrayList)de.Value;
                    if (Data == null)
                        continue;
                    dt = ((DateTime)de.Key).Date;
                    pie1 = new Pie();
                    pie1.Active = bFirstPie;
                    pie1.Tag = dt;
                    if (bFirstPie)
                    {
                        bFirstPie = false;
                        Header.Text = DateToString(dt);
                    }
                    // Legend entries and slice marks are exclusive: when a legend is shown, marks
                    // are hidden.
                    pie1.ShowInLegend = m_ChartItem[0].ShowLegend;
                    pie1.Marks.Visible = !m_ChartItem[0].ShowLegend;
                    pie1.Marks.Arrow.Visible = false;
                    pie1.Marks.Shadow.Visible = false;
                    pie1.Marks.Transparent = true;

                    pie1.BevelPercent = 30;
                    pie1.Circled = true;
                    pie1.EdgeStyle = EdgeStyles.Curved;
                    pie1.Pen.Visible = false;
                    pie1.PercentFormat = "##0.#%";
                    if (m_ChartItem[0].Transparent)
                        pie1.Transparency = 45;
                    else
                        pie1.Transparency = 0;

                    pie1.UniqueCustomRadius = true;

                    if (!FillPieData(pie1, Data, bExample, bItem))
                        break;

                    Series.Add(pie1);
                    // Radii are set after adding the pie: chart-only reports get 0, other reports
                    // get 220 by 110, and example mode gets 95 by 80.
                    if (!bExample)
                    {
                        if (m_ChartOnly)
                        {
                            pie1.CustomXRadius = 0;
                            pie1.CustomYRadius = 0;
                        }
                        else
                        {
                            pie1.CustomXRadius = 220;
                            pie1.CustomYRadius = 110;
                        }
                    }
                    else
                    {
                        int nWh;
                        bool b;
                        // When IsBoxScreen returns true with nWh below 1280, the example pie gets
                        // zero radii and the loop stops, so only the first pie is created.
                        if (CreateEditBaseReport.IsBoxScreen(out nWh, out b) && nWh < 1280)
                        {
                            pie1.CustomXRadius = 0;
                            pie1.CustomYRadius = 0;
                            break;
                        }
                        pie1.CustomXRadius = 95;
                        pie1.CustomYRadius = 80;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Chart Error: " + CommonFunctions.ErrorDescription(ex), "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
        }

        /// <summary>
        /// Adds one date's slices from the last point to the first, using absolute values. It
        /// returns false, leaving the pie empty, when the data is null or empty or no ChartsDiv is
        /// set.
        /// </summary>
        private bool FillPieData(Steema.TeeChart.Styles.Pie pie1, ArrayList Data, bool bExample, bool bItem)
        {
            pie1.Clear();
            pie1.YValues.Clear();
            if (Data == null)
                return false;
            int i;
            if (Data.Count == 0)
                return false;

            if (m_Charts == null)
                return false;

            int nLast = Data.Count - 1;

            ChartPoint ch;
            double dValue;
            double dSum = 0;
            // PieGrSectorsGrValue is a percentage, so 5 gives a dLimit of 0.05. A positive limit
            // turns on grouping of small slices; otherwise the limit becomes 0.0085 and smaller
            // slices are dropped.
            double dLimit = m_Charts.PieGrSectorsGrValue / 100.00f;
            string sDescr;

            bool bGrp = false;
            int ngrp = 0;
            ChartPoint chGrp = null;
            if (dLimit > 0)
                bGrp = true;
            else
                dLimit = 0.00850;
            for (i = nLast; i >= 0; i--)
            {
                ch = (ChartPoint)Data[i];

                dValue = Math.Abs(ch.GetValue(0));
                if (bItem)
                    sDescr = "Interv " + i;
                else
                    sDescr = ConvAbr(ch.SectorDescription);
                // Example mode adds every slice; in other modes, slices below dLimit are counted
                // and summed instead.
                if (bExample)
                    AddPieValue(pie1, dValue, sDescr, ch.SectorDescription, bExample);
                else if (dValue >= dLimit)
                    AddPieValue(pie1, dValue, sDescr, ch.SectorDescription, bExample);
                else
                {
                    ngrp += 1;
                    chGrp = ch;
                    dSum += dValue;
                }
            }
            // Several small slices become one group slice labelled with the limit and their sum.
            // Example: a limit of 0.05 and values 0.60, 0.37, 0.02, 0.01 give two slices plus a
            // group of 0.03 with Abbr "Grp < 5.0%\n3.0%". A lone small slice is kept only if it
            // reaches 0.0085.
            if (dSum > 0 & bGrp)
            {
                if (ngrp > 1)
                {
                    SectorDescr sd = new SectorDescr(SectorDescr.GR_THEN_SD);
                    sd.Abbr = "Grp < " + dLimit.ToString("0.0%") + "\n" + dSum.ToString("0.0%");
                    sDescr = ConvAbr(sd);
                    AddPieValue(pie1, dSum, sDescr, sd, bExample);
                }
                else if (chGrp != null)
                {
                    dValue = Math.Abs(chGrp.GetValue(0));
                    if (dValue >= 0.00850)
                        AddPieValue(pie1, dValue, ConvAbr(chGrp.SectorDescription), chGrp.SectorDescription, bExample);
                }
            }
            return true;
        }

        /// <summary>
        /// The label is the title plus the value as a percentage, so 0.37 becomes "37.00%"; outside
        /// example mode the title is the sector name with "ZZ" removed. Keys here are strings, but
        /// every fill clears the map first, so they never mix with the integer keys of stacked
        /// charts.
        /// </summary>
        private void AddPieValue(Steema.TeeChart.Styles.Pie pie, double value, string sDescr, SectorDescr sd, bool bExample)
        {
            string title = bExample ? sDescr :  sd.SectorName.Replace("ZZ", "");
            pie.Add(value, title + " " + value.ToString("0.00%"), sd.GetColor(m_Charts.ChartsPalette));
            if( !m_SectorDescription.ContainsKey(sDescr))
                m_SectorDescription.Add(sDescr, sd);
        }

        /// <summary>
        /// Only Bar series get marks: each bar shows its X value, the date, in bold black type two
        /// points smaller than the bottom labels.
        /// </summary>
        private void ShowDateMark(Series bar)
        {
            if (bar is Bar)
            {
                ((Bar)bar).Marks.Visible = true;
                ((Bar)bar).Marks.Font.Bold = true;
                ((Bar)bar).Marks.Font.Size = Axes.Bottom.Labels.Font.Size - 2;
                ((Bar)bar).Marks.Font.Color = Color.Black;
                ((Bar)bar).Marks.Transparent = true;
                ((Bar)bar).MarksLocation = MarksLocation.CenterTop;
                ((Bar)bar).Marks.Style = MarksStyles.XValue;
            }
        }

        /// <summary>
        /// Gives a new stacked series its sector colour, with a vertical gradient and no area lines
        /// for areas. It titles the series for the legend and makes X date-valued and ascending.
        /// The series is then added to the chart and registered under nIndex; a null series is
        /// ignored.
        /// </summary>
        private void InitSer(Series bar, Color color, int nIndex, string sDescr)
        {
            if (bar == null)
                return;
            bar.ColorEach = false;
            bar.Color = color;
            if (bar is Area)
            {
                ((Area)bar).Gradient.Angle = 180;
                ((Area)bar).Gradient.Direction = LinearGradientMode.Vertical;
                ((Area)bar).Gradient.StartColor = color;
                ((Area)bar).Gradient.Style.Direction = PathGradientMode.Center;
                ((Area)bar).Gradient.Visible = true;
                ((Area)bar).LinePen.Color = color;
                ((Area)bar).AreaBrush.Color = color;
                ((Area)bar).AreaLines.Visible = false;
            }
            bar.Active = true;
            bar.ShowInLegend = true;
            bar.Marks.Visible = false;
            bar.Title = sDescr;
            bar.XValues.DateTime = true;

            bar.XValues.Order = ValueListOrder.Ascending;

            bar.XValues.DataMember = "X";
            Series.Add(bar);
            m_SectorDescription.Add(nIndex, bar);
        }

        /// <summary>
        /// Without a legend, the abbreviation is returned unchanged. With a legend it becomes one
        /// upper-case line: if Abbr equals SectorName, newlines become spaces; otherwise the text
        /// after the first newline is appended to SectorName. For example, Abbr "AB\ncd" with
        /// SectorName "Name" gives "NAME CD".
        /// </summary>
        private string ConvAbr(SectorDescr sd)
        {
            string sDescr = sd.Abbr;

            if (m_ChartItem[0].ShowLegend)
            {
                if (sDescr == sd.SectorName)
                {
                    sDescr = sDescr.Replace('\n', ' ');
                }
                else
                {
                    int nn = sDescr.IndexOf('\n');
                    if (nn >= 0)
                        sDescr = sd.SectorName + " " + sDescr.Substring(nn + 1);
                }
                sDescr = sDescr.ToUpper();
            }
            return sDescr;
        }

        /// <summary>
        /// Static: loads the shared ChartsDiv from XML, stores the chart-only flag for all
        /// instances, and returns the loaded settings.
        /// </summary>
        public static ChartsDiv Init(XmlNode nodeDivReport, bool bChartOnly)
        {
            m_Charts = ChartsDiv.CreateFromXml(nodeDivReport);
            m_ChartOnly = bChartOnly;
            return m_Charts;
        }

        /// <summary>
        /// Static: sets the portfolio that every instance's Fill() reads.
        /// </summary>
        static public void SetPortfolio( PortfolioDataHistDiv portf)
        {
            m_Portfolio = portf;
        }

        private void ClearChart()
        {
            Series.Clear();
        }

        /// <summary>
        /// Main fill path: it clears the series, fetches the portfolio's or the benchmark's sector
        /// weights, sets the header to that code, and draws through ShowChart. It returns false if
        /// ChartTag or the portfolio is unset, or after telling the user that no weights came back.
        /// </summary>
        public bool Fill()
        {
            ClearChart();

            m_SectorDescription.Clear();

            if (m_ChartItem == null)
                return false;

            if (m_Portfolio == null)
                return false;

            m_Points = m_Portfolio.SectorWeights(m_Benchmark);

            if (m_Points == null)
            {
                if(!m_Benchmark)
                    MessageBox.Show("Portfolio is empty or it does not have any stock.", "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else
                    MessageBox.Show("Benchmark is empty or it does not have any stock.", "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            if (!m_Benchmark)
                m_Hearder = m_Portfolio.PortfolioCode.ToUpper();
            else
                m_Hearder = m_Portfolio.Benchmark.PortfolioCode.ToUpper();

            return ShowChart();
        }

        public void MovePanel( double d)
        {
            if (IsPie())
                return;
            // Moves the left axis to position d. Starting from a zero margin, an axis at 60 and a
            // d of 80 give a margin of 20.
            Panel.MarginLeft = d - Axes.Left.Position;

            Refresh();
        }
        /// <summary>
        /// Returns the left-axis position for non-pie charts, or -1 for pies.
        /// </summary>
        public double GetPanel()
        {
            if (IsPie())
                return -1;
            return Axes.Left.Position;
        }

        /// <summary>
        /// Chart width minus 20, minus the legend width for pies or the left-axis position
        /// otherwise.
        /// </summary>
        public float GetWidthBeforeLegend()
        {
            if (IsPie())
                return Width - 20 - Legend.Width;
            return Width - 20 - Axes.Left.Position;
        }

        public System.Drawing.Bitmap FullBitmap()
        {
            // Captures every point in one image: paging is switched off, the chart redrawn and the
            // bitmap taken. Page size and current page are then restored and the chart redrawn
            // again. Without paging, the current image is returned directly.
            if (Page.MaxPointsPerPage > 0)
            {
                int nCurrent = Page.Current;
                int nMax = Page.MaxPointsPerPage;
                Page.MaxPointsPerPage = -1;
                Refresh();
                Bitmap bmp = Bitmap;
                Page.MaxPointsPerPage = nMax;
                Page.Current = nCurrent;
                Page.Invalidate();
                AutoRepaint = true;
                Refresh();
                return bmp;
            }

            return Bitmap;
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }


        private void InitializeComponent()
        {
            // 
            // Chart
            // 
            Aspect.SmoothingMode = SmoothingMode.AntiAlias;
            Zoom.Allow = false;
            ResumeLayout(false);

        }
        #endregion
    }
}
