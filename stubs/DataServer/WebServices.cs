// Stand-in for the provider's account and side services (not available here): plain sign-in for one
// configured user, the user-rights file, user lists, composites, shared comments, custom values, snap
// quotes, news lists, statistics and uploads (accepted and recorded), the downloads folder's files built from
// the data set. Licence files are refused by Server.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace DataServer
{
	public class WebServices
	{
		readonly MarketData data;
		readonly string stateDir;
		readonly string userName;
		readonly string password;
		readonly string releaseAssembly;
		readonly object sync = new object();

		public WebServices(MarketData data, string stateDir, string userName, string password, string releaseAssembly)
		{
			this.data = data;
			this.stateDir = stateDir;
			this.userName = userName;
			this.password = password;
			this.releaseAssembly = string.IsNullOrEmpty(releaseAssembly) ? "DorteRo, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null" : releaseAssembly;
			Directory.CreateDirectory(stateDir);
			PriceComposites(LoadComposites());
		}

		#region Sign-in

		/// <summary>
		/// "user:password" (DorteRo) or "user:Npassword" with N = 1..10 (PMReports) for the
		/// configured account; the user name is compared without case.
		/// </summary>
		public bool Authorized(string userAndPassword)
		{
			if (userAndPassword == null)
				return false;
			int colon = userAndPassword.IndexOf(':');
			if (colon < 0)
				return false;
			string user = userAndPassword.Substring(0, colon);
			string pass = userAndPassword.Substring(colon + 1);
			return CheckUser(user, pass);
		}

		bool CheckUser(string user, string pass)
		{
			string stored;
			if (data.Users.TryGetValue(user, out stored) && pass == stored)
				return true;
			if (!string.Equals(user, userName, StringComparison.OrdinalIgnoreCase))
				return false;
			if (pass == password)
				return true;
			for (int n = 1; n <= 10; n++)
			{
				if (pass == n.ToString() + password)
					return true;
			}
			return false;
		}

		/// <summary>
		/// account/login, the sign-in page of DorteRo's Login dialog (SecureLoginUrl): a form asking the user name
		/// and password. Posted, it checks them as the login request does and sends the browser on to
		/// account/Success?user=..;pwd=.., the address the dialog reads them from, or to account/login-failed.
		/// </summary>
		public Reply SignIn(string method, Dictionary<string, string> form)
		{
			if (method != "POST")
				return new Reply(200, "<html><body><form method=\"post\" action=\"login\"><p>User name <input type=\"text\" name=\"user\"></p>"
					+ "<p>Password <input type=\"password\" name=\"pwd\"></p><p><input type=\"submit\" value=\"Sign in\"></p></form></body></html>");
			string user = Field(form, "user");
			string pass = Field(form, "pwd");
			return new Reply(302, CheckUser(user, pass) ? "/account/Success?user=" + Uri.EscapeDataString(user) + ";pwd=" + Uri.EscapeDataString(pass) : "/account/login-failed");
		}

		/// <summary>
		/// account/Success (the address the dialog reads the pair from), account/login-failed and account/logout (which
		/// the programs visit to end the sign-in): a one-line page saying so.
		/// </summary>
		public Reply SignInPage(string name)
		{
			string text = name == "success" ? "Signed in." : name == "logout" ? "Signed out." : "Wrong user name or password.";
			return new Reply(200, "<html><body><p>" + text + "</p></body></html>");
		}

		/// <summary>
		/// The login_zrs51 request: first line "DONE SUCCEEDED", second the release's assembly
		/// name, version, culture and key token, which CheckAuthAndUpdates compares with its own.
		/// P1 carries the client's statistics and exceptions; they are recorded.
		/// </summary>
		public string Login(string userAndPassword, string statistics, string workFlow)
		{
			if ((statistics ?? "").Length > 0 || (workFlow ?? "").Length > 0)
				Append("statistics", string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}\r\n{2}\r\n{3}\r\n", DateTime.Now, UserOf(userAndPassword), statistics, workFlow));
			if (!Authorized(userAndPassword))
				return "ERROR: LOGIN FAILED\r\nUnknown user name or wrong password\r\n";
			return "DONE SUCCEEDED\r\n" + releaseAssembly + "\r\n";
		}

		static string UserOf(string userAndPassword)
		{
			int colon = (userAndPassword ?? "").IndexOf(':');
			return colon < 0 ? userAndPassword : userAndPassword.Substring(0, colon);
		}

		/// <summary>
		/// resdigest/zrs_services.asp (root ZRSServices) and lansaro_services.asp (root
		/// LANSAROServices), mode LOGIN: the rights of rights.csv, Authorized 0 for a wrong user or
		/// password. Mode LOGOUT answers "OK".
		/// </summary>
		public Reply Rights(string root, Dictionary<string, string> form)
		{
			string mode;
			form.TryGetValue("mode", out mode);
			if (string.Equals(mode, "LOGOUT", StringComparison.OrdinalIgnoreCase))
				return new Reply(200, "OK");
			string user, pass;
			form.TryGetValue("user", out user);
			form.TryGetValue("password", out pass);
			bool ok = CheckUser(user ?? "", pass ?? "");
			StringBuilder xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<" + root + ">\r\n");
			foreach (KeyValuePair<string, string> right in data.Rights)
			{
				string value = right.Key == "Authorized" ? (ok ? right.Value : "0") : (ok ? right.Value : "0");
				xml.AppendFormat("  <{0}>{1}</{0}>\r\n", right.Key, value);
			}
			xml.Append("</" + root + ">\r\n");
			return new Reply(200, xml.ToString());
		}

		/// <summary>
		/// ResDigest/zrs_rpt_info.asp?user=..&amp;pwd=..&amp;t=..: one line of three flags (digest report, independent research
		/// report, quantitative snapshot), 1 where t is a stock of the data set and the user's rights grant the report
		/// (Digest, DorveraIndependentResearch; the data set has no snapshots). A wrong user gets no report.
		/// </summary>
		public Reply ReportsInfo(Dictionary<string, string> form)
		{
			bool stock = CheckUser(Field(form, "user"), Field(form, "pwd")) && data.Attribute(Field(form, "t"), "Type") == "STOCK";
			Func<string, string> flag = name => stock && data.Rights.Any(r => r.Key == name && r.Value == "1") ? "1" : "0";
			return new Reply(200, flag("Digest") + flag("DorveraIndependentResearch") + "0\r\n");
		}

		/// <summary>users/ListOfUsers.asp and ListOfTrialUsers.asp: "Users/Password" elements, the one account as administrator.
		/// The element text is the bare user code and the name is in the FirstName/LastName attributes (SolbeTix's admin
		/// database keeps the bare code and drops every user whose code is not an element text).</summary>
		public Reply Users(Dictionary<string, string> form)
		{
			string code = System.Net.WebUtility.HtmlEncode(userName);
			return new Reply(200, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<Users>\r\n  <Password admin=\"Y\" FirstName=\"" + code + "\" LastName=\"" + code + "\">" + code + "</Password>\r\n</Users>\r\n");
		}

		#endregion

		#region Composites (CompositesHost)

		/// <summary>
		/// GetCompositesListEx: "id,method,ticker,anchor,name,type|..."; GetTickersOfComposite:
		/// the stored "ticker;weight;shares|..." text; CreateCompositeEx, UpdateCompositeEx,
		/// DeleteComposite change composites.txt in the state folder; lists: the tickers of a
		/// standard composite.
		/// </summary>
		public Reply Composites(string name, Dictionary<string, string> form)
		{
			name = Path.GetFileNameWithoutExtension(name);
			lock (sync)
			{
				List<string[]> composites = LoadComposites();
				string id = Field(form, "id");
				switch (name)
				{
					case "GetCompositesListEx":
						return new Reply(200, string.Join("|", composites.Where(c => string.Equals(c[1], Field(form, "user"), StringComparison.OrdinalIgnoreCase))
							.Select(c => string.Join(",", c[0], c[2], c[3], "", c[4], "C"))));
					case "GetTickersOfComposite":
					{
						string[] found = composites.FirstOrDefault(c => c[0] == id);
						return found == null ? new Reply(404, "N/A") : new Reply(200, found[5]);
					}
					case "CreateCompositeEx":
					{
						int next = composites.Count == 0 ? 1 : composites.Max(c => int.Parse(c[0])) + 1;
						composites.Add(new string[] { next.ToString(), Field(form, "user"), Field(form, "weighting"), Field(form, "customTicker"), Field(form, "name").Replace(",", " "), Field(form, "tickers") });
						SaveComposites(composites);
						return new Reply(200, next.ToString());
					}
					case "UpdateCompositeEx":
					{
						string[] found = composites.FirstOrDefault(c => c[0] == id);
						if (found == null)
							return new Reply(404, "ERROR: no composite " + id);
						found[2] = Field(form, "weighting");
						found[3] = Field(form, "customTicker");
						found[4] = Field(form, "name").Replace(",", " ");
						found[5] = Field(form, "tickers");
						SaveComposites(composites);
						return new Reply(200, id);
					}
					case "DeleteComposite":
						composites.RemoveAll(c => c[0] == id);
						SaveComposites(composites);
						return new Reply(200, "OK");
					case "EnableComposite":
						return new Reply(200, "OK");
				}
			}
			return new Reply(404, "ERROR: unknown composite service " + name);
		}

		/// <summary>
		/// Member lists of aggregates (AggCompositesTikersList, PSCompositesTikersList): the file
		/// name without extension is a group code of groups.csv, SP500, EtfList or an index of
		/// members.csv (its members of the newest price day, e.g. the monitor's Russell 1000 filter
		/// RU1.txt); one ticker a line, "ticker TAB company".
		/// </summary>
		public Reply GroupList(string name)
		{
			string code = Path.GetFileNameWithoutExtension(name);
			List<string> members;
			if (code.Equals("EtfList", StringComparison.OrdinalIgnoreCase))
				members = data.SecurityOrder.Where(t => data.Attribute(t, "Type") == "ETF").ToList();
			else if (code.Equals("SP500", StringComparison.OrdinalIgnoreCase) || code.Equals("SPAL", StringComparison.OrdinalIgnoreCase))
				members = data.SecurityOrder.Where(t => data.Attribute(t, "SP500") == "1").ToList();
			else if (data.Members.Any(m => string.Equals(m["Index"], code, StringComparison.OrdinalIgnoreCase)))
				members = data.SecurityOrder.Where(t => data.Prices.ContainsKey(t) && data.IsMember(code, t, data.Prices[t][0].Date)).ToList();
			else
				members = data.SecurityOrder.Where(t => data.Attribute(t, "Type") == "STOCK" && new string[] { "Sector", "SubInd", "MInd", "GSector" }.Any(c => data.Attribute(t, c) == code)).ToList();
			if (members.Count == 0)
				return new Reply(404, "N/A");
			return new Reply(200, string.Concat(members.Select(t => t + "\t" + data.Attribute(t, "Company") + "\r\n")));
		}

		/// <summary>composites.txt: one composite a line, "id TAB user TAB method TAB ticker TAB name TAB tickers".</summary>
		List<string[]> LoadComposites()
		{
			string file = Path.Combine(stateDir, "composites.txt");
			if (!File.Exists(file))
				return new List<string[]>();
			return File.ReadAllLines(file).Where(l => l.Length > 0).Select(l => l.Split('\t')).Where(c => c.Length == 6).ToList();
		}

		void SaveComposites(List<string[]> composites)
		{
			File.WriteAllLines(Path.Combine(stateDir, "composites.txt"), composites.Select(c => string.Join("\t", c)));
			PriceComposites(composites);
		}

		/// <summary>Each composite's prices under its standard ticker "id.CC" plus the method letter (W when none), which the views request.</summary>
		void PriceComposites(List<string[]> composites)
		{
			foreach (string[] c in composites)
				data.AddComposite(c[0] + ".CC" + (c[2].Length == 1 ? c[2] : "W"), c[4], c[2], c[5]);
		}

		static string Field(Dictionary<string, string> form, string name)
		{
			string value;
			return form.TryGetValue(name, out value) ? value.Replace("\t", " ").Replace("\r", " ").Replace("\n", " ") : "";
		}

		#endregion

		#region Shared comments and custom values

		/// <summary>GetComments: the last comment stored for the ticker, or "N/A"; PutComment stores one.</summary>
		public Reply Comments(string name, Dictionary<string, string> form)
		{
			name = Path.GetFileNameWithoutExtension(name);
			string ticker = Field(form, "t").ToUpperInvariant();
			string file = Path.Combine(stateDir, "comments.txt");
			lock (sync)
			{
				if (name == "PutComment")
				{
					File.AppendAllText(file, ticker + "\t" + Field(form, "user") + "\t" + Escape(form.ContainsKey("text") ? form["text"] : "") + "\r\n");
					return new Reply(200, "OK");
				}
				if (name == "GetComments")
				{
					string last = File.Exists(file) ? File.ReadAllLines(file).LastOrDefault(l => l.StartsWith(ticker + "\t")) : null;
					return new Reply(200, last == null ? "N/A" : Unescape(last.Split('\t')[2]));
				}
			}
			return new Reply(404, "ERROR: unknown comment service " + name);
		}

		/// <summary>Store/Retrieve Ticker/Macro custom values: stored per user and key in customvalues.txt.
		/// A value is answered as DorteRo's valuation model splits it: "id;name;value;editor;MM/dd/yyyy",
		/// led by "ticker;" for a ticker value (value at [2] or [3], date at [5]); nothing stored: an
		/// empty answer, which the program reads as none.</summary>
		public Reply CustomValues(string name, Dictionary<string, string> form)
		{
			name = Path.GetFileNameWithoutExtension(name);
			string file = Path.Combine(stateDir, "customvalues.txt");
			string key = Field(form, "user") + "\t" + Field(form, "t") + "\t" + Field(form, "id");
			lock (sync)
			{
				List<string> lines = File.Exists(file) ? File.ReadAllLines(file).ToList() : new List<string>();
				if (name.StartsWith("Store"))
				{
					lines.RemoveAll(l => l.StartsWith(key + "\t"));
					lines.Add(key + "\t" + Field(form, "name") + "\t" + Field(form, "value") + "\t" + Field(form, "editor")
						+ "\t" + DateTime.Today.ToString("MM/dd/yyyy", MarketData.Invariant));
					File.WriteAllLines(file, lines);
					return new Reply(200, "OK");
				}
				if (name.StartsWith("RetrieveAll"))
				{
					string prefix = Field(form, "user") + "\t" + Field(form, "t") + "\t";
					return new Reply(200, string.Join("\r\n", lines.Where(l => l.StartsWith(prefix)).Select(CustomValueReply)));
				}
				if (name.StartsWith("Retrieve"))
				{
					string found = lines.FirstOrDefault(l => l.StartsWith(key + "\t"));
					return new Reply(200, found == null ? "" : CustomValueReply(found));
				}
			}
			return new Reply(404, "ERROR: unknown custom value service " + name);
		}

		/// <summary>A stored line (user, ticker, id, name, value, editor, date) as the ';' answer.</summary>
		static string CustomValueReply(string line)
		{
			string[] fields = line.Split('\t');
			return string.Join(";", fields.Skip(fields[1].Length == 0 ? 2 : 1));
		}

		static string Escape(string text)
		{
			return text.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\r", "\\r").Replace("\n", "\\n");
		}

		static string Unescape(string text)
		{
			return text.Replace("\\n", "\n").Replace("\\r", "\r").Replace("\\t", "\t").Replace("\\\\", "\\");
		}

		#endregion

		#region Quotes, news, statistics, uploads

		/// <summary>StockSnapQuote / SnapQuotePrice: "KEY=VALUE,..." from the newest prices of the ticker.</summary>
		public Reply Quote(Dictionary<string, string> form)
		{
			string ticker = form.ContainsKey("ticker") ? form["ticker"] : Field(form, "t");
			List<PriceRow> prices;
			if (!data.Prices.TryGetValue(ticker, out prices) || prices.Count < 2)
				return new Reply(200, "NAME=" + ticker + ",LAST=N/A");
			PriceRow last = prices[0];
			double net = last.Close - prices[1].Close;
			Func<string, string> field = f =>
			{
				List<Point> s = data.FieldSeries(ticker, f, ' ');
				return s.Count == 0 ? "N/A" : s[0].Value;
			};
			List<string> pairs = new List<string>
			{
				"NAME=" + (data.Attribute(ticker, "Company") ?? ticker),
				"LAST=" + MarketData.FormatNumber(last.Close),
				"CLOSE=" + MarketData.FormatNumber(prices[1].Close),
				"NET=" + (net >= 0 ? "+" : "-") + MarketData.FormatNumber(Math.Abs(net)),
				"OPEN=" + MarketData.FormatNumber(last.Open),
				"HIGH=" + MarketData.FormatNumber(last.High),
				"LOW=" + MarketData.FormatNumber(last.Low),
				"VOLUME=" + MarketData.FormatNumber(last.Volume),
				"YRHIGH_DEC=" + field("High52W"),
				"YRLOW_DEC=" + field("Low52W"),
				"PERATIO=" + field("PE"),
				"YIELD=" + field("DividendYield"),
				"DIVIDEND=" + field("Dividend"),
				"EXCHANGE=" + (data.Attribute(ticker, "Exchange") ?? "N/A"),
				"EARNINGS=" + field("TTM(EPS)"),
				"DATE=" + last.Date.ToString("MM/dd/yyyy", MarketData.Invariant)
			};
			return new Reply(200, string.Join(",", pairs));
		}

		/// <summary>
		/// News of news.csv, newest first. ".../News_TICKER.txt": "id TAB headline TAB MM/dd/yyyy"
		/// lines; CompanyNews.asp?id=: the item as a page; NewsPanelofMonitor.asp?tickers=a,b: a
		/// page listing the items of those tickers.
		/// </summary>
		public Reply News(string name, Dictionary<string, string> form)
		{
			if (name.StartsWith("News_", StringComparison.OrdinalIgnoreCase))
			{
				string ticker = Path.GetFileNameWithoutExtension(name).Substring(5);
				return new Reply(200, string.Concat(data.News.Where(n => string.Equals(n["Ticker"], ticker, StringComparison.OrdinalIgnoreCase))
					.Select(n => n["Id"] + "\t" + n["Headline"] + "\t" + DateTime.ParseExact(n["Date"], "yyyy-MM-dd", MarketData.Invariant).ToString("MM/dd/yyyy", MarketData.Invariant) + "\r\n")));
			}
			IEnumerable<Dictionary<string, string>> items = data.News;
			string id = Field(form, "id");
			string tickers = Field(form, "tickers");
			if (id.Length > 0)
				items = items.Where(n => n["Id"] == id);
			else if (tickers.Length > 0)
				items = items.Where(n => tickers.Split(',').Any(t => string.Equals(t.Trim(), n["Ticker"], StringComparison.OrdinalIgnoreCase)));
			StringBuilder html = new StringBuilder("<html><body>\r\n");
			foreach (Dictionary<string, string> n in items)
				html.AppendFormat("<p>{0} {1}: {2}</p>\r\n", n["Date"], n["Ticker"], System.Net.WebUtility.HtmlEncode(n["Headline"]));
			html.Append("</body></html>\r\n");
			return new Reply(200, html.ToString());
		}

		/// <summary>
		/// filings/Filings10KRecent.asp?t=.. and Filings10QRecent.asp?t=..: the address of the ticker's latest annual (10-K)
		/// or quarterly (10-Q) report, named by its newest period in the data set (SalesAnnual, Sales), which the SEC views
		/// open; empty when the data set has none.
		/// </summary>
		public Reply Filing(string name, string address, Dictionary<string, string> form)
		{
			string ticker = Field(form, "t");
			bool annual = name.Contains("10k");
			Point newest = data.FieldSeries(ticker, annual ? "SalesAnnual" : "Sales", ' ').FirstOrDefault();
			return new Reply(200, newest == null ? "" : string.Format("{0}filings/{1}/{2}-{3:yyyyMMdd}.htm", address, ticker, annual ? "10-K" : "10-Q", newest.Date));
		}

		/// <summary>
		/// funds/FundDescription.asp?t=.. : the fund's name and family from companies.csv; funds/FundHoldings.asp?t=.. : its
		/// holdings, one tab-separated line each (none in the data set). Not found for a ticker that is not a fund.
		/// </summary>
		public Reply Fund(string name, Dictionary<string, string> form)
		{
			string ticker = Field(form, "t");
			if (data.Attribute(ticker, "Type") != "MF")
				return new Reply(404, "ERROR: not a fund " + ticker);
			if (name.Equals("FundHoldings.asp", StringComparison.OrdinalIgnoreCase))
				return new Reply(200, "");
			return new Reply(200, data.Attribute(ticker, "CompanyL") + ", a fund of the " + data.Attribute(ticker, "Family") + " family.");
		}

		/// <summary>
		/// themes/ThemesList.asp: the research themes as a JSON array of {"Id", "Name"}, one theme
		/// per sector of groups.csv.
		/// </summary>
		public Reply Themes()
		{
			return new Reply(200, "[" + string.Join(",", data.GroupNames.Where(g => g.Key.StartsWith("SECT|"))
				.Select(g => "{\"Id\":\"" + g.Key.Substring(5) + "\",\"Name\":\"" + g.Value + "\"}")) + "]");
		}

		/// <summary>
		/// financials/DetailedStandardized.asp?t=&amp;form= (form 0 income statement, 1 balance sheet, 2 cash
		/// flow) and DetailedStandardizedEstimate.asp?t=&amp;form=: CRLF lines, the statement code, then a
		/// "quarterly" and an "annually" section. A section has one line per statement line that fields.csv
		/// names (Db DS&lt;form&gt;Q or DS&lt;form&gt;A, Item = line code, Field = data set field), "code,value,date,..,"
		/// oldest first, and ends with "start,end" (oldest
		/// and newest period). Estimates (Db DSE&lt;form&gt;Q/A): the field's newest value at the period after the
		/// statement's newest one; only the code line when the statement has no estimate lines.
		/// </summary>
		public Reply DetailedStatement(bool estimates, Dictionary<string, string> form)
		{
			string ticker = Field(form, "t");
			string statement = Field(form, "form");
			string[] names = { "IS", "BS", "CF" };
			int number;
			StringBuilder answer = new StringBuilder();
			answer.Append(int.TryParse(statement, out number) && number >= 0 && number < names.Length ? names[number] : statement).Append("\r\n");
			StringBuilder sections = new StringBuilder();
			foreach (char period in new[] { 'Q', 'A' })
			{
				DateTime newest = DateTime.MinValue;
				DateTime oldest = DateTime.MaxValue;
				StringBuilder lines = new StringBuilder();
				foreach (KeyValuePair<string, string> line in data.Fields.Where(f => f.Key.StartsWith("DS" + statement + period + "|", StringComparison.OrdinalIgnoreCase)).ToList())
				{
					List<Point> points = data.FieldSeries(ticker, line.Value, ' ').Where(p => !double.IsNaN(MarketData.Number(p.Value))).Reverse().ToList();
					if (points.Count == 0)
						continue;
					oldest = points[0].Date < oldest ? points[0].Date : oldest;
					newest = points[points.Count - 1].Date > newest ? points[points.Count - 1].Date : newest;
					lines.Append(line.Key.Substring(line.Key.IndexOf('|') + 1)).Append(',');
					foreach (Point p in points)
						lines.Append(p.Value).Append(',').Append(p.Date.ToString("MM/dd/yyyy", MarketData.Invariant)).Append(',');
					lines.Append("\r\n");
				}
				if (newest == DateTime.MinValue)
					continue;
				if (estimates)
				{
					DateTime next = period == 'Q' ? newest.AddMonths(3) : newest.AddYears(1);
					next = new DateTime(next.Year, next.Month, DateTime.DaysInMonth(next.Year, next.Month));
					lines.Clear();
					foreach (KeyValuePair<string, string> line in data.Fields.Where(f => f.Key.StartsWith("DSE" + statement + period + "|", StringComparison.OrdinalIgnoreCase)).ToList())
					{
						Point value = data.FieldSeries(ticker, line.Value, ' ').FirstOrDefault(p => !double.IsNaN(MarketData.Number(p.Value)));
						if (value != null)
							lines.Append(line.Key.Substring(line.Key.IndexOf('|') + 1)).Append(',').Append(value.Value).Append(',').Append(next.ToString("MM/dd/yyyy", MarketData.Invariant)).Append("\r\n");
					}
					if (lines.Length == 0)
						continue;
					oldest = newest = next;
				}
				sections.Append(period == 'Q' ? "quarterly" : "annually").Append("\r\n").Append(lines)
					.Append(oldest.ToString("MM/dd/yyyy", MarketData.Invariant)).Append(',').Append(newest.ToString("MM/dd/yyyy", MarketData.Invariant)).Append("\r\n");
			}
			if (!estimates || sections.ToString().Contains("quarterly"))
				answer.Append(sections);
			return new Reply(200, answer.ToString());
		}

		/// <summary>
		/// surprises/*.asp?date=yyyyMMdd: the companies that reported that day, one comma record a
		/// line as SurpriseActivity's FillRowsEps/FillRowsSales read it (no title line): 0 time
		/// (amc), 1 ticker, 2 company (in quotes), 3 quarter end (yyyyMM), 4-9 EPS actual, estimate,
		/// surprise %, std dev, number of estimates, year-ago actual, 10-15 the same for sales,
		/// 16 grade, 17 market cap ($M). 404 on a day without reports, as the programs expect
		/// when they search for a day, and always for the non-financial-metric page: the data
		/// set has no non-financial metrics. A day after today lists the companies whose next
		/// report date (NextReportDate) it is, for the quarter after the last reported one, with
		/// the next quarter's consensus (ConsensusQ1) as the estimate and no actuals;
		/// date=future lists all such coming days, each record led by its yyyyMMdd.
		/// </summary>
		public Reply Surprises(string name, Dictionary<string, string> form)
		{
			DateTime day = DateTime.MinValue;
			bool future = Field(form, "date") == "future";
			if (!future && !DateTime.TryParseExact(Field(form, "date"), "yyyyMMdd", MarketData.Invariant, System.Globalization.DateTimeStyles.None, out day)
				|| name.StartsWith("NonFinancial", StringComparison.OrdinalIgnoreCase))
				return new Reply(404, "N/A");
			StringBuilder lines = new StringBuilder();
			foreach (string ticker in data.SecurityOrder)
			{
				List<Point> reports;
				if (!data.Series.TryGetValue(ticker + "|ReportDate", out reports))
					continue;
				Point report = future ? null : reports.FirstOrDefault(p => p.Value == day.ToString("MM/dd/yyyy", MarketData.Invariant));
				DateTime next = DateTime.MinValue;
				Point coming = data.FieldSeries(ticker, "NextReportDate", ' ').FirstOrDefault();
				if (report == null && coming != null && DateTime.TryParseExact(coming.Value, "MM/dd/yyyy", MarketData.Invariant, System.Globalization.DateTimeStyles.None, out next)
					&& next > DateTime.Today && (future || next == day))
				{
					DateTime quarter = reports[0].Date.AddDays(1).AddMonths(3).AddDays(-1);
					string consensus = data.FieldSeries(ticker, "ConsensusQ1", ' ').Select(p => p.Value).FirstOrDefault() ?? "";
					Point lastYear = data.FieldSeries(ticker, "EPS", ' ').FirstOrDefault(p => p.Date == quarter.AddYears(-1));
					lines.AppendFormat("{0}amc,{1},\"{2}\",{3},,{4},,,{5},{6},,,,,,,,\r\n", future ? next.ToString("yyyyMMdd,", MarketData.Invariant) : "", ticker, data.Attribute(ticker, "Company"),
						quarter.ToString("yyyyMM", MarketData.Invariant), consensus, data.FieldSeries(ticker, "NumberOfAnalysts", ' ').Select(p => p.Value).FirstOrDefault() ?? "", lastYear == null ? "" : lastYear.Value);
					continue;
				}
				if (report == null)
					continue;
				Func<string, DateTime, string> at = (f, date) =>
				{
					Point p = data.FieldSeries(ticker, f, ' ').FirstOrDefault(x => x.Date == date);
					return p == null ? "" : p.Value;
				};
				string analysts = data.FieldSeries(ticker, "NumberOfAnalysts", ' ').Select(p => p.Value).FirstOrDefault() ?? "";
				Func<string, string> block = f => string.Join(",", new string[] { at(f, report.Date), at(f + "Estimate", report.Date), at(f + "Surprise", report.Date),
					"", analysts, at(f, report.Date.AddYears(-1)) });
				double close = data.Prices.ContainsKey(ticker) ? data.Prices[ticker].Where(p => p.Date <= day).Select(p => p.Close).FirstOrDefault() : 0;
				double shares = MarketData.Number(at("SharesOutstanding", report.Date));
				string marketCap = close > 0 && !double.IsNaN(shares) ? MarketData.FormatNumber(Math.Round(close * shares)) : "";
				lines.AppendFormat("amc,{0},\"{1}\",{2},{3},{4},,{5}\r\n", ticker, data.Attribute(ticker, "Company"), report.Date.ToString("yyyyMM", MarketData.Invariant),
					block("EPS"), block("Sales"), marketCap);
			}
			if (lines.Length == 0)
				return new Reply(404, "N/A");
			return new Reply(200, lines.ToString());
		}

		#region Downloads

		/// <summary>
		/// Files of the downloads folder ({Downloads}/downloads/name): SearchSynonyms.xml, the
		/// navigation search's synonyms ("root/element" nodes, the key in the first attribute, the
		/// words as text); AssetsClassLists_zip.txt, a zip archive DorteRo unpacks into the user's
		/// folder at start, one "AssetClass_code.txt" list a fund asset class of companies.csv
		/// ("ticker TAB company" lines); the Macro Table's EconomicCategorysStructure.txt,
		/// EconomicSeriesInformation.txt and EconomicsData.txt (see Economics). Other files: 404.
		/// </summary>
		public Reply Download(string name)
		{
			string economics = Economics(name);
			if (economics != null)
				return new Reply(200, economics);
			if (name.Equals("SearchSynonyms.xml", StringComparison.OrdinalIgnoreCase))
			{
				StringBuilder xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<root>\r\n");
				foreach (Dictionary<string, string> row in data.Synonyms)
					xml.AppendFormat("  <element key=\"{0}\">{1}</element>\r\n", System.Security.SecurityElement.Escape(row["Key"]), System.Security.SecurityElement.Escape(row["Words"]));
				xml.Append("</root>\r\n");
				return new Reply(200, xml.ToString());
			}
			if (name.Equals("AssetsClassLists_zip.txt", StringComparison.OrdinalIgnoreCase))
			{
				using (MemoryStream archiveBytes = new MemoryStream())
				{
					using (ZipArchive archive = new ZipArchive(archiveBytes, ZipArchiveMode.Create, true))
					{
						foreach (IGrouping<string, string> assetClass in data.SecurityOrder.Where(t => (data.Attribute(t, "AssetClass") ?? "").Length > 0)
							.GroupBy(t => data.Attribute(t, "AssetClass")))
						{
							using (StreamWriter writer = new StreamWriter(archive.CreateEntry("AssetClass_" + assetClass.Key + ".txt").Open(), Encoding.ASCII))
							{
								foreach (string ticker in assetClass)
									writer.Write(ticker + "\t" + data.Attribute(ticker, "Company") + "\r\n");
							}
						}
					}
					return new Reply(200, archiveBytes.ToArray());
				}
			}
			return new Reply(404, "ERROR: not found /downloads/" + name);
		}

		/// <summary>
		/// The Macro Table's files from economics.csv, or null for another name.
		/// EconomicCategorysStructure.txt: "root/category" nodes, the name in the first child, the
		/// series ids as the texts of the last child's children. EconomicSeriesInformation.txt:
		/// "seriesInformation/series" nodes, the id first, then title, frequency, units,
		/// seasonal_adjustment, last_updated and notes. EconomicsData.txt: "ID,value,date,value,date..."
		/// records joined by '|', oldest point first, dates yyyy-MM-dd: per series its values.csv
		/// history (ID) and, as the table's "Q/Q % Chg" and "Y/Y % Chg" columns read them, the change
		/// in percent of the quarter averages against the quarter before (ID_QUARTERLY, dated the
		/// quarter's first day) and of the averages of the years with points in all four quarters
		/// against the year before (ID_ANNUAL, dated January 1st).
		/// </summary>
		string Economics(string name)
		{
			if (name.Equals("EconomicCategorysStructure.txt", StringComparison.OrdinalIgnoreCase))
			{
				StringBuilder xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<root>\r\n");
				foreach (IGrouping<string, Dictionary<string, string>> category in data.Economics.GroupBy(row => row["Category"]))
				{
					xml.AppendFormat("  <category><name>{0}</name><series>", System.Security.SecurityElement.Escape(category.Key));
					foreach (Dictionary<string, string> row in category)
						xml.AppendFormat("<id>{0}</id>", System.Security.SecurityElement.Escape(row["Id"]));
					xml.Append("</series></category>\r\n");
				}
				xml.Append("</root>\r\n");
				return xml.ToString();
			}
			if (name.Equals("EconomicSeriesInformation.txt", StringComparison.OrdinalIgnoreCase))
			{
				StringBuilder xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<seriesInformation>\r\n");
				foreach (Dictionary<string, string> row in data.Economics)
				{
					xml.Append("  <series>");
					foreach (string[] node in new[] { new[] { "id", "Id" }, new[] { "title", "Title" }, new[] { "frequency", "Frequency" }, new[] { "units", "Units" },
						new[] { "seasonal_adjustment", "SeasonalAdjustment" }, new[] { "last_updated", "LastUpdated" }, new[] { "notes", "Notes" } })
						xml.AppendFormat("<{0}>{1}</{0}>", node[0], System.Security.SecurityElement.Escape(row[node[1]]));
					xml.Append("</series>\r\n");
				}
				xml.Append("</seriesInformation>\r\n");
				return xml.ToString();
			}
			if (name.Equals("EconomicsData.txt", StringComparison.OrdinalIgnoreCase))
			{
				List<string> records = new List<string>();
				foreach (Dictionary<string, string> row in data.Economics)
				{
					List<Point> history;
					if (!data.Series.TryGetValue(row["Id"] + "|Value", out history))
						continue;
					List<KeyValuePair<DateTime, double>> points = history.Select(p => new KeyValuePair<DateTime, double>(p.Date, double.Parse(p.Value, MarketData.Invariant)))
						.OrderBy(p => p.Key).ToList();
					var quarters = points.GroupBy(p => new DateTime(p.Key.Year, (p.Key.Month - 1) / 3 * 3 + 1, 1))
						.Select(q => new KeyValuePair<DateTime, double>(q.Key, q.Average(p => p.Value))).ToList();
					var years = quarters.GroupBy(q => q.Key.Year).Where(y => y.Count() == 4)
						.Select(y => new KeyValuePair<DateTime, double>(new DateTime(y.Key, 1, 1), y.Average(q => q.Value))).ToList();
					records.Add(EconomicsRecord(row["Id"], points));
					records.Add(EconomicsRecord(row["Id"] + "_QUARTERLY", Changes(quarters)));
					records.Add(EconomicsRecord(row["Id"] + "_ANNUAL", Changes(years)));
				}
				return string.Join("|", records);
			}
			return null;
		}

		/// <summary>Each point's change in percent against the point before it (the first point has none).</summary>
		static IEnumerable<KeyValuePair<DateTime, double>> Changes(List<KeyValuePair<DateTime, double>> points)
		{
			return points.Skip(1).Select((p, n) => new KeyValuePair<DateTime, double>(p.Key, (p.Value / points[n].Value - 1) * 100));
		}

		static string EconomicsRecord(string id, IEnumerable<KeyValuePair<DateTime, double>> points)
		{
			return id + string.Concat(points.Select(p => "," + Math.Round(p.Value, 4).ToString(MarketData.Invariant) + "," + p.Key.ToString("yyyy-MM-dd", MarketData.Invariant)));
		}

		#endregion

		/// <summary>Statistics posts and uploads (FileSend): the body is appended to statistics.log / uploads.log in the state folder.</summary>
		public Reply Record(string kind, Dictionary<string, string> form, string body)
		{
			Append(kind, string.Format("{0:yyyy-MM-dd HH:mm:ss} {1} bytes\r\n{2}\r\n", DateTime.Now, body.Length, body));
			return new Reply(200, "OK");
		}

		void Append(string kind, string text)
		{
			lock (sync)
			{
				File.AppendAllText(Path.Combine(stateDir, kind + ".log"), text);
			}
		}

		#endregion
	}
}
