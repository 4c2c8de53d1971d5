/*
 * Prints a landscape report made of an optional header, a table and up to two charts, plus an
 * optional one-page footer. The constructor decides which charts and whether the table take part.
 * OnBeginPrint resets the paging state and prepares the header and table. Each OnPrintPage call
 * draws one page: the first call lays out every rectangle and, when charts exist, puts them and
 * the start of the table on page one, while later calls print the header and the next table page.
 * The finally block in OnPrintPage requests the footer page, and OnEndPrint releases each part.
 */
using System.Drawing.Printing;
using System.Drawing;

namespace PMReports
{
    public class ReportPrintDocumentSS : PrintDocument
    {
        private ReportHeader m_ReportHearder;
        private ReportTableSS m_ReportTable;
        private ReportChartSS m_ChartLeft;
        private ReportChartSS m_ChartRight;
        /// <summary>
        /// Number of table pages at the full rectTable height; it is recomputed on the first page
        /// and again when a second column pass starts.
        /// </summary>
        private int m_PageCount = 1;
        /// <summary>
        /// 1-based table page passed to ReportTableSS.PrintTo on the pages that follow the chart
        /// page.
        /// </summary>
        private int m_PageNumber;
        /// <summary>
        /// Set once the footer page has been requested, so the footer is printed only once per run.
        /// </summary>
        private bool m_Footer;
        private bool m_PrintFooter;
        /// <summary>
        /// 0, 1 or 2; after the constructor, a count of 1 always means the printable chart sits in
        /// m_ChartLeft.
        /// </summary>
        private int m_PrintChartsNumber;
        /// <summary>
        /// True until the first page has built the layout; OnBeginPrint sets it again so each print
        /// run recomputes the rectangles.
        /// </summary>
        private bool m_Start = true;
        private bool m_PrintTable = true;
        /// <summary>
        /// Column index from GetSecondPage, or -1 when no second pass over the table's columns is
        /// pending.
        /// </summary>
        private int m_PageCol = -1;

        /// <summary>
        /// Layout computed on the first page and reused on later pages.
        /// </summary>
        private Rectangle rectHearder, rectTable, rectChartLeft, rectChartRight, rectPage, rectTable1Page;

        public ReportPrintDocumentSS(PrinterSettings ps, ReportHeader reportHeader, ReportTableSS reportTable, ReportChartSS chartLeft, ReportChartSS chartRight, bool bPrintTable)
        {
            this.PrinterSettings = ps;
            this.DefaultPageSettings.Landscape = true;
            m_ReportHearder = reportHeader;
            m_ReportTable = reportTable;
            if (chartLeft != null && chartLeft.ChartTag != null)
                m_ChartLeft = chartLeft;
            if (chartRight != null && chartRight.ChartTag != null)
                m_ChartRight = chartRight;
            m_PrintTable = (reportTable != null && bPrintTable);
            m_PrintFooter = ReportTableSS.DocumentFooter != "";
            // InitPrint failing for a chart leaves it out of the layout; a right chart whose left
            // chart is missing or fails takes the left slot and brings the count to 1.
            if (m_ChartLeft != null && m_ChartLeft.InitPrint())
                m_PrintChartsNumber = 1;
            if (m_ChartRight != null && m_ChartRight.InitPrint())
            {
                if (m_PrintChartsNumber == 0)
                {
                    // If only the right chart initialises, it is swapped into the left slot, so
                    // case 1 of the layout switch can always draw m_ChartLeft.
                    ReportChartSS chartTemp = m_ChartLeft;
                    m_ChartLeft = m_ChartRight;
                    m_ChartRight = chartTemp;
                }
                m_PrintChartsNumber++;
            }
        }

        protected override void OnBeginPrint(PrintEventArgs ev)
        {
            base.OnBeginPrint(ev);
            m_Start = true;
            m_Footer = false;
            if (m_ReportHearder != null)
                m_ReportHearder.InitPrint();
            if (m_ReportTable != null && m_PrintTable)
                m_ReportTable.InitPrint(true);
            // Table pages after the chart page are numbered from 1.
            m_PageNumber = 1;
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            try
            {
                // Fixed margins in page units; a 1100 by 850 landscape page gives a width of 1100
                // - 56 = 1044 and a rectPage height of 850 - 60 = 790.
                int headerLeft = 28;
                int headerTop = 30;

                if (m_Start)
                {
                    m_PageCol = -1;
                    int width = e.PageBounds.Width - 2 * headerLeft;

                    if (m_ReportHearder != null)
                    {
                        m_ReportHearder.InitPrintSize(width);
                        rectHearder = new Rectangle(new Point(headerLeft, headerTop), new Size(width, m_ReportHearder.Height));
                    }
                    else
                        rectHearder = new Rectangle(new Point(headerLeft, headerTop), new Size(width, 0));

                    rectPage = new Rectangle(new Point(headerLeft, headerTop),
                            new Size(width, e.PageBounds.Height - 2 * headerTop));
                    rectTable = new Rectangle(new Point(headerLeft, headerTop + rectHearder.Height),
                            new Size(width, e.PageBounds.Height - 2 * headerTop - rectHearder.Height));
                    rectTable1Page = new Rectangle(new Point(headerLeft, headerTop + rectHearder.Height),
                            new Size(width, e.PageBounds.Height - 2 * headerTop - rectHearder.Height));


                    switch (m_PrintChartsNumber)
                    {
                        case 1:
                            // With a table, the chart keeps its own height; without one, it fills
                            // the page below the header.
                            rectChartLeft = new Rectangle(new Point(headerLeft, headerTop + rectHearder.Height),
                                new Size(width, m_PrintTable ? m_ChartLeft.Height : rectPage.Size.Height - rectHearder.Height));
                            if (m_ReportHearder != null)
                                m_ReportHearder.PrintTo(e.Graphics, rectHearder);
                            m_ChartLeft.PrintTo(e.Graphics, rectChartLeft, false, false);
                            // The table's first-page area starts under the chart and takes
                            // whatever height is left.
                            rectTable1Page = new Rectangle(new Point(headerLeft, headerTop + rectHearder.Height + rectChartLeft.Height),
                                new Size(width, e.PageBounds.Height - 2 * headerTop - rectHearder.Height - rectChartLeft.Height));
                            break;
                        case 2:
                            // Each chart gets half the width, 522 of 1044 in the example, so the
                            // right one starts at x = 28 + 522 = 550; both use the left chart's
                            // height so they line up.
                            rectChartLeft = new Rectangle(new Point(headerLeft, headerTop + rectHearder.Height),
                                new Size(width / 2, (m_PrintTable ? m_ChartLeft.Height : rectPage.Size.Height - rectHearder.Height)));
                            rectChartRight = new Rectangle(new Point(headerLeft + width / 2, headerTop + rectHearder.Height),
                                new Size(width / 2, (m_PrintTable ? m_ChartLeft.Height : rectPage.Size.Height - rectHearder.Height)));
                            if (m_ReportHearder != null)
                                m_ReportHearder.PrintTo(e.Graphics, rectHearder);
                            m_ChartLeft.PrintTo(e.Graphics, rectChartLeft, true, false);
                            m_ChartRight.PrintTo(e.Graphics, rectChartRight, true, true);
                            rectTable1Page = new Rectangle(new Point(headerLeft, headerTop + rectHearder.Height + rectChartLeft.Height),
                                new Size(width, e.PageBounds.Height - 2 * headerTop - rectHearder.Height - rectChartLeft.Height));
                            break;
                        default: break;

                    }
                    if (m_PrintTable)
                    {
                        if (m_PrintChartsNumber > 0)
                        {
                            // The first slice of the table goes under the charts, and its page
                            // count in that reduced area decides whether more table pages follow.
                            m_ReportTable.PrintTo(e.Graphics, rectTable1Page, 1);
                            int pageCount1 = m_ReportTable.PageCount(e.Graphics, rectTable1Page);
                            if (pageCount1 == 1)
                            {
                                e.HasMorePages = false;
                                m_Start = false;
                                return;
                            }
                            else
                            {
                                int endRowIndex;
                                // Here the table did not fit under the charts: GetSecondPage gives
                                // the row where the next page starts and, if the table is also
                                // split by column, the column index.
                                m_ReportTable.GetSecondPage(e.Graphics, rectTable1Page, out endRowIndex, out m_PageCol);
                                if (m_PageCol == -1)
                                {
                                    // No column split: later pages continue from endRowIndex
                                    // across all columns.
                                    m_ReportTable.UpdatetPrintInfoForRange(endRowIndex, -1, -1);
                                }
                                else if (pageCount1 == 2)
                                {
                                    // With exactly two pages under the charts, later pages go on
                                    // from the split column and no second column pass is needed.
                                    m_ReportTable.UpdatetPrintInfoForRange(endRowIndex, m_PageCol, -1);
                                    m_PageCol = -1;
                                }
                                else
                                {
                                    // Otherwise later pages cover columns 0 to m_PageCol - 1
                                    // first; m_PageCol stays set, so the remaining columns get a
                                    // second pass once these pages end.
                                    m_ReportTable.UpdatetPrintInfoForRange(endRowIndex, 0, m_PageCol - 1);
                                }
                            }
                        }
                        // Pages after the first use the larger area under the header, so the page
                        // count is taken again at that size.
                        m_PageCount = m_ReportTable.PageCount(e.Graphics, rectTable);
                    }
                    m_Start = false;
                    if (m_PrintChartsNumber > 0)
                    {
                        // The chart page is a page of its own; the table continues from the next
                        // call. Without charts, execution falls through and table page 1 goes on
                        // this same first page.
                        e.HasMorePages = (m_PrintTable);
                        return;
                    }
                }
                // Reached on the extra page requested by the finally block.
                if (m_Footer)
                {
                    PrintFooter(e);
                    e.HasMorePages = false;
                }
                else if (m_PrintTable)
                {
                    if (m_ReportHearder != null)
                        m_ReportHearder.PrintTo(e.Graphics, rectHearder);
                    // Each table page repeats the header above it.
                    m_ReportTable.PrintTo(e.Graphics, rectTable, m_PageNumber);
                    m_PageNumber++;
                    // When a column split is pending and the last page of the first pass is done,
                    // numbering restarts at 1 for the columns from m_PageCol onward, and the page
                    // count is recomputed for that range.
                    if (m_PageCol == -1)
                        e.HasMorePages = m_PageNumber <= m_PageCount;
                    else if (m_PageNumber == m_PageCount + 1)
                    {
                        e.HasMorePages = true;
                        m_ReportTable.UpdatetPrintInfoForRange(0, m_PageCol, -1);
                        m_PageCol = -1;
                        m_PageNumber = 1;
                        m_PageCount = m_ReportTable.PageCount(e.Graphics, rectTable);
                    }
                    else
                        e.HasMorePages = m_PageNumber <= m_PageCount;
                }
                else
                {
                    //Print only charts:
                    e.HasMorePages = false;
                }
            }
            finally
            {
                // Runs on every exit, including the early returns and exceptions, so whichever
                // page ends the report, one more page is requested for the footer if its text is
                // non-empty.
                if (!e.HasMorePages && m_PrintFooter && !m_Footer)
                {
                    // Is it time to print the footer?
                    m_Footer = true;
                    e.HasMorePages = true; // print the footer
                }
            }
        }

        private void PrintFooter(PrintPageEventArgs e)
        {
            // The footer text is wrapped inside the full page area below the margins, with no
            // header.
            e.Graphics.DrawString(ReportTableSS.DocumentFooter, SettingsDlg.DEFAULT_FONT, new SolidBrush(Color.Black), rectPage);
            return;
        }


        private void InitializeComponent()
        {
        }
        protected override void OnEndPrint(PrintEventArgs e)
        {
            base.OnEndPrint(e);

            // Every part that is still held gets EndPrint, and the table only if it was set up for
            // printing.
            if (m_ReportHearder != null)
                m_ReportHearder.EndPrint();
            if (m_ChartLeft != null)
                m_ChartLeft.EndPrint();
            if (m_ChartRight != null)
                m_ChartRight.EndPrint();

            if (m_PrintTable && m_ReportTable != null)
                m_ReportTable.EndPrint();
        }
    }
}
