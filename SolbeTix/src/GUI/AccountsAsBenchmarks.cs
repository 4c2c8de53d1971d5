/*
 * Lets the user search account memberships and benchmark indexes, then build an ordered benchmark
 * list: up to five rows normally, one row for attribution or style-analysis reports. FindIt builds
 * a SQL text from the search words, fills the result grid from the data manager's query, and
 * appends rows from the active report pad's BENCHMARKS navigation group. Rows move into the list
 * grid by the add button or a double-click, and the up, down and remove buttons edit it. Each edit
 * ends in FinalliseList, which recolours the rows and reselects one. Set turns the list into
 * benchMarksList and closes with OK. GetAccountContextAndInformation works on its own and returns
 * an XML string for one account.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Collections.Specialized;

using SolbeTix.Properties;
using SolbeTix.Management;
using FarPoint.Win.Spread.Model;

namespace SolbeTix.GUI
{
	/// <summary>
	/// A modal picker form whose result is benchMarksList, read once Set has closed it with
	/// DialogResult.OK. Two grids carry the state: the result grid is rebuilt by FindIt and Sort,
	/// and the list grid is edited by the add, remove, up and down handlers. The direction and
	/// accounts fields link FindIt to the header-click Sort.
	/// </summary>
	public class AccountsAsBenchmarks : Form
	{
		/// <summary>
		/// Owns the image list and tooltip created against it in InitializeComponent, and Dispose
		/// releases them.
		/// </summary>
		private IContainer components;
		private ToolStrip toolStrip1;
		private ToolStripButton toolStripButtonSet;
		private ToolStripButton toolStripButtonSelectAll;
		private ToolStripButton toolStripButtonClose;
		private Panel panelResultPad;
		private Panel panelManagePad;
		public GroupBox groupBox1;
		private Button buttonFind;
		private Button buttonClearSearch;
		/// <summary>
		/// Every text change here runs a full FindIt through textBoxSearch_TextChanged.
		/// </summary>
		public ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox textBoxSearch;
		/// <summary>
		/// Index 0 searches GroupName (manager), 1 SubGroupName (client) and 2 PortfolioCode
		/// (account). Sort and InitSearch switch on the same index.
		/// </summary>
		public ComboBox comboBoxTypeOfSearch;
		/// <summary>
		/// Result grid with five columns: a blank spacer, Manager, Client, Account and As Of. Query
		/// rows are pasted into it as tab-separated text.
		/// </summary>
		public FarPoint.Win.Spread.FpSpread fpSpreadAccountsAsBenchmarks;
		public FarPoint.Win.Spread.SheetView fpSpreadAccountsAsBenchmarks_Sheet1;
		private DataSet dataSet;
		private DataTable dataSort;
		private DataColumn dataColumn1;
		private DataColumn dataColumn2;
		private DataColumn dataColumn3;
		/// <summary>
		/// Shown by BringToFront when a search yields no rows and hidden by SendToBack; the label's
		/// z-order is toggled and Visible is left alone.
		/// </summary>
		private Label labelNoFounds;
		/// <summary>
		/// List grid with eight columns. Columns 1, 3, 5 and 7 hold manager, client, account and
		/// date, and columns 2, 4 and 6 hold three-space spacers. Every method that reads or writes
		/// list values uses only the odd columns.
		/// </summary>
		public FarPoint.Win.Spread.FpSpread fpSpreadList;
		public FarPoint.Win.Spread.SheetView fpSpreadList_Sheet1;
		private Button buttonClearList;
		private Button buttonRemoveSelected;
		private Button addCurrentToNewListButton;
		private Button buttonDown;
		private ImageList imageListToolBar;
		private Button buttonUp;
		private ToolTip toolTip1;
		private Label label2;
		private Label label1;

		#region GenericMethods
		/// <summary>
		/// One "group;subgroup;account;date" string per list row, in list order. It is filled only
		/// by Set and emptied by Close.
		/// </summary>
		public StringCollection benchMarksList = new StringCollection();
		/// <summary>
		/// Sort direction appended to DataTable.Select sort expressions. FindIt resets it to
		/// ascending.
		/// </summary>
		private string direction = " ASC ";
		/// <summary>
		/// FindIt overwrites this with the active hierarchy pad's data type, so it holds the type
		/// used by the most recent search.
		/// </summary>
		public string dataType = "S";
		/// <summary>
		/// gr, sbGr and accounts are reset to null at the start of each FindIt. Sort pastes rows
		/// for mode 0, 1 and 2 only when gr, sbGr or accounts, in that order, is non-null.
		/// </summary>
		private DataTable gr = null;
		private DataTable sbGr = null;
		/// <summary>
		/// The query result kept after FindIt so that Sort can re-select it in another order
		/// without running the query again.
		/// </summary>
		private DataTable accounts = null;
		/// <summary>
		/// When either flag is true, adding a row overwrites the single list row and the hint text
		/// shows the one-benchmark rule.
		/// </summary>
		private bool currentReportIsAttribution = false;
		private bool currentReportIsStyleAnalisys = false;

		/// <summary>
		/// The flags are stored after the first search has already run, which is harmless because
		/// FindIt does not read them.
		/// </summary>
		public AccountsAsBenchmarks(bool reportIsAttribution, bool reportIsStyleAnalisys)
		{
			// This must run first, because the combo assignment below raises SelectedIndexChanged,
			// and that handler uses the grid, the text box and the labels.
			InitializeComponent();

			// Index 2 is "By Account". Assigning the index raises SelectedIndexChanged, so
			// InitSearch and FindIt already run from the constructor.
			this.comboBoxTypeOfSearch.SelectedIndex = 2;
			this.labelNoFounds.SendToBack();

			// Header row styling for the result grid: 20-pixel height, 10.25-point Arial and black
			// text, with all columns left-aligned except As Of, which is centred.
			this.fpSpreadAccountsAsBenchmarks.Sheets[0].ColumnHeader.Rows[0].Height = 20;
			this.fpSpreadAccountsAsBenchmarks.Sheets[0].ColumnHeader.Rows[0].Font = new Font("Arial", 10.25f);
			this.fpSpreadAccountsAsBenchmarks.Sheets[0].ColumnHeader.Rows[0].ForeColor = Color.Black;
			this.fpSpreadAccountsAsBenchmarks.Sheets[0].ColumnHeader.Cells[0, 0].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadAccountsAsBenchmarks.Sheets[0].ColumnHeader.Cells[0, 1].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadAccountsAsBenchmarks.Sheets[0].ColumnHeader.Cells[0, 2].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadAccountsAsBenchmarks.Sheets[0].ColumnHeader.Cells[0, 3].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadAccountsAsBenchmarks.Sheets[0].ColumnHeader.Cells[0, 4].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			// Each header cell gets a SteelBlue border on the fourth side of ComplexBorder only;
			// the other three sides are passed as null.
			this.fpSpreadAccountsAsBenchmarks.Sheets[0].ColumnHeader.Cells[0, 0].Border = new FarPoint.Win.ComplexBorder(null, null, null, new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)11, System.Drawing.Color.SteelBlue));
			this.fpSpreadAccountsAsBenchmarks.Sheets[0].ColumnHeader.Cells[0, 1].Border = new FarPoint.Win.ComplexBorder(null, null, null, new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)11, System.Drawing.Color.SteelBlue));
			this.fpSpreadAccountsAsBenchmarks.Sheets[0].ColumnHeader.Cells[0, 2].Border = new FarPoint.Win.ComplexBorder(null, null, null, new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)11, System.Drawing.Color.SteelBlue));
			this.fpSpreadAccountsAsBenchmarks.Sheets[0].ColumnHeader.Cells[0, 3].Border = new FarPoint.Win.ComplexBorder(null, null, null, new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)11, System.Drawing.Color.SteelBlue));
			this.fpSpreadAccountsAsBenchmarks.Sheets[0].ColumnHeader.Cells[0, 4].Border = new FarPoint.Win.ComplexBorder(null, null, null, new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)11, System.Drawing.Color.SteelBlue));

			this.currentReportIsAttribution = reportIsAttribution;
			this.currentReportIsStyleAnalisys = reportIsStyleAnalisys;

			// Attribution and style-analysis reports allow one benchmark. In that mode, adding an
			// account overwrites the single list row.
			if (!this.currentReportIsAttribution && !this.currentReportIsStyleAnalisys)
			{
				// The hint text is rewritten here to match the mode, replacing the designer's
				// default text.
				this.textBox1.Lines = new string[]{"Maximum allow 5 benchmarks.",  "First is main and display as benchmark in navigation.","Index, if presented, only one and first."};
			}
			else
			{
				this.textBox1.Lines = new string[]{" ",  " Maximum allow one benchmark.", " "};		
			}
			// InitSearch empties the search text and sets the row count to 0, which drops the rows
			// from the search the combo assignment triggered. The first search the user sees comes
			// from the Activated handler.
			this.InitSearch();
		}
		#endregion

		#region ControlsMethods

		#region InitSearch
		/// <summary>
		/// Switching modes resets the text and column visibility, then re-queries with empty text,
		/// so every membership up to the SQL limit is listed.
		/// </summary>
		private void comboBoxTypeOfSearch_SelectedIndexChanged(object sender, EventArgs e) 
		{
			InitSearch();
			this.FindIt();
			
			// FindIt's finally block gives the grid focus, so focus is moved back to the search
			// box.
			this.textBoxSearch.Focus();
		}
		/// <summary>
		/// If the box held text, InitSearch's Text assignment fires TextChanged, which runs FindIt
		/// once before this call runs it again.
		/// </summary>
		private void buttonClearSearch_Click(object sender, EventArgs e)
		{
			this.InitSearch();
			this.FindIt();
			this.textBoxSearch.Focus();
		}

		/// <summary>
		/// Resets the search UI without querying. Callers follow it with FindIt when they want
		/// rows.
		/// </summary>
		private void InitSearch()
		{
			// Changing non-empty text raises TextChanged, which runs FindIt inside this
			// assignment; the next line then empties the grid that search just filled.
			this.textBoxSearch.Text = String.Empty;
			fpSpreadAccountsAsBenchmarks.Sheets[0].RowCount = 0;

			this.labelNoFounds.SendToBack();

			// Set stays disabled until the list grid's RowChanged handler sees at least one list
			// row.
			this.toolStripButtonSet.Enabled = false;
			this.ClearSortIndicators();

			// Visible columns per search mode: 0 shows columns 0–1, 1 adds column 2, and 2 shows
			// all five. FindIt later makes every column visible regardless.
			switch (comboBoxTypeOfSearch.SelectedIndex)
			{
				case 0:
					this.fpSpreadAccountsAsBenchmarks.Sheets[0].Columns[0].Visible = true;
					this.fpSpreadAccountsAsBenchmarks.Sheets[0].Columns[1].Visible = true;
					this.fpSpreadAccountsAsBenchmarks.Sheets[0].Columns[2].Visible = false;
					this.fpSpreadAccountsAsBenchmarks.Sheets[0].Columns[3].Visible = false;
					this.fpSpreadAccountsAsBenchmarks.Sheets[0].Columns[4].Visible = false;
					break;
				case 1:
					this.fpSpreadAccountsAsBenchmarks.Sheets[0].Columns[0].Visible = true;
					this.fpSpreadAccountsAsBenchmarks.Sheets[0].Columns[1].Visible = true;
					this.fpSpreadAccountsAsBenchmarks.Sheets[0].Columns[2].Visible = true;
					this.fpSpreadAccountsAsBenchmarks.Sheets[0].Columns[3].Visible = false;
					this.fpSpreadAccountsAsBenchmarks.Sheets[0].Columns[4].Visible = false;
					break;
				case 2:
					this.fpSpreadAccountsAsBenchmarks.Sheets[0].Columns[0].Visible = true;
					this.fpSpreadAccountsAsBenchmarks.Sheets[0].Columns[1].Visible = true;
					this.fpSpreadAccountsAsBenchmarks.Sheets[0].Columns[2].Visible = true;
					this.fpSpreadAccountsAsBenchmarks.Sheets[0].Columns[3].Visible = true;
					this.fpSpreadAccountsAsBenchmarks.Sheets[0].Columns[4].Visible = true;
					break;
			}
		}
		#endregion

		#region FindIt
		/// <summary>
		/// Find starts disabled in the designer and is enabled by the first text change.
		/// </summary>
		private void buttonFind_Click(object sender, EventArgs e)
		{
			FindIt();
		}

		/// <summary>
		/// Rebuilds the result grid from the current search text and mode. It resets the sort to
		/// ascending account, queries the membership table, pastes the rows, and appends benchmark
		/// navigation rows. It then recolours the grid and selects row 0. The finally block always
		/// resumes layout, resets the selection and restores the cursor.
		/// </summary>
		private void FindIt()
		{
			try
			{
				// The wait cursor is put back to Default in the finally block, even when the query
				// throws.
				this.Cursor = Cursors.WaitCursor;
				string sql = null;

				this.labelNoFounds.SendToBack();

				direction = " ASC ";
				this.ClearSortIndicators();

				// This local copy shadows the field, and the next line stores it so the field
				// keeps the last search's data type.
				string dataType = CommonFunctions.mainPortLib.activePortfolioHierarchyPad.dataType;
				this.dataType = dataType;
				DataSet ds = CommonFunctions.mainPortLib.activeDataSet;
				// The user-rights filter is appended after the closing parentheses of the WHERE
				// clause, so it is ANDed with both the search and the date conditions.
				string filter = CommonFunctions.mainPortLib.GetGroupFilterByUserRights(dataType);
				// A rights filter containing 'NOTHING' is treated like an empty one, and no clause
				// is appended.
				if (filter.Length > 0 && filter.IndexOf("'NOTHING'") == -1)
				{
					filter = " AND " + filter;
				}
				else
				{
					filter = string.Empty;
				}
				// Paired with the ResumeLayout in the finally block, so layout resumes even after
				// an exception or the early return.
				this.fpSpreadAccountsAsBenchmarks.SuspendLayout();
				this.fpSpreadAccountsAsBenchmarks.Sheets[0].RowCount = 0;

				string cleanNameSearch = ClearSearchInput(this.textBoxSearch.Text);
				char[] delim = { ' ' };
				// Words are lowercased, single quotes are doubled for the SQL literal, and empty
				// entries are dropped. For example, "O'Neil  fund" gives "o''neil" and "fund".
				string[] words = this.textBoxSearch.Text.ToLower().Replace("'", "''").Split(delim, StringSplitOptions.RemoveEmptyEntries);

				StringBuilder findString = new StringBuilder();
				// Each word becomes a LIKE clause on the placeholder Key, joined by OR. "abc fund"
				// gives " Key LIKE '%abc%'  OR  Key LIKE '%fund%' ". The switch below swaps in the
				// column for the search mode.
				for (int i = 0; i < words.Length; i++ )
				{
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
				// Cleared before the query so that Sort never re-pastes rows from an earlier
				// search when this one fails or returns nothing.
				this.gr = null;
				this.sbGr = null;
				this.accounts = null;

				StringBuilder sb = new StringBuilder();
				int count = 0;

				DataTable navigation = ds.Tables["navigation"];
				// With no search words, findString stays empty and the WHERE clause holds only the
				// date condition.
				switch (comboBoxTypeOfSearch.SelectedIndex)
				{
					case 0:
						if(findString.Length > 0)
						{
							// StringBuilder.Replace is case-sensitive, and the search words were
							// lowercased. A typed "key" is therefore never rewritten; only the
							// upper-case placeholder is.
							findString.Replace("Key", " GroupName ").Insert(0, " ( ").Append(" ) ");
							// The trailing AND joins the word clauses to the date condition. For
							// example, mode 2 with "abc" gives " (  PortfolioCode  LIKE '%abc%' )
							// AND ".
							findString.Append(" AND ");
						}
						break;
					case 1:
						if(findString.Length > 0)
						{
							findString.Replace("Key", " SubGroupName ").Insert(0, " ( ").Append(" ) ");
							findString.Append(" AND ");
						}
						break;
					case 2:
						if(findString.Length > 0)
						{
							findString.Replace("Key", " PortfolioCode ").Insert(0, " ( ").Append(" ) ");
							findString.Append(" AND ");
						}
						break;
				}
		
		
				// Dates are compared as yyyy-MM-dd strings, which order the same as the dates.
				// Model and Manual snapshots are always admitted. GROUP BY PortfolioCode keeps one
				// row per account, and the row count is capped by SqlSelectLimit.
				sql = "Select Distinct DateOfSnapShot, GroupName,SubGroupName,PortfolioCode from MembershipOfPotfolio Where ( " 
					+ findString.ToString() + " (  DateOfSnapShot <= '" + DateTime.Today.ToString("yyyy-MM-dd") + "'" + "  OR " +
					" DateOfSnapShot = 'Model' OR DateOfSnapShot = 'Manual' " + "))" + filter + " GROUP BY PortfolioCode " + " LIMIT " +  Settings.Default.SqlSelectLimit.ToString() + " ";

				// The shown code only checks the returned table for null and for having columns
				// before reading it.
				accounts = CommonFunctions.mainPortLib.dataManager.GetElements(dataType, sql, ds.Tables["MembershipOfPotfolio"]);

				if (accounts != null && accounts.Columns.Count > 0)
				{
					// The row count is set before the paste so the pasted block fits.
					this.fpSpreadAccountsAsBenchmarks.Sheets[0].RowCount = accounts.Rows.Count;

					// The sort uses direction, which was reset to " ASC " above, so fresh results
					// always appear in ascending PortfolioCode order.
					DataRow[] rows;
					rows = accounts.Select("", "PortfolioCode " + direction);

					count = 0;
					for (; count < rows.Length; count++ ) 
					{
						// Five tab-separated fields per line, the first left empty, fill the five
						// grid columns in one paste. Each of the four fields must hold a string; a
						// DBNull value throws on the cast.
						sb.AppendFormat("{0}\t{1}\t{2}\t{3}\t{4}\r\n", "", (string)rows[count]["GroupName"],
							(string)rows[count]["SubGroupName"],
							(string)rows[count]["PortfolioCode"],
							(string)rows[count]["DateOfSnapShot"]);
					}
				}
				// With no query rows, nothing is pasted and the grid stays at zero rows before the
				// navigation rows are appended.
				if(sb.Length > 0)
					fpSpreadAccountsAsBenchmarks.Sheets[0].SetClipValue(0,-1,this.fpSpreadAccountsAsBenchmarks.Sheets[0].RowCount,5,sb.ToString());

				// Navigation benchmark rows come from the active report pad. Without a pad,
				// control, or navigation, the method returns here with only the query rows shown.
				ReportPadForm currentRepPad = CommonFunctions.mainWind.GetActiveReportPad();
				if (currentRepPad == null || currentRepPad.portfoliosNavigationControl == null || currentRepPad.portfoliosNavigationControl.portNavigation == null)
				{
					// Returning inside the try still runs the finally block, but the row
					// colouring, the sort indicator and the "No matches found." label below are
					// skipped.
					return;
				}
				GroupNavigationItem gni = null;
				SubGroupNavigationItem sni = null;
				PortfolioNavigationItem pni = null;
				string name2 = null;
				string name3 = null;
				string name4 = null;
				string name5 = null;
				string name6 = null;
				// Rows from every navigation group named BENCHMARKS (case-insensitive) are
				// appended after the query rows and are not narrowed by the search text. Column 2
				// gets the portfolio code and column 3 the benchmark code.
				for ( int i = 0; i < currentRepPad.portfoliosNavigationControl.portNavigation.Items.Count; i ++ )
				{
					gni = currentRepPad.portfoliosNavigationControl.portNavigation.Items[i];
					if (string.Compare(gni.nameOfGroup, "BENCHMARKS", true) == 0)
					{
						for ( int u = 0; u < gni.Items.Count; u ++ )
						{
							// The child items are cast directly; an item of another type throws
							// InvalidCastException, and the finally block still runs.
							sni = (SubGroupNavigationItem)gni.Items[u];
							for ( int j = 0; j < sni.Items.Count; j ++ )
							{
								pni = (PortfolioNavigationItem)sni.Items[j];
								name2 = pni.nameOfGroup;
								name3 = pni.nameOfSubGroup;
								name4 = pni.portfolioCode;
								name5 = pni.DateOfSnapShot;
								name6 = pni.benchMarkCode;
								// Navigation rows are appended one at a time after the pasted
								// query rows, so they always sit at the bottom of the grid.
								this.fpSpreadAccountsAsBenchmarks.Sheets[0].RowCount++;
								int rowIndex = this.fpSpreadAccountsAsBenchmarks.Sheets[0].RowCount - 1;
								// Benchmark index rows carry "INDEXES  " with two trailing spaces
								// in the manager column. Every other check looks for "INDEXES "
								// with one space, so both forms match.
								this.fpSpreadAccountsAsBenchmarks.Sheets[0].Cells[rowIndex, 1].Value = "INDEXES  ";
								this.fpSpreadAccountsAsBenchmarks.Sheets[0].Cells[rowIndex, 2].Value = name4;
								this.fpSpreadAccountsAsBenchmarks.Sheets[0].Cells[rowIndex, 3].Value = name6;
								this.fpSpreadAccountsAsBenchmarks.Sheets[0].Cells[rowIndex, 4].Value = name5;
							}
						}
					}
				}

				// Every column is made visible here, which overrides the per-mode visibility
				// InitSearch set.
				for (count = 0;	count < this.fpSpreadAccountsAsBenchmarks.Sheets[0].Columns.Count; count++ ) 
				{
					this.fpSpreadAccountsAsBenchmarks.Sheets[0].Columns[count].Visible = true;
				}
				// The indicator matches the ascending PortfolioCode order used to build the rows.
				this.fpSpreadAccountsAsBenchmarks.Sheets[0].Columns[3].SortIndicator = FarPoint.Win.Spread.Model.SortIndicator.Ascending;

				if(this.fpSpreadAccountsAsBenchmarks.Sheets[0].RowCount > 0)
				{
					// Rows alternate AliceBlue and (224, 233, 243), starting with AliceBlue on row
					// 0. Sort and FinalliseList use the same pattern.
					Color color = Color.AliceBlue;
					Color backColor = Color.AliceBlue;
					Color otherColor = Color.FromArgb(224, 233, 243);
					for ( count = 0; count < this.fpSpreadAccountsAsBenchmarks.Sheets[0].RowCount; count ++ )
					{
						this.fpSpreadAccountsAsBenchmarks.Sheets[0].Rows[count].BackColor = color;
						this.fpSpreadAccountsAsBenchmarks.Sheets[0].Rows[count].ForeColor = Color.Black;
						// Color is a struct, so this compares values. The flag flips on each row,
						// giving even rows AliceBlue and odd rows (224, 233, 243).
						if (object.Equals(color, backColor))
						{
							color = otherColor;
						}
						else
						{
							color = backColor;
						}
					}
				}
			}
			finally
			{
				this.fpSpreadAccountsAsBenchmarks.ResumeLayout(true);
				// SingleSelect makes a click select one whole row, which the add and double-click
				// handlers read through GetSelections.
				this.fpSpreadAccountsAsBenchmarks.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;

				// A fresh selection model selects row 0 across all columns, even when the grid is
				// empty.
				DefaultSheetSelectionModel sm1 = new DefaultSheetSelectionModel();
				fpSpreadAccountsAsBenchmarks.ActiveSheet.Models.Selection = sm1;
				sm1.AddSelection(0, 1, 1, fpSpreadAccountsAsBenchmarks.ActiveSheet.ColumnCount);

				// Gives the result grid focus; handlers that want the search box focused call
				// Focus after FindIt returns.
				this.fpSpreadAccountsAsBenchmarks.Select();
				this.Cursor = Cursors.Default;
			}
			// This runs after the finally block, so the "No matches found." label appears only
			// when no exception was raised and there was no early return.
			if(this.fpSpreadAccountsAsBenchmarks.Sheets[0].RowCount == 0)
			{
				this.labelNoFounds.BringToFront();		
			}
		}

		/// <summary>
		/// Each text change reruns the full query.
		/// </summary>
		private void textBoxSearch_TextChanged(object sender, EventArgs e)
		{
			// Enabling Find here is what first turns the button on, because the designer leaves it
			// disabled.
			this.buttonFind.Enabled = true;
			this.labelNoFounds.SendToBack();
			
			if(this.buttonFind.Enabled)
			{
				// FindIt ends by focusing the grid, so focus goes back to the search box to let
				// typing continue.
				this.FindIt();
				this.textBoxSearch.Focus();
			} 
			else 
			{
				this.InitSearch();
			}
		}

		/// <summary>
		/// Keeps letters, digits, '-' and whitespace. Leading spaces are dropped and runs of spaces
		/// collapse to one; other whitespace such as tabs is kept as is. "  a''b  -c" gives "ab
		/// -c".
		/// </summary>
		public string ClearSearchInput(string input)
		{
			StringBuilder sb = new StringBuilder();
			for ( int i = 0; i < input.Length; i ++ )
			{
				if(Char.IsWhiteSpace(input[i])||Char.IsLetter(input[i])|| Char.IsDigit(input[i]) || input[i] == '-')
				{
					// Tabs and other non-space whitespace are appended directly, so only the plain
					// space is collapsed.
					if (input[i] != ' ')
					{
						sb.Append(input[i]);
					}
					else if (input[i] == ' ' && sb.Length > 0)
					{
						// A space is appended only after some content and never after another
						// space. Two spaces in "a  b" give "a b".
						if (sb[sb.Length - 1] != ' ')
						{
							sb.Append(input[i]);
						}
					}
				}
			}
			return sb.ToString();
		}
		#endregion

		#region Sort
		/// <summary>
		/// Sets all five result columns to no indicator. InitSearch and FindIt call it before new
		/// rows appear, and FindIt then marks the Account column ascending.
		/// </summary>
		private void ClearSortIndicators()
		{
			int count;

			for ( count = 0; count < this.fpSpreadAccountsAsBenchmarks.Sheets[0].Columns.Count; count ++ )
			{
				this.fpSpreadAccountsAsBenchmarks.Sheets[0].Columns[count].SortIndicator = FarPoint.Win.Spread.Model.SortIndicator.None;
			}
		}

		/// <summary>
		/// A header click cycles the clicked column None → Ascending → Descending → Ascending and
		/// clears the others. The loop starts at 1, so a click on column 0 clears the other
		/// indicators without sorting.
		/// </summary>
		private void fpSpreadAccountsAsBenchmarks_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
		{
			// Only column-header clicks sort; clicks on data cells or the row header are ignored
			// here.
			if (e.ColumnHeader && !e.RowHeader)
			{
				int col = e.Column;
				int row = e.Row;
				for ( int count = 1;	count < this.fpSpreadAccountsAsBenchmarks.Sheets[0].Columns.Count; count++ ) 
				{
					if (count != col)
					{
						this.fpSpreadAccountsAsBenchmarks.Sheets[0].Columns[count].SortIndicator = FarPoint.Win.Spread.Model.SortIndicator.None;
					}
					else
					{
						// Sort reads direction, so direction must be set before Sort is called in
						// each branch.
						if (this.fpSpreadAccountsAsBenchmarks.Sheets[0].Columns[col].SortIndicator == FarPoint.Win.Spread.Model.SortIndicator.None)
						{
							this.fpSpreadAccountsAsBenchmarks.Sheets[0].Columns[col].SortIndicator = FarPoint.Win.Spread.Model.SortIndicator.Ascending;
							direction = " ASC ";
						}
						else if (this.fpSpreadAccountsAsBenchmarks.Sheets[0].Columns[col].SortIndicator == FarPoint.Win.Spread.Model.SortIndicator.Ascending)
						{
							this.fpSpreadAccountsAsBenchmarks.Sheets[0].Columns[col].SortIndicator = FarPoint.Win.Spread.Model.SortIndicator.Descending;
							direction = " DESC ";
						}
						else
						{
							direction = " ASC ";
							this.fpSpreadAccountsAsBenchmarks.Sheets[0].Columns[col].SortIndicator = FarPoint.Win.Spread.Model.SortIndicator.Ascending;
						}
						// Sort runs only for the clicked column. The loop then carries on and
						// clears the indicators of any columns to its right.
						Sort(col);
					}
				}
			}
		}
		/// <summary>
		/// Re-pastes the result grid in the chosen order. In mode 2, columns 1–3 sort by their own
		/// field and any other column sorts by DateOfSnapShot as a string. The row count is reset
		/// to the accounts table, so rows appended from navigation are not kept.
		/// </summary>
		private void Sort(int col)
		{
			try
			{
				StringBuilder sb = new StringBuilder();
				int count = 0;

				// Each mode re-pastes from the table the search kept, and sets column visibility
				// to match the mode.
				switch (comboBoxTypeOfSearch.SelectedIndex)
				{
					case 0:
						if (this.gr != null)
						{
							DataRow[] rows;
							rows = this.gr.Select("", " GroupName " + direction);

							for ( count = 0; count < rows.Length; count++ ) 
							{
								sb.AppendFormat("{0}\t{1}\t{2}\t{3}\t{4}\r\n", "", (string)rows[count]["GroupName"],
									"", "", "");
							}
						}
						this.fpSpreadAccountsAsBenchmarks.Sheets[0].Columns[0].Visible = true;
						this.fpSpreadAccountsAsBenchmarks.Sheets[0].Columns[1].Visible = true;
						this.fpSpreadAccountsAsBenchmarks.Sheets[0].Columns[2].Visible = false;
						this.fpSpreadAccountsAsBenchmarks.Sheets[0].Columns[3].Visible = false;
						this.fpSpreadAccountsAsBenchmarks.Sheets[0].Columns[4].Visible = false;
						break;
					case 1:
						if (this.sbGr != null)
						{
							// The row count is reset to the stored table's count before pasting,
							// so the grid holds exactly those rows.
							this.fpSpreadAccountsAsBenchmarks.Sheets[0].RowCount = this.sbGr.Rows.Count;

							DataRow[] rows = null;
							if (col == 2)
							{
								rows = this.sbGr.Select("", "SubGroupName " + direction);
							}
							else
							{
								rows = this.sbGr.Select("", "GroupName " + direction);

							}
							for ( count = 0; count < rows.Length; count ++ )
							{
								sb.AppendFormat("{0}\t{1}\t{2}\t{3}\t{4}\r\n", "", (string)rows[count]["GroupName"],
									(string)rows[count]["SubGroupName"],
									"", "");
							}
						}

						this.fpSpreadAccountsAsBenchmarks.Sheets[0].Columns[0].Visible = true;
						this.fpSpreadAccountsAsBenchmarks.Sheets[0].Columns[1].Visible = true;
						this.fpSpreadAccountsAsBenchmarks.Sheets[0].Columns[2].Visible = true;
						this.fpSpreadAccountsAsBenchmarks.Sheets[0].Columns[3].Visible = false;
						this.fpSpreadAccountsAsBenchmarks.Sheets[0].Columns[4].Visible = false;
						break;
					case 2:
						if (this.accounts != null)
						{
							this.fpSpreadAccountsAsBenchmarks.Sheets[0].RowCount = this.accounts.Rows.Count;

							DataRow[] rows = null;
							// Only column 4 reaches the final else in practice, because the click
							// handler never passes column 0. Clicking As Of therefore orders by
							// DateOfSnapShot.
							if (col == 1)
							{
								rows = this.accounts.Select("", "GroupName " + direction);
							}
							else if (col == 2)
							{
								rows = this.accounts.Select("", "SubGroupName " + direction);
							}
							else if (col == 3)
							{
								rows = this.accounts.Select("", "PortfolioCode " + direction);
							}
							else
							{
								rows = this.accounts.Select("", "DateOfSnapShot " + direction);
							}
							
							for ( count = 0; count < rows.Length; count ++ )
							{
								sb.AppendFormat("{0}\t{1}\t{2}\t{3}\t{4}\r\n", "", (string)rows[count]["GroupName"],
									(string)rows[count]["SubGroupName"],
									(string)rows[count]["PortfolioCode"],
									(string)rows[count]["DateOfSnapShot"]);
							}
						}
						for ( count = 0; count < this.fpSpreadAccountsAsBenchmarks.Sheets[0].Columns.Count; count ++ )
						{
							this.fpSpreadAccountsAsBenchmarks.Sheets[0].Columns[count].Visible = true;
						}
						break;
				}
				// An empty builder, when no stored table exists for the mode, leaves the grid as
				// it was and skips recolouring.
				if(sb.Length > 0)
				{
					fpSpreadAccountsAsBenchmarks.Sheets[0].SetClipValue(0,-1,this.fpSpreadAccountsAsBenchmarks.Sheets[0].RowCount,5, sb.ToString());

					Color color = Color.AliceBlue;
					Color backColor = Color.AliceBlue;
					Color otherColor = Color.FromArgb(224, 233, 243);
					for ( count = 0; count < this.fpSpreadAccountsAsBenchmarks.Sheets[0].RowCount; count ++ )
					{
						this.fpSpreadAccountsAsBenchmarks.Sheets[0].Rows[count].BackColor = color;
						this.fpSpreadAccountsAsBenchmarks.Sheets[0].Rows[count].ForeColor = Color.Black;
						if (object.Equals(color, backColor))
						{
							color = otherColor;
						}
						else
						{
							color = backColor;
						}
					}
				}
			}
			finally
			{
				this.fpSpreadAccountsAsBenchmarks.ResumeLayout(true);
				this.fpSpreadAccountsAsBenchmarks.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;

				// After every sort, the selection goes back to row 0, as it does after FindIt.
				DefaultSheetSelectionModel sm1 = new DefaultSheetSelectionModel();
				fpSpreadAccountsAsBenchmarks.ActiveSheet.Models.Selection = sm1;
				sm1.AddSelection(0, 1, 1, fpSpreadAccountsAsBenchmarks.ActiveSheet.ColumnCount);

				this.fpSpreadAccountsAsBenchmarks.Select();
			}
		}

		#endregion

		#region Toolbar
		/// <summary>
		/// Columns 1, 3, 5 and 7 hold the values; the even columns are spacers. Entries are built
		/// in display order, so the first row stays the main benchmark. An entry looks like
		/// "MgrA;ClientB;ACC1;Model".
		/// </summary>
		private void toolStripButtonSet_Click(object sender, EventArgs e) 
		{
			// Clearing first means pressing Set replaces any earlier result instead of appending
			// to it.
			this.benchMarksList.Clear();

			string fGroup = null;
			string fSubGroup = null;
			string fPortfolio = null;
			string fDate = null;

			string fMembershipConstraints = null;

			for (int row = 0; row < this.fpSpreadList.Sheets[0].RowCount; row++)
			{
				// A cell with no value casts to null, and null concatenates as an empty string. A
				// row with an empty client gives "MgrA;;ACC1;Model".
				fGroup = (string)fpSpreadList.Sheets[0].Cells[row, 1].Value;
				fSubGroup = (string)fpSpreadList.Sheets[0].Cells[row, 3].Value;
				fPortfolio = (string)fpSpreadList.Sheets[0].Cells[row, 5].Value;
				fDate = (string)fpSpreadList.Sheets[0].Cells[row, 7].Value;


				fMembershipConstraints = fGroup + ";" + fSubGroup + ";" + fPortfolio + ";" + fDate;



				this.benchMarksList.Add(fMembershipConstraints);
			}

			// DialogResult is assigned before Close, so a caller of ShowDialog receives OK with
			// benchMarksList filled.
			this.DialogResult = DialogResult.OK;
			Close();
		}
		/// <summary>
		/// The list is cleared so a caller sees no benchmarks after Cancel.
		/// </summary>
		private void toolStripButtonClose_Click(object sender, EventArgs e) 
		{
			// DialogResult.Cancel marks the dialog as dismissed without a choice.
			this.benchMarksList.Clear();
			this.DialogResult = DialogResult.Cancel;
			Close();
		}
		#endregion

		private void AccountsAsBenchmarks_Shown(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Activated fires each time the form regains focus. This flag makes the first search and
		/// the restore happen once.
		/// </summary>
		private bool firstActivated = false;

		private void AccountsAsBenchmarks_Activated(object sender, EventArgs e)
		{
			if (!this.firstActivated)
			{
				try
				{
					// Refresh paints the form before the slow search, so the dialog does not
					// appear blank while the wait cursor shows.
					this.Refresh();
					this.Cursor = Cursors.WaitCursor;
					// The flag is set before the work. If FindIt throws, later activations still
					// skip the search and the restore.
					this.firstActivated = true;
					this.FindIt();
					// The restore runs after the search, so the result grid is already filled when
					// the saved list appears.
					this.TryRestoreLastBenchMarks();
					this.textBoxSearch.Focus();
				}
				finally
				{
					this.Cursor = Cursors.Default;
					// The main library's cursor is also reset, in case it was left as a wait
					// cursor before this form opened.
					CommonFunctions.mainPortLib.Cursor = Cursors.Default;
				}
			}
		}

		/// <summary>
		/// Restores up to five saved entries, in slot order, only when BenchmarkNameLastSession is
		/// non-empty. They are not checked against the five-row limit or the index-first rule.
		/// </summary>
		private void TryRestoreLastBenchMarks()
		{
			try
			{
				// This SuspendLayout is paired with the ResumeLayout inside FinalliseList, which
				// always runs from the finally block.
				this.fpSpreadList.SuspendLayout();
				// This setting only gates the restore; its value is not used otherwise. When it is
				// empty, no saved slots are read.
				string benchAccountNameFirst = Settings.Default.BenchmarkNameLastSession;
				if (benchAccountNameFirst.Length > 0)
				{
					string accName = Settings.Default.BenchmarkPortfolioLastSession;
					// Slots are restored in order, so the first saved entry becomes list row 0,
					// the main benchmark.
					this.TryRestoreRow(accName);
					accName = Settings.Default.BenchmarkPortfolioLastSession1;
					this.TryRestoreRow(accName);
					accName = Settings.Default.BenchmarkPortfolioLastSession2;
					this.TryRestoreRow(accName);
					accName = Settings.Default.BenchmarkPortfolioLastSession3;
					this.TryRestoreRow(accName);
					accName = Settings.Default.BenchmarkPortfolioLastSession4;
					this.TryRestoreRow(accName);
				}
			}
			finally
			{
				// FinalliseList ends the SuspendLayout above and selects row 0 even when nothing
				// was restored.
				this.FinalliseList(0);
			}
		}

		private void TryRestoreRow(string accName)
		{
			string group = null;
			string subGroup = null;
			string portfolio = null;
			string date = null;

			string currentListRowG = null;
			string currentListRowS = null;
			string currentListRowP = null;
			string currentListRowD = null;
			string[] parts = null;

			// Entries with fewer than four parts, including an empty string, are ignored. Parts
			// after the fourth are dropped. "A;B;C" is skipped, and "A;B;C;D;E" restores A, B, C
			// and D.
			parts = accName.Split(new char[]{';'});
			if(parts.Length < 4)
				return;

			group = parts[0];                                   // group
			subGroup = parts[1];                                 // subgroup
			portfolio = parts[2];                               // account
			date = parts[3];                                // snapshotdate

			bool found = false;
			// The key is rebuilt from the first four parts only, so extra parts never affect the
			// duplicate check.
			string rowFind = (group + ";" + subGroup + ";" + portfolio + ";" + date);
			for (int row = 0; row < this.fpSpreadList.Sheets[0].RowCount; row++)
			{
				currentListRowG = (string)fpSpreadList.Sheets[0].Cells[row, 1].Value;
				currentListRowS = (string)fpSpreadList.Sheets[0].Cells[row, 3].Value;
				currentListRowP = (string)fpSpreadList.Sheets[0].Cells[row, 5].Value;
				currentListRowD = (string)fpSpreadList.Sheets[0].Cells[row, 7].Value;

				string currentListRow = currentListRowG + ";" + currentListRowS + ";" + currentListRowP + ";" + currentListRowD;

				// The duplicate check compares the whole key ignoring case. The same rule applies
				// when adding from the grid.
				if(string.Compare(rowFind, currentListRow, true) == 0)
				{
					found = true;
					break;
				}
			}
			if (!found)
			{
				// Restored rows are always appended at the end. Unlike adding from the grid, an
				// index is not moved to the top.
				this.fpSpreadList.Sheets[0].RowCount++;
				int rowIndex = this.fpSpreadList.Sheets[0].RowCount - 1;
				this.fpSpreadList.Sheets[0].Cells[rowIndex, 1].Value = group;
				// The even columns get three-space spacers, as they do in
				// addCurrentToNewListButton_Click.
				this.fpSpreadList.Sheets[0].Cells[rowIndex, 2].Value = "   ";
				this.fpSpreadList.Sheets[0].Cells[rowIndex, 3].Value = subGroup;
				this.fpSpreadList.Sheets[0].Cells[rowIndex, 4].Value = "   ";
				this.fpSpreadList.Sheets[0].Cells[rowIndex, 5].Value = portfolio;
				this.fpSpreadList.Sheets[0].Cells[rowIndex, 6].Value = "   ";
				this.fpSpreadList.Sheets[0].Cells[rowIndex, 7].Value = date;	
			}
		}

		#endregion

		#region EditListButtons
		/// <summary>
		/// Takes the first selected result row and skips it if it is already listed. Outside
		/// attribution and style analysis, an index row replaces any listed index and goes to the
		/// top, and other rows are appended. The five-row limit is enforced only through button
		/// enabling and the double-click check.
		/// </summary>
		private void addCurrentToNewListButton_Click(object sender, EventArgs e)
		{
			string fGroup = null;
			string fSubGroup = null;
			string fPortfolio = null;
			string fDate = null;
			StringBuilder sb = new StringBuilder();

			try
			{
				this.fpSpreadList.SuspendLayout();

				// The result grid allows one selection range, and cr[0].Row is the selected row.
				// The double-click handler also calls this method with null arguments.
				FarPoint.Win.Spread.Model.CellRange[] cr = this.fpSpreadAccountsAsBenchmarks.ActiveSheet.GetSelections();

				if(cr != null && cr.Length > 0)
				{
					// Result columns 1 to 4 map to list columns 1, 3, 5 and 7.
					fGroup = (string)this.fpSpreadAccountsAsBenchmarks.Sheets[0].Cells[cr[0].Row, 1].Value;
					fSubGroup = (string)this.fpSpreadAccountsAsBenchmarks.Sheets[0].Cells[cr[0].Row, 2].Value;
					fPortfolio = (string)this.fpSpreadAccountsAsBenchmarks.Sheets[0].Cells[cr[0].Row, 3].Value;
					fDate = (string)this.fpSpreadAccountsAsBenchmarks.Sheets[0].Cells[cr[0].Row, 4].Value;

					bool found = false;
					string currentListRowG = null;
					string currentListRowS = null;
					string currentListRowP = null;
					string currentListRowD = null;
					string currentListRow = null;
					string rowFind = (fGroup + ";" + fSubGroup + ";" + fPortfolio + ";" + fDate);
					for (int row = 0; row < this.fpSpreadList.Sheets[0].RowCount; row++)
					{
						currentListRowG = (string)fpSpreadList.Sheets[0].Cells[row, 1].Value;
						currentListRowS = (string)fpSpreadList.Sheets[0].Cells[row, 3].Value;
						currentListRowP = (string)fpSpreadList.Sheets[0].Cells[row, 5].Value;
						currentListRowD = (string)fpSpreadList.Sheets[0].Cells[row, 7].Value;

						currentListRow = currentListRowG + ";" + currentListRowS + ";" + currentListRowP + ";" + currentListRowD;

						if(string.Compare(rowFind, currentListRow, true) == 0)
						{
							found = true;
							break;
						}
					}
					if (!found)
					{
						int rowIndex = -1;
						if (!this.currentReportIsAttribution && !this.currentReportIsStyleAnalisys )
						{
							// The one-space pattern matches the navigation marker "INDEXES  ". Any
							// query row whose manager name contains "INDEXES " is treated as an
							// index too.
							if (fGroup.IndexOf("INDEXES ") != -1)
							{
								// replace index if it presents 
								for (int row = this.fpSpreadList.Sheets[0].RowCount - 1; row >= 0; row--)
								{
									currentListRowG = (string)fpSpreadList.Sheets[0].Cells[row, 1].Value;
									if(currentListRowG.IndexOf("INDEXES ") != -1)
									{
										// Walking from the last row down keeps the indices of rows
										// not yet visited valid after Remove.
										this.fpSpreadList.Sheets[0].Rows.Remove(row, 1);
									}
								}

								// The index is inserted at row 0 so it is always first.
								this.fpSpreadList.Sheets[0].Rows.Add(0, 1);
								rowIndex = 0;
							}
							else
							{
								this.fpSpreadList.Sheets[0].RowCount++;
								rowIndex = this.fpSpreadList.Sheets[0].RowCount - 1;
							}
						}
						else
						{
							// The list is truncated to, or grown to, one row, which is then
							// overwritten.
							this.fpSpreadList.Sheets[0].RowCount = 1;
							rowIndex = 0;
						}
						// The same seven cell writes fill an inserted, appended or overwritten
						// row, so all three cases share one format.
						this.fpSpreadList.Sheets[0].Cells[rowIndex, 1].Value = fGroup;
						this.fpSpreadList.Sheets[0].Cells[rowIndex, 2].Value = "   ";
						this.fpSpreadList.Sheets[0].Cells[rowIndex, 3].Value = fSubGroup;
						this.fpSpreadList.Sheets[0].Cells[rowIndex, 4].Value = "   ";
						this.fpSpreadList.Sheets[0].Cells[rowIndex, 5].Value = fPortfolio;
						this.fpSpreadList.Sheets[0].Cells[rowIndex, 6].Value = "   ";
						this.fpSpreadList.Sheets[0].Cells[rowIndex, 7].Value = fDate;
					}
				}
			}
			finally
			{
				// Afterwards row 0 is selected, not the row just added.
				this.FinalliseList(0);
			}
		}

		/// <summary>
		/// Removes the first selected list row, then recolours the rest and selects row 0 through
		/// FinalliseList.
		/// </summary>
		private void buttonRemoveSelected_Click(object sender, EventArgs e)
		{
			FarPoint.Win.Spread.Model.CellRange[] cr = this.fpSpreadList.ActiveSheet.GetSelections();

			if(cr != null && cr.Length > 0)
			{
				try
				{
					this.fpSpreadList.Sheets[0].Rows[cr[0].Row].Remove();
				}
				finally
				{
					this.FinalliseList(0);
				}
			}
		}

		/// <summary>
		/// Recolours the rows, ends the layout suspension started by the caller, and selects
		/// selectRow as a whole row.
		/// </summary>
		private void FinalliseList(int selectRow)
		{
			Color color = Color.AliceBlue;
			Color backColor = Color.AliceBlue;
			Color otherColor = Color.FromArgb(224, 233, 243);
			for ( int count = 0; count < this.fpSpreadList.Sheets[0].RowCount; count ++ )
			{
				this.fpSpreadList.Sheets[0].Rows[count].BackColor = color;
				this.fpSpreadList.Sheets[0].Rows[count].ForeColor = Color.Black;
				if (object.Equals(color, backColor))
				{
					color = otherColor;
				}
				else
				{
					color = backColor;
				}
			}


			this.fpSpreadList.ResumeLayout(true);
			this.fpSpreadList.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;

			DefaultSheetSelectionModel sm1 = new DefaultSheetSelectionModel();
			fpSpreadList.ActiveSheet.Models.Selection = sm1;
			// A fresh selection model replaces the old one, so any earlier list selection is
			// dropped before selectRow is selected.
			sm1.AddSelection(selectRow, 1, 1, fpSpreadList.ActiveSheet.ColumnCount);

			this.Cursor = Cursors.Default;
		}
		/// <summary>
		/// Empties the list in one step, without recolouring or reselecting.
		/// </summary>
		private void buttonClearList_Click(object sender, EventArgs e)
		{
			this.fpSpreadList.Sheets[0].RowCount = 0;
		}

		#endregion

		#region Helpers
		private void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
		{
			CommonFunctions.DrawToolTip(e);
		}

		/// <summary>
		/// Keeps the toolbar and add button in step with the list size whenever the list grid
		/// reports a row change.
		/// </summary>
		private void fpSpreadList_Sheet1_RowChanged(object sender, FarPoint.Win.Spread.SheetViewEventArgs e)
		{
			if(this.fpSpreadList.Sheets[0].RowCount == 0)
			{
				this.toolStripButtonSet.Enabled = false;
			}
			else
			{
				this.toolStripButtonSet.Enabled = true;
			}
			// The add button stays enabled while fewer than five rows are listed; 4 rows enable it
			// and 5 disable it.
			this.addCurrentToNewListButton.Enabled = this.fpSpreadList.Sheets[0].RowCount < 5;
		}

		/// <summary>
		/// Swaps the selected list row with the one above and reselects the moved row. Example:
		/// moving row 3 up puts its values in row 2, and FinalliseList(2) selects row 2.
		/// </summary>
		private void buttonUp_Click(object sender, EventArgs e)
		{
			FarPoint.Win.Spread.Model.CellRange[] cr = this.fpSpreadList.ActiveSheet.GetSelections();

			if(cr != null && cr.Length > 0)
			{
				// Row 0 cannot move up. This return happens before the try block, so the list is
				// not refinalised.
				if (cr[0].Row == 0)
				{
					return;
				}
				int row = cr[0].Row;
				try
				{
					this.fpSpreadList.SuspendLayout();
					string fGroup = null;
					string fSubGroup = null;
					string fPortfolio = null;
					string fDate = null;

					// The selected row's values are read before any cell is overwritten, so the
					// swap needs no temporary row.
					fGroup = (string)fpSpreadList.Sheets[0].Cells[row, 1].Value;
					fSubGroup = (string)fpSpreadList.Sheets[0].Cells[row, 3].Value;
					fPortfolio = (string)fpSpreadList.Sheets[0].Cells[row, 5].Value;
					fDate = (string)fpSpreadList.Sheets[0].Cells[row, 7].Value;



					string pGroup = null;
					string pSubGroup = null;
					string pPortfolio = null;
					string pDate = null;

					pGroup = (string)fpSpreadList.Sheets[0].Cells[row -1, 1].Value;
					pSubGroup = (string)fpSpreadList.Sheets[0].Cells[row -1, 3].Value;
					pPortfolio = (string)fpSpreadList.Sheets[0].Cells[row -1, 5].Value;
					pDate = (string)fpSpreadList.Sheets[0].Cells[row -1, 7].Value;

					// A row never moves above an index row, which keeps the index first.
					if (pGroup.IndexOf("INDEXES ") != -1)
					{
						// Raising row here makes the finally block's FinalliseList(row - 1)
						// reselect the row that stayed put, instead of the index row above it.
						row++;
						return;
					}

					// Only the value columns are swapped; the spacer columns stay in place.
					fpSpreadList.Sheets[0].Cells[row - 1, 1].Value = fGroup;
					fpSpreadList.Sheets[0].Cells[row - 1, 3].Value = fSubGroup;
					fpSpreadList.Sheets[0].Cells[row - 1, 5].Value = fPortfolio;
					fpSpreadList.Sheets[0].Cells[row - 1, 7].Value = fDate;

					fpSpreadList.Sheets[0].Cells[row, 1].Value = pGroup;
					fpSpreadList.Sheets[0].Cells[row, 3].Value = pSubGroup;
					fpSpreadList.Sheets[0].Cells[row, 5].Value = pPortfolio;
					fpSpreadList.Sheets[0].Cells[row, 7].Value = pDate;
				}
				finally
				{
					this.FinalliseList(row - 1);
				}
			}
		}

		/// <summary>
		/// Swaps the selected list row with the one below. Example: moving row 1 down fills row 2
		/// with its values, and FinalliseList(2) selects it.
		/// </summary>
		private void buttonDown_Click(object sender, EventArgs e)
		{
			FarPoint.Win.Spread.Model.CellRange[] cr = this.fpSpreadList.ActiveSheet.GetSelections();

			if(cr != null && cr.Length > 0)
			{
				// The last row cannot move down. This return comes before the try block, so the
				// list is not refinalised.
				if (cr[0].Row == this.fpSpreadList.Sheets[0].RowCount - 1)
				{
					return;
				}
				int row = cr[0].Row;
				try
				{
					this.fpSpreadList.SuspendLayout();
					string fGroup = null;
					string fSubGroup = null;
					string fPortfolio = null;
					string fDate = null;
					fGroup = (string)fpSpreadList.Sheets[0].Cells[row, 1].Value;
					fSubGroup = (string)fpSpreadList.Sheets[0].Cells[row, 3].Value;
					fPortfolio = (string)fpSpreadList.Sheets[0].Cells[row, 5].Value;
					fDate = (string)fpSpreadList.Sheets[0].Cells[row, 7].Value;

					// An index row is never moved down.
					if (fGroup.IndexOf("INDEXES ") != -1)
					{
						// Lowering row here makes the finally block's FinalliseList(row + 1)
						// reselect the index row that stayed put.
						row --;
						return;
					}

					string pGroup = null;
					string pSubGroup = null;
					string pPortfolio = null;
					string pDate = null;
					// This read is safe, because the check above rules out the last row, so row +
					// 1 exists.
					pGroup = (string)fpSpreadList.Sheets[0].Cells[row + 1, 1].Value;
					pSubGroup = (string)fpSpreadList.Sheets[0].Cells[row + 1, 3].Value;
					pPortfolio = (string)fpSpreadList.Sheets[0].Cells[row + 1, 5].Value;
					pDate = (string)fpSpreadList.Sheets[0].Cells[row + 1, 7].Value;

					fpSpreadList.Sheets[0].Cells[row + 1, 1].Value = fGroup;
					fpSpreadList.Sheets[0].Cells[row + 1, 3].Value = fSubGroup;
					fpSpreadList.Sheets[0].Cells[row + 1, 5].Value = fPortfolio;
					fpSpreadList.Sheets[0].Cells[row + 1, 7].Value = fDate;

					fpSpreadList.Sheets[0].Cells[row, 1].Value = pGroup;
					fpSpreadList.Sheets[0].Cells[row, 3].Value = pSubGroup;
					fpSpreadList.Sheets[0].Cells[row, 5].Value = pPortfolio;
					fpSpreadList.Sheets[0].Cells[row, 7].Value = pDate;
				}
				finally
				{
					this.FinalliseList(row + 1);
				}
			}
		}
		#endregion

		#region GetAccountContextAndInformation
		/// <summary>
		/// Builds one XML string with an account's membership, information and filtered holdings
		/// for the resolved snapshot date. Returns null when either the information row or the
		/// membership row is missing.
		/// </summary>
		public string GetAccountContextAndInformation(string dataType, DataSet activeDataSetIn, string mainDateOfSnapShot,
			string currentGroupName, string currentSubGroupName, string currentAccountCode)
		{
			PortfoliosDatabaseManager dbm = CommonFunctions.mainPortLib.dataManager;

			DataTable table = null;
			DataSet dataSet = null;
			// "U" and "S" both use the passed data set. Any other type leaves dataSet null, and
			// null is what GetPortfolioContext receives.
			switch (dataType)
			{
				case "U":
					dataSet = activeDataSetIn;
					break;
				case "S":
					dataSet = activeDataSetIn;
					break;
			}

			// Manual and Model snapshot dates are used as given. "Current" (any case) resolves to
			// the account's most recent date, and any other date resolves to the closest one. A
			// null lookup keeps the date as passed.
			string currentDateOfSnapShot = mainDateOfSnapShot;
			if (!CommonFunctions.ThisIsManualModelSnapShotDate(currentDateOfSnapShot))
			{
				if(string.Compare(currentDateOfSnapShot,"Current",true) == 0)
				{
					string mostRecentDate = dbm.GetPortfolioMostRecentDate(dataType, currentAccountCode);
					if(mostRecentDate != null)
						currentDateOfSnapShot = mostRecentDate;
				}
				else
				{
					string closestDate = dbm.GetPortfolioMostCloseDate(dataType, currentDateOfSnapShot, currentAccountCode);
					if(closestDate != null)
						currentDateOfSnapShot = closestDate;
				}
			}

			table = dbm.GetPortfolioContext(dataSet, dataType, currentDateOfSnapShot, currentAccountCode);

			// The four exclusion settings are read once, before the loop, and apply to every
			// holding row.
			bool excLuD_ETF_CEF =  Settings.Default.ExcludeETF_CEF;
			bool excLu_MF    =  Settings.Default.ExcludeMF;
			bool excLuCashTickers =  Settings.Default.ExcludeCashTickers;
			bool excLuCustomTicker =  Settings.Default.ExcludeCustomTickers;
			// Select() returns an array snapshot. Walking it from the end means a row deleted
			// inside the loop does not disturb rows not yet visited.
			DataRow[] rows = table.Select();
			string tickerType, secName;
			for ( int row = rows.Length - 1; row >= 0; row-- )
			{
				// The type is read again after the custom-ticker correction, so the Cash adjustment
				// and all exclusion tests below use the corrected type.
				tickerType = (rows[row]["TickerType"] is DBNull) ? string.Empty : (string)rows[row]["TickerType"];
				#region CorrectCustomType	
				// Deleted or detached rows cannot be read, so the custom-type correction is
				// skipped for them.
				if (rows[row].RowState != DataRowState.Deleted && rows[row].RowState != DataRowState.Detached)
				{
					// A correction is tried when the type is Custom or empty, or when the ticker
					// is CASH in any case.
					if( tickerType == "Custom" || tickerType == string.Empty || (string.Compare((string)rows[row]["Ticker"], "CASH", true) == 0 )) 
					{
						// Ticker is saved first so it can be put back when the corrected type
						// comes out as Cash.
						string oldName = (string)rows[row]["Ticker"];
						string oldType = tickerType;

						// for old data type
						rows[row]["TickerType"] = PortfoliosDatabaseManager.TryCorrectOldCustomTicker(rows, row, oldType, CommonFunctions.mainPortLib.dataTableMF, 
							CommonFunctions.mainPortLib.dataTableETF, CommonFunctions.mainPortLib.dataTableFull, CommonFunctions.mainPortLib.dataTableCash, null);
						tickerType = (string)rows[row]["TickerType"];
						if ((string)rows[row]["TickerType"] == "Cash")
						{
							rows[row]["Ticker"] = oldName;
						}
					}
				}
				#endregion

				if (tickerType == "Cash" )
				{
					// Missing numeric values count as 0, so a cash row with a null Shares never
					// matches the one-share case.
					double costBPs = (rows[row]["CostBasisPerShare"] is DBNull) ? 0 : (double)rows[row]["CostBasisPerShare"];
					double costBT = (rows[row]["CostBasisTotal"] is DBNull) ? 0 : (double)rows[row]["CostBasisTotal"];
					double shares  = (rows[row]["Shares"] is DBNull) ? 0 : (double)rows[row]["Shares"];
					// A cash holding stored as one share with a cost above 1 is turned into a
					// share count at cost 1. For example, Shares 1 with CostBasisPerShare 2500
					// becomes Shares 2500, CostBasisPerShare 1 and CostBasisTotal 2500. If the
					// per-share cost is 1 and the total is 800, the total is used, giving 800
					// shares.
					if (shares == 1)
					{
						if (costBPs > 1 || costBT > 1)
						{
							if (Math.Abs(costBPs) > 1)
							{
								shares = costBPs;
							}
							else
							{
								shares = costBT;
							}
							costBPs = 1;
							rows[row]["Shares"] = shares;
							rows[row]["CostBasisPerShare"] = costBPs;
							rows[row]["CostBasisTotal"] = shares;
						}
					}
				}
				// A blank security name is looked up from the ticker tables by
				// GetTickerInformation, and whatever name it returns is written back, even an
				// empty one.
				if (rows[row]["SecurityName"] is DBNull || ((string)rows[row]["SecurityName"]).Length == 0) 
				{
					DataRow foundRow = null;
					secName = string.Empty;
					string ticker = (string)rows[row]["Ticker"];
					string tickerOrig = (string)rows[row]["Ticker"];
					CommonFunctions.TypeOfPortfoliosTicker type = CommonFunctions.GetTickerInformation(ref ticker,
						ref foundRow, tickerOrig, ref secName, CommonFunctions.mainPortLib.dataTableMF, CommonFunctions.mainPortLib.dataTableETF,
						CommonFunctions.mainPortLib.dataTableFull, CommonFunctions.mainPortLib.dataTableCash);
					rows[row]["SecurityName"] = secName;
				}
				if (Settings.Default.ExcludeTickerAndRun && (CommonFunctions.excludeTickerList.Count > 0) )
				{
					string ticker = (string)rows[row]["Ticker"];
					if (CommonFunctions.excludeTickerList.Contains(ticker))
					{
						rows[row].Delete();
						// continue skips the type exclusions for a row that is already deleted.
						continue;
					}
				}

				// The else-if chain deletes a row at most once, checking in order MF, ETF, Custom
				// and Cash.
				if (excLu_MF && tickerType == "MF" )
				{
					rows[row].Delete();
				}
				else if (excLuD_ETF_CEF && tickerType == "ETF" )
				{
					rows[row].Delete();
				}
				else if ( excLuCustomTicker && tickerType == "Custom" )
				{
					rows[row].Delete();
				}
				else if (excLuCashTickers && tickerType == "Cash" )
				{
					rows[row].Delete();
				}

			}
			// AcceptChanges removes the rows marked deleted above, so excluded holdings do not
			// reach the XML.
			table.AcceptChanges();
			// Both rows are fetched for the resolved date, so they match the holdings snapshot
			// above.
			DataRow accountInformation = dbm.GetPortfolioInfo(dataType, currentDateOfSnapShot, currentAccountCode);
			DataRow memberShipOfPortfolio = dbm.GetPortfolioMemberShip(dataType, currentDateOfSnapShot, currentAccountCode);

			if (accountInformation != null && memberShipOfPortfolio != null)
			{

				MemoryStream m = new MemoryStream();
				table.WriteXml(m);
				// WriteXml leaves the stream at its end, so Position is reset to 0 before reading
				// it back.
				m.Position = 0;
				string accountContext = null;
				using (StreamReader reader = new StreamReader(m))
				{
					accountContext = reader.ReadToEnd();
				}

				// The table name becomes the row element name in the XML. Clone copies the schema,
				// so table2 keeps it.
				accountInformation.Table.TableName = "PortfoliosInformation";
				DataTable table2 = accountInformation.Table.Clone();
				DataRow row2 = table2.NewRow();
				// The row is copied into a cloned table, so blanking PortfolioType affects only
				// the exported copy.
				row2.ItemArray = (object[])accountInformation.ItemArray.Clone();
				row2["PortfolioType"] = string.Empty;

				table2.Rows.Add(row2);


				MemoryStream m2 = new MemoryStream();
				table2.WriteXml(m2);
				string accountInformationStr = null;
				m2.Position = 0;
				using (StreamReader reader2 = new StreamReader(m2))
				{
					accountInformationStr = reader2.ReadToEnd();
				}


				// Renaming changes the source row's own table, just as the information table was
				// renamed above.
				memberShipOfPortfolio.Table.TableName = "MembershipOfPotfolio";
				DataTable table3 = memberShipOfPortfolio.Table.Clone();
				DataRow row3 = table3.NewRow();
				// The item array is cloned and the row added to a cloned table, so the membership
				// export leaves the source table unchanged.
				row3.ItemArray = (object[])memberShipOfPortfolio.ItemArray.Clone();

				table3.Rows.Add(row3);


				MemoryStream m3 = new MemoryStream();
				table3.WriteXml(m3);
				string memberShipProfStr = null;
				m3.Position = 0;
				using (StreamReader reader3 = new StreamReader(m3))
				{
					memberShipProfStr = reader3.ReadToEnd();
				}

				StringBuilder builder = new StringBuilder();
				// WriteXml wraps each standalone table in DocumentElement. Stripping that wrapper
				// leaves the membership row, the account information row and the holdings (inside
				// AccountContext) directly under one root, in that order. In the account
				// information only, "&amp;" becomes "and".
				builder.Append("<CompaundBenchmarkInformation>");
				builder.Append(memberShipProfStr.Replace("<DocumentElement>","").Replace("</DocumentElement>",""));
				builder.Append(accountInformationStr.Replace("<DocumentElement>","").Replace("</DocumentElement>","").Replace("&amp;", "and"));
				builder.Append("<AccountContext>");
				builder.Append(accountContext.Replace("<DocumentElement>","").Replace("</DocumentElement>",""));
				builder.Append("</AccountContext>\r");
				builder.Append("</CompaundBenchmarkInformation>");

				return builder.ToString();
			}
			// Reached when either row is missing. The holdings may already have been corrected and
			// filtered by then.
			return null;
		}
		#endregion

		private void AccountsAsBenchmarks_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Adds the double-clicked row when the list has room or when the row is an index.
		/// </summary>
		private void fpSpreadAccountsAsBenchmarks_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
		{
			FarPoint.Win.Spread.Model.CellRange[] cr = this.fpSpreadAccountsAsBenchmarks.ActiveSheet.GetSelections();

			if(cr != null && cr.Length > 0)
			{
				string name4 = (string)this.fpSpreadAccountsAsBenchmarks.Sheets[0].Cells[cr[0].Row, 1].Value;
				// An index row may be added even when five rows are listed, because it replaces
				// any index already in the list.
				if (name4.IndexOf("INDEXES ") != -1  || this.fpSpreadList.Sheets[0].RowCount < 5)
				{
					// The add handler ignores its arguments, so null sender and null event args
					// are enough.
					this.addCurrentToNewListButton_Click(null, null);
				}
			}
		}

		/// <summary>
		/// Keeps the add button in step with the five-row limit as the selected result row changes.
		/// </summary>
		private void fpSpreadAccountsAsBenchmarks_SelectionChanged(object sender, FarPoint.Win.Spread.SelectionChangedEventArgs e)
		{
			FarPoint.Win.Spread.Model.CellRange[] cr = this.fpSpreadAccountsAsBenchmarks.ActiveSheet.GetSelections();

			if(cr != null && cr.Length > 0)
			{
				string name4 = (string)this.fpSpreadAccountsAsBenchmarks.Sheets[0].Cells[cr[0].Row, 1].Value;
				// With five rows listed, adding is allowed only for an index row. Below five, the
				// button state set on RowChanged is left as is.
				if (name4.IndexOf("INDEXES ") != -1 && this.fpSpreadList.Sheets[0].RowCount == 5)
				{
					this.addCurrentToNewListButton.Enabled = true;
					return;
				}
				if (this.fpSpreadList.Sheets[0].RowCount == 5)
				{
					this.addCurrentToNewListButton.Enabled = false;
				}
			}
		}
		
		#region InitializeComponent
		/// <summary>
		/// Read-only hint box whose lines the constructor sets for the current report mode.
		/// </summary>
		private TextBox textBox1;

		/// <summary>
		/// Releases the image list and tooltip created with components, then lets the base Form
		/// dispose the controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds and lays out the controls and wires the event handlers. SelectedIndexChanged is
		/// attached here, which is why the constructor's SelectedIndex assignment already runs a
		/// search. Find and Set start disabled. Both grids use single-row selection, so
		/// GetSelections yields at most one row range. The list grid has eight columns and the
		/// result grid five.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountsAsBenchmarks));
			FarPoint.Win.Spread.NamedStyle namedStyle1 = new FarPoint.Win.Spread.NamedStyle("Excel-0-15", "DataAreaDefault");
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType1 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle2 = new FarPoint.Win.Spread.NamedStyle("Excel-0-16");
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType2 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle3 = new FarPoint.Win.Spread.NamedStyle("Excel-0-17");
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType3 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle4 = new FarPoint.Win.Spread.NamedStyle("Excel-0-18");
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType4 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle5 = new FarPoint.Win.Spread.NamedStyle("Excel-0-19");
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType5 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle6 = new FarPoint.Win.Spread.NamedStyle("Excel-0-20");
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType6 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle7 = new FarPoint.Win.Spread.NamedStyle("Excel-0-21");
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType7 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle8 = new FarPoint.Win.Spread.NamedStyle("Excel-0-22");
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType8 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle9 = new FarPoint.Win.Spread.NamedStyle("Excel-0-23");
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType9 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle10 = new FarPoint.Win.Spread.NamedStyle("Excel-0-24");
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType10 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle11 = new FarPoint.Win.Spread.NamedStyle("Excel-0-25");
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType11 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle12 = new FarPoint.Win.Spread.NamedStyle("Excel-0-26");
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType12 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle13 = new FarPoint.Win.Spread.NamedStyle("Excel-0-27");
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType13 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle14 = new FarPoint.Win.Spread.NamedStyle("Excel-0-28");
			FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle15 = new FarPoint.Win.Spread.NamedStyle("Excel-0-15-Sheet1");
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType14 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType3 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType4 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType5 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle16 = new FarPoint.Win.Spread.NamedStyle("Excel-0-15", "DataAreaDefault");
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType15 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle17 = new FarPoint.Win.Spread.NamedStyle("Excel-0-16");
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType16 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle18 = new FarPoint.Win.Spread.NamedStyle("Excel-0-17");
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType17 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle19 = new FarPoint.Win.Spread.NamedStyle("Excel-0-18");
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType18 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle20 = new FarPoint.Win.Spread.NamedStyle("Excel-0-19");
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType19 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle21 = new FarPoint.Win.Spread.NamedStyle("Excel-0-20");
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType20 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle22 = new FarPoint.Win.Spread.NamedStyle("Excel-0-21");
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType21 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle23 = new FarPoint.Win.Spread.NamedStyle("Excel-0-22");
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType22 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle24 = new FarPoint.Win.Spread.NamedStyle("Excel-0-23");
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType23 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle25 = new FarPoint.Win.Spread.NamedStyle("Excel-0-24");
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType24 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle26 = new FarPoint.Win.Spread.NamedStyle("Excel-0-25");
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType25 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle27 = new FarPoint.Win.Spread.NamedStyle("Excel-0-26");
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType26 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle28 = new FarPoint.Win.Spread.NamedStyle("Excel-0-27");
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType27 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle29 = new FarPoint.Win.Spread.NamedStyle("Excel-0-28");
			FarPoint.Win.Spread.CellType.TextCellType textCellType6 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.NamedStyle namedStyle30 = new FarPoint.Win.Spread.NamedStyle("Excel-0-15-Sheet1");
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType28 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType7 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType8 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType9 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType10 = new FarPoint.Win.Spread.CellType.TextCellType();
			
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonSet = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonSelectAll = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonClose = new System.Windows.Forms.ToolStripButton();
			this.panelResultPad = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.buttonDown = new System.Windows.Forms.Button();
			this.imageListToolBar = new System.Windows.Forms.ImageList(this.components);
			this.buttonUp = new System.Windows.Forms.Button();
			this.fpSpreadList = new FarPoint.Win.Spread.FpSpread();
			this.fpSpreadList_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.buttonClearList = new System.Windows.Forms.Button();
			this.buttonRemoveSelected = new System.Windows.Forms.Button();
			this.addCurrentToNewListButton = new System.Windows.Forms.Button();
			this.labelNoFounds = new System.Windows.Forms.Label();
			this.fpSpreadAccountsAsBenchmarks = new FarPoint.Win.Spread.FpSpread();
			this.fpSpreadAccountsAsBenchmarks_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.panelManagePad = new System.Windows.Forms.Panel();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.buttonClearSearch = new System.Windows.Forms.Button();
			this.textBoxSearch = new ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox();
			this.comboBoxTypeOfSearch = new System.Windows.Forms.ComboBox();
			this.buttonFind = new System.Windows.Forms.Button();
			this.dataSet = new System.Data.DataSet();
			this.dataSort = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.toolStrip1.SuspendLayout();
			this.panelResultPad.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadList_Sheet1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadAccountsAsBenchmarks)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadAccountsAsBenchmarks_Sheet1)).BeginInit();
			this.panelManagePad.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSort)).BeginInit();
			this.SuspendLayout();

			
			this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
			this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.toolStripButtonSet, this.toolStripButtonSelectAll, this.toolStripButtonClose});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(1247, 54);
			this.toolStrip1.TabIndex = 2;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolStripButtonSet
			// 
			this.toolStripButtonSet.Enabled = false;
			this.toolStripButtonSet.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSet.Image")));
			this.toolStripButtonSet.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonSet.Name = "toolStripButtonSet";
			this.toolStripButtonSet.Size = new System.Drawing.Size(51, 51);
			this.toolStripButtonSet.Text = "    Set    ";
			this.toolStripButtonSet.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButtonSet.ToolTipText = "Set Account As Banchmark";
			this.toolStripButtonSet.Click += new System.EventHandler(this.toolStripButtonSet_Click);
			// 
			// toolStripButtonSelectAll
			// 
			this.toolStripButtonSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSelectAll.Image")));
			this.toolStripButtonSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonSelectAll.Name = "toolStripButtonSelectAll";
			this.toolStripButtonSelectAll.Size = new System.Drawing.Size(61, 51);
			this.toolStripButtonSelectAll.Text = "Check All";
			this.toolStripButtonSelectAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButtonSelectAll.ToolTipText = "Select All Portfolios In Current Snapshot";
			this.toolStripButtonSelectAll.Visible = false;
			// 
			// toolStripButtonClose
			// 
			this.toolStripButtonClose.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonClose.Image")));
			this.toolStripButtonClose.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonClose.Name = "toolStripButtonClose";
			this.toolStripButtonClose.Size = new System.Drawing.Size(40, 51);
			this.toolStripButtonClose.Text = "Close";
			this.toolStripButtonClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButtonClose.Click += new System.EventHandler(this.toolStripButtonClose_Click);
			// 
			// panelResultPad
			// 
			this.panelResultPad.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.panelResultPad.BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
			this.panelResultPad.Controls.Add(this.label2);
			this.panelResultPad.Controls.Add(this.label1);
			this.panelResultPad.Controls.Add(this.buttonDown);
			this.panelResultPad.Controls.Add(this.buttonUp);
			this.panelResultPad.Controls.Add(this.fpSpreadList);
			this.panelResultPad.Controls.Add(this.buttonClearList);
			this.panelResultPad.Controls.Add(this.buttonRemoveSelected);
			this.panelResultPad.Controls.Add(this.addCurrentToNewListButton);
			this.panelResultPad.Controls.Add(this.labelNoFounds);
			this.panelResultPad.Controls.Add(this.fpSpreadAccountsAsBenchmarks);
			this.panelResultPad.Location = new System.Drawing.Point(0, 54);
			this.panelResultPad.Name = "panelResultPad";
			this.panelResultPad.Size = new System.Drawing.Size(1247, 360);
			this.panelResultPad.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.ForeColor = System.Drawing.Color.Black;
			this.label2.Location = new System.Drawing.Point(578, 17);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(120, 15);
			this.label2.TabIndex = 30;
			this.label2.Text = "List Of Acccounts:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Location = new System.Drawing.Point(7, 17);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(135, 15);
			this.label1.TabIndex = 29;
			this.label1.Text = "List Of Benchmarks:";
			// 
			// buttonDown
			// 
			this.buttonDown.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.buttonDown.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
			this.buttonDown.ImageIndex = 15;
			this.buttonDown.ImageList = this.imageListToolBar;
			this.buttonDown.Location = new System.Drawing.Point(534, 237);
			this.buttonDown.Name = "buttonDown";
			this.buttonDown.Size = new System.Drawing.Size(38, 27);
			this.buttonDown.TabIndex = 27;
			this.buttonDown.TabStop = false;
			this.toolTip1.SetToolTip(this.buttonDown, "Move Down");
			this.buttonDown.UseVisualStyleBackColor = false;
			this.buttonDown.Click += new System.EventHandler(this.buttonDown_Click);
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
			this.imageListToolBar.Images.SetKeyName(12, "recycle-2-icon.png");
			this.imageListToolBar.Images.SetKeyName(13, "Back.bmp");
			this.imageListToolBar.Images.SetKeyName(14, "Global Navigation LANSARO5-1a-active-forward.bmp");
			this.imageListToolBar.Images.SetKeyName(15, "next.bmp");
			this.imageListToolBar.Images.SetKeyName(16, "prev.bmp");
			// 
			// buttonUp
			// 
			this.buttonUp.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.buttonUp.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
			this.buttonUp.ImageIndex = 16;
			this.buttonUp.ImageList = this.imageListToolBar;
			this.buttonUp.Location = new System.Drawing.Point(534, 211);
			this.buttonUp.Name = "buttonUp";
			this.buttonUp.Size = new System.Drawing.Size(38, 27);
			this.buttonUp.TabIndex = 28;
			this.buttonUp.TabStop = false;
			this.toolTip1.SetToolTip(this.buttonUp, "Move Up");
			this.buttonUp.UseVisualStyleBackColor = false;
			this.buttonUp.Click += new System.EventHandler(this.buttonUp_Click);
			// 
			// fpSpreadList
			// 
			this.fpSpreadList.AccessibleDescription = "fpSpreadAccountsAsBenchmarks, Sheet1, Row 0, Column 0, ";
			this.fpSpreadList.AllowCellOverflow = true;
			this.fpSpreadList.AllowUserFormulas = true;
			this.fpSpreadList.AllowUserZoom = false;
			this.fpSpreadList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.fpSpreadList.BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
			this.fpSpreadList.BorderCollapse = FarPoint.Win.Spread.BorderCollapse.Collapse;
			this.fpSpreadList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.fpSpreadList.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			this.fpSpreadList.Location = new System.Drawing.Point(3, 39);
			this.fpSpreadList.Name = "fpSpreadList";
			namedStyle1.CellType = generalCellType1;
			namedStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			namedStyle1.Locked = false;
			namedStyle1.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle1.Parent = "DataAreaDefault";
			namedStyle1.Renderer = generalCellType1;
			namedStyle1.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
			generalCellType2.FormatString = "#,##0.00;(#,##0.00);-  ";
			generalCellType2.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
			generalCellType2.NumberFormat.CurrencyDecimalDigits = 2;
			generalCellType2.NumberFormat.CurrencyDecimalSeparator = ".";
			generalCellType2.NumberFormat.CurrencyGroupSeparator = ",";
			generalCellType2.NumberFormat.CurrencyGroupSizes = new int[] {
        3};
			generalCellType2.NumberFormat.CurrencyNegativePattern = 0;
			generalCellType2.NumberFormat.CurrencyPositivePattern = 0;
			generalCellType2.NumberFormat.CurrencySymbol = "$";
			generalCellType2.NumberFormat.DigitSubstitution = System.Globalization.DigitShapes.None;
			generalCellType2.NumberFormat.NaNSymbol = "NaN";
			generalCellType2.NumberFormat.NativeDigits = new string[] {
        "0",
        "1",
        "2",
        "3",
        "4",
        "5",
        "6",
        "7",
        "8",
        "9"};
			generalCellType2.NumberFormat.NegativeInfinitySymbol = "-Infinity";
			generalCellType2.NumberFormat.NegativeSign = "-";
			generalCellType2.NumberFormat.NumberDecimalDigits = 2;
			generalCellType2.NumberFormat.NumberDecimalSeparator = ".";
			generalCellType2.NumberFormat.NumberGroupSeparator = ",";
			generalCellType2.NumberFormat.NumberGroupSizes = new int[] {
        3};
			generalCellType2.NumberFormat.NumberNegativePattern = 1;
			generalCellType2.NumberFormat.PercentDecimalDigits = 2;
			generalCellType2.NumberFormat.PercentDecimalSeparator = ".";
			generalCellType2.NumberFormat.PercentGroupSeparator = ",";
			generalCellType2.NumberFormat.PercentGroupSizes = new int[] {
        3};
			generalCellType2.NumberFormat.PercentNegativePattern = 0;
			generalCellType2.NumberFormat.PercentPositivePattern = 0;
			generalCellType2.NumberFormat.PercentSymbol = "%";
			generalCellType2.NumberFormat.PerMilleSymbol = "‰";
			generalCellType2.NumberFormat.PositiveInfinitySymbol = "Infinity";
			generalCellType2.NumberFormat.PositiveSign = "+";
			namedStyle2.CellType = generalCellType2;
			namedStyle2.Locked = false;
			namedStyle2.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle2.Renderer = generalCellType2;
			namedStyle2.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
			generalCellType3.FormatString = "#,##0;(#,##0);-";
			generalCellType3.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
			generalCellType3.NumberFormat.CurrencyDecimalDigits = 2;
			generalCellType3.NumberFormat.CurrencyDecimalSeparator = ".";
			generalCellType3.NumberFormat.CurrencyGroupSeparator = ",";
			generalCellType3.NumberFormat.CurrencyGroupSizes = new int[] {
        3};
			generalCellType3.NumberFormat.CurrencyNegativePattern = 0;
			generalCellType3.NumberFormat.CurrencyPositivePattern = 0;
			generalCellType3.NumberFormat.CurrencySymbol = "$";
			generalCellType3.NumberFormat.DigitSubstitution = System.Globalization.DigitShapes.None;
			generalCellType3.NumberFormat.NaNSymbol = "NaN";
			generalCellType3.NumberFormat.NativeDigits = new string[] {
        "0",
        "1",
        "2",
        "3",
        "4",
        "5",
        "6",
        "7",
        "8",
        "9"};
			generalCellType3.NumberFormat.NegativeInfinitySymbol = "-Infinity";
			generalCellType3.NumberFormat.NegativeSign = "-";
			generalCellType3.NumberFormat.NumberDecimalDigits = 2;
			generalCellType3.NumberFormat.NumberDecimalSeparator = ".";
			generalCellType3.NumberFormat.NumberGroupSeparator = ",";
			generalCellType3.NumberFormat.NumberGroupSizes = new int[] {
        3};
			generalCellType3.NumberFormat.NumberNegativePattern = 1;
			generalCellType3.NumberFormat.PercentDecimalDigits = 2;
			generalCellType3.NumberFormat.PercentDecimalSeparator = ".";
			generalCellType3.NumberFormat.PercentGroupSeparator = ",";
			generalCellType3.NumberFormat.PercentGroupSizes = new int[] {
        3};
			generalCellType3.NumberFormat.PercentNegativePattern = 0;
			generalCellType3.NumberFormat.PercentPositivePattern = 0;
			generalCellType3.NumberFormat.PercentSymbol = "%";
			generalCellType3.NumberFormat.PerMilleSymbol = "‰";
			generalCellType3.NumberFormat.PositiveInfinitySymbol = "Infinity";
			generalCellType3.NumberFormat.PositiveSign = "+";
			namedStyle3.CellType = generalCellType3;
			namedStyle3.Locked = false;
			namedStyle3.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle3.Renderer = generalCellType3;
			namedStyle3.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
			generalCellType4.FormatString = "$ #,##0.00;$ (#,##0.00);$ -";
			generalCellType4.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
			generalCellType4.NumberFormat.CurrencyDecimalDigits = 2;
			generalCellType4.NumberFormat.CurrencyDecimalSeparator = ".";
			generalCellType4.NumberFormat.CurrencyGroupSeparator = ",";
			generalCellType4.NumberFormat.CurrencyGroupSizes = new int[] {
        3};
			generalCellType4.NumberFormat.CurrencyNegativePattern = 0;
			generalCellType4.NumberFormat.CurrencyPositivePattern = 0;
			generalCellType4.NumberFormat.CurrencySymbol = "$";
			generalCellType4.NumberFormat.DigitSubstitution = System.Globalization.DigitShapes.None;
			generalCellType4.NumberFormat.NaNSymbol = "NaN";
			generalCellType4.NumberFormat.NativeDigits = new string[] {
        "0",
        "1",
        "2",
        "3",
        "4",
        "5",
        "6",
        "7",
        "8",
        "9"};
			generalCellType4.NumberFormat.NegativeInfinitySymbol = "-Infinity";
			generalCellType4.NumberFormat.NegativeSign = "-";
			generalCellType4.NumberFormat.NumberDecimalDigits = 2;
			generalCellType4.NumberFormat.NumberDecimalSeparator = ".";
			generalCellType4.NumberFormat.NumberGroupSeparator = ",";
			generalCellType4.NumberFormat.NumberGroupSizes = new int[] {
        3};
			generalCellType4.NumberFormat.NumberNegativePattern = 1;
			generalCellType4.NumberFormat.PercentDecimalDigits = 2;
			generalCellType4.NumberFormat.PercentDecimalSeparator = ".";
			generalCellType4.NumberFormat.PercentGroupSeparator = ",";
			generalCellType4.NumberFormat.PercentGroupSizes = new int[] {
        3};
			generalCellType4.NumberFormat.PercentNegativePattern = 0;
			generalCellType4.NumberFormat.PercentPositivePattern = 0;
			generalCellType4.NumberFormat.PercentSymbol = "%";
			generalCellType4.NumberFormat.PerMilleSymbol = "‰";
			generalCellType4.NumberFormat.PositiveInfinitySymbol = "Infinity";
			generalCellType4.NumberFormat.PositiveSign = "+";
			namedStyle4.CellType = generalCellType4;
			namedStyle4.Locked = false;
			namedStyle4.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle4.Renderer = generalCellType4;
			namedStyle4.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
			generalCellType5.FormatString = "$ #,##0;$ (#,##0);$ -";
			generalCellType5.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
			generalCellType5.NumberFormat.CurrencyDecimalDigits = 2;
			generalCellType5.NumberFormat.CurrencyDecimalSeparator = ".";
			generalCellType5.NumberFormat.CurrencyGroupSeparator = ",";
			generalCellType5.NumberFormat.CurrencyGroupSizes = new int[] {
        3};
			generalCellType5.NumberFormat.CurrencyNegativePattern = 0;
			generalCellType5.NumberFormat.CurrencyPositivePattern = 0;
			generalCellType5.NumberFormat.CurrencySymbol = "$";
			generalCellType5.NumberFormat.DigitSubstitution = System.Globalization.DigitShapes.None;
			generalCellType5.NumberFormat.NaNSymbol = "NaN";
			generalCellType5.NumberFormat.NativeDigits = new string[] {
        "0",
        "1",
        "2",
        "3",
        "4",
        "5",
        "6",
        "7",
        "8",
        "9"};
			generalCellType5.NumberFormat.NegativeInfinitySymbol = "-Infinity";
			generalCellType5.NumberFormat.NegativeSign = "-";
			generalCellType5.NumberFormat.NumberDecimalDigits = 2;
			generalCellType5.NumberFormat.NumberDecimalSeparator = ".";
			generalCellType5.NumberFormat.NumberGroupSeparator = ",";
			generalCellType5.NumberFormat.NumberGroupSizes = new int[] {
        3};
			generalCellType5.NumberFormat.NumberNegativePattern = 1;
			generalCellType5.NumberFormat.PercentDecimalDigits = 2;
			generalCellType5.NumberFormat.PercentDecimalSeparator = ".";
			generalCellType5.NumberFormat.PercentGroupSeparator = ",";
			generalCellType5.NumberFormat.PercentGroupSizes = new int[] {
        3};
			generalCellType5.NumberFormat.PercentNegativePattern = 0;
			generalCellType5.NumberFormat.PercentPositivePattern = 0;
			generalCellType5.NumberFormat.PercentSymbol = "%";
			generalCellType5.NumberFormat.PerMilleSymbol = "‰";
			generalCellType5.NumberFormat.PositiveInfinitySymbol = "Infinity";
			generalCellType5.NumberFormat.PositiveSign = "+";
			namedStyle5.CellType = generalCellType5;
			namedStyle5.Locked = false;
			namedStyle5.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle5.Renderer = generalCellType5;
			namedStyle5.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
			generalCellType6.FormatString = "0%";
			generalCellType6.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
			generalCellType6.NumberFormat.PercentDecimalDigits = 0;
			namedStyle6.CellType = generalCellType6;
			namedStyle6.Locked = false;
			namedStyle6.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle6.Renderer = generalCellType6;
			namedStyle6.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
			namedStyle7.CellType = generalCellType7;
			namedStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			namedStyle7.Locked = false;
			namedStyle7.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle7.Renderer = generalCellType7;
			namedStyle7.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
			namedStyle8.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			namedStyle8.CellType = generalCellType8;
			namedStyle8.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			namedStyle8.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(0)));
			namedStyle8.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			namedStyle8.Locked = true;
			namedStyle8.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle8.Renderer = generalCellType8;
			namedStyle8.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			namedStyle9.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			namedStyle9.CellType = generalCellType9;
			namedStyle9.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			namedStyle9.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(0)));
			namedStyle9.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			namedStyle9.Locked = false;
			namedStyle9.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle9.Renderer = generalCellType9;
			namedStyle9.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			namedStyle10.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			namedStyle10.CellType = generalCellType10;
			namedStyle10.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			namedStyle10.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(0)));
			namedStyle10.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			namedStyle10.Locked = false;
			namedStyle10.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle10.Renderer = generalCellType10;
			namedStyle10.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			namedStyle11.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			namedStyle11.CellType = generalCellType11;
			namedStyle11.Font = new System.Drawing.Font("Arial", 8.25F);
			namedStyle11.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			namedStyle11.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			namedStyle11.Locked = true;
			namedStyle11.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle11.Renderer = generalCellType11;
			namedStyle11.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			namedStyle12.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			namedStyle12.CellType = generalCellType12;
			namedStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			namedStyle12.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			namedStyle12.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			namedStyle12.Locked = false;
			namedStyle12.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle12.Renderer = generalCellType12;
			namedStyle12.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			namedStyle13.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			namedStyle13.CellType = generalCellType13;
			namedStyle13.Font = new System.Drawing.Font("Arial", 8.25F);
			namedStyle13.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			namedStyle13.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			namedStyle13.Locked = false;
			namedStyle13.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle13.Renderer = generalCellType13;
			namedStyle13.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			namedStyle14.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			namedStyle14.CellType = textCellType1;
			namedStyle14.Font = new System.Drawing.Font("Arial", 8.25F);
			namedStyle14.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			namedStyle14.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			namedStyle14.Locked = true;
			namedStyle14.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle14.Renderer = textCellType1;
			namedStyle14.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			namedStyle15.CellType = generalCellType14;
			namedStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			namedStyle15.Locked = false;
			namedStyle15.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle15.Renderer = generalCellType14;
			namedStyle15.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
			this.fpSpreadList.NamedStyles.AddRange(new FarPoint.Win.Spread.NamedStyle[] {
            namedStyle1,
            namedStyle2,
            namedStyle3,
            namedStyle4,
            namedStyle5,
            namedStyle6,
            namedStyle7,
            namedStyle8,
            namedStyle9,
            namedStyle10,
            namedStyle11,
            namedStyle12,
            namedStyle13,
            namedStyle14,
            namedStyle15});
			this.fpSpreadList.RetainSelectionBlock = false;
			this.fpSpreadList.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
			this.fpSpreadList.ScrollBarMaxAlign = false;
			this.fpSpreadList.ScrollBarShowMax = false;
			this.fpSpreadList.ScrollBarTrackPolicy = FarPoint.Win.Spread.ScrollBarTrackPolicy.Both;
			this.fpSpreadList.ScrollTipPolicy = FarPoint.Win.Spread.ScrollTipPolicy.Both;
			this.fpSpreadList.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Rows;
			this.fpSpreadList.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpreadList_Sheet1});
			this.fpSpreadList.Size = new System.Drawing.Size(528, 321);
			this.fpSpreadList.TabIndex = 26;
			this.fpSpreadList.TabStrip.ActiveSheetTab.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.fpSpreadList.TabStrip.DefaultSheetTab.Font = new System.Drawing.Font("Tahoma", 8F);
			this.fpSpreadList.TabStripPolicy = FarPoint.Win.Spread.TabStripPolicy.Never;
			this.fpSpreadList.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Always;
			this.fpSpreadList.VerticalScrollBarWidth = 15;
			this.fpSpreadList.VisualStyles = FarPoint.Win.VisualStyles.On;
			// 
			// fpSpreadList_Sheet1
			// 
			this.fpSpreadList_Sheet1.Reset();
			this.fpSpreadList_Sheet1.SheetName = "Sheet1";
			// Formulas and custom names must be loaded with R1C1 reference style
			this.fpSpreadList_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.fpSpreadList_Sheet1.ColumnCount = 8;
			this.fpSpreadList_Sheet1.RowCount = 0;
			this.fpSpreadList_Sheet1.ActiveColumnIndex = -1;
			this.fpSpreadList_Sheet1.ActiveRowIndex = -1;
			this.fpSpreadList_Sheet1.AllowNoteEdit = false;
			this.fpSpreadList_Sheet1.AutoGenerateColumns = false;
			this.fpSpreadList_Sheet1.ColumnFooter.Columns.Default.Resizable = false;
			this.fpSpreadList_Sheet1.ColumnFooter.Columns.Default.SortIndicator = FarPoint.Win.Spread.Model.SortIndicator.None;
			this.fpSpreadList_Sheet1.ColumnFooter.Columns.Default.Width = 68F;
			this.fpSpreadList_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "  ";
			this.fpSpreadList_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Manager";
			this.fpSpreadList_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = " ";
			this.fpSpreadList_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "Client";
			this.fpSpreadList_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = " ";
			this.fpSpreadList_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "Account";
			this.fpSpreadList_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = " ";
			this.fpSpreadList_Sheet1.ColumnHeader.Cells.Get(0, 7).Value = " As Of";
			this.fpSpreadList_Sheet1.ColumnHeader.Columns.Default.Resizable = false;
			this.fpSpreadList_Sheet1.ColumnHeader.Columns.Default.SortIndicator = FarPoint.Win.Spread.Model.SortIndicator.None;
			this.fpSpreadList_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(186)), ((System.Byte)(196)), ((System.Byte)(213)));
			this.fpSpreadList_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
			this.fpSpreadList_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.fpSpreadList_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
			this.fpSpreadList_Sheet1.ColumnHeader.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, 0);
			this.fpSpreadList_Sheet1.ColumnHeader.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, 1);
			this.fpSpreadList_Sheet1.Columns.Default.Resizable = false;
			this.fpSpreadList_Sheet1.Columns.Default.SortIndicator = FarPoint.Win.Spread.Model.SortIndicator.None;
			this.fpSpreadList_Sheet1.Columns.Default.Width = 68F;
			this.fpSpreadList_Sheet1.Columns.Get(0).Label = "  ";
			this.fpSpreadList_Sheet1.Columns.Get(0).Width = 1F;
			this.fpSpreadList_Sheet1.Columns.Get(1).BackColor = System.Drawing.Color.LightSteelBlue;
			this.fpSpreadList_Sheet1.Columns.Get(1).CellType = textCellType2;
			this.fpSpreadList_Sheet1.Columns.Get(1).Font = new System.Drawing.Font("Arial", 8F);
			this.fpSpreadList_Sheet1.Columns.Get(1).ForeColor = System.Drawing.Color.Yellow;
			this.fpSpreadList_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadList_Sheet1.Columns.Get(1).Label = "Manager";
			this.fpSpreadList_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadList_Sheet1.Columns.Get(1).Width = 150F;
			this.fpSpreadList_Sheet1.Columns.Get(2).Label = " ";
			this.fpSpreadList_Sheet1.Columns.Get(2).Width = 10F;

			this.fpSpreadList_Sheet1.Columns.Get(3).CellType = textCellType3;
			this.fpSpreadList_Sheet1.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadList_Sheet1.Columns.Get(3).Label = "Client";
			this.fpSpreadList_Sheet1.Columns.Get(3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadList_Sheet1.Columns.Get(3).Width = 152F;
			this.fpSpreadList_Sheet1.Columns.Get(4).Label = " ";
			this.fpSpreadList_Sheet1.Columns.Get(4).Width = 10F;

			this.fpSpreadList_Sheet1.Columns.Get(5).CellType = textCellType4;
			this.fpSpreadList_Sheet1.Columns.Get(5).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fpSpreadList_Sheet1.Columns.Get(5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadList_Sheet1.Columns.Get(5).Label = "Account";
			this.fpSpreadList_Sheet1.Columns.Get(5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadList_Sheet1.Columns.Get(5).Width = 80F;
			this.fpSpreadList_Sheet1.Columns.Get(6).Label = " ";
			this.fpSpreadList_Sheet1.Columns.Get(6).Width = 10F;

			this.fpSpreadList_Sheet1.Columns.Get(7).CellType = textCellType5;
			this.fpSpreadList_Sheet1.Columns.Get(7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpreadList_Sheet1.Columns.Get(7).Label = " As Of";
			this.fpSpreadList_Sheet1.Columns.Get(7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadList_Sheet1.Columns.Get(7).Width = 100F;
			this.fpSpreadList_Sheet1.DataAutoCellTypes = false;
			this.fpSpreadList_Sheet1.DefaultStyleName = "Excel-0-15";
			this.fpSpreadList_Sheet1.GrayAreaBackColor = System.Drawing.Color.FromArgb(223, 232, 242);
			this.fpSpreadList_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(223, 232, 242));
			this.fpSpreadList_Sheet1.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
			this.fpSpreadList_Sheet1.RowHeader.Columns.Default.Resizable = false;
			this.fpSpreadList_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.On;
			this.fpSpreadList_Sheet1.RowHeader.Columns.Get(0).Width = 32F;
			this.fpSpreadList_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
			this.fpSpreadList_Sheet1.RowHeader.DefaultStyle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fpSpreadList_Sheet1.RowHeader.DefaultStyle.Locked = false;
			this.fpSpreadList_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.fpSpreadList_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
			this.fpSpreadList_Sheet1.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.On;
			this.fpSpreadList_Sheet1.RowHeader.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.FromArgb(223, 232, 242), System.Drawing.Color.FromArgb(223, 232, 242), System.Drawing.Color.FromArgb(223, 232, 242));
			this.fpSpreadList_Sheet1.RowHeader.Rows.Default.Resizable = false;
			this.fpSpreadList_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.On;
			this.fpSpreadList_Sheet1.RowHeader.Visible = false;
			this.fpSpreadList_Sheet1.RowHeader.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.FromArgb(235, 235, 241), System.Drawing.Color.FromArgb(235, 235, 241), System.Drawing.Color.FromArgb(235, 235, 241));
			this.fpSpreadList_Sheet1.Rows.Default.Height = 15F;
			this.fpSpreadList_Sheet1.Rows.Default.Resizable = false;
			this.fpSpreadList_Sheet1.SelectionBackColor = System.Drawing.Color.LightBlue;
			this.fpSpreadList_Sheet1.SelectionForeColor = System.Drawing.Color.Firebrick;
			this.fpSpreadList_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
			this.fpSpreadList_Sheet1.SelectionStyle = FarPoint.Win.Spread.SelectionStyles.SelectionColors;
			this.fpSpreadList_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
			this.fpSpreadList_Sheet1.SheetCornerHorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
			this.fpSpreadList_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(186)), ((System.Byte)(196)), ((System.Byte)(213)));
			this.fpSpreadList_Sheet1.SheetCornerStyle.Locked = false;
			this.fpSpreadList_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.fpSpreadList_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
			this.fpSpreadList_Sheet1.SheetCornerVerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.LightGray, System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
			this.fpSpreadList_Sheet1.TitleInfo.BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
			this.fpSpreadList_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(223, 232, 242), System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 1);
			this.fpSpreadList_Sheet1.RowChanged += new FarPoint.Win.Spread.SheetViewEventHandler(this.fpSpreadList_Sheet1_RowChanged);
			this.fpSpreadList_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			// 
			// buttonClearList
			// 
			this.buttonClearList.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.buttonClearList.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
			this.buttonClearList.ImageIndex = 12;
			this.buttonClearList.ImageList = this.imageListToolBar;
			this.buttonClearList.Location = new System.Drawing.Point(534, 164);
			this.buttonClearList.Name = "buttonClearList";
			this.buttonClearList.Size = new System.Drawing.Size(38, 27);
			this.buttonClearList.TabIndex = 23;
			this.buttonClearList.TabStop = false;
			this.toolTip1.SetToolTip(this.buttonClearList, "Clear List");
			this.buttonClearList.UseVisualStyleBackColor = false;
			this.buttonClearList.Click += new System.EventHandler(this.buttonClearList_Click);
			// 
			// buttonRemoveSelected
			// 
			this.buttonRemoveSelected.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.buttonRemoveSelected.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
			this.buttonRemoveSelected.ImageIndex = 14;
			this.buttonRemoveSelected.ImageList = this.imageListToolBar;
			this.buttonRemoveSelected.Location = new System.Drawing.Point(534, 136);
			this.buttonRemoveSelected.Name = "buttonRemoveSelected";
			this.buttonRemoveSelected.Size = new System.Drawing.Size(38, 27);
			this.buttonRemoveSelected.TabIndex = 24;
			this.buttonRemoveSelected.TabStop = false;
			this.toolTip1.SetToolTip(this.buttonRemoveSelected, "Remove From List");
			this.buttonRemoveSelected.UseVisualStyleBackColor = false;
			this.buttonRemoveSelected.Click += new System.EventHandler(this.buttonRemoveSelected_Click);
			// 
			// addCurrentToNewListButton
			// 
			this.addCurrentToNewListButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.addCurrentToNewListButton.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
			this.addCurrentToNewListButton.ImageIndex = 13;
			this.addCurrentToNewListButton.ImageList = this.imageListToolBar;
			this.addCurrentToNewListButton.Location = new System.Drawing.Point(534, 109);
			this.addCurrentToNewListButton.Name = "addCurrentToNewListButton";
			this.addCurrentToNewListButton.Size = new System.Drawing.Size(38, 27);
			this.addCurrentToNewListButton.TabIndex = 25;
			this.addCurrentToNewListButton.TabStop = false;
			this.toolTip1.SetToolTip(this.addCurrentToNewListButton, "Add To List");
			this.addCurrentToNewListButton.UseVisualStyleBackColor = false;
			this.addCurrentToNewListButton.Click += new System.EventHandler(this.addCurrentToNewListButton_Click);
			// 
			// labelNoFounds
			// 
			this.labelNoFounds.BackColor = System.Drawing.Color.LightSteelBlue;
			this.labelNoFounds.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelNoFounds.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelNoFounds.ForeColor = System.Drawing.Color.Maroon;
			this.labelNoFounds.Location = new System.Drawing.Point(778, 135);
			this.labelNoFounds.Name = "labelNoFounds";
			this.labelNoFounds.Size = new System.Drawing.Size(225, 43);
			this.labelNoFounds.TabIndex = 22;
			this.labelNoFounds.Text = "No matches found.";
			this.labelNoFounds.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// fpSpreadAccountsAsBenchmarks
			// 
			this.fpSpreadAccountsAsBenchmarks.AccessibleDescription = "fpSpreadAccountsAsBenchmarks, Sheet1, Row 0, Column 0, ";
			this.fpSpreadAccountsAsBenchmarks.AllowCellOverflow = true;
			this.fpSpreadAccountsAsBenchmarks.AllowUserFormulas = true;
			this.fpSpreadAccountsAsBenchmarks.AllowUserZoom = false;
			this.fpSpreadAccountsAsBenchmarks.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.fpSpreadAccountsAsBenchmarks.BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
			this.fpSpreadAccountsAsBenchmarks.BorderCollapse = FarPoint.Win.Spread.BorderCollapse.Collapse;
			this.fpSpreadAccountsAsBenchmarks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.fpSpreadAccountsAsBenchmarks.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			this.fpSpreadAccountsAsBenchmarks.Location = new System.Drawing.Point(575, 39);
			this.fpSpreadAccountsAsBenchmarks.Name = "fpSpreadAccountsAsBenchmarks";
			namedStyle16.CellType = generalCellType15;
			namedStyle16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			namedStyle16.Locked = false;
			namedStyle16.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle16.Parent = "DataAreaDefault";
			namedStyle16.Renderer = generalCellType15;
			namedStyle16.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
			generalCellType16.FormatString = "#,##0.00;(#,##0.00);-  ";
			generalCellType16.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
			generalCellType16.NumberFormat.CurrencyDecimalDigits = 2;
			generalCellType16.NumberFormat.CurrencyDecimalSeparator = ".";
			generalCellType16.NumberFormat.CurrencyGroupSeparator = ",";
			generalCellType16.NumberFormat.CurrencyGroupSizes = new int[] {
        3};
			generalCellType16.NumberFormat.CurrencyNegativePattern = 0;
			generalCellType16.NumberFormat.CurrencyPositivePattern = 0;
			generalCellType16.NumberFormat.CurrencySymbol = "$";
			generalCellType16.NumberFormat.DigitSubstitution = System.Globalization.DigitShapes.None;
			generalCellType16.NumberFormat.NaNSymbol = "NaN";
			generalCellType16.NumberFormat.NativeDigits = new string[] {
        "0",
        "1",
        "2",
        "3",
        "4",
        "5",
        "6",
        "7",
        "8",
        "9"};
			generalCellType16.NumberFormat.NegativeInfinitySymbol = "-Infinity";
			generalCellType16.NumberFormat.NegativeSign = "-";
			generalCellType16.NumberFormat.NumberDecimalDigits = 2;
			generalCellType16.NumberFormat.NumberDecimalSeparator = ".";
			generalCellType16.NumberFormat.NumberGroupSeparator = ",";
			generalCellType16.NumberFormat.NumberGroupSizes = new int[] {
        3};
			generalCellType16.NumberFormat.NumberNegativePattern = 1;
			generalCellType16.NumberFormat.PercentDecimalDigits = 2;
			generalCellType16.NumberFormat.PercentDecimalSeparator = ".";
			generalCellType16.NumberFormat.PercentGroupSeparator = ",";
			generalCellType16.NumberFormat.PercentGroupSizes = new int[] {
        3};
			generalCellType16.NumberFormat.PercentNegativePattern = 0;
			generalCellType16.NumberFormat.PercentPositivePattern = 0;
			generalCellType16.NumberFormat.PercentSymbol = "%";
			generalCellType16.NumberFormat.PerMilleSymbol = "‰";
			generalCellType16.NumberFormat.PositiveInfinitySymbol = "Infinity";
			generalCellType16.NumberFormat.PositiveSign = "+";
			namedStyle17.CellType = generalCellType16;
			namedStyle17.Locked = false;
			namedStyle17.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle17.Renderer = generalCellType16;
			namedStyle17.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
			generalCellType17.FormatString = "#,##0;(#,##0);-";
			generalCellType17.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
			generalCellType17.NumberFormat.CurrencyDecimalDigits = 2;
			generalCellType17.NumberFormat.CurrencyDecimalSeparator = ".";
			generalCellType17.NumberFormat.CurrencyGroupSeparator = ",";
			generalCellType17.NumberFormat.CurrencyGroupSizes = new int[] {
        3};
			generalCellType17.NumberFormat.CurrencyNegativePattern = 0;
			generalCellType17.NumberFormat.CurrencyPositivePattern = 0;
			generalCellType17.NumberFormat.CurrencySymbol = "$";
			generalCellType17.NumberFormat.DigitSubstitution = System.Globalization.DigitShapes.None;
			generalCellType17.NumberFormat.NaNSymbol = "NaN";
			generalCellType17.NumberFormat.NativeDigits = new string[] {
        "0",
        "1",
        "2",
        "3",
        "4",
        "5",
        "6",
        "7",
        "8",
        "9"};
			generalCellType17.NumberFormat.NegativeInfinitySymbol = "-Infinity";
			generalCellType17.NumberFormat.NegativeSign = "-";
			generalCellType17.NumberFormat.NumberDecimalDigits = 2;
			generalCellType17.NumberFormat.NumberDecimalSeparator = ".";
			generalCellType17.NumberFormat.NumberGroupSeparator = ",";
			generalCellType17.NumberFormat.NumberGroupSizes = new int[] {
        3};
			generalCellType17.NumberFormat.NumberNegativePattern = 1;
			generalCellType17.NumberFormat.PercentDecimalDigits = 2;
			generalCellType17.NumberFormat.PercentDecimalSeparator = ".";
			generalCellType17.NumberFormat.PercentGroupSeparator = ",";
			generalCellType17.NumberFormat.PercentGroupSizes = new int[] {
        3};
			generalCellType17.NumberFormat.PercentNegativePattern = 0;
			generalCellType17.NumberFormat.PercentPositivePattern = 0;
			generalCellType17.NumberFormat.PercentSymbol = "%";
			generalCellType17.NumberFormat.PerMilleSymbol = "‰";
			generalCellType17.NumberFormat.PositiveInfinitySymbol = "Infinity";
			generalCellType17.NumberFormat.PositiveSign = "+";
			namedStyle18.CellType = generalCellType17;
			namedStyle18.Locked = false;
			namedStyle18.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle18.Renderer = generalCellType17;
			namedStyle18.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
			generalCellType18.FormatString = "$ #,##0.00;$ (#,##0.00);$ -";
			generalCellType18.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
			generalCellType18.NumberFormat.CurrencyDecimalDigits = 2;
			generalCellType18.NumberFormat.CurrencyDecimalSeparator = ".";
			generalCellType18.NumberFormat.CurrencyGroupSeparator = ",";
			generalCellType18.NumberFormat.CurrencyGroupSizes = new int[] {
        3};
			generalCellType18.NumberFormat.CurrencyNegativePattern = 0;
			generalCellType18.NumberFormat.CurrencyPositivePattern = 0;
			generalCellType18.NumberFormat.CurrencySymbol = "$";
			generalCellType18.NumberFormat.DigitSubstitution = System.Globalization.DigitShapes.None;
			generalCellType18.NumberFormat.NaNSymbol = "NaN";
			generalCellType18.NumberFormat.NativeDigits = new string[] {
        "0",
        "1",
        "2",
        "3",
        "4",
        "5",
        "6",
        "7",
        "8",
        "9"};
			generalCellType18.NumberFormat.NegativeInfinitySymbol = "-Infinity";
			generalCellType18.NumberFormat.NegativeSign = "-";
			generalCellType18.NumberFormat.NumberDecimalDigits = 2;
			generalCellType18.NumberFormat.NumberDecimalSeparator = ".";
			generalCellType18.NumberFormat.NumberGroupSeparator = ",";
			generalCellType18.NumberFormat.NumberGroupSizes = new int[] {
        3};
			generalCellType18.NumberFormat.NumberNegativePattern = 1;
			generalCellType18.NumberFormat.PercentDecimalDigits = 2;
			generalCellType18.NumberFormat.PercentDecimalSeparator = ".";
			generalCellType18.NumberFormat.PercentGroupSeparator = ",";
			generalCellType18.NumberFormat.PercentGroupSizes = new int[] {
        3};
			generalCellType18.NumberFormat.PercentNegativePattern = 0;
			generalCellType18.NumberFormat.PercentPositivePattern = 0;
			generalCellType18.NumberFormat.PercentSymbol = "%";
			generalCellType18.NumberFormat.PerMilleSymbol = "‰";
			generalCellType18.NumberFormat.PositiveInfinitySymbol = "Infinity";
			generalCellType18.NumberFormat.PositiveSign = "+";
			namedStyle19.CellType = generalCellType18;
			namedStyle19.Locked = false;
			namedStyle19.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle19.Renderer = generalCellType18;
			namedStyle19.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
			generalCellType19.FormatString = "$ #,##0;$ (#,##0);$ -";
			generalCellType19.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
			generalCellType19.NumberFormat.CurrencyDecimalDigits = 2;
			generalCellType19.NumberFormat.CurrencyDecimalSeparator = ".";
			generalCellType19.NumberFormat.CurrencyGroupSeparator = ",";
			generalCellType19.NumberFormat.CurrencyGroupSizes = new int[] {
        3};
			generalCellType19.NumberFormat.CurrencyNegativePattern = 0;
			generalCellType19.NumberFormat.CurrencyPositivePattern = 0;
			generalCellType19.NumberFormat.CurrencySymbol = "$";
			generalCellType19.NumberFormat.DigitSubstitution = System.Globalization.DigitShapes.None;
			generalCellType19.NumberFormat.NaNSymbol = "NaN";
			generalCellType19.NumberFormat.NativeDigits = new string[] {
        "0",
        "1",
        "2",
        "3",
        "4",
        "5",
        "6",
        "7",
        "8",
        "9"};
			generalCellType19.NumberFormat.NegativeInfinitySymbol = "-Infinity";
			generalCellType19.NumberFormat.NegativeSign = "-";
			generalCellType19.NumberFormat.NumberDecimalDigits = 2;
			generalCellType19.NumberFormat.NumberDecimalSeparator = ".";
			generalCellType19.NumberFormat.NumberGroupSeparator = ",";
			generalCellType19.NumberFormat.NumberGroupSizes = new int[] {
        3};
			generalCellType19.NumberFormat.NumberNegativePattern = 1;
			generalCellType19.NumberFormat.PercentDecimalDigits = 2;
			generalCellType19.NumberFormat.PercentDecimalSeparator = ".";
			generalCellType19.NumberFormat.PercentGroupSeparator = ",";
			generalCellType19.NumberFormat.PercentGroupSizes = new int[] {
        3};
			generalCellType19.NumberFormat.PercentNegativePattern = 0;
			generalCellType19.NumberFormat.PercentPositivePattern = 0;
			generalCellType19.NumberFormat.PercentSymbol = "%";
			generalCellType19.NumberFormat.PerMilleSymbol = "‰";
			generalCellType19.NumberFormat.PositiveInfinitySymbol = "Infinity";
			generalCellType19.NumberFormat.PositiveSign = "+";
			namedStyle20.CellType = generalCellType19;
			namedStyle20.Locked = false;
			namedStyle20.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle20.Renderer = generalCellType19;
			namedStyle20.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
			generalCellType20.FormatString = "0%";
			generalCellType20.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
			generalCellType20.NumberFormat.PercentDecimalDigits = 0;
			namedStyle21.CellType = generalCellType20;
			namedStyle21.Locked = false;
			namedStyle21.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle21.Renderer = generalCellType20;
			namedStyle21.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
			namedStyle22.CellType = generalCellType21;
			namedStyle22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			namedStyle22.Locked = false;
			namedStyle22.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle22.Renderer = generalCellType21;
			namedStyle22.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
			namedStyle23.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			namedStyle23.CellType = generalCellType22;
			namedStyle23.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			namedStyle23.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(0)));
			namedStyle23.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			namedStyle23.Locked = true;
			namedStyle23.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle23.Renderer = generalCellType22;
			namedStyle23.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			namedStyle24.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			namedStyle24.CellType = generalCellType23;
			namedStyle24.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			namedStyle24.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(0)));
			namedStyle24.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			namedStyle24.Locked = false;
			namedStyle24.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle24.Renderer = generalCellType23;
			namedStyle24.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			namedStyle25.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			namedStyle25.CellType = generalCellType24;
			namedStyle25.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			namedStyle25.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(0)));
			namedStyle25.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			namedStyle25.Locked = false;
			namedStyle25.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle25.Renderer = generalCellType24;
			namedStyle25.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			namedStyle26.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			namedStyle26.CellType = generalCellType25;
			namedStyle26.Font = new System.Drawing.Font("Arial", 8.25F);
			namedStyle26.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			namedStyle26.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			namedStyle26.Locked = true;
			namedStyle26.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle26.Renderer = generalCellType25;
			namedStyle26.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			namedStyle27.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			namedStyle27.CellType = generalCellType26;
			namedStyle27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			namedStyle27.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			namedStyle27.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			namedStyle27.Locked = false;
			namedStyle27.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle27.Renderer = generalCellType26;
			namedStyle27.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			namedStyle28.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			namedStyle28.CellType = generalCellType27;
			namedStyle28.Font = new System.Drawing.Font("Arial", 8.25F);
			namedStyle28.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			namedStyle28.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			namedStyle28.Locked = false;
			namedStyle28.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle28.Renderer = generalCellType27;
			namedStyle28.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			namedStyle29.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			namedStyle29.CellType = textCellType6;
			namedStyle29.Font = new System.Drawing.Font("Arial", 8.25F);
			namedStyle29.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			namedStyle29.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			namedStyle29.Locked = true;
			namedStyle29.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle29.Renderer = textCellType6;
			namedStyle29.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			namedStyle30.CellType = generalCellType28;
			namedStyle30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			namedStyle30.Locked = false;
			namedStyle30.NoteIndicatorColor = System.Drawing.Color.Red;
			namedStyle30.Renderer = generalCellType28;
			namedStyle30.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
			this.fpSpreadAccountsAsBenchmarks.NamedStyles.AddRange(new FarPoint.Win.Spread.NamedStyle[] {
            namedStyle16,
            namedStyle17,
            namedStyle18,
            namedStyle19,
            namedStyle20,
            namedStyle21,
            namedStyle22,
            namedStyle23,
            namedStyle24,
            namedStyle25,
            namedStyle26,
            namedStyle27,
            namedStyle28,
            namedStyle29,
            namedStyle30});
			this.fpSpreadAccountsAsBenchmarks.RetainSelectionBlock = false;
			this.fpSpreadAccountsAsBenchmarks.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
			this.fpSpreadAccountsAsBenchmarks.ScrollBarMaxAlign = false;
			this.fpSpreadAccountsAsBenchmarks.ScrollBarShowMax = false;
			this.fpSpreadAccountsAsBenchmarks.ScrollBarTrackPolicy = FarPoint.Win.Spread.ScrollBarTrackPolicy.Both;
			this.fpSpreadAccountsAsBenchmarks.ScrollTipPolicy = FarPoint.Win.Spread.ScrollTipPolicy.Both;
			this.fpSpreadAccountsAsBenchmarks.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Rows;
			this.fpSpreadAccountsAsBenchmarks.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpreadAccountsAsBenchmarks_Sheet1});
			this.fpSpreadAccountsAsBenchmarks.Size = new System.Drawing.Size(672, 321);
			this.fpSpreadAccountsAsBenchmarks.TabIndex = 21;
			this.fpSpreadAccountsAsBenchmarks.TabStrip.ActiveSheetTab.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.fpSpreadAccountsAsBenchmarks.TabStrip.DefaultSheetTab.Font = new System.Drawing.Font("Tahoma", 8F);
			this.fpSpreadAccountsAsBenchmarks.TabStripPolicy = FarPoint.Win.Spread.TabStripPolicy.Never;
			this.fpSpreadAccountsAsBenchmarks.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Always;
			this.fpSpreadAccountsAsBenchmarks.VerticalScrollBarWidth = 15;
			this.fpSpreadAccountsAsBenchmarks.VisualStyles = FarPoint.Win.VisualStyles.On;
			this.fpSpreadAccountsAsBenchmarks.SelectionChanged += new FarPoint.Win.Spread.SelectionChangedEventHandler(this.fpSpreadAccountsAsBenchmarks_SelectionChanged);
			this.fpSpreadAccountsAsBenchmarks.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpreadAccountsAsBenchmarks_CellClick);
			this.fpSpreadAccountsAsBenchmarks.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpreadAccountsAsBenchmarks_CellDoubleClick);
			// 
			// fpSpreadAccountsAsBenchmarks_Sheet1
			// 
			this.fpSpreadAccountsAsBenchmarks_Sheet1.Reset();
			this.fpSpreadAccountsAsBenchmarks_Sheet1.SheetName = "Sheet1";
			// Formulas and custom names must be loaded with R1C1 reference style
			this.fpSpreadAccountsAsBenchmarks_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.ColumnCount = 5;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.RowCount = 0;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.ActiveColumnIndex = -1;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.ActiveRowIndex = -1;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.AllowNoteEdit = false;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.AutoGenerateColumns = false;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.ColumnFooter.Columns.Default.Resizable = false;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.ColumnFooter.Columns.Default.SortIndicator = FarPoint.Win.Spread.Model.SortIndicator.None;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.ColumnFooter.Columns.Default.Width = 68F;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "  ";
			this.fpSpreadAccountsAsBenchmarks_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Manager";
			this.fpSpreadAccountsAsBenchmarks_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "Client";
			this.fpSpreadAccountsAsBenchmarks_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "Account";
			this.fpSpreadAccountsAsBenchmarks_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = " As Of";
			this.fpSpreadAccountsAsBenchmarks_Sheet1.ColumnHeader.Columns.Default.Resizable = false;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.ColumnHeader.Columns.Default.SortIndicator = FarPoint.Win.Spread.Model.SortIndicator.None;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(186)), ((System.Byte)(196)), ((System.Byte)(213)));
			this.fpSpreadAccountsAsBenchmarks_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
			this.fpSpreadAccountsAsBenchmarks_Sheet1.ColumnHeader.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, 0);
			this.fpSpreadAccountsAsBenchmarks_Sheet1.ColumnHeader.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, 0);
			this.fpSpreadAccountsAsBenchmarks_Sheet1.Columns.Default.Resizable = false;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.Columns.Default.SortIndicator = FarPoint.Win.Spread.Model.SortIndicator.None;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.Columns.Default.Width = 68F;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.Columns.Get(0).Label = "  ";
			this.fpSpreadAccountsAsBenchmarks_Sheet1.Columns.Get(0).Width = 3F;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.Columns.Get(1).BackColor = System.Drawing.Color.LightSteelBlue;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.Columns.Get(1).CellType = textCellType7;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.Columns.Get(1).Font = new System.Drawing.Font("Arial", 8F);
			this.fpSpreadAccountsAsBenchmarks_Sheet1.Columns.Get(1).ForeColor = System.Drawing.Color.Yellow;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.Columns.Get(1).Label = "Manager";
			this.fpSpreadAccountsAsBenchmarks_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.Columns.Get(1).Width = 200F;

			this.fpSpreadAccountsAsBenchmarks_Sheet1.Columns.Get(2).CellType = textCellType8;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.Columns.Get(2).Label = "Client";
			this.fpSpreadAccountsAsBenchmarks_Sheet1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.Columns.Get(2).Width = 270F;

			this.fpSpreadAccountsAsBenchmarks_Sheet1.Columns.Get(3).CellType = textCellType9;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.Columns.Get(3).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fpSpreadAccountsAsBenchmarks_Sheet1.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.Columns.Get(3).Label = "Account";
			this.fpSpreadAccountsAsBenchmarks_Sheet1.Columns.Get(3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.Columns.Get(3).Width = 80F;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.Columns.Get(4).CellType = textCellType10;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.Columns.Get(4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.Columns.Get(4).Label = " As Of";
			this.fpSpreadAccountsAsBenchmarks_Sheet1.Columns.Get(4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.Columns.Get(4).Width = 100F;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.DataAutoCellTypes = false;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.DefaultStyleName = "Excel-0-15";
			this.fpSpreadAccountsAsBenchmarks_Sheet1.GrayAreaBackColor = System.Drawing.Color.FromArgb(223, 232, 242);
			this.fpSpreadAccountsAsBenchmarks_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(223, 232, 242), System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 1);
			this.fpSpreadAccountsAsBenchmarks_Sheet1.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.RowHeader.Columns.Default.Resizable = false;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.On;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
			this.fpSpreadAccountsAsBenchmarks_Sheet1.RowHeader.DefaultStyle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fpSpreadAccountsAsBenchmarks_Sheet1.RowHeader.DefaultStyle.Locked = false;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
			this.fpSpreadAccountsAsBenchmarks_Sheet1.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.On;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.RowHeader.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.FromArgb(223, 232, 242), System.Drawing.Color.FromArgb(223, 232, 242), System.Drawing.Color.FromArgb(223, 232, 242));
			this.fpSpreadAccountsAsBenchmarks_Sheet1.RowHeader.Rows.Default.Resizable = false;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.On;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.RowHeader.Visible = false;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.RowHeader.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.FromArgb(235, 235, 241), System.Drawing.Color.FromArgb(235, 235, 241), System.Drawing.Color.FromArgb(235, 235, 241));
			this.fpSpreadAccountsAsBenchmarks_Sheet1.Rows.Default.Height = 15F;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.Rows.Default.Resizable = false;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.SelectionBackColor = System.Drawing.Color.LightBlue;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.SelectionForeColor = System.Drawing.Color.Firebrick;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.SelectionStyle = FarPoint.Win.Spread.SelectionStyles.SelectionColors;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.SheetCornerHorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
			this.fpSpreadAccountsAsBenchmarks_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(186)), ((System.Byte)(196)), ((System.Byte)(213)));
			this.fpSpreadAccountsAsBenchmarks_Sheet1.SheetCornerStyle.Locked = false;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.fpSpreadAccountsAsBenchmarks_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
			this.fpSpreadAccountsAsBenchmarks_Sheet1.SheetCornerVerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.LightGray, System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
			this.fpSpreadAccountsAsBenchmarks_Sheet1.TitleInfo.BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
			this.fpSpreadAccountsAsBenchmarks_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(223, 232, 242));
			this.fpSpreadAccountsAsBenchmarks_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			// 
			// panelManagePad
			// 
			this.panelManagePad.BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
			this.panelManagePad.Controls.Add(this.textBox1);
			this.panelManagePad.Controls.Add(this.groupBox1);
			this.panelManagePad.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelManagePad.Location = new System.Drawing.Point(0, 416);
			this.panelManagePad.Name = "panelManagePad";
			this.panelManagePad.Size = new System.Drawing.Size(1247, 66);
			this.panelManagePad.TabIndex = 4;
			// 
			// textBox1
			// 
			this.textBox1.BackColor = System.Drawing.SystemColors.Info;
			this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBox1.Location = new System.Drawing.Point(12, 4);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.Size = new System.Drawing.Size(506, 54);
			this.textBox1.TabIndex = 53;
			this.textBox1.Text = "Maximum allow 5 benchmarks.  \r\nFirst is main and display as benchmark in navigatio" +
				"n.\r\nIndex, if presented, only one and first.";
			this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.buttonClearSearch);
			this.groupBox1.Controls.Add(this.textBoxSearch);
			this.groupBox1.Controls.Add(this.comboBoxTypeOfSearch);
			this.groupBox1.Controls.Add(this.buttonFind);
			this.groupBox1.Location = new System.Drawing.Point(728, 5);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(356, 50);
			this.groupBox1.TabIndex = 52;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Search:";
			// 
			// buttonClearSearch
			// 
			this.buttonClearSearch.Location = new System.Drawing.Point(273, 17);
			this.buttonClearSearch.Name = "buttonClearSearch";
			this.buttonClearSearch.Size = new System.Drawing.Size(72, 23);
			this.buttonClearSearch.TabIndex = 15;
			this.buttonClearSearch.Text = "Clear";
			this.buttonClearSearch.UseVisualStyleBackColor = true;
			this.buttonClearSearch.Click += new System.EventHandler(this.buttonClearSearch_Click);
			// 
			// textBoxSearch
			// 
			this.textBoxSearch.Location = new System.Drawing.Point(113, 18);
			this.textBoxSearch.Name = "textBoxSearch";
			this.textBoxSearch.Size = new System.Drawing.Size(157, 20);
			this.textBoxSearch.TabIndex = 5;
			this.textBoxSearch.TextChanged += new System.EventHandler(this.textBoxSearch_TextChanged);
			// 
			// comboBoxTypeOfSearch
			// 
			this.comboBoxTypeOfSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTypeOfSearch.FormattingEnabled = true;
			this.comboBoxTypeOfSearch.Items.AddRange(new object[] {
            "By Manager",
            "By Client Name",
            "By Account"});
			this.comboBoxTypeOfSearch.Location = new System.Drawing.Point(10, 18);
			this.comboBoxTypeOfSearch.Name = "comboBoxTypeOfSearch";
			this.comboBoxTypeOfSearch.Size = new System.Drawing.Size(100, 21);
			this.comboBoxTypeOfSearch.TabIndex = 4;
			this.comboBoxTypeOfSearch.SelectedIndexChanged += new System.EventHandler(this.comboBoxTypeOfSearch_SelectedIndexChanged);
			// 
			// buttonFind
			// 
			this.buttonFind.Enabled = false;
			this.buttonFind.ImageIndex = 2;
			this.buttonFind.Location = new System.Drawing.Point(273, 22);
			this.buttonFind.Name = "buttonFind";
			this.buttonFind.Size = new System.Drawing.Size(72, 23);
			this.buttonFind.TabIndex = 16;
			this.buttonFind.Text = "Find It ...";
			this.buttonFind.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonFind.UseVisualStyleBackColor = true;
			this.buttonFind.Click += new System.EventHandler(this.buttonFind_Click);
			// 
			// dataSet
			// 
			this.dataSet.DataSetName = "NewDataSet";
			this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.dataSort});
			// 
			// dataSort
			// 
			this.dataSort.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3});
			this.dataSort.TableName = "TableSort";
			// 
			// dataColumn1
			// 
			this.dataColumn1.ColumnName = "SortDouble";
			this.dataColumn1.DataType = typeof(double);
			// 
			// dataColumn2
			// 
			this.dataColumn2.ColumnName = "SortString";
			// 
			// dataColumn3
			// 
			this.dataColumn3.ColumnName = "Value";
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
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1247, 482);
			this.Controls.Add(this.panelResultPad);
			this.Controls.Add(this.panelManagePad);
			this.Controls.Add(this.toolStrip1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AccountsAsBenchmarks";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Choose Account(s) / Index As Benchmark";
			this.Activated += new System.EventHandler(this.AccountsAsBenchmarks_Activated);
			this.Load += new System.EventHandler(this.AccountsAsBenchmarks_Load);
			this.Shown += new System.EventHandler(this.AccountsAsBenchmarks_Shown);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.panelResultPad.ResumeLayout(false);
			this.panelResultPad.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadList_Sheet1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadAccountsAsBenchmarks)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadAccountsAsBenchmarks_Sheet1)).EndInit();
			this.panelManagePad.ResumeLayout(false);
			this.panelManagePad.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSort)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	
		#endregion
	}
}
