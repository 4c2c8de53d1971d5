using System;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DorteRo;
using DorteRo.BaseControls;
using DorteRo.Constants;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace Tests.DorteRo
{
    // Main-window commands of DorteRo, clicked through the form's own tool dispatcher.
    public class DorteRoToolsTests
    {
        // A main window over a scratch install tree, its views served by the data-server stand-in.
        static MainForm StartMainWindow(out global::DataServer.Server server)
        {
            return StartMainWindow(out server, false);
        }

        // complete: the whole start-up initialisation of the signed-in window (navigation, file
        // watchers of Temp and the external request folder, ...), else the navigation only.
        static MainForm StartMainWindow(out global::DataServer.Server server, bool complete)
        {
            string root = Path.Combine(Path.GetTempPath(), "dortero_tools_" + Guid.NewGuid().ToString("N"));
            ConstantsHolder.rootDir = root;
            ConstantsHolder.userRootDir = root;
            ConstantsHolder.commandDir = AppDomain.CurrentDomain.BaseDirectory;
            ConstantsHolder.userCommandDir = Path.Combine(root, "bin");
            foreach (string folder in new string[] { "bin", "Temp", "CustomViews", "Ports", "Inputs", "InRequest" })
            {
                Directory.CreateDirectory(Path.Combine(root, folder));
            }
            File.WriteAllText(Path.Combine(root, "Temp", "List_Of_User_Rights_To_ZRS51_And_Elements.rsp"),
                "<ZRSServices><Authorized>1</Authorized></ZRSServices>");
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server = new global::DataServer.Server(global::Tests.DataServer.StandIn.DataDir(), Path.Combine(root, "DataServerState"), "demo", "demo", null, null);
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
            if (complete)
            {
                typeof(MainForm).GetMethod("CompliteInitilisation", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { null });
            }
            else
            {
                main.InitNavigation(null);
            }
            return main;
        }

        static string KeyOfHolder(MainForm main, string keyOfHolder)
        {
            foreach (ActionDescription action in main.executeManager.clickActionsContaner.Values)
            {
                if (action.keyOfHolder == keyOfHolder)
                {
                    return action.executeElementInd;
                }
            }
            return null;
        }

        static void Click(MainForm main, string toolKey)
        {
            typeof(MainForm).GetMethod("mainUltraToolbarsManager_ToolClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(main, new object[] { main.mainUltraToolbarsManager, new ToolClickEventArgs(main.mainUltraToolbarsManager.Tools[toolKey], null) });
        }

        // A click on the button of that caption on the navigation toolbar (shown as after start).
        static void ClickOnNavigationToolbar(MainForm main, string caption)
        {
            main.mainUltraToolbarsManager.Toolbars["CommonToolbar"].Visible = true;
            foreach (ToolStripItem item in ((ToolStrip)main.Controls.Find("CommonToolbar", true)[0]).Items)
            {
                if (item.Text == caption)
                {
                    item.PerformClick();
                    return;
                }
            }
            Assert.True(false, caption + " is not on the navigation toolbar");
        }

        // Back steps to the view shown before, Forward returns to the later one, both through the
        // buttons of the navigation toolbar.
        [Fact]
        public void BackAndForwardToolsStepThroughTheHistory()
        {
            global::DataServer.Server server;
            MainForm main = StartMainWindow(out server);
            try
            {
                string first = KeyOfHolder(main, "PeerPanel");
                string second = KeyOfHolder(main, "FreeText");
                main.executeManager.DisplayContextByKey(first, true);
                main.executeManager.DisplayContextByKey(second, true);
                Assert.Equal(second, main.executeManager.GetCurrentStep().actionKey);

                ClickOnNavigationToolbar(main, "Back");
                Assert.Equal(first, main.executeManager.GetCurrentStep().actionKey);

                ClickOnNavigationToolbar(main, "Forvard");
                Assert.Equal(second, main.executeManager.GetCurrentStep().actionKey);
            }
            finally
            {
                main.Dispose();
                server.Stop();
            }
        }

        // A view opened after Back comes right after the view Back showed, so Back from it returns
        // there and not to the view left with Back.
        [Fact]
        public void BackFromAViewOpenedAfterBackReturnsToTheViewBackShowed()
        {
            global::DataServer.Server server;
            MainForm main = StartMainWindow(out server);
            try
            {
                string first = KeyOfHolder(main, "PeerPanel");
                main.executeManager.DisplayContextByKey(first, true);
                main.executeManager.DisplayContextByKey(KeyOfHolder(main, "FreeText"), true);
                ClickOnNavigationToolbar(main, "Back");
                main.executeManager.DisplayContextByKey(KeyOfHolder(main, "DuPontAnalysisTableHolder"), true);

                ClickOnNavigationToolbar(main, "Back");
                Assert.Equal(first, main.executeManager.GetCurrentStep().actionKey);
            }
            finally
            {
                main.Dispose();
                server.Stop();
            }
        }

        // A new ticker typed in the context bar is shown in the view on screen: the Du Pont view,
        // reused for it, asks for the new ticker's figures (BRVX: net income 171, sales 2,602).
        [Fact]
        public void NewTickerIsShownInTheReusedView()
        {
            global::DataServer.Server server;
            MainForm main = StartMainWindow(out server);
            try
            {
                main.executeManager.globalContext.ticker = "ALPH";
                main.executeManager.DisplayContextByKey(KeyOfHolder(main, "DuPontAnalysisTableHolder"), true);
                BaseHolderControl view = main.executeManager.lastHolder;
                global::DorteRo.KeyStats.KeyStatsCommon.KeyStatsContextControl contextBar = (global::DorteRo.KeyStats.KeyStatsCommon.KeyStatsContextControl)main.executeManager.GetContextControl();
                contextBar.tickerCBListControl.Ticker = "BRVX";
                contextBar.GO();

                Assert.Same(view, main.executeManager.lastHolder);
                Assert.Equal(new[] { "171", "2,602" }, ((global::DorteRo.KeyStats.KeyStatsCommon.RequestGridHolder)view).Values.Take(2));
            }
            finally
            {
                main.Dispose();
                server.Stop();
            }
        }

        // A ticker list file of the Ports folder (tab-separated, ticker first) becomes the active
        // list, keeping the tickers of the universe only; Clear List empties it again.
        [Fact]
        public void TickerListFromFileBecomesTheActiveListAndClearListEmptiesIt()
        {
            global::DataServer.Server server;
            MainForm main = StartMainWindow(out server);
            try
            {
                main.executeManager.DisplayContextByKey(KeyOfHolder(main, "PeerPanel"), true);
                string file = Path.Combine(ConstantsHolder.userRootDir, "Ports", "list.txt");
                File.WriteAllText(file, "alph\t100\n\nzzzz\t5\nbrvx\t200\n");

                Assert.True(main.executeManager.LoadTickersListFromFile(file));
                StringCollection list = main.executeManager.globalContext.tickersList;
                Assert.Equal(new string[] { "ALPH", "BRVX" }, new string[] { list[0], list[1] });
                Assert.Equal(2, list.Count);

                Click(main, "ClearList");
                Assert.Empty(main.executeManager.globalContext.tickersList);
                Assert.Empty(main.executeManager.GetContextControl().context.tickersList);
            }
            finally
            {
                main.Dispose();
                server.Stop();
            }
        }

        // Another program's chart request (*.chrt in the external request folder) is taken by the
        // main window: the file is consumed and the view of its id is shown.
        [Fact]
        public void ChartRequestFileOpensTheViewOfItsId()
        {
            global::DataServer.Server server;
            MainForm main = StartMainWindow(out server, true);
            try
            {
                // The watcher hands the request to the UI thread through the context bar's window,
                // which the shown main window has.
                IntPtr handle = main.managementPanel.Controls[0].Handle;
                ActionDescription peerPanel = main.executeManager.GetActionByKey(KeyOfHolder(main, "PeerPanel"));
                main.executeManager.DisplayContextByKey(KeyOfHolder(main, "FreeText"), true);
                string request = Path.Combine(ConstantsHolder.userRootDir, "InRequest", "request.chrt");
                File.WriteAllText(request, "<OutRequest><id>" + peerPanel.mainGUID + "</id></OutRequest>");

                for (int i = 0; i < 100 && File.Exists(request); i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                }
                Assert.False(File.Exists(request));
                Assert.IsType<PeerPanelHolder>(main.holdersPadPanel.Controls[peerPanel.mainGUID]);
            }
            finally
            {
                main.Dispose();
                server.Stop();
            }
        }

        // The index description of the program folder (INDEXES_DBS_Description.cfg, which
        // PMReports' item catalogue shares) fills the indices explorer: a group and its indexes.
        [Fact]
        public void IndicesExplorerListsTheIndexesOfTheDescriptionFile()
        {
            global::DataServer.Server server;
            MainForm main = StartMainWindow(out server);
            IndexesMap explorer = new IndexesMap();
            try
            {
                CommonFunctions.FillIndexesDescriptions(main.IndexesDescription);
                main.navigationManagerForStockTickers.CreateIndexesSideNavigation(explorer.leftUltraExplorerBar, explorer.rightUltraExplorerBar);

                UltraTree tree = (UltraTree)explorer.leftUltraExplorerBar.Groups["Market Indexes"].Container.Controls[0];
                Assert.Equal("S&P 500 Index", tree.Nodes[0].Text);
                Assert.Equal("SPAL", ((DataRow)tree.Nodes[0].Tag)["Ticker"]);
            }
            finally
            {
                explorer.Dispose();
                main.Dispose();
                server.Stop();
            }
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        // Ticker look-up of the ticker list manager: typed text brings the first ticker from it
        // onward to the top and makes it the active row; text that matches nothing leaves no row
        // active, so <<Add adds nothing.
        [Fact]
        public void TickerLookUpMakesTheFirstTickerFromTheTypedTextActive()
        {
            global::DataServer.Server server;
            MainForm main = StartMainWindow(out server);
            main.RefreshUniverseData();
            TickerListManager manager = new TickerListManager();
            try
            {
                manager.parent = main;
                manager.InitSearchByFullUniverseList();
                manager.Show();
                Field<TextBox>(manager, "SearchTextBox").Text = "CN";
                Infragistics.Win.UltraWinGrid.UltraGrid grid = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(manager, "ultraGridFull");
                Assert.Equal("CNDR", grid.ActiveRow.Cells["Ticker"].Value);

                Field<TextBox>(manager, "SearchTextBox").Text = "ZZ";
                Assert.Null(grid.ActiveRow);
                Field<Button>(manager, "addCurrentToNewListButton").PerformClick();
                Assert.Equal(0, manager.dataTableNew.Rows.Count);
            }
            finally
            {
                manager.Dispose();
                main.Dispose();
                server.Stop();
            }
        }

        // A peer group saved for the ticker (as the peer group manager saves it) is what the Peer
        // Panel lists.
        [Fact]
        public void PeerPanelListsTheSavedPeerGroupOfTheTicker()
        {
            global::DataServer.Server server;
            MainForm main = StartMainWindow(out server);
            try
            {
                CommonFunctions.SavePeerGroupForTicker("ALPH", new StringCollection { "ALPH", "CNDR", "DLTA" });
                main.executeManager.globalContext.ticker = "ALPH";
                ActionDescription peerPanel = main.executeManager.GetActionByKey(KeyOfHolder(main, "PeerPanel"));
                main.executeManager.DisplayContextByKey(peerPanel.executeElementInd, true);
                PeerPanelHolder holder = (PeerPanelHolder)main.holdersPadPanel.Controls[peerPanel.mainGUID];
                Assert.Equal("ALPH", holder.context.ticker);
                ListBox peers = Field<ListBox>(holder, "listBoxPeers");
                Assert.Equal(new string[] { "ALPH", "CNDR", "DLTA" }, new string[] { ((string)peers.Items[0]).Split(' ')[0], ((string)peers.Items[1]).Split(' ')[0], ((string)peers.Items[2]).Split(' ')[0] });
            }
            finally
            {
                main.Dispose();
                server.Stop();
            }
        }

        // The Tools menu holds the Composites menu with the composite manager and the composites
        // list.
        [Fact]
        public void ToolsMenuReachesTheCompositeTools()
        {
            global::DataServer.Server server;
            MainForm main = StartMainWindow(out server);
            try
            {
                PopupMenuTool tools = (PopupMenuTool)main.mainUltraToolbarsManager.Tools["Tools"];
                PopupMenuTool composites = (PopupMenuTool)tools.Tools["Composites"];
                Assert.True(composites.Tools.Exists("CreateEditComposite"));
                Assert.True(composites.Tools.Exists("CompositesManagemant"));
            }
            finally
            {
                main.Dispose();
                server.Stop();
            }
        }

        // The Options dialog: the sharing folder is on the Sharing page; a typed folder is saved by
        // Ok, which closes the dialog with OK.
        [Fact]
        public void OptionsOkSavesATypedSharingFolder()
        {
            global::DataServer.Server server;
            MainForm main = StartMainWindow(out server);
            Options options = new Options();
            System.Configuration.ApplicationSettingsBase settings = (System.Configuration.ApplicationSettingsBase)typeof(MainForm).Assembly
                .GetType("DorteRo.Properties.Settings").GetProperty("Default").GetValue(null, null);
            object before = settings["DirectotyOfSharingArea"];
            object home = settings["HomePageMainGUID"];
            try
            {
                ActionDescription peerPanel = main.executeManager.GetActionByKey(KeyOfHolder(main, "PeerPanel"));
                main.executeManager.DisplayContextByKey(peerPanel.executeElementInd, true);
                settings["HomePageMainGUID"] = peerPanel.mainGUID;
                foreach (string ini in new string[] { "TSE40.INI", "ZXLINK.INI", "RA40.INI", "pa32.ini", "ICA32.INI", "RESWIZ.INI", "EZDBMS.INI" })
                {
                    File.WriteAllText(Path.Combine(ConstantsHolder.userCommandDir, ini), "");
                }
                options.parent = main;
                options.Show();
                Application.DoEvents();
                TextBox folder = Field<TextBox>(options, "textBoxSharingAreaDir");
                Assert.Equal("Sharing", folder.Parent.Text);
                string shared = Path.Combine(ConstantsHolder.userRootDir, "Shared");
                Directory.CreateDirectory(shared);
                folder.Text = shared;
                Field<Button>(options, "okUltraButton").PerformClick();
                Assert.Equal(DialogResult.OK, options.DialogResult);
                Assert.Equal(shared, settings["DirectotyOfSharingArea"]);
            }
            finally
            {
                settings["DirectotyOfSharingArea"] = before;
                settings["HomePageMainGUID"] = home;
                settings.Save();
                options.Dispose();
                main.Dispose();
                server.Stop();
            }
        }

        // The Options dialog with a saved home page that no action has: the rest of the dialog is
        // still filled, and Ok keeps that home page.
        [Fact]
        public void OptionsWithAnUnknownHomePageFillsTheDialogAndKeepsIt()
        {
            global::DataServer.Server server;
            MainForm main = StartMainWindow(out server);
            Options options = new Options();
            System.Configuration.ApplicationSettingsBase settings = (System.Configuration.ApplicationSettingsBase)typeof(MainForm).Assembly
                .GetType("DorteRo.Properties.Settings").GetProperty("Default").GetValue(null, null);
            object home = settings["HomePageMainGUID"];
            try
            {
                ActionDescription peerPanel = main.executeManager.GetActionByKey(KeyOfHolder(main, "PeerPanel"));
                main.executeManager.DisplayContextByKey(peerPanel.executeElementInd, true);
                settings["HomePageMainGUID"] = "NameNoSuchPage";
                foreach (string ini in new string[] { "TSE40.INI", "ZXLINK.INI", "RA40.INI", "pa32.ini", "ICA32.INI", "RESWIZ.INI", "EZDBMS.INI" })
                {
                    File.WriteAllText(Path.Combine(ConstantsHolder.userCommandDir, ini), "");
                }
                options.parent = main;
                options.Show();
                Application.DoEvents();
                Assert.Equal(settings["HeaderFont"].ToString(), Field<TextBox>(options, "fontHeadertextBox").Text);
                Field<Button>(options, "okUltraButton").PerformClick();
                Assert.Equal("NameNoSuchPage", settings["HomePageMainGUID"]);
            }
            finally
            {
                settings["HomePageMainGUID"] = home;
                settings.Save();
                options.Dispose();
                main.Dispose();
                server.Stop();
            }
        }

        // The Options dialog: the daily frequency put at its last step (10 Year) is saved as ten
        // years, and a ten-year history is then asked for daily.
        [Fact]
        public void OptionsSavesTheLastDailyFrequencyStepAsTenYears()
        {
            global::DataServer.Server server;
            MainForm main = StartMainWindow(out server);
            Options options = new Options();
            System.Configuration.ApplicationSettingsBase settings = (System.Configuration.ApplicationSettingsBase)typeof(MainForm).Assembly
                .GetType("DorteRo.Properties.Settings").GetProperty("Default").GetValue(null, null);
            object daily = settings["DailyFrequencyEnd"];
            object weekly = settings["WeeklyFrequencyEnd"];
            object home = settings["HomePageMainGUID"];
            try
            {
                ActionDescription peerPanel = main.executeManager.GetActionByKey(KeyOfHolder(main, "PeerPanel"));
                main.executeManager.DisplayContextByKey(peerPanel.executeElementInd, true);
                settings["HomePageMainGUID"] = peerPanel.mainGUID;
                foreach (string ini in new string[] { "TSE40.INI", "ZXLINK.INI", "RA40.INI", "pa32.ini", "ICA32.INI", "RESWIZ.INI", "EZDBMS.INI" })
                {
                    File.WriteAllText(Path.Combine(ConstantsHolder.userCommandDir, ini), "");
                }
                options.parent = main;
                options.Show();
                Application.DoEvents();
                Field<TabControl>(options, "optionsTabControl").SelectedIndex = 4;
                Application.DoEvents();
                Field<Steema.TeeChart.Tools.CursorTool>(options, "cursorTool1").XValue = 8;
                Field<Steema.TeeChart.Tools.CursorTool>(options, "cursorTool2").XValue = 9;
                Field<Button>(options, "okUltraButton").PerformClick();
                Assert.Equal("YEAR10", settings["DailyFrequencyEnd"]);
                Assert.Equal(global::DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily, CommonFunctions.GetFrequencyByInterval("YEAR10"));
            }
            finally
            {
                settings["DailyFrequencyEnd"] = daily;
                settings["WeeklyFrequencyEnd"] = weekly;
                settings["HomePageMainGUID"] = home;
                settings.Save();
                options.Dispose();
                main.Dispose();
                server.Stop();
            }
        }

        // A request that fails before it is sent (an empty base address) is reported failed to
        // the caller, not as an answer.
        [Fact]
        public void RequestToAnEmptyAddressIsReportedFailed()
        {
            global::DataServer.Server server;
            MainForm main = StartMainWindow(out server);
            try
            {
                CommonFunctions.fstat.Init(string.Empty, "demo", "ica_zxl", "DBCM 3   ALPH V  Company", "", "",
                    Path.Combine(ConstantsHolder.userRootDir, "Temp", "empty.rsp"), false, false, true);
                CommonFunctions.fstat.StartRequest();
                Assert.Equal(-1, CommonFunctions.fstat.status);
            }
            finally
            {
                main.Dispose();
                server.Stop();
            }
        }

        // A chart asked for by an external request is written as a PNG into the output request
        // folder of the user root.
        [Fact]
        public void ChartOfAnExternalRequestIsWrittenIntoTheOutRequestFolder()
        {
            global::DataServer.Server server;
            MainForm main = StartMainWindow(out server);
            try
            {
                ActionDescription peerPanel = main.executeManager.GetActionByKey(KeyOfHolder(main, "PeerPanel"));
                main.executeManager.DisplayContextByKey(peerPanel.executeElementInd, true);
                BaseHolderControl holder = (BaseHolderControl)main.holdersPadPanel.Controls[peerPanel.mainGUID];
                Directory.CreateDirectory(Path.Combine(ConstantsHolder.userRootDir, "OutRequest"));
                System.Xml.XmlDocument description = new System.Xml.XmlDocument();
                description.LoadXml("<OutRequest><Width>400</Width><Height>300</Height></OutRequest>");
                holder.DoExportChartToFile(peerPanel, "request", new Steema.TeeChart.TChart(), description);
                Assert.True(File.Exists(Path.Combine(ConstantsHolder.userRootDir, "OutRequest", "request.png")));
            }
            finally
            {
                main.Dispose();
                server.Stop();
            }
        }

        // A chart book whose title and description hold an ampersand or angle brackets gives a
        // description that reads back as XML with that text.
        [Fact]
        public void ChartBookDescriptionKeepsAnAmpersandOfItsTitle()
        {
            global::DataServer.Server server;
            MainForm main = StartMainWindow(out server);
            try
            {
                ActionDescription peerPanel = main.executeManager.GetActionByKey(KeyOfHolder(main, "PeerPanel"));
                DataSet set = new DataSet();
                DataTable books = set.Tables.Add("ListOfChartBooks");
                books.Columns.Add("SubIndex", typeof(long));
                books.Columns.Add("IndexCB", typeof(long));
                books.Columns.Add("Title");
                books.Columns.Add("Description");
                books.Columns.Add("Orientation");
                books.Columns.Add("ChartPerPage", typeof(int));
                books.Rows.Add(1L, 2L, "Q&A <Banks>", "Peers & rivals", "Portrait", 1);
                DataTable items = set.Tables.Add("1_2");
                foreach (string column in new[] { "Action", "Context", "View", "OutRequest" })
                {
                    items.Columns.Add(column);
                }
                items.Rows.Add(peerPanel.AsString(), main.executeManager.globalContext.AsString(), "", "");
                string title = null;
                string description = null;
                ChartBooksManagement.CreateDescription(ref title, ref description, 1, 2, set, false);
                System.Xml.XmlDocument book = new System.Xml.XmlDocument();
                book.LoadXml(description);
                Assert.Equal("Q&A <Banks>", book.SelectSingleNode("ChartBook/Title").InnerText);
                Assert.Equal("Peers & rivals", book.SelectSingleNode("ChartBook/Description").InnerText);
            }
            finally
            {
                main.Dispose();
                server.Stop();
            }
        }

        // Rebuilding the navigation keeps one tool per entry on the navigation toolbar.
        [Fact]
        public void NavigationRebuildKeepsTheNavigationToolbarTheSame()
        {
            global::DataServer.Server server;
            MainForm main = StartMainWindow(out server);
            try
            {
                int count = main.mainUltraToolbarsManager.Toolbars["CommonToolbar"].Tools.Count;
                main.InitNavigation(null);
                Assert.Equal(count, main.mainUltraToolbarsManager.Toolbars["CommonToolbar"].Tools.Count);
            }
            finally
            {
                main.Dispose();
                server.Stop();
            }
        }

        // Tools > Peer Group > Create From Active Ticker List opens the peer group manager for the
        // view's ticker with the universe to pick peers from, and its OK saves the list as the
        // ticker's peer group.
        [Fact]
        public void PeerGroupFromToolsMenuOpensForTheTickerWithTheUniverse()
        {
            global::DataServer.Server server;
            MainForm main = StartMainWindow(out server);
            main.RefreshUniverseData();
            string mainTicker = null;
            int universe = 0;
            bool offered = false;
            EventHandler shown = null;
            shown = (sender, e) =>
            {
                Form[] open = Application.OpenForms.Cast<Form>().ToArray();
                Form message = open.FirstOrDefault(form => form.Visible && form != main && !(form is CustomPeerGroupManager));
                CustomPeerGroupManager peers = open.OfType<CustomPeerGroupManager>().FirstOrDefault(form => form.Visible);
                if (message != null)
                {
                    // A message on the way ("Stock  is not in system").
                    message.Close();
                }
                else if (peers != null)
                {
                    Application.Idle -= shown;
                    mainTicker = Field<global::ZBaseWrapper.CommonParts.ZRSTextBox.UserBox>(peers, "mainTickerTextBox").Text;
                    universe = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(peers, "ultraGridFull").Rows.Count;
                    offered = Field<Button>(peers, "OKbutton").Visible;
                    Field<Button>(peers, "OKbutton").PerformClick();
                    peers.Close();
                }
            };
            try
            {
                main.executeManager.globalContext.ticker = "ALPH";
                main.executeManager.globalContext.tickersList = new StringCollection { "ALPH", "BRVX", "CNDR" };
                main.executeManager.DisplayContextByKey(KeyOfHolder(main, "PeerPanel"), true);
                Application.Idle += shown;
                Click(main, "PeerGroupFromActiveTickerList");
                Assert.StartsWith("ALPH - ", mainTicker);
                Assert.True(universe > 1);
                Assert.True(offered);
                Assert.True(File.Exists(Path.Combine(ConstantsHolder.userRootDir, "CustomPeerGroup", "ALPHPeerGroup", "ALPH_BRVX_CNDR.cpg")));
            }
            finally
            {
                Application.Idle -= shown;
                main.Dispose();
                server.Stop();
            }
        }

        // The captions of the tools on a dialog's toolbar that are narrower than their image and
        // caption need, read once the dialog is shown (then it is closed).
        static string[] CutToolsOf<T>(Action open) where T : Form
        {
            string[] cut = null;
            EventHandler shown = null;
            shown = (sender, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(form => form.Visible);
                if (dialog == null)
                    return;
                Application.Idle -= shown;
                cut = ((ToolStrip)dialog.Controls.Find("ManageToolbar", true)[0]).Items.Cast<ToolStripItem>()
                    .Where(item => item.Available && item.Width < TextRenderer.MeasureText(item.Text, item.Font).Width
                        + ((((item as ToolStripControlHost)?.Control as ButtonBase)?.Image ?? item.Image)?.Width ?? 0)).Select(item => item.Text).ToArray();
                dialog.Close();
            };
            Application.Idle += shown;
            try
            {
                open();
            }
            finally
            {
                Application.Idle -= shown;
            }
            return cut;
        }

        // The toolbars of Tools > Composites > Create/Edit and of the company picker show each tool
        // whole: the image and the caption of a button, and the buttons of the dialog they host.
        [Fact]
        public void DialogToolbarsShowTheirToolsWhole()
        {
            global::DataServer.Server server;
            MainForm main = StartMainWindow(out server);
            try
            {
                Assert.Empty(CutToolsOf<CompositeManager>(() => Click(main, "CreateEditComposite")));
                Assert.Empty(CutToolsOf<TickerListLookUp>(() => new TickerListLookUp().ShowDialog()));
            }
            finally
            {
                main.Dispose();
                server.Stop();
            }
        }

        // A custom view saved by the design dialog is in the Custom menu of the navigation toolbar
        // the first time it opens.
        [Fact]
        public void CustomMenuListsASavedViewOnItsFirstOpening()
        {
            global::DataServer.Server server;
            MainForm main = StartMainWindow(out server, true);
            try
            {
                CustomViewsDesign design = new CustomViewsDesign();
                design.Init(null);
                Field<TextBox>(design, "textBoxName").Text = "Second View";
                Field<ComboBox[]>(design, "comboBoxesPart")[0].SelectedIndex = 1;
                design.Save();
                design.Dispose();
                for (int i = 0; i < 50 && !Field<bool>(main, "customViewsWillBeRefreshed"); i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                }
                main.mainUltraToolbarsManager.Toolbars["CommonToolbar"].Visible = true;
                ToolStripDropDownItem custom = ((ToolStrip)main.Controls.Find("CommonToolbar", true)[0]).Items.OfType<ToolStripDropDownItem>().First(item => item.Text == "Custom");
                custom.ShowDropDown();
                string[] views = custom.DropDownItems.Cast<ToolStripItem>().Select(item => item.Text).ToArray();
                custom.HideDropDown();
                Assert.Contains("Second View", views);
            }
            finally
            {
                main.Dispose();
                server.Stop();
            }
        }

        // On a window narrower than the navigation toolbar the tools past its edge are in the
        // toolbar's overflow menu.
        [Fact]
        public void NavigationToolbarToolsPastTheWindowEdgeAreInItsOverflow()
        {
            global::DataServer.Server server;
            MainForm main = StartMainWindow(out server);
            try
            {
                main.Width = 800;
                main.mainUltraToolbarsManager.Toolbars["CommonToolbar"].Visible = true;
                ToolStrip strip = (ToolStrip)main.Controls.Find("CommonToolbar", true)[0];
                Assert.Equal(ToolStripItemPlacement.Overflow, strip.Items.Cast<ToolStripItem>().First(item => item.Text == "Excel Link").Placement);
            }
            finally
            {
                main.Dispose();
                server.Stop();
            }
        }
    }
}
