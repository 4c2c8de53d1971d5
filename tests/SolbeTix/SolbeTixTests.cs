/*
 * Checks the program's start and import as whole processes, and its report navigation inside the
 * test process. Start launches the program under Mono from a scratch install tree without waiting.
 * Log reads the log it writes in Temp while it may still be open. The tests then inspect the log,
 * the library files and the SQLite rows. The last two tests load the report class navigation and a
 * report builder directly, setting the report code's statics first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Threading;
using SolbeTix.Controls;
using SolbeTix.GUI;
using SolbeTix.Management;
using SolbeTix.Navigation;
using Xunit;

namespace Tests.SolbeTix
{
    // SolbeTix.exe is started as DorteRo starts it (8 or 9 arguments) in a scratch install tree; the
    // data server stand-in is not needed for start and import (its absence only fails the web look-ups).
    public class SolbeTixTests
    {
        static string Scratch()
        {
            // A new Guid per call keeps each test's tree apart.
            string dir = Path.Combine(Path.GetTempPath(), "solbetix_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        // root\SolbeTix holds the program; root holds Temp and the user library folders.
        static string MakeInstallTree(string root)
        {
            // This tree has no shared folders: the tests here pass an empty shared folder
            // argument.
            string bin = Path.Combine(root, "SolbeTix");
            Directory.CreateDirectory(bin);
            foreach (string name in new[] { "Temp", "BELRIVEX_UserData", "BELRIVEX_DorveraData", "DorveraPitchBooks", "LocalPitchBooks", "PSImport", "Inputs", "home" })
            {
                Directory.CreateDirectory(Path.Combine(root, name));
            }
            // The program folder gets everything the build lays out (assemblies, configs and the
            // report data files PMReports reads from its folder).
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
            {
                File.Copy(file, Path.Combine(bin, Path.GetFileName(file)), true);
            }
            // Returns the program folder; the callers here use only the root.
            return bin;
        }

        static Process Start(string root, string args)
        {
            // Returns at once. Callers either wait for the exit or kill the process in finally.
            ProcessStartInfo psi = new ProcessStartInfo("mono", "SolbeTix.exe " + args);
            psi.WorkingDirectory = Path.Combine(root, "SolbeTix");
            psi.UseShellExecute = false;
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            psi.EnvironmentVariables["HOME"] = Path.Combine(root, "home");
            return Process.Start(psi);
        }

        static string Log(string root)
        {
            // Gives an empty string while the log does not exist yet, so polling can begin before
            // the program writes its first line.
            string path = Path.Combine(root, "Temp", "DorveraPortfolioMonitorLog.log");
            if (!File.Exists(path))
            {
                return string.Empty;
            }
            // FileShare.ReadWrite allows the read while the running program still has the log open
            // for writing.
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (StreamReader reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }

        [Fact]
        public void StartOpensMainWindowWithReportPadAndCreatesTheUserLibraries()
        {
            string root = Scratch();
            MakeInstallTree(root);
            // No task argument is given, so the program starts its window instead of a job and
            // keeps running.
            Process process = Start(root, "12345 demo demo \"\" false single false 2026-01-01");
            try
            {
                // The report pad's navigation fills the account list once the libraries are loaded.
                DateTime until = DateTime.Now.AddSeconds(90);
                // Polls for up to 90 seconds, every half second, until the line appears or the
                // process ends.
                while (DateTime.Now < until && !process.HasExited && Log(root).IndexOf("Refresh List Of Groups Portfolios Sorted By Names") == -1)
                {
                    Thread.Sleep(500);
                }
                // The process must still be running: the program ending would also stop the loop.
                Assert.False(process.HasExited);
                string log = Log(root);
                Assert.Contains("Refresh List Of Groups Portfolios Sorted By Names", log);
                Assert.DoesNotContain("FormPlatform Shown", log);
                // All four user libraries must have been created in the user data folder.
                foreach (string db in new[] { "PortfoliosDataBase.s3db", "PortfoliosReportsDataBase.s3db", "PortfoliosReportsPitchBookDataBase.s3db", "PortfoliosAdminDB.s3db" })
                {
                    Assert.True(File.Exists(Path.Combine(root, "BELRIVEX_UserData", db)), db);
                }
            }
            finally
            {
                // The started program is killed, so it does not outlive the test.
                if (!process.HasExited)
                {
                    process.Kill();
                }
            }
        }

        [Fact]
        public void AutoImportArgumentImportsTheAccountFileIntoTheUserLibraryAndEnds()
        {
            string root = Scratch();
            MakeInstallTree(root);
            string file = Path.Combine(root, "PSImport", "acc.csv");
            File.WriteAllText(file, "DateOfSnapShot,GroupName,SubGroupName,PortfolioCode,Ticker,SecurityName,Shares,Price\n" +
                "2026-11-30,HOUSE,SMITH,ACC1,IBM,International Business Machines,100,150.5\n" +
                "2026-11-30,HOUSE,SMITH,ACC1,MSFT,Microsoft,50,400\n");
            Process process = Start(root, "12345 demo demo \"\" false single false \"import;user;" + file + "\" 2026-01-01");
            // The import must end the program within 90 seconds.
            Assert.True(process.WaitForExit(90000));

            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + Path.Combine(root, "BELRIVEX_UserData", "PortfoliosDataBase.s3db")))
            {
                connection.Open();
                SQLiteCommand command = new SQLiteCommand("SELECT Ticker, Shares FROM PortfolioDailySnapShot WHERE PortfolioCode = @code AND DateOfSnapShot = @date ORDER BY Ticker", connection);
                command.Parameters.AddWithValue("@code", "ACC1");
                command.Parameters.AddWithValue("@date", "2026-11-30");
                List<string> rows = new List<string>();
                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // GetDouble reads the stored share count as a number, so 100 prints as
                        // "100".
                        rows.Add(reader.GetString(0) + "=" + reader.GetDouble(1));
                    }
                }
                // Ordered by ticker; both holdings are stored under the account and date of the
                // file.
                Assert.Equal(new[] { "IBM=100", "MSFT=50" }, rows.ToArray());
                // The navigation table must hold the account under the group and subgroup of the
                // file.
                command = new SQLiteCommand("SELECT GroupName, SubGroupName FROM navigation WHERE PortfolioCode = 'ACC1'", connection);
                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    Assert.True(reader.Read());
                    Assert.Equal("HOUSE", reader.GetString(0));
                    Assert.Equal("SMITH", reader.GetString(1));
                }
            }
        }

        [Fact]
        public void AutoImportTypesTheAccountsStocksByTheUniversesFileDorteRoWritesBeforeTheStart()
        {
            // DorteRo writes its universes data set (schema included) to Temp\ZRS51UniversesPS.xml
            // before it starts the monitor; a ticker of its FullTickerList is imported as a stock, any
            // other as "Custom" (which the reports leave out).
            string root = Scratch();
            MakeInstallTree(root);
            System.Data.DataSet universes = new System.Data.DataSet("MainDataSet");
            System.Data.DataTable full = universes.Tables.Add("FullTickerList");
            full.Columns.Add("Ticker");
            full.Columns.Add("Company");
            full.Rows.Add("ALPH", "ALPHA INSTRUMENTS");
            universes.WriteXml(Path.Combine(root, "Temp", "ZRS51UniversesPS.xml"), System.Data.XmlWriteMode.WriteSchema);
            string file = Path.Combine(root, "PSImport", "acc.csv");
            File.WriteAllText(file, "DateOfSnapShot,GroupName,SubGroupName,PortfolioCode,Ticker,SecurityName,Shares,Price\n" +
                "2026-11-30,HOUSE,SMITH,ACC1,ALPH,ALPHA INSTRUMENTS,100,40\n" +
                "2026-11-30,HOUSE,SMITH,ACC1,ZZZQ,UNKNOWN,50,60\n");
            Process process = Start(root, "12345 demo demo \"\" false single false \"import;user;" + file + "\" 2026-01-01");
            Assert.True(process.WaitForExit(90000));

            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + Path.Combine(root, "BELRIVEX_UserData", "PortfoliosDataBase.s3db")))
            {
                connection.Open();
                SQLiteCommand command = new SQLiteCommand("SELECT Ticker, TickerType FROM PortfolioDailySnapShot WHERE PortfolioCode = @code ORDER BY Ticker", connection);
                command.Parameters.AddWithValue("@code", "ACC1");
                List<string> rows = new List<string>();
                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        rows.Add(reader.GetString(0) + "=" + reader.GetString(1));
                    }
                }
                // One row per ticker, ordered by ticker.
                Assert.Equal(new[] { "ALPH=Stock", "ZZZQ=Custom" }, rows.ToArray());
            }
        }

        [Fact]
        public void LockedUserLibraryShutsDownWithoutImporting()
        {
            string root = Scratch();
            MakeInstallTree(root);
            // The DatabaseInUse.txt file is written into the user data folder before the start.
            File.WriteAllText(Path.Combine(root, "BELRIVEX_UserData", "DatabaseInUse.txt"), "in use by another session");
            string file = Path.Combine(root, "PSImport", "acc.csv");
            File.WriteAllText(file, "DateOfSnapShot,GroupName,SubGroupName,PortfolioCode,Ticker\n2026-11-30,HOUSE,SMITH,ACC1,IBM\n");
            Process process = Start(root, "12345 demo demo \"\" false single false \"import;user;" + file + "\" 2026-01-01");
            Assert.True(process.WaitForExit(90000));
            // The log must show the shutdown.
            Assert.Contains("going to shutdown", Log(root));
            // The library file is never created, so the import wrote nothing.
            Assert.False(File.Exists(Path.Combine(root, "BELRIVEX_UserData", "PortfoliosDataBase.s3db")));
        }

        [Fact]
        public void ReportClassesOfTheNavigationMatchTheNewReportMenuAndTheReportUnits()
        {
            NavigationManagement navigation = new NavigationManagement();
            // Loads the report class navigation from this name.
            navigation.Init("SolbeTix.Navigation.ReportClassNavigation.xml");
            // GetClassTable maps the class index to an entry whose key is the class name; the
            // index is what the menu uses.
            Dictionary<int, DictionaryEntry> classes = navigation.GetClassTable();
            // The first five indexes must hold these names in this order.
            Assert.Equal(new[] { "Characteristic Snapshot", "Characteristic Comparison", "Style Analysis Report", "Performance Attribution", "Diversification" },
                new[] { classes[0].Key, classes[1].Key, classes[2].Key, classes[3].Key, classes[4].Key });
            foreach (KeyValuePair<int, DictionaryEntry> pair in classes)
            {
                // The menu tag (class index) and the class group stored with the report must pick
                // the same report unit.
                string group = navigation.GetReportClassGroup((string)pair.Value.Value);
                string unit = ReportPadForm.GetReportClassGroupByMenuIndex(pair.Key).ToString();
                // Trailing 's' letters are trimmed from both names before comparing, so a group
                // "Style" and a unit "Styles" count as equal.
                Assert.Equal(group.TrimEnd('s'), unit.TrimEnd('s'));
            }
        }

        [Fact]
        public void NewReportOfTheMenuShowsTheHiddenBuilderWithTheEditorOfItsClass()
        {
            // The report unit's designer leaves the builder hidden until a report is opened; New Report
            // (menu tag 3, attribution) must show it with the attribution editor. The report editors
            // read their catalogues (ZRSAPP.HPT, *.CFG) from the program folder, here the test folder.
            global::PMReports.CommonFunctions.PATH_TO_STAGING = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            global::PMReports.CommonFunctions.GetCommandDir();
            // No portfolio library opened yet (another class's library may be left in the static).
            global::SolbeTix.Management.CommonFunctions.mainPortLib = null;
            // As in the program, the test's thread uses WinForms first: under Mono it keeps the synchronization context of later forms.
            new System.Windows.Forms.WindowsFormsSynchronizationContext();
            Exception failure = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    using (ReportLibrary library = new ReportLibrary())
                    using (System.Windows.Forms.Form host = new System.Windows.Forms.Form())
                    {
                        BaseReportBuilderControl builder = new BaseReportBuilderControl();
                        // Hidden, as the report unit's designer leaves it, so the check below
                        // shows that Init made it visible.
                        builder.Visible = false;
                        host.Controls.Add(builder);
                        host.Show();
                        // Menu index 3 gives the attribution class group, which Init reads from
                        // this static.
                        global::SolbeTix.Management.CommonFunctions.activeReportClassGroup = ReportPadForm.GetReportClassGroupByMenuIndex(3);
                        builder.Init();
                        Assert.True(builder.Visible);
                        // The attribution editor must be shown and the snapshot editor left
                        // hidden.
                        Assert.True(builder.createEditRAReport.Visible);
                        Assert.False(builder.createEditSnapShotReport.Visible);
                        // The report description the builder hands out must carry the attribution
                        // class name.
                        Assert.Equal("Performance Attribution", builder.GetReportDescription().reportClassName);
                    }
                }
                catch (Exception ex) { failure = ex; }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(60000), "the builder did not come up (a MessageBox is probably open)");
            Assert.Null(failure);
        }
    }
}
