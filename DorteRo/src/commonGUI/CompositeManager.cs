/*
 * Runs a Windows Forms editor where the user builds a list of tickers in dataTableNew and saves it
 * as a named composite with a custom ticker, a list type and a calculation method letter. Tickers
 * come into the list from several places: the search grid fed by SearchTickerList, the ticker box,
 * tab-separated import files read through FillWellKnownType and FillGridByWizard, or a stored
 * composite read through FillByCompositeId. Any composite ticker is expanded into its member
 * tickers. saveAsButton_Click serializes the list as "ticker;weight;shares|" entries, creates or
 * updates the composite through CommonFunctions, refreshes the main form's dataTableComposites and
 * rebuilds the Edit menu, whose "COMPOSIT" keys carry the IDs used to reopen composites. The
 * methods share state through compositeID, compositeName, customTicker and compositeMethod, and
 * listHasBeenModified drives the unsaved-changes prompt.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DorteRo.BaseControls;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.Properties;
using ZBaseWrapper.CommonParts;
using ZBaseWrapper.CommonParts.ZRSTextBox;
using ZBaseWrapper.CommonParts.TickerListWizard;
using CommonFunctions = DorteRo.commonManagement.CommonFunctions;

namespace DorteRo.commonGUI
{
	/// <summary>
	/// This form builds, opens, saves and deletes custom composites. dataTableNew holds the working
	/// list, and the Edit popup menu lists the saved composites.
	/// </summary>
	public class CompositeManager : Form
	{
		// true when there are unsaved changes
		private bool listHasBeenModified = false;
		// parent for work with executeManger
		public MainForm parent = null;
		/// <summary>
		/// This stays false until the search list is initialized, so combo index changes made in
		/// code are ignored.
		/// </summary>
		private bool enableEvent = false;
		// holds ID of Composite when it is updating
		public string compositeID = null;
		/// <summary>
		/// Method letter, such as "W" or "S", set by whichever calculation combo last changed its
		/// index; saveAsButton_Click passes it unchanged to the create or update call.
		/// </summary>
		private string compositeMethod = null;
		/// <summary>
		/// Name of the composite that was loaded or last saved. It is null for a new composite, and
		/// Delete needs it together with compositeID.
		/// </summary>
		private string compositeName = null;
		/// <summary>
		/// Custom ticker of the loaded composite. saveAsButton_Click compares it with the cleaned
		/// text box value and replaces it when they differ.
		/// </summary>
		private string customTicker = null;
		/// <summary>
		/// Standard ticker copied from the loaded composite row by FillByCompositeId and cleared by
		/// PrepareNew.
		/// </summary>
		private string standardTicker = null;
		//  need refresh List of Uesr
		public bool needRefreshList = false;
		// it is Composites from AggComposites table
		private bool itIsComposites = false;
		/// <summary>
		/// Built once by GetEditorsValueList and then reused for every row of ultraGridNew. It
		/// holds one editor for each of the Weight, Shares and Type columns.
		/// </summary>
		private Infragistics.Win.ValueList editorsValueList;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox1;
		private UserBox SearchTextBox;
		private System.Windows.Forms.Button addCurrentToNewListButton;
		private System.Windows.Forms.Button removeCurrentFromNewListButton;
		private System.Windows.Forms.Button clearNewListButton;
		private System.Windows.Forms.Button saveAsButton;
		private System.Windows.Forms.Button buttonDelete;
		private System.Windows.Forms.Button cancelButton;
		private System.Data.DataColumn dataColumn4;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.Button clearFilterButton;
		private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridFull;
		private System.Windows.Forms.Panel TickerListManager_Fill_Panel;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TickerListManager_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TickerListManager_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TickerListManager_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TickerListManager_Toolbars_Dock_Area_Bottom;
		private System.Windows.Forms.ImageList imageListToolBar;
		private System.Windows.Forms.Button newButton;
		private System.Windows.Forms.Button editButton;
		private System.Windows.Forms.Button saveButton;
		private System.Windows.Forms.ComboBox typesComboBox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Data.DataSet dataSetTickerList1;
		/// <summary>
		/// The constructor replaces this field with a copy of the main form's universe table. Every
		/// lookup in this class reads that copy, not the columns declared in the designer.
		/// </summary>
		private System.Data.DataTable dataTableFull;
		private System.Data.DataColumn dataColumn12;
		private System.Data.DataColumn dataColumn13;
		private System.Data.DataColumn dataColumn14;
		private System.Data.DataColumn dataColumn15;
		private System.Data.DataColumn dataColumn16;
		private System.Data.DataColumn dataColumn17;
		/// <summary>
		/// The working composite, bound to ultraGridNew through dataSetTickerList1. Its columns are
		/// Ticker, Company, Type (default "Individual Companies"), Shares (int, default 0) and
		/// Weight (double, default 0).
		/// </summary>
		public System.Data.DataTable dataTableNew;
		private System.Data.DataColumn columnTicker;
		private System.Data.DataColumn columnCompany;
		private System.Data.DataColumn columnTickerType;
		private System.Data.DataColumn columnShares;
		private System.Data.DataColumn columnWeight;
		/// <summary>
		/// The rows shown in ultraGridFull. FillSearchTable rebuilds it from whichever source
		/// typesComboBox selects.
		/// </summary>
		private System.Data.DataTable SearchTickerList;
		private System.Data.DataColumn dataColumn18;
		private System.Data.DataColumn dataColumn19;
		public System.Data.DataTable dataTableETF;
		private System.Data.DataColumn EtfTicker;
		private System.Data.DataColumn EtfCompany;
		private System.Data.DataColumn dataColumnETFCategory;
		public System.Data.DataTable dataTableMF;
		private System.Data.DataColumn MfTicker;
		private System.Data.DataColumn MfCompany;
		private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridNew;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button addButton;
		private UserBox tickerTextBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label3;
		public UserBox textBoxCompositeName;
		public System.Windows.Forms.RadioButton rbTickersWeight;
		public System.Windows.Forms.RadioButton rbTickersShares;
		public System.Windows.Forms.RadioButton rbTickersOnly;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label6;
		private System.Data.DataColumn dataColumnStrategyRepresent;
		private System.Data.DataColumn dataColumnGSector;
		public UserBox textBoxCustomTicker;
		private System.Windows.Forms.Label labelCompositeTicker;
		/// <summary>
		/// All three calculation combos sit at the same spot in panel1, and listTypeSetValueChanged
		/// shows only the one for the checked list type. Each combo offers a different set of
		/// methods, so the same index means a different letter in each.
		/// </summary>
		private System.Windows.Forms.ComboBox cbCalculateT;
		private System.Windows.Forms.ComboBox cbCalculateTW;
		private System.Windows.Forms.ComboBox cbCalculateTS;
		private System.Windows.Forms.Button addFromListButton;
		private System.Windows.Forms.RadioButton radioButtonCompany;
		private System.Windows.Forms.RadioButton radioButtonTicker;
		private System.Windows.Forms.Button ExportButton;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		// used for usermanaging
		private string MIndustry = string.Empty;
		private string XIndustry = string.Empty;
		private string Sector = string.Empty;
		/// <summary>
		/// Filled from the main ticker's universe row by InitByMainTicker. Unlike the other
		/// classification fields, this one is public.
		/// </summary>
		public string GSector = string.Empty;
		/// <summary>
		/// Ticker of the main form's current context, set by InitSearch. TickerListManager_Load
		/// uses it to preselect matching rows in both grids.
		/// </summary>
		private string MainTicker = string.Empty;

		private KeyStatsCommonRequest requestManager = new KeyStatsCommonRequest();
		/// <summary>
		/// Leaves the form ready for InitSearch. By the end, the controls exist, the Company search
		/// mode and Tickers Only type are set, a private universe copy is loaded, the buttons are
		/// set, and the composite ticker box is shown or hidden from the DisplayCompositesTickers
		/// setting.
		/// </summary>
		public CompositeManager()
		{
			InitializeComponent();
			// Checking rbTickersOnly runs listTypeSetValueChanged, which sets the default method
			// to "W".
			radioButtonCompany.Checked = true;
			rbTickersOnly.Checked = true;
			// The universe copy must exist before the search lists and lookups use dataTableFull.
			loadFullUniversList();
			SetEnabledToActionButtons();
			// These CommonFunctions fill routines run once each time the form is constructed,
			// before any search or lookup.
			CommonFunctions.FillMIndustry();
			CommonFunctions.FillXIndustry();
			CommonFunctions.FillXSector();
			CommonFunctions.FillGSector();
			// saveAsButton_Click reads textBoxCustomTicker whether or not it is visible, and it
			// refuses a save when the cleaned text is empty.
			textBoxCustomTicker.Visible = AdditionalServices.Default.DisplayCompositesTickers;
			labelCompositeTicker.Visible = AdditionalServices.Default.DisplayCompositesTickers;
		}

		/// <summary>
		/// Sets enabled for all buttons to do store new ticker list into DB possible
		/// </summary>
		private void SetEnabledToActionButtons()
		{
			// Delete is only offered for a composite that was loaded or saved and still has
			// tickers.
			buttonDelete.Enabled = dataTableNew.Rows.Count > 0 && compositeID != null && compositeName != null;
			// New is available in every state, while Save needs at least one row in dataTableNew.
			newButton.Enabled = true;
			saveButton.Enabled = dataTableNew.Rows.Count > 0;
		}

		/// <summary>
		/// Import From File appends to the current list. LoadTickerList(false) keeps the current
		/// list type unless the list is empty.
		/// </summary>
		private void addFromListButton_Click(object sender, EventArgs e)
		{
			LoadTickerList(false);
		}

		/// <summary>
		/// Loads a saved list of the user
		/// </summary>
		/// <param name="setTitle">true if need to change title of new list</param>
		private void LoadTickerList(Boolean setTitle)
		{
			// When the list is empty, the file's type always sets the list-type radio buttons.
			// When importing into a non-empty list, the current type is kept.
			if(dataTableNew.Rows.Count == 0)
			{
				setTitle = true;
			}

			// default directory
			if (Settings.Default.DirectotyOfSharingArea.Length > 0)
			{
				// Both branches point the dialog at a Ports folder: under the sharing area when
				// one is configured, otherwise under the user root directory.
				openFileDialog.InitialDirectory = string.Format(@"{0}\Ports", Settings.Default.DirectotyOfSharingArea);
			}
			else
			{
				openFileDialog.InitialDirectory = string.Format(@"{0}\Ports", ConstantsHolder.userRootDir);
			}

			// open file dialog
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				// wait cursor
				Cursor = Cursors.WaitCursor;

				// Create the Reformatted Ticker List String
				StringCollection tickerListReformated = new StringCollection();

				// if file exists
				if (System.IO.File.Exists(openFileDialog.FileName))
				{
					// GetTypeOfList classifies the file by its layout. A known type that fails
					// ItIsValidTickersList is downgraded to Unknown, so such a file goes through
					// the import wizard instead of being parsed directly.
					ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList typeOfTickerList = ZBaseWrapper.CommonParts.CommonFunctions.GetTypeOfList(openFileDialog.FileName);

					// if it has correct format as one Ticker per line
					if (typeOfTickerList != ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.Unknown && !ZBaseWrapper.CommonParts.CommonFunctions.ItIsValidTickersList(openFileDialog.FileName))
					{
						typeOfTickerList = ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.Unknown;
					}

					// The three known types set the radio buttons only when setTitle is true, then
					// parse the file directly. Unknown is handed to the wizard.
					switch (typeOfTickerList)
					{
						case ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.TickersOnly:

							if (setTitle)
							{
								rbTickersOnly.Checked = true;
							}

							// FillWellKnownType reads openFileDialog.FileName itself.
							// tickerListReformated only collects the lines it builds, before they
							// go to FillGridByWizard.
							FillWellKnownType(tickerListReformated, typeOfTickerList);
							break;
						case ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.TickersAndShares:

							if (setTitle)
							{
								rbTickersShares.Checked = true;
							}

							FillWellKnownType(tickerListReformated, typeOfTickerList);
							break;
						case ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.TickersAndWeights:

							if (setTitle)
							{
								rbTickersWeight.Checked = true;
							}

							FillWellKnownType(tickerListReformated, typeOfTickerList);
							break;
						case ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.Unknown:

							// Exceptions raised while opening the file, running the wizard or
							// parsing the result are caught below without a message. The cleanup
							// after the switch still runs.
							try
							{
								// Opening the file first means an unreadable file lands in the
								// catch, and the wizard is never shown.
								using (StreamReader sr = new StreamReader(openFileDialog.FileName))
								{
								}
								TickersListImportWizard wizard = new TickersListImportWizard();
								wizard.filePath = openFileDialog.FileName;
								if (wizard.ShowDialog() == DialogResult.OK)
								{
									// The wizard may hand back a different path. Its type is
									// detected again, and FillWellKnownType reads from
									// openFileDialog.FileName, so the path must be updated before
									// that call.
									openFileDialog.FileName = wizard.filePath;
									typeOfTickerList = ZBaseWrapper.CommonParts.CommonFunctions.GetTypeOfList(openFileDialog.FileName);
									// Unlike the outer switch, this one sets no radio button for
									// Unknown. FillWellKnownType still runs in that case and keeps
									// only the one-field lines.
									switch (typeOfTickerList)
									{
										case ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.TickersOnly:

											if (setTitle)
											{
												rbTickersOnly.Checked = true;
											}
											break;
										case ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.TickersAndShares:

											if (setTitle)
											{
												rbTickersShares.Checked = true;
											}
											break;
										case ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.TickersAndWeights:

											if (setTitle)
											{
												rbTickersWeight.Checked = true;
											}
											break;
									}

									FillWellKnownType(tickerListReformated, typeOfTickerList);
									listHasBeenModified = true;
								}
							}
							catch (Exception)
							{
							}
							break;
					}
				}
				// The title, accepted state and button states are refreshed after every OK from
				// the dialog, whether or not any rows were added.
				SetToTableNewTitle();
				// Commits the imported rows as the baseline state of dataTableNew, so they no
				// longer count as pending additions.
				dataTableNew.AcceptChanges();
				// set title states
				SetEnabledToActionButtons();
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Entry point for callers outside this form that pass bare tickers. Each one becomes a
		/// zero-share, zero-weight line, or is replaced by its members if it is a composite, and
		/// the list is marked modified.
		/// </summary>
		public void FillFromSimpleList(StringCollection tickerList)
		{
			StringCollection tickerListReformated = new StringCollection();
			string ticker=null;
			for (int i = 0; i < tickerList.Count; i++)
			{
				ticker = tickerList[i];
				String standardTicker = CommonFunctions.GetCompositeStandardTickerByCustomTicker(ticker);
				// An empty standard ticker means the value is not a composite, so it is added as a
				// plain ticker with 0 shares and 0 weight.
				if (standardTicker.Length == 0)
				{
					// The four tab-separated fields are ticker, type, shares and weight, which is
					// the layout FillGridByWizard splits. For example, "IBM" gives
					// "IBM\tUnknown\t0\t0".
					string rawResult = string.Format("{0}\t{1}\t{2}\t{3}", ticker, "Unknown", 0, 0);
					tickerListReformated.Add(rawResult);
				}
				else
				{
					// A composite ticker is replaced by its member tickers.
					SplitComposite(standardTicker, tickerListReformated);
				}
			}
			// The whole collection goes through FillGridByWizard in one call. That method skips
			// duplicates, so a member that appears in two composites is added once.
			FillGridByWizard(tickerListReformated);
			SetEnabledToActionButtons();
			listHasBeenModified = true;

		}

		/// <summary>
		/// Looks up the standard ticker in the main form's dataTableComposites and appends one
		/// zero-share, zero-weight line for each valid member. A ticker with no matching row adds
		/// nothing.
		/// </summary>
		private void SplitComposite(string compositeTicker, StringCollection tickerListReformated)
		{
			String tickersList = null;
			if (compositeTicker.Length > 0)
			{
				// The filter compares StandardTicker as text, so the value is placed inside single
				// quotes in the filter expression.
				string selectQuery = string.Format("StandardTicker='{0}'", compositeTicker);
				DataRow[] comp = ConstantsHolder.mainForm.dataTableComposites.Select(selectQuery);
				if (comp.Length>0)
				{
					// This local compositeID hides the form field of the same name, so expanding a
					// composite never changes the ID of the composite being edited.
					string compositeID = (string)comp[0]["CompositesID"];
					// The same lazy fetch and cache as in FillByCompositeId is used here.
					if (comp[0]["TickersList"] is DBNull || ((String)comp[0]["TickersList"]).Length == 0)
					{
						tickersList = CommonFunctions.LoadTickersListOfComposite(compositeID);
						comp[0]["TickersList"] = tickersList;
						ConstantsHolder.mainForm.dataTableComposites.AcceptChanges();
					}
					else
					{
						tickersList = (string)comp[0]["TickersList"];
					}
				}

				if (tickersList != null && tickersList.Length > 0)
				{
					StringCollection list = new StringCollection();
					// Stored lists are '|'-separated entries made of ';'-separated fields with the
					// ticker first, as saveAsButton_Click writes them. The trailing '|' leaves an
					// empty last entry, which the whitespace check skips.
					string[] lines = (tickersList.Split('|'));

					for (int i = 0; i < lines.Length; i++)
					{
						if (String.IsNullOrWhiteSpace(lines[i]))
						{
							continue;
						}
						string[] lineData = lines[i].Split(';');
						if (lineData.Length == 0 || String.IsNullOrWhiteSpace(lineData[0]))
						{
							continue;
						}
						bool validTicker = ZBaseWrapper.CommonParts.CommonFunctions.ValidateTicker(lineData[0].Trim());
						if (validTicker)
						{
							// Only the member ticker is kept. Stored shares and weights are
							// dropped, so expanded members start at 0.
							String rawResult = string.Format("{0}\t{1}\t{2}\t{3}", lineData[0].Trim() , "Unknown", 0, 0);
							tickerListReformated.Add(rawResult);
						}
					}
				}

			}
		}

		/// <summary>
		/// Reads the chosen file line by line and splits each line on tabs. It turns each line into
		/// the internal four-field layout according to type, then passes the collected lines to
		/// FillGridByWizard in one call.
		/// </summary>
		public void FillWellKnownType(StringCollection tickerList, ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList type)
		{
			// The file is read from openFileDialog.FileName, so this is only valid after a file
			// has been chosen, or the path has been replaced by the wizard.
			using (StreamReader reader = new StreamReader(openFileDialog.FileName))
			{
				string buff = null;
				while ((buff = reader.ReadLine()) != null)
				{
					// Upper-casing happens before validation and lookup, so a lower-case "ibm" in
					// the file is stored as "IBM".
					buff = buff.ToUpper();
					string[] lineData = buff.Split('\t');
					if (lineData.Length == 0 || String.IsNullOrWhiteSpace(lineData[0]))
					{
						continue;
					}
					bool validTicker = ZBaseWrapper.CommonParts.CommonFunctions.ValidateTicker(lineData[0].Trim());
					if (validTicker)
					{
						string rawResult = null;
						// A line with one field is taken as a bare ticker. A line with two fields
						// is used only for the shares and weights types. Lines with three or more
						// fields are skipped.
						switch (lineData.Length)
						{
							case 1:
								rawResult = string.Format("{0}\t{1}\t{2}\t{3}", lineData[0], "Unknown", 0, 0);
								tickerList.Add(rawResult);
								continue;
							case 2:
								break;
							default:
								continue;
						}
						// Under the TickersOnly or Unknown type, a two-field line matches neither
						// branch below and is dropped.
						if (type == ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.TickersAndShares)
						{
							Int32 shares = 0;
							// Unparsable shares become 0.
							Int32.TryParse(lineData[1], out shares);
							rawResult = string.Format("{0}\t{1}\t{2}\t{3}", lineData[0], "Unknown", shares, 0);
							tickerList.Add(rawResult);
						}
						else if (type == ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.TickersAndWeights)
						{
							double weight = 0;
							// The '%' that WriteListToFile appends is removed before parsing. For
							// example, "12.5%" becomes 12.5, written as "12.5000". A weight of 0
							// is written as ".0000", which parses back to 0.
							String weightStr = lineData[1].Replace("%", "").Trim();
							Double.TryParse(weightStr, out weight);
							rawResult = string.Format("{0}\t{1}\t{2}\t{3}", lineData[0], "Unknown", 0, weight.ToString("#.0000"));
							tickerList.Add(rawResult);
						}
					}
				}
				// The grid is filled once, after the whole file has been read, so duplicates and
				// unknown tickers are handled by FillGridByWizard in a single pass.
				FillGridByWizard(tickerList);
				// set title states
				listHasBeenModified = true;
			}
		}

		/// <summary>
		/// Turns four-field tab lines into dataTableNew rows. It classifies each ticker against the
		/// fund, ETF and universe tables, skips invalid tickers and ones already listed, parses
		/// shares and weight, and warns about tickers of no known type instead of adding them. A
		/// null list returns before BeginLoadData, so no load state is left open.
		/// </summary>
		public void FillGridByWizard(StringCollection list)
		{
			string newTicker = null;
			if (list == null)
			{
				return;
			}

			// Notifications and index maintenance are suspended while rows are added in bulk, and
			// EndLoadData resumes them.
			dataTableNew.BeginLoadData();

			for (int i = 0; i < list.Count; i++)
			{
				// Each entry needs at least four tab fields, because lineData[2] and lineData[3]
				// are read below without a length check. Every caller in this class builds four.
				string[] lineData = list[i].Split('\t');
				newTicker = lineData[0].Trim();
				DataRow tickerRow = null;
				// tickerRow can come back null when no table holds the ticker. The row then keeps
				// the ticker text from the line and the default empty company.
				CommonFunctions.TypeOfUniverseList formType = CommonFunctions.GetTickerTypeAndDescription(newTicker, dataTableMF, dataTableETF, dataTableFull, out tickerRow);
				bool validTicker = ZBaseWrapper.CommonParts.CommonFunctions.ValidateTicker(newTicker);
				if (validTicker)
				{
					// A ticker already in the list is skipped, so importing the same ticker twice
					// keeps a single row.
					DataRow[] rowsInNew = dataTableNew.Select(" ticker = '" + newTicker + "'");
					if (rowsInNew.Length == 0)
					{
						DataRow newRow = dataTableNew.NewRow();
						if (tickerRow != null)
						{
							// The ticker and company are taken from the matched universe row, not
							// from the file. Only unmatched tickers keep the text from the file.
							newRow["Ticker"] = (string)tickerRow[0];
							newRow["Company"] = (string)tickerRow[1];
						}
						else
						{
							newRow["Ticker"] = newTicker;
						}

						switch (formType)
						{
							case CommonFunctions.TypeOfUniverseList.mutualFunds:
								newRow["Type"] = "Mutual Funds";
								break;
							case CommonFunctions.TypeOfUniverseList.exchangeTradedFunds:
								newRow["Type"] = "Exchange Traded Funds";
								break;
							case CommonFunctions.TypeOfUniverseList.individualCompanies:
								newRow["Type"] = "Individual Companies";
								break;
							case CommonFunctions.TypeOfUniverseList.composite:
								newRow["Type"] = "Composite";
								break;
							default:
								newRow["Type"] = "Unknown";
								break;
						}

						// Empty or non-numeric fields leave 0. For example, "IBM\tUnknown\t100\t"
						// gives 100 shares and a weight of 0.
						Int32 tempShares = 0;
						Double tempWeight = 0;

						Int32.TryParse(lineData[2], out tempShares);
						newRow["Shares"] = tempShares;

						Double.TryParse(lineData[3], out tempWeight);
						newRow["Weight"] = tempWeight;

						// A ticker of no known type is not added. The user is warned instead, and
						// Cancel stops the rest of the import while keeping the rows added so far.
						if (formType != CommonFunctions.TypeOfUniverseList.none)
						{
							dataTableNew.Rows.Add(newRow);
							listHasBeenModified = true;
						}
						else
						{
							newRow = null;
							string changeShares = string.Format("Stock {0} is not in system, if you believe the ticker is correct\r\nplease contact Dorvera Support (800-555-0199), or if you are\r\n          not sure of the ticker use the \"Ticker Look Up\".", newTicker);

							if (MessageBox.Show(changeShares, "Load Tickers List", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
							{
								break;
							}
						}
					}
				}
			}
			// EndLoadData also runs after a Cancel break, because the break only leaves the loop.
			dataTableNew.EndLoadData();

			// Commits the added rows as the baseline, so later edits and deletions are measured
			// against this state.
			dataTableNew.AcceptChanges();
			// The ticker box is cleared and refocused after every fill, file imports and composite
			// loads included.
			tickerTextBox.Text = string.Empty;
			tickerTextBox.Select();
		}

		/// <summary>
		/// Copies the classification columns of MainTicker's universe row into MIndustry,
		/// XIndustry, Sector and GSector. The casts expect string values in the MInd, SubInd,
		/// Sector and GSector columns. A ticker not found in the copy leaves the earlier values in
		/// place.
		/// </summary>
		private void InitByMainTicker()
		{
			if ((MainTicker != null) && (MainTicker != string.Empty))
			{
				// The classification fields are copied from the main ticker's universe row. With
				// no main ticker, all of them are cleared.
				DataRow[] rows = dataTableFull.Select(" ticker = '" + MainTicker + "'");
				if (rows.Length != 0)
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
		/// Copy elements from listNew to new list.
		/// </summary>
		/// <param name="tickerList">Tickers list</param>
		private void FillGridFromList(StringCollection tickerList)
		{
			// Adds each ticker found in the universe copy with its ticker and company, skips
			// tickers already listed, and warns about unknown ones. Cancel on a warning ends the
			// loop, and the rows added so far remain.
			if ((tickerList == null))
			{
				return;
			}

			for (int i = 0; i < tickerList.Count; i++)
			{
				// Each entry is trimmed before both lookups, so " IBM " matches "IBM".
				DataRow[] rowsInNew = dataTableNew.Select(" ticker = '" + tickerList[i].Trim() + "'");
				DataRow[] rowsInFull = dataTableFull.Select(" ticker = '" + tickerList[i].Trim() + "'");
				if ((rowsInNew.Length == 0))
				{
					// no rows given in match, so not already in list so can be added
					if (rowsInFull.Length != 0)
					{
						// make new row for the new ticker list
						DataRow newRow = dataTableNew.NewRow();
						// must insert all columns for new table
						newRow[0] = (string)rowsInFull[0][0]; // ticker
						newRow[1] = (string)rowsInFull[0][1]; // company
						dataTableNew.Rows.Add(newRow);
						// set title states
						listHasBeenModified = true;
					}
					else
					{
						string message = string.Format("Stock {0} is not in system, if you believe the ticker is correct\r\nplease contact Dorvera Support (800-555-0199), or if you are\r\n          not sure of the ticker use the \"Ticker Look Up\".", tickerList[i].Trim());

						if (MessageBox.Show(message, "Load Tickers List", MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.Cancel)
						{
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Adds current Ticker
		/// </summary>
		private void addCurrentToNewListButton_Click(object sender, EventArgs e)
		{
			// Adds every selected search row. Plain tickers take the row's ticker and a
			// case-corrected company name, and keep the column defaults of "Individual Companies",
			// 0 shares and 0 weight.
			if (ultraGridFull.Selected.Rows.Count > 0)
			{
				UltraGridRow row = null;
				for (int i = 0; i < ultraGridFull.Selected.Rows.Count; i++)
				{
					row = ultraGridFull.Selected.Rows[i];
					String ticker = row.Cells[0].Text;
					// A composite ticker selected in the search grid adds its members instead of
					// itself.
					String stTicker = CommonFunctions.GetCompositeStandardTickerByCustomTicker(ticker);
					if (String.IsNullOrWhiteSpace(stTicker))
					{
						// The composite check uses the standard-ticker lookup, so a row taken from
						// a composite source expands into members even though its first cell holds
						// the custom ticker.
						DataRow[] rowsInNew = dataTableNew.Select(" ticker = '" + ticker + "'");
						if ((rowsInNew.Length == 0))
						{
							DataRow newRow = dataTableNew.NewRow();
							newRow[0] = row.Cells[0].Text;
							newRow[1] = CommonFunctions.CorrectUpperLow(row.Cells[1].Text);
							dataTableNew.Rows.Add(newRow);
							listHasBeenModified = true;
						}
					}
					else
					{
						AddCompositeContext(ticker, stTicker);
					}
				}
				SetToTableNewTitle();
				dataTableNew.AcceptChanges();
				UltraGridRow rowTemp = ultraGridNew.GetRow(ChildRow.First);
				ultraGridNew.ActiveRow = rowTemp;
				ultraGridNew.PerformAction(UltraGridAction.ToggleRowExpansion);
			}
			// This also runs when nothing was selected, so the button states always match the
			// current row count.
			SetEnabledToActionButtons();
		}

		/// <summary>
		/// Adding composite members.
		/// </summary>
		/// <param name="tickerToSet">Composite Ticker</param>
		/// <param name="stTicker">Standard Ticker</param>
		private void AddCompositeContext(string tickerToSet, string stTicker)
		{
			// FillCompositeTickersList puts plain member tickers into list, not the tab layout
			// that FillGridByWizard uses. Rows added here keep the column defaults for Type,
			// Shares and Weight.
			StringCollection list = new StringCollection();
			CommonFunctions.FillCompositeTickersList(tickerToSet, stTicker, list, null);
			for (int i = 0; i < list.Count; i++)
			{
				DataRow[] rowsInNew = dataTableNew.Select(" ticker = '" + list[i] + "'");
				if ((rowsInNew.Length == 0))
				{
					DataRow newRow = dataTableNew.NewRow();
					newRow[0] = list[i];
					// The name lookup tries the company name first, then the fund name, then the
					// ETF name. An empty result leaves the company blank.
					String cName = CommonFunctions.GetCompanyName(list[i], true);
					if (cName.Length == 0)
					{
						cName = CommonFunctions.GetMFName(list[i]);
					}
					if (cName.Length == 0)
					{
						cName = CommonFunctions.GetEtfName(list[i]);
					}
					newRow[1] = CommonFunctions.CorrectUpperLow(cName);
					dataTableNew.Rows.Add(newRow);
					listHasBeenModified = true;
				}
			}
		}

		private void SetToTableNewTitle()
		{
			// Produces captions such as "Composite ( 3 companies )", replacing the designer
			// caption of ultraGridNew.
			ultraGridNew.Text = string.Format("Composite ( {0} companies )", dataTableNew.Rows.Count);
		}

		/// <summary>
		/// Removes current Ticker
		/// </summary>
		private void removeCurrentFromNewListButton_Click(object sender, EventArgs e)
		{
			// Removes every selected row of ultraGridNew by ticker. If two selected rows carry the
			// same ticker, the IN filter still matches each list row only once.
			if (ultraGridNew.Selected.Rows.Count > 0)
			{
				UltraGridRow row = null;
				StringBuilder expression = new StringBuilder();
				// This builds a filter such as "ticker IN ( 'IBM', 'MSFT' )" from the selected
				// grid rows.
				expression.Append("ticker IN ( ");

				for (int i = 0; i < ultraGridNew.Selected.Rows.Count; i++)
				{
					row = ultraGridNew.Selected.Rows[i];
					expression.Append("'" + row.Cells[0].Text + "'");
					if (i < (ultraGridNew.Selected.Rows.Count - 1))
					{
						expression.Append(", ");
					}
					else
					{
						expression.Append(" )");
					}
				}
				DataRow[] rowsToRemove = dataTableNew.Select(expression.ToString());
				// Deleting runs from the last match to the first, so earlier entries in the array
				// are not affected by later deletions.
				for (int i = (rowsToRemove.Length - 1); i >= 0; i--)
				{
					rowsToRemove[i].Delete();
					listHasBeenModified = true;
				}
				SetToTableNewTitle();
				// Delete only marks rows, and marked rows still count in Rows.Count and throw when
				// their fields are read. AcceptChanges removes them for good before the title and
				// the buttons use the count.
				dataTableNew.AcceptChanges();
			}
			SetEnabledToActionButtons();
		}

		/// <summary>
		/// Empty the list of new user
		/// </summary>
		public void clearNewListButton_Click(object sender, EventArgs e)
		{
			// Only the rows are removed. compositeID and compositeName are kept, so a later save
			// still updates the same composite.
			dataTableNew.Rows.Clear();
			dataTableNew.AcceptChanges();
			listHasBeenModified = true;
		}

		/// <summary>
		/// Prepeares dialog to Save new List
		/// </summary>
		public void PrepareNew()
		{
			// Resets all composite state so that the next save creates a new composite. A null
			// compositeID makes saveAsButton_Click call CreateNewComposite, and the enabled ticker
			// box lets a new ticker be typed.
			dataTableNew.Rows.Clear();
			dataTableNew.AcceptChanges();

			compositeID = null;
			compositeName = null;
			customTicker = null;
			standardTicker = null;
			// compositeID is cleared before this line, so textBoxCustomTicker_TextChanged does not
			// refill the emptied box with "CC" + ID.
			this.textBoxCustomTicker.Text = string.Empty;
			textBoxCompositeName.ReadOnly = false;
			textBoxCompositeName.Text = string.Empty;
			SetToTableNewTitle();
			listHasBeenModified = false;
			SetEnabledToActionButtons();
			textBoxCompositeName.Focus();
			textBoxCustomTicker.Enabled = true;
			this.Text = " Create Composite";
		}

		/// <summary>
		/// Save new user list
		/// </summary>
		private void saveAsButton_Click(object sender, EventArgs e)
		{
			// Validates the custom ticker, the name and the weight total, serializes dataTableNew,
			// then creates or updates the composite. On success it refreshes the shared composite
			// data and the Edit menu. Every failed check returns before anything is stored. Other
			// methods call it directly with null arguments.
			string message = null;

			bool refreshTextCustomTicker = false;
			// Writing the cleaned text back fires textBoxCustomTicker_TextChanged. For a loaded
			// composite, input that cleans to empty therefore becomes "CC" + ID before the checks
			// below.
			textBoxCustomTicker.Text = ClearInputForTicker(textBoxCustomTicker.Text.Trim());
			// customTicker is never null past this point. A null field never equals the trimmed
			// text, so the field is always replaced, at worst with an empty string.
			if (this.customTicker != textBoxCustomTicker.Text.Trim())
			{
				refreshTextCustomTicker = true;
			}
			if (refreshTextCustomTicker)
			{
				customTicker = this.textBoxCustomTicker.Text.Trim();
			}
			if (customTicker.Length != 0)
			{
				// && binds tighter than ||, so the composite-name lookup only runs when the ticker
				// was changed or the composite is new. A composite re-saved under its own
				// unchanged ticker is not flagged as a clash with itself. A clash with a company,
				// ETF or fund ticker is always refused.
				if (CommonFunctions.GetCompanyName(customTicker, false) != String.Empty || CommonFunctions.GetEtfName(customTicker) != String.Empty || CommonFunctions.GetMFName(customTicker) != String.Empty || (refreshTextCustomTicker == true || compositeID == null) && CommonFunctions.GetCompositeNameByTicker(customTicker) != String.Empty)
				{
					message = String.Format("The ticker \"{0}\" is already used for another security.\n\r\tPlease choose a different ticker.", customTicker);
					MessageBox.Show(message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					textBoxCustomTicker.Focus();
					textBoxCustomTicker.SelectAll();
					return;
				}
			}
			else
			{
				MessageBox.Show("Please write composite ticker.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				textBoxCustomTicker.Focus();
				return;
			}

			// The cleaned name is written back to the box, and the create or update calls read it
			// from there.
			textBoxCompositeName.Text = ClearNameInput(textBoxCompositeName.Text.Trim());
			StringBuilder strTickers = new StringBuilder();
			// A name is only demanded when no composite name is set yet.
			if (compositeName == null || compositeName.Length == 0)
			{
				if (textBoxCompositeName.Text.Trim().Length == 0)
				{
					MessageBox.Show("Please write name of Composite.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					textBoxCompositeName.Focus();
					return;
				}
			}

			/// Only 100% sum
			if (rbTickersWeight.Checked)
			{
				// "Weight" is the key of the sum summary on the Weight column. Only a total above
				// 100 is refused, for example 60 + 45 = 105. Totals of 100 or less pass.
				if (Convert.ToDouble(ultraGridNew.Rows.SummaryValues["Weight"].Value) > 100)
				{
					MessageBox.Show("Sum of weights can not be more than 100.00.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}

			// Shares are written as Int32 and weights as Double, matching the column types of
			// dataTableNew. A weight of 12.5 is written "12.5" in the current culture's format.
			for (int i = 0; i < dataTableNew.Rows.Count; i++)
			{
				if (rbTickersOnly.Checked)
				{
					// Each row is serialized as "ticker;weight;shares|", leaving empty whatever
					// the chosen type does not carry. Examples: "IBM;;|" for tickers only,
					// "IBM;;100|" for shares, "IBM;12.5;|" for weights. FillByCompositeId infers
					// the type back from which field is filled.
					strTickers.AppendFormat("{0};;|", (string)dataTableNew.Rows[i]["Ticker"]);
				}
				else if (rbTickersShares.Checked)
				{
					strTickers.AppendFormat("{0};;{1}|", (string)dataTableNew.Rows[i]["Ticker"],((Int32)dataTableNew.Rows[i]["Shares"]).ToString());
				}
				
				if (rbTickersWeight.Checked)
				{
					strTickers.AppendFormat("{0};{1};|", (string)dataTableNew.Rows[i]["Ticker"], ((Double)dataTableNew.Rows[i]["Weight"]).ToString());
				}
			}

			// compositeMethod holds whatever the last combo index change set.
			// listTypeSetValueChanged resets it to the type's default whenever the list type
			// changes.
			string method = compositeMethod;

			bool resultOper = false;
			// A null compositeID means a new composite. Otherwise the existing one is updated
			// under the same ID.
			if (compositeID == null)
			{
				compositeName = textBoxCompositeName.Text.Trim();
				resultOper = CommonFunctions.CreateNewComposite(compositeName, customTicker, method, strTickers.ToString());
			}
			else
			{
				compositeName = this.textBoxCompositeName.Text.Trim();
				resultOper = CommonFunctions.UpdateComposite(compositeID, customTicker, compositeName, method, strTickers.ToString());
			}

			// The ticker box is locked only after a successful save, so after a failure the ticker
			// can still be changed and saved again.
			if(resultOper)
			{
				this.textBoxCustomTicker.Enabled = false;
				needRefreshList = true;
				message = "Composite has been successfully saved.\n\rThe recalculated composite values will be available in 10-15 minutes.";
				compositeName = this.textBoxCompositeName.Text.Trim();
				// The composite lists are reloaded and the shared dataTableComposites is refilled,
				// so the saved composite appears there with its ID.
				string tableCId = CommonFunctions.LoadListOfComposites();
				string tableSId = CommonFunctions.LoadListOfStandardComposites();

				CommonFunctions.FillCompositesData(ConstantsHolder.mainForm.dataTableComposites, tableCId, tableSId);
				if (AdditionalServices.Default.DisplayCompositesTickers)
				{
					ConstantsHolder.mainForm.RefreshCompositesTable();
				}
				else
				{
					BaseContextControl context = ConstantsHolder.mainForm.executeManager.GetContextControl();
					ConstantsHolder.mainForm.RefreshContextControlByComposites(context);
				}
				// The Edit menu is rebuilt before SinchronizeByName runs, because that method
				// reads the ID of a newly created composite back from the rebuilt menu keys.
				CompliteByComposites();
				SinchronizeByName();
			}
			else
			{
				message = "Operation SAVE COMPOSITE failed.";
			}
			// The same message box reports success or failure. listHasBeenModified is cleared
			// afterwards in both cases.
			MessageBox.Show(message, "Save Composite", MessageBoxButtons.OK, MessageBoxIcon.Information);

			listHasBeenModified = false;

			SetEnabledToActionButtons();
		}

		/// <summary>
		/// Returns input with everything except letters and digits removed. Empty or all-symbol
		/// input returns an empty string, which saveAsButton_Click refuses. char.IsLetter accepts
		/// any Unicode letter, not only A to Z.
		/// </summary>
		public string ClearInputForTicker(string input)
		{
			StringBuilder clearString = new StringBuilder();
			for (int i = 0; i < input.Length; i++)
			{
				// Only letters and digits are kept. For example, "BR.K-1" becomes "BRK1".
				if (char.IsLetter(input[i]) || char.IsDigit(input[i]))
				{
					clearString.Append(input[i]);
				}
			}
			return clearString.ToString();
		}

		/// <summary>
		/// A single trailing space can survive this filter. Callers trim the text again before they
		/// use it as the composite name.
		/// </summary>
		public string ClearNameInput(string input)
		{
			StringBuilder clearString = new StringBuilder();
			for (int i = 0; i < input.Length; i++)
			{
				if (char.IsWhiteSpace(input[i]) || char.IsLetter(input[i]) || char.IsDigit(input[i])  || input[i] == '-')
				{
					// Letters, digits, hyphens and non-space whitespace are kept. Leading spaces
					// are dropped and runs of spaces collapse to one. For example, "  My
					// Tech-Fund!" becomes "My Tech-Fund".
					if (input[i] != ' ')
					{
						clearString.Append(input[i]);
					}
					else if(input[i] == ' ' && clearString.Length > 0 && clearString[clearString.Length-1] != ' ')
					{
						clearString.Append(input[i]);
					}
				}
			}
			return clearString.ToString();
		}

		/// <summary>
		/// Recovers compositeID and compositeName by matching the trimmed name box text against
		/// Edit menu captions. When no caption matches, both fields stay as they were.
		/// </summary>
		public void SinchronizeByName()
		{
			ToolBase tool = null;
			PopupMenuTool popupMenu = (PopupMenuTool)this.ultraToolbarsManager1.Tools["Edit"];
			for (int i = popupMenu.Tools.Count - 1; i >= 0; i--)
			{
				tool = popupMenu.Tools[i];
				// The loop runs from the end and keeps overwriting, so when names repeat, the
				// match nearest the top of the name-sorted menu wins.
				if (tool.SharedProps.Caption == textBoxCompositeName.Text.Trim())
				{
					int index = tool.Key.IndexOf("COMPOSIT", StringComparison.OrdinalIgnoreCase);
					// A key without "COMPOSIT" ends the whole search at once, and the tools not
					// yet checked are skipped.
					if (index == -1)
					{
						return;
					}
					if (char.IsNumber(tool.Key, tool.Key.Length - 1))
					{
						compositeID = tool.Key.Substring(index + "COMPOSIT".Length);
					}
					else
					{
						// The same key parsing as FillByTool applies: the trailing method letter
						// is dropped and "COMPOSIT" is assumed to be at index 0.
						compositeID = tool.Key.Substring(index + "COMPOSIT".Length, tool.Key.Length - 1 - "COMPOSIT".Length);
					}
					compositeName = tool.SharedProps.Caption;
				}
			}
		}

		/// <summary>
		/// The Close button on the form only asks about saving and does not close the form. Its
		/// DialogResult of Cancel handles closing when the form is shown modally.
		/// </summary>
		private void cancelButton_Click(object sender, EventArgs e)
		{
			CheckIfSavingNeed();
		}


		/// <summary>
		/// Prompts only when there are unsaved edits and at least one row, so a modified but empty
		/// list is dropped without asking.
		/// </summary>
		private void CheckIfSavingNeed()
		{
			if (listHasBeenModified && dataTableNew.Rows.Count > 0)
			{
				// Moving the active cell to the first row takes focus off any cell being edited,
				// so that value is in dataTableNew before it is read.
				ultraGridNew.ActiveCell = ultraGridNew.Rows[0].Cells[0];
				if (MessageBox.Show("Do you want to save the changes to Composite?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Information)
					== DialogResult.Yes)
				{
					// Saving here goes through every check in saveAsButton_Click. If a check
					// fails, the caller carries on with Close or PrepareNew without saving.
					saveAsButton_Click(null, null);
				}
			}
		}

		private void loadFullUniversList()
		{
			// The form works on a copy, so filtering and searching here never change the main
			// form's universe table.
			dataTableFull = CommonFunctions.main.dataTableFull.Copy();
		}


		/// <summary>
		/// Prepares the search side from the main form's current context: MainTicker and its
		/// classification, the universe implied by the compare code, the search rows and the
		/// first-row selection. parent must be set before this is called, because its
		/// executeManager supplies the context.
		/// </summary>
		public void InitSearch()
		{
			// enableEvent stays false while the combo index is set in code, so
			// typesComboBox_SelectedIndexChanged does not reload the search list a second time.
			enableEvent = false;
			BaseContextControl context = parent.executeManager.GetContextControl();
			MainTicker = context.context.ticker;

			InitByMainTicker();


			switch (context.context.compareCode)
			{
				// Both S&P 500 compare codes open the universe on "S&P 500 ETF" at index 1. Any
				// other code opens the full universe at index 0.
				case "SP500": typesComboBox.SelectedIndex = 1; break;
				case "SP500MW": typesComboBox.SelectedIndex = 1; break;
				default: typesComboBox.SelectedIndex = 0; break;
			}

			// The combo index was set while enableEvent was false, so the search list is built
			// here exactly once.
			InitSearchByCombobox();
			SelectFirstRow();

			enableEvent = true;
		}

		/// <summary>
		/// Like InitSearch, but always uses the full universe and never reads parent. It also
		/// rebuilds the Edit menu, which InitSearch does not.
		/// </summary>
		public void InitSearchByFullUniverseList()
		{
			enableEvent = false;
			typesComboBox.SelectedIndex = 0;
			InitSearchByCombobox();

			SelectFirstRow();
			CompliteByComposites();
			

			enableEvent = true;
		}

		/// <summary>
		/// Rebuilds the Edit popup from the main form's dataTableComposites. Callers run it after
		/// each save and delete, so the menu matches the stored composites.
		/// </summary>
		private void CompliteByComposites()
		{

			ToolBase tool = null;
			// Every tool under Edit is treated as a composite entry and removed, including the
			// placeholder button the designer put there.
			PopupMenuTool popupMenu = (PopupMenuTool)this.ultraToolbarsManager1.Tools["Edit"];
			for (int i = popupMenu.Tools.Count - 1; i >= 0; i--)
			{
				tool = popupMenu.Tools[i];
				// Removing the tool from the manager also removes it from the popup. The loop runs
				// backwards because the collection shrinks.
				this.ultraToolbarsManager1.Tools.Remove(tool);
				tool = null;
			}

			String tName = null;
			String tKey = null;
			ButtonTool newCommand = null;
			// Only user composites go into the menu, sorted by name. Standard composites are left
			// out.
			DataRow[] rows = ConstantsHolder.mainForm.dataTableComposites.Select("Standard=false", "CompositesName ASC");
			if (rows.Length > 0)
			{
				
				for (int j = 0; j < rows.Length; j++)
				{
					tName = (String)rows[j]["CompositesName"];
					// An ID of "42" with method "W" gives the key "COMPOSIT42W". A null Method
					// gives "COMPOSIT42". FillByTool and SinchronizeByName depend on this exact
					// layout to recover the ID.
					tKey = "COMPOSIT" + (String)rows[j]["CompositesID"] + rows[j]["Method"]?.ToString();
					newCommand = new ButtonTool(tKey);
					this.ultraToolbarsManager1.Tools.Add(newCommand);
					// The caption set here is the text SinchronizeByName compares with the name
					// box, and it is the name shown in the menu.
					this.ultraToolbarsManager1.Tools[tKey].SharedProps.Caption = tName;
					newCommand.SharedProps.ToolTipText = tName;
					this.ultraToolbarsManager1.Tools[tKey].SharedProps.ToolTipText = tName;
					popupMenu.Tools.AddTool(tKey);
					
				}
			}
			// The menu is disabled when there are no user composites to open.
			popupMenu.SharedProps.Enabled = popupMenu.Tools.Count > 0;
		}

		/// <summary>
		/// Fill SearchTable from combobox
		/// </summary>

		public void InitSearchByCombobox()
		{
			// The case numbers follow the order of typesComboBox items. Cases 2 to 6 read
			// composite tables and set itIsComposites so that FillSearchTable reads the composite
			// columns.
			string condition = null;
			DataRow[] rows = null;

			// itIsComposites is reset on every call, so a universe source never reads composite
			// columns left over from an earlier choice.
			itIsComposites = false;
			// longName is set only for universe sources, and it makes FillSearchTable take the
			// company name from column 7 of those rows.
			bool longName = false;

			// is it composites?
			
			switch (typesComboBox.SelectedIndex)
			{
				// .. no
				case 0:
					condition = "";
					rows = this.dataTableFull.Select(condition);
					longName = true;
					break;
				// .. no
				case 1:
					// Only rows whose SP500 value is not '0' are shown.
					condition = " SP500 <> '0' ";
					rows = this.dataTableFull.Select(condition);
					longName = true;
					break;
				// .. yes - from aggregate_composites
				case 2:
					condition = " Code = 'ETF' ";
					// Composite sources read the main form's tables directly, not this form's
					// universe copy.
					rows = CommonFunctions.main.dataTableAggComposites.Select(condition);
					itIsComposites = true;
					break;
				// .. yes - from new composites
				case 3:
					// Custom Composites takes every row of dataTableComposites, user and standard
					// composites alike, unlike the Edit menu.
					rows = CommonFunctions.main.dataTableComposites.Select();
					itIsComposites = true;
					break;
				// .. yes - from aggregate_composites
				case 4:
					condition = " Code = 'SP' OR Code = 'SP500' OR Code = 'SP500MW'  ";
					rows = CommonFunctions.main.dataTableAggComposites.Select(condition);
					itIsComposites = true;
					break;
				// .. yes - from aggregate_composites
				case 5:
					condition = " Code = 'RUS' OR Code = 'RUSPLUS' ";
					rows = CommonFunctions.main.dataTableAggComposites.Select(condition, "Code ASC");

					itIsComposites = true;
					break;
				// .. yes - from aggregate_composites (sectors)
				case 6:
					
					// Sector-type composites are listed in the order GSECT, SECT, MIND, XIND, and
					// each group keeps the table's own order.
					List<DataRow> list = new List<DataRow>();
					condition = string.Format(" Code = '{0}' ", "GSECT");
					rows = CommonFunctions.main.dataTableAggComposites.Select(condition);
					for (int i = 0; i < rows.Length; i++)
					{
						list.Add(rows[i]);
					}

					condition = string.Format(" Code = '{0}' ", "SECT");
					rows = CommonFunctions.main.dataTableAggComposites.Select(condition);
					for (int i = 0; i < rows.Length; i++)
					{
						list.Add(rows[i]);
					}

					condition = string.Format(" Code = '{0}' ", "MIND");
					rows = CommonFunctions.main.dataTableAggComposites.Select(condition);
					for (int i = 0; i < rows.Length; i++)
					{
						list.Add(rows[i]);
					}

					condition = string.Format(" Code = '{0}' ", "XIND");
					rows = CommonFunctions.main.dataTableAggComposites.Select(condition);
					for (int i = 0; i < rows.Length; i++)
					{
						list.Add(rows[i]);
					}

					rows = list.ToArray();

					itIsComposites = true;
					break;

				default:
					condition = "";
					rows = this.dataTableFull.Select(condition);
					longName = true;
					break;
			}

			// clear is always true here, so each change of source replaces the search rows instead
			// of adding to them.
			FillSearchTable(rows, true, longName);
		}

		/// <summary>
		/// Fills the search table
		/// </summary>
		/// <param name="rows">rows for filling</param>
		/// <param name="clear">needs clear searchTable</param>
		/// <param name="longName">needs full name of company</param>
		private void FillSearchTable(DataRow[] rows, bool clear, bool longName)
		{
			// Layout is suspended while rows are added one by one and resumed with a forced layout
			// at the end, so the grid is laid out once per fill.
			this.ultraGridFull.SuspendLayout();
			// The search table is cleared first so rows from the previous source are not mixed in.
			if (clear) SearchTickerList.Rows.Clear();
			for (int i = 0; i < rows.Length; i++)
			{
				DataRow newRow = SearchTickerList.NewRow();
				if (!itIsComposites)
				{
					// Universe rows give column 0 as the ticker. Composite rows are mapped by
					// name, from CustomTicker and CompositesName.
					newRow[0] = rows[i][0];
					if (!longName)
					{
						newRow[1] = rows[i][1];
					}
					else
					{
						// Index 7 holds the name used when longName is set. The universe table
						// copied in loadFullUniversList must therefore have at least eight
						// columns, more than the seven declared in the designer.
						newRow[1] = rows[i][7];
					}
				}
				else
				{
					//ID,CustomTicker,StandardTicker,CompositesName
					newRow[0] = rows[i]["CustomTicker"];
					newRow[1] = rows[i]["CompositesName"];
				}

				SearchTickerList.Rows.Add(newRow);
			}

			this.SetTitleOnSearchGrid();
			SetEnabledToActionButtons();

			this.ultraGridFull.ResumeLayout(true);
		}

		private void SetTitleOnSearchGrid()
		{
			// The count covers every row in SearchTickerList, including rows hidden by a search
			// filter.
			this.ultraGridFull.Text = string.Format(" Full Universe list: ( {0} companies )", SearchTickerList.Rows.Count);
		}

		/// <summary>
		/// Clears mode of sorting
		/// </summary>
		/// <param name="band"></param>
		private void InitIndicators(Infragistics.Win.UltraWinGrid.UltraGridBand band)
		{
			// clear advanced mode of filtering
			if (this.radioButtonTicker.Checked)
			{
				// The searched column becomes the only sorted one and gets an ascending sort if it
				// had none. A descending sort the user set by clicking a header is kept, and that
				// switches the filter to the reverse comparison.
				band.Columns["Company"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.None;

				// Tickers is a default mode of filtering
				if (band.Columns["Ticker"].SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.None)
				{
					band.Columns["Ticker"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
				}
			}
			else
			{
				band.Columns["Ticker"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.None;

				// Company is a default mode of filtering
				if (band.Columns["Company"].SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.None)
				{
					band.Columns["Company"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
				}
			}
		}


		private void SearchTextBox_TextChanged(object sender, EventArgs e)
		{
			SynchronizeToFullList();
			// After filtering, the top visible row is the first match. That row becomes the active
			// and only selected row.
			ultraGridFull.ActiveRow = ultraGridFull.ActiveRowScrollRegion.FirstRow;

			// select active row
			if (ultraGridFull.ActiveRow != null)
			{
				ultraGridFull.ActiveRow.Selected = true;
				ultraGridFull.Selected.Rows.Clear();
				ultraGridFull.Selected.Rows.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridRow[] { ultraGridFull.ActiveRow });
			}
		}

		/// <summary>
		/// Every text change clears all filters first, so no filter from an earlier search is left
		/// in place. Empty text leaves the grid unfiltered.
		/// </summary>
		private void SynchronizeToFullList()
		{
			Infragistics.Win.UltraWinGrid.FilterCondition fc = null;
			Infragistics.Win.UltraWinGrid.UltraGridBand band = ClearFilters();

			band.Override.AllowRowFiltering = DefaultableBoolean.True;
			if (this.SearchTextBox.Text.Trim().Length != 0)
			{
				if (this.radioButtonTicker.Checked)
				{
					fc = SysnchronizeByTicker(fc, band, this.SearchTextBox.Text.Trim());
					// Ticker mode returns early so that no Company filter is added on top of the
					// Ticker filter.
					return;
				}

				fc = SinchronizeByCompany(fc, band, this.SearchTextBox.Text.Trim());
			}
		}

		private Infragistics.Win.UltraWinGrid.UltraGridBand ClearFilters()
		{
			// Only the first band is used, since the search grid shows SearchTickerList as a
			// single band.
			Infragistics.Win.UltraWinGrid.UltraGridBand band = ultraGridFull.DisplayLayout.Bands[0];
			InitIndicators(band);
			band.ColumnFilters.ClearAllFilters();
			return band;
		}

		/// <summary>
		/// The filter keeps a range, not a substring match. With an ascending sort, typing "MIC"
		/// keeps every company at or after "MIC" in sort order, so the top visible row is the first
		/// match.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.FilterCondition SinchronizeByCompany(Infragistics.Win.UltraWinGrid.FilterCondition fc, Infragistics.Win.UltraWinGrid.UltraGridBand band, string company)
		{
			if (band.Columns["Company"].SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Ascending)
			{
				// default mode of filtering.
				fc = new Infragistics.Win.UltraWinGrid.FilterCondition(band.Columns["Company"], Infragistics.Win.UltraWinGrid.FilterComparisionOperator.GreaterThanOrEqualTo, company);
			}
			if (band.Columns["Company"].SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Descending)
			{
				// advanced mode of filtering.
				fc = new Infragistics.Win.UltraWinGrid.FilterCondition(band.Columns["Company"], Infragistics.Win.UltraWinGrid.FilterComparisionOperator.LessThanOrEqualTo, company);
			}
			// fc is non-null here because InitIndicators always leaves the active search column
			// sorted Ascending or Descending, never None.
			band.ColumnFilters["Company"].FilterConditions.Add(fc);
			return fc;
		}

		/// <summary>
		/// Same range filtering on Ticker. With a descending sort, typing "M" keeps every ticker at
		/// or before "M", and the top visible row is again the closest match.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.FilterCondition SysnchronizeByTicker(Infragistics.Win.UltraWinGrid.FilterCondition fc, Infragistics.Win.UltraWinGrid.UltraGridBand band, string ticker)
		{
			// Tickers mode
			if (band.Columns["Ticker"].SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Ascending)
			{
				// default mode for Ticker
				fc = new Infragistics.Win.UltraWinGrid.FilterCondition(band.Columns["Ticker"], Infragistics.Win.UltraWinGrid.FilterComparisionOperator.GreaterThanOrEqualTo, ticker);
			}
			else if (band.Columns["Ticker"].SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Descending)
			{
				// advanced mode for Ticker
				fc = new Infragistics.Win.UltraWinGrid.FilterCondition(band.Columns["Ticker"], Infragistics.Win.UltraWinGrid.FilterComparisionOperator.LessThanOrEqualTo, ticker);
			}
			band.ColumnFilters["Ticker"].FilterConditions.Add(fc);
			return fc;
		}

		private void addButton_Click(object sender, EventArgs e)
		{
			// Adds the typed ticker. A composite ticker expands into its members without any
			// further check. Any other ticker must pass CheckTickerName, be in the universe copy
			// and not already be listed.
			string tickerToFind = tickerTextBox.Text.Trim();

			string comment = null;
			String ticker = tickerToFind;
			String stTicker = CommonFunctions.GetCompositeStandardTickerByCustomTicker(ticker);
			if (String.IsNullOrWhiteSpace(stTicker))
			{
				if (CommonFunctions.CheckTickerName(ref comment, tickerToFind, dataTableFull, MessageBoxButtons.OK) == CommonFunctions.UserChoice.OK)
				{
					DataRow[] rows = dataTableFull.Select(" ticker = '" + tickerToFind + "'");
					DataRow[] rowsInNew = dataTableNew.Select(" ticker = '" + tickerToFind + "'");
					// A ticker that is already listed and present in the universe also lands in
					// the else branch. There it gets no message unless the Canadian table contains
					// it.
					if (rowsInNew.Length == 0 && rows.Length != 0)
					{
						DataRow newRow = dataTableNew.NewRow();
						newRow[0] = (string)rows[0][0];
						// The company name comes from column 7 of the universe table, as in
						// FillSearchTable.
						newRow[1] = (string)rows[0][7];
						dataTableNew.Rows.Add(newRow);
						listHasBeenModified = true;
						tickerTextBox.Text = string.Empty;
						tickerTextBox.Select();
						SetToTableNewTitle();
						UltraGridRow rowTemp = ultraGridNew.GetRow(ChildRow.First);
						ultraGridNew.ActiveRow = rowTemp;
						ultraGridNew.PerformAction(UltraGridAction.ToggleRowExpansion);
					}
					else
					{
						// The Canadian ticker table is loaded only the first time it is needed,
						// and only when the ticker is missing from the universe or already in the
						// list.
						if (parent.dataTableFullCND.Rows.Count == 0)
						{
							CommonFunctions.FillTickerCompanyData(parent.dataTableFullCND, CommonFunctions.TypeOfUniverseList.individualCompaniesCND, null);
						}
						// A ticker absent from both tables gets the "not in system" message. A
						// ticker found in the Canadian table is refused with its own message.
						DataRow[] rowsInCND = parent.dataTableFullCND.Select(" ticker = '" + tickerToFind + "'");
						if (rows.Length == 0 && rowsInCND.Length == 0)
						{
							string message = string.Format("Stock {0} is not in system, if you believe the ticker is correct\r\nplease contact Dorvera Support (800-555-0199), or if you are\r\n          not sure of the ticker use the \"Ticker Look Up\".", tickerToFind);
							MessageBox.Show(message, "Dorvera Research System", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
						if (rowsInCND.Length > 0)
						{
							string message = "Canadian tickers are not available to use in a composite.";
							MessageBox.Show(message, "Dorvera Research System", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
					}
				}
			}
			else
			{
				// The composite branch skips CheckTickerName and the universe check, and adds the
				// members with default Type, Shares and Weight.
				AddCompositeContext(ticker, stTicker);
				tickerTextBox.Text = string.Empty;
				tickerTextBox.Select();
				SetToTableNewTitle();
				UltraGridRow rowTemp = ultraGridNew.GetRow(ChildRow.First);
				ultraGridNew.ActiveRow = rowTemp;
				ultraGridNew.PerformAction(UltraGridAction.ToggleRowExpansion);
			}
			// The buttons are refreshed in every path, including the ones where nothing was added.
			SetEnabledToActionButtons();
		}

		/// <summary>
		/// If user pressed the 'Enter' button, perform the same function as if the user clicked the 'Add' button.
		/// </summary>
		private void tickerTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter arrives as '\r' and acts like the Add button.
			if (e.KeyChar == '\r')
			{
				// Typing Enter in the ticker box runs the same path as clicking Add, including its
				// messages.
				addButton_Click(sender, e);
			}
		}

		private void clearFilterButton_Click(object sender, EventArgs e)
		{
			// Setting the text fires SearchTextBox_TextChanged, which clears the grid filters and
			// reselects the top row.
			SearchTextBox.Text = string.Empty;
		}

		private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
		{
			// Dispatches toolbar and menu clicks by tool key. The fixed keys come from the
			// designer, and the composite keys from CompliteByComposites.
			switch (e.Tool.Key)
			{
				case "Help":
					{
						// The Help_URL setting is a format string whose {0} receives the topic
						// "Composites".
						parent.HelpInformationOpenIExplore(string.Format(SettingsURLs.Default.Help_URL, "Composites"));
						break;
					}
				case "SaveChartSettingsAs":
					{
						// "SaveChartSettingsAs" is the key of the toolbar's Save button.
						if (dataTableNew.Rows.Count > 0)
						{
							// Moving the active cell commits any pending cell edit before saving,
							// as CheckIfSavingNeed does.
							ultraGridNew.ActiveCell = ultraGridNew.Rows[0].Cells[0];
							saveAsButton_Click(null, null);
						}
						break;
					}
				case "New":
					{
						// The save prompt runs first. PrepareNew then clears the list whatever the
						// user answered.
						CheckIfSavingNeed();
						PrepareNew();
						break;
					}
				case "Delete":
					{
						// The menu Delete checks the same two fields as buttonDelete_Click, but
						// not the row count that enables that button.
						if (compositeID != null && compositeName != null)
						{
							if (MessageBox.Show("Do you want to delete this composite?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
							{
								CommonFunctions.DeleteComposites(compositeID);
								if (AdditionalServices.Default.DisplayCompositesTickers)
								{
									ConstantsHolder.mainForm.RefreshCompositesTable();
								}
								else
								{
									BaseContextControl context = ConstantsHolder.mainForm.executeManager.GetContextControl();
									ConstantsHolder.mainForm.RefreshContextControlByComposites(context);
								}
								// The menu is rebuilt before PrepareNew, so the deleted composite
								// can no longer be opened from Edit.
								CompliteByComposites();
								PrepareNew();
								needRefreshList = true;
							}
						}
						break;
					}
				case "Close":
					{
						CheckIfSavingNeed();
						Close();
						break;
					}
				default:
					{
						// Every other key containing "COMPOSIT" is a composite entry in the Edit
						// menu.
						if (e.Tool.Key.IndexOf("COMPOSIT") != -1)
						{
							FillByTool(e);
						}
						break;
					}
			}
		}

		private void FillByTool(ToolClickEventArgs e)
		{
			Cursor = System.Windows.Forms.Cursors.WaitCursor;
			int index = e.Tool.Key.IndexOf("COMPOSIT", StringComparison.OrdinalIgnoreCase);
			if (index == -1)
			{
				return;
			}
			// Menu keys are "COMPOSIT" + ID + method letter, as built in CompliteByComposites.
			// When the key ends in a digit there is no method letter, so the ID runs to the end.
			// Otherwise the last character is cut off. For example, "COMPOSIT42W" gives
			// Substring(8, 11 - 1 - 8) = "42". The length arithmetic assumes "COMPOSIT" starts at
			// index 0 and that the method is a single character.
			if (char.IsNumber(e.Tool.Key, e.Tool.Key.Length - 1))
			{
				compositeID = e.Tool.Key.Substring(index + "COMPOSIT".Length);
			}
			else
			{
				compositeID = e.Tool.Key.Substring(index + "COMPOSIT".Length, e.Tool.Key.Length - 1 - "COMPOSIT".Length);
			}
			// FillByCompositeId restores the default cursor when it finishes.
			FillByCompositeId();
		}
		/// <summary>
		/// Loads the composite named by compositeID. It copies the name and ticker into the fields
		/// and boxes, fetches or reuses the member list, works out the list type from the stored
		/// fields, selects the stored method in the visible combo, and refills dataTableNew through
		/// FillGridByWizard.
		/// </summary>
		public void FillByCompositeId()
		{
			String tickersList = null;
			// When the ID is not found, the method falls back to "W" and the name and ticker
			// fields are left as they were.
			String method = "W";
			DataRow[] rows = ConstantsHolder.mainForm.dataTableComposites.Select(" CompositesID='" + compositeID + "' ");
			
			if (rows.Length > 0)
			{
				compositeName = (string)rows[0]["CompositesName"];
				customTicker = (string)rows[0]["CustomTicker"];
				standardTicker = (string)rows[0]["StandardTicker"];
				// The member list is fetched once and cached in the shared dataTableComposites.
				// AcceptChanges keeps the cached value from showing up as a pending change there.
				if (rows[0]["TickersList"] is DBNull || ((String)rows[0]["TickersList"]).Length == 0)
				{
					tickersList = CommonFunctions.LoadTickersListOfComposite(compositeID);
					rows[0]["TickersList"] = tickersList;
					ConstantsHolder.mainForm.dataTableComposites.AcceptChanges();
				}
				else
				{
					tickersList = (string)rows[0]["TickersList"];
				}
				// A DBNull Method gives null from the as-cast, so the default "W" is kept.
				method = rows[0]["Method"] as String ?? method;
			}
			// When no row matched, the boxes show whatever compositeName and customTicker already
			// held.
			this.textBoxCompositeName.Text = compositeName;
			textBoxCustomTicker.Text = customTicker;
			dataTableNew.Rows.Clear();
			bool equalWeight = false;
			bool equalShares = false;
			bool equalTickers = false;

			if (tickersList != null && tickersList.Length > 0)
			{
				StringCollection list = new StringCollection();
				string[] lines=(tickersList.Split('|'));
				for (int i = 0; i < lines.Length; i++)
				{
					if (String.IsNullOrWhiteSpace(lines[i]))
					{
						continue;
					}
                    // Each stored entry needs at least three ';' fields, because fields 1 and 2
                    // are read below without a length check. "IBM;;|" splits into "IBM", "" and
                    // "".
                    string[] lineData = lines[i].Split(';');
					//ticker
					if (lineData.Length == 0 || String.IsNullOrWhiteSpace(lineData[0]))
					{
						continue;
					}
					bool validTicker = ZBaseWrapper.CommonParts.CommonFunctions.ValidateTicker(lineData[0].Trim());
					if (validTicker)
					{
                        string rawResult = null;
						//shares
						equalWeight = lineData[2].Trim().Length == 0 && lineData[1].Trim().Length == 0;
						if (!equalWeight)
						{
							//weight
							equalShares = lineData[2].Trim().Length != 0 && lineData[1].Trim().Length == 0;
							if (!equalShares)
							{
								equalTickers = lineData[2].Trim().Length == 0 && lineData[1].Trim().Length != 0;
							}
						}
						// Fields are reordered into the internal tab layout ticker, type, shares,
						// weight. For example, "IBM;;100" becomes "IBM\tUnknown\t100\t".
						rawResult = string.Format("{0}\t{1}\t{2}\t{3}", lineData[0], "Unknown", lineData[2].Trim(), lineData[1].Trim());
						list.Add(rawResult);
					}
				}

				// Checking a radio button runs listTypeSetValueChanged, which resets the combo to
				// its default method. The switch that follows then moves the combo to the stored
				// method.
				if (equalWeight)
				{
					rbTickersOnly.Checked = true;
					cbCalculateT.Visible = true;
					cbCalculateT.BringToFront();
					// This letter-to-index mapping mirrors cbCalculateT_SelectedIndexChanged.
					// Setting the index fires that handler, which sets compositeMethod again.
					switch (method)
					{
						case "A":
							cbCalculateT.SelectedIndex = 0;
							break;
						case "M":
							cbCalculateT.SelectedIndex = 1;
							break;
						case "W":
							cbCalculateT.SelectedIndex = 2;
							break;
						case "O":
							cbCalculateT.SelectedIndex = 3;
							break;
						case "D":
							cbCalculateT.SelectedIndex = 4;
							break;
						default:
							break;
					}
				}
				else if (equalShares)
				{
					rbTickersShares.Checked = true;
					cbCalculateTS.Visible = true;
					cbCalculateTS.BringToFront();
					// Matches cbCalculateTS_SelectedIndexChanged, where "P" is index 4, "S" is 5
					// and "D" is 6.
					switch (method)
					{
						case "A":
							cbCalculateTS.SelectedIndex = 0;
							break;
						case "M":
							cbCalculateTS.SelectedIndex = 1;
							break;
						case "W":
							cbCalculateTS.SelectedIndex = 2;
							break;
						case "O":
							cbCalculateTS.SelectedIndex = 3;
							break;
						case "P":
							cbCalculateTS.SelectedIndex = 4;
							break;
						case "S":
							cbCalculateTS.SelectedIndex = 5;
							break;
						case "D":
							cbCalculateTS.SelectedIndex = 6;
							break;
						default:
							break;
					}
				}
				else if (equalTickers)
				{
					rbTickersWeight.Checked = true;
					cbCalculateTW.Visible = true;
					cbCalculateTW.BringToFront();
					// Matches cbCalculateTW_SelectedIndexChanged, where "P" is index 4 and "D" is
					// 5.
					switch (method)
					{
						case "A":
							cbCalculateTW.SelectedIndex = 0;
							break;
						case "M":
							cbCalculateTW.SelectedIndex = 1;
							break;
						case "W":
							cbCalculateTW.SelectedIndex = 2;
							break;
						case "O":
							cbCalculateTW.SelectedIndex = 3;
							break;
						case "P":
							cbCalculateTW.SelectedIndex = 4;
							break;
						case "D":
							cbCalculateTW.SelectedIndex = 5;
							break;
						default:
							break;
					}
				}
				else
				{
					// Entries with both the weight and shares fields filled end up here and are
					// shown as Tickers Only.
					rbTickersOnly.Checked = true;
					cbCalculateT.Visible = true;
					cbCalculateT.BringToFront();
					switch (method)
					{
						case "A":
							cbCalculateTS.SelectedIndex = 0;
							break;
						case "M":
							cbCalculateTS.SelectedIndex = 1;
							break;
						case "W":
							cbCalculateT.SelectedIndex = 2;
							break;
						case "O":
							cbCalculateT.SelectedIndex = 3;
							break;
						case "D":
							cbCalculateT.SelectedIndex = 4;
							break;
						default:
							break;
					}
				}
				// The stored letter is assigned directly, so a letter with no item in the visible
				// combo is still kept for the next save.
				compositeMethod = method;
				// The weight field reaches FillGridByWizard as text such as "12.5" and is parsed
				// into the Double column there.
				FillGridByWizard(list);
				// The custom ticker of a saved composite is locked once the composite is loaded.
				textBoxCustomTicker.Enabled = false;
			}
			SetToTableNewTitle();
			// Cleared after the fill, because FillGridByWizard sets the flag for every row it
			// adds.
			listHasBeenModified = false;

			SetEnabledToActionButtons();
			Cursor = System.Windows.Forms.Cursors.Default;
		}

		private void saveButton_Click(object sender, EventArgs e)
		{
			if (dataTableNew.Rows.Count > 0)
			{
				// Moving the active cell commits a pending cell edit before the list is
				// serialized.
				ultraGridNew.ActiveCell = ultraGridNew.Rows[0].Cells[0];
				saveAsButton_Click(null, null);
			}
		}

		private void newButton_Click(object sender, EventArgs e)
		{
			// The save prompt comes first, then the list and all composite state are reset,
			// whatever the answer.
			CheckIfSavingNeed();
			PrepareNew();
		}

		/// <summary>
		/// Filling types of Universe List
		/// </summary>
		private void typesComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// This runs only for user changes, because the init methods lower enableEvent while
			// they set the index.
			if (enableEvent)
			{
				// Clearing the search text also clears the grid filters, by way of the text box's
				// TextChanged handler.
				clearFilterButton_Click(sender, e);
				InitSearchByCombobox();
				SelectFirstRow();
				ultraGridFull.Focus();
			}
		}

		private void SelectFirstRow()
		{
			// Makes the first row both active and the only selected row, so <<Add acts on it right
			// away.
			if (ultraGridFull.Rows.Count > 0)
			{
				ultraGridFull.ActiveRow = ultraGridFull.Rows[0];
				ultraGridFull.ActiveRow.Selected = true;
				ultraGridFull.Selected.Rows.Clear();
				ultraGridFull.Selected.Rows.AddRange(new UltraGridRow[] { ultraGridFull.ActiveRow });
			}
		}

		private void TickerListManager_Load(object sender, EventArgs e)
		{
			UltraGridRow row = null;
			// Runs once when the form loads and selects the rows whose ticker equals MainTicker.
			// The first match in each grid also gets the active cell.
			for (int i = 0; i < ultraGridFull.Rows.Count; i++)
			{
				row = ultraGridFull.Rows[i];
				// The ordinal comparison preselects the row whose ticker exactly matches
				// MainTicker in each grid.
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

		private void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
		{
			// toolTip1 has OwnerDraw set, so every tooltip it shows is painted by
			// CommonFunctions.DrawToolTip.
			DorteRo.commonManagement.CommonFunctions.DrawToolTip(e);
		}

		private void TickerListManager_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is set on the form, so Escape closes it from any control. This path does
			// not run CheckIfSavingNeed.
			if (e.KeyCode == Keys.Escape)
			{
				this.Close();
			}
		}

		private void buttonDelete_Click(object sender, EventArgs e)
		{
			// Deletes the loaded composite after confirmation, refreshes the main form's composite
			// display, rebuilds the menu and resets the editor for a new composite.
			if (compositeID != null && compositeName != null)
			{
				if (MessageBox.Show("Do you want to delete this composite?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
				{
					CommonFunctions.DeleteComposites(compositeID);
					if (AdditionalServices.Default.DisplayCompositesTickers)
					{
						ConstantsHolder.mainForm.RefreshCompositesTable();
					}
					else
					{
						BaseContextControl context = ConstantsHolder.mainForm.executeManager.GetContextControl();
						ConstantsHolder.mainForm.RefreshContextControlByComposites(context);
					}
					CompliteByComposites();
					PrepareNew();
					needRefreshList = true;
				}
			}
		}

		private void editButton_Click(object sender, EventArgs e)
		{
			PopupMenuTool popupMenu = (PopupMenuTool)this.ultraToolbarsManager1.Tools["Edit"];
			// The button's position is relative to the form, so it is converted to screen
			// coordinates to open the popup just below it.
			Point pt = this.PointToScreen(new Point(this.editButton.Left, this.editButton.Top + this.editButton.Height));
			popupMenu.ShowPopup(pt);
		}

		private void CompositeManager_Shown(object sender, EventArgs e)
		{
			// The Open button is moved to the top-left corner and brought in front of the toolbar
			// area each time the form is shown.
			this.editButton.Top = 2;
			this.editButton.Left = 8;
			this.editButton.BringToFront();
			// An empty name starts a new composite. Otherwise the list is cleared and the named or
			// identified composite is reloaded.
			if (textBoxCompositeName.Text == string.Empty && ultraGridNew.Text != "New Composite")
			{
				PrepareNew();
			}
			else if (ultraGridNew.Text != "New Composite")
			{
				dataTableNew.Rows.Clear();
				dataTableNew.AcceptChanges();

				textBoxCompositeName.ReadOnly = false;
				SetEnabledToActionButtons();
				DataRow[] rows = null;
				// An ID placed by the caller wins over the name. The name lookup is used only when
				// compositeID is empty.
				if (compositeID != null && compositeID.Length > 0)
				{
					rows = ConstantsHolder.mainForm.dataTableComposites.Select(" CompositesID='" + compositeID + "' ");
				}
				else
				{
					// With no ID, the composite is looked up by the name a caller placed in
					// textBoxCompositeName.
					rows = ConstantsHolder.mainForm.dataTableComposites.Select(" CompositesName='" + textBoxCompositeName.Text + "' ");
				}
				if (rows.Length > 0)
				{
					compositeID = (string)rows[0]["CompositesID"];
					compositeName = (string)rows[0]["CompositesName"];
					FillByCompositeId();
				}
				textBoxCompositeName.Focus();
				// SinchronizeByName then reads the ID back from the Edit menu entry whose caption
				// matches the name box.
				SinchronizeByName();
			}

			SetEnabledToActionButtons();
		}
		private void label3_Click(object sender, EventArgs e)
		{

		}


		private void textBoxCompositeName_TextChanged(object sender, EventArgs e)
		{
		}

		private void listTypeSetValueChanged(object sender, EventArgs e)
		{
			// Shares is visible only for share lists, and Weight only for weight lists.
			ultraGridNew.DisplayLayout.Bands[0].Columns["Shares"].Hidden = rbTickersOnly.Checked || rbTickersWeight.Checked;
			ultraGridNew.DisplayLayout.Bands[0].Columns["Weight"].Hidden = rbTickersOnly.Checked || rbTickersShares.Checked;

			if (rbTickersOnly.Checked)
			{
				// The index is first set to a different value and then to the target, so
				// SelectedIndexChanged fires even when the target was already selected. This keeps
				// compositeMethod reset to the default for the list type. Tickers Only ends on
				// index 2 ("W"), Shares on index 5 ("S"), and Weights on index 4 ("P").
				cbCalculateT.SelectedIndex = 1;
				cbCalculateT.SelectedIndex = 2;

				this.cbCalculateT.Visible = true;
				this.cbCalculateTS.Visible = false;
				this.cbCalculateTW.Visible = false;
			}
			if (rbTickersShares.Checked)
			{
				cbCalculateTS.SelectedIndex = 0;
				cbCalculateTS.SelectedIndex = 5;

				this.cbCalculateT.Visible = false;
				this.cbCalculateTS.Visible = true;
				this.cbCalculateTW.Visible = false;
			}
			if (rbTickersWeight.Checked)
			{
				cbCalculateTW.SelectedIndex = 0;
				cbCalculateTW.SelectedIndex = 4;

				this.cbCalculateT.Visible = false;
				this.cbCalculateTS.Visible = false;
				this.cbCalculateTW.Visible = true;
			}
		}
		private void ultraGridNew_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			// this property set needs because we need whole text in summaries.
			this.ultraGridNew.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

			// allow display of spinner, configure spinner with editing mask
			e.Layout.Bands[0].Columns["Shares"].ButtonDisplayStyle = ButtonDisplayStyle.OnMouseEnter;
			e.Layout.Bands[0].Columns["Shares"].MaskDisplayMode = MaskMode.IncludeBoth;
			e.Layout.Bands[0].Columns["Shares"].MaskDataMode = MaskMode.IncludeLiterals;

			// setup column to use the ValueList to select the appropriate editor per row
			e.Layout.Bands[0].Columns["Type"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;
		}

		private void ultraGridNew_InitializeRow(object sender, InitializeRowEventArgs e)
		{
			// Each row's Shares, Weight and Type cells get the shared editor for their column.
			InitCellEditor(e, "Shares");
			InitCellEditor(e, "Weight");
			InitCellEditor(e, "Type");
		}

		/// <summary>
		/// If fieldType is not in the value list, ed stays null and the cell's editor is set to
		/// null.
		/// </summary>
		private void InitCellEditor(InitializeRowEventArgs e, string fieldType)
		{
			int index;
			EmbeddableEditorBase ed = null;
			Infragistics.Win.ValueList tempValueList;

			tempValueList = GetEditorsValueList();
			// The editor is looked up by exact display text, so fieldType must be "Weight",
			// "Shares" or "Type".
			index = tempValueList.FindStringExact(fieldType);
			if (index >= 0)
			{
				ed = (EmbeddableEditorBase)tempValueList.ValueListItems[index].Tag;
			}

			e.Row.Cells[fieldType].Editor = ed;
		}

		private void ultraGridNew_CellChange(object sender, CellEventArgs e)
		{
			// Any cell edit marks the list as modified and updates the Save and Delete buttons.
			listHasBeenModified = true;
			SetEnabledToActionButtons();
		}

		private Infragistics.Win.ValueList GetEditorsValueList()
		{
			// The editors are built once and reused for every row. Each item's display text
			// matches a column name, and its Tag holds the editor.
			if (this.editorsValueList != null)
			{
				return this.editorsValueList;
			}
			EmbeddableEditorBase ed = null;
			DefaultEditorOwnerSettings settings = null;
			Infragistics.Win.ValueListItem tempValueList;

			this.editorsValueList = new Infragistics.Win.ValueList();
			//
			// first setup a valuelist with 3 editor controls to be swapped in as needed
			//
			// setup editor control with a mask
			settings = new DefaultEditorOwnerSettings();
			// The weight editor works on Double values, matching the Double type of the Weight
			// column.
			settings.DataType = typeof(Double);	// set masked fields numeric

			settings.MaskDisplayMode = MaskMode.IncludeLiterals;

			// The weight mask allows up to three integer digits and four decimals, so values up to
			// 999.9999.
			settings.MaskInput = "nnn.nnnn";

			ed = new Infragistics.Win.EditorWithMask(new DefaultEditorOwner(settings));
			// add editor to valuelist
			tempValueList = this.editorsValueList.ValueListItems.Add(ed, "Weight");
			tempValueList.Tag = ed;

			// numeric editor with a mask, need a special DefaultEditorOwnerSettings
			settings = new DefaultEditorOwnerSettings();
			// The shares editor works on Int32 values, matching the int type of the Shares column.
			settings.DataType = typeof(Int32);	// set masked fields numeric

			settings.MaskDisplayMode = MaskMode.IncludeLiteralsWithPadding;
			// The shares mask allows an optional sign and up to nine digits with group separators.
			settings.MaskInput = "-nnn,nnn,nnn";

			ed = new Infragistics.Win.EditorWithMask(new DefaultEditorOwner(settings));

			tempValueList = this.editorsValueList.ValueListItems.Add(ed, "Shares");
			tempValueList.Tag = ed;

			// editor with combo, need a special DefaultEditorOwnerSettings
			settings = new DefaultEditorOwnerSettings();

			// create valuelist to be used by combo 
			Infragistics.Win.ValueList comboValueList = new Infragistics.Win.ValueList();
			// Each item pairs an integer value with the display text shown in the Type dropdown.
			comboValueList.ValueListItems.Add(0, "Unknown");
			comboValueList.ValueListItems.Add(1, "Mutual Funds");
			comboValueList.ValueListItems.Add(2, "Exchange Traded Funds");
			comboValueList.ValueListItems.Add(3, "Individual Companies");

			settings.ValueList = comboValueList;
			settings.DataType = typeof(Int32);	// indices into combo are integers

			ed = new Infragistics.Win.EditorWithCombo(new DefaultEditorOwner(settings));
			tempValueList = this.editorsValueList.ValueListItems.Add(ed, "Type");
			tempValueList.Tag = ed;

			return this.editorsValueList;
		}

		private void ultraGridNew_BeforeSummaryDialog(object sender, BeforeSummaryDialogEventArgs e)
		{
			// The summary dialog is blocked so the Weight sum used by the save check cannot be
			// removed or changed.
			e.Cancel = true;
		}

		private void ultraGridNew_BeforeCellActivate(object sender, CancelableCellEventArgs e)
		{
			// Cells are matched by header caption. Renaming the Shares, Weight or Type captions
			// would make those cells read-only.
			if (e.Cell.Column.Header.Caption != "Shares" &&
			e.Cell.Column.Header.Caption != "Weight" &&
			e.Cell.Column.Header.Caption != "Type")
			{
				// disallow activate of cells other than Shares, Weight and Type
				e.Cancel = true;
			}
		}

		private void cbCalculateT_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The index-to-letter mapping must stay aligned with the order of this combo's Items
			// and with the reverse switch in FillByCompositeId. Otherwise a reopened composite
			// shows a different method than the one saved.
			switch (this.cbCalculateT.SelectedIndex)
			{
				case 0:
					this.compositeMethod = "A";
					break;
				case 1:
					this.compositeMethod = "M";
					break;
				case 2:
					this.compositeMethod = "W";
					break;
				case 3:
					this.compositeMethod = "O";
					break;
				case 4:
					this.compositeMethod = "D";
					break;

				default:
					break;
			}
		}

		private void cbCalculateTS_SelectedIndexChanged(object sender, EventArgs e)
		{
			// This combo has two extra items, so "P" and "S" sit at 4 and 5, and "D" moves to 6.
			switch (this.cbCalculateTS.SelectedIndex)
			{
				case 0:
					this.compositeMethod = "A";
					break;
				case 1:
					this.compositeMethod = "M";
					break;
				case 2:
					this.compositeMethod = "W";
					break;
				case 3:
					this.compositeMethod = "O";
					break;
				case 4:
					this.compositeMethod = "P";
					break;
				case 5:
					this.compositeMethod = "S";
					break;
				case 6:
					this.compositeMethod = "D";
					break;

				default:
					break;
			}
		}

		private void cbCalculateTW_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Here "P" is index 4 and "D" is index 5. This mapping is kept in step with the TW
			// switch in FillByCompositeId.
			switch (this.cbCalculateTW.SelectedIndex)
			{
				case 0:
					this.compositeMethod = "A";
					break;
				case 1:
					this.compositeMethod = "M";
					break;
				case 2:
					this.compositeMethod = "W";
					break;
				case 3:
					this.compositeMethod = "O";
					break;
				case 4:
					this.compositeMethod = "P";
					break;
				case 5:
					this.compositeMethod = "D";
					break;

				default:
					break;
			}
		}

		private void textBoxCustomTicker_TextChanged(object sender, EventArgs e)
		{
			// Setting Text here fires this handler again, but the new text is not empty, so the
			// second call changes nothing.
			String str = textBoxCustomTicker.Text.Trim();
			if (str.Length == 0 && compositeID != null)
			{
				// Clearing the ticker of a loaded composite restores the default "CC" + ID, for
				// example "CC42".
				textBoxCustomTicker.Text = "CC" + compositeID.ToString();
				textBoxCustomTicker.SelectAll();
			}
		}

		private void radioButtonTicker_CheckedChanged(object sender, EventArgs e)
		{
			// This handler is only attached to radioButtonTicker. Because both buttons share a
			// group, checking Company also fires it. Tickers are searched in upper case and
			// company names as typed.
			if (radioButtonTicker.Checked)
			{
				SearchTextBox.CharacterCasing = CharacterCasing.Upper;
			}
			else
			{
				SearchTextBox.CharacterCasing = CharacterCasing.Normal;
			}

			UltraGridBand band = this.ultraGridFull.DisplayLayout.Bands[0];
			// Clearing the text fires SearchTextBox_TextChanged, which already runs InitIndicators
			// and clears the filters before the explicit call below.
			this.SearchTextBox.Text = string.Empty;
			InitIndicators(band);
		}

		private void ultraGridFull_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
		{
			// Double-clicking a search row adds every selected row, the same as <<Add.
			addCurrentToNewListButton_Click(sender, e);
		}

		private void ExportButton_Click(object sender, EventArgs e)
		{
			if (dataTableNew.Rows.Count > 0)
			{
				// Moving the active cell commits a pending cell edit so the exported file holds
				// the edited value.
				ultraGridNew.ActiveCell = ultraGridNew.Rows[0].Cells[0];
				Export();
			}
		}

		private void Export()
		{
			// default directory
			if (Settings.Default.DirectotyOfSharingArea.Length > 0)
			{
				saveFileDialog.InitialDirectory = string.Format(@"{0}\Ports", Settings.Default.DirectotyOfSharingArea);
			}
			else
			{
				saveFileDialog.InitialDirectory = string.Format(@"{0}\Ports", ConstantsHolder.userRootDir);
			}

			// The suggested file name is the composite name, and the filter offers only the
			// extension for the current list type.
			saveFileDialog.FileName = this.textBoxCompositeName.Text;

			if (this.rbTickersOnly.Checked)
			{
				saveFileDialog.Filter = "Tickers files|*.txt";
			}
			else if (this.rbTickersShares.Checked)
			{
				// The file extension follows the list type: .txt for tickers only, .txs for
				// shares, .txw for weights.
				saveFileDialog.Filter = "Tickers files|*.txs";
			}
			else if (this.rbTickersWeight.Checked)
			{
				saveFileDialog.Filter = "Tickers files|*.txw";
			}

			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				// Nothing is written when the dialog is cancelled.
				WriteListToFile(saveFileDialog.FileName);
			}
		}

		private void WriteListToFile(string path)
		{
			StreamWriter sw = null;
			try
			{
                sw = new StreamWriter(path);
                for (int i = 0; i < dataTableNew.Rows.Count; i++)
				{
					if (rbTickersOnly.Checked)
					{
                        // Tickers-only files hold just column 0, the ticker, one per line, which
                        // FillWellKnownType reads back as one-field lines.
                        sw.WriteLine(dataTableNew.Rows[i][0]);
					}
					else if (rbTickersShares.Checked)
					{
						sw.WriteLine(string.Format("{0}\t{1}", dataTableNew.Rows[i]["Ticker"], dataTableNew.Rows[i]["Shares"]));
					}
					else if (rbTickersWeight.Checked)
					{
						// Weights are written as "IBM\t12.5%" and shares as "IBM\t100", the same
						// tab format that FillWellKnownType reads back.
						sw.WriteLine(string.Format("{0}\t{1}%", dataTableNew.Rows[i]["Ticker"], dataTableNew.Rows[i]["Weight"]));
					}
				}
			}
			finally
			{
				sw.Flush();
				sw.Close();
				// An exported list counts as saved for the unsaved-changes prompt.
				listHasBeenModified = false;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// The components container owns the image list, the toolbars manager and the tooltip,
			// so they are disposed with it before the base form.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Designer-built layout. It creates the controls, the dataset with its five tables, the
		/// two grid bands with the Weight sum summary, and the toolbar with its Edit popup and
		/// fixed tools, and it wires the event handlers that the methods above rely on.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompositeManager));
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("SearchTickerList", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Ticker");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Company");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("NewTickerList", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Ticker");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Company");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Type");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Shares", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Weight");
			Infragistics.Win.UltraWinGrid.SummarySettings summarySettings1 = new Infragistics.Win.UltraWinGrid.SummarySettings("Weight", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "Weight", 4, true, "NewTickerList", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "Weight", 4, true);
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ManageToolbar");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Edit");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveChartSettingsAs");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Export");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Help");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Close");
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool2 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Clear");
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool3 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Apply");
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Edit");
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonTool1");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveChartSettingsAs");
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Close");
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ButtonTool1");
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool4 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Export");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Help");
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			this.imageListToolBar = new System.Windows.Forms.ImageList(this.components);
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioButtonCompany = new System.Windows.Forms.RadioButton();
			this.radioButtonTicker = new System.Windows.Forms.RadioButton();
			this.clearFilterButton = new System.Windows.Forms.Button();
			this.SearchTextBox = new UserBox();
			this.dataColumn4 = new System.Data.DataColumn();
			this.addCurrentToNewListButton = new System.Windows.Forms.Button();
			this.removeCurrentFromNewListButton = new System.Windows.Forms.Button();
			this.clearNewListButton = new System.Windows.Forms.Button();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.ultraGridFull = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.dataSetTickerList1 = new System.Data.DataSet();
			this.dataTableFull = new System.Data.DataTable();
			this.dataColumn12 = new System.Data.DataColumn();
			this.dataColumn13 = new System.Data.DataColumn();
			this.dataColumn14 = new System.Data.DataColumn();
			this.dataColumn15 = new System.Data.DataColumn();
			this.dataColumn16 = new System.Data.DataColumn();
			this.dataColumn17 = new System.Data.DataColumn();
			this.dataColumnGSector = new System.Data.DataColumn();
			this.dataTableNew = new System.Data.DataTable();
			this.columnTicker = new System.Data.DataColumn();
			this.columnCompany = new System.Data.DataColumn();
			this.columnTickerType = new System.Data.DataColumn();
			this.columnShares = new System.Data.DataColumn();
			this.columnWeight = new System.Data.DataColumn();
			this.SearchTickerList = new System.Data.DataTable();
			this.dataColumn18 = new System.Data.DataColumn();
			this.dataColumn19 = new System.Data.DataColumn();
			this.dataTableETF = new System.Data.DataTable();
			this.EtfTicker = new System.Data.DataColumn();
			this.EtfCompany = new System.Data.DataColumn();
			this.dataColumnETFCategory = new System.Data.DataColumn();
			this.dataTableMF = new System.Data.DataTable();
			this.MfTicker = new System.Data.DataColumn();
			this.MfCompany = new System.Data.DataColumn();
			this.dataColumnStrategyRepresent = new System.Data.DataColumn();
			this.TickerListManager_Fill_Panel = new System.Windows.Forms.Panel();
			this.ExportButton = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.textBoxCustomTicker = new UserBox();
			this.labelCompositeTicker = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.cbCalculateTS = new System.Windows.Forms.ComboBox();
			this.cbCalculateT = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.cbCalculateTW = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.textBoxCompositeName = new UserBox();
			this.rbTickersWeight = new System.Windows.Forms.RadioButton();
			this.rbTickersShares = new System.Windows.Forms.RadioButton();
			this.rbTickersOnly = new System.Windows.Forms.RadioButton();
			this.label4 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.addFromListButton = new System.Windows.Forms.Button();
			this.addButton = new System.Windows.Forms.Button();
			this.tickerTextBox = new UserBox();
			this.label1 = new System.Windows.Forms.Label();
			this.ultraGridNew = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.typesComboBox = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.saveAsButton = new System.Windows.Forms.Button();
			this._TickerListManager_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._TickerListManager_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._TickerListManager_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._TickerListManager_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.cancelButton = new System.Windows.Forms.Button();
			this.newButton = new System.Windows.Forms.Button();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.editButton = new System.Windows.Forms.Button();
			this.saveButton = new System.Windows.Forms.Button();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGridFull)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetTickerList1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableFull)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableNew)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SearchTickerList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableETF)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableMF)).BeginInit();
			this.TickerListManager_Fill_Panel.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.panel1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGridNew)).BeginInit();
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
			this.imageListToolBar.Images.SetKeyName(3, "Scale in-gr.bmp");
			this.imageListToolBar.Images.SetKeyName(4, "Close.ico");
			this.imageListToolBar.Images.SetKeyName(5, "ExportM.png");
			this.imageListToolBar.Images.SetKeyName(6, "S-info.ico");
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.radioButtonCompany);
			this.groupBox1.Controls.Add(this.radioButtonTicker);
			this.groupBox1.Controls.Add(this.clearFilterButton);
			this.groupBox1.Controls.Add(this.SearchTextBox);
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBox1.Location = new System.Drawing.Point(543, 50);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(382, 74);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Search by...";
			// 
			// radioButtonCompany
			// 
			this.radioButtonCompany.AutoSize = true;
			this.radioButtonCompany.Location = new System.Drawing.Point(80, 22);
			this.radioButtonCompany.Name = "radioButtonCompany";
			this.radioButtonCompany.Size = new System.Drawing.Size(88, 21);
			this.radioButtonCompany.TabIndex = 9;
			this.radioButtonCompany.TabStop = true;
			this.radioButtonCompany.Text = "Company";
			this.radioButtonCompany.UseVisualStyleBackColor = true;
			// 
			// radioButtonTicker
			// 
			this.radioButtonTicker.AutoSize = true;
			this.radioButtonTicker.Location = new System.Drawing.Point(11, 22);
			this.radioButtonTicker.Name = "radioButtonTicker";
			this.radioButtonTicker.Size = new System.Drawing.Size(68, 21);
			this.radioButtonTicker.TabIndex = 8;
			this.radioButtonTicker.TabStop = true;
			this.radioButtonTicker.Text = "Ticker";
			this.radioButtonTicker.UseVisualStyleBackColor = true;
			this.radioButtonTicker.CheckedChanged += new System.EventHandler(this.radioButtonTicker_CheckedChanged);
			// 
			// clearFilterButton
			// 
			this.clearFilterButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			this.clearFilterButton.Location = new System.Drawing.Point(292, 41);
			this.clearFilterButton.Name = "clearFilterButton";
			this.clearFilterButton.Size = new System.Drawing.Size(80, 27);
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
			this.SearchTextBox.Size = new System.Drawing.Size(277, 22);
			this.SearchTextBox.TabIndex = 4;
			this.SearchTextBox.TextChanged += new System.EventHandler(this.SearchTextBox_TextChanged);
			// 
			// dataColumn4
			// 
			this.dataColumn4.ColumnName = "Company";
			// 
			// addCurrentToNewListButton
			// 
			this.addCurrentToNewListButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			this.addCurrentToNewListButton.Location = new System.Drawing.Point(468, 181);
			this.addCurrentToNewListButton.Name = "addCurrentToNewListButton";
			this.addCurrentToNewListButton.Size = new System.Drawing.Size(71, 25);
			this.addCurrentToNewListButton.TabIndex = 6;
			this.addCurrentToNewListButton.Text = "<<Add";
			this.addCurrentToNewListButton.UseVisualStyleBackColor = false;
			this.addCurrentToNewListButton.Click += new System.EventHandler(this.addCurrentToNewListButton_Click);
			// 
			// removeCurrentFromNewListButton
			// 
			this.removeCurrentFromNewListButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			this.removeCurrentFromNewListButton.Location = new System.Drawing.Point(468, 211);
			this.removeCurrentFromNewListButton.Name = "removeCurrentFromNewListButton";
			this.removeCurrentFromNewListButton.Size = new System.Drawing.Size(71, 27);
			this.removeCurrentFromNewListButton.TabIndex = 7;
			this.removeCurrentFromNewListButton.Text = "Remove>>";
			this.removeCurrentFromNewListButton.UseVisualStyleBackColor = false;
			this.removeCurrentFromNewListButton.Click += new System.EventHandler(this.removeCurrentFromNewListButton_Click);
			// 
			// clearNewListButton
			// 
			this.clearNewListButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			this.clearNewListButton.Location = new System.Drawing.Point(468, 240);
			this.clearNewListButton.Name = "clearNewListButton";
			this.clearNewListButton.Size = new System.Drawing.Size(71, 28);
			this.clearNewListButton.TabIndex = 8;
			this.clearNewListButton.Text = "Clear";
			this.clearNewListButton.UseVisualStyleBackColor = false;
			this.clearNewListButton.Click += new System.EventHandler(this.clearNewListButton_Click);
			// 
			// openFileDialog
			// 
			this.openFileDialog.Filter = "Tickers files|*.txt;*.txs;*txw";
			this.openFileDialog.InitialDirectory = "C:\\Dorvera\\Ports";
			this.openFileDialog.Title = "Open Ticker List...";
			// 
			// ultraGridFull
			// 
			this.ultraGridFull.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraGridFull.DataMember = "SearchTickerList";
			this.ultraGridFull.DataSource = this.dataSetTickerList1;
			this.ultraGridFull.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.Width = 97;
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn2.Width = 264;
			ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2});
			this.ultraGridFull.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.ultraGridFull.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraGridFull.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.ultraGridFull.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			this.ultraGridFull.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridFull.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
			this.ultraGridFull.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
			this.ultraGridFull.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridFull.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.ultraGridFull.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridFull.DisplayLayout.Override.FormulaRowIndexSource = Infragistics.Win.UltraWinGrid.FormulaRowIndexSource.RowIndex;
			this.ultraGridFull.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ultraGridFull.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
			this.ultraGridFull.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ultraGridFull.Location = new System.Drawing.Point(543, 128);
			this.ultraGridFull.Name = "ultraGridFull";
			this.ultraGridFull.Size = new System.Drawing.Size(382, 498);
			this.ultraGridFull.TabIndex = 14;
			this.ultraGridFull.Text = "Universe List";
			this.ultraGridFull.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ultraGridFull_DoubleClickRow);
			// 
			// dataSetTickerList1
			// 
			this.dataSetTickerList1.DataSetName = "TickerListDataSet";
			this.dataSetTickerList1.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTableFull,
            this.dataTableNew,
            this.SearchTickerList,
            this.dataTableETF,
            this.dataTableMF});
			// 
			// dataTableFull
			// 
			this.dataTableFull.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn12,
            this.dataColumn13,
            this.dataColumn14,
            this.dataColumn15,
            this.dataColumn16,
            this.dataColumn17,
            this.dataColumnGSector});
			this.dataTableFull.TableName = "FullTickerList";
			// 
			// dataColumn12
			// 
			this.dataColumn12.ColumnName = "Ticker";
			// 
			// dataColumn13
			// 
			this.dataColumn13.ColumnName = "Company";
			// 
			// dataColumn14
			// 
			this.dataColumn14.ColumnName = "Sector";
			// 
			// dataColumn15
			// 
			this.dataColumn15.ColumnName = "SubInd";
			// 
			// dataColumn16
			// 
			this.dataColumn16.ColumnName = "MInd";
			// 
			// dataColumn17
			// 
			this.dataColumn17.ColumnName = "SP500";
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
            this.dataColumn18,
            this.dataColumn19});
			this.SearchTickerList.TableName = "SearchTickerList";
			// 
			// dataColumn18
			// 
			this.dataColumn18.ColumnName = "Ticker";
			// 
			// dataColumn19
			// 
			this.dataColumn19.ColumnName = "Company";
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
			// TickerListManager_Fill_Panel
			// 
			this.TickerListManager_Fill_Panel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			this.TickerListManager_Fill_Panel.Controls.Add(this.ExportButton);
			this.TickerListManager_Fill_Panel.Controls.Add(this.groupBox3);
			this.TickerListManager_Fill_Panel.Controls.Add(this.groupBox2);
			this.TickerListManager_Fill_Panel.Controls.Add(this.ultraGridNew);
			this.TickerListManager_Fill_Panel.Controls.Add(this.typesComboBox);
			this.TickerListManager_Fill_Panel.Controls.Add(this.label2);
			this.TickerListManager_Fill_Panel.Controls.Add(this.ultraGridFull);
			this.TickerListManager_Fill_Panel.Controls.Add(this.clearNewListButton);
			this.TickerListManager_Fill_Panel.Controls.Add(this.removeCurrentFromNewListButton);
			this.TickerListManager_Fill_Panel.Controls.Add(this.addCurrentToNewListButton);
			this.TickerListManager_Fill_Panel.Controls.Add(this.groupBox1);
			this.TickerListManager_Fill_Panel.Controls.Add(this.saveAsButton);
			this.TickerListManager_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.TickerListManager_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TickerListManager_Fill_Panel.Location = new System.Drawing.Point(0, 43);
			this.TickerListManager_Fill_Panel.Name = "TickerListManager_Fill_Panel";
			this.TickerListManager_Fill_Panel.Size = new System.Drawing.Size(936, 625);
			this.TickerListManager_Fill_Panel.TabIndex = 0;
			// 
			// ExportButton
			// 
			this.ExportButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			this.ExportButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			this.ExportButton.FlatAppearance.BorderSize = 0;
			this.ExportButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			this.ExportButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			this.ExportButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ExportButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ExportButton.ImageIndex = 5;
			this.ExportButton.ImageList = this.imageListToolBar;
			this.ExportButton.Location = new System.Drawing.Point(623, -32);
			this.ExportButton.Name = "ExportButton";
			this.ExportButton.Size = new System.Drawing.Size(0, 32);
			this.ExportButton.TabIndex = 36;
			this.ExportButton.Text = "Export To File";
			this.ExportButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.toolTip1.SetToolTip(this.ExportButton, "Save Ticker List As Text File...");
			this.ExportButton.UseVisualStyleBackColor = false;
			this.ExportButton.Click += new System.EventHandler(this.ExportButton_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.textBoxCustomTicker);
			this.groupBox3.Controls.Add(this.labelCompositeTicker);
			this.groupBox3.Controls.Add(this.panel1);
			this.groupBox3.Controls.Add(this.label3);
			this.groupBox3.Controls.Add(this.textBoxCompositeName);
			this.groupBox3.Controls.Add(this.rbTickersWeight);
			this.groupBox3.Controls.Add(this.rbTickersShares);
			this.groupBox3.Controls.Add(this.rbTickersOnly);
			this.groupBox3.Controls.Add(this.label4);
			this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox3.Location = new System.Drawing.Point(12, 1);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(454, 96);
			this.groupBox3.TabIndex = 35;
			this.groupBox3.TabStop = false;
			// 
			// textBoxCustomTicker
			// 
			this.textBoxCustomTicker.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.textBoxCustomTicker.Location = new System.Drawing.Point(354, 16);
			this.textBoxCustomTicker.MaxLength = 9;
			this.textBoxCustomTicker.Name = "textBoxCustomTicker";
			this.textBoxCustomTicker.Size = new System.Drawing.Size(89, 23);
			this.textBoxCustomTicker.TabIndex = 47;
			this.textBoxCustomTicker.TextChanged += new System.EventHandler(this.textBoxCustomTicker_TextChanged);
			// 
			// labelCompositeTicker
			// 
			this.labelCompositeTicker.AutoSize = true;
			this.labelCompositeTicker.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelCompositeTicker.Location = new System.Drawing.Point(261, 19);
			this.labelCompositeTicker.Name = "labelCompositeTicker";
			this.labelCompositeTicker.Size = new System.Drawing.Size(121, 17);
			this.labelCompositeTicker.TabIndex = 48;
			this.labelCompositeTicker.Text = "Composite Ticker:";
			this.labelCompositeTicker.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.cbCalculateTS);
			this.panel1.Controls.Add(this.cbCalculateT);
			this.panel1.Controls.Add(this.label6);
			this.panel1.Controls.Add(this.cbCalculateTW);
			this.panel1.Location = new System.Drawing.Point(6, 60);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(443, 32);
			this.panel1.TabIndex = 46;
			// 
			// cbCalculateTS
			// 
			this.cbCalculateTS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cbCalculateTS.BackColor = System.Drawing.SystemColors.Window;
			this.cbCalculateTS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbCalculateTS.DropDownWidth = 175;
			this.cbCalculateTS.FormattingEnabled = true;
			this.cbCalculateTS.Items.AddRange(new object[] {
            "Equal Share Mean (MN-Wtd)",
            "Equal Share Median (MD-Wtd)",
            "Market Value (MV-Wtd)",
            "Market (M-Wtd)",
            "Share Value (SV-Wtd)",
            "Share (S-Wtd)",
            "Equal Dollar (ED-Wtd)"});
			this.cbCalculateTS.Location = new System.Drawing.Point(53, 5);
			this.cbCalculateTS.MaxDropDownItems = 9;
			this.cbCalculateTS.Name = "cbCalculateTS";
			this.cbCalculateTS.Size = new System.Drawing.Size(175, 25);
			this.cbCalculateTS.TabIndex = 49;
			this.cbCalculateTS.SelectedIndexChanged += new System.EventHandler(this.cbCalculateTS_SelectedIndexChanged);
			// 
			// cbCalculateT
			// 
			this.cbCalculateT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cbCalculateT.BackColor = System.Drawing.SystemColors.Window;
			this.cbCalculateT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbCalculateT.DropDownWidth = 175;
			this.cbCalculateT.FormattingEnabled = true;
			this.cbCalculateT.Items.AddRange(new object[] {
            "Equal Share Mean (MN-Wtd)",
            "Equal Share Median (MD-Wtd)",
            "Market Value (MV-Wtd)",
            "Market (M-Wtd)",
            "Equal Dollar (ED-Wtd)"});
			this.cbCalculateT.Location = new System.Drawing.Point(53, 5);
			this.cbCalculateT.MaxDropDownItems = 9;
			this.cbCalculateT.Name = "cbCalculateT";
			this.cbCalculateT.Size = new System.Drawing.Size(175, 25);
			this.cbCalculateT.TabIndex = 48;
			this.cbCalculateT.SelectedIndexChanged += new System.EventHandler(this.cbCalculateT_SelectedIndexChanged);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label6.Location = new System.Drawing.Point(3, 9);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(60, 17);
			this.label6.TabIndex = 47;
			this.label6.Text = "Weight :";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbCalculateTW
			// 
			this.cbCalculateTW.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cbCalculateTW.BackColor = System.Drawing.SystemColors.Window;
			this.cbCalculateTW.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbCalculateTW.DropDownWidth = 175;
			this.cbCalculateTW.FormattingEnabled = true;
			this.cbCalculateTW.Items.AddRange(new object[] {
            "Equal Share Mean (MN-Wtd)",
            "Equal Share Median (MD-Wtd)",
            "Market Value (MV-Wtd)",
            "Market (M-Wtd)",
            "Factor (F-Wtd)",
            "Equal Dollar (ED-Wtd)"});
			this.cbCalculateTW.Location = new System.Drawing.Point(53, 5);
			this.cbCalculateTW.MaxDropDownItems = 9;
			this.cbCalculateTW.Name = "cbCalculateTW";
			this.cbCalculateTW.Size = new System.Drawing.Size(175, 25);
			this.cbCalculateTW.TabIndex = 50;
			this.cbCalculateTW.SelectedIndexChanged += new System.EventHandler(this.cbCalculateTW_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new System.Drawing.Point(9, 19);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(49, 17);
			this.label3.TabIndex = 45;
			this.label3.Text = "Name:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxCompositeName
			// 
			this.textBoxCompositeName.Location = new System.Drawing.Point(47, 16);
			this.textBoxCompositeName.Name = "textBoxCompositeName";
			this.textBoxCompositeName.ReadOnly = true;
			this.textBoxCompositeName.Size = new System.Drawing.Size(209, 23);
			this.textBoxCompositeName.TabIndex = 44;
			// 
			// rbTickersWeight
			// 
			this.rbTickersWeight.AutoSize = true;
			this.rbTickersWeight.Location = new System.Drawing.Point(306, 41);
			this.rbTickersWeight.Name = "rbTickersWeight";
			this.rbTickersWeight.Size = new System.Drawing.Size(143, 21);
			this.rbTickersWeight.TabIndex = 42;
			this.rbTickersWeight.Text = "Tickers && Weights";
			this.rbTickersWeight.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.rbTickersWeight.UseVisualStyleBackColor = true;
			this.rbTickersWeight.CheckedChanged += new System.EventHandler(this.listTypeSetValueChanged);
			// 
			// rbTickersShares
			// 
			this.rbTickersShares.AutoSize = true;
			this.rbTickersShares.Location = new System.Drawing.Point(180, 41);
			this.rbTickersShares.Name = "rbTickersShares";
			this.rbTickersShares.Size = new System.Drawing.Size(137, 21);
			this.rbTickersShares.TabIndex = 41;
			this.rbTickersShares.Text = "Tickers && Shares";
			this.rbTickersShares.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.rbTickersShares.UseVisualStyleBackColor = true;
			this.rbTickersShares.CheckedChanged += new System.EventHandler(this.listTypeSetValueChanged);
			// 
			// rbTickersOnly
			// 
			this.rbTickersOnly.AutoSize = true;
			this.rbTickersOnly.Location = new System.Drawing.Point(74, 41);
			this.rbTickersOnly.Name = "rbTickersOnly";
			this.rbTickersOnly.Size = new System.Drawing.Size(108, 21);
			this.rbTickersOnly.TabIndex = 40;
			this.rbTickersOnly.Text = "Tickers Only";
			this.rbTickersOnly.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.rbTickersOnly.UseVisualStyleBackColor = true;
			this.rbTickersOnly.CheckedChanged += new System.EventHandler(this.listTypeSetValueChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(9, 43);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(68, 17);
			this.label4.TabIndex = 39;
			this.label4.Text = "Type......:";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.addFromListButton);
			this.groupBox2.Controls.Add(this.addButton);
			this.groupBox2.Controls.Add(this.tickerTextBox);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Location = new System.Drawing.Point(11, 95);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(455, 40);
			this.groupBox2.TabIndex = 30;
			this.groupBox2.TabStop = false;
			// 
			// addFromListButton
			// 
			this.addFromListButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.addFromListButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			this.addFromListButton.Location = new System.Drawing.Point(212, 13);
			this.addFromListButton.Name = "addFromListButton";
			this.addFromListButton.Size = new System.Drawing.Size(124, 21);
			this.addFromListButton.TabIndex = 15;
			this.addFromListButton.Text = "Import From File...";
			this.addFromListButton.UseVisualStyleBackColor = false;
			this.addFromListButton.Click += new System.EventHandler(this.addFromListButton_Click);
			// 
			// addButton
			// 
			this.addButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			this.addButton.Location = new System.Drawing.Point(155, 13);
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
			this.tickerTextBox.Location = new System.Drawing.Point(45, 13);
			this.tickerTextBox.Name = "tickerTextBox";
			this.tickerTextBox.Size = new System.Drawing.Size(108, 22);
			this.tickerTextBox.TabIndex = 12;
			this.tickerTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tickerTextBox_KeyPress);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(4, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(51, 17);
			this.label1.TabIndex = 14;
			this.label1.Text = "Ticker:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ultraGridNew
			// 
			this.ultraGridNew.DataMember = "NewTickerList";
			this.ultraGridNew.DataSource = this.dataSetTickerList1;
			this.ultraGridNew.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			ultraGridColumn3.Header.VisiblePosition = 0;
			ultraGridColumn3.MinWidth = 48;
			ultraGridColumn3.Width = 83;
			ultraGridColumn4.Header.VisiblePosition = 1;
			ultraGridColumn4.MinWidth = 100;
			ultraGridColumn4.Width = 128;
			ultraGridColumn5.Header.VisiblePosition = 2;
			ultraGridColumn5.Hidden = true;
			ultraGridColumn5.Width = 111;
			ultraGridColumn6.Header.VisiblePosition = 3;
			ultraGridColumn6.Width = 106;
			ultraGridColumn7.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
			ultraGridColumn7.Format = "#.####";
			ultraGridColumn7.Header.VisiblePosition = 4;
			ultraGridColumn7.Width = 116;
			ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7});
			ultraGridBand2.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
			ultraGridBand2.Override.SummaryFooterCaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			summarySettings1.GroupBySummaryValueAppearance = appearance1;
			summarySettings1.ShowCalculatingText = Infragistics.Win.DefaultableBoolean.False;
			ultraGridBand2.Summaries.AddRange(new Infragistics.Win.UltraWinGrid.SummarySettings[] {
            summarySettings1});
			this.ultraGridNew.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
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
			this.ultraGridNew.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
			this.ultraGridNew.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
			this.ultraGridNew.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
			this.ultraGridNew.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridNew.DisplayLayout.Override.FormulaRowIndexSource = Infragistics.Win.UltraWinGrid.FormulaRowIndexSource.RowIndex;
			this.ultraGridNew.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ultraGridNew.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ultraGridNew.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ultraGridNew.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.ultraGridNew.ExitEditModeOnLeave = false;
			this.ultraGridNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ultraGridNew.Location = new System.Drawing.Point(12, 141);
			this.ultraGridNew.Name = "ultraGridNew";
			this.ultraGridNew.Size = new System.Drawing.Size(454, 485);
			this.ultraGridNew.TabIndex = 22;
			this.ultraGridNew.Text = "New Ticker List";
			this.ultraGridNew.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnCellChangeOrLostFocus;
			this.ultraGridNew.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGridNew_InitializeLayout);
			this.ultraGridNew.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ultraGridNew_InitializeRow);
			this.ultraGridNew.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGridNew_CellChange);
			this.ultraGridNew.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.ultraGridNew_BeforeCellActivate);
			this.ultraGridNew.BeforeSummaryDialog += new Infragistics.Win.UltraWinGrid.BeforeSummaryDialogEventHandler(this.ultraGridNew_BeforeSummaryDialog);
			// 
			// typesComboBox
			// 
			this.typesComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.typesComboBox.BackColor = System.Drawing.SystemColors.Window;
			this.typesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.typesComboBox.FormattingEnabled = true;
			this.typesComboBox.Items.AddRange(new object[] {
            "Full Universe List Individual U.S. Companies",
            "S&P 500 ETF",
            "ETF As Composites",
            "Custom Composites",
            "S&P ETF Composite Proxies",
            "Russell ETF Composite Proxies",
            "Dorvera Composites By Ticker/Name"});
			this.typesComboBox.Location = new System.Drawing.Point(661, 26);
			this.typesComboBox.Name = "typesComboBox";
			this.typesComboBox.Size = new System.Drawing.Size(235, 24);
			this.typesComboBox.TabIndex = 17;
			this.typesComboBox.SelectedIndexChanged += new System.EventHandler(this.typesComboBox_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(546, 30);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(147, 17);
			this.label2.TabIndex = 16;
			this.label2.Text = "View As Universe List:";
			// 
			// saveAsButton
			// 
			this.saveAsButton.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.saveAsButton.ImageKey = "DISK06.ICO";
			this.saveAsButton.ImageList = this.imageListToolBar;
			this.saveAsButton.Location = new System.Drawing.Point(272, 359);
			this.saveAsButton.Name = "saveAsButton";
			this.saveAsButton.Size = new System.Drawing.Size(80, 23);
			this.saveAsButton.TabIndex = 11;
			this.saveAsButton.Text = "Save As...";
			this.saveAsButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.saveAsButton.UseVisualStyleBackColor = true;
			this.saveAsButton.Visible = false;
			this.saveAsButton.Click += new System.EventHandler(this.saveAsButton_Click);
			// 
			// _TickerListManager_Toolbars_Dock_Area_Left
			// 
			this._TickerListManager_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._TickerListManager_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			this._TickerListManager_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._TickerListManager_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._TickerListManager_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 43);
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
			this.ultraToolbarsManager1.ImageListLarge = this.imageListToolBar;
			this.ultraToolbarsManager1.ImageListSmall = this.imageListToolBar;
			this.ultraToolbarsManager1.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.IsMainMenuBar = true;
			controlContainerTool1.ControlName = "ExportButton";
			controlContainerTool1.InstanceProps.Width = 129;
			ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1,
            buttonTool1,
            buttonTool2,
            buttonTool3,
            controlContainerTool1,
            buttonTool4,
            buttonTool5});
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
			this.ultraToolbarsManager1.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			this.ultraToolbarsManager1.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
			this.ultraToolbarsManager1.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
			this.ultraToolbarsManager1.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
			this.ultraToolbarsManager1.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.True;
			this.ultraToolbarsManager1.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
			this.ultraToolbarsManager1.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
			controlContainerTool2.CanSetWidth = true;
			appearance3.Image = 3;
			controlContainerTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance3;
			controlContainerTool2.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			controlContainerTool3.CanSetWidth = true;
			appearance4.Image = 4;
			controlContainerTool3.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
			controlContainerTool3.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			popupMenuTool2.Settings.PopupStyle = Infragistics.Win.UltraWinToolbars.PopupStyle.Menu;
			popupMenuTool2.SharedPropsInternal.AllowMultipleInstances = false;
			appearance5.Image = 0;
			popupMenuTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance5;
			popupMenuTool2.SharedPropsInternal.Caption = "Open";
			popupMenuTool2.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			popupMenuTool2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool6});
			buttonTool7.SharedPropsInternal.AllowMultipleInstances = false;
			appearance6.Image = 1;
			buttonTool7.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
			appearance7.Image = 1;
			buttonTool7.SharedPropsInternal.AppearancesSmall.AppearanceOnMenu = appearance7;
			buttonTool7.SharedPropsInternal.Caption = "Save";
			buttonTool7.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			buttonTool8.SharedPropsInternal.AllowMultipleInstances = false;
			appearance8.Image = 2;
			buttonTool8.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
			buttonTool8.SharedPropsInternal.Caption = "New";
			buttonTool8.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			buttonTool9.SharedPropsInternal.AllowMultipleInstances = false;
			appearance9.Image = "Scale in-gr.bmp";
			buttonTool9.SharedPropsInternal.AppearancesSmall.Appearance = appearance9;
			buttonTool9.SharedPropsInternal.Caption = "Delete";
			buttonTool9.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			buttonTool10.SharedPropsInternal.AllowMultipleInstances = false;
			appearance10.Image = "Close.ico";
			buttonTool10.SharedPropsInternal.AppearancesSmall.Appearance = appearance10;
			buttonTool10.SharedPropsInternal.Caption = "Close";
			buttonTool10.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			buttonTool11.SharedPropsInternal.Caption = "ButtonTool1";
			controlContainerTool4.ControlName = "ExportButton";
			controlContainerTool4.SharedPropsInternal.Width = 129;
			appearance11.Image = "S-info.ico";
			buttonTool12.SharedPropsInternal.AppearancesSmall.Appearance = appearance11;
			buttonTool12.SharedPropsInternal.Caption = "Help";
			buttonTool12.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            controlContainerTool2,
            controlContainerTool3,
            popupMenuTool2,
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10,
            buttonTool11,
            controlContainerTool4,
            buttonTool12});
			this.ultraToolbarsManager1.UseLargeImagesOnToolbar = true;
			this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
			// 
			// _TickerListManager_Toolbars_Dock_Area_Right
			// 
			this._TickerListManager_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._TickerListManager_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			this._TickerListManager_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._TickerListManager_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._TickerListManager_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(936, 43);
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
			this._TickerListManager_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(936, 43);
			this._TickerListManager_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _TickerListManager_Toolbars_Dock_Area_Bottom
			// 
			this._TickerListManager_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._TickerListManager_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			this._TickerListManager_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._TickerListManager_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._TickerListManager_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 668);
			this._TickerListManager_Toolbars_Dock_Area_Bottom.Name = "_TickerListManager_Toolbars_Dock_Area_Bottom";
			this._TickerListManager_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(936, 0);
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
			// cancelButton
			// 
			this.cancelButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			this.cancelButton.FlatAppearance.BorderSize = 0;
			this.cancelButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			this.cancelButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			this.cancelButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.cancelButton.ImageIndex = 4;
			this.cancelButton.ImageList = this.imageListToolBar;
			this.cancelButton.Location = new System.Drawing.Point(758, -1);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(86, 26);
			this.cancelButton.TabIndex = 13;
			this.cancelButton.Text = "Close";
			this.cancelButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cancelButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.toolTip1.SetToolTip(this.cancelButton, "Close Editor");
			this.cancelButton.UseVisualStyleBackColor = false;
			this.cancelButton.Visible = false;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// newButton
			// 
			this.newButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			this.newButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			this.newButton.FlatAppearance.BorderSize = 0;
			this.newButton.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			this.newButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			this.newButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			this.newButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.newButton.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.newButton.ImageIndex = 2;
			this.newButton.ImageList = this.imageListToolBar;
			this.newButton.Location = new System.Drawing.Point(824, 11);
			this.newButton.Name = "newButton";
			this.newButton.Size = new System.Drawing.Size(66, 26);
			this.newButton.TabIndex = 17;
			this.newButton.Text = "New";
			this.newButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.newButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.toolTip1.SetToolTip(this.newButton, "New Composite");
			this.newButton.UseVisualStyleBackColor = false;
			this.newButton.Visible = false;
			this.newButton.Click += new System.EventHandler(this.newButton_Click);
			// 
			// buttonDelete
			// 
			this.buttonDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			this.buttonDelete.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			this.buttonDelete.FlatAppearance.BorderSize = 0;
			this.buttonDelete.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			this.buttonDelete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			this.buttonDelete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			this.buttonDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonDelete.ImageIndex = 3;
			this.buttonDelete.ImageList = this.imageListToolBar;
			this.buttonDelete.Location = new System.Drawing.Point(706, 11);
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Size = new System.Drawing.Size(70, 26);
			this.buttonDelete.TabIndex = 12;
			this.buttonDelete.Text = "Delete";
			this.buttonDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.toolTip1.SetToolTip(this.buttonDelete, "Delete Composite");
			this.buttonDelete.UseVisualStyleBackColor = false;
			this.buttonDelete.Visible = false;
			this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
			// 
			// editButton
			// 
			this.editButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			this.editButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			this.editButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			this.editButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			this.editButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.editButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.editButton.ImageIndex = 0;
			this.editButton.ImageList = this.imageListToolBar;
			this.editButton.Location = new System.Drawing.Point(661, 1);
			this.editButton.Name = "editButton";
			this.editButton.Size = new System.Drawing.Size(66, 26);
			this.editButton.TabIndex = 16;
			this.editButton.Text = "Open";
			this.editButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.editButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.toolTip1.SetToolTip(this.editButton, "Open Composite");
			this.editButton.UseVisualStyleBackColor = false;
			this.editButton.Visible = false;
			this.editButton.Click += new System.EventHandler(this.editButton_Click);
			// 
			// saveButton
			// 
			this.saveButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			this.saveButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			this.saveButton.FlatAppearance.BorderSize = 0;
			this.saveButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			this.saveButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
			this.saveButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.saveButton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.saveButton.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.saveButton.ImageIndex = 1;
			this.saveButton.ImageList = this.imageListToolBar;
			this.saveButton.Location = new System.Drawing.Point(610, 1);
			this.saveButton.Name = "saveButton";
			this.saveButton.Size = new System.Drawing.Size(66, 26);
			this.saveButton.TabIndex = 19;
			this.saveButton.Text = "Save";
			this.saveButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.saveButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.toolTip1.SetToolTip(this.saveButton, "Save Composite");
			this.saveButton.UseVisualStyleBackColor = false;
			this.saveButton.Visible = false;
			this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.Filter = "Tickers files|*.txt;*.txs;*.txw";
			this.saveFileDialog.InitialDirectory = "C:\\Dorvera\\Ports";
			this.saveFileDialog.Title = "Save Ticker List As...";
			// 
			// CompositeManager
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(936, 668);
			this.Controls.Add(this.saveButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.newButton);
			this.Controls.Add(this.buttonDelete);
			this.Controls.Add(this.editButton);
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
			this.Name = "CompositeManager";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Composite";
			this.Load += new System.EventHandler(this.TickerListManager_Load);
			this.Shown += new System.EventHandler(this.CompositeManager_Shown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TickerListManager_KeyDown);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGridFull)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetTickerList1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableFull)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableNew)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SearchTickerList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableETF)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableMF)).EndInit();
			this.TickerListManager_Fill_Panel.ResumeLayout(false);
			this.TickerListManager_Fill_Panel.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGridNew)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
