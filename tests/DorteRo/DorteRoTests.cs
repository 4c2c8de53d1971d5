using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using DorteRo;
using DorteRo.BaseControls;
using DorteRo.Constants;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using Xunit;

namespace Tests.DorteRo
{
    // DorteRo start-up, navigation and view dispatch, in a scratch install tree.
    public class DorteRoTests
    {
        static readonly string[] InstallFolders = { "Inputs", "Output", "PAReport", "Ports", "EVVAREN" };

        // <root>/bin holds the program (everything of the test output folder); the install
        // folders are made when complete.
        static string MakeInstallTree(bool complete)
        {
            string root = Path.Combine(Path.GetTempPath(), "dortero_" + Guid.NewGuid().ToString("N"));
            string bin = Path.Combine(root, "bin");
            Directory.CreateDirectory(bin);
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
            {
                if (Path.GetFileName(file) != "TroubleShotInfo.txt")
                {
                    File.Copy(file, Path.Combine(bin, Path.GetFileName(file)));
                }
            }
            if (complete)
            {
                foreach (string folder in InstallFolders)
                {
                    Directory.CreateDirectory(Path.Combine(root, folder));
                }
            }
            return root;
        }

        // Runs DorteRo.exe of the tree and reports whether its start made the Temp folder. The start
        // writes TroubleShotInfo.txt just before it checks the install folders and makes Temp right
        // after the check, so Temp is given a few seconds once that file is there.
        static bool StartMadeTempFolder(string root)
        {
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Path.Combine(root, "bin", "DorteRo.exe") + "\"");
            psi.WorkingDirectory = Path.Combine(root, "bin");
            psi.UseShellExecute = false;
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process process = Process.Start(psi))
            {
                string temp = Path.Combine(root, "Temp");
                string checkReached = Path.Combine(root, "bin", "TroubleShotInfo.txt");
                for (int i = 0; i < 60 && !File.Exists(checkReached) && !process.HasExited; i++)
                {
                    Thread.Sleep(500);
                }
                for (int i = 0; i < 10 && !Directory.Exists(temp) && !process.HasExited; i++)
                {
                    Thread.Sleep(500);
                }
                bool made = Directory.Exists(temp);
                if (!process.HasExited)
                {
                    process.Kill();
                }
                return made;
            }
        }

        // A missing install folder stops the start at the "installation corrupted" message,
        // before anything of the tree is made; the complete tree goes on (Temp is made).
        [Fact]
        public void StartWithMissingInstallFolderStopsAtCorruptedInstallation()
        {
            Assert.False(StartMadeTempFolder(MakeInstallTree(false)));
            Assert.True(StartMadeTempFolder(MakeInstallTree(true)));
        }

        // A description saved where the decimal mark is a comma (a chart shared from another
        // desk) reads back with its chart range and all its fields where the mark is a point.
        [Fact]
        public void ActionDescriptionReadsBackUnderAnotherCulture()
        {
            System.Globalization.CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                ActionDescription saved = new ActionDescription();
                saved.title = "Price";
                saved.mainChartMin = -1.5;
                saved.mainChartMax = 2.25;
                foreach (string from in new string[] { "de-DE", "fa-IR" })
                {
                    Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(from);
                    string text = saved.AsString();
                    Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                    ActionDescription read = ActionDescription.FromString(text);
                    Assert.Equal("Price", read.title);
                    Assert.Equal(-1.5, read.mainChartMin);
                    Assert.Equal(2.25, read.mainChartMax);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        // Points the program's folders at a scratch tree (rights answered from the embedded list).
        static void UseTree(string root)
        {
            ConstantsHolder.rootDir = root;
            ConstantsHolder.userRootDir = root;
            ConstantsHolder.commandDir = Path.Combine(root, "bin");
            ConstantsHolder.userCommandDir = Path.Combine(root, "bin");
            Directory.CreateDirectory(Path.Combine(root, "Temp"));
            Directory.CreateDirectory(Path.Combine(root, "CustomViews"));
            File.WriteAllText(Path.Combine(root, "Temp", "List_Of_User_Rights_To_ZRS51_And_Elements.rsp"),
                "<ZRSServices><Authorized>1</Authorized></ZRSServices>");
        }

        // The embedded navigation becomes one action per item, found by ind and by main GUID; the
        // GUIDs the code names (Interactive Chart) are there.
        [Fact]
        public void NavigationXmlLoadsIntoActions()
        {
            UseTree(MakeInstallTree(true));
            NavigationManagement navigation = new NavigationManagement();
            navigation.Init("DorteRo.commonManagement.Navigation.xml");
            Hashtable byKey = new Hashtable();
            Hashtable byGuid = new Hashtable();
            navigation.FillActionsContainers(byKey, byGuid);

            Assert.True(byKey.Count > 250);
            Assert.Equal(byKey.Count, byGuid.Count);
            foreach (ActionDescription action in byKey.Values)
            {
                Assert.NotEqual("000", action.executeElementInd);
                Assert.Equal(action.keyOfHolder, ((ActionDescription)byGuid[action.mainGUID]).keyOfHolder);
            }
            ActionDescription interactive = (ActionDescription)byGuid["Name2138d19c65c84034ad023774a9033202"];
            Assert.Equal("TechnicalLevelHolderPricePerformanceOverlays", interactive.keyOfHolder);
        }

        // Showing a navigation item creates its holder in the main window, puts the context bar in
        // place and records the step in the history; an unknown key shows nothing.
        [Fact]
        public void DisplayContextByKeyCreatesTheHolderForTheKey()
        {
            string root = MakeInstallTree(true);
            UseTree(root);
            // The views' requests (universe lists, names) go to the data-server stand-in; with no
            // answer each one would wait for the request time-out.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            global::DataServer.Server server = new global::DataServer.Server(global::Tests.DataServer.StandIn.DataDir(), Path.Combine(root, "DataServerState"), "demo", "demo", null, null);
            server.Start(port);
            CommonFunctions.URLDATA = "http://127.0.0.1:" + port + "/";
            // The signed-in user the requests carry (what the sign-in leaves in the settings).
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
            string key = null;
            foreach (ActionDescription action in main.executeManager.clickActionsContaner.Values)
            {
                if (action.keyOfHolder == "PeerPanel")
                {
                    key = action.executeElementInd;
                }
            }
            Assert.NotNull(key);
            ActionDescription ad = main.executeManager.GetActionByKey(key);

            main.executeManager.DisplayContextByKey("99999", true);
            Assert.False(main.holdersPadPanel.Controls.ContainsKey(ad.mainGUID));

            main.executeManager.DisplayContextByKey(key, true);
            Assert.IsType<PeerPanelHolder>(main.holdersPadPanel.Controls[ad.mainGUID]);
            Assert.NotNull(main.executeManager.GetContextControl());
            Assert.Equal(key, main.executeManager.GetCurrentStep().actionKey);
            main.Dispose();
            server.Stop();
        }
    }
}
