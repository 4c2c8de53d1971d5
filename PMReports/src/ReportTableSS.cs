/*
 * Hosts a FarPoint Spread sheet inside a WinForms user control and renders a portfolio snapshot
 * report into it. The public Init must run before Fill: it reads table settings and the column
 * list from XML, creates one sheet column per configured column and loads footer settings. Fill
 * then picks a layout and writes group header rows, ticker rows and statistic rows at a shared row
 * cursor (nCurrentRow), followed by total statistic rows, highlights and column widths. Every data
 * row passes through Map, which turns a raw string array into one value per column, and then
 * through AddDataRow1, which applies column formats and values relative to a benchmark. Group
 * header rows keep their ticker lists in Row.Tag, and the header's fore color marks whether the
 * group is collapsed or expanded; ExtendRow, CollapseRow and RightClickSort depend on both.
 * Context-menu choices are not handled here but raised as events carrying the ticker of the
 * right-clicked row.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Xml;

using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;


namespace PMReports {
	/// <summary>
	/// Row layout depends on instance state shared between the fill helpers (the row cursor, the
	/// calculation type of the last group and the sort keys), so the helpers must run in the order
	/// Fill and ExtendRow call them.
	/// </summary>
	public class ReportTableSS : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Signatures of the events raised to the hosting form; the control performs no company
		/// report, export, preview or clipboard work itself and only forwards the request.
		/// </summary>
		public delegate void CompanyReportHandler(object sender, CompanyArgs e);
		public delegate void PrintPreviewHandler(object sender, System.EventArgs e);
		public delegate void ExportReportToExcelHandler(object sender, System.EventArgs e);
		public delegate void ExportReportToPDFHandler(object sender, System.EventArgs e);
		public delegate void TableChagedHandler(object sender, TableChangedArgs e);
		public delegate void SupressShowHandler(object sender, System.EventArgs e);
		public delegate void ExportReportToClipboardHandler(object sender, ClipboardArgs e);

		/// <summary>
		/// Subscribers receive the ticker key stored in column 0 of the chosen row, plus a service
		/// string that is either a menu item's text or a prefixed report name.
		/// </summary>
		public event CompanyReportHandler CompanyReport;
		public event ExportReportToExcelHandler ExportReportToExcel;
		public event PrintPreviewHandler PrintPreviewReport;
		public event ExportReportToPDFHandler ExportReportToPDF;
		public event TableChagedHandler TableChanged;
		public event SupressShowHandler SupressShowChanged;
		public event ExportReportToClipboardHandler ExportReportToClipboard;

		/// <summary>
		/// Cell of the last right-click. Every click resets both to -1, and ToRoman and the sort
		/// handlers read the ticker or the column from here.
		/// </summary>
		private int m_RightClickRow = -1;
		private int m_RightClickCol = -1;
		private   string m_TearSheetReportDir = "";

        /// <summary>
        /// Row of the main benchmark's total statistic row, recorded by AddDataRow1 only when
        /// additional benchmarks exist, so that each later additional-benchmark row can be shown
        /// relative to it; the public Init resets it to -1.
        /// </summary>
        private int m_MainBenchmarkRow = -1;


		/// <summary>
		/// True lays the report out in groups (sectors or asset types); false gives a flat review
		/// or a top/all list. Init copies it from SnapShotReport.IsGroupByReport.
		/// </summary>
		private bool m_GroupByReport = true;

		/// <summary>
		/// Insertion cursor: each fill helper inserts rows at this index and advances it by the
		/// number of rows it keeps.
		/// </summary>
		private int nCurrentRow;
		private int nCurrentCol;
		private TableProperties m_Table;
		private System.Collections.SortedList m_Columns;
		private PortfolioDataOneDaySS m_Portfolio;
		private PortfolioDataOneDaySS m_Benchmark;
		private ArrayList m_AdditionalBenchmarks;
		private ArrayList m_AdditionalPortfolioBenchmarks;
		private SortBy sb1;
		private SortBy sb2;
		private GroupBy m_GroupBy;
		private bool m_Disaggregated;
		/// <summary>
		/// Static, so every instance shares them. Fill sets both before each fill path, and Map,
		/// FillArrays and AddDisaggregation index into the type list, so index 0 must be the stock
		/// type whose tickers form the sector rows.
		/// </summary>
		private static TypeDescr[] m_AssetTypeDescr;
		private static TickerData.PORTFOLIO_ITEMS m_AssetGroupingItem = TickerData.PORTFOLIO_ITEMS.TICKER_TYPE;
		/// <summary>
		/// -1 switches the weight threshold off. Fill resets it on every run and only the ACGRXS
		/// path with the first BaseReport branch sets it to 0; it is passed to
		/// GetDiaggrGroupTickers and, as the test value &gt;= 0, to the aggregate calculations in
		/// Map.
		/// </summary>
		private double m_dStockWeightThreshold = -1;
		private BordersTable m_BordersTable;
		/// <summary>
		/// Calculation type of the last AddSector call; ExtendRow reuses it when it writes a
		/// collapsed group's tickers again.
		/// </summary>
		private PortfolioDataOneDaySS.CALCULATION_TYPE m_CalcType;
		/// <summary>
		/// One comparer instance serves every SortRange call made by Sort.
		/// </summary>
		private static TableComparer m_TableComparer = new TableComparer();

		/// <summary>
		/// m_Sheet is captured only after InitializeComponent has built the spread, so it refers to
		/// the designer's sheet; BordersTable needs the spread, so it is created last.
		/// </summary>
		public ReportTableSS() {
			InitializeComponent();
			fpReportExt.ColumnSplitBoxPolicy = SplitBoxPolicy.Always;
			fpReportExt.RowSplitBoxPolicy = SplitBoxPolicy.Always;
			fpReportExt.ActiveSheet.SetActiveCell(2, 2);
			m_Sheet = fpReportExt.ActiveSheet;
			m_BordersTable = new BordersTable(fpReportExt);
		}

		private Constants.RIGHT_LIMITATIONS m_Limitations;
		/// <summary>
		/// Bit flags: a set bit hides or blocks the matching feature. ContextMenuVisible and
		/// AddTearSheetPrintsAndPeatchBooks test the bits, so this must be set before Init runs.
		/// </summary>
		public Constants.RIGHT_LIMITATIONS Limitations {
			set {
				m_Limitations = value;
			}
		}

		StringCollection m_PrintLANSAROPitchBook;

		public StringCollection PrintLANSAROPitchBook { 
			set { 
				m_PrintLANSAROPitchBook = value;
			}
		}


		/// <summary>
		/// Rebuilds two submenus: one item per top-level file with the repdef extension in sDir,
		/// and one item per string in the pitch-book collection. Both submenus keep their earlier
		/// items when the COMPANY_REPORT bit is set or the folder is missing, because the method
		/// returns before clearing them. Any exception is swallowed and leaves the menus partly
		/// built.
		/// </summary>
		private void AddTearSheetPrintsAndPeatchBooks(string sDir) {
			try {

				if ((m_Limitations & Constants.RIGHT_LIMITATIONS.COMPANY_REPORT) != 0)
					return;

				if (!System.IO.Directory.Exists(sDir))
					return;

				ToolStripMenuItem it;
				string stPatt = "repdef";
				string [] directFiles = System.IO.Directory.GetFiles(sDir, "*." + stPatt, System.IO.SearchOption.TopDirectoryOnly);
				string name;
				// Length of the dot plus the extension (7). It is cut from the end of the file
				// name, so "Growth.repdef" gives the menu text "Growth".
				int nLen = 1 + stPatt.Length;
				int nReport = 0;

				tearSheetPrintsToolStripMenuItem.DropDownItems.Clear();
				printLANSAROPitchBookMenuItem.DropDownItems.Clear();

				foreach (string filePath in directFiles) {
					name = System.IO.Path.GetFileName(filePath);
					name = name.Substring(0, name.Length - nLen);
					nReport++;

					it = new ToolStripMenuItem();
					it.Name = "Report" + nReport.ToString();
					it.Size = new System.Drawing.Size(196, 22);
					it.Text = name;
					it.BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
					it.Click += new EventHandler(tearSheetPrints_Click);
					tearSheetPrintsToolStripMenuItem.DropDownItems.Add(it);
				}

				// Items come from the collection set through the pitch-book property. A null
				// collection adds nothing, and ContextMenuVisible then hides the submenu.
				if (m_PrintLANSAROPitchBook != null) {
					for (int i = 0; i < m_PrintLANSAROPitchBook.Count; i++) {
						it = new ToolStripMenuItem();
						it.Name = "PrintLANSAROPitchBook" + i.ToString();
						it.Size = new System.Drawing.Size(196, 22);
						it.Text = m_PrintLANSAROPitchBook[i];
						it.BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
						it.Click += new EventHandler(printLANSAROPitchBookMenu_Click);
						printLANSAROPitchBookMenuItem.DropDownItems.Add(it);
					}
				}

			}
			catch {
			
			}

		}


		private FarPoint.Win.Spread.SheetView m_Sheet;
		public FarPoint.Win.Spread.SheetView ReportSheet {
			get {
				return m_Sheet;
			}
		}


		/// <summary>
		/// sender.ToString() on a ToolStripMenuItem returns its Text, so the service string becomes
		/// "Print_" plus the report file name; ToRoman forwards it with the right-clicked ticker.
		/// </summary>
		private void tearSheetPrints_Click(object sender, EventArgs e) {
			ToRoman("Print_" + sender.ToString());
		}	 
		
		private void printLANSAROPitchBookMenu_Click(object sender, EventArgs e) {
			ToRoman("PitchBook_" + sender.ToString());
		}	 

		/// <summary>
		/// Each menu item is shown only when the right-clicked row carries a ticker key
		/// (bTickerKnown) and its limitation bit is clear. Tear-sheet prints also need at least one
		/// discovered report file, and pitch books need a non-empty collection.
		/// </summary>
		private void ContextMenuVisible(bool bTickerKnown) {

			uint nLimit = (uint) m_Limitations;

			tearSheetPrintsToolStripMenuItem.Visible = bTickerKnown && ((nLimit & ((uint)Constants.RIGHT_LIMITATIONS.TEER_SHEET_PRINT)) == 0) && tearSheetPrintsToolStripMenuItem.DropDownItems.Count > 0;
			printLANSAROPitchBookMenuItem.Visible = bTickerKnown && (m_PrintLANSAROPitchBook != null && m_PrintLANSAROPitchBook.Count > 0);
			
			companyAnalysistSeparator.Visible = bTickerKnown && ((nLimit & ((uint)Constants.RIGHT_LIMITATIONS.COMPANY_ANALYSYS)) == 0);
			companyAnalysistToolStripMenuItem.Visible = bTickerKnown && ((nLimit & ((uint)Constants.RIGHT_LIMITATIONS.COMPANY_ANALYSYS)) == 0);
			
			consensusForecastToolStripMenuItem.Visible = bTickerKnown && ((nLimit & ((uint)Constants.RIGHT_LIMITATIONS.CONSENSUS_FORECAST)) == 0);
			comparativeForecastsToolStripMenuItem.Visible = bTickerKnown && ((nLimit & ((uint)Constants.RIGHT_LIMITATIONS.COMPARATIVE_FORECAST)) == 0);
			productForecastsToolStripMenuItem.Visible = bTickerKnown && ((nLimit & ((uint)Constants.RIGHT_LIMITATIONS.PRODUCT_FORECAST)) == 0);
			// The Models submenu and its separator stay visible while at least one of the three
			// forecast bits is clear, so the submenu disappears only when all three entries are
			// hidden.
			modelsSeparator.Visible = bTickerKnown && ((((nLimit & ((uint)Constants.RIGHT_LIMITATIONS.CONSENSUS_FORECAST)) == 0)) || (((nLimit & ((uint)Constants.RIGHT_LIMITATIONS.COMPARATIVE_FORECAST)) == 0)) || (((nLimit & ((uint)Constants.RIGHT_LIMITATIONS.PRODUCT_FORECAST)) == 0)));
			modelsToolStripMenuItem.Visible = bTickerKnown && ((((nLimit & ((uint)Constants.RIGHT_LIMITATIONS.CONSENSUS_FORECAST)) == 0)) || (((nLimit & ((uint)Constants.RIGHT_LIMITATIONS.COMPARATIVE_FORECAST)) == 0)) || (((nLimit & ((uint)Constants.RIGHT_LIMITATIONS.PRODUCT_FORECAST)) == 0)));

			// Research digest reports are hidden whatever the rights are.
			researchDigestReportsToolStripMenuItem.Visible = false;

			researchDeliveryMenuItem.Visible = bTickerKnown && ((nLimit & ((uint)Constants.RIGHT_LIMITATIONS.RESEARCH_DELIVERY)) == 0);
			dorveraIndependentResearchSeparator.Visible = bTickerKnown && ((nLimit & ((uint)Constants.RIGHT_LIMITATIONS.DORVERA_INDEPENDENT_RESEARCH)) == 0);
			dorveraIndependentResearchToolStripMenuItem.Visible = bTickerKnown && ((nLimit & ((uint)Constants.RIGHT_LIMITATIONS.DORVERA_INDEPENDENT_RESEARCH)) == 0);
	
		}

		/// <summary>
		/// Write-only: shows or hides the Suppress/Show Charts menu item; the chart state itself
		/// belongs to the host.
		/// </summary>
		public bool ShowSuppressCharts {

			set {
				suppressCharts.Visible = value;
			}
		}

		/// <summary>
		/// Returns false without touching the sheet until the public Init has supplied table
		/// settings and a portfolio. The grouped branches are separate ifs rather than else-ifs:
		/// the AC and ACGRXS branches reassign m_GroupBy, and every later test sees the new value,
		/// which also persists for WriteItems, Map and later fills. The return value is the result
		/// of the last fill path that ran.
		/// </summary>
		public bool Fill() {
			if(m_Table == null || m_Portfolio == null)
				return false;

			((System.ComponentModel.ISupportInitialize)fpReportExt).BeginInit();
			((System.ComponentModel.ISupportInitialize)m_Sheet).BeginInit();
			this.SuspendLayout();

			bool bResult = false;
			// Reset on every fill so that only the ACGRXS path below turns the weight threshold
			// on.
			m_dStockWeightThreshold = -1;
			// BeginInit and SuspendLayout above batch the many row inserts; each is paired with
			// EndInit and ResumeLayout further down.
			if(m_GroupByReport) {
				if(m_GroupBy.DorveraSectors) {
					m_AssetTypeDescr = GroupBy.DORVERA_TYPES;
					m_AssetGroupingItem = TickerData.PORTFOLIO_ITEMS.TICKER_TYPE;
					bResult = FillStockSectors();
				}
				if(m_GroupBy == GroupBy.STC) {
					m_AssetTypeDescr = GroupBy.ADV27_TYPES;
					m_AssetGroupingItem = TickerData.PORTFOLIO_ITEMS.SEC_TYPE_CODE;
					bResult = FillAdv27();
				}
				if(m_GroupBy == GroupBy.AC) {
					if (BaseReport.IsAnyAxys()) {
						m_AssetTypeDescr = GroupBy.ADV7_TYPES;
						m_AssetGroupingItem = TickerData.PORTFOLIO_ITEMS.SEC_TYPE_CODE;
						bResult = FillAdv7(false);
					}
					else {
						// Not axys
						m_GroupBy = GroupBy.SB_VERLESS3;
						// Without the BaseReport condition, AC is rewritten to SB_VERLESS3 and
						// filled as one group per asset type, with tickers taken by TICKER_TYPE.
						m_AssetTypeDescr = GroupBy.DORVERA_TYPES;
						m_AssetGroupingItem = TickerData.PORTFOLIO_ITEMS.TICKER_TYPE;
						bResult = FillGroupAC();
					}
				}
				// First branch: stock sector rows are filled first with a weight threshold of 0,
				// then both holdings are reclassified, then the asset-class groups are written
				// with the first type labelled OTHER. The reclassification sits between the two
				// passes, so only the second pass works on the reclassified data.
				if(m_GroupBy.IsACGRXS()) {
					if (BaseReport.IsAnyAxys()) {
						m_dStockWeightThreshold = 0;
						m_AssetTypeDescr = GroupBy.DORVERA_TYPES;
						m_AssetGroupingItem = TickerData.PORTFOLIO_ITEMS.TICKER_TYPE;
						bResult = FillStockSectors();
						// The benchmark is optional throughout this class, hence the null check
						// before reclassifying it.
						m_Portfolio.ReClassificate();
						if (m_Benchmark != null)
							m_Benchmark.ReClassificate();
						m_AssetTypeDescr = GroupBy.ADV7_TYPES;
						m_AssetGroupingItem = TickerData.PORTFOLIO_ITEMS.SEC_TYPE_CODE;
						bResult = FillAdv7(true);
					}
					else {

						// Fallback mapping: ACGS becomes SB_VERLESS3, ACRS becomes SBR and any
						// other ACGRXS grouping becomes SBX; then stock sectors are followed by
						// the other asset types.
						if (m_GroupBy == GroupBy.ACGS)
							m_GroupBy = GroupBy.SB_VERLESS3;
						else if (m_GroupBy == GroupBy.ACRS)
							m_GroupBy = GroupBy.SBR;
						else
							m_GroupBy = GroupBy.SBX;

						m_AssetTypeDescr = GroupBy.DORVERA_TYPES;
						m_AssetGroupingItem = TickerData.PORTFOLIO_ITEMS.TICKER_TYPE;
						bResult = FillGroupACGS();
					}
				}
			}
			else {
				// Flat mode always groups tickers by TICKER_TYPE; the top/all flag then chooses a
				// ranked list or the review of all holdings.
				m_AssetTypeDescr = GroupBy.DORVERA_TYPES;
				m_AssetGroupingItem = TickerData.PORTFOLIO_ITEMS.TICKER_TYPE;
				if(SnapShotReport.IsTopOrAll) {
					bResult = FillTopAll();		
				} else {
					bResult = FillReview();
				}
			}

			// Total rows are appended after the body at the current cursor. For top/all lists the
			// Avg/Total row comes first, otherwise last.
			TotalStat(SnapShotReport.IsTopOrAll);

			if(m_Table.TableGridlines)
				m_BordersTable.RemoveRestoreGridLines(false);
		

			// The shortcut to the totals is offered only when the sheet has more than 30 rows.
			this.goToTotalStatisticsToolStripMenuItem.Visible = m_Sheet.RowCount > 30;

			SetHightLightes();

			((System.ComponentModel.ISupportInitialize)fpReportExt).EndInit();
			((System.ComponentModel.ISupportInitialize)m_Sheet).EndInit();
			this.ResumeLayout(false);

			// Widths are adjusted after EndInit so that preferred widths are measured on the
			// finished content.
			AdjustWidth(false);

			// Each row's height is reset to its preferred height so that wrapped header or label
			// text is fully shown.
			for (int ii = 0; ii < m_Sheet.RowCount; ii++) {
				m_Sheet.Rows[ii].Height = m_Sheet.Rows[ii].GetPreferredHeight();
			}

			return bResult;
		}

		/// <summary>
		/// Columns whose SnapShotColumn defines its own report width are left alone. In expand mode
		/// a column narrower than its preferred width is widened to it, and one more than 30 wider
		/// is shrunk to the preferred width plus 15: width 120 with preferred 80 becomes 95, while
		/// width 100 with preferred 80 stays.
		/// </summary>
		private void AdjustWidth(bool bColapse) {
			float ww, nPreferredWidth, nTmp;
			SnapShotColumn sptg;
			bool bHasChanges = false;
			for (int ii = 0; ii < m_Sheet.ColumnCount; ii++) {
				sptg = (SnapShotColumn)m_Sheet.Columns[ii].Tag;
				if (sptg == null || !sptg.HasReportWidth) {
					ww = m_Sheet.Columns[ii].Width;
					nPreferredWidth = m_Sheet.Columns[ii].GetPreferredWidth();
					// In collapse mode the branch only records whether any column differs from its
					// preferred width; the column width is not assigned here, and the flag only
					// decides whether page breaks are redrawn.
					if (bColapse) {
            if (ww != nPreferredWidth) {
               ww = nPreferredWidth;
               bHasChanges = true;
            }
					} else {
						if (ww < nPreferredWidth) {
							m_Sheet.Columns[ii].Width = nPreferredWidth;
							bHasChanges = true;
            } else if (ww > nPreferredWidth + 30) {
               nTmp = nPreferredWidth + 15;
               m_Sheet.Columns[ii].Width = nTmp;
               bHasChanges = true;
            }
					}
				}
			}
			// PageBreak does nothing unless Page Break Preview is checked.
			if (bHasChanges)
				PageBreak();
		}

		/// <summary>
		/// Sum of the widths of the visible columns, truncated to int; hidden columns created by
		/// Init do not count.
		/// </summary>
		public int GetWidth() {
			float w = 0;
			for (int colInde = 0; colInde < m_Sheet.ColumnCount; colInde++) {
				if (m_Sheet.Columns[colInde].Visible) {
					w += m_Sheet.Columns[colInde].Width;
				}
			}
			return (int)w;
		}

		/// <summary>
		/// The ledger setting is passed negated, so the helper receives true when ledger highlights
		/// are off.
		/// </summary>
		private void SetHightLightes() {
			m_BordersTable.SetHightLightes(!m_Table.LedgerHighlights);
		}

		/// <summary>
		/// One group per asset type, with no sector split; FillNotStockGroup adds nothing for a
		/// type without tickers.
		/// </summary>
		private bool FillGroupAC() {

			for (int ii = 0; ii < m_AssetTypeDescr.Length; ii++) {
			  FillNotStockGroup(m_AssetTypeDescr[ii]);
			}
			
			return true;

		}	   

		/// <summary>
		/// The stock type at index 0 is written as sector rows by FillStockSectors, so the loop
		/// starts at 1 to avoid repeating it as a single group.
		/// </summary>
		private bool FillGroupACGS() {
			FillStockSectors();
			for (int ii = 1; ii < m_AssetTypeDescr.Length; ii++) {
				FillNotStockGroup(m_AssetTypeDescr[ii]);
			}

			return true;
		}

		private bool FillAdv27() {
			for (int ii = 0; ii < m_AssetTypeDescr.Length; ii++) {
				FillAdv27Group(m_AssetTypeDescr[ii]);
			}
			return true;
		}

		/// <summary>
		/// With bOther, only the first type's group is titled "OTHER ..." and keeps its placeholder
		/// statistics instead of the type totals.
		/// </summary>
		private bool FillAdv7(bool	bOther) {
			for (int ii = 0; ii < m_AssetTypeDescr.Length; ii++) {
				if (bOther && ii == 0)
					FillAdv7Group(m_AssetTypeDescr[ii], true);
				else
					FillAdv7Group(m_AssetTypeDescr[ii], false);
			}
			return true;
		}

		/// <summary>
		/// Writes one group per stock group of the portfolio. The map key is split by
		/// BaseReport.FromKey into a code and a display name, and the code looks up the HARMONIC
		/// statistic row and the SUM totals of both holdings.
		/// </summary>
		private bool FillStockGroup(TypeDescr tdStock) {

			if(m_Table == null || m_Portfolio == null)
				return false;

            // Arrays can be null
            System.Collections.SortedList portfStocksGroups = m_Portfolio.GetAllStocksGroups(true);
            System.Collections.SortedList portfGroupsStat = m_Portfolio.GetAllGroupStatistics(tdStock.Name, "HARMONIC");
            System.Collections.SortedList portfGroupsTotal = m_Portfolio.GetAllGroupStatistics(tdStock.Name, "SUM");
			System.Collections.SortedList benchGroupsStat = null;
			System.Collections.SortedList benchGroupsTotal = null;
			if(m_Benchmark != null) {
				benchGroupsStat  = m_Benchmark.GetAllGroupStatistics(tdStock.Name, "HARMONIC");
				benchGroupsTotal = m_Benchmark.GetAllGroupStatistics(tdStock.Name, "SUM");
			}

			if(portfStocksGroups != null) {
				// Fill each sector
				string sGroupCode;
				string sGroupName;
				ArrayList alTickersData;
				string[] alPortfGroupStat = null;
				string[] alBenchGroupsStat = null;
				string[] alPortfGroupsTotal = null;
				string[] alBenchGroupsTotal = null;

				foreach(DictionaryEntry entry in portfStocksGroups) {
					// Group keys combine a code and a name; the code is what indexes the
					// statistics maps.
					BaseReport.FromKey(entry.Key.ToString(), out sGroupCode, out sGroupName);
					alTickersData = (ArrayList)entry.Value;
					if(portfGroupsStat != null && portfGroupsStat.Contains(sGroupCode))
						alPortfGroupStat = (string[]) portfGroupsStat[sGroupCode];
					else
						alPortfGroupStat = null;
					if(portfGroupsTotal != null && portfGroupsTotal.Contains(sGroupCode))
						alPortfGroupsTotal = (string[]) portfGroupsTotal[sGroupCode];
					else
						alPortfGroupsTotal = null;

					// Benchmark statistics are looked up only when the benchmark has a statistics
					// map; otherwise the arrays keep their previous value, which starts as null.
					if(m_Benchmark != null && benchGroupsStat != null) {
						if(benchGroupsStat != null && benchGroupsStat.Contains(sGroupCode))
							alBenchGroupsStat = (string[]) benchGroupsStat[sGroupCode];
						else
							alBenchGroupsStat = null;
						if(benchGroupsTotal != null && benchGroupsTotal.Contains(sGroupCode))
							alBenchGroupsTotal = (string[]) benchGroupsTotal[sGroupCode];
						else
							alBenchGroupsTotal = null;
					}

					// Slot 2 of a statistic array is the row label; it is written into the array
					// held by the statistics map, and arrays of length 2 or less are left
					// unlabelled.
					if(alPortfGroupStat != null && alPortfGroupStat.Length > 2)
						alPortfGroupStat[2] = "Portfolio";
					if(m_Benchmark != null && alBenchGroupsStat != null && alBenchGroupsStat.Length > 2)
						alBenchGroupsStat[2] = "Benchmark";

					AddSector(sGroupCode, sGroupName, alTickersData, alPortfGroupStat, alBenchGroupsStat, alPortfGroupsTotal, alBenchGroupsTotal, tdStock.Name, PortfolioDataOneDaySS.CALCULATION_TYPE.PORT_AVG_TOTAL);

				}
			}

			return true;

		}

		/// <summary>
		/// Iterates the sectors from BaseReport.GetSectorsByName, where each key is the display
		/// name and each value the sector code. For each sector FillArrays collects the tickers and
		/// statistics per asset type into buffers reused across sectors; disaggregated reports then
		/// get one block per type through AddDisaggregation, others one stock-only group through
		/// AddSector. Returns false when there are no sectors.
		/// </summary>
		private bool FillStockSectors() {
			if(m_Table == null || m_Portfolio == null)
				return false;

			System.Collections.SortedList portfSectors = BaseReport.GetSectorsByName(null);

			if(portfSectors == null)
			   return false;

			// Grooup Totals
			
			int   nTypeDescrLen = m_Disaggregated ? m_AssetTypeDescr.Length  : 1;
			// Without disaggregation only one slot is used, so only stock statistics are loaded;
			// with it, one slot per asset type.
			var allPortfolioStocksGroups = new System.Collections.SortedList[nTypeDescrLen];
			var allPortfGroupsStat = new System.Collections.SortedList[nTypeDescrLen];

			System.Collections.SortedList allBenchGroupsStat = null;
			System.Collections.SortedList allPortfGroupsTotal = null;
			System.Collections.SortedList allBenchGroupsTotal = null;

			System.Collections.ArrayList alTypeStatData = new System.Collections.ArrayList();
			System.Collections.ArrayList alTypeTotalData = new System.Collections.ArrayList();
			var alTickerData = new System.Collections.ArrayList[nTypeDescrLen];
			string[] alBenchGrStatData = null;
			string[] alPortfGroupsTotal = null;
			string[] alBenchGroupsTotal = null;

			// The first type descriptor is the stock type, whose statistics feed the sector rows.
			TypeDescr tdesc = m_AssetTypeDescr[0];
			
			// Data
			for (int i = 0; i < nTypeDescrLen; i++)
				allPortfGroupsStat[i] = null;
			// Stocks
			allPortfolioStocksGroups[0] = m_Portfolio.GetAllStocksGroups(true); 
			// HARMONIC gives the stock statistic row and SUM the totals; the other types are read
			// below with the DISAGG statistic.
			allPortfGroupsStat[0]  = m_Portfolio.GetAllGroupStatistics(tdesc.Name, "HARMONIC");
			allPortfGroupsTotal = m_Portfolio.GetAllGroupStatistics(tdesc.Name, "SUM");
			// Other 	
			for (int i = 1; i < nTypeDescrLen; i++)
				allPortfGroupsStat[i] = m_Portfolio.GetAllGroupStatistics(m_AssetTypeDescr[i].Name, "DISAGG");

			// Benchmark maps stay null without a benchmark, and FillArrays then leaves the
			// benchmark arrays untouched.
			if(m_Benchmark != null) {
				allBenchGroupsStat  = m_Benchmark.GetAllGroupStatistics(tdesc.Name, "HARMONIC");
				allBenchGroupsTotal = m_Benchmark.GetAllGroupStatistics(tdesc.Name, "SUM");
			}

			// Fill each sector
			string sGroupCode;
			string sGroupName;

			foreach (System.Collections.DictionaryEntry entry in portfSectors) {
					
				// Here the value is the sector code and the key the name; WriteItems reads
				// GetSectors the other way round.
				sGroupCode = entry.Value.ToString();
				sGroupName = entry.Key.ToString();
				FillArrays(sGroupCode, m_Disaggregated, m_AssetTypeDescr, m_AssetGroupingItem, ref allPortfolioStocksGroups, ref allPortfGroupsStat, ref allBenchGroupsStat, ref allPortfGroupsTotal, ref allBenchGroupsTotal, ref alTypeStatData, ref alTypeTotalData, ref alTickerData, ref alBenchGrStatData, ref alPortfGroupsTotal, ref alBenchGroupsTotal);

				// In the disaggregated case the statistics lists are passed whole; otherwise only
				// index 0, the stock entry, is used.
				if (m_Disaggregated) {
					AddDisaggregation(sGroupCode, sGroupName, alTickerData, alTypeStatData, alTypeTotalData, alBenchGrStatData, alBenchGroupsTotal);
				}
				else {
					AddSector(sGroupCode, sGroupName, alTickerData[0], (string[])alTypeStatData[0], alBenchGrStatData, alPortfGroupsTotal, alBenchGroupsTotal, tdesc.Name, PortfolioDataOneDaySS.CALCULATION_TYPE.DISAGG);
				}
			}
			return true;
		}

		/// <summary>
		/// Refills the shared buffers for one sector. The previous call's ticker lists are emptied
		/// with Clear and their slots nulled; Clear acts on the list objects themselves, which for
		/// slot 0 are the lists stored in the stock-group map. Index i of alTypeStatData and
		/// alTypeTotalData always matches type index i, because a missing type still adds null
		/// entries. Statistic labels are written into the arrays held by the maps, not into copies.
		/// </summary>
		private void FillArrays(string sGroupCode, bool bDisaggregated, TypeDescr[]   aAssetTypeDescr, TickerData.PORTFOLIO_ITEMS nAssetGroupingItem,
            ref System.Collections.SortedList[] AllPortfolioStocksGroups, ref System.Collections.SortedList[] AllPortfGroupsStat, ref System.Collections.SortedList AllBenchGroupsStat,
            ref System.Collections.SortedList AllPortfGroupsTotal, ref System.Collections.SortedList AllBenchGroupsTotal,
            ref ArrayList alTypeStatData, ref ArrayList alTypeTotalData, ref ArrayList [] alTickerData, ref string[]	alBenchGrStatData,
            ref string[] alPortfGroupsTotal, ref string[] alBenchGroupsTotal) {
			// Must match the length the caller used for its arrays: the full type count when
			// disaggregated, else 1.
			int nTypeDescrLen = bDisaggregated ? aAssetTypeDescr.Length : 1;

			ArrayList alTickers = null;
			string[] alTmp;
			string sTicker;
			// Clearing before refilling stops tickers of the previous sector from appearing under
			// this one.
			for (int i = 0; i < nTypeDescrLen; i++) {
				alTickers = alTickerData[i];
				if (alTickers != null)
					alTickers.Clear();
				alTickerData[i] = null;
			}
			// Both lists are rebuilt in type order, so they must start empty.
			alTypeStatData.Clear();
			alTypeTotalData.Clear();

			// Only Stocks have tickers - alway first 
			sTicker = BaseReport.ToKey(GroupBy.DORVERA_STOCK, sGroupCode);
			// Stock tickers are keyed by BaseReport.ToKey(stock type, sector code), the same key
			// form FromKey splits.
			if (AllPortfolioStocksGroups[0] != null && AllPortfolioStocksGroups[0].ContainsKey(sTicker)) {
				alTickerData[0] = (ArrayList)AllPortfolioStocksGroups[0][sTicker];
				// Stat
				if (AllPortfGroupsStat[0] != null && AllPortfGroupsStat[0].Contains(sGroupCode))
					alTmp = (string[])AllPortfGroupsStat[0][sGroupCode];
				else
					alTmp = null;
				if (AllPortfGroupsTotal != null && AllPortfGroupsTotal.Contains(sGroupCode))
					alPortfGroupsTotal = (string[])AllPortfGroupsTotal[sGroupCode];
				else
					alPortfGroupsTotal = null;

				// Label depends on layout: "Equity" inside a disaggregated block, "Portfolio
				// Equity" for a single sector group.
				if (alTmp != null && alTmp.Length > 2) {
					if (bDisaggregated)
						alTmp[2] = "Equity";
					else
						alTmp[2] = "Portfolio Equity";
				}
				alTypeStatData.Add(alTmp);
				alTypeTotalData.Add(alPortfGroupsTotal);
			}
			else {
				// A sector without stock tickers still gets a labelled blank statistic row at
				// index 0, so the stock position is never missing.
				if (!bDisaggregated)
					alTypeStatData.Add(new string[] { "", "", "Portfolio Equity" });
				else 
					alTypeStatData.Add(new string[] { "", "", "Equity" });
				alTypeTotalData.Add(null);
			}

			// Rest of types - only statistics is cureent group
			for (int i = 1; i < nTypeDescrLen; i++) {
				// A non-stock type appears in a sector only if its DISAGG statistics include that
				// sector code; its tickers are then fetched by sector, with the weight threshold
				// applied.
				if (AllPortfGroupsStat[i] != null && AllPortfGroupsStat[i].Contains(sGroupCode)) {
					alTickerData[i] = m_Portfolio.GetDiaggrGroupTickers(aAssetTypeDescr[i], nAssetGroupingItem, sGroupCode, m_dStockWeightThreshold);
					alTmp = (string[])AllPortfGroupsStat[i][sGroupCode];
					if (alTmp != null && alTmp.Length > 2) {
						alTmp[2] = aAssetTypeDescr[i].FullName + " Equity";
					}
					alTypeStatData.Add(alTmp);
					alTypeTotalData.Add(null);  // Not yet
				}
				else {
					alTypeStatData.Add(null);
					alTypeTotalData.Add(null);  // Not yet
				}
			}

			// A sector missing from the benchmark map gets a blank three-slot array, so a labelled
			// benchmark row can still be shown.
			if (m_Benchmark != null && AllBenchGroupsStat != null) {
				if (AllBenchGroupsStat != null && AllBenchGroupsStat.Contains(sGroupCode))
					alBenchGrStatData = (string[])AllBenchGroupsStat[sGroupCode];
				else
					alBenchGrStatData = new string[] { "", "", "" };

				if (AllBenchGroupsTotal != null && AllBenchGroupsTotal.Contains(sGroupCode))
					alBenchGroupsTotal = (string[])AllBenchGroupsTotal[sGroupCode];
				else
					alBenchGroupsTotal = null;
			}
			// The label is applied to whichever benchmark array is current, including a blank one.
			if (m_Benchmark != null) {
				if (alBenchGrStatData != null && alBenchGrStatData.Length > 2) {
					alBenchGrStatData[2] = "Benchmark Equity";
				}
			}
		}						 

		/// <summary>
		/// Writes a tab-separated dump to sFile, replacing any existing file, in up to three
		/// sections: the input items the portfolio holds per ticker, the values of the extractable
		/// portfolio-item columns per ticker, and for sector groupings the weight, over/under and
		/// benchmark-weight items per sector and ticker. Every exception is swallowed, so a failure
		/// can leave a partial file and no message.
		/// </summary>
		public void WriteItems(string sFile) {

			string stmp = "Ticker";

		    // The threshold-for-allocation flag passed to GetPortfolioItem is true only for ACGRXS
		    // groupings.
		    bool bThresholdForAllocation = m_GroupBy.IsACGRXS();

            System.Collections.ArrayList pi = new System.Collections.ArrayList();
			System.Collections.ArrayList tbi = ColumnsPortfolioItems();
			System.Collections.SortedList tickerData = m_Portfolio.AllPortfolioTickers;
			string sTicker;
			TickerData tic;
	   
			System.Collections.ArrayList alGroupItems = new System.Collections.ArrayList();
			alGroupItems.Add(TickerData.PORTFOLIO_ITEMS.WEIGHT_ITEM);
			alGroupItems.Add(TickerData.PORTFOLIO_ITEMS.OVER_UNDER_BENCHMARK_ITEM);	 
			alGroupItems.Add(TickerData.PORTFOLIO_ITEMS.BENCHMARK_WEIGHT_ITEM);
	   
			try {
				// false opens the writer in overwrite mode, and the using block closes the file
				// even when an exception escapes.
				using(System.IO.StreamWriter fi = new System.IO.StreamWriter(sFile, false)) {	  // No append
					// Header
					fi.WriteLine("/Input Portfolio Items");
					foreach(TickerData.PORTFOLIO_ITEMS nn in TickerData.ALL_PORT_ITEMS) {
						// Only items the portfolio actually holds become columns; the second
						// argument is true only for the price item.
						if(m_Portfolio.IsHasInputItem(nn, nn == TickerData.PORTFOLIO_ITEMS.PRICE_ITEM))
							pi.Add(nn); 		 
					}
					foreach(TickerData.PORTFOLIO_ITEMS ii in pi) {
						stmp += "\t" + ii.ToString();
					}
					fi.WriteLine(stmp);

					foreach(DictionaryEntry aa in tickerData) {
						tic = (TickerData)aa.Value;
						stmp = aa.Key.ToString();
						// A ticker without portfolio items still gets a line holding only its key,
						// so this section has one line per ticker.
						if(tic.TickerPorfolioItems != null) {
							foreach(TickerData.PORTFOLIO_ITEMS ii in pi) {
								stmp += "\t" + tic.GetInputValue(ii);
							}
						}
						fi.WriteLine(stmp);
					}

					// The item numbers come from ColumnsPortfolioItems, so this section mirrors
					// the report's extractable columns in column order.
					fi.WriteLine("/Table Portfolio Items");
					stmp = "Ticker";
					foreach(TickerData.PORTFOLIO_ITEMS ii in tbi) {
						stmp += "\t" + ii.ToString();
					}
					fi.WriteLine(stmp);
					foreach(DictionaryEntry aa in tickerData) {
						tic = (TickerData)aa.Value;
						sTicker = aa.Key.ToString();
						stmp = sTicker;
						foreach(TickerData.PORTFOLIO_ITEMS ii in tbi) {
							// The sector grouping flag decides DISAGG or PORT_AVG_TOTAL, and each
							// ticker's own group is passed as its sector.
							stmp += "\t" + m_Portfolio.GetPortfolioItem(sTicker, (int)ii, m_Benchmark,
								m_GroupBy.DorveraSectors ? PortfolioDataOneDaySS.CALCULATION_TYPE.DISAGG : PortfolioDataOneDaySS.CALCULATION_TYPE.PORT_AVG_TOTAL, tic.Group, true, bThresholdForAllocation);
						}
						fi.WriteLine(stmp);
					}

					// The per-sector section is written only for Dorvera sector grouping, or
					// ACGRXS on Axys.
					if(m_GroupByReport && (m_GroupBy.DorveraSectors || (m_GroupBy.IsACGRXS() && BaseReport.IsAnyAxys()))) {
						// disaggregation
						System.Collections.SortedList portfSectors = BaseReport.GetSectors;
						if(portfSectors != null) {
							fi.WriteLine("/Disagg Weight Items");
							stmp = "Sector\tTicker";
							foreach(TickerData.PORTFOLIO_ITEMS ii in alGroupItems) {
								stmp += "\t" + ii.ToString();
							}
							fi.WriteLine(stmp);


							// This section always uses the full TICKER_TYPE type list in
							// disaggregated mode, whatever m_Disaggregated is, so tickers of every
							// asset type are written.
							int   nTypeDescrLen = GroupBy.DORVERA_TYPES.Length;

							var allPortfolioStocksGroups = new System.Collections.SortedList[nTypeDescrLen];
							var allPortfGroupsStat = new System.Collections.SortedList[nTypeDescrLen];
							System.Collections.SortedList allPortfGroupsTotal = null;
							System.Collections.SortedList allBenchGroupsStat = null;
							System.Collections.SortedList allBenchGroupsTotal = null;


							System.Collections.ArrayList alTypeStatData = new System.Collections.ArrayList();
							System.Collections.ArrayList alTypeTotalData = new System.Collections.ArrayList();
							var alTickerData = new System.Collections.ArrayList[nTypeDescrLen];
							string[] alBenchGrStatData = null;
							string[] alPortfGroupsTotal = null;
							string[] alBenchGroupsTotal = null;
							TypeDescr tdesc = GroupBy.DORVERA_TYPES[0];

							{		  // Data
								// Disaggregation - load all
								for(int i = 0; i < nTypeDescrLen; i++)
									allPortfGroupsStat[i] = null;
								// Stocks
								allPortfolioStocksGroups[0] = m_Portfolio.GetAllStocksGroups(true);
								allPortfGroupsStat[0] = m_Portfolio.GetAllGroupStatistics(tdesc.Name, "HARMONIC");
								allPortfGroupsTotal = m_Portfolio.GetAllGroupStatistics(tdesc.Name, "SUM");
								// Other 	
								for(int i = 1; i < nTypeDescrLen; i++)
									allPortfGroupsStat[i] = m_Portfolio.GetAllGroupStatistics(GroupBy.DORVERA_TYPES[i].Name, "DISAGG");


								if(m_Benchmark != null) {
									allBenchGroupsStat = m_Benchmark.GetAllGroupStatistics(tdesc.Name, "HARMONIC");
									allBenchGroupsTotal = m_Benchmark.GetAllGroupStatistics(tdesc.Name, "SUM");
								}
							}


							string sGroupCode;

							foreach (System.Collections.DictionaryEntry entry in portfSectors) {

								sGroupCode = entry.Key.ToString();

								// FillArrays refills the shared buffers for this sector; only the
								// ticker lists are read below.
								FillArrays(sGroupCode, true, GroupBy.DORVERA_TYPES, TickerData.PORTFOLIO_ITEMS.TICKER_TYPE, ref allPortfolioStocksGroups, ref allPortfGroupsStat, ref allBenchGroupsStat, ref allPortfGroupsTotal, ref allBenchGroupsTotal, ref alTypeStatData, ref alTypeTotalData, ref alTickerData, ref alBenchGrStatData, ref alPortfGroupsTotal, ref alBenchGroupsTotal);
								// A null slot means the type has no holdings in this sector and
								// writes nothing.
								for(int i = 0; i < alTickerData.Length; i++) {
									if(alTickerData[i] != null) {
										foreach(object tickerItem in alTickerData[i]) {
											sTicker = ((TickerData)tickerItem).Ticker;
											stmp = sGroupCode + "\t" + sTicker;
											foreach(TickerData.PORTFOLIO_ITEMS ii in alGroupItems) {
												stmp += "\t" + m_Portfolio.GetPortfolioItem(sTicker, (int)ii, m_Benchmark, PortfolioDataOneDaySS.CALCULATION_TYPE.DISAGG, sGroupCode, false, bThresholdForAllocation);
											}
											fi.WriteLine(stmp);
										}
									}
								}

							}
						}
					}
					fi.Flush();
				}
			}
			catch { }	   

		}

		/// <summary>
		/// Adds one group for a whole asset type, with no sector split. The benchmark statistic row
		/// is produced only when the benchmark exists and is not an index, with a blank labelled
		/// placeholder when its statistics are missing. Types without tickers are skipped here,
		/// before AddSector, so DisplayEmptySectors has no effect on them.
		/// </summary>
		private void FillNotStockGroup(TypeDescr tdesc) {

			if(m_Table == null || m_Portfolio == null)
				return;

			string[] BuffPortfolioStat = m_Portfolio.GetTotalStatisticsForAssetsType(tdesc, "HARMONIC");
			string[] BuffPortfolioTotal = m_Portfolio.GetTotalStatisticsForAssetsType(tdesc, "SUM");
			string[] BuffBenchmartStat = null;
			string[] BuffBenchmartTotal = null;

			// Index benchmarks contribute no per-type rows; their figures appear only in the
			// totals.
			if(m_Benchmark != null && !m_Benchmark.IsIndex()) {
				BuffBenchmartStat = m_Benchmark.GetTotalStatisticsForAssetsType(tdesc, "HARMONIC");
				BuffBenchmartTotal = m_Benchmark.GetTotalStatisticsForAssetsType(tdesc, "SUM");
				if(BuffBenchmartStat == null)
					BuffBenchmartStat = new string[] { "", "", "Benchmark" };
			}

			if (null != BuffPortfolioStat && BuffPortfolioStat.Length > 2) {
				BuffPortfolioStat[2] = "Portfolio";
			}
			if (m_Benchmark != null  && BuffBenchmartStat != null && BuffBenchmartStat.Length > 2) {
				BuffBenchmartStat[2] = "Benchmark";
			}

			ArrayList GroupData = m_Portfolio.GetAllTickers(tdesc, m_AssetGroupingItem);

			// Index portfolios get no ticker list, so none of their type groups is added.
			if (!m_Portfolio.IsIndex())
				GroupData = m_Portfolio.GetAllTickers(tdesc, m_AssetGroupingItem);
			else
				GroupData = null;

			if(BuffPortfolioStat == null)
				BuffPortfolioStat = new string[] { "", "", "Portfolio" };

			// An empty group code is passed, so Map works out the sector per row from the data.
			if (GroupData != null && GroupData.Count > 0)
				AddSector("", tdesc.FullName, GroupData, BuffPortfolioStat, BuffBenchmartStat, BuffPortfolioTotal, BuffBenchmartTotal, tdesc.Name, PortfolioDataOneDaySS.CALCULATION_TYPE.PORT_AVG_TOTAL);

		}

		/// <summary>
		/// Groups tickers by the grouping item (SEC_TYPE_CODE when Fill calls it). Only the type
		/// names "csus", "etus" and "mfus" load statistics, from the stock, ETF and fund totals;
		/// every other type keeps the placeholder arrays, so its statistic row shows only the
		/// label. The group code "ALL" is passed to AddSector.
		/// </summary>
		private void FillAdv27Group(TypeDescr tdesc) {

			if (m_Table == null || m_Portfolio == null)
				return;

			string[] BuffPortfolioStat = new string[] { "", "", "Portfolio" };
			string[] BuffPortfolioTotal = new string[] { "", "", "Portfolio" };


			string[] BuffBenchmartStat = null;
			string[] BuffBenchmartTotal = null;

			ArrayList GroupData = null;
			if (!m_Portfolio.IsIndex())
				GroupData = m_Portfolio.GetAllTickers(tdesc, m_AssetGroupingItem);
			else
				GroupData = null;

			// The fetched arrays replace the placeholders and may be null, in which case AddSector
			// writes no statistic row.
			if (tdesc.Name == "csus") {
				BuffPortfolioStat = m_Portfolio.GetTotalStatisticsForAssetsType(GroupBy.DORVERA_STOCK, "HARMONIC");
				BuffPortfolioTotal = m_Portfolio.GetTotalStatisticsForAssetsType(GroupBy.DORVERA_STOCK, "SUM");
			}
			else if (tdesc.Name == "etus") {
				BuffPortfolioStat = m_Portfolio.GetTotalStatisticsForAssetsType(GroupBy.DORVERA_ETF, "HARMONIC");
				BuffPortfolioTotal = m_Portfolio.GetTotalStatisticsForAssetsType(GroupBy.DORVERA_ETF, "SUM");
			}
			else if (tdesc.Name == "mfus") {
				BuffPortfolioStat = m_Portfolio.GetTotalStatisticsForAssetsType(GroupBy.DORVERA_MF, "HARMONIC");
				BuffPortfolioTotal = m_Portfolio.GetTotalStatisticsForAssetsType(GroupBy.DORVERA_MF, "SUM");
			}

			if (BuffPortfolioStat != null && BuffPortfolioStat.Length > 2) {
				BuffPortfolioStat[2] = "Portfolio";
			}
			if (BuffPortfolioTotal != null && BuffPortfolioTotal.Length > 2) {
				BuffPortfolioTotal[2] = "Portfolio";
			}


			// The benchmark row is always a blank labelled placeholder and benchmark totals stay
			// null; it is dropped when there is no benchmark or it is an index.
			BuffBenchmartStat = new string[] { "", "", "Benchmark"};
			if (m_Benchmark == null || m_Benchmark.IsIndex())
				BuffBenchmartStat = null;

			if (GroupData != null && GroupData.Count > 0)
				AddSector(tdesc.FullName, GroupData, BuffPortfolioStat, BuffBenchmartStat, BuffPortfolioTotal, BuffBenchmartTotal, tdesc.Name, PortfolioDataOneDaySS.CALCULATION_TYPE.PORT_AVG_TOTAL, "ALL");
		}

		/// <summary>
		/// Groups tickers by SEC_TYPE_ASSETS and never writes a benchmark row, since null is passed
		/// for both benchmark arrays.
		/// </summary>
		private void FillAdv7Group(TypeDescr tdesc, bool bOther) {

			if (m_Table == null || m_Portfolio == null)
				return;

			string[] BuffPortfolioStat = new string[] { "", "", "Portfolio" };
			string[] BuffPortfolioTotal = new string[] { "", "", "Portfolio" };
			ArrayList GroupData = m_Portfolio.GetAllTickers(tdesc, m_AssetGroupingItem, GroupBy.SEC_TYPE_ASSETS); 
	
	

			// Equities take the stock totals, and ETFs and funds their own totals unless the
			// grouping is ACGRXS with disaggregation; any other type keeps the blank placeholders.
			if (!bOther) {
				if (tdesc == GroupBy.EQUITIES) {
					BuffPortfolioStat = m_Portfolio.GetTotalStatisticsForAssetsType(GroupBy.DORVERA_STOCK, "HARMONIC");
					BuffPortfolioTotal = m_Portfolio.GetTotalStatisticsForAssetsType(GroupBy.DORVERA_STOCK, "SUM");
				}
				else if (tdesc == GroupBy.DORVERA_ETF )
				{
					if(!m_GroupBy.IsACGRXS() || (m_GroupBy.IsACGRXS() && !m_Disaggregated)) {
					 BuffPortfolioStat = m_Portfolio.GetTotalStatisticsForAssetsType(GroupBy.DORVERA_ETF, "HARMONIC");
					 BuffPortfolioTotal = m_Portfolio.GetTotalStatisticsForAssetsType(GroupBy.DORVERA_ETF, "SUM");
				   }
				}
				else if (tdesc == GroupBy.DORVERA_MF) {
					if (!m_GroupBy.IsACGRXS() || !m_GroupBy.IsACGRXS() || (m_GroupBy.IsACGRXS() && !m_Disaggregated)) {	
					  BuffPortfolioStat = m_Portfolio.GetTotalStatisticsForAssetsType(GroupBy.DORVERA_MF, "HARMONIC");
					  BuffPortfolioTotal = m_Portfolio.GetTotalStatisticsForAssetsType(GroupBy.DORVERA_MF, "SUM");
					}
				}
			}

		

			if (BuffPortfolioStat != null && BuffPortfolioStat.Length > 2) {
				BuffPortfolioStat[2] = "Portfolio";
			}

			// The group title gets an "OTHER " prefix for the first type of the ACGRXS pass.
			if (GroupData != null && GroupData.Count > 0)
				AddSector(bOther ? "OTHER " + tdesc.FullName : tdesc.FullName, GroupData, BuffPortfolioStat, null, BuffPortfolioTotal, null, tdesc.Name, PortfolioDataOneDaySS.CALCULATION_TYPE.PORT_AVG_TOTAL, "ALL");
		}

		/// <summary>
		/// Writes a ranked list with no group header. The rows are written from row 0 onwards
		/// whatever the cursor was, then a single "Top N Portfolio" statistic row follows. Returns
		/// false when no top tickers exist.
		/// </summary>
		private bool FillTop() {
			if(m_Table == null || m_Portfolio == null)
				return false;

			ArrayList alReview = null;

			// Without the top-holdings option, one call ranks the top type descriptor; with it,
			// the top tickers of every asset type are concatenated in type order.
			if(!SnapShotReport.IsTopHoldings) {
				alReview = m_Portfolio.GetTopTickers(BaseReport.TopTypeDescr, m_AssetGroupingItem);
			} else {
				ArrayList alReviewT = null;
				for(int ii = 0; ii < m_AssetTypeDescr.Length; ii++) {
				   alReviewT = m_Portfolio.GetTopTickers(m_AssetTypeDescr[ii], m_AssetGroupingItem);
				   if(alReviewT != null) {
				    if(alReview == null)
					   alReview = new ArrayList();
				    alReview.AddRange(alReviewT);
				   }
				}
			}

			if(alReview == null)
				return false;
			
			// One row is reserved per ticker. Rows left unused because a ticker has no Data are
			// not removed, since AddSortGroup is called without bRemove.
			int nBuf = alReview.Count;
			m_Sheet.AddRows(nCurrentRow, nBuf);
			m_Sheet.Rows[nCurrentRow].Tag = alReview.Clone();
			int nLabelsCount;
			bool bResult = true;
			// AddSortGroup writes from nRowStart + 1, so -1 makes the first ticker land on row 0;
			// afterwards the cursor is -1 plus (1 + rows written), e.g. 10 written rows leave it
			// at 10.
			nCurrentRow  = -1;
			AddSortGroup(alReview, nCurrentRow, out nLabelsCount, false, false, PortfolioDataOneDaySS.CALCULATION_TYPE.TOP, "");
            nCurrentRow += nLabelsCount;

			string [] portfolioStat = m_Portfolio.GetTopStatistics(BaseReport.TopTypeDescr, "HARMONIC", !SnapShotReport.IsTopHoldings);
			string [] portfolioTotal = m_Portfolio.GetTopStatistics(BaseReport.TopTypeDescr, "SUM",  !SnapShotReport.IsTopHoldings);
			if (portfolioStat == null)
				portfolioStat = portfolioTotal;
			// N is the smaller of the configured number and the list size, so "25" with 18 tickers
			// reads "Top 18 Portfolio"; a non-numeric setting is shown as it stands.
			string sSTmp = SnapShotReport.TopNumberStr;
			int ntmp;
			if (Int32.TryParse(sSTmp, out ntmp))
				sSTmp  = Math.Min(alReview.Count, ntmp).ToString();
			if(portfolioStat != null && portfolioStat.Length > 2) {
				portfolioStat[2] = "Top " + sSTmp + " Portfolio";
				AddTotalPortfolioStat(BaseReport.TopTypeDescr, true, portfolioStat, portfolioTotal, null, true, PortfolioDataOneDaySS.CALCULATION_TYPE.TOP);
			}

			return bResult;
		}

		/// <summary>
		/// The IsTop switch picks a ranked list or the all-equities list.
		/// </summary>
		private bool FillTopAll() {
			if(m_Table == null || m_Portfolio == null)
				return false;

			if(SnapShotReport.IsTop)
				return FillTop();
			else
				return FillAll();
		}
		   
		/// <summary>
		/// Same layout as FillTop but with every stock ticker: rows use the ALL calculation, while
		/// the closing "All Equities" row is computed as TOP.
		/// </summary>
		private bool FillAll() {
			
			ArrayList alReview = m_Portfolio.GetTopTickers(GroupBy.DORVERA_STOCK, m_AssetGroupingItem);

			if(alReview == null)
				return false;
			
			int nBuf = alReview.Count;
			m_Sheet.AddRows(nCurrentRow, nBuf);
			m_Sheet.Rows[nCurrentRow].Tag = alReview.Clone();
			int nLabelsCount;
			bool bResult = true;
			nCurrentRow  = -1;
			// As in FillTop, the -1 start writes the first ticker at row 0.
			AddSortGroup(alReview, nCurrentRow, out nLabelsCount, false, false, PortfolioDataOneDaySS.CALCULATION_TYPE.ALL, "");
			nCurrentRow += nLabelsCount;

			string [] portfolioStat = m_Portfolio.GetTopStatistics(GroupBy.DORVERA_STOCK, "HARMONIC", true);
			string [] portfolioTotal = m_Portfolio.GetTopStatistics(GroupBy.DORVERA_STOCK, "SUM",  true);
			if (portfolioStat == null)
				portfolioStat = portfolioTotal;
			if(portfolioStat != null && portfolioStat.Length > 2) {
				portfolioStat[2] = "All Equities";
				AddTotalPortfolioStat(GroupBy.DORVERA_STOCK, true, portfolioStat, portfolioTotal, null, true, PortfolioDataOneDaySS.CALCULATION_TYPE.TOP);
			}

			return bResult;
		}

		/// <summary>
		/// Appends the total rows for one statistic kind: portfolio, main benchmark, each
		/// additional benchmark and each additional portfolio benchmark, in that order. bFirst is
		/// true only until the first row of the whole total section is written, which gets the
		/// double-line border, and it is cleared after every written row.
		/// </summary>
		private void AddTotalStat(string sStatNameTitle, ref bool bFirst, NumberCellType nct, PortfolioDataOneDaySS.CALCULATION_TYPE ct) {
			string[] BuffPortfolioStat, BuffBenchmartStat, PortfolioTotal, BenchmarkTotal;
			string sBirlison = PortfolioDataOneDaySS.ToResponseWord(ct);

      TypeDescr tydescr = GroupBy.DORVERA_ALL_HOLDINGS;
      // Index portfolios and non-disaggregated Dorvera sector reports use stock-only totals.
      // Others use the whole portfolio.
      bool bDorveraSectorsTOA = m_GroupBy.DorveraSectors && !m_Disaggregated && !SnapShotReport.IsTopOrAll;
			// Index portfolios, and sector reports that are neither disaggregated nor top/all,
			// total stocks only; any other report totals the whole portfolio.
			if (m_Portfolio.IsIndex() || (m_GroupBy.DorveraSectors && !m_Disaggregated && !SnapShotReport.IsTopOrAll )) {
				tydescr = GroupBy.DORVERA_STOCK;
				BuffPortfolioStat = m_Portfolio.GetTotalStatistics(tydescr, sBirlison, true);
				PortfolioTotal = m_Portfolio.GetTotalStatistics(tydescr, "SUM", true);
			}
			else {
				BuffPortfolioStat = m_Portfolio.GetTotalPortfolioStatistics(sBirlison);
				PortfolioTotal = m_Portfolio.GetTotalPortfolioStatistics("SUM");
			}

			if(BuffPortfolioStat != null && BuffPortfolioStat.Length > 2) {
				BuffPortfolioStat[2] = "Portfolio " + sStatNameTitle;
				AddTotalPortfolioStat(tydescr, bFirst, BuffPortfolioStat, PortfolioTotal, nct, true, ct);
				bFirst = false;
			}
			// All benchmark rows require BenchSectorAvg or custom types; without them only the
			// portfolio row appears.
			if(m_Benchmark != null) {
				if(m_Table.BenchSectorAvg || GroupBy.CustomTypes) {
					if(m_Benchmark.IsIndex() | bDorveraSectorsTOA) {
						tydescr = GroupBy.DORVERA_STOCK;
						BuffBenchmartStat = m_Benchmark.GetTotalStatistics(tydescr, sBirlison, true);
						BenchmarkTotal = m_Benchmark.GetTotalStatistics(tydescr, "SUM", true);
					}
					else {
						tydescr = GroupBy.DORVERA_ALL_HOLDINGS;
						BuffBenchmartStat = m_Benchmark.GetTotalPortfolioStatistics(sBirlison);
						BenchmarkTotal =  m_Benchmark.GetTotalPortfolioStatistics("SUM");
					}

					if(BuffBenchmartStat != null && BuffBenchmartStat.Length > 2) {
						BuffBenchmartStat[2] = "Benchmark " + sStatNameTitle;
						AddTotalPortfolioStat(tydescr, bFirst, BuffBenchmartStat, BenchmarkTotal, nct, false, ct);
						bFirst = false;
					}
				}
			}

			// Additional benchmarks always total stocks only.
			if(m_Benchmark != null) {
				if(m_Table.BenchSectorAvg || GroupBy.CustomTypes) {
						if(m_AdditionalBenchmarks != null) {
							foreach(PortfolioDataOneDaySS bb in m_AdditionalBenchmarks) {
								tydescr = GroupBy.DORVERA_STOCK;
								BuffBenchmartStat = bb.GetTotalStatistics(tydescr, sBirlison, true);
								BenchmarkTotal = bb.GetTotalStatistics(tydescr, "SUM", true);

								if(BuffBenchmartStat != null && BuffBenchmartStat.Length > 2) {
									BuffBenchmartStat[2] = bb.ToString() + " " + sStatNameTitle;
									AddTotalPortfolioStat(tydescr, bFirst, BuffBenchmartStat, BenchmarkTotal, nct, false, ct, bb);
									bFirst = false;
							 }
							}
						}
				}
			}

			
			// Additional portfolio benchmarks total their whole holdings but pass on the type
			// descriptor left by the preceding blocks.
			if(m_Benchmark != null) {
				if(m_Table.BenchSectorAvg || GroupBy.CustomTypes) {
					if(m_AdditionalPortfolioBenchmarks != null) {
						foreach(PortfolioDataOneDaySS bb in m_AdditionalPortfolioBenchmarks) {
							BuffBenchmartStat = bb.GetTotalPortfolioStatistics(sBirlison);
							BenchmarkTotal = bb.GetTotalPortfolioStatistics("SUM");
					
							if(BuffBenchmartStat != null && BuffBenchmartStat.Length > 2) {
								BuffBenchmartStat[2] = bb.ToString() + " " + sStatNameTitle;
								AddTotalPortfolioStat(tydescr, bFirst, BuffBenchmartStat, BenchmarkTotal, nct, false, ct, bb);
								bFirst = false;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes the selected total rows in a fixed order: Mean, Observ, Median, High, Low and St
		/// Dev, with Avg/Total placed first for top/all lists and last otherwise. Returns false
		/// before Init has supplied data.
		/// </summary>
		private bool TotalStat(bool bTop) {
			if(m_Table == null || m_Portfolio == null)
				return false;

			// For top/all lists bFirst starts false, so no total row gets the double line.
			bool bFirst = !bTop;

			// Avg/Total appears once at most: before the other statistics when bTop, else after
			// them.
			if(bTop && m_Table.PortfolioAvgTotal) {
				AddTotalStat("Avg/Total", ref bFirst, null, PortfolioDataOneDaySS.CALCULATION_TYPE.PORT_AVG_TOTAL);
			}
			if(m_Table.Mean) {
				AddTotalStat("Mean", ref bFirst, null, PortfolioDataOneDaySS.CALCULATION_TYPE.MEAN);
			}
			if(m_Table.NObserv) {
				// Observation counts are shown with zero decimals; AddTotalPortfolioStat applies
				// this cell type to the data columns of the row.
				NumberCellType numberCellType = new NumberCellType();
				numberCellType.DecimalPlaces = 0;
				AddTotalStat("Observ", ref bFirst, numberCellType, PortfolioDataOneDaySS.CALCULATION_TYPE.NUMB_OSERV);
			}
			if(m_Table.Median) {
				AddTotalStat("Median", ref bFirst, null, PortfolioDataOneDaySS.CALCULATION_TYPE.MEDIAN);
			}
			if(m_Table.High) {
				AddTotalStat("High", ref bFirst, null, PortfolioDataOneDaySS.CALCULATION_TYPE.HI);
			}
			if(m_Table.Low) {
				AddTotalStat("Low", ref bFirst, null, PortfolioDataOneDaySS.CALCULATION_TYPE.LOW);
			}
			if(m_Table.StdDev) {
				AddTotalStat("St Dev", ref bFirst, null, PortfolioDataOneDaySS.CALCULATION_TYPE.STD_DEV);
			}
			if(!bTop && m_Table.PortfolioAvgTotal) {
				AddTotalStat("Avg/Total", ref bFirst, null, PortfolioDataOneDaySS.CALCULATION_TYPE.PORT_AVG_TOTAL);
			}
			return true;

		}

		/// <summary>
		/// Bottom double line marking the first total row.
		/// </summary>
		private static readonly ComplexBorder   doubleLineBorder = new ComplexBorder(
					new ComplexBorderSide(ComplexBorderSideStyle.None), 
					new ComplexBorderSide(ComplexBorderSideStyle.DoubleLine),	  // Bottom
					new ComplexBorderSide(ComplexBorderSideStyle.None), 
					new ComplexBorderSide(ComplexBorderSideStyle.None));


		/// <summary>
		/// Thin bottom line under sector statistic rows; oneLineBorder has the same sides and is
		/// used for portfolio total rows after the first.
		/// </summary>
		private static readonly ComplexBorder   sectorStatBorder = new ComplexBorder(
			new ComplexBorderSide(ComplexBorderSideStyle.None), 
			new ComplexBorderSide(ComplexBorderSideStyle.ThinLine),	  // Bottom
			new ComplexBorderSide (ComplexBorderSideStyle.None), 
			new ComplexBorderSide (ComplexBorderSideStyle.None));

		private static readonly ComplexBorder oneLineBorder = new ComplexBorder(
			new ComplexBorderSide(ComplexBorderSideStyle.None), 
			new ComplexBorderSide(ComplexBorderSideStyle.ThinLine),
			new ComplexBorderSide(ComplexBorderSideStyle.None), 
			new ComplexBorderSide(ComplexBorderSideStyle.None));

		/// <summary>
		/// Must run before Fill. The table settings and column map are read first because the
		/// private Init builds the sheet columns from them; the data sources and sort keys are
		/// stored after it. The result is InitFooter's, so a footer or logo error makes Init return
		/// false after the sheet is already built.
		/// </summary>
		public bool Init(XmlElement root, XmlNode nodeSnapShotReport, PortfolioDataOneDaySS portf,
               PortfolioDataOneDaySS bench, string sTearSheetReportDir, ArrayList addBenchmarks,
               ArrayList addPortfolioBenchmarks) {

			// The settings come from the report node, not from root.
			m_Table = TableProperties.CreateFromXml(nodeSnapShotReport);

			// Columns Section
			m_Columns = CreateEditSnapShotReport.GetColumns(nodeSnapShotReport);

			m_TearSheetReportDir = sTearSheetReportDir;

			m_GroupByReport = SnapShotReport.IsGroupByReport;
			m_GroupBy = BaseReport.OrginizeBy;
			m_Disaggregated = SnapShotReport.IsDisaggregated;
			m_CalcType = PortfolioDataOneDaySS.CALCULATION_TYPE.NONE;


			// The private Init also rebuilds the tear-sheet menus, so m_TearSheetReportDir must
			// already be set.
			Init(root);
			m_Portfolio = portf;
			m_Benchmark = bench;
			sb1 = m_Table.GetSort(1);
			sb2 = m_Table.GetSort(2);
			m_AdditionalBenchmarks = addBenchmarks;
			m_AdditionalPortfolioBenchmarks = addPortfolioBenchmarks;	 

            m_MainBenchmarkRow = -1;
            // The benchmark row marker is cleared so that no row from an earlier report is reused.
            return InitFooter(root);
		}

		/// <summary>
		/// Resets the cursor and the preview check, then creates one sheet column per entry of
		/// m_Columns in map order, so sheet column ii always corresponds to m_Columns[ii], which
		/// Map relies on. Hidden columns are still created, and every column is locked against
		/// editing.
		/// </summary>
		private  void Init(XmlElement root) {

			nCurrentRow = 0;
			nCurrentCol = 0;
			theFirstPageBreakPreviewToolStripMenuItem.Checked = false;

			((System.ComponentModel.ISupportInitialize)fpReportExt).BeginInit();
			((System.ComponentModel.ISupportInitialize)m_Sheet).BeginInit();
			this.SuspendLayout();

			m_BordersTable.Init(root);

			// Add Headers as Column headers - must Create all column though Visible = false for initial sorting
			SnapShotColumn colItem;

			float dpiX = CreateGraphics().DpiX / 96; // CreateGraphics().DpiX is 120 with Large Fonts 
			// Header height is (font points × 2 + 20) scaled by the DPI factor: an 8.25pt font
			// gives 36 at 96 DPI and 45 at 120 DPI.
			m_Sheet.ColumnHeader.Rows.Get(0).Height = ((int)m_Sheet.ColumnHeader.DefaultStyle.Font.SizeInPoints * 2 + 20) * dpiX;
			m_Sheet.ColumnHeader.Rows.Get(0).VerticalAlignment = CellVerticalAlignment.Top;
			m_Sheet.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.White;

			nCurrentCol = -1;
			float tmpWidth = 0;
			// Each column Tag holds its SnapShotColumn; AdjustWidth, AddDataRow1, GetSortCol and
			// RightClickSort read it back.
			foreach(DictionaryEntry de in m_Columns) {
				colItem = (SnapShotColumn)de.Value;
				nCurrentCol++;
				m_Sheet.AddColumns(nCurrentCol, 1);
				m_Sheet.Columns[nCurrentCol].Tag = colItem;
				m_Sheet.Columns[nCurrentCol].Width = colItem.ColWidth;
				tmpWidth += colItem.ColWidth;
				m_Sheet.Columns[nCurrentCol].HorizontalAlignment = colItem.HorAligment;
				// Sector and industry columns hold names rather than numbers, so a text cell type
				// is forced unless one is configured.
				if(colItem.PairItem.IsSectorIndustry()) {
					if(colItem.Format.CellType is TextCellType)
						m_Sheet.Columns[nCurrentCol].CellType = (ICellType)colItem.Format.CellType;
					else
						m_Sheet.Columns[nCurrentCol].CellType = BordersTable.textCellType;
				} else {
					m_Sheet.Columns[nCurrentCol].CellType = (ICellType)colItem.Format.CellType;  
				}
				m_Sheet.Columns[nCurrentCol].Locked = true;

				if(colItem.Line2 == "")
					m_Sheet.ColumnHeader.Cells[0, nCurrentCol].Value = colItem.Line1;
				else
					m_Sheet.ColumnHeader.Cells[0, nCurrentCol].Value = colItem.Line1 + "\n" + colItem.Line2;
				// A column is visible only if configured so and its item resolves to a system
				// item.
				m_Sheet.Columns[nCurrentCol].Visible = colItem.Visible && colItem.PairItem.CurrentSystemItem != null;
			}

			// Init calls this with true after the columns exist; Fill calls it with false only
			// when TableGridlines is set.
			m_BordersTable.RemoveRestoreGridLines(true);

			// Freezing the first column keeps the labels and tickers in view while scrolling
			// right.
			m_Sheet.FrozenColumnCount = 1;
			
			// Collapse/Expand applies only to grouped reports; its text starts from the
			// ExpCompanies setting and later tracks the state.
			collapseToolStripMenuItem.Visible = m_GroupByReport;
			if (m_Table.ExpCompanies)
				collapseToolStripMenuItem.Text = "Collapse Groups";
			else
				collapseToolStripMenuItem.Text = "Expand Groups";

			AddTearSheetPrintsAndPeatchBooks(m_TearSheetReportDir);

			((System.ComponentModel.ISupportInitialize)fpReportExt).EndInit();
			((System.ComponentModel.ISupportInitialize)m_Sheet).EndInit();
			this.ResumeLayout();

		}

		/// <summary>
		/// Builds the column request string and numbers the fields to be returned. Ticker is field
		/// 0 and price field 1; each further item with a usable date expression gets 2, 3 and so on
		/// in column order. With three such items nTmp ends at 4 and nRequestFields is 5. Columns
		/// skipped here keep whatever RequestFieldNumber they had before.
		/// </summary>
		public string RequestTableColumns(out int nAdditionalTimeout, out int nRequestFields, string sDate) {
			// Sets a static server name for ItemInDb as a side effect of building the request.
			ItemInDb.CurrentServerDb = "DBZPM";

			string sItems = "/REPORTCOLUMNS\t";
			sItems += "[DB]DBZPM\t";
			sItems += "[I]1,5";

			int nTmp = 1;

			nAdditionalTimeout = 0;
			nRequestFields = -1;

			SnapShotColumn colItem;
			bool bIsYYYYMMDD, bNeedMorningstarData;
			string stmp;
			// "RECENT" in any letter case also requests items for which IsNotCustomDatabaseItem is
			// false.
			bool bRecent = sDate.ToUpper() == "RECENT";

			// Request Fields
			foreach(DictionaryEntry de in m_Columns) {
				colItem = (SnapShotColumn)de.Value;
				if(colItem.PairItem.CurrentSystemItem != null) {
					// All non formulas columns
					if(colItem.PairItem.IsNotCustomDatabaseItem() || bRecent) {	  // Today's
						// Portfolio items come from the holdings, not from this request.
						if(!colItem.PairItem.IsPortfolioItem()) {
							if(colItem.PairItem.IsTicker()) {
								colItem.RequestFieldNumber = 0;
							} else if(colItem.PairItem.IsPrice()) {
								colItem.RequestFieldNumber = 1;
							} else {
								stmp = colItem.PairItem.ItemExpression(out bIsYYYYMMDD, out bNeedMorningstarData);
								// Only items with a YYYYMMDD expression and a non-empty string are
								// requested; each that needs extra data adds 15000 to the timeout.
								if(bIsYYYYMMDD && stmp != "") {
									colItem.RequestFieldNumber = ++nTmp;
									sItems += stmp;
									if(bNeedMorningstarData)
										nAdditionalTimeout += 15000;
								}
							}
						}
					}
				}
			}

			// One more than the highest field number, i.e. the number of fields the response
			// carries.
			nRequestFields = nTmp + 1;
			sItems += "\t";

			return sItems;
		}

		/// <summary>
		/// Argument-order adapter: puts the group code last, for callers that pass it first.
		/// </summary>
		private bool AddSector(string sGroupCode, string sGroup, ArrayList aTickersData, string[] PortfolioStat, string[] BenchmartStat, string[] PortfolioTotal, string[] BenchmartTotal, string sAssetsType, PortfolioDataOneDaySS.CALCULATION_TYPE ct) {
			return AddSector(sGroup, aTickersData, PortfolioStat, BenchmartStat, PortfolioTotal, BenchmartTotal, sAssetsType, ct, sGroupCode);
		}

		/// <summary>
		/// Writes one group: header row, ticker rows if companies are expanded, the portfolio
		/// statistic row and, with BenchSectorAvg, the benchmark row. Rows are reserved first and
		/// unused ones trimmed: expanded, 5 tickers of which 4 have data, both stat rows → reserve
		/// 8, use 1+4+1+1 = 7, remove 1. The header's Tag keeps a clone of the ticker list and its
		/// color marks the state, dark blue expanded and blue collapsed.
		/// </summary>
		private bool AddSector(string sGroup, ArrayList aTickersData, string[] PortfolioStat, string[] BenchmartStat, 
			string[] PortfolioTotal, string[] BenchmartTotal, string sAssetsType, PortfolioDataOneDaySS.CALCULATION_TYPE ct, string sGroupCode) {
			if (!m_GroupByReport)
				return false;
			// With DisplayEmptySectors off, an empty group counts as done and writes nothing.
			if(!m_Table.DisplayEmptySectors) {
				if(aTickersData == null || aTickersData.Count == 0)
					return true;
			}

			int nTickersLen = aTickersData == null ? 0 : aTickersData.Count;

			// A blank separator row goes before every group except one at row 0.
			if(nCurrentRow != 0 && m_Table.SectorRowSeparation) {
				m_Sheet.AddRows(nCurrentRow++, 1);
			}


			// The benchmark row needs both the setting and data.
			bool bBenchmartAvg = m_Table.BenchSectorAvg && BenchmartStat != null;
			bool bExpCompaines = m_Table.ExpCompanies;
			// Rows reserved: header + portfolio stat (if any) + tickers (only when expanded) +
			// benchmark stat.
			int nRowsCount = 1 + (PortfolioStat == null ? 0 : 1) + (bExpCompaines ? nTickersLen : 0) + (bBenchmartAvg ? 1 : 0);

			m_Sheet.AddRows(nCurrentRow, nRowsCount);
			// Null for a group without tickers; ExtendRow, CollapseRow and the click handler skip
			// untagged headers.
			m_Sheet.Rows[nCurrentRow].Tag = aTickersData == null ? null : aTickersData.Clone();
			m_CalcType = ct;
			int nLabelsCount = 1;
			sGroup = CommonFunctions.ReplaceGroup(sGroup);

			// In the expanded layout the tickers precede the statistic row, which gets the thin
			// bottom border.
			if(bExpCompaines) {
				m_Sheet.Cells[nCurrentRow, 0].Font = BordersTable.fontBoldUnderline;
				m_Sheet.Cells[nCurrentRow, 0].ForeColor = BordersTable.DarkBlueColor;
				m_Sheet.Cells[nCurrentRow, 0].Value = sGroup;
				// Companies
				if (aTickersData != null)
					AddSortGroup(aTickersData, nCurrentRow, out nLabelsCount, false, false, ct, "");
				if(PortfolioStat != null && AddStatisticDataRow(sAssetsType, nCurrentRow + nLabelsCount, PortfolioStat,  PortfolioTotal, 5, sectorStatBorder, true, ct, sGroupCode))
								nLabelsCount++;
			}
			else {
				m_Sheet.Cells[nCurrentRow, 0].Font = BordersTable.fontBoldUnderline;
				m_Sheet.Cells[nCurrentRow, 0].ForeColor = BordersTable.BlueColor;
				m_Sheet.Cells[nCurrentRow, 0].Value = sGroup;
				if(PortfolioStat != null && AddStatisticDataRow(sAssetsType, nCurrentRow + nLabelsCount, PortfolioStat,  PortfolioTotal, 5, null, true, ct, sGroupCode))
					nLabelsCount++;
			}
			if(bBenchmartAvg) {
				// BenchmartAvg
				if(AddStatisticDataRow(sAssetsType, nCurrentRow + nLabelsCount, BenchmartStat, BenchmartTotal, 5, null, false, ct, sGroupCode))
					nLabelsCount++;
			}

			// nLabelsCount counts every row written including the header, so the cursor moves to
			// just below the group.
			nCurrentRow += nLabelsCount;
			if(nLabelsCount < nRowsCount) {
				m_Sheet.RemoveRows(nCurrentRow, nRowsCount - nLabelsCount);
			}

			return true;
		}

		/// <summary>
		/// Writes one sector as a header plus, for each asset type present, a statistic row
		/// followed by its tickers when expanded; then a "Portfolio Equity" total row and, if
		/// enabled, a benchmark row. The header's Tag is an array of type count + 2 lists: type
		/// ticker clones, then the statistics list, then a one-item list holding the sector code.
		/// ExtendRow, CollapseRow and RightClickSort rely on this layout through their Length − 2
		/// and Length − 3 bounds.
		/// </summary>
		private bool AddDisaggregation(string sGroupCode, string sGroup, System.Collections.ArrayList[] aTickersData, 
			System.Collections.ArrayList PortfolioStat, System.Collections.ArrayList PortfolioTotal, 
			string[] BenchmartStat, string[] BenchmartTotal) {

			if(nCurrentRow != 0 && m_Table.SectorRowSeparation) {
				m_Sheet.AddRows(nCurrentRow++, 1);
			}

			// No benchmark means no benchmark row; an index benchmark also needs statistics to be
			// passed.
			bool bBenchmartAvg = m_Table.BenchSectorAvg;
			if(m_Benchmark != null) {
			 if(m_Benchmark.IsIndex())
				bBenchmartAvg = bBenchmartAvg && BenchmartStat != null;
			}
			else
				bBenchmartAvg = false;
			bool bExpCompaines = m_Table.ExpCompanies;

			int nRowCount = 0;
			int nTickersLen = 0;
            int i;
            
            // Two extra slots past the type lists: one for the statistics, one for the sector
            // code.
            var alAssetTypeTickersData = new System.Collections.ArrayList[aTickersData.Length + 2];
			for (i = 0; i < aTickersData.Length; i++) {
				if(aTickersData[i] != null) {
					if (bExpCompaines)
						nTickersLen += aTickersData[i].Count;
					nRowCount++;
					alAssetTypeTickersData[i] = (System.Collections.ArrayList)aTickersData[i].Clone();
				}
				else
					alAssetTypeTickersData[i] = null; 
			}

			// The statistics list is cloned, so later refills of the shared buffer do not change
			// it.
			if(PortfolioStat != null)
			    alAssetTypeTickersData[aTickersData.Length] = (System.Collections.ArrayList)PortfolioStat.Clone();
			else
				alAssetTypeTickersData[aTickersData.Length] = null;
			alAssetTypeTickersData[aTickersData.Length + 1] = new ArrayList();
			alAssetTypeTickersData[aTickersData.Length + 1].Add(sGroupCode);
			

			// Rows: tickers (only counted when expanded) + header + total row + benchmark row +
			// one statistic row per type present.
			nRowCount = nTickersLen + 1 + (PortfolioStat == null ? 0 : 1) + (bBenchmartAvg ? 1 : 0) + nRowCount;

			m_Sheet.AddRows(nCurrentRow, nRowCount);
			m_Sheet.Rows[nCurrentRow].Tag = alAssetTypeTickersData;
			int nLabelsCount = 1;
			sGroup = CommonFunctions.ReplaceGroup(sGroup);

				
			// The header is written first and the cursor moves past it, so each type block starts
			// on the next row.
			if(bExpCompaines) {
				m_Sheet.Cells[nCurrentRow, 0].Font = BordersTable.fontBoldUnderline;
				m_Sheet.Cells[nCurrentRow, 0].ForeColor = BordersTable.DarkBlueColor;
				m_Sheet.Cells[nCurrentRow, 0].Value = sGroup;
				nCurrentRow++;
				// Stocks and Etc
				for (i = 0; i < aTickersData.Length; i++) {
					// Each type's statistic row sits on the cursor and its tickers are written
					// below it, so the cursor advances by the statistic row plus the tickers kept.
					if (aTickersData[i] != null) {
						   AddStatisticDataRow(m_AssetTypeDescr[i], nCurrentRow, (string[])PortfolioStat[i], (string[])PortfolioTotal[i], 4, null, true, PortfolioDataOneDaySS.CALCULATION_TYPE.DISAGG, sGroupCode);
						nLabelsCount = 1;
						AddSortGroup(aTickersData[i], nCurrentRow, out nLabelsCount, true, false, PortfolioDataOneDaySS.CALCULATION_TYPE.DISAGG, sGroupCode);
						nCurrentRow += nLabelsCount;
					}
				}
			}
			else {
				m_Sheet.Cells[nCurrentRow, 0].Font = BordersTable.fontBoldUnderline;
				m_Sheet.Cells[nCurrentRow, 0].ForeColor = BordersTable.BlueColor;
				m_Sheet.Cells[nCurrentRow, 0].Value = sGroup;
				nCurrentRow++;
				// All Types
				for(i = 0; i < aTickersData.Length; i++) {
					if(aTickersData[i] != null) {
						AddStatisticDataRow(m_AssetTypeDescr[i], nCurrentRow, (string[])PortfolioStat[i], (string[])PortfolioTotal[i], 4, null, true, PortfolioDataOneDaySS.CALCULATION_TYPE.DISAGG, sGroupCode);
						nCurrentRow ++;
					}
				}
			}


			// Group Total
			string[] BuffPortfolioStat ;
			string[] BuffBenchmartTotal;

      // The sector's total row comes from the all-holdings DISAGG statistics, with blank labelled
      // placeholders when the sector is missing.
      System.Collections.SortedList portfGroupsStat = m_Portfolio.GetAllGroupStatistics(GroupBy.DORVERA_ALL_HOLDINGS.Name, "DISAGG");
      System.Collections.SortedList benchGroupsTotal = m_Benchmark != null ? m_Benchmark.GetAllGroupStatistics(GroupBy.DORVERA_ALL_HOLDINGS.Name, "DISAGG") : null;


      if (portfGroupsStat != null && portfGroupsStat.ContainsKey(sGroupCode)) {
        BuffPortfolioStat = (string[])portfGroupsStat[sGroupCode];
        if (BuffPortfolioStat != null && BuffPortfolioStat.Length > 2)
          BuffPortfolioStat[2] = "Portfolio Equity";
      }
      else {
        BuffPortfolioStat = new string[] { "", "", "Portfolio Equity" };
      }
      if (benchGroupsTotal != null && benchGroupsTotal.ContainsKey(sGroupCode)) {
        BuffBenchmartTotal = (string[])benchGroupsTotal[sGroupCode];
        if (BuffBenchmartTotal != null && BuffBenchmartTotal.Length > 2)
          BuffBenchmartTotal[2] = "Benchmark Equity";
      }
      else {
        BuffBenchmartTotal = new string[] { "", "", "Benchmark Equity" };
      }

	
			// The same array is passed as data and as total, so calc-with-portfolio columns read
			// the same values.
			if(AddStatisticDataRow(GroupBy.DORVERA_ALL_HOLDINGS, nCurrentRow, BuffPortfolioStat,  BuffPortfolioStat, 5, sectorStatBorder, true, PortfolioDataOneDaySS.CALCULATION_TYPE.DISAGG, sGroupCode))
				nCurrentRow++;
			if(bBenchmartAvg) {
				// An index benchmark uses the passed sector statistics under the stock type name;
				// others use the benchmark's all-holdings DISAGG row.
				if(m_Benchmark.IsIndex()) { 
					// Custom
					if(AddStatisticDataRow(m_AssetTypeDescr[0].Name, nCurrentRow, BenchmartStat, BenchmartTotal, 5, null, false, PortfolioDataOneDaySS.CALCULATION_TYPE.DISAGG))
				nCurrentRow++;
			} else  {
					// Stocks
					if(AddStatisticDataRow(GroupBy.DORVERA_ALL_HOLDINGS, nCurrentRow, BuffBenchmartTotal, BuffBenchmartTotal, 5, null, false, PortfolioDataOneDaySS.CALCULATION_TYPE.DISAGG, sGroupCode))
						nCurrentRow++;
				}
			}
			
			return true;
		}

		/// <summary>
		/// Fills ticker rows already reserved below nRowStart, skipping tickers whose Data is null
		/// or whose row Map rejects, then sorts only the written rows. nRowOffset returns 1 + rows
		/// written. With bRemove the unused reserved rows are deleted: 6 tickers with 4 written
		/// gives offset 5 and removes 2 rows from nRowStart + 5.
		/// </summary>
		private void AddSortGroup(ArrayList aTickersData, int nRowStart, out int nRowOffset, bool bRemove, bool bBorder, PortfolioDataOneDaySS.CALCULATION_TYPE ct, string sGroupCode) {
		
			nRowOffset = 1;											 
			foreach(TickerData cP in aTickersData) {
				if(cP.Data != null && AddPortfolioTickerDataRow(cP, nRowStart + nRowOffset, 15, ct, sGroupCode))
					nRowOffset++;						   
			}
	   
			// Sorts rows nRowStart + 1 to nRowStart + nRowOffset − 1, exactly the written block.
			Sort(nRowStart + 1, nRowStart + nRowOffset - 1);
			// bBorder only takes effect together with bRemove; it draws the thin line on the row
			// below the block, from column 1 onwards.
			if(bRemove) {
				if(nRowOffset - 1 < aTickersData.Count) 
					m_Sheet.RemoveRows(nRowStart + nRowOffset, aTickersData.Count - nRowOffset + 1);

				if(bBorder && nRowStart + nRowOffset < m_Sheet.RowCount) {
					// bold line
					for(int colInde = 1; colInde < m_Sheet.Columns.Count; colInde++)
						m_Sheet.Cells[nRowStart + nRowOffset, colInde].Border = sectorStatBorder;
				}
			}

		}

		/// <summary>
		/// Flat-list counterpart of AddSortGroup: rows start at nRowStart itself, there is no
		/// header or sort, and unused reserved rows are always trimmed.
		/// </summary>
		private void AddGroup(ArrayList aTickersData, int nRowStart, out int nRowOffset) {

			nRowOffset = 0;											 
			foreach(TickerData cP in aTickersData) {
				if(cP.Data != null && AddPortfolioTickerDataRow(cP, nRowStart + nRowOffset, 15, PortfolioDataOneDaySS.CALCULATION_TYPE.NONE, ""))
					nRowOffset++;							   
			}
			if(nRowOffset < aTickersData.Count)
				m_Sheet.RemoveRows(nRowStart + nRowOffset, aTickersData.Count - nRowOffset);
		}

		/// <summary>
		/// Appends every asset type's tickers and then sorts the whole list once, so rows of
		/// different types mix in sort order. Returns false when the portfolio has no tickers at
		/// all.
		/// </summary>
		protected bool FillReview() {
			if(m_Table == null || m_Portfolio == null)
				return false;

			ArrayList alReview= null;

			if(m_Portfolio.GetAllTickers() == null)
				return false;

			for(int ii = 0; ii < m_AssetTypeDescr.Length; ii++) {
				alReview = m_Portfolio.GetAllTickers(m_AssetTypeDescr[ii], m_AssetGroupingItem);
				FillReview(m_AssetTypeDescr[ii], alReview);
			}

			// The sort covers rows 0 to cursor − 1, all rows written by this path.
			Sort(0, nCurrentRow - 1);
			return true;
		}

		/// <summary>
		/// Adds nothing for an empty or null list, which still counts as success.
		/// </summary>
		private bool FillReview(TypeDescr tydesc, ArrayList aTickersData) {
			string tpDescrName = tydesc.Name;
			string tpDescrFullName = tydesc.FullName;

			if(aTickersData == null || aTickersData.Count == 0)
				return true;

			int nBuf = aTickersData.Count;
			bool bResult = true;

			m_Sheet.AddRows(nCurrentRow, nBuf);
			int nLabelsCount;
			AddGroup(aTickersData, nCurrentRow, out nLabelsCount);

			nCurrentRow += nLabelsCount;

			return bResult;
		}

		/// <summary>
		/// Sorts rows nStartRow to nEndRow across all columns; rows 3 to 7 give a count of 5. With
		/// no primary key, column 0 ascending is used. The secondary key is added only when its
		/// column exists, and when the primary column is missing nothing is sorted.
		/// </summary>
		private void Sort(int nStartRow, int nEndRow) {
			int nTickerCol = -1;
			int nTickerTypeCol = -1;
			SortInfo[] buf;

			// sb1 is null when the table defines no sort and no right-click sort has been chosen.
			if(sb1 == null) {
				buf = new SortInfo[1];
				buf[0] = new SortInfo(0, true, m_TableComparer);
				m_Sheet.SortRange(nStartRow, 0, nEndRow - nStartRow + 1, m_Sheet.Columns.Count, true, buf);
				return;
			}

			// Sort keys are matched to columns by system item, not by position.
			nTickerCol = GetSortCol(sb1.SortItem);

			if(sb2 != null)
				nTickerTypeCol = GetSortCol(sb2.SortItem);

			if(nTickerCol != -1) {
				if(nTickerTypeCol != -1) {
					buf = new SortInfo[2];
					buf[1] = new SortInfo(nTickerTypeCol, sb2.Asc, m_TableComparer);
				} else
					buf = new SortInfo[1];
				buf[0] = new SortInfo(nTickerCol, sb1.Asc, m_TableComparer);

				m_Sheet.SortRange(nStartRow, 0, nEndRow - nStartRow + 1, m_Sheet.Columns.Count, true, buf);
			}

		}

		/// <summary>
		/// Returns the first column whose system item equals itm, or -1; every column Tag must be a
		/// SnapShotColumn, which Init guarantees.
		/// </summary>
		private int GetSortCol(ItemInDb itm) {
			int colInde;
			SnapShotColumn colItem;
			for(colInde = 0; colInde < m_Sheet.Columns.Count; colInde++) {
				colItem = (SnapShotColumn)m_Sheet.Columns[colInde].Tag;
				if(colItem.PairItem.CurrentSystemItem != null && colItem.PairItem.CurrentSystemItem.Equals(itm))
					return colInde;
			}

			return -1;

		}

		/// <summary>
		/// Turns one raw data array (data[0] is the ticker; other fields sit at each column's
		/// RequestFieldNumber) into one string per configured column, with null meaning a blank
		/// cell. Null input returns null and the caller writes no row; an empty array is returned
		/// as it stands. Database columns read the data array, and formula columns ask the
		/// portfolio or benchmark for computed items. Any exception is shown in a message box and
		/// returns null, so the row is dropped.
		/// </summary>
		private string[] Map(string sAssetsType, string[] data, string[] total, bool bPortf, bool bStat, PortfolioDataOneDaySS.CALCULATION_TYPE ct, bool bTotalPortfolio, string sSector, PortfolioDataOneDaySS additionalBenchmark) {
			if(data == null)
				return null;

			// An empty array is passed through unchanged, and the caller then writes no cells.
			if(data.Length < 1) {		   // Is In Output
				return data;
			}
                                 
			try {
				string[] finBuff = new string[m_Columns.Count];
				SnapShotColumn colItem = null;

				string sTicker = data[0];
				// True for ACGRXS and security blend groupings; passed to the portfolio
				// calculations and, for top statistic rows, it clears the asset-allocation
				// exclusion.
				bool bAdd1 = m_GroupBy.IsACGRXS() || m_GroupBy.IsSecBlend() ;

				string sSecName = "";
				// With no group code, the sector is read from the data field at the holding's
				// group index and reused for the formula columns below.
				if(sSector == "") {
					// Calc statitistic for group
					int nIndex = -1;
					// Sector name as first Group statistic row
					if(bPortf)
						nIndex = m_Portfolio.GetGroupIndex(sAssetsType);	 // Asset For Stocks only
					else
						nIndex = m_Benchmark.GetGroupIndex(sAssetsType);
					if(nIndex >= 0 && nIndex < data.Length) {
						sSecName = PortfolioDataBase.GetSector(data[nIndex]);
						sSector = sSecName;

					}
				}
				else
					sSecName = sSector;


				// finBuff[ii] matches sheet column ii because Init created the columns in
				// m_Columns order.
				for(int ii = 0; ii < m_Columns.Count; ii++) {
					colItem = (SnapShotColumn)m_Columns[ii];
					if(colItem.PairItem.CurrentSystemItem == null) {
						finBuff[ii] = null;
					} else if(colItem.PairItem.IsDatabaseItem()) {
						if(bStat && bTotalPortfolio && ct == PortfolioDataOneDaySS.CALCULATION_TYPE.DISAGG && !colItem.PairItem.IsCompanyName()) {	// For disaggregation stat on Portfolio Equity
							// No Stat for Disaggregation (Div Yield currently) excopt company name
							finBuff[ii] = null;
						} else if(colItem.RequestFieldNumber == -1) {
							// -1 marks a column that was not requested; an index at or past
							// data.Length also leaves the cell blank.
							finBuff[ii] = null;						
						} else if(colItem.RequestFieldNumber < data.Length) {
							// Items marked as not aggregatable have no value on statistic rows.
							if(bStat && colItem.PairItem.IsNoAggItem()) {
								finBuff[ii] = null;
							} else {
								// On a non-index portfolio's ticker rows the company name is taken
								// from the portfolio itself when the column says so or the
								// database value is NA.
								if(bPortf && !m_Portfolio.IsIndex() &&	colItem.PairItem.IsCompanyName() && !bStat) {
									if(colItem.IsFromPortfolio(true) || CommonFunctions.IsNA(data[colItem.RequestFieldNumber])) {		 
										finBuff[ii] = m_Portfolio.GetPortfolioItem(sTicker, 5015, null, ct, sSector, true, false);
										continue;
									}
								}

								if(bPortf && colItem.PairItem.IsSectorIndustry() && !CommonFunctions.IsNA(data[colItem.RequestFieldNumber])) {
									if(!bStat)
										finBuff[ii] = CommonFunctions.GetSectorIndustryName(colItem.PairItem.ItemNumber, data[colItem.RequestFieldNumber]);
									else
										finBuff[ii] = null;
								} else if(bPortf && colItem.PairItem.IsYYYYMMDD() && !CommonFunctions.IsNA(data[colItem.RequestFieldNumber])) {
									if(!bStat)
										finBuff[ii] = CommonFunctions.ConvertDate(data[colItem.RequestFieldNumber]);
									else
										finBuff[ii] = null;
								} else if(bPortf && colItem.PairItem.IsPrice() && !bStat && data[colItem.RequestFieldNumber] == "1.0000" && m_Portfolio.GetTickerData(sTicker).IsCash()) {
									finBuff[ii] = null;	// No price for Cash
								} else if(!bPortf && m_Benchmark != null && m_Benchmark.IsSp500() && colItem.PairItem.IsBeta() && bTotalPortfolio && ct == PortfolioDataOneDaySS.CALCULATION_TYPE.PORT_AVG_TOTAL) {
									finBuff[ii] = "1";
								} else if(bPortf && m_Portfolio.IsSp500() && colItem.PairItem.IsBeta() && bTotalPortfolio && ct == PortfolioDataOneDaySS.CALCULATION_TYPE.PORT_AVG_TOTAL) {
									finBuff[ii] = "1";
				   
								} else if(bPortf && colItem.PairItem.IsTicker() && bTotalPortfolio && ct == PortfolioDataOneDaySS.CALCULATION_TYPE.NUMB_OSERV) {
									// The observations row shows the number of tickers in the
									// ticker column.
									finBuff[ii] =  m_Portfolio.NumberTickers().ToString();
								} else { 
									// Statistics which request calculations through			  
									if(colItem.PairItem.IsCalcWithPortfolio() && ((bPortf && !m_Portfolio.IsIndex()) || (!bPortf && !m_Benchmark.IsIndex())) && bStat
										&& (ct == PortfolioDataOneDaySS.CALCULATION_TYPE.PORT_AVG_TOTAL || ct == PortfolioDataOneDaySS.CALCULATION_TYPE.TOP || ct == PortfolioDataOneDaySS.CALCULATION_TYPE.DISAGG)
										&& total != null) {
										// A missing or NA total skips the column; continue leaves
										// the slot at its default null.
										if(colItem.RequestFieldNumber >= total.Length || CommonFunctions.IsNA(total[colItem.RequestFieldNumber]))
											continue;
										finBuff[ii] = total[colItem.RequestFieldNumber];
									} else {
										if(CommonFunctions.IsNA(data[colItem.RequestFieldNumber])) {
											finBuff[ii] = null;
										} else {
											finBuff[ii] = data[colItem.RequestFieldNumber];
										}
									}
								}
							}
						}
					} else {  // Formulas
						finBuff[ii] = null;
						// Formula columns that are not extractable portfolio items stay blank.
						if(colItem.PairItem.IsExtractablePortfolioItem()) {
							sTicker = data[0];
							string sTypeC = sSector;
							// Total rows aggregate over "1" for TOP and "ALL" otherwise instead of
							// the row's sector.
							if(bTotalPortfolio) {
								if(ct == PortfolioDataOneDaySS.CALCULATION_TYPE.TOP)
									sTypeC = "1";
								else
									sTypeC = "ALL";
							}
                                       
							// Statistic rows of non-stock types also aggregate over "ALL", except
							// for DISAGG and TOP.
							if(bStat && sAssetsType != GroupBy.DORVERA_STOCK.Name && ct != PortfolioDataOneDaySS.CALCULATION_TYPE.DISAGG && ct != PortfolioDataOneDaySS.CALCULATION_TYPE.TOP)
								sTypeC = "ALL";

							// The allocation exclusion is on unless disaggregated; for TOP it
							// follows the top-holdings option and is turned off for statistic rows
							// when bAdd1 is set.
							bool bExcludeAssAlloc = !m_Disaggregated;
							if(ct == PortfolioDataOneDaySS.CALCULATION_TYPE.TOP) {
								bExcludeAssAlloc = !SnapShotReport.IsTopHoldings;
								if(bStat && bAdd1)
									bExcludeAssAlloc = false;
							}

							// Statistic rows use group aggregates and ticker rows per-ticker
							// items; for additional benchmarks the benchmark statistic cells stay
							// blank.
							if(bPortf) {
								if(m_Portfolio != null) {
									if(bStat)
										finBuff[ii] = m_Portfolio.GetPortfolioItemGroupAggr(sAssetsType, sTypeC, colItem.PairItem.CurrentSystemItem,
											false, ct, m_Benchmark, bExcludeAssAlloc, m_GroupBy, (m_dStockWeightThreshold >= 0), bAdd1);
									else
										finBuff[ii] = m_Portfolio.GetPortfolioItem(sTicker, colItem.PairItem.ItemNumber, m_Benchmark, ct, sSector, bExcludeAssAlloc, bAdd1);
								}
							} else {
								if(m_Benchmark != null) {
									if(bStat) {
										if(colItem.PairItem.CurrentSystemItem.ItemNumber == 6001) {		// No Overal BenchMark for Hedge
											finBuff[ii] = null;
										}
										else if(additionalBenchmark == null) {
										  finBuff[ii] = m_Benchmark.GetPortfolioItemGroupAggr(sAssetsType, sTypeC, colItem.PairItem.CurrentSystemItem,
										   false, ct, null, !m_Disaggregated, m_GroupBy, (m_dStockWeightThreshold >= 0), bAdd1);

									    }

										else
											finBuff[ii] = null;
									}
									else
										finBuff[ii] = m_Benchmark.GetPortfolioItem(sTicker, colItem.PairItem.ItemNumber, m_Benchmark, ct, sSector, bExcludeAssAlloc, bAdd1);
								}
							}
						}
					}
				}
				return finBuff;
			}
			catch(Exception x) {
				// The user sees the error text and the row is skipped, while the fill carries on.
				MessageBox.Show(CommonFunctions.ErrorDescription(x));
				return null;
			}
		}

		/// <summary>
		/// Returns the item numbers of the extractable portfolio-item columns, in column order;
		/// WriteItems uses them as the column list of its table section.
		/// </summary>
		private ArrayList ColumnsPortfolioItems() {
			ArrayList aBuff = new ArrayList();
			SnapShotColumn colItem = null;

			for(int ii = 0; ii < m_Columns.Count; ii++) {
				colItem = (SnapShotColumn)m_Columns[ii];
				if(colItem.PairItem.IsExtractablePortfolioItem() && colItem.PairItem.CurrentSystemItem != null)
					aBuff.Add(colItem.PairItem.CurrentSystemItem.ItemNumber);
			}
			return aBuff;
		}


		/// <summary>
		/// Ticker rows: the grouping item's input value goes in as the asset type, with plain font,
		/// indent 15 and no statistic flags.
		/// </summary>
		private bool AddPortfolioTickerDataRow(TickerData td, int nRow, int nTextIndent, PortfolioDataOneDaySS.CALCULATION_TYPE ct, string sGroup) {
			return AddDataRow1(td.GetInputValue(m_AssetGroupingItem), nRow, td.Data, null, nTextIndent, BordersTable.fontPlain, null, false, false, true, ct, false, sGroup); 
		}

		/// <summary>
		/// Total rows set bTotalPortfolio, which turns on the relative-column handling in
		/// AddDataRow1.
		/// </summary>
		private bool AddTotalStatisticDataRow(TypeDescr tdesc, int nRow, string[] aData, string[] aTotal, int nTextIndent, ComplexBorder border, bool bPort, PortfolioDataOneDaySS.CALCULATION_TYPE ct, PortfolioDataOneDaySS additionalBenchmark) {
			return AddDataRow1(tdesc.Name, nRow, aData, aTotal, nTextIndent, BordersTable.fontBold, border, false, true, bPort, ct, true, "", additionalBenchmark); 
		}

		private bool AddStatisticDataRow(string AssetType, int nRow, string[] aData, string[] aTotal, int nTextIndent, ComplexBorder border, bool bPort, PortfolioDataOneDaySS.CALCULATION_TYPE ct) {
		  return AddStatisticDataRow(AssetType, nRow, aData, aTotal, nTextIndent, border, bPort, ct, "");	
		}


		private bool AddStatisticDataRow(string AssetType, int nRow, string[] aData, string[] aTotal, int nTextIndent, ComplexBorder border, bool bPort, PortfolioDataOneDaySS.CALCULATION_TYPE ct, string sGroupCode) {
			return AddDataRow1(AssetType, nRow, aData, aTotal, nTextIndent, BordersTable.fontBold, border, false, true, bPort, ct, false, sGroupCode);
		}		
		private bool AddStatisticDataRow(TypeDescr tdesc, int nRow, string[] aData, string[] aTotal, int nTextIndent, ComplexBorder border, bool bPort, PortfolioDataOneDaySS.CALCULATION_TYPE ct, string sSector) {
			return AddDataRow1(tdesc.Name, nRow, aData, aTotal, nTextIndent, BordersTable.fontBold, border, false, true, bPort, ct, false, sSector);
		}

		/// <summary>
		/// Adapter adding a null additional benchmark.
		/// </summary>
		private bool AddDataRow1(string AssetType, int nRow, string[] aDta, string[] aTotal, int nTextIndent, 
			System.Drawing.Font font, ComplexBorder border, bool bFullRow, bool bStat, bool bPort, PortfolioDataOneDaySS.CALCULATION_TYPE ct, 
			bool bTotalPortfolio, string sGroupCode) {
			return AddDataRow1(AssetType, nRow, aDta, aTotal, nTextIndent, 
				font, border, bFullRow, bStat, bPort, ct, 
				bTotalPortfolio, sGroupCode, null);
		}

		/// <summary>
		/// Styles the row, maps the data through Map, then writes one cell per value according to
		/// its column format. Returns false, writing no values, when the data is null or Map
		/// rejects it; callers then reuse or remove the row. On total rows, relative columns turn
		/// the rows above or the current row into ratios or differences against a benchmark value.
		/// </summary>
		private bool AddDataRow1(string AssetType, int nRow, string[] aDta, string[] aTotal, int nTextIndent, 
			System.Drawing.Font font, ComplexBorder border, bool bFullRow, bool bStat, bool bPort, PortfolioDataOneDaySS.CALCULATION_TYPE ct, 
			bool bTotalPortfolio, string sGroupCode, PortfolioDataOneDaySS additionalBenchmark) {

			// Common Part - Style
			m_Sheet.Rows[nRow].Font = font;
			int nCol = 0;
			if(border != null && bFullRow)
				m_Sheet.Rows[nRow].Border = border;
			string sKey = "";

			// Ticker rows store data[0] as the key in column 0's Tag, which the context menu,
			// double-click and right-click sort read; statistic rows store none.
			if(aDta == null)
				return false;
			else {
				if(!bStat)
				    sKey = aDta[0]; // Ticker
			}
			string[] finData = Map(AssetType, aDta, aTotal, bPort, bStat, ct, bTotalPortfolio, sGroupCode, additionalBenchmark);

			// Data
			if(finData == null)
				return false;

			// True when neither additional-benchmark list has entries.
			bool bLastAdditionalBenchmarks1 = (m_AdditionalBenchmarks == null || (m_AdditionalBenchmarks != null && m_AdditionalBenchmarks.Count == 0));
			bool bLastAdditionalBenchmarks2 = (m_AdditionalPortfolioBenchmarks == null || (m_AdditionalPortfolioBenchmarks != null && m_AdditionalPortfolioBenchmarks.Count == 0));

          	bool bLastAdditionalBenchmarks = bLastAdditionalBenchmarks1 && bLastAdditionalBenchmarks2;
			bool bLast = false;


			// bLast is true for the last additional portfolio benchmark or, when that list is
			// empty, the last additional benchmark.
			if(additionalBenchmark != null) {
				if(m_AdditionalPortfolioBenchmarks == null || (m_AdditionalPortfolioBenchmarks != null && m_AdditionalPortfolioBenchmarks.Count == 0)) {
					if(m_AdditionalBenchmarks != null && m_AdditionalBenchmarks.Count > 0 && m_AdditionalBenchmarks[m_AdditionalBenchmarks.Count - 1] == additionalBenchmark)
						bLast = true;
				} else {
					if(m_AdditionalPortfolioBenchmarks[m_AdditionalPortfolioBenchmarks.Count - 1] == additionalBenchmark) 
						bLast = true;
				}
			}



			// TextIndent applies to column 0 only, and the border goes on the data cells unless it
			// was set on the whole row.
			foreach(string sData in finData) {
				if(nTextIndent > 0 && nCol == 0)
					m_Sheet.Cells[nRow, 0].TextIndent = nTextIndent;

				if(nCol > 0 && border != null && !bFullRow)
					m_Sheet.Cells[nRow, nCol].Border = border;
				if(nCol == 0 && sKey != "")
					m_Sheet.Cells[nRow, 0].Tag = sKey;																		
				try {					   
					if(sData == null) {
						m_Sheet.Cells[nRow, nCol].Value = null;
					} else {
						SnapShotColumn sptg = (SnapShotColumn)m_Sheet.Columns[nCol].Tag;
						double nData;
						if(sptg == null) {
							m_Sheet.Cells[nRow, nCol].Value = sData;
						}
						else if(sptg.Format == null) {
							m_Sheet.Cells[nRow, nCol].Value = sData;
						}
						else if(sptg.Format.IsText()) {
							m_Sheet.Cells[nRow, nCol].Value = sData;
						}
						else if(sptg.Format.IsRegularExpr()) {								 
							// Patterned formats drop dashes and spaces, parse the digits as Int64
							// and format them; a value that does not parse leaves the cell
							// unchanged.
							string sForRe = sData.Replace("-", "");
							sForRe = sForRe.Replace(" ", "");
							try {
							 Int64 number = System.Convert.ToInt64(sForRe);
							 m_Sheet.Cells[nRow, nCol].Value = string.Format("{0:" + sptg.Format.ToString() + "}", number);
							}
							catch {
							}
						}
						else if(sptg.Format.IsDate()) {
							DateTime dTmp;
							if(DateTime.TryParse(sData, out dTmp))
								m_Sheet.Cells[nRow, nCol].Value = dTmp;
							else
								m_Sheet.Cells[nRow, nCol].Value = null;
						}
						else if(!PorfolioItemValue.IsSet(sData, out nData)) {
							// Values that are not numbers are written as text; "NMN" and "NEG"
							// also get a general cell type so the column's number format does not
							// apply.
							m_Sheet.Cells[nRow, nCol].Value = sData;
							if(sData == "NMN" || sData == "NEG")
								m_Sheet.Cells[nRow, nCol].CellType = BordersTable.generalCellType;
						}
						else {
							// Percent columns hold fractions, so "12.5" becomes 0.125; observation
							// counts stay as they are.
							if(sptg.Format.IsPercent() && ct != PortfolioDataOneDaySS.CALCULATION_TYPE.NUMB_OSERV)
								nData /= 100;

							m_Sheet.Cells[nRow, nCol].Value = nData;

							// Relative columns on total rows: the main benchmark's row is
							// remembered while additional benchmarks exist, the cell is tagged
							// with its calculation type (except the portfolio Avg/Total row), and
							// observation or top rows are left blank.
							if(sptg.Format.Relative && nCol != 0 && bTotalPortfolio) {
								if(!bPort && additionalBenchmark == null && !bLastAdditionalBenchmarks)
									m_MainBenchmarkRow = nRow;

								if(!bPort || ct != PortfolioDataOneDaySS.CALCULATION_TYPE.PORT_AVG_TOTAL)
									m_Sheet.Cells[nRow, nCol].Tag = ct;
								if(ct == PortfolioDataOneDaySS.CALCULATION_TYPE.NUMB_OSERV || ct == PortfolioDataOneDaySS.CALCULATION_TYPE.TOP)
								{
									m_Sheet.Cells[nRow, nCol].Value = null;
					   				continue;
								} 
							}
							// Main benchmark row: each earlier value is replaced by its relation
							// to this benchmark value; with relation "D", portfolio 12 over
							// benchmark 10 gives 1.2, with "S" it gives 2.
							if(sptg.Format.Relative && bTotalPortfolio && !bPort && additionalBenchmark == null ) { // Relative to Portfolio
								if(nData != 0) {
									double dLow;
									double dHi;
									string sRelationType;
									sptg.PairItem.IsAllowRelative(out sRelationType);
									sptg.PairItem.GetLowHiRanges(out dLow, out dHi);
									string sTmp;
									//for row above
									int theStartRow = ct == PortfolioDataOneDaySS.CALCULATION_TYPE.PORT_AVG_TOTAL ? 0 : nRow - 1;
									for (int theRow = theStartRow; theRow < nRow; theRow++) {
										if (theRow < 0)
											break;

										// For Avg/Total, cells already tagged with a calculation
										// type belong to other total rows and are left unchanged.
										if (ct != PortfolioDataOneDaySS.CALCULATION_TYPE.PORT_AVG_TOTAL || m_Sheet.Cells[theRow, nCol].Tag == null || !(m_Sheet.Cells[theRow, nCol].Tag is PortfolioDataOneDaySS.CALCULATION_TYPE)) {
											if (m_Sheet.Cells[theRow, nCol].Value is double) {
												m_Sheet.Cells[theRow, nCol].Value = ReplaceOnNEGNMN((double)m_Sheet.Cells[theRow, nCol].Value, sRelationType, nData, dLow, dHi, out sTmp);
												if (sTmp != "")
													m_Sheet.Cells[theRow, nCol].Value = sTmp;
											}
										}
									}
								}
								// Without additional benchmarks the benchmark's own cell is
								// blanked, leaving only the relative values.
								if (bLastAdditionalBenchmarks)
									m_Sheet.Cells[nRow, nCol].Value = null;

                continue;
							}
							else if(sptg.Format.Relative && bTotalPortfolio && !bPort && additionalBenchmark != null &&
								m_MainBenchmarkRow != -1 && nRow > m_MainBenchmarkRow && m_Sheet.Cells[m_MainBenchmarkRow, nCol].Value != null
								&& m_Sheet.Cells[m_MainBenchmarkRow, nCol].Value is double) {
								// Additional benchmark rows become relative to the main
								// benchmark's value; after the last one, the main benchmark cell
								// is blanked.
								double dData = (double)m_Sheet.Cells[m_MainBenchmarkRow, nCol].Value;
								if(dData != 0) {
									double dLow;
									double dHi;
									string sRelationType;
									string sTmp;
									sptg.PairItem.IsAllowRelative(out sRelationType);
									sptg.PairItem.GetLowHiRanges(out dLow, out dHi);
									m_Sheet.Cells[nRow, nCol].Value = ReplaceOnNEGNMN(nData, sRelationType, dData, dLow, dHi, out sTmp);
									if(sTmp != "")
										m_Sheet.Cells[nRow, nCol].Value = sTmp;
								}
								if(bLast)
									m_Sheet.Cells[m_MainBenchmarkRow, nCol].Value = null;

							}
						}
					}
				}
				finally {
					// In finally so that the column index also advances when the loop body hits
					// continue.
					nCol++;
				}
			}
			return true;
		}
		/// <summary>
		/// Applies the relation when f is non-zero ("D" divides, "S" subtracts), then flags the
		/// result in sRes. A bound of -9999 or lower is ignored. Below low gives "NEG" when the
		/// value is ≤ 0, else "NMN"; at or above hi gives "NMN", overriding. With low 0.5, 0.3
		/// gives "NMN" and -0.2 gives "NEG". The converted value is returned either way, and
		/// callers write sRes over it when it is not empty.
		/// </summary>
		private double ReplaceOnNEGNMN(double val, string sRelationType, double f, double low, double hi, out string sRes) {
			sRes = "";

			if(f != 0) {
				if(sRelationType == "D")
					val /= f;
				if(sRelationType == "S")
					val -= f;						
			}

			// The low test runs first, so a value that also meets hi ends as "NMN".
			if(low > -9999 && val < low) {
				if(val <= 0)
					sRes = "NEG";
				else
					sRes = "NMN";
			}
			if(hi > -9999 && val >= hi)
				sRes = "NMN";
			return val;
		}

		private void AddTotalPortfolioStat(TypeDescr tdesc, bool bFirst, string[] PortfolioStat, string[] PortfolioTotal, 
			FarPoint.Win.Spread.CellType.EditBaseCellType celltype, bool bPort, PortfolioDataOneDaySS.CALCULATION_TYPE ct) {
			AddTotalPortfolioStat(tdesc, bFirst, PortfolioStat, PortfolioTotal, celltype, bPort, ct, null);
		}

		/// <summary>
		/// Adds one total row at the cursor and keeps it only if AddTotalStatisticDataRow writes
		/// it, removing it otherwise. Null statistics add nothing.
		/// </summary>
		private void AddTotalPortfolioStat(TypeDescr tdesc, bool bFirst, string[] PortfolioStat, string[] PortfolioTotal, 
			FarPoint.Win.Spread.CellType.EditBaseCellType celltype, bool bPort, PortfolioDataOneDaySS.CALCULATION_TYPE ct, PortfolioDataOneDaySS additionalBenchmark) {
			if(PortfolioStat == null)
				return;
			m_Sheet.AddRows(nCurrentRow, 1);
			// The first total row gets the double line; later portfolio rows a thin line and
			// benchmark rows none.
			if(bFirst) {
				if(AddTotalStatisticDataRow(tdesc, nCurrentRow, PortfolioStat, PortfolioTotal, 0, doubleLineBorder, bPort, ct, additionalBenchmark)) {
					if(celltype != null && m_Sheet.ColumnCount > 1)
						m_Sheet.Cells[nCurrentRow, 1, nCurrentRow, m_Sheet.ColumnCount - 1].CellType = celltype;
					nCurrentRow++;
				} else
					m_Sheet.RemoveRows(nCurrentRow, 1);
			} else {
				// celltype overrides columns 1 to the last, e.g. zero-decimal numbers for
				// observation counts.
				if(AddTotalStatisticDataRow(tdesc, nCurrentRow, PortfolioStat, PortfolioTotal, 0, bPort ? oneLineBorder : null, bPort, ct, additionalBenchmark)) {
					if(celltype != null && m_Sheet.ColumnCount > 1)
						m_Sheet.Cells[nCurrentRow, 1, nCurrentRow, m_Sheet.ColumnCount - 1].CellType = celltype;
					nCurrentRow++;
				} else
					m_Sheet.RemoveRows(nCurrentRow, 1);
			}

			return;
		}

		/// <summary>
		/// Prepares a print setup: the preview borders and, without gridlines, the header gridlines
		/// are removed before printing, and EndPrint puts both back, so the two calls must be
		/// paired. The footer is built from the spread's print control codes: color, font, italic
		/// and bold prefixes, and date and time suffixes. The setup is applied to sheet 0 only when
		/// bSet is true; it is returned either way.
		/// </summary>
		public PrintInfo InitPrint(bool bSet) {
			PrintInfo curInfo = BordersTable.GetDefaultPrintInfo(0.8f);

			if(m_Table == null)
			  return curInfo;

			// Preview borders are cell borders and would otherwise print.
			if(theFirstPageBreakPreviewToolStripMenuItem.Checked)
				m_BordersTable.ClearAllCellBorders(BordersTable.THE_FIRST_PAGE_BORDER_COLOR);


			if(!m_Table.TableGridlines)
				m_BordersTable.DeleteRestoreHearderGridLines(true);


			// Color and font codes are only added when footer text exists; the date and time codes
			// are appended regardless.
			string sFoot = "";
			if (m_ReportFooter != null && m_ReportFooter != "") {

				if (m_ReportFooter != null && m_ReportFooter != "") {
						sFoot = m_ReportFooter;
				}

				// The color code points at index 0 of the Colors array set on the line above.
				if (m_ReportFooterColor != System.Drawing.Color.Empty) {
					curInfo.Colors = new System.Drawing.Color[] { m_ReportFooterColor };
					sFoot = "/cl\"0\"" + sFoot;
				}

				// Each prefix is put in front of the text built so far, so bold ends up first,
				// then italic, then the font name and size.
				if (m_ReportFooterFont != null) {
					sFoot = "/fn\"" + m_ReportFooterFont.Name + "\" /fz\"" + m_ReportFooterFont.Size.ToString() + "\" " + sFoot;
					if (m_ReportFooterFont.Italic)
						sFoot = "/fi1" + sFoot;
					if (m_ReportFooterFont.Bold)
						sFoot = "/fb1" + sFoot;
				}
			}

			// Both flags default to true in InitFooter.
			if (m_IncludeDate)
				sFoot += "/r/ds";
			if (m_IncludeTime)
				sFoot += "/r/ts";
			if (sFoot != "")
				curInfo.Footer = sFoot;

			// With bSet false the caller gets the setup without it being applied.
			if(bSet)
				fpReportExt.SetPrintInfo(curInfo, 0);
			return curInfo;
		}

		/// <summary>
		/// Combines the disclaimer and the security type legend, separated by a blank line. Both
		/// flags are static, so the text reflects the last InitFooter run by any instance.
		/// </summary>
		public static string DocumentFooter {
			get {
				string sRes = "";
				if (m_IncludeDeclamer)
					sRes += "Detail may not add to total due to rounding";
				if (m_IncludeSecTypeCodes) {
					if (sRes != "")
						sRes += "\n\n";
					sRes += "Common Stock (CS), Common Stock-Short (CSS), Preferred Stock (PS), Convertible Preferred (CP), Convertible Bond (CVB), American Depository Receipt (ADR), Warrant (WT),\nRight (RT), Exchange-Traded Fund (ETF), Mutual Fund (MF), Corporate Bond (CB), Municipal Bond (MB), Government Bond (CB), Ginnie Mae (GNM), Fannie Mae (FNM),\nFreddie Mac (FRM), Collateralized Mortgage Obligation (CMO), Call (CL), Put (PT), Commodity Future (CF), Other Asset (OA), Other Asset-Income (OIA), Limited Partnership (LP),\nUnclassified (UN), Cash Equivalents (CA), Certificates of Deposit (CD), Treasury Bill (TB).";
				}
				return sRes;
			}
		}
		
		/// <summary>
		/// Changes sheet 0's current PrintInfo in place to print a cell range from nRowStart to the
		/// last row; nEndCol of -1 means the last column. Nothing happens when the sheet has no
		/// PrintInfo.
		/// </summary>
		public void UpdatetPrintInfoForRange(int nRowStart, int nStartCol, int nEndCol) {
			PrintInfo buff = fpReportExt.Sheets[0].PrintInfo;
			if(buff == null)
				return;

			buff.PrintType = PrintType.CellRange;
			buff.ColStart = nStartCol;
			// -1 stands for the last column.
			if(nEndCol == -1)
				buff.ColEnd = fpReportExt.Sheets[0].ColumnCount - 1;
			else
				buff.ColEnd = nEndCol;
			buff.RowStart = nRowStart;
			buff.RowEnd = fpReportExt.Sheets[0].RowCount - 1;
		}

		/// <summary>
		/// Undoes the changes made by InitPrint.
		/// </summary>
		public void EndPrint() {
			if(m_Table == null)
				return;

			if(!m_Table.TableGridlines)
				m_BordersTable.DeleteRestoreHearderGridLines(false);

			if(theFirstPageBreakPreviewToolStripMenuItem.Checked)
				PageBreak();
		}
		/// <summary>
		/// Page count and drawing both use sheet 0 with the owner-print calls, so they must be
		/// given the same rectangle to agree.
		/// </summary>
		public int PageCount(System.Drawing.Graphics graphics, System.Drawing.Rectangle rect) {
			return fpReportExt.GetOwnerPrintPageCount(graphics, rect, 0);
		}
		public void PrintTo(System.Drawing.Graphics graphics, System.Drawing.Rectangle rect, int nPageNumber) {
			fpReportExt.OwnerPrintDraw(graphics, rect, 0, nPageNumber);
		}

		/// <summary>
		/// Preview borders are removed so they are not exported, and finally draws them again even
		/// if the export throws.
		/// </summary>
		public bool ExportToExcel(string sFile) {
			try {
				if(theFirstPageBreakPreviewToolStripMenuItem.Checked)
					m_BordersTable.ClearAllCellBorders(BordersTable.THE_FIRST_PAGE_BORDER_COLOR);
				return m_BordersTable.ExportToExcel(sFile);
			}
			finally {
				if(theFirstPageBreakPreviewToolStripMenuItem.Checked)
					PageBreak();
			}

		}

		/// <summary>
		/// A single-cell selection is widened to the whole row.
		/// </summary>
		private void fpReportExt_SelectionChanged(object sender, FarPoint.Win.Spread.SelectionChangedEventArgs e) {
			if(e.Range.ColumnCount == 1 && e.Range.RowCount == 1) {
				int rowIndex = e.Range.Row;
				m_Sheet.AddSelection(rowIndex, 0, 1, m_Sheet.ColumnCount);
			}
		}

		/// <summary>
		/// Right click records the cell (a header click maps to row 0 when rows exist), selects the
		/// row and sets menu visibility by whether column 0 holds a ticker key. A left click on
		/// column 0 of a group header, identified by its Tag and its bold-underline font, toggles
		/// that group: blue expands it and widens columns, dark blue collapses it.
		/// </summary>
		private void fpReportExt_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e) {
			m_RightClickCol = m_RightClickRow = -1;
			int rowIndex = e.Row;
			int colIndex = e.Column;

			if(e.Button == MouseButtons.Right) {
				// Sort
				m_RightClickCol = colIndex;
				// A click on the column header targets row 0, so a sort can be started from there.
				if(!e.ColumnHeader)
					m_RightClickRow = rowIndex;
				else if(m_Sheet.RowCount > 0)
					m_RightClickRow = 0;
				if(m_RightClickRow != -1 && m_RightClickCol != -1) {
					m_Sheet.SetActiveCell(m_RightClickRow, m_RightClickCol);
					m_Sheet.AddSelection(m_RightClickRow, 0, 1, m_Sheet.ColumnCount);
					ContextMenuVisible(m_Sheet.Cells[m_RightClickRow, 0].Tag != null);
				}
				return;
			}

			// Rows without a Tag are not group headers and do not toggle.
			if(null == m_Sheet.Rows[rowIndex].Tag)
				return;
			if(colIndex != 0)
				return;
			
			// The font is compared by reference against the shared BordersTable font object set by
			// AddSector and AddDisaggregation.
			if(m_Sheet.Cells[rowIndex, 0].Font != BordersTable.fontBoldUnderline)
				return;

			
			((System.ComponentModel.ISupportInitialize)fpReportExt).BeginInit();
			((System.ComponentModel.ISupportInitialize)m_Sheet).BeginInit();
			this.SuspendLayout();

			// The header's color is the only record of the group's state.
			if(m_Sheet.Cells[rowIndex, 0].ForeColor == BordersTable.BlueColor) {
				ExtendRow(rowIndex);
				AdjustWidth(false);
			} else {
				CollapseRow(rowIndex);
				AdjustWidth(true);
			}

			SetHightLightes();
			((System.ComponentModel.ISupportInitialize)fpReportExt).EndInit();
			((System.ComponentModel.ISupportInitialize)m_Sheet).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Expands or collapses every group. Rows are walked from the bottom so that rows inserted
		/// or removed below a header do not move headers not yet visited. The menu text records the
		/// current state.
		/// </summary>
		private void collapseToolStripMenuItem_Click(object sender, EventArgs e) {
			((System.ComponentModel.ISupportInitialize)fpReportExt).BeginInit();
			((System.ComponentModel.ISupportInitialize)m_Sheet).BeginInit();
			this.SuspendLayout();

			if(collapseToolStripMenuItem.Text == "Collapse Groups") {
				collapseToolStripMenuItem.Text = "Expand Groups";
				// CollapseRow ignores rows that are not expanded headers, so every row can be
				// passed.
				for(int rowIndex = m_Sheet.RowCount - 1; rowIndex >= 0; rowIndex--) {
					CollapseRow(rowIndex);
				}
				AdjustWidth(true);
			} else {
				for(int rowIndex = m_Sheet.RowCount - 1; rowIndex >= 0; rowIndex--) {
					ExtendRow(rowIndex);
				}
				AdjustWidth(false);
				collapseToolStripMenuItem.Text = "Collapse Groups";
			}
			
				SetHightLightes();
			((System.ComponentModel.ISupportInitialize)fpReportExt).EndInit();
			((System.ComponentModel.ISupportInitialize)m_Sheet).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Writes a collapsed group's ticker rows again below its header and marks it expanded. A
		/// list Tag reserves rows under the header and lets AddSortGroup fill, sort and trim them.
		/// An array Tag (disaggregated) inserts each type's tickers below that type's statistic
		/// row, which stays while collapsed.
		/// </summary>
		private void ExtendRow(int nRow) {
			if(m_Sheet.Cells[nRow, 0].ForeColor != BordersTable.BlueColor)
				return;
			if(null == m_Sheet.Rows[nRow].Tag)
				return;
			int nLab = 1;
			try {
				// The border under the block is drawn only for grouped reports.
				if(m_Sheet.Rows[nRow].Tag is ArrayList) {
					ArrayList alTick = (ArrayList)m_Sheet.Rows[nRow].Tag;
					m_Sheet.AddRows(nRow + 1, alTick.Count);
					AddSortGroup(alTick, nRow, out nLab, true, m_GroupByReport, m_CalcType, "");
				} else if(m_Sheet.Rows[nRow].Tag is System.Collections.ArrayList[]) {
					// Layout from AddDisaggregation: type lists, then statistics, then the sector
					// code.
					System.Collections.ArrayList[] alTickWh = (System.Collections.ArrayList[])m_Sheet.Rows[nRow].Tag;
					// The last slot holds a one-item list with the sector code.
					string sGroupCode = (string)alTickWh[alTickWh.Length - 1][0];
					int nOffset = 0;
					// nOffset counts the types present, i.e. the statistic rows directly below the
					// header.
					for (int ii = alTickWh.Length - 3; ii >= 0; ii--) {
						if (alTickWh[ii] != null)
							nOffset++;
					}
					// Types are processed from last to first, so inserting rows does not move the
					// statistic rows still to be handled. With types at slots 0 and 1, slot 1's
					// tickers go in at row + 3 (below its statistic row at row + 2), then slot 0's
					// at row + 2.
					for(int ii = alTickWh.Length - 3; ii >= 0; ii--) {
						if(alTickWh[ii] != null) {											   
							m_Sheet.AddRows(nRow + nOffset + 1, alTickWh[ii].Count);
							nOffset--;
							nLab = 1;
							AddSortGroup(alTickWh[ii], nRow + nOffset + 1, out nLab, true, false, PortfolioDataOneDaySS.CALCULATION_TYPE.DISAGG, sGroupCode);
						}
					}
					 

				}
			}
			finally {
				// In finally, so the header is marked expanded even if writing throws.
				m_Sheet.Cells[nRow, 0].ForeColor = BordersTable.DarkBlueColor;

			}
		}

		/// <summary>
		/// Removes the ticker rows written for an expanded group and marks it collapsed. One row is
		/// removed per ticker that has Data, matching what AddSortGroup writes. For an array Tag
		/// each type's rows are removed below its statistic row.
		/// </summary>
		private void CollapseRow(int nRow) {

			if(m_Sheet.Cells[nRow, 0].ForeColor != BordersTable.DarkBlueColor)
				return;
			if(null == m_Sheet.Rows[nRow].Tag)
				return;
			// List tags: the tickers sit directly below the header.
			if(m_Sheet.Rows[nRow].Tag is ArrayList) {
				foreach(object tickerItem in ((ArrayList)m_Sheet.Rows[nRow].Tag)) {
					if(((TickerData)tickerItem).Data != null)
						m_Sheet.RemoveRows(nRow + 1, 1);
				}
			}
			if(m_Sheet.Rows[nRow].Tag is System.Collections.ArrayList[]) {
				System.Collections.ArrayList[] alTickWhAus = (System.Collections.ArrayList[])m_Sheet.Rows[nRow].Tag;
				int x = 0;
				int nOffset = 1;
				// nOffset counts the statistic rows already passed: with 3 and 2 tickers in slots
				// 0 and 1, rows go from row + 2 three times, then from row + 3 twice.
				for(x = 0; x < alTickWhAus.Length - 2; x++) {
					if(alTickWhAus[x] != null) {
						foreach(object tickerItem in alTickWhAus[x]) {
							if(((TickerData)tickerItem).Data != null)
								m_Sheet.RemoveRows(nRow + nOffset + 1, 1);
						}
						nOffset++;
					}
				}
			}

			// The border drawn under the expanded block is cleared from what is now the row after
			// the header.
			if(nRow + 1 < m_Sheet.RowCount) {
				for(int ii = 0; ii < m_Sheet.Columns.Count; ii++)
					m_Sheet.Cells[nRow + 1, ii].Border = null;
			}
			m_Sheet.Cells[nRow, 0].ForeColor = BordersTable.BlueColor;
		}

		/// <summary>
		/// Scrolls so the last five rows, where the totals are, start the viewport; short sheets
		/// are not scrolled.
		/// </summary>
		private void goToTotalStatisticsToolStripMenuItem_Click(object sender, EventArgs e) {
			if(m_Sheet.RowCount > 5)
				fpReportExt.SetViewportTopRow(0, m_Sheet.RowCount - 5);
		}

		private void companyReportToolStripMenuItem_Click(object sender, EventArgs e) {
			ToRoman(sender.ToString());
		}

		/// <summary>
		/// Sends the right-clicked row's ticker with the menu text as the service name; nothing is
		/// sent without a subscriber or a ticker.
		/// </summary>
		private void companyAnalysistToolStripMenuItem_Click(object sender, EventArgs e) {
			if(CompanyReport != null) {
				if(m_RightClickRow != -1 && m_Sheet.Cells[m_RightClickRow, 0].Tag != null)
					CompanyReport(this, new CompanyArgs(m_Sheet.Cells[m_RightClickRow, 0].Tag.ToString(), companyAnalysistToolStripMenuItem.Text));
			}
		}

		private void consensusForecastToolStripMenuItem_Click(object sender, EventArgs e) {
			ToRoman(sender.ToString());
		}

		/// <summary>
		/// Shared forwarder for the report menu items; it does nothing without a subscriber, a
		/// right-clicked row, or a ticker key in that row.
		/// </summary>
		private void ToRoman(string sSevice) {
			if(CompanyReport != null) {
				if(m_RightClickRow != -1 && m_Sheet.Cells[m_RightClickRow, 0].Tag != null)
					CompanyReport(this, new CompanyArgs(m_Sheet.Cells[m_RightClickRow, 0].Tag.ToString(), sSevice));
			}
		}

		private void toolDorveraIndependentResearch_Click(object sender, EventArgs e) {
			ToRoman(sender.ToString());
		}

		private void toolResearchDigestReports_Click(object sender, EventArgs e) {
			ToRoman(sender.ToString());
		}

		private void comparativeForecastsToolStripMenuItem_Click(object sender, EventArgs e) {
			ToRoman(sender.ToString());
		}

		private void productForecastsToolStripMenuItem_Click(object sender, EventArgs e) {
			ToRoman(sender.ToString());
		}

		/// <summary>
		/// An empty path means the user cancelled. After a successful export the file is opened
		/// with its shell association, and a failure to open is shown as a message.
		/// </summary>
		private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e) {
			string sFile = BaseReport.ExportToExcelPath();
			if(sFile == "")
				return;
			if(!ExportToExcel(sFile))
				return;

			try {
				// The empty-path test repeats the one above; the file must also exist before it is
				// opened.
				if(sFile != "" && System.IO.File.Exists(sFile)) {
					System.Diagnostics.ProcessStartInfo si = new System.Diagnostics.ProcessStartInfo(sFile);
					System.Diagnostics.Process pr = new System.Diagnostics.Process();
					pr.StartInfo = si;
					pr.Start();
				}
			}
			catch(System.Exception x) {
				System.Windows.Forms.MessageBox.Show("Export to Excel: " + CommonFunctions.ErrorDescription(x), "Run Report", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
			}
		}

		private void sortAscToolStripMenuItem_Click(object sender, EventArgs e) {
			RightClickSort(true);
		}

		/// <summary>
		/// Makes the clicked column the only sort key (sb2 is cleared) and sorts each expanded
		/// block separately, so rows never move across groups. The new key stays in sb1, so later
		/// fills and expansions sort the same way. Flat reports sort the ticker rows at the top in
		/// one block.
		/// </summary>
		private void RightClickSort(bool bAsc) {
			if(m_RightClickCol == -1)
				return;

			int nTickerTypeCol = 0;
			SnapShotColumn sptg = (SnapShotColumn)m_Sheet.Columns[m_RightClickCol].Tag;
			if(sptg == null)
				return;

			// Columns without a system item cannot be sorted on.
			if(sptg.PairItem.CurrentSystemItem != null)
				sb1 = new SortBy(sptg.PairItem.CurrentSystemItem, bAsc, 1);
			else
				return;
			sb2 = null;

			// Here nTickerTypeCol is used as a row index while walking the sheet.
			if(m_GroupByReport) {
				nTickerTypeCol = 0;
				while(nTickerTypeCol < m_Sheet.RowCount) {
					// Untagged rows and collapsed (blue) headers have no ticker rows below them to
					// sort.
					if(null == m_Sheet.Rows[nTickerTypeCol].Tag || m_Sheet.Cells[nTickerTypeCol, 0].ForeColor == BordersTable.BlueColor) {
						nTickerTypeCol++;
						continue;
					}
					if(m_Sheet.Rows[nTickerTypeCol].Tag is ArrayList) {
						ArrayList alTick;
						int nEndBlock;
						alTick = (ArrayList)m_Sheet.Rows[nTickerTypeCol].Tag;
						nEndBlock = nTickerTypeCol + alTick.Count;
						if(alTick.Count > 1) {
							// The block ends at the row before the next tagged row, capped at
							// header + ticker count.
							if(m_Sheet.Cells[nTickerTypeCol, 0].ForeColor == BordersTable.DarkBlueColor) {
							 nEndBlock = nTickerTypeCol + 1;
                for (; nEndBlock <= nTickerTypeCol + alTick.Count; nEndBlock++) {
									if(null != m_Sheet.Rows[nEndBlock].Tag) {
										nEndBlock--;										
										break;
									}
								}
								// The cap covers blocks that run past the scan range without
								// meeting another tagged row.
								if(nEndBlock > nTickerTypeCol + alTick.Count)
									nEndBlock = nTickerTypeCol + alTick.Count;
								Sort(nTickerTypeCol + 1, nEndBlock);
							}
						}
						// Continue after the block.
						nTickerTypeCol = nEndBlock + 1;
					}
					// Disaggregated headers: each type's tickers start after its statistic row and
					// are sorted as a separate block.
					if(m_Sheet.Rows[nTickerTypeCol].Tag is System.Collections.ArrayList[]) {
						System.Collections.ArrayList[] alTickAus;
						int nEndBlock;											   
						alTickAus = (System.Collections.ArrayList[])m_Sheet.Rows[nTickerTypeCol].Tag;
						nTickerTypeCol++;

						// Stops before the statistics and sector-code slots.
						for(int ii = 0; ii <= alTickAus.Length - 3; ii++) {
							if(alTickAus[ii] == null)
								continue;
							nEndBlock = nTickerTypeCol + alTickAus[ii].Count;
							// The scan starts one row past the type's statistic row.
							nEndBlock = nTickerTypeCol + 1;
							for(; nEndBlock <= nTickerTypeCol + alTickAus[ii].Count; nEndBlock++) {
								if(null != m_Sheet.Rows[nEndBlock].Tag) {
									nEndBlock--;
									break;
								}
							}
							if(nEndBlock > nTickerTypeCol + alTickAus[ii].Count)
								nEndBlock = nTickerTypeCol + alTickAus[ii].Count;
							Sort(nTickerTypeCol + 1, nEndBlock);
							nTickerTypeCol = nEndBlock + 1;
						}

					}
				}
				return;
			}
			// Total
			int numOfRows = 0;
			// Ticker rows carry a key in column 0's Tag and total rows do not, so the first
			// untagged row ends the block to sort.
			while(numOfRows < m_Sheet.RowCount) {
				if(m_Sheet.Cells[numOfRows, 0].Tag == null) 
					break;
				else
					numOfRows ++;
			}
			Sort(0, numOfRows - 1);
			return;

		}

		private void sortDescToolStripMenuItem_Click(object sender, EventArgs e) {
			RightClickSort(false);
		}
			
		/// <summary>
		/// Resets every footer setting to its default, then reads the footer settings from root if
		/// present; without them the defaults stand and true is returned. Logo1 is loaded only when
		/// placed at a bottom position and Logo2 only at a top position; a missing logo file is
		/// reported but not fatal. Exceptions are shown and return false, which the public Init
		/// passes on.
		/// </summary>
		bool InitFooter(XmlNode root) {
			m_ReportFooter = "";
			m_ReportFooterLogo1 = m_ReportFooterLogo2 = null;
			m_IncludeDeclamer = true;
			m_IncludeSecTypeCodes = false;
			m_ReportFooterColor = System.Drawing.Color.Black;
			m_ReportFooterFont = null;
			m_IncludeDate = true;
			m_IncludeTime = true;

			string sDescr;

			try {
				XmlDocument doc = new XmlDocument();
				XmlReaderSettings settings = new XmlReaderSettings();
				settings.IgnoreWhitespace = true;
				settings.IgnoreComments = true;

				// Without a footer/logo description the defaults set above remain in force.
				if (!SettingsDlg.IsFooterLogoDescribed(root))
					return true;

				SettingsDlg.GetFooter(root, out m_IncludeDeclamer, out m_IncludeSecTypeCodes, out m_IncludeDate, out m_IncludeTime, out m_ReportFooter, out m_ReportFooterFont, out m_ReportFooterColor);

				bool bNone, bTL, bTC, bTR, bBL, bBC, bBR;

				// A logo path may be replaced by CheckReplaceLogo before loading; when it cannot
				// be resolved, only a message is shown.
				if(SettingsDlg.GetReportLogo(root, "Logo1", out sDescr, out bNone, out bTL, out bTC, out bTR, out bBL, out bBC, out bBR) && (bBL || bBC || bBR) && sDescr != "") {
					if(!SettingsDlg.CheckReplaceLogo(ref sDescr)) {
						MessageBox.Show("Cannot find logo file: " + sDescr, "Run Report", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
					} else {
						m_ReportFooterLogo1 = System.Drawing.Image.FromFile(sDescr);
					}

				}

				// Same rules for the second logo, checked against top positions.
				if(SettingsDlg.GetReportLogo(root, "Logo2", out sDescr, out bNone, out bTL, out bTC, out bTR, out bBL, out bBC, out bBR) && (bTL || bTC || bTR) && sDescr != "") {
					if(!SettingsDlg.CheckReplaceLogo(ref sDescr)) {
						MessageBox.Show("Cannot find logo file: " + sDescr, "Run Report", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
					} else {
						m_ReportFooterLogo2 = System.Drawing.Image.FromFile(sDescr);
					}
				}


				return true;
			}
			catch(Exception x) {
				// The message is shown here, so callers only see the false result.
				MessageBox.Show(CommonFunctions.ErrorDescription(x));
				return false;
			}

		}

		/// <summary>
		/// Subscribed in InitializeComponent but empty, so width changes go ahead unchanged.
		/// </summary>
		private void fpReportExt_ColumnWidthChanging(object sender, FarPoint.Win.Spread.ColumnWidthChangingEventArgs e) {
		}

		/// <summary>
		/// With CheckOnClick the menu item has already toggled Checked when Click runs, so this
		/// reads the new state.
		/// </summary>
		private void theFirstPageBreakPreviewToolStripMenuItem_Click(object sender, EventArgs e) {
			if(theFirstPageBreakPreviewToolStripMenuItem.Checked)
				PageBreak();
			else
				m_BordersTable.ClearAllCellBorders(BordersTable.THE_FIRST_PAGE_BORDER_COLOR);
 
		}

		/// <summary>
		/// Draws the first-page break borders using the default print setup; nothing is drawn
		/// unless the preview is checked.
		/// </summary>
		private void PageBreak() {
			if(theFirstPageBreakPreviewToolStripMenuItem.Checked) {
				Cursor.Current = Cursors.WaitCursor;
				PrintInfo curInfo = BordersTable.GetDefaultPrintInfo(0.8f);

				m_BordersTable.PageBreak(curInfo);

				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Returns the first row and column page breaks for the given page rectangle, or -1 when
		/// the sheet fits on one page in that direction.
		/// </summary>
		public void GetSecondPage(System.Drawing.Graphics g, System.Drawing.Rectangle rect, out int nRow, out int nCol) {

			int[] aBreaks;
			int[] aColBreaks = fpReportExt.GetOwnerPrintColumnPageBreaks(g, rect, 0, true);
			aBreaks = fpReportExt.GetOwnerPrintRowPageBreaks(g, rect, 0, false);
			nRow = nCol = -1;
			if(aBreaks.Length != 0)
				nRow = aBreaks[0];
			if(aColBreaks.Length != 0)
				nCol = aColBreaks[0];
		}

		/// <summary>
		/// Page breaks are redrawn, and each changed column's new width is reported to the host.
		/// </summary>
		private void fpReportExt_ColumnWidthChanged(object sender, FarPoint.Win.Spread.ColumnWidthChangedEventArgs e) {
			PageBreak();
			if(TableChanged != null) {
				foreach(ColumnWidthChangeExtents cWid in e.ColumnList)
					TableChanged(this, new TableChangedArgs(cWid.FirstColumn, m_Sheet.Columns[cWid.FirstColumn].Width));
			}
		}

		/// <summary>
		/// Sets each column to its preferred width and reports only the columns that changed.
		/// </summary>
		private void autoFitColumnWidthsToolStripMenuItem_Click(object sender, EventArgs e) {
			PageBreak();
			float fWid;
			for(int colInde = 0; colInde < m_Sheet.ColumnCount; colInde++) {
				fWid = m_Sheet.Columns[colInde].GetPreferredWidth();
				if(m_Sheet.Columns[colInde].Width != fWid) {
					m_Sheet.Columns[colInde].Width = fWid;
					if(TableChanged != null) {
						TableChanged(this, new TableChangedArgs(colInde, m_Sheet.Columns[colInde].Width));
					}
				}
			}
		}

		private void exportReportToExcelToolStripMenuItem_Click(object sender, EventArgs e) {
			if(ExportReportToExcel != null)
				ExportReportToExcel(this, new System.EventArgs());

		}

		private void exportReportToPDFToolStripMenuItem_Click(object sender, EventArgs e) {
			if(ExportReportToPDF != null)
				ExportReportToPDF(this, new System.EventArgs());

		}

		private void fpReportExt_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e) {
			int rowIndex = e.Row;
			if(CompanyReport != null && rowIndex != -1 && m_Sheet.Cells[rowIndex, 0].Tag != null)
				CompanyReport(this, new CompanyArgs(m_Sheet.Cells[rowIndex, 0].Tag.ToString(), companyAnalysistToolStripMenuItem.Text));
		}

		private void printPrevewToolStripMenuItem_Click(object sender, EventArgs e) {
			if (PrintPreviewReport != null)
				PrintPreviewReport(this, new System.EventArgs());
		}


			private void researchDeliveryMenuItem_Click(object sender, EventArgs e) {
			ToRoman(sender.ToString());
		}

		/// <summary>
		/// The menu text holds the state: "Suppress" in it means charts are showing. The host is
		/// notified after the text flips.
		/// </summary>
		private void suppressCharts_Click(object sender, EventArgs e) {
			if (suppressCharts.Text.Contains("Suppress"))
				suppressCharts.Text = "Show Charts";
			else
				suppressCharts.Text = "Suppress Charts";
			if (SupressShowChanged != null)
				SupressShowChanged(this, new System.EventArgs());
		}

		/// <summary>
		/// Copies the whole table, header row included, using a clone so the displayed sheet is not
		/// changed.
		/// </summary>
		private void copyToClipToolStripMenuItem_Click(object sender, EventArgs e) {
				ClipboardCopyOptions buff = ClipboardCopyOptions.All;
				FarPoint.Win.Spread.SheetView sheetTable = CloneSheet();
				CellRange range = new CellRange(0, 0, sheetTable.RowCount, sheetTable.ColumnCount);
				sheetTable.ClipboardCopy(range, buff);
				sheetTable = null;

		}

		/// <summary>
		/// Returns a copy of the sheet whose first data row holds the column header texts, with
		/// line breaks replaced by spaces, and whose own header row is removed, so a clipboard copy
		/// includes the headers. Every header cell must have a value; Init sets all of them.
		/// </summary>
		private SheetView CloneSheet() {
			SheetView Buf = m_Sheet.Clone();

			// The inserted row shifts every data row down by one in the clone.
			Buf.Rows.Add(0, 1);
			Buf.Rows[0].Height = m_Sheet.ColumnHeader.Rows[0].Height;
			Buf.Rows[0].Font = BordersTable.fontBold;

			var tc = new TextCellType();
			tc.WordWrap = true;
			for(int colInde = 0; colInde < Buf.ColumnCount; colInde++) {
				Buf.Cells[0, colInde].CellType = tc;
				// Two-line headers become one line for pasting.
				Buf.Cells[0, colInde].Value = m_Sheet.ColumnHeader.Cells[0, colInde].Value.ToString().Replace('\n', ' ');
			}

			
			// The header now lives in data row 0, so the clone's header row is dropped.
			Buf.ColumnHeader.Rows.Remove(0, 1);
			return Buf;
		}

		/// <summary>
		/// Keeps in the clone only the rows that start a selection range, plus the header row, and
		/// copies them. Sheet row i is clone row i + 1 because of the inserted header, and rows are
		/// removed from the bottom so that indexes still to be checked do not shift.
		/// </summary>
		private void copySelectedRowToClipboardToolStripMenuItem_Click(object sender, EventArgs e) {
			FarPoint.Win.Spread.Model.CellRange[] ranges;
			ranges = m_Sheet.GetSelections();
			if(ranges == null)
				return;
			FarPoint.Win.Spread.SheetView sheetTable = CloneSheet();
			sheetTable.ClearSelection();
      var rowIndexs = new ArrayList();
			foreach(CellRange rg in ranges)
				rowIndexs.Add(rg.Row);
			// rowIndexs holds boxed ints, and IndexOf compares them by value.
			for(int ii = m_Sheet.RowCount - 1; ii >= 0 ;ii--) {
				if(rowIndexs.IndexOf(ii) < 0)
					sheetTable.Rows.Remove(ii + 1, 1);
			}

			CellRange range = new CellRange(0, 0, sheetTable.RowCount, sheetTable.ColumnCount);

			sheetTable.ClipboardCopy(range, ClipboardCopyOptions.All);
			sheetTable = null;
		}

		private void copyTableToClipboardAsImageVisiblePartToolStripMenuItem_Click(object sender, EventArgs e) {
		}

		/// <summary>
		/// A scroll bar width of -1 is reported as 30; a hidden bar counts as 0.
		/// </summary>
		public int ScrollBarWidth() {
			if (fpReportExt.VerticalScrollBar.Visible) {
				if (fpReportExt.VerticalScrollBarWidth == -1)
					return 30;
				else
					return fpReportExt.VerticalScrollBarWidth;
			}
			else
				return 0;
		}

		/// <summary>
		/// Clipboard requests for charts, header or report are passed to the host with their
		/// target.
		/// </summary>
		private void copyChartsToClipboardToolStripMenuItem_Click(object sender, EventArgs e) {
			if (ExportReportToClipboard != null)
				ExportReportToClipboard(this, new ClipboardArgs(CONTROL_CLIPBOARD.CHARTS));
		}

		private void copyHeaderToClipboardToolStripMenuItem_Click(object sender, EventArgs e) {
			if (ExportReportToClipboard != null)
				ExportReportToClipboard(this, new ClipboardArgs(CONTROL_CLIPBOARD.HEADER));
		}

		private void copyReportToClipboardToolStripMenuItem_Click(object sender, EventArgs e) {
			if (ExportReportToClipboard != null)
				ExportReportToClipboard(this, new ClipboardArgs(CONTROL_CLIPBOARD.REPORT));
		}

		/// <summary>
		/// Handlers for the hidden account-benchmark items; they do nothing.
		/// </summary>
		private void toolAddPortfolioBenchmark_Click(object sender, EventArgs e) {
		}

		private void toolClearPortfolioBenchmarks_Click(object sender, EventArgs e) {
		}

		#region ReportTableComponentDesing

		private System.ComponentModel.IContainer components;
		private FarPoint.Win.Spread.FpSpread fpReportExt;
		private FarPoint.Win.Spread.SheetView fpReportExtSheet;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem collapseToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem goToTotalStatisticsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tearSheetPrintsToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator companyAnalysistSeparator;
		private System.Windows.Forms.ToolStripMenuItem companyAnalysistToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator modelsSeparator;
		private System.Windows.Forms.ToolStripMenuItem modelsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem consensusForecastToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem comparativeForecastsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem productForecastsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem researchDigestReportsToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator dorveraIndependentResearchSeparator;
		private System.Windows.Forms.ToolStripMenuItem dorveraIndependentResearchToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem printLANSAROPitchBookMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem exportToExcelToolStripMenuItem;

		private System.Windows.Forms.ToolStripMenuItem sortAscToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem sortDescToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem theFirstPageBreakPreviewToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem autoFitColumnWidthsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exportReportToExcelToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exportReportToPDFToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem printPrevewToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem researchDeliveryMenuItem;
		private System.Windows.Forms.ToolStripMenuItem suppressCharts;
		private ToolStripSeparator sortSeparator;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem copyToClipToolStripMenuItem;
		private ToolStripMenuItem copySelectedCellToClipboardToolStripMenuItem;
		private ToolStripMenuItem copyTableToClipboardAsImageVisiblePartToolStripMenuItem;
		private ToolStripMenuItem copyChartsToClipboardToolStripMenuItem;
		private ToolStripMenuItem copyReportToClipboardToolStripMenuItem;
		private ToolStripMenuItem copyHeaderToClipboardToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem toolAddPortfolioBenchmark;
		private ToolStripMenuItem toolClearPortfolioBenchmarks;

		/// <summary>
		/// Disposes the designer container and the components it owns.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the spread with one sheet and the context menu. Several items start hidden or
		/// disabled here (copy items, PDF export, account benchmarks), and ContextMenuVisible later
		/// sets the visibility of the ticker-dependent items.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();

			this.fpReportExt = new FarPoint.Win.Spread.FpSpread();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.sortAscToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sortDescToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sortSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.suppressCharts = new System.Windows.Forms.ToolStripMenuItem();

			this.collapseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.goToTotalStatisticsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.companyAnalysistSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.companyAnalysistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dorveraIndependentResearchSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.dorveraIndependentResearchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.researchDigestReportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.researchDeliveryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tearSheetPrintsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.printLANSAROPitchBookMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.modelsSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.modelsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.consensusForecastToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.comparativeForecastsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.productForecastsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.exportToExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportReportToExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportReportToPDFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.printPrevewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.theFirstPageBreakPreviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.autoFitColumnWidthsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.copyToClipToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copySelectedCellToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyReportToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyTableToClipboardAsImageVisiblePartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyChartsToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyHeaderToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolAddPortfolioBenchmark = new System.Windows.Forms.ToolStripMenuItem();
			this.toolClearPortfolioBenchmarks = new System.Windows.Forms.ToolStripMenuItem();
			this.fpReportExtSheet = new FarPoint.Win.Spread.SheetView();
			((System.ComponentModel.ISupportInitialize)(this.fpReportExt)).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fpReportExtSheet)).BeginInit();
			this.SuspendLayout();

			// 
			// fpReportExt
			// 
			this.fpReportExt.AccessibleDescription = "fpReportExt, Sheet1, Row 0, Column 0, ";
			this.fpReportExt.BackColor = System.Drawing.Color.White;
			this.fpReportExt.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.fpReportExt.ContextMenuStrip = this.contextMenuStrip1;
			this.fpReportExt.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fpReportExt.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			this.fpReportExt.Location = new System.Drawing.Point(0, 0);
			this.fpReportExt.Name = "fpReportExt";
			this.fpReportExt.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
																				  this.fpReportExtSheet});
			this.fpReportExt.Size = new System.Drawing.Size(615, 292);
			this.fpReportExt.TabIndex = 8;
			this.fpReportExt.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			this.fpReportExt.ColumnWidthChanging += new FarPoint.Win.Spread.ColumnWidthChangingEventHandler(this.fpReportExt_ColumnWidthChanging);
			this.fpReportExt.ColumnWidthChanged += new FarPoint.Win.Spread.ColumnWidthChangedEventHandler(this.fpReportExt_ColumnWidthChanged);
			this.fpReportExt.SelectionChanged += new FarPoint.Win.Spread.SelectionChangedEventHandler(this.fpReportExt_SelectionChanged);
			this.fpReportExt.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpReportExt_CellClick);
			this.fpReportExt.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(fpReportExt_CellDoubleClick);

			this.fpReportExt.SetViewportLeftColumn(0, 0, 1);
			
			//
			// contextMenuStrip1
			//
			this.contextMenuStrip1.BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			 this.sortAscToolStripMenuItem,
			 this.sortDescToolStripMenuItem,
			 this.sortSeparator,
			 this.suppressCharts,

			 this.collapseToolStripMenuItem,
			 this.goToTotalStatisticsToolStripMenuItem,
			 this.companyAnalysistSeparator,
			 this.companyAnalysistToolStripMenuItem,

			 
			 this.dorveraIndependentResearchSeparator,
			 this.dorveraIndependentResearchToolStripMenuItem,			 											  
			 this.researchDigestReportsToolStripMenuItem,
			 this.researchDeliveryMenuItem,
			 this.tearSheetPrintsToolStripMenuItem,
			 this.printLANSAROPitchBookMenuItem,
	
			 this.modelsSeparator,
			 this.modelsToolStripMenuItem,
			 this.toolStripSeparator1,
			 this.exportToExcelToolStripMenuItem,

				this.exportReportToExcelToolStripMenuItem,
			 this.exportReportToPDFToolStripMenuItem,
			 this.printPrevewToolStripMenuItem,

			 this.theFirstPageBreakPreviewToolStripMenuItem,
			 this.autoFitColumnWidthsToolStripMenuItem,

				this.toolStripSeparator2,
				this.copyToClipToolStripMenuItem,
			 this.copySelectedCellToClipboardToolStripMenuItem,
			 this.copyReportToClipboardToolStripMenuItem,
			 this.copyTableToClipboardAsImageVisiblePartToolStripMenuItem,
			 this.copyChartsToClipboardToolStripMenuItem,
			 this.copyHeaderToClipboardToolStripMenuItem,
			 this.toolStripSeparator3,
			 this.toolAddPortfolioBenchmark,
			 this.toolClearPortfolioBenchmarks});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(349, 640);
			// 
			// sortAscToolStripMenuItem
			// 
			this.sortAscToolStripMenuItem.Name = "sortAscToolStripMenuItem";
			this.sortAscToolStripMenuItem.Size = new System.Drawing.Size(348, 22);
			this.sortAscToolStripMenuItem.Text = "Sort Companies by this Column - Asc";
			this.sortAscToolStripMenuItem.Click += new System.EventHandler(sortAscToolStripMenuItem_Click);

			// 
			// sortDescToolStripMenuItem
			// 
			this.sortDescToolStripMenuItem.Name = "sortDescToolStripMenuItem";
			this.sortDescToolStripMenuItem.Size = new System.Drawing.Size(348, 22);
			this.sortDescToolStripMenuItem.Text = "Sort Companies by this Column - Desc";
			this.sortDescToolStripMenuItem.Click += new System.EventHandler(sortDescToolStripMenuItem_Click);


			this.sortSeparator.Name = "sortSeparator";
			this.sortSeparator.Size = new System.Drawing.Size(345, 6);


			this.suppressCharts.Name = "suppressCharts";
			this.suppressCharts.Size = new System.Drawing.Size(348, 22);
			this.suppressCharts.Text = "Suppress Charts";
			this.suppressCharts.Click += new System.EventHandler(this.suppressCharts_Click);




			// 
			// collapseToolStripMenuItem
			// 
			this.collapseToolStripMenuItem.Name = "collapseToolStripMenuItem";
			this.collapseToolStripMenuItem.Size = new System.Drawing.Size(348, 22);
			this.collapseToolStripMenuItem.Text = "Collapse Groups";
			this.collapseToolStripMenuItem.Click += new System.EventHandler(this.collapseToolStripMenuItem_Click);
			// 
			// goToTotalStatisticsToolStripMenuItem
			// 
			this.goToTotalStatisticsToolStripMenuItem.Name = "goToTotalStatisticsToolStripMenuItem";
			this.goToTotalStatisticsToolStripMenuItem.Size = new System.Drawing.Size(348, 22);
			this.goToTotalStatisticsToolStripMenuItem.Text = "Go to Total Statistics";
			this.goToTotalStatisticsToolStripMenuItem.Click += new System.EventHandler(goToTotalStatisticsToolStripMenuItem_Click);
			// 
			// companyAnalysistSeparator
			// 
			this.companyAnalysistSeparator.Name = "companyAnalysistSeparator";
			this.companyAnalysistSeparator.Size = new System.Drawing.Size(345, 6);
			// 
			// companyAnalysistToolStripMenuItem
			// 
			this.companyAnalysistToolStripMenuItem.Name = "companyAnalysistToolStripMenuItem";
			this.companyAnalysistToolStripMenuItem.Size = new System.Drawing.Size(348, 22);
			this.companyAnalysistToolStripMenuItem.Text = "Security Analysis";
			this.companyAnalysistToolStripMenuItem.Click += new System.EventHandler(this.companyAnalysistToolStripMenuItem_Click);

			this.dorveraIndependentResearchSeparator.Name = "dorveraIndependentResearchSeparator";
			this.dorveraIndependentResearchSeparator.Size = new System.Drawing.Size(345, 6);
			// 
			// toolDorveraIndependentResearch
			// 
			this.dorveraIndependentResearchToolStripMenuItem.Name = "dorveraIndependentResearchToolStripMenuItem";
			this.dorveraIndependentResearchToolStripMenuItem.Size = new System.Drawing.Size(348, 22);
			this.dorveraIndependentResearchToolStripMenuItem.Text = "Dorvera Independent Research";
			this.dorveraIndependentResearchToolStripMenuItem.Click += new System.EventHandler(toolDorveraIndependentResearch_Click);
		
		
			this.researchDigestReportsToolStripMenuItem.Name = "researchDigestReportsToolStripMenuItem";
			this.researchDigestReportsToolStripMenuItem.Size = new System.Drawing.Size(348, 22);
			this.researchDigestReportsToolStripMenuItem.Text = "Research Digest Reports";
			this.researchDigestReportsToolStripMenuItem.Visible = false;
			this.researchDigestReportsToolStripMenuItem.Click += new System.EventHandler(this.toolResearchDigestReports_Click);

			// 
			// researchDeliveryMenuItem
			// 
			this.researchDeliveryMenuItem.Name = "researchDeliveryMenuItem";
			this.researchDeliveryMenuItem.Size = new System.Drawing.Size(348, 22);
			this.researchDeliveryMenuItem.Text = "Research Delivery";
			this.researchDeliveryMenuItem.Click += new System.EventHandler(this.researchDeliveryMenuItem_Click);

			// 
			// tearSheetPrintsToolStripMenuItem
			// 
			this.tearSheetPrintsToolStripMenuItem.Name = "tearSheetPrintsToolStripMenuItem";
			this.tearSheetPrintsToolStripMenuItem.Size = new System.Drawing.Size(348, 22);
			this.tearSheetPrintsToolStripMenuItem.Text = "Print Tear Sheet ";

			this.printLANSAROPitchBookMenuItem.Name = "printLANSAROPitchBookMenuItem";
			this.printLANSAROPitchBookMenuItem.Size = new System.Drawing.Size(348, 22);
			this.printLANSAROPitchBookMenuItem.Text = "Print LANSARO Pitch Book";

			// modelsSeparator
			// 
			this.modelsSeparator.Name = "modelsSeparator";
			this.modelsSeparator.Size = new System.Drawing.Size(345, 6);
			// 
			// modelsToolStripMenuItem
			// 
			this.modelsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
							 this.consensusForecastToolStripMenuItem,
							 this.comparativeForecastsToolStripMenuItem,
							 this.productForecastsToolStripMenuItem});
			this.modelsToolStripMenuItem.Name = "modelsToolStripMenuItem";
			this.modelsToolStripMenuItem.Size = new System.Drawing.Size(348, 22);
			this.modelsToolStripMenuItem.Text = "Models";
			// 
			// consensusForecastsToolStripMenuItem
			// 
			this.consensusForecastToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
			this.consensusForecastToolStripMenuItem.Name = "consensusForecastToolStripMenuItem";
			this.consensusForecastToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
			this.consensusForecastToolStripMenuItem.Text = "Consensus Forecast";
			this.consensusForecastToolStripMenuItem.Click += new System.EventHandler(this.consensusForecastToolStripMenuItem_Click);
			// 
			// comparativeForecastsToolStripMenuItem
			// 
			this.comparativeForecastsToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
			this.comparativeForecastsToolStripMenuItem.Name = "comparativeForecastsToolStripMenuItem";
			this.comparativeForecastsToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
			this.comparativeForecastsToolStripMenuItem.Text = "Comparative Forecasts";
			this.comparativeForecastsToolStripMenuItem.Click += new System.EventHandler(this.comparativeForecastsToolStripMenuItem_Click);
			// 
			// productForecastsToolStripMenuItem
			// 
			this.productForecastsToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
			this.productForecastsToolStripMenuItem.Name = "productForecastsToolStripMenuItem";
			this.productForecastsToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
			this.productForecastsToolStripMenuItem.Text = "Industry Sales";
			this.productForecastsToolStripMenuItem.Click += new System.EventHandler(this.productForecastsToolStripMenuItem_Click);
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(345, 6);
			// 
			// exportToExcelToolStripMenuItem
			// 
			this.exportToExcelToolStripMenuItem.Name = "exportToExcelToolStripMenuItem";
			this.exportToExcelToolStripMenuItem.Size = new System.Drawing.Size(348, 22);
			this.exportToExcelToolStripMenuItem.Text = "Export Table to Excel";
			this.exportToExcelToolStripMenuItem.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
			// 
			this.exportReportToExcelToolStripMenuItem.Name = "exportReportToExcelToolStripMenuItem";
			this.exportReportToExcelToolStripMenuItem.Size = new System.Drawing.Size(348, 22);
			this.exportReportToExcelToolStripMenuItem.Text = "Export Chart/Table to Excel";
			this.exportReportToExcelToolStripMenuItem.Click += new System.EventHandler(this.exportReportToExcelToolStripMenuItem_Click);
			// 
			this.exportReportToPDFToolStripMenuItem.Name = "exportReportToPDFToolStripMenuItem";
			this.exportReportToPDFToolStripMenuItem.Size = new System.Drawing.Size(348, 22);
			this.exportReportToPDFToolStripMenuItem.Text = "Export Report to PDF";
			this.exportReportToPDFToolStripMenuItem.Visible = false;
			this.exportReportToPDFToolStripMenuItem.Click += new System.EventHandler(this.exportReportToPDFToolStripMenuItem_Click);
			//
			//printPrevewToolStripMenuItem
			//
			this.printPrevewToolStripMenuItem.Name = "printPrevewToolStripMenuItem";
			this.printPrevewToolStripMenuItem.Size = new System.Drawing.Size(348, 22);
			this.printPrevewToolStripMenuItem.Text = "Print Preview";
			this.printPrevewToolStripMenuItem.Click += new System.EventHandler(this.printPrevewToolStripMenuItem_Click);
			//
			// theFirstPageBreakPreviewToolStripMenuItem
			//
			this.theFirstPageBreakPreviewToolStripMenuItem.CheckOnClick = true;
			this.theFirstPageBreakPreviewToolStripMenuItem.Name = "theFirstPageBreakPreviewToolStripMenuItem";
			this.theFirstPageBreakPreviewToolStripMenuItem.Size = new System.Drawing.Size(348, 22);
			this.theFirstPageBreakPreviewToolStripMenuItem.Text = "Page Break Preview";
			this.theFirstPageBreakPreviewToolStripMenuItem.Click += new System.EventHandler(theFirstPageBreakPreviewToolStripMenuItem_Click);
			//
			// autoFitColumnWidthsToolStripMenuItem
			//
			this.autoFitColumnWidthsToolStripMenuItem.Name = "autoFitColumnWidthsToolStripMenuItem";
			this.autoFitColumnWidthsToolStripMenuItem.Size = new System.Drawing.Size(348, 22);
			this.autoFitColumnWidthsToolStripMenuItem.Text = "AutoFit Column Widths";
			this.autoFitColumnWidthsToolStripMenuItem.Click += new System.EventHandler(autoFitColumnWidthsToolStripMenuItem_Click);
	 // 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(345, 6);
			this.toolStripSeparator2.Visible = false;
			// 
			// copyToClipToolStripMenuItem
			this.copyToClipToolStripMenuItem.Name = "copyToClipToolStripMenuItem";
			this.copyToClipToolStripMenuItem.Size = new System.Drawing.Size(348, 22);
			this.copyToClipToolStripMenuItem.Text = "Copy Table (Data and Headers)  to Clipboard";
			this.copyToClipToolStripMenuItem.Visible = false;
			this.copyToClipToolStripMenuItem.Click += new System.EventHandler(copyToClipToolStripMenuItem_Click);

			this.copySelectedCellToClipboardToolStripMenuItem.Name = "copySelectedCellToClipboardToolStripMenuItem";
			this.copySelectedCellToClipboardToolStripMenuItem.Size = new System.Drawing.Size(348, 22);
			this.copySelectedCellToClipboardToolStripMenuItem.Text = "Copy Selected (Data and Headers) Row to Clipboard";
			this.copySelectedCellToClipboardToolStripMenuItem.Visible = false;
			this.copySelectedCellToClipboardToolStripMenuItem.Click += new System.EventHandler(copySelectedRowToClipboardToolStripMenuItem_Click);

			this.copyReportToClipboardToolStripMenuItem.Name = "copyReportToClipboardToolStripMenuItem";
			this.copyReportToClipboardToolStripMenuItem.Size = new System.Drawing.Size(348, 22);
			this.copyReportToClipboardToolStripMenuItem.Text = "Copy Report (Image) to Clipboard (Visible Part)";
			this.copyReportToClipboardToolStripMenuItem.Visible = false;
			this.copyReportToClipboardToolStripMenuItem.Click += new System.EventHandler(this.copyReportToClipboardToolStripMenuItem_Click);

			this.copyTableToClipboardAsImageVisiblePartToolStripMenuItem.Name = "copyTableToClipboardAsImageVisiblePartToolStripMenuItem";
			this.copyTableToClipboardAsImageVisiblePartToolStripMenuItem.Size = new System.Drawing.Size(348, 22);
			this.copyTableToClipboardAsImageVisiblePartToolStripMenuItem.Text = "Copy Table ( Image) to Clipboard (Visible Part)";
			this.copyTableToClipboardAsImageVisiblePartToolStripMenuItem.Visible = false;
			this.copyTableToClipboardAsImageVisiblePartToolStripMenuItem.Click += new System.EventHandler(copyTableToClipboardAsImageVisiblePartToolStripMenuItem_Click);

			this.copyChartsToClipboardToolStripMenuItem.Name = "copyChartsToClipboardToolStripMenuItem";
			this.copyChartsToClipboardToolStripMenuItem.Size = new System.Drawing.Size(348, 22);
			this.copyChartsToClipboardToolStripMenuItem.Text = "Copy Chart(s) (Image) to Clipboard";
			this.copyChartsToClipboardToolStripMenuItem.Visible = false;
			this.copyChartsToClipboardToolStripMenuItem.Click += new EventHandler(copyChartsToClipboardToolStripMenuItem_Click);
			//
			this.copyHeaderToClipboardToolStripMenuItem.Name = "copyHeaderToClipboardToolStripMenuItem";
			this.copyHeaderToClipboardToolStripMenuItem.Size = new System.Drawing.Size(348, 22);
			this.copyHeaderToClipboardToolStripMenuItem.Text = "Copy Header (Image)  to Clipboard";
			this.copyHeaderToClipboardToolStripMenuItem.Visible = false;
			this.copyHeaderToClipboardToolStripMenuItem.Click += new EventHandler(copyHeaderToClipboardToolStripMenuItem_Click);

			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(345, 6);
			this.toolStripSeparator3.Visible = false;

			this.toolAddPortfolioBenchmark.Name = "toolAddPortfolioBenchmark";
			this.toolAddPortfolioBenchmark.Size = new System.Drawing.Size(348, 22);
			this.toolAddPortfolioBenchmark.Text = "Add Account Benchmark";
			this.toolAddPortfolioBenchmark.Visible = false;
			this.toolAddPortfolioBenchmark.Click += new System.EventHandler(toolAddPortfolioBenchmark_Click);


			this.toolClearPortfolioBenchmarks.Enabled = false;
			this.toolClearPortfolioBenchmarks.Name = "toolClearPortfolioBenchmarks";
			this.toolClearPortfolioBenchmarks.Size = new System.Drawing.Size(348, 22);
			this.toolClearPortfolioBenchmarks.Text = "Clear Account Benchmarks";
			this.toolClearPortfolioBenchmarks.Visible = false;
			this.toolClearPortfolioBenchmarks.Click += new System.EventHandler(toolClearPortfolioBenchmarks_Click);



			//
			// fpReportExtSheet
			//
			this.fpReportExtSheet.Reset();
			this.fpReportExtSheet.SheetName = "Sheet1";
			// 
			// this
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
			this.Controls.Add(this.fpReportExt);
			this.Name = "ReportTableSS";
			this.Size = new System.Drawing.Size(615, 292);
			((System.ComponentModel.ISupportInitialize)(this.fpReportExt)).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fpReportExtSheet)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Report Datadesign

		/// <summary>
		/// Footer settings: text, color and logos belong to each instance, but the disclaimer,
		/// legend and font flags are static and shared by all instances, so the last InitFooter run
		/// decides them for DocumentFooter and InitPrint.
		/// </summary>
		string m_ReportFooter = "";
		private System.Drawing.Image m_ReportFooterLogo1 = null;
		private System.Drawing.Image m_ReportFooterLogo2 = null;
		private System.Drawing.Color m_ReportFooterColor = System.Drawing.Color.Empty;
		private bool m_IncludeDate;
		private bool m_IncludeTime;
		/// <summary>
		/// The static defaults apply only until InitFooter runs, which sets the disclaimer on.
		/// </summary>
		private static bool m_IncludeDeclamer = false;
		private static bool m_IncludeSecTypeCodes = false;
		private static System.Drawing.Font m_ReportFooterFont = SettingsDlg.DEFAULT_FONT; 

		#endregion

	}

}
