using System;
using System.Linq;
using System.Windows.Forms;
using PMReports;
using Xunit;

namespace Tests.PMReports
{
	// The settings dialogs SolbeTix opens from Management (Reports Appearance; Weight, Price, Cash & Returns).
	[Collection("PMReports")]
	public class PMReportsJobsTests
	{
		[Fact]
		public void SettingsDialogsShowTheirSaveAndCloseButtons()
		{
			CommonFunctions.PATH_TO_STAGING = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
			CommonFunctions.GetCommandDir();
			foreach (Form dialog in new Form[] { new SettingsDlg(), new WeightPriceCashReturnsDlg() })
			{
				using (dialog)
				{
					dialog.Show();
					Application.DoEvents();
					foreach (string name in new[] { "cmdSave", "cmdClose" })
					{
						Control button = dialog.Controls[name];
						Assert.True(button.Bottom <= dialog.ClientSize.Height, dialog.GetType().Name + "." + name + " ends at " + button.Bottom + " below " + dialog.ClientSize.Height);
					}
				}
			}
		}

		// SolbeTix keeps the appearance strings the dialog saves (table ReportAppearance) and opens them again.
		[Fact]
		public void SettingsDialogOpensTheAppearanceItSaved()
		{
			CommonFunctions.PATH_TO_STAGING = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
			CommonFunctions.GetCommandDir();
			string admin, user;
			bool useAdmin;
			using (SettingsDlg dlg = new SettingsDlg(Constants.SETTING_ADMINISTRATOR))
				Assert.True(dlg.Save(out admin, out user, out useAdmin));
			using (SettingsDlg dlg = new SettingsDlg(Constants.SETTING_ADMINISTRATOR))
				Assert.True(dlg.OpenString(admin, user, useAdmin));
		}

		// Diversification over an account with snapshots on 09/30, 10/30 and 11/30: the month end 10/31
		// holds the 10/30 snapshot (the newest on or before it), not a copy of the 09/30 one.
		[Fact]
		public void DiversificationMonthEndTakesTheNewestSnapshotBeforeIt()
		{
			string accounts = "<AccountsInformation>";
			foreach (string[] snap in new[] { new[] { "2026-09-30", "ALPH" }, new[] { "2026-10-30", "BRVX" }, new[] { "2026-11-30", "CNDR" } })
			{
				accounts += "<Account><Name></Name><Code>CUSTOM</Code><HistoryInYears>-1</HistoryInYears><CompaundAccountInformation>"
					+ "<MembershipOfPotfolio><DateOfSnapShot>" + snap[0] + "</DateOfSnapShot><PortfolioCode>ACC3</PortfolioCode></MembershipOfPotfolio>"
					+ "<AccountContext><PortfolioDailySnapShot><DateOfSnapShot>" + snap[0] + "</DateOfSnapShot><PortfolioCode>ACC3</PortfolioCode><Ticker>" + snap[1]
					+ "</Ticker><Shares>10</Shares><Price>0</Price></PortfolioDailySnapShot></AccountContext></CompaundAccountInformation></Account>";
			}
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			doc.LoadXml(accounts + "</AccountsInformation>");
			PortfolioDataHistDiv portfolio = new PortfolioDataHistDiv(PortfolioDataBase.PORTFOLIO_TYPE.TEXT, WEIGHT_CALC.PVW);
			portfolio.SetDates(new DateTime(2026, 9, 30), new DateTime(2026, 11, 30), "M");
			Assert.True(portfolio.PortfolioDescription(doc.DocumentElement, false));
			Assert.Equal(new[] { "BRVX" }, ((PortfolioDataBase)portfolio.PeriodPortfolios[new DateTime(2026, 10, 31)]).AllTickers().Cast<string>());
		}

		// A diversification report by item (price, two intervals) opens in its editor with the item and
		// its intervals, so it can be saved again.
		[Fact]
		public void DiversificationByItemOpensWithItsItemAndIntervals()
		{
			CommonFunctions.PATH_TO_STAGING = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
			CommonFunctions.GetCommandDir();
			DivRules rules = new DivRules("Price");
			rules.AddInterval(new Interval("Low", Interval.NEGATIVE_INFINITY, 10, "<=", "<"));
			rules.AddInterval(new Interval("High", 10, Interval.POSITIVE_INFINITY, "<=", "<"));
			System.Text.StringBuilder xml = new System.Text.StringBuilder();
			using (System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(xml))
			{
				writer.WriteStartElement("DivReport");
				writer.WriteAttributeString("Type", "Item");
				new ItemInDb(5, ItemInDb.ITEM_SOURCE.BELRIVEX, "DbBELRIVEX.CFG").WriteXmlReport(writer);
				rules.WriteXmlReport(writer);
				writer.WriteEndElement();
			}
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			doc.LoadXml(xml.ToString());
			using (DivBy divBy = new DivBy())
			{
				divBy.Init();
				Assert.True(divBy.OpenXMLReader(doc.DocumentElement));
				Assert.True(divBy.CheckDiv());
			}
		}

		// A click on a date column of the diversification table pages the stacked chart to that date;
		// with no more pages to go (eight dates or fewer) the paging ends instead of hanging.
		[Fact]
		public void DiversificationStackedChartPagingEndsWithoutFurtherPages()
		{
			ReportChartDiv chart = new ReportChartDiv();
			ChartItem stacked = new ChartItem(new ItemCategory("Stacked"), "Stacked Bar", "Stacked Bar", (int)ChartItem.CHAR_ITEM_NUMBER.STACKED_BAR_PORT);
			chart.ChartTag = new[] { stacked, stacked };
			bool done = false;
			System.Threading.Thread thread = new System.Threading.Thread(() => done = chart.MoveLeftRight(new DateTime(2026, 10, 31), 3)) { IsBackground = true };
			thread.Start();
			Assert.True(thread.Join(10000) && done, "the paging did not end");
		}

		// Performance measurement of an account's monthly returns against the S&P 500 (the benchmark the
		// editor sets: ticker SP500 of database "indexes", item 6): the server's monthly returns of the
		// index compound to its close 11/30/2026 over 12/31/2025 in prices.csv.
		[Fact]
		public void PerformanceMeasurementGetsTheSP500MonthlyReturns()
		{
			CommonFunctions.PATH_TO_STAGING = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
			CommonFunctions.GetCommandDir();
			string temp = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "perfmeas_" + Guid.NewGuid().ToString("N"));
			System.IO.Directory.CreateDirectory(temp);
			global::DataServer.Server server = new global::DataServer.Server(Tests.DataServer.StandIn.DataDir(), System.IO.Path.Combine(temp, "state"), "demo", "demo", null, null);
			int port = Tests.DataServer.ReportRoundTripTests.FreePort();
			server.Start(port);
			BaseReport.TempDir = temp;
			System.IO.File.Copy(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZRS51UniversesPS.xml"), System.IO.Path.Combine(BaseReport.TempDir, "ZRS51UniversesPS.xml"), true);
			BaseReport.UserName = "demo";
			BaseReport.UserPassword = "demo";
			BaseReport.URL = "http://127.0.0.1:" + port + "/isapi/ReportServer.dll";
			try
			{
				PortfolioPerf account = new PortfolioPerf("Acme Client", "Acme Growth", "ACC3", "J Smith");
				for (int m = 1; m <= 11; m++)
					account.AddPerf(CommonFunctions.LastDateOfMonth(new DateTime(2026, m, 1)), "1");
				PortfolioPerf sp500 = new PortfolioPerf("SP500", "indexes", "S&P 500", 6);
				DateTime start = new DateTime(2025, 12, 31), end = new DateTime(2026, 11, 30);
				Tests.DataServer.ReportRoundTripTests.RunWithTimeout(() =>
				{
					using (Form host = new Form())
					{
						PerfMeasReport report = new PerfMeasReport();
						host.Controls.Add(report);
						host.Show();
						PerfMeasReport.Portfolios = new System.Collections.ArrayList { account, sp500 };
						PerfMeasReport.SetDates(start, end);
						Assert.True(report.RunReportString("<Report><ReportDescription/></Report>"));
					}
				}, 60);
				Assert.Equal((3754.68 / 4369.19 - 1) * 100, sp500.GetHistoricCumPerf(start, end) * 100, 1);
			}
			finally
			{
				server.Stop();
			}
		}

		// Sortino ratio of two months (+10 %, -5 %) with no risk-free returns: the geometric mean
		// monthly return over the downside deviation, annualised.
		[Fact]
		public void SortinoRatioWithoutRiskFreeReturnsUsesTheGeometricMeanReturn()
		{
			StatPerfMeas.InitStaticData(new DateTime(2025, 12, 31), new DateTime(2026, 2, 28));
			StatPerfMeas bench = new StatPerfMeas(), port = new StatPerfMeas();
			bench.AddDatePoint(new DateTime(2026, 1, 31), 0.01);
			bench.AddDatePoint(new DateTime(2026, 2, 28), 0.01);
			bench.SetMonthlyReturns(true);
			bench.InitBenchmark();
			bench.InitRisks(new System.Collections.SortedList());
			port.AddDatePoint(new DateTime(2026, 1, 31), 0.10);
			port.AddDatePoint(new DateTime(2026, 2, 28), -0.05);
			port.SetMonthlyReturns(true);
			Assert.Equal(2, port.PortCalculate());
			Assert.Equal((Math.Sqrt(1.10 * 0.95) - 1) / Math.Sqrt(0.05 * 0.05 / 2) * Math.Sqrt(12), port.GetSortinoRatio(), 6);
		}

		// The snapshot editor's "Portfolio average" statistic, and the statistics (ExpStatistics, true by default),
		// turned off stay off after the report is saved and opened again.
		[Fact]
		public void TablePropertiesKeepThePortfolioAverageTurnedOff()
		{
			TableProperties saved = new TableProperties(false, false, false, false, false, false);
			saved.SetStat(false, true, false, false, false, false, false);
			saved.ExpStatistics = false;
			System.Text.StringBuilder xml = new System.Text.StringBuilder();
			using (System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(xml, new System.Xml.XmlWriterSettings { OmitXmlDeclaration = true }))
			{
				writer.WriteStartElement("Report");
				Assert.True(saved.WriteXmlReport(writer));
				writer.WriteEndElement();
			}
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			doc.LoadXml(xml.ToString());
			TableProperties loaded = TableProperties.CreateFromXml(doc.DocumentElement);
			Assert.False(loaded.PortfolioAvgTotal);
			Assert.False(loaded.ExpStatistics);
			Assert.True(loaded.Mean);
		}

		// A custom account that lists ALPH twice (60, 40, then ALPH 60 again): the repeat adds no weight, so the
		// snapshot's weights stay 60 % and 40 % (fractions 0.6 and 0.4 are read as percents), and the
		// attribution's weights stay 0.6 and 0.4 of the total.
		[Fact]
		public void SnapshotWithATickerTwiceKeepsTheWeightsOfItsFirstEntry()
		{
			Func<string, string> account = w => "<Account><Code>CUSTOM</Code><HistoryInYears>-1</HistoryInYears><CompaundAccountInformation>"
				+ "<MembershipOfPotfolio><DateOfSnapShot>2026-11-30</DateOfSnapShot><PortfolioCode>ACC3</PortfolioCode></MembershipOfPotfolio><AccountContext>"
				+ string.Concat(new[] { "ALPH", "BRVX", "ALPH" }.Select((t, i) => "<PortfolioDailySnapShot><DateOfSnapShot>2026-11-30</DateOfSnapShot><Ticker>" + t
					+ "</Ticker><DailyWeightsPercentAsset>" + w.Split(' ')[i] + "</DailyWeightsPercentAsset></PortfolioDailySnapShot>"))
				+ "</AccountContext></CompaundAccountInformation></Account>";
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			doc.LoadXml(account("0.6 0.4 0.6"));
			PortfolioDataOneDaySS snapshot = new PortfolioDataOneDaySS(PortfolioDataBase.PORTFOLIO_TYPE.TEXT, false);
			Assert.True(snapshot.PortfolioDescription(doc.DocumentElement, false));
			Assert.Equal(60, snapshot.GetTickerData("ALPH").InputDoubleWeight, 6);
			Assert.Equal(40, snapshot.GetTickerData("BRVX").InputDoubleWeight, 6);

			doc.LoadXml("<AccountsInformation>" + account("60 40 60") + "</AccountsInformation>");
			PortfolioDataHistDiv history = new PortfolioDataHistDiv(PortfolioDataBase.PORTFOLIO_TYPE.TEXT, WEIGHT_CALC.PVW);
			history.SetDates(new DateTime(2026, 11, 30), new DateTime(2026, 11, 30), "M");
			Assert.True(history.PortfolioDescription(doc.DocumentElement, false));
			PortfolioDataBase day = (PortfolioDataBase)history.PeriodPortfolios.GetByIndex(0);
			Assert.Equal(0.6, ((TickerDataRA)day.AllPortfolioTickers["ALPH"]).RACalcWeight, 6);
			Assert.Equal(0.4, ((TickerDataRA)day.AllPortfolioTickers["BRVX"]).RACalcWeight, 6);
		}
	}
}
