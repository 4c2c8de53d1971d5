using System;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using DorteRo;
using DorteRo.BaseControls;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using FarPoint.Win.Spread;
using Xunit;

namespace Tests.DorteRo
{
    // The Quote, Estimates and Surprises views opened from the navigation in a main window that
    // asks the data-server stand-in, as the side tree opens them.
    public class KeyStatsViewsTests : IDisposable
    {
        readonly global::DataServer.Server server;
        readonly MainForm main;

        public KeyStatsViewsTests()
        {
            string root = Path.Combine(Path.GetTempPath(), "keystats_" + Guid.NewGuid().ToString("N"));
            ConstantsHolder.rootDir = root;
            ConstantsHolder.userRootDir = root;
            ConstantsHolder.commandDir = AppDomain.CurrentDomain.BaseDirectory;
            ConstantsHolder.userCommandDir = root;
            Directory.CreateDirectory(Path.Combine(root, "Temp"));
            Directory.CreateDirectory(Path.Combine(root, "CustomViews"));
            Directory.CreateDirectory(Path.Combine(root, "Inputs"));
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
            ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(MainForm).Assembly
                .GetType("DorteRo.Properties.Settings").GetProperty("Default").GetValue(null, null);
            settings["UserName"] = "demo";
            settings["Password"] = "demo";
            settings["MainFormNavigationMode"] = "StockTickers";
            // A first start's history period (a view's History menu saves the one picked).
            settings["HistoryPeriod"] = settings.Properties["HistoryPeriod"].DefaultValue;

            main = new MainForm(null);
            CommonFunctions.main = main;
            CommonFunctions.fstat = new FormStatus(main);
            ConstantsHolder.mainForm = main;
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
            foreach (ActionDescription action in main.executeManager.clickActionsContaner.Values)
            {
                if (action.keyOfHolder == keyOfHolder)
                {
                    main.executeManager.DisplayContextByKey(action.executeElementInd, true);
                    Application.DoEvents();
                    return main.holdersPadPanel.Controls[action.mainGUID];
                }
            }
            throw new ArgumentException(keyOfHolder);
        }

        // Lets the view finish what it posts to the message loop (time-series answers), up to ten seconds.
        static void Pump(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
        }

        static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        static string Cell(FpSpread spread, int row, int column)
        {
            return spread.Sheets[0].Cells[row, column].Text;
        }

        // The context bar gives the views the fiscal periods: the last reported quarter from the
        // server, the last completed quarter and year from the fiscal year end month.
        [Fact]
        public void ContextBarReadsTheFiscalDatesOfTheTicker()
        {
            Open("KeyStatistics");
            BaseContextControl bar = main.executeManager.GetContextControl();
            Assert.Equal(new DateTime(2026, 9, 30), bar.LastReportedFiscalQuoterDate);
            Assert.Equal(new DateTime(2025, 12, 31), bar.LastReportedFiscalYearDate);
            DateTime quarter = bar.LastComplitedFiscalQuoterDate;
            Assert.True(quarter < DateTime.Today && quarter >= DateTime.Today.AddMonths(-3));
            Assert.Equal(0, quarter.Month % 3);
            Assert.Equal(DateTime.DaysInMonth(quarter.Year, quarter.Month), quarter.Day);
        }

        // Financial Statements > Du Pont Analysis: ALPH's net income 171.6 over its equity (book
        // value per share 13.20 x 120 shares) is a return on equity of 10.8%.
        [Fact]
        public void DuPontAnalysisShowsTheReturnOnEquity()
        {
            FpSpread grid = Find<FpSpread>(Open("DuPontAnalysisTableHolder"), "fpSpreadGrid");
            Pump(() => Cell(grid, 8, 1) != "");
            Assert.Equal("10.8", Cell(grid, 8, 1));
        }

        // Financial Statements > Income Statement: the line titles stand in column 0, where the
        // view's pointer and click handlers read them (a null title there stopped the start).
        [Fact]
        public void IncomeStatementPutsItsLineTitlesWhereItsHandlersReadThem()
        {
            FpSpread grid = Find<FpSpread>(Open("IncomeStatementTableHolder"), "fpSpread1");
            Pump(() => grid.Sheets[0].RowCount > 3);
            Assert.Equal("Sales", Cell(grid, 3, 0));
        }

        // Quote > Company Header: the company, its last trade and its market value (53.26 x 120 shares).
        [Fact]
        public void CompanyHeaderShowsTheLastTrade()
        {
            KeyStatsCommonHeaderHolderControlEx header = (KeyStatsCommonHeaderHolderControlEx)Open("CompanyHeader").Controls.Find("keyStatsCommonHeaderHolderControl", true)[0];
            Pump(() => header.HeaderText.Contains("53.26"));
            Assert.Contains("Company ALPHA INSTRUMENTS   LastAsk 53.26", header.HeaderText);
            Assert.Contains("Mkt Cap 6391.2", header.HeaderText);
        }

        // Typing another ticker in the context bar shows the current view for it.
        [Fact]
        public void TickerChangeRefreshesTheCurrentView()
        {
            Control view = Open("KeyStatistics");
            Assert.Equal("53.26", Cell(Find<FpSpread>(view, "fpSpreadGrid"), 0, 1));

            KeyStatsContextControl bar = (KeyStatsContextControl)main.executeManager.GetContextControl();
            bar.tickerCBListControl.Ticker = "BRVX";
            bar.GO();
            FpSpread grid = Find<FpSpread>(main.holdersPadPanel.Controls[view.Name], "fpSpreadGrid");
            Pump(() => Cell(grid, 0, 1) != "53.26");
            Assert.Equal("BRVX", main.executeManager.GetContextControl().context.ticker);
            Assert.NotEqual("53.26", Cell(grid, 0, 1));
            Assert.True(double.TryParse(Cell(grid, 0, 1), NumberStyles.Float, CultureInfo.InvariantCulture, out double price) && price > 0);
        }

        // The estimate and surprise tables fill their grids with the figures the server answers.
        [Theory]
        [InlineData("QuarterlySummaryEstimates")]
        [InlineData("ConsolidatedSurprise")]
        public void EstimateAndSurpriseTablesShowTheServersFigures(string keyOfHolder)
        {
            FpSpread spread = Find<FpSpread>(Open(keyOfHolder), "fpSpread1");
            int numbers = 0;
            for (int row = 0; row < spread.Sheets[0].RowCount; row++)
            {
                for (int column = 0; column < spread.Sheets[0].ColumnCount; column++)
                {
                    if (double.TryParse(Cell(spread, row, column), NumberStyles.Float, CultureInfo.InvariantCulture, out double value) && value != 0)
                        numbers++;
                }
            }
            Assert.True(numbers >= 8, keyOfHolder + ": " + numbers);
        }

        // Price Impact $: the close after the 01/30/2026 report less the close before it (41.15 - 41.85).
        [Fact]
        public void ConsolidatedSurpriseShowsThePriceImpactOfAReport()
        {
            FpSpread spread = Find<FpSpread>(Open("ConsolidatedSurprise"), "fpSpread1");
            string impacts = "";
            for (int column = 1; column < spread.Sheets[0].ColumnCount; column++)
                impacts += Cell(spread, 7, column) + " ";
            Assert.Contains("-0.70", impacts);
        }

        // Estimate revisions: the consensus history of the fiscal year is drawn.
        [Fact]
        public void EstimateRevisionsDrawTheConsensusHistory()
        {
            Steema.TeeChart.TChart chart = Find<Steema.TeeChart.TChart>(Open("EstimateRevisionsF1"), "topChart");
            int points = 0;
            foreach (Steema.TeeChart.Styles.Series series in chart.Series)
            {
                points += series.Count;
            }
            Assert.True(points >= 12, points.ToString());
        }

        // The custom metrics tile takes its ratios from the shipped defaults.
        [Fact]
        public void CustomMetricsShowTheDefaultRatios()
        {
            FpSpread spread = Find<FpSpread>(Open("CustomMetrics"), "fpSpreadCustomMetrics");
            Assert.Equal("10.3", Cell(spread, 2, 1));
        }
        // Four lines: each panel's display list offers the absolute modes and, once Relative is
        // ticked, the relative ones, and gives the line its mode by the row's ID.
        [Fact]
        public void FourLinesDisplayListsSwitchBetweenAbsoluteAndRelativeModes()
        {
            Control view = Open("FourLinesHolder");
            ComboBox display = Find<ComboBox>(view, "comboBoxDisplay_1");
            Assert.Equal((int)ContextBase.DisplayAs.value, display.SelectedValue);
            Assert.Equal("Raw Value", display.Text);

            Find<CheckBox>(view, "facadeCheckBoxRelative1").Checked = true;
            Assert.Equal(9, display.Items.Count);
            Assert.Equal("Relative Ratio", display.GetItemText(display.Items[0]));
        }

        // Surprise activity: the view the navigation creates lists in its filter combo the filters
        // of the table named in the combo's DisplayMember and starts on the full universe.
        [Fact]
        public void SurpriseActivityFilterListsTheFiltersOfItsTable()
        {
            using (global::DorteRo.KeyStats.Surprise.SurpriseActivity.EpsActivity.SurpriseActivity view = new global::DorteRo.KeyStats.Surprise.SurpriseActivity.EpsActivity.SurpriseActivity())
            {
                ComboBox filter = view.comboBoxAggFilter;
                Assert.Equal("TableFilters.NameOfFilter", filter.DisplayMember);
                Assert.Equal("Full Universe", filter.GetItemText(filter.SelectedItem));
                Assert.Equal("Active Ticker List", filter.GetItemText(filter.Items[1]));
            }
        }

        // Quote > Business Overview and the Tearsheet's overview box show the served business summary.
        [Theory]
        [InlineData("BusinessOverview", "fpSpreadBusinessOverview", 1)]
        [InlineData("Tearsheet", "fpSpreadBottom", 2)]
        public void BusinessOverviewShowsTheBusinessSummary(string keyOfHolder, string spreadName, int row)
        {
            FpSpread spread = Find<FpSpread>(Open(keyOfHolder), spreadName);
            Pump(() => Cell(spread, row, 1).StartsWith("Alpha Instruments designs"));
            Assert.StartsWith("Alpha Instruments designs", Cell(spread, row, 1));
        }

        // The Tearsheet asks no value for cells L6, N6 (price to cash flow) and G7 (the current
        // quarter's EPS change): they are cleared, not left with the layout's sample figures.
        [Fact]
        public void TearsheetClearsTheCellsItAsksNoValueFor()
        {
            FpSpread spread = Find<FpSpread>(Open("Tearsheet"), "fpSpreadBottom");
            Pump(() => Cell(spread, 2, 1).StartsWith("Alpha Instruments designs"));
            Assert.Equal(new[] { "", "", "" }, new[] { Cell(spread, 5, 11), Cell(spread, 5, 13), Cell(spread, 6, 6) });
        }

        // Quote > Capitalization: LT debt over equity and debt, 576 / (1584 + 720) = 25.0%; the
        // 20-day volume in thousands, the Tearsheet's average of ALPH's last 20 days (1,290,000).
        [Fact]
        public void CapitalizationShowsLongTermDebtToTotalCapitalAsARatio()
        {
            FpSpread spread = Find<FpSpread>(Open("Capitalization"), "fpSpreadCapitalization");
            Pump(() => Cell(spread, 1, 3) != "");
            Assert.Equal("25.0%", Cell(spread, 1, 3));
            Assert.Equal("1,290", Cell(spread, 4, 3));
        }

        // Quote > Table Actual And Estimate EPS: the reported years, then F(1) 5.94 and F(2) 6.51
        // with Q(1) 1.34 (Dec 2026) and Q(2) 1.43 (Mar 2027).
        [Fact]
        public void TableActualAndEstimateEpsShowsTheEstimatedYears()
        {
            FpSpread spread = Find<FpSpread>(Open("TableActualAndEstimateEPS"), "fpSpread1");
            Pump(() => Cell(spread, 0, 7) != "");
            Assert.Equal(new[] { "2023", "2024", "2025", "2026", "2027", "2028" }, new[] { 2, 3, 4, 5, 6, 7 }.Select(c => Cell(spread, 0, c)).ToArray());
            Assert.Equal(new[] { "4.78", "5.94", "6.51" }, new[] { Cell(spread, 1, 4), Cell(spread, 1, 5), Cell(spread, 1, 6) });
            Assert.Equal(new[] { "1.34", "1.43" }, new[] { Cell(spread, 6, 5), Cell(spread, 3, 6) });
        }

        // Quote > Price Earnings And Statistic: the last price 53.26 and the EPS of the last,
        // current and next fiscal year (5.46, 5.94, 6.51) beside their captions.
        [Fact]
        public void PriceEarningsAndStatisticShowsPriceAndEps()
        {
            Control view = Open("PriceEarningsAndStatistic");
            FpSpread spread = (FpSpread)view.GetType().GetField("fpSpreadPriceEPS", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(view);
            Pump(() => Cell(spread, 3, 7) != "");
            Assert.Equal(new[] { "53.26", "5.46", "5.94", "6.51" }, new[] { Cell(spread, 1, 2), Cell(spread, 1, 7), Cell(spread, 2, 7), Cell(spread, 3, 7) });
            Assert.Equal("   Last Fiscal Year", Cell(spread, 1, 6));
        }

        // Estimates > EPS And Revenue Analysis: the 09/30/26 quarter's revenue against a year
        // before (1066.4 / 1021.4: +4.4%), Q(1) EPS 1.34 against 1.25 (+7.2%), and the last four
        // quarters' revenue against two years before (4309.8 / 3687.2: +16.9%).
        [Fact]
        public void EpsAndRevenueAnalysisShowsQuartersEstimatesAndGrowth()
        {
            FpSpread spread = Find<FpSpread>(Open("EpsAndRevenueAnalysis"), "fpSpread1");
            Pump(() => Cell(spread, 21, 4) != "");
            Assert.Equal(new[] { "09/30/26", "1,066.4", "1,021.4", "4.4" }, new[] { 0, 2, 3, 4 }.Select(c => Cell(spread, 5, c)).ToArray());
            Assert.Equal(new[] { "12/31/26", "1.34", "1.25", "7.2" }, new[] { 0, 9, 10, 11 }.Select(c => Cell(spread, 14, c)).ToArray());
            Assert.Equal(new[] { "Revenue", "16.9" }, new[] { Cell(spread, 21, 0), Cell(spread, 21, 4) });
        }

        // Estimates > Growth And Margin Two opens on all its years (2023-2028): FY 2026 EPS is the
        // F(1) estimate 5.94, FY 2025 revenue per share 4049.9 / 120 shares = 33.75.
        [Fact]
        public void GrowthAndMarginTwoShowsEveryYear()
        {
            Control view = Open("GrowthAndMarginTwo");
            FpSpread eps = Find<FpSpread>(view, "fpSpreadEPS"), revenue = Find<FpSpread>(view, "fpSpreadRevenue");
            Pump(() => Cell(revenue, 6, 4) != "");
            Assert.Equal(new[] { "2023", "2026", "5.94" }, new[] { Cell(eps, 1, 2), Cell(eps, 1, 5), Cell(eps, 6, 5) });
            Assert.Equal("33.75", Cell(revenue, 6, 4));
            Assert.Equal(2, eps.GetViewportLeftColumn(0));
        }

        // Estimated Consensus Summary: the F(1) change since 90 days ago the view computes
        // (5.82 to 5.94: 2.06%); Two: the 09/30/26 quarter's consensus 1.34; beside their captions.
        [Theory]
        [InlineData("EstimatedConsensusSummary", 28, 11, "2.06", 8, "90 Days Ago")]
        [InlineData("EstimatedConsensusSummaryTwo", 7, 3, "1.34", 2, "Consensus Estimate")]
        public void EstimatedConsensusSummaryShowsCaptionedFigures(string keyOfHolder, int row, int column, string value, int captionColumn, string caption)
        {
            FpSpread spread = Find<FpSpread>(Open(keyOfHolder), "fpSpread1");
            Pump(() => Cell(spread, row, column) != "");
            Assert.Equal(new[] { caption, value }, new[] { Cell(spread, row, captionColumn), Cell(spread, row, column) });
            Assert.False(spread.Sheets[0].ColumnHeader.Visible);
        }
    }
}
