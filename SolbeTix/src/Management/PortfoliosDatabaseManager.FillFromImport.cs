/*
 * Turns the shared import list into portfolio snapshot rows. It visits the entries grouped by
 * portfolio code and snapshot date, checks and resolves each ticker, works out shares and cost
 * basis, and folds repeated tickers of a run into one row. While doing so it keeps the shared
 * lookup tables and their hash indexes in step: snapshot dates, groups, subgroups, portfolio
 * information, membership, navigation and ticker correspondence. When the fill is marked
 * independent, new rows for these tables are not added. State moves through instance fields of the
 * partial class, including lineWraper, which holds the current import entry. Each fully processed
 * entry is removed from the import list, and progress and elapsed time are reported through the
 * optional progress form and the trace log.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using System.Linq;
using SolbeTix.GUI;

namespace SolbeTix.Management
{
	public sealed partial class PortfoliosDatabaseManager
	{
        /// <summary>
        /// Fills a snapshot table from CommonFunctions.importList. With asConsolidated set, the
        /// group, date, portfolio and membership bookkeeping is skipped, and rows keep only market
        /// values plus, for portfolio "A", the price. With itIsIndepended set, new date, group,
        /// subgroup, portfolio and membership rows are built but never added to their tables or
        /// indexes. A null progressForm turns progress reporting off. A blank ticker or portfolio
        /// code returns early, without the closing timing trace.
        /// </summary>
        public void FillFromCompaungImportPortfolio(FormProgress progressForm, bool asConsolidated, DataTable temoTableForFilling, bool itIsIndepended)
        {
            // Rows go into the caller's table when one is passed, otherwise into
            // portfolioSnapShot. Whichever table is chosen is emptied first, so its earlier rows
            // are gone in both cases.
            DataTable workPortfolioSnapShotTable = (temoTableForFilling == null) ? portfolioSnapShot : temoTableForFilling;
            workPortfolioSnapShotTable.Clear();

            // Index of the rows added in the current run, keyed by date + code + ticker, used to
            // fold repeated tickers into one row. It is cleared only when a new portfolio/date run
            // starts in the non-consolidated path, so in consolidated mode it spans the whole
            // import.
            Hashtable hash = new Hashtable();
            // Start time for the elapsed-seconds trace written after the loop.
            DateTime date1 = DateTime.Now;
            // Running sum of shares for the current portfolio/date run, reset together with
            // totalPercentAssets each time a new run begins.
            double quantity = 0;
            double totalPercentAssets = 0;

            string ticker = null;

            // Taken before the loop starts removing entries, so it reflects the full import size.
            int count = CommonFunctions.importList.Count;
            int recordCount = 0;
            if (progressForm != null)
            {
                // The bar gets three units per entry plus a margin of ten entries. For example, 50
                // entries give a maximum of (50 + 10) * 3 = 180.
                progressForm.progressBar.Maximum = (count + 10) * 3;
                progressForm.progressBar.Value = 0;
                progressForm.IncriseProgress();
            }

            // Values from the previous processed line. Comparing against them, ignoring case,
            // shows where a new date, group, subgroup or portfolio run starts. They begin empty,
            // so the first line starts new runs unless its own values are empty as well.
            string prevGroupName = string.Empty;
            string groupName;
            string prevSubGroupName = string.Empty;
            string subGroupName;
            string prevPortfolioCode = string.Empty;
            string portfolioCode;
            string prevSnapShotDate = string.Empty;
            string snapShotDate;

            // Group and subgroup names resolved for the current line. When a matching row is
            // already indexed, the name comes from that row.
            string tikerGroup = null;
            string tikerSubGroup = null;

            // Entries are sorted by portfolio code so that all holdings of one portfolio are
            // adjacent. The loop walks the array from the end, so codes are visited in descending
            // order. The "changed since previous row" checks below depend on this grouping.
            // Entries of one code are further ordered by snapshot date, so each date of a code
            // forms a single run.
            var importOrdered = CommonFunctions.importList.OrderBy(pair => pair.Value.PortfolioCode).ThenBy(pair => pair.Value.DateOfSnapShot);
            // Materialised into an array so that removing processed entries from importList inside
            // the loop does not disturb the iteration.
            var importPair = importOrdered.ToArray();

            // Key of the current entry in importList, used to remove that entry once it has been
            // processed.
            int index = -1;
            for (int i = importPair.Length - 1; i >= 0; i--)
            {
                // An exception anywhere in this block is logged and the loop moves on. That entry
                // then stays in importList, because its removal comes at the end of the block.
                try
                {
                    // lineWraper is not a local but an instance member; it holds the current entry
                    // until the loop ends and is set to null afterwards.
                    lineWraper = importPair[i].Value;
                    index = importPair[i].Key;

                    recordCount++;
                    // Progress advances once every Step records. With a Step of 10, records 10,
                    // 20, 30 and so on each move the bar.
                    if (progressForm != null && recordCount % progressForm.progressBar.Step == 0)
                        progressForm.IncriseProgress();

                    // A blank ticker ends the whole import, not just this entry. Entries processed
                    // before it keep their rows and have already been removed from importList.
                    if (lineWraper.Ticker.Trim().Length == 0)
                    {
                        CommonFunctions.TraceReport(false, false, false, "", "Load From Compaund Import List:\r\nTicker in import file is empty. Proccess has been aborted.");
                        return;
                    }

                    // Validation runs on the upper-cased ticker, while the corrected ticker
                    // further down is validated exactly as returned.
                    bool valid = ZBaseWrapper.CommonParts.CommonFunctions.ValidateTicker(lineWraper.Ticker.ToUpper());
                    if (!valid)
                    {
                        // Tickers containing "e+" in any letter case are skipped without a
                        // correction attempt. The continue bypasses the removal at the end, so
                        // such entries stay in importList.
                        if (lineWraper.Ticker.ToLower().IndexOf("e+") != -1)
                            continue;

                        // The original spelling is kept only so the correction can be reported in
                        // the trace.
                        string prevTicker = string.Copy(lineWraper.Ticker);
                        lineWraper.Ticker = ZBaseWrapper.CommonParts.CommonFunctions.TryCorrectTicker(lineWraper.Ticker);

                        valid = ZBaseWrapper.CommonParts.CommonFunctions.ValidateTicker(lineWraper.Ticker);
                        // A trace entry is written only when the corrected ticker passes
                        // validation.
                        if (valid)
                            CommonFunctions.TraceReport(false, false, false, "", "Load From Compaund Import List:\r\nTicker in import file <" +
                                prevTicker + "> has been corrected to <" + lineWraper.Ticker + ">");
                    }

                    // A ticker still invalid after correction is skipped. Like the "e+" case, the
                    // entry is not removed from importList.
                    if (!valid)
                       continue;

                    // Apostrophes are stripped from group and subgroup names, which lets them be
                    // placed unescaped in the navigation filter below. The portfolio code keeps
                    // its apostrophes and is escaped in that filter instead.
                    groupName = lineWraper.GroupName.Trim().Replace("'", "");
                    subGroupName = lineWraper.SubGroupName.Trim().Replace("'", "");
                    portfolioCode = lineWraper.PortfolioCode.Trim();
                    // The date is converted once here, and the converted value is used in every
                    // key and comparison. Row columns pass this already converted value through
                    // the same conversion again.
                    snapShotDate = CommonFunctions.ConvertManualModelSnapShotDateFromNewToOld(lineWraper.DateOfSnapShot.Trim());

                    // A blank portfolio code ends the whole import, the same as a blank ticker
                    // does.
                    if (portfolioCode.Length == 0)
                    {
                        return;
                    }

                    //----Start,   Fill portfolio CallForTheMoment
                    if (!asConsolidated)
                    {
                        // A new snapshot date is registered once in listOfSnapShotsDates with
                        // WasUpload "False". It is also indexed in hashListOfSnapShotsDates, so
                        // later runs of the same date skip it.
                        if (string.Compare(snapShotDate, prevSnapShotDate, true) != 0)
                        {
                            if (!hashListOfSnapShotsDates.ContainsKey(snapShotDate) && !itIsIndepended)
                            {
                                DataRow snapShotDateRow = listOfSnapShotsDates.NewRow();
                                snapShotDateRow["DateOfSnapShot"] = snapShotDate;
                                snapShotDateRow["WasUpload"] = "False"; //default for new items
                                listOfSnapShotsDates.Rows.Add(snapShotDateRow);
                                hashListOfSnapShotsDates.Add(snapShotDate, snapShotDateRow);
                            }
                        }

                        // A new group lookup happens when the group or the date changes. Setting
                        // prevSubGroupName to null forces the subgroup check below to run as well,
                        // because comparing a trimmed name with null never gives zero.
                        if (string.Compare(groupName, prevGroupName, true) != 0 || string.Compare(snapShotDate, prevSnapShotDate, true) != 0)
                        {
                            prevGroupName = groupName;
                            prevSubGroupName = null;
                            // Groups are indexed by the lower-cased "date;group", so lookups
                            // ignore case. An existing row supplies its stored spelling of the
                            // name.
                            if (hashGroups.ContainsKey((snapShotDate + ";" + groupName).ToLower()))
                            {
                                tikerGroup = (string)((DataRow)hashGroups[(snapShotDate + ";" + groupName).ToLower()])["GroupName"];
                            }
                            else
                            {
                                // When itIsIndepended is set, the new row is used only for its
                                // name and is neither added nor indexed. The same group is
                                // therefore built again on the next run.
                                DataRow groupRow = groups.NewRow();
                                groupRow["DateOfSnapShot"] = CommonFunctions.ConvertManualModelSnapShotDateFromNewToOld(snapShotDate);
                                groupRow["GroupName"] = groupName;
                                if (!itIsIndepended)
                                {
                                    groups.Rows.Add(groupRow);
                                    hashGroups.Add((snapShotDate + ";" + groupName).ToLower(), groupRow);
                                }

                                tikerGroup = (string)groupRow["GroupName"];
                            }
                        }

                        if (string.Compare(subGroupName, prevSubGroupName, true) != 0 || string.Compare(snapShotDate, prevSnapShotDate, true) != 0)
                        {
                            prevSubGroupName = subGroupName;
                            // Subgroups are indexed by the lower-cased "date;group;subgroup". The
                            // same subgroup name under two different groups therefore gives two
                            // rows.
                            if (hashSubGroups.ContainsKey((snapShotDate + ";" + groupName + ";" + subGroupName).ToLower()))
                            {
                                tikerSubGroup = (string)((DataRow)hashSubGroups[(snapShotDate + ";" + groupName + ";" + subGroupName).ToLower()])["SubGroupName"];
                            }
                            else
                            {
                                DataRow subGroupRow = subGroups.NewRow();
                                subGroupRow["DateOfSnapShot"] = CommonFunctions.ConvertManualModelSnapShotDateFromNewToOld(snapShotDate);
                                subGroupRow["SubGroupName"] = subGroupName;
                                subGroupRow["GroupName"] = groupName;
                                if (!itIsIndepended)
                                {
                                    subGroups.Rows.Add(subGroupRow);
                                    hashSubGroups.Add((snapShotDate + ";" + groupName + ";" + subGroupName).ToLower(), subGroupRow);
                                }

                                tikerSubGroup = (string)subGroupRow["SubGroupName"];
                            }
                        }

                        // Start of a new portfolio/date run. Because entries are ordered by code
                        // and then by date, the lines of one run are adjacent. The per-run state
                        // (quantity, totalPercentAssets and the merge hash) is reset here.
                        if (string.Compare(portfolioCode, prevPortfolioCode, true) != 0 || string.Compare(snapShotDate, prevSnapShotDate, true) != 0)
                        {
                            // Records "date;code" for each portfolio touched, without duplicates.
                            // This key is not lower-cased, unlike the hash keys.
                            if ((!listOfUpdatedPortfolios.Contains(snapShotDate + ";" + portfolioCode)) && (!itIsIndepended))
                                listOfUpdatedPortfolios.Add(snapShotDate + ";" + portfolioCode);

                            quantity = 0.0;
                            totalPercentAssets = 0;
                            prevPortfolioCode = portfolioCode;
                            prevSnapShotDate = snapShotDate;

                            hash.Clear();

                            // Portfolio type is written as an empty string in both the update and
                            // the insert branch.
                            string portfoliotype = string.Empty;

                            string ownerName = lineWraper.ClientName.Trim().Replace("'", "");
                            // Portfolio information rows are maintained only when
                            // manualPortfolioManagement is off.
                            if (!manualPortfolioManagement)
                            {
                                // An existing information row is updated in place. Owner and type
                                // are overwritten, while description and long name change only
                                // when the import supplies non-blank text.
                                if (hashPortfoliosInformation.ContainsKey((snapShotDate + ";" + portfolioCode).ToLower()))
                                {
                                    DataRow pRow1 = (DataRow)hashPortfoliosInformation[(snapShotDate + ";" + portfolioCode).ToLower()];
                                    pRow1["OwnerName"] = ownerName;
                                    pRow1["PortfolioType"] = portfoliotype;
                                    if (lineWraper.PortfolioDescription != null && lineWraper.PortfolioDescription.Trim().Length > 0)
                                        pRow1["PortfolioDescription"] = lineWraper.PortfolioDescription;
                                    if (lineWraper.PortfolioLongName != null && lineWraper.PortfolioLongName.Trim().Length > 0)
                                        pRow1["PortfolioLongName"] = lineWraper.PortfolioLongName;
                                }
                                else
                                {
                                    // A new information row takes the long name whenever it is
                                    // non-null, even if it is blank. An existing row above only
                                    // takes non-blank long names.
                                    DataRow pRow1 = portfoliosInformation.NewRow();
                                    pRow1["DateOfSnapShot"] = CommonFunctions.ConvertManualModelSnapShotDateFromNewToOld(snapShotDate);
                                    pRow1["PortfolioCode"] = portfolioCode;
                                    pRow1["OwnerName"] = ownerName;
                                    pRow1["PortfolioType"] = portfoliotype;
                                    if (lineWraper.PortfolioDescription != null && lineWraper.PortfolioDescription.Trim().Length > 0)
                                        pRow1["PortfolioDescription"] = lineWraper.PortfolioDescription;
                                    if (lineWraper.PortfolioLongName != null)
                                        pRow1["PortfolioLongName"] = lineWraper.PortfolioLongName;
                                    if (!itIsIndepended)
                                    {
                                        portfoliosInformation.Rows.Add(pRow1);
                                        hashPortfoliosInformation.Add((snapShotDate + ";" + portfolioCode).ToLower(), pRow1);
                                    }
                                }
                            }

                            // Membership keys join date and code with a separator but append group
                            // and subgroup directly; for example "d;p1" + "g" + "s" gives
                            // "d;p1gs". The membership row and the navigation check run only when
                            // this key is new.
                            if (!hashMembershipOfPotfolio.ContainsKey((snapShotDate + ";" + portfolioCode + groupName + subGroupName).ToLower()))
                            {
                                DataRow membershipOfPotfolioRow = membershipOfPotfolio.NewRow();
                                membershipOfPotfolioRow["DateOfSnapShot"] = CommonFunctions.ConvertManualModelSnapShotDateFromNewToOld(snapShotDate);
                                membershipOfPotfolioRow["PortfolioCode"] = portfolioCode;
                                membershipOfPotfolioRow["GroupName"] = groupName;
                                membershipOfPotfolioRow["SubGroupName"] = subGroupName;
                                if (!itIsIndepended)
                                {
                                    membershipOfPotfolio.Rows.Add(membershipOfPotfolioRow);
                                    hashMembershipOfPotfolio.Add((snapShotDate + ";" + portfolioCode + groupName + subGroupName).ToLower(), membershipOfPotfolioRow);
                                }

                                // Navigation rows ignore the snapshot date and are added even when
                                // itIsIndepended is set. An existing match on group, subgroup and
                                // code is enough to skip adding one.
                                DataRow[] navigationRow = navigation.Select("GroupName = '" + groupName + "' AND SubGroupName = '" + subGroupName + "' AND  PortfolioCode = '" + portfolioCode.Replace("'", "''") + "' ");
                                if (navigationRow.Length == 0)
                                {
                                    DataRow newNavigationRow = navigation.NewRow();
                                    newNavigationRow["PortfolioCode"] = portfolioCode;
                                    newNavigationRow["GroupName"] = groupName;
                                    newNavigationRow["SubGroupName"] = subGroupName;

                                    navigation.Rows.Add(newNavigationRow);
                                }
                            }

                            //--

                            DateTime schedule = DateTime.Now;

                            // Existing rows of this code and date are looked up in
                            // portfolioSnapShot, even when output goes to the caller's table. They
                            // are deleted so the imported lines replace them rather than add to
                            // them.
                            DataRow[] dRows = portfolioSnapShot.Select(string.Format(" PortfolioCode='{0}' AND DateOfSnapShot='{1}'  ",
                                portfolioCode.Replace("'", "''"), snapShotDate.Replace("'", "''")));
                            if  (dRows.Length != 0)
                            {
                                // DataRow.Delete marks each matching row as deleted, or removes it
                                // outright if it was added since the last AcceptChanges.
                                for (int i1 = dRows.Length - 1; i1 >= 0; i1--)
                                    dRows[i1].Delete();
                            }
                        }
                        else if (hashPortfoliosInformation.ContainsKey((snapShotDate + ";" + portfolioCode).ToLower()))
                        {
                            // Adding description for new portfolio (2010-11-05) 
                            DataRow pRow1 = (DataRow)hashPortfoliosInformation[(snapShotDate + ";" + portfolioCode).ToLower()];
                            // Within a run, a later line with a non-blank description overwrites
                            // the description stored for the portfolio.
                            if (lineWraper.PortfolioDescription != null && lineWraper.PortfolioDescription.Trim().Length > 0)
                                pRow1["PortfolioDescription"] = lineWraper.PortfolioDescription;
                        }
                    }
                  
                    //--End0
                    
                    DataRow row = workPortfolioSnapShotTable.NewRow();

                    // These start at zero and are overwritten from the import line. In the import,
                    // NaN marks a numeric value as missing.
                    double Shares = 0;
                    double CostBasisPerShare = 0;
                    double CostBasisTotal = 0;

                    string TickerType = null;
                    string SecurityName = string.Empty;
                    DataRow dr = null;
                    string SecurityNameTemp = string.Empty;
                    // The original ticker is kept because GetTickerInformation takes
                    // lineWraper.Ticker by ref and may rewrite it.
                    string TempTicker1 = lineWraper.Ticker;

                    // True when the line's security type code is one the client defines as cash.
                    bool cashTikerByClientsDefineCodes = CheckClientDefinedCodeForCashTikers(lineWraper.SecurityTypeCode);

                    CommonFunctions.TypeOfPortfoliosTicker typeOfTiker = CommonFunctions.TypeOfPortfoliosTicker.custom;
                    // Looks the ticker up in the mutual fund, ETF, full and cash tables of
                    // mainPortLib. It returns the ticker's type and, through the ref arguments, a
                    // possibly changed ticker and a security name.
                    typeOfTiker = CommonFunctions.GetTickerInformation(ref lineWraper.Ticker, ref dr, TempTicker1, ref SecurityNameTemp, CommonFunctions.mainPortLib.dataTableMF, CommonFunctions.mainPortLib.dataTableETF, CommonFunctions.mainPortLib.dataTableFull, CommonFunctions.mainPortLib.dataTableCash);
                    // A client-defined cash code overrides the lookup: the line becomes cash,
                    // keeps its original ticker and is named "CASH". A ticker that the lookup
                    // itself found as cash also gets its original spelling back.
                    if (cashTikerByClientsDefineCodes && typeOfTiker != CommonFunctions.TypeOfPortfoliosTicker.cash)
                    {
                        typeOfTiker = CommonFunctions.TypeOfPortfoliosTicker.cash;
                        lineWraper.Ticker = TempTicker1;
                        SecurityNameTemp = "CASH";
                    }
                    else if (typeOfTiker == CommonFunctions.TypeOfPortfoliosTicker.cash)
                    {
                        lineWraper.Ticker = TempTicker1;
                    }

                    DataRow tikerDataRow = null;
                    // Tickers unknown to the library are checked against tickerCorespondenceList.
                    // A mapping to a known type supplies the type and the security name. Otherwise
                    // the ticker stays custom and, if not yet listed, is added with empty mapping
                    // fields, and mainForm.corespondenceListWasUpdated is set.
                    if (typeOfTiker == CommonFunctions.TypeOfPortfoliosTicker.custom)
                    {
                        // tikerDataRow receives the correspondence row, whose LansaroTicker and
                        // LANSAROCompanyName columns are read when the mapped type is known.
                        typeOfTiker = GetCustomTickerType(lineWraper.Ticker, tickerCorespondenceList, out tikerDataRow);
                        if (typeOfTiker != CommonFunctions.TypeOfPortfoliosTicker.custom && typeOfTiker != CommonFunctions.TypeOfPortfoliosTicker.cash)
                        {
                            ticker = string.Copy((string)tikerDataRow["LansaroTicker"]);
                            SecurityName = string.Copy((string)tikerDataRow["LANSAROCompanyName"]);
                        }
                        else
                        {
                            // The ticker's apostrophes are doubled to keep the filter expression
                            // valid.
                            DataRow[] correspondeceRows = tickerCorespondenceList.Select(" CustomTicker = '" +
                                lineWraper.Ticker.Replace("'", "''") + "'");
                            if (correspondeceRows.Length == 0)
                            {
                                DataRow newCorespondenceRow = tickerCorespondenceList.NewRow();
                                newCorespondenceRow["CustomTicker"] = string.Copy(lineWraper.Ticker);
                                newCorespondenceRow["LansaroTicker"] = string.Empty;
                                newCorespondenceRow["LANSAROCompanyName"] = string.Empty;
                                newCorespondenceRow["LansaroTickerType"] = string.Empty;

                                // The new correspondence row is added even when itIsIndepended is
                                // set.
                                tickerCorespondenceList.Rows.Add(newCorespondenceRow);
                                mainForm.corespondenceListWasUpdated = true;
                            }

                            ticker = lineWraper.Ticker;
                        }
                    }
                    else
                    {
                        SecurityName = SecurityNameTemp;
                    }

                    // Maps the resolved type to the text stored in TickerType. The cash checks
                    // below compare against "Cash".
                    switch (typeOfTiker)
                    {
                        case CommonFunctions.TypeOfPortfoliosTicker.individualCompanies:
                            TickerType = "Stock";
                            break;
                        case CommonFunctions.TypeOfPortfoliosTicker.mutualFunds:
                            TickerType = "MF";
                            break;
                        case CommonFunctions.TypeOfPortfoliosTicker.exchangeTradedFunds:
                            TickerType = "ETF";
                            break;
                        case CommonFunctions.TypeOfPortfoliosTicker.cash:
                            TickerType = "Cash";
                            break;
                        default:
                            TickerType = "Custom";
                            break;
                    }

                    // The row stores the ticker from the import line. From a correspondence
                    // mapping, only the security name reaches the row.
                    ticker = lineWraper.Ticker;
                    row["PortfolioCode"] = portfolioCode;
                    row["Ticker"] = ticker;
                    row["TickerType"] = TickerType;

                    row["DateOfSnapShot"] = CommonFunctions.ConvertManualModelSnapShotDateFromNewToOld(snapShotDate); // 2010-05-11
                    // Stamped with the current local date in yyyy-MM-dd form.
                    row["DateOfUpdate"] = DateTime.Now.ToString("yyyy-MM-dd"); ;// 2012-06-28

                    if (lineWraper.LastPurchaseDate != null)
                        row["LastPurchaseDate"] = lineWraper.LastPurchaseDate;

                    if (lineWraper.SecurityTypeCode != null)
                        row["SecurityTypeCode"] = lineWraper.SecurityTypeCode;

                    // The import's own security name wins when it is non-blank. Otherwise the name
                    // found by the lookup or the mapping is used.
                    row["SecurityName"] = (lineWraper.SecurityName.Trim().Length != 0) ? lineWraper.SecurityName.Trim() : SecurityName;

                    if (lineWraper.SecurityCUSIP != null)
                        row["SecurityCUSIP"] = lineWraper.SecurityCUSIP;

                    if (lineWraper.Split_ExDate != null)
                        row["Split_ExDate"] = lineWraper.Split_ExDate;

                    if (lineWraper.Split_Factor != null)
                        row["Split_Factor"] = lineWraper.Split_Factor;

                    if (lineWraper.SecurityTypeDescription != null)
                        row["SecurityTypeDescription"] = lineWraper.SecurityTypeDescription;

                    if (lineWraper.SecurityTypeGroup != null)
                        row["SecurityTypeGroup"] = lineWraper.SecurityTypeGroup;

                    if (lineWraper.IndustryGroup != null)
                        row["IndustryGroup"] = lineWraper.IndustryGroup;

                    if (lineWraper.IndustrySector != null)
                        row["IndustrySector"] = lineWraper.IndustrySector;

                    if (lineWraper.AssetClass != null)
                        row["AssetClass"] = lineWraper.AssetClass;

                    if (lineWraper.FirstPurchaseDate != null)
                        row["FirstPurchaseDate"] = lineWraper.FirstPurchaseDate;

                    // Shares is written rounded to five decimals, but the unrounded value is used
                    // in the calculations below and in the running quantity.
                    Shares = lineWraper.Shares;
                    if (!Double.IsNaN(Shares))
                        row["Shares"] = Math.Round(Shares, 5);

                    // Both start as NaN so that values the import lacks stay unwritten. Only
                    // values that end up non-NaN are stored in the row.
                    CostBasisPerShare = double.NaN;
                    CostBasisTotal = double.NaN;

                    double preliminaryCostBasisPerShare = lineWraper.CostBasisPerShare;
                    double preliminaryCostBasisTotal = lineWraper.CostBasisTotal;

                    // Branch 1: the import has a per-share cost.
                    if (!Double.IsNaN(preliminaryCostBasisPerShare))
                    {
                        //1 CostBasisPerShare is not NaN
                        CostBasisPerShare = preliminaryCostBasisPerShare;
                        if (!Double.IsNaN(preliminaryCostBasisTotal))
                        {
                            //1.1 CostBasisTotal is not NaN
                            CostBasisTotal = preliminaryCostBasisTotal;
                            // With no share count, shares are inferred from cost. For a non-cash
                            // line, a total of 500 and a per-share cost of 25 give 500 / 25 = 20
                            // shares. For cash, the per-share value, or failing that the total,
                            // becomes the share count at a price of 1.
                            if (Double.IsNaN(Shares) || Shares == 0)
                            {
                                //1.1.1 Shares is NaN or 0
                                if (Math.Abs(CostBasisPerShare) >= 0.00001 || Math.Abs(CostBasisTotal) >= 0.00001)
                                {
                                    // The per-share value is checked first, so when both values
                                    // are non-zero it becomes the provisional cash share count.
                                    if ((string)row["TickerType"] == "Cash")
                                    {
                                        if (Math.Abs(CostBasisPerShare) >= 0.00001)
                                        {
                                            Shares = CostBasisPerShare;
                                            CostBasisPerShare = 1.0;
                                            row["Shares"] = Shares;
                                        }
                                        else if (Math.Abs(CostBasisTotal) >= 0.00001)
                                        {
                                            Shares = CostBasisTotal;
                                            CostBasisPerShare = 1.0;
                                            row["Shares"] = CostBasisTotal;
                                        }
                                        row["Price"] = 1.0;
                                    }
                                    else if (Math.Abs(CostBasisPerShare) >= 0.00001)
                                    {
                                        // Shares are inferred only when the per-share cost is
                                        // non-zero.
                                        Shares = CostBasisTotal / CostBasisPerShare;
                                        row["Shares"] = Shares;
                                    }
                                }
                            }

                            // With a share count, a non-zero total yields the per-share cost; for
                            // example, 500 over -20 shares gives 25, since the result is made
                            // positive. Otherwise a non-zero per-share cost yields the total. This
                            // threshold is 0.0001, while the other checks use 0.00001.
                            if (Math.Abs(Shares) >= 0.0001) // Shares != 0 
                            {
                                if (Math.Abs(CostBasisTotal) >= 0.00001)
                                {
                                    CostBasisPerShare = Math.Abs(CostBasisTotal / Shares);
                                }
                                else if (Math.Abs(CostBasisPerShare) >= 0.00001)
                                {
                                    //1.1.2 Shares != 0 && CostBasisTotal = 0
                                    CostBasisTotal = Shares * Math.Abs(CostBasisPerShare);
                                }
                            }

                            // A cash line ends with Shares equal to the rounded total and a unit
                            // price of 1, replacing any share count set above. For example, a
                            // per-share cost of 3, a total of 1000 and no shares first give 3
                            // shares, then this block makes it 1000 shares at 1.0.
                            if ((string)row["TickerType"] == "Cash")
                            {
                                Shares = Math.Round(CostBasisTotal, 5);
                                CostBasisPerShare = 1.0;
                                row["Shares"] = Shares;
                                row["Price"] = 1.0;
                            }
                        }
                        else
                        {
                            // Branch 1.2: there is no total in the import. With a share count,
                            // total = round(shares × |per-share|, 5); for example, 10 × 4.5 = 45,
                            // and a cash line then uses 45 as its shares at price 1. Without
                            // shares, the total stays NaN and is not written.
                            if (!Double.IsNaN(Shares))
                            {
                                CostBasisTotal = Math.Round(Shares * Math.Abs(CostBasisPerShare), 5);
                                if ((string)row["TickerType"] == "Cash")
                                {
                                    Shares = CostBasisTotal;
                                    CostBasisPerShare = 1.0;
                                    row["Shares"] = CostBasisTotal;
                                    row["Price"] = 1.0;
                                }
                            }
                        }

                        // The stored per-share cost is made non-negative, while the total keeps
                        // its sign.
                        if (!Double.IsNaN(CostBasisTotal))
                            row["CostBasisTotal"] = Math.Round(CostBasisTotal, 5);
                        if (!Double.IsNaN(CostBasisPerShare))
                            row["CostBasisPerShare"] = Math.Round(Math.Abs(CostBasisPerShare), 5);
                    }
                    else
                    {
                        // Branch 2: there is no per-share cost. It is derived only when total and
                        // shares both exist and are both non-zero; for example, a total of 300
                        // over -12 shares gives 25. A zero share count discards the total as well.
                        CostBasisPerShare = double.NaN;
                        if (!Double.IsNaN(preliminaryCostBasisTotal) && !Double.IsNaN(Shares))
                        {
                            CostBasisTotal = preliminaryCostBasisTotal;
                            if (Math.Abs(Shares) >= 0.00001)
                            {
                                if (Math.Abs(CostBasisTotal) >= 0.00001)
                                {
                                    CostBasisPerShare = Math.Round(Math.Abs(CostBasisTotal / Shares), 5);
                                }
                            }
                            else
                            {
                                CostBasisTotal = double.NaN;
                            }
                        }
                        else
                        {
                            CostBasisTotal = double.NaN;
                        }

                        // On a cash line, a usable total becomes the share count at a price of 1.
                        if (!Double.IsNaN(CostBasisTotal))
                        {
                            if ((string)row["TickerType"] == "Cash")
                            {
                                Shares = CostBasisTotal;
                                CostBasisPerShare = 1.0;
                                row["Shares"] = Math.Round(CostBasisTotal, 5);
                                row["Price"] = 1.0;
                            }
                            row["CostBasisTotal"] = Math.Round(CostBasisTotal, 5);
                        }

                        if (!Double.IsNaN(CostBasisPerShare))
                            row["CostBasisPerShare"] = Math.Round(Math.Abs(CostBasisPerShare), 5);
                    }

                    // NaN shares are left out of the running quantity.
                    if (!Double.IsNaN(Shares))
                        quantity += Shares;

                    // Consolidated mode keeps a price only for portfolio "A", matched ignoring
                    // case. It does so only when fieldsList entry 37 maps to Price, and never for
                    // cash.
                    if (asConsolidated && string.Compare((string)row["PortfolioCode"], "A", true) == 0 &&
                        fieldsList[37].column == "Price" &&
                        !Double.IsNaN(lineWraper.Price) && (string)row["TickerType"] != "Cash")
                    {
                        row[fieldsList[37].column] = Math.Round(lineWraper.Price, 5);
                    }


                    // Non-consolidated lines of portfolios other than "A" keep their performance
                    // columns. Each source value that is not NaN is copied, rounded to five
                    // decimals, into the column fieldsList gives for that index.
                    if (!asConsolidated && string.Compare((string)row["PortfolioCode"], "A", true) != 0)
                    {
                        // Index 19 has no case, so its column keeps the new row's default. After
                        // each index, a non-null value in columns 19–31 is added to
                        // totalPercentAssets; the cast assumes these columns hold doubles.
                        for (int i1 = 19; i1 <= 31; i1++)
                        {
                            switch (i1)
                            {
                                case 20:
                                    if (!Double.IsNaN(lineWraper.QuarterlyTimeWeightedReturn))
                                        row[fieldsList[i1].column] = Math.Round(lineWraper.QuarterlyTimeWeightedReturn, 5);
                                    break;
                                case 21:
                                    if (!Double.IsNaN(lineWraper.QuarterlyWeights))
                                        row[fieldsList[i1].column] = Math.Round(lineWraper.QuarterlyWeights, 5);
                                    break;
                                case 22:
                                    if (!Double.IsNaN(lineWraper.MonthlyTimeWeightedReturn))
                                        row[fieldsList[i1].column] = Math.Round(lineWraper.MonthlyTimeWeightedReturn, 5);
                                    break;
                                case 23:
                                    if (!Double.IsNaN(lineWraper.MonthlyWeights))
                                        row[fieldsList[i1].column] = Math.Round(lineWraper.MonthlyWeights, 5);
                                    break;
                                case 24:
                                    if (!Double.IsNaN(lineWraper.DailyTimeWeightedReturn))
                                        row[fieldsList[i1].column] = Math.Round(lineWraper.DailyTimeWeightedReturn, 5);
                                    break;
                                case 25:
                                    if (!Double.IsNaN(lineWraper.DailyWeightsPercentAsset))
                                        row[fieldsList[i1].column] = Math.Round(lineWraper.DailyWeightsPercentAsset, 5);
                                    break;
                                case 26:
                                    if (!Double.IsNaN(lineWraper.YTDTimeWeightedReturns))
                                        row[fieldsList[i1].column] = Math.Round(lineWraper.YTDTimeWeightedReturns, 5);
                                    break;
                                case 27:
                                    if (!Double.IsNaN(lineWraper.YTDWeights))
                                        row[fieldsList[i1].column] = Math.Round(lineWraper.YTDWeights, 5);
                                    break;
                                case 28:
                                    if (!Double.IsNaN(lineWraper.QTDTimeWeightedReturns))
                                        row[fieldsList[i1].column] = Math.Round(lineWraper.QTDTimeWeightedReturns, 5);
                                    break;
                                case 29:
                                    if (!Double.IsNaN(lineWraper.QTDWeights))
                                        row[fieldsList[i1].column] = Math.Round(lineWraper.QTDWeights, 5);
                                    break;
                                case 30:
                                    if (!Double.IsNaN(lineWraper.MTDTimeWeightedReturns))
                                        row[fieldsList[i1].column] = Math.Round(lineWraper.MTDTimeWeightedReturns, 5);
                                    break;
                                case 31:
                                    if (!Double.IsNaN(lineWraper.MTDWeights))
                                        row[fieldsList[i1].column] = Math.Round(lineWraper.MTDWeights, 5);
                                    break;

                            }
                            if (!(row[fieldsList[i1].column] is DBNull))
                                totalPercentAssets += (double)row[fieldsList[i1].column];
                        }

                        // Index 37 stores the price, which cash lines never take.
                        for (int i1 = 32; i1 < 38; i1++)
                        {
                            switch (i1)
                            {
                                case 32:
                                    if (!Double.IsNaN(lineWraper.IRR))
                                        row[fieldsList[i1].column] = Math.Round(lineWraper.IRR, 5);
                                    break;
                                case 33:
                                    if (!Double.IsNaN(lineWraper.AverageCapitalBase))
                                        row[fieldsList[i1].column] = Math.Round(lineWraper.AverageCapitalBase, 5);
                                    break;
                                case 34:
                                    if (!Double.IsNaN(lineWraper.RealizedGainorLoss))
                                        row[fieldsList[i1].column] = Math.Round(lineWraper.RealizedGainorLoss, 5);
                                    break;
                                case 35:
                                    if (!Double.IsNaN(lineWraper.UnrealizedGainorLoss))
                                        row[fieldsList[i1].column] = Math.Round(lineWraper.UnrealizedGainorLoss, 5);
                                    break;
                                case 36:
                                    if (!Double.IsNaN(lineWraper.InterestPlusDividends))
                                        row[fieldsList[i1].column] = Math.Round(lineWraper.InterestPlusDividends, 5);
                                    break;
                                case 37:
                                    if (!Double.IsNaN(lineWraper.Price) && (string)row["TickerType"] != "Cash")
                                        row[fieldsList[i1].column] = Math.Round(lineWraper.Price, 5);
                                    break;
                            }
                        }

                        // Indices 48–54 carry the dividend rate, beginning and ending market
                        // values, gain/loss percentages and the purchase and withdrawal sums.
                        for (int i1 = 48; i1 <= 54; i1++)
                        {
                            switch (i1)
                            {
                                case 48:
                                    if (!Double.IsNaN(lineWraper.DividendRate))
                                        row[fieldsList[i1].column] = Math.Round(lineWraper.DividendRate, 5);
                                    break;
                                case 49:
                                    if (!Double.IsNaN(lineWraper.BeginningMarketValue))
                                        row[fieldsList[i1].column] = Math.Round(lineWraper.BeginningMarketValue, 5);
                                    break;
                                case 50:
                                    if (!Double.IsNaN(lineWraper.EndingMarketValue))
                                        row[fieldsList[i1].column] = Math.Round(lineWraper.EndingMarketValue, 5);
                                    break;
                                case 51:
                                    if (!Double.IsNaN(lineWraper.RealizedGainToLossPerc))
                                        row[fieldsList[i1].column] = Math.Round(lineWraper.RealizedGainToLossPerc, 5);
                                    break;
                                case 52:
                                    if (!Double.IsNaN(lineWraper.UnrealizedGainToLossPerc))
                                        row[fieldsList[i1].column] = Math.Round(lineWraper.UnrealizedGainToLossPerc, 5);
                                    break;
								case 53:
									if (!Double.IsNaN(lineWraper.SumOfAdditionalPurchases))
										row[fieldsList[i1].column] = Math.Round(lineWraper.SumOfAdditionalPurchases, 5);
									break;
								case 54:
                                    if (!Double.IsNaN(lineWraper.SumOfWithdrawSales))
                                        row[fieldsList[i1].column] = Math.Round(lineWraper.SumOfWithdrawSales, 5);
                                    break;
                            }
                        }

                    }
                    else
                    {
                        // Consolidated lines and portfolio "A" keep only beginning and ending
                        // market values. Purchase dates and columns 20–36, 48 and 51–54 are
                        // cleared. Column 37 is not cleared, so a price set above survives.
                        for (int i1 = 49; i1 <= 50; i1++)
                        {
                            switch (i1)
                            {
                                case 49:
                                    if (!Double.IsNaN(lineWraper.BeginningMarketValue))
                                        row[fieldsList[i1].column] = Math.Round(lineWraper.BeginningMarketValue, 5);
                                    break;
                                case 50:
                                    if (!Double.IsNaN(lineWraper.EndingMarketValue))
                                        row[fieldsList[i1].column] = Math.Round(lineWraper.EndingMarketValue, 5);
                                    break;
                            }
                        }

                        row["LastPurchaseDate"] = DBNull.Value;
                        row["FirstPurchaseDate"] = DBNull.Value;

                        for (int i1 = 20; i1 <= 36; i1++)
                            row[fieldsList[i1].column] = DBNull.Value;

                        for (int i1 = 48; i1 <= 48; i1++)
                            row[fieldsList[i1].column] = DBNull.Value;

                        for (int i1 = 51; i1 <= 54; i1++)
                            row[fieldsList[i1].column] = DBNull.Value;
                    }

                    //---------------------------------------------------------
                    try
                    {
                        // The merge key is the converted date + code + ticker with no separator. A
                        // first occurrence is added to the output and sets dataBaseIsChanged.
                        string key = (string)row["DateOfSnapShot"] + (string)row["PortfolioCode"] + (string)row["Ticker"];
                        if (!hash.ContainsKey(key))
                        {
                            workPortfolioSnapShotTable.Rows.Add(row);
                            hash.Add(key, row);

                            dataBaseIsChanged = true;
                        }
                        else
                        {
                            // A repeated ticker in the same run is folded into the row already
                            // added: shares and totals are summed, a missing value is filled from
                            // the new line, and the new row is dropped. For example, 10 shares
                            // costing 250 plus 5 costing 150 give 15 shares and a total of 400.
                            DataRow dRow = (DataRow)hash[key];

                            if (!(dRow["Shares"] is DBNull) && !(row["Shares"] is DBNull))
                            {
                                dRow["Shares"] = Math.Round((double)row["Shares"] +
                                    (double)dRow["Shares"], 5);
                            }
                            else if (dRow["Shares"] is DBNull && !(row["Shares"] is DBNull))
                            {
                                dRow["Shares"] = (double)row["Shares"];
                            }

                            if (!(dRow["CostBasisTotal"] is DBNull) && !(row["CostBasisTotal"] is DBNull))
                            {
                                dRow["CostBasisTotal"] = Math.Round((double)row["CostBasisTotal"] +
                                    (double)dRow["CostBasisTotal"], 5);
                            }
                            else if (dRow["CostBasisTotal"] is DBNull && !(row["CostBasisTotal"] is DBNull))
                            {
                                dRow["CostBasisTotal"] = (double)row["CostBasisTotal"];
                            }

                            // Two cash rows keep a per-share value of 1. Otherwise the per-share
                            // cost is recomputed from the merged sums when the new row has
                            // non-trivial shares and total; in the example above, 400 / 15 =
                            // 26.66667.
                            if ((string)row["TickerType"] == "Cash" && (string)dRow["TickerType"] == "Cash")
                            {
                                dRow["CostBasisPerShare"] = 1.0;
                            }
                            else if (!(row["Shares"] is DBNull) && !(row["CostBasisTotal"] is DBNull) &&
                                Math.Abs((double)row["Shares"]) > 0.0001 && Math.Abs((double)row["CostBasisTotal"]) > 0.0001)
                            {
                                dRow["CostBasisPerShare"] = Math.Round((double)dRow["CostBasisTotal"] / (double)dRow[
                                    "Shares"], 5);
                            }
                            

                            // Consolidated merging for portfolio "A" takes the newer price and
                            // sums market values. The == used here is case-sensitive, unlike the
                            // Compare used when the row was built.
                            if (asConsolidated && (string)row["PortfolioCode"] == "A")
                            {
                                if (fieldsList[37].column == "Price" && !(row[fieldsList[37].column] is DBNull))
                                    dRow[fieldsList[37].column] = (double)row[fieldsList[37].column];
                                for (int i1 = 49; i1 <= 50; i1++)
                                {
                                    if (!(dRow[fieldsList[i1].column] is DBNull) && !(row[fieldsList[i1].column] is DBNull))
                                    {
                                        dRow[fieldsList[i1].column] = Math.Round((double)row[fieldsList[i1].column] +
                                            (double)dRow[fieldsList[i1].column], 5);
                                    }
                                    else if (dRow[fieldsList[i1].column] is DBNull && !(row[fieldsList[i1].column] is DBNull))
                                    {
                                        dRow[fieldsList[i1].column] = (double)row[fieldsList[i1].column];
                                    }
                                }
                            }


                            // Non-consolidated merging: the last purchase date, Price and IRR take
                            // the newer value, while every other column from 20 to 37 is summed or
                            // filled; for example, weights of 0.2 and 0.3 merge to 0.5. "Newer"
                            // means later in the loop, which runs backwards.
                            if (!asConsolidated && (string)row["PortfolioCode"] != "A")
                            {
                                if (!(row["LastPurchaseDate"] is DBNull))
                                    dRow["LastPurchaseDate"] = (string)row["LastPurchaseDate"];

                                for (int i1 = 20; i1 <= 37; i1++)
                                {
                                    bool price = fieldsList[i1].column == "Price";
                                    bool irr = (fieldsList[i1].column == "IRR");
                                    if (price && !(row[fieldsList[i1].column] is DBNull))
                                        dRow[fieldsList[i1].column] = (double)row[fieldsList[i1].column];
                                    else if (irr && !(row["IRR"] is DBNull))
                                        dRow[fieldsList[i1].column] = (double)row[fieldsList[i1].column];
                                    else if (!(dRow[fieldsList[i1].column] is DBNull) && !(row[fieldsList[i1].column] is DBNull))
                                        dRow[fieldsList[i1].column] = Math.Round((double)row[fieldsList[i1].column] +
                                            (double)dRow[fieldsList[i1].column], 5);
                                    else if (dRow[fieldsList[i1].column] is DBNull && !(row[fieldsList[i1].column] is DBNull))
                                        dRow[fieldsList[i1].column] = (double)row[fieldsList[i1].column];
                                }

                                for (int i1 = 49; i1 <= 50; i1++)
                                {
                                    if (!(dRow[fieldsList[i1].column] is DBNull) && !(row[fieldsList[i1].column] is DBNull))
                                    {
                                        dRow[fieldsList[i1].column] = Math.Round((double)row[fieldsList[i1].column] +
                                            (double)dRow[fieldsList[i1].column], 5);
                                    }
                                    else if (dRow[fieldsList[i1].column] is DBNull && !(row[fieldsList[i1].column] is DBNull))
                                    {
                                        dRow[fieldsList[i1].column] = (double)row[fieldsList[i1].column];
                                    }
                                }
                            }
                            else
                            {
                                // For consolidated rows and portfolio "A", the merged row has the
                                // same columns cleared as new rows do, keeping only market values
                                // and price.
                                dRow["LastPurchaseDate"] = DBNull.Value;
                                dRow["FirstPurchaseDate"] = DBNull.Value;

                                for (int i1 = 20; i1 <= 36; i1++)
                                    dRow[fieldsList[i1].column] = DBNull.Value;

                                for (int i1 = 48; i1 <= 48; i1++)
                                    dRow[fieldsList[i1].column] = DBNull.Value;

                                for (int i1 = 51; i1 <= 54; i1++)
                                    dRow[fieldsList[i1].column] = DBNull.Value;
                            }
                        }
                    }
                    catch(Exception exc)
                    {
                        // A failure while adding or merging is logged here, and the entry is still
                        // removed from importList right after.
                        CommonFunctions.ExceptionReport(false, false, exc, "Fill data of Portfolio: " + portfolioSnapShot.TableName + ", Ticker: " + ticker);
                    }
                    //---------------------------------------------------------

					//--2012-012-04 , Start, code that compress underlying Dataset

					CommonFunctions.importList.Remove(index);

                    // Memory is cleared when i is a multiple of 100000, including i = 0, the last
                    // entry processed. For example, 250000 entries trigger it at i = 200000,
                    // 100000 and 0.
                    if (i % 100000 == 0)
                    {
                        CommonFunctions.ClearMemory();
                    }

                    //--2012-012-04 , End, code that compress underlying Dataset
                }
                catch(Exception exc)
                {
                    // Outer catch. The log names the last resolved ticker, which can belong to an
                    // earlier line if the failure came before this line's ticker was assigned.
                    CommonFunctions.ExceptionReport(false, false, exc, "Fill data of Portfolio: " + portfolioSnapShot.TableName + ", Ticker: " + ticker);
                }
            }

            // Clears the current-entry field. This line is not reached when the loop returned
            // early.
            lineWraper = null;

            DateTime date2 = DateTime.Now;
            TimeSpan elapsedTime = date2.Subtract(date1);


            // Reports the elapsed time in seconds with two decimals; for example, 12340 ms gives
            // "12.34".
            CommonFunctions.TraceReport(false, false, false, (elapsedTime.TotalMilliseconds / 1000.0).ToString("0.00"), 
                "Load From Compaund Import List");	
        }
	}
}
