/*
 * Runs a modal picker in which the user chooses one ticker from a universe list. The constructor
 * copies the shared full list and loads the mutual fund and ETF tables, but it leaves the grid's
 * SearchTickerList table empty, so a caller runs InitSearch or InitSearchByFullUniverseList before
 * showing the form. The category combo box and a code picked in a CompareSubList dialog choose
 * which rows are copied into SearchTickerList. Typing in the search box puts a range filter on the
 * sorted Ticker or Company column and selects the first visible row. Set copies that row's ticker
 * into tickerToSet and closes with OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using PrisaDex.Management;

namespace PrisaDex.GUI
{
    public partial class TickerListLookUp : Form
    {
        public PrisaDex.Controls.FormNew parent;
        /// <summary>
        /// Output read by the caller after an OK result; it keeps its previous value if no row was
        /// selected.
        /// </summary>
        public string tickerToSet;
        /// <summary>
        /// Category codes chosen through the lookup dialog; each is used both as a filter value on
        /// dataTableFull and as a key into the matching CommonFunctions name dictionary.
        /// </summary>
        string MIndustry = string.Empty;
        string XIndustry = string.Empty;
        string Sector = string.Empty;
        public string GSector = string.Empty;

        /// <summary>
        /// While false, typesComboBox_SelectedIndexChanged skips clearing the search text,
        /// rebuilding the list and opening the lookup dialog, so setting SelectedIndex from code
        /// does not pop up the picker.
        /// </summary>
        private bool enableEvent = false;

        public TickerListLookUp()
        {
            InitializeComponent();
            // Index 0 is the Ticker option; setting it raises ValueChanged, which sets upper-case
            // input and the Ticker sort indicator.
            ultraOptionSet2.CheckedIndex = 0;
            loadUniversLists();
            // These fill the code-to-name dictionaries that SetTitleOnSearchGrid reads to caption
            // the grid.
            CommonFunctions.FillMIndustry();
            CommonFunctions.FillXIndustry();
            CommonFunctions.FillXSector();
            CommonFunctions.FillGSector();
        }

        #region Button Events
        /// <summary>
        /// Takes cell 0, the Ticker column, of the first selected grid row; with no selection
        /// tickerToSet is left unchanged.
        /// </summary>
        void GetCurrent()
        {
            if (this.ultraGridFull.Selected.Rows.Count > 0)
            {
                UltraGridRow row = null;
                row = this.ultraGridFull.Selected.Rows[0];
                tickerToSet = row.Cells[0].Text;
            }
        }

        private void OKbutton_Click(object sender, System.EventArgs e)
        {
            GetCurrent();
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Nothing is needed here: the designer sets this button's DialogResult to Cancel, which
        /// closes a modally shown form on its own.
        /// </summary>
        private void cancelButton_Click(object sender, System.EventArgs e)
        {
        }
        #endregion

        #region loadUniversLists
        private void loadUniversLists()
        {
            // The field now refers to a detached copy of the main form's table, so filtering here
            // never alters the shared data.
            dataTableFull = CommonFunctions.main.dataTableFull.Copy();
            CommonFunctions.FillTickerCompanyData(dataTableMF, CommonFunctions.TypeOfUniverseList.mutualFunds);
            CommonFunctions.FillTickerCompanyData(dataTableETF, CommonFunctions.TypeOfUniverseList.exchangeTradedFunds);
        }
        #endregion

        #region InitSearch
        /// <summary>
        /// A non-null MIndustry (it starts empty) selects index 0, Dorvera Industry; null falls
        /// back to index 6, the full universe list. Setting SelectedIndex raises
        /// SelectedIndexChanged, which enableEvent = false keeps from opening the lookup dialog.
        /// </summary>
        public void InitSearch()
        {
            enableEvent = false;
            if (MIndustry != null)
            {
                typesComboBox.SelectedIndex = 0;
            }
            else
            {
                typesComboBox.SelectedIndex = 6;
            }

            InitSearchByCombobox();
            SelectFirstRow();
            enableEvent = true;
        }

        public void InitSearchByFullUniverseList()
        {
            enableEvent = false;
            typesComboBox.SelectedIndex = 6;
            InitSearchByCombobox();
            SelectFirstRow();
            enableEvent = true;
        }
        #endregion

        #region InitSearchByCombobox
        /// <summary>
        /// Builds a DataTable.Select filter from the current category and its stored code, then
        /// picks the source table. For example, Sector "X" gives " Sector = 'X' ". Cases 0, 1, 2
        /// and 7 enable the "..." button because they need a code; the others disable it.
        /// </summary>
        public void InitSearchByCombobox()
        {
            string filter = null;
            DataRow[] rows = null;
            bool longName;
            switch (typesComboBox.SelectedIndex)
            {
                case 7:
                    filter = string.Format(" GSector = '{0}' ", GSector);
                    lokupButton.Enabled = true;
                    break;

                // Econ Sector           
                case 2:
                    filter = string.Format(" Sector = '{0}' ", Sector);
                    lokupButton.Enabled = true;
                    break;
                // Industry
                case 1:
                    filter = string.Format(" SubInd = '{0}' ", XIndustry);
                    lokupButton.Enabled = true;
                    break;
                case 0:
                    filter = string.Format(" MInd = '{0}' ", MIndustry);
                    lokupButton.Enabled = true;
                    break;
                // S&P 500  
                case 3:
                    // S&P 500 membership is marked by any SP500 value other than '0'.
                    filter = " SP500 <> '0' ";
                    lokupButton.Enabled = false;
                    break;
                //Mutual Funds
                case 4:
                    lokupButton.Enabled = false;
                    break;
                //Exchange Traded Funds
                case 5:
                    lokupButton.Enabled = false;
                    break;
                //Full Universe List
                default:
                    lokupButton.Enabled = false;
                    // An empty filter makes Select return every row, giving the full universe list
                    // for index 6 and for no selection (-1).
                    filter = "";
                    break;
            }
            longName = false;
            // Mutual funds and ETFs come from their own tables, so the filter from the first
            // switch is ignored for them; every other category filters dataTableFull and uses its
            // long company name.
            switch (typesComboBox.SelectedIndex)
            {
                case 4:
                    rows = dataTableMF.Select();
                    lokupButton.Enabled = false;
                    break;
                case 5:
                    rows = dataTableETF.Select();
                    lokupButton.Enabled = false;
                    break;
                default:
                    longName = true;
                    rows = dataTableFull.Select(filter);
                    break;
            }
            FillSearchTable(rows, true, longName);

        }
        #endregion

        #region FillSearchTable
        /// <summary>
        /// Copies column 0 (ticker) and a company name into SearchTickerList, which the grid is
        /// bound to. With clear false the rows would be appended to the current list. It then
        /// refreshes the caption and the Set button state.
        /// </summary>
        private void FillSearchTable(DataRow[] rows, bool clear, bool longName)
        {
            ultraGridFull.SuspendLayout();
            if (clear)
            {
                SearchTickerList.Rows.Clear();
            }
            int i = 0;
            for (i = 0; i < rows.Length; i++)
            {

                DataRow row = SearchTickerList.NewRow();
                row[0] = rows[i][0];
                if (longName)
                {
                    // Index 7 is CompanyL in the FullTickerList layout; the copied table must keep
                    // that column position or the wrong text appears.
                    row[1] = rows[i][7];
                }
                else
                {
                    row[1] = rows[i][1];
                }
                SearchTickerList.Rows.Add(row);
            }
            ultraGridFull.ResumeLayout(true);
            SetTitleOnSearchGrid();
            SetEnabledToActionButtons();
        }

        /// <summary>
        /// Captions the grid with the category's display name and row count. For example, 42
        /// S&amp;P 500 rows give "Universe list: S&amp;P 500 ( 42 companies )". A code missing from
        /// its dictionary falls back to the category label, and mutual funds, ETFs and the full
        /// list all get the "Full Universe list" caption.
        /// </summary>
        private void SetTitleOnSearchGrid()
        {
            string industyName = null;
            switch (typesComboBox.SelectedIndex)
            {
                case 4: //Mutual Funds             
                    industyName = null;
                    break;
                case 5: //Exchange Traded Funds       
                    industyName = null;
                    break;
                case 3: //S&P 500             
                    industyName = "S&P 500";
                    break;
                case 7: // GSECTOR            
                    if (CommonFunctions.GSector.ContainsKey(GSector))
                    {
                        industyName = (string)CommonFunctions.GSector[GSector];
                    }
                    else
                    {
                        industyName = "Global Sector";
                    }
                    break;
                case 2:  //We are looking by Econ Sector 
                    if (CommonFunctions.XSector.ContainsKey(Sector))
                    {
                        industyName = (string)CommonFunctions.XSector[Sector];
                    }
                    else
                    {
                        industyName = "Dorvera Econ Sector";
                    }
                    break;
                case 1: // we are looking to subindustry
                    if (CommonFunctions.XIndustry.ContainsKey(XIndustry))
                    {
                        industyName = (string)CommonFunctions.XIndustry[XIndustry];
                    }
                    else
                    {
                        industyName = "Dorvera SubIndustry";
                    }
                    break;
                case 0:   // we are looking by industry
                    if (CommonFunctions.MIndustry.ContainsKey(MIndustry))
                    {
                        industyName = (string)CommonFunctions.MIndustry[MIndustry];
                    }
                    else
                    {
                        industyName = "Dorvera Industry";
                    }
                    break;
            }

            if (industyName != null)
            {
                this.ultraGridFull.Text = string.Format("Universe list: {0} ( {1} companies )", industyName, SearchTickerList.Rows.Count);
            }
            else
            {
                this.ultraGridFull.Text = string.Format(" Full Universe list: ( {0} companies )", SearchTickerList.Rows.Count);
            }
        }
        #endregion

        #region ultraOptionSet1_ValueChanged
        /// <summary>
        /// Puts a sort indicator only on the column being searched: the other column's indicator is
        /// removed, and an ascending one is added if the searched column has none. An existing
        /// descending order is kept. The filter methods depend on this state to choose their
        /// operator.
        /// </summary>
        void InitIndicators(UltraGridBand band)
        {
            if (ultraOptionSet2.CheckedIndex == 0)
            {
                band.Columns["Company"].SortIndicator = SortIndicator.None;
                if (band.Columns["Ticker"].SortIndicator == SortIndicator.None)
                {
                    band.Columns["Ticker"].SortIndicator = SortIndicator.Ascending;
                }
            }
            else
            {
                band.Columns["Ticker"].SortIndicator = SortIndicator.None;
                if (band.Columns["Company"].SortIndicator == SortIndicator.None)
                {
                    band.Columns["Company"].SortIndicator = SortIndicator.Ascending;
                }
            }
        }

        /// <summary>
        /// Ticker searches are forced to upper case and company searches keep the user's case.
        /// Emptying the text raises TextChanged, which clears the old filter before the indicators
        /// move to the new column.
        /// </summary>
        private void ultraOptionSet1_ValueChanged(object sender, EventArgs e)
        {
            if (ultraOptionSet2.CheckedIndex == 0)
            {
                SearchTextBox.CharacterCasing = CharacterCasing.Upper;
            }
            else
            {
                SearchTextBox.CharacterCasing = CharacterCasing.Normal;
            }

            UltraGridBand band;
            band = this.ultraGridFull.DisplayLayout.Bands[0];
            SearchTextBox.Text = string.Empty;
            InitIndicators(band);
        }
        #endregion

        #region SearchTextBox_TextChanged
        /// <summary>
        /// After filtering, the first row in the visible scroll region becomes the only selected
        /// row, and through AfterSelectChange this also updates the Set button.
        /// </summary>
        private void SearchTextBox_TextChanged(object sender, System.EventArgs e)
        {
            SynchronizeToFullList();
            ultraGridFull.ActiveRow = ultraGridFull.ActiveRowScrollRegion.FirstRow;
            if (ultraGridFull.ActiveRow != null)
            {
                ultraGridFull.ActiveRow.Selected = true;
                ultraGridFull.Selected.Rows.Clear();
                ultraGridFull.Selected.Rows.AddRange(new UltraGridRow[] { ultraGridFull.ActiveRow });
            }
        }

        /// <summary>
        /// The search is a range filter, not a match: with ascending order only rows at or after
        /// the text remain. For example, typing "MS" in Ticker mode hides everything before "MS",
        /// so the top row is the first ticker that sorts at or after it. Blank or whitespace-only
        /// text leaves every row visible.
        /// </summary>
        private void SynchronizeToFullList()
        {
            FilterCondition fc = null;
            UltraGridBand band = ClearFilters();
            band.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            if (SearchTextBox.Text.Trim().Length != 0)
            {
                if (ultraOptionSet2.CheckedIndex == 0)
                {
                    fc = SysnchronizeByTicker(fc, band, SearchTextBox.Text.Trim());
                }
                else
                {
                    fc = SinchronizeByCompany(fc, band, SearchTextBox.Text.Trim());
                }
            }
        }

        /// <summary>
        /// InitIndicators runs first so the searched column is sure to have an ascending or
        /// descending indicator before a filter is built.
        /// </summary>
        private UltraGridBand ClearFilters()
        {
            UltraGridBand band = null;
            band = this.ultraGridFull.DisplayLayout.Bands[0];
            InitIndicators(band);
            band.ColumnFilters.ClearAllFilters();
            return band;
        }

        /// <summary>
        /// A descending sort flips the operator to less than or equal, so the nearest entry is
        /// still the top row.
        /// </summary>
        private FilterCondition SinchronizeByCompany(FilterCondition fc, UltraGridBand band, string company)
        {
            if (band.Columns["Company"].SortIndicator == SortIndicator.Ascending)
            {
                fc = new FilterCondition(band.Columns["Company"], FilterComparisionOperator.GreaterThanOrEqualTo, company);
            }
            if (band.Columns["Company"].SortIndicator == SortIndicator.Descending)
            {
                fc = new FilterCondition(band.Columns["Company"], FilterComparisionOperator.LessThanOrEqualTo, company);
            }

            band.ColumnFilters["Company"].FilterConditions.Add(fc);
            return fc;
        }

        private FilterCondition SysnchronizeByTicker(FilterCondition fc, UltraGridBand band, string ticker)
        {
            if (band.Columns["Ticker"].SortIndicator == SortIndicator.Ascending)
            {
                fc = new FilterCondition(band.Columns["Ticker"], FilterComparisionOperator.GreaterThanOrEqualTo, ticker);
            }
            else if (band.Columns["Ticker"].SortIndicator == SortIndicator.Descending)
            {
                fc = new FilterCondition(band.Columns["Ticker"], FilterComparisionOperator.LessThanOrEqualTo, ticker);
            }

            band.ColumnFilters["Ticker"].FilterConditions.Add(fc);
            return fc;
        }
        #endregion

        private void clearFilterButton_Click(object sender, EventArgs e)
        {
            this.SearchTextBox.Text = string.Empty;
        }

        /// <summary>
        /// Opens the code picker for the current category; case 0 is handled by default. Only on OK
        /// is the code stored and the list rebuilt and reselected. Cancel leaves the previous code
        /// and rows in place.
        /// </summary>
        private void lokupButton_Click(object sender, EventArgs e)
        {
            CompareSubList compareSublist = new CompareSubList();
            switch (typesComboBox.SelectedIndex)
            {
                case 7:
                    compareSublist.FillList(CompareSubList.SubType.gsector);
                    break;
                case 2:
                    compareSublist.FillList(CompareSubList.SubType.sector);
                    break;
                case 1:
                    compareSublist.FillList(CompareSubList.SubType.subindustry);
                    break;
                default:
                    compareSublist.FillList(CompareSubList.SubType.mindustry);
                    break;
            }

            if (compareSublist.ShowDialog() == DialogResult.OK)
            {
                switch (typesComboBox.SelectedIndex)
                {
                    case 7:
                        GSector = compareSublist.code;
                        break;
                    case 2:
                        Sector = compareSublist.code;
                        break;
                    case 1:
                        XIndustry = compareSublist.code;
                        compareSublist.FillList(CompareSubList.SubType.subindustry);
                        break;
                    default:
                        MIndustry = compareSublist.code;
                        break;
                }

                InitSearchByCombobox();
                SelectFirstRow();
                SetTitleOnSearchGrid();
                SetEnabledToActionButtons();
            }
        }

        /// <summary>
        /// With events enabled, a category change clears the search, rebuilds the list and, for
        /// categories that need a code, opens the picker at once. The Set button state is refreshed
        /// even while events are suppressed.
        /// </summary>
        private void typesComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (enableEvent == true)
            {
                clearFilterButton_Click(sender, e);
                InitSearchByCombobox();
                if (lokupButton.Enabled == true)
                {
                    lokupButton_Click(sender, e);
                }
                SelectFirstRow();
            }
            SetEnabledToActionButtons();
        }

        /// <summary>
        /// Rows[0] is the first row in the grid's current order; an empty list leaves the selection
        /// unchanged.
        /// </summary>
        private void SelectFirstRow()
        {
            if (ultraGridFull.Rows.Count > 0)
            {
                ultraGridFull.ActiveRow = ultraGridFull.Rows[0];
                ultraGridFull.ActiveRow.Selected = true;
                ultraGridFull.Selected.Rows.Clear();
                ultraGridFull.Selected.Rows.AddRange(new UltraGridRow[] { ultraGridFull.ActiveRow });
            }
        }

        private void TickerListManager_Load(object sender, EventArgs e)
        {
        }

        private void ultraGridNew_BeforeSummaryDialog(object sender, Infragistics.Win.UltraWinGrid.BeforeSummaryDialogEventArgs e)
        {
            // Setting Cancel stops the grid's summary dialog from opening.
            e.Cancel = true;
        }

        private void SetEnabledToActionButtons()
        {
            bool isOkEnabled = false;
            // Set is enabled only while at least one grid row is selected, so GetCurrent normally
            // has a row to read.
            isOkEnabled = this.ultraGridFull.Selected.Rows.Count > 0;
            this.OKbutton.Enabled = isOkEnabled;
        }

        private void ultraGridFull_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            SetEnabledToActionButtons();
        }

        private void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
        {
            CommonFunctions.DrawToolTip(e);
        }

        private void TickerListLookUp_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape closes the form whichever control has focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void SearchTextBox_KeyDown(object sender, KeyEventArgs e)
        {
        }
    }
}
