/*
 * Checks how the main window starts other programs and what it prepares for them. One test builds
 * user folders under a fresh temporary root and checks that initialising a sharing folder fills
 * it. The other opens a main window through StartMainWindow, makes one start of each program fail
 * and one succeed, and reads the command line logged by the started program. StartMainWindow sets
 * the shared ConstantsHolder paths, the settings and CommonFunctions statics that MainForm reads.
 * It also points CommonFunctions.URLDATA at a local data server, so each test must dispose the
 * window and stop the server.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DorteRo.Constants;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using Xunit;

namespace Tests.DorteRo
{
    // What DorteRo prepares for the programs it starts.
    public class DorteRoStartsProgramsTests
    {
        [Fact]
        public void SharingAreaInitialisedAtStartHoldsTheFoldersSolbeTixOpensThere()
        {
            // DorteRo's start (Program) initialises the sharing area of the options from the user's
            // installed folders; SolbeTix, started with that area, opens its databases, imports,
            // custom variables, lists and pitch books in these folders of it.
            string root = Path.Combine(Path.GetTempPath(), "dortero_starts_" + Guid.NewGuid().ToString("N"));
            ConstantsHolder.rootDir = root;
            ConstantsHolder.userRootDir = root;
            foreach (string folder in new string[] { "BELRIVEX_UserData", "PSImport", "DorveraPitchBooks", "ZRSReport", "Ports", "Inputs", "PAReport" })
            {
                Directory.CreateDirectory(Path.Combine(root, folder));
            }
            // The file in Ports lets the last assertion show that folder contents, not just the
            // folder, reach the sharing area.
            File.WriteAllText(Path.Combine(root, "Ports", "list.txt"), "ALPH\n");
            string shared = Path.Combine(root, "Shared");
            Directory.CreateDirectory(shared);

            CommonFunctions.InitSharedDirectory(shared);

            // Names such as SharedPortfolioMonitorData and SharedLansaroPitchBooks differ from the
            // source folders, so each is checked by the name the sharing area uses.
            foreach (string folder in new string[] { "SharedPortfolioMonitorData", "SharedLansaroPitchBooks", "PSImport", "Inputs", "Ports" })
            {
                Assert.True(Directory.Exists(Path.Combine(shared, folder)), folder);
            }
            Assert.True(File.Exists(Path.Combine(shared, "Ports", "list.txt")));
        }

        // A start that failed (the program is not in DorteRo's folder) leaves nothing registered,
        // so the next start, once the program is there, starts it; the password is not on its
        // command line (the recording stand-in's log holds that line), the other arguments keep
        // their places.
        [Theory]
        [InlineData("LANSARO51MarketMonitor.exe")]
        [InlineData("SolbeTix.exe")]
        [InlineData("WelvaNia.exe")]
        [InlineData("Pa40.exe")]
        public void FailedStartIsTriedAgainAndThePasswordStaysOffTheCommandLine(string exe)
        {
            global::DataServer.Server server;
            MainForm main = StartMainWindow(out server);
            // Each executable maps to the call that starts it; Pa40 goes through a private
            // MainForm method, reached by reflection.
            Action start = exe == "LANSARO51MarketMonitor.exe" ? main.StartMarketMonitor
                : exe == "SolbeTix.exe" ? () => main.StartSolbeTix(false)
                : exe == "WelvaNia.exe" ? (Action)CommonFunctions.RefreshCache
                : () => typeof(MainForm).GetMethod("StartPortfolioAnalitics", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, null);
            string bin = Path.Combine(ConstantsHolder.rootDir, "bin");
            // Pointing the command folder at the still-empty bin makes the first start fail.
            ConstantsHolder.commandDir = bin;
            // Clearing the registry of started programs keeps earlier tests from deciding whether
            // this start runs; it is cleared again after the run.
            CommonFunctions.SatelitePrograms.Clear();
            System.Configuration.ApplicationSettingsBase settings = (System.Configuration.ApplicationSettingsBase)typeof(MainForm).Assembly
                .GetType("DorteRo.Properties.Settings").GetProperty("Default").GetValue(null, null);
            // A distinctive password can be searched for in the logged command line; the normal
            // one is restored afterwards.
            settings["Password"] = "s3cret";
            // A Windows Forms timer ticks on the UI thread even while a modal box runs its own
            // loop, so the box is closed every 200 ms and start() returns.
            using (System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                // The "cannot find the file" box of the failed start is closed.
                closer.Tick += (s, e) => { foreach (Form form in Application.OpenForms) if (form.GetType().Name.Contains("MessageBox")) { form.Close(); break; } };
                closer.Start();
                start();
                // The copy gives the second start an executable under the expected name, which
                // writes its command line to a log beside it.
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CommonRules.exe"), Path.Combine(bin, exe));
                start();
            }
            string log = Path.Combine(bin, Path.GetFileNameWithoutExtension(exe) + ".log");
            // Waits up to 30 seconds (300 × 100 ms) for the log, then half a second more for it to
            // be written.
            for (int i = 0; i < 300 && !File.Exists(log); i++) Thread.Sleep(100);
            Thread.Sleep(500);
            settings["Password"] = "demo";
            CommonFunctions.SatelitePrograms.Clear();
            main.Dispose();
            server.Stop();
            string line = File.ReadAllText(log);
            Assert.DoesNotContain("s3cret", line);
            if (exe != "Pa40.exe")
            {
                // The user name followed by two spaces shows the arguments after it kept their
                // positions; Pa40's line is not checked for this.
                Assert.Contains("demo  ", line);
            }
        }

        static MainForm StartMainWindow(out global::DataServer.Server server)
        {
            string root = Path.Combine(Path.GetTempPath(), "dortero_starts_" + Guid.NewGuid().ToString("N"));
            ConstantsHolder.rootDir = root;
            ConstantsHolder.userRootDir = root;
            ConstantsHolder.commandDir = AppDomain.CurrentDomain.BaseDirectory;
            ConstantsHolder.userCommandDir = Path.Combine(root, "bin");
            foreach (string folder in new string[] { "bin", "Temp", "CustomViews", "Ports", "Inputs", "InRequest" })
            {
                Directory.CreateDirectory(Path.Combine(root, folder));
            }
            // The rights response is written in advance so the window reads the user as
            // authorised.
            File.WriteAllText(Path.Combine(root, "Temp", "List_Of_User_Rights_To_ZRS51_And_Elements.rsp"),
                "<ZRSServices><Authorized>1</Authorized></ZRSServices>");
            // Binding port 0 lets the system choose a free loopback port, which is released and
            // then given to the data server.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server = new global::DataServer.Server(global::Tests.DataServer.StandIn.DataDir(), Path.Combine(root, "DataServerState"), "demo", "demo", null, null);
            server.Start(port);
            CommonFunctions.URLDATA = "http://127.0.0.1:" + port + "/";
            // The generated Settings class is reached by reflection, and the window signs in with
            // the values set on it.
            System.Configuration.ApplicationSettingsBase signIn = (System.Configuration.ApplicationSettingsBase)typeof(MainForm).Assembly
                .GetType("DorteRo.Properties.Settings").GetProperty("Default").GetValue(null, null);
            signIn["UserName"] = "demo";
            signIn["Password"] = "demo";
            signIn["MainFormNavigationMode"] = "StockTickers";
            MainForm main = new MainForm(null);
            CommonFunctions.main = main;
            ConstantsHolder.mainForm = main;
            CommonFunctions.fstat = new FormStatus(main);
            main.InitNavigation(null);
            // A view (its context gives the ticker and watch list the starts hand over).
            foreach (global::DorteRo.ActionDescription action in main.executeManager.clickActionsContaner.Values)
            {
                if (action.keyOfHolder == "FreeText")
                {
                    main.executeManager.DisplayContextByKey(action.executeElementInd, true);
                    break;
                }
            }
            return main;
        }
    }
}
