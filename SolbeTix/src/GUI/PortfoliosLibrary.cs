/*
 * Runs the portfolio library window, which holds a shared and a user portfolio database on two
 * tabs and passes view, edit, import, delete, upload and export actions to four manager objects
 * built in the constructor. Three fields change together and decide which library an action
 * touches: activePortfolioHierarchyPad, activeDataSet and activeDatabaseType ("S" or "U").
 * InitAsShared and InitAsUser switch them whenever the selected tab changes. Holdings read for
 * reports go through one row cleanup before being written as an XML string: ticker type repair,
 * one-share cash repair, name fill, the ticker exclusion list and the four exclude-by-type
 * settings. After a delete, the data set is reloaded, the snapshot date combo is rebuilt and
 * navigation is initialized again.
 */
using System;
using System.IO;
using System.Data;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.OleDb;
using System.Data.SQLite;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using SolbeTix.Controls;
using SolbeTix.Constants;
using SolbeTix.Management;
using SolbeTix.Wizard;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using SolbeTix.Properties;
using ZBaseWrapper;
using System.Text.RegularExpressions;

namespace SolbeTix.GUI
{
	// Container form for organizing individual accounts data in two libraries
	public class PortfoliosLibrary : Form
	{
		public enum ConcolidationMode { none, simple, advanced };
		/// <summary>
		/// Holds "Unknown" until UploadAccounts sets it to today's date in yyyy-MM-dd form, after
		/// the zip is built and the sending program has been started.
		/// </summary>
		public string dateOfLastUpload = "Unknown";
		/// <summary>
		/// The four managers below are created in the constructor with this form as their owner.
		/// LoadDataBase loads them in declaration order.
		/// </summary>
		public PortfoliosDatabaseManager dataManager = null;
		public AdminDBManagement adminDBManagement = null;
		public CorespondenceListDBManagement corespondenceListDBManagement = null;
		public PortfolioPriceReturnsDBManager portfolioPriceReturnsDBManager = null;

		/// <summary>
		/// True until the first InitHierarchyPads pass. While it is true, InitHierarchyUser and
		/// InitHierarchyShared fill the date combos but skip InitNavigation. Once it turns false,
		/// InitHierarchyPads does nothing.
		/// </summary>
		public bool startTime = true;
		/// <summary>
		/// setSelected and setIsPressed are raised together by SetFlagsToON when a choice is
		/// confirmed (Set, a search hit, a new model account). The Shown handler resets both to
		/// false for each showing.
		/// </summary>
		public bool setSelected = false;
		public bool setIsPressed = false;
		/// <summary>
		/// Raised by FormClosing when the tab differs from the one shown at open and accounts are
		/// checked. Shown lowers it again.
		/// </summary>
		public bool initNavigation = false;
		public bool runAfterImportOrDeleteSnapshot = false;
		public PrinterSettings printerSettings = null;
		/// <summary>
		/// "S" selects the shared library and "U" the user library. It picks the database path in
		/// the clear, reload and save methods, and it is passed to every manager call as the data
		/// type.
		/// </summary>
		public string activeDatabaseType = "S";
		public PortfolioHierarchyPad activePortfolioHierarchyPad = null;
		public DataSet activeDataSet = null;
		public PortfoliosNavigationControl navigationControl = null;
		public BenchmarkConstrainControl benchmarkConstrainControl = null;
		public bool corespondenceListWasUpdated = false;
		/// <summary>
		/// Read by the Shown handler. When one is set, the handler runs NewPortfolio or ImportList
		/// and then closes the form, instead of leaving it open for browsing.
		/// </summary>
		public bool startNewPortfolioOnShowTime = false;
		public bool startImportOnShowTime = false;
		/// <summary>
		/// Snapshot date lists for each library. They are handed to
		/// benchmarkConstrainControl.InitTimePeriod when a tab becomes active. The model list is
		/// passed on each InitInternalStatesAndView call while that control is set.
		/// </summary>
		public SortedList<string, string> userListOfDateOfSnapShot;
		public SortedList<string, string> sheredListOfDateOfSnapShot;
		public SortedList<string, string> modelListOfDateOfSnapShot = null;

		public ConstantsHolder.AccountsPresentation internalAccountsPresentation;
		public bool restartBELRIVEXFromLib = false;

		/// <summary>
		/// Cache of allowed column captions for the attribution view, built on first use by
		/// GetAccountContextAndInformation. An empty collection is cached too, so the file is not
		/// read again while this form lives.
		/// </summary>
		StringCollection colfilds = null;
		/// <summary>
		/// Turned on at the end of Shown, once showTimeTabIndex is recorded. FormClosing compares
		/// tabs only while it is on. Shown turns it off in the new-account and import branches,
		/// which close the form themselves.
		/// </summary>
		private bool compareTabIndexOnShowAndCloseTime;
		private bool correct;

		/// <summary>
		/// These four fields name the account to focus after a file import and are taken from the
		/// last entry of CommonFunctions.importList. They stay empty for external imports, which
		/// makes ImportWithWizard reset navigation with no key.
		/// </summary>
		public string firstImportGrName = string.Empty;
		public string firstImportSubGrName = string.Empty;
		public string firstImportPortfolioCode = string.Empty;
		public string firstImportDateOfSnapShot = string.Empty;
		private int showTimeTabIndex = -1;

		public PortfoliosLibrary()
		{
			InitializeComponent();
			// mainPortLib points at this instance before the managers are created. Methods here,
			// such as EditViewPortfolio and InitInternalStatesAndView, reach adminDBManagement
			// through that static field.
			CommonFunctions.mainPortLib = this;

			dataManager = new PortfoliosDatabaseManager(this);
			adminDBManagement = new AdminDBManagement(this);
			corespondenceListDBManagement = new CorespondenceListDBManagement(this);
			portfolioPriceReturnsDBManager = new PortfolioPriceReturnsDBManager(this);

			setSelected = false;

			// The shared library is the starting selection: tab 0, the shared pad, the shared data
			// set and type "S". InitInternalStatesAndView moves these to the user side when a tab
			// change calls for it.
			tabControlLib.SelectedIndex = 0;
			activePortfolioHierarchyPad = portfolioHierarchyPadShared;
			activeDataSet = dataSetSharedPortfolioLibrary;
			activeDatabaseType = "S";
			portfolioHierarchyPadShared.SetParent(this, false);
			portfolioHierarchyPadUser.SetParent(this, false);
			DataRow _row;
			// The cash table gets one row built from its column defaults, Ticker "MARGIN" and
			// Company "Cash". dataTableCash is then passed, holding that one entry, to the ticker
			// lookups in the holdings cleanup.
			_row = dataTableCash.NewRow();
			dataTableCash.Rows.Add(_row);
			// Image index 1 with the text Clear All puts the select toggle in its clear state.
			// toolStripButtonSelectAll_Click reads ImageIndex to decide which way to toggle.
			toolStrip1.ImageList = imageList1;
			toolStripButtonSelectAll.ImageIndex = 1;
			toolStripButtonSelectAll.Text = " Clear All ";

			// In single mode only one tab remains. The user tab is removed when a shared library
			// path is set, otherwise the shared tab is removed. Index 0 then refers to whichever
			// page is left.
			if (ConstantsHolder.portfolioDatabaseModeIsSingle)
			{// In single DB mode: Portfolio Monitor must see  DB and settings mast be same for all users
				if (SolbeTix.Constants.ConstantsHolder.SharedPortfolioLibrary.Length > 0)
				{ // if exists shared DB
					tabControlLib.TabPages.Remove(this.tabPageUser);
				}
				else
				{// only user DB
					tabControlLib.TabPages.Remove(this.tabPageShared);
				}
			}
		}

		// Fill all members of set
		public void LoadDataBase(FormProgress progressForm)
		{
			// Loads the portfolio data, the admin data, the correspondence list and the price
			// returns in that order. An exception is reported and swallowed, so a failure in an
			// early load skips the later ones and the caller is not told. A given progress form is
			// stepped once before and once after.
			try
			{
				if (progressForm != null)
				{
					progressForm.IncriseProgress();
				}
				// dataManager.Load takes the progress form, so its own steps can advance the same
				// bar between the two increments here.
				dataManager.Load(progressForm, true, true, false);
				adminDBManagement.Load();
				corespondenceListDBManagement.Load();
				portfolioPriceReturnsDBManager.Load(true, true);
				if (progressForm != null)
				{
					progressForm.IncriseProgress();
				}
			}
			catch (Exception ex)
			{
				CommonFunctions.ExceptionReport(false, false, ex, "Load Data base");
			}
		}

		public void EditCorrespondenceList()
		{
			// The dialog is built and its search list is filled under a wait cursor. The finally
			// restores the cursor even if that filling throws.
			TickersCorespondenceListManager tickersListForm = null;
			tickersListForm = new TickersCorespondenceListManager(this);
			try
			{
				this.Cursor = Cursors.WaitCursor;
				tickersListForm.InitSearchByFullPortfolioList();
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
			// AcceptChanges after the fill resets every row to Unchanged, so the dialog starts
			// with no pending edits from the fill itself.
			tickersListForm.FillCorrespondenceTickerList(dataSetCorespondenceList, tickersListForm.dataSetTickerList, true);
			tickersListForm.dataSetTickerList.AcceptChanges();
			tickersListForm.ShowDialog();
		}

		/// <summary>
		/// restartBELRIVEXFromLib is set before the attempt, and the form closes in finally whether or
		/// not the clear succeeded.
		/// </summary>
		private void DeleteAllPortfolios()
		{
			if (MessageBox.Show("Are you sure you want to delete library’?\n\r" +
							 "(This option requires restarting the application)", "Portfolio Monitor",
							  MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				try
				{
					restartBELRIVEXFromLib = true;
					this.Cursor = Cursors.WaitCursor;
					string pathToDatabase = null;
					// Chooses the file to clear: the user library path from settings for "U", or
					// the shared library path for "S". Any other type leaves the path null.
					switch (activeDatabaseType)
					{
						case "U":
							pathToDatabase = Settings.Default.UserPortfolioLibrary;
							break;
						case "S":
							pathToDatabase = ConstantsHolder.SharedPortfolioLibrary;
							break;
					}

					// When the clear succeeds, the active report pad's saved settings for the
					// matching library are cleared and restored. The current process is then
					// killed, which ends the application instead of returning here.
					if (dataManager.DoClearAllPortfolios(pathToDatabase, activeDataSet, activeDatabaseType, true))
					{
						Process proc = Process.GetCurrentProcess();
						switch (activeDatabaseType)
						{
							case "U":
								CommonFunctions.mainWind.GetActiveReportPad().CleaAndSaveSettingsAfterDeletePortfolioLibrary("User");
								CommonFunctions.mainWind.GetActiveReportPad().RestoreSettings(false);
								break;
							case "S":
								CommonFunctions.mainWind.GetActiveReportPad().CleaAndSaveSettingsAfterDeletePortfolioLibrary("Shared");
								CommonFunctions.mainWind.GetActiveReportPad().RestoreSettings(false);
								break;
						}
						proc.Kill();
					}
					// These lines leave the active pad with a single "None" date and rebuild its
					// hierarchy from activeDataSet.
					this.activePortfolioHierarchyPad.comboBoxListOfSnapshotDates.Items.Clear();
					this.activePortfolioHierarchyPad.comboBoxListOfSnapshotDates.Items.Add("None");
					this.activePortfolioHierarchyPad.comboBoxListOfSnapshotDates.SelectedIndex = 0;
					InitHierarchy(this.activePortfolioHierarchyPad, this.activeDatabaseType, this.activeDataSet, null);
				}
				finally
				{
					this.Cursor = Cursors.Default;
					Close();
				}
			}
		}

		/// <summary>
		/// Deletes one manager (group) from the active library after confirmation. "*" is passed as
		/// the snapshot argument in place of a date. The manager reports through
		/// deleteWasDoneAsAllOf_SnapShot whether a whole snapshot went with the group.
		/// </summary>
		public void DeleteGroup(string mainDateOfSnapShot, string currentGroupName)
		{
			try
			{
				bool deleteWasDoneAsAllOf_SnapShot = false;
				if (MessageBox.Show("Are you sure you want to delete manager\n\r " + currentGroupName +
								 "?\n\r\n\rSelecting Yes will delete all client and\n\raccount information for this manager.",
								  "Portfolio Monitor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					try
					{
						this.Cursor = Cursors.WaitCursor;
						if (dataManager.DeleteGroup(activeDatabaseType, "*", currentGroupName, ref deleteWasDoneAsAllOf_SnapShot))
						{
							Conformation form = new Conformation();
							form.labelMessage.Text = "Manager has been deleted.";
							form.ShowDialog();
							ReloadDatabaseAndRefreshDisplayRows();
							// A whole-snapshot delete triggers the full snapshot refresh unless
							// the main date is a manual or model date. In every other case
							// navigation is rebuilt and the pad returns to the groups list, with
							// both current-name filters emptied.
							if (deleteWasDoneAsAllOf_SnapShot && !(CommonFunctions.ThisIsManualModelSnapShotDate(mainDateOfSnapShot)))
							{
								RefreshAfterClearSnapshot();
							}
							else
							{
								this.activePortfolioHierarchyPad.InitNavigation(this.activeDatabaseType, this.activeDataSet, null);
								this.navigationControl.fromChoice = true;
								navigationControl.Init(null, true);
								this.navigationControl.fromChoice = false;
								this.activePortfolioHierarchyPad.listOfPortfolioSubGroups.currentGroupName = string.Empty;
								this.activePortfolioHierarchyPad.listOfPortfolios.currentGroupAndSubGroupNames = string.Empty;
								this.activePortfolioHierarchyPad.panelGroupsPad.BringToFront();
							}
						}
						else
						{
							MessageBox.Show("Operation <DELETE MANAGER> failed.", "Portfolio Monitor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
					}
					finally
					{
						this.Cursor = Cursors.Default;
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception, whether from the manager, the dialogs or the refresh, is reported
				// with the group name and not rethrown.
				CommonFunctions.ExceptionReport(false, false, ex, "Delete Group: " + currentGroupName);
			}
		}

		/// <summary>
		/// Rebuilds the active pad's snapshot combo from a fresh query and redraws the active
		/// report. Nothing happens when no report pad is active. Report settings are saved before
		/// the rebuild and restored after it.
		/// </summary>
		private void RefreshAfterClearSnapshot()
		{
			ReportPadForm active = CommonFunctions.mainWind.GetActiveReportPad();
			if (active != null)
			{
				active.SaveSettings();

				// The query runs into the ListOfSnapShotsDates table, and the rows are read back
				// sorted by DateOfSnapShot, newest first.
				string sqlSelect = "SELECT  DateOfSnapShot , WasUpload FROM ListOfSnapShotsDates ";
				dataManager.GetElements(activeDatabaseType, sqlSelect, activeDataSet.Tables["ListOfSnapShotsDates"]);
				DataRow[] rows = activeDataSet.Tables["ListOfSnapShotsDates"].Select("", " DateOfSnapShot DESC ");
				if (rows.Length != 0)
				{
					activePortfolioHierarchyPad.comboBoxListOfSnapshotDates.BeginUpdate();
					activePortfolioHierarchyPad.comboBoxListOfSnapshotDates.Items.Clear();
					for (int i = 0; i < rows.Length; i++)
					{
						// A date is listed if it is the only row, if it is a regular date, or if
						// no regular date exists at all. With one regular and one model date, only
						// the regular date is listed. With only a manual and a model date, both
						// are listed.
						if (rows.Length <= 1 || !CommonFunctions.ThisIsManualModelSnapShotDate((string)rows[i]["DateOfSnapShot"]) || !HasRegularSnapShotDate(rows))
						{
							// Each listed date passes through
							// ConvertManualModelSnapShotDateFromOldToNew before it is added, so
							// the combo shows the converted text and not the stored value.
							activePortfolioHierarchyPad.comboBoxListOfSnapshotDates.Items.Add(CommonFunctions.ConvertManualModelSnapShotDateFromOldToNew((string)rows[i]["DateOfSnapShot"]));
						}
					}
					activePortfolioHierarchyPad.comboBoxListOfSnapshotDates.EndUpdate();
					int index = 0;

					// Index 0 is the newest listed date, because the rows were sorted in
					// descending order.
					activePortfolioHierarchyPad.comboBoxListOfSnapshotDates.SelectedIndex = index;
				}
				else
				{
					// An empty date table leaves a single "None" entry, so the combo still has
					// something selected.
					activePortfolioHierarchyPad.comboBoxListOfSnapshotDates.Items.Clear();
					activePortfolioHierarchyPad.comboBoxListOfSnapshotDates.Items.Add("None");
					activePortfolioHierarchyPad.comboBoxListOfSnapshotDates.SelectedIndex = 0;
				}
				if (active != null)
				{
					activePortfolioHierarchyPad.CheckSelectedStatus();
					active.portfoliosNavigationControl.Init(null, false);
					// RestoreSettings(true) returns the report description that DisplayReport then
					// redraws for the refreshed date.
					BELRIVEXReportDescription reportDescr = active.RestoreSettings(true);
					active.DisplayReport(reportDescr, false, true, true);
				}
				RefreshActive();
			}
		}

		public void DeleteSubGroup(string dataType, string mainDateOfSnapShot, string currentGroupName, string currentSubGroupName)
		{
			try
			{
				if (MessageBox.Show("Are you sure you want to delete client\n\r" + currentSubGroupName +
								 "?\n\r\n\r     Selecting Yes will delete all\n\raccount information for this client.",
								  "Portfolio Monitor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					// isLastSubGroup, filled by the manager, tells whether the group has no
					// clients left. It decides between returning to the groups list and reopening
					// that group's client list.
					bool isLastSubGroup = false;
					bool deleteWasDoneAsAllOf_SnapShot = false;
					try
					{
						this.Cursor = Cursors.WaitCursor;
						if (dataManager.DeleteSubGroup(activeDatabaseType, "*", currentGroupName, currentSubGroupName, ref isLastSubGroup, ref deleteWasDoneAsAllOf_SnapShot))
						{
							Conformation form = new Conformation();
							form.labelMessage.Text = "Client has been deleted.";
							form.ShowDialog();
							ReloadDatabaseAndRefreshDisplayRows();
							// Unlike DeleteGroup, any whole-snapshot delete here triggers the full
							// refresh, whether or not the main date is a manual or model date.
							if (deleteWasDoneAsAllOf_SnapShot)
							{
								RefreshAfterClearSnapshot();
							}
							else
							{
								this.activePortfolioHierarchyPad.InitNavigation(activeDatabaseType, activeDataSet, null);
								this.navigationControl.fromChoice = true;
								this.navigationControl.Init(null, true);
								this.navigationControl.fromChoice = false;
								if (isLastSubGroup)
								{
									this.activePortfolioHierarchyPad.listOfPortfolioSubGroups.currentGroupName = string.Empty;
									this.activePortfolioHierarchyPad.listOfPortfolios.currentGroupAndSubGroupNames = string.Empty;
									this.activePortfolioHierarchyPad.panelGroupsPad.BringToFront();
								}
								else if (!isLastSubGroup)
								{
									this.activePortfolioHierarchyPad.listOfPortfolioSubGroups.currentGroupName = string.Empty;
									this.activePortfolioHierarchyPad.InitSubGroups(currentGroupName);
									this.activePortfolioHierarchyPad.listOfPortfolioSubGroups.currentGroupName = currentGroupName;
									this.activePortfolioHierarchyPad.listOfPortfolios.currentGroupAndSubGroupNames = string.Empty;
									this.activePortfolioHierarchyPad.panelSubGroupsPad.BringToFront();
								}
							}
						}
						else
						{
							MessageBox.Show("Operation <DELETE CLIENT> failed.", "Portfolio Monitor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
					}
					finally
					{
						this.Cursor = Cursors.Default;
					}
				}
			}
			catch (Exception ex)
			{
				CommonFunctions.ExceptionReport(false, false, ex, "Delete SubGroup: " + currentSubGroupName);
			}
		}

		public void DeletePortfolio(string dataType, string mainDateOfSnapShot,
											   string currentGroupName, string currentSubGroupName,
											   string currentAccountCode, string portfolioName)
		{
			try
			{
				if (MessageBox.Show("Are you sure you want to delete account\n\r" + portfolioName + "?", "Portfolio Monitor",
							   MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					try
					{
						this.Cursor = Cursors.WaitCursor;
						bool isOnlyAccount = false;
						bool isLastSubGroup = false;
						bool deleteWasDoneAsAllOf_SnapShot = false;
						// Unlike the group and client deletes, this call is limited to
						// mainDateOfSnapShot. If isOnlyAccount or isLastSubGroup comes back set,
						// the pad returns to the groups list. Otherwise it reopens the client's
						// accounts.
						if (dataManager.DeleteAccount(activeDatabaseType, mainDateOfSnapShot, currentGroupName, currentSubGroupName,
														  currentAccountCode, ref isOnlyAccount, ref isLastSubGroup, ref deleteWasDoneAsAllOf_SnapShot))
						{
							Conformation form = new Conformation();
							form.labelMessage.Text = "Account has been deleted.";
							form.ShowDialog();
							ReloadDatabaseAndRefreshDisplayRows();
							if (deleteWasDoneAsAllOf_SnapShot)
							{
								RefreshAfterClearSnapshot();
							}
							else
							{
								this.activePortfolioHierarchyPad.InitNavigation(activeDatabaseType, activeDataSet, null);
								this.navigationControl.fromChoice = true;
								this.navigationControl.Init(null, true);
								this.navigationControl.fromChoice = false;
								if (isOnlyAccount || isLastSubGroup)
								{
									this.activePortfolioHierarchyPad.listOfPortfolioSubGroups.currentGroupName = string.Empty;
									this.activePortfolioHierarchyPad.listOfPortfolios.currentGroupAndSubGroupNames = string.Empty;
									this.activePortfolioHierarchyPad.panelGroupsPad.BringToFront();
								}
								else
								{
									this.activePortfolioHierarchyPad.listOfPortfolioSubGroups.currentGroupName = string.Empty;
									this.activePortfolioHierarchyPad.InitSubGroups(currentGroupName);
									this.activePortfolioHierarchyPad.listOfPortfolioSubGroups.currentGroupName = currentGroupName;
									this.activePortfolioHierarchyPad.listOfPortfolios.currentGroupAndSubGroupNames = string.Empty;
									this.activePortfolioHierarchyPad.InitAccounts(currentGroupName, currentSubGroupName);
									// The accounts list key is "group;client", for example
									// "HOUSE;MODELS".
									this.activePortfolioHierarchyPad.listOfPortfolios.currentGroupAndSubGroupNames = currentGroupName + ";" + currentSubGroupName;
									this.activePortfolioHierarchyPad.panelAccountsPad.BringToFront();
								}
							}
						}
						else
						{
							MessageBox.Show("Operation <DELETE ACCOUNT> failed.", "Portfolio Monitor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
					}
					finally
					{
						this.Cursor = Cursors.Default;
					}
				}
			}
			catch (Exception ex)
			{
				CommonFunctions.ExceptionReport(false, false, ex, "Delete Portfolio: " + portfolioName);
			}
		}

		/// <summary>
		/// Reloads the active data set from its library file and rebuilds the display rows with
		/// empty filters, then traces the elapsed time in seconds. For example, 1234 ms is written
		/// as "1.23".
		/// </summary>
		public void ReloadDatabaseAndRefreshDisplayRows()
		{
			DateTime start = DateTime.Now;
			DateTime end = DateTime.Now;
			TimeSpan _time = TimeSpan.Zero;
			string pathToBase = null;
			switch (activeDatabaseType)
			{
				case "U":
					pathToBase = Settings.Default.UserPortfolioLibrary;
					break;
				case "S":
					pathToBase = ConstantsHolder.SharedPortfolioLibrary;
					break;
			}
			dataManager.DoLoad(pathToBase, activeDataSet, activeDatabaseType, false, false, true);
			dataManager.PrepareSetOfDataRows(string.Empty, string.Empty, string.Empty, string.Empty, activeDatabaseType, null);
			end = DateTime.Now;
			_time = end - start;
			CommonFunctions.TraceReport(false, false, false, (_time.TotalMilliseconds / 1000).ToString("0.00"),
								  "Reload Database And Refresh Set Of Display Rows From: " + pathToBase);
		}

		/// <summary>
		/// Collects the checked accounts from the active pad, together with the aggregated group
		/// and client names, and builds one consolidated XML string from them. Returns null when
		/// nothing is checked or no holdings come back.
		/// </summary>
		public string GetCompaundPortfoliosData(string nameOfConsolidatedPortfolio, string dateOfSnapShot)
		{
			string accountContext = null;
			StringCollection selectedAccounts = null;
			string tmpAggregetedGroup = null;
			string tmpAggregetedSubGroup = null;
			selectedAccounts = this.activePortfolioHierarchyPad.CollectSelectedPortfolios(false, out tmpAggregetedGroup, out tmpAggregetedSubGroup);
			accountContext = DoGetCompaundPortfoliosData(tmpAggregetedGroup, tmpAggregetedSubGroup, nameOfConsolidatedPortfolio, dateOfSnapShot, selectedAccounts);
			return accountContext;
		}

		private string DoGetCompaundPortfoliosData(string aggregetedGroup, string aggregetedSubGroup, string nameOfConsolidatedPortfolio, string in_dateOfSnapShot, StringCollection list)
		{
			string accountInfoAndContext = null;
			// An empty list returns null without touching the database.
			if (list.Count > 0)
			{
				CommonFunctions.ClearMemory();
				DataTable Holding = null;
				// With no date given, the pad's main date is used for every account in the list.
				string currentDateOfSnapShot = in_dateOfSnapShot == null ? this.activePortfolioHierarchyPad.mainDateOfSnapShot : in_dateOfSnapShot;

				if (in_dateOfSnapShot == null)
				{
					currentDateOfSnapShot = this.activePortfolioHierarchyPad.mainDateOfSnapShot;
				}
				else
				{
					// With a date given, at most MAX_CONCOLIDATED_OR_UPLOAD_ACCOUNTS entries are
					// remapped. Each "code;date" entry whose date is not Model or Manual (ignoring
					// case) becomes "code;closest date" when the manager finds one. With a limit
					// of 50 and 60 entries, entries 50 to 59 keep their original date.
					int count = list.Count <= Settings.Default.MAX_CONCOLIDATED_OR_UPLOAD_ACCOUNTS ? list.Count : Settings.Default.MAX_CONCOLIDATED_OR_UPLOAD_ACCOUNTS;
					for (int index = 0; index < count; index++)
					{
						string[] tempStr = list[index].Split(';');
						if (String.Compare(tempStr[1], "Model", true) != 0 && String.Compare(tempStr[1], "Manual", true) != 0)
						{
							string closestDateOfSnapShot = dataManager.GetPortfolioMostCloseDate(activeDatabaseType, in_dateOfSnapShot, tempStr[0]);
							if (closestDateOfSnapShot != null)
							{
								list[index] = tempStr[0] + ";" + closestDateOfSnapShot;
							}
						}
					}
				}
				// Holdings are then read for currentDateOfSnapShot, which equals in_dateOfSnapShot
				// when a date was given and the pad's main date otherwise.
				Holding = dataManager.GetContextOfListOfPortfolios(activeDataSet, activeDatabaseType, currentDateOfSnapShot, list, true);
				if (Holding != null && Holding.Rows.Count > 0)
				{
					bool excludeETF_CEF = Settings.Default.ExcludeETF_CEF;
					bool excludeMF = Settings.Default.ExcludeMF;
					bool excludeCashTickers = Settings.Default.ExcludeCashTickers;
					bool excludeCustomTickers = Settings.Default.ExcludeCustomTickers;
					DataRow[] rows = Holding.Select();
					// Rows are walked from last to first over the array returned by Select. Delete
					// only marks or detaches rows, so the array keeps all its entries during the
					// loop.
					for (int rowIndex = rows.Length - 1; rowIndex >= 0; rowIndex--)
					{
						string sectorType = rows[rowIndex]["TickerType"] is System.DBNull ? string.Empty : (string)rows[rowIndex]["TickerType"];
						if (rows[rowIndex].RowState != DataRowState.Deleted && rows[rowIndex].RowState != DataRowState.Detached)
						{
							// Rows typed Custom or empty, or with a CASH ticker, get their
							// TickerType recomputed by TryCorrectOldCustomTicker against the MF,
							// ETF, full and cash tables. When the result is "Cash", the original
							// ticker text is written back.
							if (sectorType == "Custom" || sectorType == string.Empty || String.Compare((string)rows[rowIndex]["Ticker"], "CASH", true) == 0)
							{// try to correct from message (2011.06.15)  or earlier versions
								string ticker = (string)rows[rowIndex]["Ticker"];
								string tickerType = (string)rows[rowIndex]["TickerType"];
								rows[rowIndex]["TickerType"] = PortfoliosDatabaseManager.TryCorrectOldCustomTicker(rows, rowIndex, tickerType,
																   dataTableMF, dataTableETF, dataTableFull, dataTableCash, null);
								sectorType = (string)rows[rowIndex]["TickerType"];
								if ((string)rows[rowIndex]["TickerType"] == "Cash")
								{
									rows[rowIndex]["Ticker"] = ticker;
								}
							}
						}
						// A cash row with exactly one share takes its quantity from the cost
						// columns. Shares 1, CostBasisPerShare 2500 and CostBasisTotal 2500 become
						// Shares 2500, CostBasisPerShare 1 and CostBasisTotal 2500. With
						// CostBasisPerShare 1 and CostBasisTotal 2500, the total supplies the 2500
						// instead.
						if (sectorType == "Cash")
						{
							double unitCost = rows[rowIndex]["CostBasisPerShare"] is System.DBNull ? 0.0 : (double)rows[rowIndex]["CostBasisPerShare"];
							double totalCost = rows[rowIndex]["CostBasisTotal"] is System.DBNull ? 0.0 : (double)rows[rowIndex]["CostBasisTotal"];
							double quantity = rows[rowIndex]["Shares"] is System.DBNull ? 0.0 : (double)rows[rowIndex]["Shares"];
							if (quantity == 1.0)
							{// fix when CASH  = 1 $
								if (unitCost > 1.0 || totalCost > 1.0)
								{
									if (Math.Abs(unitCost) > 1.0)
									{
										quantity = unitCost;
									}
									else
									{ // may be one of them it will be 1.00
										quantity = totalCost;
									}
									rows[rowIndex]["Shares"] = quantity;
									rows[rowIndex]["CostBasisPerShare"] = 1.0;
									rows[rowIndex]["CostBasisTotal"] = quantity;
								}
							}
						}
						// A null or empty security name is filled from GetTickerInformation, which
						// searches the same MF, ETF, full and cash tables.
						if (rows[rowIndex]["SecurityName"] is System.DBNull || ((string)rows[rowIndex]["SecurityName"]).Length == 0)
						{
							DataRow dataRow = null;
							string securityName = string.Empty;
							string tmpKey = (string)rows[rowIndex]["Ticker"];
							string tmpNewKey = (string)rows[rowIndex]["Ticker"];
							CommonFunctions.TypeOfPortfoliosTicker type = CommonFunctions.GetTickerInformation(ref tmpKey, ref dataRow, tmpNewKey,
																										ref securityName, dataTableMF, dataTableETF, dataTableFull, dataTableCash);
							// Name
							rows[rowIndex]["SecurityName"] = securityName;
						}
						// The ticker exclusion list applies only when ExcludeTickerAndRun is on. A
						// matching row is deleted, and the type rules below are skipped for it.
						if (Settings.Default.ExcludeTickerAndRun && CommonFunctions.excludeTickerList.Count > 0)
						{
							string ticker = (string)rows[rowIndex]["Ticker"];
							if (CommonFunctions.excludeTickerList.Contains(ticker))
							{
								rows[rowIndex].Delete();
								continue;
							}
						}
						// At most one type rule deletes a row. MF, ETF, Custom and Cash are tested
						// in that order against the four exclude settings read before the loop,
						// using the type as repaired above.
						if (excludeMF && sectorType == "MF")
						{
							rows[rowIndex].Delete();
						}
						else if (excludeETF_CEF && sectorType == "ETF")
						{
							rows[rowIndex].Delete();
						}
						else if (excludeCustomTickers && sectorType == "Custom")
						{
							rows[rowIndex].Delete();
						}
						else if (excludeCashTickers && sectorType == "Cash")
						{
							rows[rowIndex].Delete();
						}
					}
					// AcceptChanges removes the rows marked deleted, so WriteXml below writes only
					// the rows that were kept.
					Holding.AcceptChanges();
					MemoryStream ms = new MemoryStream();
					Holding.WriteXml(ms);

					ms.Position = 0;
					string holdsContext = null;
					using (StreamReader sr = new StreamReader(ms))
					{
						holdsContext = sr.ReadToEnd();
					}
					/////////////// 1.Blok
					StringBuilder membershipAccountSB = new StringBuilder();
					// The string has three blocks inside CompaundAccountInformation. The first is
					// membership, with the consolidated name as PortfolioCode and the aggregated
					// group and client. The second is portfolio information, with that name as
					// both code and long name and an empty owner. The third is AccountContext with
					// the holding rows. Both date fields carry the pad's main date.
					membershipAccountSB.Append("<CompaundAccountInformation>");
					membershipAccountSB.Append("<MembershipOfPotfolio>");
					membershipAccountSB.AppendFormat("<DateOfSnapShot>{0}</DateOfSnapShot>", this.activePortfolioHierarchyPad.mainDateOfSnapShot);
					membershipAccountSB.AppendFormat("<PortfolioCode>{0}</PortfolioCode>", nameOfConsolidatedPortfolio);
					membershipAccountSB.AppendFormat("<GroupName>{0}</GroupName>", aggregetedGroup);
					membershipAccountSB.AppendFormat("<SubGroupName>{0}</SubGroupName>", aggregetedSubGroup);
					membershipAccountSB.Append("</MembershipOfPotfolio>");
					///////////////   2.Blok
					membershipAccountSB.Append("<PortfoliosInformation>");
					membershipAccountSB.AppendFormat("<DateOfSnapShot>{0}</DateOfSnapShot>", this.activePortfolioHierarchyPad.mainDateOfSnapShot);
					membershipAccountSB.AppendFormat("<PortfolioCode>{0}</PortfolioCode>", nameOfConsolidatedPortfolio);
					membershipAccountSB.AppendFormat("<PortfolioLongName>{0}</PortfolioLongName>", nameOfConsolidatedPortfolio);
					membershipAccountSB.Append("<OwnerName></OwnerName>");
					membershipAccountSB.Append("</PortfoliosInformation>");
					/////////////// 3.Blok
					membershipAccountSB.Append("<AccountContext>");
					// The DocumentElement wrapper around the written rows is stripped when
					// present, so the rows sit directly inside AccountContext.
					membershipAccountSB.Append(holdsContext.Replace("<DocumentElement>", "").Replace("</DocumentElement>", ""));
					membershipAccountSB.Append("</AccountContext>\r");
					membershipAccountSB.Append("</CompaundAccountInformation>");
					accountInfoAndContext = membershipAccountSB.ToString();
				}
			}
			return accountInfoAndContext;
		}

		/// <summary>
		/// Views the checked accounts of the active pad as one aggregated list. A null date means
		/// the pad's main date.
		/// </summary>
		public void ViewConsolidatedPortfolio(string dateOfSnapShot)
		{
			StringCollection list = null;
			string aggregetedGroup = null;
			string aggregetedSubGroup = null;
			list = activePortfolioHierarchyPad.CollectSelectedPortfolios(false, out aggregetedGroup, out aggregetedSubGroup);
			DoViewPortfolio(list, dateOfSnapShot);
		}

		/// <summary>
		/// Builds the dialog title suffix from the selected tab. A regular main date D gives
		/// "Shared as of D" or "User as of D". A null, "None", manual or model date gives the bare
		/// library name. When neither page is selected the suffix is an empty string.
		/// </summary>
		private string GetSubTitle()
		{
			string subTitle = string.Empty;
			if (this.tabControlLib.SelectedTab == this.tabPageShared)
			{
				if (portfolioHierarchyPadShared.mainDateOfSnapShot != null && portfolioHierarchyPadShared.mainDateOfSnapShot != "None" &&
					!CommonFunctions.ThisIsManualModelSnapShotDate(portfolioHierarchyPadShared.mainDateOfSnapShot))
				{
					subTitle = "Shared as of " + portfolioHierarchyPadShared.mainDateOfSnapShot;
				}
				else
				{
					subTitle = "Shared";
				}
			}
			else if (this.tabControlLib.SelectedTab == this.tabPageUser)
			{
				if (portfolioHierarchyPadUser.mainDateOfSnapShot != null && portfolioHierarchyPadUser.mainDateOfSnapShot != "None" &&
					!CommonFunctions.ThisIsManualModelSnapShotDate(portfolioHierarchyPadUser.mainDateOfSnapShot))
				{
					subTitle = "User as of " + portfolioHierarchyPadUser.mainDateOfSnapShot;
				}
				else
				{
					subTitle = "User";
				}
			}
			return subTitle;
		}

		private void DoViewPortfolio(StringCollection list, string dateOfSnapShot)
		{
			string nameOfConsolidatedPortfolio = null;

			// Nothing happens for an empty list. The dialog is shown only when the holdings query
			// returns rows.
			if (list.Count > 0)
			{
				CommonFunctions.ClearMemory();
				DataTable Holding = null;
				TickerListManager tickersListForm = null;
				try
				{
					this.Cursor = Cursors.WaitCursor;
					tickersListForm = new TickerListManager(this);
					tickersListForm.dataType = activeDatabaseType;

					tickersListForm.Text = " View Aggregated Portfolio From Portfolio Library: <<  " + GetSubTitle() + "  >> ";
					tickersListForm.currentDateOfSnapShot = (dateOfSnapShot == null) ? activePortfolioHierarchyPad.mainDateOfSnapShot : dateOfSnapShot;

					tickersListForm.State = TickerListManager.InternalState.viewEditConsolidate;
					tickersListForm.InitSearchByFullPortfolioList();
					Holding = dataManager.GetContextOfListOfPortfolios(activeDataSet, activeDatabaseType, (dateOfSnapShot == null) ?
																	   activePortfolioHierarchyPad.mainDateOfSnapShot : dateOfSnapShot, list, true);
				}
				finally
				{
					this.Cursor = Cursors.Default;
				}
				if (Holding != null && Holding.Rows.Count > 0)
				{
					try
					{
						this.Cursor = Cursors.WaitCursor;
						// The aggregated name comes from the pad's name box after
						// ClearInvalidChars. The list is placed under group "HOUSE", with the
						// shares option selected.
						nameOfConsolidatedPortfolio = CommonFunctions.ClearInvalidChars(activePortfolioHierarchyPad.textBoxNameOfAggPortfolio.Text);
						string headGroupName = "HOUSE";
						tickersListForm.group = headGroupName;
						tickersListForm.rbTickersShares.Checked = true;
						tickersListForm.FillActiveTickerList(nameOfConsolidatedPortfolio, Holding);
						// The holdings table is emptied once its rows are in the dialog's list.
						// After the dialog closes, the correspondence list is saved if it was
						// flagged as changed.
						Holding.Rows.Clear();
						Holding = null;
					}
					finally
					{
						this.Cursor = Cursors.Default;
					}
					tickersListForm.ShowDialog();
					tickersListForm = null;
					CommonFunctions.ClearMemory();
					CheckModifCorrespondenceList();
				}
			}
		}

		// Bild report on the one portfolio
		public string GetAccountContextAndInformation(string dataType, string mainDateOfSnapShot,
													  string currentGroupName, string currentSubGroupName,
													  string currentAccountCode)
		{
			DateTime start = DateTime.Now;
			TimeSpan _time = TimeSpan.Zero;

			string accountInfoAndContext = null;
			// Find a portfolio more closely matches
			string currentDateOfSnapShot = mainDateOfSnapShot;
			// Both library types use activeDataSet, so dataType does not pick the data set here.
			// It is only passed on to the manager calls.
			DataSet activeSet = null; // active set
			switch (dataType)
			{
				case "U":
					activeSet = activeDataSet;
					break;
				case "S":
					activeSet = activeDataSet;
					break;
			}
			// For a regular date, "Current" (in any case) resolves to the account's most recent
			// snapshot, and any other date resolves to its closest snapshot. When the lookup
			// returns null, the given date is kept. Manual and model dates are used as they are.
			if (!CommonFunctions.ThisIsManualModelSnapShotDate(mainDateOfSnapShot))
			{
				if (String.Compare(currentDateOfSnapShot, "Current", true) == 0)
				{
					string mostRecentDate = dataManager.GetPortfolioMostRecentDate(dataType, currentAccountCode);
					if (mostRecentDate != null)
					{
						currentDateOfSnapShot = mostRecentDate;
					}
				}
				else
				{
					string closestDate = dataManager.GetPortfolioMostCloseDate(dataType, mainDateOfSnapShot, currentAccountCode);
					if (closestDate != null)
					{
						currentDateOfSnapShot = closestDate;
					}
				}
			}
			// The holdings then go through the same cleanup as in DoGetCompaundPortfoliosData:
			// type repair, one-share cash repair, name fill, ticker-list exclusion and exclusion
			// by type.
			DataTable dataTable = dataManager.GetPortfolioContext(activeSet, dataType, currentDateOfSnapShot, currentAccountCode);
			// Selling tickers as of excluded data
			bool excludeETF_CEF = Settings.Default.ExcludeETF_CEF;
			bool excludeMF = Settings.Default.ExcludeMF;
			bool excludeCashTickers = Settings.Default.ExcludeCashTickers;
			bool excludeCustomTickers = Settings.Default.ExcludeCustomTickers;
			DataRow[] rows = dataTable.Select();
			for (int rowIndex = rows.Length - 1; rowIndex >= 0; rowIndex--)
			{
				string sectorType = rows[rowIndex]["TickerType"] is System.DBNull ? string.Empty : (string)rows[rowIndex]["TickerType"];
				if (rows[rowIndex].RowState != DataRowState.Deleted && rows[rowIndex].RowState != DataRowState.Detached)
				{
					if (sectorType == "Custom" || sectorType == string.Empty || String.Compare((string)rows[rowIndex]["Ticker"], "CASH", true) == 0)
					{// try to correct from message  or earlier versions
						string ticker = (string)rows[rowIndex]["Ticker"];
						string tickerType = (string)rows[rowIndex]["TickerType"];
						rows[rowIndex]["TickerType"] = PortfoliosDatabaseManager.TryCorrectOldCustomTicker(rows, rowIndex, tickerType,
														  dataTableMF, dataTableETF, dataTableFull, dataTableCash, null);
						sectorType = (string)rows[rowIndex]["TickerType"];
						if ((string)rows[rowIndex]["TickerType"] == "Cash") // restore correct ticker
						{
							rows[rowIndex]["Ticker"] = ticker;
						}
					}
				}
				if (sectorType == "Cash")
				{
					double unitCost = rows[rowIndex]["CostBasisPerShare"] is System.DBNull ? 0.0 : (double)rows[rowIndex]["CostBasisPerShare"];
					double totalCost = rows[rowIndex]["CostBasisTotal"] is System.DBNull ? 0.0 : (double)rows[rowIndex]["CostBasisTotal"];
					double quantity = rows[rowIndex]["Shares"] is System.DBNull ? 0.0 : (double)rows[rowIndex]["Shares"];
					// The outer test looks at either cost column. For example, Shares 1,
					// CostBasisPerShare -300 and CostBasisTotal 5 passes the outer test through
					// the total. The absolute unit cost then passes the inner test, giving
					// quantity -300 in both Shares and CostBasisTotal.
					if (quantity == 1.0)
					{// fix when CASH  = 1 $
						if (unitCost > 1.0 || totalCost > 1.0)
						{
							if (Math.Abs(unitCost) > 1.0)
							{
								quantity = unitCost;
							}
							else
							{ // may be one of them it will be 1.00
								quantity = totalCost;
							}
							rows[rowIndex]["Shares"] = quantity;
							rows[rowIndex]["CostBasisPerShare"] = 1.0;
							rows[rowIndex]["CostBasisTotal"] = quantity;
						}
					}
				}
				if (rows[rowIndex]["SecurityName"] is System.DBNull || ((string)rows[rowIndex]["SecurityName"]).Length == 0)
				{
					DataRow dataRow = null;
					string securityName = string.Empty;
					string tmpKey = (string)rows[rowIndex]["Ticker"];
					string tmpNewKey = (string)rows[rowIndex]["Ticker"];
					CommonFunctions.TypeOfPortfoliosTicker type = CommonFunctions.GetTickerInformation(ref tmpKey, ref dataRow, tmpNewKey,
																							  ref securityName, dataTableMF, dataTableETF, dataTableFull, dataTableCash);
					// Name
					rows[rowIndex]["SecurityName"] = securityName;
				}
				if (Settings.Default.ExcludeTickerAndRun && CommonFunctions.excludeTickerList.Count > 0)
				{
					string ticker = (string)rows[rowIndex]["Ticker"];
					if (CommonFunctions.excludeTickerList.Contains(ticker))
					{
						rows[rowIndex].Delete();
						continue;
					}

				}
				if (excludeMF && sectorType == "MF")
				{
					rows[rowIndex].Delete();
				}
				else if (excludeETF_CEF && sectorType == "ETF")
				{
					rows[rowIndex].Delete();
				}
				else if (excludeCustomTickers && sectorType == "Custom")
				{
					rows[rowIndex].Delete();
				}
				else if (excludeCashTickers && sectorType == "Cash")
				{
					rows[rowIndex].Delete();
				}
			}
			// Rows marked deleted are dropped here, before the optional column filter and the
			// serialization.
			dataTable.AcceptChanges();
			DataRow dataRow1 = dataManager.GetPortfolioInfo(dataType, currentDateOfSnapShot, currentAccountCode);
			DataRow dataRow2 = dataManager.GetPortfolioMemberShip(dataType, currentDateOfSnapShot, currentAccountCode);
			// The XML is built only when both the portfolio information row and the membership row
			// exist for the resolved date. Otherwise the method returns null after tracing.
			if (dataRow1 != null && dataRow2 != null)
			{
				// if restrict view by fileds check up it and reduce columns 
				ConstantsHolder.SelectedAccountsContent accountsContent = ConstantsHolder.selectedAccountsContent;
				// sacAll keeps every column. sacAttribution keeps only the columns whose Caption
				// appears in the cached list, and keeps every column when that list is empty.
				switch (accountsContent)
				{
					case ConstantsHolder.SelectedAccountsContent.sacAll:
						break;
					case ConstantsHolder.SelectedAccountsContent.sacAttribution:
						if (colfilds == null)
						{
							colfilds = new StringCollection();
							// if Command Dir have txt 
							string pathToTxt = ConstantsHolder.commandDir + @"\Items for BELRIVEX RA.txt";
							if (File.Exists(pathToTxt))
							{
								string[] readed = File.ReadAllLines(pathToTxt);
								StringBuilder readedLine = new StringBuilder();
								string[] sep = new string[] { "\t" };
								for (int index = 1; index < readed.Length; index++) // skip fiset line
								{// take first column name
									string[] tokens = readed[index].Split(sep, StringSplitOptions.RemoveEmptyEntries);// need fill column Field ID
									colfilds.Add(tokens[0]);
								}
							}
							if (colfilds.Count > 0)
							{
								colfilds.Add("DateOfSnapShot");
								colfilds.Add("PortfolioCode");
							}
						}
						if (colfilds.Count > 0)
						{
							// Columns are removed from last to first, so RemoveAt never shifts a
							// column that is still to be visited.
							for (int col = dataTable.Columns.Count - 1; col >= 0; col--)
							{
								if (!colfilds.Contains(dataTable.Columns[col].Caption))
								{// Column can named not like Id
									dataTable.Columns.RemoveAt(col);
								}
							}
						}
						break;
				}
				MemoryStream ms1 = new MemoryStream();
				dataTable.WriteXml(ms1);
				ms1.Position = 0;
				string holdsContext = null;
				using (StreamReader sr = new StreamReader(ms1))
				{
					holdsContext = sr.ReadToEnd();
				}
				// The info and membership rows are copied into one-row clones named
				// PortfoliosInformation and MembershipOfPotfolio. WriteXml names each row element
				// after its table, so these names become the elements. The source rows are left
				// unchanged, and PortfolioType is blanked only in the copy.
				DataTable tempTable = dataRow1.Table.Clone();
				tempTable.TableName = "PortfoliosInformation";
				DataRow tempRow = tempTable.NewRow();
				tempRow.ItemArray = (object[])dataRow1.ItemArray.Clone();
				tempRow["PortfolioType"] = string.Empty;
				tempTable.Rows.Add(tempRow);
				MemoryStream ms2 = new MemoryStream();
				tempTable.WriteXml(ms2);
				string portfolioInfo = null;
				ms2.Position = 0;
				using (StreamReader sr = new StreamReader(ms2))
				{
					portfolioInfo = sr.ReadToEnd();
				}
				DataTable tempTable1 = dataRow2.Table.Clone();
				tempTable1.TableName = "MembershipOfPotfolio";
				DataRow tempRow1 = tempTable1.NewRow();
				tempRow1.ItemArray = (object[])dataRow2.ItemArray.Clone();
				tempTable1.Rows.Add(tempRow1);
				MemoryStream ms3 = new MemoryStream();
				tempTable1.WriteXml(ms3);
				string membershipPortfolio = null;
				ms3.Position = 0;
				using (StreamReader sr = new StreamReader(ms3))
				{
					membershipPortfolio = sr.ReadToEnd();
				}
				// Order inside CompaundAccountInformation: membership first, then portfolio
				// information, then AccountContext with the holdings.
				StringBuilder membershipAccountSB = new StringBuilder();
				membershipAccountSB.Append("<CompaundAccountInformation>");
				membershipAccountSB.Append(membershipPortfolio.Replace("<DocumentElement>", "").Replace("</DocumentElement>", ""));
				// In the information block only, an encoded ampersand becomes "and". A name "A&B",
				// written as "A&amp;B", ends up as "AandB".
				membershipAccountSB.Append(portfolioInfo.Replace("<DocumentElement>", "").Replace("</DocumentElement>", "").Replace("&amp;","and"));
				membershipAccountSB.Append("<AccountContext>");
				membershipAccountSB.Append(holdsContext.Replace("<DocumentElement>", "").Replace("</DocumentElement>", ""));
				membershipAccountSB.Append("</AccountContext>\r");
				membershipAccountSB.Append("</CompaundAccountInformation>");
				accountInfoAndContext = membershipAccountSB.ToString();
			}
			_time = DateTime.Now - start;
			CommonFunctions.TraceReport(false, false, false, (_time.TotalMilliseconds / 1000).ToString("0.00"),
								  "Get Account Context And Information ");
			return accountInfoAndContext;
		}

		// View a portfolio within its manager,etc. Called from spread when the press View
		public bool EditViewPortfolio(string dataType, string mainDateOfSnapShot, string currentGroupName, string currentSubGroupName,
									   string currentAccountCode, out bool accountWasChanged)
		{
			// Opens one account in the ticker list dialog and returns true when the dialog asked
			// for either refresh. accountWasChanged reports only the refresh of the original
			// account. Report settings are saved before the dialog opens.
			bool completed = false;
			accountWasChanged = false;
			ReportPadForm active = CommonFunctions.mainWind.GetActiveReportPad();
			if (active != null)
			{
				active.SaveSettings();
			}
			TickerListManager tickersListForm = new TickerListManager(this);
			tickersListForm.dataType = dataType;
			try
			{
				this.Cursor = Cursors.WaitCursor;
				tickersListForm.InitSearchByFullPortfolioList();
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
			tickersListForm.currentDateOfSnapShot = mainDateOfSnapShot; // edit only date form active presentation
			DataSet activeSet = null;
			// User accounts open for editing. Shared accounts open for editing only when the
			// current password has the admin role, and read-only otherwise.
			switch (dataType)
			{
				case "U": // User to edit
					tickersListForm.Text = " View/Edit Account From Portfolio Library: <<  " + GetSubTitle() + "  >> ";
					tickersListForm.dataType = activeDatabaseType;
					tickersListForm.State = TickerListManager.InternalState.editOld;
					activeSet = activeDataSet;
					break;
				case "S": // Shared to edit only by admin
					tickersListForm.Text = " View Account From Portfolio Library: <<  " + GetSubTitle() + "  >> ";
					tickersListForm.dataType = activeDatabaseType;
					if (CommonFunctions.mainPortLib.adminDBManagement.ItIsAdmin(ConstantsHolder.password))
					{
						tickersListForm.State = TickerListManager.InternalState.editOld;
					}
					else
					{
						tickersListForm.State = TickerListManager.InternalState.viewOld;
					}
					activeSet = activeDataSet;
					break;
			}
			// Pending changes in the active data set are accepted before the account is read, so
			// the dialog starts from an unchanged set.
			activeSet.AcceptChanges();
			DataTable resDataTable = dataManager.GetPortfolioContext(activeSet, dataType, mainDateOfSnapShot, currentAccountCode);
			DataRow infoDataRow = dataManager.GetPortfolioInfo(dataType, mainDateOfSnapShot, currentAccountCode);
			DataRow memberRow = dataManager.GetPortfolioMemberShip(dataType, mainDateOfSnapShot, currentAccountCode);

			// Nothing is shown when the info or membership row is missing, and completed stays
			// false.
			if (infoDataRow != null && memberRow != null)
			{
				try
				{
					this.Cursor = Cursors.WaitCursor;
					tickersListForm.group = (string)memberRow["GroupName"];
					tickersListForm.subGroup = (string)memberRow["SubGroupName"];
				}
				finally
				{
					this.Cursor = Cursors.Default;
				}
				tickersListForm.FillActiveTickerList((string)infoDataRow["PortfolioCode"], resDataTable);
				tickersListForm.textBoxDescription.Text = infoDataRow["PortfolioDescription"] is System.DBNull ?
														   "" : (string)infoDataRow["PortfolioDescription"];
				// It is base to Check a new account description
				tickersListForm.portfolioCode = (string)infoDataRow["PortfolioCode"];
				tickersListForm.SelectCurrentGroupSubgroup(currentGroupName, currentSubGroupName);
				tickersListForm.ShowDialog();
				accountWasChanged = tickersListForm.willBeRefreshOridginal;
				// After a change, navigation moves to the account under the group, client and list
				// name the dialog ended with, and the exclude boxes are read again from settings.
				if (tickersListForm.willBeRefreshOridginal || tickersListForm.willBeRefreshAll)
				{
					SetNavigationToNewCreatedAccount(active, tickersListForm.group, tickersListForm.subGroup, tickersListForm.activeTikersListName);
					completed = true;
					CheckModifCorrespondenceList();
					SetExcludeOptions();
				}
				tickersListForm = null;
			}
			return completed;
		}

		/// <summary>
		/// Creates a model account in the user library. The dialog starts with type "U", date
		/// "Model" and source "Manual", under HOUSE / MODELS. Returns true when the dialog asked
		/// for a refresh, after moving navigation to the group, client and name typed in the
		/// dialog.
		/// </summary>
		public bool NewPortfolio()
		{
			bool completed = false;
			ReportPadForm active = CommonFunctions.mainWind.GetActiveReportPad();
			if (active != null)
			{
				active.SaveSettings();
			}
			TickerListManager tickersListForm = null;
			try
			{
				this.Cursor = Cursors.WaitCursor;
				tickersListForm = new TickerListManager(this);
				tickersListForm.dataType = "U";
				tickersListForm.currentDateOfSnapShot = "Model";
				tickersListForm.State = TickerListManager.InternalState.createNew;
				tickersListForm.Text = " New Model Account In Library: <<  " + GetSubTitle() + "  >> ";
				tickersListForm.InitSearchByFullPortfolioList();
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}

			string headGroupName = "HOUSE";
			string subGroup = "MODELS";

			tickersListForm.typeOfSourse = "Manual";
			tickersListForm.group = headGroupName;
			tickersListForm.subGroup = subGroup;
			tickersListForm.rbTickersShares.Checked = true;
			tickersListForm.SelectCurrentGroupSubgroup(headGroupName, subGroup);
			tickersListForm.ShowDialog();
			if (tickersListForm.willBeRefreshOridginal || tickersListForm.willBeRefreshAll)
			{
				SetNavigationToNewCreatedAccount(active, tickersListForm.comboBoxImportToGroup.Text, tickersListForm.comboBoxImportToSubGroup.Text, tickersListForm.textBoxPortfolioName.Text);
				completed = true;
				CheckModifCorrespondenceList();
			}
			tickersListForm = null;
			return completed;
		}

		/// <summary>
		/// Points the last session, the report pad, the hierarchy pad and the navigation control at
		/// the given account, then checks that account alone. The navigation key list entry has the
		/// form "group;client;name;; ".
		/// </summary>
		private void SetNavigationToNewCreatedAccount(ReportPadForm active, string Group, string SubGroup, string PortfolioName)
		{
			// Stored as "group;client;name;Manual", for example "HOUSE;MODELS;Growth;Manual".
			Settings.Default.PortfolioLastSession = Group + ";" + SubGroup + ";" + PortfolioName + ";Manual";
			active = CommonFunctions.mainWind.GetActiveReportPad();
			if (active != null)
			{
				active.RestoreSettings(true);
			}
			activePortfolioHierarchyPad.SinchronizeWithNavigation(Group, SubGroup, PortfolioName, "Manual", true);
			activePortfolioHierarchyPad.InitNavigation(activePortfolioHierarchyPad.dataType, activeDataSet, null);

			active.portfoliosNavigationControl.fromChoice = true;
			StringCollection keyList = new StringCollection();
			keyList.Add(Group + ";" + SubGroup + ";" + PortfolioName + ";; ");
			active.portfoliosNavigationControl.Init(keyList, false);
			active.portfoliosNavigationControl.fromChoice = false;
			activePortfolioHierarchyPad.comboBoxTypeOfSearch.SelectedIndex = 2; // exact match from the begin
			activePortfolioHierarchyPad.textBoxSearch.Text = PortfolioName;
			activePortfolioHierarchyPad.textBoxSearch.Text = "";
			// When the pad has no group entries, the date combo and hierarchy of the active
			// library are rebuilt first.
			if (this.activePortfolioHierarchyPad.groupConsolidationList.Count == 0)
			{
				switch (this.activeDatabaseType)
				{
					case "U":
						this.InitHierarchyUser();
						break;
					case "S":
						this.InitHierarchyShared();
						break;
				}
			}

			// All checks are cleared, and the toggle is set back to its select state, before the
			// new account is checked alone.
			activePortfolioHierarchyPad.SelectAll(false);
			toolStripButtonSelectAll.ImageIndex = 0;
			toolStripButtonSelectAll.Text = "Select All";
			string key = Group + ";" + SubGroup + ";" + PortfolioName;
			// portConsolidationList keys are lower case, so "HOUSE;MODELS;Growth" is looked up as
			// "house;models;growth". The entry is checked and its consolidation code set to
			// "None".
			if (this.activePortfolioHierarchyPad.portConsolidationList.ContainsKey(key.ToLower()))
			{
				this.activePortfolioHierarchyPad.portConsolidationList[key.ToLower()].portfolioCheckedState = true;
				this.activePortfolioHierarchyPad.portConsolidationList[key.ToLower()].portfolioConsolidationCode = "None";
			}

			this.activePortfolioHierarchyPad.panelAccountsPad.BringToFront();
			activePortfolioHierarchyPad.StartSearch(PortfolioHierarchyPad.SearchType.byAccount, PortfolioName, false);
			this.setSelected = true;
		}

		/// <summary>
		/// Returns a row filter that limits groups to those the current password controls, for the
		/// shared library only. For any other type the filter is empty. A null or empty list gives
		/// the 'NOTHING' filter.
		/// </summary>
		public string GetGroupFilterByUserRights(string type)
		{
			string filter = string.Empty;
			StringCollection list = null;
			if (type == "S")
			{
				list = adminDBManagement.GetListOfControledGroupsByUser(ConstantsHolder.password);
				if (list != null && list.Count > 0)
				{
					StringBuilder strBuilder = new StringBuilder();
					strBuilder.Append(" GroupName IN ( ");
					for (int index = 0; index < list.Count; index++)
					{
						// Quotes are doubled and null names become empty. A list of A and B's
						// gives " GroupName IN ( 'A', 'B''s' ) ".
						string groupName = (list[index] ?? string.Empty).Replace("'", "''");
						if (index == list.Count - 1)
						{
							strBuilder.AppendFormat("'{0}'", groupName);
						}
						else
						{
							strBuilder.AppendFormat("'{0}', ", groupName);
						}
					}
					strBuilder.Append(" ) ");
					filter = strBuilder.ToString();
				}
				else
				{
					filter = " GroupName IN ( 'NOTHING' ) ";
				}
			}
			return filter;
		}

		/// <summary>
		/// Fills a combo with the distinct group names from the navigation table, sorted ascending,
		/// and selects HOUSE, adding it at the end when absent. The 'NOTHING' filter is dropped
		/// here, so a shared user with no controlled groups is offered every group.
		/// </summary>
		public void FillGroupsInfoCombo(ComboBox box, ref DataTable groups, ref DataRow[] rowsOfGroups, ref int indexOfGeneral, ref int index)
		{
			box.Items.Clear();
			box.BeginUpdate();
			int _maxDropDownWidth_ = box.DropDownWidth;
			string filter = this.GetGroupFilterByUserRights(activePortfolioHierarchyPad.dataType);
			if (filter.Length > 0 && filter.IndexOf("'NOTHING'") != -1)
			{
				filter = string.Empty;
			}
			groups = activeDataSet.Tables["navigation"];
			rowsOfGroups = groups.Select(filter, "GroupName ASC");
			indexOfGeneral = -1;
			index = -1;
			for (int i = 0; i < rowsOfGroups.Length; ++i)
			{
				if (!box.Items.Contains((string)rowsOfGroups[i]["GroupName"]))
				{
					index = box.Items.Add((string)rowsOfGroups[i]["GroupName"]);
					// The drop-down width grows to 6 pixels per character of a name when that
					// beats the current width. A 50-character name asks for 300 pixels.
					_maxDropDownWidth_ = Math.Max(_maxDropDownWidth_, ((string)rowsOfGroups[i]["GroupName"]).Length * 6);
					if (String.Compare((string)rowsOfGroups[i]["GroupName"], "HOUSE", true) == 0)
					{
						indexOfGeneral = index;
					}
				}
			}
			if (indexOfGeneral == -1)
			{
				indexOfGeneral = box.Items.Add("HOUSE");
			}
			box.DropDownWidth = _maxDropDownWidth_;
			box.EndUpdate();
			// indexOfGeneral cannot be -1 here, because HOUSE was added above when missing, so
			// HOUSE is the selected item.
			box.SelectedIndex = indexOfGeneral == -1 ? 0 : indexOfGeneral;
		}

		/// <summary>
		/// Works like FillGroupsInfoCombo, but lists the distinct client names across the permitted
		/// groups, sorted by SubGroupName, and selects MODELS, adding it when absent.
		/// </summary>
		public void FillSubGroupsInfoCombo(ComboBox box, ref DataTable subGroups, ref DataRow[] rowsOfSubGroups, ref int indexOfGeneral, ref int index)
		{
			box.BeginUpdate();
			box.Items.Clear();
			int _maxDropDownWidth_ = box.DropDownWidth;
			string filter = this.GetGroupFilterByUserRights(activePortfolioHierarchyPad.dataType);
			if (filter.Length > 0 && filter.IndexOf("'NOTHING'") != -1)
			{
				filter = string.Empty;
			}
			subGroups = activeDataSet.Tables["navigation"];
			rowsOfSubGroups = subGroups.Select(filter, "SubGroupName ASC");
			indexOfGeneral = -1;
			index = -1;
			for (int i = 0; i < rowsOfSubGroups.Length; ++i)
			{
				if (!box.Items.Contains((string)rowsOfSubGroups[i]["SubGroupName"]))
				{
					index = box.Items.Add((string)rowsOfSubGroups[i]["SubGroupName"]);
					_maxDropDownWidth_ = Math.Max(_maxDropDownWidth_, ((string)rowsOfSubGroups[i]["SubGroupName"]).Length * 6);
					if (String.Compare((string)rowsOfSubGroups[i]["SubGroupName"], "MODELS", true) == 0)
					{
						indexOfGeneral = index;
					}
				}
			}
			if (indexOfGeneral == -1)
			{
				indexOfGeneral = box.Items.Add("MODELS");
			}
			box.DropDownWidth = _maxDropDownWidth_;
			box.EndUpdate();
			box.SelectedIndex = indexOfGeneral == -1 ? 0 : indexOfGeneral;
		}

		/// <summary>
		/// Lists the clients of one group only, with no rights filter. An apostrophe in the name is
		/// doubled, so A'B gives GroupName='A''B'. MODELS is selected and is added when missing.
		/// </summary>
		public void FillSubGroupsInfoComboByGroup(string groupName, ComboBox box, ref DataTable subGroups, ref DataRow[] rowsOfSubGroups, ref int indexOfGeneral, ref int index)
		{
			box.BeginUpdate();
			box.Items.Clear();
			int _maxDropDownWidth_ = box.DropDownWidth;

			subGroups = activeDataSet.Tables["navigation"];
			rowsOfSubGroups = subGroups.Select(" GroupName='" + (groupName ?? string.Empty).Replace("'", "''") + "' ", "SubGroupName ASC");
			indexOfGeneral = -1;
			index = -1;
			for (int i = 0; i < rowsOfSubGroups.Length; ++i)
			{
				if (!box.Items.Contains((string)rowsOfSubGroups[i]["SubGroupName"]))
				{
					index = box.Items.Add((string)rowsOfSubGroups[i]["SubGroupName"]);
					_maxDropDownWidth_ = Math.Max(_maxDropDownWidth_, ((string)rowsOfSubGroups[i]["SubGroupName"]).Length * 6);
					if (String.Compare((string)rowsOfSubGroups[i]["SubGroupName"], "MODELS", true) == 0)
					{
						indexOfGeneral = index;
					}
				}
			}
			if (indexOfGeneral == -1)
			{
				indexOfGeneral = box.Items.Add("MODELS");
			}
			box.DropDownWidth = _maxDropDownWidth_;
			box.EndUpdate();
			box.SelectedIndex = indexOfGeneral == -1 ? 0 : indexOfGeneral;
		}

		// It was for external Screen
		public void AddPortfolioFromScreen()
		{
			// Passes the main panel's window handle and a fixed position to the external program.
			// The argument reads "RunRw:hWnd=<handle>,Top=400,Left=0,Height=0,Width=0".
			int top = 400; // for test
			int left = 0; // for test
			int height = 0;
			int width = 0;
			IntPtr hand = this.panelMainPad.Handle;
			int handle = hand.ToInt32();
			string param = string.Format("RunRw:hWnd={0},Top={1},Left={2},Height={3},Width={4}", handle, top, left, height, width);
			StartRW(param);
		}

		private void StartRW(string param)
		{
			try
			{
				// A new instance is started with the argument only when no process of that name is
				// running. Otherwise the first running instance's main window is brought to the
				// top, and the argument is not passed.
				Process[] processesByName = Process.GetProcessesByName("RwLansaro5");
				if (processesByName.Length == 0)
				{
					if (processesByName.Length != 0)
					{
						CommonFunctions.KillAllImageOfApplication("RwLansaro5");
					}
					string path = ConstantsHolder.commandDir + @"\RwLansaro5.exe";
					ProcessStartInfo start = new ProcessStartInfo(path);
					Process proc = new Process();
					start.Arguments = param;
					start.Verb = "open";
					proc.StartInfo = start;
					proc.Start();
				}
				else
				{
					// Activate recently open Worksheet
					ZBaseWrapper.PlatformInvokeUSER32.BringWindowToTop(processesByName[0].MainWindowHandle);
				}
			}
			catch (System.ComponentModel.Win32Exception w) // to prevent Run as Administrator
			{
				// The Win32 error message and its native code are shown to the user instead of
				// propagating, for example when the executable cannot be found or started.
				MessageBox.Show(w.Message + " ErrorCode: " + w.NativeErrorCode.ToString() + ".");
			}
		}

		public void ImportList()
		{
			openListsDialog.Title = "Import Portfolio From...";
			// The dialog opens in the shared or the user import folder according to the active
			// pad's type, and allows a single file.
			openListsDialog.InitialDirectory = activePortfolioHierarchyPad.dataType == "S" ? ConstantsHolder.pathToPortfoliosStationImportDirShared :
																					 ConstantsHolder.pathToPortfoliosStationImportDirUser;

			openListsDialog.Filter = "Import files|*.txt;*.txs;*.txw;*.txc;*.csv;*.ATD;|All files|*.*;";
			openListsDialog.Multiselect = false;
			openListsDialog.DefaultExt = "txt";
			openListsDialog.FileName = string.Empty;
			DialogResult result = DialogResult.No;
			// When the form was placed manually, the active report pad owns the dialog. Otherwise
			// the dialog uses the default owner.
			if (this.StartPosition == FormStartPosition.Manual)
			{
				result = openListsDialog.ShowDialog(CommonFunctions.mainWind.GetActiveReportPad());
			}
			else
			{
				result = openListsDialog.ShowDialog();
			}
			if (result == DialogResult.OK)
			{
				// DoEvents lets the area under the closed dialog repaint before the wizard starts.
				Application.DoEvents();

				ImportWithWizard(openListsDialog.FileName, false, null);
			}
		}

		private void ImportWithWizard(string pathTofile, bool external, string definitionPattern)
		{
			// external marks calls from DoImportByExternalCall. Report settings are then not
			// saved, the save after import is skipped, and the focus fields stay empty.
			ReportPadForm active = null; // for external call retrun null
			if (!external)
			{
				active = CommonFunctions.mainWind.GetActiveReportPad();
				if (active != null)
				{
					active.SaveSettings();
				}
			}
			ImportWizardNew importListType = new ImportWizardNew();
			importListType.filePath = pathTofile;
			importListType.definitionPattern = definitionPattern;
			importListType.itIsExternalCall = external; // for external call retrun Dialog is added
			importListType.startInit = true;
			// Library combo index 1 is the user library and index 0 the shared one, matching the
			// active type.
			switch (activeDatabaseType)
			{
				case "U":
					importListType.comboBoxImportToLibrary.SelectedIndex = 1;
					break;
				case "S":
					importListType.comboBoxImportToLibrary.SelectedIndex = 0;
					break;
			}

			// PortfoliosInformation is emptied and its changes accepted before the wizard runs, so
			// the table starts without rows left from earlier work.
			activeDataSet.Tables["PortfoliosInformation"].Rows.Clear();
			activeDataSet.Tables["PortfoliosInformation"].AcceptChanges();
			activeDataSet.AcceptChanges();
			importListType.startInit = false;
			DataTable groups = null;
			DataRow[] rowsOfGroups = null;
			DataTable subGroups = null;
			DataRow[] rowsOfSubGroups = null;
			int indexOfGeneral = 0;
			int index = 0;
			// Both target combos are filled through the helpers, which select HOUSE and MODELS by
			// default.
			this.FillGroupsInfoCombo(importListType.comboBoxImportToGroup, ref groups, ref rowsOfGroups, ref indexOfGeneral, ref index);
			this.FillSubGroupsInfoCombo(importListType.comboBoxImportToGroupL2, ref subGroups, ref rowsOfSubGroups, ref indexOfGeneral, ref index);
			try
			{
				this.Cursor = Cursors.WaitCursor;
				DialogResult res = DialogResult.Cancel;
				// With start parameters present, the wizard loads and runs without showing a
				// dialog, and its DialogResult is read afterwards.
				if (SolbeTix.Constants.ConstantsHolder.paramsToPortfolioMonitor != string.Empty)
				{
					importListType.LoadImportFile();
					importListType.ShowTime();
					res = importListType.DialogResult;
				}
				else
				{
					res = importListType.ShowDialog();
				}
				if (res == DialogResult.OK)
				{
					firstImportGrName = string.Empty;
					firstImportSubGrName = string.Empty;
					firstImportPortfolioCode = string.Empty;
					firstImportDateOfSnapShot = string.Empty;
					// Nothing is imported when the wizard produced no import entries. The last
					// entry in importList supplies the account to focus.
					if (CommonFunctions.importList.Count > 0)
					{// If is Consolidated - search by PortfolioCode , Name - the same
						// create new
						int index1 = CommonFunctions.importList.Count - 1;
						try
						{
							firstImportGrName = external ? string.Empty : CommonFunctions.importList[index1].GroupName.Trim();
							firstImportSubGrName = external ? string.Empty : CommonFunctions.importList[index1].SubGroupName.Trim();
							firstImportPortfolioCode = external ? string.Empty : CommonFunctions.importList[index1].PortfolioCode.Trim();
							firstImportDateOfSnapShot = external ? string.Empty : CommonFunctions.importList[index1].DateOfSnapShot; // New format works if only one portfolio it was added
							this.Cursor = Cursors.WaitCursor;
							FormProgress progressBar = new FormProgress();
							progressBar.mode = FormProgress.Mode.fillFromFile;
							progressBar.parent = this;
							progressBar.typeOfSourse = "File";
							// The progress form performs the import from the file. With start
							// parameters it runs inline through DoWork, otherwise as a modal
							// dialog owned by the main window.
							if (SolbeTix.Constants.ConstantsHolder.paramsToPortfolioMonitor != string.Empty)
							{
								progressBar.DoWork();
							}
							else
							{
								progressBar.ShowDialog(CommonFunctions.mainWind);
							}
							// Only interactive imports save the library and rebuild the snapshot
							// combo here.
							if (!external)
							{
								this.Cursor = Cursors.WaitCursor;
								this.TrySaveAfterImportFile();
							}
							// Statistics
							CommonFunctions.TraceReport(false, false, external, "", "Import With Wizard. File: " + pathTofile +
								((definitionPattern != null && definitionPattern.IndexOf('*') != -1 && definitionPattern.Length > 1) ? ", by pattern:" + definitionPattern : string.Empty));
						}
						finally
						{
							this.Cursor = Cursors.Default;
							// The pads are initialized in finally, so a failed import still
							// reaches this call. InitHierarchyPads acts only on its first call.
							this.InitHierarchyPads(); // It's time to init groups on exists or not
							// With all four focus fields set, the display rows are rebuilt for
							// that date and the account becomes the last session as
							// "group;client;code;date". Navigation then opens on that account and
							// settings are saved. Otherwise navigation is reset with no key.
							if (!external && firstImportGrName != string.Empty && firstImportSubGrName != string.Empty
								&& firstImportPortfolioCode != string.Empty && firstImportDateOfSnapShot != string.Empty)
							{
								dataManager.PrepareSetOfDataRows(string.Empty, string.Empty, string.Empty, firstImportDateOfSnapShot, activeDatabaseType, null);
								Settings.Default.PortfolioLastSession = firstImportGrName + ";" + firstImportSubGrName + ";" + firstImportPortfolioCode + ";" + firstImportDateOfSnapShot;
								StringCollection keyList = new StringCollection();
								keyList.Add(firstImportGrName + ";" + firstImportSubGrName + ";" + firstImportPortfolioCode + ";" + firstImportDateOfSnapShot + ";; ");
								if (this.navigationControl != null)
								{
									this.navigationControl.Init(keyList, false);
								}
								Settings.Default.Save();
							}
							else if (this.navigationControl != null)
							{
								this.navigationControl.Init(null, false);
							}
						}
					}
				}
			}
			finally
			{
				this.Cursor = Cursors.Default;
				CheckModifCorrespondenceList();
			}
		}

		/// <summary>
		/// Saves the active data set to its library file while a wait label is showing. On success
		/// the snapshot combo is rebuilt with the newest date selected. On failure a warning is
		/// shown. The label is hidden in finally either way.
		/// </summary>
		private void TrySaveAfterImportFile()
		{
			string pathToServerDatabase = null;
			switch (activeDatabaseType)
			{
				case "U":
					pathToServerDatabase = Settings.Default.UserPortfolioLibrary;
					break;
				case "S":
					pathToServerDatabase = ConstantsHolder.SharedPortfolioLibrary;
					break;
			}
			try
			{
				this.Cursor = Cursors.WaitCursor;
				this.labelSave.BringToFront();
				this.labelSave.Visible = true;
				// DoEvents paints the label before the save occupies the thread.
				Application.DoEvents();
				if (dataManager.DoSave(pathToServerDatabase, activeDataSet, this.activeDatabaseType))
				{
					this.labelSave.SendToBack();
					TickerListManager.ConfirmSave();
					string selectedDate = (string)this.activePortfolioHierarchyPad.comboBoxListOfSnapshotDates.Items[this.activePortfolioHierarchyPad.comboBoxListOfSnapshotDates.SelectedIndex];
					DataRow[] dataRows = activeDataSet.Tables["ListOfSnapShotsDates"].Select("", " DateOfSnapShot DESC ");
					if (dataRows.Length != 0)
					{
						this.activePortfolioHierarchyPad.comboBoxListOfSnapshotDates.BeginUpdate();
						this.activePortfolioHierarchyPad.comboBoxListOfSnapshotDates.Items.Clear();
						for (int i = 0; i < dataRows.Length; i++)
						{
							if (dataRows.Length <= 1 || !CommonFunctions.ThisIsManualModelSnapShotDate((string)dataRows[i]["DateOfSnapShot"]) || !HasRegularSnapShotDate(dataRows))
							{
								this.activePortfolioHierarchyPad.comboBoxListOfSnapshotDates.Items.Add(CommonFunctions.ConvertManualModelSnapShotDateFromOldToNew((string)dataRows[i]["DateOfSnapShot"]));
							}
						}
						this.activePortfolioHierarchyPad.comboBoxListOfSnapshotDates.EndUpdate();
						int index = -1;
						if (index == -1)
						{
							index = 0;
						}
						this.activePortfolioHierarchyPad.comboBoxListOfSnapshotDates.SelectedIndex = index;
					}
				}
				else
				{
					TickerListManager.WarningSaveFailed();
				}
			}
			finally
			{
				this.labelSave.SendToBack();
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Rebuilds one pad's navigation from the given data set, so the caller chooses which pad
		/// and library it applies to.
		/// </summary>
		public void InitHierarchy(PortfolioHierarchyPad portfolioHierarchyPad, string type, DataSet dataSet, FormProgress progressForm)
		{
			portfolioHierarchyPad.InitNavigation(type, dataSet, progressForm);
		}

		private void PortfoliosLibrary_Shown(object sender, EventArgs e)
		{
			// The Set button reads "Set & Run" for most report groups and "Set" for the
			// diversification and attribution groups. The doubled ampersand is how tool strip text
			// shows a literal &. Custom snapshot reports keep whatever text and image the button
			// already has.
			switch (CommonFunctions.activeReportClassGroup)
			{
				case CommonFunctions.ActiveReportClassGroup.CrossSectionalReports:
					toolStripButtonSet.Image = Resources.NewRunRep;
					toolStripButtonSet.Text = "Set && Run";
					break;
				case CommonFunctions.ActiveReportClassGroup.StyleAnalysisReport:
					toolStripButtonSet.Image = Resources.NewRunRep;
					toolStripButtonSet.Text = "Set && Run";
					break;
				case CommonFunctions.ActiveReportClassGroup.SnapshotReports:
					toolStripButtonSet.Image = Resources.NewRunRep;
					toolStripButtonSet.Text = "Set && Run";
					break;
				case CommonFunctions.ActiveReportClassGroup.DiversificationReports:
					toolStripButtonSet.Image = Resources.Ok___Green;
					toolStripButtonSet.Text = "Set";
					break;
				case CommonFunctions.ActiveReportClassGroup.AttributionReports:
					toolStripButtonSet.Image = Resources.Ok___Green;
					toolStripButtonSet.Text = "Set";
					break;
				case CommonFunctions.ActiveReportClassGroup.CustomSnapshotReports:
					break;
				default:
					toolStripButtonSet.Image = Resources.NewRunRep;
					toolStripButtonSet.Text = "Set && Run";
					break;
			}
			// The state for this showing is reset before the view is initialized. The tab shown
			// now is recorded afterwards, for the comparison in FormClosing.
			this.showTimeTabIndex = -1;
			this.compareTabIndexOnShowAndCloseTime = false;
			this.setIsPressed = false;
			this.initNavigation = false;
			toolStripButtonSelectAll.ImageIndex = 1;
			toolStripButtonSelectAll.Text = " Clear All ";
			this.setSelected = false;
			this.SetExcludeOptions();
			Application.DoEvents();
			this.InitInternalStatesAndView();
			this.showTimeTabIndex = tabControlLib.SelectedIndex;
			this.compareTabIndexOnShowAndCloseTime = true;
			// The library closes after Shown returns: under Mono a form closed inside Shown raises no Shown
			// when it is shown again.
			if (this.startNewPortfolioOnShowTime)
			{
				// When the new account succeeds, the flags are raised as if Set were pressed.
				// Otherwise the pad is synchronized back to the navigation selection. Both paths
				// turn off the tab comparison and close the form.
				if (this.NewPortfolio())
				{
					this.SetFlagsToON();
					this.compareTabIndexOnShowAndCloseTime = false;
					this.BeginInvoke(new MethodInvoker(this.Close));
				}
				else
				{
					this.compareTabIndexOnShowAndCloseTime = false;
					this.activePortfolioHierarchyPad.SinchronizeWithNavigation(this.navigationControl.selectedGrName,
												this.navigationControl.selectedSubGrName, this.navigationControl.selectedPortfolioCode, this.navigationControl.selectedDateOfSnapShot, true);
					this.BeginInvoke(new MethodInvoker(this.Close));
				}
			}
			else if (this.startImportOnShowTime)
			{
				this.compareTabIndexOnShowAndCloseTime = false;
				this.ImportList();
				this.BeginInvoke(new MethodInvoker(this.Close));
			}
			else
			{
				// The pad is synchronized with the navigation selection only when there is no
				// consolidated list or the list has at most one entry.
				StringCollection list = CommonFunctions.GetListOfConcolidated();
				if (list == null || (list != null && list.Count <= 1))
				{
					this.activePortfolioHierarchyPad.SinchronizeWithNavigation(this.navigationControl.selectedGrName,
												this.navigationControl.selectedSubGrName, this.navigationControl.selectedPortfolioCode, this.navigationControl.selectedDateOfSnapShot, true);
				}
				// to prevent empty left tree view . if start with concolidated then skip
			}
		}

		public void DoImportByExternalCall(string[] paramsParts)
		{
			// Entries from index 2 onward are file paths or name patterns. With fewer than three
			// entries nothing happens, and line breaks are stripped from each entry before use.
			if (paramsParts.Length < 3)
			{
				return;
			}
			for (int index = 2; index < paramsParts.Length; index++)
			{
				CommonFunctions.TraceReport(false, false, true, "", "Start import:" + paramsParts[index] + "");
				string pathToFile = paramsParts[index].Replace("\r", "").Replace("\n", "");
				string extension = Path.GetExtension(pathToFile);
				// Entries whose extension contains '*' are skipped. A name containing '*' and
				// longer than one character is expanded in its folder: in\acct*.csv imports each
				// matching file with acct* passed as the pattern, and no match is reported as an
				// error. Any other entry is imported when the file exists and reported otherwise.
				if (extension.IndexOf('*') == -1)
				{ // if no '*' it may be a pattern that not for WatchdogExtension
					string name = Path.GetFileNameWithoutExtension(pathToFile);
					if (name.Length > 1 && name.IndexOf('*') != -1)
					{ // if for external call add directory  and extension common for one param
						string[] files = Directory.GetFiles(Path.GetDirectoryName(pathToFile), name + extension, SearchOption.TopDirectoryOnly);
						if (files.Length == 0)
						{
							CommonFunctions.ExceptionReport(false, true, new Exception
								("No file do not match the pattern: " + paramsParts[index]), "");

						}
						else
						{
							for (int tmpIndex = 0; tmpIndex < files.Length; tmpIndex++)
							{
								this.ImportWithWizard(files[tmpIndex], true, name);
							}
						}
					}
					else if (File.Exists(pathToFile))
					{
						this.ImportWithWizard(pathToFile, true, null);
					}
					else
					{
						CommonFunctions.ExceptionReport(false, true, new Exception("File not found: " + pathToFile), "");
					}
				}
			}
		}

		/// <summary>
		/// Copies the four exclude settings into the check boxes. SaveExcludeOptions does the
		/// reverse and saves the settings at once.
		/// </summary>
		private void SetExcludeOptions()
		{
			bool excludeETF_CEF = Settings.Default.ExcludeETF_CEF;
			bool excludeMF = Settings.Default.ExcludeMF;
			bool excludeCashTickers = Settings.Default.ExcludeCashTickers;
			bool excludeCustomTickers = Settings.Default.ExcludeCustomTickers;
			checkBoxExcludeCustom_PA.Checked = excludeCustomTickers;
			checkBoxExcludeETF_PA.Checked = excludeETF_CEF;
			checkBoxExcludeMF_PA.Checked = excludeMF;
			checkBoxExcludeCash_PA.Checked = excludeCashTickers;
		}

		private void SaveExcludeOptions()
		{
			Settings.Default.ExcludeETF_CEF = checkBoxExcludeETF_PA.Checked;
			Settings.Default.ExcludeMF = checkBoxExcludeMF_PA.Checked;
			Settings.Default.ExcludeCashTickers = checkBoxExcludeCash_PA.Checked;
			Settings.Default.ExcludeCustomTickers = checkBoxExcludeCustom_PA.Checked;
			Settings.Default.Save();
		}

		private void PortfoliosLibrary_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Runs once. While startTime is true, it fills the user and then the shared date combos,
		/// moves to tab 1 when the shared library has no dates and a second tab exists, and clears
		/// startTime.
		/// </summary>
		private void InitHierarchyPads()
		{
			bool isAnyGroupInShared = false;
			if (startTime)
			{
				// Call Init always
				this.InitHierarchyUser();
				isAnyGroupInShared = this.InitHierarchyShared();

				if (!isAnyGroupInShared)
				{
					if (this.tabControlLib.TabPages.Count > 1) this.tabControlLib.SelectedIndex = 1;
					this.InitInternalStatesAndView();
				}
				startTime = false;
			}
		}

		/// <summary>
		/// Does nothing and returns false when no shared area folder is set. Returns true only when
		/// the shared library has at least one snapshot date, after selecting one and marking the
		/// pad as "S".
		/// </summary>
		private bool InitHierarchyShared()
		{
			bool isAnyGroupInShared = false;
			DataRow[] rows = null;
			if (ConstantsHolder.sharedAreaDir.Length > 0)
			{
				rows = this.dataSetSharedPortfolioLibrary.Tables["ListOfSnapShotsDates"].Select("", " DateOfSnapShot DESC ");
				if (rows.Length != 0)
				{
					portfolioHierarchyPadShared.comboBoxListOfSnapshotDates.BeginUpdate();
					portfolioHierarchyPadShared.comboBoxListOfSnapshotDates.Items.Clear();
					for (int i = 0; i < rows.Length; i++)
					{
						// Manual and model dates are hidden when other dates exist. A library
						// whose only dates are manual or model still shows them, so the combo
						// is never left empty.
						if (rows.Length <= 1 || !CommonFunctions.ThisIsManualModelSnapShotDate((string)rows[i]["DateOfSnapShot"]) || !HasRegularSnapShotDate(rows))
						{
							portfolioHierarchyPadShared.comboBoxListOfSnapshotDates.Items.Add(CommonFunctions.ConvertManualModelSnapShotDateFromOldToNew((string)rows[i]["DateOfSnapShot"]));
						}
					}
					portfolioHierarchyPadShared.comboBoxListOfSnapshotDates.EndUpdate();
					// Items.Clear above leaves the combo with no selection, so currentDate stays
					// "None". The index then falls back to 0, the newest listed date, unless a
					// "None" item exists.
					string currentDate = "None";
					if (portfolioHierarchyPadShared.comboBoxListOfSnapshotDates.SelectedIndex != -1)
					{
						currentDate = (string)portfolioHierarchyPadShared.comboBoxListOfSnapshotDates.Items[portfolioHierarchyPadShared.comboBoxListOfSnapshotDates.SelectedIndex];
					}
					int index = portfolioHierarchyPadShared.comboBoxListOfSnapshotDates.Items.IndexOf(currentDate);
					if (index == -1)
					{
						index = 0;
					}
					portfolioHierarchyPadShared.mainDateOfSnapShot = (string)portfolioHierarchyPadShared.comboBoxListOfSnapshotDates.Items[index];
					portfolioHierarchyPadShared.comboBoxListOfSnapshotDates.SelectedIndex = index;
					portfolioHierarchyPadShared.dataType = "S";
					isAnyGroupInShared = true;
				}
				// to prevent empty left tree view .if no access to user portfolio library
				if (!this.startTime)
				{
					portfolioHierarchyPadShared.InitNavigation("S", this.dataSetSharedPortfolioLibrary, null);
				}
			}
			return isAnyGroupInShared;
		}

		/// <summary>
		/// Follows the same steps as InitHierarchyShared for the user data set, with no shared-area
		/// check and no return value.
		/// </summary>
		private void InitHierarchyUser()
		{
			DataRow[] rows = this.dataSetUserPortfolioLibrary.Tables["ListOfSnapShotsDates"].Select("", " DateOfSnapShot DESC ");
			if (rows.Length != 0)
			{
				portfolioHierarchyPadUser.comboBoxListOfSnapshotDates.BeginUpdate();
				portfolioHierarchyPadUser.comboBoxListOfSnapshotDates.Items.Clear();
				for (int i = 0; i < rows.Length; i++)
				{
					if (rows.Length <= 1 || !CommonFunctions.ThisIsManualModelSnapShotDate((string)rows[i]["DateOfSnapShot"]) || !HasRegularSnapShotDate(rows))
					{
						portfolioHierarchyPadUser.comboBoxListOfSnapshotDates.Items.Add(CommonFunctions.ConvertManualModelSnapShotDateFromOldToNew((string)rows[i]["DateOfSnapShot"]));
					}
				}
				portfolioHierarchyPadUser.comboBoxListOfSnapshotDates.EndUpdate();
				string currentDate = "None";
				if (portfolioHierarchyPadUser.comboBoxListOfSnapshotDates.SelectedIndex != -1)
				{
					currentDate = (string)portfolioHierarchyPadUser.comboBoxListOfSnapshotDates.Items[portfolioHierarchyPadUser.comboBoxListOfSnapshotDates.SelectedIndex];
				}
				int index = portfolioHierarchyPadUser.comboBoxListOfSnapshotDates.Items.IndexOf(currentDate);
				if (index == -1)
				{
					index = 0;
				}
				portfolioHierarchyPadUser.mainDateOfSnapShot = (string)portfolioHierarchyPadUser.comboBoxListOfSnapshotDates.Items[index];
				portfolioHierarchyPadUser.comboBoxListOfSnapshotDates.SelectedIndex = index;
				portfolioHierarchyPadUser.dataType = "U";
			}
			// to prevent empty left tree view if not found any snapshot
			if (!this.startTime)
			{
				portfolioHierarchyPadUser.InitNavigation("U", this.dataSetUserPortfolioLibrary, null);
			}
		}

		/// <summary>
		/// True when at least one row holds a date that is neither manual nor model. False for an
		/// empty array.
		/// </summary>
		private static bool HasRegularSnapShotDate(DataRow[] rows)
		{
			foreach (DataRow row in rows)
			{
				if (!CommonFunctions.ThisIsManualModelSnapShotDate((string)row["DateOfSnapShot"]))
					return true;
			}
			return false;
		}

		public void RefreshActive()
		{
			activePortfolioHierarchyPad.InitNavigation(activeDatabaseType, activeDataSet, null);
		}

		/// <summary>
		/// Runs the application-load progress form, inline when start parameters are present and as
		/// a modal dialog otherwise. It then reads the universes XML with its schema when the file
		/// exists, and publishes that file's economic and index tables to the wrapper library's
		/// static fields.
		/// </summary>
		public void LoadDataBases()
		{
			// UserLibrary
			FormProgress formProgress = new FormProgress();
			formProgress.mode = FormProgress.Mode.appLoad;
			formProgress.parent = this;
			formProgress.typeOfSourse = null;
			if (SolbeTix.Constants.ConstantsHolder.paramsToPortfolioMonitor != string.Empty)
			{
				formProgress.DoWork();
			}
			else
			{
				formProgress.ShowDialog(CommonFunctions.mainWind);
			}

			string mainUniversesFileName = null;
			mainUniversesFileName = String.Format(ConstantsHolder.pathToZRS51Universes, ConstantsHolder.userRootDir);
			if (File.Exists(mainUniversesFileName))
			{ // to fill EconomicOvl nda IndexesDescription
				// dataSetMainDB is cleared before ReadXml, so its tables hold only this file's
				// rows.
				dataSetMainDB.Clear();
				dataSetMainDB.ReadXml(mainUniversesFileName, XmlReadMode.ReadSchema);
				ZBaseWrapper.CommonParts.CommonFunctions.economicTable = dataSetMainDB.Tables["EconomicOvl"];
				ZBaseWrapper.CommonParts.CommonFunctions.indexesTable = dataSetMainDB.Tables["IndexesDescription"];
			}

			// Call Init always 
			this.InitHierarchyPads();
			startTime = false;
		}

		private void toolTip_Draw(object sender, DrawToolTipEventArgs e)
		{
			CommonFunctions.DrawToolTip(e);
		}

		public void UploadAccounts(bool all, string weight, bool external)
		{
			// Collects accounts for upload and lets the progress form export them. It zips the
			// files and starts the sending program with the zip recorded in its ini file. Only
			// then is the snapshot marked uploaded as of today and the list of account codes
			// written to the shared area.
			StatisticsManager.SetActionStatistics("Portfolio Monitor Composites", "");
			StringCollection selectedAccounts = activePortfolioHierarchyPad.CollectPortfoliosForUpload();
			try
			{
				string zipFilePath = null;
				this.Cursor = Cursors.WaitCursor;
				FormProgress prepereForUpload = new FormProgress();
				prepereForUpload.mode = FormProgress.Mode.uploadAccounts;
				prepereForUpload.parent = this;
				prepereForUpload.weight = weight;
				prepereForUpload.portfoliosNameList = selectedAccounts;

				if (SolbeTix.Constants.ConstantsHolder.paramsToPortfolioMonitor != string.Empty)
				{
					prepereForUpload.DoWork();
				}
				else
				{
					prepereForUpload.ShowDialog(CommonFunctions.mainWind);
				}
				// No file list, or no zip, ends the method without marking anything uploaded.
				if (prepereForUpload.listOfPortfolioFiles != null)
				{
					zipFilePath = CommonFunctions.PrepareZipFileForUpload(prepereForUpload.listOfPortfolioFiles, weight);
				}
				if (zipFilePath != null)
				{
					// form fale to update info about accounts groups and sub groups with weight
					CommonFunctions.UpdateIniFileUpload(@"FileSend.ini", zipFilePath, external);
					string path = ConstantsHolder.commandDir + @"\FileSend.exe";
					ProcessStartInfo start = new ProcessStartInfo(path);
					Process proc = new Process();
					start.Verb = "open";
					proc.StartInfo = start;
					proc.Start();
					dataManager.UpdateSnapShotDateAfterUpload(activeDataSet, activeDatabaseType, DateTime.Today.ToString("yyyy-MM-dd"));
					dateOfLastUpload = DateTime.Today.ToString("yyyy-MM-dd");
					if (!external)
					{
						// External calls skip the navigation control update.
						navigationControl.ReflectUponUpload();
					}
					// The folder Ports must exist in the shared area
					string fileName = ConstantsHolder.sharedAreaDir + @"Ports\" + "BELRIVEX_Upload_Accounts.txt";
					try
					{
						using (StreamWriter sw = new StreamWriter(fileName))
						{
							// Writes one code per line, taken as the first field of each
							// "code;..." entry. Any error while writing this file is ignored.
							for (int index = 0; index < selectedAccounts.Count; index++)
							{
								string[] tokens = selectedAccounts[index].Split(';');
								sw.WriteLine(tokens[0]);
							}
						}
					}
					catch (Exception)
					{
					}
				}
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Replaces listOfPortfolioFiles with the files the manager exports for the given names and
		/// weight.
		/// </summary>
		public void DoPrepereForUpload(string weight, StringCollection portfoliosNameList, ref StringCollection listOfPortfolioFiles)
		{
			listOfPortfolioFiles = dataManager.ExportPortfoliosForUpload(portfoliosNameList, weight);
		}

		private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
		{
			// The menu opens only for the shared library, with an active row, the composites
			// option on and a main date that was uploaded. The user library always cancels it.
			// Before that check, user libraries and admins get the account description updated.
			if (activePortfolioHierarchyPad.dataType == "U" || CommonFunctions.mainPortLib.adminDBManagement.ItIsAdmin(ConstantsHolder.password))
			{
				activePortfolioHierarchyPad.listOfPortfolios.TryUpdateDescription();
			}
			bool snapShotWasUpload = false;
			if (activePortfolioHierarchyPad.dataType == "S")
			{
				snapShotWasUpload = dataManager.SnapShotWasUpload(activeDataSet, activeDatabaseType, activePortfolioHierarchyPad.mainDateOfSnapShot);
			}
			e.Cancel = activePortfolioHierarchyPad.listOfPortfolios.fpSpread1.Sheets[0].RowCount == 0 ||
					   activePortfolioHierarchyPad.listOfPortfolios.fpSpread1.Sheets[0].ActiveRow == null ||
					   !ConstantsHolder.useZrsAccountsComposites || activePortfolioHierarchyPad.dataType == "U" || !snapShotWasUpload;
		}

		private void checkBoxExcludeMF_PA_Click(object sender, EventArgs e)
		{
			this.SaveExcludeOptions();
		}

		private void checkBoxExcludeETF_PA_Click(object sender, EventArgs e)
		{
			this.SaveExcludeOptions();
		}

		private void checkBoxExcludeCustom_PA_Click(object sender, EventArgs e)
		{
			this.SaveExcludeOptions();
		}

		private void accountAnalysisToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string PortfolioName = null;
			string PortfolioCode = null;
			string DateOfSnapShot = null;
			// The account code is the third field of the row tag split on ';'. The date is left
			// null.
			int rowIndex = activePortfolioHierarchyPad.listOfPortfolios.fpSpread1.Sheets[0].ActiveRow.Index;
			string tag = (string)this.activePortfolioHierarchyPad.listOfPortfolios.fpSpread1.Sheets[0].Models
							.Data.GetTag(rowIndex, activePortfolioHierarchyPad.listOfPortfolios.colAccountName);
			string[] tagArray = tag.Split(';');
			PortfolioName = activePortfolioHierarchyPad.listOfPortfolios.fpSpread1.Sheets[0].Cells[rowIndex, activePortfolioHierarchyPad.listOfPortfolios.colAccountName].Text;
			PortfolioCode = tagArray[2];
			AccountAsLansaroComposite(PortfolioName, PortfolioCode, DateOfSnapShot);
		}

		/// <summary>
		/// Hands one account's tickers to another program through two files in the user Temp
		/// folder. Tickers are sorted ascending and joined with ';', for example "A;B;C". The first
		/// file holds the account name and that line.
		/// </summary>
		public void AccountAsLansaroComposite(string PortfolioName, string PortfolioCode, string DateOfSnapShot)
		{
			StringCollection ts = new StringCollection();
			// A null date makes the entry "code;", since null concatenates as empty. The holdings
			// query itself uses the pad's main date.
			ts.Add(PortfolioCode + ";" + DateOfSnapShot);
			string holdings = string.Empty;
			StringBuilder sb = new StringBuilder();
			DataTable Holding = this.dataManager.GetContextOfListOfPortfolios(this.activeDataSet, this.activeDatabaseType,
																											   this.activePortfolioHierarchyPad.mainDateOfSnapShot, ts, false);
			if (Holding != null && Holding.Rows.Count > 0)
			{
				DataRow[] rows = Holding.Select("", "Ticker ASC ");
				for (int rowIndex = 0; rowIndex < rows.Length; rowIndex++)
				{
					sb.Append((string)rows[rowIndex]["Ticker"]);
					if (rowIndex < rows.Length - 1)
					{
						sb.Append(";");
					}
				}
				holdings = sb.ToString();
			}
			CommonFunctions.mainWind.ShowLANSARO51();

			string fullFileName;
			fullFileName = String.Format(@"{0}\Temp\tempBELRIVEXAccountAsComposite.lansaro5", ConstantsHolder.userRootDir);
			using (StreamWriter sw = new StreamWriter(fullFileName))
			{
				sw.WriteLine(PortfolioName);
				sw.WriteLine(holdings);
			}
			// The second file is written after the first and holds three lines: the current time,
			// the account code and the path of the first file.
			string msg = string.Format("{0}\r\n{1}\r\n{2}", DateTime.Now.ToString(), PortfolioCode, fullFileName); // 3 row txt from sene to lansaro51
			using (StreamWriter sw = new StreamWriter(String.Format(@"{0}\Temp\Semaphore.lansaro5", ConstantsHolder.userRootDir)))
			{ // synchronization between BELRIVEX and  LANSARO51
				sw.Write(msg);
			}
		}

		/// <summary>
		/// For Tools, the CustomVar item is shown only when a file named &lt;user&gt;VAR.dbs exists
		/// under Ports. That folder is in the shared area, or in the user root when no shared area
		/// is set. For Portfolio, the other load item in that menu is always disabled.
		/// </summary>
		private void ultraToolbarsManager_BeforeToolDropdown(object sender, BeforeToolDropdownEventArgs e)
		{
			string dummy = e.Tool.Key;
			ToolBase toolBase = null;
			switch (e.Tool.Key)
			{
				case "Tools":
					{
						string pathToTmpVARFile = ConstantsHolder.sharedAreaDir.Length > 0 ? ConstantsHolder.sharedAreaDir + @"Ports" : ConstantsHolder.userRootDir + @"\Ports";
						string pathToVar = string.Format("{0}/{1}VAR.dbs", pathToTmpVARFile, ConstantsHolder.userName);
						bool existVARFile = File.Exists(pathToVar);
						toolBase = ((PopupMenuTool)e.Tool).Tools["CustomVar"];
						toolBase.SharedProps.Visible = existVARFile;
						break;
					}
				case "Portfolio":
					{
						bool enable = false;
						toolBase = ((PopupMenuTool)e.Tool).Tools["LoadAxysPortfolio"];
						toolBase.SharedProps.Enabled = enable;
						break;
					}
				default:
					break;
			}
		}

		private void checkBoxExcludeCash_PA_Click(object sender, EventArgs e)
		{
			this.SaveExcludeOptions();
		}

		private void checkBoxExcludeCash_LANSARO_Click(object sender, EventArgs e)
		{
			this.SaveExcludeOptions();
		}

		private void importFromFile_Click(object sender, EventArgs e)
		{
			ImportList();
		}

		private void importFromScreening_Click(object sender, EventArgs e)
		{
			this.AddPortfolioFromScreen();
		}

		private void toolStripButtonNewPortfolio_Click(object sender, EventArgs e)
		{
			// Like the other toolbar handlers below, this one refuses to act when either library
			// is locked, showing a warning and returning.
			if (CommonFunctions.mainWind.CheckIfSharedDatabaseIsLocked() || CommonFunctions.mainWind.CheckIfUserDatabaseIsLocked())
			{
				FormWarning msgform = new FormWarning();
				msgform.ShowDialog();
				return;
			}
			NewPortfolio();
		}

		private void toolStripButtonSet_Click(object sender, EventArgs e)
		{
			if (CommonFunctions.mainWind.CheckIfSharedDatabaseIsLocked() || CommonFunctions.mainWind.CheckIfUserDatabaseIsLocked())
			{
				FormWarning msgform = new FormWarning();
				msgform.ShowDialog();
				return;
			}
			// Leaves the spread first, raises both selection flags and closes the form.
			this.activePortfolioHierarchyPad.listOfPortfolios.UserLeaveSpread();
			this.SetFlagsToON();
			this.Close();
		}

		public void SetFlagsToON()
		{
			this.setSelected = true;
			this.setIsPressed = true;
		}

		private void toolStripButtonSave_Click(object sender, EventArgs e)
		{
			if (CommonFunctions.mainWind.CheckIfSharedDatabaseIsLocked() || CommonFunctions.mainWind.CheckIfUserDatabaseIsLocked())
			{
				FormWarning msgform = new FormWarning();
				msgform.ShowDialog();
				return;
			}
			this.Cursor = Cursors.WaitCursor;
			string type = null;
			switch (activeDatabaseType)
			{
				case "U":
					type = "user";
					break;
				case "S":
					type = "shared";
					break;
			}
			// The manager saves by library name: "user" for "U" and "shared" for "S".
			this.dataManager.Save(type);
			CheckModifCorrespondenceList();
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Saves the correspondence list only when corespondenceListWasUpdated is set. Several
		/// dialogs and the import path end by calling this.
		/// </summary>
		private void CheckModifCorrespondenceList()
		{
			if (this.corespondenceListWasUpdated)
			{
				this.corespondenceListDBManagement.Save();
			}
		}

		private void toolStripMenuItemCorespondenseList_Click(object sender, EventArgs e)
		{
			EditCorrespondenceList();
		}

		private void toolStripButtonClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Closing by the user is cancelled and the form only hidden, so the same instance and its
		/// data sets are reused. Any other close (application exit, Windows shutdown) goes ahead.
		/// </summary>
		private void PortfoliosLibrary_FormClosing(object sender, FormClosingEventArgs e)
		{
			string[] selected = this.activePortfolioHierarchyPad.CheckSlectedPortfolios();
			// If the tab changed since Shown and nothing is checked, the tab shown at open is
			// restored. If it changed while accounts are checked, initNavigation is raised. Both
			// rules apply only while the comparison is enabled.
			if (compareTabIndexOnShowAndCloseTime && this.showTimeTabIndex != this.tabControlLib.SelectedIndex
				&& selected.Length == 0)
			{
				this.tabControlLib.SelectedIndex = this.showTimeTabIndex;
				this.activePortfolioHierarchyPad.CheckSelectedStatus();
			}
			else if (compareTabIndexOnShowAndCloseTime && this.showTimeTabIndex != this.tabControlLib.SelectedIndex
				&& selected.Length != 0)
			{
				this.initNavigation = true;
			}
			// A modal library closes as a dialog does (hidden, not disposed), which enables its owner again.
			if (this.Modal || e.CloseReason != CloseReason.UserClosing)
				return;
			e.Cancel = true;
			this.Visible = false;
		}

		private void importPortfolio_DropDownOpening(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Each tab change makes the newly selected library active, through
		/// InitInternalStatesAndView.
		/// </summary>
		private void tabControlLib_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.InitInternalStatesAndView();
		}

		/// <summary>
		/// Makes the selected tab's pad, data set and type active, then sets upload visibility and
		/// rebuilds navigation when the active group list is empty. In single mode the constructor
		/// removed one tab, so index 0 may be the user page. The shared-path check picks the
		/// matching pad.
		/// </summary>
		public void InitInternalStatesAndView()
		{
			if (benchmarkConstrainControl != null)
			{
				benchmarkConstrainControl.InitTimePeriod(modelListOfDateOfSnapShot, true);
			}
			bool userHasAdminisratorRole = CommonFunctions.mainPortLib.adminDBManagement.ItIsAdmin(ConstantsHolder.password);
			switch (this.tabControlLib.SelectedIndex)
			{
				case 0: //portfolioHierarchyPadShared
					if (ConstantsHolder.portfolioDatabaseModeIsSingle)
					{
						if (SolbeTix.Constants.ConstantsHolder.SharedPortfolioLibrary.Length > 0)
						{
							this.InitAsShared(userHasAdminisratorRole);
						}
						else
						{
							this.InitAsUser();
						}
					}
					else
					{
						if (SolbeTix.Constants.ConstantsHolder.SharedPortfolioLibrary.Length > 0)
						{
							this.InitAsShared(userHasAdminisratorRole);
						}
						else
						{
							this.InitAsUser();
						}
					}
					break;
				case 1:// portfolioHierarchyPadUser
					this.InitAsUser();
					break;
			}
			// The upload box is always hidden on the user pad and shows on the shared pad only for
			// admins.
			portfolioHierarchyPadUser.groupBoxUpload.Visible = false;
			portfolioHierarchyPadShared.groupBoxUpload.Visible = userHasAdminisratorRole;
			if (this.activePortfolioHierarchyPad.listOfPortfolioGroups.fpSpread1_Sheet1.RowCount == 0)
			{
				this.activePortfolioHierarchyPad.InitNavigation(activeDatabaseType, activeDataSet, null);
			}
		}

		/// <summary>
		/// Only the active pad's account list carries the context menu. In user mode the delete,
		/// new, save and import buttons are enabled. comboBoxType is set to 1 only while the form
		/// is hidden.
		/// </summary>
		private void InitAsUser()
		{
			this.activePortfolioHierarchyPad = portfolioHierarchyPadUser;
			this.activePortfolioHierarchyPad.listOfPortfolios.ContextMenuStrip = this.contextMenuStrip1;
			this.portfolioHierarchyPadShared.listOfPortfolios.ContextMenuStrip = null;
			this.activeDataSet = dataSetUserPortfolioLibrary;
			this.activeDatabaseType = "U";
			this.toolStripButtonDeleteAll.Enabled = true;
			this.toolStripButtonNewPortfolio.Enabled = true;
			this.toolStripButtonSave.Enabled = true;
			this.toolStripButtonImportPortfolio.Enabled = true;
			if (this.navigationControl != null)// 2011.10.12
			{
				if (!this.Visible)
				{ // not while Load or New 
					this.navigationControl.comboBoxType.SelectedIndex = 1;
				}
			}
			if (this.benchmarkConstrainControl != null && this.userListOfDateOfSnapShot != null && this.userListOfDateOfSnapShot.Count > 0)
			{
				this.benchmarkConstrainControl.InitTimePeriod(userListOfDateOfSnapShot, false);
			}
		}

		/// <summary>
		/// Shared mode enables those four buttons only for admins, and sets comboBoxType to 0 only
		/// while the form is hidden.
		/// </summary>
		private void InitAsShared(bool userHasAdminisratorRole)
		{
			this.activePortfolioHierarchyPad = portfolioHierarchyPadShared;
			this.activePortfolioHierarchyPad.listOfPortfolios.ContextMenuStrip = this.contextMenuStrip1;
			this.portfolioHierarchyPadUser.listOfPortfolios.ContextMenuStrip = null;
			this.activeDataSet = dataSetSharedPortfolioLibrary;
			this.activeDatabaseType = "S";
			this.toolStripButtonDeleteAll.Enabled = userHasAdminisratorRole;
			this.toolStripButtonNewPortfolio.Enabled = userHasAdminisratorRole;
			this.toolStripButtonSave.Enabled = userHasAdminisratorRole;
			this.toolStripButtonImportPortfolio.Enabled = userHasAdminisratorRole;
			if (this.navigationControl != null)// 2011.10.12
			{
				if (!this.Visible)
				{ // not while Load or New 
					this.navigationControl.comboBoxType.SelectedIndex = 0;
				}
			}
			if (this.benchmarkConstrainControl != null && this.sheredListOfDateOfSnapShot != null && this.sheredListOfDateOfSnapShot.Count > 0)
			{
				this.benchmarkConstrainControl.InitTimePeriod(sheredListOfDateOfSnapShot, false);
			}
		}

		/// <summary>
		/// Enables or disables Set and records the choice in setSelected. While the form is hidden,
		/// enabling also selects the portfolio in navigation, and disabling resets its group combo
		/// to the first entry.
		/// </summary>
		public void ActiveSet(bool enable)
		{
			setSelected = enable;
			this.toolStripButtonSet.Enabled = enable;
			if (this.navigationControl != null && !this.Visible) // '!this.Visible' not while Load or New
			{
				if (enable)
				{
					this.navigationControl.SetSelectedPortfolio(null, false);
				}
				else
				{
					this.navigationControl.comboBoxGroupList.SelectedIndex = 0; //2011.07.13 PORTFOLIO
				}
			}
		}

		private void usersRightsRolesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			BELRIVEXLocationUserAdmin parSet = new BELRIVEXLocationUserAdmin();
			parSet.ShowDialog();
		}

		/// <summary>
		/// A locked library disables every item of this menu after the warning. Otherwise all items
		/// are enabled, and the rights item also needs a shared area folder.
		/// </summary>
		private void portfolioManagement_DropDownOpening(object sender, EventArgs e)
		{
			if (CommonFunctions.mainWind.CheckIfSharedDatabaseIsLocked() || CommonFunctions.mainWind.CheckIfUserDatabaseIsLocked())
			{
				FormWarning msgform = new FormWarning();
				msgform.ShowDialog();
				foreach (ToolStripItem item in this.portfolioManagement.DropDownItems)
				{
					item.Enabled = false;
				}
				return;
			}
			foreach (ToolStripItem item in this.portfolioManagement.DropDownItems)
			{
				item.Enabled = true;
			}

			this.usersRightsRolesToolStripMenuItem.Enabled = ConstantsHolder.sharedAreaDir.Length > 0;
		}

		private void panelTopFiller_Resize(object sender, EventArgs e)
		{
			// Centers the save label horizontally. A 955-pixel panel and a 381-pixel label give
			// Left = 287.
			int labelLeft = (this.panelTopFiller.Width - this.labelSave.Width) / 2;
			this.labelSave.Left = labelLeft;
		}

		private void toolStripButtonSelectAll_Click(object sender, EventArgs e)
		{
			if (CommonFunctions.mainWind.CheckIfSharedDatabaseIsLocked() || CommonFunctions.mainWind.CheckIfUserDatabaseIsLocked())
			{
				FormWarning msgform = new FormWarning();
				msgform.ShowDialog();
				return;
			}
			// ImageIndex 0 means the button offers Select All: it checks everything and switches
			// to Clear All. Index 1 clears everything through ClearAllSelectedBoxs.
			if (this.toolStripButtonSelectAll.ImageIndex == 0)
			{
				this.activePortfolioHierarchyPad.SelectAll(true);
				this.toolStripButtonSelectAll.ImageIndex = 1;
				this.toolStripButtonSelectAll.Text = " Clear All ";
			}
			else
			{
				ClearAllSelectedBoxs();
			}
		}

		/// <summary>
		/// Unchecks everything in the active pad and sets the toggle back to its select state,
		/// image 0.
		/// </summary>
		public void ClearAllSelectedBoxs()
		{
			activePortfolioHierarchyPad.SelectAll(false);
			this.toolStripButtonSelectAll.ImageIndex = 0;
			this.toolStripButtonSelectAll.Text = "Check All";
		}

		private void toolStripButtonClearAll_Click(object sender, EventArgs e)
		{
			this.activePortfolioHierarchyPad.SelectAll(false);
		}

		private void reportsSettingsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CommonFunctions.mainWind.ShowReportAppearance();
		}

		private void toolStripMenuItemPrice_Click(object sender, EventArgs e)
		{
			CommonFunctions.mainWind.ShowPortfolioPriceReturns();
		}

		private void deleteLibraryDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.DeleteAllPortfolios();
		}

		private void deleteCheckedToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The pad in front is found by z-order. BringToFront moves a control to index 0 of its
			// parent's Controls, so the lowest index is the visible list. With the accounts list
			// in front, checked accounts with their dates are deleted. Otherwise checked clients
			// are deleted when the client list is above the group list, and checked managers if
			// not.
			bool deleteWasDoneAsAllOf_SnapShot = false;
			bool isOnlyAccount = false;
			bool isLastSubGroup = false;
			StringCollection keyList = new StringCollection();
			int index1 = this.activePortfolioHierarchyPad.panelMainPad.Controls.IndexOf(this.activePortfolioHierarchyPad.panelAccountsPad);
			int index2 = this.activePortfolioHierarchyPad.panelMainPad.Controls.IndexOf(this.activePortfolioHierarchyPad.panelSubGroupsPad);
			int index3 = this.activePortfolioHierarchyPad.panelMainPad.Controls.IndexOf(this.activePortfolioHierarchyPad.panelGroupsPad);
			if (index1 < index2 && index1 < index3)
			{
				keyList = this.activePortfolioHierarchyPad.CollectKeysAndDateOfSnapShotOfSelectedPortfolios();
			}
			// An empty account key list, including when the accounts pad is not in front, falls
			// through to the client and manager cases.
			if (keyList.Count > 0)
			{
				if (MessageBox.Show("Are you sure you want to delete checked accounts?",
								"Portfolio Monitor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					try
					{
						this.Cursor = Cursors.WaitCursor;
						if (dataManager.DeleteListOfSelectedPortfolios(activeDatabaseType, this.activePortfolioHierarchyPad.mainDateOfSnapShot,
																		keyList, ref isOnlyAccount, ref isLastSubGroup, ref deleteWasDoneAsAllOf_SnapShot))
						{
							Conformation form = new Conformation();
							form.labelMessage.Text = "Accounts have been deleted.";
							form.ShowDialog();
							ReloadDatabaseAndRefreshDisplayRows();
							RefreshAfterClearSnapshot();
						}
						else
						{
							MessageBox.Show("Operation <DELETE CHECKED ACCOUNTS> failed.", "Portfolio Monitor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
					}
					finally
					{
						this.Cursor = Cursors.Default;
					}
				}
			}
			else
			{
				if (index2 < index3)
				{
					keyList = this.activePortfolioHierarchyPad.CollectKeysOfSelectedSubGroup();
				}
				if (keyList.Count > 0)
				{
					string tmpCurrentGroupName = this.activePortfolioHierarchyPad.listOfPortfolioSubGroups.currentGroupName;
					if (MessageBox.Show("Are you sure you want to delete checked client(s)\n\rfor manager " +
										 tmpCurrentGroupName + "?" +
									 "Selecting Yes will delete all client(s) and\n\r" +
									 "account information for this manager as of: " +
									 this.activePortfolioHierarchyPad.mainDateOfSnapShot + ".",
								 "Portfolio Monitor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						try
						{
							this.Cursor = Cursors.WaitCursor;
							// The last argument is false here and true in the history handler,
							// which otherwise makes the same calls on the same keys.
							if (dataManager.DeleteListOfSubGroup(activeDatabaseType, this.activePortfolioHierarchyPad.mainDateOfSnapShot,
																			 ref isLastSubGroup, ref deleteWasDoneAsAllOf_SnapShot, keyList, false))
							{
								Conformation form = new Conformation();
								form.labelMessage.Text = "Client(s) and  account information have been deleted.";
								form.ShowDialog();
								ReloadDatabaseAndRefreshDisplayRows();
								RefreshAfterClearSnapshot();
							}
							else
							{
								MessageBox.Show("Operation <DELETE CHECKED CLIENT(S)> failed.", "Portfolio Monitor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							}
						}
						finally
						{
							this.Cursor = Cursors.Default;
						}
					}
				}
				else
				{
					keyList = this.activePortfolioHierarchyPad.CollectKeysOfSelectedGroup();
					if (keyList.Count > 0)
					{
						if (MessageBox.Show("Are you sure you want to delete checked manager(s)?\n\r" +
									"Selecting Yes will delete all client(s) and\n\r" +
									 "account information as of: " +
									 this.activePortfolioHierarchyPad.mainDateOfSnapShot + ".",
										"Portfolio Monitor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
						{
							try
							{
								this.Cursor = Cursors.WaitCursor;
								if (dataManager.DeleteListOfGroup(activeDatabaseType, this.activePortfolioHierarchyPad.mainDateOfSnapShot,
																	 ref deleteWasDoneAsAllOf_SnapShot, keyList, false))
								{
									Conformation form = new Conformation();
									form.labelMessage.Text = "Client(s) and  account information of manager(s) have been deleted.";
									form.ShowDialog();
									ReloadDatabaseAndRefreshDisplayRows();
									RefreshAfterClearSnapshot();
								}
								else
								{
									MessageBox.Show("Operation <DELETE CHECKED MANAGER(S)> failed.", "Portfolio Monitor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
								}
							}
							finally
							{
								this.Cursor = Cursors.Default;
							}
						}
					}
				}
			}
		}

		private void deleteCurrentDateToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Deletes the snapshot of the main date. After a successful delete, exceptions from
			// the confirmation and the refresh are swallowed. Exceptions from the delete call
			// itself are reported.
			try
			{
				if (MessageBox.Show("Are you sure you want to delete snapshot as of:\n\r" +
									"\t" + this.activePortfolioHierarchyPad.mainDateOfSnapShot + "?",
									  "Portfolio Monitor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					try
					{
						if (dataManager.DeleteSnapShot(activeDatabaseType, this.activePortfolioHierarchyPad.mainDateOfSnapShot))
						{
							try
							{
								Conformation form = new Conformation();
								form.labelMessage.Text = "Snapshot has been deleted.";
								form.ShowDialog();
								ReloadDatabaseAndRefreshDisplayRows();
								RefreshAfterClearSnapshot();
							}
							catch (Exception)
							{
							}
						}
						else
						{
							MessageBox.Show("Operation <DELETE SNAPSHOT> failed.", "Portfolio Monitor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}

					}
					finally
					{
						this.Cursor = Cursors.Default;
					}
				}
			}
			catch (Exception ex)
			{
				CommonFunctions.ExceptionReport(false, false, ex, "Delete Snapshot: " + this.activePortfolioHierarchyPad.mainDateOfSnapShot);
			}
		}

		/// <summary>
		/// Delete Checked and Delete History Checked are enabled when any account, client or
		/// manager is checked in the active pad.
		/// </summary>
		private void toolStripButtonDeleteAll_DropDownOpening(object sender, EventArgs e)
		{
			if (CommonFunctions.mainWind.CheckIfSharedDatabaseIsLocked() || CommonFunctions.mainWind.CheckIfUserDatabaseIsLocked())
			{
				FormWarning msgform = new FormWarning();
				msgform.ShowDialog();
				foreach (ToolStripItem item in this.toolStripButtonDeleteAll.DropDownItems)
				{
					item.Enabled = false;
				}
				return;
			}
			foreach (ToolStripItem item in this.toolStripButtonDeleteAll.DropDownItems)
			{
				item.Enabled = true;
			}
			StringCollection keyList = null;
			keyList = this.activePortfolioHierarchyPad.CollectKeysOfSelectedPortfolios();
			StringCollection keyListSubGrp = this.activePortfolioHierarchyPad.CollectKeysOfSelectedSubGroup();
			StringCollection keyListGrp = this.activePortfolioHierarchyPad.CollectKeysOfSelectedGroup();
			this.deleteCheckedToolStripMenuItem.Enabled = keyList.Count > 0
												|| keyListSubGrp.Count > 0 || keyListGrp.Count > 0;
			this.deleteHistoryCheckedToolStripMenuItem1.Enabled = keyList.Count > 0
												|| keyListSubGrp.Count > 0 || keyListGrp.Count > 0;
		}

		private void toolStripButtonImportPortfolio_Click(object sender, EventArgs e)
		{
			if (CommonFunctions.mainWind.CheckIfSharedDatabaseIsLocked() || CommonFunctions.mainWind.CheckIfUserDatabaseIsLocked())
			{
				FormWarning msgform = new FormWarning();
				msgform.ShowDialog();
				return;
			}
			ImportList();
		}

		private void portfolioHierarchyPadShared_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Writes distinct membership rows (date, manager, client, account) from the user library,
		/// the shared library or both, to two XML files in the user Temp folder. Rows are ordered
		/// newest date first, then by manager, client and account ascending.
		/// </summary>
		public void ExportPortfoliosInfo()
		{
			try
			{
				// Old files are deleted first, with any error ignored. The writers below open in
				// append mode, so this deletion is what starts each export from an empty file.
				if (File.Exists(ConstantsHolder.userRootDir + "\\Temp\\userAccountsInfo.xml"))
				{
					File.Delete(ConstantsHolder.userRootDir + "\\Temp\\userAccountsInfo.xml");
				}
				if (File.Exists(ConstantsHolder.userRootDir + "\\Temp\\sharedAccountsInfo.xml"))
				{
					File.Delete(ConstantsHolder.userRootDir + "\\Temp\\sharedAccountsInfo.xml");
				}
			}
			catch
			{
			}
			DateTime start = DateTime.Now;
			DataRow[] rows = null;
			string selStr = "SELECT DISTINCT DateOfSnapShot,  GroupName  AS PortfolioManager, SubGroupName AS ClientName, PortfolioCode AS Account FROM MembershipOfPotfolio";
			DataTable dataTableResult = null;
			bool readUser = false;
			bool readShared = false;
			// Single mode reads one library: the user one when no shared area folder is set,
			// otherwise the shared one. Multi mode reads both.
			if (ConstantsHolder.portfolioDatabaseModeIsSingle)
			{// one server shared DB
				if (ConstantsHolder.sharedAreaDir.Length == 0)
				{
					readUser = true;
				}
				else
				{
					readShared = true;
				}
			}
			else
			{
				readUser = true;
				readShared = true;
			}
			if (readUser)
			{ // user DB may exist only in F-B/2B company where access can occur only via VPN
				dataTableResult = CommonFunctions.mainPortLib.dataManager.GetElements("U", selStr, null);
				if (dataTableResult.Columns.Count > 0 && dataTableResult.Rows.Count > 0)
				{
					rows = dataTableResult.Select("", " DateOfSnapShot DESC , PortfolioManager ASC, ClientName  ASC, Account ASC ");
					using (StreamWriter sw = new StreamWriter(ConstantsHolder.userRootDir + "\\Temp\\userAccountsInfo.xml", true))
					{
						sw.Write("<DocumentElement>\r\n");
						StringBuilder sb = new StringBuilder();
						for (int dateRowIndex = 0; dateRowIndex < rows.Length; dateRowIndex++)
						{
							sb.Append("<MembershipOfPotfolio>\r\n");
							// SecurityElement.Escape replaces &, <, >, quote and apostrophe with
							// entities, so a client named A&B is written as A&amp;B.
							sb.AppendFormat("<DateOfSnapShot>{0}</DateOfSnapShot>\r\n", System.Security.SecurityElement.Escape((string)rows[dateRowIndex]["DateOfSnapShot"]));
							sb.AppendFormat("<PortfolioManager>{0}</PortfolioManager>\r\n", System.Security.SecurityElement.Escape((string)rows[dateRowIndex]["PortfolioManager"]));
							sb.AppendFormat("<ClientName>{0}</ClientName>\r\n", System.Security.SecurityElement.Escape((string)rows[dateRowIndex]["ClientName"]));
							sb.AppendFormat("<Account>{0}</Account>\r\n", System.Security.SecurityElement.Escape((string)rows[dateRowIndex]["Account"]));
							sb.Append("</MembershipOfPotfolio>\r\n");
							sw.Write(sb.ToString());
							sb.Length = 0;
						}
						sw.Write("</DocumentElement>");
					}
				}
			}
			// Read shared 
			if (readShared)
			{
				string fullPathToDbFile = ConstantsHolder.SharedPortfolioLibrary;
				// The shared library is read only when its path is set.
				if (fullPathToDbFile.Length > 0)
				{
					dataTableResult = CommonFunctions.mainPortLib.dataManager.GetElements("S", selStr, null);
					if (dataTableResult.Columns.Count > 0 && dataTableResult.Rows.Count > 0)
					{
						rows = dataTableResult.Select("", " DateOfSnapShot DESC , PortfolioManager ASC, ClientName  ASC, Account ASC ");
						using (StreamWriter sw = new StreamWriter(ConstantsHolder.userRootDir + "\\Temp\\sharedAccountsInfo.xml", true))
						{
							sw.Write("<DocumentElement>\r\n");
							StringBuilder sb = new StringBuilder();
							for (int dateRowIndex = 0; dateRowIndex < rows.Length; dateRowIndex++)
							{
								sb.Append("<MembershipOfPotfolio>\r\n");
								sb.AppendFormat("<DateOfSnapShot>{0}</DateOfSnapShot>\r\n", System.Security.SecurityElement.Escape((string)rows[dateRowIndex]["DateOfSnapShot"]));
								sb.AppendFormat("<PortfolioManager>{0}</PortfolioManager>\r\n", System.Security.SecurityElement.Escape((string)rows[dateRowIndex]["PortfolioManager"]));
								sb.AppendFormat("<ClientName>{0}</ClientName>\r\n", System.Security.SecurityElement.Escape((string)rows[dateRowIndex]["ClientName"]));
								sb.AppendFormat("<Account>{0}</Account>\r\n", System.Security.SecurityElement.Escape((string)rows[dateRowIndex]["Account"]));
								sb.Append("</MembershipOfPotfolio>\r\n");
								sw.Write(sb.ToString());
								sb.Length = 0;
							}
							sw.Write("</DocumentElement>");
						}
					}
				}
			}
			TimeSpan _time = DateTime.Now - start;
		}

		/// <summary>
		/// Mirrors the delete-checked handler, but collects account keys without dates and calls
		/// the history variants of the manager methods.
		/// </summary>
		private void deleteHistoryCheckedToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			bool deleteWasDoneAsAllOf_SnapShot = false;
			bool isOnlyHolder = false;
			bool isOnlyHolderInSubGroup = false;
			StringCollection keyList = new StringCollection();
			int index1 = this.activePortfolioHierarchyPad.panelMainPad.Controls.IndexOf(this.activePortfolioHierarchyPad.panelAccountsPad);
			int index2 = this.activePortfolioHierarchyPad.panelMainPad.Controls.IndexOf(this.activePortfolioHierarchyPad.panelSubGroupsPad);
			int index3 = this.activePortfolioHierarchyPad.panelMainPad.Controls.IndexOf(this.activePortfolioHierarchyPad.panelGroupsPad);
			if (index1 < index2 && index1 < index3)
			{
				keyList = this.activePortfolioHierarchyPad.CollectKeysOfSelectedPortfolios();
			}
			if (keyList.Count > 0)
			{
				if (MessageBox.Show("Are you sure you want to delete all history of checked accounts?",
								"Portfolio Monitor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					try
					{
						this.Cursor = Cursors.WaitCursor;
						if (dataManager.DeleteHistoryOfListOfPortfolios(activeDatabaseType, this.activePortfolioHierarchyPad.mainDateOfSnapShot,
																		keyList, ref isOnlyHolder, ref isOnlyHolderInSubGroup, ref deleteWasDoneAsAllOf_SnapShot))
						{
							Conformation form = new Conformation();
							form.labelMessage.Text = "History of accounts have been deleted.";
							form.ShowDialog();
							ReloadDatabaseAndRefreshDisplayRows();
							RefreshAfterClearSnapshot();
						}
						else
						{
							MessageBox.Show("Operation <DELETE HISTORY CHECKED ACCOUNTS> failed.", "Portfolio Monitor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
					}
					finally
					{
						this.Cursor = Cursors.Default;
					}
				}
			}
			else
			{
				if (index2 < index3)
				{
					keyList = this.activePortfolioHierarchyPad.CollectKeysOfSelectedSubGroup();
				}
				if (keyList.Count > 0)
				{
					string tmpCurrentGroupName = this.activePortfolioHierarchyPad.listOfPortfolioSubGroups.currentGroupName;
					if (MessageBox.Show("Are you sure you want to delete all history of checked client(s)\n\rfor manager " +
										 tmpCurrentGroupName + "?" +
									 "Selecting Yes will delete all client(s) and account information for this manager.",
								 "Portfolio Monitor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						try
						{
							this.Cursor = Cursors.WaitCursor;
							if (dataManager.DeleteListOfSubGroup(activeDatabaseType, this.activePortfolioHierarchyPad.mainDateOfSnapShot,
																			 ref isOnlyHolder, ref deleteWasDoneAsAllOf_SnapShot, keyList, true))
							{
								Conformation form = new Conformation();
								form.labelMessage.Text = "History of history of client(s) have been deleted.";
								form.ShowDialog();
								ReloadDatabaseAndRefreshDisplayRows();
								RefreshAfterClearSnapshot();
							}
							else
							{
								MessageBox.Show("Operation <DELETE HISTORY CHECKED CLIENT(S)> failed.", "Portfolio Monitor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							}
						}
						finally
						{
							this.Cursor = Cursors.Default;
						}
					}
				}
				else
				{
					keyList = this.activePortfolioHierarchyPad.CollectKeysOfSelectedGroup();
					if (keyList.Count > 0)
					{
						if (MessageBox.Show("Are you sure you want to delete all history of checked manager(s)?\n\r" +
									"Selecting Yes will delete all client(s) and account information.",
										"Portfolio Monitor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
						{
							try
							{
								this.Cursor = Cursors.WaitCursor;
								if (dataManager.DeleteListOfGroup(activeDatabaseType, this.activePortfolioHierarchyPad.mainDateOfSnapShot,
																	 ref deleteWasDoneAsAllOf_SnapShot, keyList, true))
								{
									Conformation form = new Conformation();
									form.labelMessage.Text = "History of history of manager(s) have been deleted.";
									form.ShowDialog();
									ReloadDatabaseAndRefreshDisplayRows();
									RefreshAfterClearSnapshot();
								}
								else
								{
									MessageBox.Show("Operation <DELETE HISTORY CHECKED MANAGER(S)> failed.", "Portfolio Monitor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
								}
							}
							finally
							{
								this.Cursor = Cursors.Default;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// A result with group, client and account opens that account's list, checks only it,
		/// raises the selection flags and closes the form. Group and client alone open the client's
		/// accounts. A group alone opens its client list. Any other combination changes nothing.
		/// </summary>
		private void toolStripButtonSearch_Click(object sender, EventArgs e)
		{
			if (CommonFunctions.mainWind.CheckIfSharedDatabaseIsLocked() || CommonFunctions.mainWind.CheckIfUserDatabaseIsLocked())
			{
				FormWarning msgform = new FormWarning();
				msgform.ShowDialog();
				return;
			}
			try
			{
				this.Cursor = Cursors.WaitCursor;
				SearchResult sr = new SearchResult();
				string charterTitlePrefix = null;
				if (this.activePortfolioHierarchyPad.dataType == "S")
				{
					charterTitlePrefix = "Search In Shared Portfolio Library";
				}
				else
				{
					charterTitlePrefix = "Search In User Portfolio Library";
				}
				sr.Text = charterTitlePrefix;
				if (sr.ShowDialog() == DialogResult.OK)
				{
					string grp = sr.group;
					string subGrp = sr.subGroup;
					string account = sr.account;
					string snapShotDate = sr.dateOfSnapShot;
					if (grp != null && subGrp != null && account != null)
					{
						activePortfolioHierarchyPad.InitGroups();
						activePortfolioHierarchyPad.InitSubGroups(grp);
						activePortfolioHierarchyPad.listOfPortfolioSubGroups.currentGroupName = grp;
						activePortfolioHierarchyPad.listOfPortfolioSubGroups.compareGroupSubGroupNames = grp + ";" + subGrp;
						activePortfolioHierarchyPad.InitAccounts(grp, subGrp);
						activePortfolioHierarchyPad.listOfPortfolios.currentGroupAndSubGroupNames = grp + ";" + subGrp;
						activePortfolioHierarchyPad.panelAccountsPad.BringToFront();
						activePortfolioHierarchyPad.CheckOnlyThisAccount(grp, subGrp, account);
						SetFlagsToON();
						this.Close();
					}
					else if (grp != null && subGrp != null && account == null)
					{
						activePortfolioHierarchyPad.InitGroups();
						activePortfolioHierarchyPad.InitSubGroups(grp);
						activePortfolioHierarchyPad.listOfPortfolioSubGroups.currentGroupName = grp;
						activePortfolioHierarchyPad.listOfPortfolioSubGroups.compareGroupSubGroupNames = grp + ";" + subGrp;
						activePortfolioHierarchyPad.InitAccounts(grp, subGrp);
						activePortfolioHierarchyPad.listOfPortfolios.currentGroupAndSubGroupNames = grp + ";" + subGrp;
						activePortfolioHierarchyPad.panelAccountsPad.BringToFront();
					}
					else if (grp != null && subGrp == null && account == null)
					{
						activePortfolioHierarchyPad.InitGroups();
						activePortfolioHierarchyPad.InitSubGroups(grp);
						activePortfolioHierarchyPad.listOfPortfolioSubGroups.currentGroupName = grp;
						activePortfolioHierarchyPad.panelSubGroupsPad.BringToFront();
					}
				}
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		private void portfolioManagement_Click(object sender, EventArgs e)
		{
		}

		private void toolStripButtonDeleteAll_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Finds the main date in listOfDateOfSnapShot, ignoring case, and deletes that snapshot
		/// and each one after it in the list. With [D1, D2, D3, D4] and main date D2, the snapshots
		/// D2, D3 and D4 are deleted. An unmatched date returns without deleting anything.
		/// </summary>
		private void deleteAllFromCurrentDateToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				if (MessageBox.Show("Are you sure you want to delete all past snapshots starting from: " + this.activePortfolioHierarchyPad.mainDateOfSnapShot +
									"? Depending on number of snapshots being removed, processing time maybe lengthy.",
									  "Portfolio Monitor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					try
					{
						this.Cursor = Cursors.WaitCursor;
						int currentIndex = -1;
						for (int index = 0; index < this.activePortfolioHierarchyPad.listOfDateOfSnapShot.Length; index++)
						{
							if (String.Compare(this.activePortfolioHierarchyPad.listOfDateOfSnapShot[index],
												this.activePortfolioHierarchyPad.mainDateOfSnapShot, true) == 0)
							{
								currentIndex = index;
								break;
							}
						}
						if (currentIndex == -1)
						{// not found something is wrong
							return;
						}
						for (int index = currentIndex; index < this.activePortfolioHierarchyPad.listOfDateOfSnapShot.Length; index++)
						{
							dataManager.DeleteSnapShot(activeDatabaseType, this.activePortfolioHierarchyPad.listOfDateOfSnapShot[index]);
						}
						{
							try
							{
								this.Cursor = Cursors.Default;
								Conformation form = new Conformation();
								form.labelMessage.Text = "Snapshots has been deleted.";
								form.ShowDialog();
								ReloadDatabaseAndRefreshDisplayRows();
								RefreshAfterClearSnapshot();
							}
							catch (Exception)
							{
							}
						}
					}
					finally
					{
						this.Cursor = Cursors.Default;
					}
				}
			}
			catch (Exception ex)
			{
				CommonFunctions.ExceptionReport(false, false, ex, "Delete all snapshots started: " + this.activePortfolioHierarchyPad.mainDateOfSnapShot);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls, the in-memory ticker tables and the empty library data sets, and
		/// wires the handlers used above. The Unclassified box starts checked, Set starts disabled
		/// and Save is hidden. Shown later replaces the check states from settings, and ActiveSet
		/// enables Set. Image list keys 0 and 1 are the select-all and clear-all images the toggle
		/// switches between.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PortfoliosLibrary));
			this.PortfoliosLibrary_Fill_Panel = new System.Windows.Forms.Panel();
			this.panelMainPad = new System.Windows.Forms.Panel();
			this.panelTopFiller = new System.Windows.Forms.Panel();
			this.tabControlLib = new System.Windows.Forms.TabControl();
			this.tabPageShared = new System.Windows.Forms.TabPage();
			this.panelPadShare = new System.Windows.Forms.Panel();
			this.tabPageUser = new System.Windows.Forms.TabPage();
			this.panelPadUser = new System.Windows.Forms.Panel();
			this.panelIncludeExclude = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.checkBoxExcludeCash_PA = new System.Windows.Forms.CheckBox();
			this.checkBoxExcludeCustom_PA = new System.Windows.Forms.CheckBox();
			this.checkBoxExcludeETF_PA = new System.Windows.Forms.CheckBox();
			this.checkBoxExcludeMF_PA = new System.Windows.Forms.CheckBox();
			this.labelSave = new System.Windows.Forms.Label();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonSet = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonNewPortfolio = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonImportPortfolio = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonSave = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonSelectAll = new System.Windows.Forms.ToolStripButton();
			this.portfolioManagement = new System.Windows.Forms.ToolStripDropDownButton();
			this.toolStripMenuItemCorespondenseList = new System.Windows.Forms.ToolStripMenuItem();
			this.usersRightsRolesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemPrice = new System.Windows.Forms.ToolStripMenuItem();
			this.reportsSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripButtonSearch = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonDeleteAll = new System.Windows.Forms.ToolStripDropDownButton();
			this.deleteCurrentDateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteCheckedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteHistoryCheckedToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteLibraryDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteAllFromCurrentDateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripButtonClose = new System.Windows.Forms.ToolStripButton();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.accountAnalysisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openListsDialog = new System.Windows.Forms.OpenFileDialog();
			this.dataSetMainDB = new System.Data.DataSet();
			this.dataTableFull = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			this.dataColumn4 = new System.Data.DataColumn();
			this.dataColumn5 = new System.Data.DataColumn();
			this.dataColumn6 = new System.Data.DataColumn();
			this.dataColumnGSector = new System.Data.DataColumn();
			this.dataColumnCompanyL = new System.Data.DataColumn();
			this.IndexesDescription = new System.Data.DataTable();
			this.dataColumnID = new System.Data.DataColumn();
			this.dataColumnLevel = new System.Data.DataColumn();
			this.dataColumnDB = new System.Data.DataColumn();
			this.dataColumnItem = new System.Data.DataColumn();
			this.dataColumn7 = new System.Data.DataColumn();
			this.dataColumnName = new System.Data.DataColumn();
			this.dataColumn8 = new System.Data.DataColumn();
			this.EconomicOvl = new System.Data.DataTable();
			this.dataColumnCategory = new System.Data.DataColumn();
			this.dataColumnDorveraTicker = new System.Data.DataColumn();
			this.dataColumnFrequency = new System.Data.DataColumn();
			this.dataColumnDisplayName = new System.Data.DataColumn();
			this.dataColumnToolTip = new System.Data.DataColumn();
			this.dataTableMF = new System.Data.DataTable();
			this.dataColumnMFTicker = new System.Data.DataColumn();
			this.dataColumnMFCompany = new System.Data.DataColumn();
			this.dataColumnMFStrategyRepresent = new System.Data.DataColumn();
			this.dataTableETF = new System.Data.DataTable();
			this.dataColumnETFTicker = new System.Data.DataColumn();
			this.dataColumnETFCompany = new System.Data.DataColumn();
			this.dataColumnETFCategory = new System.Data.DataColumn();
			this.dataTablePeer = new System.Data.DataTable();
			this.dataColumnPeerCode = new System.Data.DataColumn();
			this.dataColumnPeerDescription = new System.Data.DataColumn();
			this.dataTableComposites = new System.Data.DataTable();
			this.dataColumnCompositesName = new System.Data.DataColumn();
			this.dataColumnCompositesID = new System.Data.DataColumn();
			this.dataColumnTickersList = new System.Data.DataColumn();
			this.dataColumnMethod = new System.Data.DataColumn();
			this.dataTableExpandedMF = new System.Data.DataTable();
			this.dataColumnExpandedTicker = new System.Data.DataColumn();
			this.dataColumnExpandedCompany = new System.Data.DataColumn();
			this.dataColumnObjective = new System.Data.DataColumn();
			this.dataColumnExpandedPeerCode = new System.Data.DataColumn();
			this.dataColumnYTD = new System.Data.DataColumn();
			this.dataColumnRank = new System.Data.DataColumn();
			this.dataColumnStrategyRepresent = new System.Data.DataColumn();
			this.dataColumnPortfolioID = new System.Data.DataColumn();
			this.TableHistory = new System.Data.DataTable();
			this.dataColumnHistoryTicker = new System.Data.DataColumn();
			this.dataColumnHistoryCompany = new System.Data.DataColumn();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.dataSetCash = new System.Data.DataSet();
			this.dataTableCash = new System.Data.DataTable();
			this.dataColumnCashTicker = new System.Data.DataColumn();
			this.dataColumnCashCompany = new System.Data.DataColumn();
			this.dataSetUserPortfolioLibrary = new System.Data.DataSet();
			this.dataSetSharedPortfolioLibrary = new System.Data.DataSet();
			this.dataSetPortfoliosAdmin = new System.Data.DataSet();
			this.dataSetCorespondenceList = new System.Data.DataSet();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.dataSetUserPortfolioPriceReturns = new System.Data.DataSet();
			this.dataSetAdminPortfolioPriceReturns = new System.Data.DataSet();
			this.portfolioHierarchyPadShared = new SolbeTix.Controls.PortfolioHierarchyPad();
			this.portfolioHierarchyPadUser = new SolbeTix.Controls.PortfolioHierarchyPad();
			this.PortfoliosLibrary_Fill_Panel.SuspendLayout();
			this.panelMainPad.SuspendLayout();
			this.panelTopFiller.SuspendLayout();
			this.tabControlLib.SuspendLayout();
			this.tabPageShared.SuspendLayout();
			this.panelPadShare.SuspendLayout();
			this.tabPageUser.SuspendLayout();
			this.panelPadUser.SuspendLayout();
			this.panelIncludeExclude.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataSetMainDB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableFull)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.IndexesDescription)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EconomicOvl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableMF)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableETF)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTablePeer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableComposites)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableExpandedMF)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TableHistory)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetCash)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableCash)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetUserPortfolioLibrary)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetSharedPortfolioLibrary)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetPortfoliosAdmin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetCorespondenceList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetUserPortfolioPriceReturns)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetAdminPortfolioPriceReturns)).BeginInit();
			this.SuspendLayout();
			// 
			// PortfoliosLibrary_Fill_Panel
			// 
			this.PortfoliosLibrary_Fill_Panel.Controls.Add(this.panelMainPad);
			this.PortfoliosLibrary_Fill_Panel.Controls.Add(this.toolStrip1);
			this.PortfoliosLibrary_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.PortfoliosLibrary_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PortfoliosLibrary_Fill_Panel.Location = new System.Drawing.Point(0, 0);
			this.PortfoliosLibrary_Fill_Panel.Name = "PortfoliosLibrary_Fill_Panel";
			this.PortfoliosLibrary_Fill_Panel.Size = new System.Drawing.Size(955, 666);
			this.PortfoliosLibrary_Fill_Panel.TabIndex = 0;
			// 
			// panelMainPad
			// 
			this.panelMainPad.Controls.Add(this.panelTopFiller);
			this.panelMainPad.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelMainPad.Location = new System.Drawing.Point(0, 59);
			this.panelMainPad.Name = "panelMainPad";
			this.panelMainPad.Size = new System.Drawing.Size(955, 607);
			this.panelMainPad.TabIndex = 0;
			// 
			// panelTopFiller
			// 
			this.panelTopFiller.Controls.Add(this.tabControlLib);
			this.panelTopFiller.Controls.Add(this.panelIncludeExclude);
			this.panelTopFiller.Controls.Add(this.labelSave);
			this.panelTopFiller.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelTopFiller.Location = new System.Drawing.Point(0, 0);
			this.panelTopFiller.Name = "panelTopFiller";
			this.panelTopFiller.Size = new System.Drawing.Size(955, 607);
			this.panelTopFiller.TabIndex = 0;
			this.panelTopFiller.Resize += new System.EventHandler(this.panelTopFiller_Resize);
			// 
			// tabControlLib
			// 
			this.tabControlLib.Controls.Add(this.tabPageShared);
			this.tabControlLib.Controls.Add(this.tabPageUser);
			this.tabControlLib.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlLib.ItemSize = new System.Drawing.Size(46, 19);
			this.tabControlLib.Location = new System.Drawing.Point(0, 0);
			this.tabControlLib.Name = "tabControlLib";
			this.tabControlLib.SelectedIndex = 0;
			this.tabControlLib.Size = new System.Drawing.Size(955, 536);
			this.tabControlLib.TabIndex = 5;
			this.tabControlLib.SelectedIndexChanged += new System.EventHandler(this.tabControlLib_SelectedIndexChanged);
			// 
			// tabPageShared
			// 
			this.tabPageShared.BackColor = System.Drawing.Color.Transparent;
			this.tabPageShared.Controls.Add(this.panelPadShare);
			this.tabPageShared.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tabPageShared.Location = new System.Drawing.Point(4, 23);
			this.tabPageShared.Margin = new System.Windows.Forms.Padding(0);
			this.tabPageShared.Name = "tabPageShared";
			this.tabPageShared.Size = new System.Drawing.Size(947, 509);
			this.tabPageShared.TabIndex = 0;
			this.tabPageShared.Text = "SHARED";
			this.tabPageShared.UseVisualStyleBackColor = true;
			// 
			// panelPadShare
			// 
			this.panelPadShare.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
			this.panelPadShare.Controls.Add(this.portfolioHierarchyPadShared);
			this.panelPadShare.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelPadShare.Location = new System.Drawing.Point(0, 0);
			this.panelPadShare.Name = "panelPadShare";
			this.panelPadShare.Size = new System.Drawing.Size(947, 509);
			this.panelPadShare.TabIndex = 0;
			// 
			// tabPageUser
			// 
			this.tabPageUser.Controls.Add(this.panelPadUser);
			this.tabPageUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tabPageUser.Location = new System.Drawing.Point(4, 23);
			this.tabPageUser.Margin = new System.Windows.Forms.Padding(0);
			this.tabPageUser.Name = "tabPageUser";
			this.tabPageUser.Size = new System.Drawing.Size(947, 509);
			this.tabPageUser.TabIndex = 1;
			this.tabPageUser.Text = "USER";
			this.tabPageUser.UseVisualStyleBackColor = true;
			// 
			// panelPadUser
			// 
			this.panelPadUser.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
			this.panelPadUser.Controls.Add(this.portfolioHierarchyPadUser);
			this.panelPadUser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelPadUser.Location = new System.Drawing.Point(0, 0);
			this.panelPadUser.Name = "panelPadUser";
			this.panelPadUser.Size = new System.Drawing.Size(947, 509);
			this.panelPadUser.TabIndex = 1;
			// 
			// panelIncludeExclude
			// 
			this.panelIncludeExclude.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
			this.panelIncludeExclude.Controls.Add(this.groupBox1);
			this.panelIncludeExclude.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelIncludeExclude.Location = new System.Drawing.Point(0, 536);
			this.panelIncludeExclude.Name = "panelIncludeExclude";
			this.panelIncludeExclude.Size = new System.Drawing.Size(955, 71);
			this.panelIncludeExclude.TabIndex = 4;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.checkBoxExcludeCash_PA);
			this.groupBox1.Controls.Add(this.checkBoxExcludeCustom_PA);
			this.groupBox1.Controls.Add(this.checkBoxExcludeETF_PA);
			this.groupBox1.Controls.Add(this.checkBoxExcludeMF_PA);
			this.groupBox1.Location = new System.Drawing.Point(9, 5);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(938, 53);
			this.groupBox1.TabIndex = 59;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Exclude Tickers From Account Before Run Report:";
			// 
			// checkBoxExcludeCash_PA
			// 
			this.checkBoxExcludeCash_PA.AutoSize = true;
			this.checkBoxExcludeCash_PA.Location = new System.Drawing.Point(213, 23);
			this.checkBoxExcludeCash_PA.Name = "checkBoxExcludeCash_PA";
			this.checkBoxExcludeCash_PA.Size = new System.Drawing.Size(62, 21);
			this.checkBoxExcludeCash_PA.TabIndex = 62;
			this.checkBoxExcludeCash_PA.Text = "Cash";
			this.checkBoxExcludeCash_PA.UseVisualStyleBackColor = true;
			this.checkBoxExcludeCash_PA.Click += new System.EventHandler(this.checkBoxExcludeCash_PA_Click);
			// 
			// checkBoxExcludeCustom_PA
			// 
			this.checkBoxExcludeCustom_PA.AutoSize = true;
			this.checkBoxExcludeCustom_PA.Checked = true;
			this.checkBoxExcludeCustom_PA.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxExcludeCustom_PA.Location = new System.Drawing.Point(277, 23);
			this.checkBoxExcludeCustom_PA.Name = "checkBoxExcludeCustom_PA";
			this.checkBoxExcludeCustom_PA.Size = new System.Drawing.Size(106, 21);
			this.checkBoxExcludeCustom_PA.TabIndex = 61;
			this.checkBoxExcludeCustom_PA.Text = "Unclassified";
			this.checkBoxExcludeCustom_PA.UseVisualStyleBackColor = true;
			this.checkBoxExcludeCustom_PA.Click += new System.EventHandler(this.checkBoxExcludeCustom_PA_Click);
			// 
			// checkBoxExcludeETF_PA
			// 
			this.checkBoxExcludeETF_PA.AutoSize = true;
			this.checkBoxExcludeETF_PA.Location = new System.Drawing.Point(126, 23);
			this.checkBoxExcludeETF_PA.Name = "checkBoxExcludeETF_PA";
			this.checkBoxExcludeETF_PA.Size = new System.Drawing.Size(86, 21);
			this.checkBoxExcludeETF_PA.TabIndex = 60;
			this.checkBoxExcludeETF_PA.Text = "ETF/CEF";
			this.checkBoxExcludeETF_PA.UseVisualStyleBackColor = true;
			this.checkBoxExcludeETF_PA.Click += new System.EventHandler(this.checkBoxExcludeETF_PA_Click);
			// 
			// checkBoxExcludeMF_PA
			// 
			this.checkBoxExcludeMF_PA.AutoSize = true;
			this.checkBoxExcludeMF_PA.Location = new System.Drawing.Point(13, 23);
			this.checkBoxExcludeMF_PA.Name = "checkBoxExcludeMF_PA";
			this.checkBoxExcludeMF_PA.Size = new System.Drawing.Size(115, 21);
			this.checkBoxExcludeMF_PA.TabIndex = 59;
			this.checkBoxExcludeMF_PA.Text = "Mutual Funds";
			this.checkBoxExcludeMF_PA.UseVisualStyleBackColor = true;
			this.checkBoxExcludeMF_PA.Click += new System.EventHandler(this.checkBoxExcludeMF_PA_Click);
			// 
			// labelSave
			// 
			this.labelSave.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.labelSave.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelSave.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelSave.ForeColor = System.Drawing.Color.Maroon;
			this.labelSave.Location = new System.Drawing.Point(236, 126);
			this.labelSave.Name = "labelSave";
			this.labelSave.Size = new System.Drawing.Size(381, 59);
			this.labelSave.TabIndex = 59;
			this.labelSave.Text = "Please wait while the data is being saved.";
			this.labelSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelSave.UseWaitCursor = true;
			// 
			// toolStrip1
			// 
			this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
			this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripButtonSet,
			this.toolStripButtonNewPortfolio,
			this.toolStripButtonImportPortfolio,
			this.toolStripButtonSave,
			this.toolStripButtonSelectAll,
			this.portfolioManagement,
			this.toolStripButtonSearch,
			this.toolStripButtonDeleteAll,
			this.toolStripButtonClose});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(955, 59);
			this.toolStrip1.TabIndex = 1;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolStripButtonSet
			// 
			this.toolStripButtonSet.Enabled = false;
			this.toolStripButtonSet.Image = global::SolbeTix.Properties.Resources.Ok___Green;
			this.toolStripButtonSet.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonSet.Name = "toolStripButtonSet";
			this.toolStripButtonSet.Size = new System.Drawing.Size(66, 56);
			this.toolStripButtonSet.Text = "    Set    ";
			this.toolStripButtonSet.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButtonSet.ToolTipText = "Set  Account";
			this.toolStripButtonSet.Click += new System.EventHandler(this.toolStripButtonSet_Click);
			// 
			// toolStripButtonNewPortfolio
			// 
			this.toolStripButtonNewPortfolio.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNewPortfolio.Image")));
			this.toolStripButtonNewPortfolio.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonNewPortfolio.Name = "toolStripButtonNewPortfolio";
			this.toolStripButtonNewPortfolio.Size = new System.Drawing.Size(43, 56);
			this.toolStripButtonNewPortfolio.Text = "New";
			this.toolStripButtonNewPortfolio.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButtonNewPortfolio.ToolTipText = "New Account";
			this.toolStripButtonNewPortfolio.Click += new System.EventHandler(this.toolStripButtonNewPortfolio_Click);
			// 
			// toolStripButtonImportPortfolio
			// 
			this.toolStripButtonImportPortfolio.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonImportPortfolio.Image")));
			this.toolStripButtonImportPortfolio.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.toolStripButtonImportPortfolio.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonImportPortfolio.Name = "toolStripButtonImportPortfolio";
			this.toolStripButtonImportPortfolio.Size = new System.Drawing.Size(58, 56);
			this.toolStripButtonImportPortfolio.Text = "Import";
			this.toolStripButtonImportPortfolio.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButtonImportPortfolio.Click += new System.EventHandler(this.toolStripButtonImportPortfolio_Click);
			// 
			// toolStripButtonSave
			// 
			this.toolStripButtonSave.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSave.Image")));
			this.toolStripButtonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonSave.Name = "toolStripButtonSave";
			this.toolStripButtonSave.Size = new System.Drawing.Size(44, 56);
			this.toolStripButtonSave.Text = "Save";
			this.toolStripButtonSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButtonSave.Visible = false;
			this.toolStripButtonSave.Click += new System.EventHandler(this.toolStripButtonSave_Click);
			// 
			// toolStripButtonSelectAll
			// 
			this.toolStripButtonSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSelectAll.Image")));
			this.toolStripButtonSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonSelectAll.Name = "toolStripButtonSelectAll";
			this.toolStripButtonSelectAll.Size = new System.Drawing.Size(74, 56);
			this.toolStripButtonSelectAll.Text = "Check All";
			this.toolStripButtonSelectAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButtonSelectAll.ToolTipText = "Select All Portfolios In Current Snapshot";
			this.toolStripButtonSelectAll.Click += new System.EventHandler(this.toolStripButtonSelectAll_Click);
			// 
			// portfolioManagement
			// 
			this.portfolioManagement.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItemCorespondenseList,
			this.usersRightsRolesToolStripMenuItem,
			this.toolStripMenuItemPrice,
			this.reportsSettingsToolStripMenuItem});
			this.portfolioManagement.Image = ((System.Drawing.Image)(resources.GetObject("portfolioManagement.Image")));
			this.portfolioManagement.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.portfolioManagement.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.portfolioManagement.Name = "portfolioManagement";
			this.portfolioManagement.Size = new System.Drawing.Size(111, 56);
			this.portfolioManagement.Text = "Management";
			this.portfolioManagement.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.portfolioManagement.DropDownOpening += new System.EventHandler(this.portfolioManagement_DropDownOpening);
			this.portfolioManagement.Click += new System.EventHandler(this.portfolioManagement_Click);
			// 
			// toolStripMenuItemCorespondenseList
			// 
			this.toolStripMenuItemCorespondenseList.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemCorespondenseList.Image")));
			this.toolStripMenuItemCorespondenseList.Name = "toolStripMenuItemCorespondenseList";
			this.toolStripMenuItemCorespondenseList.Size = new System.Drawing.Size(273, 38);
			this.toolStripMenuItemCorespondenseList.Text = "Ticker Correspondence List";
			this.toolStripMenuItemCorespondenseList.ToolTipText = "Ticker Correspondence List";
			this.toolStripMenuItemCorespondenseList.Click += new System.EventHandler(this.toolStripMenuItemCorespondenseList_Click);
			// 
			// usersRightsRolesToolStripMenuItem
			// 
			this.usersRightsRolesToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("usersRightsRolesToolStripMenuItem.Image")));
			this.usersRightsRolesToolStripMenuItem.Name = "usersRightsRolesToolStripMenuItem";
			this.usersRightsRolesToolStripMenuItem.Size = new System.Drawing.Size(273, 38);
			this.usersRightsRolesToolStripMenuItem.Text = "Users  Rights, Roles....";
			this.usersRightsRolesToolStripMenuItem.Click += new System.EventHandler(this.usersRightsRolesToolStripMenuItem_Click);
			// 
			// toolStripMenuItemPrice
			// 
			this.toolStripMenuItemPrice.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemPrice.Image")));
			this.toolStripMenuItemPrice.Name = "toolStripMenuItemPrice";
			this.toolStripMenuItemPrice.Size = new System.Drawing.Size(273, 38);
			this.toolStripMenuItemPrice.Text = "Price, Cash && Retuns...";
			this.toolStripMenuItemPrice.ToolTipText = "Price Management";
			this.toolStripMenuItemPrice.Click += new System.EventHandler(this.toolStripMenuItemPrice_Click);
			// 
			// reportsSettingsToolStripMenuItem
			// 
			this.reportsSettingsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("reportsSettingsToolStripMenuItem.Image")));
			this.reportsSettingsToolStripMenuItem.Name = "reportsSettingsToolStripMenuItem";
			this.reportsSettingsToolStripMenuItem.Size = new System.Drawing.Size(273, 38);
			this.reportsSettingsToolStripMenuItem.Text = "Reports Appearance...";
			this.reportsSettingsToolStripMenuItem.Click += new System.EventHandler(this.reportsSettingsToolStripMenuItem_Click);
			// 
			// toolStripButtonSearch
			// 
			this.toolStripButtonSearch.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSearch.Image")));
			this.toolStripButtonSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonSearch.Name = "toolStripButtonSearch";
			this.toolStripButtonSearch.Size = new System.Drawing.Size(57, 56);
			this.toolStripButtonSearch.Text = "Search";
			this.toolStripButtonSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButtonSearch.Click += new System.EventHandler(this.toolStripButtonSearch_Click);
			// 
			// toolStripButtonDeleteAll
			// 
			this.toolStripButtonDeleteAll.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.deleteCurrentDateToolStripMenuItem,
			this.deleteAllFromCurrentDateToolStripMenuItem,
			this.deleteCheckedToolStripMenuItem,
			this.deleteHistoryCheckedToolStripMenuItem1,
			this.deleteLibraryDatabaseToolStripMenuItem});
			this.toolStripButtonDeleteAll.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDeleteAll.Image")));
			this.toolStripButtonDeleteAll.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonDeleteAll.Name = "toolStripButtonDeleteAll";
			this.toolStripButtonDeleteAll.Size = new System.Drawing.Size(75, 56);
			this.toolStripButtonDeleteAll.Text = "  Delete";
			this.toolStripButtonDeleteAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButtonDeleteAll.DropDownOpening += new System.EventHandler(this.toolStripButtonDeleteAll_DropDownOpening);
			this.toolStripButtonDeleteAll.Click += new System.EventHandler(this.toolStripButtonDeleteAll_Click);
			// 
			// deleteCurrentDateToolStripMenuItem
			// 
			this.deleteCurrentDateToolStripMenuItem.Name = "deleteCurrentDateToolStripMenuItem";
			this.deleteCurrentDateToolStripMenuItem.Size = new System.Drawing.Size(372, 26);
			this.deleteCurrentDateToolStripMenuItem.Text = "Delete Current Selected Date";
			this.deleteCurrentDateToolStripMenuItem.Click += new System.EventHandler(this.deleteCurrentDateToolStripMenuItem_Click);
			// 
			// deleteCheckedToolStripMenuItem
			// 
			this.deleteCheckedToolStripMenuItem.Name = "deleteCheckedToolStripMenuItem";
			this.deleteCheckedToolStripMenuItem.Size = new System.Drawing.Size(372, 26);
			this.deleteCheckedToolStripMenuItem.Text = "Delete Current Checked";
			this.deleteCheckedToolStripMenuItem.Click += new System.EventHandler(this.deleteCheckedToolStripMenuItem_Click);
			// 
			// deleteHistoryCheckedToolStripMenuItem1
			// 
			this.deleteHistoryCheckedToolStripMenuItem1.Name = "deleteHistoryCheckedToolStripMenuItem1";
			this.deleteHistoryCheckedToolStripMenuItem1.Size = new System.Drawing.Size(372, 26);
			this.deleteHistoryCheckedToolStripMenuItem1.Text = "Delete History Checked";
			this.deleteHistoryCheckedToolStripMenuItem1.Click += new System.EventHandler(this.deleteHistoryCheckedToolStripMenuItem1_Click);
			// 
			// deleteLibraryDatabaseToolStripMenuItem
			// 
			this.deleteLibraryDatabaseToolStripMenuItem.Name = "deleteLibraryDatabaseToolStripMenuItem";
			this.deleteLibraryDatabaseToolStripMenuItem.Size = new System.Drawing.Size(372, 26);
			this.deleteLibraryDatabaseToolStripMenuItem.Text = "Delete Library Database";
			this.deleteLibraryDatabaseToolStripMenuItem.Click += new System.EventHandler(this.deleteLibraryDatabaseToolStripMenuItem_Click);
			// 
			// deleteAllFromCurrentDateToolStripMenuItem
			// 
			this.deleteAllFromCurrentDateToolStripMenuItem.Name = "deleteAllFromCurrentDateToolStripMenuItem";
			this.deleteAllFromCurrentDateToolStripMenuItem.Size = new System.Drawing.Size(372, 26);
			this.deleteAllFromCurrentDateToolStripMenuItem.Text = "Delete All Prior Started From Selected Date";
			this.deleteAllFromCurrentDateToolStripMenuItem.Click += new System.EventHandler(this.deleteAllFromCurrentDateToolStripMenuItem_Click);
			// 
			// toolStripButtonClose
			// 
			this.toolStripButtonClose.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonClose.Image")));
			this.toolStripButtonClose.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonClose.Name = "toolStripButtonClose";
			this.toolStripButtonClose.Size = new System.Drawing.Size(49, 56);
			this.toolStripButtonClose.Text = "Close";
			this.toolStripButtonClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButtonClose.Click += new System.EventHandler(this.toolStripButtonClose_Click);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.accountAnalysisToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(236, 28);
			this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
			// 
			// accountAnalysisToolStripMenuItem
			// 
			this.accountAnalysisToolStripMenuItem.Name = "accountAnalysisToolStripMenuItem";
			this.accountAnalysisToolStripMenuItem.Size = new System.Drawing.Size(235, 24);
			this.accountAnalysisToolStripMenuItem.Text = "Load as LANSARO Composite";
			this.accountAnalysisToolStripMenuItem.Click += new System.EventHandler(this.accountAnalysisToolStripMenuItem_Click);
			// 
			// openListsDialog
			// 
			this.openListsDialog.Filter = "Tickers files|*.txt;*.txs;*txw";
			this.openListsDialog.InitialDirectory = "C:\\Dorvera\\Ports";
			this.openListsDialog.Title = "Add Ticker List...";
			// 
			// dataSetMainDB
			// 
			this.dataSetMainDB.DataSetName = "MainDataSet";
			this.dataSetMainDB.Tables.AddRange(new System.Data.DataTable[] {
			this.dataTableFull,
			this.IndexesDescription,
			this.EconomicOvl,
			this.dataTableMF,
			this.dataTableETF,
			this.dataTablePeer,
			this.dataTableComposites,
			this.dataTableExpandedMF,
			this.TableHistory});
			// 
			// dataTableFull
			// 
			this.dataTableFull.Columns.AddRange(new System.Data.DataColumn[] {
			this.dataColumn1,
			this.dataColumn2,
			this.dataColumn3,
			this.dataColumn4,
			this.dataColumn5,
			this.dataColumn6,
			this.dataColumnGSector,
			this.dataColumnCompanyL});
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
			// dataColumn3
			// 
			this.dataColumn3.ColumnName = "Sector";
			// 
			// dataColumn4
			// 
			this.dataColumn4.ColumnName = "SubInd";
			// 
			// dataColumn5
			// 
			this.dataColumn5.ColumnName = "MInd";
			// 
			// dataColumn6
			// 
			this.dataColumn6.ColumnName = "SP500";
			// 
			// dataColumnGSector
			// 
			this.dataColumnGSector.ColumnName = "GSector";
			// 
			// dataColumnCompanyL
			// 
			this.dataColumnCompanyL.Caption = "Company";
			this.dataColumnCompanyL.ColumnName = "CompanyL";
			// 
			// IndexesDescription
			// 
			this.IndexesDescription.Columns.AddRange(new System.Data.DataColumn[] {
			this.dataColumnID,
			this.dataColumnLevel,
			this.dataColumnDB,
			this.dataColumnItem,
			this.dataColumn7,
			this.dataColumnName,
			this.dataColumn8});
			this.IndexesDescription.TableName = "IndexesDescription";
			// 
			// dataColumnID
			// 
			this.dataColumnID.AllowDBNull = false;
			this.dataColumnID.ColumnName = "ID";
			this.dataColumnID.DataType = typeof(int);
			// 
			// dataColumnLevel
			// 
			this.dataColumnLevel.ColumnName = "Level";
			this.dataColumnLevel.DefaultValue = "1";
			// 
			// dataColumnDB
			// 
			this.dataColumnDB.ColumnName = "DB";
			this.dataColumnDB.DefaultValue = "";
			// 
			// dataColumnItem
			// 
			this.dataColumnItem.ColumnName = "Item";
			this.dataColumnItem.DefaultValue = "0";
			// 
			// dataColumn7
			// 
			this.dataColumn7.ColumnName = "Ticker";
			this.dataColumn7.DefaultValue = "";
			// 
			// dataColumnName
			// 
			this.dataColumnName.ColumnName = "Name";
			this.dataColumnName.DefaultValue = "";
			// 
			// dataColumn8
			// 
			this.dataColumn8.ColumnName = "Description";
			this.dataColumn8.DefaultValue = "";
			// 
			// EconomicOvl
			// 
			this.EconomicOvl.Columns.AddRange(new System.Data.DataColumn[] {
			this.dataColumnCategory,
			this.dataColumnDorveraTicker,
			this.dataColumnFrequency,
			this.dataColumnDisplayName,
			this.dataColumnToolTip});
			this.EconomicOvl.TableName = "EconomicOvl";
			// 
			// dataColumnCategory
			// 
			this.dataColumnCategory.AllowDBNull = false;
			this.dataColumnCategory.ColumnName = "Category";
			// 
			// dataColumnDorveraTicker
			// 
			this.dataColumnDorveraTicker.AllowDBNull = false;
			this.dataColumnDorveraTicker.ColumnName = "DorveraTicker";
			// 
			// dataColumnFrequency
			// 
			this.dataColumnFrequency.ColumnName = "Frequency";
			// 
			// dataColumnDisplayName
			// 
			this.dataColumnDisplayName.AllowDBNull = false;
			this.dataColumnDisplayName.ColumnName = "DisplayName";
			// 
			// dataColumnToolTip
			// 
			this.dataColumnToolTip.ColumnName = "ToolTip";
			// 
			// dataTableMF
			// 
			this.dataTableMF.Columns.AddRange(new System.Data.DataColumn[] {
			this.dataColumnMFTicker,
			this.dataColumnMFCompany,
			this.dataColumnMFStrategyRepresent});
			this.dataTableMF.TableName = "dataTableMF";
			// 
			// dataColumnMFTicker
			// 
			this.dataColumnMFTicker.ColumnName = "Ticker";
			// 
			// dataColumnMFCompany
			// 
			this.dataColumnMFCompany.ColumnName = "Company";
			// 
			// dataColumnMFStrategyRepresent
			// 
			this.dataColumnMFStrategyRepresent.ColumnName = "StrategyRepresent";
			this.dataColumnMFStrategyRepresent.DataType = typeof(int);
			this.dataColumnMFStrategyRepresent.DefaultValue = 0;
			// 
			// dataTableETF
			// 
			this.dataTableETF.Columns.AddRange(new System.Data.DataColumn[] {
			this.dataColumnETFTicker,
			this.dataColumnETFCompany,
			this.dataColumnETFCategory});
			this.dataTableETF.TableName = "dataTableETF";
			// 
			// dataColumnETFTicker
			// 
			this.dataColumnETFTicker.ColumnName = "Ticker";
			// 
			// dataColumnETFCompany
			// 
			this.dataColumnETFCompany.ColumnName = "Company";
			// 
			// dataColumnETFCategory
			// 
			this.dataColumnETFCategory.ColumnName = "ETFCategory";
			// 
			// dataTablePeer
			// 
			this.dataTablePeer.Columns.AddRange(new System.Data.DataColumn[] {
			this.dataColumnPeerCode,
			this.dataColumnPeerDescription});
			this.dataTablePeer.TableName = "Peer";
			// 
			// dataColumnPeerCode
			// 
			this.dataColumnPeerCode.ColumnName = "PeerCode";
			// 
			// dataColumnPeerDescription
			// 
			this.dataColumnPeerDescription.ColumnName = "PeerDescription";
			// 
			// dataTableComposites
			// 
			this.dataTableComposites.Columns.AddRange(new System.Data.DataColumn[] {
			this.dataColumnCompositesName,
			this.dataColumnCompositesID,
			this.dataColumnTickersList,
			this.dataColumnMethod});
			this.dataTableComposites.TableName = "Composites";
			// 
			// dataColumnCompositesName
			// 
			this.dataColumnCompositesName.ColumnName = "CompositesName";
			// 
			// dataColumnCompositesID
			// 
			this.dataColumnCompositesID.ColumnName = "CompositesID";
			// 
			// dataColumnTickersList
			// 
			this.dataColumnTickersList.ColumnName = "TickersList";
			this.dataColumnTickersList.DefaultValue = "";
			// 
			// dataColumnMethod
			// 
			this.dataColumnMethod.ColumnName = "Method";
			this.dataColumnMethod.DefaultValue = "W";
			// 
			// dataTableExpandedMF
			// 
			this.dataTableExpandedMF.Columns.AddRange(new System.Data.DataColumn[] {
			this.dataColumnExpandedTicker,
			this.dataColumnExpandedCompany,
			this.dataColumnObjective,
			this.dataColumnExpandedPeerCode,
			this.dataColumnYTD,
			this.dataColumnRank,
			this.dataColumnStrategyRepresent,
			this.dataColumnPortfolioID});
			this.dataTableExpandedMF.TableName = "dataTableExpandedMF";
			// 
			// dataColumnExpandedTicker
			// 
			this.dataColumnExpandedTicker.ColumnName = "Ticker";
			// 
			// dataColumnExpandedCompany
			// 
			this.dataColumnExpandedCompany.ColumnName = "Company";
			// 
			// dataColumnObjective
			// 
			this.dataColumnObjective.ColumnName = "Objective";
			// 
			// dataColumnExpandedPeerCode
			// 
			this.dataColumnExpandedPeerCode.ColumnName = "PeerCode";
			// 
			// dataColumnYTD
			// 
			this.dataColumnYTD.ColumnName = "YTD";
			this.dataColumnYTD.DataType = typeof(double);
			// 
			// dataColumnRank
			// 
			this.dataColumnRank.ColumnName = "Rank";
			// 
			// dataColumnStrategyRepresent
			// 
			this.dataColumnStrategyRepresent.ColumnName = "StrategyRepresent";
			this.dataColumnStrategyRepresent.DataType = typeof(int);
			this.dataColumnStrategyRepresent.DefaultValue = 0;
			// 
			// dataColumnPortfolioID
			// 
			this.dataColumnPortfolioID.ColumnName = "PortfolioID";
			this.dataColumnPortfolioID.DataType = typeof(int);
			this.dataColumnPortfolioID.DefaultValue = 0;
			// 
			// TableHistory
			// 
			this.TableHistory.Columns.AddRange(new System.Data.DataColumn[] {
			this.dataColumnHistoryTicker,
			this.dataColumnHistoryCompany});
			this.TableHistory.TableName = "TableHistory";
			// 
			// dataColumnHistoryTicker
			// 
			this.dataColumnHistoryTicker.ColumnName = "Ticker";
			// 
			// dataColumnHistoryCompany
			// 
			this.dataColumnHistoryCompany.ColumnName = "Company";
			// 
			// toolTip
			// 
			this.toolTip.AutomaticDelay = 5;
			this.toolTip.AutoPopDelay = 1000;
			this.toolTip.InitialDelay = 5;
			this.toolTip.OwnerDraw = true;
			this.toolTip.ReshowDelay = 1;
			this.toolTip.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTip_Draw);
			// 
			// dataSetCash
			// 
			this.dataSetCash.DataSetName = "NewDataSet";
			this.dataSetCash.Tables.AddRange(new System.Data.DataTable[] {
			this.dataTableCash});
			// 
			// dataTableCash
			// 
			this.dataTableCash.Columns.AddRange(new System.Data.DataColumn[] {
			this.dataColumnCashTicker,
			this.dataColumnCashCompany});
			this.dataTableCash.TableName = "TableCash";
			// 
			// dataColumnCashTicker
			// 
			this.dataColumnCashTicker.ColumnName = "Ticker";
			this.dataColumnCashTicker.DefaultValue = "MARGIN";
			// 
			// dataColumnCashCompany
			// 
			this.dataColumnCashCompany.ColumnName = "Company";
			this.dataColumnCashCompany.DefaultValue = "Cash";
			// 
			// dataSetUserPortfolioLibrary
			// 
			this.dataSetUserPortfolioLibrary.DataSetName = "dataSetUserPortfolioLibrary";
			// 
			// dataSetSharedPortfolioLibrary
			// 
			this.dataSetSharedPortfolioLibrary.DataSetName = "dataSetSharedPortfolioLibrary";
			// 
			// dataSetPortfoliosAdmin
			// 
			this.dataSetPortfoliosAdmin.DataSetName = "dataSetPortfoliosAdmin";
			// 
			// dataSetCorespondenceList
			// 
			this.dataSetCorespondenceList.DataSetName = "dataSetCorespondenceList";
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "Select_All.png");
			this.imageList1.Images.SetKeyName(1, "Clear_All.png");
			// 
			// dataSetUserPortfolioPriceReturns
			// 
			this.dataSetUserPortfolioPriceReturns.DataSetName = "dataSetUserPortfolioPriceReturns";
			// 
			// dataSetAdminPortfolioPriceReturns
			// 
			this.dataSetAdminPortfolioPriceReturns.DataSetName = "dataSetAdminPortfolioPriceReturns";
			// 
			// portfolioHierarchyPadShared
			// 
			this.portfolioHierarchyPadShared.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
			this.portfolioHierarchyPadShared.Dock = System.Windows.Forms.DockStyle.Fill;
			this.portfolioHierarchyPadShared.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.portfolioHierarchyPadShared.Location = new System.Drawing.Point(0, 0);
			this.portfolioHierarchyPadShared.Name = "portfolioHierarchyPadShared";
			this.portfolioHierarchyPadShared.Size = new System.Drawing.Size(947, 509);
			this.portfolioHierarchyPadShared.TabIndex = 0;
			this.portfolioHierarchyPadShared.Load += new System.EventHandler(this.portfolioHierarchyPadShared_Load);
			// 
			// portfolioHierarchyPadUser
			// 
			this.portfolioHierarchyPadUser.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
			this.portfolioHierarchyPadUser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.portfolioHierarchyPadUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.portfolioHierarchyPadUser.Location = new System.Drawing.Point(0, 0);
			this.portfolioHierarchyPadUser.Name = "portfolioHierarchyPadUser";
			this.portfolioHierarchyPadUser.Size = new System.Drawing.Size(947, 509);
			this.portfolioHierarchyPadUser.TabIndex = 0;
			// 
			// PortfoliosLibrary
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(955, 666);
			this.Controls.Add(this.PortfoliosLibrary_Fill_Panel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(971, 685);
			this.Name = "PortfoliosLibrary";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Portfolios Library";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PortfoliosLibrary_FormClosing);
			this.Load += new System.EventHandler(this.PortfoliosLibrary_Load);
			this.Shown += new System.EventHandler(this.PortfoliosLibrary_Shown);
			this.PortfoliosLibrary_Fill_Panel.ResumeLayout(false);
			this.PortfoliosLibrary_Fill_Panel.PerformLayout();
			this.panelMainPad.ResumeLayout(false);
			this.panelTopFiller.ResumeLayout(false);
			this.tabControlLib.ResumeLayout(false);
			this.tabPageShared.ResumeLayout(false);
			this.panelPadShare.ResumeLayout(false);
			this.tabPageUser.ResumeLayout(false);
			this.panelPadUser.ResumeLayout(false);
			this.panelIncludeExclude.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.contextMenuStrip1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataSetMainDB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableFull)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.IndexesDescription)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.EconomicOvl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableMF)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableETF)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTablePeer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableComposites)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableExpandedMF)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TableHistory)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetCash)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableCash)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetUserPortfolioLibrary)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetSharedPortfolioLibrary)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetPortfoliosAdmin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetCorespondenceList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetUserPortfolioPriceReturns)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetAdminPortfolioPriceReturns)).EndInit();
			this.ResumeLayout(false);
		}

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel PortfoliosLibrary_Fill_Panel;
		private System.Windows.Forms.Panel panelMainPad;
		private System.Windows.Forms.OpenFileDialog openListsDialog;
		/// <summary>
		/// Holds the universes file read by LoadDataBases. Its MF, ETF and full ticker tables are
		/// the lookup sources for type repair and name fill.
		/// </summary>
		public System.Data.DataSet dataSetMainDB;
		public System.Data.DataTable dataTableFull;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private System.Data.DataColumn dataColumn3;
		private System.Data.DataColumn dataColumn4;
		private System.Data.DataColumn dataColumn5;
		private System.Data.DataColumn dataColumn6;
		private System.Data.DataColumn dataColumnGSector;
		public System.Data.DataTable IndexesDescription;
		private System.Data.DataColumn dataColumnID;
		private System.Data.DataColumn dataColumnLevel;
		private System.Data.DataColumn dataColumnDB;
		private System.Data.DataColumn dataColumnItem;
		private System.Data.DataColumn dataColumn7;
		private System.Data.DataColumn dataColumnName;
		private System.Data.DataColumn dataColumn8;
		public System.Data.DataTable EconomicOvl;
		private System.Data.DataColumn dataColumnCategory;
		private System.Data.DataColumn dataColumnDorveraTicker;
		private System.Data.DataColumn dataColumnFrequency;
		private System.Data.DataColumn dataColumnDisplayName;
		private System.Data.DataColumn dataColumnToolTip;
		public System.Data.DataTable dataTableMF;
		private System.Data.DataColumn dataColumnMFTicker;
		private System.Data.DataColumn dataColumnMFCompany;
		private System.Data.DataColumn dataColumnMFStrategyRepresent;
		public System.Data.DataTable dataTableETF;
		private System.Data.DataColumn dataColumnETFTicker;
		private System.Data.DataColumn dataColumnETFCompany;
		private System.Data.DataColumn dataColumnETFCategory;
		public System.Data.DataTable dataTablePeer;
		private System.Data.DataColumn dataColumnPeerCode;
		private System.Data.DataColumn dataColumnPeerDescription;
		public System.Data.DataTable dataTableComposites;
		private System.Data.DataColumn dataColumnCompositesName;
		private System.Data.DataColumn dataColumnCompositesID;
		private System.Data.DataColumn dataColumnTickersList;
		private System.Data.DataColumn dataColumnMethod;
		public System.Data.DataTable dataTableExpandedMF;
		private System.Data.DataColumn dataColumnExpandedTicker;
		private System.Data.DataColumn dataColumnExpandedCompany;
		private System.Data.DataColumn dataColumnObjective;
		private System.Data.DataColumn dataColumnExpandedPeerCode;
		private System.Data.DataColumn dataColumnYTD;
		private System.Data.DataColumn dataColumnRank;
		private System.Data.DataColumn dataColumnStrategyRepresent;
		private System.Data.DataColumn dataColumnPortfolioID;
		private System.Windows.Forms.Panel panelTopFiller;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Data.DataColumn dataColumnCompanyL;
		private System.Windows.Forms.ToolStripMenuItem accountAnalysisToolStripMenuItem;
		private System.Data.DataSet dataSetCash;
		/// <summary>
		/// Single-row table filled in the constructor and passed, with the MF, ETF and full tables,
		/// to the ticker lookups.
		/// </summary>
		public System.Data.DataTable dataTableCash;
		private System.Data.DataColumn dataColumnCashTicker;
		private System.Data.DataColumn dataColumnCashCompany;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripDropDownButton portfolioManagement;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCorespondenseList;
		public System.Windows.Forms.ToolStripButton toolStripButtonSet;
		private System.Windows.Forms.ToolStripButton toolStripButtonNewPortfolio;
		private System.Windows.Forms.ToolStripButton toolStripButtonSave;
		private System.Windows.Forms.ToolStripButton toolStripButtonClose;
		private System.Windows.Forms.Panel panelIncludeExclude;
		public System.Windows.Forms.TabControl tabControlLib;
		public System.Windows.Forms.TabPage tabPageShared;
		private System.Windows.Forms.Panel panelPadShare;
		public System.Windows.Forms.TabPage tabPageUser;
		private System.Windows.Forms.Panel panelPadUser;
		/// <summary>
		/// The two library data sets. activeDataSet always refers to one of them, chosen together
		/// with the active pad and type.
		/// </summary>
		public System.Data.DataSet dataSetUserPortfolioLibrary;
		public System.Data.DataSet dataSetSharedPortfolioLibrary;
		public SolbeTix.Controls.PortfolioHierarchyPad portfolioHierarchyPadShared;
		public SolbeTix.Controls.PortfolioHierarchyPad portfolioHierarchyPadUser;
		public System.Data.DataSet dataSetPortfoliosAdmin;
		private System.Windows.Forms.ToolStripMenuItem usersRightsRolesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPrice;
		private System.Windows.Forms.ToolStripMenuItem reportsSettingsToolStripMenuItem;
		private System.Windows.Forms.Label labelSave;
		private System.Windows.Forms.ToolStripButton toolStripButtonSelectAll;
		public System.Data.DataSet dataSetCorespondenceList;
		private System.Windows.Forms.ImageList imageList1;
		public System.Data.DataSet dataSetUserPortfolioPriceReturns;
		public System.Data.DataSet dataSetAdminPortfolioPriceReturns;
		private System.Windows.Forms.ToolStripDropDownButton toolStripButtonDeleteAll;
		private System.Windows.Forms.ToolStripMenuItem deleteCheckedToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteCurrentDateToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteLibraryDatabaseToolStripMenuItem;
		private System.Windows.Forms.ToolStripButton toolStripButtonImportPortfolio;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox checkBoxExcludeCash_PA;
		private System.Windows.Forms.CheckBox checkBoxExcludeCustom_PA;
		private System.Windows.Forms.CheckBox checkBoxExcludeETF_PA;
		private System.Windows.Forms.CheckBox checkBoxExcludeMF_PA;
		private System.Windows.Forms.ToolStripMenuItem deleteHistoryCheckedToolStripMenuItem1;
		public System.Data.DataTable TableHistory;
		private System.Data.DataColumn dataColumnHistoryTicker;
		private System.Data.DataColumn dataColumnHistoryCompany;
		private System.Windows.Forms.ToolStripButton toolStripButtonSearch;
		private System.Windows.Forms.ToolStripMenuItem deleteAllFromCurrentDateToolStripMenuItem;
	}
}
