/*
 * Checks two duties of the LaunchZRS installer class. The first test copies CommonRules.exe into a
 * ZRS51 folder and runs Install, then Commit. It expects the started program to write
 * CommonRules.log containing the step name Install. The second test starts WelvaNia through a
 * runtime copied under that name and waits until the process list shows it. It then expects that
 * merely constructing the installer makes the process exit.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Tests.WelvaNia;
using Xunit;

namespace Tests.LaunchZRS
{
    public class LaunchZRSTests
    {
        [Fact]
        public void CommitStartsCommonRulesWithInstall()
        {
            string root = Path.Combine(Path.GetTempPath(), "launchzrs_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "ZRS51"));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CommonRules.exe"), Path.Combine(root, "ZRS51", "CommonRules.exe"));

            global::LaunchZRS.LaunchZRS installer = new global::LaunchZRS.LaunchZRS();
            installer.Context = new InstallContext();
            // TARGETDIR names root/ZRS5, not the ZRS51 folder that holds CommonRules.exe, so the
            // test passes only if the installer finds the program in that sibling folder.
            installer.Context.Parameters["TARGETDIR"] = Path.Combine(root, "ZRS5");
            IDictionary state = new Hashtable();
            installer.Install(state);
            installer.Commit(state);

            string log = Path.Combine(root, "ZRS51", "CommonRules.log");
            // Another process writes the log, so the test polls up to 100 times at 100 ms each
            // (about 10 s) before reading it.
            for (int i = 0; i < 100 && !File.Exists(log); i++)
            {
                Thread.Sleep(100);
            }
            // The file can exist before its writer has finished, so this short pause lets the text
            // be complete before it is compared.
            Thread.Sleep(200);
            Assert.Equal("Install", File.ReadAllText(log).Trim());
        }

        [Fact]
        public void ConstructorStopsRunningWelvaNia()
        {
            string root = Path.Combine(Path.GetTempPath(), "launchzrs_" + Guid.NewGuid().ToString("N"));
            string bin = WelvaNiaTests.MakeInstallTree(root, "http://127.0.0.1:1");
            // Both databases locked: WelvaNia keeps its start delay and waits in its refresh thread.
            foreach (string dir in new[] { Path.Combine(root, "user", "BELRIVEX_UserData"), Path.Combine(root, "shared", "SharedPortfolioMonitorData") })
            {
                Directory.CreateDirectory(dir);
                File.WriteAllText(Path.Combine(dir, "DatabaseInUse.txt"), "locked");
            }
            // On Mono a process is named after its runtime file: run WelvaNia through a runtime named WelvaNia.
            string runtime = Path.Combine(bin, "WelvaNia");
            File.Copy("/usr/bin/mono-sgen", runtime);
            Process.Start("chmod", "+x \"" + runtime + "\"").WaitForExit();

            using (Process welvaNia = WelvaNiaTests.Start(runtime, bin, "WelvaNia.exe demo demo 120 \"" + Path.Combine(root, "user") + "\" \"" + Path.Combine(root, "shared") + "\" 42"))
            {
                // Waits until WelvaNia runs under the name the installer looks for (a loaded machine may take long).
                for (DateTime end = DateTime.Now.AddMinutes(1); !Array.Exists(Process.GetProcessesByName("WelvaNia"), p => p.Id == welvaNia.Id) && !welvaNia.HasExited && DateTime.Now < end; )
                {
                    Thread.Sleep(50);
                }
                Assert.False(welvaNia.HasExited);

                // Only the constructor runs, and the instance is dropped at once; the assertion
                // below gives the stopped process up to 60 s to exit.
                new global::LaunchZRS.LaunchZRS();

                Assert.True(welvaNia.WaitForExit(60000));
            }
        }
    }
}
