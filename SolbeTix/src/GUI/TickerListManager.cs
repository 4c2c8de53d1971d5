/*
 * Lets the user build, view and edit a list of securities held in dataTableNew, whose row count
 * appears in the caption of ultraGridNew. Rows arrive in three ways: FillActiveTickerList copies
 * an existing table and repairs Custom and cash rows, FillGridByWizard parses tab-separated text
 * lines, and the add button copies the selected rows of ultraGridFull. The State property reads
 * parent and currentDateOfSnapShot to fix the snapshot date, then shows, hides or locks controls
 * and toolbar tools for the chosen mode. Lookup tables on parent or on the form decide each
 * ticker's type and name, and SetEnabledToActionButtons ties Save and Save As to whether any rows
 * exist.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using SolbeTix.Management;

using Infragistics.Win.UltraWinTree;
using SolbeTix.Controls;
using System.Collections.Generic;
using Infragistics.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Infragistics.Win.UltraWinStatusBar;
using System.Linq;

namespace SolbeTix.GUI
{
    public partial class TickerListManager : System.Windows.Forms.Form
    {
        #region Properties

        public bool willBeRefreshOridginal = false;
        public bool willBeRefreshAll = false;
        /// <summary>
        /// Set to true when a row is added by any of the three fill paths; FillActiveTickerList
        /// clears it again at its end, so only FillGridByWizard and the add button leave it set.
        /// </summary>
        private bool listHasBeenModified = false;
        /// <summary>
        /// Owner window that supplies the group combo filler, the active hierarchy pad's snapshot
        /// date and the dataTableMF, dataTableETF, dataTableFull and dataTableCash lookup tables;
        /// it must be non-null before State is set or a list is filled.
        /// </summary>
        public PortfoliosLibrary parent;
        public string group = string.Empty;
        public string subGroup = string.Empty;
        public string typeOfSourse = string.Empty;
        public string dataType = "S";

        private bool enableEvent = false;
        /// <summary>
        /// Read by State, which fills it from the parent when it is null, by the editOld check for
        /// a manual model date, and by the add button, which converts it before writing
        /// DateOfSnapShot.
        /// </summary>
        public string currentDateOfSnapShot = null;
        /// <summary>
        /// Set only by a FillActiveTickerList call with a non-null name; when that name is
        /// non-empty it is copied to the name box and the rows added by that call are accepted.
        /// </summary>
        public string activeTikersListName = null;
        /// <summary>
        /// When true, SetEnabledToActionButtons leaves Save and Save As in whatever enabled state
        /// they already have.
        /// </summary>
        public bool readOnly = false;

        /// <summary>
        /// Backing field for State; assigning it directly changes the mode without reconfiguring
        /// any control.
        /// </summary>
        public InternalState internalState = InternalState.createNew;

        /// <summary>
        /// Copied into PortfolioCode of each row added from the full grid.
        /// </summary>
        public string portfolioCode = null;

        private bool itIsNotOridginalAccount = false;

        private Infragistics.Win.ValueList editorsValueList;
        private bool itIsEnter;
        private bool buttonCtrlIsPressed;
        private System.Windows.Forms.GroupBox groupBox1;
        private ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox SearchTextBox;
        private System.Windows.Forms.Button addCurrentToNewListButton;
        private System.Windows.Forms.Button removeCurrentFromNewListButton;
        private System.Windows.Forms.Button clearNewListButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Data.DataSet dataSetTickerList;
        private System.Data.DataTable dataTableFull;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        /// <summary>
        /// The list being built; FillActiveTickerList fills its first columns by position from
        /// source rows, and its row count drives the caption and the save buttons.
        /// </summary>
        public System.Data.DataTable dataTableNew;
        private System.Data.DataColumn dataColumn4;
        public Infragistics.Win.UltraWinGrid.UltraGrid ultraGridNew;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Button clearFilterButton;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridFull;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet ultraOptionSet2;
        private System.Windows.Forms.Panel TickerListManager_Fill_Panel;
        public Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TickerListManager_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TickerListManager_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TickerListManager_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TickerListManager_Toolbars_Dock_Area_Bottom;
        private System.Windows.Forms.ImageList imageListToolBar;
        private System.Windows.Forms.Button saveButton;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataColumn dataColumn9;
        private System.Data.DataColumn dataColumn10;
        private System.Data.DataTable SearchTickerList;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn6;
        private System.Windows.Forms.ComboBox typesComboBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolTip toolTip1;
        public ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox textBoxPortfolioName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button addButton;
        private ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox tickerTextBox;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// The form's own ETF lookup table, used by FillGridByWizard; FillActiveTickerList uses the
        /// parent's table instead.
        /// </summary>
        public System.Data.DataTable dataTableETF;
        private System.Data.DataColumn EtfTicker;
        private System.Data.DataColumn EtfCompany;
        /// <summary>
        /// The form's own MF lookup table, used by FillGridByWizard in place of the parent's table.
        /// </summary>
        public System.Data.DataTable dataTableMF;
        private System.Data.DataColumn MfTicker;
        private System.Data.DataColumn MfCompany;
        private System.Windows.Forms.Label label4;
        private System.Data.DataColumn dataColumnETFCategory;
        public System.Windows.Forms.RadioButton rbTickersWeight;
        public System.Windows.Forms.RadioButton rbTickersShares;
        public System.Windows.Forms.RadioButton rbTickersOnly;
        private System.Data.DataColumn dataColumnStrategyRepresent;
        private System.Data.DataColumn dataColumnGSector;
        private System.Windows.Forms.Button buttonRemoveCustom;
        private System.Windows.Forms.Button buttonRemoveMF;
        private System.Windows.Forms.Button buttonRemoveETF;
        public ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox textBoxDescription;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.ComboBox comboBoxImportToGroup;
        private System.Windows.Forms.Label labelImportTo;
        private System.Windows.Forms.Panel panelPad;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button buttonHideShowSnaphots;
        private System.Windows.Forms.TabControl tabControlSnapShots;
        private System.Windows.Forms.TabPage tabPageLANSAROReports;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonRefreshReports;
        private System.Windows.Forms.TabPage tabPagePortfolio;
        private System.Windows.Forms.Panel panelPortfolioPad;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button buttonViewPortfolioReport;
        private SolbeTix.Controls.ListOfCompanyReports listOfReports;
        private System.Windows.Forms.Button buttonPrintFromPARep;
        private System.Windows.Forms.Button buttonPrintFromLansaroRep;
        private System.Windows.Forms.Button buttonSaveAs;
        private System.Windows.Forms.PrintDialog printDialog;
        private System.Windows.Forms.Button buttonPrinterSetupFromLansaroRep;
        private System.Windows.Forms.Button buttonPrinterSetUpFromPARep;
        private System.Windows.Forms.CheckBox checkBoxExcludeCustom_LANSARO;
        private System.Windows.Forms.CheckBox checkBoxExcludeETF_LANSARO;
        private System.Windows.Forms.CheckBox checkBoxExcludeMF_LANSARO;
        private System.Windows.Forms.CheckBox checkBoxExcludeCustom_PA;
        private System.Windows.Forms.CheckBox checkBoxExcludeETF_PA;
        private System.Windows.Forms.CheckBox checkBoxExcludeMF_PA;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label labelImpToSub;
        public System.Windows.Forms.ComboBox comboBoxImportToSubGroup;
        private System.Windows.Forms.CheckBox checkBoxExcludeCash_PA;
        private System.Windows.Forms.CheckBox checkBoxExcludeCash_LANSARO;
        private System.Data.DataColumn dataColumnDateOfSnapShot;
        private System.Data.DataColumn dataColumnDateOfUpdate;
        private System.Data.DataColumn dataColumnPortfolioCode;
        private System.Data.DataColumn columnTicker;
        private System.Data.DataColumn columnTickerType;
        private System.Data.DataColumn dataColumnSecurityTypeCode;
        private System.Data.DataColumn columnCompany;
        private System.Data.DataColumn dataColumnLastPurchaseDate;
        private System.Data.DataColumn columnShares;
        private System.Data.DataColumn dataColumnCostBasisPerShare;
        private System.Data.DataColumn dataColumnCostBasisTotal;
        private System.Data.DataColumn dataColumnQuarterlyTimeWeightedReturn;
        private System.Data.DataColumn dataColumnQuarterlyWeights;
        private System.Data.DataColumn dataColumnMonthlyTimeWeightedReturn;
        private System.Data.DataColumn dataColumnMonthlyWeights;
        private System.Data.DataColumn dataColumnDailyTimeWeightedReturn;
        private System.Data.DataColumn dataColumnYTDTimeWeightedReturns;
        private System.Data.DataColumn dataColumnYTDWeights;
        private System.Data.DataColumn dataColumnQTDTimeWeightedReturns;
        private System.Data.DataColumn dataColumnQTDWeights;
        private System.Data.DataColumn dataColumnMTDTimeWeightedReturns;
        private System.Data.DataColumn dataColumnMTDWeights;
        private System.Data.DataColumn dataColumnCUSIP;
        private System.Data.DataColumn dataColumnIRR;
        private System.Data.DataColumn dataColumnAverageCapitalBase;
        private System.Data.DataColumn dataColumnDailyWeightsPercentAsset;
        private System.Data.DataColumn dataColumnRealizedGainorLoss;
        private System.Data.DataColumn dataColumnUnrealizedGainorLoss;
        private System.Data.DataColumn dataColumnInterestPlusDividends;
        private System.Data.DataColumn dataColumnPrice;
        private System.Data.DataColumn dataColumnSplit_ExDate;
        private System.Data.DataColumn dataColumnSplit_Factor;
        private System.Windows.Forms.Button buttonLoadListFromFile;
        private System.Windows.Forms.Label labelDate;
        public System.Windows.Forms.ComboBox comboBoxListOfSnapshotDates;
        private System.Windows.Forms.Button buttonExport;
        private System.Data.DataColumn dataColumnSecurityTypeDescription;
        private System.Data.DataColumn dataColumnSecurityTypeGroup;
        private System.Data.DataColumn dataColumnIndustryGroup;
        private System.Data.DataColumn dataColumnIndustrySector;
        private System.Data.DataColumn dataColumnAssetClass;
        private System.Data.DataColumn dataColumnFirstPurchaseDate;
        private System.Data.DataColumn dataColumnDividendRate;
        private System.Data.DataColumn dataColumnBeginningMarketValue;
        private System.Data.DataColumn dataColumnEndingMarketValue;
        private System.Data.DataColumn dataColumnRealizedGainToLossPerc;
        private System.Data.DataColumn dataColumnUnrealizedGainToLossPerc;
        private System.Data.DataColumn dataColumnSumOfAdditionalPurchases;
        private System.Data.DataColumn dataColumnSumOfWithdrawSales;
        private System.Data.DataColumn dataColumnTickerOriginal;
        private System.Data.DataColumn dataColumnTickeTypeOriginal;
        private System.Data.DataColumn dataColumnSecurityNameOriginal;
        private System.Windows.Forms.Label labelSave;

        #endregion

        #region Methods

        /// <summary>
        /// InitializeComponent has to run first because every control touched below is created
        /// there, and parent is assigned before loadUniversLists runs. State is not set here, so
        /// the window stays in the createNew default, unconfigured, until a caller assigns State.
        /// </summary>
        public TickerListManager(PortfoliosLibrary main)
        {
            InitializeComponent();

            // The second option and share mode are the starting defaults; the snapshot panel
            // starts collapsed.
            ultraOptionSet2.CheckedIndex = 1;
            rbTickersShares.Checked = true;
            parent = main;

            loadUniversLists();

            // Reflects the row count at this point, so Save and Save As start disabled while the
            // list is empty.
            SetEnabledToActionButtons();
            willBeRefreshOridginal = false;

            splitContainer1.Panel2Collapsed = true;
        }

        /// <summary>
        /// Copies the three saved exclude settings into both the PA and the LANSARO check box sets,
        /// so the two tabs start with the same choices.
        /// </summary>
        private void SetExcludeOptions()
        {
            Boolean excludeETF = Properties.Settings.Default.ExcludeETF_CEF;
            Boolean excludeMF = Properties.Settings.Default.ExcludeMF;
            Boolean excludeCash = Properties.Settings.Default.ExcludeCashTickers;

            checkBoxExcludeETF_PA.Checked = excludeETF;
            checkBoxExcludeMF_PA.Checked = excludeMF;
            checkBoxExcludeCash_PA.Checked = excludeCash;

            checkBoxExcludeETF_LANSARO.Checked = excludeETF;
            checkBoxExcludeMF_LANSARO.Checked = excludeMF;
            checkBoxExcludeCash_LANSARO.Checked = excludeCash;
        }

        /// <summary>
        /// Only the PA check boxes are written back and saved; the LANSARO boxes are not read here.
        /// </summary>
        private void SaveExcludeOptions()
        {
            Properties.Settings.Default.ExcludeETF_CEF = checkBoxExcludeETF_PA.Checked;
            Properties.Settings.Default.ExcludeMF = checkBoxExcludeMF_PA.Checked;
            Properties.Settings.Default.ExcludeCashTickers = checkBoxExcludeCash_PA.Checked;
            Properties.Settings.Default.Save();
        }


        /// <summary>
        /// Called by the constructor, FillActiveTickerList and the add button, so Save and Save As
        /// stay disabled whenever the list has no rows.
        /// </summary>
        private void SetEnabledToActionButtons()
        {
            if (!readOnly)
            {
                // Save and Save As need at least one row; in read-only mode their state is left as
                // it is.
                saveButton.Enabled = (dataTableNew.Rows.Count > 0);
                buttonSaveAs.Enabled = (dataTableNew.Rows.Count > 0);
            }
        }

        /// <summary>
        /// Selects the named group and subgroup in the two import combos, each found by an exact
        /// item match.
        /// </summary>
        public void SelectCurrentGroupSubgroup(string currentGroupName, string currentSubGroupName)
        {
            // A name not present in the combo leaves the current selection unchanged.
            int index = comboBoxImportToGroup.Items.IndexOf(currentGroupName);
            if (index != -1)
            {
                comboBoxImportToGroup.SelectedIndex = index;
            }

            index = comboBoxImportToSubGroup.Items.IndexOf(currentSubGroupName);
            if (index != -1)
            {
                comboBoxImportToSubGroup.SelectedIndex = index;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Setting the mode rebuilds the snapshot-date combo and then configures controls for that
        /// mode; a value not handled by the switch gets only the date setup.
        /// </summary>
        public TickerListManager.InternalState State
        {
            get { return internalState; }
            set
            {
                internalState = value;

                // Shapshot date will be visible to any mode
                comboBoxListOfSnapshotDates.Visible = true;
                labelDate.Visible = true;
                comboBoxListOfSnapshotDates.Items.Clear();

                // Without an explicit date the window takes the main snapshot date of the parent's
                // active hierarchy pad.
                if (currentDateOfSnapShot == null)
                {
                    currentDateOfSnapShot = parent.activePortfolioHierarchyPad.mainDateOfSnapShot;
                }

                comboBoxListOfSnapshotDates.Items.Add(CommonFunctions.ConvertManualModelSnapShotDateFromOldToNew(currentDateOfSnapShot));

                // The combo holds a single item, so index 0 always selects the date just added.
                comboBoxListOfSnapshotDates.SelectedIndex = 0;
                // The date is shown for every mode but cannot be changed here.
                comboBoxListOfSnapshotDates.Enabled = false;

                // Toolbar tools are found by key; IndexOf returns -1 when a key is absent, which
                // each check below guards before touching the tool.
                Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManager = this.ultraToolbarsManager1;
                int index;
                DataRow[] filteredPortfolios = null;
                DataTable tableGroupsInfo = null;
                int indexGr = -1;
                int indexSubGr = -1;

                switch (internalState)
                {
                    // Consolidated view: the name, description and group controls, the toolbar
                    // save tools and the list-editing buttons are all hidden.
                    case InternalState.viewEditConsolidate:
                        label5.Visible = false;
                        this.label3.Visible = false;
                        textBoxDescription.Visible = false;
                        textBoxPortfolioName.Visible = false;

                        this.labelImportTo.Visible = false;
                        this.labelImpToSub.Visible = false;

                        this.comboBoxImportToGroup.Visible = false;
                        this.comboBoxImportToSubGroup.Visible = false;

                        index = toolbarsManager.Tools.IndexOf("Save");
                        // The cast assumes the tool under this key is a ControlContainerTool; a
                        // tool of another type would throw here.
                        if (index != -1)
                            ((ControlContainerTool)toolbarsManager.Tools.GetItem(index)).SharedProps.Visible = false;

                        index = toolbarsManager.Tools.IndexOf("SaveAs");
                        if (index != -1)
                            ((ControlContainerTool)toolbarsManager.Tools.GetItem(index)).SharedProps.Visible = false;

                        // Every mode handled by this switch calls HideShowSnapshots(false), so the
                        // snapshot area is hidden after any mode change.
                        HideShowSnapshots(false);

                        // With the name, description and group rows hidden, the lower controls
                        // move up 38 pixels, and the new-list grid is stretched to end level with
                        // the full grid.
                        int shift = 38;
                        // Each control moves from its current position, so applying this mode a
                        // second time moves them another 38 pixels.
                        label4.Top = label4.Top - shift;
                        this.rbTickersOnly.Top = this.rbTickersOnly.Top - shift;
                        this.rbTickersShares.Top = this.rbTickersShares.Top - shift;
                        this.rbTickersWeight.Top = this.rbTickersWeight.Top - shift;
                        groupBox2.Top = groupBox2.Top - shift;
                        // The grid moves 5 pixels less than the other controls, 33 in all, and its
                        // height is then recomputed from the new top. Example: new top 200 and
                        // full grid bottom 500 give height 300.
                        this.ultraGridNew.Top = this.ultraGridNew.Top - shift + 5;
                        this.ultraGridNew.Height = this.ultraGridFull.Bounds.Bottom - this.ultraGridNew.Top;

                        // The add, remove and clear buttons next to the grids are hidden;
                        // addButton is not changed here.
                        addCurrentToNewListButton.Visible = false;
                        removeCurrentFromNewListButton.Visible = false;
                        clearNewListButton.Visible = false;

                        buttonRemoveETF.Visible = false;
                        buttonRemoveMF.Visible = false;
                        buttonRemoveCustom.Visible = false;

                        break;

                    // Editing a saved list: the name box becomes read-only and the group combos
                    // are shown but disabled, while the description stays editable and Save As
                    // stays available.
                    case InternalState.editOld:
                        this.saveButton.Visible = true;
                        this.buttonSaveAs.Visible = true;

                        this.textBoxPortfolioName.ReadOnly = true;

                        labelImportTo.Visible = true;
                        labelImpToSub.Visible = true;

                        this.comboBoxImportToGroup.Visible = true;
                        this.comboBoxImportToSubGroup.Visible = true;

                        this.comboBoxImportToGroup.Enabled = false;
                        this.comboBoxImportToSubGroup.Enabled = false;

                        // Only a manual model snapshot can be saved over; other snapshots keep
                        // Save As only.
                        if (!CommonFunctions.ThisIsManualModelSnapShotDate(currentDateOfSnapShot))
                        {
                            // Both the form's Save button and the toolbar Save tool are hidden, so
                            // neither path remains.
                            saveButton.Visible = false;
                            index = toolbarsManager.Tools.IndexOf("Save");
                            if (index != -1)
                                ((ControlContainerTool)toolbarsManager.Tools.GetItem(index)).SharedProps.Visible = false;
                        }

                        // Fills the group combo through the parent; the ref arguments receive its
                        // outputs.
                        parent.FillGroupsInfoCombo(comboBoxImportToGroup, ref tableGroupsInfo, ref filteredPortfolios,
                            ref indexGr, ref indexSubGr);
                        HideShowSnapshots(false);
                        break;

                    // Viewing a saved list: every save path is hidden and both the name and the
                    // description become read-only.
                    case InternalState.viewOld:
                        this.saveButton.Visible = false;
                        this.buttonSaveAs.Visible = false;

                        index = toolbarsManager.Tools.IndexOf("Save");
                        if (index != -1)
                            ((ControlContainerTool)toolbarsManager.Tools.GetItem(index)).SharedProps.Visible = false;

                        index = toolbarsManager.Tools.IndexOf("SaveAs");
                        if (index != -1)
                            ((ControlContainerTool)toolbarsManager.Tools.GetItem(index)).SharedProps.Visible = false;

                        this.textBoxPortfolioName.ReadOnly = true;

                        labelImportTo.Visible = true;
                        labelImpToSub.Visible = true;

                        this.comboBoxImportToGroup.Visible = true;
                        this.comboBoxImportToSubGroup.Visible = true;

                        this.comboBoxImportToGroup.Enabled = false;
                        this.comboBoxImportToSubGroup.Enabled = false;

                        textBoxDescription.ReadOnly = true;

                        parent.FillGroupsInfoCombo(comboBoxImportToGroup, ref tableGroupsInfo, ref filteredPortfolios,
                            ref indexGr, ref indexSubGr);
                        HideShowSnapshots(false);
                        break;

                    // createNew: the toolbar Save As tool is hidden, Save is shown, and the group
                    // combos are made visible with whatever enabled state they already have.
                    case InternalState.createNew:
                        // A new list always uses the model snapshot date, replacing the date added
                        // above.
                        comboBoxListOfSnapshotDates.Items.Clear();
                        comboBoxListOfSnapshotDates.Items.Add(
                            CommonFunctions.ConvertManualModelSnapShotDateFromOldToNew("Model"));
                        comboBoxListOfSnapshotDates.SelectedIndex = 0;
                        comboBoxListOfSnapshotDates.Enabled = false;

                        this.saveButton.Visible = true;

                        index = toolbarsManager.Tools.IndexOf("SaveAs");
                        if (index != -1)
                            ((ControlContainerTool)toolbarsManager.Tools.GetItem(index)).SharedProps.Visible = false;

                        parent.FillGroupsInfoCombo(comboBoxImportToGroup, ref tableGroupsInfo, ref filteredPortfolios,
                            ref indexGr, ref indexSubGr);

                        labelImportTo.Visible = true;
                        labelImpToSub.Visible = true;

                        this.comboBoxImportToGroup.Visible = true;
                        this.comboBoxImportToSubGroup.Visible = true;

                        // Only the name box is cleared; activeTikersListName is left as it is.
                        textBoxPortfolioName.Text = "";
                        HideShowSnapshots(false);
                        break;
                }
            }
        }

        #endregion

        #region Fill Purpose methods

        /// <summary>
        /// Appends the rows of sourseTbl to dataTableNew, repairing Custom and cash rows along the
        /// way. A non-null PortfolioName first clears the filter and the list and names the list;
        /// null appends to the rows already there and keeps the current name. Example: a call with
        /// a non-empty name and two source rows leaves exactly 2 rows, the caption "List ( 2
        /// companies )", the rows accepted and listHasBeenModified false.
        /// </summary>
        public void FillActiveTickerList(string PortfolioName, DataTable sourseTbl)
        {
            if (PortfolioName != null)
            {
                // A named load clears the search filter and the current list first, so rows from a
                // previous list are never merged in.
                this.cancelButton_Click(null, null);
                this.clearNewListButton_Click(null, null);
                activeTikersListName = PortfolioName;
            }

            StringCollection automaticSavedCashList = new StringCollection();

            DataRow[] rows = sourseTbl.Select();

            // Each source row produces exactly one row in dataTableNew; unlike the other two fill
            // paths, there is no check for a ticker already in the list.
            for (int i = 0; i < rows.Length; i++)
            {
                String ticker = null;
                String tickerType = null;
                String securityName = null;

                DataRow newRow = dataTableNew.NewRow();

                // The new row gets three more slots than the source row so the TickerOriginal,
                // TickeTypeOriginal and SecurityNameOriginal columns exist; the extra slots start
                // null and are only filled for Custom or CASH rows below.
                object[] rowarray = new object[rows[i].ItemArray.Length + 3];
                // Copying is positional, so the source table's columns must line up in order with
                // the first columns of dataTableNew.
                rows[i].ItemArray.CopyTo(rowarray, 0);
                newRow.ItemArray = rowarray;

                // The cast throws when Ticker is DBNull, so every source row needs a ticker.
                ticker = (string)newRow["Ticker"];

                // 'Custom fetching and trying to correct ticker is not delete or detached
                if (rows[i].RowState != DataRowState.Deleted && rows[i].RowState != DataRowState.Detached
                    && (((string)rows[i]["TickerType"]) == "Custom" || String.Compare(ticker, "CASH", true) == 0))
                {
                    // String.Compare with ignoreCase true means a ticker of "cash" in any letter
                    // case also takes this branch, whatever the row's type.
                    tickerType = (string)newRow["TickerType"];
                    securityName = newRow["SecurityName"] as string;

                    newRow["TickerOriginal"] = ticker;
                    newRow["TickeTypeOriginal"] = tickerType;
                    // A missing name is stored as DBNull rather than null.
                    newRow["SecurityNameOriginal"] = (object)securityName ?? DBNull.Value;

                    // The type before correction is handed to the lookup together with the whole
                    // source array and the current index.
                    string oridginType = (string)newRow["TickerType"];
                    // The corrected type is looked up against the parent's MF, ETF, stock and cash
                    // tables, so those tables must be loaded before this runs.
                    newRow["TickerType"] = PortfoliosDatabaseManager.TryCorrectOldCustomTicker(rows, i, oridginType, parent.dataTableMF,
                        parent.dataTableETF, parent.dataTableFull, parent.dataTableCash, newRow);

                    // The check reads the source row's type, not the corrected one, and writes
                    // back the original ticker so a Cash row keeps the ticker it was saved with.
                    if (((string)rows[i]["TickerType"]) == "Cash")
                    {
                        newRow["Ticker"] = ticker;
                    }
                }
                else if (((string)newRow["TickerType"]) == "Cash")
                {

                    // Missing numbers count as 0; the casts require these columns to hold doubles.
                    double CostBasisPerShare = (newRow["CostBasisPerShare"] is DBNull) ? 0 : (double)newRow["CostBasisPerShare"];
                    double CostBasisTotal = (newRow["CostBasisTotal"] is DBNull) ? 0 : (double)newRow["CostBasisTotal"];
                    double Shares = (newRow["Shares"] is DBNull) ? 0 : (double)newRow["Shares"];

                    // A cash row with one share and a cost above 1 is taken as holding its amount
                    // in the cost field and is rewritten as amount shares at 1 each. Example:
                    // Shares 1, CostBasisPerShare 2500 gives Shares 2500, CostBasisPerShare 1,
                    // CostBasisTotal 2500.
                    if (Shares == 1)
                    {
                        // The test is on signed values, so a negative amount alone does not
                        // trigger the rewrite; a null field counts as 0.
                        if (CostBasisPerShare > 1 || CostBasisTotal > 1)
                        {
                            // The per-share cost wins when its magnitude exceeds 1; otherwise the
                            // total cost is used as the share count.
                            if (System.Math.Abs(CostBasisPerShare) > 1)
                            {
                                // Example: Shares 1, CostBasisPerShare -5 and CostBasisTotal 3
                                // pass the signed test through the total, then the magnitude test
                                // picks the per-share value, so Shares becomes -5.
                                Shares = CostBasisPerShare;
                            }
                            else
                            {
                                // Example: Shares 1, CostBasisPerShare 0.5 and CostBasisTotal 300
                                // fail the magnitude test, so Shares becomes 300 and the total is
                                // also 300.
                                Shares = CostBasisTotal;
                            }

                            // The total is set equal to Shares, so shares times the per-share cost
                            // of 1 still equals the total.
                            CostBasisPerShare = 1;
                            newRow["Shares"] = Shares;
                            newRow["CostBasisPerShare"] = CostBasisPerShare;
                            newRow["CostBasisTotal"] = Shares;
                        }
                    }
                }

                // A missing or empty name is filled from the lookup tables; when no table knows
                // the ticker, securityName1 stays empty.
                if (newRow["SecurityName"] is System.DBNull || ((string)newRow["SecurityName"]).Length == 0)
                {
                    // ticker1 may be rewritten by reference while ticker2 keeps the stored text;
                    // only securityName1 is taken from the lookup into the row.
                    DataRow row = null;
                    string securityName1 = String.Empty;
                    string ticker1 = (string)newRow["Ticker"];
                    string ticker2 = (string)newRow["Ticker"];

                    CommonFunctions.TypeOfPortfoliosTicker type = CommonFunctions.GetTickerInformation(ref ticker1, ref row, ticker2, ref securityName1,
                        parent.dataTableMF, parent.dataTableETF, parent.dataTableFull, parent.dataTableCash);

                    newRow["SecurityName"] = securityName1;
                }

                dataTableNew.Rows.Add(newRow);
                listHasBeenModified = true;
            }

            // Rows are only marked unchanged when the list has a name, so an unnamed list keeps
            // its rows as added.
            if (activeTikersListName != null && activeTikersListName.Length > 0)
            {
                textBoxPortfolioName.Text = activeTikersListName;
                // AcceptChanges marks every row of dataTableNew unchanged, including rows that
                // were already there before an append.
                dataTableNew.AcceptChanges();
            }

            // The ticker entry box is emptied and focused for the next entry.
            tickerTextBox.Text = string.Empty;
            tickerTextBox.Select();

            // The caption falls back to plain "List" when the table is empty after the load.
            if (dataTableNew.Rows.Count > 0)
            {
                this.ultraGridNew.Text = "List ( " + dataTableNew.Rows.Count + " companies )";
            }
            else
            {
                this.ultraGridNew.Text = "List";
            }


            // The search is rebuilt once the rows are in place, then the buttons follow the new
            // row count.
            InitSearch();
            SetEnabledToActionButtons();

            // Loading is not an edit: the flag set per row above is cleared here so a freshly
            // filled list does not count as modified.
            listHasBeenModified = false;
        }

        /// <summary>
        /// Adds rows from text lines; each valid ticker not yet in the list becomes one row, and
        /// all rows are accepted together at the end. Example: the tab-separated fields ABC, x, 10,
        /// 0.25, 5 and 50 give Shares 10, DailyWeightsPercentAsset 0.25, CostBasisPerShare 5 and
        /// CostBasisTotal 50, provided ValidateTicker accepts the ticker and the culture uses "."
        /// as decimal point.
        /// </summary>
        public void FillGridByWizard(StringCollection list)
        {
            string ticker = null;

            // A null list is ignored and leaves the entry box untouched.
            if (list == null)
            {
                return;
            }

            for (int i = 0; i < list.Count; i++)
            {
                // Each line is tab-separated: ticker, an unused field, shares, weight, cost per
                // share and total cost. Fewer than six fields throws when the missing index is
                // read.
                string[] parts = list[i].Split('\t');

                // Only the ticker is trimmed; the number fields go to TryParse as they are, which
                // by default accepts leading and trailing white space.
                ticker = (parts[0]).Trim();

                DataRow row = null;

                string t1 = ticker;
                string securityName = string.Empty;

                // GetTickerInformation may rewrite ticker by reference, while t1 keeps the text as
                // typed.
                CommonFunctions.TypeOfPortfoliosTicker type = CommonFunctions.GetTickerInformation(ref ticker, ref row, t1, ref securityName,
                    this.dataTableMF, this.dataTableETF, dataTableFull, parent.dataTableCash);

                // Validation runs on the ticker returned by the lookup; a line that fails it adds
                // nothing and shows no message.
                bool bl = ZBaseWrapper.CommonParts.CommonFunctions.ValidateTicker(ticker);
                if (bl)
                {
                    DataRow[] rows = null;

                    // Cash rows are matched and stored by the typed ticker, all others by the
                    // ticker the lookup returned, so a ticker already in the list is skipped
                    // rather than duplicated. A quote in the ticker would break the Select filter
                    // text.
                    if (type == CommonFunctions.TypeOfPortfoliosTicker.cash)
                        rows = dataTableNew.Select(" ticker = '" + t1 + "'");
                    else
                        rows = dataTableNew.Select(" ticker = '" + ticker + "'");
                    if (rows.Length == 0)
                    {
                        DataRow newRow = dataTableNew.NewRow();
                        if (type == CommonFunctions.TypeOfPortfoliosTicker.cash)
                            newRow["Ticker"] = t1;
                        else
                            newRow["Ticker"] = ticker;

                        newRow["SecurityName"] = securityName;

                        // The lookup result maps to the stored type text; any other type value
                        // becomes Custom.
                        switch (type)
                        {
                            case CommonFunctions.TypeOfPortfoliosTicker.mutualFunds: newRow["TickerType"] = "MF"; break;
                            case CommonFunctions.TypeOfPortfoliosTicker.exchangeTradedFunds: newRow["TickerType"] = "ETF"; break;
                            case CommonFunctions.TypeOfPortfoliosTicker.individualCompanies: newRow["TickerType"] = "Stock"; break;
                            case CommonFunctions.TypeOfPortfoliosTicker.cash: newRow["TickerType"] = "Cash"; break;
                            default: newRow["TickerType"] = "Custom"; break;
                        }

                        // The same local is reused for weight and both cost fields; a failed
                        // TryParse sets it to 0 rather than keeping the previous value.
                        double dailyWeightsPercentAsset = 0;
                        double Shares = 0;


                        // double.TryParse uses the current culture, so a decimal separator that
                        // culture does not use makes the parse fail and stores 0.
                        double.TryParse(parts[2], out Shares);
                        // Values are rounded to 10 decimals to drop parse noise from the imported
                        // text.
                        newRow["Shares"] = System.Math.Round(Shares, 10);

                        // Rounding to 10 places turns a value such as 0.30000000000000004 into
                        // 0.3.
                        double.TryParse(parts[3], out dailyWeightsPercentAsset);
                        newRow["DailyWeightsPercentAsset"] = System.Math.Round(dailyWeightsPercentAsset, 10);

                        double.TryParse(parts[4], out dailyWeightsPercentAsset);
                        newRow["CostBasisPerShare"] = System.Math.Round(dailyWeightsPercentAsset, 10);

                        double.TryParse(parts[5], out dailyWeightsPercentAsset);
                        newRow["CostBasisTotal"] = System.Math.Round(dailyWeightsPercentAsset, 10);




                        dataTableNew.Rows.Add(newRow);
                        listHasBeenModified = true;
                    }

                }
            }
            // Imported rows are accepted at once, so they carry no pending-add state.
            dataTableNew.AcceptChanges();
            tickerTextBox.Text = string.Empty;
            tickerTextBox.Select();
        }

        #endregion

        #region Buttons

        /// <summary>
        /// Copies each selected row of ultraGridFull into the list, reading the ticker from the
        /// first cell and the name from the second by position, so the grid's column order matters.
        /// Rows whose ticker is already listed are skipped; with nothing selected, only the button
        /// state is refreshed.
        /// </summary>
        private void addCurrentToNewListButton_Click(object sender, EventArgs e)
        {
            if (ultraGridFull.Selected.Rows.Count > 0)
            {
                UltraGridRow row = null;

                for (int i = 0; i < ultraGridFull.Selected.Rows.Count; i++)
                {
                    row = (UltraGridRow)ultraGridFull.Selected.Rows[i];
                    // Each selected row is matched by ticker so a security already in the list is
                    // not added twice.
                    DataRow[] rows = dataTableNew.Select(" Ticker = '" + row.Cells[0].Text + "'");
                    if (rows.Length == 0)
                    {
                        DataRow newRow = dataTableNew.NewRow();
                        // Rows from this path carry the form's portfolio code and snapshot date,
                        // which FillGridByWizard does not set.
                        newRow["PortfolioCode"] = portfolioCode;
                        newRow["Ticker"] = row.Cells[0].Text;
                        // Names are case-corrected and then upper-cased so every added name is
                        // stored in capitals.
                        newRow["SecurityName"] = CommonFunctions.CorrectUpperLow(row.Cells[1].Text).ToUpper();
                        // The date goes through the new-to-old conversion, the reverse of the one
                        // State uses to show it in the combo.
                        newRow["DateOfSnapShot"] = CommonFunctions.ConvertManualModelSnapShotDateFromNewToOld(currentDateOfSnapShot);
                        // The list type comes from the types combo: index 1 is ETF, 2 is MF and
                        // any other index, including none, is Stock.
                        switch (typesComboBox.SelectedIndex)
                        {
                            case 1: newRow["TickerType"] = "ETF"; break;
                            case 2: newRow["TickerType"] = "MF"; break;
                            default: newRow["TickerType"] = "Stock"; break;
                        }

                        dataTableNew.Rows.Add(newRow);
                        listHasBeenModified = true;
                        // The last grid row is made active before the append action so the grid
                        // scrolls to the added security.
                        UltraGridRow newAddedRow = ultraGridNew.GetRow(ChildRow.Last);
                        ultraGridNew.ActiveRow = newAddedRow;
                        ultraGridNew.PerformAction(UltraGridAction.AppendRow);
                    }
                }
                // All rows added in the loop are accepted together once it ends.
                dataTableNew.AcceptChanges();
                // The caption counts every row in the table, for example "List ( 3 companies )".
                ultraGridNew.Text = string.Format("List ( {0} companies )", dataTableNew.Rows.Count);
            }
            // Runs whether or not any row was selected.
            this.SetEnabledToActionButtons();
        }
        #endregion
    }
}
