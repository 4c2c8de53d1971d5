/*
 * Static helpers that turn a composite's ticker into the list of its component tickers, check a
 * user against a downloaded license list, copy local user folders to the shared area, reload
 * settings from the config file, and paint chart ticker labels and owner-drawn combo items. The
 * ticker and license helpers keep caches and fill them on the first request: the TickersList
 * column of the main form's composite tables, and the licensesList dictionary keyed by URL. Both
 * combo draw methods write the static selectedRectangle and selectedIndex fields whenever they
 * paint a highlighted item. The migration and settings helpers report through TraceReport and
 * settle per-file or per-setting failures on their own, so callers see at most a false result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Text;
using System.IO;
using System.Reflection;
using System.ComponentModel;
using System.Net;
using System.Web;
using DorteRo.commonGUI;
using DorteRo.Constants;
using DorteRo.Properties;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using System.Drawing.Drawing2D;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Xml;
using System.Threading;
using Microsoft.Web.WebView2.WinForms;
using Microsoft.Web.WebView2.Core;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Authentication;
using FarPoint.Win;
using System.Runtime.CompilerServices;
using System.Net.Sockets;
using System.Windows.Forms.Design;
using Infragistics.Shared;

namespace DorteRo.commonManagement
{
	public partial class CommonFunctions
	{
		/// <summary>
		/// Fills tickerList with the valid component tickers of the composite whose key is
		/// stTicker. It looks the key up in three tables in a fixed order: StandardTicker in
		/// dataTableComposites, then StandardTicker in dataTableAggComposites, then PSAccountTicker
		/// in dataTablePSComposites. Only the first table that has a matching row is used. An empty
		/// stTicker, or a key with no match in any table, leaves the list empty.
		/// </summary>
		public static void FillCompositeTickersList(string ticker, string stTicker, System.Collections.Specialized.StringCollection tickerList, string mainTicker)
		{
			// The list is cleared first, so every exit path, including those that find nothing,
			// leaves only this call's results in it.
			tickerList.Clear();

			string ticker1 = ticker;
			string tickersString = null;
			string fileName = null;
			string localFullName = null;
			string hostFullName = null;
			DataRow[] rows = null;
			string strSelectExpression = null;

			if (stTicker.Length > 0)
			{
                // Single quotes are doubled so that a key containing an apostrophe stays one
                // string literal inside the DataTable.Select filter.
                strSelectExpression = String.Format("StandardTicker='{0}'", stTicker.Replace("'", "''"));
				rows = ConstantsHolder.mainForm.dataTableComposites.Select(strSelectExpression);
				if (rows.Length > 0)
				{
					string compositesID = (string)rows[0]["CompositesID"];

					// A null or empty TickersList counts as not yet loaded. The list is then
					// fetched once through LoadTickersListOfComposite and stored back in the row,
					// so later calls read the cached value.
					if (rows[0]["TickersList"] is System.DBNull || ((string)rows[0]["TickersList"]).Length == 0)
					{
						tickersString = LoadTickersListOfComposite(compositesID);
						rows[0]["TickersList"] = tickersString;
						// AcceptChanges commits the cached value, so the row does not stay marked
						// as modified.
						ConstantsHolder.mainForm.dataTableComposites.AcceptChanges();
					}
					else
					{
						tickersString = (string) rows[0]["TickersList"];
					}  

					if (tickersString != null && tickersString.Length > 0)
					{
						// The composite format uses '|' between components and ';' inside a
						// component. Only the first field is kept, so "AAA;0.4|BBB;0.6" yields AAA
						// and BBB.
						String [] componentsTickersArray = tickersString.Split('|');
						for (int i = 0; i < componentsTickersArray.Length; i++)
						{
							if (componentsTickersArray[i].Trim().Length == 0) continue;

							string[] tickersWeights = componentsTickersArray[i].Split(';');
							if (tickersWeights.Length != 0 && tickersWeights[0].Trim().Length != 0)
							{								
                                // Only tickers that ZBaseWrapper's ValidateTicker accepts are
                                // added. Invalid entries are dropped without any report.
                                bool validTicker = ZBaseWrapper.CommonParts.CommonFunctions.ValidateTicker(tickersWeights[0].Trim());
                                if (validTicker)
                                {
                                    tickerList.Add(tickersWeights[0].Trim());
                                }
							}
						}
						// This return is reached only when a non-empty list was parsed. An empty
						// list falls through to the end of the method and leaves tickerList empty.
						return;
					}
				}
                else
                {
                    strSelectExpression = String.Format("StandardTicker='{0}'", stTicker.Replace("'", "''"));
                    rows = ConstantsHolder.mainForm.dataTableAggComposites.Select(strSelectExpression);
                    if (rows.Length > 0)
                    {
                        // Starting from an empty string means a failed download caches "", which
                        // the check below treats as not loaded. The next call therefore tries the
                        // download again.
                        tickersString = String.Empty;

                        if (rows[0]["TickersList"] is System.DBNull || ((string)rows[0]["TickersList"]).Length == 0)
                        {
                            StringBuilder tickersList = new StringBuilder();

                            // The download file name is CustomTicker minus its last character, or
                            // minus its last two characters when Code is "ETF". For example,
                            // "ABCX" gives "ABC.txt". CustomTicker must be longer than the part
                            // that is cut off, or Substring throws.
                            string customTicker = (string)rows[0]["CustomTicker"];
                            if (!(rows[0]["Code"] is System.DBNull) && (string)rows[0]["Code"] == "ETF")
                            {
                                fileName = customTicker.Substring(0, customTicker.Length - 2) + ".txt";
                            }
                            else
                            {
                                fileName = customTicker.Substring(0, customTicker.Length - 1) + ".txt";
                            }
                            localFullName = ConstantsHolder.userRootDir + "\\Temp\\" + fileName;
                            // The TEnvironment setting chooses between the two configured host
                            // locations for aggregate composite lists.
                            if (Settings.Default.TEnvironment)
                            {
                                hostFullName = SettingsURLs.Default.AggCompositesTikersListTE;
                            }
                            else
                            {
                                hostFullName = SettingsURLs.Default.AggCompositesTikersList;
                            }
                            // The file is saved under the user's Temp folder with a 10000 timeout.
                            // The lines below read it only if it exists afterwards, so a failed
                            // download just leaves the list empty.
                            DownloadFile(hostFullName, fileName, localFullName, 10000, "Load Aggregate Composite", true);
                            if (File.Exists(ConstantsHolder.userRootDir + "\\Temp\\" + fileName))
                            {
                                string line;
                                using (StreamReader reader = new StreamReader(ConstantsHolder.userRootDir + "\\Temp\\" + fileName))
                                {
                                    while ((line = reader.ReadLine()) != null)
                                    {
                                        // Each line is tab separated and only its first column is
                                        // kept. The tickers are joined with ';', so the lines
                                        // "AAA\t1" and "BBB\t2" become "AAA;BBB;".
                                        string[] arr = line.Split('\t');
                                        tickersList.AppendFormat("{0};", arr[0]);
                                    }
                                }
                                if (tickersList.Length > 0)
                                {
                                    // This drops the trailing ';' that AppendFormat left after the
                                    // last ticker, turning "AAA;BBB;" into "AAA;BBB".
                                    tickersString = tickersList.ToString(0, tickersList.Length - 1);
                                }
                            }                            
                            rows[0]["TickersList"] = tickersString;
                            ConstantsHolder.mainForm.dataTableAggComposites.AcceptChanges();
                        }
                        else
                        {
                            tickersString = (string)rows[0]["TickersList"];
                        }                        

                        if (tickersString != null && tickersString.Length > 0)
                        {
                            // Aggregate and PS lists are flat ';' lists with no weights, unlike
                            // the '|'-separated composite format above.
                            String[] componentsTickersArray = tickersString.Split(';');
                            for (int i = 0; i < componentsTickersArray.Length; i++)
                            {
                                // Empty and blank entries are skipped. They come from doubled
                                // separators or from lines whose first column is empty.
                                if (componentsTickersArray[i].Length == 0 || componentsTickersArray[i].Trim().Length == 0) continue;

                                
                                {
                                    bool validTicker = ZBaseWrapper.CommonParts.CommonFunctions.ValidateTicker(componentsTickersArray[i].Trim());
                                    if (validTicker)
                                    {
                                        tickerList.Add(componentsTickersArray[i].Trim());
                                    }
                                }
                            }
                            return;
                        }
                    }
                    else
                    {
                        strSelectExpression = String.Format("PSAccountTicker='{0}'", stTicker.Replace("'", "''"));
                        rows = ConstantsHolder.mainForm.dataTablePSComposites.Select(strSelectExpression);
                        if (rows.Length > 0)
                        {
                            tickersString = String.Empty;
                            // Only a DBNull cell is set to an empty string. An existing value
                            // stays until a non-empty download replaces it at the end of this
                            // branch.
                            if (rows[0]["TickersList"] is System.DBNull)
                            {
                                rows[0]["TickersList"] = tickersString;
                            }

                            // Unlike the other two tables, this branch downloads on every call.
                            // The cached TickersList is never read back here.
                            StringBuilder tickersList = new StringBuilder();
                            // The file name combines the current user name from settings with the
                            // row's PSAccount, joined by an underscore, so each user gets a
                            // separate file.
                            fileName = Settings.Default.UserName + "_" + ((string)rows[0]["PSAccount"]) + ".txt";
                            localFullName = ConstantsHolder.userRootDir + @"\Temp" + "\\" + fileName;
                            if (Settings.Default.TEnvironment)
                            {
                                hostFullName = SettingsURLs.Default.PSCompositesTikersListTE;
                            }
                            else
                            {
                                hostFullName = SettingsURLs.Default.PSCompositesTikersList;
                            }
                            DownloadFile(hostFullName, fileName, localFullName, 10000, "Fill Composite " + fileName + " Tickers List", false);
                            if (File.Exists(ConstantsHolder.userRootDir + @"\Temp" + "\\" + fileName))
                            {
                                string line;
                                using (StreamReader reader = new StreamReader(ConstantsHolder.userRootDir + @"\Temp" + "\\" + fileName))
                                {
                                    while ((line = reader.ReadLine()) != null)
                                    {
                                        string[] arr = line.Split('\t');
                                        tickersList.AppendFormat("{0};", arr[0]);
                                    }
                                }

                                if (tickersList.Length > 0)
                                {
                                    tickersString = tickersList.ToString(0, tickersList.Length - 1);
                                }
                            }

                            // A failed or empty download does not overwrite the stored list. Even
                            // so, the loop below uses only the freshly downloaded string, so it
                            // adds nothing in that case.
                            if (tickersString != String.Empty)
                            {
                                rows[0]["TickersList"] = tickersString;
                            }
                            ConstantsHolder.mainForm.dataTablePSComposites.AcceptChanges();

                            if (tickersString != null && tickersString.Length > 0)
                            {
                                String[] componentsTickersArray = tickersString.Split(';');
                                for (int i = 0; i < componentsTickersArray.Length; i++)
                                {
                                    if (componentsTickersArray[i].Length == 0 || componentsTickersArray[i].Trim().Length == 0) continue;

                                    
                                    {
                                        bool validTicker = ZBaseWrapper.CommonParts.CommonFunctions.ValidateTicker(componentsTickersArray[i].Trim());
                                        if (validTicker)
                                        {
                                            tickerList.Add(componentsTickersArray[i].Trim());
                                        }
                                    }
                                }
                            }
                        }                        
                    }
                }
            }
		}

        /// <summary>
        /// Returns the " (S)" suffix for a custom view whose layout path starts with the shared
        /// area's SharedCustomViews folder, and an empty string for a null action or any other
        /// path.
        /// </summary>
        public static string placeIDOfCustomView(ActionDescription ad)
        {
            if (ad == null)
            {
                return String.Empty;
            }

            // IndexOf must equal 0, so the shared folder has to be a prefix of the path. A path
            // that only contains it further in gets no suffix.
            if (ad.layoutDescription.IndexOf(Settings.Default.DirectotyOfSharingArea + @"\SharedCustomViews") != 0)
            {
                return String.Empty;
            }

            return " (S)";
			
        }

        /// <summary>
        /// Builds a display title from the action's full readable navigation path. The first test
        /// that matches, in the order written, decides the result. A path holding both "Summary
        /// Standardized" and "As Reported" therefore gets " (Summary)". A null action yields an
        /// empty string.
        /// </summary>
        public static string CorrectPitchBookItemDisplayTitle(ActionDescription ad)
        {
            string tooltip = String.Empty;

            if (ad != null)
            {
                string fatTitlePath = main.navigationManagerForStockTickers.GetFullReadableTitlePath(ad);
                if (fatTitlePath.Contains("Summary Standardized"))
                {
                    tooltip = ad.title + " (Summary)";
                }
                else if (fatTitlePath.Contains("Detailed Standardized"))
                {
                    tooltip = ad.title + " (Detailed)";
                }
                else if (fatTitlePath.Contains("As Reported"))
                {
                    tooltip = ad.title + " (As Reported)";
                }
                else if (fatTitlePath.Contains("EPS_Detail"))
                {
                    // The EPS and Sales cases return fixed labels and ignore ad.title.
                    tooltip = "EPS Detail";
                }
                else if (fatTitlePath.Contains("EPS_Summary"))
                {
                    tooltip = "EPS Summary";
                }
                else if (fatTitlePath.Contains("Sales_Detail"))
                {
                    tooltip = "Sales Detail";
                }
                else
                {
                    tooltip = ad.title;
                }
            }
            return tooltip; 
        }

		/// <summary>
		/// Returns whether the license text at URL contains the line "user&lt;TAB&gt;password",
		/// compared without regard to case. The first successful download for a URL is cached in
		/// licensesList, and later calls for that URL test the cached text without any network
		/// access. When encoded is true and the download or parsing throws, the method calls itself
		/// once more with "Encoded.txt" replaced by ".txt" in the URL and encoded set to false,
		/// which stops any further recursion.
		/// </summary>
		public static bool CheckLicenseByUser(string URL, string zrsUser, string zrsPassword, bool encoded = true)
		{
			bool connected = false;

			DateTime dtStart = DateTime.Now;
			
			// Only non-empty texts are added to licensesList, so a URL whose earlier attempt
			// failed or came back empty is downloaded again.
			if (!licensesList.ContainsKey(URL))
			{
				WebRequest req = null;
				WebResponse rsp = null;

				string license = null;
				
				try
				{
					req = HttpWebRequest.Create(URL); ;
					// The request authenticates with the current Windows credentials, both to the
					// server and to the proxy, and gives up after 30000 ms.
					req.UseDefaultCredentials = true;
					req.Proxy.Credentials = CredentialCache.DefaultCredentials;
					req.Timeout = 30000;

					rsp = req.GetResponse();
					// The stream is read in 8 KB chunks until Read returns 0. Each chunk is
					// decoded as ASCII and appended.
					int bufferSize = 1024*8;
					StringBuilder stb = new StringBuilder();
					Byte[] buf = new byte[bufferSize + 100];
					Stream resStream = rsp.GetResponseStream();
					string tempString = null;
					int count = 0;

					do
					{
						// fill the buffer with data
						count = resStream.Read(buf, 0, bufferSize);

						// make sure we read some data
						if (count != 0)
						{

							// translate from bytes to ASCII text
							tempString = Encoding.ASCII.GetString(buf, 0, count);

							// continue building the string
							stb.Append(tempString);

						}
					}
					while (count > 0);

					rsp.Close();

					license = stb.ToString();

					// Text that contains the word "password" in any case is used as it is. Any
					// other non-empty text is split into non-empty CRLF lines, and each line is
					// decrypted through Protection.OpenSSLDecryptUrlSafe.
					if (license != null && license.Length != 0 && license.ToLower().IndexOf("password") == -1)
					{
						string[] delimeterArray = new string[] { "\r\n" };
						string[] resultArr = license.Split(delimeterArray, StringSplitOptions.RemoveEmptyEntries);

						string str2 = "";

						for (int i = 0; i < resultArr.Length; i++)
						{
							str2 += Protection.OpenSSLDecryptUrlSafe(resultArr[i], "<license-key>", "<license-iv>");
							str2 += "\r\n";
						}
						// The decrypted lines replace the downloaded text only if decryption
						// produced something. Otherwise the raw text is kept.
						if (str2.Length > 0)
							license = str2;
					}

					if (license == null || license.Length == 0)
						connected = false;

					else
					{
						// The key is the user name and the password joined by a tab, and it is
						// matched as a substring of the whole license text.
						string key = zrsUser + "\t" + zrsPassword;
						connected = license.ToLower().Contains(key.ToLower()); 
						licensesList.Add(URL, license);
					}

				}
				catch (Exception exc)
				{
					if (rsp != null)
					{
						rsp.Close();
					}
					ExceptionReport(exc, "Download File: " + URL + ",  And Check License By User." );
					if (encoded)
					{
						// For example, a URL ending in "ListEncoded.txt" is retried as "List.txt".
						// Because encoded is false on that retry, a second failure returns false
						// instead of recursing again.
						connected = CheckLicenseByUser(URL.Replace("Encoded.txt", ".txt"), zrsUser, zrsPassword, false);
					}
				}	

				DateTime dtStop = DateTime.Now;

				// The elapsed time is reported in seconds with two decimals, so 1234 ms appears as
				// "1.23".
				TraceReport(((dtStop - dtStart).TotalMilliseconds / 1000).ToString("0.00"), "Download File: " + URL + ",  And Check License By User: " + connected.ToString());
			}
			else
			{
                string filePaddword = zrsUser + "\t" + zrsPassword;

                connected = licensesList[URL].ToLower().Contains(filePaddword.ToLower());

				DateTime dtStop = DateTime.Now;

				// Only the part after the last '/' is traced. A URL without '/' gives LastIndexOf
				// -1, so the whole URL is traced.
				TraceReport(((dtStop - dtStart).TotalMilliseconds / 1000).ToString("0.00"), " Check License By User In: " + URL.Substring(URL.LastIndexOf('/') + 1) + ", Result Is: " + connected.ToString());
			}

			return connected;
		}

		/// <summary>
		/// Copies the user's Inputs, PAReport, Ports and ZRSReport folders into the same-named
		/// folders of the shared area. Files that belong to the installation are left out. The
		/// method returns at once when no shared directory is configured.
		/// </summary>
		public static void MigrationUsersFilesFromLocalToShared()
		{
			if (Settings.Default.DirectotyOfSharingArea.Trim().Length == 0)
				return;

			bool migrationInputs = false;
			bool migrationPAReport = false;
			bool migrationPorts = false;
			bool migrationZRSReport = false;

			StringCollection RemoveList = new StringCollection();

			Assembly myAssembly = null;
			Stream myStream = null;
			myAssembly = Assembly.GetExecutingAssembly();
			// The embedded resource holds one format string per line. Replacing {0} with the user
			// root gives the full paths of installation files that must not be copied.
			myStream = myAssembly.GetManifestResourceStream("DorteRo.commonManagement.ListOfInstallationFilesForInitSharedDirs.txt");
			StreamReader textFile = new StreamReader(myStream);

			string strResult = null;
			while ((strResult = textFile.ReadLine()) != null)
			{
				RemoveList.Add(string.Format(strResult, ConstantsHolder.userRootDir));
			}

			string fromDir = null;
			string toDir  = null;

			fromDir = string.Format(@"{0}\Inputs", ConstantsHolder.userRootDir);
			toDir = string.Format(@"{0}\Inputs", Properties.Settings.Default.DirectotyOfSharingArea);
			// All four folders are always attempted, even when an earlier one fails.
			migrationInputs = DoMigrationLocalToShared(fromDir, toDir, RemoveList);

			fromDir = string.Format(@"{0}\PAReport", ConstantsHolder.userRootDir);
			toDir = string.Format(@"{0}\PAReport", Properties.Settings.Default.DirectotyOfSharingArea);
			migrationPAReport = DoMigrationLocalToShared(fromDir, toDir, RemoveList);

			fromDir = string.Format(@"{0}\Ports", ConstantsHolder.userRootDir);
			toDir = string.Format(@"{0}\Ports", Properties.Settings.Default.DirectotyOfSharingArea);
			migrationPorts = DoMigrationLocalToShared(fromDir, toDir, RemoveList);

            fromDir = string.Format(@"{0}\ZRSReport", ConstantsHolder.userRootDir);
            toDir = string.Format(@"{0}\ZRSReport", Properties.Settings.Default.DirectotyOfSharingArea);
            migrationZRSReport = DoMigrationLocalToShared(fromDir, toDir, RemoveList);

			// The DoMigrationUsersFilesFromLocalToShared flag is saved only when all four copies
			// finished without an exception. After any failure the flag keeps its old value.
			if (migrationInputs && migrationPAReport && migrationPorts && migrationZRSReport)
			{
				AdditionalServices.Default.DoMigrationUsersFilesFromLocalToShared = true;
				AdditionalServices.Default.Save();
			}
		}

		/// <summary>
		/// Copies every file under fromDir and its subfolders to the matching path under toDir. A
		/// file is copied when the target is missing or older by last write time. Sources are never
		/// deleted, even though the trace says "Moved". Any exception, including a missing fromDir,
		/// stops the loop and returns false, and files copied before it stay in place.
		/// </summary>
		private static bool DoMigrationLocalToShared(string fromDir, string toDir, StringCollection listOfZrsFiles)
		{
			bool res = true;
			try
			{
				string[] fileToMigration = Directory.GetFiles(fromDir, "*.*", SearchOption.AllDirectories);
				for (int i = 0; i < fileToMigration.Length; ++i)
				{
					// StringCollection.Contains is an exact, case-sensitive comparison. The
					// excluded paths must therefore match the strings returned by
					// Directory.GetFiles character for character.
					if (listOfZrsFiles.Contains(fileToMigration[i]))
					{
						continue;
					}

					// Replace changes every occurrence of fromDir in the path, not just the
					// leading one.
					string toFileName = fileToMigration[i].Replace(fromDir, toDir);
					string toPath = Path.GetDirectoryName(toFileName);
					// CreateDirectory does nothing for folders that already exist, so the target
					// tree is built as needed.
					Directory.CreateDirectory(toPath);
					if (!File.Exists(toFileName))
					{
						File.Copy(fileToMigration[i], toFileName, true /* overwrite */);
						TraceReport(" Moved :" + fileToMigration[i] + " to " + toFileName, String.Empty);
					}
					else
					{
						DateTime fileDateTime = File.GetLastWriteTime(fileToMigration[i]);
						DateTime toFileDateTime = File.GetLastWriteTime(toFileName);
						// Copying only when the source is strictly newer keeps a shared copy that
						// is newer or equally old.
						if (DateTime.Compare(fileDateTime, toFileDateTime) > 0)
						{
							File.Copy(fileToMigration[i], toFileName, true /* overwrite */);
							TraceReport(" Moved :" + fileToMigration[i] + " to " + toFileName, String.Empty);
						}
					}
				}
			}
			catch (Exception exc)
			{
				TraceReport("Exception:", exc.ToString());
				res = false;
			}
			return res;
		}

		/// <summary>
		/// Removes series points dated before baseDate and, when customEndDate is true, points
		/// after endDate. Points dated exactly on either bound are kept.
		/// </summary>
		public static void ClearByMinMaxMethod(Series series, DateTime baseDate, DateTime endDate, bool customEndDate)
		{
            // The loop walks backwards so that removing point i does not shift the indexes of
            // points not yet visited.
            for (int i = series.XValues.Count - 1; i >= 0; --i)
            {
                if (DateTime.Compare(Steema.TeeChart.Utils.DateTime(series.XValues[i]), baseDate) < 0)
                {
                    // X and Y are removed at the same index to keep the two value lists aligned.
                    series.XValues.RemoveAt(i);
                    series.YValues.RemoveAt(i);
                }
				else if (customEndDate && DateTime.Compare(Steema.TeeChart.Utils.DateTime(series.XValues[i]), endDate) > 0)
				{
					series.XValues.RemoveAt(i);
					series.YValues.RemoveAt(i);
				}
            }
		}

        /// <summary>
        /// Replaces listDate and listValue with new rows built from the series points and returns
        /// true. When either input array is null or empty, it returns false and leaves both arrays
        /// unchanged.
        /// </summary>
        public static bool CorrectByRealData(Series series, ref DataRow[] listDate, ref DataRow[] listValue)
        {

            ArrayList listDateRows = new ArrayList();
            ArrayList listValueRows = new ArrayList();
            if (listDate != null && listDate.Length != 0 && listValue != null && listValue.Length != 0)
            {
                // Both the date rows and the value rows are created from the table of listDate[0],
                // so that table must have "value" and "type" columns. NewRow returns detached
                // rows, so the table itself is not changed.
                DataTable table = listDate[0].Table;
                // The series is walked from its last point, so the new arrays list the points in
                // reverse order, latest first when the X values ascend.
                for (int i = series.XValues.Count - 1; i >= 0; --i)
                {
                    DataRow row1 = table.NewRow();
                    DataRow row2 = table.NewRow();
                    // The date is stored as text in month/day/two-digit-year form and tagged "D".
                    // The matching Y value is tagged "V".
                    row1["value"] = Steema.TeeChart.Utils.DateTime(series.XValues[i]).ToString("MM/dd/yy");
                    row1["type"] = "D";
                    row2["value"] = series.YValues[i];
                    row2["type"] = "V";
                    listDateRows.Add(row1);
                    listValueRows.Add(row2);
                }

                listDate = (DataRow[])listDateRows.ToArray(typeof(DataRow));
                listValue = (DataRow[])listValueRows.ToArray(typeof(DataRow));

                return true;
            }

            return false;
        }

		/// <summary>
		/// Finds the default printer by assigning each installed printer name to one
		/// PrinterSettings and asking IsDefaultPrinter. It returns an empty string when none is the
		/// default.
		/// </summary>
		public static string GetDefaultPrinter()
		{
			PrinterSettings settings = new PrinterSettings();
			foreach (String printer in PrinterSettings.InstalledPrinters)
			{
				settings.PrinterName = printer;
				if (settings.IsDefaultPrinter)
				{
					return printer;
				}
			}
			return String.Empty;
		}

		/// <summary>
		/// Reloads values from ZRS52.dll.config in the command directory into the in-memory
		/// Settings and AdditionalServices objects. Nothing is saved here. Each value's text is
		/// converted with the TypeConverter of that setting's current value's type.
		/// </summary>
		public static void RefreshApplicationProperties()
		{
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(string.Format(@"{0}\ZRS52.dll.config", ConstantsHolder.commandDir));
			
            var list = xmlDoc.SelectNodes("configuration/applicationSettings/DorteRo.Properties.Settings");
			
            for (int j = list.Count - 1; j >= 0; --j)
            {
                XmlNode node = list[j];
                // Only a section with more than one child node is processed. A section holding a
                // single setting is skipped.
                if (node != null && node.HasChildNodes && node.ChildNodes.Count > 1)
                {
                    XmlNode nameNode = null;
                    XmlNode valueNode = null;

                    for (int i = node.ChildNodes.Count - 1; i >= 0; --i)
                    {
                        nameNode = node.ChildNodes[i].Attributes.GetNamedItem("name");
                        if (nameNode != null && node.ChildNodes[i].HasChildNodes)
                        {
                            try
                            {
                                // The first child of a setting element is taken as its value
                                // element.
                                valueNode = node.ChildNodes[i].ChildNodes[0];
                                if (valueNode != null)
                                {
                                    // An unknown setting name, a null current value or a failed
                                    // conversion throws. The empty catch below then skips just
                                    // that setting, and the others still load.
                                    var currentValue = Properties.Settings.Default[nameNode.Value];
                                    var tc = TypeDescriptor.GetConverter(currentValue.GetType());
                                    if (!(tc is System.ComponentModel.CollectionConverter))
                                    {
                                        var typeSafeValue = tc.ConvertFromString(valueNode.InnerText);
                                        Properties.Settings.Default[nameNode.Value] = typeSafeValue;
                                    }
                                    else
                                    {
                                        // Collection settings are rebuilt from the <string>
                                        // elements under the value's first child, so the new
                                        // StringCollection replaces the old one as a whole.
                                        StringCollection col = new StringCollection();
                                        XmlNodeList nodes = valueNode.FirstChild.SelectNodes("string");
                                        foreach (XmlNode node2 in nodes)
                                        {
                                            col.Add(node2.InnerText);
                                        }
                                        Properties.Settings.Default[nameNode.Value] = col;
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }

            // The same procedure is repeated for the AdditionalServices section.
            list = xmlDoc.SelectNodes("configuration/applicationSettings/DorteRo.AdditionalServices");

            for (int j = list.Count - 1; j >= 0; --j)
            {
                XmlNode node = list[j];
                if (node != null && node.HasChildNodes && node.ChildNodes.Count > 1)
                {
                    XmlNode nameNode = null;
                    XmlNode valueNode = null;

                    for (int i = node.ChildNodes.Count - 1; i >= 0; --i)
                    {
                        nameNode = node.ChildNodes[i].Attributes.GetNamedItem("name");
                        if (nameNode != null && node.ChildNodes[i].HasChildNodes)
                        {
                            try
                            {
                                valueNode = node.ChildNodes[i].ChildNodes[0];
                                if (valueNode != null)
                                {
                                    var currentValue = AdditionalServices.Default[nameNode.Value];
                                    var tc = TypeDescriptor.GetConverter(currentValue.GetType());
                                    if (!(tc is System.ComponentModel.CollectionConverter))
                                    {
                                        var typeSafeValue = tc.ConvertFromString(valueNode.InnerText);
                                        AdditionalServices.Default[nameNode.Value] = typeSafeValue;
                                    }
                                    else
                                    {
                                        StringCollection col = new StringCollection();
                                        XmlNodeList nodes = valueNode.FirstChild.SelectNodes("string");
                                        foreach (XmlNode node2 in nodes)
                                        {
                                            col.Add(node2.InnerText);
                                        }
                                        AdditionalServices.Default[nameNode.Value] = col;
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
		}

        /// <summary>
        /// Replaces each fixed code in the ticker with its longer label, working on the result of
        /// the previous replacements. A ticker containing none of the codes comes back unchanged.
        /// </summary>
        public static string CorrectTicker(string ticker)
        {
            StringBuilder aTicker = new StringBuilder(ticker);
            aTicker.Replace("GS10M", "ENGY GS");
            aTicker.Replace("GS15M", "MATS GS");
            aTicker.Replace("GS20M", "INDS GS");
            aTicker.Replace("GS25M", "CDIS GS");
            aTicker.Replace("GS30M", "CSTP GS");
            aTicker.Replace("GS35M", "HC GS");
            aTicker.Replace("GS40M", "FNCL GS");
            aTicker.Replace("GS45M", "TECH GS");
            aTicker.Replace("GS50M", "CMSV GS");
            aTicker.Replace("GS55M", "UTIL GS");
            aTicker.Replace("GS60M", "RE GS");
            aTicker.Replace("ZS1M", "CSTP ZS");
            aTicker.Replace("ZS2M", "CDIS ZS");
            aTicker.Replace("ZS3M", "RETL ZS");
            aTicker.Replace("ZS4M", "MDCL ZS");
            aTicker.Replace("ZS5M", "AUTO ZS");
            aTicker.Replace("ZS6M", "BMAT ZS");
            aTicker.Replace("ZS7M", "INDS ZS");
            aTicker.Replace("ZS8M", "CNST ZS");
            aTicker.Replace("ZS9M", "CONG ZS");
            aTicker.Replace("ZS10M", "TECH ZS");
            aTicker.Replace("ZS11M", "AERO ZS");
            aTicker.Replace("ZS12M", "ENGY ZS");
            aTicker.Replace("ZS13M", "FNCL ZS");
            aTicker.Replace("ZS14M", "UTIL ZS");
            aTicker.Replace("ZS15M", "TRAN ZS");
            aTicker.Replace("ZS16M", "BSVC ZS");
            aTicker.Replace("ZS17M", "UNCL ZS");

            return aTicker.ToString();
        }

		/// <summary>
		/// Draws arrow-shaped caption labels for the main ticker and, if present, the comparison
		/// ticker, with the tip at the given point. Nothing is drawn when the ShowLineCaptions
		/// setting is off. The label reaches from x to x+16+textWidth and from y-8 to y+8.
		/// </summary>
		public static void DrawTickers(Graphics3D g, Steema.TeeChart.Chart chart, UltraToolbarsManager toolbarsManager, 
            string ticker, string tickerComp, Color mainColor, Color compColor, int xMain, int yMain, int xComp, int yComp)
		{
            if (!AdditionalServices.Default.ShowLineCaptions)
            {
                return;
            }

            string aMainTicker = CorrectTicker(ticker);
            string aCompTicker = CorrectTicker(tickerComp);

            Font font = new Font("Arial", 8, FontStyle.Bold, GraphicsUnit.Point, (Byte)0);
            ChartFont chFont = new ChartFont(chart, font);

            SizeF mainSize = g.MeasureString(chFont, aMainTicker);
            SizeF compSize = SizeF.Empty;

            // An empty comparison ticker, after correction, leaves compSize empty and skips the
            // second label.
            if (aCompTicker.Length > 0)
            {
                compSize = g.MeasureString(chFont, aCompTicker);
            }

            // When the label would pass the right edge of the visible clip, it is moved left so
            // its right end sits 5 px inside. For example, clip width 500, x 480 and text width 30
            // give 500-526 = -26, so x becomes 449 and the right end lands at 495.
            int curWidth = (int)(((Graphics3DGdiPlus)g).Graphics.VisibleClipBounds.Width) - (xMain + 16 + (int)(mainSize.Width));
            if (curWidth < 0)
            {
                xMain = xMain + curWidth - 5;
            }

            SolidBrush brusht = new SolidBrush(mainColor);
            // The fill is black on a black toolbar theme unless gradients are ignored for chart
            // export. In every other case it is beige. Both pass through
            // Graphics3D.TransparentColor with 0.
            Color colorF = Graphics3D.TransparentColor(0, toolbarsManager.Appearance.BackColor.ToArgb() == Color.Black.ToArgb() && !ConstantsHolder.ignoreGradientForChartExport
                                                       ? Color.Black : Color.Beige);

            SolidBrush brushb = new SolidBrush(colorF);

            Pen pen = new Pen(brusht, 2.0f);

            Point[] pts = null;
            Point[] pts1 = null;

            pts = new Point[] { new Point(xMain,yMain), 
                					new Point(xMain+5,yMain-8),										
                					new Point(xMain+16 + (int)(mainSize.Width),yMain-8),
                					new Point(xMain+16 + (int)(mainSize.Width),yMain+8), 
                					new Point(xMain+5,yMain+8), new Point(xMain,yMain)};

            ((Graphics3DGdiPlus)g).Graphics.DrawLines(pen, pts);
            ((Graphics3DGdiPlus)g).Graphics.FillPolygon(brushb, pts);
            // Only Left and Top of this rectangle are used, to place the text 10 px right of the
            // tip and 7 px above the centre line.
            Rectangle rect = new Rectangle(xMain+10, yMain-7, 30, 10);
            ((Graphics3DGdiPlus)g).Graphics.DrawString(aMainTicker, font, brusht, rect.Left, rect.Top);
            pen.Dispose();
            brusht.Dispose();

            // The background brush brushb is shared by both labels, which is why it is disposed
            // only at the end of the method.
            if (aCompTicker.Length > 0)
            {
                SolidBrush brushtc = new SolidBrush(compColor);

                curWidth = (int)(((Graphics3DGdiPlus)g).Graphics.VisibleClipBounds.Width) - (xComp + 16 + (int)(compSize.Width));
                if (curWidth < 0)
                {
                    xComp = xComp + curWidth - 5;
                }

                pts1 = new Point[] { new Point(xComp,yComp), 
                				new Point(xComp+5,yComp-8),										
                				new Point(xComp+16 + (int)(compSize.Width),yComp-8),
                				new Point(xComp+16 + (int)(compSize.Width),yComp+8), 
                				new Point(xComp+5,yComp+8), new Point(xComp,yComp)};

                Pen pent = new Pen(brushtc, 2.0f);

                ((Graphics3DGdiPlus)g).Graphics.DrawLines(pent, pts1);
                ((Graphics3DGdiPlus)g).Graphics.FillPolygon(brushb, pts1);
                Rectangle rect1 = new Rectangle(xComp+10, yComp-7, 30, 10);
                ((Graphics3DGdiPlus)g).Graphics.DrawString(aCompTicker, font, 
                                    brushtc, rect1.Left, rect1.Top);
                pent.Dispose();
                brushtc.Dispose();
            }
            brushb.Dispose();
		}

        /// <summary>
        /// Owner-draw handler for a combo box whose items are DataRowViews with a NameOfFilter
        /// column. It paints the item's background and name, and a delete icon on item 3 only.
        /// </summary>
        public static void DrawSourseItem(ComboBox comboBox, System.Windows.Forms.DrawItemEventArgs e)
        {
            // Index -1 is what WinForms passes when there is no item to draw, for example while
            // the edit area is empty.
            if (comboBox.Items.Count == 0 || e.Index == -1)
            {
                return;
            }
            
            Color selectedColor = Color.LightBlue;

            e.DrawBackground();
            Font font = null;
			
            Rectangle r = e.Bounds;

            Color color;

            // Only a state equal to exactly NoAccelerator|NoFocusRect counts as unhighlighted. Any
            // other state gets the highlight colour and records its bounds and index in the shared
            // static fields.
            if (e.State == (DrawItemState.NoAccelerator | DrawItemState.NoFocusRect))
            {
				color =Color.White;
            }
            else
            {
                color = selectedColor;

                selectedRectangle = r;
                selectedIndex = e.Index;
            }

            SolidBrush sb = new SolidBrush(color);
            e.Graphics.FillRectangle(sb, r);
            sb.Dispose();

			int deleteImageHeight = Properties.Resources.deleteUniv4.Height;
			int deleteImageWidth  = Properties.Resources.deleteUniv4.Width;
			
			font = new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point, (Byte)0);
			
			// The text area is narrowed by the icon width so that names never run under the delete
			// icon.
			System.Drawing.RectangleF textRect = new System.Drawing.RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width - deleteImageWidth, e.Bounds.Height);

            string itemName = (string)((DataRowView)comboBox.Items[e.Index])["NameOfFilter"];

			e.Graphics.DrawString(itemName, font, Brushes.Black, textRect, StringFormat.GenericTypographic);
			
			// The icon is centred vertically. With an item 20 px high and an icon 16 px high, it
			// is drawn 2 px below the top.
			if (e.Index == 3)
			{
				if (color != selectedColor)
				{
					e.Graphics.DrawImage(DorteRo.Properties.Resources.deleteUniv4,
						new Point(e.Bounds.X + e.Bounds.Width - deleteImageWidth, e.Bounds.Y + (e.Bounds.Height - deleteImageHeight) / 2));
				}
				else
				{
					e.Graphics.DrawImage(DorteRo.Properties.Resources.deleteUnivSelect,
						new Point(e.Bounds.X + e.Bounds.Width - deleteImageWidth, e.Bounds.Y + (e.Bounds.Height - deleteImageHeight) / 2));
				}
			}
			e.DrawFocusRectangle();
        }

		/// <summary>
		/// Same painting as DrawSourseItem, but for a combo whose items are plain strings, and
		/// without an icon. The icon's width is still kept free on the right.
		/// </summary>
		public static void DrawItem(ComboBox comboBox, System.Windows.Forms.DrawItemEventArgs e)
        {
            if (comboBox.Items.Count == 0 || e.Index == -1)
            {
                return;
            }

            Color selectedColor = Color.LightBlue;

            e.DrawBackground();
            Font font = null;

            Rectangle r = e.Bounds;

            Color color;

            if (e.State == (DrawItemState.NoAccelerator | DrawItemState.NoFocusRect))
            {
                color = Color.White;
            }
            else
            {
                color = selectedColor;

                selectedRectangle = r;
                selectedIndex = e.Index;
            }

            SolidBrush sb = new SolidBrush(color);
            e.Graphics.FillRectangle(sb, r);
            sb.Dispose();

            int deleteImageHeight = Properties.Resources.deleteUniv4.Height;
            int deleteImageWidth = Properties.Resources.deleteUniv4.Width;

            font = new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point, (Byte)0);

            System.Drawing.RectangleF textRect = new System.Drawing.RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width - deleteImageWidth, e.Bounds.Height);
            

            string itemName = (string)comboBox.Items[e.Index];

            e.Graphics.DrawString(itemName, font, Brushes.Black, textRect, StringFormat.GenericTypographic);
            
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Reports the portfolios database as locked when a DatabaseInUse.txt file exists. It
        /// accepts either a folder or the full path of that file.
        /// </summary>
        public static bool DatabaseIsLocked(string path)
        {
            string lockFilePath = path;
            // The name check ignores case. A folder path such as "X\Y" becomes
            // "X\Y\DatabaseInUse.txt", and the trace then names "X\Y\PortfoliosDataBase.s3db".
            if (lockFilePath.ToLower().IndexOf("databaseinuse.txt") == -1)
            {
                lockFilePath += "\\DatabaseInUse.txt";
            }

            if (File.Exists(lockFilePath))
            {
                TraceReport(String.Empty, "Portfolios Database Is Locked: " + Path.GetDirectoryName(lockFilePath) + "\\PortfoliosDataBase.s3db");
                return true;
            }

            return false;
        }
	}


}
