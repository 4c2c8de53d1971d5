/*
 * Maintains a table that maps custom tickers to tickers in the application's universe lists
 * (stocks, ETFs, mutual funds, cash), shown in a two-grid editor form. The constructor takes the
 * universe tables from the parent library, and InitSearch must then fill the right-hand search
 * grid; until it runs, enableEvent stays false and changes to the type combo are ignored. Pairs
 * enter the left grid's working table in three ways: typed into the entry boxes (AddPair, then
 * AddUpdateRecordToCorrespTable), set by pairing the selected rows of both grids, or loaded from a
 * tab-separated file. Every edit sets listHasBeenModified. Save copies the working table into the
 * parent's correspondence dataset and asks the parent to persist it, and closing the form offers
 * the same save while the flag is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Linq;

using SolbeTix.Constants;
using SolbeTix.Management;

namespace SolbeTix.GUI
{
    public class TickersCorespondenceListManager : System.Windows.Forms.Form
    {
        #region declaration region
        /// <summary>
        /// Public flags for the caller; the only one this class writes is willBeRefresh, which the
        /// constructor sets to false.
        /// </summary>
        public bool willBeRefresh;
        public bool willBeRefreshAll;
        /// <summary>
        /// Set by every add, update, remove and clear of the working list. Only saveButton_Click
        /// resets it, and the closing handler reads it to decide whether to offer a save.
        /// </summary>
        bool listHasBeenModified;

        /// <summary>
        /// Supplies the universe tables, the cash table, the destination correspondence dataset and
        /// the save manager used by FillCorrespondenceTickerList.
        /// </summary>
        public PortfoliosLibrary parent;

        /// <summary>
        /// Gates typesComboBox_SelectedIndexChanged. The InitSearch methods clear it while they set
        /// SelectedIndex themselves, so the search list is rebuilt once rather than twice.
        /// </summary>
        bool enableEvent;
        public string activeTikersListName;
        /// <summary>
        /// When true, SetEnabledToActionButtons stops re-enabling the save button, so the state set
        /// by SetAllReadOnly is kept.
        /// </summary>
        public bool readOnly;

        /// <summary>
        /// Tracks whether Ctrl is currently held; ProcessKeyPreview updates it on Ctrl key-down and
        /// key-up.
        /// </summary>
        private         bool   buttonCtrlIsPressed;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox SearchTextBox;
        private System.Windows.Forms.Button addCurrentToNewListButton;
        private System.Windows.Forms.Button cancelButton;
        /// <summary>
        /// Holds the six designer tables; both grids bind to it by table name, so the grids show
        /// this dataset's tables and not the parent's.
        /// </summary>
        public System.Data.DataSet dataSetTickerList;
        /// <summary>
        /// Starts as the designer table, but loadUniversLists repoints it at the parent's history
        /// or full table. After that it is no longer the table stored in dataSetTickerList.
        /// </summary>
        private System.Data.DataTable dataTableFull;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        /// <summary>
        /// The working copy edited by the form. It has four string columns: CustomTicker,
        /// LansaroTicker, LANSAROCompanyName and LansaroTickerType. Lookups match on CustomTicker
        /// and touch only the first match.
        /// </summary>
        public System.Data.DataTable dataTableTickerCorespondenceList;
        private System.Data.DataColumn columnCustomTicker;
        private System.Data.DataColumn dataColumn4;

        /// <summary>
        /// Left grid, bound to the working correspondence table; it is read-only and allows one
        /// selected row.
        /// </summary>
        public Infragistics.Win.UltraWinGrid.UltraGrid ultraGridNew;

        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Button clearFilterButton;
        /// <summary>
        /// Right grid, bound to SearchTickerList, with row filtering used for the search box.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridFull;
        /// <summary>
        /// Search mode: index 0 searches by ticker and index 1 by company; the filter and sort
        /// logic keys off CheckedIndex.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraOptionSet ultraOptionSet2;
        private System.Windows.Forms.Panel TickersCorespondenceListManager_Fill_Panel;

        public Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TickersCorespondenceListManager_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TickersCorespondenceListManager_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TickersCorespondenceListManager_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TickersCorespondenceListManager_Toolbars_Dock_Area_Bottom;

        private System.Windows.Forms.ImageList imageListToolBar;

        private System.Windows.Forms.Button saveButton;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataColumn dataColumn9;
        private System.Data.DataColumn dataColumn10;
        /// <summary>
        /// Two-column (Ticker, Company) copy of whichever universe the type combo selects; it is
        /// refilled on every combo change.
        /// </summary>
        private System.Data.DataTable SearchTickerList;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn6;
        /// <summary>
        /// Item order is fixed by the designer: 0 companies, 1 ETF, 2 mutual funds, 3 cash. Both
        /// InitSearchByCombobox and addCurrentToNewListButton_Click switch on these indexes.
        /// </summary>
        private System.Windows.Forms.ComboBox typesComboBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button addButton;
        private ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox tickerTextBox;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Repointed by loadUniversLists at the parent's ETF table, which is then passed to every
        /// ticker lookup.
        /// </summary>
        public System.Data.DataTable dataTableETF;
        private System.Data.DataColumn EtfTicker;
        private System.Data.DataColumn EtfCompany;
        /// <summary>
        /// Repointed by loadUniversLists at the parent's mutual fund table, which is then passed to
        /// every ticker lookup.
        /// </summary>
        public System.Data.DataTable dataTableMF;
        private System.Data.DataColumn MfTicker;
        private System.Data.DataColumn MfCompany;
        private System.Data.DataColumn dataColumnETFCategory;
        private System.Data.DataColumn dataColumnStrategyRepresent;
        private System.Data.DataColumn dataColumnGSector;
        private System.Windows.Forms.Panel panelPad;
        private Panel panelTop;
        private PrintDialog printDialog;
        private DataColumn dataColumnLansaroTicker;
        private DataColumn dataColumnLansaroTickerType;
        private Button buttonRemoveSelected;
        private Button buttonClearList;
        private DataColumn dataColumnLANSAROCompanyName;
        private ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox textBoxLansaroTicker;
        private Label label3;
        private Button buttonLoadFromFile;
        private DataTable TableHistory;
        private DataColumn dataColumnHistoryTicker;
        private DataColumn dataColumnHistoryCompny;
        public string group = string.Empty;
        public string typeOfSourse = string.Empty;
        #endregion

        #region Constructor region
        /// <summary>
        /// The parent must be fully loaded first, because loadUniversLists reads its tables
        /// straight away.
        /// </summary>
        public TickersCorespondenceListManager(PortfoliosLibrary main)
        {
            InitializeComponent();

            // Starts in ticker search mode, which matches the upper-case casing that the designer
            // gives SearchTextBox.
            ultraOptionSet2.CheckedIndex = 0;

            parent = main;

            // Must run after InitializeComponent, since it overwrites the designer-created
            // universe table fields with the parent's tables.
            loadUniversLists();
            // The working list is empty at this point, so the save button starts disabled unless
            // readOnly is set.
            SetEnabledToActionButtons();
            this.willBeRefresh = false;
        }
        #endregion

        #region Private Functions region
        /// <summary>
        /// The save button is enabled only while the working list has at least one row; in
        /// read-only mode the button is left as it is.
        /// </summary>
        private void SetEnabledToActionButtons()
        {
            if (false == readOnly) {
                saveButton.Enabled          = dataTableTickerCorespondenceList.Rows.Count > 0;
            }
        }

        /// <summary>
        /// Maps the lookup result to the same strings stored in LansaroTickerType. Any kind not
        /// listed falls through to "Custom".
        /// </summary>
        private string GetTypeOfTicker(string ticker)
        {
            string result             = null;
            DataRow founeDescriptionRow = null;

            // Tables are passed in the order MF, ETF, full, cash. The description row returned
            // through the out parameter is not used here; only the kind matters.
            switch (CommonFunctions.GetTickerTypeAndDescription(ticker, this.dataTableMF, this.dataTableETF, this.dataTableFull, parent.dataTableCash, out founeDescriptionRow)) {
            case CommonFunctions.TypeOfPortfoliosTicker.exchangeTradedFunds:
                result = "ETF";
                break;

            case CommonFunctions.TypeOfPortfoliosTicker.mutualFunds:
                result = "MF";
                break;

            case CommonFunctions.TypeOfPortfoliosTicker.individualCompanies:
                result = "Stock";
                break;

            case CommonFunctions.TypeOfPortfoliosTicker.cash:
                result = "Cash";
                break;

            default:
                result = "Custom";
                break;
            }

            return result;
        }
        #endregion

        #region Public Functions region
        /// <summary>
        /// Replaces the destination's TickerCorespondenceList contents with copies of the source
        /// table's rows. DBNull in any of the three LANSARO columns becomes an empty string.
        /// CustomTicker is cast with no DBNull check, so every source row must have one.
        /// </summary>
        public void FillCorrespondenceTickerList(DataSet sourseDB, DataSet destinationDB, bool noMessage)
        {
            DataTable   sourseTable      = sourseDB.Tables["TickerCorespondenceList"];
            DataRow []  sourseRows       = sourseTable.Select();
            DataTable   destinationTable = destinationDB.Tables["TickerCorespondenceList"];
            // BeginLoadData suspends notifications and constraint checks during the bulk copy, and
            // EndLoadData below turns them back on.
            destinationTable.BeginLoadData();
            // Clearing first makes the destination an exact copy rather than a merge, so rows
            // removed in the editor disappear from it too.
            destinationTable.Clear();

            for (int i = 0; i < sourseRows.Length; i++) {
                DataRow newRow = destinationTable.NewRow();
                newRow["CustomTicker"] = string.Copy((string)sourseRows[i]["CustomTicker"]);

                if (sourseRows[i]["LansaroTicker"] is System.DBNull) {
                    newRow["LansaroTicker"] = string.Empty;
                } else {
                    newRow["LansaroTicker"] = string.Copy((string)sourseRows[i]["LansaroTicker"]);
                }

                if (sourseRows[i]["LANSAROCompanyName"] is System.DBNull) {
                    newRow["LANSAROCompanyName"] = string.Empty;
                } else {
                    newRow["LANSAROCompanyName"] = string.Copy((string)sourseRows[i]["LANSAROCompanyName"]);
                }

                if (sourseRows[i]["LansaroTickerType"] is System.DBNull) {
                    newRow["LansaroTickerType"] = string.Empty;
                } else {
                    newRow["LansaroTickerType"] = string.Copy((string)sourseRows[i]["LansaroTickerType"]);
                }

                destinationTable.Rows.Add(newRow);
            }

            destinationTable.EndLoadData();

            // Because of short-circuit evaluation, Save is called only when noMessage is false.
            // Passing true copies the rows without persisting them. The confirmation dialog
            // appears only when Save returns true.
            if (false == noMessage && true == parent.corespondenceListDBManagement.Save()) {
                Conformation confDlg = new Conformation();
                confDlg.labelMessage.Text = "Ticker Correspondence has been successfully saved.";
                confDlg.ShowDialog();
            }
        }
        #endregion

        #region Events region
        /// <summary>
        /// Pairs the first selected row of each grid: the left row's CustomTicker gets the search
        /// row's ticker and company. The type comes from the combo index rather than from a lookup.
        /// Nothing happens unless both grids have a selection.
        /// </summary>
        private void addCurrentToNewListButton_Click(object sender, System.EventArgs e)
        {
            if (0 < ultraGridFull.Selected.Rows.Count && 0 < ultraGridNew.Selected.Rows.Count) {
                Infragistics.Win.UltraWinGrid.UltraGridRow uFullRow;
                Infragistics.Win.UltraWinGrid.UltraGridRow uNewRow;

                int i = 0;
                uFullRow = ultraGridFull.Selected.Rows[0];
                uNewRow = ultraGridNew.Selected.Rows[0];

                // Single quotes are doubled for the DataTable expression syntax; for example, O'X
                // becomes the literal 'O''X'.
                DataRow[] rowsList = dataTableTickerCorespondenceList.Select(" CustomTicker = '" + uNewRow.Cells[0].Text.Replace("'", "''") + "'");

                if (0 < rowsList.Length) {
                    rowsList[0]["CustomTicker"] = string.Copy((string)rowsList[i]["CustomTicker"]);
                    rowsList[0]["LansaroTicker"] = string.Copy(uFullRow.Cells[0].Text);
                    rowsList[0]["LANSAROCompanyName"] = string.Copy(uFullRow.Cells[1].Text);

                    switch (typesComboBox.SelectedIndex) {
                        case 3: rowsList[0]["LansaroTickerType"] = "Cash";
                            break;
                        case 2: rowsList[0]["LansaroTickerType"] = "MF";
                            break;
                        case 1: rowsList[0]["LansaroTickerType"] = "ETF";
                            break;
                        default: rowsList[0]["LansaroTickerType"] = "Stock";
                            break;
                    }
                    this.listHasBeenModified = true;
                }

                // Runs even when no row matched. Committing keeps every row in the Unchanged
                // state, which is the same pattern the other edit paths follow.
                dataTableTickerCorespondenceList.AcceptChanges();
                ultraGridNew.Text = string.Format("List ( {0} companies )", dataTableTickerCorespondenceList.Rows.Count);
            }

            SetEnabledToActionButtons();
        }

        /// <summary>
        /// Removes the selected left-grid rows, or the active row if none are selected, through one
        /// IN filter. It then re-activates the row at the same position so repeated clicks walk
        /// down the list.
        /// </summary>
        private void removeCurrentFromNewListButton_Click(object sender, System.EventArgs e)
        {
            if (0 < ultraGridNew.Selected.Rows.Count) {
                int index = ultraGridNew.Selected.Rows[0].Index;

                Infragistics.Win.UltraWinGrid.UltraGridRow uNewRow;
                StringBuilder filterString = new StringBuilder();

                // For two selected rows A and B the loop builds CustomTicker IN ( 'A', 'B' ); the
                // last item closes the parenthesis instead of adding a comma.
                filterString.Append("CustomTicker IN ( ");

                for (int i = 0; i < ultraGridNew.Selected.Rows.Count; i++) {
                    uNewRow = ultraGridNew.Selected.Rows[i];
                    filterString.Append("'" + uNewRow.Cells[0].Text.Replace("'", "''") + "'");

                    if (i < (ultraGridNew.Selected.Rows.Count - 1)) {
                        filterString.Append(", ");
                    } else {
                        filterString.Append(" )");
                    }
                }
 
                RemoveGroupOfTickers(filterString.ToString());

                SetEnabledToActionButtons();

                if (0 < ultraGridNew.Rows.Count) {
                    // Clamps to the last row. Example: removing row index 4 of 5 leaves 4 rows, so
                    // the index becomes 3.
                    index = index < ultraGridNew.Rows.Count ? index : ultraGridNew.Rows.Count - 1;
                    ultraGridNew.ActiveRow = ultraGridNew.Rows[index];
                }
            }

            else if (null != ultraGridNew.ActiveRow) {
                int index = ultraGridNew.ActiveRow.Index;

                StringBuilder filterString = new StringBuilder();

                filterString.Append("CustomTicker IN ( ");
                filterString.Append("'" + ultraGridNew.ActiveRow.Cells[0].Text.Replace("'", "''") + "'");
                filterString.Append(" )");

                RemoveGroupOfTickers(filterString.ToString());

                SetEnabledToActionButtons();

                if (0 < ultraGridNew.Rows.Count) {
                    index = index < ultraGridNew.Rows.Count ? index : ultraGridNew.Rows.Count - 1;
                    ultraGridNew.ActiveRow = ultraGridNew.Rows[index];
                }
            }
        }

        /// <summary>
        /// Asks for confirmation only when there is something to clear; a Yes answer empties the
        /// table and marks the list as modified.
        /// </summary>
        private void clearNewListButton_Click(object sender, System.EventArgs e)
        {
            if (0 < dataTableTickerCorespondenceList.Rows.Count) {
                if (DialogResult.Yes == MessageBox.Show("Do you want to clear all Correspondence List?", "Portfolio Monitor", MessageBoxButtons.YesNo, MessageBoxIcon.Question)) {
                    dataTableTickerCorespondenceList.Rows.Clear();
                    dataTableTickerCorespondenceList.AcceptChanges();
                    ultraGridNew.Text = " List";
                    this.listHasBeenModified = true;
                    SetEnabledToActionButtons();
                }
            }
        }

        private void OKbutton_Click(object sender, System.EventArgs e)
        {
            // UpdateData pushes any pending grid edit into the table before the dialog closes with
            // OK.
            this.ultraGridNew.UpdateData();
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Runs from FormClosing. Yes copies the working list into the parent's dataset and saves
        /// it with a confirmation message. No leaves the parent's data untouched.
        /// </summary>
        private void CheckForModification()
        {
            if (true == this.listHasBeenModified  && this.listHasBeenModified) {
                if (DialogResult.Yes == MessageBox.Show("Do you want to save the changes to Correspondence List?", "Portfolio Monitor", MessageBoxButtons.YesNo, MessageBoxIcon.Question)) {
                    this.FillCorrespondenceTickerList(this.dataSetTickerList, parent.dataSetCorespondenceList, false);
                }
            }
        }

        /// <summary>
        /// The company universe uses the parent's history table whenever that table has rows, and
        /// falls back to the full list only when it is empty.
        /// </summary>
        private void loadUniversLists()
        {
            if (this.parent.TableHistory.Rows.Count == 0) {
                this.dataTableFull = this.parent.dataTableFull;
            } else {
                this.dataTableFull = this.parent.TableHistory;
            }

            this.dataTableMF     = this.parent.dataTableMF;
            this.dataTableETF    = this.parent.dataTableETF;
     
        }

        /// <summary>
        /// Sets the combo to companies with the event gated off, fills the search grid explicitly,
        /// selects the first row, and only then enables the combo handler.
        /// </summary>
        public void InitSearch()
        {
            this.enableEvent = false;
            typesComboBox.SelectedIndex = 0;
            InitSearchByCombobox();
            SelectFirstRow();
            this.enableEvent = true;
        }

        /// <summary>
        /// Follows the same steps as InitSearch.
        /// </summary>
        public void InitSearchByFullPortfolioList()
        {
            this.enableEvent            = false;
            typesComboBox.SelectedIndex = 0;
            InitSearchByCombobox();
            SelectFirstRow();
            this.enableEvent = true;
        }

        /// <summary>
        /// Chooses the source rows for the combo index and copies them into SearchTickerList. The
        /// empty filter string makes Select return every row.
        /// </summary>
        public void InitSearchByCombobox()
        {
            string filterString = "";
            string part_of_title = "";

            DataRow [] allRows = null;

            switch (typesComboBox.SelectedIndex)
            {
                case 3: allRows    = parent.dataTableCash.Select();
                        part_of_title = "Cash";
                    break;
                    
                case 2: allRows    = dataTableMF.Select();
                        part_of_title = "funds";
                    break;
                case 1: allRows    = dataTableETF.Select();
                        part_of_title = "funds";
                    break;
                // The default case also covers index 0 and any index outside 1 to 3.
                default: allRows   = dataTableFull.Select(filterString);
                        part_of_title = "companies";
                    break;
            }

            FillSearchTable(allRows, true, part_of_title);
        }

        /// <summary>
        /// Copies only the first two columns of each source row, by position, so ETF and MF rows
        /// supply their ticker and company columns even though the column names differ. When clear
        /// is false, the rows are appended instead.
        /// </summary>
        private void FillSearchTable(DataRow[] rows, bool clear, string partOfTitle)
        {
            ultraGridFull.PerformLayout();

            if (clear) {
                SearchTickerList.Rows.Clear();
            }

            for (int i = 0; i < rows.Length; i++) {
                DataRow newRow = SearchTickerList.NewRow();
                newRow[0] = rows[i][0];
                newRow[1] = rows[i][1];
                SearchTickerList.Rows.Add(newRow);
            }

            ultraGridFull.ResumeLayout(true);

            SetTitleOnSearchGrid(partOfTitle);
        }

        private void SetTitleOnSearchGrid(string partOfTitle)
        {
            // Example: 3 mutual fund rows give " Universe list: ( 3 funds )".
            ultraGridFull.Text = string.Format(" Universe list: ( {0} {1} )", SearchTickerList.Rows.Count, partOfTitle);
        }

        /// <summary>
        /// Keeps a sort indicator on the searched column only. The other column's indicator is
        /// cleared, and the searched column gets Ascending if it has none, while an existing
        /// Descending is kept. This guarantees the Synchronize methods always find a direction.
        /// </summary>
        private void InitIndicators(Infragistics.Win.UltraWinGrid.UltraGridBand band)
        {
            if (0 == this.ultraOptionSet2.CheckedIndex) {
                band.Columns["Company"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.None;

                if (Infragistics.Win.UltraWinGrid.SortIndicator.None == band.Columns["Ticker"].SortIndicator) {
                    band.Columns["Ticker"].SortIndicator      = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
                }
            } else {
                band.Columns["Ticker"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.None;

                if (Infragistics.Win.UltraWinGrid.SortIndicator.None == band.Columns["Company"].SortIndicator) {
                    band.Columns["Company"].SortIndicator    = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
                }
            }
        }

        /// <summary>
        /// Ticker mode upper-cases input and company mode leaves case alone. Clearing the text
        /// raises TextChanged, which removes the filter before the indicators are reset.
        /// </summary>
        private void ultraOptionSet1_ValueChanged(object sender, System.EventArgs e)
        {
            if (this.ultraOptionSet2.CheckedIndex == 0) {
                this.SearchTextBox.CharacterCasing = CharacterCasing.Upper;
            } else {
                this.SearchTextBox.CharacterCasing = CharacterCasing.Normal;
            }

            Infragistics.Win.UltraWinGrid.UltraGridBand band = this.ultraGridFull.DisplayLayout.Bands[0];
            SearchTextBox.Text = string.Empty;
            InitIndicators(band);
        }

        private void SearchTextBox_TextChanged(object sender, System.EventArgs e)
        {
            SynchronizeToFullList();
            // After refiltering, the first visible row becomes active and is made the only
            // selection, so the Set button pairs the row the search landed on.
            ultraGridFull.ActiveRow = ultraGridFull.ActiveRowScrollRegion.FirstRow;

            if (null != ultraGridFull.ActiveRow) {
                ultraGridFull.ActiveRow.Selected = true;

                ultraGridFull.Selected.Rows.Clear();
                ultraGridFull.Selected.Rows.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridRow[]{this.ultraGridFull.ActiveRow});
            }
        }

        /// <summary>
        /// Rebuilds the filter from scratch on every keystroke, so only the current text applies;
        /// blank or whitespace text leaves the grid unfiltered.
        /// </summary>
        private void SynchronizeToFullList()
        {
            Infragistics.Win.UltraWinGrid.FilterCondition filterCondition = null;
            Infragistics.Win.UltraWinGrid.UltraGridBand    band           = ClearFilters();

            band.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;

            if (0 < this.SearchTextBox.Text.Trim().Length) {
                // Search by ticker
                if (0 == this.ultraOptionSet2.CheckedIndex) {
                    filterCondition = SysnchronizeByTicker(filterCondition, band, this.SearchTextBox.Text.Trim());
                } else {
                    filterCondition = SinchronizeByCompany(filterCondition, band, this.SearchTextBox.Text.Trim());
                }
            }
        }

        private Infragistics.Win.UltraWinGrid.UltraGridBand ClearFilters()
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand band = this.ultraGridFull.DisplayLayout.Bands[0];

            // Indicators are set before the filters are cleared and rebuilt, because the condition
            // built next depends on the sort direction.
            InitIndicators(band);
            band.ColumnFilters.ClearAllFilters();

            return band;
        }

        /// <summary>
        /// Filters by range, not by prefix. With an ascending sort, text MIC keeps every company at
        /// or after MIC, so the list starts at the first match. With a descending sort it keeps
        /// those at or before.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.FilterCondition SinchronizeByCompany(Infragistics.Win.UltraWinGrid.FilterCondition filterCondition, Infragistics.Win.UltraWinGrid.UltraGridBand band, string company)
        {
            if (band.Columns["Company"].SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Ascending) {
                filterCondition = new Infragistics.Win.UltraWinGrid.FilterCondition(band.Columns["Company"], Infragistics.Win.UltraWinGrid.FilterComparisionOperator.GreaterThanOrEqualTo, company);
            }

            if (band.Columns["Company"].SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Descending) {
                filterCondition = new Infragistics.Win.UltraWinGrid.FilterCondition(band.Columns["Company"], Infragistics.Win.UltraWinGrid.FilterComparisionOperator.LessThanOrEqualTo, company);
            }

            band.ColumnFilters["Company"].FilterConditions.Add(filterCondition);

            return filterCondition;
        }

        /// <summary>
        /// Works the same way as SinchronizeByCompany, but on the Ticker column.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.FilterCondition SysnchronizeByTicker(Infragistics.Win.UltraWinGrid.FilterCondition filterCondition, Infragistics.Win.UltraWinGrid.UltraGridBand band, string ticker)
        {
            if (band.Columns["Ticker"].SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Ascending) {
                filterCondition = new Infragistics.Win.UltraWinGrid.FilterCondition(band.Columns["Ticker"], Infragistics.Win.UltraWinGrid.FilterComparisionOperator.GreaterThanOrEqualTo, ticker);
            } else if (band.Columns["Ticker"].SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Descending) {
                filterCondition = new Infragistics.Win.UltraWinGrid.FilterCondition(band.Columns["Ticker"], Infragistics.Win.UltraWinGrid.FilterComparisionOperator.LessThanOrEqualTo, ticker);
            }

            band.ColumnFilters["Ticker"].FilterConditions.Add(filterCondition);

            return filterCondition;
        }

        /// <summary>
        /// An empty custom ticker does nothing. The LANSARO ticker box is optional, and AddPair
        /// resolves it when it is blank.
        /// </summary>
        private void addButton_Click(object sender, System.EventArgs e)
        {
            string cusTicker = tickerTextBox.Text.Trim();
            string lansaroTicker = textBoxLansaroTicker.Text.Trim();

            if (0 == cusTicker.Trim().Length) {
                return;
            }

            AddPair(ref cusTicker, ref lansaroTicker, true);
            SetEnabledToActionButtons();
        }

        /// <summary>
        /// Both strings are passed by ref and may be rewritten by the lookups; helpTicker keeps the
        /// text as typed. With a blank LANSARO ticker, a custom ticker found in the universe is
        /// paired with its own match, and one not found becomes a Custom row. If the given LANSARO
        /// ticker is unknown, the custom ticker's own match is used instead. If neither is known,
        /// nothing is added and only interactive calls warn.
        /// </summary>
        private void AddPair(ref string ticker, ref string lansaroTicker, bool displayWarning)
        {
            DataRow rowDescription = null;
            DataRow cusRowDesc     = null;
            string  helpTicker     = string.Empty;

            string nextTicker = string.Empty;

            CommonFunctions.TypeOfPortfoliosTicker tickerType = CommonFunctions.TypeOfPortfoliosTicker.custom;

            if (0 == lansaroTicker.Trim().Length) {
                helpTicker = ticker;

                CommonFunctions.TypeOfPortfoliosTicker helpTypeOfTicker = CommonFunctions.GetTickerInformation(ref ticker, ref rowDescription,
                    helpTicker, ref nextTicker, this.dataTableMF, this.dataTableETF, this.dataTableFull, this.parent.dataTableCash);

                // The resolved value moves into lansaroTicker and ticker is restored to the typed
                // text, so the pair stores the typed custom ticker against the resolved one.
                if (helpTypeOfTicker != CommonFunctions.TypeOfPortfoliosTicker.custom) {
                    lansaroTicker = string.Copy(ticker);
                    ticker = helpTicker;
                }
            }

            if (0 < lansaroTicker.Trim().Length) {
                helpTicker = lansaroTicker;
                tickerType = CommonFunctions.GetTickerInformation(ref lansaroTicker, ref cusRowDesc,
                    helpTicker, ref nextTicker, this.dataTableMF, this.dataTableETF, this.dataTableFull, this.parent.dataTableCash);

                if (tickerType == CommonFunctions.TypeOfPortfoliosTicker.custom) {
                    helpTicker = ticker;
                    CommonFunctions.TypeOfPortfoliosTicker getidHelpTicker = CommonFunctions.GetTickerInformation(ref ticker, ref rowDescription,
                                helpTicker, ref nextTicker, this.dataTableMF, this.dataTableETF, this.dataTableFull, this.parent.dataTableCash);

                    if (getidHelpTicker != CommonFunctions.TypeOfPortfoliosTicker.custom) {
                        AddUpdateRecordToCorrespTable(ticker, rowDescription, getidHelpTicker);
                    } else {
                        if (displayWarning) {
                            MessageBox.Show("Both tickers are custom!", "Portfolio Monitor", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            textBoxLansaroTicker.Focus();
                        }
                    }
                } else {
                    AddUpdateRecordToCorrespTable(ticker, cusRowDesc, tickerType);
                }
            } else {
                // Reached only when neither ticker resolved; cusRowDesc is still null here, so the
                // row is added as Custom with empty LANSARO fields.
                AddUpdateRecordToCorrespTable(ticker, cusRowDesc, tickerType);
            }
        }

        /// <summary>
        /// Handles three cases: no existing row with a description adds a mapped row, no row and no
        /// description adds a Custom row, and an existing row with a description updates that row.
        /// An existing row with a null description changes nothing, and the entry boxes then keep
        /// their text.
        /// </summary>
        private void AddUpdateRecordToCorrespTable(string ticker, DataRow rowDesc, CommonFunctions.TypeOfPortfoliosTicker type)
        {
            bool modified = false;

            // Matching on CustomTicker means one row per custom ticker when rows are added here;
            // re-adding the same ticker updates its row instead of duplicating it.
            DataRow[] rowsList = dataTableTickerCorespondenceList.Select(" CustomTicker = '" + ticker.Replace("'", "''") + "'");

            if (0 == rowsList.Length && null != rowDesc) {
                DataRow row = dataTableTickerCorespondenceList.NewRow();

                row["CustomTicker"] = string.Copy(ticker);
                row["LansaroTicker"] = (string)rowDesc[0];
                row["LANSAROCompanyName"] = (string)rowDesc[1];
                switch (type) {
                    case CommonFunctions.TypeOfPortfoliosTicker.mutualFunds:
                        row["LansaroTickerType"] = "MF"; break;
                    case CommonFunctions.TypeOfPortfoliosTicker.exchangeTradedFunds:
                        row["LansaroTickerType"] = "ETF"; break;
                    case CommonFunctions.TypeOfPortfoliosTicker.individualCompanies:
                        row["LansaroTickerType"] = "Stock"; break;
                    case CommonFunctions.TypeOfPortfoliosTicker.cash:
                        row["LansaroTickerType"] = "Cash"; break;
                }

                dataTableTickerCorespondenceList.Rows.Add(row);
                modified = true;

            } else if (0 == rowsList.Length && null == rowDesc) {
                DataRow row = dataTableTickerCorespondenceList.NewRow();

                row["CustomTicker"] = string.Copy(ticker);
                row["LansaroTicker"] = string.Empty;
                row["LANSAROCompanyName"] = string.Empty;
                row["LansaroTickerType"] = "Custom";

                dataTableTickerCorespondenceList.Rows.Add(row);
                modified = true;

            } else if (0 < rowsList.Length && null != rowDesc) {
                rowsList[0]["LansaroTicker"] = (string)rowDesc[0];
                rowsList[0]["LANSAROCompanyName"] = (string)rowDesc[1];
                switch (type) {
                    case CommonFunctions.TypeOfPortfoliosTicker.mutualFunds:
                        rowsList[0]["LansaroTickerType"] = "MF"; break;
                    case CommonFunctions.TypeOfPortfoliosTicker.exchangeTradedFunds:
                        rowsList[0]["LansaroTickerType"] = "ETF"; break;
                    case CommonFunctions.TypeOfPortfoliosTicker.individualCompanies:
                        rowsList[0]["LansaroTickerType"] = "Stock"; break;
                    case CommonFunctions.TypeOfPortfoliosTicker.cash:
                        rowsList[0]["LansaroTickerType"] = "Cash"; break;
                }
                modified = true;

            }

            // Only a real change commits, marks the list modified, clears both entry boxes and
            // returns focus to the custom ticker box for the next pair.
            if (true == modified) {
                dataTableTickerCorespondenceList.AcceptChanges();
                this.listHasBeenModified = true;
                tickerTextBox.Text = string.Empty;
                textBoxLansaroTicker.Text = string.Empty;
                tickerTextBox.Select();
            }
        }

        private void tickerTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter, so pressing Enter in the custom ticker box acts like Add.
            if (13 == e.KeyChar)
                addButton_Click(sender, e);
        }

        private void clearFilterButton_Click(object sender, System.EventArgs e)
        {
            SearchTextBox.Text = String.Empty;
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            if (0 < dataTableTickerCorespondenceList.Rows.Count) {
                ultraGridNew.ActiveCell = ultraGridNew.Rows[0].Cells[0];
            }

            // Copies the list into the parent's dataset and saves with a confirmation; the
            // modified flag is cleared whatever Save returned.
            FillCorrespondenceTickerList(dataSetTickerList, this.parent.dataSetCorespondenceList, false);
            this.listHasBeenModified = false;
        }

        private void typesComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the search text first removes any filter, then the search list is rebuilt
            // for the new type and its first row is selected.
            if (true == enableEvent) {
                clearFilterButton_Click(sender, e);
                InitSearchByCombobox();
                SelectFirstRow();
            }
        }

        /// <summary>
        /// Activates the first row and makes it the only selection, leaving the grid as it is when
        /// empty.
        /// </summary>
        private void SelectFirstRow()
        {
            if (0 < ultraGridFull.Rows.Count) {
                ultraGridFull.ActiveRow = ultraGridFull.Rows[0];
                ultraGridFull.ActiveRow.Selected = true;

                ultraGridFull.Selected.Rows.Clear();
                ultraGridFull.Selected.Rows.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridRow[]{this.ultraGridFull.ActiveRow});
            }
        }

        /// <summary>
        /// Toggles the Set button, the save button and the whole entry group, which holds Add and
        /// Load From File.
        /// </summary>
        public void SetAllReadOnly(bool value)
        {
            this.readOnly = value;
            addCurrentToNewListButton.Enabled = !this.readOnly;
            saveButton.Enabled = !this.readOnly;
            groupBox2.Enabled = !this.readOnly;
        }
        #endregion

        private void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
        {
            CommonFunctions.DrawToolTip(e);
        }

        private void TickersCorespondenceListManager_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape reaches the form from any child control; closing then
            // runs the save prompt.
            if (e.KeyCode == Keys.Escape) {
                Close();
            }
        }

        /// <summary>
        /// Deletes matches from last to first. AcceptChanges then removes the deleted rows
        /// outright, so the row count used for the title is already reduced.
        /// </summary>
        private void RemoveGroupOfTickers(string filter)
        {
            DataRow[] rows = dataTableTickerCorespondenceList.Select(filter.ToString());

            for (int i = rows.Length - 1; i >= 0; i--) {
                rows[i].Delete();
                listHasBeenModified = true;
            }

            dataTableTickerCorespondenceList.AcceptChanges();
            if (0 < dataTableTickerCorespondenceList.Rows.Count) {
                ultraGridNew.Text = string.Format("List ( {0} companies )", (dataTableTickerCorespondenceList.Rows.Count));
            } else {
                ultraGridNew.Text = "List";
            }
        }

        private void TickersCorespondenceListManager_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Offers to save unsaved edits before the form goes away.
            CheckForModification();
        }

        protected override bool ProcessKeyPreview(ref Message m)
        {
            const int WM_KEYDOWN = 0x0100;
            const int WM_KEYUP   = 0x0101;
            const int VK_CONTROL = 0x11;

            try {
                // Only the Ctrl key's own down and up messages change the flag; other keys pass
                // through untouched.
                if (m.Msg == WM_KEYDOWN && m.WParam == (IntPtr)VK_CONTROL) {
                    buttonCtrlIsPressed = true;

                } else if (m.Msg == WM_KEYUP && m.WParam == (IntPtr)VK_CONTROL) {
                    buttonCtrlIsPressed = false;
                }
            } catch (Exception exc) {
                Debug.WriteLine(exc.Message);
            }

            // Returning false never consumes the message, so normal key handling continues.
            return false;
        }

        private void ultraGridNew_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void textBoxLansaroTicker_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (13 == e.KeyChar)
                addButton_Click(sender, e);
        }

        private void buttonLoadFromFile_Click(object sender, EventArgs e)
        {
            LoadFromFile();
        }

        /// <summary>
        /// The dialog opens in the Ports folder under the user root directory, and nothing is
        /// loaded if it is cancelled.
        /// </summary>
        private void LoadFromFile()
        {
            openFileDialog.Title = "Add Correspondence List";
            openFileDialog.InitialDirectory = string.Format("{0}\\Ports", ConstantsHolder.userRootDir);
            openFileDialog.FileName = string.Empty;

            if (DialogResult.OK == openFileDialog.ShowDialog()) {
                string fileName = openFileDialog.FileName;
                LoadFromPath(fileName);
                SetEnabledToActionButtons();
            }
        }

        /// <summary>
        /// Each line is upper-cased and split on tabs: field 0 is the custom ticker, field 1 is the
        /// optional LANSARO ticker, and further fields are ignored. Example: abc, a tab, then def
        /// adds the pair ABC to DEF. Blank first fields are skipped, warnings are suppressed, and a
        /// missing path adds nothing.
        /// </summary>
        public void LoadFromPath(string path)
        {
            this.Cursor = Cursors.WaitCursor;

            if (File.Exists(path)) {
                using (StreamReader reader = new StreamReader(path)) {
                    string line = null;

                    while (null != (line = reader.ReadLine())) {
                        line = line.ToUpper();
                        string[] parts = line.Split(new char[] { '\t' });
                        string customTicker = parts[0].Trim();
                        string lansaroTicker = parts.Length > 1 ? parts[1].Trim() : string.Empty;

                        if (0 < customTicker.Trim().Length) {
                            AddPair(ref customTicker, ref lansaroTicker, false);
                        }
                    }
                }
            }

            this.Cursor = Cursors.Default;
        }

        #region INIT FORM

        /// <summary>
        /// Puts the caret in the custom ticker box so typing can start at once.
        /// </summary>
        private void TickersCorespondenceListManager_Shown(object sender, EventArgs e)
        {
            this.tickerTextBox.Focus();
        }
        #endregion

        /// <summary>
        /// Keeps the selection equal to the row being activated, so keyboard moves change what Set
        /// and Remove act on.
        /// </summary>
        private void ultraGridNew_BeforeRowActivate(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
        {
            ultraGridNew.Selected.Rows.Clear();
            Infragistics.Win.UltraWinGrid.UltraGridRow[] array = { e.Row };
            ultraGridNew.Selected.Rows.AddRange(array);
        }

        /// <summary>
        /// Loads the row's two tickers into the entry boxes. Pressing Add afterwards updates that
        /// same row, because rows are matched by CustomTicker.
        /// </summary>
        private void ultraGridNew_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            string ticker  = (string)e.Row.Cells[0].Value;
            string zrsticker = (e.Row.Cells[1].Value == null) ? string.Empty : (string)e.Row.Cells[1].Value;
            tickerTextBox.Text = ticker;
            textBoxLansaroTicker.Text = zrsticker;

            textBoxLansaroTicker.Focus();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// components owns the image list, tooltip and toolbar manager created in
        /// InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It puts the six tables into dataSetTickerList, binds the grids by table
        /// name, fixes the combo item order that the index switches depend on, and wires every
        /// event handler used in this form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TickersCorespondenceListManager));
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("TickerCorespondenceList", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CustomTicker");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LansaroTicker");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LANSAROCompanyName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LansaroTickerType");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("SearchTickerList", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Ticker");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Company");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ManageToolbar");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Save");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool2 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Close");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool3 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Open");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool4 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Save");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool5 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("New");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool6 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Clear");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool7 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Apply");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool8 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Close");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool9 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("HideShowSnapshots");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool10 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Print");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool11 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("SaveAs");
            this.imageListToolBar = new System.Windows.Forms.ImageList(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ultraOptionSet2 = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.clearFilterButton = new System.Windows.Forms.Button();
            this.dataSetTickerList = new System.Data.DataSet();
            this.dataTableFull = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumnGSector = new System.Data.DataColumn();
            this.dataTableTickerCorespondenceList = new System.Data.DataTable();
            this.columnCustomTicker = new System.Data.DataColumn();
            this.dataColumnLansaroTicker = new System.Data.DataColumn();
            this.dataColumnLANSAROCompanyName = new System.Data.DataColumn();
            this.dataColumnLansaroTickerType = new System.Data.DataColumn();
            this.SearchTickerList = new System.Data.DataTable();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataTableETF = new System.Data.DataTable();
            this.EtfTicker = new System.Data.DataColumn();
            this.EtfCompany = new System.Data.DataColumn();
            this.dataColumnETFCategory = new System.Data.DataColumn();
            this.dataTableMF = new System.Data.DataTable();
            this.MfTicker = new System.Data.DataColumn();
            this.MfCompany = new System.Data.DataColumn();
            this.dataColumnStrategyRepresent = new System.Data.DataColumn();
            this.TableHistory = new System.Data.DataTable();
            this.dataColumnHistoryTicker = new System.Data.DataColumn();
            this.dataColumnHistoryCompny = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.addCurrentToNewListButton = new System.Windows.Forms.Button();
            this.ultraGridNew = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.ultraGridFull = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.TickersCorespondenceListManager_Fill_Panel = new System.Windows.Forms.Panel();
            this.panelPad = new System.Windows.Forms.Panel();
            this.panelTop = new System.Windows.Forms.Panel();
            this.buttonClearList = new System.Windows.Forms.Button();
            this.buttonRemoveSelected = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.buttonLoadFromFile = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.addButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.typesComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this._TickersCorespondenceListManager_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._TickersCorespondenceListManager_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._TickersCorespondenceListManager_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._TickersCorespondenceListManager_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.saveButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.textBoxLansaroTicker = new ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox();
            this.tickerTextBox = new ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox();
            this.SearchTextBox = new ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionSet2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetTickerList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableFull)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableTickerCorespondenceList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SearchTickerList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableETF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableMF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TableHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridFull)).BeginInit();
            this.TickersCorespondenceListManager_Fill_Panel.SuspendLayout();
            this.panelPad.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // imageListToolBar
            // 
            this.imageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBar.ImageStream")));
            this.imageListToolBar.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListToolBar.Images.SetKeyName(0, "Open.ico");
            this.imageListToolBar.Images.SetKeyName(1, "Save.ico");
            this.imageListToolBar.Images.SetKeyName(2, "New.ico");
            this.imageListToolBar.Images.SetKeyName(3, "Clear.ico");
            this.imageListToolBar.Images.SetKeyName(4, "Apply.ico");
            this.imageListToolBar.Images.SetKeyName(5, "Close.ico");
            this.imageListToolBar.Images.SetKeyName(6, "Valuation1.bmp");
            this.imageListToolBar.Images.SetKeyName(7, "Print.ico");
            this.imageListToolBar.Images.SetKeyName(8, "Financial Statememnts1.ico");
            this.imageListToolBar.Images.SetKeyName(9, "Connect - Blue.ico");
            this.imageListToolBar.Images.SetKeyName(10, "LansaroData.ico");
            this.imageListToolBar.Images.SetKeyName(11, "SAVE_AS.bmp");
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.ultraOptionSet2);
            this.groupBox1.Controls.Add(this.clearFilterButton);
            this.groupBox1.Controls.Add(this.SearchTextBox);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox1.Location = new System.Drawing.Point(598, 49);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(327, 74);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Search by...";
            // 
            // ultraOptionSet2
            // 
            this.ultraOptionSet2.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem1.DataValue = true;
            valueListItem1.DisplayText = "Ticker          ";
            valueListItem2.DataValue = false;
            valueListItem2.DisplayText = "Company";
            this.ultraOptionSet2.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.ultraOptionSet2.Location = new System.Drawing.Point(11, 20);
            this.ultraOptionSet2.Name = "ultraOptionSet2";
            this.ultraOptionSet2.Size = new System.Drawing.Size(155, 19);
            this.ultraOptionSet2.TabIndex = 5;
            this.ultraOptionSet2.ValueChanged += new System.EventHandler(this.ultraOptionSet1_ValueChanged);
            // 
            // clearFilterButton
            // 
            this.clearFilterButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.clearFilterButton.Location = new System.Drawing.Point(241, 16);
            this.clearFilterButton.Name = "clearFilterButton";
            this.clearFilterButton.Size = new System.Drawing.Size(75, 21);
            this.clearFilterButton.TabIndex = 6;
            this.clearFilterButton.Text = "Clear Filter";
            this.clearFilterButton.UseVisualStyleBackColor = false;
            this.clearFilterButton.Click += new System.EventHandler(this.clearFilterButton_Click);
            // 
            // dataSetTickerList
            // 
            this.dataSetTickerList.DataSetName = "TickerListDataSet";
            this.dataSetTickerList.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTableFull,
            this.dataTableTickerCorespondenceList,
            this.SearchTickerList,
            this.dataTableETF,
            this.dataTableMF,
            this.TableHistory});
            // 
            // dataTableFull
            // 
            this.dataTableFull.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn10,
            this.dataColumnGSector});
            this.dataTableFull.TableName = "FullTickerList";
            this.dataColumn1.ColumnName = "Ticker";
            this.dataColumn2.ColumnName = "Company";
            this.dataColumn7.ColumnName = "Sector";
            this.dataColumn8.ColumnName = "SubInd";
            this.dataColumn9.ColumnName = "MInd";
            this.dataColumn10.ColumnName = "SP500";
            this.dataColumnGSector.ColumnName = "GSector";
            // 
            // dataTableTickerCorespondenceList
            // 
            this.dataTableTickerCorespondenceList.Columns.AddRange(new System.Data.DataColumn[] {
            this.columnCustomTicker,
            this.dataColumnLansaroTicker,
            this.dataColumnLANSAROCompanyName,
            this.dataColumnLansaroTickerType});
            this.dataTableTickerCorespondenceList.TableName = "TickerCorespondenceList";
            this.columnCustomTicker.Caption = "Custom Ticker";
            this.columnCustomTicker.ColumnName = "CustomTicker";
            this.dataColumnLansaroTicker.Caption = "LANSARO Ticker";
            this.dataColumnLansaroTicker.ColumnName = "LansaroTicker";
            this.dataColumnLANSAROCompanyName.Caption = "Company Name";
            this.dataColumnLANSAROCompanyName.ColumnName = "LANSAROCompanyName";
            this.dataColumnLansaroTickerType.Caption = "LANSARO Type";
            this.dataColumnLansaroTickerType.ColumnName = "LansaroTickerType";
            // 
            // SearchTickerList
            // 
            this.SearchTickerList.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn5,
            this.dataColumn6});
            this.SearchTickerList.TableName = "SearchTickerList";
            this.dataColumn5.ColumnName = "Ticker";
            this.dataColumn6.ColumnName = "Company";
            // 
            // dataTableETF
            // 
            this.dataTableETF.Columns.AddRange(new System.Data.DataColumn[] {
            this.EtfTicker,
            this.EtfCompany,
            this.dataColumnETFCategory});
            this.dataTableETF.TableName = "ETF";
            this.EtfTicker.ColumnName = "EtfTicker";
            this.EtfCompany.ColumnName = "EtfCompany";
            this.dataColumnETFCategory.ColumnName = "ETFCategory";
            // 
            // dataTableMF
            // 
            this.dataTableMF.Columns.AddRange(new System.Data.DataColumn[] {
            this.MfTicker,
            this.MfCompany,
            this.dataColumnStrategyRepresent});
            this.dataTableMF.TableName = "MF";
            this.MfTicker.ColumnName = "MfTicker";
            this.MfCompany.ColumnName = "MfCompany";
            this.dataColumnStrategyRepresent.ColumnName = "StrategyRepresent";
            this.dataColumnStrategyRepresent.DataType = typeof(int);
            this.dataColumnStrategyRepresent.DefaultValue = 0;
            // 
            // TableHistory
            // 
            this.TableHistory.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnHistoryTicker,
            this.dataColumnHistoryCompny});
            this.TableHistory.TableName = "TableHistory";
            this.dataColumnHistoryTicker.ColumnName = "Ticker";
            this.dataColumnHistoryCompny.ColumnName = "Company";
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "Company";
            // 
            // addCurrentToNewListButton
            // 
            this.addCurrentToNewListButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.addCurrentToNewListButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.addCurrentToNewListButton.Location = new System.Drawing.Point(515, 185);
            this.addCurrentToNewListButton.Name = "addCurrentToNewListButton";
            this.addCurrentToNewListButton.Size = new System.Drawing.Size(75, 23);
            this.addCurrentToNewListButton.TabIndex = 0;
            this.addCurrentToNewListButton.TabStop = false;
            this.addCurrentToNewListButton.Text = "<-- Set -->";
            this.toolTip1.SetToolTip(this.addCurrentToNewListButton, "Set Corresponde For Selected Tickers");
            this.addCurrentToNewListButton.UseVisualStyleBackColor = false;
            this.addCurrentToNewListButton.Click += new System.EventHandler(this.addCurrentToNewListButton_Click);
            // 
            // ultraGridNew
            // 
            this.ultraGridNew.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGridNew.DataMember = "TickerCorespondenceList";
            this.ultraGridNew.DataSource = this.dataSetTickerList;
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            appearance1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            appearance1.BorderColor = System.Drawing.Color.LightGray;
            this.ultraGridNew.DisplayLayout.Appearance = appearance1;
            this.ultraGridNew.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 120;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 119;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 118;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 118;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4});
            ultraGridBand1.Override.ActiveCellBorderThickness = 0;
            appearance2.BackColor = System.Drawing.SystemColors.Highlight;
            ultraGridBand1.Override.ActiveRowAppearance = appearance2;
            appearance3.BackColor = System.Drawing.SystemColors.Highlight;
            ultraGridBand1.Override.SelectedRowAppearance = appearance3;
            this.ultraGridNew.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraGridNew.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGridNew.DisplayLayout.MaxRowScrollRegions = 1;
            this.ultraGridNew.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ultraGridNew.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ultraGridNew.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.ultraGridNew.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.ultraGridNew.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridNew.DisplayLayout.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridNew.DisplayLayout.Override.AllowGroupMoving = Infragistics.Win.UltraWinGrid.AllowGroupMoving.NotAllowed;
            this.ultraGridNew.DisplayLayout.Override.AllowGroupSwapping = Infragistics.Win.UltraWinGrid.AllowGroupSwapping.NotAllowed;
            this.ultraGridNew.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridNew.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.ultraGridNew.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridNew.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ultraGridNew.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridNew.DisplayLayout.Override.FormulaRowIndexSource = Infragistics.Win.UltraWinGrid.FormulaRowIndexSource.ListIndex;
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            appearance4.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.ultraGridNew.DisplayLayout.Override.HeaderAppearance = appearance4;
            this.ultraGridNew.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.ultraGridNew.DisplayLayout.Override.MaxSelectedRows = 1;
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            appearance5.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.ultraGridNew.DisplayLayout.Override.RowSelectorAppearance = appearance5;
            appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            appearance6.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.ultraGridNew.DisplayLayout.Override.RowSelectorHeaderAppearance = appearance6;
            this.ultraGridNew.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGridNew.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGridNew.DisplayLayout.SelectionOverlayBorderThickness = 0;
            this.ultraGridNew.DisplayLayout.SelectionOverlayColor = System.Drawing.SystemColors.Highlight;
            this.ultraGridNew.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ultraGridNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGridNew.Location = new System.Drawing.Point(11, 59);
            this.ultraGridNew.Name = "ultraGridNew";
            this.ultraGridNew.Size = new System.Drawing.Size(496, 510);
            this.ultraGridNew.TabIndex = 7;
            this.ultraGridNew.TabStop = false;
            this.ultraGridNew.Text = "Association List";
            this.ultraGridNew.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnCellChangeOrLostFocus;
            this.ultraGridNew.BeforeRowActivate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ultraGridNew_BeforeRowActivate);
            this.ultraGridNew.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ultraGridNew_DoubleClickRow);
            this.ultraGridNew.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ultraGridNew_MouseDown);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "Tickers files|*.txt;*.txs;*.txw";
            this.saveFileDialog.InitialDirectory = "C:\\Dorvera\\Ports";
            this.saveFileDialog.Title = "Save Ticker List As...";
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Correspondence files|*.txt;";
            this.openFileDialog.InitialDirectory = "C:\\Dorvera\\Ports";
            this.openFileDialog.Title = "Load Ticker List...";
            // 
            // ultraGridFull
            // 
            this.ultraGridFull.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGridFull.DataMember = "SearchTickerList";
            this.ultraGridFull.DataSource = this.dataSetTickerList;
            appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            appearance7.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            appearance7.BorderColor = System.Drawing.Color.LightGray;
            this.ultraGridFull.DisplayLayout.Appearance = appearance7;
            this.ultraGridFull.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn5.Header.VisiblePosition = 0;
            ultraGridColumn5.Width = 150;
            ultraGridColumn6.Header.VisiblePosition = 1;
            ultraGridColumn6.Width = 156;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn5,
            ultraGridColumn6});
            this.ultraGridFull.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.ultraGridFull.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGridFull.DisplayLayout.MaxRowScrollRegions = 1;
            this.ultraGridFull.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ultraGridFull.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ultraGridFull.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.ultraGridFull.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridFull.DisplayLayout.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridFull.DisplayLayout.Override.AllowGroupMoving = Infragistics.Win.UltraWinGrid.AllowGroupMoving.NotAllowed;
            this.ultraGridFull.DisplayLayout.Override.AllowGroupSwapping = Infragistics.Win.UltraWinGrid.AllowGroupSwapping.NotAllowed;
            this.ultraGridFull.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGridFull.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.ultraGridFull.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridFull.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ultraGridFull.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridFull.DisplayLayout.Override.FormulaRowIndexSource = Infragistics.Win.UltraWinGrid.FormulaRowIndexSource.ListIndex;
            appearance8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            appearance8.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.ultraGridFull.DisplayLayout.Override.HeaderAppearance = appearance8;
            this.ultraGridFull.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.ultraGridFull.DisplayLayout.Override.MaxSelectedRows = 1;
            this.ultraGridFull.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            appearance9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            appearance9.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.ultraGridFull.DisplayLayout.Override.RowSelectorAppearance = appearance9;
            appearance10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            appearance10.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.ultraGridFull.DisplayLayout.Override.RowSelectorHeaderAppearance = appearance10;
            this.ultraGridFull.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGridFull.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ultraGridFull.Location = new System.Drawing.Point(598, 129);
            this.ultraGridFull.Name = "ultraGridFull";
            this.ultraGridFull.Size = new System.Drawing.Size(327, 440);
            this.ultraGridFull.TabIndex = 15;
            this.ultraGridFull.TabStop = false;
            this.ultraGridFull.Text = "Universe List";
            // 
            // TickersCorespondenceListManager_Fill_Panel
            // 
            this.TickersCorespondenceListManager_Fill_Panel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.TickersCorespondenceListManager_Fill_Panel.Controls.Add(this.panelPad);
            this.TickersCorespondenceListManager_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.TickersCorespondenceListManager_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TickersCorespondenceListManager_Fill_Panel.Location = new System.Drawing.Point(0, 26);
            this.TickersCorespondenceListManager_Fill_Panel.Name = "TickersCorespondenceListManager_Fill_Panel";
            this.TickersCorespondenceListManager_Fill_Panel.Size = new System.Drawing.Size(939, 609);
            this.TickersCorespondenceListManager_Fill_Panel.TabIndex = 0;
            // 
            // panelPad
            // 
            this.panelPad.Controls.Add(this.panelTop);
            this.panelPad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPad.Location = new System.Drawing.Point(0, 0);
            this.panelPad.Name = "panelPad";
            this.panelPad.Size = new System.Drawing.Size(939, 609);
            this.panelPad.TabIndex = 43;
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.panelTop.Controls.Add(this.buttonClearList);
            this.panelTop.Controls.Add(this.buttonRemoveSelected);
            this.panelTop.Controls.Add(this.groupBox2);
            this.panelTop.Controls.Add(this.typesComboBox);
            this.panelTop.Controls.Add(this.label2);
            this.panelTop.Controls.Add(this.ultraGridFull);
            this.panelTop.Controls.Add(this.ultraGridNew);
            this.panelTop.Controls.Add(this.addCurrentToNewListButton);
            this.panelTop.Controls.Add(this.groupBox1);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(939, 609);
            this.panelTop.TabIndex = 0;
            // 
            // buttonClearList
            // 
            this.buttonClearList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClearList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.buttonClearList.Location = new System.Drawing.Point(515, 236);
            this.buttonClearList.Name = "buttonClearList";
            this.buttonClearList.Size = new System.Drawing.Size(75, 23);
            this.buttonClearList.TabIndex = 0;
            this.buttonClearList.TabStop = false;
            this.buttonClearList.Text = "Clear List";
            this.toolTip1.SetToolTip(this.buttonClearList, "Clear List");
            this.buttonClearList.UseVisualStyleBackColor = false;
            this.buttonClearList.Click += new System.EventHandler(this.clearNewListButton_Click);
            // 
            // buttonRemoveSelected
            // 
            this.buttonRemoveSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRemoveSelected.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.buttonRemoveSelected.Location = new System.Drawing.Point(515, 210);
            this.buttonRemoveSelected.Name = "buttonRemoveSelected";
            this.buttonRemoveSelected.Size = new System.Drawing.Size(75, 23);
            this.buttonRemoveSelected.TabIndex = 0;
            this.buttonRemoveSelected.TabStop = false;
            this.buttonRemoveSelected.Text = ">";
            this.toolTip1.SetToolTip(this.buttonRemoveSelected, "Remove Selected ");
            this.buttonRemoveSelected.UseVisualStyleBackColor = false;
            this.buttonRemoveSelected.Click += new System.EventHandler(this.removeCurrentFromNewListButton_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.buttonLoadFromFile);
            this.groupBox2.Controls.Add(this.textBoxLansaroTicker);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.addButton);
            this.groupBox2.Controls.Add(this.tickerTextBox);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(11, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(496, 47);
            this.groupBox2.TabIndex = 24;
            this.groupBox2.TabStop = false;
            // 
            // buttonLoadFromFile
            // 
            this.buttonLoadFromFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.buttonLoadFromFile.Location = new System.Drawing.Point(375, 18);
            this.buttonLoadFromFile.Name = "buttonLoadFromFile";
            this.buttonLoadFromFile.Size = new System.Drawing.Size(109, 21);
            this.buttonLoadFromFile.TabIndex = 4;
            this.buttonLoadFromFile.Text = "Load From File...";
            this.buttonLoadFromFile.UseVisualStyleBackColor = false;
            this.buttonLoadFromFile.Click += new System.EventHandler(this.buttonLoadFromFile_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(168, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 13);
            this.label3.TabIndex = 16;
            this.label3.Text = "LANSARO Ticker:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // addButton
            // 
            this.addButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.addButton.Location = new System.Drawing.Point(311, 18);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(51, 21);
            this.addButton.TabIndex = 3;
            this.addButton.Text = "Add";
            this.addButton.UseVisualStyleBackColor = false;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(10, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "Custom Ticker:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // typesComboBox
            // 
            this.typesComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.typesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.typesComboBox.DropDownWidth = 200;
            this.typesComboBox.FormattingEnabled = true;
            this.typesComboBox.ItemHeight = 13;
            this.typesComboBox.Items.AddRange(new object[] {
            "Individual Companies",
            "Exchange Traded Funds",
            "Mutual Funds",
            "Cash"});
            this.typesComboBox.Location = new System.Drawing.Point(687, 21);
            this.typesComboBox.Name = "typesComboBox";
            this.typesComboBox.Size = new System.Drawing.Size(238, 21);
            this.typesComboBox.TabIndex = 17;
            this.typesComboBox.TabStop = false;
            this.typesComboBox.SelectedIndexChanged += new System.EventHandler(this.typesComboBox_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(595, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "Universe List Of:";
            // 
            // _TickersCorespondenceListManager_Toolbars_Dock_Area_Left
            // 
            this._TickersCorespondenceListManager_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._TickersCorespondenceListManager_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this._TickersCorespondenceListManager_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._TickersCorespondenceListManager_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._TickersCorespondenceListManager_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 26);
            this._TickersCorespondenceListManager_Toolbars_Dock_Area_Left.Name = "_TickersCorespondenceListManager_Toolbars_Dock_Area_Left";
            this._TickersCorespondenceListManager_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 609);
            this._TickersCorespondenceListManager_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _TickersCorespondenceListManager_Toolbars_Dock_Area_Right
            // 
            this._TickersCorespondenceListManager_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._TickersCorespondenceListManager_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this._TickersCorespondenceListManager_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._TickersCorespondenceListManager_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._TickersCorespondenceListManager_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(939, 26);
            this._TickersCorespondenceListManager_Toolbars_Dock_Area_Right.Name = "_TickersCorespondenceListManager_Toolbars_Dock_Area_Right";
            this._TickersCorespondenceListManager_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 609);
            this._TickersCorespondenceListManager_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _TickersCorespondenceListManager_Toolbars_Dock_Area_Top
            // 
            this._TickersCorespondenceListManager_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._TickersCorespondenceListManager_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this._TickersCorespondenceListManager_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._TickersCorespondenceListManager_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._TickersCorespondenceListManager_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._TickersCorespondenceListManager_Toolbars_Dock_Area_Top.Name = "_TickersCorespondenceListManager_Toolbars_Dock_Area_Top";
            this._TickersCorespondenceListManager_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(939, 26);
            this._TickersCorespondenceListManager_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _TickersCorespondenceListManager_Toolbars_Dock_Area_Bottom
            // 
            this._TickersCorespondenceListManager_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._TickersCorespondenceListManager_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this._TickersCorespondenceListManager_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._TickersCorespondenceListManager_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._TickersCorespondenceListManager_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 635);
            this._TickersCorespondenceListManager_Toolbars_Dock_Area_Bottom.Name = "_TickersCorespondenceListManager_Toolbars_Dock_Area_Bottom";
            this._TickersCorespondenceListManager_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(939, 0);
            this._TickersCorespondenceListManager_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 5;
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 5;
            this.toolTip1.OwnerDraw = true;
            this.toolTip1.ReshowDelay = 1;
            this.toolTip1.UseAnimation = false;
            this.toolTip1.UseFading = false;
            this.toolTip1.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTip1_Draw);
            // 
            // saveButton
            // 
            this.saveButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.saveButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.saveButton.ImageIndex = 1;
            this.saveButton.ImageList = this.imageListToolBar;
            this.saveButton.Location = new System.Drawing.Point(11, 1);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(69, 25);
            this.saveButton.TabIndex = 8;
            this.saveButton.Text = "Save";
            this.saveButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.saveButton, "Save");
            this.saveButton.UseVisualStyleBackColor = false;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.ImageIndex = 5;
            this.cancelButton.ImageList = this.imageListToolBar;
            this.cancelButton.Location = new System.Drawing.Point(86, 1);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(69, 25);
            this.cancelButton.TabIndex = 9;
            this.cancelButton.Text = "Close";
            this.cancelButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.cancelButton, "Close Editor");
            this.cancelButton.UseVisualStyleBackColor = false;
            // 
            // textBoxLansaroTicker
            // 
            this.textBoxLansaroTicker.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxLansaroTicker.Location = new System.Drawing.Point(232, 18);
            this.textBoxLansaroTicker.Name = "textBoxLansaroTicker";
            this.textBoxLansaroTicker.Size = new System.Drawing.Size(77, 20);
            this.textBoxLansaroTicker.TabIndex = 2;
            this.textBoxLansaroTicker.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxLansaroTicker_KeyPress);
            // 
            // tickerTextBox
            // 
            this.tickerTextBox.Location = new System.Drawing.Point(87, 17);
            this.tickerTextBox.Name = "tickerTextBox";
            this.tickerTextBox.Size = new System.Drawing.Size(77, 20);
            this.tickerTextBox.TabIndex = 1;
            this.tickerTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tickerTextBox_KeyPress);
            // 
            // SearchTextBox
            // 
            this.SearchTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.SearchTextBox.Location = new System.Drawing.Point(11, 43);
            this.SearchTextBox.Name = "SearchTextBox";
            this.SearchTextBox.Size = new System.Drawing.Size(305, 20);
            this.SearchTextBox.TabIndex = 7;
            this.SearchTextBox.TextChanged += new System.EventHandler(this.SearchTextBox_TextChanged);
            // 
            // ultraToolbarsManager1
            // 
            appearance11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.ultraToolbarsManager1.Appearance = appearance11;
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.ImageListSmall = this.imageListToolBar;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            controlContainerTool1.ControlName = "saveButton";
            controlContainerTool2.ControlName = "cancelButton";
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            controlContainerTool1,
            controlContainerTool2});
            ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar1.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar1.Text = "ManageToolbar";
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            appearance12.Image = 0;
            controlContainerTool3.SharedPropsInternal.AppearancesSmall.Appearance = appearance12;
            controlContainerTool3.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            controlContainerTool4.ControlName = "saveButton";
            appearance13.Image = 1;
            controlContainerTool4.SharedPropsInternal.AppearancesSmall.Appearance = appearance13;
            appearance14.Image = 1;
            controlContainerTool4.SharedPropsInternal.AppearancesSmall.AppearanceOnMenu = appearance14;
            controlContainerTool4.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            appearance15.Image = 2;
            controlContainerTool5.SharedPropsInternal.AppearancesSmall.Appearance = appearance15;
            controlContainerTool5.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance16.Image = 3;
            controlContainerTool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance16;
            controlContainerTool6.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance17.Image = 4;
            controlContainerTool7.SharedPropsInternal.AppearancesSmall.Appearance = appearance17;
            controlContainerTool7.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            controlContainerTool8.ControlName = "cancelButton";
            appearance18.Image = 5;
            controlContainerTool8.SharedPropsInternal.AppearancesSmall.Appearance = appearance18;
            controlContainerTool9.SharedPropsInternal.Caption = "HideShowSnapshots";
            controlContainerTool10.SharedPropsInternal.Caption = "Print";
            controlContainerTool11.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            controlContainerTool3,
            controlContainerTool4,
            controlContainerTool5,
            controlContainerTool6,
            controlContainerTool7,
            controlContainerTool8,
            controlContainerTool9,
            controlContainerTool10,
            controlContainerTool11});
            // 
            // TickersCorespondenceListManager
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(939, 635);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.TickersCorespondenceListManager_Fill_Panel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this._TickersCorespondenceListManager_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._TickersCorespondenceListManager_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._TickersCorespondenceListManager_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._TickersCorespondenceListManager_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "TickersCorespondenceListManager";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tickers Correspondence List";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TickersCorespondenceListManager_FormClosing);
            this.Shown += new System.EventHandler(this.TickersCorespondenceListManager_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionSet2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetTickerList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableFull)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableTickerCorespondenceList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SearchTickerList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableETF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableMF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TableHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridNew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridFull)).EndInit();
            this.TickersCorespondenceListManager_Fill_Panel.ResumeLayout(false);
            this.panelPad.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Values are given explicitly as 0 to 2, so casting to or from int keeps the same meaning.
        /// </summary>
        public enum InternalState : int
        {
            editOld = 0,
            createNew = 1,
            editConsolidate = 2,
        }
    }
}
