/*
 * Loads the lookup tables used to resolve tickers and composites. FillTickerCompanyData picks a
 * tab-separated response file under the user's Temp folder by list type. It calls
 * LoadFullUniverseList when that file is missing or at most 2048 bytes, then parses each line into
 * the caller's table according to the same type. FillCompositesData, FillPSCompositesData and
 * FillAggCompositesData build composite rows from delimited strings, from an account file in the
 * shared area, and from crossed ticker and name fragments. FillAggCompositesData then calls
 * AddETFAsShareValueComposites, which appends to main.dataTableAggComposites from
 * main.dataTableETF and fills that ETF table first through FillTickerCompanyData when it is empty.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Text;
using DorteRo.Constants;
using DorteRo.Properties;

namespace DorteRo.commonManagement
{
    public partial class CommonFunctions
    {
        /// <summary>
        /// Sets the active column of the first row whose internalParameter equals the argument to
        /// the string "1". The filter is an exact equality test, so when no row matches nothing
        /// changes, and when several match only the first row Select returns is touched.
        /// </summary>
        private static void ActivateElement(DataTable elements, string internalParameter)
        {
            DataRow[] currentRows = null;
            string select = String.Format("internalParameter='{0}' ", internalParameter);
            currentRows = elements.Select(select);
            if (currentRows.Length != 0)
                currentRows[0]["active"] = "1";
        }

        /// <summary>
        /// Reads the element table from the navigation document and looks up the row for
        /// internalParameter. Returns false when no row matches. Otherwise it returns true when the
        /// first match's active column is DBNull or equals "1", so an element counts as active
        /// until some other value is written there; for example "0" gives false.
        /// </summary>
        public static bool ItIsElementActive(string internalParameter)
        {
            DataTable elements = main.navigationManagerForStockTickers.navigationDoc.Tables["element"];
            bool itIsActive = false;
            DataRow[] currentRows = null;
            string select = String.Format("internalParameter='{0}' ", internalParameter);
            currentRows = elements.Select(select);
            if (currentRows.Length != 0)
                itIsActive = (currentRows[0]["active"] is System.DBNull) || ((string)currentRows[0]["active"] == "1");
            return itIsActive;
        }

        /// <summary>
        /// Removes from dataTableFull every row whose Ticker also appears in dataTableETF. It
        /// builds one IN filter from all ETF tickers and deletes the matches. When the ETF table
        /// has no rows, nothing is selected, deleted or accepted.
        /// </summary>
        public static void ClearEtfFromListOfIndividualCompanies(DataTable dataTableETF, DataTable dataTableFull)
        {
            // Select with no filter returns every current row of the ETF table; each one's Ticker
            // is cast to string, so a non-string or DBNull value there throws.
            DataRow[] resEtfRows = dataTableETF.Select();
            if (resEtfRows.Length != 0)
            {
                // Example: ETF tickers A and O'B give the filter "Ticker IN ( 'A', 'O''B' )",
                // since single quotes are doubled to stay inside the string literal.
                StringBuilder where = new StringBuilder();
                where.Append("Ticker IN ( ");
                for (int i = 0; i < resEtfRows.Length; i++)
                {
                    where.Append("'" + ((string)resEtfRows[i]["Ticker"]).Replace("'", "''") + "'");
                    // The closing parenthesis is appended after the last ticker only; the length
                    // check above guarantees at least one entry, so the IN list is never empty.
                    if (i < resEtfRows.Length - 1)
                        where.Append(", ");
                    else
                        where.Append(" )");
                }
                DataRow[] rowsToClear = dataTableFull.Select(where.ToString());
                // Delete only marks each row as Deleted; the AcceptChanges that follows physically
                // removes them from dataTableFull.
                for (int i = rowsToClear.Length - 1; i >= 0; i--)
                    rowsToClear[i].Delete();
                dataTableFull.AcceptChanges();
            }

        }

        /// <summary>
        /// Fills table from the universe response file for typeOfList, one row per accepted line,
        /// with the column layout chosen by the list type. For mutual funds it also fills
        /// expandedMFtable when one is passed. A null table returns at once. Reading stops at the
        /// "/END" line or at end of file, and the tables are accepted only when the method runs to
        /// the end.
        /// </summary>
        public static void FillTickerCompanyData(DataTable table, TypeOfUniverseList typeOfList, DataTable expandedMFtable)
        {
            if (table == null)
                return;
            // The table is emptied before any file check, so an early return below leaves it empty
            // rather than holding the previous contents.
            table.Clear();
            string line = null;
            string filePath = null;
            // Each handled list type maps to its own file in userRootDir\Temp; a type not listed
            // here leaves filePath null.
            switch (typeOfList)
            {
                case TypeOfUniverseList.history:
                    filePath = String.Format("{0}\\Temp\\universeHistory_ZBT_DAY_Response.rsp", ConstantsHolder.userRootDir);
                    break;
                case TypeOfUniverseList.individualCompanies:
                    filePath = String.Format("{0}\\Temp\\universeComplitedResponse.rsp", ConstantsHolder.userRootDir);
                    break;
                case TypeOfUniverseList.individualCompaniesCND:
                    filePath = String.Format("{0}\\Temp\\universeCNDComplitedResponse.rsp", ConstantsHolder.userRootDir);
                    break;
                case TypeOfUniverseList.mutualFunds:
                    filePath = String.Format("{0}\\Temp\\MutualFundsUniverseResponse.rsp", ConstantsHolder.userRootDir);
                    break;
                case TypeOfUniverseList.exchangeTradedFunds:
                    filePath = String.Format("{0}\\Temp\\ExchangeTradedFundsUniverseResponse.rsp", ConstantsHolder.userRootDir);
                    break;
            }
            FileInfo fileInfo = null;
            // A missing file, or one of 2048 bytes or fewer, is treated as not yet loaded and
            // LoadFullUniverseList is asked for it. If that returns false the method returns with
            // the table empty; otherwise reading proceeds from the same filePath.
            if (!File.Exists(filePath))
            {
                if (!LoadFullUniverseList(typeOfList))
                return;
            }
            else
            {
                fileInfo = new FileInfo(filePath);
                if (fileInfo.Length <= 2048)
                {
                    if (!LoadFullUniverseList(typeOfList))
                        return;
                }
            }
            
            using (StreamReader reader = new StreamReader(filePath))
            {
                // The first line is always discarded before any data is parsed.
                line = reader.ReadLine();
                // For these two list types everything up to and including the "/UNIVRPT" line is
                // skipped as well; if that marker never appears, the reader reaches end of file
                // and no rows are added.
                if ((typeOfList == TypeOfUniverseList.individualCompanies) || (typeOfList == TypeOfUniverseList.history))
                    while ((line = reader.ReadLine()) != null)
                    {
                        if (line == "/UNIVRPT")
                            break;
                    }
                while ((line = reader.ReadLine()) != null && line != "/END")
                {
                    // A line with no tab splits into a single item, which every case below rejects
                    // through its field-count check.
                    string[] items = line.Split('\t');
                    switch (typeOfList)
                    {
                        // History lines need at least two fields: column 0 keeps the first field's
                        // case, column 1 is upper-cased, and extra fields are ignored.
                        case TypeOfUniverseList.history:
                            if (items.Length >= 2)
                            {
                                DataRow currentRow = table.NewRow();
                                currentRow[0] = items[0].Trim();
                                currentRow[1] = items[1].Trim().ToUpper();
                                table.Rows.Add(currentRow);
                            }
                            break;
                        // Company lines need at least seven fields. Columns 2 to 6 have every
                        // slash removed, so "a/b/c" is stored as "abc".
                        case TypeOfUniverseList.individualCompanies:
                            if (items.Length >= 7)
                            {
                                DataRow currentRow = table.NewRow();
                                currentRow[0] = items[0].Trim().ToUpper();
                                currentRow[1] = items[1].Trim().ToUpper();
                                currentRow[2] = items[2].Trim().Replace("/", "");
                                currentRow[3] = items[3].Trim().Replace("/", "");
                                currentRow[4] = items[4].Trim().Replace("/", "");
                                currentRow[5] = items[5].Trim().Replace("/", "");
                                currentRow[6] = items[6].Trim().Replace("/", "");
                                // With an eighth field, column 7 comes from that field,
                                // title-cased and then upper-cased. If it contains "----", the
                                // name in field 1 is title-cased instead and not upper-cased.
                                // Column 0 is then reset to the trimmed ticker, so the ticker
                                // keeps its original case only on lines with eight or more fields.
                                if (items.Length > 7)
                                {
                                    if (items[7].IndexOf("----") == -1)
                                    {
                                        currentRow[7] = CorrectUpperLow(items[7].Trim()).ToUpper();
                                    }
                                    else
                                    {
                                        currentRow[7] = CorrectUpperLow(items[1].Trim().ToUpper());
                                    }

                                    currentRow[0] = items[0].Trim();
                                }

                                // A ninth field fills column 8 with slashes removed; shorter lines
                                // leave column 8 at its default.
                                if (items.Length > 8)
                                {
                                    currentRow[8] = items[8].Trim().Replace("/", "");
                                }

                                table.Rows.Add(currentRow);
                                // After the row is added, a Ticker equal to SPAL, compared
                                // case-insensitively, also gets a second row with ticker SPX and
                                // the same remaining fields.
                                if (String.Compare((string)currentRow["Ticker"], "SPAL", true) == 0)
                                {
                                    DataRow currentRow1 = table.NewRow();
                                    currentRow1[0] = "SPX";
                                    currentRow1[1] = items[1].Trim().ToUpper();
                                    currentRow1[2] = items[2].Trim().Replace("/", "");
                                    currentRow1[3] = items[3].Trim().Replace("/", "");
                                    currentRow1[4] = items[4].Trim().Replace("/", "");
                                    currentRow1[5] = items[5].Trim().Replace("/", "");
                                    currentRow1[6] = items[6].Trim().Replace("/", "");
                                    if (items.Length > 7)
                                    {
                                        // In this copy the fallback name from field 1 is
                                        // upper-cased after CorrectUpperLow, so its column 7 can
                                        // differ in case from the original row's column 7.
                                        if (items[7].IndexOf("----") == -1)
                                        {
                                            currentRow1[7] = CorrectUpperLow(items[7].Trim()).ToUpper();
                                        }
                                        else
                                        {
                                            currentRow1[7] = CorrectUpperLow(items[1].Trim()).ToUpper();
                                        }

                                        currentRow1[0] = "SPX";
                                    }

                                    if (items.Length > 8)
                                    {
                                        currentRow1[8] = items[8].Trim().Replace("/", "");
                                    }

                                    table.Rows.Add(currentRow1);
                                }
                            }
                            break;
                        // These lines also need at least seven fields. Column 7 repeats the
                        // upper-cased name from field 1, column 8 is always "N/A", and any fields
                        // past the seventh are ignored.
                        case TypeOfUniverseList.individualCompaniesCND:
                            if (items.Length < 7)
                                break;
                            DataRow currentRowCND = table.NewRow();
                            currentRowCND[0] = items[0].Trim();
                            currentRowCND[1] = items[1].Trim().ToUpper();
                            currentRowCND[2] = items[2].Trim().Replace("/", "");
                            currentRowCND[3] = items[3].Trim().Replace("/", "");
                            currentRowCND[4] = items[4].Trim().Replace("/", "");
                            currentRowCND[5] = items[5].Trim().Replace("/", "");
                            currentRowCND[6] = items[6].Trim().Replace("/", "");
                            currentRowCND[7] = items[1].Trim().ToUpper();
                            currentRowCND[8] = "N/A";
                            table.Rows.Add(currentRowCND);
                            break;
                        // Mutual-fund lines are used only with exactly eight fields. The main
                        // table gets the ticker, the upper-cased name and field 6 as an integer;
                        // when field 6 does not parse, column 2 is left at its default.
                        case TypeOfUniverseList.mutualFunds:
                            if (items.Length == 8)
                            {
                                DataRow currentRowMF = table.NewRow();
                                currentRowMF[0] = items[0].Trim();
                                currentRowMF[1] = CorrectUpperLow(items[1].Trim()).ToUpper();
                                int itemNoMY = 0;
                                if (Int32.TryParse(items[6].Trim(), out itemNoMY))
                                    currentRowMF[2] = itemNoMY;
                                table.Rows.Add(currentRowMF);
                            }

                            // The expanded table takes the same eight-field line with more
                            // columns. Field 2 is title-cased, field 3 goes through
                            // GetMFPeerDescription and is then title-cased, field 5 is stored both
                            // as a number and as a label, and fields 6 and 7 become integers.
                            if (expandedMFtable != null && items.Length == 8)
                            {
                                DataRow currentRowMFfull = expandedMFtable.NewRow();
                                currentRowMFfull[0] = items[0].Trim();
                                currentRowMFfull[1] = CorrectUpperLow(items[1].Trim()).ToUpper();
                                currentRowMFfull[2] = CorrectUpperLow(items[2].Trim());
                                currentRowMFfull[3] = CorrectUpperLow(GetMFPeerDescription(items[3].Trim()));
                                Double dValue = 0;
                                if (Double.TryParse(items[5].Trim(), out dValue))
                                    currentRowMFfull[4] = dValue;
                                dValue = 0;
                                // Field 5 is parsed again for the label; a failed parse leaves 0
                                // and gives an empty label.
                                Double.TryParse(items[5].Trim(), out dValue);
                                // The cast truncates toward zero, so 2.7 becomes 2 and gives
                                // "Buy". Values 1 to 5 map to labels, while 0, 6 or negatives give
                                // an empty string.
                                int iValue = (int)dValue;
                                string sValue = "";
                                switch (iValue)
                                {
                                    case 1:
                                        sValue = "Str.Buy";
                                        break;
                                    case 2:
                                        sValue = "Buy";
                                        break;
                                    case 3:
                                        sValue = "Hold";
                                        break;
                                    case 4:
                                        sValue = "Sell";
                                        break;
                                    case 5:
                                        sValue = "Str.Sell";
                                        break;
                                }
                                currentRowMFfull[5] = sValue;
                                int itemNoMY = 0;
                                if (Int32.TryParse(items[6].Trim(), out itemNoMY))
                                    currentRowMFfull[6] = itemNoMY;
                                dValue = 0;
                                // Field 7 is parsed as a double and truncated, so "12.8" is stored
                                // as 12; a non-numeric value leaves column 7 at its default.
                                if (Double.TryParse(items[7].Trim(), out dValue))
                                    currentRowMFfull[7] = (Int32)dValue;
                                expandedMFtable.Rows.Add(currentRowMFfull);
                            }
                            break;
                        case TypeOfUniverseList.exchangeTradedFunds:
                            // The three ETF lookups are filled before the line is parsed because
                            // the six-field branch reads EtfAssetsType, EtfRegion and
                            // EtfInvestmentStrategies. These calls run once for every ETF line
                            // read.
                            FillEtfAssetsType();
                            FillEtfInvestmentStrategies();
                            FillEtfRegion();
                            // Three-field lines are taken only when the table has exactly three
                            // columns. Column 2 holds the description, or a 40-dash placeholder
                            // when field 2 is blank or contains a run of eight dashes.
                            if (items.Length == 3 && (table.Columns.Count == 3))
                            {
                                DataRow currentRowETF = table.NewRow();
                                currentRowETF[0] = items[0].Trim();
                                currentRowETF[1] = items[1].Trim().ToUpper();
                                if (items[2].Trim().Length > 0 && items[2].IndexOf("--------") == -1)
                                    currentRowETF[2] = items[2].Trim();
                                else
                                    currentRowETF[2] = "----------------------------------------";
                                table.Rows.Add(currentRowETF);
                            }
                            else
                              if ((items.Length == 6) && (table.Columns.Count >= 3))
                                {
                                    // Six-field lines need at least three table columns. The name
                                    // comes from field 5 unless it contains "------", in which
                                    // case field 2 is used, title-cased and upper-cased either
                                    // way. Column 2 holds a type text built from the lookups.
                                    string type = null;
                                    DataRow currentRow = table.NewRow();
                                    currentRow[0] = items[0].Trim();
                                    if (items[5].IndexOf("------") == -1)
                                        currentRow[1] = CorrectUpperLow(items[5].Trim()).ToUpper();
                                    else
                                        currentRow[1] = CorrectUpperLow(items[2].Trim()).ToUpper();

                                    // Both field 2 and field 3 must be non-blank; otherwise type
                                    // stays null and the dash placeholder is stored. The lookups
                                    // use the untrimmed fields as keys.
                                    if (items[2].Trim().Length > 0 && items[3].Trim().Length > 0)
                                    {
                                        // If field 2 is not a known asset key, type stays null. A
                                        // null string concatenates as empty, so a known strategy S
                                        // then yields " + S".
                                        if (EtfAssetsType.ContainsKey(items[2]))
                                            type = (string)EtfAssetsType[items[2]];
                                        // For asset key "4" a region from field 4 is inserted
                                        // before the strategy. Region "1" gets one extra leading
                                        // space and region "12" two, so asset A, region R for key
                                        // "1" and strategy S give "A +  R + S".
                                        if (items[2] == "4")
                                        {
                                            string region = null;
                                            if (EtfRegion.ContainsKey(items[4]))
                                            {
                                                if (items[4] == "1")
                                                    region = " " + (string)EtfRegion[items[4]];
                                                else if (items[4] == "12")
                                                    region = "  " + (string)EtfRegion[items[4]];
                                                else
                                                    region = (string)EtfRegion[items[4]];
                                                type = type + " + " + region;    
                                            }
                                            if (EtfInvestmentStrategies.ContainsKey(items[3]))
                                                type = type + " + " + (string)EtfInvestmentStrategies[items[3]];
                                        }
                                        else
                                        {
                                            if (EtfInvestmentStrategies.ContainsKey(items[3]))
                                                type = type + " + " + (string)EtfInvestmentStrategies[items[3]];
                                        }
                                    }
                                    // A null type, which means no lookup matched or a required
                                    // field was blank, stores the same 40-dash placeholder the
                                    // three-field branch uses.
                                    if (type == null)
                                        currentRow[2] = "----------------------------------------";
                                    else
                                        currentRow[2] = type;
                                    table.Rows.Add(currentRow);
                                }
                                break;
                        // Any list type without its own case keeps only lines with exactly two
                        // fields, storing the first as is and the second upper-cased.
                        default:
                            if (items.Length == 2)
                            {
                                DataRow currentRow = table.NewRow();
                                currentRow[0] = items[0].Trim();
                                currentRow[1] = items[1].Trim().ToUpper();
                                table.Rows.Add(currentRow);
                            }
                            break;
                    }
                }
            }
            // The expanded table is accepted whenever one is passed, even for list types that
            // added nothing to it.
            if (expandedMFtable != null)
                expandedMFtable.AcceptChanges();
            table.AcceptChanges();
        }

        /// <summary>
        /// Title-cases a name. The whole string is lower-cased, then the first character and each
        /// character after a space, hyphen, colon, ampersand, slash or opening parenthesis is
        /// upper-cased. A trailing " Etf" then turns every " Etf" into " ETF". Example: "big etfs
        /// etf" becomes "Big Etfs Etf" and then "Big ETFs ETF". An empty string is returned empty,
        /// and name must not be null.
        /// </summary>
        public static string CorrectUpperLow(string name)
        {
            StringBuilder correctedName = new StringBuilder(name.ToLower());
            for (int i = 0; i < correctedName.Length; i++)
            {
                if (i == 0 || (i > 0 && (correctedName[i - 1] == ' ' ||
                                        correctedName[i - 1] == '-' || correctedName[i - 1] == ':' ||
                                        correctedName[i - 1] == '&' || correctedName[i - 1] == '/' ||
                                        correctedName[i - 1] == '('
                        )))
                    correctedName[i] = Char.ToUpper(correctedName[i]);
            }
            string result = correctedName.ToString();
            // The search ignores case, but the condition only passes when the match sits in the
            // last four characters, so a word such as " Etfx" at the end does not qualify.
            int etfIndex = result.LastIndexOf(" Etf", StringComparison.OrdinalIgnoreCase);
            if (etfIndex != -1 && (etfIndex == result.Length - 4))
                result = result.Replace(" Etf", " ETF");
            return result;
        }

        /// <summary>
        /// Rebuilds the composites table from two '|'-separated lists. The first list is added as
        /// non-standard rows. The standard list is added only when the configured user name
        /// differs, ignoring case, from one fixed value. Null or blank lists add nothing, and the
        /// table is accepted even when empty.
        /// </summary>
        public static void FillCompositesData(DataTable table, string listOfComposites, string listOfStandartComposites)
        {
            if (table == null)
                return;
            table.Clear();
            string[] compositesArray = null;
            if (listOfComposites != null && listOfComposites.Trim().Length != 0)
            {
                compositesArray = listOfComposites.Split('|');
                AddComposites(table, compositesArray, false);
            }
            if (String.Compare(Settings.Default.UserName, "lansaro5comp", true) != 0)
            {
                if (listOfStandartComposites != null && listOfStandartComposites.Trim().Length != 0)
                {
                    compositesArray = listOfStandartComposites.Split('|');
                    AddComposites(table, compositesArray, true);
                }
            }
            table.AcceptChanges();
        }

        /// <summary>
        /// Turns each comma-separated entry into a row. Fields are read by position: id, method,
        /// table code, peer anchor, name and type. An entry that does not split into exactly six
        /// fields is skipped, so a name containing a comma drops the whole entry.
        /// </summary>
        private static void AddComposites(DataTable table, string[] composittes, bool standard)
        {
            int ITEM_COMPOSITESID = 0;
            int ITEM_METHODID = 1;
            int ITEM_TABLECODEID = 2;
            int ITEM_PALLANCHOR = 3;
            int ITEM_COMPOSITESNAME = 4;
            int ITEM_COMPOSITESTYPE = 5;

            // BeginLoadData suspends notifications, index upkeep and constraint checks while rows
            // are added; EndLoadData restores them, so a constraint violation surfaces there
            // rather than at Rows.Add.
            table.BeginLoadData();
            for (int i = 0; i < composittes.Length; i++)
            {
                string[] currentComposittes = composittes[i].Split(',');
                if (currentComposittes.Length == 6)
                {
                    // A blank table code yields "CC" followed by the trimmed id. The result is
                    // therefore never empty, even with a blank id, and the first-character test
                    // below cannot index past the end.
                    string customTicker = (currentComposittes[ITEM_TABLECODEID].Trim().Length == 0 ?
                                           "CC" + currentComposittes[ITEM_COMPOSITESID].Trim() :
                                            currentComposittes[ITEM_TABLECODEID].Trim());
                    // Non-standard entries are always kept; standard entries are kept only when
                    // their custom ticker starts with an upper-case 'Z'.
                    if (!standard || customTicker[0] == 'Z')
                    {
                    DataRow currentRow = table.NewRow();
                    currentRow["CompositesID"] = currentComposittes[ITEM_COMPOSITESID].Trim();
                    currentRow["CompositesName"] = currentComposittes[ITEM_COMPOSITESNAME].Trim();

                    currentRow["Standard"] = standard;
                    // Only the seven recognised method letters are kept; any other value,
                    // including blank or lower-case, becomes "W".
                    switch (currentComposittes[ITEM_METHODID].Trim())
                    {
                        case "A":
                            currentRow["Method"] = "A";
                            break;
                        case "M":
                            currentRow["Method"] = "M";
                            break;
                        case "W":
                            currentRow["Method"] = "W";
                            break;
                        case "O":
                            currentRow["Method"] = "O";
                            break;
                        case "P":
                            currentRow["Method"] = "P";
                            break;
                        case "S":
                            currentRow["Method"] = "S";
                            break;
                        case "D":
                            currentRow["Method"] = "D";
                            break;
                        default:
                            currentRow["Method"] = "W";
                            break;
                    }
                    // The standard ticker joins the id, ".CC" and the method, so id "123" with
                    // method "X" becomes "123.CCW".
                    currentRow["StandardTicker"] = (string)currentRow["CompositesID"] + ".CC" + (string)currentRow["Method"];

                    currentRow["CustomTicker"] = customTicker;
                    currentRow["CompositesType"] = currentComposittes[ITEM_COMPOSITESTYPE].Trim();
                    currentRow["PeerAnchor"] = currentComposittes[ITEM_PALLANCHOR].Trim();

                    table.Rows.Add(currentRow);
                }
            }    
            }
            table.EndLoadData();
        }

        /// <summary>
        /// Loads portfolio accounts from the Ports file in the shared area. Each non-empty line of
        /// at most ten characters that has not been seen yet becomes a row holding the account and
        /// a ticker made of '#' plus the account, so "AB12" gives "#AB12". A null table, the
        /// monitor being off or an empty shared library returns before the table is cleared.
        /// </summary>
        public static void FillPSCompositesData(DataTable table)
        {
            DateTime start = DateTime.Now;
            if (table == null || !ConstantsHolder.PortfolioMonitorIsOn || ConstantsHolder.sharedPortfoliosLibrary.Length == 0)
                return;
            table.Clear();

            string filePath = Settings.Default.DirectotyOfSharingArea + @"\Ports\BELRIVEX_Upload_Accounts.txt";

            // When the shared area is not set or the file is absent, the table stays empty but is
            // still accepted. A read failure is passed to ExceptionReport, and whatever rows were
            // added before it are kept and accepted.
            if (Settings.Default.DirectotyOfSharingArea.Length > 0 && File.Exists(filePath))
                try
                {
                    table.BeginLoadData();
                    string[] PSs = File.ReadAllLines(filePath);
                    StringCollection acc = new StringCollection();

                    for (int i = 0; i < PSs.Length; i++)
                    {
                        string currentPS = PSs[i];
                        // Lines are not trimmed, so surrounding spaces count toward the
                        // ten-character limit, and the duplicate check compares exact,
                        // case-sensitive text.
                        if (currentPS.Length > 0 && currentPS.Length <= 10 && !acc.Contains(currentPS))
                        {
                            acc.Add(currentPS);
                            DataRow currentRow = table.NewRow();
                            currentRow["PSAccount"] = currentPS;
                            currentRow["PSAccountTicker"] = '#' + currentPS;

                            table.Rows.Add(currentRow);
                        }


                    }
                    table.EndLoadData();
                }
                catch (Exception exc)
                {
                    ExceptionReport(exc, "Try Fill BELRIVEX Shared Portfolio Library Data");
                }

            table.AcceptChanges();
            DateTime finish = DateTime.Now;
            TimeSpan during = finish - start;
        }

        /// <summary>
        /// Rebuilds the aggregate composites table. It adds two fixed rows first. It then generates
        /// groups through AddGroupAgg, which crosses ticker and name fragments, adds six fixed rows
        /// after the first generated group, and builds sector and industry groups from four lookup
        /// dictionaries. The table is accepted before the ETF-based rows are appended.
        /// </summary>
        public static void FillAggCompositesData(DataTable table)
        {
            DateTime start = DateTime.Now;
            string code = null;
            if (table == null)
                return;
            table.Clear();
            DataRow currentRow = table.NewRow();

            currentRow["StandardTicker"] = "SP1M+";
            currentRow["CustomTicker"] = "SP1M";
            currentRow["CompositesName"]= "S&P 100 Composite Market ETF";
            currentRow["Code"] = "SP";               
            table.Rows.Add(currentRow);
                
            currentRow = table.NewRow();
            currentRow["StandardTicker"] = "SP1E+";
            currentRow["CustomTicker"] = "SP1E";
            currentRow["CompositesName"] = "S&P 100 Composite Equal ETF";               
            currentRow["Code"] = "SP";                
            table.Rows.Add(currentRow);
            // GSector is filled here so its count can decide which sector fragment list the first
            // generated group uses.
            FillGSector();
            int N = GSector.Count; 
            string[] TickerPart1 = new string[] { "SP" };
            string[] NamePart1 = new string[] { "S&P" };
            string[] TickerPart2 = new string[] { "4", "5", "6", "15" };
            string[] NamePart2 = new string[] { " 400", " 500", " 600", " 1500" };
            string[] TickerPart3 = new string[] { "", "G", "V" };
            string[] NamePart3 = new string[] { "", " Growth", " Value" };
            string[] TickerPart4 = null;
            string[] NamePart4 = null;
            // A sector count of exactly 11 selects the eleven-entry list; any other count uses
            // twelve entries, the last being "RE". The group therefore yields 1×4×3×11×2 = 264
            // rows or 1×4×3×12×2 = 288 rows.
            if (N == 11)
            {
                TickerPart4 = new string[] { "", "E", "M", "I", "CD", "CS", "HC", "F", "IT", "TS", "U" };
                NamePart4 = new string[] { " Composite", " Energy", " Materials", " Industrials", " Cons Discr", " Cons Stapl",
                                       " Health Care", " Financials", " Info Tech", " Communication", " Utilities" };
            }
            else
              {
                  TickerPart4 = new string[] { "", "E", "M", "I", "CD", "CS", "HC", "F", "IT", "TS", "U", "RE" };
                  NamePart4 = new string[] { " Composite", " Energy", " Materials", " Industrials", " Cons Discr", " Cons Stapl",
                                         " Health Care", " Financials", " Info Tech", " Communication", " Utilities", " Real Estate"}; 
              }
            string[] TickerPart5 = new string[] { "E", "M" };
            string[] NamePart5 = new string[] { " Equal ETF", " Market ETF" };
            code = "SP";
            // Example: the fragments "SP", "5", "G", "E" and "M" give custom ticker "SP5GEM",
            // standard ticker "SP5GEM+", and a name joined from the matching name fragments.
            AddGroupAgg(table, TickerPart1, NamePart1, TickerPart2, NamePart2, TickerPart3, NamePart3,
                    TickerPart4, NamePart4, TickerPart5, NamePart5, code);

            // These six rows hold ex-sector combinations that the fragment crossing cannot
            // produce, so they are added by hand.
            currentRow = table.NewRow();
            currentRow["StandardTicker"] = "SP5XEE+";
            currentRow["CustomTicker"] = "SP5XEE";
            currentRow["CompositesName"] = "S&P 500 Composite Ex-Energy Equal ETF";
            currentRow["Code"] = "SP";
            table.Rows.Add(currentRow);

            currentRow = table.NewRow();

            currentRow["StandardTicker"] = "SP5XEM+";
            currentRow["CustomTicker"] = "SP5XEM";
            currentRow["CompositesName"] = "S&P 500 Composite Ex-Energy Market ETF";               
            currentRow["Code"] = "SP";
            table.Rows.Add(currentRow);
                
            currentRow = table.NewRow();
            currentRow["StandardTicker"] = "SP5XFE+";
            currentRow["CustomTicker"] = "SP5XFE";
            currentRow["CompositesName"] = "S&P 500 Composite Ex-Financials Equal ETF";              
            currentRow["Code"] = "SP";
            table.Rows.Add(currentRow);
                
            currentRow = table.NewRow();
            currentRow["StandardTicker"] = "SP5XFM+";
            currentRow["CustomTicker"] = "SP5XFM";
            currentRow["CompositesName"] = "S&P 500 Composite Ex-Financials Market ETF";              
            currentRow["Code"] = "SP";
            table.Rows.Add(currentRow);
                
            currentRow = table.NewRow();
            currentRow["StandardTicker"] = "SP5XEFE+";
            currentRow["CustomTicker"] = "SP5XEFE";
            currentRow["CompositesName"] = "S&P 500 Composite Ex-Energy & Financials Equal ETF";              
            currentRow["Code"] = "SP";
            table.Rows.Add(currentRow);
                
            currentRow = table.NewRow();
            currentRow["StandardTicker"] = "SP5XEFM+";
            currentRow["CustomTicker"] = "SP5XEFM";
            currentRow["CompositesName"] = "S&P 500 Composite Ex-Energy & Financials Market ETF";              
            currentRow["Code"] = "SP";
            table.Rows.Add(currentRow);

            // This group crosses three sizes, three styles, ten sector fragments and two
            // weightings, giving 1×3×3×10×2 = 180 rows.
            code = "RUS";
            TickerPart1 = new string[] {"RUS"};
            NamePart1 = new string[] {"RUS"};
            TickerPart2 = new string[] {"1", "2", "25"};
            NamePart2 = new string[] {" 1000", " 2000", " 2500"};
            TickerPart3 = new string[] {"", "G", "V"};
            NamePart3 = new string[] { "", " Growth", " Value" };
            TickerPart4 = new string[] { "", "T", "HC", "CD", "CS", "E", "MP", "PD", "FS", "U" };
            NamePart4 = new string[] { " Composite", " Technology", " Health Care", " Cons Discr", " Cons Stapl", " Energy", 
                                       " Materials Proc", " Prod Durables", " Financial Svcs", " Utilities" };
            TickerPart5 = new string[] { "E", "M" };
            NamePart5 = new string[] { " Equal ETF", " Market ETF" };
            AddGroupAgg(table, TickerPart1, NamePart1, TickerPart2, NamePart2, TickerPart3, NamePart3,
                        TickerPart4, NamePart4, TickerPart5, NamePart5, code);

            code = "RUS";
            TickerPart1 = new string[] { "RUS" };
            NamePart1 = new string[] { "RUS" };
            // Size "3" has only the plain style, so it gives 1×1×1×10×2 = 20 rows.
            TickerPart2 = new string[] {"3"};
            NamePart2 = new string[] {" 3000"};
            TickerPart3 = new string[] { "" };
            NamePart3 = new string[] { "" };
            TickerPart4 = new string[] { "", "T", "HC", "CD", "CS", "E", "MP", "PD", "FS", "U" };
            NamePart4 = new string[] { " Composite", " Technology", " Health Care", " Cons Discr", " Cons Stapl", " Energy", 
                                       " Materials Proc", " Prod Durables", " Financial Svcs", " Utilities" };
            TickerPart5 = new string[] { "E", "M" };
            NamePart5 = new string[] { " Equal ETF", " Market ETF" };
            AddGroupAgg(table, TickerPart1, NamePart1, TickerPart2, NamePart2, TickerPart3, NamePart3, 
                        TickerPart4, NamePart4, TickerPart5, NamePart5, code);

            // code is not reassigned here, so the "MC" rows are generated with code "RUS" left
            // from the previous group: 60 rows.
            TickerPart1 = new string[] { "RUS" };
            NamePart1 = new string[] { "RUS" };
            TickerPart2 = new string[] { "MC" };
            NamePart2 = new string[] { " Midcap" };
            TickerPart3 = new string[] { "", "G", "V" };
            NamePart3 = new string[] { "", " Growth", " Value" };
            TickerPart4 = new string[] { "", "T", "HC", "CD", "CS", "E", "MP", "PD", "FS", "U" };
            NamePart4 = new string[] { " Composite", " Technology", " Health Care", " Cons Discr", " Cons Stapl", " Energy",
                                       " Materials Proc", " Prod Durables", " Financial Svcs", " Utilities" };
            TickerPart5 = new string[] { "E", "M" };
            NamePart5 = new string[] { " Equal ETF", " Market ETF" };
            AddGroupAgg(table, TickerPart1, NamePart1, TickerPart2, NamePart2, TickerPart3, NamePart3,
                        TickerPart4, NamePart4, TickerPart5, NamePart5, code);

            // A single empty sector fragment means no sector variants, giving 1×1×3×1×2 = 6 rows
            // under code "RUSPLUS".
            code = "RUSPLUS";
            TickerPart1 = new string[] { "RUS" };
            NamePart1 = new string[] { "RUS" };
            TickerPart2 = new string[] { "T2" };
            NamePart2 = new string[] { " 200" };
            TickerPart3 = new string[] { "", "G", "V" };
            NamePart3 = new string[] { "", " Growth", " Value" };
            TickerPart4 = new string[] { "" };
            NamePart4 = new string[] { "" };
            TickerPart5 = new string[] { "E", "M" };
            NamePart5 = new string[] { " Equal ETF", " Market ETF" };
            AddGroupAgg(table, TickerPart1, NamePart1, TickerPart2, NamePart2, TickerPart3, NamePart3,
                        TickerPart4, NamePart4, TickerPart5, NamePart5, code);

            // i is the fill index for the fragment arrays built from each dictionary below and is
            // reset to 0 before every group.
            int i = 0;
            code = "SECT";
            FillXSector();
            // The ticker fragments are the dictionary keys and the names are the title-cased
            // dictionary values; the empty first name fragment makes each name start with that
            // value. For a key K with value "oil", the row is "ZSKM", "ZSKM+" and "Oil Market".
            TickerPart1 = new string[] { "ZS" };
            NamePart1 = new string[] { "" };
            // The arrays are sized to the dictionary count and the loop fills one slot per key, so
            // every slot is set.
            TickerPart2 = new string[XSector.Count];
            NamePart2 = new string[XSector.Count];
            var enumKeysXS = XSector.Keys;
            foreach (string key in enumKeysXS)                
            {
                TickerPart2[i] = key;                 
                NamePart2[i] = CorrectUpperLow((string)XSector[key]);
                i++;
            }
            TickerPart3 = new string[] { "" };
            NamePart3 = new string[] { "" };
            TickerPart4 = new string[] { "" };
            NamePart4 = new string[] { "" };
            TickerPart5 = new string[] { "M" };
            NamePart5 = new string[] { " Market" };
            AddGroupAgg(table, TickerPart1, NamePart1, TickerPart2, NamePart2, TickerPart3, NamePart3,
                        TickerPart4, NamePart4, TickerPart5, NamePart5, code);

            code = "MIND";
            // Same construction with MIndustry keys under the "ZI" prefix and code "MIND".
            FillMIndustry();
            TickerPart1 = new string[] { "ZI" };
            NamePart1 = new string[] { "" };
            TickerPart2 = new string[MIndustry.Count];
            NamePart2 = new string[MIndustry.Count];
            var enumKeysMI = MIndustry.Keys;
            i = 0;
            foreach (string key in enumKeysMI)
            {
                TickerPart2[i] = key;
                NamePart2[i] = CorrectUpperLow((string)MIndustry[key]);
                i++;
            }
            TickerPart3 = new string[] { "" };
            NamePart3 = new string[] { "" };
            TickerPart4 = new string[] { "" };
            NamePart4 = new string[] { "" };
            TickerPart5 = new string[] { "M" };
            NamePart5 = new string[] { " Market" };
            AddGroupAgg(table, TickerPart1, NamePart1, TickerPart2, NamePart2, TickerPart3, NamePart3,
                        TickerPart4, NamePart4, TickerPart5, NamePart5, code);

            code = "XIND";
            // Same construction with XIndustry keys under the "ZSI" prefix and code "XIND".
            FillXIndustry();
            TickerPart1 = new string[] { "ZSI" };
            NamePart1 = new string[] { "" };
            TickerPart2 = new string[XIndustry.Count];
            NamePart2 = new string[XIndustry.Count];
            var enumKeysXI = XIndustry.Keys;
            i = 0;
            foreach (string key in enumKeysXI)
            {
                TickerPart2[i] = key;
                NamePart2[i] = CorrectUpperLow((string)XIndustry[key]);
                i++;
            }
            TickerPart3 = new string[] { "" };
            NamePart3 = new string[] { "" };
            TickerPart4 = new string[] { "" };
            NamePart4 = new string[] { "" };
            TickerPart5 = new string[] { "M" };
            NamePart5 = new string[] { " Market" };
            AddGroupAgg(table, TickerPart1, NamePart1, TickerPart2, NamePart2, TickerPart3, NamePart3,
                        TickerPart4, NamePart4, TickerPart5, NamePart5, code);

            code = "GSECT";
            // GSector is filled again before its keys are read and is used here with the "GS"
            // prefix and code "GSECT".
            FillGSector();
            TickerPart1 = new string[] { "GS" };
            NamePart1 = new string[] { "" };
            TickerPart2 = new string[GSector.Count];
            NamePart2 = new string[GSector.Count];
            var enumKeysGS = GSector.Keys;
            i = 0;
            foreach (string key in enumKeysGS)
            {
                TickerPart2[i] = key;
                NamePart2[i] = CorrectUpperLow((string)GSector[key]);
                i++;
            }
            TickerPart3 = new string[] { "" };
            NamePart3 = new string[] { "" };
            TickerPart4 = new string[] { "" };
            NamePart4 = new string[] { "" };
            TickerPart5 = new string[] { "M" };
            NamePart5 = new string[] { " Market" };
            AddGroupAgg(table, TickerPart1, NamePart1, TickerPart2, NamePart2, TickerPart3, NamePart3,
                        TickerPart4, NamePart4, TickerPart5, NamePart5, code);
            
            // Accepting here leaves the generated rows Unchanged; the ETF-based rows added next
            // stay in the Added state.
            table.AcceptChanges();

            // The ETF-based rows go into main.dataTableAggComposites, whichever table was passed
            // to this method.
            AddETFAsShareValueComposites();

            DateTime finish = DateTime.Now;
            TimeSpan during = finish - start;
        }

        /// <summary>
        /// Adds one row for every combination of the five fragment arrays, nested in order, so the
        /// row count is the product of the five ticker array lengths. An empty ticker array yields
        /// no rows. Each name array is indexed in parallel with its ticker array and must be at
        /// least as long.
        /// </summary>
        private static void AddGroupAgg(DataTable table, string[] TickerPart1, string[] NamePart1, string[] TickerPart2, 
                                        string[] NamePart2, string[] TickerPart3, string[] NamePart3, 
                                        string[] TickerPart4, string[] NamePart4, string[] TickerPart5, string[] NamePart5, 
                                        string code)
        {
            int i = 0;
            int j = 0;
            int k = 0;
            int l = 0;
            int m = 0;
            StringBuilder TickerAgg = new StringBuilder();
            StringBuilder NameAgg = new StringBuilder();
            for (i = 0; i < TickerPart1.Length; i++)
                for (j = 0; j < TickerPart2.Length; j++)
                    for (k = 0; k < TickerPart3.Length; k++)
                        for (l = 0; l < TickerPart4.Length; l++)
                            for (m = 0; m < TickerPart5.Length; m++)
                            {
                                // The two builders are reused across iterations, so they are
                                // emptied before each combination is written.
                                TickerAgg.Remove(0, TickerAgg.Length);
                                NameAgg.Remove(0, NameAgg.Length);

                                TickerAgg.AppendFormat("{0}{1}{2}{3}{4}", TickerPart1[i], TickerPart2[j], TickerPart3[k],
                                                                          TickerPart4[l], TickerPart5[m]);
                                NameAgg.AppendFormat("{0}{1}{2}{3}{4}", NamePart1[i], NamePart2[j], NamePart3[k], 
                                                                        NamePart4[l], NamePart5[m]);

                                DataRow currentRow = table.NewRow();

                                currentRow["StandardTicker"] = TickerAgg.ToString() + "+"; 
                                currentRow["CustomTicker"] = TickerAgg.ToString();
                                currentRow["CompositesName"] = NameAgg.ToString();
                                // Two exact tickers get their own codes: "SP5E", from "SP", "5",
                                // two empty fragments and "E", maps to "SP500", and "SP5M" maps to
                                // "SP500MW". Every other ticker takes the group code.
                                if (TickerAgg.ToString() == "SP5E")
                                    currentRow["Code"] = "SP500";
                                else if (TickerAgg.ToString() == "SP5M")
                                    currentRow["Code"] = "SP500MW";
                                else
                                    currentRow["Code"] = code;
                                table.Rows.Add(currentRow);
                            }
        }

        /// <summary>
        /// Adds one composite row per ETF listed in a downloaded ticker file. Each row's standard
        /// ticker is the ETF ticker plus "+", its custom ticker the ETF ticker plus ".S", its name
        /// the Company value and its code "ETF". A null main.dataTableETF returns at once, and an
        /// empty one is loaded first from the ETF universe file.
        /// </summary>
        private static void AddETFAsShareValueComposites()
        {
            StringCollection ticker = new StringCollection();
            if (main.dataTableETF == null)
                return;
            if (main.dataTableETF.Rows.Count == 0)
                FillTickerCompanyData(main.dataTableETF, TypeOfUniverseList.exchangeTradedFunds, null);
            
            string fileName = "EtfList.txt";
            string filePath = ConstantsHolder.userRootDir + "\\Temp\\" + fileName;
            string url = null;
            // The test-environment setting chooses which configured address the ticker list is
            // downloaded from.
            if (Settings.Default.TEnvironment)
                url = SettingsURLs.Default.AggCompositesTikersListTE;
            else
                url = SettingsURLs.Default.AggCompositesTikersList;
            
            DownloadFile(url, fileName, filePath, 10000, "Add ETF As Share Value Composites", true);



            StringBuilder where = new StringBuilder();
            // Only a file present at filePath after the download step is read; without one nothing
            // is added.
            if (File.Exists(filePath))
            {
                string line = null;
                StringCollection tickers = new StringCollection();
                using (StreamReader reader = new StreamReader(filePath))
                {
                    while ((line = reader.ReadLine()) != null)
                    {
                        string[] items = line.Split('\t');
                        // Split always returns at least one element, so items[0] exists; a blank
                        // line contributes an empty ticker.
                        tickers.Add(items[0]);
                    }
                }
                if (tickers.Count > 0)
                {
                    where.Append(" ticker IN ( ");
                    // Example: tickers A and B give " ticker IN (  'A',  'B'  ) ", with embedded
                    // single quotes doubled.
                    for (int i = 0; i < tickers.Count; i++)
                    {
                        if (i < tickers.Count - 1)
                            where.AppendFormat(" '{0}', ", tickers[i].Replace("'", "''"));
                        else
                            where.AppendFormat(" '{0}' ", tickers[i].Replace("'", "''"));
                    }
                    where.Append(" ) ");
                }

                // When the file has no lines, the filter stays empty and Select returns every ETF
                // row, so each one is added.
                DataRow[] resTickersRows = main.dataTableETF.Select(where.ToString());
                for (int i = 0; i < resTickersRows.Length; i++)
                {
                    DataRow currentRow = main.dataTableAggComposites.NewRow();
                    currentRow["StandardTicker"] = (string)resTickersRows[i]["Ticker"] + "+";
                    currentRow["CustomTicker"] = (string)resTickersRows[i]["Ticker"] + ".S";
                    currentRow["CompositesName"] = (string)resTickersRows[i]["Company"];
                
                    currentRow["Code"] = "ETF";

                    main.dataTableAggComposites.Rows.Add(currentRow);
                }
            }
        }

    }
}
