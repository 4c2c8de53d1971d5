// DorteRo's own code against the stand-in data server (stubs/DataServer) for what it reads outside the
// research requests: the Macro Table's three download files, shown in its table, and the valuation
// model's custom values, which DorteRo splits by ';' and takes as absent only when the answer is empty.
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
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using FarPoint.Win.Spread;
using Xunit;

namespace Tests.DataServer
{
	public class DorteRoServedValuesTests : IDisposable
	{
		readonly global::DataServer.Server server;
		readonly string address;
		readonly string root;

		public DorteRoServedValuesTests()
		{
			root = Path.Combine(Path.GetTempPath(), "dortero_served_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(root, "Temp"));
			Directory.CreateDirectory(Path.Combine(root, "CustomViews"));
			ConstantsHolder.rootDir = root;
			ConstantsHolder.userRootDir = root;
			ConstantsHolder.commandDir = AppDomain.CurrentDomain.BaseDirectory;
			ConstantsHolder.userCommandDir = root;
			File.WriteAllText(Path.Combine(root, "Temp", "List_Of_User_Rights_To_ZRS51_And_Elements.rsp"),
				"<ZRSServices><Authorized>1</Authorized></ZRSServices>");

			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			server = new global::DataServer.Server(StandIn.DataDir(), Path.Combine(root, "state"), "demo", "demo", null, null);
			server.Start(port);
			address = "http://127.0.0.1:" + port;
			CommonFunctions.URLDATA = address + "/";
			CommonFunctions.countOfExcNT3 = 0;

			ApplicationSettingsBase settings = Settings("DorteRo.Properties.Settings");
			settings["UserName"] = "demo";
			settings["Password"] = "demo";
			settings["MainFormNavigationMode"] = "StockTickers";
			// The program's URL settings name the stand-in on its usual port: here on the test's
			// port, also after the program reloads them.
			urls = Settings("DorteRo.SettingsURLs");
			PointUrlsAtServer(null, null);
			urls.SettingsLoaded += PointUrlsAtServer;
		}

		readonly ApplicationSettingsBase urls;

		void PointUrlsAtServer(object sender, SettingsLoadedEventArgs e)
		{
			foreach (string name in new[] { "Downloads", "RetrieveMacroCustomValueForUser", "StoreMacroCustomValueForUser",
				"RetrieveTickerCustomValueForUser", "StoreTickerCustomValueForUser" })
			{
				string path = new Uri(((string)urls[name]).Replace("{", "%7B").Replace("}", "%7D")).PathAndQuery.Replace("%7B", "{").Replace("%7D", "}");
				urls[name] = address + (path == "/" ? "" : path);
			}
		}

		public void Dispose()
		{
			urls.SettingsLoaded -= PointUrlsAtServer;
			server.Stop();
		}

		static ApplicationSettingsBase Settings(string type)
		{
			return (ApplicationSettingsBase)typeof(MainForm).Assembly.GetType(type).GetProperty("Default").GetValue(null, null);
		}

		static double[] Values(string ticker)
		{
			return File.ReadAllLines(Path.Combine(StandIn.DataDir(), "values.csv"))
				.Select(l => l.Split(',')).Where(c => c[0] == ticker && c[1] == "Value").OrderBy(c => c[2])
				.Select(c => double.Parse(c[3], CultureInfo.InvariantCulture)).ToArray();
		}

		// Market > Macro Table: the first category's series with the changes of its last eight
		// quarters and of its last four complete years.
		[Fact]
		public void MacroTableShowsTheQuartersAndYearsOfTheServedSeries()
		{
			MainForm main = new MainForm(null);
			try
			{
				CommonFunctions.main = main;
				CommonFunctions.fstat = new FormStatus(main);
				ConstantsHolder.mainForm = main;
				main.InitNavigation(null);
				main.executeManager.globalContext.ticker = "ALPH";
				ActionDescription action = main.executeManager.clickActionsContaner.Values.Cast<ActionDescription>().First(a => a.keyOfHolder == "MacroTable");
				main.executeManager.DisplayContextByKey(action.executeElementInd, true);
				Application.DoEvents();
				FpSpread table = (FpSpread)main.holdersPadPanel.Controls[action.mainGUID].Controls.Find("fpSpread_MacroTable", true)[0];
				SheetView sheet = table.Sheets[0];

				// Quarterly levels 2021Q1..2026Q3: the quarters' changes against the quarter before,
				// the complete years' (2021..2025) average against the year before, in percent.
				double[] levels = Values("GDPC");
				Func<double, double, string> change = (now, before) => Math.Round((now / before - 1) * 100, 4).ToString("#0.##") + "%";
				Func<int, double> year = y => levels.Skip((y - 2021) * 4).Take(4).Average();
				Assert.Equal("Output and Employment", sheet.Cells[1, 1].Text);
				Assert.Equal("Real Gross Domestic Product", sheet.Cells[4, 1].Text);
				Assert.Equal("Q3-2026", sheet.Cells[3, 9].Text);
				for (int quarter = 0; quarter < 8; quarter++)
					Assert.Equal(change(levels[levels.Length - 8 + quarter], levels[levels.Length - 9 + quarter]), sheet.Cells[4, 2 + quarter].Text);
				Assert.Equal(change(year(2022), year(2021)), sheet.Cells[4, 10].Text);
				Assert.Equal(change(year(2025), year(2024)), sheet.Cells[4, 13].Text);
				Assert.Equal(6, sheet.RowCount);
			}
			finally
			{
				main.Dispose();
			}
		}

		// The valuation model's custom values: none stored gives null; a stored macro value has
		// its value at [2], a ticker value its value at [3] and the day it was stored at [5].
		[Fact]
		public void CustomValuesAreAbsentUntilStoredAndSplitAsTheValuationModelReadsThem()
		{
			Assert.Null(CommonFunctions.RetrieveMacroCustomValueForUser("demo", "CustomRFRate"));
			Assert.Null(CommonFunctions.RetrieveTickerCustomValueForUser("demo", "ALPH", "CustomCSRisk"));

			CommonFunctions.StoreMacroCustomValueForUser("demo", "CustomRFRate", "RF Rate - AAA", "4.6500", "demo");
			CommonFunctions.StoreTickerCustomValueForUser("demo", "ALPH", "CustomCSRisk", "Company Specific Risk Factor", "1.2500", "demo");

			Assert.Equal("4.6500", CommonFunctions.RetrieveMacroCustomValueForUser("demo", "CustomRFRate").Split(';')[2]);
			string[] ticker = CommonFunctions.RetrieveTickerCustomValueForUser("demo", "ALPH", "CustomCSRisk").Split(';');
			Assert.Equal("1.2500", ticker[3]);
			Assert.Equal(DateTime.Today, Convert.ToDateTime(ticker[5]));
			Assert.Null(CommonFunctions.RetrieveTickerCustomValueForUser("demo", "BRVX", "CustomCSRisk"));
			Assert.Equal(0, CommonFunctions.countOfExcNT3);
		}
	}
}
