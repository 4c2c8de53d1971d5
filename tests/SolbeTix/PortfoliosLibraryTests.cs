/*
 * Runs dialogs of the portfolio library inside the test process rather than in a child process.
 * RunSta hosts each job on its own STA thread and turns any exception there into a test failure.
 * One test points the program's internal settings at a scratch SQLite library through reflection,
 * runs a two-word client search and restores the setting afterwards. The other feeds a saved
 * ticker list to the list editor and checks the row it builds. Private members are reached by
 * reflection where the dialogs offer no public way in.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SolbeTix.GUI;
using Xunit;

namespace Tests.SolbeTix
{
    // Jobs of the portfolio library's dialogs, run in the test process on an STA thread.
    public class PortfoliosLibraryTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so WinForms is touched on the test thread
        /// before every test runs.
        /// </summary>
        public PortfoliosLibraryTests()
        {
            new WindowsFormsSynchronizationContext();
        }

        /// <summary>
        /// WinForms controls need an STA thread, so each job gets a new one. An exception there is
        /// kept and asserted null afterwards, so it fails the test instead of escaping the worker
        /// thread.
        /// </summary>
        static void RunSta(Action job)
        {
            Exception failure = null;
            Thread thread = new Thread(() =>
            {
                try { job(); }
                catch (Exception ex) { failure = ex; }
            });
            // A background thread cannot keep the test process alive if the job is still stuck
            // after the 60-second Join.
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(60000), "the job did not end (a MessageBox is probably open)");
            Assert.Null(failure);
        }

        // Search by client with two words: a client dated after today matches the first word only and
        // must stay hidden, as the date condition holds for every word.
        [Fact]
        public void ClientSearchWithTwoWordsLeavesOutFutureSnapshots()
        {
            string dir = Path.Combine(Path.GetTempPath(), "solbetix_search_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + Path.Combine(dir, "PortfoliosDataBase.s3db")))
            {
                connection.Open();
                // ALPHA is dated far in the future and BETA in the past, so only BETA passes the
                // date condition.
                new SQLiteCommand("CREATE TABLE SubGroups (GroupName TEXT, SubGroupName TEXT, DateOfSnapShot TEXT);" +
                    "INSERT INTO SubGroups VALUES ('HOUSE', 'ALPHA', '2999-01-01'), ('HOUSE', 'BETA', '2020-01-01');", connection).ExecuteNonQuery();
            }
            // The program's settings class is internal: its user library folder is set by reflection.
            Type settingsType = typeof(PortfoliosLibrary).Assembly.GetType("SolbeTix.Properties.Settings");
            object settings = settingsType.GetProperty("Default", BindingFlags.Static | BindingFlags.Public).GetValue(null);
            PropertyInfo userLibrary = settingsType.GetProperty("UserPortfolioLibrary");
            object oldLibrary = userLibrary.GetValue(settings);
            // Points the setting at the scratch folder, with a trailing slash.
            userLibrary.SetValue(settings, dir + "/");
            try
            {
                RunSta(() =>
                {
                    using (PortfoliosLibrary library = new PortfoliosLibrary())
                    using (SearchResult search = new SearchResult())
                    {
                        // Makes the user pad and the user data set the active ones, as if the user
                        // had chosen the user library in the dialog.
                        library.activePortfolioHierarchyPad = library.portfolioHierarchyPadUser;
                        library.activePortfolioHierarchyPad.dataType = "U";
                        library.activeDataSet = library.dataSetUserPortfolioLibrary;
                        // Index 1 selects the client search this test is named after.
                        search.comboBoxTypeOfSearch.SelectedIndex = 1;
                        search.textBoxSearch.Text = "alpha beta";
                        // FindIt is private; the result is read from the private sbGr table it
                        // fills.
                        typeof(SearchResult).GetMethod("FindIt", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(search, null);
                        DataTable found = (DataTable)typeof(SearchResult).GetField("sbGr", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(search);
                        Assert.Equal(new[] { "BETA" }, Array.ConvertAll(found.Select(), row => (string)row["SubGroupName"]));
                    }
                });
            }
            finally
            {
                // Restored in finally, so later tests in the same process see the original library
                // folder even when the search fails.
                userLibrary.SetValue(settings, oldLibrary);
            }
        }

        // A saved list whose Custom row has no security name loads whole.
        [Fact]
        public void ListWithACustomRowWithoutSecurityNameLoads()
        {
            RunSta(() =>
            {
                using (PortfoliosLibrary library = new PortfoliosLibrary())
                using (TickerListManager manager = new TickerListManager(library))
                {
                    // The saved list's columns are the editor's, without its three "Original" columns.
                    DataTable source = manager.dataTableNew.Clone();
                    for (int i = 0; i < 3; i++)
                        source.Columns.RemoveAt(source.Columns.Count - 1);
                    DataRow row = source.NewRow();
                    row["Ticker"] = "ZZZQ";
                    row["TickerType"] = "Custom";
                    row["SecurityName"] = DBNull.Value;
                    source.Rows.Add(row);
                    // The first argument is null; the rows come only from the table.
                    manager.FillActiveTickerList(null, source);
                    DataTable list = manager.dataTableNew;
                    Assert.Equal(1, list.Rows.Count);
                    // TickerOriginal must be filled from Ticker, although the row's SecurityName
                    // is DBNull.
                    Assert.Equal("ZZZQ", (string)list.Rows[0]["TickerOriginal"]);
                }
            });
        }
    }
}
