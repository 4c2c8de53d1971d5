using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DorteRo;
using DorteRo.BaseControls;
using DorteRo.commonGUI;
using Steema.TeeChart;
using Xunit;

namespace Tests.DorteRo
{
    // Jobs of the chart views opened from the side navigation, each through the program's own code
    // with the data-server stand-in behind it.
    public class ChartViewsJobsTests
    {
        const BindingFlags Own = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        static T Field<T>(object holder, string name)
        {
            return (T)holder.GetType().GetField(name, Own).GetValue(holder);
        }

        // Charting > Technical Level Price Performance: the statistics header under the chart fills
        // High, Low and Median of the ticker's row from the chart's series statistics.
        [Fact]
        public void StatisticsHeaderShowsHighLowAndMedian()
        {
            global::DataServer.Server server = ChartViewsTests.StartProgramTree();
            MainForm main = ChartViewsTests.OpenProgram();
            string key = ChartViewsTests.KeyOf(main, "PricePerformance");
            ActionDescription ad = main.executeManager.GetActionByKey(key);

            main.executeManager.DisplayContextByKey(key, true);

            SeriesStatistics statistics = ChartViewsTests.Controls(main.holdersPadPanel.Controls[ad.mainGUID]).OfType<SeriesStatistics>().First();
            FarPoint.Win.Spread.SheetView sheet = statistics.fpSpreadStatistics.Sheets[0];
            int row = Enumerable.Range(0, sheet.RowCount).First(r => Convert.ToString(sheet.Cells[r, 0].Value).Contains("ALPHA"));
            foreach (int column in new[] { 2, 3, 4 })
            {
                Assert.False(string.IsNullOrEmpty(Convert.ToString(sheet.Cells[row, column].Value)), "column " + column);
            }
            main.Dispose();
            server.Stop();
        }

        // Chart book page selector: a page name not yet in the list is added (upper-cased) and becomes the
        // selected page; a known one is selected again.
        [Fact]
        public void ChartBookPageSelectsANewPageName()
        {
            using (ChartBookPageControl pages = new ChartBookPageControl())
            {
                pages.SetList(new System.Collections.Specialized.StringCollection { "NONE", "GROWTH" });
                pages.chartBookPage = "growth";
                Assert.Equal("GROWTH", pages.chartBookPage);
                pages.chartBookPage = "Margins";
                Assert.Equal("MARGINS", pages.chartBookPage);
            }
        }

        // Custom period dialog on a machine with a day-first culture: the saved "from;to" period in
        // MM/dd/yyyy puts the same start and end dates back into the dialog's pickers.
        [Fact]
        public void CustomPeriodDialogRestoresTheSavedPeriodOnADayFirstCulture()
        {
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                using (SetBaseDate dialog = new SetBaseDate())
                {
                    ContextBase context = new ContextBase();
                    context.SaveCustomHistoryInterval = "01/15/2020;06/30/2021";
                    global::DorteRo.commonManagement.CommonFunctions.RestoreCustomHistoryInterval(dialog, context);
                    Assert.Equal(new DateTime(2020, 1, 15), dialog.dateTimePickerFrom.Value);
                    Assert.Equal(new DateTime(2021, 6, 30), dialog.dateTimePickerTo.Value);
                }
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        // Charting > Technical Level Price Performance on a machine with a day-first culture: the
        // custom period "from;to" it keeps in MM/dd/yyyy gives back the same start and end dates.
        [Fact]
        public void PricePerformanceReadsItsCustomPeriodOnADayFirstCulture()
        {
            global::DataServer.Server server = ChartViewsTests.StartProgramTree();
            MainForm main = ChartViewsTests.OpenProgram();
            string key = ChartViewsTests.KeyOf(main, "PricePerformance");
            ActionDescription ad = main.executeManager.GetActionByKey(key);
            main.executeManager.DisplayContextByKey(key, true);
            BaseHolderControl holder = (BaseHolderControl)main.holdersPadPanel.Controls[ad.mainGUID];
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                holder.GetType().GetMethod("SetSetingsByIntervalFrequency", Own).Invoke(holder, new object[] { "01/15/2020;06/30/2021" });
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }

            Assert.Equal(new DateTime(2020, 1, 15), Field<DateTime>(holder, "baseDate"));
            Assert.Equal(new DateTime(2021, 6, 30), Field<DateTime>(holder, "endDate"));
            main.Dispose();
            server.Stop();
        }

        // Charting > Technical Analisis: the chart stands in the holder's top panel above the control
        // panels and gets the panel's height less the panel shown, not a strip of one pixel.
        [Fact]
        public void TechnicalAnalysisChartFillsItsTopPanel()
        {
            global::DataServer.Server server = ChartViewsTests.StartProgramTree();
            MainForm main = ChartViewsTests.OpenProgram();
            main.Size = new System.Drawing.Size(1200, 900);
            string key = ChartViewsTests.KeyOf(main, "TechnicalAnalysis");
            ActionDescription ad = main.executeManager.GetActionByKey(key);

            main.executeManager.DisplayContextByKey(key, true);

            Control holder = main.holdersPadPanel.Controls[ad.mainGUID];
            TChart chart = Field<TChart>(holder, "topChart");
            Panel topPanel = Field<Panel>(holder, "topPanel");
            Assert.Same(topPanel, chart.Parent);
            Assert.True(chart.Height > topPanel.Height / 2, "chart " + chart.Height + " of " + topPanel.Height);
            Assert.True(chart.Series.Cast<Steema.TeeChart.Styles.Series>().Any(s => s.Active && s.Count > 200));
            main.Dispose();
            server.Stop();
        }

        // Charting > Relative Fundamentals > Return on Equity TTM: a period of the chart's History menu
        // sets the period, and the relative button draws the ticker's ROE against the median of its
        // industry, the benchmark the context starts with.
        [Fact]
        public void RelativeFundamentalsPeriodAndRelativeView()
        {
            global::DataServer.Server server = ChartViewsTests.StartProgramTree();
            // The ticker's medium industry as the context bar keys the default compare "ZI15M" to it
            // (runs before may have saved another compare).
            System.Configuration.ApplicationSettingsBase settings = (System.Configuration.ApplicationSettingsBase)typeof(MainForm).Assembly
                .GetType("DorteRo.Properties.Settings").GetProperty("Default").GetValue(null, null);
            settings["CompareTicker"] = "ZI1010M";
            settings["LastCompareType"] = "PeerGroup";
            MainForm main = ChartViewsTests.OpenProgram();
            string key = ChartViewsTests.KeyOfHolder(main, "RelativeFundamentalHistoryReturnonEquityTTM");
            ActionDescription ad = main.executeManager.GetActionByKey(key);
            main.executeManager.DisplayContextByKey(key, true);
            BaseHolderControl holder = (BaseHolderControl)main.holdersPadPanel.Controls[ad.mainGUID];

            ToolStripMenuItem history = Field<ToolStripMenuItem>(holder, "historyToolStripMenuItem");
            ToolStripMenuItem year2 = history.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == "2 years");
            year2.PerformClick();
            Assert.Equal("year2", holder.context.HistoryPeriod);

            var toolbars = Field<Infragistics.Win.UltraWinToolbars.UltraToolbarsManager>(holder, "ToolbarsManager");
            holder.GetType().GetMethod("ToolbarsManager_ToolClick", Own).Invoke(holder, new object[] { toolbars,
                new Infragistics.Win.UltraWinToolbars.ToolClickEventArgs(toolbars.Tools["relative"], null) });
            Assert.True(Field<Steema.TeeChart.Styles.Series>(holder, "line3").Active, holder.context.compareCode + " " + holder.context.compareTicker);
            // 09/30/2026: ALPH 39.32, median of ALPH and BRVX (39.32 + 40.74) / 2 = 40.03.
            // Growth of ALPH's ROE against its industry median's since the start of the period (12/31/2024):
            // ALPH 56.48 -> 39.32, median of ALPH and BRVX (56.48 + 62.38) / 2 -> (39.32 + 40.74) / 2.
            Steema.TeeChart.Styles.Series relativeRoe = Field<Steema.TeeChart.Styles.Series>(holder, "line3");
            Assert.Equal((39.32 / 56.48) / (40.03 / 59.43), relativeRoe.YValues[relativeRoe.Count - 1], 3);
            main.Dispose();
            server.Stop();
        }

        // Charting > Relative Fundamentals > ROE PE: the two-metric chart asks for the ticker's ROE and
        // P/E and draws them, relative to the industry.
        [Fact]
        public void RoePeTwoMetricChartDrawsItsSeries()
        {
            global::DataServer.Server server = ChartViewsTests.StartProgramTree();
            MainForm main = ChartViewsTests.OpenProgram();
            string key = ChartViewsTests.KeyOfHolder(main, "RelativeTwoMeticsFundamentalHistoryROE_PE");
            ActionDescription ad = main.executeManager.GetActionByKey(key);

            main.executeManager.DisplayContextByKey(key, true);

            TChart chart = Field<TChart>(main.holdersPadPanel.Controls[ad.mainGUID], "topChart");
            Assert.Contains(chart.Series.Cast<Steema.TeeChart.Styles.Series>(), s => s.Active && s.Count >= 4);
            main.Dispose();
            server.Stop();
        }

        // Key Metrics > PE Actual: the chart's 3 months history item sets the period and redraws the
        // valuation series from three months back.
        [Fact]
        public void KeyMetricsThreeMonthsHistory()
        {
            global::DataServer.Server server = ChartViewsTests.StartProgramTree();
            MainForm main = ChartViewsTests.OpenProgram();
            string key = ChartViewsTests.KeyOf(main, "PEActual");
            ActionDescription ad = main.executeManager.GetActionByKey(key);
            main.executeManager.DisplayContextByKey(key, true);
            BaseHolderControl holder = (BaseHolderControl)main.holdersPadPanel.Controls[ad.mainGUID];

            Field<ToolStripMenuItem>(holder, "months3ToolStripMenuItem").PerformClick();

            Assert.Equal("month3", holder.context.HistoryPeriod);
            Steema.TeeChart.Styles.Series pe = Field<Steema.TeeChart.Styles.Series>(holder, "line1");
            Assert.True(pe.Count > 20, "points: " + pe.Count);
            Assert.InRange(Steema.TeeChart.Utils.DateTime(pe.XValues[0]), DateTime.Today.AddMonths(-3).AddDays(-7), DateTime.Today);
            main.Dispose();
            server.Stop();
        }

        // Charting > Relative Fundamentals > Size Revenue TTM: Max of the History menu, chosen after
        // a short period, becomes the context's period like every other period of the menu.
        [Fact]
        public void RelativeLevelMaxHistoryBecomesThePeriod()
        {
            global::DataServer.Server server = ChartViewsTests.StartProgramTree();
            MainForm main = ChartViewsTests.OpenProgram();
            string key = ChartViewsTests.KeyOfHolder(main, "RelativeFundamentalHistoryLevelSizeRevenueTTM");
            ActionDescription ad = main.executeManager.GetActionByKey(key);
            main.executeManager.DisplayContextByKey(key, true);
            BaseHolderControl holder = (BaseHolderControl)main.holdersPadPanel.Controls[ad.mainGUID];

            Field<ToolStripMenuItem>(holder, "years2ToolStripMenuItem").PerformClick();
            Field<ToolStripMenuItem>(holder, "maxToolStripMenuItem").PerformClick();

            Assert.Equal("max", holder.context.HistoryPeriod);
            main.Dispose();
            server.Stop();
        }

        // Charting > Fundamental History > Return on Equity TTM, then BRVX in the context bar and Go:
        // the view reused for the same kind of action asks for BRVX and draws its ROE.
        [Fact]
        public void FundamentalHistoryFollowsTheTickerOfTheContextBar()
        {
            global::DataServer.Server server = ChartViewsTests.StartProgramTree();
            MainForm main = ChartViewsTests.OpenProgram();
            string key = ChartViewsTests.KeyOfHolder(main, "FundamentalHistoryReturnonEquityTTM");
            ActionDescription ad = main.executeManager.GetActionByKey(key);
            main.executeManager.DisplayContextByKey(key, true);
            var contextBar = (global::DorteRo.KeyStats.KeyStatsCommon.KeyStatsContextControl)main.executeManager.GetContextControl();

            // The folder the program's start makes, where the reused view saves its layout.
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(global::DorteRo.Constants.ConstantsHolder.userRootDir, "ViewsSavedLayout"));
            contextBar.tickerCBListControl.Ticker = "BRVX";
            contextBar.GO();

            BaseHolderControl holder = (BaseHolderControl)main.holdersPadPanel.Controls[ad.mainGUID];
            Assert.Equal("BRVX", holder.context.ticker);
            TChart chart = Field<TChart>(holder, "topChart");
            // BRVX's ROE of 09/30/2026 is 40.74 (ALPH's is 39.32).
            Assert.Contains(chart.Series.Cast<Steema.TeeChart.Styles.Series>(), s => s.Active && s.Count > 0 && Math.Abs(s.YValues[s.Count - 1] - 40.74) < 0.01);
            main.Dispose();
            server.Stop();
        }

        // A fund's ticker in the context bar and Go: the program switches to funds and opens their
        // home page, the MF Center, for the fund.
        [Fact]
        public void FundTickerOpensTheMutualFundCenter()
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

            Assert.Equal(MainForm.NavigationMode.MFTickers, main.navigationMode);
            Assert.IsType<global::DorteRo.MFKeyCenter.MFKeyCenterHolderControl>(contextBar.holder);
            Assert.Equal("MFAAX", contextBar.holder.context.mainMFTicker);
            main.Dispose();
            server.Stop();
        }

        // --- Price panel: volume of the ticker shown (issue 49) ---

        // Charting > Price Panel after an index (whose header names "Indices"), refilled for the
        // equity ALPH: the header is the equity's when the volume is decided, so its volume is drawn.
        [Fact]
        public void PricePanelDrawsTheVolumeOfAnEquityShownAfterAnIndex()
        {
            global::DataServer.Server server = ChartViewsTests.StartProgramTree();
            MainForm main = ChartViewsTests.OpenProgram();
            string key = ChartViewsTests.KeyOfHolder(main, "PricePanel");
            ActionDescription ad = main.executeManager.GetActionByKey(key);
            main.executeManager.DisplayContextByKey(key, true);
            BaseHolderControl holder = (BaseHolderControl)main.holdersPadPanel.Controls[ad.mainGUID];
            Assert.True(Field<Steema.TeeChart.Styles.Series>(holder, "volume1").Active);

            Field<TChart>(holder, "topChart").Header.Lines[1] = "S&P 500 INDEX (SPAL) ( Indices )";
            holder.GetType().GetMethod("CorrectViews", Own).Invoke(holder, null);

            Assert.True(Field<Steema.TeeChart.Styles.Series>(holder, "volume1").Active);
            main.Dispose();
            server.Stop();
        }

        // --- Relative fundamentals: saved view (issue 49) ---

        // Charting > Relative Fundamentals, level and EPS level holders: the view (benchmark or
        // company) saved in the layout comes back as that view after the user chose another; with
        // no saved layout (tool null) the view restored is the company view.
        [Theory]
        [InlineData("RelativeFundamentalHistoryLevelSizeRevenueTTM", "benchmark", "hrvBenchmark")]
        [InlineData("RelativeFundamentalHistoryLevelSizeRevenueTTM", "company", "hrvAbsolute")]
        [InlineData("RelativeFundamentalHistoryLevelEPSBNRIEstimate", "benchmark", "hrvBenchmark")]
        [InlineData("RelativeFundamentalHistoryLevelEPSBNRIEstimate", "company", "hrvAbsolute")]
        [InlineData("RelativeFundamentalHistoryLevelSizeRevenueTTM", null, "hrvAbsolute")]
        [InlineData("RelativeFundamentalHistoryLevelEPSBNRIEstimate", null, "hrvAbsolute")]
        public void RelativeLevelLayoutRestoresTheSavedView(string keyOfHolder, string tool, string view)
        {
            global::DataServer.Server server = ChartViewsTests.StartProgramTree();
            MainForm main = ChartViewsTests.OpenProgram();
            string key = ChartViewsTests.KeyOfHolder(main, keyOfHolder);
            ActionDescription ad = main.executeManager.GetActionByKey(key);
            main.executeManager.DisplayContextByKey(key, true);
            BaseHolderControl holder = (BaseHolderControl)main.holdersPadPanel.Controls[ad.mainGUID];
            var toolbars = Field<Infragistics.Win.UltraWinToolbars.UltraToolbarsManager>(holder, "ToolbarsManager");
            Action<string> click = k => holder.GetType().GetMethod("ToolbarsManager_ToolClick", Own).Invoke(holder, new object[] { toolbars,
                new Infragistics.Win.UltraWinToolbars.ToolClickEventArgs(toolbars.Tools[k], null) });

            if (tool != null)
            {
                click(tool);
                holder.UpdatePresentation("", false);
            }
            click("relative");
            holder.RestorePresentation("", false, null, false);

            Assert.Equal(view, holder.GetType().GetField("holderTopState", Own).GetValue(holder).ToString());
            main.Dispose();
            server.Stop();
        }

        // --- Valuation history: details dialog (issue 49) ---

        // Charting > Valuation History > PEF12M, chart menu > Details: the dialog opens with the
        // price performance and the forward twelve-month EPS series (EPSF12M) in each of its charts.
        [Fact]
        public void ValuationHistoryDetailsShowPriceAndForwardEps()
        {
            global::DataServer.Server server = ChartViewsTests.StartProgramTree();
            MainForm main = ChartViewsTests.OpenProgram();
            string key = ChartViewsTests.KeyOf(main, "PEF12M");
            ActionDescription ad = main.executeManager.GetActionByKey(key);
            main.executeManager.DisplayContextByKey(key, true);
            BaseHolderControl holder = (BaseHolderControl)main.holdersPadPanel.Controls[ad.mainGUID];
            string[] lines = null;
            EventHandler shown = (s, e) =>
            {
                global::DorteRo.CustomChart.DetailsPresentation dialog = Application.OpenForms.OfType<global::DorteRo.CustomChart.DetailsPresentation>().FirstOrDefault(f => f.Visible);
                if (dialog == null || lines != null)
                    return;
                lines = new[] { dialog.drillDownHolderPerformance, dialog.drillDownHolderAbsolute }.Select(h => string.Join(",",
                    h.dictOfMainSeries.Select(line => h.dictOfMainActionDescription[line.Key].initStateKey + (line.Value.Count > 0 ? "" : " (empty)")))).ToArray();
                dialog.Close();
            };
            Application.Idle += shown;
            try
            {
                holder.GetType().GetMethod("detailsToolStripMenuItem_Click", Own).Invoke(holder, new object[] { null, EventArgs.Empty });
            }
            finally
            {
                Application.Idle -= shown;
            }

            Assert.Equal(new[] { "PricePerformance,EPSF12M", "PricePerformance,EPSF12M" }, lines);
            main.Dispose();
            server.Stop();
        }

        // --- Interactive chart: interval view ---

        // Interactive > Price Performance Overlays with its base date inside the data (06/30/2026),
        // View Interval Change For... ALPH: the open, high, low and volume rows the interval table
        // reads start at the base date like its closes, not back at the first month of the data.
        [Fact]
        public void IntervalViewTrimsOpenHighLowAndVolumeAtTheBaseDate()
        {
            global::DataServer.Server server = ChartViewsTests.StartProgramTree();
            MainForm main = ChartViewsTests.OpenProgram();
            string key = ChartViewsTests.KeyOfHolder(main, "TechnicalLevelHolderPricePerformanceOverlays");
            ActionDescription ad = main.executeManager.GetActionByKey(key);
            main.executeManager.DisplayContextByKey(key, true);
            BaseHolderControl holder = (BaseHolderControl)main.holdersPadPanel.Controls[ad.mainGUID];
            holder.GetType().GetField("baseDate", Own).SetValue(holder, new DateTime(2026, 6, 30));

            ((ToolStripMenuItem)Field<ToolStripMenuItem>(holder, "displayIntervalChangeToolStripMenuItem").DropDownItems[0]).PerformClick();

            System.Data.DataRow[] closeDates = Field<System.Data.DataRow[]>(holder, "reqDateClose");
            Assert.Equal(new DateTime(2026, 6, 30), Convert.ToDateTime((string)closeDates.Last()["value"], System.Globalization.CultureInfo.InvariantCulture));
            Assert.Equal(Enumerable.Repeat(closeDates.Length, 4), new[] { "reqPriceOpenValue", "reqPriceHighValue", "reqPriceLowValue", "reqVolumeValue" }
                .Select(name => Field<System.Data.DataRow[]>(holder, name).Length));
            Assert.Equal(closeDates.Last()["value"], Field<System.Data.DataRow[]>(holder, "reqVolumeDate").Last()["value"]);
            main.Dispose();
            server.Stop();
        }

        // Interactive > Price Performance Overlays with a custom period ending 06/30/2026, ALPH added
        // as candlesticks, View Interval Change For... ALPH: the open, high, low and volume rows end
        // at the end date like the closes, so June's candle and the table's June row open at 51.99
        // (not at 54.91, the open of the newest row, 12/11/2026).
        [Fact]
        public void IntervalViewAndCandlesEndOpenHighLowAndVolumeAtTheEndDate()
        {
            global::DataServer.Server server = ChartViewsTests.StartProgramTree();
            MainForm main = ChartViewsTests.OpenProgram();
            string key = ChartViewsTests.KeyOfHolder(main, "TechnicalLevelHolderPricePerformanceOverlays");
            ActionDescription ad = main.executeManager.GetActionByKey(key);
            main.executeManager.DisplayContextByKey(key, true);
            BaseHolderControl holder = (BaseHolderControl)main.holdersPadPanel.Controls[ad.mainGUID];
            holder.GetType().GetField("endDate", Own).SetValue(holder, new DateTime(2026, 6, 30));
            Field<RadioButton>(holder, "ovrPriceRadioButton").Checked = true;
            Field<ComboBox>(holder, "comboBoxDisplay").SelectedIndex = 1;
            Field<ComboBox>(holder, "comboBoxPriceAs").SelectedIndex = 0;
            holder.GetType().GetMethod("addButton_Click", Own).Invoke(holder, new object[] { null, EventArgs.Empty });

            ((ToolStripMenuItem)Field<ToolStripMenuItem>(holder, "displayIntervalChangeToolStripMenuItem").DropDownItems[0]).PerformClick();

            Steema.TeeChart.Styles.Candle candle = Field<TChart>(holder, "topChart").Series.OfType<Steema.TeeChart.Styles.Candle>().Single();
            Assert.Equal(new[] { 51.99, 51.25 }, new[] { candle.OpenValues[candle.Count - 1], candle.CloseValues[candle.Count - 1] });
            System.Data.DataRow[] closeDates = Field<System.Data.DataRow[]>(holder, "reqDateClose");
            Assert.Equal("06/30/26", closeDates[0]["value"]);
            Assert.Equal("51.99", Field<System.Data.DataRow[]>(holder, "reqPriceOpenValue")[0]["value"]);
            Assert.Equal(Enumerable.Repeat(closeDates.Length, 4), new[] { "reqPriceOpenValue", "reqPriceHighValue", "reqPriceLowValue", "reqVolumeValue" }
                .Select(name => Field<System.Data.DataRow[]>(holder, name).Length));
            Assert.Equal("06/30/26", Field<System.Data.DataRow[]>(holder, "reqVolumeDate")[0]["value"]);
            main.Dispose();
            server.Stop();
        }
    }
}
