/*
 * Static helpers that turn codes into display names, read text from web services and size grid
 * cells. The lookup tables (sector, industry, peer, ETF and description maps) are shared static
 * dictionaries, each filled on first use by its Fill method from a command-directory file; each
 * Get method calls its Fill first. The web helpers send a GET with default credentials and a
 * 30-second timeout, read the whole body and report any exception through ExceptionReport instead
 * of throwing. The surprise-activity methods walk day by day over weekdays until a date's file has
 * content. Other shared state is countOfExcNT3, nameOfDownloadXlsFile and the SatelitePrograms
 * process map.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading; 
using System.Net;
using System.IO;
using System.Data;
using System.Xml.Serialization;
using System.Windows.Forms;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.Constants;
using System.Diagnostics;
using System.Collections.Specialized;
namespace DorteRo.commonManagement
{
    public partial class CommonFunctions
    {
        /// <summary>
        /// Finds the G sector name for the holder's current ticker, or an empty string when no
        /// sector code can be found. An independent holder looks its own ticker up in the main
        /// form's full table; any other holder takes the sector from the context control the
        /// execute manager returns.
        /// </summary>
        public static string GetGSectorName(BaseHolderControl holder)
        {
            string res = null;

            string gSector = null;
            if (holder.whoI == BaseHolderControl.whoIam.independetHolder)
            {
                // GetGSectorByTicker returns null when the ticker has no sector, which yields an
                // empty string rather than the "G Sector (code)" fallback.
                gSector = CommonFunctions.GetGSectorByTicker(holder.context.ticker, holder.mainForm.dataTableFull);
                if (gSector != null)
                    res = GetGSectorName(gSector);
                else res = string.Empty;
            }
            else
            {
                // With no active context control there is no sector to name, so the result is an
                // empty string.
                BaseContextControl context = holder.mainForm.executeManager.GetContextControl();
                if (context != null)
                {
                    gSector = context.GSector;
                    res = GetGSectorName(gSector);
                }
                else
                    res = string.Empty;
            }
            return res;
        }
        /// <summary>
        /// Returns the expanded industry name for a code through CorrectUpperLow, or a fallback
        /// naming the code, e.g. an unknown code "45" gives "Sub Industry (45)".
        /// </summary>
        public static  string GetXIndustryName(string code)
        {
            string res = null;
            // Loads the table on first use; it throws if the command file cannot be opened.
            FillXIndustry();
            if( XIndustry.ContainsKey(code) )
                res = CorrectUpperLow((string)XIndustry[code]);
            else
                res = "Sub Industry (" + code + ")";

            return res;
        }
        /// <summary>
        /// Fills XIndustry once from the tab-separated section of ZRSAPP.HPT that follows the
        /// expanded-industry header line. Each data line is "code&lt;TAB&gt;name"; lines with fewer
        /// than two fields are skipped. Reading ends at the first later line holding '&gt;', which
        /// is taken to be the next section's header.
        /// </summary>
        public static void FillXIndustry()
        {
            // Loads only while the map is empty; if the section is missing or holds no valid lines
            // the map stays empty and the file is read again on the next call.
            if(XIndustry.Count == 0)
            {
                string line = null;
                string fileName = ConstantsHolder.commandDir + "\\" + "ZRSAPP.HPT";
                using (StreamReader stReader = new StreamReader(fileName))
                {
                    while ((line = stReader.ReadLine()) != null)
                    {
                        // The header is matched anywhere in the line and case-insensitively.
                        if (line.IndexOf(">Dorvera Expanded Industry Groups<", StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            while ((line = stReader.ReadLine()) != null)
                            {
                                // Returning here leaves the using block, closing the reader, and
                                // ends the whole load rather than just the inner loop.
                                if ((line.IndexOf('>') != -1))
                                    return;
                                string[] items = line.Split('\t');
                                if (items.Length >= 2)
                                {
                                    // A line whose first field is already a key is skipped, so the
                                    // first definition in the section is the one kept.
                                    if (!XIndustry.ContainsKey(items[0]))
                                    {
                                        XIndustry.Add(items[0].Trim(), items[1].Trim());
                                        continue;
                                    }
                                }
                            }
                        }

                    }
                }
            }
            
        }

        /// <summary>
        /// Same as GetXIndustryName over the medium industry map, with "Industry (code)" as the
        /// fallback for an unknown code.
        /// </summary>
        public static string GetMIndustryName(string code)
        {
            FillMIndustry();
            string res = null;
            if (MIndustry.ContainsKey(code))
                res = CorrectUpperLow((string)MIndustry[code]);
            else
                res = "Industry (" + code + ")";

            return res;
        }
        /// <summary>
        /// Same parsing as FillXIndustry, reading the section under the medium-industry header into
        /// MIndustry.
        /// </summary>
        public static void FillMIndustry()
        {
            if(MIndustry.Count == 0)
            {
                string line = null;
                string fileName = ConstantsHolder.commandDir + "\\" + "ZRSAPP.HPT";
                using (StreamReader stReader = new StreamReader(fileName))
                {
                    while ((line = stReader.ReadLine()) != null)
                    {
                        if (line.IndexOf(">Dorvera Medium Industry Groups<", StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            while ((line = stReader.ReadLine()) != null)
                            {
                                if ((line.IndexOf('>') != -1))
                                    return;
                                string[] items = line.Split('\t');
                                if (items.Length >= 2)
                                {
                                    if (!MIndustry.ContainsKey(items[0]))
                                    {
                                        MIndustry.Add(items[0].Trim(), items[1].Trim());
                                        continue;
                                    }
                                }
                            }

                        }

                    }
                }
            }
          
        }

        /// <summary>
        /// Returns the stored "DESCRIPTION&lt;TAB&gt;text" pair for the code, or null when the code
        /// is unknown; unlike the name lookups there is no fallback text and no case correction.
        /// </summary>
        public static string GetStockOvlDescription(string code)
        {
            FillStockOvlDescription();
            string res = null;
            if (stockOvlDescription.ContainsKey(code))
                res = (string)stockOvlDescription[code];
            return res;
        }
        /// <summary>
        /// Fills stockOvlDescription once from StockOvl_Description.cfg, which has no section
        /// headers: every line with at least three tab-separated fields is used.
        /// </summary>
        public static void FillStockOvlDescription()
        {
            if (stockOvlDescription.Count == 0)
            {
                string line = null;
                string fileName = string.Format("{0}\\StockOvl_Description.cfg", ConstantsHolder.commandDir);
                using (StreamReader stReader = new StreamReader(fileName))
                {
                    while ((line = stReader.ReadLine()) != null)
                    {

                        string[] items = line.Split('\t');
                        if (items.Length >= 3)
                        {
                            if (!stockOvlDescription.ContainsKey(items[0]))
                            {
                                // The value joins field two, upper-cased, and field three with a
                                // tab, e.g. "A<TAB>buy<TAB>Strong" stores key "A" with value
                                // "BUY<TAB>Strong".
                                stockOvlDescription.Add(items[0].Trim(), items[1].Trim().ToUpper() + "\t" + items[2].Trim());
                                continue;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Sector name for a code from the expanded sector section, e.g. an unknown code "10" gives
        /// "Sector (10)".
        /// </summary>
        public static string GetXSectorName(string code)
        {
            FillXSector();
            string res = null;
            if (XSector.ContainsKey(code))
                res = CorrectUpperLow((string)XSector[code]);
            else
                res = "Sector (" + code + ")";

            return res;
        }
        /// <summary>
        /// Same parsing as FillXIndustry, reading the section under the expanded-sector header into
        /// XSector.
        /// </summary>
        public static void FillXSector()
        {
            if(XSector.Count == 0)
            {
                string line = null;
                string fileName = ConstantsHolder.commandDir + "\\" + "ZRSAPP.HPT";
                using (StreamReader stReader = new StreamReader(fileName))
                {
                    while ((line = stReader.ReadLine()) != null)
                    {
                        if (line.IndexOf(">Dorvera Expanded Sector Groups<", StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            while ((line = stReader.ReadLine()) != null)
                            {
                                if ((line.IndexOf('>') != -1))
                                    return;
                                string[] items = line.Split('\t');
                                if (items.Length >= 2)
                                {
                                    if (!XSector.ContainsKey(items[0]))
                                    {
                                        XSector.Add(items[0].Trim(), items[1].Trim());
                                        continue;
                                    }
                                }
                            }
                        }

                    }
                }
            }
            
        }
        
        /// <summary>
        /// Code-based overload used by GetGSectorName(holder); an unknown code gives "G Sector
        /// (code)".
        /// </summary>
        public static string GetGSectorName(string code)
        {
            FillGSector();
            string res = null;
            if (GSector.ContainsKey(code))
                res = CorrectUpperLow((string)GSector[code]);
            else
                res = "G Sector (" + code + ")";

            return res;
        }
        /// <summary>
        /// Same parsing as FillXIndustry, reading the sector section whose header is matched below
        /// into GSector.
        /// </summary>
        public static void FillGSector()
        {
            if(GSector.Count == 0)
            {
                string line = null;
                string fileName = ConstantsHolder.commandDir + "\\" + "ZRSAPP.HPT";
                using (StreamReader stReader = new StreamReader(fileName))
                {
                    while ((line = stReader.ReadLine()) != null)
                    {
                        if (line.IndexOf(">S & P SECTORS<", StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            while ((line = stReader.ReadLine()) != null)
                            {
                                if ((line.IndexOf('>') != -1))
                                    return;
                                string[] items = line.Split('\t');
                                if (items.Length >= 2)
                                {
                                    if (!GSector.ContainsKey(items[0]))
                                    {
                                        GSector.Add(items[0].Trim(), items[1].Trim());
                                        continue;
                                    }
                                }
                            }
                        }

                    }
                }
            }
          
        }

        /// <summary>
        /// Peer description for a code; an unknown code is returned unchanged, and the value is not
        /// passed through CorrectUpperLow.
        /// </summary>
        public static string GetMFPeerDescription(string code)
        {
            FillPeerDescription();
            string res = null;
            if (PeerDescription.ContainsKey(code))
                res = (string)PeerDescription[code];
            else
                res = code;

            return res;
        }
        /// <summary>
        /// Same parsing as FillXIndustry, reading the peer-code section into PeerDescription.
        /// </summary>
        public static void FillPeerDescription()
        {
            if (PeerDescription.Count == 0)
            {
                string line = null;
                string fileName = ConstantsHolder.commandDir + "\\" + "ZRSAPP.HPT";
                using (StreamReader stReader = new StreamReader(fileName))
                {
                    while ((line = stReader.ReadLine()) != null)
                    {
                        if (line.IndexOf(">VL PEER CODES<", StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            while ((line = stReader.ReadLine()) != null)
                            {
                                if ((line.IndexOf('>') != -1))
                                    return;
                                string[] items = line.Split('\t');
                                if (items.Length >= 2)
                                {
                                    if (!PeerDescription.ContainsKey(items[0]))
                                    {
                                        PeerDescription.Add(items[0].Trim(), items[1].Trim());
                                        continue;
                                    }
                                }
                            }

                        }

                    }
                }
            }

        }
        /// <summary>
        /// Same parsing as FillXIndustry, reading the ETF asset type section into EtfAssetsType;
        /// there is no Get method for this map in this part of the class.
        /// </summary>
        public static void FillEtfAssetsType()
        {
            if (EtfAssetsType.Count == 0)
            {
                string line = null;
                string fileName = ConstantsHolder.commandDir + "\\" + "ZRSAPP.HPT";
                using (StreamReader stReader = new StreamReader(fileName))
                {
                    while ((line = stReader.ReadLine()) != null)
                    {
                        if (line.IndexOf(">ETF ASSET TYPES<", StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            while ((line = stReader.ReadLine()) != null)
                            {
                                if ((line.IndexOf('>') != -1))
                                    return;
                                string[] items = line.Split('\t');
                                if (items.Length >= 2)
                                {
                                    if (!EtfAssetsType.ContainsKey(items[0]))
                                    {
                                        EtfAssetsType.Add(items[0].Trim(), items[1].Trim());
                                        continue;
                                    }
                                }
                            }

                        }

                    }
                }
            }

        }
        /// <summary>
        /// Same parsing as FillXIndustry, reading the ETF investment strategy section into
        /// EtfInvestmentStrategies.
        /// </summary>
        public static void FillEtfInvestmentStrategies()
        {
            if (EtfInvestmentStrategies.Count == 0)
            {
                string line = null;
                string fileName = ConstantsHolder.commandDir + "\\" + "ZRSAPP.HPT";
                using (StreamReader stReader = new StreamReader(fileName))
                {
                    while ((line = stReader.ReadLine()) != null)
                    {
                        if (line.IndexOf(">ETF INVESTMENT STRATEGIES<", StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            while ((line = stReader.ReadLine()) != null)
                            {
                                if ((line.IndexOf('>') != -1))
                                    return;
                                string[] items = line.Split('\t');
                                if (items.Length >= 2)
                                {
                                    if (!EtfInvestmentStrategies.ContainsKey(items[0]))
                                    {
                                        EtfInvestmentStrategies.Add(items[0].Trim(), items[1].Trim());
                                        continue;
                                    }
                                }
                            }

                        }

                    }
                }
            }

        }
        /// <summary>
        /// Same parsing as FillXIndustry, reading the ETF region section into EtfRegion.
        /// </summary>
        public static void FillEtfRegion()
        {
            if (EtfRegion.Count == 0)
            {
                string line = null;
                string fileName = ConstantsHolder.commandDir + "\\" + "ZRSAPP.HPT";
                using (StreamReader stReader = new StreamReader(fileName))
                {
                    while ((line = stReader.ReadLine()) != null)
                    {
                        if (line.IndexOf(">ETF REGIONS<", StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            while ((line = stReader.ReadLine()) != null)
                            {
                                if ((line.IndexOf('>') != -1))
                                    return;
                                string[] items = line.Split('\t');
                                if (items.Length >= 2)
                                {
                                    if (!EtfRegion.ContainsKey(items[0]))
                                    {
                                        EtfRegion.Add(items[0].Trim(), items[1].Trim());
                                        continue;
                                    }
                                }
                            }

                        }

                    }
                }
            }

        }



        /// <summary>
        /// Finds the CompositesID of the first composite row whose name matches exactly, or an
        /// empty string when none does.
        /// </summary>
        public static string GetCompositeCode(string CompositeName)
        {
            string res = string.Empty;
            // Single quotes are doubled for the DataTable filter syntax, e.g. a name A'B becomes
            // the literal 'A''B'; null is treated as an empty name.
            string filter = string.Format("CompositesName='{0}'", (CompositeName ?? string.Empty).Replace("'", "''"));
            DataRow[] dRows = main.dataTableComposites.Select(filter);
            if (dRows.Length > 0)
                res = (string)dRows[0]["CompositesID"];
            else
                res = string.Empty;

            return res;
        }

        

        /// <summary>
        /// Reverse of GetCompositeCode: the name of the first row with the given ID, or an empty
        /// string.
        /// </summary>
        public static string GetCompositeNameByID(string CompositeID)
        {
            string res = string.Empty;
            string filter = string.Format("CompositesID='{0}'", (CompositeID ?? string.Empty).Replace("'", "''"));
            DataRow[] dRows = main.dataTableComposites.Select(filter);
            if (dRows.Length > 0)
                res = (string)dRows[0]["CompositesName"];
            else
                res = string.Empty;

            return res;
        }
        /// <summary>
        /// Downloads the report at URL as text; returns null if the request or the read fails.
        /// </summary>
        public static string GetEPSReconciliationReport(string URL)
        {
            WebRequest WR = null;
            WebResponse WRES = null;
            string res = null;
            try
            {
                WebLogReport(URL, null, "Get EPS Reconciliation Report");
                // The request uses the current Windows credentials both for the server and for the
                // proxy.
                WR = WebRequest.Create(URL);
                WR.UseDefaultCredentials = true;
                WR.Proxy.Credentials = CredentialCache.DefaultCredentials;
                WR.Timeout = 30000;
                WRES = WR.GetResponse();
                // The body is read in chunks of at most 8192 bytes until Read returns zero, i.e.
                // the end of the stream.
                int bufSize = 8192;
                System.Text.StringBuilder builder = new System.Text.StringBuilder();
                byte[] byBuffer = new byte[bufSize + 100];
                Stream instream = WRES.GetResponseStream();
                String sResponse = null;
                int bytesRead = 0;
                do
                {
                    bytesRead = instream.Read(byBuffer, 0, bufSize);
                    if (bytesRead != 0)
                    {
                        // Each chunk is decoded as ASCII on its own, so any byte above 127 becomes
                        // '?'.
                        sResponse = System.Text.Encoding.ASCII.GetString(byBuffer, 0, bytesRead);
                        builder.Append(sResponse);
                    }
                } while (bytesRead > 0);
                WRES.Close();
                res = builder.ToString();
            }
            catch (Exception exc)
            {
                // The response is closed here too because an exception can occur after GetResponse
                // succeeded.
                if (WRES != null)
                    WRES.Close();
                ExceptionReport(exc, "Get EPS Reconciliation Report");
            }
            return res;
        }
        /// <summary>
        /// Same download as GetEPSReconciliationReport for the teams list; null on failure.
        /// </summary>
        public static string GetTeamsList(string URL)
        {
            WebRequest WR = null;
            WebResponse WRES = null;
            string res = null;
            try
            {
                WebLogReport(URL, null, "Get Teams List");
                WR = WebRequest.Create(URL);
                WR.UseDefaultCredentials = true;
                WR.Proxy.Credentials = CredentialCache.DefaultCredentials;
                WR.Timeout = 30000;
                WRES = WR.GetResponse();
                int bufSize = 8192;
                System.Text.StringBuilder builder = new System.Text.StringBuilder();
                byte[] byBuffer = new byte[bufSize + 100];
                Stream instream = WRES.GetResponseStream();
                String sResponse = null;
                int bytesRead = 0;
                do
                {
                    bytesRead = instream.Read(byBuffer, 0, bufSize);
                    if (bytesRead != 0)
                    {
                        sResponse = System.Text.Encoding.ASCII.GetString(byBuffer, 0, bytesRead);
                        builder.Append(sResponse);
                    }
                } while (bytesRead > 0);
                WRES.Close();
                res = builder.ToString();
            }
            catch (Exception exc)
            {
                if (WRES != null)
                    WRES.Close();
                ExceptionReport(exc, "Get Teams List");
            }
            return res;
        }
        /// <summary>
        /// Sets the shared nameOfDownloadXlsFile from the ClientProposal.txt list on the downloads
        /// server. Each line after the first is "user&lt;TAB&gt;password&lt;TAB&gt;file name"; the
        /// first matching line wins, a "DEFAULT" line is the fallback, and the name stays empty
        /// when nothing matches or the download fails.
        /// </summary>
        public static void GetDounloadXLSFileNameByUserNameAndPassword()
        {
            // Reset first so a failed download or a missing match leaves an empty name instead of
            // the previous one.
            nameOfDownloadXlsFile = string.Empty;
            WebRequest WR = null;
            WebResponse WRES = null;
            StringCollection scol = new StringCollection();
            try
            {
                // The download base comes from the SettingsURLs settings.
                string URL = SettingsURLs.Default.Downloads + "/downloads/ClientProposal.txt";
                WebLogReport(URL, null, "GetDounloadXLSFileNameByUserNameAndPassword");
                WR = WebRequest.Create(URL);
                WR.Timeout = 30000;
                WR.UseDefaultCredentials = true;
                WR.Proxy.Credentials = CredentialCache.DefaultCredentials;
                WRES = WR.GetResponse();
                WebLogReport(null, WRES, "Get Dounload XLS FileName By User Name And Password");
                int bufSize = 8192;
                System.Text.StringBuilder builder = new System.Text.StringBuilder();
                byte[] byBuffer = new byte[bufSize + 100];
                Stream instream = WRES.GetResponseStream();
                String sResponse = null;
                int bytesRead = 0;
                do
                {
                    bytesRead = instream.Read(byBuffer, 0, bufSize);
                    if (bytesRead != 0)
                    {
                        sResponse = System.Text.Encoding.ASCII.GetString(byBuffer, 0, bytesRead);
                        builder.Append(sResponse);
                    }
                } while (bytesRead > 0);
                WRES.Close();
                string temp = builder.ToString();

                // Lines are collected into scol; an empty body leaves it empty and the matching
                // below is skipped.
                if (temp.Length > 0)
                {
                    string strLine = null;
                    using (System.IO.StringReader streamReader = new StringReader(temp))
                    {
                        while ((strLine = streamReader.ReadLine()) != null)
                        {
                            scol.Add(strLine);

                        }
                    }


                }
                WRES.Close();
            }
            catch (Exception exc)
            {

                if (WRES != null)
                    WRES.Close();
                ExceptionReport(exc, "GetDounloadXLSFileNameByUserNameAndPassword");
            }
            // Two fixed account names are matched by user name alone; any other user must also
            // match the password column. Both comparisons ignore case.
            bool AdminOn = String.Compare(DorteRo.Properties.Settings.Default.UserName, "LPLADMIN", StringComparison.OrdinalIgnoreCase) == 0;
            bool UserOn = String.Compare(DorteRo.Properties.Settings.Default.UserName, "LPLUSER", StringComparison.OrdinalIgnoreCase) == 0;
            // Index 0 is skipped as a header line, so at least two lines are needed for any match.
            if (scol.Count > 1)
            {
                for (int i = 1; i < scol.Count; i++)
                {
                    string[] tempStr2 = scol[i].Split('\t');
                    // Only lines with exactly three tab-separated fields count; lines with more or
                    // fewer are ignored.
                    if (tempStr2.Length == 3)
                    {
                        if (AdminOn)
                        {
                            if (String.Compare(tempStr2[0], "LPLADMIN", true) == 0 && tempStr2[2].Trim().Length > 0)
                            {
                                nameOfDownloadXlsFile = tempStr2[2].Trim();
                                break;
                            }
                        }
                        else if (UserOn)
                        {
                            if (String.Compare(tempStr2[0], "LPLUSER", true) == 0 && tempStr2[2].Trim().Length > 0)
                            {
                                nameOfDownloadXlsFile = tempStr2[2].Trim();
                                break;
                            }
                        }
                        else
                        {
                            // For ordinary users both name and password are compared
                            // case-insensitively, and the file name column must not be blank after
                            // trimming.
                            if (String.Compare(tempStr2[0], DorteRo.Properties.Settings.Default.UserName, true) == 0 &&
                                String.Compare(tempStr2[1], DorteRo.Properties.Settings.Default.Password, true) == 0 &&
                                tempStr2[2].Trim().Length > 0)
                            {
                                nameOfDownloadXlsFile = tempStr2[2].Trim();
                                break;
                            }

                        }
                    }
                }
                // No personal match: the first "DEFAULT" line with a non-blank file name supplies
                // the name.
                if (nameOfDownloadXlsFile == string.Empty)
                {
                    for (int i = 1; i < scol.Count; i++)
                    {
                        string[] tempStr2 = scol[i].Split('\t');
                        if (tempStr2.Length == 3)
                        {
                            if (String.Compare(tempStr2[0], "DEFAULT", true) == 0 && tempStr2[2].Trim().Length > 0)
                            {
                                nameOfDownloadXlsFile = tempStr2[2].Trim();
                                break;
                            }
                        }
                    }
                }

            }


        }
        /// <summary>
        /// Returns true when the DCF models service has a report for the ticker. The result is
        /// false both when the page carries the "report not found" title and when the request
        /// fails.
        /// </summary>
        public static bool CheckDCF(string ticker)
        {
            WebRequest WR = null;
            WebResponse WRES = null;
            bool result = true;
            string res = null;
            try
            {
                // User, password and ticker are URL-escaped before being put into the DCFModels
                // template at placeholders 0, 1 and 2.
                string encUser = Uri.EscapeDataString(DorteRo.Properties.Settings.Default.UserName ?? string.Empty);
                string encPassword = Uri.EscapeDataString(DorteRo.Properties.Settings.Default.Password ?? string.Empty);
                string encTicker = Uri.EscapeDataString(ticker ?? string.Empty);
                string URL = string.Format(SettingsURLs.Default.DCFModels, encUser, encPassword, encTicker);
                // The logged URL is built again with "****" in the password slot so the log never
                // holds the password.
                WebLogReport(string.Format(SettingsURLs.Default.DCFModels, encUser, "****", encTicker), null, "CheckDCF");

                WR = WebRequest.Create(URL);
                WR.Timeout = 30000;
                WR.UseDefaultCredentials = true;
                WR.Proxy.Credentials = CredentialCache.DefaultCredentials;
                WRES = WR.GetResponse();
                WebLogReport(null, WRES, "CheckDCF");
                int bufSize = 8192;
                System.Text.StringBuilder builder = new System.Text.StringBuilder();
                byte[] byBuffer = new byte[bufSize + 100];
                Stream instream = WRES.GetResponseStream();
                String sResponse = null;
                int bytesRead = 0;
                do
                {
                    bytesRead = instream.Read(byBuffer, 0, bufSize);
                    if (bytesRead != 0)
                    {
                        sResponse = System.Text.Encoding.ASCII.GetString(byBuffer, 0, bytesRead);
                        builder.Append(sResponse);
                    }
                } while (bytesRead > 0);
                WRES.Close();
                res = builder.ToString();
                // The page is lower-cased before the search, so any casing of the not-found title
                // matches.
                if (res == null || res.ToLower().IndexOf("<title>report not found</title>") != -1)
                    result = false;

            }
            catch (Exception exc)
            {
                // Any failure, including a timeout, reads as "no report".
                result = false;
                if (WRES != null)
                    WRES.Close();
                ExceptionReport(exc, "CheckDCF");
            }
            return result;
        }
        /// <summary>
        /// Fetches the surprise activity file for one date, or null when there is none. vmNFM mode
        /// uses the non-financial metric URL and ignores in_itIsBNRISurprise; other modes pick the
        /// BNRI or street URL. The date goes into the template as yyyyMMdd.
        /// </summary>
        public static string GetEPSSurpriseByDateEx(DateTime date, bool in_itIsBNRISurprise, ViewMode mode)
        {
            // Once an earlier call has hit a non-404 error, every call returns null at once while
            // countOfExcNT3 stays above zero, without contacting the server.
            if (countOfExcNT3 > 0)
                return null;
            WebRequest WR = null;
            WebResponse WRES = null;
            string res = null;
            try
            {
                string URL = null;
                if (mode != ViewMode.vmNFM)
                {
                    if (in_itIsBNRISurprise)
                        URL = string.Format(SettingsURLs.Default.EPSBNRISurpriseActivityUrlEx, date.ToString("yyyyMMdd"));
                    else
                        URL = string.Format(SettingsURLs.Default.EPSStreetSurpriseActivityUrlEx, date.ToString("yyyyMMdd"));
                }
                else
                    URL = string.Format(SettingsURLs.Default.URL_NonFinancialMetricSurprises, date.ToString("yyyyMMdd"));

                WebLogReport(URL, null, "Get Surprise Activity By Date:" + date.ToString("yyyyMMdd"));

                WR = WebRequest.Create(URL);
                WR.Timeout = 30000;
                WR.UseDefaultCredentials = true;
                WR.Proxy.Credentials = CredentialCache.DefaultCredentials;
                WRES = WR.GetResponse();
                WebLogReport(null, WRES, "Get Surprise Activity By Date:" + date.ToString("yyyyMMdd"));
                Stream stream = WRES.GetResponseStream();
                using (StreamReader reader = new StreamReader(stream))
                {
                    res = reader.ReadToEnd();
                }
                // A body shorter than 40 characters after trimming is treated as "no activity that
                // day", so the result is null.
                if (res == null || res.Trim().Length < 40)
                    res = null;
                WRES.Close();
            }
            catch (Exception exc)
            {
                res = null;
                if (WRES != null)
                    WRES.Close();
                // A 404 is recognised by the exception message text; it means no file for that
                // date, is not reported and does not raise the error counter.
                if (exc.Message.IndexOf("(404) Not Found") == -1)
                {
                    countOfExcNT3++;
                    ExceptionReport(exc, "Get Surprise Activity By Date:" + date.ToString("yyyyMMdd") + ". Server NT3");
                }
            }
            return res;
        }
        /// <summary>
        /// Walks forward from fromDate to the first date whose surprise file has content and
        /// returns that date, or DateTime.MinValue when none is found before passing today. URL
        /// choice follows GetEPSSurpriseByDateEx.
        /// </summary>
        public static DateTime GetLastEPSSurpriseActivityEx(DateTime fromDate, bool itIsBNRISurprise, ViewMode mode)
        {
            DateTime sytemDate = DateTime.Today;
            DateTime startDate = fromDate;
            DateTime resDate = DateTime.MinValue;
            

            WebRequest WR = null;
            WebResponse WRES = null;
            string res = null;
            bool finish = false;
            WebLogReport("", null, "Try Find Last Surprise Activity By Start Date:" + startDate.ToString("yyyyMMdd"));
            while (!finish)
            {
                try
                {

                    string URL = null;
                    if (mode != ViewMode.vmNFM)
                    {
                        if (itIsBNRISurprise)
                            URL = string.Format(SettingsURLs.Default.EPSBNRISurpriseActivityUrlEx, startDate.ToString("yyyyMMdd"));
                        else
                            URL = string.Format(SettingsURLs.Default.EPSStreetSurpriseActivityUrlEx, startDate.ToString("yyyyMMdd"));
                    }
                    else
                        URL = string.Format(SettingsURLs.Default.URL_NonFinancialMetricSurprises, startDate.ToString("yyyyMMdd"));

                    WR = WebRequest.Create(URL);
                    WR.Timeout = 30000;
                    WR.UseDefaultCredentials = true;
                    WR.Proxy.Credentials = CredentialCache.DefaultCredentials;
                    WRES = WR.GetResponse();
                    int bufSize = 8192;
                    System.Text.StringBuilder builder = new System.Text.StringBuilder();
                    byte[] byBuffer = new byte[bufSize + 100];
                    Stream instream = WRES.GetResponseStream();
                    String sResponse = null;
                    int bytesRead = 0;
                    do
                    {
                        bytesRead = instream.Read(byBuffer, 0, bufSize);
                        if (bytesRead != 0)
                        {
                            sResponse = System.Text.Encoding.ASCII.GetString(byBuffer, 0, bytesRead);
                            builder.Append(sResponse);
                        }
                    } while (bytesRead > 0);
                    WRES.Close();
                    res = builder.ToString();
                    // Content means more than 40 characters after trimming.
                    if (res != null && res.Trim().Length > 40)
                    {
                        resDate = startDate;
                        finish = true;
                    }
                    // Weekend dates are moved on even after a hit, but resDate has already been
                    // taken, so the returned date is not affected. A Saturday still gets fetched
                    // once if it is the start date; after that the walk steps to Monday.
                    if (startDate.DayOfWeek == DayOfWeek.Saturday)
                        startDate = startDate.AddDays(2);
                    else
                        if (startDate.DayOfWeek == DayOfWeek.Sunday)
                            startDate = startDate.AddDays(1);
                        else if (!finish)
                            startDate = startDate.AddDays(1);
                    // Stops once the next date to try lies after today.
                    if (!finish && DateTime.Compare(startDate, sytemDate) > 0)
                        break;
                }
                catch (Exception)
                {
                    // Any failure, including a 404, jumps ahead rather than trying the next day:
                    // seven days plus one, or plus three when the failed date was a Friday, e.g. a
                    // failed Wednesday continues with the Thursday eight days later, a failed
                    // Friday with the Monday ten days later.
                    res = null;
                    if (WRES != null)
                        WRES.Close();

                    startDate = startDate.AddDays(7);
                    if (startDate.DayOfWeek == DayOfWeek.Friday)
                        startDate = startDate.AddDays(3);
                    else
                        startDate = startDate.AddDays(1);

                    // Same cut-off at today as the normal path.
                    if (DateTime.Compare(startDate, sytemDate) > 0)
                        break;
                }

            }
            // Callers can test the result against DateTime.MinValue to tell "nothing found".
            return resDate;
        }
        /// <summary>
        /// Fetches the surprise file for date or, if it is empty or missing, for earlier weekdays,
        /// up to five requests. On success actualDate is set to the date that had content;
        /// otherwise it is left unchanged. After five empty answers the last short body is
        /// returned; after a non-404 error the result is null.
        /// </summary>
        public static string GetCurrentOrPrevEPSSurpriseActivityEx(DateTime date, ref DateTime actualDate, bool itIsBNRISurprise, ViewMode mode)
        {
            WebRequest WR = null;
            WebResponse WRES = null;
            string res = null;

            bool finish = false;

            int countOfTries = 0;
            WebLogReport("", null, "Get Current Or Prev Surprise Activity By Start Date:" + date.ToString("yyyyMMdd"));
            while (!finish)
            {
                try
                {
                    string URL = null;

                    if (mode != ViewMode.vmNFM)
                    {
                        if (itIsBNRISurprise)
                            URL = string.Format(SettingsURLs.Default.EPSBNRISurpriseActivityUrlEx, date.ToString("yyyyMMdd"));
                        else
                            URL = string.Format(SettingsURLs.Default.EPSStreetSurpriseActivityUrlEx, date.ToString("yyyyMMdd"));
                    }
                    else
                        URL = string.Format(SettingsURLs.Default.URL_NonFinancialMetricSurprises, date.ToString("yyyyMMdd"));

                    WebLogReport(URL, null, "Get Current Or Prev Surprise Activity By Start Date:" + date.ToString("yyyyMMdd"));
                    WR = WebRequest.Create(URL);
                    WR.Timeout = 30000;
                    WR.UseDefaultCredentials = true;
                    WR.Proxy.Credentials = CredentialCache.DefaultCredentials;
                    WRES = WR.GetResponse();
                    WebLogReport(null, WRES, "Get Current Or Prev Surprise Activity By Date:" + date.ToString("yyyyMMdd"));
                    int bufSize = 8192;
                    System.Text.StringBuilder builder = new System.Text.StringBuilder();
                    byte[] byBuffer = new byte[bufSize + 100];
                    Stream instream = WRES.GetResponseStream();
                    String sResponse = null;
                    int bytesRead = 0;
                    do
                    {
                        bytesRead = instream.Read(byBuffer, 0, bufSize);
                        if (bytesRead != 0)
                        {
                            sResponse = System.Text.Encoding.ASCII.GetString(byBuffer, 0, bytesRead);
                            builder.Append(sResponse);
                        }
                    } while (bytesRead > 0);
                    WRES.Close();
                    res = builder.ToString();
                    // Same content test as GetLastEPSSurpriseActivityEx: more than 40 characters
                    // after trimming.
                    if (res != null && res.Trim().Length > 40)
                    {
                        actualDate = date;
                        finish = true;
                    }
                    else
                    {
                        // Steps back one day, or from Monday to Friday, e.g. a Wednesday start
                        // tries Wednesday, Tuesday, Monday, Friday, Thursday.
                        if (date.DayOfWeek != DayOfWeek.Monday)
                            date = date.AddDays(-1);
                        else
                            date = date.AddDays(-3);
                        // countOfTries is checked before it is raised, so the fifth empty answer
                        // stops the loop.
                        if (countOfTries == 4)
                        {
                            finish = true;
                            break;
                        }
                        countOfTries++;
                    }
                }
                catch (Exception exc)
                {
                    res = null;
                    if (WRES != null)
                        WRES.Close();
                    // Only a 404 counts as "try the previous day"; any other error is reported and
                    // ends the search with a null result.
                    if (exc.Message.IndexOf("(404) Not Found") == -1)
                    {
                        ExceptionReport(exc, "Try Find Current Or Prev Surprise Activity By Date:" + date.ToString("yyyyMMdd"));
                        break;
                    }
                    else
                    {
                        // A 404 steps back and counts against the same five-try limit as an empty
                        // body.
                        if (date.DayOfWeek != DayOfWeek.Monday)
                            date = date.AddDays(-1);
                        else
                            date = date.AddDays(-3);
                        if (countOfTries == 4)
                        {
                            finish = true;
                            break;
                        }
                        countOfTries++;
                        continue;
                    }

                }
            }
            // Holds the body of the last request, null after an exception.
            return res;
        }

        /// <summary>
        /// Mirror of GetCurrentOrPrevEPSSurpriseActivityEx that walks forward: up to five requests,
        /// setting actualDate only on a date whose file has content.
        /// </summary>
        public static string GetCurrentOrNextEPSSurpriseActivityEx(DateTime date, ref DateTime actualDate, bool itIsBNRISurprise, ViewMode mode)
        {
            WebRequest WR = null;
            WebResponse WRES = null;
            string res = null;

            bool finish = false;

            int countOfTries = 0;
            WebLogReport("", null, "Get Current Or Next Surprise Activity By Start Date:" + date.ToString("yyyyMMdd"));
            while (!finish)
            {
                try
                {
                    string URL = null;

                    if (mode != ViewMode.vmNFM)
                    {
                        if (itIsBNRISurprise)
                            URL = string.Format(SettingsURLs.Default.EPSBNRISurpriseActivityUrlEx, date.ToString("yyyyMMdd"));
                        else
                            URL = string.Format(SettingsURLs.Default.EPSStreetSurpriseActivityUrlEx, date.ToString("yyyyMMdd"));
                    }
                    else
                        URL = string.Format(SettingsURLs.Default.URL_NonFinancialMetricSurprises, date.ToString("yyyyMMdd"));

                    WebLogReport(URL, null, "Get Current Or Next Surprise Activity By Start Date:" + date.ToString("yyyyMMdd"));
                    WR = WebRequest.Create(URL);
                    WR.Timeout = 30000;
                    WR.UseDefaultCredentials = true;
                    WR.Proxy.Credentials = CredentialCache.DefaultCredentials;
                    WRES = WR.GetResponse();
                    WebLogReport(null, WRES, "Get Current Or Next Surprise Activity By Date:" + date.ToString("yyyyMMdd"));
                    int bufSize = 8192;
                    System.Text.StringBuilder builder = new System.Text.StringBuilder();
                    byte[] byBuffer = new byte[bufSize + 100];
                    Stream instream = WRES.GetResponseStream();
                    String sResponse = null;
                    int bytesRead = 0;
                    do
                    {
                        bytesRead = instream.Read(byBuffer, 0, bufSize);
                        if (bytesRead != 0)
                        {
                            sResponse = System.Text.Encoding.ASCII.GetString(byBuffer, 0, bytesRead);
                            builder.Append(sResponse);
                        }
                    } while (bytesRead > 0);
                    WRES.Close();
                    res = builder.ToString();
                    if (res != null && res.Trim().Length > 40)
                    {
                        actualDate = date;
                        finish = true;
                    }
                    else
                    {
                        // Steps forward one day, or from Friday to Monday, e.g. a Thursday start
                        // tries Thursday, Friday, Monday, Tuesday, Wednesday.
                        if (date.DayOfWeek != DayOfWeek.Friday)
                            date = date.AddDays(+1);
                        else
                            date = date.AddDays(3);
                        // As in the backward walk, the fifth empty answer ends the loop.
                        if (countOfTries == 4)
                        {
                            finish = true;
                            break;
                        }
                        countOfTries++;
                    }
                }
                catch (Exception exc)
                {
                    res = null;
                    if (WRES != null)
                        WRES.Close();
                    // A non-404 error is reported and ends the search; a 404 moves to the next
                    // weekday.
                    if (exc.Message.IndexOf("(404) Not Found") == -1)
                    {
                        ExceptionReport(exc, "Try Find Current Or Next Surprise Activity By Date:" + date.ToString("yyyyMMdd"));
                        break;
                    }
                    else
                    {
                        if (date.DayOfWeek != DayOfWeek.Friday)
                            date = date.AddDays(+1);
                        else
                            date = date.AddDays(3);
                        if (countOfTries == 4)
                        {
                            finish = true;
                            break;
                        }
                        countOfTries++;
                        continue;
                    }

                }
            }
            return res;
        }

        /// <summary>
        /// Starts the WelvaNia cache utility unless an instance started by this process is still
        /// running.
        /// </summary>
        static public void RefreshCache()
        {
            StartCacheManagerUtility();
        }

        /// <summary>
        /// Keeps at most one WelvaNia process under its key in SatelitePrograms; errors while
        /// starting it are reported, not thrown.
        /// </summary>
        static void StartCacheManagerUtility()
        {
            try
            {

                Process P_Applocation = null;
                if (SatelitePrograms.ContainsKey("WelvaNia"))
                {
                    P_Applocation = (Process)SatelitePrograms["WelvaNia"];
                    // A process that has exited is dropped from the map so a new one is started
                    // below.
                    if (P_Applocation != null && P_Applocation.HasExited)
                    {
                        P_Applocation = null;
                        SatelitePrograms.Remove("WelvaNia");
                    }
                }
                if (P_Applocation == null)
                {
                    string currentPID = Process.GetCurrentProcess().Id.ToString();

                    ProcessStartInfo StartInfo = new ProcessStartInfo();
                    P_Applocation = new Process();

                    string DirectotyOfSharingArea = DorteRo.Properties.Settings.Default.DirectotyOfSharingArea;
                    string A_Item;
                    A_Item = Path.Combine(ConstantsHolder.commandDir, "WelvaNia.exe");
                    StartInfo.FileName = A_Item;

                    // The command line carries the user name, an empty quoted argument, the number
                    // 10, the quoted user root and sharing directories and this process's ID.
                    StartInfo.Arguments = DorteRo.Properties.Settings.Default.UserName + " \"\"" +
                        " 10 \"" + ConstantsHolder.userRootDir + "\" \"" + DirectotyOfSharingArea + "\" " + currentPID;
                    StartInfo.Verb = "open";
                    // UseShellExecute must be false for RedirectStandardInput to work, which the
                    // password hand-over below needs.
                    StartInfo.UseShellExecute = false;
                    StartInfo.RedirectStandardInput = true;
                    P_Applocation.StartInfo = StartInfo;

                    P_Applocation.Start();
                    // Stored before the password is written, so an error while writing is reported
                    // but the started process stays in the map.
                    SatelitePrograms.Add("WelvaNia", P_Applocation);
                    // The password goes to the utility's standard input, not to its command line.
                    P_Applocation.StandardInput.WriteLine(DorteRo.Properties.Settings.Default.Password);
                    // Closing standard input tells the utility there is nothing more to read.
                    P_Applocation.StandardInput.Close();
                }
            }
            catch (Exception ex)
            {

                // A missing executable or a failed start ends here and leaves no entry in
                // SatelitePrograms.
                ExceptionReport(ex, "Start CacheManager Utility");
            }
        }
        /// <summary>
        /// Splits the spread's client area evenly over the first sheet's columns and over rowCount
        /// rows. Width is divided by colCountVisible and height, less the horizontal scroll bar, by
        /// rowCount; leftover pixels go one each to the first rows, and to the first columns only
        /// when every column is visible.
        /// </summary>
        public static void AdjustSpreadHScrollSize(FarPoint.Win.Spread.FpSpread spread, int rowCount, int colCountVisible)
        {
            if (spread == null)
                return;
            int i = 0, j = 0;
            // A HorizontalScrollBarHeight of -1 is treated as zero height.
            int indent = spread.HorizontalScrollBarHeight == -1 ? 0 : spread.HorizontalScrollBarHeight;
            int avrw = spread.ClientRectangle.Width / colCountVisible;
            int avrh = (spread.ClientRectangle.Height - indent) / rowCount;
            // Remainder of the integer division, e.g. width 403 over 4 columns gives 100 each with
            // 3 left over.
            int addW = spread.ClientRectangle.Width - avrw * colCountVisible;
            // The extra pixels are handed out only when colCountVisible equals the sheet's column
            // count; with 403 pixels and 4 of 4 columns, widths become 101, 101, 101, 100.
            bool itIsLast = (colCountVisible == spread.Sheets[0].ColumnCount);
            int w = 0;

            // Every column of the sheet gets the average width, including columns beyond
            // colCountVisible.
            for (i = 0; i < spread.Sheets[0].ColumnCount; i++)
            {
                w = avrw;
                if (addW > 0)
                {
                    if (itIsLast)
                    {
                        w += 1;
                        addW -= 1;
                    }
                }
                // When the area is narrower than the column count the average is 0 and the widths
                // are left as they were.
                if (w > 0)
                    spread.Sheets[0].Columns[i].Width = w;
            }

            int h = 0;
            // Same remainder rule for rows, always applied, e.g. 302 usable pixels over 3 rows
            // gives 101, 101, 100.
            int addH = (spread.ClientRectangle.Height - indent) - avrh * rowCount;
            for (j = 0; j < rowCount; j++)
            {
                h = avrh;
                if (addH > 0)
                {
                    h += 1;
                    addH -= 1;
                }
                // Only the first rowCount rows are resized; a zero average height leaves them
                // unchanged.
                if (h > 0)
                    spread.Sheets[0].Rows[j].Height = h;
            }
        }
    }
}
