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
        // pages that draws the fund, and the fund's manager years (7 in values.csv) fill the bottom table.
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
            System.IO.File.Copy(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "DorteRo", "src", "commonManagement", "InstallTree", "Inputs", "DefaultMFMainChart.temp"),
                System.IO.Path.Combine(global::DorteRo.Constants.ConstantsHolder.userRootDir, "Inputs", "DefaultMFMainChart.temp"));
            contextBar.tickerCBListControl.Ticker = "MFAAX";
            contextBar.GO();

            var holder = (global::DorteRo.MFKeyCenter.MFKeyCenterHolderControl)contextBar.holder;
            TabControl pad = Field<TabControl>(holder, "tabControlPad");
            Assert.Same(holder, pad.Parent);
            Assert.Contains(holder.tabPageFundVsFund, pad.TabPages.Cast<TabPage>());
            pad.SelectedTab = holder.tabPageFundVsFund;
            Control fundVsFund = Field<Control>(holder, "fundVsFund");
            Assert.True(holder.tabPageFundVsFund.Contains(fundVsFund));
            // Fund vs fund draws the fund from the default fund layout: its last price (27.30 on 12/11/2026) and
            // 2025's year-end price (20.43) in its annual table, as in prices.csv.
            var fundLine = ((global::DorteRo.BaseControls.BaseCustomChartHolderControl)fundVsFund).dictOfMainSeries.Values.Single();
            Assert.Equal(27.30, fundLine.YValues.Last, 2);
            Assert.Equal("20.43", Field<FarPoint.Win.Spread.FpSpread>(fundVsFund, "spreadReturns").Sheets[0].Cells[3, 5].Text);
            var bottom = Field<FarPoint.Win.Spread.FpSpread>(holder, "MFFpSpreadBottom");
            Assert.Equal("7.00", bottom.Sheets[0].Cells[0, 1].Text);
            main.Dispose();
            server.Stop();
        }

        // MF Center's fund chart: a fund line saved as 1-Yr % change (combo position 3) or 3-Mo diff (4) keeps
        // its display when the fund's time series is set again, which redraws the line from its restored settings.
        [Theory]
        [InlineData(global::DorteRo.ContextBase.DisplayAs.prcChangeP2PminYear)]
        [InlineData(global::DorteRo.ContextBase.DisplayAs.changeP2P)]
        public void FundChartKeepsTheDisplayOfALineWhenItsTimeSeriesIsSet(global::DorteRo.ContextBase.DisplayAs display)
        {
            global::DataServer.Server server = ChartViewsTests.StartProgramTree();
            MainForm main = ChartViewsTests.OpenProgram();
            ((System.Configuration.ApplicationSettingsBase)typeof(MainForm).Assembly.GetType("DorteRo.Properties.Settings")
                .GetProperty("Default").GetValue(null, null))["MFHomePageMainGUID"] = "Name9ba44cdb8554fd52e0fd2a4af5e62720";
            main.executeManager.DisplayContextByKey(ChartViewsTests.KeyOf(main, "PricePerformance"), true);
            var contextBar = (global::DorteRo.KeyStats.KeyStatsCommon.KeyStatsContextControl)main.executeManager.GetContextControl();
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(global::DorteRo.Constants.ConstantsHolder.userRootDir, "ViewsSavedLayout"));
            System.IO.File.Copy(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "DorteRo", "src", "commonManagement", "InstallTree", "Inputs", "DefaultMFMainChart.temp"),
                System.IO.Path.Combine(global::DorteRo.Constants.ConstantsHolder.userRootDir, "Inputs", "DefaultMFMainChart.temp"), true);
            contextBar.tickerCBListControl.Ticker = "MFAAX";
            contextBar.GO();
            var chart = Field<global::DorteRo.CustomChart.MFMainChartHolder>(contextBar.holder, "mfMainChart");
            System.Func<global::DorteRo.ContextBase> fund = () => chart.dictOfMainContextBase.Values.Single(c => c.internalState == global::DorteRo.ContextBase.InternalState.tickerMF);
            fund().displayAs = display;

            chart.GetType().GetMethod("UpdateSeriesByCodeMF", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(chart, new object[] { "MF0", new System.Collections.Generic.List<string> { "Main" + fund().currentGroupID } });

            Assert.Equal(display, fund().displayAs);
            main.Dispose();
            server.Stop();
        }

        // The fund chart's 5-bar SMA over navs 1..40 on consecutive days: each average is drawn at
        // the bar it ends on, from the fifth bar (3) to the last one (38).
        [Fact]
        public void FundChartSmaIsDrawnAtTheBarItEndsOn()
        {
            var chart = new global::DorteRo.CustomChart.MFMainChartHolder();
            var nav = new Steema.TeeChart.Styles.Line();
            for (int n = 1; n <= 40; n++) nav.Add(new System.DateTime(2026, 1, 1).AddDays(n), n);
            typeof(global::DorteRo.CustomChart.MFMainChartHolder).GetField("mainLine", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(chart, nav);
            Field<NumericUpDown>(chart, "firstOvrPrm1").Value = 5;
            var sma = new Steema.TeeChart.Styles.Line();

            chart.GetType().GetMethod("DisplaySMA", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(chart, new object[] { sma, null, true });

            Assert.Equal(36, sma.Count);
            Assert.Equal(new[] { nav.XValues[4], 3.0 }, new[] { sma.XValues[0], sma.YValues[0] });
            Assert.Equal(new[] { nav.XValues[39], 38.0 }, new[] { sma.XValues[35], sma.YValues[35] });
            chart.Dispose();
        }

        // The fund chart, and the interactive chart (saved by the chart base control), saved into a
        // folder that does not exist tells the user the save failed instead of leaving the chart
        // unsaved without a word; a save into the temp folder itself is written and says nothing.
        [Theory]
        [InlineData(typeof(global::DorteRo.CustomChart.MFMainChartHolder))]
        [InlineData(typeof(global::DorteRo.CustomChart.CustomChartPriceActionHolder))]
        public void ChartSaveThatFailsSaysSo(System.Type holder)
        {
            string saved = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid().ToString("N") + ".temp");
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid().ToString("N"), "Fund.temp");
            var boxes = new System.Collections.Generic.List<string>();
            // The save records the file as the last chart; the other tests open their charts from theirs.
            var settings = (System.Configuration.ApplicationSettingsBase)typeof(MainForm).Assembly.GetType("DorteRo.Properties.Settings").GetProperty("Default").GetValue(null, null);
            object[] last = { settings["LastMFMainChartSettingsPath"], settings["LastInteractiveChartSettingsPath"] };
            using (var chart = (global::DorteRo.BaseControls.BaseCustomChartHolderControl)System.Activator.CreateInstance(holder))
            using (var closer = new Timer { Interval = 200 })
            {
                closer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms)
                        if (form.GetType().Name.Contains("MessageBox")) { boxes.Add(form.Text); form.Close(); break; }
                };
                closer.Start();
                chart.SaveCurrentChartsSetings(saved);
                Assert.True(System.IO.File.Exists(saved));
                Assert.Empty(boxes);
                chart.SaveCurrentChartsSetings(path);
            }
            settings["LastMFMainChartSettingsPath"] = last[0];
            settings["LastInteractiveChartSettingsPath"] = last[1];
            Assert.Equal(new[] { "Save Chart" }, boxes);
        }
    }
}
