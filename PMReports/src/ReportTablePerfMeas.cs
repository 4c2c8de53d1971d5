/*
 * A WinForms user control that shows performance-measure tables for a list of portfolios in one
 * FarPoint Spread sheet and sizes them for screen and print. Each report method
 * (FillManagerPerformance, FillCalendarYearReturn, FillManagerVsBenchmark, RiskReturn, UpDown,
 * MultiStatistic, HistogramReturns, CorrelationMatrix) returns early when the static Portfolios
 * list is null or too short. Otherwise it calls Init to rebuild the header rows and the
 * portfolio-name column, then writes formatted values into cells by fixed row and column
 * positions. The bTwoRowHeader and bCorrelation flags set during that build later steer
 * SetPrefWidthHeight, which runs on every resize and in print mode. Printing goes InitPrint,
 * InitPrintSize, PageCount or PrintTo, then EndPrint, and InitPrintSize blocks the resize handler
 * while it forces the page size.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace PMReports
{
    public class ReportTablePerfMeas : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Shared percent format built once by the first constructor from en-US: pattern 1 puts the
        /// sign straight after the number with no space, so ToPercent(0.1234) gives "12.34%" and
        /// ToPercent(-0.05) gives "-5.00%".
        /// </summary>
        private static NumberFormatInfo nfiPercent = null;
        /// <summary>
        /// Static list read by every fill method and by the short Init overload, so it is shared by
        /// all instances. Init writes each item into column 0 as the row label, and most fill
        /// methods cast the items to PortfolioPerf.
        /// </summary>
        public static ArrayList Portfolios = null;
        /// <summary>
        /// Active sheet of fpReportExt, captured in the constructor; every layout, sizing and cell
        /// write in this class goes through it.
        /// </summary>
        private FarPoint.Win.Spread.SheetView m_Sheet;
        private BordersTable m_BordersTable;
        /// <summary>
        /// One static text cell type shared by all instances. Each constructor turns on word wrap
        /// and multiline on it, so Environment.NewLine inside header titles breaks them onto a
        /// second line.
        /// </summary>
        static FarPoint.Win.Spread.CellType.TextCellType textCellType = new FarPoint.Win.Spread.CellType.TextCellType();
        /// <summary>
        /// True when Init got a top-level column list. Data rows then start at row 2 instead of 1,
        /// two rows are frozen and repeated on print, and row heights are computed differently.
        /// </summary>
        private bool bTwoRowHeader;
        /// <summary>
        /// Set only by CorrelationMatrix and not cleared anywhere in this class, so once a control
        /// shows a correlation matrix it keeps the square-grid sizing, the print border and the
        /// undocked state after EndPrint.
        /// </summary>
        private bool bCorrelation;
        // for centering table
        private float fOffset = 0;
        // for column headers
        private int nColumnSpan = 0;
        // for printing
        // true if we are printing...    
        private bool m_SuspendSizeChange = false;
        // number of portfolios
        private int nPortfolios;
        /// <summary>
        /// so it will be bigger on print... (used only for performance vs risk)
        /// </summary>
        public bool AdditionalPrintGap = false;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The spread that holds the table; created in InitializeComponent and docked to fill the
        /// control, which wires its TextTipFetch event.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpReportExt;
        /// <summary>
        /// Designer-created sheet that is added to fpReportExt; the constructor later reaches the
        /// active sheet through m_Sheet.
        /// </summary>
        private SheetView fpReportExt_Sheet1;
        /// <summary>
        /// Builds the designer layout, disables the split boxes, captures the active sheet and
        /// wraps the spread in a BordersTable helper before any report is filled.
        /// </summary>
        public ReportTablePerfMeas()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            fpReportExt.ColumnSplitBoxPolicy = SplitBoxPolicy.Never;
            fpReportExt.RowSplitBoxPolicy = SplitBoxPolicy.Never;
            fpReportExt.ActiveSheet.SetActiveCell(2, 2);
            m_Sheet = fpReportExt.ActiveSheet;
            m_BordersTable = new BordersTable(fpReportExt);
            // Only the first instance builds the shared percent format; later instances reuse it
            // unchanged.
            if (nfiPercent == null)
            {
                nfiPercent = (new System.Globalization.CultureInfo(
                            "en-US", false)).NumberFormat;
                nfiPercent.PercentPositivePattern = 1;
                nfiPercent.PercentNegativePattern = 1;
                nfiPercent.PercentDecimalDigits = 2;
            }
            // These settings are applied to the static cell type on every construction, so all
            // instances share the same wrapping behaviour.
            textCellType.WordWrap = true;
            textCellType.Multiline = true;
        }
        /// <summary>
        /// Short form that uses the static Portfolios list for the row labels; it does nothing at
        /// all while that list is null.
        /// </summary>
        public void Init(string[] aColumns, string[] aSubColumns)
        {
            if (Portfolios != null)
            {
                Init(aColumns, aSubColumns, Portfolios);
            }
        }

        public FpSpread ReportSpread
        {
            get { return fpReportExt; }
        }

        public bool IsTwoRowHeader()
        {
            return bTwoRowHeader;
        }

        /// <summary>
        /// Portfolio count recorded by the last Init call, or 0 before any Init.
        /// </summary>
        public int NumberPortfolios()
        {
            return nPortfolios;
        }
        /// <summary>
        /// Rebuilds the whole sheet for one report: it sizes the grid, writes the optional top
        /// header row, the sub-column titles and the portfolio labels in column 0, then sizes rows
        /// and columns. The fill methods rely on this fixed geometry when they address cells by
        /// number. aSubColumns must not be null, and with a two-row header aColumns must hold at
        /// least one title.
        /// </summary>
        public void Init(string[] aColumns, string[] aSubColumns, ArrayList aPortfolios)
        {
            // Dereferences aPortfolios at once, so a null list throws here.
            nPortfolios = aPortfolios.Count;
            ((System.ComponentModel.ISupportInitialize)(this.fpReportExt)).
                BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_Sheet)).
                BeginInit();
            // Layout stays suspended until ResumeLayout at the end, together with the
            // BeginInit/EndInit pairs around it, so the many property changes repaint only once.
            this.SuspendLayout();
            bTwoRowHeader = (aColumns != null);
            // Black side of width 2, applied below to each sub-column title only when there is a
            // two-row header.
            FarPoint.Win.ComplexBorderSide horizontalComplexBorder =
                new FarPoint.Win.ComplexBorderSide(Color.Black,
                                                    2);
            m_BordersTable.Init(null);
            fpReportExt.BorderStyle = BorderStyle.None;
            fpReportExt.FocusRenderer = null;
            fpReportExt.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
            fpReportExt.MoveActiveOnFocus = false;
            fpReportExt.VerticalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
            fpReportExt.VisualStyles = VisualStyles.Off;
            // Reset clears every cell, span, border and size left by the previous report before
            // the new layout is built.
            m_Sheet.Reset();
            m_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.
                ReferenceStyle.R1C1;
            // One label column plus the sub-columns, plus one blank gap column between each pair
            // of top-level groups. UpDown passes 6 groups and 12 sub-columns, giving 12 + 1 + 5 =
            // 18 columns (0 to 17).
            m_Sheet.ColumnCount = aSubColumns.Length + 1 + ((bTwoRowHeader) 
                                    ? (aColumns.Length - 1) : 0);
            m_Sheet.ColumnHeader.RowCount = 0;
            // One header row, one more for the top-level row, then one row per portfolio; three
            // portfolios with a two-row header give 5 rows.
            m_Sheet.RowCount = aPortfolios.Count + 1 + ((aColumns != null) ? 1 : 0);
            m_Sheet.RowHeader.ColumnCount = 0;
            m_Sheet.ColumnHeader.Visible = false;
            m_Sheet.GrayAreaBackColor = Color.White;
            m_Sheet.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(
                FarPoint.Win.Spread.GridLineType.None);
            m_Sheet.RowHeader.Visible = false;
            m_Sheet.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            m_Sheet.SheetCornerStyle.Parent = "CornerDefault";
            m_Sheet.VerticalGridLine = new FarPoint.Win.Spread.GridLine(
                FarPoint.Win.Spread.GridLineType.None);
            m_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.
                A1;
            m_BordersTable.RemoveRestoreGridLines(true);
            // make header bold/centered
            m_Sheet.Rows[0].HorizontalAlignment = 
                FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            m_Sheet.Rows[0].CellType = textCellType;
            // Freezing keeps the header row and the label column visible while the vertical scroll
            // bar scrolls the data.
            m_Sheet.FrozenRowCount = 1;
            m_Sheet.FrozenColumnCount = 1;
            // In both header loops nR walks across columns. nC first selects the sub-header row
            // and then, in the portfolio loop, becomes the first data row.
            int nR = 1, nC = 1;
            m_Sheet.Rows[0].Font = BordersTable.fontBoldDefault;
            if (bTwoRowHeader)
            {
                m_Sheet.Rows[0].Font = BordersTable.fontBoldUnderlineDefault;
                m_Sheet.FrozenRowCount = 2;
                // Integer division: 12 sub-columns over 6 groups gives a span of 2, and any
                // remainder sub-columns simply spill past the last group.
                nColumnSpan = aSubColumns.Length / aColumns.Length;
                m_Sheet.Rows[1].HorizontalAlignment = 
                    FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            m_Sheet.Rows[1].CellType = textCellType;
                m_Sheet.Rows[1].Font = BordersTable.fontBoldDefault;
                // Each group title spans nColumnSpan columns and is followed by one gap column.
                // With a span of 2 the titles land at columns 1, 4, 7, 10, 13 and 16.
                foreach (string strCol in aColumns)
                {
                    m_Sheet.Cells[0, nR].ColumnSpan = nColumnSpan;
                    m_Sheet.Cells[0, nR].Value = strCol;
                    nR += (nColumnSpan + 1);
                }
                // Moves the sub-column titles down to row 1, under the group titles.
                nC++;
            }
            // Restarts at column 1. nSpannedCol counts which group is being filled so the next gap
            // column can be skipped.
            nR = 1;
            int nSpannedCol = 1;
            foreach (string strSub in aSubColumns)
            {
                // nC - 1 is row 0 with a one-row header and row 1 with a two-row header.
                m_Sheet.Cells[nC - 1, nR].Value = strSub;
                m_Sheet.Cells[nC - 1, nR].CellType = textCellType;
                if (bTwoRowHeader)
                {
                    // Only the fourth side of the border is set, using the width-2 black side
                    // built above.
                    m_Sheet.Cells[nC - 1, nR].Border = new FarPoint.Win.ComplexBorder(
                        null, null, null, horizontalComplexBorder);
                }
                nR++;
                // After group k is full, nR equals (span + 1) * k, which is the gap column, so it
                // is stepped over. With span 2 the titles go to 1, 2, 4, 5, 7, 8 and columns 3 and
                // 6 stay blank.
                if (bTwoRowHeader && nR == ((nColumnSpan * 
                                nSpannedCol) + 1 + (nSpannedCol - 1)))
                {
                    nSpannedCol++;
                    nR++;
                }
            }
            m_Sheet.Columns[0].
                HorizontalAlignment = 
                FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            // Labels are written as the list items themselves, in list order, starting right under
            // the header rows; the fill methods use the same order for their row numbers.
            foreach (Object obj in aPortfolios)
            {
                m_Sheet.Rows[nC].Font = BordersTable.fontPlainDefault;
                m_Sheet.Cells[nC, 0].Value = obj;
                nC++;
            }
            m_Sheet.Columns[0].Font = BordersTable.fontBoldDefault;
            // set initial sizes
            SetPrefWidthHeight();
            ((System.ComponentModel.ISupportInitialize)(this.fpReportExt)).
                EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_Sheet)).
                EndInit();
            // Ends the suspension begun at the top of Init; the spread and sheet EndInit calls
            // come just before it.
            this.ResumeLayout();
        }

        /// <summary>
        /// Screen sizing; also called from the resize handler and at the end of Init.
        /// </summary>
        public void SetPrefWidthHeight()
        {
            SetPrefWidthHeight(false);
        }
        /// <summary>
        /// Print sizing, used by InitPrintSize once the control has been set to the page size.
        /// </summary>
        protected void SetPrefWidthHeightPrint()
        {
            SetPrefWidthHeight(true);
        }
        /// <summary>
        /// Returns without sizing unless the control sits at least two levels deep in a parent
        /// chain, so calls made during construction or before the control is placed are ignored. In
        /// print mode, sheets wider than 18 columns keep their screen sizes. Any exception is shown
        /// in a message box rather than passed to the caller.
        /// </summary>
        protected void SetPrefWidthHeight(bool bPrint)
        {
            if (Parent == null || Parent.Parent == null)
            {
                return;
            }
            try
            {
                if (bPrint && m_Sheet.ColumnCount > 18)
                {
                    return;
                }
                // Widths are set before heights except for the on-screen correlation matrix, so
                // wrapped header heights are measured after the columns have their final widths.
                if (bCorrelation == false || bPrint)
                {
                    ChangeRowsWidth(bPrint);
                    ChangeRowsHeight(bPrint);
                }
                else
                {
                    ChangeRowsHeight(bPrint);
                    ChangeRowsWidth(bPrint);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(CommonFunctions.ErrorDescription(e));
            }
        }
        /// <summary>
        /// For ordinary tables each row gets its preferred height, with special cases for the
        /// header rows. For the correlation matrix the rows are stretched to fill the control's
        /// Height exactly.
        /// </summary>
        private void ChangeRowsHeight(bool bPrint)
        {
            if (bCorrelation == false)
            {
                if (bTwoRowHeader)
                {
                    // With two header rows the sub-title row fits its wrapped text and the
                    // group-title row is pinned at 20.
                    m_Sheet.Rows[1].Height = m_Sheet.Rows[1].
                                           GetPreferredHeight();
                    m_Sheet.Rows[0].Height = 20;
                }
                else if (!bPrint)
                {
                    m_Sheet.Rows[0].Height = m_Sheet.Rows[0].GetPreferredHeight();
                }
                else
                {
                    // In print mode a single header row is at least 36 high.
                    m_Sheet.Rows[0].Height = Math.Max(36, 
                        m_Sheet.Rows[0].GetPreferredHeight());
                }
                // Data rows start after the one or two header rows.
                for (int i = ((bTwoRowHeader) ? 2 : 1); i < m_Sheet.Rows.Count; i++)
                {
                    m_Sheet.Rows[i].Height = m_Sheet.Rows[i].GetPreferredHeight();
                }
            }
            else
            {
                // Correlation header row is at least 90 high. The remaining height is split evenly
                // over the other rows, and the last row takes what is left so the total matches
                // Height. Example: Height 300 with 4 rows gives (300 - 90) / 3 = 70, so rows 1 and
                // 2 get 70 and the last gets 300 - 230 = 70.
                m_Sheet.Rows[0].Height = 
                    Math.Max(m_Sheet.Rows[0].GetPreferredHeight(),90);
                float fSum = m_Sheet.Rows[0].Height;
                float fHeight = ((float)Height - m_Sheet.Rows[0].Height) / 
                    (m_Sheet.RowCount - 1);
                // When the control is no taller than the header row, the data rows keep their
                // current heights.
                if (fHeight > 0)
                {
                    for (int i = 1; i < m_Sheet.RowCount - 1; i++)
                    {
                        m_Sheet.Rows[i].Height = fHeight;
                        fSum += m_Sheet.Rows[i].Height;
                    }
                    if ((m_Sheet.RowCount - 1) >= 0)
                    {
                        m_Sheet.Rows[m_Sheet.RowCount - 1].Height = 
                            Height - fSum;
                    }
                }
            }
        }

        /// <summary>
        /// Sets column widths and recomputes fOffset, the width the print layout leaves unused so
        /// PrintTo can centre the table. Column 0 always starts at its preferred width.
        /// </summary>
        private void ChangeRowsWidth(bool bPrint)
        {
            fOffset = 0;
            m_Sheet.Columns[0].Width = 
                m_Sheet.Columns[0].GetPreferredWidth();
            if (bCorrelation == false)
            {
                if (bPrint == false)
                {
                    // On screen the spread width left after column 0 is shared evenly. A 600-wide
                    // spread with column 0 at 150 and 6 columns gives (600 - 150) / 5 = 90 each.
                    float fWidth = (fpReportExt.Width - m_Sheet.Columns[0].Width) / 
                        (m_Sheet.Columns.Count - 1);
                    if (fWidth > 0)
                    {
                        for (int i = 1; i < m_Sheet.Columns.Count; i++)
                        {
                            m_Sheet.Columns[i].Width = fWidth;
                        }
                    }
                }
                else
                {
                    // PRINTING CASE
                    // calc for portfolio row
                    // second bule row or 1 row
                    int nStart = (bTwoRowHeader) ? 1 : 0;
                    // Print case: the header row that holds the sub-column titles (row 1 with a
                    // two-row header) marks blank gap columns, which are narrowed to 10. The rest
                    // of the page width is then shared among the titled columns.
                    float fSum = m_Sheet.Columns[0].Width;
                    int nBlank = 0;
                    if (nStart < m_Sheet.RowCount)
                    {
                        for (int i = 1; i < m_Sheet.Columns.Count; i++)
                        {
                            if (m_Sheet.Cells[nStart, i].Value == null)
                            {
                                m_Sheet.Columns[i].Width = 10;
                                fSum += 10;
                                nBlank++;
                            }
                        }
                    }
                    // Example: a 700-wide spread, column 0 at 150 and two gap columns in 8 columns
                    // gives (700 - 170) / (7 - 2) = 106 for each titled column.
                    float fWidth = (fpReportExt.Width - fSum) / 
                        (m_Sheet.Columns.Count - 1 - nBlank);
                    if (fWidth > 0)
                    {
                        for (int i = 1; i < m_Sheet.Columns.Count; i++)
                        {
                            if (m_Sheet.Cells[nStart, i].Value != null)
                            {
                                // The up-market and down-market columns of UpDown never go below
                                // 84 wide.
                                if (m_Sheet.Cells[nStart, i].Value.ToString() 
                                    == ("Down" + Environment.NewLine + "Market") ||
                                        m_Sheet.Cells[nStart, i].Value.ToString() 
                                    == ("Up" + Environment.NewLine + "Market"))
                                {
                                    m_Sheet.Columns[i].Width = 
                                        Math.Max(84, fWidth);
                                }
                                else if (m_Sheet.Cells[nStart, i].Value.ToString() 
                                    == "Tracking Error vs." + Environment.NewLine + "Market(%)")
                                {
                                    // The tracking-error column of RiskReturn never goes below 110
                                    // wide.
                                    m_Sheet.Columns[i].Width = Math.Max(110, fWidth);
                                }
                                else if (m_Sheet.Cells[nStart, i].Value.ToString() 
                                    == "Annualized Return(%)" || 
                                         m_Sheet.Cells[nStart, i].Value.ToString() 
                                    == "Cumulative Return(%)" ||
                                         m_Sheet.Cells[nStart, i].Value.ToString() 
                                    == "Standard Deviation(%)" ||
                                         m_Sheet.Cells[nStart, i].Value.ToString() == "Information Ratio")
                                {
                                    // extra later
                                    m_Sheet.Columns[i].Width = Math.Min(110, fWidth);
                                    // These four return, deviation and ratio columns are capped at
                                    // 110. Their excess width is collected in fOffset so the
                                    // printed table can be shifted to the centre. A share of 150
                                    // leaves the column at 110 and adds 40 to fOffset.
                                    if (fWidth > 110)
                                    {
                                        fOffset += fWidth - 110;
                                    }
                                }
                                else
                                {
                                    m_Sheet.Columns[i].Width = fWidth;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Correlation matrix: the label column is at least 185 wide, the other columns
                // share the spread width evenly, and the last column takes Width - fSum, measured
                // against the control's own Width.
                m_Sheet.Columns[0].Width = Math.Max(
                    m_Sheet.Columns[0].Width,185);
                float fWidth = (fpReportExt.Width - m_Sheet.Columns[0].Width) /
                    (m_Sheet.Columns.Count - 1);
                float fSum = m_Sheet.Columns[0].Width;
                if (fWidth > 0)
                {
                    for (int i = 1; i < m_Sheet.Columns.Count - 1; i++)
                    {
                        m_Sheet.Columns[i].Width = fWidth;
                        fSum += m_Sheet.Columns[i].Width;
                    }
                    if ((m_Sheet.Columns.Count - 1) >= 0)
                    {
                        m_Sheet.Columns[m_Sheet.Columns.Count - 1].Width = 
                            (Width - fSum);
                    }
                }
            }
        }

        /// <summary>
        /// Re-sizes the table whenever the control is resized, except while InitPrintSize is
        /// forcing page dimensions.
        /// </summary>
        private void ReportTablePerfMeas_SizeChanged(object sender, System.EventArgs e)
        {
            if (m_SuspendSizeChange)
            {
                return;
            }
            SetPrefWidthHeight();
        }

        // manager performance
        // historical
        public void FillManagerPerformance()
        {
            // Builds two groups of three columns with a gap at column 4: "Portfolio Performance"
            // over columns 1 to 3, and "vs." plus the last portfolio's name over columns 5 to 7.
            // The last list entry therefore serves as the reference that the excess columns are
            // measured against.
            if (Portfolios == null)
            {
                return;
            }
            if (Portfolios.Count < 1)
            {
                return;
            }
            Init(new string[] {"Portfolio Performance", "vs. " + 
                               Portfolios[Portfolios.Count-1].ToString()},
                 new string[] {"Annualized Return(%)", "Cumulative Return(%)", 
                                 "Standard Deviation(%)", 
                                 "Annualized Excess Return(%)", 
                                 "Cumulative Excess Return(%)",
                                 "Information Ratio"
                               });
            double dVal, dVBm, dVInd, dInd;
            int nVP = 2;
            for (int i = 1; i < m_Sheet.ColumnCount; i++)
            {
                m_Sheet.Columns[i].HorizontalAlignment = 
                    FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            }
            bool bFirst = false;
            double dLRetM = 0;
            double dLRetPM = 0;
            // Walks the list backwards so the reference portfolio, the last entry, is read first
            // and its values can be kept for the differences. Portfolio i is written to row i + 2,
            // below the two header rows.
            for (int i = Portfolios.Count - 1; i >= 0; i--)
            {
                nVP = i + 2;
                PortfolioPerf pPF = (PortfolioPerf)Portfolios[i];
                if ((Portfolios.Count - 1) == i)
                {
                    bFirst = true;
                }
                else
                {
                    bFirst = false;
                }
                // dVal, dInd, dVBm and dVInd come back from GetHistoricCumPerfDev and are placed
                // in columns 2, 3, 1 and 7. The first three are shown as percent numbers without
                // the sign and dVInd with two decimals.
                dVal = pPF.GetHistoricCumPerfDev(out dInd, out dVBm, out dVInd);
                m_Sheet.Cells[nVP, 1].Value = ToPercentWithOutPercent(dVBm);
                m_Sheet.Cells[nVP, 2].Value = ToPercentWithOutPercent(dVal);
                m_Sheet.Cells[nVP, 3].Value = ToPercentWithOutPercent(dInd);
                m_Sheet.Cells[nVP, 7].Value = ToDec(dVInd, 2);
                // The reference row shows 0 excess against itself, and its values are stored for
                // every later row.
                if (bFirst)
                {
                    m_Sheet.Cells[nVP, 5].Value = 0;
                    m_Sheet.Cells[nVP, 6].Value = 0;
                    dLRetM = dVBm;
                    dLRetPM = dVal;
                }
                else
                {
                    // Differences are written only when both values are real numbers, neither the
                    // -9999 marker nor NaN; otherwise the cell stays empty. Example: a reference
                    // of 0.08 and a portfolio value of 0.10 give ToPercentWithOutPercent(0.02) =
                    // "2.00".
                    if (dVBm != -9999 && !double.IsNaN(dVBm) && 
                        dLRetM != -9999 && !double.IsNaN(dLRetM))
                    {
                        m_Sheet.Cells[nVP, 5].Value = ToPercentWithOutPercent(dVBm - dLRetM);
                    }
                    if (dVal != -9999 && !double.IsNaN(dVal) &&
                        dLRetPM != -9999 && !double.IsNaN(dLRetPM))
                    {
                        m_Sheet.Cells[nVP, 6].Value = ToPercentWithOutPercent(dVal - dLRetPM);
                    }
                }
                nVP++;
            }
        }

        // Percent
        static public string ToPercent(double val)
        {
            // -9999 and NaN both mean there is no value, so the cell text becomes empty. Other
            // values are formatted with the shared percent format, for example 0.1234 becomes
            // "12.34%".
            if (val == -9999 || double.IsNaN(val))
            {
                return ("");
            }
            return (val.ToString("P",nfiPercent));
        }
        static public string ToPercentWithOutPercent(double val)
        {
            // Scales a fraction to percent points without adding a sign: 0.1234 becomes 12.34,
            // which prints as "12.34". The -9999 and NaN cases give empty text, as in ToPercent.
            if (val == -9999 || double.IsNaN(val))
            {
                return ("");
            }
            return (ToDec(val*100.0,2));
        }

        // present two decimal point
        static public string ToDec(double val, int nPres)
        {
            // -9999 and NaN give empty text. The format string becomes "F02" for nPres 2, which
            // the fixed-point format reads as two decimals, so 3.14159 gives "3.14". The current
            // culture supplies the decimal separator.
            if (val == -9999 || double.IsNaN(val))
            {
                return ("");
            }
            return (val.ToString("F0" + nPres.ToString()));
        }

        // manager performance
        // historical
        public bool FillCalendarYearReturn()
        {
            // Returns false, and leaves the sheet untouched, when there are no portfolios or no
            // calendar-year periods. Otherwise it builds one column per period title and returns
            // true.
            if (Portfolios == null)
            {
                return false;
            }
            if (Portfolios.Count < 1)
            {
                return false;
            }
            // annual year total return
            ArrayList arAnnualStartEnd = PerfMeasReport.CalendarYearEndsStarts;
            if (arAnnualStartEnd.Count == 0)
            {
                return false;
            }
            int i;
            string[] STypes = new string[arAnnualStartEnd.Count];
            for (i = 0; i < arAnnualStartEnd.Count; i++)
            {
                STypes[i] = ((PeriodStartEnd)arAnnualStartEnd[i]).Title;
            }
            Init(null, STypes);
            for (i = 1; i < m_Sheet.ColumnCount; i++)
            {
                m_Sheet.Columns[i].HorizontalAlignment = 
                    FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            }
            double dVal;
            int nVP = 1;
            int nCntM;
            foreach (PortfolioPerf pPF in Portfolios)
            {
                i = 1;
                foreach (PeriodStartEnd pSE in arAnnualStartEnd)
                {
                    dVal = pPF.GetHistoricCumPerf(pSE.Start, pSE.End, out nCntM);
                    // A value is shown only for a year-to-date period or when the period covered
                    // exactly 12 months of data; partial years stay blank.
                    if (pSE.IsYTD() || nCntM == 12)
                    {
                        m_Sheet.Cells[nVP, i].Value = ToPercent(dVal);
                    }
                    i++;
                }
                nVP++;
            }
            return true;
        }

        // manager performance
        public void FillManagerVsBenchmark(bool bAnnual)
        {
            // Columns come from GetYears. Each YearPerformance returned by a portfolio is placed
            // in the first column whose header text begins with that performance's Title. Titles
            // that match no header are dropped.
            if (Portfolios == null)
            {
                return;
            }
            if (Portfolios.Count < 1)
            {
                return;
            }
            string[] STypes = GetYears();
            Init(null, STypes);
            for (int i = 1; i < m_Sheet.ColumnCount; i++)
            {
                m_Sheet.Columns[i].HorizontalAlignment = 
                    FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            }
            int nVP = 1;
            foreach (PortfolioPerf pPF in Portfolios)
            {
                foreach (YearPerformance yP in pPF.YearsReturns(bAnnual))
                {
                    for (int i = 1; i < m_Sheet.ColumnCount; i++)
                    {
                        // Matching is by prefix, so a title that is also the start of an earlier
                        // header lands in that earlier column.
                        if (m_Sheet.Cells[0, i].Text.StartsWith(yP.Title))
                        {
                            m_Sheet.Cells[nVP, i++].Value = ToPercent(yP.Performance);
                            break;
                        }
                    }
                }
                nVP++;
            }
        }

        /// <summary>
        /// Turns the analysis-period list into header titles, then appends "Analysis Period" as the
        /// last header. An empty list yields that title alone.
        /// </summary>
        static public string[] GetYears()
        {
            ArrayList pseArr = PerfMeasReport.AnalysisPeriodYearEndsStarts;
            string[] STypes = new string[pseArr.Count + 1];
            int nIndex = 0;
            // needed for wide column shrink
            PeriodStartEnd pSE;
            bool bYTD = false;
            int nShift = 0;
            if (pseArr.Count > 0)
            {
                pSE = (PeriodStartEnd)pseArr[0];
                bYTD = pSE.IsYTD();
            }
            // When the first period is not year-to-date, every threshold below moves down by one
            // so the same periods are still picked.
            if (!bYTD)
            {
                nShift = -1;
            }
            // The index step grows with distance, thinning out older periods. With a YTD first
            // entry the picked indices are 0, 1, 2, 3, 5, 7, 10, 15, 20 and onward. Without one
            // they are 0, 1, 2, 4, 6, 9, 14 and onward.
            for (int i = 0; i < pseArr.Count; )
            {
                pSE = (PeriodStartEnd)pseArr[i];
                STypes[nIndex++] = pSE.Title;
                if (i >= 10 + nShift)
                {
                    i += 5;
                }
                else if (i >= 7 + nShift)
                {
                    i += 3;
                }
                else
                {
                    if (i >= 3 + nShift)
                    {
                        i += 2;
                    }
                    else
                    {
                        i++;
                    }
                }
            }
            STypes[nIndex] = "Analysis Period";
            // Trims the array to the titles actually written plus the final entry; the array was
            // sized Count + 1, which always leaves enough room.
            Array.Resize<string>(ref STypes, nIndex + 1);
            return STypes;
        }

        // risk vs return, manager
        public void RiskReturn()
        {
            // Builds a single-header, nine-column statistics table with one row per portfolio,
            // starting at row 1.
            if (Portfolios == null)
            {
                return;
            }
            if (Portfolios.Count < 1)
            {
                return;
            }
            // Single-word titles start with a NewLine so their text sits on the same second line
            // as the two-line titles.
            Init(null, new string[] {Environment.NewLine + "Return(%)", 
                 Environment.NewLine + "Std Dev(%)", 
                 "Beta vs."+ Environment.NewLine + "Market", 
                 "Alpha vs." + Environment.NewLine + "Market(%)", 
                 "R-Squared vs." + Environment.NewLine + "Market(%)", 
                 "Sharpe"+ Environment.NewLine + "Ratio",
                 "Sortino" + Environment.NewLine + "Ratio",
                 "Tracking Error vs." + Environment.NewLine + "Market(%)", 
                 Environment.NewLine + "Observs."});
            AdditionalPrintGap = true;
            double dRet, dBeta, dAlpha, dRSqr, dSharpe, dSortino, dTrackE;
            int nObs;
            int nRow = 1;
            double dManRet;
            for (int i = 1; i < m_Sheet.ColumnCount; i++)
            {
                m_Sheet.Columns[i].HorizontalAlignment = 
                    FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            }
            foreach (PortfolioPerf pPF in Portfolios)
            {
                // The value returned by GetStatData goes in column 1 and the out values fill
                // columns 2 to 9 in header order. Percent figures use ToPercentWithOutPercent,
                // beta uses two decimals, the Sharpe and Sortino ratios use four, and the
                // observation count is written as plain text.
                dManRet = pPF.GetStatData(out dRet, out dBeta, out dAlpha, 
                    out dRSqr, out dSharpe, out dSortino, out dTrackE, out nObs);
                m_Sheet.Cells[nRow, 1].Value = ToPercentWithOutPercent(dManRet);
                m_Sheet.Cells[nRow, 2].Value = ToPercentWithOutPercent(dRet);
                m_Sheet.Cells[nRow, 3].Value = ToDec(dBeta, 2);
                m_Sheet.Cells[nRow, 4].Value = ToPercentWithOutPercent(dAlpha);
                m_Sheet.Cells[nRow, 5].Value = ToPercentWithOutPercent(dRSqr);
                m_Sheet.Cells[nRow, 6].Value = ToDec(dSharpe, 4);
                m_Sheet.Cells[nRow, 7].Value = ToDec(dSortino, 4);
                m_Sheet.Cells[nRow, 8].Value = ToPercentWithOutPercent(dTrackE);
                m_Sheet.Cells[nRow, 9].Value = nObs.ToString();
                nRow++;
            }
        }

        // up down, manager
        public void UpDown()
        {
            // Fills the up/down table, which has 18 columns (six groups of two with gap columns 3,
            // 6, 9, 12 and 15). Several cells carry a Tag that the floating text tip shows when
            // hovered.
            if (Portfolios == null)
            {
                return;
            }
            if (Portfolios.Count < 1)
            {
                return;
            }
            // Floating tips make the spread raise TextTipFetch, which shows the Tag stored on the
            // best and worst cells.
            fpReportExt.TextTipPolicy = FarPoint.Win.Spread.TextTipPolicy.Floating;
            // annual year total return
            ArrayList arCalendarYears = PerfMeasReport.CalendarYearEndsStarts;
            ArrayList arCalendarQtrs = PerfMeasReport.CalendarQtrEndsStarts;
            Init(new string[] { "# of Months", "", "Avg Return vs Market(%)", 
                                "Month (%)", "Quarter (%)", "1 Year (%)"},
                 new string[] { Environment.NewLine + "Up",
                                Environment.NewLine + "Down", 
                                "Upside" + Environment.NewLine + "Capture",
                                "Downside" + Environment.NewLine + "Capture",
                                "Up" + Environment.NewLine + "Market",
                                "Down" + Environment.NewLine + "Market",
                                Environment.NewLine + "Best",
                                Environment.NewLine + "Worst",
                                Environment.NewLine + "Best",
                                Environment.NewLine + "Worst",
                                Environment.NewLine + "Best",
                                Environment.NewLine + "Worst"});
            int nUp, nDown;
            double dAVU, dAVD, dDU, dDD, dVal, dValPos, dValNeg;
            DateTime dBestEndU, dBestEndD;
            int nCntM, nCntQ;
            string stBest, stWorst;
            double dUpCapture, dDownCapture;
            double dGlobalBest, dGlobalWorst;
            // calc global high
            for (int i = 1; i < m_Sheet.ColumnCount; i++)
            {
                m_Sheet.Columns[i].HorizontalAlignment = 
                    FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            }
            dGlobalBest = 9999;
            dGlobalWorst = -9999;
            dValPos = 9999;
            dValNeg = -9999;
            // Portfolio rows start at 2 because of the two header rows.
            int nVP = 2;
            int nGlobalBest = -1;
            int nGlobalWorst = -1;
            // for indicate navig/bench proper calcs
            int nPCnt = 0;
            foreach (PortfolioPerf pPF in Portfolios)
            {
                nPCnt++;
                pPF.GetUpDownPeriods(out nUp, out nDown, out dAVU, out dAVD, out dDU, out dDD, out dBestEndU, out dBestEndD);
                pPF.GetHistoricUpDown(out dUpCapture, out dDownCapture);
                // for the last performance, for Up/Down period columns 1 and 2 don't print
                // instead there's a header spanning both columns, and the info must show a string
                if (nPCnt != Portfolios.Count)
                {
                    m_Sheet.Cells[nVP, 1].Value = nUp.ToString();
                    m_Sheet.Cells[nVP, 2].Value = nDown.ToString();
                }
                m_Sheet.Cells[nVP, 4].Value = ToDec(dUpCapture, 2);
                m_Sheet.Cells[nVP, 5].Value = ToDec(dDownCapture, 2);
                m_Sheet.Cells[nVP, 7].Value = ToPercentWithOutPercent(dAVU);
                m_Sheet.Cells[nVP, 8].Value = ToPercentWithOutPercent(dAVD);
                m_Sheet.Cells[nVP, 10].Value = ToPercentWithOutPercent(dDU);
                m_Sheet.Cells[nVP, 11].Value = ToPercentWithOutPercent(dDD);
                // The "y" pattern turns each date into its year-month text, which becomes the
                // hover tip for the best and worst month cells.
                m_Sheet.Cells[nVP, 10].Tag = dBestEndU.ToString("y");
                m_Sheet.Cells[nVP, 11].Tag = dBestEndD.ToString("y");
                // The extremes are reset for each portfolio. dGlobalWorst starts at -9999 and
                // keeps the highest full-year return, while dGlobalBest starts at 9999 and keeps
                // the lowest, so a value still at its start means no full year was found.
                dGlobalBest = 9999;
                dGlobalWorst = -9999;
                dValPos = 9999;
                dValNeg = -9999;
                stBest = stWorst = "";
                foreach (PeriodStartEnd pSE in arCalendarYears)
                {
                    // Only complete calendar years count: the year-to-date period is skipped, and
                    // so is any year with fewer than 12 months of data.
                    if (!pSE.IsYTD())
                    {
                        dVal = pPF.GetHistoricCumPerf(pSE.Start, pSE.End, out nCntM);
                        if (nCntM == 12)
                        {
                            if (dVal > dGlobalWorst)
                            {
                                dGlobalWorst = dVal;
                                nGlobalWorst = pSE.End.Year;
                            }
                            if (dVal < dGlobalBest)
                            {
                                dGlobalBest = dVal;
                                nGlobalBest = pSE.End.Year;
                            }
                        }
                    }
                }
                // The lowest annual return goes to column 17 (Worst) and the highest to column 16
                // (Best), each tagged with its end year. Annual returns of 0.12 and -0.05 give
                // "12.00" in column 16 and "-5.00" in column 17.
                if (dGlobalBest != 9999)
                {
                    m_Sheet.Cells[nVP, 17].Value = 
                        ToPercentWithOutPercent(dGlobalBest);
                    m_Sheet.Cells[nVP, 
                        17].Tag = nGlobalBest;
                }
                if (dGlobalWorst != -9999)
                {
                    m_Sheet.Cells[nVP, 
                        16].Value = ToPercentWithOutPercent(dGlobalWorst);
                    m_Sheet.Cells[nVP, 
                        16].Tag = nGlobalWorst;
                }

                // Same search over calendar quarters, counting only those with 3 months of data.
                // dValNeg keeps the highest and dValPos the lowest, and each quarter's Title is
                // kept for the tip.
                foreach (PeriodStartEnd pSE in arCalendarQtrs)
                {
                    dVal = pPF.GetHistoricCumPerf(pSE.Start, pSE.End, out nCntQ);
                    if (nCntQ == 3)
                    {
                        if (dVal > dValNeg)
                        {
                            dValNeg = dVal;
                            stBest = pSE.Title;
                        }
                        if (dVal < dValPos)
                        {
                            dValPos = dVal;
                            stWorst = pSE.Title;
                        }
                    }
                }
                // The best quarter goes to column 13 and the worst to column 14; each is written
                // only when some complete quarter was found.
                if (dValPos != 9999)
                {
                    m_Sheet.Cells[nVP, 
                        14].Value = ToPercentWithOutPercent(dValPos);
                    m_Sheet.Cells[nVP, 
                        14].Tag = stWorst;
                }
                if (dValNeg != -9999)
                {
                    m_Sheet.Cells[nVP, 
                        13].Value = ToPercentWithOutPercent(dValNeg);
                    m_Sheet.Cells[nVP, 
                        13].Tag = stBest;
                }
                nVP++;
            }
        }

        // risk vs return, manager
        public void MultiStatistic()
        {
            // Builds a five-column comparison against the last list entry. That entry is read
            // first for its reference return, dRetM, and then filled like the others, except that
            // its alpha, excess-return and information-ratio cells stay empty.
            if (Portfolios == null)
            {
                return;
            }
            if (Portfolios.Count < 1)
            {
                return;
            }
            Init(null, new string[] {"Alpha vs."+ Environment.NewLine + "Market", 
                 "Beta vs."+ Environment.NewLine + "Market", 
                 "Excess Return vs."+ Environment.NewLine + "Market", 
                 "Sharpe "+ Environment.NewLine + "Ratio",
                 "Information Ratio vs"+ Environment.NewLine + "Market"});
            double dRet, dBeta, dAlpha, dRSqr, dSharpe, dSortino, dTrackE, dIR;
            int nObs;
            int nRow = 1;
            double dRetM;
            for (int i = 1; i < m_Sheet.ColumnCount; i++)
            {
                m_Sheet.Columns[i].HorizontalAlignment = 
                    FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            }
            ((PortfolioPerf)Portfolios[Portfolios.Count - 1]).
                GetHistoricCumPerfDev(out dRet, out dRetM, out dIR);
            int nPCnt = 0;
            foreach (PortfolioPerf pPF in Portfolios)
            {
                nPCnt++;
                pPF.GetStatData(out dRet, out dBeta, out dAlpha, out dRSqr, 
                    out dSharpe, out dSortino, out dTrackE, out nObs);
                // for the last performance, for Alpha IR don't print
                if (nPCnt < Portfolios.Count)
                {
                    m_Sheet.Cells[nRow, 1].Value = ToPercent(dAlpha);
                }
                m_Sheet.Cells[nRow, 2].Value = ToDec(dBeta, 2);
                m_Sheet.Cells[nRow, 4].Value = ToDec(dSharpe, 3);
                double dRetP;
                pPF.GetHistoricCumPerfDev(out dRet, out dRetP, 
                    out dIR);
                // Excess return is this portfolio's value minus the reference value, shown with a
                // percent sign, and only when both are real numbers.
                if (nPCnt < Portfolios.Count
                    && dRetP != -9999 && !double.IsNaN(dRetP)
                    && dRetM != -9999 && !double.IsNaN(dRetM))
                {
                    m_Sheet.Cells[nRow, 3].Value = ToPercent(dRetP - dRetM);
                }
                // for the last performance, for Tracking Error and Information Ratio don't print
                if (nPCnt < Portfolios.Count)
                {
                    m_Sheet.Cells[nRow, 5].Value = ToDec(dIR, 3);
                }
                nRow++;
            }
        }

        // risk vs return, both
        public void HistogramReturns()
        {
            // Writes one row per portfolio: the annual deviation in column 1, then the down and up
            // period counts and average returns from GetUpDownPeriods, with the returns shown as
            // percentages.
            if (Portfolios == null)
            {
                return;
            }
            if (Portfolios.Count < 1)
            {
                return;
            }
            Init(null, new string[] { "Standard Deviation", "# of Down Periods", 
                                "Average Down Return", "# of Up Periods", 
                                "Average Up Return"});
            int nUp, nDown;
            double dAVU, dAVD, dDU, dDD, dVal;
            DateTime dBestEndU, dBestEndD;
            int nRow = 1;
            for (int i = 1; i < m_Sheet.ColumnCount; i++)
            {
                m_Sheet.Columns[i].HorizontalAlignment = 
                    FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            }
            foreach (PortfolioPerf pPF in Portfolios)
            {
                pPF.GetPeriodMonthlyHistoricAnnualPerfDev(out dVal);
                pPF.GetUpDownPeriods(out nUp, out nDown, out dAVU, out dAVD, out dDU, out dDD, out dBestEndU, out dBestEndD);
                m_Sheet.Cells[nRow, 1].Value = ToPercent(dVal);
                m_Sheet.Cells[nRow, 2].Value = nDown.ToString();
                m_Sheet.Cells[nRow, 3].Value = ToPercent(dAVD);
                m_Sheet.Cells[nRow, 4].Value = nUp.ToString();
                m_Sheet.Cells[nRow, 5].Value = ToPercent(dAVU);

                nRow++;
            }
        }

        // risk vs return, both
        public void CorrelationMatrix()
        {
            // The flag is set before the guards, so even a list with fewer than two entries
            // switches this control to correlation sizing and printing.
            bCorrelation = true;
            if (Portfolios == null)
            {
                return;
            }
            if (Portfolios.Count <= 1)
            {
                return;
            }
            ArrayList arSeriesNames = new ArrayList();
            foreach (object portfolio in Portfolios)
            {
                arSeriesNames.Add(portfolio.ToString());
            }
            string[] STypes = (string[])arSeriesNames.ToArray(typeof(string));
            // Portfolio names serve as both the column titles and the row labels, giving an n + 1
            // by n + 1 grid.
            Init(null, STypes);
            FarPoint.Win.ComplexBorder cbRight =
                new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None),
                                      new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThickLine, Color.Black),
                                      new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThickLine, Color.Black),
                                      new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder cbUnder =
                new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None),
                                      new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None),
                                      new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThickLine, Color.Black),
                                      new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder cbStub =
                new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None),
                                      new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine, Color.Black),
                                      new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None),
                                      new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            // Unlike the other tables, column 0 is centred here, and the black flat grid lines
            // replace the hidden ones that Init set.
            for (int i = 0; i < m_Sheet.ColumnCount; i++)
            {
                m_Sheet.Columns[i].HorizontalAlignment = 
                    FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            }
            m_Sheet.Rows[0].Border = cbStub;
            FarPoint.Win.Spread.GridLine gl =
                new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, Color.Black);
            m_Sheet.HorizontalGridLine = gl;
            m_Sheet.VerticalGridLine = gl;
            // style bold first column
            for (int i = 0; i < m_Sheet.RowCount; i++)
            {
                m_Sheet.Rows[i].VerticalAlignment = 
                    FarPoint.Win.Spread.CellVerticalAlignment.Center;
                m_Sheet.Cells[i, 0].CellType = textCellType;
                m_Sheet.Cells[i, 0].Font = BordersTable.fontBoldDefault;
            }
            // pPF1's 1-based position chooses the column and pPF2's chooses the row. Only cells
            // with row >= column are filled, which is the lower triangle plus the diagonal. For
            // three portfolios that is (1,1), (2,1), (3,1), (2,2), (3,2) and (3,3).
            int nRow = 0;
            foreach (PortfolioPerf pPF1 in Portfolios)
            {
                nRow++;
                int nCol = 1;
                foreach (PortfolioPerf pPF2 in Portfolios)
                {
                    if (nCol >= nRow)
                    {
                        double dVal = pPF1.Correlation(pPF2);
                        // A portfolio compared with itself shows 1.00 when Correlation returns NaN
                        // for it.
                        if (double.IsNaN(dVal) && pPF1 == pPF2)
                        {
                            dVal = 1.0;
                        }
                        m_Sheet.Cells[nCol, nRow].Value = ToDec(dVal,2);
                        m_Sheet.Cells[nCol, nRow].Border = cbRight;
                    }
                    nCol++;
                }
            }
            m_Sheet.Columns[0].Border = cbUnder;
        }

        /// <summary>
        /// Tips appear only over columns 10 to 17 and only when the cell has a Tag. In the shown
        /// code UpDown is the only method that sets Tags, on its best and worst cells.
        /// </summary>
        private void fpReportExt_TextTipFetch(object sender, TextTipFetchEventArgs e)
        {
            if (e.Column >= 10 && e.Column <= 17
                && m_Sheet.Cells[e.Row, e.Column].Tag != null)
            {
                e.ShowTip = true;
                e.TipText = m_Sheet.Cells[e.Row, e.Column].Tag.ToString();
            }
        }

        /// <summary>
        /// Builds print settings that repeat the header rows and the label column on every page:
        /// rows 0 to 1 with a two-row header, otherwise row 0 alone. The correlation matrix also
        /// prints a border. With bSet the settings are applied to sheet 0; they are returned either
        /// way.
        /// </summary>
        public PrintInfo InitPrint(bool bSet)
        {
            PrintInfo prnInfo = BordersTable.GetDefaultPrintInfo(0.95f);
            if (bCorrelation)
            {
                prnInfo.ShowBorder = true;
            }
            prnInfo.RepeatRowStart = 0;
            if (bTwoRowHeader)
            {
                prnInfo.RepeatRowEnd = 1;
            }
            else
            {
                prnInfo.RepeatRowEnd = 0;
            }
            prnInfo.RepeatColStart = 0;
            prnInfo.RepeatColEnd = 0;
            if (bSet)
            {
                fpReportExt.SetPrintInfo(prnInfo, 0);
            }
            return prnInfo;
        }
        /// <summary>
        /// Undocks the control so the page size can be set directly; a height of -1 keeps the
        /// current height. Resize handling is suppressed meanwhile so the screen layout does not
        /// overwrite the print layout. The control stays undocked until EndPrint is called.
        /// </summary>
        public void InitPrintSize(int nPageWidth, int nPageHeight)
        {
            m_SuspendSizeChange = true;
            Dock = DockStyle.None;
            if (nPageHeight != -1)
            {
                Height = nPageHeight;
            }
            Width = nPageWidth;
            SetPrefWidthHeightPrint();
            m_SuspendSizeChange = false;
        }

        /// <summary>
        /// Shifts the drawing right by half the width left unused by capped columns, which centres
        /// the table. An fOffset of 40 moves it by 20; rect is a value copy, so the caller's
        /// rectangle is unchanged.
        /// </summary>
        public void PrintTo(Graphics graphics, Rectangle rect, int nPageNumber)
        {
            if (fOffset > 0)
            {
                rect.Offset(((int)(fOffset) / 2), 0);
            }
            fpReportExt.OwnerPrintDraw(graphics, rect, 0, nPageNumber);
        }

        /// <summary>
        /// Turns the sheet's current print settings into a cell range covering every column, from
        /// nRowStart to the last row. It does nothing when no print settings have been set, for
        /// example when InitPrint(true) was not called first.
        /// </summary>
        public void UpdatetPrintInfoForRange(int nRowStart)
        {
            PrintInfo pi = fpReportExt.Sheets[0].PrintInfo;
            if (pi == null)
            {
                return;
            }
            pi.PrintType = PrintType.CellRange;
            pi.ColStart = 0;
            pi.ColEnd = fpReportExt.Sheets[0].ColumnCount - 1;
            pi.RowStart = nRowStart;
            pi.RowEnd = fpReportExt.Sheets[0].RowCount - 1;

        }
        /// <summary>
        /// Page count for sheet 0 drawn into rect, using the print settings already applied to that
        /// sheet.
        /// </summary>
        public int PageCount(Graphics graphics, Rectangle rect)
        {
            return (fpReportExt.GetOwnerPrintPageCount(graphics, rect, 0));
        }

        /// <summary>
        /// Redocks the control to the bottom after printing. A correlation matrix is left undocked
        /// at its print size.
        /// </summary>
        public void EndPrint()
        {
            if (!bCorrelation)
            {
                Dock = DockStyle.Bottom;
            }
        }

        // could have been done thru graphics object, but not that precise
        public void GetSecondPage(Graphics g, Rectangle rect, out int nRow, 
                                  out int nCol)
        {
            // Gives the first row and column page-break positions for sheet 0 in rect, or -1 for
            // each when everything fits on one page.
            int[] rowPageBreaks;
            int[] columnPageBreaks = fpReportExt.GetOwnerPrintColumnPageBreaks(g, rect, 
                    0, true);
            rowPageBreaks = fpReportExt.GetOwnerPrintRowPageBreaks(g,
                    rect, 0, false);
            nRow = nCol = -1;
            if (rowPageBreaks.Length != 0)
            {
                nRow = rowPageBreaks[0];
            }
            if (columnPageBreaks.Length != 0)
            {
                nCol = columnPageBreaks[0];
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit dispose, not during
            // finalization, then lets the base class release the control and its children.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            FarPoint.Win.Spread.NamedStyle namedStyle13 = new FarPoint.Win.Spread.NamedStyle("DataAreaGrayscale");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType13 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle14 = new FarPoint.Win.Spread.NamedStyle("DataAreaMidnght");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType14 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            this.fpReportExt = new FarPoint.Win.Spread.FpSpread();
            this.fpReportExt_Sheet1 = new FarPoint.Win.Spread.SheetView();
            ((System.ComponentModel.ISupportInitialize)(this.fpReportExt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpReportExt_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // fpReportExt
            // 
            this.fpReportExt.AccessibleDescription = "fpReportExt, Sheet1, Row 1, Column 0, ";
            this.fpReportExt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fpReportExt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpReportExt.FocusRenderer = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            this.fpReportExt.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpReportExt.HorizontalScrollBar.Name = "";
            this.fpReportExt.HorizontalScrollBar.Renderer = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            this.fpReportExt.HorizontalScrollBar.TabIndex = 0;
            this.fpReportExt.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpReportExt.Location = new System.Drawing.Point(0, 0);
            this.fpReportExt.MoveActiveOnFocus = false;
            this.fpReportExt.Name = "fpReportExt";
            namedStyle13.BackColor = System.Drawing.Color.Gainsboro;
            namedStyle13.CellType = generalCellType13;
            namedStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            namedStyle13.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle13.Renderer = generalCellType13;
            namedStyle14.BackColor = System.Drawing.Color.DarkGray;
            namedStyle14.CellType = generalCellType14;
            namedStyle14.ForeColor = System.Drawing.SystemColors.WindowText;
            namedStyle14.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle14.Renderer = generalCellType14;
            this.fpReportExt.NamedStyles.AddRange(new FarPoint.Win.Spread.NamedStyle[] {
            namedStyle13,
            namedStyle14});
            this.fpReportExt.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.None;
            this.fpReportExt.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpReportExt_Sheet1});
            this.fpReportExt.Size = new System.Drawing.Size(377, 53);
            this.fpReportExt.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.fpReportExt.TabIndex = 6;
            this.fpReportExt.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpReportExt.VerticalScrollBar.Name = "";
            this.fpReportExt.VerticalScrollBar.Renderer = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            this.fpReportExt.VerticalScrollBar.TabIndex = 33;
            this.fpReportExt.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpReportExt.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpReportExt.TextTipFetch += new FarPoint.Win.Spread.TextTipFetchEventHandler(this.fpReportExt_TextTipFetch);
            // 
            // fpReportExt_Sheet1
            // 
            this.fpReportExt_Sheet1.Reset();
            this.fpReportExt_Sheet1.SheetName = "Sheet1";
            this.fpReportExt_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpReportExt_Sheet1.ColumnCount = 6;
            this.fpReportExt_Sheet1.ColumnHeader.RowCount = 0;
            this.fpReportExt_Sheet1.RowCount = 2;
            this.fpReportExt_Sheet1.RowHeader.ColumnCount = 0;
            this.fpReportExt_Sheet1.ActiveRowIndex = 1;
            this.fpReportExt_Sheet1.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpReportExt_Sheet1.Cells.Get(0, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpReportExt_Sheet1.Cells.Get(0, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpReportExt_Sheet1.Cells.Get(0, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpReportExt_Sheet1.Cells.Get(0, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpReportExt_Sheet1.Cells.Get(1, 0).Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.fpReportExt_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpReportExt_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.fpReportExt_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpReportExt_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerDefault";
            this.fpReportExt_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpReportExt_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpReportExt_Sheet1.ColumnHeader.Visible = false;
            this.fpReportExt_Sheet1.GrayAreaBackColor = System.Drawing.Color.White;
            this.fpReportExt_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
            this.fpReportExt_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpReportExt_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpReportExt_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.fpReportExt_Sheet1.RowHeader.Visible = false;
            this.fpReportExt_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpReportExt_Sheet1.SheetCornerStyle.Parent = "CornerDefault";
            this.fpReportExt_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
            this.fpReportExt_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // ReportTablePerfMeas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.fpReportExt);
            this.Name = "ReportTablePerfMeas";
            this.Size = new System.Drawing.Size(377, 53);
            this.SizeChanged += new System.EventHandler(this.ReportTablePerfMeas_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.fpReportExt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpReportExt_Sheet1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
