using System;
using System.Configuration;
using System.Collections;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using DorteRo;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo.CustomChart;
using DorteRo.PriceActions.ValuationHistory;
using Steema.TeeChart;
using Xunit;

namespace Tests.DorteRo
{
    // The chart views of the Key Metrics, Charting and Interactive tabs, opened the way the side
    // navigation opens them, with their time series from the data-server stand-in.
    public class ChartViewsTests
    {
        // A scratch install tree (the program in bin, rights answered from the embedded list) and a data server on a
        // free port that the program's requests go to, signed in as the server's demo user.
        internal static global::DataServer.Server StartProgramTree()
        {
            string root = Path.Combine(Path.GetTempPath(), "dortero_charts_" + Guid.NewGuid().ToString("N"));
            foreach (string folder in new[] { "Inputs", "Output", "PAReport", "Ports", "EVVAREN", "Temp", "CustomViews", "bin" })
            {
                Directory.CreateDirectory(Path.Combine(root, folder));
            }
            ConstantsHolder.rootDir = root;
            ConstantsHolder.userRootDir = root;
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
            {
                if (Path.GetFileName(file) != "TroubleShotInfo.txt")
                {
                    File.Copy(file, Path.Combine(root, "bin", Path.GetFileName(file)));
                }
            }
            ConstantsHolder.commandDir = Path.Combine(root, "bin");
            ConstantsHolder.userCommandDir = Path.Combine(root, "bin");
            File.WriteAllText(Path.Combine(root, "Temp", "List_Of_User_Rights_To_ZRS51_And_Elements.rsp"),
                "<ZRSServices><Authorized>1</Authorized></ZRSServices>");
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            global::DataServer.Server server = new global::DataServer.Server(global::Tests.DataServer.StandIn.DataDir(), Path.Combine(root, "DataServerState"), "demo", "demo", null, null);
            server.Start(port);
            CommonFunctions.URLDATA = "http://127.0.0.1:" + port + "/";
            ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(MainForm).Assembly
                .GetType("DorteRo.Properties.Settings").GetProperty("Default").GetValue(null, null);
            settings["UserName"] = "demo";
            settings["Password"] = "demo";
            settings["MainFormNavigationMode"] = "StockTickers";
            return server;
        }

        // The side navigation's actions, from the embedded navigation description.
        static void LoadNavigation(MainForm main)
        {
            main.navigationManagerForStockTickers.Init("DorteRo.commonManagement.Navigation.xml");
            main.navigationManagerForStockTickers.FillActionsContainers(main.executeManager.clickActionsContaner, main.executeManager.ActionsContanerByGuid);
        }

        internal static string KeyOf(MainForm main, string initStateKey)
        {
            foreach (ActionDescription action in main.executeManager.clickActionsContaner.Values)
            {
                if (action.initStateKey == initStateKey)
                {
                    return action.executeElementInd;
                }
            }
            return null;
        }

        // Key Metrics > Price To Book: the valuation view asks for the ticker's price-to-book time
        // series (overlay 754) and draws it, one point a month.
        [Fact]
        public void PriceToBookDrawsItsValuationSeries()
        {
            global::DataServer.Server server = StartProgramTree();
            MainForm main = new MainForm(null);
            CommonFunctions.main = main;
            CommonFunctions.fstat = new FormStatus(main);
            ConstantsHolder.mainForm = main;
            LoadNavigation(main);
            string key = KeyOf(main, "PriceToBook");
            ActionDescription ad = main.executeManager.GetActionByKey(key);

            main.executeManager.DisplayContextByKey(key, true);

            ValuationHistory holder = Assert.IsType<ValuationHistory>(main.holdersPadPanel.Controls[ad.mainGUID]);
            TChart chart = Controls(holder).OfType<TChart>().First();
            Assert.Contains(chart.Series.Cast<Steema.TeeChart.Styles.Series>(), s => s.Count >= 6);
            main.Dispose();
            server.Stop();
        }

        internal static string KeyOfHolder(MainForm main, string keyOfHolder)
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

        internal static MainForm OpenProgram()
        {
            MainForm main = new MainForm(null);
            CommonFunctions.main = main;
            CommonFunctions.fstat = new FormStatus(main);
            ConstantsHolder.mainForm = main;
            LoadNavigation(main);
            return main;
        }

        // Charting > Technical Analysis: the user picks RSI as the first indicator and presses
        // Update; its pane (line9) is computed through TA-Lib from the daily prices of the view.
        [Fact]
        public void TechnicalAnalysisDrawsTheRsiThroughTaLib()
        {
            global::DataServer.Server server = StartProgramTree();
            MainForm main = OpenProgram();
            string key = KeyOf(main, "TechnicalAnalysis");
            ActionDescription ad = main.executeManager.GetActionByKey(key);
            main.executeManager.DisplayContextByKey(key, true);
            global::DorteRo.PriceActions.Technical.TechnicalAnalisisHolder holder =
                Assert.IsType<global::DorteRo.PriceActions.Technical.TechnicalAnalisisHolder>(main.holdersPadPanel.Controls[ad.mainGUID]);
            System.Reflection.BindingFlags own = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            Type type = holder.GetType();

            ((System.Windows.Forms.ComboBox)type.GetField("firstIndCB", own).GetValue(holder)).SelectedIndex = 1;
            type.GetMethod("updateButton_Click", own).Invoke(holder, new object[] { holder, EventArgs.Empty });

            Steema.TeeChart.Styles.Series rsi = (Steema.TeeChart.Styles.Series)type.GetField("line9", own).GetValue(holder);
            Assert.True(rsi.Count > 20, "RSI points: " + rsi.Count);
            Assert.All(Enumerable.Range(0, rsi.Count), n => Assert.InRange(rsi.YValues[n], 0.0, 100.0));
            main.Dispose();
            server.Stop();
        }

        // Charting > Technical Analysis on the base-10 log scale: a toolbar button leaves the chart
        // on the base-10 log scale the user chose, not on the natural-log one.
        [Fact]
        public void TechnicalAnalysisKeepsTheBaseTenLogScaleOnAToolbarClick()
        {
            global::DataServer.Server server = StartProgramTree();
            MainForm main = OpenProgram();
            string key = KeyOf(main, "TechnicalAnalysis");
            ActionDescription ad = main.executeManager.GetActionByKey(key);
            main.executeManager.DisplayContextByKey(key, true);
            global::DorteRo.PriceActions.Technical.TechnicalAnalisisHolder holder =
                Assert.IsType<global::DorteRo.PriceActions.Technical.TechnicalAnalisisHolder>(main.holdersPadPanel.Controls[ad.mainGUID]);
            System.Reflection.BindingFlags own = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            Type type = holder.GetType();
            TChart chart = (TChart)type.GetField("topChart", own).GetValue(holder);
            holder.SetScale(chart, global::DorteRo.BaseControls.BaseHolderControl.TypeOfScale.isLogarithmic10, true, true, false, false, 1);
            var toolbars = (Infragistics.Win.UltraWinToolbars.UltraToolbarsManager)type.GetField("ToolbarsManager", own).GetValue(holder);

            type.GetMethod("ToolbarsManager_ToolClick", own).Invoke(holder, new object[] { toolbars,
                new Infragistics.Win.UltraWinToolbars.ToolClickEventArgs(toolbars.Tools["Zoom"], null) });

            Assert.Equal(global::DorteRo.BaseControls.BaseHolderControl.TypeOfScale.isLogarithmic10, holder.GetScale());
            main.Dispose();
            server.Stop();
        }

        // Charting > Industry Analysis > Relative ... Size Revenue TTM: the IA item opens the
        // relative level holder, which draws the metric of the ticker against its price.
        [Fact]
        public void RelativeRevenueOfTheIndustryAnalysisDrawsItsSeries()
        {
            global::DataServer.Server server = StartProgramTree();
            MainForm main = OpenProgram();
            string key = KeyOfHolder(main, "IARelativeFundamentalHistoryLevelSizeRevenueTTM");
            ActionDescription ad = main.executeManager.GetActionByKey(key);

            main.executeManager.DisplayContextByKey(key, true);

            global::DorteRo.PriceActions.RelativePrice_RelativeFundamentals.RelativeFundamentalHistoryLevelHolder holder =
                Assert.IsType<global::DorteRo.PriceActions.RelativePrice_RelativeFundamentals.RelativeFundamentalHistoryLevelHolder>(main.holdersPadPanel.Controls[ad.mainGUID]);
            TChart chart = Controls(holder).OfType<TChart>().First();
            Assert.Contains(chart.Series.Cast<Steema.TeeChart.Styles.Series>(), s => s.Count >= 4);
            main.Dispose();
            server.Stop();
        }

        // Interactive > Price Performance Overlays: the interactive chart opens with the price line
        // of the ticker, found by the series description's main series of the group.
        [Fact]
        public void InteractiveChartOpensWithThePriceOfTheTicker()
        {
            global::DataServer.Server server = StartProgramTree();
            MainForm main = OpenProgram();
            string key = KeyOfHolder(main, "TechnicalLevelHolderPricePerformanceOverlays");
            ActionDescription ad = main.executeManager.GetActionByKey(key);

            main.executeManager.DisplayContextByKey(key, true);

            CustomChartPriceActionHolder holder = Assert.IsType<CustomChartPriceActionHolder>(main.holdersPadPanel.Controls[ad.mainGUID]);
            TChart chart = Controls(holder).OfType<TChart>().First();
            Assert.Contains(chart.Series.Cast<Steema.TeeChart.Styles.Series>(), s => s.Count >= 6);
            main.Dispose();
            server.Stop();
        }

        // Charting > Price Panel, and Key Metrics > Price To Book chosen while the panel loads (the
        // load's DoEvents runs that click, as it runs a user's): Price To Book takes the panel's place,
        // and the panel's load ends there instead of going on with the holder that was cleared.
        [Fact]
        public void ViewChosenWhileThePricePanelLoadsTakesItsPlace()
        {
            global::DataServer.Server server = StartProgramTree();
            MainForm main = OpenProgram();
            ActionDescription panel = main.executeManager.GetActionByKey(KeyOfHolder(main, "PricePanel"));
            ActionDescription toBook = main.executeManager.GetActionByKey(KeyOf(main, "PriceToBook"));
            _ = main.Handle;
            main.BeginInvoke((Action)(() => main.executeManager.DisplayContextByKey(toBook.executeElementInd, true)));

            main.executeManager.DisplayContextByKey(panel.executeElementInd, true);

            Assert.IsType<ValuationHistory>(main.holdersPadPanel.Controls[toBook.mainGUID]);
            Assert.False(main.holdersPadPanel.Controls.ContainsKey(panel.mainGUID));
            Assert.Equal("Dorvera Research System - " + toBook.title, main.Text);
            main.Dispose();
            server.Stop();
        }

        internal static System.Collections.Generic.IEnumerable<System.Windows.Forms.Control> Controls(System.Windows.Forms.Control parent)
        {
            foreach (System.Windows.Forms.Control child in parent.Controls)
            {
                yield return child;
                foreach (System.Windows.Forms.Control inner in Controls(child))
                {
                    yield return inner;
                }
            }
        }
    }
}
