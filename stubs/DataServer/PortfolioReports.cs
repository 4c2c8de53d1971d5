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
		/// A /BELRIVEX query gets the portfolio and benchmark blocks; any other query (/TKRLIST ...
		/// /REPORT ALL ... /ENDQUERY) is answered like the report writer, with a first line that
		/// carries no "/ERROR".
		/// </summary>
		public string Answer(string query)
		{
			List<string> tokens = query.Split('\t').Select(t => t.Trim()).Where(t => t.Length > 0).ToList();
			if (tokens.Count == 0 || !tokens[0].StartsWith("/BELRIVEX"))
				return research.ReportWriter(query);

			List<Holding> portfolio = null;
			List<Holding> benchmark = null;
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
			reply.Append("/ENDQUERY\r\n");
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
		/// "INDEX=code" gives the index members (SPAL: the S&amp;P 500 flag) weighted by market
		/// value; "COLUMNS=c1,c2" is followed by "TICKER,v1,v2" tokens, weighted by the SHARES
		/// (times price) or WEIGHT column, equal weights otherwise.
		/// </summary>
		List<Holding> Holdings(string header, List<string> tokens, ref int i)
		{
			List<Holding> holdings = new List<Holding>();
			string index = Setting(header, "INDEX");
			if (index.Length > 0)
			{
				foreach (string member in data.SecurityOrder.Where(t => data.Attribute(t, "SP500") == "1"))
					holdings.Add(new Holding { Ticker = member, Weight = MarketData.Number(Value(member, "MarketCap")) });
			}
			else
			{
				string[] columns = Setting(header, "COLUMNS").ToUpperInvariant().Split(',');
				int shares = Array.IndexOf(columns, "SHARES");
				int weight = Array.IndexOf(columns, "WEIGHT");
				while (i + 1 < tokens.Count && !tokens[i + 1].StartsWith("/"))
				{
					i++;
					string[] cells = tokens[i].Split(',');
					double w = 1;
					if (shares >= 0 && shares + 1 < cells.Length)
						w = MarketData.Number(cells[shares + 1]) * MarketData.Number(Value(cells[0], "Price"));
					else if (weight >= 0 && weight + 1 < cells.Length)
						w = MarketData.Number(cells[weight + 1]);
					holdings.Add(new Holding { Ticker = cells[0].Trim().ToUpperInvariant(), Weight = w });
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
		/// holding (ticker, price, the report columns, Weight, the group column), then
		/// "/PORTFOLIO AGGREGATES - TYPE" with "/AGG: GROUPCODE=TOTAL..; AGGTYPE=.." lines for the
		/// total, per group and top lines, "/SECTALLOC" group weights, and "/END".
		/// </summary>
		void Blocks(StringBuilder reply, string tag, List<Holding> holdings, List<string> columns, string groupType, string groupCode, string period)
		{
			string groupColumn = groupCode.Length > 0 ? groupCode : (groupType.StartsWith("TOP") ? "" : groupType);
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
				if (groupType.StartsWith("TOP"))
					names.Add("TOP");
				// The all-holdings block is read with its column names on the fourth line.
				if (block[0] == "PORTFOLIO")
					reply.AppendFormat("{0} - {1}\r\n/COLUMN NAMES\r\n/{1}\r\n{2}\r\n", tag, block[0], string.Join("\t", names));
				else
					reply.AppendFormat("{0} - {1}\r\n/COLUMN NAMES\r\n{2}\r\n/{1}\r\n", tag, block[0], string.Join("\t", names));

				int top = 0;
				int.TryParse(new string(groupType.Skip(3).TakeWhile(char.IsDigit).ToArray()), out top);
				List<Holding> byWeight = members.OrderByDescending(h => h.Weight).ToList();
				List<double[]> numbers = new List<double[]>();
				Dictionary<string, double> groupWeights = new Dictionary<string, double>();
				foreach (Holding h in members)
				{
					List<string> row = new List<string> { h.Ticker, Value(h.Ticker, "Price") };
					foreach (string column in columns)
						row.Add(ColumnValue(column, h.Ticker, period));
					row.Add(MarketData.FormatNumber(h.Weight));
					string group = GroupName(groupColumn, h.Ticker);
					if (groupColumn.Length > 0)
						row.Add(group);
					if (groupType.StartsWith("TOP"))
						row.Add(byWeight.IndexOf(h) < top ? "1" : "0");
					reply.Append(string.Join("\t", row)).Append("\r\n");
					numbers.Add(row.Skip(1).Take(columns.Count + 2).Select(MarketData.Number).ToArray());
					double sum;
					groupWeights.TryGetValue(group, out sum);
					groupWeights[group] = sum + h.Weight;
				}

				string total = "TOTAL" + (block[0] == "STOCKS" ? "ST" : block[0]);
				reply.AppendFormat("/PORTFOLIO AGGREGATES - {0}\r\n", block[0]);
				foreach (string aggregate in new string[] { "HARMONIC", "SUM", "MEDIAN", "MEAN", "HI", "LOW" })
				{
					reply.AppendFormat("/AGG: GROUPCODE={0}; AGGTYPE={1}\r\n", total, aggregate);
					reply.Append(total);
					for (int c = 0; c < columns.Count + 2; c++)
					{
						List<double> values = numbers.Select(n => n[c]).ToList();
						List<double> weights = members.Select(h => h.Weight).ToList();
						reply.Append('\t').Append(MarketData.FormatNumber(Combine(aggregate, values, weights)));
					}
					reply.Append("\r\n");
					if (groupCode.Length > 0)
					{
						// Per group: "group<TAB>values" under the portfolio's own group code.
						reply.AppendFormat("/AGG: GROUPCODE={0}; AGGTYPE={1}\r\n", groupCode, aggregate);
						foreach (string group in groupWeights.Keys)
						{
							List<int> inGroup = Enumerable.Range(0, members.Count).Where(m => GroupName(groupColumn, members[m].Ticker) == group).ToList();
							reply.Append(group);
							for (int c = 0; c < columns.Count + 2; c++)
								reply.Append('\t').Append(MarketData.FormatNumber(Combine(aggregate, inGroup.Select(m => numbers[m][c]).ToList(), inGroup.Select(m => members[m].Weight).ToList())));
							reply.Append("\r\n");
						}
					}
				}
				if (groupColumn.Length > 0)
				{
					reply.AppendFormat("/SECTALLOC: GROUPCODE={0}; AGGTYPE=WEIGHT\r\n", total);
					foreach (KeyValuePair<string, double> g in groupWeights)
						reply.AppendFormat("{0}\t{1}\r\n", g.Key, MarketData.FormatNumber(g.Value));
				}
				reply.Append("/END\r\n");
			}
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

		string GroupName(string groupColumn, string ticker)
		{
			string kind = groupColumn.ToUpperInvariant();
			string column = kind == "XIND" ? "SubInd" : kind == "MIND" ? "MInd" : kind == "GSECT" ? "GSector" : "Sector";
			string code = data.Attribute(ticker, column);
			string name;
			if (code != null && data.GroupNames.TryGetValue((kind == "XIND" || kind == "MIND" || kind == "GSECT" ? kind : "SECT") + "|" + code, out name))
				return name;
			return "Other";
		}

		static double Combine(string aggregate, List<double> values, List<double> weights)
		{
			List<int> present = Enumerable.Range(0, values.Count).Where(i => !double.IsNaN(values[i])).ToList();
			if (present.Count == 0)
				return double.NaN;
			List<double> v = present.Select(i => values[i]).ToList();
			switch (aggregate)
			{
				case "SUM":
					return v.Sum();
				case "MEAN":
					return v.Average();
				case "HI":
					return v.Max();
				case "LOW":
					return v.Min();
				case "MEDIAN":
				{
					List<double> sorted = v.OrderBy(x => x).ToList();
					int m = sorted.Count / 2;
					return sorted.Count % 2 == 1 ? sorted[m] : (sorted[m - 1] + sorted[m]) / 2;
				}
				default:
				{
					// Weighted harmonic mean over positive values.
					double weightSum = 0, inverse = 0;
					foreach (int i in present)
					{
						if (values[i] <= 0)
							continue;
						weightSum += weights[i];
						inverse += weights[i] / values[i];
					}
					return inverse > 0 ? weightSum / inverse : double.NaN;
				}
			}
		}
	}
}
