/*
 * Runs the style-analysis report and shows it as the bar chart above the table. RunReport first
 * numbers the available characteristics in the hidden request column (RequestItems). It then asks
 * RequestSA for portfolio and benchmark data and reads harmonic totals for both. SetTableItems
 * maps those totals back to rows through the request numbers, fills the value cells and returns
 * the relative row for the chart. Printing, PDF and export copy the visible table columns into a
 * temporary spread.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread;

namespace PMReports
{
	/// <summary>
	/// Style-analysis report: the twenty style characteristics of CreateEditStyleAnalysisReport for the
	/// portfolio and the benchmark (one RequestSA), their relative value (portfolio / benchmark - 1) in the
	/// table and as bars in ReportChartSA.
	/// </summary>
	public class StyleAnalysisReport : PMReports.SnapShotReport
	{
		/// <summary>
		/// Summed per run from the items flagged for a longer request.
		/// </summary>
		private int nAdditionalTimeout = 0;
		/// <summary>
		/// Harmonic total statistics of the last run, indexed by request number; BenchTotal is null
		/// when there is no benchmark.
		/// </summary>
		private string[] Total, BenchTotal;

		private System.ComponentModel.IContainer components = null;
		private FarPoint.Win.Spread.FpSpread tablStyle;
		private FarPoint.Win.Spread.SheetView tablStyle_Sheet1;
		private ReportChartSA chartStyle;

		public StyleAnalysisReport()
		{
			InitializeComponent();
			// The inherited table and charts are not used.
			reportTable1.Visible = false;
			// The inherited table takes no height, so ResizeControl can split the space between
			// chartStyle and tablStyle alone.
			reportTable1.Height = 0;
			reportChart1.Visible = false;
			reportChart2.Visible = false;
			CreateEditStyleAnalysisReport.SetSpreadProperties(tablStyle);
			chartStyle.FillExample();
		}

		protected override bool InitReport(XmlElement root)
		{
			if (!InitBaseReport(root))
			{
				return false;
			}
			// Drops the values and request numbers of a previous run before a new report is set
			// up.
			CreateEditStyleAnalysisReport.ClearValues(tablStyle);
			return true;
		}

		public override bool RunReport(XmlElement root, string sDate)
		{
			// StartRunReport may change sDate through ref, and the changed date is the one used in
			// the request.
			if (!StartRunReport(root, ref sDate))
			{
				return false;
			}

			RequestSA req = new RequestSA(BaseReport.URL, BaseReport.UserName, BaseReport.UserPassword, BaseReport.m_TempDir, m_Clip, ReportGuid);
			try
			{
				string sItems = RequestItems();
				// The portfolio and the benchmark are cast to PortfolioDataOneDaySS, so both must
				// be of that type (or the benchmark null) for the request to go ahead.
				if (!req.Request((PortfolioDataOneDaySS)m_Portfolio, (PortfolioDataOneDaySS)m_Benchmark, sItems, nAdditionalTimeout, sDate))
				{
					return false;
				}
				Total = ((PortfolioDataOneDaySS)m_Portfolio).GetTotalPortfolioStatistics("HARMONIC");
				// A report without a benchmark has no benchmark or relative values.
				BenchTotal = m_Benchmark != null ? ((PortfolioDataOneDaySS)m_Benchmark).GetTotalPortfolioStatistics("HARMONIC") : null;

				// Must run after the totals are read, since it indexes Total and BenchTotal with
				// the request numbers RequestItems stored.
				string[] aRelative = SetTableItems();
				chartStyle.Fill(aRelative);
				ResizeControl();
				return true;
			}
			catch (Exception ex)
			{
				MessageBox.Show("Run Style Analysis Report Error: " + CommonFunctions.ErrorDescription(ex),
					"Run Report", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return false;
			}
			finally
			{
				// Runs on success, on failure and on a false result from the request alike.
				this.PerformLayout();
			}
		}

		/// <summary>
		/// The request columns: the fixed fields, then one expression per available characteristic; its
		/// request number (from 2 on) is kept in the hidden request column.
		/// </summary>
		private string RequestItems()
		{
			SheetView sv = tablStyle.ActiveSheet;
			// The fixed header of the request string; each available characteristic's expression
			// is appended straight after it.
			string sItems = "/REPORTCOLUMNS" + "\t";
			sItems += "[DB]DBZPM" + "\t";
			sItems += "[I]1,5";
			// Starting at 1 makes the first available characteristic number 2. Skipped rows use no
			// number, so if only the third characteristic is unavailable the fourth gets 4.
			int nRequest = 1;
			// Reset on every call, so the timeout reflects only the current request.
			nAdditionalTimeout = 0;
			bool bItemAvailable, bTimeout;
			for (int r = CreateEditStyleAnalysisReport.FIRST_ITEM_ROW; r < sv.RowCount; r++)
			{
				// Cleared first, so a row that is now unavailable cannot keep a number from an
				// earlier run.
				sv.Cells[r, CreateEditStyleAnalysisReport.REQUEST_COL].Tag = null;
				ItemInDb item = sv.Cells[r, CreateEditStyleAnalysisReport.NAME_COL].Tag as ItemInDb;
				if (item == null)
					continue;
				string sChildItem = (new PairDbItems(item)).ItemExpression(out bItemAvailable, out bTimeout);
				// A row gets a number only when its expression is available and not empty;
				// otherwise SetTableItems leaves its cells empty.
				if (bItemAvailable && sChildItem != "")
				{
					sItems += sChildItem;
					sv.Cells[r, CreateEditStyleAnalysisReport.REQUEST_COL].Tag = ++nRequest;
					// Each flagged characteristic adds 15000, so three flagged items pass 45000 to
					// RequestSA.Request.
					if (bTimeout)
						nAdditionalTimeout += 15000;
				}
			}
			return sItems + "\t";
		}

		/// <summary>
		/// Fills the portfolio, benchmark and relative columns and returns the row ReportChartSA.Fill
		/// reads: the portfolio name, then the relative values ("" where one is missing).
		/// </summary>
		private string[] SetTableItems()
		{
			SheetView sv = tablStyle.ActiveSheet;
			// One slot for the portfolio name plus one per characteristic: 21 entries.
			string[] aRelative = new string[CreateEditStyleAnalysisReport.STYLE_ITEMS_COUNT + 1];
			aRelative[0] = m_Portfolio != null ? m_Portfolio.Name : "";
			for (int i = 0; i < CreateEditStyleAnalysisReport.STYLE_ITEMS_COUNT; i++)
			{
				int r = CreateEditStyleAnalysisReport.FIRST_ITEM_ROW + i;
				aRelative[i + 1] = "";
				// Rows without a request number keep "" in the relative row and empty value cells.
				object tag = sv.Cells[r, CreateEditStyleAnalysisReport.REQUEST_COL].Tag;
				if (tag == null)
					continue;
				int nRequest = (int)tag;
				double dPort, dBench;
				bool bPort = Value(Total, nRequest, out dPort);
				bool bBench = Value(BenchTotal, nRequest, out dBench);
				if (bPort)
					sv.Cells[r, CreateEditStyleAnalysisReport.PORTFOLIO_COL].Value = dPort;
				if (bBench)
					sv.Cells[r, CreateEditStyleAnalysisReport.BENCHMARK_COL].Value = dBench;
				// The relative value needs both numbers and a non-zero benchmark. For a portfolio
				// value of 12 and a benchmark value of 10, 12 / 10 - 1 gives 0.2.
				if (bPort && bBench && dBench != 0)
				{
					double dRelative = dPort / dBench - 1;
					sv.Cells[r, CreateEditStyleAnalysisReport.RELATIVE_COL].Value = dRelative;
					// Formatted with the current culture, while the totals are parsed with the
					// invariant culture in Value.
					aRelative[i + 1] = dRelative.ToString(CultureInfo.CurrentCulture);
				}
			}
			return aRelative;
		}

		private static bool Value(string[] values, int nRequest, out double d)
		{
			d = 0;
			// Fails without throwing when there are no totals, when the request number lies past
			// the end of the array, or when the entry is null.
			if (values == null || nRequest >= values.Length || values[nRequest] == null)
				return false;
			return double.TryParse(values[nRequest], NumberStyles.Float, CultureInfo.InvariantCulture, out d);
		}

		protected override void ResizeControl()
		{
			// The base constructor lays out before this class has made its controls.
			if (chartStyle == null || tablStyle == null)
				return;
			// The header is resized only when it has content; its height then sets where the chart
			// starts.
			if (!m_HeaderEmpty)
			{
				reportHeader1.ResizeCol(this.Width);
				reportHeader1.Width = this.Width;
				reportHeader1.Height = reportHeader1.GetHeight();
			}
			int nTop = reportHeader1.Visible ? reportHeader1.Height : 0;
			// The chart gets half of the height below the header and the table the rest. With a
			// height of 801 and a header of 120, the chart gets 340 and the table 341.
			int nChartHeight = Math.Max(0, (this.Height - nTop) / 2);
			chartStyle.SetBounds(0, nTop, this.Width, nChartHeight);
			tablStyle.SetBounds(0, nTop + nChartHeight, this.Width, Math.Max(0, this.Height - nTop - nChartHeight));
		}

		private void StyleAnalysisReport_Resize(object sender, EventArgs e)
		{
			ResizeControl();
		}

		public override bool PrintReport(PrinterSettings ps)
		{
			try
			{
				// A null header is passed when it is empty, so the printout starts with the chart
				// and table.
				ReportPrintDocumentSA rpd = new ReportPrintDocumentSA(ps, m_HeaderEmpty ? null : reportHeader1, tablStyle, chartStyle);
				rpd.Print();
				// Printing can change the control layout, so the screen layout is rebuilt
				// afterwards.
				ResizeControl();
				return true;
			}
			catch (Exception ex)
			{
				MessageBox.Show("Print Report Error: " + CommonFunctions.ErrorDescription(ex),
					"Print Report", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return false;
			}
		}

		/// <summary>
		/// Copies the table (without the hidden request column) into dest_sv from nStartRow.
		/// </summary>
		private void CopyTableToSheet(SheetView dest_sv, int nStartRow)
		{
			SheetView sv = tablStyle.ActiveSheet;
			// Copies columns 0 to 4 only, so the hidden request column never reaches a printout or
			// export.
			int nCols = CreateEditStyleAnalysisReport.RELATIVE_COL + 1;
			if (dest_sv.ColumnCount < nCols)
				dest_sv.ColumnCount = nCols;
			if (dest_sv.RowCount < nStartRow + sv.RowCount)
				dest_sv.RowCount = nStartRow + sv.RowCount;
			for (int c = 0; c < nCols; c++)
			{
				// Widths only grow, so columns that are already wider in the destination keep
				// their width.
				if (dest_sv.Columns[c].Width < sv.Columns[c].Width)
					dest_sv.Columns[c].Width = sv.Columns[c].Width;
			}
			for (int r = 0; r < sv.RowCount; r++)
			{
				for (int c = 0; c < nCols; c++)
				{
					dest_sv.Cells[nStartRow + r, c].CellType = sv.Cells[r, c].CellType;
					dest_sv.Cells[nStartRow + r, c].Value = sv.Cells[r, c].Value;
					dest_sv.Cells[nStartRow + r, c].Font = sv.Cells[r, c].Font;
				}
			}
		}

		protected override bool ToPDF(string path, bool bShowPdf)
		{
			// Stays 1 when there is no header, so the table then starts at row 4 through the
			// Math.Max below.
			int nHeight = 1;
			try
			{
				FpSpread all = new FpSpread();
				all.Sheets.Clear();

				SheetView av = new SheetView();
				av.RowHeader.Visible = false;
				av.ColumnHeader.Visible = false;
				av.ColumnHeader.RowCount = 0;
				av.VerticalGridLine = new GridLine(GridLineType.None);
				av.HorizontalGridLine = new GridLine(GridLineType.None);
				all.Sheets.Add(av);

				if (!m_HeaderEmpty)
				{
					reportHeader1.CopyTo(all.ActiveSheet, 0, 1, 1200, out nHeight);
				}
				// The table starts below the copied header rows, and never above row 4.
				CopyTableToSheet(all.ActiveSheet, Math.Max(4, nHeight));
				all.ActiveSheet.Protect = false;
				return PrintPDF(all, -1, nHeight, path, bShowPdf, 0.9F);
			}
			catch (Exception ex)
			{
				MessageBox.Show("Print to PDF Error: " + CommonFunctions.ErrorDescription(ex),
					"Print to PDF", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return false;
			}
		}

		public override bool ExportToExcel()
		{
			string strPath = BaseReport.ExportToExcelPath();
			if (strPath == "")
			{
				return false;
			}

			FpSpread all = new FpSpread();
			all.Sheets.Clear();
			// The live header sheet is added to the temporary spread, so it is unprotected first.
			if (!m_HeaderEmpty)
			{
				// The header sheet is unprotected for the export and protected again afterwards.
				reportHeader1.ReportSheet.Protect = false;
				all.Sheets.Add(reportHeader1.ReportSheet);
				all.ActiveSheet.SheetName = "Header";
			}

			SheetView sv = new SheetView();
			sv.ColumnHeader.Visible = false;
			all.Sheets.Add(sv);
			all.ActiveSheet = sv;
			all.ActiveSheet.SheetName = "Report";
			CopyTableToSheet(all.ActiveSheet, 0);

			BordersTable btb = new BordersTable(all);
			btb.ClearAllCellBorders();
			bool bSaved = btb.ExportToExcel(strPath);

			// The sheets are cleared from the temporary spread before the header is protected
			// again. The header is protected again whether or not the save worked.
			all.Sheets.Clear();
			if (!m_HeaderEmpty)
			{
				reportHeader1.ReportSheet.Protect = true;
			}
			if (!bSaved)
			{
				return false;
			}

			try
			{
				// Returns true only when the saved file exists and a process was started to open
				// it.
				if (File.Exists(strPath))
				{
					Process p = new Process();
					p.StartInfo = new ProcessStartInfo(strPath);
					p.Start();
					return true;
				}
				return false;
			}
			catch (Exception ex)
			{
				MessageBox.Show("Export to Excel: " + CommonFunctions.ErrorDescription(ex),
					"Run Report", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return false;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.tablStyle = new FarPoint.Win.Spread.FpSpread();
			this.tablStyle_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.chartStyle = new PMReports.ReportChartSA();
			this.SuspendLayout();
			// 
			// chartStyle
			// 
			this.chartStyle.Location = new System.Drawing.Point(0, 120);
			this.chartStyle.Name = "chartStyle";
			this.chartStyle.Size = new System.Drawing.Size(1117, 387);
			this.chartStyle.TabIndex = 20;
			// 
			// tablStyle
			// 
			this.tablStyle.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tablStyle.Location = new System.Drawing.Point(0, 507);
			this.tablStyle.Name = "tablStyle";
			this.tablStyle.Sheets.Add(this.tablStyle_Sheet1);
			this.tablStyle.Size = new System.Drawing.Size(1117, 480);
			this.tablStyle.TabIndex = 21;
			// 
			// tablStyle_Sheet1
			// 
			this.tablStyle_Sheet1.SheetName = "Sheet1";
			// 
			// StyleAnalysisReport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.chartStyle);
			this.Controls.Add(this.tablStyle);
			this.Name = "StyleAnalysisReport";
			this.Resize += new System.EventHandler(this.StyleAnalysisReport_Resize);
			this.Controls.SetChildIndex(this.chartStyle, 0);
			this.Controls.SetChildIndex(this.tablStyle, 0);
			this.ResumeLayout(false);
		}
	}
}
