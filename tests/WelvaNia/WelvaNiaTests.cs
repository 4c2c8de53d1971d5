/*
 * Runs WelvaNia.exe as a separate Mono process in a fresh install tree for each test, then checks
 * the files it leaves, the HTTP requests it makes or the text it prints. MakeInstallTree copies
 * the executable into bin, creates an empty Temp folder beside it, and writes a config holding the
 * break hour and the data URL. Start launches a program from bin with its standard output
 * redirected. Each test builds its tree under a Scratch directory, seeds files, and waits up to a
 * minute for the run to exit before asserting.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using Xunit;

namespace Tests.WelvaNia
{
    // Runs WelvaNia.exe from its Main, as DorteRo starts it, in a scratch install tree.
    public class WelvaNiaTests
    {
        /// <summary>
        /// Builds root/bin with the copied executable and its .config, plus root/Temp, where the
        /// tests seed cache files. It returns the bin path, which Start then uses as the working
        /// directory.
        /// </summary>
        internal static string MakeInstallTree(string root, string url)
        {
            string bin = Path.Combine(root, "bin");
            Directory.CreateDirectory(bin);
            Directory.CreateDirectory(Path.Combine(root, "Temp"));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WelvaNia.exe"), Path.Combine(bin, "WelvaNia.exe"));
            // The quiet window is [break-6h, break]: put the break 12 hours away from now.
            int hour = (DateTime.UtcNow.Hour + 12) % 24;
            // Hours below 6 are moved 12 hours later so the window start, six hours before the
            // break, stays within the same day. For example, at 20 UTC the break is (20+12)%24 =
            // 8, giving a window of 02:00 to 08:00; at 15 UTC, (15+12)%24 = 3 is raised to 15.
            if (hour < 6) hour += 12;
            // The config declares both settings sections so the executable's settings classes can
            // read AggregateCashBreakUTCTime and URL_DataTE from it. Only the hour of the break
            // value is computed for each run.
            File.WriteAllText(Path.Combine(bin, "WelvaNia.exe.config"),
                "<?xml version=\"1.0\"?><configuration><configSections><sectionGroup name=\"applicationSettings\" type=\"System.Configuration.ApplicationSettingsGroup, System\">" +
                "<section name=\"WelvaNia.Properties.Settings\" type=\"System.Configuration.ClientSettingsSection, System\" /><section name=\"WelvaNia.SettingsURLs\" type=\"System.Configuration.ClientSettingsSection, System\" />" +
                "</sectionGroup></configSections><applicationSettings><WelvaNia.Properties.Settings><setting name=\"AggregateCashBreakUTCTime\" serializeAs=\"String\"><value>05/12/2008 " + hour + ":00:00</value></setting></WelvaNia.Properties.Settings>" +
                "<WelvaNia.SettingsURLs><setting name=\"URL_DataTE\" serializeAs=\"String\"><value>" + url + "</value></setting></WelvaNia.SettingsURLs></applicationSettings></configuration>");
            return bin;
        }

        internal static Process Start(string program, string bin, string args)
        {
            ProcessStartInfo psi = new ProcessStartInfo(program, args);
            psi.WorkingDirectory = bin;
            // UseShellExecute must be false for both the stdout redirect and the custom
            // environment to take effect. MONO_IOMAP=all lets Mono resolve differences in path
            // case and separators.
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(psi);
        }

        static string Scratch()
        {
            // A GUID in N format (32 hex digits) gives each test its own tree, so runs never see
            // each other's files.
            string dir = Path.Combine(Path.GetTempPath(), "welvania_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Seeds a user folder and a shared folder, each with a database, and marks the shared one
        /// as in use. It also adds daily backups 16 and 15 days old. After one run, only the user
        /// database is copied under today's date, and only the 16-day-old copy is removed.
        /// </summary>
        [Fact]
        public void DailyBackupCopiesUnlockedDatabaseClearsOldCopiesAndRespectsLock()
        {
            string root = Scratch();
            string bin = MakeInstallTree(root, "http://127.0.0.1:1");
            string user = Path.Combine(root, "user", "BELRIVEX_UserData");
            string shared = Path.Combine(root, "shared", "SharedPortfolioMonitorData");
            string daily = Path.Combine(user, "BackUp", "DailyBackUp");
            Directory.CreateDirectory(daily);
            Directory.CreateDirectory(shared);
            File.WriteAllText(Path.Combine(user, "PortfoliosDataBase.s3db"), "user db");
            File.WriteAllText(Path.Combine(shared, "PortfoliosDataBase.s3db"), "shared db");
            File.WriteAllText(Path.Combine(shared, "DatabaseInUse.txt"), "locked by another program");
            string old = Path.Combine(daily, "PortfoliosDataBase_" + DateTime.Today.AddDays(-16).ToString("yyyy-MM-dd") + ".s3db");
            string kept = Path.Combine(daily, "PortfoliosDataBase_" + DateTime.Today.AddDays(-15).ToString("yyyy-MM-dd") + ".s3db");
            File.WriteAllText(old, "old");
            File.WriteAllText(kept, "kept");

            // The user and shared roots are passed quoted because the scratch path may contain
            // spaces.
            using (Process p = Start("mono", bin, "WelvaNia.exe demo demo 0 \"" + Path.Combine(root, "user") + "\" \"" + Path.Combine(root, "shared") + "\" 42"))
            {
                Assert.True(p.WaitForExit(60000));
            }

            // Today's copy follows the same PortfoliosDataBase_yyyy-MM-dd.s3db pattern as the
            // seeded backups.
            string today = Path.Combine(daily, "PortfoliosDataBase_" + DateTime.Today.ToString("yyyy-MM-dd") + ".s3db");
            Assert.Equal("user db", File.ReadAllText(today));
            Assert.False(File.Exists(old));
            Assert.True(File.Exists(kept));
            // The user folder must end without a lock file. The shared folder gets no backup
            // directory because its lock file is present, and that lock file is left in place.
            Assert.False(File.Exists(Path.Combine(user, "DatabaseInUse.txt")));
            Assert.False(Directory.Exists(Path.Combine(shared, "BackUp")));
            Assert.True(File.Exists(Path.Combine(shared, "DatabaseInUse.txt")));
        }

        /// <summary>
        /// Seeds a request cache with two entries and serves HTTP locally, so that only the entry
        /// whose response file is missing gets fetched.
        /// </summary>
        [Fact]
        public void CacheRefreshFetchesStaleResponseAndKeepsFreshOne()
        {
            string root = Scratch();
            HttpListener listener = new HttpListener();
            // The port is picked at random in 18000..18999 to lessen clashes between concurrent
            // runs. The server echoes DONE plus the requested path so the test can tell which URL
            // was fetched.
            int port = 18000 + new Random().Next(1000);
            string url = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(url);
            listener.Start();
            int requests = 0;
            Thread server = new Thread(() =>
            {
                try
                {
                    // Loops until listener.Stop in the finally makes GetContext throw; the catch
                    // swallows that exception, which ends the thread.
                    while (true)
                    {
                        HttpListenerContext ctx = listener.GetContext();
                        // Interlocked is used because the count is written on this thread and read
                        // on the test thread.
                        Interlocked.Increment(ref requests);
                        byte[] body = System.Text.Encoding.ASCII.GetBytes("DONE\r\n" + ctx.Request.Url.PathAndQuery);
                        ctx.Response.OutputStream.Write(body, 0, body.Length);
                        ctx.Response.Close();
                    }
                }
                catch (Exception) { }
            });
            // A background thread cannot keep the test host alive after the tests finish.
            server.IsBackground = true;
            server.Start();
            try
            {
                // The config URL is stored without its trailing slash, while the cache entries
                // below carry the full URL with the slash.
                string bin = MakeInstallTree(root, url.TrimEnd('/'));
                string temp = Path.Combine(root, "Temp");
                File.WriteAllText(Path.Combine(temp, "fresh.rsp"), "cached answer");
                // Each cache line is a response file name, a tab, and the URL it came from.
                // stale.rsp has no file yet while fresh.rsp does, so exactly one request, for
                // Data=A, is expected.
                File.WriteAllText(Path.Combine(temp, "RequestsRecordCache.cch"),
                    "stale.rsp\t" + url + "zrs/ZrsIsEx.dll?Data=A\n" +
                    "fresh.rsp\t" + url + "zrs/ZrsIsEx.dll?Data=B\n");

                using (Process p = Start("mono", bin, "WelvaNia.exe"))
                {
                    Assert.True(p.WaitForExit(60000));
                }

                // The response body lands in the file byte for byte, status line included.
                Assert.Equal("DONE\r\n/zrs/ZrsIsEx.dll?Data=A", File.ReadAllText(Path.Combine(temp, "stale.rsp")));
                Assert.Equal("cached answer", File.ReadAllText(Path.Combine(temp, "fresh.rsp")));
                Assert.Equal(1, requests);
            }
            finally
            {
                listener.Stop();
            }
        }

        /// <summary>
        /// Starts a tray host first, then runs WelvaNia ten times, failing if any run prints a GDI+
        /// message.
        /// </summary>
        [Fact]
        public void EndsWithASystemTrayRunning()
        {
            string root = Scratch();
            string bin = MakeInstallTree(root, "http://127.0.0.1:1");
            File.WriteAllText(Path.Combine(root, "Temp", "RequestsRecordCache.cch"), "stale.rsp\thttp://127.0.0.1:1/zrs/ZrsIsEx.dll?Data=A\n");
            using (Process tray = Start("trayer", bin, ""))
            {
                try
                {
                    // Gives the tray a second to come up before WelvaNia shows its icon.
                    Thread.Sleep(1000);
                    // The tray paints the icon while the refresh changes it: a race, so a few runs.
                    for (int i = 0; i < 10; i++)
                    {
                        using (Process p = Start("mono", bin, "WelvaNia.exe"))
                        {
                            // Reading stdout asynchronously before waiting stops a full pipe
                            // buffer from blocking the child and stalling WaitForExit.
                            System.Threading.Tasks.Task<string> output = p.StandardOutput.ReadToEndAsync();
                            Assert.True(p.WaitForExit(60000));
                            Assert.DoesNotContain("GDI+", output.Result);
                        }
                    }
                }
                finally
                {
                    // Killed in the finally block so a failed assertion does not leave the tray
                    // running.
                    tray.Kill();
                }
            }
        }
    }
}
