using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using PrisaDex.Constants;
using PrisaDex.Controls;
using PrisaDex.GUI;
using PrisaDex.Properties;

namespace PrisaDex.Management
{
	/// <summary>
	/// Common functions of the market monitor: universe look-ups, sector and industry names, the
	/// requests to the data server and the logs. Ticker checks and list file kinds are the ones of
	/// ZBaseWrapper.CommonParts.CommonFunctions.
	/// </summary>
	public class CommonFunctions
	{
		#region Fields

		/// <summary>
		/// The monitor surface; set by FormNewShow.
		/// </summary>
		public static FormNew main = null;
		/// <summary>
		/// Sends the requests to the data server; set by FormNewShow.
		/// </summary>
		public static FormStatus fstat = null;
		/// <summary>
		/// Process id of the research program that started the monitor (the fourth argument).
		/// </summary>
		public static int parentProcessId = 0;
		public static string windowsUser = "____";
		/// <summary>
		/// Failed requests to the expanded quote server; after two the server is not asked again.
		/// </summary>
		public static int countOfExcNT3 = 0;
		/// <summary>
		/// Major market indicators: the ticker sent to the server and the ticker shown.
		/// </summary>
		public static Dictionary<string, string> majorMarketIndicatorsConvert = new Dictionary<string, string>();

		public static Hashtable XSector = new Hashtable();
		public static Hashtable MIndustry = new Hashtable();
		public static Hashtable XIndustry = new Hashtable();
		public static Hashtable GSector = new Hashtable();
		public static Hashtable RusselGSector = new Hashtable();

		public enum TypeOfUniverseList { individualCompanies = 0, mutualFunds = 1, exchangeTradedFunds = 2, none = 3, all = 4 };

		#endregion

		#region Universe

		/// <summary>
		/// The universe a ticker belongs to: companies, then funds, then exchange traded funds. A
		/// null table is not searched.
		/// </summary>
		public static TypeOfUniverseList GetTickerType(string ticker, DataTable tableMF, DataTable tableETF, DataTable tableFull)
		{
			DataRow row = null;
			return GetTickerTypeAndDescription(ticker, tableMF, tableETF, tableFull, out row);
		}

		/// <summary>
		/// As GetTickerType, and gives the row found (column 0 ticker, column 1 name).
		/// </summary>
		public static TypeOfUniverseList GetTickerTypeAndDescription(string ticker, DataTable tableMF, DataTable tableETF, DataTable tableFull, out DataRow row)
		{
			row = null;
			if (ticker == null || ticker.Trim().Length == 0)
			{
				return TypeOfUniverseList.none;
			}

			row = FindTicker(ticker.Trim(), tableFull);
			if (row != null)
			{
				return TypeOfUniverseList.individualCompanies;
			}

			row = FindTicker(ticker.Trim(), tableMF);
			if (row != null)
			{
				return TypeOfUniverseList.mutualFunds;
			}

			row = FindTicker(ticker.Trim(), tableETF);
			if (row != null)
			{
				return TypeOfUniverseList.exchangeTradedFunds;
			}

			return TypeOfUniverseList.none;
		}

		/// <summary>
		/// As GetTickerTypeAndDescription; a ticker marked as a fund ("^^") or an exchange traded
		/// fund ("^") is looked for without its mark.
		/// </summary>
		public static TypeOfUniverseList GetTickerTypeAndDescriptionEx(string ticker, DataTable tableMF, DataTable tableETF, DataTable tableFull, out DataRow row)
		{
			string plainTicker = ticker == null ? null : ticker.Trim().TrimEnd('*').TrimEnd(ConstantsHolder.modETFSearch);
			return GetTickerTypeAndDescription(plainTicker, tableMF, tableETF, tableFull, out row);
		}

		/// <summary>
		/// The row of the ticker in column 0 of the table (case ignored), or null.
		/// </summary>
		private static DataRow FindTicker(string ticker, DataTable table)
		{
			if (table == null || table.Columns.Count == 0)
			{
				return null;
			}

			DataRow[] rows = table.Select(string.Format(" [{0}] = '{1}' ", table.Columns[0].ColumnName, ticker.Replace("'", "''")));
			return rows.Length != 0 ? rows[0] : null;
		}

		/// <summary>
		/// Fills a ticker table (column 0 ticker, column 1 name) from the universes the research
		/// program handed over (dataSetTickersInfo of the monitor).
		/// </summary>
		public static void FillTickerCompanyData(DataTable table, TypeOfUniverseList typeOfList)
		{
			if (table == null || main == null)
			{
				return;
			}

			DataTable source = null;
			switch (typeOfList)
			{
				case TypeOfUniverseList.individualCompanies:
					source = main.dataTableFull;
					break;
				case TypeOfUniverseList.mutualFunds:
					source = main.dataTableMF;
					break;
				case TypeOfUniverseList.exchangeTradedFunds:
					source = main.dataTableETF;
					break;
			}

			if (source == null || source == table)
			{
				return;
			}

			table.BeginLoadData();
			table.Clear();
			int countOfColumns = Math.Min(table.Columns.Count, source.Columns.Count);
			foreach (DataRow sourceRow in source.Rows)
			{
				DataRow newRow = table.NewRow();
				for (int i = 0; i < countOfColumns; i++)
				{
					newRow[i] = sourceRow[i];
				}
				table.Rows.Add(newRow);
			}
			table.EndLoadData();
			table.AcceptChanges();
		}

		private static string GetColumnByTicker(string ticker, DataTable table, string columnName)
		{
			if (table == null || ticker == null || !table.Columns.Contains(columnName))
			{
				return null;
			}

			DataRow row = FindTicker(ticker, table);
			if (row == null || row[columnName] == DBNull.Value)
			{
				return null;
			}

			string value = Convert.ToString(row[columnName]).Trim();
			return value.Length > 0 ? value : null;
		}

		public static string GetSectorByTicker(string ticker, DataTable table)
		{
			return GetColumnByTicker(ticker, table, "Sector");
		}

		public static string GetMIndByTicker(string ticker, DataTable table)
		{
			return GetColumnByTicker(ticker, table, "MInd");
		}

		public static string GetSubIndByTicker(string ticker, DataTable table)
		{
			return GetColumnByTicker(ticker, table, "SubInd");
		}

		public static string GetGSectorByTicker(string ticker, DataTable table)
		{
			return GetColumnByTicker(ticker, table, "GSector");
		}

		public static string GetRusselSectorByTicker(string ticker, DataTable table)
		{
			return GetColumnByTicker(ticker, table, "RussellSector");
		}

		#endregion

		#region Sectors and industries

		public static string GetXSectorName(string code)
		{
			FillXSector();
			return XSector.ContainsKey(code) ? CorrectUpperLow((string)XSector[code]) : "Sector (" + code + ")";
		}

		public static string GetMIndustryName(string code)
		{
			FillMIndustry();
			return MIndustry.ContainsKey(code) ? CorrectUpperLow((string)MIndustry[code]) : "Industry (" + code + ")";
		}

		public static string GetXIndustryName(string code)
		{
			FillXIndustry();
			return XIndustry.ContainsKey(code) ? CorrectUpperLow((string)XIndustry[code]) : "Sub Industry (" + code + ")";
		}

		public static string GetGSectorName(string code)
		{
			FillGSector();
			return GSector.ContainsKey(code) ? CorrectUpperLow((string)GSector[code]) : "G Sector (" + code + ")";
		}

		public static string GetRusselGSectorName(string code)
		{
			FillRusselGSector();
			return RusselGSector.ContainsKey(code) ? CorrectUpperLow((string)RusselGSector[code]) : "Russell Sector (" + code + ")";
		}

		public static void FillXSector()
		{
			FillGroupNames(XSector, ">Dorvera Expanded Sector Groups<");
		}

		public static void FillMIndustry()
		{
			FillGroupNames(MIndustry, ">Dorvera Medium Industry Groups<");
		}

		public static void FillXIndustry()
		{
			FillGroupNames(XIndustry, ">Dorvera Expanded Industry Groups<");
		}

		public static void FillGSector()
		{
			FillGroupNames(GSector, ">S & P SECTORS<");
		}

		/// <summary>
		/// Fills the Russell sector names and the table of Russell sectors of the aggregate view.
		/// </summary>
		public static void FillRusselGSector()
		{
			FillGroupNames(RusselGSector, ">RUSSELL ECONOMIC SECTOR GROUPS<");
			if (main != null)
			{
				FillTable(main.TableRusselSectors, RusselGSector);
			}
		}

		public static void FillXSectorDB()
		{
			FillXSector();
			FillTable(main.TableSectors, XSector);
		}

		public static void FillMIndustryDB()
		{
			FillMIndustry();
			FillTable(main.TableMIndustry, MIndustry);
		}

		public static void FillXIndustryDB()
		{
			FillXIndustry();
			FillTable(main.TableXIndustry, XIndustry);
		}

		public static void FillGSectorDB()
		{
			FillGSector();
			FillTable(main.TableGSectors, GSector);
		}

		/// <summary>
		/// Reads one section of ZRSAPP.HPT in the program folder: the section starts after the line
		/// holding its title and holds "code TAB name" lines up to the next line with a '>'. The
		/// names are read once; without the file they stay empty.
		/// </summary>
		private static void FillGroupNames(Hashtable names, string sectionTitle)
		{
			if (names.Count != 0)
			{
				return;
			}

			string fileName = ConstantsHolder.commandDir + "\\" + "ZRSAPP.HPT";
			if (!File.Exists(fileName))
			{
				return;
			}

			string line = null;
			using (StreamReader stReader = new StreamReader(fileName))
			{
				while ((line = stReader.ReadLine()) != null)
				{
					if (line.IndexOf(sectionTitle, StringComparison.OrdinalIgnoreCase) != -1)
					{
						while ((line = stReader.ReadLine()) != null)
						{
							if (line.IndexOf('>') != -1)
							{
								return;
							}
							string[] items = line.Split('\t');
							if (items.Length >= 2 && !names.ContainsKey(items[0].Trim()))
							{
								names.Add(items[0].Trim(), items[1].Trim());
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Fills a table of the aggregate view (column 0 name, column 1 code) from the names.
		/// </summary>
		private static void FillTable(DataTable table, Hashtable names)
		{
			if (table == null)
			{
				return;
			}

			table.Clear();
			List<string> codes = new List<string>();
			foreach (object code in names.Keys)
			{
				codes.Add((string)code);
			}
			codes.Sort(StringComparer.Ordinal);
			foreach (string code in codes)
			{
				DataRow row = table.NewRow();
				row[0] = ((string)names[code]).ToUpper();
				row[1] = code;
				table.Rows.Add(row);
			}
			table.AcceptChanges();
		}

		/// <summary>
		/// The first letter of each word upper case, the rest lower case: "ABC-DEF (XYZ)" gives
		/// "Abc-Def (Xyz)".
		/// </summary>
		public static string CorrectUpperLow(string name)
		{
			StringBuilder correctedName = new StringBuilder(name.ToLower());
			for (int i = 0; i < correctedName.Length; i++)
			{
				if (i == 0 || (correctedName[i - 1] == ' ' || correctedName[i - 1] == '-' || correctedName[i - 1] == ':' ||
					correctedName[i - 1] == '&' || correctedName[i - 1] == '/' || correctedName[i - 1] == '('))
				{
					correctedName[i] = Char.ToUpper(correctedName[i]);
				}
			}
			return correctedName.ToString();
		}

		#endregion

		#region Data server

		/// <summary>
		/// Sends a report request ("/TKRLIST tickers /END /REPORT ... /END") and puts each answer
		/// line under the ticker it was asked for: the answer lines come in the order of the list.
		/// </summary>
		public static void LoadMarketReport(string comment, string request, string nameOfRequest, Dictionary<string, string> dictionary)
		{
			StepPerformance step = StatisticsManager.currentAction.AddStep(comment);
			try
			{
				string responseFile = string.Format("{0}\\Temp\\{1}.rsp", ConstantsHolder.userRootDir, nameOfRequest);
				if (fstat == null || !fstat.SendRequest(request, responseFile))
				{
					return;
				}

				List<string> tickers = GetTickersOfRequest(request);
				List<string> lines = ReadAnswerLines(responseFile);
				for (int i = 0; i < lines.Count && i < tickers.Count; i++)
				{
					dictionary[tickers[i]] = lines[i];
				}
			}
			catch (Exception ex)
			{
				ExceptionReport(ex, comment);
			}
			finally
			{
				step.FinishStep();
			}
		}

		/// <summary>
		/// The tickers between "/TKRLIST" and "/END" of a request.
		/// </summary>
		public static List<string> GetTickersOfRequest(string request)
		{
			List<string> tickers = new List<string>();
			string[] tokens = request.Split('\t');
			int i = Array.IndexOf(tokens, "/TKRLIST");
			if (i == -1)
			{
				return tickers;
			}
			for (i++; i < tokens.Length && tokens[i].Trim() != "/END"; i++)
			{
				tickers.Add(tokens[i].Trim());
			}
			return tickers;
		}

		/// <summary>
		/// The lines of an answer between "DONE" and "/END"; an answer without "DONE" has none.
		/// </summary>
		public static List<string> ReadAnswerLines(string responseFile)
		{
			List<string> lines = new List<string>();
			if (!File.Exists(responseFile))
			{
				return lines;
			}

			bool itIsDone = false;
			foreach (string line in File.ReadAllLines(responseFile))
			{
				if (!itIsDone)
				{
					itIsDone = line.Trim() == "DONE";
					continue;
				}
				if (line.Trim() == "/END")
				{
					break;
				}
				if (line.Trim().Length > 0)
				{
					lines.Add(line);
				}
			}
			return lines;
		}

		/// <summary>
		/// Delayed quotes of every ticker in the checked watch lists, the universe (the members of
		/// the aggregates), the top watch ticker and the major market indicators. Each line: "00 TAB ticker TAB last TAB time TAB open TAB high
		/// TAB low TAB 0 TAB volume TAB 0 TAB 0 TAB previous close"; the lines are kept in
		/// Temp\quotes_delayed.txt.
		/// </summary>
		public static void LoadSnapshotOfAllAvailableDelayedQuotes(Dictionary<string, string> dictionary)
		{
			if (main == null || fstat == null)
			{
				return;
			}

			StepPerformance step = StatisticsManager.currentAction.AddStep("Load Snapshot Of All Available Delayed Quotes");
			try
			{
				List<string> tickers = new List<string>();
				foreach (string ticker in main.dataManager.GetListAllTickersByType(TypeOfUniverseList.all))
				{
					if (!tickers.Contains(ticker))
					{
						tickers.Add(ticker);
					}
				}
				foreach (DataRow row in main.dataTableFull.Rows)
				{
					if (!tickers.Contains(Convert.ToString(row[0])))
					{
						tickers.Add(Convert.ToString(row[0]));
					}
				}
				foreach (KeyValuePair<string, string> indicator in majorMarketIndicatorsConvert)
				{
					if (!tickers.Contains(indicator.Key))
					{
						tickers.Add(indicator.Key);
					}
				}
				if (Settings.Default.TopWatchTicker.Length > 0 && !tickers.Contains(Settings.Default.TopWatchTicker))
				{
					tickers.Add(Settings.Default.TopWatchTicker);
				}
				if (tickers.Count == 0)
				{
					return;
				}

				StringBuilder request = new StringBuilder("/TKRLIST");
				foreach (string ticker in tickers)
				{
					request.AppendFormat("\t{0}", ticker);
				}
				// Daily prices: last, open, high, low, volume and the close before.
				request.Append("\t/END\t/REPORT ALL\t[COLUMNS]\tETF\t6_#1_V\t9_#1_V\t11_#1_V\t10_#1_V\t8_#1_V\t6_#2_V\t/END");

				string responseFile = string.Format("{0}\\Temp\\quotes_delayed.rsp", ConstantsHolder.userRootDir);
				if (!fstat.SendRequest(request.ToString(), responseFile))
				{
					return;
				}

				List<string> lines = ReadAnswerLines(responseFile);
				StringBuilder quotes = new StringBuilder();
				for (int i = 0; i < lines.Count && i < tickers.Count; i++)
				{
					string[] values = lines[i].Split('\t');
					if (values.Length < 6 || !ValidateValue(values[0]))
					{
						continue;
					}
					string quote = string.Format("00\t{0}\t  {1}\t{2}\t{3}\t{4}\t{5}\t0\t{6}\t0\t0\t{7}",
						tickers[i], values[0], DateTime.Now.ToString("HH:mm"), values[1], values[2], values[3], values[4], values[5]);
					dictionary[tickers[i]] = quote;
					quotes.AppendLine(quote);
				}

				File.WriteAllText(string.Format(ConstantsHolder.responseSnapshotOfAllAvailableDelayedQuotes, ConstantsHolder.userRootDir), quotes.ToString());
			}
			catch (Exception ex)
			{
				ExceptionReport(ex, "Load Snapshot Of All Available Delayed Quotes");
			}
			finally
			{
				step.FinishStep();
			}
		}

		/// <summary>
		/// Real-time quotes come as "&lt;quote ticker=.. last=.. /&gt;" lines of Temp\quotes_RT.xml.
		/// The data server has none, so the dictionary stays as it is when the file is absent.
		/// </summary>
		public static void LoadSnapshotOfAllAvailableRealTimeQuotes(Dictionary<string, string> dictionary)
		{
			string path = string.Format(ConstantsHolder.responseSnapshotOfAllAvailableRealTimeQuotes, ConstantsHolder.userRootDir);
			if (!File.Exists(path))
			{
				return;
			}

			try
			{
				System.Xml.XmlDocument document = new System.Xml.XmlDocument();
				document.Load(path);
				foreach (System.Xml.XmlNode node in document.DocumentElement.ChildNodes)
				{
					if (node.Attributes != null && node.Attributes["ticker"] != null)
					{
						dictionary[node.Attributes["ticker"].Value] = node.OuterXml;
					}
				}
			}
			catch (Exception ex)
			{
				ExceptionReport(ex, "Load Snapshot Of All Available Real Time Quotes");
			}
		}

		/// <summary>
		/// Per sector, industry and subindustry (keys "code" + "XSEC", "MIND", "XIND", "GSEC",
		/// "RSEC"): the mean percent change of the members of the universe that have a delayed
		/// quote; under an index filter also over the filter's members only, the key followed by
		/// the filter's name ("10XSECSP5"), as the aggregate views look them up. Kept in
		/// Temp\SnapshotOfAllAggregateQuotes.txt.
		/// </summary>
		public static void LoadSnapshotOfAllAggregateQuotes(Dictionary<string, string> dictionary)
		{
			if (main == null)
			{
				return;
			}

			Dictionary<string, double> sums = new Dictionary<string, double>();
			Dictionary<string, int> counts = new Dictionary<string, int>();
			string[,] kinds = new string[,] { { "Sector", "XSEC" }, { "MInd", "MIND" }, { "SubInd", "XIND" }, { "GSector", "GSEC" }, { "RussellSector", "RSEC" } };
			foreach (DataRow row in main.dataTableFull.Rows)
			{
				string ticker = Convert.ToString(row[0]);
				double change;
				if (!GetPercentChange(main.dataManager.SnapshotDelayedQuotesDictionary, ticker, out change))
				{
					continue;
				}
				for (int k = 0; k < kinds.GetLength(0); k++)
				{
					if (!main.dataTableFull.Columns.Contains(kinds[k, 0]) || row[kinds[k, 0]] == DBNull.Value || Convert.ToString(row[kinds[k, 0]]).Length == 0)
					{
						continue;
					}
					string key = Convert.ToString(row[kinds[k, 0]]) + kinds[k, 1];
					sums[key] = (sums.ContainsKey(key) ? sums[key] : 0) + change;
					counts[key] = (counts.ContainsKey(key) ? counts[key] : 0) + 1;
					if (main.filter != FormNew.Filter.No && main.aggFilterList != null && main.aggFilterList.Contains(ticker))
					{
						key += main.filter.ToString();
						sums[key] = (sums.ContainsKey(key) ? sums[key] : 0) + change;
						counts[key] = (counts.ContainsKey(key) ? counts[key] : 0) + 1;
					}
				}
			}

			StringBuilder aggregates = new StringBuilder();
			foreach (KeyValuePair<string, double> sum in sums)
			{
				dictionary[sum.Key] = (sum.Value / counts[sum.Key]).ToString("#0.00");
				aggregates.AppendFormat("{0}\t{1}\r\n", sum.Key, dictionary[sum.Key]);
			}

			try
			{
				File.WriteAllText(string.Format(ConstantsHolder.responseSnapshotOfAllAggregateQuotes, ConstantsHolder.userRootDir), aggregates.ToString());
			}
			catch (Exception ex)
			{
				ExceptionReport(ex, "Load Snapshot Of All Aggregate Quotes");
			}
		}

		/// <summary>
		/// The percent change of a delayed quote from the close before (fields 2 and 11).
		/// </summary>
		public static bool GetPercentChange(Dictionary<string, string> quotes, string ticker, out double change)
		{
			change = 0;
			string quote;
			if (!quotes.TryGetValue(ticker, out quote))
			{
				return false;
			}
			string[] items = quote.Split('\t');
			double last, previous;
			if (items.Length < 12 || !double.TryParse(items[2].Trim(), out last) || !double.TryParse(items[11].Trim(), out previous) || previous < 0.01 || last < 0.01)
			{
				return false;
			}
			change = (last - previous) / previous * 100.0;
			return true;
		}

		/// <summary>
		/// Reads the custom report answer (one "ticker TAB values" line each) into the dictionary
		/// and keeps the lines read in pathToTickersList, whose write time tells when the report is
		/// due again.
		/// </summary>
		public static void ReloadCustomReport(string pathToResults, string pathToTickersList, Dictionary<string, string> dictionary)
		{
			if (!File.Exists(pathToResults))
			{
				return;
			}

			StringBuilder reportPart = new StringBuilder();
			foreach (string line in File.ReadAllLines(pathToResults))
			{
				int tab = line.IndexOf('\t');
				if (tab > 0)
				{
					dictionary[line.Substring(0, tab).Trim()] = line.Substring(tab + 1);
					reportPart.Append(line).Append("\r\n");
				}
			}
			File.WriteAllText(pathToTickersList, reportPart.ToString());
		}

		/// <summary>
		/// Gets sRemoteFile under sUrl into sResponseFile; false when the server does not answer.
		/// </summary>
		public static bool DownloadFile(string sUrl, string sRemoteFile, string sResponseFile, Int32 timeout)
		{
			string url = sUrl.EndsWith("/") ? sUrl + sRemoteFile : sUrl + "/" + sRemoteFile;
			try
			{
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
				request.Timeout = timeout;
				using (WebResponse response = request.GetResponse())
				using (Stream responseStream = response.GetResponseStream())
				using (FileStream file = new FileStream(sResponseFile, FileMode.Create))
				{
					responseStream.CopyTo(file);
				}
				return true;
			}
			catch (Exception ex)
			{
				ExceptionReport(ex, "Download File: " + url);
				return false;
			}
		}

		/// <summary>
		/// The licence list at URL holds one "user TAB password" line a licensed user, each line
		/// encrypted unless the list is plain text (it then names its "password" column). Only the
		/// user with that password holds the licence; an encoded list that can't be had or read is
		/// tried once more as plain text. No answer gives false.
		/// </summary>
		public static bool CheckLicenseByUser(string URL, string zrsUser, string zrsPassword, bool encoded)
		{
			string fileName = string.Format("{0}\\Temp\\License_{1}.txt", ConstantsHolder.userRootDir, Path.GetFileNameWithoutExtension(URL));
			try
			{
				if (File.Exists(fileName))
				{
					File.Delete(fileName);
				}
				int slash = URL.LastIndexOf('/');
				if (slash == -1 || !DownloadFile(URL.Substring(0, slash), URL.Substring(slash + 1), fileName, ConstantsHolder.commonTimeOut))
				{
					throw new WebException("No licence list at " + URL);
				}
				string license = File.ReadAllText(fileName);
				if (license.Length != 0 && license.ToLower().IndexOf("password") == -1)
				{
					StringBuilder decrypted = new StringBuilder();
					foreach (string line in license.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
					{
						decrypted.Append(DorteRo.commonManagement.Protection.OpenSSLDecryptUrlSafe(line, "<license-key>", "<license-iv>")).Append("\r\n");
					}
					license = decrypted.ToString();
				}
				return license.ToLower().Contains((zrsUser + "\t" + zrsPassword).ToLower());
			}
			catch (Exception ex)
			{
				ExceptionReport(ex, "Check License By User: " + URL);
				if (encoded)
				{
					return CheckLicenseByUser(URL.Replace("Encoded.txt", ".txt"), zrsUser, zrsPassword, false);
				}
			}
			return false;
		}

		#endregion

		#region Environment

		/// <summary>
		/// Hides the tools the user has no right to: the keys listed in
		/// Temp\listNotActiveElements.lst, one a line.
		/// </summary>
		public static void SetRightEnvironment(UltraToolbarsManager toolbarsManager)
		{
			string path = string.Format(ConstantsHolder.responseListOfRightsFileNamePattern, ConstantsHolder.userRootDir);
			if (!File.Exists(path))
			{
				return;
			}

			foreach (string line in File.ReadAllLines(path))
			{
				string key = line.Trim();
				if (key.Length > 0 && toolbarsManager.Tools.Exists(key))
				{
					toolbarsManager.Tools[key].SharedProps.Visible = false;
				}
			}
		}

		/// <summary>
		/// Brings the research program that started the monitor to the front.
		/// </summary>
		public static void BringZrs5ToTop()
		{
			BringLansaro5ToTop();
		}

		/// <summary>
		/// Brings the research program (the process of parentProcessId) to the front; nothing when
		/// it no longer runs.
		/// </summary>
		public static void BringLansaro5ToTop()
		{
			try
			{
				Process parent = Process.GetProcessById(parentProcessId);
				if (parent.MainWindowHandle != IntPtr.Zero)
				{
					ZBaseWrapper.PlatformInvokeUSER32.SetForegroundWindow(parent.MainWindowHandle);
				}
			}
			catch (Exception ex)
			{
				ExceptionReport(ex, "Bring Research Program To Top");
			}
		}

		#endregion

		#region Helpers

		public static bool ValidateDate(string date)
		{
			DateTime dt;
			return DateTime.TryParse(date, out dt);
		}

		public static bool ValidateValue(string value)
		{
			double dv;
			return Double.TryParse(value, out dv);
		}

		public static string URLEncode(string text)
		{
			return Uri.EscapeDataString(text ?? string.Empty);
		}

		public static void DrawToolTip(DrawToolTipEventArgs e)
		{
			ZBaseWrapper.CommonParts.CommonFunctions.DrawToolTip(e);
		}

		/// <summary>
		/// Draws an item of a combo box bound to rows ("NameOfFilter" column): even items in the
		/// first color, odd in the second, the selected one in the third.
		/// </summary>
		public static void DrawItem(ComboBox comboBox, DrawItemEventArgs e, Color evenColor, Color oddColor, Color selectedColor, bool itIsDataRowView)
		{
			if (comboBox.Items.Count == 0 || e.Index == -1)
			{
				return;
			}

			Color color = (e.State & DrawItemState.Selected) == DrawItemState.Selected ? selectedColor : (e.Index % 2 == 0 ? evenColor : oddColor);
			using (SolidBrush brush = new SolidBrush(color))
			{
				e.Graphics.FillRectangle(brush, e.Bounds);
			}

			string itemName = itIsDataRowView ? Convert.ToString(((DataRowView)comboBox.Items[e.Index])["NameOfFilter"]) : Convert.ToString(comboBox.Items[e.Index]);
			e.Graphics.DrawString(itemName, comboBox.Font, Brushes.Black, e.Bounds);
			e.DrawFocusRectangle();
		}

		/// <summary>
		/// Appends the exception with its comment to Temp\MonitorTransactionLog.log; a failure to
		/// write is dropped.
		/// </summary>
		public static void ExceptionReport(Exception e, string comment)
		{
			WriteLog("EXCEPTION: " + comment + "\r\n" + (e != null ? e.ToString() : ""));
		}

		/// <summary>
		/// Appends a request URL and the response URI to Temp\MonitorTransactionLog.log.
		/// </summary>
		public static void WebLogReport(string URL, WebResponse webResponse, string comment)
		{
			WriteLog("REQUEST: " + comment + "\r\n" + (URL ?? "") + (webResponse != null ? "\r\nResponseUri: " + webResponse.ResponseUri : ""));
		}

		private static void WriteLog(string text)
		{
			try
			{
				string logFileName = string.Format(ConstantsHolder.transactionLogFileNamePattern, ConstantsHolder.userRootDir);
				using (StreamWriter sw = new StreamWriter(logFileName, true))
				{
					sw.Write("\r\n" + DateTime.Now.ToString("MM/dd/yyyy h:mm:ss") + " | " + text + "\r\n");
				}
			}
			catch (Exception)
			{
			}
		}

		#endregion
	}
}
