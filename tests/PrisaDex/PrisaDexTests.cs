// Tests of the market monitor (PrisaDex, LANSARO51MarketMonitor.exe): one per job through the
// program's own code (start arguments, top watch ticker look-up, watch lists, major market
// indicators, monitor grid with sort and sector organisation, aggregates, timed quote refresh and
// snap quote from the data server stand-in, custom report and its update period, options), then the
// licence check. Run under Xvfb with MONO_IOMAP=all (the program
// joins its paths with backslashes).
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using PrisaDex.Constants;
using PrisaDex.Controls;
using PrisaDex.GUI;
using PrisaDex.Management;
using Xunit;

namespace Tests.PrisaDex
{
	public class PrisaDexTests
	{
		// The program's settings, as it reads them (Settings.Default of the named class).
		static System.Configuration.ApplicationSettingsBase Settings(string type)
		{
			return (System.Configuration.ApplicationSettingsBase)typeof(MarketMonitorForm).Assembly.GetType(type).GetProperty("Default").GetValue(null, null);
		}

		/// <summary>
		/// A new user area (Temp, Ports, MarketMonitor) with the universes file the research program
		/// hands over and the sector names file, used as the monitor's folders.
		/// </summary>
		static string NewUserArea()
		{
			string root = Path.Combine(Path.GetTempPath(), "PrisaDexTests_" + Guid.NewGuid().ToString("N"));
			ConstantsHolder.userRootDir = root;
			// The tests replace the program's static folder roots with the new area. The monitor's
			// own code looks up its folders through these, so the universes, list and sector files
			// written below are the ones it reads.
			ConstantsHolder.commandDir = root;
			ConstantsHolder.userCommandDir = root;
			// Emptied so no Axys root from an earlier test's ReadArguments call stays in the
			// shared static.
			ConstantsHolder.aventAxysRootDir = string.Empty;
			// Builds the folder tree under the new root. The writes below into root/Temp and
			// root/Ports need those folders to exist already.
			global::PrisaDex.Program.CreateUserFolders();

			// Three tickers in two sectors. ALPH and BRVX share sector 10 and industry 1010, and
			// CNDR is in sector 12. The aggregate and sector-grouping tests below work out their
			// expected numbers from these rows.
			DataSet universes = new DataSet("MainDataSet");
			DataTable full = universes.Tables.Add("FullTickerList");
			foreach (string column in new string[] { "Ticker", "Company", "Sector", "SubInd", "MInd", "SP500", "GSector", "CompanyL", "RussellSector" })
				full.Columns.Add(column);
			full.Rows.Add("ALPH", "ALPHA INSTRUMENTS", "10", "101", "1010", "1", "45", "Alpha Instruments Inc.", "9");
			full.Rows.Add("BRVX", "BRAVEX SOFTWARE", "10", "102", "1010", "1", "45", "Bravex Software Corp.", "9");
			full.Rows.Add("CNDR", "CONDOR RAIL", "12", "121", "1210", "1", "20", "Condor Rail Co.", "6");
			universes.WriteXml(Path.Combine(root, "Temp", "LANSARO51UniversesMM.xml"), XmlWriteMode.WriteSchema);

			// A named group block from a header line to an end line, with one tab-separated "code,
			// name" pair per sector. The sector grid expects these names title-cased, so "COMPUTER
			// AND TECHNOLOGY" shows as "Computer And Technology".
			File.WriteAllText(Path.Combine(root, "ZRSAPP.HPT"),
				">Dorvera Expanded Sector Groups<\r\n10\tCOMPUTER AND TECHNOLOGY\r\n12\tTRANSPORTATION\r\n>End<\r\n");
			// Clears the static sector collection, so entries filled by an earlier test in the
			// same process do not stay when this area's file is read.
			CommonFunctions.XSector.Clear();
			return root;
		}

		/// <summary>
		/// Writes one ticker per line, ending in CRLF, into root/Ports and returns the path for
		/// AddTickersGroup. The list takes its name from the file name. With no tickers, the file
		/// holds a single CRLF, which is how the empty-list test builds its list.
		/// </summary>
		static string WriteList(string root, string name, params string[] tickers)
		{
			string path = Path.Combine(root, "Ports", name + ".txt");
			File.WriteAllText(path, string.Join("\r\n", tickers) + "\r\n");
			return path;
		}

		static MarketMonitorForm NewMonitor()
		{
			// Points the static CommonFunctions.main and fstat at the new form, because the static
			// helpers used later (aggregates, licence check) work through them. The form is never
			// shown.
			MarketMonitorForm form = new MarketMonitorForm();
			CommonFunctions.main = form.formNew;
			CommonFunctions.fstat = new FormStatus(form.formNew);
			form.formNew.itIsReady = false;
			return form;
		}

		/// <summary>A delayed quote line as the program keeps it: last in field 2, open 4, previous close 11.</summary>
		static string Quote(string ticker, double last, double open, double previous)
		{
			// Fields by index: 0 "00", 1 ticker, 2 last (with two leading spaces, which
			// double.Parse accepts), 3 time, 4 open, 5 last, 6 open, 8 volume 1000, 11 previous.
			// Quote("ALPH", 101, 100, 100) therefore means a change of (101/100 − 1) × 100 = +1%.
			return string.Format("00\t{0}\t  {1}\t10:00\t{2}\t{3}\t{4}\t0\t1000\t0\t0\t{5}", ticker, last, open, last, open, previous);
		}

		/// <summary>
		/// Copies a non-generic list such as ListBox items into List&lt;object&gt;, so xUnit can
		/// compare it with an array or search it with Assert.Contains.
		/// </summary>
		static List<object> ItemsOf(System.Collections.IList items)
		{
			List<object> list = new List<object>();
			foreach (object item in items)
				list.Add(item);
			return list;
		}

		/// <summary>
		/// Returns the text of column 0 for every row of the first part's sheet. Group header rows
		/// (the list name, sector titles) are included in order, so the assertions check grouping
		/// as well as order.
		/// </summary>
		static List<string> GridLines(MonitorWindow monitor)
		{
			List<string> lines = new List<string>();
			FarPoint.Win.Spread.SheetView sheet = monitor.parts[0].fpSpread1_Sheet1;
			for (int row = 0; row < sheet.RowCount; row++)
				lines.Add(sheet.Cells[row, 0].Text);
			return lines;
		}

		static global::DataServer.Server StartServer(out int port)
		{
			// Walks up from the test binaries toward the root. In each folder it tries the stub's
			// data folder and then a plain "data" folder, and the later match wins within the same
			// folder. The loop stops after the first folder that yields a match.
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			string data = null;
			while (dir != null && data == null)
			{
				foreach (string candidate in new string[] { Path.Combine(dir, "stubs", "DataServer", "data"), Path.Combine(dir, "data") })
					if (File.Exists(Path.Combine(candidate, "fields.csv")))
						data = candidate;
				dir = Path.GetDirectoryName(dir);
			}
			// Binding to port 0 makes the OS assign a free port. The port number is read, and the
			// listener is stopped so the data server can bind that port.
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			// The state folder is named after the port, so concurrent servers on different ports
			// do not share it. The credentials "demo"/"demo" match the ones set on ConstantsHolder
			// below.
			global::DataServer.Server server = new global::DataServer.Server(data, Path.Combine(Path.GetTempPath(), "PrisaDexTestsState_" + port), "demo", "demo", null, null);
			server.Start(port);
			ConstantsHolder.UserName = "demo";
			ConstantsHolder.Password = "demo";
			// The monitor's quote requests go to this base URL. The setting is process-wide and is
			// not restored, so later tests that start a server set it again.
			Settings("PrisaDex.Properties.Settings")["URL_Data"] = "http://127.0.0.1:" + port;
			return server;
		}

		[Fact]
		public void StartTakesTheArgumentsOfTheResearchProgram()
		{
			// Saved first because ReadArguments stores the ticker argument in this persisted
			// setting, as the second assertion shows.
			string topWatch = (string)Settings("PrisaDex.Properties.Settings")["TopWatchTicker"];
			// Argument order: user, password, a flag, parent process id, Axys root and shared
			// folder (both quoted), then ticker. The expected results: quotes are stripped, the
			// ticker is upper-cased ("alph" → "ALPH"), the Axys root gets a trailing separator,
			// and the shared folder loses its trailing backslash.
			string ticker = global::PrisaDex.Program.ReadArguments(new string[] { "demo", "secret", "false", "4242", "\"C:\\Advent\\Axys\"", "\"C:\\Share\\\"", "alph" });

			Assert.Equal("ALPH", ticker);
			Assert.Equal("ALPH", (string)Settings("PrisaDex.Properties.Settings")["TopWatchTicker"]);
			// Restored and saved so the persisted settings end with the value they had before the
			// test.
			Settings("PrisaDex.Properties.Settings")["TopWatchTicker"] = topWatch;
			Settings("PrisaDex.Properties.Settings").Save();
			Assert.Equal("demo", ConstantsHolder.UserName);
			Assert.Equal("secret", ConstantsHolder.Password);
			Assert.Equal(4242, CommonFunctions.parentProcessId);
			Assert.Equal("C:\\Advent\\Axys" + Path.DirectorySeparatorChar, ConstantsHolder.aventAxysRootDir);
			Assert.Equal("C:\\Share", ConstantsHolder.sharedAreaDir);
			// Cleared so later tests start with no Axys root or shared folder left over in the
			// statics.
			ConstantsHolder.aventAxysRootDir = string.Empty;
			ConstantsHolder.sharedAreaDir = string.Empty;

			// The research program leaves the password argument empty and writes the password to
			// the standard input.
			TextReader stdin = Console.In;
			Console.SetIn(new StringReader("typed secret\n"));
			global::PrisaDex.Program.ReadArguments(new string[] { "demo", "", "false", "4242" });
			// Console.In is put back right after the call so other tests do not read from the
			// string reader.
			Console.SetIn(stdin);
			Assert.Equal("typed secret", ConstantsHolder.Password);
		}

		[Fact]
		public void TopWatchTakesTheTickerPickedInTheTickerLookUp()
		{
			NewUserArea();
			string topWatch = (string)Settings("PrisaDex.Properties.Settings")["TopWatchTicker"];
			// The ticker look-up opens a dialog while PerformClick runs. A WinForms timer, ticking
			// on the UI thread, finds that dialog among the open forms and closes it with OK after
			// setting the ticker to pick. The timer stops on its first hit, so it answers only
			// once.
			using (MarketMonitorForm form = NewMonitor())
			using (Form host = new Form())
			using (Timer pick = new Timer())
			{
				// Shown alone: the monitor's own start needs the data server.
				host.Controls.Add(form.formNew.topWatchSecurityView);
				host.Show();
				pick.Interval = 200;
				pick.Tick += delegate
				{
					foreach (Form open in Application.OpenForms)
					{
						TickerListLookUp lookUp = open as TickerListLookUp;
						if (lookUp != null)
						{
							pick.Stop();
							lookUp.tickerToSet = "CNDR";
							lookUp.DialogResult = DialogResult.OK;
							break;
						}
					}
				};
				pick.Start();
				form.formNew.topWatchSecurityView.buttonLookUp.PerformClick();

				// The choice must reach both the visible text box and the persisted TopWatchTicker
				// setting. That setting is restored and saved after the using block.
				Assert.Equal("CNDR", form.formNew.topWatchSecurityView.textBoxTicker.Text);
				Assert.Equal("CNDR", (string)Settings("PrisaDex.Properties.Settings")["TopWatchTicker"]);
			}
			Settings("PrisaDex.Properties.Settings")["TopWatchTicker"] = topWatch;
			Settings("PrisaDex.Properties.Settings").Save();
		}

		[Fact]
		public void WatchListsAreAddedReorderedDeletedAndSaved()
		{
			string root = NewUserArea();
			using (MarketMonitorForm form = NewMonitor())
			{
				DataManager data = form.formNew.dataManager;
				// Set false before lists are added, as in the other list tests that call
				// AddTickersGroup directly.
				data.itIsFirstLoadTime = false;
				data.AddTickersGroup(WriteList(root, "Tech", "ALPH", "BRVX"));
				data.AddTickersGroup(WriteList(root, "Rail", "CNDR"));
				data.GetList(form.formNew.watchListsCheckedListBox);
				// Lists appear in the order they were added.
				Assert.Equal(new object[] { "Tech", "Rail" }, ItemsOf(form.formNew.watchListsCheckedListBox.Items).ToArray());

				// Moving "Tech" from the front to the end gives the order Rail, Tech. That order
				// is then saved, "Rail" is deleted, and the saved XML must keep only Tech with its
				// two tickers.
				form.formNew.watchListsCheckedListBox.Items.RemoveAt(0);
				form.formNew.watchListsCheckedListBox.Items.Add("Tech");
				data.SetNewOrderOfTickersLists(form.formNew.watchListsCheckedListBox.Items);
				data.DeleteTickersGroup("Rail");

				DataSet saved = new DataSet();
				saved.ReadXml(Path.Combine(root, "MarketMonitor", "MarketMonitorWatchList.xml"), XmlReadMode.ReadSchema);
				Assert.True(saved.Tables.Contains("Tech"));
				Assert.False(saved.Tables.Contains("Rail"));
				Assert.Equal(2, saved.Tables["Tech"].Rows.Count);
			}
		}

		[Fact]
		public void TickerListEditorSavesTheEditedListAsAWatchList()
		{
			string root = NewUserArea();
			using (MarketMonitorForm form = NewMonitor())
			{
				form.formNew.dataManager.itIsFirstLoadTime = false;
				form.formNew.dataManager.AddTickersGroup(WriteList(root, "Tech", "ALPH", "BRVX"));
				using (TickerListManager editor = new TickerListManager())
				{
					editor.parent = form.formNew;
					editor.FillActiveTickerList("Tech");
					Assert.Equal(2, editor.dataTableNew.Rows.Count);

					// AcceptChanges commits the deletion, so BRVX no longer counts among the rows.
					// AplayToContext then publishes the one-row table under the new name typed in
					// the text box.
					editor.dataTableNew.Rows[1].Delete();
					editor.dataTableNew.AcceptChanges();
					editor.listNameTextBox.Text = "Alpha Only";
					editor.AplayToContext();
				}

				Assert.Contains("Alpha Only", ItemsOf(form.formNew.watchListsCheckedListBox.Items));
				DataTable list = form.formNew.marketMonitorDataSet.Tables["Alpha Only"];
				Assert.Equal(1, list.Rows.Count);
				// Entries from the editor carry the type "TKR", the same type the Axys test
				// expects for portfolio rows.
				Assert.Equal("TKR", list.Rows[0]["Type"]);
			}
		}

		[Fact]
		public void TickerListEditorOfAnEmptyListSearchesTheWholeUniverse()
		{
			string root = NewUserArea();
			using (MarketMonitorForm form = NewMonitor())
			{
				form.formNew.dataManager.itIsFirstLoadTime = false;
				form.formNew.dataManager.AddTickersGroup(WriteList(root, "Empty"));
				using (TickerListManager editor = new TickerListManager())
				{
					editor.parent = form.formNew;
					editor.FillActiveTickerList("Empty");

					// The private search table is read through reflection. With an empty list, it
					// must hold all 3 tickers of the universes file.
					DataTable search = (DataTable)typeof(TickerListManager).GetField("SearchTickerList", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(editor);
					Assert.Equal(3, search.Rows.Count);
				}
			}
		}

		[Fact]
		public void FirstLoadShowsTheMajorMarketIndicatorsOfTheProgram()
		{
			string root = NewUserArea();
			using (MarketMonitorForm form = NewMonitor())
			{
				// Presentation is set up before Load, which on this first load must both list the
				// default indicator list and write it as a file under Ports.
				form.formNew.InitPresentation();
				form.formNew.dataManager.Load();

				Assert.Contains("Major Market Indicators", ItemsOf(form.formNew.watchListsCheckedListBox.Items));
				Assert.True(File.Exists(Path.Combine(root, "Ports", "Major Market Indicators.txt")));
			}
		}

		[Fact]
		public void MonitorShowsTheListSortedByChangeAndOrganizedBySector()
		{
			string root = NewUserArea();
			using (MarketMonitorForm form = NewMonitor())
			{
				FormNew monitor = form.formNew;
				monitor.InitPresentation();
				monitor.dataManager.AddTickersGroup(WriteList(root, "Watch", "ALPH", "BRVX", "CNDR"));
				// Changes: CNDR 110/100 = +10%, ALPH 101/100 = +1%, BRVX 95/100 = −5%. Sorting by
				// %Chg with ascending off therefore gives CNDR, ALPH, BRVX under the "Watch"
				// header row.
				monitor.dataManager.SnapshotDelayedQuotesDictionary["ALPH"] = Quote("ALPH", 101, 100, 100);
				monitor.dataManager.SnapshotDelayedQuotesDictionary["BRVX"] = Quote("BRVX", 95, 100, 100);
				monitor.dataManager.SnapshotDelayedQuotesDictionary["CNDR"] = Quote("CNDR", 110, 100, 100);
				monitor.sortCheckedListBox.SetItemChecked(monitor.sortCheckedListBox.Items.IndexOf("%Chg"), true);
				monitor.radioButtonAscending.Checked = false;
				// monitorWindowChain is private, so reflection is used to refresh and read the
				// grid directly.
				MonitorWindow chain = (MonitorWindow)typeof(FormNew).GetField("monitorWindowChain", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(monitor);

				chain.DoRefresh();
				Assert.Equal(new string[] { "Watch", "CNDR", "ALPH", "BRVX" }, GridLines(chain).ToArray());
				// Row 1 is CNDR, and column 7 holds its %Chg: (110/100 − 1) × 100 = 10, compared
				// to 2 decimals.
				Assert.Equal(10.0, double.Parse(chain.parts[0].fpSpread1_Sheet1.Cells[1, 7].Text), 2);

				// In sector mode, each sector gets a title row indented by three spaces. Sectors
				// 10 and 12 of the universes file are named from the sector file, and tickers sit
				// under their sector.
				monitor.organizeBy = FormNew.OrganizeBy.sector;
				chain.DoRefresh();
				Assert.Equal(new string[] { "Watch", "   Computer And Technology", "ALPH", "BRVX", "   Transportation", "CNDR" }, GridLines(chain).ToArray());
			}
		}

		[Fact]
		public void AggregateQuoteIsTheMeanChangeOfTheMembers()
		{
			NewUserArea();
			using (MarketMonitorForm form = NewMonitor())
			{
				DataManager data = form.formNew.dataManager;
				// ALPH changes by +2% and BRVX by −4%, so sector 10 and industry 1010 both get the
				// mean (2 − 4)/2 = −1.00. CNDR's all-zero quote must leave no key for sector 12 at
				// all.
				data.SnapshotDelayedQuotesDictionary["ALPH"] = Quote("ALPH", 102, 100, 100);
				data.SnapshotDelayedQuotesDictionary["BRVX"] = Quote("BRVX", 96, 100, 100);
				data.SnapshotDelayedQuotesDictionary["CNDR"] = Quote("CNDR", 0, 0, 0);
				Dictionary<string, string> aggregates = new Dictionary<string, string>();

				// Keys are the group code plus a suffix: sector code + "XSEC", industry code +
				// "MIND". Values are formatted to two decimals.
				CommonFunctions.LoadSnapshotOfAllAggregateQuotes(aggregates);

				Assert.Equal("-1.00", aggregates["10XSEC"]);
				Assert.Equal("-1.00", aggregates["1010MIND"]);
				Assert.False(aggregates.ContainsKey("12XSEC"));
			}
		}

		[Fact]
		public void TimedRefreshLoadsTheQuotesOfTheDataServer()
		{
			string root = NewUserArea();
			int port;
			global::DataServer.Server server = StartServer(out port);
			try
			{
				using (MarketMonitorForm form = NewMonitor())
				{
					form.formNew.InitPresentation();
					form.formNew.dataManager.AddTickersGroup(WriteList(root, "Watch", "ALPH"));

					// ForseUpdate(false) must report success and fill the snapshot dictionaries
					// from the data server before returning.
					Assert.True(form.formNew.ForseUpdate(false));

					string[] quote = form.formNew.dataManager.SnapshotDelayedQuotesDictionary["ALPH"].Split('\t');
					// Prices[t][0] is the latest close and [1] the one before. They must land in
					// quote field 2 (last) and field 11 (previous).
					Assert.Equal(server.Data.Prices["ALPH"][0].Close, double.Parse(quote[2]), 2);
					Assert.Equal(server.Data.Prices["ALPH"][1].Close, double.Parse(quote[11]), 2);
					// The aggregates cover their members, watched or not: ALPH and BRVX of industry 1010, CNDR of sector 12.
					Func<string, double> change = t => (server.Data.Prices[t][0].Close / server.Data.Prices[t][1].Close - 1) * 100;
					Assert.Equal((change("ALPH") + change("BRVX")) / 2, double.Parse(form.formNew.dataManager.SnapshotAggregateQuotesDictionary["1010MIND"]), 2);
					Assert.Equal(change("CNDR"), double.Parse(form.formNew.dataManager.SnapshotAggregateQuotesDictionary["12XSEC"]), 2);
				}
			}
			finally
			{
				server.Stop();
			}
		}

		[Fact]
		public void SnapQuoteShowsTheCompanyOfTheQuoteServer()
		{
			NewUserArea();
			int port;
			global::DataServer.Server server = StartServer(out port);
			try
			{
				// The snap quote reads from this templated URL, where {0} takes the ticker.
				Settings("PrisaDex.SettingsURLs")["StockSnapQuote"] = "http://127.0.0.1:" + port + "/quotes/StockSnapQuote.asp?ticker={0}";
				// Reset to 0 so a count left by an earlier test does not carry into this one.
				CommonFunctions.countOfExcNT3 = 0;
				using (MarketMonitorForm form = NewMonitor())
				{
					form.formNew.stockSnapQuote.Update("ALPH");

					// Cell [0,0] of the snap quote sheet holds the company name.
					Assert.Equal(server.Data.Attribute("ALPH", "Company"), form.formNew.stockSnapQuote.fpSpread1.Sheets[0].Cells[0, 0].Value);
					// EPS: the trailing four quarters, as the P/E of the quote divides by.
					Assert.Equal(server.Data.Series["ALPH|EPS"].GetRange(0, 4).Sum(p => double.Parse(p.Value)).ToString("#0.00"), form.formNew.stockSnapQuote.fpSpread1.Sheets[0].Cells[12, 4].Value);
				}
			}
			finally
			{
				server.Stop();
			}
		}

		/// <summary>The file under the repository (found upwards from the tests' folder) or null.</summary>
		static string FindUpwards(params string[] relative)
		{
			// Walks from the test binaries up toward the root and returns the match nearest the
			// test folder. Path.Combine of the parts builds the relative path.
			for (string dir = AppDomain.CurrentDomain.BaseDirectory; dir != null; dir = Path.GetDirectoryName(dir))
			{
				string candidate = Path.Combine(dir, Path.Combine(relative));
				if (File.Exists(candidate))
					return candidate;
			}
			return null;
		}

		[Fact]
		public void AxysPortfolioBecomesAWatchListThroughTheAccountingExport()
		{
			string root = NewUserArea();
			string axys = Path.Combine(root, "Axys");
			Directory.CreateDirectory(Path.Combine(axys, "cli"));
			// A stub export tool is copied into a made-up Axys root. The portfolio file holds
			// lines of ticker and quantity.
			File.Copy(FindUpwards("stubs", "Rep32", "bin", "Debug", "net48", "rep32.exe"), Path.Combine(axys, "rep32.exe"));
			string portfolio = Path.Combine(axys, "cli", "growth.cli");
			File.WriteAllText(portfolio, "ALPH,1200\r\nBRVX,800\r\n");
			// Five arguments set the Axys root. The first test shows that ReadArguments gives it a
			// trailing separator, which is the value passed on below.
			global::PrisaDex.Program.ReadArguments(new string[] { "demo", "demo", "false", "1", axys });
			using (MarketMonitorForm form = NewMonitor())
			{
				form.formNew.dataManager.itIsFirstLoadTime = false;

				form.formNew.dataManager.CreateSnapshotFromAxysPortfolio(portfolio, ConstantsHolder.aventAxysRootDir, string.Empty);

				// The group takes its name from the portfolio file name with " (Axys)" appended.
				// Each row's Volume carries the quantity, 1200 for ALPH.
				DataTable group = form.formNew.marketMonitorDataSet.Tables["growth (Axys)"];
				Assert.Equal(new object[] { "ALPH", "BRVX" }, new object[] { group.Rows[0]["Ticker"], group.Rows[1]["Ticker"] });
				Assert.Equal(1200, group.Rows[0]["Volume"]);
				Assert.Equal("TKR", group.Rows[0]["Type"]);
			}
			// Cleared so the Axys root does not reach later tests.
			ConstantsHolder.aventAxysRootDir = string.Empty;
		}

		[Fact]
		public void CustomReportAddsTheColumnsOfTheReportQuery()
		{
			string root = NewUserArea();
			int port;
			global::DataServer.Server server = StartServer(out port);
			string report = Path.Combine(root, "Inputs", "Names.RPD");
			Directory.CreateDirectory(Path.GetDirectoryName(report));
			// The report file names the report "Names" and defines one column, "Company".
			File.WriteAllText(report, "Names\r\n  NAMES\r\n  DBCM\r\n  3_#1_Company_120_0_A_0_0_0\r\n");
			// The query tool is copied into the root, which is the program's command folder here.
			// Its config points it at this test's server with the demo user.
			File.Copy(FindUpwards("RwRptQr.exe"), Path.Combine(root, "RwRptQr.exe"));
			File.WriteAllText(Path.Combine(root, "RwRptQr.exe.config"), "<configuration><appSettings><add key=\"URL_Data\" value=\"http://127.0.0.1:" + port
				+ "\" /><add key=\"User\" value=\"demo:demo\" /></appSettings></configuration>");
			// Saved and restored in the finally block because the test points the persisted
			// setting at its own report.
			object lastReport = Settings("PrisaDex.Properties.Settings")["LastCustomReport"];
			try
			{
				using (MarketMonitorForm form = NewMonitor())
				{
					FormNew monitor = form.formNew;
					monitor.InitPresentation();
					monitor.dataManager.AddTickersGroup(WriteList(root, "Watch", "ALPH"));
					Settings("PrisaDex.Properties.Settings")["LastCustomReport"] = report;

					// The report's columns are prepared first. Reloading then runs the query,
					// which adds "Company" as a sortable column and fills customReportDictionary
					// with each ticker's value.
					monitor.listAndCustomReport.PrepareReportAndView();
					monitor.listAndCustomReport.ReloadCustomReport();

					Assert.Contains("Company", ItemsOf(monitor.sortCheckedListBox.Items));
					Assert.Equal(server.Data.Attribute("ALPH", "Company"), monitor.dataManager.customReportDictionary["ALPH"]);
				}
			}
			finally
			{
				Settings("PrisaDex.Properties.Settings")["LastCustomReport"] = lastReport;
				server.Stop();
			}
		}

		[Fact]
		public void CustomReportRunsAgainOnlyOnceItsUpdatePeriodIsOver()
		{
			string root = NewUserArea();
			int port;
			global::DataServer.Server server = StartServer(out port);
			string report = Path.Combine(root, "Inputs", "Names.RPD");
			Directory.CreateDirectory(Path.GetDirectoryName(report));
			File.WriteAllText(report, "Names\r\n  NAMES\r\n  DBCM\r\n  3_#1_Company_120_0_A_0_0_0\r\n");
			File.Copy(FindUpwards("RwRptQr.exe"), Path.Combine(root, "RwRptQr.exe"));
			File.WriteAllText(Path.Combine(root, "RwRptQr.exe.config"), "<configuration><appSettings><add key=\"URL_Data\" value=\"http://127.0.0.1:" + port
				+ "\" /><add key=\"User\" value=\"demo:demo\" /></appSettings></configuration>");
			// The tests count runs of the query tool by counting lines in this log file: one line
			// per run.
			string runs = Path.Combine(root, "RwRptQr.log");
			string lastReport = (string)Settings("PrisaDex.Properties.Settings")["LastCustomReport"];
			try
			{
				using (MarketMonitorForm form = NewMonitor())
				{
					form.formNew.InitPresentation();
					form.formNew.dataManager.AddTickersGroup(WriteList(root, "Watch", "ALPH"));
					Settings("PrisaDex.Properties.Settings")["LastCustomReport"] = report;
					// An update period of one hour. A second reload right after the first must not
					// run the tool again.
					Settings("PrisaDex.Properties.Settings")["UpdateCustomReportEveryHour"] = 1;

					form.formNew.listAndCustomReport.ReloadCustomReport();
					form.formNew.listAndCustomReport.ReloadCustomReport();
					Assert.Single(File.ReadAllLines(runs));

					// Backdating the report's list file by exactly the one-hour period makes the
					// next reload run the tool, giving 2 runs in the log.
					File.SetLastWriteTime(Path.Combine(root, "Temp", "Names.lst"), DateTime.Now.AddHours(-1));
					form.formNew.listAndCustomReport.ReloadCustomReport();
					Assert.Equal(2, File.ReadAllLines(runs).Length);
				}
			}
			finally
			{
				Settings("PrisaDex.Properties.Settings")["LastCustomReport"] = lastReport;
				server.Stop();
			}
		}

		[Fact]
		public void CustomReportColumnShowsTheValueOfTheReport()
		{
			string root = NewUserArea();
			string report = Path.Combine(root, "Names.RPD");
			File.WriteAllText(report, "Names\r\n  NAMES\r\n  DBCM\r\n  3_#1_Company_120_0_A_0_0_0\r\n");
			object lastReport = Settings("PrisaDex.Properties.Settings")["LastCustomReport"];
			try
			{
				using (MarketMonitorForm form = NewMonitor())
				{
					FormNew monitor = form.formNew;
					monitor.InitPresentation();
					monitor.dataManager.AddTickersGroup(WriteList(root, "Watch", "ALPH"));
					Settings("PrisaDex.Properties.Settings")["LastCustomReport"] = report;
					monitor.listAndCustomReport.PrepareReportAndView();
					// The dictionary is filled by hand, so the column is tested without any server
					// or query tool.
					monitor.dataManager.customReportDictionary["ALPH"] = "Alpha Instruments";

					monitor.listAndCustomReport.monitorWindowListAndCustom.DoRefresh();

					// Row 1 is ALPH under the "Watch" header. The first custom column comes right
					// after the monitor's built-in columns, at index countOfColumnInMonitorPart.
					Assert.Equal("Alpha Instruments", monitor.listAndCustomReport.monitorWindowListAndCustom.parts[0].fpSpread1_Sheet1.Cells[1, ConstantsHolder.countOfColumnInMonitorPart].Text);
				}
			}
			finally
			{
				Settings("PrisaDex.Properties.Settings")["LastCustomReport"] = lastReport;
			}
		}

		[Fact]
		public void CustomReportColumnsLoadOnceTheMissingReportIsThere()
		{
			string root = NewUserArea();
			string report = Path.Combine(root, "Names.RPD");
			object lastReport = Settings("PrisaDex.Properties.Settings")["LastCustomReport"];
			try
			{
				using (MarketMonitorForm form = NewMonitor())
				{
					FormNew monitor = form.formNew;
					monitor.InitPresentation();
					Settings("PrisaDex.Properties.Settings")["LastCustomReport"] = report;
					// The first call runs while the report file does not exist yet. After the file
					// is written, the second call must pick up its "Company" column.
					monitor.listAndCustomReport.PrepareReportAndView();
					File.WriteAllText(report, "Names\r\n  NAMES\r\n  DBCM\r\n  3_#1_Company_120_0_A_0_0_0\r\n");

					monitor.listAndCustomReport.PrepareReportAndView();

					Assert.Contains("Company", ItemsOf(monitor.sortCheckedListBox.Items));
				}
			}
			finally
			{
				Settings("PrisaDex.Properties.Settings")["LastCustomReport"] = lastReport;
			}
		}

		[Fact]
		public void UncheckedColumnIsHiddenInTheMonitor()
		{
			string root = NewUserArea();
			using (MarketMonitorForm form = NewMonitor())
			{
				FormNew monitor = form.formNew;
				monitor.InitPresentation();
				monitor.dataManager.AddTickersGroup(WriteList(root, "Watch", "ALPH"));
				MonitorWindow chain = (MonitorWindow)typeof(FormNew).GetField("monitorWindowChain", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(monitor);
				// The test relies on a column's index in the checked list box being the same as
				// its index in the grid.
				int open = monitor.activeColumnsCheckedListBox.Items.IndexOf("Open");
				monitor.activeColumnsCheckedListBox.SetItemChecked(open, false);

				chain.DoRefresh();

				monitor.SetColumnVisibility("Open", open);

				// Only the unchecked column is hidden. The column after it stays visible.
				Assert.False(chain.parts[0].fpSpread1_Sheet1.Columns[open].Visible);
				Assert.True(chain.parts[0].fpSpread1_Sheet1.Columns[open + 1].Visible);
			}
		}

		[Fact]
		public void IndexFilterKeepsTheMembersOfTheIndexInTheAggregates()
		{
			NewUserArea();
			int port;
			global::DataServer.Server server = StartServer(out port);
			try
			{
				// The index member lists are fetched from this server route.
				Settings("PrisaDex.SettingsURLs")["AggCompositesTikersList"] = "http://127.0.0.1:" + port + "/AggComposites";
				using (MarketMonitorForm form = NewMonitor())
				{
					FormNew monitor = form.formNew;
					monitor.InitPresentation();
					// The combo's items are data-bound, and a control on a form that is never
					// shown has no BindingContext from a parent, so one is given here.
					monitor.comboBoxAggFilter.BindingContext = new BindingContext();
					((Infragistics.Win.UltraWinToolbars.StateButtonTool)monitor.ultraToolbarsManager.Tools["AsAggregates"]).Checked = true;
					// The private filter set-up is run through reflection after the aggregates
					// toolbar state is checked. The change handler is attached by hand so that
					// setting SelectedIndex runs it.
					typeof(FormNew).GetMethod("InitAggFilterCombo", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(monitor, null);
					FormNew.timerRun = 0;

					monitor.comboBoxAggFilter.SelectedIndexChanged += (sender, e) => typeof(FormNew).GetMethod("comboBoxAggFilter_SelectedIndexChanged", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(monitor, new object[] { sender, e });

					monitor.comboBoxAggFilter.SelectedIndex = 1;

					Assert.Equal("S&P 500", ((DataRowView)monitor.comboBoxAggFilter.SelectedItem)["NameOfFilter"]);
					// Index 1 is the "S&P 500" filter. Per the universes file, all three tickers
					// are members.
					Assert.Equal(new object[] { "ALPH", "BRVX", "CNDR" }, ItemsOf(monitor.aggFilterList).ToArray());
					monitor.dataManager.SnapshotDelayedQuotesDictionary["ALPH"] = Quote("ALPH", 102, 100, 100);
					monitor.dataManager.SnapshotDelayedQuotesDictionary["BRVX"] = Quote("BRVX", 96, 100, 100);
					// With BRVX taken out of the filter, 10XSEC still averages ALPH +2% and BRVX
					// −4% to −1.00, while the filtered key 10XSECSP5 averages only ALPH, giving
					// 2.00.
					monitor.aggFilterList.Remove("BRVX");
					Dictionary<string, string> aggregates = new Dictionary<string, string>();
					CommonFunctions.LoadSnapshotOfAllAggregateQuotes(aggregates);
					Assert.Equal("-1.00", aggregates["10XSEC"]);
					Assert.Equal("2.00", aggregates["10XSECSP5"]);
				}
			}
			finally
			{
				server.Stop();
			}
		}

		[Fact]
		public void OptionsKeepTheUpdatePeriod()
		{
			using (Options options = new Options())
			{
				options.numericUpDownUpdateEverySecond.Value = 7;
				// The dialog is shown so that clicking its accept button runs the form's handling.
				// That handling must set the result to OK and store 7 in the update period
				// setting.
				options.Show();
				((Button)options.AcceptButton).PerformClick();

				Assert.Equal(DialogResult.OK, options.DialogResult);
				Assert.Equal(7, Settings("PrisaDex.Properties.Settings")["ActiveMMUpdateEverySecond"]);
			}
		}

		[Fact]
		public void LicenceListNamingTheUserWithoutThePasswordGivesNoLicence()
		{
			NewUserArea();
			// A free port is found as in StartServer. A one-shot HTTP listener on it then serves
			// the licence file.
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
			probe.Stop();
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add(url);
			listener.Start();
			// Answers a single request. The body has a header naming User and Password and a row
			// with the user but no password field. The check must return false for that row.
			System.Threading.ThreadPool.QueueUserWorkItem(delegate
			{
				HttpListenerContext context = listener.GetContext();
				byte[] body = System.Text.Encoding.ASCII.GetBytes("User\tPassword\r\ndemo\r\n");
				context.Response.OutputStream.Write(body, 0, body.Length);
				context.Response.Close();
			});
			try
			{
				Assert.False(CommonFunctions.CheckLicenseByUser(url + "RussellLicense.txt", "demo", "demo", true));
			}
			finally
			{
				listener.Stop();
			}
		}
	}
}
