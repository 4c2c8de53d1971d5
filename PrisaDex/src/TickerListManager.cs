/*
 * Edits one ticker list, held in dataTableNew and shown in ultraGridNew, beside a universe grid
 * (ultraGridFull) that shows SearchTickerList, filled from a private copy of the shared universe
 * table or from the mutual-fund and ETF tables, as typesComboBox picks. Tickers come in from the
 * universe grid, the ticker box, a loaded file or a table of the parent's data set. File and table
 * loads build four-field tab-separated lines and pass them through FillGridByWizard. The add paths
 * skip tickers already in the list and label each row's type from the universe lookup. Save writes
 * one of three file layouts chosen by the radio buttons. Apply turns the rows into entries for the
 * parent's data manager, while listHasBeenModified and readOnly decide when the user is prompted
 * and what can be edited.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ZBaseWrapper.CommonParts;
using ZBaseWrapper.CommonParts.TickerListWizard;
using ZBaseWrapper;

namespace PrisaDex
{
	namespace GUI
	{
		public class TickerListManager : System.Windows.Forms.Form
		{
			/// <summary>
			/// Holds the image list, toolbars manager and tooltip built by the designer, so Dispose
			/// can release them together.
			/// </summary>
			private System.ComponentModel.IContainer components;
			private System.Windows.Forms.Button addFromListButton;
			private System.Windows.Forms.GroupBox groupBox1;
			private System.Windows.Forms.TextBox SearchTextBox;
			private System.Windows.Forms.Button addCurrentToNewListButton;
			private System.Windows.Forms.Button removeCurrentFromNewListButton;
			private System.Windows.Forms.Button clearNewListButton;
			private System.Windows.Forms.Button saveAsButton;
			private System.Windows.Forms.Button OKbutton;
			private System.Windows.Forms.Button cancelButton;
			/// <summary>
			/// Both grids bind to this DataSet through their DataMember names, "NewTickerList" for
			/// ultraGridNew and "SearchTickerList" for ultraGridFull, so renaming either table
			/// breaks the binding.
			/// </summary>
			private System.Data.DataSet dataSetTickerList;
			/// <summary>
			/// The designer builds this table, but loadUniversLists points the field at a copy of
			/// the shared universe table. Lookups, filters and the column index 7 in
			/// FillSearchTable then read the copy's layout.
			/// </summary>
			private System.Data.DataTable dataTableFull;
			private System.Data.DataColumn dataColumn1;
			private System.Data.DataColumn dataColumn2;
			/// <summary>
			/// The edited list. The add paths write its columns by position: 0 ticker, 1 company, 2
			/// type caption, 3 shares, 4 weight. Reordering the designer columns would put values
			/// in the wrong places.
			/// </summary>
			public System.Data.DataTable dataTableNew;
			private System.Data.DataColumn columnTicker;
			private System.Data.DataColumn dataColumn4;
			private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridNew;
			private SaveFileDialog saveFileDialog;
			private System.Windows.Forms.OpenFileDialog openFileDialog;
			private System.Windows.Forms.Button clearFilterButton;
			private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridFull;
			private Infragistics.Win.UltraWinEditors.UltraOptionSet ultraOptionSet2;
			private System.Windows.Forms.Panel TickerListManager_Fill_Panel;
			private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
			private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TickerListManager_Toolbars_Dock_Area_Left;
			private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TickerListManager_Toolbars_Dock_Area_Right;
			private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TickerListManager_Toolbars_Dock_Area_Top;
			private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TickerListManager_Toolbars_Dock_Area_Bottom;
			private System.Windows.Forms.ImageList imageListToolBar;
			private System.Windows.Forms.Button newButton;
			private System.Windows.Forms.Button openButton;
			private System.Windows.Forms.Button saveButton;
			private System.Data.DataColumn dataColumn7;
			private System.Data.DataColumn dataColumn8;
			private System.Data.DataColumn dataColumn9;
			private System.Data.DataColumn dataColumn10;
			/// <summary>
			/// The rows shown in the universe grid, two columns (ticker and upper-cased name),
			/// emptied and refilled by FillSearchTable on each change of universe choice.
			/// </summary>
			private System.Data.DataTable SearchTickerList;
			private System.Data.DataColumn dataColumn5;
			private System.Data.DataColumn dataColumn6;
			private System.Windows.Forms.Button lokupButton;
			private System.Windows.Forms.ComboBox typesComboBox;
			private System.Windows.Forms.Label label2;
			private System.Data.DataColumn columnCompany;
			private System.Windows.Forms.ToolTip toolTip1;

			/// <summary>
			/// Holds a classification code, not a name. It is put into filter strings as a quoted
			/// literal, and SetTitleOnSearchGrid turns it into a display name through the matching
			/// dictionary.
			/// </summary>
			private string MIndustry = string.Empty;
			private string XIndustry = string.Empty;
			private string Sector = string.Empty;
			/// <summary>
			/// Unlike the other three codes, InitByMainTicker never sets this one. It changes only
			/// when a caller assigns it or the lookup picker returns a code while Global Sector is
			/// chosen.
			/// </summary>
			public string GSector = string.Empty;
			/// <summary>
			/// Holds the first ticker of a list loaded by FillActiveTickerList. It chooses the
			/// starting classification filter and which rows the Load handler selects.
			/// </summary>
			private string MainTicker = string.Empty;
			/// <summary>
			/// Set by the add, remove, load and cell-edit paths. Cleared by
			/// clearNewListButton_Click and after every write attempt, so cancelButton_Click
			/// prompts only for edits made since the last save or clear.
			/// </summary>
			private bool listHasBeenModified;
			public System.Windows.Forms.TextBox listNameTextBox;
			private System.Windows.Forms.Label label3;
			private System.Windows.Forms.GroupBox groupBox2;
			private System.Windows.Forms.Button addButton;
			private System.Windows.Forms.TextBox tickerTextBox;
			private System.Windows.Forms.Label label1;
			private System.Data.DataColumn columnTickerType;
			private System.Data.DataColumn columnShares;
			private System.Data.DataColumn columnWeight;

			/// <summary>
			/// Must be set before FillActiveTickerList, FillGridByWizard, addButton_Click or
			/// AplayToContext run, as they read its data set and its data manager's quote
			/// snapshots.
			/// </summary>
			public PrisaDex.Controls.FormNew parent;
			/// <summary>
			/// Set to null when a write starts and to the save dialog's file name only after every
			/// line has been written, so it stays null if the writer throws.
			/// </summary>
			private string pathToList;
			/// <summary>
			/// Starts false, so combobox changes made while the form is built run no search.
			/// InitSearch and InitSearchByFullUniverseList set it true when they finish.
			/// </summary>
			private bool enableEvent;
			/// <summary>
			/// The list name last taken from a loaded file or passed to FillActiveTickerList. It is
			/// copied into listNameTextBox, which is what saving and Apply actually use.
			/// </summary>
			public string activeTikersListName;
			public System.Data.DataTable dataTableETF;
			private System.Data.DataColumn EtfTicker;
			private System.Data.DataColumn EtfCompany;
			public System.Data.DataTable dataTableMF;
			private System.Data.DataColumn MfTicker;
			private System.Data.DataColumn MfCompany;
			/// <summary>
			/// Set through SetAllReadOnly. Setting the field directly skips the control changes
			/// made there.
			/// </summary>
			public bool readOnly;
			private System.Windows.Forms.Label label4;
			/// <summary>
			/// Created on first use by GetEditorsValueList and then shared by every row's editors.
			/// </summary>
			private Infragistics.Win.ValueList editorsValueList;
			private System.Data.DataColumn dataColumnETFCategory;
			public System.Windows.Forms.RadioButton rbTickersWeight;
			public System.Windows.Forms.RadioButton rbTickersShares;
			public System.Windows.Forms.RadioButton rbTickersOnly;
			private System.Data.DataColumn dataColumnGSector;
			private System.Data.DataTable TickersFromPrices;
			private System.Data.DataColumn dataColumnTickerFromPrices;

			/// <summary>
			/// The universe tables are loaded before the buttons are enabled, and the Tickers Only
			/// type is set, which hides the Shares and Weight columns.
			/// </summary>
			public TickerListManager()
			{	
				InitializeComponent();
				// Index 0 is the Ticker item, so search starts in ticker mode with upper-case
				// input.
				ultraOptionSet2.CheckedIndex = 0;
				rbTickersOnly.Checked = true;
				
				// Must follow InitializeComponent, which creates dataTableMF and dataTableETF
				// before FillTickerCompanyData fills them.
				loadUniversLists();
				// The list is empty here, so Apply and Save start disabled.
				SetEnabledToActionButtons();
			}

			/// <summary>
			/// In read-only mode, Apply and New keep the state SetAllReadOnly gave them. Save is
			/// enabled only while the list has rows.
			/// </summary>
			private void SetEnabledToActionButtons()
			{
				// When readOnly is true, both buttons keep the state SetAllReadOnly left them in.
				if (!readOnly)
				{
					OKbutton.Enabled = dataTableNew.Rows.Count > 0;
					newButton.Enabled = true;
				}
				// Applies in read-only mode too, where the button's caption is Export.
				saveButton.Enabled = dataTableNew.Rows.Count > 0;
			}

			private void addFromListButton_Click(object sender, System.EventArgs e)
			{
				// false keeps the current name and type when rows already exist. LoadTickerList
				// forces a new name and type when the list is empty.
				LoadTickerList(false);
			}

			/// <summary>
			/// An empty list always takes its name and list type from the loaded file. When adding
			/// to a non-empty list, the current name and type are kept.
			/// </summary>
			private void LoadTickerList(bool setTitle)
			{
				// Adding a file to an empty list is handled like opening it.
				if (dataTableNew.Rows.Count == 0)
					setTitle = true;
				// The shared area's Ports folder is preferred when it is configured; otherwise the
				// user's own Ports folder is used.
				if (PrisaDex.Constants.ConstantsHolder.sharedAreaDir.Length > 0)
					openFileDialog.InitialDirectory = string.Format(@"{0}\Ports", PrisaDex.Constants.ConstantsHolder.sharedAreaDir);
				else
					openFileDialog.InitialDirectory = string.Format(@"{0}\Ports", PrisaDex.Constants.ConstantsHolder.userRootDir);
				// Cleared so the dialog does not propose the previously chosen file.
				openFileDialog.FileName = string.Empty;
				// Cancelling the dialog leaves the list, name, caption and cursor unchanged.
				if (openFileDialog.ShowDialog() == DialogResult.OK)
				{
					this.Cursor = Cursors.WaitCursor;
					// Collects four-field lines. FillWellKnownType appends to it and then passes
					// the whole collection to FillGridByWizard.
					StringCollection tickerList = new StringCollection();
					if (File.Exists(openFileDialog.FileName))
					{
						// The type is judged from the file. Only the three known types or none are
						// handled below.
						ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList typeOfList = ZBaseWrapper.CommonParts.CommonFunctions.GetTypeOfList(openFileDialog.FileName);
						// A file whose extension names a known type but fails validation is
						// handled as unknown, so it goes through the import wizard.
						if ((typeOfList != ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.none) && !ZBaseWrapper.CommonParts.CommonFunctions.ItIsValidTickersList(openFileDialog.FileName))
						{
							typeOfList = ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.none;
						}
						// For each known type, a reset title also switches the radio button, which
						// changes which columns are visible before the rows arrive.
						switch (typeOfList)
						{
							// A plain ticker file. Two-field lines in it are dropped by
							// FillWellKnownType.
							case ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.tickersWithoutValue:
							{
								if (setTitle)
									rbTickersOnly.Checked = true;
								FillWellKnownType(tickerList, typeOfList);
								break;
							}
							// A shares file. The second field becomes the Shares value.
							case ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.tickersShares:
							{
								if (setTitle)
									rbTickersShares.Checked = true;
								FillWellKnownType(tickerList, typeOfList);
								break;
							}
							// A weight file. The second field becomes the Weight value, with any
							// "%" removed.
							case ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.tickersWeight:
							{
								if (setTitle)
									rbTickersWeight.Checked = true;
								FillWellKnownType(tickerList, typeOfList);
								break;
							}
							// Unknown or invalid files go through the import wizard instead of
							// being parsed directly.
							case ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.none:
							{
								try
								{
									// Opening and closing a reader first checks that the file can
									// be read. Any failure here or in the wizard is swallowed and
									// leaves the list as it was.
									StreamReader tickerStreamr = new StreamReader(openFileDialog.FileName);
									tickerStreamr.Close();
									// The wizard is given the chosen path and may set its filePath
									// to another file, which is what gets loaded.
									TickersListImportWizard wizard = new TickersListImportWizard();
									wizard.filePath = openFileDialog.FileName;
									if (wizard.ShowDialog() == DialogResult.OK)
									{
										// The wizard may hand back a different file, so the type
										// is detected again from that path. FillWellKnownType also
										// reads from openFileDialog.FileName.
										openFileDialog.FileName = wizard.filePath;
										// If the new path has no known type, no radio button
										// changes. FillWellKnownType still reads it as a plain
										// list, since two-field lines need a share or weight type.
										typeOfList = ZBaseWrapper.CommonParts.CommonFunctions.GetTypeOfList(openFileDialog.FileName);
										switch (typeOfList)
										{
											case ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.tickersWithoutValue:
											{
												if (setTitle)
													rbTickersOnly.Checked = true;
												break;
											}
											case ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.tickersShares:
											{
												if (setTitle)
													rbTickersShares.Checked = true;
												break;
											}
											case ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.tickersWeight:
											{
												if (setTitle)
													rbTickersWeight.Checked = true;
												break;
											}
										}
										FillWellKnownType(tickerList, typeOfList);
										// Marks the list as changed even if the converted file
										// added no rows.
										listHasBeenModified = true;
									}
								}
								catch (Exception)
								{
								}
								break;
							}
						}
					}
					// The name comes from the chosen file whether or not it was read. For example,
					// picking "C:\Ports\Tech.txw" names the list "Tech".
					if (setTitle)
					{
						activeTikersListName = System.IO.Path.GetFileNameWithoutExtension(openFileDialog.FileName);
						listNameTextBox.Text = activeTikersListName;
						if (dataTableNew.Rows.Count > 0)
						{
							// For example, a file "Tech" with 12 rows gives the caption "Tech ( 12
							// companies )".
							ultraGridNew.Text = string.Format("{0} ( {1} companies )", System.IO.Path.GetFileNameWithoutExtension(openFileDialog.FileName), dataTableNew.Rows.Count);
						}
						else
							ultraGridNew.Text = System.IO.Path.GetFileNameWithoutExtension(openFileDialog.FileName);
					}
					else
					{
						// When rows were added to an existing list, the list name stays and only
						// the caption changes.
						if (dataTableNew.Rows.Count > 0)
						{
							ultraGridNew.Text = string.Format("New Ticker List( {0} companies )", dataTableNew.Rows.Count);
						}
						else
						{
							// Reached only when the list is still empty after adding, so the name
							// is reset too.
							listNameTextBox.Text = "New Ticker List";
							ultraGridNew.Text = "New Ticker List";
						}
					}
					// Commits the added rows so later Delete calls remove them outright instead of
					// leaving them in a modified state.
					dataTableNew.AcceptChanges();
					// Rows may have been added, so Apply and Save are re-evaluated.
					SetEnabledToActionButtons();
					// The wait cursor is restored here. An exception thrown on the known-type
					// paths would leave it showing.
					this.Cursor = Cursors.Default;
				}
			}

			/// <summary>
			/// Reads the file named by openFileDialog.FileName, not a parameter, so the dialog must
			/// already point at the file. Only lines with one or two tab-separated fields produce
			/// entries. A two-field line is kept only for share or weight lists.
			/// </summary>
			private void FillWellKnownType(StringCollection tickerList, ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList type)
			{
				// The reader stays open until FillGridByWizard has finished, since that call is
				// inside this block.
				using (StreamReader tickerStreamr = new StreamReader(openFileDialog.FileName))
				{
					string line;
					while ((line = tickerStreamr.ReadLine()) != null)
					{
						// The whole line is upper-cased, so tickers are matched and stored in
						// upper case.
						line = line.ToUpper();
                        // Splitting on tab only, so a line such as "AAPL 100" with a space has one
                        // field and keeps the space inside the ticker text.
                        string[] strSubs = line.Split('\t');
                        // Blank lines and lines whose first field is only spaces are skipped.
                        if (strSubs.Length == 0 || strSubs[0].Trim().Length == 0)
                            continue;
                        // Lines whose first field fails ValidateTicker are skipped without a
                        // message. Universe and snapshot checks come later, in FillGridByWizard.
                        bool isValidSym = ZBaseWrapper.CommonParts.CommonFunctions.ValidateTicker(strSubs[0].Trim()); 
                        if(isValidSym)
						{
						    string tickerString = null;
						    // Lines with three or more fields match no case and are dropped.
						    switch (strSubs.Length)
						    {
							    case 1:
								    {
									    // For example, "AAPL" becomes "AAPL\tUnknown\t0\t0". The
									    // "Unknown" type is not used later, because
									    // FillGridByWizard takes the type from the universe
									    // lookup.
									    tickerString = string.Format("{0}\t{1}\t{2}\t{3}", strSubs[0], "Unknown", 0, 0);
									    tickerList.Add(tickerString);
									    break;
								    }
							    case 2:
								    {
									    // For example, "IBM\t250" in a share list becomes
									    // "IBM\tUnknown\t250\t0". A shares value that is not an
									    // integer, such as "12.5", becomes 0.
									    if (type == ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.tickersShares)
									    {
										    int shares = 0;
										    Int32.TryParse(strSubs[1], out shares);
										    tickerString = string.Format("{0}\t{1}\t{2}\t{3}", strSubs[0], "Unknown", shares, 0);
										    tickerList.Add(tickerString);
									    }
									    else if (type == ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.tickersWeight)
									    {
										    double weight = 0;
										    // The "%" that WriteListToFile appends to weights is
										    // stripped here, so saved weight files load back.
										    string weightStr = strSubs[1].Replace("%", "").Trim();
										    Double.TryParse(weightStr, out weight);
										    // Output follows the four-field layout
										    // FillGridByWizard expects. For example, "MSFT\t12.5%"
										    // in a weight list becomes "MSFT\tUnknown\t0\t12.50".
										    // Any unparsable number is written as 0.
										    tickerString = string.Format("{0}\t{1}\t{2}\t{3}", strSubs[0], "Unknown", 0, weight.ToString("#.00"));
										    tickerList.Add(tickerString);
									    }
									    break;
								    }
						        }
						    }
					    }
					// The collection passes through FillGridByWizard once, after the whole file
					// has been read. Duplicate and snapshot checks happen there.
					FillGridByWizard(tickerList);
					listHasBeenModified = true;
				}
			}

			/// <summary>
			/// Order matters. cancelButton_Click first offers to save the current edited list, then
			/// clearNewListButton_Click empties it and resets the modified flag, and only then is
			/// the named table loaded.
			/// </summary>
			public void FillActiveTickerList(string tickersListName)
			{
				activeTikersListName = tickersListName;
				StringCollection tickerList = new StringCollection();
				// The named table must exist in the parent's data set with Ticker, Type, Volume
				// and Weight columns. Volume feeds the Shares column.
				DataTable tickersTable = parent.marketMonitorDataSet.Tables[tickersListName];
                DataRow[] rows = tickersTable.Select();
				int i = 0;
				// Each row becomes the same four-field line that file loads produce, so all
				// sources share one path into the grid.
				for (i = 0; i < rows.Length; i++)
					tickerList.Add(string.Format("{0}\t{1}\t{2}\t{3}", rows[i]["Ticker"], rows[i]["Type"], rows[i]["Volume"],rows[i]["Weight"]));
				// Called with null arguments purely for its save prompt. Both handlers ignore
				// their arguments.
				cancelButton_Click(null, null);
				clearNewListButton_Click(null, null);
				FillGridByWizard(tickerList);
				listNameTextBox.Text = activeTikersListName;
				// Reset first, so an empty table leaves MainTicker empty and InitByMainTicker
				// clears the classification codes.
				MainTicker = "";
				if (dataTableNew.Rows.Count > 0)
				{
					// The first ticker becomes MainTicker, which InitSearch uses to choose the
					// industry, sub-industry and sector filters.
					MainTicker = (string)dataTableNew.Rows[0][0];
					ultraGridNew.Text = string.Format("Ticker List ( {0} companies )", dataTableNew.Rows.Count);
                }
				else
					ultraGridNew.Text = "Ticker List";
				// Rebuilds the universe grid around the new first ticker's classification.
				InitSearch();
				SetEnabledToActionButtons();

			}

			/// <summary>
			/// If MainTicker is not in the universe, the previous classification values are kept.
			/// They are cleared only when MainTicker is empty.
			/// </summary>
			private void InitByMainTicker()
			{
				if (MainTicker != null && MainTicker != string.Empty)
				{
					// The ticker is placed in the filter literal as is. The universe copy must
					// hold MInd, SubInd and Sector columns for the reads below.
					DataRow[] row = dataTableFull.Select(" ticker = '" + MainTicker + "'");
					if (row.Length != 0)
					{
						// The casts need string values. A DBNull in any of these columns throws an
						// InvalidCastException.
						MIndustry = (string)row[0]["MInd"];
						XIndustry = (string)row[0]["SubInd"];
						Sector =  (string)row[0]["Sector"];
					}
				}
				else
				{
					MIndustry = string.Empty;
					XIndustry = string.Empty;
					Sector = string.Empty;
					MainTicker = string.Empty;
				}
			}

			/// <summary>
			/// Each entry is a bare ticker with no shares or weight. Unlike FillGridByWizard, this
			/// path runs neither ValidateTicker nor the snapshot check.
			/// </summary>
			private void FillGridFromList(StringCollection tickerList)
			{
				if (tickerList == null)
					return;
				string ticker = null;
				for (int i = 0; i < tickerList.Count; i++)
				{
					ticker = tickerList[i].Trim();
						DataRow row = null;
						PrisaDex.Management.CommonFunctions.TypeOfUniverseList typeOfTicker =
							PrisaDex.Management.CommonFunctions.GetTickerTypeAndDescription(
							ticker, dataTableMF, dataTableETF, dataTableFull, out row);
						// Duplicates are skipped, so each ticker appears once in the list.
						DataRow[] rows = dataTableNew.Select(" ticker = '" + ticker + "'");
						if (rows.Length == 0)
						{
							DataRow newRow = dataTableNew.NewRow();
							if (row != null)
							{
								// The matching table's first two columns are read by position as
								// ticker and name, so the universe, MF and ETF tables must keep
								// that order.
								newRow[0] = (string)row[0];
								newRow[1] = ((string)row[1]).ToUpper();
							}
							else
								newRow[0] = ticker;
							switch (typeOfTicker)
							{
								case PrisaDex.Management.CommonFunctions.TypeOfUniverseList.mutualFunds:
									newRow[2] = "Mutual Funds";
									break;
								case PrisaDex.Management.CommonFunctions.TypeOfUniverseList.exchangeTradedFunds:
									newRow[2] = "Exchange Traded Funds";
									break;
								case PrisaDex.Management.CommonFunctions.TypeOfUniverseList.individualCompanies:
									newRow[2] = "Individual Companies";
									break;
								default:
									newRow[2] = "Unknown";
									break;
							}
							dataTableNew.Rows.Add(newRow);
							listHasBeenModified = true;
							// The ticker box is cleared and refocused after each added row.
							tickerTextBox.Text = string.Empty;
							tickerTextBox.Select();
						}
				}
			}

			/// <summary>
			/// Each entry must be a tab-separated line with at least four fields (ticker, type,
			/// shares, weight), or reading w[2] and w[3] throws. The type field is ignored; the
			/// type comes from the universe lookup instead. Shares or weight that fail to parse
			/// become 0.
			/// </summary>
			public void FillGridByWizard(StringCollection list)
			{
				if (list == null)
					return;
				string ticker = null;
				for (int i = 0; i < list.Count; i++)
				{
					// Fields are not trimmed apart from the ticker, but TryParse below tolerates
					// surrounding spaces.
					string[] fields = list[i].Split('\t');
					ticker = fields[0].Trim();
					DataRow row = null;
					// row receives the matching universe, ETF or mutual-fund row, or null when
					// none matches.
					PrisaDex.Management.CommonFunctions.TypeOfUniverseList typeOfTicker =
						PrisaDex.Management.CommonFunctions.GetTickerTypeAndDescription(
							ticker, dataTableMF, dataTableETF, dataTableFull, out row);
					// Tickers failing ValidateTicker are skipped with no prompt and no effect on
					// the rest of the list.
					bool validTicker = ZBaseWrapper.CommonParts.CommonFunctions.ValidateTicker(ticker); 

					if(validTicker)
					{
						// Tickers already in the list are skipped, so loading the same file twice
						// adds nothing.
						DataRow[] rows = dataTableNew.Select(" ticker = '" + ticker + "'");
						if (rows.Length == 0)
						{
							DataRow newRow = dataTableNew.NewRow();
							if (row != null)
							{
                                // The ticker spelling comes from the matched table, not from the
                                // input line.
                                newRow[0] = (string)row[0];
                                newRow[1] = ((string)row[1]).ToUpper();
							}
							else
                            {
								newRow[0] = ticker;
                            }
							switch (typeOfTicker)
							{
								case PrisaDex.Management.CommonFunctions.TypeOfUniverseList.mutualFunds:
									newRow[2] = "Mutual Funds";
									break;
								case PrisaDex.Management.CommonFunctions.TypeOfUniverseList.exchangeTradedFunds:
									newRow[2] = "Exchange Traded Funds";
									break;
								case PrisaDex.Management.CommonFunctions.TypeOfUniverseList.individualCompanies:
									newRow[2] = "Individual Companies";
									break;
								default:
									newRow[2] = "Unknown";
									break;
							}
							int shares = 0;
							double weight = 0;
							// Under the en-US culture set by Main, a dot is the decimal separator
							// and commas group thousands.
							Int32.TryParse(fields[2], out shares);
							newRow[3] = shares;
							Double.TryParse(fields[3], out weight);
							newRow[4] = weight;
							// A ticker missing from every universe table is still accepted if
							// either quote snapshot holds it. Otherwise the user is asked. OK
							// skips only this ticker; Cancel stops the rest of the list.
							if (typeOfTicker != PrisaDex.Management.CommonFunctions.TypeOfUniverseList.none 
                                    || parent.dataManager.SnapshotDelayedQuotesDictionary.ContainsKey(ticker)
                                    || parent.dataManager.SnapshotRealTimeQuotesDictionary.ContainsKey(ticker))
							{
								dataTableNew.Rows.Add(newRow);
								listHasBeenModified = true;
							}
							else
							{
								// The row was never added to the table, so nothing needs removing.
								newRow = null;
								string message = string.Format("Stock {0} is not in system, if you believe the ticker is correct\r\n" +
										"please contact Dorvera Support (555-010-0199), or if you are\r\n" +
										"          not sure of the ticker use the \"Ticker Look Up\".", ticker);
								// The break leaves the for loop, so later entries are not read,
								// while rows already added stay.
								if (MessageBox.Show(message, "Load Tickers List", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
									break;
							}
						}
					}
				}
				// Commits the added rows so a later Delete removes them outright.
				dataTableNew.AcceptChanges();
				// Also cleared when nothing was added, unlike in FillGridFromList.
				tickerTextBox.Text = string.Empty;
				tickerTextBox.Select();
			}

			/// <summary>
			/// The type comes from the universe choice. Index 4 means mutual funds, index 5 means
			/// ETFs, and everything else counts as individual companies. Tickers already in the
			/// list are skipped.
			/// </summary>
			private void addCurrentToNewListButton_Click(object sender, System.EventArgs e)
			{
				// With no selected universe rows, only the button state is refreshed.
				if (ultraGridFull.Selected.Rows.Count > 0)
				{
					UltraGridRow activeRow = null;
					for (int i = 0; i < ultraGridFull.Selected.Rows.Count; i++)
					{
						activeRow = ultraGridFull.Selected.Rows[i];
						// The cell text is used as the ticker, so the duplicate check compares the
						// universe grid's spelling.
						DataRow[] rows = dataTableNew.Select(" ticker = '" + activeRow.Cells[0].Text + "'");
						if (rows.Length == 0)
						{
							DataRow newRow = dataTableNew.NewRow();
							newRow[0] = activeRow.Cells[0].Text;
							// CorrectUpperLow's result is upper-cased anyway, so the stored name
							// ends up fully upper-case.
							newRow[1] = PrisaDex.Management.CommonFunctions.CorrectUpperLow(activeRow.Cells[1].Text).ToUpper();
							switch (typesComboBox.SelectedIndex)
							{
								case 4:
									newRow[2] = "Mutual Funds";
									break;
								case 5:
									newRow[2] = "Exchange Traded Funds";
									break;
								default:
									newRow[2] = "Individual Companies";
									break;
							}
							dataTableNew.Rows.Add(newRow);
							listHasBeenModified = true;
						}
					}
					// The caption uses "New Ticker List" even when the list has another name in
					// listNameTextBox.
					ultraGridNew.Text = string.Format("New Ticker List( {0} companies )", dataTableNew.Rows.Count);
					dataTableNew.AcceptChanges();
				}
				SetEnabledToActionButtons();
			}

			/// <summary>
			/// Builds a filter such as "ticker IN ( 'AAPL', 'MSFT' )" from the selected rows.
			/// </summary>
			private void removeCurrentFromNewListButton_Click(object sender, System.EventArgs e)
			{
				if (ultraGridNew.Selected.Rows.Count > 0)
				{
					UltraGridRow activeRow = null;
					StringBuilder sb = new StringBuilder();
					// Each selected row adds one quoted ticker. The last adds the closing
					// parenthesis, so the filter is complete once the loop ends.
					sb.Append("ticker IN ( ");
					for (int i = 0; i < ultraGridNew.Selected.Rows.Count; i++)
					{
						activeRow = ultraGridNew.Selected.Rows[i];
						sb.Append("'" + activeRow.Cells[0].Text + "'");
						if (i < ultraGridNew.Selected.Rows.Count - 1)
							sb.Append(", ");
						else
							sb.Append(" )");
					}
					// Select returns each listed ticker's row once. Tickers no longer present
					// simply match nothing.
					DataRow[] rows = dataTableNew.Select(sb.ToString());
					// Rows are deleted from last to first.
					for (int i = rows.Length - 1; i >= 0; i--)
					{
						rows[i].Delete();
						listHasBeenModified = true;
					}
					// Deleted rows stay in Rows until AcceptChanges, but DataTable.Rows.Count does
					// include them in this state, so the caption count is taken before they are
					// removed.
					if (dataTableNew.Rows.Count > 0)
					{
						ultraGridNew.Text = string.Format("New Ticker List( {0} companies )", dataTableNew.Rows.Count);
					}
					else
						ultraGridNew.Text = "New Ticker List";
					// Delete only marks the rows; AcceptChanges removes them from Rows.
					dataTableNew.AcceptChanges();
				}
				SetEnabledToActionButtons();
			}

			/// <summary>
			/// Clearing resets the modified flag, so a following close does not prompt to save.
			/// </summary>
			private void clearNewListButton_Click(object sender, System.EventArgs e)
			{
				listNameTextBox.Text = "New Ticker List";
				// Rows.Clear removes the rows without marking them deleted. AcceptChanges then
				// leaves an empty, unchanged table.
				dataTableNew.Rows.Clear();
				dataTableNew.AcceptChanges();
                ultraGridNew.Text = "New Ticker List";
                listHasBeenModified = false;
				SetEnabledToActionButtons();
				// Focus moves to the name box, ready for naming a new list.
				listNameTextBox.Focus();
			}

			/// <summary>
			/// The filter sets the extension from the list type: .txt for tickers only, .txs for
			/// shares, .txw for weights.
			/// </summary>
			private void saveAsButton_Click(object sender, System.EventArgs e)
			{
				// The save dialog prefers the shared area's Ports folder, like the load dialog.
				if (PrisaDex.Constants.ConstantsHolder.sharedAreaDir.Length > 0)
					saveFileDialog.InitialDirectory = string.Format(@"{0}\Ports", PrisaDex.Constants.ConstantsHolder.sharedAreaDir);
				else
					saveFileDialog.InitialDirectory = string.Format(@"{0}\Ports", PrisaDex.Constants.ConstantsHolder.userRootDir);
				// The list name is proposed as the file name, and the filter below adds the
				// extension.
				saveFileDialog.FileName = listNameTextBox.Text;
				// If no radio button is checked, the filter keeps its previous value.
				if (rbTickersOnly.Checked)
					saveFileDialog.Filter = "Tickers files|*.txt";
				else if (rbTickersShares.Checked)
					saveFileDialog.Filter = "Tickers files|*.txs";
				else if (rbTickersWeight.Checked)
					saveFileDialog.Filter = "Tickers files|*.txw";
				if (saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					// Cancelling the dialog writes nothing and leaves the modified flag as it was.
					WriteListToFile(saveFileDialog.FileName);
				}
			}

			/// <summary>
			/// The line format follows the list type: the bare ticker, "ticker\tshares", or
			/// "ticker\tweight%".
			/// </summary>
			private void WriteListToFile(string path)
			{
				StreamWriter sw = null;
				try
				{
					pathToList = null;
					// StreamWriter replaces an existing file at this path.
					sw = new System.IO.StreamWriter(path);
					for (int i = 0; i < dataTableNew.Rows.Count; i++)
					{
						if (rbTickersOnly.Checked)
							sw.WriteLine(dataTableNew.Rows[i][0]);
						else if (rbTickersShares.Checked)
							sw.WriteLine(string.Format("{0}\t{1}", dataTableNew.Rows[i]["Ticker"], dataTableNew.Rows[i]["Shares"]));
						else if (rbTickersWeight.Checked)
							sw.WriteLine(string.Format("{0}\t{1}%", dataTableNew.Rows[i]["Ticker"], dataTableNew.Rows[i]["Weight"]));
					}
					pathToList = saveFileDialog.FileName;
				}
				finally
				{
					// The writer is flushed and closed even when a line fails, and the exception
					// still reaches the caller.
					if (sw != null)
					{
						sw.Flush();
						sw.Close();
					}
					// The modified flag is cleared here whatever happens during the write.
					listHasBeenModified = false;
				}
			}

			/// <summary>
			/// The sum of the Weight summary is checked only for weight lists. For example, 60 + 50
			/// = 110 is rejected, while exactly 100.00 passes.
			/// </summary>
			private void OKbutton_Click(object sender, System.EventArgs e)
			{
					// Pending cell edits are pushed into dataTableNew before the weights are summed
					// and AplayToContext reads it.
					ultraGridNew.UpdateData();
					// The summary value is the grid's Weight sum. Share and plain lists skip the
					// check.
					if (rbTickersWeight.Checked
						&& Convert.ToDouble(ultraGridNew.Rows.SummaryValues["Weight"].Value) > 100.00)
					{
						// The form stays open with the list unchanged, so the user can correct the
						// weights.
						MessageBox.Show("Sum of weights can not be more than 100.00.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}
					// Apply runs before the form closes, and DialogResult OK tells a modal caller
					// the list was applied.
					AplayToContext();
					DialogResult = System.Windows.Forms.DialogResult.OK;
					Close();
			}

			/// <summary>
			/// Builds one line per row as "ticker\tcode\tshares\tweight", where code is MFTKR,
			/// ETFTKR, TKR or NONE. An empty list applies nothing.
			/// </summary>
			public void AplayToContext()
			{
				StringCollection stockTickerforWatchlist = new StringCollection();
				for (int i = 0; i < dataTableNew.Rows.Count; i++)
				{
					string portfoioType = null;
					// The cast needs a string Type. Captions outside the three known ones, such as
					// "Unknown", become NONE.
					switch ((string)dataTableNew.Rows[i]["Type"])
					{
						case "Mutual Funds":
							portfoioType = "MFTKR";
							break;
						case "Exchange Traded Funds":
							portfoioType = "ETFTKR";
							break;
						case "Individual Companies":
							portfoioType = "TKR";
							break;
						default:
							portfoioType = "NONE";
							break;

					}
					// For example, an individual company with 10 shares and no weight gives
					// "AAPL\tTKR\t10\t0".
					stockTickerforWatchlist.Add(string.Format("{0}\t{1}\t{2}\t{3}",
						dataTableNew.Rows[i]["Ticker"], portfoioType, dataTableNew.Rows[i]["Shares"], dataTableNew.Rows[i]["Weight"]));
				}
				if (stockTickerforWatchlist.Count > 0)
				{
					// Watch lists are matched by the list name shown in listNameTextBox, not by
					// activeTikersListName.
					DataTable dt = parent.marketMonitorDataSet.Tables["StatusOfWatchLists"];
					// Single quotes are doubled so a list name containing an apostrophe stays a
					// valid Select literal.
					DataRow[] statusRows = dt.Select(" WatchListName='" + listNameTextBox.Text.Replace("'", "''") + "' ");
					if (statusRows.Length != 0)
					{
						// The cast needs FullPath to hold a string.
						string fullpath = (string)statusRows[0]["FullPath"];
						string extension = null;
						if (rbTickersOnly.Checked)
							extension = ".txt";
						else if (rbTickersShares.Checked)
							extension = ".txs";
						else if (rbTickersWeight.Checked)
							extension = ".txw";
						// The stored path gets the extension matching the current list type. If
						// the old file no longer exists, the path is rebuilt under the user's
						// Ports folder from the list name.
						if (!File.Exists(fullpath))
							fullpath = string.Format(@"{0}\Ports", PrisaDex.Constants.ConstantsHolder.userRootDir) + "\\" + listNameTextBox.Text + extension;
						else fullpath = Path.ChangeExtension(fullpath, extension);
						// The new path is committed to the status table before the file is written
						// to it.
						statusRows[0]["FullPath"] = fullpath;
						dt.AcceptChanges();
						// The file is written in the layout of the current radio button, matching
						// the extension chosen above.
						WriteListToFile(fullpath);
					}
					// The watch list is passed on whether or not a StatusOfWatchLists row was
					// found. Only the file write depends on that row.
					parent.dataManager.AddTickersGroupFromList(listNameTextBox.Text, stockTickerforWatchlist, false);
				}
			}

			/// <summary>
			/// Prompts only when the list is editable, modified and not empty. The button's
			/// DialogResult of Cancel closes a modal form after this runs. Other methods call it
			/// directly just to get the save prompt.
			/// </summary>
			private void cancelButton_Click(object sender, System.EventArgs e)
			{
				// A read-only, unchanged or empty list closes with no prompt.
				if (!readOnly && listHasBeenModified && dataTableNew.Rows.Count > 0)
				{
					if (MessageBox.Show("Do you want to save the changes to Ticker List?",
								"", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
					{
						// The first cell becomes active before the save dialog opens.
						ultraGridNew.ActiveCell = ultraGridNew.Rows[0].Cells[0];
						// Goes straight to the save dialog, so declining it still closes the form.
						saveAsButton_Click(null, null);
					}
				}
			}

			/// <summary>
			/// dataTableFull is replaced by a copy of the shared universe table, so filtering here
			/// never touches the shared one.
			/// </summary>
			private void loadUniversLists()
			{
				// Copy takes both schema and rows, so filters and selects here cannot change the
				// shared table.
				dataTableFull = PrisaDex.Management.CommonFunctions.main.dataTableFull.Copy();
                // Both fund tables are filled into the designer tables this form owns.
                PrisaDex.Management.CommonFunctions.FillTickerCompanyData(dataTableMF, PrisaDex.Management.CommonFunctions.TypeOfUniverseList.mutualFunds);
				PrisaDex.Management.CommonFunctions.FillTickerCompanyData(dataTableETF, PrisaDex.Management.CommonFunctions.TypeOfUniverseList.exchangeTradedFunds);
			}

			/// <summary>
			/// enableEvent is held false so that setting SelectedIndex does not run
			/// typesComboBox_SelectedIndexChanged. That handler would clear the search text and
			/// fill the grid a second time.
			/// </summary>
			public void  InitSearch()
			{
				enableEvent = false;
				InitByMainTicker();
				// A known industry starts the universe grid on the Industry filter. Otherwise it
				// starts on the full universe at index 6.
				if (!string.IsNullOrEmpty(MIndustry))
					typesComboBox.SelectedIndex = 0;
				else
					typesComboBox.SelectedIndex = 6;
				InitSearchByCombobox();
				SelectFirstRow();
				enableEvent = true;
			}

			public void InitSearchByFullUniverseList()
			{
				// Only the name is reset. Rows already in dataTableNew stay.
				listNameTextBox.Text = "New Ticker List";
				enableEvent = false;
				InitByMainTicker();
				// Index 6 is the full universe of individual companies.
				typesComboBox.SelectedIndex = 6;
				InitSearchByCombobox();
				SelectFirstRow();
				enableEvent = true;
			}

			/// <summary>
			/// Industry, sub-industry, sector and global-sector choices filter the universe by the
			/// stored code. S&amp;P 500 keeps rows whose SP500 is not '0'. Fund choices take every
			/// fund row. Any other index uses an empty filter, which returns the whole universe.
			/// </summary>
			public void InitSearchByCombobox()
			{
				string filterString = null;
				DataRow[] rows = null;
				switch (typesComboBox.SelectedIndex)
				{
					case 7:	// Global Sector
						// For example, a GSector code "X" gives the filter " GSector = 'X' ". An
						// empty code keeps only rows whose column is empty.
						filterString = string.Format(" GSector = '{0}' ", GSector);
						lokupButton.Enabled = true;
						break;
					case 2:   // Sector
						filterString = string.Format(" Sector = '{0}' ", Sector);
						lokupButton.Enabled = true;
						break;
					case 1:   // SubIndustry
                        filterString = string.Format(" SubInd = '{0}' ", XIndustry);
						lokupButton.Enabled = true;
						break;
					case 0:   // Industry
						filterString = string.Format(" MInd = '{0}' ", MIndustry);
						lokupButton.Enabled = true;
						break;
					case 3:    // S&P 500
						// Rows whose SP500 column is the string '0' are left out, as are those
						// where it is null, since the comparison is not true for nulls.
						filterString = " SP500 <> '0' ";
						lokupButton.Enabled = false;
						break;
					// filterString stays null for the fund indexes. The second switch reads the
					// fund tables directly, so it is never used there.
					case 4: // Mutual Funds
						lokupButton.Enabled = false;
						break;
					case 5: // Exchange Traded Funds
						lokupButton.Enabled = false;
						break;
					default: // Custom List
						lokupButton.Enabled = false;
						filterString = "";
						break;
				}
				// Only universe rows use the long company name. Fund tables keep their name in
				// column 1.
				bool longName = false;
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
						// An empty filter string makes Select return every row of the universe
						// copy.
						rows = dataTableFull.Select(filterString);
						break;
				}
				// The search table is rebuilt from scratch, so rows from the previous choice do
				// not remain.
				FillSearchTable(rows, true, longName);
			}

			private void FillSearchTable(DataRow[] rows, bool clear, bool longName)
			{
				ultraGridFull.PerformLayout();
				if (clear)
					SearchTickerList.Rows.Clear();
				for (int i = 0; i < rows.Length; i++)
				{
					DataRow newRow = SearchTickerList.NewRow();
					// Column 0 of each source table is read as the ticker.
					newRow[0] = rows[i][0];
					if (longName)
					{
						// Column index 7 refers to the layout of the copied universe table, which
						// is wider than the seven columns declared in the designer.
						newRow[1] = ((string)rows[i][7]).ToUpper();
					}
					else
						newRow[1] = ((string)rows[i][1]).ToUpper();
					SearchTickerList.Rows.Add(newRow);
				}
				ultraGridFull.ResumeLayout();
				// The title is set from the new row count.
				SetTitleOnSearchGrid();
			}

			/// <summary>
			/// Codes are shown through the name dictionaries. An unknown code falls back to the
			/// combobox caption, and any index without a name gets the full-universe title.
			/// </summary>
			private void SetTitleOnSearchGrid()
			{
                string industryName = null;
                switch (typesComboBox.SelectedIndex)
                {
                    // Mutual funds, ETFs and the full universe fall to the null case. For example,
                    // 300 ETF rows give " Full Universe list: ( 300 companies )".
                    case 4: // Mutual Funds
                        industryName = null;
                        break;
                    case 3: // S&P 500
                        industryName = "S&P 500";
                        break;
                    case 7: // Global Sector
                        // The dictionaries map codes to display names. A code with no entry shows
                        // the combobox caption instead.
                        if (PrisaDex.Management.CommonFunctions.GSector.ContainsKey(GSector))
                        {
                            industryName = ((string)PrisaDex.Management.CommonFunctions.GSector[GSector]);
                        }
                        else
                            industryName = "Global Sector";
                        break;
                    case 2: // Sector
                        if (PrisaDex.Management.CommonFunctions.XSector.ContainsKey(Sector))
                        {
                            industryName = ((string)PrisaDex.Management.CommonFunctions.XSector[Sector]);
                        }
                        else
                            industryName = "Dorvera Econ Sector";
                        break;
                    case 1: // SubIndustry
                        if (PrisaDex.Management.CommonFunctions.XIndustry.ContainsKey(XIndustry))
                        {
                            industryName = ((string)PrisaDex.Management.CommonFunctions.XIndustry[XIndustry]);
                        }
                        else
                            industryName = "Dorvera SubIndustry";
                        break;
                    case 0: // Industry
                        if (PrisaDex.Management.CommonFunctions.MIndustry.ContainsKey(MIndustry))
                        {
                            industryName = ((string)PrisaDex.Management.CommonFunctions.MIndustry[MIndustry]);
                        }
                        else
                            industryName = "Dorvera Industry";
                        break;
                }
				// For example, Industry with a known code and 42 rows gives "Universe list: <name>
				// ( 42 companies )".
				if (industryName != null)
					ultraGridFull.Text = string.Format("Universe list: {0} ( {1} companies )", industryName, SearchTickerList.Rows.Count);
				else
					ultraGridFull.Text = string.Format(" Full Universe list: ( {0} companies )", SearchTickerList.Rows.Count);
			}

			/// <summary>
			/// Only the column being searched carries a sort indicator. An existing direction is
			/// kept, and None becomes Ascending. The Synchronize methods depend on this to pick
			/// their comparison.
			/// </summary>
			private void InitIndicators(UltraGridBand band)
			{
				// Index 0 is Ticker search, index 1 Company search.
				if (ultraOptionSet2.CheckedIndex == 0)
				{
					// Clearing the other column's indicator leaves one searched column with a sort
					// direction.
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
			/// Wired to ultraOptionSet2's ValueChanged in the designer, despite the handler's name.
			/// </summary>
			private void ultraOptionSet1_ValueChanged(object sender, System.EventArgs e)
			{
				// Tickers are typed in upper case to match the stored values. Company search keeps
				// the user's casing.
				if (ultraOptionSet2.CheckedIndex == 0)
					SearchTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
				else
					SearchTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
				UltraGridBand band = ultraGridFull.DisplayLayout.Bands[0];
				// If the box held text, clearing it raises TextChanged, which removes the old
				// filter before the indicators change.
				SearchTextBox.Text = string.Empty;
				InitIndicators(band);
			}

			/// <summary>
			/// After filtering, the first visible row becomes the active row and the only selected
			/// one.
			/// </summary>
			private void SearchTextBox_TextChanged(object sender, System.EventArgs e)
			{
				// Filters first, so FirstRow below is the first row that passes the new filter.
				SynchronizeToFullList();
				// With no visible rows, ActiveRow ends up null and nothing is selected.
				ultraGridFull.ActiveRow = ultraGridFull.ActiveRowScrollRegion.FirstRow;
				if (ultraGridFull.ActiveRow != null)
				{
					ultraGridFull.ActiveRow.Selected = true;
					ultraGridFull.Selected.Rows.Clear();
					ultraGridFull.Selected.Rows.AddRange(new UltraGridRow[]{ultraGridFull.ActiveRow});
				}
			}

			/// <summary>
			/// The filter shows rows from the typed text onward in sort order. For example, "MS" in
			/// ascending ticker order keeps MS, MSFT and everything after them, so the list jumps
			/// to the match.
			/// </summary>
			private void SynchronizeToFullList()	
			{
				FilterCondition fc = null;

				// Previous filters are removed on each keystroke, so each one builds exactly one
				// condition.
				UltraGridBand band = ClearFilters();
				// Turned on each time so the band accepts the condition added below.
				band.Override.AllowRowFiltering = DefaultableBoolean.True;
				// Text that is empty or only spaces leaves every row visible.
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

			private UltraGridBand ClearFilters()
			{
				UltraGridBand band = ultraGridFull.DisplayLayout.Bands[0];
				InitIndicators(band);
				// Clears conditions on every column, not only the searched one.
				band.ColumnFilters.ClearAllFilters();
				return band;
			}

			/// <summary>
			/// ClearFilters runs InitIndicators first, so the Company column is never None here and
			/// fc is always set before it is added.
			/// </summary>
			private FilterCondition SinchronizeByCompany(FilterCondition fc, UltraGridBand band, string company)
			{
				// In descending order, "MS" keeps names at or before "MS", such as "MMM" and "MS",
				// but not "MSFT".
				if (band.Columns["Company"].SortIndicator == SortIndicator.Ascending)
					fc = new FilterCondition(band.Columns["Company"], 
						FilterComparisionOperator.GreaterThanOrEqualTo, company);
				if (band.Columns["Company"].SortIndicator == SortIndicator.Descending)
					fc = new FilterCondition(band.Columns["Company"], 
						FilterComparisionOperator.LessThanOrEqualTo, company);
				band.ColumnFilters["Company"].FilterConditions.Add(fc);
				return fc;
			}

			/// <summary>
			/// As with company search, InitIndicators guarantees an indicator on Ticker, so fc is
			/// never null here.
			/// </summary>
			private FilterCondition SysnchronizeByTicker(FilterCondition fc, UltraGridBand band, string ticker)
			{
				// In descending order, "MS" keeps "MS" and "MMM" but drops "MSFT", matching the
				// reversed display order.
				if (band.Columns["Ticker"].SortIndicator == SortIndicator.Ascending)
					fc = new FilterCondition(band.Columns["Ticker"], 
						FilterComparisionOperator.GreaterThanOrEqualTo, ticker);
				else if (band.Columns["Ticker"].SortIndicator == SortIndicator.Descending)
					fc = new FilterCondition(band.Columns["Ticker"], 
						FilterComparisionOperator.LessThanOrEqualTo, ticker);
				band.ColumnFilters["Ticker"].FilterConditions.Add(fc);
				return fc;
			}

			/// <summary>
			/// A ticker is accepted only if ValidateTicker passes and it is found in a universe
			/// table or in either quote snapshot. A duplicate is ignored silently, and the text box
			/// keeps its text.
			/// </summary>
			private void addButton_Click(object sender, System.EventArgs e)
			{
				// The box upper-cases input, so the ticker is upper-case apart from any trimmed
				// spaces.
				string ticker = tickerTextBox.Text.Trim();
				DataRow dr = null;
				PrisaDex.Management.CommonFunctions.TypeOfUniverseList typeOfTicker =
					PrisaDex.Management.CommonFunctions.GetTickerTypeAndDescription(
						ticker, dataTableMF, dataTableETF, dataTableFull, out dr);
				DataRow[] rows = null;
				// Validation failure and lookup failure give the same message.
				bool ok = ZBaseWrapper.CommonParts.CommonFunctions.ValidateTicker(ticker);
				// A valid ticker missing from all universe tables is still accepted when either
				// quote snapshot holds it.
				if(ok && typeOfTicker == PrisaDex.Management.CommonFunctions.TypeOfUniverseList.none
                    && !parent.dataManager.SnapshotDelayedQuotesDictionary.ContainsKey(ticker)
                    && !parent.dataManager.SnapshotRealTimeQuotesDictionary.ContainsKey(ticker))
				    ok = false;
				if (!ok)
				{
					string message = string.Format("Stock {0} is not in system, if you believe the ticker is correct\r\n" +
							"please contact Dorvera Support (555-010-0199), or if you are\r\n" +
							"          not sure of the ticker use the \"Ticker Look Up\".", ticker);
					MessageBox.Show(message, string.Empty, MessageBoxButtons.OK, 
						MessageBoxIcon.Error);
					return;
				}
					// The ticker goes into the filter literal as typed.
					rows = dataTableNew.Select(" ticker = '" + ticker + "'");
				if (rows != null && rows.Length == 0)
				{
					DataRow newRow = dataTableNew.NewRow();
					if (dr != null)
					{
						newRow[0] = (string)dr[0];
						// Unlike the other add paths, the company name is stored with its original
						// case.
						newRow[1] = (string)dr[1];
					}
					else
						newRow[0] = ticker;
					switch (typeOfTicker)
					{
						case PrisaDex.Management.CommonFunctions.TypeOfUniverseList.mutualFunds:
							newRow[2] = "Mutual Funds";
							break;
						case PrisaDex.Management.CommonFunctions.TypeOfUniverseList.exchangeTradedFunds:
							newRow[2] = "Exchange Traded Funds";
							break;
						case PrisaDex.Management.CommonFunctions.TypeOfUniverseList.individualCompanies:
							newRow[2] = "Individual Companies";
							break;
						default:
							newRow[2] = "Unknown";
							break;
					}
					dataTableNew.Rows.Add(newRow);
					listHasBeenModified = true;
					// Cleared only after a successful add, so a rejected or duplicate ticker stays
					// in the box for editing.
					tickerTextBox.Text = string.Empty;
					tickerTextBox.Select();
				}
				SetEnabledToActionButtons();
			}

			/// <summary>
			/// Enter in the ticker box acts like Add.
			/// </summary>
			private void tickerTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
			{
				// Check if Enter key is pressed
				if(e.KeyChar == (char)13)
					addButton_Click(sender, e);
			}

			/// <summary>
			/// Setting empty text raises TextChanged, which removes the grid filter.
			/// </summary>
			private void clearFilterButton_Click(object sender, System.EventArgs e)
			{
				SearchTextBox.Text = string.Empty;
			}

			/// <summary>
			/// Toolbar clicks are not handled here. The buttons carry their own Click handlers.
			/// </summary>
			private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
			{
			}

			/// <summary>
			/// Offers to save, clears, then loads with the file's name and type.
			/// </summary>
			private void openButton_Click(object sender, System.EventArgs e)
			{
				// The prompt comes first, so unsaved edits can be saved before clearing.
				cancelButton_Click(sender, e);
				clearNewListButton_Click(sender, e);
				// true makes the loaded file set the list name and type.
				LoadTickerList(true);
				SetEnabledToActionButtons();
			}

			private void saveButton_Click(object sender, System.EventArgs e)
			{
				// With no rows, nothing happens, which also guards the Rows[0] access below.
				if (dataTableNew.Rows.Count > 0)
				{
					ultraGridNew.ActiveCell = ultraGridNew.Rows[0].Cells[0];
					saveAsButton_Click(null, null);
				}
			}

			private void newButton_Click(object sender, System.EventArgs e)
			{
				// New only clears the current list. It does not prompt to save.
				clearNewListButton_Click(sender, e);
			}

			private void clearButton_Click(object sender, System.EventArgs e)
			{
				clearNewListButton_Click(sender, e);
			}

			/// <summary>
			/// Fills the picker for the current classification and stores the chosen code in the
			/// matching field before the search is rerun. The default branch is reached only for
			/// indexes where the button is disabled.
			/// </summary>
			private void lokupButton_Click(object sender, System.EventArgs e)
			{
				// CompareSubList is filled for the current classification, and its code is read
				// after OK.
				CompareSubList cl = new CompareSubList();
				switch (typesComboBox.SelectedIndex)
				{
					case 0:	 // Industry
						cl.FillList(CompareSubList.SubType.mindustry);
						break;
					case 1:  // SubIndustry
						cl.FillList(CompareSubList.SubType.subindustry);
						break;
					case 2: // Sector
						cl.FillList(CompareSubList.SubType.sector);
						break;
					case 7: // Global Sector
						cl.FillList(CompareSubList.SubType.gsector);
						break;
					default: 
						cl.FillList(CompareSubList.SubType.mindustry);
						break;
				}
				// Cancelling the picker leaves the code and the universe grid unchanged.
				if (cl.ShowDialog() == DialogResult.OK)
				{
					switch (typesComboBox.SelectedIndex)
					{
						case 7:	// Global Sector
							// The picker's code becomes the filter value used by
							// InitSearchByCombobox.
							GSector = cl.code;
							break;
						case 2:  // Sector
							Sector = cl.code;
							break;
						case 1:  // SubIndustry
							XIndustry = cl.code;
							cl.FillList(CompareSubList.SubType.subindustry);
							break;
						case 0:	// Industry
							MIndustry = cl.code;
							break;
						default: 
							MIndustry = cl.code;
							break;
					}
					// The grid is rebuilt with the new code, and its first row is selected.
					InitSearchByCombobox();
					SelectFirstRow();
					SetTitleOnSearchGrid();
				}
			}

			/// <summary>
			/// Ignored while enableEvent is false, during programmatic initialisation.
			/// </summary>
			private void typesComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
			{
				if (enableEvent)
				{
					// The search text is cleared first, so the new universe is not filtered by
					// text typed for the old one.
					clearFilterButton_Click(sender, e);
					InitSearchByCombobox();
					SelectFirstRow();
				}
			}

			private void SelectFirstRow()
			{
				// With an empty grid, nothing is activated or selected.
				if (ultraGridFull.Rows.Count > 0)
				{
					ultraGridFull.ActiveRow = ultraGridFull.Rows[0];
					ultraGridFull.ActiveRow.Selected = true;
					// Any previous multi-selection is replaced by the single first row.
					ultraGridFull.Selected.Rows.Clear();
					ultraGridFull.Selected.Rows.AddRange(new UltraGridRow[] { ultraGridFull.ActiveRow });
				}
			}

			/// <summary>
			/// Selects MainTicker in both grids. The comparison is ordinal and case-sensitive.
			/// </summary>
			private void TickerListManager_Load(object sender, System.EventArgs e)
			{
				// When MainTicker is empty, only a row whose ticker cell is empty could match.
				UltraGridRow row = null;
				for (int i = 0; i < ultraGridFull.Rows.Count; i++)
				{
					row = ultraGridFull.Rows[i];
					if (string.CompareOrdinal(row.Cells[0].Text, MainTicker) == 0)
					{
						row.Selected = true;
						ultraGridFull.ActiveCell = row.Cells[0];
						break;
					}
				}
				// The same match runs on the edited list, so the main ticker is selected there
				// too.
				for (int i = 0; i < ultraGridNew.Rows.Count; i++)
				{
					row = ultraGridNew.Rows[i];
					if (string.CompareOrdinal(row.Cells[0].Text, MainTicker) == 0)
					{
						row.Selected = true;
						ultraGridNew.ActiveCell = row.Cells[0];
						break;
					}
				}
			}

			/// <summary>
			/// No action is taken when the name changes. The name is read directly when saving or
			/// applying.
			/// </summary>
			private void listNameTextBox_TextChanged(object sender, System.EventArgs e)
			{
			}

			private void ultraGridNew_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
			{
				// Columns resize to fill the grid's width.
				ultraGridNew.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
				e.Layout.Bands[0].Columns["Shares"].ButtonDisplayStyle = 
					Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
				e.Layout.Bands[0].Columns["Shares"].MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
				e.Layout.Bands[0].Columns["Shares"].MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
				// Type cells show a drop-down list, so values are picked rather than typed.
				e.Layout.Bands[0].Columns["Type"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
			}

			private void ultraGridNew_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
			{
				// Runs for each row as it is initialised, so rows added later get the same
				// editors.
				InitCellEditor(e, "Shares");
				InitCellEditor(e, "Weight");
				InitCellEditor(e, "Type");
			}

			/// <summary>
			/// If no editor is registered under the column's name, the editor is set to null.
			/// </summary>
			private void InitCellEditor(InitializeRowEventArgs e, string fieldType)
			{
				int itemIndex;
				EmbeddableEditorBase gridColumnEditor = null;
				ValueList CustomEditorVL;
				// The cached list is reused, so every row shares the same three editor instances.
				CustomEditorVL = CustomEditorVL = GetEditorsValueList();
				// The column name is matched against the items' display text "Weight", "Shares"
				// and "Type".
				itemIndex = CustomEditorVL.FindStringExact(fieldType); 
				if (itemIndex >= 0)
				{
					// The item's Tag holds the editor created for it in GetEditorsValueList.
					gridColumnEditor = (EmbeddableEditorBase)CustomEditorVL.ValueListItems[itemIndex].Tag; 
				}
				e.Row.Cells[fieldType].Editor = gridColumnEditor;
			}

			private void ultraGridNew_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
			{
				// Any cell edit counts as a change, even if the value ends up the same.
				listHasBeenModified = true;
				SetEnabledToActionButtons();
			}

			/// <summary>
			/// Built once and cached. The weight mask accepts up to 999.99; the shares mask accepts
			/// an optional sign and up to 99,999,999.
			/// </summary>
			private Infragistics.Win.ValueList GetEditorsValueList()
			{
				// After the first call, the cached list is returned without building new editors.
				if (editorsValueList != null)
					return editorsValueList;
				Infragistics.Win.EmbeddableEditorBase editor = null;
				Infragistics.Win.UltraWinEditors.DefaultEditorOwnerSettings settings;

                editorsValueList = new Infragistics.Win.ValueList();

                #region "Type = Weight"
                settings = new Infragistics.Win.UltraWinEditors.DefaultEditorOwnerSettings();
                settings.DataType = typeof(double);
                // Three digits before the point and two after, so 100.00 fits and 1000 does not.
                settings.MaskInput = "nnn.nn";
                settings.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
                editor = new Infragistics.Win.EditorWithMask(
                    new Infragistics.Win.UltraWinEditors.DefaultEditorOwner(settings));
                editorsValueList.ValueListItems.Add(editor, "Weight").Tag = editor;
                #endregion

                #region "Type = Shares"
                settings = new Infragistics.Win.UltraWinEditors.DefaultEditorOwnerSettings();
                settings.DataType = typeof(int);
                // The mask allows a leading minus, so negative share counts can be entered.
                settings.MaskInput = "-nn,nnn,nnn";
                settings.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
                editor = new Infragistics.Win.EditorWithMask(
                    new Infragistics.Win.UltraWinEditors.DefaultEditorOwner(settings));
                editorsValueList.ValueListItems.Add(editor, "Shares").Tag = editor;
                #endregion

                #region "Type = Enum"
                settings = new Infragistics.Win.UltraWinEditors.DefaultEditorOwnerSettings();

                Infragistics.Win.ValueList vlist;
                // The combo shows these captions, so the Type editor offers only the four known
                // types.
                settings.ValueList = vlist = new Infragistics.Win.ValueList();
                // The combo maps the numbers 0 to 3 to the same type captions used in
                // dataTableNew.
                vlist.ValueListItems.Add(0, "Unknown");
                vlist.ValueListItems.Add(1, "Mutual Funds");
                vlist.ValueListItems.Add(2, "Exchange Traded Funds");
                vlist.ValueListItems.Add(3, "Individual Companies");

                settings.DataType = typeof(int);

                // The combo editor uses the value list set on settings above.
                editor = new Infragistics.Win.EditorWithCombo(
                    new Infragistics.Win.UltraWinEditors.DefaultEditorOwner(settings));
                editorsValueList.ValueListItems.Add(editor, "Type").Tag = editor;
                #endregion

                return editorsValueList;

			}

			/// <summary>
			/// Only Shares, Weight and Type cells can be activated, and none can in read-only mode.
			/// Matching is by header caption, so renaming a caption changes which cells are
			/// editable.
			/// </summary>
			private void ultraGridNew_BeforeCellActivate(object sender, Infragistics.Win.UltraWinGrid.CancelableCellEventArgs e)
			{
				// Read-only mode blocks every cell, including the editable columns.
				if (readOnly)
					e.Cancel = true;
				else
				{
					if (e.Cell.Column.Header.Caption != "Shares" && e.Cell.Column.Header.Caption != "Weight" && e.Cell.Column.Header.Caption != "Type")
						e.Cancel = true;
				}
			}

			/// <summary>
			/// readOnly also suppresses the save prompt in cancelButton_Click and stops
			/// SetEnabledToActionButtons from re-enabling Apply and New.
			/// </summary>
			public void SetAllReadOnly(bool value)
			{
				// The field is set first, since SetEnabledToActionButtons reads it on later calls.
				readOnly = value;
				addCurrentToNewListButton.Enabled = !readOnly;
				removeCurrentFromNewListButton.Enabled = !readOnly;
				clearNewListButton.Enabled = !readOnly;
				openButton.Enabled = !readOnly;
				newButton.Enabled = !readOnly;
				// The Export caption, tooltip and title are set only when turning read-only on,
				// and are not reset when turning it off.
				if (readOnly)
				{
					saveButton.Text = "Export...";
					toolTip1.SetToolTip(saveButton, "Export Ticker List As Text File...");
					saveFileDialog.Title = "Export Ticker List As...";
				}
				listNameTextBox.Enabled = !readOnly;
				groupBox2.Enabled = !readOnly;
				addFromListButton.Enabled = !readOnly;
				// Apply is disabled in read-only mode, and SetEnabledToActionButtons leaves it so.
				OKbutton.Enabled = !readOnly;
				rbTickersOnly.Enabled = !readOnly;
				rbTickersShares.Enabled = !readOnly;
				rbTickersWeight.Enabled = !readOnly;
			}

			/// <summary>
			/// The summary dialog is blocked so the user cannot remove the Weight sum that the
			/// Apply check reads.
			/// </summary>
			private void ultraGridNew_BeforeSummaryDialog(object sender, Infragistics.Win.UltraWinGrid.BeforeSummaryDialogEventArgs e)
			{
				// Cancelling leaves the designer's Weight sum in place.
				e.Cancel = true;
			}

			/// <summary>
			/// Shares is shown only for share lists and Weight only for weight lists.
			/// </summary>
			private void listTypeSetValueChanged(object sender, System.EventArgs e)
			{
				// For example, Tickers Only hides both columns, while Tickers & Weights shows
				// Weight and hides Shares.
				ultraGridNew.DisplayLayout.Bands[0].Columns["Shares"].Hidden = rbTickersOnly.Checked || rbTickersWeight.Checked;
				ultraGridNew.DisplayLayout.Bands[0].Columns["Weight"].Hidden = rbTickersOnly.Checked || rbTickersShares.Checked;
			}

			private void toolTip1_Draw(object sender, System.Windows.Forms.DrawToolTipEventArgs e)
			{
				// toolTip1 is owner-drawn in the designer, so every tooltip is painted by this
				// shared routine.
				PrisaDex.Management.CommonFunctions.DrawToolTip(e);
			}

			/// <summary>
			/// KeyPreview is on, so Escape reaches the form from any control. It closes directly
			/// without going through cancelButton_Click.
			/// </summary>
			private void TickerListManager_KeyDown(object sender, KeyEventArgs e)
			{
				// Escape skips the save prompt, so unsaved edits are lost.
				if (e.KeyCode == Keys.Escape)
				{
					Close();
				}
			}

			protected override void Dispose(bool disposing)
			{
				// Releases the designer components. The controls themselves are disposed by the
				// base Form.
				if (disposing && components != null)
				{
					components.Dispose();
				}
				base.Dispose(disposing);
			}

			/// <summary>
			/// Designer-built layout. The order of typesComboBox items fixes the index numbers that
			/// every switch on SelectedIndex relies on: 0 industry, 1 sub-industry, 2 sector, 3
			/// S&amp;P 500, 4 mutual funds, 5 ETFs, 6 full universe, 7 global sector. Reordering
			/// the items silently changes every filter.
			/// </summary>
			private void InitializeComponent()
			{
				this.components = new System.ComponentModel.Container();
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TickerListManager));
				Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
				Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
				Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
				Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
				Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("NewTickerList", -1);
				Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Ticker");
				Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Company");
				Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Type");
				Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Shares", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Descending, false);
				Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Weight");
				Infragistics.Win.UltraWinGrid.SummarySettings summarySettings1 = new Infragistics.Win.UltraWinGrid.SummarySettings("Weight", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "Weight", 4, true, "NewTickerList", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "Weight", 4, true);
				Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
				Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("SearchTickerList", -1);
				Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Ticker");
				Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Company");
				Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
				Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ManageToolbar");
				Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Open");
				Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool2 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("SaveAs");
				Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool3 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("New");
				Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool4 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Apply");
				Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool5 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Close");
				Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool6 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Open");
				Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
				Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool7 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("SaveAs");
				Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
				Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
				Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool8 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("New");
				Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
				Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool9 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Clear");
				Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
				Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool10 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Apply");
				Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
				Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool11 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Close");
				Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
				this.openButton = new System.Windows.Forms.Button();
				this.imageListToolBar = new System.Windows.Forms.ImageList(this.components);
				this.saveButton = new System.Windows.Forms.Button();
				this.newButton = new System.Windows.Forms.Button();
				this.OKbutton = new System.Windows.Forms.Button();
				this.cancelButton = new System.Windows.Forms.Button();
				this.addFromListButton = new System.Windows.Forms.Button();
				this.groupBox1 = new System.Windows.Forms.GroupBox();
				this.ultraOptionSet2 = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
				this.clearFilterButton = new System.Windows.Forms.Button();
				this.SearchTextBox = new System.Windows.Forms.TextBox();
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
				this.TickersFromPrices = new System.Data.DataTable();
				this.dataColumnTickerFromPrices = new System.Data.DataColumn();
				this.dataColumn4 = new System.Data.DataColumn();
				this.addCurrentToNewListButton = new System.Windows.Forms.Button();
				this.removeCurrentFromNewListButton = new System.Windows.Forms.Button();
				this.clearNewListButton = new System.Windows.Forms.Button();
				this.ultraGridNew = new Infragistics.Win.UltraWinGrid.UltraGrid();
				this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
				this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
				this.ultraGridFull = new Infragistics.Win.UltraWinGrid.UltraGrid();
				this.TickerListManager_Fill_Panel = new System.Windows.Forms.Panel();
				this.rbTickersWeight = new System.Windows.Forms.RadioButton();
				this.rbTickersShares = new System.Windows.Forms.RadioButton();
				this.rbTickersOnly = new System.Windows.Forms.RadioButton();
				this.label4 = new System.Windows.Forms.Label();
				this.groupBox2 = new System.Windows.Forms.GroupBox();
				this.addButton = new System.Windows.Forms.Button();
				this.tickerTextBox = new System.Windows.Forms.TextBox();
				this.label1 = new System.Windows.Forms.Label();
				this.listNameTextBox = new System.Windows.Forms.TextBox();
				this.label3 = new System.Windows.Forms.Label();
				this.lokupButton = new System.Windows.Forms.Button();
				this.typesComboBox = new System.Windows.Forms.ComboBox();
				this.label2 = new System.Windows.Forms.Label();
				this.saveAsButton = new System.Windows.Forms.Button();
				this._TickerListManager_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
				this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
				this._TickerListManager_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
				this._TickerListManager_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
				this._TickerListManager_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
				this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
				this.groupBox1.SuspendLayout();
				((System.ComponentModel.ISupportInitialize)(this.ultraOptionSet2)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.dataSetTickerList)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.dataTableFull)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.dataTableNew)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.SearchTickerList)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.dataTableETF)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.dataTableMF)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.TickersFromPrices)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.ultraGridNew)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.ultraGridFull)).BeginInit();
				this.TickerListManager_Fill_Panel.SuspendLayout();
				this.groupBox2.SuspendLayout();
				((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
				this.SuspendLayout();
				// 
				// openButton
				// 
				this.openButton.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
				this.openButton.ImageIndex = 0;
				this.openButton.ImageList = this.imageListToolBar;
				this.openButton.Location = new System.Drawing.Point(284, 3);
				this.openButton.Name = "openButton";
				this.openButton.Size = new System.Drawing.Size(84, 34);
				this.openButton.TabIndex = 16;
				this.openButton.Text = "Load";
				this.openButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
				this.toolTip1.SetToolTip(this.openButton, "Load And Edit Ticker List From a File...");
				this.openButton.UseVisualStyleBackColor = false;
				this.openButton.Click += new System.EventHandler(this.openButton_Click);
				// 
				// imageListToolBar
				// 
				this.imageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBar.ImageStream")));
				this.imageListToolBar.Images.AddRange(new System.Drawing.Image[] {
				((System.Drawing.Image)(resources.GetObject("imageListToolBar.Images0"))),
				((System.Drawing.Image)(resources.GetObject("imageListToolBar.Images1"))),
				((System.Drawing.Image)(resources.GetObject("imageListToolBar.Images2"))),
				((System.Drawing.Image)(resources.GetObject("imageListToolBar.Images3"))),
				((System.Drawing.Image)(resources.GetObject("imageListToolBar.Images4"))),
				((System.Drawing.Image)(resources.GetObject("imageListToolBar.Images5")))});
				this.imageListToolBar.TransparentColor = System.Drawing.Color.Transparent;
				this.imageListToolBar.Images.SetKeyName(0, "Open.ico");
				this.imageListToolBar.Images.SetKeyName(1, "Save.ico");
				this.imageListToolBar.Images.SetKeyName(2, "New.ico");
				this.imageListToolBar.Images.SetKeyName(3, "Clear.ico");
				this.imageListToolBar.Images.SetKeyName(4, "Apply.ico");
				this.imageListToolBar.Images.SetKeyName(5, "Close.ico");
				// 
				// saveButton
				// 
				this.saveButton.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
				this.saveButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.saveButton.ImageIndex = 1;
				this.saveButton.ImageList = this.imageListToolBar;
				this.saveButton.Location = new System.Drawing.Point(365, 3);
				this.saveButton.Name = "saveButton";
				this.saveButton.Size = new System.Drawing.Size(92, 34);
				this.saveButton.TabIndex = 19;
				this.saveButton.Text = "Save As";
				this.saveButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
				this.toolTip1.SetToolTip(this.saveButton, "Save Ticker List As Text File...");
				this.saveButton.UseVisualStyleBackColor = false;
				this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
				// 
				// newButton
				// 
				this.newButton.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
				this.newButton.ImageIndex = 2;
				this.newButton.ImageList = this.imageListToolBar;
				this.newButton.Location = new System.Drawing.Point(454, -2);
				this.newButton.Name = "newButton";
				this.newButton.Size = new System.Drawing.Size(84, 34);
				this.newButton.TabIndex = 17;
				this.newButton.Text = "New";
				this.newButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
				this.toolTip1.SetToolTip(this.newButton, "New Ticker List");
				this.newButton.UseVisualStyleBackColor = false;
				this.newButton.Click += new System.EventHandler(this.newButton_Click);
				// 
				// OKbutton
				// 
				this.OKbutton.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
				this.OKbutton.ImageIndex = 4;
				this.OKbutton.ImageList = this.imageListToolBar;
				this.OKbutton.Location = new System.Drawing.Point(535, -6);
				this.OKbutton.Name = "OKbutton";
				this.OKbutton.Size = new System.Drawing.Size(84, 34);
				this.OKbutton.TabIndex = 12;
				this.OKbutton.Text = "Apply";
				this.OKbutton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
				this.toolTip1.SetToolTip(this.OKbutton, "Apply Changes");
				this.OKbutton.UseVisualStyleBackColor = false;
				this.OKbutton.Click += new System.EventHandler(this.OKbutton_Click);
				// 
				// cancelButton
				// 
				this.cancelButton.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
				this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
				this.cancelButton.ImageIndex = 5;
				this.cancelButton.ImageList = this.imageListToolBar;
				this.cancelButton.Location = new System.Drawing.Point(616, -11);
				this.cancelButton.Name = "cancelButton";
				this.cancelButton.Size = new System.Drawing.Size(84, 34);
				this.cancelButton.TabIndex = 13;
				this.cancelButton.Text = "Close";
				this.cancelButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
				this.toolTip1.SetToolTip(this.cancelButton, "Close Editor");
				this.cancelButton.UseVisualStyleBackColor = false;
				this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
				// 
				// addFromListButton
				// 
				this.addFromListButton.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
				this.addFromListButton.Location = new System.Drawing.Point(471, 272);
				this.addFromListButton.Name = "addFromListButton";
				this.addFromListButton.Size = new System.Drawing.Size(71, 23);
				this.addFromListButton.TabIndex = 9;
				this.addFromListButton.Text = "Add List...";
				this.addFromListButton.UseVisualStyleBackColor = false;
				this.addFromListButton.Click += new System.EventHandler(this.addFromListButton_Click);
				// 
				// groupBox1
				// 
				this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
					| System.Windows.Forms.AnchorStyles.Right)));
				this.groupBox1.Controls.Add(this.ultraOptionSet2);
				this.groupBox1.Controls.Add(this.clearFilterButton);
				this.groupBox1.Controls.Add(this.SearchTextBox);
				this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.groupBox1.Location = new System.Drawing.Point(546, 49);
				this.groupBox1.Name = "groupBox1";
				this.groupBox1.Size = new System.Drawing.Size(389, 74);
				this.groupBox1.TabIndex = 5;
				this.groupBox1.TabStop = false;
				this.groupBox1.Text = "Search by...";
				// 
				// ultraOptionSet2
				// 
				this.ultraOptionSet2.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
				valueListItem2.DataValue = true;
				valueListItem2.DisplayText = "Ticker          ";
				valueListItem1.DataValue = valueListItem2;
				valueListItem1.DisplayText = "Ticker          ";
				valueListItem4.DataValue = false;
				valueListItem4.DisplayText = "Company";
				valueListItem3.DataValue = valueListItem4;
				valueListItem3.DisplayText = "Company";
				this.ultraOptionSet2.Items.AddRange(new Infragistics.Win.ValueListItem[] {
					valueListItem1,
					valueListItem3});
				this.ultraOptionSet2.Location = new System.Drawing.Point(11, 18);
				this.ultraOptionSet2.Name = "ultraOptionSet2";
				this.ultraOptionSet2.Size = new System.Drawing.Size(155, 19);
				this.ultraOptionSet2.TabIndex = 8;
				this.ultraOptionSet2.ValueChanged += new System.EventHandler(this.ultraOptionSet1_ValueChanged);
				// 
				// clearFilterButton
				// 
				this.clearFilterButton.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
				this.clearFilterButton.Location = new System.Drawing.Point(304, 43);
				this.clearFilterButton.Name = "clearFilterButton";
				this.clearFilterButton.Size = new System.Drawing.Size(75, 21);
				this.clearFilterButton.TabIndex = 7;
				this.clearFilterButton.Text = "Clear Filter";
				this.clearFilterButton.UseVisualStyleBackColor = false;
				this.clearFilterButton.Click += new System.EventHandler(this.clearFilterButton_Click);
				// 
				// SearchTextBox
				// 
				this.SearchTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
				this.SearchTextBox.Location = new System.Drawing.Point(11, 43);
				this.SearchTextBox.Name = "SearchTextBox";
				this.SearchTextBox.Size = new System.Drawing.Size(290, 20);
				this.SearchTextBox.TabIndex = 4;
				this.SearchTextBox.TextChanged += new System.EventHandler(this.SearchTextBox_TextChanged);
				// 
				// dataSetTickerList
				// 
				this.dataSetTickerList.DataSetName = "TickerListDataSet";
				this.dataSetTickerList.Tables.AddRange(new System.Data.DataTable[] {
					this.dataTableFull,
					this.dataTableNew,
					this.SearchTickerList,
					this.dataTableETF,
					this.dataTableMF,
					this.TickersFromPrices});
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
				// dataTableNew
				// 
				this.dataTableNew.Columns.AddRange(new System.Data.DataColumn[] {
					this.columnTicker,
					this.columnCompany,
					this.columnTickerType,
					this.columnShares,
					this.columnWeight});
				this.dataTableNew.TableName = "NewTickerList";
				this.columnTicker.ColumnName = "Ticker";
				this.columnCompany.ColumnName = "Company";
				this.columnCompany.DefaultValue = "";
				this.columnTickerType.ColumnName = "Type";
				this.columnTickerType.DefaultValue = "Individual Companies";
				this.columnShares.ColumnName = "Shares";
				this.columnShares.DataType = typeof(int);
				this.columnShares.DefaultValue = 0;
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
					this.MfCompany});
				this.dataTableMF.TableName = "MF";
				this.MfTicker.ColumnName = "MfTicker";
				this.MfCompany.ColumnName = "MfCompany";
				// 
				// TickersFromPrices
				// 
				this.TickersFromPrices.Columns.AddRange(new System.Data.DataColumn[] {
					this.dataColumnTickerFromPrices});
				this.TickersFromPrices.TableName = "TickersFromPrices";
				this.dataColumnTickerFromPrices.ColumnName = "Ticker";
				this.dataColumn4.ColumnName = "Company";
				// 
				// addCurrentToNewListButton
				// 
				this.addCurrentToNewListButton.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
				this.addCurrentToNewListButton.Location = new System.Drawing.Point(471, 184);
				this.addCurrentToNewListButton.Name = "addCurrentToNewListButton";
				this.addCurrentToNewListButton.Size = new System.Drawing.Size(71, 23);
				this.addCurrentToNewListButton.TabIndex = 6;
				this.addCurrentToNewListButton.Text = "<<Add";
				this.addCurrentToNewListButton.UseVisualStyleBackColor = false;
				this.addCurrentToNewListButton.Click += new System.EventHandler(this.addCurrentToNewListButton_Click);
				// 
				// removeCurrentFromNewListButton
				// 
				this.removeCurrentFromNewListButton.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
				this.removeCurrentFromNewListButton.Location = new System.Drawing.Point(471, 214);
				this.removeCurrentFromNewListButton.Name = "removeCurrentFromNewListButton";
				this.removeCurrentFromNewListButton.Size = new System.Drawing.Size(71, 23);
				this.removeCurrentFromNewListButton.TabIndex = 7;
				this.removeCurrentFromNewListButton.Text = "Remove>>";
				this.removeCurrentFromNewListButton.UseVisualStyleBackColor = false;
				this.removeCurrentFromNewListButton.Click += new System.EventHandler(this.removeCurrentFromNewListButton_Click);
				// 
				// clearNewListButton
				// 
				this.clearNewListButton.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
				this.clearNewListButton.Location = new System.Drawing.Point(471, 243);
				this.clearNewListButton.Name = "clearNewListButton";
				this.clearNewListButton.Size = new System.Drawing.Size(71, 23);
				this.clearNewListButton.TabIndex = 8;
				this.clearNewListButton.Text = "Remove All";
				this.clearNewListButton.UseVisualStyleBackColor = false;
				this.clearNewListButton.Click += new System.EventHandler(this.clearNewListButton_Click);
				// 
				// ultraGridNew
				// 
				this.ultraGridNew.DataMember = "NewTickerList";
				this.ultraGridNew.DataSource = this.dataSetTickerList;
				this.ultraGridNew.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
				ultraGridColumn1.Header.VisiblePosition = 0;
				ultraGridColumn1.MinWidth = 48;
				ultraGridColumn1.Width = 85;
				ultraGridColumn2.Header.VisiblePosition = 1;
				ultraGridColumn2.MinWidth = 100;
				ultraGridColumn2.Width = 126;
				ultraGridColumn3.Header.VisiblePosition = 2;
				ultraGridColumn3.Hidden = true;
				ultraGridColumn3.Width = 111;
				ultraGridColumn4.Header.VisiblePosition = 3;
				ultraGridColumn4.Width = 106;
				ultraGridColumn5.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
				ultraGridColumn5.Format = "#.##";
				ultraGridColumn5.Header.VisiblePosition = 4;
				ultraGridColumn5.Width = 116;
				ultraGridBand1.Columns.AddRange(new object[] {
					ultraGridColumn1,
					ultraGridColumn2,
					ultraGridColumn3,
					ultraGridColumn4,
					ultraGridColumn5});
				ultraGridBand1.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
				ultraGridBand1.Override.SummaryFooterCaptionVisible = Infragistics.Win.DefaultableBoolean.False;
				summarySettings1.GroupBySummaryValueAppearance = appearance1;
				summarySettings1.ShowCalculatingText = Infragistics.Win.DefaultableBoolean.False;
				ultraGridBand1.Summaries.AddRange(new Infragistics.Win.UltraWinGrid.SummarySettings[] {
					summarySettings1});
				this.ultraGridNew.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
				this.ultraGridNew.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
				this.ultraGridNew.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
				this.ultraGridNew.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
				this.ultraGridNew.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
				this.ultraGridNew.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
				this.ultraGridNew.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
				this.ultraGridNew.DisplayLayout.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
				this.ultraGridNew.DisplayLayout.Override.AllowGroupMoving = Infragistics.Win.UltraWinGrid.AllowGroupMoving.NotAllowed;
				this.ultraGridNew.DisplayLayout.Override.AllowGroupSwapping = Infragistics.Win.UltraWinGrid.AllowGroupSwapping.NotAllowed;
				this.ultraGridNew.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
				this.ultraGridNew.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
				this.ultraGridNew.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
				this.ultraGridNew.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
				this.ultraGridNew.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.False;
				this.ultraGridNew.DisplayLayout.Override.FormulaRowIndexSource = Infragistics.Win.UltraWinGrid.FormulaRowIndexSource.ListIndex;
				this.ultraGridNew.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
				this.ultraGridNew.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
				this.ultraGridNew.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
				this.ultraGridNew.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
				this.ultraGridNew.ExitEditModeOnLeave = false;
				this.ultraGridNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.ultraGridNew.Location = new System.Drawing.Point(11, 104);
				this.ultraGridNew.Name = "ultraGridNew";
				this.ultraGridNew.Size = new System.Drawing.Size(454, 504);
				this.ultraGridNew.TabIndex = 10;
				this.ultraGridNew.Text = "New Ticker List";
				this.ultraGridNew.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnRowChangeOrLostFocus;
				this.ultraGridNew.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGridNew_InitializeLayout);
				this.ultraGridNew.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ultraGridNew_InitializeRow);
				this.ultraGridNew.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGridNew_CellChange);
				this.ultraGridNew.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.ultraGridNew_BeforeCellActivate);
				this.ultraGridNew.BeforeSummaryDialog += new Infragistics.Win.UltraWinGrid.BeforeSummaryDialogEventHandler(this.ultraGridNew_BeforeSummaryDialog);
				// 
				// saveFileDialog
				// 
				this.saveFileDialog.Filter = "Tickers files|*.txt;*.txs;*.txw";
				this.saveFileDialog.InitialDirectory = "C:\\Dorvera\\Ports";
				this.saveFileDialog.Title = "Save Ticker List As...";
				// 
				// openFileDialog
				// 
				this.openFileDialog.Filter = "Tickers files|*.txt;*.txs;*.txw";
				this.openFileDialog.InitialDirectory = "C:\\Dorvera\\Ports";
				this.openFileDialog.Title = "Load Ticker List...";
				// 
				// ultraGridFull
				// 
				this.ultraGridFull.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
					| System.Windows.Forms.AnchorStyles.Right)));
				this.ultraGridFull.DataMember = "SearchTickerList";
				this.ultraGridFull.DataSource = this.dataSetTickerList;
				this.ultraGridFull.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
				ultraGridColumn6.Header.VisiblePosition = 0;
				ultraGridColumn6.Width = 100;
				ultraGridColumn7.Header.VisiblePosition = 1;
				ultraGridColumn7.Width = 268;
				ultraGridBand2.Columns.AddRange(new object[] {
					ultraGridColumn6,
					ultraGridColumn7});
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
				this.ultraGridFull.DisplayLayout.Override.FormulaRowIndexSource = Infragistics.Win.UltraWinGrid.FormulaRowIndexSource.ListIndex;
				this.ultraGridFull.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
				this.ultraGridFull.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
				this.ultraGridFull.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
				this.ultraGridFull.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
				this.ultraGridFull.Location = new System.Drawing.Point(546, 129);
				this.ultraGridFull.Name = "ultraGridFull";
				this.ultraGridFull.Size = new System.Drawing.Size(389, 479);
				this.ultraGridFull.TabIndex = 14;
				this.ultraGridFull.Text = "Universe List";
				// 
				// TickerListManager_Fill_Panel
				// 
				this.TickerListManager_Fill_Panel.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
				this.TickerListManager_Fill_Panel.Controls.Add(this.newButton);
				this.TickerListManager_Fill_Panel.Controls.Add(this.cancelButton);
				this.TickerListManager_Fill_Panel.Controls.Add(this.OKbutton);
				this.TickerListManager_Fill_Panel.Controls.Add(this.saveButton);
				this.TickerListManager_Fill_Panel.Controls.Add(this.rbTickersWeight);
				this.TickerListManager_Fill_Panel.Controls.Add(this.rbTickersShares);
				this.TickerListManager_Fill_Panel.Controls.Add(this.rbTickersOnly);
				this.TickerListManager_Fill_Panel.Controls.Add(this.openButton);
				this.TickerListManager_Fill_Panel.Controls.Add(this.label4);
				this.TickerListManager_Fill_Panel.Controls.Add(this.groupBox2);
				this.TickerListManager_Fill_Panel.Controls.Add(this.listNameTextBox);
				this.TickerListManager_Fill_Panel.Controls.Add(this.label3);
				this.TickerListManager_Fill_Panel.Controls.Add(this.lokupButton);
				this.TickerListManager_Fill_Panel.Controls.Add(this.typesComboBox);
				this.TickerListManager_Fill_Panel.Controls.Add(this.label2);
				this.TickerListManager_Fill_Panel.Controls.Add(this.ultraGridFull);
				this.TickerListManager_Fill_Panel.Controls.Add(this.ultraGridNew);
				this.TickerListManager_Fill_Panel.Controls.Add(this.saveAsButton);
				this.TickerListManager_Fill_Panel.Controls.Add(this.clearNewListButton);
				this.TickerListManager_Fill_Panel.Controls.Add(this.removeCurrentFromNewListButton);
				this.TickerListManager_Fill_Panel.Controls.Add(this.addCurrentToNewListButton);
				this.TickerListManager_Fill_Panel.Controls.Add(this.groupBox1);
				this.TickerListManager_Fill_Panel.Controls.Add(this.addFromListButton);
				this.TickerListManager_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
				this.TickerListManager_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
				this.TickerListManager_Fill_Panel.Location = new System.Drawing.Point(0, 35);
				this.TickerListManager_Fill_Panel.Name = "TickerListManager_Fill_Panel";
				this.TickerListManager_Fill_Panel.Size = new System.Drawing.Size(948, 616);
				this.TickerListManager_Fill_Panel.TabIndex = 0;
				// 
				// rbTickersWeight
				// 
				this.rbTickersWeight.AutoSize = true;
				this.rbTickersWeight.Location = new System.Drawing.Point(266, 35);
				this.rbTickersWeight.Name = "rbTickersWeight";
				this.rbTickersWeight.Size = new System.Drawing.Size(111, 17);
				this.rbTickersWeight.TabIndex = 29;
				this.rbTickersWeight.Text = "Tickers && Weights";
				this.rbTickersWeight.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
				this.rbTickersWeight.UseVisualStyleBackColor = true;
				this.rbTickersWeight.CheckedChanged += new System.EventHandler(this.listTypeSetValueChanged);
				// 
				// rbTickersShares
				// 
				this.rbTickersShares.AutoSize = true;
				this.rbTickersShares.Location = new System.Drawing.Point(159, 35);
				this.rbTickersShares.Name = "rbTickersShares";
				this.rbTickersShares.Size = new System.Drawing.Size(105, 17);
				this.rbTickersShares.TabIndex = 28;
				this.rbTickersShares.Text = "Tickers && Shares";
				this.rbTickersShares.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
				this.rbTickersShares.UseVisualStyleBackColor = true;
				this.rbTickersShares.CheckedChanged += new System.EventHandler(this.listTypeSetValueChanged);
				// 
				// rbTickersOnly
				// 
				this.rbTickersOnly.AutoSize = true;
				this.rbTickersOnly.Location = new System.Drawing.Point(72, 35);
				this.rbTickersOnly.Name = "rbTickersOnly";
				this.rbTickersOnly.Size = new System.Drawing.Size(84, 17);
				this.rbTickersOnly.TabIndex = 27;
				this.rbTickersOnly.Text = "Tickers Only";
				this.rbTickersOnly.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
				this.rbTickersOnly.UseVisualStyleBackColor = true;
				this.rbTickersOnly.CheckedChanged += new System.EventHandler(this.listTypeSetValueChanged);
				// 
				// label4
				// 
				this.label4.AutoSize = true;
				this.label4.Location = new System.Drawing.Point(13, 36);
				this.label4.Name = "label4";
				this.label4.Size = new System.Drawing.Size(53, 13);
				this.label4.TabIndex = 26;
				this.label4.Text = "List Type:";
				// 
				// groupBox2
				// 
				this.groupBox2.Controls.Add(this.addButton);
				this.groupBox2.Controls.Add(this.tickerTextBox);
				this.groupBox2.Controls.Add(this.label1);
				this.groupBox2.Location = new System.Drawing.Point(12, 49);
				this.groupBox2.Name = "groupBox2";
				this.groupBox2.Size = new System.Drawing.Size(454, 47);
				this.groupBox2.TabIndex = 24;
				this.groupBox2.TabStop = false;
				// 
				// addButton
				// 
				this.addButton.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
				this.addButton.Location = new System.Drawing.Point(172, 17);
				this.addButton.Name = "addButton";
				this.addButton.Size = new System.Drawing.Size(51, 21);
				this.addButton.TabIndex = 13;
				this.addButton.Text = "Add";
				this.addButton.UseVisualStyleBackColor = false;
				this.addButton.Click += new System.EventHandler(this.addButton_Click);
				// 
				// tickerTextBox
				// 
				this.tickerTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
				this.tickerTextBox.Location = new System.Drawing.Point(45, 17);
				this.tickerTextBox.Name = "tickerTextBox";
				this.tickerTextBox.Size = new System.Drawing.Size(118, 20);
				this.tickerTextBox.TabIndex = 12;
				this.tickerTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tickerTextBox_KeyPress);
				// 
				// label1
				// 
				this.label1.AutoSize = true;
				this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.label1.Location = new System.Drawing.Point(4, 20);
				this.label1.Name = "label1";
				this.label1.Size = new System.Drawing.Size(40, 13);
				this.label1.TabIndex = 14;
				this.label1.Text = "Ticker:";
				this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				// 
				// listNameTextBox
				// 
				this.listNameTextBox.Location = new System.Drawing.Point(69, 12);
				this.listNameTextBox.Name = "listNameTextBox";
				this.listNameTextBox.Size = new System.Drawing.Size(188, 20);
				this.listNameTextBox.TabIndex = 23;
				// 
				// label3
				// 
				this.label3.AutoSize = true;
				this.label3.Location = new System.Drawing.Point(13, 15);
				this.label3.Name = "label3";
				this.label3.Size = new System.Drawing.Size(57, 13);
				this.label3.TabIndex = 22;
				this.label3.Text = "List Name:";
				// 
				// lokupButton
				// 
				this.lokupButton.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
				this.lokupButton.Location = new System.Drawing.Point(822, 22);
				this.lokupButton.Name = "lokupButton";
				this.lokupButton.Size = new System.Drawing.Size(25, 21);
				this.lokupButton.TabIndex = 19;
				this.lokupButton.Text = "...";
				this.lokupButton.UseVisualStyleBackColor = false;
				this.lokupButton.Click += new System.EventHandler(this.lokupButton_Click);
				// 
				// typesComboBox
				// 
				this.typesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.typesComboBox.DropDownWidth = 200;
				this.typesComboBox.FormattingEnabled = true;
				this.typesComboBox.Items.AddRange(new object[] {
					"Dorvera Industry",
					"Dorvera SubIndustry",
					"Dorvera Econ Sector",
					"S&P 500",
					"Mutual Funds",
					"Exchange Traded Funds",
					"Full Universe List Individual Companies",
					"Global Sector"});
				this.typesComboBox.Location = new System.Drawing.Point(635, 22);
				this.typesComboBox.Name = "typesComboBox";
				this.typesComboBox.Size = new System.Drawing.Size(187, 21);
				this.typesComboBox.TabIndex = 17;
				this.typesComboBox.SelectedIndexChanged += new System.EventHandler(this.typesComboBox_SelectedIndexChanged);
				// 
				// label2
				// 
				this.label2.AutoSize = true;
				this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.label2.Location = new System.Drawing.Point(549, 26);
				this.label2.Name = "label2";
				this.label2.Size = new System.Drawing.Size(86, 13);
				this.label2.TabIndex = 16;
				this.label2.Text = "Universe List As:";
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
				this.saveAsButton.Click += new System.EventHandler(this.saveAsButton_Click);
				// 
				// _TickerListManager_Toolbars_Dock_Area_Left
				// 
				this._TickerListManager_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
				this._TickerListManager_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
				this._TickerListManager_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
				this._TickerListManager_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
				this._TickerListManager_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 35);
				this._TickerListManager_Toolbars_Dock_Area_Left.Name = "_TickerListManager_Toolbars_Dock_Area_Left";
				this._TickerListManager_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 616);
				this._TickerListManager_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
				// 
				// ultraToolbarsManager1
				// 
				appearance2.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
				this.ultraToolbarsManager1.Appearance = appearance2;
				this.ultraToolbarsManager1.DesignerFlags = 1;
				this.ultraToolbarsManager1.DockWithinContainer = this;
				this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
				this.ultraToolbarsManager1.ImageListSmall = this.imageListToolBar;
				ultraToolbar1.DockedColumn = 0;
				ultraToolbar1.DockedRow = 0;
				controlContainerTool1.CanSetWidth = true;
				controlContainerTool1.ControlName = "openButton";
				controlContainerTool1.InstanceProps.Width = 84;
				controlContainerTool2.CanSetWidth = true;
				controlContainerTool2.ControlName = "saveButton";
				controlContainerTool2.InstanceProps.Width = 92;
				controlContainerTool3.CanSetWidth = true;
				controlContainerTool3.ControlName = "newButton";
				controlContainerTool3.InstanceProps.Width = 84;
				controlContainerTool4.CanSetWidth = true;
				controlContainerTool4.ControlName = "OKbutton";
				controlContainerTool4.InstanceProps.Width = 84;
				controlContainerTool5.CanSetWidth = true;
				controlContainerTool5.ControlName = "cancelButton";
				controlContainerTool5.InstanceProps.Width = 84;
				ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
					controlContainerTool1,
					controlContainerTool2,
					controlContainerTool3,
					controlContainerTool4,
					controlContainerTool5});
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
				controlContainerTool6.CanSetWidth = true;
				controlContainerTool6.ControlName = "openButton";
				appearance3.Image = 0;
				controlContainerTool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance3;
				controlContainerTool6.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
				controlContainerTool6.SharedPropsInternal.Width = 84;
				controlContainerTool7.CanSetWidth = true;
				controlContainerTool7.ControlName = "saveButton";
				appearance4.Image = 1;
				controlContainerTool7.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
				appearance5.Image = 1;
				controlContainerTool7.SharedPropsInternal.AppearancesSmall.AppearanceOnMenu = appearance5;
				controlContainerTool7.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
				controlContainerTool7.SharedPropsInternal.Width = 92;
				controlContainerTool8.CanSetWidth = true;
				controlContainerTool8.ControlName = "newButton";
				appearance6.Image = 2;
				controlContainerTool8.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
				controlContainerTool8.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
				controlContainerTool8.SharedPropsInternal.Width = 84;
				appearance7.Image = 3;
				controlContainerTool9.SharedPropsInternal.AppearancesSmall.Appearance = appearance7;
				controlContainerTool9.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
				controlContainerTool10.CanSetWidth = true;
				controlContainerTool10.ControlName = "OKbutton";
				appearance8.Image = 4;
				controlContainerTool10.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
				controlContainerTool10.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
				controlContainerTool10.SharedPropsInternal.Width = 84;
				controlContainerTool11.CanSetWidth = true;
				controlContainerTool11.ControlName = "cancelButton";
				appearance9.Image = 5;
				controlContainerTool11.SharedPropsInternal.AppearancesSmall.Appearance = appearance9;
				controlContainerTool11.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
				controlContainerTool11.SharedPropsInternal.Width = 84;
				this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
					controlContainerTool6,
					controlContainerTool7,
					controlContainerTool8,
					controlContainerTool9,
					controlContainerTool10,
					controlContainerTool11});
				// 
				// _TickerListManager_Toolbars_Dock_Area_Right
				// 
				this._TickerListManager_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
				this._TickerListManager_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
				this._TickerListManager_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
				this._TickerListManager_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
				this._TickerListManager_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(948, 35);
				this._TickerListManager_Toolbars_Dock_Area_Right.Name = "_TickerListManager_Toolbars_Dock_Area_Right";
				this._TickerListManager_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 616);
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
				this._TickerListManager_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(948, 35);
				this._TickerListManager_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
				// 
				// _TickerListManager_Toolbars_Dock_Area_Bottom
				// 
				this._TickerListManager_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
				this._TickerListManager_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
				this._TickerListManager_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
				this._TickerListManager_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
				this._TickerListManager_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 651);
				this._TickerListManager_Toolbars_Dock_Area_Bottom.Name = "_TickerListManager_Toolbars_Dock_Area_Bottom";
				this._TickerListManager_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(948, 0);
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
				// TickerListManager
				// 
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
				this.ClientSize = new System.Drawing.Size(948, 651);
				this.Controls.Add(this.TickerListManager_Fill_Panel);
				this.Controls.Add(this._TickerListManager_Toolbars_Dock_Area_Left);
				this.Controls.Add(this._TickerListManager_Toolbars_Dock_Area_Right);
				this.Controls.Add(this._TickerListManager_Toolbars_Dock_Area_Bottom);
				this.Controls.Add(this._TickerListManager_Toolbars_Dock_Area_Top);
				this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
				this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
				this.KeyPreview = true;
				this.MaximizeBox = false;
				this.MinimizeBox = false;
				this.Name = "TickerListManager";
				this.ShowInTaskbar = false;
				this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
				this.Text = "Ticker List";
				this.Load += new System.EventHandler(this.TickerListManager_Load);
				this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TickerListManager_KeyDown);
				this.groupBox1.ResumeLayout(false);
				this.groupBox1.PerformLayout();
				((System.ComponentModel.ISupportInitialize)(this.ultraOptionSet2)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.dataSetTickerList)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.dataTableFull)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.dataTableNew)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.SearchTickerList)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.dataTableETF)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.dataTableMF)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.TickersFromPrices)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.ultraGridNew)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.ultraGridFull)).EndInit();
				this.TickerListManager_Fill_Panel.ResumeLayout(false);
				this.TickerListManager_Fill_Panel.PerformLayout();
				this.groupBox2.ResumeLayout(false);
				this.groupBox2.PerformLayout();
				((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
				this.ResumeLayout(false);
			}

        }
    }
}
