/*
 * Shows sector weights over time for a portfolio, or for its benchmark, in a FarPoint spread
 * sheet: one row per sector, one column per date, and sector names in column 0. The constructor
 * sets up the sheet and the shared percent format. Init(root, node, portf) reads the table
 * properties and stores the portfolio, and only then can Fill ask the portfolio for SectorWeights
 * and write the grid, styling and scroll bar. Selection and scroll events raise DateChanged and
 * LeftColChanged with the date kept in each column's Tag. SetSelection and SetLeftColumn go the
 * other way, from a date to a column. SetWidth remembers the width it was given, so ExportToExcel
 * can switch to preferred widths and then restore them.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Collections;
using System.Drawing;
using System.Globalization;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using System.IO;
using System.Diagnostics;
using System.Data;

namespace PMReports
{
    // Note to Developpers
    // BenchMarksReports/Statistics use this Table, since they got the same 2 columns as Core Reports had when
    // they got started. So please ckeck out if your changes might affect both, this table is used for both.
    public partial class ReportTableDiv : UserControl
    {
        /// <summary>
        /// "D" keeps the default date format for the header row, "Y" shows a four-digit year, and
        /// any other value, including the default "M", shows "MM/yy".
        /// </summary>
        public string Freq = "M";

        #region Private Data

        /// <summary>
        /// The active sheet of fpReportExt, cached by the constructor; all cell, row and column
        /// work goes through it.
        /// </summary>
        private SheetView m_Sheet;
        /// <summary>
        /// Wraps fpReportExt for gridlines, ledger highlights and the Excel export.
        /// </summary>
        private BordersTable m_BordersTable;
        /// <summary>
        /// Built from the report node in Init; Fill reads TableGridlines and LedgerHighlights from
        /// it, so Init must run before Fill.
        /// </summary>
        private TableProperties m_Table;
        /// <summary>
        /// When true, Fill shows benchmark weights and the benchmark code instead of the
        /// portfolio's own.
        /// </summary>
        private bool m_Benchmark = false;
        /// <summary>
        /// The last width passed to SetWidth; -1 means none yet, and then the private SetWidth does
        /// nothing after an export.
        /// </summary>
        private float m_Width = -1;
        /// <summary>
        /// Static, so every instance shares it: calling Init on any control replaces the portfolio
        /// that Fill reads on all of them.
        /// </summary>
        private static PMReports.PortfolioDataHistDiv m_Portfolio = null;


        #endregion


        #region Constructor

        public ReportTableDiv()
        {            
            InitializeComponent();

            fpReportExt.ColumnSplitBoxPolicy = SplitBoxPolicy.AsNeeded;
            fpReportExt.RowSplitBoxPolicy = SplitBoxPolicy.AsNeeded;

            fpReportExt.ActiveSheet.SetActiveCell(2, 2);

            m_Sheet = fpReportExt.ActiveSheet;
            m_BordersTable = new BordersTable(fpReportExt);

            
            // The format is static and built once by the first instance. Pattern 1 puts the sign
            // right after the number with no space, so 0.1234 becomes "12.34%" and -0.05 becomes
            // "-5.00%".
            if (nfiPercent == null)
            {
                nfiPercent = new CultureInfo("en-US", false).NumberFormat;
                nfiPercent.PercentPositivePattern = 1;
                nfiPercent.PercentNegativePattern = 1;
                nfiPercent.PercentDecimalDigits = 2;
            }
        }

        #endregion


        #region Public Interface

        public bool Benchmark
        {
            get { return m_Benchmark; }
            // Setting true forces the horizontal scroll bar on; setting false leaves whatever
            // policy was already in place.
            set
            {
                m_Benchmark = value;
                if (m_Benchmark)
                {
                    fpReportExt.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Always;
                }
            }
        }

        /// <summary>
        /// Stores the table properties, styles the sheet from root, and sets the shared portfolio;
        /// the result comes from InitFooter, which returns true.
        /// </summary>
        public bool Init(XmlNode root, XmlNode nodeDivReport, PortfolioDataHistDiv portf)
        {
            m_Table = TableProperties.CreateFromXml(nodeDivReport);
            Init(root);
            m_Portfolio = portf;
            return InitFooter(root);
        }


        private bool InitFooter(XmlNode root)
        {
            return true;
        }

        #endregion


        #region Private Functions

        /// <summary>
        /// The style changes sit between BeginInit/EndInit and SuspendLayout/ResumeLayout so the
        /// spread lays out once. Gridline removal is called with true here; Fill calls it with
        /// false when the table properties ask for gridlines.
        /// </summary>
        private void Init(XmlNode root)
        {
            theFirstPageBreakPreviewToolStripMenuItem.Checked = false;
            this.fpReportExt.BeginInit();
            this.m_Sheet.BeginInit();
            this.SuspendLayout();

            m_BordersTable.Init(root);

            m_Sheet.ColumnHeader.Rows[0].VerticalAlignment = CellVerticalAlignment.Top;
            m_Sheet.ColumnHeader.DefaultStyle.BackColor = Color.White;
            m_BordersTable.RemoveRestoreGridLines(true);

            m_Sheet.FrozenRowCount = 1;

            this.fpReportExt.EndInit();
            m_Sheet.EndInit();

            this.ResumeLayout();
        }


        /// <summary>
        /// Clears the sheet first, so a missing portfolio or null weights leave an empty table and
        /// return false. Rows are sectors in the order first seen across the dates. For example, D1
        /// {Tech, Cash} and D2 {Energy, Tech} map Tech to 0, Cash to 1 and Energy to 2, and Tech's
        /// D2 weight lands in row 0, column 2. A sector that is absent on a date leaves that cell
        /// blank.
        /// </summary>
        public bool Fill(bool bOneColMove)
        {
            m_Sheet.ColumnCount = 0;
            m_Sheet.RowCount = 0;
            if (m_Portfolio == null)
            {
                return false;
            }
            SortedList sectorList, sectorMap;

            // dates in columns, sectors in rows
            sectorList = m_Portfolio.SectorWeights(m_Benchmark);
            // sectors in rows
            sectorMap = new SortedList();

            if (sectorList == null)
            {
                return false;
            }

            // Every date entry gets a column, even when its records are null, but nCol below
            // advances only for non-null entries, so those columns stay empty at the right.
            m_Sheet.ColumnCount = sectorList.Count + 1;
            

            // var to hold the percent weight of a sector
            double dblPercentWeight;
            // var to hold the sector-level records
            ArrayList records;
            // var to hold sector/date info        
            DateTime dt;
            int nCol = 1; // start with the first column, leaving the sector description in the first column

            // date format
            DateTimeCellType dt12 = new DateTimeCellType();
            if (this.Freq != "D")
            {
                dt12.DateTimeFormat = DateTimeFormat.UserDefined;
                if (this.Freq != "Y")
                {
                    dt12.UserDefinedFormat = "MM/yy";
                }
                else
                {
                    dt12.UserDefinedFormat = "yyyy";
                }
            }
            m_Sheet.ColumnHeader.Rows[0].CellType = dt12;

            ChartPoint point0;
            string sectorDescriptionZZCash;
            int nIndex = 0;
            // create a lookup of sectors 
            nCol = 1;
            // First pass: gives each distinct sector name a row index. The SortedList keys are
            // sorted, but the values are insertion order, and that order decides the rows.
            foreach (DictionaryEntry entry in sectorList)
            {
                records = (ArrayList)entry.Value;
                if (records != null)
                {
                    foreach (ChartPoint cp in records)
                    {
                        point0 = (ChartPoint)cp;
                        sectorDescriptionZZCash = point0.SectorDescription.SectorNameZZCash;
                        if (!sectorMap.ContainsKey(sectorDescriptionZZCash))
                        {
                            sectorMap.Add(sectorDescriptionZZCash, nIndex++);
                        }
                    }
                }
            }

            // number of rows = # of sectors
            m_Sheet.RowCount = sectorMap.Count;
            // Freezing the header row and the name column keeps the sector names and dates in view
            // while the dates scroll.
            m_Sheet.FrozenRowCount = 1;
            m_Sheet.Columns[0].Font = BordersTable.fontBoldDefault;
            m_Sheet.FrozenColumnCount = 1;

            // load date => sector-level record info
            foreach (DictionaryEntry entry in sectorList)
            {
            
                records = (ArrayList)entry.Value;
                if (records != null)
                {         
                    // Time is stripped here; SetSelection and SetLeftColumn compare the Tag with
                    // ==, so callers must pass dates at midnight.
                    dt = ((DateTime)entry.Key).Date;
                    m_Sheet.ColumnHeader.Cells[0, nCol].Value = dt;
                    m_Sheet.Columns[nCol].Tag = dt;
                    // matching sectors
                    foreach (ChartPoint cp in records)
                    {
                        point0 = (ChartPoint)cp;
                        // create a cell with the percent weight of this sector on this date
                        sectorDescriptionZZCash = point0.SectorDescription.SectorNameZZCash;
                        if (sectorMap.ContainsKey(sectorDescriptionZZCash))
                        {
                            nIndex = (int)sectorMap[sectorDescriptionZZCash];
                            m_Sheet.Cells[nIndex, 0].Value = sectorDescriptionZZCash;
                            dblPercentWeight = point0.GetValue(0);
                            // Stored as formatted text, such as "12.34%", not as a number.
                            m_Sheet.Cells[nIndex, nCol].Value = dblPercentWeight.ToString("P", nfiPercent);
                        }
                    }
                    nCol++;
                }
            }

            SetHightLightes();

            if (m_Table.TableGridlines)
            {
                m_BordersTable.RemoveRestoreGridLines(false);
            }

            // The top-left header cell shows the portfolio or benchmark code in bold underline.
            m_Sheet.ColumnHeader.Cells[0, 0].CellType = BordersTable.textCellType;
            m_Sheet.ColumnHeader.Cells[0, 0].Font = BordersTable.fontBoldUnderlineDefault;
            if (m_Benchmark)
            {
                m_Sheet.ColumnHeader.Cells[0, 0].Value = m_Portfolio.Benchmark.PortfolioCode;
            }
            else
            {
                m_Sheet.ColumnHeader.Cells[0, 0].Value = m_Portfolio.PortfolioCode;
            }

            AdjustWidth();
            if (!m_Benchmark)
            {
                // ColumnCount - 1 is the number of date columns. With eight or fewer the bar is
                // always shown; with more it appears as needed.
                if (m_Sheet.ColumnCount - 1 <= 8)
                {
                    fpReportExt.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Always;
                 
                }
                else
                {
                    this.fpReportExt.HorizontalScrollBar.Top = 0;
                    fpReportExt.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;

                    // When bOneColMove is false, the small-increment button moves 8 columns per
                    // click; when it is true, the large-increment button is shown and the small
                    // change is 1.
                    if (!bOneColMove)
                    {
                        fpReportExt.HorizontalScrollBar.Buttons = FarPoint.Win.Spread.ScrollBarButtons.ShowSmallIncrement | FarPoint.Win.Spread.ScrollBarButtons.LeftOfHorizontal;
                        fpReportExt.HorizontalScrollBarSmallChange = 8; 
                    }
                    else
                    {
                        fpReportExt.HorizontalScrollBar.Buttons = FarPoint.Win.Spread.ScrollBarButtons.ShowLargeIncrement | FarPoint.Win.Spread.ScrollBarButtons.LeftOfHorizontal;
                        fpReportExt.HorizontalScrollBarSmallChange = 1;
                    }
                    this.fpReportExt.HorizontalScrollBar.Top = 0;
                    // In both cases the small-decrement button is hidden, so only the forward
                    // button remains, on the left of the bar.
                    foreach (FpScrollBarButton bt in this.fpReportExt.HorizontalScrollBar.Buttons)
                    {
                        if (bt.ChangeType == ChangeType.SmallDecrement)
                            bt.Visible = false;
                    }
                }
            }            
            return true;
        }

        /// <summary>
        /// Only column 0 is sized to its content; date columns are centred, and their widths are
        /// left to SetWidth.
        /// </summary>
        private void AdjustWidth()
        {
            m_Sheet.ColumnHeader.Rows[0].Height = m_Sheet.ColumnHeader.Rows[0].GetPreferredHeight();
            // loop through the columns, setting column widths and alignment
            for (int i = 0; i < m_Sheet.ColumnCount; i++)
            {
                // the first column is not widened more than needed
                if (i > 0)
                {
                    m_Sheet.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Center;
                }
                else
                {
                    m_Sheet.Columns[i].Width = m_Sheet.Columns[i].GetPreferredWidth();
                }
            }
            PageBreak();
        }


        private void PageBreak()
        {
        }


        private void SetHightLightes()
        {
            // Passes the inverse of LedgerHighlights to the borders table.
            m_BordersTable.SetHightLightes(!m_Table.LedgerHighlights);
        }


        private void fpReportExt_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only the first column of the new range counts; a selection in the sector-name column
            // raises nothing.
            int col = e.Range.Column;
            // user clicked on the side bar, no action
            if (col == 0)
            {
                return;
            }

            // inform the parent control that the date has changed
            if (DateChanged != null)
            {
                DateChanged(this, new DateChangedArgs((DateTime)m_Sheet.Columns[col].Tag, col, m_Benchmark));
            }
        }    


        /// <summary>
        /// Linear search over the date columns; when no date matches, the current selection is left
        /// unchanged.
        /// </summary>
        public void SetSelection(DateTime dt)
        {
            // select the column that corresponds to the date
            for (int n = 1; n < m_Sheet.ColumnCount; n++)
            {
                if ((DateTime)m_Sheet.Columns[n].Tag == dt)
                {
                    SetSelection(n);
                    return;
                }

            }
        }

        /// <summary>
        /// Selects the whole column across all rows; an index outside the date columns just clears
        /// the selection.
        /// </summary>
        protected void SetSelection(int nCol)
        {
            // remove all prior selections
            m_Sheet.ClearSelection();
            // set the selection of the range (avoiding the header at row 0)
            if ((nCol >= 1) && (nCol < m_Sheet.ColumnCount))
            {
                m_Sheet.AddSelection(0, nCol, m_Sheet.RowCount, 1);
            }
        }

        /// <summary>
        /// Returns the column of the first selection range, or -1 when GetSelection(0) gives null.
        /// </summary>
        protected int GetSelection()
        {
            // get the column that is currently selected (if there is a selection)
            CellRange cr = m_Sheet.GetSelection(0);
            if (cr != null)
            {
                // return the column
                return cr.Column;
            }
            return -1;
        }

        /// <summary>
        /// Selects date column 1 across all rows, after clearing any prior selection.
        /// </summary>
        public void SetFirstColSelection()
        {
            m_Sheet.ClearSelection();
            if (m_Sheet.ColumnCount >= 1)
            {
                m_Sheet.AddSelection(0, 1, m_Sheet.RowCount, 1);
            }
        }

        /// <summary>
        /// Both events carry DateChangedArgs: the column's date, its index and a benchmark flag.
        /// </summary>
        public delegate void DateChagedHandler(object sender, DateChangedArgs e);
        public delegate void ScrollHandler(object sender, DateChangedArgs e);
        public event DateChagedHandler DateChanged;
        public event ScrollHandler LeftColChanged;

        /// <summary>
        /// Does nothing unless LeftColChanged has a subscriber. It reports the new left column's
        /// date, and if a column was selected, moves the selection to that column and raises
        /// DateChanged, so the selection follows the scroll. Both events pass false as the
        /// benchmark flag whatever m_Benchmark is.
        /// </summary>
        private void fpReportExt_LeftChange(object sender, LeftChangeEventArgs e)
        {
            int nColumn = e.NewLeft;

            if (nColumn == 0)
            {
                // A left column of 0 means the name column; it is mapped to the first date column,
                // and there is no event when no date columns exist.
                if (m_Sheet.ColumnCount > 1) nColumn = 1;
                else return;
            }
            int nSel = GetSelection();

            if (LeftColChanged != null)
            {
                // set the first column visible - inform the parent control that the date has changed if selection did not chaneg
                if (LeftColChanged != null)
                {
                    LeftColChanged(this, new DateChangedArgs((DateTime)m_Sheet.Columns[nColumn].Tag, nColumn, false));
                }

                // after scroll the new left most column is selected, and DateChanged is raised although the cell selection did not change
                if (nSel != -1)
                {
                    SetSelection(nColumn);
                    // inform the parent control that the date has changed
                    if (DateChanged != null)
                    {
                        DateChanged(this, new DateChangedArgs((DateTime)m_Sheet.Columns[nColumn].Tag, nColumn, false));
                    }
                }
            }
        }

        /// <summary>
        /// Scrolls so that the column with this exact date sits at the left edge; an unmatched date
        /// does nothing.
        /// </summary>
        public void SetLeftColumn(DateTime dt)
        {
            for (int i = 1; i < m_Sheet.ColumnCount; i++)
            {
                if ((DateTime)m_Sheet.Columns[i].Tag == dt)
                {
                    fpReportExt.ShowColumn(0, i, HorizontalPosition.Left);
                    return;
                }
            }
        }



        /// <summary>
        /// The width of the sector-name column; it reads 0 when the sheet has no columns, and
        /// setting it then is ignored.
        /// </summary>
        public double FirstColStart
        {
            get
            {
                if (m_Sheet.ColumnCount > 0)
                {
                    return m_Sheet.Columns[0].Width;
                }
                return 0;
            }
            set
            {
                if (m_Sheet.ColumnCount > 0)
                {
                    m_Sheet.Columns[0].Width = (float)value;
                }
            }
        }


        /// <summary>
        /// Reapplies the last width given to SetWidth; ExportToExcel calls this to undo
        /// SetPrefWidth.
        /// </summary>
        private void SetWidth()
        {
            if (m_Width > 0)
            {
                SetWidth(m_Width);
            }
        }


        /// <summary>
        /// w is the width of a window of up to 8 date columns. With w=800 and 20 date columns: each
        /// slot is 100, the remainder is 20%8=4, columns 1..16 get 105, and columns 17..20 get
        /// 800/4+5=205. With 5 date columns, all of them fall in the remainder and get 165. A
        /// non-positive slot width returns early.
        /// </summary>
        public void SetWidth(float w)
        {
            m_Width = w;

            float nOne8Width = (float)(w / Math.Min(8, m_Sheet.ColumnCount - 1));
            if (nOne8Width <= 0)
                return;

            int nRemainder = (m_Sheet.Columns.Count - 1) % 8;

            int i;
            for (i = 1; i < m_Sheet.Columns.Count - nRemainder; i++)
            {
                m_Sheet.Columns[i].Width = nOne8Width + 5;

            }


            float wr = (float)(w) / nRemainder;
            for (i = m_Sheet.Columns.Count - nRemainder; i < m_Sheet.Columns.Count; i++)
            {
                m_Sheet.Columns[i].Width = wr + 5;
            }
        }

        public void SetPrefWidth()
        {
            for (int i = 0; i < m_Sheet.Columns.Count; i++)
            {
                // Every column, including the name column, gets its content width plus 5 of
                // padding.
                m_Sheet.Columns[i].Width = m_Sheet.Columns[i].GetPreferredWidth() + 5;
            }
        }

        private void HorizontalScrollBar_ButtonClick(object sender, FpScrollBarButtonClickEventArgs e)
        {
        }

        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // An empty path from ExportToExcelPath stops here, as does a failed export; otherwise
            // the file is opened with its associated program.
            String sPath = BaseReport.ExportToExcelPath();
            if (sPath == "") return;

            if (!ExportToExcel(sPath)) return;

            try
            {
                if (sPath != "" && File.Exists(sPath))
                {
                    var psi = new ProcessStartInfo(sPath);
                    var p = new Process();
                    p.StartInfo = psi;
                    p.Start();
                }
            }
            catch (Exception ex)
            {
                // Only errors raised while launching the exported file reach this message box.
                System.Windows.Forms.MessageBox.Show("Export to Excel: " + CommonFunctions.ErrorDescription(ex), "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        public bool ExportToExcel(string sFile)
        {
            try
            {
                // The finally block restores the on-screen widths even if the export throws; if
                // SetWidth was never called, the preferred widths remain.
                SetPrefWidth();
                return m_BordersTable.ExportToExcel(sFile);
            }
            finally
            {
                SetWidth();
            }
        }

        public SheetView ReportSheet
        {
            get { return m_Sheet; }
        }

        private void fpReportExt_CellClick(object sender, CellClickEventArgs e)
        {
            int nRow = e.Row;
            int nCol = e.Column;

            // if the right mouse button was clicked
            if (e.Button == MouseButtons.Right)
            {
                this.exportToExcelToolStripMenuItem.Visible = true;
            }
        }

        public delegate void ExportReportToExcelHandler(object sender, EventArgs e);
        /// <summary>
        /// The control only raises this event; the subscriber does the export itself.
        /// </summary>
        public event ExportReportToExcelHandler ExportReportToExcel;
        private void exportReportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ExportReportToExcel != null)
            {
                ExportReportToExcel(this, new EventArgs());
            }
        }



        #endregion
        /// <summary>
        /// Static and shared by every instance; it is filled in by the first constructor call and
        /// used by Fill to format weights.
        /// </summary>
        private static System.Globalization.NumberFormatInfo nfiPercent = null;
        private static readonly System.Drawing.Font fontBoldUnderlineItalic = new System.Drawing.Font("Calibri", 11F, ((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic) | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point);
    }
}
