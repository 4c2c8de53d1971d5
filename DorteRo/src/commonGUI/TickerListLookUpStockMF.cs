/*
 * Shows a ticker lookup dialog. The constructor copies the shared universe tables and builds the
 * combo list. The caller then runs InitSearch or InitSearchByFullUniverseList, which load the
 * first list while change events are held off. Each load picks source rows for the combo entry,
 * copies their ticker and name into SearchTickerList (the grid's only data) and resets the sort
 * indicators. Typing in the search box rebuilds one range filter on the searched column and
 * selects the top visible row. Set, Enter or a row double-click reads the first selected row into
 * tickerToSet and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using DorteRo.commonManagement;
using CommonFunctions = DorteRo.commonManagement.CommonFunctions;

namespace DorteRo.commonGUI
{
    /// <summary>
    /// Modal lookup that lists one universe at a time in a two-column grid (Ticker, Company) and
    /// returns the chosen ticker in tickerToSet. The two "By Category" entries return no ticker:
    /// they set startEtfExplorer or startAggExplorer and close with DialogResult.Cancel, so the
    /// caller must check those flags as well as the result.
    /// </summary>
    public class TickerListLookUpStockMF : Form
    {
        public MainForm parent;
        public bool startEtfExplorer;
        public bool startAggExplorer;
        /// <summary>
        /// Stays null unless Set, Enter or a row double-click runs GetCurrent while a row is
        /// selected.
        /// </summary>
        public string tickerToSet;
        /// <summary>
        /// False from construction until an init method finishes, so combo changes made before then
        /// skip the reload switch in typesComboBox_SelectedIndexChanged.
        /// </summary>
        private bool enableEvent;
        public CommonFunctions.TypeOfUniverseList typeOfList;
        string MIndustry = string.Empty;
        string XIndustry = string.Empty;
        string Sector = string.Empty;
        public string GSector = string.Empty;
        /// <summary>
        /// Reset to false at the start of every InitSearchByCombobox call, so a composite list does
        /// not carry its column choice into the next load.
        /// </summary>
        private bool itIsComposites;
        /// <summary>
        /// Set once in the constructor. SelectedListIndex reads it to map displayed indexes back to
        /// the designer's twelve entries.
        /// </summary>
        private bool russellItemRemoved;
 
        #region Windows.Controls

        private System.ComponentModel.IContainer components;
        private GroupBox groupBox1;
        private ZBaseWrapper.CommonParts.ZRSTextBox.UserBox SearchTextBox;
        private Button saveAsButton;
        private Button OKbutton;
        private Button cancelButton;
        private DataSet dataSetTickerList;
        /// <summary>
        /// Reassigned in the constructor to a copy of the shared full table. The empty designer
        /// instance stays inside dataSetTickerList and is not the one read.
        /// </summary>
        private DataTable dataTableFull;
        private DataColumn dataColumn1;
        private DataColumn dataColumn2;
        public DataTable dataTableNew;
        private DataColumn columnTicker;
        private DataColumn dataColumn4;
        private SaveFileDialog saveFileDialog;
        private OpenFileDialog openFileDialog;
        private Button clearFilterButton;
        private UltraGrid ultraGridFull;
        private Panel TickerListManager_Fill_Panel;
        private UltraToolbarsManager ultraToolbarsManager1;
        private UltraToolbarsDockArea _TickerListManager_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _TickerListManager_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _TickerListManager_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _TickerListManager_Toolbars_Dock_Area_Bottom;
        private ImageList imageListToolBar;
        private DataColumn dataColumn7;
        private DataColumn dataColumn8;
        private DataColumn dataColumn9;
        private DataColumn dataColumn10;
        /// <summary>
        /// The table the grid is bound to through DataMember. FillSearchTable empties and refills
        /// it on each load, and it is never replaced, so the binding holds.
        /// </summary>
        private DataTable SearchTickerList;
        private DataColumn dataColumn5;
        private DataColumn dataColumn6;
        private DataColumn columnCompany;
        private ToolTip toolTip1;
        private DataColumn columnTickerType;
        private DataColumn columnShares;
        private DataColumn columnWeight;
        /// <summary>
        /// Like dataTableFull, replaced by a copy in loadUniversLists. The ETF case reads this
        /// copy.
        /// </summary>
        public DataTable dataTableETF;
        private DataColumn EtfTicker;
        private DataColumn EtfCompany;
        public DataTable dataTableMF;
        private DataColumn MfTicker;
        private DataColumn MfCompany;
        private DataColumn dataColumnStrategyRepresent;
        private DataColumn dataColumnGSector;
        private DataColumn dataColumnETFCategory;
        private DataColumn dataColumnCompanyL;
        /// <summary>
        /// Its item order is what the switch cases number. Inserting or moving an item changes
        /// which list every case loads.
        /// </summary>
        private ComboBox typesComboBox;
        private Label label2;
        private Panel panel1;
        /// <summary>
        /// Its Checked state picks the searched column. InitIndicators, SynchronizeToFullList and
        /// the casing switch all read it.
        /// </summary>
        private RadioButton radioButtonCompany;
        private RadioButton radioButtonTicker;
        private Label label3;


        #endregion

        public TickerListLookUpStockMF()
        {
            InitializeComponent();
            
            // Ticker is still unchecked at this point, so its CheckedChanged handler does not run
            // and no list is loaded yet.
            radioButtonCompany.Checked = true;
            
            // Must follow InitializeComponent, which assigns new empty tables to the same fields
            // that loadUniversLists overwrites with copies.
            loadUniversLists();

            // These fill shared lookup data held by CommonFunctions, and they run again on every
            // construction of the dialog.
            CommonFunctions.FillMIndustry();
            CommonFunctions.FillXIndustry();
            CommonFunctions.FillXSector();
            CommonFunctions.FillGSector();

   
            if (!AdditionalServices.Default.DisplayCompositesTickers)
            {
                // Index 9 is "Russell ETF Composite Proxies" in the designer item list. Every item
                // after it moves down one index, so both switch statements map the selected index
                // back through SelectedListIndex.
                typesComboBox.Items.RemoveAt(9);
                russellItemRemoved = true;
          
            }
        }

        /// <summary>
        /// Maps the displayed index to the designer index. With the Russell item removed, displayed
        /// 9 ("Dorvera Composites By Ticker/Name") becomes 10 and displayed 10 becomes 11. Indexes
        /// 0 to 8 and -1 pass through unchanged.
        /// </summary>
        private int SelectedListIndex()
        {
            int index = typesComboBox.SelectedIndex;
            if (russellItemRemoved && index >= 9)
                index++;
            return index;
        }

        private void GetCurrent()
        {
            if (this.ultraGridFull.Selected.Rows.Count > 0)
            {
                UltraGridRow row = null;

                row = this.ultraGridFull.Selected.Rows[0];

                // Cell 0 is the Ticker column, which holds CustomTicker for composites. With no
                // selection, tickerToSet keeps its previous value.
                tickerToSet = row.Cells[0].Text;
            }
        }

        private void OKbutton_Click(object sender, System.EventArgs e)
        {
            // tickerToSet is filled before DialogResult is set, so the caller can read it as soon
            // as ShowDialog returns OK.
            GetCurrent();

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// The designer sets this button's DialogResult to Cancel, which ends a modal dialog
        /// without any code here.
        /// </summary>
        private void cancelButton_Click(object sender, System.EventArgs e)
        {
        }

        #region Ticker Functions

        private void loadUniversLists()
        {
            // Works on copies, so nothing done in this dialog reaches the shared tables in
            // CommonFunctions.main.
            this.dataTableFull = CommonFunctions.main.dataTableFull.Copy();
            this.dataTableMF = CommonFunctions.main.dataTableMF.Copy();
            this.dataTableETF = CommonFunctions.main.dataTableETF.Copy();
        }

        public void InitSearch()
        {
            // Setting SelectedIndex raises SelectedIndexChanged. With enableEvent false, that
            // handler skips its reload and the explorer cases, and the list is loaded once by the
            // explicit call below.
            enableEvent = false;

            typesComboBox.SelectedIndex = 0;
            InitSearchByCombobox();

            // Runs after the reload, so the first row in the grid's sorted order becomes the
            // selection, not the first source row.
            SelectFirstRow();

            enableEvent = true;
        }

        /// <summary>
        /// Takes the same steps as InitSearch. Index 0 is the full U.S. list, which the default
        /// branch loads with long names.
        /// </summary>
        public void InitSearchByFullUniverseList()
        {
            enableEvent = false;

            typesComboBox.SelectedIndex = 0;

            InitSearchByCombobox();

            SelectFirstRow();

            enableEvent = true;
        }


        /// <summary>
        /// Picks source rows for the current combo entry, hands them to FillSearchTable with clear
        /// set, then resets the sort indicators. It selects no row, so callers follow it with
        /// SelectFirstRow.
        /// </summary>
        public void InitSearchByCombobox()
        {
            string findStr = null;
            itIsComposites = false;

            DataRow[] rows = null;

            bool longName = false;

            UltraGridBand band;

            // Reads the raw SelectedIndex. The value 2 lies below the removed Russell index, so
            // this test needs no mapping.
            int curVal = typesComboBox.SelectedIndex;

            // Index 2 ("S&P 500 ETF") has no case of its own. It falls to the default branch and
            // reads dataTableFull rows whose SP500 value is not '0'.
            if(curVal == 2)
            {
                findStr = " SP500 <> '0' ";
            }
            else
            {
                findStr = "";
            }

            longName = false;
            #region Switch

            // Entries 5 and 11 have no case and would fall to default. When events are enabled,
            // the combo handler raises an explorer flag for them instead of calling this method.
            switch (SelectedListIndex())
            {

                case 1: // "Full Universe List Canadian Companies" 
                    // The Canadian list is loaded lazily, the first time it is picked while empty.
                    // If the load returns false, the table stays empty and the grid shows no rows.
                    if (CommonFunctions.main.dataTableFullCND.Rows.Count == 0)
                    {
                        if (CommonFunctions.LoadFullUniverseList(CommonFunctions.TypeOfUniverseList.individualCompaniesCND))
                            CommonFunctions.FillTickerCompanyData(CommonFunctions.main.dataTableFullCND, CommonFunctions.TypeOfUniverseList.individualCompaniesCND, null);
                    }
                     // Reads the shared table directly rather than a copy. Its rows are only read,
                     // because FillSearchTable copies their values into new rows.
                     rows = CommonFunctions.main.dataTableFullCND.Select();
                    break;

                case 3: // "Mutual Funds"
                    // longName stays false here, so columns 0 and 1 of the mutual fund copy become
                    // ticker and name.
                    rows = this.dataTableMF.Select();

                    break;

                case 4: // "ETF"
                    rows = this.dataTableETF.Select();

                    break;

                // Composite cases set itIsComposites so that FillSearchTable reads CustomTicker
                // and CompositesName instead of columns 0 and 1.
                case 6: // "ETF As Composites" 
                    findStr = " Code = 'ETF' ";
                    rows = CommonFunctions.main.dataTableAggComposites.Select(findStr);
                    itIsComposites = true;

                    break;

                case 7: // "Custom Composites"
                    rows = CommonFunctions.main.dataTableComposites.Select();
                    itIsComposites = true;

                    break;

                case 8: // "S&P ETF Composite Proxies
                    findStr = " Code = 'SP' OR Code = 'SP500' OR Code = 'SP500MW'  ";
                    rows = CommonFunctions.main.dataTableAggComposites.Select(findStr);
                    itIsComposites = true;

                    break;

                case 9: // "Russell ETF Composite Proxies"
                    findStr = " Code = 'RUS' OR Code = 'RUSPLUS' ";
                    // Sorted by Code, so all RUS rows come before RUSPLUS rows.
                    rows = CommonFunctions.main.dataTableAggComposites.Select(findStr, "Code ASC");
                    itIsComposites = true;

                    break;

                case 10: // "Dorvera Composites" As Custom Composites
                    // Rows are gathered in the order GSECT, SECT, MIND, XIND. The grid's sort
                    // indicator may reorder them on display.
                    List<DataRow> list = new List<DataRow>();

                    findStr = string.Format(" Code = '{0}' ", "GSECT");
                    rows = CommonFunctions.main.dataTableAggComposites.Select(findStr);
                    for (int i = 0; i < rows.Length; i++)
                    {
                        list.Add(rows[i]);
                    }

                    findStr = string.Format(" Code = '{0}' ", "SECT");
                    rows = CommonFunctions.main.dataTableAggComposites.Select(findStr);
                    for (int i = 0; i < rows.Length; i++)
                    {
                        list.Add(rows[i]);
                    }

                    findStr = string.Format(" Code = '{0}' ", "MIND");
                    rows = CommonFunctions.main.dataTableAggComposites.Select(findStr);
                    for (int i = 0; i < rows.Length; i++)
                    {
                        list.Add(rows[i]);
                    }

                    findStr = string.Format(" Code = '{0}' ", "XIND");
                    rows = CommonFunctions.main.dataTableAggComposites.Select(findStr);
                    for (int i = 0; i < rows.Length; i++)
                    {
                        list.Add(rows[i]);
                    }

                    // Worked example: 2 GSECT, 3 SECT, 1 MIND and 4 XIND rows give an array of 10
                    // rows in that order.
                    rows = list.ToArray();

                    itIsComposites = true;

                    break;

                // Reached for index 0, for index 2 and for any index without a case. Only this
                // branch uses the long company name. An empty findStr makes Select return every
                // row.
                default:
                    longName = true;
                    rows = this.dataTableFull.Select(findStr);
                    break;

            }
            #endregion Switch

            // clear is true on this call, so rows from the previous list are dropped before the
            // new ones are added.
            this.FillSearchTable(rows, true, longName);

            band = this.ultraGridFull.DisplayLayout.Bands[0];
            // Re-applies the searched column's indicator after the reload, since a header click
            // (HeaderClickAction is SortSingle) may have moved the sort to the other column.
            InitIndicators(band);
        }


        /// <summary>
        /// Copies the ticker and name of each source row into the two-column SearchTickerList that
        /// the grid is bound to. When clear is false, rows are appended to the existing list.
        /// </summary>
        private void FillSearchTable(DataRow[] rows, bool clear, bool longName)
        {
            // Layout is suspended while rows are added one by one, then resumed with a full layout
            // at the end.
            this.ultraGridFull.SuspendLayout();

            if (clear)
            {
                this.SearchTickerList.Rows.Clear();
            }

            // An empty array leaves the table empty, and the caption then reads "( 0 companies )".
            for (int i = 0; i < rows.Length; i++)
            {
                DataRow newRow = this.SearchTickerList.NewRow();
                if (!itIsComposites)
                {
                    newRow[0] = rows[i][0];

                    if (!longName)
                    {
                        newRow[1] = rows[i][1];
                    }
                    else
                    {
                        // Column 7 holds the long company name (CompanyL in this form's designer
                        // layout).
                        newRow[1] = rows[i][7]; // company long name
                    }
                }
                else
                {
                    // Composite rows are read by column name, so their column order does not
                    // matter, unlike the positional reads above.
                    newRow[0] = rows[i]["CustomTicker"];
                    newRow[1] = rows[i]["CompositesName"];
                }


                SearchTickerList.Rows.Add(newRow);
            }

            // The caption and the Set button state are refreshed after every fill, whatever the
            // source list.
            this.SetTitleOnSearchGrid();
            this.SetEnabledToActionButtons();
            this.ultraGridFull.ResumeLayout(true);
        }

        /// <summary>
        /// For 503 loaded rows the caption becomes " Universe list: ( 503 companies )". The same
        /// word is used for funds and composites.
        /// </summary>
        private void SetTitleOnSearchGrid()
        {
            // Counts every loaded row. Rows hidden by the search filter are still included.
            ultraGridFull.Text = string.Format(" Universe list: ( {0} companies )", this.SearchTickerList.Rows.Count);

        }

        /// <summary>
        /// Only the column being searched carries a sort indicator. If it has none, Ascending is
        /// set; an existing Descending is kept. The search filters below depend on this direction.
        /// </summary>
        private void InitIndicators(UltraGridBand band)
        {
            if (!radioButtonCompany.Checked)
            {
                // Clearing the other column first leaves the searched column as the grid's only
                // sort key.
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

        private void SearchTextBox_TextChanged(object sender, System.EventArgs e)
        {
            // The filter is rebuilt from scratch on every keystroke, so deleting characters widens
            // the list again.
            SynchronizeToFullList();

            // After filtering, the top visible row becomes the only selected row, so Enter or Set
            // picks the nearest match.
            this.ultraGridFull.ActiveRow = this.ultraGridFull.ActiveRowScrollRegion.FirstRow;

            // Skipped when no row is visible, so the code below never touches a null row.
            if (this.ultraGridFull.ActiveRow != null)
            {
                this.ultraGridFull.ActiveRow.Selected = true;
                ultraGridFull.Selected.Rows.Clear();
                ultraGridFull.Selected.Rows.AddRange(new UltraGridRow[] { this.ultraGridFull.ActiveRow });
            }
        }


        /// <summary>
        /// Clears both column filters, then adds one range filter on the searched column, or none
        /// when the text is blank.
        /// </summary>
        private void SynchronizeToFullList()
        {
            UltraGridBand band;
            FilterCondition fc = null;

            // ClearFilters runs InitIndicators first, so the searched column always has a sort
            // direction when a filter is built.
            band = this.ClearFilters();
            // Row filtering is switched on each time before a condition is added. The designer
            // also enables it.
            band.Override.AllowRowFiltering = DefaultableBoolean.True;

            // Empty or whitespace-only text leaves both filters cleared, so every row is shown.
            if (SearchTextBox.Text.Trim().Length > 0)
            {
                // Ticker text is lowercased before filtering. Company text keeps its case.
                if (!radioButtonCompany.Checked)
                    fc = SysnchronizeByTicker(fc, band, SearchTextBox.Text.Trim().ToLower());
                else
                    fc = SinchronizeByCompany(fc, band, SearchTextBox.Text.Trim());
            }

        }

        /// <summary>
        /// Returns band 0, the only band in the SingleBand view, with its indicators reset and both
        /// the Company and Ticker conditions removed.
        /// </summary>
        private UltraGridBand ClearFilters()
        {
            UltraGridBand band = this.ultraGridFull.DisplayLayout.Bands[0];

            InitIndicators(band);

            band.ColumnFilters["Company"].FilterConditions.Clear();
            band.ColumnFilters["Ticker"].FilterConditions.Clear();

            return band;
        }

        /// <summary>
        /// This is a range filter, not a prefix match. With an ascending sort, typing "M" hides
        /// every row before "M" and keeps "M..." through "Z...". The list therefore scrolls to the
        /// first row at or after the typed text.
        /// </summary>
        private FilterCondition SinchronizeByCompany(FilterCondition fc, UltraGridBand band, string company)
        {
            // These are two separate ifs, but the indicator holds one value, so at most one of
            // them assigns fc.
            if (band.Columns["Company"].SortIndicator == SortIndicator.Ascending)
            {
                fc = new FilterCondition(band.Columns["Company"], FilterComparisionOperator.GreaterThanOrEqualTo, company);
            }

            if (band.Columns["Company"].SortIndicator == SortIndicator.Descending)
            {
                fc = new FilterCondition(band.Columns["Company"], FilterComparisionOperator.LessThanOrEqualTo, company);
            }

            // Conditions accumulate in this collection, which is why ClearFilters empties it
            // before each call.
            band.ColumnFilters["Company"].FilterConditions.Add(fc);

            return fc;
        }

        /// <summary>
        /// Uses the same range logic as the company version on the Ticker column. With an ascending
        /// sort and the text "m", tickers at or after "m" stay visible and earlier ones are hidden.
        /// </summary>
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

        /// <summary>
        /// Clearing the text relies on the TextChanged handler to drop the filters and reselect the
        /// top row. Nothing else is reset here.
        /// </summary>
        private void clearFilterButton_Click(object sender, System.EventArgs e)
        {
            this.SearchTextBox.Text = string.Empty;
        }


        #endregion Ticker Functions

        /// <summary>
        /// Entries 5 and 11 load no list. They only raise a flag that closes the dialog below.
        /// </summary>
        private void typesComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (enableEvent)
            {
                // Uses the mapped index, so the explorer entries are recognised with or without
                // the Russell item. With it removed, displayed 10 maps to 11 and raises
                // startAggExplorer.
                switch (SelectedListIndex())
                {
                    case 5: // "ETF By Category"
                        
                        this.startEtfExplorer = true;

                        break;

                    case 11: // "Dorvera Composites By Category"

                        this.startAggExplorer = true;

                        break;

                    default:

                        // Clearing the text raises TextChanged, which removes the old filters
                        // before the new list is loaded.
                        clearFilterButton_Click(sender, e);
                        InitSearchByCombobox();

                        SelectFirstRow();

                        break;
                }
            }

            // This tail runs even when enableEvent is false. Nothing in this form clears the
            // flags, so once one is set, any later call closes the dialog again.
            if (startEtfExplorer || startAggExplorer)
            {
                DialogResult = DialogResult.Cancel;

                Close();
            }
            else
            {
                // Re-evaluates Set and moves focus to the grid, so arrow keys work on the new list
                // at once.
                SetEnabledToActionButtons();

                this.ultraGridFull.Focus();
            }
        }

        /// <summary>
        /// Rows[0] is the first row in the grid's current sort order. An empty grid is skipped.
        /// </summary>
        private void SelectFirstRow()
        {
            if (this.ultraGridFull.Rows.Count > 0)
            {
                this.ultraGridFull.ActiveRow = this.ultraGridFull.Rows[0];
                this.ultraGridFull.ActiveRow.Selected = true;
                this.ultraGridFull.Selected.Rows.Clear();
                this.ultraGridFull.Selected.Rows.AddRange(new UltraGridRow[] { this.ultraGridFull.ActiveRow });
            }
        }


        private void TickerListManager_Load(object sender, System.EventArgs e)
        {

        }
        /// <summary>
        /// Suppresses the grid's summary dialog.
        /// </summary>
        private void ultraGridNew_BeforeSummaryDialog(object sender, Infragistics.Win.UltraWinGrid.BeforeSummaryDialogEventArgs e)
        {
            e.Cancel = true;
        }
        private void SetEnabledToActionButtons()
        {
            // Set stays disabled while no row is selected. The Enter shortcut in the search box
            // checks this state.
            this.OKbutton.Enabled =  this.ultraGridFull.Selected.Rows.Count > 0;
        }

        /// <summary>
        /// Keeps Set in step with mouse and keyboard selection changes in the grid.
        /// </summary>
        private void ultraGridFull_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            SetEnabledToActionButtons();
        }

        private void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
        {
            CommonFunctions.DrawToolTip(e);
        }

        private void TickerListLookUpMF_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape closes the dialog even while the grid or the text box
            // has focus.
            if (e.KeyCode == Keys.Escape)
            {
                // Closing a modal form this way leaves DialogResult as Cancel, so the caller sees
                // Escape as a cancel.
                this.Close();
            }
        }

        private void SearchTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Acts only when a row is selected. TextChanged has already selected the top filtered
            // row, so Enter takes the nearest match.
            if (e.KeyCode == Keys.Return && OKbutton.Enabled)
            {
                OKbutton_Click(sender, e);
            }
        }

        /// <summary>
        /// Double-clicks on rows are handled by ultraGridFull_DoubleClickRow instead.
        /// </summary>
        private void ultraGridFull_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Only the Ticker radio button is wired. It also fires when Ticker is unchecked by
        /// choosing Company, so this one handler covers both switches.
        /// </summary>
        private void radioButtonTicker_CheckedChanged(object sender, EventArgs e)
        {
            if (!radioButtonCompany.Checked)
            {
                // Tickers are typed in upper case. Company names keep the case as typed.
                SearchTextBox.CharacterCasing = CharacterCasing.Upper;
            }
            else
            {
                SearchTextBox.CharacterCasing = CharacterCasing.Normal;
            }

            UltraGridBand band = this.ultraGridFull.DisplayLayout.Bands[0];

            // Clearing the text first drops the old filter, which was built for the other column.
            this.SearchTextBox.Text = string.Empty;

            InitIndicators(band);

            // Reloads the current list with the cleared search text and the new sort column.
            this.typesComboBox_SelectedIndexChanged(sender, e);

        }

        /// <summary>
        /// Behaves like pressing Set. The double-clicked row is the selected one, because the
        /// designer sets CellClickAction to RowSelect.
        /// </summary>
        private void ultraGridFull_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            this.OKbutton_Click(sender, e);
        }

        private void TickerListLookUpStockMF_Shown(object sender, EventArgs e)
        {
            // Focus goes to the grid once the form is visible, so the keyboard starts in the list,
            // not in the search box.
            this.ultraGridFull.Focus();
        }

        #region Witndows Form Designer generated code

        /// <summary>
        /// Disposes the designer container, which owns the image list, the toolbar manager and the
        /// tooltip created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The combo items here fix the indexes both switches use. The grid is
        /// bound to SearchTickerList in dataSetTickerList with Company sorted ascending, matching
        /// the default Company search. KeyPreview lets the form see Escape, and the toolbar hosts
        /// the Set and Close buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TickerListLookUpStockMF));
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("SearchTickerList", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Ticker");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Company", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ManageToolbar");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Apply");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool2 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Close");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool3 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Open");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool4 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("SaveChartSettingsAs");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool5 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("New");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool6 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Clear");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool7 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Apply");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool8 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Close");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            this.OKbutton = new System.Windows.Forms.Button();
            this.imageListToolBar = new System.Windows.Forms.ImageList(this.components);
            this.cancelButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButtonCompany = new System.Windows.Forms.RadioButton();
            this.radioButtonTicker = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.typesComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.clearFilterButton = new System.Windows.Forms.Button();
            this.SearchTextBox = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
            this.dataSetTickerList = new System.Data.DataSet();
            this.dataTableFull = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumnGSector = new System.Data.DataColumn();
            this.dataColumnCompanyL = new System.Data.DataColumn();
            this.dataTableNew = new System.Data.DataTable();
            this.columnTicker = new System.Data.DataColumn();
            this.columnCompany = new System.Data.DataColumn();
            this.columnTickerType = new System.Data.DataColumn();
            this.columnShares = new System.Data.DataColumn();
            this.columnWeight = new System.Data.DataColumn();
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
            this.dataColumn4 = new System.Data.DataColumn();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.ultraGridFull = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.TickerListManager_Fill_Panel = new System.Windows.Forms.Panel();
            this.saveAsButton = new System.Windows.Forms.Button();
            this._TickerListManager_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._TickerListManager_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._TickerListManager_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._TickerListManager_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetTickerList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableFull)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SearchTickerList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableETF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableMF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridFull)).BeginInit();
            this.TickerListManager_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // OKbutton
            // 
            this.OKbutton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.OKbutton.ImageIndex = 4;
            this.OKbutton.ImageList = this.imageListToolBar;
            this.OKbutton.Location = new System.Drawing.Point(12, 0);
            this.OKbutton.Name = "OKbutton";
            this.OKbutton.Size = new System.Drawing.Size(75, 25);
            this.OKbutton.TabIndex = 12;
            this.OKbutton.Text = "Set";
            this.OKbutton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.OKbutton, "Set Ticker");
            this.OKbutton.UseVisualStyleBackColor = false;
            this.OKbutton.Click += new System.EventHandler(this.OKbutton_Click);
            // 
            // imageListToolBar
            // 
            this.imageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBar.ImageStream")));
            this.imageListToolBar.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListToolBar.Images.SetKeyName(0, "Open.ico");
            this.imageListToolBar.Images.SetKeyName(1, "Save.ico");
            this.imageListToolBar.Images.SetKeyName(2, "New.ico");
            this.imageListToolBar.Images.SetKeyName(3, "Clear.ico");
            this.imageListToolBar.Images.SetKeyName(4, "Ok - Green.ico");
            this.imageListToolBar.Images.SetKeyName(5, "Close.ico");
            // 
            // cancelButton
            // 
            this.cancelButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.ImageIndex = 5;
            this.cancelButton.ImageList = this.imageListToolBar;
            this.cancelButton.Location = new System.Drawing.Point(93, 0);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 25);
            this.cancelButton.TabIndex = 13;
            this.cancelButton.Text = "Close";
            this.cancelButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.cancelButton, "Close Lookup");
            this.cancelButton.UseVisualStyleBackColor = false;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.typesComboBox);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.clearFilterButton);
            this.groupBox1.Controls.Add(this.SearchTextBox);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox1.Location = new System.Drawing.Point(18, 17);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(392, 106);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Filter By...";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioButtonCompany);
            this.panel1.Controls.Add(this.radioButtonTicker);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Location = new System.Drawing.Point(6, 57);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(193, 20);
            this.panel1.TabIndex = 22;
            // 
            // radioButtonCompany
            // 
            this.radioButtonCompany.AutoSize = true;
            this.radioButtonCompany.Location = new System.Drawing.Point(118, 1);
            this.radioButtonCompany.Name = "radioButtonCompany";
            this.radioButtonCompany.Size = new System.Drawing.Size(69, 17);
            this.radioButtonCompany.TabIndex = 2;
            this.radioButtonCompany.TabStop = true;
            this.radioButtonCompany.Text = "Company";
            this.radioButtonCompany.UseVisualStyleBackColor = true;
            // 
            // radioButtonTicker
            // 
            this.radioButtonTicker.AutoSize = true;
            this.radioButtonTicker.Location = new System.Drawing.Point(66, 2);
            this.radioButtonTicker.Name = "radioButtonTicker";
            this.radioButtonTicker.Size = new System.Drawing.Size(55, 17);
            this.radioButtonTicker.TabIndex = 1;
            this.radioButtonTicker.TabStop = true;
            this.radioButtonTicker.Text = "Ticker";
            this.radioButtonTicker.UseVisualStyleBackColor = true;
            this.radioButtonTicker.CheckedChanged += new System.EventHandler(this.radioButtonTicker_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Search by:";
            // 
            // typesComboBox
            // 
            this.typesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.typesComboBox.DropDownWidth = 200;
            this.typesComboBox.FormattingEnabled = true;
            this.typesComboBox.Items.AddRange(new object[] {
            "Full Universe List Individual U.S. Companies",
            "Full Universe List Canadian Companies",
            "S&P 500 ETF ",
            "Mutual Funds",
            "ETF By Ticker/Name",
            "ETF By Category",
            "ETF As Composites",
            "Custom Composites",
            "S&P ETF Composite Proxies",
            "Russell ETF Composite Proxies",
            "Dorvera Composites By Ticker/Name",
            "Dorvera Composites By Category"});
            this.typesComboBox.Location = new System.Drawing.Point(96, 25);
            this.typesComboBox.Name = "typesComboBox";
            this.typesComboBox.Size = new System.Drawing.Size(247, 21);
            this.typesComboBox.TabIndex = 19;
            this.typesComboBox.SelectedIndexChanged += new System.EventHandler(this.typesComboBox_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(9, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(86, 13);
            this.label2.TabIndex = 18;
            this.label2.Text = "Universe List As:";
            // 
            // clearFilterButton
            // 
            this.clearFilterButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.clearFilterButton.Location = new System.Drawing.Point(304, 77);
            this.clearFilterButton.Name = "clearFilterButton";
            this.clearFilterButton.Size = new System.Drawing.Size(77, 21);
            this.clearFilterButton.TabIndex = 7;
            this.clearFilterButton.Text = "Clear Search";
            this.clearFilterButton.UseVisualStyleBackColor = false;
            this.clearFilterButton.Click += new System.EventHandler(this.clearFilterButton_Click);
            // 
            // SearchTextBox
            // 
            this.SearchTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.SearchTextBox.Location = new System.Drawing.Point(11, 77);
            this.SearchTextBox.Name = "SearchTextBox";
            this.SearchTextBox.Size = new System.Drawing.Size(288, 20);
            this.SearchTextBox.TabIndex = 4;
            this.SearchTextBox.TextChanged += new System.EventHandler(this.SearchTextBox_TextChanged);
            this.SearchTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchTextBox_KeyDown);
            // 
            // dataSetTickerList
            // 
            this.dataSetTickerList.DataSetName = "TickerListDataSet";
            this.dataSetTickerList.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTableFull,
            this.dataTableNew,
            this.SearchTickerList,
            this.dataTableETF,
            this.dataTableMF});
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
            this.dataColumnGSector,
            this.dataColumnCompanyL});
            this.dataTableFull.TableName = "FullTickerList";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "Ticker";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "Company";
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "Sector";
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "SubInd";
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "MInd";
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "SP500";
            // 
            // dataColumnGSector
            // 
            this.dataColumnGSector.ColumnName = "GSector";
            // 
            // dataColumnCompanyL
            // 
            this.dataColumnCompanyL.Caption = "Company";
            this.dataColumnCompanyL.ColumnName = "CompanyL";
            // 
            // dataTableNew
            // 
            this.dataTableNew.Columns.AddRange(new System.Data.DataColumn[] {
            this.columnTicker,
            this.columnCompany,
            this.columnTickerType,
            this.columnShares,
            this.columnWeight});
            this.dataTableNew.TableName = "NewTickerList";
            // 
            // columnTicker
            // 
            this.columnTicker.ColumnName = "Ticker";
            // 
            // columnCompany
            // 
            this.columnCompany.ColumnName = "Company";
            this.columnCompany.DefaultValue = "";
            // 
            // columnTickerType
            // 
            this.columnTickerType.ColumnName = "Type";
            this.columnTickerType.DefaultValue = "Individual Companies";
            // 
            // columnShares
            // 
            this.columnShares.ColumnName = "Shares";
            this.columnShares.DataType = typeof(int);
            this.columnShares.DefaultValue = 0;
            // 
            // columnWeight
            // 
            this.columnWeight.ColumnName = "Weight";
            this.columnWeight.DataType = typeof(double);
            this.columnWeight.DefaultValue = 0D;
            // 
            // SearchTickerList
            // 
            this.SearchTickerList.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn5,
            this.dataColumn6});
            this.SearchTickerList.TableName = "SearchTickerList";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "Ticker";
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "Company";
            // 
            // dataTableETF
            // 
            this.dataTableETF.Columns.AddRange(new System.Data.DataColumn[] {
            this.EtfTicker,
            this.EtfCompany,
            this.dataColumnETFCategory});
            this.dataTableETF.TableName = "ETF";
            // 
            // EtfTicker
            // 
            this.EtfTicker.ColumnName = "EtfTicker";
            // 
            // EtfCompany
            // 
            this.EtfCompany.ColumnName = "EtfCompany";
            // 
            // dataColumnETFCategory
            // 
            this.dataColumnETFCategory.ColumnName = "ETFCategory";
            // 
            // dataTableMF
            // 
            this.dataTableMF.Columns.AddRange(new System.Data.DataColumn[] {
            this.MfTicker,
            this.MfCompany,
            this.dataColumnStrategyRepresent});
            this.dataTableMF.TableName = "MF";
            // 
            // MfTicker
            // 
            this.MfTicker.ColumnName = "MfTicker";
            // 
            // MfCompany
            // 
            this.MfCompany.ColumnName = "MfCompany";
            // 
            // dataColumnStrategyRepresent
            // 
            this.dataColumnStrategyRepresent.ColumnName = "StrategyRepresent";
            this.dataColumnStrategyRepresent.DataType = typeof(int);
            this.dataColumnStrategyRepresent.DefaultValue = 0;
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "Company";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "Tickers files|*.txt;*.txs";
            this.saveFileDialog.InitialDirectory = "C:\\Dorvera\\Ports";
            this.saveFileDialog.Title = "Save Ticker List As...";
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Tickers files|*.txt;*.txs";
            this.openFileDialog.InitialDirectory = "C:\\Dorvera\\Ports";
            this.openFileDialog.Title = "Load Ticker List...";
            // 
            // ultraGridFull
            // 
            this.ultraGridFull.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ultraGridFull.DataMember = "SearchTickerList";
            this.ultraGridFull.DataSource = this.dataSetTickerList;
            this.ultraGridFull.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 109;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 262;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2});
            this.ultraGridFull.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraGridFull.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGridFull.DisplayLayout.MaxRowScrollRegions = 1;
            this.ultraGridFull.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.ultraGridFull.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ultraGridFull.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridFull.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGridFull.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.ultraGridFull.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridFull.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ultraGridFull.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridFull.DisplayLayout.Override.FormulaRowIndexSource = Infragistics.Win.UltraWinGrid.FormulaRowIndexSource.ListIndex;
            this.ultraGridFull.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.ultraGridFull.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.ultraGridFull.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.ultraGridFull.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ultraGridFull.Location = new System.Drawing.Point(18, 129);
            this.ultraGridFull.Name = "ultraGridFull";
            this.ultraGridFull.Size = new System.Drawing.Size(392, 479);
            this.ultraGridFull.TabIndex = 14;
            this.ultraGridFull.Text = "Universe List";
            this.ultraGridFull.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ultraGridFull_AfterSelectChange);
            this.ultraGridFull.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ultraGridFull_DoubleClickRow);
            this.ultraGridFull.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ultraGridFull_MouseDoubleClick);
            // 
            // TickerListManager_Fill_Panel
            // 
            this.TickerListManager_Fill_Panel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.TickerListManager_Fill_Panel.Controls.Add(this.ultraGridFull);
            this.TickerListManager_Fill_Panel.Controls.Add(this.saveAsButton);
            this.TickerListManager_Fill_Panel.Controls.Add(this.groupBox1);
            this.TickerListManager_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.TickerListManager_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TickerListManager_Fill_Panel.Location = new System.Drawing.Point(0, 26);
            this.TickerListManager_Fill_Panel.Name = "TickerListManager_Fill_Panel";
            this.TickerListManager_Fill_Panel.Size = new System.Drawing.Size(426, 625);
            this.TickerListManager_Fill_Panel.TabIndex = 0;
            // 
            // saveAsButton
            // 
            this.saveAsButton.ImageKey = "DISK06.ICO";
            this.saveAsButton.ImageList = this.imageListToolBar;
            this.saveAsButton.Location = new System.Drawing.Point(211, 537);
            this.saveAsButton.Name = "saveAsButton";
            this.saveAsButton.Size = new System.Drawing.Size(75, 23);
            this.saveAsButton.TabIndex = 11;
            this.saveAsButton.Text = "Save As...";
            this.saveAsButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.saveAsButton.UseVisualStyleBackColor = true;
            // 
            // _TickerListManager_Toolbars_Dock_Area_Left
            // 
            this._TickerListManager_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._TickerListManager_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this._TickerListManager_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._TickerListManager_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._TickerListManager_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 26);
            this._TickerListManager_Toolbars_Dock_Area_Left.Name = "_TickerListManager_Toolbars_Dock_Area_Left";
            this._TickerListManager_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 625);
            this._TickerListManager_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.ultraToolbarsManager1.Appearance = appearance2;
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.ImageListSmall = this.imageListToolBar;
            this.ultraToolbarsManager1.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            controlContainerTool1.CanSetWidth = true;
            controlContainerTool1.ControlName = "OKbutton";
            controlContainerTool2.CanSetWidth = true;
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
            appearance1.Image = 0;
            controlContainerTool3.SharedPropsInternal.AppearancesSmall.Appearance = appearance1;
            controlContainerTool3.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
            appearance3.Image = 1;
            controlContainerTool4.SharedPropsInternal.AppearancesSmall.Appearance = appearance3;
            appearance4.Image = 1;
            controlContainerTool4.SharedPropsInternal.AppearancesSmall.AppearanceOnMenu = appearance4;
            controlContainerTool4.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
            appearance5.Image = 2;
            controlContainerTool5.SharedPropsInternal.AppearancesSmall.Appearance = appearance5;
            controlContainerTool5.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
            appearance6.Image = 3;
            controlContainerTool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
            controlContainerTool6.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
            controlContainerTool7.CanSetWidth = true;
            controlContainerTool7.ControlName = "OKbutton";
            appearance7.Image = 4;
            controlContainerTool7.SharedPropsInternal.AppearancesSmall.Appearance = appearance7;
            controlContainerTool7.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            controlContainerTool8.CanSetWidth = true;
            controlContainerTool8.ControlName = "cancelButton";
            appearance8.Image = 5;
            controlContainerTool8.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
            controlContainerTool8.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            controlContainerTool3,
            controlContainerTool4,
            controlContainerTool5,
            controlContainerTool6,
            controlContainerTool7,
            controlContainerTool8});
            // 
            // _TickerListManager_Toolbars_Dock_Area_Right
            // 
            this._TickerListManager_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._TickerListManager_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this._TickerListManager_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._TickerListManager_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._TickerListManager_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(426, 26);
            this._TickerListManager_Toolbars_Dock_Area_Right.Name = "_TickerListManager_Toolbars_Dock_Area_Right";
            this._TickerListManager_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 625);
            this._TickerListManager_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _TickerListManager_Toolbars_Dock_Area_Top
            // 
            this._TickerListManager_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._TickerListManager_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this._TickerListManager_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._TickerListManager_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._TickerListManager_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._TickerListManager_Toolbars_Dock_Area_Top.Name = "_TickerListManager_Toolbars_Dock_Area_Top";
            this._TickerListManager_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(426, 26);
            this._TickerListManager_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _TickerListManager_Toolbars_Dock_Area_Bottom
            // 
            this._TickerListManager_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._TickerListManager_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this._TickerListManager_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._TickerListManager_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._TickerListManager_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 651);
            this._TickerListManager_Toolbars_Dock_Area_Bottom.Name = "_TickerListManager_Toolbars_Dock_Area_Bottom";
            this._TickerListManager_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(426, 0);
            this._TickerListManager_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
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
            // TickerListLookUpStockMF
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(426, 651);
            this.Controls.Add(this.TickerListManager_Fill_Panel);
            this.Controls.Add(this.OKbutton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this._TickerListManager_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._TickerListManager_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._TickerListManager_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._TickerListManager_Toolbars_Dock_Area_Top);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TickerListLookUpStockMF";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ticker LookUp...";
            this.Load += new System.EventHandler(this.TickerListManager_Load);
            this.Shown += new System.EventHandler(this.TickerListLookUpStockMF_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TickerListLookUpMF_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetTickerList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableFull)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableNew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SearchTickerList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableETF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableMF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridFull)).EndInit();
            this.TickerListManager_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Windows Form Designer generated code
    }
}
