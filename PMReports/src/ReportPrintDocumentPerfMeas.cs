/*
 * Prints a series of tabs, each pairing a chart with a performance table taken by index from two
 * parallel lists, on landscape pages under a repeated report header. OnBeginPrint resets every
 * table and loads the first pair. OnPrintPage computes the layout on its first call, then either
 * starts a tab through FirstPageOfTab or prints a later page of the current table. OnEndPrint ends
 * printing for the header, charts and tables. m_CurrentTab holds the index of the next pair to
 * load, and the tab count comes from the chart list.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;
using FarPoint.Win.Spread;
using System.Collections;

namespace PMReports
{
	class ReportPrintDocumentPerfMeas : System.Drawing.Printing.PrintDocument
	{
		private ReportHeader m_ReportHearder;
		private ReportTablePerfMeas m_CurrentReportTable;
		private ReportChartPerfMeas m_CurrentChart;
		/// <summary>
		/// Pages for the current table once it needs more than one sheet; m_PageNumber counts those
		/// later sheets from 1 until it passes m_PageCount.
		/// </summary>
		private int m_PageCount = 1;
		private int m_PageNumber;
		private bool m_Start = true;
		private Rectangle rectHearder, rectTable, rectChart, rectPage, rectTable1Page;
		private const int nMarginBoundsLeft = 28;
		private const int nMarginBoundsTop = 30;
		private int nPageWidth = -1;
		/// <summary>
		/// Filled by the table's GetSecondPage; -1 in m_PageCol means the table splits only by
		/// rows, -1 in m_PageRow means it splits only by columns.
		/// </summary>
		private int m_PageCol = -1, m_PageRow = -1;
		private ArrayList m_Tables, m_Charts;
		private int m_CurrentTab;
		private bool m_ChartPrinted;

		public ReportPrintDocumentPerfMeas( PrinterSettings ps, ReportHeader reportHeader, ArrayList aTables, ArrayList aCharts)
		{
			PrinterSettings = ps;
			DefaultPageSettings.Landscape = true;
			m_ReportHearder = reportHeader;

			m_Tables = aTables;
			m_Charts = aCharts;
			m_CurrentTab = 0;
			foreach( ReportChartPerfMeas rc in aCharts)
			{
				if( rc != null) rc.InitPrint();
			}
		}

		protected override void OnBeginPrint(System.Drawing.Printing.PrintEventArgs ev)
		{
			base.OnBeginPrint(ev);
			m_Start = true;
			if (m_ReportHearder != null)
			{
				m_ReportHearder.InitPrint();
			}
			foreach( ReportTablePerfMeas rt in m_Tables)
			{
				rt.InitPrint( true);
			}
			m_CurrentTab = 0;
			// The lists are read in parallel by index, so each needs an entry for every tab; index
			// 0 is loaded here and m_CurrentTab moves on to 1.
			m_CurrentReportTable = (ReportTablePerfMeas)m_Tables[m_CurrentTab];
			m_CurrentChart = (ReportChartPerfMeas)m_Charts[m_CurrentTab];
			m_CurrentTab++;
			m_PageNumber = 1;
			m_ChartPrinted = false;
		}
		
		protected override void OnPrintPage(System.Drawing.Printing.PrintPageEventArgs e)
		{
			base.OnPrintPage(e);

			if (m_Start)
			{
				m_PageCol = -1;
				m_PageRow = -1;
				// Layout is computed once per job from the first page's bounds and reused for
				// every later page.
				nPageWidth = e.PageBounds.Width - 2 * nMarginBoundsLeft;
				if (m_ReportHearder != null)
				{
					m_ReportHearder.InitPrintSize(nPageWidth);
					rectHearder = new Rectangle(new Point(nMarginBoundsLeft, nMarginBoundsTop), new Size(nPageWidth, m_ReportHearder.Height));
				}
				else
				{
					rectHearder = new Rectangle(new Point(nMarginBoundsLeft, nMarginBoundsTop), new Size(nPageWidth, 0));
				}

				rectPage = new Rectangle(new Point(nMarginBoundsLeft, nMarginBoundsTop), new Size(nPageWidth, e.PageBounds.Height - 2 * nMarginBoundsTop));
				rectTable = new Rectangle(new Point(nMarginBoundsLeft, nMarginBoundsTop + rectHearder.Height), new Size(nPageWidth, e.PageBounds.Height - 2 * nMarginBoundsTop - rectHearder.Height));

				m_ChartPrinted = false;
				m_Start = false;
				// This first call also prints the first tab's opening page, so no sheet is spent
				// on layout alone.
				e.HasMorePages = FirstPageOfTab( e);
				return;
			}

			if (m_ReportHearder != null)
			{
				m_ReportHearder.PrintTo(e.Graphics, rectHearder);
			}
			// True while the current tab has table pages still to print after its first sheet;
			// false means a new pair was loaded and its opening page is due.
			if( m_ChartPrinted)
			{
				if( m_PageCol == -1)
				{
					m_CurrentReportTable.PrintTo( e.Graphics, rectTable, m_PageNumber);
				} else
				{
					// For a column split, later sheets 1, 2 and 3 draw table pages 2, 1 and 2;
					// when rows also split, sheet 1 uses the area left under the chart and then
					// calls UpdatetPrintInfoForRange with m_PageRow.
					if( m_PageNumber == 1)
					{
						if( m_PageRow != -1)
						{
							m_CurrentReportTable.PrintTo( e.Graphics, rectTable1Page, 2);
							m_CurrentReportTable.UpdatetPrintInfoForRange( m_PageRow);
						} else
							m_CurrentReportTable.PrintTo( e.Graphics, rectTable, 2);
					} else
						if( m_PageNumber == 2)
							m_CurrentReportTable.PrintTo( e.Graphics, rectTable, 1);
					else if( m_PageNumber == 3)
						m_CurrentReportTable.PrintTo( e.Graphics, rectTable, 2);
				}
				m_PageNumber++;
				if( m_PageNumber <= m_PageCount)
				{
					e.HasMorePages = true;
					return;
				} else 
				{
					// Once the tab's pages are used up, the next pair is loaded and one more page
					// is requested for it; with no tabs left HasMorePages stays false and the job
					// ends.
					if( m_CurrentTab < m_Charts.Count)
					{
						e.HasMorePages = true;
						m_CurrentReportTable = (ReportTablePerfMeas)m_Tables[m_CurrentTab];
						m_CurrentChart = (ReportChartPerfMeas)m_Charts[m_CurrentTab];
						m_ChartPrinted = false;
						m_CurrentTab++;
						e.HasMorePages = true;
						return;
					}
				}
			} else
			{
				e.HasMorePages = FirstPageOfTab( e);
			}
		}

		private bool FirstPageOfTab(System.Drawing.Printing.PrintPageEventArgs e)
		{
			if (m_ReportHearder != null)
			{
				m_ReportHearder.PrintTo(e.Graphics, rectHearder);
			}
			if( m_CurrentChart != null)
			{
				if( m_CurrentReportTable.IsTwoRowHeader())
					m_CurrentReportTable.NumberPortfolios();

				if( m_CurrentReportTable.AdditionalPrintGap)
					m_CurrentReportTable.NumberPortfolios();

				// The chart takes the height left after margins, header and table, and the table
				// goes directly below it; e.g. 850 high with a 100-high header and a 300-high
				// table gives a 390-high chart and a table area starting at y = 520.
				rectChart = new Rectangle( new Point( nMarginBoundsLeft, nMarginBoundsTop + rectHearder.Height), new Size( nPageWidth, e.PageBounds.Height - 2 * nMarginBoundsTop - rectHearder.Height - m_CurrentReportTable.Height));
				rectTable1Page = new Rectangle(new Point(nMarginBoundsLeft, nMarginBoundsTop + rectHearder.Height + rectChart.Height), new Size(nPageWidth, e.PageBounds.Height - 2 * nMarginBoundsTop - rectHearder.Height - rectChart.Height));
				m_CurrentChart.PrintTo(e.Graphics, rectChart, false, false);
			} else
			{
				rectTable1Page = rectTable;
			}
			m_ChartPrinted = true;

			int nPageCount;
			if( m_CurrentReportTable != null )
			{
				// A height of -1 is passed when a chart shares the page; otherwise the table gets
				// the whole area under the header.
				m_CurrentReportTable.InitPrintSize(nPageWidth, m_CurrentChart != null ? -1 : rectTable.Height);
				m_CurrentReportTable.PrintTo(e.Graphics, rectTable1Page, 1);
				nPageCount = m_CurrentReportTable.PageCount( e.Graphics, rectTable1Page);
			}
			else
			{
				nPageCount = 1;
			}

			bool bMore = true;

			// A table that fits on this sheet finishes the tab, so the next pair is loaded here
			// for the next call to start; when none remain the job ends.
			if( nPageCount <= 1)
			{
				// no table or single page. Check reports ext.
				if( m_CurrentTab < m_Charts.Count)
				{
					m_CurrentReportTable = (ReportTablePerfMeas)m_Tables[m_CurrentTab];
					m_CurrentChart = (ReportChartPerfMeas)m_Charts[m_CurrentTab];
					m_ChartPrinted = false;
					m_CurrentTab++;
				}
				else bMore = false;
			}
			else
			{
				// 2-3 pages
				m_CurrentReportTable.GetSecondPage( e.Graphics, rectTable1Page, out m_PageRow, out m_PageCol);
				if( m_PageCol == -1)
				{
					// row
					m_CurrentReportTable.UpdatetPrintInfoForRange( m_PageRow);
					// For a row-only split, the pages are counted again against the full area
					// under the header, which later sheets use.
					m_PageCount = m_CurrentReportTable.PageCount( e.Graphics, rectTable);
				} else if( m_PageRow == -1)
				{
					m_PageCount = 1;
				} else
				{
					// A split both ways gives three further sheets.
					m_PageCount = 3;
				}
						
				m_PageNumber = 1;
			}

			return bMore;
		}

		private void PrintFooter(PrintPageEventArgs e)
		{
			// Draws the footer text in black into the page area inside the margins.
			e.Graphics.DrawString( ReportTableSS.DocumentFooter, SettingsDlg.DEFAULT_FONT, new SolidBrush(Color.Black), rectPage);
		}

		private void InitializeComponent()
		{
		}

		protected override void OnEndPrint(System.Drawing.Printing.PrintEventArgs e)
		{
			base.OnEndPrint(e);
			if (m_ReportHearder != null)
			{
				m_ReportHearder.EndPrint();
			}
			// Chart and table entries may be null here and are skipped.
			foreach( ReportChartPerfMeas rc in m_Charts)
			{
				if( rc != null) rc.EndPrint();
			}
			foreach( ReportTablePerfMeas rt in m_Tables)
			{
				if( rt != null) rt.EndPrint();
			}
		}
	}
}
