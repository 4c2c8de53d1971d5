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
		public FormNew mainform;
		public Dictionary<string, string> SnapshotRealTimeQuotesDictionary = new Dictionary<string, string>();
		public Dictionary<string, string> SnapshotDelayedQuotesDictionary = new Dictionary<string, string>();
		public Dictionary<string, string> SnapshotAggregateQuotesDictionary = new Dictionary<string, string>();
		public Dictionary<string, string> priceDictionary = new Dictionary<string, string>();
		public Dictionary<string, string> priceMFDictionary = new Dictionary<string, string>();
		public Dictionary<string, string> priceETFDictionary = new Dictionary<string, string>();
		public Dictionary<string, string> customReportDictionary = new Dictionary<string, string>();
		public bool itIsFirstLoadTime = true;

		/// <summary>
		/// Doubles single quotes so a name containing an apostrophe stays one string literal in a
		/// DataTable.Select filter, e.g. O'Neil becomes 'O''Neil'.
		/// </summary>
		private static string EscapeFilterValue(string value)
		{
			// A null value passes through as null.
			return value == null ? value : value.Replace("'", "''");
		}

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
		/// The three price dictionaries are cleared first so tickers dropped from the groups do not
		/// keep old prices; each request is sent only when its builder returned text.
		/// </summary>
		public void ReloadClosePrices()
		{
			priceDictionary.Clear();
			priceMFDictionary.Clear();
			priceETFDictionary.Clear();
			string text = BuildMergeRequestForClosePriceForAllTickers();
			if (text.Length > 0)
			{
				CommonFunctions.LoadMarketReport("Load Close Price For Last 14 Days", text, "PriceRequestForAllTickers", priceDictionary);
			}

			string text2 = BuildMergeRequestForClosePriceForAllMFTickers();
			if (text2.Length > 0)
			{
				CommonFunctions.LoadMarketReport("Load MF Close Price For Last 14 Days", text2, "PriceRequestForAllMFTickers", priceMFDictionary);
			}

			string text3 = BuildMergeRequestForClosePriceForETFTickers();
			if (text3.Length > 0)
			{
				CommonFunctions.LoadMarketReport("Load ETF Close Price For Last 14 Days", text3, "PriceRequestForAllETFTickers", priceETFDictionary);
			}
		}

		/// <summary>
		/// Builds the close-price request for individual companies: the tickers of every checked
		/// group typed TKR, the top-watch ticker if it is a company, and every key of
		/// majorMarketIndicatorsConvert.
		/// </summary>
		private string BuildMergeRequestForClosePriceForAllTickers()
		{
			StepPerformance step = null;
			step = StatisticsManager.currentAction.AddStep("Build Request For Close Price For All Tickers");
			StringBuilder stringBuilder = new StringBuilder();
			StringCollection listAllTickersByType = GetListAllTickersByType(CommonFunctions.TypeOfUniverseList.individualCompanies);
			CommonFunctions.TypeOfUniverseList tickerType = CommonFunctions.GetTickerType(Settings.Default.TopWatchTicker, null, null, CommonFunctions.main.dataTableFull);
			// The cast to 0 compares against the first enum member; the ETF and MF builders
			// compare against named members instead.
			if ((int)tickerType == 0 && !listAllTickersByType.Contains(Settings.Default.TopWatchTicker))
			{
				listAllTickersByType.Add(Settings.Default.TopWatchTicker);
			}

			// The conversion table is filled once per process; a later call sees a non-empty
			// dictionary and skips both reads.
			if (CommonFunctions.majorMarketIndicatorsConvert.Count == 0)
			{
				string text = null;
				string path = string.Format("{0}\\LANSARO51\\MajorMarketIndicatorsConvert.txt", ConstantsHolder.rootDir);
				if (File.Exists(path))
				{
					using (StreamReader streamReader = new StreamReader(path))
					{
						while ((text = streamReader.ReadLine()) != null)
						{
							string[] array = text.Split('\t');
							// Only lines with exactly two tab-separated fields are used; the
							// second field becomes the key, which is the ticker added to the
							// request.
							if (array.Length == 2)
							{
								// Dictionary.Add throws on a repeated key, so a duplicate second
								// field in the file stops the load with an exception.
								CommonFunctions.majorMarketIndicatorsConvert.Add(array[1], array[0]);
							}
						}
					}
				}
				else
				{
					// Falls back to the embedded copy when the file under rootDir is missing.
					Assembly executingAssembly = Assembly.GetExecutingAssembly();
					Stream manifestResourceStream = executingAssembly.GetManifestResourceStream("PrisaDex.Management.MajorMarketIndicatorsConvert.txt");
					using (StreamReader streamReader2 = new StreamReader(manifestResourceStream))
					{
						while ((text = streamReader2.ReadLine()) != null)
						{
							string[] array2 = text.Split('\t');
							if (array2.Length == 2)
							{
								CommonFunctions.majorMarketIndicatorsConvert.Add(array2[1], array2[0]);
							}
						}
					}
				}
			}

			// These keys are appended without a duplicate check, so a key already present in a
			// group is requested twice.
			foreach (KeyValuePair<string, string> majorMarketIndicatorsConvert in CommonFunctions.majorMarketIndicatorsConvert)
			{
				listAllTickersByType.Add(majorMarketIndicatorsConvert.Key);
			}

			StringBuilder stringBuilder2 = new StringBuilder();
			DateTime now = DateTime.Now;
			// The two date columns cover the picker's start day and yesterday, e.g. a 03/02/24
			// start run on 03/10/24 yields 6_03/02/24_V and 6_03/09/24_V, each followed by a tab.
			stringBuilder2.AppendFormat("  6_{0}_V{1}", mainform.dateTimePickerStartDay.Value.ToString("MM/dd/yy"), '\t');
			stringBuilder2.AppendFormat("  6_{0}_V{1}", now.AddDays(-1.0).ToString("MM/dd/yy"), '\t');
			stringBuilder.Append("/TKRLIST");
			for (int i = 0; i < listAllTickersByType.Count; i++)
			{
				stringBuilder.AppendFormat("{0}{1}", '\t', listAllTickersByType[i]);
			}

			// The builder always holds "/TKRLIST" at this point, so the trailer is always added
			// and the caller's Length test is always true, even with no tickers.
			if (stringBuilder.Length > 0)
			{
				// Unlike the ETF and MF requests, this one carries an extra computed DBCM column
				// after the date columns.
				stringBuilder.Append("\t/END\t/REPORT ALL\t[COLUMNS]\tDBDP\t  1_Recent_V\t" + stringBuilder2.ToString() + "DBCM\t  [C] (i21|(i5*i20))__V\t/END");
			}

			step.FinishStep();
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Same layout as the company request, but with ETF-typed tickers and without the indicator
		/// list or the computed column.
		/// </summary>
		private string BuildMergeRequestForClosePriceForETFTickers()
		{
			StepPerformance step = null;
			step = StatisticsManager.currentAction.AddStep("Build Request For Close Price For ETF Tickers");
			StringBuilder stringBuilder = new StringBuilder();
			StringCollection listAllTickersByType = GetListAllTickersByType(CommonFunctions.TypeOfUniverseList.exchangeTradedFunds);
			CommonFunctions.TypeOfUniverseList tickerType = CommonFunctions.GetTickerType(Settings.Default.TopWatchTicker, null, CommonFunctions.main.dataTableETF, null);
			if (tickerType == CommonFunctions.TypeOfUniverseList.exchangeTradedFunds && !listAllTickersByType.Contains(Settings.Default.TopWatchTicker))
			{
				listAllTickersByType.Add(Settings.Default.TopWatchTicker);
			}

			StringBuilder stringBuilder2 = new StringBuilder();
			DateTime now = DateTime.Now;
			stringBuilder2.AppendFormat("  6_{0}_V{1}", mainform.dateTimePickerStartDay.Value.ToString("MM/dd/yy"), '\t');
			stringBuilder2.AppendFormat("  6_{0}_V{1}", now.AddDays(-1.0).ToString("MM/dd/yy"), '\t');
			stringBuilder.Append("/TKRLIST");
			for (int i = 0; i < listAllTickersByType.Count; i++)
			{
				stringBuilder.AppendFormat("{0}{1}", '\t', listAllTickersByType[i]);
			}

			if (stringBuilder.Length > 0)
			{
				stringBuilder.Append("\t/END\t/REPORT ALL\t[COLUMNS]\tDBDP\t  1_Recent_V\t" + stringBuilder2.ToString() + "/END");
			}

			step.FinishStep();
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Mutual funds use the MFNAVD database and 8_ date columns in place of DBDP and 6_.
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

			// Returns an empty string when there are no fund tickers, so ReloadClosePrices skips
			// the fund request; this is the only builder that can return empty.
			if (listAllTickersByType.Count == 0)
			{
				// FinishStep is not reached on this path, so the performance step stays open.
				return stringBuilder.ToString();
			}

			StringBuilder stringBuilder2 = new StringBuilder();
			DateTime now = DateTime.Now;
			stringBuilder2.AppendFormat("  8_{0}_V{1}", mainform.dateTimePickerStartDay.Value.ToString("MM/dd/yy"), '\t');
			stringBuilder2.AppendFormat("  8_{0}_V{1}", now.AddDays(-1.0).ToString("MM/dd/yy"), '\t');
			stringBuilder.Append("/TKRLIST");
			for (int i = 0; i < listAllTickersByType.Count; i++)
			{
				stringBuilder.AppendFormat("{0}{1}", '\t', listAllTickersByType[i]);
			}

			if (stringBuilder.Length > 0)
			{
				stringBuilder.Append("\t/END\t/REPORT ALL\t[COLUMNS]\tMFNAVD\t  1_Recent_V\t" + stringBuilder2.ToString() + "/END");
			}

			step.FinishStep();
			return stringBuilder.ToString();
		}

		/// <summary>
		/// All three snapshots are cleared before reloading so each dictionary reflects only the
		/// latest load.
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
			// Nothing is written during the first Load, which would otherwise persist the dataset
			// before it has been read.
			if (!itIsFirstLoadTime)
			{
				// AcceptChanges runs before WriteXml so the file holds only current values and no
				// pending row states.
				mainform.marketMonitorDataSet.AcceptChanges();
				string path = string.Format("{0}\\MarketMonitor\\MarketMonitorWatchList.xml", ConstantsHolder.userRootDir);
				mainform.marketMonitorDataSet.WriteXml(path, XmlWriteMode.WriteSchema);
			}
		}

		public bool Load()
		{
			bool result = false;
			string text = string.Format("{0}\\MarketMonitor\\MarketMonitorWatchList.xml", ConstantsHolder.userRootDir);
			if (File.Exists(text))
			{
				string text2 = null;
				bool flag = false;
				using (StreamReader streamReader = new StreamReader(text))
				{
					text2 = streamReader.ReadToEnd();
					// Older saved files declared Volume and Weight as unsigned ints; the schema
					// text is patched to int and double before ReadXml, and the file is rewritten
					// so the patch happens only once.
					if (text2.IndexOf("name=\"Volume\" type=\"xs:unsignedInt\"") != -1)
					{
						text2 = text2.Replace("name=\"Volume\" type=\"xs:unsignedInt\"", "name=\"Volume\" type=\"xs:int\"");
						// Weight is only rewritten together with Volume: a file whose Volume is
						// already int keeps whatever Weight type it has.
						text2 = text2.Replace("name=\"Weight\" type=\"xs:unsignedInt\"", "name=\"Weight\" type=\"xs:double\"");
						flag = true;
					}
				}

				if (flag)
				{
					using (StreamWriter streamWriter = new StreamWriter(text))
					{
						streamWriter.Write(text2);
					}
				}

				// The dataset and the list box are emptied first so ReadXml merges into nothing
				// and no stale group survives from an earlier load.
				mainform.marketMonitorDataSet.Clear();
				mainform.watchListsCheckedListBox.Items.Clear();
				mainform.marketMonitorDataSet.ReadXml(text, XmlReadMode.ReadSchema);
				// itIsReady stays false through the restore calls below so check-state changes
				// they cause are not treated as user edits.
				mainform.itIsReady = false;
				// Group tables are rebuilt from their source files before GetList, so the list box
				// shows refreshed Status values.
				RefreshGroupsContentByPresentTime();
				GetList(mainform.watchListsCheckedListBox);
				RestoreActiveColumnsState(mainform.activeColumnsCheckedListBox);
				RestoreSortOrder(mainform.sortCheckedListBox);
				RestoreTypeOfSort(mainform.radioButtonAscending);
				mainform.viewAs = RestoreTypeOfView(mainform.chainRadioButton, mainform.separateRadioButton);
				RestoreStartDay();
				if (mainform.watchListsCheckedListBox.Items.Count == 0)
				{
					// A saved file with no watch lists is treated like a missing file: defaults
					// are loaded and the method reports false.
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

			// This runs on every path, so the major market indicators group always ends up present
			// when its file exists or can be written from the embedded resource.
			CheckWatchListForMajorMarketIndicators();
			SetNewOrderOfTickersLists(mainform.watchListsCheckedListBox.Items);
			PopupMenuTool popupMenuTool = (PopupMenuTool)mainform.ultraToolbarsManager.Toolbars[0].Tools["View"];
			PopupMenuTool popupMenuTool2 = (PopupMenuTool)popupMenuTool.Tools["Organize"];
			ComboBoxTool combo = (ComboBoxTool)popupMenuTool2.Tools["OrgBy"];
			RestoreTypeOfOrganize(combo);
			// Cleared only at the end; until then every Save* method and SetStatusOnGroup returns
			// without writing, so restoring the UI cannot overwrite the file with half-restored
			// state.
			itIsFirstLoadTime = false;
			return result;
		}

		/// <summary>
		/// Fills a fresh state from the Ports folder in a fixed order: indicators, then the third
		/// and second default lists; each missing file is skipped.
		/// </summary>
		private void InitEmptyWatchList()
		{
			string path = null;
			// Does nothing when the list box already has items.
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

				GetList(mainform.watchListsCheckedListBox);
			}
		}

		private void CheckWatchListForMajorMarketIndicators()
		{
			string path = null;
			// Items hold names without extension, so this test only matches if the
			// MajorMarketIndicators setting itself has no extension.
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
					// Only one Read of up to 8192 bytes is made, so a resource longer than that,
					// or one returned in several chunks, is written cut short.
					int num = 8192;
					int num2 = 0;
					byte[] array = new byte[num];
					num2 = manifestResourceStream.Read(array, 0, num);
					string @string = Encoding.UTF8.GetString(array, 0, num2);
					// The resource text is written to the Ports path first so AddTickersGroup can
					// read it like any other list file.
					using (StreamWriter streamWriter = new StreamWriter(path))
					{
						streamWriter.Write(@string);
					}

					AddTickersGroup(path);
				}

				GetList(mainform.watchListsCheckedListBox);
			}
		}

		/// <summary>
		/// Removes the status row and the group's table, saves, then refreshes the list box with
		/// itIsReady off so the refill is not taken as user check changes.
		/// </summary>
		public void DeleteTickersGroup(string nameOfGroup)
		{
			// A name with no table is ignored, even when a status row for it exists.
			if (mainform.marketMonitorDataSet.Tables.Contains(nameOfGroup))
			{
				DataTable dataTable = mainform.marketMonitorDataSet.Tables["StatusOfWatchLists"];
				DataRow[] array = dataTable.Select($" WatchListName='{EscapeFilterValue(nameOfGroup)}' ");
				if (array.Length != 0)
				{
					dataTable.Rows.Remove(array[0]);
				}

				dataTable.AcceptChanges();
				mainform.marketMonitorDataSet.Tables.Remove(nameOfGroup);
				Save();
				mainform.itIsReady = false;
				GetList(mainform.watchListsCheckedListBox);
				mainform.itIsReady = true;
			}
		}

		/// <summary>
		/// Each status row names a table; Tables.Remove throws if that table is absent, which stops
		/// the loop part way.
		/// </summary>
		public void DeleteAllTickersGroup()
		{
			mainform.itIsReady = false;
			DataTable dataTable = mainform.marketMonitorDataSet.Tables["StatusOfWatchLists"];
			DataRow[] array = dataTable.Select();
			if (array.Length != 0)
			{
				for (int i = 0; i < array.Length; i++)
				{
					mainform.marketMonitorDataSet.Tables.Remove((string)array[i]["WatchListName"]);
					dataTable.Rows.Remove(array[i]);
				}
			}

			dataTable.AcceptChanges();
			Save();
			GetList(mainform.watchListsCheckedListBox);
			mainform.itIsReady = true;
		}

		/// <summary>
		/// Rebuilds only the groups whose files were reported changed; the pending list is copied
		/// and cleared first so changes reported during the rebuild are kept for the next call.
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
					if (typeOfList == ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.binaryAxysPF || typeOfList == ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.binaryAxysGRP || typeOfList == ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.binaryAxysCPG)
					{
						string extension = Path.GetExtension(stringCollection[i]);
						if (extension == ".grp" || extension == ".cpg")
						{
							// Group and composite files take the "+@" prefix before their path in
							// the export command; plain portfolios take none.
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
		/// Removes rows whose ticker fails ValidateTicker from every group except the major market
		/// indicators one, compared case-insensitively.
		/// </summary>
		public void ValidateGroups()
		{
			DataTable dataTable = mainform.marketMonitorDataSet.Tables["StatusOfWatchLists"];
			DataRow[] array = dataTable.Select("", "ORDER ASC");
			if (array.Length == 0)
			{
				return;
			}

			for (int i = 0; i < array.Length; i++)
			{
				DataTable dataTable2 = null;
				string text = (string)array[i]["WatchListName"];
				if (string.Compare(Path.GetFileNameWithoutExtension(Settings.Default.MajorMarketIndicators), text, true) != 0 && mainform.marketMonitorDataSet.Tables.Contains(text))
				{
					dataTable2 = mainform.marketMonitorDataSet.Tables[text];
					// Walks backwards so Delete followed by AcceptChanges cannot shift rows that
					// are still to be checked.
					for (int num = dataTable2.Rows.Count - 1; num >= 0; num--)
					{
						bool flag = ZBaseWrapper.CommonParts.CommonFunctions.ValidateTicker((string)dataTable2.Rows[num]["Ticker"]);
						if (!flag)
						{
							dataTable2.Rows[num].Delete();
						}
					}

					dataTable2.AcceptChanges();
				}
			}
		}

		/// <summary>
		/// Rebuilds each saved group from its source in saved order; a row with no FullPath falls
		/// back to Ports\&lt;name&gt;.txt.
		/// </summary>
		public void RefreshGroupsContentByPresentTime()
		{
			StringCollection stringCollection = new StringCollection();
			DataTable dataTable = mainform.marketMonitorDataSet.Tables["StatusOfWatchLists"];
			DataRow[] array = dataTable.Select("", "ORDER ASC");
			if (array.Length != 0)
			{
				for (int i = 0; i < array.Length; i++)
				{
					string text = null;
					if (array[i]["FullPath"] is DBNull || ((string)array[i]["FullPath"]).Trim() == string.Empty)
					{
						text = string.Format("{0}\\Ports", ConstantsHolder.userRootDir) + "\\" + (string)array[i]["WatchListName"] + ".txt";
					}
					else
					{
						text = ((string)array[i]["FullPath"]).Trim();
					}

					stringCollection.Add(text);
				}
			}

			bool flag = mainform.IsAdventInstalled();
			for (int j = 0; j < stringCollection.Count; j++)
			{
				ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList typeOfList = ZBaseWrapper.CommonParts.CommonFunctions.GetTypeOfList(stringCollection[j]);
				// Portfolio-accounting files are exported only when that product is installed;
				// otherwise they are read as plain list files.
				if (flag)
				{
					if (typeOfList == ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.binaryAxysPF || typeOfList == ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.binaryAxysGRP || typeOfList == ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.binaryAxysCPG)
					{
						string extension = Path.GetExtension(stringCollection[j]);
						if (extension == ".grp" || extension == ".cpg")
						{
							CreateSnapshotFromAxysPortfolio(stringCollection[j], ConstantsHolder.aventAxysRootDir, "+@");
							continue;
						}

						CreateSnapshotFromAxysPortfolio(stringCollection[j], ConstantsHolder.aventAxysRootDir, string.Empty);
						continue;
					}
				}

				AddTickersGroup(stringCollection[j]);
			}

			// Validation runs last so rows loaded from any source are filtered.
			ValidateGroups();
		}

		/// <summary>
		/// Returns only company tickers (Type TKR); an unknown group gives an empty collection.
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
		/// Loads a list file into the table named after the file name without extension, creating
		/// the table from the pattern only if the file exists.
		/// </summary>
		public void AddTickersGroup(string pathOnTickersGroup)
		{
			DataTable dataTable = null;
			bool flag = true;
			// When the file is missing, the method returns before touching any rows, so an
			// existing table keeps its old contents.
			bool flag2 = File.Exists(pathOnTickersGroup);
			string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(pathOnTickersGroup);
			if (!mainform.marketMonitorDataSet.Tables.Contains(fileNameWithoutExtension))
			{
				if (flag2)
				{
					dataTable = mainform.TablePatternTickersGroup.Clone();
					dataTable.TableName = fileNameWithoutExtension;
					mainform.marketMonitorDataSet.Tables.Add(dataTable);
				}
			}
			else
			{
				dataTable = mainform.marketMonitorDataSet.Tables[fileNameWithoutExtension];
			}

			DataTable dataTable2 = mainform.marketMonitorDataSet.Tables["StatusOfWatchLists"];
			DataRow[] array = dataTable2.Select($" WatchListName='{EscapeFilterValue(fileNameWithoutExtension)}' ");
			if (array.Length != 0)
			{
				// An existing group keeps its saved check state; a new group starts checked.
				flag = (bool)array[0]["Status"];
			}

			if (!flag2)
			{
				return;
			}

			using (StreamReader streamReader = new StreamReader(pathOnTickersGroup))
			{
				long length = streamReader.BaseStream.Length;
				// An empty file leaves the table and status row as they were, so a file being
				// rewritten does not blank the group.
				if (length > 0)
				{
					dataTable.Clear();
				}
				else
				{
					return;
				}
			}

			FillGroup(pathOnTickersGroup, dataTable);
			dataTable.AcceptChanges();
			bool flag3 = dataTable.Rows.Count > 0;
			if (!flag3)
			{
				// A group with no valid tickers is saved unchecked.
				flag = false;
			}

			int count = dataTable2.Rows.Count;
			if (array.Length == 0)
			{
				DataRow dataRow = dataTable2.NewRow();
				dataRow["WatchListName"] = fileNameWithoutExtension;
				// A new row uses flag3 directly, and takes its Order from the count before it is
				// added, so it goes last.
				dataRow["Status"] = flag3;
				dataRow["FullPath"] = pathOnTickersGroup;
				dataRow["Order"] = count;
				dataTable2.Rows.Add(dataRow);
			}
			else
			{
				array[0]["WatchListName"] = fileNameWithoutExtension;
				array[0]["Status"] = flag;
				array[0]["FullPath"] = pathOnTickersGroup;
			}

			dataTable2.AcceptChanges();
			Save();
		}

		/// <summary>
		/// Runs rep32.exe from the portfolio-accounting folder with a macro that writes zirh.csv
		/// under Temp, waits for it to exit, then loads that CSV as a group.
		/// </summary>
		public void CreateSnapshotFromAxysPortfolio(string sPortfolioPath, string sAdvDir, string groupPrefix)
		{
			if (File.Exists(sPortfolioPath))
			{
				DateTime now = DateTime.Now;
				// The -b argument is today's date as MMddyy, e.g. 031024.
				string text = now.ToString("MMddyy");
				string text2 = $"{ConstantsHolder.userRootDir}\\Temp\\zirh.csv";
				try
				{
					ProcessStartInfo processStartInfo = new ProcessStartInfo(sAdvDir + "rep32.exe");
					processStartInfo.WorkingDirectory = sAdvDir;
					Process process = new Process();
					string text3 = string.Format("-m{0}\\zirhA.mac -u -b{1} -q -p{2} -t{3}\\Temp", ConstantsHolder.userCommandDir, text, groupPrefix + sPortfolioPath, ConstantsHolder.userRootDir);
					// Mono reads backslashes in the arguments as escapes, so its paths go with the system's separator.
					processStartInfo.Arguments = text3.Replace('\\', Path.DirectorySeparatorChar);
					processStartInfo.Verb = "open";
					process.StartInfo = processStartInfo;
					// The exact command line is written to Temp\<portfolio>.txt before the run, so
					// it can be repeated by hand.
					using (StreamWriter streamWriter = new StreamWriter($"{ConstantsHolder.userRootDir}\\Temp\\{Path.GetFileNameWithoutExtension(sPortfolioPath)}.txt"))
					{
						streamWriter.WriteLine(sAdvDir + $"rep32.exe  {text3}");
					}

					process.StartInfo.UseShellExecute = false;
					if (File.Exists(text2))
						File.Delete(text2);
					process.Start();
					// WaitForExit blocks the calling thread until the export ends.
					process.WaitForExit();
					AddAxysTickersGroup(sPortfolioPath, text2);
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
		/// Loads the exported CSV into a group named "&lt;portfolio&gt; (Axys)", so it never
		/// clashes with a plain list of the same file name.
		/// </summary>
		public void AddAxysTickersGroup(string portfolioAxysPath, string pathTempFile)
		{
			DataTable dataTable = null;
			bool flag = File.Exists(portfolioAxysPath) && File.Exists(pathTempFile);
			string text = Path.GetFileNameWithoutExtension(portfolioAxysPath) + " (Axys)";
			if (!mainform.marketMonitorDataSet.Tables.Contains(text))
			{
				if (flag)
				{
					dataTable = mainform.TablePatternTickersGroup.Clone();
					dataTable.TableName = text;
					mainform.marketMonitorDataSet.Tables.Add(dataTable);
				}
			}
			else
			{
				dataTable = mainform.marketMonitorDataSet.Tables[text];
			}

			if (!flag)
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
			bool flag2 = dataTable.Rows.Count > 0;
			DataTable dataTable2 = mainform.marketMonitorDataSet.Tables["StatusOfWatchLists"];
			int count = dataTable2.Rows.Count;
			DataRow[] array = dataTable2.Select($" WatchListName='{EscapeFilterValue(text)}' ");
			if (array.Length == 0)
			{
				DataRow dataRow = dataTable2.NewRow();
				dataRow["WatchListName"] = text;
				dataRow["Status"] = flag2;
				// FullPath keeps the portfolio path, not the CSV, so the next refresh reruns the
				// export.
				dataRow["FullPath"] = portfolioAxysPath;
				dataRow["Order"] = count;
				dataTable2.Rows.Add(dataRow);
			}
			else
			{
				array[0]["WatchListName"] = text;
				array[0]["Status"] = flag2;
				array[0]["FullPath"] = portfolioAxysPath;
			}

			dataTable2.AcceptChanges();
			if (mainform.alertForAxysPortfolioFiles != null)
			{
				// The folder watcher is switched back on after loading.
				mainform.alertForAxysPortfolioFiles.watcher.EnableRaisingEvents = true;
			}

			Save();
		}

		/// <summary>
		/// Replaces a group's rows from in-memory lines; unlike file groups, a new status row gets
		/// no FullPath or Order.
		/// </summary>
		public void AddTickersGroupFromList(string nameOnTickersGroup, StringCollection list, bool itIsSimpleList)
		{
			DataTable dataTable = null;
			string text = nameOnTickersGroup;
			if (!mainform.marketMonitorDataSet.Tables.Contains(text))
			{
				dataTable = mainform.TablePatternTickersGroup.Clone();
				dataTable.TableName = text;
				mainform.marketMonitorDataSet.Tables.Add(dataTable);
			}
			else
			{
				dataTable = mainform.marketMonitorDataSet.Tables[text];
			}

			dataTable.Clear();
			FillGroupFromList(list, dataTable);
			dataTable.AcceptChanges();
			bool flag = dataTable.Rows.Count > 0;
			DataTable dataTable2 = mainform.marketMonitorDataSet.Tables["StatusOfWatchLists"];
			DataRow[] array = dataTable2.Select($" WatchListName='{EscapeFilterValue(text)}' ");
			if (array.Length == 0)
			{
				DataRow dataRow = dataTable2.NewRow();
				dataRow["WatchListName"] = text;
				dataRow["Status"] = flag;
				dataTable2.Rows.Add(dataRow);
			}
			else
			{
				array[0]["Status"] = flag;
			}

			dataTable2.AcceptChanges();
			Save();
			mainform.itIsReady = false;
			GetList(mainform.watchListsCheckedListBox);
			mainform.itIsReady = true;
		}

		/// <summary>
		/// Sorts a watch list by its first row that has a non-zero Volume or Weight: volume wins if
		/// both exist; all-zero gives Other_Simple.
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

			int num = 0;
			StringBuilder stringBuilder = new StringBuilder();
			bool flag = false;
			bool flag2 = false;
			// Tickers are joined into an IN filter without quote escaping; invalid tickers are
			// skipped.
			stringBuilder.Append(" Ticker IN ( ");
			int num2 = 0;
			while (num2 < watchList.tickersList.Count)
			{
				if (ZBaseWrapper.CommonParts.CommonFunctions.ValidateTicker(watchList.tickersList[num2]))
				{
					if (num2 < watchList.tickersList.Count - 1)
					{
						flag = true;
						stringBuilder.Append("'" + watchList.tickersList[num2] + "', ");
					}
					else
					{
						flag = true;
						stringBuilder.Append("'" + watchList.tickersList[num2] + "' ) ");
						flag2 = true;
					}
				}

				num2++;
			}

			// flag2 is set only when the last ticker is valid, so an invalid last ticker gives
			// Other_NotFiltered and otherwise leaves a trailing ", " unclosed.
			if (!flag2 || !flag)
			{
				return ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.Other_NotFiltered;
			}

			DataRow[] array = dataTable.Select(stringBuilder.ToString());
			int num3 = 0;
			int num4 = 0;
			num = 0;
			while (num < array.Length)
			{
				num3 = ((!(array[num]["Volume"] is DBNull)) ? Convert.ToInt32(array[num]["Volume"]) : 0);
				if (num3 != 0)
				{
					break;
				}

				// Weight is a double but is read through ToInt32, which rounds, so a weight under
				// 0.5 counts as zero.
				num4 = ((!(array[num]["Weight"] is DBNull)) ? Convert.ToInt32(array[num]["Weight"]) : 0);
				if (num4 != 0)
				{
					break;
				}

				num++;
			}

			if (num3 == 0 && num4 == 0)
			{
				return ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.Other_Simple;
			}

			if (num3 != 0)
			{
				return ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.Other_WithVolume;
			}

			if (num4 != 0)
			{
				return ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.Other_WithWeight;
			}

			return ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.Other_NotFiltered;
		}

		/// <summary>
		/// Reads a tab-separated list file; the first field is the ticker, the second is volume or
		/// weight depending on the type GetTypeOfList gives the file.
		/// </summary>
		private static void FillGroup(string pathOnTickersGroup, DataTable group)
		{
			if (!File.Exists(pathOnTickersGroup))
			{
				return;
			}

			string text = null;
			DateTime now = DateTime.Now;
			ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList typeOfList = ZBaseWrapper.CommonParts.CommonFunctions.GetTypeOfList(pathOnTickersGroup);
			string text2 = null;
			using (StreamReader streamReader = new StreamReader(pathOnTickersGroup))
			{
				DataRow[] array = null;
				while ((text = streamReader.ReadLine()) != null)
				{
					// Upper-casing happens before the duplicate check, so "ibm" and "IBM" in one
					// file give one row.
					text = text.ToUpper();
					string[] array2 = text.Split('\t');
					if (array2.Length == 0 || array2[0].Trim().Length == 0)
					{
						continue;
					}

					text2 = array2[0].Trim();
					bool flag = ZBaseWrapper.CommonParts.CommonFunctions.ValidateTicker(text2);
					if (!flag)
					{
						continue;
					}

					// Duplicates within the file are dropped; the first line wins.
					array = group.Select(" Ticker='" + text2 + "' ");
					if (array.Length != 0)
					{
						continue;
					}

					DataRow dataRow = group.NewRow();
					int result = 0;
					double result2 = 0.0;
					string text3 = null;
					CommonFunctions.TypeOfUniverseList tickerType = CommonFunctions.GetTickerType(text2, CommonFunctions.main.dataTableMF, CommonFunctions.main.dataTableETF, CommonFunctions.main.dataTableFull);
					switch (tickerType)
					{
					case CommonFunctions.TypeOfUniverseList.individualCompanies:
						text3 = "TKR";
						break;
					case CommonFunctions.TypeOfUniverseList.mutualFunds:
						text3 = "MFTKR";
						break;
					case CommonFunctions.TypeOfUniverseList.exchangeTradedFunds:
						text3 = "ETFTKR";
						break;
					default:
						text3 = "NONE";
						break;
					}

					int num = array2.Length;
					if (num == 1)
					{
						dataRow["Ticker"] = text2;
						dataRow["Type"] = text3;
						dataRow["TimeShot"] = now;
					}
					else
					{
						dataRow["Ticker"] = text2;
						dataRow["Type"] = text3;
						dataRow["TimeShot"] = now;
						if (typeOfList == ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.Other_WithVolume)
						{
							if (int.TryParse(array2[1], out result))
							{
								dataRow["Volume"] = result;
							}
						}
						else if (typeOfList == ZBaseWrapper.CommonParts.CommonFunctions.TypeOfTickerList.Other_WithWeight)
						{
							// A percent sign is removed, so "12.5%" is stored as 12.5.
							string s = array2[1].Replace("%", "").Trim();
							if (double.TryParse(s, out result2))
							{
								dataRow["Weight"] = result2;
							}
						}
					}

					group.Rows.Add(dataRow);
				}
			}
		}

		/// <summary>
		/// Reads the export CSV; only lines with exactly 11 comma fields and non-empty fields 3 and
		/// 4 are used, field 2 is the ticker and field 3 the volume.
		/// </summary>
		private static void FillAxysGroup(string pathOnTickersGroup, DataTable group)
		{
			if (!File.Exists(pathOnTickersGroup))
			{
				return;
			}

			string text = null;
			DateTime now = DateTime.Now;
			try
			{
				using (StreamReader streamReader = new StreamReader(pathOnTickersGroup))
				{
					DataRow[] array = null;
					while ((text = streamReader.ReadLine()) != null)
					{
						int result = 0;
						text = text.ToUpper();
						string[] array2 = text.Split(',');
						if (array2.Length == 0 || array2[0].Trim().Length == 0)
						{
							continue;
						}

						int num = array2.Length;
						if (num != 11 || array2[3].Trim().Length == 0 || array2[4].Trim().Length == 0)
						{
							continue;
						}

						bool flag = ZBaseWrapper.CommonParts.CommonFunctions.ValidateTicker(array2[2]);
						if (!flag)
						{
							continue;
						}

						array = group.Select(" Ticker='" + array2[2] + "' ");
						if (array.Length == 0)
						{
							string text2 = null;
							CommonFunctions.TypeOfUniverseList tickerType = CommonFunctions.GetTickerType(array2[2], CommonFunctions.main.dataTableMF, CommonFunctions.main.dataTableETF, CommonFunctions.main.dataTableFull);
							switch (tickerType)
							{
							case CommonFunctions.TypeOfUniverseList.individualCompanies:
								text2 = "TKR";
								break;
							case CommonFunctions.TypeOfUniverseList.mutualFunds:
								text2 = "MFTKR";
								break;
							case CommonFunctions.TypeOfUniverseList.exchangeTradedFunds:
								text2 = "ETFTKR";
								break;
							default:
								text2 = "NONE";
								break;
							}

							DataRow dataRow = group.NewRow();
							dataRow["Ticker"] = array2[2];
							dataRow["Type"] = text2;
							dataRow["TimeShot"] = now;
							if (int.TryParse(array2[3], out result))
							{
								dataRow["Volume"] = result;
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
		/// Each line must hold four tab-separated fields: ticker, type, volume and weight; an empty
		/// volume or weight becomes zero, and a shorter line throws.
		/// </summary>
		private static void FillGroupFromList(StringCollection list, DataTable group)
		{
			DataRow[] array = null;
			DateTime now = DateTime.Now;
			for (int i = 0; i < list.Count; i++)
			{
				string[] array2 = list[i].ToUpper().Split('\t');
				bool flag = ZBaseWrapper.CommonParts.CommonFunctions.ValidateTicker(array2[0]);
				if (flag)
				{
					array = group.Select(" Ticker='" + array2[0] + "' ");
					if (array.Length == 0)
					{
						DataRow dataRow = group.NewRow();
						dataRow["Ticker"] = array2[0];
						dataRow["Type"] = array2[1];
						dataRow["Volume"] = ((!(array2[2] == string.Empty)) ? Convert.ToInt32(array2[2]) : 0);
						dataRow["Weight"] = ((!(array2[3] == string.Empty)) ? Convert.ToDouble(array2[3]) : 0.0);
						dataRow["TimeShot"] = now;
						group.Rows.Add(dataRow);
					}
				}
			}
		}

		/// <summary>
		/// Renumbers Order by list-box position and swaps in a new table of just those rows, so
		/// status rows whose names are not in the list are dropped.
		/// </summary>
		public void SetNewOrderOfTickersLists(CheckedListBox.ObjectCollection items)
		{
			DataTable dataTable = mainform.marketMonitorDataSet.Tables["StatusOfWatchLists"];
			DataTable dataTable2 = dataTable.Clone();
			for (int i = 0; i < items.Count; i++)
			{
				DataRow[] array = dataTable.Select($" WatchListName='{EscapeFilterValue((string)items[i])}' ");
				if (array.Length != 0)
				{
					array[0]["Order"] = i;
					dataTable2.ImportRow(array[0]);
				}
			}

			mainform.marketMonitorDataSet.Tables.Remove(dataTable);
			mainform.marketMonitorDataSet.Tables.Add(dataTable2);
		}

		/// <summary>
		/// Builds one WatchList per checked group in saved order; rows saved before the expanded
		/// columns existed open fully expanded.
		/// </summary>
		public void GetListOfActive(out List<WatchList> list)
		{
			list = new List<WatchList>();
			DataTable dataTable = mainform.marketMonitorDataSet.Tables["StatusOfWatchLists"];
			DataRow[] array = dataTable.Select(" Status='True' ", "ORDER ASC");
			for (int i = 0; i < array.Length; i++)
			{
				WatchList watchList = new WatchList(mainform)
				{
					itIsMainList = true,
					tickersList = new StringCollection(),
					watchListName = (string)array[i]["WatchListName"]
				};
				if (array[i]["levelOneIsExpanded"] is DBNull)
				{
					watchList.expanded = true;
					watchList.levelTwoExpanded = true;
				}
				else
				{
					watchList.expanded = (bool)array[i]["levelOneIsExpanded"];
					watchList.levelTwoExpanded = (bool)array[i]["levelTwoIsExpanded"];
				}

				DataTable dataTable2 = mainform.marketMonitorDataSet.Tables[(string)array[i]["WatchListName"]];
				// A checked group with no table is left out rather than added empty.
				if (dataTable2 != null)
				{
					DataRow[] array2 = dataTable2.Select();
					for (int j = 0; j < array2.Length; j++)
					{
						if (!watchList.tickersList.Contains((string)array2[j]["Ticker"]))
						{
							watchList.tickersList.Add(string.Copy((string)array2[j]["Ticker"]));
						}
					}

					list.Add(watchList);
				}
			}
		}

		/// <summary>
		/// Collects unique tickers of one type from every checked group; "all" takes every type,
		/// NONE included.
		/// </summary>
		public StringCollection GetListAllTickersByType(CommonFunctions.TypeOfUniverseList tickerType)
		{
			StringCollection stringCollection = new StringCollection();
			DataTable dataTable = mainform.marketMonitorDataSet.Tables["StatusOfWatchLists"];
			DataRow[] array = dataTable.Select(" Status=True ");
			for (int i = 0; i < array.Length; i++)
			{
				DataTable dataTable2 = mainform.marketMonitorDataSet.Tables[(string)array[i]["WatchListName"]];
				if (dataTable2 == null)
				{
					continue;
				}

				DataRow[] array2 = dataTable2.Select();
				for (int j = 0; j < array2.Length; j++)
				{
					switch (tickerType)
					{
					case CommonFunctions.TypeOfUniverseList.individualCompanies:
						if (string.CompareOrdinal((string)array2[j]["Type"], "TKR") == 0 && !stringCollection.Contains(string.Copy((string)array2[j]["Ticker"])))
						{
							stringCollection.Add(string.Copy((string)array2[j]["Ticker"]));
						}

						break;
					case CommonFunctions.TypeOfUniverseList.mutualFunds:
						if (string.CompareOrdinal((string)array2[j]["Type"], "MFTKR") == 0 && !stringCollection.Contains(string.Copy((string)array2[j]["Ticker"])))
						{
							stringCollection.Add(string.Copy((string)array2[j]["Ticker"]));
						}

						break;
					case CommonFunctions.TypeOfUniverseList.exchangeTradedFunds:
						if (string.CompareOrdinal((string)array2[j]["Type"], "ETFTKR") == 0 && !stringCollection.Contains(string.Copy((string)array2[j]["Ticker"])))
						{
							stringCollection.Add(string.Copy((string)array2[j]["Ticker"]));
						}

						break;
					case CommonFunctions.TypeOfUniverseList.all:
						if (!stringCollection.Contains(string.Copy((string)array2[j]["Ticker"])))
						{
							stringCollection.Add(string.Copy((string)array2[j]["Ticker"]));
						}

						break;
					}
				}
			}

			return stringCollection;
		}

		/// <summary>
		/// The major market indicators group is always put first, then the rest by Order, skipping
		/// that name so it appears once.
		/// </summary>
		public void GetList(CheckedListBox list)
		{
			list.Items.Clear();
			list.SelectedIndex = -1;
			bool itemChecked = false;
			string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(Settings.Default.MajorMarketIndicators);
			DataTable dataTable = mainform.marketMonitorDataSet.Tables["StatusOfWatchLists"];
			DataRow[] array = dataTable.Select("WatchListName='" + EscapeFilterValue(fileNameWithoutExtension) + "' ");
			if (array.Length != 0)
			{
				itemChecked = (bool)array[0]["Status"];
				list.Items.Add((string)array[0]["WatchListName"], itemChecked);
			}

			array = dataTable.Select("", "ORDER ASC");
			for (int i = 0; i < array.Length; i++)
			{
				if ((string)array[i]["WatchListName"] != fileNameWithoutExtension)
				{
					itemChecked = (bool)array[i]["Status"];
					list.Items.Add((string)array[i]["WatchListName"], itemChecked);
				}
			}
		}

		public bool ItIsMajorMarketIndicator(string ticker)
		{
			string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(Settings.Default.MajorMarketIndicators);
			DataTable dataTable = null;
			if (!mainform.marketMonitorDataSet.Tables.Contains(fileNameWithoutExtension))
			{
				return false;
			}

			dataTable = mainform.marketMonitorDataSet.Tables[fileNameWithoutExtension];
			DataRow[] array = dataTable.Select(" Ticker='" + EscapeFilterValue(ticker) + "' ");
			if (array.Length != 0)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Keeps one row in StartDayInformation; nothing is saved during the first load.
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

		public void RestoreStartDay()
		{
			DataTable dataTable = mainform.marketMonitorDataSet.Tables["StartDayInformation"];
			DataRow[] array = dataTable.Select();
			if (array.Length != 0)
			{
				DateTime dateTime = (DateTime)array[0]["StartDay"];
				// A saved day before the picker's MinDate or after now is clamped into range,
				// since the picker would reject it.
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
					mainform.dateTimePickerStartDay.Value = (DateTime)array[0]["StartDay"];
				}
			}
			else
			{
				// With nothing saved, the start day is yesterday.
				mainform.dateTimePickerStartDay.Value = DateTime.Now.AddDays(-1.0);
			}

			mainform.lastStartDay = mainform.dateTimePickerStartDay.Value;
		}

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
			// The first option group whose first item is checked wins; if none is,
			// AggregateViewOption stays null.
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
		/// The file is saved even when no row matches the name.
		/// </summary>
		public void UpdateLevelsState(string groupName, bool levelOneIsExpanded, bool levelTwoIsExpanded)
		{
			DataTable dataTable = mainform.marketMonitorDataSet.Tables["StatusOfWatchLists"];
			DataRow[] array = dataTable.Select($" WatchListName='{EscapeFilterValue(groupName)}' ");
			if (array.Length != 0)
			{
				array[0]["levelOneIsExpanded"] = levelOneIsExpanded;
				array[0]["levelTwoIsExpanded"] = levelTwoIsExpanded;
				dataTable.AcceptChanges();
			}

			Save();
		}

		public FormNew.ViewAs RestoreTypeOfView(RadioButton buttonChain, RadioButton buttonSeparate)
		{
			FormNew.ViewAs result = FormNew.ViewAs.List;
			DataTable dataTable = mainform.marketMonitorDataSet.Tables["TypeOfView"];
			DataRow[] array = dataTable.Select();
			if (array.Length != 0)
			{
				buttonChain.Checked = (string)array[0]["TypeOfView"] == "Chain";
			}
			else
			{
				buttonChain.Checked = true;
			}

			buttonSeparate.Checked = !buttonChain.Checked;
			// Older files may lack ColumnViewAs; the view then defaults to List.
			if (array.Length != 0 && !(array[0]["ColumnViewAs"] is DBNull))
			{
				result = (FormNew.ViewAs)Enum.Parse(typeof(FormNew.ViewAs), (string)array[0]["ColumnViewAs"]);
			}
			else
			{
				result = FormNew.ViewAs.List;
			}

			return result;
		}

		/// <summary>
		/// Older files may lack the Filter or AggregateViewOption columns; the defaults are
		/// universe and MInd, and an unknown option text leaves the controls untouched.
		/// </summary>
		public void RestoreAggregateViewOptionsAndFilter()
		{
			FormNew.Filter filter = FormNew.Filter.universe;
			string text = "MInd";
			DataTable dataTable = mainform.marketMonitorDataSet.Tables["TypeOfView"];
			if (dataTable.Columns.Contains("Filter"))
			{
				DataRow[] array = dataTable.Select();
				if (array.Length != 0 && !(array[0]["Filter"] is DBNull))
				{
					filter = (FormNew.Filter)Enum.Parse(typeof(FormNew.Filter), (string)array[0]["Filter"]);
				}
			}

			if (dataTable.Columns.Contains("AggregateViewOption"))
			{
				DataRow[] array2 = dataTable.Select();
				if (array2.Length != 0 && !(array2[0]["AggregateViewOption"] is DBNull))
				{
					text = (string)array2[0]["AggregateViewOption"];
				}
			}

			mainform.filter = filter;
			switch (text)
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
			// Filters are matched by the enum's integer code as text; an unknown code selects the
			// first combo entry.
			string text = ((int)mainform.filter).ToString();
			DataRow[] array = mainform.TableFilters.Select(" Code='" + text + "' ");
			if (array.Length != 0)
			{
				for (int i = 0; i < mainform.comboBoxAggFilter.Items.Count; i++)
				{
					if (text == (string)((DataRowView)mainform.comboBoxAggFilter.Items[i])["Code"])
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
		/// Maps the saved text to the combo index; unknown or missing text falls back to None at
		/// index 0.
		/// </summary>
		public void RestoreTypeOfOrganize(ComboBoxTool combo)
		{
			DataTable dataTable = mainform.marketMonitorDataSet.Tables["TypeOfView"];
			DataRow[] array = dataTable.Select();
			if (array.Length != 0)
			{
				if (!(array[0]["OrganizeBy"] is DBNull))
				{
					switch ((string)array[0]["OrganizeBy"])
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

		public void RestoreTypeOfSort(RadioButton buttonASC)
		{
			DataTable dataTable = mainform.marketMonitorDataSet.Tables["TypeOfSort"];
			DataRow[] array = dataTable.Select();
			if (array.Length != 0)
			{
				buttonASC.Checked = (string)array[0]["TypeOfSort"] == "ASC";
			}
			else
			{
				buttonASC.Checked = true;
			}
		}

		public void SaveSortOrder(CheckedListBox listBox)
		{
			if (itIsFirstLoadTime)
			{
				return;
			}

			CheckedListBox.CheckedItemCollection checkedItems = listBox.CheckedItems;
			DataTable dataTable = mainform.marketMonitorDataSet.Tables["LastSortState"];
			// The table is cleared even when nothing is checked, so unchecking all forgets the
			// saved order.
			dataTable.Clear();
			if (checkedItems.Count == 0)
			{
				return;
			}

			int num = 0;
			for (int i = 0; i < listBox.Items.Count; i++)
			{
				DataRow dataRow = dataTable.NewRow();
				// Unchecked rows get no SortOrder, which stays null.
				if (checkedItems.Contains((string)listBox.Items[i]))
				{
					dataRow["SortOrder"] = num;
					num++;
				}

				dataRow["OrderInList"] = i;
				dataRow["SortColumnName"] = (string)listBox.Items[i];
				dataTable.Rows.Add(dataRow);
			}

			Save();
		}

		public void RestoreSortOrder(CheckedListBox listBox)
		{
			DataTable dataTable = mainform.marketMonitorDataSet.Tables["LastSortState"];
			DataRow[] array = dataTable.Select();
			if (array.Length == 0)
			{
				return;
			}

			listBox.Items.Clear();
			int num = 0;
			for (int i = 0; i < array.Length; i++)
			{
				// Older column names are mapped to their current captions; the Contains check
				// keeps a renamed and a current entry from both appearing.
				switch ((string)array[i]["SortColumnName"])
				{
				case "%Chg SC/L":
					if (!listBox.Items.Contains("%Chg Cust."))
					{
						// An item is checked unless its SortOrder is 1000; the cast throws on a
						// null SortOrder.
						num = listBox.Items.Add("%Chg Cust.", 1000 != (int)array[i]["SortOrder"]);
					}

					break;
				case "%Chg O/L":
					if (!listBox.Items.Contains("%Chg(O)"))
					{
						num = listBox.Items.Add("%Chg(O)", 1000 != (int)array[i]["SortOrder"]);
					}

					break;
				case "$Chg C/L":
					if (!listBox.Items.Contains("$Chg"))
					{
						num = listBox.Items.Add("$Chg", 1000 != (int)array[i]["SortOrder"]);
					}

					break;
				case "%Chg C/L":
					if (!listBox.Items.Contains("%Chg"))
					{
						num = listBox.Items.Add("%Chg", 1000 != (int)array[i]["SortOrder"]);
					}

					break;
				default:
					if (!listBox.Items.Contains((string)array[i]["SortColumnName"]))
					{
						num = listBox.Items.Add((string)array[i]["SortColumnName"], 1000 != (int)array[i]["SortOrder"]);
					}

					break;
				}
			}

			// Contrib is always offered, unchecked, even in files saved before it existed.
			if (!listBox.Items.Contains("Contrib"))
			{
				num = listBox.Items.Add("Contrib", false);
			}
		}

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

		public void RestoreActiveColumnsState(CheckedListBox listBox)
		{
			DataTable dataTable = mainform.marketMonitorDataSet.Tables["ListOfActiveColumns"];
			DataRow[] array = dataTable.Select();
			if (array.Length == 0)
			{
				return;
			}

			// Restore only checks listed columns; columns absent from the file stay unchecked, and
			// saved names not in the list are ignored.
			for (int i = 0; i < listBox.Items.Count; i++)
			{
				listBox.SetItemCheckState(i, CheckState.Unchecked);
			}

			for (int j = 0; j < array.Length; j++)
			{
				string text = (string)array[j]["ActiveColumnName"];
				if (listBox.Items.Contains(text) && (int)array[j]["ActiveStatus"] == 1)
				{
					int index = listBox.Items.IndexOf(text);
					listBox.SetItemCheckState(index, CheckState.Checked);
				}
			}
		}

		/// <summary>
		/// Ignored during the first load, so check events raised while filling the list box do not
		/// change or save the status.
		/// </summary>
		public void SetStatusOnGroup(string groupName, bool status)
		{
			if (itIsFirstLoadTime)
			{
				return;
			}

			DataTable dataTable = mainform.marketMonitorDataSet.Tables["StatusOfWatchLists"];
			DataRow[] array = dataTable.Select($" WatchListName='{EscapeFilterValue(groupName)}' ");
			if (array.Length != 0)
			{
				array[0]["Status"] = status;
				dataTable.AcceptChanges();
			}

			Save();
		}
	}
}
