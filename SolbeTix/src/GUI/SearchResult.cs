/*
 * Searches the portfolio library in one of three modes (by manager, client or account), shows the
 * hits in a five-column FarPoint grid, and hands the chosen row back to the caller through public
 * fields. Every search path ends in FindIt, which cleans the typed text and turns its words into
 * an OR of LIKE conditions. It then either filters the in-memory navigation table (manager mode)
 * or sends SQL through mainPortLib.dataManager (client and account modes), limited by snapshot
 * date and the user's group rights. Results are written as tab-separated text, pasted into the
 * grid and striped, and the first row is preselected. Query results are cached in sbGr and
 * accounts so header clicks can re-sort through Sort without querying again, and the Set button
 * reads the selected row's cells into the output fields before closing with OK.
 */
namespace SolbeTix.GUI
{
    using FarPoint.Win.Spread;
    using FarPoint.Win.Spread.CellType;
    using FarPoint.Win.Spread.Model;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using ZBaseWrapper.CommonParts.LANSAROTextBox;
    using SolbeTix;
    using SolbeTix.Management;
    using SolbeTix.Properties;

    /// <summary>
    /// Modal search dialog over the portfolio library. On OK it exposes group, subGroup, account
    /// and dateOfSnapShot, and only the fields that apply to the chosen search mode are non-null.
    /// </summary>
    public class SearchResult : Form
    {
        /// <summary>
        /// Read by Sort in manager mode as its cached result table; FindIt sets it to null before
        /// each search.
        /// </summary>
        private DataTable gr;
        /// <summary>
        /// False until the first Activated event sets it, so the initial search in that handler
        /// runs only once per form instance.
        /// </summary>
        private bool firstActivated;
        /// <summary>
        /// Container created in InitializeComponent and disposed in Dispose.
        /// </summary>
        private IContainer components;
        private ToolStrip toolStrip1;
        /// <summary>
        /// Starts disabled. FindIt enables it only when the grid has at least one row, and
        /// InitSearch disables it again on every reset.
        /// </summary>
        private ToolStripButton toolStripButtonSet;
        private ToolStripButton toolStripButtonSelectAll;
        private ToolStripButton toolStripButtonClose;
        private Panel panelResultPad;
        private Panel panelManagePad;
        public GroupBox groupBox1;
        private Button buttonFind;
        private Button buttonClearSearch;
        /// <summary>
        /// Each TextChanged reruns FindIt, so results follow the text as it is typed.
        /// </summary>
        public UserBox textBoxSearch;
        /// <summary>
        /// Its item order fixes the mode numbers used throughout: 0 is By Manager, 1 is By Client
        /// Name, 2 is By Account. InitSearch, FindIt, Sort and the Set click all switch on
        /// SelectedIndex.
        /// </summary>
        public ComboBox comboBoxTypeOfSearch;
        /// <summary>
        /// Columns are fixed at five: a blank column 0, then Manager, Client, Account and As Of.
        /// The paste text, the Sort expressions and the Set click all depend on this order.
        /// </summary>
        public FpSpread fpSpreadSearchResult;
        public SheetView fpSpreadSearchResult_Sheet1;
        private DataSet dataSet;
        private DataTable dataSort;
        private DataColumn dataColumn1;
        private DataColumn dataColumn2;
        private DataColumn dataColumn3;
        /// <summary>
        /// Filled by the Set click from the selected row: group from column 1, subGroup from column
        /// 2, account from column 3 and dateOfSnapShot from column 4.
        /// </summary>
        public string group;
        public string subGroup;
        public string account;
        public string dateOfSnapShot;
        /// <summary>
        /// Result of the last client-mode query, with SubGroupName and GroupName columns, kept so
        /// Sort can reorder it. It is null after any search in another mode.
        /// </summary>
        private DataTable sbGr;
        /// <summary>
        /// Result of the last account-mode query, with GroupName, SubGroupName, PortfolioCode and
        /// DateOfSnapShot columns, reused by Sort. It is null after any search in another mode.
        /// </summary>
        private DataTable accounts;
        /// <summary>
        /// Shares panelResultPad with the grid. It is hidden by sending it behind the grid and
        /// shown by bringing it to the front, never by toggling Visible.
        /// </summary>
        private Label labelNoFounds;
        /// <summary>
        /// Padded with spaces because it is concatenated directly into DataTable sort expressions
        /// such as "SubGroupName " + direction.
        /// </summary>
        private string direction = " ASC ";

        public SearchResult()
        {
            // Must run first because it creates the controls and wires SelectedIndexChanged, which
            // the next line relies on to start a search.
            this.InitializeComponent();
            // Moving the index from -1 to 2 raises SelectedIndexChanged, which runs InitSearch and
            // FindIt. So CommonFunctions.mainPortLib and its active data must already be ready
            // when this form is constructed.
            this.comboBoxTypeOfSearch.SelectedIndex = 2;
            // Keeps the "No matches found." label hidden behind the grid until a search ends with
            // no rows.
            this.labelNoFounds.SendToBack();
            // Header row styling: height 20, Arial 10.25 black text, the first four header cells
            // left-aligned and the As Of header centered.
            this.fpSpreadSearchResult.Sheets[0].ColumnHeader.Rows[0].Height = 20f;
            this.fpSpreadSearchResult.Sheets[0].ColumnHeader.Rows[0].Font = new System.Drawing.Font("Arial", 10.25f);
            this.fpSpreadSearchResult.Sheets[0].ColumnHeader.Rows[0].ForeColor = System.Drawing.Color.Black;
            this.fpSpreadSearchResult.Sheets[0].ColumnHeader.Cells[0, 0].HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpreadSearchResult.Sheets[0].ColumnHeader.Cells[0, 1].HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpreadSearchResult.Sheets[0].ColumnHeader.Cells[0, 2].HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpreadSearchResult.Sheets[0].ColumnHeader.Cells[0, 3].HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpreadSearchResult.Sheets[0].ColumnHeader.Cells[0, 4].HorizontalAlignment = CellHorizontalAlignment.Center;
            // Each of the five header cells gets a SteelBlue SolidWithShadow line on the last of
            // the four border sides; the other three sides are passed as null.
            this.fpSpreadSearchResult.Sheets[0].ColumnHeader.Cells[0, 0].Border = new FarPoint.Win.ComplexBorder(null, null, null, new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidWithShadow, System.Drawing.Color.SteelBlue));
            this.fpSpreadSearchResult.Sheets[0].ColumnHeader.Cells[0, 1].Border = new FarPoint.Win.ComplexBorder(null, null, null, new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidWithShadow, System.Drawing.Color.SteelBlue));
            this.fpSpreadSearchResult.Sheets[0].ColumnHeader.Cells[0, 2].Border = new FarPoint.Win.ComplexBorder(null, null, null, new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidWithShadow, System.Drawing.Color.SteelBlue));
            this.fpSpreadSearchResult.Sheets[0].ColumnHeader.Cells[0, 3].Border = new FarPoint.Win.ComplexBorder(null, null, null, new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidWithShadow, System.Drawing.Color.SteelBlue));
            this.fpSpreadSearchResult.Sheets[0].ColumnHeader.Cells[0, 4].Border = new FarPoint.Win.ComplexBorder(null, null, null, new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SolidWithShadow, System.Drawing.Color.SteelBlue));
            // Runs after the search started by the index change above, so it clears that search.
            // The form leaves the constructor with an empty grid, cleared sort indicators and Set
            // disabled, and the first Activated event fills the grid again.
            this.InitSearch();
        }

        /// <summary>
        /// A mode change clears the text and reruns the search, so the new mode first lists every
        /// row its date, rights and row-limit filters allow. If the box held text, clearing it
        /// already ran FindIt through TextChanged, so FindIt runs twice.
        /// </summary>
        private void comboBoxTypeOfSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.InitSearch();
            this.FindIt();
            // FindIt ends by calling Select on the grid, which moves focus there; this puts the
            // caret back in the search box.
            this.textBoxSearch.Focus();
        }

        /// <summary>
        /// Same sequence as a mode change, but the mode stays, so Clear shows the unfiltered list
        /// for the current mode.
        /// </summary>
        private void buttonClearSearch_Click(object sender, EventArgs e)
        {
            this.InitSearch();
            this.FindIt();
            this.textBoxSearch.Focus();
        }

        /// <summary>
        /// Resets the grid for the current mode. Mode 0 shows the blank and manager columns, mode 1
        /// adds client, and mode 2 shows all five.
        /// </summary>
        private void InitSearch()
        {
            // Clearing the text raises TextChanged when the box was not empty, and that handler
            // already runs FindIt.
            this.textBoxSearch.Text = string.Empty;
            // Emptying the grid here drops the rows of the previous mode, whose column layout may
            // differ from the one set below.
            this.fpSpreadSearchResult.Sheets[0].RowCount = 0;
            this.labelNoFounds.SendToBack();
            this.toolStripButtonSet.Enabled = false;
            this.ClearSortIndicators();
            // FindIt and Sort repeat these same visibility sets per mode, so a change here must be
            // mirrored there.
            switch (this.comboBoxTypeOfSearch.SelectedIndex)
            {
                case 0:
                    this.fpSpreadSearchResult.Sheets[0].Columns[0].Visible = true;
                    this.fpSpreadSearchResult.Sheets[0].Columns[1].Visible = true;
                    this.fpSpreadSearchResult.Sheets[0].Columns[2].Visible = false;
                    this.fpSpreadSearchResult.Sheets[0].Columns[3].Visible = false;
                    this.fpSpreadSearchResult.Sheets[0].Columns[4].Visible = false;
                    break;

                case 1:
                    this.fpSpreadSearchResult.Sheets[0].Columns[0].Visible = true;
                    this.fpSpreadSearchResult.Sheets[0].Columns[1].Visible = true;
                    this.fpSpreadSearchResult.Sheets[0].Columns[2].Visible = true;
                    this.fpSpreadSearchResult.Sheets[0].Columns[3].Visible = false;
                    this.fpSpreadSearchResult.Sheets[0].Columns[4].Visible = false;
                    break;

                case 2:
                    this.fpSpreadSearchResult.Sheets[0].Columns[0].Visible = true;
                    this.fpSpreadSearchResult.Sheets[0].Columns[1].Visible = true;
                    this.fpSpreadSearchResult.Sheets[0].Columns[2].Visible = true;
                    this.fpSpreadSearchResult.Sheets[0].Columns[3].Visible = true;
                    this.fpSpreadSearchResult.Sheets[0].Columns[4].Visible = true;
                    break;

                // SelectedIndex is -1 only while no item is chosen; column visibility is then left
                // as it is.
                default:
                    break;
            }
        }

        /// <summary>
        /// The Find button starts disabled and is enabled by the first text edit; it reruns FindIt
        /// with the current text.
        /// </summary>
        private void buttonFind_Click(object sender, EventArgs e)
        {
            this.FindIt();
        }

        /// <summary>
        /// Reads everything from shared state: the active data type and data set of
        /// CommonFunctions.mainPortLib, the search box, and the mode combo box. It replaces the
        /// grid contents and the cached result tables, and marks the mode's default sort column
        /// ascending. Exceptions are not caught. The finally block only restores layout, selection
        /// and cursor before the exception propagates, and the label and Set updates after it are
        /// then skipped.
        /// </summary>
        private void FindIt()
        {
            try
            {
                // The wait cursor is reset in the finally block, so it clears even when a query
                // throws.
                this.Cursor = Cursors.WaitCursor;
                this.labelNoFounds.SendToBack();
                // Each new search starts ascending with no header marked, and the mode's default
                // column is then marked below.
                this.direction = " ASC ";
                this.ClearSortIndicators();
                // Stays null in manager mode, which filters an in-memory table instead of
                // querying.
                string sql = null;
                // The same data type is passed to the rights filter and to every dataManager query
                // below.
                string dataType = CommonFunctions.mainPortLib.activePortfolioHierarchyPad.dataType;
                DataSet activeDataSet = CommonFunctions.mainPortLib.activeDataSet;
                string groupFilterByUserRights = CommonFunctions.mainPortLib.GetGroupFilterByUserRights(dataType);
                // A rights filter containing 'NOTHING' is discarded, the same as an empty one.
                // Otherwise the leading AND lets it be appended after the date condition of the
                // queries below.
                if ((groupFilterByUserRights.Length > 0) && (groupFilterByUserRights.IndexOf("'NOTHING'") == -1))
                {
                    groupFilterByUserRights = " AND " + groupFilterByUserRights;
                }
                else
                {
                    groupFilterByUserRights = string.Empty;
                }
                // Paired with ResumeLayout(true) in the finally block, so the grid lays out once
                // after rows, text and colours are all set.
                this.fpSpreadSearchResult.SuspendLayout();
                // The grid is emptied before any query, so an exception leaves it blank rather
                // than showing the previous results.
                this.fpSpreadSearchResult.Sheets[0].RowCount = 0;
                // Example: "  O'Neil  & co" is cleaned to "ONeil co". The apostrophe and ampersand
                // are dropped, and each run of spaces is collapsed to one.
                string searchText = this.ClearSearchInput(this.textBoxSearch.Text);
                // Only the plain space splits terms; a tab kept by ClearSearchInput stays inside a
                // term.
                char[] separator = new char[] { ' ' };
                // Terms are matched in lower case and empty pieces are discarded. For example "Abc
                // Def" gives ["abc", "def"].
                string[] words = searchText.ToLower().Split(separator, StringSplitOptions.RemoveEmptyEntries);
                // Because every term is lower case, the later Replace of the case-sensitive
                // placeholder "Key" cannot alter a term such as "key" or "keys".
                StringBuilder findString = new StringBuilder();
                // Builds an OR of substring matches on the placeholder word Key, which each search
                // mode later swaps for its own column. For example "ab cd" gives " Key LIKE '%ab%'
                // OR  Key LIKE '%cd%' ". With no terms findString stays empty and every row
                // matches.
                for (int i = 0; i < words.Length; i++)
                {
                    // Only the term at index 0 is written without the OR prefix.
                    if (i == 0)
                    {
                        if (words[i].Trim().Length > 0)
                        {
                            if (words[i].Trim().Length > 3)
                            {
                                findString.Append(" Key LIKE '%" + words[i].Trim() + "%' ");
                            }
                            else
                            {
                                findString.Append(" Key LIKE '%" + words[i].Trim() + "%' ");
                            }
                        }
                    }
                    else if (words[i].Trim().Length > 0)
                    {
                        if (words[i].Trim().Length > 3)
                        {
                            findString.Append(" OR  Key LIKE '%" + words[i].Trim() + "%' ");
                        }
                        else
                        {
                            findString.Append(" OR  Key LIKE '%" + words[i].Trim() + "%' ");
                        }
                    }
                }
                // Cached results are dropped before querying. If a query throws, Sort finds null
                // and re-sorts nothing instead of showing the previous search.
                this.gr = null;
                this.sbGr = null;
                this.accounts = null;
                // Collects the tab-separated text that is pasted into the grid once all rows are
                // built.
                StringBuilder sb = new StringBuilder();
                int count = 0;
                // Used only in manager mode; looked up by name in the active data set.
                DataTable navigation = activeDataSet.Tables["navigation"];
                DataRow[] navigationRows = null;
                switch (this.comboBoxTypeOfSearch.SelectedIndex)
                {
                    case 0:
                        {
                            if (findString.Length > 0)
                            {
                                // Mode 0 filters the in-memory navigation table with
                                // DataTable.Select rather than querying through dataManager.
                                findString.Replace("Key", " GroupName ");
                            }
                            // With an empty findString, Select returns every row of the navigation
                            // table. The sort expression orders by GroupName, then SubGroupName,
                            // then PortfolioCode.
                            navigationRows = navigation.Select(findString.ToString(), "GroupName ASC, SubGroupName ASC, PortfolioCode ASC");
                            // Only the GroupName column of the returned rows is used below, and
                            // each returned row becomes one grid row.
                            DataRow[] groupRows = CommonFunctions.GroupDisplayRowsByGroup(navigationRows);
                            if (groupRows.Length > 0)
                            {
                                string[] groupNames = null;
                                // Sized before the paste, which fills only existing rows.
                                this.fpSpreadSearchResult.Sheets[0].RowCount = groupRows.Length;
                                // direction was reset to ascending above, so this list starts
                                // ascending, matching the indicator set on column 1.
                                if (this.direction == " ASC ")
                                {
                                    groupNames = groupRows.OrderBy<DataRow, string>((DataRow row) => (string)row["GroupName"]).Select<DataRow, string>((DataRow row) => (string)row["GroupName"]).ToArray<string>();
                                }
                                else
                                {
                                    groupNames = groupRows.OrderByDescending<DataRow, string>((DataRow row) => (string)row["GroupName"]).Select<DataRow, string>((DataRow row) => (string)row["GroupName"]).ToArray<string>();
                                }
                                count = 0;
                                while (count < groupNames.Length)
                                {
                                    // Each row is five tab-separated fields ending in CRLF, one
                                    // per grid column. Column 0 is always blank. SetClipValue
                                    // pastes this text as a block.
                                    sb.AppendFormat("{0}\t{1}\t{2}\t{3}\t{4}\r\n", new object[] { "", groupNames[count], "", "", "" });
                                    count++;
                                }
                            }
                            this.fpSpreadSearchResult.Sheets[0].Columns[0].Visible = true;
                            this.fpSpreadSearchResult.Sheets[0].Columns[1].Visible = true;
                            this.fpSpreadSearchResult.Sheets[0].Columns[2].Visible = false;
                            this.fpSpreadSearchResult.Sheets[0].Columns[3].Visible = false;
                            this.fpSpreadSearchResult.Sheets[0].Columns[4].Visible = false;
                            this.fpSpreadSearchResult.Sheets[0].Columns[1].SortIndicator = SortIndicator.Ascending;
                            break;
                        }
                    case 1:
                        if (findString.Length > 0)
                        {
                            // The parentheses keep the OR terms together once AND is appended.
                            // Without them, AND would bind only to the last term, and earlier
                            // matches would skip the date and rights conditions. Example, spacing
                            // aside: "ab cd" gives "( SubGroupName LIKE '%ab%' OR SubGroupName
                            // LIKE '%cd%' ) AND".
                            findString.Replace("Key", " SubGroupName ").Insert(0, " ( ").Append(" ) ");
                            // The trailing AND joins the term filter to the date condition. It is
                            // only added when terms exist, so an empty search produces "Where  (
                            // DateOfSnapShot ...".
                            findString.Append(" AND ");
                        }
                        // Snapshot dates are compared as yyyy-MM-dd strings, so string order is
                        // date order and future snapshots are excluded. Rows with the literal
                        // 'Model' or 'Manual' bypass the date test. LIMIT caps the rows at
                        // Settings.Default.SqlSelectLimit.
                        sql = "Select SubGroupName, GroupName from SubGroups Where  " + findString.ToString() + "  (  DateOfSnapShot <= '" + DateTime.Today.ToString("yyyy-MM-dd") + "' OR  DateOfSnapShot = 'Model' OR DateOfSnapShot = 'Manual' ) " + groupFilterByUserRights + " GROUP BY GroupName, SubGroupName  LIMIT " + Settings.Default.SqlSelectLimit.ToString() + " ";
                        // The result is cached in sbGr so Sort can reorder it without another
                        // query.
                        this.sbGr = CommonFunctions.mainPortLib.dataManager.GetElements(dataType, sql, null);
                        // A null result or one without columns is treated as no match, and the
                        // grid stays empty.
                        if ((this.sbGr != null) && (this.sbGr.Columns.Count > 0))
                        {
                            // RowCount must be sized before the paste, because the paste only
                            // fills rows that exist.
                            this.fpSpreadSearchResult.Sheets[0].RowCount = this.sbGr.Rows.Count;
                            // An empty filter returns all rows, sorted by the expression.
                            DataRow[] clientRows = this.sbGr.Select("", "SubGroupName " + this.direction);
                            count = 0;
                            while (count < clientRows.Length)
                            {
                                // Manager goes to column 1 and client to column 2; the Account and
                                // As Of fields are left empty.
                                sb.AppendFormat("{0}\t{1}\t{2}\t{3}\t{4}\r\n", new object[] { "", (string)clientRows[count]["GroupName"], (string)clientRows[count]["SubGroupName"], "", "" });
                                count++;
                            }
                        }
                        this.fpSpreadSearchResult.Sheets[0].Columns[0].Visible = true;
                        this.fpSpreadSearchResult.Sheets[0].Columns[1].Visible = true;
                        this.fpSpreadSearchResult.Sheets[0].Columns[2].Visible = true;
                        this.fpSpreadSearchResult.Sheets[0].Columns[3].Visible = false;
                        this.fpSpreadSearchResult.Sheets[0].Columns[4].Visible = false;
                        // Marks the Client header ascending to match the SubGroupName ASC order
                        // just pasted.
                        this.fpSpreadSearchResult.Sheets[0].Columns[2].SortIndicator = SortIndicator.Ascending;
                        break;

                    case 2:
                        if (findString.Length > 0)
                        {
                            findString.Replace("Key", " PortfolioCode ").Insert(0, " ( ").Append(" ) ");
                            findString.Append(" AND ");
                        }
                        // The same filter shape as the client search, grouped by PortfolioCode so
                        // each account appears once.
                        sql = "Select Distinct DateOfSnapShot, GroupName,SubGroupName,PortfolioCode from MembershipOfPotfolio Where  " + findString.ToString() + " (  DateOfSnapShot <= '" + DateTime.Today.ToString("yyyy-MM-dd") + "'  OR  DateOfSnapShot = 'Model' OR DateOfSnapShot = 'Manual' ) " + groupFilterByUserRights + " GROUP BY PortfolioCode  LIMIT " + Settings.Default.SqlSelectLimit.ToString() + " ";
                        // Unlike the client query, the active data set's MembershipOfPotfolio
                        // table is passed as the third argument.
                        this.accounts = CommonFunctions.mainPortLib.dataManager.GetElements(dataType, sql, activeDataSet.Tables["MembershipOfPotfolio"]);
                        if ((this.accounts != null) && (this.accounts.Columns.Count > 0))
                        {
                            this.fpSpreadSearchResult.Sheets[0].RowCount = this.accounts.Rows.Count;
                            // Initial order is by PortfolioCode, matching the ascending indicator
                            // set on the Account header below.
                            DataRow[] accountRows = this.accounts.Select("", "PortfolioCode " + this.direction);
                            count = 0;
                            while (count < accountRows.Length)
                            {
                                // Fills all four data columns. The DateOfSnapShot text appears in
                                // the As Of column and is read back as a string by the Set click.
                                sb.AppendFormat("{0}\t{1}\t{2}\t{3}\t{4}\r\n", new object[] { "", (string)accountRows[count]["GroupName"], (string)accountRows[count]["SubGroupName"], (string)accountRows[count]["PortfolioCode"], (string)accountRows[count]["DateOfSnapShot"] });
                                count++;
                            }
                        }
                        // Account mode shows every column, including the snapshot date.
                        count = 0;
                        // Loops over every column, which has the same effect as setting the five
                        // columns one by one.
                        while (count < this.fpSpreadSearchResult.Sheets[0].Columns.Count)
                        {
                            this.fpSpreadSearchResult.Sheets[0].Columns[count].Visible = true;
                            count++;
                        }
                        this.fpSpreadSearchResult.Sheets[0].Columns[3].SortIndicator = SortIndicator.Ascending;
                        break;
                }
                // With no text built, the row loop is skipped and the grid keeps whatever RowCount
                // was set above.
                if (sb.Length > 0)
                {
                    this.fpSpreadSearchResult.Sheets[0].SetClipValue(0, -1, this.fpSpreadSearchResult.Sheets[0].RowCount, 5, sb.ToString());
                    // Row colours alternate starting from AliceBlue. Rows 0, 2, 4 get AliceBlue
                    // and rows 1, 3, 5 get (0xE0, 0xE9, 0xF3). The toggle compares against firstColor,
                    // which never changes.
                    System.Drawing.Color currentColor = System.Drawing.Color.AliceBlue;
                    System.Drawing.Color firstColor = System.Drawing.Color.AliceBlue;
                    System.Drawing.Color secondColor = System.Drawing.Color.FromArgb(0xe0, 0xe9, 0xf3);
                    // Iterates over RowCount, which equals the number of pasted rows because both
                    // come from the same result.
                    for (count = 0; count < this.fpSpreadSearchResult.Sheets[0].RowCount; count++)
                    {
                        this.fpSpreadSearchResult.Sheets[0].Rows[count].BackColor = currentColor;
                        this.fpSpreadSearchResult.Sheets[0].Rows[count].ForeColor = System.Drawing.Color.Black;
                        if (currentColor.Equals(firstColor))
                        {
                            currentColor = secondColor;
                        }
                        else
                        {
                            currentColor = firstColor;
                        }
                    }
                }
            }
            finally
            {
                // Runs even when a query throws, so the grid is not left with its layout
                // suspended.
                this.fpSpreadSearchResult.ResumeLayout(true);
                this.fpSpreadSearchResult.Sheets[0].OperationMode = OperationMode.SingleSelect;
                // A new selection model replaces the old one on each search, so no earlier row
                // choice carries over.
                DefaultSheetSelectionModel model = new DefaultSheetSelectionModel();
                this.fpSpreadSearchResult.ActiveSheet.Models.Selection = model;
                // Preselects the first row, so Set has a row to read without any user click.
                model.AddSelection(0, 1, 1, this.fpSpreadSearchResult.ActiveSheet.ColumnCount);
                this.fpSpreadSearchResult.Select();
                this.Cursor = Cursors.Default;
            }
            // The label is raised over the grid only when nothing was found. Set is enabled only
            // when at least one row exists.
            if (this.fpSpreadSearchResult.Sheets[0].RowCount == 0)
            {
                this.labelNoFounds.BringToFront();
                this.toolStripButtonSet.Enabled = false;
            }
            else
            {
                this.toolStripButtonSet.Enabled = true;
            }
        }

        /// <summary>
        /// Every edit to the search text reruns the whole search.
        /// </summary>
        private void textBoxSearch_TextChanged(object sender, EventArgs e)
        {
            this.buttonFind.Enabled = true;
            this.labelNoFounds.SendToBack();
            if (this.buttonFind.Enabled)
            {
                this.FindIt();
                // Each keystroke therefore runs a full search, including a dataManager query in
                // client and account modes, and focus is taken back from the grid so typing can
                // continue.
                this.textBoxSearch.Focus();
            }
            else
            {
                this.InitSearch();
            }
        }

        /// <summary>
        /// Keeps letters, digits, hyphens and whitespace, collapses runs of spaces, and never emits
        /// a leading space. A trailing space can remain ("ab " stays "ab "), which the split in
        /// FindIt discards. Tabs and other non-space whitespace pass through unchanged because only
        /// ' ' is collapsed.
        /// </summary>
        public string ClearSearchInput(string input)
        {
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < input.Length; i++)
            {
                // Only letters, digits, hyphens and whitespace survive. Quotes, percent signs and
                // underscores are dropped, so a term cannot end the quoted LIKE literal or add
                // wildcards. A null input throws here.
                if ((char.IsWhiteSpace(input[i]) || char.IsLetter(input[i])) || (char.IsDigit(input[i]) || (input[i] == '-')))
                {
                    // A space is kept only when it follows a non-space character already written,
                    // so "a   b" becomes "a b".
                    if (input[i] != ' ')
                    {
                        builder.Append(input[i]);
                    }
                    else if ((input[i] == ' ') && (builder.Length > 0) && (builder[builder.Length - 1] != ' '))
                    {
                        builder.Append(input[i]);
                    }
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// Clears every column, including column 0; the caller then sets the one indicator it
        /// needs.
        /// </summary>
        private void ClearSortIndicators()
        {
            for (int i = 0; i < this.fpSpreadSearchResult.Sheets[0].Columns.Count; i++)
            {
                this.fpSpreadSearchResult.Sheets[0].Columns[i].SortIndicator = SortIndicator.None;
            }
        }

        /// <summary>
        /// Sorting rewrites the grid from the cached tables and does not rerun the search.
        /// </summary>
        private void fpSpreadSearchResult_CellClick(object sender, CellClickEventArgs e)
        {
            // Only column header clicks sort. Clicks on data cells and the row header are ignored.
            if (e.ColumnHeader && !e.RowHeader)
            {
                int column = e.Column;
                int row = e.Row;
                // The loop starts at 1, so the blank column 0 never gets an indicator, and
                // clicking it sorts nothing.
                for (int i = 1; i < this.fpSpreadSearchResult.Sheets[0].Columns.Count; i++)
                {
                    // Every other data column loses its indicator, so at most one header shows a
                    // sort arrow.
                    if (i != column)
                    {
                        this.fpSpreadSearchResult.Sheets[0].Columns[i].SortIndicator = SortIndicator.None;
                    }
                    else
                    {
                        // Clicks cycle None to ascending, ascending to descending, and descending
                        // back to ascending. The direction string is kept in step with the
                        // indicator.
                        if (this.fpSpreadSearchResult.Sheets[0].Columns[column].SortIndicator == SortIndicator.None)
                        {
                            this.fpSpreadSearchResult.Sheets[0].Columns[column].SortIndicator = SortIndicator.Ascending;
                            this.direction = " ASC ";
                        }
                        else if (this.fpSpreadSearchResult.Sheets[0].Columns[column].SortIndicator == SortIndicator.Ascending)
                        {
                            this.fpSpreadSearchResult.Sheets[0].Columns[column].SortIndicator = SortIndicator.Descending;
                            this.direction = " DESC ";
                        }
                        else
                        {
                            this.direction = " ASC ";
                            this.fpSpreadSearchResult.Sheets[0].Columns[column].SortIndicator = SortIndicator.Ascending;
                        }
                        // Called only for the clicked column, after direction has been updated to
                        // match its new indicator.
                        this.Sort(column);
                    }
                }
            }
        }

        /// <summary>
        /// Re-sorts the rows cached by the last FindIt without querying again, using the direction
        /// set by the header click.
        /// </summary>
        private void Sort(int col)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                int count = 0;
                // Each case reapplies the same column visibility as InitSearch for its mode.
                switch (this.comboBoxTypeOfSearch.SelectedIndex)
                {
                    case 0:
                        if (this.gr != null)
                        {
                            DataRow[] groupRows = this.gr.Select("", " GroupName " + this.direction);
                            for (count = 0; count < groupRows.Length; count++)
                            {
                                sb.AppendFormat("{0}\t{1}\t{2}\t{3}\t{4}\r\n", new object[] { "", (string)groupRows[count]["GroupName"], "", "", "" });
                            }
                        }
                        this.fpSpreadSearchResult.Sheets[0].Columns[0].Visible = true;
                        this.fpSpreadSearchResult.Sheets[0].Columns[1].Visible = true;
                        this.fpSpreadSearchResult.Sheets[0].Columns[2].Visible = false;
                        this.fpSpreadSearchResult.Sheets[0].Columns[3].Visible = false;
                        this.fpSpreadSearchResult.Sheets[0].Columns[4].Visible = false;
                        break;

                    case 1:
                        if (this.sbGr != null)
                        {
                            // Resized from the cache before the paste, as in FindIt.
                            this.fpSpreadSearchResult.Sheets[0].RowCount = this.sbGr.Rows.Count;
                            DataRow[] clientRows = null;
                            // In client mode, column 2 sorts by client and any other column sorts
                            // by manager.
                            if (col == 2)
                            {
                                clientRows = this.sbGr.Select("", "SubGroupName " + this.direction);
                            }
                            else
                            {
                                clientRows = this.sbGr.Select("", "GroupName " + this.direction);
                            }
                            for (count = 0; count < clientRows.Length; count++)
                            {
                                sb.AppendFormat("{0}\t{1}\t{2}\t{3}\t{4}\r\n", new object[] { "", (string)clientRows[count]["GroupName"], (string)clientRows[count]["SubGroupName"], "", "" });
                            }
                        }
                        this.fpSpreadSearchResult.Sheets[0].Columns[0].Visible = true;
                        this.fpSpreadSearchResult.Sheets[0].Columns[1].Visible = true;
                        this.fpSpreadSearchResult.Sheets[0].Columns[2].Visible = true;
                        this.fpSpreadSearchResult.Sheets[0].Columns[3].Visible = false;
                        this.fpSpreadSearchResult.Sheets[0].Columns[4].Visible = false;
                        break;

                    case 2:
                        if (this.accounts != null)
                        {
                            // RowCount is reset to the cached row count before the paste, for the
                            // same reason as in FindIt.
                            this.fpSpreadSearchResult.Sheets[0].RowCount = this.accounts.Rows.Count;
                            DataRow[] accountRows = null;
                            // In account mode, columns 1 to 3 sort by manager, client and account,
                            // and any other column sorts by snapshot date.
                            if (col == 1)
                            {
                                accountRows = this.accounts.Select("", "GroupName " + this.direction);
                            }
                            else if (col == 2)
                            {
                                accountRows = this.accounts.Select("", "SubGroupName " + this.direction);
                            }
                            else if (col == 3)
                            {
                                accountRows = this.accounts.Select("", "PortfolioCode " + this.direction);
                            }
                            else
                            {
                                // Reached for column 4 (As Of). Dates stored as yyyy-MM-dd strings
                                // sort in date order as text.
                                accountRows = this.accounts.Select("", "DateOfSnapShot " + this.direction);
                            }
                            for (count = 0; count < accountRows.Length; count++)
                            {
                                sb.AppendFormat("{0}\t{1}\t{2}\t{3}\t{4}\r\n", new object[] { "", (string)accountRows[count]["GroupName"], (string)accountRows[count]["SubGroupName"], (string)accountRows[count]["PortfolioCode"], (string)accountRows[count]["DateOfSnapShot"] });
                            }
                        }
                        for (count = 0; count < this.fpSpreadSearchResult.Sheets[0].Columns.Count; count++)
                        {
                            this.fpSpreadSearchResult.Sheets[0].Columns[count].Visible = true;
                        }
                        break;
                }
                // When no cached table exists for the mode, sb stays empty and the grid keeps its
                // rows in their current order; only the header indicator changes.
                if (sb.Length > 0)
                {
                    this.fpSpreadSearchResult.Sheets[0].SetClipValue(0, -1, this.fpSpreadSearchResult.Sheets[0].RowCount, 5, sb.ToString());
                    System.Drawing.Color currentColor = System.Drawing.Color.AliceBlue;
                    System.Drawing.Color firstColor = System.Drawing.Color.AliceBlue;
                    System.Drawing.Color secondColor = System.Drawing.Color.FromArgb(0xe0, 0xe9, 0xf3);
                    for (count = 0; count < this.fpSpreadSearchResult.Sheets[0].RowCount; count++)
                    {
                        this.fpSpreadSearchResult.Sheets[0].Rows[count].BackColor = currentColor;
                        this.fpSpreadSearchResult.Sheets[0].Rows[count].ForeColor = System.Drawing.Color.Black;
                        if (currentColor.Equals(firstColor))
                        {
                            currentColor = secondColor;
                        }
                        else
                        {
                            currentColor = firstColor;
                        }
                    }
                }
            }
            finally
            {
                this.fpSpreadSearchResult.ResumeLayout(true);
                this.fpSpreadSearchResult.Sheets[0].OperationMode = OperationMode.SingleSelect;
                // Reselects the first row after the reorder, so the Set click reads the new top
                // row rather than a row picked before sorting.
                DefaultSheetSelectionModel model = new DefaultSheetSelectionModel();
                this.fpSpreadSearchResult.ActiveSheet.Models.Selection = model;
                model.AddSelection(0, 1, 1, this.fpSpreadSearchResult.ActiveSheet.ColumnCount);
                this.fpSpreadSearchResult.Select();
            }
        }

        /// <summary>
        /// Reads the chosen values straight from the grid cells, so what is returned is exactly the
        /// text shown in that row.
        /// </summary>
        private void toolStripButtonSet_Click(object sender, EventArgs e)
        {
            // All outputs are cleared first, so fields outside the current mode return null to the
            // caller.
            this.group = null;
            this.subGroup = null;
            this.account = null;
            this.dateOfSnapShot = null;
            // The sheet uses single row selection, so the first range is the chosen row.
            CellRange[] selections = this.fpSpreadSearchResult.ActiveSheet.GetSelections();
            // Without a selection the dialog stays open and no output is set.
            if ((selections != null) && (selections.Length != 0))
            {
                switch (this.comboBoxTypeOfSearch.SelectedIndex)
                {
                    case 0:
                        // Values are read back from the grid cells of the first selected row, not
                        // from the cached tables. They rely on the column order used when pasting.
                        this.group = (string) this.fpSpreadSearchResult.Sheets[0].Cells[selections[0].Row, 1].Value;
                        break;

                    case 1:
                        this.group = (string) this.fpSpreadSearchResult.Sheets[0].Cells[selections[0].Row, 1].Value;
                        this.subGroup = (string) this.fpSpreadSearchResult.Sheets[0].Cells[selections[0].Row, 2].Value;
                        break;

                    case 2:
                        this.group = (string) this.fpSpreadSearchResult.Sheets[0].Cells[selections[0].Row, 1].Value;
                        this.subGroup = (string) this.fpSpreadSearchResult.Sheets[0].Cells[selections[0].Row, 2].Value;
                        this.account = (string) this.fpSpreadSearchResult.Sheets[0].Cells[selections[0].Row, 3].Value;
                        this.dateOfSnapShot = (string) this.fpSpreadSearchResult.Sheets[0].Cells[selections[0].Row, 4].Value;
                        break;
                }
                // Setting DialogResult before Close makes a ShowDialog caller receive OK, after
                // which it can read the public fields.
                base.DialogResult = DialogResult.OK;
                base.Close();
            }
        }

        /// <summary>
        /// Leaves the output fields untouched, so they keep whatever they held before.
        /// </summary>
        private void toolStripButtonClose_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        private void SearchResult_Shown(object sender, EventArgs e)
        {
        }

        private void SearchResult_Activated(object sender, EventArgs e)
        {
            // Runs the initial search only on the first activation, so switching back to this
            // window later does not reset the results.
            if (!this.firstActivated)
            {
                try
                {
                    // Paints the form first, so it is drawn before the search runs.
                    base.Refresh();
                    this.Cursor = Cursors.WaitCursor;
                    // The flag is set before FindIt, so a failed first search is not retried on
                    // the next activation.
                    this.firstActivated = true;
                    this.FindIt();
                    this.textBoxSearch.Focus();
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                    // The main window's cursor is reset as well, because the caller may have left
                    // it busy while opening this dialog.
                    CommonFunctions.mainPortLib.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Standard designer pattern: the components container is disposed only on an explicit
        /// Dispose call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. A toolbar at the top holds Set, a hidden Check All and Close. A
        /// result panel holds the grid, docked to fill it, and the no-match label. A bottom panel
        /// holds the mode combo box, the search box, and the Find and Clear buttons. It also wires
        /// every event handler used above, starts both Set and Find disabled, and gives the sheet
        /// five columns, zero rows, single row selection and a hidden row header.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SearchResult));
            NamedStyle style = new NamedStyle("Excel-0-15", "DataAreaDefault");
            GeneralCellType cellType = new GeneralCellType();
            NamedStyle style2 = new NamedStyle("Excel-0-16");
            GeneralCellType type2 = new GeneralCellType();
            NamedStyle style3 = new NamedStyle("Excel-0-17");
            GeneralCellType type3 = new GeneralCellType();
            NamedStyle style4 = new NamedStyle("Excel-0-18");
            GeneralCellType type4 = new GeneralCellType();
            NamedStyle style5 = new NamedStyle("Excel-0-19");
            GeneralCellType type5 = new GeneralCellType();
            NamedStyle style6 = new NamedStyle("Excel-0-20");
            GeneralCellType type6 = new GeneralCellType();
            NamedStyle style7 = new NamedStyle("Excel-0-21");
            GeneralCellType type7 = new GeneralCellType();
            NamedStyle style8 = new NamedStyle("Excel-0-22");
            GeneralCellType type8 = new GeneralCellType();
            NamedStyle style9 = new NamedStyle("Excel-0-23");
            GeneralCellType type9 = new GeneralCellType();
            NamedStyle style10 = new NamedStyle("Excel-0-24");
            GeneralCellType type10 = new GeneralCellType();
            NamedStyle style11 = new NamedStyle("Excel-0-25");
            GeneralCellType type11 = new GeneralCellType();
            NamedStyle style12 = new NamedStyle("Excel-0-26");
            GeneralCellType type12 = new GeneralCellType();
            NamedStyle style13 = new NamedStyle("Excel-0-27");
            GeneralCellType type13 = new GeneralCellType();
            NamedStyle style14 = new NamedStyle("Excel-0-28");
            TextCellType type14 = new TextCellType();
            NamedStyle style15 = new NamedStyle("Excel-0-15-Sheet1");
            GeneralCellType type15 = new GeneralCellType();
            TextCellType type16 = new TextCellType();
            TextCellType type17 = new TextCellType();
            TextCellType type18 = new TextCellType();
            TextCellType type19 = new TextCellType();
            this.toolStrip1 = new ToolStrip();
            this.toolStripButtonSet = new ToolStripButton();
            this.toolStripButtonSelectAll = new ToolStripButton();
            this.toolStripButtonClose = new ToolStripButton();
            this.panelResultPad = new Panel();
            this.labelNoFounds = new Label();
            this.fpSpreadSearchResult = new FpSpread();
            this.fpSpreadSearchResult_Sheet1 = new SheetView();
            this.panelManagePad = new Panel();
            this.groupBox1 = new GroupBox();
            this.buttonClearSearch = new Button();
            this.textBoxSearch = new UserBox();
            this.comboBoxTypeOfSearch = new ComboBox();
            this.buttonFind = new Button();
            this.dataSet = new DataSet();
            this.dataSort = new DataTable();
            this.dataColumn1 = new DataColumn();
            this.dataColumn2 = new DataColumn();
            this.dataColumn3 = new DataColumn();
            this.toolStrip1.SuspendLayout();
            this.panelResultPad.SuspendLayout();
            this.fpSpreadSearchResult.BeginInit();
            this.fpSpreadSearchResult_Sheet1.BeginInit();
            this.panelManagePad.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.dataSet.BeginInit();
            this.dataSort.BeginInit();
            base.SuspendLayout();
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(0xdf, 0xe8, 0xf2);
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(0x20, 0x20);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripButtonSet, this.toolStripButtonSelectAll, this.toolStripButtonClose });
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(0x331, 0x36);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStripButtonSet.Enabled = false;
            this.toolStripButtonSet.Image = (System.Drawing.Image) resources.GetObject("toolStripButtonSet.Image");
            this.toolStripButtonSet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSet.Name = "toolStripButtonSet";
            this.toolStripButtonSet.Size = new System.Drawing.Size(0x33, 0x33);
            this.toolStripButtonSet.Text = "    Set    ";
            this.toolStripButtonSet.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButtonSet.ToolTipText = "Set Account As Banchmark";
            this.toolStripButtonSet.Click += new EventHandler(this.toolStripButtonSet_Click);
            this.toolStripButtonSelectAll.Image = (System.Drawing.Image) resources.GetObject("toolStripButtonSelectAll.Image");
            this.toolStripButtonSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSelectAll.Name = "toolStripButtonSelectAll";
            this.toolStripButtonSelectAll.Size = new System.Drawing.Size(0x3d, 0x33);
            this.toolStripButtonSelectAll.Text = "Check All";
            this.toolStripButtonSelectAll.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButtonSelectAll.ToolTipText = "Select All Portfolios In Current Snapshot";
            this.toolStripButtonSelectAll.Visible = false;
            this.toolStripButtonClose.Image = (System.Drawing.Image) resources.GetObject("toolStripButtonClose.Image");
            this.toolStripButtonClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonClose.Name = "toolStripButtonClose";
            this.toolStripButtonClose.Size = new System.Drawing.Size(0x28, 0x33);
            this.toolStripButtonClose.Text = "Close";
            this.toolStripButtonClose.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButtonClose.Click += new EventHandler(this.toolStripButtonClose_Click);
            this.panelResultPad.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
            this.panelResultPad.BackColor = System.Drawing.Color.FromArgb(0xdf, 0xe8, 0xf2);
            this.panelResultPad.Controls.Add(this.labelNoFounds);
            this.panelResultPad.Controls.Add(this.fpSpreadSearchResult);
            this.panelResultPad.Location = new System.Drawing.Point(0, 0x36);
            this.panelResultPad.Name = "panelResultPad";
            this.panelResultPad.Size = new System.Drawing.Size(0x331, 360);
            this.panelResultPad.TabIndex = 3;
            this.labelNoFounds.BackColor = System.Drawing.Color.LightSteelBlue;
            this.labelNoFounds.BorderStyle = BorderStyle.FixedSingle;
            this.labelNoFounds.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.labelNoFounds.ForeColor = System.Drawing.Color.Maroon;
            this.labelNoFounds.Location = new System.Drawing.Point(0x128, 0x8d);
            this.labelNoFounds.Name = "labelNoFounds";
            this.labelNoFounds.Size = new System.Drawing.Size(0xe1, 0x2b);
            this.labelNoFounds.TabIndex = 0x16;
            this.labelNoFounds.Text = "No matches found.";
            this.labelNoFounds.TextAlign = ContentAlignment.MiddleCenter;
            this.fpSpreadSearchResult.AccessibleDescription = "fpSpreadSearchResult, Sheet1, Row 0, Column 0, ";
            this.fpSpreadSearchResult.AllowCellOverflow = true;
            this.fpSpreadSearchResult.AllowUserFormulas = true;
            this.fpSpreadSearchResult.AllowUserZoom = false;
            this.fpSpreadSearchResult.BackColor = System.Drawing.Color.FromArgb(0xdf, 0xe8, 0xf2);
            this.fpSpreadSearchResult.BorderCollapse = FarPoint.Win.Spread.BorderCollapse.Default;
            this.fpSpreadSearchResult.BorderStyle = BorderStyle.None;
            this.fpSpreadSearchResult.Dock = DockStyle.Fill;
            this.fpSpreadSearchResult.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
            this.fpSpreadSearchResult.Location = new System.Drawing.Point(0, 0);
            this.fpSpreadSearchResult.Name = "fpSpreadSearchResult";
            style.CellType = cellType;
            style.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            style.Locked = false;
            style.NoteIndicatorColor = System.Drawing.Color.Red;
            style.Parent = "DataAreaDefault";
            style.Renderer = cellType;
            style.VerticalAlignment = CellVerticalAlignment.Top;
            type2.FormatString = "#,##0.00;(#,##0.00);-  ";
            type2.NumberFormat = new CultureInfo("en-US", false).NumberFormat.Clone() as NumberFormatInfo;
            type2.NumberFormat.CurrencyDecimalDigits = 2;
            type2.NumberFormat.CurrencyDecimalSeparator = ".";
            type2.NumberFormat.CurrencyGroupSeparator = ",";
            int[] numArray = new int[1];
            numArray[0] = 3;
            type2.NumberFormat.CurrencyGroupSizes = numArray;
            type2.NumberFormat.CurrencyNegativePattern = 0;
            type2.NumberFormat.CurrencyPositivePattern = 0;
            type2.NumberFormat.CurrencySymbol = "$";
            type2.NumberFormat.DigitSubstitution = DigitShapes.None;
            type2.NumberFormat.NaNSymbol = "NaN";
            string[] textArray1 = new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
            type2.NumberFormat.NativeDigits = textArray1;
            type2.NumberFormat.NegativeInfinitySymbol = "-Infinity";
            type2.NumberFormat.NegativeSign = "-";
            type2.NumberFormat.NumberDecimalDigits = 2;
            type2.NumberFormat.NumberDecimalSeparator = ".";
            type2.NumberFormat.NumberGroupSeparator = ",";
            numArray = new int[1];
            numArray[0] = 3;
            type2.NumberFormat.NumberGroupSizes = numArray;
            type2.NumberFormat.NumberNegativePattern = 1;
            type2.NumberFormat.PercentDecimalDigits = 2;
            type2.NumberFormat.PercentDecimalSeparator = ".";
            type2.NumberFormat.PercentGroupSeparator = ",";
            numArray = new int[1];
            numArray[0] = 3;
            type2.NumberFormat.PercentGroupSizes = numArray;
            type2.NumberFormat.PercentNegativePattern = 0;
            type2.NumberFormat.PercentPositivePattern = 0;
            type2.NumberFormat.PercentSymbol = "%";
            type2.NumberFormat.PerMilleSymbol = "‰";
            type2.NumberFormat.PositiveInfinitySymbol = "Infinity";
            type2.NumberFormat.PositiveSign = "+";
            style2.CellType = type2;
            style2.Locked = false;
            style2.NoteIndicatorColor = System.Drawing.Color.Red;
            style2.Renderer = type2;
            style2.VerticalAlignment = CellVerticalAlignment.Bottom;
            type3.FormatString = "#,##0;(#,##0);-";
            type3.NumberFormat = new CultureInfo("en-US", false).NumberFormat.Clone() as NumberFormatInfo;
            type3.NumberFormat.CurrencyDecimalDigits = 2;
            type3.NumberFormat.CurrencyDecimalSeparator = ".";
            type3.NumberFormat.CurrencyGroupSeparator = ",";
            numArray = new int[1];
            numArray[0] = 3;
            type3.NumberFormat.CurrencyGroupSizes = numArray;
            type3.NumberFormat.CurrencyNegativePattern = 0;
            type3.NumberFormat.CurrencyPositivePattern = 0;
            type3.NumberFormat.CurrencySymbol = "$";
            type3.NumberFormat.DigitSubstitution = DigitShapes.None;
            type3.NumberFormat.NaNSymbol = "NaN";
            textArray1 = new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
            type3.NumberFormat.NativeDigits = textArray1;
            type3.NumberFormat.NegativeInfinitySymbol = "-Infinity";
            type3.NumberFormat.NegativeSign = "-";
            type3.NumberFormat.NumberDecimalDigits = 2;
            type3.NumberFormat.NumberDecimalSeparator = ".";
            type3.NumberFormat.NumberGroupSeparator = ",";
            numArray = new int[1];
            numArray[0] = 3;
            type3.NumberFormat.NumberGroupSizes = numArray;
            type3.NumberFormat.NumberNegativePattern = 1;
            type3.NumberFormat.PercentDecimalDigits = 2;
            type3.NumberFormat.PercentDecimalSeparator = ".";
            type3.NumberFormat.PercentGroupSeparator = ",";
            numArray = new int[1];
            numArray[0] = 3;
            type3.NumberFormat.PercentGroupSizes = numArray;
            type3.NumberFormat.PercentNegativePattern = 0;
            type3.NumberFormat.PercentPositivePattern = 0;
            type3.NumberFormat.PercentSymbol = "%";
            type3.NumberFormat.PerMilleSymbol = "‰";
            type3.NumberFormat.PositiveInfinitySymbol = "Infinity";
            type3.NumberFormat.PositiveSign = "+";
            style3.CellType = type3;
            style3.Locked = false;
            style3.NoteIndicatorColor = System.Drawing.Color.Red;
            style3.Renderer = type3;
            style3.VerticalAlignment = CellVerticalAlignment.Bottom;
            type4.FormatString = "$ #,##0.00;$ (#,##0.00);$ -";
            type4.NumberFormat = new CultureInfo("en-US", false).NumberFormat.Clone() as NumberFormatInfo;
            type4.NumberFormat.CurrencyDecimalDigits = 2;
            type4.NumberFormat.CurrencyDecimalSeparator = ".";
            type4.NumberFormat.CurrencyGroupSeparator = ",";
            numArray = new int[1];
            numArray[0] = 3;
            type4.NumberFormat.CurrencyGroupSizes = numArray;
            type4.NumberFormat.CurrencyNegativePattern = 0;
            type4.NumberFormat.CurrencyPositivePattern = 0;
            type4.NumberFormat.CurrencySymbol = "$";
            type4.NumberFormat.DigitSubstitution = DigitShapes.None;
            type4.NumberFormat.NaNSymbol = "NaN";
            textArray1 = new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
            type4.NumberFormat.NativeDigits = textArray1;
            type4.NumberFormat.NegativeInfinitySymbol = "-Infinity";
            type4.NumberFormat.NegativeSign = "-";
            type4.NumberFormat.NumberDecimalDigits = 2;
            type4.NumberFormat.NumberDecimalSeparator = ".";
            type4.NumberFormat.NumberGroupSeparator = ",";
            numArray = new int[1];
            numArray[0] = 3;
            type4.NumberFormat.NumberGroupSizes = numArray;
            type4.NumberFormat.NumberNegativePattern = 1;
            type4.NumberFormat.PercentDecimalDigits = 2;
            type4.NumberFormat.PercentDecimalSeparator = ".";
            type4.NumberFormat.PercentGroupSeparator = ",";
            numArray = new int[1];
            numArray[0] = 3;
            type4.NumberFormat.PercentGroupSizes = numArray;
            type4.NumberFormat.PercentNegativePattern = 0;
            type4.NumberFormat.PercentPositivePattern = 0;
            type4.NumberFormat.PercentSymbol = "%";
            type4.NumberFormat.PerMilleSymbol = "‰";
            type4.NumberFormat.PositiveInfinitySymbol = "Infinity";
            type4.NumberFormat.PositiveSign = "+";
            style4.CellType = type4;
            style4.Locked = false;
            style4.NoteIndicatorColor = System.Drawing.Color.Red;
            style4.Renderer = type4;
            style4.VerticalAlignment = CellVerticalAlignment.Bottom;
            type5.FormatString = "$ #,##0;$ (#,##0);$ -";
            type5.NumberFormat = new CultureInfo("en-US", false).NumberFormat.Clone() as NumberFormatInfo;
            type5.NumberFormat.CurrencyDecimalDigits = 2;
            type5.NumberFormat.CurrencyDecimalSeparator = ".";
            type5.NumberFormat.CurrencyGroupSeparator = ",";
            numArray = new int[1];
            numArray[0] = 3;
            type5.NumberFormat.CurrencyGroupSizes = numArray;
            type5.NumberFormat.CurrencyNegativePattern = 0;
            type5.NumberFormat.CurrencyPositivePattern = 0;
            type5.NumberFormat.CurrencySymbol = "$";
            type5.NumberFormat.DigitSubstitution = DigitShapes.None;
            type5.NumberFormat.NaNSymbol = "NaN";
            textArray1 = new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
            type5.NumberFormat.NativeDigits = textArray1;
            type5.NumberFormat.NegativeInfinitySymbol = "-Infinity";
            type5.NumberFormat.NegativeSign = "-";
            type5.NumberFormat.NumberDecimalDigits = 2;
            type5.NumberFormat.NumberDecimalSeparator = ".";
            type5.NumberFormat.NumberGroupSeparator = ",";
            numArray = new int[1];
            numArray[0] = 3;
            type5.NumberFormat.NumberGroupSizes = numArray;
            type5.NumberFormat.NumberNegativePattern = 1;
            type5.NumberFormat.PercentDecimalDigits = 2;
            type5.NumberFormat.PercentDecimalSeparator = ".";
            type5.NumberFormat.PercentGroupSeparator = ",";
            numArray = new int[1];
            numArray[0] = 3;
            type5.NumberFormat.PercentGroupSizes = numArray;
            type5.NumberFormat.PercentNegativePattern = 0;
            type5.NumberFormat.PercentPositivePattern = 0;
            type5.NumberFormat.PercentSymbol = "%";
            type5.NumberFormat.PerMilleSymbol = "‰";
            type5.NumberFormat.PositiveInfinitySymbol = "Infinity";
            type5.NumberFormat.PositiveSign = "+";
            style5.CellType = type5;
            style5.Locked = false;
            style5.NoteIndicatorColor = System.Drawing.Color.Red;
            style5.Renderer = type5;
            style5.VerticalAlignment = CellVerticalAlignment.Bottom;
            type6.FormatString = "0%";
            type6.NumberFormat = new CultureInfo("en-US", false).NumberFormat.Clone() as NumberFormatInfo;
            type6.NumberFormat.PercentDecimalDigits = 0;
            style6.CellType = type6;
            style6.Locked = false;
            style6.NoteIndicatorColor = System.Drawing.Color.Red;
            style6.Renderer = type6;
            style6.VerticalAlignment = CellVerticalAlignment.Bottom;
            style7.CellType = type7;
            style7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            style7.Locked = false;
            style7.NoteIndicatorColor = System.Drawing.Color.Red;
            style7.Renderer = type7;
            style7.VerticalAlignment = CellVerticalAlignment.Top;
            style8.BackColor = System.Drawing.Color.FromArgb(0, 0x33, 0x66);
            style8.CellType = type8;
            style8.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold);
            style8.ForeColor = System.Drawing.Color.FromArgb(0xff, 0xff, 0);
            style8.HorizontalAlignment = CellHorizontalAlignment.Center;
            style8.Locked = true;
            style8.NoteIndicatorColor = System.Drawing.Color.Red;
            style8.Renderer = type8;
            style8.VerticalAlignment = CellVerticalAlignment.Center;
            style9.BackColor = System.Drawing.Color.FromArgb(0, 0x33, 0x66);
            style9.CellType = type9;
            style9.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold);
            style9.ForeColor = System.Drawing.Color.FromArgb(0xff, 0xff, 0);
            style9.HorizontalAlignment = CellHorizontalAlignment.Center;
            style9.Locked = false;
            style9.NoteIndicatorColor = System.Drawing.Color.Red;
            style9.Renderer = type9;
            style9.VerticalAlignment = CellVerticalAlignment.Center;
            style10.BackColor = System.Drawing.Color.FromArgb(0, 0x33, 0x66);
            style10.CellType = type10;
            style10.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold);
            style10.ForeColor = System.Drawing.Color.FromArgb(0xff, 0xff, 0);
            style10.HorizontalAlignment = CellHorizontalAlignment.Center;
            style10.Locked = false;
            style10.NoteIndicatorColor = System.Drawing.Color.Red;
            style10.Renderer = type10;
            style10.VerticalAlignment = CellVerticalAlignment.Center;
            style11.BackColor = System.Drawing.Color.FromArgb(0, 0x33, 0x66);
            style11.CellType = type11;
            style11.Font = new System.Drawing.Font("Arial", 8.25f);
            style11.ForeColor = System.Drawing.Color.FromArgb(0xff, 0xff, 0xff);
            style11.HorizontalAlignment = CellHorizontalAlignment.Left;
            style11.Locked = true;
            style11.NoteIndicatorColor = System.Drawing.Color.Red;
            style11.Renderer = type11;
            style11.VerticalAlignment = CellVerticalAlignment.Center;
            style12.BackColor = System.Drawing.Color.FromArgb(0, 0x33, 0x66);
            style12.CellType = type12;
            style12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            style12.ForeColor = System.Drawing.Color.FromArgb(0xff, 0xff, 0xff);
            style12.HorizontalAlignment = CellHorizontalAlignment.Center;
            style12.Locked = false;
            style12.NoteIndicatorColor = System.Drawing.Color.Red;
            style12.Renderer = type12;
            style12.VerticalAlignment = CellVerticalAlignment.Center;
            style13.BackColor = System.Drawing.Color.FromArgb(0, 0x33, 0x66);
            style13.CellType = type13;
            style13.Font = new System.Drawing.Font("Arial", 8.25f);
            style13.ForeColor = System.Drawing.Color.FromArgb(0xff, 0xff, 0xff);
            style13.HorizontalAlignment = CellHorizontalAlignment.Center;
            style13.Locked = false;
            style13.NoteIndicatorColor = System.Drawing.Color.Red;
            style13.Renderer = type13;
            style13.VerticalAlignment = CellVerticalAlignment.Center;
            style14.BackColor = System.Drawing.Color.FromArgb(0, 0x33, 0x66);
            style14.CellType = type14;
            style14.Font = new System.Drawing.Font("Arial", 8.25f);
            style14.ForeColor = System.Drawing.Color.FromArgb(0xff, 0xff, 0xff);
            style14.HorizontalAlignment = CellHorizontalAlignment.Left;
            style14.Locked = true;
            style14.NoteIndicatorColor = System.Drawing.Color.Red;
            style14.Renderer = type14;
            style14.VerticalAlignment = CellVerticalAlignment.Center;
            style15.CellType = type15;
            style15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            style15.Locked = false;
            style15.NoteIndicatorColor = System.Drawing.Color.Red;
            style15.Renderer = type15;
            style15.VerticalAlignment = CellVerticalAlignment.Top;
            this.fpSpreadSearchResult.NamedStyles.AddRange(new NamedStyle[] { style, style2, style3, style4, style5, style6, style7, style8, style9, style10, style11, style12, style13, style14, style15 });
            this.fpSpreadSearchResult.RetainSelectionBlock = false;
            this.fpSpreadSearchResult.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Always;
            this.fpSpreadSearchResult.ScrollBarMaxAlign = false;
            this.fpSpreadSearchResult.ScrollBarShowMax = false;
            this.fpSpreadSearchResult.ScrollBarTrackPolicy = ScrollBarTrackPolicy.Vertical;
            this.fpSpreadSearchResult.ScrollTipPolicy = ScrollTipPolicy.Vertical;
            this.fpSpreadSearchResult.SelectionBlockOptions = SelectionBlockOptions.Rows;
            this.fpSpreadSearchResult.Sheets.AddRange(new SheetView[] { this.fpSpreadSearchResult_Sheet1 });
            this.fpSpreadSearchResult.Size = new System.Drawing.Size(0x331, 360);
            this.fpSpreadSearchResult.TabIndex = 0x15;
            this.fpSpreadSearchResult.TabStrip.ActiveSheetTab.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Bold);
            this.fpSpreadSearchResult.TabStrip.DefaultSheetTab.Font = new System.Drawing.Font("Tahoma", 8f);
            this.fpSpreadSearchResult.TabStripPolicy = FarPoint.Win.Spread.TabStripPolicy.Always;
            this.fpSpreadSearchResult.VerticalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
            this.fpSpreadSearchResult.VerticalScrollBarWidth = 15;
            this.fpSpreadSearchResult.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSpreadSearchResult.CellClick += new CellClickEventHandler(this.fpSpreadSearchResult_CellClick);
            this.fpSpreadSearchResult_Sheet1.Reset();
            this.fpSpreadSearchResult_Sheet1.SheetName = "Sheet1";
            this.fpSpreadSearchResult_Sheet1.ReferenceStyle = ReferenceStyle.R1C1;
            this.fpSpreadSearchResult_Sheet1.ColumnCount = 5;
            this.fpSpreadSearchResult_Sheet1.RowCount = 0;
            this.fpSpreadSearchResult_Sheet1.ActiveColumnIndex = -1;
            this.fpSpreadSearchResult_Sheet1.ActiveRowIndex = -1;
            this.fpSpreadSearchResult_Sheet1.AllowNoteEdit = false;
            this.fpSpreadSearchResult_Sheet1.AutoGenerateColumns = false;
            this.fpSpreadSearchResult_Sheet1.ColumnFooter.Columns.Default.Resizable = false;
            this.fpSpreadSearchResult_Sheet1.ColumnFooter.Columns.Default.SortIndicator = SortIndicator.None;
            this.fpSpreadSearchResult_Sheet1.ColumnFooter.Columns.Default.Width = 68f;
            this.fpSpreadSearchResult_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "  ";
            this.fpSpreadSearchResult_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Manager";
            this.fpSpreadSearchResult_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "Client";
            this.fpSpreadSearchResult_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "Account";
            this.fpSpreadSearchResult_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = " As Of";
            this.fpSpreadSearchResult_Sheet1.ColumnHeader.Columns.Default.Resizable = false;
            this.fpSpreadSearchResult_Sheet1.ColumnHeader.Columns.Default.SortIndicator = SortIndicator.None;
            this.fpSpreadSearchResult_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(0xba, 0xc4, 0xd5);
            this.fpSpreadSearchResult_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.fpSpreadSearchResult_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpreadSearchResult_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpSpreadSearchResult_Sheet1.ColumnHeader.HorizontalGridLine = new GridLine(GridLineType.Lowered, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, 0);
            this.fpSpreadSearchResult_Sheet1.ColumnHeader.VerticalGridLine = new GridLine(GridLineType.Lowered, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, 0);
            this.fpSpreadSearchResult_Sheet1.Columns.Default.Resizable = false;
            this.fpSpreadSearchResult_Sheet1.Columns.Default.SortIndicator = SortIndicator.None;
            this.fpSpreadSearchResult_Sheet1.Columns.Default.Width = 68f;
            this.fpSpreadSearchResult_Sheet1.Columns.Get(0).Label = "  ";
            this.fpSpreadSearchResult_Sheet1.Columns.Get(0).Width = 33f;
            this.fpSpreadSearchResult_Sheet1.Columns.Get(1).BackColor = System.Drawing.Color.LightSteelBlue;
            this.fpSpreadSearchResult_Sheet1.Columns.Get(1).CellType = type16;
            this.fpSpreadSearchResult_Sheet1.Columns.Get(1).Font = new System.Drawing.Font("Arial", 8f);
            this.fpSpreadSearchResult_Sheet1.Columns.Get(1).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadSearchResult_Sheet1.Columns.Get(1).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpreadSearchResult_Sheet1.Columns.Get(1).Label = "Manager";
            this.fpSpreadSearchResult_Sheet1.Columns.Get(1).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpreadSearchResult_Sheet1.Columns.Get(1).Width = 200f;
            this.fpSpreadSearchResult_Sheet1.Columns.Get(2).CellType = type17;
            this.fpSpreadSearchResult_Sheet1.Columns.Get(2).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpreadSearchResult_Sheet1.Columns.Get(2).Label = "Client";
            this.fpSpreadSearchResult_Sheet1.Columns.Get(2).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpreadSearchResult_Sheet1.Columns.Get(2).Width = 300f;
            this.fpSpreadSearchResult_Sheet1.Columns.Get(3).CellType = type18;
            this.fpSpreadSearchResult_Sheet1.Columns.Get(3).Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.fpSpreadSearchResult_Sheet1.Columns.Get(3).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.fpSpreadSearchResult_Sheet1.Columns.Get(3).Label = "Account";
            this.fpSpreadSearchResult_Sheet1.Columns.Get(3).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpreadSearchResult_Sheet1.Columns.Get(3).Width = 150f;
            this.fpSpreadSearchResult_Sheet1.Columns.Get(4).CellType = type19;
            this.fpSpreadSearchResult_Sheet1.Columns.Get(4).HorizontalAlignment = CellHorizontalAlignment.Center;
            this.fpSpreadSearchResult_Sheet1.Columns.Get(4).Label = " As Of";
            this.fpSpreadSearchResult_Sheet1.Columns.Get(4).VerticalAlignment = CellVerticalAlignment.Center;
            this.fpSpreadSearchResult_Sheet1.Columns.Get(4).Width = 100f;
            this.fpSpreadSearchResult_Sheet1.DataAutoCellTypes = false;
            this.fpSpreadSearchResult_Sheet1.DefaultStyleName = "Excel-0-15";
            this.fpSpreadSearchResult_Sheet1.GrayAreaBackColor = System.Drawing.Color.FromArgb(0xdf, 0xe8, 0xf2);
            this.fpSpreadSearchResult_Sheet1.HorizontalGridLine = new GridLine(GridLineType.Flat, System.Drawing.Color.FromArgb(0xdf, 0xe8, 0xf2), System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 1);
            this.fpSpreadSearchResult_Sheet1.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpSpreadSearchResult_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpreadSearchResult_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSpreadSearchResult_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(0xdf, 0xe8, 0xf2);
            this.fpSpreadSearchResult_Sheet1.RowHeader.DefaultStyle.Font = new System.Drawing.Font("Arial", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.fpSpreadSearchResult_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.fpSpreadSearchResult_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpreadSearchResult_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpSpreadSearchResult_Sheet1.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSpreadSearchResult_Sheet1.RowHeader.HorizontalGridLine = new GridLine(GridLineType.Lowered, System.Drawing.Color.FromArgb(0xdf, 0xe8, 0xf2), System.Drawing.Color.FromArgb(0xdf, 0xe8, 0xf2), System.Drawing.Color.FromArgb(0xdf, 0xe8, 0xf2));
            this.fpSpreadSearchResult_Sheet1.RowHeader.Rows.Default.Resizable = false;
            this.fpSpreadSearchResult_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSpreadSearchResult_Sheet1.RowHeader.VerticalGridLine = new GridLine(GridLineType.Lowered, System.Drawing.Color.FromArgb(0xeb, 0xeb, 0xf1), System.Drawing.Color.FromArgb(0xeb, 0xeb, 0xf1), System.Drawing.Color.FromArgb(0xeb, 0xeb, 0xf1));
            this.fpSpreadSearchResult_Sheet1.RowHeader.Visible = false;
            this.fpSpreadSearchResult_Sheet1.Rows.Default.Height = 15f;
            this.fpSpreadSearchResult_Sheet1.Rows.Default.Resizable = false;
            this.fpSpreadSearchResult_Sheet1.SelectionBackColor = System.Drawing.Color.LightBlue;
            this.fpSpreadSearchResult_Sheet1.SelectionForeColor = System.Drawing.Color.Firebrick;
            this.fpSpreadSearchResult_Sheet1.SelectionPolicy = SelectionPolicy.Single;
            this.fpSpreadSearchResult_Sheet1.SelectionStyle = FarPoint.Win.Spread.SelectionStyles.SelectionColors;
            this.fpSpreadSearchResult_Sheet1.SelectionUnit = SelectionUnit.Row;
            this.fpSpreadSearchResult_Sheet1.SheetCornerHorizontalGridLine = new GridLine(GridLineType.None);
            this.fpSpreadSearchResult_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(0xba, 0xc4, 0xd5);
            this.fpSpreadSearchResult_Sheet1.SheetCornerStyle.Locked = false;
            this.fpSpreadSearchResult_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpreadSearchResult_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
            this.fpSpreadSearchResult_Sheet1.SheetCornerVerticalGridLine = new GridLine(GridLineType.Lowered, System.Drawing.Color.LightGray, System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
            this.fpSpreadSearchResult_Sheet1.TitleInfo.BackColor = System.Drawing.Color.FromArgb(0xdf, 0xe8, 0xf2);
            this.fpSpreadSearchResult_Sheet1.VerticalGridLine = new GridLine(GridLineType.Flat, System.Drawing.Color.FromArgb(0xdf, 0xe8, 0xf2));
            this.fpSpreadSearchResult_Sheet1.ReferenceStyle = ReferenceStyle.A1;
            this.panelManagePad.BackColor = System.Drawing.Color.FromArgb(0xdf, 0xe8, 0xf2);
            this.panelManagePad.Controls.Add(this.groupBox1);
            this.panelManagePad.Dock = DockStyle.Bottom;
            this.panelManagePad.Location = new System.Drawing.Point(0, 0x1a0);
            this.panelManagePad.Name = "panelManagePad";
            this.panelManagePad.Size = new System.Drawing.Size(0x331, 0x42);
            this.panelManagePad.TabIndex = 4;
            this.groupBox1.Controls.Add(this.buttonClearSearch);
            this.groupBox1.Controls.Add(this.textBoxSearch);
            this.groupBox1.Controls.Add(this.comboBoxTypeOfSearch);
            this.groupBox1.Controls.Add(this.buttonFind);
            this.groupBox1.Location = new System.Drawing.Point(230, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(0x164, 0x39);
            this.groupBox1.TabIndex = 0x34;
            this.groupBox1.TabStop = false;
            this.buttonClearSearch.Location = new System.Drawing.Point(0x111, 0x15);
            this.buttonClearSearch.Name = "buttonClearSearch";
            this.buttonClearSearch.Size = new System.Drawing.Size(0x48, 0x17);
            this.buttonClearSearch.TabIndex = 15;
            this.buttonClearSearch.Text = "Clear";
            this.buttonClearSearch.UseVisualStyleBackColor = true;
            this.buttonClearSearch.Click += new EventHandler(this.buttonClearSearch_Click);
            this.textBoxSearch.Location = new System.Drawing.Point(0x71, 0x16);
            this.textBoxSearch.Name = "textBoxSearch";
            this.textBoxSearch.Size = new System.Drawing.Size(0x9d, 20);
            this.textBoxSearch.TabIndex = 5;
            this.textBoxSearch.TextChanged += new EventHandler(this.textBoxSearch_TextChanged);
            this.comboBoxTypeOfSearch.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxTypeOfSearch.FormattingEnabled = true;
            this.comboBoxTypeOfSearch.Items.AddRange(new object[] { "By Manager", "By Client Name", "By Account" });
            this.comboBoxTypeOfSearch.Location = new System.Drawing.Point(10, 0x16);
            this.comboBoxTypeOfSearch.Name = "comboBoxTypeOfSearch";
            this.comboBoxTypeOfSearch.Size = new System.Drawing.Size(100, 0x15);
            this.comboBoxTypeOfSearch.TabIndex = 4;
            this.comboBoxTypeOfSearch.SelectedIndexChanged += new EventHandler(this.comboBoxTypeOfSearch_SelectedIndexChanged);
            this.buttonFind.Enabled = false;
            this.buttonFind.ImageIndex = 2;
            this.buttonFind.Location = new System.Drawing.Point(0x111, 0x16);
            this.buttonFind.Name = "buttonFind";
            this.buttonFind.Size = new System.Drawing.Size(0x48, 0x17);
            this.buttonFind.TabIndex = 0x10;
            this.buttonFind.Text = "Find It ...";
            this.buttonFind.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.buttonFind.UseVisualStyleBackColor = true;
            this.buttonFind.Click += new EventHandler(this.buttonFind_Click);
            this.dataSet.DataSetName = "NewDataSet";
            this.dataSet.Tables.AddRange(new DataTable[] { this.dataSort });
            DataColumn[] columns = new DataColumn[] { this.dataColumn1, this.dataColumn2, this.dataColumn3 };
            this.dataSort.Columns.AddRange(columns);
            this.dataSort.TableName = "TableSort";
            this.dataColumn1.ColumnName = "SortDouble";
            this.dataColumn1.DataType = typeof(double);
            this.dataColumn2.ColumnName = "SortString";
            this.dataColumn3.ColumnName = "Value";
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x331, 0x1e2);
            base.Controls.Add(this.panelResultPad);
            base.Controls.Add(this.panelManagePad);
            base.Controls.Add(this.toolStrip1);
            base.FormBorderStyle = FormBorderStyle.Fixed3D;
            base.Icon = (System.Drawing.Icon) resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "SearchResult";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Search In Portfolio Library";
            base.Activated += new EventHandler(this.SearchResult_Activated);
            base.Shown += new EventHandler(this.SearchResult_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panelResultPad.ResumeLayout(false);
            this.fpSpreadSearchResult.EndInit();
            this.fpSpreadSearchResult_Sheet1.EndInit();
            this.panelManagePad.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.dataSet.EndInit();
            this.dataSort.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
