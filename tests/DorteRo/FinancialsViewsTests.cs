/*
 * Checks the financial, market and research views against the program's embedded navigation table
 * and request descriptions, and drives the statement grids directly. Embedded resources are read
 * from the assembly that defines KeyStatsCommonRequest, and the navigation table is loaded afresh
 * on each call, so no test shares a DataSet with another. The statement tests build line
 * containers by hand and put them into the view's private dataContainer. They then check the radio
 * buttons and call FillSpread through reflection, in that order, because FillSpread reads both.
 * The report element tests write a view description, load it as XML and restore it into a fresh
 * control.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using DorteRo;
using DorteRo.CustomViewParts.CompanyInfo;
using DorteRo.CustomViewParts.PriceAndEarnings;
using DorteRo.Financials.DividendAnalysis;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.ReportsElements.Header;
using Xunit;

namespace Tests.DorteRo
{
    // The views of the Financial Statements, Market and Research Delivery tabs: the navigation items
    // the statement views switch between, the dividend history request, the report header, the
    // detailed statements' patterns, the tearsheet's EPS series item and the home page tiles.
    public class FinancialsViewsTests
    {
        /// <summary>
        /// The assembly whose manifest holds every resource name used below; a renamed or moved
        /// resource makes GetManifestResourceStream return null and the read fail.
        /// </summary>
        static readonly Assembly Program = typeof(KeyStatsCommonRequest).Assembly;

        /// <summary>
        /// Builds a new DataSet on each call and returns its "element" table, so a caller's Select
        /// sees only this load of the navigation resource.
        /// </summary>
        static DataTable NavigationElements()
        {
            DataSet navigation = new DataSet();
            // The schema is read before the data so the columns come from the xsd rather than
            // being inferred from whatever elements the XML happens to contain.
            navigation.ReadXmlSchema(Program.GetManifestResourceStream("DorteRo.commonManagement.Navigation.xsd"));
            navigation.ReadXml(Program.GetManifestResourceStream("DorteRo.commonManagement.Navigation.xml"));
            return navigation.Tables["element"];
        }

        // The statement views' tab buttons open their neighbours by main GUID, and each view picks
        // its statement by the item's initStateKey: every GUID must name the item of that statement.
        [Theory]
        [InlineData("Named0e53a223dc643798977ed27d25b224c", "IncomeStatementTableHolder", "IncomeStatementTable")]
        [InlineData("Named4413f3bd51b44838776dc4dbe3e5bc1", "BalanceSheetTableHolder", "BalanceSheetTable")]
        [InlineData("Name11c026b7ad1b4b3fb566052981f9cae5", "CashFlowAnalysisTableHolder", "CashFlowAnalysisTable")]
        [InlineData("Name4ad709e37846489f81cb59d208d9c2c1", "FinancialRatiosTableHolder", "FinancialRatiosTable")]
        [InlineData("Name1b627327b10b4ff6a34e320c32523fd4", "ValuationRatiosTableHolder", "ValuationRatiosTable")]
        [InlineData("Name1ee227f8488a4fb2a9cf28108fbaf288", "EPSReconciliationHolder", null)]
        [InlineData("Namebf86f0de134d4ae9b8a71f575036bd8b", "IncomeStatementTableDetailedHolder", "IncomeStatementTableDetailed")]
        [InlineData("Name58eaa5511d6c4776b99af4a281d49f45", "BalanceSheetTableDetailedHolder", "BalanceSheetTableDetailed")]
        [InlineData("Name236cc9e9f86a4880bbc196aa1303a2bc", "CashFlowAnalysisTableDetailedHolder", "CashFlowAnalysisTableDetailed")]
        public void StatementButtonsFindTheItemOfTheirStatement(string mainGUID, string keyOfHolder, string initStateKey)
        {
            // The GUID is pasted into the filter as a quoted literal, which works because these
            // GUIDs hold no quote characters; Assert.Single fails on a missing GUID and on a
            // duplicated one alike.
            DataRow[] items = NavigationElements().Select("mainGUID='" + mainGUID + "'");
            Assert.Single(items);
            Assert.Equal(keyOfHolder, items[0]["keyOfHolder"]);
            // A null initStateKey (the EPS reconciliation row) leaves only the holder check, since
            // that item's key is not compared.
            if (initStateKey != null)
            {
                Assert.Equal(initStateKey, items[0]["initStateKey"]);
            }
        }

        // The dividend view collects its six history series (dividends, ex-dates, yield, payout,
        // free cash flow per share, daily dividend) under the item's initStateKey, which is the key
        // its request descriptions and its table read the answers by.
        [Fact]
        public void DividendAnalysisCollectsItsHistorySeriesUnderTheItemKey()
        {
            // Select returns an empty array when no item has this holder, and the [0] then throws,
            // so a missing item fails the test before the view is built.
            DataRow item = NavigationElements().Select("keyOfHolder='DividendAnalysisHolder'")[0];
            ActionDescription action = new ActionDescription();
            action.keyOfHolder = (string)item["keyOfHolder"];
            action.initStateKey = (string)item["initStateKey"];

            // The context, with ticker and compare code, is set before InitState, which receives
            // the action carrying the item's own initStateKey.
            DividendAnalysisHolder holder = new DividendAnalysisHolder();
            holder.context = new ContextBase();
            holder.context.ticker = "ALPH";
            holder.context.compareCode = "NONE";
            holder.InitState(action);

            // requestManager is private, so it is read by field name; if the field is renamed,
            // GetField returns null and the GetValue call throws.
            KeyStatsCommonRequest requestManager = (KeyStatsCommonRequest)typeof(DividendAnalysisHolder)
                .GetField("requestManager", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(holder);
            // The DataSet the collected time-series request lines are stored in, read through the
            // same kind of reflection on the request manager.
            DataSet rawRequests = (DataSet)typeof(KeyStatsCommonRequest)
                .GetField("rawTimeSeriesRequestStorageDoc", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(requestManager);
            DataTable lines = rawRequests.Tables["elm"];
            // Each of the six series needs at least one stored line with this name under the
            // item's key; an extra line per series still passes.
            foreach (string series in new[] { "Dividend", "ExDate", "DivYield", "Payout", "FCFPerShare", "DailyDividend" })
            {
                Assert.NotEmpty(lines.Select("grpKey='" + action.initStateKey + "' AND name='" + series + "'"));
            }
        }

        // The detailed statements value each pattern line from the line of the detailed-statements
        // answer that holds "code," (FormatLocalRawTSRequest); every line of a pattern must find its
        // line in the quarterly section (the annual one has only the lines with fiscal year values),
        // and both sections end with their "start,end" range.
        [Theory]
        [InlineData("IS", 0)]
        [InlineData("BS", 1)]
        [InlineData("CF", 2)]
        public void DetailedStatementPatternLinesFindTheirLinesInTheAnswer(string statement, int form)
        {
            // A server over the data directory that StandIn.DataDir() gives and a temp folder
            // named with a new GUID, so separate runs never share that folder.
            global::DataServer.Server server = new global::DataServer.Server(Tests.DataServer.StandIn.DataDir(),
                Path.Combine(Path.GetTempPath(), "FinancialsViewsTests_" + Guid.NewGuid().ToString("N")), "demo", "demo", null, null);
            // The form number comes from the theory (0, 1 or 2 for IS, BS, CF); the answer is
            // split on CRLF, and empty lines are dropped, so indexes count only text lines.
            List<string> answer = server.Handle("GET", "/financials/DetailedStandardized.asp", "t=ALPH&form=" + form + "&restated=1", "").Text
                .Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).ToList();
            // Both section headers are found case-insensitively by their first occurrence; a
            // missing header gives -1.
            int annually = answer.FindIndex(line => line.ToLower().IndexOf("annually") != -1);
            int quarterly = answer.FindIndex(line => line.ToLower().IndexOf("quarterly") != -1);
            // The quarterly header must come after at least one line and at least two lines before
            // the annual header, e.g. quarterly 1 needs annually 3 or more; a -1 from either
            // search fails here.
            Assert.InRange(quarterly, 1, annually - 2);
            List<string> listQ = answer.GetRange(quarterly, annually - quarterly);
            List<string> listA = answer.GetRange(annually, answer.Count - annually);

            XmlDocument pattern = new XmlDocument();
            // The resource name is built from the statement code, spelled as the embedded names
            // are, e.g. "IS" gives the IS_PaternType_1.xml pattern.
            pattern.Load(Program.GetManifestResourceStream("DorteRo.Financials.DatailedStandardized." + statement + "_PaternType_1.xml"));
            XmlNodeList lines = pattern.SelectNodes("Statement/Lines/Line");
            Assert.NotEmpty(lines.Cast<XmlNode>());
            foreach (XmlNode line in lines)
            {
                // The trailing comma keeps a code from matching a longer code that merely starts
                // with it; only the quarterly section is searched.
                string code = line.SelectSingleNode("ContextQ/code").InnerText.ToLower();
                Assert.Contains(listQ, l => l.ToLower().IndexOf(code + ",") != -1);
            }
            foreach (List<string> section in new[] { listQ, listA })
            {
                // The last line of each section is split on commas, and its first two fields must
                // both pass ValidateDate; a last line without a comma throws on range[1].
                string[] range = section[section.Count - 1].Split(',');
                Assert.True(global::DorteRo.commonManagement.CommonFunctions.ValidateDate(range[0]) && global::DorteRo.commonManagement.CommonFunctions.ValidateDate(range[1]));
            }
        }

        // In both date orders each change figure sits beside the newer period of its pair, in the
        // grid (the column after that period's value) and in the change chart (the point at that
        // period's date): year over year, and quarter against the quarter a year before.
        [Theory]
        [InlineData(typeof(global::DorteRo.Financials.Statements.FinancialStatements.FinancialStatements), true, false)]
        [InlineData(typeof(global::DorteRo.Financials.Statements.FinancialStatements.FinancialStatements), false, true)]
        [InlineData(typeof(global::DorteRo.Financials.DatailedStandardized.FinancialsDatailedStandardized), true, false)]
        [InlineData(typeof(global::DorteRo.Financials.DatailedStandardized.FinancialsDatailedStandardized), false, true)]
        public void StatementChangeSitsBesideTheNewerPeriodInBothDateOrders(Type view, bool annual, bool yearAgo)
        {
            // The same data is run newest-first and oldest-first; the chart points come back
            // through the out dictionaries.
            Dictionary<string, string> descending = StatementChanges(view, annual, yearAgo, true, out Dictionary<string, string> descendingChart);
            Dictionary<string, string> ascending = StatementChanges(view, annual, yearAgo, false, out Dictionary<string, string> ascendingChart);
            // Worked numbers: the 12/2025 period holds 160. Year over year compares it with 150,
            // giving 10/150 = 6.7%, and against the quarter a year before it compares with 120
            // (four quarters back), giving 40/120 = 33.3%.
            Assert.Equal(yearAgo ? "33.3" : "6.7", descending["12/2025"]);
            // Both dictionaries are keyed by header date, so equality means each change sits under
            // the same date in either order.
            Assert.Equal(descending, ascending);
            Assert.Equal(descendingChart, ascendingChart);
        }

        // One line of six periods, newest first (160, 150, ... 110), shown in the given order:
        // the change column of each period by its header date, and the change chart's points.
        static Dictionary<string, string> StatementChanges(Type view, bool annual, bool yearAgo, bool descending, out Dictionary<string, string> chart)
        {
            // Every step goes through reflection so one helper serves both view types; only field
            // and method names have to match.
            BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            Control holder = (Control)Activator.CreateInstance(view);
            FieldInfo containerField = view.GetField("dataContainer", flags);
            object container = Activator.CreateInstance(containerField.FieldType);
            // dataA is a dictionary, and its second generic argument, the value type, is the line
            // type both views use.
            Type lineType = containerField.FieldType.GetField("dataA").FieldType.GetGenericArguments()[1];
            object line = Activator.CreateInstance(lineType);
            DataTable table = new DataTable();
            table.Columns.Add("value", typeof(string));
            List<DataRow> dates = new List<DataRow>();
            List<DataRow> values = new List<DataRow>();
            for (int n = 0; n < 6; n++)
            {
                // Annual dates run from 12/31/2025 back to 12/31/2020; quarterly ones from
                // 12/31/2025 back by three months, e.g. 9/30/2025 and then 9/30/2024 as the sixth.
                DateTime date = annual ? new DateTime(2025 - n, 12, 31) : new DateTime(2025, 12, 31).AddMonths(-3 * n);
                dates.Add(table.NewRow());
                // Each date is moved to its month end and written as MM/dd/yyyy, the text the
                // views read from the response rows.
                dates[n]["value"] = new DateTime(date.Year, date.Month, DateTime.DaysInMonth(date.Year, date.Month)).ToString("MM/dd/yyyy");
                values.Add(table.NewRow());
                // Values fall from 160 to 110, newest first, so every period-to-period step is
                // exactly 10.
                values[n]["value"] = (160 - 10 * n).ToString();
            }
            lineType.GetField("title").SetValue(line, "Sales");
            lineType.GetField("type").SetValue(line, "Data");
            lineType.GetField("format").SetValue(line, "#,##0");
            lineType.GetField("responseDate").SetValue(line, dates.ToArray());
            lineType.GetField("responseValue").SetValue(line, values.ToArray());
            ((System.Collections.IDictionary)containerField.FieldType.GetField("dataA").GetValue(container)).Add(1, line);
            ((System.Collections.IDictionary)containerField.FieldType.GetField("dataQ").GetValue(container)).Add(1, line);
            containerField.SetValue(holder, container);

            view.GetField("notChangePiriods", flags).SetValue(holder, true);
            // Both buttons of each pair are set, so the result doesn't depend on which button the
            // designer left checked.
            foreach (KeyValuePair<string, bool> option in new Dictionary<string, bool> {
                { "rbAnnual", annual }, { "rbQuarterly", !annual }, { "rbChangeQ4", yearAgo }, { "rbChange", !yearAgo },
                { "rbDescendingDate", descending }, { "rbAscendingDates", !descending } })
            {
                ((RadioButton)view.GetField(option.Key, flags).GetValue(holder)).Checked = option.Value;
            }
            // FillSpread runs only after the container and the options are in place, because it
            // reads both.
            view.GetMethod("FillSpread", flags).Invoke(holder, null);

            FarPoint.Win.Spread.SheetView sheet = ((FarPoint.Win.Spread.FpSpread)view.GetField("fpSpread1", flags).GetValue(holder)).Sheets[0];
            Dictionary<string, string> changes = new Dictionary<string, string>();
            // From column 3 each period takes two columns: its value, then its change. Row 0 holds
            // the header date and row 3 the single line, so columns 3/4, 5/6 and so on give the
            // pairs; a repeated header date makes Add throw.
            for (int column = 3; column < sheet.ColumnCount; column += 2)
            {
                changes.Add(Convert.ToString(sheet.Cells[0, column].Value), Convert.ToString(sheet.Cells[3, column + 1].Value));
            }
            // Reflection writes the two out parameters back into this array, which is why they are
            // read from arguments[0] and [1] afterwards; the 1 is the same key the line was stored
            // under.
            object[] arguments = new object[] { null, null, 1 };
            view.GetMethod("PrepereCalculationLikeDataRows", flags).Invoke(holder, arguments);
            DataRow[] chartDates = (DataRow[])arguments[0];
            DataRow[] chartValues = (DataRow[])arguments[1];
            chart = new Dictionary<string, string>();
            for (int n = 0; n < chartDates.Length; n++)
            {
                // The chart is keyed by each point's date text; two points on one date would throw
                // here.
                chart.Add((string)chartDates[n]["value"], (string)chartValues[n]["value"]);
            }
            return changes;
        }

        // A line with fewer periods than the longest one (the headers' line) keeps its values and
        // changes or common sizes under their own dates in ascending order, as in descending order.
        [Theory]
        [InlineData(true, false)]
        [InlineData(false, false)]
        [InlineData(true, true)]
        public void ShortStatementLineSitsUnderItsOwnDatesInBothDateOrders(bool annual, bool commonSize)
        {
            Dictionary<string, string> descending = StatementCells(annual, commonSize, true);
            Dictionary<string, string> ascending = StatementCells(annual, commonSize, false);
            // The key is header, space, title, so this reads the value cell of Net Income's newest
            // period rather than its companion cell.
            Assert.Equal("50", descending["12/2025 Net Income"]);
            Assert.Equal(descending, ascending);
        }

        // Sales over four periods (160, 150, 140, 130, newest first) and Net Income over the two
        // newest (50, 40); each cell of a line keyed by its header date and the line's title.
        static Dictionary<string, string> StatementCells(bool annual, bool commonSize, bool descending)
        {
            Type view = typeof(global::DorteRo.Financials.Statements.FinancialStatements.FinancialStatements);
            BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            Control holder = (Control)Activator.CreateInstance(view);
            global::DorteRo.Financials.Statements.StatmentDocumentDataContainer container = new global::DorteRo.Financials.Statements.StatmentDocumentDataContainer();
            DataTable table = new DataTable();
            table.Columns.Add("value", typeof(string));
            int index = 1;
            // Sales takes key 1 with four periods and Net Income key 2 with two, so Net Income is
            // the short line.
            foreach (KeyValuePair<string, int> item in new Dictionary<string, int> { { "Sales", 4 }, { "Net Income", 2 } })
            {
                global::DorteRo.Financials.Statements.StatmentLineDataContainer line = new global::DorteRo.Financials.Statements.StatmentLineDataContainer();
                line.title = item.Key;
                line.type = "Data";
                line.format = "#,##0";
                // Only the first line, Sales, is marked as the common-size base.
                line.baseForCommonSize = index == 1;
                line.responseDate = new DataRow[item.Value];
                line.responseValue = new DataRow[item.Value];
                for (int n = 0; n < item.Value; n++)
                {
                    DateTime date = annual ? new DateTime(2025 - n, 12, 31) : new DateTime(2025, 12, 31).AddMonths(-3 * n);
                    line.responseDate[n] = table.NewRow();
                    line.responseDate[n]["value"] = new DateTime(date.Year, date.Month, DateTime.DaysInMonth(date.Year, date.Month)).ToString("MM/dd/yyyy");
                    line.responseValue[n] = table.NewRow();
                    // Sales gets 160, 150, 140, 130 and Net Income 50, 40, each newest first.
                    line.responseValue[n]["value"] = ((index == 1 ? 160 : 50) - 10 * n).ToString();
                }
                container.dataA.Add(index, line);
                container.dataQ.Add(index, line);
                index++;
            }
            view.GetField("dataContainer", flags).SetValue(holder, container);

            view.GetField("notChangePiriods", flags).SetValue(holder, true);
            foreach (KeyValuePair<string, bool> option in new Dictionary<string, bool> {
                { "rbAnnual", annual }, { "rbQuarterly", !annual }, { "rbCommonSize", commonSize }, { "rbChange", !commonSize },
                { "rbDescendingDate", descending }, { "rbAscendingDates", !descending } })
            {
                ((RadioButton)view.GetField(option.Key, flags).GetValue(holder)).Checked = option.Value;
            }
            view.GetMethod("FillSpread", flags).Invoke(holder, null);

            FarPoint.Win.Spread.SheetView sheet = ((FarPoint.Win.Spread.FpSpread)view.GetField("fpSpread1", flags).GetValue(holder)).Sheets[0];
            Dictionary<string, string> cells = new Dictionary<string, string>();
            // Rows from 3 down are the lines, titled in column 0; every column from 3 onward is
            // read, including the companion ones.
            for (int row = 3; row < sheet.RowCount; row++)
            {
                for (int column = 3; column < sheet.ColumnCount; column++)
                {
                    // (column - 3) % 2 is 0 for a value column and 1 for its companion, so column
                    // 4 borrows the header of column 3 and gets the key "header companion title".
                    // A cell with no value reads as an empty string.
                    cells.Add(Convert.ToString(sheet.Cells[0, column - (column - 3) % 2].Value) + ((column - 3) % 2 == 1 ? " companion " : " ") + sheet.Cells[row, 0].Value,
                        Convert.ToString(sheet.Cells[row, column].Value));
                }
            }
            return cells;
        }

        // Moving the mouse over a line of the detailed statements marks its title (the first
        // column, which the click that opens the line's chart reads too) and shows the hand there.
        [Fact]
        public void DetailedStatementLineTitleTakesTheHandCursor()
        {
            Type view = typeof(global::DorteRo.Financials.DatailedStandardized.FinancialsDatailedStandardized);
            BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            using (Form form = new Form())
            {
                // The form is sized and shown so the spread is laid out and the title cell has a
                // real rectangle on screen.
                form.ClientSize = new System.Drawing.Size(1200, 700);
                Control holder = (Control)Activator.CreateInstance(view);
                holder.Dock = DockStyle.Fill;
                form.Controls.Add(holder);
                form.Show();
                global::DorteRo.Financials.DatailedStandardized.DatailedStandardizedStatmentDocumentDataContainer container = new global::DorteRo.Financials.DatailedStandardized.DatailedStandardizedStatmentDocumentDataContainer();
                global::DorteRo.Financials.DatailedStandardized.DatailedStandardizedStatmentLineDataContainer line = new global::DorteRo.Financials.DatailedStandardized.DatailedStandardizedStatmentLineDataContainer();
                DataTable table = new DataTable();
                table.Columns.Add("value", typeof(string));
                line.title = "Sales";
                line.type = "Data";
                line.format = "#,##0";
                // Rows.Add returns the row it added, so the line gets a single period of 100 on
                // 12/31/2025.
                line.responseDate = new[] { table.Rows.Add("12/31/2025") };
                line.responseValue = new[] { table.Rows.Add("100") };
                container.dataA.Add(1, line);
                container.dataQ.Add(1, line);
                view.GetField("dataContainer", flags).SetValue(holder, container);
                view.GetMethod("FillSpread", flags).Invoke(holder, null);
                // Pending messages are processed after FillSpread, before the cell rectangle is
                // measured.
                Application.DoEvents();

                FarPoint.Win.Spread.FpSpread spread = (FarPoint.Win.Spread.FpSpread)view.GetField("fpSpread1", flags).GetValue(holder);
                // The first viewport's rectangle of row 3, column 0, which is the title cell of
                // the only line.
                System.Drawing.Rectangle title = spread.GetCellRectangle(0, 0, 3, 0);
                // The handler is invoked directly with a point 5 pixels inside the title cell,
                // halfway down, so no real mouse is needed.
                view.GetMethod("fpSpread1_MouseMove", flags).Invoke(holder, new object[] { spread,
                    new MouseEventArgs(MouseButtons.None, 0, title.X + 5, title.Y + title.Height / 2, 0) });
                Assert.Equal(System.Drawing.Color.Blue, spread.Sheets[0].Cells[3, 0].ForeColor);
                Assert.Equal(Cursors.Hand, spread.GetCursor(FarPoint.Win.Spread.CursorType.Normal));
            }
        }

        // The tearsheet plots price with the EPS series of the item it looks up by main GUID
        // (CustomChartEmbededHolder.InitTearshet, EPS-only mode, the default).
        [Fact]
        public void TearsheetFindsItsEpsSeriesItem()
        {
            // Exactly one item may carry this main GUID, and its holder must be the EPS history
            // series.
            DataRow[] items = NavigationElements().Select("mainGUID='Named29560f908ea4de345cfce2e6a7fa48'");
            Assert.Single(items);
            Assert.Equal("FundamentalHistoryLevelEPSBNRI", items[0]["keyOfHolder"]);
        }

        // The home page's top tiles fill only the lines of the group they read that name a cell
        // (tkrCell) of their sheet; each must have such lines, inside the sheet.
        [Theory]
        [InlineData(typeof(CompanyInfo), "fpSpreadCompanyInfo", "DorteRo.CustomViewParts.CompanyInfo.CompanyInfo.xml", "CompanyInfo")]
        [InlineData(typeof(PriceAndEarnings), "fpSpreadPriceEPS", "DorteRo.CustomViewParts.PriceAndEarnings.PriceAndEarnings.xml", "PriceEPS")]
        public void HomePageTileLinesNameCellsOfTheTile(Type tile, string spreadName, string resource, string group)
        {
            // The tile is created so its sheet has the row and column counts it is designed with;
            // the field is looked up public or not.
            Control view = (Control)Activator.CreateInstance(tile);
            FarPoint.Win.Spread.FpSpread spread = (FarPoint.Win.Spread.FpSpread)tile
                .GetField(spreadName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(view);
            XmlDocument description = new XmlDocument();
            description.Load(Program.GetManifestResourceStream(resource));
            KeyStatsCommonRequest requestManager = new KeyStatsCommonRequest();
            requestManager.AddRequestFromXML(description.OuterXml);

            // Only lines with a non-empty tkrCell are kept; rows whose tkrCell is null don't match
            // the comparison either.
            DataRow[] lines = requestManager.requestStorageDoc.Tables["elm"].Select("grpKey='" + group + "' AND tkrCell<>''");
            Assert.NotEmpty(lines);
            foreach (DataRow line in lines)
            {
                string cell = (string)line["tkrCell"];
                // A cell such as "B3" gives row 2 and column 1; only one letter and a whole number
                // are handled, and a non-numeric rest makes Convert.ToInt32 throw.
                Assert.InRange(Convert.ToInt32(cell.Substring(1)) - 1, 0, spread.Sheets[0].RowCount - 1);
                Assert.InRange("ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(cell[0]), 0, spread.Sheets[0].ColumnCount - 1);
            }
        }

        /// <summary>
        /// Header text with an ampersand must pass through the written description and come back
        /// into a new Header.
        /// </summary>
        [Fact]
        public void ReportHeaderTitleSurvivesTheViewDescription()
        {
            Header header = new Header();
            header.HeaderText = "Q1 & Q2 Review";
            XmlDocument description = new XmlDocument();
            // LoadXml throws on text that isn't well-formed, so an unescaped ampersand fails here
            // before anything is restored.
            description.LoadXml(header.CreateDescriptionOfCurrentViewState());

            Header restored = new Header();
            restored.RestoreCurrentViewStateFromDescription(description);
            Assert.Equal("Q1 & Q2 Review", restored.HeaderText);
        }

        // A title with angle brackets comes back from the view description.
        [Fact]
        public void ReportHeaderTitleWithAngleBracketsSurvivesTheViewDescription()
        {
            Header header = new Header();
            // Both angle brackets must come back unchanged in the restored header.
            header.HeaderText = "Growth <5% vs >10%";
            XmlDocument description = new XmlDocument();
            description.LoadXml(header.CreateDescriptionOfCurrentViewState());

            Header restored = new Header();
            restored.RestoreCurrentViewStateFromDescription(description);
            Assert.Equal("Growth <5% vs >10%", restored.HeaderText);
        }

        // Free text with angle brackets comes back from the view description.
        [Fact]
        public void FreeTextWithAngleBracketsSurvivesTheViewDescription()
        {
            global::DorteRo.ReportsElements.FreeText.FreeText freeText = new global::DorteRo.ReportsElements.FreeText.FreeText();
            FarPoint.Win.Spread.FpSpread spread = (FarPoint.Win.Spread.FpSpread)typeof(global::DorteRo.ReportsElements.FreeText.FreeText)
                .GetField("fpSpreadPriceFreeText", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(freeText);
            // The text goes into the first cell of the free text sheet, the cell that the restored
            // control is read from.
            spread.Sheets[0].Cells[0, 0].Value = "Margin <5% & rising";
            XmlDocument description = new XmlDocument();
            description.LoadXml(freeText.CreateDescriptionOfCurrentViewState());

            global::DorteRo.ReportsElements.FreeText.FreeText restored = new global::DorteRo.ReportsElements.FreeText.FreeText();
            restored.RestoreCurrentViewStateFromDescription(description);
            FarPoint.Win.Spread.FpSpread restoredSpread = (FarPoint.Win.Spread.FpSpread)typeof(global::DorteRo.ReportsElements.FreeText.FreeText)
                .GetField("fpSpreadPriceFreeText", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(restored);
            // The restored text is read through Text, the cell's displayed string.
            Assert.Equal("Margin <5% & rising", restoredSpread.Sheets[0].Cells[0, 0].Text);
        }

        // A free text saved where the decimal separator is a comma keeps its font size here.
        [Fact]
        public void FreeTextFontSizeWrittenWithACommaIsRestored()
        {
            XmlDocument description = new XmlDocument();
            // A description written by hand, with the font size using a comma as its decimal
            // separator.
            description.LoadXml("<OutRequest><value>Note</value><fontName>Arial</fontName><fontSize>9,75</fontSize></OutRequest>");

            global::DorteRo.ReportsElements.FreeText.FreeText restored = new global::DorteRo.ReportsElements.FreeText.FreeText();
            restored.RestoreCurrentViewStateFromDescription(description);
            FarPoint.Win.Spread.FpSpread restoredSpread = (FarPoint.Win.Spread.FpSpread)typeof(global::DorteRo.ReportsElements.FreeText.FreeText)
                .GetField("fpSpreadPriceFreeText", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(restored);
            // 9.75 is exact in binary floating point, so the equality holds only if the comma was
            // read as a decimal separator.
            Assert.Equal(9.75F, restoredSpread.Sheets[0].Cells[0, 0].Font.Size);
        }
    }
}
