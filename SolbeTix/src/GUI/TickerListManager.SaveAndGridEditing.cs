/*
 * Saves the ticker list being built or edited, and keeps the numeric columns of the new-list grid
 * consistent while the user types. The Save button and the closing handler follow the same
 * sequence. For a new account they first check the code and its uniqueness. They then choose the
 * group and subgroup, call PrepereWrapers, and run the parent data manager's Begin/Fill/End
 * sequence with manualPortfolioManagement raised. Next they call DoSave on the library chosen by
 * the active database type and, if that succeeds, update the description and confirm. Grid rows
 * get masked editors from a value list built once and cached in editorsValueList, and CellChange
 * recomputes cost figures from Shares, Cost/Share and Total Cost. listHasBeenModified and the
 * form's internal state tie editing, saving and closing together.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

using System.Data;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;

using SolbeTix.Constants;
using SolbeTix.Management;
using SolbeTix.Properties;

using Infragistics.Win.UltraWinEditors;


namespace SolbeTix.GUI {
    /// <summary>
    /// Form to manages tickers list.
    /// </summary>
    public partial class TickerListManager : Form {

        /// <summary>
        /// SaveButton Click.
        /// </summary>        
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void saveButton_Click(object sender, EventArgs e) {
            // Any exception raised during the save, including one from the data manager calls,
            // ends in the single save-failed warning and is not rethrown.
            try {
                // When the new list has no rows, nothing is saved and no message is shown.
                if (dataTableNew.Rows.Count > 0) {
                    // Activating the first cell takes the grid out of any cell still being edited,
                    // so that cell's pending value reaches dataTableNew before the save reads it.
                    this.ultraGridNew.ActiveCell = this.ultraGridNew.Rows[0].Cells[0];
                    // Group and subgroup default to the form's current values; only the createNew
                    // path below replaces them with the combo box text.
                    string selectedGroup = this.group;
                    string selectedSubGroup = this.subGroup;
                    string selectedAccountCode = null;
                    DataRow row = null;
                    string action = string.Empty;
                    string ticker = selectedAccountCode;
                    // Only a new account has its code validated and checked for uniqueness; in the
                    // other states the text box value is taken as it is.
                    if (internalState == InternalState.createNew) {
                        // A code that fails CheckAccountCode stops the save and puts the focus
                        // back in the name box, with its text selected for retyping.
                        if (!CommonFunctions.CheckAccountCode(this.textBoxPortfolioName.Text)) {
                            MessageBox.Show("Account Code must be entered. Account Code can only\n\r\tcontain [a-z A-Z], [0-9].\n\rCode can not contain only [0] and be longer than 9 characters.",
                                            "Portfolio Monitor", MessageBoxButtons.OK,
                                            MessageBoxIcon.Hand);
                            this.textBoxPortfolioName.SelectAll();
                            this.textBoxPortfolioName.Focus();
                            return;
                        }
                        else {
                            selectedAccountCode = this.textBoxPortfolioName.Text;

                            if (selectedAccountCode.Length > 0) {
                                row = null;
                                action = string.Empty;

                                string originalSelectedAccountCode = selectedAccountCode;
                                ticker = selectedAccountCode;

                                // GetTickerInformation receives the code, the row and the action
                                // by ref, so the code used in the message and in the rest of the
                                // save is whatever value it leaves there.
                                CommonFunctions.TypeOfPortfoliosTicker tickerType = CommonFunctions.GetTickerInformation(ref selectedAccountCode, ref row,
                                                ticker, ref action, this.dataTableMF, this.dataTableETF, this.dataTableFull, this.parent.dataTableCash);
                                // The code is accepted only when it classifies as a custom ticker
                                // and the data manager reports it unique in the active database.
                                // Any other classification from the MF, ETF, full and cash tables,
                                // or a custom code that already exists, counts as already in use.
                                if (!(tickerType == CommonFunctions.TypeOfPortfoliosTicker.custom &&
                                parent.dataManager.NewAccountCodeIsUnique(parent.activeDatabaseType, selectedAccountCode))) {
                                    // While databaseIsLocked is set the rejection shows no
                                    // message, but the method still returns without saving.
                                    if (!ConstantsHolder.databaseIsLocked) {
                                        string msg = string.Format("The Account code \"{0}\" is already used for another security.\n\r\tPlease choose a different code.", selectedAccountCode);
                                        MessageBox.Show(msg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    }

                                    this.textBoxPortfolioName.SelectAll();
                                    this.textBoxPortfolioName.Focus();
                                    return;
                                }
                            }
                        }
                    }
                    else {
                        selectedAccountCode = this.textBoxPortfolioName.Text;
                    }

                    switch (this.internalState) {
                        case InternalState.createNew:
                            selectedGroup = this.comboBoxImportToGroup.Text;
                            selectedSubGroup = comboBoxImportToSubGroup.Text;
                            break;
                    }

                    try {
                        // The wait cursor and the saving label appear before the slow work starts;
                        // Refresh paints the label at once, because the UI thread stays busy until
                        // the save finishes.
                        this.Cursor = Cursors.WaitCursor;
                        labelSave.BringToFront();
                        labelSave.Visible = true;
                        labelSave.Refresh();

                        // Invalid characters are stripped only here, so the createNew branch
                        // further down still selects the raw combo box text.
                        selectedGroup = CommonFunctions.ClearInvalidChars(selectedGroup);
                        selectedSubGroup = CommonFunctions.ClearInvalidChars(selectedSubGroup);

                        PrepereWrapers(selectedGroup, selectedSubGroup, selectedAccountCode);
                        try {
                            // manualPortfolioManagement is true only for the Begin/Fill/End
                            // sequence. The finally resets it even when the fill throws, so later
                            // data manager work does not run in that mode.
                            parent.dataManager.manualPortfolioManagement = true;
                            parent.dataManager.BeginFillData();
                            parent.dataManager.FillFromCompaungImportPortfolio(null, false, null, false);
                            parent.dataManager.EndFillData();
                        }
                        finally {
                            parent.dataManager.manualPortfolioManagement = false;
                        }

                        // The destination depends on the active database type: "U" uses the user
                        // library from settings and "S" uses the shared library constant. Any
                        // other value leaves ds null, and null is what DoSave receives.
                        string ds = null;
                        switch (parent.activeDatabaseType) {
                            case "U":
                                ds = SolbeTix.Properties.Settings.Default.UserPortfolioLibrary;
                                break;

                            case "S":
                                ds = ConstantsHolder.SharedPortfolioLibrary;
                                break;
                        }
                        // The description update, confirmation and reload run only when DoSave
                        // returns true. On false no message is shown and listHasBeenModified stays
                        // true.
                        if (parent.dataManager.DoSave(ds, parent.activeDataSet, parent.activeDatabaseType)) {
                            parent.dataManager.UpdatePortfolioDescription(this.currentDateOfSnapShot, selectedAccountCode, this.textBoxDescription.Text, true);
                            labelSave.Visible = false;
                            labelSave.SendToBack();
                            this.Cursor = Cursors.Default;
                            ConfirmSave();
                            parent.activeDataSet.AcceptChanges();
                            parent.ReloadDatabaseAndRefreshDisplayRows();
                            listHasBeenModified = false;
                        }

                    }
                    finally {
                        // This finally runs whatever DoSave returned and also when an exception is
                        // on its way to the outer catch. It marks the active data set unchanged
                        // and restores the label and cursor.
                        parent.activeDataSet.AcceptChanges();

                        labelSave.Visible = false;
                        labelSave.SendToBack();
                        this.Cursor = Cursors.Default;
                    }

                    // After a new account's first save the form switches to editOld, so a later
                    // save skips the uniqueness check. It then selects the group and subgroup that
                    // were just used.
                    switch (internalState) {
                        case InternalState.createNew:
                            selectedGroup = comboBoxImportToGroup.Text;
                            selectedSubGroup = comboBoxImportToSubGroup.Text;
                            this.State = InternalState.editOld;
                            this.SelectCurrentGroupSubgroup(selectedGroup, selectedSubGroup);
                            break;
                    }

                    // willBeRefreshOridginal is raised after every save that reached this point,
                    // unless itIsNotOridginalAccount is set.
                    if (!this.itIsNotOridginalAccount) {
                        this.willBeRefreshOridginal = true;
                    }
                }
            }
            catch (System.Exception) {
                WarningSaveFailed();
            }
        }

        /// <summary>
        /// Confirm save operation.
        /// </summary>
        public static void ConfirmSave() {
            // The confirmation is modal, so the calling save or close waits until the user
            // dismisses it; being static, it needs no form instance.
            Conformation confirmDialog = new Conformation();
            confirmDialog.labelMessage.Text = "Account has been successfully saved.";
            confirmDialog.ShowDialog();
        }

        /// <summary>
        /// Display save operation failed.
        /// </summary>
        public static void WarningSaveFailed() {
            // Static, like ConfirmSave, so it can be shown without a form instance.
            MessageBox.Show("Operation <SAVE ACCOUNT> failed.", "Portfolio Monitor",
                                                               MessageBoxButtons.OK,
                                                               MessageBoxIcon.Exclamation); ;
        }

        /// <summary>
        /// NewButton Click.
        /// </summary>        
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void newButton_Click(object sender, EventArgs e) {
            // New and Clear both forward to the clear-list handler with the same sender and
            // arguments.
            clearNewListButton_Click(sender, e);
        }

        /// <summary>
        /// ClearButton Click.
        /// </summary>        
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void clearButton_Click(object sender, EventArgs e) {
            clearNewListButton_Click(sender, e);
        }

        /// <summary>
        /// TypesComboBox SelectedIndexChanged.
        /// </summary>        
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void typesComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            // Nothing happens while enableEvent is false. Otherwise the filter is cleared before
            // the search combo is rebuilt and the first row is selected, so the selection falls on
            // the unfiltered rows.
            if (enableEvent) {
                clearFilterButton_Click(sender, e);
                InitSearchByCombobox();
                SelectFirstRow();
                this.ultraGridFull.Focus();
            }
        }

        /// <summary>
        /// SelectFirstRow.
        /// </summary>
        private void SelectFirstRow() {
            // An empty grid leaves the active row and the selection untouched.
            if (this.ultraGridFull.Rows.Count > 0) {
                this.ultraGridFull.ActiveRow = this.ultraGridFull.Rows[0];
                this.ultraGridFull.ActiveRow.Selected = true;
                // Clearing the selected collection and adding back only the active row leaves
                // exactly one row selected.
                ultraGridFull.Selected.Rows.Clear();
                ultraGridFull.Selected.Rows.AddRange(new
                UltraGridRow[]{this.ultraGridFull.ActiveRow});
            }
        }

        /// <summary>
        /// UltraGridNew InitializeLayout.
        /// </summary>        
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraGridNew_InitializeLayout(object sender, InitializeLayoutEventArgs e) {
            // Columns are stretched to fill the grid width. The Shares column always shows its
            // edit button, displays both literals and prompt characters, and stores only literals
            // in its data.
            this.ultraGridNew.DisplayLayout.AutoFitStyle =
                                      AutoFitStyle.ResizeAllColumns;
            e.Layout.Bands[0].Columns["Shares"].ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            e.Layout.Bands[0].Columns["Shares"].MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
            e.Layout.Bands[0].Columns["Shares"].MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
        }

        /// <summary>
        /// UltraGridNew InitializeRow.
        /// </summary>        
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraGridNew_InitializeRow(object sender, InitializeRowEventArgs e) {
            // Every row the grid initializes gets masked editors on these four columns; the
            // editors come from the shared cached list, so each call reuses the same editor
            // objects.
            InitCellEditor(e, "Shares");
            InitCellEditor(e, "DailyWeightsPercentAsset");
            InitCellEditor(e, "CostBasisPerShare");
            InitCellEditor(e, "CostBasisTotal");
        }

        /// <summary>
        /// InitCellEditor.
        /// </summary>        
        /// <param name="e">InitializeRowEventArgs</param>        
        /// <param name="fieldType">fieldType as string</param>
        private void InitCellEditor(InitializeRowEventArgs e, string fieldType) {
            // The editor is found by matching the column key exactly against the display text of
            // the value list items, and the item's Tag holds the editor. With no match, index
            // stays -1 and null is assigned to the cell's Editor.
            int index = -1;
            Infragistics.Win.EmbeddableEditorBase editorBase = null;
            Infragistics.Win.ValueList valueList = this.GetEditorsValueList();
            index = valueList.FindStringExact(fieldType);
            if (index >= 0) {
                editorBase = (Infragistics.Win.EmbeddableEditorBase)valueList.ValueListItems[index].Tag;
            }

            e.Row.Cells[fieldType].Editor = editorBase;
        }

        /// <summary>
        /// UltraGridNew CellChange.
        /// </summary>        
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraGridNew_CellChange(object sender, CellEventArgs e) {
            // The list is marked modified and the buttons refreshed on every change, before
            // validation, so even an edit rejected below counts as a modification.
            this.listHasBeenModified = true;
            this.SetEnabledToActionButtons();

            switch (e.Cell.Column.Header.Caption) {
                case "Shares":
                case "Cost/Share":
                case "Total Cost": {
                    // Underscores and dots are stripped from the masked text before ValidateValue,
                    // so "12_.5__" is checked as "125". A failing value returns before any
                    // recalculation. A passing one is committed by UpdateData, so the Value reads
                    // below see the new number.
                    string value = e.Cell.Text.Replace("_", "").Replace(".", "");
                    if (CommonFunctions.ValidateValue(value)) {
                        this.ultraGridNew.UpdateData();
                    }
                    else {
                        return;
                    }
                    break;
                }
            }

            // Editing Shares or Cost/Share sets CostBasisTotal to Shares × CostBasisPerShare
            // rounded to 2 places; for example, 150 × 12.3456 = 1851.84. Each recalculation needs
            // both inputs to be non-null, and the Double casts require the columns to hold
            // doubles.
            switch (e.Cell.Column.Header.Caption) {
                case "Shares": {
                    if (!(e.Cell.Row.Cells["Shares"].Value is DBNull) && 
                        !(e.Cell.Row.Cells["CostBasisPerShare"].Value is DBNull)) {
                        e.Cell.Row.Cells["CostBasisTotal"].Value = Math.Round((Double)e.Cell.Row.Cells["Shares"].Value * (Double)e.Cell.Row.Cells["CostBasisPerShare"].Value, 2);
                    }
                }
                break;

                case "Cost/Share": {
                    if (!(e.Cell.Row.Cells["Shares"].Value is DBNull) && 
                        !(e.Cell.Row.Cells["CostBasisPerShare"].Value is DBNull)) {
                        e.Cell.Row.Cells["CostBasisTotal"].Value = Math.Round((Double)e.Cell.Row.Cells["Shares"].Value * (Double)e.Cell.Row.Cells["CostBasisPerShare"].Value, 2);
                    }
                }
                break;
                // Editing Total Cost sets CostBasisPerShare to |total ÷ shares| rounded to 2
                // places, so 1000 with 3 shares gives 333.33. If the edited total or Shares is
                // zero, the total is set to 0 and the per-share cost is left as it was.
                case "Total Cost": {
                    if (!(e.Cell.Row.Cells["Shares"].Value is DBNull) && 
                        !(e.Cell.Row.Cells["CostBasisTotal"].Value is DBNull)) {
                        if ((Double)e.Cell.Value != 0 && (Double)e.Cell.Row.Cells["Shares"].Value != 0) {
                            e.Cell.Row.Cells["CostBasisPerShare"].Value = Math.Round(Math.Abs((Double)e.Cell.Row.Cells["CostBasisTotal"].Value / (Double)e.Cell.Row.Cells["Shares"].Value), 2);
                            // A positive total entered against negative shares is negated. For
                            // example, Shares −100 with a total of 500 gives a cost of 5 per share
                            // and a total of −500. A negative total with positive shares keeps its
                            // sign.
                            if ((Double)e.Cell.Row.Cells["Shares"].Value < 0 && (Double)e.Cell.Value > 0) {
                                e.Cell.Value = -1.0 * (Double)e.Cell.Value;
                            }
                        }
                        else {
                            e.Cell.Row.Cells["CostBasisTotal"].Value = 0;
                        }
                    }
                }
                break;
            }
        }

        /// <summary>
        /// The list is built on the first call and cached in editorsValueList, so each later call
        /// returns the same list. Each item holds an editor as both its value and its Tag, with the
        /// column key as its display text for InitCellEditor to match. In the masks each n is a
        /// digit position and a leading minus allows a sign: weight and cost per share take 5.4
        /// digits unsigned, total cost 7.5 signed, and Shares 8.4 signed.
        /// </summary>
        private Infragistics.Win.ValueList GetEditorsValueList() {
            if (this.editorsValueList != null) {
                return this.editorsValueList;
            }

            Infragistics.Win.EmbeddableEditorBase editor = null;
            DefaultEditorOwnerSettings editorOwnerSettings = null;
            this.editorsValueList = new Infragistics.Win.ValueList();

            editorOwnerSettings = new Infragistics.Win.UltraWinEditors.DefaultEditorOwnerSettings();
            editorOwnerSettings.DataType = typeof(Double);
            editorOwnerSettings.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            editorOwnerSettings.MaskInput = "nnnnn.nnnn";
            editorOwnerSettings.MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            editor = new Infragistics.Win.EditorWithMask(new Infragistics.Win.UltraWinEditors.DefaultEditorOwner(editorOwnerSettings));
            this.editorsValueList.ValueListItems.Add(editor, "DailyWeightsPercentAsset").Tag = editor;

            editorOwnerSettings = new Infragistics.Win.UltraWinEditors.DefaultEditorOwnerSettings();
            editorOwnerSettings.DataType = typeof(Double);
            editorOwnerSettings.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            editorOwnerSettings.MaskInput = "nnnnn.nnnn";
            editorOwnerSettings.MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            editor = new Infragistics.Win.EditorWithMask(new Infragistics.Win.UltraWinEditors.DefaultEditorOwner(editorOwnerSettings));
            this.editorsValueList.ValueListItems.Add(editor, "CostBasisPerShare").Tag = editor;

            editorOwnerSettings = new Infragistics.Win.UltraWinEditors.DefaultEditorOwnerSettings();
            editorOwnerSettings.DataType = typeof(Double);
            editorOwnerSettings.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            editorOwnerSettings.MaskInput = "-nnnnnnn.nnnnn";
            editorOwnerSettings.MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            editor = new Infragistics.Win.EditorWithMask(new Infragistics.Win.UltraWinEditors.DefaultEditorOwner(editorOwnerSettings));
            this.editorsValueList.ValueListItems.Add(editor, "CostBasisTotal").Tag = editor;

            editorOwnerSettings = new Infragistics.Win.UltraWinEditors.DefaultEditorOwnerSettings();
            editorOwnerSettings.DataType = typeof(Double);
            editorOwnerSettings.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            editorOwnerSettings.Format = "##.####";
            editorOwnerSettings.MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            editorOwnerSettings.MaskInput = "-nnnnnnnn.nnnn";
            editor = new Infragistics.Win.EditorWithMask(new Infragistics.Win.UltraWinEditors.DefaultEditorOwner(editorOwnerSettings));
            this.editorsValueList.ValueListItems.Add(editor, "Shares").Tag = editor;

            return this.editorsValueList;
        }

        /// <summary>
        /// UltraGridNew BeforeCellActivate.
        /// </summary>        
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraGridNew_BeforeCellActivate(object sender, CancelableCellEventArgs e) {
            // Unless itIsEnter is set, only the Shares, Weight, Cost/Share and Total Cost columns
            // can be activated, and activation of any other cell is cancelled. CellChange
            // recalculates nothing for Weight.
            if (!itIsEnter) {
                switch (e.Cell.Column.Header.Caption) {
                    case "Shares":
                    case "Weight":
                    case "Cost/Share":
                    case "Total Cost": {
                        break;
                    }
                    default: {
                        e.Cancel = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// SetAllReadOnly.
        /// </summary>        
        /// <param name="value">value as bool</param>
        public void SetAllReadOnly(bool value) {
            // The flag is stored and every list-editing control is enabled or disabled together;
            // passing false enables them all again.
            readOnly = value;
            this.addCurrentToNewListButton.Enabled = !readOnly;
            this.removeCurrentFromNewListButton.Enabled = !readOnly;
            this.clearNewListButton.Enabled = !readOnly;
            this.saveButton.Enabled = !readOnly;
            this.textBoxPortfolioName.Enabled = !readOnly;
            this.groupBox2.Enabled = !readOnly;
            this.rbTickersOnly.Enabled = !readOnly;
            this.rbTickersShares.Enabled = !readOnly;
            this.rbTickersWeight.Enabled = !readOnly;
        }

        /// <summary>
        /// UltraGridNew BeforeSummaryDialog.
        /// </summary>        
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraGridNew_BeforeSummaryDialog(object sender, Infragistics.Win.UltraWinGrid.BeforeSummaryDialogEventArgs e) {
            // The grid's summary dialog is always suppressed.
            e.Cancel = true;
        }

        /// <summary>
        /// ListTypeSetValueChanged.
        /// </summary>        
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listTypeSetValueChanged(object sender, EventArgs e) {

        }

        /// <summary>
        /// ToolTipDraw.
        /// </summary>        
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolTip1_Draw(object sender, DrawToolTipEventArgs e) {
            // Tooltip drawing is handed to the shared helper.
            CommonFunctions.DrawToolTip(e);
        }

        /// <summary>
        /// TickerListManager_KeyDown.
        /// </summary>        
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TickerListManager_KeyDown(object sender, KeyEventArgs e) {
            // Escape closes the form, which runs the FormClosing handler and can trigger its
            // automatic save.
            if (e.KeyCode == Keys.Escape) {
                this.Close();
            }
        }

        private void TickerListManager_Fill_Panel_Paint(object sender, PaintEventArgs e) {

        }

        /// <summary>
        /// ButtonRemoveETF Click.
        /// </summary>        
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonRemoveETF_Click(object sender, EventArgs e) {
            // The Select filter matches rows whose TickerType equals ETF; the MF and Custom
            // buttons below differ only in that value.
            string whereClause = string.Format(" TickerType='{0}' ",
                                               "ETF");
            RemoveGroupOfTickers(whereClause);
            SetEnabledToActionButtons();
        }

        /// <summary>
        /// RemoveGroupOfTickers.
        /// </summary>        
        /// <param name="filter">filter as string</param>
        private void RemoveGroupOfTickers(string filter) {
            // Matching rows are deleted from last to first. AcceptChanges then removes deleted
            // rows from the table outright instead of keeping them as Deleted. listHasBeenModified
            // is set only when at least one row matched.
            DataRow[] rows = this.dataTableNew.Select(filter.ToString());
            for (int r = rows.Length - 1; r >= 0; r--) {
                rows[r].Delete();
                this.listHasBeenModified = true;
            }
            this.dataTableNew.AcceptChanges();
            // The grid caption shows the remaining count, for example "List ( 3 companies )", or
            // just "List" when the table is empty.
            if (this.dataTableNew.Rows.Count > 0) {
                this.ultraGridNew.Text = string.Format("List ( {0} companies )", this.dataTableNew.Rows.Count);
            }
            else {
                this.ultraGridNew.Text = "List";
            }
        }

        /// <summary>
        /// ButtonRemoveMF Click.
        /// </summary>        
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonRemoveMF_Click(object sender, EventArgs e) {
            string whereClause = string.Format(" TickerType='{0}' ",
                                               "MF");
            RemoveGroupOfTickers(whereClause);
            SetEnabledToActionButtons();
        }

        /// <summary>
        /// ButtonRemoveCustom Click.
        /// </summary>        
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonRemoveCustom_Click(object sender, EventArgs e) {
            string whereClause = string.Format(" TickerType='{0}' ",
                                               "Custom");
            RemoveGroupOfTickers(whereClause);
            SetEnabledToActionButtons();
        }

        /// <summary>
        /// Collapses the snapshots panel.
        /// </summary>
        /// <param name="initPA"></param>
        private void HideShowSnapshots(bool initPA) {
            // initPA is not read, and every call collapses Panel2.
            this.splitContainer1.Panel2Collapsed = true;
        }

        /// <summary>
        /// ButtonHideShowSnaphots Click.
        /// </summary>        
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonHideShowSnaphots_Click(object sender, EventArgs e) {
            this.HideShowSnapshots(true);
        }

        /// <summary>
        /// TickerListManager FormClosing.
        /// </summary>        
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TickerListManager_FormClosing(object sender, FormClosingEventArgs e) {
            // In viewOld nothing is saved. In the other states, when CheckForModification reports
            // changes, the form saves without asking, and a validation failure sets e.Cancel to
            // keep the form open. This path strips apostrophes from group names and shows the
            // duplicate message even when the database is locked. It does not reload the parent.
            if (this.State != InternalState.viewOld) {
                if (CheckForModification()) {
                    if (this.State == InternalState.createNew) {
                        if (CommonFunctions.CheckAccountCode(this.textBoxPortfolioName.Text)) {
                            // The validated text is stored in the portfolioCode field. The field
                            // is then passed by ref to GetTickerInformation, so the save below
                            // uses whatever value it leaves there.
                            this.portfolioCode = this.textBoxPortfolioName.Text;
                            if (portfolioCode.Length > 0) {
                                DataRow row = null;
                                string action = string.Empty;
                                string ticker = portfolioCode;

                                string originalSelectedAccountCode = portfolioCode;

                                CommonFunctions.TypeOfPortfoliosTicker tickerType = CommonFunctions.GetTickerInformation(ref portfolioCode, ref row,
                                                ticker, ref action, this.dataTableMF, this.dataTableETF, this.dataTableFull, this.parent.dataTableCash);

                                // The uniqueness rule is the same as in the Save button handler:
                                // only a custom ticker that the data manager reports as unique is
                                // accepted.
                                if (!(tickerType == CommonFunctions.TypeOfPortfoliosTicker.custom &&
                                         parent.dataManager.NewAccountCodeIsUnique(this.parent.activeDatabaseType, portfolioCode))) {
                                    string msg = string.Format("The Account code \"{0}\" is already used for another security.\n\r\tPlease choose a different code.", portfolioCode);
                                    MessageBox.Show(msg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                                    this.textBoxPortfolioName.SelectAll();
                                    this.textBoxPortfolioName.Focus();
                                    e.Cancel = true;
                                    return;
                                }
                            }
                        }
                        else {
                            MessageBox.Show("Account Code must be entered. Account Code can only\n\r\tcontain [a-z A-Z], [0-9].\n\rCode can not contain only [0] and be longer than 9 characters.",
                                            "Portfolio Monitor", MessageBoxButtons.OK,
                                            MessageBoxIcon.Hand);
                            this.textBoxPortfolioName.SelectAll();
                            this.textBoxPortfolioName.Focus();
                            e.Cancel = true;
                            return;
                        }
                    }

                    // As in the Save handler, activating the first cell commits any cell still
                    // being edited before the table is saved.
                    this.ultraGridNew.ActiveCell = this.ultraGridNew.Rows[0].Cells[0];

                    var selectedGroup = this.group;
                    var selectedSubGroup = this.subGroup;

                    switch (this.internalState) {
                        case InternalState.createNew:
                            selectedGroup = comboBoxImportToGroup.Text.Replace("'", "");
                            selectedSubGroup = comboBoxImportToSubGroup.Text.Replace("'", "");
                            break;
                    }

                    selectedGroup = CommonFunctions.ClearInvalidChars(selectedGroup);
                    selectedSubGroup = CommonFunctions.ClearInvalidChars(selectedSubGroup);

                    this.PrepereWrapers(selectedGroup, selectedSubGroup, portfolioCode);

                    try {
                        parent.dataManager.manualPortfolioManagement = true;
                        parent.dataManager.BeginFillData();
                        parent.dataManager.FillFromCompaungImportPortfolio(null, false, null, false);
                        parent.dataManager.EndFillData();
                    }
                    finally {
                        parent.dataManager.manualPortfolioManagement = false;
                    }

                    string ds = null;
                    switch (parent.activeDatabaseType) {
                        case "U":
                            ds = SolbeTix.Properties.Settings.Default.UserPortfolioLibrary;
                            break;

                        case "S":
                            ds = ConstantsHolder.SharedPortfolioLibrary;
                            break;
                    }
                    // If DoSave returns false, the form still closes and no message is shown.
                    if (parent.dataManager.DoSave(ds, parent.activeDataSet, parent.activeDatabaseType)) {
                        this.parent.dataManager.UpdatePortfolioDescription(this.currentDateOfSnapShot, portfolioCode, this.textBoxDescription.Text, true); //update new description

                        ConfirmSave();

                        listHasBeenModified = false;
                    }
                    if (!this.itIsNotOridginalAccount) {
                        this.willBeRefreshOridginal = true;
                    }
                    // SearchTickerList is cleared after every save attempt on this path, whether
                    // or not DoSave succeeded.
                    this.SearchTickerList.Rows.Clear();
                }
            }
        }

        /// <summary>
        /// SplitContainer1 SplitterMoved.
        /// </summary>        
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e) {
        }

        /// <summary>
        /// TickerListManager Shown.
        /// </summary>        
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TickerListManager_Shown(object sender, EventArgs e) {
            // AcceptChanges only marks every row in the data set as unchanged; it writes nothing
            // to storage.
            this.parent.activeDataSet.AcceptChanges(); //save previeus changes before show manger

            // The snapshot tab index selected last time is restored from the saved settings.
            this.tabControlSnapShots.SelectedIndex = Settings.Default.SelectedTabIndex;

            this.SetExcludeOptions();

            // Panel1 starts at 338 and grows in steps of 16 plus one per step, minus 2, to fit 47%
            // of the form height. For a height of 1000: (470 − 338) / 16 = 8, giving 338 + 128 + 8
            // − 2 = 472. Integer division turns any shortfall, or an excess under 16, into 0 or
            // less, which keeps 338.
            if (this.splitContainer1.Panel2Collapsed == false) {
                int panel1Height = 338;
                int fitHeight = ((int)(this.Height * 0.47) - 338) / 16;
                if (fitHeight > 0) {
                    panel1Height = 338 + (fitHeight * 16) + fitHeight - 2;
                }

                this.splitContainer1.SplitterDistance = panel1Height;
            }

            // A new account opens with the name box focused and its text selected, ready for the
            // code.
            if (this.State == InternalState.createNew) {
                this.textBoxPortfolioName.Focus();
                this.textBoxPortfolioName.SelectAll();
            }
        }
    }
}
