/*
 * Drives the program's auto-import end to end. Each test builds a fresh install tree, writes a CSV
 * of holdings under PSImport, starts the program under Mono with an import task argument and waits
 * for it to exit. It then reads the SQLite library back with plain SQL. Import and Sql are the
 * only links between test and program, so every check is on stored rows, never on the program's
 * objects. Two tests edit a library between two imports, to rebuild an older table layout or a
 * shared library state, and then check what the second import makes of it.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Tests.SolbeTix
{
    // The portfolio library as the auto-import argument fills it: SolbeTix.exe started as DorteRo starts
    // it in a scratch install tree, then the library file read back.
    public class PortfolioImportTests
    {
        /// <summary>
        /// Builds the tree under a new Guid-named temp folder, so tests running in parallel never
        /// share a library or a log. The program folder gets every file of the test output folder,
        /// so the child process runs the assemblies and configs the tests were built against.
        /// </summary>
        static string MakeInstallTree()
        {
            string root = Path.Combine(Path.GetTempPath(), "solbetix_import_" + Guid.NewGuid().ToString("N"));
            foreach (string name in new[] { "SolbeTix", "Temp", "BELRIVEX_UserData", "BELRIVEX_DorveraData", "DorveraPitchBooks", "LocalPitchBooks", "PSImport", "Inputs", "home",
                "shared/SharedPortfolioMonitorData", "shared/PSImport", "shared/Ports" })
            {
                Directory.CreateDirectory(Path.Combine(root, name));
            }
            // Existing files are overwritten, so copying into a tree that already has them does
            // not throw.
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
            {
                File.Copy(file, Path.Combine(root, "SolbeTix", Path.GetFileName(file)), true);
            }
            return root;
        }

        // Imports the lines (under a header) into the user library; sharedDir "" runs without a shared library.
        static void Import(string root, string sharedDir, string header, params string[] lines)
        {
            // Each import writes a file under a new name, so a second import into the same root
            // never overwrites the first file. Rows are joined with '\n' and end with one, so the
            // last holding is a complete line.
            string file = Path.Combine(root, "PSImport", "acc" + Guid.NewGuid().ToString("N") + ".csv");
            File.WriteAllText(file, header + "\n" + string.Join("\n", lines) + "\n");
            // The shared folder is always quoted, so an empty one still arrives as an empty
            // argument and the import task keeps its position.
            ProcessStartInfo psi = new ProcessStartInfo("mono", "SolbeTix.exe 12345 demo demo \"" + sharedDir + "\" false single false \"import;user;" + file + "\" 2026-01-01");
            psi.WorkingDirectory = Path.Combine(root, "SolbeTix");
            psi.UseShellExecute = false;
            // MONO_IOMAP=all lets Mono resolve paths case-insensitively and with backslashes. HOME
            // is moved into the tree, so per-user files the process writes stay inside it.
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            psi.EnvironmentVariables["HOME"] = Path.Combine(root, "home");
            using (Process process = Process.Start(psi))
            {
                // Waits at most 90 seconds, so a hung import fails the test instead of blocking
                // it. The exit code is not checked: the tests judge only by what was stored.
                Assert.True(process.WaitForExit(90000));
            }
        }

        // Runs the statements on the library file and returns the rows of the last one, columns joined by '|'.
        static string[] Sql(string dbFile, params string[] statements)
        {
            // Every statement goes through ExecuteReader, DDL and DML included; those yield no
            // rows.
            List<string> rows = new List<string>();
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + dbFile))
            {
                connection.Open();
                foreach (string statement in statements)
                {
                    // Cleared for each statement, so only the rows of the last statement are
                    // returned.
                    rows.Clear();
                    using (SQLiteCommand command = new SQLiteCommand(statement, connection))
                    using (SQLiteDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            string[] values = new string[reader.FieldCount];
                            for (int i = 0; i < values.Length; i++)
                            {
                                // The invariant culture keeps a decimal point in numbers. A NULL
                                // becomes an empty string, which is why a missing share count
                                // reads as "|500".
                                values[i] = Convert.ToString(reader.GetValue(i), System.Globalization.CultureInfo.InvariantCulture);
                            }
                            rows.Add(string.Join("|", values));
                        }
                    }
                }
            }
            return rows.ToArray();
        }

        /// <summary>
        /// The column order most imports use; tests that need cost columns pass their own header.
        /// </summary>
        const string Header = "DateOfSnapShot,GroupName,SubGroupName,PortfolioCode,Ticker,SecurityName,Shares,Price";

        static string UserLibrary(string root)
        {
            return Path.Combine(root, "BELRIVEX_UserData", "PortfoliosDataBase.s3db");
        }

        [Fact]
        public void AccountWhoseDatesInterleaveInTheFileKeepsEveryHolding()
        {
            string root = MakeInstallTree();
            // The earlier-dated MSFT row sits between the two rows of the later date, so the
            // account's dates are not in one run.
            Import(root, "", Header,
                "2026-11-30,HOUSE,SMITH,ACC1,IBM,IBM,100,150",
                "2026-10-31,HOUSE,SMITH,ACC1,MSFT,MSFT,50,400",
                "2026-11-30,HOUSE,SMITH,ACC1,AAPL,AAPL,10,200");
            // Ordered by date and then ticker, so all three holdings must come back, each under
            // its own date.
            Assert.Equal(new[] { "2026-10-31|MSFT", "2026-11-30|AAPL", "2026-11-30|IBM" },
                Sql(UserLibrary(root), "SELECT DateOfSnapShot, Ticker FROM PortfolioDailySnapShot ORDER BY DateOfSnapShot, Ticker"));
        }

        [Fact]
        public void SameSubgroupNameUnderTwoGroupsGetsASubgroupRowForEach()
        {
            string root = MakeInstallTree();
            Import(root, "", Header,
                "2026-11-30,EAST,GROWTH,ACC1,IBM,IBM,100,150",
                "2026-11-30,WEST,GROWTH,ACC2,MSFT,MSFT,50,400");
            Assert.Equal(new[] { "EAST|GROWTH", "WEST|GROWTH" },
                Sql(UserLibrary(root), "SELECT GroupName, SubGroupName FROM SubGroups ORDER BY GroupName"));
        }

        [Fact]
        public void TotalCostWithZeroCostPerShareAndNoSharesStoresNoInfiniteShareCount()
        {
            string root = MakeInstallTree();
            // Shares is empty and the cost per share is 0, so a share count worked out as total /
            // per share would be 500 / 0, which is infinite.
            Import(root, "", "DateOfSnapShot,GroupName,SubGroupName,PortfolioCode,Ticker,SecurityName,Shares,CostBasisPerShare,CostBasisTotal",
                "2026-11-30,HOUSE,SMITH,ACC1,IBM,IBM,,0,500");
            // Shares must be stored as NULL (the empty string before the '|'), while the total of
            // 500 stays as given.
            Assert.Equal(new[] { "|500" }, Sql(UserLibrary(root), "SELECT Shares, CostBasisTotal FROM PortfolioDailySnapShot"));
        }

        [Fact]
        public void OlderLibraryWithTwoColumnSubGroupsKeyKeepsItsSubgroupsOnUpgrade()
        {
            string root = MakeInstallTree();
            // The first import creates the library and its SubGroups table in the current layout,
            // which the statements below replace.
            Import(root, "", Header, "2026-11-30,HOUSE,SMITH,ACC1,IBM,IBM,100,150");
            // The older layout: SubGroups keyed by date and subgroup name only.
            Sql(UserLibrary(root),
                "CREATE TABLE [SubGroupsOld] ([DateOfSnapShot] TEXT NOT NULL,[SubGroupName] TEXT NOT NULL COLLATE NOCASE,[GroupName] TEXT NOT NULL COLLATE NOCASE, PRIMARY KEY ([DateOfSnapShot], [SubGroupName]) ON CONFLICT REPLACE)",
                "INSERT INTO SubGroupsOld SELECT DateOfSnapShot, SubGroupName, GroupName FROM SubGroups",
                "DROP TABLE SubGroups",
                "ALTER TABLE SubGroupsOld RENAME TO SubGroups");
            // The second import runs against the older layout, and the HOUSE/SMITH row must
            // survive it.
            Import(root, "", Header, "2026-11-30,FIRM,JONES,ACC2,MSFT,MSFT,50,400");
            Assert.Equal(new[] { "FIRM|JONES", "HOUSE|SMITH" },
                Sql(UserLibrary(root), "SELECT GroupName, SubGroupName FROM SubGroups ORDER BY GroupName"));
            Assert.Equal(3, Sql(UserLibrary(root), "SELECT name FROM pragma_table_info('SubGroups') WHERE pk > 0").Length);
        }

        [Fact]
        public void SharedLibraryWithEmptyUploadTableTakesTheLastUploadedSnapshotAndRenamesModel()
        {
            string root = MakeInstallTree();
            string shared = Path.Combine(root, "shared");
            // The first import into the shared folder creates the shared library, with its Upload
            // and ListOfSnapShotsDates tables.
            Import(root, shared, Header, "2026-11-30,HOUSE,SMITH,ACC1,IBM,IBM,100,150");
            string sharedLibrary = Path.Combine(shared, "SharedPortfolioMonitorData", "PortfoliosDataBase.s3db");
            // Leaves Upload empty and adds one uploaded dated snapshot plus a 'Model' entry, the
            // state the second import has to repair.
            Sql(sharedLibrary,
                "DELETE FROM Upload",
                "INSERT INTO ListOfSnapShotsDates (DateOfSnapShot, WasUpload) VALUES ('2026-10-31', 'True')",
                "INSERT INTO ListOfSnapShotsDates (DateOfSnapShot, WasUpload) VALUES ('Model', 'False')");
            Import(root, shared, Header, "2026-11-30,HOUSE,SMITH,ACC1,MSFT,MSFT,50,400");
            // Upload is refilled from the one ListOfSnapShotsDates row marked WasUpload 'True'.
            Assert.Equal(new[] { "2026-10-31" }, Sql(sharedLibrary, "SELECT DateOfLastUpload FROM Upload"));
            // Exactly one of the two names may remain, and it must be 'Manual': 'Model' is
            // renamed, not copied.
            Assert.Equal(new[] { "Manual" }, Sql(sharedLibrary, "SELECT DateOfSnapShot FROM ListOfSnapShotsDates WHERE DateOfSnapShot IN ('Model', 'Manual')"));
        }
    }
}
