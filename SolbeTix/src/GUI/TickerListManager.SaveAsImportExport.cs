/*
 * Handles the ticker-list editor's new-list grid (keyboard movement across its four editable
 * columns), saving the list as a named portfolio, importing a list from a file through a wizard
 * and exporting it to text. Save-as and import both fill data through parent.dataManager between
 * BeginFillData and EndFillData; save-as then calls DoSave on the active data set and, only on
 * success, records the new group, subgroup and code on the form. The group and subgroup choices
 * live in comboBoxImportToGroup and comboBoxImportToSubGroup: save-as adds to and selects in them,
 * and import copies them into the wizard and reads the wizard's values back. Paired exclude
 * checkboxes on the two tabs are kept mirrored, so a change on either tab shows on both.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SolbeTix.Constants;
using SolbeTix.Management;
using SolbeTix.Properties;
using SolbeTix.Wizard;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Shared;

namespace SolbeTix.GUI
{
  public partial class TickerListManager : Form
  {
    /// <summary>
    /// Replaces the grid's default arrow and Enter handling for the Shares, CostBasisPerShare,
    /// CostBasisTotal and DailyWeightsPercentAsset columns. Each branch checks bounds against the
    /// row count before moving, so the top and bottom rows never index outside the grid. Keys in
    /// any other column pass through untouched.
    /// </summary>
    private void ultraGridNew_KeyDown(object sender, KeyEventArgs e)
    {

      if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
        if (sender is UltraGrid)
        {
          // The handler always drives ultraGridNew. The sender check only confirms that an
          // UltraGrid raised the event.
          UltraGrid currentGrid = ultraGridNew;

          if (currentGrid.ActiveCell == null)
            return;

          // itIsEnter is true only while this handler moves the active cell and is cleared at the
          // end. The early return above leaves it unchanged.
          itIsEnter = true;

          int activeRowIndex = currentGrid.ActiveCell.Row.Index;
          int activeColumnIndex = currentGrid.ActiveCell.Column.Index;

          switch (currentGrid.ActiveCell.Column.Key)
          {
            case "Shares":
              if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Right)
              {
                currentGrid.PerformAction(UltraGridAction.NextCell);
                currentGrid.PerformAction(UltraGridAction.EnterEditMode);
              }
              // In this column Left behaves like Up: it moves to the same column one row above,
              // and does nothing on the top row.
              if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Left)
              {
                // Example: with the active cell in row 0, the check is 0 - 1 >= 0, which is false,
                // so Up or Left leaves the cell where it is.
                if (activeRowIndex - 1 >= 0)
                {
                  currentGrid.PerformAction(UltraGridAction.PrevRow);
                  currentGrid.ActiveCell = currentGrid.Rows[activeRowIndex - 1].Cells[activeColumnIndex];
                }
              }

              // Example: with 3 rows and the active cell in row 2, the check is 2 + 1 < 3, which
              // is false, so Down stays on the last row.
              if (e.KeyCode == Keys.Down && activeRowIndex + 1 < currentGrid.Rows.Count)
              {
                currentGrid.PerformAction(UltraGridAction.NextRow);
                currentGrid.ActiveCell = currentGrid.Rows[activeRowIndex + 1].Cells[activeColumnIndex];
              }

              // Re-activating the cell and toggling its selection leaves the value highlighted, so
              // typing replaces it.
              currentGrid.ActiveCell.Activate();
              currentGrid.PerformAction(UltraGridAction.ActivateCell);
              currentGrid.PerformAction(UltraGridAction.ToggleCellSel);

              // Suppressing the key stops the grid from also applying its own movement after the
              // move made here.
              e.SuppressKeyPress = true;
              break;

            case "CostBasisPerShare":
              if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Right)
              {
                currentGrid.PerformAction(UltraGridAction.NextCell);
                currentGrid.PerformAction(UltraGridAction.EnterEditMode);
              }
              if (e.KeyCode == Keys.Left)
              {
                currentGrid.PerformAction(UltraGridAction.PrevCell);
                currentGrid.PerformAction(UltraGridAction.EnterEditMode);
              }

              if (e.KeyCode == Keys.Up)
                if (activeRowIndex - 1 >= 0)
                {
                  currentGrid.PerformAction(UltraGridAction.PrevRow);
                  currentGrid.ActiveCell = currentGrid.Rows[activeRowIndex - 1].Cells[activeColumnIndex];
                }

              if (e.KeyCode == Keys.Down && activeRowIndex + 1 < currentGrid.Rows.Count)
              {
                currentGrid.PerformAction(UltraGridAction.NextRow);
                currentGrid.ActiveCell = currentGrid.Rows[activeRowIndex + 1].Cells[activeColumnIndex];
              }

              // Unlike Shares, this column re-enters edit mode after every handled key, so the new
              // cell is editable straight away.
              currentGrid.PerformAction(UltraGridAction.EnterEditMode);
              currentGrid.ActiveCell.Activate();
              currentGrid.PerformAction(UltraGridAction.ActivateCell);
              currentGrid.PerformAction(UltraGridAction.ToggleCellSel);

              e.SuppressKeyPress = true;
              break;

            case "CostBasisTotal":
              if (e.KeyCode == Keys.Up)
                if (activeRowIndex - 1 >= 0)
                {
                  currentGrid.PerformAction(UltraGridAction.PrevRow);
                  currentGrid.ActiveCell = currentGrid.Rows[activeRowIndex - 1].Cells[activeColumnIndex];
                  currentGrid.PerformAction(UltraGridAction.ActivateCell);
                  currentGrid.PerformAction(UltraGridAction.ToggleCellSel);
                }
                else
                {
                  // On the top row Up makes no move and only leaves edit mode.
                  currentGrid.PerformAction(UltraGridAction.ExitEditMode);
                }
              if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Right)
                if (activeRowIndex + 1 < currentGrid.Rows.Count)
                {
                  currentGrid.PerformAction(UltraGridAction.NextRow);
                  currentGrid.ActiveCell = currentGrid.Rows[activeRowIndex + 1].Cells[activeColumnIndex];
                  currentGrid.PerformAction(UltraGridAction.ActivateCell);
                  currentGrid.PerformAction(UltraGridAction.ToggleCellSel);
                }
                else
                {
                  currentGrid.PerformAction(UltraGridAction.ExitEditMode);
                }

              if (e.KeyCode == Keys.Left)
              {
                currentGrid.PerformAction(UltraGridAction.PrevCell);
                // The cell is set explicitly to column index minus one. This assumes the column
                // before CostBasisTotal sits at the next lower index.
                currentGrid.ActiveCell = currentGrid.Rows[activeRowIndex].Cells[activeColumnIndex - 1];
                currentGrid.PerformAction(UltraGridAction.ActivateCell);
                currentGrid.PerformAction(UltraGridAction.ToggleCellSel);
              }

              e.SuppressKeyPress = true;
              break;

            case "DailyWeightsPercentAsset":
              // In this column Enter moves down a row, like Down and Right, so values can be typed
              // in one after another. On the last row these keys only leave edit mode.
              if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Down || e.KeyCode == Keys.Right)
                if (activeRowIndex + 1 < currentGrid.Rows.Count)
                {
                  currentGrid.PerformAction(UltraGridAction.NextRow);
                  currentGrid.ActiveCell = currentGrid.Rows[activeRowIndex + 1].Cells[activeColumnIndex];
                  currentGrid.PerformAction(UltraGridAction.ActivateCell);
                  currentGrid.PerformAction(UltraGridAction.ToggleCellSel);
                }
                else
                {
                  currentGrid.PerformAction(UltraGridAction.ExitEditMode);
                }
              if (e.KeyCode == Keys.Up)
                if (activeRowIndex - 1 >= 0)
                {
                  currentGrid.PerformAction(UltraGridAction.PrevRow);
                  currentGrid.ActiveCell = currentGrid.Rows[activeRowIndex - 1].Cells[activeColumnIndex];
                  currentGrid.PerformAction(UltraGridAction.ActivateCell);
                  currentGrid.PerformAction(UltraGridAction.ToggleCellSel);
                }
                else
                {
                  currentGrid.PerformAction(UltraGridAction.ExitEditMode);
                }

              if (e.KeyCode == Keys.Left)
              {
                currentGrid.PerformAction(UltraGridAction.PrevCell);
                currentGrid.PerformAction(UltraGridAction.EnterEditMode);
                currentGrid.PerformAction(UltraGridAction.ToggleCellSel);
              }

              e.SuppressKeyPress = true;
              break;

            default:
              break;
          }
          itIsEnter = false;
        }
    }

    private void ultraGridNew_AfterCellActivate(object sender, EventArgs e)
    {
      // Whenever one of the four editable columns becomes active, by mouse or by keyboard, this
      // re-activates the cell and toggles its selection so that its contents are selected. It
      // reads ActiveCell.Column without a null check, so it relies on the grid having an active
      // cell when the event fires.
      switch (ultraGridNew.ActiveCell.Column.Key)
      {
        case "Shares":           
          ultraGridNew.PerformAction(UltraGridAction.ActivateCell);
          ultraGridNew.PerformAction(UltraGridAction.ToggleCellSel);
          break;

        case "CostBasisPerShare":
          ultraGridNew.PerformAction(UltraGridAction.ActivateCell);
          ultraGridNew.PerformAction(UltraGridAction.ToggleCellSel);
          break;

        case "CostBasisTotal":         
          ultraGridNew.PerformAction(UltraGridAction.ActivateCell);
          ultraGridNew.PerformAction(UltraGridAction.ToggleCellSel);
          break;

        case "DailyWeightsPercentAsset":          
          ultraGridNew.PerformAction(UltraGridAction.ActivateCell);
          ultraGridNew.PerformAction(UltraGridAction.ToggleCellSel);
          break;

        default:
          break;

      }
    }

    /// <summary>
    /// Asks for a target group, subgroup and name, fills the edited list into the data manager
    /// under those names, and saves the active data set to the user or shared library. The form's
    /// identity fields change only when DoSave reports success.
    /// </summary>
    private void buttonSaveAs_Click(object sender, EventArgs e)
    {
      // Commits any pending cell edit to the bound data before anything is read or saved.
      ultraGridNew.UpdateData();

      SaveAsPortfolio saveAsPortfolio = new SaveAsPortfolio();
      DataTable table = null;
      DataRow[] rows = null;
      DataTable subGroupTable = null;
      int indexOfItemWithGroupName = -1;
      int indexOfItemWithGroupL2 = -1;

      table = parent.activeDataSet.Tables["Groups"];

      // An empty filter returns every group row, sorted by name, so the dialog lists groups
      // alphabetically.
      rows = table.Select("", "GroupName ASC");

      subGroupTable = parent.activeDataSet.Tables["SubGroups"];
      saveAsPortfolio.subGroups = subGroupTable;

      indexOfItemWithGroupName = -1;
      indexOfItemWithGroupL2 = -1;

      // Items.Contains compares exactly, so a group name that appears in several rows is added
      // only once.
      for (int i = 0; i < rows.Length; i++)
        if (!saveAsPortfolio.comboBoxSaveToGroup.Items.Contains((String)rows[i]["GroupName"]))
        {
          indexOfItemWithGroupName = saveAsPortfolio.comboBoxSaveToGroup.Items.Add((String)rows[i]["GroupName"]);

          // The compare ignores case. Example: with groups "ALPHA" and "house", "house" lands at
          // index 1 and that index is preselected.
          if (String.Compare( (String)rows[i]["GroupName"], "HOUSE", true) == 0 )
            indexOfItemWithGroupL2 = indexOfItemWithGroupName;
        }

      // if not found
      if (indexOfItemWithGroupL2 == -1)
      {
        // When no HOUSE group exists, HOUSE and MODELS are added as the last choices, and the
        // first item of each combo is selected.
        saveAsPortfolio.comboBoxSaveToGroup.Items.Add("HOUSE");
        saveAsPortfolio.comboBoxSaveToGroupL2.Items.Add("MODELS");
        saveAsPortfolio.comboBoxSaveToGroup.SelectedIndex = 0;
        saveAsPortfolio.comboBoxSaveToGroupL2.SelectedIndex = 0;
      }
      else
        saveAsPortfolio.comboBoxSaveToGroup.SelectedIndex = indexOfItemWithGroupL2;

      if (saveAsPortfolio.ShowDialog() == System.Windows.Forms.DialogResult.OK)
      {
        try
        {
          this.Cursor = Cursors.WaitCursor;

          labelSave.BringToFront();
          labelSave.Visible = true;
          // DoEvents lets the "saving" label paint before the long fill and save block the UI
          // thread.
          Application.DoEvents();
          comboBoxListOfSnapshotDates.Items.Clear();
          // A saved-as list is always stored under the "Model" snapshot. The date combo is reset
          // so that it shows only that snapshot.
          currentDateOfSnapShot = "Model";

          comboBoxListOfSnapshotDates.Items.Add(CommonFunctions.ConvertManualModelSnapShotDateFromOldToNew(currentDateOfSnapShot));
          comboBoxListOfSnapshotDates.SelectedIndex = 0;

          // import to Group                     
          string groupName = saveAsPortfolio.comboBoxSaveToGroup.Text.Replace("'", "");
          string groupL2 = saveAsPortfolio.comboBoxSaveToGroupL2.Text.Replace("'", "");
          string portCode = saveAsPortfolio.NameTextBox.Text.Replace("'", "");

          // Group and subgroup lose quotes and invalid characters. The portfolio code loses only
          // quotes.
          groupName = CommonFunctions.ClearInvalidChars(groupName);
          groupL2 = CommonFunctions.ClearInvalidChars(groupL2);

          if (!comboBoxImportToGroup.Items.Contains(groupName))
          {
            int index = comboBoxImportToGroup.Items.Add(groupName);
          }
          comboBoxImportToGroup.SelectedItem = groupName;

          if (!comboBoxImportToSubGroup.Items.Contains(groupL2))
          {
            int index = comboBoxImportToSubGroup.Items.Add(groupL2);
          }
          comboBoxImportToSubGroup.SelectedItem = groupL2;

          // PrepereWrapers gets the cleaned names before the fill, since
          // FillFromCompaungImportPortfolio below is called without a table of its own.
          PrepereWrapers(groupName, groupL2, portCode);

          try
          {
            // manualPortfolioManagement is set only for this fill. The finally resets it even if
            // the fill throws.
            parent.dataManager.manualPortfolioManagement = true;
            parent.dataManager.BeginFillData();
            parent.dataManager.FillFromCompaungImportPortfolio(null, false, null, false);
            parent.dataManager.EndFillData();
          }
          finally
          {
            parent.dataManager.manualPortfolioManagement = false;
          }

          String saveLocation = null;

          // Only database types "U" and "S" map to a library. Any other type passes a null
          // location to DoSave.
          switch (parent.activeDatabaseType)
          {
            case "U":
              saveLocation = Settings.Default.UserPortfolioLibrary;
              break;
            case "S":
              saveLocation = ConstantsHolder.SharedPortfolioLibrary;
              break;
          }

          // When DoSave returns false, none of the form state below changes, and the outer finally
          // still hides the label and restores the cursor.
          if (parent.dataManager.DoSave(saveLocation, parent.activeDataSet, parent.activeDatabaseType))
          {
            parent.dataManager.UpdatePortfolioDescription(currentDateOfSnapShot, portCode, textBoxDescription.Text, true);
  
            labelSave.Visible = false;           
            labelSave.SendToBack();
  
            this.Cursor = Cursors.Default;
            Application.DoEvents();

            ConfirmSave();

            // From here on the form treats the saved portfolio as its current list: the modified
            // flag is cleared and the name, group, subgroup and code are taken from the dialog.
            this.listHasBeenModified = false;
            textBoxPortfolioName.Text = saveAsPortfolio.NameTextBox.Text;
            this.group = groupName;
            this.subGroup = groupL2;
            this.portfolioCode = portCode;
            this.activeTikersListName = portCode;
            this.willBeRefreshAll = true;
            itIsNotOridginalAccount = true;
            saveButton.Visible = true;

            // IndexOf returns -1 when the toolbar has no "Save" tool. In that case the tool is
            // left alone and only saveButton is shown.
            int ind = ultraToolbarsManager1.Tools.IndexOf("Save");
            if (ind != -1)
              ((Infragistics.Win.UltraWinToolbars.ControlContainerTool)ultraToolbarsManager1.Tools.GetItem(ind)).SharedProps.Visible = true;
          }
        }
        finally
        {
          // Runs whether or not the save succeeded, so the label and wait cursor never stay up
          // after an error.
          labelSave.Visible = false;          
          labelSave.SendToBack();

          this.Cursor = Cursors.Default;
          Application.DoEvents();

        }
      }
    }

    private void buttonPrinterSetUpFromPARep_Click(object sender, EventArgs e)
    {
    }

    private void buttonPrinterSetupFromLansaroRep_Click(object sender, EventArgs e)
    {
    }

    private void ultraGridNew_BeforeRowActivate(object sender, RowEventArgs e)
    {
    }

    /// <summary>
    /// The newly active row is added to the grid's selection. Nothing here clears rows that were
    /// selected before.
    /// </summary>
    private void ultraGridNew_AfterRowActivate(object sender, EventArgs e)
    {
      if (ultraGridNew.ActiveRow != null)
      {
        UltraGridRow[] array = { ultraGridNew.ActiveRow };
        ultraGridNew.Selected.Rows.AddRange(array);        
      }
    }

    /// <summary>
    /// Watches key messages before any control sees them. A key-down with WParam 17 sets
    /// buttonCtrlIsPressed, and the matching key-up clears it.
    /// </summary>
    protected override bool ProcessKeyPreview(ref Message m)
    {
      try
      {
        if (m.Msg == ConstantsHolder.WM_KEYDOWN && m.WParam == (IntPtr)17)
          buttonCtrlIsPressed = true;
        else
          if (m.Msg == ConstantsHolder.WM_KEYUP && m.WParam == (IntPtr)17)
            buttonCtrlIsPressed = false;
      }
      catch (Exception)
      {
      }

      // Returning false means the message is never consumed here, so normal key handling goes on.
      return false;
   }

    private void ultraGridNew_MouseDown(object sender, MouseEventArgs e)
    {
    }

    private void checkBoxExcludeMF_PA_Click(object sender, EventArgs e)
    {
      // Setting Checked in code does not raise Click, so mirroring the partner box cannot start a
      // loop between the two handlers.
      checkBoxExcludeMF_LANSARO.Checked = checkBoxExcludeMF_PA.Checked;
      this.SaveExcludeOptions();
    }

    private void checkBoxExcludeETF_PA_Click(object sender, EventArgs e)
    {
      checkBoxExcludeETF_LANSARO.Checked = checkBoxExcludeETF_PA.Checked;
      this.SaveExcludeOptions();
    }

    private void checkBoxExcludeCustom_PA_Click(object sender, EventArgs e)
    {
      checkBoxExcludeCustom_LANSARO.Checked = checkBoxExcludeCustom_PA.Checked;
    }

    private void checkBoxExcludeMF_LANSARO_Click(object sender, EventArgs e)
    {
      checkBoxExcludeMF_PA.Checked = checkBoxExcludeMF_LANSARO.Checked;
      this.SaveExcludeOptions();
    }

    private void checkBoxExcludeETF_LANSARO_Click(object sender, EventArgs e)
    {
      checkBoxExcludeETF_PA.Checked = checkBoxExcludeETF_LANSARO.Checked;
      this.SaveExcludeOptions();
    }

    private void checkBoxExcludeCustom_LANSARO_Click(object sender, EventArgs e)
    {
      checkBoxExcludeCustom_PA.Checked = checkBoxExcludeCustom_LANSARO.Checked;      
    }

    private void tabControlSnapShots_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The chosen snapshot tab is saved on every change, so the form can reopen on the same tab.
      Settings.Default.SelectedTabIndex = tabControlSnapShots.SelectedIndex;
      Settings.Default.Save();
    }

    private void checkBoxExcludeCash_PA_Click(object sender, EventArgs e)
    {
      checkBoxExcludeCash_LANSARO.Checked = checkBoxExcludeCash_PA.Checked;
      this.SaveExcludeOptions();
    }

    private void checkBoxExcludeCash_LANSARO_Click(object sender, EventArgs e)
    {
      checkBoxExcludeCash_PA.Checked = checkBoxExcludeCash_LANSARO.Checked;
      this.SaveExcludeOptions();
    }

    private void labelImpToSub_Click(object sender, EventArgs e)
    {

    }

    private void comboBoxImportToSubGroup_SelectedIndexChanged(object sender, EventArgs e)
    {

    }

    private void buttonLoadListFromFile_Click(object sender, EventArgs e)
    {
      ImportList();
    }

    public void ImportList()
    {
      openFileDialog.Title = "Import List From...";
      // The start folder depends on whether the active hierarchy pad holds shared ("S") or user
      // data.
      openFileDialog.InitialDirectory = parent.activePortfolioHierarchyPad.dataType == "S" ? ConstantsHolder.sharedAreaDir + "Ports\\" : ConstantsHolder.userRootDir + "\\Ports\\";
      openFileDialog.Filter = "Import files|*.txt;*.txs;*.txw;*.txc;*.csv;*.ATD;|All files|*.*;";
      openFileDialog.Multiselect = false;
      openFileDialog.DefaultExt = "txt";
      openFileDialog.FileName = string.Empty;

      if (openFileDialog.ShowDialog() == DialogResult.OK)
      {
        Application.DoEvents();
        ImportWithWizard(openFileDialog.FileName, false, null);
      }
    }

    /// <summary>
    /// Runs the import wizard on a file. It seeds the wizard with the form's current name, group
    /// and subgroup, and on OK applies any of those values the file supplied. It then loads the
    /// imported rows into a fresh table and shows them in the ticker list.
    /// </summary>
    private void ImportWithWizard(string pathTofile, bool external, string definitionPattern)
    {
      ImportWizardNew wizard = new ImportWizardNew();
      wizard.filePath = pathTofile;
      wizard.definitionPattern = definitionPattern;
      wizard.itIsExternalCall = external;
      wizard.callFromNewAccount = true;

      // text backup ( current account name, gropu and subgroup )
      wizard.outerAccountCode = this.textBoxPortfolioName.Text;
      wizard.textBoxPortfolioName.Text = this.textBoxPortfolioName.Text;
      wizard.outerGroupName = this.comboBoxImportToGroup.Text;
      wizard.outerSubGroupName = this.comboBoxImportToSubGroup.Text;

      // copy group list from main interface
      wizard.comboBoxImportToGroup.Items.Clear();
      // The group items are copied into a plain array so they can be added to the wizard's combo
      // in one call.
      object[] list = new object[this.comboBoxImportToGroup.Items.Count];
      this.comboBoxImportToGroup.Items.CopyTo(list, 0);
      wizard.comboBoxImportToGroup.Items.AddRange(list);
      // IndexOf returns -1 when the typed text is not one of the items, and index -1 leaves the
      // wizard's combo with no selection.
      wizard.comboBoxImportToGroup.SelectedIndex = this.comboBoxImportToGroup.Items.IndexOf(this.comboBoxImportToGroup.Text);

      // copy subgroup list from main interface 
      list = new object[this.comboBoxImportToSubGroup.Items.Count];
      this.comboBoxImportToSubGroup.Items.CopyTo(list, 0);
      wizard.comboBoxImportToGroupL2.Items.Clear();
      wizard.comboBoxImportToGroupL2.Items.AddRange(list);
      wizard.comboBoxImportToGroupL2.SelectedIndex = this.comboBoxImportToSubGroup.Items.IndexOf(this.comboBoxImportToSubGroup.Text);


      try
      {
        this.Cursor = Cursors.WaitCursor;

        if (wizard.ShowDialog() == DialogResult.OK)
        {
          // The wizard leaves its parsed rows in CommonFunctions.importList. An OK that produced
          // no rows is reported through WarningSaveFailed.
          if (CommonFunctions.importList.Count > 0)
          {
            try
            {
              // copy Account code from wizard to main interface
              if (wizard.fileContainFildAccountCode && wizard.internalAccountCode != null)
                this.textBoxPortfolioName.Text = wizard.internalAccountCode;

              // copy opgroup from wizard to main interface
              if (wizard.fileContainFildGroupName && wizard.internalGroupName != null)
                this.comboBoxImportToGroup.Text = wizard.internalGroupName;

              // copy subgroup from wizard to main interface
              if (wizard.fileContainFildSubGroupName && wizard.internalSubGroupName != null)
                this.comboBoxImportToSubGroup.Text = wizard.internalSubGroupName;

              // copy data of snap shot from from wizard to main interface
              if (wizard.fileContainFildDateOfSnapShot && wizard.internalDateOfSnapShot != null)
              {
                comboBoxListOfSnapshotDates.Items.Clear();
                currentDateOfSnapShot = wizard.internalDateOfSnapShot;
                comboBoxListOfSnapshotDates.Items.Add(CommonFunctions.ConvertManualModelSnapShotDateFromOldToNew(currentDateOfSnapShot));
                comboBoxListOfSnapshotDates.SelectedIndex = 0;
              }

              // Clone copies only the PortfolioDailySnapShot schema, so the import fills an empty
              // table and the active data set is not changed. BeginLoadData suspends constraint
              // checks and notifications until EndLoadData.
              DataTable table = parent.activeDataSet.Tables["PortfolioDailySnapShot"].Clone();
              this.Cursor = Cursors.WaitCursor;
              parent.dataManager.BeginFillData();
              table.BeginLoadData();
              parent.dataManager.FillFromCompaungImportPortfolio(null, false, table, true);
              table.EndLoadData();

              parent.dataManager.EndFillData();

              // The filled table replaces what the ticker list shows.
              FillActiveTickerList(null, table);
            }
            finally
            {
              this.Cursor = Cursors.Default;
            }
          }
          else
            WarningSaveFailed();
        }
      }
      finally
      {
        this.Cursor = Cursors.Default;
      }
    }

    private void textBoxPortfolioName_TextChanged(object sender, EventArgs e)
    {
      // A name made only of spaces, such as "  ", is cleared, and focus returns to the box so a
      // real name can be typed.
      if (textBoxPortfolioName.Text.Trim().Length == 0)
      {
        textBoxPortfolioName.Text = "";
        textBoxPortfolioName.SelectAll();
        textBoxPortfolioName.Focus();
      }
    }

    private void buttonExport_Click(object sender, EventArgs e)
    {
      saveFileDialog.InitialDirectory = ConstantsHolder.userRootDir + "\\Ports";
      if (saveFileDialog.ShowDialog() == DialogResult.OK)
      {
        // The export format comes from the chosen file's extension.
        string fileExtention = Path.GetExtension(saveFileDialog.FileName);
        StreamWriter streamWriter = null;
        using (streamWriter = new StreamWriter(saveFileDialog.FileName))
        {
          for (int i = 0; i < this.dataTableNew.Rows.Count; i++)
          {
            // The switch matches exactly and is case-sensitive, so any other extension, such as
            // ".TXT" or ".csv", writes a file with no lines.
            switch (fileExtention)
            {
              case ".txt":
                streamWriter.WriteLine(this.dataTableNew.Rows[i]["Ticker"]);
                break;              
              case ".txs":
                // Each line is ticker, then a tab, then shares. Example: "ABC\t100".
                streamWriter.WriteLine(string.Format("{0}\t{1}", this.dataTableNew.Rows[i]["Ticker"], this.dataTableNew.Rows[i]["Shares"]));
                break;              
              case ".txw":
                streamWriter.WriteLine(string.Format("{0}\t{1}", this.dataTableNew.Rows[i]["Ticker"], this.dataTableNew.Rows[i]["DailyWeightsPercentAsset"]));
                break;
            }
          }
        }
      }
    }

    private void comboBoxImportToGroup_SelectedIndexChanged(object sender, EventArgs e)
    {
      DataTable subGroupData = null;
      DataRow[] subGroupRows = null;
      int subGroupAll = -1;
      int  subGroupFirst = -1;

      string selectedGroup = (string)comboBoxImportToGroup.SelectedItem;
      // Refills the subgroup combo for the selected group. The outputs returned by reference are
      // not used afterwards.
      this.parent.FillSubGroupsInfoComboByGroup(selectedGroup, this.comboBoxImportToSubGroup, ref subGroupData, ref subGroupRows, ref subGroupAll, ref subGroupFirst);
    }

    private void ultraGridFull_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
    {
      // Double-clicking a row in the full list does the same as the add-to-new-list button.
      addCurrentToNewListButton_Click(sender, e);
    }

    protected override void Dispose(bool disposing)
    {
      // Disposes the designer's components only on an explicit dispose, not during finalization,
      // and then lets the base form release its own resources.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }    
  }
}
