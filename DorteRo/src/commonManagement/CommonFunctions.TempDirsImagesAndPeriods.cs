/*
 * Keeps the per-user Temp cache and related folders tidy, fetches per-ticker data over HTTP into
 * cache files or strings, captures window images into bitmaps or the clipboard, and aligns history
 * and comparison date series held as DataRow arrays. In each series the date string is read from
 * the "value" column. The start and end period finders return index pairs into these arrays, and
 * ClearByEndPeriods or GetByEndPeriods then use those indexes to trim the series; -1 means no
 * trimming. The network helpers share static failure counters and one shared status form. Once a
 * counter passes its limit, they return a default without making a request. Every date string is
 * checked with ValidateDate before Convert.ToDateTime, so rows that can't be parsed are skipped
 * and never throw.
 */
using System;
using System.Text;
using System.Data;
using System.IO;
using System.Net;

using DorteRo.Constants;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using DorteRo.commonGUI;
using Steema.TeeChart.Styles;
using Infragistics.Win.UltraWinTree;

using ZBaseWrapper;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.Serialization.Formatters.Soap;
using Infragistics.Win.UltraWinTabControl;

namespace DorteRo.commonManagement
{
    public partial class CommonFunctions
    {
        /// <summary>
        /// Проверяет закэшированную информацию на предмет ее актуальности
        /// </summary>
        /// <param name="whatToClear">Указывает, какую информации требуется удалить при проверки</param>
        public static void clearTempDir(WhatAndHowToClear whatToClear)
        {
            // Deletes files in the user's Temp folder according to whatToClear; with AllTemp it
            // also empties the News and saved-view folders. Only files directly inside each folder
            // are touched.
            string path = null; //путь до директории
            bool isDir = false; //существование директории
            path = String.Format(@"{0}\Temp", ConstantsHolder.userRootDir);
            isDir = System.IO.Directory.Exists(path);
            //Удаляем фалы случае если директория найдена
            if (isDir)
            {
                bool delete = false; //требуется ли удаление файла
                string[] files = System.IO.Directory.GetFiles(path);//получем все файлы в папке
                //Перебираем все файлы
                foreach (string file in files)
                {
                    // Each file is placed in a category by its extension. The string == compare is
                    // ordinal and case-sensitive, so an extension such as ".RSP" belongs to no
                    // category.
                    FileInfo fi = new FileInfo(file); //получаем файл
                    bool isAgg = fi.Extension == ".rsp_a" || fi.Extension == ".rsp_aComp";
                    bool isReqRes = fi.Extension == ".rsp" || fi.Extension == ".rqs" || fi.Extension == ".rspComp" || fi.Extension == ".rqsComp";
                    bool isLstTxtTemp = fi.Extension == ".lst" || fi.Extension == ".txt" || fi.Extension == ".zrs5";
                    bool isCch = fi.Extension == ".cch";
                    // Any exception while reading or deleting one file, such as a file that is in
                    // use, is caught and ignored, so the remaining files are still handled.
                    try
                    {
                        // delete is declared outside the loop, so it must be reset here; otherwise
                        // one file's decision would carry over to the next file.
                        delete = false;
                        // AllTemp and All delete every file. Agreggate, RequestResponce and
                        // LstTxtTemp delete only their own extension group, and AllByCachTime
                        // decides by file age and category.
                        switch (whatToClear)
                        {
                            case(WhatAndHowToClear.AllTemp):
                                delete = true;
                                break;
                            case(WhatAndHowToClear.All):
                                delete = true;
                                break;
                            case (WhatAndHowToClear.Agreggate):
                                if (isAgg)
                                {
                                    delete = true;
                                }
                               
                                break;
                            case (WhatAndHowToClear.RequestResponce):
                                if (isReqRes)
                                {
                                    delete = true;
                                }
                                
                                break;
                            case (WhatAndHowToClear.LstTxtTemp):
                                if (isLstTxtTemp)
                                {
                                    delete = true;
                                }
                               
                                break;
                            // Age rules: aggregate files go if they were last written at or before
                            // today's UTC break time. Request/response files go if their name
                            // contains "Header" or they are older than CacheTimeMinutes. Any other
                            // file goes unless it is a .cch file, which is kept.
                            case (WhatAndHowToClear.AllByCachTime):
                                DateTime fileTime = fi.LastWriteTime;
                                DateTime currTime = DateTime.Now;
                                TimeSpan span = currTime.Subtract(fileTime);
                                if(isAgg)
                                {
                                       DateTime fileTimeUTC = fileTime.ToUniversalTime();
                                       DateTime currTimeUTC = DateTime.UtcNow;
                                       DateTime aggregateCachBreakTime = DorteRo.Properties.Settings.Default.AggregateCashBreakUTCTime;
                                       // The break time takes only the hour and minute from the
                                       // setting and the date from the current UTC day. With a
                                       // 05:30 setting, a .rsp_a written at 04:00 UTC today is
                                       // deleted and one written at 06:00 is kept. Before 05:30
                                       // UTC, the clear time is still later today, so every
                                       // aggregate file written before it is deleted.
                                       DateTime isAggClearTime = new DateTime(currTimeUTC.Year, currTimeUTC.Month, currTimeUTC.Day, aggregateCachBreakTime.Hour, aggregateCachBreakTime.Minute, 0);
                                       if (DateTime.Compare(fileTimeUTC, isAggClearTime) <= 0)
                                       {
                                            delete = true;
                                       }
                                }
                                else if (isReqRes)
                                {
                                    // A request/response file whose name contains "Header" is
                                    // always deleted in this mode. Otherwise it goes only when its
                                    // age passes the limit: with CacheTimeMinutes = 60, a file
                                    // written 61 minutes ago is deleted and one written 59 minutes
                                    // ago stays. The age is measured in local time.
                                    if (fi.Name.IndexOf("Header") != -1)
                                    {
                                        delete = true;
                                    }
                                    //если просрочен кэш
                                    else if (span.TotalMinutes > DorteRo.Properties.Settings.Default.CacheTimeMinutes)
                                    {
                                        delete = true;
                                    }
                                }
                                else if (!isCch)
                                {
                                    // Every file in no category, including .lst, .txt and .zrs5,
                                    // is deleted. Only .cch files survive this branch.
                                    delete = true;
                                }
                                break;
                        }
                        // This check runs after the switch and in every mode, so a file of 0 or 1
                        // byte is deleted even if it is a .cch file or its category wasn't
                        // selected.
                        if (fi.Length < 2)
                        {
                            delete = true;
                        }
                        if (delete)
                        {
                            File.Delete(file);
                        }
                    }
                    catch (Exception ex) { }//если файл занят
                }
            }
            // Only AllTemp also empties these three folders; All clears just Temp. This step runs
            // even when the Temp folder doesn't exist.
            if (whatToClear == WhatAndHowToClear.AllTemp)//clear news cache
            {
                path = String.Format(@"{0}\News", ConstantsHolder.userRootDir);
                ClearDir(path);
                path = String.Format(@"{0}\ViewsSavedLayout", ConstantsHolder.userRootDir);
                ClearDir(path);
                path = String.Format(@"{0}\ViewsSavedState", ConstantsHolder.userRootDir);
                ClearDir(path);
            }
        }
        ///<summary>
        /// Метод для удаления всех файлов в выбранной папке
        /// </summary>
        /// <param name="cachePath">Путь к папке</param>
        public static void ClearDir(string cachePath)
        {
            // A missing folder is a no-op. Subfolders and the folder itself are left in place;
            // only files directly inside it are removed.
            bool isDirExist = Directory.Exists(cachePath);
            if (isDirExist)
            {
                string[] files = Directory.GetFiles(cachePath);//получем все файлы в папке
                foreach (string file in files)
                {
                    // Each delete is wrapped on its own, so one locked file doesn't stop the rest
                    // from being deleted.
                    try
                    {
                        FileInfo fi = new FileInfo(file); //получаем файл
                        File.Delete(file);
                    }
                    catch (Exception ex) { }//если файл занят
                }
            }
        }

        /// <summary>
        /// Метод устанавливает ограничения, связанные с отображением на предстателе
        /// </summary>
        /// <param name="cellName">Имя столбца</param>
        /// <param name="context">Контекст сравнения</param>
        public static void SetPresentationConstrains(string cellName, ContextBase context, int endOfFiscalYear, ref bool displayMostRecentValue)
        {
            // With a null context the ref flag is left as the caller passed it.
            if (context == null) return;
            // The flag is false only for the cell named "cmpFakeCell" whose compareCode is neither
            // "NONE" nor "TKR", and only when the current date falls outside the quarter windows.
            // In every other case it is set to true.
            if (string.CompareOrdinal(cellName, "cmpFakeCell") == 0 &&
                context.compareCode != "NONE" && context.compareCode != "TKR" &&
                !CanDisplayMostResentComparePoint(endOfFiscalYear))
            {
                displayMostRecentValue = false;
            }
            else displayMostRecentValue = true;
        }
        /// <summary>
        /// Возвращает позволяется ли использовать последнее значение для расчета
        /// </summary>
        /// <returns>Признак возможности использования последнего значения для расчета</returns>
        public static bool CanDisplayMostResentComparePoint(int endOfFiscalYear)
        {
            // Returns true only when now is at least 45 days after a fiscal quarter end and still
            // before the next quarter end. In the first 45 days after each quarter end it returns
            // false. endOfFiscalYear is a month number from 1 to 12; any other value makes the
            // DateTime constructor throw.
            bool displayMostRecentValue = false;//флаг указания будет ли использовано последнее значение

            DateTime currTime = DateTime.Now;//текcщее время
            int fiscalYear;
            // The fiscal year that last ended is this calendar year only if the end month has
            // already passed. With endOfFiscalYear = 12 and the current month March, 3 is not
            // greater than 12, so baseDate is the last day of December of the previous year.
            if (currTime.Month > endOfFiscalYear) fiscalYear = currTime.Year;
            else fiscalYear = currTime.Year - 1;
            DateTime baseDate = new DateTime(fiscalYear,endOfFiscalYear,DateTime.DaysInMonth(fiscalYear,endOfFiscalYear));//в конце фискального года
            //в конце первого квартала
            DateTime endFirstQtrDate = baseDate.AddMonths(3);
            // AddMonths clamps to the target month's length and doesn't move to its end. With a
            // September end (day 30), the quarter ends fall on December 30, March 30 and June 30.
            DateTime endSecondQtrDate = baseDate.AddMonths(6);
            DateTime endThirdQtrDate = baseDate.AddMonths(9);
            DateTime endTotalYearDate = baseDate.AddMonths(12);

                //движемся вдоль оси времени
                if (DateTime.Compare(currTime, baseDate.AddDays(45)) >= 0 && DateTime.Compare(currTime, endFirstQtrDate) < 0)
                {
                    // For a December year end, the first window runs from 45 days after the year
                    // end up to the end of March; from January 1 to February 13 the result stays
                    // false. The quarter-end dates are at midnight, so on the quarter-end day
                    // itself currTime is already past them and the result is false.
                    displayMostRecentValue = true;
                }
                if (DateTime.Compare(currTime, endFirstQtrDate.AddDays(45)) >= 0 && DateTime.Compare(currTime, endSecondQtrDate) < 0)
                {
                    displayMostRecentValue = true;
                }
                if (DateTime.Compare(currTime, endSecondQtrDate.AddDays(45)) >= 0 && DateTime.Compare(currTime, endThirdQtrDate) < 0)
                {
                    displayMostRecentValue = true;
                }
                if (DateTime.Compare(currTime, endThirdQtrDate.AddDays(45)) >= 0 && DateTime.Compare(currTime, endTotalYearDate) < 0)
                {
                    displayMostRecentValue = true;
                }
            return displayMostRecentValue;
        }

        /// <summary>
        /// Returns the first line of a per-ticker report-info response, cached in Temp as
        /// ReportsInfoFor_&lt;ticker&gt;.rsp. The result always starts with '0' and falls back to
        /// "000".
        /// </summary>
        public static string GetReportsInfoByTicker(string ticker)
        {
            // After any failed request (countOfExcNT4 > 0), every later call returns "000" at once
            // and doesn't even read a cached file.
            if (countOfExcNT4 > 0) return "000";
            string retVal = null;
            string url = SettingsURLs.Default.UrlForCheckDigectAndIRReports;
            string userName = DorteRo.Properties.Settings.Default.UserName;
            string password = DorteRo.Properties.Settings.Default.Password;
            // User name and password are sent in the query string of the request context.
            string context = String.Format(@"/ResDigest/zrs_rpt_info.asp?user={0}&pwd={1}&t={2}", DorteRo.Properties.Settings.Default.UserName, DorteRo.Properties.Settings.Default.Password, ticker);


            // The response is cached under a .rsp name. The request is made only when that file is
            // absent, so clearTempDir's RequestResponce or age-based modes are what force a fresh
            // request.
            string fileName = String.Format(@"{0}\Temp\ReportsInfoFor_{1}.rsp", DorteRo.Constants.ConstantsHolder.userRootDir, ticker);
            if (!File.Exists(fileName))
            {
                // The shared fstat form is rebuilt from main when it has been disposed.
                if(fstat.IsDisposed)fstat = new FormStatus(main);
                fstat.Init(url, null, null, context, null, null, fileName, true, true, true);
                fstat.StartRequest();
                // The status is read as soon as StartRequest returns; any nonzero value counts as
                // a failure and turns on the "000" short-cut above.
                int statusOfRequestSync = fstat.status;
                if (statusOfRequestSync != 0)
                {
                    countOfExcNT4++;
                }
            }
            if (File.Exists(fileName))
                using (StreamReader sr = new StreamReader(fileName))
                {
                    // Only the first line of the cached file is used.
                    retVal = sr.ReadLine();
                }
            // A missing file, an empty file or an empty first line all give "000".
            if (string.IsNullOrEmpty(retVal)) retVal = "000";
            // The first character is forced to '0'; for example, "123" becomes "023", while "000"
            // or "045" are unchanged.
            if (retVal[0] != '0') retVal = '0' + retVal.Substring(1);
            return retVal;
        }
        /// <summary>
        /// Downloads the whole response body for one ticker. URL is a format string filled with
        /// user name as {0}, password as {1} and ticker as {2}.
        /// </summary>
        public static string GetModelsInfoByTicker(string ticker,string URL, bool itIsAnalist)
        {
            string retVal = null;
            string userName = DorteRo.Properties.Settings.Default.UserName;
            string password = DorteRo.Properties.Settings.Default.Password;
            string absUrl = string.Format(URL, DorteRo.Properties.Settings.Default.UserName, DorteRo.Properties.Settings.Default.Password, ticker);
            // The same URL with "****" in place of the password; only this form is written to the
            // exception and trace reports.
            string logUrl = string.Format(URL, DorteRo.Properties.Settings.Default.UserName, "****", ticker);

            System.Net.WebRequest req = null;
            System.Net.WebResponse rsp = null;
            string respon = null;
            try
            {
                req = System.Net.WebRequest.Create(absUrl);
                // The request and its proxy use the default Windows credentials, and the request
                // gives up after 30 seconds.
                req.UseDefaultCredentials = true;
                req.Proxy.Credentials = CredentialCache.DefaultCredentials;
                req.Timeout = 30000;
                rsp = req.GetResponse();
                const int size = 8192;
                StringBuilder sb = new StringBuilder();
                // The buffer has 100 spare bytes, but each read asks for at most 8192, so the
                // extra space is never filled.
                byte[] buffer = new byte[size + 100];
                Stream stm = rsp.GetResponseStream();
                string chunk = null;
                int bytesRead = 0;
                do
                {
                    bytesRead = stm.Read(buffer, 0, size);
                    if (bytesRead != 0)
                    {
                        // Each chunk is decoded as ASCII on its own, so any byte above 127 becomes
                        // '?' in the result.
                        chunk = Encoding.ASCII.GetString(buffer, 0, bytesRead);
                        sb.Append(chunk);
                    }
                }
                while (bytesRead > 0);
                rsp.Close();
                respon = sb.ToString();
            }
            catch (Exception excep)
            {
                // On any failure, the exception is reported with the masked URL and the open
                // response is closed; the method then returns an empty string.
                ExceptionReport(excep, "Request: " + logUrl);
                if (rsp != null)
                {
                    rsp.Close();
                }
            }

            // An empty string, never null, is returned when nothing was read.
            if (respon == null)
            { retVal = ""; }
            else
            {
                retVal = respon;
            }

            // The request and its response are traced on every call, including failed ones, where
            // the response is empty.
            TraceReport("Request: " + logUrl, "Response: " + retVal);
            return retVal;
        }
        /// <summary>
        /// Requests the intraday price for a ticker into Temp\IntraDayPriceFor_&lt;ticker&gt;.txt
        /// and returns whether that file exists afterwards.
        /// </summary>
        public static bool GetIntraDayPriceByTicker(string ticker)
        {
            // The limit here is more than one failure, so two failed requests are allowed before
            // every call returns false without a request.
            if (countOfExcNT3 > 1) return false;
            bool retVal = false;
            string url = null;
            // Without a Temp folder, no request is made and the result is false.
            if (Directory.Exists(String.Format(@"{0}\Temp", DorteRo.Constants.ConstantsHolder.userRootDir)))
            {
                string context = @"";
                url = String.Format(SettingsURLs.Default.IntraDayPrice, ticker);
                string fileName = String.Format(@"{0}\Temp\IntraDayPriceFor_{1}.txt", DorteRo.Constants.ConstantsHolder.userRootDir, ticker);
                if (fstat.IsDisposed) fstat = new FormStatus(main);
                // Unlike the report info, this request is made on every call, even when the file
                // already exists. The .txt file is cleared by clearTempDir in LstTxtTemp mode.
                fstat.Init(url, null, null, context, null, null, fileName, true, false, true);
                fstat.StartRequest();
                int statusOfRequestSync = fstat.status;
                if (statusOfRequestSync != 0)
                {
                    countOfExcNT3++;
                }
                // The result depends only on the file existing, so a file left by an earlier call
                // gives true even when this request's status was nonzero.
                if (File.Exists(fileName)) retVal = true;
            }

            return retVal;
        }
        /// <summary>
        /// Merges the most recent value into a history series whose index 0 holds the newest date.
        /// Arrays are replaced by ref only when a new row has to be put in front.
        /// </summary>
        public static void AdjustHistLineByMostRecentData(ref DataRow[] reqHistDate, ref DataRow[] reqHistValue,
            DataRow[] reqMostRecentValue, DataRow[] reqDateOfMostRecent, int indexOfMostRecent, bool fillValue)
        {
            string histDate = null;
            string dateOfMostRecent = null;
            int comp, i, j;
            // Both history arrays must be non-empty, and indexOfMostRecent must be a valid index
            // in both most-recent arrays; otherwise nothing changes.
            if (reqHistDate != null && reqHistValue != null && reqHistDate.Length != 0 && reqHistValue.Length != 0 &&
                reqMostRecentValue != null && reqMostRecentValue.Length > indexOfMostRecent &&
                reqDateOfMostRecent != null && reqDateOfMostRecent.Length > indexOfMostRecent)
            {
                // Index 0 of the history array holds the newest history date; the most-recent date
                // is compared against it.
                histDate = (string)reqHistDate[0]["value"];
                dateOfMostRecent = (string)reqDateOfMostRecent[indexOfMostRecent]["value"];
                // If the newest history date doesn't parse, nothing changes. An unparsable
                // most-recent date is treated as equal to it, so the value at index 0 is
                // overwritten.
                if (!ValidateDate(histDate)) return;
                if (!ValidateDate(dateOfMostRecent)) dateOfMostRecent = histDate;
                comp = DateTime.Compare(Convert.ToDateTime(dateOfMostRecent), Convert.ToDateTime(histDate));

                // Same date: the value at index 0 is replaced by the most recent value, or by
                // "N/A" when fillValue is false.
                if (comp == 0)
                {
                    if (fillValue)
                    {
                        reqHistValue[0]["value"] = reqMostRecentValue[indexOfMostRecent]["value"];
                    }
                    else reqHistValue[0]["value"] = "N/A";
                    return;
                }
                // The most recent date is newer, so new arrays one element longer are built, with
                // the new point at index 0 and the old rows shifted down by one. For example,
                // dates [Mar 31, Dec 31] plus a most-recent Jun 30 become [Jun 30, Mar 31, Dec
                // 31].
                if (comp > 0)
                {
                    DataRow[] dt = new DataRow[reqHistDate.Length + 1];
                    DataRow[] dv = new DataRow[reqHistValue.Length + 1];
                    for (i = 0; i < reqHistDate.Length; i++)
                    {
                        object[] dateColumn = reqHistDate[i].ItemArray;
                        if (i == 0)
                        {
                            // Rows come from Table.NewRow, so they share the schema but are not
                            // added to the table. Slot 0 first gets a copy of old row 0, and only
                            // its "value" is overwritten below. Every column is cast to string, so
                            // all columns must hold strings.
                            dt[0] = reqHistDate[i].Table.NewRow();
                            for (j = 0; j < dateColumn.Length; j++) dt[0][j] = String.Copy((string)dateColumn[j]);
                        }
                        dt[i + 1] = reqHistDate[i].Table.NewRow();
                        for (j = 0; j < dateColumn.Length; j++) dt[i + 1][j] = String.Copy((string)dateColumn[j]);
                    }
                    for (i = 0; i < reqHistValue.Length; i++)
                    {
                        object[] valueColumn = reqHistValue[i].ItemArray;
                        if (i == 0)
                        {
                            dv[0] = reqHistValue[i].Table.NewRow();
                            for (j = 0; j < valueColumn.Length; j++) dv[0][j] = String.Copy((string)valueColumn[j]);
                        }
                        dv[i + 1] = reqHistValue[i].Table.NewRow();
                        for (j = 0; j < valueColumn.Length; j++) dv[i + 1][j] = String.Copy((string)valueColumn[j]);
                    }
                    // Only the "value" columns of the new front rows change; their other columns
                    // keep the copies taken from old row 0.
                    dt[0]["value"] = reqDateOfMostRecent[indexOfMostRecent]["value"];
                    if (fillValue)
                    {
                        dv[0]["value"] = reqMostRecentValue[indexOfMostRecent]["value"];
                    }
                    else dv[0]["value"] = "N/A";
                    reqHistDate = dt;
                    reqHistValue = dv;
                    return;
                }
                else
                {
                    // The most recent date is older than the newest history date, so the method
                    // searches the remaining rows for an exact date match and replaces the first
                    // one it finds. When no row matches, the series stays unchanged and nothing is
                    // inserted.
                    for (i = 1; i < reqHistDate.Length; i++)
                    {
                        histDate = (string)reqHistDate[i]["value"];
                        if (ValidateDate(histDate) && ValidateDate(dateOfMostRecent))
                        {
                            comp = DateTime.Compare(Convert.ToDateTime(dateOfMostRecent), Convert.ToDateTime(histDate));
                            if (comp == 0)
                            {
                                if (fillValue)
                                {
                                    reqHistValue[i]["value"] = reqMostRecentValue[indexOfMostRecent]["value"];
                                }
                                else reqHistValue[i]["value"] = "N/A";
                                return;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Copies the top-left size.cx by size.cy pixels of a window's device context into a new
        /// managed Bitmap, or returns null if the GDI bitmap can't be created.
        /// </summary>
        public static Bitmap GetImageFromHandle(IntPtr handle, ZBaseWrapper.SIZE size)
        {
            IntPtr intPtrImage;
            // A memory DC and a bitmap compatible with the window's DC are needed, so BitBlt can
            // copy screen pixels into a bitmap the caller can keep.
            IntPtr windowDC = PlatformInvokeUSER32.GetDC(handle);
            IntPtr hdcMem = PlatformInvokeGDI32.CreateCompatibleDC(windowDC);
            intPtrImage = PlatformInvokeGDI32.CreateCompatibleBitmap(windowDC, size.cx, size.cy);
            if (intPtrImage != IntPtr.Zero)
            {
                IntPtr hOld = PlatformInvokeGDI32.SelectObject(hdcMem, intPtrImage);
                // SRCCOPY copies the source pixels unchanged, starting at the window's origin.
                PlatformInvokeGDI32.BitBlt(hdcMem, 0, 0
                    , size.cx, size.cy, windowDC, 0, 0, (int)TernaryRasterOperations.SRCCOPY);
                PlatformInvokeGDI32.SelectObject(windowDC, hOld);
                PlatformInvokeGDI32.DeleteDC(hdcMem);
                PlatformInvokeUSER32.ReleaseDC(handle, windowDC);
                // The managed Bitmap is built from the GDI bitmap before that GDI object is
                // deleted. Deleting it first would leave no image to build from.
                Bitmap bmap = Bitmap.FromHbitmap(intPtrImage);
                PlatformInvokeGDI32.DeleteObject(intPtrImage);
                return bmap;
            }
            else
            {
                // When the bitmap could not be created, the window DC is released and null is
                // returned.
                PlatformInvokeUSER32.ReleaseDC(handle, windowDC);
                return null;
            }
        }
        /// <summary>
        /// Puts a bitmap of the window's top-left width by height area on the clipboard; with
        /// clearAll, the clipboard is emptied first.
        /// </summary>
        public static void CopyToClipboard(IntPtr handle, int width, int height, bool clearAll)
        {
            try
            {
                if (clearAll) System.Windows.Forms.Clipboard.Clear();
                ZBaseWrapper.SIZE size;
                size.cx = width;
                size.cy = height;
                Bitmap bm = CommonFunctions.GetImageFromHandle(handle, size);
                System.Windows.Forms.Clipboard.SetData(DataFormats.Bitmap, bm);
            }
            catch (Exception ex)
            {
                // Any failure is shown to the user as the full exception text in a message box.
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }
        public static Bitmap GetBitmapFromScreen(IntPtr handle, int width, int height)
        {
            Bitmap map = null;
            // Any exception is caught and ignored, so the caller gets null both on error and when
            // no bitmap could be created.
            try
            {
                ZBaseWrapper.SIZE size;
                size.cx = width;
                size.cy = height;
                map = CommonFunctions.GetImageFromHandle(handle, size);

            }
            catch { }
            return map;
        }
        public static bool ValidateDate(string date)
        {
            DateTime dt = DateTime.Now;
            // Parses with the current culture, the same culture Convert.ToDateTime uses here, so a
            // string that passes this check won't throw on conversion later. The starting value of
            // dt has no effect on the result.
            return DateTime.TryParse(date, out dt);
        }

        public static bool ValidateValue(string value)
        {
            double dv = 0.0;
            return Double.TryParse(value, out dv);
        }
        ///<summary>
        /// Valida value and value greater then or equaled 0
        /// </summary>
        /// <param name="value">The string that represent value</param>
        /// <return name="ret">Returnes the bool flag</return> 
        public static bool ValidateValueAndValueGreaterThanOrEqualToZero(string value)
        {
            double dv = 0.0;
            bool ret = Double.TryParse(value, out dv);
            // Returns false when the string doesn't parse or parses to a negative number: "0"
            // gives true, "-0.5" gives false.
            if (!ret || dv < 0)
            {
                ret = false;
            }
            return ret;
        }

        public static double CorrectRelativeResult(double res)
        {
            // Snaps values within 0.00001 of +1 or -1 to exactly ±1, keeping the sign. For
            // example, 0.999995 becomes 1.0 and -1.000004 becomes -1.0; 0 and 0.5 are unchanged.
            if (Math.Abs(1.0 - Math.Abs(res)) < 0.00001)
            {
                res = Math.Sign(res) * 1.0;
            }
            return res;
        }
        public static System.Drawing.Rectangle DisplayResolution(Control cntrl)
        {
            // Returns the full bounds of the screen that shows the control, not its working area.
            return Screen.FromControl(cntrl).Bounds;
        }

        /// <summary>
        /// Возвращает имя Guid 
        /// Имя соответствует регулярному выражению: "[A-Za-z][A-Za-z0-9_]*"  
        /// </summary>
        /// <returns>Имя</returns>
        public static string GetGuidName()
        {
            // The "N" format gives 32 hex digits with no hyphens. The "Name" prefix makes the
            // result start with a letter.
            return string.Format("Name{0}" , Guid.NewGuid().ToString("N"));
        }

        /// <summary>
        /// Scans from the end down to startCompare and stops at the first compare date later than
        /// histDate, returning the index after it unless it is the last index. An equal date
        /// returns its own index. For descending dates [40, 30, 20, 10], hist 25 returns 2, hist 30
        /// returns 1 and hist 5 returns 3.
        /// </summary>
        public static int GetIndexForCalculateRelative(string histDate, DataRow[] reqCompareDate, int startCompare)
        {
            int comp = -1;
            int i = -1;
            DateTime histDateTime = DateTime.Now;
            if (ValidateDate(histDate))
            {
                histDateTime = Convert.ToDateTime(histDate);
                for (int k = reqCompareDate.Length - 1; k >= startCompare; k--)
                {
                    if (ValidateDate((string)reqCompareDate[k]["value"]))
                    {
                        comp = DateTime.Compare(Convert.ToDateTime((string)reqCompareDate[k]["value"]), histDateTime);
                        if (comp > 0)
                        {
                            if (k < reqCompareDate.Length - 1)
                            {
                                return k + 1;
                            }
                            return k;
                        }
                        else if (comp == 0)
                        {
                            return k;
                        }
                    }
                }
            }
            // When histDate doesn't parse or no date qualifies (hist 45 in the example above), the
            // result is 0 for a non-empty array and -1 for an empty one.
            if (i == -1 && reqCompareDate.Length != 0)
            {
                i = 0;
            }
            return i;
        }
        /// <summary>
        /// Scans forward from startCompare and returns the first index whose date is on or before
        /// histDate. For [40, 30, 20, 10], hist 25 gives 2. Unlike the slower overload, it returns
        /// -1 when nothing matches.
        /// </summary>
        public static int GetIndexForCalculateRelativeFast(string histDate, DataRow[] reqCompareDate, int startCompare)
        {
            int comp = -1;
            int i = -1;
            DateTime histDateTime = DateTime.Now;
            if (ValidateDate(histDate))
            {
                histDateTime = Convert.ToDateTime(histDate);
                for (int k = startCompare; k < reqCompareDate.Length; k++)
                {
                    if (ValidateDate((string)reqCompareDate[k]["value"]))
                    {
                        comp = DateTime.Compare(Convert.ToDateTime((string)reqCompareDate[k]["value"]), histDateTime);
                        if (comp <= 0)
                        {
                            return k;
                        }

                    }
                }
            }
            return i;
        }
        //for change interval in chart
        public static int GetIndexForChangeInterval(double histDate, DataRow[] reqDate, DataRow[] reqValue, bool left)
        {
            // histDate is a TeeChart date double, turned into a DateTime by Steema.TeeChart.Utils.
            // reqValue must be at least as long as reqDate.
            int comp = -1;
            int i = -1;
            DateTime histDateTime = DateTime.Now;
            histDateTime = Steema.TeeChart.Utils.DateTime(histDate);
            string dt = null;
            string dv = null;
            // Scanning from the end, rows with an unparsable date or non-numeric value are
            // skipped.
            for (i = reqDate.Length - 1; i >= 0; i--)
            {
                dt = (string)reqDate[i]["value"];
                dv = (string)reqValue[i]["value"];
                if (ValidateDate(dt) && ValidateValue(dv))
                {
                    if (left) comp = DateTime.Compare(Convert.ToDateTime(dt), histDateTime);
                    else comp = DateTime.Compare(histDateTime, Convert.ToDateTime(dt));
                    // Both directions return the first index (counting from the end) whose date is
                    // on or after the chart date.
                    if (!left && comp <= 0)
                    {
                        return i;

                    }
                    else if (left && comp >= 0)
                    {
                        return i;
                    }

                }
            }
            // After a full scan i is -1: the left side then falls back to the last index and the
            // right side to 0. For an empty array on the left side, the result stays -1.
            if (i == -1)
            {
                if (left) i = reqDate.Length - 1;
            }
            if (i == -1 && !left)
            {
                i = 0;
            }
            return i;
        }
        /// <summary>
        /// Works on TeeChart date doubles. Scans from the end down to startCompare and returns the
        /// first index whose date is on or before histDate, or -1.
        /// </summary>
        public static int GetIndexForCalculateRelative(double histDate, Steema.TeeChart.Styles.ValueList reqCompareDate, int startCompare)
        {
            int comp = -1;
            int i = -1;
            DateTime histDateTime = DateTime.Now;
            histDateTime = Steema.TeeChart.Utils.DateTime(histDate);
            for (int k = reqCompareDate.Count - 1; k >= startCompare; k--)
            {
                comp = DateTime.Compare(Steema.TeeChart.Utils.DateTime(reqCompareDate[k]), histDateTime);
                if (comp <= 0)
                {
                    return k;
                }
            }
            return i;
        }

        /*
        * Функция рассчитывает начальное реквестируемое значение
        */
        public static bool GetStartPeriods(DataRow[] reqDate, DataRow[] reqCompareDate, ref int startCompare, ref int start)
        {
            // Finds the first pair of history and compare indexes whose dates line up. Both loops
            // start at 0, and for each compare index every history index is tried.
            bool retVal = false;
            string compDate = null;
            string histDate = null;
            int comp;
            bool baseDateSelected = false;

            // When no pair is found, startCompare is left equal to reqCompareDate.Length and only
            // start is reset to 0.
            startCompare = 0;
            while (startCompare < reqCompareDate.Length)
            {
                compDate = (string)reqCompareDate[startCompare]["value"];

                start = 0;
                while (start < reqDate.Length)
                {
                    histDate = (string)reqDate[start]["value"];
                    if (ValidateDate(compDate) && ValidateDate(histDate))
                    {
                        comp = DateTime.Compare(Convert.ToDateTime(histDate), Convert.ToDateTime(compDate));
                        // Equal dates select the current pair. If the history date is earlier, the
                        // previous history row is chosen when its date is on or after the compare
                        // date. For history [40, 30, 20] and compare [35, 25, 15], history 30 < 35
                        // looks back to 40 ≥ 35 and selects start 0, startCompare 0.
                        if (comp == 0)
                        {
                            baseDateSelected = true;
                            break;
                        }
                        else if (comp < 0)
                        {
                            if (start - 1 >= 0)
                            {
                                histDate = (string)reqDate[start - 1]["value"];
                                if (ValidateDate(compDate) && ValidateDate(histDate))
                                {
                                    comp = DateTime.Compare(Convert.ToDateTime(histDate), Convert.ToDateTime(compDate));
                                    if (comp >= 0)
                                    {
                                        baseDateSelected = true;
                                        start = start - 1;
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A later history date compares against the previous compare date and
                            // always selects a pair. When the history date is earlier than that
                            // previous date, the current compare index is kept; otherwise
                            // startCompare steps back one. compDate stays overwritten for the rest
                            // of this inner loop.
                            if (startCompare - 1 >= 0)
                            {
                                compDate = (string)reqCompareDate[startCompare - 1]["value"];
                                if (ValidateDate(compDate) && ValidateDate(histDate))
                                {
                                    comp = DateTime.Compare(Convert.ToDateTime(histDate), Convert.ToDateTime(compDate));
                                    if (comp < 0)
                                    {
                                        baseDateSelected = true;
                                        break;
                                    }
                                    else if (comp >= 0)
                                    {
                                        baseDateSelected = true;
                                        startCompare = startCompare - 1;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    start = start + 1;
                }
                if (baseDateSelected)
                {
                    break;
                }
                startCompare = startCompare + 1;
            }
            if (!baseDateSelected)
            {
                start = 0;
            }
            retVal = baseDateSelected;
            return retVal;
        }

        /*
        * Функция рассчитывает начальное реквестируемое значение
        */
        public static bool GetStartPeriodsByMinDate(DataRow[] reqDate, DataRow[] reqCompareDate, ref int startCompare, ref int start, System.DateTime baseDate)
        {
            // Same pairing as GetStartPeriods, but both loops start at the first index whose date
            // is on or before baseDate instead of 0.
            bool retVal = false;
            string compDate = null;
            string histDate = null;
            int comp;
            bool baseDateSelected = false;
            int startComparePeriod = 0;
            int startPeriod = 0;

            startComparePeriod = 0;
            // Finds the first compare index whose date is on or before baseDate. If no compare
            // date qualifies, the search falls back to index 0.
            for (; startComparePeriod < reqCompareDate.Length; startComparePeriod++)
            {
                compDate = (string)reqCompareDate[startComparePeriod]["value"];
                if (ValidateDate(compDate))
                {
                    comp = DateTime.Compare(Convert.ToDateTime(baseDate), Convert.ToDateTime(compDate));
                    if (comp >= 0)
                    {
                        baseDateSelected = true;
                        break;
                    }
                }
            }
            if (!baseDateSelected)
            {
                startComparePeriod = 0;
            }
            startPeriod = 0;
            // Finds the same starting point in the history dates, falling back to 0.
            for (; startPeriod < reqDate.Length; startPeriod++)
            {
                histDate = (string)reqDate[startPeriod]["value"];
                if (ValidateDate(histDate))
                {
                    comp = DateTime.Compare(Convert.ToDateTime(baseDate), Convert.ToDateTime(histDate));
                    if (comp >= 0)
                    {
                        baseDateSelected = true;
                        break;
                    }
                }
            }
            if (!baseDateSelected)
            {
                startPeriod = 0;
            }
            // The flag is cleared here so that only the pairing loop below decides the return
            // value.
            baseDateSelected = false;

            startCompare = startComparePeriod;
            while (startCompare < reqCompareDate.Length)
            {
                compDate = (string)reqCompareDate[startCompare]["value"];

                // Each compare index restarts the history scan at startPeriod. The look-back to
                // start - 1 can still reach rows before startPeriod.
                start = startPeriod;
                while (start < reqDate.Length)
                {
                    histDate = (string)reqDate[start]["value"];
                    if (ValidateDate(compDate) && ValidateDate(histDate))
                    {
                        comp = DateTime.Compare(Convert.ToDateTime(histDate), Convert.ToDateTime(compDate));
                        if (comp == 0)
                        {
                            baseDateSelected = true;
                            break;
                        }
                        else if (comp < 0)
                        {
                            if (start - 1 >= 0)
                            {
                                histDate = (string)reqDate[start - 1]["value"];
                                if (ValidateDate(compDate) && ValidateDate(histDate))
                                {
                                    comp = DateTime.Compare(Convert.ToDateTime(histDate), Convert.ToDateTime(compDate));
                                    if (comp >= 0)
                                    {
                                        baseDateSelected = true;
                                        start = start - 1;
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (startCompare - 1 >= 0)
                            {
                                compDate = (string)reqCompareDate[startCompare - 1]["value"];
                                if (ValidateDate(compDate) && ValidateDate(histDate))
                                {
                                    comp = DateTime.Compare(Convert.ToDateTime(histDate), Convert.ToDateTime(compDate));
                                    if (comp < 0)
                                    {
                                        baseDateSelected = true;
                                        break;
                                    }
                                    else if (comp >= 0)
                                    {
                                        baseDateSelected = true;
                                        startCompare = startCompare - 1;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    start = start + 1;
                }
                if (baseDateSelected)
                {
                    break;
                }
                startCompare = startCompare + 1;
            }
            if (!baseDateSelected)
            {
                start = 0;
            }
            retVal = baseDateSelected;
            return retVal;
        }

        /// <summary>
        /// Removes rows beyond endCompare and end from their DataTables; -1 (or a null date array)
        /// leaves that series untouched.
        /// </summary>
        public static void ClearByEndPeriods(DataRow[] reqDate, DataRow[] reqValue, DataRow[] reqCompareDate,
            DataRow[] reqCompareValue, int endCompare, int end)
        {
            int i = 0;
            if (endCompare != -1 && reqCompareDate != null)
            {
                // Rows are deleted from the last index down to the one after the end index, so
                // rows 0 through endCompare stay.
                for (i = reqCompareDate.Length - 1; i > endCompare; i--)
                {
                    reqCompareDate[i].Delete();
                }
                if (reqCompareDate.Length != 0)
                {
                    // AcceptChanges commits every pending change in the row's table, not only
                    // these deletions. The arrays keep their length and still reference the
                    // removed rows, so callers must reselect rows afterwards.
                    reqCompareDate[0].Table.AcceptChanges();
                }
                for (i = reqCompareValue.Length - 1; i > endCompare; i--)
                {
                    reqCompareValue[i].Delete();
                }
                if (reqCompareValue.Length != 0)
                {
                    reqCompareValue[0].Table.AcceptChanges();
                }
            }
            if (end != -1 && reqDate != null)
            {
                for (i = reqDate.Length - 1; i > end; i--)
                {
                    reqDate[i].Delete();
                }
                if (reqDate.Length != 0)
                {
                    reqDate[0].Table.AcceptChanges();
                }
                for (i = reqValue.Length - 1; i > end; i--)
                {
                    reqValue[i].Delete();
                }
                if (reqValue.Length != 0)
                {
                    reqValue[0].Table.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// The non-destructive form of ClearByEndPeriods. Each out array holds the first end + 1
        /// rows of its input, using the same row objects. With -1, the input arrays themselves are
        /// returned. Each end index must be below its array's length.
        /// </summary>
        public static void GetByEndPeriods(DataRow[] reqDateTemp, DataRow[] reqValueTemp, DataRow[] reqCompareDateTemp,
            DataRow[] reqCompareValueTemp, out DataRow[] reqDate, out DataRow[] reqValue, out DataRow[] reqCompareDate,
            out DataRow[] reqCompareValue, int endCompare, int end)
        {
            int i = 0;
            // For example, endCompare = 2 gives compare arrays holding rows 0, 1 and 2.
            if (endCompare != -1)
            {
                reqCompareDate = new DataRow[endCompare + 1];
                reqCompareValue = new DataRow[endCompare + 1];
                for (i = 0; i <= endCompare; i++)
                {
                    reqCompareDate[i] = reqCompareDateTemp[i];
                    reqCompareValue[i] = reqCompareValueTemp[i];
                }
            }
            else
            {
                reqCompareDate = reqCompareDateTemp;
                reqCompareValue = reqCompareValueTemp;
            }
            if (end != -1)
            {
                reqDate = new DataRow[end + 1];
                reqValue = new DataRow[end + 1];
                for (i = 0; i <= end; i++)
                {
                    reqDate[i] = reqDateTemp[i];
                    reqValue[i] = reqValueTemp[i];
                }
            }
            else
            {
                reqDate = reqDateTemp;
                reqValue = reqValueTemp;
            }
        }

        /*
        * Функция рассчитывает конечное реквестируемое значение
        */
        public static bool GetEndPeriods(DataRow[] reqDate, DataRow[] reqCompareDate, ref int endCompare, ref int end)
        {
            // Finds the last pair of history and compare indexes whose dates line up, scanning
            // both arrays from the end backwards.
            bool retVal = false;
            string compDate = null;
            string histDate = null;
            int comp;
            bool baseDateSelected = false;

            // When nothing pairs up, endCompare ends at -1, and so does end if reqCompareDate was
            // non-empty. ClearByEndPeriods and GetByEndPeriods read -1 as "keep everything".
            endCompare = reqCompareDate.Length - 1;
            while (endCompare >= 0)
            {
                compDate = (string)reqCompareDate[endCompare]["value"];

                end = reqDate.Length - 1;
                while (end >= 0)
                {
                    if (end <= (reqDate.Length - 1) && endCompare <= (reqCompareDate.Length - 1))
                    {
                        histDate = (string)reqDate[end]["value"];
                        if (ValidateDate(compDate) && ValidateDate(histDate))
                        {
                            comp = DateTime.Compare(Convert.ToDateTime(histDate), Convert.ToDateTime(compDate));
                            // Equal dates select the pair. A history date later than the compare
                            // date is checked against the previous compare date: equal steps
                            // endCompare back one, and earlier keeps the current pair. For history
                            // [40, 30, 20] and compare [35, 25, 15], 20 > 15 and 20 < 25 select
                            // end 2, endCompare 2.
                            if (comp == 0)
                            {
                                baseDateSelected = true;
                                break;
                            }
                            else if (comp > 0)
                            {
                                // compDate is overwritten with the previous compare date for the
                                // rest of this inner loop. A history date earlier than the compare
                                // date moves on to the next history row.
                                if (endCompare - 1 >= 0)
                                {
                                    compDate = (string)reqCompareDate[endCompare - 1]["value"];
                                    if (ValidateDate(compDate) && ValidateDate(histDate))
                                    {
                                        comp = DateTime.Compare(Convert.ToDateTime(histDate), Convert.ToDateTime(compDate));
                                        if (comp == 0)
                                        {
                                            baseDateSelected = true;
                                            endCompare = endCompare - 1;
                                            break;
                                        }
                                        else if (comp < 0)
                                        {
                                            baseDateSelected = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    end = end - 1;
                }
                if (baseDateSelected)
                {
                    break;
                }
                endCompare = endCompare - 1;
            }
            retVal = baseDateSelected;
            return retVal;
        }

        public static bool GetEndPeriodsByBaseDate(DataRow[] reqDate, DataRow[] reqCompareDate, 
            ref int endCompare, ref int end, System.DateTime baseDate)
        {
            // Same pairing as GetEndPeriods, but both scans start from the first index whose date
            // is on or before baseDate instead of the last index.
            bool retVal = false;
            string compDate = null;
            string histDate = null;
            int comp;
            bool baseDateSelected = false;
            int endComparePeriod = 0;
            int endPeriod = 0;
            
            endComparePeriod = 0;
            // Finds the first compare index whose date is on or before baseDate. If no compare
            // date qualifies, the search falls back to the last index.
            for (; endComparePeriod < reqCompareDate.Length; endComparePeriod++)
            {
                compDate = (string)reqCompareDate[endComparePeriod]["value"];
                if (ValidateDate(compDate))
                {
                    comp = DateTime.Compare(Convert.ToDateTime(baseDate), Convert.ToDateTime(compDate));
                    if (comp >= 0)
                    {
                        baseDateSelected = true;
                        break;
                    }
                }
            }
            if (!baseDateSelected)
            {
                endComparePeriod = reqCompareDate.Length - 1;
            }
            endPeriod = 0;
            // Does the same for the history dates, falling back to the last index.
            for (; endPeriod < reqDate.Length; endPeriod++)
            {
                histDate = (string)reqDate[endPeriod]["value"];
                if (ValidateDate(histDate))
                {
                    comp = DateTime.Compare(Convert.ToDateTime(baseDate), Convert.ToDateTime(histDate));
                    if (comp >= 0)
                    {
                        baseDateSelected = true;
                        break;
                    }
                }
            }
            if (!baseDateSelected)
            {
                endPeriod = reqDate.Length - 1;
            }
            baseDateSelected = false;

            endCompare = endComparePeriod;
            while (endCompare >= 0)
            {
                compDate = (string)reqCompareDate[endCompare]["value"];

                end = endPeriod;
                while (end >= 0)
                {
                    // This limits the scan to indexes at or below the starting points found above.
                    if (end <= endPeriod && endCompare <= endComparePeriod)
                    {
                        histDate = (string)reqDate[end]["value"];
                        if (ValidateDate(compDate) && ValidateDate(histDate))
                        {
                            comp = DateTime.Compare(Convert.ToDateTime(histDate), Convert.ToDateTime(compDate));
                            if (comp == 0)
                            {
                                baseDateSelected = true;
                                break;
                            }
                            else if (comp > 0)
                            {
                                if (endCompare - 1 >= 0)
                                {
                                    compDate = (string)reqCompareDate[endCompare - 1]["value"];
                                    if (ValidateDate(compDate) && ValidateDate(histDate))
                                    {
                                        comp = DateTime.Compare(Convert.ToDateTime(histDate), Convert.ToDateTime(compDate));
                                        if (comp == 0)
                                        {
                                            baseDateSelected = true;
                                            endCompare = endCompare - 1;
                                            break;
                                        }
                                        else if (comp < 0)
                                        {
                                            baseDateSelected = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    end = end - 1;
                }
                if (baseDateSelected)
                {
                    break;
                }
                endCompare = endCompare - 1;
            }
            retVal = baseDateSelected;
            return retVal;
        }

        /// <summary>
        /// Adds a group keyed and captioned with the ticker to the map's left explorer bar, holding
        /// a tree that fills it.
        /// </summary>
        public static void InitPeerGroupMap(string mainTiker, ZrsLocalMap map)
        {
            UltraExplorerBarGroup itemNew  = null;
            UltraTree expNew = null;

            //создаем колонку
            itemNew = new UltraExplorerBarGroup(mainTiker);
            itemNew.Text = mainTiker;
                // The ControlContainer style lets the group hold the tree through its Container.
                itemNew.Settings.Style = GroupStyle.ControlContainer;

            expNew = new UltraTree();
            map.leftUltraExplorerBar.Groups.Add(itemNew);
            itemNew.Container.Controls.Add(expNew);
            expNew.Dock = System.Windows.Forms.DockStyle.Fill;
            expNew.FullRowSelect = true;
            expNew.HideSelection = false;
            expNew.ShowRootLines = false;
            // Together with full-row selection and a selection that stays visible without focus,
            // this shows the tree as a flat list with no root lines or expand arrows.
            expNew.Override.ShowExpansionIndicator = ShowExpansionIndicator.Never;
        }
    }
}
