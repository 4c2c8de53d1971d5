using System;
using System.Data;
using System.Globalization;

using FarPoint.Win.Spread;
using DorteRo.commonManagement;

namespace DorteRo.KeyStats.KeyStatsCommon
{
	/// <summary>
	/// Writes response rows of a request description into a grid: each row goes to the cell its
	/// tkrCell names (column letter, row number: "C4" is row 3, column 2). The value is formatted
	/// by the row's frm, or by its server format ("1" whole number, "2" one decimal); an empty
	/// value, "N/A" or an error shows "N/A".
	/// </summary>
	public static class ResponseGrid
	{
		public static string FormatValue(DataRow row)
		{
			string value = row["value"] as string ?? string.Empty;
			string format = row["frm"] as string ?? string.Empty;
			if (value.Length == 0 || value.IndexOf("N/A", StringComparison.Ordinal) != -1 || value.IndexOf("ERROR", StringComparison.OrdinalIgnoreCase) != -1)
				return "N/A";
			if (format.Length == 0 || format == "Aw")
			{
				string serverFormat = row["srvFrm"] as string ?? string.Empty;
				format = serverFormat == "1" ? "#,##0" : serverFormat == "2" ? "#,##0.0" : string.Empty;
			}
			double number;
			if (format.Length != 0 && double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
				return number.ToString(format, CultureInfo.InvariantCulture);
			return value;
		}

		/// <summary>
		/// Fills the grid; the sheet grows to the cells named. Returns the number of cells written.
		/// </summary>
		public static int Fill(FpSpread spread, DataRow[] response)
		{
			int written = 0;
			if (response == null)
				return written;
			SheetView sheet = spread.Sheets[0];
			foreach (DataRow row in response)
			{
				string key = row["tkrCell"] as string;
				int line;
				if (string.IsNullOrEmpty(key) || key.Length < 2 || !int.TryParse(key.Substring(1), out line) || line < 1)
					continue;
				int column = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(char.ToUpperInvariant(key[0]));
				if (column < 0)
					continue;
				if (sheet.RowCount < line)
					sheet.RowCount = line;
				if (sheet.ColumnCount <= column)
					sheet.ColumnCount = column + 1;
				sheet.Cells[line - 1, column].Value = FormatValue(row);
				written++;
			}
			return written;
		}

		/// <summary>
		/// The number of the row named, or NaN when it is missing or not a number.
		/// </summary>
		public static double Number(DataRow[] response, string name)
		{
			if (response != null)
			{
				foreach (DataRow row in response)
				{
					double number;
					if ((row["name"] as string) == name && double.TryParse(row["value"] as string, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
						return number;
				}
			}
			return double.NaN;
		}
	}
}
