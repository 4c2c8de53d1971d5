using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using Infragistics.Win.UltraWinToolbars;
using Steema.TeeChart.Styles;

using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.commonManagement
{
	public partial class CommonFunctions
	{
		#region kinds of navigation elements and chart scales
		public const string TYPE_TAB = "TAB";
		public const string TYPE_ROOT = "ROOT";
		public const string TYPE_ROOT_ITEM = "ROOT_ITEM";
		public const string TYPE_ITEM = "ITEM";

		public const string MAIN_CHART_SCALE_LINEAR = "LINEAR";
		public const string MAIN_CHART_SCALE_LOG = "LOG";
		#endregion

		/// <summary>
		/// Results of CheckTickerName: the ticker is known (or not checked), the user accepted an
		/// unknown ticker, or cancelled.
		/// </summary>
		public static class UserChoice
		{
			public const int OK = 0;
			public const int AcceptUnknown = 1;
			public const int Cancel = -1;
		}

		public static void FillTickerCompanyData(DataTable table, TypeOfUniverseList typeOfList)
		{
			FillTickerCompanyData(table, typeOfList, null);
		}

		/// <summary>
		/// The owner-drawn tool tips of the suite: standard background, border and text.
		/// </summary>
		public static void DrawToolTip(DrawToolTipEventArgs e)
		{
			e.DrawBackground();
			e.DrawBorder();
			e.DrawText(TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
		}

		public static string URLEncode(string value)
		{
			if (value == null)
			{
				return string.Empty;
			}
			return System.Web.HttpUtility.UrlEncode(value);
		}

		/// <summary>
		/// Finds the ticker in the company, ETF and mutual fund tables (in this order) and returns
		/// the kind of list it belongs to with its row; none and a null row when it is in none.
		/// </summary>
		public static TypeOfUniverseList GetTickerTypeAndDescription(string ticker, DataTable dataTableMF, DataTable dataTableETF, DataTable dataTableFull, out DataRow row)
		{
			row = null;
			if (ticker == null || ticker.Trim().Length == 0)
			{
				return TypeOfUniverseList.none;
			}
			string filter = string.Format("ticker = '{0}'", ticker.Trim().ToUpper().Replace("'", "''"));
			DataRow found = FindFirst(dataTableFull, filter);
			if (found != null)
			{
				row = found;
				return TypeOfUniverseList.individualCompanies;
			}
			found = FindFirst(dataTableETF, filter);
			if (found != null)
			{
				row = found;
				return TypeOfUniverseList.exchangeTradedFunds;
			}
			found = FindFirst(dataTableMF, filter);
			if (found != null)
			{
				row = found;
				return TypeOfUniverseList.mutualFunds;
			}
			return TypeOfUniverseList.none;
		}

		private static DataRow FindFirst(DataTable table, string filter)
		{
			if (table == null || table.Rows.Count == 0 || !table.Columns.Contains("ticker"))
			{
				return null;
			}
			DataRow[] rows = table.Select(filter);
			return rows.Length > 0 ? rows[0] : null;
		}

		/// <summary>
		/// The frequency of a chart line from the smallest gap between its last points.
		/// </summary>
		public static KeyStatsCommonRequest.Frequency GetIntervalScale(Line line)
		{
			DataTable table = new DataTable();
			table.Columns.Add("value");
			List<DataRow> rows = new List<DataRow>();
			if (line != null)
			{
				for (int i = 0; i < line.XValues.Count; i++)
				{
					DataRow row = table.NewRow();
					row["value"] = DateTime.FromOADate(line.XValues[i]).ToString("MM/dd/yyyy");
					rows.Add(row);
				}
			}
			return GetIntervalScale(rows.ToArray());
		}

		private static bool TryValue(DataRow row, out double value)
		{
			value = double.NaN;
			if (row == null || row["value"] is DBNull)
			{
				return false;
			}
			return double.TryParse(Convert.ToString(row["value"]), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value);
		}

		private static bool TryDate(DataRow row, out DateTime value)
		{
			value = DateTime.MinValue;
			if (row == null || row["value"] is DBNull)
			{
				return false;
			}
			return DateTime.TryParse(Convert.ToString(row["value"]), System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out value);
		}

		/// <summary>
		/// Cumulative return over the rows (latest row first) as a fraction: last value / first
		/// value - 1, of the price-and-dividend values when they are given, else of the prices.
		/// With itIsReturnsPerformance the values are already cumulative returns in percent, and
		/// the change of the return index is returned. NaN when it cannot be computed.
		/// </summary>
		public static double CalculateCumulativeReturn(DataRow[] pAndDDates, DataRow[] pAndDValues, DataRow[] pDates, DataRow[] pValues, bool itIsReturnsPerformance)
		{
			DataRow[] values = (pAndDValues != null && pAndDValues.Length > 1) ? pAndDValues : pValues;
			if (values == null || values.Length < 2)
			{
				return double.NaN;
			}
			double last, first;
			if (!TryValue(values[0], out last) || !TryValue(values[values.Length - 1], out first))
			{
				return double.NaN;
			}
			if (itIsReturnsPerformance)
			{
				return (100.0 + last) / (100.0 + first) - 1.0;
			}
			if (first == 0)
			{
				return double.NaN;
			}
			return last / first - 1.0;
		}

		/// <summary>
		/// The cumulative return as a yearly rate over the span of the dates (latest row first).
		/// Spans under one year give the cumulative return itself.
		/// </summary>
		public static double CalculateAnnualizedRate(DataRow[] dates, DataRow[] values, KeyStatsCommonRequest.Frequency frequency, string historyPeriod, double cumulativeReturn)
		{
			if (double.IsNaN(cumulativeReturn) || dates == null || dates.Length < 2)
			{
				return double.NaN;
			}
			DateTime last, first;
			if (!TryDate(dates[0], out last) || !TryDate(dates[dates.Length - 1], out first))
			{
				return double.NaN;
			}
			double years = Math.Abs((last - first).TotalDays) / 365.25;
			if (years <= 0)
			{
				return double.NaN;
			}
			if (years < 1.0)
			{
				return cumulativeReturn;
			}
			return Math.Pow(1.0 + cumulativeReturn, 1.0 / years) - 1.0;
		}

		/// <summary>
		/// Writes the facts a support call needs (program, folders, system, settings source) to
		/// TroubleShotInfo.txt in the user program folder. onStart writes a new file; onError
		/// appends.
		/// </summary>
		public static void SaveTrobleShotInfo(bool onStart, bool onError)
		{
			try
			{
				string path = string.Format("{0}\\TroubleShotInfo.txt", ConstantsHolder.userCommandDir);
				StringBuilder sb = new StringBuilder();
				sb.AppendFormat("Time: {0}\r\n", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
				sb.AppendFormat("Program: {0} {1}\r\n", Application.ProductName, Application.ProductVersion);
				sb.AppendFormat("Command folder: {0}\r\n", ConstantsHolder.commandDir);
				sb.AppendFormat("Root folder: {0}\r\n", ConstantsHolder.rootDir);
				sb.AppendFormat("User root folder: {0}\r\n", ConstantsHolder.userRootDir);
				sb.AppendFormat("OS: {0}\r\n", Environment.OSVersion);
				sb.AppendFormat("CLR: {0}\r\n", Environment.Version);
				sb.AppendFormat("On error: {0}\r\n", onError);
				using (StreamWriter writer = new StreamWriter(path, !onStart))
				{
					writer.Write(sb.ToString());
				}
			}
			catch (Exception ex)
			{
				ExceptionReport(ex, "Save Troubleshooting Info");
			}
		}

		/// <summary>
		/// Stops every running process of the given program (by process name).
		/// </summary>
		public static void KillAllImageOfApplication(string name)
		{
			foreach (Process process in Process.GetProcessesByName(name))
			{
				try
				{
					process.Kill();
				}
				catch (Exception ex)
				{
					ExceptionReport(ex, "Kill " + name);
				}
			}
		}

		/// <summary>
		/// Fills the "Print Report" menu with a "ReportName &lt;name&gt;" tool for each report
		/// definition (*.repdef) of the reports folder (ZRSReportsDir); its Tag is the file.
		/// </summary>
		public static void CompliteMenuByReportsList(PopupMenuTool mainTool)
		{
			CompliteMenuByFiles(mainTool, "*.repdef", "ReportName ", true,
				Properties.Settings.Default.TEnvironment ? Properties.Settings.Default.ZRSReportsDirTE : Properties.Settings.Default.ZRSReportsDir);
		}

		/// <summary>
		/// Fills the "Print Report Package" menu with a "ReportPackageName &lt;name&gt;" tool for
		/// each package (*.pckg) of the Inputs folder; the caption is the package name.
		/// </summary>
		public static void CompliteMenuByReportsPackageList(PopupMenuTool mainTool)
		{
			CompliteMenuByFiles(mainTool, "*.pckg", "ReportPackageName ", false, string.Format("{0}\\Inputs", ConstantsHolder.userRootDir));
		}

		private static void CompliteMenuByFiles(PopupMenuTool mainTool, string pattern, string keyPrefix, bool tagIsPath, string folder)
		{
			if (mainTool == null || main == null)
			{
				return;
			}
			UltraToolbarsManager manager = main.mainUltraToolbarsManager;
			for (int i = mainTool.Tools.Count - 1; i >= 0; i--)
			{
				string key = mainTool.Tools[i].Key;
				if (key.StartsWith(keyPrefix, StringComparison.OrdinalIgnoreCase))
				{
					mainTool.Tools.RemoveAt(i);
				}
			}
			if (folder == null || !Directory.Exists(folder))
			{
				return;
			}
			string[] files = Directory.GetFiles(folder, pattern);
			Array.Sort(files, StringComparer.OrdinalIgnoreCase);
			foreach (string file in files)
			{
				string name = Path.GetFileNameWithoutExtension(file);
				string key = keyPrefix + name;
				if (!manager.Tools.Exists(key))
				{
					ButtonTool tool = new ButtonTool(key);
					tool.SharedProps.Caption = name;
					tool.SharedProps.Tag = tagIsPath ? file : name;
					manager.Tools.Add(tool);
				}
				mainTool.Tools.AddTool(key);
			}
		}
	

		/// <summary>
		/// True when the comparison of the context is an aggregate (an industry, sector, index or
		/// composite code, or a compare ticker that is not a company, ETF or fund).
		/// </summary>
		public static bool ItIsAgrCompare(ContextBase context, KeyStatsCommonRequest requestManager)
		{
			if (context == null)
			{
				return false;
			}
			if (ItIsOldAggregationCompareCode(context.compareCode))
			{
				return true;
			}
			if (context.compareCode == "TKR" && context.compareTicker != null && context.compareTicker.Length > 0)
			{
				string ticker = context.compareTicker;
				return GetCompanyName(ticker, false).Length == 0 && GetEtfName(ticker).Length == 0 && GetMFName(ticker).Length == 0;
			}
			return false;
		}

		/// <summary>
		/// The US recessions (NBER peak to trough) shaded on charts with a time axis.
		/// </summary>
		public static readonly DateTime[][] RecessionPeriods = new DateTime[][] {
			new DateTime[] { new DateTime(1980, 1, 1), new DateTime(1980, 7, 31) },
			new DateTime[] { new DateTime(1981, 7, 1), new DateTime(1982, 11, 30) },
			new DateTime[] { new DateTime(1990, 7, 1), new DateTime(1991, 3, 31) },
			new DateTime[] { new DateTime(2001, 3, 1), new DateTime(2001, 11, 30) },
			new DateTime[] { new DateTime(2007, 12, 1), new DateTime(2009, 6, 30) },
			new DateTime[] { new DateTime(2020, 2, 1), new DateTime(2020, 4, 30) } };

		/// <summary>
		/// Shades the recessions on the bottom (time) axis of the chart with colour bands; bands
		/// set before by this function are replaced.
		/// </summary>
		public static void SetRecessionShading(Steema.TeeChart.TChart chart)
		{
			if (chart == null)
			{
				return;
			}
			for (int i = chart.Tools.Count - 1; i >= 0; i--)
			{
				if (chart.Tools[i] is Steema.TeeChart.Tools.ColorBand && "Recession".Equals(chart.Tools[i].Tag))
				{
					chart.Tools.RemoveAt(i);
				}
			}
			foreach (DateTime[] period in RecessionPeriods)
			{
				Steema.TeeChart.Tools.ColorBand band = new Steema.TeeChart.Tools.ColorBand();
				band.Axis = chart.Axes.Bottom;
				band.Start = period[0].ToOADate();
				band.End = period[1].ToOADate();
				band.Color = Color.LightGray;
				band.Transparency = 60;
				band.Tag = "Recession";
				chart.Tools.Add(band);
			}
		}
	}
}
