using System.Linq;
using System.Windows.Forms;
using DorteRo;
using DorteRo.commonGUI;
using Xunit;

namespace Tests.DorteRo
{
    // MF Center with the data-server stand-in behind it, through the program's own code.
    public class MFCenterTests
    {
        static T Field<T>(object holder, string name)
        {
            return (T)holder.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).GetValue(holder);
        }

        // MFAAX in the context bar and Go: MF Center fills the holder with its tab pad, fund vs fund is one of its
        // pages, and the fund's manager years (7 in values.csv) fill the bottom table.
        [Fact]
        public void FundTickerShowsTheCenterAndItsFigures()
        {
            global::DataServer.Server server = ChartViewsTests.StartProgramTree();
            MainForm main = ChartViewsTests.OpenProgram();
            ((System.Configuration.ApplicationSettingsBase)typeof(MainForm).Assembly.GetType("DorteRo.Properties.Settings")
                .GetProperty("Default").GetValue(null, null))["MFHomePageMainGUID"] = "Name9ba44cdb8554fd52e0fd2a4af5e62720";
            main.executeManager.DisplayContextByKey(ChartViewsTests.KeyOf(main, "PricePerformance"), true);
            var contextBar = (global::DorteRo.KeyStats.KeyStatsCommon.KeyStatsContextControl)main.executeManager.GetContextControl();
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(global::DorteRo.Constants.ConstantsHolder.userRootDir, "ViewsSavedLayout"));
            contextBar.tickerCBListControl.Ticker = "MFAAX";
            contextBar.GO();

            var holder = (global::DorteRo.MFKeyCenter.MFKeyCenterHolderControl)contextBar.holder;
            TabControl pad = Field<TabControl>(holder, "tabControlPad");
            Assert.Same(holder, pad.Parent);
            Assert.Contains(holder.tabPageFundVsFund, pad.TabPages.Cast<TabPage>());
            pad.SelectedTab = holder.tabPageFundVsFund;
            Control fundVsFund = Field<Control>(holder, "fundVsFund");
            Assert.True(holder.tabPageFundVsFund.Contains(fundVsFund));
            var bottom = Field<FarPoint.Win.Spread.FpSpread>(holder, "MFFpSpreadBottom");
            Assert.Equal("7.00", bottom.Sheets[0].Cells[0, 1].Text);
            main.Dispose();
            server.Stop();
        }
    }
}
