/*
 * Builds the portfolio navigation tree and runs SQLite commands against the user ('U') or shared
 * ('S') portfolio database. GetPortfoliosNavigationNEW first asks NeedRefreshGroups,
 * NeedRefreshSubGroup and NeedRefreshAccounts whether the cached row arrays and cached names for
 * the chosen store are still valid. If any says no, it reloads them with PrepareSetOfDataRows. It
 * then reads the cached groups, sub-groups and accounts and calls RefreshConsolidatedLists to
 * rebuild the hierarchy pad's lookup lists. It adds a fixed BENCHMARKS group filled from embedded
 * XML lists. The SQL helpers build a data source path from the store folder plus dbName and check
 * CommonFunctions.DatabaseIsLocked before touching the file; the writing helpers also take and
 * release that lock around a transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Security;
using System.Data.SQLite;
using System.Linq;

using System.Xml;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using SolbeTix.Constants;


// -------------------------------------------------------
// -------------------------------------------------------
//      Portfolio Monitor: Access to Databases
// -------------------------------------------------------
// -------------------------------------------------------
namespace SolbeTix.Management
{
    public sealed partial class PortfoliosDatabaseManager
    {
        /// <summary>
        /// Decides whether the cached account rows for the store picked by type[0] ('S' uses the
        /// *Shared fields, 'U' the *User fields) must be reloaded; true means reload. Any other
        /// first character falls through to false, and an empty type string throws on type[0].
        /// </summary>
        public bool NeedRefreshAccounts(string in_group, string subGroup, string account,   string mainDateOfSnapShot, string type)
        {
            switch(type[0])
            {
                case 'S':

                // -----------------------------------------------------
                // FILTER #1: Check DateOfSnapShot
                // -----------------------------------------------------
                    if(   String.Compare( mainDateOfSnapShot, "Model"  , true)  !=  0
                       && String.Compare( mainDateOfSnapShot, "Manual" , true)  !=  0
                       && String.Compare( dbDateOfSnapShotUser, mainDateOfSnapShot, true)  !=  0 )
                    {
                        // Reached only when the requested snapshot is a real date rather than
                        // "Model" or "Manual" (compared case-insensitively) and differs from the
                        // cached date. For example, a cached date X and a requested date Y force a
                        // reload, while "model" never triggers it.
                        return  true;
                    }
                // -----------------------------------------------------
                // FILTER #2: Check set of Accounts
                // -----------------------------------------------------
                    if(dbRowsAccountsShared == null)
                    {
                        // No account rows have been cached yet, so there is nothing to reuse.
                        return true;
                    }

                    // Collects cached rows whose PortfolioCode equals the requested account,
                    // ignoring case; ToArray runs the deferred query once so its length can be
                    // tested.
                    var matches = from row in dbRowsAccountsShared
                                  where String.Compare((string)row["PortfolioCode"], account, true) == 0
                                  select (string)row["PortfolioCode"];

                    var array_match = matches.ToArray();

                    // The requested account is not among the cached rows, so the cache was built
                    // for a different set of accounts.
                    if(array_match.Length == 0)
                    {
                        return true;
                    }

                    // Even when the account is present, the cache is reused only if it was built
                    // for this same account name, ignoring case.
                    if(String.Compare(dbAccountNameShared, account, true) != 0 )
                    {
                        return true;
                    }

                    // All filters passed, so control falls to the final return false and the
                    // cached shared rows are kept.
                    break;


                // Applies the same two filters as the shared case, but checks them against the
                // user store's cached date, rows and account name.
                case 'U':
                // -----------------------------------------------------
                // FILTER #1: Check DateOfSnapShot
                // -----------------------------------------------------
                    if(String.Compare( mainDateOfSnapShot, "Model", true) != 0 
                    && String.Compare( mainDateOfSnapShot, "Manual", true) != 0
                    && String.Compare( dbDateOfSnapShotUser, mainDateOfSnapShot, true) != 0 )
                    {
                        return true;
                    }
                // -----------------------------------------------------
                // FILTER #2: Check set of Accounts
                // -----------------------------------------------------
                    if(dbRowsAccountsUser == null)
                    {
                        return true;
                    }

                    // Reuses the 'matches' variable declared in the 'S' case; C# allows this
                    // because both cases share the switch block's scope.
                    matches = from row in dbRowsAccountsUser
                                  where String.Compare((string)row["PortfolioCode"], account, true) == 0
                                  select (string)row["PortfolioCode"];

                    array_match = matches.ToArray();


                    if(array_match.Length == 0)
                    {
                        return true;
                    }

                    if(String.Compare( dbAccountNameUser, account, true) != 0)
                    {
                        return true;
                    }

                    break;
            }

            // Reached when every filter passed or the type is neither 'S' nor 'U'.
            return false;
        }

        // ---------------------------------------------
        //  GET Portfolios Navigation
        // ---------------------------------------------
        public PortfoliosNavigation GetPortfoliosNavigationNEW(string group, string subGroup, string account,   string mainDateOfSnapShot, string type)
        {
          // Start time for the two trace reports below; both report their elapsed time from this
          // point.
          DateTime t0 = DateTime.Now;

            // An empty tree is returned when the shared store is requested but no shared folder is
            // configured; in that case not even the BENCHMARKS group is added.
            PortfoliosNavigation naviTree =  new PortfoliosNavigation();


            if(type[0] == 'S'  && ConstantsHolder.sharedAreaDir.Length == 0)
                return naviTree;




            GroupNavigationItem groupNavigation;
            SubGroupNavigationItem  subGroupNavigation;
            PortfolioNavigationItem accountNavigation;


            // portfolioCode is reused in the group loop to hold the last group name added, not an
            // account code.
            string portfolioCode = String.Empty;

            string groupName = String.Empty;
            string subGroupName = String.Empty;
            string portCode = String.Empty;
            string dateOfSnapShot = String.Empty;
            string initGroupName = String.Empty;
            string initSubGroupName = String.Empty;
            string initAccountName = String.Empty;
            string prevGroupName = String.Empty;
            string prevSubGroupName = String.Empty;
            string prevPortCode = String.Empty;


            portfolioCode = String.Empty;

            groupName = String.Empty;
            subGroupName = String.Empty;
            portCode = String.Empty;

            dateOfSnapShot = String.Empty;

            prevGroupName = String.Empty;
            prevSubGroupName = String.Empty;
            prevPortCode = String.Empty;

        // ----------------------------------------------
        // PREPARE -->  SOME SET OF DATA ROWS
        // ----------------------------------------------
          if(NeedRefreshGroups( group, mainDateOfSnapShot, type))
            {
                 // The three checks are tried in order and short-circuit, so later checks run only
                 // when earlier ones report the cache as valid. Any one of them returning true
                 // triggers the same full reload of all three levels for the store.
                 PrepareSetOfDataRows(group, subGroup, account, mainDateOfSnapShot, type, null);
            }
            else  if(NeedRefreshSubGroup(group,  subGroup,  mainDateOfSnapShot, type))
            {
                 PrepareSetOfDataRows(group, subGroup, account, mainDateOfSnapShot, type, null);
            }
            else  if(NeedRefreshAccounts(group, subGroup, account,  mainDateOfSnapShot, type))
            {
                 PrepareSetOfDataRows(group, subGroup, account, mainDateOfSnapShot, type, null);
            }




          DateTime t1 = DateTime.Now;
          TimeSpan span01 = t1 - t0;
          // Elapsed time is converted to seconds with two decimals; for example, 1234.5 ms is
          // reported as "1.23".
          CommonFunctions.TraceReport(false, false, false, (span01.TotalMilliseconds / 1000.0).ToString("0.00"), "Prepare Set Of Data Rows For Navigation");

// ----------------------------------------------
// PREPARE -->  NAVIGATION
// ----------------------------------------------

    DataRow[] dbRowsGroup = null;
    DataRow[] dbRowsSubGroup = null;
    DataRow[] dbRowsAccounts = null;


    // Picks the cached rows for the store and the names each level was loaded for; those names
    // decide which group and sub-group receive the children below.
    switch(type[0])
        {

            case 'S':

            if(dbRowsGroupShared != null)
            {
                dbRowsGroup = dbRowsGroupShared;
                initGroupName = dbGroupNameShared;
            }

            if(dbRowsSubGroupShared != null)
            {
                dbRowsSubGroup = dbRowsSubGroupShared;
                initSubGroupName = dbSubGroupNameShared;
            }

            if(dbRowsAccountsShared != null)
            {
                dbRowsAccounts = dbRowsAccountsShared;
                initAccountName = dbAccountNameShared;
            }

            break;

            case 'U':

            if(dbRowsGroupUser != null)
            {
                dbRowsGroup = dbRowsGroupUser;
                initGroupName = dbGroupNameUser;
            }

            if(dbRowsSubGroupUser != null)
            {
                dbRowsSubGroup = dbRowsSubGroupUser;
                initSubGroupName = dbSubGroupNameUser;
            }

            if(dbRowsAccountsUser != null)
            {
                dbRowsAccounts = dbRowsAccountsUser;
                initAccountName = dbAccountNameUser;
            }

            break;
        }

            // Refresh Consolidated Lists
                RefreshConsolidatedLists(type);

        // ----------------------
        // CREATE NAVIGATION TREE
        // ----------------------
            dateOfSnapShot = String.Empty;
            // navItemGrp ends up as the group whose name equals the cached group name. All
            // sub-groups are attached under it, so the tree expands only that one group.
            GroupNavigationItem navItemGrp = null;
            for(int j = 0; j < dbRowsGroup.Length; j++)
            {
                groupName = (string)dbRowsGroup[j]["GroupName"];

                // Because portfolioCode holds the previous group name, only consecutive rows with
                // the same name (case-insensitive) are merged into one item. Rows "Core", "core",
                // "Value" give two items.
                if(String.Compare(groupName, portfolioCode, true) != 0)
                {
                    groupNavigation = new GroupNavigationItem();
                    groupNavigation.markOfDB = type[0];
                    groupNavigation.Name = groupName;
                    groupNavigation.nameOfGroup = groupName;

                    // Each item is keyed by the current count (0, 1, 2, …), so keys follow
                    // insertion order.
                    naviTree.Items.Add(naviTree.Items.Count, groupNavigation);

                    if(String.Compare(groupName, initGroupName, true) == 0)
                    {
                        navItemGrp = groupNavigation;
                    }

                    prevGroupName = groupName;
                    portfolioCode = groupName;
                }
            }

        SubGroupNavigationItem navItemSub = null;
            // Sub-group rows are de-duplicated the same way, by comparing each name with the
            // previous one.
            for(int j = 0; j < dbRowsSubGroup.Length; j++)
            {
                subGroupName = (string)dbRowsSubGroup[j]["SubGroupName"];

                if(String.Compare(subGroupName, prevSubGroupName, true) != 0)
                {
                    prevSubGroupName = subGroupName;
                    dateOfSnapShot = subGroupName;

                    subGroupNavigation = new SubGroupNavigationItem();
                    subGroupNavigation.markOfDB = type[0];
                    subGroupNavigation.nameOfSubGroup = subGroupName;
                    // The parent group name is taken from navItemGrp, the group matching the
                    // cached group name.
                    subGroupNavigation.nameOfGroup = navItemGrp.nameOfGroup;
                    subGroupNavigation.Name = subGroupName;

                    navItemGrp.Items.Add(navItemGrp.Items.Count, subGroupNavigation);

                    // navItemSub becomes the sub-group matching the cached sub-group name; every
                    // account row is placed under it.
                    if(String.Compare(subGroupName, initSubGroupName, true) == 0)
                    {
                        navItemSub = subGroupNavigation;
                    }

                }

            }

            // Every cached account row becomes a leaf under navItemSub. The leaf keeps the row's
            // own DateOfSnapShot, so Model and Manual accounts keep their marker.
            for(int j = 0; j < dbRowsAccounts.Length; j++)
            {
                portCode = (string)dbRowsAccounts[j]["PortfolioCode"];
                dateOfSnapShot = (string)dbRowsAccounts[j]["DateOfSnapShot"];

                accountNavigation = new PortfolioNavigationItem();
                
                accountNavigation.Name = portCode;
                accountNavigation.nameOfGroup= navItemGrp.Name;
                accountNavigation.nameOfSubGroup= navItemSub.Name;
                accountNavigation.portfolioCode= portCode;
                accountNavigation.markOfDB = type[0];
                accountNavigation.DateOfSnapShot = dateOfSnapShot;

                navItemSub.Items.Add(navItemSub.Items.Count, accountNavigation);
            }


            // Benchmark
            string navigationFileName = null;
            // The BENCHMARKS group is always added after the database groups, so it is the last
            // top-level item. Its three sub-groups, S&P, Russell and Others, are filled from
            // embedded XML resources.
            groupName = "BENCHMARKS";
            groupNavigation = new GroupNavigationItem();
            groupNavigation.markOfDB = type[0];
            groupNavigation.Name = groupName;
            groupNavigation.nameOfGroup = groupName;
            naviTree.Items.Add(naviTree.Items.Count, groupNavigation);


            // S&P
            subGroupName = "S&P";
            subGroupNavigation = new SubGroupNavigationItem();
            subGroupNavigation.markOfDB = type[0];
            subGroupNavigation.nameOfSubGroup = subGroupName;
            subGroupNavigation.nameOfGroup = groupName;
            subGroupNavigation.Name = subGroupName;
            groupNavigation.Items.Add(groupNavigation.Items.Count, subGroupNavigation);
            // The S&P licence flag chooses between the full benchmark list and the default list.
            if(!ConstantsHolder.spLicense)
            {
                navigationFileName = "SolbeTix.Controls.SPListOfBenchmarkDefault.xml";
                FillByList(navigationFileName, subGroupNavigation);
            }
            else if(ConstantsHolder.spLicense)
            {
                navigationFileName = "SolbeTix.Controls.SPListOfBenchmark.xml";
                FillByList(navigationFileName, subGroupNavigation);
            }
            else // DEFAULT sp license
            {
                navigationFileName = "SolbeTix.Controls.SPListOfBenchmarkDefault.xml";
                FillByList(navigationFileName, subGroupNavigation);
            }



            // Russell
            subGroupName = "Russell";
            subGroupNavigation = new SubGroupNavigationItem();
            subGroupNavigation.markOfDB = type[0];
            subGroupNavigation.nameOfSubGroup = subGroupName;
            subGroupNavigation.nameOfGroup = groupName;
            subGroupNavigation.Name = subGroupName;
            groupNavigation.Items.Add(groupNavigation.Items.Count, subGroupNavigation);

            // The Russell licence flag chooses the Russell list in the same way.
            if(!ConstantsHolder.russellLicense)
            {
                navigationFileName = "SolbeTix.Controls.RussellListOfBenchmarkDefault.xml";
                FillByList(navigationFileName, subGroupNavigation);
            }
            else if(ConstantsHolder.russellLicense)
            {
                navigationFileName = "SolbeTix.Controls.RussellListOfBenchmark.xml";
                FillByList(navigationFileName, subGroupNavigation);
            }
            else // DEFAULT russell license
            {
                navigationFileName = "SolbeTix.Controls.RussellListOfBenchmarkDefault.xml";
                FillByList(navigationFileName, subGroupNavigation);
            }



            // Others
            subGroupName = "Others";
            subGroupNavigation = new SubGroupNavigationItem();
            subGroupNavigation.markOfDB = type[0];
            subGroupNavigation.nameOfSubGroup = subGroupName;
            subGroupNavigation.nameOfGroup = groupName;
            subGroupNavigation.Name = subGroupName;
            groupNavigation.Items.Add(groupNavigation.Items.Count, subGroupNavigation);


        // The Others list depends on the Russell flag: when it is set, the list whose resource
        // name says NoRussell is used.
        if(ConstantsHolder.russellLicense)
            navigationFileName = "SolbeTix.Controls.OtherListNoRussellOfBenchmarkDefault.xml";
        else
            navigationFileName = "SolbeTix.Controls.OtherListOfBenchmarkDefault.xml";

        FillByList(navigationFileName, subGroupNavigation);




          DateTime t2 = DateTime.Now;
          TimeSpan span02 = t2 - t0;
          // This span is measured from t0, so it reports the total time for the whole method, not
          // just tree building.
          CommonFunctions.TraceReport(false, false, false, (span02.TotalMilliseconds / 1000.0).ToString("0.00"), "Finish Create Navigation Set");

 
 
            return naviTree;
        }

        /// <summary>
        /// Rebuilds the three consolidation lookups on the user or shared hierarchy pad from the
        /// cached rows. Keys are lower-cased names joined by ';', so lookups ignore case. Each
        /// entry starts unchecked, and the pad then gets a chance to re-apply its selection.
        /// </summary>
        public void RefreshConsolidatedLists(string type)
        {
            Controls.PortfolioHierarchyPad treeToFill = null;
            DataRow[] dbRowsGroup  = null;
            DataRow[] dbRowsSubGroup  = null;
            DataRow[] dbRowsAccounts  = null;
            string initGroupName = string.Empty;
            string initSubGroupName = string.Empty;
            string initAccountName = string.Empty;

            switch(type[0])
            {
                case 'S':
                        if(dbRowsGroupShared != null)
                        {
                            dbRowsGroup = dbRowsGroupShared;
                            initGroupName = dbGroupNameShared;
                        }


                        if(dbRowsSubGroupShared != null)
                        {
                            dbRowsSubGroup = dbRowsSubGroupShared;
                            initSubGroupName = dbSubGroupNameShared;
                        }

                        if(dbRowsAccountsShared != null) 
                        {
                            dbRowsAccounts = dbRowsAccountsShared;
                            initAccountName = dbAccountNameShared;
                        }
                        
                        treeToFill = CommonFunctions.mainPortLib.portfolioHierarchyPadShared;

                break;

                case 'U':

                        if(dbRowsGroupUser != null)
                        {
                            dbRowsGroup = dbRowsGroupUser;
                            initGroupName = dbGroupNameUser;
                        }

                        if(dbRowsSubGroupUser != null)
                        {
                            dbRowsSubGroup = dbRowsSubGroupUser;
                            initSubGroupName = dbSubGroupNameUser;
                        }
                        
                        if(dbRowsAccountsUser != null) 
                        {
                            dbRowsAccounts = dbRowsAccountsUser;
                            initAccountName = dbAccountNameUser;
                        }
                        
                        treeToFill = CommonFunctions.mainPortLib.portfolioHierarchyPadUser;

                break;
            }

                // The lists are cleared first so entries from an earlier load vanish, even when
                // the new cache is incomplete.
                treeToFill.groupConsolidationList.Clear();
                treeToFill.subGroupConsolidationList.Clear();
                treeToFill.portConsolidationList.Clear();

                // The lists are filled only when all three levels are cached; otherwise they stay
                // empty before TryCheckSelected runs.
                if(dbRowsGroup != null && dbRowsSubGroup != null && dbRowsAccounts != null)
                {
                    for (int j = 0; j < dbRowsGroup.Length; j++)
                    {
                        string groupName = (string)dbRowsGroup[j]["GroupName"];

                        // add group name
                        if(!treeToFill.groupConsolidationList.ContainsKey(groupName.ToLower()))
                        {
                            // Because the key is lower-cased and checked first, "Growth" and
                            // "GROWTH" give a single entry, which keeps the first spelling as its
                            // display name.
                            treeToFill.groupConsolidationList.Add(groupName.ToLower(), new Controls.PortfolioHierarchyPad.GroupConsolidationStatus(false, groupName));
                        }
                    }

                    for (int j = 0; j < dbRowsSubGroup.Length; j++)
                    {
                        string subgroupName = (string)dbRowsSubGroup[j]["SubGroupName"];

                        // add key group-subgroup
                        string key = initGroupName.ToLower() + ";" + subgroupName.ToLower();
                        // Sub-group keys use the cached group name, not a column of the row. For
                        // group "Core" and sub-group "Tech", the key is "core;tech".
                        if(!treeToFill.subGroupConsolidationList.ContainsKey(key))
                        {
                            treeToFill.subGroupConsolidationList.Add(key, new Controls.PortfolioHierarchyPad.SubGroupConsolidationStatus(false, initGroupName, subgroupName));
                        }
                    }

                    for (int j = 0; j < dbRowsAccounts.Length; j++)
                    {
                        string portfoliocode = (string)dbRowsAccounts[j]["PortfolioCode"];
                        string dateOfSnapshot = (string)dbRowsAccounts[j]["DateOfSnapShot"];

                        // add key group-subgroup-account
                        string key = initGroupName.ToLower() + ";" + initSubGroupName.ToLower() + ";" + portfoliocode.ToLower();

                        // Account keys join the cached group, sub-group and code, for example
                        // "core;tech;abc1". If a code appears under several dates, the first row's
                        // DateOfSnapShot is kept.
                        if(!treeToFill.portConsolidationList.ContainsKey(key))
                        {
                            // A new entry starts unchecked with status "None" and carries the
                            // row's snapshot date for later use.
                            treeToFill.portConsolidationList.Add(key, new Controls.PortfolioHierarchyPad.PortfolioConsolidationStatus(false, "None", initGroupName, initSubGroupName, portfoliocode, dateOfSnapshot));
                        }
                    }
                }

                // Runs after the lists are rebuilt so the pad can restore its selection against
                // the new keys.
                treeToFill.TryCheckSelected();
        }


        // Fill PORTFOLIO NAVIGATION ITEM by List
        private void FillByList(string nameOfList, SubGroupNavigationItem subGroupNav)
        {
            // The resource is looked up by its full manifest name in the executing assembly. Each
            // child of the document's first node must carry "name" and "code" attributes, and each
            // child becomes one leaf under subGroupNav.
            Stream xmlStream = null;
                Assembly assembly = Assembly.GetExecutingAssembly();
                xmlStream = assembly.GetManifestResourceStream(nameOfList);

            XmlDocument doc = new XmlDocument();
            doc.Load(xmlStream);


            // ChildNodes.Count is read on each pass, and the children are added in document order.
            for(int j = 0; j < doc.FirstChild.ChildNodes.Count; j++)
            {
                XmlNode node = doc.FirstChild.ChildNodes[j];

                XmlAttributeCollection xmlAttrs = node.Attributes;

                string tickerName = xmlAttrs["name"].Value;
                 // The literal word "ampersand" in a name is turned into '&'; for example,
                 // "AampersandB" becomes "A&B".
                 tickerName = tickerName.Replace("ampersand", "&");

                string tickerCode = xmlAttrs["code"].Value;

                PortfolioNavigationItem _accountNavigation = new PortfolioNavigationItem();

                _accountNavigation.Name = tickerName;
                _accountNavigation.nameOfGroup= subGroupNav.nameOfGroup;
                _accountNavigation.nameOfSubGroup= subGroupNav.nameOfSubGroup;
                // The leaf's portfolioCode holds the display name, while the ticker code goes into
                // benchMarkCode.
                _accountNavigation.portfolioCode= tickerName;
                _accountNavigation.markOfDB = subGroupNav.markOfDB;

                _accountNavigation.benchMarkCode = tickerCode;

                // Benchmark leaves are marked with the "Model" snapshot rather than a date.
                _accountNavigation.DateOfSnapShot = "Model";

                subGroupNav.Items.Add(subGroupNav.Items.Count, _accountNavigation);
            }
        }



		/// <summary>
		/// Runs a query and returns the first column of its first row as a string. It returns null
		/// when the database is locked, the result has no rows, or anything throws. A value that is
		/// not a string, such as a number or DBNull, fails the cast; that error is caught and
		/// reported, and null is returned.
		/// </summary>
		public string ExecuteReaderAsString(string type, string sql)
		{
            string res = null;

            string name = null;

            SQLiteConnectionStringBuilder connectionBuilder = new SQLiteConnectionStringBuilder();

            switch (type)
            {
                case "U":
                    name = Properties.Settings.Default.UserPortfolioLibrary;
                    connectionBuilder.DataSource = name + dbName;
                    break;

                case "S":
                    name = ConstantsHolder.SharedPortfolioLibrary;
                    connectionBuilder.DataSource = name + dbName;
                    break;

            }


            try
            {
				// Only checks the lock; this read does not take the lock itself.
				if(CommonFunctions.DatabaseIsLocked(name))
                {
                    return null;
                }

            	using (SQLiteConnection conn = new SQLiteConnection(connectionBuilder.ToString()))
            	{
            		conn.Open();
            		using (SQLiteCommand cmd = new SQLiteCommand(conn))
            		{
            			cmd.CommandText = sql;
            			using (SQLiteDataReader sda = cmd.ExecuteReader())
            			{
            				// Only the first row is read; any further rows are ignored.
            				if (sda.Read())
            				{
            				    res = (string)sda[0];
            				}
            			}
            		}
            	}
            }
            catch (Exception exe)
            {
                // The report includes the SQL text so the failing statement can be identified.
                CommonFunctions.ExceptionReport(false, false, exe, "ExecuteReaderAsString.  SQL: " + sql);
            }

            return res;
		}



		/// <summary>
		/// Runs every statement in the array inside one transaction while holding the database
		/// lock, so either all of them apply or none do. A locked database returns at once without
		/// running anything.
		/// </summary>
		public string ExecuteSetOfNoQuery(string type, string[] sql)
		{
            string res = null;

            string name = null;

            SQLiteConnectionStringBuilder connectionBuilder = new SQLiteConnectionStringBuilder();

            switch (type)
            {
                case "U":
                    name = Properties.Settings.Default.UserPortfolioLibrary;
                    connectionBuilder.DataSource = name + dbName;
                    break;

                case "S":
                    name = ConstantsHolder.SharedPortfolioLibrary;
                    connectionBuilder.DataSource = name + dbName;
                    break;

            }


            try
            {
				if(CommonFunctions.DatabaseIsLocked(name))
                {
                    return null;
                }

                try
                {
                    // The lock is taken before the connection opens; the finally below releases it
                    // even when opening, a statement or the commit throws.
                    CommonFunctions.LockDatabase(name);


            	using (SQLiteConnection conn = new SQLiteConnection(connectionBuilder.ToString()))
            	{
                    // j is declared outside the loop so the catch can name the statement that
                    // failed. For example, if the second of three statements fails, sql[1] is
                    // reported.
                    int j = 0;

            		conn.Open();

                    using (SQLiteTransaction trans = conn.BeginTransaction())
                    {
                       try
                       {
                           using(SQLiteCommand command = new SQLiteCommand(conn))
                           {

                                for (j=0; j<sql.Length; j++)
                                {
                                   command.CommandText = sql[j];
                                   command.ExecuteNonQuery();
                                }

                           }

                           // Commit is reached only after every statement has succeeded.
                           trans.Commit();
                       }
                       catch (Exception exe)
                       {
                           // Rollback undoes the statements that already ran in this transaction;
                           // the exception is then reported and not rethrown.
                           trans.Rollback();

                           CommonFunctions.ExceptionReport(false, false, exe, "ExecuteSetOfNoQuery.  SQL: " + sql[j]);
                       }
                  }
            	}



                }

                finally
                {
                    CommonFunctions.UnLockDatabase(name);
                }

            }
            catch (Exception exe)
            {
                CommonFunctions.ExceptionReport(false, false, exe, "ExecuteSetOfNoQuery.  SQL: " + ((sql == null) ? null : sql.ToString()));
            }

            return res;
        }




		/// <summary>
		/// Runs a single statement with no transaction, and without taking the lock; it only checks
		/// that no one else holds the lock. Errors are reported and swallowed.
		/// </summary>
		public string ExecuteNoQuery(string type, string sql)
		{
            string res = null;

            string name = null;

            SQLiteConnectionStringBuilder connectionBuilder = new SQLiteConnectionStringBuilder();

            switch (type)
            {
                case "U":
                    name = Properties.Settings.Default.UserPortfolioLibrary;
                    connectionBuilder.DataSource = name + dbName;
                    break;

                case "S":
                    name = ConstantsHolder.SharedPortfolioLibrary;
                    connectionBuilder.DataSource = name + dbName;
                    break;

            }


            try
            {
				if(CommonFunctions.DatabaseIsLocked(name))
                {
                    return null;
                }

            	using (SQLiteConnection conn = new SQLiteConnection(connectionBuilder.ToString()))
            	{
            		conn.Open();
            		using (SQLiteCommand cmd = new SQLiteCommand(conn))
            		{
            			cmd.CommandText = sql;
                        cmd.ExecuteNonQuery();
            		}
            	}
            }
            catch (Exception exe)
            {
                CommonFunctions.ExceptionReport(false, false, exe, "ExecuteNonQuery.  SQL: " + sql);
            }

            return res;
		}


        /// <summary>
        /// Loads the query result into tableForUpdate, or into a new table when it is null, and
        /// returns that table. The table's existing rows are replaced, and the loaded rows are left
        /// in the Unchanged state.
        /// </summary>
        public DataTable GetElements(string type, string sql, DataTable tableForUpdate)
        {
            string name = null;

            SQLiteConnectionStringBuilder connectionBuilder = new SQLiteConnectionStringBuilder();
            SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter();

            DataTable table = null;

            switch (type)
            {
                case "U":
                    name = Properties.Settings.Default.UserPortfolioLibrary;
                    connectionBuilder.DataSource = name + dbName;
                    break;

                case "S":
                    name = ConstantsHolder.SharedPortfolioLibrary;
                    connectionBuilder.DataSource = name + dbName;
                    break;
            }


            try
            {
                DataSet set = null;
                table = (tableForUpdate == null) ? new DataTable() : tableForUpdate;

                // The adapter's Fill is called with the table's DataSet and table name, so a table
                // that belongs to no DataSet is first placed in a new one.
                if (table.DataSet == null)
                {
                    set = new DataSet();
                    set.Tables.Add(table);
                }


				if(CommonFunctions.DatabaseIsLocked(name))
                {
                    // Returns before the rows are cleared, so a table passed in keeps its previous
                    // rows when the database is locked.
                    return table;
                }
                try
                {

                table.Rows.Clear();
                // BeginLoadData suspends notifications and constraints during the bulk load; the
                // finally below always calls EndLoadData to restore them.
                table.BeginLoadData();

               	using (SQLiteConnection conn = new SQLiteConnection(connectionBuilder.ToString()))
               	{
               		conn.Open();
               		using (SQLiteCommand cmd = new SQLiteCommand(conn))
               		{
               		    // Limits each command to 10 seconds.
               		    cmd.CommandTimeout = 10;
               			cmd.CommandText = sql;
               			dataAdapter.SelectCommand = cmd;
               			// Fill adds the rows to the table found by name in its DataSet, which is
               			// the same table object returned.
               			dataAdapter.Fill(table.DataSet, table.TableName);
               		}
               	}

                }

                finally
                {
                table.EndLoadData();
                // AcceptChanges marks every loaded row as Unchanged, so later change tracking
                // starts from this state.
                table.AcceptChanges();
                }
            }
            catch (Exception exe)
            {

                CommonFunctions.ExceptionReport(false, false, exe, "GetElements. SQL: " + sql);
                
                // Corruption is detected by matching the exception message text.
                if(exe.Message.IndexOf("database disk image is malformed") != -1)
                {
                    if(sql.IndexOf("PortfoliosInformation") != -1 && !ConstantsHolder.tryFixIndexPortfoliosInformation)
                    {
                        // The retry runs only when the SQL names the affected table and the
                        // matching flag in ConstantsHolder is false. The retried call returns its
                        // own table.
                        TryFixTableViaAutoRecreate(type, "PortfoliosInformation");
                        return GetElements(type, sql, tableForUpdate);
                    }

                    if(sql.IndexOf("MembershipOfPotfolio") != -1 && !ConstantsHolder.tryFixIndexMembershipOfPotfolio)
                    {
                        TryFixTableViaAutoRecreate(type, "MembershipOfPotfolio");
                        return GetElements(type, sql, tableForUpdate);
                    }
                }



            }

            return table;
        }

		/// <summary>
		/// Removes an account from the chosen snapshot date, as well as from any "Model" and
		/// "Manual" rows, all within one locked transaction. It then deletes the sub-group, the
		/// group and the snapshot date when nothing else refers to them. The ref flags report which
		/// of those extra deletions happened, and the method returns true only when the transaction
		/// commits.
		/// </summary>
		public bool DeleteAccount(string type, string mainDateOfSnapShot, string GroupName, string SubGroupName, string currentAccountCode, ref bool groupAlso, ref bool subGroupAlso,  ref bool snapShotAlso)
        {
            bool result = false;

            groupAlso = false;
            subGroupAlso = false;
            snapShotAlso = false;

            string name = null;
            SQLiteConnectionStringBuilder connectionBuilder = new SQLiteConnectionStringBuilder();
            DataTable table = new DataTable();

            switch (type)
            {
                case "U":
                    name = Properties.Settings.Default.UserPortfolioLibrary;
                    connectionBuilder.DataSource = name + dbName;
                    break;

                case "S":
                    name = ConstantsHolder.SharedPortfolioLibrary;
                    connectionBuilder.DataSource = name + dbName;
                    break;

            }
            // command holds the SQL being run so that both catch blocks can report it.
            string command = null;

            try
            {
                if(CommonFunctions.DatabaseIsLocked(name))
                {
                    // A locked database returns false, with all three flags still false.
                    return false;
                }

                try
                {
                    CommonFunctions.LockDatabase(name);

               	    using (SQLiteConnection conn = new SQLiteConnection(connectionBuilder.ToString()))
               	    {
               		    conn.Open();

                        using (SQLiteTransaction trans = conn.BeginTransaction())
                        {
                            try
                            {
                                using(SQLiteCommand cmd = new SQLiteCommand(conn))
                                {
                                    // Parameters are bound once and reused by every statement
                                    // below; null arguments are bound as empty strings.
                                    cmd.Parameters.AddWithValue("@dateOfSnapShot", mainDateOfSnapShot ?? String.Empty);
                                    cmd.Parameters.AddWithValue("@portfolioCode", currentAccountCode ?? String.Empty);
                                    cmd.Parameters.AddWithValue("@groupName", GroupName ?? String.Empty);
                                    cmd.Parameters.AddWithValue("@subGroupName", SubGroupName ?? String.Empty);

                                    // For each DateOfSnapShot: -->  REMOVE ACCOUNT CODE  <-- 
                                    command = "DELETE FROM MembershipOfPotfolio WHERE ( DateOfSnapShot = @dateOfSnapShot  OR DateOfSnapShot = 'Model' OR DateOfSnapShot = 'Manual' ) AND  PortfolioCode = @portfolioCode ";
                                    cmd.CommandText = command;
                                    // If no membership row was removed, nothing else runs, but the
                                    // transaction still commits and true is returned.
                                    long currentNum = cmd.ExecuteNonQuery();

                                    if(currentNum != 0)
                                    {
                                        // DELETE PORTFOLIO INFORMATION WITH CURRENT SNAP SHOT DATE
                                        command = "DELETE FROM PortfoliosInformation WHERE DateOfSnapShot = @dateOfSnapShot AND PortfolioCode = @portfolioCode ";
                                        cmd.CommandText = command;
                                        // PortfoliosInformation rows are removed only for the
                                        // chosen date, not for "Model" or "Manual".
                                        currentNum = cmd.ExecuteNonQuery();


                                        // DELETE PORTFOLIO DAILY SNAP SHOT FOR CURRENT SNAP SHOT DATE
                                        command = "DELETE FROM PortfolioDailySnapShot WHERE ( DateOfSnapShot = @dateOfSnapShot  OR DateOfSnapShot = 'Model' OR DateOfSnapShot = 'Manual' ) AND  PortfolioCode = @portfolioCode ";
                                        cmd.CommandText = command;
                                        currentNum = cmd.ExecuteNonQuery();
                                        

                                        // 2. For a particular date of Snapshot CHECK FOR HAVING INFORMATION FOR SUBGROUP (and send a statement for DELETING subgroup)...
                                        command = "SELECT Count(GroupName) FROM MembershipOfPotfolio " + 
                                                    " WHERE  DateOfSnapShot = @dateOfSnapShot AND SubGroupName = @subGroupName AND GroupName = @groupName AND PortfolioCode <> @portfolioCode ";
                                        cmd.CommandText = command;
                                        // Counts other portfolios in the same group and sub-group
                                        // on this date. SQLite returns Count as a 64-bit integer,
                                        // hence the cast to long.
                                        currentNum = (long)cmd.ExecuteScalar();

                                        // For example, if accounts A and B share a sub-group,
                                        // deleting A leaves a count of 1 and the sub-group stays.
                                        // Deleting the last account leaves 0, and the sub-group
                                        // row is removed.
                                        if(currentNum == 0)
                                        {
                                            command = "DELETE FROM SubGroups WHERE DateOfSnapShot = @dateOfSnapShot AND SubGroupName = @subGroupName AND GroupName = @groupName ";
                                            cmd.CommandText = command;
                                            currentNum = cmd.ExecuteNonQuery();
                                            // The flag is set only if a SubGroups row was actually
                                            // removed.
                                            subGroupAlso = (currentNum != 0);

                                            // 2. For a particular date of Snapshot CHECK FOR HAVING INFORMATION FOR GROUP (and send a statement for DELETING group)...
                                            command = "SELECT Count(GroupName) FROM  MembershipOfPotfolio "+
                                                        "WHERE DateOfSnapShot = @dateOfSnapShot AND GroupName = @groupName AND PortfolioCode <> @portfolioCode ";
                                            cmd.CommandText = command;
                                            // The group is checked only after its sub-group was
                                            // emptied, by counting other portfolios in the group
                                            // on this date.
                                            currentNum = (long)cmd.ExecuteScalar();

                                            if(currentNum == 0)
                                            {
                                                command = "DELETE FROM Groups WHERE  DateOfSnapShot = @dateOfSnapShot AND GroupName = @groupName ";
                                                cmd.CommandText = command;
                                                currentNum = cmd.ExecuteNonQuery();
                                                groupAlso = (currentNum != 0);
                                            }
                                        }



                                        // 3. For a particular date of Snapshot-->  CHECK FOR HAVING INFORMATION FOR DATEOFSNAPSHOT IN PORTFOLIOINFORMATION table (and send a statement for DELETING dateofsnapshot row)
                                        command = "SELECT Count(PortfolioCode) FROM PortfoliosInformation WHERE DateOfSnapShot = @dateOfSnapShot" ;
                                        cmd.CommandText = command;
                                        // The snapshot date is dropped from ListOfSnapShotsDates
                                        // once no PortfoliosInformation rows remain for it.
                                        currentNum = (long)cmd.ExecuteScalar();

                                        if(currentNum == 0)
                                        {
                                            command = "DELETE FROM ListOfSnapShotsDates WHERE DateOfSnapShot = @dateOfSnapShot";
                                            cmd.CommandText = command;
                                            currentNum = cmd.ExecuteNonQuery();
                                            snapShotAlso = (currentNum != 0);
                                        }





// REFRESH NAVIGATION TABLE START
                                            command = "DELETE FROM navigation ";
                                            // The navigation table is rebuilt from scratch from
                                            // all remaining memberships, across every date, with
                                            // one row per distinct group, sub-group and code.
                                            cmd.CommandText = command;
                                            currentNum = cmd.ExecuteNonQuery();
    
                                            cmd.CommandText = "INSERT INTO navigation SELECT DISTINCT GroupName, SubGroupName, PortfolioCode from MembershipOfPotfolio";
                                            currentNum = cmd.ExecuteNonQuery();
// REFRESH NAVIGATION TABLE END


                                    }


                                }

                                // Committing makes every deletion above visible at once; true is
                                // set only after the commit succeeds.
                                trans.Commit();

                                result = true;

                            } catch (Exception exe) {

			                        CommonFunctions.ExceptionReport(false, false, exe, "Delete Account. SQL: " + command);

                                    // After a rollback the flags are reset, since any deletions
                                    // they reported have been undone.
                                    trans.Rollback();

                                    groupAlso = false;
                                    subGroupAlso = false;
                                    snapShotAlso = false;
                            }
                        }
               	    }
                }

                finally
                {
                    // The lock is released whether the transaction committed, rolled back or
                    // failed to open.
                    CommonFunctions.UnLockDatabase(name);
                }

            }
            catch (Exception exe)
            {
			    // Catches failures outside the transaction, such as a failed lock or connection
			    // open; result stays false.
			    CommonFunctions.ExceptionReport(false, false, exe, "Delete Account. SQL: " + command);
            }

            return result;
        }

    }
}
