// Round trip of a report query through the stand-in data server (stubs/DataServer): PMReports builds the
// /BELRIVEX query with its own request classes (StyleAnalysisReport -> RequestSA), posts it with its own
// AsyncWebRequest to the server hosted on a free port, and reads the reply with its own parser
// (RequestBELRIVEX, PortfolioDataOneDaySS); the values it shows are the ones the server computed.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using PMReports;
using Xunit;

namespace Tests.DataServer
{
	[Collection("PMReports")]
	public class ReportRoundTripTests
	{
		internal static int FreePort()
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			return port;
		}

		/// <summary>
		/// Runs the action on its own STA thread; a failing report run shows a MessageBox and would wait
		/// for ever, so the test fails after the timeout instead.
		/// </summary>
		internal static void RunWithTimeout(Action action, int seconds)
		{
			// As in the program, the test's thread uses WinForms first: under Mono it keeps the synchronization context of later forms.
			new WindowsFormsSynchronizationContext();
			Exception failure = null;
			Thread thread = new Thread(() =>
			{
				try { action(); }
				catch (Exception ex) { failure = ex; }
			});
			thread.IsBackground = true;
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			Assert.True(thread.Join(seconds * 1000), "the report run did not end (a MessageBox is probably open)");
			if (failure != null)
				throw new Exception("report run failed: " + failure.Message, failure);
		}

		const string ReportXml =
			"<Report><ReportDescription><reportTitle>Style</reportTitle><reportName>Style Analysis</reportName><reportGuid>G1</reportGuid></ReportDescription>" +
			"<ReportData/><AccountsInformation><Account><Code>CUSTOM</Code><CompaundAccountInformation>" +
			"<MembershipOfPotfolio><SubGroupName>TEST</SubGroupName><PortfolioCode>TEST</PortfolioCode></MembershipOfPotfolio><AccountContext>" +
			"<PortfolioDailySnapShot><Ticker>ALPH</Ticker><DailyWeightsPercentAsset>60</DailyWeightsPercentAsset></PortfolioDailySnapShot>" +
			"<PortfolioDailySnapShot><Ticker>BRVX</Ticker><DailyWeightsPercentAsset>40</DailyWeightsPercentAsset></PortfolioDailySnapShot>" +
			"</AccountContext></CompaundAccountInformation></Account></AccountsInformation>" +
			"<BenchmarksInformation><Benchmark><Code>SPAL</Code><Name>S&amp;P 500</Name></Benchmark></BenchmarksInformation></Report>";

		[Fact]
		public void StyleAnalysisQuery_RoundTripsThroughTheServer_WithComputedValues()
		{
			CommonFunctions.PATH_TO_STAGING = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
			CommonFunctions.GetCommandDir();
			string temp = Path.Combine(Path.GetTempPath(), "dataserver_roundtrip_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(temp);
			BaseReport.TempDir = temp;
			BaseReport.UserName = "demo";
			BaseReport.UserPassword = "demo";
			BaseReport.UserAccountSystem = "";

			global::DataServer.Server server = new global::DataServer.Server(StandIn.DataDir(), Path.Combine(temp, "state"), "demo", "demo", null, null);
			int port = FreePort();
			server.Start(port);
			try
			{
				BaseReport.URL = "http://127.0.0.1:" + port + "/isapi/ReportServer.dll";
				object[,] values = new object[22, 5];
				RunWithTimeout(() =>
				{
					using (Form host = new Form())
					{
						StyleAnalysisReport report = new StyleAnalysisReport();
						host.Controls.Add(report);
						host.Show();
						Assert.True(((SnapShotReport)report).RunReportString(ReportXml, ""));
						foreach (Control c in report.Controls)
						{
							if (c is FpSpread && c.Name == "tablStyle")
							{
								SheetView sv = ((FpSpread)c).ActiveSheet;
								for (int r = 0; r < 22; r++)
									for (int col = 0; col < 5; col++)
										values[r, col] = col < 2 ? (object)sv.Cells[r, col].Text : sv.Cells[r, col].Value;
							}
						}
					}
				}, 60);

				// Beta (188): portfolio ALPH 0.74 at 60 %, BRVX 1.13 at 40 %; the SPAL benchmark holds ALPH,
				// BRVX and CNDR (1.10) weighted by market value (price x shares).
				Assert.Equal("Beta vs S&P 500 60 Month", values[6, 1]);
				Assert.Equal(0.6 * 0.74 + 0.4 * 1.13, Convert.ToDouble(values[6, 2]), 4);
				// Net Margin TTM (765): trailing four quarters' net income over sales, in percent.
				Assert.Equal("Net Margin TTM", values[4, 1]);
				double alph = 622.8 / 4309.8 * 100, brvx = 660.0 / 10117.9 * 100;
				Assert.Equal(0.6 * alph + 0.4 * brvx, Convert.ToDouble(values[4, 2]), 3);
				Assert.NotNull(values[4, 3]);
				Assert.Equal(Convert.ToDouble(values[4, 2]) / Convert.ToDouble(values[4, 3]) - 1, Convert.ToDouble(values[4, 4]), 4);
			}
			finally
			{
				server.Stop();
			}
		}

		/// <summary>Close of a ticker on a day, read from the data set's prices.csv.</summary>
		static double Close(string ticker, string day)
		{
			foreach (string line in File.ReadAllLines(Path.Combine(StandIn.DataDir(), "prices.csv")))
			{
				string[] cells = line.Split(',');
				if (cells.Length > 5 && cells[0] == ticker && cells[1] == day)
					return double.Parse(cells[5], System.Globalization.CultureInfo.InvariantCulture);
			}
			throw new InvalidOperationException("no close of " + ticker + " on " + day);
		}

		/// <summary>
		/// The S&amp;P 500 ETF benchmark of the diversification and attribution reports: PMReports screens the
		/// index members over the period (RequestRA, PortfolioDataHist), the server answers per period from
		/// members.csv (CNDR left after 12/04/2026, DLTA joined on 12/07/2026), weighted by market value.
		/// </summary>
		[Fact]
		public void IndexBenchmarkQuery_GetsThePeriodsMembersAndMarketValueWeights()
		{
			string temp = Path.Combine(Path.GetTempPath(), "dataserver_index_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(temp);
			global::DataServer.Server server = new global::DataServer.Server(StandIn.DataDir(), Path.Combine(temp, "state"), "demo", "demo", null, null);
			int port = FreePort();
			server.Start(port);
			try
			{
				PortfolioDataHist index = new PortfolioDataHist("SP5ETF", WEIGHT_CALC.MC);
				// Periods 12/03 to 12/09; each period reads the members of the weekday before it.
				index.SetDates(new DateTime(2026, 12, 2), new DateTime(2026, 12, 9), "D");
				RequestRA request = new RequestRA("http://127.0.0.1:" + port + "/isapi/ReportServer.dll", "demo", "demo", temp);
				bool done = false;
				RunWithTimeout(() => done = request.GroupRequest("GSECT", "", null, index, null), 60);
				Assert.True(done, request.ErrorMessage);

				PortfolioDataOneDayRA before = (PortfolioDataOneDayRA)index.PeriodPortfolios[new DateTime(2026, 12, 7)];
				PortfolioDataOneDayRA after = (PortfolioDataOneDayRA)index.PeriodPortfolios[new DateTime(2026, 12, 8)];
				Assert.Equal(new[] { "ALPH", "BRVX", "CNDR" }, before.AllPortfolioTickers.Keys.Cast<string>().ToArray());
				Assert.Equal(new[] { "ALPH", "BRVX", "DLTA" }, after.AllPortfolioTickers.Keys.Cast<string>().ToArray());
				// Shares outstanding: ALPH 120, BRVX 300, DLTA 410; weights of 12/07/2026's market values.
				double alph = Close("ALPH", "2026-12-07") * 120, brvx = Close("BRVX", "2026-12-07") * 300, dlta = Close("DLTA", "2026-12-07") * 410;
				Assert.Equal(alph / (alph + brvx + dlta), ((TickerDataRA)after.AllPortfolioTickers["ALPH"]).RACalcWeight, 4);
				Assert.Equal(dlta / (alph + brvx + dlta), ((TickerDataRA)after.AllPortfolioTickers["DLTA"]).RACalcWeight, 4);
			}
			finally
			{
				server.Stop();
			}
		}

		/// <summary>
		/// The attribution's daily returns of the benchmark members (RequestRA, PortfolioDataHist), compounded
		/// over 10/01 to 11/30/2026, are the change of the closes: ALPH and CNDR pay no dividend in between.
		/// </summary>
		[Fact]
		public void AttributionDailyReturnsCompoundToTheChangeOfTheCloses()
		{
			string temp = Path.Combine(Path.GetTempPath(), "dataserver_returns_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(temp);
			global::DataServer.Server server = new global::DataServer.Server(StandIn.DataDir(), Path.Combine(temp, "state"), "demo", "demo", null, null);
			int port = FreePort();
			server.Start(port);
			try
			{
				PortfolioDataHist index = new PortfolioDataHist("SP5ETF", WEIGHT_CALC.MC);
				index.SetDates(new DateTime(2026, 9, 30), new DateTime(2026, 11, 30), "D");
				RequestRA request = new RequestRA("http://127.0.0.1:" + port + "/isapi/ReportServer.dll", "demo", "demo", temp);
				bool done = false;
				RunWithTimeout(() => done = request.GroupRequest("GSECT", "", null, index, null), 60);
				Assert.True(done, request.ErrorMessage);
				foreach (string ticker in new[] { "ALPH", "CNDR" })
				{
					double growth = 1;
					foreach (PortfolioDataOneDayRA day in index.PeriodPortfolios.Values)
						growth *= 1 + ((TickerDataRA)day.AllPortfolioTickers[ticker]).RAReturn / 100;
					Assert.Equal(Close(ticker, "2026-11-30") / Close(ticker, "2026-09-30"), growth, 3);
				}
			}
			finally
			{
				server.Stop();
			}
		}
	}
}
