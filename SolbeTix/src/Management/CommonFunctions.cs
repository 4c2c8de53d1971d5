/*
 * Shared static helpers for a Windows Forms portfolio program. They cover account-code and name
 * cleanup, log and exception files, and lookup tables parsed once from a command-directory file
 * and cached in static Hashtables. Ticker classification searches caller-supplied DataTables and
 * the portfolio library held in mainPortLib, so mainPortLib must be assigned before those methods
 * run. The web helpers download license, rights and user lists, cache license text per URL in
 * licensesList, and write results into ConstantsHolder. The rest handles owner-drawn controls,
 * screen capture, month-end snapshot selection, and a marker file used as a database lock.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Formatters.Soap;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;
using PMReports;
using ZBaseWrapper;
using ZBaseWrapper.CommonParts;
using SolbeTix.Constants;
using SolbeTix.GUI;
using SolbeTix.Properties;

namespace SolbeTix.Management
{
    /// <summary>
    /// Only static members are used in this file; the one instance constructor has a process-wide
    /// side effect when an instance is created.
    /// </summary>
    public class CommonFunctions
    {
        /// <summary>
        /// Start from the default settings values. SendStatisticInformationToWebServer reloads the
        /// settings and overwrites both fields with the production or test URLs, so other readers
        /// see whichever pair that call last chose.
        /// </summary>
        public static string URLDATA = SettingsURLs.Default.URL_Data;
        public static string URLLOGIN = SettingsURLs.Default.URL_Login;

      /// <summary>
      /// Application-wide references to the main window and libraries. They stay null until
      /// assigned elsewhere, and methods here that use mainPortLib dereference it without checking.
      /// </summary>
      public static FormPlatform mainWind = null;
      public static PortfoliosLibrary mainPortLib = null;
      public static ReportLibrary mainRepLib = null;
      public static ReportPitchBooksManagement mainPitchBook = null;

      //========================================================================
        public static Hashtable MIndustry = new Hashtable();
        /// <summary>
        /// MIndustry, XIndustry, XSector and GSector are lazy caches of code-to-name pairs. Each is
        /// filled by its Fill method the first time it is empty, then reused for the life of the
        /// process.
        /// </summary>
        public static Hashtable XIndustry = new Hashtable();
        public static Hashtable XSector = new Hashtable();
        public static Hashtable GSector = new Hashtable();
        /// <summary>
        /// Maps a license URL to the downloaded (and possibly decrypted) license text, so
        /// CheckLicenseByUser fetches each URL at most once after a successful download.
        /// </summary>
        public static Dictionary<string, string> licensesList = new Dictionary<string, string>();
        /// <summary>
        /// Holds one ticker per line of the user's exclude file; FillExcludeTickerList reloads it
        /// when empty or when a refresh is requested.
        /// </summary>
        public static StringCollection excludeTickerList = new StringCollection();
        public static string windowsUser = "";
        /// <summary>
        /// The constructor arguments 10000 and 500 are only initial capacities; the lists grow
        /// beyond them as needed.
        /// </summary>
        public static SortedList<int, PortfolioLineWraper> importList = new SortedList<int, PortfolioLineWraper>(10000);
        public static SortedList<string, SortedList<int, PortfolioLineWraper>> sortedAccountsImportList = new SortedList<string, SortedList<int, PortfolioLineWraper>>(500);

        public static bool forceGlobalDBRecet = false;

        public static ActiveReportClassGroup activeReportClassGroup = ActiveReportClassGroup.None;

        /// <summary>
        /// Written by DrawSourseItem whenever it paints an item in the highlighted state, so other
        /// code can learn the bounds and index of the last highlighted item; -1 and Rectangle.Empty
        /// mean nothing has been highlighted yet.
        /// </summary>
        public static Rectangle selectedRectangle = Rectangle.Empty;
        public static int selectedIndex = -1;

        public enum AccontingSystem { AdventAPX, AdventAXYS, Other }

        public enum ActiveReportClassGroup{None, SnapshotReports, AttributionReports, DiversificationReports, CustomSnapshotReports, CrossSectionalReports, StyleAnalysisReport }

        /// <summary>
        /// Result of the ticker lookups below; custom is the fallback when no table matches.
        /// </summary>
        public enum TypeOfPortfoliosTicker { individualCompanies, mutualFunds, exchangeTradedFunds, custom, cash }

        /// <summary>
        /// CommonFunctions Class Constructor
        /// </summary>
        public CommonFunctions()
        {
            // ServicePointManager settings are global, so these two lines affect every later web
            // request in the process. Calling the static methods alone never runs this
            // constructor; only creating an instance does.
            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.SystemDefault;
        }

        public static bool ThisIsManualModelSnapShotDate(string date)
        {
            // The comparison ignores case, so "MODEL" and "manual" both match. A null date
            // compares unequal to both, so the method returns false.
            return string.Compare(date, "Model", true) == 0 || string.Compare(date, "Manual", true) == 0;
        }

        /// <summary>
        /// Maps either spelling to "Model"; any other date string, null included, is returned
        /// unchanged.
        /// </summary>
        public static string ConvertManualModelSnapShotDateFromOldToNew (string date)
        {
            if(ThisIsManualModelSnapShotDate(date))
            {
                return "Model";
            }

            return date;
        }

        /// <summary>
        /// The reverse mapping: either spelling becomes "Manual", and real dates pass through
        /// untouched.
        /// </summary>
        public static string ConvertManualModelSnapShotDateFromNewToOld(string date)
        {
            if (ThisIsManualModelSnapShotDate(date))
            {
                return "Manual";
            }

            return date;
        }
        /// <summary>
        /// Accepts a code only when it has 1 to 9 characters, all letters or digits, and is not all
        /// zeros. Examples: "00A12" is valid, "000" is not, "AB-12" fails on the dash, and
        /// "ABCDEFGHIJ" fails on length. The input must be non-null.
        /// </summary>
        public static bool CheckAccountCode(string input)
        {
            Boolean retVal = true;

            // A whitespace-only string fails here. It would also fail the all-zero test later,
            // because zeroCount 0 equals a trimmed length of 0.
            if (input.Length > 9 || input.Trim().Length == 0)
            {
                retVal = false;
            }

            int zeroCount = 0;
            
            // Stops at the first character that is neither a letter nor a digit, so zeroCount is
            // only meaningful when every character passed.
            for (int i = 0; i < input.Length; i++)
            {
                if (!Char.IsLetter(input[i]) && !Char.IsDigit(input[i]))
                {
                    retVal = false;
                    break;
                }else
                    if (input[i] == '0') zeroCount++;
            }

            // Compares the zero count with the trimmed length, so a code such as "0000" is
            // rejected.
            if (zeroCount == input.Trim().Length) retVal = false;

            return retVal;
        }
        //==================================
        public static string TryCorrectAccountCode(string input)
        {
            string retVal = ClearAccountCode(input);

            if (retVal.Length > 9)
            {
                retVal = retVal.Substring(retVal.Length - 9);
            }

            return retVal;
        }
        //==================================
        public static string ClearAccountCode(string input)
        {
            if (input == null) return string.Empty;

            StringBuilder retVal = new StringBuilder();

            for (int i = 0; i < input.Length; i++)
            {
                if (Char.IsLetter(input[i]) || Char.IsDigit(input[i]))
                {
                    retVal.Append(input[i]);
                }
            }

            return retVal.ToString();
        }
        //==================================
        public static string ClearInputNameForReportsAndPitchBooks(string input)
        {
            StringBuilder retVal = new StringBuilder();

            for (int i = 0; i < input.Length; i++)
            {
                if (Char.IsWhiteSpace(input[i]) || Char.IsLetter(input[i]) || Char.IsDigit(input[i]) ||
                    input[i] == '/' || input[i] == '$' || input[i] == '%' || input[i] == '&' || input[i] == '*' || input[i] == '-')
                {
                    retVal.Append(input[i]);
                }
            }

            return retVal.ToString().Trim();
        }
        //==================================
        public static string ClearAccountDescription(string input)
        {
            StringBuilder retVal = new StringBuilder();

            for (int i = 0; i < input.Length; i++)
            {
                if (Char.IsWhiteSpace(input[i]) || Char.IsLetter(input[i]) || Char.IsDigit(input[i]) ||
                    input[i] == '/' || input[i] == '$' || input[i] == '%' || input[i] == '&' || input[i] == '*' || input[i] == '-')
                {
                    retVal.Append(input[i]);
                }
            }

            return retVal.ToString().Trim();
        }

        /// <summary>
        /// Clears memary
        /// </summary>
        public static void ClearMemory()
        {
            // The second Collect reclaims objects whose finalizers ran during
            // WaitForPendingFinalizers; a single Collect would leave them for a later cycle.
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
            System.GC.Collect();
        }

        public static DateTimeFormatInfo GetDateTimeFormatInfo()
        {
            // Passing false for useUserOverride gives the fixed en-US patterns, so parsing does
            // not change with the user's regional settings.
            CultureInfo ci = new CultureInfo("en-US", false);
            return ci.DateTimeFormat;
        }
//===============================================================================
        public static void ExceptionReport(bool manualImport, bool externalImport, Exception e, string comment)
        {
            try
            {
                StreamWriter transactionLog = null;
                string fileName = null;

                // Neither flag selects the general log. When both flags are true the
                // externalImport branch wins, because it is tested before the manual-import
                // fallback.
                if (!externalImport && !manualImport)
                {
                    fileName = string.Format("{0}\\Temp\\DorveraPortfolioMonitorLog.log", ConstantsHolder.userRootDir);
                }
                else
                    if (externalImport)
                {
                    // External imports log next to the shared or the per-user portfolio library.
                    // These library paths are concatenated with no separator, so they are expected
                    // to end with one.
                    if (ConstantsHolder.importToShared)
                    {
                        fileName = string.Format("{0}ExternalImportDorveraPortfolioMonitorLog.log", ConstantsHolder.SharedPortfolioLibrary);
                    }
                    else
                    {
                        fileName = string.Format("{0}ExternalImportDorveraPortfolioMonitorLog.log", Settings.Default.UserPortfolioLibrary);
                    }
                }
                else
                {
                    fileName = string.Format("{0}\\Temp\\ImportDorveraPortfolioMonitorLog.log", ConstantsHolder.userRootDir);
                }

                // The true argument appends to an existing file or creates a new one.
                using (transactionLog = new StreamWriter(fileName, true))
                {
                    transactionLog.Write("\r\n\r\n EXCEPTION:");
                    transactionLog.Write("\r\n" + DateTime.Now.ToString("MM/dd/yyyy h:mm:ss") +
                        " | " + comment + "\r\n" + e.ToString() + "\r\n\r\n");
                }


                StreamWriter logForEmail = null;
                fileName = string.Format("{0}\\ExceptionsHistory.hist", ConstantsHolder.userCommandDir);
                using (logForEmail = new StreamWriter(fileName, true))
                {
                    string postfix;
                    // The version line gets "s" in the test environment and "p" otherwise, so
                    // entries from both environments can be told apart.
                    postfix = Settings.Default.TEnvironment ? "s" : "p";

                    logForEmail.WriteLine("Exception Line=SolbeTix " + Application.ProductVersion + postfix);
                    logForEmail.WriteLine("Exception Line=" + DateTime.Now.ToString("MM/dd/yyyy h:mm:ss"));
                    // Line breaks in the comment are flattened so the comment stays on one
                    // prefixed line.
                    logForEmail.WriteLine("Exception Line=" + comment.Replace("\r\n", " "));

                    string exceptionString = e.ToString();
                    string[] linesSeparator = new string[] { "\r\n" };
                    // Each line of the exception text gets its own prefixed entry; blank lines are
                    // dropped by RemoveEmptyEntries.
                    string[] lines = exceptionString.Split(linesSeparator, StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0; i < lines.Length; i++)
                    {
                        logForEmail.WriteLine("Exception Line=" + lines[i]);
                    }

                    // For web failures the inner exception and the response URI are added, because
                    // they often hold the real socket or server detail.
                    if (e != null && e is WebException)
                    {
                        WebException we = e as WebException;

                        if (we.InnerException != null)
                        {
                            exceptionString = we.InnerException.ToString();
                            lines = exceptionString.Split(linesSeparator, StringSplitOptions.RemoveEmptyEntries);
                            for (int i = 0; i < lines.Length; i++)
                            {
                                logForEmail.WriteLine("Exception Line=" + lines[i]);
                            }
                        }

                        if (we.Response != null)
                        {
                            // The URI is cut to its first 200 characters to keep the entry
                            // bounded.
                            string responseInfo = we.Response.ResponseUri.ToString().Length > 200 ? we.Response.ResponseUri.ToString().Substring(0, 200) : we.Response.ResponseUri.ToString();
                            logForEmail.WriteLine("Exception Line=ResponseUri: " + responseInfo);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        //============================================
        public static void TraceReport(bool clearLog, bool manualImport, bool externalImport, string value, string comment)
        {
            try
            {
                bool noTime = false;
                StreamWriter transactionLog = null;
                string fileName = null;

                if (!externalImport && !manualImport)
                {
                    fileName = string.Format("{0}\\Temp\\DorveraPortfolioMonitorLog.log", ConstantsHolder.userRootDir);
                }
                else
                {
                    // Import logs omit the timestamp, so each import entry holds only the action
                    // text.
                    noTime = true;

                    if (externalImport)
                    {
                        if (ConstantsHolder.importToShared)
                        {
                            fileName = string.Format("{0}ExternalImportDorveraPortfolioMonitorLog.log", ConstantsHolder.SharedPortfolioLibrary);
                        }
                        else
                        {
                            fileName = string.Format("{0}ExternalImportDorveraPortfolioMonitorLog.log", Settings.Default.UserPortfolioLibrary);
                        }
                    }
                    else
                    {
                        fileName = string.Format("{0}\\Temp\\ImportDorveraPortfolioMonitorLog.log", ConstantsHolder.userRootDir);
                    }
                }

                if (!clearLog)
                {
                    using (transactionLog = new StreamWriter(fileName, true))
                    {
                        DoWriteToLog(noTime, value, comment, transactionLog);
                    }
                }
                else
                {
                    // Without the append argument StreamWriter truncates the file, so the log
                    // restarts with this entry.
                    using (transactionLog = new StreamWriter(fileName))
                    {
                        DoWriteToLog(noTime, value, comment, transactionLog);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// A non-empty value is treated as elapsed seconds. Callers pass text such as "1.25", which
        /// gives "Action take: 1.25 second" before the comment; an empty value writes only the
        /// comment.
        /// </summary>
        private static void DoWriteToLog(bool noTime, string value, string comment, StreamWriter transactionLog)
        {
            if (value.Length > 0)
            {
                transactionLog.Write(((!noTime) ? DateTime.Now.ToString("MM/dd/yyyy h:mm:ss") : "") + "  Action take: "
                    + value + " second    " + comment + "\r\n\r\n");
            }
            else
            {
                transactionLog.Write(((!noTime) ? DateTime.Now.ToString("MM/dd/yyyy h:mm:ss") : "") + "   " + comment + "\r\n\r\n");
            }
        }
        //===================================================
        public static string CorrectUpperLow(string name)
        {
            StringBuilder retVal = new StringBuilder(name.ToLower());

            for (int i = 0; i < retVal.Length; i++)
            {
                if (i == 0 || (i > 0 && (retVal[i - 1] == ' ' || retVal[i - 1] == '-' || retVal[i - 1] == '&' ||
                                            retVal[i - 1] == '/' || retVal[i - 1] == '(')))
                {
                    retVal[i] = Char.ToUpper(retVal[i]);
                }
            }

            return retVal.ToString();
        }
        //===========================================================
        public static string GetXIndustryName(string code)
        {
            string retVal = null;

            FillXIndustry();
            if (XIndustry.ContainsKey(code))
            {
                retVal = CorrectUpperLow((string)XIndustry[code]);
            }
            else
            {
                retVal = "Sub Industry (" + code + ")";
            }

            return retVal;
        }
//===================================================
        public static void FillXIndustry()
        {
            if (XIndustry.Count == 0)
            {
                string secLine = null;
                string fileName = ConstantsHolder.commandDir + "\\ZRSAPP.HPT";

                using (StreamReader sr = new StreamReader(fileName))
                {
                    while ((secLine = sr.ReadLine()) != null)
                    {
                        if (secLine.IndexOf(">Dorvera Expanded Industry Groups<", StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            while ((secLine = sr.ReadLine()) != null)
                            {
                                if (secLine.IndexOf('>') != -1)
                                {
                                    // Returning here ends the scan once the section is done. If
                                    // the marker is never found the table stays empty, and the
                                    // file is read again on the next call.
                                    return;
                                }

                                string[] fields = secLine.Split(new char[] { '\t' });
                                // Lines with fewer than two tab-separated fields, such as blank
                                // lines, are skipped. Keys and names are trimmed before they are
                                // stored.
                                if (fields.Length >= 2 && !XIndustry.ContainsKey(fields[0]))
                                {
                                    XIndustry.Add(fields[0].Trim(), fields[1].Trim());
                                }
                            }
                        }
                    }
                }
            }
        }

//===============================================================================
        public static string GetMIndustryName(string code)
        {
            string retVal = null;

            FillMIndustry();
            if (MIndustry.ContainsKey(code))
            {
                retVal = (string)MIndustry[code];
            }
            else
            {
                retVal = "Industry (" + code + ")";
            }

            return retVal;
        }
//===============================================================================
        public static void FillExcludeTickerList(Boolean refresh)
        {
            if (excludeTickerList.Count == 0 || refresh)
            {
                excludeTickerList.Clear();

                string fileName = ConstantsHolder.userRootDir + "\\BELRIVEX_UserData\\ListOfExcludeTickers.txt";
                if (File.Exists(fileName))
                {
                    string[] tickers = File.ReadAllLines(fileName);
                    excludeTickerList.AddRange(tickers);
                }
            }
        }

//===============================================================================
        public static void FillMIndustry()
        {
            if (MIndustry.Count == 0)
            {
                string secLine = null;
                string fileName = ConstantsHolder.commandDir + "\\ZRSAPP.HPT";

                using (StreamReader sr = new StreamReader(fileName))
                {
                    while ((secLine = sr.ReadLine()) != null)
                    {
                        if (secLine.IndexOf(">Dorvera Medium Industry Groups<", StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            while ((secLine = sr.ReadLine()) != null)
                            {
                                if (secLine.IndexOf('>') != -1)
                                {
                                    return;
                                }

                                string[] fields = secLine.Split(new char[] { '\t' });
                                if (fields.Length >= 2 && !MIndustry.ContainsKey(fields[0]))
                                {
                                    MIndustry.Add(fields[0].Trim(), fields[1].Trim());
                                }
                            }
                        }
                    }
                }
            }
        }
//===============================================================================
        public static string GetXSectorName(string code)
        {
            string retVal = null;

            FillXSector();
            if (XSector.ContainsKey(code))
            {
                retVal = (string)XSector[code];
            }
            else
            {
                retVal = "Sector (" + code + ")";
            }

            return retVal;
        }
//===============================================================================
        public static void FillXSector()
        {
            if (XSector.Count == 0)
            {
                string secLine = null;
                string fileName = ConstantsHolder.commandDir + "\\ZRSAPP.HPT";

                using (StreamReader sr = new StreamReader(fileName))
                {
                    while ((secLine = sr.ReadLine()) != null)
                    {
                        if (secLine.IndexOf(">Dorvera Expanded Sector Groups<", StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            while ((secLine = sr.ReadLine()) != null)
                            {
                                if (secLine.IndexOf('>') != -1)
                                {
                                    return;
                                }

                                string[] fields = secLine.Split(new char[] { '\t' });
                                if (fields.Length >= 2 && !XSector.ContainsKey(fields[0]))
                                {
                                    XSector.Add(fields[0].Trim(), fields[1].Trim());
                                }
                            }
                        }
                    }
                }
            }
        }
//===============================================================================
        public static string GetGSectorName(string code)
        {
            string retVal = null;

            FillGSector();
            if (GSector.ContainsKey(code))
            {
                retVal = (string)GSector[code];
            }
            else
            {
                retVal = "G Sector (" + code + ")";
            }

            return retVal;
        }
//===============================================================================
        public static void FillGSector()
        {
            if (GSector.Count == 0)
            {
                string secLine = null;
                string fileName = ConstantsHolder.commandDir + "\\ZRSAPP.HPT";

                using (StreamReader sr = new StreamReader(fileName))
                {
                    while ((secLine = sr.ReadLine()) != null)
                    {
                        if (secLine.IndexOf(">S & P SECTORS<", StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            while ((secLine = sr.ReadLine()) != null)
                            {
                                if (secLine.IndexOf('>') != -1)
                                {
                                    return;
                                }

                                string[] fields = secLine.Split(new char[] { '\t' });
                                if (fields.Length >= 2 && !GSector.ContainsKey(fields[0]))
                                {
                                    GSector.Add(fields[0].Trim(), fields[1].Trim());
                                }
                            }
                        }
                    }
                }
            }
        }

//===============================================================================
        /// <summary>
        /// Gets type of of ticker in system
        /// </summary>
        /// <param name="ticker">Input ticker</param>
        /// <param name="mfTable">Table of mutual funds</param>
        /// <param name="EtfTable">Table of exchange traded funds</param>
        /// <param name="fullPortfolioTable">Full list of individual tickers</param>
        /// <param name="dataTableCash">Cash</param>
        /// <param name="row">DataRow</param>
        /// <returns>Type of ticker</returns>
        public static TypeOfPortfoliosTicker GetTickerTypeAndDescription(string ticker,
            DataTable mfTable, DataTable EtfTable, DataTable fullPortfolioTable, DataTable dataTableCash, out DataRow row)
        {
            // Stays custom, with row null, when the ticker cannot be validated or appears in none
            // of the tables.
            TypeOfPortfoliosTicker tickerType = TypeOfPortfoliosTicker.custom;
            row = null;

            // An invalid ticker gets one correction attempt; only a ticker that then passes
            // validation is looked up.
            bool correct = ZBaseWrapper.CommonParts.CommonFunctions.ValidateTicker(ticker);

            if (correct == false)
            {
                ticker = ZBaseWrapper.CommonParts.CommonFunctions.TryCorrectTicker(ticker);
                correct = ZBaseWrapper.CommonParts.CommonFunctions.ValidateTicker(ticker);
            }

            // Tables are searched in a fixed order: mutual funds, ETFs, the full company table,
            // the portfolio library's history table, then cash. The first table with a matching
            // row decides the type and supplies that row.
            if (correct)
            {
                if (mfTable != null)//This is TABLE
                {
                    // The ticker is placed inside single quotes in a DataTable.Select filter, and
                    // the first matching row is used.
                    DataRow[] selRows = mfTable.Select(" Ticker = '" + ticker + "'");

                    if (selRows.Length != 0)
                    {
                        row = selRows[0];
                        return TypeOfPortfoliosTicker.mutualFunds;
                    }
                }
                //---
                if (EtfTable != null)//This is TABLE
                {
                    DataRow[] selRows = EtfTable.Select(" Ticker = '" + ticker + "'");

                    if (selRows.Length != 0)
                    {
                        row = selRows[0];

                        return TypeOfPortfoliosTicker.exchangeTradedFunds;
                    }
                }
                //---
                if (fullPortfolioTable != null)
                {
                    DataRow[] selRows = fullPortfolioTable.Select(" Ticker = '" + ticker + "'");

                    if (selRows.Length != 0)
                    {
                        row = selRows[0];

                        return TypeOfPortfoliosTicker.individualCompanies;
                    }
                }
                //---
                if (mainPortLib.TableHistory != null)
                {
                    DataRow[] selRows = mainPortLib.TableHistory.Select(" Ticker = '" + ticker + "'");

                    if (selRows.Length != 0)
                    {
                        row = selRows[0];

                        return TypeOfPortfoliosTicker.individualCompanies;
                    }
                }
                //---
                if (dataTableCash != null)
                {
                    DataRow[] selRows = dataTableCash.Select(" Ticker = '" + ticker + "'");
                    if (selRows.Length != 0)
                    {
                        row = selRows[0];

                        return TypeOfPortfoliosTicker.cash;
                    }
                }
            }

            return tickerType;
        }
        //=====================================================
        public static TypeOfPortfoliosTicker GetTickerInformation(ref string ticker, ref DataRow rowDesc, string tickerOrig,
            ref string companyName, DataTable dataTableMF, DataTable dataTableETF, DataTable dataTableFull, DataTable dataTableCash)
        {
            TypeOfPortfoliosTicker retVal = TypeOfPortfoliosTicker.custom;
            
            retVal = mainPortLib.corespondenceListDBManagement.GetCustomTickerType(ticker, mainPortLib.dataSetCorespondenceList, out rowDesc);
            if (retVal != TypeOfPortfoliosTicker.custom)
            {
                // For a correspondence-list hit, the mapped ticker and company name columns of
                // that row replace the caller's values.
                ticker = string.Copy((string)rowDesc["LansaroTicker"]);
                companyName = string.Copy((string)rowDesc["LANSAROCompanyName"]);
            }
            else
            {
                
                retVal = GetTickerTypeAndDescription(ticker, dataTableMF, dataTableETF, dataTableFull, dataTableCash, out rowDesc);
                if (retVal != TypeOfPortfoliosTicker.custom)
                {
                    // Rows from the standard tables are read by position: column 0 holds the
                    // ticker and column 1 the company name.
                    companyName = (string)rowDesc[1];
                    ticker = (string)rowDesc[0];
                }
            }

            if (retVal == TypeOfPortfoliosTicker.custom)
            {
                // In this retry only the company name is taken from the row; ticker keeps the
                // corrected text.
                ticker = ZBaseWrapper.CommonParts.CommonFunctions.TryCorrectTicker(ticker);
                retVal = GetTickerTypeAndDescription(ticker, dataTableMF, dataTableETF, dataTableFull, dataTableCash, out rowDesc);
                if (retVal != TypeOfPortfoliosTicker.custom)
                {
                    companyName = (string)rowDesc[1];
                }
            }

            if (retVal == TypeOfPortfoliosTicker.custom)
            {
                ticker = tickerOrig;
            }
            return retVal;
        }
        //==================================
        public static int CheckTickerName(ref string MInd, string ticker, DataTable table,
            MessageBoxButtons button)
        {
            if (table == null) return 0;

            DataRow[] selRows = table.Select(" ticker = '" + ticker + "'");

            if (selRows.Length == 0)
            {
                string messageInformation = string.Format("Stock {0} is not in system, if you believe the ticker is correct\r\n" +
                 "please contact Dorvera Support (555-010-0100), or if you are\r\n          " +
                 "not sure of the ticker use the \"Ticker Look Up\".", ticker);

                if (MessageBox.Show(messageInformation, "Portfolio Monitor",
                    button, MessageBoxIcon.Hand) == DialogResult.Cancel)
                {
                    return -1;
                }
                return 1;
            }
            else
            {
                MInd = (string)selRows[0]["MInd"];
            }

            return 0;
        }
        //===========================================================
        /// <summary>
        /// validates date
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static bool ValidateDate(string date)
        {
            DateTime tempDate = DateTime.Now;
            // TryParse uses the current culture, so the same text can pass on one machine and fail
            // on another.
            return DateTime.TryParse(date, out tempDate);
        }
        //================================================
        /// <summary>
        /// Validates value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool ValidateValue(string value)
        {
            double dbl = 0;
            // Also culture-dependent: "1,5" parses as 15 under en-US but as 1.5 where the comma is
            // the decimal separator.
            return Double.TryParse(value, out dbl);
        }
        //===========================================
        /// <summary>
        /// Get Display resolution of the user.
        /// </summary>
        /// <param name="cntrl">the control to check</param>
        /// <returns></returns>
        public static System.Drawing.Rectangle DisplayResolution(System.Windows.Forms.Control cntrl)
        {
            // Returns the full bounds of the monitor that holds most of the control, not the
            // working area without the taskbar.
            return System.Windows.Forms.Screen.FromControl(cntrl).Bounds;
        }

//==================================
        public static string GetGuidName()
        {
            // The "N" format gives 32 hex digits with no hyphens, so the result is always "Name"
            // followed by 32 characters.
            return string.Format("Name{0}", Guid.NewGuid().ToString("N"));
        }
//==================================
        public static string CreateAccountCode()
        {
            string guidName = GetGuidName();
            // Takes the last 9 hex characters of a new GUID name. The result always has length 9
            // and only letters and digits, so it passes CheckAccountCode unless all nine happen to
            // be '0'.
            return guidName.Substring(guidName.Length - 9, 9);
        }
//===========================
        public static string ClearInvalidChars(string fileName)
        {
            // Apostrophes, periods and commas become spaces first, then every character
            // Path.GetInvalidFileNameChars reports. For example, "A.B, Inc's/Q1" becomes "A B  Inc
            // s Q1".
            fileName = fileName.Replace("'", " ").Replace(".", " ").Replace(",", " ");
            char[] invalidChars = System.IO.Path.GetInvalidFileNameChars();
            char[] invalidPathChars = System.IO.Path.GetInvalidPathChars();

            int index = -1;
            for (int i = 0; i < invalidChars.Length; i++)
            {
                index = fileName.IndexOf(invalidChars[i]);

                if (index != -1)
                {
                    fileName = fileName.Replace(invalidChars[i], ' ');
                }
            }

            return fileName;
        }
//==================================================
        public static StringBuilder ClearInvalidChars(StringBuilder fileName)
        {
            fileName = fileName.Replace("'", " ").Replace(".", " ").Replace(",", " ");
            fileName = fileName.Replace("&", " ");

            string retVal = fileName.ToString();

            char[] invalidChars = System.IO.Path.GetInvalidFileNameChars();
            char[] invalidPathChars = System.IO.Path.GetInvalidPathChars();

            int index = -1;

            for (int i = 0; i < invalidChars.Length; i++)
            {
                index = retVal.IndexOf(invalidChars[i]);

                if (index != -1)
                {
                    retVal = retVal.Replace(invalidChars[i], ' ');
                }
            }

            return new StringBuilder(retVal);
        }
//===========================
        public static Bitmap GetImageFromHandle(IntPtr handle, SIZE size)
        {
            IntPtr intPtrImage;

            IntPtr hdc = PlatformInvokeUSER32.GetDC(handle);

            IntPtr hdcMem = PlatformInvokeGDI32.CreateCompatibleDC(hdc);

            intPtrImage = PlatformInvokeGDI32.CreateCompatibleBitmap(hdc, size.cx, size.cy);

            if (intPtrImage != IntPtr.Zero)
            {
                IntPtr hBmp = PlatformInvokeGDI32.SelectObject(hdcMem, intPtrImage);
                // SRCCOPY copies the source pixels unchanged into the memory bitmap selected
                // above.
                PlatformInvokeGDI32.BitBlt(hdcMem, 0, 0, size.cx, size.cy, hdc, 0, 0, (int)TernaryRasterOperations.SRCCOPY);

                PlatformInvokeGDI32.SelectObject(hdc, hBmp);
                PlatformInvokeGDI32.DeleteDC(hdcMem);
                PlatformInvokeUSER32.ReleaseDC(handle, hdc);

                // Image.FromHbitmap makes its own copy of the pixels, so the GDI bitmap can be
                // deleted right after without affecting the returned Bitmap.
                Bitmap retVal = Image.FromHbitmap(intPtrImage);
                PlatformInvokeGDI32.DeleteObject(intPtrImage);

                return retVal;
            }

            PlatformInvokeUSER32.ReleaseDC(handle, hdc);

            return null;
        }
        //===================================
        /// <summary>
        /// Gets information about build LANSARO DataBase and release of LANSARO DataBase
        /// </summary>
        /// <param name="version">gets version of DataBase</param>
        /// <param name="date">gets date of DataBase</param>
        public static void GetBuildInfo(out string version, out string date)
        {
            version = null;
            date = null;

            string fileName = ConstantsHolder.commandDir + "/BuildInfo.xml";
            
            if (File.Exists(fileName))
            {
                XmlDocument infoDoc = new XmlDocument();
                infoDoc.Load(fileName);
                // FirstChild is skipped because the element holding the data is taken to be the
                // node after it, normally following the XML declaration.
                XmlNode node = infoDoc.FirstChild;

                if (node != null)
                {
                    node = node.NextSibling;
                }

                if (node != null && node.HasChildNodes)
                {
                    node = node.FirstChild;

                    // The first child element's text is the version; the next sibling's text is
                    // the date.
                    version = node.FirstChild.Value;

                    node = node.NextSibling;

                    DateTimeFormatInfo dateFormatProvider = GetDateTimeFormatInfo();
                    try
                    {
                        // The date is parsed with fixed en-US rules and rewritten as MM/dd/yyyy;
                        // text that does not parse gives an empty string rather than null.
                        DateTime dt = Convert.ToDateTime(node.FirstChild.Value.Trim(), dateFormatProvider);
                        date = dt.ToString("MM/dd/yyyy");
                    }
                    catch (FormatException)
                    {
                        date = "";
                    }
                }
            }
        }
//========================================================================================
//========================================================================================
        public static bool UpdateIniFileUpload(string fileName, string path, bool external)
        {
            StringCollection tmpFile = new StringCollection();
            string line = null;

            string fileIni = ConstantsHolder.userCommandDir + "\\" + fileName;
            string commandDir = ConstantsHolder.userRootDir;

            StreamReader readFile = null;
            try
            {
                string UploadURL = null;
                string localFile = path;
                // The URL comes from the production or the test-environment setting, matching the
                // environment flag used elsewhere in this file.
                if (!Settings.Default.TEnvironment)
                {
                    UploadURL = Settings.Default.UploadURL;
                }
                else
                {
                    UploadURL = Settings.Default.UploadURLTE;
                }

                using (readFile = new StreamReader(fileIni))
                {
                    try
                    {
                        bool notCorrect = false;

                        while ((line = readFile.ReadLine()) != null)
                        {
                            // Once the header is seen the flag stays true, so no later line is
                            // edited, even keys with the same names.
                            if (line.IndexOf("[UploadCustomDb]") != -1)
                            {
                                notCorrect = true;
                            }

                            if (!notCorrect)
                            {
                                if (line.IndexOf("UploadURL=") != -1)
                                {
                                    line = "UploadURL=" + UploadURL;
                                }

                                if (line.IndexOf("LocalFile=") != -1)
                                {
                                    line = "LocalFile=" + localFile;
                                }

                                // FinalMsgFlag is 1 for uploads made from inside the program and 0
                                // for external ones.
                                if (line.IndexOf("FinalMsgFlag=") != -1)
                                {
                                    if (!external)
                                    {
                                        line = "FinalMsgFlag=1";
                                    }
                                    else
                                    {
                                        line = "FinalMsgFlag=0";
                                    }
                                }
                            }

                            tmpFile.Add(line);
                        }
                    }
                    catch (Exception exceptionComm)
                    {
                        ExceptionReport(false, false, exceptionComm, "UpdateIniFile");
                    }
                }
            }
            catch (FileNotFoundException)
            {
                MessageBox.Show("Current installation has been corrupted.\nPlease re-install Dorvera Research System", "Upload PS Accounts", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            // FileMode.Truncate empties the existing file before all kept lines are written back,
            // so the file must still exist at this point.
            using (FileStream fs = new FileStream(fileIni, FileMode.Truncate, FileAccess.ReadWrite, FileShare.Read))
            {
                using (StreamWriter writeFile = new StreamWriter(fs))
                {
                    for (int i = 0; i < tmpFile.Count; i++)
                    {
                        writeFile.WriteLine(tmpFile[i]);
                    }

                    writeFile.Flush();
                }
            }

            return true;
        }
//========================================================================================
        public static bool UpdateIniFileUploadCustVars(string fileName, string path)
        {
            StringCollection tmpFile = new StringCollection();
            string line = null;

            string fileIni = ConstantsHolder.userCommandDir + "\\" + fileName;

            StreamReader readFile = null;
            try
            {
                string localFile = path;

                using (readFile = new StreamReader(fileIni))
                {
                    try
                    {
                        // Despite its name, this flag becomes false when the header is reached,
                        // and lines are edited only from then on.
                        bool correctInfo = true;

                        while ((line = readFile.ReadLine()) != null)
                        {
                            if (line.IndexOf("[UploadCustomDb]") != -1)
                            {
                                correctInfo = false;
                            }

                            if (!correctInfo && line.IndexOf("LocalFile=") != -1)
                            {
                                line = "LocalFile=" + localFile;
                            }

                            tmpFile.Add(line);
                        }
                    }
                    catch (Exception exceptionComm)
                    {
                        ExceptionReport(false, false, exceptionComm, "UpdateIniFile");
                    }
                }
            }
            catch (FileNotFoundException)
            {
                MessageBox.Show("Current installation has been corrupted.\nPlease re-install Dorvera Research System", "Upload Custom Vars", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

              // Writes back every line that was read, changed or not, after truncating the file.
              using (FileStream fs = new FileStream(fileIni, FileMode.Truncate, FileAccess.ReadWrite, FileShare.Read))
              {
                using (StreamWriter writeFile = new StreamWriter(fs))
                {
                  for (int i = 0; i < tmpFile.Count; i++)
                  {
                    writeFile.WriteLine(tmpFile[i]);
                  }

                  writeFile.Flush();
                }
              }

            return true;
        }
//============================
        public static string URLEncode(string source)
        {
            StringBuilder retVal = new StringBuilder();

            char[] sourceArray = source.ToCharArray();

            for (int i = 0; i < sourceArray.Length; i++)
            {
                if (Char.IsLetterOrDigit(sourceArray[i]))
                {
                    retVal.Append(sourceArray[i]);
                }
                else
                {
                    // Codes up to 16 get a leading zero, so a tab (9) becomes "%09" rather than
                    // "%9".
                    if (sourceArray[i] <= 16)
                    {
                        retVal.AppendFormat("%0{0}", ((int)sourceArray[i]).ToString("X"));
                    }
                    else
                    {
                        retVal.AppendFormat("%{0}", ((int)sourceArray[i]).ToString("X"));
                    }
                }
            }

            return retVal.ToString();
        }
//================================
        public static void DrawToolTip(DrawToolTipEventArgs e)
        {
            // Fills the tooltip with a light yellow background before the default text drawing.
            Color color = Color.FromArgb(254, 247, 205);

            SolidBrush backColorBrush = new SolidBrush(color);

            e.Graphics.FillRectangle(backColorBrush, e.Bounds);

            backColorBrush.Dispose();

            e.DrawText();
        }
        //========================================================
        public static void DrawItem(System.Windows.Forms.ComboBox comboBox, System.Windows.Forms.DrawItemEventArgs e, 
            Color itemColor1, Color itemColor2, Color selectedColor, bool bold)
        {
            // An index of -1 comes with drawing requests that have no item, such as an empty edit
            // area, so nothing is drawn.
            if(comboBox.Items.Count == 0 || e.Index == -1) return; 

            Color item1Color = Color.Empty;
            Color item2Color = Color.Empty;

            item1Color = itemColor1;
            item2Color = itemColor2;

            Font ourFont;

            FontFamily myFontFamily = null;

            myFontFamily = FontFamily.GenericSansSerif;
            Color backGrnd;
            backGrnd = new Color();

            if (e.Index % 2 == 0)
            {
                backGrnd = item1Color;
            }
            else
            {
                backGrnd = item2Color;
            }

            // The exact state NoAccelerator|NoFocusRect marks a plain item that is not
            // highlighted. Any other combination, such as Selected or Focus, falls into the
            // selectedColor branch.
            if (e.State == (DrawItemState.NoAccelerator | DrawItemState.NoFocusRect))
            {
                if (e.Index % 2 == 0)
                {
                    backGrnd = item1Color;
                }
                else
                {
                    backGrnd = item2Color;
                }
            }
            else
            {
                backGrnd = selectedColor;
            }

            e.DrawBackground();

            Rectangle itemRect = e.Bounds;

            SolidBrush backColorBrush = new SolidBrush(backGrnd);

            e.Graphics.FillRectangle(backColorBrush, itemRect);

            backColorBrush.Dispose();

            ourFont = new Font("Arial", 9,
                bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Point, 0);

            // StringFormat.GenericTypographic removes GDI+'s default padding, so the text starts
            // right at the item's left edge.
            e.Graphics.DrawString((string)comboBox.Items[e.Index], ourFont, Brushes.Black, e.Bounds.X, (float)e.Bounds.Y, StringFormat.GenericTypographic);

            e.DrawFocusRectangle();
        }
        //--------
        public static void DrawSourseItem(System.Windows.Forms.ComboBox comboBox, System.Windows.Forms.DrawItemEventArgs e)
        {
            if (comboBox.Items.Count == 0 || e.Index == -1) return; 

            Color selColor = Color.LightBlue;
            e.DrawBackground();
            Font ourFont;
            Rectangle itemRect = e.Bounds;
            Color backColor;
            backColor = new Color();

            if (e.State == (DrawItemState.NoAccelerator | DrawItemState.NoFocusRect))
            {
                backColor = Color.White;
            }
            else
            {
                backColor = selColor;

                // Records the highlighted item's bounds and index in the shared static fields each
                // time one is painted.
                selectedRectangle = itemRect;
                selectedIndex = e.Index;
            }

            SolidBrush backColorBrush = new SolidBrush(backColor);

            e.Graphics.FillRectangle(backColorBrush, itemRect);

            backColorBrush.Dispose();

            int deleteSourseImageHeight = Resources.deleteUniv4.Height;
            int deleteSourseImageWidth = Resources.deleteUniv4.Width;
            
            ourFont = new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point, 0);
            // The text rectangle is narrowed by the icon width so long text cannot run under the
            // delete icon.
            RectangleF itemRectF = new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width - deleteSourseImageWidth, e.Bounds.Height);
            e.Graphics.DrawString((string)comboBox.Items[e.Index], ourFont, Brushes.Black,
                itemRectF, StringFormat.GenericTypographic);

            // Items 0 and 1 never get the delete icon.
            if (e.Index > 1)
            {
                if (backColor != selColor)
                {
                    // The icon is right-aligned and centred vertically: for an item 20 pixels high
                    // and an icon 16 high, it is drawn 2 pixels below the item's top.
                    e.Graphics.DrawImage(Resources.deleteUniv4, new Point(e.Bounds.X + e.Bounds.Width - deleteSourseImageWidth, 
                        e.Bounds.Y + (e.Bounds.Height - deleteSourseImageHeight) / 2));
                }
                else
                {
                    e.Graphics.DrawImage(Resources.deleteUnivSelect, new Point(e.Bounds.X + e.Bounds.Width - deleteSourseImageWidth,
                        e.Bounds.Y + (e.Bounds.Height - deleteSourseImageHeight) / 2));
                }
            }

            e.DrawFocusRectangle();
        }
//===================================
        public static string ClearToFileName(string title)
        {
            // Removes CR and LF, then replaces invalid path characters and the nine reserved
            // file-name characters with '_'. For example, "Q1: A/B?" becomes "Q1_ A_B_".
            char[] invalidPathChars = System.IO.Path.GetInvalidPathChars();

            StringBuilder titleBuilder = new StringBuilder();

            titleBuilder.Append(title.Replace("\r", "").Replace("\n", ""));

            foreach (char charTmp in invalidPathChars)
            {
                titleBuilder.Replace(charTmp, '_');
            }

            titleBuilder.Replace('\\', '_');
            titleBuilder.Replace('/', '_');
            titleBuilder.Replace(':', '_');
            titleBuilder.Replace('*', '_');
            titleBuilder.Replace('?', '_');
            titleBuilder.Replace('"', '_');
            titleBuilder.Replace('>', '_');
            titleBuilder.Replace('<', '_');
            titleBuilder.Replace('|', '_');

            return titleBuilder.ToString();
        }
//===================================
        public static System.Collections.Generic.List<Bitmap> GetPreviewFormDescription(string pathTorepDef)
        {
            System.Collections.Generic.List<Bitmap> result = new System.Collections.Generic.List<Bitmap>();

            try
            {
                XmlDocument reportDescription = null;

                reportDescription = new XmlDocument();
                reportDescription.Load(pathTorepDef);
                RestorePreviewFromDescription(result, reportDescription);
            }
            catch (System.Exception e)
            {
                CommonFunctions.ExceptionReport(false, false, e,"Restore Preview Form Report Description");
            }

            return result;
        }

        private static void RestorePreviewFromDescription(System.Collections.Generic.List<Bitmap> previewList, XmlDocument reportDescription)
        {
            // Only the first preview element is read. Among its child elements, those whose name
            // contains "part" each hold one image as hexadecimal text.
            XmlNodeList previewNodeList = reportDescription.SelectNodes("Report/preview");

            //Are there any preview information??
            if (previewNodeList != null && previewNodeList.Count > 0)
            {
                XmlNodeList previewPartsNodeList = previewNodeList[0].SelectNodes("*");
                for (int i = 0; i < previewPartsNodeList.Count; i++)
                {
                    if (previewPartsNodeList[i].Name.Contains("part"))
                    {
                        string ret = previewPartsNodeList[i].InnerText;
                        // Two hex characters make one byte. For example, "0A1F" gives the bytes 10
                        // and 31; with an odd length the final character is ignored by both the
                        // array size and the loop bound.
                        byte[] tmp = new byte[ret.Length / 2];

                        int count = 0;
                        for (int j = 0; j < ret.Length - 1; j += 2)
                        {
                            byte value = 0;
                            value = Convert.ToByte(ret.Substring(j, 2), 16);
                            tmp[count] = value;
                            count++;
                        }

                        // The MemoryStream is left open on purpose: a GDI+ image loaded with
                        // Image.FromStream needs its stream for as long as the image is in use.
                        MemoryStream memoryStream = new MemoryStream(tmp);
                        Bitmap picTmp = (Bitmap)Image.FromStream(memoryStream);

                        previewList.Add(picTmp);
                    }
                }
            }
        }
        //================================================
        public static void KillAllImageOfApplication(string name)
        {
            try
            {
                foreach (Process pr in Process.GetProcessesByName(name))
                {
                    pr.Kill();
                }
            }
            catch (Win32Exception e)
            {
                ExceptionReport(false, false, e, "");
            }
        }
        //=============================================================
        public static string PrepareZipFileForUpload(StringCollection listOfFiles, string weight)
        {
            string outputZipFileName = null;

            if (listOfFiles.Count > 0)
            {
                try
                {
                    outputZipFileName = string.Format("{0}\\Temp\\{1}_{2}.PS", ConstantsHolder.userRootDir, ConstantsHolder.userName, weight);

                    if (File.Exists(outputZipFileName))
                    {
                        try
                        {
                            // An existing output file is deleted first; if the delete fails the
                            // error is ignored and zipping continues.
                            File.Delete(outputZipFileName);
                        }
                        catch (Exception)
                        {
                        }
                    }

                    for (int i = 0; i < listOfFiles.Count; i++)
                    {
                        string inputFilePath = listOfFiles[i];
                        if (File.Exists(inputFilePath))
                        {
                            InHomeZip.Zip(outputZipFileName, inputFilePath);
                        }
                    }
                }
                catch (Exception e)
                {
                    ExceptionReport(false, false, e, "BELRIVEX Prepare Zip File For Upload");
                    outputZipFileName = null;
                }
            }

            return outputZipFileName;
        }
        //====================================================
        public static void LogEvents(object sender, LogEventArgs e)
        {
            string logFileName = ConstantsHolder.userRootDir + "//Temp//SQLlog.log";
            using (StreamWriter transactionLog = new StreamWriter(logFileName, true))
            {
                transactionLog.WriteLine(string.Format("{0}, Code: {1}, Message:{2}",
                DateTime.Now.ToLocalTime(), e.ErrorCode, e.Message));
            }
        }
        //====================================================
        public static void TraceEventHandler(object sender, TraceEventArgs e)
        {
            string logFileName = ConstantsHolder.userRootDir + "//Temp//SQLTracelog.log";
            using (StreamWriter transactionLog = new StreamWriter(logFileName, true))
            {
                transactionLog.WriteLine(string.Format(" {0}, Statement: {1}", DateTime.Now.ToLocalTime(), e.Statement));
            }
        }
//==========================================================================================
//======================================================================================        
    /// <summary>
    /// Returns the names of all the groups for the current user.
    /// <param name="lansaroUser">Dorvera user</param>
    /// <param name="password">Password</param>
    /// </summary>
        public static string LoadListOfUsersInfo(string lansaroUser, string password)
        {
            WebRequest webRequest = null;
            WebResponse webResponse = null;

            string result = null;
            try
            {
                string URL = null;

                int iNumber = -1;

                // The trial-users template, which also includes the password, is used only when
                // the name starts with the fixed prefix and the text from its fourth character
                // parses as an Int32. Otherwise the regular template gets the name alone.
                if (lansaroUser.ToLower().IndexOf("lansaro") == 0)
                {
                    string lansaroUserNumberValidation = lansaroUser.Substring(3);

                    if (Int32.TryParse(lansaroUserNumberValidation, out iNumber))
                    {
                        URL = string.Format(Settings.Default.ListOfTrialUsers, lansaroUser, password);
                    }
                    else
                    {
                        URL = string.Format(Settings.Default.ListOfUsers, lansaroUser);
                    }
                }
                else
                {
                    URL = string.Format(Settings.Default.ListOfUsers, lansaroUser);
                }

                string logURL = (password != null && password.Length > 0) ? URL.Replace(password, "***") : URL;
                WebLogReport(logURL, null, "Load List Of Users");

                webRequest = WebRequest.Create(URL);
                // Requests go out with the current Windows user's credentials, including to the
                // proxy, so authenticating proxies accept them.
                webRequest.UseDefaultCredentials = true;
                webRequest.Proxy.Credentials = CredentialCache.DefaultCredentials;
                WebLogReport(null, null, "webRequest.ProtocolVersion:  <" + ((HttpWebRequest)webRequest).ProtocolVersion.ToString() + ">");
                webRequest.Timeout = 30000;      //30 second timeout
                webResponse = webRequest.GetResponse();

                int bufferSize = 8192;


                StringBuilder sb = new StringBuilder();
                byte[] byte_array = new byte[bufferSize + 100];
                Stream stream = webResponse.GetResponseStream();
                String tmpString = null;
                int count = 0;

                // The response is read in chunks of at most 8192 bytes and decoded as ASCII until
                // Read returns 0.
                do
                {
                    count = stream.Read(byte_array, 0, bufferSize);
                    if (count != 0)
                    {
                        tmpString = System.Text.Encoding.ASCII.GetString(byte_array, 0, count);
                        sb.Append(tmpString);
                    }
                } while (count > 0);

                result = sb.ToString();

                WebLogReport(null, webResponse, result.Length != 0 ? "Load List Of  Users:  " + result :
                    "Load List Of  Users result.Length == 0");

                // Close the response object
                webResponse.Close();
            }
            catch (Exception e)
            {
                // The response is closed on the error path too; the exception itself is only
                // logged and the method returns null.
                if (webResponse != null)
                {
                    webResponse.Close();
                }

                ExceptionReport(false, false, e, "Load List Of Users");
            }

            return result;
        }
        //=================================
        public static bool CheckLicenseByUser(string URL, string lansaroUser, string lansaroPassword, bool itisRussell, bool encoded = true)
        {
            if (itisRussell)
            {
                // Resets the history value first, so a user who does not match, or whose line
                // lacks a history field, ends with "-1".
                ConstantsHolder.russellHistoryInYears = "-1";
            }

            bool correct = false;
            DateTime dtBeginCheck = DateTime.Now;

            if (!licensesList.ContainsKey(URL))
            {
                WebRequest webrequest = null;
                WebResponse webResponse = null;

                string license = null;

                DateTime dtLoad = DateTime.Now;
                try
                {
                    webrequest = WebRequest.Create(URL);
                    webrequest.UseDefaultCredentials = true;
                    webrequest.Proxy.Credentials = CredentialCache.DefaultCredentials;
                    webrequest.Timeout = 30000;      //30 second timeout
                    webResponse = webrequest.GetResponse();

                    Stream responseStream = webResponse.GetResponseStream();
                    int bufferSize = 8192;
                    StringBuilder result = new StringBuilder();
                    byte[] byte_array = new byte[bufferSize + 100];
                    
                    Stream stream = webResponse.GetResponseStream();

                    string tmpString = null;
                    int count = 0;
                    do
                    {
                        count = stream.Read(byte_array, 0, bufferSize);

                        if (count != 0)
                        {
                            tmpString = Encoding.ASCII.GetString(byte_array, 0, count);
                            result.Append(tmpString);
                        }
                    } while (count > 0);

                    webResponse.Close();

                    license = result.ToString();

                    // Text containing "password" is taken as plain text. Otherwise each
                    // CRLF-separated line is decrypted with Protection.OpenSSLDecryptUrlSafe, and
                    // the decrypted lines replace the text when the result is not empty.
                    if (license != null && license.Length != 0 && license.ToLower().IndexOf("password") == -1)
                    {
                        string[] linesSeparator = new string[] { "\r\n" };
                        string[] lines = license.Split(linesSeparator, StringSplitOptions.RemoveEmptyEntries);
                        string license1 = "";
                        for (int ii = 0; ii < lines.Length; ii++)
                        {
                            license1 += Protection.OpenSSLDecryptUrlSafe(lines[ii], "<license-decryption-key>", "<license-decryption-iv>");
                            license1 += "\r\n";
                        }
                        if (license1.Length > 0)
                            license = license1;
                    }
                    if (license == null || license.Length == 0)
                    {
                        correct = false;
                    }
                    else
                    {
                        string userPassword = lansaroUser + "\t" + lansaroPassword;
                        correct = license.ToLower().Contains(userPassword.ToLower());

                        // The text is cached even when this user does not match, so other users
                        // checked against the same URL skip the download.
                        licensesList.Add(URL, license);

                        if (correct)
                        {
                            if (itisRussell)
                            {
                                char[] sep = new char[] { '\t' };
                                string[] lines = license.Split(new char[] { '\r' });
                                CheckRussellHistory(userPassword, sep, lines);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    if(webResponse != null) webResponse.Close();
                    ExceptionReport(false, false, e, "Download File: " + URL + ",  And Check License By User.");

                    // On any failure the unencoded file is tried once, with "Encoded.txt" replaced
                    // by ".txt" in the URL. The recursive call passes encoded false, so it cannot
                    // retry again.
                    if (encoded)
                    {
                        //try read unencoded file
                        correct = CheckLicenseByUser(URL.Replace("Encoded.txt", ".txt"), lansaroUser, lansaroPassword, itisRussell, false);
                        
                    }
                }

                DateTime dtEndLoad = DateTime.Now;

                TimeSpan dtpsLoad = dtEndLoad - dtLoad;

                // Logs elapsed seconds with two decimals, for example 1250 ms gives "1.25".
                TraceReport(false, false, false, (dtpsLoad.TotalMilliseconds / 1000.0).ToString("0.00"),
                    "Download File: " + URL + ",  And Check License By User: " + correct.ToString());
            }
            else
            {
                string userpassword = lansaroUser + "\t" + lansaroPassword;

                // A cached URL skips the download and decryption entirely.
                correct = licensesList[URL].ToLower().Contains(userpassword.ToLower());

                if (correct)
                {
                    if (itisRussell)
                    {
                        char[] sep = new char[] { '\t' };
                        string[] lines = licensesList[URL].Split(new char[] { '\r' });
                        CheckRussellHistory(userpassword, sep, lines);
                    }
                }

                DateTime dtEnd = DateTime.Now;

                TimeSpan tsp = dtEnd - dtBeginCheck;

                TraceReport(false, false, false, (tsp.TotalMilliseconds / 1000.0).ToString("0.00"),
                    " Check License By User In: " + URL.Substring(URL.LastIndexOf('/') + 1) + ", Result Is: " + correct.ToString());
            }

            return correct;
        }

        /// <summary>
        /// Sets the history value from each line that contains the user's "name&lt;TAB&gt;password"
        /// key. Lines come from splitting on '\r' and may begin with '\n'. For example,
        /// "\nuser1\tpw1\t5" gives the three fields "\nuser1", "pw1" and "5", so the value becomes
        /// "5"; a non-numeric third field gives "-1". If several lines match, the last one wins.
        /// </summary>
        private static void CheckRussellHistory(string user, char[] sep, string[] lines)
        {
            for (int i = 0; i < lines.Length; i++)
            {
                if (lines[i].ToLower().Contains(user.ToLower()))
                {
                    string[] lineData = lines[i].Split(sep, StringSplitOptions.RemoveEmptyEntries);

                    // Lines with any field count other than three leave the value unchanged.
                    if (lineData.Length == 3)
                    {
                        int historyInt = -1;
                        if (Int32.TryParse(lineData[2], out historyInt))
                        {
                            ConstantsHolder.russellHistoryInYears = historyInt.ToString();
                        }
                        else
                        {
                            ConstantsHolder.russellHistoryInYears = "-1";
                        }
                    }

                    TraceReport(false, false, false, "0", " Russell License For User: " + user.Split(sep)[0]);
                }
            }
        }
        //-------------------------------
        public static string GetDbBelrivexItemsLicensedByUser(string URL, string lansaroUser, string lansaroPassword)
        {
            string userMark = lansaroUser + "\t" + lansaroPassword;
            string userMarkAny = lansaroUser + "\t" + "***";

            WebRequest webrequest = null;
            WebResponse webResponse = null;
            string retVal = string.Empty;
            string license = null;

            try
            {
                WebLogReport(URL, null, "Load DbBelrivex Items License File");

                webrequest = WebRequest.Create(URL);
                webrequest.UseDefaultCredentials = true;
                webrequest.Proxy.Credentials = CredentialCache.DefaultCredentials;
                // This download uses a shorter 10-second timeout than the other requests in this
                // file.
                webrequest.Timeout = 10000;      //10 second timeout
                webResponse = webrequest.GetResponse();

                int bufferSize = 8192;

                StringBuilder result = new StringBuilder();
                byte[] byte_array = new byte[bufferSize + 100];
                Stream stream = webResponse.GetResponseStream();
                
                String tmpString = null;
                int count = 0;

                do
                {
                    count = stream.Read(byte_array, 0, bufferSize);

                    if (count != 0)
                    {
                        tmpString = Encoding.ASCII.GetString(byte_array, 0, count);
                        result.Append(tmpString);
                    }
                } while (count > 0);

                webResponse.Close();

                license = result.ToString();

                if(license == null || license.Length == 0)
                {
                    retVal = string.Empty;
                }
                else
                {
                    string[] lines = license.Split(new char[] {'<'});
                    for (int i = 0; i < lines.Length; i++)
                    {
                        if (lines[i].ToLower().Contains(userMark.ToLower()) || lines[i].ToLower().Contains(userMarkAny.ToLower()))
                        {
                            string[] lineData = lines[i].Split(new char[] {'>'});
                            int currentInt = 0;
                            // Pieces whose part before '>' is empty or not an integer are skipped
                            // even when the user matches.
                            if (lineData[0].Trim().Length > 0 && Int32.TryParse(lineData[0], out currentInt))
                            {
                                retVal += lineData[0] + ";";
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure returns an empty string, the same as a user with no licensed items.
                retVal = string.Empty;

                if (webResponse != null) webResponse.Close();
                ExceptionReport(false, false, e, "Load DbBelrivex Items License File:" + URL);
            }

            TraceReport(false, false, false, "0", " DbBelrivex Items By User: " + retVal + ".");

            return retVal;
        }
        //-----------------------------------
        public static void WebLogReport(string URL, WebResponse webResponse, string comment)
        {
            try
            {
                StreamWriter transactionLog = null;
                string fileName = string.Format("{0}\\Temp\\DorveraPortfolioMonitorLog.log", ConstantsHolder.userRootDir);
                using (transactionLog = new StreamWriter(fileName, true))
                {
                    if (URL != null)
                    {
                        transactionLog.Write("\r\n\r\nREQUEST (.NET):    " + comment + "\r\n");
                        transactionLog.Write(URL + "\r\n");
                    }

                    if (webResponse != null)
                    {
                        transactionLog.Write("\r\nRESPONSE (.NET):     " + comment + " \r\n");
                        transactionLog.Write("Headers: \r\n");

                        foreach ( string headerName in webResponse.Headers.AllKeys )
                        {
                            transactionLog.Write(headerName + ": " + webResponse.Headers[headerName] + "\r\n");
                        }

                        transactionLog.Write("ResponseUri: " + webResponse.ResponseUri.ToString() + "\r\n");
                    }

                    if (URL == null && webResponse == null && comment != null)
                    {
                        transactionLog.Write("Comment:    " + comment + "\r\n");
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Colours the main menu IndianRed in the test environment, so the environment can be seen
        /// at a glance; a null menu is ignored.
        /// </summary>
        public static void SetRightEnvironment(MenuStrip mainMenu)
        {
            if (mainMenu != null)
            {
                if (!Settings.Default.TEnvironment)
                {
                    mainMenu.BackColor = SystemColors.Control;
                }
                else
                {
                    mainMenu.BackColor = Color.IndianRed;
                }
            }
        }

        public static void WarningAboutSharedDirectory()
        {
            MessageBox.Show("Please contact your administrator for the shared root directory mapping location.\n" +
                "Once you have received this information, navigate to LANSARO Core by selecting Company Analysis. Than " +
                "select Tools menu -> Options -> General Tab -> and check the sharing option. You will need to close down Portfolio Monitor " +
                "in order to realize these settings",
                "Portfolio Monitor", MessageBoxButtons.OK);
        }

        /// <summary>
        /// Left-pads the message with spaces up to 50 characters so it appears roughly centred. For
        /// example, "Digest" gives "Digest not enabled." (19 characters) and 31 leading spaces.
        /// </summary>
        public static void ShowEntitlementMessage(string title)
        {
            string text = title + " not enabled.";
            int messageLenth = text.Length;
            StringBuilder empties = new StringBuilder(messageLenth);
            if (messageLenth < 50)
            {
                int count = 50 - messageLenth;
                for (int i = 0; i < count; i++)
                {
                    empties.Append(" ");
                }
            }

            string message = empties.ToString() + text + "\n\r" +
                "Please contact your Dorvera Regional Account Manager\n\r" +
                "                        for more information.";

            MessageBox.Show(message, "Dorvera Portfolio Monitor", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
//======================================================================================
        public static bool LoadListOfRightsAndSetRestrictions()
        {
            string ax = "LOGIN";

            string serverURL = Settings.Default.UrlForCheckUserRights;

            string UserName = ConstantsHolder.userName;
            string Password = ConstantsHolder.password;

            // The mode parameter is the value of ax, and the session parameter is always empty.
            string requestedDataFile = string.Format("/resdigest/lansaro_services.asp?user={0}&password={1}&pc={2}&mode={3}&session={4}",
                UserName, Password, Environment.MachineName, ax, "");

            string pathTodataFile = string.Format("{0}\\Temp\\List_Of_User_Rights_To_LANSARO51_And_Elements.rsp", ConstantsHolder.userRootDir);

            bool downloadError = false;
            WebRequest webrequest = null;
            WebResponse webResponse = null;

            try
            {
                webrequest = WebRequest.Create(serverURL + "/" + requestedDataFile);
                webrequest.UseDefaultCredentials = true;
                webrequest.Proxy.Credentials = CredentialCache.DefaultCredentials;
                // No timeout is set here, so the request keeps the framework default.
                webResponse = webrequest.GetResponse();

                using (FileStream outStream = new FileStream(pathTodataFile, FileMode.Create))
                {
                    Stream responseStream = webResponse.GetResponseStream();
                    const int dkBufferSize = 40960;            //setting to 40K
                    int count = 0;
                    byte[] byte_array = new byte[dkBufferSize + 100];

                    do
                    {
                        count = responseStream.Read(byte_array, 0, dkBufferSize);
                        // Write is called with the count from each Read; the last pass writes 0
                        // bytes just before the loop ends.
                        outStream.Write(byte_array, 0, count);

                    } while (count != 0);

                    downloadError = true;
                }
                webResponse.Close();

                XmlNode optionNode = null;

                // Create the object used to load an XML file.

                if (File.Exists(pathTodataFile))
                {
                    // Restrictions are rebuilt from zero on each successful download, so a service
                    // enabled again on the server loses its restriction bit.
                    ConstantsHolder.usersRestriction = 0;
                    try
                    {
                        XmlDocument thisConfigDoc = new XmlDocument();
                        thisConfigDoc.Load(pathTodataFile);

                        optionNode = thisConfigDoc.SelectSingleNode("LANSAROServices/StyleAnalysis");
                        // The style-analysis flag is only ever set to true here; a missing node or
                        // any other value leaves its earlier value.
                        if (optionNode != null && optionNode.InnerText == "1")
                        {
                            ConstantsHolder.usersRestrictionStyleAnalysis = true;
                        }

                        optionNode = thisConfigDoc.SelectSingleNode("LANSAROServices/Digest");
                        // A Digest value of "0" sets two bits, one for the service and one for its
                        // visibility. A missing node leaves the service unrestricted.
                        if (optionNode != null && optionNode.InnerText == "0")
                        {
                            ConstantsHolder.usersRestriction |= (int)UsersRestrictions.noDigestService;
                            ConstantsHolder.usersRestriction |= (int)UsersRestrictions.noDigestVisibility;
                        }
                       
                        optionNode = thisConfigDoc.SelectSingleNode("LANSAROServices/DorveraIndependentResearch");
                        if (optionNode != null && optionNode.InnerText == "0")
                        {
                            ConstantsHolder.usersRestriction |= (int)UsersRestrictions.noIndependentResearchService;
                        }

                        optionNode = thisConfigDoc.SelectSingleNode("LANSAROServices/Consensus");
                        if (optionNode != null && optionNode.InnerText == "0")
                        {
                            ConstantsHolder.usersRestriction |= (int)UsersRestrictions.noConsensusService;
                        }

                        optionNode = thisConfigDoc.SelectSingleNode("LANSAROServices/SegmentRevenue");
                        if (optionNode != null && optionNode.InnerText == "0")
                        {
                            ConstantsHolder.usersRestriction |= (int)UsersRestrictions.noSegmentRevenueService;
                        }

                        optionNode = thisConfigDoc.SelectSingleNode("LANSAROServices/ResearchDelivery");
                        if (optionNode != null && optionNode.InnerText == "0")
                        {
                            ConstantsHolder.usersRestriction |= (int)UsersRestrictions.noResearchDelivery;
                        }
                    }
                    catch (Exception e)
                    {
                        ExceptionReport(false, false, e, "");
                    }
                }
            }
            catch (Exception e)
            {
                if (webResponse != null) webResponse.Close();
                // The password is masked before the failed URL is logged.
                string loggedDataFile = (Password != null && Password.Length > 0) ? requestedDataFile.Replace(Password, "***") : requestedDataFile;
                ExceptionReport(false, false, e, "Try download file: " + serverURL + "/" + loggedDataFile);
            }


            return downloadError;
        }
       //==============================================================
        public static PMReports.Constants.SETTING_RIGHTS GetSettingsRights()
        {
            // The current password decides between administrator and read-only settings rights.
            if (mainPortLib.adminDBManagement.ItIsAdmin(ConstantsHolder.password))
            {
                return PMReports.Constants.SETTING_ADMINISTRATOR;
            }
            else
            {
                return PMReports.Constants.SETTING_RIGHTS.SETTING_READ_ONLY_RIGHTS;
            }
        }
        //-------------------------
        public static void MakeDataBaseBackup(string path, string databaseName)
        {
            TraceReport(false, false, false, "", "Make Data Base Backup : " + databaseName + ", to " + path + "BackUp");
            try
            {
                if (!Directory.Exists(path + "BackUp") && Directory.Exists(path))
                {
                    Directory.CreateDirectory(path + "BackUp");
                }

                if(File.Exists(path + databaseName))
                    File.Copy(path + databaseName, path + "BackUp\\" + databaseName, true);

    
            }
            catch (Exception e)
            {
                ExceptionReport(false, false, e, "Try Make Data Base Backup : " + databaseName + ", to " + path + "BackUp");
            }
        }
        //-------------------------
        public static bool TryRestoreDataBaseFromBackup(string path, string databaseName)
        {
            bool retVal = false;

            TraceReport(false, false, false, "", "Restore DataBase From Backup : " + databaseName + ", to " + path);
            try
            {
                if (Directory.Exists(path + "BackUp"))
                {
                    if (File.Exists(path + "BackUp\\" + databaseName))
                    {
                        File.Copy(path + "BackUp\\" + databaseName, path + databaseName, true);

                        retVal = true;
                    }
                }
            }
            catch (Exception e)
            {
                retVal = false;
                ExceptionReport(false, false, e, "Try Restore DataBase From Backup : " + databaseName + ", to " + path);
            }

            return retVal;
        }
        //==================================
        public static SortedList<string, string> ConvertListOfSnapshotDateToListOfEndOfMonth(string[] snapshots)
        {
            SortedList<string, string> snapshotsByEndOfMonth = new SortedList<string, string>();
            SortedList<string, string> endOfMonth = GetListOfModelEndOfMonth();
            DateTime today = DateTime.Today;

            foreach (KeyValuePair<string, string> monthEndKey in endOfMonth)
            {
                string maxEndOfMonth = monthEndKey.Value;
          
                // Each snapshot string goes through Convert.ToDateTime, so every entry must be
                // parseable as a date.
                var filtered =  from element in snapshots
                                where (DateTime.Compare(Settings.Default.StartHistoricDate, Convert.ToDateTime(element)) <= 0 &&
                                DateTime.Compare(Convert.ToDateTime(maxEndOfMonth), Convert.ToDateTime(element)) >= 0)
                                select element;

                // Sorted descending as strings; for yyyy-MM-dd text this equals date order, so
                // element 0 is the latest qualifying snapshot.
                var snapshotDateList = from element in filtered
                                     orderby element descending
                                     select element;

                string[] snapshotDateArray = snapshotDateList.ToArray();

                if (snapshotDateArray.Length != 0)
                {
                    if (!snapshotsByEndOfMonth.ContainsKey(monthEndKey.Key))
                    {
                        snapshotsByEndOfMonth.Add(monthEndKey.Key, snapshotDateArray[0]);
                    }
                    else
                    {
                        snapshotsByEndOfMonth[monthEndKey.Key] = snapshotDateArray[0];
                    }
                }
            }

            return snapshotsByEndOfMonth;
        }
        //============================
        /// <summary>
        /// Get all elements in selected Portfolios tree pane.
        /// </summary>
        /// <returns>A list of the accounts ids.</returns>
        public static StringCollection GetFullTimeHistoryOfSelectedAccounts()
        {
            // For the BENCHMARKS group the list holds only "Manual". Otherwise it holds the
            // distinct snapshot dates of every selected portfolio, newest first within each
            // portfolio, with dates already added by an earlier portfolio skipped.
            StringCollection listOfSnapshots = new StringCollection();

            if (string.Compare(mainPortLib.navigationControl.selectedGrName, "BENCHMARKS", true) == 0)
            {
                listOfSnapshots.Add("Manual");
            }
            else
            {
                bool model = false;

                string selectedName;
                string selectedCode;
                StringCollection allSelectedElementsCodes = mainPortLib.activePortfolioHierarchyPad.CollectSelectedPortfolios(
                    true, out selectedCode, out selectedName);
                model = mainPortLib.activePortfolioHierarchyPad.dataType == "S";

                string dataTypeModify = mainPortLib.activePortfolioHierarchyPad.dataType;
            
                for (int i = 0; i < allSelectedElementsCodes.Count; i++)
                {
                    char[] sepForCode = new char[] { ';' };
                    // Each collected entry is a portfolio code followed by ';'-separated extras;
                    // only the code before the first ';' is used.
                    string[] codePlusSnapshots = allSelectedElementsCodes[i].Split(sepForCode);

                    // Single quotes in the code are doubled so the value stays inside the SQL
                    // string literal.
                    string command = "Select Distinct DateOfSnapShot from PortfoliosInformation WHERE  "
                        + " PortfolioCode='" + codePlusSnapshots[0].Replace("'", "''") + "' ";

                    DataTable dt = mainPortLib.dataManager.GetElements(dataTypeModify, command, null);

                    // A result with no columns is taken as "no data" and skipped.
                    if (dt.Columns.Count > 0)
                    {
                        DataRow[] foundRows = dt.Select("", "DateOfSnapShot desc");

                        if (foundRows.Length != 0)
                        {
                            for (int k = 0; k < foundRows.Length; k++)
                            {
                                string saveData = (string)foundRows[k]["DateOfSnapShot"];
                                if (!listOfSnapshots.Contains(saveData))
                                {
                                    listOfSnapshots.Add(saveData);
                                }
                            }
                        }
                    }

                }
            }
             
            return listOfSnapshots;
        }
        //=====================================
        public static SortedList<string, string> GetListOfModelEndOfMonth()
        {
            SortedList<string, string> resultList = new SortedList<string, string>();

            DateTime today = DateTime.Today;

            if (DateTime.Compare(Settings.Default.StartHistoricDate, today) > 0)
            {
                return resultList;
            }

            // The first iDate is day 1 of the start month, for example day 17 minus 16 days;
            // stepping by whole months from day 1 never shifts the day.
            for (DateTime iDate = Settings.Default.StartHistoricDate.AddDays(
                Settings.Default.StartHistoricDate.Day > 1 ? (-(Settings.Default.StartHistoricDate.Day - 1)) : 0);
                DateTime.Compare(iDate, today) <= 0; iDate = iDate.AddMonths(1))
            {
                // Stops before the current month, because its end has not yet arrived.
                if(today.Year == iDate.Year && today.Month == iDate.Month)
                {
                    break;
                }

                // DaysInMonth supplies 28, 29, 30 or 31, so leap-year February ends on the 29th.
                DateTime lastHistDay = new DateTime(iDate.Year, iDate.Month, DateTime.DaysInMonth(iDate.Year, iDate.Month));
                string month = lastHistDay.ToString("MMM yyyy");
                string date = lastHistDay.ToString("yyyy-MM-dd");

                if (!resultList.ContainsKey(month))
                {
                    resultList.Add(month, date);
                }
            }

            return resultList;
        }
        //======================================
        public static string[] GetCommaDelimiterFields(string data)
        {
            string[] retVal = null;

            MemoryStream stream = new MemoryStream();
            // The writer and reader both use the default UTF-8 encoding, so the text comes back
            // unchanged.
            StreamWriter writer = new StreamWriter(stream);

            writer.Write(data);
            writer.Flush();
            writer.BaseStream.Seek(0, SeekOrigin.Begin);

            System.IO.TextReader tr = new StreamReader(writer.BaseStream);
            using (Microsoft.VisualBasic.FileIO.TextFieldParser parser = 
                       new Microsoft.VisualBasic.FileIO.TextFieldParser(tr))
            {
                parser.TrimWhiteSpace = true;
                parser.Delimiters = new string[] { "," };
                parser.HasFieldsEnclosedInQuotes = true;

                while (!parser.EndOfData)
                {
                    retVal = parser.ReadFields();
                }
            }
            return retVal;
        }
        //=============================
        public static void CorrectNavigation(DataSet navigationDoc)
        {
            try
            {
                DataTable dt = navigationDoc.Tables["element"];

                if (!Settings.Default.Attribution)
                {
                    DeActivateAndHideElement(dt, "Attribution");
                }
            }
            catch (Exception)
            {
            }
        }
        //----------
        private static void DeActivateAndHideElement(DataTable elements, string internalParameter)
        {
            DataRow[] foundRows = null;
            string filter = string.Format("internalParameter='{0}' ", internalParameter);

            foundRows = elements.Select(filter);

            if (foundRows.Length != 0)
            {
                // Only the first matching row is deactivated; "0" is stored as text.
                foundRows[0]["active"] = "0";
            }
        }
        //========================================
        public static void SendStatisticInformationToWebServer()
        {
            string URLOfWebRequest = string.Empty;
            string contentOfFile = string.Empty;

            string statFileName = string.Format("{0}\\BELRIVEXStatMetrics.mtr", ConstantsHolder.userCommandDir);

            if (!File.Exists(statFileName))
            {
                contentOfFile = StatisticsManager.GetFakeActionStatistics(ConstantsHolder.userName, ConstantsHolder.password);
            }
            else
            {
                using (StreamReader readFile = new StreamReader(statFileName))
                {
                    contentOfFile = readFile.ReadToEnd();
                }

                try
                {
                    File.Delete(statFileName);
                }
                catch (Exception)
                {
                }
            }

            string dataFileBELRIVEX = string.Format("{0}\\Temp\\ZpmloginResponse_{1}.rsp", ConstantsHolder.userRootDir, ConstantsHolder.userName);
            string fileLogin = string.Format("{0}:{1}", ConstantsHolder.userName, ConstantsHolder.password);

            try
            {
                // Reload rereads the URL settings, and the shared URLDATA and URLLOGIN fields are
                // then reset for the current environment as a side effect of this call.
                SettingsURLs.Default.Reload();

                URLOfWebRequest = contentOfFile;

                if (!Settings.Default.TEnvironment)
                {
                    URLDATA = SettingsURLs.Default.URL_Data;
                    URLLOGIN = SettingsURLs.Default.URL_Login;
                }
                else
                {
                    URLDATA = SettingsURLs.Default.URL_DataTE;
                    URLLOGIN = SettingsURLs.Default.URL_LoginTE;
                }

                string studyURL = string.Format("{0}/lansaro/LansaroIsEx.dll", URLLOGIN);
                // User name, password and statistics are each encoded with URLEncodeStat, so
                // spaces become '+' as form encoding expects.
                string studyRequest = string.Format("MfcISAPICommand=lansaro&User={0}:{1}&Client=lansaro5_sys&Data=login%5Fzrs51&P1={2}&P2=", URLEncodeStat(ConstantsHolder.userName),
                                                               URLEncodeStat(ConstantsHolder.password), URLEncodeStat(URLOfWebRequest));

                HttpWebRequest webrequest = null;

                HttpWebResponse webResponse = null;

                try
                {
                    webrequest = (HttpWebRequest)WebRequest.Create(studyURL);

                    webrequest.UseDefaultCredentials = true;
                    webrequest.Proxy.Credentials = CredentialCache.DefaultCredentials;
                    webrequest.Timeout = 30000;      //30 second timeout
                    webrequest.Method = "POST";
                    webrequest.ContentType = "application/x-www-form-urlencoded";

                    // Disposing the StreamWriter closes the request stream, which must happen
                    // before GetResponse sends the request.
                    Stream stream = webrequest.GetRequestStream();

                    using (StreamWriter usernameWriter = new StreamWriter(stream))
                    {           
                        usernameWriter.Write(studyRequest);
                    }


                    webResponse = (HttpWebResponse)webrequest.GetResponse();

                    // The response is closed without being read; only the sending matters here.
                    webResponse.Close();
                }
                catch (Exception)
                {
                    if (webResponse != null)
                    {
                        webResponse.Close();
                    }
                }
            }
            catch (Exception e)
            {
                ExceptionReport(false, false, e, "Try send statistic's information to server.");
            }
        }

        /// <summary>
        /// Form-style variant of URLEncode: a space becomes '+' instead of "%20", and every other
        /// character is treated the same way.
        /// </summary>
        public static string URLEncodeStat(string source)
        {
            StringBuilder retVal = new StringBuilder();

            char[] sourceArray = source.ToCharArray();

            for (int i = 0; i < sourceArray.Length; i++)
            {
                if (sourceArray[i] == ' ')
                {
                    retVal.Append('+');
                }
                else if (Char.IsLetterOrDigit(sourceArray[i]))
                {
                    retVal.Append(sourceArray[i]);
                }
                else
                {
                    if (sourceArray[i] <= 16)
                    {
                        retVal.AppendFormat("%0{0}", ((int)sourceArray[i]).ToString("X"));
                    }
                    else
                    {
                        retVal.AppendFormat("%{0}", ((int)sourceArray[i]).ToString("X"));
                    }
                }
            }

            return retVal.ToString();
        }
        //============================================
        public static DataRow[] GroupDisplayRowsByAccount(DataRow[] displayRows)
        {
            DateTime start = DateTime.Now;
            DataRow[] ret = displayRows.Distinct(new ComparePortfolioCode()).ToArray();
            
            TimeSpan ts = DateTime.Now - start;

            displayRows = ret;

            return displayRows;
        }

        /// <summary>
        /// Same deduplication keyed by group name through CompareGroupName.
        /// </summary>
        public static DataRow[] GroupDisplayRowsByGroup(DataRow[] displayRows)
        {
            DateTime start = DateTime.Now;
            DataRow[] ret = displayRows.Distinct(new CompareGroupName()).ToArray();
            TimeSpan ts = DateTime.Now - start;
            displayRows = ret;
            return displayRows;
        }

        /// <summary>
        /// Same deduplication keyed by subgroup name through CompareSubGroupName.
        /// </summary>
        public static DataRow[] GroupDisplayRowsBySubGroup(DataRow[] displayRows)
        {
            DateTime start = DateTime.Now;
            DataRow[] ret = displayRows.Distinct(new CompareSubGroupName()).ToArray();
            TimeSpan ts = DateTime.Now - start;
            displayRows = ret;
            return displayRows;
        }

        /// <summary>
        /// Deletes configuration folders near a settings file. Two trailing path segments are cut,
        /// so a file at R\X\V\file leaves R. Then every directory under R has the files of its own
        /// subdirectories deleted one by one and is itself deleted recursively. path needs at least
        /// two separators.
        /// </summary>
        public static void ClearConfigsFiles(string path)
        {
            if (path != null)
            {
                path = path.Substring(0, path.LastIndexOfAny(new char[] { '\\', '/' }));
                path = path.Substring(0, path.LastIndexOfAny(new char[] { '\\', '/' }));

                if (Directory.Exists(path))
                {
                    string[] vendorDirectories = Directory.GetDirectories(path);

                    for (int i = 0; i < vendorDirectories.Length; i++)
                    {
                        string[] versionDirectories = Directory.GetDirectories(vendorDirectories[i]);

                        foreach (string dirVersion in versionDirectories)
                        {
                            string[] files = Directory.GetFiles(dirVersion);
                            foreach (string file in files)
                            {
                                DeleteFile(file, "Delete Local Config Settings");
                            }
                        }

                        // Each directory is deleted on its own attempt, so one failure is logged
                        // and the loop moves on to the next.
                        try
                        {
                            Directory.Delete(vendorDirectories[i], true);
                        }
                        catch (Exception e)
                        {
                            ExceptionReport(false, false, e, "Delete Local Config Settings.");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deletes a file if it exists; errors are logged under the given comment instead of
        /// thrown.
        /// </summary>
        private static void DeleteFile(string filePath, string comment)
        {
            try
            {
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
            }
            catch (Exception e)
            {
                ExceptionReport(false, false, e, comment);
            }
        }

        /// <summary>
        /// Method gets list of codes opened tree's node
        /// </summary>
        /// <returns>List of codes</returns>
        public static StringCollection GetListOfConcolidated()
        {
            StringCollection consolidated = null;

            // Passes 1 for the none mode and -1 for the simple mode to
            // CollectConsolidatedPortfoliosList; any other mode returns null.
            switch (mainPortLib.activePortfolioHierarchyPad.concolidationMode)
            {
                case PortfoliosLibrary.ConcolidationMode.none:
                    {
                        consolidated = mainPortLib.activePortfolioHierarchyPad.CollectConsolidatedPortfoliosList(1, true);
                    } break;
                case PortfoliosLibrary.ConcolidationMode.simple:
                    {
                        consolidated = mainPortLib.activePortfolioHierarchyPad.CollectConsolidatedPortfoliosList(-1, true);
                    } break;
            }

            return consolidated;
        }

        /// <summary>
        /// Gets name of Default Printer
        /// </summary>
        /// <returns>Default Printer Name</returns>
        public static string GetDefaultPrinter()
        {
            // Each installed printer name is assigned in turn until IsDefaultPrinter is true; with
            // no default printer the result is an empty string.
            PrinterSettings printerSettings = new System.Drawing.Printing.PrinterSettings();
            foreach (String printerName in PrinterSettings.InstalledPrinters)
            {
                printerSettings.PrinterName = printerName;
                if (printerSettings.IsDefaultPrinter)
                {
                    return printerName;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Trys to detect if portfolios database is locked
        /// </summary>
        /// <param name="path">Path to Database</param>
        /// <returns>True if Database is locked</returns>
        public static bool DatabaseIsLocked(string path)
        {
            // Accepts either a folder or the lock file path itself. A folder gets
            // "DatabaseInUse.txt" appended, with a backslash added only when the path does not
            // already end with one.
            string lockDatabaseName = path;
            if (lockDatabaseName.ToLower().IndexOf("databaseinuse.txt") == -1)
            {
                if (lockDatabaseName.LastIndexOf("\\") == lockDatabaseName.Length - 1)
                {
                    lockDatabaseName += "DatabaseInUse.txt";
                }
                else
                {
                    lockDatabaseName += "\\DatabaseInUse.txt";
                }
            }

            // The lock is nothing more than the file existing; its contents are never read. The
            // result is also stored in ConstantsHolder.databaseIsLocked.
            if (File.Exists(lockDatabaseName))
            {
                TraceReport(false, false, false, "0", "Portfolios Database Is Locked: " + Path.GetDirectoryName(lockDatabaseName) + "\\PortfoliosDataBase.s3db");
                ConstantsHolder.databaseIsLocked = true;
                return true;
            }

            ConstantsHolder.databaseIsLocked = false;

            return false;
        }

        /// <summary>
        /// Locks Database
        /// </summary>
        /// <param name="path">Path to Databse</param>
        public static void LockDatabase(string path)
        {
            string lockDatabaseName = path;
            if (lockDatabaseName.ToLower().IndexOf("databaseinuse.txt") == -1)
            {
                if (lockDatabaseName.LastIndexOf("\\") == lockDatabaseName.Length - 1)
                {
                    lockDatabaseName += "DatabaseInUse.txt";
                }
                else
                {
                    lockDatabaseName += "\\DatabaseInUse.txt";
                }
            }

            // An existing lock file is left as is, so the first locker's time and user stay in it.
            if (!File.Exists(lockDatabaseName))
            {
                File.WriteAllText(lockDatabaseName, string.Format("Lock Start Time: {0}. User: {1}. ", DateTime.Now.ToString("MMMM dd, yyyy h:mm:ss tt"),
                    ConstantsHolder.userName));
            }
        }


        /// <summary>
        /// UnLocks database
        /// </summary>
        /// <param name="path">Path to database</param>
        public static void UnLockDatabase(string path)
        {
            string lockDatabaseName = path;

            if (lockDatabaseName.ToLower().IndexOf("databaseinuse.txt") == -1)
            {
                if (lockDatabaseName.LastIndexOf("\\") == lockDatabaseName.Length - 1)
                {
                    lockDatabaseName += "DatabaseInUse.txt";
                }
                else
                {
                    lockDatabaseName += "\\DatabaseInUse.txt";
                }
            }

            // Removing the file releases the lock; a failed delete is ignored, so the lock may
            // stay in place.
            if (File.Exists(lockDatabaseName))
            {
                try
                {
                    File.Delete(lockDatabaseName);
                }
                catch
                {
                }
            }
        }

    }
}
