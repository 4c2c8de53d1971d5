// Stand-in for the provider's portfolio report server (not available here): answers the /BELRIVEX report
// queries PMReports posts (portfolio, benchmark, grouping, report columns, period) with holdings blocks and
// aggregates computed from the data set, in the block layout RequestBELRIVEX reads.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DataServer
{
	public class PortfolioReports
	{
		readonly MarketData data;
		readonly ResearchRequests research;

		/// <summary>Asset-type blocks in reply order: block prefix and the companies.csv types it holds.</summary>
		static readonly string[][] AssetBlocks =
		{
			new string[] { "STOCKS", "STOCK" },
			new string[] { "ETF", "ETF" },
			new string[] { "MF", "MF" },
			new string[] { "PORTFOLIO", "" }
		};

		public PortfolioReports(MarketData data, ResearchRequests research)
		{
			this.data = data;
			this.research = research;
		}

		/// <summary>One holding of a request: ticker and its weight (fraction of the holdings' value).</summary>
		class Holding
		{
			public string Ticker;
			public double Weight;
		}

		/// <summary>
		/// A /BELRIVEX query gets the portfolio and benchmark blocks; ticker-list and screen queries
		/// (/TKRLIST or /SCREEN ... /REPORT ALL ... /ENDQUERY, the history reports) get ReportQueries;
		/// others are answered like the report writer, with a first line that carries no "/ERROR".
		/// </summary>
		public string Answer(string query)
		{
			List<string> tokens = query.Split('\t').Select(t => t.Trim()).Where(t => t.Length > 0).ToList();
			if (tokens.Count > 0 && (tokens[0].StartsWith("/TKRLIST") || tokens[0].StartsWith("/SCREEN")))
				return ReportQueries(query);
			if (tokens.Count == 0 || !tokens[0].StartsWith("/BELRIVEX"))
				return research.ReportWriter(query);

			List<Holding> portfolio = null;
			List<Holding> benchmark = null;
			// Extra benchmarks: "/ADDBENCHMARK: ..INDEX=code" blocks end their header with the code,
			// "/ADDBENCHMARKn: BENCHTYPE=PORTFOLIO;.." blocks carry their number.
			List<KeyValuePair<string, List<Holding>>> added = new List<KeyValuePair<string, List<Holding>>>();
			string groupType = "";
			string groupCode = "";
			string period = "RECENT";
			List<string> columns = new List<string>();
			string db = "DBZPM";
			for (int i = 1; i < tokens.Count; i++)
			{
				string token = tokens[i];
				if (token.StartsWith("/PORTFOLIO"))
					portfolio = Holdings(token, tokens, ref i);
				else if (token.StartsWith("/BENCHMARK:"))
					benchmark = Holdings(token, tokens, ref i);
				else if (token.StartsWith("/ADDBENCHMARK"))
				{
					string index = Setting(token, "INDEX");
					string name = index.Length > 0 ? "/ADDBENCHMARK|" + index.ToUpperInvariant() : token.Substring(0, token.IndexOf(':') < 0 ? token.Length : token.IndexOf(':'));
					added.Add(new KeyValuePair<string, List<Holding>>(name, Holdings(token, tokens, ref i)));
				}
				else if (token.StartsWith("/GROUPBY:"))
				{
					groupType = Setting(token, "GROUPTYPE");
					groupCode = Setting(token, "GROUPCODE");
				}
				else if (token.StartsWith("/PERIOD:"))
					period = Setting(token + ";", "SINGLE");
				else if (token.StartsWith("/REPORTCOLUMNS"))
				{
					while (i + 1 < tokens.Count && !tokens[i + 1].StartsWith("/"))
					{
						i++;
						string column = tokens[i];
						if (column.StartsWith("[DB]"))
							db = column.Substring(4);
						else if (column.StartsWith("[I]"))
							columns.AddRange(column.Substring(3).Split(',').Where(c => c != "1" && c != "5").Select(c => db + "|" + c));
						else if (column.StartsWith("[C]"))
							columns.Add(db + "|=" + column.Substring(3));
					}
				}
			}
			if (portfolio == null)
				return "/ERROR\r\nError: the query has no /PORTFOLIO\r\n";

			StringBuilder reply = new StringBuilder("/BELRIVEX DONE\r\n");
			Blocks(reply, "/PORTFOLIO", portfolio, columns, groupType, groupCode, period);
			if (benchmark != null)
				Blocks(reply, "/BENCHMARK", benchmark, columns, groupType, groupCode, period);
			foreach (KeyValuePair<string, List<Holding>> extra in added)
				Blocks(reply, extra.Key, extra.Value, columns, groupType, groupCode, period);
			reply.Append("/ENDQUERY\r\n");
			return reply.ToString();
		}

		/// <summary>
		/// Ticker-list queries, each "/TKRLIST t1 t2 .. /END /REPORT ALL [ENABLERECENT] [COLUMNS] db
		/// col col db col .. /END /ENDQUERY". A column token starts with spaces ("  6_11/2026_V": item,
		/// period, V); any other word switches the database for the columns after it. Per query the reply
		/// has "/TKRLIST", the tickers one a line, "/END", "/TKRLIST&lt;TAB&gt;n" (how many the data set
		/// knows), "/REPORT ALL", one row per ticker with the columns' values, "/END", "/ENDQUERY"; the
		/// whole reply starts with "DONE". The row order and the lines before the rows are what
		/// RequestRA (n-th "/REPORT ALL") and RequestPerfMeas (risk row three lines after the risk ticker)
		/// read.
		/// </summary>
		public string ReportQueries(string query)
		{
			StringBuilder reply = new StringBuilder("DONE\r\n");
			string[] tokens = query.Split('\t');
			List<string> tickers = new List<string>();
			int i = 0;
			while (i < tokens.Length)
			{
				string token = tokens[i].Trim();
				if (token.StartsWith("/TKRLIST"))
				{
					tickers = new List<string>();
					for (i++; i < tokens.Length && tokens[i].Trim() != "/END"; i++)
					{
						if (tokens[i].Trim().Length > 0)
							tickers.Add(tokens[i].Trim().TrimEnd('+').ToUpperInvariant());
					}
					reply.Append("/TKRLIST\r\n");
					foreach (string ticker in tickers)
						reply.Append(ticker).Append("\r\n");
					reply.Append("/END\r\n");
					reply.Append("/TKRLIST\t").Append(tickers.Count(data.IsKnown)).Append("\r\n");
				}
				else if (token.StartsWith("/SCREEN"))
				{
					// "/SCREEN [ENABLERECENT] db conditions /END" (an index's members over a period,
					// "  61_12/01/2026:12/11/2026_EQ_1_AND_ANY"): the tickers that meet the conditions
					// are the rows of the next report.
					string db = i + 1 < tokens.Length ? tokens[i + 1].Trim() : "DBCM";
					List<string> conditions = new List<string>();
					for (i += 2; i < tokens.Length && tokens[i].Trim() != "/END"; i++)
					{
						if (tokens[i].Trim().Length > 0)
							conditions.Add(tokens[i].Trim());
					}
					tickers = research.Screen(db, conditions);
					reply.Append("/SCREEN\t").Append(tickers.Count).Append("\r\n/END\r\n");
				}
				else if (token.StartsWith("/REPORT"))
				{
					List<string[]> columns = new List<string[]>();
					string db = "DBCM";
					for (i++; i < tokens.Length && tokens[i].Trim() != "/END"; i++)
					{
						string column = tokens[i];
						if (column.Trim().Length == 0 || column.Trim() == "[COLUMNS]")
							continue;
						if (!column.StartsWith(" ") && char.IsLetter(column[0]))
							db = column.Trim();
						else
							columns.Add(new string[] { db, column.Trim() });
					}
					reply.Append("/REPORT ALL\r\n");
					foreach (string ticker in tickers)
						reply.Append(string.Join("\t", columns.Select(c => research.ColumnValue(c[0], ticker, c[1])))).Append("\r\n");
					reply.Append("/END\r\n");
				}
				else if (token.StartsWith("/ENDQUERY"))
				{
					reply.Append("/ENDQUERY\r\n");
				}
				i++;
			}
			return reply.ToString();
		}

		/// <summary>"NAME=value" out of "…; NAME=value; …".</summary>
		static string Setting(string token, string name)
		{
			int start = token.IndexOf(name + "=", StringComparison.OrdinalIgnoreCase);
			if (start < 0)
				return "";
			start += name.Length + 1;
			int end = token.IndexOf(';', start);
			return (end < 0 ? token.Substring(start) : token.Substring(start, end - start)).Trim();
		}

		/// <summary>
		/// "INDEX=code" gives the index members (members.csv; others such as SPAL: the S&amp;P 500 flag) weighted by market
		/// value; "COLUMNS=TICKER,c2,.." is followed by "ticker,v2,.." tokens (the column list names
		/// every cell, the ticker first), weighted by the WEIGHT column, the PVALUE column or the
		/// SHARES column times the price (the PRICE column or the data set's), equal weights otherwise.
		/// </summary>
		List<Holding> Holdings(string header, List<string> tokens, ref int i)
		{
			List<Holding> holdings = new List<Holding>();
			string index = Setting(header, "INDEX");
			if (index.Length > 0)
			{
				// An index of members.csv holds its members of the newest price day; any other the S&P 500 flag's.
				bool listed = data.Members.Any(m => string.Equals(m["Index"], index, StringComparison.OrdinalIgnoreCase));
				foreach (string member in data.SecurityOrder.Where(t => listed
					? data.Prices.ContainsKey(t) && data.IsMember(index, t, data.Prices[t][0].Date)
					: data.Attribute(t, "SP500") == "1"))
					holdings.Add(new Holding { Ticker = member, Weight = MarketData.Number(Value(member, "MarketCap")) });
			}
			else
			{
				List<string> columns = Setting(header, "COLUMNS").ToUpperInvariant().Split(',').Select(c => c.Trim()).ToList();
				// The column list names the ticker cell too; a list without it names the cells after the ticker.
				if (columns[0] != "TICKER")
					columns.Insert(0, "TICKER");
				int shares = columns.IndexOf("SHARES");
				int weight = columns.IndexOf("WEIGHT");
				int value = columns.IndexOf("PVALUE");
				int price = columns.IndexOf("PRICE");
				while (i + 1 < tokens.Count && !tokens[i + 1].StartsWith("/"))
				{
					i++;
					string[] cells = tokens[i].Split(',');
					string ticker = cells[0].Trim().ToUpperInvariant();
					Func<int, double> cell = c => c >= 0 && c < cells.Length ? MarketData.Number(cells[c]) : double.NaN;
					double w = 1;
					if (weight >= 0)
						w = cell(weight);
					else if (value >= 0)
						w = cell(value);
					else if (shares >= 0)
						w = cell(shares) * (double.IsNaN(cell(price)) ? MarketData.Number(Value(ticker, "Price")) : cell(price));
					holdings.Add(new Holding { Ticker = ticker, Weight = w });
				}
			}
			double total = holdings.Where(h => !double.IsNaN(h.Weight)).Sum(h => h.Weight);
			foreach (Holding h in holdings)
				h.Weight = total > 0 && !double.IsNaN(h.Weight) ? h.Weight / total * 100 : 0;
			return holdings;
		}

		string Value(string ticker, string field)
		{
			List<Point> series = data.FieldSeries(ticker, field, ' ');
			return series.Count == 0 ? "N/A" : series[0].Value;
		}

		/// <summary>
		/// Per asset type: "{tag} - TYPE", "/COLUMN NAMES", the column names, "/TYPE", one row per
		/// holding (ticker, price, the report columns, Weight, the group column, TOP), then
		/// "/PORTFOLIO AGGREGATES - TYPE" with, per aggregate, the "/AGG: GROUPCODE=TOTAL..; AGGTYPE=.."
		/// total line, the per-group lines under the request's group code or the top holdings line under
		/// the TOPn code, then "/SECTALLOC" per-group lines (HARMONIC, their Weight the group's weight), and
		/// "/END". Every aggregate line has the holdings' column layout: label, price, report columns,
		/// Weight (sum of the weights), group code, TOP flag.
		/// </summary>
		void Blocks(StringBuilder reply, string tag, List<Holding> holdings, List<string> columns, string groupType, string groupCode, string period)
		{
			bool topGrouping = groupType.StartsWith("TOP");
			string groupColumn = groupCode.Length > 0 ? groupCode : (topGrouping ? "" : groupType);
			int top = 0;
			int.TryParse(new string(groupType.Skip(3).TakeWhile(char.IsDigit).ToArray()), out top);
			bool[] harmonic = columns.Select(IsMultiple).ToArray();
			foreach (string[] block in AssetBlocks)
			{
				List<Holding> members = block[1].Length == 0 ? holdings
					: holdings.Where(h => (data.Attribute(h.Ticker, "Type") ?? "STOCK") == block[1]).ToList();
				if (members.Count == 0)
					continue;
				List<string> names = new List<string> { "Ticker", "Price" };
				names.AddRange(columns.Select(c => c.Substring(c.IndexOf('|') + 1)));
				names.Add("Weight");
				if (groupColumn.Length > 0)
					names.Add(groupColumn);
				if (topGrouping)
					names.Add("TOP");
				// An index added as extra benchmark ("/ADDBENCHMARK|code") ends its header with the code.
				string header = tag.Contains("|") ? tag.Substring(0, tag.IndexOf('|')) + " - " + block[0] + " - " + tag.Substring(tag.IndexOf('|') + 1)
					: tag + " - " + block[0];
				// The all-holdings block is read with its column names on the fourth line.
				if (block[0] == "PORTFOLIO")
					reply.AppendFormat("{0}\r\n/COLUMN NAMES\r\n/{1}\r\n{2}\r\n", header, block[0], string.Join("\t", names));
				else
					reply.AppendFormat("{0}\r\n/COLUMN NAMES\r\n{2}\r\n/{1}\r\n", header, block[0], string.Join("\t", names));

				List<Holding> topMembers = members.OrderByDescending(h => h.Weight).Take(top).ToList();
				List<double[]> numbers = new List<double[]>();
				List<string> groups = new List<string>();
				foreach (Holding h in members)
				{
					List<string> row = new List<string> { h.Ticker, Value(h.Ticker, "Price") };
					foreach (string column in columns)
						row.Add(ColumnValue(column, h.Ticker, period));
					row.Add(MarketData.FormatNumber(h.Weight));
					string group = GroupCode(groupColumn, h.Ticker);
					if (groupColumn.Length > 0)
						row.Add(group);
					if (topGrouping)
						row.Add(topMembers.Contains(h) ? "1" : "0");
					reply.Append(string.Join("\t", row)).Append("\r\n");
					numbers.Add(row.Skip(1).Take(columns.Count + 1).Select(MarketData.Number).ToArray());
					if (!groups.Contains(group))
						groups.Add(group);
				}

				string total = "TOTAL" + (block[0] == "STOCKS" ? "ST" : block[0]);
				List<int> all = Enumerable.Range(0, members.Count).ToList();
				Func<string, List<int>> inGroup = g => all.Where(m => GroupCode(groupColumn, members[m].Ticker) == g).ToList();
				// One aggregate line: label, price and report columns combined, the members' weight, group, TOP flag.
				Func<string, string, List<int>, string, string> line = (label, aggregate, rows, group) =>
				{
					List<string> cells = new List<string> { label };
					for (int c = 0; c <= columns.Count; c++)
						cells.Add(MarketData.FormatNumber(Combine(aggregate, rows.Select(m => numbers[m][c]).ToList(),
							rows.Select(m => members[m].Weight).ToList(), c > 0 && harmonic[c - 1])));
					cells.Add(MarketData.FormatNumber(rows.Sum(m => members[m].Weight)));
					if (groupColumn.Length > 0)
						cells.Add(group);
					if (topGrouping)
						cells.Add("1");
					return string.Join("\t", cells) + "\r\n";
				};
				reply.AppendFormat("/PORTFOLIO AGGREGATES - {0}\r\n", block[0]);
				foreach (string aggregate in new string[] { "HARMONIC", "SUM", "MEDIAN", "MEAN", "HIGH", "LOW", "STD", "NUMBER" })
				{
					reply.AppendFormat("/AGG: GROUPCODE={0}; AGGTYPE={1}\r\n", total, aggregate);
					reply.Append(line(total, aggregate, all, total));
					if (topGrouping)
					{
						// The top holdings by weight, flagged 1 in the TOP column.
						reply.AppendFormat("/AGG: GROUPCODE={0}; AGGTYPE={1}\r\n", groupType, aggregate);
						reply.Append(line(groupType, aggregate, Enumerable.Range(0, members.Count).Where(m => topMembers.Contains(members[m])).ToList(), groupType));
					}
					else if (groupCode.Length > 0)
					{
						// Per group under the request's own group code; the group column carries the group.
						reply.AppendFormat("/AGG: GROUPCODE={0}; AGGTYPE={1}\r\n", groupCode, aggregate);
						foreach (string group in groups)
							reply.Append(line(group, aggregate, inGroup(group), group));
					}
				}
				if (groupColumn.Length > 0)
				{
					reply.AppendFormat("/SECTALLOC: GROUPCODE={0}; AGGTYPE=HARMONIC\r\n", total);
					foreach (string group in groups)
						reply.Append(line(group, "HARMONIC", inGroup(group), group));
				}
				reply.Append("/END\r\n");
			}
		}

		/// <summary>Price multiples (P/E, price to x, enterprise value to x) are averaged harmonically.</summary>
		bool IsMultiple(string column)
		{
			string db = column.Substring(0, column.IndexOf('|'));
			string item = column.Substring(column.IndexOf('|') + 1);
			string field = item.StartsWith("=") ? null : data.FieldOf(db, item);
			return field != null && (field.StartsWith("PE") || field.StartsWith("PriceTo") || field.StartsWith("EnterpriseValueTo"));
		}

		/// <summary>A report column: a database item ("DBZPM|12") or a calc ("DBZPM|=i12/i13") for the ticker.</summary>
		string ColumnValue(string column, string ticker, string period)
		{
			string db = column.Substring(0, column.IndexOf('|'));
			string item = column.Substring(column.IndexOf('|') + 1);
			string date = period.Equals("RECENT", StringComparison.OrdinalIgnoreCase) ? "" : period;
			if (date.Length == 6)
				date = date + "28";
			if (item.StartsWith("="))
			{
				string line = string.Join("\t", new string[] { db, "0", item.Substring(1), date, ticker, "V" });
				string reply = research.Header(line + "\t");
				string[] lines = reply.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
				return lines.Length > 1 ? lines[1].Split('\t')[0] : "N/A";
			}
			return research.ColumnValue(db, ticker, item + "_" + (date.Length > 0 ? date : "#1"));
		}

		/// <summary>The holding's code in the grouping (GSECT, XSECT/SECT, RSECT, XIND, MIND), "N/A" without one.</summary>
		string GroupCode(string groupColumn, string ticker)
		{
			string column;
			switch (groupColumn.ToUpperInvariant())
			{
				case "XIND": column = "SubInd"; break;
				case "MIND": column = "MInd"; break;
				case "GSECT": column = "GSector"; break;
				case "RSECT": column = "RussellSector"; break;
				default: column = "Sector"; break;
			}
			string code = data.Attribute(ticker, column);
			return string.IsNullOrEmpty(code) ? "N/A" : code;
		}

		/// <summary>
		/// One aggregate of a column over holdings (missing values left out): HARMONIC is the portfolio
		/// average, weighted by the holdings' weights (harmonic over positive values for price multiples,
		/// arithmetic otherwise); SUM, MEDIAN, MEAN, HIGH, LOW, STD (sample) and NUMBER (count) are plain.
		/// </summary>
		static double Combine(string aggregate, List<double> values, List<double> weights, bool harmonic)
		{
			List<int> present = Enumerable.Range(0, values.Count).Where(i => !double.IsNaN(values[i])).ToList();
			if (aggregate == "NUMBER")
				return present.Count;
			if (present.Count == 0)
				return double.NaN;
			List<double> v = present.Select(i => values[i]).ToList();
			switch (aggregate)
			{
				case "SUM":
					return v.Sum();
				case "MEAN":
					return v.Average();
				case "HIGH":
					return v.Max();
				case "LOW":
					return v.Min();
				case "STD":
				{
					if (v.Count < 2)
						return double.NaN;
					double mean = v.Average();
					return Math.Sqrt(v.Sum(x => (x - mean) * (x - mean)) / (v.Count - 1));
				}
				case "MEDIAN":
				{
					List<double> sorted = v.OrderBy(x => x).ToList();
					int m = sorted.Count / 2;
					return sorted.Count % 2 == 1 ? sorted[m] : (sorted[m - 1] + sorted[m]) / 2;
				}
				default:
				{
					double weightSum = 0, total = 0;
					foreach (int i in present)
					{
						if (harmonic && values[i] <= 0)
							continue;
						weightSum += weights[i];
						total += harmonic ? weights[i] / values[i] : weights[i] * values[i];
					}
					if (harmonic)
						return total > 0 ? weightSum / total : double.NaN;
					return weightSum > 0 ? total / weightSum : double.NaN;
				}
			}
		}
	}
}
