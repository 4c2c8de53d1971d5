// Tests of the stand-in data server (stubs/DataServer): one reply per protocol family, read with the
// parsing rules of the programs' own parsers (FillResultsToStorage, Fill_TS_ResultsToStorage,
// LoginRequestToWebServer/CheckAuthAndUpdates, FillTickerCompanyData, RequestBELRIVEX), plus the
// sign-in and licence refusals.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using Xunit;

namespace Tests.DataServer
{
	public class DataServerTests
	{
		static readonly string[] Columns = global::DataServer.Server.DefaultHeaderColumns;

		internal static string DataDir()
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			while (dir != null)
			{
				string candidate = Path.Combine(dir, "stubs", "DataServer", "data");
				if (Directory.Exists(candidate))
					return candidate;
				candidate = Path.Combine(dir, "data");
				if (File.Exists(Path.Combine(candidate, "fields.csv")))
					return candidate;
				dir = Path.GetDirectoryName(dir);
			}
			throw new DirectoryNotFoundException("stubs/DataServer/data");
		}

		static global::DataServer.Server NewServer()
		{
			string state = Path.Combine(Path.GetTempPath(), "DataServerTests_" + Guid.NewGuid().ToString("N"));
			return new global::DataServer.Server(DataDir(), state, "demo", "demo", null, null);
		}

		/// <summary>The encoding of DorteRo's FormStatus.URLEncode: space '+', letters and digits kept, others %XX.</summary>
		static string UrlEncode(string text)
		{
			StringBuilder sb = new StringBuilder();
			foreach (char ch in text)
			{
				if (ch == ' ')
					sb.Append('+');
				else if (char.IsLetterOrDigit(ch))
					sb.Append(ch);
				else
					sb.AppendFormat("%{0:X2}", (int)ch);
			}
			return sb.ToString();
		}

		static string Post(global::DataServer.Server server, string user, string client, string data)
		{
			string body = "MfcISAPICommand=zrs&User=" + user + "&Client=" + client + "&Data=" + UrlEncode(data) + "&P1=&P2=";
			return server.Handle("POST", "/zrs/ZrsIsEx.dll", "", body).Text;
		}

		/// <summary>A request line as BuildRequesByDescriptionInformation writes it: every column, each followed by a tab.</summary>
		static string Line(Dictionary<string, string> values)
		{
			return string.Concat(Columns.Select(c => (values.ContainsKey(c) ? values[c] : "") + "\t"));
		}

		[Fact]
		public void HeaderRequestAnswersOneValueAndFormatPerLineInOrder()
		{
			var server = NewServer();
			string[] lines =
			{
				Line(new Dictionary<string, string> { { "db", "DBCM" }, { "item", "3" }, { "date", "#1" }, { "ticker", "ALPH" }, { "type", "V" }, { "name", "Company" } }),
				Line(new Dictionary<string, string> { { "db", "DBCM" }, { "item", "14" }, { "date", "#2" }, { "ticker", "ALPH" }, { "type", "D" }, { "name", "EPS date" } }),
				Line(new Dictionary<string, string> { { "db", "DBCM" }, { "item", "0" }, { "calc", "i14+i14" }, { "date", "#1" }, { "ticker", "ALPH" }, { "type", "V" }, { "name", "Twice EPS" } }),
				Line(new Dictionary<string, string> { { "db", "DBCM" }, { "item", "0" }, { "calc", "SecMed(i14)" }, { "date", "#1" }, { "ticker", "SECT~ALPH" }, { "type", "V" }, { "name", "EPS sector median" } }),
				Line(new Dictionary<string, string> { { "db", "DBCM" }, { "item", "4711" }, { "date", "#1" }, { "ticker", "ALPH" }, { "type", "V" }, { "name", "Unknown" } })
			};
			// DoRequest joins the request lines with single spaces.
			string reply = Post(server, "demo:demo", "ica_zxl", string.Join(" ", lines));

			string[] rows = reply.Split(new string[] { "\r\n" }, StringSplitOptions.None);
			Assert.Contains("DONE", rows[0].ToUpperInvariant());
			Assert.DoesNotContain("ERROR", rows[0].ToUpperInvariant());
			// FillResultsToStorage takes only lines of exactly two tab-separated fields, in order.
			List<string[]> answers = rows.Skip(1).Select(r => r.Split('\t')).Where(f => f.Length == 2).ToList();
			Assert.Equal(5, answers.Count);
			Assert.Equal("ALPHA INSTRUMENTS", answers[0][0]);
			Assert.Equal("06/30/2026", answers[1][0]);
			double latestEps = double.Parse(Post(server, "demo:demo", "ica_ica", "TAT_ALPH_DBCM_14").Split(',')[1], System.Globalization.CultureInfo.InvariantCulture);
			Assert.Equal(2 * latestEps, double.Parse(answers[2][0], System.Globalization.CultureInfo.InvariantCulture), 6);
			// ALPH and BRVX share sector 10: the median of their latest EPS.
			Assert.NotEqual("N/A", answers[3][0]);
			Assert.Equal("N/A", answers[4][0]);
		}

		[Fact]
		public void TimeSeriesRequestAnswersEachKeyNewestFirstOnOneLine()
		{
			var server = NewServer();
			string reply = Post(server, "demo:demo", "ica_ica", "OAT_ALPH_901_M TAT_ALPH_DBCM_[C](i14/i26) TAT_NONE_DBCM_14");

			// Fill_TS_ResultsToStorage: skip "Done ", split on '|', ignore the last (empty) element.
			Assert.StartsWith("Done ", reply);
			string[] parts = reply.Substring(5).Split('|');
			Assert.Equal(4, parts.Length);
			Assert.Equal("", parts[3]);

			string[] monthly = parts[0].Split(',');
			Assert.Equal("OAT_ALPH_901_M", monthly[0]);
			Assert.True(monthly.Length > 20 && (monthly.Length - 1) % 2 == 0);
			List<DateTime> dates = new List<DateTime>();
			for (int q = 1; q < monthly.Length - 1; q += 2)
			{
				double.Parse(monthly[q], System.Globalization.CultureInfo.InvariantCulture);
				dates.Add(DateTime.ParseExact(monthly[q + 1], "MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture));
			}
			// Newest first, one point per month.
			Assert.True(dates.Zip(dates.Skip(1), (a, b) => a > b && (a.Month != b.Month || a.Year != b.Year)).All(x => x));

			Assert.StartsWith("TAT_ALPH_DBCM_[C](i14/i26),", parts[1]);
			Assert.Equal("TAT_NONE_DBCM_14", parts[2]);
		}

		[Fact]
		public void ViewTimeSeriesItemsAreComputedFromTheStoredQuarters()
		{
			var server = NewServer();
			// Quarterly sales, their TTM sum and year-over-year change (revenue view), and the
			// statements' per-share divisor (net income over EPS).
			string reply = Post(server, "demo:demo", "ica_ica", "OAT_ALPH_10_M OAT_ALPH_755_M OAT_ALPH_748_M TAT_ALPH_DBDQ_[C](i147) TAT_ALPH_DBCM_16 TAT_ALPH_DBCM_14");
			string[][] series = reply.Substring(5).Split('|').Take(6).Select(p => p.Split(',')).ToArray();
			Func<string[], int, double> value = (s, n) => double.Parse(s[1 + 2 * n], System.Globalization.CultureInfo.InvariantCulture);

			double[] sales = Enumerable.Range(0, 5).Select(n => value(series[0], n)).ToArray();
			Assert.Equal(sales.Take(4).Sum(), value(series[1], 0), 3);
			Assert.Equal(series[0][2], series[1][2]);
			Assert.Equal((sales[0] - sales[4]) / sales[4] * 100, value(series[2], 0), 3);
			Assert.Equal(value(series[4], 0) / value(series[5], 0), value(series[3], 0), 3);
		}

		[Fact]
		public void ReportQueryAnswersBlocksAndAggregatesTheReportParserFinds()
		{
			var server = NewServer();
			string query = "/BELRIVEX\t/PORTFOLIO PORTFTYPE=SECURITIES;COLUMNS=TICKER,SHARES\tALPH,100\tCNDR,50\t" +
				"/BENCHMARK: BENCHTYPE=INDEX;INDEX=SPAL\t/GROUPBY: GROUPTYPE=SECT; GROUPCODE=SECT;\t" +
				"/REPORTCOLUMNS\t[DB]DBZPM\t[I]1,5\t[I]12\t/PERIOD: SINGLE=RECENT\t/OUTPUT:CLIP=Y";
			// PMReports sends "user:<1..10>password".
			string reply = Post(server, "demo:3demo", "pa_rw", query);
			string[] rows = reply.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
			Assert.DoesNotContain("/ERROR", rows[0]);

			// PortfolioDataStarted: header, "/COLUMN NAMES", columns, "/STOCKS", then holdings.
			int start = Array.FindIndex(rows, r => r.Contains("/PORTFOLIO") && r.Contains(" - STOCKS"));
			Assert.True(start >= 0);
			Assert.Contains("/COLUMN NAMES", rows[start + 1]);
			string[] columns = rows[start + 2].Split('\t');
			Assert.Contains("/STOCKS", rows[start + 3]);
			string[] alph = rows[start + 4].Split('\t');
			Assert.Equal("ALPH", alph[0]);
			Assert.Equal(columns.Length, alph.Length);
			Assert.Contains("Weight", columns);
			Assert.Contains("SECT", columns);

			// FillAggregatesData: "/PORTFOLIO AGGREGATES - STOCKS", then "/AGG:" headers of two ';' parts.
			int aggregates = Array.FindIndex(rows, start, r => r.ToUpperInvariant().Contains("/PORTFOLIO AGGREGATES") && r.Contains("- STOCKS"));
			Assert.True(aggregates > start);
			string header = rows[aggregates + 1];
			string[] halves = header.Split(';');
			Assert.Equal(2, halves.Length);
			Assert.Contains("GROUPCODE=TOTALST", halves[0]);
			Assert.Contains("AGGTYPE=", halves[1]);
			Assert.False(rows[aggregates + 2].StartsWith("/"));

			// The index benchmark has its own block after the portfolio's.
			Assert.Contains(rows, r => r == "/BENCHMARK - STOCKS");
		}

		[Fact]
		public void HistoryReportQueriesAnswerRowsAfterEachReportAllMarker()
		{
			var server = NewServer();
			// RequestRA: ticker list, columns over several databases (DBCMHIST, DBZHE month items);
			// RequestPerfMeas/RiskStr: the risk-free ticker's monthly rates (econovl 7).
			string query = "/TKRLIST\tALPH\tBRVX\t/END\t/REPORT ALL ENABLERECENT\t[COLUMNS]\tDBCMHIST\t  1_#1_V\tDBCMHIST\t  208_#1_V\t" +
				"DBZHE\t  5_10/2026_V\tDBZHE\t  6_11/2026_V\t/END\t/ENDQUERY\t" +
				"/TKRLIST\t1MOYIELD\t/END\t/REPORT ALL\t[COLUMNS]\teconovl\t  7_10/2026_V\t  7_11/2026_V\t/END\t/ENDQUERY\t";
			string reply = Post(server, "demo:4demo", "pa_rw", query);
			string[] rows = reply.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

			// RequestRA.PortfolioDataStarted: rows follow the n-th "/REPORT ALL" up to the next "/" line,
			// the ticker first; the month return is the total return from the October close to the November close.
			int first = Array.FindIndex(rows, r => r.Contains("/REPORT ALL"));
			string[] alph = rows[first + 1].Split('\t');
			Assert.Equal(new[] { "ALPH", "45" }, alph.Take(2).ToArray());
			Assert.Equal("BRVX", rows[first + 2].Split('\t')[0]);
			Assert.StartsWith("/", rows[first + 3]);
			Assert.Equal(4, alph.Length);
			Assert.True(Math.Abs(double.Parse(alph[3], System.Globalization.CultureInfo.InvariantCulture)) < 50);
			// RequestPerfMeas.IndexesRequest: the risk row is the fourth line after the risk ticker's line.
			int risk = Array.IndexOf(rows, "1MOYIELD");
			Assert.Equal(new[] { "4.55", "4.65" }, rows[risk + 4].Split('\t'));
		}

		[Fact]
		public void UniverseListAfterScreenHasMarkerRowsAndEnd()
		{
			var server = NewServer();
			string reply = Post(server, "demo:demo", "ica_rw",
				"/SCREEN\tDBCM\t  118_#4_NE_ETF_AND_\t/END\t/UNIVRPT\t[COLUMNS]\tDBCM\t  1_#1_\t  3_#1_\t  191_#1_\t  117_#1_\t  203_#1_\t  109_#1_\t  208_#1_\tSG_EOD\t  27_#1_\t/END");
			// FillTickerCompanyData: skip up to "/UNIVRPT", read rows of at least 7 fields until "/END".
			List<string> rows = reply.Split(new string[] { "\r\n" }, StringSplitOptions.None).ToList();
			Assert.Contains("DONE", rows[0]);
			int marker = rows.IndexOf("/UNIVRPT");
			int end = rows.IndexOf("/END", marker);
			Assert.True(marker > 0 && end > marker + 1);
			foreach (string row in rows.Skip(marker + 1).Take(end - marker - 1))
				Assert.True(row.Split('\t').Length >= 7, row);
			Assert.StartsWith("ALPH\tALPHA INSTRUMENTS\t10\t101", rows[marker + 1]);
		}

		[Fact]
		public void LoginAnswersReleaseForTheSettingsUserAndRefusesOthers()
		{
			var server = NewServer();
			string reply = server.Handle("POST", "/zrs/ZrsIsEx.dll", "", "MfcISAPICommand=zrs&User=demo:demo&Client=zrs5_sys&Data=login_zrs51&P1=some+stats&P2=").Text;
			string[] rows = reply.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
			// LoginRequestToWebServer needs DONE and SUCCEEDED; CheckAuthAndUpdates splits line 2 on commas into 4 or 5 fields.
			Assert.Contains("DONE", rows[0]);
			Assert.Contains("SUCCEEDED", rows[0]);
			string[] version = rows[1].Split(',');
			Assert.InRange(version.Length, 4, 5);
			Assert.StartsWith("Version=", version[1].Trim());

			string refused = server.Handle("POST", "/zrs/ZrsIsEx.dll", "", "MfcISAPICommand=zrs&User=demo:wrong&Client=zrs5_sys&Data=login_zrs51&P1=&P2=").Text;
			Assert.DoesNotContain("SUCCEEDED", refused.Split('\n')[0]);
			Assert.Contains("ERROR", Post(server, "demo:wrong", "ica_zxl", Line(new Dictionary<string, string> { { "db", "DBCM" }, { "item", "3" }, { "ticker", "ALPH" } })));

			XmlDocument rights = new XmlDocument();
			rights.LoadXml(server.Handle("GET", "/resdigest/zrs_services.asp", "user=demo&password=wrong&pc=x&mode=LOGIN&session=", "").Text);
			Assert.Equal("0", rights.SelectSingleNode("ZRSServices/Authorized").InnerText);
			rights.LoadXml(server.Handle("GET", "/resdigest/zrs_services.asp", "user=demo&password=demo&pc=x&mode=LOGIN&session=", "").Text);
			Assert.Equal("1", rights.SelectSingleNode("ZRSServices/Authorized").InnerText);
		}

		[Fact]
		public void LicenceFilesAreAlwaysRefused()
		{
			var server = NewServer();
			Assert.Equal(403, server.Handle("GET", "/licences/RussellLicense.lic", "", "").Status);
			Assert.Equal(403, server.Handle("GET", "/licenses/DbBelrivexItemsLicense.txt", "user=demo&password=demo", "").Status);
		}

		[Fact]
		public void CachedGetOverHttpKeepsEncodedPlusSigns()
		{
			// WelvaNia replays DorteRo's recorded requests as GET URLs; a '+' in a calc is sent as %2B.
			var server = NewServer();
			int port = 18000 + new Random().Next(1000);
			server.Start(port);
			try
			{
				string url = string.Format("http://127.0.0.1:{0}/zrs/ZrsIsEx.dll?MfcISAPICommand=zrs&User=demo:demo&Client=ica_ica&Data={1}&P1=&P2=",
					port, UrlEncode("TAT_ALPH_DBCM_[C](i14+i14)"));
				string reply;
				using (WebClient client = new WebClient())
				{
					reply = client.DownloadString(url);
				}
				Assert.StartsWith("Done TAT_ALPH_DBCM_[C](i14+i14),", reply);
				Assert.NotEqual("TAT_ALPH_DBCM_[C](i14+i14)|", reply.Substring(5));
			}
			finally
			{
				server.Stop();
			}
		}

		[Fact]
		public void AlternativeInACalcTakesTheRightSideOnlyWhereTheLeftHasNoValue()
		{
			// The market monitor's close-price query ends with "[C] (i21|(i5*i20))".
			var server = NewServer();
			string reply = Post(server, "demo:demo", "pa_rw", "/TKRLIST\tALPH\t/END\t/REPORT ALL\t[COLUMNS]\tDBCM\t  5_#1_V\t  [C] (i4711|(i5*2))__V\t  [C] (i5|0)__V\t/END\t/ENDQUERY");
			string[] row = reply.Split(new string[] { "\r\n" }, StringSplitOptions.None).SkipWhile(l => l != "/REPORT ALL").Skip(1).First().Split('\t');
			double price = double.Parse(row[0], System.Globalization.CultureInfo.InvariantCulture);
			Assert.Equal(2 * price, double.Parse(row[1], System.Globalization.CultureInfo.InvariantCulture), 6);
			Assert.Equal(price, double.Parse(row[2], System.Globalization.CultureInfo.InvariantCulture), 6);
		}

		[Fact]
		public void ItemsTheProgramsCodeNamesKeepItsMeaning()
		{
			// The monitor's close-price query and DorteRo's surprise activity take "i21|(i5*i20)" as
			// the market cap: item 21 the market cap, 5 the price, 20 the shares.
			var server = NewServer();
			string reply = Post(server, "demo:demo", "pa_rw", "/TKRLIST\tALPH\t/END\t/REPORT ALL\t[COLUMNS]\tDBCM\t  5_#1_V\t  20_#1_V\t  21_#1_V\t  [C] (i21|(i5*i20))__V\t/END\t/ENDQUERY");
			double[] row = reply.Split(new string[] { "\r\n" }, StringSplitOptions.None).SkipWhile(l => l != "/REPORT ALL").Skip(1).First().Split('\t')
				.Select(v => double.Parse(v, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
			Assert.Equal(row[0] * row[1], row[2], 6);
			Assert.Equal(row[2], row[3], 6);
		}

		[Fact]
		public void IndexMemberListsHoldTheMembersOfTheNewestPriceDay()
		{
			// The monitor's Russell 1000 filter reads RU1.txt; SP5ETF changed members in December.
			var server = NewServer();
			Func<string, string[]> members = code => server.Handle("GET", "/AggComposites/" + code + ".txt", "", "").Text
				.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.Split('\t')[0]).ToArray();
			Assert.Equal(new[] { "ALPH", "BRVX", "CNDR", "DLTA" }, members("RU1"));
			Assert.Equal(new[] { "ALPH", "BRVX", "DLTA" }, members("SP5ETF"));
		}

		[Fact]
		public void WeeklyPriceToSalesIsTheWeeksMarketValueOverTheTrailingSalesOfItsQuarter()
		{
			// The valuation history's price-to-sales item (OAT 704, weekly): close x shares (net income
			// over EPS) / the trailing four quarters' sales, from the quarter at or before the week's day.
			var server = NewServer();
			string[] series = Post(server, "demo:demo", "ica_ica", "OAT_ALPH_704_W").Substring(5).Split('|')[0].Split(',');
			DateTime week = DateTime.ParseExact(series[2], "MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);
			string quarters = Post(server, "demo:demo", "ica_ica", "OAT_ALPH_755_M TAT_ALPH_DBDQ_147 TAT_ALPH_DBCM_5");
			string[][] parts = quarters.Substring(5).Split('|').Take(3).Select(p => p.Split(',')).ToArray();
			Func<string[], string> atWeek = s => Enumerable.Range(0, (s.Length - 1) / 2)
				.Where(n => DateTime.ParseExact(s[2 + 2 * n], "MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) <= week).Select(n => s[1 + 2 * n]).First();
			Func<string, double> number = t => double.Parse(t, System.Globalization.CultureInfo.InvariantCulture);
			Assert.True(series.Length > 40);
			Assert.Equal(number(atWeek(parts[2])) * number(atWeek(parts[1])) / number(atWeek(parts[0])), number(series[1]), 3);
		}

		[Fact]
		public void SurpriseActivityAnswersTheDaysReportsInTheColumnsTheGridReads()
		{
			// SurpriseActivity.FillRowsEps/FillRowsSales split each line at commas (quotes keep a
			// field whole) and drop lines of fewer than 16 fields: 1 ticker, 3 quarter yyyyMM,
			// 4/5 EPS actual/estimate, 10/11 sales actual/estimate. Days without reports are 404.
			var server = NewServer();
			string[] values = File.ReadAllLines(Path.Combine(DataDir(), "values.csv"));
			Func<string, string, string> stored = (ticker, field) => values.Select(l => l.Split(','))
				.Single(r => r[0] == ticker && r[1] == field && r[2] == "2026-09-30")[3];
			string answer = server.Handle("GET", "/surprises/EPSBNRISurpriseActivity.asp", "date=20261030", "").Text;
			string[] alph = answer.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries)
				.Select(l => l.Replace("\"ALPHA INSTRUMENTS\"", "company").Split(',')).Single(f => f[1] == "ALPH");
			Assert.True(alph.Length >= 16);
			Assert.Equal(new[] { "202609", stored("ALPH", "EPS"), stored("ALPH", "EPSEstimate") }, new[] { alph[3], alph[4], alph[5] });
			Assert.Equal(new[] { stored("ALPH", "Sales"), stored("ALPH", "SalesEstimate") }, new[] { alph[10], alph[11] });
			Assert.Equal(404, server.Handle("GET", "/surprises/EPSBNRISurpriseActivity.asp", "date=20261029", "").Status);
		}
	}
}
