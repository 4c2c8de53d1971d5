using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ZBaseWrapper.CommonParts
{
	/// <summary>
	/// Ticker checks and ticker-list file types shared by the suite's programs.
	/// </summary>
	public static class CommonFunctions
	{
		/// <summary>
		/// Kinds of ticker list. The programs name the same kind in several ways; those names are
		/// the same value.
		/// </summary>
		public enum TypeOfTickerList
		{
			/// <summary>Not a ticker-list file this code knows.</summary>
			Undefined = 0,
			Unknown = Undefined,
			none = Undefined,
			Other_NotFiltered = Undefined,
			/// <summary>*.txt: one ticker a line.</summary>
			Tickers = 1,
			TickersOnly = Tickers,
			OnlyTickers = Tickers,
			tickersWithoutValue = Tickers,
			twoHeader = Tickers,
			Other_Simple = Tickers,
			/// <summary>*.txs: ticker TAB shares.</summary>
			TickersAndShares = 2,
			tickersShares = TickersAndShares,
			threeHeader = TickersAndShares,
			Other_WithVolume = TickersAndShares,
			/// <summary>*.txw: ticker TAB weight.</summary>
			TickersAndWeight = 3,
			TickersAndWeights = TickersAndWeight,
			tickersWeight = TickersAndWeight,
			utfee = TickersAndWeight,
			Other_WithWeight = TickersAndWeight,
			/// <summary>*.cli: an Axys portfolio.</summary>
			binaryAxysPF = 4,
			Axys = binaryAxysPF,
			AxysPortfolio = binaryAxysPF,
			adventAxys = binaryAxysPF,
			/// <summary>*.grp: an Axys group.</summary>
			binaryAxysGRP = 5,
			/// <summary>*.cpg: an Axys composite.</summary>
			binaryAxysCPG = 6
		}

		/// <summary>
		/// IndexesDescription of the universes file (column Ticker); set by the programs once it is read.
		/// </summary>
		public static DataTable indexesTable = null;
		/// <summary>
		/// EconomicOvl of the universes file (column DorveraTicker); set by the programs once it is read.
		/// </summary>
		public static DataTable economicTable = null;

		/// <summary>
		/// Longest ticker accepted.
		/// </summary>
		private const int maxTickerLength = 12;

		/// <summary>
		/// Checks the form of a ticker: 1 to 12 characters, capital letters, digits and . - &amp; _,
		/// beginning with a letter or digit, or with one of ^ $ @ # before it (indexes, accounts).
		/// A ticker listed in indexesTable or economicTable is valid whatever its form.
		/// </summary>
		public static bool ValidateTicker(string ticker)
		{
			if(ticker == null || ticker.Length == 0)
			{
				return false;
			}
			if(IsListedTicker(ticker))
			{
				return true;
			}
			if(ticker.Length > maxTickerLength)
			{
				return false;
			}
			int start = ("^$@#".IndexOf(ticker[0]) >= 0) ? 1 : 0;
			if(start >= ticker.Length || !IsTickerLetterOrDigit(ticker[start]))
			{
				return false;
			}
			for(int i = start + 1; i < ticker.Length; i++)
			{
				char c = ticker[i];
				if(!IsTickerLetterOrDigit(c) && c != '.' && c != '-' && c != '&' && c != '_')
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Brings a ticker written in another way to the suite's form: blanks and quotes around it
		/// go, letters become capitals, and a class letter after a slash or a blank joins with a
		/// dot ("brk/b" and "BRK B" give "BRK.B"). A ticker listed in indexesTable or
		/// economicTable comes back as it is written there. A null gives an empty string.
		/// </summary>
		public static string TryCorrectTicker(string ticker)
		{
			if(ticker == null)
			{
				return string.Empty;
			}
			string result = ticker.Trim().Trim('"', '\'').Trim().ToUpper();
			string listed = FindListedTicker(result);
			if(listed != null)
			{
				return listed;
			}
			StringBuilder sb = new StringBuilder(result.Length);
			bool separator = false;
			for(int i = 0; i < result.Length; i++)
			{
				char c = result[i];
				if(c == '/' || c == ' ' || c == '\t')
				{
					separator = true;
					continue;
				}
				if(separator && sb.Length > 0)
				{
					sb.Append('.');
				}
				separator = false;
				sb.Append(c);
			}
			return sb.ToString();
		}

		/// <summary>
		/// The kind of a list file from its extension (in any case): .txt, .txs, .txw, and the Axys
		/// .cli, .grp, .cpg. Anything else is Undefined. The file itself is not read.
		/// </summary>
		public static TypeOfTickerList GetTypeOfList(string path)
		{
			if(path == null)
			{
				return TypeOfTickerList.Undefined;
			}
			string extension;
			try
			{
				extension = Path.GetExtension(path).ToLower();
			}
			catch(ArgumentException)
			{
				return TypeOfTickerList.Undefined;
			}
			switch(extension)
			{
				case ".txt":
					return TypeOfTickerList.Tickers;
				case ".txs":
					return TypeOfTickerList.TickersAndShares;
				case ".txw":
					return TypeOfTickerList.TickersAndWeight;
				case ".cli":
					return TypeOfTickerList.binaryAxysPF;
				case ".grp":
					return TypeOfTickerList.binaryAxysGRP;
				case ".cpg":
					return TypeOfTickerList.binaryAxysCPG;
			}
			return TypeOfTickerList.Undefined;
		}

		/// <summary>
		/// True when the file is a ticker list as the import wizard writes it: extension .txt, .txs
		/// or .txw, at least one ticker, and every non-blank line split by tabs into a valid ticker
		/// alone (.txt), a ticker and whole shares (.txs), or a ticker and a weight with or without
		/// % (.txw). A missing or unreadable file is not valid.
		/// </summary>
		public static bool ItIsValidTickersList(string path)
		{
			TypeOfTickerList type = GetTypeOfList(path);
			if(type != TypeOfTickerList.Tickers && type != TypeOfTickerList.TickersAndShares && type != TypeOfTickerList.TickersAndWeight)
			{
				return false;
			}
			string[] lines;
			try
			{
				lines = File.ReadAllLines(path);
			}
			catch(Exception)
			{
				return false;
			}
			int fieldsCount = (type == TypeOfTickerList.Tickers) ? 1 : 2;
			int tickersCount = 0;
			for(int i = 0; i < lines.Length; i++)
			{
				if(lines[i].Trim().Length == 0)
				{
					continue;
				}
				string[] fields = lines[i].TrimEnd().Split('\t');
				if(fields.Length != fieldsCount || !ValidateTicker(fields[0].Trim().ToUpper()))
				{
					return false;
				}
				if(type == TypeOfTickerList.TickersAndShares)
				{
					int shares;
					if(!int.TryParse(fields[1].Trim(), out shares))
					{
						return false;
					}
				}
				else if(type == TypeOfTickerList.TickersAndWeight)
				{
					double weight;
					if(!double.TryParse(fields[1].Replace("%", "").Trim(), out weight))
					{
						return false;
					}
				}
				tickersCount++;
			}
			return tickersCount > 0;
		}

		/// <summary>
		/// Draws an owner-drawn tool tip: the suite's pale yellow back and the tip text.
		/// </summary>
		public static void DrawToolTip(DrawToolTipEventArgs e)
		{
			using(SolidBrush backColorBrush = new SolidBrush(Color.FromArgb(254, 247, 205)))
			{
				e.Graphics.FillRectangle(backColorBrush, e.Bounds);
			}
			e.DrawText();
		}

		private static bool IsTickerLetterOrDigit(char c)
		{
			return (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9');
		}

		private static bool IsListedTicker(string ticker)
		{
			return FindInTable(indexesTable, "Ticker", ticker, false) != null
				|| FindInTable(economicTable, "DorveraTicker", ticker, false) != null;
		}

		private static string FindListedTicker(string ticker)
		{
			string listed = FindInTable(indexesTable, "Ticker", ticker, true);
			if(listed == null)
			{
				listed = FindInTable(economicTable, "DorveraTicker", ticker, true);
			}
			return listed;
		}

		/// <summary>
		/// The ticker as the table writes it, or null. The column is the named one, or the first.
		/// </summary>
		private static string FindInTable(DataTable table, string columnName, string ticker, bool ignoreCase)
		{
			if(table == null || table.Columns.Count == 0)
			{
				return null;
			}
			DataColumn column = table.Columns.Contains(columnName) ? table.Columns[columnName] : table.Columns[0];
			foreach(DataRow row in table.Rows)
			{
				if(row.RowState == DataRowState.Deleted)
				{
					continue;
				}
				string value = row[column] as string;
				if(value != null && string.Compare(value.Trim(), ticker, ignoreCase) == 0)
				{
					return value.Trim();
				}
			}
			return null;
		}
	}
}
