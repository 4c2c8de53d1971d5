/*
 * Prints seven spreadsheet tables and an optional report header on one landscape page.
 * OnBeginPrint gives one PrintInfo, with column headers shown, to the header and to each non-null
 * table. OnPrintPage lays the header across the top and the tables in a three-column, two-row grid
 * below it. OnEndPrint lets the header finish.
 */
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;
using FarPoint.Win.Spread;

namespace PMReports
{
	public class ReportPrintDocumentCS : System.Drawing.Printing.PrintDocument
	{
		private ReportHeader m_ReportHearder;
		private FpSpread m_tablComposition, m_tablValuation, m_tablMargins, m_tablLeverage, m_tablYieldDividend, m_tablReturnOnInvestment, m_tablGrowthMomentum;

		public ReportPrintDocumentCS(System.Drawing.Printing.PrinterSettings ps,
			ReportHeader reportHeader, 
			FpSpread tablComposition, FpSpread tablValuation, FpSpread tablMargins, FpSpread tablLeverage,
			FpSpread tablYieldDividend, FpSpread tablReturnOnInvestment, FpSpread tablGrowthMomentum)
		{
			PrinterSettings = ps;
			DefaultPageSettings.Landscape = true;
			m_ReportHearder = reportHeader;

			m_tablComposition = tablComposition;
			m_tablValuation = tablValuation;
			m_tablMargins = tablMargins;
			m_tablLeverage = tablLeverage;
			m_tablYieldDividend = tablYieldDividend;
			m_tablReturnOnInvestment = tablReturnOnInvestment;
			m_tablGrowthMomentum = tablGrowthMomentum;
		}

		protected override void OnBeginPrint(System.Drawing.Printing.PrintEventArgs ev)
		{
			base.OnBeginPrint(ev);

			// The header and every table share this one PrintInfo instance; InitTablePrint skips
			// any table that is null.
			PrintInfo pi = BordersTable.GetDefaultPrintInfo(1.0f);
			if (m_ReportHearder != null)
			{
				m_ReportHearder.InitPrint(pi);
			}
			pi.ShowColumnHeader = PrintHeader.Show;

			InitTablePrint(m_tablComposition, pi);
			InitTablePrint(m_tablValuation, pi);
			InitTablePrint(m_tablMargins, pi);
			InitTablePrint(m_tablLeverage, pi);
			InitTablePrint(m_tablYieldDividend, pi);
			InitTablePrint(m_tablReturnOnInvestment, pi);
			InitTablePrint(m_tablGrowthMomentum, pi);
		}

		protected override void OnPrintPage(System.Drawing.Printing.PrintPageEventArgs e)
		{
			base.OnPrintPage(e);
			try
			{
				const int nMarginBoundsLeft = 28;
				const int nMarginBoundsTop = 30;

				// Usable width is the page width less a 28-unit margin on each side; e.g. a page
				// 1100 wide leaves 1044.
				int nPageWidth = e.PageBounds.Width - 2 * nMarginBoundsLeft;

				Rectangle rectHearder, rectTable1, rectTable2;
				if (m_ReportHearder != null)
				{
					m_ReportHearder.InitPrintSize(nPageWidth);
					rectHearder = new Rectangle(new Point(nMarginBoundsLeft, nMarginBoundsTop), new Size(nPageWidth, m_ReportHearder.Height));
				}
				else
				{
					rectHearder = new Rectangle(new Point(nMarginBoundsLeft, nMarginBoundsTop), new Size(nPageWidth, 0));
				}

				// Each grid cell is a third of the usable width and half the height left under the
				// header; with 1044 wide, an 850-high page and a 100-high header, cells are 348 by
				// (850 - 60 - 100) / 2 = 345.
				int xColWidth = nPageWidth / 3;
				int yRowHeight = (e.PageBounds.Height - 2 * nMarginBoundsTop - rectHearder.Height) / 2;
				Rectangle rectPage = new Rectangle(new Point(nMarginBoundsLeft, nMarginBoundsTop), new Size(nPageWidth, e.PageBounds.Height - 2 * nMarginBoundsTop));

				rectTable1 = new Rectangle(new Point(nMarginBoundsLeft, nMarginBoundsTop + rectHearder.Height), new Size(xColWidth, yRowHeight));
				// The third column holds two tables stacked, so this rectangle takes the margins
				// table's own height rather than the row height, letting the leverage table start
				// right below it.
				rectTable2 = new Rectangle(new Point(nMarginBoundsLeft, nMarginBoundsTop + rectHearder.Height), new Size(rectTable1.Width, m_tablMargins.Height));

				if (m_ReportHearder != null)
				{
					m_ReportHearder.PrintTo(e.Graphics, rectHearder);
				}

				m_tablComposition.OwnerPrintDraw(e.Graphics, rectTable1, 0, 1); rectTable1.Offset(xColWidth, 0);
				m_tablValuation.OwnerPrintDraw(e.Graphics, rectTable1, 0, 1);
				
				rectTable2.Offset(xColWidth * 2, 0);
				m_tablMargins.OwnerPrintDraw(e.Graphics, rectTable2, 0, 1);
				rectTable2.Offset(0, m_tablMargins.Height);
				m_tablLeverage.OwnerPrintDraw(e.Graphics, rectTable2, 0, 1);

				// After the valuation table the rectangle sits in the second column of the top
				// row; this moves it back one column and down one row to start the bottom row at
				// the first column.
				rectTable1.Offset(-xColWidth, yRowHeight);
				m_tablYieldDividend.OwnerPrintDraw(e.Graphics, rectTable1, 0, 1); rectTable1.Offset(xColWidth, 0);
				m_tablReturnOnInvestment.OwnerPrintDraw(e.Graphics, rectTable1, 0, 1); rectTable1.Offset(xColWidth, 0);
				m_tablGrowthMomentum.OwnerPrintDraw(e.Graphics, rectTable1, 0, 1);

				// Everything fits on one sheet, so the job ends after this page.
				e.HasMorePages = false;

			}
			catch
			{ }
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
			EndTablePrint(m_tablComposition);
			EndTablePrint(m_tablValuation);
			EndTablePrint(m_tablMargins);
			EndTablePrint(m_tablLeverage);
			EndTablePrint(m_tablYieldDividend);
			EndTablePrint(m_tablReturnOnInvestment);
			EndTablePrint(m_tablGrowthMomentum);
		}

		private void EndTablePrint(FpSpread fp)
		{
		}

		private void InitTablePrint(FpSpread fp, PrintInfo pi)
		{
			if (fp == null) return;

			fp.SetPrintInfo(pi, 0);
		}
	}
}
