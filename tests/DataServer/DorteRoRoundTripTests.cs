// Round trip of DorteRo's research requests through the stand-in data server (stubs/DataServer): the
// request manager (KeyStatsCommonRequest) builds a header request and a time-series request from the
// program's own embedded request descriptions, posts them with FormStatus to the server hosted on a
// free port, and fills its response storage with its own parsers (FillResultsToStorage,
// Fill_TS_ResultsToStorage); the values the views read back are the ones of the data set.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using DorteRo.Constants;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;
using Xunit;

namespace Tests.DataServer
{
	public class DorteRoRoundTripTests
	{
		static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

		/// <summary>The data set's rows of one csv file (comment lines and the header left out).</summary>
		static List<string[]> Rows(string file)
		{
			return File.ReadAllLines(Path.Combine(StandIn.DataDir(), file))
				.Where(l => l.Length > 0 && !l.StartsWith("#")).Skip(1).Select(l => l.Split(',')).ToList();
		}

		[Fact]
		public void HeaderAndTimeSeriesRequestsRoundTripThroughTheRequestManager()
		{
			string root = Path.Combine(Path.GetTempPath(), "dortero_roundtrip_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(root, "Temp"));
			// The program's folder (catalogues such as ZRSAPP.HPT) is the test output folder.
			string bin = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
			ConstantsHolder.rootDir = root;
			ConstantsHolder.userRootDir = root;
			ConstantsHolder.commandDir = bin;
			ConstantsHolder.userCommandDir = bin;
			// The program's own settings class is internal: its user name and password (sent with
			// every request) are set through the settings base class.
			ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(MainForm).Assembly.GetType("DorteRo.Properties.Settings")
				.GetProperty("Default", BindingFlags.Public | BindingFlags.Static).GetValue(null, null);
			settings["UserName"] = "demo";
			settings["Password"] = "demo";
			settings["MainFormNavigationMode"] = "StockTickers";

			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			global::DataServer.Server server = new global::DataServer.Server(StandIn.DataDir(), Path.Combine(root, "state"), "demo", "demo", null, null);
			server.Start(port);
			MainForm main = null;
			int timeOut = ConstantsHolder.commonTimeOut;
			try
			{
				CommonFunctions.URLDATA = "http://127.0.0.1:" + port + "/";
				// A request that gets no answer within the time-out counts as failed: a busy test
				// machine gets a minute.
				ConstantsHolder.commonTimeOut = 60000;
				main = new MainForm(null);
				CommonFunctions.main = main;
				ConstantsHolder.mainForm = main;
				CommonFunctions.fstat = new FormStatus(main);

				// The company tile's header request (CompanyHeader.InitRequests/DoDisplay).
				KeyStatsCommonRequest header = new KeyStatsCommonRequest();
				header.mainForm = main;
				header.AddRequest("DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonHeaderRequestDescriptionEx.xml");
				Assert.True(header.RequestToWebServer(KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix, "ALPH", "NONE", string.Empty, "CompanyHeader", null));

				string[] company = Rows("companies.csv").First(r => r[0] == "ALPH");
				string[] lastPrice = Rows("prices.csv").Where(r => r[0] == "ALPH").OrderBy(r => r[1]).Last();
				Assert.Equal(company[1], (string)header.GetResponseByKey("CommonHeader", "Company")[0]["value"]);
				Assert.Equal(double.Parse(lastPrice[5], Invariant), double.Parse((string)header.GetResponseByKey("CommonHeader", "LastAsk")[0]["value"], Invariant), 6);
				Assert.Equal(double.Parse(lastPrice[6], Invariant), double.Parse((string)header.GetResponseByKey("CommonHeader", "Volume")[0]["value"], Invariant), 6);

				// The dividend analysis' time series (DividendAnalysisHolder.InitRequests, under the key its table reads).
				KeyStatsCommonRequest series = new KeyStatsCommonRequest();
				series.mainForm = main;
				series.CollectRawTSRequest("DorteRo.Financials.DividendAnalysis.DBCMAdditionalTSDataDescription.xml");
				Assert.True(series.TS_RequestToWebServer("ALPH", "TKR", "NONE", string.Empty, "DividendAnalysisTable",
					KeyStatsCommonRequest.Frequency.byDef, KeyStatsCommonRequest.Frequency.byDef, KeyStatsCommonRequest.Frequency.byDef));

				List<string[]> dividends = Rows("values.csv").Where(r => r[0] == "ALPH" && r[1] == "Dividend").OrderByDescending(r => r[2]).ToList();
				DataRow[] values = series.GetResponseByKey("DividendAnalysisTable", "Dividend", null, "tkrFakeCell", "V");
				DataRow[] dates = series.GetResponseByKey("DividendAnalysisTable", "Dividend", null, "tkrFakeCell", "D");
				Assert.Equal(dividends.Count, values.Length);
				Assert.Equal(dividends.Count, dates.Length);
				for (int n = 0; n < dividends.Count; n++)
				{
					Assert.Equal(double.Parse(dividends[n][3], Invariant), double.Parse((string)values[n]["value"], Invariant), 6);
					Assert.Equal(DateTime.ParseExact(dividends[n][2], "yyyy-MM-dd", Invariant),
						DateTime.ParseExact((string)dates[n]["value"], "MM/dd/yy", Invariant));
				}
			}
			finally
			{
				ConstantsHolder.commonTimeOut = timeOut;
				if (main != null)
					main.Dispose();
				server.Stop();
			}
		}

		[Fact]
		public void AReplySlowerThanTheFirstWaitIsReadWholeAsUtf8()
		{
			string root = Path.Combine(Path.GetTempPath(), "dortero_slowreply_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(root, "Temp"));
			ConstantsHolder.rootDir = root;
			ConstantsHolder.userRootDir = root;
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			// The server sends the first part at once and the rest after the request's first wait
			// (commonTimeOut) is over, but within the caller's second wait.
			System.Threading.Thread server = new System.Threading.Thread(() =>
			{
				try
				{
					HttpListenerContext context = listener.GetContext();
					new StreamReader(context.Request.InputStream).ReadToEnd();
					context.Response.SendChunked = true;
					byte[] first = System.Text.Encoding.UTF8.GetBytes("Caf\u00e9 ");
					context.Response.OutputStream.Write(first, 0, first.Length);
					context.Response.OutputStream.Flush();
					System.Threading.Thread.Sleep(3000);
					byte[] rest = System.Text.Encoding.UTF8.GetBytes("Z\u00fcrich");
					context.Response.OutputStream.Write(rest, 0, rest.Length);
					context.Response.Close();
				}
				catch (Exception)
				{
					// The client gave up on the reply.
				}
			});
			server.IsBackground = true;
			server.Start();
			MainForm main = null;
			int timeOut = ConstantsHolder.commonTimeOut;
			System.Threading.ManualResetEvent done = new System.Threading.ManualResetEvent(false);
			try
			{
				ConstantsHolder.commonTimeOut = 2000;
				main = new MainForm(null);
				FormStatus.main = main;
				// As FormStatus does: the request's own wait, then a second wait on the event.
				AsyncWebRequest request = new AsyncWebRequest();
				request.Start("http://127.0.0.1:" + port + "/zrs/ZrsIsEx.dll", "MfcISAPICommand=zrs", done);
				done.WaitOne(ConstantsHolder.commonTimeOut);
				Assert.Equal("Caf\u00e9 Z\u00fcrich", request.sringContent);
			}
			finally
			{
				ConstantsHolder.commonTimeOut = timeOut;
				done.Close();
				if (main != null)
					main.Dispose();
				listener.Close();
			}
		}
	}
}
