/*
 * Keeps the market monitor's watch lists and view settings in the main form's DataSet and saves
 * them to an XML file under the user root directory. Each watch list is its own DataTable of
 * tickers. The "StatusOfWatchLists" table holds each list's name, checked status, source path and
 * display order. Lists are filled from tab-separated ticker files, from a CSV written by an
 * external rep32.exe run, or from an in-memory list. Load reads the XML, rebuilds lists from their
 * sources and restores UI state, then clears itIsFirstLoadTime; until that happens, Save and every
 * Save* or status setter does nothing. ReloadClosePrices and ReloadQuotesInformation send requests
 * built from the checked lists' tickers and fill the public dictionaries.
 */
using Infragistics.Win.UltraWinToolbars;
using PrisaDex.Constants;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using PrisaDex.Controls;
using PrisaDex.Properties;
using ZBaseWrapper.CommonParts;

namespace PrisaDex.Management
{
	public class DataManager
	{
		/// <summary>
		/// The form whose DataSet, list boxes, toolbar and date picker these methods read and
		/// write. Most methods dereference it, so it has to be assigned before they run.
		/// </summary>
		public FormNew mainform;
		/// <summary>
		/// These three snapshot dictionaries are cleared and refilled together by
		/// ReloadQuotesInformation.
		/// </summary>
		public Dictionary<string, string> SnapshotRealTimeQuotesDictionary = new Dictionary<string, string>();
		public Dictionary<string, string> SnapshotDelayedQuotesDictionary = new Dictionary<string, string>();
		public Dictionary<string, string> SnapshotAggregateQuotesDictionary = new Dictionary<string, string>();
		/// <summary>
		/// Close prices for company tickers, filled by ReloadClosePrices together with the mutual
		/// fund and ETF dictionaries on the next two lines.
		/// </summary>
		public Dictionary<string, string> priceDictionary = new Dictionary<string, string>();
		public Dictionary<string, string> priceMFDictionary = new Dictionary<string, string>();
		public Dictionary<string, string> priceETFDictionary = new Dictionary<string, string>();
		public Dictionary<string, string> customReportDictionary = new Dictionary<string, string>();
		/// <summary>
		/// Starts true and is cleared only at the end of Load. While it is true, Save, the Save*
		/// methods and SetStatusOnGroup return without writing, so the group rebuilds during Load
		/// do not write the file back.
		/// </summary>
		public bool itIsFirstLoadTime = true;

		/// <summary>
		/// Doubles each single quote so a name can sit inside a quoted DataTable.Select literal,
		/// e.g. Q1's picks becomes Q1''s picks. A null value is returned unchanged.
		/// </summary>
		private static string EscapeFilterValue(string value)
		{
			return value == null ? value : value.Replace("'", "''");
		}

		/// <summary>
		/// Removes the saved watch list file. Any exception, such as one for a locked file or a
		/// missing directory, is swallowed, so the caller never learns whether the delete happened.
		/// </summary>
		public void DeleteOldDatabase()
		{
			try
			{
				string path = string.Format("{0}\\MarketMonitor\\MarketMonitorWatchList.xml", ConstantsHolder.userRootDir);
				File.Delete(path);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Empties all three price dictionaries first, so a kind whose request comes back empty
		/// ends with no prices rather than stale ones. Companies, mutual funds and ETFs are then
		/// requested in that order, each into its own dictionary.
		/// </summary>
		public void ReloadClosePrices()
		{
			priceDictionary.Clear();
			priceMFDictionary.Clear();
			priceETFDictionary.Clear();
			string companiesRequest = BuildMergeRequestForClosePriceForAllTickers();
			if (companiesRequest.Length > 0)
			{
				CommonFunctions.LoadMarketReport("Load Close Price For Last 14 Days", companiesRequest, "PriceRequestForAllTickers", priceDictionary);
			}

			string mutualFundsRequest = BuildMergeRequestForClosePriceForAllMFTickers();
			if (mutualFundsRequest.Length > 0)
			{
				CommonFunctions.LoadMarketReport("Load MF Close Price For Last 14 Days", mutualFundsRequest, "PriceRequestForAllMFTickers", priceMFDictionary);
			}

			string etfRequest = BuildMergeRequestForClosePriceForETFTickers();
			if (etfRequest.Length > 0)
			{
				CommonFunctions.LoadMarketReport("Load ETF Close Price For Last 14 Days", etfRequest, "PriceRequestForAllETFTickers", priceETFDictionary);
			}
		}

		/// <summary>
		/// Builds the company close-price request. It takes the "TKR" tickers of every checked
		/// list, adds the top-watch ticker and the major-market-indicator keys, and then appends a
		/// report section.
		/// </summary>
		private string BuildMergeRequestForClosePriceForAllTickers()
		{
			StepPerformance step = null;
			step = StatisticsManager.currentAction.AddStep("Build Request For Close Price For All Tickers");
			StringBuilder stringBuilder = new StringBuilder();
			StringCollection listAllTickersByType = GetListAllTickersByType(CommonFunctions.TypeOfUniverseList.individualCompanies);
			// Only the full table is passed, so the top-watch ticker is classified against the
			// company universe alone.
			CommonFunctions.TypeOfUniverseList tickerType = CommonFunctions.GetTickerType(Settings.Default.TopWatchTicker, null, null, CommonFunctions.main.dataTableFull);
			// The ticker is appended only when GetTickerType returns the enum's zero value and the
			// ticker is not already present, which keeps it from being requested twice.
			if ((int)tickerType == 0 && !listAllTickersByType.Contains(Settings.Default.TopWatchTicker))
			{
				listAllTickersByType.Add(Settings.Default.TopWatchTicker);
			}

			// The conversion map is shared through CommonFunctions and loaded only while it is
			// empty, so later calls reuse the first load.
			if (CommonFunctions.majorMarketIndicatorsConvert.Count == 0)
			{
				string line = null;
				// A file on disk under rootDir takes precedence over the copy embedded in the
				// assembly.
				string path = string.Format("{0}\\LANSARO51\\MajorMarketIndicatorsConvert.txt", ConstantsHolder.rootDir);
				if (File.Exists(path))
				{
					using (StreamReader streamReader = new StreamReader(path))
					{
						while ((line = streamReader.ReadLine()) != null)
						{
							string[] fields = line.Split('\t');
							// Each usable line has exactly two tab-separated fields; the second
							// becomes the key and the first the value. Lines with any other field
							// count are ignored.
							if (fields.Length == 2)
							{
								CommonFunctions.majorMarketIndicatorsConvert.Add(fields[1], fields[0]);
							}
						}
					}
				}
				else
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					Stream manifestResourceStream = executingAssembly.GetManifestResourceStream("PrisaDex.Management.MajorMarketIndicatorsConvert.txt");
					using (StreamReader resourceReader = new StreamReader(manifestResourceStream))
					{
						while ((line = resourceReader.ReadLine()) != null)
						{
							string[] fields = line.Split('\t');
							if (fields.Length == 2)
							{
								CommonFunctions.majorMarketIndicatorsConvert.Add(fields[1], fields[0]);
							}
						}
					}
				}
			}

			// Every conversion key is appended to the ticker list, so prices for these entries are
			// requested with the checked lists' tickers.
			foreach (KeyValuePair<string, string> majorMarketIndicatorsConvert in CommonFunctions.majorMarketIndicatorsConvert)
			{
				listAllTickersByType.Add(majorMarketIndicatorsConvert.Key);
			}

			StringBuilder dateColumns = new StringBuilder();
			DateTime now = DateTime.Now;
			// Two date columns follow the recent column: the start day picked on the form and
			// yesterday, each formatted MM/dd/yy and followed by a tab.
			dateColumns.AppendFormat("  6_{0}_V{1}", mainform.dateTimePickerStartDay.Value.ToString("MM/dd/yy"), '\t');
			dateColumns.AppendFormat("  6_{0}_V{1}", now.AddDays(-1.0).ToString("MM/dd/yy"), '\t');
			// Resulting layout: /TKRLIST, then a tab before each ticker, then the /END, /REPORT
			// ALL and [COLUMNS] section. With tickers A and B the request starts
			// "/TKRLIST\tA\tB\t/END".
			stringBuilder.Append("/TKRLIST");
			for (int i = 0; i < listAllTickersByType.Count; i++)
			{
				stringBuilder.AppendFormat("{0}{1}", '\t', listAllTickersByType[i]);
			}

			// "/TKRLIST" has already been appended, so this check passes even with no tickers and
			// the request is never empty.
			if (stringBuilder.Length > 0)
			{
				stringBuilder.Append("\t/END\t/REPORT ALL\t[COLUMNS]\tDBDP\t  1_Recent_V\t" + dateColumns.ToString() + "DBCM\t  [C] (i21|(i5*i20))__V\t/END");
			}

			step.FinishStep();
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Same request layout as the company builder, using the checked lists' "ETFTKR" tickers.
		/// There are no conversion entries, and the column list ends after the two date columns.
		/// </summary>
		private string BuildMergeRequestForClosePriceForETFTickers()
		{
			StepPerformance step = null;
			step = StatisticsManager.currentAction.AddStep("Build Request For Close Price For ETF Tickers");
			StringBuilder stringBuilder = new StringBuilder();
			StringCollection listAllTickersByType = GetListAllTickersByType(CommonFunctions.TypeOfUniverseList.exchangeTradedFunds);
			// Only the ETF table is passed, so the top-watch ticker is added here only when it
			// classifies as an exchange-traded fund.
			CommonFunctions.TypeOfUniverseList tickerType = CommonFunctions.GetTickerType(Settings.Default.TopWatchTicker, null, CommonFunctions.main.dataTableETF, null);
			if (tickerType == CommonFunctions.TypeOfUniverseList.exchangeTradedFunds && !listAllTickersByType.Contains(Settings.Default.TopWatchTicker))
			{
				listAllTickersByType.Add(Settings.Default.TopWatchTicker);
			}

			StringBuilder dateColumns = new StringBuilder();
			DateTime now = DateTime.Now;
			dateColumns.AppendFormat("  6_{0}_V{1}", mainform.dateTimePickerStartDay.Value.ToString("MM/dd/yy"), '\t');
			dateColumns.AppendFormat("  6_{0}_V{1}", now.AddDays(-1.0).ToString("MM/dd/yy"), '\t');
			stringBuilder.Append("/TKRLIST");
			for (int i = 0; i < listAllTickersByType.Count; i++)
			{
				stringBuilder.AppendFormat("{0}{1}", '\t', listAllTickersByType[i]);
			}

			if (stringBuilder.Length > 0)
			{
				stringBuilder.Append("\t/END\t/REPORT ALL\t[COLUMNS]\tDBDP\t  1_Recent_V\t" + dateColumns.ToString() + "/END");
			}

			step.FinishStep();
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Builds the mutual fund request from the checked lists' "MFTKR" tickers. Its column
		/// prefix and column names differ from the other two builders.
		/// </summary>
		private string BuildMergeRequestForClosePriceForAllMFTickers()
		{
			StepPerformance step = null;
			step = StatisticsManager.currentAction.AddStep("Build Request For Close Price For All MF Tickers");
			StringBuilder stringBuilder = new StringBuilder();
			StringCollection listAllTickersByType = GetListAllTickersByType(CommonFunctions.TypeOfUniverseList.mutualFunds);
			CommonFunctions.TypeOfUniverseList tickerType = CommonFunctions.GetTickerType(Settings.Default.TopWatchTicker, CommonFunctions.main.dataTableMF, null, null);
			if (tickerType == CommonFunctions.TypeOfUniverseList.mutualFunds && !listAllTickersByType.Contains(Settings.Default.TopWatchTicker))
			{
				listAllTickersByType.Add(Settings.Default.TopWatchTicker);
			}

			// Unlike the company and ETF builders, this one returns an empty string when no fund
			// tickers are found, so ReloadClosePrices skips the fund load.
			if (listAllTickersByType.Count == 0)
			{
				return stringBuilder.ToString();
			}

			StringBuilder dateColumns = new StringBuilder();
			DateTime now = DateTime.Now;
			dateColumns.AppendFormat("  8_{0}_V{1}", mainform.dateTimePickerStartDay.Value.ToString("MM/dd/yy"), '\t');
			dateColumns.AppendFormat("  8_{0}_V{1}", now.AddDays(-1.0).ToString("MM/dd/yy"), '\t');
			stringBuilder.Append("/TKRLIST");
			for (int i = 0; i < listAllTickersByType.Count; i++)
			{
				stringBuilder.AppendFormat("{0}{1}", '\t', listAllTickersByType[i]);
			}

			if (stringBuilder.Length > 0)
			{
				stringBuilder.Append("\t/END\t/REPORT ALL\t[COLUMNS]\tMFNAVD\t  1_Recent_V\t" + dateColumns.ToString() + "/END");
			}

			step.FinishStep();
			return stringBuilder.ToString();
		}

		/// <summary>
		/// All three snapshots are cleared before any reload starts, then refilled in the order
		/// delayed, real-time, aggregate.
		/// </summary>
		public void ReloadQuotesInformation()
		{
			SnapshotDelayedQuotesDictionary.Clear();
			SnapshotRealTimeQuotesDictionary.Clear();
			SnapshotAggregateQuotesDictionary.Clear();
			CommonFunctions.LoadSnapshotOfAllAvailableDelayedQuotes(SnapshotDelayedQuotesDictionary);
			CommonFunctions.LoadSnapshotOfAllAvailableRealTimeQuotes(SnapshotRealTimeQuotesDictionary);
			CommonFunctions.LoadSnapshotOfAllAggregateQuotes(SnapshotAggregateQuotesDictionary);
		}

		public void Save()
		{
			// Skipped during the first load, so the group rebuilds inside Load do not rewrite the
			// file they are reading.
			if (!itIsFirstLoadTime)
			{
				// Commits pending edits across the whole DataSet before writing. The file is
				// written with its schema inline so Load can read it back with
				// XmlReadMode.ReadSchema.
				mainform.marketMonitorDataSet.AcceptChanges();
				string path = string.Format("{0}\\MarketMonitor\\MarketMonitorWatchList.xml", ConstantsHolder.userRootDir);
				mainform.marketMonitorDataSet.WriteXml(path, XmlWriteMode.WriteSchema);
			}
		}

		/// <summary>
		/// Returns true only when the saved file exists and at least one watch list is present
		/// after restoring. When the file is missing, or it yields no lists, default lists are
		/// created and false is returned. Either way, the major-market-indicator list is ensured,
		/// status order is synced to the list box and the organize combo is restored.
		/// </summary>
		public bool Load()
		{
			bool result = false;
			string path = string.Format("{0}\\MarketMonitor\\MarketMonitorWatchList.xml", ConstantsHolder.userRootDir);
			if (File.Exists(path))
			{
				string fileText = null;
				bool schemaPatched = false;
				using (StreamReader streamReader = new StreamReader(path))
				{
					fileText = streamReader.ReadToEnd();
					// The patch is triggered only by the Volume declaration. When it fires, Volume
					// is retyped to xs:int and Weight to xs:double, so the file can be read into
					// the current table shapes.
					if (fileText.IndexOf("name=\"Volume\" type=\"xs:unsignedInt\"") != -1)
					{
						fileText = fileText.Replace("name=\"Volume\" type=\"xs:unsignedInt\"", "name=\"Volume\" type=\"xs:int\"");
						fileText = fileText.Replace("name=\"Weight\" type=\"xs:unsignedInt\"", "name=\"Weight\" type=\"xs:double\"");
						schemaPatched = true;
					}
				}

				// The patched text is written back only after the reader has been disposed, so the
				// file is no longer open when it is overwritten.
				if (schemaPatched)
				{
					using (StreamWriter streamWriter = new StreamWriter(path))
					{
						streamWriter.Write(fileText);
					}
				}

				// Rows and list box items are cleared before ReadXml, so the file's contents
				// replace the previous state instead of adding to it.
				mainform.marketMonitorDataSet.Clear();
				mainform.watchListsCheckedListBox.Items.Clear();
				mainform.marketMonitorDataSet.ReadXml(path, XmlReadMode.ReadSchema);
				mainform.itIsReady = false;
				// Re-reads every listed group from its source file and then drops invalid tickers.
				// This happens before GetList fills the list box.
				RefreshGroupsContentByPresentTime();
				GetList(mainform.watchListsCheckedListBox);
				RestoreActiveColumnsState(mainform.activeColumnsCheckedListBox);
				RestoreSortOrder(mainform.sortCheckedListBox);
				RestoreTypeOfSort(mainform.radioButtonAscending);
				mainform.viewAs = RestoreTypeOfView(mainform.chainRadioButton, mainform.separateRadioButton);
				RestoreStartDay();
				// An XML file holding no lists is treated like a missing one: defaults are added
				// and the method still reports false.
				if (mainform.watchListsCheckedListBox.Items.Count == 0)
				{
					InitEmptyWatchList();
					result = false;
				}
				else
				{
					result = true;
				}
			}
			else
			{
				InitEmptyWatchList();
			}

			// These steps run on both paths. The status table is renumbered to the list box order
			// built by GetList, which puts the major-market-indicator list first.
			CheckWatchListForMajorMarketIndicators();
			SetNewOrderOfTickersLists(mainform.watchListsCheckedListBox.Items);
			// The organize combo sits in the first toolbar under the View menu, then Organize,
			// then OrgBy; the casts assume those tool types.
			PopupMenuTool viewMenu = (PopupMenuTool)mainform.ultraToolbarsManager.Toolbars[0].Tools["View"];
			PopupMenuTool organizeMenu = (PopupMenuTool)viewMenu.Tools["Organize"];
			ComboBoxTool combo = (ComboBoxTool)organizeMenu.Tools["OrgBy"];
			RestoreTypeOfOrganize(combo);
			// Clearing the flag last lets the restore steps above call setters without triggering
			// saves.
			itIsFirstLoadTime = false;
			return result;
		}

		/// <summary>
		/// Acts only when the list box is empty. It adds up to three lists from the Ports folder in
		/// the order: major market indicators, the third default, then the second default. Files
		/// that do not exist are skipped, and each added list's Order follows that sequence.
		/// </summary>
		private void InitEmptyWatchList()
		{
			string path = null;
			if (mainform.watchListsCheckedListBox.Items.Count == 0)
			{
				path = string.Format("{0}\\Ports\\{1}", ConstantsHolder.userRootDir, Settings.Default.MajorMarketIndicators);
				if (File.Exists(path))
				{
					AddTickersGroup(path);
				}

				path = string.Format("{0}\\Ports\\{1}", ConstantsHolder.userRootDir, Settings.Default.DefaultTickersListThird);
				if (File.Exists(path))
				{
					AddTickersGroup(path);
				}

				path = string.Format("{0}\\Ports\\{1}", ConstantsHolder.userRootDir, Settings.Default.DefaultTickersListSecond);
				if (File.Exists(path))
				{
					AddTickersGroup(path);
				}

				// AddTickersGroup does not touch the list box, so it is refilled here from the
				// status table.
				GetList(mainform.watchListsCheckedListBox);
			}
		}

		/// <summary>
		/// When the list box has no item equal to the MajorMarketIndicators setting, this loads
		/// that list from the Ports folder. If the file is absent, it first writes the embedded
		/// copy to that path.
		/// </summary>
		private void CheckWatchListForMajorMarketIndicators()
		{
			string path = null;
			if (!mainform.watchListsCheckedListBox.Items.Contains(Settings.Default.MajorMarketIndicators))
			{
				path = string.Format("{0}\\Ports\\{1}", ConstantsHolder.userRootDir, Settings.Default.MajorMarketIndicators);
				if (File.Exists(path))
				{
					AddTickersGroup(path);
				}
				else
				{
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					Stream manifestResourceStream = executingAssembly.GetManifestResourceStream("PrisaDex.Management.Major Market Indicators.txt");
					// The embedded text is taken from a single Read of at most 8192 bytes, decoded
					// as UTF-8, and saved before AddTickersGroup reads it back from disk.
					int bufferSize = 8192;
					int bytesRead = 0;
					byte[] buffer = new byte[bufferSize];
					bytesRead = manifestResourceStream.Read(buffer, 0, bufferSize);
					string resourceText = Encoding.UTF8.GetString(buffer, 0, bytesRead);
					using (StreamWriter streamWriter = new StreamWriter(path))
					{
						streamWriter.Write(resourceText);
					}

					AddTickersGroup(path);
				}

				GetList(mainform.watchListsCheckedListBox);
			}
		}

		/// <summary>
		/// Does nothing unless a table with this name exists. Otherwise the first matching status
		/// row and the group table are both removed, the file is saved and the list box is
		/// refilled.
		/// </summary>
		public void DeleteTickersGroup(string nameOfGroup)
		{
			if (mainform.marketMonitorDataSet.Tables.Contains(nameOfGroup))
			{
				DataTable dataTable = mainform.marketMonitorDataSet.Tables["StatusOfWatchLists"];
				DataRow[] statusRows = dataTable.Select($" WatchListName='{EscapeFilterValue(nameOfGroup)}' ");
				if (statusRows.Length != 0)
				{
					dataTable.Rows.Remove(statusRows[0]);
				}

				dataTable.AcceptChanges();
				mainform.marketMonitorDataSet.Tables.Remove(nameOfGroup);
				Save();
				// itIsReady is held false while GetList rebuilds the list box and set back to true
				// afterwards.
				mainform.itIsReady = false;
				GetList(mainform.watchListsCheckedListBox);
				mainform.itIsReady = true;
			}
		}

		/// <summary>
		/// Removes every group table named in the status table along with its status row. The
		/// status table itself remains, empty, and is saved that way.
		/// </summary>
		public void DeleteAllTickersGroup()
		{
			mainform.itIsReady = false;
			DataTable dataTable = mainform.marketMonitorDataSet.Tables["StatusOfWatchLists"];
			DataRow[] statusRows = dataTable.Select();
			if (statusRows.Length != 0)
			{
				for (int i = 0; i < statusRows.Length; i++)
				{
					// The group table is removed by the name taken from the status row before that
					// row is deleted, since the name is read from the row.
					mainform.marketMonitorDataSet.Tables.Remove((string)statusRows[i]["WatchListName"]);
					dataTable.Rows.Remove(statusRows[i]);
				}
			}

			dataTable.AcceptChanges();
			Save();
			GetList(mainform.watchListsCheckedListBox);
			mainform.itIsReady = true;
		}

		/// <summary>
		/// Rebuilds the lists whose paths were queued in the form's listOfUpdatedPortfolios and
		/// returns true when anything was queued. Paths are copied out first, so the dictionary is
		/// already empty while they are processed.
		/// </summary>
		public bool RefreshGroupsContentByAlert()
		{
			bool result = false;
			StringCollection stringCollection = new StringCollection();
			if (mainform.listOfUpdatedPortfolios.Count > 0)
			{
				foreach (KeyValuePair<string, string> listOfUpdatedPortfolio in mainform.listOfUpdatedPortfolios)
				{
					stringCollection.Add(listOfUpdatedPortfolio.Value);
				}

				mainform.listOfUpdatedPortfolios.Clear();
				for (int i = 0; i < stringCollection.Count; i++)
				{
					ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList typeOfList = ZBaseWrapper.CommonParts.CommonFunctions.GetTypeOfList(stringCollection[i]);
					// The three binary list kinds are regenerated through rep32.exe, and every
					// other kind is re-read as a ticker file. Unlike
					// RefreshGroupsContentByPresentTime, no IsAdventInstalled check is made here.
					if (typeOfList == ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.binaryAxysPF || typeOfList == ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.binaryAxysGRP || typeOfList == ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.binaryAxysCPG)
					{
						string extension = Path.GetExtension(stringCollection[i]);
						// The extension test is case-sensitive. For example, Clients.grp is run
						// with the "+@" prefix, while Clients.GRP or a .pf file is run with no
						// prefix.
						if (extension == ".grp" || extension == ".cpg")
						{
							CreateSnapshotFromAxysPortfolio(stringCollection[i], ConstantsHolder.aventAxysRootDir, "+@");
						}
						else
						{
							CreateSnapshotFromAxysPortfolio(stringCollection[i], ConstantsHolder.aventAxysRootDir, string.Empty);
						}
					}
					else
					{
						AddTickersGroup(stringCollection[i]);
					}
				}

				result = true;
			}

			return result;
		}

		/// <summary>
		/// Removes rows with invalid tickers from every group named in the status table, visiting
		/// groups in Order. The major-market-indicator group is exempt, matched case-insensitively
		/// by file name without extension. Names with no table are skipped.
		/// </summary>
		public void ValidateGroups()
		{
			DataTable dataTable = mainform.marketMonitorDataSet.Tables["StatusOfWatchLists"];
			DataRow[] statusRows = dataTable.Select("", "ORDER ASC");
			if (statusRows.Length == 0)
			{
				return;
			}

			for (int i = 0; i < statusRows.Length; i++)
			{
				DataTable groupTable = null;
				string groupName = (string)statusRows[i]["WatchListName"];
				if (string.Compare(Path.GetFileNameWithoutExtension(Settings.Default.MajorMarketIndicators), groupName, true) != 0 && mainform.marketMonitorDataSet.Tables.Contains(groupName))
				{
					groupTable = mainform.marketMonitorDataSet.Tables[groupName];
					// Walks backward so that rows removed immediately by Delete, such as newly
					// added ones, do not shift the indexes still to be visited.
					for (int rowIndex = groupTable.Rows.Count - 1; rowIndex >= 0; rowIndex--)
					{
						bool isValid = ZBaseWrapper.CommonParts.CommonFunctions.ValidateTicker((string)groupTable.Rows[rowIndex]["Ticker"]);
						if (!isValid)
						{
							groupTable.Rows[rowIndex].Delete();
						}
					}

					// AcceptChanges drops the rows marked deleted above from the table.
					groupTable.AcceptChanges();
				}
			}
		}

		/// <summary>
		/// Rebuilds every listed group from its source, in Order, and then validates all of them. A
		/// row with no FullPath falls back to the Ports folder. For example, a list named Tech with
		/// a blank path becomes &lt;userRootDir&gt;\Ports\Tech.txt.
		/// </summary>
		public void RefreshGroupsContentByPresentTime()
		{
			StringCollection stringCollection = new StringCollection();
			DataTable dataTable = mainform.marketMonitorDataSet.Tables["StatusOfWatchLists"];
			DataRow[] statusRows = dataTable.Select("", "ORDER ASC");
			if (statusRows.Length != 0)
			{
				for (int i = 0; i < statusRows.Length; i++)
				{
					string path = null;
					if (statusRows[i]["FullPath"] is DBNull || ((string)statusRows[i]["FullPath"]).Trim() == string.Empty)
					{
						path = string.Format("{0}\\Ports", ConstantsHolder.userRootDir) + "\\" + (string)statusRows[i]["WatchListName"] + ".txt";
					}
					else
					{
						path = ((string)statusRows[i]["FullPath"]).Trim();
					}

					stringCollection.Add(path);
				}
			}

			// Checked once before the loop. When it is false, binary list kinds fall through to
			// AddTickersGroup and are read like plain ticker files.
			bool adventInstalled = mainform.IsAdventInstalled();
			for (int j = 0; j < stringCollection.Count; j++)
			{
				ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList typeOfList = ZBaseWrapper.CommonParts.CommonFunctions.GetTypeOfList(stringCollection[j]);
				if (adventInstalled)
				{
					if (typeOfList == ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.binaryAxysPF || typeOfList == ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.binaryAxysGRP || typeOfList == ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.binaryAxysCPG)
					{
						string extension = Path.GetExtension(stringCollection[j]);
						if (extension == ".grp" || extension == ".cpg")
						{
							// Group and composite files get the "+@" prefix on the -p argument.
							// Other binary portfolios get none; see
							// CreateSnapshotFromAxysPortfolio.
							CreateSnapshotFromAxysPortfolio(stringCollection[j], ConstantsHolder.aventAxysRootDir, "+@");
							continue;
						}

						CreateSnapshotFromAxysPortfolio(stringCollection[j], ConstantsHolder.aventAxysRootDir, string.Empty);
						continue;
					}
				}

				AddTickersGroup(stringCollection[j]);
			}

			ValidateGroups();
		}

		/// <summary>
		/// Returns only the rows typed "TKR", so fund and ETF entries are left out. A name with no
		/// table gives an empty collection.
		/// </summary>
		public StringCollection GetTickersListFromGroup(string groupName)
		{
			DataTable dataTable = null;
			StringCollection stringCollection = new StringCollection();
			if (mainform.marketMonitorDataSet.Tables.Contains(groupName))
			{
				dataTable = mainform.marketMonitorDataSet.Tables[groupName];
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					if ((string)dataTable.Rows[i]["Type"] == "TKR")
					{
						stringCollection.Add((string)dataTable.Rows[i]["Ticker"]);
					}
				}
			}

			return stringCollection;
		}

		/// <summary>
		/// Loads or refreshes the group named by the file name without extension, so Ports\Tech.txt
		/// becomes group Tech. A missing file leaves everything untouched, and an empty file keeps
		/// the existing rows. Otherwise the rows are replaced from the file and the status row is
		/// created or updated before saving.
		/// </summary>
		public void AddTickersGroup(string pathOnTickersGroup)
		{
			DataTable dataTable = null;
			bool status = true;
			bool fileExists = File.Exists(pathOnTickersGroup);
			string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(pathOnTickersGroup);
			if (!mainform.marketMonitorDataSet.Tables.Contains(fileNameWithoutExtension))
			{
				if (fileExists)
				{
					// New groups copy the form's pattern table so every group has the same
					// columns.
					dataTable = mainform.TablePatternTickersGroup.Clone();
					dataTable.TableName = fileNameWithoutExtension;
					mainform.marketMonitorDataSet.Tables.Add(dataTable);
				}
			}
			else
			{
				dataTable = mainform.marketMonitorDataSet.Tables[fileNameWithoutExtension];
			}

			DataTable statusTable = mainform.marketMonitorDataSet.Tables["StatusOfWatchLists"];
			DataRow[] statusRows = statusTable.Select($" WatchListName='{EscapeFilterValue(fileNameWithoutExtension)}' ");
			if (statusRows.Length != 0)
			{
				// The existing checked state is read before the refill. It defaults to true when
				// there is no status row yet.
				status = (bool)statusRows[0]["Status"];
			}

			if (!fileExists)
			{
				return;
			}

			using (StreamReader streamReader = new StreamReader(pathOnTickersGroup))
			{
				long length = streamReader.BaseStream.Length;
				// The length is checked with a reader open, and the table is cleared only for a
				// non-empty file. A zero-length file returns here, leaving the old rows and status
				// unchanged.
				if (length > 0)
				{
					dataTable.Clear();
				}
				else
				{
					return;
				}
			}

			// FillGroup reopens the file itself; the reader above has already been disposed.
			FillGroup(pathOnTickersGroup, dataTable);
			dataTable.AcceptChanges();
			bool hasTickers = dataTable.Rows.Count > 0;
			// A group that ends with no valid tickers is unchecked, even if it was checked before.
			if (!hasTickers)
			{
				status = false;
			}

			int count = statusTable.Rows.Count;
			if (statusRows.Length == 0)
			{
				DataRow dataRow = statusTable.NewRow();
				dataRow["WatchListName"] = fileNameWithoutExtension;
				// A new row uses hasTickers directly, and takes its Order from the count before it is
				// added, so it goes last.
				dataRow["Status"] = hasTickers;
				dataRow["FullPath"] = pathOnTickersGroup;
				dataRow["Order"] = count;
				statusTable.Rows.Add(dataRow);
			}
			else
			{
				statusRows[0]["WatchListName"] = fileNameWithoutExtension;
				statusRows[0]["Status"] = status;
				statusRows[0]["FullPath"] = pathOnTickersGroup;
			}

			statusTable.AcceptChanges();
			Save();
		}

		/// <summary>
		/// Runs rep32.exe from sAdvDir to export a portfolio snapshot to Temp\zirh.csv, then loads
		/// that CSV as a group. sAdvDir is joined directly to the exe name, so it needs its
		/// trailing separator. A missing portfolio file, or any exception during the run, is passed
		/// to ExceptionReport instead of being thrown.
		/// </summary>
		public void CreateSnapshotFromAxysPortfolio(string sPortfolioPath, string sAdvDir, string groupPrefix)
		{
			if (File.Exists(sPortfolioPath))
			{
				DateTime now = DateTime.Now;
				string dateArgument = now.ToString("MMddyy");
				string csvPath = $"{ConstantsHolder.userRootDir}\\Temp\\zirh.csv";
				try
				{
					ProcessStartInfo processStartInfo = new ProcessStartInfo(sAdvDir + "rep32.exe");
					processStartInfo.WorkingDirectory = sAdvDir;
					Process process = new Process();
					// Passes the zirhA.mac file from the user command folder, today's date as
					// MMddyy, the prefix joined to the portfolio path, and the Temp folder. For
					// example, prefix "+@" with Clients.grp gives -p+@ followed by the full path.
					string arguments = string.Format("-m{0}\\zirhA.mac -u -b{1} -q -p{2} -t{3}\\Temp", ConstantsHolder.userCommandDir, dateArgument, groupPrefix + sPortfolioPath, ConstantsHolder.userRootDir);
					// Mono reads backslashes in the arguments as escapes, so its paths go with the system's separator.
					processStartInfo.Arguments = arguments.Replace('\\', Path.DirectorySeparatorChar);
					processStartInfo.Verb = "open";
					process.StartInfo = processStartInfo;
					// Writes the command line to Temp\<portfolio name>.txt before the run.
					using (StreamWriter streamWriter = new StreamWriter($"{ConstantsHolder.userRootDir}\\Temp\\{Path.GetFileNameWithoutExtension(sPortfolioPath)}.txt"))
					{
						streamWriter.WriteLine(sAdvDir + $"rep32.exe  {arguments}");
					}

					process.StartInfo.UseShellExecute = false;
					// Deleting any earlier CSV first means a run that writes no output leaves no
					// file, so AddAxysTickersGroup returns without loading stale tickers.
					if (File.Exists(csvPath))
						File.Delete(csvPath);
					process.Start();
					// Blocks until rep32.exe exits, because the CSV is read right afterwards.
					process.WaitForExit();
					AddAxysTickersGroup(sPortfolioPath, csvPath);
				}
				catch (Exception ex)
				{
					CommonFunctions.ExceptionReport(ex, "Create Snapshot From Axys Portfolio");
				}
			}
			else
			{
				CommonFunctions.ExceptionReport(new Exception("Not exist file: " + sPortfolioPath), "Create Snapshot From Axys Portfolio");
			}
		}

		/// <summary>
		/// Loads the rep32.exe CSV into a group named after the portfolio file plus " (Axys)", e.g.
		/// Growth.pf becomes "Growth (Axys)". Both the portfolio and the CSV must exist, and an
		/// empty CSV keeps the old rows. Unlike AddTickersGroup, Status is set straight from
		/// whether rows were loaded, so an earlier unchecked state is not kept.
		/// </summary>
		public void AddAxysTickersGroup(string portfolioAxysPath, string pathTempFile)
		{
			DataTable dataTable = null;
			bool filesExist = File.Exists(portfolioAxysPath) && File.Exists(pathTempFile);
			string groupName = Path.GetFileNameWithoutExtension(portfolioAxysPath) + " (Axys)";
			if (!mainform.marketMonitorDataSet.Tables.Contains(groupName))
			{
				if (filesExist)
				{
					dataTable = mainform.TablePatternTickersGroup.Clone();
					dataTable.TableName = groupName;
					mainform.marketMonitorDataSet.Tables.Add(dataTable);
				}
			}
			else
			{
				dataTable = mainform.marketMonitorDataSet.Tables[groupName];
			}

			if (!filesExist)
			{
				return;
			}

			using (StreamReader streamReader = new StreamReader(pathTempFile))
			{
				long length = streamReader.BaseStream.Length;
				if (length > 0)
				{
					dataTable.Clear();
				}
				else
				{
					return;
				}
			}

			FillAxysGroup(pathTempFile, dataTable);
			dataTable.AcceptChanges();
			bool hasTickers = dataTable.Rows.Count > 0;
			DataTable statusTable = mainform.marketMonitorDataSet.Tables["StatusOfWatchLists"];
			// The count is taken before any row is added, so a new status row is placed last in
			// Order.
			int count = statusTable.Rows.Count;
			DataRow[] statusRows = statusTable.Select($" WatchListName='{EscapeFilterValue(groupName)}' ");
			if (statusRows.Length == 0)
			{
				DataRow dataRow = statusTable.NewRow();
				dataRow["WatchListName"] = groupName;
				dataRow["Status"] = hasTickers;
				dataRow["FullPath"] = portfolioAxysPath;
				dataRow["Order"] = count;
				statusTable.Rows.Add(dataRow);
			}
			else
			{
				statusRows[0]["WatchListName"] = groupName;
				statusRows[0]["Status"] = hasTickers;
				statusRows[0]["FullPath"] = portfolioAxysPath;
			}

			statusTable.AcceptChanges();
			// Turns event raising back on for the form's portfolio file watcher, when one exists,
			// before saving.
			if (mainform.alertForAxysPortfolioFiles != null)
			{
				mainform.alertForAxysPortfolioFiles.watcher.EnableRaisingEvents = true;
			}

			Save();
		}

		/// <summary>
		/// Replaces a group's rows with the given items, creating the table when needed, then saves
		/// and refills the list box. A new status row gets only a name and Status; FullPath and
		/// Order are left unset.
		/// </summary>
		public void AddTickersGroupFromList(string nameOnTickersGroup, StringCollection list, bool itIsSimpleList)
		{
			DataTable dataTable = null;
			string groupName = nameOnTickersGroup;
			if (!mainform.marketMonitorDataSet.Tables.Contains(groupName))
			{
				dataTable = mainform.TablePatternTickersGroup.Clone();
				dataTable.TableName = groupName;
				mainform.marketMonitorDataSet.Tables.Add(dataTable);
			}
			else
			{
				dataTable = mainform.marketMonitorDataSet.Tables[groupName];
			}

			dataTable.Clear();
			FillGroupFromList(list, dataTable);
			dataTable.AcceptChanges();
			bool hasTickers = dataTable.Rows.Count > 0;
			DataTable statusTable = mainform.marketMonitorDataSet.Tables["StatusOfWatchLists"];
			DataRow[] statusRows = statusTable.Select($" WatchListName='{EscapeFilterValue(groupName)}' ");
			if (statusRows.Length == 0)
			{
				DataRow dataRow = statusTable.NewRow();
				dataRow["WatchListName"] = groupName;
				dataRow["Status"] = hasTickers;
				statusTable.Rows.Add(dataRow);
			}
			else
			{
				statusRows[0]["Status"] = hasTickers;
			}

			statusTable.AcceptChanges();
			Save();
			mainform.itIsReady = false;
			GetList(mainform.watchListsCheckedListBox);
			mainform.itIsReady = true;
		}

		/// <summary>
		/// Classifies a watch list by the data its rows carry. It looks in the root list's table
		/// when rootWatchListName is set, and in its own table otherwise. Only rows whose tickers
		/// appear in tickersList are examined.
		/// </summary>
		public ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList GetTypeOfList(WatchList watchList)
		{
			DataTable dataTable = null;
			if (watchList.rootWatchListName == null)
			{
				dataTable = mainform.marketMonitorDataSet.Tables[watchList.watchListName];
			}
			else
			{
				dataTable = mainform.marketMonitorDataSet.Tables[watchList.rootWatchListName];
			}

			int rowIndex = 0;
			StringBuilder stringBuilder = new StringBuilder();
			bool hasValidTicker = false;
			bool filterClosed = false;
			// For valid tickers A and B the filter becomes " Ticker IN ( 'A', 'B' ) ". Invalid
			// tickers are left out of the list.
			stringBuilder.Append(" Ticker IN ( ");
			int tickerIndex = 0;
			while (tickerIndex < watchList.tickersList.Count)
			{
				if (ZBaseWrapper.CommonParts.CommonFunctions.ValidateTicker(watchList.tickersList[tickerIndex]))
				{
					if (tickerIndex < watchList.tickersList.Count - 1)
					{
						hasValidTicker = true;
						stringBuilder.Append("'" + watchList.tickersList[tickerIndex] + "', ");
					}
					else
					{
						hasValidTicker = true;
						stringBuilder.Append("'" + watchList.tickersList[tickerIndex] + "' ) ");
						filterClosed = true;
					}
				}

				tickerIndex++;
			}

			// filterClosed is set only when the last ticker is valid, so an invalid last ticker gives
			// Other_NotFiltered and otherwise leaves a trailing ", " unclosed.
			if (!filterClosed || !hasValidTicker)
			{
				return ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.Other_NotFiltered;
			}

			DataRow[] rows = dataTable.Select(stringBuilder.ToString());
			int volume = 0;
			int weight = 0;
			rowIndex = 0;
			// Stops at the first row with a non-zero Volume or Weight. Volume is checked first in
			// each row, so a row holding both is classed as having volume.
			while (rowIndex < rows.Length)
			{
				volume = ((!(rows[rowIndex]["Volume"] is DBNull)) ? Convert.ToInt32(rows[rowIndex]["Volume"]) : 0);
				if (volume != 0)
				{
					break;
				}

				// Weight goes through Convert.ToInt32, which rounds, so a weight of 0.4 becomes 0
				// and that row counts as having no weight.
				weight = ((!(rows[rowIndex]["Weight"] is DBNull)) ? Convert.ToInt32(rows[rowIndex]["Weight"]) : 0);
				if (weight != 0)
				{
					break;
				}

				rowIndex++;
			}

			if (volume == 0 && weight == 0)
			{
				return ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.Other_Simple;
			}

			if (volume != 0)
			{
				return ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.Other_WithVolume;
			}

			if (weight != 0)
			{
				return ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.Other_WithWeight;
			}

			return ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.Other_NotFiltered;
		}

		/// <summary>
		/// Reads a tab-separated ticker file into group. Each line is upper-cased, and its first
		/// field, trimmed, is the ticker. Blank lines, invalid tickers and tickers already in the
		/// table are skipped, so the first occurrence wins.
		/// </summary>
		private static void FillGroup(string pathOnTickersGroup, DataTable group)
		{
			if (!File.Exists(pathOnTickersGroup))
			{
				return;
			}

			string line = null;
			DateTime now = DateTime.Now;
			// The file's list kind decides whether the second field is read as a volume or as a
			// weight.
			ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList typeOfList = ZBaseWrapper.CommonParts.CommonFunctions.GetTypeOfList(pathOnTickersGroup);
			string ticker = null;
			using (StreamReader streamReader = new StreamReader(pathOnTickersGroup))
			{
				DataRow[] existingRows = null;
				while ((line = streamReader.ReadLine()) != null)
				{
					line = line.ToUpper();
					string[] fields = line.Split('\t');
					if (fields.Length == 0 || fields[0].Trim().Length == 0)
					{
						continue;
					}

					ticker = fields[0].Trim();
					bool isValid = ZBaseWrapper.CommonParts.CommonFunctions.ValidateTicker(ticker);
					if (!isValid)
					{
						continue;
					}

					existingRows = group.Select(" Ticker='" + ticker + "' ");
					if (existingRows.Length != 0)
					{
						continue;
					}

					DataRow dataRow = group.NewRow();
					int volume = 0;
					double weight = 0.0;
					string typeCode = null;
					// The type code comes from the ticker's universe: "TKR", "MFTKR" or "ETFTKR",
					// or "NONE" when it is in none of the three tables.
					CommonFunctions.TypeOfUniverseList tickerType = CommonFunctions.GetTickerType(ticker, CommonFunctions.main.dataTableMF, CommonFunctions.main.dataTableETF, CommonFunctions.main.dataTableFull);
					switch (tickerType)
					{
					case CommonFunctions.TypeOfUniverseList.individualCompanies:
						typeCode = "TKR";
						break;
					case CommonFunctions.TypeOfUniverseList.mutualFunds:
						typeCode = "MFTKR";
						break;
					case CommonFunctions.TypeOfUniverseList.exchangeTradedFunds:
						typeCode = "ETFTKR";
						break;
					default:
						typeCode = "NONE";
						break;
					}

					int fieldCount = fields.Length;
					if (fieldCount == 1)
					{
						dataRow["Ticker"] = ticker;
						dataRow["Type"] = typeCode;
						dataRow["TimeShot"] = now;
					}
					else
					{
						dataRow["Ticker"] = ticker;
						dataRow["Type"] = typeCode;
						dataRow["TimeShot"] = now;
						if (typeOfList == ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.Other_WithVolume)
						{
							if (int.TryParse(fields[1], out volume))
							{
								dataRow["Volume"] = volume;
							}
						}
						else if (typeOfList == ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.Other_WithWeight)
						{
							// A percent sign is removed before parsing, so "12.5%" stores 12.5. A
							// value that fails to parse leaves Weight unset, and a failed volume
							// parse does the same for Volume.
							string weightStr = fields[1].Replace("%", "").Trim();
							if (double.TryParse(weightStr, out weight))
							{
								dataRow["Weight"] = weight;
							}
						}
					}

					group.Rows.Add(dataRow);
				}
			}
		}

		/// <summary>
		/// Reads the comma-separated rep32.exe export. A line is used only when it has exactly 11
		/// fields and non-empty fourth and fifth fields. The third field, upper-cased but not
		/// trimmed, is the ticker, and the fourth is parsed as Volume.
		/// </summary>
		private static void FillAxysGroup(string pathOnTickersGroup, DataTable group)
		{
			if (!File.Exists(pathOnTickersGroup))
			{
				return;
			}

			string line = null;
			DateTime now = DateTime.Now;
			try
			{
				using (StreamReader streamReader = new StreamReader(pathOnTickersGroup))
				{
					DataRow[] existingRows = null;
					while ((line = streamReader.ReadLine()) != null)
					{
						int volume = 0;
						line = line.ToUpper();
						string[] fields = line.Split(',');
						if (fields.Length == 0 || fields[0].Trim().Length == 0)
						{
							continue;
						}

						int fieldCount = fields.Length;
						// Splitting on every comma means a quoted field containing a comma changes
						// the field count, and the line is then skipped.
						if (fieldCount != 11 || fields[3].Trim().Length == 0 || fields[4].Trim().Length == 0)
						{
							continue;
						}

						bool isValid = ZBaseWrapper.CommonParts.CommonFunctions.ValidateTicker(fields[2]);
						if (!isValid)
						{
							continue;
						}

						existingRows = group.Select(" Ticker='" + fields[2] + "' ");
						if (existingRows.Length == 0)
						{
							string typeCode = null;
							CommonFunctions.TypeOfUniverseList tickerType = CommonFunctions.GetTickerType(fields[2], CommonFunctions.main.dataTableMF, CommonFunctions.main.dataTableETF, CommonFunctions.main.dataTableFull);
							switch (tickerType)
							{
							case CommonFunctions.TypeOfUniverseList.individualCompanies:
								typeCode = "TKR";
								break;
							case CommonFunctions.TypeOfUniverseList.mutualFunds:
								typeCode = "MFTKR";
								break;
							case CommonFunctions.TypeOfUniverseList.exchangeTradedFunds:
								typeCode = "ETFTKR";
								break;
							default:
								typeCode = "NONE";
								break;
							}

							DataRow dataRow = group.NewRow();
							dataRow["Ticker"] = fields[2];
							dataRow["Type"] = typeCode;
							dataRow["TimeShot"] = now;
							// int.TryParse rejects values such as 100.5, which leaves Volume unset
							// on that row.
							if (int.TryParse(fields[3], out volume))
							{
								dataRow["Volume"] = volume;
							}

							group.Rows.Add(dataRow);
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Each item is tab-separated as ticker, type, volume and weight, and is upper-cased before
		/// splitting. For example, "xyz\ttkr\t100\t" gives Ticker XYZ, Type TKR, Volume 100 and
		/// Weight 0. Empty volume or weight fields store 0, and duplicate or invalid tickers are
		/// skipped.
		/// </summary>
		private static void FillGroupFromList(StringCollection list, DataTable group)
		{
			DataRow[] existingRows = null;
			DateTime now = DateTime.Now;
			for (int i = 0; i < list.Count; i++)
			{
				string[] fields = list[i].ToUpper().Split('\t');
				bool isValid = ZBaseWrapper.CommonParts.CommonFunctions.ValidateTicker(fields[0]);
				if (isValid)
				{
					existingRows = group.Select(" Ticker='" + fields[0] + "' ");
					if (existingRows.Length == 0)
					{
						DataRow dataRow = group.NewRow();
						dataRow["Ticker"] = fields[0];
						dataRow["Type"] = fields[1];
						dataRow["Volume"] = ((!(fields[2] == string.Empty)) ? Convert.ToInt32(fields[2]) : 0);
						dataRow["Weight"] = ((!(fields[3] == string.Empty)) ? Convert.ToDouble(fields[3]) : 0.0);
						dataRow["TimeShot"] = now;
						group.Rows.Add(dataRow);
					}
				}
			}
		}

		/// <summary>
		/// Rebuilds the status table in the order of the given items, setting Order to each item's
		/// index. The new table then replaces the old one in the DataSet. Status rows whose name is
		/// not among the items are not carried over.
		/// </summary>
		public void SetNewOrderOfTickersLists(CheckedListBox.ObjectCollection items)
		{
			DataTable dataTable = mainform.marketMonitorDataSet.Tables["StatusOfWatchLists"];
			DataTable reorderedTable = dataTable.Clone();
			for (int i = 0; i < items.Count; i++)
			{
				DataRow[] statusRows = dataTable.Select($" WatchListName='{EscapeFilterValue((string)items[i])}' ");
				if (statusRows.Length != 0)
				{
					// Order is written to the original row before ImportRow, so the imported copy
					// carries the new index.
					statusRows[0]["Order"] = i;
					reorderedTable.ImportRow(statusRows[0]);
				}
			}

			mainform.marketMonitorDataSet.Tables.Remove(dataTable);
			mainform.marketMonitorDataSet.Tables.Add(reorderedTable);
		}

		/// <summary>
		/// Builds one WatchList for each checked status row, in Order, filling it with that group's
		/// tickers without duplicates. Rows whose group table is missing produce no entry.
		/// </summary>
		public void GetListOfActive(out List<WatchList> list)
		{
			list = new List<WatchList>();
			DataTable dataTable = mainform.marketMonitorDataSet.Tables["StatusOfWatchLists"];
			DataRow[] statusRows = dataTable.Select(" Status='True' ", "ORDER ASC");
			for (int i = 0; i < statusRows.Length; i++)
			{
				WatchList watchList = new WatchList(mainform)
				{
					itIsMainList = true,
					tickersList = new StringCollection(),
					watchListName = (string)statusRows[i]["WatchListName"]
				};
				// When levelOneIsExpanded is null both levels default to expanded. Otherwise
				// levelTwoIsExpanded is read as well, without its own null check.
				if (statusRows[i]["levelOneIsExpanded"] is DBNull)
				{
					watchList.expanded = true;
					watchList.levelTwoExpanded = true;
				}
				else
				{
					watchList.expanded = (bool)statusRows[i]["levelOneIsExpanded"];
					watchList.levelTwoExpanded = (bool)statusRows[i]["levelTwoIsExpanded"];
				}

				DataTable groupTable = mainform.marketMonitorDataSet.Tables[(string)statusRows[i]["WatchListName"]];
				if (groupTable != null)
				{
					DataRow[] tickerRows = groupTable.Select();
					for (int j = 0; j < tickerRows.Length; j++)
					{
						if (!watchList.tickersList.Contains((string)tickerRows[j]["Ticker"]))
						{
							watchList.tickersList.Add(string.Copy((string)tickerRows[j]["Ticker"]));
						}
					}

					list.Add(watchList);
				}
			}
		}

		/// <summary>
		/// Collects the distinct tickers of the given kind from every checked group, following the
		/// status table's row order. Kind all takes every row, including those typed "NONE".
		/// </summary>
		public StringCollection GetListAllTickersByType(CommonFunctions.TypeOfUniverseList tickerType)
		{
			StringCollection stringCollection = new StringCollection();
			DataTable dataTable = mainform.marketMonitorDataSet.Tables["StatusOfWatchLists"];
			DataRow[] statusRows = dataTable.Select(" Status=True ");
			for (int i = 0; i < statusRows.Length; i++)
			{
				DataTable groupTable = mainform.marketMonitorDataSet.Tables[(string)statusRows[i]["WatchListName"]];
				if (groupTable == null)
				{
					continue;
				}

				DataRow[] tickerRows = groupTable.Select();
				for (int j = 0; j < tickerRows.Length; j++)
				{
					switch (tickerType)
					{
					case CommonFunctions.TypeOfUniverseList.individualCompanies:
						if (string.CompareOrdinal((string)tickerRows[j]["Type"], "TKR") == 0 && !stringCollection.Contains(string.Copy((string)tickerRows[j]["Ticker"])))
						{
							stringCollection.Add(string.Copy((string)tickerRows[j]["Ticker"]));
						}

						break;
					case CommonFunctions.TypeOfUniverseList.mutualFunds:
						if (string.CompareOrdinal((string)tickerRows[j]["Type"], "MFTKR") == 0 && !stringCollection.Contains(string.Copy((string)tickerRows[j]["Ticker"])))
						{
							stringCollection.Add(string.Copy((string)tickerRows[j]["Ticker"]));
						}

						break;
					case CommonFunctions.TypeOfUniverseList.exchangeTradedFunds:
						if (string.CompareOrdinal((string)tickerRows[j]["Type"], "ETFTKR") == 0 && !stringCollection.Contains(string.Copy((string)tickerRows[j]["Ticker"])))
						{
							stringCollection.Add(string.Copy((string)tickerRows[j]["Ticker"]));
						}

						break;
					case CommonFunctions.TypeOfUniverseList.all:
						if (!stringCollection.Contains(string.Copy((string)tickerRows[j]["Ticker"])))
						{
							stringCollection.Add(string.Copy((string)tickerRows[j]["Ticker"]));
						}

						break;
					}
				}
			}

			return stringCollection;
		}

		/// <summary>
		/// Refills the list box from the status table, each item checked according to its Status.
		/// The major-market-indicator list always comes first, followed by the remaining lists in
		/// Order.
		/// </summary>
		public void GetList(CheckedListBox list)
		{
			list.Items.Clear();
			list.SelectedIndex = -1;
			bool itemChecked = false;
			string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(Settings.Default.MajorMarketIndicators);
			DataTable dataTable = mainform.marketMonitorDataSet.Tables["StatusOfWatchLists"];
			DataRow[] statusRows = dataTable.Select("WatchListName='" + EscapeFilterValue(fileNameWithoutExtension) + "' ");
			if (statusRows.Length != 0)
			{
				itemChecked = (bool)statusRows[0]["Status"];
				list.Items.Add((string)statusRows[0]["WatchListName"], itemChecked);
			}

			statusRows = dataTable.Select("", "ORDER ASC");
			for (int i = 0; i < statusRows.Length; i++)
			{
				if ((string)statusRows[i]["WatchListName"] != fileNameWithoutExtension)
				{
					itemChecked = (bool)statusRows[i]["Status"];
					list.Items.Add((string)statusRows[i]["WatchListName"], itemChecked);
				}
			}
		}

		/// <summary>
		/// True only when the major-market-indicator table exists and contains a row with exactly
		/// this ticker.
		/// </summary>
		public bool ItIsMajorMarketIndicator(string ticker)
		{
			string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(Settings.Default.MajorMarketIndicators);
			DataTable dataTable = null;
			if (!mainform.marketMonitorDataSet.Tables.Contains(fileNameWithoutExtension))
			{
				return false;
			}

			dataTable = mainform.marketMonitorDataSet.Tables[fileNameWithoutExtension];
			DataRow[] rows = dataTable.Select(" Ticker='" + EscapeFilterValue(ticker) + "' ");
			if (rows.Length != 0)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Keeps a single row: the table is emptied before the picker's current value is added.
		/// </summary>
		public void SaveStartDay()
		{
			if (!itIsFirstLoadTime)
			{
				DataTable dataTable = mainform.marketMonitorDataSet.Tables["StartDayInformation"];
				dataTable.Clear();
				DataRow dataRow = dataTable.NewRow();
				dataRow["StartDay"] = mainform.dateTimePickerStartDay.Value;
				dataTable.Rows.Add(dataRow);
				Save();
			}
		}

		/// <summary>
		/// Clamps the saved start day between the picker's MinDate and now; with no saved row it
		/// uses yesterday. lastStartDay is then set to the value the picker actually shows.
		/// </summary>
		public void RestoreStartDay()
		{
			DataTable dataTable = mainform.marketMonitorDataSet.Tables["StartDayInformation"];
			DataRow[] rows = dataTable.Select();
			if (rows.Length != 0)
			{
				DateTime dateTime = (DateTime)rows[0]["StartDay"];
				if (DateTime.Compare(dateTime, mainform.dateTimePickerStartDay.MinDate) < 0)
				{
					mainform.dateTimePickerStartDay.Value = mainform.dateTimePickerStartDay.MinDate;
				}
				else if (DateTime.Compare(dateTime, DateTime.Now) > 0)
				{
					mainform.dateTimePickerStartDay.Value = DateTime.Now;
				}
				else
				{
					mainform.dateTimePickerStartDay.Value = (DateTime)rows[0]["StartDay"];
				}
			}
			else
			{
				mainform.dateTimePickerStartDay.Value = DateTime.Now.AddDays(-1.0);
			}

			mainform.lastStartDay = mainform.dateTimePickerStartDay.Value;
		}

		/// <summary>
		/// Stores the view settings as a single row: chain or group layout, the organize combo's
		/// value, the column view, the filter and the aggregate option.
		/// </summary>
		public void SaveTypeOfView(RadioButton buttonChain, ComboBoxTool combo, FormNew.ViewAs in_viewAs, FormNew.Filter filter)
		{
			if (itIsFirstLoadTime)
			{
				return;
			}

			DataTable dataTable = mainform.marketMonitorDataSet.Tables["TypeOfView"];
			dataTable.Clear();
			DataRow dataRow = dataTable.NewRow();
			dataRow["TypeOfView"] = ((!buttonChain.Checked) ? "Group" : "Chain");
			dataRow["OrganizeBy"] = (string)combo.Value;
			dataRow["ColumnViewAs"] = in_viewAs.ToString();
			dataRow["Filter"] = filter.ToString();
			// The first aggregate option whose CheckedIndex is 0 wins, tested in the order Sector,
			// SectorG, RussellSector, XInd, MInd. When none is checked, the column is left unset.
			if (mainform.aggregateViewOptionSector.CheckedIndex == 0)
			{
				dataRow["AggregateViewOption"] = "Sector";
			}
			else if (mainform.aggregateViewOptionSectorG.CheckedIndex == 0)
			{
				dataRow["AggregateViewOption"] = "SectorG";
			}
			else if (mainform.aggregateViewOptionRussellSector.CheckedIndex == 0)
			{
				dataRow["AggregateViewOption"] = "RussellSector";
			}
			else if (mainform.aggregateViewOptionXInd.CheckedIndex == 0)
			{
				dataRow["AggregateViewOption"] = "XInd";
			}
			else if (mainform.aggregateViewOptionMInd.CheckedIndex == 0)
			{
				dataRow["AggregateViewOption"] = "MInd";
			}

			dataTable.Rows.Add(dataRow);
			dataTable.AcceptChanges();
			Save();
		}

		/// <summary>
		/// Updates the expanded state of the named group's status row. Save is still called when no
		/// row matches, but like every save it is skipped during the first load.
		/// </summary>
		public void UpdateLevelsState(string groupName, bool levelOneIsExpanded, bool levelTwoIsExpanded)
		{
			DataTable dataTable = mainform.marketMonitorDataSet.Tables["StatusOfWatchLists"];
			DataRow[] statusRows = dataTable.Select($" WatchListName='{EscapeFilterValue(groupName)}' ");
			if (statusRows.Length != 0)
			{
				statusRows[0]["levelOneIsExpanded"] = levelOneIsExpanded;
				statusRows[0]["levelTwoIsExpanded"] = levelTwoIsExpanded;
				dataTable.AcceptChanges();
			}

			Save();
		}

		/// <summary>
		/// With no saved row, Chain is selected and List returned. The separate button always shows
		/// the opposite of the chain button. Enum.Parse throws when the stored ColumnViewAs text is
		/// not a ViewAs name.
		/// </summary>
		public FormNew.ViewAs RestoreTypeOfView(RadioButton buttonChain, RadioButton buttonSeparate)
		{
			FormNew.ViewAs result = FormNew.ViewAs.List;
			DataTable dataTable = mainform.marketMonitorDataSet.Tables["TypeOfView"];
			DataRow[] rows = dataTable.Select();
			if (rows.Length != 0)
			{
				buttonChain.Checked = (string)rows[0]["TypeOfView"] == "Chain";
			}
			else
			{
				buttonChain.Checked = true;
			}

			buttonSeparate.Checked = !buttonChain.Checked;
			if (rows.Length != 0 && !(rows[0]["ColumnViewAs"] is DBNull))
			{
				result = (FormNew.ViewAs)Enum.Parse(typeof(FormNew.ViewAs), (string)rows[0]["ColumnViewAs"]);
			}
			else
			{
				result = FormNew.ViewAs.List;
			}

			return result;
		}

		/// <summary>
		/// Falls back to the universe filter and MInd when the columns or values are absent. The
		/// column checks let a file without those columns load without error.
		/// </summary>
		public void RestoreAggregateViewOptionsAndFilter()
		{
			FormNew.Filter filter = FormNew.Filter.universe;
			string aggregateViewOption = "MInd";
			DataTable dataTable = mainform.marketMonitorDataSet.Tables["TypeOfView"];
			if (dataTable.Columns.Contains("Filter"))
			{
				DataRow[] rows = dataTable.Select();
				if (rows.Length != 0 && !(rows[0]["Filter"] is DBNull))
				{
					filter = (FormNew.Filter)Enum.Parse(typeof(FormNew.Filter), (string)rows[0]["Filter"]);
				}
			}

			if (dataTable.Columns.Contains("AggregateViewOption"))
			{
				DataRow[] rows = dataTable.Select();
				if (rows.Length != 0 && !(rows[0]["AggregateViewOption"] is DBNull))
				{
					aggregateViewOption = (string)rows[0]["AggregateViewOption"];
				}
			}

			mainform.filter = filter;
			// Exactly one option gets CheckedIndex 0 and the rest get -1. An unrecognised stored
			// name leaves all five controls as they were.
			switch (aggregateViewOption)
			{
			case "MInd":
				mainform.aggregateViewOptionSector.CheckedIndex = -1;
				mainform.aggregateViewOptionSectorG.CheckedIndex = -1;
				mainform.aggregateViewOptionXInd.CheckedIndex = -1;
				mainform.aggregateViewOptionMInd.CheckedIndex = 0;
				mainform.aggregateViewOptionRussellSector.CheckedIndex = -1;
				break;
			case "Sector":
				mainform.aggregateViewOptionSector.CheckedIndex = 0;
				mainform.aggregateViewOptionSectorG.CheckedIndex = -1;
				mainform.aggregateViewOptionXInd.CheckedIndex = -1;
				mainform.aggregateViewOptionMInd.CheckedIndex = -1;
				mainform.aggregateViewOptionRussellSector.CheckedIndex = -1;
				break;
			case "SectorG":
				mainform.aggregateViewOptionSector.CheckedIndex = -1;
				mainform.aggregateViewOptionSectorG.CheckedIndex = 0;
				mainform.aggregateViewOptionXInd.CheckedIndex = -1;
				mainform.aggregateViewOptionMInd.CheckedIndex = -1;
				mainform.aggregateViewOptionRussellSector.CheckedIndex = -1;
				break;
			case "RussellSector":
				mainform.aggregateViewOptionSector.CheckedIndex = -1;
				mainform.aggregateViewOptionSectorG.CheckedIndex = -1;
				mainform.aggregateViewOptionXInd.CheckedIndex = -1;
				mainform.aggregateViewOptionMInd.CheckedIndex = -1;
				mainform.aggregateViewOptionRussellSector.CheckedIndex = 0;
				break;
			case "XInd":
				mainform.aggregateViewOptionSector.CheckedIndex = -1;
				mainform.aggregateViewOptionSectorG.CheckedIndex = -1;
				mainform.aggregateViewOptionXInd.CheckedIndex = 0;
				mainform.aggregateViewOptionMInd.CheckedIndex = -1;
				mainform.aggregateViewOptionRussellSector.CheckedIndex = -1;
				break;
			}
		}

		public void RestoreViewByFilter()
		{
			// The filter's numeric enum value, as text, is the key into TableFilters and into the
			// combo items' Code field.
			string filterCode = ((int)mainform.filter).ToString();
			DataRow[] rows = mainform.TableFilters.Select(" Code='" + filterCode + "' ");
			if (rows.Length != 0)
			{
				for (int i = 0; i < mainform.comboBoxAggFilter.Items.Count; i++)
				{
					if (filterCode == (string)((DataRowView)mainform.comboBoxAggFilter.Items[i])["Code"])
					{
						mainform.comboBoxAggFilter.SelectedIndex = i;
						break;
					}
				}
			}
			else if (mainform.comboBoxAggFilter.Items.Count > 0)
			{
				mainform.comboBoxAggFilter.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Maps the stored OrganizeBy text to a combo index from 0 to 5 and the matching form
		/// setting. A missing row, a null value or unknown text all fall back to index 0 and none.
		/// </summary>
		public void RestoreTypeOfOrganize(ComboBoxTool combo)
		{
			DataTable dataTable = mainform.marketMonitorDataSet.Tables["TypeOfView"];
			DataRow[] rows = dataTable.Select();
			if (rows.Length != 0)
			{
				if (!(rows[0]["OrganizeBy"] is DBNull))
				{
					switch ((string)rows[0]["OrganizeBy"])
					{
					case "None":
						combo.SelectedIndex = 0;
						mainform.organizeBy = FormNew.OrganizeBy.none;
						break;
					case "Sector":
						combo.SelectedIndex = 1;
						mainform.organizeBy = FormNew.OrganizeBy.sector;
						break;
					case "Industry":
						combo.SelectedIndex = 2;
						mainform.organizeBy = FormNew.OrganizeBy.industry;
						break;
					case "SubIndustry":
						combo.SelectedIndex = 3;
						mainform.organizeBy = FormNew.OrganizeBy.subindustry;
						break;
					case "GlobalSectors":
						combo.SelectedIndex = 4;
						mainform.organizeBy = FormNew.OrganizeBy.globalSectors;
						break;
					case "RussellSectors":
						combo.SelectedIndex = 5;
						mainform.organizeBy = FormNew.OrganizeBy.russellSectors;
						break;
					default:
						combo.SelectedIndex = 0;
						mainform.organizeBy = FormNew.OrganizeBy.none;
						break;
					}
				}
				else
				{
					combo.SelectedIndex = 0;
					mainform.organizeBy = FormNew.OrganizeBy.none;
				}
			}
			else
			{
				combo.SelectedIndex = 0;
				mainform.organizeBy = FormNew.OrganizeBy.none;
			}
		}

		/// <summary>
		/// Stores a single row holding "ASC" or "DESC", depending on the ascending button.
		/// </summary>
		public void SaveTypeOfSort(RadioButton buttonASC)
		{
			if (itIsFirstLoadTime)
			{
				return;
			}

			DataTable dataTable = mainform.marketMonitorDataSet.Tables["TypeOfSort"];
			dataTable.Clear();
			DataRow dataRow = dataTable.NewRow();
			dataRow["TypeOfSort"] = ((!buttonASC.Checked) ? "DESC" : "ASC");
			dataTable.Rows.Add(dataRow);
			dataTable.AcceptChanges();
			Save();
		}

		/// <summary>
		/// Ascending is chosen when no row was saved.
		/// </summary>
		public void RestoreTypeOfSort(RadioButton buttonASC)
		{
			DataTable dataTable = mainform.marketMonitorDataSet.Tables["TypeOfSort"];
			DataRow[] rows = dataTable.Select();
			if (rows.Length != 0)
			{
				buttonASC.Checked = (string)rows[0]["TypeOfSort"] == "ASC";
			}
			else
			{
				buttonASC.Checked = true;
			}
		}

		/// <summary>
		/// The table is emptied first. When nothing is checked the method returns without calling
		/// Save, so the empty table is written by the next save that runs.
		/// </summary>
		public void SaveSortOrder(CheckedListBox listBox)
		{
			if (itIsFirstLoadTime)
			{
				return;
			}

			CheckedListBox.CheckedItemCollection checkedItems = listBox.CheckedItems;
			DataTable dataTable = mainform.marketMonitorDataSet.Tables["LastSortState"];
			dataTable.Clear();
			if (checkedItems.Count == 0)
			{
				return;
			}

			int sortOrder = 0;
			// One row per list item, in list order. Checked items get SortOrder 0, 1, 2 in the
			// order they appear, and unchecked items keep a null SortOrder.
			for (int i = 0; i < listBox.Items.Count; i++)
			{
				DataRow dataRow = dataTable.NewRow();
				if (checkedItems.Contains((string)listBox.Items[i]))
				{
					dataRow["SortOrder"] = sortOrder;
					sortOrder++;
				}

				dataRow["OrderInList"] = i;
				dataRow["SortColumnName"] = (string)listBox.Items[i];
				dataTable.Rows.Add(dataRow);
			}

			Save();
		}

		/// <summary>
		/// Rebuilds the sort list from the saved rows. An empty table leaves the list box
		/// untouched. An item is checked unless its SortOrder equals 1000.
		/// </summary>
		public void RestoreSortOrder(CheckedListBox listBox)
		{
			DataTable dataTable = mainform.marketMonitorDataSet.Tables["LastSortState"];
			DataRow[] rows = dataTable.Select();
			if (rows.Length == 0)
			{
				return;
			}

			listBox.Items.Clear();
			int addedIndex = 0;
			for (int i = 0; i < rows.Length; i++)
			{
				switch ((string)rows[i]["SortColumnName"])
				{
				// These four stored names are replaced by their current labels, e.g. "$Chg C/L"
				// comes back as "$Chg". Any name already present is not added a second time.
				case "%Chg SC/L":
					if (!listBox.Items.Contains("%Chg Cust."))
					{
						addedIndex = listBox.Items.Add("%Chg Cust.", 1000 != (int)rows[i]["SortOrder"]);
					}

					break;
				case "%Chg O/L":
					if (!listBox.Items.Contains("%Chg(O)"))
					{
						addedIndex = listBox.Items.Add("%Chg(O)", 1000 != (int)rows[i]["SortOrder"]);
					}

					break;
				case "$Chg C/L":
					if (!listBox.Items.Contains("$Chg"))
					{
						addedIndex = listBox.Items.Add("$Chg", 1000 != (int)rows[i]["SortOrder"]);
					}

					break;
				case "%Chg C/L":
					if (!listBox.Items.Contains("%Chg"))
					{
						addedIndex = listBox.Items.Add("%Chg", 1000 != (int)rows[i]["SortOrder"]);
					}

					break;
				default:
					if (!listBox.Items.Contains((string)rows[i]["SortColumnName"]))
					{
						addedIndex = listBox.Items.Add((string)rows[i]["SortColumnName"], 1000 != (int)rows[i]["SortOrder"]);
					}

					break;
				}
			}

			// "Contrib" is appended unchecked when the saved rows did not include it.
			if (!listBox.Items.Contains("Contrib"))
			{
				addedIndex = listBox.Items.Add("Contrib", false);
			}
		}

		/// <summary>
		/// Writes one row per list item recording whether it is checked (1 or 0) and its position.
		/// </summary>
		public void SaveActiveColumnsState(CheckedListBox listBox)
		{
			if (itIsFirstLoadTime)
			{
				return;
			}

			CheckedListBox.CheckedItemCollection checkedItems = listBox.CheckedItems;
			DataTable dataTable = mainform.marketMonitorDataSet.Tables["ListOfActiveColumns"];
			dataTable.Clear();
			for (int i = 0; i < listBox.Items.Count; i++)
			{
				DataRow dataRow = dataTable.NewRow();
				if (checkedItems.Count > 0 && checkedItems.Contains((string)listBox.Items[i]))
				{
					dataRow["ActiveStatus"] = 1;
				}
				else
				{
					dataRow["ActiveStatus"] = 0;
				}

				dataRow["OrderInView"] = i;
				dataRow["ActiveColumnName"] = (string)listBox.Items[i];
				dataTable.Rows.Add(dataRow);
			}

			Save();
		}

		/// <summary>
		/// Unchecks every item, then checks each saved name that is marked active and is still in
		/// the list. Saved names no longer in the list are ignored, and item order is not changed.
		/// </summary>
		public void RestoreActiveColumnsState(CheckedListBox listBox)
		{
			DataTable dataTable = mainform.marketMonitorDataSet.Tables["ListOfActiveColumns"];
			DataRow[] rows = dataTable.Select();
			if (rows.Length == 0)
			{
				return;
			}

			for (int i = 0; i < listBox.Items.Count; i++)
			{
				listBox.SetItemCheckState(i, CheckState.Unchecked);
			}

			for (int j = 0; j < rows.Length; j++)
			{
				string columnName = (string)rows[j]["ActiveColumnName"];
				if (listBox.Items.Contains(columnName) && (int)rows[j]["ActiveStatus"] == 1)
				{
					int index = listBox.Items.IndexOf(columnName);
					listBox.SetItemCheckState(index, CheckState.Checked);
				}
			}
		}

		/// <summary>
		/// Sets the checked state of the named group's status row and saves. Like the save methods,
		/// this does nothing during the first load.
		/// </summary>
		public void SetStatusOnGroup(string groupName, bool status)
		{
			if (itIsFirstLoadTime)
			{
				return;
			}

			DataTable dataTable = mainform.marketMonitorDataSet.Tables["StatusOfWatchLists"];
			DataRow[] statusRows = dataTable.Select($" WatchListName='{EscapeFilterValue(groupName)}' ");
			if (statusRows.Length != 0)
			{
				statusRows[0]["Status"] = status;
				dataTable.AcceptChanges();
			}

			Save();
		}
	}
}
