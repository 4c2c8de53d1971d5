/*
 * Sizes the columns and rows of a spreadsheet control so they fill its client area, derives fiscal
 * quarter months and fiscal-year end dates, and computes open/high/low/close and median figures
 * from data rows or chart series. The figures can be limited to rows whose date falls in a
 * fiscal-year window. The ini-file part rewrites setup files in the user command directory line by
 * line: it substitutes credentials or directory paths into matching key lines and writes each file
 * back whole. UpdateIniFiles runs these rewrites in a fixed chain and ends with UpdateUserData.
 * UpdateUserData stores the credentials and build version in UserData.xml; when the version is
 * missing or newer, it upgrades settings and calls UpdateIniFiles again with null arguments to
 * refresh the paths.
 */
#region References

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Design;
using Infragistics.Win;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Newtonsoft.Json;
using Steema.TeeChart.Styles;
using DorteRo.BaseControls;
using DorteRo.commonGUI;
using DorteRo.Constants;
using System.DirectoryServices.ActiveDirectory;

#endregion

namespace DorteRo.commonManagement
{
    public partial class CommonFunctions
    {
        /// <summary>
        /// Gives every column of the first sheet an equal share of the client width, and the first
        /// rowCount rows an equal share of the client height less the scroll bar. Any leftover
        /// pixels are spread one at a time over the first columns or rows. Both divisions run
        /// whatever the flags are, so colCountVisible and rowCount must both be non-zero.
        /// </summary>
        public static void AdjustSpreadHScrollSizeByHorizontalOrVertical(FpSpread spread, int rowCount,
                                                                         int colCountVisible, bool byHeight,
                                                                         bool ByWidth)
        {
            int c = 0;
            int r = 0;
            // A HorizontalScrollBarHeight of -1 is treated as no scroll bar height to subtract.
            int horizontalScrollBarHeight = spread.HorizontalScrollBarHeight != -1
                                                ? spread.HorizontalScrollBarHeight
                                                : 0;

            // Integer division; for example, a width of 503 over 5 visible columns gives 100
            // pixels each.
            int rWith = spread.ClientRectangle.Width/colCountVisible;
            int rHeigth = (spread.ClientRectangle.Height - horizontalScrollBarHeight)/rowCount;

            // The pixels lost to integer division: 503 - 100*5 = 3 in the example above.
            int wdif = spread.ClientRectangle.Width - rWith*colCountVisible;

            if (ByWidth)
            {
                // Leftover pixels are spread only when every column is visible; otherwise every
                // column gets exactly rWith.
                bool fix = colCountVisible == spread.Sheets[0].ColumnCount;

                int h = 0;
                for (c = 0; c < spread.Sheets[0].ColumnCount; c++)
                {
                    h = rWith;
                    if (wdif > 0)
                    {
                        if (fix)
                        {
                            h += 1;
                            wdif = wdif - 1;
                        }
                    }
                    // When the client area is smaller than the count, the share is 0, and the
                    // existing size is kept instead of being set to zero.
                    if (h > 0)
                    {
                        spread.Sheets[0].Columns[c].Width = h;
                    }
                }
            }

            if (byHeight)
            {
                int h = 0;
                // The height remainder; for example, 205 pixels over 4 rows gives 51 each with 1
                // left, so the first row becomes 52.
                int hdif = spread.ClientRectangle.Height - horizontalScrollBarHeight - rHeigth*rowCount;
                // Only the first rowCount rows are sized; any rows beyond that keep their height.
                for (r = 0; r < rowCount; r++)
                {
                    h = rHeigth;
                    if (hdif > 0)
                    {
                        h += 1;
                        hdif--;
                    }
                    if (h > 0)
                    {
                        spread.Sheets[0].Rows[r].Height = h;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the fiscal month end from the holder, defaulting to 12. Each quarter's end month
        /// is that value plus 3, 6 or 9 months, wrapped into 1-12, and Q4 ends on the fiscal month
        /// itself. The names use the form "Fiscal Q{n} ({abbreviated month})".
        /// </summary>
        public static void CalculateFiscalQuoters(BaseHolderControl holder, ref int lastFiscalMonth, out string endQ1name,
                                                  out string endQ2name, out string endQ3name, out string endQ4name,
                                                  ref int endQ1, ref int endQ2, ref int endQ3, ref int endQ4)
        {
            endQ1name = null;
            endQ2name = null;
            endQ3name = null;
            endQ4name = null;

            // With no holder, the four names come back null, and lastFiscalMonth and the endQ
            // values are left as the caller passed them.
            if (holder == null)
            {
                return;
            }

            string fiscalMonthEnd = GetFiscalMonthEnd(holder);

            // A value outside 1-12 passes through to the DateTime constructors below, which throw
            // ArgumentOutOfRangeException for such a month.
            if (ValidateValue(fiscalMonthEnd))
            {
                lastFiscalMonth = Convert.ToInt32(fiscalMonthEnd.Trim());
            }
            else
            {
                lastFiscalMonth = 12;
            }

            // Months wrap with a modulo, where 0 means December; for a fiscal end of 6, Q1 ends at
            // 9, Q2 at 12 (18 % 12 = 6? no, 12 % 12 = 0, so 12), Q3 at 3 and Q4 at 6.
            endQ1 = ((lastFiscalMonth + 3)%12) == 0 ? 12 : ((lastFiscalMonth + 3)%12);
            endQ2 = ((lastFiscalMonth + 6)%12) == 0 ? 12 : ((lastFiscalMonth + 6)%12);
            endQ3 = ((lastFiscalMonth + 9)%12) == 0 ? 12 : ((lastFiscalMonth + 9)%12);
            endQ4 = lastFiscalMonth;

            DateTime date = DateTime.Now;
            const string fiscalQuarterName = "Fiscal Q{0} ({1})";

            // Only the month matters here; the year just makes a valid date, and "MMM" gives the
            // abbreviated month name in the current culture.
            date = new DateTime(date.Year, endQ1, 1);
            endQ1name = string.Format(fiscalQuarterName, 1, date.ToString("MMM"));

            date = new DateTime(date.Year, endQ2, 1);
            endQ2name = string.Format(fiscalQuarterName, 2, date.ToString("MMM"));

            date = new DateTime(date.Year, endQ3, 1);
            endQ3name = string.Format(fiscalQuarterName, 3, date.ToString("MMM"));

            date = new DateTime(date.Year, endQ4, 1);
            endQ4name = string.Format(fiscalQuarterName, 4, date.ToString("MMM"));
        }

        /// <summary>
        /// Returns the last day of the fiscal year that contains date. For lastFiscalMonth 6, 15
        /// Aug 2023 gives 30 Jun 2024, because August is past June, and 15 Mar 2023 gives 30 Jun
        /// 2023.
        /// </summary>
        public static DateTime GetEndOfFiscalYear(DateTime date, int lastFiscalMonth)
        {
            DateTime dtLast = DateTime.Now;

            if (date.Month > lastFiscalMonth)
            {
                dtLast = new DateTime(date.Year + 1, lastFiscalMonth,
                                      DateTime.DaysInMonth(date.Year + 1, lastFiscalMonth));
            }
            else
            {
                dtLast = new DateTime(date.Year, lastFiscalMonth, DateTime.DaysInMonth(date.Year, lastFiscalMonth));
            }
            return dtLast;
        }

        /// <summary>
        /// A fresh en-US format with user overrides turned off, so that parsing the dateOfValue
        /// strings below does not depend on the machine's regional settings.
        /// </summary>
        public static DateTimeFormatInfo GetDateTimeFormatInfo()
        {
            CultureInfo culture = new CultureInfo("en-US", false);
            return culture.DateTimeFormat;
        }

        /// <summary>
        /// Walks the rows in array order and updates the caller's open, high, low and close from
        /// every row whose "value" string passes ValidateValue. The results are rounded to three
        /// decimals.
        /// </summary>
        public static void GetOHLC(DataRow[] lines, ref double open, ref double high, ref double low, ref double close)
        {
            if (lines == null)
            {
                return;
            }

            for (int linei = 0; linei < lines.Length; linei++)
            {
                // The "value" column is cast to string, so a row whose value is not a string
                // throws InvalidCastException here.
                if (ValidateValue((string)lines[linei]["value"]))
                {
                    double value = Convert.ToDouble(lines[linei]["value"]);
                    // A zero in open, high or low counts as not yet set, so the first valid value
                    // seeds it; callers therefore pass them in as zero.
                    if (open == 0)
                    {
                        open = value;
                    }
                    if (high == 0)
                    {
                        high = value;
                    }
                    if (low == 0)
                    {
                        low = value;
                    }
                    if (high < value)
                    {
                        high = value;
                    }
                    if (low > value)
                    {
                        low = value;
                    }
                    // Close ends up as the last valid value in array order, not the value of the
                    // latest date.
                    close = value;
                }
            }

            // Rounding runs even when no row matched, in which case the incoming values are only
            // rounded.
            open = Math.Round(open, 3, MidpointRounding.AwayFromZero);
            high = Math.Round(high, 3, MidpointRounding.AwayFromZero);
            low = Math.Round(low, 3, MidpointRounding.AwayFromZero);
            close = Math.Round(close, 3, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Takes the rows that pass ValidateValueAndValueGreaterThanOrEqualToZero, sorts their
        /// values and writes the median, rounded to three decimals, into median. A null array
        /// leaves median unchanged.
        /// </summary>
        public static void GetMedian(DataRow[] lines, ref double median)
        {
            if (lines == null)
            {
                return;
            }

            IEnumerable<double> hl = from row in lines
                                     where ValidateValueAndValueGreaterThanOrEqualToZero((string)row["value"])
                                     select Convert.ToDouble(row["value"]);
            double[] cost2 = hl.ToArray();
            Array.Sort(cost2);
            double calcMedian = Double.NaN;
            if (cost2.Length != 0)
            {
                // Tests for an odd count: with 5 values, 5/2*2 = 4 differs from 5, so the middle
                // index 2 is taken; with 4 values, indexes 1 and 2 are averaged.
                if (cost2.Length/2*2 != cost2.Length)
                {
                    calcMedian = cost2[cost2.Length/2];
                }
                else
                {
                    calcMedian = (cost2[(cost2.Length/2) - 1] + cost2[cost2.Length/2])/2;
                }
            }
            // If no row qualified, calcMedian stays NaN, and rounding NaN yields NaN, so median
            // becomes NaN.
            median = Math.Round(calcMedian, 3, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Same median rule as the row overload, but over a chart series' Y values, where only
        /// values of zero or more count.
        /// </summary>
        public static void GetMedian(Line line, ref double median)
        {
            // A null or empty series leaves median unchanged. A series with only negative values
            // reaches the end with an empty array and sets median to NaN.
            if (line == null || line.YValues.Count == 0)
            {
                return;
            }

            // The first pass counts the qualifying values so the array can be sized exactly; the
            // second pass fills it.
            int j = 0;
            for (int i = 0; i < line.YValues.Count; i++)
            {
                if (line.YValues[i] >= 0)
                {
                    j++;
                }
            }
            double[] cost2 = new double[j];
            int k = 0;
            for (int i = 0; i < line.YValues.Count; i++)
            {
                if (line.YValues[i] >= 0)
                {
                    cost2[k] = line.YValues[i];
                    k++;
                }
            }

            Array.Sort(cost2);
            double calcMedian = Double.NaN;
            if (cost2.Length != 0)
            {
                if (cost2.Length/2*2 != cost2.Length)
                {
                    calcMedian = cost2[cost2.Length/2];
                }
                else
                {
                    calcMedian = (cost2[(cost2.Length/2) - 1] + cost2[cost2.Length/2])/2;
                }
            }
            median = Math.Round(calcMedian, 3, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Copies the rows whose parsed dateOfValue lies after previousFiscalYearEnd and up to
        /// currentFiscalYearEnd (inclusive) into a scratch table. It then runs GetOHLC and
        /// GetMedian on those copies only.
        /// </summary>
        public static void GetOHLCByFiscalYear(DataRow[] lines, DateTime previousFiscalYearEnd,
                                               DateTime currentFiscalYearEnd, ref double open, ref double high,
                                               ref double low, ref double close, ref double median)
        {
            if (lines == null || lines.Length == 0)
            {
                return;
            }

            DateTimeFormatInfo dateTimeFormatInfo = GetDateTimeFormatInfo();
            // Clone copies the schema without rows, so ItemArray can be assigned column for column
            // below.
            DataTable dataTable = lines[0].Table.Clone();
            for (int linei = 0; linei < lines.Length; linei++)
            {
                // The date column is read as a string and parsed with the en-US format; rows whose
                // date fails ValidateDate are skipped.
                string dateOfData = (string)lines[linei]["dateOfValue"];
                if (ValidateDate(dateOfData))
                {
                    DateTime date = Convert.ToDateTime(dateOfData, dateTimeFormatInfo);
                    if (date > previousFiscalYearEnd && date <= currentFiscalYearEnd)
                    {
                        DataRow row = dataTable.NewRow();
                        row.ItemArray = lines[linei].ItemArray;
                        dataTable.Rows.Add(row);
                    }
                }
            }
            // LIKE '%' matches every non-null dateOfValue, which selects all the copied rows.
            GetOHLC(dataTable.Select("dateOfValue LIKE '%'"), ref open, ref high, ref low, ref close);
            GetMedian(dataTable.Select("dateOfValue LIKE '%'"), ref median);
        }

        /// <summary>
        /// Like the overload above, but the window is derived from the year end alone: from the
        /// last day of the month eleven months earlier up to currentFiscalYearEnd, both inclusive.
        /// No median is computed.
        /// </summary>
        public static void GetOHLCByFiscalYear(DataRow[] lines, DateTime currentFiscalYearEnd, ref double open,
                                               ref double high, ref double low, ref double close)
        {
            if (lines == null || lines.Length == 0)
            {
                return;
            }

            DateTimeFormatInfo dateTimeFormatInfo = GetDateTimeFormatInfo();
            // For a year end of 30 Jun 2024, AddMonths(-11) gives 30 Jul 2023, and the next line
            // moves it to the month's last day, 31 Jul 2023.
            DateTime firstDateOfFiscalYear = currentFiscalYearEnd.AddMonths(-11);
            DateTime firstWorkingDateOfFiscalYear = new DateTime(firstDateOfFiscalYear.Year,
                                                                 firstDateOfFiscalYear.Month,
                                                                 DateTime.DaysInMonth(firstDateOfFiscalYear.Year,
                                                                                      firstDateOfFiscalYear.Month));
            DataTable dataTable = lines[0].Table.Clone();
            for (int linei = 0; linei < lines.Length; linei++)
            {
                string dateOfData = (string)lines[linei]["dateOfValue"];
                if (ValidateDate(dateOfData))
                {
                    DateTime date = Convert.ToDateTime(dateOfData, dateTimeFormatInfo);
                    if (date >= firstWorkingDateOfFiscalYear && date <= currentFiscalYearEnd)
                    {
                        DataRow row = dataTable.NewRow();
                        row.ItemArray = lines[linei].ItemArray;
                        dataTable.Rows.Add(row);
                    }
                }
            }
            GetOHLC(dataTable.Select("dateOfValue LIKE '%'"), ref open, ref high, ref low, ref close);
        }

        #region Update ini files

        /// <summary>
        /// Rewrites the ini files in a fixed order and returns false as soon as FileSend.ini or one
        /// of the first four files fails. Failures in ICA32.INI, RESWIZ.INI and EZDBMS.INI are not
        /// checked. A run where everything succeeds advances the splash progress eight times.
        /// </summary>
        public static bool UpdateIniFiles(string userName, string password, Splash progress)
        {
            StepPerformance stpUpdateIniFiles = StatisticsManager.currentAction.AddStep("Update Ini Files");
            bool result = true;
            // A null userName also means UpdateIniFile runs in its path-replacement mode, so
            // FileSend.ini is rewritten only when credentials are supplied.
            if (userName != null)
            {
                result = UpdateIniFileUploadCustVars();
            }
            // Each later step runs only while result is still true, so the first failure stops
            // every file after it.
            if (result) result = UpdateIniFile("TSE40.INI", userName, password);
            if (result)
            {
                if (progress != null)
                {
                    progress.IncriseProgress();
                }
                result = UpdateIniFile("ZXLINK.INI", userName, password);
            }
            if (result)
            {
                if (progress != null)
                {
                    progress.IncriseProgress();
                }
                result = UpdateIniFile("RA40.INI", userName, password);
            }
            if (result)
            {
                if (progress != null)
                {
                    progress.IncriseProgress();
                }
                result = UpdateIniFile("pa32.ini", userName, password);
            }
            if (result)
            {
                if (progress != null)
                {
                    progress.IncriseProgress();
                }
                // The return value is discarded, so result stays true for the remaining steps.
                UpdateIniFile("ICA32.INI", userName, password);
            }
            if (result)
            {
                if (progress != null)
                {
                    progress.IncriseProgress();
                }
                UpdateIniFile("RESWIZ.INI", userName, password);
            }
            if (result)
            {
                if (progress != null)
                {
                    progress.IncriseProgress();
                }
                UpdateIniFile("EZDBMS.INI", userName, password);
            }
            if (result)
            {
                if (progress != null)
                {
                    progress.IncriseProgress();
                }
                // UpdateUserData can call UpdateIniFiles again with null arguments, so the path
                // rewrite can run nested inside this chain.
                UpdateUserData();
                if (progress != null)
                {
                    progress.IncriseProgress();
                }
            }
            // Closes the timing step opened at the start, on both the success and failure paths.
            stpUpdateIniFiles.FinishStep();

            return result;
        }

        /// <summary>
        /// Points every LocalFile= line from the [UploadCustomDb] section onward in FileSend.ini at
        /// the user's VAR.dbs file in the portfolio station directory. It then writes the file back
        /// in place.
        /// </summary>
        public static bool UpdateIniFileUploadCustVars()
        {
            string pStationDir = null;
            if (!Properties.Settings.Default.TEnvironment)
            {
                pStationDir = Properties.Settings.Default.PortfolioStationDir;
            }
            else
            {
                pStationDir = Properties.Settings.Default.PortfolioStationDirTE;
            }

            // For a station directory of D:\PS and user name abc, this gives D:\PS\abcVAR.dbs.
            string pDbsUserVAR = string.Format("{0}\\{1}VAR.dbs", pStationDir, Properties.Settings.Default.UserName);

            string strResFileName = "FileSend.ini";
            StringCollection strArray = new StringCollection();
            string line = null;
            string fileToUpdate = ConstantsHolder.userCommandDir + "\\" + strResFileName;
            StreamReader sr = null;
            try
            {
                string LocalFile = pDbsUserVAR;
                using (sr = new StreamReader(fileToUpdate))
                {
                    try
                    {
                        // Once the section header is seen, skip is never set back, so LocalFile=
                        // lines in any later section are replaced too.
                        bool skip = true;
                        while ((line = sr.ReadLine()) != null)
                        {
                            if (line.IndexOf("[UploadCustomDb]", StringComparison.OrdinalIgnoreCase) != -1)
                            {
                                skip = false;
                            }
                            if (!skip)
                            {
                                if (line.IndexOf("LocalFile=", StringComparison.OrdinalIgnoreCase) != -1)
                                {
                                    line = "LocalFile=" + LocalFile;
                                }
                            }
                            strArray.Add(line);
                        }
                    }
                    catch (Exception exc)
                    {
                        ExceptionReport(exc, "Try Update Ini File: " + fileToUpdate);
                    }
                }
            }
            catch (FileNotFoundException)
            {
                // A missing file is reported to the user and stops the chain in UpdateIniFiles by
                // returning false.
                MessageBox.Show("Current installation has been corrupted.\nPlease re-install Dorvera Research System",
                                "Upload Custom Vars", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Truncate empties the existing file before the collected lines are written, so the
            // file must already exist.
            using (FileStream fileStream = new FileStream(fileToUpdate, FileMode.Truncate, FileAccess.ReadWrite,
                                                          FileShare.Read))
            {
                using (StreamWriter sw = new StreamWriter(fileStream))
                {
                    for (int i = 0; i < strArray.Count; i++)
                    {
                        sw.WriteLine(strArray[i]);
                    }
                    sw.Flush();
                }
            }
            return true;
        }

        /// <summary>
        /// Reads the named ini file from the user command directory, rewrites matching lines, and
        /// saves it only if reading completed. With a user name or password given, it replaces only
        /// credential lines. With both null, it replaces the directory keys with paths chosen from
        /// the settings for the current environment.
        /// </summary>
        private static bool UpdateIniFile(string fileName, string userName, string password)
        {
            StringCollection strArray = new StringCollection();
            string line = null;
            string fileToUpdate = ConstantsHolder.userCommandDir + "\\" + fileName;
            string userRootDir = ConstantsHolder.userRootDir;
            StreamReader sr = null;
            bool __sucess = true;
            bool skipLines = false;
            try
            {
                string LocalFile = null;
                string fileInputDir = null;
                string fileOutputDir = null;
                string textPortfoliosDir = null;
                string paReportsDir = null;
                string lansaroReportsDir = null;
                string advPath = Properties.Settings.Default.AdventPath;
                // TEnvironment picks the TE variants of each directory setting; the output
                // directory is the same in both branches.
                if (!Properties.Settings.Default.TEnvironment)
                {
                    textPortfoliosDir = Properties.Settings.Default.TextPortfoliosDir;
                    fileInputDir = Properties.Settings.Default.InputDir;
                    fileOutputDir = string.Format("{0}\\Output", userRootDir);
                    paReportsDir = Properties.Settings.Default.PAReportsDir;
                    lansaroReportsDir = Properties.Settings.Default.LANSAROReportsDir;
                }
                else
                {
                    textPortfoliosDir = Properties.Settings.Default.TextPortfoliosDirTE;
                    fileInputDir = Properties.Settings.Default.InputDirTE;
                    fileOutputDir = string.Format("{0}\\Output", userRootDir);
                    paReportsDir = Properties.Settings.Default.PAReportsDirTE;
                    lansaroReportsDir = Properties.Settings.Default.LANSAROReportsDirTE;
                }
                // ICA32.INI uses the Inputs and Output folders under the common root instead of
                // the user's folders.
                if (fileName == "ICA32.INI")
                {
                    fileInputDir = string.Format("{0}\\Inputs", ConstantsHolder.rootDir);
                    fileOutputDir = string.Format("{0}\\Output", ConstantsHolder.rootDir);
                }

                // RESWIZ.INI uses the sharing area's folders only when that setting is non-empty.
                if (fileName == "RESWIZ.INI")
                {
                    if (Properties.Settings.Default.DirectotyOfSharingArea.Length > 0)
                    {
                        fileInputDir = string.Format("{0}\\Inputs", Properties.Settings.Default.DirectotyOfSharingArea);
                        fileOutputDir = string.Format("{0}\\Output", Properties.Settings.Default.DirectotyOfSharingArea);
                    }
                }

                using (sr = new StreamReader(fileToUpdate))
                {
                    try
                    {
                        while ((line = sr.ReadLine()) != null)
                        {
                            try
                            {
                                // skipLines is set only for EZDBMS.INI after [Names]; from then
                                // on, lines are copied unchanged.
                                if (!skipLines)
                                {
                                    // UserPassword= is tested first because its text also contains
                                    // Password=; the else branch keeps such a line from being
                                    // renamed to a plain Password= key.
                                    if (password != null &&
                                        line.IndexOf("UserPassword=", StringComparison.OrdinalIgnoreCase) != -1)
                                    {
                                        line = "UserPassword=" + password;
                                    }
                                    else if (password != null &&
                                             line.IndexOf("Password=", StringComparison.OrdinalIgnoreCase) != -1)
                                    {
                                        line = "Password=" + password;
                                    }
                                    if (userName != null && line.IndexOf("UserName=", StringComparison.OrdinalIgnoreCase) != -1)
                                    {
                                        line = "UserName=" + userName;
                                    }
                                    // Path mode: each test below matches the key anywhere in the
                                    // line, ignoring case, and replaces the whole line with key
                                    // plus value, so anything before the key is dropped.
                                    if (password == null && userName == null)
                                    {
                                        if (line.IndexOf("DbPath=", StringComparison.OrdinalIgnoreCase) != -1)
                                        {
                                            line = "DbPath=" + userRootDir;
                                        }
                                        if (line.IndexOf("InpDir=", StringComparison.OrdinalIgnoreCase) != -1)
                                        {
                                            line = "InpDir=" + fileInputDir;
                                        }
                                        if (line.IndexOf("OutDir=", StringComparison.OrdinalIgnoreCase) != -1)
                                        {
                                            line = "OutDir=" + fileOutputDir;
                                        }
                                        if (line.IndexOf("Output=", StringComparison.OrdinalIgnoreCase) != -1)
                                        {
                                            line = "Output=" + fileOutputDir;
                                        }
                                        if (line.IndexOf("Input=", StringComparison.OrdinalIgnoreCase) != -1)
                                        {
                                            line = "Input=" + fileInputDir;
                                        }
                                        // TempDir= and Temp= both point at the TEMP folder under
                                        // the user root.
                                        if (line.IndexOf("TempDir=", StringComparison.OrdinalIgnoreCase) != -1)
                                        {
                                            line = "TempDir=" + userRootDir + "\\TEMP";
                                        }
                                        else if (line.IndexOf("Temp=", StringComparison.OrdinalIgnoreCase) != -1)
                                        {
                                            line = "Temp=" + userRootDir + "\\TEMP";
                                        }
                                        if (line.IndexOf("TxtPort=", StringComparison.OrdinalIgnoreCase) != -1)
                                        {
                                            line = "TxtPort=" + textPortfoliosDir;
                                        }
                                        if (line.IndexOf("TkrFile=", StringComparison.OrdinalIgnoreCase) != -1)
                                        {
                                            line = "TkrFile=" + userRootDir + "\\TEMP\\icatkr.txt";
                                        }
                                        if (line.IndexOf("TkrListDir=", StringComparison.OrdinalIgnoreCase) != -1)
                                        {
                                            line = "TkrListDir=" + textPortfoliosDir;
                                        }
                                        if (line.IndexOf("ResPath=", StringComparison.OrdinalIgnoreCase) != -1)
                                        {
                                            line = "ResPath=" + userRootDir;
                                        }
                                        if (line.IndexOf("TEXT_PORTF=", StringComparison.OrdinalIgnoreCase) != -1)
                                        {
                                            line = "TEXT_PORTF=" + textPortfoliosDir + "\\";
                                        }
                                        if (line.IndexOf("REPORTS_PATH=", StringComparison.OrdinalIgnoreCase) != -1)
                                        {
                                            line = "REPORTS_PATH=" + paReportsDir + "\\";
                                        }
                                        if (line.IndexOf("EXPORT_PATH=", StringComparison.OrdinalIgnoreCase) != -1)
                                        {
                                            line = "EXPORT_PATH=" + fileOutputDir + "\\";
                                        }
                                        if (line.IndexOf("ADV_EXE=", StringComparison.OrdinalIgnoreCase) != -1)
                                        {
                                            line = "ADV_EXE=" + advPath;
                                        }
                                        // Builds the client folder as AdventPath plus "CLI\". When
                                        // AxysSetting.txt exists in the reports folder, the same
                                        // path is also written into the second field of that
                                        // file's first line.
                                        if (line.IndexOf("ADV_PORTF=", StringComparison.OrdinalIgnoreCase) != -1)
                                        {
                                            if (advPath.Length > 0)
                                            {
                                                // advPath keeps the added backslash for the rest of
                                                // this file, so later ADV_EXE= lines also get it.
                                                if (advPath[advPath.Length - 1] != '\\')
                                                {
                                                    advPath += "\\";
                                                }
                                                line = "ADV_PORTF=" + advPath + "CLI\\";

                                                string axysSettingFile = paReportsDir + "\\AxysSetting.txt";
                                                string axysSettingLine = null;
                                                if (File.Exists(axysSettingFile))
                                                {
                                                    using (System.IO.StreamReader srAxysSetting = new StreamReader(axysSettingFile))
                                                    {
                                                        axysSettingLine = srAxysSetting.ReadLine();
                                                    }
                                                    // Splitting "a,b,c,d,e,f" gives six fields; the line
                                                    // is rebuilt as a,"<path>CLI\",c,d,e, so fields past
                                                    // the fifth are dropped and files with fewer than
                                                    // five fields are left alone.
                                                    string[] axysSetting = axysSettingLine.Split(',');
                                                    if (axysSetting.Length >= 5)
                                                    {
                                                        string axysUpdateSettingLine = String.Format("{0},\"{1}\",{2},{3},{4}",
                                                            axysSetting[0], advPath + "CLI\\", axysSetting[2], axysSetting[3], axysSetting[4]);
                                                        using (StreamWriter swAxysSetting = new StreamWriter(axysSettingFile, false))
                                                        {
                                                            swAxysSetting.WriteLine(axysUpdateSettingLine);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        if (line.IndexOf("ScenarioPath=", StringComparison.OrdinalIgnoreCase) != -1)
                                        {
                                            line = "ScenarioPath=" + fileInputDir;
                                        }
                                        if (line.IndexOf("TmpPath=", StringComparison.OrdinalIgnoreCase) != -1)
                                        {
                                            line = "TmpPath=" + userRootDir + "\\TEMP";
                                        }
                                        if (line.IndexOf("ReportPath=", StringComparison.OrdinalIgnoreCase) != -1)
                                        {
                                            line = "ReportPath=" + fileOutputDir;
                                        }
                                        if (line.IndexOf("CusReportList=", StringComparison.OrdinalIgnoreCase) != -1)
                                        {
                                            line = "CusReportList=" + ConstantsHolder.commandDir + "\\XLCusRpt.txt";
                                        }

                                        // EZDBMS.INI gets its own keys, all pointing under the
                                        // user root; they run after the general checks, so its
                                        // TxtPort= uses the Ports folder.
                                        if (string.Compare(fileName, "EZDBMS.INI", true) == 0)
                                        {
                                            // The [Names] test is case-sensitive. The header line
                                            // itself is still processed, and only the lines after
                                            // it are passed through.
                                            if (line.IndexOf("[Names]") != -1)
                                            {
                                                skipLines = true;
                                            }

                                            if (line.IndexOf("EzDbS=", StringComparison.OrdinalIgnoreCase) != -1)
                                            {
                                                line = "EzDbS=" + userRootDir;
                                            }
                                            if (line.IndexOf("EzDbT=", StringComparison.OrdinalIgnoreCase) != -1)
                                            {
                                                line = "EzDbT=" + userRootDir;
                                            }
                                            if (line.IndexOf("TxtPort=", StringComparison.OrdinalIgnoreCase) != -1)
                                            {
                                                line = "TxtPort=" + userRootDir + "\\Ports";
                                            }
                                            if (line.IndexOf("Export=", StringComparison.OrdinalIgnoreCase) != -1)
                                            {
                                                line = "Export=" + userRootDir + "\\Output";
                                            }
                                            if (line.IndexOf("RptDef=", StringComparison.OrdinalIgnoreCase) != -1)
                                            {
                                                line = "RptDef=" + userRootDir + "\\Inputs";
                                            }
                                            if (line.IndexOf("UnDef=", StringComparison.OrdinalIgnoreCase) != -1)
                                            {
                                                line = "UnDef=" + userRootDir + "\\Inputs";
                                            }
                                        }
                                    }
                                }
                                // Every line, changed or not, is kept, so the file is rewritten
                                // with all its lines in their original order.
                                strArray.Add(line);
                            }
                            catch (Exception exc)
                            {
                                // A failure on one line keeps the line as it stood at that moment,
                                // reports it, and moves on to the next line.
                                strArray.Add(line);
                                ExceptionReport(exc, "Try Update Ini File:  " + fileToUpdate + ".  Line for update:  " + line);
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        // A read failure marks the call as failed, so the file on disk is not
                        // overwritten.
                        __sucess = false;
                        ExceptionReport(exc, "Try Update Ini File: " + fileToUpdate);
                    }
                }
            }
            catch (FileNotFoundException)
            {
                MessageBox.Show("Current installation has been corrupted.\nPlease re-install Dorvera Research System",
                                "Load system information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (!__sucess)
            {
                return false;
            }

            string[] sarray = new string[strArray.Count];
            strArray.CopyTo(sarray, 0);
            // WriteAllLines replaces the whole file with the collected lines.
            File.WriteAllLines(fileToUpdate, sarray);
            return true;
        }

        /// <summary>
        /// Replaces every line whose trimmed text starts with keyWord, ignoring case, with keyWord
        /// followed directly by value; no separator is added. With a null value, the file is
        /// rewritten with its lines unchanged.
        /// </summary>
        public static bool UpdateIniFileByKeyWord(string fileName, string keyWord, string value)
        {
            StringCollection strArray = new StringCollection();
            string line = null;
            string fileToUpdate = ConstantsHolder.userCommandDir + "\\" + fileName;
            string userRootDir = ConstantsHolder.userRootDir;
            StreamReader sr = null;
            try
            {
                using (sr = new StreamReader(fileToUpdate))
                {
                    try
                    {
                        while ((line = sr.ReadLine()) != null)
                        {
                            // Trimming lets indented keys match, but the replacement line is
                            // written without the indentation.
                            if (value != null && line.Trim().IndexOf(keyWord, StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                line = keyWord + value;
                            }

                            strArray.Add(line);
                        }
                    }
                    catch (Exception exc)
                    {
                        ExceptionReport(exc, "Try Update Ini File: " + fileName);
                    }
                }
            }
            catch (FileNotFoundException)
            {
                MessageBox.Show("Current installation has been corrupted.\nPlease re-install Dorvera Research System",
                                "Load system information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            string[] sarray = new string[strArray.Count];
            strArray.CopyTo(sarray, 0);
            File.WriteAllLines(fileToUpdate, sarray);

            return true;
        }

        /// <summary>
        /// Writes the saved user name, password and build version into UserData.xml. When the
        /// stored version is missing or older, it upgrades the application settings, refreshes
        /// directories and views, and reruns the ini path rewrite. If that rewrite fails, the
        /// process is killed.
        /// </summary>
        public static void UpdateUserData()
        {
            // Nothing is done unless both saved credentials are non-blank.
            if (Properties.Settings.Default.Password.Trim().Length == 0 ||
                Properties.Settings.Default.UserName.Trim().Length == 0)
            {
                return;
            }
            bool requestProtectToDeleteVcl2_0_CDU = false;
            string userDataFile = ConstantsHolder.userCommandDir + "/UserData.xml";
            // Ensures the file exists and parses, restoring it from the embedded copy otherwise.
            CheckUserDataFile(userDataFile);
            if (File.Exists(userDataFile))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(userDataFile);
                XmlNode userNode = null;
                // The file is expected to hold a declaration first, with the user element as its
                // next sibling.
                XmlNode userRoot = xmlDoc.FirstChild;
                if (userRoot != null)
                {
                    userNode = userRoot.NextSibling;
                }
                if (userNode != null && userNode.HasChildNodes)
                {
                    // The user element's children are taken by position: user name, then password,
                    // then version. The first two must exist once the element has any children.
                    XmlNode p = userNode.FirstChild;
                    p.InnerText = Properties.Settings.Default.UserName;
                    p = p.NextSibling;
                    p.InnerText = Properties.Settings.Default.Password;
                    p = p.NextSibling;
                    string buildVersion = null;
                    string buildBuildDate = null;
                    ExecuteManager.GetBuildInfo(out buildVersion, out buildBuildDate);
                    // No version element yet, so one is appended with the current build version
                    // and the upgrade block is requested.
                    if (p == null)
                    {
                        requestProtectToDeleteVcl2_0_CDU = true;
                        XmlElement version = xmlDoc.CreateElement("version");
                        version.InnerText = buildVersion;
                        userNode.AppendChild(version);
                    }
                    else
                    {
                        if (ExecuteManager.IsNewVersion(p.InnerText, buildVersion))
                        {
                            string lastVersion = p.InnerText;
                            // Only upgrades from a 5.1.1.* version get the old per-user config
                            // file patched.
                            if (lastVersion.IndexOf("5.1.1.") != -1)
                            {
                                optionsNeedUpgradeFromVersion = lastVersion;

                                Configuration configFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoaming);
                                // The previous version's roaming config path is found by putting
                                // the old version in place of the current one in the current
                                // config path.
                                string configPath = configFile.FilePath.Replace(buildVersion, lastVersion);
                                if (File.Exists(configPath))
                                {

                                    string[] configFromBackUpDir = File.ReadAllLines(configPath);
                                    string[] configFromBackUpDirEx = new string[configFromBackUpDir.Length + 6];
                                    for (int i = 0; i < 2; i++)
                                    {
                                        configFromBackUpDirEx[i] = configFromBackUpDir[i];
                                    }

                                    configFromBackUpDirEx[2] = "<configSections>";
                                    configFromBackUpDirEx[3] =
                                        "  <sectionGroup name = \"userSettings\" type = \"System.Configuration.UserSettingsGroup, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089\" >";
                                    configFromBackUpDirEx[4] =
                                        "     <section name = \"DorteRo.AdditionalServices\" type = \"System.Configuration.ClientSettingsSection, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089\" allowExeDefinition = \"MachineToLocalUser\" requirePermission = \"false\" />";
                                    configFromBackUpDirEx[5] =
                                        "     <section name = \"DorteRo.Properties.Settings\" type = \"System.Configuration.ClientSettingsSection, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089\" allowExeDefinition = \"MachineToLocalUser\" requirePermission = \"false\" />";
                                    configFromBackUpDirEx[6] = "  </sectionGroup>";
                                    configFromBackUpDirEx[7] = "</configSections>";
                                    for (int i = 2; i < configFromBackUpDir.Length; i++)
                                    {
                                        configFromBackUpDirEx[i + 6] = configFromBackUpDir[i];
                                    }

                                    // A failed write is ignored, and the upgrade goes on
                                    // regardless.
                                    try
                                    {
                                        File.WriteAllLines(configPath, configFromBackUpDirEx);
                                    }
                                    catch { }
                                }
                            }
                            // Any newer version, not only 5.1.1.*, triggers the settings upgrade
                            // below.
                            requestProtectToDeleteVcl2_0_CDU = true;
                        }
                        p.InnerText = buildVersion;
                    }
                    // The new version is saved before the upgrade block, so the nested
                    // UpdateIniFiles call, which reaches UpdateUserData again, reads the updated
                    // file.
                    xmlDoc.Save(userDataFile);
                    Options.CorrectConsistencyOfCommonDirectories(false);
                    InitCommonDirectories();
                    if (requestProtectToDeleteVcl2_0_CDU)
                    {
                        // Upgrade can bring back older stored values, so the current credentials
                        // are kept and written back before saving.
                        string pw = Properties.Settings.Default.Password;
                        string un = Properties.Settings.Default.UserName;
                        Properties.Settings.Default.Upgrade();
                        Properties.Settings.Default.Password = pw;
                        Properties.Settings.Default.UserName = un;
                        Properties.Settings.Default.Save();
                        // Both settings classes are upgraded and then reloaded, so later code
                        // reads the upgraded values.
                        AdditionalServices.Default.Upgrade();
                        Properties.Settings.Default.Reload();
                        AdditionalServices.Default.Reload();

                        RefreshApplicationProperties();

                        CorrectCommomPaletteByPropertysOnStartAndUpgrade();

                        // On a remote desktop, the directories are read from the preserved
                        // settings and common rules instead of being recomputed locally.
                        if (AdditionalServices.Default.AllowRemoteDesktop && AdditionalServices.Default.ItIsRemoteDesktop)
                        {
                            ReadDirectoriesPreservedSettings(ConstantsHolder.commandDir);
                            TryReadUserDataFromCommonRules();
                        }
                        else
                        {
                            Options.CorrectConsistencyOfCommonDirectories(false);
                            InitCommonDirectories();
                        }

                        // Marks the options as needing upgrade for code elsewhere in this class.
                        optionsNeedUpgrade = true;


                        RestoreDorveraCustomViews(false);
                        DeleteOlsDorveraCustomViews();

                        if (AdditionalServices.Default.AllowRemoteDesktop && AdditionalServices.Default.ItIsRemoteDesktop)
                        {
                            UpgradeCurrentUser(ConstantsHolder.userRootDir, null, false);
                        }
                        // Runs the ini rewrite in path mode for the upgraded directories; if it
                        // fails, the current process is terminated.
                        if (!UpdateIniFiles(null, null, null))
                        {
                            Process currentProcess = Process.GetCurrentProcess();
                            currentProcess.Kill();
                        }
                        // Migration to the shared area runs once, only when a sharing area is
                        // configured and the migration flag is still false.
                        if (Properties.Settings.Default.DirectotyOfSharingArea.Trim().Length > 0 &&
                            AdditionalServices.Default.DoMigrationUsersFilesFromLocalToShared == false)
                        {
                            MigrationUsersFilesFromLocalToShared();
                        }
                        CheckAndComplitteSharedAreaAndUsersDirs(null);
                    }
                }
            }
        }

        /// <summary>
        /// Restores the file from the embedded resource when it is missing or cannot be parsed as
        /// XML; a file that loads is left as is.
        /// </summary>
        private static void CheckUserDataFile(string dataFile)
        {
            if (!File.Exists(dataFile))
            {
                RestoreUserDataFile(dataFile);
                return;
            }
            // The load only checks that the file parses; no node is examined.
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(dataFile);
                XmlNode userNode = null;
                XmlNode userRoot = xmlDoc.FirstChild;
            }
            catch (Exception exc)
            {
                ExceptionReport(exc, "UserData.xml file was corrupted.");
                RestoreUserDataFile(dataFile);
            }
        }

        /// <summary>
        /// Overwrites dataFile with the embedded DorteRo.UserData.xml resource. Any failure,
        /// including a missing resource, is only reported, so callers must check File.Exists
        /// afterwards.
        /// </summary>
        public static void RestoreUserDataFile(string dataFile)
        {
            try
            {
                Assembly myAssembly = null;
                Stream myStream = null;
                myAssembly = Assembly.GetExecutingAssembly();
                myStream = myAssembly.GetManifestResourceStream("DorteRo.UserData.xml");

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(myStream);
                // Save creates or replaces the file at the given path.
                xmlDoc.Save(dataFile);
            }
            catch (Exception exc)
            {
                ExceptionReport(exc, "LANSARO Try Restore User Data File");
            }
        }

        #endregion

    }
}
