/*
 * Shows a chosen slice of the stock universe in a lookup grid, lets the user narrow it by ticker
 * or company text, and exports the listed tickers to a text file. Callers set the code fields
 * (MIndustry, XIndustry, Sector, GSector, tickerToSet, mainTicker) and then call InitSearch or
 * InitSearchByFullUniverseList. These pick a combo index, and InitSearchByCombobox queries a
 * private copy of the universe table for that index. FillSearchTable then copies the matching rows
 * into SearchTickerList, which the grid displays, and SetTitleOnSearchGrid captions the grid with
 * a group name and row count. The enableEvent flag stops the combo handler from running while the
 * index is being set from code.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using DorteRo.commonManagement;
using DorteRo.Constants;

#endregion

namespace DorteRo.commonGUI
{
    /// <summary>
    /// Lookup dialog whose grid is bound to the two-column SearchTickerList table; the other tables
    /// in dataSetTickerList are only built with their column schemas here.
    /// </summary>
    public class AggregateTickersList : Form
    {
        public MainForm parent;
        public SeriesToolTip startUp;
        /// <summary>
        /// Used both ways: it holds the composite ticker whose members are listed for combo index
        /// 6, and GetCurrent writes the selected grid ticker into it.
        /// </summary>
        public string tickerToSet;
        public string mainTicker;
        /// <summary>
        /// Filter codes matched against the universe table's MInd, SubInd, Sector and GSector
        /// columns; each starts empty, so a query run before a code is set matches a blank value.
        /// </summary>
        public string MIndustry = string.Empty;
        public string XIndustry = string.Empty;
        public string Sector = string.Empty;
        public string GSector = string.Empty;
        /// <summary>
        /// Kept false while InitSearch methods set the combo index, so
        /// typesComboBox_SelectedIndexChanged skips its clear, rebuild and lookup steps during that
        /// setup.
        /// </summary>
        private bool enableEvent;
        public CommonFunctions.TypeOfUniverseList typeOfList;
        /// <summary>
        /// Tells FillSearchTable whether the source rows are composite rows, which carry named
        /// columns, or universe rows, which are read by position.
        /// </summary>
        private bool itIsComposites;
        private IContainer components;
        private GroupBox groupBox1;
        private ZBaseWrapper.CommonParts.ZRSTextBox.UserBox SearchTextBox;
        private Button saveAsButton;
        private Button cancelButton;
        private DataSet dataSetTickerList;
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
        private UltraToolbarsDockArea _AggregateTickersList_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _AggregateTickersList_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _AggregateTickersList_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _AggregateTickersList_Toolbars_Dock_Area_Bottom;
        private ImageList imageListToolBar;
        private DataColumn dataColumn7;
        private DataColumn dataColumn8;
        private DataColumn dataColumn9;
        private DataColumn dataColumn10;
        private DataTable SearchTickerList;
        private DataColumn dataColumn5;
        private DataColumn dataColumn6;
        private Button lokupButton;
        public ComboBox typesComboBox;
        private Label label2;
        private DataColumn columnCompany;
        private System.Windows.Forms.ToolTip toolTip1;
        private DataColumn columnTickerType;
        private DataColumn columnShares;
        private DataColumn columnWeight;
        public DataTable dataTableETF;
        private DataColumn EtfTicker;
        private DataColumn EtfCompany;
        public DataTable dataTableMF;
        private DataColumn MfTicker;
        private DataColumn MfCompany;
        private DataColumn dataColumnETFCategory;
        private DataColumn dataColumnGSector;
        private RadioButton radioButtonCompany;
        private RadioButton radioButtonTicker;
        private Button buttonExport;

        public AggregateTickersList()
        {
            InitializeComponent();
            radioButtonCompany.Checked = true;
            // Must run before any search, because every InitSearchByCombobox query reads the
            // dataTableFull copy made here.
            loadUniversLists();
            CommonFunctions.FillMIndustry();
            CommonFunctions.FillXIndustry();
            CommonFunctions.FillXSector();
            CommonFunctions.FillGSector();

            // Removes the seventh item, which the switches below treat as index 6 (composites);
            // any items after it move down one place.
            if (!AdditionalServices.Default.DisplayCompositesTickers)
                typesComboBox.Items.RemoveAt(6);
        }

        /// <summary>
        /// Copies the first cell of the first selected row into tickerToSet; if no row is selected,
        /// tickerToSet keeps its previous value.
        /// </summary>
        private void GetCurrent()
        {
            if (ultraGridFull.Selected.Rows.Count > 0)
            {
                UltraGridRow row = null;
                row = ultraGridFull.Selected.Rows[0];
                tickerToSet = row.Cells[0].Text;
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void loadUniversLists()
        {
            // DataTable.Copy gives this form its own structure and rows, which replace the
            // designer-built empty table, so selects here never touch the shared table.
            dataTableFull = CommonFunctions.main.dataTableFull.Copy();
        }

        public void InitSearch()
        {
            enableEvent = false;
            // MIndustry starts as an empty string, so this picks industry mode (index 0) unless a
            // caller has set it to null, which falls back to the full list (index 4).
            if (MIndustry != null)
                typesComboBox.SelectedIndex = 0;
            else
                typesComboBox.SelectedIndex = 4;
            InitSearchByCombobox();
            SelectFirstRow();
            enableEvent = true;
        }

        public void InitSearchByFullUniverseList()
        {
            enableEvent = false;
            typesComboBox.SelectedIndex = 4;
            InitSearchByCombobox();
            SelectFirstRow();
            enableEvent = true;
        }

        /// <summary>
        /// Builds the row set for the current combo index. Indexes 0, 1, 2 and 5 filter on one code
        /// column, 3 keeps rows whose SP500 is not '0', and any other index selects every row. For
        /// example, with Sector "40" and index 2, the filter is " Sector = '40' ".
        /// </summary>
        public void InitSearchByCombobox()
        {
            string cond = null;
            itIsComposites = false;

            DataRow[] rows = null;

            switch (typesComboBox.SelectedIndex)
            {
                case 5:
                    cond = string.Format(" GSector = '{0}' ", GSector);
                    rows = dataTableFull.Select(cond);
                    break;
                case 2:
                    cond = string.Format(" Sector = '{0}' ", Sector);
                    rows = dataTableFull.Select(cond);
                    break;
                case 1:
                    cond = string.Format(" SubInd = '{0}' ", XIndustry);
                    rows = dataTableFull.Select(cond);
                    break;
                case 0:
                    cond = string.Format(" MInd = '{0}' ", MIndustry);
                    rows = dataTableFull.Select(cond);
                    break;
                case 3:
                    cond = " SP500 <> '0' ";
                    rows = dataTableFull.Select(cond);
                    break;
                default:
                    // Index 6 also passes through this branch first, so it too disables the lookup
                    // button and selects every row before the composite block below replaces those
                    // rows.
                    lokupButton.Enabled = false;
                    cond = "";
                    rows = dataTableFull.Select(cond);
                    break;
            }

            // Member rows are created from the composites table's schema but never added to it.
            // Each name is tried in order: company, mutual fund, ETF, then composite, moving on
            // only while the name found is empty.
            if (typesComboBox.SelectedIndex == 6)
            {
                List<DataRow> customRowsList = new List<DataRow>();
                StringCollection tickerList = new StringCollection();
                string standardCompositeTicker = CommonFunctions.GetCompositeStandardTickerByCustomTicker(tickerToSet);

                CommonFunctions.FillCompositeTickersList(tickerToSet, standardCompositeTicker, tickerList, mainTicker);

                for (int i = 0; i < tickerList.Count; i++)
                {
                    DataRow row = CommonFunctions.main.dataTableComposites.NewRow();
                    row["CustomTicker"] = tickerList[i];

                    var cName = CommonFunctions.GetCompanyName(tickerList[i],true);

                    if (cName.Length == 0)
                        cName = CommonFunctions.GetMFName(tickerList[i]);

                    if (cName.Length == 0)
                        cName = CommonFunctions.GetEtfName(tickerList[i]);

                    if (cName.Length == 0)
                        cName = CommonFunctions.GetCompositeNameByTicker(tickerList[i]);

                    row["CompositesName"] = cName;
                    customRowsList.Add(row);
                }

                rows = customRowsList.ToArray();
                itIsComposites = true;
            }

            FillSearchTable(rows, true);
        }

        /// <summary>
        /// Rows are appended rather than rebound; with clear false, new rows would add to those
        /// already listed. The grid layout is suspended during the loop and resumed afterwards.
        /// </summary>
        private void FillSearchTable(DataRow[] rows, bool clear)
        {
            ultraGridFull.SuspendLayout();
            if (clear)
                SearchTickerList.Rows.Clear();

            for (int i = 0; i < rows.Length; i++)
            {
                DataRow row = SearchTickerList.NewRow();
                if (!itIsComposites)
                {
                    // Universe rows are read by position: column 0 goes to Ticker and column 7 of
                    // the copied universe table goes to Company.
                    row[0] = rows[i][0];
                    row[1] = rows[i][7];
                }
                else
                {
                    row[0] = rows[i]["CustomTicker"];
                    row[1] = rows[i]["CompositesName"];
                }

                SearchTickerList.Rows.Add(row);
            }

            ultraGridFull.ResumeLayout(true);
            SetTitleOnSearchGrid();
        }

        /// <summary>
        /// Uses the name for the current code when the lookup dictionary has it, otherwise the
        /// combo caption. For example, index 3 with 500 rows gives " S&amp;P 500 ( 500 companies
        /// )". Index 4 has no case, so 3200 rows give " 3200 companies ".
        /// </summary>
        private void SetTitleOnSearchGrid()
        {
            string grpName = null;

            switch (typesComboBox.SelectedIndex)
            {
                case 6:
                    grpName = CommonFunctions.GetCompositeNameByTicker(tickerToSet);
                    break;
                case 3:
                    grpName = "S&P 500";
                    break;
                case 5:
                    if (CommonFunctions.GSector.ContainsKey(GSector))
                        grpName = (string) CommonFunctions.GSector[GSector];
                    else
                        grpName = "Global Sector";
                    break;
                case 2:
                    if (CommonFunctions.XSector.ContainsKey(Sector))
                        grpName = (string) CommonFunctions.XSector[Sector];
                    else
                        grpName = "Dorvera Econ Sector";
                    break;
                case 1:
                    if (CommonFunctions.XIndustry.ContainsKey(XIndustry))
                        grpName = (string) CommonFunctions.XIndustry[XIndustry];
                    else
                        grpName = "Dorvera SubIndustry";
                    break;
                case 0:
                    if (CommonFunctions.MIndustry.ContainsKey(MIndustry))
                        grpName = (string) CommonFunctions.MIndustry[MIndustry];
                    else
                        grpName = "Dorvera Industry";
                    break;
            }

            if (grpName != null)
                ultraGridFull.Text = string.Format(" {0} ( {1} companies )", grpName, SearchTickerList.Rows.Count);
            else
                ultraGridFull.Text = string.Format(" {0} companies ", SearchTickerList.Rows.Count);

            ultraGridFull.DisplayLayout.Bands[0].Header.Caption = ultraGridFull.Text;
            ultraGridFull.DisplayLayout.Bands[0].Header.ToolTipText = ultraGridFull.Text;
        }

        /// <summary>
        /// Keeps exactly one of Ticker and Company carrying a sort indicator, the one that matches
        /// the search mode. An existing direction is kept, and None becomes Ascending, which the
        /// filter builders below depend on.
        /// </summary>
        private void InitIndicators(UltraGridBand band)
        {
            if (!radioButtonCompany.Checked)
            {
                band.Columns["Company"].SortIndicator = SortIndicator.None;

                if (band.Columns["Ticker"].SortIndicator == SortIndicator.None)
                    band.Columns["Ticker"].SortIndicator = SortIndicator.Ascending;
            }
            else
            {
                band.Columns["Ticker"].SortIndicator = SortIndicator.None;

                if (band.Columns["Company"].SortIndicator == SortIndicator.None)
                    band.Columns["Company"].SortIndicator = SortIndicator.Ascending;
            }
        }

        /// <summary>
        /// After filtering, the first row of the visible scroll region becomes the active row and
        /// the only selected row; nothing happens when the filter leaves no rows.
        /// </summary>
        private void SearchTextBox_TextChanged(object sender, EventArgs e)
        {
            SynchronizeToFullList();
            ultraGridFull.ActiveRow = ultraGridFull.ActiveRowScrollRegion.FirstRow;
            if (ultraGridFull.ActiveRow != null)
            {
                ultraGridFull.ActiveRow.Selected = true;
                ultraGridFull.Selected.Rows.Clear();
                ultraGridFull.Selected.Rows.AddRange(new[] {ultraGridFull.ActiveRow});
            }
        }

        /// <summary>
        /// Every change rebuilds the filter from scratch: ClearFilters drops the old conditions and
        /// resets the indicators before a new condition is added. Whitespace-only text leaves the
        /// grid unfiltered.
        /// </summary>
        private void SynchronizeToFullList()
        {
            FilterCondition fc = null;
            UltraGridBand band = ClearFilters();
            band.Override.AllowRowFiltering = DefaultableBoolean.True;
            if (SearchTextBox.Text.Trim().Length != 0)
            {
                if (!radioButtonCompany.Checked)
                {
                    fc = SysnchronizeByTicker(fc, band, SearchTextBox.Text.Trim());
                }
                else
                {
                    fc = SinchronizeByCompany(fc, band, SearchTextBox.Text.Trim());
                }
            }
        }

        private UltraGridBand ClearFilters()
        {
            UltraGridBand band = ultraGridFull.DisplayLayout.Bands[0];
            band.Override.AllowRowFiltering = DefaultableBoolean.True;
            InitIndicators(band);
            band.ColumnFilters.ClearAllFilters();
            return band;
        }

        /// <summary>
        /// The direction of the column's sort picks the match: ascending filters with BeginsWith,
        /// descending with EndsWith. With "AP", an ascending sort keeps "APPLE CORP" and a
        /// descending one keeps "GRAPEAP".
        /// </summary>
        private FilterCondition SinchronizeByCompany(FilterCondition fc, UltraGridBand band, string company)
        {
            if (band.Columns["Company"].SortIndicator == SortIndicator.Ascending)
            {
                fc = new FilterCondition(band.Columns["Company"], FilterComparisionOperator.BeginsWith, company);
            }
            if (band.Columns["Company"].SortIndicator == SortIndicator.Descending)
            {
                fc = new FilterCondition(band.Columns["Company"], FilterComparisionOperator.EndsWith, company);
            }
            // fc is only set when the indicator is Ascending or Descending; ClearFilters runs
            // InitIndicators first so that the Company column has one of these.
            band.ColumnFilters["Company"].FilterConditions.Add(fc);
            return fc;
        }

        private FilterCondition SysnchronizeByTicker(FilterCondition fc, UltraGridBand band, string ticker)
        {
            if (band.Columns["Ticker"].SortIndicator == SortIndicator.Ascending)
            {
                fc = new FilterCondition(band.Columns["Ticker"], FilterComparisionOperator.BeginsWith, ticker);
            }
            else if (band.Columns["Ticker"].SortIndicator == SortIndicator.Descending)
            {
                fc = new FilterCondition(band.Columns["Ticker"], FilterComparisionOperator.EndsWith, ticker);
            }
            // Like the company path, this relies on InitIndicators having given the Ticker column
            // a direction before it is called.
            band.ColumnFilters["Ticker"].FilterConditions.Add(fc);
            return fc;
        }

        private void clearFilterButton_Click(object sender, EventArgs e)
        {
            // Setting the text fires SearchTextBox_TextChanged, which is what clears the grid
            // filter.
            SearchTextBox.Text = string.Empty;
        }

        /// <summary>
        /// Opens a code picker of the kind that matches the combo index, with unmatched indexes
        /// using the industry kind. On OK, the chosen code goes into the matching field and the
        /// list is rebuilt for it. On cancel, nothing changes.
        /// </summary>
        private void lokupButton_Click(object sender, EventArgs e)
        {
            var tlu = new CompareSubList();

            switch (typesComboBox.SelectedIndex)
            {
                case 5:
                    tlu.FillList(CompareSubList.SubType.gsector);
                    break;
                case 2:
                    tlu.FillList(CompareSubList.SubType.sector);
                    break;
                case 1:
                    tlu.FillList(CompareSubList.SubType.subindustry);
                    break;
                case 0:
                    tlu.FillList(CompareSubList.SubType.mindustry);
                    break;
                default:
                    tlu.FillList(CompareSubList.SubType.mindustry);
                    break;
            }

            if (tlu.ShowDialog() == DialogResult.OK)
            {
                switch (typesComboBox.SelectedIndex)
                {
                    case 5:
                        GSector = tlu.code;
                        break;
                    case 2:
                        Sector = tlu.code;
                        break;
                    case 1:
                        XIndustry = tlu.code;
                        tlu.FillList(CompareSubList.SubType.subindustry);
                        break;
                    case 0:
                        MIndustry = tlu.code;
                        break;
                    default:
                        MIndustry = tlu.code;
                        break;
                }
                InitSearchByCombobox();
                SelectFirstRow();
                SetTitleOnSearchGrid();
            }
        }

        private void typesComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (enableEvent)
            {
                // Clearing the search text first removes any filter meant for the previous list
                // before the new rows arrive.
                clearFilterButton_Click(sender, e);

                InitSearchByCombobox();

                // The lookup button is disabled by the default branch of InitSearchByCombobox, so
                // the code picker only opens for index values that need a code.
                if (lokupButton.Enabled)
                    lokupButton_Click(sender, e);

                SelectFirstRow();
            }
        }

        /// <summary>
        /// Makes row 0 both active and the only selected row, so GetCurrent and the export see a
        /// defined selection; an empty grid is left as it is.
        /// </summary>
        private void SelectFirstRow()
        {
            if (ultraGridFull.Rows.Count > 0)
            {
                ultraGridFull.ActiveRow = ultraGridFull.Rows[0];
                ultraGridFull.ActiveRow.Selected = true;
                ultraGridFull.Selected.Rows.Clear();
                ultraGridFull.Selected.Rows.AddRange(new[] {ultraGridFull.ActiveRow});
            }
        }

        /// <summary>
        /// Closes the startup tooltip window when this form loads, if one was handed in.
        /// </summary>
        private void TickerListManager_Load(object sender, EventArgs e)
        {
            if (startUp != null)
                startUp.Close();
        }

        private void ultraGridNew_BeforeSummaryDialog(object sender, BeforeSummaryDialogEventArgs e)
        {
            // Cancelling the event stops the grid's summary dialog from ever opening.
            e.Cancel = true;
        }

        private void ultraGridFull_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
        }

        private void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
        {
            CommonFunctions.DrawToolTip(e);
        }

        private void TickerListLookUp_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape closes the form even when a child control has focus.
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        private void TickerListLookUp_Shown(object sender, EventArgs e)
        {
            // Starts the startup window's timer once this form is visible, then puts focus on the
            // grid for keyboard navigation.
            if (startUp != null)
                startUp.splashTimer.Enabled = true;
            ultraGridFull.Focus();
        }

        /// <summary>
        /// Both radio buttons share one group box, so this single handler runs when Ticker becomes
        /// checked and when it becomes unchecked. Ticker mode upper-cases typed text.
        /// </summary>
        private void radioButtonTicker_CheckedChanged(object sender, EventArgs e)
        {
            if (!radioButtonCompany.Checked)
                SearchTextBox.CharacterCasing = CharacterCasing.Upper;
            else
                SearchTextBox.CharacterCasing = CharacterCasing.Normal;

            UltraGridBand band = ultraGridFull.DisplayLayout.Bands[0];
            // Clearing the text re-runs the filter through TextChanged. InitIndicators then moves
            // the sort indicator to the column of the new mode.
            SearchTextBox.Text = string.Empty;
            InitIndicators(band);
        }

        /// <summary>
        /// Writes one ticker per line from every row of SearchTickerList, whether or not the grid
        /// filter hides it. The dialog starts in a Ports folder under the sharing area when one is
        /// configured, otherwise under the user root directory.
        /// </summary>
        private void buttonExport_Click(object sender, EventArgs e)
        {
            if (ultraGridFull.Rows.Count > 0)
            {
                if (Properties.Settings.Default.DirectotyOfSharingArea.Length > 0)
                    saveFileDialog.InitialDirectory = string.Format("{0}\\Ports",
                        Properties.Settings.Default.DirectotyOfSharingArea);
                else
                    saveFileDialog.InitialDirectory = string.Format("{0}\\Ports", ConstantsHolder.userRootDir);

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    StreamWriter streamWriter;

                    // The using block closes the writer even if a row's Ticker cannot be cast to
                    // string and the loop throws.
                    using (streamWriter = new StreamWriter(saveFileDialog.FileName))
                    {
                        for (int i = 0; i < SearchTickerList.Rows.Count; i++)
                        {
                            streamWriter.WriteLine((string) SearchTickerList.Rows[i]["Ticker"]);
                        }
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the image list, tooltip and toolbar manager, so disposing it
            // releases them along with the form.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, the five data tables and their columns, and the grid bound to
        /// SearchTickerList. A top toolbar hosts the Export and Close buttons. All Begin/EndInit
        /// and Suspend/ResumeLayout calls are paired so that properties are applied before layout
        /// runs.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AggregateTickersList));
            UltraGridBand ultraGridBand1 = new UltraGridBand("SearchTickerList", -1);
            UltraGridColumn ultraGridColumn1 = new UltraGridColumn("Ticker");
            UltraGridColumn ultraGridColumn2 = new UltraGridColumn("Company");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            UltraToolbar ultraToolbar1 = new UltraToolbar("ManageToolbar");
            ControlContainerTool controlContainerTool1 = new ControlContainerTool("export");
            ControlContainerTool controlContainerTool2 = new ControlContainerTool("Close");
            ControlContainerTool controlContainerTool3 = new ControlContainerTool("Open");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            ControlContainerTool controlContainerTool4 = new ControlContainerTool("SaveChartSettingsAs");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            ControlContainerTool controlContainerTool5 = new ControlContainerTool("New");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            ControlContainerTool controlContainerTool6 = new ControlContainerTool("Clear");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            ControlContainerTool controlContainerTool7 = new ControlContainerTool("Apply");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            ControlContainerTool controlContainerTool8 = new ControlContainerTool("Close");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            ControlContainerTool controlContainerTool9 = new ControlContainerTool("export");
            cancelButton = new Button();
            imageListToolBar = new ImageList(components);
            groupBox1 = new GroupBox();
            radioButtonCompany = new RadioButton();
            radioButtonTicker = new RadioButton();
            clearFilterButton = new Button();
            SearchTextBox = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
            dataSetTickerList = new DataSet();
            dataTableFull = new DataTable();
            dataColumn1 = new DataColumn();
            dataColumn2 = new DataColumn();
            dataColumn7 = new DataColumn();
            dataColumn8 = new DataColumn();
            dataColumn9 = new DataColumn();
            dataColumn10 = new DataColumn();
            dataColumnGSector = new DataColumn();
            dataTableNew = new DataTable();
            columnTicker = new DataColumn();
            columnCompany = new DataColumn();
            columnTickerType = new DataColumn();
            columnShares = new DataColumn();
            columnWeight = new DataColumn();
            SearchTickerList = new DataTable();
            dataColumn5 = new DataColumn();
            dataColumn6 = new DataColumn();
            dataTableETF = new DataTable();
            EtfTicker = new DataColumn();
            EtfCompany = new DataColumn();
            dataColumnETFCategory = new DataColumn();
            dataTableMF = new DataTable();
            MfTicker = new DataColumn();
            MfCompany = new DataColumn();
            dataColumn4 = new DataColumn();
            saveFileDialog = new SaveFileDialog();
            openFileDialog = new OpenFileDialog();
            ultraGridFull = new UltraGrid();
            TickerListManager_Fill_Panel = new Panel();
            lokupButton = new Button();
            typesComboBox = new ComboBox();
            label2 = new Label();
            saveAsButton = new Button();
            _AggregateTickersList_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
            _AggregateTickersList_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
            _AggregateTickersList_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
            _AggregateTickersList_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            buttonExport = new Button();
            ultraToolbarsManager1 = new UltraToolbarsManager(components);
            groupBox1.SuspendLayout();
            ((ISupportInitialize) dataSetTickerList).BeginInit();
            ((ISupportInitialize) dataTableFull).BeginInit();
            ((ISupportInitialize) dataTableNew).BeginInit();
            ((ISupportInitialize) SearchTickerList).BeginInit();
            ((ISupportInitialize) dataTableETF).BeginInit();
            ((ISupportInitialize) dataTableMF).BeginInit();
            ((ISupportInitialize) ultraGridFull).BeginInit();
            TickerListManager_Fill_Panel.SuspendLayout();
            ((ISupportInitialize) ultraToolbarsManager1).BeginInit();
            SuspendLayout();
            // 
            // cancelButton
            // 
            cancelButton.BackColor = Color.FromArgb(235, 235, 241);
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.ImageIndex = 5;
            cancelButton.ImageList = imageListToolBar;
            cancelButton.Location = new Point(94, 1);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(75, 25);
            cancelButton.TabIndex = 13;
            cancelButton.Text = "Close";
            cancelButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            toolTip1.SetToolTip(cancelButton, "Close Lookup");
            cancelButton.UseVisualStyleBackColor = false;
            cancelButton.Click += new EventHandler(cancelButton_Click);
            // 
            // imageListToolBar
            // 
            imageListToolBar.ImageStream = (ImageListStreamer) resources.GetObject("imageListToolBar.ImageStream");
            imageListToolBar.TransparentColor = Color.Transparent;
            imageListToolBar.Images.SetKeyName(0, "Open.ico");
            imageListToolBar.Images.SetKeyName(1, "Save.ico");
            imageListToolBar.Images.SetKeyName(2, "New.ico");
            imageListToolBar.Images.SetKeyName(3, "Clear.ico");
            imageListToolBar.Images.SetKeyName(4, "Ok - Green.ico");
            imageListToolBar.Images.SetKeyName(5, "Close.ico");
            imageListToolBar.Images.SetKeyName(6, "ExportML.png");
            // 
            // groupBox1
            // 
            groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            groupBox1.Controls.Add(radioButtonCompany);
            groupBox1.Controls.Add(radioButtonTicker);
            groupBox1.Controls.Add(clearFilterButton);
            groupBox1.Controls.Add(SearchTextBox);
            groupBox1.FlatStyle = FlatStyle.Flat;
            groupBox1.Location = new Point(18, 13);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(328, 74);
            groupBox1.TabIndex = 5;
            groupBox1.TabStop = false;
            groupBox1.Text = "Search by...";
            // 
            // radioButtonCompany
            // 
            radioButtonCompany.AutoSize = true;
            radioButtonCompany.Location = new Point(66, 23);
            radioButtonCompany.Name = "radioButtonCompany";
            radioButtonCompany.Size = new Size(69, 17);
            radioButtonCompany.TabIndex = 9;
            radioButtonCompany.TabStop = true;
            radioButtonCompany.Text = "Company";
            radioButtonCompany.UseVisualStyleBackColor = true;
            // 
            // radioButtonTicker
            // 
            radioButtonTicker.AutoSize = true;
            radioButtonTicker.Location = new Point(14, 23);
            radioButtonTicker.Name = "radioButtonTicker";
            radioButtonTicker.Size = new Size(55, 17);
            radioButtonTicker.TabIndex = 8;
            radioButtonTicker.TabStop = true;
            radioButtonTicker.Text = "Ticker";
            radioButtonTicker.UseVisualStyleBackColor = true;
            radioButtonTicker.CheckedChanged += new EventHandler(radioButtonTicker_CheckedChanged);
            // 
            // clearFilterButton
            // 
            clearFilterButton.BackColor = Color.FromArgb(235, 235, 241);
            clearFilterButton.Location = new Point(238, 42);
            clearFilterButton.Name = "clearFilterButton";
            clearFilterButton.Size = new Size(79, 21);
            clearFilterButton.TabIndex = 7;
            clearFilterButton.Text = "Clear Search";
            clearFilterButton.UseVisualStyleBackColor = false;
            clearFilterButton.Click += new EventHandler(clearFilterButton_Click);
            // 
            // SearchTextBox
            // 
            SearchTextBox.CharacterCasing = CharacterCasing.Upper;
            SearchTextBox.Location = new Point(11, 43);
            SearchTextBox.Name = "SearchTextBox";
            SearchTextBox.Size = new Size(223, 20);
            SearchTextBox.TabIndex = 4;
            SearchTextBox.TextChanged += new EventHandler(SearchTextBox_TextChanged);
            // 
            // dataSetTickerList
            // 
            dataSetTickerList.DataSetName = "TickerListDataSet";
            dataSetTickerList.Tables.AddRange(new DataTable[] {dataTableFull, dataTableNew, SearchTickerList, dataTableETF, dataTableMF});
            // 
            // dataTableFull
            // 
            dataTableFull.Columns.AddRange(new DataColumn[] {dataColumn1, dataColumn2, dataColumn7, dataColumn8, dataColumn9, dataColumn10, dataColumnGSector});
            dataTableFull.TableName = "FullTickerList";
            dataColumn1.ColumnName = "Ticker";
            dataColumn2.ColumnName = "Company";
            dataColumn7.ColumnName = "Sector";
            dataColumn8.ColumnName = "SubInd";
            dataColumn9.ColumnName = "MInd";
            dataColumn10.ColumnName = "SP500";
            dataColumnGSector.ColumnName = "GSector";
            // 
            // dataTableNew
            // 
            dataTableNew.Columns.AddRange(new DataColumn[] {columnTicker, columnCompany, columnTickerType, columnShares, columnWeight});
            dataTableNew.TableName = "NewTickerList";
            columnTicker.ColumnName = "Ticker";
            columnCompany.ColumnName = "Company";
            columnCompany.DefaultValue = "";
            columnTickerType.ColumnName = "Type";
            columnTickerType.DefaultValue = "Individual Companies";
            columnShares.ColumnName = "Shares";
            columnShares.DataType = typeof(int);
            columnShares.DefaultValue = 0;
            columnWeight.ColumnName = "Weight";
            columnWeight.DataType = typeof(double);
            columnWeight.DefaultValue = 0d;
            // 
            // SearchTickerList
            // 
            SearchTickerList.Columns.AddRange(new DataColumn[] {dataColumn5, dataColumn6});
            SearchTickerList.TableName = "SearchTickerList";
            dataColumn5.ColumnName = "Ticker";
            dataColumn6.ColumnName = "Company";
            // 
            // dataTableETF
            // 
            dataTableETF.Columns.AddRange(new DataColumn[] {EtfTicker, EtfCompany, dataColumnETFCategory});
            dataTableETF.TableName = "ETF";
            EtfTicker.ColumnName = "EtfTicker";
            EtfCompany.ColumnName = "EtfCompany";
            dataColumnETFCategory.ColumnName = "ETFCategory";
            // 
            // dataTableMF
            // 
            dataTableMF.Columns.AddRange(new DataColumn[] {MfTicker, MfCompany});
            dataTableMF.TableName = "MF";
            MfTicker.ColumnName = "MfTicker";
            MfCompany.ColumnName = "MfCompany";
            dataColumn4.ColumnName = "Company";
            // 
            // saveFileDialog
            // 
            saveFileDialog.Filter = "Tickers files|*.txt;";
            saveFileDialog.InitialDirectory = "C:\\Dorvera\\Ports";
            saveFileDialog.Title = "Save Ticker List As...";
            // 
            // openFileDialog
            // 
            openFileDialog.Filter = "Tickers files|*.txt;*.txs";
            openFileDialog.InitialDirectory = "C:\\Dorvera\\Ports";
            openFileDialog.Title = "Load Ticker List...";
            // 
            // ultraGridFull
            // 
            ultraGridFull.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ultraGridFull.DataMember = "SearchTickerList";
            ultraGridFull.DataSource = dataSetTickerList;
            ultraGridFull.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 97;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 210;
            ultraGridBand1.Columns.AddRange(new object[] {ultraGridColumn1, ultraGridColumn2});
            ultraGridBand1.Header.Caption = "Universe List";
            ultraGridBand1.HeaderVisible = true;
            ultraGridFull.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            ultraGridFull.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            ultraGridFull.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            ultraGridFull.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
            ultraGridFull.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
            ultraGridFull.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
            ultraGridFull.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.True;
            ultraGridFull.DisplayLayout.Override.AllowRowSummaries = AllowRowSummaries.False;
            ultraGridFull.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
            ultraGridFull.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            ultraGridFull.DisplayLayout.Override.CellMultiLine = DefaultableBoolean.False;
            ultraGridFull.DisplayLayout.Override.FormulaRowIndexSource = FormulaRowIndexSource.VisibleIndex;
            ultraGridFull.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            ultraGridFull.DisplayLayout.Override.RowFilterMode = RowFilterMode.AllRowsInBand;
            ultraGridFull.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
            ultraGridFull.DisplayLayout.ViewStyle = ViewStyle.SingleBand;
            ultraGridFull.Location = new Point(18, 93);
            ultraGridFull.Name = "ultraGridFull";
            ultraGridFull.Size = new Size(328, 506);
            ultraGridFull.TabIndex = 14;
            ultraGridFull.Text = "Universe List";
            ultraGridFull.AfterSelectChange += new AfterSelectChangeEventHandler(ultraGridFull_AfterSelectChange);
            // 
            // TickerListManager_Fill_Panel
            // 
            TickerListManager_Fill_Panel.BackColor = Color.FromArgb(235, 235, 241);
            TickerListManager_Fill_Panel.Controls.Add(groupBox1);
            TickerListManager_Fill_Panel.Controls.Add(lokupButton);
            TickerListManager_Fill_Panel.Controls.Add(typesComboBox);
            TickerListManager_Fill_Panel.Controls.Add(label2);
            TickerListManager_Fill_Panel.Controls.Add(ultraGridFull);
            TickerListManager_Fill_Panel.Controls.Add(saveAsButton);
            TickerListManager_Fill_Panel.Cursor = Cursors.Default;
            TickerListManager_Fill_Panel.Dock = DockStyle.Fill;
            TickerListManager_Fill_Panel.Location = new Point(0, 26);
            TickerListManager_Fill_Panel.Name = "TickerListManager_Fill_Panel";
            TickerListManager_Fill_Panel.Size = new Size(362, 616);
            TickerListManager_Fill_Panel.TabIndex = 0;
            // 
            // lokupButton
            // 
            lokupButton.BackColor = Color.FromArgb(235, 235, 241);
            lokupButton.Location = new Point(294, 13);
            lokupButton.Name = "lokupButton";
            lokupButton.Size = new Size(25, 21);
            lokupButton.TabIndex = 19;
            lokupButton.Text = "...";
            lokupButton.UseVisualStyleBackColor = false;
            lokupButton.Visible = false;
            lokupButton.Click += new EventHandler(lokupButton_Click);
            // 
            // typesComboBox
            // 
            typesComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            typesComboBox.DropDownWidth = 200;
            typesComboBox.FormattingEnabled = true;
            typesComboBox.Items.AddRange(new object[]
            {
                "Dorvera Industry",
                "Dorvera SubIndustry",
                "Dorvera Econ Sector",
                "S&P 500 ETF",
                "Full Universe List Individual U.S. Companies",
                "Global Sector",
                "Custom Composites",
                "S&P ETF Composite Proxies",
                "Russell ETF Composite Proxies",
                "Dorvera Composites By Category"
            });
            typesComboBox.Location = new Point(107, 13);
            typesComboBox.Name = "typesComboBox";
            typesComboBox.Size = new Size(187, 21);
            typesComboBox.TabIndex = 17;
            typesComboBox.Visible = false;
            typesComboBox.SelectedIndexChanged += new EventHandler(typesComboBox_SelectedIndexChanged);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label2.Location = new Point(21, 17);
            label2.Name = "label2";
            label2.Size = new Size(86, 13);
            label2.TabIndex = 16;
            label2.Text = "Universe List As:";
            label2.Visible = false;
            // 
            // saveAsButton
            // 
            saveAsButton.ImageKey = "DISK06.ICO";
            saveAsButton.ImageList = imageListToolBar;
            saveAsButton.Location = new Point(211, 537);
            saveAsButton.Name = "saveAsButton";
            saveAsButton.Size = new Size(75, 23);
            saveAsButton.TabIndex = 11;
            saveAsButton.Text = "Save As...";
            saveAsButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            saveAsButton.UseVisualStyleBackColor = true;
            // 
            // _AggregateTickersList_Toolbars_Dock_Area_Left
            // 
            _AggregateTickersList_Toolbars_Dock_Area_Left.AccessibleRole = AccessibleRole.Grouping;
            _AggregateTickersList_Toolbars_Dock_Area_Left.BackColor = Color.FromArgb(235, 235, 241);
            _AggregateTickersList_Toolbars_Dock_Area_Left.DockedPosition = DockedPosition.Left;
            _AggregateTickersList_Toolbars_Dock_Area_Left.ForeColor = SystemColors.ControlText;
            _AggregateTickersList_Toolbars_Dock_Area_Left.Location = new Point(0, 26);
            _AggregateTickersList_Toolbars_Dock_Area_Left.Name = "_AggregateTickersList_Toolbars_Dock_Area_Left";
            _AggregateTickersList_Toolbars_Dock_Area_Left.Size = new Size(0, 616);
            _AggregateTickersList_Toolbars_Dock_Area_Left.ToolbarsManager = ultraToolbarsManager1;
            // 
            // _AggregateTickersList_Toolbars_Dock_Area_Right
            // 
            _AggregateTickersList_Toolbars_Dock_Area_Right.AccessibleRole = AccessibleRole.Grouping;
            _AggregateTickersList_Toolbars_Dock_Area_Right.BackColor = Color.FromArgb(235, 235, 241);
            _AggregateTickersList_Toolbars_Dock_Area_Right.DockedPosition = DockedPosition.Right;
            _AggregateTickersList_Toolbars_Dock_Area_Right.ForeColor = SystemColors.ControlText;
            _AggregateTickersList_Toolbars_Dock_Area_Right.Location = new Point(362, 26);
            _AggregateTickersList_Toolbars_Dock_Area_Right.Name = "_AggregateTickersList_Toolbars_Dock_Area_Right";
            _AggregateTickersList_Toolbars_Dock_Area_Right.Size = new Size(0, 616);
            _AggregateTickersList_Toolbars_Dock_Area_Right.ToolbarsManager = ultraToolbarsManager1;
            // 
            // _AggregateTickersList_Toolbars_Dock_Area_Top
            // 
            _AggregateTickersList_Toolbars_Dock_Area_Top.AccessibleRole = AccessibleRole.Grouping;
            _AggregateTickersList_Toolbars_Dock_Area_Top.BackColor = Color.FromArgb(235, 235, 241);
            _AggregateTickersList_Toolbars_Dock_Area_Top.DockedPosition = DockedPosition.Top;
            _AggregateTickersList_Toolbars_Dock_Area_Top.ForeColor = SystemColors.ControlText;
            _AggregateTickersList_Toolbars_Dock_Area_Top.Location = new Point(0, 0);
            _AggregateTickersList_Toolbars_Dock_Area_Top.Name = "_AggregateTickersList_Toolbars_Dock_Area_Top";
            _AggregateTickersList_Toolbars_Dock_Area_Top.Size = new Size(362, 26);
            _AggregateTickersList_Toolbars_Dock_Area_Top.ToolbarsManager = ultraToolbarsManager1;
            // 
            // _AggregateTickersList_Toolbars_Dock_Area_Bottom
            // 
            _AggregateTickersList_Toolbars_Dock_Area_Bottom.AccessibleRole = AccessibleRole.Grouping;
            _AggregateTickersList_Toolbars_Dock_Area_Bottom.BackColor = Color.FromArgb(235, 235, 241);
            _AggregateTickersList_Toolbars_Dock_Area_Bottom.DockedPosition = DockedPosition.Bottom;
            _AggregateTickersList_Toolbars_Dock_Area_Bottom.ForeColor = SystemColors.ControlText;
            _AggregateTickersList_Toolbars_Dock_Area_Bottom.Location = new Point(0, 642);
            _AggregateTickersList_Toolbars_Dock_Area_Bottom.Name = "_AggregateTickersList_Toolbars_Dock_Area_Bottom";
            _AggregateTickersList_Toolbars_Dock_Area_Bottom.Size = new Size(362, 0);
            _AggregateTickersList_Toolbars_Dock_Area_Bottom.ToolbarsManager = ultraToolbarsManager1;
            // 
            // toolTip1
            // 
            toolTip1.AutomaticDelay = 5;
            toolTip1.AutoPopDelay = 5000;
            toolTip1.InitialDelay = 5;
            toolTip1.OwnerDraw = true;
            toolTip1.ReshowDelay = 1;
            toolTip1.UseAnimation = false;
            toolTip1.UseFading = false;
            toolTip1.Draw += new DrawToolTipEventHandler(toolTip1_Draw);
            // 
            // buttonExport
            // 
            buttonExport.BackColor = Color.FromArgb(235, 235, 241);
            buttonExport.ImageIndex = 6;
            buttonExport.ImageList = imageListToolBar;
            buttonExport.Location = new Point(18, 0);
            buttonExport.Name = "buttonExport";
            buttonExport.Size = new Size(75, 25);
            buttonExport.TabIndex = 21;
            buttonExport.Text = "Export";
            buttonExport.TextImageRelation = TextImageRelation.ImageBeforeText;
            toolTip1.SetToolTip(buttonExport, "Export Ticker List");
            buttonExport.UseVisualStyleBackColor = false;
            buttonExport.Click += new EventHandler(buttonExport_Click);
            // 
            // ultraToolbarsManager1
            // 
            appearance1.BackColor = Color.FromArgb(235, 235, 241);
            ultraToolbarsManager1.Appearance = appearance1;
            ultraToolbarsManager1.DesignerFlags = 1;
            ultraToolbarsManager1.DockWithinContainer = this;
            ultraToolbarsManager1.DockWithinContainerBaseType = typeof(Form);
            ultraToolbarsManager1.ImageListSmall = imageListToolBar;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            controlContainerTool1.ControlName = "buttonExport";
            controlContainerTool2.CanSetWidth = true;
            controlContainerTool2.ControlName = "cancelButton";
            ultraToolbar1.NonInheritedTools.AddRange(new ToolBase[] {controlContainerTool1, controlContainerTool2});
            ultraToolbar1.Settings.AllowCustomize = DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockBottom = DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockLeft = DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockRight = DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockTop = DefaultableBoolean.True;
            ultraToolbar1.Settings.AllowFloating = DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowHiding = DefaultableBoolean.False;
            ultraToolbar1.Settings.FillEntireRow = DefaultableBoolean.True;
            ultraToolbar1.Text = "ManageToolbar";
            ultraToolbarsManager1.Toolbars.AddRange(new UltraToolbar[] {ultraToolbar1});
            appearance2.Image = 0;
            controlContainerTool3.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
            controlContainerTool3.SharedPropsInternal.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
            appearance3.Image = 1;
            controlContainerTool4.SharedPropsInternal.AppearancesSmall.Appearance = appearance3;
            appearance4.Image = 1;
            controlContainerTool4.SharedPropsInternal.AppearancesSmall.AppearanceOnMenu = appearance4;
            controlContainerTool4.SharedPropsInternal.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
            appearance5.Image = 2;
            controlContainerTool5.SharedPropsInternal.AppearancesSmall.Appearance = appearance5;
            controlContainerTool5.SharedPropsInternal.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
            appearance6.Image = 3;
            controlContainerTool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
            controlContainerTool6.SharedPropsInternal.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
            appearance7.Image = 4;
            controlContainerTool7.SharedPropsInternal.AppearancesSmall.Appearance = appearance7;
            controlContainerTool7.SharedPropsInternal.DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
            controlContainerTool8.CanSetWidth = true;
            controlContainerTool8.ControlName = "cancelButton";
            appearance8.Image = 5;
            controlContainerTool8.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
            controlContainerTool8.SharedPropsInternal.DisplayStyle = ToolDisplayStyle.ImageAndText;
            controlContainerTool9.ControlName = "buttonExport";
            ultraToolbarsManager1.Tools.AddRange(new ToolBase[]
            {
                controlContainerTool3, controlContainerTool4, controlContainerTool5, controlContainerTool6,
                controlContainerTool7, controlContainerTool8, controlContainerTool9
            });
            // 
            // AggregateTickersList
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(362, 642);
            Controls.Add(buttonExport);
            Controls.Add(TickerListManager_Fill_Panel);
            Controls.Add(cancelButton);
            Controls.Add(_AggregateTickersList_Toolbars_Dock_Area_Left);
            Controls.Add(_AggregateTickersList_Toolbars_Dock_Area_Right);
            Controls.Add(_AggregateTickersList_Toolbars_Dock_Area_Bottom);
            Controls.Add(_AggregateTickersList_Toolbars_Dock_Area_Top);
            FormBorderStyle = FormBorderStyle.Fixed3D;
            Icon = (Icon) resources.GetObject("$this.Icon");
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AggregateTickersList";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Tickers  List";
            Shown += new EventHandler(TickerListLookUp_Shown);
            KeyDown += new KeyEventHandler(TickerListLookUp_KeyDown);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((ISupportInitialize) dataSetTickerList).EndInit();
            ((ISupportInitialize) dataTableFull).EndInit();
            ((ISupportInitialize) dataTableNew).EndInit();
            ((ISupportInitialize) SearchTickerList).EndInit();
            ((ISupportInitialize) dataTableETF).EndInit();
            ((ISupportInitialize) dataTableMF).EndInit();
            ((ISupportInitialize) ultraGridFull).EndInit();
            TickerListManager_Fill_Panel.ResumeLayout(false);
            TickerListManager_Fill_Panel.PerformLayout();
            ((ISupportInitialize) ultraToolbarsManager1).EndInit();
            ResumeLayout(false);
        }
    }
}
