using DorteRo;
using DorteRo.BaseControls;
using DorteRo.commonGUI;
using Xunit;

namespace Tests.DorteRo
{
    // Chart views with the data-server stand-in behind them, through the program's own code.
    public class ChartingMenuTests
    {
        // Charting > Dorvera Rank, then the unknown ticker ZZZQ in the context bar and Go: the
        // view reads the server's N/A answer and stays open for ZZZQ.
        [Fact]
        public void DorveraRankTakesAnUnknownTicker()
        {
            global::DataServer.Server server = ChartViewsTests.StartProgramTree();
            MainForm main = ChartViewsTests.OpenProgram();
            string key = ChartViewsTests.KeyOf(main, "DorveraRank");
            ActionDescription ad = main.executeManager.GetActionByKey(key);
            main.executeManager.DisplayContextByKey(key, true);
            var contextBar = (global::DorteRo.KeyStats.KeyStatsCommon.KeyStatsContextControl)main.executeManager.GetContextControl();

            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(global::DorteRo.Constants.ConstantsHolder.userRootDir, "ViewsSavedLayout"));
            contextBar.tickerCBListControl.Ticker = "ZZZQ";
            contextBar.GO();

            Assert.Equal("ZZZQ", ((BaseHolderControl)main.holdersPadPanel.Controls[ad.mainGUID]).context.ticker);
            main.Dispose();
            server.Stop();
        }

        // Dorvera Rank with PMI as the second indicator over 11 or 60 weekly closes: the PMI line
        // and its bars are drawn from the view's close prices.
        [Theory]
        [InlineData(11)]
        [InlineData(60)]
        public void DorveraRankDrawsThePmiFromItsCloses(int weeks)
        {
            global::DataServer.Server server = ChartViewsTests.StartProgramTree();
            MainForm main = ChartViewsTests.OpenProgram();
            var holder = new global::DorteRo.PriceActions.Technical.DorveraRanksTechnicalAnalisisHolder();
            holder.mainForm = main;
            holder.context = new ContextBase();
            holder.context.HistoryPeriod = "YEAR1";
            var own = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            System.Func<string, object> field = name => typeof(global::DorteRo.PriceActions.Technical.DorveraRanksTechnicalAnalisisHolder).GetField(name, own).GetValue(holder);
            typeof(global::DorteRo.PriceActions.Technical.DorveraRanksTechnicalAnalisisHolder).GetField("baseDate", own).SetValue(holder, new System.DateTime(2020, 1, 1));
            var line15 = (Steema.TeeChart.Styles.Line)field("line15");
            for (int i = 0; i < weeks; i++) line15.Add(new System.DateTime(2025, 1, 3).AddDays(7 * i), 100 + (i * 7) % 11);
            var pmi = (Steema.TeeChart.Styles.Line)field("line12");

            typeof(global::DorteRo.PriceActions.Technical.DorveraRanksTechnicalAnalisisHolder).GetMethod("DisplayPMI", own)
                .Invoke(holder, new object[] { pmi, field("bar6"), field("bar5"), field("bar7"), field("bar8"), false });

            Assert.True(pmi.Count > 0 && pmi.Active, "PMI points: " + pmi.Count);
            holder.Dispose();
            main.Dispose();
            server.Stop();
        }

        // Four Lines > Panel One = Company opens the local map of the Charting series: its tree is
        // shown filled, and the node chosen gives the navigation element the view reads.
        [Fact]
        public void SeriesMapShowsTheChartingTree()
        {
            global::DataServer.Server server = ChartViewsTests.StartProgramTree();
            MainForm main = ChartViewsTests.OpenProgram();
            ActionDescription price = main.executeManager.GetActionByGUID("Named295603908ea4de9b9cfce26e6a7fa45");
            ZrsLocalMap map = new ZrsLocalMap();
            main.navigationManagerForStockTickers.CreateLocalNavigationByPath(map.leftUltraExplorerBar, price.path.Substring(0, 3), true, false, true);
            map.Init();
            map.Show();

            var tree = (Infragistics.Win.UltraWinTree.UltraTree)map.leftUltraExplorerBar.Groups[0].Container.Controls[0];
            Assert.True(tree.Visible && tree.Height > 200, "tree " + tree.Height);
            map.nodeKey = tree.Nodes[0].Nodes[0];
            Assert.Equal(tree.Nodes[0].Nodes[0].Text, map.element.displayName);
            map.Dispose();
            main.Dispose();
            server.Stop();
        }
    }
}
