/*
 * Builds and edits a list of tickers in dataTableNew for a modal dialog, and shows it in
 * ultraGridNew. Tickers come from a searchable universe grid fed by copies of the main form's
 * universe tables, from a typed ticker, or from a tab-separated file. File lines are normalised by
 * FillWellKnownType, or first pass through an import wizard, and are then added by
 * FillGridByWizard, which looks up each ticker's type and name. listHasBeenModified decides
 * whether cancelButton_Click offers a save, and the list-type radio buttons decide both the
 * visible columns and the file format written. Callers set parent, may call FillActiveTickerList,
 * and call InitSearch or InitSearchByFullUniverseList to fill the search grid. Apply then checks
 * the weight sum, pushes the tickers into the global context, saves it and runs the current
 * context control.
 */
#region Using directives.

using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using System.Text;
using Infragistics.Win.UltraWinToolbars;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.Constants;
using Control = System.Windows.Forms.Control;
using CommonFunctions = DorteRo.commonManagement.CommonFunctions;
using WrapperFunctions = ZBaseWrapper.CommonParts.CommonFunctions;
using ZBaseWrapper.CommonParts;
using ZBaseWrapper.CommonParts.TickerListWizard;

#endregion

namespace DorteRo.commonGUI
{
	/// <summary>
	/// Ticker list editor.
	/// </summary>
	public class TickerListManager : Form
	{


		#region Internal fields.

		/// <summary>
		/// Drives the save prompt on close and open. It is cleared when the list is cleared or
		/// written to a file.
		/// </summary>
		private bool listHasBeenModified;

		/// <summary>
		/// Must be set before Apply; AplayToContext reaches the execute manager through it.
		/// </summary>
		public MainForm parent;

		/// <summary>
		/// Path of the last file written in this session, or null. It is recorded as the watch list
		/// on Apply.
		/// </summary>
		private string pathToList;

		/// <summary>
		/// False while the search is being initialised, so typesComboBox changes are ignored.
		/// </summary>
		private bool enableEvent;

		/// <summary>
		/// Set from the file name when a load also names the list.
		/// </summary>
		public string activeTikersListName;

		/// <summary>
		/// Set through SetAllReadOnly, which also switches the controls. When true,
		/// SetEnabledToActionButtons leaves the buttons alone, BeforeCellActivate cancels every
		/// cell, and cancelButton_Click offers no save.
		/// </summary>
		public bool readOnly;

		/// <summary>
		/// True while the search grid shows composites.
		/// </summary>
		private bool itIsComposites;

		#endregion


		#region  Ivisible private fields.


		/// <summary>
		/// Cache for GetEditorsValueList.
		/// </summary>
		private ValueList editorsValueList;


		#endregion


		#region Controls
		private System.Windows.Forms.Button addFromListButton;
		private System.Windows.Forms.GroupBox groupBox1;
		ZBaseWrapper.CommonParts.ZRSTextBox.UserBox SearchTextBox;
		private System.Windows.Forms.Button addCurrentToNewListButton;
		private System.Windows.Forms.Button removeCurrentFromNewListButton;
		private System.Windows.Forms.Button clearNewListButton;
		private System.Windows.Forms.Button saveAsButton;
		private System.Windows.Forms.Button OKbutton;
		private System.Windows.Forms.Button cancelButton;
		private IContainer components;
		/// <summary>
		/// Holds the five tables the grids bind to: ultraGridNew binds to NewTickerList
		/// (dataTableNew) and ultraGridFull binds to SearchTickerList.
		/// </summary>
		private DataSet dataSetTickerList;
		/// <summary>
		/// loadUniversLists replaces this field with a copy of the main form's table. Lookups and
		/// searches therefore read that copy's columns, including index 7, not the designer's seven
		/// columns.
		/// </summary>
		private DataTable dataTableFull;
		private DataColumn dataColumn1;
		private DataColumn dataColumn2;
		/// <summary>
		/// The list being edited, with columns Ticker, Company, Type, Shares and Weight at indexes
		/// 0 to 4. The add paths write them by index, so their order must stay.
		/// </summary>
		public DataTable dataTableNew;
		private DataColumn columnTicker;
		private DataColumn dataColumn4;
		public Infragistics.Win.UltraWinGrid.UltraGrid ultraGridNew;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.Button clearFilterButton;
		private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridFull;

		private System.Windows.Forms.Panel TickerListManager_Fill_Panel;
		public UltraToolbarsManager ultraToolbarsManager1;
		private UltraToolbarsDockArea _TickerListManager_Toolbars_Dock_Area_Left;
		private UltraToolbarsDockArea _TickerListManager_Toolbars_Dock_Area_Right;
		private UltraToolbarsDockArea _TickerListManager_Toolbars_Dock_Area_Top;
		private UltraToolbarsDockArea _TickerListManager_Toolbars_Dock_Area_Bottom;
		private ImageList imageListToolBar;
		private Button newButton;
		private Button openButton;
		private Button saveButton;
		private DataColumn dataColumn7;
		private DataColumn dataColumn8;
		private DataColumn dataColumn9;
		private DataColumn dataColumn10;
		/// <summary>
		/// Rows shown in the search grid, rebuilt by FillSearchTable from the universe chosen in
		/// typesComboBox.
		/// </summary>
		private DataTable SearchTickerList;
		private DataColumn dataColumn5;
		private DataColumn dataColumn6;
		private ComboBox typesComboBox;
		private Label label2;
		private DataColumn columnCompany;
		private System.Windows.Forms.ToolTip toolTip1;
		public ZBaseWrapper.CommonParts.ZRSTextBox.UserBox listNameTextBox;
		private Label label3;
		private GroupBox groupBox2;
		private Button addButton;
		private ZBaseWrapper.CommonParts.ZRSTextBox.UserBox tickerTextBox;
		private Label label1;
		private DataColumn columnTickerType;
		private DataColumn columnShares;
		private DataColumn columnWeight;
		/// <summary>
		/// Replaced by a copy in loadUniversLists, like dataTableFull, and used only for ticker
		/// lookups.
		/// </summary>
		public DataTable dataTableETF;
		private DataColumn EtfTicker;
		private DataColumn EtfCompany;
		/// <summary>
		/// Replaced by a copy in loadUniversLists, and read by lookups and by the Mutual Funds
		/// choice of the search grid.
		/// </summary>
		public DataTable dataTableMF;
		private DataColumn MfTicker;
		private DataColumn MfCompany;
		private Label label4;
		private DataColumn dataColumnETFCategory;
		public RadioButton rbTickersWeight;
		public RadioButton rbTickersShares;
		public RadioButton rbTickersOnly;
		private DataColumn dataColumnStrategyRepresent;
		private DataColumn dataColumnGSector;
		private Panel panel1;
		private RadioButton radioButtonCompany;
		private RadioButton radioButtonTicker;

		/// <summary>
		/// Classification of MainTicker, filled by InitByMainTicker from the universe columns MInd,
		/// SubInd, Sector and GSector.
		/// </summary>
		private string MIndustry = string.Empty;
		private string XIndustry = string.Empty;
		private string Sector = string.Empty;
		public string GSector = string.Empty;

		/// <summary>
		/// Ticker kept active on Apply while it is still in the list.
		/// </summary>
		public string MainTicker = string.Empty;
		#endregion


		#region  Constructor .

		/// <summary>
		/// InitializeComponent must run first, because the radio buttons, tables and grids it
		/// creates are used right after.
		/// </summary>
		public TickerListManager()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// Selects ticker search, so InitIndicators puts the sort indicator on the Ticker
			// column.
			radioButtonTicker.Checked = true;
			// Checking this hides the Shares and Weight columns through listTypeSetValueChanged.
			rbTickersOnly.Checked = true;

			// Universe tables must be loaded before any search or lookup.
			loadUniversLists();

			// The list is still empty here, so Apply and Save start disabled.
			SetEnabledToActionButtons();
		}

		/// <summary>
		/// Leaves buttons alone in read-only mode so SetAllReadOnly's state holds. Otherwise Apply
		/// and Save need at least one row.
		/// </summary>
		private void SetEnabledToActionButtons()
		{
			if (!readOnly)
			{
				OKbutton.Enabled = dataTableNew.Rows.Count > 0;
				newButton.Enabled = true;
				saveButton.Enabled = dataTableNew.Rows.Count > 0;
			}
		}

		#endregion


		#region Handling events

		#region Button handlers .
		/// <summary>
		/// Appends a file's tickers to the current list. The list name and type change only when
		/// the list is still empty.
		/// </summary>
		private void addFromListButton_Click(object sender, System.EventArgs e)
		{
			LoadTickerList(false);
		}

		/// <summary>
		/// Opens the file dialog in the Ports folder under the sharing area, or under the user root
		/// when no sharing area is set. It passes the chosen path to LoadFromPath; Cancel does
		/// nothing.
		/// </summary>
		private void LoadTickerList(bool setTitle)
		{
			// With an empty list, the loaded file also supplies the list name, type and title,
			// whatever the caller asked.
			if (dataTableNew.Rows.Count == 0)
			{
				setTitle = true;
			}

			if (Properties.Settings.Default.DirectotyOfSharingArea.Length > 0)
			{
				openFileDialog.InitialDirectory =
					string.Format("{0}\\Ports",
					Properties.Settings.Default.DirectotyOfSharingArea);
			}
			else
			{
				openFileDialog.InitialDirectory =
					string.Format("{0}\\Ports", ConstantsHolder.userRootDir);
			}

			// Cleared so the dialog does not preselect the file picked last time.
			openFileDialog.FileName = string.Empty;

			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				string path = openFileDialog.FileName;
				LoadFromPath(setTitle, path);
			}
		}

		/// <summary>
		/// Reads a ticker file into dataTableNew, appending to any rows already there, then updates
		/// the caption and list name. A missing file reads nothing but still goes through the title
		/// and button steps below.
		/// </summary>
		public void LoadFromPath(bool setTitle, string path)
		{
			Cursor = Cursors.WaitCursor;

			// Gathers normalised lines for FillGridByWizard. It is created anew on each call, so
			// no lines carry over between loads.
			StringCollection tickerList = new StringCollection();

			if (File.Exists(path))
			{
				// Check a type of ticker list in file:
				WrapperFunctions.TypeOfTickerList typeOfTickerList = WrapperFunctions.GetTypeOfList(path);
				// A file of a recognised type that still fails validation is treated as Unknown
				// and goes through the import wizard instead.
				if (typeOfTickerList != WrapperFunctions.TypeOfTickerList.Unknown &&
						!WrapperFunctions.ItIsValidTickersList(path))
				{
					typeOfTickerList = WrapperFunctions.TypeOfTickerList.Unknown;
				}

				// With setTitle, each recognised type checks its list-type radio button, which
				// shows the matching Shares or Weight column through listTypeSetValueChanged.
				switch (typeOfTickerList)
				{
					case WrapperFunctions.TypeOfTickerList.OnlyTickers:
						{
							if (setTitle)
							{
								rbTickersOnly.Checked = true;
							}

							FillWellKnownType(tickerList, typeOfTickerList, path);
						}
						break;
					case WrapperFunctions.TypeOfTickerList.TickersAndShares:
						{
							if (setTitle)
							{
								rbTickersShares.Checked = true;
							}

							FillWellKnownType(tickerList, typeOfTickerList, path);
						}
						break;
					case WrapperFunctions.TypeOfTickerList.TickersAndWeights:
						{
							if (setTitle)
							{
								rbTickersWeight.Checked = true;
							}

							FillWellKnownType(tickerList, typeOfTickerList, path);
						}
						break;
					case WrapperFunctions.TypeOfTickerList.Unknown:
						{
							try
							{
								// Opening the file here makes an unreadable file throw before the
								// wizard is shown; the catch below then leaves the list unchanged.
								using (StreamReader sr = new StreamReader(path))
								{ }

								TickersListImportWizard tickersListImportWizard =
									new TickersListImportWizard();

								tickersListImportWizard.filePath = path;

								if (tickersListImportWizard.ShowDialog() == DialogResult.OK)
								{
									openFileDialog.FileName = tickersListImportWizard.filePath;

									// After the wizard returns OK, the type is read again from the
									// same path, and the file is then loaded as that type.
									typeOfTickerList = WrapperFunctions.GetTypeOfList(path);

									switch (typeOfTickerList)
									{
										case WrapperFunctions.TypeOfTickerList.OnlyTickers:
											{
												if (setTitle)
												{
													rbTickersOnly.Checked = true;
												}
											}
											break;
										case WrapperFunctions.TypeOfTickerList.TickersAndShares:
											{
												if (setTitle)
												{
													rbTickersShares.Checked = true;
												}
											}
											break;
										case WrapperFunctions.TypeOfTickerList.TickersAndWeights:
											{
												if (setTitle)
												{
													rbTickersWeight.Checked = true;
												}
											}
											break;
									}

									// If the type read again is still Unknown, no radio button
									// changes and FillWellKnownType adds only single-field lines.
									FillWellKnownType(tickerList,
										typeOfTickerList,
										path);

									listHasBeenModified = true;
								}
							}
							catch (Exception)
							{
							}
						}
						break;
				}
			}

			// The title is set even when the path did not exist or nothing was read; the name
			// still comes from the path.
			if (setTitle)
			{
				// For example, a path ending in Tech.txw gives the list name Tech.
				activeTikersListName = System.IO.Path.GetFileNameWithoutExtension(path);
				listNameTextBox.Text = activeTikersListName;

				if (dataTableNew.Rows.Count > 0)
				{
					// With 12 rows loaded from Tech.txw the caption reads "Tech ( 12 companies )".
					ultraGridNew.Text =
						string.Format("{0} ( {1} companies )",
						System.IO.Path.GetFileNameWithoutExtension(path),
						dataTableNew.Rows.Count);
				}
				else
				{
					ultraGridNew.Text =
						System.IO.Path.GetFileNameWithoutExtension(path);
				}
			}
			else
			{
				// When appending, the list keeps its generic title. The name box is reset only
				// when the list is still empty.
				if (dataTableNew.Rows.Count > 0)
				{
					ultraGridNew.Text =
						string.Format("New Ticker List( {0} companies )",
						dataTableNew.Rows.Count);
				}
				else
				{
					listNameTextBox.Text = "New Ticker List";
					ultraGridNew.Text = "New Ticker List";
				}
			}

			// Commits the added rows, so none of them is left with a pending RowState.
			dataTableNew.AcceptChanges();
			SetEnabledToActionButtons();
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Normalises each line to four tab-separated fields, "ticker\tUnknown\tshares\tweight",
		/// which is the layout FillGridByWizard reads. Lines are upper-cased first. A single field
		/// gives zero shares and weight, and a line with three or more fields is skipped. With two
		/// fields the second is parsed as shares or weight by list type; in a tickers-only list
		/// such a line adds nothing. Invalid tickers are dropped without a message.
		/// </summary>
		private void FillWellKnownType(StringCollection tickerList,
																		WrapperFunctions.TypeOfTickerList type,
																		string path)
		{
			using (StreamReader reader = new StreamReader(path))
			{
				string line = null;

				while ((line = reader.ReadLine()) != null)
				{
					line = line.ToUpper();

					string[] strSubs = line.Split(new char[] { '\t' });

					if (strSubs.Length == 0 ||
						strSubs[0].Trim().Length == 0)
					{
						// Ignore empty ticker
						continue;
					}

					// Validation uses the trimmed ticker, but the untrimmed field goes into the
					// line; FillGridByWizard trims it again.
					bool isValid = WrapperFunctions.ValidateTicker(strSubs[0].Trim());

					if (isValid)
					{
						// Valid ticker
						string tickerString = null;

						switch (strSubs.Length)
						{
							case 1:
								{
									tickerString =
										string.Format("{0}\t{1}\t{2}\t{3}",
										strSubs[0],
										"Unknown",
										0,
										0);

									tickerList.Add(tickerString);
									continue;
								}
							case 2:
								break;
							default:
								// Ticker with bigger count of fields.
								continue;
						}

						if (type == WrapperFunctions.TypeOfTickerList.TickersAndShares)
						{
							// Text that does not parse leaves zero shares, e.g. "ABC\tn/a".
							int shares = 0;
							Int32.TryParse(strSubs[1], out shares);

							tickerString =
								string.Format("{0}\t{1}\t{2}\t{3}",
								strSubs[0],
								"Unknown",
								shares,
								0);
							tickerList.Add(tickerString);
						}
						else if (type == WrapperFunctions.TypeOfTickerList.TickersAndWeights)
						{
							double weight = 0;
							// Percent signs are removed before parsing, so "12.5%" becomes 12.5
							// and is passed on as "12.50". Text that does not parse leaves 0.
							string weightStr = strSubs[1].Replace("%", "").Trim();
							Double.TryParse(weightStr, out weight);

							// A weight of 0 formats as ".00", which FillGridByWizard still parses
							// back as 0.
							tickerString =
								string.Format("{0}\t{1}\t{2}\t{3}",
								strSubs[0],
								"Unknown",
								0,
								weight.ToString("#.00"));
							tickerList.Add(tickerString);
						}
					}
				}
				// Called once the whole file has been read, while the reader is still open inside
				// the using block.
				FillGridByWizard(tickerList);
			}
			// Set even when no line was added, for example when a file holds only invalid tickers.
			listHasBeenModified = true;
		}

		// This function should be called from MainForm.
		public void FillActiveTickerList(StringCollection tickerList,
			string mainTicker)
		{
			// Offers to save unsaved edits, then empties the list, so the active list replaces the
			// current one rather than joining it.
			cancelButton_Click(null, null);
			clearNewListButton_Click(null, null);

			// Entries here are plain tickers, without the tab-separated fields that
			// FillGridByWizard expects.
			FillGridFromList(tickerList);

			if (dataTableNew.Rows.Count > 0)
			{
				ultraGridNew.Text =
					string.Format("Active Ticker List ( {0} companies )",
					dataTableNew.Rows.Count);
			}
			else
			{
				ultraGridNew.Text = "Active Ticker List";
			}

			// Set after the rows are added, so InitByMainTicker looks up this ticker; an empty
			// value resets the classification.
			MainTicker = mainTicker;
			InitByMainTicker();

			SetEnabledToActionButtons();
		}

		/// <summary>
		/// Caches the classification of MainTicker from the universe. An empty or null MainTicker
		/// resets all of them. A ticker not in the universe keeps the previous values.
		/// </summary>
		private void InitByMainTicker()
		{
			if (MainTicker != null && MainTicker != string.Empty)
			{
				// Only the full universe is searched, so a fund or composite ticker keeps the
				// previous classification.
				DataRow[] rows = dataTableFull.Select(" ticker = '" + MainTicker + "'");

				if (rows.Length > 0)
				{
					MIndustry = (string)rows[0]["MInd"];
					XIndustry = (string)rows[0]["SubInd"];
					Sector = (string)rows[0]["Sector"];
					GSector = (string)rows[0]["GSector"];
				}
			}
			else
			{
				MIndustry = string.Empty;
				XIndustry = string.Empty;
				Sector = string.Empty;
				GSector = string.Empty;
				MainTicker = string.Empty;
			}
		}

		/// <summary>
		/// Adds each plain ticker with its name and type from the universe tables. Unlike
		/// FillGridByWizard it does not validate tickers and reads no shares or weights. A ticker
		/// found in no universe is still added, with type Unknown.
		/// </summary>
		private void FillGridFromList(StringCollection tickerList)
		{
			string ticker = null;

			if (tickerList == null)
			{
				return;
			}

			for (int i = 0; i < tickerList.Count; i++)
			{
				ticker = tickerList[i].Trim();
				DataRow dr = null;

				// Add new ticker
				CommonFunctions.TypeOfUniverseList tickerType =
					CommonFunctions.GetTickerTypeAndDescription(ticker,
					dataTableMF,
					dataTableETF,
					dataTableFull,
					out dr);

				// A ticker already in the list is skipped, so the list holds no duplicates.
				DataRow[] rows = dataTableNew.Select(" ticker = '" + ticker + "'");

				if (rows.Length == 0)
				{
					DataRow newRow = dataTableNew.NewRow();

					if (dr != null)
					{
						// Column 0 of the universe row supplies the ticker as the universe spells
						// it, rather than as it was passed in.
						newRow[0] = (string)dr[0];

						// Individual companies take the name from column 7, the same column the
						// search grid shows for the full universe; other types use column 1.
						if (tickerType == CommonFunctions.TypeOfUniverseList.individualCompanies)
						{
							newRow[1] = (string)dr[7];
						}
						else
						{
							newRow[1] = (string)dr[1];
						}
					}
					else
					{
						newRow[0] = ticker;
					}

					switch (tickerType)
					{
						case CommonFunctions.TypeOfUniverseList.mutualFunds:
							newRow[2] = "Mutual Funds";
							break;
						case CommonFunctions.TypeOfUniverseList.exchangeTradedFunds:
							newRow[2] = "Exchange Traded Funds";
							break;
						case CommonFunctions.TypeOfUniverseList.individualCompanies:
							newRow[2] = "Individual Companies";
							break;
						case CommonFunctions.TypeOfUniverseList.composite:
							newRow[2] = "Composite";
							newRow[1] = CommonFunctions.GetCompositeNameByTicker(ticker);
							break;
						default:
							newRow[2] = "Unknown";
							break;
					}
					dataTableNew.Rows.Add(newRow);

					listHasBeenModified = true;

					tickerTextBox.Text = string.Empty;
					tickerTextBox.Select();
				}
			}
		}

		/// <summary>
		/// Each entry must hold at least four tab-separated fields (ticker, name, shares, weight),
		/// as FillWellKnownType builds them; the name field is ignored and taken from the universe
		/// tables. Invalid or duplicate tickers are skipped silently. For each ticker found in no
		/// universe the user is warned, and Cancel stops the rest of the list.
		/// </summary>
		public void FillGridByWizard(StringCollection list)
		{
			string ticker = null;

			if (list == null)
			{
				return;
			}

			for (int i = 0; i < list.Count; i++)
			{
				// An entry "ABC\tUnknown\t100\t0" splits into the ticker ABC, an ignored name, 100
				// shares and a weight of 0.
				string[] tickerFields = list[i].Split(new char[] { '\t' });

				ticker = tickerFields[0].Trim();
				DataRow dr = null;

				// Add new ticker
				CommonFunctions.TypeOfUniverseList tickerType =
					CommonFunctions.GetTickerTypeAndDescription(ticker,
					dataTableMF,
					dataTableETF,
					dataTableFull,
						out dr);

				// The universe lookup above runs before validation, so an invalid ticker is looked
				// up but then dropped without a message.
				bool isValid = WrapperFunctions.ValidateTicker(ticker);

				if (isValid)
				{
					// Valid ticker:

					DataRow[] rows = dataTableNew.Select(" ticker = '" + ticker + "'");

					if (rows.Length == 0)
					{
						DataRow newRow = dataTableNew.NewRow();

						if (dr != null)
						{
							// Unlike FillGridFromList, the name here always comes from column 1,
							// whatever the ticker type.
							newRow[0] = (string)dr[0];
							newRow[1] = (string)dr[1];
						}
						else
						{
							newRow[0] = ticker;
						}

						switch (tickerType)
						{
							case CommonFunctions.TypeOfUniverseList.mutualFunds:
								newRow[2] = "Mutual Funds";
								break;
							case CommonFunctions.TypeOfUniverseList.exchangeTradedFunds:
								newRow[2] = "Exchange Traded Funds";
								break;
							case CommonFunctions.TypeOfUniverseList.individualCompanies:
								newRow[2] = "Individual Companies";
								break;
							case CommonFunctions.TypeOfUniverseList.composite:
								newRow[2] = "Composite";
								newRow[1] = CommonFunctions.GetCompositeNameByTicker(ticker);
								break;
							default:
								newRow[2] = "Unknown";
								break;
						}

						int shares = 0;
						Int32.TryParse(tickerFields[2], out shares);
						newRow[3] = shares;

						double weight = 0;
						// Weight text ".00" or "12.50" from FillWellKnownType parses back to 0 or
						// 12.5.
						Double.TryParse(tickerFields[3], out weight);
						newRow[4] = weight;

						// Rows for tickers of type none are built but never added.
						if (tickerType != CommonFunctions.TypeOfUniverseList.none)
						{
							dataTableNew.Rows.Add(newRow);

							listHasBeenModified = true;
						}
						else
						{
							newRow = null;

							string message =
								string.Format(
								"Stock {0} is not in system, if you believe the ticker is correct\r\n" +
								"please contact Dorvera Support (800-555-0100), or if you are\r\n"  + 
								"          not sure of the ticker use the \"Ticker Look Up\".", ticker);

							if (MessageBox.Show(message,
								"Load Tickers List",
								MessageBoxButtons.OKCancel,
								MessageBoxIcon.Warning) ==
								DialogResult.Cancel)
							{
								// Leaves the loop, not a switch; rows already added stay.
								break;
							}
						}
					}
				}
			}

			// Commits all added rows once, for the whole batch.
			dataTableNew.AcceptChanges();

			tickerTextBox.Text = string.Empty;
			tickerTextBox.Select();
		}

		/// <summary>
		/// Copies every selected search-grid row that is not yet in the list. Double-clicking a
		/// search row does the same.
		/// </summary>
		private void addCurrentToNewListButton_Click(object sender, System.EventArgs e)
		{
			if (ultraGridFull.Selected.Rows.Count > 0)
			{
				UltraGridRow gridRow = null;
				for (int i = 0; i < ultraGridFull.Selected.Rows.Count; i++)
				{
					gridRow = ultraGridFull.Selected.Rows[i];

					// Duplicates are found by ticker, so reselecting a row already in the list
					// adds nothing but still refreshes the caption.
					DataRow[] rows = dataTableNew.Select(" ticker = '" + gridRow.Cells[0].Text + "'");

					if (rows.Length == 0)
					{
						DataRow newRow = dataTableNew.NewRow();
						newRow[0] = gridRow.Cells[0].Text;
						newRow[1] = CommonFunctions.CorrectUpperLow(gridRow.Cells[1].Text);
						// The type follows the universe chosen in the combo box: index 2 mutual
						// funds, 3 ETFs, 4 composites. Index 0 (full universe) and 1 (S&P 500)
						// both give individual companies. This must stay in step with the Items
						// order in InitializeComponent and with InitSearchByCombobox.
						switch (typesComboBox.SelectedIndex)
						{
							case 2:
								newRow[2] = "Mutual Funds";
								break;
							case 3:
								newRow[2] = "Exchange Traded Funds";
								break;
							case 4:
								newRow[2] = "Composite";
								break;
							default:
								newRow[2] = "Individual Companies";
								break;
						}
						dataTableNew.Rows.Add(newRow);

						listHasBeenModified = true;
					}
				}

				// The caption is rebuilt after the loop; adding 3 rows to a 2-row list gives "New
				// Ticker List( 5 companies )".
				ultraGridNew.Text =
					string.Format("New Ticker List( {0} companies )",
					dataTableNew.Rows.Count);

				dataTableNew.AcceptChanges();

				// Select current item:
				UltraGridRow firstRow =
					ultraGridNew.GetRow(ChildRow.First);

				ultraGridNew.ActiveRow = firstRow;
				ultraGridNew.PerformAction(UltraGridAction.SummaryRow);
			}
			SetEnabledToActionButtons();
		}

		private void removeCurrentFromNewListButton_Click(object sender, System.EventArgs e)
		{
			// With no row selected, only the buttons are refreshed.
			if (ultraGridNew.Selected.Rows.Count > 0)
			{
				UltraGridRow gridRow = null;
				StringBuilder sb = new StringBuilder();
				// Builds one filter of the form "ticker IN ( 'A', 'B' )" so all selected rows are
				// found in one Select.
				sb.Append("ticker IN ( ");

				for (int i = 0; i < ultraGridNew.Selected.Rows.Count; i++)
				{
					gridRow = ultraGridNew.Selected.Rows[i];

					// For the selected rows ABC and XYZ the filter becomes "ticker IN ( 'ABC',
					// 'XYZ' )".
					sb.Append("'" + gridRow.Cells[0].Text + "'");
					if (i < (ultraGridNew.Selected.Rows.Count - 1))
					{
						sb.Append(", ");
					}
					else
					{
						sb.Append(" )");
					}
				}
				DataRow[] rows = dataTableNew.Select(sb.ToString());
				// Rows are only marked deleted here; AcceptChanges below removes them from the
				// table.
				for (int i = rows.Length - 1; i >= 0; i--)
				{
					rows[i].Delete();
					listHasBeenModified = true;
				}
				if (dataTableNew.Rows.Count > 0)
				{
					ultraGridNew.Text =
						string.Format("New Ticker List( {0} companies )",
						dataTableNew.Rows.Count);
				}
				else
				{
					ultraGridNew.Text = "New Ticker List";
				}

				dataTableNew.AcceptChanges();
			}
			SetEnabledToActionButtons();
		}

		/// <summary>
		/// Empties the list without asking to save. Callers that need the prompt, such as
		/// openButton_Click and FillActiveTickerList, run cancelButton_Click first.
		/// </summary>
		private void clearNewListButton_Click(object sender, System.EventArgs e)
		{
			listNameTextBox.Text = "New Ticker List";
			dataTableNew.Rows.Clear();
			dataTableNew.AcceptChanges();
			ultraGridNew.Text = "New Ticker List";

			// Cleared so that an empty list raises no save prompt.
			listHasBeenModified = false;

			SetEnabledToActionButtons();

			listNameTextBox.Focus();
		}

		/// <summary>
		/// Offers the text of the list name box as the file name. Cancel leaves everything as it
		/// was, including listHasBeenModified.
		/// </summary>
		private void saveAsButton_Click(object sender, EventArgs e)
		{
			if (Properties.Settings.Default.DirectotyOfSharingArea.Length > 0)
			{
				saveFileDialog.InitialDirectory =
					string.Format("{0}\\Ports",
						Properties.Settings.Default.DirectotyOfSharingArea);
			}
			else
			{
				saveFileDialog.InitialDirectory =
					string.Format("{0}\\Ports", ConstantsHolder.userRootDir);
			}

			// The extension offered follows the list type: .txt tickers only, .txs with shares,
			// .txw with weights. With none checked, the designer filter listing all three stays.
			saveFileDialog.FileName = listNameTextBox.Text;
			if (rbTickersOnly.Checked)
			{
				saveFileDialog.Filter = "Tickers files|*.txt";
			}
			else if (rbTickersShares.Checked)
			{
				saveFileDialog.Filter = "Tickers files|*.txs";
			}
			else if (rbTickersWeight.Checked)
			{
				saveFileDialog.Filter = "Tickers files|*.txw";
			}

			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				WriteListToFile(saveFileDialog.FileName);
			}

		}

		/// <summary>
		/// Writes one line per row: the ticker only, "ticker&lt;TAB&gt;shares", or
		/// "ticker&lt;TAB&gt;weight%". The percent sign is stripped again when the file is loaded.
		/// </summary>
		private void WriteListToFile(string path)
		{
			StreamWriter writer = null;
			try
			{
				// Reset first, so a failed write does not leave the path of an earlier save.
				pathToList = null;
				writer = new StreamWriter(path);

				for (int i = 0; i < dataTableNew.Rows.Count; i++)
				{
					// The format follows the radio button at write time. A list that has weights
					// but is saved as tickers only therefore writes no weights to the file.
					if (rbTickersOnly.Checked)
					{
						writer.WriteLine(dataTableNew.Rows[i][0]);
					}
					else if (rbTickersShares.Checked)
					{
						writer.WriteLine(string.Format("{0}\t{1}",
							dataTableNew.Rows[i]["Ticker"],
							dataTableNew.Rows[i]["Shares"]));
					}
					else if (rbTickersWeight.Checked)
					{
						// A row ABC with weight 12.5 is written as "ABC\t12.5%".
						writer.WriteLine(string.Format("{0}\t{1}%",
							dataTableNew.Rows[i]["Ticker"],
							dataTableNew.Rows[i]["Weight"]));
					}
				}
				// Set only after every line is written, so an exception leaves pathToList null and
				// Apply records no watch list.
				pathToList = saveFileDialog.FileName;
			}
			finally
			{
				writer.Flush();
				writer.Close();
				listHasBeenModified = false;
			}
		}

		/// <summary>
		/// Handles Apply: it checks the weights, hands the list to the global context and closes
		/// the dialog with OK.
		/// </summary>
		private void OKbutton_Click(object sender, EventArgs e)
		{
			// Commits any cell still in edit into dataTableNew before the weights are summed and
			// the rows are read.
			ultraGridNew.UpdateData();

			// In weights mode, the Weight summary sum must not exceed 100; for example 60 + 50 =
			// 110 is refused and the dialog stays open.
			if (rbTickersWeight.Checked &&
				Convert.ToDouble(ultraGridNew.Rows.SummaryValues["Weight"].Value) > 100)
			{
				MessageBox.Show("Sum of weights can not be more than 100.00.",
					Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// AplayToContext runs before DialogResult is set, so the context control has already
			// run by the time the caller sees OK.
			AplayToContext();
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Pushes the list into the global context, saves it and runs the current context control.
		/// MainTicker stays active if it is still in the list; otherwise the first ticker becomes
		/// active. An empty list changes nothing, though OK still closes the dialog.
		/// </summary>
		private void AplayToContext()
		{
			bool mainTickerFind = false;

			StringCollection tickerList = new StringCollection();

			for (int i = 0; i < dataTableNew.Rows.Count; i++)
			{
				// The == comparison is ordinal and case-sensitive, so "abc" does not match "ABC".
				if (MainTicker == (string)dataTableNew.Rows[i][0])
				{
					mainTickerFind = true;
				}

				tickerList.Add((string)dataTableNew.Rows[i][0]);
			}
			if (tickerList.Count > 0)
			{
				// Save context list.
				parent.executeManager.globalContext.tickersList = tickerList;

				// Save active ticker.
				if (mainTickerFind)
				{
					parent.executeManager.globalContext.ticker = MainTicker;
				}
				else
				{
					parent.executeManager.globalContext.ticker = tickerList[0];
				}

				// Save watchlist.
				parent.executeManager.globalContext.watchList = pathToList;

				// A length is recorded only when pathToList is set, which only WriteListToFile
				// does; otherwise 0.
				parent.executeManager.globalContext.lengthOfWatchList =
					pathToList != null ? tickerList.Count : 0;

				// The context is saved first, then copied into the current control and run.
				parent.executeManager.globalContext.Save();

				BaseContextControl baseContextControl =
					parent.executeManager.GetContextControl();

				// Copies the global context into the control's own context, and the control
				// refreshes from it before GO.
				parent.executeManager.globalContext.CopyTo(baseContextControl.context);
				baseContextControl.RefreshByContext();

				// The dialog is made invisible before GO runs, since it stays open until
				// OKbutton_Click closes it.
				this.Opacity = 0;

				baseContextControl.GO();
			}

		}

		/// <summary>
		/// Offers a save only for an editable, modified, non-empty list. When the dialog is modal,
		/// the Close button's DialogResult closes it after this handler. FillActiveTickerList and
		/// openButton_Click call it directly, just for the prompt.
		/// </summary>
		private void cancelButton_Click(object sender, System.EventArgs e)
		{

			if (!readOnly &&
				listHasBeenModified &&
				dataTableNew.Rows.Count > 0)
			{
				if (MessageBox.Show("Do you want to save the changes to Ticker List?", "",
													MessageBoxButtons.YesNo,
													MessageBoxIcon.Asterisk) == DialogResult.Yes)
				{
					ultraGridNew.ActiveCell = ultraGridNew.Rows[0].Cells[0];
					// If the save dialog is cancelled, the caller still goes on: the form closes,
					// or the list is cleared, without saving.
					saveAsButton_Click(null, null);
				}
			}
		}


		#endregion


		#region Methods .

		#region List manager tools.

		/// <summary>
		/// Works on copies of the main form's universe tables, so filtering and edits here never
		/// reach them.
		/// </summary>
		private void loadUniversLists()
		{
			// CommonFunctions.main must already hold its universe tables when this form is built,
			// since the constructor calls this method.
			dataTableFull = CommonFunctions.main.dataTableFull.Copy();
			dataTableMF = CommonFunctions.main.dataTableMF.Copy();
			dataTableETF = CommonFunctions.main.dataTableETF.Copy();
		}

		/// <summary>
		/// Fills the search grid with the full universe and selects its first row. Set MainTicker
		/// first so its classification is read.
		/// </summary>
		public void InitSearch()
		{
			// With enableEvent off, typesComboBox_SelectedIndexChanged does not refill the search
			// grid while the index is set; it is filled once below.
			enableEvent = false;

			InitByMainTicker();

			typesComboBox.SelectedIndex = 0;
			InitSearchByCombobox();
			SelectFirstRow();
			enableEvent = true;
		}

		/// <summary>
		/// Does the same as InitSearch and also resets the list name box to the default name.
		/// </summary>
		public void InitSearchByFullUniverseList()
		{
			listNameTextBox.Text = "New Ticker List";

			enableEvent = false;

			InitByMainTicker();

			typesComboBox.SelectedIndex = 0;
			InitSearchByCombobox();
			SelectFirstRow();
			enableEvent = true;
		}


		/// <summary>
		/// Chooses the source rows for the search grid from typesComboBox and replaces the contents
		/// of SearchTickerList with them.
		/// </summary>
		public void InitSearchByCombobox()
		{
			// Fill Ticker Table.

			string query = null;

			itIsComposites = false;
			DataRow[] rows = null;

			int selectedIndex = typesComboBox.SelectedIndex;

			// Index 1 narrows the full universe to rows whose SP500 is not '0'.
			if (selectedIndex == 1)
			{
				// SP500 <> '0' - exclude '0' value
				query = " SP500 <> '0' ";
			}
			else
			{
				query = "";
			}

			bool longName = false;

			switch (typesComboBox.SelectedIndex)
			{
				case 2:
					rows = dataTableMF.Select();
					break;
				case 3:
					rows = dataTableETF.Select();
					break;
				case 4: // Composites
					// Composites come straight from the main form's table, not a copy, and use
					// their own column names; itIsComposites tells FillSearchTable so.
					rows = CommonFunctions.main.dataTableComposites.Select();
					itIsComposites = true;
					break;
				default:
					// Select("") returns every row, so index 0 shows the whole universe and index
					// 1 only rows whose SP500 is not '0'. An index of -1, with nothing selected,
					// also takes this branch.
					rows = dataTableFull.Select(query);
					longName = true;
					break;
			}

			FillSearchTable(rows, true, longName);
		}

		/// <summary>
		/// Copies ticker and name into SearchTickerList. For the full universe and S&amp;P 500 the
		/// name comes from column 7, otherwise from column 1. With clear false, rows are appended
		/// to those already there.
		/// </summary>
		private void FillSearchTable(DataRow[] rows, bool clear, bool longName)
		{
			ultraGridFull.PerformLayout();

			if (clear)
			{
				SearchTickerList.Rows.Clear();
			}

			for (int i = 0; i < rows.Length; i++)
			{
				DataRow row = SearchTickerList.NewRow();

				if (!itIsComposites)
				{
					row[0] = rows[i][0];
					if (!longName)
					{
						row[1] = rows[i][1];
					}
					else
					{
						row[1] = rows[i][7];
					}
				}
				else
				{
					row[0] = rows[i]["CustomTicker"];
					row[1] = rows[i]["CompositesName"];
				}
				SearchTickerList.Rows.Add(row);
			}
			ultraGridFull.ResumeLayout(true);
			// The caption counts table rows, so it ignores any search filter; 500 rows give "
			// Universe list: ( 500 companies )".
			SetTitleOnSearchGrid();
		}

		private void SetTitleOnSearchGrid()
		{
			ultraGridFull.Text =
				 string.Format(" Universe list: ( {0} companies )", SearchTickerList.Rows.Count);
		}

		/// <summary>
		/// Only the column being searched carries a sort indicator. It defaults to ascending, and
		/// its direction decides which filter SysnchronizeByTicker and SinchronizeByCompany build.
		/// </summary>
		private void InitIndicators(UltraGridBand band)
		{
			if (radioButtonTicker.Checked)
			{
				band.Columns["Company"].SortIndicator = SortIndicator.None;
				// An Ascending or Descending choice already made by clicking the header is kept.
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
		/// <summary>
		/// After filtering, the first visible row becomes the only selected row, so Add takes the
		/// closest match.
		/// </summary>
		private void SearchTextBox_TextChanged(object sender, EventArgs e)
		{
			SynchronizeToFullList();

			// ActiveRowScrollRegion.FirstRow is the top visible row after filtering. For an
			// ascending ticker search, that is the first ticker at or after the typed text.
			ultraGridFull.ActiveRow =
				ultraGridFull.ActiveRowScrollRegion.FirstRow;

			// When every row is filtered out there is no active row, and the selection is left as
			// it is.
			if (ultraGridFull.ActiveRow != null)
			{
				ultraGridFull.ActiveRow.Selected = true;
				ultraGridFull.Selected.Rows.Clear();
				ultraGridFull.Selected.Rows.AddRange(
					new Infragistics.Win.UltraWinGrid.UltraGridRow[]
					{ ultraGridFull.ActiveRow });
			}
		}

		/// <summary>
		/// Filters are cleared before each search so conditions never pile up; empty search text
		/// shows the whole list.
		/// </summary>
		private void SynchronizeToFullList()
		{
			FilterCondition fc = null;
			UltraGridBand band = ClearFilters();

			// Row filtering is switched on each time, so the conditions added below take effect.
			band.Override.AllowRowFiltering = DefaultableBoolean.True;

			if (SearchTextBox.Text.Trim().Length > 0)
			{
				if (radioButtonTicker.Checked)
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
		/// Reapplies the sort indicators before clearing, so the next filter uses the current
		/// search mode's column and direction.
		/// </summary>
		private UltraGridBand ClearFilters()
		{
			UltraGridBand band = ultraGridFull.DisplayLayout.Bands[0];
			InitIndicators(band);

			band.ColumnFilters.ClearAllFilters();

			return band;
		}

		/// <summary>
		/// Same positioning rule as SysnchronizeByTicker, applied to the Company column when
		/// company search is selected.
		/// </summary>
		private FilterCondition SinchronizeByCompany(FilterCondition fc, UltraGridBand band, string company)
		{
			if (band.Columns["Company"].SortIndicator == SortIndicator.Ascending)
			{
				// Compares against the name text, so with ascending order typing "MIC" keeps the
				// names that sort at or after "MIC".
				fc = new FilterCondition(band.Columns["Company"],
					FilterComparisionOperator.GreaterThanOrEqualTo, company);
			}
			if (band.Columns["Company"].SortIndicator == SortIndicator.Descending)
			{
				fc = new FilterCondition(band.Columns["Company"],
					FilterComparisionOperator.LessThanOrEqualTo, company);
			}

			band.ColumnFilters["Company"].FilterConditions.Add(fc);
			return fc;
		}

		/// <summary>
		/// Positions rather than matches. With the Ticker column ascending, only rows at or after
		/// the typed text stay visible, so typing "MS" brings the first ticker from "MS" onward to
		/// the top. Descending keeps rows at or before it. ClearFilters has just run
		/// InitIndicators, which leaves this column sorted one way or the other while ticker search
		/// is on, so a condition is always built.
		/// </summary>
		private FilterCondition SysnchronizeByTicker(FilterCondition fc, UltraGridBand band, string ticker)
		{
			if (band.Columns["Ticker"].SortIndicator == SortIndicator.Ascending)
			{
				fc = new FilterCondition(band.Columns["Ticker"],
					FilterComparisionOperator.GreaterThanOrEqualTo, ticker);
			}
			else if (band.Columns["Ticker"].SortIndicator == SortIndicator.Descending)
			{
				fc = new FilterCondition(band.Columns["Ticker"],
					FilterComparisionOperator.LessThanOrEqualTo, ticker);
			}

			band.ColumnFilters["Ticker"].FilterConditions.Add(fc);
			return fc;
		}

		/// <summary>
		/// Rejects invalid tickers, and tickers found in no universe, with a message. A ticker
		/// already in the list is ignored and stays in the text box.
		/// </summary>
		private void addButton_Click(object sender, EventArgs e)
		{
			// The trimmed text, already upper-cased by the box's CharacterCasing, is what gets
			// looked up and stored.
			string ticker = tickerTextBox.Text.Trim();
			DataRow dr = null;
			CommonFunctions.TypeOfUniverseList tickerType =
				CommonFunctions.GetTickerTypeAndDescription(ticker,
				dataTableMF,
				dataTableETF,
				dataTableFull,
					out dr);
			DataRow[] rows = null;

			bool isValid = WrapperFunctions.ValidateTicker(ticker);

			if (!isValid ||
				tickerType == CommonFunctions.TypeOfUniverseList.none)
			{
				// Invalid ticker or not found.
				string message =
					string.Format("Stock {0} is not in system, if you believe the ticker is correct\r\n" +
					"please contact Dorvera Support (800-555-0100), or if you are\r\n"  + 
					"          not sure of the ticker use the \"Ticker Look Up\".", ticker);

				MessageBox.Show(message,
					string.Empty,
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
				return;
			}

			rows = dataTableNew.Select(" ticker = '" + ticker + "'");

			if (rows != null && rows.Length == 0)
			{
				DataRow newRow = dataTableNew.NewRow();

				if (dr != null)
				{
					newRow[0] = (string)dr[0];
					// The name comes from column 1 of the universe row for every type, as in
					// FillGridByWizard.
					newRow[1] = (string)dr[1];
				}
				else
				{
					newRow[0] = ticker;
				}

				switch (tickerType)
				{
					case CommonFunctions.TypeOfUniverseList.mutualFunds:
						newRow[2] = "Mutual Funds";
						break;
					case CommonFunctions.TypeOfUniverseList.exchangeTradedFunds:
						newRow[2] = "Exchange Traded Funds";
						break;
					case CommonFunctions.TypeOfUniverseList.individualCompanies:
						newRow[2] = "Individual Companies";
						break;
					case CommonFunctions.TypeOfUniverseList.composite:
						newRow[2] = "Composite";
						newRow[1] = CommonFunctions.GetCompositeNameByTicker(ticker);
						break;
					default:
						newRow[2] = "Unknown";
						break;
				}
				dataTableNew.Rows.Add(newRow);

				// Select current item:
				UltraGridRow firstRow =
					ultraGridNew.GetRow(ChildRow.First);

				ultraGridNew.ActiveRow = firstRow;
				ultraGridNew.PerformAction(UltraGridAction.SummaryRow);

				listHasBeenModified = true;

				tickerTextBox.Text = string.Empty;
				tickerTextBox.Select();
			}
			SetEnabledToActionButtons();
		}

		private void tickerTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter in the ticker box acts like Add.
			if (e.KeyChar == '\r')
			{
				addButton_Click(sender, e);
			}
		}

		private void clearFilterButton_Click(object sender, System.EventArgs e)
		{
			// Emptying the text fires SearchTextBox_TextChanged, which clears the filter and
			// selects the top row.
			SearchTextBox.Text = string.Empty;
		}

		private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
		{
		}

		/// <summary>
		/// The save prompt runs before the clear; the loaded file then sets the list name and type.
		/// </summary>
		private void openButton_Click(object sender, EventArgs e)
		{
			cancelButton_Click(sender, e);
			clearNewListButton_Click(sender, e);
			LoadTickerList(true);
			SetEnabledToActionButtons();
		}

		/// <summary>
		/// With an empty list nothing happens; SetEnabledToActionButtons also disables the button
		/// in that case.
		/// </summary>
		private void saveButton_Click(object sender, EventArgs e)
		{
			if (dataTableNew.Rows.Count > 0)
			{
				ultraGridNew.ActiveCell = ultraGridNew.Rows[0].Cells[0];
				saveAsButton_Click(null, null);
			}
		}

		/// <summary>
		/// Gives an empty list with the default name and asks nothing about unsaved changes.
		/// </summary>
		private void newButton_Click(object sender, EventArgs e)
		{
			clearNewListButton_Click(sender, e);
		}

		private void clearButton_Click(object sender, EventArgs e)
		{
			clearNewListButton_Click(sender, e);
		}

		private void typesComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (enableEvent)
			{
				// Clearing the search text first removes the filter through
				// SearchTextBox_TextChanged before the grid is refilled.
				clearFilterButton_Click(sender, e);
				InitSearchByCombobox();
				SelectFirstRow();
				ultraGridFull.Focus();
			}
		}

		/// <summary>
		/// Makes the first grid row the active row and the only selected row. An empty grid is left
		/// unchanged.
		/// </summary>
		private void SelectFirstRow()
		{
			if (ultraGridFull.Rows.Count > 0)
			{
				ultraGridFull.ActiveRow = ultraGridFull.Rows[0];
				ultraGridFull.ActiveRow.Selected = true;
				ultraGridFull.Selected.Rows.Clear();
				ultraGridFull.Selected.Rows.AddRange(
					new Infragistics.Win.UltraWinGrid.UltraGridRow[]
					{ ultraGridFull.ActiveRow });
			}
		}

		/// <summary>
		/// Selects MainTicker in both grids when present, using an ordinal, case-sensitive
		/// comparison.
		/// </summary>
		private void TickerListManager_Load(object sender, EventArgs e)
		{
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

		private void listNameTextBox_TextChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Shares cells always show their button and display both mask literals and prompts. Type
		/// cells use a drop-down list.
		/// </summary>
		private void ultraGridNew_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			ultraGridNew.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

			e.Layout.Bands[0].Columns["Shares"].ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;

			e.Layout.Bands[0].Columns["Shares"].MaskDisplayMode = MaskMode.IncludeBoth;
			e.Layout.Bands[0].Columns["Shares"].MaskDataMode = MaskMode.IncludeLiterals;

			e.Layout.Bands[0].Columns["Type"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
		}

		/// <summary>
		/// Runs for each row as it is created or refreshed, giving its Shares, Weight and Type
		/// cells the shared editors from GetEditorsValueList.
		/// </summary>
		private void ultraGridNew_InitializeRow(object sender, InitializeRowEventArgs e)
		{
			InitCellEditor(e, "Shares");
			InitCellEditor(e, "Weight");
			InitCellEditor(e, "Type");
		}

		/// <summary>
		/// Editors are shared across rows and looked up by column name in the cached list; an
		/// unknown name leaves the default editor.
		/// </summary>
		private void InitCellEditor(InitializeRowEventArgs e, string fieldType)
		{
			int index;
			EmbeddableEditorBase editor = null;
			ValueList valuelist;

			valuelist = GetEditorsValueList();

			// FindStringExact matches the display text each editor was added with, which is the
			// column name.
			index = valuelist.FindStringExact(fieldType);

			if (index >= 0) // if index == -1 (not found) then just leave Editor = null
				editor = (EmbeddableEditorBase)valuelist.ValueListItems[index].Tag;


			e.Row.Cells[fieldType].Editor = editor;
		}

		/// <summary>
		/// Any cell edit counts as a change for the save prompt.
		/// </summary>
		private void ultraGridNew_CellChange(object sender, CellEventArgs e)
		{
			// CellChange fires while the cell is still being edited, before the value reaches
			// dataTableNew.
			listHasBeenModified = true;
			SetEnabledToActionButtons();
		}

		/// <summary>
		/// Built once and cached. Weight accepts "nnn.nn", up to 999.99; Shares accepts
		/// "-nn,nnn,nnn", up to 99,999,999.
		/// </summary>
		private ValueList GetEditorsValueList()
		{
			if (this.editorsValueList != null)
				return this.editorsValueList;

			EmbeddableEditorBase editor = null;
			DefaultEditorOwnerSettings settings = null;
			ValueList list = null;

			// initialize the valuelist that will hold our editors 
			editorsValueList = new ValueList();

			// add a masked edit editor for the double data type
			settings = new DefaultEditorOwnerSettings();
			settings.DataType = typeof(double);
			settings.MaskDisplayMode = MaskMode.IncludeLiterals;
			settings.MaskInput = "nnn.nn";

			editor = new EditorWithMask(new DefaultEditorOwner(settings));
			editorsValueList.ValueListItems.Add(editor, "Weight").Tag = editor;

			// add a masked edit editor for the Integer data type
			settings = new DefaultEditorOwnerSettings();
			settings.DataType = typeof(int);
			settings.MaskDisplayMode = MaskMode.IncludeLiterals;
			settings.MaskInput = "-nn,nnn,nnn";

			editor = new EditorWithMask(new DefaultEditorOwner(settings));
			editorsValueList.ValueListItems.Add(editor, "Shares").Tag = editor;

			settings = new DefaultEditorOwnerSettings();

			list = new ValueList();
			// Items 0 to 3 carry labels that the add paths write into the Type column.
			list.ValueListItems.Add(0, "Unknown");
			list.ValueListItems.Add(1, "Mutual Funds");
			list.ValueListItems.Add(2, "Exchange Traded Funds");
			list.ValueListItems.Add(3, "Individual Companies");
			settings.ValueList = list;

			settings.DataType = typeof(int);

			editor = new EditorWithCombo(new DefaultEditorOwner(settings));
			editorsValueList.ValueListItems.Add(editor, "Type").Tag = editor;

			return editorsValueList;
		}

		/// <summary>
		/// Only Shares, Weight and Type can be edited, and nothing can be edited in read-only mode.
		/// </summary>
		private void ultraGridNew_BeforeCellActivate(object sender, CancelableCellEventArgs e)
		{
			if (readOnly)
			{
				e.Cancel = true;
				return;
			}
			// Matched on header caption, so renaming a caption in the designer changes which
			// columns can be edited.
			if (e.Cell.Column.Header.Caption != "Shares" &&
				e.Cell.Column.Header.Caption != "Weight" &&
				e.Cell.Column.Header.Caption != "Type")
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Switches every editing control together. readOnly also blocks cell edits and the save
		/// prompt.
		/// </summary>
		public void SetAllReadOnly(bool value)
		{
			// Passing false enables every control, including Apply and Save on an empty list,
			// until SetEnabledToActionButtons next runs.
			readOnly = value;
			addCurrentToNewListButton.Enabled = !readOnly;
			removeCurrentFromNewListButton.Enabled = !readOnly;
			clearNewListButton.Enabled = !readOnly;
			saveAsButton.Enabled = !readOnly;
			openButton.Enabled = !readOnly;
			newButton.Enabled = !readOnly;
			saveButton.Enabled = !readOnly;
			listNameTextBox.Enabled = !readOnly;
			groupBox2.Enabled = !readOnly;
			addFromListButton.Enabled = !readOnly;
			OKbutton.Enabled = !readOnly;
			rbTickersOnly.Enabled = !readOnly;
			rbTickersShares.Enabled = !readOnly;
			rbTickersWeight.Enabled = !readOnly;
		}

		/// <summary>
		/// The summary dialog is blocked, so the Weight sum checked by OKbutton_Click stays a plain
		/// sum.
		/// </summary>
		private void ultraGridNew_BeforeSummaryDialog(object sender, BeforeSummaryDialogEventArgs e)
		{
			e.Cancel = true;
		}

		/// <summary>
		/// Only the column belonging to the list type is shown. Values in hidden columns stay in
		/// the rows but are not written to the file.
		/// </summary>
		private void listTypeSetValueChanged(object sender, EventArgs e)
		{
			// Tickers Only hides both columns; with Tickers & Shares checked, only Weight is
			// hidden.
			ultraGridNew.DisplayLayout.Bands[0].Columns["Shares"].Hidden =
				  rbTickersOnly.Checked || rbTickersWeight.Checked;
			ultraGridNew.DisplayLayout.Bands[0].Columns["Weight"].Hidden =
				  rbTickersOnly.Checked || rbTickersShares.Checked;
		}

		#endregion

		private void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
		{
			// The tooltips are owner-drawn, so their look comes entirely from
			// CommonFunctions.DrawToolTip.
			CommonFunctions.DrawToolTip(e);
		}

		private void TickerListManager_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview lets Escape reach the form from any control. Close here does not offer
			// the save prompt that the Close button offers.
			if (e.KeyCode == Keys.Escape)
			{
				Close();
			}
		}

		private void TickerListManager_Shown(object sender, EventArgs e)
		{
			// Puts the caret in the ticker box, so a ticker can be typed and added with Enter
			// straight away.
			tickerTextBox.Focus();
		}

		/// <summary>
		/// Ticker search is upper-cased as typed; company search keeps case. Changing mode clears
		/// the search text, which resets the filter.
		/// </summary>
		private void radioButtonCompany_CheckedChanged(object sender, EventArgs e)
		{
			// Wired only to radioButtonCompany, whose state changes whenever the selection of the
			// pair changes.
			if (radioButtonTicker.Checked)
			{
				SearchTextBox.CharacterCasing = CharacterCasing.Upper;
			}
			else
			{
				SearchTextBox.CharacterCasing = CharacterCasing.Normal;
			}

			UltraGridBand band = ultraGridFull.DisplayLayout.Bands[0];
			SearchTextBox.Text = string.Empty;

			// TextChanged already applied the indicators through ClearFilters, unless the text was
			// already empty and no event fired; this call covers that case.
			InitIndicators(band);
		}

		#region Handling events .

		private void ultraGridFull_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
		{
			// Adds every selected search row, not just the one clicked.
			addCurrentToNewListButton_Click(sender, e);
		}

		#endregion

		#endregion


		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only components is disposed here; the form's child controls are disposed through
			// base.Dispose.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TickerListManager));
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("NewTickerList", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Ticker");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Company");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Type");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Shares");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Weight");
			Infragistics.Win.UltraWinGrid.SummarySettings summarySettings1 = new Infragistics.Win.UltraWinGrid.SummarySettings("Weight", Infragistics.Win.UltraWinGrid.SummaryType.Sum, ((string)(null)), "Weight", 4, true, "NewTickerList", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "Weight", 4, true);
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
			this.panel1 = new System.Windows.Forms.Panel();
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
			this.tickerTextBox = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
			this.label1 = new System.Windows.Forms.Label();
			this.listNameTextBox = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
			this.label3 = new System.Windows.Forms.Label();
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
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataSetTickerList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableFull)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableNew)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SearchTickerList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableETF)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableMF)).BeginInit();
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
			this.openButton.Location = new System.Drawing.Point(16, 0);
			this.openButton.Name = "openButton";
			this.openButton.Size = new System.Drawing.Size(75, 25);
			this.openButton.TabIndex = 12;
			this.openButton.Text = "Load";
			this.openButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.toolTip1.SetToolTip(this.openButton, "Load And Edit Ticker List From a File...");
			this.openButton.UseVisualStyleBackColor = false;
			this.openButton.Click += new System.EventHandler(this.openButton_Click);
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
			// 
			// saveButton
			// 
			this.saveButton.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
			this.saveButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.saveButton.ImageIndex = 1;
			this.saveButton.ImageList = this.imageListToolBar;
			this.saveButton.Location = new System.Drawing.Point(92, 3);
			this.saveButton.Name = "saveButton";
			this.saveButton.Size = new System.Drawing.Size(83, 25);
			this.saveButton.TabIndex = 13;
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
			this.newButton.Location = new System.Drawing.Point(169, 6);
			this.newButton.Name = "newButton";
			this.newButton.Size = new System.Drawing.Size(75, 25);
			this.newButton.TabIndex = 14;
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
			this.OKbutton.Location = new System.Drawing.Point(250, 9);
			this.OKbutton.Name = "OKbutton";
			this.OKbutton.Size = new System.Drawing.Size(75, 25);
			this.OKbutton.TabIndex = 15;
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
			this.cancelButton.Location = new System.Drawing.Point(331, 9);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 25);
			this.cancelButton.TabIndex = 16;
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
			this.addFromListButton.TabIndex = 11;
			this.addFromListButton.Text = "Add List...";
			this.addFromListButton.UseVisualStyleBackColor = false;
			this.addFromListButton.Click += new System.EventHandler(this.addFromListButton_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.panel1);
			this.groupBox1.Controls.Add(this.clearFilterButton);
			this.groupBox1.Controls.Add(this.SearchTextBox);
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBox1.Location = new System.Drawing.Point(546, 49);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(376, 74);
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Search by...";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.radioButtonCompany);
			this.panel1.Controls.Add(this.radioButtonTicker);
			this.panel1.Location = new System.Drawing.Point(11, 22);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(193, 20);
			this.panel1.TabIndex = 22;
			// 
			// radioButtonCompany
			// 
			this.radioButtonCompany.AutoSize = true;
			this.radioButtonCompany.Location = new System.Drawing.Point(57, 1);
			this.radioButtonCompany.Name = "radioButtonCompany";
			this.radioButtonCompany.Size = new System.Drawing.Size(69, 17);
			this.radioButtonCompany.TabIndex = 2;
			this.radioButtonCompany.TabStop = true;
			this.radioButtonCompany.Text = "Company";
			this.radioButtonCompany.UseVisualStyleBackColor = true;
			this.radioButtonCompany.CheckedChanged += new System.EventHandler(this.radioButtonCompany_CheckedChanged);
			// 
			// radioButtonTicker
			// 
			this.radioButtonTicker.AutoSize = true;
			this.radioButtonTicker.Location = new System.Drawing.Point(5, 2);
			this.radioButtonTicker.Name = "radioButtonTicker";
			this.radioButtonTicker.Size = new System.Drawing.Size(55, 17);
			this.radioButtonTicker.TabIndex = 1;
			this.radioButtonTicker.TabStop = true;
			this.radioButtonTicker.Text = "Ticker";
			this.radioButtonTicker.UseVisualStyleBackColor = true;
			// 
			// clearFilterButton
			// 
			this.clearFilterButton.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
			this.clearFilterButton.Location = new System.Drawing.Point(290, 42);
			this.clearFilterButton.Name = "clearFilterButton";
			this.clearFilterButton.Size = new System.Drawing.Size(78, 21);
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
			this.SearchTextBox.Size = new System.Drawing.Size(274, 20);
			this.SearchTextBox.TabIndex = 6;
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
			// addCurrentToNewListButton
			// 
			this.addCurrentToNewListButton.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
			this.addCurrentToNewListButton.Location = new System.Drawing.Point(471, 184);
			this.addCurrentToNewListButton.Name = "addCurrentToNewListButton";
			this.addCurrentToNewListButton.Size = new System.Drawing.Size(71, 23);
			this.addCurrentToNewListButton.TabIndex = 8;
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
			this.removeCurrentFromNewListButton.TabIndex = 9;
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
			this.clearNewListButton.TabIndex = 10;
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
			ultraGridColumn1.Width = 83;
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn2.MinWidth = 100;
			ultraGridColumn2.Width = 128;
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
			this.ultraGridNew.DisplayLayout.MaxRowScrollRegions = 1;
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
			this.ultraGridNew.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ultraGridNew.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ultraGridNew.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.ultraGridNew.ExitEditModeOnLeave = false;
			this.ultraGridNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ultraGridNew.Location = new System.Drawing.Point(11, 104);
			this.ultraGridNew.Name = "ultraGridNew";
			this.ultraGridNew.Size = new System.Drawing.Size(454, 504);
			this.ultraGridNew.TabIndex = 10;
			this.ultraGridNew.TabStop = false;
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
			this.ultraGridFull.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraGridFull.DataMember = "SearchTickerList";
			this.ultraGridFull.DataSource = this.dataSetTickerList;
			this.ultraGridFull.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			ultraGridColumn6.Header.VisiblePosition = 0;
			ultraGridColumn6.Width = 79;
			ultraGridColumn7.Header.VisiblePosition = 1;
			ultraGridColumn7.Width = 276;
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
			this.ultraGridFull.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ultraGridFull.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.ultraGridFull.Location = new System.Drawing.Point(546, 129);
			this.ultraGridFull.Name = "ultraGridFull";
			this.ultraGridFull.Size = new System.Drawing.Size(376, 479);
			this.ultraGridFull.TabIndex = 14;
			this.ultraGridFull.TabStop = false;
			this.ultraGridFull.Text = "Universe List";
			this.ultraGridFull.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ultraGridFull_DoubleClickRow);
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
			this.TickerListManager_Fill_Panel.Location = new System.Drawing.Point(0, 26);
			this.TickerListManager_Fill_Panel.Name = "TickerListManager_Fill_Panel";
			this.TickerListManager_Fill_Panel.Size = new System.Drawing.Size(933, 625);
			this.TickerListManager_Fill_Panel.TabIndex = 0;
			// 
			// rbTickersWeight
			// 
			this.rbTickersWeight.AutoSize = true;
			this.rbTickersWeight.Location = new System.Drawing.Point(266, 35);
			this.rbTickersWeight.Name = "rbTickersWeight";
			this.rbTickersWeight.Size = new System.Drawing.Size(111, 17);
			this.rbTickersWeight.TabIndex = 18;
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
			this.rbTickersShares.TabIndex = 18;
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
			this.rbTickersOnly.TabIndex = 18;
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
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			// 
			// addButton
			// 
			this.addButton.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
			this.addButton.Location = new System.Drawing.Point(172, 17);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(51, 21);
			this.addButton.TabIndex = 2;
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
			this.tickerTextBox.TabIndex = 1;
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
			this.listNameTextBox.TabIndex = 17;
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
			// typesComboBox
			// 
			this.typesComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.typesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.typesComboBox.DropDownWidth = 200;
			this.typesComboBox.FormattingEnabled = true;
			this.typesComboBox.Items.AddRange(new object[] {
				"Full Universe List Individual U.S. Companies",
				"S&P 500",
				"Mutual Funds",
				"Exchange Traded Funds",
				"Composites"});
			this.typesComboBox.Location = new System.Drawing.Point(635, 22);
			this.typesComboBox.Name = "typesComboBox";
			this.typesComboBox.Size = new System.Drawing.Size(246, 21);
			this.typesComboBox.TabIndex = 3;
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
			this._TickerListManager_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 26);
			this._TickerListManager_Toolbars_Dock_Area_Left.Name = "_TickerListManager_Toolbars_Dock_Area_Left";
			this._TickerListManager_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 625);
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
			this.ultraToolbarsManager1.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			controlContainerTool1.CanSetWidth = true;
			controlContainerTool1.ControlName = "openButton";
			controlContainerTool2.CanSetWidth = true;
			controlContainerTool2.ControlName = "saveButton";
			controlContainerTool3.CanSetWidth = true;
			controlContainerTool3.ControlName = "newButton";
			controlContainerTool4.CanSetWidth = true;
			controlContainerTool4.ControlName = "OKbutton";
			controlContainerTool5.CanSetWidth = true;
			controlContainerTool5.ControlName = "cancelButton";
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
			controlContainerTool6.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			controlContainerTool7.CanSetWidth = true;
			controlContainerTool7.ControlName = "saveButton";
			appearance4.Image = 1;
			controlContainerTool7.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
			appearance5.Image = 1;
			controlContainerTool7.SharedPropsInternal.AppearancesSmall.AppearanceOnMenu = appearance5;
			controlContainerTool7.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			controlContainerTool8.CanSetWidth = true;
			controlContainerTool8.ControlName = "newButton";
			appearance6.Image = 2;
			controlContainerTool8.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
			controlContainerTool8.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			controlContainerTool9.CanSetWidth = true;
			appearance7.Image = 3;
			controlContainerTool9.SharedPropsInternal.AppearancesSmall.Appearance = appearance7;
			controlContainerTool9.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
			controlContainerTool10.CanSetWidth = true;
			controlContainerTool10.ControlName = "OKbutton";
			appearance8.Image = 4;
			controlContainerTool10.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
			controlContainerTool10.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			controlContainerTool11.CanSetWidth = true;
			controlContainerTool11.ControlName = "cancelButton";
			appearance9.Image = 5;
			controlContainerTool11.SharedPropsInternal.AppearancesSmall.Appearance = appearance9;
			controlContainerTool11.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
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
			this._TickerListManager_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(933, 26);
			this._TickerListManager_Toolbars_Dock_Area_Right.Name = "_TickerListManager_Toolbars_Dock_Area_Right";
			this._TickerListManager_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 625);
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
			this._TickerListManager_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(933, 26);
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
			this._TickerListManager_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(933, 0);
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
			this.ClientSize = new System.Drawing.Size(933, 651);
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
			this.Shown += new System.EventHandler(this.TickerListManager_Shown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TickerListManager_KeyDown);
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
			((System.ComponentModel.ISupportInitialize)(this.ultraGridNew)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGridFull)).EndInit();
			this.TickerListManager_Fill_Panel.ResumeLayout(false);
			this.TickerListManager_Fill_Panel.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
