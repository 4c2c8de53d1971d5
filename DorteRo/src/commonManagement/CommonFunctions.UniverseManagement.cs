/*
 * Resolves tickers to display names, codes, sectors and other classifications by querying
 * DataTables held on `main`, and fills a table lazily the first time a lookup finds it with no
 * rows. Most lookups fall back through a chain of tables: the full company table, then the CND
 * company table; the composites table, then the aggregate composites table, then the PS composites
 * table. Other methods read tab-separated description files, download mutual fund holdings and a
 * file from the downloads folder, and ask a web server which ETFs can act as composites. Those
 * ETFs are flagged in the ETF table and added to the aggregate composite table with Code "ETF",
 * which changes how the ETF and aggregate name lookups below treat them. The tables on `main` and
 * the `countOfExcNT3` failure counter are the state these methods share.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DorteRo.commonGUI;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.PriceActions;
using ZBaseWrapper.CommonParts;

namespace DorteRo.commonManagement
{
	/// <summary>
	/// Summary description for CommonFunctions.
	/// </summary>
	public partial class CommonFunctions
	{
		#region ETF AS COMPOSITES

		/// <summary>
		/// Method makes an network request for ETF's that can be composites. If request is success then ETF
		/// will be put in aggregate composite table and marked as composite.
		/// </summary>
		private static void AddETFAsCompositesAndUpdateEtfTable()
		{
			// Without an ETF table there is nothing to flag, so the method does nothing.
			if (main.dataTableETF == null)
			{
				return;
			}
			// An empty table is loaded from the ETF universe list before it is read.
			if (main.dataTableETF.Rows.Count == 0)
			{
				FillTickerCompanyData(main.dataTableETF, CommonFunctions.TypeOfUniverseList.exchangeTradedFunds);
			}

			DataRow[] rows = main.dataTableETF.Select();
			if (rows.Length == 0)
			{
				return;
			}

			StringCollection requestTickersList = new StringCollection();

			// Each request ticker is the table ticker with a "+" appended; the "+" is removed
			// again later so the response can be matched back to table rows.
			for (int row = 0; row < rows.Length; row++)
			{
				requestTickersList.Add(string.Copy((string)rows[row]["Ticker"]) + "+");
			}

			var overlaysWrapper = new OverlaysWrapper();
			string[] viewIds = null;
			string[] viewAliases = null;
			string[] calcMethods = null;
			string[] tickers = null;
			// The prepare state is passed into each call and replaced by its result, so every
			// ticker is added to one request held by the same wrapper instance.
			var nPrepareResult = OverlaysWrapper.PrepareState.startPrepare;
			for (int check = 0; check < requestTickersList.Count; check++)
			{
				calcMethods = new[] { "DBCM" };
				viewIds = new[] { "i3" };
				viewAliases = new[] { "EP" };
				tickers = new[] { requestTickersList[check] };
				nPrepareResult = overlaysWrapper.PrepareRawTSRequestForETFPlusTickersAndDB(viewIds, viewAliases, tickers, calcMethods, nPrepareResult);
			}

			string requestRawTS = null;
			// The wrapper collects the per-ticker preparations into one raw request string; a null
			// or empty string skips the whole web step and leaves both tables unchanged.
			requestRawTS = overlaysWrapper.GetCollectRawTSRequest();
		    KeyStatsCommonRequest cloud = new KeyStatsCommonRequest();
            cloud.mainForm = main;
			cloud.aggregateType = KeyStatsCommonRequest.AggregateType.atValue;
			if (requestRawTS != null && requestRawTS.Length != 0)
			{
				cloud.AddRequestFromXML(requestRawTS);
				// The cache refresh flag is forced on only for this request, and the finally block
				// turns it off even if the request throws.
				try
				{
					main.executeManager.ForceRefreshCach = true;
					cloud.RequestToWebServer(KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix, "ETFPLUS", "NONE", "", "ETFPLUS", null);
				}
				finally
				{
					main.executeManager.ForceRefreshCach = false;
				}

				DataRow[] responses = cloud.GetResponseByKey(null, null, null, null, "V");
				// A response row counts as a composite when its "value" is anything other than
				// "#LinkError", compared without regard to case; its ticker still carries the "+".
				IEnumerable<string> distinct = from row in responses where string.Compare((string) row["value"], "#LinkError", true) != 0 select (string) row["ticker"];
				string[] asComposites = distinct.ToArray();

				TraceReport("Check out ETF as composites", " ETFs: " + responses.Length + ", as composites: " + asComposites.Length);

				if (asComposites.Length == 0)
				{
					return;
				}
				// Builds a DataTable filter from the composite tickers with the "+" removed. For
				// example, responses for "AAA+" and "BBB+" give " ticker IN (  'AAA',  'BBB'  ) ",
				// with a comma after every entry except the last.
				StringBuilder selectString = new StringBuilder();
				selectString.Append(" ticker IN ( ");
				for (int row = 0; row < asComposites.Length; row++)
				{
					if (row < asComposites.Length - 1)
						selectString.AppendFormat(" '{0}', ", asComposites[row].Replace("+", ""));
					else
						selectString.AppendFormat(" '{0}' ", asComposites[row].Replace("+", ""));
				}
				selectString.Append(" ) ");
				rows = main.dataTableETF.Select(selectString.ToString());
				// Each matched ETF row is flagged with AsComposite = 1, which makes GetEtfName
				// return an empty string for it. It also gets an aggregate composite row:
				// StandardTicker keeps the "+" form, CustomTicker is the plain ticker, and Code is
				// "ETF".
				for (int row = 0; row < rows.Length; row++)
				{
					rows[row]["AsComposite"] = 1;
					DataRow aggCompositeRow = main.dataTableAggComposites.NewRow();
					aggCompositeRow["StandardTicker"] = (string)rows[row]["Ticker"] + "+";
					aggCompositeRow["CustomTicker"] = (string)rows[row]["Ticker"];
					aggCompositeRow["CompositesName"] = (string)rows[row]["Company"];
					aggCompositeRow["Code"] = "ETF";
					main.dataTableAggComposites.Rows.Add(aggCompositeRow);
				}
			}
		}

		#endregion ETF AS COMPOSITES

		#region UNIVERSE MANAGEMENT

		/// <summary>
		/// Fill table by descriptions for indexes.
		/// </summary>
		/// <param name="table"></param>
		public static void FillIndexesDescriptions(DataTable table)
		{
			// A null table is left alone. Rows are appended, so calling this twice on the same
			// table duplicates every row.
			if (table == null)
			{
				return;
			}

			StreamReader file = null;
			string line = null;

			string path = string.Format(@"{0}\INDEXES_DBS_Description.cfg", ConstantsHolder.commandDir);
			if (File.Exists(path) == false)
			{
				return;
			}
			using (file = new StreamReader(path))
			{
				// Reading stops at the end of the file or at the first empty or whitespace-only
				// line, so any lines after a blank line are ignored.
				while ((line = file.ReadLine()) != null && line.Trim().Length != 0)
				{
					string[] values = line.Split('\t');
					// Lines with fewer than seven tab-separated fields are skipped, and any fields
					// past the seventh are ignored.
					if (values.Length >= 7)
					{
						DataRow dataRow = table.NewRow();
						// The first field must be an integer; Convert.ToInt32 throws on any other
						// text, and the exception leaves this method with the rows added so far
						// still in the table.
						dataRow[0] = Convert.ToInt32(values[0].Trim());
						dataRow[1] = (string)(values[1].Trim());
						dataRow[2] = (string)(values[2].Trim());
						dataRow[3] = (string)(values[3].Trim());
						dataRow[4] = (string)(values[4].Trim());
						dataRow[5] = (string)(values[5].Trim());
						dataRow[6] = (string)(values[6].Trim());
						table.Rows.Add(dataRow);
					}
				}
			}
		}

		/// <summary>
		/// Fill table by descriptions for economic overlays.
		/// </summary>
		/// <param name="table"></param>
		public static void FillEconomicOvlListDescription(DataTable table)
		{
			// Works like FillIndexesDescriptions, but each line needs at least six fields and the
			// fields are reordered into five columns.
			if (table == null)
			{
				return;
			}

			StreamReader file = null;
			string line = null;

			string path = string.Format(@"{0}\EconOvlList_Description.cfg", ConstantsHolder.commandDir);
			if (File.Exists(path) == false)
			{
				return;
			}
			using (file = new StreamReader(path))
			{
				// Reading stops at the first blank or whitespace-only line, as well as at the end
				// of the file.
				while ((line = file.ReadLine()) != null && line.Trim().Length != 0)
				{
					string[] values = line.Split('\t');
					if (values.Length >= 6)
					{
						DataRow dataRow = table.NewRow();
						
						// The fields are remapped and field 0 is dropped. For the fields a, b, c,
						// d, e, f, the row gets d, b, c, e, f in columns 0 to 4.
						dataRow[0] = (string)(values[3].Trim());
						dataRow[1] = (string)(values[1].Trim());
						dataRow[2] = (string)(values[2].Trim());
						dataRow[3] = (string)(values[4].Trim());
						dataRow[4] = (string)(values[5].Trim());
						
						table.Rows.Add(dataRow);
					}
				}
			}
		}

		/// <summary>
		/// Load mutual fund holdings from web server and save them to a local file e.g. MutualFundsHoldings.rsp.
		/// </summary>
		/// <param name="MFTicker"></param>
		public static string LoadMFHoldings(string MFTicker)
		{
			// Once more than one download has failed, so after two failures, every later call
			// returns an empty string without making a request.
			if (countOfExcNT3 > 1)
				return string.Empty;

			StepPerformance stepPerformance = null;

			string responseFromWebServer = string.Empty;
			// The holdings URL is a format setting with the fund ticker put in, and the copy saved
			// locally is named with the ticker as a prefix under the user's Temp folder.
			string holdingsURL = string.Format(SettingsURLs.Default.MFFundHoldings, MFTicker);
			string fullResponsePath = string.Format(@"{0}\Temp\{1}MutualFundsHoldings.rsp", ConstantsHolder.userRootDir, MFTicker);

			// The step is added outside the try block. The catch block handles every exception, so
			// the step is finished on both the success path and the failure path.
			stepPerformance = StatisticsManager.currentAction.AddStep("Load MF Holdings");
			WebRequest request = null;
			WebResponse response = null;
			try
			{
				WebLogReport(holdingsURL, null, "Load MF Holdings");
				request = WebRequest.Create(holdingsURL);
				request.Timeout = ConstantsHolder.commonTimeOut;
				request.UseDefaultCredentials = true;
				request.Proxy.Credentials = CredentialCache.DefaultCredentials;
				response = request.GetResponse();

				// The body is read in chunks of up to 8 KB, and each chunk is decoded as ASCII on
				// its own before it is appended.
				int chunkSize = 8 * 1024;
				StringBuilder outputBuffer = new StringBuilder();

				byte[] buffer = new byte[chunkSize + 100];
				Stream stream = response.GetResponseStream();
				string tmpString = null;
				int count = 0;

				do
				{
					count = stream.Read(buffer, 0, chunkSize);
					if (count != 0)
					{
						tmpString = Encoding.ASCII.GetString(buffer, 0, count);
						outputBuffer.Append(tmpString);
					}
				} while (count > 0);

				response.Close();

				// The result is set before the file is written. If only the file write fails, the
				// method still returns the downloaded text, and the failure is counted and
				// reported.
				responseFromWebServer = outputBuffer.ToString();

				using (StreamWriter swr = new StreamWriter(fullResponsePath))
				{
					swr.Write(responseFromWebServer);
				}

				// The response was already closed above; it is passed here for logging and then
				// closed again.
				WebLogReport(null, response, "Load MF Holdings");
				response.Close();
			}
			catch (Exception exc)
			{
				// Each failure raises the counter checked at the top of the method, and the method
				// then returns whatever responseFromWebServer holds, which is empty when the
				// download itself failed.
				countOfExcNT3++;

				if (response != null)
				{
					response.Close();
				}
				ExceptionReport(exc, "Load MF Holdings. Server NT3");
			}
			stepPerformance.FinishStep();

			return responseFromWebServer;
		}

		/// <summary>
		/// Download file from the server downloads folder to a local path.
		/// </summary>
		/// <param name="fileName"></param>
		/// <param name="fullResponsePath"></param>
		public static void DownloadFile(string fileName, string fullResponsePath)
		{
			// The server file name is fixed; `fileName` is used only in the log and error
			// messages, and `fullResponsePath` is the local file that gets written.
			string sourceName =  "AssetsClassLists_zip.txt";
			string destinationFileName = fullResponsePath;
			
			string Downloads = SettingsURLs.Default.Downloads + "/downloads";
			WebLogReport(Downloads, null, "Download: " + fileName);
			WebRequest request = null;
			WebResponse response = null;
			try
			{
				request = WebRequest.Create(Downloads + "/" + sourceName);
				request.Timeout = ConstantsHolder.commonTimeOut;
				request.UseDefaultCredentials = true;
				request.Proxy.Credentials = CredentialCache.DefaultCredentials;
				response = request.GetResponse();

				WebLogReport(null, response, "Read " + fileName);
				// FileMode.Create creates the destination or truncates an existing one, so a
				// response that is too short for the copy below still leaves an empty file there.
				using (FileStream fout = new FileStream(destinationFileName, FileMode.Create))
				{
					Stream inStream = response.GetResponseStream();

					// Content is copied only when the response reports a length above 8 KB.
					if (response.ContentLength > 8 * 1024)
					{
						// Copies in chunks of 409,600 bytes (100 × 4 × 1024) until Read returns 0.
						const int size = 100 * 4 * 1024;
						int outVal = 0;
						byte[] buffer = new byte[size + 100];

						while ((outVal = inStream.Read(buffer, 0, size)) != 0)
						{
							fout.Write(buffer, 0, outVal);
						}
					}
				}
				response.Close();
			}
			catch (Exception exc)
			{
				// Failures are reported under the file name and are not rethrown, so the caller
				// cannot tell a failed download from a finished one.
				if (response != null)
				{
					response.Close();
				}
				ExceptionReport(exc, fileName);
			}
		}
		#endregion

		/// <summary>
		/// Check if ticker is presented in full list
		/// </summary>
		/// <param name="MInd"></param>
		/// <param name="ticker"></param>
		/// <param name="table"></param>
		/// <param name="button"></param>
		/// <returns></returns>
		public static int CheckTickerName(ref string MInd, string ticker, DataTable table, MessageBoxButtons button)
		{
			// A null table counts as a pass, and MInd is left unchanged.
			if (table == null)
			{
				return UserChoice.OK;
			}
			if (table.Rows.Count == 0)
			{
				FillTickerCompanyData(table, CommonFunctions.TypeOfUniverseList.individualCompanies);
			}


			DataRow[] rows = null;
			// The first table is searched only if the ticker passes ValidateTicker. An invalid
			// ticker leaves rows null and goes straight to the CND table.
			bool bTickerIsValid = ZBaseWrapper.CommonParts.CommonFunctions.ValidateTicker(ticker);
			if (bTickerIsValid) rows = table.Select(" ticker = '" + ticker + "'");
			if (rows == null || rows.Length == 0)
			{
				// If the CND table is missing, the method returns OK without setting MInd.
				if (main.dataTableFullCND == null)
				{
					return UserChoice.OK;
				}
				if (main.dataTableFullCND.Rows.Count == 0)
				{
					FillTickerCompanyData(main.dataTableFullCND, CommonFunctions.TypeOfUniverseList.individualCompaniesCND);
				}
				// Here single quotes are doubled so a quote in the ticker does not end the filter
				// string early; the first lookup above does not do this.
				rows = main.dataTableFullCND.Select(" ticker = '" + ticker.Replace("'", "''") + "'");
			}
			// An unmatched ticker shows a message only when ticker checking is on. Cancel returns
			// Cancel, any other button returns AcceptUnknown, and in both cases MInd is left
			// unchanged.
			if ((rows == null || rows.Length == 0) && !AdditionalServices.Default.DoNotCheckTicker)
			{
				string messageText = string.Format("Stock {0} is not in system, if you believe the ticker is correct\r\nplease contact Dorvera Support (555-010-0100), or if you are\r\n          not sure of the ticker use the \"Ticker Look Up\".", ticker);
				if (MessageBox.Show(messageText, "Dorvera Research System", button, MessageBoxIcon.Hand) == DialogResult.Cancel)
				{
					return UserChoice.Cancel;
				}
				else
				{
					return UserChoice.AcceptUnknown;
				}
			}
			else
			{
				// This branch runs when a row matched or when checking is off. With checking off,
				// MInd is always "10", whether or not a row was found.
				if (!AdditionalServices.Default.DoNotCheckTicker)
				{
					MInd = (string)rows[0]["MInd"];
				}
				//Validation is switched off.
				else
				{
					MInd = "10";
				}
				return UserChoice.OK;
			}
		}

		/// <summary>
		/// Get name by ticker
		/// </summary>
		/// <param name="ticker"></param>
		/// <returns></returns>
		public static string GetTickerName(string ticker)
		{
			// Each lookup is tried in turn: company, then composite, then ETF. A null or empty
			// result moves on to the next; the last result is returned as it is, null or empty
			// included.
			string tickerName = GetCompanyName(ticker, false);
			if (tickerName == null || tickerName == string.Empty)
			{
				tickerName = GetCompositeNameByTicker(ticker);
			}
			if (tickerName == null || tickerName == string.Empty)
			{
				tickerName = GetEtfName(ticker);
			}
			return tickerName;
		}

		/// <summary>
		/// Get company name by ticker from full table
		/// </summary>
		/// <param name="ticker"></param>
		/// <param name="longName"></param>
		/// <returns></returns>
		public static string GetCompanyName(string ticker, bool longName = false)
		{
			// Returns null when a table that the search has to reach is missing, and an empty
			// string when the ticker is in neither table.
			if(main.dataTableFull == null)
			{
				return null;
			}
			if (main.dataTableFull.Rows.Count == 0)
			{
				FillTickerCompanyData(main.dataTableFull, CommonFunctions.TypeOfUniverseList.individualCompanies);
			}

			// When the ticker matches, the name comes from the first matching row and is
			// upper-cased. `longName` picks the CompanyL column instead of Company.
			DataRow[] rows = main.dataTableFull.Select(" ticker = '" + ticker + "'");
			if (rows.Length != 0)
			{
				if (longName == false)
				{
					return ((string)(rows[0]["Company"])).ToUpper();
				}
				return ((string)(rows[0]["CompanyL"])).ToUpper();
			}

			if (main.dataTableFullCND == null)
			{
				return null;
			}
			if (main.dataTableFullCND.Rows.Count == 0)
			{
				FillTickerCompanyData(main.dataTableFullCND, CommonFunctions.TypeOfUniverseList.individualCompaniesCND);
			}
			rows = main.dataTableFullCND.Select(" ticker = '" + ticker + "'");
			if (rows.Length != 0)
			{
				if (longName == false)
				{
					return ((string)(rows[0]["Company"])).ToUpper();
				}
				return ((string)(rows[0]["CompanyL"])).ToUpper();
			}
			return string.Empty;
		}

		/// <summary>
		/// Returns ETF name.
		/// </summary>
		/// <param name="ticker"></param>
		/// <returns></returns>
		public static string GetEtfName(string ticker)
		{
			if (main.dataTableETF == null)
			{
				return null;
			}
			if (main.dataTableETF.Rows.Count == 0)
			{
				FillTickerCompanyData(main.dataTableETF, CommonFunctions.TypeOfUniverseList.exchangeTradedFunds);
			}
			DataRow[] rows = main.dataTableETF.Select(" ticker = '" + ticker + "'");
			// ETFs flagged as composites by AddETFAsCompositesAndUpdateEtfTable get an empty
			// string here, so their name has to come from the aggregate composite lookup.
			if (rows.Length != 0 && (int)rows[0]["AsComposite"] == 0) //stub for ETF as composite
			{
				// CorrectUpperLow runs before ToUpper, so the returned name is always fully
				// upper-case.
				return CorrectUpperLow((string)(rows[0]["Company"])).ToUpper();
			}
			return string.Empty;
		}

		/// <summary>
		/// Returns Mutual Fund name.
		/// </summary>
		/// <param name="ticker"></param>
		/// <returns></returns>
		public static string GetMFName(string ticker)
		{
			if (main.dataTableMF == null)
			{
				return null;
			}
			if (main.dataTableMF.Rows.Count == 0)
			{
				// The mutual fund load also receives the expanded mutual fund table.
				FillTickerCompanyData(main.dataTableMF, CommonFunctions.TypeOfUniverseList.mutualFunds, main.dataTableExpandedMF);
			}
			DataRow[] rows = main.dataTableMF.Select(" ticker = '" + ticker + "'");
			if (rows.Length != 0)
			{
				return CorrectUpperLow((string)(rows[0]["Company"])).ToUpper();
			}
			return string.Empty;
		}

		/// <summary>
		/// Get composite name by ticker from composites table
		/// </summary>
		/// <param name="ticker"></param>
		/// <returns></returns>
		public static string GetCompositeNameByTicker(string ticker)
		{
			// Unlike the other composite lookups, this one returns an empty string rather than
			// null when the table is missing.
			if (main.dataTableComposites == null)
			{
				return string.Empty;
			}

			// An empty composites table is filled from both composite lists before the search.
			if (main.dataTableComposites.Rows.Count == 0)
			{
				string stdfileList = LoadListOfComposites();
				string cstmfileList = LoadListOfStandardComposites();

				FillCompositesData(main.dataTableComposites, stdfileList, cstmfileList);
			}

			// The standard ticker is searched first and the custom ticker second. If neither
			// matches, the search moves on to the aggregate table, and from there to the PS table.
			DataRow[] rows = main.dataTableComposites.Select(" StandardTicker = '" + ticker + "'");
			if (rows.Length != 0)
			{
				return (string)(rows[0]["CompositesName"]);
			}
			rows = main.dataTableComposites.Select(" CustomTicker = '" + ticker + "'");
			if (rows.Length != 0)
			{
				return (string)(rows[0]["CompositesName"]);
			}

			return GetAggCompositeNameByTicker(ticker);
		}

		public static string GetPSCompositeNameByTicker(string ticker)
		{
			if (main.dataTablePSComposites == null)
			{
				return null;
			}

			if (main.dataTablePSComposites.Rows.Count == 0)
			{
				FillPSCompositesData(main.dataTablePSComposites);
			}

			// The value is matched against both the account name and the account ticker. Either
			// match returns the account name with its letter case corrected.
			DataRow[] rows = main.dataTablePSComposites.Select(" PSAccount = '" + ticker + "'");
			if (rows.Length != 0)
			{
				return CorrectUpperLow((string)rows[0]["PSAccount"]);
			}
			else
			{
				rows = main.dataTablePSComposites.Select(" PSAccountTicker = '" + ticker + "'");
				if (rows.Length != 0)
				{
					return CorrectUpperLow((string)rows[0]["PSAccount"]);
				}
			}

			return string.Empty;
		}
		/// <summary>
		/// Get ticker name with calculation method.
		/// </summary>
		/// <param name="ticker"></param>
		/// <returns></returns>
		public static string GetFullCompositeNameByTicker(string ticker)
		{
			string fullName = string.Empty;
			string method = string.Empty;

			if (main.dataTableComposites == null)
			{
				return null;
			}
			if (main.dataTableComposites.Rows.Count == 0)
			{
				string stdfileList = LoadListOfComposites();
				string cstmfileList = LoadListOfStandardComposites();

				FillCompositesData(main.dataTableComposites, stdfileList, cstmfileList);
			}

			// A match gives "Name (CustomTicker) Method". For example, a row with CompositesName
			// "Growth", CustomTicker "GRW" and Method "S" gives "Growth (GRW) S-Wtd".
			DataRow[] rows = main.dataTableComposites.Select(" StandardTicker = '" + ticker + "'");
			if (rows.Length != 0)
			{
				method = GetCalculationMethodDescr(method, rows);

				fullName = (string)(rows[0]["CompositesName"]) + " (" + (string)(rows[0]["CustomTicker"]) + ") " + method;
				return fullName;
			}
			rows = main.dataTableComposites.Select(" CustomTicker = '" + ticker + "'");
			if (rows.Length != 0)
			{
				method = GetCalculationMethodDescr(method, rows);

				fullName = (string)(rows[0]["CompositesName"]) + " (" + (string)(rows[0]["CustomTicker"]) + ") " + method;
				return fullName;
			}
			// When the composites table has no match, the result comes from the aggregate lookup
			// and uses its format, not the one above.
			return GetAggCompositeNameByTicker(ticker);
		}

		/// <summary>
		/// Get short composite name by ticker.
		/// </summary>
		/// <param name="ticker"></param>
		/// <returns></returns>
		public static string GetShortCompositeNameByTicker(string ticker)
		{
			string fullName = string.Empty;
			string method = string.Empty;

			if (main.dataTableComposites == null)
			{
				return null;
			}
			if (main.dataTableComposites.Rows.Count == 0)
			{
				string stdfileList = LoadListOfComposites();
				string cstmfileList = LoadListOfStandardComposites();

				FillCompositesData(main.dataTableComposites, stdfileList, cstmfileList);
			}

			DataRow[] rows = main.dataTableComposites.Select(" StandardTicker = '" + ticker + "'");
			if (rows.Length != 0)
			{
				method = GetCalculationMethodDescr(method, rows);

				// Only the composite name is returned; the calculation method description is not
				// part of the result.
				fullName = (string)(rows[0]["CompositesName"]);
				return fullName;
			}
			rows = main.dataTableComposites.Select(" CustomTicker = '" + ticker + "'");
			if (rows.Length != 0)
			{
				method = GetCalculationMethodDescr(method, rows);

				fullName = (string)(rows[0]["CompositesName"]);
				return fullName;
			}
			return GetAggCompositeNameByTicker(ticker);
		}

		/// <summary>
		/// Method returns composite name long format, both from parts or from db. Also ETF company maked as composite
		/// </summary>
		/// <param name="ticker"></param>
		/// <returns></returns>
		public static string GetAggCompositeNameByTicker(string ticker)
		{
			string fullName = string.Empty;
			string method = string.Empty;

			// Returns null if the aggregate table is missing. An empty table is loaded before the
			// search.
			if (main.dataTableAggComposites == null)
			{
				return null;
			}
			if (main.dataTableAggComposites.Rows.Count == 0)
			{
				FillAggCompositesData(main.dataTableAggComposites);
			}

			DataRow[] rows = main.dataTableAggComposites.Select(" StandardTicker = '" + ticker + "'");
			if (rows.Length != 0)
			{
				fullName = CorrectUpperLow((string)(rows[0]["CompositesName"]));
				// ETF entries whose custom ticker has five or more characters get " Composite (X)
				// S-Wtd." appended; every other entry gets " (X)". For example, ETF custom ticker
				// "ABCDE" gives "Name Composite (ABCDE) S-Wtd.", and "ABC" gives "Name (ABC)".
				if ((string)(rows[0]["Code"]) == "ETF" && ((string)(rows[0]["CustomTicker"])).Length >= 5)
				{
					fullName = fullName + " Composite (" + (string)(rows[0]["CustomTicker"]) + ") S-Wtd.";
				}
				else
				{
					fullName = fullName + " (" + (string)(rows[0]["CustomTicker"]) + ")";
				}
				return fullName;
			}
			rows = main.dataTableAggComposites.Select(" CustomTicker = '" + ticker + "'");
			if (rows.Length != 0)
			{
				fullName = CorrectUpperLow((string)(rows[0]["CompositesName"]));
				if ((string)(rows[0]["Code"]) == "ETF" && ((string)(rows[0]["CustomTicker"])).Length >= 5)
				{
					fullName = fullName + " Composite (" + (string)(rows[0]["CustomTicker"]) + ") S-Wtd.";
				}
				else
				{
					fullName = fullName + " (" + (string)(rows[0]["CustomTicker"]) + ")";
				}
				return fullName;
			}
			// Tickers not in the aggregate table fall through to the PS composite name lookup.
			return GetPSCompositeNameByTicker(ticker);
		}

		/// <summary>
		/// Returns the Code column of the first aggregate row matching the standard ticker, then
		/// the custom ticker. There is no PS fallback: no match returns an empty string, and a
		/// missing table returns null.
		/// </summary>
		public static string GetAggCompositeCodeByTicker(string ticker)
		{
			string fullName = string.Empty;
			string method = string.Empty;

			if (main.dataTableAggComposites == null)
			{
				return null;
			}
			if (main.dataTableAggComposites.Rows.Count == 0)
			{
				FillAggCompositesData(main.dataTableAggComposites);
			}

			DataRow[] rows = main.dataTableAggComposites.Select(" StandardTicker = '" + ticker + "'");
			if (rows.Length != 0)
			{
				fullName = (string)(rows[0]["Code"]);
				return fullName;
			}
			rows = main.dataTableAggComposites.Select(" CustomTicker = '" + ticker + "'");
			if (rows.Length != 0)
			{
				fullName = (string)(rows[0]["Code"]);
				return fullName;
			}
			return string.Empty;
		}

		/// <summary>
		/// Get economic overlay frequency.
		/// </summary>
		/// <param name="ticker">Sticker.</param>
		/// <returns>Value can be "Weekly" or "Monthly". On error returns empty string.</returns>
		public static string GetEconomicFrequency(string ticker)
		{
			// The ticker is matched against DorveraTicker.
			string select = string.Format(" DorveraTicker='{0}' ", ticker);
			// `main.EconomicOvl` is used as it stands, with no null check or lazy load, and only
			// the first matching row is read.
			DataRow[] @values = main.EconomicOvl.Select(select);
			if (values != null && values.Length != 0)
			{
				return (string)@values[0]["Frequency"];
			}

			return string.Empty;
		}
		/// <summary>
		/// Method must returns calculation method by actual parts.
		/// </summary>
		/// <param name="method"></param>
		/// <param name="rows"></param>
		/// <returns></returns>
		private static string GetCalculationMethodDescr(string method, DataRow[] rows)
		{
			// The incoming `method` value is always overwritten. Only rows[0] is read, so `rows`
			// must have at least one row. "A" and any unlisted code both give "MN-Wtd".
			switch ((string)(rows[0]["Method"]))
			{
				case "A":
					method = "MN-Wtd";
					break;
				case "M":
					method = "MD-Wtd";
					break;
				case "W":
					method = "MV-Wtd";
					break;
				case "O":
					method = "M-Wtd";
					break;
				case "P":
					method = "Wtd";
					break;
				case "S":
					method = "S-Wtd";
					break;
				case "D":
					method = "ED-Wtd";
					break;
				default:
					method = "MN-Wtd";
					break;
			}
			return method;
		}

		/// <summary>
		/// Return standard ticker by custom ticker
		/// </summary>
		/// <param name="ticker"></param>
		/// <returns></returns>
		public static string GetCompositeStandardTickerByCustomTicker(string ticker)
		{
			// Returns an empty string when `main` is null, and null when the composites table is
			// missing.
			if (main != null)
			{
				if (main.dataTableComposites == null)
				{
					return null;
				}
				if (main.dataTableComposites.Rows.Count == 0)
				{
					string stdfileList = LoadListOfComposites();
					string cstmfileList = LoadListOfStandardComposites();

					FillCompositesData(main.dataTableComposites, stdfileList, cstmfileList);
				}
				// The custom ticker is searched before the standard one, so a standard ticker
				// passed in maps to itself. If neither matches, the search goes to the aggregate
				// table and then to PS.
				DataRow[] rows = main.dataTableComposites.Select(" CustomTicker = '" + ticker + "'");
				if (rows.Length != 0)
				{
					return (string)(rows[0]["StandardTicker"]);
				}
				rows = main.dataTableComposites.Select(" StandardTicker = '" + ticker + "'");
				if (rows.Length != 0)
				{
					return (string)(rows[0]["StandardTicker"]);
				}
				return GetAggCompositeStandardTickerByCustomTicker(ticker);
			}
			return string.Empty;
		}

		/// <summary>
		/// Return standard ticker by custom ticker from both source.
		/// </summary>
		/// <param name="ticker"></param>
		/// <returns></returns>
		public static string GetAggCompositeStandardTickerByCustomTicker(string ticker)
		{
			if (main != null)
			{
				if (main.dataTableAggComposites == null)
				{
					return null;
				}
				if (main.dataTableAggComposites.Rows.Count == 0)
				{
					FillAggCompositesData(main.dataTableAggComposites);
				}
				// Same search order as GetCompositeStandardTickerByCustomTicker, applied to the
				// aggregate table, with the PS composite ticker as the last fallback.
				DataRow[] rows = main.dataTableAggComposites.Select(" CustomTicker = '" + ticker + "'");
				if (rows.Length != 0)
				{
					return (string)(rows[0]["StandardTicker"]);
				}
				rows = main.dataTableAggComposites.Select(" StandardTicker = '" + ticker + "'");
				if (rows.Length != 0)
				{
					return (string)(rows[0]["StandardTicker"]);
				}

				return GetPSCompositeTicker(ticker);
			}
			return string.Empty;
		}

		/// <summary>
		/// Get PS composite ticker by name
		/// </summary>
		/// <param name="tickerName"></param>
		/// <returns></returns>
		public static string GetPSCompositeTicker(string tickerName)
		{
			if (main.dataTablePSComposites == null)
			{
				return null;
			}
			if (main.dataTablePSComposites.Rows.Count == 0)
			{
				FillPSCompositesData(main.dataTablePSComposites);
			}
			// Accepts either a PS account name or a PS account ticker and returns the account
			// ticker, or an empty string if neither matches.
			DataRow[] rows = main.dataTablePSComposites.Select(" PSAccount = '" + tickerName + "'");
			if (rows.Length != 0)
			{
				return (string)(rows[0]["PSAccountTicker"]);
			}
			else
			{
				rows = main.dataTablePSComposites.Select(" PSAccountTicker = '" + tickerName + "'");
				if (rows.Length != 0)
				{
					return (string)(rows[0]["PSAccountTicker"]);
				}
			}
			return string.Empty;
		}

		/// <summary>
		/// Return custom ticker by standard ticker
		/// </summary>
		/// <param name="ticker"></param>
		/// <returns></returns>
		public static string GetCompositeCustomTickerByStandardTicker(string ticker)
		{
			if (main != null)
			{
				if (main.dataTableComposites == null)
				{
					return null;
				}
				if (main.dataTableComposites.Rows.Count == 0)
				{
					string stdfileList = LoadListOfComposites();
					string cstmfileList = LoadListOfStandardComposites();

					FillCompositesData(main.dataTableComposites, stdfileList, cstmfileList);
				}
				// Only the standard ticker is searched here, so passing a custom ticker does not
				// match in this table.
				DataRow[] rows = main.dataTableComposites.Select(" StandardTicker = '" + ticker + "'");
				if (rows.Length != 0)
				{
					return (string)(rows[0]["CustomTicker"]);
				}
				return GetAggCompositeCustomTickerByStandardTicker(ticker);
			}
			return string.Empty;
		}

		/// <summary>
		/// Return custom ticker by standard ticker from both sources.
		/// </summary>
		/// <param name="ticker"></param>
		/// <returns></returns>
		public static string GetAggCompositeCustomTickerByStandardTicker(string ticker)
		{
			if (main != null)
			{
				if (main.dataTableAggComposites == null)
				{
					return null;
				}
				if (main.dataTableAggComposites.Rows.Count == 0)
				{
					FillAggCompositesData(main.dataTableAggComposites);
				}
				DataRow[] rows = main.dataTableAggComposites.Select(" StandardTicker = '" + ticker + "'");
				if (rows.Length != 0)
				{
					return (string)(rows[0]["CustomTicker"]);
				}
				// The last fallback returns a PS account ticker, not a custom ticker.
				return GetPSCompositeTicker(ticker);
			}
			return string.Empty;
		}

		/// <summary>
		/// Get MInd by ticker from full table
		/// </summary>
		/// <param name="ticker"></param>
		/// <param name="table"></param>
		/// <returns></returns>
		public static string GetMIndByTicker(string ticker, DataTable table)
		{
			// The table passed in is always loaded as the individual company universe when it is
			// empty, whichever table it is. A ticker not found there is then looked up in the CND
			// table.
			if (table == null)
			{
				return null;
			}
			if (table.Rows.Count == 0)
			{
				FillTickerCompanyData(table, CommonFunctions.TypeOfUniverseList.individualCompanies);
			}
			// The result is taken from the first matching row. When the ticker is in neither
			// table, or the CND table is missing, the method returns null.
			DataRow[] rows = table.Select(" ticker = '" + ticker + "'");
			if (rows.Length != 0)
			{
				return (string)(rows[0]["MInd"]);
			}

			if (main.dataTableFullCND == null)
			{
				return null;
			}
			if (main.dataTableFullCND.Rows.Count == 0)
			{
				FillTickerCompanyData(main.dataTableFullCND, CommonFunctions.TypeOfUniverseList.individualCompaniesCND);
			}
			rows = main.dataTableFullCND.Select(" ticker = '" + ticker + "'");
			if (rows.Length != 0)
			{
				return (string)(rows[0]["MInd"]);
			}

			return null;
		}

		/// <summary>
		/// Get sub-sector by ticker from full table
		/// </summary>
		/// <param name="ticker"></param>
		/// <param name="table"></param>
		/// <returns></returns>
		public static string GetSubIndByTicker(string ticker, DataTable table)
		{
			// Same two-table search as GetMIndByTicker, returning the SubInd column instead.
			if (table == null)
			{
				return null;
			}
			if (table.Rows.Count == 0)
			{
				FillTickerCompanyData(table, CommonFunctions.TypeOfUniverseList.individualCompanies);
			}
			DataRow[] rows = table.Select(" ticker = '" + ticker + "'");
			if (rows.Length != 0)
			{
				return (string)(rows[0]["SubInd"]);
			}

			if (main.dataTableFullCND == null)
			{
				return null;
			}
			if (main.dataTableFullCND.Rows.Count == 0)
			{
				FillTickerCompanyData(main.dataTableFullCND, CommonFunctions.TypeOfUniverseList.individualCompaniesCND);
			}
			rows = main.dataTableFullCND.Select(" ticker = '" + ticker + "'");
			if (rows.Length != 0)
			{
				return (string)(rows[0]["SubInd"]);
			}
			
			return null;
		}
		/// <summary>
		/// Get sector by ticker from full table
		/// </summary>
		/// <param name="ticker"></param>
		/// <param name="table"></param>
		/// <returns></returns>
		public static string GetSectorByTicker(string ticker, DataTable table)
		{
			// Same two-table search as GetMIndByTicker, returning the Sector column.
			if (table == null)
			{
				return null;
			}
			if (table.Rows.Count == 0)
			{
				FillTickerCompanyData(table, CommonFunctions.TypeOfUniverseList.individualCompanies);
			}
			DataRow[] rows = table.Select(" ticker = '" + ticker + "'");
			if (rows.Length != 0)
			{
				return (string)(rows[0]["Sector"]);
			}

			if (main.dataTableFullCND == null)
			{
				return null;
			}
			if (main.dataTableFullCND.Rows.Count == 0)
			{
				FillTickerCompanyData(main.dataTableFullCND, CommonFunctions.TypeOfUniverseList.individualCompaniesCND);
			}
			rows = main.dataTableFullCND.Select(" ticker = '" + ticker + "'");
			if (rows.Length != 0)
			{
				return (string)(rows[0]["Sector"]);
			}

			return null;
		}


		/// <summary>
		/// Same two-table search as GetMIndByTicker, returning the GSector column.
		/// </summary>
		public static string GetGSectorByTicker(string ticker, DataTable table)
		{
			if (table == null)
			{
				return null;
			}
			if (table.Rows.Count == 0)
			{
				FillTickerCompanyData(table, CommonFunctions.TypeOfUniverseList.individualCompanies);
			}
			DataRow[] rows = table.Select(" ticker = '" + ticker + "'");
			if (rows.Length != 0)
			{
				return (string) (rows[0]["GSector"]);
			}

			if (main.dataTableFullCND == null)
			{
				return null;
			}
			if (main.dataTableFullCND.Rows.Count == 0)
			{
				FillTickerCompanyData(main.dataTableFullCND, CommonFunctions.TypeOfUniverseList.individualCompaniesCND);
			}
			rows = main.dataTableFullCND.Select(" ticker = '" + ticker + "'");
			if (rows.Length != 0)
			{
				return (string) (rows[0]["GSector"]);
			}

			return null;
		}

		/// <summary>
		/// Check if list is mix, e.g. some tickers relates to different sectors
		/// </summary>
		/// <param name="mainMInd"></param>
		/// <param name="list"></param>
		/// <param name="table"></param>
		/// <returns></returns>
		public static bool ItIsMixTickerList(string mainMInd, StringCollection list, DataTable table)
		{
			// A null table or an empty list returns false, so nothing counts as mixed.
			if (table == null || list.Count == 0)
			{
				return false;
			}
			if (table.Rows.Count == 0)
			{
				FillTickerCompanyData(table, CommonFunctions.TypeOfUniverseList.individualCompanies);
			}
			string selectString = null;
			StringBuilder ticks = new StringBuilder();
			// Quotes each ticker and joins them with commas. For example, A, B, C gives
			// 'A','B','C'.
			for (int row = 0; row < list.Count; row++)
			{
				if (row < list.Count - 1)
					ticks.AppendFormat("'{0}',", list[row]);
				else
					ticks.AppendFormat("'{0}'", list[row]);
			}
			selectString = string.Format(" MInd = '{0}' AND ticker IN ({1}) ", mainMInd, ticks.ToString());

			DataRow[] rows = table.Select(selectString);
			// The list counts as uniform only when every ticker matches a row with `mainMInd`. For
			// example, with A, B and C and only A and B matching, 2 ≠ 3 gives true. Tickers
			// missing from the table, and tickers repeated in the list, also make the counts
			// differ.
			if (rows.Length == list.Count)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Delete file with statistic.
		/// </summary>
		public static void ClearStatistic()
		{
			//Удаляю статистику, если она есть
			string metricsCommand = string.Format(@"{0}\StatMetrics.mtr", ConstantsHolder.userCommandDir);
			// Any failure to delete the statistics file is ignored, so this method never throws
			// for it.
			if (File.Exists(metricsCommand))
			{
				try
				{
					File.Delete(metricsCommand);
				}
				catch (Exception)
				{
				}
			}
		}
		/// <summary>
		/// Clear memory. Do once after all databases be up-to-date.
		/// </summary>
		public static void ClearMemory()
		{
			// A second collection after waiting for finalizers reclaims objects whose finalizers
			// have now run and which the first pass could not free.
			GC.Collect();
			GC.WaitForPendingFinalizers();
			GC.Collect();
		}
	}
}
