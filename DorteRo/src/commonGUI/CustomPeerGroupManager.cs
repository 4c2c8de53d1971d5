/*
 * Runs a dialog for editing a custom peer group: a member list (dataTableNew in ultraGridNew)
 * whose row 0 holds the main ticker, beside a searchable universe list (SearchTickerList in
 * ultraGridFull). The constructor copies the main form's universe table, InitSearch reads the main
 * ticker from parent's context and fills the search grid, and Load then adds the main ticker and
 * opens a stored or default group. Adds, removes and main-ticker changes set listHasBeenModified;
 * OK saves through savePeerGroup, which writes up to 12 members and keeps the returned key in
 * group. Search text filters the universe grid by ticker or company, with StartsWith or Contains
 * chosen by the column's sort direction.
 */
using System;
using System.Drawing;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using System.Text;

using Misc = Infragistics.Win.Misc;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;

using System.Drawing.Imaging;
using DorteRo.BaseControls;

namespace DorteRo.commonGUI
{
	/// <summary>
	/// Summary description for Custom Peer Group Manager.
	/// </summary>
	public class CustomPeerGroupManager : System.Windows.Forms.Form
	{

		/// <summary>
		/// Set by every edit and cleared on save, reset, delete and clear. It decides whether
		/// closing offers to save.
		/// </summary>
		private bool listHasBeenModified;
		
		/// <summary>
		/// Filled from the main ticker's universe row (columns MInd, SubInd, Sector and GSector) by
		/// InitByMainTicker and emptied by InitCommonData. GSector is public, so callers can read
		/// it after the dialog closes.
		/// </summary>
		private string MIndustry = string.Empty;
		private string XIndustry = string.Empty;
		private string Sector = string.Empty;
		public string GSector = string.Empty;
		
		/// <summary>
		/// The ticker treated as the group's head. Load, FillGridFromList and SetAsMain put its row
		/// at index 0 of dataTableNew, and an empty string means no main ticker.
		/// </summary>
		private string MainTicker = string.Empty;
		/// <summary>
		/// Must be set before InitSearch, which reads the current ticker and compare code from
		/// parent.executeManager.
		/// </summary>
		public  MainForm parent;
		/// <summary>
		/// Receives the key returned by SavePeerGroupForTicker after a save. OpenPeerGroup declares
		/// a local of the same name, so opening a group leaves this field unchanged.
		/// </summary>
		public  string group;

		KeyStats.KeyStatsCommon.KeyStatsCommonRequest requestManager = new KeyStats.KeyStatsCommon.KeyStatsCommonRequest();
		/// <summary>
		/// Starts false, so typesComboBox_SelectedIndexChanged does nothing until InitSearch has
		/// finished and set it to true.
		/// </summary>
		private bool enableEvent;
		Color defaultBackColor = Color.White;
		Color defaultForeColor = Color.Black;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox1;
		private ZBaseWrapper.CommonParts.ZRSTextBox.UserBox SearchTextBox;
		private System.Windows.Forms.Button addCurrentToNewListButton;
		private System.Windows.Forms.Button removeCurrentFromNewListButton;
		private System.Windows.Forms.Button clearNewListButton;
		private System.Windows.Forms.Button saveAsButton;
		private System.Windows.Forms.Button OKbutton;
		private System.Windows.Forms.Button cancelButton;
		private System.Data.DataSet dataSetTickerList;
		/// <summary>
		/// After the constructor this holds the copied universe. Lookups use the column names
		/// Ticker, Company, Sector, SubInd, MInd, SP500 and GSector, while row copies read indexes
		/// 0 and 7.
		/// </summary>
		private System.Data.DataTable dataTableFull;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		/// <summary>
		/// The member list, with column 0 as ticker and column 1 as company. ultraGridNew binds to
		/// it by its table name "NewTickerList".
		/// </summary>
		private System.Data.DataTable dataTableNew;
		private System.Data.DataColumn dataColumn3;
		private System.Data.DataColumn dataColumn4;
		private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridNew;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.Label label1;
		private ZBaseWrapper.CommonParts.ZRSTextBox.UserBox tickerTextBox;
		private System.Windows.Forms.Button addButton;
		private System.Windows.Forms.Button clearFilterButton;
		private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridFull;
		private System.Windows.Forms.Panel CustomPeerGroupManager_Fill_Panel;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TickerListManager_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TickerListManager_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TickerListManager_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TickerListManager_Toolbars_Dock_Area_Bottom;
		private System.Windows.Forms.ImageList imageListToolBar;
		private System.Windows.Forms.Button newButton;
		private System.Data.DataColumn dataColumn7;
		private System.Data.DataColumn dataColumn8;
		private System.Data.DataColumn dataColumn9;
		private System.Data.DataColumn dataColumn10;
		/// <summary>
		/// The rows the universe grid shows. FillSearchTable rebuilds it from dataTableFull, and
		/// the grid's column filters narrow it further.
		/// </summary>
		private System.Data.DataTable SearchTickerList;
		private System.Data.DataColumn dataColumn5;
		private System.Data.DataColumn dataColumn6;
		private System.Windows.Forms.ComboBox typesComboBox;
		private System.Windows.Forms.Label label2;
		private System.Data.DataColumn dataColumn11;
		private System.Windows.Forms.ToolTip toolTip1;
		private ZBaseWrapper.CommonParts.ZRSTextBox.UserBox mainTickerTextBox;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripNew;
		private System.Windows.Forms.ToolStripMenuItem setAsMainTickerToolStripMenuItem;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripSearch;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSetSearch;
		private System.Windows.Forms.Button openButton;
		private System.Data.DataColumn dataColumnGSector;
		private System.Windows.Forms.RadioButton radioButtonCompany;
		private System.Windows.Forms.RadioButton radioButtonTicker;
	   
		public CustomPeerGroupManager()
		{
			
			InitializeComponent();
			
			// Designer state leaves both radio buttons unchecked, so this change raises
			// radioButtonTicker_CheckedChanged. That handler turns on upper-case search input and
			// an ascending Ticker sort indicator.
			radioButtonTicker.Checked = true;
			// The copy replaces the designer's dataTableFull, which is then no longer part of
			// dataSetTickerList. The search grid shows it only through SearchTickerList, which
			// FillSearchTable fills.
			loadFullUniversList();
			
		}
		
		#region OpenPeerGroup
		/// <summary>
		/// Loads a stored peer group for the given ticker into the member list and makes its first
		/// ticker the main ticker. Returns without changes when no group is chosen.
		/// </summary>
		private void OpenPeerGroup(string mainTiker, bool byButton)
		{
			StringCollection peerGroupCollection = new StringCollection();
			string group = null;
			StringCollection tickerList = new StringCollection();
			
			// Fills peerGroupCollection with the stored group keys for the ticker. The count
			// decides between loading directly, showing the picker, or doing nothing.
			commonManagement.CommonFunctions.GetPeerGroupsForTicker(mainTiker, peerGroupCollection);
			// Opened by Load or Reset with exactly one stored group, that group loads directly.
			// With several groups, or when byButton is true, the user picks one in the group map.
			if (!byButton && peerGroupCollection.Count == 1)
			{
				group = peerGroupCollection[0];
			}
			else if (peerGroupCollection.Count > 0)
			{
				ZrsLocalMap groupMap = null;
				groupMap = new ZrsLocalMap();
				groupMap.Text = " Peer Groups Of " + this.mainTickerTextBox.Text;
				// The map is filled with the ticker's groups and peer list before Init, and the
				// chosen key is read back from groupMap.key.
				commonManagement.CommonFunctions.InitPeerGroupMap(mainTiker, groupMap);
				commonManagement.CommonFunctions.ComplitePeerList(mainTiker, groupMap.leftUltraExplorerBar);
				groupMap.Init();
				if (groupMap.ShowDialog() == DialogResult.OK)
				{
					// Before the list is replaced, the user is offered a save of pending edits,
					// through the same prompt as Close.
					cancelButton_Click(null, null);
					ClearNewList();
					group = groupMap.key;
				}
				// The map is disposed whether the user chose a group or cancelled.
				groupMap.Dispose();
				groupMap = null;
			}
			// Reached with group still null when the ticker has no stored groups or the picker was
			// cancelled, so the list stays as it was.
			if (group == null) return;
			
			string[] tickers = null;
			// A group key joins its tickers with '_', main ticker first. For example,
			// "AAA_BBB_CCC" gives main AAA with peers BBB and CCC. A key without '_' is a
			// one-ticker group.
			if(group.IndexOf('_') != -1)
				tickers = group.Split('_');
			else
			{
				tickers = new string[1];
				tickers[0] = group;
			}
			string mainTicker = null;
			// The member list is filled only when the first ticker passes CheckTickerName with 0.
			// Otherwise tickerList stays empty, and FillGridFromList only re-adds the current main
			// ticker.
			if (commonManagement.CommonFunctions.CheckTickerName(ref mainTicker, tickers[0], dataTableFull, MessageBoxButtons.OK) == commonManagement.CommonFunctions.UserChoice.OK)
			{
				// MainTicker is set before the fill so that FillGridFromList adds this ticker's
				// row first and skips it in the loop.
				MainTicker = tickers[0];
				for (int j = 0; j < tickers.Length; j++)
				{
					tickerList.Add(tickers[j].Trim());
				}
			}
			
			FillGridFromList(tickerList);
			
			if (dataTableNew.Rows.Count > 0)
			{
				this.ultraGridNew.Text = string.Format("{0} ( {1} companies )", "Peer Group Members", dataTableNew.Rows.Count);
			}
			else
			{
				this.ultraGridNew.Text = "New Peer Group Members";
			}
			
			InitByMainTicker();
			// FillGridFromList marks the list modified for each row it adds. A freshly opened
			// group is reset to unmodified so Close does not offer to save it.
			SetModified(false);

		}
		#endregion
		#region FillActiveTickerList
		/// <summary>
		/// Fills the member list from a ticker collection, with mainTicker first, and shows or
		/// hides the Apply tool.
		/// </summary>
		public void FillActiveTickerList(StringCollection tickerList, string mainTicker, bool vewApply)
		{
			// The list is not cleared first, so rows already present stay and only new tickers are
			// appended after the main ticker.
			MainTicker = mainTicker;
			
			FillGridFromList(tickerList);
			
			
			if (dataTableNew.Rows.Count > 0)
			{
				this.ultraGridNew.Text = string.Format("New Peer Group Members ( {0} companies )", dataTableNew.Rows.Count);
			}
			else
			{
				this.ultraGridNew.Text = "New Peer Group Members";
			}
			InitByMainTicker();
			ViewApply(vewApply);
			// The modified flag is left as FillGridFromList set it, so any added row makes Close
			// offer to save.
			SetEnabledToActionButtons();
		}
		#endregion
		
		/// <summary>
		/// Runs after member-list changes and from InitByMainTicker. Its visible effect is that
		/// newButton becomes enabled.
		/// </summary>
		private void SetEnabledToActionButtons()
		{
			newButton.Enabled = true;
		   
			if (dataTableNew.Rows.Count > 1)
			{
				int count = (dataTableNew.Rows.Count > 12) ? 12 : dataTableNew.Rows.Count;
				StringCollection tickerList = new StringCollection();
				for (int i = 0; i < count; i++)
				{
					tickerList.Add((string)dataTableNew.Rows[i][0]);
				}
			}
			StringCollection groupCollection = new StringCollection();
			commonManagement.CommonFunctions.GetPeerGroupsForTicker(MainTicker, groupCollection);
		}
		#region ViewApply
		/// <summary>
		/// Shows or hides the toolbar tool that hosts OKbutton. The designer registers that tool
		/// under the key "Apply" as a ControlContainerTool, which matches the cast.
		/// </summary>
		public void ViewApply(bool vewApply)
		{
			// The "Apply" tool is looked up by key; if the key is absent, nothing changes.
			int idx = this.ultraToolbarsManager1.Tools.IndexOf("Apply");
			if (idx != -1)
			{
				((Infragistics.Win.UltraWinToolbars.ControlContainerTool)this.ultraToolbarsManager1.Tools.GetItem(idx)).SharedProps.Visible = vewApply;
			}
		}
		#endregion
		#region Init By Main Ticker
		/// <summary>
		/// Looks up MainTicker in the copied universe and loads its industry, sector and GSector
		/// values and display text. For example, ticker "AAA" with company "Alpha" shows "AAA -
		/// Alpha". An empty or unknown ticker resets everything through InitCommonData.
		/// </summary>
		private void InitByMainTicker()
		{
			if (MainTicker != null && MainTicker != string.Empty)
			{
				DataRow[] rows = dataTableFull.Select(" ticker = '" + MainTicker + "'");
				if (rows.Length != 0)
				{
					MIndustry = (string)rows[0]["MInd"];
					XIndustry = (string)rows[0]["SubInd"];
					Sector = (string)rows[0]["Sector"];
					GSector = (string)rows[0]["GSector"];
					// Shown as "TICKER - Company name".
					this.mainTickerTextBox.Text = rows[0]["Ticker"]?.ToString() + " - " + rows[0]["Company"]?.ToString();
				}
				else
				{
					// A main ticker not found in the universe clears all main-ticker fields,
					// including MainTicker itself.
					InitCommonData();
				}
			}
			else
			{
				InitCommonData();
			}
			SetEnabledToActionButtons();
		}

		/// <summary>
		/// Empties the four industry fields, MainTicker and the main ticker box. After this,
		/// FillGridFromList finds no universe row for the main ticker and adds nothing for it.
		/// </summary>
		private void InitCommonData()
		{
			MIndustry = string.Empty;
			XIndustry = string.Empty;
			Sector = string.Empty;
			GSector = string.Empty;
			MainTicker = string.Empty;
			this.mainTickerTextBox.Text = string.Empty;
		}
		#endregion
		#region FillGridFromList
		/// <summary>
		/// Adds tickers from the list that are in the universe and not yet members. Tickers are
		/// matched after trimming.
		/// </summary>
		private void FillGridFromList(StringCollection tickerList)
		{
			DataRow[] rows = null;
			DataRow[] selected = null;
			DataRow row = null;
			// The main ticker's row is added first, if it is in the universe and not already
			// listed, so it ends up as row 0.
			if (MainTicker != null)
			{
				rows = dataTableFull.Select(" ticker = '" + MainTicker + "'");
				selected = dataTableNew.Select(" ticker = '" + MainTicker + "'");
				if (rows.Length != 0 && selected.Length == 0)
				{
					row = dataTableNew.NewRow();
					// Column 7 is not one of the seven designer columns (0–6) of dataTableFull.
					// These indexes rely on the schema of the table copied in loadFullUniversList.
					row[0] = (string)rows[0][0];
					row[1] = (string)rows[0][7];
					dataTableNew.Rows.Add(row);
					SetModified(true);
				}
			}
			// With a null list only the main ticker step above runs.
			if (tickerList == null)	return;
			// For example, with MainTicker "AAA" and the list {"AAA", "BBB", " CCC ", "ZZZ"},
			// where ZZZ is not in the universe, the rows become AAA, BBB, CCC. ZZZ raises the
			// message box, and pressing Cancel there would stop the loop.
			for (int i = 0; i < tickerList.Count; i++)
			{
				// The main ticker is skipped here because it was already added above.
				if (MainTicker == tickerList[i]) 
				{
					continue;
				}
				// A ticker already in the list is skipped silently, with no message.
				selected = dataTableNew.Select(" ticker = '" + tickerList[i].Trim() + "'");
				rows = dataTableFull.Select(" ticker = '" + tickerList[i].Trim() + "'");
				if (selected.Length == 0)
				{
					if (rows.Length != 0)
					{
						row = dataTableNew.NewRow();
						row[0] = (string)rows[0][0];
						row[1] = (string)rows[0][7];
						dataTableNew.Rows.Add(row);
						// When the list was empty, the first ticker added becomes the main ticker,
						// and the industry and sector fields are refreshed from it.
						if (dataTableNew.Rows.Count == 1)
						{
							MainTicker = tickerList[i].Trim();
							InitByMainTicker();
						}
						SetModified(true);
					}
					else
					{
						string msg = string.Format("Ticker {0} is not Company Stock.", tickerList[i].Trim());
						// Cancel stops loading the remaining tickers; OK skips only the ticker
						// that is not a company stock.
						if (MessageBox.Show(msg, "Load Tickers List", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.Cancel)
						{
							break;
						}
					}
				}
			}
		}
		#endregion
		#region CanContinueAction
		/// <summary>
		/// Only savePeerGroup calls it, before writing. With exactly 2 to 12 rows it returns true
		/// without asking.
		/// </summary>
		private bool CanContinueAction()
		{
			// The valid size is 2 to 12 rows including the main ticker. Outside that range the
			// user may still press OK to go on; only Cancel stops the action.
			if (dataTableNew.Rows.Count >= 13 || dataTableNew.Rows.Count < 2)
			{
				if (MessageBox.Show("Peer Group may contain 2 - 12 tickers( Including Main Ticker).", "Edit/Create Custom Peer Group", 
					MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
				{
					return false;
				}
			}
			return true;
		}
		#endregion
		#region addCurrentToNewListButton
		private void addCurrentToNewListButton_Click(object sender, System.EventArgs e)
		{
			// Each selected universe row not yet a member is appended. Rows already in the list
			// are ignored.
			if (ultraGridFull.Selected.Rows.Count > 0)
			{
				UltraGridRow row = null;
				DataRow[] selected = null;
				DataRow newRow;
				for (int i = 0; i < ultraGridFull.Selected.Rows.Count; i++)
				{
					row = ultraGridFull.Selected.Rows[i];
					selected = dataTableNew.Select(" ticker = '" + ((string)row.Cells[0].Text) + "'");
					if (selected.Length == 0)
					{
						newRow = dataTableNew.NewRow();
						newRow[0] = row.Cells[0].Text;
						// Here the company text comes from the grid cell and passes through
						// CorrectUpperLow. FillGridFromList copies column 7 of the universe row
						// unchanged.
						newRow[1] = commonManagement.CommonFunctions.CorrectUpperLow(row.Cells[1].Text);
						dataTableNew.Rows.Add(newRow);
						// When the list was empty, the first row added becomes the main ticker and
						// the industry fields are reloaded.
						if (dataTableNew.Rows.Count == 1)
						{
							MainTicker = (string)row.Cells[0].Text;
							InitByMainTicker();
						}
						SetModified(true);
					}
				}
				this.ultraGridNew.Text = string.Format("New Peer Group Members( {0} companies )", dataTableNew.Rows.Count);
				// Commits the new rows, so later Delete calls remove them outright rather than
				// leaving them in the Deleted state.
				dataTableNew.AcceptChanges();
			}
			SetEnabledToActionButtons();
		}
		#endregion
		#region removeCurrentFromNewListButton
		private void removeCurrentFromNewListButton_Click(object sender, System.EventArgs e)
		{
			if (ultraGridNew.Selected.Rows.Count > 0)
			{
				UltraGridRow row = null;
				// Builds one filter for all selected non-main rows. For example, selecting BBB and
				// CCC gives "ticker IN ( 'BBB', 'CCC' )".
				StringBuilder where = new StringBuilder();
				DataRow[] selected = null;
				where.Append("ticker IN ( ");
				for (int i = 0; i < ultraGridNew.Selected.Rows.Count; i++)
				{
					row = ultraGridNew.Selected.Rows[i];
					// The main ticker is never removed. If it is the only selected row, nothing
					// happens.
					if (((string)row.Cells[0].Text) == (MainTicker))
					{
						if (ultraGridNew.Selected.Rows.Count <= 1)
						{
							return;
						}
					}
					else
					{
						// A comma is needed only after an earlier quoted ticker. The first entry
						// follows "( ", so it gets none.
						if (where[where.Length - 1] == '\'')
						{
							where.Append(", ");
						}
						where.Append("'" + ((string)row.Cells[0].Text) + "'");
					}
				}
				where.Append(" )");
				selected = dataTableNew.Select(where.ToString());
				
				// Rows are deleted from the end of the result array, and the AcceptChanges below
				// removes them from the table.
				for (int j = selected.Length - 1; j >= 0; j--)
				{
					selected[j].Delete();
					SetModified(true);
				}
				if (dataTableNew.Rows.Count > 0)
				{
					this.ultraGridNew.Text = string.Format("New Peer Group Members( {0} companies )", dataTableNew.Rows.Count);
				}
				else
				{
					this.ultraGridNew.Text = "New Peer Group Members";
				}
				dataTableNew.AcceptChanges();
			}
			SetEnabledToActionButtons();
		}
		#endregion
		#region ClearNewList
		private void ClearNewList()
		{
			// The loop stops at index 1, so the first row survives a clear. The main ticker is
			// kept at row 0: SetAsMain moves it there, and Load and FillGridFromList add it before
			// any other member.
			for (int i = dataTableNew.Rows.Count - 1; i > 0; i--)
			{
				dataTableNew.Rows[i].Delete();
			}
			// Removes the rows marked for deletion, so Rows.Count drops to 1, or to 0 if the list
			// was empty.
			dataTableNew.AcceptChanges();
			this.ultraGridNew.Text = "New Peer Group Members";
			// A cleared list counts as unmodified, so closing right after a clear does not prompt.
			SetModified(false);
			SetEnabledToActionButtons();
		}
		#endregion
		#region OKbutton and cancelButton
		private void OKbutton_Click(object sender, System.EventArgs e)
		{
			if (!savePeerGroup())
			{
				// OKbutton has DialogResult.OK, so the form would close. Resetting the result to
				// None keeps the dialog open when nothing was saved.
				this.DialogResult = DialogResult.None;
			}
		}

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			// The prompt appears only for unsaved edits to a non-empty list. Closing proceeds
			// whatever the answer.
			if (listHasBeenModified && dataTableNew.Rows.Count > 0 && 
				MessageBox.Show("Do you want to save the changes to Peer Group?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
			{
				// The save result is ignored here. Close still goes ahead because cancelButton
				// carries DialogResult.Cancel, and OpenPeerGroup reaches this with null arguments
				// only for the prompt.
				savePeerGroup();
			}
		}
		#endregion
		#region loadFullUniversList
		private void loadFullUniversList()
		{
			// DataTable.Copy duplicates schema and rows, so changes to this form's table do not
			// reach the main form's table.
			dataTableFull = commonManagement.CommonFunctions.main.dataTableFull.Copy();
		}
		#endregion
		#region InitSearch
		public void InitSearch()
		{
			// Suppresses typesComboBox_SelectedIndexChanged while SelectedIndex is set from code.
			// InitSearchByCombobox is then called once, explicitly, below.
			enableEvent = false;
			// parent must be non-null here, and the context supplies both the main ticker and the
			// compare code.
			BaseContextControl context = parent.executeManager.GetContextControl();
			this.MainTicker = context.context.ticker;
			InitByMainTicker();

			switch (context.context.compareCode)
			{
				// Both compare codes select the S&P 500 entry (index 1). Any other code shows the
				// full universe.
				case "SP500":
					typesComboBox.SelectedIndex = 1;
					break;
				case "SP500MW":
					typesComboBox.SelectedIndex = 1;
					break;
				default:
					typesComboBox.SelectedIndex = 0;
					break;
			}
			
			InitSearchByCombobox();
			
			// Makes the first universe row active and selected, ready for Add or Set As Main.
			SelectFirstRow();
			enableEvent = true;
		}
		#endregion
		#region InitSearchByCombobox
		/// <summary>
		/// Rebuilds the search table for the chosen universe. Index 1 keeps rows whose SP500 value
		/// is not '0'. Any other index uses an empty filter, and DataTable.Select with an empty
		/// filter returns every row.
		/// </summary>
		public void InitSearchByCombobox()
		{
			string where = null;
			DataRow[] rows = null;
			switch (typesComboBox.SelectedIndex)
			{
				
				case 1:
					where = " SP500 <> '0' ";
					break;
				default:
					where = "";
					break;
			}
			rows = dataTableFull.Select(where);
			FillSearchTable(rows, true);
		}
		#endregion
		#region FillSearchTable
		/// <summary>
		/// With clear true the table is emptied first. Each row takes the ticker from column 0 and
		/// the company from column 7 of the universe row.
		/// </summary>
		private void FillSearchTable(DataRow[] rows, bool clear)
		{
			if (clear)
			{
				SearchTickerList.Rows.Clear();
			}
			for (int i = 0; i < rows.Length; i++)
			{
				DataRow row = SearchTickerList.NewRow();
				row[0] = rows[i][0];
				row[1] = rows[i][7];
				SearchTickerList.Rows.Add(row);
			}
			SetTitleOnSearchGrid();
		}
		#endregion
		#region SetTitleOnSearchGrid
		private void SetTitleOnSearchGrid()
		{
			// The count is that of the search table and does not reflect rows hidden by the grid's
			// column filter.
			ultraGridFull.Text = string.Format(" Full Universe list: ( {0} companies )", SearchTickerList.Rows.Count);
		}
		#endregion

		#region InitIndicators
		/// <summary>
		/// Keeps a sort indicator only on the column being searched. An existing Ascending or
		/// Descending setting on that column is kept, so a user who sorted it descending keeps
		/// Contains matching.
		/// </summary>
		private void InitIndicators(UltraGridBand band)
		{
			if (radioButtonTicker.Checked)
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
		#endregion

		#region SearchTextBox_TextChanged
		private void SearchTextBox_TextChanged(object sender, System.EventArgs e)
		{
			SynchronizeToFullList();
			// After filtering, the first visible row becomes the active row and the only
			// selection, so Add and Set As Main act on the best match.
			this.ultraGridFull.ActiveRow = this.ultraGridFull.ActiveRowScrollRegion.FirstRow;
			if (this.ultraGridFull.ActiveRow != null)
			{
				this.ultraGridFull.ActiveRow.Selected = true;
				ultraGridFull.Selected.Rows.Clear();
				ultraGridFull.Selected.Rows.AddRange(new UltraGridRow[] { this.ultraGridFull.ActiveRow });
			}
		}
		#endregion
		#region SynchronizeToFullList
		/// <summary>
		/// Each keystroke first removes every column filter and then adds at most one condition.
		/// Empty or blank search text leaves the grid unfiltered. For example, in Ticker mode with
		/// an ascending sort, "AB" keeps the tickers that start with AB.
		/// </summary>
		private void SynchronizeToFullList()
		{
			FilterCondition fc = null;
			UltraGridBand band = ClearFilters();
			// Filtering is turned back on every time, before a new condition is added.
			band.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
			
			if (SearchTextBox.Text.Trim().Length != 0)
			{
				if (radioButtonTicker.Checked)
				{
					fc = SysnchronizeByTicker(fc, band, SearchTextBox.Text.Trim());
					return;
				}

				fc = SinchronizeByCompany(fc, band, SearchTextBox.Text.Trim());
				return;
			}
		}
		#endregion
		#region ClearFilters
		private UltraGridBand ClearFilters()
		{
			// Indicators are reset before the filters are cleared, so the search branches below
			// see the current sort direction.
			UltraGridBand band = this.ultraGridFull.DisplayLayout.Bands[0];
			InitIndicators(band);
			band.ColumnFilters.ClearAllFilters();
			return band;
		}
		#endregion
		#region SynchronizeBy...
		private FilterCondition SinchronizeByCompany(FilterCondition fc, UltraGridBand band, string company)
		{
			// The column's sort direction picks the match. Ascending matches names starting with
			// the text; descending matches names containing it. InitIndicators always leaves the
			// searched column sorted, so one of the two branches applies.
			if (band.Columns["Company"].SortIndicator == SortIndicator.Ascending)
			{
				fc = new FilterCondition(band.Columns["Company"], FilterComparisionOperator.StartsWith, company);
			}
			if (band.Columns["Company"].SortIndicator == SortIndicator.Descending)
			{
				fc = new FilterCondition(band.Columns["Company"], FilterComparisionOperator.Contains, company);
			}
			band.ColumnFilters["Company"].FilterConditions.Add(fc);
			return fc;
		}
		#endregion
		#region SynchronizeBy...
		/// <summary>
		/// Follows the same rule as the company search, applied to the Ticker column.
		/// </summary>
		private FilterCondition SysnchronizeByTicker(FilterCondition fc, UltraGridBand band, string ticker)
		{
			if (band.Columns["Ticker"].SortIndicator == SortIndicator.Ascending)
			{
				fc = new FilterCondition(band.Columns["Ticker"], FilterComparisionOperator.StartsWith, ticker);
			}
			else if (band.Columns["Ticker"].SortIndicator == SortIndicator.Descending)
			{
				fc = new FilterCondition(band.Columns["Ticker"], FilterComparisionOperator.Contains, ticker);
			}
			band.ColumnFilters["Ticker"].FilterConditions.Add(fc);
			return fc;
		}

		#endregion
		#region addButton_Click
		/// <summary>
		/// The typed ticker is first checked with CheckTickerName against the universe, and a new
		/// member is added only when the answer is OK.
		/// </summary>
		private void addButton_Click(object sender, System.EventArgs e)
		{
			string ticker = tickerTextBox.Text.Trim();
			string mainTicker = null;
			DataRow newRow = null;
			if (commonManagement.CommonFunctions.CheckTickerName(ref mainTicker, ticker, dataTableFull, MessageBoxButtons.OK) == commonManagement.CommonFunctions.UserChoice.OK)
			{
				DataRow[] rows = dataTableFull.Select(" ticker = '" + ticker + "'");
				DataRow[] selected = dataTableNew.Select(" ticker = '" + ticker + "'");
				if (selected.Length == 0)
				{
					newRow = dataTableNew.NewRow();
					newRow[0] = (string)rows[0][0];
					// Company comes from column 1 here, while FillGridFromList and FillSearchTable
					// copy column 7.
					newRow[1] = (string)rows[0][1];
					dataTableNew.Rows.Add(newRow);
					if (dataTableNew.Rows.Count == 1)
					{
						MainTicker = ticker;
						InitByMainTicker();
					}
					SetModified(true);
					// The box is cleared and refocused only after a successful add, so a ticker
					// that is already a member stays in the box.
					tickerTextBox.Text = string.Empty;
					tickerTextBox.Select();
				}
			}
			SetEnabledToActionButtons();
		}
		#endregion
		#region tickerTextBox_KeyPress
		private void tickerTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter in the ticker box acts like the Add button.
			if (e.KeyChar == '\r')
			{
				addButton_Click(sender, e);
			}
		}
		#endregion
		#region clearFilterButton_Click
		private void clearFilterButton_Click(object sender, System.EventArgs e)
		{
			// When the text was not already empty, this raises SearchTextBox_TextChanged, which
			// drops the grid filter.
			SearchTextBox.Text = string.Empty;
		}
		#endregion
		#region ultraToolbarsManager1_ToolClick
		private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
		}
		#endregion

		#region openButton_Click
		private void openButton_Click(object sender, System.EventArgs e)
		{
			// Reset loads the default group for the main ticker, then clears all members but row 0
			// and marks the list unmodified. It then reopens the groups without forcing the
			// picker.
			commonManagement.CommonFunctions.LoadDefaultPeerGroupByTicker(this.MainTicker, true);
			for (int i = dataTableNew.Rows.Count - 1; i > 0; i--)
			{
				dataTableNew.Rows[i].Delete();
			}
			dataTableNew.AcceptChanges();
			SetModified(false);
			OpenPeerGroup(MainTicker, false);
		}
		#endregion
		#region saveButton_Click
		/// <summary>
		/// Uses the same rule as OKbutton_Click: a failed save keeps the form open.
		/// </summary>
		private void saveButton_Click(object sender, System.EventArgs e)
		{
			if (!savePeerGroup())
			{
				this.DialogResult = DialogResult.None;
			}
		}
		#endregion
		#region savePeerGroup
		/// <summary>
		/// Saves up to 12 members under the main ticker and stores the returned key in group.
		/// Returns false when nothing was saved.
		/// </summary>
		private bool savePeerGroup()
		{
			bool result = false;
			if (dataTableNew.Rows.Count > 0)
			{
				// A single member is rejected even after the user accepts the range warning. Zero
				// members never reach here, so only two or more members are saved.
				if (!CanContinueAction() || dataTableNew.Rows.Count == 1)
				{
					return result;
				}
				// At most the first 12 rows are saved. With 15 members and the warning accepted,
				// rows 0–11 are written and the last 3 are dropped. Row 0 is the main ticker, so
				// it is always among them.
				int count = (dataTableNew.Rows.Count > 12) ? 12 : dataTableNew.Rows.Count;
				StringCollection tickerList = new StringCollection();

				for (int i = 0; i < count; i++)
				{
					tickerList.Add((string)dataTableNew.Rows[i][0]);
				}
				// The key is built and stored by SavePeerGroupForTicker and kept in the group
				// field.
				group = commonManagement.CommonFunctions.SavePeerGroupForTicker(MainTicker, tickerList);
				SetModified(false);
				// Reloads the main ticker's fields after the save, without changing the rows.
				InitByMainTicker();
				result = true;
			}
			return result;
		}
		#endregion
		#region newButton_Click
		private void newButton_Click(object sender, System.EventArgs e)
		{
			// The button labelled "Clear" keeps row 0 and removes the other members, as Remove All
			// does.
			ClearNewList();
		}
		#endregion
		#region typesComboBox_SelectedIndexChanged
		private void typesComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (enableEvent)
			{
				// The search text is cleared before the refill, so no old filter hides rows of the
				// new universe.
				clearFilterButton_Click(sender, e);
				InitSearchByCombobox();
				SelectFirstRow();
			}
		}
		#endregion
		#region SelectFirstRow
		/// <summary>
		/// Makes row 0 of the universe grid the active row and the only selection. An empty grid is
		/// left untouched.
		/// </summary>
		private void SelectFirstRow()
		{
			if (this.ultraGridFull.Rows.Count > 0)
			{
				this.ultraGridFull.ActiveRow = this.ultraGridFull.Rows[0];
				this.ultraGridFull.ActiveRow.Selected = true;
				ultraGridFull.Selected.Rows.Clear();
				ultraGridFull.Selected.Rows.AddRange(new UltraGridRow[] { this.ultraGridFull.ActiveRow });
			}
		}
		#endregion
		#region CustomPeerGroupManager_Load
		private void CustomPeerGroupManager_Load(object sender, System.EventArgs e)
		{
			// Reads MainTicker as already set before the form loads, which InitSearch and
			// FillActiveTickerList do.
			StringCollection peerGroups = new StringCollection();
			commonManagement.CommonFunctions.GetPeerGroupsForTicker(MainTicker, peerGroups);
			// A ticker with no stored group gets its default group loaded before the list is
			// opened.
			if (peerGroups.Count == 0)
			{
				commonManagement.CommonFunctions.LoadDefaultPeerGroupByTicker(MainTicker, true);
			}

			DataRow[] rows = dataTableFull.Select(" ticker = '" + MainTicker + "'");
			DataRow[] selected = dataTableNew.Select(" ticker = '" + MainTicker + "'");
			// The main ticker is added only when it exists in the universe and is not already a
			// member, which puts it at row 0 of an empty list.
			if (rows.Length != 0 && selected.Length == 0)
			{
				DataRow newRow = dataTableNew.NewRow();
				newRow[0] = rows[0]["Ticker"];
				newRow[1] = rows[0]["Company"];
				dataTableNew.Rows.Add(newRow);
			}
			OpenPeerGroup(MainTicker, false);
			// Runs after the group is loaded, so the highlight falls on the final row for the main
			// ticker.
			SelectMainTicker();
		}
		#endregion
		#region SelectMainTicker
		/// <summary>
		/// Scans both grids with an ordinal, case-sensitive compare against MainTicker. It selects
		/// the first match in each grid, and in the member grid also paints it yellow.
		/// </summary>
		private void SelectMainTicker()
		{
			UltraGridRow row = null;
			for (int j = 0; j < this.ultraGridFull.Rows.Count; j++)
			{
				row = this.ultraGridFull.Rows[j];
				if ((String.CompareOrdinal(row.Cells[0].Text, MainTicker) == 0))
				{
					row.Selected = true;
					this.ultraGridFull.ActiveCell = row.Cells[0];
					break;
				}
			}
			
			for (int j = 0; j < this.ultraGridNew.Rows.Count; j++)
			{
				row = this.ultraGridNew.Rows[j];
				if ((String.CompareOrdinal(row.Cells[0].Text, MainTicker) == 0))
				{
					
					row.Selected = true;
					this.ultraGridNew.ActiveCell = row.Cells[0];
					// Marks the main ticker's row in the members grid.
					row.Appearance.BackColor = System.Drawing.Color.Yellow;
					row.Appearance.ForeColor = Color.Black;
					break;
				}
			}
		}
		#endregion
		#region Set Modified
		/// <summary>
		/// The only writer of listHasBeenModified, which cancelButton_Click reads.
		/// </summary>
		private void SetModified(bool hasBeenModif)
		{
			listHasBeenModified = hasBeenModif;	
		}
		#endregion
		#region Set Main Ticker
		private void setAsMainTickerToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetAsMain(this.ultraGridNew);
		}

		/// <summary>
		/// Makes the first selected row of the given grid the main ticker, moves it to the top of
		/// the members, and re-runs the search list.
		/// </summary>
		private void SetAsMain(UltraGrid grid)
		{
		   if (grid != null && grid.Selected.Rows.Count > 0)
			{
			
				// Choosing from the search grid first adds the selected rows to the members, so
				// the new main ticker is in the list before it is moved to the top.
				if (grid == this.ultraGridFull) addCurrentToNewListButton_Click(null, null);
				UltraGridRow row = null;
				if (grid.Selected.Rows.Count > 0)
				{
					row = grid.Selected.Rows[0];
					// The new main ticker is taken from the first selected row only, even when
					// several are selected.
					MainTicker = row.Cells[0].Text;
					InitByMainTicker();
					// Rebuilds the universe table and reselects its first row, so the search
					// grid's selection no longer points at the chosen ticker.
					InitSearchByCombobox();
					SelectFirstRow();
					
					DataRow[] selected = dataTableNew.Select(" ticker = '" + MainTicker + "'");
					// If the ticker is not a member, nothing is moved and the list keeps its
					// modified state.
					if (selected.Length != 0)
					{
						this.ultraGridNew.BeginUpdate();
						// The grid is detached while the main ticker's row moves to index 0, then
						// rebound by the table name "NewTickerList". That name must match
						// dataTableNew.TableName, or the members grid shows nothing.
						this.ultraGridNew.DataMember = null;
						DataRow newRow = dataTableNew.NewRow();
						// A DataRow cannot be moved in place. It is copied, the original is
						// deleted, the copy is inserted at 0, and AcceptChanges then drops the
						// deleted original.
						newRow.ItemArray = selected[0].ItemArray;
						
						selected[0].Delete();
						dataTableNew.Rows.InsertAt(newRow, 0);
						dataTableNew.AcceptChanges();
						this.ultraGridNew.DataMember = "NewTickerList";
						this.ultraGridNew.EndUpdate();
						// Highlights the moved row, which now sits at index 0.
						SelectMainTicker();
						SetModified(true);

					}
				}
				this.ultraGridNew.Text = string.Format("New Peer Group Members( {0} companies )", dataTableNew.Rows.Count);
			}
		}

		private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
		{
			// Set As Main Ticker is enabled only while at least one member row is selected.
			setAsMainTickerToolStripMenuItem.Enabled = this.ultraGridNew.Selected.Rows.Count > 0;
		}

		private void contextMenuStripSearch_Opening(object sender, CancelEventArgs e)
		{
			// The search grid's menu item likewise needs a selected universe row.
			toolStripMenuItemSetSearch.Enabled = this.ultraGridFull.Selected.Rows.Count > 0;
		}

		private void toolStripMenuItemSetSearch_Click(object sender, EventArgs e)
		{
			SetAsMain(ultraGridFull);
		}
		#endregion

		#region deleteButton_Click
		private void deleteButton_Click(object sender, System.EventArgs e)
		{
			if (dataTableNew.Rows.Count > 0)
			{
				// Uses the same 12-row cap as savePeerGroup, so the list sent matches what a save
				// of the same rows would write.
				int count = (dataTableNew.Rows.Count > 12) ? 12 : dataTableNew.Rows.Count;
				StringCollection tickerList = new StringCollection();

				for (int i = 0; i < count; i++)
				{
					tickerList.Add((string)dataTableNew.Rows[i][0]);
				}
				// After the group is deleted, the list is cleared down to the main ticker's row.
				commonManagement.CommonFunctions.DeletePeerGroupForTicker(MainTicker, tickerList);
				SetModified(false);
				InitByMainTicker();
				ClearNewList();
			}
		}
		#endregion

		#region clearNewListButton_Click
		private void clearNewListButton_Click(object sender, System.EventArgs e)
		{
			ClearNewList();
		}
		#endregion
		#region CustomPeerGroupManager_KeyDown
		private void CustomPeerGroupManager_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview is set in the designer, so Escape reaches this handler even when a child
			// control has focus.
			if (e.KeyCode == Keys.Escape)
			{
				this.Close();
			}
		}
		#endregion
		#region CustomPeerGroupManager_Shown
		private void CustomPeerGroupManager_Shown(object sender, System.EventArgs e)
		{
		}
		#endregion

		#region radioButtonTicker_CheckedChanged
		/// <summary>
		/// Runs for both checking and unchecking, because choosing Company unchecks Ticker, and
		/// only Ticker has this handler.
		/// </summary>
		private void radioButtonTicker_CheckedChanged(object sender, EventArgs e)
		{
			if (this.radioButtonTicker.Checked)
			{
				// Ticker searches are typed in upper case; company searches keep the case as
				// typed.
				SearchTextBox.CharacterCasing = CharacterCasing.Upper;
			}
			else
			{
				SearchTextBox.CharacterCasing = CharacterCasing.Normal;
			}
			
			UltraGridBand band = this.ultraGridFull.DisplayLayout.Bands[0];
			// Clearing the text raises SearchTextBox_TextChanged when it was not empty, and that
			// re-runs InitIndicators for the new mode.
			SearchTextBox.Text = string.Empty;
			InitIndicators(band);
			if (this.radioButtonTicker.Checked)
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
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Disposes the designer's components container, which owns the image list, the context
		/// menus, the toolbar manager and the tooltip.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls and binds ultraGridNew to "NewTickerList" and ultraGridFull to
		/// "SearchTickerList" in dataSetTickerList. It also hosts the New, Open, OK and Close
		/// buttons as toolbar tools, including the "Apply" tool used by ViewApply, and wires the
		/// event handlers above.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomPeerGroupManager));
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("NewTickerList", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Ticker");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Company");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("SearchTickerList", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Ticker");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Company");
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ManageToolbar");
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("New");
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool2 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Open");
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool3 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Apply");
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool4 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Close");
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool5 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("SaveChartSettingsAs");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool6 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("New");
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool7 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Clear");
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool8 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Apply");
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool9 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Close");
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool10 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Open");
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			this.newButton = new System.Windows.Forms.Button();
			this.imageListToolBar = new System.Windows.Forms.ImageList(this.components);
			this.openButton = new System.Windows.Forms.Button();
			this.OKbutton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioButtonCompany = new System.Windows.Forms.RadioButton();
			this.radioButtonTicker = new System.Windows.Forms.RadioButton();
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
			this.dataTableNew = new System.Data.DataTable();
			this.dataColumn3 = new System.Data.DataColumn();
			this.dataColumn4 = new System.Data.DataColumn();
			this.SearchTickerList = new System.Data.DataTable();
			this.dataColumn5 = new System.Data.DataColumn();
			this.dataColumn6 = new System.Data.DataColumn();
			this.dataColumn11 = new System.Data.DataColumn();
			this.addCurrentToNewListButton = new System.Windows.Forms.Button();
			this.removeCurrentFromNewListButton = new System.Windows.Forms.Button();
			this.clearNewListButton = new System.Windows.Forms.Button();
			this.ultraGridNew = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.contextMenuStripNew = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.setAsMainTickerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.label1 = new System.Windows.Forms.Label();
			this.tickerTextBox = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
			this.addButton = new System.Windows.Forms.Button();
			this.ultraGridFull = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.contextMenuStripSearch = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItemSetSearch = new System.Windows.Forms.ToolStripMenuItem();
			this.CustomPeerGroupManager_Fill_Panel = new System.Windows.Forms.Panel();
			this.label4 = new System.Windows.Forms.Label();
			this.mainTickerTextBox = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
			this.label3 = new System.Windows.Forms.Label();
			this.typesComboBox = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.saveAsButton = new System.Windows.Forms.Button();
			this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._TickerListManager_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._TickerListManager_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._TickerListManager_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._TickerListManager_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataSetTickerList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableFull)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableNew)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SearchTickerList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGridNew)).BeginInit();
			this.contextMenuStripNew.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGridFull)).BeginInit();
			this.contextMenuStripSearch.SuspendLayout();
			this.CustomPeerGroupManager_Fill_Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
			this.SuspendLayout();
			// 
			// newButton
			// 
			this.newButton.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
			this.newButton.ImageIndex = 0;
			this.newButton.ImageList = this.imageListToolBar;
			this.newButton.Location = new System.Drawing.Point(12, -1);
			this.newButton.Name = "newButton";
			this.newButton.Size = new System.Drawing.Size(77, 24);
			this.newButton.TabIndex = 17;
			this.newButton.Text = "Clear";
			this.newButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.toolTip1.SetToolTip(this.newButton, "New Peer Group");
			this.newButton.UseVisualStyleBackColor = false;
			this.newButton.Click += new System.EventHandler(this.newButton_Click);
			// 
			// imageListToolBar
			// 
			this.imageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBar.ImageStream")));
			this.imageListToolBar.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListToolBar.Images.SetKeyName(0, "Clear.ico");
			this.imageListToolBar.Images.SetKeyName(1, "Reset1.ico");
			this.imageListToolBar.Images.SetKeyName(2, "Apply.ico");
			this.imageListToolBar.Images.SetKeyName(3, "Close.ico");
			// 
			// openButton
			// 
			this.openButton.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
			this.openButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.openButton.ImageIndex = 1;
			this.openButton.ImageList = this.imageListToolBar;
			this.openButton.Location = new System.Drawing.Point(95, 3);
			this.openButton.Name = "openButton";
			this.openButton.Size = new System.Drawing.Size(77, 24);
			this.openButton.TabIndex = 25;
			this.openButton.Text = "Reset";
			this.openButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.toolTip1.SetToolTip(this.openButton, "Reset The List To Default Peer Group");
			this.openButton.UseVisualStyleBackColor = false;
			this.openButton.Click += new System.EventHandler(this.openButton_Click);
			// 
			// OKbutton
			// 
			this.OKbutton.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
			this.OKbutton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKbutton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.OKbutton.ImageIndex = 2;
			this.OKbutton.ImageList = this.imageListToolBar;
			this.OKbutton.Location = new System.Drawing.Point(178, -1);
			this.OKbutton.Name = "OKbutton";
			this.OKbutton.Size = new System.Drawing.Size(77, 24);
			this.OKbutton.TabIndex = 12;
			this.OKbutton.Text = "OK";
			this.OKbutton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.toolTip1.SetToolTip(this.OKbutton, "Apply Peer Group");
			this.OKbutton.UseVisualStyleBackColor = false;
			this.OKbutton.Click += new System.EventHandler(this.OKbutton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cancelButton.ImageIndex = 3;
			this.cancelButton.ImageList = this.imageListToolBar;
			this.cancelButton.Location = new System.Drawing.Point(243, 0);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(77, 24);
			this.cancelButton.TabIndex = 13;
			this.cancelButton.Text = "Close";
			this.cancelButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.toolTip1.SetToolTip(this.cancelButton, "Close Editor");
			this.cancelButton.UseVisualStyleBackColor = false;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.radioButtonCompany);
			this.groupBox1.Controls.Add(this.radioButtonTicker);
			this.groupBox1.Controls.Add(this.clearFilterButton);
			this.groupBox1.Controls.Add(this.SearchTextBox);
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBox1.Location = new System.Drawing.Point(397, 46);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(388, 74);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Search by...";
			// 
			// radioButtonCompany
			// 
			this.radioButtonCompany.AutoSize = true;
			this.radioButtonCompany.Location = new System.Drawing.Point(66, 23);
			this.radioButtonCompany.Name = "radioButtonCompany";
			this.radioButtonCompany.Size = new System.Drawing.Size(69, 17);
			this.radioButtonCompany.TabIndex = 9;
			this.radioButtonCompany.TabStop = true;
			this.radioButtonCompany.Text = "Company";
			this.radioButtonCompany.UseVisualStyleBackColor = true;
			// 
			// radioButtonTicker
			// 
			this.radioButtonTicker.AutoSize = true;
			this.radioButtonTicker.Location = new System.Drawing.Point(14, 23);
			this.radioButtonTicker.Name = "radioButtonTicker";
			this.radioButtonTicker.Size = new System.Drawing.Size(55, 17);
			this.radioButtonTicker.TabIndex = 8;
			this.radioButtonTicker.TabStop = true;
			this.radioButtonTicker.Text = "Ticker";
			this.radioButtonTicker.UseVisualStyleBackColor = true;
			this.radioButtonTicker.CheckedChanged += new System.EventHandler(this.radioButtonTicker_CheckedChanged);
			// 
			// clearFilterButton
			// 
			this.clearFilterButton.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
			this.clearFilterButton.Location = new System.Drawing.Point(300, 42);
			this.clearFilterButton.Name = "clearFilterButton";
			this.clearFilterButton.Size = new System.Drawing.Size(79, 21);
			this.clearFilterButton.TabIndex = 7;
			this.clearFilterButton.Text = "Clear Search";
			this.clearFilterButton.UseVisualStyleBackColor = false;
			this.clearFilterButton.Click += new System.EventHandler(this.clearFilterButton_Click);
			// 
			// SearchTextBox
			// 
			this.SearchTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.SearchTextBox.Location = new System.Drawing.Point(11, 43);
			this.SearchTextBox.Name = "SearchTextBox";
			this.SearchTextBox.Size = new System.Drawing.Size(285, 20);
			this.SearchTextBox.TabIndex = 4;
			this.SearchTextBox.TextChanged += new System.EventHandler(this.SearchTextBox_TextChanged);
			// 
			// dataSetTickerList
			// 
			this.dataSetTickerList.DataSetName = "TickerListDataSet";
			this.dataSetTickerList.Tables.AddRange(new System.Data.DataTable[] {
				this.dataTableFull,
				this.dataTableNew,
				this.SearchTickerList});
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
			// dataTableNew
			// 
			this.dataTableNew.Columns.AddRange(new System.Data.DataColumn[] {
				this.dataColumn3,
				this.dataColumn4});
			this.dataTableNew.TableName = "NewTickerList";
			// 
			// dataColumn3
			// 
			this.dataColumn3.ColumnName = "Ticker";
			// 
			// dataColumn4
			// 
			this.dataColumn4.ColumnName = "Company";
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
			// dataColumn11
			// 
			this.dataColumn11.ColumnName = "Company";
			// 
			// addCurrentToNewListButton
			// 
			this.addCurrentToNewListButton.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
			this.addCurrentToNewListButton.Location = new System.Drawing.Point(324, 241);
			this.addCurrentToNewListButton.Name = "addCurrentToNewListButton";
			this.addCurrentToNewListButton.Size = new System.Drawing.Size(69, 23);
			this.addCurrentToNewListButton.TabIndex = 6;
			this.addCurrentToNewListButton.Text = "<<Add";
			this.addCurrentToNewListButton.UseVisualStyleBackColor = false;
			this.addCurrentToNewListButton.Click += new System.EventHandler(this.addCurrentToNewListButton_Click);
			// 
			// removeCurrentFromNewListButton
			// 
			this.removeCurrentFromNewListButton.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
			this.removeCurrentFromNewListButton.Location = new System.Drawing.Point(324, 271);
			this.removeCurrentFromNewListButton.Name = "removeCurrentFromNewListButton";
			this.removeCurrentFromNewListButton.Size = new System.Drawing.Size(69, 23);
			this.removeCurrentFromNewListButton.TabIndex = 7;
			this.removeCurrentFromNewListButton.Text = "Remove>>";
			this.removeCurrentFromNewListButton.UseVisualStyleBackColor = false;
			this.removeCurrentFromNewListButton.Click += new System.EventHandler(this.removeCurrentFromNewListButton_Click);
			// 
			// clearNewListButton
			// 
			this.clearNewListButton.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
			this.clearNewListButton.Location = new System.Drawing.Point(324, 300);
			this.clearNewListButton.Name = "clearNewListButton";
			this.clearNewListButton.Size = new System.Drawing.Size(69, 23);
			this.clearNewListButton.TabIndex = 8;
			this.clearNewListButton.Text = "Remove All";
			this.clearNewListButton.UseVisualStyleBackColor = false;
			this.clearNewListButton.Click += new System.EventHandler(this.clearNewListButton_Click);
			// 
			// ultraGridNew
			// 
			this.ultraGridNew.ContextMenuStrip = this.contextMenuStripNew;
			this.ultraGridNew.DataMember = "NewTickerList";
			this.ultraGridNew.DataSource = this.dataSetTickerList;
			this.ultraGridNew.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.Width = 76;
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn2.Width = 210;
			ultraGridBand1.Columns.AddRange(new object[] {
				ultraGridColumn1,
				ultraGridColumn2});
			this.ultraGridNew.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.ultraGridNew.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraGridNew.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.ultraGridNew.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			this.ultraGridNew.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridNew.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridNew.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
			this.ultraGridNew.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridNew.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.ultraGridNew.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridNew.DisplayLayout.Override.FormulaRowIndexSource = Infragistics.Win.UltraWinGrid.FormulaRowIndexSource.VisibleIndex;
			this.ultraGridNew.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
			this.ultraGridNew.Location = new System.Drawing.Point(13, 126);
			this.ultraGridNew.Name = "ultraGridNew";
			this.ultraGridNew.Size = new System.Drawing.Size(307, 473);
			this.ultraGridNew.TabIndex = 10;
			this.ultraGridNew.Text = "Peer Group Members";
			// 
			// contextMenuStripNew
			// 
			this.contextMenuStripNew.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.setAsMainTickerToolStripMenuItem});
			this.contextMenuStripNew.Name = "contextMenuStrip";
			this.contextMenuStripNew.Size = new System.Drawing.Size(172, 26);
			// 
			// setAsMainTickerToolStripMenuItem
			// 
			this.setAsMainTickerToolStripMenuItem.Name = "setAsMainTickerToolStripMenuItem";
			this.setAsMainTickerToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
			this.setAsMainTickerToolStripMenuItem.Text = "Set As Main Ticker";
			this.setAsMainTickerToolStripMenuItem.Click += new System.EventHandler(this.setAsMainTickerToolStripMenuItem_Click);
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.Filter = "Tickers files|*.txt";
			this.saveFileDialog.InitialDirectory = "C:\\Dorvera\\Ports";
			this.saveFileDialog.Title = "Save Ticker List As...";
			// 
			// openFileDialog
			// 
			this.openFileDialog.Filter = "Tickers files|*.txt";
			this.openFileDialog.InitialDirectory = "C:\\Dorvera\\Ports";
			this.openFileDialog.Title = "Open Ticker List...";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(15, 99);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(65, 13);
			this.label1.TabIndex = 11;
			this.label1.Text = "Peer Ticker:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tickerTextBox
			// 
			this.tickerTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.tickerTextBox.Location = new System.Drawing.Point(81, 96);
			this.tickerTextBox.Name = "tickerTextBox";
			this.tickerTextBox.Size = new System.Drawing.Size(100, 20);
			this.tickerTextBox.TabIndex = 1;
			this.tickerTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tickerTextBox_KeyPress);
			// 
			// addButton
			// 
			this.addButton.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
			this.addButton.Location = new System.Drawing.Point(184, 96);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(51, 21);
			this.addButton.TabIndex = 2;
			this.addButton.Text = "Add";
			this.addButton.UseVisualStyleBackColor = false;
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// ultraGridFull
			// 
			this.ultraGridFull.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ultraGridFull.ContextMenuStrip = this.contextMenuStripSearch;
			this.ultraGridFull.DataMember = "SearchTickerList";
			this.ultraGridFull.DataSource = this.dataSetTickerList;
			this.ultraGridFull.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			ultraGridColumn3.Header.VisiblePosition = 0;
			ultraGridColumn3.Width = 103;
			ultraGridColumn4.Header.VisiblePosition = 1;
			ultraGridColumn4.Width = 264;
			ultraGridBand2.Columns.AddRange(new object[] {
				ultraGridColumn3,
				ultraGridColumn4});
			this.ultraGridFull.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
			this.ultraGridFull.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraGridFull.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.ultraGridFull.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			this.ultraGridFull.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridFull.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
			this.ultraGridFull.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
			this.ultraGridFull.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridFull.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.ultraGridFull.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridFull.DisplayLayout.Override.FormulaRowIndexSource = Infragistics.Win.UltraWinGrid.FormulaRowIndexSource.VisibleIndex;
			this.ultraGridFull.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
			this.ultraGridFull.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
			this.ultraGridFull.Location = new System.Drawing.Point(397, 126);
			this.ultraGridFull.Name = "ultraGridFull";
			this.ultraGridFull.Size = new System.Drawing.Size(388, 479);
			this.ultraGridFull.TabIndex = 14;
			this.ultraGridFull.Text = "Universe List";
			// 
			// contextMenuStripSearch
			// 
			this.contextMenuStripSearch.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItemSetSearch});
			this.contextMenuStripSearch.Name = "contextMenuStrip";
			this.contextMenuStripSearch.Size = new System.Drawing.Size(172, 26);
			this.contextMenuStripSearch.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripSearch_Opening);
			// 
			// toolStripMenuItemSetSearch
			// 
			this.toolStripMenuItemSetSearch.Name = "toolStripMenuItemSetSearch";
			this.toolStripMenuItemSetSearch.Size = new System.Drawing.Size(171, 22);
			this.toolStripMenuItemSetSearch.Text = "Set As Main Ticker";
			this.toolStripMenuItemSetSearch.Click += new System.EventHandler(this.toolStripMenuItemSetSearch_Click);
			// 
			// CustomPeerGroupManager_Fill_Panel
			// 
			this.CustomPeerGroupManager_Fill_Panel.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
			this.CustomPeerGroupManager_Fill_Panel.Controls.Add(this.label4);
			this.CustomPeerGroupManager_Fill_Panel.Controls.Add(this.mainTickerTextBox);
			this.CustomPeerGroupManager_Fill_Panel.Controls.Add(this.openButton);
			this.CustomPeerGroupManager_Fill_Panel.Controls.Add(this.cancelButton);
			this.CustomPeerGroupManager_Fill_Panel.Controls.Add(this.label3);
			this.CustomPeerGroupManager_Fill_Panel.Controls.Add(this.OKbutton);
			this.CustomPeerGroupManager_Fill_Panel.Controls.Add(this.typesComboBox);
			this.CustomPeerGroupManager_Fill_Panel.Controls.Add(this.label2);
			this.CustomPeerGroupManager_Fill_Panel.Controls.Add(this.newButton);
			this.CustomPeerGroupManager_Fill_Panel.Controls.Add(this.ultraGridFull);
			this.CustomPeerGroupManager_Fill_Panel.Controls.Add(this.addButton);
			this.CustomPeerGroupManager_Fill_Panel.Controls.Add(this.tickerTextBox);
			this.CustomPeerGroupManager_Fill_Panel.Controls.Add(this.label1);
			this.CustomPeerGroupManager_Fill_Panel.Controls.Add(this.ultraGridNew);
			this.CustomPeerGroupManager_Fill_Panel.Controls.Add(this.saveAsButton);
			this.CustomPeerGroupManager_Fill_Panel.Controls.Add(this.clearNewListButton);
			this.CustomPeerGroupManager_Fill_Panel.Controls.Add(this.removeCurrentFromNewListButton);
			this.CustomPeerGroupManager_Fill_Panel.Controls.Add(this.addCurrentToNewListButton);
			this.CustomPeerGroupManager_Fill_Panel.Controls.Add(this.groupBox1);
			this.CustomPeerGroupManager_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.CustomPeerGroupManager_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CustomPeerGroupManager_Fill_Panel.Location = new System.Drawing.Point(0, 25);
			this.CustomPeerGroupManager_Fill_Panel.Name = "CustomPeerGroupManager_Fill_Panel";
			this.CustomPeerGroupManager_Fill_Panel.Size = new System.Drawing.Size(801, 620);
			this.CustomPeerGroupManager_Fill_Panel.TabIndex = 0;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.BackColor = System.Drawing.SystemColors.Info;
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label4.Location = new System.Drawing.Point(15, 64);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(302, 13);
			this.label4.TabIndex = 24;
			this.label4.Text = "Peer Group may contain 2 - 12 tickers ( Including Main Ticker).";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// mainTickerTextBox
			// 
			this.mainTickerTextBox.BackColor = System.Drawing.SystemColors.Info;
			this.mainTickerTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.mainTickerTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.mainTickerTextBox.Enabled = false;
			this.mainTickerTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mainTickerTextBox.Location = new System.Drawing.Point(79, 29);
			this.mainTickerTextBox.Name = "mainTickerTextBox";
			this.mainTickerTextBox.Size = new System.Drawing.Size(237, 13);
			this.mainTickerTextBox.TabIndex = 22;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new System.Drawing.Point(15, 29);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(66, 13);
			this.label3.TabIndex = 23;
			this.label3.Text = "Main Ticker:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// typesComboBox
			// 
			this.typesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.typesComboBox.FormattingEnabled = true;
			this.typesComboBox.Items.AddRange(new object[] {
				"Full Universe List Individual U.S. Companies",
				"S&P 500"});
			this.typesComboBox.Location = new System.Drawing.Point(513, 19);
			this.typesComboBox.Name = "typesComboBox";
			this.typesComboBox.Size = new System.Drawing.Size(244, 21);
			this.typesComboBox.TabIndex = 17;
			this.typesComboBox.SelectedIndexChanged += new System.EventHandler(this.typesComboBox_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(400, 23);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(112, 13);
			this.label2.TabIndex = 16;
			this.label2.Text = "View As Universe List:";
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
			// ultraToolbarsManager1
			// 
			appearance1.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
			this.ultraToolbarsManager1.Appearance = appearance1;
			this.ultraToolbarsManager1.DesignerFlags = 1;
			this.ultraToolbarsManager1.DockWithinContainer = this;
			this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
			this.ultraToolbarsManager1.ImageListSmall = this.imageListToolBar;
			this.ultraToolbarsManager1.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.IsMainMenuBar = true;
			controlContainerTool1.CanSetWidth = true;
			controlContainerTool1.ControlName = "newButton";
			controlContainerTool2.CanSetWidth = true;
			controlContainerTool2.ControlName = "openButton";
			controlContainerTool3.CanSetWidth = true;
			controlContainerTool3.ControlName = "OKbutton";
			controlContainerTool4.CanSetWidth = true;
			controlContainerTool4.ControlName = "cancelButton";
			ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
				controlContainerTool1,
				controlContainerTool2,
				controlContainerTool3,
				controlContainerTool4});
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
			controlContainerTool5.CanSetWidth = true;
			appearance2.Image = 1;
			controlContainerTool5.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
			appearance3.Image = 1;
			controlContainerTool5.SharedPropsInternal.AppearancesSmall.AppearanceOnMenu = appearance3;
			controlContainerTool5.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
			controlContainerTool5.SharedPropsInternal.Visible = false;
			controlContainerTool6.CanSetWidth = true;
			controlContainerTool6.ControlName = "newButton";
			appearance4.Image = 2;
			controlContainerTool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
			controlContainerTool6.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
			controlContainerTool7.CanSetWidth = true;
			appearance5.Image = 3;
			controlContainerTool7.SharedPropsInternal.AppearancesSmall.Appearance = appearance5;
			controlContainerTool7.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
			controlContainerTool7.SharedPropsInternal.Visible = false;
			controlContainerTool8.CanSetWidth = true;
			controlContainerTool8.ControlName = "OKbutton";
			appearance6.Image = 4;
			controlContainerTool8.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
			controlContainerTool8.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
			controlContainerTool9.CanSetWidth = true;
			controlContainerTool9.ControlName = "cancelButton";
			appearance7.Image = 5;
			controlContainerTool9.SharedPropsInternal.AppearancesSmall.Appearance = appearance7;
			controlContainerTool9.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
			controlContainerTool10.CanSetWidth = true;
			controlContainerTool10.ControlName = "openButton";
			appearance8.Image = 0;
			controlContainerTool10.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
			controlContainerTool10.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
			this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
				controlContainerTool5,
				controlContainerTool6,
				controlContainerTool7,
				controlContainerTool8,
				controlContainerTool9,
				controlContainerTool10});
			// 
			// _TickerListManager_Toolbars_Dock_Area_Left
			// 
			this._TickerListManager_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._TickerListManager_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
			this._TickerListManager_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._TickerListManager_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._TickerListManager_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 25);
			this._TickerListManager_Toolbars_Dock_Area_Left.Name = "_TickerListManager_Toolbars_Dock_Area_Left";
			this._TickerListManager_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 620);
			this._TickerListManager_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _TickerListManager_Toolbars_Dock_Area_Right
			// 
			this._TickerListManager_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._TickerListManager_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
			this._TickerListManager_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._TickerListManager_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._TickerListManager_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(801, 25);
			this._TickerListManager_Toolbars_Dock_Area_Right.Name = "_TickerListManager_Toolbars_Dock_Area_Right";
			this._TickerListManager_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 620);
			this._TickerListManager_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _TickerListManager_Toolbars_Dock_Area_Top
			// 
			this._TickerListManager_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._TickerListManager_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
			this._TickerListManager_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._TickerListManager_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._TickerListManager_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._TickerListManager_Toolbars_Dock_Area_Top.Name = "_TickerListManager_Toolbars_Dock_Area_Top";
			this._TickerListManager_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(801, 25);
			this._TickerListManager_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _TickerListManager_Toolbars_Dock_Area_Bottom
			// 
			this._TickerListManager_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._TickerListManager_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
			this._TickerListManager_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._TickerListManager_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._TickerListManager_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 645);
			this._TickerListManager_Toolbars_Dock_Area_Bottom.Name = "_TickerListManager_Toolbars_Dock_Area_Bottom";
			this._TickerListManager_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(801, 0);
			this._TickerListManager_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// toolTip1
			// 
			this.toolTip1.AutomaticDelay = 5;
			this.toolTip1.AutoPopDelay = 5000;
			this.toolTip1.InitialDelay = 5;
			this.toolTip1.ReshowDelay = 1;
			// 
			// CustomPeerGroupManager
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(801, 645);
			this.Controls.Add(this.CustomPeerGroupManager_Fill_Panel);
			this.Controls.Add(this._TickerListManager_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._TickerListManager_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._TickerListManager_Toolbars_Dock_Area_Bottom);
			this.Controls.Add(this._TickerListManager_Toolbars_Dock_Area_Top);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CustomPeerGroupManager";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Custom Peer Group";
			this.Load += new System.EventHandler(this.CustomPeerGroupManager_Load);
			this.Shown += new System.EventHandler(this.CustomPeerGroupManager_Shown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CustomPeerGroupManager_KeyDown);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataSetTickerList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableFull)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableNew)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SearchTickerList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGridNew)).EndInit();
			this.contextMenuStripNew.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGridFull)).EndInit();
			this.contextMenuStripSearch.ResumeLayout(false);
			this.CustomPeerGroupManager_Fill_Panel.ResumeLayout(false);
			this.CustomPeerGroupManager_Fill_Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

	}
}
