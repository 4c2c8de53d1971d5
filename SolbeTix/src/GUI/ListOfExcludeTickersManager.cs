/*
 * Edits the list of tickers to exclude, which is kept one ticker per line in
 * ListOfExcludeTickers.txt under the user root directory. At construction the form takes its
 * universe tables (history or full list, MF, ETF, cash) from the PortfoliosLibrary parent, then
 * merges the saved file into dataTableExcludeTickerList. Each file line goes through
 * CommonFunctions.GetTickerInformation, and tickers it reports as custom are dropped. The right
 * grid shows one universe, chosen by typesComboBox and copied into SearchTickerList, narrowed by a
 * range filter on ticker or company. Every add, update, removal and clear calls AcceptChanges and
 * sets listHasBeenModified. Saving rewrites the file, and closing with unsaved edits offers to
 * save.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ZBaseWrapper;
using ZBaseWrapper.CommonParts;
using ZRSTextBox = ZBaseWrapper.CommonParts.ZRSTextBox;
using SolbeTix.Constants;
using SolbeTix.Management;
using CommonFunctions = SolbeTix.Management.CommonFunctions;

namespace SolbeTix.GUI
{
	/// <summary>
	/// Both grids bind through dataSetTickerList by DataMember: ultraGridFull to SearchTickerList
	/// and ultraGridExcludeList to ExcludeTickerList.
	/// </summary>
	public class ListOfExcludeTickersManager : Form
	{
		public enum InternalState
		{
			editOld,
			createNew,
			editConsolidate
		}

		/// <summary>
		/// Public so the caller can read it. The constructor clears it after the initial file load.
		/// </summary>
		public bool willBeRefresh = false;

		public bool willBeRefreshAll = false;

		/// <summary>
		/// Set by every add, update, removal and clear. It is cleared only by the constructor and
		/// by a save whose write succeeded. CheckForModification reads it when the form closes.
		/// </summary>
		private bool listHasBeenModified = false;

		/// <summary>
		/// Must be non-null before loadUniversLists runs. It supplies TableHistory, dataTableFull,
		/// dataTableMF, dataTableETF and dataTableCash.
		/// </summary>
		public PortfoliosLibrary parent;

		/// <summary>
		/// Gates typesComboBox_SelectedIndexChanged. The Init methods hold it false while they set
		/// SelectedIndex themselves.
		/// </summary>
		private bool enableEvent = false;

		public string activeTikersListName;

		/// <summary>
		/// When true, SetEnabledToActionButtons leaves saveButton in whatever state it already has.
		/// </summary>
		public bool readOnly = false;
		///  Required designer variable.
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.GroupBox groupBox1;

		private ZRSTextBox.UserBox SearchTextBox;

		private System.Windows.Forms.Button addCurrentToNewListButton;

		private System.Windows.Forms.Button cancelButton;

		/// <summary>
		/// Holds the designer's tables. The grids find their data here by table name, not through
		/// the fields that loadUniversLists reassigns.
		/// </summary>
		public System.Data.DataSet dataSetTickerList;

		/// <summary>
		/// Reassigned to the parent's history or full table. Search reads only its columns 0 and 1.
		/// </summary>
		private System.Data.DataTable dataTableFull;

		private System.Data.DataColumn dataColumn1;

		private System.Data.DataColumn dataColumn2;

		/// <summary>
		/// The list being edited, with columns ZrsTicker and ZRSCompanyName. Its rows, in table
		/// order, are what gets written to the file.
		/// </summary>
		public System.Data.DataTable dataTableExcludeTickerList;

		private System.Data.DataColumn dataColumn4;

		private System.Windows.Forms.SaveFileDialog saveFileDialog;

		private System.Windows.Forms.OpenFileDialog openFileDialog;

		private System.Windows.Forms.Button clearFilterButton;

		private UltraGrid ultraGridFull;

		private UltraOptionSet ultraOptionSet2;

		private System.Windows.Forms.Panel ListOfExcludeTickersManager_Fill_Panel;

		public UltraToolbarsManager ultraToolbarsManager1;

		private UltraToolbarsDockArea _ListOfExcludeTickersManager_Toolbars_Dock_Area_Left;

		private UltraToolbarsDockArea _ListOfExcludeTickersManager_Toolbars_Dock_Area_Right;

		private UltraToolbarsDockArea _ListOfExcludeTickersManager_Toolbars_Dock_Area_Top;

		private UltraToolbarsDockArea _ListOfExcludeTickersManager_Toolbars_Dock_Area_Bottom;

		private System.Windows.Forms.ImageList imageListToolBar;

		private System.Windows.Forms.Button saveButton;

		private System.Data.DataColumn dataColumn7;

		private System.Data.DataColumn dataColumn8;

		private System.Data.DataColumn dataColumn9;

		private System.Data.DataColumn dataColumn10;

		/// <summary>
		/// Rebuilt from the chosen universe by FillSearchTable. Its Ticker and Company column names
		/// must match the ultraGridFull band, because filters and indicators address those columns
		/// by name.
		/// </summary>
		private System.Data.DataTable SearchTickerList;

		private System.Data.DataColumn dataColumn5;

		private System.Data.DataColumn dataColumn6;

		private System.Windows.Forms.ComboBox typesComboBox;
        private System.Windows.Forms.Label label2;
        private UltraGrid ultraGridExcludeList;

		private System.Windows.Forms.ToolTip toolTip1;

		private System.Windows.Forms.GroupBox groupBox2;

		private System.Windows.Forms.Button addButton;

		/// <summary>
		/// Reassigned to the parent's ETF table by loadUniversLists.
		/// </summary>
		public System.Data.DataTable dataTableETF;

		private System.Data.DataColumn EtfTicker;

		private System.Data.DataColumn EtfCompany;

		/// <summary>
		/// Reassigned to the parent's MF table by loadUniversLists.
		/// </summary>
		public System.Data.DataTable dataTableMF;

		private System.Data.DataColumn MfTicker;

		private System.Data.DataColumn MfCompany;

		private System.Data.DataColumn dataColumnETFCategory;

		private System.Data.DataColumn dataColumnStrategyRepresent;

		private System.Data.DataColumn dataColumnGSector;

		private System.Windows.Forms.Panel panelPad;

		private System.Windows.Forms.Panel panelTop;

		private System.Windows.Forms.PrintDialog printDialog;

		private System.Data.DataColumn dataColumnZrsTicker;

		private System.Data.DataColumn dataColumnZRSCompanyName;

		private System.Windows.Forms.Button buttonRemoveSelected;

		private System.Windows.Forms.Button buttonClearList;

		private ZRSTextBox.UserBox textBoxZrsTicker;

		private System.Windows.Forms.Label label3;

		private System.Windows.Forms.Button buttonLoadFromFile;

		private System.Data.DataTable TableHistory;

		private System.Data.DataColumn dataColumnHistoryTicker;

		private System.Data.DataColumn dataColumnHistoryCompny;

		public string group = string.Empty;

		public string typeOfSourse = string.Empty;

		/// <summary>
		/// Order matters here. loadUniversLists must run before LoadFromPath, because each loaded
		/// ticker is resolved against the MF, ETF, full and cash tables. The flags are reset
		/// afterwards because loading marks the list as modified, and closing an untouched dialog
		/// would otherwise ask to save.
		/// </summary>
		public ListOfExcludeTickersManager(PortfoliosLibrary main)
		{
			// Must run first, since every control and table field is null until the designer code
			// creates them.
			InitializeComponent();
			// Index 0 is the Ticker option, which matches the uppercase casing the designer gives
			// SearchTickerList's search box.
			ultraOptionSet2.CheckedIndex = 0;
			this.parent = main;
			this.loadUniversLists();
			// Same path that SaveListOfExcludeTickers writes, so the two strings must stay
			// identical.
			string filePath = ConstantsHolder.userRootDir + "\\BELRIVEX_UserData\\ListOfExcludeTickers.txt";
			LoadFromPath(filePath);
			// Nothing here fills SearchTickerList. The universe grid stays empty until a caller
			// runs InitSearch or InitSearchByFullPortfolioList.
			this.SetEnabledToActionButtons();
			this.willBeRefresh = false;
			this.listHasBeenModified = false;
		}

		/// <summary>
		/// Save stays disabled on an empty list. Closing after a Clear can still write an empty
		/// file through CheckForModification.
		/// </summary>
		private void SetEnabledToActionButtons()
		{
			if (!this.readOnly)
			{
				// For example, two rows enable Save and zero rows disable it.
				this.saveButton.Enabled = (this.dataTableExcludeTickerList.Rows.Count > 0);
			}
		}

		/// <summary>
		/// Rewrites ListOfExcludeTickers.txt with one ZrsTicker per line. A null table writes
		/// nothing. If the write throws, an error message appears and listHasBeenModified stays set,
		/// so closing asks again.
		/// </summary>
		public void SaveListOfExcludeTickers(DataTable sourseTable)
		{
			try
			{
				DataRow[] sorceRows;
				if (sourseTable == null)
				{
					return;
				}
				// Select with no filter returns every current row in table order. The file
				// therefore follows insertion order, not the sort shown in the grid.
				sorceRows = sourseTable.Select();
				string[] tickers = new string[sorceRows.Length];
				for (int i = 0; i < sorceRows.Length; i++)
				{
					// The value is cast to string, so a DBNull ticker throws. The catch below
					// reports that and leaves the list marked as modified.
					tickers[i] = string.Copy((string)sorceRows[i]["ZrsTicker"]);
				}
				string path = ConstantsHolder.userRootDir + "\\BELRIVEX_UserData\\ListOfExcludeTickers.txt";
				// Overwrites the whole file. An empty table produces an empty file.
				File.WriteAllLines(path, tickers);
				// Reached only when the write succeeded, so a failed save still prompts on close.
				this.listHasBeenModified = false;
				// Runs only after the new file is on disk.
				CommonFunctions.FillExcludeTickerList(true);

				Conformation messageWindow = new Conformation();
				messageWindow.labelMessage.Text = "List Of Exclude Tickers has been successfully saved.";
				messageWindow.ShowDialog();
			}
			catch (Exception ex)
			{
				MessageBox.Show("List Of Exclude Tickers could not be saved: " + ex.Message, "Portfolio Monitor",
								MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Only the first selected row is added. A ticker already in the list is not added twice.
		/// Single quotes are doubled for DataTable.Select, so O'X becomes 'O''X'.
		/// </summary>
		private void addCurrentToNewListButton_Click(object sender, EventArgs e)
		{
			// The designer sets MaxSelectedRows to 1 on this grid, so at most one row is ever
			// selected here.
			if (ultraGridFull.Selected.Rows.Count > 0)
			{
				UltraGridRow row = null;
				row = ultraGridFull.Selected.Rows[0];
				// Cells[0] is the Ticker column of SearchTickerList. Cells[1] is Company.
				DataRow[] source = this.dataTableExcludeTickerList.Select(" ZrsTicker = '" + row.Cells[0].Text.Replace("'", "''") + "'");
				if (source.Length == 0)
				{
					DataRow newrow = this.dataTableExcludeTickerList.NewRow();
					// Copied straight from the universe row, without going through
					// GetTickerInformation as the typed and loaded paths do.
					newrow["ZrsTicker"] = string.Copy(row.Cells[0].Text);
					newrow["ZRSCompanyName"] = string.Copy(row.Cells[1].Text);
					this.dataTableExcludeTickerList.Rows.Add(newrow);
					listHasBeenModified = true;
				}
				// Accepting changes keeps every row Unchanged, so Rows.Count and Select see only
				// live rows.
				this.dataTableExcludeTickerList.AcceptChanges();
				// The title always says companies, even when an ETF, fund or cash row was added.
				this.ultraGridExcludeList.Text = string.Format("List ( {0} companies )", this.dataTableExcludeTickerList.Rows.Count);
			}
			SetEnabledToActionButtons();
		}

		/// <summary>
		/// Removes all selected rows in one IN filter. With no selection, the active row is removed
		/// instead. Afterwards the row at the same position is reactivated.
		/// </summary>
		private void removeCurrentFromNewListButton_Click(object sender, EventArgs e)
		{
			// The exclusion grid also allows one selected row, so the loop usually builds a
			// one-item list, for example ZrsTicker IN ( 'MSFT' ).
			if (ultraGridExcludeList.Selected.Rows.Count > 0)
			{
				// The index is read before removal, since the removed rows no longer exist
				// afterwards.
				int index = ultraGridExcludeList.Selected.Rows[0].Index;
				UltraGridRow row = null;
				StringBuilder commandSql = new StringBuilder();
				commandSql.Append("ZrsTicker IN ( ");
				for (int i = 0; i < ultraGridExcludeList.Selected.Rows.Count; i++)
				{
					row = ultraGridExcludeList.Selected.Rows[i];

					// Each value is quoted and its single quotes are doubled, which keeps the
					// expression valid for DataTable.Select.
					commandSql.Append("'" + row.Cells[0].Text.Replace("'", "''") + "'");

					if (i < ultraGridExcludeList.Selected.Rows.Count - 1)
					{
						commandSql.Append(", ");
					}
					else
					{
						commandSql.Append(" )");
					}
				}

				this.RemoveGroupOfTickers(commandSql.ToString());
				SetEnabledToActionButtons();
				// Counts the grid rows after the removal, so an emptied list skips the
				// reactivation.
				if (ultraGridExcludeList.Rows.Count > 0)
				{
					// Clamped to the last row. For example, removing index 4 from 5 rows leaves 4
					// rows, and index 3 becomes active.
					index = (index < ultraGridExcludeList.Rows.Count) ? index : (ultraGridExcludeList.Rows.Count - 1);
					ultraGridExcludeList.ActiveRow = ultraGridExcludeList.Rows[index];
				}
			}
			else if (ultraGridExcludeList.ActiveRow != null)
			{
				// Fallback for when the user clicked a row without it being selected. The same
				// clamp then applies.
				int index = ultraGridExcludeList.ActiveRow.Index;
				StringBuilder commandSql = new StringBuilder();
				commandSql.Append("ZrsTicker IN ( ");
				commandSql.Append("'" + ultraGridExcludeList.ActiveRow.Cells[0].Text.Replace("'", "''") + "'");
				commandSql.Append(" )");

				this.RemoveGroupOfTickers(commandSql.ToString());
				SetEnabledToActionButtons();
				if (ultraGridExcludeList.Rows.Count > 0)
				{
					index = (index < ultraGridExcludeList.Rows.Count) ? index : (ultraGridExcludeList.Rows.Count - 1);
					ultraGridExcludeList.ActiveRow = ultraGridExcludeList.Rows[index];
				}
			}
		}

		/// <summary>
		/// Asks only when the list has rows.
		/// </summary>
		private void clearNewListButton_Click(object sender, EventArgs e)
		{
			if (this.dataTableExcludeTickerList.Rows.Count > 0 &&
				MessageBox.Show(
					"Do you want to clear all Exclude Tickers List?",
					"Portfolio Monitor",
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// Rows.Clear removes the rows outright. The AcceptChanges after it only keeps the
				// table's change state uniform with the other edits.
				this.dataTableExcludeTickerList.Rows.Clear();
				this.dataTableExcludeTickerList.AcceptChanges();

				this.ultraGridExcludeList.Text = " List";

				// Set even though Save is now disabled, so closing still offers to write the empty
				// list.
				listHasBeenModified = true;

				SetEnabledToActionButtons();
			}
		}

		/// <summary>
		/// The only save prompt on close. The close is not cancelled whatever the answer, so a No
		/// or a failed write ends the dialog with the file unchanged.
		/// </summary>
		private void CheckForModification()
		{
			if (listHasBeenModified && listHasBeenModified && MessageBox.Show("Do you want to save the changes to Exclude Tickers List?",
				"Portfolio Monitor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				SaveListOfExcludeTickers(this.dataTableExcludeTickerList);
			}
		}

		/// <summary>
		/// These fields now point at the parent's tables. dataSetTickerList still holds the
		/// designer's own tables, which is why the grids keep their bindings. TableHistory is
		/// preferred over the full list whenever it has rows.
		/// </summary>
		private void loadUniversLists()
		{
			// A parent history table with at least one row wins. An empty one falls back to the
			// full list.
			if (parent.TableHistory.Rows.Count > 0)
			{
				dataTableFull = parent.TableHistory;
			}
			else
			{
				dataTableFull = parent.dataTableFull;
			}
			// Only references are copied. The form reads and resolves against the parent's live
			// tables.
			dataTableMF = parent.dataTableMF;
			dataTableETF = parent.dataTableETF;
		}

		/// <summary>
		/// enableEvent is held false so that setting SelectedIndex does not fill the search table a
		/// second time through typesComboBox_SelectedIndexChanged. It starts false, so combobox
		/// changes are ignored until one of these Init methods runs.
		/// </summary>
		public void InitSearch()
		{
			enableEvent = false;
			// Index 0 is Individual Companies, so the search starts on the full or history
			// universe.
			this.typesComboBox.SelectedIndex = 0;
			InitSearchByCombobox();
			SelectFirstRow();
			enableEvent = true;
		}

		/// <summary>
		/// Performs the same steps as InitSearch, with the combobox reset to the companies
		/// universe.
		/// </summary>
		public void InitSearchByFullPortfolioList()
		{
			enableEvent = false;

			this.typesComboBox.SelectedIndex = 0;
			InitSearchByCombobox();
			SelectFirstRow();

			enableEvent = true;
		}

		/// <summary>
		/// The case numbers follow the order of typesComboBox items: 0 companies, 1 ETFs, 2 mutual
		/// funds, 3 cash. An empty filter selects every row.
		/// </summary>
		public void InitSearchByCombobox()
		{
			// An empty filter string makes Select return every row of the full table.
			string filter = "";
			string catrnamePart = "";
			DataRow[] rows = null;
			switch (this.typesComboBox.SelectedIndex)
			{
				case 3:
					// Cash is read from the parent each time rather than from a field of this
					// form.
					rows = parent.dataTableCash.Select();
					catrnamePart = "Cash";
					break;
				case 2:
					rows = this.dataTableMF.Select();
					// ETFs and mutual funds share the title word funds.
					catrnamePart = "funds";
					break;
				case 1:
					rows = this.dataTableETF.Select();
					catrnamePart = "funds";
					break;
				default:
					rows = dataTableFull.Select(filter);
					catrnamePart = "companies";
					break;
			}

			FillSearchTable(rows, true, catrnamePart);
		}

		/// <summary>
		/// Only columns 0 and 1 of each source row are copied, whatever their names, so every
		/// universe table must keep ticker then name in that order. When clear is false, rows are
		/// appended.
		/// </summary>
		private void FillSearchTable(DataRow[] rows, bool clear, string partOfTitle)
		{
			// The first step before the table is cleared and refilled, paired with ResumeLayout
			// after the loop.
			this.ultraGridFull.PerformLayout();
			if (clear)
			{
				// Clearing here stops entries from a previous universe from mixing into the new
				// one.
				SearchTickerList.Rows.Clear();
			}
			for (int i = 0; i < rows.Length; i++)
			{
				DataRow row = SearchTickerList.NewRow();
				// Copied by position: MfTicker, EtfTicker and Ticker all sit at index 0, and the
				// name columns at 1.
				row[0] = rows[i][0];
				row[1] = rows[i][1];
				SearchTickerList.Rows.Add(row);
			}
			this.ultraGridFull.ResumeLayout(true);
			SetTitleOnSearchGrid(partOfTitle);
		}

		private void SetTitleOnSearchGrid(string partOfTitle)
		{
			// For example, 120 ETF rows give " Universe list: ( 120 funds )".
			this.ultraGridFull.Text = $" Universe list: ( {SearchTickerList.Rows.Count} {partOfTitle} )";
		}

		/// <summary>
		/// The Search by option decides which column carries the sort indicator. Ascending is the
		/// default, but a descending sort the user picked is kept, and the filter direction follows
		/// it.
		/// </summary>
		private void InitIndicators(UltraGridBand band)
		{
			// Index 0 is the Ticker option and 1 is Company.
			if (ultraOptionSet2.CheckedIndex == 0)
			{
				// Only the searched column keeps an indicator, so filter direction always follows
				// that one column.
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
		/// Clearing the text raises TextChanged, which reapplies the filter for the new mode.
		/// </summary>
		private void ultraOptionSet1_ValueChanged(object sender, EventArgs e)
		{
			// Ticker searches are forced to uppercase. Company searches keep the typed case.
			if (ultraOptionSet2.CheckedIndex == 0)
			{
				this.SearchTextBox.CharacterCasing = CharacterCasing.Upper;
			}
			else
			{
				this.SearchTextBox.CharacterCasing = CharacterCasing.Normal;
			}
			UltraGridBand band = ((UltraGrid)this.ultraGridFull).DisplayLayout.Bands[0];
			// Clearing raises TextChanged only when there was text to clear, so InitIndicators is
			// called explicitly below for the case where the box was already empty.
			this.SearchTextBox.Text = string.Empty;

			InitIndicators(band);

		}

		/// <summary>
		/// The first visible row becomes the active row and the only selected row, so the add arrow
		/// picks the closest match.
		/// </summary>
		private void SearchTextBox_TextChanged(object sender, EventArgs e)
		{
			SynchronizeToFullList();
			// After filtering and sorting, the top visible row of the scroll region is the nearest
			// match. With every row filtered out it is null.
			this.ultraGridFull.ActiveRow = this.ultraGridFull.ActiveRowScrollRegion.FirstRow;
			if (this.ultraGridFull.ActiveRow != null)
			{
				// Selection is reset to just this row so the add arrow never acts on a stale
				// selection.
				this.ultraGridFull.ActiveRow.Selected = true;
				this.ultraGridFull.Selected.Rows.Clear();
				this.ultraGridFull.Selected.Rows.AddRange(new UltraGridRow[]
				{
					this.ultraGridFull.ActiveRow
				});
			}
		}

		/// <summary>
		/// The filter is a range, not a prefix match. With an ascending sort it keeps rows greater
		/// than or equal to the text, so the first visible row is the nearest match. For example,
		/// "MS" shows MS, MSFT and everything after them. A descending sort uses less than or equal
		/// instead. Blank or whitespace text leaves all filters cleared.
		/// </summary>
		private void SynchronizeToFullList()
		{
			// ClearFilters runs on every keystroke, so conditions never pile up from earlier text.
			FilterCondition fc = null;
			UltraGridBand band = this.ClearFilters();
			// Reasserted each time because the filter conditions below depend on row filtering
			// being allowed.
			band.Override.AllowRowFiltering = DefaultableBoolean.True;
			// Trimmed text is used both for the emptiness test and as the filter value, so " MS "
			// filters on "MS".
			if (this.SearchTextBox.Text.Trim().Length != 0)
			{
				if (ultraOptionSet2.CheckedIndex == 0)
				{
					fc = this.SysnchronizeByTicker(fc, band, this.SearchTextBox.Text.Trim());
				}
				else
				{
					fc = this.SinchronizeByCompany(fc, band, this.SearchTextBox.Text.Trim());
				}
			}
		}

		/// <summary>
		/// InitIndicators guarantees that the searched column has a sort indicator, so the
		/// Sinchronize/Sysnchronize methods always build a FilterCondition before adding it.
		/// </summary>
		private UltraGridBand ClearFilters()
		{
			// Bands[0] is the only band, since the grid's view style is single band.
			UltraGridBand result = this.ultraGridFull.DisplayLayout.Bands[0];
			// Runs before filters are cleared, so the sort column is decided before the new
			// condition is built.
			InitIndicators(result);
			result.ColumnFilters.ClearAllFilters();
			return result;
		}

		private FilterCondition SinchronizeByCompany(FilterCondition fc, UltraGridBand band, string company)
		{
			// Ascending keeps names at or after the text. For example, "Micro" keeps "Microsoft"
			// and every later name.
			if (band.Columns["Company"].SortIndicator == SortIndicator.Ascending)
            {
                fc = new FilterCondition(band.Columns["Company"], FilterComparisionOperator.GreaterThanOrEqualTo, company);
			}
			if (band.Columns["Company"].SortIndicator == SortIndicator.Descending)
			{
				fc = new FilterCondition(band.Columns["Company"], FilterComparisionOperator.LessThanOrEqualTo, company);
			}
			// ClearFilters has already emptied this column's conditions, so this becomes the only
			// active condition.
			band.ColumnFilters["Company"].FilterConditions.Add(fc);
			return fc;
		}

		private FilterCondition SysnchronizeByTicker(FilterCondition fc, UltraGridBand band, string ticker)
		{
			// Ascending with "MS" keeps MS, MSFT and later tickers. Descending keeps MS and
			// everything before it.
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
		/// Blank input is ignored.
		/// </summary>
		private void addButton_Click(object sender, EventArgs e)
		{
			// Trimmed here so that Enter on a box holding only spaces does nothing.
			string zrsTicker = textBoxZrsTicker.Text.Trim();

			if (zrsTicker.Trim().Length == 0)
            {
                return;
			}

			// The ref argument lets the lookup replace the local string. The text box is cleared
			// later only if the table changed.
			AddExcludeTicker(ref zrsTicker, true);

			SetEnabledToActionButtons();
		}

		/// <summary>
		/// zrsTicker is passed by ref into GetTickerInformation, so the stored ticker can differ
		/// from what was typed. Custom tickers are never added. The warning appears only when
		/// displayWarning is set, so file loads skip them silently.
		/// </summary>
		private void AddExcludeTicker(ref string zrsTicker, bool displayWarning)
		{
			// These hold the lookup's outputs. type starts as custom, so a blank ticker would
			// count as custom if it ever got past the check.
			string FormNameOpenFrom = String.Empty;
			DataRow rowDesc = null;
			string TickerOpenFrom = String.Empty;
			CommonFunctions.TypeOfPortfoliosTicker type = CommonFunctions.TypeOfPortfoliosTicker.custom;
			if (zrsTicker.Trim().Length > 0)
			{
				// Keeps the ticker as first given, because the ref argument below may be rewritten
				// by the lookup.
				TickerOpenFrom = zrsTicker;

				// The ticker is checked against MF, ETF, the full or history table, and cash,
				// passed in that order.
				type = CommonFunctions.GetTickerInformation(ref zrsTicker, ref rowDesc, TickerOpenFrom, ref FormNameOpenFrom,
															 this.dataTableMF, this.dataTableETF, this.dataTableFull, parent.dataTableCash);


				if (type == CommonFunctions.TypeOfPortfoliosTicker.custom)
				{
					if (displayWarning)
					{
						MessageBox.Show("Ticker is custom!", "Portfolio Monitor",
										MessageBoxButtons.OK, MessageBoxIcon.Warning);
						// Returns focus so the user can correct the ticker right away.
						textBoxZrsTicker.Focus();
					}
				}
				else
				{
					AddUpdateRecordToTable(zrsTicker, rowDesc, type);
				}
			}
		}

		/// <summary>
		/// There are three cases. A new ticker with a description row takes its ticker and name
		/// from columns 0 and 1 of that row. A new ticker without one gets an empty name. An
		/// existing ticker with a description is refreshed. An existing ticker without a
		/// description changes nothing: the modified flag stays and the text box keeps its input.
		/// </summary>
		private void AddUpdateRecordToTable(string ticker, DataRow rowDesc, CommonFunctions.TypeOfPortfoliosTicker type)
		{
			bool updatedTable = false;
			// Looks up the ticker as it came back from GetTickerInformation, with quotes escaped
			// as in the other filters.
			DataRow[] rows = dataTableExcludeTickerList.Select(" ZrsTicker = '" + ticker.Replace("'", "''") + "'");
			if (rows.Length == 0 && rowDesc != null)
			{
				DataRow row = dataTableExcludeTickerList.NewRow();
				// The description row's own ticker is stored, so it can differ from what was
				// typed. The cast throws if the value is DBNull.
				row["ZrsTicker"] = (string)rowDesc[0];
				row["ZRSCompanyName"] = (string)rowDesc[1];
				dataTableExcludeTickerList.Rows.Add(row);
				updatedTable = true;
			}
			else if (rows.Length == 0 && rowDesc == null)
			{
				DataRow row = dataTableExcludeTickerList.NewRow();
				row["ZrsTicker"] = string.Copy(ticker);
				row["ZRSCompanyName"] = string.Empty;
				dataTableExcludeTickerList.Rows.Add(row);
				updatedTable = true;
			}
			else if (rows.Length != 0 && rowDesc != null)
			{
				// Refreshing writes the description's ticker too, so a differing value renames the
				// existing entry.
				rows[0]["ZrsTicker"] = (string)rowDesc[0];
				rows[0]["ZRSCompanyName"] = (string)rowDesc[1];
				updatedTable = true;
			}
			if (updatedTable)
			{
				// Only a real change clears the input box and sets the modified flag.
				dataTableExcludeTickerList.AcceptChanges();
				listHasBeenModified = true;
				textBoxZrsTicker.Text = string.Empty;
				textBoxZrsTicker.Select();
			}
		}

		private void clearFilterButton_Click(object sender, EventArgs e)
		{
			// The TextChanged handler then clears every filter, because the text is now empty.
			this.SearchTextBox.Text = string.Empty;
		}

		private void saveButton_Click(object sender, EventArgs e)
		{
			// Clicking Save on an empty list writes nothing. Only the close prompt can save an
			// empty list.
			if (dataTableExcludeTickerList.Rows.Count > 0)
			{
				ultraGridExcludeList.ActiveCell = this.ultraGridExcludeList.Rows[0].Cells[0];
				SaveListOfExcludeTickers(this.dataTableExcludeTickerList);
			}
		}

		/// <summary>
		/// Search text is cleared first, so the new universe appears unfiltered.
		/// </summary>
		private void typesComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (enableEvent)
			{
				// Filters are cleared before the refill, so the new rows are not hidden by the old
				// text.
				clearFilterButton_Click(sender, e);
				InitSearchByCombobox();
				SelectFirstRow();
			}
		}

		private void SelectFirstRow()
		{
			// An empty universe leaves the active row and selection as they were.
			if (ultraGridFull.Rows.Count > 0)
			{
				ultraGridFull.ActiveRow = ultraGridFull.Rows[0];
				ultraGridFull.ActiveRow.Selected = true;
				ultraGridFull.Selected.Rows.Clear();
				ultraGridFull.Selected.Rows.AddRange(new UltraGridRow[]
				{
					ultraGridFull.ActiveRow
				});
			}
		}

		private void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
		{
			// The designer sets OwnerDraw on toolTip1, so every tooltip is painted here through
			// CommonFunctions.DrawToolTip.
			CommonFunctions.DrawToolTip(e);
		}

		/// <summary>
		/// KeyPreview is set on the form, so Escape reaches here even when a child control has
		/// focus.
		/// </summary>
		private void ListOfExcludeTickersManager_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				// Close raises FormClosing, so Escape still passes through the save prompt.
				this.Close();
			}
		}

		private void RemoveGroupOfTickers(string filter)
		{
			// The filter is a DataTable expression such as ZrsTicker IN ( 'A', 'B' ).
			DataRow[] rows = dataTableExcludeTickerList.Select(filter.ToString());
			for (int i = rows.Length - 1; i >= 0; i--)
			{
				// rows is an array returned by Select, so deleting entries does not shift it.
				rows[i].Delete();
				// Set only when at least one row matched. A filter that matches nothing leaves the
				// flag unchanged.
				listHasBeenModified = true;
			}
			// Deleted rows still count in Rows until AcceptChanges removes them, so the count
			// below depends on this call.
			dataTableExcludeTickerList.AcceptChanges();

			if (dataTableExcludeTickerList.Rows.Count > 0)
			{
				this.ultraGridExcludeList.Text = String.Format("List ( {0} companies )", dataTableExcludeTickerList.Rows.Count);
			}
			else
			{
				this.ultraGridExcludeList.Text = "List";
			}

		}

		/// <summary>
		/// Offers to save whenever unsaved edits exist, including a cleared list.
		/// </summary>
		private void ListOfExcludeTickersManager_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Runs for every close path, including the Close button, Escape and the window's close
			// box.
			CheckForModification();
		}

		/// <summary>
		/// Enter in the ticker box acts like the Add button.
		/// </summary>
		private void textBoxZrsTicker_KeyPress(object sender, KeyPressEventArgs e)
		{
			// '\r' is the character that Enter produces.
			if (e.KeyChar == '\r')
			{
				addButton_Click(sender, e);
			}
		}

		private void buttonLoadFromFile_Click(object sender, EventArgs e)
		{
			LoadFromFile();
		}

		private void LoadFromFile()
		{
			openFileDialog.Title = "Add Exclude Tickers List";
			// Starts in the Ports folder under the user root directory, replacing the designer's
			// initial folder.
			openFileDialog.InitialDirectory = $"{ConstantsHolder.userRootDir}\\Ports";
			// Clears the previous choice so the dialog does not suggest the last file.
			openFileDialog.FileName = String.Empty;
			DialogResult dialogResult = this.openFileDialog.ShowDialog();
			if (dialogResult == DialogResult.OK)
			{
				string path = openFileDialog.FileName;
				// Adds to the current list, so the list stays marked as modified until it is
				// saved.
				LoadFromPath(path);
				SetEnabledToActionButtons();
			}
		}

		/// <summary>
		/// A missing file adds nothing. Each line is uppercased and only its first tab-separated
		/// field is used, so "msft\tMicrosoft" adds "MSFT". Blank lines are skipped. Entries are
		/// merged into the current list, never replacing it.
		/// </summary>
		public void LoadFromPath(string path)
		{
			this.Cursor = Cursors.WaitCursor;

			if (File.Exists(path))
			{
				// The reader is disposed by the using block even when a line fails to resolve.
				using (StreamReader sr = new StreamReader(path))
				{
					string tmpLine = null;
					while ((tmpLine = sr.ReadLine()) != null)
					{

						tmpLine = tmpLine.ToUpper();

						// Split always returns at least one element, so index 0 exists even for a
						// line with no tab.
						string[] mixingFields = tmpLine.Split('\t');

						string ticker = mixingFields[0].Trim();

						if (ticker.Trim().Length == 0)
						{
							continue;
						}

						// Warnings are off, so custom tickers in a file are dropped without a
						// message box.
						AddExcludeTicker(ref ticker, false);
					}
				}
			}

			this.Cursor = Cursors.Default;
		}

		private void ListOfExcludeTickersManager_Shown(object sender, EventArgs e)
		{
			// Focus is set once the form is visible, because a control on a hidden form cannot
			// take focus.
			textBoxZrsTicker.Focus();
		}

		protected override void Dispose(bool disposing)
		{
			// components holds the image list, tooltip and toolbars manager that the designer code
			// created with it.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. It creates the tables and their columns and binds both grids to
		/// dataSetTickerList by table name. It sets MaxSelectedRows to 1 and single-column header
		/// sorting on both grids, sets KeyPreview, and wires every event handler used above.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListOfExcludeTickersManager));
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("SearchTickerList", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Ticker");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Company");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ExcludeTickerList", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ZrsTicker");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ZRSCompanyName");
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ManageToolbar");
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Save");
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool2 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Close");
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool3 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Open");
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool4 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Save");
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool5 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("New");
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool6 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Clear");
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool7 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Apply");
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool8 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Close");
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool9 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("HideShowSnapshots");
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool10 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Print");
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool11 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("SaveAs");
			this.imageListToolBar = new System.Windows.Forms.ImageList(this.components);
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.ultraOptionSet2 = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.clearFilterButton = new System.Windows.Forms.Button();
			this.SearchTextBox = new ZRSTextBox.UserBox();
			this.dataSetTickerList = new System.Data.DataSet();
			this.dataTableFull = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn7 = new System.Data.DataColumn();
			this.dataColumn8 = new System.Data.DataColumn();
			this.dataColumn9 = new System.Data.DataColumn();
			this.dataColumn10 = new System.Data.DataColumn();
			this.dataColumnGSector = new System.Data.DataColumn();
			this.dataTableExcludeTickerList = new System.Data.DataTable();
			this.dataColumnZrsTicker = new System.Data.DataColumn();
			this.dataColumnZRSCompanyName = new System.Data.DataColumn();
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
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.ultraGridFull = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ListOfExcludeTickersManager_Fill_Panel = new System.Windows.Forms.Panel();
			this.panelPad = new System.Windows.Forms.Panel();
			this.panelTop = new System.Windows.Forms.Panel();
			this.ultraGridExcludeList = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.buttonClearList = new System.Windows.Forms.Button();
			this.buttonRemoveSelected = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.buttonLoadFromFile = new System.Windows.Forms.Button();
			this.textBoxZrsTicker = new ZRSTextBox.UserBox();
			this.label3 = new System.Windows.Forms.Label();
			this.addButton = new System.Windows.Forms.Button();
			this.typesComboBox = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this._ListOfExcludeTickersManager_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ListOfExcludeTickersManager_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ListOfExcludeTickersManager_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ListOfExcludeTickersManager_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.saveButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.printDialog = new System.Windows.Forms.PrintDialog();
			this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraOptionSet2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetTickerList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableFull)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableExcludeTickerList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SearchTickerList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableETF)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableMF)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TableHistory)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGridFull)).BeginInit();
			this.ListOfExcludeTickersManager_Fill_Panel.SuspendLayout();
			this.panelPad.SuspendLayout();
			this.panelTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGridExcludeList)).BeginInit();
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
			this.imageListToolBar.Images.SetKeyName(10, "ZrsData.ico");
			this.imageListToolBar.Images.SetKeyName(11, "SAVE_AS.bmp");
			this.imageListToolBar.Images.SetKeyName(12, "recycle-2-icon.png");
			this.imageListToolBar.Images.SetKeyName(13, "Back.bmp");
			this.imageListToolBar.Images.SetKeyName(14, "Global Navigation ZRS5-1a-active-forward.bmp");
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.ultraOptionSet2);
			this.groupBox1.Controls.Add(this.clearFilterButton);
			this.groupBox1.Controls.Add(this.SearchTextBox);
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBox1.Location = new System.Drawing.Point(472, 49);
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
			// SearchTextBox
			// 
			this.SearchTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.SearchTextBox.Location = new System.Drawing.Point(11, 43);
			this.SearchTextBox.Name = "SearchTextBox";
			this.SearchTextBox.Size = new System.Drawing.Size(305, 20);
			this.SearchTextBox.TabIndex = 7;
			this.SearchTextBox.TextChanged += new System.EventHandler(this.SearchTextBox_TextChanged);
			// 
			// dataSetTickerList
			// 
			this.dataSetTickerList.DataSetName = "TickerListDataSet";
			this.dataSetTickerList.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTableFull,
            this.dataTableExcludeTickerList,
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
			// dataTableExcludeTickerList
			// 
			this.dataTableExcludeTickerList.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnZrsTicker,
            this.dataColumnZRSCompanyName});
			this.dataTableExcludeTickerList.TableName = "ExcludeTickerList";
			this.dataColumnZrsTicker.Caption = "ZRS Ticker";
			this.dataColumnZrsTicker.ColumnName = "ZrsTicker";
			this.dataColumnZRSCompanyName.Caption = "Company Name";
			this.dataColumnZRSCompanyName.ColumnName = "ZRSCompanyName";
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
			this.dataColumn4.ColumnName = "Company";
			// 
			// addCurrentToNewListButton
			// 
			this.addCurrentToNewListButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.addCurrentToNewListButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			this.addCurrentToNewListButton.ImageIndex = 13;
			this.addCurrentToNewListButton.ImageList = this.imageListToolBar;
			this.addCurrentToNewListButton.Location = new System.Drawing.Point(426, 180);
			this.addCurrentToNewListButton.Name = "addCurrentToNewListButton";
			this.addCurrentToNewListButton.Size = new System.Drawing.Size(38, 27);
			this.addCurrentToNewListButton.TabIndex = 0;
			this.addCurrentToNewListButton.TabStop = false;
			this.toolTip1.SetToolTip(this.addCurrentToNewListButton, "Add For Exclude");
			this.addCurrentToNewListButton.UseVisualStyleBackColor = false;
			this.addCurrentToNewListButton.Click += new System.EventHandler(this.addCurrentToNewListButton_Click);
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
			appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
			appearance1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
			appearance1.BorderColor = System.Drawing.Color.LightGray;
			this.ultraGridFull.DisplayLayout.Appearance = appearance1;
			this.ultraGridFull.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.Width = 105;
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn2.Width = 201;
			ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2});
			this.ultraGridFull.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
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
			appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			appearance2.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			this.ultraGridFull.DisplayLayout.Override.HeaderAppearance = appearance2;
			this.ultraGridFull.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
			this.ultraGridFull.DisplayLayout.Override.MaxSelectedRows = 1;
			this.ultraGridFull.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
			appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			appearance3.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			this.ultraGridFull.DisplayLayout.Override.RowSelectorAppearance = appearance3;
			appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			appearance4.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			this.ultraGridFull.DisplayLayout.Override.RowSelectorHeaderAppearance = appearance4;
			this.ultraGridFull.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this.ultraGridFull.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.ultraGridFull.Location = new System.Drawing.Point(472, 131);
			this.ultraGridFull.Name = "ultraGridFull";
			this.ultraGridFull.Size = new System.Drawing.Size(327, 440);
			this.ultraGridFull.TabIndex = 15;
			this.ultraGridFull.TabStop = false;
			this.ultraGridFull.Text = "Universe List";
			// 
			// ListOfExcludeTickersManager_Fill_Panel
			// 
			this.ListOfExcludeTickersManager_Fill_Panel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			this.ListOfExcludeTickersManager_Fill_Panel.Controls.Add(this.panelPad);
			this.ListOfExcludeTickersManager_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.ListOfExcludeTickersManager_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ListOfExcludeTickersManager_Fill_Panel.Location = new System.Drawing.Point(0, 38);
			this.ListOfExcludeTickersManager_Fill_Panel.Name = "ListOfExcludeTickersManager_Fill_Panel";
			this.ListOfExcludeTickersManager_Fill_Panel.Size = new System.Drawing.Size(813, 597);
			this.ListOfExcludeTickersManager_Fill_Panel.TabIndex = 0;
			// 
			// panelPad
			// 
			this.panelPad.Controls.Add(this.panelTop);
			this.panelPad.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelPad.Location = new System.Drawing.Point(0, 0);
			this.panelPad.Name = "panelPad";
			this.panelPad.Size = new System.Drawing.Size(813, 597);
			this.panelPad.TabIndex = 43;
			// 
			// panelTop
			// 
			this.panelTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
			this.panelTop.Controls.Add(this.ultraGridExcludeList);
			this.panelTop.Controls.Add(this.buttonClearList);
			this.panelTop.Controls.Add(this.buttonRemoveSelected);
			this.panelTop.Controls.Add(this.groupBox2);
			this.panelTop.Controls.Add(this.typesComboBox);
			this.panelTop.Controls.Add(this.label2);
			this.panelTop.Controls.Add(this.ultraGridFull);
			this.panelTop.Controls.Add(this.addCurrentToNewListButton);
			this.panelTop.Controls.Add(this.groupBox1);
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelTop.Location = new System.Drawing.Point(0, 0);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(813, 597);
			this.panelTop.TabIndex = 0;
			// 
			// ultraGridExcludeList
			// 
			this.ultraGridExcludeList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.ultraGridExcludeList.DataMember = "ExcludeTickerList";
			this.ultraGridExcludeList.DataSource = this.dataSetTickerList;
			appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
			appearance5.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
			appearance5.BorderColor = System.Drawing.Color.LightGray;
			this.ultraGridExcludeList.DisplayLayout.Appearance = appearance5;
			this.ultraGridExcludeList.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			ultraGridColumn3.Header.VisiblePosition = 0;
			ultraGridColumn3.Width = 180;
			ultraGridColumn4.Header.VisiblePosition = 1;
			ultraGridColumn4.Width = 201;
			ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn3,
            ultraGridColumn4});
			this.ultraGridExcludeList.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
			this.ultraGridExcludeList.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraGridExcludeList.DisplayLayout.MaxRowScrollRegions = 1;
			this.ultraGridExcludeList.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.ultraGridExcludeList.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			this.ultraGridExcludeList.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
			this.ultraGridExcludeList.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridExcludeList.DisplayLayout.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridExcludeList.DisplayLayout.Override.AllowGroupMoving = Infragistics.Win.UltraWinGrid.AllowGroupMoving.NotAllowed;
			this.ultraGridExcludeList.DisplayLayout.Override.AllowGroupSwapping = Infragistics.Win.UltraWinGrid.AllowGroupSwapping.NotAllowed;
			this.ultraGridExcludeList.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
			this.ultraGridExcludeList.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
			this.ultraGridExcludeList.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridExcludeList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.ultraGridExcludeList.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridExcludeList.DisplayLayout.Override.FormulaRowIndexSource = Infragistics.Win.UltraWinGrid.FormulaRowIndexSource.ListIndex;
			appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			appearance6.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			this.ultraGridExcludeList.DisplayLayout.Override.HeaderAppearance = appearance6;
			this.ultraGridExcludeList.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
			this.ultraGridExcludeList.DisplayLayout.Override.MaxSelectedRows = 1;
			this.ultraGridExcludeList.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
			appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			appearance7.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			this.ultraGridExcludeList.DisplayLayout.Override.RowSelectorAppearance = appearance7;
			appearance8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			appearance8.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			this.ultraGridExcludeList.DisplayLayout.Override.RowSelectorHeaderAppearance = appearance8;
			this.ultraGridExcludeList.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this.ultraGridExcludeList.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.ultraGridExcludeList.Location = new System.Drawing.Point(16, 74);
			this.ultraGridExcludeList.Name = "ultraGridExcludeList";
			this.ultraGridExcludeList.Size = new System.Drawing.Size(402, 497);
			this.ultraGridExcludeList.TabIndex = 25;
			this.ultraGridExcludeList.TabStop = false;
			this.ultraGridExcludeList.Text = "Exclusion List";
			// 
			// buttonClearList
			// 
			this.buttonClearList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonClearList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			this.buttonClearList.ImageIndex = 12;
			this.buttonClearList.ImageList = this.imageListToolBar;
			this.buttonClearList.Location = new System.Drawing.Point(426, 241);
			this.buttonClearList.Name = "buttonClearList";
			this.buttonClearList.Size = new System.Drawing.Size(38, 27);
			this.buttonClearList.TabIndex = 0;
			this.buttonClearList.TabStop = false;
			this.toolTip1.SetToolTip(this.buttonClearList, "Clear List");
			this.buttonClearList.UseVisualStyleBackColor = false;
			this.buttonClearList.Click += new System.EventHandler(this.clearNewListButton_Click);
			// 
			// buttonRemoveSelected
			// 
			this.buttonRemoveSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonRemoveSelected.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			this.buttonRemoveSelected.ImageIndex = 14;
			this.buttonRemoveSelected.ImageList = this.imageListToolBar;
			this.buttonRemoveSelected.Location = new System.Drawing.Point(426, 210);
			this.buttonRemoveSelected.Name = "buttonRemoveSelected";
			this.buttonRemoveSelected.Size = new System.Drawing.Size(38, 27);
			this.buttonRemoveSelected.TabIndex = 0;
			this.buttonRemoveSelected.TabStop = false;
			this.toolTip1.SetToolTip(this.buttonRemoveSelected, "Remove Selected ");
			this.buttonRemoveSelected.UseVisualStyleBackColor = false;
			this.buttonRemoveSelected.Click += new System.EventHandler(this.removeCurrentFromNewListButton_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Controls.Add(this.buttonLoadFromFile);
			this.groupBox2.Controls.Add(this.textBoxZrsTicker);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.addButton);
			this.groupBox2.Location = new System.Drawing.Point(16, 6);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(402, 51);
			this.groupBox2.TabIndex = 24;
			this.groupBox2.TabStop = false;
			// 
			// buttonLoadFromFile
			// 
			this.buttonLoadFromFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			this.buttonLoadFromFile.Location = new System.Drawing.Point(223, 18);
			this.buttonLoadFromFile.Name = "buttonLoadFromFile";
			this.buttonLoadFromFile.Size = new System.Drawing.Size(109, 21);
			this.buttonLoadFromFile.TabIndex = 4;
			this.buttonLoadFromFile.Text = "Load From File...";
			this.buttonLoadFromFile.UseVisualStyleBackColor = false;
			this.buttonLoadFromFile.Click += new System.EventHandler(this.buttonLoadFromFile_Click);
			// 
			// textBoxZrsTicker
			// 
			this.textBoxZrsTicker.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.textBoxZrsTicker.Location = new System.Drawing.Point(80, 18);
			this.textBoxZrsTicker.Name = "textBoxZrsTicker";
			this.textBoxZrsTicker.Size = new System.Drawing.Size(77, 20);
			this.textBoxZrsTicker.TabIndex = 2;
			this.textBoxZrsTicker.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxZrsTicker_KeyPress);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new System.Drawing.Point(16, 22);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(65, 13);
			this.label3.TabIndex = 16;
			this.label3.Text = "ZRS Ticker:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// addButton
			// 
			this.addButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			this.addButton.Location = new System.Drawing.Point(159, 18);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(51, 21);
			this.addButton.TabIndex = 3;
			this.addButton.Text = "Add";
			this.addButton.UseVisualStyleBackColor = false;
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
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
			this.typesComboBox.Location = new System.Drawing.Point(561, 21);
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
			this.label2.Location = new System.Drawing.Point(469, 25);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(85, 13);
			this.label2.TabIndex = 16;
			this.label2.Text = "Universe List Of:";
			// 
			// _ListOfExcludeTickersManager_Toolbars_Dock_Area_Left
			// 
			this._ListOfExcludeTickersManager_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ListOfExcludeTickersManager_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
			this._ListOfExcludeTickersManager_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._ListOfExcludeTickersManager_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ListOfExcludeTickersManager_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 38);
			this._ListOfExcludeTickersManager_Toolbars_Dock_Area_Left.Name = "_ListOfExcludeTickersManager_Toolbars_Dock_Area_Left";
			this._ListOfExcludeTickersManager_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 597);
			this._ListOfExcludeTickersManager_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _ListOfExcludeTickersManager_Toolbars_Dock_Area_Right
			// 
			this._ListOfExcludeTickersManager_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ListOfExcludeTickersManager_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
			this._ListOfExcludeTickersManager_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._ListOfExcludeTickersManager_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ListOfExcludeTickersManager_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(813, 38);
			this._ListOfExcludeTickersManager_Toolbars_Dock_Area_Right.Name = "_ListOfExcludeTickersManager_Toolbars_Dock_Area_Right";
			this._ListOfExcludeTickersManager_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 597);
			this._ListOfExcludeTickersManager_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _ListOfExcludeTickersManager_Toolbars_Dock_Area_Top
			// 
			this._ListOfExcludeTickersManager_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ListOfExcludeTickersManager_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
			this._ListOfExcludeTickersManager_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._ListOfExcludeTickersManager_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ListOfExcludeTickersManager_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._ListOfExcludeTickersManager_Toolbars_Dock_Area_Top.Name = "_ListOfExcludeTickersManager_Toolbars_Dock_Area_Top";
			this._ListOfExcludeTickersManager_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(813, 38);
			this._ListOfExcludeTickersManager_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _ListOfExcludeTickersManager_Toolbars_Dock_Area_Bottom
			// 
			this._ListOfExcludeTickersManager_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ListOfExcludeTickersManager_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
			this._ListOfExcludeTickersManager_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._ListOfExcludeTickersManager_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ListOfExcludeTickersManager_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 635);
			this._ListOfExcludeTickersManager_Toolbars_Dock_Area_Bottom.Name = "_ListOfExcludeTickersManager_Toolbars_Dock_Area_Bottom";
			this._ListOfExcludeTickersManager_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(813, 0);
			this._ListOfExcludeTickersManager_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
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
			this.saveButton.Size = new System.Drawing.Size(69, 37);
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
			this.cancelButton.Size = new System.Drawing.Size(69, 37);
			this.cancelButton.TabIndex = 9;
			this.cancelButton.Text = "Close";
			this.cancelButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.toolTip1.SetToolTip(this.cancelButton, "Close Editor");
			this.cancelButton.UseVisualStyleBackColor = false;
			// 
			// ultraToolbarsManager1
			// 
			appearance9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
			this.ultraToolbarsManager1.Appearance = appearance9;
			this.ultraToolbarsManager1.DesignerFlags = 1;
			this.ultraToolbarsManager1.DockWithinContainer = this;
			this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
			this.ultraToolbarsManager1.ImageListSmall = this.imageListToolBar;
			this.ultraToolbarsManager1.ImageSizeSmall = new System.Drawing.Size(24, 24);
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			controlContainerTool1.ControlName = "saveButton";
			controlContainerTool1.InstanceProps.Width = 69;
			controlContainerTool2.ControlName = "cancelButton";
			controlContainerTool2.InstanceProps.Width = 69;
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
			appearance10.Image = 0;
			controlContainerTool3.SharedPropsInternal.AppearancesSmall.Appearance = appearance10;
			controlContainerTool3.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			controlContainerTool4.ControlName = "saveButton";
			appearance11.Image = 1;
			controlContainerTool4.SharedPropsInternal.AppearancesSmall.Appearance = appearance11;
			appearance12.Image = 1;
			controlContainerTool4.SharedPropsInternal.AppearancesSmall.AppearanceOnMenu = appearance12;
			controlContainerTool4.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
			controlContainerTool4.SharedPropsInternal.Width = 69;
			appearance13.Image = 2;
			controlContainerTool5.SharedPropsInternal.AppearancesSmall.Appearance = appearance13;
			controlContainerTool5.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			appearance14.Image = 3;
			controlContainerTool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance14;
			controlContainerTool6.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			appearance15.Image = 4;
			controlContainerTool7.SharedPropsInternal.AppearancesSmall.Appearance = appearance15;
			controlContainerTool7.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			controlContainerTool8.ControlName = "cancelButton";
			appearance16.Image = 5;
			controlContainerTool8.SharedPropsInternal.AppearancesSmall.Appearance = appearance16;
			controlContainerTool8.SharedPropsInternal.Width = 69;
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
			// ListOfExcludeTickersManager
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(813, 635);
			this.Controls.Add(this.saveButton);
			this.Controls.Add(this.ListOfExcludeTickersManager_Fill_Panel);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this._ListOfExcludeTickersManager_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._ListOfExcludeTickersManager_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._ListOfExcludeTickersManager_Toolbars_Dock_Area_Bottom);
			this.Controls.Add(this._ListOfExcludeTickersManager_Toolbars_Dock_Area_Top);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "ListOfExcludeTickersManager";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "List Of Excluded Tickers";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ListOfExcludeTickersManager_FormClosing);
			this.Shown += new System.EventHandler(this.ListOfExcludeTickersManager_Shown);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraOptionSet2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetTickerList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableFull)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableExcludeTickerList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SearchTickerList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableETF)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableMF)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TableHistory)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGridFull)).EndInit();
			this.ListOfExcludeTickersManager_Fill_Panel.ResumeLayout(false);
			this.panelPad.ResumeLayout(false);
			this.panelTop.ResumeLayout(false);
			this.panelTop.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGridExcludeList)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
