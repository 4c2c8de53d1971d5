using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using DorteRo;
using DorteRo.Constants;
using DorteRo.commonGUI;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using FarPoint.Win.Spread;
using Xunit;

namespace Tests.DorteRo
{
    // Views opened from the navigation in a main window that asks the data-server stand-in (ALPH):
    // Valuation Ratios in annual mode, the surprise tables' newest quarter.
    public class NavigationViewsTests : IDisposable
    {
        readonly global::DataServer.Server server;
        readonly MainForm main;

        public NavigationViewsTests()
        {
            string root = Path.Combine(Path.GetTempPath(), "navigation_views_" + Guid.NewGuid().ToString("N"));
            ConstantsHolder.rootDir = root;
            ConstantsHolder.userRootDir = root;
            ConstantsHolder.commandDir = AppDomain.CurrentDomain.BaseDirectory;
            ConstantsHolder.userCommandDir = root;
            foreach (string dir in new[] { "Temp", "CustomViews", "ViewsSavedLayout", "Inputs" })
                Directory.CreateDirectory(Path.Combine(root, dir));
            File.WriteAllText(Path.Combine(root, "Temp", "List_Of_User_Rights_To_ZRS51_And_Elements.rsp"),
                "<ZRSServices><Authorized>1</Authorized></ZRSServices>");
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server = new global::DataServer.Server(global::Tests.DataServer.StandIn.DataDir(), Path.Combine(root, "DataServerState"), "demo", "demo", null, null);
            server.Start(port);
            CommonFunctions.URLDATA = "http://127.0.0.1:" + port + "/";
            ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(MainForm).Assembly
                .GetType("DorteRo.Properties.Settings").GetProperty("Default").GetValue(null, null);
            settings["UserName"] = "demo";
            settings["Password"] = "demo";
            settings["MainFormNavigationMode"] = "StockTickers";
            // A first start's history period (a view's History menu saves the one picked).
            settings["HistoryPeriod"] = settings.Properties["HistoryPeriod"].DefaultValue;
            main = new MainForm(null);
            CommonFunctions.main = main;
            ConstantsHolder.mainForm = main;
            CommonFunctions.fstat = new FormStatus(main);
            main.InitNavigation(null);
            main.executeManager.globalContext.ticker = "ALPH";
        }

        public void Dispose()
        {
            main.Dispose();
            server.Stop();
        }

        Control Open(string keyOfHolder)
        {
            ActionDescription action = main.executeManager.clickActionsContaner.Values.Cast<ActionDescription>().First(a => a.keyOfHolder == keyOfHolder);
            main.executeManager.DisplayContextByKey(action.executeElementInd, true);
            Application.DoEvents();
            return main.holdersPadPanel.Controls[action.mainGUID];
        }

        static void Pump(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
        }

        static string Cell(FpSpread spread, int row, int column)
        {
            return spread.Sheets[0].Cells[row, column].Text;
        }

        // Annual mode shows the fiscal years: the data set's prices start in 12/2025, so one year,
        // with the year-end price 41.07, annual EPS 5.46, book value 12.70 and dividends 4 x 0.33.
        [Fact]
        public void ValuationRatiosAnnualShowsFiscalYears()
        {
            FpSpread spread = (FpSpread)Open("ValuationRatiosTableHolder").Controls.Find("fpSpread1", true)[0];
            Pump(() => Cell(spread, 4, 3) == "5.46");
            Assert.Equal("12/2025", Cell(spread, 0, 3));
            Assert.Equal(5, spread.Sheets[0].ColumnCount);
            Assert.Equal(new[] { "41.07", "5.46", "12.70", "1.32" }, Enumerable.Range(3, 4).Select(r => Cell(spread, r, 3)).ToArray());
        }
            // The surprise table's newest quarter comes once: the newest report's date (a header item's
        // date) matches the history's newest date, so the view puts no second Sep 2026 column in front.
        [Fact]
        public void ConsolidatedSurpriseShowsEachQuarterOnce()
        {
            FpSpread spread = (FpSpread)Open("ConsolidatedSurprise").Controls.Find("fpSpread1", true)[0];
            Pump(() => Cell(spread, 3, 8) != "");
            Assert.Equal(new[] { "Mar2025", "Jun2025", "Sep2025", "Dec2025", "Mar2026", "Jun2026", "Sep2026" },
                Enumerable.Range(2, 7).Select(c => Cell(spread, 0, c) + Cell(spread, 1, c)).ToArray());
            Assert.Equal(new[] { "1.10", "1.43" }, new[] { Cell(spread, 3, 2), Cell(spread, 3, 8) });
        }
    
        // Interactive > Price Performance Overlays: Raw Value relative to BRVX (picked as the ticker
        // picker does) adds ALPH's price less BRVX's, 53.26 - 32.12 = 21.14 on 12/11/2026.
        [Fact]
        public void PriceOverlaysDrawALineRelativeToThePickedTicker()
        {
            Control view = Open("TechnicalLevelHolderPricePerformanceOverlays");
            System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            Func<string, object> field = name => view.GetType().GetField(name, flags).GetValue(view);
            Steema.TeeChart.TChart chart = (Steema.TeeChart.TChart)field("topChart");
            Pump(() => chart.Series.Count >= 2);
            int before = chart.Series.Count;
            ComboBox display = (ComboBox)field("comboBoxDisplay");
            display.SelectedIndex = 1;
            ((ComboBox)field("comboBoxRelativeTo")).SelectedIndex = 1;
            Assert.Equal("Relative Difference", display.Text);
            ((Control)field("relativeToNameTextBox")).Text = "BRVX";
            view.GetType().GetField("localRelativeAction", flags).SetValue(view, main.executeManager.GetActionByGUID("Name84f1245abfeb44d7a3d456a7495ec46b").Clone());
            view.GetType().GetMethod("addButton_Click", flags).Invoke(view, new object[] { null, EventArgs.Empty });
            Pump(() => chart.Series.Count > before && chart.Series[before].Count > 0);
            Steema.TeeChart.Styles.Series added = chart.Series[before];
            Assert.Equal(21.14, added.YValues[added.Count - 1], 2);
        }

        // The same relative to an ETF (picked as the ETF explorer does: the benchmark's own key
        // EtfPricePerformance): ALPH less ETFA, 53.26 - 60.56 = -7.30 on 12/11/2026.
        [Fact]
        public void PriceOverlaysDrawALineRelativeToThePickedETF()
        {
            Control view = Open("TechnicalLevelHolderPricePerformanceOverlays");
            System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            Func<string, object> field = name => view.GetType().GetField(name, flags).GetValue(view);
            Steema.TeeChart.TChart chart = (Steema.TeeChart.TChart)field("topChart");
            Pump(() => chart.Series.Count >= 2);
            int before = chart.Series.Count;
            ((ComboBox)field("comboBoxDisplay")).SelectedIndex = 1;
            ((ComboBox)field("comboBoxRelativeTo")).SelectedIndex = 3;
            ((Control)field("relativeToNameTextBox")).Text = "ETFA";
            ActionDescription relative = main.executeManager.GetActionByGUID("Name84f1245abfeb44d7a3d456a7495ec46b").Clone();
            relative.initStateKey = "EtfPricePerformance";
            view.GetType().GetField("localRelativeAction", flags).SetValue(view, relative);
            view.GetType().GetMethod("addButton_Click", flags).Invoke(view, new object[] { null, EventArgs.Empty });
            Pump(() => chart.Series.Count > before && chart.Series[before].Count > 0);
            Steema.TeeChart.Styles.Series added = chart.Series[before];
            Assert.Equal(-7.30, added.YValues[added.Count - 1], 2);
        }

        // The same relative to a fund (picked as the fund list does: the key of the fund's price
        // performance): ALPH less MFAAX's month-end price, 53.26 - 27.30 = 25.96 on 12/11/2026.
        [Fact]
        public void PriceOverlaysDrawALineRelativeToThePickedFund()
        {
            Control view = Open("TechnicalLevelHolderPricePerformanceOverlays");
            System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            Func<string, object> field = name => view.GetType().GetField(name, flags).GetValue(view);
            Steema.TeeChart.TChart chart = (Steema.TeeChart.TChart)field("topChart");
            Pump(() => chart.Series.Count >= 2);
            int before = chart.Series.Count;
            ((ComboBox)field("comboBoxDisplay")).SelectedIndex = 1;
            ((ComboBox)field("comboBoxRelativeTo")).SelectedIndex = 2;
            ((Control)field("relativeToNameTextBox")).Text = "MFAAX";
            ActionDescription relative = main.executeManager.GetActionByGUID("Name84f1245abfeb44d7a3d456a7495ec46b").Clone();
            relative.initStateKey = "MFPricePerformanceDailyMFPricePerformanceMonthly";
            view.GetType().GetField("localRelativeAction", flags).SetValue(view, relative);
            view.GetType().GetMethod("addButton_Click", flags).Invoke(view, new object[] { null, EventArgs.Empty });
            Pump(() => chart.Series.Count > before && chart.Series[before].Count > 0);
            Steema.TeeChart.Styles.Series added = chart.Series[before];
            Assert.Equal(25.96, added.YValues[added.Count - 1], 2);
        }

        // Relative To ETF opens the ETF explorer on the first fund of its list (ETFA, of the Equities +
        // Blend category) with OK enabled, and a search typed into it keeps a fund to take.
        [Fact]
        public void EtfExplorerOffersTheFundItSelects()
        {
            CommonFunctions.FillTickerCompanyData(main.dataTableETF, CommonFunctions.TypeOfUniverseList.exchangeTradedFunds, null);
            ETFExplorer explorer = new ETFExplorer();
            main.navigationManagerForStockTickers.CreateETFSideNavigation(explorer.leftUltraExplorerBar, explorer.rightUltraExplorerBar);
            explorer.Init();
            explorer.Show();
            Application.DoEvents();
            System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            Button ok = (Button)typeof(ETFExplorer).GetField("buttonGo", flags).GetValue(explorer);
            Assert.True(ok.Enabled);
            ((TextBox)typeof(ETFExplorer).GetField("SearchTextBox", flags).GetValue(explorer)).Text = "ETF";
            Assert.True(ok.Enabled);
            Assert.Equal("ETFA", explorer.key);
            explorer.Close();
        }

        // A percent sign typed into the ETF Explorer's search box is looked for as itself: no fund
        // has it in its name, so there is no match to step to.
        [Fact]
        public void EtfExplorerSearchTakesAPercentSign()
        {
            CommonFunctions.FillTickerCompanyData(main.dataTableETF, CommonFunctions.TypeOfUniverseList.exchangeTradedFunds, null);
            ETFExplorer explorer = new ETFExplorer();
            main.navigationManagerForStockTickers.CreateETFSideNavigation(explorer.leftUltraExplorerBar, explorer.rightUltraExplorerBar);
            explorer.Init();
            explorer.Show();
            Application.DoEvents();
            System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            ((TextBox)typeof(ETFExplorer).GetField("textBoxSearch", flags).GetValue(explorer)).Text = "100% ETF";
            Assert.False(((Button)typeof(ETFExplorer).GetField("buttonNext", flags).GetValue(explorer)).Enabled);
            explorer.Close();
        }

        // Funds of four-level categories go under their own level folders in the ETF explorer,
        // including the first fund of a group and one whose third level changes.
        [Fact]
        public void EtfExplorerPutsFourLevelFundsUnderTheirOwnFolders()
        {
            main.dataTableETF.Rows.Clear();
            foreach (string[] fund in new[] {
                new[] { "Equity + US + Large + Growth", "Alpha Fund", "AAA" },
                new[] { "Equity + US + Small + Value", "Beta Fund", "BBB" },
                new[] { "Equity + US + Small + Value", "Gamma Fund", "CCC" } })
            {
                System.Data.DataRow row = main.dataTableETF.NewRow();
                row["ETFCategory"] = fund[0];
                row["Company"] = fund[1];
                row["Ticker"] = fund[2];
                main.dataTableETF.Rows.Add(row);
            }
            ETFExplorer explorer = new ETFExplorer();
            main.navigationManagerForStockTickers.CreateETFSideNavigation(explorer.leftUltraExplorerBar, explorer.rightUltraExplorerBar);
            Infragistics.Win.UltraWinTree.UltraTree tree = (Infragistics.Win.UltraWinTree.UltraTree)explorer.leftUltraExplorerBar.Groups[0].Container.Controls[0];

            Func<Infragistics.Win.UltraWinTree.TreeNodesCollection, string, string> pathOf = null;
            pathOf = (nodes, text) =>
            {
                foreach (Infragistics.Win.UltraWinTree.UltraTreeNode node in nodes)
                {
                    if (node.Text == text)
                    {
                        string path = node.Text;
                        for (Infragistics.Win.UltraWinTree.UltraTreeNode up = node.Parent; up != null; up = up.Parent)
                            path = up.Text + "/" + path;
                        return path;
                    }
                    string found = pathOf(node.Nodes, text);
                    if (found != null)
                        return found;
                }
                return null;
            };
            Assert.Equal("US/Large/Growth/Alpha Fund (AAA)", pathOf(tree.Nodes, "Alpha Fund (AAA)"));
            Assert.Equal("US/Small/Value/Beta Fund (BBB)", pathOf(tree.Nodes, "Beta Fund (BBB)"));
            Assert.Equal("US/Small/Value/Gamma Fund (CCC)", pathOf(tree.Nodes, "Gamma Fund (CCC)"));
            explorer.Dispose();
        }

        // Industry Analysis > Technical Analisis opens with the last interactive chart: a line the
        // overlays drew relative to BRVX comes back with its benchmark (21.14 on 12/11/2026).
        [Fact]
        public void IndustryAnalysisChartReopensALineRelativeToItsBenchmark()
        {
            ((ApplicationSettingsBase)typeof(MainForm).Assembly.GetType("DorteRo.Properties.Settings").GetProperty("Default").GetValue(null, null))["LastInteractiveChartSettingsPath"] = "";
            Directory.CreateDirectory(Path.Combine(ConstantsHolder.userRootDir, "Inputs"));
            Control overlays = Open("TechnicalLevelHolderPricePerformanceOverlays");
            System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            Func<Control, string, object> field = (view, name) => view.GetType().GetField(name, flags).GetValue(view);
            Steema.TeeChart.TChart chart = (Steema.TeeChart.TChart)field(overlays, "topChart");
            Pump(() => chart.Series.Count >= 2);
            int before = chart.Series.Count;
            ((ComboBox)field(overlays, "comboBoxDisplay")).SelectedIndex = 1;
            ((ComboBox)field(overlays, "comboBoxRelativeTo")).SelectedIndex = 1;
            ((Control)field(overlays, "relativeToNameTextBox")).Text = "BRVX";
            overlays.GetType().GetField("localRelativeAction", flags).SetValue(overlays, main.executeManager.GetActionByGUID("Name84f1245abfeb44d7a3d456a7495ec46b").Clone());
            overlays.GetType().GetMethod("addButton_Click", flags).Invoke(overlays, new object[] { null, EventArgs.Empty });
            Pump(() => chart.Series.Count > before && chart.Series[before].Count > 0);

            Steema.TeeChart.TChart industry = (Steema.TeeChart.TChart)field(Open("IATechnicalAnalisisHolder"), "topChart");
            Func<bool> relativeLine = () => industry.Series.Cast<Steema.TeeChart.Styles.Series>().Any(s => s.Count > 0 && Math.Abs(s.YValues[s.Count - 1] - 21.14) < 0.005);
            Pump(relativeLine);
            Assert.True(relativeLine());
        }

        // Charting > Price Panel: a month is one bar of its days (April 2026: open 49.34, high 50.38,
        // low 45.85, close 47.40, volume 25,500,000), an up month stands out from the light chart, and
        // the legend names its rows.
        [Fact]
        public void PricePanelDrawsEachMonthAsABar()
        {
            CommonFunctions.CorrectCommomPaletteByPropertysOnStartAndUpgrade();
            Control view = Open("PricePanel");
            System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            Func<string, object> field = name => view.GetType().GetField(name, flags).GetValue(view);
            Steema.TeeChart.TChart chart = (Steema.TeeChart.TChart)field("topChart");
            Steema.TeeChart.Styles.Candle bars = (Steema.TeeChart.Styles.Candle)field("candle1");
            Steema.TeeChart.Styles.Series volume = (Steema.TeeChart.Styles.Series)field("volume1");
            Pump(() => bars.Count > 0 && volume.Count > 0);
            int april = Enumerable.Range(0, bars.Count).First(i => DateTime.FromOADate(bars.XValues[i]) == new DateTime(2026, 4, 30));
            Assert.Equal(new[] { 49.34, 50.38, 45.85, 47.40 }, new[] { bars.OpenValues[april], bars.HighValues[april], bars.LowValues[april], bars.CloseValues[april] });
            Assert.Equal(25500000, volume.YValues[Enumerable.Range(0, volume.Count).First(i => volume.XValues[i] == bars.XValues[april])]);
            Assert.NotEqual(chart.Panel.Color.ToArgb(), bars.UpCloseColor.ToArgb());
            chart.Chart.Bitmap().Dispose();
            Assert.Equal(new[] { "Beta", "Volume", "Price Monthly" }, chart.Legend.Items.Select(item => item.Text).ToArray());
        }

        // Technical Analysis: View Interval Change ... keeps the price line and puts the interval's
        // right cursor on the last day of the data set, 12/11/2026.
        [Fact]
        public void TechnicalAnalysisOpensTheIntervalChange()
        {
            Control view = Open("TechnicalAnalisisHolder");
            System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            Func<string, object> field = name => view.GetType().GetField(name, flags).GetValue(view);
            Steema.TeeChart.Styles.Series price = (Steema.TeeChart.Styles.Series)field("line1");
            Pump(() => price.Count > 0);
            ((ToolStripMenuItem)field("displayIntervalChangeToolStripMenuItem")).PerformClick();
            Assert.True(price.Count > 0);
            Assert.Equal(new DateTime(2026, 12, 11), DateTime.FromOADate(((Steema.TeeChart.Tools.CursorTool)field("cursorToolIntervalRight")).XValue));
        }

        // Interactive > Price Performance Overlays, Delete All (the button's ClearAll): no line, and no
        // statistics row of a removed line, stays behind.
        [Fact]
        public void PriceOverlaysDeleteAllTakesOffTheLinesAndTheirStatistics()
        {
            Control view = Open("TechnicalLevelHolderPricePerformanceOverlays");
            System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            Func<string, object> field = name => view.GetType().GetField(name, flags).GetValue(view);
            Steema.TeeChart.TChart chart = (Steema.TeeChart.TChart)field("topChart");
            FpSpread statistics = ((SeriesStatistics)field("seriesStatistics")).fpSpreadStatistics;
            Pump(() => statistics.Sheets[0].RowCount > 2);
            view.GetType().GetMethod("clearAllButton_Click", flags).Invoke(view, new object[] { null, EventArgs.Empty });
            Assert.Equal(2, statistics.Sheets[0].RowCount);
            Assert.DoesNotContain(chart.Series.Cast<Steema.TeeChart.Styles.Series>(), series => series.Active && series.Count > 0);
        }

        // Industry Analysis > Technical Analisis: a period of the chart menu's History submenu
        // (3 years) becomes the view's history period instead of ending DorteRo on a separator.
        [Fact]
        public void IndustryAnalysisChartTakesAHistoryPeriodFromItsMenu()
        {
            Control view = Open("IATechnicalAnalisisHolder");
            System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            ((ToolStripMenuItem)view.GetType().GetField("years3ToolStripMenuItem", flags).GetValue(view)).PerformClick();
            Assert.Equal("year3", ((BaseHolderControl)view).context.HistoryPeriod);
        }

        // Financials > Dividend Analysis: the payout ratio, 4 x 0.33 over the TTM EPS: 1.32 / 5.19
        // = 25.4% now and 1.32 / 4.78 = 27.6% for 2025.
        [Fact]
        public void DividendAnalysisShowsThePayoutRatio()
        {
            Control view = Open("DividendAnalysisHolder");
            FpSpread spread = (FpSpread)view.GetType().GetField("fpSpread1", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(view);
            Pump(() => Cell(spread, 15, 4) != "");
            Assert.Equal(new[] { "25.4%", "27.6%" }, new[] { Cell(spread, 15, 2), Cell(spread, 15, 4) });
        }

        // The oldest dividend the server sends (0.33 for December 2023) is a quarter of FY-2023,
        // and the oldest year's annual dividend is written too: 1.32 for FY-2024, 0.33 for FY-2023.
        [Fact]
        public void DividendAnalysisShowsTheOldestQuarterAndYear()
        {
            Control view = Open("DividendAnalysisHolder");
            FpSpread spread = (FpSpread)view.GetType().GetField("fpSpread1", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(view);
            Pump(() => Cell(spread, 15, 4) != "");
            Assert.Equal(new[] { "0.33", "1.32", "0.33" }, new[] { Cell(spread, 11, 8), Cell(spread, 13, 6), Cell(spread, 13, 8) });
        }

        // The side navigation's tree: a hidden entry, after a shown sibling or as a first child, takes
        // its child rows with it; they do not turn up under that sibling or parent, and the next shown
        // sibling follows.
        [Fact]
        public void NavigationTreeLeavesOutTheChildrenOfAHiddenEntry()
        {
            System.Xml.XmlDocument navigation = new System.Xml.XmlDocument();
            navigation.LoadXml(main.navigationManagerForStockTickers.navigationDoc.GetXml());
            System.Xml.XmlElement shown = (System.Xml.XmlElement)navigation.DocumentElement.SelectSingleNode("*[@ind='296']");
            System.Xml.XmlDocument rows = new System.Xml.XmlDocument();
            rows.AppendChild(rows.CreateElement("rows"));
            Func<string, string, string, string, System.Xml.XmlNode> row = (ind, level, hidden, name) =>
            {
                System.Xml.XmlElement element = (System.Xml.XmlElement)rows.ImportNode(shown, true);
                element.SetAttribute("ind", ind);
                element.SetAttribute("level", level);
                element.SetAttribute("hiddenElement", hidden);
                element.SetAttribute("displayName", name);
                return rows.DocumentElement.AppendChild(element);
            };
            System.Xml.XmlNode first = row("9001", "2", "0", "Shown");
            row("9005", "3", "1", "Hidden first child");
            row("9006", "4", "0", "Child of hidden first child");
            row("9002", "2", "1", "Hidden");
            row("9003", "3", "0", "Child of hidden");
            row("9004", "2", "0", "Next shown");
            Infragistics.Win.UltraWinTree.UltraTree tree = new Infragistics.Win.UltraWinTree.UltraTree();

            typeof(NavigationManagement).GetMethod("FillTree", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(main.navigationManagerForStockTickers, new object[] { tree.Nodes, first, false, false, false, false });

            Assert.Equal(new[] { "Shown", "Next shown" }, tree.Nodes.Cast<Infragistics.Win.UltraWinTree.UltraTreeNode>().Select(node => node.Text).ToArray());
            Assert.Equal(0, tree.Nodes[0].Nodes.Count);
            tree.Dispose();
        }
    }
}
