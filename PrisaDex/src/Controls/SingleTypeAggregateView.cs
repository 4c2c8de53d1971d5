/*
 * Shows one kind of aggregate (sector, industry and similar groupings) as a two-column grid of
 * name and percent change, with a monitor of the selected aggregate's member tickers beside it. A
 * refresh builds a sortable DataTable from the owning form's aggregate tables and snapshot quote
 * dictionary, turns it into tab-separated report text, pastes that text into the grid and colours
 * rows by sign. It then loads the chosen aggregate's tickers into the chain or group monitor,
 * depending on the form's style. Sort column, sort direction, selected aggregate name and report
 * text live in shared fields, so each step reads what the previous one left. The main field must
 * be set before any refresh, because every step reads data through it.
 */
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using PrisaDex.Management;
using PrisaDex.Properties;
using PrisaDex.Controls;


namespace PrisaDex.Controls
{
    public partial class SingleTypeAggregateView : UserControl
    {
        /// <summary>
        /// Picks which lookup table, key suffix, ticker column and header label the view uses;
        /// every switch below handles all five values.
        /// </summary>
        public enum TypeOfAggregate { Sector, MIndustry, XIndustry, GSector, RussellSector };

        /// <summary>
        /// Owning form that supplies lookup tables, quotes, filters and style; it is still null
        /// while the constructor runs.
        /// </summary>
        public FormNew main;

        public TypeOfAggregate typeOfAggregate;

        /// <summary>
        /// Column 0 sorts by name and column 1 by percent change; the default is change,
        /// descending.
        /// </summary>
        public int mainSortColumn = 1;
        public bool mainSortOrderAscending = false;
        public StringCollection mainAggMembers = new StringCollection();
        public string mainAggrName;
        /// <summary>
        /// Report text built by InitSortedReport, one "name&lt;TAB&gt;value&lt;CR&gt;&lt;LF&gt;"
        /// line per row, which FillAggregatesMonitor pastes into the grid.
        /// </summary>
        public string lastReport;
        /// <summary>
        /// Number of rows added to TableSort in the last build; it sets the grid's row count and
        /// the paste range.
        /// </summary>
        public int lineInlastReport = 0;
        /// <summary>
        /// Scratch table used only to order the rows: a Name string column and a PrcNetChange
        /// double column whose primary key InitSortOrder rebuilds for each sort.
        /// </summary>
        public DataTable TableSort;
        DataColumn dataColumnName;
        DataColumn dataColumnPrcNetChange;

        /// <summary>
        /// Points both monitors back at this view and gives them their styles, then builds the sort
        /// table's columns.
        /// </summary>
        public SingleTypeAggregateView()
        {
            InitializeComponent();
            this.monitorAggTickersAsChain.typeOfMembership = MonitorWindow.TypeOfMembership.asPartOfAggregateView;
            this.monitorAggTickersAsGroup.typeOfMembership = MonitorWindow.TypeOfMembership.asPartOfAggregateView;

            // main is null at this point, so RefreshAggregatesData copies the current reference
            // into both monitors again before each use.
            this.monitorAggTickersAsChain.mainform = main;
            this.monitorAggTickersAsChain.aggregateView = this;
            this.monitorAggTickersAsChain.monitorWindowStyle = FormNew.Style.Chain;

            this.monitorAggTickersAsGroup.mainform = main;
            this.monitorAggTickersAsGroup.aggregateView = this;
            this.monitorAggTickersAsGroup.monitorWindowStyle = FormNew.Style.Group;


            TableSort = new DataTable();
            dataColumnName = new DataColumn();
            dataColumnPrcNetChange = new DataColumn();
            TableSort.Columns.AddRange(new DataColumn[] { dataColumnName, dataColumnPrcNetChange });
           
            TableSort.TableName = "TablePatternSort";

            dataColumnName.AllowDBNull = false;
            dataColumnName.ColumnName = "Name";

            dataColumnPrcNetChange.AllowDBNull = false;
            dataColumnPrcNetChange.ColumnName = "PrcNetChange";
            dataColumnPrcNetChange.DataType = typeof(Double);
            dataColumnPrcNetChange.DefaultValue = 0;


        }

        /// <summary>
        /// Parses one "name&lt;TAB&gt;change..." line into a TableSort row; fields after the second
        /// are ignored, and the line must contain at least one tab.
        /// </summary>
        public void AddRowForSort(string reportLine)
        {
            if (reportLine == null)
                return;

            DataRow dataRow = TableSort.NewRow();
            string[] rowElements = reportLine.Split('\t');
            double wrkNum = 0;

            dataRow["Name"] = rowElements[0];
            // A change that does not parse, such as "N/A", is stored as the sentinel -100000,
            // which InitSortedReport prints back as "N/A"; with a descending change sort such rows
            // fall to the bottom.
            dataRow["PrcNetChange"] = double.TryParse(rowElements[1], out wrkNum) ? wrkNum : -100000;

            TableSort.Rows.Add(dataRow);

        }

        /// <summary>
        /// Orders TableSort's rows and writes them into lastReport, formatting each change with two
        /// decimals, e.g. 1.2 becomes "1.20".
        /// </summary>
        public void InitSortedReport(bool ascending)
        {

            DataRow[] selection = null;
            if (ascending)
            {
                // No sort expression is given, so the row order comes from the primary key that
                // InitSortOrder set.
                selection = TableSort.Select();
            }
            else
            {
                // With the change column as the first key, the sort text becomes "PrcNetChange
                // DESC "; only that first key column is used for the descending order.
                if (this.TableSort.PrimaryKey != null && this.TableSort.PrimaryKey.Length > 0)
                {
                    DataColumn sortedColumn = ((DataColumn)this.TableSort.PrimaryKey.GetValue(0));
                    string sortbyDouble = string.Format("{0} DESC ", sortedColumn.ColumnName);

                    selection = TableSort.Select("", sortbyDouble);
                }
                else
                    selection = TableSort.Select();


            }

            StringBuilder report = new StringBuilder();
            for (int i = 0; i < selection.Length; i++)
            {
                report.AppendFormat("{0}\t", selection[i]["Name"]);
                // The sentinel is compared exactly, which works because the parse failure stores
                // that same literal.
                if ((double)selection[i]["PrcNetChange"] != -100000)
                    report.AppendFormat("{0}\r\n", ((double)selection[i]["PrcNetChange"]).ToString("#0.00"));
                else
                    report.Append("N/A\r\n");

            }

            lastReport = report.ToString();

        }

        /// <summary>
        /// Empties TableSort and rebuilds its composite primary key so the chosen column leads:
        /// index 0 gives (Name, PrcNetChange) and index 1 gives (PrcNetChange, Name).
        /// </summary>
        public void InitSortOrder(int index)
        {

            TableSort.Clear();
            // The old key and its unique constraint have to be dropped before keys that reuse the
            // same columns can be added.
            TableSort.PrimaryKey = null;
            TableSort.Constraints.Clear();

            DataColumn[] keys = new DataColumn[2];
            string[] constrName = new string[2];
            switch (index)
            {
                case 0:
                    keys[0] = this.dataColumnName;
                    keys[1] = this.dataColumnPrcNetChange;

                    break;
                case 1:
                    keys[0] = this.dataColumnPrcNetChange;
                    keys[1] = this.dataColumnName;

                    break;

            }

            // Each (name, change) pair must be unique, because the composite unique constraint
            // rejects a duplicate row when it is added.
            this.TableSort.Constraints.AddRange(
                new Constraint[] {
                    new UniqueConstraint("Constraint1", keys, true) });

            this.TableSort.PrimaryKey = keys;

        }



        /// <summary>
        /// Shows the sort arrow only on the active column and clears it from every other column.
        /// </summary>
        public void SetMonitorPartsMainSortSignOnHeaders(int col, bool itIsAscending)
        {

            this.fpSpread1.SuspendLayout();
            for (int i = 0; i < this.fpSpread1.Sheets[0].Columns.Count; i++)
            {
                if (col != i)
                    this.fpSpread1.Sheets[0].Columns[i].SortIndicator = SortIndicator.None;
                else
                    this.fpSpread1.Sheets[0].Columns[col].SortIndicator =
                        (itIsAscending ? SortIndicator.Ascending : SortIndicator.Descending);

            }
            this.fpSpread1.ResumeLayout(true);
        }

        /// <summary>
        /// Only acts while the market monitor is active; it raises and refreshes whichever monitor
        /// matches the form's style, then focuses its first part when there is one.
        /// </summary>
        private void SetFocusOnView()
        {
            if (main.marketMonitorIsActive)
            {
                if (main.style == FormNew.Style.Chain)
                {
                    monitorAggTickersAsChain.BringToFront();
                    monitorAggTickersAsChain.UpdateView();
                    monitorAggTickersAsChain.Focus();

                    // A monitor without parts would have nothing to index, so focus stays on the
                    // monitor itself.
                    if (monitorAggTickersAsChain.parts.Count > 0)
                    {
                        monitorAggTickersAsChain.parts[0].Focus();
                    }
                }
                else
                {
                    monitorAggTickersAsGroup.BringToFront();
                    monitorAggTickersAsGroup.UpdateView();
                    monitorAggTickersAsGroup.Focus();

                    if (monitorAggTickersAsGroup.parts.Count > 0)
                    {
                        monitorAggTickersAsGroup.parts[0].Focus();
                    }

                }
            }
        }

        /// <summary>
        /// Only the name column's header changes here; the data is reloaded on the next refresh.
        /// </summary>
        public void UpdatePresentationByType(TypeOfAggregate type)
        {
            typeOfAggregate = type;
            switch (typeOfAggregate)
            {
                case TypeOfAggregate.RussellSector:
                    this.fpSpread1_Sheet1.Columns[0].Label = "Russell Sector";
                    break;
                case TypeOfAggregate.GSector:
                    this.fpSpread1_Sheet1.Columns[0].Label = "Global Sector";
                    break;
                case TypeOfAggregate.Sector:
                    this.fpSpread1_Sheet1.Columns[0].Label = "Dorvera Econ Sector";
                    break;
                case TypeOfAggregate.MIndustry:
                    this.fpSpread1_Sheet1.Columns[0].Label = "Dorvera Industry";
                    break;
                case TypeOfAggregate.XIndustry:
                    this.fpSpread1_Sheet1.Columns[0].Label = "Dorvera SubIndustry";
                    break;

            }



        }

        /// <summary>
        /// Full refresh: the monitor gets DoRefresh rather than UpdateView, and focus is moved
        /// afterwards.
        /// </summary>
        public void DoRefresh()
        {
            RefreshAggregatesData(false);
            SetFocusOnView();
        }

        /// <summary>
        /// Incremental refresh; on a timer-driven update it keeps the user's scroll position
        /// instead of moving focus.
        /// </summary>
        public void UpdateView()
        {
            int partOfFirstLeftPart = 0;
            // The first fully visible part is read before the refresh, because the refresh
            // rebuilds the monitor's parts.
            if (main.forceUpdateByTimer)
            {
                if (main.style == FormNew.Style.Chain)
                    partOfFirstLeftPart = monitorAggTickersAsChain.GetFirstLeftPartAllVisible();
                else
                    partOfFirstLeftPart = monitorAggTickersAsGroup.GetFirstLeftPartAllVisible();

            }
            RefreshAggregatesData(true);

            if (main.forceUpdateByTimer)
            {
                if (main.style == FormNew.Style.Chain)
                    monitorAggTickersAsChain.SetFocusOn(partOfFirstLeftPart);
                else
                    monitorAggTickersAsGroup.SetFocusOn(partOfFirstLeftPart);

            }
            else
                SetFocusOnView();
        }

        /// <summary>
        /// Order matters: the build fills lastReport and lineInlastReport, the fill pastes them
        /// into the grid, and the monitor refresh may read the grid's first row as the default
        /// selection.
        /// </summary>
        private void RefreshAggregatesData(bool itIsUpdate)
        {
            this.monitorAggTickersAsChain.mainform = main;
            this.monitorAggTickersAsGroup.mainform = main;

            BuildCompositeReportsForAllAggregates(mainSortColumn, mainSortOrderAscending);
            FillAggregatesMonitor(itIsUpdate);
            SetMonitorPartsMainSortSignOnHeaders(mainSortColumn, mainSortOrderAscending);
            RefreshMonitorByMainAggregate(itIsUpdate);

        }


        /// <summary>
        /// Adds one TableSort row for each aggregate in the chosen lookup table, taking its change
        /// from the snapshot dictionary or marking it "N/A". With a filter list, it keeps only
        /// aggregates that have at least one listed ticker, and then renders the sorted report.
        /// </summary>
        public void BuildCompositeReportsForAllAggregates(int sortColumn, bool ascending)
        {

            int i = 0;
            // Clearing the table here means each build starts from an empty set of rows.
            InitSortOrder(sortColumn);

            StepPerformance step = null;
            step = StatisticsManager.currentAction.AddStep("Build Reports For: " + typeOfAggregate.ToString());

            DataRow[] rowsAggregates = null;
            string keyMask = null;

            // Each lookup table is read with column 0 as the display name and column 1 as the
            // code; placeholder groups such as UNCLASSIFIED, INDICES, Other and NONMEMBER are
            // excluded.
            switch (typeOfAggregate)
            {
                case TypeOfAggregate.RussellSector:

                    rowsAggregates = main.TableRusselSectors.Select("RussellSectorName Not IN ('Other') ");
                    keyMask = "{0}RSEC";

                    break;
                case TypeOfAggregate.GSector:

                    rowsAggregates = main.TableGSectors.Select("GSectorName Not IN ('NONMEMBER') ");
                    keyMask = "{0}GSEC";

                    break;

                case TypeOfAggregate.Sector:
                    rowsAggregates = main.TableSectors.Select("SectorName Not IN ('UNCLASSIFIED','INDICES') ");
                    keyMask = "{0}XSEC";

                    break;

                case TypeOfAggregate.MIndustry:
                    rowsAggregates = main.TableMIndustry.Select("MIndustryName Not IN ('UNCLASSIFIED','INDICES') ");
                    keyMask = "{0}MIND";
                    break;

                case TypeOfAggregate.XIndustry:

                    rowsAggregates = main.TableXIndustry.Select("XIndustryName Not IN ('UNCLASSIFIED','INDICES') ");
                    keyMask = "{0}XIND";

                    break;
            }

            // The filter's enum name is appended to the key, so a filtered view reads separate
            // snapshot entries; for example, code "10" with the Sector mask gives "10XSEC" plus
            // that suffix.
            if (main.filter != FormNew.Filter.No)
                keyMask = keyMask + main.filter.ToString();


            string mainKeyAgg = null;
            string namePricePair = null;
            lineInlastReport = 0;

            for (i = 0; i < rowsAggregates.Length; i++)
            {

                DataRow[] AggregateTickers = null;

                // Builds the dictionary key from the aggregate's code in column 1.
                mainKeyAgg = string.Format(keyMask, (string)rowsAggregates[i][1]);

                namePricePair = (string)rowsAggregates[i][0];



                if (main.dataManager.SnapshotAggregateQuotesDictionary.ContainsKey(mainKeyAgg))
                {

                    string entireReportLine = main.dataManager.SnapshotAggregateQuotesDictionary[mainKeyAgg];

                    // Without a filter list, AggregateTickers stays null and the aggregate is
                    // always kept.
                    if (main.aggFilterList != null && main.aggFilterList.Count > 0)
                    {

                        AggregateTickers = GetContextOfOfAggregateByFilter((string)rowsAggregates[i][0]);
                    }
                    // A null result also comes back when the name has no lookup match, and that
                    // keeps the row too; only an empty array drops it.
                    if (AggregateTickers == null || AggregateTickers.Length > 0)
                    {
                        string lineToAdd = string.Format("{0}\t{1}", namePricePair, entireReportLine);
                        AddRowForSort(lineToAdd);
                        lineInlastReport++;

                    }
                }

                else
                {
                    if (main.aggFilterList != null && main.aggFilterList.Count > 0)
                    {
                        AggregateTickers = GetContextOfOfAggregateByFilter((string)rowsAggregates[i][0]);
                    }
                    if (AggregateTickers == null || AggregateTickers.Length > 0)
                    {
                        // An aggregate missing from the snapshot still gets a row, whose "N/A"
                        // later becomes the -100000 sentinel.
                        string lineToAdd = string.Format("{0}\tN/A", namePricePair);
                        AddRowForSort(lineToAdd);
                        lineInlastReport++;
                    }

                }

            }

            InitSortedReport(ascending);

            if (step != null)
                step.FinishStep();

        }


        /// <summary>
        /// Sizes the grid to the report, clears it, pastes the report text, colours it by sign and
        /// applies the saved zoom.
        /// </summary>
        private void FillAggregatesMonitor(bool update)
        {

            StepPerformance step = null;

            int lineCount = lineInlastReport; 
            this.fpSpread1.SuspendLayout();
            // With zero rows the paste is skipped and the grid is left empty.
            this.fpSpread1_Sheet1.RowCount = lineCount;

            // Every cell is reset first, so colours from an earlier, longer or differently sorted
            // report do not carry over.
            InitPart(fpSpread1_Sheet1);

            step = StatisticsManager.currentAction.AddStep("Fill Data To Aggregate");

            // The pasted block spans lineInlastReport rows by two columns, matching the
            // "name<TAB>value" lines.
            if (lineInlastReport > 0)
                this.fpSpread1_Sheet1.SetClipValue(0, -1, lineInlastReport, 2, this.lastReport);


            step.FinishStep();


            PaintPart(fpSpread1_Sheet1);

            // The left pane width grows in step with the zoom: at 1.5 it becomes 326 + 163 = 489
            // pixels, so both columns stay visible with no horizontal scroll bar.
            float spreadZoom = Settings.Default.Zoom;
            if (spreadZoom != 1)
            {
                fpSpread1_Sheet1.ZoomFactor = spreadZoom;
                panelLeftPad.Width = 326 + (int)((((float)326) * (spreadZoom - 1)));
            }
            else
            {
                fpSpread1_Sheet1.ZoomFactor = 1;
                panelLeftPad.Width = 326;
            }

            this.fpSpread1.ResumeLayout(true);

        }

        /// <summary>
        /// Sets each cell to an empty value, black background and white text, with names
        /// left-aligned and values right-aligned.
        /// </summary>
        private void InitPart(SheetView sheet)
        {

            StepPerformance step = null;
            step = StatisticsManager.currentAction.AddStep("Init Part");

            string forFillEmptyCells = string.Empty;
            for (int row = 0; row < sheet.RowCount; row++)
            {

                for (int col = 0; col < sheet.ColumnCount; col++)
                {

                    sheet.Cells[row, col].Value = forFillEmptyCells;
                    sheet.Cells[row, col].BackColor = Color.FromArgb(0, 0, 0);
                    sheet.Cells[row, col].ForeColor = Color.White;

                    if (col == 0)
                        sheet.Cells[row, col].HorizontalAlignment = CellHorizontalAlignment.Left;

                    else
                        sheet.Cells[row, col].HorizontalAlignment = CellHorizontalAlignment.Right;

                }

            }
            step.FinishStep();

        }

        /// <summary>
        /// Colours each row from its change cell in column 1, including the name cell.
        /// </summary>
        private void PaintPart(SheetView sheet)
        {

            StepPerformance step = null;
            step = StatisticsManager.currentAction.AddStep("Paint Part");

            for (int row = 0; row < sheet.RowCount; row++)
            {


                PaintRowCell(sheet, row, 1, true);

            }

            step.FinishStep();

        }

        /// <summary>
        /// Text that does not parse (such as "N/A") and a value of exactly zero keep the white set
        /// by InitPart.
        /// </summary>
        private static void PaintRowCell(SheetView sheet, int row, int col, bool main)
        {
            double cellNumberValue = 0;

            if (double.TryParse(sheet.Cells[row, col].Text, out cellNumberValue))
            {
                // For example, "-1.25" paints the value, and the name when main is true, in the
                // price-down colour.
                if (cellNumberValue > 0)
                {
                    sheet.Cells[row, col].ForeColor = Settings.Default.ColorPriceUp;
                    if (main)
                        sheet.Cells[row, 0].ForeColor = Settings.Default.ColorPriceUp;
                }

                else if (cellNumberValue < 0)
                {
                    sheet.Cells[row, col].ForeColor = Settings.Default.ColorPriceDown;
                    if (main)
                        sheet.Cells[row, 0].ForeColor = Settings.Default.ColorPriceDown;
                }

            }

        }

        /// <summary>
        /// A header click changes the sort and rebuilds the whole list; a cell click selects that
        /// row's aggregate for the monitor.
        /// </summary>
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            if (e.ColumnHeader)
            {
                StatisticsManager.SetActionPrformance("Sort Aggregates");

                // Cancel stops the grid's own click handling here; the order comes only from the
                // rebuilt report.
                e.Cancel = true;
                StepPerformance step = null;
                step = StatisticsManager.currentAction.AddStep("Sort Column");

                // Clicking the active column again flips the direction; a different column always
                // starts ascending.
                if (mainSortColumn == e.Column)
                {
                    mainSortOrderAscending = !mainSortOrderAscending;


                }
                else
                {
                    mainSortColumn = e.Column;
                    mainSortOrderAscending = true;
                }

                RefreshAggregatesData(true);

                step.FinishStep();

                StatisticsManager.currentAction.FinishAction();
            }

            else
            {
                StatisticsManager.SetActionPrformance("Refresh Main Aggregate Data");
                // The aggregate is identified by the displayed name in column 0, which the lookup
                // in GetContextOfOfAggregateByFilter matches on.
                mainAggrName = fpSpread1_Sheet1.Cells[e.Row, 0].Text;
                RefreshMonitorByMainAggregate(true);
                StatisticsManager.currentAction.FinishAction();


            }

        }

        /// <summary>
        /// Loads the selected aggregate's member tickers into the monitor that matches the form's
        /// style.
        /// </summary>
        public void RefreshMonitorByMainAggregate(bool itIsUpdate)
        {

            // With nothing selected yet, the first row of the current sort becomes the selection.
            if (mainAggrName == null && fpSpread1_Sheet1.RowCount > 0)
                mainAggrName = fpSpread1_Sheet1.Cells[0, 0].Text;


            DataRow[] tickersMembersFiltered = GetContextOfOfAggregateByFilter(mainAggrName);
            switch (main.style)
            {
                case FormNew.Style.Chain:
                    RefreshMonitor(itIsUpdate, tickersMembersFiltered, monitorAggTickersAsChain);
                    break;
                case FormNew.Style.Group:
                    RefreshMonitor(itIsUpdate, tickersMembersFiltered, monitorAggTickersAsGroup);
                    break;


            }

        }

        /// <summary>
        /// Doubles single quotes so a name can sit inside a quoted DataTable.Select literal, e.g.
        /// O'Neil becomes O''Neil.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Finds an aggregate's member rows in the full ticker table. It looks up the aggregate by
        /// name, reads its code from column 1, then selects the tickers whose matching column holds
        /// that code. Returns null when the name has no lookup row, and an empty array when no
        /// members remain after filtering.
        /// </summary>
        private DataRow[] GetContextOfOfAggregateByFilter(string mainName)
        {
            // The ticker table is filled on first use, so the first call can be slower than later
            // ones.
            if (main.dataTableFull.Rows.Count == 0)
            {
                CommonFunctions.FillTickerCompanyData(
                    main.dataTableFull, CommonFunctions.TypeOfUniverseList.individualCompanies);
            }

            DataRow[] aggregateSelection = null;



            DataRow[] tickersMembersFiltered = null;
            string aggregateSelectionText = null;



            switch (typeOfAggregate)
            {
                case TypeOfAggregate.RussellSector:

                    aggregateSelection = main.TableRusselSectors.Select(" RussellSectorName='" + EscapeFilterValue(mainName) + "' ");
                    if (aggregateSelection != null && aggregateSelection.Length > 0)
                    {
                        // The code is converted to an integer before it goes into the filter text,
                        // e.g. a stored 10 gives " RussellSector = '10' ".
                        aggregateSelectionText = string.Format(" RussellSector = '{0}' ", Convert.ToInt32((aggregateSelection[0][1])));
                        tickersMembersFiltered = main.dataTableFull.Select(aggregateSelectionText);
                    }

                    break;
                case TypeOfAggregate.GSector:

                    aggregateSelection = main.TableGSectors.Select(" GSectorName='" + EscapeFilterValue(mainName) + "' ");
                    if (aggregateSelection != null && aggregateSelection.Length > 0)
                    {
                        aggregateSelectionText = string.Format(" GSector = '{0}' ", Convert.ToInt32((aggregateSelection[0][1])));
                        tickersMembersFiltered = main.dataTableFull.Select(aggregateSelectionText);
                    }

                    break;


                case TypeOfAggregate.Sector:
                    aggregateSelection = main.TableSectors.Select(" SectorName='" + EscapeFilterValue(mainName) + "' ");
                    if (aggregateSelection != null && aggregateSelection.Length > 0)
                    {
                        aggregateSelectionText = string.Format(" Sector = '{0}' ", Convert.ToInt32((aggregateSelection[0][1])));
                        tickersMembersFiltered = main.dataTableFull.Select(aggregateSelectionText);
                    }


                    break;

                case TypeOfAggregate.MIndustry:

                    aggregateSelection = main.TableMIndustry.Select(" MIndustryName='" + EscapeFilterValue(mainName) + "' ");
                    if (aggregateSelection != null && aggregateSelection.Length > 0)
                    {
                        aggregateSelectionText = string.Format(" MInd = '{0}' ", Convert.ToInt32((aggregateSelection[0][1])));
                        tickersMembersFiltered = main.dataTableFull.Select(aggregateSelectionText);
                    }
                    break;
                case TypeOfAggregate.XIndustry:

                    aggregateSelection = main.TableXIndustry.Select(" XIndustryName='" + EscapeFilterValue(mainName) + "' ");
                    if (aggregateSelection != null && aggregateSelection.Length > 0)
                    {
                        aggregateSelectionText = string.Format(" SubInd = '{0}' ", Convert.ToInt32((aggregateSelection[0][1])));
                        tickersMembersFiltered = main.dataTableFull.Select(aggregateSelectionText);
                    }
                    break;


            }

            // Narrows the members to tickers in the user's filter list, so the result can become
            // empty even when the aggregate has members.
            if (main.aggFilterList != null && main.aggFilterList.Count > 0 && tickersMembersFiltered != null && tickersMembersFiltered.Length > 0)
            {
                var inFilterList = from row in tickersMembersFiltered.Cast<DataRow>()
                        where main.aggFilterList.Contains((string)row["Ticker"])
                        select row;

                try
                {
                    tickersMembersFiltered = inFilterList.ToArray<DataRow>();
                }
                catch (Exception)
                {
                    ;
                }


            }

            return tickersMembersFiltered;

        }

        /// <summary>
        /// Turns the member rows into a single watch list named after the aggregate and hands it to
        /// the given monitor.
        /// </summary>
        private void RefreshMonitor(bool itIsUpdate, DataRow[] tickersMembers, MonitorWindow monitor)
        {

            // The monitor is hidden when there are no members, and its previous watch list is left
            // in place.
            monitor.Visible = (tickersMembers != null && tickersMembers.Length > 0);

            if (tickersMembers == null || tickersMembers.Length == 0)
                return;

            List<WatchList> watchParts = new List<WatchList>();

            WatchList part = new WatchList(main);

            part.tickersList = new StringCollection();
            part.watchListName = mainAggrName;

            for (int i = 0; i < tickersMembers.Length; i++)
            {
                // Column 0 of each member row is taken as the ticker symbol.
                part.tickersList.Add(string.Copy((string)tickersMembers[i][0]));
            }


            watchParts.Add(part);

            monitor.listOfWatchParts = watchParts;

            // A full refresh rebuilds the monitor, while an update only refreshes what it already
            // shows.
            if (!itIsUpdate)
                monitor.DoRefresh();
            else
                monitor.UpdateView();


        }


        private void fpSpread1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }


        /// <summary>
        /// Refreshes the monitor when the current cell moves to another row, pausing the form's
        /// update timer so a timed refresh cannot run at the same time.
        /// </summary>
        private void fpSpread1_EnterCell(object sender, EnterCellEventArgs e)
        {
            try
            {
                StatisticsManager.SetActionPrformance("Refresh Data By Selected Aggregate");

                this.Cursor = Cursors.WaitCursor;
                main.UpdateTimerEnable(false);
                main.itIsReady = false;

                mainAggrName = fpSpread1_Sheet1.Cells[e.Row, 0].Text;
                RefreshMonitorByMainAggregate(true);


            }
            finally
            {

                // The finally block re-enables the timer, the ready flag and the cursor even if
                // the refresh throws.
                StatisticsManager.currentAction.FinishAction();

                main.UpdateTimerEnable(true);
                main.itIsReady = true;
                this.Cursor = Cursors.Default;

            }
        }
    }
}
