// Stand-in for the provider's research database (not available here): the small data set in data/*.csv
// (securities, item codes, prices, fundamentals, estimates, surprises, economic series) and the lookups the
// stand-in data server answers from.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace DataServer
{
	/// <summary>One daily price row.</summary>
	public class PriceRow
	{
		public DateTime Date;
		public double Open;
		public double High;
		public double Low;
		public double Close;
		public double Volume;
	}

	/// <summary>One point of a series: a date and a value (a number or a text).</summary>
	public class Point
	{
		public DateTime Date;
		public string Value;

		public Point(DateTime date, string value)
		{
			Date = date;
			Value = value;
		}
	}

	public class MarketData
	{
		public static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

		/// <summary>Rows of companies.csv by ticker (upper case); each row maps column name to value.</summary>
		public readonly Dictionary<string, Dictionary<string, string>> Securities = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
		/// <summary>Ticker order as in companies.csv.</summary>
		public readonly List<string> SecurityOrder = new List<string>();
		/// <summary>Group names by kind and code, e.g. ("SECT","10") -> "Computer and Technology".</summary>
		public readonly Dictionary<string, string> GroupNames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		/// <summary>Field names by database and item, key "DB|ITEM".</summary>
		public readonly Dictionary<string, string> Fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		/// <summary>Prices by ticker, newest first.</summary>
		public readonly Dictionary<string, List<PriceRow>> Prices = new Dictionary<string, List<PriceRow>>(StringComparer.OrdinalIgnoreCase);
		/// <summary>Series of values.csv by "TICKER|Field", newest first.</summary>
		public readonly Dictionary<string, List<Point>> Series = new Dictionary<string, List<Point>>(StringComparer.OrdinalIgnoreCase);
		/// <summary>News items of news.csv (Id, Ticker, Date, Headline), newest first.</summary>
		public readonly List<Dictionary<string, string>> News = new List<Dictionary<string, string>>();
		/// <summary>Rights of rights.csv in file order.</summary>
		public readonly List<KeyValuePair<string, string>> Rights = new List<KeyValuePair<string, string>>();
		/// <summary>Accounts of users.csv (User, Password) that sign-in accepts besides the configured one.</summary>
		public readonly Dictionary<string, string> Users = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		/// <summary>Rows of members.csv (Index, Ticker, From, To): who belonged to an index or ETF when.</summary>
		public readonly List<Dictionary<string, string>> Members = new List<Dictionary<string, string>>();
		/// <summary>Rows of synonyms.csv (Key, Words): the navigation search's synonyms.</summary>
		public readonly List<Dictionary<string, string>> Synonyms = new List<Dictionary<string, string>>();
		/// <summary>Rows of economics.csv (Id, Category, Title, Frequency, Units, SeasonalAdjustment, LastUpdated, Notes): the Macro Table's series.</summary>
		public readonly List<Dictionary<string, string>> Economics = new List<Dictionary<string, string>>();

		public MarketData(string dataDir)
		{
			foreach (Dictionary<string, string> row in ReadCsv(Path.Combine(dataDir, "companies.csv")))
			{
				Securities[row["Ticker"]] = row;
				SecurityOrder.Add(row["Ticker"].ToUpperInvariant());
			}
			foreach (Dictionary<string, string> row in ReadCsv(Path.Combine(dataDir, "groups.csv")))
			{
				GroupNames[row["Kind"] + "|" + row["Code"]] = row["Name"];
			}
			foreach (Dictionary<string, string> row in ReadCsv(Path.Combine(dataDir, "fields.csv")))
			{
				Fields[row["Db"] + "|" + row["Item"]] = row["Field"];
			}
			foreach (Dictionary<string, string> row in ReadCsv(Path.Combine(dataDir, "prices.csv")))
			{
				List<PriceRow> list;
				if (!Prices.TryGetValue(row["Ticker"], out list))
				{
					list = new List<PriceRow>();
					Prices[row["Ticker"]] = list;
				}
				list.Add(new PriceRow
				{
					Date = DateTime.ParseExact(row["Date"], "yyyy-MM-dd", Invariant),
					Open = double.Parse(row["Open"], Invariant),
					High = double.Parse(row["High"], Invariant),
					Low = double.Parse(row["Low"], Invariant),
					Close = double.Parse(row["Close"], Invariant),
					Volume = double.Parse(row["Volume"], Invariant)
				});
			}
			foreach (List<PriceRow> list in Prices.Values)
			{
				list.Sort((a, b) => b.Date.CompareTo(a.Date));
			}
			foreach (Dictionary<string, string> row in ReadCsv(Path.Combine(dataDir, "values.csv")))
			{
				string key = row["Ticker"] + "|" + row["Field"];
				List<Point> list;
				if (!Series.TryGetValue(key, out list))
				{
					list = new List<Point>();
					Series[key] = list;
				}
				list.Add(new Point(DateTime.ParseExact(row["Date"], "yyyy-MM-dd", Invariant), row["Value"]));
			}
			foreach (List<Point> list in Series.Values)
			{
				list.Sort((a, b) => b.Date.CompareTo(a.Date));
			}
			foreach (Dictionary<string, string> row in ReadCsv(Path.Combine(dataDir, "news.csv")))
			{
				News.Add(row);
			}
			News.Sort((a, b) => string.CompareOrdinal(b["Date"], a["Date"]));
			foreach (Dictionary<string, string> row in ReadCsv(Path.Combine(dataDir, "rights.csv")))
			{
				Rights.Add(new KeyValuePair<string, string>(row["Service"], row["Value"]));
			}
			string usersFile = Path.Combine(dataDir, "users.csv");
			if (File.Exists(usersFile))
				foreach (Dictionary<string, string> row in ReadCsv(usersFile))
					Users[row["User"]] = row["Password"];
			string membersFile = Path.Combine(dataDir, "members.csv");
			if (File.Exists(membersFile))
				Members.AddRange(ReadCsv(membersFile));
			string synonymsFile = Path.Combine(dataDir, "synonyms.csv");
			if (File.Exists(synonymsFile))
				Synonyms.AddRange(ReadCsv(synonymsFile));
			string economicsFile = Path.Combine(dataDir, "economics.csv");
			if (File.Exists(economicsFile))
				Economics.AddRange(ReadCsv(economicsFile));
		}

		/// <summary>Reads a comma-separated file with a header line; lines starting with '#' are comments.</summary>
		static IEnumerable<Dictionary<string, string>> ReadCsv(string path)
		{
			string[] header = null;
			foreach (string line in File.ReadAllLines(path))
			{
				if (line.Length == 0 || line.StartsWith("#"))
					continue;
				string[] cells = line.Split(',');
				if (header == null)
				{
					header = cells;
					continue;
				}
				Dictionary<string, string> row = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
				for (int i = 0; i < header.Length; i++)
				{
					row[header[i]] = i < cells.Length ? cells[i] : "";
				}
				yield return row;
			}
		}

		/// <summary>The field an item code names in a database, or null. Databases without their own entry fall back to DBCM.</summary>
		public string FieldOf(string db, string item)
		{
			string field;
			if (Fields.TryGetValue(db + "|" + item, out field))
				return field;
			if (Fields.TryGetValue("DBCM|" + item, out field))
				return field;
			return null;
		}

		/// <summary>The field an item code names, or the item itself taken as a field name ("EPS", "Sales").</summary>
		public string FieldOrName(string db, string item)
		{
			return FieldOf(db, item) ?? item;
		}

		/// <summary>Whether fields.csv names items of the database.</summary>
		public bool IsDatabase(string db)
		{
			return Fields.Keys.Any(k => k.StartsWith(db + "|", StringComparison.OrdinalIgnoreCase));
		}

		public bool IsKnown(string ticker)
		{
			return ticker != null && Securities.ContainsKey(Alias(ticker));
		}

		/// <summary>The programs' other names of the S&amp;P 500 (SPX, SP500 of the monthly index database, SP5M market-weighted, SP5E equal-weighted) are the SPAL index here.</summary>
		public static string Alias(string ticker)
		{
			switch (ticker.ToUpperInvariant())
			{
				case "SPX":
				case "SP500":
				case "SP5M":
				case "SP5E":
					return "SPAL";
			}
			return ticker;
		}

		public string Attribute(string ticker, string column)
		{
			Dictionary<string, string> row;
			string value;
			if (ticker != null && Securities.TryGetValue(Alias(ticker), out row) && row.TryGetValue(column, out value))
				return value;
			return null;
		}

		/// <summary>
		/// All points of a field for a ticker, newest first: a values.csv series, a price series
		/// ("Price", "Open", ..., optionally ":D/W/M/Q/Y"), a company attribute as one point, or a
		/// ratio computed from these. Empty when the data set has nothing for it.
		/// </summary>
		public List<Point> FieldSeries(string ticker, string field, char frequency)
		{
			List<Point> result = new List<Point>();
			if (ticker == null || field == null)
				return result;
			ticker = Alias(ticker);
			int colon = field.IndexOf(':');
			if (colon > 0)
			{
				frequency = field[colon + 1];
				field = field.Substring(0, colon);
			}
			List<Point> stored;
			if (Series.TryGetValue(ticker + "|" + field, out stored))
			{
				return frequency == 'D' || frequency == ' ' ? stored : Resample(stored, frequency);
			}
			if (field.IndexOf('(') > 0 && field.EndsWith(")"))
			{
				return Resample(Derived(ticker, field), frequency);
			}
			List<PriceRow> prices;
			Prices.TryGetValue(ticker, out prices);
			switch (field)
			{
				case "Price":
				case "Close":
				case "PriceClose":
					return PriceSeries(prices, frequency, p => p.Close);
				case "Open":
					return PriceSeries(prices, frequency, p => p.Open, v => v.Last());
				case "High":
					return PriceSeries(prices, frequency, p => p.High, Enumerable.Max);
				case "Low":
					return PriceSeries(prices, frequency, p => p.Low, Enumerable.Min);
				case "Volume":
					return PriceSeries(prices, frequency, p => p.Volume, Enumerable.Sum);
				case "TotalReturn":
					return TotalReturn(ticker, prices, frequency);
				case "MonthlyReturn":
					return Returns(ticker, PriceSeries(prices, 'M', p => p.Close));
				case "DailyReturn":
				{
					// The daily holding-period return at a date runs to the next trading day, as the reports'
					// own ETF return (i6[DATE+1D] over i6[DATE]) reads it; they ask it at each period's day before.
					List<Point> daily = PriceSeries(prices, 'D', p => p.Close);
					return Returns(ticker, daily).Select((p, i) => new Point(daily[i + 1].Date, p.Value)).ToList();
				}
				case "PriceDate":
					if (prices != null && prices.Count > 0)
						result.Add(new Point(prices[0].Date, prices[0].Date.ToString("MM/dd/yyyy", Invariant)));
					return result;
			}
			string attribute = Attribute(ticker, field);
			if (attribute != null)
			{
				DateTime when = prices != null && prices.Count > 0 ? prices[0].Date : DateTime.Today;
				result.Add(new Point(when, attribute));
				return result;
			}
			double computed = Computed(ticker, field, prices);
			if (!double.IsNaN(computed))
			{
				result.Add(new Point(prices[0].Date, FormatNumber(computed)));
			}
			return result;
		}

		/// <summary>
		/// Quarterly series derived from stored ones (newest first), named "Function(Field)" or
		/// "Function(Field;Field)", arguments may be derived series themselves:
		/// TTM(F) the sum of the last four points; YoY(F) (QoQ(F)) the change in percent against the point
		/// four quarters (one quarter) earlier; TTMChange(F) the change in percent of the TTM sum against the
		/// quarter before; YoYEstimate(E;A) the estimate E against A four quarters before E's date;
		/// TTMChangeEstimate(E;A) the TTM sum with E's quarter in place of A's, against A's TTM sum
		/// of the quarter before; Annual(F) F's points at the fiscal year end month (FiscalMonthEnd, else
		/// December), the per fiscal year series; Ratio(A;B) A divided by B at B's dates; DateNumber(F) F's date
		/// values as yyyyMMdd; PriceTo(A) and PriceTo(A;S) daily price multiples (see there).
		/// </summary>
		List<Point> Derived(string ticker, string name)
		{
			int open = name.IndexOf('(');
			string function = name.Substring(0, open);
			List<string> arguments = new List<string>();
			int depth = 0, start = open + 1;
			for (int i = start; i < name.Length - 1; i++)
			{
				if (name[i] == '(') depth++;
				else if (name[i] == ')') depth--;
				else if (name[i] == ';' && depth == 0)
				{
					arguments.Add(name.Substring(start, i - start));
					start = i + 1;
				}
			}
			arguments.Add(name.Substring(start, name.Length - 1 - start));
			if (function == "Member" || function == "MemberWeight")
				return Membership(ticker, arguments[0], function == "MemberWeight");
			if (function == "DateNumber")
			{
				// Date values (MM/dd/yyyy) as yyyyMMdd numbers, the form the surprise views read report dates in.
				List<Point> dates = new List<Point>();
				foreach (Point p in FieldSeries(ticker, arguments[0], ' '))
				{
					DateTime when;
					if (DateTime.TryParseExact(p.Value, "MM/dd/yyyy", Invariant, DateTimeStyles.None, out when))
						dates.Add(new Point(p.Date, when.ToString("yyyyMMdd", Invariant)));
				}
				return dates;
			}
			List<List<Point>> series = arguments.Select(a => FieldSeries(ticker, a, ' ').Where(p => !double.IsNaN(Number(p.Value))).ToList()).ToList();
			List<Point> a0 = series[0];
			List<Point> result = new List<Point>();
			switch (function)
			{
				case "Annual":
				{
					Point fiscal = FieldSeries(ticker, "FiscalMonthEnd", ' ').FirstOrDefault();
					int month = fiscal == null || double.IsNaN(Number(fiscal.Value)) ? 12 : (int)Number(fiscal.Value);
					result.AddRange(a0.Where(p => p.Date.Month == month));
					break;
				}
				case "TTM":
					for (int i = 0; i + 3 < a0.Count; i++)
						result.Add(new Point(a0[i].Date, FormatNumber(a0.Skip(i).Take(4).Sum(p => Number(p.Value)))));
					break;
				case "YoY":
					for (int i = 0; i + 4 < a0.Count; i++)
						result.Add(new Point(a0[i].Date, FormatNumber(Percent(Number(a0[i].Value), Number(a0[i + 4].Value)))));
					break;
				case "TTMChange":
					return Derived(ticker, "QoQ(TTM(" + arguments[0] + "))");
				case "QoQ":
					for (int i = 0; i + 1 < a0.Count; i++)
						result.Add(new Point(a0[i].Date, FormatNumber(Percent(Number(a0[i].Value), Number(a0[i + 1].Value)))));
					break;
				case "YoYEstimate":
				case "TTMChangeEstimate":
				{
					if (series.Count < 2)
						break;
					List<Point> actual = series[1];
					foreach (Point e in a0)
					{
						int j = actual.FindIndex(p => p.Date == e.Date);
						if (j < 0 || j + 4 >= actual.Count)
							continue;
						double estimate = Number(e.Value);
						double value = function == "YoYEstimate"
							? Percent(estimate, Number(actual[j + 4].Value))
							: Percent(estimate + actual.Skip(j + 1).Take(3).Sum(p => Number(p.Value)), actual.Skip(j + 1).Take(4).Sum(p => Number(p.Value)));
						result.Add(new Point(e.Date, FormatNumber(value)));
					}
					break;
				}
				case "PriceTo":
				{
					// Daily: the close over the per-share amount A (PriceTo(A)), or the close times the
					// shares S over the amount A (PriceTo(A;S)), each from its newest point at or before the day.
					List<PriceRow> days;
					if (!Prices.TryGetValue(ticker, out days))
						break;
					foreach (PriceRow day in days)
					{
						Point amount = a0.FirstOrDefault(p => p.Date <= day.Date);
						Point shares = series.Count > 1 ? series[1].FirstOrDefault(p => p.Date <= day.Date) : null;
						if (amount == null || (series.Count > 1 && shares == null))
							continue;
						double value = Ratio(day.Close * (shares == null ? 1 : Number(shares.Value)), Number(amount.Value));
						if (!double.IsNaN(value))
							result.Add(new Point(day.Date, FormatNumber(value)));
					}
					break;
				}
				case "Ratio":
				case "Percent":
				{
					if (series.Count < 2)
						break;
					foreach (Point b in series[1])
					{
						Point a = a0.FirstOrDefault(p => p.Date == b.Date);
						double divisor = Number(b.Value);
						if (a != null && divisor != 0)
							result.Add(new Point(b.Date, FormatNumber(Number(a.Value) / divisor * (function == "Percent" ? 100 : 1))));
					}
					break;
				}
				case "Multiple":
				case "PercentOf":
				case "Yield":
				{
					// A price multiple over time: each point of the first series over the second's value
					// last reported on or before it (its oldest value before its first report).
					// PercentOf gives the same quotient in percent (returns, debt ratios), Yield the
					// inverse in percent (earnings, dividend and cash flow yields over the price).
					if (series.Count < 2 || series[1].Count == 0)
						break;
					foreach (Point a in a0)
					{
						Point b = series[1].FirstOrDefault(p => p.Date <= a.Date) ?? series[1].Last();
						double divisor = Number(b.Value);
						if (function == "Yield" && Number(a.Value) > 0)
							result.Add(new Point(a.Date, FormatNumber(divisor / Number(a.Value) * 100)));
						else if (function != "Yield" && divisor > 0)
							result.Add(new Point(a.Date, FormatNumber(Number(a.Value) / divisor * (function == "PercentOf" ? 100 : 1))));
					}
					break;
				}
			}
			return result;
		}

		/// <summary>The change from before to now in percent of before's size; NaN when before is 0.</summary>
		static double Percent(double now, double before)
		{
			return before == 0 ? double.NaN : (now - before) / Math.Abs(before) * 100;
		}

		/// <summary>Values the data set does not store but derives from prices and fundamentals; NaN when not possible.</summary>
		double Computed(string ticker, string field, List<PriceRow> prices)
		{
			if (prices == null || prices.Count == 0)
				return double.NaN;
			double last = prices[0].Close;
			switch (field)
			{
				case "High52W":
					return prices.TakeWhile(p => p.Date > prices[0].Date.AddYears(-1)).Max(p => p.High);
				case "Low52W":
					return prices.TakeWhile(p => p.Date > prices[0].Date.AddYears(-1)).Min(p => p.Low);
				case "AverageVolume20D":
					return prices.Take(20).Average(p => p.Volume);
				case "PriceChange1D":
					return prices.Count > 1 ? (last / prices[1].Close - 1) * 100 : double.NaN;
				case "PriceChange4W":
					return Change(prices, prices[0].Date.AddDays(-28));
				case "PriceChange52W":
					return Change(prices, prices[0].Date.AddYears(-1));
				case "MarketCap":
					return last * Number(LatestValue(ticker, "SharesOutstanding"));
				case "PE":
				{
					List<Point> eps;
					if (!Series.TryGetValue(ticker + "|EPS", out eps) || eps.Count < 4)
						return double.NaN;
					double ttm = eps.Take(4).Sum(p => Number(p.Value));
					return ttm > 0 ? last / ttm : double.NaN;
				}
				case "PriceToBook":
					return last / Number(LatestValue(ticker, "BookValuePerShare"));
				case "DividendYield":
				{
					List<Point> dividends;
					if (!Series.TryGetValue(ticker + "|Dividend", out dividends))
						return 0;
					return dividends.Take(4).Sum(p => Number(p.Value)) / last * 100;
				}
			}
			return ReportItem(ticker, field, prices);
		}

		/// <summary>
		/// The portfolio report items (DBZPM): multiples, yields, margins, returns, debt ratios and growth
		/// rates from the latest price, the trailing four quarters (TTM) of Sales, NetIncome and EPS, and
		/// the latest balance sheet, cash flow and estimate values. Amounts are in $ millions, shares in
		/// millions; percentages are given as percent. NaN when a figure is missing or a divisor is not positive.
		/// </summary>
		double ReportItem(string ticker, string field, List<PriceRow> prices)
		{
			double last = prices[0].Close;
			DateTime asOf = prices[0].Date;
			Func<string, double> latest = f => Number(LatestValue(ticker, f));
			double marketCap = last * latest("SharesOutstanding");
			double equity = latest("BookValuePerShare") * latest("SharesOutstanding");
			double debt = latest("TotalDebt");
			double capital = equity + debt;
			switch (field)
			{
				case "PEForward12M":
				{
					// FY1 and FY2 estimates blended by the part of a year left until FY1 ends.
					List<Point> fy1;
					if (!Series.TryGetValue(ticker + "|EPSEstimateFY1", out fy1) || fy1.Count == 0)
						return double.NaN;
					double left = Math.Max(0, Math.Min(1, (fy1[0].Date - asOf).TotalDays / 365.0));
					return Ratio(last, Number(fy1[0].Value) * left + latest("EPSEstimateFY2") * (1 - left));
				}
				case "PEFY1":
					return Ratio(last, latest("EPSEstimateFY1"));
				case "PEFY2":
					return Ratio(last, latest("EPSEstimateFY2"));
				case "PEG":
					return Ratio(Ratio(last, latest("EPSEstimateFY1")), latest("EPSGrowthLTEstimate"));
				case "PriceToSales":
					return Ratio(marketCap, Trailing(ticker, "Sales"));
				case "SalesToPrice":
					return Ratio(Trailing(ticker, "Sales"), marketCap);
				case "PriceToTangibleBook":
					return Ratio(marketCap, equity - latest("IntangibleAssets"));
				case "PriceToCashFlow":
					return Ratio(marketCap, latest("OperatingCashFlowTTM"));
				case "PriceToFreeCashFlow":
					return Ratio(marketCap, latest("OperatingCashFlowTTM") - latest("CapitalExpenditureTTM"));
				case "EnterpriseValueToSales":
					return Ratio(marketCap + debt - latest("Cash"), Trailing(ticker, "Sales"));
				case "EnterpriseValueToEBITDA":
					return Ratio(marketCap + debt - latest("Cash"), latest("EBITDATTM"));
				case "BookToPrice":
					return Ratio(latest("BookValuePerShare"), last);
				case "EBITDAToPrice":
					return Ratio(latest("EBITDATTM"), marketCap);
				case "EarningsYield":
					return Ratio(Trailing(ticker, "EPS"), last) * 100;
				case "CashFlowYield":
					return Ratio(latest("OperatingCashFlowTTM"), marketCap) * 100;
				case "FreeCashFlowYield":
					return Ratio(latest("OperatingCashFlowTTM") - latest("CapitalExpenditureTTM"), marketCap) * 100;
				case "GrossMargin":
					return Ratio(latest("GrossProfitTTM"), Trailing(ticker, "Sales")) * 100;
				case "EBITMargin":
					return Ratio(latest("EBITTTM"), Trailing(ticker, "Sales")) * 100;
				case "EBITDAMargin":
					return Ratio(latest("EBITDATTM"), Trailing(ticker, "Sales")) * 100;
				case "PretaxMargin":
					return Ratio(latest("PretaxIncomeTTM"), Trailing(ticker, "Sales")) * 100;
				case "NetMargin":
					return Ratio(Trailing(ticker, "NetIncome"), Trailing(ticker, "Sales")) * 100;
				case "ReturnOnEquity":
					return Ratio(Trailing(ticker, "NetIncome"), equity) * 100;
				case "ReturnOnAssets":
					return Ratio(Trailing(ticker, "NetIncome"), latest("TotalAssets")) * 100;
				case "ReturnOnInvestedCapital":
					return Ratio(Trailing(ticker, "NetIncome"), capital - latest("Cash")) * 100;
				case "ReturnOnCapital":
					return Ratio(latest("EBITTTM"), capital) * 100;
				case "ReturnOnTangibleEquity":
					return Ratio(Trailing(ticker, "NetIncome"), equity - latest("IntangibleAssets")) * 100;
				case "LongTermDebtToEquity":
					return Ratio(latest("LongTermDebt"), equity) * 100;
				case "LongTermDebtToCapital":
					return Ratio(latest("LongTermDebt"), capital) * 100;
				case "NetDebtToCapital":
					return Ratio(debt - latest("Cash"), capital) * 100;
				case "TotalDebtToCapital":
					return Ratio(debt, capital) * 100;
				case "CapitalToLongTermDebt":
					return Ratio(capital, latest("LongTermDebt"));
				case "CapitalToTotalDebt":
					return Ratio(capital, debt);
				case "PriceChange13W":
					return Change(prices, asOf.AddDays(-91));
				case "PriceChange26W":
					return Change(prices, asOf.AddDays(-182));
				case "PriceChangeYTD":
					return Change(prices, new DateTime(asOf.Year, 1, 1).AddDays(-1));
				case "SalesGrowth5Y":
					return LeastSquaresGrowth(ticker, "SalesAnnual");
				case "EPSGrowth5Y":
					return LeastSquaresGrowth(ticker, "EPSAnnual");
				case "SalesGrowthFY1":
					return (Ratio(latest("SalesEstimateFY1"), latest("SalesAnnual")) - 1) * 100;
				case "EPSGrowthFY1":
					return (Ratio(latest("EPSEstimateFY1"), latest("EPSAnnual")) - 1) * 100;
				case "EPSEstimateFY1Change13W":
					return (Ratio(latest("EPSEstimateFY1"), latest("EPSEstimateFY1Prior13W")) - 1) * 100;
				case "SalesEstimateFY1Change13W":
					return (Ratio(latest("SalesEstimateFY1"), latest("SalesEstimateFY1Prior13W")) - 1) * 100;
				case "DividendGrowth1Y":
					return DividendGrowth(ticker, asOf, 1);
				case "DividendGrowth3Y":
					return DividendGrowth(ticker, asOf, 3);
				case "DividendGrowth5Y":
					return DividendGrowth(ticker, asOf, 5);
				case "DividendIncreases1Y":
					return DividendIncreases(ticker, asOf, 1);
				case "DividendIncreases3Y":
					return DividendIncreases(ticker, asOf, 3);
				case "DividendIncreases5Y":
					return DividendIncreases(ticker, asOf, 5);
			}
			return double.NaN;
		}

		static double Ratio(double numerator, double denominator)
		{
			return denominator > 0 ? numerator / denominator : double.NaN;
		}

		/// <summary>Sum of the newest four quarterly values of a field (trailing twelve months).</summary>
		double Trailing(string ticker, string field)
		{
			List<Point> quarters;
			if (!Series.TryGetValue(ticker + "|" + field, out quarters) || quarters.Count < 4)
				return double.NaN;
			return quarters.Take(4).Sum(p => Number(p.Value));
		}

		/// <summary>
		/// Yearly growth in percent of the least-squares line through the logarithms of the newest (up to
		/// six, i.e. five years of) annual values; at least three positive values are needed.
		/// </summary>
		double LeastSquaresGrowth(string ticker, string field)
		{
			List<Point> years;
			if (!Series.TryGetValue(ticker + "|" + field, out years))
				return double.NaN;
			List<Point> used = years.Take(6).ToList();
			if (used.Count < 3 || used.Any(p => !(Number(p.Value) > 0)))
				return double.NaN;
			double[] x = used.Select(p => p.Date.Year + p.Date.DayOfYear / 366.0).ToArray();
			double[] y = used.Select(p => Math.Log(Number(p.Value))).ToArray();
			double meanX = x.Average(), meanY = y.Average();
			double slope = x.Zip(y, (a, b) => (a - meanX) * (b - meanY)).Sum() / x.Sum(a => (a - meanX) * (a - meanX));
			return (Math.Exp(slope) - 1) * 100;
		}

		/// <summary>
		/// Yearly growth in percent of the dividends paid in the twelve months to asOf against the twelve
		/// months ending the given number of years earlier; NaN without dividends or when the data set does
		/// not reach back that far.
		/// </summary>
		double DividendGrowth(string ticker, DateTime asOf, int years)
		{
			List<Point> dividends;
			if (!Series.TryGetValue(ticker + "|Dividend", out dividends) || dividends.Count == 0)
				return double.NaN;
			DateTime earlierEnd = asOf.AddYears(-years);
			if (dividends[dividends.Count - 1].Date > earlierEnd.AddMonths(-9))
				return double.NaN;
			Func<DateTime, double> paid = end => dividends.Where(d => d.Date <= end && d.Date > end.AddYears(-1)).Sum(d => Number(d.Value));
			return (Math.Pow(Ratio(paid(asOf), paid(earlierEnd)), 1.0 / years) - 1) * 100;
		}

		/// <summary>How often the dividend was raised over the given number of years to asOf; 0 for a ticker without dividends.</summary>
		double DividendIncreases(string ticker, DateTime asOf, int years)
		{
			List<Point> dividends;
			if (!Series.TryGetValue(ticker + "|Dividend", out dividends) || dividends.Count == 0)
				return 0;
			DateTime start = asOf.AddYears(-years);
			if (dividends[dividends.Count - 1].Date > start)
				return double.NaN;
			int raised = 0;
			for (int i = 0; i + 1 < dividends.Count && dividends[i].Date > start; i++)
			{
				if (Number(dividends[i].Value) > Number(dividends[i + 1].Value))
					raised++;
			}
			return raised;
		}

		static double Change(List<PriceRow> prices, DateTime since)
		{
			PriceRow old = prices.FirstOrDefault(p => p.Date <= since);
			if (old == null)
				return double.NaN;
			return (prices[0].Close / old.Close - 1) * 100;
		}

		string LatestValue(string ticker, string field)
		{
			List<Point> list;
			if (Series.TryGetValue(ticker + "|" + field, out list) && list.Count > 0)
				return list[0].Value;
			return null;
		}

		/// <summary>Close price plus the dividends paid since the first price, as the 909 item.</summary>
		List<Point> TotalReturn(string ticker, List<PriceRow> prices, char frequency)
		{
			List<Point> dividends;
			Series.TryGetValue(ticker + "|Dividend", out dividends);
			List<Point> daily = new List<Point>();
			if (prices == null)
				return daily;
			foreach (PriceRow p in prices)
			{
				double paid = dividends == null ? 0 : dividends.Where(d => d.Date <= p.Date && d.Date >= prices[prices.Count - 1].Date).Sum(d => Number(d.Value));
				daily.Add(new Point(p.Date, FormatNumber(p.Close + paid)));
			}
			return Resample(daily, frequency);
		}

		/// <summary>Holding-period return in percent of each close (newest first) over the close before it, with the dividends paid between them.</summary>
		List<Point> Returns(string ticker, List<Point> closes)
		{
			List<Point> dividends;
			Series.TryGetValue(ticker + "|Dividend", out dividends);
			List<Point> result = new List<Point>();
			for (int i = 0; i + 1 < closes.Count; i++)
			{
				double paid = dividends == null ? 0 : dividends.Where(d => d.Date <= closes[i].Date && d.Date > closes[i + 1].Date).Sum(d => Number(d.Value));
				result.Add(new Point(closes[i].Date, FormatNumber(((Number(closes[i].Value) + paid) / Number(closes[i + 1].Value) - 1) * 100)));
			}
			return result;
		}

		/// <summary>A week's or month's bar is dated its last day; merge makes it of all its days (first open, highest high, lowest low, summed volume), else it is the last day's.</summary>
		static List<Point> PriceSeries(List<PriceRow> prices, char frequency, Func<PriceRow, double> pick, Func<IEnumerable<double>, double> merge = null)
		{
			List<Point> daily = new List<Point>();
			if (prices == null)
				return daily;
			foreach (PriceRow p in prices)
			{
				daily.Add(new Point(p.Date, FormatNumber(pick(p))));
			}
			List<Point> bars = Resample(daily, frequency);
			if (merge == null || bars == daily)
				return bars;
			return bars.Select((b, i) => new Point(b.Date, FormatNumber(merge(prices.Where(p => p.Date <= b.Date && (i + 1 == bars.Count || p.Date > bars[i + 1].Date)).Select(pick))))).ToList();
		}

		/// <summary>
		/// A user composite (members "ticker;weight;shares|...") as a security of its own whose daily prices
		/// on the members' common days are the members' prices weighted by the factors f: the given weights
		/// or shares, the shares outstanding for market value (W), else 1 (equal); the median for M.
		/// </summary>
		public void AddComposite(string ticker, string name, string method, string members)
		{
			List<string[]> parts = members.Split('|').Select(m => m.Split(';')).Where(m => m.Length == 3 && Prices.ContainsKey(m[0])).ToList();
			List<double> f = parts.Select(m => m[1].Length > 0 ? Number(m[1]) : m[2].Length > 0 ? Number(m[2])
				: method == "W" ? Number(FieldSeries(m[0], "SharesOutstanding", ' ').Select(p => p.Value).FirstOrDefault()) : 1).ToList();
			List<PriceRow> rows = new List<PriceRow>();
			foreach (DateTime day in parts.Count == 0 ? new DateTime[0] : Prices[parts[0][0]].Select(p => p.Date).ToArray())
			{
				List<PriceRow> d = parts.Select(m => Prices[m[0]].FirstOrDefault(p => p.Date == day)).ToList();
				if (d.Contains(null))
					continue;
				Func<Func<PriceRow, double>, double> mix = v => method == "M" ? d.Select(v).OrderBy(x => x).ElementAt(d.Count / 2) / 2 + d.Select(v).OrderBy(x => x).ElementAt((d.Count - 1) / 2) / 2
					: d.Select((p, i) => v(p) * f[i]).Sum() / f.Sum();
				rows.Add(new PriceRow { Date = day, Open = mix(p => p.Open), High = mix(p => p.High), Low = mix(p => p.Low), Close = mix(p => p.Close), Volume = d.Sum(p => p.Volume) });
			}
			Securities[ticker] = new Dictionary<string, string> { { "Ticker", ticker }, { "Company", name }, { "Type", "COMPOSITE" } };
			Prices[ticker] = rows;
		}

		/// <summary>Whether the ticker belonged to the index on the day (members.csv, From and To inclusive, To empty: still a member).</summary>
		public bool IsMember(string index, string ticker, DateTime day)
		{
			return Members.Any(m => string.Equals(m["Index"], index, StringComparison.OrdinalIgnoreCase)
				&& string.Equals(m["Ticker"], ticker, StringComparison.OrdinalIgnoreCase)
				&& DateTime.ParseExact(m["From"], "yyyy-MM-dd", Invariant) <= day
				&& (m["To"].Length == 0 || DateTime.ParseExact(m["To"], "yyyy-MM-dd", Invariant) >= day));
		}

		/// <summary>
		/// Per trading day of the ticker, newest first: its membership flag of the index (1 or 0) or, with
		/// weights, its weight in the index in percent: its market value (close x shares outstanding) over
		/// the summed market value of that day's members; 0 on days it is not a member.
		/// </summary>
		List<Point> Membership(string ticker, string index, bool weights)
		{
			List<Point> result = new List<Point>();
			List<PriceRow> prices;
			if (!Prices.TryGetValue(ticker, out prices))
				return result;
			List<string> tickers = Members.Where(m => string.Equals(m["Index"], index, StringComparison.OrdinalIgnoreCase))
				.Select(m => m["Ticker"].ToUpperInvariant()).Distinct().ToList();
			foreach (PriceRow row in prices)
			{
				bool member = IsMember(index, ticker, row.Date);
				if (!weights || !member)
				{
					result.Add(new Point(row.Date, member ? "1" : "0"));
					continue;
				}
				double total = tickers.Where(t => IsMember(index, t, row.Date)).Sum(t => MarketValue(t, row.Date));
				double own = MarketValue(ticker, row.Date);
				result.Add(new Point(row.Date, total > 0 && !double.IsNaN(own) ? FormatNumber(own / total * 100) : "N/A"));
			}
			return result;
		}

		/// <summary>Close of the day (or the last before it) times the shares outstanding; NaN when either is missing.</summary>
		double MarketValue(string ticker, DateTime day)
		{
			List<PriceRow> prices;
			if (!Prices.TryGetValue(ticker, out prices))
				return double.NaN;
			PriceRow row = prices.FirstOrDefault(p => p.Date <= day);
			double shares = Number(LatestValue(ticker, "SharesOutstanding"));
			return row == null || double.IsNaN(shares) ? double.NaN : row.Close * shares;
		}

		/// <summary>
		/// Keeps the newest point of each week (W), month (M), quarter (Q) or year (Y); D and
		/// unknown letters keep every point. Input and output are newest first.
		/// </summary>
		public static List<Point> Resample(List<Point> newestFirst, char frequency)
		{
			if (frequency != 'W' && frequency != 'M' && frequency != 'Q' && frequency != 'Y')
				return newestFirst;
			List<Point> result = new List<Point>();
			string lastBucket = null;
			foreach (Point p in newestFirst)
			{
				string bucket;
				switch (frequency)
				{
					case 'W':
						bucket = p.Date.AddDays(-(int)p.Date.DayOfWeek).ToString("yyyyMMdd");
						break;
					case 'M':
						bucket = p.Date.ToString("yyyyMM");
						break;
					case 'Q':
						bucket = p.Date.Year + "Q" + ((p.Date.Month - 1) / 3);
						break;
					default:
						bucket = p.Date.Year.ToString();
						break;
				}
				if (bucket != lastBucket)
				{
					result.Add(p);
					lastBucket = bucket;
				}
			}
			return result;
		}

		/// <summary>Tickers of a comparison group: all members sharing the ticker's sector, industry or index membership.</summary>
		public List<string> GroupMembers(string groupKind, string ticker)
		{
			string column;
			switch (groupKind.ToUpperInvariant())
			{
				case "XIND": column = "SubInd"; break;
				case "MIND": column = "MInd"; break;
				case "SECT": column = "Sector"; break;
				case "GSECT": column = "GSector"; break;
				default: column = "SP500"; break;
			}
			string code = column == "SP500" ? "1" : Attribute(ticker, column);
			return SecurityOrder.Where(t => Attribute(t, "Type") == "STOCK" && code != null && code.Length > 0 && Attribute(t, column) == code).ToList();
		}

		public static double Number(string text)
		{
			double value;
			if (text != null && double.TryParse(text, NumberStyles.Float, Invariant, out value))
				return value;
			return double.NaN;
		}

		public static string FormatNumber(double value)
		{
			if (double.IsNaN(value) || double.IsInfinity(value))
				return "N/A";
			return Math.Round(value, 4).ToString("0.####", Invariant);
		}
	}
}
