/*
 * Builds the fixed style-analysis table in a Spread sheet and saves the editor's report
 * description as XML. SetSpreadProperties and ClearValues are static, so StyleAnalysisReport lays
 * out and resets its own table the same way. Each item row keeps its ItemInDb in the Tag of the
 * caption cell. The hidden request column gets a request number in its Tag only while a report
 * runs. WriteXmlReport walks the item rows and writes each group, caption and item. OpenXMLReader
 * only checks that the XML parses, because the list of characteristics never changes.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace PMReports
{
    /// <summary>
    /// Editor of a style-analysis report: the fixed list of the twenty style characteristics (five groups)
    /// the report requests for the portfolio and the benchmark. The table helpers are shared with
    /// StyleAnalysisReport, which shows the same table with values and the relative bars of ReportChartSA.
    /// </summary>
    public class CreateEditStyleAnalysisReport : CreateEditBaseReport
    {
        /// <summary>
        /// Written as the Ver attribute of the root element; OpenXMLReader never reads it back.
        /// </summary>
        static int CurrentReportVersion = 1;

        // Positions of the groups in the row that ReportChartSA.Fill reads (entry 0 is the name).
        public const int START_PROFITABILITY_COL = 1;
        /// <summary>
        /// The starts follow from the group sizes in StyleItems: Profitability has 4 entries
        /// (positions 1 to 4), Market 2 (5 and 6), Value 6 (7 to 12), Growth 6 (13 to 18) and
        /// Leverage 2 (19 and 20).
        /// </summary>
        public const int START_MARKET_COL = 5;
        public const int START_VALUE_COL = 7;
        public const int START_GROWTH_COL = 13;
        public const int START_LEVERAGE_COL = 19;
        /// <summary>
        /// Must equal StyleItems.Length, since the layout loop indexes StyleItems up to it. Fewer
        /// entries in StyleItems would throw, and extra entries would be ignored.
        /// </summary>
        public const int STYLE_ITEMS_COUNT = 20;

        // Table columns.
        public const int GROUP_COL = 0;
        public const int NAME_COL = 1;
        public const int PORTFOLIO_COL = 2;
        public const int BENCHMARK_COL = 3;
        public const int RELATIVE_COL = 4;
        /// <summary>
        /// Hidden column whose cell Tag holds the request number of the row during a run; its Value
        /// is never set.
        /// </summary>
        public const int REQUEST_COL = 5;
        // Row 0 is the title, row 1 the captions, the items start at row 2.
        public const int FIRST_ITEM_ROW = 2;

        /// <summary>
        /// Group, caption and DBZPM item number of each characteristic, in the order of the chart.
        /// </summary>
        public static readonly object[][] StyleItems = new object[][]
        {
            new object[] { "Profitability", "Gross Margin", 845 },
            new object[] { "Profitability", "EBIT Margin TTM", 753 },
            new object[] { "Profitability", "Net Margin TTM", 765 },
            new object[] { "Profitability", "ROE TTM", 769 },
            new object[] { "Market", "Beta vs S&P 500 60 Month", 188 },
            new object[] { "Market", "Market Cap ($ Mil)", 120 },
            new object[] { "Value", "Book to Price TTM", 846 },
            new object[] { "Value", "Dividend Yield Indicated", 745 },
            new object[] { "Value", "EPS Yield", 750 },
            new object[] { "Value", "Cash Flow Yield", 751 },
            new object[] { "Value", "Sales/Price TTM", 847 },
            new object[] { "Value", "EBITDA/Price TTM", 848 },
            new object[] { "Growth", "Dorvera Rank", 849 },
            new object[] { "Growth", "EPS FY1 Change 13 Weeks", 850 },
            new object[] { "Growth", "Sales FY1 Change 13 Weeks", 851 },
            new object[] { "Growth", "Sales TTM Growth 5 Yr LS", 306 },
            new object[] { "Growth", "EPS Growth 5 Yr LS", 289 },
            new object[] { "Growth", "Est 1 Yr EPS Growth (FY1/FY0)", 852 },
            new object[] { "Leverage", "Total Capital/LT Debt", 853 },
            new object[] { "Leverage", "Total Capital/Total Debt", 854 },
        };

        /// <summary>
        /// One cell type object is shared by every table, in the editor and in StyleAnalysisReport
        /// alike, so changing it changes the number format everywhere.
        /// </summary>
        static NumberCellType n2 = new NumberCellType();

        /// <summary>
        /// Runs once before the first use of the class, so n2 is configured before any table is
        /// laid out.
        /// </summary>
        static CreateEditStyleAnalysisReport()
        {
            n2.DecimalPlaces = 2;
            n2.ShowSeparator = true;
            n2.Separator = ",";
        }

        public CreateEditStyleAnalysisReport()
        {
            InitializeComponent();
            SetSpreadProperties(tablStyle);
        }

        /// <summary>
        /// Lays out the table: title, captions and one row per characteristic, the item in the Tag of
        /// the caption cell. Value cells are left empty.
        /// </summary>
        public static void SetSpreadProperties(FpSpread spr)
        {
            SheetView sh = spr.ActiveSheet;
            sh.RowHeader.Visible = false;
            sh.ColumnHeader.Visible = false;
            // Six columns: group, caption, portfolio, benchmark, relative and the hidden request
            // column.
            sh.ColumnCount = REQUEST_COL + 1;
            // Two header rows plus twenty items gives 22 rows; the last item is on row 21.
            sh.RowCount = FIRST_ITEM_ROW + STYLE_ITEMS_COUNT;
            sh.Columns[REQUEST_COL].Visible = false;

            // The title spans columns 0 to 4 only, leaving out the hidden request column.
            sh.Cells[0, 0].ColumnSpan = RELATIVE_COL + 1;
            sh.Cells[0, 0].Value = "Style Analysis";
            sh.Cells[0, 0].Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold);
            sh.Cells[0, 0].HorizontalAlignment = CellHorizontalAlignment.Center;
            sh.Rows[0].BackColor = SystemColors.GradientActiveCaption;

            sh.Cells[1, GROUP_COL].Value = "Group";
            sh.Cells[1, NAME_COL].Value = "Characteristics";
            sh.Cells[1, PORTFOLIO_COL].Value = "Portfolio";
            sh.Cells[1, BENCHMARK_COL].Value = "Benchmark";
            sh.Cells[1, RELATIVE_COL].Value = "Relative";
            sh.Rows[1].Font = new Font("Microsoft Sans Serif", 8);

            for (int i = 0; i < STYLE_ITEMS_COUNT; i++)
            {
                int r = FIRST_ITEM_ROW + i;
                sh.Cells[r, GROUP_COL].Value = (string)StyleItems[i][0];
                sh.Cells[r, NAME_COL].Value = (string)StyleItems[i][1];
                // RequestItems in StyleAnalysisReport and WriteXmlReport both find the item
                // through this Tag; a row without it is skipped when the request is built.
                sh.Cells[r, NAME_COL].Tag = new ItemInDb((int)StyleItems[i][2], ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
                sh.Rows[r].Tag = n2;
                sh.Cells[r, PORTFOLIO_COL].CellType = n2;
                sh.Cells[r, BENCHMARK_COL].CellType = n2;
                sh.Cells[r, RELATIVE_COL].CellType = n2;
            }

            sh.Columns[GROUP_COL].Width = 90;
            sh.Columns[NAME_COL].Width = 200;
            sh.Columns[PORTFOLIO_COL].Width = 90;
            sh.Columns[BENCHMARK_COL].Width = 90;
            sh.Columns[RELATIVE_COL].Width = 90;
            // Also empties the request Tags, so a freshly laid-out table has no row numbered for a
            // request.
            ClearValues(spr);
        }

        /// <summary>
        /// Empties the value columns and the request numbers.
        /// </summary>
        public static void ClearValues(FpSpread spr)
        {
            SheetView sh = spr.ActiveSheet;
            // Runs to RowCount rather than STYLE_ITEMS_COUNT, so it covers every row below the
            // captions.
            for (int r = FIRST_ITEM_ROW; r < sh.RowCount; r++)
            {
                sh.Cells[r, PORTFOLIO_COL].Value = null;
                sh.Cells[r, BENCHMARK_COL].Value = null;
                sh.Cells[r, RELATIVE_COL].Value = null;
                // With the Tag null, SetTableItems skips the row until RequestItems numbers it
                // again.
                sh.Cells[r, REQUEST_COL].Tag = null;
            }
        }

        /// <summary>
        /// Writes the StyleAnalysisReport root with its version and one Row per characteristic.
        /// </summary>
        override protected bool WriteXmlReport(XmlWriter writer)
        {
            // Any exception from the writer is swallowed and reported only as a false result.
            try
            {
                SheetView sh = tablStyle.ActiveSheet;
                writer.WriteStartElement("StyleAnalysisReport");
                writer.WriteAttributeString("Ver", CurrentReportVersion.ToString());
                for (int r = FIRST_ITEM_ROW; r < sh.RowCount; r++)
                {
                    writer.WriteStartElement("Row");
                    // Number is the sheet row, not the item index, so the first characteristic is
                    // written as Number 2.
                    writer.WriteAttributeString("Number", r.ToString());
                    writer.WriteAttributeString("Group", sh.Cells[r, GROUP_COL].Text);
                    writer.WriteAttributeString("Header", sh.Cells[r, NAME_COL].Text);
                    // A row without an ItemInDb still gets its Row element, only without the item
                    // data.
                    if (sh.Cells[r, NAME_COL].Tag is ItemInDb)
                    {
                        ((ItemInDb)sh.Cells[r, NAME_COL].Tag).WriteXmlReport(writer);
                    }
                    writer.WriteEndElement();       // Row
                }
                writer.WriteEndElement();       // StyleAnalysisReport
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The characteristics are fixed; a report loads when its XML reads.
        /// </summary>
        override protected bool OpenXMLReader(XmlReader reader)
        {
            try
            {
                XmlDocument xml = new XmlDocument();
                xml.Load(reader);
                // Success only means the XML parsed and has a root element. The rows stay as
                // SetSpreadProperties built them, so a stored file cannot change the
                // characteristics.
                return xml.DocumentElement != null;
            }
            catch (Exception ex)
            {
                // Parse errors are shown to the user here instead of being passed to the caller.
                MessageBox.Show(CommonFunctions.ErrorDescription(ex));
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

        private System.ComponentModel.IContainer components = null;
        private FarPoint.Win.Spread.FpSpread tablStyle;
        private FarPoint.Win.Spread.SheetView tablStyle_Sheet1;

        private void InitializeComponent()
        {
            this.tablStyle = new FarPoint.Win.Spread.FpSpread();
            this.tablStyle_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.SuspendLayout();
            // 
            // tablStyle
            // 
            this.tablStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablStyle.Location = new System.Drawing.Point(0, 0);
            this.tablStyle.Name = "tablStyle";
            this.tablStyle.Sheets.Add(this.tablStyle_Sheet1);
            this.tablStyle.Size = new System.Drawing.Size(600, 480);
            this.tablStyle.TabIndex = 0;
            // 
            // tablStyle_Sheet1
            // 
            this.tablStyle_Sheet1.SheetName = "Sheet1";
            // 
            // CreateEditStyleAnalysisReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tablStyle);
            this.Name = "CreateEditStyleAnalysisReport";
            this.Size = new System.Drawing.Size(600, 480);
            this.ResumeLayout(false);
        }
    }
}
