using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

using Steema.TeeChart.Styles;

using DorteRo.Constants;

namespace DorteRo.commonManagement
{
	public partial class CommonFunctions
	{
		#region total return lines
		/// <summary>
		/// Total-return growth line: the price-plus-dividend series as growth (a fraction, 0.1 for
		/// 10%) from its value at the oldest date where the price-only series has a value too.
		/// Rows come newest first, as in the other Display* functions.
		/// </summary>
		public static void DisplayTotalReturnPerformance(Line line, DataRow[] reqDatePriceAndDividend, DataRow[] reqValuePriceAndDividend,
			DataRow[] reqDatePriceOnly, DataRow[] reqValuePriceOnly)
		{
			DisplayTotalReturnPerformanceFromStartPointDate(line, reqDatePriceAndDividend, reqValuePriceAndDividend,
				reqDatePriceOnly, reqValuePriceOnly, DateTime.MinValue);
		}

		/// <summary>
		/// As DisplayTotalReturnPerformance, with the base at the common date nearest to basePoint
		/// (DateTime.MinValue: the oldest common date). Points before the base are drawn against the
		/// same base. Returns the base date, or basePoint when nothing was drawn.
		/// </summary>
		public static DateTime DisplayTotalReturnPerformanceFromStartPointDate(Line line, DataRow[] reqDatePriceAndDividend, DataRow[] reqValuePriceAndDividend,
			DataRow[] reqDatePriceOnly, DataRow[] reqValuePriceOnly, DateTime basePoint)
		{
			line.Clear();
			List<KeyValuePair<DateTime, double>> total = ReadValidPoints(reqDatePriceAndDividend, reqValuePriceAndDividend);
			Dictionary<DateTime, double> price = ToDictionary(ReadValidPoints(reqDatePriceOnly, reqValuePriceOnly));
			int baseIndex = FindBaseIndex(total, price, basePoint);
			if (baseIndex < 0) return basePoint;

			double baseValue = total[baseIndex].Value;
			foreach (KeyValuePair<DateTime, double> point in total)
			{
				line.Add(point.Key, (point.Value - baseValue) / Math.Abs(baseValue));
			}
			return total[baseIndex].Key;
		}

		/// <summary>
		/// Total return in the currency of the price: starts at the price-only value of the base date
		/// (the oldest date both series have) and moves with the price-plus-dividend series. With the
		/// same series twice it draws the price itself.
		/// </summary>
		public static void DisplayTotalReturnPerformanceInDollars(Line line, DataRow[] reqDatePriceAndDividend, DataRow[] reqValuePriceAndDividend,
			DataRow[] reqDatePriceOnly, DataRow[] reqValuePriceOnly)
		{
			line.Clear();
			List<KeyValuePair<DateTime, double>> total = ReadValidPoints(reqDatePriceAndDividend, reqValuePriceAndDividend);
			Dictionary<DateTime, double> price = ToDictionary(ReadValidPoints(reqDatePriceOnly, reqValuePriceOnly));
			int baseIndex = FindBaseIndex(total, price, DateTime.MinValue);
			if (baseIndex < 0) return;

			double baseValue = total[baseIndex].Value;
			double basePrice = price[total[baseIndex].Key];
			foreach (KeyValuePair<DateTime, double> point in total)
			{
				line.Add(point.Key, basePrice * point.Value / baseValue);
			}
		}

		/// <summary>
		/// The valid (date, value) rows, oldest first.
		/// </summary>
		private static List<KeyValuePair<DateTime, double>> ReadValidPoints(DataRow[] reqDate, DataRow[] reqValue)
		{
			List<KeyValuePair<DateTime, double>> points = new List<KeyValuePair<DateTime, double>>();
			if (reqDate == null || reqValue == null) return points;
			int count = Math.Min(reqDate.Length, reqValue.Length);
			for (int i = count - 1; i >= 0; i--)
			{
				string strDate = (string)reqDate[i]["value"];
				string strValue = (string)reqValue[i]["value"];
				if (ValidateDate(strDate) && ValidateValue(strValue))
				{
					points.Add(new KeyValuePair<DateTime, double>(Convert.ToDateTime(strDate), Convert.ToDouble(strValue)));
				}
			}
			return points;
		}

		private static Dictionary<DateTime, double> ToDictionary(List<KeyValuePair<DateTime, double>> points)
		{
			Dictionary<DateTime, double> result = new Dictionary<DateTime, double>();
			foreach (KeyValuePair<DateTime, double> point in points)
			{
				result[point.Key] = point.Value;
			}
			return result;
		}

		/// <summary>
		/// Index of the base point in total: a date the price series has too, with a non-zero value,
		/// nearest to basePoint (the oldest such date for DateTime.MinValue); -1 when there is none.
		/// </summary>
		private static int FindBaseIndex(List<KeyValuePair<DateTime, double>> total, Dictionary<DateTime, double> price, DateTime basePoint)
		{
			int found = -1;
			double bestDays = double.MaxValue;
			for (int i = 0; i < total.Count; i++)
			{
				if (total[i].Value == 0.0 || !price.ContainsKey(total[i].Key)) continue;
				if (basePoint == DateTime.MinValue) return i;
				double days = Math.Abs((total[i].Key - basePoint).TotalDays);
				if (days < bestDays)
				{
					bestDays = days;
					found = i;
				}
			}
			return found;
		}
		#endregion

		#region intraday price
		/// <summary>
		/// Loads the intraday prices of the ticker (GetIntraDayPriceByTicker writes them to
		/// Temp\IntraDayPriceFor_&lt;ticker&gt;.txt, one "time,price" line each, a tab also separates)
		/// into the table (columns Time and Price) and draws them on priceLine; previousCloseLine
		/// gets the previous close as a level over the same time span.
		/// </summary>
		public static void FillIntraDayPrice(Line previousCloseLine, Line priceLine, DataTable intraDayPrice, string previousClosePrice, string ticker)
		{
			previousCloseLine.Clear();
			priceLine.Clear();
			if (intraDayPrice != null) intraDayPrice.Rows.Clear();
			if (string.IsNullOrEmpty(ticker)) return;

			string fileName = String.Format(@"{0}\Temp\IntraDayPriceFor_{1}.txt", ConstantsHolder.userRootDir, ticker);
			if (!File.Exists(fileName))
			{
				GetIntraDayPriceByTicker(ticker);
			}
			if (!File.Exists(fileName)) return;

			DateTime first = DateTime.MaxValue;
			DateTime last = DateTime.MinValue;
			foreach (string text in File.ReadAllLines(fileName))
			{
				string[] parts = text.Split(new char[] { ',', '\t' });
				if (parts.Length < 2) continue;
				string strTime = parts[0].Trim();
				string strPrice = parts[1].Trim();
				if (!ValidateDate(strTime) || !ValidateValue(strPrice)) continue;
				DateTime time = Convert.ToDateTime(strTime);
				double price = Convert.ToDouble(strPrice);
				if (intraDayPrice != null) intraDayPrice.Rows.Add(strTime, strPrice);
				priceLine.Add(time, price);
				if (time < first) first = time;
				if (time > last) last = time;
			}

			if (first <= last && ValidateValue(previousClosePrice))
			{
				double close = Convert.ToDouble(previousClosePrice);
				previousCloseLine.Add(first, close);
				previousCloseLine.Add(last, close);
			}
		}
		#endregion

		/// <summary>
		/// Owner-drawn tool tip that shows a picture: the image of the control the tip belongs to
		/// (its Image, or else its BackgroundImage) fills the tip; without one the text is drawn.
		/// </summary>
		public static void DrawImageToolTip(DrawToolTipEventArgs e)
		{
			e.DrawBackground();
			e.DrawBorder();
			Image image = null;
			if (e.AssociatedControl is ButtonBase) image = ((ButtonBase)e.AssociatedControl).Image;
			else if (e.AssociatedControl is PictureBox) image = ((PictureBox)e.AssociatedControl).Image;
			if (image == null && e.AssociatedControl != null) image = e.AssociatedControl.BackgroundImage;
			if (image == null)
			{
				e.DrawText(TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
				return;
			}
			Rectangle bounds = Rectangle.Inflate(e.Bounds, -2, -2);
			e.Graphics.DrawImage(image, bounds);
		}
	}

	/// <summary>
	/// The checks of CommonFunctions in the form some views call them: text.ValidateValue().
	/// </summary>
	public static class CommonFunctionsExtensions
	{
		public static bool ValidateValue(this string value)
		{
			return CommonFunctions.ValidateValue(value);
		}

		public static bool ValidateDate(this string date)
		{
			return CommonFunctions.ValidateDate(date);
		}

		public static string CorrectUpperLow(this string name)
		{
			return CommonFunctions.CorrectUpperLow(name);
		}

		public static void CorrectDropDownDirection(this ContextMenuStrip strip)
		{
			CommonFunctions.CorrectDropDownDirection(strip);
		}
	}

	/// <summary>
	/// The cell names of the request descriptions under the names some views use (see
	/// ConstantsHolder.tkrFakeCell): the main ticker's cell and the compared ticker's cell.
	/// </summary>
	public static class PreferencesManager
	{
		public const string TickerFakeCellName = ConstantsHolder.tkrFakeCell;
		public const string CompareFakeCellName = "cmpFakeCell";
	}
}
