/*
 * Tests PMReports report controls hosted in a plain Form, each talking to a local HTTP server. The
 * static constructor sets the library's shared statics once: staging folder, command folder, Temp
 * and credentials. Each test then sets BaseReport.URL for its own server. ReplyServer answers
 * every post with one fixed text and records the bodies. StyleReply builds that text in the block
 * layout of a style query, and ReportXml builds a report with a 60/40 two-ticker custom account
 * and a benchmark code. Because the tests share these statics, the class sits in the "PMReports"
 * xUnit collection, whose tests do not run in parallel.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using PMReports;
using Xunit;

namespace Tests.PMReports
{
	// The report library as SolbeTix drives it: statics set first (URL, user, Temp folder), the data files
	// (ZRSAPP.HPT, *.CFG, SecurityTypes.config) in the program folder, reports posted to the report server.
	[Collection("PMReports")]
	public class PMReportsTests
	{
		/// <summary>
		/// Item numbers used as column names in StyleReply; each column gets the same value in
		/// every row.
		/// </summary>
		static readonly int[] StyleItems = { 845, 753, 765, 769, 188, 120, 846, 745, 750, 751, 847, 848, 849, 850, 851, 306, 289, 852, 853, 854 };

		/// <summary>
		/// xUnit runs this once, before the first test of the class, so every test sees the same
		/// Temp folder and user.
		/// </summary>
		static PMReportsTests()
		{
			// The data files are copied beside the test assembly; the program folder of the test runner
			// holds no ZRSAPP.HPT, so the library takes the staging folder.
			CommonFunctions.PATH_TO_STAGING = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
			CommonFunctions.GetCommandDir();
			// A GUID-named folder keeps this run's temporary files apart from other runs.
			string temp = Path.Combine(Path.GetTempPath(), "pmreports_tests_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(temp);
			BaseReport.TempDir = temp;
			BaseReport.UserName = "demo";
			BaseReport.UserPassword = "demo";
			BaseReport.UserAccountSystem = "";
		}

		/// <summary>A report server answering every post with one fixed reply; the posted bodies are kept.</summary>
		sealed class ReplyServer : IDisposable
		{
			readonly HttpListener listener = new HttpListener();
			/// <summary>
			/// Appended on the listener thread, hence the lock around Add.
			/// </summary>
			public readonly List<string> Posts = new List<string>();
			public readonly string Url;

			public ReplyServer(string reply)
			{
				// Asks the operating system for a free loopback port by binding port 0, then
				// releases it for HttpListener.
				TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
				probe.Start();
				int port = ((IPEndPoint)probe.LocalEndpoint).Port;
				probe.Stop();
				Url = "http://127.0.0.1:" + port + "/";
				listener.Prefixes.Add(Url);
				listener.Start();
				new Thread(() =>
				{
					try
					{
						// Serves requests until Dispose closes the listener; GetContext then
						// throws, the empty catch ends the loop, and IsBackground keeps the thread
						// from holding the process open.
						while (true)
						{
							HttpListenerContext ctx = listener.GetContext();
							// The whole body is read and stored before replying, whatever the
							// request path.
							using (StreamReader sr = new StreamReader(ctx.Request.InputStream))
								lock (Posts) Posts.Add(sr.ReadToEnd());
							byte[] b = Encoding.ASCII.GetBytes(reply);
							ctx.Response.OutputStream.Write(b, 0, b.Length);
							ctx.Response.Close();
						}
					}
					catch (Exception) { }
				}) { IsBackground = true }.Start();
			}

			/// <summary>
			/// Closing the listener is what stops the serving thread.
			/// </summary>
			public void Dispose() { listener.Close(); }
		}

		/// <summary>
		/// A /BELRIVEX reply in the block layout RequestBELRIVEX reads: per side and asset type the column
		/// names, the holdings and the HARMONIC total row, every style item at the given value.
		/// </summary>
		static string StyleReply(double portValue, double? benchValue)
		{
			// Columns are Ticker, Price, the 20 style items, Weight and GSECT: 24 in all, matching
			// each row below.
			string[] cols = new[] { "Ticker", "Price" }.Concat(StyleItems.Select(i => i.ToString())).Concat(new[] { "Weight", "GSECT" }).ToArray();
			List<string> r = new List<string> { "/BELRIVEX DONE" };
			Action<string, string, double> block = (side, type, value) =>
			{
				// Invariant culture with two decimals: 3 becomes "3.00" on any machine.
				string v = value.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
				r.Add("/" + side + " - " + type);
				r.Add("/COLUMN NAMES");
				// The PORTFOLIO block puts its "/PORTFOLIO" marker before the column names; the
				// STOCKS block puts its marker after them.
				if (type == "PORTFOLIO") { r.Add("/" + type); r.Add(string.Join("\t", cols)); }
				else { r.Add(string.Join("\t", cols)); r.Add("/" + type); }
				// Two holdings, each with price 10, weight 50 and the Information Technology
				// sector.
				foreach (string t in new[] { "ALPH", "BRVX" })
					r.Add(string.Join("\t", new[] { t, "10" }.Concat(StyleItems.Select(i => v)).Concat(new[] { "50", "Information Technology" })));
				// STOCKS blocks end with a TOTALST row and PORTFOLIO blocks with TOTALPORTFOLIO;
				// each total row has weight 100.
				string total = type == "STOCKS" ? "TOTALST" : "TOTALPORTFOLIO";
				r.Add("/PORTFOLIO AGGREGATES - " + type);
				r.Add("/AGG: GROUPCODE=" + total + "; AGGTYPE=HARMONIC");
				r.Add(string.Join("\t", new[] { total, "10" }.Concat(StyleItems.Select(i => v)).Concat(new[] { "100", total })));
				r.Add("/END");
			};
			block("PORTFOLIO", "STOCKS", portValue);
			block("PORTFOLIO", "PORTFOLIO", portValue);
			// With a null benchValue no BENCHMARK blocks are written, so the reply carries
			// portfolio data only.
			if (benchValue.HasValue)
			{
				block("BENCHMARK", "STOCKS", benchValue.Value);
				block("BENCHMARK", "PORTFOLIO", benchValue.Value);
			}
			r.Add("/ENDQUERY");
			// Lines are joined with CRLF, and one more CRLF follows "/ENDQUERY".
			return string.Join("\r\n", r) + "\r\n";
		}

		/// <summary>
		/// benchCode goes into the benchmark's Code element; the tests pass "NONE" for no benchmark
		/// and "SPAL" for one.
		/// </summary>
		static string ReportXml(string benchCode) =>
			"<Report><ReportDescription><reportTitle>Style</reportTitle><reportName>Style Analysis</reportName><reportGuid>G1</reportGuid></ReportDescription>" +
			"<ReportData/><AccountsInformation><Account><Code>CUSTOM</Code><CompaundAccountInformation>" +
			"<MembershipOfPotfolio><SubGroupName>TEST</SubGroupName><PortfolioCode>TEST</PortfolioCode></MembershipOfPotfolio><AccountContext>" +
			"<PortfolioDailySnapShot><Ticker>ALPH</Ticker><DailyWeightsPercentAsset>60</DailyWeightsPercentAsset></PortfolioDailySnapShot>" +
			"<PortfolioDailySnapShot><Ticker>BRVX</Ticker><DailyWeightsPercentAsset>40</DailyWeightsPercentAsset></PortfolioDailySnapShot>" +
			"</AccountContext></CompaundAccountInformation></Account></AccountsInformation>" +
			"<BenchmarksInformation><Benchmark><Code>" + benchCode + "</Code><Name>S&amp;P 500</Name></Benchmark></BenchmarksInformation></Report>";

		/// <summary>
		/// Searches only direct children of the report for the spread named tablStyle and returns
		/// its active sheet, or null if there is none.
		/// </summary>
		static SheetView StyleSheet(Control report)
		{
			foreach (Control c in report.Controls)
				if (c is FpSpread && c.Name == "tablStyle")
					return ((FpSpread)c).ActiveSheet;
			return null;
		}

		[Fact]
		public void StyleAnalysisReport_WithoutBenchmark_ShowsNoRelativeValues()
		{
			using (ReplyServer server = new ReplyServer(StyleReply(3, null)))
			using (Form host = new Form())
			{
				BaseReport.URL = server.Url + "isapi/ReportServer.dll";
				StyleAnalysisReport report = new StyleAnalysisReport();
				host.Controls.Add(report);
				host.Show();

				// Portfolio value 3 and no benchmark: cell (2,2) holds 3.0, and the two cells to
				// its right stay empty because there is no benchmark to compare with.
				Assert.True(((SnapShotReport)report).RunReportString(ReportXml("NONE"), ""));

				SheetView sv = StyleSheet(report);
				Assert.Equal(3.0, Convert.ToDouble(sv.Cells[2, 2].Value), 6);
				Assert.Null(sv.Cells[2, 3].Value);
				Assert.Null(sv.Cells[2, 4].Value);
			}
		}

		[Fact]
		public void SnapShotEditor_NewReport_StartsWithCompanyTickerAndWeightColumns()
		{
			using (Form host = new Form())
			{
				CreateEditSnapShotReport editor = new CreateEditSnapShotReport();
				editor.Dock = DockStyle.Fill;
				host.Controls.Add(editor);
				host.Show();

				Assert.True(editor.NewReport());
				string xml;
				Assert.True(editor.Save(out xml));

				// Catalogue items: Company and Ticker (DbBELRIVEX.CFG), % of Portfolio Value (DBZPMACCOUNT.CFG).
				Assert.Contains("<SnapShotReport Ver=\"5\"", xml);
				// Three columns: Company, Ticker and % of Portfolio Value.
				Assert.Contains("ColCount=\"3\"", xml);
				Assert.Contains("Config=\"DBBELRIVEX.CFG\" ItemNumber=\"3\"", xml);
				Assert.Contains("Config=\"DBBELRIVEX.CFG\" ItemNumber=\"1\"", xml);
				Assert.Contains("Config=\"DBZPMACCOUNT.CFG\" ItemNumber=\"5001\"", xml);
			}
		}

		// A top report whose request fails says so (a "Run Top Report" box) instead of filling the table from missing data.
		[Fact]
		public void SnapShotTopReport_WhenTheReportServerCannotBeReached_ShowsTheFailure()
		{
			List<string> boxes = new List<string>();
			using (System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 })
			using (Form host = new Form())
			{
				// Every 200 ms, pumped even while a modal box is open, the timer records and
				// closes the first open form whose type name contains "MessageBox", so the run
				// cannot stop on a box.
				closer.Tick += (s, e) => { foreach (Form form in Application.OpenForms) if (form.GetType().Name.Contains("MessageBox")) { boxes.Add(form.Text); form.Close(); break; } };
				closer.Start();
				CreateEditSnapShotReport editor = new CreateEditSnapShotReport();
				host.Controls.Add(editor);
				host.Show();
				Assert.True(editor.NewReport());
				string settings;
				Assert.True(editor.Save(out settings));
				// A Top 10 report of the custom account; nothing listens on the report server's port.
				string report = ReportXml("NONE").Replace("<reportGuid>G1</reportGuid>", "<reportGuid>G1</reportGuid><reportSettings>"
					+ settings.Substring(settings.IndexOf("<SnapShotReport")).Replace("<SnapShotReport ", "<SnapShotReport Top=\"10\" ") + "</reportSettings>");
				// The port is taken and released again, so a request to it finds no listener and
				// fails.
				TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
				probe.Start();
				BaseReport.URL = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/isapi/ReportServer.dll";
				probe.Stop();
				SnapShotReport snapshot = new SnapShotReport();
				host.Controls.Add(snapshot);
				try
				{
					// The return value is ignored; the box title collected by the timer is what
					// the test checks.
					snapshot.RunReportString(report, "");
				}
				finally
				{
					// Clears the private static TopTypeDescr even when the run throws, so no top
					// setting carries into later tests in the same process.
					typeof(BaseReport).GetField("TopTypeDescr", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, null);
				}
			}
			Assert.Contains("Run Top Report", boxes);
		}

		[Fact]
		public void StyleAnalysisReport_ExportsToPdf_WithoutAnInstalledPrinter()
		{
			// A failing export shows a MessageBox and would wait for ever: run it on its own thread.
			string file = null;
			bool exported = false;
			// As in the program, the test's thread uses WinForms first: under Mono it keeps the synchronization context of later forms.
			new WindowsFormsSynchronizationContext();
			Exception failure = null;
			Thread thread = new Thread(() =>
			{
				try
				{
					// Portfolio value 3 and benchmark value 2, so the report has both sides to
					// export.
					using (ReplyServer server = new ReplyServer(StyleReply(3, 2)))
					using (Form host = new Form())
					{
						BaseReport.URL = server.Url + "isapi/ReportServer.dll";
						StyleAnalysisReport report = new StyleAnalysisReport();
						host.Controls.Add(report);
						host.Show();
						Assert.True(((SnapShotReport)report).RunReportString(ReportXml("SPAL"), ""));
						string bookmark;
						exported = report.ToPDF(out file, out bookmark);
					}
				}
				catch (Exception ex) { failure = ex; }
			});
			thread.IsBackground = true;
			// WinForms controls need a single-threaded apartment on the thread that creates them.
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			// A Join timeout of 60 seconds turns a hang into a failed assertion instead of a stuck
			// test run.
			Assert.True(thread.Join(60000), "the export did not end (a MessageBox is probably open)");
			// Exceptions on the worker thread, failed asserts included, are captured in failure
			// and reported here.
			Assert.Null(failure);
			Assert.True(exported);
			// "%PDF" is the header every PDF file starts with.
			Assert.StartsWith("%PDF", File.ReadAllText(file));
		}

		[Fact]
		public void PerformanceEditor_ListsClientsAndAccountsOfThePerfImportFiles_InTheSettingsColumnLayout()
		{
			// Performance files are the accounting system's exports dropped into <user>\PerfImport; the
			// weight/price/cash/returns settings (PerformanceData) name their columns and delimiter.
			string user = Path.Combine(Path.GetTempPath(), "pmreports_perf_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(user, "PerfImport"));
			// A header row then three rows: SMITH has ACC1 twice, JONES has ACC2. The settings'
			// FirstRow="2" skips the header, and columns 1 to 6 map to code, client, account,
			// manager, date and return.
			File.WriteAllText(Path.Combine(user, "PerfImport", "perf.txt"),
				"Code;Client;Account;Manager;Date;Return\n" +
				"ACC1;SMITH;Smith Growth;HOUSE;10/31/2026;1.5\n" +
				"ACC1;SMITH;Smith Growth;HOUSE;11/30/2026;-0.4\n" +
				"ACC2;JONES;Jones Income;HOUSE;11/30/2026;0.7\n");
			// The universes file is copied into the shared Temp folder, overwriting any earlier
			// copy.
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZRS51UniversesPS.xml"), Path.Combine(BaseReport.TempDir, "ZRS51UniversesPS.xml"), true);
			BaseReport.UserDir = user;
			CreateEditPerfMeas.ReportDescriptionXML = "";
			CreateEditPerfMeas.PerfPorfolioSettings = "<ReportData><ReportAppearance/><ReportData>" +
				"<PerformanceData PortfolioCode=\"1\" ClientName=\"2\" PortfolioName=\"3\" ManagerName=\"4\" Date=\"5\" Performance=\"6\" FirstRow=\"2\" Delimiter=\";\"/>" +
				"</ReportData></ReportData>";
			try
			{
				using (Form host = new Form())
				{
					CreateEditPerfMeas editor = new CreateEditPerfMeas();
					host.Controls.Add(editor);
					host.Show();
					Assert.True(editor.NewReport());

					// The combo boxes are private fields, read by reflection; a renamed field
					// would make GetValue fail on a null FieldInfo.
					ComboBox clients = (ComboBox)typeof(CreateEditPerfMeas).GetField("cmbClientNames", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(editor);
					ComboBox accounts = (ComboBox)typeof(CreateEditPerfMeas).GetField("cmbPortfolioCodes", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(editor);
					// Clients are listed distinct and sorted, and the first, JONES, is selected,
					// so only its account ACC2 is listed.
					Assert.Equal(new[] { "JONES", "SMITH" }, clients.Items.Cast<object>().Select(o => o.ToString()).ToArray());
					Assert.Equal("JONES", clients.Text);
					Assert.Single(accounts.Items);
					Assert.Equal("ACC2", ((PortfolioPerf)accounts.Items[0]).PortfolioCode);
				}
			}
			finally
			{
				// Restores the static settings so later tests do not read this column layout.
				CreateEditPerfMeas.PerfPorfolioSettings = "";
			}
		}

		[Fact]
		public void SettingsDialogs_ForAUserWhoIsNotTheAdministrator_LeaveOnlyTheUserSettingsEditable()
		{
			// SolbeTix opens the settings dialogs with SETTING_READ_ONLY_RIGHTS for everyone but the administrator.
			using (WeightPriceCashReturnsDlg dlg = new WeightPriceCashReturnsDlg(Constants.SETTING_RIGHTS.SETTING_READ_ONLY_RIGHTS))
			{
				// Reads a private group box's Enabled flag by field name through reflection.
				Func<string, bool> enabled = name => ((Control)typeof(WeightPriceCashReturnsDlg).GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(dlg)).Enabled;
				Assert.False(enabled("gbAdmWeightData"));
				Assert.True(enabled("gbUserWeightData"));
			}
		}

		[Fact]
		public void SectorNames_ComeFromZrsappHpt_UnknownCodesKeepTheCode()
		{
			Assert.Equal("Computer and Technology", CommonFunctions.GetXSectorName("10"));
			Assert.Equal("Information Technology", CommonFunctions.GetGSectorName("45"));
			// A code with no name in the data file comes back as "Sector (" + code + ")".
			Assert.Equal("Sector (99)", CommonFunctions.GetXSectorName("99"));
		}
	}
}
