/*
 * Builds an editor for a cross-sectional report made of seven spreadsheet tables that show
 * labelled characteristics side by side for a portfolio and a benchmark, and saves their layout as
 * XML. The constructor runs InitializeComponent and then InitTabs, which hands each table to
 * SetSpreadProperties. That method sets the column count and title span, calls FillData to set the
 * row count, captions, number formats and data-source tags by control name, and then styles the
 * result. Saving runs WriteXmlReport, then ApplyFunctionToAllTables, then WriteTableXML, which
 * reads back the Row.Tag format and the column 0 cell Tag that FillData stored. Borders and number
 * formats are static, so all instances share the same objects.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win;


namespace PMReports
{
    /// <summary>
    /// Design surface for a cross-sectional report. Five FpSpread tables and one panel sit in a 7 x
    /// 5 TableLayoutPanel, at columns 1, 3 and 5 of rows 1 and 3. The other columns and rows are
    /// percentage spacers. The panel holds tablMargins and tablLeverage stacked in one cell.
    /// </summary>
    public class CreateEditCrossSectionalReport : CreateEditBaseReport
    {
        /// <summary>
        /// InitTabs must follow InitializeComponent, because it styles and fills the spreads the
        /// designer code creates.
        /// </summary>
        public CreateEditCrossSectionalReport()
        {
            // Besides creating the controls, this sets each spread's Name, which is the only thing
            // FillData matches on, and hooks the Resize handler.
            InitializeComponent();
            // InitTabs is static, so it works only through the panel passed here and never touches
            // instance fields directly.
            InitTabs(tableLayoutPanel);
        }

        /// <summary>
        /// Written as the Ver attribute of the CrossSectionalReport root element.
        /// </summary>
        static int CurrentReportVersion = 1;
        /// <summary>
        /// These borders are static and shared by every table on every instance. The four flags
        /// select the left, top, right and bottom edges.
        /// </summary>
        public static LineBorder lineBorderLeftRight = new LineBorder(SystemColors.GradientActiveCaption, 1, true, false, true, false);
        /// <summary>
        /// Set on columns 1 and 2 so a vertical rule separates the Portfolio and Benchmark values.
        /// </summary>
        public static LineBorder lineBorderRight = new LineBorder(SystemColors.GradientActiveCaption, 1, false, false, true, false);

        /// <summary>
        /// Set on the last row's column 0 cell so the table's left, right and bottom edges close
        /// together.
        /// </summary>
        public static LineBorder lineBorderLeftRightBottom = new LineBorder(SystemColors.GradientActiveCaption, 1, true, false, true, true);
        static LineBorder lineBorderLeftBottom = new LineBorder(SystemColors.GradientActiveCaption, 1, true, false, false, true);
        public static LineBorder lineBorderBottom = new LineBorder(SystemColors.GradientActiveCaption, 1, false, false, false, true);
        /// <summary>
        /// Set on the last row's columns 1 and 2 to finish the bottom edge started in column 0.
        /// </summary>
        public static LineBorder lineBorderRightBottom = new LineBorder(SystemColors.GradientActiveCaption, 1, false, false, true, true);

        /// <summary>
        /// Shared number formats. Rows point at them through Row.Tag, so changing one format
        /// changes every row tagged with it. WriteTableXML casts each Row.Tag back to
        /// NumberCellType.
        /// </summary>
        static NumberCellType n0 = new NumberCellType();
        static NumberCellType n1 = new NumberCellType();
        static NumberCellType n2 = new NumberCellType();
        /// <summary>
        /// n22 is the only format with two decimal places. Only the Price Momentum Indicator row
        /// uses it.
        /// </summary>
        static NumberCellType n22 = new NumberCellType();
        /// <summary>
        /// Used for dollar amounts such as Total Assets, Cash and the two market cap rows.
        /// </summary>
        static NumberCellType nthousand0 = new NumberCellType();

        /// <summary>
        /// n1 and n2 both end up with one decimal place. n0 and nthousand0 differ only in the
        /// thousands separator.
        /// </summary>
        static CreateEditCrossSectionalReport()
        {
            n0.DecimalPlaces = 0;
            nthousand0.DecimalPlaces = 0;
            n1.DecimalPlaces = 1;
            n2.DecimalPlaces = 1;
            n22.DecimalPlaces = 2;
            // n22 is not in this chain, so it keeps whatever ShowSeparator value a new
            // NumberCellType starts with.
            n0.ShowSeparator = n1.ShowSeparator = n2.ShowSeparator = false;
            // With the separator, 1234567 shows as 1,234,567. n0 would show the same value as
            // 1234567.
            nthousand0.ShowSeparator = true;
        }

        /// <summary>
        /// Each of these strings is both the caption in column 0 and that cell's Tag, so editing
        /// one changes both. WriteTableXML does not save string tags; it saves the caption as
        /// Header.
        /// </summary>
        public const string NUMBER_HOLDINGS = "Number of Holdings";
        public const string TOTAL_ASSETS = "Total Assets ($)";
        public const string CASH_DOL = "Cash ($)";
        public const string CASH_PERCENT = "Cash (%)";
        /// <summary>
        /// In tablComposition this row sits above CASH_PERCENT, so the order of these constants is
        /// not the order of the rows.
        /// </summary>
        public const string EQUITY_PERCENT = "Equity (%)";
        public const string BENCH_HOLDINGS_PERCENT = "% Benchmark Holdings";
        public const string TOP_5_PERCENT = "% in Top 5 Holdings";
        public const string TOP_10_PERCENT = "% in Top 10 Holdings";
        public const string ACTIVE_SHARE = "Active Share";

        /// <summary>
        /// Tag for the median market cap row. Its caption differs from this string, and the string
        /// is not written to XML.
        /// </summary>
        public const string MEDIAN = "MEDIAN";

        /// <summary>
        /// Layout is suspended while every table is styled. ResumeLayout(false) does not force an
        /// immediate layout pass.
        /// </summary>
        public static void InitTabs(TableLayoutPanel tableLayoutPanel)
        {
            // Without the suspend, each property change on each spread could make the panel lay
            // out again.
            tableLayoutPanel.SuspendLayout();
            // The lambda only forwards to SetSpreadProperties. Which tables it reaches is decided
            // by CommonFunctions.ApplyFunctionToAllTables.
            CommonFunctions.ApplyFunctionToAllTables(tableLayoutPanel, (FpSpread c) => { SetSpreadProperties(c); });
            tableLayoutPanel.ResumeLayout(false);
        }

        /// <summary>
        /// Styles one table and fills it with FillData. FillData sets RowCount, so the
        /// bottom-border lines below must come after it. The title span and ColumnCount are set
        /// before it so row 0 spans all three columns.
        /// </summary>
        public static void SetSpreadProperties(FpSpread spr)
        {
            // Each spread gets one sheet, Sheet1, in InitializeComponent, and all styling goes
            // through ActiveSheet rather than the _Sheet1 fields.
            SheetView sh = spr.ActiveSheet;
            // BeginInit on both the control and its sheet batches the many property changes below.
            // They are closed by the EndInit calls at the end.
            spr.BeginInit();
            sh.BeginInit();
            // Row 0 is the table title, merged across the three columns.
            sh.Cells[0, 0].ColumnSpan = 3;
            // Three columns: caption, Portfolio value and Benchmark value. Every border, width and
            // clearing step later assumes exactly these three.
            sh.ColumnCount = 3;

            // Besides captions and tags, FillData blanks the value cells and fixes the row
            // heights, so any styling that depends on RowCount has to follow this call.
            FillData(spr);

            sh.Cells[0, 0].BackColor = SystemColors.GradientActiveCaption;
            sh.Columns[0].CellPadding.Left = 1;
            sh.GrayAreaBackColor = Color.White;

            // The two colors repeat from row 0, so data rows 2, 4, 6 get DivBy.AltColor and rows
            // 3, 5, 7 get white.
            sh.AlternatingRows.Count = 2;
            sh.AlternatingRows[0].BackColor = DivBy.AltColor;
            sh.AlternatingRows[1].BackColor = Color.White;

            // With no grid lines, the LineBorder objects set below are the only rules drawn inside
            // the table.
            sh.VerticalGridLine = new GridLine(GridLineType.None);
            sh.HorizontalGridLine = new GridLine(GridLineType.None);

            // Users cannot drag row heights, so the 18 px heights set in FillData stay as set.
            sh.Rows.Default.Resizable = false;

            sh.SelectionBackColor = SystemColors.Highlight;
            // A range of single cells is highlighted. The designer's SelectionBlockOptions.Rows
            // still governs whole-row blocks.
            sh.SelectionStyle = SelectionStyles.SelectionRange;
            sh.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Cell;
            sh.VerticalGridLine = new GridLine(GridLineType.None);
            // Matches the VisualStyles.Off that the designer already set on the spread control
            // itself.
            sh.VisualStyles = FarPoint.Win.VisualStyles.Off;

            sh.Columns[1].Border = lineBorderRight;
            sh.Columns[2].Border = lineBorderRight;
            // Column 0 also gets a left edge, because the spread's own border is turned off below
            // and would not frame the table.
            sh.Columns[0].Border = lineBorderLeftRight;
            // Bottom edge of the last row only. This relies on RowCount already set by FillData.
            // If the spread name matched no branch, it uses whatever RowCount the sheet already
            // had.
            sh.Cells[sh.Rows.Count - 1, 0].Border = lineBorderLeftRightBottom;
            sh.Cells[sh.Rows.Count - 1, 1].Border = lineBorderRightBottom;
            sh.Cells[sh.Rows.Count - 1, 2].Border = lineBorderRightBottom;

            // With the control border gone, only the LineBorders outline the table.
            spr.BorderStyle = BorderStyle.None;

            // Both header bands are hidden. Rows 0 and 1 act as headers instead, which is why
            // FillData's data rows and its clearing loop start at row 2.
            sh.RowHeader.Visible = false;
            sh.ColumnHeader.Visible = false;

            // Row 0 is the title. Row 1 holds the column captions ("Summary"/"Characteristics",
            // Portfolio, Benchmark).
            sh.Cells[0, 0].Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            sh.Cells[0, 0].HorizontalAlignment = CellHorizontalAlignment.Center;
            sh.Cells[0, 0].VerticalAlignment = CellVerticalAlignment.Center;
            sh.Cells[1, 0].HorizontalAlignment = CellHorizontalAlignment.Center;
            sh.Cells[1, 1].HorizontalAlignment = CellHorizontalAlignment.Center;
            sh.Cells[1, 2].HorizontalAlignment = CellHorizontalAlignment.Center;
            sh.Rows[0].BackColor = SystemColors.GradientActiveCaption;
            // Column captions are 8 pt regular, smaller than the 10 pt bold title.
            sh.Rows[1].Font = new Font("Microsoft Sans Serif", 8);
            // This covers every row, title included, and uses the final RowCount from FillData.
            for (int r = 0; r < sh.RowCount; r++)
            {
                sh.Rows[r].VerticalAlignment = CellVerticalAlignment.Center;
            }

            // Starting widths. ResizeControls replaces them whenever the form is resized.
            sh.Columns[0].Width = 178;
            sh.Columns[1].Width = 92;
            sh.Columns[2].Width = 81;



            // Clears the EnhancedFocusIndicatorRenderer the designer assigned, so no focus
            // indicator is drawn.
            spr.FocusRenderer = null;
            spr.EndInit();
            sh.EndInit();
        }

        /// <summary>
        /// Chooses the row layout by the control's Name, so a renamed designer control gets no rows
        /// or captions. In every table, row 0 is the title and row 1 the column captions. Data rows
        /// start at 2: Rows[r].Tag holds the number format and Cells[r, 0].Tag the data source.
        /// </summary>
        public static void FillData(FpSpread spr)
        {
            SheetView sh = spr.ActiveSheet;

            try
            {
                // The names are compared exactly and case-sensitively against the Name values set
                // in InitializeComponent.
                if (spr.Name == "tablComposition")
                {
                    // RowCount must equal 2 plus the number of data rows. The Tag assignments
                    // below index up to RowCount - 1.
                    sh.RowCount = 14;

                    // This title text becomes the Title attribute of the table's CSTable element
                    // when saved.
                    sh.Cells[0, 0].Value = "Composition";

                    // Only Composition uses "Summary" here. Every other table uses
                    // "Characteristics".
                    sh.Cells[1, 0].Value = "Summary";
                    sh.Cells[1, 1].Value = "Portfolio";
                    sh.Cells[1, 2].Value = "Benchmark";

                    // The caption comes from the same constant as the Tag below, so the saved
                    // Header and the tag match for these rows.
                    sh.Cells[2, 0].Value = NUMBER_HOLDINGS;
                    sh.Cells[3, 0].Value = TOTAL_ASSETS;
                    sh.Cells[4, 0].Value = CASH_DOL;
                    sh.Cells[5, 0].Value = EQUITY_PERCENT;
                    sh.Cells[6, 0].Value = CASH_PERCENT;
                    sh.Cells[7, 0].Value = "Beta";
                    sh.Cells[8, 0].Value = BENCH_HOLDINGS_PERCENT;
                    sh.Cells[9, 0].Value = TOP_5_PERCENT;
                    sh.Cells[10, 0].Value = TOP_10_PERCENT;
                    sh.Cells[11, 0].Value = ACTIVE_SHARE;
                    sh.Cells[12, 0].Value = "Avg Weighted Market Cap ($M)";
                    sh.Cells[13, 0].Value = "Median Market Cap ($M)";

                    // Each data row gets a format. WriteTableXML casts any non-null Row.Tag to
                    // NumberCellType, so only NumberCellType belongs here.
                    sh.Rows[2].Tag = n0;
                    // Total Assets gets nthousand0, while Number of Holdings above uses n0 without
                    // separators.
                    sh.Rows[3].Tag = nthousand0;
                    sh.Rows[4].Tag = nthousand0;
                    // n2 rounds to one decimal, as the static constructor shows. A value of 12.34
                    // displays as 12.3.
                    sh.Rows[5].Tag = n2;
                    sh.Rows[6].Tag = n2;
                    sh.Rows[7].Tag = n2;
                    sh.Rows[8].Tag = n2;
                    sh.Rows[9].Tag = n2;
                    sh.Rows[10].Tag = n2;
                    sh.Rows[11].Tag = n2;
                    sh.Rows[12].Tag = nthousand0;
                    sh.Rows[13].Tag = nthousand0;

                    // Column 0 tags select the data source. ItemInDb tags are saved through their
                    // own WriteXmlReport. String tags mark the row for saving but are not written
                    // themselves.
                    sh.Cells[2, 0].Tag = NUMBER_HOLDINGS;
                    sh.Cells[3, 0].Tag = TOTAL_ASSETS;
                    sh.Cells[4, 0].Tag = CASH_DOL;
                    sh.Cells[5, 0].Tag = EQUITY_PERCENT;
                    sh.Cells[6, 0].Tag = CASH_PERCENT;
                    // Beta is the first composition row that draws on an ItemInDb rather than a
                    // string tag, so WriteTableXML writes an item block for it.
                    sh.Cells[7, 0].Tag = new ItemInDb(188, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                    sh.Cells[8, 0].Tag = BENCH_HOLDINGS_PERCENT;
                    sh.Cells[9, 0].Tag = TOP_5_PERCENT;
                    sh.Cells[10, 0].Tag = TOP_10_PERCENT;
                    sh.Cells[11, 0].Tag = ACTIVE_SHARE;
                    // Average weighted cap uses an ItemInDb, while the median row below uses the
                    // MEDIAN string, so only the average writes an item block.
                    sh.Cells[12, 0].Tag = new ItemInDb(120, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                    sh.Cells[13, 0].Tag = MEDIAN;
                }
                else if (spr.Name == "tablValuation")
                {
                    // Twelve data rows plus the title and caption rows make 14.
                    sh.RowCount = 14;

                    sh.Cells[0, 0].Value = "Valuation";

                    // Row 1 carries no Tag in column 0 or 1, so WriteTableXML skips it. Only
                    // tagged data rows are saved.
                    sh.Cells[1, 0].Value = "Characteristics";
                    // The trailing space appears only in the displayed caption. Row 1 has no tag,
                    // so the caption is never saved.
                    sh.Cells[1, 1].Value = "Portfolio ";
                    sh.Cells[1, 2].Value = "Benchmark";

                    sh.Cells[2, 0].Value = "P/E - TTM";
                    sh.Cells[3, 0].Value = "P/E - F12M";
                    sh.Cells[4, 0].Value = "P/E - F1";
                    sh.Cells[5, 0].Value = "P/E - F2";
                    sh.Cells[6, 0].Value = "PEG";
                    sh.Cells[7, 0].Value = "Price/Book";
                    sh.Cells[8, 0].Value = "Price/Tangible Book";
                    sh.Cells[9, 0].Value = "Price/Sales";
                    sh.Cells[10, 0].Value = "Price/Cash Flow";
                    sh.Cells[11, 0].Value = "Price/Free Cash Flow";
                    sh.Cells[12, 0].Value = "Enterprise Value/Sales";
                    sh.Cells[13, 0].Value = "Enterprise Value/EBITDA";

                    // Every row uses n2 except Price/Book, which uses n1. Both show one decimal,
                    // but they are separate shared objects, so changing one affects only its own
                    // rows.
                    sh.Rows[2].Tag = n2;
                    sh.Rows[3].Tag = n2;
                    sh.Rows[4].Tag = n2;
                    sh.Rows[5].Tag = n2;
                    sh.Rows[6].Tag = n2;
                    sh.Rows[7].Tag = n1;
                    sh.Rows[8].Tag = n2;
                    sh.Rows[9].Tag = n2;
                    sh.Rows[10].Tag = n2;
                    sh.Rows[11].Tag = n2;
                    sh.Rows[12].Tag = n2;
                    sh.Rows[13].Tag = n2;

                    // Every data row in this table has an ItemInDb, so each one writes an item
                    // block when saved.
                    sh.Cells[2, 0].Tag = new ItemInDb(601, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                    sh.Cells[3, 0].Tag = new ItemInDb(602, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                    sh.Cells[4, 0].Tag = new ItemInDb(603, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                    sh.Cells[5, 0].Tag = new ItemInDb(604, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                    sh.Cells[6, 0].Tag = new ItemInDb(623, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                    sh.Cells[7, 0].Tag = new ItemInDb(718, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                    sh.Cells[8, 0].Tag = new ItemInDb(722, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                    sh.Cells[9, 0].Tag = new ItemInDb(638, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                    sh.Cells[10, 0].Tag = new ItemInDb(726, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                    sh.Cells[11, 0].Tag = new ItemInDb(730, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                    sh.Cells[12, 0].Tag = new ItemInDb(734, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                    sh.Cells[13, 0].Tag = new ItemInDb(738, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                }
                else if (spr.Name == "tablGrowthMomentum")
                {
                    // Ten data rows plus two header rows.
                    sh.RowCount = 12;
                    // Repeats the count that SetSpreadProperties sets before calling FillData, so
                    // this branch gets three columns even when FillData is called alone.
                    sh.ColumnCount = 3;
                    sh.Cells[0, 0].Value = "Growth & Momentum";

                    sh.Cells[1, 0].Value = "Characteristics";
                    sh.Cells[1, 1].Value = "Portfolio ";
                    sh.Cells[1, 2].Value = "Benchmark";

                    sh.Cells[2, 0].Value = "Revenue Growth - Past 5 Years";
                    sh.Cells[3, 0].Value = "Revenue Growth - Current Fiscal Yr";
                    sh.Cells[4, 0].Value = "EPS Growth - Past 5 Years";
                    sh.Cells[5, 0].Value = "EPS Growth - Long Term Est.";
                    sh.Cells[6, 0].Value = "Price Momentum Indicator";
                    sh.Cells[7, 0].Value = "Price Change YTD";
                    sh.Cells[8, 0].Value = "Price % Chg 1 Month";
                    sh.Cells[9, 0].Value = "Price % Chg 3 Month";
                    sh.Cells[10, 0].Value = "Price % Chg 6 Month";
                    sh.Cells[11, 0].Value = "Price % Chg 12 Month";


                    // The four growth-rate rows use n1. The momentum indicator gets two decimals,
                    // and the price-change rows use n2.
                    sh.Rows[2].Tag = n1;
                    sh.Rows[3].Tag = n1;
                    sh.Rows[4].Tag = n1;
                    sh.Rows[5].Tag = n1;
                    // With n22, an indicator value of 1.234 displays as 1.23. A price-change value
                    // of 1.234 under n2 displays as 1.2.
                    sh.Rows[6].Tag = n22;
                    sh.Rows[7].Tag = n2;
                    sh.Rows[8].Tag = n2;
                    sh.Rows[9].Tag = n2;
                    sh.Rows[10].Tag = n2;
                    sh.Rows[11].Tag = n2;

                    // The item numbers do not follow caption order. Each row carries its own, and
                    // only the ItemInDb object is saved.
                    sh.Cells[2, 0].Tag = new ItemInDb(306, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                    sh.Cells[3, 0].Tag = new ItemInDb(668, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                    sh.Cells[4, 0].Tag = new ItemInDb(289, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                    sh.Cells[5, 0].Tag = new ItemInDb(10, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                    sh.Cells[6, 0].Tag = new ItemInDb(329, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                    sh.Cells[7, 0].Tag = new ItemInDb(803, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                    sh.Cells[8, 0].Tag = new ItemInDb(795, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                    sh.Cells[9, 0].Tag = new ItemInDb(797, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                    sh.Cells[10, 0].Tag = new ItemInDb(798, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                    sh.Cells[11, 0].Tag = new ItemInDb(799, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                }

                else if (spr.Name == "tablYieldDividend")
                {
                    // This branch and the ones after it reach cells through Cells.Get(row,
                    // column), which addresses the same cells as the indexer used above.
                    sh.RowCount = 12;

                    sh.Cells.Get(0, 0).Value = "Yield & Dividend";

                    sh.Cells.Get(1, 0).Value = "Characteristics";
                    sh.Cells.Get(1, 1).Value = "Portfolio ";
                    sh.Cells.Get(1, 2).Value = "Benchmark";

                    sh.Cells.Get(2, 0).Value = "Earnings Yield";
                    sh.Cells.Get(3, 0).Value = "Cash Flow Yield";
                    sh.Cells.Get(4, 0).Value = "Free Cash Flow Yield";
                    sh.Cells.Get(5, 0).Value = "Dividend Yield";
                    sh.Cells.Get(6, 0).Value = "Div Growth Rate 1 Yr";
                    sh.Cells.Get(7, 0).Value = "Div Growth Rate 3 Yr";
                    sh.Cells.Get(8, 0).Value = "Div Growth Rate 5 Yr";
                    sh.Cells.Get(9, 0).Value = "# Div Increase Last 1 Yr";
                    sh.Cells.Get(10, 0).Value = "# Div Increase Last 3 Yr";
                    sh.Cells.Get(11, 0).Value = "# Div Increase Last 5 Yr";

                    // Every data row in this table uses n2.
                    sh.Rows[2].Tag = n2;
                    sh.Rows[3].Tag = n2;
                    sh.Rows[4].Tag = n2;
                    sh.Rows[5].Tag = n2;
                    sh.Rows[6].Tag = n2;
                    sh.Rows[7].Tag = n2;
                    sh.Rows[8].Tag = n2;
                    sh.Rows[9].Tag = n2;
                    sh.Rows[10].Tag = n2;
                    sh.Rows[11].Tag = n2;

                    sh.Cells.Get(2, 0).Tag = new ItemInDb(750, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                    sh.Cells.Get(3, 0).Tag = new ItemInDb(751, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                    sh.Cells.Get(4, 0).Tag = new ItemInDb(752, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                    sh.Cells.Get(5, 0).Tag = new ItemInDb(745, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                    sh.Cells.Get(6, 0).Tag = new ItemInDb(817, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                    sh.Cells.Get(7, 0).Tag = new ItemInDb(818, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                    sh.Cells.Get(8, 0).Tag = new ItemInDb(819, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                    sh.Cells.Get(9, 0).Tag = new ItemInDb(815, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                    sh.Cells.Get(10, 0).Tag = new ItemInDb(816, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                    sh.Cells.Get(11, 0).Tag = new ItemInDb(563, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                }

                else if (spr.Name == "tablLeverage")
                {
                    // Four data rows plus two header rows give 6, which is small enough to sit
                    // below tablMargins in the shared panel.
                    sh.RowCount = 6;

                    sh.Cells.Get(0, 0).Value = "Leverage";

                    sh.Cells.Get(1, 0).Value = "Characteristics";
                    sh.Cells.Get(1, 1).Value = "Portfolio ";
                    sh.Cells.Get(1, 2).Value = "Benchmark";

                    sh.Cells.Get(2, 0).Value = "LT Debt/Equity";
                    // The double space is part of the caption, and the caption is saved as Header,
                    // so the XML keeps it.
                    sh.Cells.Get(3, 0).Value = "LT Debt/Total  Capital";
                    sh.Cells.Get(4, 0).Value = "Net Debt/Total  Capital";
                    sh.Cells.Get(5, 0).Value = "Total Debt/Total  Capital";

                    sh.Rows[2].Tag = n2;
                    sh.Rows[3].Tag = n2;
                    sh.Rows[4].Tag = n2;
                    sh.Rows[5].Tag = n2;

                    sh.Cells.Get(2, 0).Tag = new ItemInDb(789, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                    sh.Cells.Get(3, 0).Tag = new ItemInDb(790, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                    sh.Cells.Get(4, 0).Tag = new ItemInDb(791, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                    sh.Cells.Get(5, 0).Tag = new ItemInDb(792, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                }

                else if (spr.Name == "tablMargins")
                {
                    // Five margin rows plus two header rows.
                    sh.RowCount = 7;

                    sh.Cells.Get(0, 0).Value = "Margins";

                    sh.Cells.Get(1, 0).Value = "Characteristics";
                    sh.Cells.Get(1, 1).Value = "Portfolio ";
                    sh.Cells.Get(1, 2).Value = "Benchmark";

                    sh.Cells.Get(2, 0).Value = "Gross Margin";
                    sh.Cells.Get(3, 0).Value = "EBIT Margin";
                    sh.Cells.Get(4, 0).Value = "EBITDA Margin";
                    sh.Cells.Get(5, 0).Value = "Pre-Tax Margin";
                    sh.Cells.Get(6, 0).Value = "Net Margin";

                    sh.Rows[2].Tag = n2;
                    sh.Rows[3].Tag = n2;
                    sh.Rows[4].Tag = n2;
                    sh.Rows[5].Tag = n2;
                    sh.Rows[6].Tag = n2;

                    sh.Cells.Get(2, 0).Tag = new ItemInDb(845, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                    sh.Cells.Get(3, 0).Tag = new ItemInDb(753, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                    sh.Cells.Get(4, 0).Tag = new ItemInDb(757, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                    sh.Cells.Get(5, 0).Tag = new ItemInDb(761, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                    sh.Cells.Get(6, 0).Tag = new ItemInDb(765, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                }

                else if (spr.Name == "tablReturnOnInvestment")
                {
                    // Ten data rows plus two header rows.
                    sh.RowCount = 12;

                    sh.Cells.Get(0, 0).Value = "Return on Investment";

                    sh.Cells.Get(1, 0).Value = "Characteristics";
                    sh.Cells.Get(1, 1).Value = "Portfolio ";
                    sh.Cells.Get(1, 2).Value = "Benchmark";

                    // Captions pair a recent value with a five-year mean for each ratio, in
                    // alternating rows.
                    sh.Cells.Get(2, 0).Value = "ROE - Recent 12M";
                    sh.Cells.Get(3, 0).Value = "ROE - 5 Yr Mean";
                    sh.Cells.Get(4, 0).Value = "ROA - Recent 12M";
                    sh.Cells.Get(5, 0).Value = "ROA - 5 Yr Mean";
                    sh.Cells.Get(6, 0).Value = "ROC - Recent 12M";
                    sh.Cells.Get(7, 0).Value = "ROC - 5 Yr Mean";
                    sh.Cells.Get(8, 0).Value = "ROIC - Recent 12M";
                    sh.Cells.Get(9, 0).Value = "ROIC - 5 Yr Mean";
                    sh.Cells.Get(10, 0).Value = "ROTE - Recent 12M";
                    sh.Cells.Get(11, 0).Value = "ROTE - 5 Yr Mean";

                    sh.Rows[2].Tag = n2;
                    sh.Rows[3].Tag = n2;
                    sh.Rows[4].Tag = n2;
                    sh.Rows[5].Tag = n2;
                    sh.Rows[6].Tag = n2;
                    sh.Rows[7].Tag = n2;
                    sh.Rows[8].Tag = n2;
                    sh.Rows[9].Tag = n2;
                    sh.Rows[10].Tag = n2;
                    sh.Rows[11].Tag = n2;

                    sh.Cells.Get(2, 0).Tag = new ItemInDb(769, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                    sh.Cells.Get(3, 0).Tag = new ItemInDb(580, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                    sh.Cells.Get(4, 0).Tag = new ItemInDb(773, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                    sh.Cells.Get(5, 0).Tag = new ItemInDb(583, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                    sh.Cells.Get(6, 0).Tag = new ItemInDb(781, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                    sh.Cells.Get(7, 0).Tag = new ItemInDb(589, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                    sh.Cells.Get(8, 0).Tag = new ItemInDb(777, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                    sh.Cells.Get(9, 0).Tag = new ItemInDb(586, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                    sh.Cells.Get(10, 0).Tag = new ItemInDb(785, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                    sh.Cells.Get(11, 0).Tag = new ItemInDb(592, ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                }
            }
            finally
            {
                // Runs whether or not a branch threw or matched. Exceptions still reach the caller
                // because there is no catch. Data rows are cleared in columns 1 and up and set to
                // 18 px high; rows 0 and 1 keep their captions.
                for (int r = 2; r < sh.RowCount; r++)
                {
                    // Eighteen pixels per data row. Rows 0 and 1 keep the sheet's default height.
                    sh.Rows[r].Height = 18;
                    for (int col = 1; col < sh.ColumnCount; col++)
                    {
                        // Only Value is cleared. A Tag already in column 1 survives, and
                        // WriteTableXML still treats that row as one to save.
                        sh.Cells[r, col].Value = null;
                    }
                }
            }
        }

        /// <summary>
        /// Writes one CSTable element. Each tagged row becomes a Row element whose Number is the
        /// current sheet row index. AllowRowMove is on, so moving rows changes these numbers. On
        /// any exception it shows the error and returns false.
        /// </summary>
        bool WriteTableXML(FpSpread spr, XmlWriter writer)
        {
            SheetView sh = spr.ActiveSheet;

            try
            {
                // One CSTable per spread, closed by the WriteEndElement after the loop.
                writer.WriteStartElement("CSTable");
                // The title is read from row 0's displayed Text rather than from a stored key.
                writer.WriteAttributeString("Title", sh.Cells[0, 0].Text);

                // The loop starts at row 1, but FillData leaves row 1 untagged, so in practice
                // only data rows are written.
                for (int r = 1; r < sh.RowCount; r++)
                {
                    // A row is saved if column 0 or column 1 has a Tag. A column 1 tag is written
                    // with ToString().
                    if (sh.Cells[r, 0].Tag != null || sh.Cells[r, 1].Tag != null)
                    {
                        writer.WriteStartElement("Row");
                        writer.WriteAttributeString("Number", r.ToString());
                        // Header is the caption shown in column 0, so editing a caption changes
                        // what is saved.
                        writer.WriteAttributeString("Header", sh.Cells[r, 0].Text);
                        if (sh.Cells[r, 1].Tag != null)
                        {
                            writer.WriteAttributeString("Tag", sh.Cells[r, 1].Tag.ToString());
                        }

                        if (sh.Rows[r].Tag != null)
                        {
                            // The cast throws if Row.Tag is not a NumberCellType. That exception
                            // is caught below and reported as a failed save.
                            FormatTypeItem fmt = new FormatTypeItem((NumberCellType)sh.Rows[r].Tag);
                            // FormatTypeItem writes the format for this row inside the Row
                            // element, ahead of any item block.
                            fmt.WriteXmlReport(writer, false);
                        }

                        // Only ItemInDb tags write a data-item block. Rows tagged with a string,
                        // such as MEDIAN, are recorded only by Number, Header and format.
                        if (sh.Cells[r, 0].Tag != null && sh.Cells[r, 0].Tag is ItemInDb)
                        {
                            ((ItemInDb)sh.Cells[r, 0].Tag).WriteXmlReport(writer);
                        }

                        // Each Row is closed before the next row is examined, so Row elements sit
                        // side by side inside CSTable.
                        writer.WriteEndElement();       // Row
                    }
                }

                writer.WriteEndElement();       // Table

                // True means every tagged row of this table was written without an exception.
                return true;
            }
            catch (Exception ex)
            {
                // The error is reported for this table alone. What a false result does to the
                // other tables is decided by ApplyFunctionToAllTables.
                MessageBox.Show(CommonFunctions.ErrorDescription(ex));
                return false;
            }

        }

        /// <summary>
        /// Column widths are recomputed first, then tablLeverage is placed below tablValuation's
        /// top. The offset is six times the title row height plus 2; a 20 px title row gives 122
        /// px.
        /// </summary>
        private void CreateEditCrossSectionalReport_Resize(object sender, EventArgs e)
        {
            // Widths are recomputed from the new layout column sizes before the Leverage table is
            // moved.
            ResizeControls(tableLayoutPanel);
            // Only Top changes. The Top, Left and Right anchor set in the designer keeps
            // tablLeverage's sides pinned to panel1's edges.
            tablLeverage.Top = tablValuation.Top + (int)(tablValuation.ActiveSheet.Rows[0].Height * 6) + 2;
        }

        /// <summary>
        /// Each table's first column gets half the layout column width and the second a quarter.
        /// The third takes the rest minus 8 px. For a 403 px column: 201, 100 and 403 - 201 - 100 -
        /// 8 = 94.
        /// </summary>
        public static void ResizeControls(TableLayoutPanel tableLayoutPanel)
        {
            // These locals are reused for every cell the loops visit.
            Control ctrl;
            SheetView sh;
            int width;

            for (int c = 0; c <= tableLayoutPanel.ColumnCount; c++)
            {
                for (int r = 0; r <= tableLayoutPanel.RowCount; r++)
                {
                    // Empty cells return null and are skipped, as are controls other than FpSpread
                    // or Panel.
                    // Under Mono the column widths exist only after the first layout.
                    ctrl = tableLayoutPanel.GetControlFromPosition(r, c);
                    // GetColumnWidths returns the current pixel width of each layout column and is
                    // read again for every cell.
                    if (ctrl != null && c < tableLayoutPanel.GetColumnWidths().Length)
                    {
                        if (ctrl is FpSpread)
                        {
                            sh = ((FpSpread)ctrl).ActiveSheet;
                            // Spacer columns have no control, so only columns 1, 3 and 5 reach
                            // this point.
                            width = tableLayoutPanel.GetColumnWidths()[c];

                            // Zero widths, as when the form is minimized, are skipped so the third
                            // column never gets a negative width.
                            if (width > 0)
                            {
                                sh.Columns[0].Width = (float)((int)(width / 2.0));
                                sh.Columns[1].Width = (float)((int)(width / 4.0));
                                // After subtracting 8 px, the three columns together are 8 px
                                // narrower than the layout column: 201 + 100 + 94 = 395 of 403.
                                sh.Columns[2].Width = width - sh.Columns[0].Width - sh.Columns[1].Width - 8;
                            }

                        }
                        else if (ctrl is Panel)
                        {
                            // A panel cell must hold exactly two FpSpread controls at Controls[0]
                            // and Controls[1]. Any other child makes the casts below throw.
                            width = tableLayoutPanel.GetColumnWidths()[c];

                            if (width > 0)
                            {
                                // The panel is widened to the column width, and both child tables
                                // get the same 1/2, 1/4, remainder split.
                                ctrl.Width = width;

                                // Controls[0] is tablLeverage and Controls[1] is tablMargins, by
                                // the order InitializeComponent adds them. Both get the same
                                // split, so the order does not change the result.
                                sh = ((FpSpread)ctrl.Controls[0]).ActiveSheet;
                                sh.Columns[0].Width = (float)((int)(width / 2.0));
                                sh.Columns[1].Width = (float)((int)(width / 4.0));
                                sh.Columns[2].Width = width - sh.Columns[0].Width - sh.Columns[1].Width - 8;

                                sh = ((FpSpread)ctrl.Controls[1]).ActiveSheet;
                                sh.Columns[0].Width = (float)((int)(width / 2.0));
                                sh.Columns[1].Width = (float)((int)(width / 4.0));
                                sh.Columns[2].Width = width - sh.Columns[0].Width - sh.Columns[1].Width - 8;

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the CrossSectionalReport root with its version, then one CSTable per table. It
        /// returns whatever ApplyFunctionToAllTables reports for those writes. A writer exception
        /// returns false without a message, unlike WriteTableXML.
        /// </summary>
        override protected bool WriteXmlReport(XmlWriter writer)
        {
            try
            {
                // The root element wraps every CSTable and is closed after all tables are written.
                writer.WriteStartElement("CrossSectionalReport");
                // With CurrentReportVersion at 1, the root is written as Ver="1".
                writer.WriteAttributeString("Ver", CurrentReportVersion.ToString());

                // The lambda adapts WriteTableXML to the delegate ApplyFunctionToAllTables
                // expects. CSTable elements appear in the order that method visits the tables.
                bool ret = CommonFunctions.ApplyFunctionToAllTables(tableLayoutPanel, writer, (spr, w) => WriteTableXML(spr, w));
                // The root is closed even when a table reported false. That result is passed on
                // through ret.
                writer.WriteEndElement();       // CrossSectionalReport
                return ret;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true as soon as the XML loads into an XmlDocument. Malformed input shows the
        /// error text and returns false.
        /// </summary>
        override protected bool OpenXMLReader(XmlReader reader)
        {
            try
            {
                XmlDocument xml = new XmlDocument();
 
                // Load reads the whole reader. Malformed XML throws here and is handled by the
                // catch.
                xml.Load(reader);
                
                XmlElement node = xml.DocumentElement;

                return true;
            }
            catch (Exception ex)
            {
                // ErrorDescription builds the text that is shown, so the same format is used as
                // for save errors.
                MessageBox.Show(CommonFunctions.ErrorDescription(ex));
                return false;
            }
        }

        /// <summary>
        /// InitializeComponent leaves this null, so Dispose skips it and only base.Dispose runs.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        /// <summary>
        /// Each spread field is paired with the SheetView field that follows it. The designer adds
        /// that sheet to the spread, and code reaches it through ActiveSheet.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread tablComposition;
        private FarPoint.Win.Spread.SheetView tablComposition_Sheet1;
        private FarPoint.Win.Spread.FpSpread tablGrowthMomentum;
        private FarPoint.Win.Spread.SheetView tablGrowthMomentum_Sheet1;
        private FarPoint.Win.Spread.FpSpread tablReturnOnInvestment;
        private FarPoint.Win.Spread.SheetView tablReturnOnInvestment_Sheet1;
        private FarPoint.Win.Spread.FpSpread tablValuation;
        private FarPoint.Win.Spread.SheetView tablValuation_Sheet1;
        private FarPoint.Win.Spread.FpSpread tablYieldDividend;
        private FarPoint.Win.Spread.SheetView tablYieldDividend_Sheet1;
        /// <summary>
        /// Holds tablLeverage and tablMargins. ResizeControls finds it by type Panel, not by this
        /// name.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private FarPoint.Win.Spread.FpSpread tablLeverage;
        private FarPoint.Win.Spread.SheetView tablLeverage_Sheet1;
        private FarPoint.Win.Spread.FpSpread tablMargins;
        private FarPoint.Win.Spread.SheetView tablMargins_Sheet1;

        /// <summary>
        /// Standard designer pattern. base.Dispose disposes the child controls, including the
        /// spreads.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer code. It creates the controls, wraps the setup in SuspendLayout and
        /// ISupportInitialize calls, and places each spread or the panel in a layout cell given as
        /// column, row. It sets the Names that FillData matches, turns on AllowRowMove, which lets
        /// saved row numbers shift, and resets every sheet, so all row content comes from FillData.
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
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel.ColumnCount = 7;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.500021F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26.97101F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.045651F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26.97101F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.041283F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26.97101F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.50002F));
            this.tableLayoutPanel.Controls.Add(this.tablGrowthMomentum, 5, 3);
            this.tableLayoutPanel.Controls.Add(this.tablReturnOnInvestment, 3, 3);
            this.tableLayoutPanel.Controls.Add(this.tablValuation, 3, 1);
            this.tableLayoutPanel.Controls.Add(this.tablYieldDividend, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.tablComposition, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.panel1, 5, 1);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 5;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0.9612752F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 51.40852F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 1.095876F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 46.53433F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(1517, 610);
            this.tableLayoutPanel.TabIndex = 0;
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
            this.tablGrowthMomentum.Location = new System.Drawing.Point(1026, 327);
            this.tablGrowthMomentum.MoveActiveOnFocus = false;
            this.tablGrowthMomentum.Name = "tablGrowthMomentum";
            this.tablGrowthMomentum.ScrollBarMaxAlign = false;
            this.tablGrowthMomentum.ScrollBarShowMax = false;
            this.tablGrowthMomentum.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Rows;
            this.tablGrowthMomentum.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.tablGrowthMomentum_Sheet1});
            this.tablGrowthMomentum.Size = new System.Drawing.Size(403, 277);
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
            this.tablReturnOnInvestment.Location = new System.Drawing.Point(556, 327);
            this.tablReturnOnInvestment.MoveActiveOnFocus = false;
            this.tablReturnOnInvestment.Name = "tablReturnOnInvestment";
            this.tablReturnOnInvestment.ScrollBarMaxAlign = false;
            this.tablReturnOnInvestment.ScrollBarShowMax = false;
            this.tablReturnOnInvestment.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Rows;
            this.tablReturnOnInvestment.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.tablReturnOnInvestment_Sheet1});
            this.tablReturnOnInvestment.Size = new System.Drawing.Size(403, 277);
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
            this.tablValuation.Location = new System.Drawing.Point(556, 8);
            this.tablValuation.MoveActiveOnFocus = false;
            this.tablValuation.Name = "tablValuation";
            this.tablValuation.ScrollBarMaxAlign = false;
            this.tablValuation.ScrollBarShowMax = false;
            this.tablValuation.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Rows;
            this.tablValuation.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.tablValuation_Sheet1});
            this.tablValuation.Size = new System.Drawing.Size(403, 307);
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
            this.tablYieldDividend.Location = new System.Drawing.Point(86, 327);
            this.tablYieldDividend.MoveActiveOnFocus = false;
            this.tablYieldDividend.Name = "tablYieldDividend";
            this.tablYieldDividend.ScrollBarMaxAlign = false;
            this.tablYieldDividend.ScrollBarShowMax = false;
            this.tablYieldDividend.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Rows;
            this.tablYieldDividend.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.tablYieldDividend_Sheet1});
            this.tablYieldDividend.Size = new System.Drawing.Size(403, 277);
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
            this.tablComposition.Location = new System.Drawing.Point(86, 8);
            this.tablComposition.MoveActiveOnFocus = false;
            this.tablComposition.Name = "tablComposition";
            this.tablComposition.ScrollBarMaxAlign = false;
            this.tablComposition.ScrollBarShowMax = false;
            this.tablComposition.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Rows;
            this.tablComposition.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.tablComposition_Sheet1});
            this.tablComposition.Size = new System.Drawing.Size(403, 307);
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
            this.panel1.Location = new System.Drawing.Point(1026, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(403, 307);
            this.panel1.TabIndex = 10;
            // 
            // tablLeverage
            // 
            this.tablLeverage.AccessibleDescription = "tablLeverage, Sheet1, Row 0, Column 0, Leverage";
            this.tablLeverage.AllowDragDrop = true;
            this.tablLeverage.AllowRowMove = true;
            this.tablLeverage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tablLeverage.FocusRenderer = new FarPoint.Win.Spread.EnhancedFocusIndicatorRenderer(1);
            this.tablLeverage.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.tablLeverage.Location = new System.Drawing.Point(0, 143);
            this.tablLeverage.MoveActiveOnFocus = false;
            this.tablLeverage.Name = "tablLeverage";
            this.tablLeverage.ScrollBarMaxAlign = false;
            this.tablLeverage.ScrollBarShowMax = false;
            this.tablLeverage.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Rows;
            this.tablLeverage.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.tablLeverage_Sheet1});
            this.tablLeverage.Size = new System.Drawing.Size(403, 121);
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
            this.tablMargins.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tablMargins.FocusRenderer = new FarPoint.Win.Spread.EnhancedFocusIndicatorRenderer(1);
            this.tablMargins.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.tablMargins.Location = new System.Drawing.Point(0, 0);
            this.tablMargins.MoveActiveOnFocus = false;
            this.tablMargins.Name = "tablMargins";
            this.tablMargins.ScrollBarMaxAlign = false;
            this.tablMargins.ScrollBarShowMax = false;
            this.tablMargins.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Rows;
            this.tablMargins.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.tablMargins_Sheet1});
            this.tablMargins.Size = new System.Drawing.Size(403, 145);
            this.tablMargins.TabIndex = 8;
            this.tablMargins.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.tablMargins.VisualStyles = FarPoint.Win.VisualStyles.Off;
            // 
            // tablMargins_Sheet1
            // 
            this.tablMargins_Sheet1.Reset();
            this.tablMargins_Sheet1.SheetName = "Sheet1";
            // 
            // CreateEditCrossSectionalReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "CreateEditCrossSectionalReport";
            this.Resize += new System.EventHandler(this.CreateEditCrossSectionalReport_Resize);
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
