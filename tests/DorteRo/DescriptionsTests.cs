using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using DorteRo;
using DorteRo.BaseControls;
using DorteRo.Constants;
using DorteRo.commonGUI;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using FarPoint.Win.Spread;
using Xunit;

namespace Tests.DorteRo
{
    // Views whose request descriptions name the items they show, opened from the navigation in a
    // main window that asks the data-server stand-in; figures are those of the data set for ALPH.
    public class DescriptionsTests : IDisposable
    {
        readonly global::DataServer.Server server;
        readonly MainForm main;

        public DescriptionsTests()
        {
            string root = Path.Combine(Path.GetTempPath(), "descriptions_" + Guid.NewGuid().ToString("N"));
            ConstantsHolder.rootDir = root;
            ConstantsHolder.userRootDir = root;
            ConstantsHolder.commandDir = AppDomain.CurrentDomain.BaseDirectory;
            ConstantsHolder.userCommandDir = root;
            Directory.CreateDirectory(Path.Combine(root, "Temp"));
            Directory.CreateDirectory(Path.Combine(root, "CustomViews"));
            Directory.CreateDirectory(Path.Combine(root, "ViewsSavedLayout"));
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

            ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(MainForm).Assembly
                .GetType("DorteRo.Properties.Settings").GetProperty("Default").GetValue(null, null);
            settings["UserName"] = "demo";
            settings["Password"] = "demo";
            settings["MainFormNavigationMode"] = "StockTickers";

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

        static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(owner);
        }

        static string Cell(FpSpread spread, int row, int column)
        {
            return spread.Sheets[0].Cells[row, column].Text;
        }

        // Home page tiles and the tearsheet: F(1) consensus, P/B, 12-month EPS and sales, indicated
        // annual dividend, 52-week and 4-week price change, tearsheet latest 12 months EPS.
        [Theory]
        [InlineData("EPSConsensus", "fpSpreadEPSConsensus", 2, 3, "5.94")]
        [InlineData("KeyRatiosAndMeasures", "fpSpreadKeyRatiosAndMeasures", 2, 3, "4.03")]
        [InlineData("Earnings", "fpSpreadEarnings", 2, 3, "5.19")]
        [InlineData("Revenues", "fpSpreadRevenues", 2, 3, "4,310")]
        [InlineData("Dividends", "fpSpreadDividends", 1, 3, "1.32")]
        [InlineData("PriceAndRatios", "fpSpreadPriceAndRatios", 1, 3, "33.95")]
        [InlineData("PriceAndEarnings", "fpSpreadPriceEPS", 3, 2, "-0.47")]
        [InlineData("Tearsheet", "fpSpreadBottom", 3, 5, "5.19")]
        public void TilesShowTheFigureOfTheirCaption(string keyOfHolder, string spread, int row, int column, string expected)
        {
            FpSpread grid = Field<FpSpread>(Open(keyOfHolder), spread);
            Pump(() => Cell(grid, row, column) == expected);
            Assert.Equal(expected, Cell(grid, row, column));
        }

        // A tile's standalone export writes its CSV under a user root whose name has a space.
        [Theory]
        [InlineData("EPSConsensus")]
        [InlineData("KeyRatiosAndMeasures")]
        [InlineData("Earnings")]
        [InlineData("Revenues")]
        [InlineData("Dividends")]
        [InlineData("PriceAndRatios")]
        [InlineData("PriceAndEarnings")]
        public void TileExportsUnderARootWithASpace(string keyOfHolder)
        {
            BaseHolderControl view = (BaseHolderControl)Open(keyOfHolder);
            string temp = Path.Combine(ConstantsHolder.userRootDir, "user root", "Temp");
            Directory.CreateDirectory(temp);
            ConstantsHolder.userRootDir = Path.GetDirectoryName(temp);
            using (Timer closer = new Timer { Interval = 200 })
            {
                // The stand-in has no Excel, so the "cannot open" box is closed.
                closer.Tick += (s, e) => { foreach (Form form in Application.OpenForms) if (form.GetType().Name.Contains("MessageBox")) { form.Close(); break; } };
                closer.Start();
                view.ExportDataToExcel(null);
            }
            Assert.Single(Directory.GetFiles(temp, "exportDataToExcel_*.csv"));
        }

        // A fiscal year end "202606.0" (yyyyMM) shows as Jun-2026 under a day-first culture too.
        [Theory]
        [InlineData("EPSConsensus")]
        [InlineData("KeyRatiosAndMeasures")]
        [InlineData("Earnings")]
        [InlineData("Revenues")]
        [InlineData("Dividends")]
        [InlineData("PriceAndRatios")]
        [InlineData("PriceAndEarnings")]
        public void FiscalYearEndKeepsItsMonthUnderADayFirstCulture(string keyOfHolder)
        {
            Control view = Open(keyOfHolder);
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-GB");
            try
            {
                Assert.Equal("Jun-2026", view.GetType().GetMethod("Transform", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(view, new object[] { 0, 0, "202606.0", "FYE" }));
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        // A Diff whose reference row has a plain, non-percent format shows the difference in it.
        [Theory]
        [InlineData(typeof(global::DorteRo.CustomViewParts.EPSConsensus.EPSConsensus))]
        [InlineData(typeof(global::DorteRo.CustomViewParts.KeyRatiosAndMeasures.KeyRatiosAndMeasures))]
        [InlineData(typeof(global::DorteRo.CustomViewParts.Earnings.Earnings))]
        [InlineData(typeof(global::DorteRo.CustomViewParts.Revenues.Revenues))]
        [InlineData(typeof(global::DorteRo.CustomViewParts.Dividends.Dividends))]
        [InlineData(typeof(global::DorteRo.CustomViewParts.PriceAndRatios.PriceAndRatios))]
        [InlineData(typeof(global::DorteRo.CustomViewParts.PriceAndEarnings.PriceAndEarnings))]
        [InlineData(typeof(global::DorteRo.CustomViewParts.PriceEarningsAndStatistic.PriceEarningsAndStatistic))]
        [InlineData(typeof(global::DorteRo.CustomViewParts.Capitalization.Capitalization))]
        [InlineData(typeof(global::DorteRo.CustomViewParts.CustomMetrics.CustomMetrics))]
        public void DiffWithAPlainFormatIsShown(Type tile)
        {
            System.Data.DataTable reference = new System.Data.DataTable();
            reference.Columns.Add("frm");
            reference.Rows.Add("#0.00");
            Assert.Equal("1.50", tile.GetMethod("FormatDiff", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
                .Invoke(null, new object[] { new[] { reference.Rows[0] }, 1.5 }));
        }

        // The EPS consensus tile's Q(1) row is the coming quarter's consensus: BRVX 0.61, not the
        // reported quarter's estimate (0.59).
        [Fact]
        public void EPSConsensusShowsTheComingQuarter()
        {
            main.executeManager.globalContext.ticker = "BRVX";
            FpSpread grid = Field<FpSpread>(Open("EPSConsensus"), "fpSpreadEPSConsensus");
            Pump(() => Cell(grid, 1, 3) == "0.61");
            Assert.Equal("0.61", Cell(grid, 1, 3));
        }

        // The quarterly summary puts the September 2026 quarter (EPS 1.43) in the Q3 block of FY-2026.
        [Fact]
        public void QuarterlySummaryPutsEachQuarterInItsFiscalYear()
        {
            FpSpread spread = Find<FpSpread>(Open("QuarterlySummaryEstimates"), "fpSpread1");
            Assert.Equal("FY-2026", Cell(spread, 3, 4));
            Assert.Equal("1.43", Cell(spread, 14, 4).Trim());
        }

        // A fiscal year with four actual quarterly net incomes (rows 5, 9, 13, 17) and no reported
        // yearly figure shows their sum in the yearly net income row (21), as sales are summed.
        [Fact]
        public void QuarterlySummarySumsTheQuarterlyNetIncomeOfAnActualYear()
        {
            FpSpread spread = Find<FpSpread>(Open("QuarterlySummaryEstimates"), "fpSpread1");
            Pump(() => Cell(spread, 21, 4) != "");
            int years = 0;
            for (int column = 2; column < spread.Sheets[0].ColumnCount; column += 2)
            {
                int[] rows = { 5, 9, 13, 17 };
                double sum = 0, year;
                if (!rows.All(r => double.TryParse(Cell(spread, r, column), out double value) && spread.Sheets[0].Cells[r, column].ForeColor == System.Drawing.Color.Black)
                    || !double.TryParse(Cell(spread, 21, column), out year))
                    continue;
                foreach (int r in rows)
                    sum += double.Parse(Cell(spread, r, column));
                Assert.InRange(year, sum - 1, sum + 1);
                years++;
            }
            Assert.True(years > 0);
        }

        // The yield curve history draws each maturity's month ends (as fractions); on 11/30/2026 the
        // 3-month yield is 4.80% and the 30-year one 4.48%. The cursor on the newest date puts its
        // reading after the title of each maturity shown (all of them on a first start).
        [Fact]
        public void TreasuryYieldCurveDrawsTheMaturities()
        {
            Steema.TeeChart.TChart history = Field<Steema.TeeChart.TChart>(Open("TreasuryYieldCurve"), "bottomChart");
            Steema.TeeChart.Styles.Series[] lines = history.Series.Cast<Steema.TeeChart.Styles.Series>().ToArray();
            Assert.Equal(0.0480, lines.First(x => x.Title.StartsWith("3 MO YIELD")).YValues.Last, 4);
            Assert.Equal(0.0448, lines.First(x => x.Title.StartsWith("30 YR YIELD")).YValues.Last, 4);
        }

        // Surprise tables keep their figures under their captions; the EPS surprise charts plot the
        // dollar surprises (0.09 for September 2026) and the percent ones (6.72) each in its own chart.
        [Fact]
        public void SurpriseViewsShowEachFigureUnderItsCaption()
        {
            FpSpread table = Find<FpSpread>(Open("ConsolidatedSurprise"), "fpSpread1");
            Assert.Equal("Est. Consensus", Cell(table, 2, 0));
            Assert.Equal("1.34", Cell(table, 2, 8));
            Assert.Equal("1.43", Cell(table, 3, 8));

            Control view = Open("EPSSurprise");
            Steema.TeeChart.TChart dollars = Field<Steema.TeeChart.TChart>(view, "earningsSurpriseDollartChart");
            Steema.TeeChart.TChart percents = Field<Steema.TeeChart.TChart>(view, "earningsSurprisePersenttChart");
            Pump(() => dollars.Series[0].Count > 0);
            Assert.Equal(0.09, dollars.Series[0].YValues.Value.Max(), 2);
            Assert.Equal(6.72, percents.Series[0].YValues.Value.Max(), 2);
        }

        // Alpha scores: next report date and projected EPS growth in their cells, no design-time sample left.
        [Fact]
        public void AlphaScoresFillTheirCells()
        {
            FpSpread spread = Find<FpSpread>(Open("DorveraAlphaScores"), "fpSpread1");
            Assert.Equal("01/29/2027", Cell(spread, 2, 4));
            Assert.Equal("8.8%", Cell(spread, 6, 11));
            Assert.Equal("", Cell(spread, 7, 16));
        }

        // Financial ratios list the ratios of the fiscal years (pretax margin 18.78 in 2025);
        // valuation ratios put the quarter-end price beside the quarter's EPS (53.38 and 1.43).
        [Fact]
        public void RatioTablesShowRatiosAtTheirPeriods()
        {
            FpSpread ratios = Find<FpSpread>(Open("FinancialRatiosTableHolder"), "fpSpread1");
            Pump(() => Cell(ratios, 4, 3) != "");
            Assert.Equal("Pretax Margin %", Cell(ratios, 4, 1));
            Assert.Equal("12/2025", Cell(ratios, 0, 3));
            Assert.Equal("18.78", Cell(ratios, 4, 3));

            Control view = Open("ValuationRatiosTableHolder");
            Field<RadioButton>(view, "rbQuarterly").Checked = true;
            FpSpread valuation = Field<FpSpread>(view, "fpSpread1");
            Pump(() => Cell(valuation, 4, 3) == "1.43");
            Assert.Equal("09/2026", Cell(valuation, 0, 3));
            Assert.Equal("53.38", Cell(valuation, 3, 3));
            Assert.Equal("1.43", Cell(valuation, 4, 3));
        }
    }
}
