// Stand-in for the provider's research data server (zrs/ZrsIsEx.dll, not available here): answers the
// request texts the programs post (header/mix lines, time-series keys, report-writer queries, peer groups)
// from the data set in MarketData, in the reply layouts the programs' parsers read.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DataServer
{
	public class ResearchRequests
	{
		readonly MarketData data;
		readonly string[] headerColumns;

		/// <summary>
		/// headerColumns is the column order of the request-description table ("elm"), which the
		/// header/mix request lines carry field by field.
		/// </summary>
		public ResearchRequests(MarketData data, string[] headerColumns)
		{
			this.data = data;
			this.headerColumns = headerColumns;
		}

		#region Header / mix requests (Client ica_zxl)

		/// <summary>
		/// Lines are tab-separated fields ending in a tab, joined by single spaces, so a tab
		/// followed by a space starts the next line. A caching key (no tab) may come first.
		/// Reply: "DONE" then "value&lt;TAB&gt;format" per line, in line order.
		/// </summary>
		public string Header(string request)
		{
			StringBuilder reply = new StringBuilder("DONE\r\n");
			string[] lines = request.Split(new string[] { "\t " }, StringSplitOptions.None);
			for (int n = 0; n < lines.Length; n++)
			{
				string line = lines[n].TrimEnd('\t');
				if (line.Length == 0)
					continue;
				string[] cells = line.Split('\t');
				if (n == 0 && cells[0].IndexOf(' ') > 0)
				{
					// Leading caching key: drop it.
					cells[0] = cells[0].Substring(cells[0].LastIndexOf(' ') + 1);
				}
				Dictionary<string, string> fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
				for (int i = 0; i < headerColumns.Length; i++)
				{
					fields[headerColumns[i]] = i < cells.Length ? cells[i] : "";
				}
				string format;
				string value = HeaderValue(fields, out format);
				reply.Append(value).Append('\t').Append(format).Append("\r\n");
			}
			return reply.ToString();
		}

		string Get(Dictionary<string, string> fields, string name)
		{
			string value;
			return fields.TryGetValue(name, out value) ? value.Trim() : "";
		}

		/// <summary>One header line: the value of item (or calc) for ticker at date, or its date (MM/dd/yy as in the time series, which the surprise views compare it with); format 1 = whole number, 2 = decimals, 3 = text/date.</summary>
		string HeaderValue(Dictionary<string, string> fields, out string format)
		{
			format = "3";
			string db = Get(fields, "db");
			string item = Get(fields, "item");
			string calc = Get(fields, "calc");
			string ticker = Get(fields, "ticker");
			string date = Get(fields, "date");
			bool wantDate = string.Equals(Get(fields, "type"), "D", StringComparison.OrdinalIgnoreCase);
			if (ticker.Length == 0)
				return "N/A";

			// An aggregate calc ("IndMed(i12)") or a calc for item "0" is evaluated; otherwise the item is looked up.
			string expression = calc.Length > 0 && (item == "0" || item.Length == 0 || Aggregate(calc) != null) ? calc : "i" + item;
			if (item.Length > 0 && item != "0" && !char.IsDigit(item[0]) && calc.Length == 0)
				expression = null;

			if (expression == null || (expression.StartsWith("i") && calc.Length == 0))
			{
				// Plain item: text values (names, codes, dates) come back as they are.
				string field = data.FieldOf(db, item) ?? (Get(fields, "name").Length > 0 ? Get(fields, "name") : item);
				string tkr = PlainTicker(ticker);
				Point p = Select(data.FieldSeries(tkr, field, ' '), date);
				if (p == null)
					return "N/A";
				if (wantDate)
					return p.Date.ToString("MM/dd/yy", MarketData.Invariant);
				return Formatted(p.Value, out format);
			}

			DateTime when;
			double number = Evaluate(db, expression, ticker, date, out when);
			if (double.IsNaN(number))
				return "N/A";
			if (wantDate)
				return when.ToString("MM/dd/yy", MarketData.Invariant);
			return Formatted(MarketData.FormatNumber(number), out format);
		}

		static string Formatted(string value, out string format)
		{
			double number = MarketData.Number(value);
			if (double.IsNaN(number))
			{
				format = "3";
				return value;
			}
			format = Math.Abs(number - Math.Round(number)) < 1e-9 ? "1" : "2";
			return value;
		}

		/// <summary>"SPX" is asked as "SPAL"; "GROUP~TKR" and "SP5M+" name groups, whose plain ticker is the part after "~".</summary>
		static string PlainTicker(string ticker)
		{
			int tilde = ticker.IndexOf('~');
			if (tilde >= 0)
				ticker = ticker.Substring(tilde + 1);
			if (ticker == "SPX")
				return "SPAL";
			return ticker.TrimEnd('+');
		}

		/// <summary>Picks the point a date selector names: "#1" (or "", "#0", "Recent") newest, "#n" the n-th newest, a date the newest at or before it.</summary>
		static Point Select(List<Point> series, string date)
		{
			if (series == null || series.Count == 0)
				return null;
			if (date.Length == 0 || date.StartsWith("R", StringComparison.OrdinalIgnoreCase))
				return series[0];
			if (date.StartsWith("#"))
			{
				int n;
				if (!int.TryParse(date.Substring(1), out n))
					return series[0];
				n = Math.Max(n - 1, 0);
				// A field with one point (a name, a code, a snapshot figure) has no history: every period gives it.
				if (series.Count == 1)
					return series[0];
				return n < series.Count ? series[n] : null;
			}
			DateTime when;
			if (DateTime.TryParseExact(date, new string[] { "MM/dd/yy", "MM/dd/yyyy", "M/d/yyyy", "yyyyMMdd" }, MarketData.Invariant, DateTimeStyles.None, out when))
				return series.Count == 1 ? series[0] : series.FirstOrDefault(p => p.Date <= when);
			// A month ("MM/yyyy", the portfolio history reports) gives the newest point of that month or before.
			if (DateTime.TryParseExact(date, "MM/yyyy", MarketData.Invariant, DateTimeStyles.None, out when))
				return series.Count == 1 ? series[0] : series.FirstOrDefault(p => p.Date < when.AddMonths(1));
			return series[0];
		}

		#endregion

		#region Calculations

		static readonly string[] AggregateNames = { "IndMed", "MinMed", "SecMed", "GSeMed", "SPMed", "SPWeightAv" };

		static string Aggregate(string calc)
		{
			foreach (string name in AggregateNames)
			{
				if (calc.StartsWith(name + "(", StringComparison.OrdinalIgnoreCase))
					return name;
			}
			return null;
		}

		static string GroupKindOf(string aggregate)
		{
			switch (aggregate)
			{
				case "IndMed": return "XIND";
				case "MinMed": return "MIND";
				case "SecMed": return "SECT";
				case "GSeMed": return "GSECT";
				default: return "SP500";
			}
		}

		/// <summary>Evaluates a calc for one ticker, or over a group when it is an aggregate (median, or market-cap weighted average).</summary>
		double Evaluate(string db, string calc, string ticker, string date, out DateTime when)
		{
			when = DateTime.MinValue;
			string aggregate = Aggregate(calc);
			if (aggregate == null)
				return new Expression(calc, n => Reference(db, PlainTicker(ticker), n, date)).Evaluate(out when);

			string inner = calc.Substring(aggregate.Length + 1, calc.Length - aggregate.Length - 2);
			List<string> members = data.GroupMembers(GroupKindOf(aggregate), PlainTicker(ticker));
			List<double> values = new List<double>();
			List<double> weights = new List<double>();
			foreach (string member in members)
			{
				DateTime memberWhen;
				double v = new Expression(inner, n => Reference(db, member, n, date)).Evaluate(out memberWhen);
				if (double.IsNaN(v))
					continue;
				values.Add(v);
				weights.Add(MarketData.Number(Select(data.FieldSeries(member, "MarketCap", ' '), "")?.Value));
				if (memberWhen > when)
					when = memberWhen;
			}
			if (values.Count == 0)
				return double.NaN;
			if (aggregate == "SPWeightAv")
			{
				double total = weights.Where(w => !double.IsNaN(w)).Sum();
				if (total <= 0)
					return values.Average();
				return values.Select((v, i) => double.IsNaN(weights[i]) ? 0 : v * weights[i]).Sum() / total;
			}
			return Median(values);
		}

		/// <summary>The point an item reference of a calc names: "61" at the calc's date, "61[12/02/2026]" at its own date.</summary>
		Point Reference(string db, string ticker, string reference, string date)
		{
			int bracket = reference.IndexOf('[');
			if (bracket > 0 && reference.EndsWith("]"))
			{
				date = reference.Substring(bracket + 1, reference.Length - bracket - 2);
				reference = reference.Substring(0, bracket);
			}
			return Select(data.FieldSeries(ticker, data.FieldOf(db, reference), ' '), date);
		}

				static double Median(List<double> values)
		{
			List<double> sorted = values.OrderBy(v => v).ToList();
			int middle = sorted.Count / 2;
			return sorted.Count % 2 == 1 ? sorted[middle] : (sorted[middle - 1] + sorted[middle]) / 2;
		}

		/// <summary>
		/// Arithmetic over item references: i12, numbers, + - * /, parentheses and the functions
		/// NaTo0(x) and Abs(x), a reference's own date in brackets (i61[12/02/2026]) and one comparison
		/// (= &lt;&gt; &gt; &lt; &gt;= &lt;=, giving 1 or 0). A missing reference makes the result NaN.
		/// </summary>
		class Expression
		{
			readonly string text;
			readonly Func<string, Point> resolve;
			int pos;
			DateTime newest;

			public Expression(string text, Func<string, Point> resolve)
			{
				this.text = text.Replace(" ", "");
				this.resolve = resolve;
			}

			public double Evaluate(out DateTime when)
			{
				pos = 0;
				newest = DateTime.MinValue;
				double value;
				try
				{
					value = Alternative();
					if (pos != text.Length)
						value = double.NaN;
				}
				catch (FormatException)
				{
					value = double.NaN;
				}
				when = newest;
				return value;
			}

			/// <summary>
			/// "a|b": a, or b where a has no value (the market monitor's and the surprise activity's
			/// "i21|(i5*i20)": the stored item, else the product of the two others).
			/// </summary>
			double Alternative()
			{
				double value = Comparison();
				while (pos < text.Length && text[pos] == '|')
				{
					pos++;
					double right = Comparison();
					if (double.IsNaN(value))
						value = right;
				}
				return value;
			}

			double Comparison()
			{
				double value = Sum();
				if (pos >= text.Length || (text[pos] != '=' && text[pos] != '<' && text[pos] != '>'))
					return value;
				string op = text[pos++].ToString();
				if (pos < text.Length && (text[pos] == '=' || text[pos] == '>'))
					op += text[pos++];
				double right = Sum();
				if (double.IsNaN(value) || double.IsNaN(right))
					return double.NaN;
				switch (op)
				{
					case "=": return value == right ? 1 : 0;
					case "<>": return value != right ? 1 : 0;
					case ">": return value > right ? 1 : 0;
					case "<": return value < right ? 1 : 0;
					case ">=": return value >= right ? 1 : 0;
					case "<=": return value <= right ? 1 : 0;
				}
				throw new FormatException();
			}

			double Sum()
			{
				double value = Product();
				while (pos < text.Length && (text[pos] == '+' || text[pos] == '-'))
				{
					char op = text[pos++];
					double right = Product();
					value = op == '+' ? value + right : value - right;
				}
				return value;
			}

			double Product()
			{
				double value = Unary();
				while (pos < text.Length && (text[pos] == '*' || text[pos] == '/'))
				{
					char op = text[pos++];
					double right = Unary();
					value = op == '*' ? value * right : (right == 0 ? double.NaN : value / right);
				}
				return value;
			}

			double Unary()
			{
				if (pos < text.Length && text[pos] == '-')
				{
					pos++;
					return -Unary();
				}
				return Atom();
			}

			double Atom()
			{
				if (pos >= text.Length)
					throw new FormatException();
				if (text[pos] == '(')
				{
					pos++;
					double inner = Alternative();
					Expect(')');
					return inner;
				}
				int start = pos;
				if (char.IsDigit(text[pos]) || text[pos] == '.')
				{
					while (pos < text.Length && (char.IsDigit(text[pos]) || text[pos] == '.'))
						pos++;
					return double.Parse(text.Substring(start, pos - start), MarketData.Invariant);
				}
				while (pos < text.Length && (char.IsLetterOrDigit(text[pos]) || text[pos] == '_'))
					pos++;
				string word = text.Substring(start, pos - start);
				if (word.Length == 0)
					throw new FormatException();
				if (pos < text.Length && text[pos] == '[')
				{
					int close = text.IndexOf(']', pos);
					if (close < 0)
						throw new FormatException();
					word += text.Substring(pos, close + 1 - pos);
					pos = close + 1;
				}
				if (pos < text.Length && text[pos] == '(')
				{
					pos++;
					double argument = Alternative();
					Expect(')');
					switch (word.ToUpperInvariant())
					{
						case "NATO0": return double.IsNaN(argument) ? 0 : argument;
						case "ABS": return Math.Abs(argument);
						default: return double.NaN;
					}
				}
				if ((word[0] == 'i' || word[0] == 'I') && word.Length > 1)
				{
					Point p = resolve(word.Substring(1));
					if (p == null)
						return double.NaN;
					if (p.Date > newest)
						newest = p.Date;
					return MarketData.Number(p.Value);
				}
				return double.NaN;
			}

			void Expect(char c)
			{
				if (pos >= text.Length || text[pos] != c)
					throw new FormatException();
				pos++;
			}
		}

		#endregion

		#region Time series (Client ica_ica)

		/// <summary>
		/// Keys are joined by spaces. Reply: "Done " then "key,value,date,value,date...|" for each
		/// key in order, newest point first, dates MM/dd/yy, all on one line; N/A values at the market's dates for an unknown ticker.
		/// </summary>
		public string TimeSeries(string request)
		{
			StringBuilder reply = new StringBuilder("Done ");
			foreach (string key in request.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
			{
				reply.Append(key);
				List<Point> points = SeriesForKey(key);
				foreach (Point p in points)
				{
					reply.Append(',').Append(p.Value).Append(',').Append(p.Date.ToString("MM/dd/yy", MarketData.Invariant));
				}
				// An unknown ticker's series is N/A at the market's dates (the programs read its newest value as "N/A"
				// and the two newest dates of a price series).
				string[] parts = key.Split('_');
				if (points.Count == 0 && parts.Length > 2 && "OAT POT PHT PLT VAT TAT".Contains(parts[0].ToUpperInvariant()) && !parts[1].EndsWith("+") && !data.IsKnown(parts[1]))
				{
					List<Point> dates = parts[0].ToUpperInvariant() == "TAT" ? Periodic(parts[2], TickerSeries("SPAL", "Close", 'D')) : TickerSeries("SPAL", "Close", parts[parts.Length - 1][0]);
					foreach (Point p in dates)
						reply.Append(",N/A,").Append(p.Date.ToString("MM/dd/yy", MarketData.Invariant));
				}
				reply.Append('|');
			}
			return reply.ToString();
		}

		/// <summary>The points a time-series key asks for; empty for keys the data set cannot answer.</summary>
		public List<Point> SeriesForKey(string key)
		{
			string[] parts = key.Split('_');
			if (parts.Length < 3)
				return new List<Point>();
			switch (parts[0].ToUpperInvariant())
			{
				case "OAT":
				{
					// OAT_ticker_item_freq
					if (parts.Length < 4)
						break;
					string item = string.Join("_", parts, 2, parts.Length - 3);
					char frequency = parts[parts.Length - 1][0];
					// Time-series item codes have their own entries (db "OAT"); others fall back to DBCM. An economic
					// series without that field is its own values (OAT 1041 of the economic overlays), as in CalcSeries.
					List<Point> series = Numeric(TickerSeries(parts[1], data.FieldOrName("OAT", item), frequency));
					return series.Count > 0 || data.Attribute(parts[1], "Type") != "ECON" ? series : Numeric(TickerSeries(parts[1], "Value", frequency));
				}
				case "POT":
					return TickerSeries(parts[1], "Open", parts[2][0]);
				case "PHT":
					return TickerSeries(parts[1], "High", parts[2][0]);
				case "PLT":
					return TickerSeries(parts[1], "Low", parts[2][0]);
				case "VAT":
					return TickerSeries(parts[1], "Volume", parts[2][0]);
				case "TAT":
				{
					// TAT_ticker_db_item or TAT_ticker_db_[C](calc)
					if (parts.Length < 4)
						break;
					string rest = string.Join("_", parts, 3, parts.Length - 3);
					return Periodic(parts[2], CalcSeries(parts[1], parts[2], rest));
				}
				case "MAT":
				{
					// MAT_{M|W}{group}_db_item_~ticker : median (M) or weighted (W) over the ticker's group
					if (parts.Length < 5 || parts[1].Length < 2)
						break;
					string method = parts[1].Substring(0, 1);
					string group = parts[1].Substring(1);
					string ticker = parts[parts.Length - 1].TrimStart('~');
					string rest = string.Join("_", parts, 3, parts.Length - 4);
					return GroupSeries(data.GroupMembers(group, ticker), parts[2], rest, method == "W");
				}
			}
			return new List<Point>();
		}

		static List<Point> Numeric(List<Point> series)
		{
			return series.Where(p => !double.IsNaN(MarketData.Number(p.Value))).ToList();
		}

		/// <summary>
		/// DBDQ and DBDA hold one point a quarter and a fiscal year (the data set's years end in
		/// December): a daily series (the price) gives its last point of each ended period, dated the
		/// period's end; DBDA keeps a quarterly series' fiscal year ends.
		/// </summary>
		static List<Point> Periodic(string db, List<Point> series)
		{
			int months = db == "DBDQ" ? 3 : db == "DBDA" ? 12 : 0;
			if (months == 0 || series.Count < 2)
				return series;
			if ((series[0].Date - series[1].Date).TotalDays > 7)
				return months == 3 ? series : series.Where(p => p.Date.Month == 12).ToList();
			List<Point> result = new List<Point>();
			foreach (Point p in MarketData.Resample(series, months == 3 ? 'Q' : 'Y'))
			{
				DateTime start = new DateTime(p.Date.Year, months == 3 ? (p.Date.Month - 1) / 3 * 3 + 1 : 1, 1);
				DateTime end = start.AddMonths(months).AddDays(-1);
				if ((end - p.Date).TotalDays <= 4)
					result.Add(new Point(end, p.Value));
			}
			return result;
		}

		/// <summary>A ticker's series; "CODE+" names an industry or sector code and gives the median over its members,
		/// as do the programs' group names "ZI1010M+", "ZS10M+", "ZSI101M+", "GS45M+" (medium industry, sector, expanded industry, G sector).</summary>
		List<Point> TickerSeries(string ticker, string field, char frequency)
		{
			ticker = ticker == "SPX" ? "SPAL" : ticker;
			if (ticker.EndsWith("+") && !data.IsKnown(ticker.TrimEnd('+')))
			{
				string code = System.Text.RegularExpressions.Regex.Replace(ticker.TrimEnd('+'), @"^(?:ZSI|ZS|ZI|GS)(\d+)M$", "$1");
				List<string> members = data.SecurityOrder.Where(t => data.Attribute(t, "Type") == "STOCK" &&
					(data.Attribute(t, "SubInd") == code || data.Attribute(t, "MInd") == code || data.Attribute(t, "Sector") == code || data.Attribute(t, "GSector") == code)).ToList();
				return Combine(members.Select(m => data.FieldSeries(m, field, frequency)).ToList(), null);
			}
			return data.FieldSeries(ticker.TrimEnd('+'), field, frequency);
		}

		/// <summary>An item's series, or a calc "[C](...)" evaluated at every date of its first reference.</summary>
		List<Point> CalcSeries(string ticker, string db, string itemOrCalc)
		{
			ticker = ticker == "SPX" ? "SPAL" : ticker;
			if (!itemOrCalc.StartsWith("[C](") || !itemOrCalc.EndsWith(")"))
				return Numeric(TickerSeries(ticker, data.Attribute(ticker, "Type") == "ECON" ? "Value" : data.FieldOrName(db, itemOrCalc), ' '));
			string calc = itemOrCalc.Substring(4, itemOrCalc.Length - 5);
			// A calc that is one field name ("[C](OperatingCashFlowTTM)", "[C](IntangibleAssets)") is that
			// field's series; one item reference ("[C](i147)") is evaluated below.
			if (System.Text.RegularExpressions.Regex.IsMatch(calc, @"^[A-Za-z]\w*$") && !System.Text.RegularExpressions.Regex.IsMatch(calc, @"^[iI]\d+$"))
				return Numeric(TickerSeries(ticker, data.FieldOrName(db, calc), ' '));
			Dictionary<string, List<Point>> references = new Dictionary<string, List<Point>>();
			List<Point> dates = null;
			foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(calc, @"\b[iI](\w+)"))
			{
				string item = m.Groups[1].Value;
				if (references.ContainsKey(item))
					continue;
				references[item] = TickerSeries(ticker, data.FieldOf(db, item), ' ');
				if (dates == null)
					dates = references[item];
			}
			List<Point> result = new List<Point>();
			if (dates == null)
				return result;
			foreach (Point d in dates)
			{
				DateTime when;
				string selector = d.Date.ToString("MM/dd/yyyy", MarketData.Invariant);
				double v = new Expression(calc, n => references.ContainsKey(n) ? Select(references[n], selector) : null).Evaluate(out when);
				if (!double.IsNaN(v))
					result.Add(new Point(d.Date, MarketData.FormatNumber(v)));
			}
			return result;
		}

		List<Point> GroupSeries(List<string> members, string db, string itemOrCalc, bool weighted)
		{
			List<List<Point>> series = members.Select(m => CalcSeries(m, db, itemOrCalc)).ToList();
			List<double> weights = weighted ? members.Select(m => MarketData.Number(Select(data.FieldSeries(m, "MarketCap", ' '), "")?.Value)).ToList() : null;
			return Combine(series, weights);
		}

		/// <summary>Per date of the union, the median (or weighted average) of the members that have a value at that date.</summary>
		static List<Point> Combine(List<List<Point>> series, List<double> weights)
		{
			SortedSet<DateTime> dates = new SortedSet<DateTime>();
			foreach (List<Point> s in series)
				foreach (Point p in s)
					dates.Add(p.Date);
			List<Point> result = new List<Point>();
			foreach (DateTime d in dates.Reverse())
			{
				List<double> values = new List<double>();
				double total = 0, weightSum = 0;
				for (int i = 0; i < series.Count; i++)
				{
					Point p = series[i].FirstOrDefault(x => x.Date == d);
					double v = p == null ? double.NaN : MarketData.Number(p.Value);
					if (double.IsNaN(v))
						continue;
					values.Add(v);
					if (weights != null && !double.IsNaN(weights[i]))
					{
						total += v * weights[i];
						weightSum += weights[i];
					}
				}
				if (values.Count == 0)
					continue;
				double combined = weights != null && weightSum > 0 ? total / weightSum : Median(values);
				result.Add(new Point(d, MarketData.FormatNumber(combined)));
			}
			return result;
		}

		#endregion

		#region Peer groups (Client lansaro_ica)

		/// <summary>
		/// RPL_ticker: "DONE RPL_ticker,t1,t2,...|" (the ticker's industry, then its sector).
		/// RCT_ticker with P1 lines "group&lt;TAB&gt;ratio&lt;TAB&gt;N/A": "Done RCT_ticker|peer,ratio,value|...|".
		/// </summary>
		public string PeerGroup(string request, string p1, string p2)
		{
			request = request.Trim();
			if (request.StartsWith("RPL_"))
			{
				string ticker = request.Substring(4);
				List<string> peers = Peers(ticker);
				return "DONE " + request + (peers.Count > 0 ? "," : "") + string.Join(",", peers) + "|";
			}
			if (request.StartsWith("RCT_"))
			{
				string ticker = request.Substring(4);
				List<string> peers = Peers(ticker);
				if (peers.Count == 0)
					peers.Add(ticker);
				StringBuilder reply = new StringBuilder("Done " + request + "|");
				string ratios = (p1 ?? "").Length > 0 ? p1 : p2 ?? "";
				foreach (string peer in peers)
				{
					foreach (string line in ratios.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries))
					{
						string[] cells = line.Split('\t');
						if (cells.Length < 2)
							continue;
						Point p = Select(data.FieldSeries(peer, data.FieldOf("ZRATIOS", cells[1]), ' '), "");
						reply.Append(peer).Append(',').Append(cells[1]).Append(',').Append(p == null ? "N/A" : p.Value).Append('|');
					}
				}
				return reply.ToString();
			}
			return "ERROR: unknown request " + request;
		}

		List<string> Peers(string ticker)
		{
			if (!data.IsKnown(ticker))
				return new List<string>();
			List<string> peers = new List<string> { ticker.ToUpperInvariant() };
			peers.AddRange(data.GroupMembers("XIND", ticker).Where(t => !peers.Contains(t)));
			peers.AddRange(data.GroupMembers("SECT", ticker).Where(t => !peers.Contains(t)));
			return peers;
		}

		#endregion

		#region Report writer (Client ica_rw, also the start of PMReports queries)

		/// <summary>
		/// Sections: "/SCREEN db conditions /END" keeps the tickers that meet every condition
		/// ("  118_#4_NE_ETF_AND_" = item, period, operator, value); "/UNIVRPT [COLUMNS] db cols /END"
		/// lists the database's universe (after a screen, only the tickers kept);
		/// "/TKRLIST t1 t2 /END" then "/REPORT ... [COLUMNS] db cols /END" reports those tickers.
		/// Reply: "DONE", then per report section its rows "v1&lt;TAB&gt;v2..." and "/END"; when a
		/// screen came first, the screen count and each report's own marker line ("/UNIVRPT") go
		/// before the rows.
		/// </summary>
		public string ReportWriter(string request)
		{
			List<string> tokens = request.Split('\t').ToList();
			StringBuilder reply = new StringBuilder("DONE\r\n");
			List<string> screened = null;
			List<string> tickerList = null;
			int i = 0;
			while (i < tokens.Count)
			{
				string token = tokens[i].Trim();
				string command = token.Split(' ')[0].ToUpperInvariant();
				if (command == "/SCREEN")
				{
					string db = tokens[i + 1].Trim();
					List<string> conditions = new List<string>();
					i += 2;
					while (i < tokens.Count && tokens[i].Trim() != "/END")
					{
						conditions.Add(tokens[i].Trim());
						i++;
					}
					i++;
					screened = Screen(db, conditions);
					reply.Append("/SCREEN\t").Append(screened.Count).Append("\r\n/END\r\n");
				}
				else if (command == "/TKRLIST")
				{
					tickerList = new List<string>();
					i++;
					while (i < tokens.Count && tokens[i].Trim() != "/END")
					{
						tickerList.Add(tokens[i].Trim().TrimEnd('+'));
						i++;
					}
					i++;
				}
				else if (command == "/UNIVRPT" || command == "/REPORT")
				{
					i++;
					if (i < tokens.Count && tokens[i].Trim() == "[COLUMNS]")
						i++;
					string db = i < tokens.Count ? tokens[i].Trim() : "DBCM";
					i++;
					// A word without leading spaces that names a database ("DBCM") switches the database for the columns after it.
					List<string[]> columns = new List<string[]>();
					string columnDb = db;
					while (i < tokens.Count && tokens[i].Trim() != "/END")
					{
						if (!tokens[i].StartsWith(" ") && data.IsDatabase(tokens[i].Trim()))
							columnDb = tokens[i].Trim();
						else
							columns.Add(new string[] { columnDb, tokens[i].Trim() });
						i++;
					}
					i++;
					List<string> tickers = command == "/REPORT" && tickerList != null ? tickerList
						: (screened ?? Universe(db));
					if (screened != null)
						reply.Append(command).Append("\r\n");
					foreach (string ticker in tickers)
					{
						reply.Append(string.Join("\t", columns.Select(c => ColumnValue(c[0], ticker, c[1])))).Append("\r\n");
					}
					reply.Append("/END\r\n");
				}
				else
				{
					i++;
				}
			}
			return reply.ToString();
		}

		/// <summary>Tickers of a database: DBCM/ZBT_DAY/DBZPM stocks, ETF, MF, ECON (DBCM_CDN has none here).</summary>
		List<string> Universe(string db)
		{
			string type;
			switch (db.ToUpperInvariant())
			{
				case "MF": type = "MF"; break;
				case "ETF": type = "ETF"; break;
				case "ECON": type = "ECON"; break;
				case "DBCM_CDN": return new List<string>();
				case "ZBT_DAY": return data.SecurityOrder.Where(t => data.Attribute(t, "Type") != "ECON").ToList();
				default: type = "STOCK"; break;
			}
			return data.SecurityOrder.Where(t => data.Attribute(t, "Type") == type).ToList();
		}

		/// <summary>The tickers of the database's universe that meet every screen condition.</summary>
		public List<string> Screen(string db, List<string> conditions)
		{
			return Universe(db).Where(t => conditions.All(c => Meets(db, t, c))).ToList();
		}

		/// <summary>
		/// A screen condition "item_period_op_value_AND_"; ops EQ NE GT LT GE LE. A period range
		/// "from:to" (dates or months) is met when a point of the range meets it.
		/// </summary>
		bool Meets(string db, string ticker, string condition)
		{
			string[] parts = condition.Split('_');
			if (parts.Length < 4)
				return true;
			List<Point> series = data.FieldSeries(ticker, data.FieldOf(db, parts[0]), ' ');
			int colon = parts[1].IndexOf(':');
			if (colon > 0)
			{
				DateTime from = PeriodStart(parts[1].Substring(0, colon)), to = PeriodEnd(parts[1].Substring(colon + 1));
				return series.Any(p => p.Date >= from && p.Date <= to && Compares(p.Value, parts[2], parts[3]));
			}
			Point point = Select(series, parts[1]);
			return Compares(point == null ? "" : point.Value, parts[2], parts[3]);
		}

		/// <summary>First day of a period "MM/dd/yyyy" or "MM/yyyy".</summary>
		static DateTime PeriodStart(string period)
		{
			DateTime when;
			if (DateTime.TryParseExact(period, "MM/yyyy", MarketData.Invariant, DateTimeStyles.None, out when))
				return when;
			return DateTime.ParseExact(period, new string[] { "MM/dd/yyyy", "MM/dd/yy" }, MarketData.Invariant, DateTimeStyles.None);
		}

		/// <summary>Last day of a period "MM/dd/yyyy" or "MM/yyyy".</summary>
		static DateTime PeriodEnd(string period)
		{
			DateTime when;
			if (DateTime.TryParseExact(period, "MM/yyyy", MarketData.Invariant, DateTimeStyles.None, out when))
				return when.AddMonths(1).AddDays(-1);
			return PeriodStart(period);
		}

		static bool Compares(string actual, string op, string wanted)
		{
			double a = MarketData.Number(actual), w = MarketData.Number(wanted);
			int compare = !double.IsNaN(a) && !double.IsNaN(w) ? a.CompareTo(w) : string.Compare(actual, wanted, StringComparison.OrdinalIgnoreCase);
			switch (op.ToUpperInvariant())
			{
				case "EQ": return compare == 0;
				case "NE": return compare != 0;
				case "GT": return compare > 0;
				case "LT": return compare < 0;
				case "GE": return compare >= 0;
				case "LE": return compare <= 0;
			}
			return true;
		}

		/// <summary>A report column "item_period_kind" (e.g. "  3_#1_V", "3_Recent_V", "213_R_V") or a column word ("SG_EOD").</summary>
		public string ColumnValue(string db, string ticker, string column)
		{
			// A calc column "[C] i5*i20__V" is evaluated at the newest points.
			if (column.Trim().StartsWith("[C]"))
			{
				string calc = column.Trim().Substring(3).Trim();
				if (calc.EndsWith("__V"))
					calc = calc.Substring(0, calc.Length - 3);
				DateTime when;
				double number = Evaluate(db, calc, ticker, "", out when);
				return double.IsNaN(number) ? "N/A" : MarketData.FormatNumber(number);
			}
			string[] parts = column.Trim().Split('_');
			string field = data.FieldOf(db, column.Trim());
			string period = "";
			if (field == null && parts.Length >= 2)
			{
				field = data.FieldOf(db, parts[0]);
				period = parts[1];
			}
			if (field == "Ticker")
				return ticker;
			Point p = Select(data.FieldSeries(ticker, field, ' '), period);
			return p == null ? "N/A" : p.Value;
		}

		#endregion
	}
}
