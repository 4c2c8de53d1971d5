/*
 * Tests the portfolio library's SQLite code against a scratch shared library. MakeLibrary points
 * the static ConstantsHolder paths at a new temp folder and creates an empty database there. Each
 * test must call it before building a manager or a library form, which then open that file.
 * Execute and Count run raw SQL on the file to seed rows and check results without going through
 * the code under test. Tests that need the library form run it on a background STA thread, load
 * its data sets first, and rethrow any captured exception through Assert.Null.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Threading;
using SolbeTix.Constants;
using SolbeTix.GUI;
using SolbeTix.Management;
using Xunit;

namespace Tests.SolbeTix
{
    // The portfolio library's SQLite code, run on a scratch shared library ("S") of a few rows.
    public class PortfolioDatabaseTests
    {
        static PortfoliosDatabaseManager MakeLibrary(out string db)
        {
            // Ends with "/" because callers append names straight onto dir, as in dir + "Temp" and
            // dir + "PortfoliosDataBase.s3db".
            string dir = Path.Combine(Path.GetTempPath(), "solbetix_db_" + Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(dir + "Temp");
            // Both static paths point at one folder, so library "S" resolves to the database
            // created below. Being static, they redirect all later library code in the process to
            // this folder until the next MakeLibrary.
            ConstantsHolder.userRootDir = dir;
            ConstantsHolder.SharedPortfolioLibrary = dir;
            db = dir + "PortfoliosDataBase.s3db";
            PortfoliosDatabaseManager manager = new PortfoliosDatabaseManager(null);
            // CreateEmptyDB must create every table the tests insert into: Groups, SubGroups,
            // MembershipOfPotfolio, navigation and PortfolioDailySnapShot.
            Assert.True(manager.CreateEmptyDB(new SQLiteConnection("Data Source=" + db), dir));
            return manager;
        }

        /// <summary>
        /// Uses a new connection per statement, so no connection stays open on the file while the
        /// code under test uses it.
        /// </summary>
        static void Execute(string db, string sql)
        {
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + db))
            using (SQLiteCommand command = new SQLiteCommand(sql, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        static long Count(string db, string sql)
        {
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + db))
            using (SQLiteCommand command = new SQLiteCommand(sql, connection))
            {
                connection.Open();
                // SQLite returns Count(*) as a 64-bit integer, hence the cast to long and the 0L
                // and 1L expectations.
                return (long)command.ExecuteScalar();
            }
        }

        [Fact]
        public void DeleteCheckedManagersRemovesTheirAccountsFromTheNavigation()
        {
            string db;
            PortfoliosDatabaseManager manager = MakeLibrary(out db);
            // Two groups, each with one subgroup and one account. The navigation table is filled
            // from the membership rows, giving one navigation row per account.
            Execute(db, "INSERT INTO Groups VALUES ('2026-11-30', 'HOUSE'); INSERT INTO Groups VALUES ('2026-11-30', 'OTHER');" +
                "INSERT INTO SubGroups VALUES ('2026-11-30', 'SMITH', 'HOUSE'); INSERT INTO SubGroups VALUES ('2026-11-30', 'JONES', 'OTHER');" +
                "INSERT INTO MembershipOfPotfolio VALUES ('2026-11-30', 'ACC1', 'ACC1', 'HOUSE', 'SMITH');" +
                "INSERT INTO MembershipOfPotfolio VALUES ('2026-11-30', 'ACC2', 'ACC2', 'OTHER', 'JONES');" +
                "INSERT INTO navigation SELECT DISTINCT GroupName, SubGroupName, PortfolioCode FROM MembershipOfPotfolio");
            bool snapShotAlso = false;
            StringCollection managers = new StringCollection();
            managers.Add("HOUSE");
            // Deleting group HOUSE at the snapshot date must remove its navigation and membership
            // rows and leave OTHER's single navigation row.
            Assert.True(manager.DeleteListOfGroup("S", "2026-11-30", ref snapShotAlso, managers, false));
            Assert.Equal(0L, Count(db, "SELECT Count(*) FROM navigation WHERE GroupName = 'HOUSE'"));
            Assert.Equal(0L, Count(db, "SELECT Count(*) FROM MembershipOfPotfolio WHERE GroupName = 'HOUSE'"));
            Assert.Equal(1L, Count(db, "SELECT Count(*) FROM navigation WHERE GroupName = 'OTHER'"));
        }

        [Fact]
        public void MembershipRepairKeepsUnsavedEditsOfOtherTables()
        {
            string db;
            PortfoliosDatabaseManager manager = MakeLibrary(out db);
            // An in-memory data set: one membership row to repair, plus a Groups row that is still
            // only Added and not yet saved.
            DataSet dataSet = new DataSet();
            DataTable membership = dataSet.Tables.Add("MembershipOfPotfolio");
            foreach (string column in new[] { "DateOfSnapShot", "PortfolioCode", "PortfolioAlias", "GroupName", "SubGroupName" })
            {
                membership.Columns.Add(column);
            }
            membership.Rows.Add("2026-11-30", "ACC1", "ACC1", "HOUSE", "SMITH");
            DataTable groups = dataSet.Tables.Add("Groups");
            groups.Columns.Add("DateOfSnapShot");
            groups.Columns.Add("GroupName");
            groups.Rows.Add("2026-11-30", "NEWHOUSE");
            // The repair writes the membership row to the file. The Groups row must stay Added; an
            // AcceptChanges over the whole data set would mark it Unchanged and its pending insert
            // would be lost.
            Assert.True(manager.DoTryFixTableTableMembershipOfPotfolio(ConstantsHolder.SharedPortfolioLibrary, dataSet, "S"));
            Assert.Equal(1L, Count(db, "SELECT Count(*) FROM MembershipOfPotfolio WHERE PortfolioCode = 'ACC1'"));
            Assert.Equal(DataRowState.Added, groups.Rows[0].RowState);
        }

        [Fact]
        public void ConsolidatedHoldingsSkipAFinalAccountWithoutDate()
        {
            string db;
            MakeLibrary(out db);
            // Only ACC1 has a holding, one IBM row at the snapshot date.
            Execute(db, "INSERT INTO PortfolioDailySnapShot (DateOfSnapShot, DateOfUpdate, PortfolioCode, Ticker, TickerType, Shares)" +
                " VALUES ('2026-11-30', '2026-11-30', 'ACC1', 'IBM', 'Stock', 100)");
            StringCollection accounts = new StringCollection();
            accounts.Add("ACC1;2026-11-30");
            // Each entry is account;date. "ACC2;" is last in the list and has nothing after the
            // separator.
            accounts.Add("ACC2;");
            int rows = -1;
            Exception failure = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    // The library form holds the data sets the consolidation fills from, as in the program.
                    using (PortfoliosLibrary library = new PortfoliosLibrary())
                    {
                        library.dataManager.Load(null, false, true, false);
                        library.corespondenceListDBManagement.Load();
                        // Expects one row, ACC1's holding. ACC2 without a date must be skipped
                        // rather than make the call fail.
                        rows = library.dataManager.GetContextOfListOfPortfolios(library.activeDataSet, "S", "2026-11-30", accounts, true).Rows.Count;
                    }
                }
                catch (Exception ex) { failure = ex; }
            });
            // A background thread cannot keep the test process alive if the form hangs and Join
            // times out.
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(60000));
            Assert.Null(failure);
            Assert.Equal(1, rows);
        }

        // Runs a job on the library form that holds the data sets, loaded from the scratch shared library.
        static void RunWithLibrary(Action<PortfoliosLibrary> job)
        {
            Exception failure = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    using (PortfoliosLibrary library = new PortfoliosLibrary())
                    {
                        library.dataManager.Load(null, false, true, false);
                        library.corespondenceListDBManagement.Load();
                        job(library);
                    }
                }
                catch (Exception ex) { failure = ex; }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // The 180-second bound allows for the streamed batch below.
            Assert.True(thread.Join(180000));
            Assert.Null(failure);
        }

        // A batch of more than 10000 snapshot rows is streamed; its holdings keep the classification and
        // market value columns, as a smaller batch's do.
        [Fact]
        public void ConsolidatedHoldingsOfAStreamedBatchKeepSectorAndMarketValue()
        {
            string db;
            MakeLibrary(out db);
            // The recursive CTE counts i from 1 to 10001, giving tickers T1 to T10001. That is one
            // row more than 10000, and every row has sector Technology and market value 4000.
            Execute(db, "WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 10001)" +
                " INSERT INTO PortfolioDailySnapShot (DateOfSnapShot, DateOfUpdate, PortfolioCode, Ticker, TickerType, Shares, IndustrySector, EndingMarketValue)" +
                " SELECT '2026-11-30', '2026-11-30', 'ACC1', 'T' || i, 'Stock', 100, 'Technology', 4000 FROM n");
            StringCollection accounts = new StringCollection();
            accounts.Add("ACC1;2026-11-30");
            DataTable holdings = null;
            RunWithLibrary(library => holdings = library.dataManager.GetContextOfListOfPortfolios(library.activeDataSet, "S", "2026-11-30", accounts, false));
            Assert.Equal(10001, holdings.Rows.Count);
            // Every row must keep both columns. A count below 10001 means the streamed path lost
            // one of them.
            Assert.Equal(10001, holdings.Select("IndustrySector = 'Technology' AND EndingMarketValue = 4000").Length);
        }

        // The in-memory repair writes back only PortfoliosInformation and MembershipOfPotfolio; any other
        // table keeps its rows in the file.
        [Fact]
        public void TableRepairThatWritesNothingBackKeepsTheTableRows()
        {
            string db;
            MakeLibrary(out db);
            Execute(db, "INSERT INTO Groups VALUES ('2026-11-30', 'HOUSE')");
            // Repairing Groups by auto-recreate must leave its one file row in place, as counted
            // below.
            RunWithLibrary(library => library.dataManager.TryFixTableViaAutoRecreate("S", "Groups"));
            Assert.Equal(1L, Count(db, "SELECT Count(*) FROM Groups"));
        }

        // The ticker correspondence list (CorespondenceListDB.s3db): an entry edited and another deleted
        // after a save are stored so by the next save.
        [Fact]
        public void CorrespondenceListSavesEditedAndDeletedEntries()
        {
            // The correspondence list takes its folder as an argument, so it gets its own temp
            // folder and ConstantsHolder is not set.
            string dir = Path.Combine(Path.GetTempPath(), "solbetix_corr_" + Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(dir);
            List<string> saved = new List<string>();
            Exception failure = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    using (PortfoliosLibrary library = new PortfoliosLibrary())
                    {
                        CorespondenceListDBManagement list = library.corespondenceListDBManagement;
                        DataSet data = library.dataSetCorespondenceList;
                        // Loading from a folder with no list file yet must succeed and produce the
                        // TickerCorespondenceList table.
                        Assert.True(list.DoLoad(dir, data, "S"));
                        DataTable table = data.Tables["TickerCorespondenceList"];
                        foreach (string ticker in new[] { "AAA1", "BBB1", "CCC1" })
                            table.Rows.Add(ticker, "IBM", "IBM Corp", "Stock");
                        // After this save the three rows are stored, so the edit and delete below
                        // change stored rows rather than new ones.
                        Assert.True(list.DoSave(dir, data));
                        table.Select("CustomTicker = 'AAA1'")[0]["LansaroTicker"] = "MSFT";
                        table.Select("CustomTicker = 'BBB1'")[0].Delete();
                        Assert.True(list.DoSave(dir, data));
                        // Reloads into the same data set, so what is read reflects what the second
                        // save wrote.
                        Assert.True(list.DoLoad(dir, data, "S"));
                        // An empty filter with a sort on CustomTicker returns the current rows in
                        // alphabetical order.
                        foreach (DataRow row in data.Tables["TickerCorespondenceList"].Select("", "CustomTicker"))
                            saved.Add(row["CustomTicker"] + "=" + row["LansaroTicker"]);
                    }
                }
                catch (Exception ex) { failure = ex; }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(60000));
            Assert.Null(failure);
            // AAA1's edit is kept, BBB1 is gone and CCC1 is unchanged.
            Assert.Equal(new[] { "AAA1=MSFT", "CCC1=IBM" }, saved.ToArray());
        }
    }
}
