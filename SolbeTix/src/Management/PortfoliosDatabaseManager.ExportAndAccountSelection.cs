/*
 * Exports selected portfolios to per-portfolio text files, resolves old custom tickers, and keeps
 * a per-database cache of navigation rows at group, subgroup and account level. The export reads
 * the holdings of all requested portfolios through GetContextOfListOfPortfolios, classifies each
 * portfolio by whether its shares or weights sum to non-zero, and writes its Stock, ETF and MF
 * lines through AddTickersGroup. PrepareSetOfDataRows rebuilds the cache in cascade, group before
 * subgroup before account, with separate fields for the shared ('S') and user ('U') libraries;
 * NeedRefreshGroups and NeedRefreshSubGroup read those same fields to tell callers whether a
 * rebuild is due. The two AddSetOfCheckedAccounts methods query membership rows and add one
 * consolidation entry per portfolio, keyed by lower-cased group, subgroup and code.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SolbeTix.Constants;
using SolbeTix.GUI;
using SolbeTix.Controls;
using SolbeTix.Properties;
using System.IO;
using System.Data.SQLite;

namespace SolbeTix.Management
{
    public sealed partial class PortfoliosDatabaseManager
    {
        #region ************* ExportPortfoliosForUpload
		/// <summary>
		/// this method will add all the portfolios included in the collection of portfolios names to a temporary file
		/// </summary>
        /// <param name="listOfPortfoliosNames">collection of string type "accountCode;userName"</param>
		/// <returns> A collection of string containing the name with path of all the file with all the aditional 
        /// information on this portfolio</returns>
		public StringCollection ExportPortfoliosForUpload( StringCollection listOfPortfoliosNames, string weight)
		{
			// Returned even when nothing is exported: an empty input list, or no context rows,
			// gives an empty collection and creates no files.
			StringCollection fileNamesWithPath = new StringCollection();
			if (listOfPortfoliosNames.Count > 0)
			{
				CommonFunctions.ClearMemory();

                DataTable elementsSetOfRows = null;

				string portfolioCode = null;
				string userName = null;

                // Holdings for every requested portfolio are fetched once, for the active data
                // set, database type and the hierarchy pad's snapshot date; each portfolio's rows
                // are then picked out of this one table by PortfolioCode below.
                elementsSetOfRows = GetContextOfListOfPortfolios(mainForm.activeDataSet, mainForm.activeDatabaseType,
                    mainForm.activePortfolioHierarchyPad.mainDateOfSnapShot, listOfPortfoliosNames, false);
                if (elementsSetOfRows != null && elementsSetOfRows.Rows.Count > 0)
					{
                        for (int i = 0; i < listOfPortfoliosNames.Count; i++)
                        {
                            // Export just data of last date.....
                            string[] words = listOfPortfoliosNames[i].Split(';');
                            // Each entry must have the form "accountCode;userName"; an entry
                            // without ';' makes words[1] throw, and nothing here catches it.
                            portfolioCode = words[0];
                            userName = words[1];

                            // When GetPortfolioInfo returns null the portfolio is skipped and no
                            // file is produced for it.
                            DataRow _portfolioInfo = GetPortfolioInfo(mainForm.activeDatabaseType, userName, portfolioCode);

                            if (_portfolioInfo != null)
                            {
                                double _iShare = 0;
                                double _iWgt = 0;

                                try
                                {
                                    // Compute returns an object; when no row matches, SUM yields
                                    // DBNull and the cast throws, so the empty catch leaves the
                                    // total at 0, which counts as no shares. Quotes in the code
                                    // are doubled for the DataTable filter syntax, e.g. O'NEIL
                                    // becomes 'O''NEIL'.
                                    _iShare = (double)elementsSetOfRows.Compute(" SUM ( Shares ) ", "PortfolioCode='" + portfolioCode.Replace("'", "''") + "' ");
                                }
                                catch
                                { }

                                try
                                {
                                    // Same pattern for the sum of DailyWeightsPercentAsset; any
                                    // failure leaves it at 0.
                                    _iWgt = (double)elementsSetOfRows.Compute(" SUM ( DailyWeightsPercentAsset ) ", "PortfolioCode='" + portfolioCode.Replace("'", "''") + "' ");

                                }
                                catch
                                {
                                }

                                // Totals within 1e-05 of zero count as absent, and shares win
                                // whenever they are present: shares 0 and weight 100 gives
                                // "Tickers & Weight"; shares 500 and weight 100 gives "Tickers &
                                // Shares"; both 0 gives plain "Tickers".
                                string _loopPortfolioType = "Tickers & Shares"; //.txs
                                if (Math.Abs(_iShare) <= 1e-05 && Math.Abs(_iWgt) <= 1e-05)
                                    _loopPortfolioType = "Tickers";
                                else
                                    if (Math.Abs(_iShare) > 1e-05 && Math.Abs(_iWgt) <= 1e-05)
                                    _loopPortfolioType = "Tickers & Shares"; //.txs
                                else
                                    if (Math.Abs(_iShare) <= 1e-05 && Math.Abs(_iWgt) > 1e-05)
                                    _loopPortfolioType = "Tickers & Weight"; //.txw
                                else
                                    _loopPortfolioType = "Tickers & Shares";

                                string _type = null;
                                // The label picks the file extension here and the line layout in
                                // AddTickersGroup, so both switches must use the same strings.
                                switch (_loopPortfolioType)
                                {
                                    case "Tickers":
                                        _type = ".txt";
                                        break;
                                    case "Tickers & Shares":
                                        _type = ".txs";
                                        break;
                                    case "Tickers & Weight":
                                        _type = ".txw";
                                        break;
                                    default:
                                        _type = ".txt";
                                        break;
                                }

                                // Only Stock, ETF and MF rows are exported, each group sorted by
                                // ticker; rows of any other TickerType for this portfolio are left
                                // out of the file.
                                DataRow[] _rows = elementsSetOfRows.Select("PortfolioCode='" + portfolioCode.Replace("'", "''") + "' AND TickerType='Stock' ", "Ticker ASC");
                                DataRow[] _rows1 = elementsSetOfRows.Select("PortfolioCode='" + portfolioCode.Replace("'", "''") + "' AND TickerType='ETF' ", "Ticker ASC");
                                DataRow[] _rows2 = elementsSetOfRows.Select("PortfolioCode='" + portfolioCode.Replace("'", "''") + "' AND TickerType='MF' ", "Ticker ASC");

                                // Creation of export templory file with all his information
                                // Decide if this a file with weight or not...			
                                string strTempFilename = string.Format(@"{0}\Temp\{1}_{2}_{3}{4}", ConstantsHolder.userRootDir, ConstantsHolder.userName, portfolioCode, weight, _type);
                                // The name built above is
                                // <userRootDir>\Temp\<ConstantsHolder.userName>_<portfolioCode>_<weight><ext>,
                                // e.g. code P1, weight W and shares give ..._P1_W.txs; it uses the
                                // application's user name, not the one parsed from the entry. A
                                // file is written only when at least one Stock, ETF or MF row
                                // exists.
                                if ((_rows != null && _rows.Length > 0) || (_rows1 != null && _rows1.Length > 0) || (_rows2 != null && _rows2.Length > 0))
                                {

                                    // StreamWriter(path) creates or overwrites the file; the using
                                    // block closes it before the path is added to the result.
                                    // Groups are written in the order Stock, ETF, MF.
                                    using (StreamWriter wr = new StreamWriter(strTempFilename))
                                    {
                                        #region *********** Stock
                                        AddTickersGroup(_loopPortfolioType,
                                            _rows, wr);

                                        AddTickersGroup(_loopPortfolioType,
                                            _rows1, wr);

                                        AddTickersGroup(_loopPortfolioType,
                                            _rows2, wr);
                                        #endregion

                                    }

                                    // we generated an intermediate templory file
                                    fileNamesWithPath.Add(strTempFilename); // function return...
                                    // Lets the UI process pending messages between portfolios
                                    // during a long export.
                                    Application.DoEvents();

                                }
                            }



                        }
                    
                }
			}
			return fileNamesWithPath;

		}

        /// <summary>
        /// Writes one line per row in the layout named by pType: the ticker alone, or the ticker, a
        /// tab and the Shares or DailyWeightsPercentAsset value. An unknown pType writes nothing;
        /// rows must not be null.
        /// </summary>
        private void AddTickersGroup(string pType,
            DataRow[] rows, StreamWriter wr)
        {
            for (int i = 0; i < rows.Length; i++)
            {

                string typeOfTicker = (string)rows[i]["TickerType"];
                if (typeOfTicker == "NONE")
                {
                    // TryCorrectOldCustomTicker is called with newRow null, so any correction it
                    // makes goes into this row itself before the line below reads its Ticker
                    // column.
                    typeOfTicker = TryCorrectOldCustomTicker(rows, i, typeOfTicker, mainForm.dataTableMF, mainForm.dataTableETF, mainForm.dataTableFull, mainForm.dataTableCash, null);
                }


                switch (pType)
                {
                    case "Tickers":
                        wr.WriteLine((string)rows[i]["Ticker"]);
                        break;
                    case "Tickers & Shares":
                        // The DataRow indexer returns DBNull rather than null for a missing value,
                        // and DBNull prints as an empty string, giving "TICKER" followed by a tab
                        // and nothing; a value of 12.5 gives "TICKER", a tab and "12.5".
                        wr.WriteLine((string)rows[i]["Ticker"] + "\t" + (rows[i]["Shares"] == null ? null : rows[i]["Shares"].ToString()));
                        break;
                    case "Tickers & Weight":
                        wr.WriteLine((string)rows[i]["Ticker"] + "\t" + (rows[i]["DailyWeightsPercentAsset"] == null ? null : rows[i]["DailyWeightsPercentAsset"].ToString()));
                        break;
                    default:
                        break;
                }                                
            }
        }
        #endregion

        #region ****************** TryCorrectOldCustomTicker
        /// <summary>
        /// Resolves a row whose type is Custom, or whose ticker is CASH in any case, against the
        /// MF, ETF, full and cash tables, and returns the resolved type name: Stock, MF, ETF, Cash,
        /// or Custom when nothing matched. Any other row returns typeOfTicker unchanged.
        /// Corrections go to newRow when it is given, otherwise to rows[i]; other rows of the array
        /// are only read.
        /// </summary>
        public static string TryCorrectOldCustomTicker(DataRow[] rows, int i, string typeOfTicker, 
            DataTable dataTableMF, DataTable dataTableETF, DataTable dataTableFull, DataTable dataTableCash,
            DataRow newRow)
        {
            
            if (typeOfTicker == "Custom" || string.Compare((string)rows[i]["Ticker"], "CASH", true) == 0)
            {
                string tickerMod = (string)rows[i]["Ticker"];
                
                DataRow _security = null;
                string tickerOrig = tickerMod;
                string securityName = string.Empty;
                // GetTickerInformation receives the ticker by ref and may replace it with the
                // resolved symbol, and fills securityName; tickerOrig keeps the value as read so
                // the two can be compared.
                CommonFunctions.TypeOfPortfoliosTicker _type = CommonFunctions.GetTickerInformation(ref tickerMod, ref _security,
                    tickerOrig, ref securityName,
                    dataTableMF, dataTableETF, dataTableFull, dataTableCash);

                // A rename is attempted only for a row that is neither deleted nor detached and
                // whose resolved ticker differs from the current one ignoring case, e.g. OLDFUND
                // resolved to NEWFUND; a change of case alone is not written.
                bool updateIt = (rows[i].RowState != DataRowState.Deleted && rows[i].RowState != DataRowState.Detached) &&
                                    string.Compare((string)rows[i]["Ticker"], tickerMod, true) != 0 &&
                                    string.Compare((string)rows[i]["Ticker"], tickerOrig, true) == 0;

                if (updateIt)
                {
                    // If another live row in the same array already holds the resolved ticker,
                    // renaming would leave two rows with one ticker, so the rename is cancelled
                    // and a trace line is written; the type is still resolved below.
                    var others = from row in rows
                                    where row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached &&
                                    string.Compare((string)row["Ticker"], tickerMod, true) == 0 &&
                                    string.Compare((string)row["Ticker"], tickerOrig, true) != 0
                                    select (string)row["Ticker"];
                    var otherTickers = others.ToArray();
                    if (otherTickers.Length > 0)
                    {
                        updateIt = false;
                        CommonFunctions.TraceReport(false, false, false, "0", "\r\nTry correct old custom ticker: " + tickerOrig + " on this: " + tickerMod + ". But account alredy has it.");
                    }
                }

                // For Stock, MF and ETF the Ticker and SecurityName are written only when updateIt
                // holds, so a blocked rename still returns the resolved type.
                switch (_type)
                {
                    case CommonFunctions.TypeOfPortfoliosTicker.individualCompanies:
                        typeOfTicker = "Stock";
                        if (updateIt)
                        {
                            if (newRow == null)
                            {
                                rows[i]["Ticker"] = tickerMod;
                                rows[i]["SecurityName"] = securityName;
                            }
                            else
                            {
                                newRow["Ticker"] = tickerMod;
                                newRow["SecurityName"] = securityName;

                            }
                        }
                        break;
                    case CommonFunctions.TypeOfPortfoliosTicker.mutualFunds:
                        typeOfTicker = "MF";
                        if (updateIt)
                        {
                            if (newRow == null)
                            {
                                rows[i]["Ticker"] = tickerMod;
                                rows[i]["SecurityName"] = securityName;
                            }
                            else
                            {
                                newRow["Ticker"] = tickerMod;
                                newRow["SecurityName"] = securityName;

                            }
                        }
                        break;
                    case CommonFunctions.TypeOfPortfoliosTicker.exchangeTradedFunds:
                        typeOfTicker = "ETF";
                        if (updateIt)
                        {
                            if (newRow == null)
                            {
                                rows[i]["Ticker"] = tickerMod;
                                rows[i]["SecurityName"] = securityName;
                            }
                            else
                            {
                                newRow["Ticker"] = tickerMod;
                                newRow["SecurityName"] = securityName;

                            }
                        }
                        break;
                    // Cash only refreshes SecurityName, and does so even when updateIt is false;
                    // the ticker itself is not renamed here.
                    case CommonFunctions.TypeOfPortfoliosTicker.cash:
                        typeOfTicker = "Cash";
                        if (newRow == null)
                        {
                            rows[i]["SecurityName"] = securityName;
                        }
                        else
                        {
                            newRow["SecurityName"] = securityName;

                        }
                        break;
                    // Any ticker type not matched above comes back as Custom, with the row left
                    // unchanged.
                    default:
                        typeOfTicker = "Custom";
                        break;
                }
            }
            return typeOfTicker;
        }
        #endregion

        #region ************* PrepareSetOfDataRows
        /// <summary>
        /// Rebuilds, only where needed, the cached navigation rows for one database: 'S' uses the
        /// shared library's fields and data set, 'U' the user ones. Refresh cascades downward: a
        /// rebuilt group forces its subgroup and account levels, and a rebuilt subgroup forces the
        /// account level. Calling with group, subGroup and account all empty clears that database's
        /// cache and rebuilds every level.
        /// </summary>
        public void PrepareSetOfDataRows(string group, string subGroup, string account, string mainDateOfSnapShot,
             string type, FormProgress progressForm)
        {

            // today and todayEnd time each stage; the elapsed seconds are traced with two
            // decimals, e.g. 1530 ms is reported as 1.53.
            DateTime today = DateTime.Now;
            DateTime todayEnd = DateTime.Now;

            TimeSpan tSpan = todayEnd - today;
            // type must be non-empty, since type[0] throws on an empty string; a first character
            // other than 'S' or 'U' leaves mainDataSet null, so the navigation lookup below fails.
            char typeBD = type[0];
            DataSet mainDataSet = null;

            bool refreshGroup = false;
            bool refreshSubGroup = false;
            bool refreshAccount = false;


            switch (typeBD)
            {
                case 'S':
                    if (group.Length==0 && subGroup.Length==0 && account.Length==0)
                    {
                        // Reset

                        dbRowsGroupShared = null;
                        dbRowsSubGroupShared = null;
                        dbRowsAccountsShared = null;

                        dbGroupNameShared = null;
                        dbSubGroupNameShared = null;
                        dbAccountNameShared = null;
                        dbDateOfSnapShotShared = null;

                        refreshGroup = true;
                        refreshSubGroup = true;
                        refreshAccount = true;
                    }
                    mainDataSet = mainForm.dataSetSharedPortfolioLibrary;
                    break;

                case 'U':
                    if (group.Length == 0 && subGroup.Length == 0 && account.Length == 0)
                    {
                        // Reset

                        dbRowsGroupUser = null;
                        dbRowsSubGroupUser = null;
                        dbRowsAccountsUser = null;

                        dbGroupNameUser = null;
                        dbSubGroupNameUser = null;
                        dbAccountNameUser = null;
                        dbDateOfSnapShotUser = null;

                        refreshGroup = true;
                        refreshSubGroup = true;
                        refreshAccount = true;
                    }
                    mainDataSet = mainForm.dataSetUserPortfolioLibrary;
                    break;
            }


            string strNameGroup = string.Empty;
            string strNameSubGroup = string.Empty;
            string strNameAcccount = string.Empty;

            string portLib = "SELECT * FROM navigation";
            string filterGroupByUserRights = CommonFunctions.mainPortLib.GetGroupFilterByUserRights(typeBD.ToString());
            if (filterGroupByUserRights.Length > 0 && filterGroupByUserRights.IndexOf("'NOTHING'") == -1)
            {
                portLib += "  WHERE " + filterGroupByUserRights;

                filterGroupByUserRights = " AND " + filterGroupByUserRights;
            }
            else
                filterGroupByUserRights = string.Empty;

            DataTable navigation = mainDataSet.Tables["navigation"];
            // All navigation rows of the chosen library, sorted by group, subgroup and code; used
            // for the group lookup below.
            DataRow[] displayRows = navigation.Select("", "GroupName ASC, SubGroupName ASC, PortfolioCode ASC");
            if (group.Length > 0)
            {
                switch (typeBD)
                {
                    case 'S':
                        // Comparisons ignore case, and a null cached name never equals a non-empty
                        // request, so the first call after a reset rebuilds. An empty group
                        // argument keeps the cached group unless the reset above already set the
                        // flag.
                        if (string.Compare(dbGroupNameShared, group, true) != 0 ||
                            string.Compare(dbDateOfSnapShotShared, mainDateOfSnapShot, true) != 0)
                            refreshGroup = true;
                        break;

                    case 'U':
                        if (string.Compare(dbGroupNameUser, group, true) != 0 ||
                            string.Compare(dbDateOfSnapShotUser, mainDateOfSnapShot, true) != 0)
                            refreshGroup = true;
                        break;
                }

            }
            // Load after comparison
            strNameGroup = group;
            // Local variables...
            DataRow[] _tempDisplaySecurityRowsGroup = null;
            DataRow[] _tempDisplaySecurityRowsSubGroup = null;
            DataRow[] _tempDisplaySecurityRowsAccountCode = null;

            if (refreshGroup)
            {
                today = DateTime.Now;
                refreshSubGroup = true;
                refreshAccount = true;

                bool emptyGroup = false;
                string strNameGroupTmp = group;
                // Looks for the requested group case-insensitively among all navigation rows; an
                // empty result marks the group as missing.
                var qGroup = from row in displayRows
                             where string.Compare((string)row["GroupName"], strNameGroupTmp, true) == 0
                             select (string)row["GroupName"];

                string[] array1 = qGroup.ToArray();

                if (array1.Length == 0)
                    emptyGroup = true;

                _tempDisplaySecurityRowsGroup = SolbeTix.Management.CommonFunctions.GroupDisplayRowsByGroup(displayRows);

                // A missing group falls back to the GroupName of the first row returned by
                // GroupDisplayRowsByGroup, e.g. a group 'Old' no longer in the library with
                // 'Alpha' first yields 'Alpha'; an existing group, or no rows at all, keeps the
                // requested name.
                strNameGroup = (_tempDisplaySecurityRowsGroup.Length > 0 && emptyGroup == true) ? (string)_tempDisplaySecurityRowsGroup[0]["GroupName"] : group;



                if (progressForm != null)
                {
                    progressForm.IncriseProgress();
                }
                todayEnd = DateTime.Now;
                tSpan = todayEnd - today;
                CommonFunctions.TraceReport(false, false, false, (tSpan.TotalMilliseconds / 1000.0).ToString("0.00"), "Prepare Set of Groups");

            }

            // Later levels filter by this name: the one just resolved if the group was rebuilt,
            // otherwise the cached one, so an empty group argument reuses the last group stored.
            string localGroupName = null;
            switch (typeBD)
            {
                case 'S':
                    localGroupName = (refreshGroup) ? strNameGroup : dbGroupNameShared;
                    break;

                case 'U':
                    localGroupName = (refreshGroup) ? strNameGroup : dbGroupNameUser;
                    break;
            }
            // refreshSubGroup
            if (subGroup.Length > 0)
            {
                switch (typeBD)
                {
                    case 'S':
                        // The subgroup is rebuilt if the effective group, the subgroup or the
                        // snapshot date differs from the cache; an empty subGroup argument leaves
                        // the decision to the group level.
                        if (string.Compare(dbGroupNameShared, localGroupName, true) != 0 ||
                            string.Compare(dbSubGroupNameShared, subGroup, true) != 0 ||
                            string.Compare(dbDateOfSnapShotShared, mainDateOfSnapShot, true) != 0)
                            refreshSubGroup = true;

                        break;

                    case 'U':
                        if (string.Compare(dbGroupNameUser, localGroupName, true) != 0 ||
                            string.Compare(dbSubGroupNameUser, subGroup, true) != 0 ||
                            string.Compare(dbDateOfSnapShotUser, mainDateOfSnapShot, true) != 0)
                            refreshSubGroup = true;
                        break;
                }

            }
            if (refreshSubGroup)
            {
                refreshAccount = true;
                today = DateTime.Now;

                // Only rows of the effective group are considered, with its quotes doubled for the
                // filter syntax.
                DataRow[] temp = navigation.Select("GroupName = '" + (localGroupName ?? string.Empty).Replace("'", "''") + "' ", "GroupName ASC, SubGroupName ASC, PortfolioCode ASC");
                bool emptySubGroup = false;

                temp = SolbeTix.Management.CommonFunctions.GroupDisplayRowsBySubGroup(temp);
                var qSubGroup = from row in temp
                             where string.Compare((string)row["SubGroupName"], subGroup, true) == 0
                             select (string)row["SubGroupName"];

                string[] array1 = qSubGroup.ToArray();

                if (array1.Length == 0)
                    emptySubGroup = true;

                _tempDisplaySecurityRowsSubGroup = temp;

                // Same fallback as for groups: a missing subgroup is replaced by the SubGroupName
                // of the first grouped row, otherwise the requested name is kept.
                strNameSubGroup = (_tempDisplaySecurityRowsSubGroup.Length > 0 && emptySubGroup == true) ? (string)_tempDisplaySecurityRowsSubGroup[0]["SubGroupName"] : subGroup;


                todayEnd = DateTime.Now; tSpan = todayEnd - today;
                CommonFunctions.TraceReport(false, false, false, (tSpan.TotalMilliseconds / 1000.0).ToString("0.00"), "Prepare Set of Sub Groups");

            }

            // Effective subgroup for the account level, chosen the same way as localGroupName.
            string localSubGroupName = null;
            switch (typeBD)
            {
                case 'S':
                    localSubGroupName = (refreshSubGroup) ? strNameSubGroup : dbSubGroupNameShared;

                    break;

                case 'U':
                    localSubGroupName = (refreshSubGroup) ? strNameSubGroup : dbSubGroupNameUser;

                    break;
            }

            // refreshAccount
            if (account.Length > 0)
            {
                // An account is rebuilt when group, subgroup, account or date differs from the
                // cache; when account is empty, the else below still forces a rebuild whenever
                // both group and subGroup are given.
                switch (typeBD)
                {
                    case 'S':
                        if (string.Compare(dbGroupNameShared, localGroupName, true) != 0 ||
                            string.Compare(dbSubGroupNameShared, localSubGroupName, true) != 0 ||
                            string.Compare(dbAccountNameShared, account, true) != 0 ||
                            string.Compare(dbDateOfSnapShotShared, mainDateOfSnapShot, true) != 0)
                            refreshAccount = true;
                        break;

                    case 'U':
                        if (string.Compare(dbGroupNameUser, localGroupName, true) != 0 ||
                            string.Compare(dbSubGroupNameUser, localSubGroupName, true) != 0 ||
                            string.Compare(dbAccountNameUser, account, true) != 0 ||
                            string.Compare(dbDateOfSnapShotUser, mainDateOfSnapShot, true) != 0)
                            refreshAccount = true;
                        break;
                }

            }
            else
                if (group.Length > 0 && subGroup.Length > 0)
                    refreshAccount = true;


            if (refreshAccount)
            {
                // Navigation rows of the effective group and subgroup; their portfolio codes
                // become the IN list of the query below.
                DataRow[] temp = navigation.Select("GroupName = '" + (localGroupName ?? string.Empty).Replace("'", "''") + "'  AND SubGroupName = '" + (localSubGroupName ?? string.Empty).Replace("'", "''") + "' ",
                    "GroupName ASC, SubGroupName ASC, PortfolioCode ASC");

                today = DateTime.Now;

                string command = null;

                temp = SolbeTix.Management.CommonFunctions.GroupDisplayRowsByAccount(temp);

                bool emptyAccount = false;
                var qAccount = from row in temp
                                where string.Compare((string)row["PortfolioCode"], account, true) == 0
                                select (string)row["PortfolioCode"];

                string[] array1 = qAccount.ToArray();

                if (array1.Length == 0)
                    emptyAccount = true;

                // A requested account missing from the subgroup falls back to the first grouped
                // row's PortfolioCode.
                strNameAcccount = (temp.Length > 0 && emptyAccount == true) ? (string)temp[0]["PortfolioCode"] : account;

                var qAccounts = from row in temp
                                select (string)row["PortfolioCode"];

                string[] arrayPortfolioCodes = qAccounts.ToArray();

                // Builds the code list with quotes doubled and commas between items, so codes A1
                // and B'2 give, in effect, PortfolioCode IN ( 'A1', 'B''2' ).
                StringBuilder builderQuery = new StringBuilder();
                builderQuery.Append("  PortfolioCode IN (  ");
                for (int i = 0; i < arrayPortfolioCodes.Length; i++)
                {
                    if (i < arrayPortfolioCodes.Length - 1)
                        builderQuery.AppendFormat(" '{0}', ", arrayPortfolioCodes[i].Replace("'", "''"));
                    else
                        builderQuery.AppendFormat(" '{0}' ", arrayPortfolioCodes[i].Replace("'", "''"));
                }
                builderQuery.Append(" ) ");

                todayEnd = DateTime.Now;
                tSpan = todayEnd - today;

                today = DateTime.Now;
                // Pickup the most last date for every portfolio
                command = "Select DateOfSnapShot,PortfolioCode,PortfolioAlias,PortfolioLongName,OwnerShortName,PortfolioDescription,PortfolioType from PortfoliosInformation Where " +
                    builderQuery.ToString() + "  AND DateOfSnapShot IN (SELECT DateOfSnapShot from ListOfSnapShotsDates WHERE DateOfSnapShot <= '" + (mainDateOfSnapShot ?? string.Empty).Replace("'", "''") + "' OR DateOfSnapShot = 'Model' OR DateOfSnapShot = 'Manual' ) group by PortfolioCode order by DateOfSnapShot DESC ";

                // Queries PortfoliosInformation for the listed codes, restricted to snapshot dates
                // on or before mainDateOfSnapShot or marked Model or Manual, grouped by
                // PortfolioCode and ordered newest date first; dates are compared as text.
                DataTable dataTableLastDates = GetElements(type, command, mainDataSet.Tables["PortfoliosInformation"]);
                if (dataTableLastDates.Rows.Count <= 0)
                {
                    // This will getaway with future dates if it is necesary
                    command = "Select DateOfSnapShot,PortfolioCode,PortfolioAlias,PortfolioLongName,OwnerShortName,PortfolioDescription,PortfolioType from PortfoliosInformation Where " +
                    builderQuery.ToString() + "  AND DateOfSnapShot IN (SELECT DateOfSnapShot from ListOfSnapShotsDates WHERE DateOfSnapShot >= '" + (mainDateOfSnapShot ?? string.Empty).Replace("'", "''") + "' OR DateOfSnapShot = 'Model' OR DateOfSnapShot = 'Manual' ) group by PortfolioCode order by DateOfSnapShot DESC ";

                    // Second try when nothing was dated on or before the requested snapshot: the
                    // same query, but allowing later dates.
                    dataTableLastDates = GetElements(type, command, mainDataSet.Tables["PortfoliosInformation"]);

                    if (dataTableLastDates.Rows.Count <= 0)
                    {
                        // Last resort with no code or date filter, so any portfolio in
                        // PortfoliosInformation can appear.
                        command = "Select DateOfSnapShot,PortfolioCode,PortfolioAlias,PortfolioLongName,OwnerShortName,PortfolioDescription,PortfolioType from PortfoliosInformation group by PortfolioCode order by DateOfSnapShot DESC ";

                        dataTableLastDates = GetElements(type, command, mainDataSet.Tables["PortfoliosInformation"]);
                    }
                }
                mainDataSet.Tables["PortfoliosInformation"].AcceptChanges();

                todayEnd = DateTime.Now;
                tSpan = todayEnd - today;

                today = DateTime.Now;
                _tempDisplaySecurityRowsAccountCode = dataTableLastDates.Select("", "PortfolioCode ASC");

                // Keeps one row per PortfolioCode, the first of each group in the code-sorted
                // order, so a code returned several times appears once in the cache.
                var selectDuplicatePortfolioCodesQuery =
                    from sccRow in _tempDisplaySecurityRowsAccountCode
                    group sccRow by sccRow["PortfolioCode"];

                List<DataRow> _listOfDataRows = new List<DataRow>();
                foreach (var group1 in selectDuplicatePortfolioCodesQuery)
                {
                    _listOfDataRows.Add(group1.First());
                }

                _tempDisplaySecurityRowsAccountCode = _listOfDataRows.ToArray();
                // The snapshot date stored in the cache becomes the date of the first result row,
                // which can differ from the requested one when only an earlier or later snapshot
                // exists; the NeedRefresh methods later compare against this stored value.
                mainDateOfSnapShot = (dataTableLastDates.Rows.Count > 0) ? (string)dataTableLastDates.Rows[0]["DateOfSnapShot"] :
                    mainDateOfSnapShot;


                todayEnd = DateTime.Now; tSpan = todayEnd - today;
                CommonFunctions.TraceReport(false, false, false, (tSpan.TotalMilliseconds / 1000.0).ToString("0.00"), "Prepare Set of Portfolios");

            }


            // Only levels rebuilt in this call overwrite their cached rows and name; the others
            // keep their previous values. The snapshot date is written every time, even when
            // nothing was rebuilt.
            switch (typeBD)
            {
                case 'S':
                    if (_tempDisplaySecurityRowsGroup != null)
                    {
                        dbRowsGroupShared = _tempDisplaySecurityRowsGroup;
                        dbGroupNameShared = strNameGroup;
                    }

                    if (_tempDisplaySecurityRowsSubGroup != null)
                    {
                        dbRowsSubGroupShared = _tempDisplaySecurityRowsSubGroup;
                        dbSubGroupNameShared = strNameSubGroup;
                    }

                    if (_tempDisplaySecurityRowsAccountCode != null)
                    {
                        dbRowsAccountsShared = _tempDisplaySecurityRowsAccountCode;
                        dbAccountNameShared = strNameAcccount;
                    }

                    dbDateOfSnapShotShared = mainDateOfSnapShot;

                    break;

                case 'U':
                    if (_tempDisplaySecurityRowsGroup != null)
                    {
                        dbRowsGroupUser = _tempDisplaySecurityRowsGroup;
                        dbGroupNameUser = strNameGroup;
                    }

                    if (_tempDisplaySecurityRowsSubGroup != null)
                    {
                        dbRowsSubGroupUser = _tempDisplaySecurityRowsSubGroup;
                        dbSubGroupNameUser = strNameSubGroup;
                    }

                    if (_tempDisplaySecurityRowsAccountCode != null)
                    {
                        dbRowsAccountsUser = _tempDisplaySecurityRowsAccountCode;
                        dbAccountNameUser = strNameAcccount;
                    }

                    dbDateOfSnapShotUser = mainDateOfSnapShot;
                    break;
            }


            // Second progress step; the first is taken only when the group level was rebuilt.
            if (progressForm != null)
            {
                progressForm.IncriseProgress();
            }

        }
        #endregion

        #region ************* AddSetOfCheckedAccounts
		/// <summary>
		/// Adds a consolidation entry for every portfolio that belongs to the given group and
		/// subgroup in MembershipOfPotfolio within the snapshot window, leaving entries already in
		/// portConsolidationList untouched. group and subGroup must be non-null because the keys
		/// are built from their lower-cased text.
		/// </summary>
		public void AddSetOfCheckedAccountsBySubGroup(string group, string subGroup, string mainDateOfSnapShot, 
             string type, SortedList<string, PortfolioHierarchyPad.PortfolioConsolidationStatus> portConsolidationList)
        {

            
            char typeBD = type[0];

            string portLib = null;

            string strNameGroup = group;
            string strNameSubGroup = subGroup;
    
            DataRow[] _tempDisplaySecurityRowsAccountCode = null;

            // Rows qualify when dated on or before mainDateOfSnapShot and after
            // ConstantsHolder.maxSnapShotHistory, or marked Model or Manual; the comparison is
            // textual, and the LIMIT from settings caps how many rows are read.
            portLib = "Select Distinct DateOfSnapShot, PortfolioCode, PortfolioAlias, GroupName, SubGroupName " +
                " from MembershipOfPotfolio " +
                " Where (GroupName = '" + (strNameGroup ?? string.Empty).Replace("'", "''") + "'  AND SubGroupName = '" + (strNameSubGroup ?? string.Empty).Replace("'", "''") + "' )  " +
                " AND (( DateOfSnapShot <= '" + (mainDateOfSnapShot ?? string.Empty).Replace("'", "''") + "' AND DateOfSnapShot > '" + ConstantsHolder.maxSnapShotHistory + "' ) " +
                " OR DateOfSnapShot = 'Model' OR DateOfSnapShot = 'Manual') " +
                " LIMIT  " + SolbeTix.Properties.Settings.Default.SqlSelectLimit.ToString() + " ";


            DataTable set = GetElements(type, portLib, null);
            // A result with no columns is treated as no data; otherwise rows are sorted by code
            // and newest date first and passed through GroupDisplayRowsByAccount before the loop.
            if (set.Columns.Count > 0)
            {
                _tempDisplaySecurityRowsAccountCode = set.Select("", "PortfolioCode ASC, DateOfSnapShot DESC");
                _tempDisplaySecurityRowsAccountCode = CommonFunctions.GroupDisplayRowsByAccount(_tempDisplaySecurityRowsAccountCode);
            }
            else
            {
                _tempDisplaySecurityRowsAccountCode = new DataRow[0];
            }     
            #region ************* Reset Array Lists

            // Prepare list


            for (int i = 0; i < _tempDisplaySecurityRowsAccountCode.Length; i++)
            {
                string loopPortfolioCode = (string)_tempDisplaySecurityRowsAccountCode[i]["PortfolioCode"];
                string loopDateOfSnapShot = (string)_tempDisplaySecurityRowsAccountCode[i]["DateOfSnapShot"];
                // Keys are lower-case "group;subgroup;code", e.g. Growth, Tech and AB1 give
                // "growth;tech;ab1", so names differing only in case map to one entry. New entries
                // are created with true and "None", keep the original casing and carry the row's
                // snapshot date.
                if (!portConsolidationList.ContainsKey(strNameGroup.ToLower() + ";" + strNameSubGroup.ToLower() + ";" + loopPortfolioCode.ToLower()))
                {
                    portConsolidationList.Add((string)(strNameGroup.ToLower() + ";" + strNameSubGroup.ToLower() + ";" + loopPortfolioCode.ToLower()),
                      new PortfolioHierarchyPad.PortfolioConsolidationStatus(true, "None",
                    strNameGroup, strNameSubGroup, loopPortfolioCode, loopDateOfSnapShot));
                }

            }
            #endregion
        }

        /// <summary>
        /// Same as the subgroup version but for a whole group: every subgroup of the group is
        /// included, and each entry's subgroup comes from its row, so one portfolio listed in two
        /// subgroups yields two keys.
        /// </summary>
        public void AddSetOfCheckedAccountsByGroup(string group, string mainDateOfSnapShot, string type, 
            SortedList<string, PortfolioHierarchyPad.PortfolioConsolidationStatus> portConsolidationList)
        {


            char typeBD = type[0];

            string portLib = null;

            string strNameGroup = group;

            DataRow[] _tempDisplaySecurityRowsAccountCode = null;

            // Same date window and LIMIT as in AddSetOfCheckedAccountsBySubGroup, filtered by
            // group only.
            portLib = "Select Distinct DateOfSnapShot, PortfolioCode, PortfolioAlias, GroupName, SubGroupName " +
                " from MembershipOfPotfolio " +
                " Where (GroupName = '" + (strNameGroup ?? string.Empty).Replace("'", "''") + "' ) " +
                " AND (( DateOfSnapShot <= '" + (mainDateOfSnapShot ?? string.Empty).Replace("'", "''") + "' AND DateOfSnapShot > '" + ConstantsHolder.maxSnapShotHistory + "' ) " +
                " OR DateOfSnapShot = 'Model' OR DateOfSnapShot = 'Manual') " +
                " LIMIT  " + SolbeTix.Properties.Settings.Default.SqlSelectLimit.ToString() + " ";


            DataTable set = GetElements(type, portLib, null);
            if (set.Columns.Count > 0)
            {
                _tempDisplaySecurityRowsAccountCode = set.Select("", "PortfolioCode ASC, DateOfSnapShot DESC");
                _tempDisplaySecurityRowsAccountCode = CommonFunctions.GroupDisplayRowsByAccount(_tempDisplaySecurityRowsAccountCode);
            }
            else
            {
                _tempDisplaySecurityRowsAccountCode = new DataRow[0];
            }
            #region ************* Reset Array Lists

            // Prepare list


            for (int i = 0; i < _tempDisplaySecurityRowsAccountCode.Length; i++)
            {
                string loopPortfolioCode = (string)_tempDisplaySecurityRowsAccountCode[i]["PortfolioCode"];
                string loopDateOfSnapShot = (string)_tempDisplaySecurityRowsAccountCode[i]["DateOfSnapShot"];


                string loopSubGroupName = (string)_tempDisplaySecurityRowsAccountCode[i]["SubGroupName"];

                // The key uses the row's SubGroupName; existing keys are skipped, so repeated
                // calls add only portfolios not yet in the list.
                if (!portConsolidationList.ContainsKey(strNameGroup.ToLower() + ";" + loopSubGroupName.ToLower() + ";" + loopPortfolioCode.ToLower()))
                {
                    portConsolidationList.Add((string)(strNameGroup.ToLower() + ";" + loopSubGroupName.ToLower() + ";" + loopPortfolioCode.ToLower()),
                      new PortfolioHierarchyPad.PortfolioConsolidationStatus(true, "None",
                    strNameGroup, loopSubGroupName, loopPortfolioCode, loopDateOfSnapShot));
                }


            }
            #endregion
        }
        #endregion

        #region **************** NeedRefreshGroups
        /// <summary>
        /// Reports whether the cached group level of the 'S' or 'U' database is out of date; any
        /// other first character of type returns false. A snapshot date that differs from the
        /// cached one triggers a refresh, but Model or Manual (any case) never do by themselves;
        /// otherwise a missing cache, a group absent from the cached rows, or a different cached
        /// group name does.
        /// </summary>
        public bool NeedRefreshGroups(string in_group, string mainDateOfSnapShot, string type)
        {
            char typeBD = type[0];

            bool refreshGroup = false;

            switch (typeBD)
            {
                case 'S':

                    // Example: cached date X and requested date Y gives true; requested Model with
                    // rows cached for the same group gives false.
                    if ((string.Compare(mainDateOfSnapShot, "Model",true)!=0 &&
                            string.Compare(mainDateOfSnapShot, "Manual",true )!=0 ) &&
                         string.Compare(dbDateOfSnapShotShared, mainDateOfSnapShot, true) != 0)
                    {
                        refreshGroup = true;
                    }
                    else if (dbRowsGroupShared == null)
                    {
                        refreshGroup = true;
                    }
                    else
                    {
                        var qGroup = from row in dbRowsGroupShared
                                     where string.Compare((string)row["GroupName"], in_group, true) == 0
                                     select (string)row["GroupName"];

                        string[] array1 = qGroup.ToArray();

                        // The group must exist in the cached rows and also be the cached current
                        // group; either mismatch, compared ignoring case, asks for a refresh.
                        if (array1.Length == 0)
                            refreshGroup = true;
                        else if (string.Compare(dbGroupNameShared, in_group, true) != 0)
                            refreshGroup = true;
                    }

                    break;

                case 'U':
                    if ((string.Compare(mainDateOfSnapShot, "Model", true) != 0 &&
                            string.Compare(mainDateOfSnapShot, "Manual", true) != 0) &&
                         string.Compare(dbDateOfSnapShotUser, mainDateOfSnapShot, true) != 0)
                    {
                        refreshGroup = true;
                    }
                    else if (dbRowsGroupUser == null)
                    {
                        refreshGroup = true;
                    }
                    else
                    {
                        var qGroup = from row in dbRowsGroupUser
                                     where string.Compare((string)row["GroupName"], in_group, true) == 0
                                     select (string)row["GroupName"];

                        string[] array1 = qGroup.ToArray();

                        if (array1.Length == 0)
                            refreshGroup = true;
                        else if (string.Compare(dbGroupNameUser, in_group, true) != 0)
                            refreshGroup = true;
                    }
                    break;
            }
            return refreshGroup;
        }

        #endregion

        #region ****************** NeedRefreshSubGroup
        /// <summary>
        /// True when the cached group or subgroup name differs from the arguments ignoring case, or
        /// when a real snapshot date differs from the cached one; Model and Manual dates alone
        /// never cause a refresh. Cached rows are not examined, and an unknown type returns false.
        /// After a reset the cached names are null, so any non-empty group differs and the result
        /// is true.
        /// </summary>
        public bool NeedRefreshSubGroup(string group, string subGroup, string mainDateOfSnapShot, string type)
        {
            char typeBD = type[0];

            bool refreshSubGroup = false;

            switch (typeBD)
            {
                case 'S':
                    refreshSubGroup  = string.Compare(dbGroupNameShared, group, true) != 0 ||
                                        string.Compare(dbSubGroupNameShared, subGroup, true) != 0 ||
                                        ((string.Compare(mainDateOfSnapShot, "Model", true) != 0 &&
                                            string.Compare(mainDateOfSnapShot, "Manual", true) != 0) &&
                                        string.Compare(dbDateOfSnapShotShared, mainDateOfSnapShot, true) != 0);
                    break;

                case 'U':
                    refreshSubGroup = string.Compare(dbGroupNameUser, group, true) != 0 ||
                                        string.Compare(dbSubGroupNameUser, subGroup, true) != 0 ||
                                        ((string.Compare(mainDateOfSnapShot, "Model", true) != 0 &&
                                            string.Compare(mainDateOfSnapShot, "Manual", true) != 0) &&
                                        string.Compare(dbDateOfSnapShotUser, mainDateOfSnapShot, true) != 0);
                    break;
            }
            return refreshSubGroup;
        }
        #endregion
    }
}
