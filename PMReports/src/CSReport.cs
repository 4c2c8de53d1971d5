/*
 * Shows a cross-sectional snapshot that compares a portfolio (column 1 of each table) with its
 * benchmark (column 2) across several spreadsheet tables placed in a table layout panel. RunReport
 * walks the tables' rows to build one tab-separated request string, tagging each requested row
 * with a request number. After the server request it reads harmonic and median statistic arrays,
 * and SetTableItems puts values back by those numbers; other labelled rows are computed locally
 * from holdings. The export, PDF and print paths copy the tables into one sheet at fixed block
 * offsets. RequestTablesItems must run before SetTablesItems, and ResizePanel must be paired with
 * RestorePanel.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Xml;
using System.Diagnostics;
using System.ComponentModel;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.IO;

namespace PMReports
{
	/// <summary>
	/// Snapshot report control whose visible content is the spreadsheet tables in tableLayoutPanel;
	/// the inherited reportTable1 is hidden.
	/// </summary>
	public class CSReport : PMReports.SnapShotReport
	{
		/// <summary>
		/// Extra timeout in milliseconds passed to the request; reset per run and raised by 15000
		/// for each requested item that reports a timeout flag, so two such items give 30000.
		/// </summary>
		private int nAdditionalTimeout = 0;

		/// <summary>
		/// Request string built during one RequestTablesItems call; TableItems appends each table's
		/// item expressions to it.
		/// </summary>
		private string sItems;
		/// <summary>
		/// Statistic arrays indexed by the request number stored in a row's column 2 tag; Total and
		/// BenchTotal hold the "HARMONIC" values, Median and BenchMedian the "MEDIAN" values.
		/// </summary>
		private string[] Total, BenchTotal, Median, BenchMedian;
		/// <summary>
		/// False until the first InitReport finishes; decides between building the tabs under
		/// suspended layout and clearing the previous run's values.
		/// </summary>
		private bool bInit = false;
        /// <summary>
        /// Last request number handed out; starts at 1 and is pre-incremented, so the first
        /// requested row is tagged 2.
        /// </summary>
        private int nRequest = 1;
        /// <summary>
        /// Width of the last layout column saved by ResizePanel so that RestorePanel can put it
        /// back.
        /// </summary>
        private float LastColPercent;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private FarPoint.Win.Spread.FpSpread tablGrowthMomentum;
        private FarPoint.Win.Spread.SheetView tablGrowthMomentum_Sheet1;
        private FarPoint.Win.Spread.FpSpread tablReturnOnInvestment;
        private FarPoint.Win.Spread.SheetView tablReturnOnInvestment_Sheet1;
        private FarPoint.Win.Spread.FpSpread tablValuation;
        private FarPoint.Win.Spread.SheetView tablValuation_Sheet1;
        private FarPoint.Win.Spread.FpSpread tablYieldDividend;
        private FarPoint.Win.Spread.SheetView tablYieldDividend_Sheet1;
        private FarPoint.Win.Spread.FpSpread tablComposition;
        private FarPoint.Win.Spread.SheetView tablComposition_Sheet1;
        private System.Windows.Forms.Panel panel1;
        private FarPoint.Win.Spread.FpSpread tablLeverage;
        private FarPoint.Win.Spread.SheetView tablLeverage_Sheet1;
        private FarPoint.Win.Spread.FpSpread tablMargins;
        private FarPoint.Win.Spread.SheetView tablMargins_Sheet1;
        private System.ComponentModel.IContainer components;

		/// <summary>
		/// The inherited reportTable1 is made invisible with zero height so it takes no room above
		/// the tables.
		/// </summary>
		public CSReport()
		{
			InitializeComponent();
			reportTable1.Visible = false;
			reportTable1.Height = 0;
			CreateEditCrossSectionalReport.InitTabs(tableLayoutPanel);
		}

		/// <summary>
		/// Returns false when base initialisation fails; the first call builds the tabs under
		/// SuspendLayout, and later calls only blank the data cells.
		/// </summary>
		protected override bool InitReport(XmlElement root)
		{
            if ( !InitBaseReport(root) )
            {
                return false;
            }

			try
			{
				if ( !bInit )
				{
					this.SuspendLayout();
                    CreateEditCrossSectionalReport.InitTabs(tableLayoutPanel);
				}
				else
				{
					ClearTables();
				}
				return true;
			}
			finally
			{
				// bInit is read here before it is set, so ResumeLayout runs exactly when
				// SuspendLayout ran above.
				if ( !bInit )
				{
					ResizeControl();
					this.ResumeLayout(true);
				}
				bInit = true;
			}
		}

		private void ClearTables()
		{
			CommonFunctions.ApplyFunctionToAllTables(this, delegate(FpSpread c) { ClearTable(c); });
		}

		/// <summary>
		/// Blanks values from row 2 and column 1 onward, so the first two rows and the label column
		/// survive between runs.
		/// </summary>
		private void ClearTable(FpSpread spr)
		{
			SheetView sv = spr.ActiveSheet;
			for ( int i = 2; i < sv.RowCount; i ++ )
			{
				for ( int j = 1; j < sv.ColumnCount; j ++ )
				{
					sv.Cells[i, j].Value = null;
				}
			}
		}

		/// <summary>
		/// Adds a table's active sheet as its own sheet, named "Header" for the header spread or
		/// else after the text in cell 0,0; the fpReportExt spread is skipped.
		/// </summary>
		private void AddTableToSpread(FpSpread dest, FpSpread source)
		{
			if ( source.Name != "fpReportExt" )
			{
				int i = dest.Sheets.Add(source.ActiveSheet);
				dest.Sheets[i].SheetName = source.Name=="fpReportHeader"?"Header":source.ActiveSheet.Cells[0, 0].Text;
			}
		}

		/// <summary>
		/// Places one table as a block in a shared sheet. The column offsets assume each table
		/// spans three columns: blocks sit at nStartCol, nStartCol+3+nBetweenCols, or
		/// nStartCol+6+2*nBetweenCols. With ExportToExcel's 0,0,1,1, valuation starts at column 4
		/// and margins at column 8.
		/// </summary>
		private void CopyTableToSheet(SheetView dest_sv, FpSpread source, int nStartRow, int nStartCol, 
			int nBetweenRows, int nBetweenCols)
		{
			if ( source.Name == "fpReportExt" ) 
			{
				return;
			}

			if ( source.Name == "fpReportHeader" ) 
			{
				return;
			}

			// Composition, valuation and margins form the top row of blocks. Leverage sits under
			// margins with one blank row. All other tables start below composition's row count
			// plus nBetweenRows; for example, a 12-row composition with a gap of 1 puts them at
			// row 13.
			int nRow;
			if ( source.Name == "tablComposition" || source.Name == "tablValuation" || source.Name == "tablMargins" )
			{
				nRow = nStartRow;
			} 
			else if ( source.Name == "tablLeverage" )
			{
				nRow = nStartRow + this.tablMargins.ActiveSheet.RowCount + 1;
			}
			else
			{
				nRow = nStartRow + this.tablComposition.ActiveSheet.RowCount + nBetweenRows;
			}

			int nCol;
			if ( source.Name == "tablComposition" || source.Name=="tablYieldDividend" || source.Name=="fpReportHeader" )
			{
				nCol = nStartCol;
			} 
			else if ( source.Name == "tablValuation" || source.Name == "tablReturnOnInvestment" )
			{
				nCol = nStartCol+3+nBetweenCols;
			}
			else
			{
				nCol = nStartCol+3+nBetweenCols+3+nBetweenCols;
			}

			// Copies values and cell formatting one cell at a time, so the source sheet is left
			// unchanged.
			for ( int i = 0; i < source.ActiveSheet.ColumnCount; i ++ )
			{
				for ( int j = 0; j < source.ActiveSheet.RowCount; j ++ )
				{
					dest_sv.Cells[nRow+j, nCol+i].ColumnSpan = source.ActiveSheet.Cells[j, i].ColumnSpan;
					dest_sv.Cells[nRow+j, nCol+i].Value = source.ActiveSheet.Cells[j, i].Value;
					dest_sv.Cells[nRow+j, nCol+i].CellType = source.ActiveSheet.Cells[j, i].CellType;
					dest_sv.Cells[nRow+j, nCol+i].HorizontalAlignment = source.ActiveSheet.Cells[j, i].HorizontalAlignment;
					dest_sv.Cells[nRow+j, nCol+i].VerticalAlignment = source.ActiveSheet.Cells[j, i].VerticalAlignment;
					dest_sv.Cells[nRow+j, nCol+i].BackColor = source.ActiveSheet.Cells[j, i].BackColor;				
				}
			}
			// Tables stacked in the same block column write the same destination columns, so the
			// one copied last sets the width.
			if ( source.Name != "fpReportHeader" )
			{
				for ( int i = 0; i < source.ActiveSheet.ColumnCount; i ++ )
				{
					dest_sv.Columns[nCol+i].Width = source.ActiveSheet.Columns[i].Width;			
				}
			}

			// A row-level font is applied to every copied cell in that row, because the
			// destination rows also hold other tables.
			for ( int i = 0; i < source.ActiveSheet.RowCount; i ++ )
			{
				dest_sv.Rows[nRow+i].Height = source.ActiveSheet.Rows[i].Height;
				if ( source.ActiveSheet.Rows[i].Font != null )
				{		
					for ( int j = 0; j < source.ActiveSheet.ColumnCount; j ++ )
					{
						dest_sv.Cells[nRow+i, nCol+j].Font = source.ActiveSheet.Rows[i].Font;
					}
				}
			}
		}

		private void AddTablesToSpread(FpSpread dest)
		{
			CommonFunctions.ApplyFunctionToAllTables(this, delegate(FpSpread c) { AddTableToSpread(dest, c); });
		}

		private void CopyTablesToSheet(SheetView dest_sv)
		{
			CopyTablesToSheet(dest_sv, 0, 0, 1, 1);
		}

		private void CopyTablesToSheet(SheetView dest_sv, int nStartRow, int nStartCol, 
			int nBetweenRows, int nBetweenCols)
		{
			CommonFunctions.ApplyFunctionToAllTables(this, delegate(FpSpread c) { CopyTableToSheet(dest_sv, c, nStartRow, nStartCol, nBetweenRows, nBetweenCols); });
		}

		/// <summary>
		/// Writes each table to its own workbook sheet with the header sheet moved first and
		/// active, then opens the file. Returns false on an empty path, a failed export or a
		/// missing file.
		/// </summary>
		public bool ExportToExcelOld()
		{
			string strPath = BaseReport.ExportToExcelPath();
			if ( strPath == "" )
			{
				return false;
			}
			
			FpSpread all = new FpSpread();
			all.Sheets.Clear();
			AddTablesToSpread(all);

			SheetView hdr = all.Sheets.Find("Header");
			if ( hdr != null )
			{
				int i = all.Sheets.IndexOf(hdr);
				if ( i != 0 )
					all.Sheets.Move(i, 0);
				all.ActiveSheet = hdr;
			}
			// Cell borders are removed on all sheets before the workbook is written.
			BordersTable btb = new BordersTable(all);
			btb.ClearAllCellBorders();
			
			if ( !btb.ExportToExcel(strPath) )
			{
				return false;
			}

			all.Sheets.Clear();
			all = null;

			try
			{
				// Starting a process on the file path opens it with the application associated
				// with that file type; any failure is shown and reported as false.
				if ( strPath != "" && File.Exists(strPath) )
				{
					ProcessStartInfo sInfo = new ProcessStartInfo(strPath);
					Process p = new Process();
					p.StartInfo = sInfo;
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

		/// <summary>
		/// Builds one borderless sheet with the header at row 0, column 1 and the tables below it,
		/// then prints it to PDF at 0.9 scale. The panel is narrowed to 500 pixels during this and
		/// restored afterwards.
		/// </summary>
		protected override bool ToPDF(string path, bool bShowPdf)
		{
			int nR=0;
			int nHeight = 1;
			try
			{
				this.ResizePanel(500);
				FpSpread all = new FpSpread();
				all.Sheets.Clear();

				SheetView av = new SheetView();
				av.RowHeader.Visible = false;
				av.ColumnHeader.Visible = false;
				av.ColumnHeader.RowCount = 0;
				av.ColumnHeader.Rows.Default.Resizable = false;
				av.VerticalGridLine = new GridLine(GridLineType.None);
				av.HorizontalGridLine = new GridLine(GridLineType.None);
				all.Sheets.Add(av);

				// nHeight stays 1 without a header, so Math.Max below starts the tables at row 4;
				// with a header they start at row max(4, header height).
				if ( !m_HeaderEmpty )
				{
                    reportHeader1.CopyTo(all.ActiveSheet, 0, 1, 1200, out nHeight);
					nR ++;
				}

				// The gaps are 3 rows and 2 columns, so the blocks start at columns 1, 6 and 11.
				CopyTablesToSheet(all.ActiveSheet, Math.Max(4, nHeight), 1, 3, 2);
				
				if ( all == null )
					return false;

				this.ResizeControl();
				all.ActiveSheet.Protect = false;
				bool  bRes = PrintPDF(all, 
					-1, 
					nHeight, 
					path, 
					bShowPdf, 0.9F);
				this.RestorePanel();
                return bRes;
			}
			catch (Exception ex)
			{
				MessageBox.Show("Print to PDF Error: " + CommonFunctions.ErrorDescription(ex), 
					"Print to PDF", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return false;
			}
		}

		/// <summary>
		/// Writes a "Header" sheet (when present) and a "Report" sheet holding every table at the
		/// default offsets, then opens the file.
		/// </summary>
		public override bool ExportToExcel()
		{
			string strPath = BaseReport.ExportToExcelPath();
			if ( strPath == "" )
			{
				return false;
			}
			
			FpSpread all = new FpSpread();
			all.Sheets.Clear();
			if ( !m_HeaderEmpty )
			{
                // The header sheet is unprotected while it is part of the export spread and
                // protected again after a successful export.
                reportHeader1.ReportSheet.Protect = false;
                all.Sheets.Add(reportHeader1.ReportSheet);
				all.ActiveSheet.SheetName = "Header";
			}

			SheetView sv = new SheetView();
            sv.ColumnHeader.Visible = false;

			all.Sheets.Add(sv);
			all.ActiveSheet = sv;
			all.ActiveSheet.SheetName = "Report";
			CopyTablesToSheet(all.ActiveSheet);
			
			BordersTable btb = new BordersTable(all);
			btb.ClearAllCellBorders();
			
			if ( !btb.ExportToExcel(strPath) )
			{
				return false;
			}

			all.Sheets.Clear();
			all = null;
			
			if ( !m_HeaderEmpty )
			{
                reportHeader1.ReportSheet.Protect = true;
			}


			try
			{
				if ( strPath != "" && File.Exists(strPath) )
				{
					ProcessStartInfo sInfo = new ProcessStartInfo(strPath);
					Process p = new Process();
					p.StartInfo = sInfo;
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

		/// <summary>
		/// Prints the header (null when it is empty) and the tables in a fixed order with the panel
		/// temporarily narrowed to 800 pixels.
		/// </summary>
		public override bool PrintReport(PrinterSettings ps)
		{
			try
			{
			
				this.ResizePanel(800);

				ReportPrintDocumentCS rpd = new ReportPrintDocumentCS(ps, m_HeaderEmpty ? null : reportHeader1, tablComposition, tablValuation, tablMargins, tablLeverage, tablYieldDividend, tablReturnOnInvestment, tablGrowthMomentum);
				rpd.Print();

				this.RestorePanel();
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
		/// Gives the last column style a percent equal to the share of the control's width beyond
		/// nWidth. With Width 1117 and nWidth 500, it gets (617*100)/1117 ≈ 55.2. Returns the
		/// previous value.
		/// </summary>
		private float ResizePanel(int nWidth)
		{
			int nPanelWidth = this.Width;
			float percent = (nPanelWidth-nWidth)*100.0F/nPanelWidth;
			LastColPercent = tableLayoutPanel.ColumnStyles[tableLayoutPanel.ColumnStyles.Count-1].Width;
			tableLayoutPanel.ColumnStyles[tableLayoutPanel.ColumnStyles.Count-1].Width = percent;
            CreateEditCrossSectionalReport.ResizeControls(tableLayoutPanel);
			this.Refresh();
			return LastColPercent;
		}

		/// <summary>
		/// Only meaningful after ResizePanel, since LastColPercent is written only there.
		/// </summary>
		private void RestorePanel()
		{
			tableLayoutPanel.ColumnStyles[tableLayoutPanel.ColumnStyles.Count-1].Width = LastColPercent;
			ResizeControl();
		}

		/// <summary>
		/// StartRunReport may adjust sDate by reference. The request fills the portfolio and
		/// benchmark data; the statistics are read and the cells filled. PerformLayout in the
		/// finally block runs on every path, including failure.
		/// </summary>
		public override bool RunReport(XmlElement root, string sDate)
		{
			if ( !StartRunReport(root, ref sDate) )
			{
				return false;
			}

            RequestCS req = new RequestCS(BaseReport.URL, BaseReport.UserName, BaseReport.UserPassword, BaseReport.m_TempDir, m_Clip, ReportGuid);
            try
			{
				// The returned request string is the field's final value with a trailing tab.
				string sItems = RequestTablesItems();
                if ( !req.Request((PortfolioDataOneDaySS)m_Portfolio, (PortfolioDataOneDaySS)m_Benchmark, sItems, nAdditionalTimeout, sDate) )
                {
                    return false;
                }
                Total = ((PortfolioDataOneDaySS)m_Portfolio).GetTotalPortfolioStatistics("HARMONIC");
                BenchTotal = ((PortfolioDataOneDaySS)m_Benchmark).GetTotalPortfolioStatistics("HARMONIC");
                Median = ((PortfolioDataOneDaySS)m_Portfolio).GetTotalPortfolioStatistics("MEDIAN");
                BenchMedian = ((PortfolioDataOneDaySS)m_Benchmark).GetTotalPortfolioStatistics("MEDIAN");

				SetTablesItems();
				return true;
			}
			catch (Exception ex)
			{
				MessageBox.Show("Run Cross Sectional Report Error: " + CommonFunctions.ErrorDescription(ex), 
					"Run Report", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return false;	
			}
			finally
			{
				this.PerformLayout();
			}
		}
		/// <summary>
		/// Starts the request with a fixed tab-separated prefix and resets the counters, then lets
		/// TableItems append every table's items.
		/// </summary>
		private string RequestTablesItems()
		{
			sItems = "/REPORTCOLUMNS" +"\t";
            sItems += "[DB]DBZPM" +"\t";
			sItems +="[I]1,5";
			nRequest = 1;
			nAdditionalTimeout = 0;
            CommonFunctions.ApplyFunctionToAllTables(this, delegate(FpSpread c) { TableItems(c); });
            return sItems + "\t";
		}

		/// <summary>
		/// Only ItemInDb rows that are not portfolio items are requested. Each available, non-empty
		/// expression is appended, and its row's column 2 tag receives the next request number, for
		/// example 2 and then 3 for the first two rows. Older tags are cleared first.
		/// </summary>
		private string TableItems(FpSpread spr)
		{
			SheetView sv = spr.ActiveSheet;
			string sChildItem;
			bool bItemAvailable, bTimeout;
			ItemInDb item;
			int i;
			try
			{
				for (i = 1; i < sv.RowCount; i ++ )
				{
					sv.Cells[i, 2].Tag = null;
					if ( sv.Cells[i, 0].Tag != null && sv.Cells[i, 0].Tag is ItemInDb )
					{
						item = (ItemInDb)sv.Cells[i, 0].Tag;
						if (item.IsPortfolioItem())
							continue;
						sChildItem = (new PairDbItems(item)).ItemExpression(out bItemAvailable, out bTimeout);
						if ( bItemAvailable && sChildItem != "" )
						{
							sItems += sChildItem;
							sv.Cells[i, 2].Tag = ++nRequest;
							if ( bTimeout )
								nAdditionalTimeout += 15000;
						}
					}
				}
				return sItems;
			}
			catch (System.Exception ex)
			{
				// On error the message is shown and an empty string is returned, but text already
				// appended to sItems stays in the request.
				System.Windows.Forms.MessageBox.Show(CommonFunctions.ErrorDescription(ex));
				return "";
			}
		}

		private void SetTablesItems()
		{
            CommonFunctions.ApplyFunctionToAllTables(this, delegate(FpSpread c) { SetTableItems(c); });
		}

		/// <summary>
		/// Fills values by the column 0 tag: a string tag selects a locally computed metric, and an
		/// ItemInDb tag reads Total and BenchTotal by the row's request number. A NumberCellType in
		/// the row tag sets the display format.
		/// </summary>
		private void SetTableItems(FpSpread spr) 
		{
			SheetView sv = spr.ActiveSheet;
			int nRequest;
			// Amount item used in the cash, total assets and equity aggregations below.
			ItemInDb cashItem = new ItemInDb(5003, ItemInDb.ITEM_SOURCE.PORTF, "DBZPMACCOUNT.CFG", "T");
			// These locals carry results between rows of the same table. "Cash (%)" and "Equity
			// (%)" use the ratio path only when "Cash ($)" and "Total Assets ($)" come earlier in
			// that table; otherwise they fall back to a weight aggregation.
			string strCash = "", benchCash = "", strAssets = "", benchAssets = "", strPercentCash = "", 
				benchPercentCash = "", strEquityPercent = "", benchEquityPercent = "";
			// Top-weight sums are computed on the "% in Top 5 Holdings" row and reused by the "%
			// in Top 10 Holdings" row, which must come after it in the same table or its cells
			// stay unset.
			double w1=0, w2=0, w3=0, bw1=0, bw2=0, bw3=0;
			try
			{
				for (int i = 1; i < sv.RowCount; i ++ )
				{
					if ( sv.Cells[i, 0].Tag != null )
					{
						if ( !(sv.Cells[i, 0].Tag is ItemInDb ) )
						{
							if ( sv.Cells[i, 0].Tag.ToString() == "Number of Holdings" )
							{
								sv.Cells[i, 1].Value = m_Portfolio.NumberTickers();
								sv.Cells[i, 2].Value = m_Benchmark.NumberTickers();
							} 
							else if ( sv.Cells[i, 0].Tag.ToString() == "Cash ($)" )
							{
								// Index portfolios show "---" for cash amounts instead of an
								// aggregate.
								if (!m_Portfolio.IsIndex())
								{
									strCash = ((PortfolioDataOneDaySS)m_Portfolio).GetPortfolioItemGroupAggr(
										GroupBy.DORVERA_CASH.Name, "ALL",cashItem,
										false, PortfolioDataOneDaySS.CALCULATION_TYPE.PORT_AVG_TOTAL, (PortfolioDataOneDaySS)m_Benchmark, true,
										GroupBy.ALLH, false, false);
									sv.Cells[i, 1].Value = strCash;
								}
								else
								{
									sv.Cells[i, 1].Value = "---";
								}
								if (!m_Benchmark.IsIndex())
								{
									benchCash = ((PortfolioDataOneDaySS)m_Benchmark).GetPortfolioItemGroupAggr(
										GroupBy.DORVERA_CASH.Name, "ALL",cashItem,
										false, PortfolioDataOneDaySS.CALCULATION_TYPE.PORT_AVG_TOTAL, null, true,
										GroupBy.ALLH, false, false);
									sv.Cells[i, 2].Value = benchCash;
								}
								else
								{
									sv.Cells[i, 2].Value = "---";
								}
							}
							else if ( sv.Cells[i, 0].Tag.ToString() == "Total Assets ($)" )
							{
								if (!m_Portfolio.IsIndex())
								{
									strAssets = ((PortfolioDataOneDaySS)m_Portfolio).GetPortfolioItemGroupAggr(
										GroupBy.DORVERA_ALL_HOLDINGS.Name, "ALL",cashItem,
										false, PortfolioDataOneDaySS.CALCULATION_TYPE.PORT_AVG_TOTAL, (PortfolioDataOneDaySS)m_Benchmark, false,
										GroupBy.ALLH, false, false);
									sv.Cells[i, 1].Value = strAssets;
								}
								else
								{
									sv.Cells[i, 1].Value =  "---";
								}
								if (!m_Benchmark.IsIndex())
								{
									benchAssets = ((PortfolioDataOneDaySS)m_Benchmark).GetPortfolioItemGroupAggr(
										GroupBy.DORVERA_ALL_HOLDINGS.Name, "ALL",cashItem,
										false, PortfolioDataOneDaySS.CALCULATION_TYPE.PORT_AVG_TOTAL, null, false,
										GroupBy.ALLH, false, false);
									sv.Cells[i, 2].Value = benchAssets;
								}
								else
								{
									sv.Cells[i, 2].Value =  "---";
								}
							}
							else if ( sv.Cells[i, 0].Tag.ToString() == "Cash (%)" )
							{
								if (m_Portfolio.IsIndex())
								{
									sv.Cells[i, 1].Value = 0;
								}
								else if ( strAssets != null && strCash != null && strAssets != "" && strCash != "" )
								{
									// Cash as a percent of total assets: 50000 cash and 1000000
									// assets give 5.
									sv.Cells[i, 1].Value = Double.Parse(strCash)*100/Double.Parse(strAssets);
								}
								else
								{
									strPercentCash = ((PortfolioDataOneDaySS)m_Portfolio).GetPortfolioItemGroupAggr(
										GroupBy.DORVERA_CASH.Name, "ALL",PortfolioDataOneDaySS.WEIGHT_ITM,
										false, PortfolioDataOneDaySS.CALCULATION_TYPE.PORT_AVG_TOTAL, 
										null, true, GroupBy.SBR, false, false);
									if ( strPercentCash != null )
									{
										sv.Cells[i, 1].Value = strPercentCash;
									}
									else
									{
										sv.Cells[i, 1].Value = 0;
									}
								}
								if (m_Benchmark.IsIndex())
								{
									sv.Cells[i, 2].Value = 0;
								}
								else if ( benchAssets != null && benchCash != null && benchAssets != "" && benchCash != "" )
								{
									sv.Cells[i, 2].Value = Double.Parse(benchCash)*100/Double.Parse(benchAssets);
								}
								else
								{
									benchPercentCash = ((PortfolioDataOneDaySS)m_Benchmark).GetPortfolioItemGroupAggr(
										GroupBy.DORVERA_CASH.Name, "ALL",PortfolioDataOneDaySS.WEIGHT_ITM,
										false, PortfolioDataOneDaySS.CALCULATION_TYPE.PORT_AVG_TOTAL, null, true,
										GroupBy.SBR, false, false);
									if ( benchPercentCash != null )
									{
										sv.Cells[i, 2].Value = benchPercentCash;
									}
									else
									{
										sv.Cells[i, 2].Value = 0;
									}
								}
							}
							else if ( sv.Cells[i, 0].Tag.ToString() == "% Benchmark Holdings" )
							{
								// Filled only for the portfolio column, with the returned fraction
								// scaled to a percent.
								sv.Cells[i, 1].Value = ((PortfolioDataOneDaySS)m_Portfolio).PercentBenchmarkHoldings((PortfolioDataOneDaySS)m_Benchmark)*100;
							}
							else if ( sv.Cells[i, 0].Tag.ToString() == "Equity (%)" )
							{
								string strEquity = ((PortfolioDataOneDaySS)m_Portfolio).GetPortfolioItemGroupAggr(
									GroupBy.DORVERA_STOCK.Name, "ALL",cashItem,
									false, PortfolioDataOneDaySS.CALCULATION_TYPE.PORT_AVG_TOTAL, 
									(PortfolioDataOneDaySS)m_Benchmark, true, GroupBy.ALLH, false, false);
								// An index counts as fully invested in equity, so it shows 100.
								if (m_Portfolio.IsIndex())
								{
									sv.Cells[i, 1].Value = 100;
								}
								else if ( strAssets != null && strEquity != null && strEquity != "" 
									&& strAssets != "" )
								{
									sv.Cells[i, 1].Value = Double.Parse(strEquity)*100/Double.Parse(strAssets);
								}
								else
								{
									strEquityPercent = ((PortfolioDataOneDaySS)m_Portfolio).GetPortfolioItemGroupAggr(
										GroupBy.DORVERA_STOCK.Name, "ALL",PortfolioDataOneDaySS.WEIGHT_ITM,
										false, PortfolioDataOneDaySS.CALCULATION_TYPE.PORT_AVG_TOTAL, null, 
										true, GroupBy.SBR, false, false);
									if ( strEquityPercent != null )
									{
										sv.Cells[i, 1].Value = strEquityPercent;
									}
								}
								string benchEquity = ((PortfolioDataOneDaySS)m_Benchmark).GetPortfolioItemGroupAggr(
									GroupBy.DORVERA_STOCK.Name, "ALL",cashItem,
									false, PortfolioDataOneDaySS.CALCULATION_TYPE.PORT_AVG_TOTAL, null, 
									true, GroupBy.ALLH, false, false);
								if (m_Benchmark.IsIndex())
								{
									sv.Cells[i, 2].Value = 100.0F;
								}
								else if ( benchAssets != null && benchEquity != null && benchEquity != "" 
									&& benchAssets != "" )
								{
									sv.Cells[i, 2].Value = Double.Parse(benchEquity)*100/Double.Parse(benchAssets);
								}
								else
								{
									benchEquityPercent = ((PortfolioDataOneDaySS)m_Benchmark).GetPortfolioItemGroupAggr(
										GroupBy.DORVERA_STOCK.Name, "ALL",PortfolioDataOneDaySS.WEIGHT_ITM,
										false, PortfolioDataOneDaySS.CALCULATION_TYPE.PORT_AVG_TOTAL, null, 
										true, GroupBy.SBR, false, false);
									if ( benchEquityPercent != null )
									{
										sv.Cells[i, 2].Value = benchEquityPercent;
									}
								}
							} 
							else if ( sv.Cells[i, 0].Tag.ToString() == "MEDIAN" )
							{
                                // A MEDIAN row shows the median of the item requested in the row
                                // directly above it, read through that row's request number; it is
                                // skipped when that row was not requested.
                                if (sv.Cells[i - 1, 2].Tag == null)
                                {
                                    continue;
                                }
								nRequest = (int)sv.Cells[i-1,2].Tag;
                                if ( nRequest < Total.Length )
                                {
                                    sv.Cells[i,1].Value = Median[nRequest];
                                }
                                if ( nRequest < BenchTotal.Length )
                                {
                                    sv.Cells[i, 2].Value = BenchMedian[nRequest];
                                }
							}
							else if ( sv.Cells[i, 0].Tag.ToString() == "% in Top 5 Holdings" )
							{
								GetTopWeights(m_Portfolio, 5, 10, 25, out w1, out w2, out w3);
								GetTopWeights(m_Benchmark, 5, 10, 25, out bw1, out bw2, out bw3);
								// A zero sum leaves the cell unchanged; this happens, for example,
								// when there are fewer than five holdings.
								if ( w1 != 0 )
								{
									sv.Cells[i,1].Value = w1;
								}
								if ( bw1 != 0 )
								{
									sv.Cells[i,2].Value = bw1;
								}
							}
							else if ( sv.Cells[i, 0].Tag.ToString() == "% in Top 10 Holdings" )
							{
								if ( w2 != 0 )
								{
									sv.Cells[i,1].Value = w2;
								}
								if ( bw2 != 0 )
								{
									sv.Cells[i,2].Value = bw2;
								}
							} 
							else if ( sv.Cells[i, 0].Tag.ToString() == "Active Share" )
							{
								// Active share is filled only for the portfolio column.
								sv.Cells[i,1].Value = GetActiveShare(m_Portfolio, m_Benchmark);
							}
							if ( sv.Rows[i].Tag != null )
							{
								sv.Cells[i, 1].CellType = (NumberCellType)sv.Rows[i].Tag;
								sv.Cells[i, 2].CellType = (NumberCellType)sv.Rows[i].Tag;
							}
						}
						else
						{
							// For portfolio items only the number format is applied here; no value
							// is written.
							if ( ((ItemInDb)sv.Cells[i,0].Tag).IsPortfolioItem() )
							{
								if ( sv.Rows[i].Tag != null )
								{
									sv.Cells[i, 1].CellType = (NumberCellType)sv.Rows[i].Tag;
									sv.Cells[i, 2].CellType = (NumberCellType)sv.Rows[i].Tag;
								}
							}
							else if ( sv.Cells[i, 2].Tag != null )
							{
								// An out-of-range request number leaves the cell unchanged.
								nRequest = (int)sv.Cells[i, 2].Tag;
                                if ( nRequest < Total.Length )
                                {
                                    sv.Cells[i, 1].Value = Total[nRequest];
                                }
								if ( nRequest < BenchTotal.Length )
								{
									sv.Cells[i, 2].Value = BenchTotal[nRequest];
								}

								if ( sv.Rows[i].Tag != null )
								{
									sv.Cells[i, 1].CellType = (NumberCellType)sv.Rows[i].Tag;
									sv.Cells[i, 2].CellType = (NumberCellType)sv.Rows[i].Tag;
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(CommonFunctions.ErrorDescription(ex));
			}
		}

		/// <summary>
		/// Parses each holding's weight, with unparseable weights counted as 0, sorts them in
		/// ascending order and sums the largest n for each cut-off. A cut-off larger than the
		/// number of holdings gives 0. With weights 10, 8, 6, 5, 4 and 3, the top 5 give 33 and the
		/// top 10 give 0.
		/// </summary>
		private static void GetTopWeights(PortfolioDataBase port, int nTop1, int nTop2, int nTop3,
			out double w1, out double w2, out double w3)
		{
			w1=0; w2=0; w3=0;
			ArrayList tickers = port.GetAllTickers();
			int nCont = tickers.Count;
			double[] dWeights = new double[tickers.Count];
			int i = 0;
			foreach ( TickerData td in tickers )
			{
				if ( !Double.TryParse(td.GetPortfolioItem(TickerData.PORTFOLIO_ITEMS.WEIGHT_ITEM, false, null), out dWeights[i]) )
				{
					dWeights[i] = 0;
				}
				i++;
			}
			Array.Sort(dWeights);

			if ( nTop1 <= nCont )
			{
				for ( i = 0; i < nTop1; i ++ )
				{
					w1+=dWeights[nCont-1-i];
				}
			}
			if ( nTop2 <= nCont )
			{
				for ( i = 0; i < nTop2; i ++ )
				{
					w2+=dWeights[nCont-1-i];
				}
			}
			if ( nTop3 <= nCont )
			{
				for ( i = 0; i < nTop3; i ++ )
				{
					w3+=dWeights[nCont-1-i];
				}
			}
		}

		/// <summary>
		/// Sums the absolute over or under benchmark value of every portfolio holding, adds the
		/// absolute weights of benchmark holdings the portfolio lacks, and halves the total.
		/// Portfolio differences of +5 and -3 plus a benchmark-only weight of 2 give (5+3+2)/2 = 5.
		/// </summary>
		private static double GetActiveShare(PortfolioDataBase port, PortfolioDataBase bench)
		{
			ArrayList ptick = port.GetAllTickers();
			ArrayList bTick = bench.GetAllTickers();
			int i = 0;
			TickerData td;
			double dVal;
			double dActive = 0;
			foreach ( TickerData ptd in ptick )
			{
				td = bench.GetTickerData(ptd.Ticker);
				if ( double.TryParse(ptd.GetPortfolioItem(TickerData.PORTFOLIO_ITEMS.OVER_UNDER_BENCHMARK_ITEM, false, td), out dVal) )
				{
					dActive += Math.Abs(dVal);
				}
			}
			foreach ( TickerData btd in bTick )
			{
				td = port.GetTickerData(btd.Ticker);
				if ( td == null )
				{
					i ++;
					if ( double.TryParse(btd.GetPortfolioItem(TickerData.PORTFOLIO_ITEMS.WEIGHT_ITEM, false, null), out dVal) )
					{
						dActive += Math.Abs(dVal);
					}
				}
			}
			dActive = dActive/2;
			return dActive;
		}

        /// <summary>
        /// Fits a non-empty header to the control's width, then places the table panel below the
        /// header's height and lays out the tables; errors are shown rather than thrown.
        /// </summary>
        protected void ResizeControl()
		{
			try
			{
                if (!m_HeaderEmpty)
                {
                    this.reportHeader1.ResizeCol(this.Width);
                    this.reportHeader1.Width = this.Width;
                    this.reportHeader1.Height = this.reportHeader1.GetHeight();
                }
                tableLayoutPanel.Top = reportHeader1.Height;
                tableLayoutPanel.Height = this.Height - reportHeader1.Height;
                CreateEditCrossSectionalReport.ResizeControls(tableLayoutPanel);
			}
			catch (System.Exception ex)
			{
				MessageBox.Show("CSREport " + CommonFunctions.ErrorDescription(ex));
			}
		}

        /// <summary>
        /// Wired to the control's Resize event in InitializeComponent.
        /// </summary>
        private void CSReport_Resize(object sender, System.EventArgs e)
        {
            this.ResizeControl();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Styles the inherited charts and builds a seven-column, percent-sized layout. The tables
        /// sit in columns 1, 3 and 5 of rows 1 and 3, and margins and leverage are stacked inside
        /// panel1.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tablGrowthMomentum = new FarPoint.Win.Spread.FpSpread();
            this.tablGrowthMomentum_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.tablReturnOnInvestment = new FarPoint.Win.Spread.FpSpread();
            this.tablReturnOnInvestment_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.tablValuation = new FarPoint.Win.Spread.FpSpread();
            this.tablValuation_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.tablYieldDividend = new FarPoint.Win.Spread.FpSpread();
            this.tablYieldDividend_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.tablComposition = new FarPoint.Win.Spread.FpSpread();
            this.tablComposition_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tablLeverage = new FarPoint.Win.Spread.FpSpread();
            this.tablLeverage_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.tablMargins = new FarPoint.Win.Spread.FpSpread();
            this.tablMargins_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablGrowthMomentum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablGrowthMomentum_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablReturnOnInvestment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablReturnOnInvestment_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablValuation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablValuation_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablYieldDividend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablYieldDividend_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablComposition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablComposition_Sheet1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablLeverage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablLeverage_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablMargins)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablMargins_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // reportChart2
            // 
            this.reportChart2.Aspect.ClipPoints = false;
            this.reportChart2.Aspect.ColorPaletteIndex = 1;
            this.reportChart2.Aspect.Elevation = 315;
            this.reportChart2.Aspect.ElevationFloat = 315D;
            this.reportChart2.Aspect.Orthogonal = false;
            this.reportChart2.Aspect.Perspective = 0;
            this.reportChart2.Aspect.Rotation = 360;
            this.reportChart2.Aspect.RotationFloat = 360D;
            this.reportChart2.Aspect.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.reportChart2.Axes.Bottom.AxisPen.Visible = false;
            this.reportChart2.Axes.Bottom.Grid.Visible = false;
            this.reportChart2.Axes.Bottom.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart2.Axes.Bottom.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart2.Axes.Bottom.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart2.Axes.Bottom.Labels.Bevel.StringColorTwo = "FF808080";
            this.reportChart2.Axes.Bottom.Labels.OnAxis = false;
            this.reportChart2.Axes.Bottom.Labels.Visible = false;
            this.reportChart2.Axes.Bottom.MaximumOffset = 40;
            this.reportChart2.Axes.Bottom.MinimumOffset = 28;
            this.reportChart2.Axes.Bottom.MinorTicks.Visible = false;
            this.reportChart2.Axes.Bottom.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart2.Axes.Bottom.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart2.Axes.Bottom.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart2.Axes.Bottom.Title.Bevel.StringColorTwo = "FF808080";
            this.reportChart2.Axes.Bottom.Title.Visible = false;
            this.reportChart2.Axes.Depth.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart2.Axes.Depth.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart2.Axes.Depth.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart2.Axes.Depth.Labels.Bevel.StringColorTwo = "FF808080";
            this.reportChart2.Axes.Depth.LabelsAsSeriesTitles = true;
            this.reportChart2.Axes.Depth.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart2.Axes.Depth.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart2.Axes.Depth.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart2.Axes.Depth.Title.Bevel.StringColorTwo = "FF808080";
            this.reportChart2.Axes.DepthTop.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart2.Axes.DepthTop.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart2.Axes.DepthTop.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart2.Axes.DepthTop.Labels.Bevel.StringColorTwo = "FF808080";
            this.reportChart2.Axes.DepthTop.LabelsAsSeriesTitles = true;
            this.reportChart2.Axes.DepthTop.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart2.Axes.DepthTop.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart2.Axes.DepthTop.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart2.Axes.DepthTop.Title.Bevel.StringColorTwo = "FF808080";
            this.reportChart2.Axes.Left.AxisPen.Visible = false;
            this.reportChart2.Axes.Left.Grid.Visible = false;
            this.reportChart2.Axes.Left.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart2.Axes.Left.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart2.Axes.Left.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart2.Axes.Left.Labels.Bevel.StringColorTwo = "FF808080";
            this.reportChart2.Axes.Left.Labels.OnAxis = false;
            this.reportChart2.Axes.Left.Labels.ValueFormat = "##0.#";
            this.reportChart2.Axes.Left.MaximumOffset = 10;
            this.reportChart2.Axes.Left.MinimumOffset = 5;
            this.reportChart2.Axes.Left.MinorTicks.Visible = false;
            this.reportChart2.Axes.Left.Ticks.Visible = false;
            this.reportChart2.Axes.Left.Title.Angle = 0;
            this.reportChart2.Axes.Left.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart2.Axes.Left.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart2.Axes.Left.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart2.Axes.Left.Title.Bevel.StringColorTwo = "FF808080";
            this.reportChart2.Axes.Right.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart2.Axes.Right.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart2.Axes.Right.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart2.Axes.Right.Labels.Bevel.StringColorTwo = "FF808080";
            this.reportChart2.Axes.Right.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart2.Axes.Right.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart2.Axes.Right.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart2.Axes.Right.Title.Bevel.StringColorTwo = "FF808080";
            this.reportChart2.Axes.Right.Visible = false;
            this.reportChart2.Axes.Top.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart2.Axes.Top.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart2.Axes.Top.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart2.Axes.Top.Labels.Bevel.StringColorTwo = "FF808080";
            this.reportChart2.Axes.Top.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart2.Axes.Top.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart2.Axes.Top.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart2.Axes.Top.Title.Bevel.StringColorTwo = "FF808080";
            this.reportChart2.Axes.Top.Visible = false;
            this.reportChart2.Footer.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart2.Footer.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart2.Footer.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart2.Footer.Bevel.StringColorTwo = "FF808080";
            this.reportChart2.Header.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart2.Header.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart2.Header.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart2.Header.Bevel.StringColorTwo = "FF808080";
            this.reportChart2.Header.Lines = new string[] {
        ""};
            this.reportChart2.Header.Visible = false;
            this.reportChart2.Legend.Alignment = Steema.TeeChart.LegendAlignments.Top;
            this.reportChart2.Legend.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart2.Legend.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart2.Legend.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart2.Legend.Bevel.StringColorTwo = "FF808080";
            this.reportChart2.Legend.BorderRound = 8;
            this.reportChart2.Legend.Brush.Gradient.Visible = true;
            this.reportChart2.Legend.Brush.Visible = false;
            this.reportChart2.Legend.Font.Size = 6;
            this.reportChart2.Legend.Font.SizeFloat = 6F;
            this.reportChart2.Legend.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(140)))), ((int)(((byte)(85)))));
            this.reportChart2.Legend.Pen.Visible = false;
            this.reportChart2.Legend.Shadow.Visible = false;
            this.reportChart2.Legend.ShapeStyle = Steema.TeeChart.Drawing.TextShapeStyle.RoundRectangle;
            this.reportChart2.Legend.Symbol.DefaultPen = false;
            this.reportChart2.Legend.Symbol.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(77)))), ((int)(((byte)(17)))));
            this.reportChart2.Legend.Symbol.Pen.Visible = false;
            this.reportChart2.Legend.Symbol.Squared = true;
            this.reportChart2.Legend.Symbol.Width = 25;
            this.reportChart2.Legend.Symbol.WidthUnits = Steema.TeeChart.LegendSymbolSize.Pixels;
            this.reportChart2.Legend.TextStyle = Steema.TeeChart.LegendTextStyles.Plain;
            this.reportChart2.Legend.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart2.Legend.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart2.Legend.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart2.Legend.Title.Bevel.StringColorTwo = "FF808080";
            this.reportChart2.Legend.VertSpacing = 10;
            this.reportChart2.Legend.Visible = false;
            this.reportChart2.Panel.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart2.Panel.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart2.Panel.Bevel.Inner = Steema.TeeChart.Drawing.BevelStyles.Lowered;
            this.reportChart2.Panel.Bevel.Outer = Steema.TeeChart.Drawing.BevelStyles.None;
            this.reportChart2.Panel.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart2.Panel.Bevel.StringColorTwo = "FF808080";
            this.reportChart2.Panel.BorderRound = 3;
            this.reportChart2.Panel.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart2.Panel.Brush.Gradient.Visible = false;
            this.reportChart2.Panel.MarginLeft = 40;
            this.reportChart2.Panning.Allow = Steema.TeeChart.ScrollModes.None;
            this.reportChart2.SubFooter.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart2.SubFooter.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart2.SubFooter.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart2.SubFooter.Bevel.StringColorTwo = "FF808080";
            this.reportChart2.SubHeader.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart2.SubHeader.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart2.SubHeader.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart2.SubHeader.Bevel.StringColorTwo = "FF808080";
            this.reportChart2.Walls.Back.ApplyDark = false;
            this.reportChart2.Walls.Back.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart2.Walls.Back.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart2.Walls.Back.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart2.Walls.Back.Bevel.StringColorTwo = "FF808080";
            this.reportChart2.Walls.Back.Brush.Gradient.Visible = false;
            this.reportChart2.Walls.Back.Pen.Visible = false;
            this.reportChart2.Walls.Back.Size = 4;
            this.reportChart2.Walls.Bottom.ApplyDark = false;
            this.reportChart2.Walls.Bottom.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart2.Walls.Bottom.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart2.Walls.Bottom.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart2.Walls.Bottom.Bevel.StringColorTwo = "FF808080";
            this.reportChart2.Walls.Bottom.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.reportChart2.Walls.Bottom.Brush.Visible = false;
            this.reportChart2.Walls.Bottom.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart2.Walls.Bottom.Pen.Visible = false;
            this.reportChart2.Walls.Bottom.Size = 1;
            this.reportChart2.Walls.Bottom.Transparent = true;
            this.reportChart2.Walls.Left.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart2.Walls.Left.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart2.Walls.Left.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart2.Walls.Left.Bevel.StringColorTwo = "FF808080";
            this.reportChart2.Walls.Left.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.reportChart2.Walls.Left.Brush.Gradient.Transparency = 100;
            this.reportChart2.Walls.Left.Brush.Visible = false;
            this.reportChart2.Walls.Left.Pen.Transparency = 96;
            this.reportChart2.Walls.Left.Shadow.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.reportChart2.Walls.Left.Shadow.Brush.Gradient.Transparency = 100;
            this.reportChart2.Walls.Left.Transparent = true;
            this.reportChart2.Walls.Right.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart2.Walls.Right.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart2.Walls.Right.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart2.Walls.Right.Bevel.StringColorTwo = "FF808080";
            this.reportChart2.Zoom.Allow = false;
            // 
            // reportChart1
            // 
            this.reportChart1.Aspect.ClipPoints = false;
            this.reportChart1.Aspect.ColorPaletteIndex = 1;
            this.reportChart1.Aspect.Elevation = 315;
            this.reportChart1.Aspect.ElevationFloat = 315D;
            this.reportChart1.Aspect.Orthogonal = false;
            this.reportChart1.Aspect.Perspective = 0;
            this.reportChart1.Aspect.Rotation = 360;
            this.reportChart1.Aspect.RotationFloat = 360D;
            this.reportChart1.Aspect.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.reportChart1.Axes.Bottom.AxisPen.Visible = false;
            this.reportChart1.Axes.Bottom.Grid.Visible = false;
            this.reportChart1.Axes.Bottom.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart1.Axes.Bottom.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart1.Axes.Bottom.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart1.Axes.Bottom.Labels.Bevel.StringColorTwo = "FF808080";
            this.reportChart1.Axes.Bottom.Labels.OnAxis = false;
            this.reportChart1.Axes.Bottom.Labels.Visible = false;
            this.reportChart1.Axes.Bottom.MaximumOffset = 40;
            this.reportChart1.Axes.Bottom.MinimumOffset = 28;
            this.reportChart1.Axes.Bottom.MinorTicks.Visible = false;
            this.reportChart1.Axes.Bottom.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart1.Axes.Bottom.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart1.Axes.Bottom.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart1.Axes.Bottom.Title.Bevel.StringColorTwo = "FF808080";
            this.reportChart1.Axes.Bottom.Title.Visible = false;
            this.reportChart1.Axes.Depth.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart1.Axes.Depth.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart1.Axes.Depth.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart1.Axes.Depth.Labels.Bevel.StringColorTwo = "FF808080";
            this.reportChart1.Axes.Depth.LabelsAsSeriesTitles = true;
            this.reportChart1.Axes.Depth.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart1.Axes.Depth.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart1.Axes.Depth.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart1.Axes.Depth.Title.Bevel.StringColorTwo = "FF808080";
            this.reportChart1.Axes.DepthTop.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart1.Axes.DepthTop.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart1.Axes.DepthTop.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart1.Axes.DepthTop.Labels.Bevel.StringColorTwo = "FF808080";
            this.reportChart1.Axes.DepthTop.LabelsAsSeriesTitles = true;
            this.reportChart1.Axes.DepthTop.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart1.Axes.DepthTop.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart1.Axes.DepthTop.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart1.Axes.DepthTop.Title.Bevel.StringColorTwo = "FF808080";
            this.reportChart1.Axes.Left.AxisPen.Visible = false;
            this.reportChart1.Axes.Left.Grid.Visible = false;
            this.reportChart1.Axes.Left.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart1.Axes.Left.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart1.Axes.Left.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart1.Axes.Left.Labels.Bevel.StringColorTwo = "FF808080";
            this.reportChart1.Axes.Left.Labels.OnAxis = false;
            this.reportChart1.Axes.Left.Labels.ValueFormat = "##0.#";
            this.reportChart1.Axes.Left.MaximumOffset = 10;
            this.reportChart1.Axes.Left.MinimumOffset = 5;
            this.reportChart1.Axes.Left.MinorTicks.Visible = false;
            this.reportChart1.Axes.Left.Ticks.Visible = false;
            this.reportChart1.Axes.Left.Title.Angle = 0;
            this.reportChart1.Axes.Left.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart1.Axes.Left.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart1.Axes.Left.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart1.Axes.Left.Title.Bevel.StringColorTwo = "FF808080";
            this.reportChart1.Axes.Right.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart1.Axes.Right.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart1.Axes.Right.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart1.Axes.Right.Labels.Bevel.StringColorTwo = "FF808080";
            this.reportChart1.Axes.Right.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart1.Axes.Right.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart1.Axes.Right.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart1.Axes.Right.Title.Bevel.StringColorTwo = "FF808080";
            this.reportChart1.Axes.Right.Visible = false;
            this.reportChart1.Axes.Top.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart1.Axes.Top.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart1.Axes.Top.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart1.Axes.Top.Labels.Bevel.StringColorTwo = "FF808080";
            this.reportChart1.Axes.Top.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart1.Axes.Top.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart1.Axes.Top.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart1.Axes.Top.Title.Bevel.StringColorTwo = "FF808080";
            this.reportChart1.Axes.Top.Visible = false;
            this.reportChart1.Footer.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart1.Footer.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart1.Footer.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart1.Footer.Bevel.StringColorTwo = "FF808080";
            this.reportChart1.Header.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart1.Header.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart1.Header.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart1.Header.Bevel.StringColorTwo = "FF808080";
            this.reportChart1.Header.Lines = new string[] {
        ""};
            this.reportChart1.Header.Visible = false;
            this.reportChart1.Legend.Alignment = Steema.TeeChart.LegendAlignments.Top;
            this.reportChart1.Legend.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart1.Legend.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart1.Legend.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart1.Legend.Bevel.StringColorTwo = "FF808080";
            this.reportChart1.Legend.BorderRound = 8;
            this.reportChart1.Legend.Brush.Gradient.Visible = true;
            this.reportChart1.Legend.Brush.Visible = false;
            this.reportChart1.Legend.Font.Size = 6;
            this.reportChart1.Legend.Font.SizeFloat = 6F;
            this.reportChart1.Legend.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(140)))), ((int)(((byte)(85)))));
            this.reportChart1.Legend.Pen.Visible = false;
            this.reportChart1.Legend.Shadow.Visible = false;
            this.reportChart1.Legend.ShapeStyle = Steema.TeeChart.Drawing.TextShapeStyle.RoundRectangle;
            this.reportChart1.Legend.Symbol.DefaultPen = false;
            this.reportChart1.Legend.Symbol.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(77)))), ((int)(((byte)(17)))));
            this.reportChart1.Legend.Symbol.Pen.Visible = false;
            this.reportChart1.Legend.Symbol.Squared = true;
            this.reportChart1.Legend.Symbol.Width = 25;
            this.reportChart1.Legend.Symbol.WidthUnits = Steema.TeeChart.LegendSymbolSize.Pixels;
            this.reportChart1.Legend.TextStyle = Steema.TeeChart.LegendTextStyles.Plain;
            this.reportChart1.Legend.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart1.Legend.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart1.Legend.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart1.Legend.Title.Bevel.StringColorTwo = "FF808080";
            this.reportChart1.Legend.VertSpacing = 10;
            this.reportChart1.Legend.Visible = false;
            this.reportChart1.Panel.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart1.Panel.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart1.Panel.Bevel.Inner = Steema.TeeChart.Drawing.BevelStyles.Lowered;
            this.reportChart1.Panel.Bevel.Outer = Steema.TeeChart.Drawing.BevelStyles.None;
            this.reportChart1.Panel.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart1.Panel.Bevel.StringColorTwo = "FF808080";
            this.reportChart1.Panel.BorderRound = 3;
            this.reportChart1.Panel.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart1.Panel.Brush.Gradient.Visible = false;
            this.reportChart1.Panel.MarginLeft = 40;
            this.reportChart1.Panning.Allow = Steema.TeeChart.ScrollModes.None;
            this.reportChart1.SubFooter.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart1.SubFooter.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart1.SubFooter.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart1.SubFooter.Bevel.StringColorTwo = "FF808080";
            this.reportChart1.SubHeader.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart1.SubHeader.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart1.SubHeader.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart1.SubHeader.Bevel.StringColorTwo = "FF808080";
            this.reportChart1.Walls.Back.ApplyDark = false;
            this.reportChart1.Walls.Back.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart1.Walls.Back.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart1.Walls.Back.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart1.Walls.Back.Bevel.StringColorTwo = "FF808080";
            this.reportChart1.Walls.Back.Brush.Gradient.Visible = false;
            this.reportChart1.Walls.Back.Pen.Visible = false;
            this.reportChart1.Walls.Back.Size = 4;
            this.reportChart1.Walls.Bottom.ApplyDark = false;
            this.reportChart1.Walls.Bottom.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart1.Walls.Bottom.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart1.Walls.Bottom.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart1.Walls.Bottom.Bevel.StringColorTwo = "FF808080";
            this.reportChart1.Walls.Bottom.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.reportChart1.Walls.Bottom.Brush.Visible = false;
            this.reportChart1.Walls.Bottom.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart1.Walls.Bottom.Pen.Visible = false;
            this.reportChart1.Walls.Bottom.Size = 1;
            this.reportChart1.Walls.Bottom.Transparent = true;
            this.reportChart1.Walls.Left.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart1.Walls.Left.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart1.Walls.Left.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart1.Walls.Left.Bevel.StringColorTwo = "FF808080";
            this.reportChart1.Walls.Left.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.reportChart1.Walls.Left.Brush.Gradient.Transparency = 100;
            this.reportChart1.Walls.Left.Brush.Visible = false;
            this.reportChart1.Walls.Left.Pen.Transparency = 96;
            this.reportChart1.Walls.Left.Shadow.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.reportChart1.Walls.Left.Shadow.Brush.Gradient.Transparency = 100;
            this.reportChart1.Walls.Left.Transparent = true;
            this.reportChart1.Walls.Right.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart1.Walls.Right.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart1.Walls.Right.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart1.Walls.Right.Bevel.StringColorTwo = "FF808080";
            this.reportChart1.Zoom.Allow = false;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel.ColumnCount = 7;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.500021F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26.97101F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.045653F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26.97101F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.041284F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26.97101F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.500021F));
            this.tableLayoutPanel.Controls.Add(this.tablGrowthMomentum, 5, 3);
            this.tableLayoutPanel.Controls.Add(this.tablReturnOnInvestment, 3, 3);
            this.tableLayoutPanel.Controls.Add(this.tablValuation, 3, 1);
            this.tableLayoutPanel.Controls.Add(this.tablYieldDividend, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.tablComposition, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.panel1, 5, 1);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 117);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 5;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 47.44956F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.144356F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 48.40608F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(1117, 591);
            this.tableLayoutPanel.TabIndex = 19;
            // 
            // tablGrowthMomentum
            // 
            this.tablGrowthMomentum.AccessibleDescription = "tablGrowthMomentum, Sheet1, Row 0, Column 0, Growth & Momentum";
            this.tablGrowthMomentum.AllowDragDrop = true;
            this.tablGrowthMomentum.AllowRowMove = true;
            this.tablGrowthMomentum.BackColor = System.Drawing.SystemColors.Control;
            this.tablGrowthMomentum.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tablGrowthMomentum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablGrowthMomentum.FocusRenderer = new FarPoint.Win.Spread.EnhancedFocusIndicatorRenderer(1);
            this.tablGrowthMomentum.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.tablGrowthMomentum.Location = new System.Drawing.Point(756, 308);
            this.tablGrowthMomentum.MoveActiveOnFocus = false;
            this.tablGrowthMomentum.Name = "tablGrowthMomentum";
            this.tablGrowthMomentum.ScrollBarMaxAlign = false;
            this.tablGrowthMomentum.ScrollBarShowMax = false;
            this.tablGrowthMomentum.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Columns;
            this.tablGrowthMomentum.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.tablGrowthMomentum_Sheet1});
            this.tablGrowthMomentum.Size = new System.Drawing.Size(295, 279);
            this.tablGrowthMomentum.TabIndex = 9;
            this.tablGrowthMomentum.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.tablGrowthMomentum.VisualStyles = FarPoint.Win.VisualStyles.Off;
            // 
            // tablGrowthMomentum_Sheet1
            // 
            this.tablGrowthMomentum_Sheet1.Reset();
            this.tablGrowthMomentum_Sheet1.SheetName = "Sheet1";
            // 
            // tablReturnOnInvestment
            // 
            this.tablReturnOnInvestment.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, Return on Investment";
            this.tablReturnOnInvestment.AllowDragDrop = true;
            this.tablReturnOnInvestment.AllowRowMove = true;
            this.tablReturnOnInvestment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablReturnOnInvestment.FocusRenderer = new FarPoint.Win.Spread.EnhancedFocusIndicatorRenderer(1);
            this.tablReturnOnInvestment.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.tablReturnOnInvestment.Location = new System.Drawing.Point(410, 308);
            this.tablReturnOnInvestment.MoveActiveOnFocus = false;
            this.tablReturnOnInvestment.Name = "tablReturnOnInvestment";
            this.tablReturnOnInvestment.ScrollBarMaxAlign = false;
            this.tablReturnOnInvestment.ScrollBarShowMax = false;
            this.tablReturnOnInvestment.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Columns;
            this.tablReturnOnInvestment.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.tablReturnOnInvestment_Sheet1});
            this.tablReturnOnInvestment.Size = new System.Drawing.Size(295, 279);
            this.tablReturnOnInvestment.TabIndex = 6;
            this.tablReturnOnInvestment.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.tablReturnOnInvestment.VisualStyles = FarPoint.Win.VisualStyles.Off;
            // 
            // tablReturnOnInvestment_Sheet1
            // 
            this.tablReturnOnInvestment_Sheet1.Reset();
            this.tablReturnOnInvestment_Sheet1.SheetName = "Sheet1";
            // 
            // tablValuation
            // 
            this.tablValuation.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, Valuation";
            this.tablValuation.AllowDragDrop = true;
            this.tablValuation.AllowRowMove = true;
            this.tablValuation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablValuation.FocusRenderer = new FarPoint.Win.Spread.EnhancedFocusIndicatorRenderer(1);
            this.tablValuation.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.tablValuation.Location = new System.Drawing.Point(410, 5);
            this.tablValuation.MoveActiveOnFocus = false;
            this.tablValuation.Name = "tablValuation";
            this.tablValuation.ScrollBarMaxAlign = false;
            this.tablValuation.ScrollBarShowMax = false;
            this.tablValuation.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Columns;
            this.tablValuation.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.tablValuation_Sheet1});
            this.tablValuation.Size = new System.Drawing.Size(295, 273);
            this.tablValuation.TabIndex = 5;
            this.tablValuation.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.tablValuation.VisualStyles = FarPoint.Win.VisualStyles.Off;
            // 
            // tablValuation_Sheet1
            // 
            this.tablValuation_Sheet1.Reset();
            this.tablValuation_Sheet1.SheetName = "Sheet1";
            // 
            // tablYieldDividend
            // 
            this.tablYieldDividend.AccessibleDescription = "tablYieldDividend, Sheet1, Row 0, Column 0, Yield & Dividend";
            this.tablYieldDividend.AllowDragDrop = true;
            this.tablYieldDividend.AllowRowMove = true;
            this.tablYieldDividend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablYieldDividend.FocusRenderer = new FarPoint.Win.Spread.EnhancedFocusIndicatorRenderer(1);
            this.tablYieldDividend.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.tablYieldDividend.Location = new System.Drawing.Point(64, 308);
            this.tablYieldDividend.MoveActiveOnFocus = false;
            this.tablYieldDividend.Name = "tablYieldDividend";
            this.tablYieldDividend.ScrollBarMaxAlign = false;
            this.tablYieldDividend.ScrollBarShowMax = false;
            this.tablYieldDividend.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Columns;
            this.tablYieldDividend.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.tablYieldDividend_Sheet1});
            this.tablYieldDividend.Size = new System.Drawing.Size(295, 279);
            this.tablYieldDividend.TabIndex = 4;
            this.tablYieldDividend.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.tablYieldDividend.VisualStyles = FarPoint.Win.VisualStyles.Off;
            // 
            // tablYieldDividend_Sheet1
            // 
            this.tablYieldDividend_Sheet1.Reset();
            this.tablYieldDividend_Sheet1.SheetName = "Sheet1";
            // 
            // tablComposition
            // 
            this.tablComposition.AccessibleDescription = "tablComposition, Sheet1, Row 0, Column 0, Composition";
            this.tablComposition.AllowDragDrop = true;
            this.tablComposition.AllowRowMove = true;
            this.tablComposition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablComposition.FocusRenderer = new FarPoint.Win.Spread.EnhancedFocusIndicatorRenderer(1);
            this.tablComposition.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.tablComposition.Location = new System.Drawing.Point(64, 5);
            this.tablComposition.MoveActiveOnFocus = false;
            this.tablComposition.Name = "tablComposition";
            this.tablComposition.ScrollBarMaxAlign = false;
            this.tablComposition.ScrollBarShowMax = false;
            this.tablComposition.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Columns;
            this.tablComposition.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.tablComposition_Sheet1});
            this.tablComposition.Size = new System.Drawing.Size(295, 273);
            this.tablComposition.TabIndex = 3;
            this.tablComposition.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.tablComposition.VisualStyles = FarPoint.Win.VisualStyles.Off;
            // 
            // tablComposition_Sheet1
            // 
            this.tablComposition_Sheet1.Reset();
            this.tablComposition_Sheet1.SheetName = "Sheet1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tablLeverage);
            this.panel1.Controls.Add(this.tablMargins);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(756, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(295, 273);
            this.panel1.TabIndex = 10;
            // 
            // tablLeverage
            // 
            this.tablLeverage.AccessibleDescription = "tablLeverage, Sheet1, Row 0, Column 0, Leverage";
            this.tablLeverage.AllowDragDrop = true;
            this.tablLeverage.AllowRowMove = true;
            this.tablLeverage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.tablLeverage.FocusRenderer = new FarPoint.Win.Spread.EnhancedFocusIndicatorRenderer(1);
            this.tablLeverage.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.tablLeverage.Location = new System.Drawing.Point(0, 143);
            this.tablLeverage.MoveActiveOnFocus = false;
            this.tablLeverage.Name = "tablLeverage";
            this.tablLeverage.ScrollBarMaxAlign = false;
            this.tablLeverage.ScrollBarShowMax = false;
            this.tablLeverage.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Columns;
            this.tablLeverage.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.tablLeverage_Sheet1});
            this.tablLeverage.Size = new System.Drawing.Size(295, 121);
            this.tablLeverage.TabIndex = 9;
            this.tablLeverage.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.tablLeverage.VisualStyles = FarPoint.Win.VisualStyles.Off;
            // 
            // tablLeverage_Sheet1
            // 
            this.tablLeverage_Sheet1.Reset();
            this.tablLeverage_Sheet1.SheetName = "Sheet1";
            // 
            // tablMargins
            // 
            this.tablMargins.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, Margins";
            this.tablMargins.AllowDragDrop = true;
            this.tablMargins.AllowRowMove = true;
            this.tablMargins.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.tablMargins.FocusRenderer = new FarPoint.Win.Spread.EnhancedFocusIndicatorRenderer(1);
            this.tablMargins.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.tablMargins.Location = new System.Drawing.Point(0, 0);
            this.tablMargins.MoveActiveOnFocus = false;
            this.tablMargins.Name = "tablMargins";
            this.tablMargins.ScrollBarMaxAlign = false;
            this.tablMargins.ScrollBarShowMax = false;
            this.tablMargins.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Columns;
            this.tablMargins.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.tablMargins_Sheet1});
            this.tablMargins.Size = new System.Drawing.Size(295, 145);
            this.tablMargins.TabIndex = 8;
            this.tablMargins.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.tablMargins.VisualStyles = FarPoint.Win.VisualStyles.Off;
            // 
            // tablMargins_Sheet1
            // 
            this.tablMargins_Sheet1.Reset();
            this.tablMargins_Sheet1.SheetName = "Sheet1";
            // 
            // CSReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "CSReport";
            this.Resize += new System.EventHandler(this.CSReport_Resize);
            this.Controls.SetChildIndex(this.reportChart1, 0);
            this.Controls.SetChildIndex(this.reportChart2, 0);
            this.Controls.SetChildIndex(this.reportTable1, 0);
            this.Controls.SetChildIndex(this.reportHeader1, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel, 0);
            this.tableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablGrowthMomentum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablGrowthMomentum_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablReturnOnInvestment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablReturnOnInvestment_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablValuation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablValuation_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablYieldDividend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablYieldDividend_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablComposition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablComposition_Sheet1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tablLeverage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablLeverage_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablMargins)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tablMargins_Sheet1)).EndInit();
            this.ResumeLayout(false);

        }

	}
}
