/*
 * Prints a landscape report of one chart and one spreadsheet table under an optional header, on at
 * most two sheets. The chart fills the first sheet below the header. When a table is present, a
 * second sheet shows up to two of its pages stacked in the upper and lower halves. OnBeginPrint
 * shortens the chart's bottom axis and applies the table print settings, and OnEndPrint sets the
 * axis back to 100 after ending chart printing.
 */
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;
using FarPoint.Win.Spread;

namespace PMReports
{
	class ReportPrintDocumentSA : System.Drawing.Printing.PrintDocument
	{
		private ReportHeader m_ReportHearder;
		private FpSpread m_ReportTable;
		private ReportChartSA m_ReportChart;
		private int m_PageCount = 1;
		private int m_PageNumber;
		private bool m_Start = true;
		private Rectangle rectHearder, rectTable, rectChart, rectPage, rectTable1Page;
		private const int nMarginBoundsLeft = 28;
		private const int nMarginBoundsTop = 30;
		private int nPageWidth = -1;
		private int m_PageCol = -1, m_PageRow = -1;
		private int m_CurrentTab;
		private bool m_ChartPrinted;

		public ReportPrintDocumentSA( PrinterSettings ps, ReportHeader reportHeader, FpSpread table, ReportChartSA chart)
		{
			PrinterSettings = ps;
			DefaultPageSettings.Landscape = true;
			m_ReportHearder = reportHeader;

			m_ReportTable = table;
			m_ReportChart = chart;

			if( chart != null) chart.InitPrint();
		}

		protected override void OnBeginPrint(System.Drawing.Printing.PrintEventArgs ev)
		{
			base.OnBeginPrint(ev);
			m_Start = true;
			if (m_ReportHearder != null)
			{
				m_ReportHearder.InitPrint();
			}
			if( m_ReportChart != null)
			{
				// Make room for legend
				m_ReportChart.Axes.Bottom.EndPosition = 97;
			}
			TableInitPrint(true);
			m_PageNumber = 1;
			m_ChartPrinted = false;
		}

		/// <summary>
		/// Builds the default print settings with column headers shown and, when bSet is true,
		/// applies them to sheet 0; returns null when there is no table, and with bSet false only
		/// returns the settings.
		/// </summary>
		public PrintInfo TableInitPrint(bool bSet)
		{
			if( m_ReportTable == null) return null;

			PrintInfo pi = BordersTable.GetDefaultPrintInfo(1.0f);
			pi.ShowColumnHeader = PrintHeader.Show;
			if( bSet)
			{
				m_ReportTable.SetPrintInfo(pi, 0);
			}
			return pi;
		}
		
		protected override void OnPrintPage(System.Drawing.Printing.PrintPageEventArgs e)
		{
			base.OnPrintPage(e);

			// The first sheet holds the header and the chart, which gets all the height below the
			// header.
			if (m_Start)
			{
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
				if( m_ReportChart != null)
				{
					rectChart = new Rectangle(new Point(nMarginBoundsLeft, nMarginBoundsTop + rectHearder.Height), new Size(nPageWidth, rectPage.Height - rectHearder.Height));
				} else
				{
					rectChart = new Rectangle(new Point(nMarginBoundsLeft, nMarginBoundsTop + rectHearder.Height), new Size(nPageWidth, 0));
				}
				
				if (m_ReportHearder != null)
				{
					m_ReportHearder.PrintTo( e.Graphics, rectHearder);
				}
				if( m_ReportChart != null)
				{
					m_ReportChart.PrintTo( e.Graphics, rectChart);
				}
				if( m_ReportTable != null)
				{
					m_ReportTable.OwnerPrintDraw( e.Graphics, rectTable, 0, 1);
					m_ReportTable.GetOwnerPrintPageCount( e.Graphics, rectTable, 0);
				}

				// A second sheet is requested only when there is a table to print on it.
				e.HasMorePages = (m_ReportTable != null);
				m_Start = false;
				return;
			}

			if (m_ReportHearder != null)
			{
				m_ReportHearder.PrintTo(e.Graphics, rectHearder);
			}
			if( m_ReportTable != null)
			{
				// Each table page gets half the area inside the margins; with no header on an
				// 850-high page the halves start at y = 30 and y = 425, and the second ends at
				// 820, the bottom margin.
				rectTable = new Rectangle(new Point(nMarginBoundsLeft, nMarginBoundsTop + rectHearder.Height), new Size(nPageWidth, rectPage.Height / 2));
				int nPageCount = m_ReportTable.GetOwnerPrintPageCount( e.Graphics, rectTable, 0);
				m_ReportTable.OwnerPrintDraw( e.Graphics, rectTable, 0, 1);
				// A second page of the table is drawn directly below the first, offset by the
				// table rectangle's height, on the same sheet.
				if( nPageCount > 1)
				{
					rectTable = new Rectangle( new Point( nMarginBoundsLeft, nMarginBoundsTop + rectHearder.Height + rectTable.Height), new Size( nPageWidth, rectTable.Height));
					m_ReportTable.OwnerPrintDraw( e.Graphics, rectTable, 0, 2);
				}
			}
			// Table pages past the second are not drawn, and the job ends with this sheet.
			e.HasMorePages = false;
		}
		protected override void OnEndPrint(System.Drawing.Printing.PrintEventArgs e)
		{
			base.OnEndPrint(e);
			if (m_ReportHearder != null)
			{
				m_ReportHearder.EndPrint();
			}
			if( m_ReportChart != null)
			{
				m_ReportChart.EndPrint();
				// Puts back the axis end position that OnBeginPrint set to 97.
				m_ReportChart.Axes.Bottom.EndPosition = 100;
			}
		}
	}
}
