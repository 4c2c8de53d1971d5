using DorteRo;
using DorteRo.BaseControls;
using DorteRo.commonGUI;
using Xunit;

namespace Tests.DorteRo
{
    // Chart views with the data-server stand-in behind them, through the program's own code.
    public class ChartLeftoversTests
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
    }
}
