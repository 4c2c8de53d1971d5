/*
 * Keeps the user's custom view files and saved login in step with the program, computes ratio and
 * growth figures for report rows, and talks to servers: report-writer requests go through
 * SendRequestLikeRW, while downloads, rights, logout and composite calls use HTTP. A report-writer
 * request writes its answer into a local response file. Each caller then judges success by looking
 * in that file for DONE without ERROR. LoadFullUniverseList adds a size check against a stored
 * control list, falls back to that list when the check fails, and for history also rewrites the
 * result as UNIV.LST. The composite list, standard list and delete calls share the countOfExcNT3
 * counter: once more than one of them has failed, they return at once without contacting the
 * server. Credentials come from Properties.Settings.Default, which RestoreUserData can fill from
 * UserData.xml, and URLs that carry the password pass through MaskPasswordInUrl before they are
 * logged.
 */
using DorteRo.Constants;
using DorteRo.commonGUI;
using System;
using Microsoft.Win32;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.Security;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace DorteRo.commonManagement
{
    /// <summary>
    /// Содержит функции, вызываемые из разных мест программы
    /// </summary>
    public partial class CommonFunctions
    {

        /// <summary>
        /// Восстанавливает отредактированные пользователем CustomViews
        /// </summary>
        /// <param name="onlyNew">Признак необходимости затереть только новые CustomViews, не затирая существующие файлы</param>
        public static void RestoreDorveraCustomViews(bool onlyNew)
        {
            // Copies every top-level file from DorveraCustomViews under userRootDir into
            // CustomViews and overwrites existing targets. With onlyNew, only files whose names
            // appear in the embedded list are copied. Any failure, such as a missing source folder
            // or a missing embedded list, ends the method silently through the outer catch, and
            // files already copied stay copied.
            try
            {
                // Holds the names read from the embedded list. It stays empty when onlyNew is
                // false and is not consulted in that case.
                System.Collections.Specialized.StringCollection scNew = new System.Collections.Specialized.StringCollection();
                if (onlyNew)
                {
                    Assembly assem = null;
                    Stream stream = null;
                    assem = Assembly.GetExecutingAssembly();
                    // The resource name must match the embedded file exactly. If no such resource
                    // exists, the stream is null, the StreamReader constructor throws, and the
                    // outer catch swallows it, so nothing is copied.
                    stream = assem.GetManifestResourceStream("DorteRo.commonManagement.ListOfNewCustomViews.txt");

                    StreamReader sr = new StreamReader(stream);
                    string line = null;
                    // Lines are kept exactly as written, with no trimming or lowercasing. Matching
                    // below is therefore exact and case-sensitive, unlike
                    // DeleteOlsDorveraCustomViews, which lowercases both sides.
                    while ((line = sr.ReadLine()) != null)
                    {
                        scNew.Add(line);
                    }
                }

                // Both folders sit directly under userRootDir. The target is created if absent,
                // but the source must exist or Directory.GetFiles throws.
                string currCustViewFolder = ConstantsHolder.userRootDir + "\\" + "CustomViews";
                string prevCustViewFolder = ConstantsHolder.userRootDir + "\\" + "DorveraCustomViews";

                if (!Directory.Exists(currCustViewFolder))
                {
                    Directory.CreateDirectory(currCustViewFolder);
                }

                // Only the top level is copied; subfolders of DorveraCustomViews are ignored.
                string[] files = Directory.GetFiles(prevCustViewFolder, "*.*", SearchOption.TopDirectoryOnly);
                for (int i = 0; i < files.Length; i++)
                {
                    // The target path is built by a text replacement on the full source path.
                    // Example: root\DorveraCustomViews\a.xml becomes root\CustomViews\a.xml.
                    string filename = files[i].Replace("DorveraCustomViews", "CustomViews");
                    if (!onlyNew)
                    {
                        // Overwrite is true, so copies the user has edited in CustomViews are
                        // replaced by the saved versions.
                        File.Copy(files[i], filename, true);
                    }
                    else if (scNew.Count > 0)
                    {
                        // With onlyNew and an empty list nothing is copied. Otherwise only the
                        // bare file name, such as a.xml, is looked up in the list.
                        string nameFile = Path.GetFileName(filename);
                        if (scNew.Contains(nameFile))
                        {
                            File.Copy(files[i], filename, true);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Удаление устаревших CustomViews
        /// </summary>
        public static void DeleteOlsDorveraCustomViews()
        {
            // Removes from CustomViews every top-level file whose name appears in the embedded
            // ListOfOldCustomViews.txt, compared case-insensitively. A missing resource or a
            // missing CustomViews folder ends the method silently through the outer catch.
            try
            {
                System.Collections.Specialized.StringCollection scOld = new System.Collections.Specialized.StringCollection();
                Assembly assem = null;
                Stream stream = null;

                assem = Assembly.GetExecutingAssembly();
                stream = assem.GetManifestResourceStream("DorteRo.commonManagement.ListOfOldCustomViews.txt");

                StreamReader sr = new StreamReader(stream);
                string line = null;

                while ((line = sr.ReadLine()) != null)
                {
                    // Names are lowercased here and again at the lookup, so A.XML on disk matches
                    // a.xml in the list.
                    scOld.Add(line.ToLower());
                }

                string currCustViewFolder = ConstantsHolder.userRootDir + "\\" + "CustomViews";

                string[] files = Directory.GetFiles(currCustViewFolder, "*.*", SearchOption.TopDirectoryOnly);
                for (int i = 0; i < files.Length; i++)
                {
                    // An empty list means no file is touched.
                    if (scOld.Count > 0)
                    {
                        string nameFile = Path.GetFileName(files[i]);
                        if (scOld.Contains(nameFile.ToLower()))
                        {
                            // Each deletion has its own catch, so one locked or read-only file
                            // does not stop the remaining deletions.
                            try
                            {                                
                                File.Delete(files[i]);
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Восстанавливаем сохраненные данные о пользователе и его пароле
        /// </summary>
        public static void RestoreUserData()
        {
            // Reads UserData.xml from userCommandDir. It takes the top-level node after FirstChild
            // and reads that node's first child as the user name and the next child as the
            // password. Errors from loading the XML are not caught here and reach the caller.
            string dataFileName = ConstantsHolder.userCommandDir + "/UserData.xml";
            if (File.Exists(dataFileName))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(dataFileName);
                XmlNode curNode = doc.FirstChild;
                if (curNode != null)
                {
                    curNode = curNode.NextSibling;
                }

                // A file with only one top-level node, or with an empty second node, changes
                // nothing.
                if (curNode != null && curNode.HasChildNodes)
                {
                    curNode = curNode.FirstChild;
                    string nameUser = curNode.InnerText.Trim();
                    // NextSibling is used without a null check, so the second child must be
                    // present for the password to be read.
                    curNode = curNode.NextSibling;
                    string passUser = curNode.InnerText.Trim();

                    // Both values must be non-empty after trimming; otherwise the stored settings
                    // are left unchanged.
                    if (nameUser.Length != 0 && passUser.Length != 0)
                    {
                        Properties.Settings.Default.Password = passUser;
                        Properties.Settings.Default.UserName = nameUser;

                        // Both catch branches report the failure the same way. A failed save
                        // leaves the new values only in the in-memory settings.
                        try
                        {
                            Properties.Settings.Default.Save();
                        }
                        catch (Win32Exception exc)
                        {
                            ExceptionReport(exc, "Try Restore Users Data");
                        }
                        catch (Exception exc)
                        {
                            ExceptionReport(exc, "Try Restore Users Data");
                        }
                    }
                }
            }
            else
            {
                // When the file is absent, its path is handed to CheckUserDataFile instead.
                CheckUserDataFile(dataFileName);
            }
        }

        /// <summary>
        /// Заполняет строки показателей в справочном наборе данных относительным значением val/valComp 
        /// и разностным val - valComp
        /// </summary>
        /// <param name="valComp">Величина сравнения</param>
        /// <param name="val">Сравниваемая величина</param>
        /// <param name="rw">Результирующая строка, с относительным значением</param>
        /// <param name="rwDiff">Результирующая строка с разностью между значениями</param>
        public static void CalculateRelativeValue(string valComp, string val, DataRow rw, DataRow rwDiff)
        {
            // Both result rows start as N/A, so every early exit leaves them at N/A, and a null
            // row is simply skipped. On success, rw gets val divided by valComp and rwDiff gets
            // val minus valComp, each passed through CorrectRelativeResult and formatted with four
            // decimals.
            if (rwDiff != null)
            {
                rwDiff["value"] = "N/A";
            }
            if (rw != null)
            {
                rw["value"] = "N/A";
            }

            if (ValidateValue(val))
            {
                if (ValidateValue(valComp))
                {
                    double comp = Convert.ToDouble(val);
                    double val1 = Convert.ToDouble(valComp);
                    // A zero comparison value leaves both rows at N/A instead of dividing, so the
                    // difference is not written either.
                    if (val1 == 0)
                    {
                        if (rw != null) rw["value"] = "N/A";
                        return;
                    }

                    // Example: val "12" and valComp "10" give 12/10 = 1.2 and 12-10 = 2. If
                    // CorrectRelativeResult leaves them unchanged, rw shows 1.2000 and rwDiff
                    // shows 2.0000.
                    if (rw != null) rw["value"] = CorrectRelativeResult(comp / val1).ToString("#0.0000");
                    if (rwDiff != null)
                    {
                        rwDiff["value"] = CorrectRelativeResult(comp - val1).ToString("#0.0000");
                    }
                }
                else
                {
                    if (rw != null) rw["value"] = "N/A";
                    return;
                }
            }
            else
            {
                if (rw != null) rw["value"] = "N/A";
            }
        }

        /// <summary>
        /// Gives the percentage change from valuePrev to value. It divides by the absolute previous
        /// value, so the sign follows the direction of change even when valuePrev is negative. Both
        /// zero gives 0; a zero previous value alone gives 99999. Example: value 110 and valuePrev
        /// 100 give 10; value -50 and valuePrev -100 give (-50+100)/100*100 = 50.
        /// </summary>
        public static double CalculationOfRelativeGrowthInPercentage(double value, double valuePrev)
        {
            double res = 0;
            if (value == 0 && valuePrev == 0)
            {
                res = 0;
            }
            else if (valuePrev == 0)
            {
                res = 99999;
            }
            else
            {
                res = (value - valuePrev) / Math.Abs(valuePrev) * 100;
            }
            return res;
        }

        /// <summary>
        /// Gives the plain quotient valueOne/valueTwo with the same zero rules: both zero gives 0,
        /// and valueTwo zero alone gives 99999. Example: 3 and 4 give 0.75.
        /// </summary>
        public static double CalculationOfRatio(double valueOne, double valueTwo)
        {
            double res = 0;
            if (valueOne == 0 && valueTwo == 0)
            {
                res = 0;
            }
            else if (valueTwo == 0)
            {
                res = 99999;
            }
            else
            {
                res = valueOne / valueTwo;
            }
            return res;
        }

        /// <summary>
        /// Gives the share of valuePart in valueAll as a percentage; the whole comes first and the
        /// part second. Both zero gives 0, and valueAll zero alone gives 99999. Example: valueAll
        /// 200 and valuePart 50 give 25.
        /// </summary>
        public static double CalculationOfSizeOfPart(double valueAll, double valuePart)
        {
            double res = 0;
            if (valueAll == 0 && valuePart == 0)
            {
                res = 0;
            }
            else if (valueAll == 0)
            {
                res = 99999;
            }
            else
            {
                res = valuePart / valueAll * 100;
            }
            return res;
        }

        #region Отправка запроса к репорт-райтеру

        /// <summary>
        /// Метод отправляет запрос к репорт-райтеру и записывает ответ в указанный файл на локальном компьютере
        /// </summary>
        /// <param name="request">Запрос к  reportwriter</param>
        /// <param name="respFilePath">Файл ответа</param>
        /// <param name="addResultToLog">Признак записи результата в журнал</param>
        /// <returns>1, если ответ не содержит DONE или содержит ERROR; иначе 0</returns>
        private static int SendRequestLikeRW(string request, string respFilePath, bool addResultToLog)
        {
            // Returns 0 on success and 1 on failure. The user name and password are joined as
            // name:password and passed to the shared fstat form together with URLDATA and the
            // request. The answer is then read back from respFilePath.
            string answer = string.Empty;
            string status = string.Empty;
            int res = 0;
            long statResp = -1;
            string userNameWithPassword = string.Format("{0}:{1}", Properties.Settings.Default.UserName,
                                                                   Properties.Settings.Default.Password);
            // With FromHistory set, no request is sent. The status is forced to 0, and whatever
            // response file is already on disk is judged.
            if (!Properties.Settings.Default.FromHistory)
            {
                try
                {
                    // The shared fstat form is reused across calls and is recreated only when it
                    // is absent or disposed.
                    if (fstat == null || fstat.IsDisposed)
                    {
                        fstat = new FormStatus(main);
                    }

                    StepPerformance statStep = null;
                    // AddStep and FinishStep bracket the request for timing. If StartRequest
                    // throws, FinishStep is skipped for this step and the catch reports the
                    // failure.
                    statStep = StatisticsManager.currentAction.AddStep("Send request: " + respFilePath);
                    fstat.Init(URLDATA,
                               userNameWithPassword,
                               "ica_rw",
                               request,
                               answer,
                               status,
                               respFilePath,
                               false,
                               true,
                               addResultToLog);
                    fstat.StartRequest();
                    statStep.FinishStep();
                    // A status of 0 lets the response file be checked. Any other value, or an
                    // exception (mapped to 1 below), fails the call.
                    statResp = fstat.status;
                }
                catch (Exception exc)
                {
                    ExceptionReport(exc, "SendRequestLikeRW, result to: " + Path.GetFileName(respFilePath));
                    statResp = 1;
                }
            }
            else
            {
                statResp = 0;
            }

            // Even with status 0, the first line must contain DONE and must not contain ERROR, in
            // any letter case. Example: "DONE" gives 0, "DONE ERROR" gives 1, and an empty file
            // gives 1. A missing response file leaves the result at 0.
            if (statResp == 0)
            {
                string firstResponseString = null;
                if (File.Exists(respFilePath))
                {
                    using (StreamReader sr = new StreamReader(respFilePath))
                    {
                        firstResponseString = sr.ReadLine();
                        if (firstResponseString == null || firstResponseString.ToUpper().IndexOf("DONE", System.StringComparison.OrdinalIgnoreCase) == -1 ||
                            firstResponseString.ToUpper().IndexOf("ERROR", System.StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            res = 1;
                        }

                    }
                }
            }
            else
            {
                res = 1;
            }

            // The two strings passed into Init are kept referenced until the method returns.
            GC.KeepAlive(answer);
            GC.KeepAlive(status);
            return res;
        }
        #endregion

        #region Загрузка списка всех тикеров


        /// <summary>
        /// Запрос полного списка тикеров в программе
        /// </summary>
        /// <param name="typeOfList">Тип загружаемого списка</param>
        /// <returns>Признак успешной загрузки списка</returns>

        public static bool LoadFullUniverseList(TypeOfUniverseList typeOfList)
        {
            // Sends a fixed report-writer request for the chosen list type and accepts the
            // response only if its first line has DONE without ERROR. When a control list file
            // exists, the response also must not be 5% or more smaller than it. If a check fails
            // and a control list exists, the control list is copied over the response file and the
            // call still returns true.
            bool res = false;
            string answer = string.Empty;
            string status = string.Empty;
                        
            string reqStr = null;
            string respFileName = null;
            // Each case pairs a tab-separated request with its own response file under
            // userRootDir\Temp. The request holds a /UNIVRPT column section, preceded in some
            // cases by a /SCREEN section, each closed by /END. A value not listed here leaves both
            // variables null.
            switch (typeOfList)
            {
                case TypeOfUniverseList.history:
                    reqStr = "/SCREEN\tZBT_DAY\t" + 
                             "  29_#4_NE_ETF_AND_\t  29_#4_NE_ETN_AND_\t  29_#4_NE_CEF_AND_\t" +
                             "/END\t/UNIVRPT\t[COLUMNS]\tZBT_DAY\t" +
                             "  1_#1_\t  3_#1_\t/END";
                    respFileName = string.Format("{0}\\Temp\\universeHistory_ZBT_DAY_Response.rsp",
                                                 ConstantsHolder.userRootDir);
                    break;
                case TypeOfUniverseList.individualCompanies:
                    reqStr = "/SCREEN\tDBCM\t" +
                             "  118_#4_NE_ETF_AND_\t  118_#4_NE_ETN_AND_\t  118_#4_NE_CEF_AND_\t" +
                             "/END\t/UNIVRPT\t[COLUMNS]\tDBCM\t" +
                             "  1_#1_\t  3_#1_\t  191_#1_\t  117_#1_\t  203_#1_\t  109_#1_\t  208_#1_\t" +
                             "SG_EOD\t  27_#1_\tRGS\t  7_#1_\t/END";
                    respFileName = string.Format("{0}\\Temp\\universeComplitedResponse.rsp",
                                                 ConstantsHolder.userRootDir);
                    break;
                case TypeOfUniverseList.individualCompaniesCND:
                    reqStr = "/UNIVRPT\t[COLUMNS]\tDBCM_CDN\t" +
                             "  1_#1_\t  3_#1_\t  191_#1_\t  117_#1_\t  203_#1_\t  109_#1_\t  208_#1_\t/END";
                    respFileName = string.Format("{0}\\Temp\\universeCNDComplitedResponse.rsp",
                                                 ConstantsHolder.userRootDir);
                    break;
                case TypeOfUniverseList.mutualFunds:
                    reqStr = "/UNIVRPT\t[COLUMNS]\tMF\t" +
                             "  1_#1_\t  7_#1_\t  43_#1_\t  223_#1_\t  57_#1_\t  213_R_V\t  39_#1_\t  211_#1_\t/END";
                    respFileName = string.Format("{0}\\Temp\\MutualFundsUniverseResponse.rsp",
                                                 ConstantsHolder.userRootDir);
                    break;
                case TypeOfUniverseList.exchangeTradedFunds:
                    reqStr = "/UNIVRPT\t[COLUMNS]\tETF\t" +
                             "  1_#1_\t  3_#1_\t  29_#1_\t  30_#1_\t  28_#1_\t  26_#1_\t/END";
                    respFileName = string.Format("{0}\\Temp\\ExchangeTradedFundsUniverseResponse.rsp",
                                                 ConstantsHolder.userRootDir);
                    break;
            }

            long responseStatus = -1;
            // Success is decided below from the response file itself, not from this status.
            responseStatus = SendRequestLikeRW(reqStr,
                                               respFileName,
                                               false);

            string universeFilePatch = null;
            // Control lists live in commandDir, one per list type, and also serve as the fallback
            // source.
            switch (typeOfList)
            {
                case TypeOfUniverseList.history:
                    universeFilePatch = string.Format("{0}\\HistoryUniverse.lst",
                                                      ConstantsHolder.commandDir);
                    break;
                case TypeOfUniverseList.individualCompanies:
                    universeFilePatch = string.Format("{0}\\CompaniesUniverse.lst",
                                                    ConstantsHolder.commandDir);
                    break;
                case TypeOfUniverseList.individualCompaniesCND:
                    universeFilePatch = string.Format("{0}\\CompaniesCNDUniverse.lst",
                                                ConstantsHolder.commandDir);
                    break;
                case TypeOfUniverseList.mutualFunds:
                    universeFilePatch = string.Format("{0}\\MutualFundsUniverse.lst",
                                                    ConstantsHolder.commandDir);
                    break;
                case TypeOfUniverseList.exchangeTradedFunds:
                    universeFilePatch = string.Format("{0}\\ExchangeTradedFundsUniverse.lst",
                                                      ConstantsHolder.commandDir);
                    break;
            }

            string firstResponseString = null;
            // This is the same first-line test as in SendRequestLikeRW, repeated here to set res.
            if (File.Exists(respFileName))
            {
                using (StreamReader sr = new StreamReader(respFileName))
                {
                    firstResponseString = sr.ReadLine();

                    if (firstResponseString != null && firstResponseString.ToUpper().IndexOf("DONE", System.StringComparison.OrdinalIgnoreCase) != -1 &&
                        firstResponseString.ToUpper().IndexOf("ERROR", System.StringComparison.OrdinalIgnoreCase) == -1)
                    {
                        res = true;
                    }
                }
            }
            // The size check runs only for an accepted response with an existing control file. It
            // can only reject a response that is smaller than the control list.
            if (res && File.Exists(universeFilePatch))
            {
                FileInfo fileInfoResponse = new FileInfo(respFileName);
                FileInfo fileInfoControl = new FileInfo(universeFilePatch);

                Double sizeControl = fileInfoControl.Length;
                Double sizeResponse = fileInfoResponse.Length;

                if (sizeResponse < sizeControl)
                {
                    // The difference is measured relative to the new response's size. Example: a
                    // 1000-byte control and a 940-byte response give 60/940*100 ≈ 6.4, so the
                    // response is rejected; a 960-byte response gives about 4.2 and is kept. An
                    // empty response gives infinity and is rejected.
                    if (Math.Abs((sizeControl - sizeResponse) / sizeResponse * 100) >= 5)
                    {
                        res = false;

                        TraceReport("Update universe list: " + typeOfList.ToString(), "The difference in the size of the new list and the control list exceeds 5%. The list dated " + fileInfoControl.LastWriteTime.ToString("MM/dd/yyyy") + " will be used ");
                        // The rejected list is saved next to the response file with New appended,
                        // for example universeHistory_ZBT_DAY_Response.rspNew. This happens before
                        // the control list overwrites the response file below.
                        string newUniverseFilePatch = respFileName + "New";

                        // Сохраняем файл во временный файл
                        using (StreamWriter sw = new StreamWriter(newUniverseFilePatch))
                        {
                            using (StreamReader sr = new StreamReader(respFileName))
                            {
                                sw.Write(sr.ReadToEnd());
                            }
                            TraceReport("Update universe list: " + typeOfList.ToString(), "New list saved to: " + newUniverseFilePatch);
                        }
                    }
                }
            }
  
            // Если не прошли контроль, то используем контрольный список
            if (!res && File.Exists(universeFilePatch))
            {
                // Overwrites the response file with the control list, so later steps that read the
                // response file see the control list. res becomes true even if the server request
                // failed entirely.
                using (StreamWriter sw = new StreamWriter(respFileName))
                {
                    using (StreamReader sr = new StreamReader(universeFilePatch))
                    {
                        sw.Write(sr.ReadToEnd());
                    }
                }
                res = true;
            }
            

            // Только для истории сохраняем файл в фомат UNIV.LST
            if (typeOfList == TypeOfUniverseList.history && File.Exists(respFileName))
            {
                using (StreamReader sr = new StreamReader(respFileName))
                {
                    // Конвертируем файл в формат UNIV.LST
                    if (res)
                    {
                        string universeLstFile = string.Format("{0}\\UNIV.LST", ConstantsHolder.commandDir);
                        if (File.Exists(universeLstFile))
                        {
                            File.WriteAllText(universeLstFile, "");
                        }
                        using (StreamWriter sw = new StreamWriter(universeLstFile))
                        {
                            // Пропускаем служебные строки до /UNIVRPT включительно
                            firstResponseString = sr.ReadLine();
                            do
                            {
                                firstResponseString = sr.ReadLine();
                                if (firstResponseString == null)
                                {
                                    break;
                                }
                            }
                            while (firstResponseString != "/UNIVRPT");
                            // The line right after /UNIVRPT is the first one written. Copying
                            // stops at a /END line or at the end of the file.
                            firstResponseString = sr.ReadLine();

                            while (firstResponseString != null && firstResponseString != "/END")
                            {

                                // Each line is cut just before its second tab, keeping the first
                                // two fields. Example: "AAA\tName\tX" becomes "AAA\tName"; a line
                                // with one tab or none is written whole.
                                int indexOfTubulation = firstResponseString.IndexOf('\t');
                                if (indexOfTubulation != -1)
                                {
                                    indexOfTubulation = firstResponseString.IndexOf('\t', indexOfTubulation + 1);
                                    if (indexOfTubulation != -1)
                                    {
                                        firstResponseString = firstResponseString.Substring(0, indexOfTubulation);
                                    }
                                }
                                sw.WriteLine(firstResponseString);


                                firstResponseString = sr.ReadLine();
                            }
                        }
                    }
                }                
            }

            GC.KeepAlive(answer);
            GC.KeepAlive(status);
            return res;
        }
        #endregion

        /// <summary>
        /// Формирует и отправляет запрос к серверу по всем тикерам ETF+
        /// </summary>
        /// <returns>Текст запроса</returns>
        private static string BuildMergeRequestAllETF_Plus_Tickers()
        {
            // Builds a /TKRLIST request from every row of main.dataTableETF, appending + to each
            // Ticker value. It sends the request to the report writer with logging on and returns
            // the request text; the send result is not returned.
            StepPerformance perfomETFStep = null;
            perfomETFStep = StatisticsManager.currentAction.AddStep("Build Request For All  ETF+ Tickers");
            StringBuilder requestBuilderETF = new StringBuilder();
            System.Collections.Specialized.StringCollection filesETFTicker = new System.Collections.Specialized.StringCollection();

            DataRow[] rowsTikerETF = main.dataTableETF.Select();
            for (int i = 0; i < rowsTikerETF.Length; i++)
            {
                // The Ticker column is cast to string, so a DBNull value throws an
                // InvalidCastException.
                filesETFTicker.Add(String.Copy((string)rowsTikerETF[i]["Ticker"]) + "+");
            }

            StringBuilder prefBuilderETF = new StringBuilder();

            DateTime now = DateTime.Now;

            prefBuilderETF.Append("  3_#1_V\t");

            // Затем непосредственно список тикеров через табуляционные разделители
            requestBuilderETF.Append("/TKRLIST");
            // Example: tickers AAA and BBB give /TKRLIST\tAAA+\tBBB+ before the closing section.
            for (int i = 0; i < filesETFTicker.Count; i++)
            {
                requestBuilderETF.AppendFormat("{0}{1}", '\t', filesETFTicker[i]);
            }

            // Добавляем последнюю инструкцию
            if (requestBuilderETF.Length > 0)
            {
                // /TKRLIST is already in the builder, so this section is always appended, even
                // when the table has no rows.
                requestBuilderETF.Append("\t/END\t/REPORT ALL\t[COLUMNS]\tDBCM\t  3_Recent_V\t/END");
            }

            perfomETFStep.FinishStep();

            // The answer is written to a fixed absolute path rather than under userRootDir, and
            // addResultToLog is true here.
            SendRequestLikeRW(requestBuilderETF.ToString(),
                                              "C:\\Dorvera51Test\\Temp\\etfplus.txt",
                                              true);

            return requestBuilderETF.ToString();

        }

        /// <summary>
        /// Выполняет скрин по взаимным фондам
        /// </summary>
        /// <param name="screen">Условия скрина</param>
        /// <param name="respFilePath">Файл ответа</param>
        /// <returns>Признак успешного выполнения</returns>
        public static bool RunMFScreen(string screen, string respFilePath)
        {
            // Places the caller's screen conditions between /SCREEN ENABLERECENT and /END,
            // followed by a fixed MF report section. No tab is added before /END, so screen must
            // end with its own tab separator.
            bool res = false;
            string answer = string.Empty;
            string status = string.Empty;
            
            string reqStr = null;

            reqStr = "/SCREEN ENABLERECENT\t" +
                     screen +
                     "/END\t/REPORT ENABLERECENT\t[COLUMNS]\tMF\t" +
                     "  1_#1_V\t/END";

            long responseStatus = -1;
            responseStatus = SendRequestLikeRW(reqStr,
                                               respFilePath,
                                               false);
            
            // SendRequestLikeRW has already checked the first line. Here the whole response is
            // read, so an ERROR anywhere in the file also fails the call.
            if (responseStatus == 0)
            {
                string firstResponseString = null;
                if (File.Exists(respFilePath))
                {
                    using (StreamReader sr = new StreamReader(respFilePath))
                    {
                        firstResponseString = sr.ReadToEnd();

                        if (firstResponseString != null && firstResponseString.ToUpper().IndexOf("DONE", System.StringComparison.OrdinalIgnoreCase) != -1 &&
                            firstResponseString.ToUpper().IndexOf("ERROR", System.StringComparison.OrdinalIgnoreCase) == -1)
                        {
                            res = true;
                        }
                    }
                }
            }
                       
            GC.KeepAlive(answer);
            GC.KeepAlive(status);
            return res;
        }

        /// <summary>
        /// Загрузка списка прав пользователя
        /// </summary>
        /// <returns>Признак успешной загрузки</returns>
        public static bool LoadListOfRightsOnLogin()
        {
            // Asks the server for the user's rights with mode LOGIN, putting the user name,
            // password, machine name and sesionID into the query string. Success means the
            // download finished and the response file exists under userRootDir\Temp.
            const String modeDigest = "LOGIN";
            bool res = false;

            String urlDigest = SettingsURLs.Default.UrlForCheckDigectAndIRReports;

            String userName = Properties.Settings.Default.UserName;
            String userPass = Properties.Settings.Default.Password;

            String request = string.Format("resdigest/zrs_services.asp?user={0}&password={1}&pc={2}&mode={3}&session={4}",
                                           Properties.Settings.Default.UserName,
                                           Properties.Settings.Default.Password,
                                           Environment.MachineName,
                                           modeDigest,
                                           sesionID);

            String respFilePath = string.Format("{0}\\Temp\\List_Of_User_Rights_To_ZRS51_And_Elements.rsp",
                                                ConstantsHolder.userRootDir);

            // Uses a 5000 ms timeout, and true passes the exception itself to the report.
            // DownloadFile masks the password in its step label and error text.
            res = DownloadFile(urlDigest,
                               request,
                               respFilePath,
                               5000,
                               "Load List Of Rights On Login",
                               true );

            if (res && File.Exists(respFilePath))
            {
                res = true;
            }
            else
            {
                res = false;
            }

            return res;
        }

        /// <summary>
        /// Скрывает значение пароля в адресе запроса перед записью в журнал
        /// </summary>
        private static string MaskPasswordInUrl(string url)
        {
            // Null or empty input is returned unchanged. The match stops at the next &, so other
            // parameters survive: user=a&password=xyz&pc=b becomes user=a&password=***&pc=b.
            // PASSWORD= is matched as well.
            if (string.IsNullOrEmpty(url))
            {
                return url;
            }
            return Regex.Replace(url, "password=[^&]*", "password=***", RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Скачиваем файл
        /// </summary>
        /// <param name="sUrl">Адрес сервера</param>
        /// <param name="sRemoteFile">Путь к файлу на сервере</param>
        /// <param name="sResponseFile">Локальный файл для сохранения</param>
        /// <param name="timeout">Таймаут запроса в миллисекундах</param>
        /// <param name="comment">Описание операции для журнала</param>
        /// <param name="getExceptionInformation">Признак передачи исключения в журнал</param>
        /// <returns>Признак успешной загрузки</returns>
        public static bool DownloadFile(string sUrl, string sRemoteFile, string sResponseFile, Int32 timeout, string comment, bool getExceptionInformation)
        {
            // The step label is masked because sRemoteFile may carry the password in its query, as
            // it does in LoadListOfRightsOnLogin.
            StepPerformance perfomStep = StatisticsManager.currentAction.AddStep("Download file: " + MaskPasswordInUrl(sUrl + "/" + sRemoteFile));

            bool success = false;

            HttpWebRequest myHttpWebRequest1 = null;
            System.Net.WebResponse myResp = null;
            try
            {
                // The address is sUrl and sRemoteFile joined by exactly one slash, so a trailing
                // slash on sUrl produces a double slash.
                myHttpWebRequest1 = (HttpWebRequest)WebRequest.Create(sUrl + "/" + sRemoteFile);
                myHttpWebRequest1.UseDefaultCredentials = true;
                // Both the request and its proxy use the current Windows credentials.
                myHttpWebRequest1.Proxy.Credentials = CredentialCache.DefaultCredentials;
                myHttpWebRequest1.Timeout = timeout;

                // For HttpWebRequest, GetResponse throws on network errors, timeouts and HTTP
                // error statuses. Reaching the copy therefore means the server answered without
                // error.
                myResp = myHttpWebRequest1.GetResponse();

                // FileMode.Create creates or truncates the file before any bytes arrive. A failure
                // mid-copy leaves a partial file, while success stays false.
                using (FileStream outputStream = new FileStream(sResponseFile, FileMode.Create))
                {
                    Stream inputStream = myResp.GetResponseStream();

                    Int32 size = 40960;

                    Int32 readSize = 0;
                    byte[] buffer = new byte[size + 100];

                    // Copies in chunks of at most 40960 bytes; the buffer is slightly larger than
                    // any single read.
                    while ((readSize = inputStream.Read(buffer, 0, 40960)) != 0)
                    {
                        outputStream.Write(buffer, 0, readSize);
                    }

                    success = true;
                }
                myResp.Close();
            }
            catch (Exception excStub)
            {
                if (myResp != null)
                {
                    myResp.Close();
                }
                // Файлы с заголовками сообщений и проспектов расходятся регулярно
                // Не выдаем соответствующие сообщения об ошибках
                if (sRemoteFile.IndexOf("UserMenu_")==-1 &&  comment.IndexOf("Load News For Company")==-1)
                {
                    // Outside the two silenced cases, getExceptionInformation decides whether the
                    // exception itself or only the message text is reported.
                    if(getExceptionInformation)
                    { 
                        ExceptionReport(excStub, comment + ". Try download file: " + MaskPasswordInUrl(sUrl + "/" + sRemoteFile));
                    }
                    else
                    {
                        ExceptionReport(null,    comment + ". Try download file: " + MaskPasswordInUrl(sUrl + "/" + sRemoteFile));
                    }

                }
            }

            // Every exception is caught above, so the step is finished on both the success and the
            // failure path.
            perfomStep.FinishStep();
            return success;
        }
        /// <summary>
        /// Проверка наличия файла на сервере
        /// </summary>
        /// <param name="sUrl">Адрес файла</param>
        /// <param name="timeout">Таймаут запроса в миллисекундах</param>
        /// <returns>Признак доступности файла</returns>
        public static bool CheckFileByUrl(string sUrl, Int32 timeout)
        {
            // Succeeds when a request to sUrl returns any non-error response, and the body is
            // never read. Any exception, including an HTTP error status, a timeout or an
            // unreachable host, is reported and yields false.
            StepPerformance perfomStep = StatisticsManager.currentAction.AddStep("Check File By Url file: " + sUrl);

            bool success = false;

            HttpWebRequest myHttpWebRequest1 = null;
            System.Net.WebResponse myResp = null;
            try
            {
                myHttpWebRequest1 = (HttpWebRequest)WebRequest.Create(sUrl);
                myHttpWebRequest1.UseDefaultCredentials = true; myHttpWebRequest1.KeepAlive = true;
                myHttpWebRequest1.Proxy.Credentials = CredentialCache.DefaultCredentials;
                myHttpWebRequest1.Timeout = timeout;

                myResp = myHttpWebRequest1.GetResponse();
                myResp.Close();
                success = true;
            }
            catch (Exception excStub)
            {
                if (myResp != null)
                {
                    myResp.Close();
                }
                ExceptionReport(excStub, "Check File By Url file: " + sUrl);
                success = false;
            }

            perfomStep.FinishStep();
            return success;
        }


        /// <summary>
        /// Tells the server the session is ending with mode LOGOUT, using the same query layout as
        /// LoadListOfRightsOnLogin but built as one full URL. Only the masked URL is logged. The
        /// response is logged and closed without its content being checked.
        /// </summary>
        public static void SendDataOnLogOut()
        {
            const String modeDigest = "LOGOUT";
            HttpWebRequest myHttpWebRequest1 = null;
            System.Net.HttpWebResponse myHttpWebResponse1 = null;

            String urlDigest = SettingsURLs.Default.UrlForCheckDigectAndIRReports + string.Format("/resdigest/zrs_services.asp?user={0}&password={1}&pc={2}&mode={3}&session={4}",
                                       Properties.Settings.Default.UserName,
                                       Properties.Settings.Default.Password,
                                       Environment.MachineName,
                                       modeDigest,
                                       sesionID);

            try
            {
                WebLogReport(MaskPasswordInUrl(urlDigest), null, "Send Data On LogOut");
                myHttpWebRequest1 = (HttpWebRequest)WebRequest.Create(urlDigest);
                myHttpWebRequest1.UseDefaultCredentials = true;
                myHttpWebRequest1.Proxy.Credentials = CredentialCache.DefaultCredentials;
                // Uses a short 2000 ms timeout; a failure is only reported.
                myHttpWebRequest1.Timeout = 2000;

                myHttpWebResponse1 = (HttpWebResponse)myHttpWebRequest1.GetResponse();
                WebLogReport(null, myHttpWebResponse1, "Send Data On LogOut");
                myHttpWebResponse1.Close();            
            }
            catch (Exception exc)
            {
                ExceptionReport(exc, "Send Data On LogOut");
                if (myHttpWebResponse1 != null)
                {
                    myHttpWebResponse1.Close();
                }
            }
        }

        /// <summary>
        /// Загрузка списка композитов
        /// </summary>
        /// <returns>Возвращает строку, содержащую список композитов</returns>
        public static string LoadListOfComposites()
        {
            // After two or more counted failures of the composite calls, returns string.Empty
            // without a request. Callers therefore see an empty string when the call is skipped,
            // null when the server gave nothing or the call failed, and the list text otherwise.
            if (countOfExcNT3 > 1)
            {
                return string.Empty;
            }

            WebRequest myHttpWebRequest1 = null;
            WebResponse myResp = null;
            string res = null;
            try
            {               
                // The address is CompositesHost followed by the GetCompositesListEx template
                // filled with the current user name.
                string url = string.Format("{0}/{1}",
                                           SettingsURLs.Default.CompositesHost,
                                           string.Format(SettingsURLs.Default.GetCompositesListEx,
                                                         Properties.Settings.Default.UserName));

                System.Net.WebClient webClient = new WebClient();
                webClient.UseDefaultCredentials = true;


                // The first attempt goes through WebClient. An empty answer is turned into null
                // and triggers a second attempt with a plain WebRequest and a 5000 ms timeout.
                res = webClient.DownloadString(url);
                if (res == null || res.Length == 0)
                {
                    res = null;
                }

                if (res == null)
                {
                    WebLogReport(url, null, "Load List Of Composites");


                    myHttpWebRequest1 = WebRequest.Create(url);
                    myHttpWebRequest1.UseDefaultCredentials = true;
                    myHttpWebRequest1.Proxy.Credentials = CredentialCache.DefaultCredentials;
                    myHttpWebRequest1.Timeout = 5000;

                    myResp = myHttpWebRequest1.GetResponse();

                    System.IO.Stream resStream = myResp.GetResponseStream();

                    int size = 8192;

                    StringBuilder stringBuilder = new StringBuilder();
                    byte[] buffer = new byte[size + 100];
                    string answer = null;
                    int readSize = 0;
                    do
                    {
                        // Reads 8192-byte chunks and decodes each one as ASCII, so any byte above
                        // 127 becomes ?.
                        readSize = resStream.Read(buffer, 0, size);
                        if (readSize != 0)
                        {
                            answer = Encoding.ASCII.GetString(buffer, 0, readSize);
                            stringBuilder.Append(answer);
                        }
                    }
                    while (readSize > 0);

                    myResp.Close();


                    res = stringBuilder.ToString();
                    if (res == null || res.Length == 0)
                    {
                        res = null;
                    }

                    if (res != null)
                    {
                        // When a list was received, the log message carries the whole list text.
                        WebLogReport(null, myResp, "Load List Of  Composites:  " + res);
                    }
                    else
                    {
                        WebLogReport(null, myResp, "Load List Of  Composites");
                    }
                }
                else
                {
                    if (res != null)
                    {
                        WebLogReport(" ", null, "Load List Of  Composites:  " + res);
                    }
                    else
                    {
                        WebLogReport(" ", null, "Load List Of  Composites");
                    }
                }
            }
            catch (Exception exc)
            {
                // Each failure raises the shared counter. Once it passes 1, the list,
                // standard-list and delete calls return at once.
                countOfExcNT3++;
                if (myResp != null)
                {
                    myResp.Close();
                }
                ExceptionReport(exc, "Load List Of Composites. Server NT3");
            }
            return res;
        }

        /// <summary>
        /// Загрузка списка стандартных композитов
        /// </summary>
        /// <returns>Возвращает строку, содержащую список композитов</returns>
        public static string LoadListOfStandardComposites()
        {
            // Follows the same flow as LoadListOfComposites, but fills the template with the fixed
            // name zrs5comp instead of the current user, and the fallback request waits up to
            // 15000 ms. It checks and raises the same countOfExcNT3 counter.
            if (countOfExcNT3 > 1)
            {
                return string.Empty;
            }

            WebRequest myHttpWebRequest1 = null;
            WebResponse myResp = null;
            string res = null;
            try
            {
                string url = string.Format("{0}/{1}",
                                           SettingsURLs.Default.CompositesHost,
                                           string.Format(SettingsURLs.Default.GetCompositesListEx,
                                                         "zrs5comp"));

                System.Net.WebClient webClient = new WebClient();
                webClient.UseDefaultCredentials = true;

                res = webClient.DownloadString(url);
                if (res == null || res.Length == 0)
                {
                    res = null;
                }

                if (res == null)
                {
                    WebLogReport(url, null, "Load List Of Standard Composites");


                    myHttpWebRequest1 = WebRequest.Create(url);
                    myHttpWebRequest1.UseDefaultCredentials = true;
                    myHttpWebRequest1.Proxy.Credentials = CredentialCache.DefaultCredentials;
                    myHttpWebRequest1.Timeout = 15000;

                    myResp = myHttpWebRequest1.GetResponse();

                    System.IO.Stream resStream = myResp.GetResponseStream();

                    int size = 8192;

                    StringBuilder stringBuilder = new StringBuilder();
                    byte[] buffer = new byte[size + 100];
                    string answer = null;
                    int readSize = 0;
                    do
                    {
                        readSize = resStream.Read(buffer, 0, size);
                        if (readSize != 0)
                        {
                            answer = Encoding.ASCII.GetString(buffer, 0, readSize);
                            stringBuilder.Append(answer);
                        }
                    }
                    while (readSize > 0);

                    myResp.Close();


                    res = stringBuilder.ToString();
                    if (res == null || res.Length == 0)
                    {
                        res = null;
                    }

                    if (res != null)
                    {
                        WebLogReport(null, myResp, "Load List Of  Standard Composites:  " + res);
                    }
                    else
                    {
                        WebLogReport(null, myResp, "Load List Of  Standard Composites");
                    }
                }
                else
                {
                    if (res != null)
                    {
                        WebLogReport(" ", null, "Load List Of  Standard Composites:  " + res);
                    }
                    else
                    {
                        WebLogReport(" ", null, "Load List Of  Standard Composites");
                    }
                }
            }
            catch (Exception exc)
            {
                countOfExcNT3++;
                if (myResp != null)
                {
                    myResp.Close();
                }
                ExceptionReport(exc, "Load List Of Standard Composites.  Server NT3");
            }
            return res;
        }


        /// <summary>
        /// Загрузка списка тикеров композита
        /// </summary>
        /// <param name="ID">Идентификатор композита</param>
        /// <returns>Cтрока, возвращенная сервером NT3</returns>
        public static string LoadTickersListOfComposite(string ID)
        {
            // Fetches the tickers of composite ID through the GetTickersOfComposite template. It
            // tries WebClient first and, if the answer is empty, a WebRequest with a 30000 ms
            // timeout. Unlike the list calls, it neither checks nor raises countOfExcNT3, and it
            // returns null for an empty answer or a failure.
            WebRequest myHttpWebRequest1 = null;
            WebResponse myResp = null;
            string res = null;
            try
            {
                string url = string.Format("{0}/{1}",
                                           SettingsURLs.Default.CompositesHost,
                                           string.Format(SettingsURLs.Default.GetTickersOfComposite,
                                                         ID));

                // The URL is logged before either attempt, and the response is logged only on the
                // fallback path.
                WebLogReport(url, null, "Load Ticker List Of Composite");

                System.Net.WebClient webClient = new WebClient();
                webClient.UseDefaultCredentials = true;
                res = webClient.DownloadString(url);
                if (res == null || res.Length == 0)
                {
                    res = null;
                }

                if (res == null)
                {
                    myHttpWebRequest1 = WebRequest.Create(url);
                    myHttpWebRequest1.UseDefaultCredentials = true;
                    myHttpWebRequest1.Proxy.Credentials = CredentialCache.DefaultCredentials;
                    myHttpWebRequest1.Timeout = 30000;

                    myResp = myHttpWebRequest1.GetResponse();

                    WebLogReport(null, myResp, "Load Ticker List Of Composite");


                    System.IO.Stream resStream = myResp.GetResponseStream();

                    int size = 8192;

                    StringBuilder stringBuilder = new StringBuilder();
                    byte[] buffer = new byte[size + 100];
                    string answer = null;
                    int readSize = 0;
                    do
                    {
                        readSize = resStream.Read(buffer, 0, size);
                        if (readSize != 0)
                        {
                            answer = Encoding.ASCII.GetString(buffer, 0, readSize);
                            stringBuilder.Append(answer);
                        }
                    }
                    while (readSize > 0);

                    myResp.Close();


                    res = stringBuilder.ToString();
                    if (res == null || res.Length == 0)
                    {
                        res = null;
                    }
                }
            }
            catch (Exception exc)
            {
                if (myResp != null)
                {
                    myResp.Close();
                }
                ExceptionReport(exc, "Load Ticker List Of Composite");
            }
            return res;
        }

        /// <summary>
        /// Удаляет композит
        /// </summary>
        /// <param name="ID">Идентификатор композита</param>
        /// <returns>Признак успешного удаления</returns>
        public static bool DeleteComposites(string ID)
        {
            // Calls the DeleteComposite URL for ID. Any response without an exception counts as
            // success, and the body is not inspected. Returns false without a request once
            // countOfExcNT3 exceeds 1, and a failure raises that counter.
            if (countOfExcNT3 > 1)
            {
                return false;
            }

            WebRequest myHttpWebRequest1 = null;
            WebResponse myResp = null;
            bool bRes = false;
            try
            {
                string url = string.Format("{0}/{1}",
                                           SettingsURLs.Default.CompositesHost,
                                           string.Format(SettingsURLs.Default.DeleteComposite,
                                                         ID));

                WebLogReport(url, null, "Delete Composite");

                myHttpWebRequest1 = WebRequest.Create(url);
                myHttpWebRequest1.UseDefaultCredentials = true;
                myHttpWebRequest1.Proxy.Credentials = CredentialCache.DefaultCredentials;
                myHttpWebRequest1.Timeout = 30000;

                myResp = myHttpWebRequest1.GetResponse();

                WebLogReport(null, myResp, "Delete Composite");

                myResp.Close();

                bRes = true;
            }
            catch (Exception exc)
            {
                countOfExcNT3++;
                bRes = false;
                if (myResp != null)
                {
                    myResp.Close();
                }
                ExceptionReport(exc, "Delete Composite. Server NT3");
            }
            return bRes;
        }

        /// <summary>
        /// Создает новый композит с указанным именем из указанного списка тикеров
        /// </summary>
        /// <param name="compositeName">Имя композита</param>
        /// <param name="customTicker">Пользовательский тикер композита</param>
        /// <param name="Weghting">Способ взвешивания</param>
        /// <param name="tikersList">Список тикеров композита</param>       
        /// <returns>Возвращает признак создания нового композита</returns>
        public static bool CreateNewComposite(string compositeName, string customTicker, string Weghting, string tikersList)
        {
            // Posts the new composite to the server, reloads the user's composite list to find its
            // ID, and enables it through EnableComposite. Returns that call's result, or false if
            // the composite cannot be found or any step throws.
            WebRequest myHttpWebRequest1 = null;
            WebResponse myResp = null;
            bool bRes = false;
                  
            try
            {
                // The ticker list and the name pass through URLEncode before going into the
                // CreateCompositeEx template. The template also takes the user name, the
                // weighting, the custom ticker and an empty last argument.
                string listTikers = URLEncode(tikersList);
                string url = string.Format("{0}/{1}",
                                           SettingsURLs.Default.CompositesHost,
                                           string.Format(SettingsURLs.Default.CreateCompositeEx,
                                                         Properties.Settings.Default.UserName,
                                                         URLEncode(compositeName),
                                                         listTikers,
                                                         Weghting,
                                                         customTicker,
                                                         ""));

                // The filled template is split at its first ?: the part before becomes the POST
                // address and the rest becomes the form body. Without a ?, the index is -1,
                // Substring throws, and the catch returns false.
                int index = url.IndexOf('?');
                string url1 = url.Substring(0, index);
                string xmlText = url.Substring(index + 1);
                
                WebLogReport(url1, null, "Creating New Composite");
                
                myHttpWebRequest1 = WebRequest.Create(url1);
                myHttpWebRequest1.UseDefaultCredentials = true;
                myHttpWebRequest1.Proxy.Credentials = CredentialCache.DefaultCredentials;
                myHttpWebRequest1.Timeout = 30000;

                (myHttpWebRequest1 as HttpWebRequest).Method = "POST";                
                (myHttpWebRequest1 as HttpWebRequest).ContentType = "application/x-www-form-urlencoded";
                // Disposing the writer closes the request stream. The body is therefore complete
                // before GetResponse sends the request.
                System.IO.Stream postStream = myHttpWebRequest1.GetRequestStream();
                using (StreamWriter strWr = new StreamWriter(postStream))
                {
                    strWr.Write(xmlText);                    
                }

                myResp = myHttpWebRequest1.GetResponse();

                WebLogReport(null, myResp, "Creating New Composite");
                myResp.Close();
                // LoadListOfComposites may return null, an empty string (when its counter has
                // tripped) or the list text. Null or blank text ends the call with false.
                string list = LoadListOfComposites();
                if (list == null || list.Trim().Length == 0)
                {
                    return bRes;
                }
                // Records are split on | and fields on a comma. The trimmed fifth field is
                // compared with compositeName as given, and the first field is taken as the ID.
                // Example: "17,x,y,z,My Comp" matches My Comp and enables ID 17. With duplicate
                // names, the first match wins.
                string[] composites = list.Split('|');
                foreach (string composite in composites)
                {
                    string[] fields = composite.Split(',');
                    if (fields.Length >= 5 && fields[4].Trim() == compositeName)
                    {
                        // The weighting is passed again together with the found ID, and the loop
                        // stops after the first match.
                        bRes = EnableComposite(fields[0].Trim(), Weghting);                        
                        break;
                    }
                }
            }
            catch (Exception exc)
            {
                if (myResp != null)
                {
                    myResp.Close();
                }
                ExceptionReport(exc, "Creating New Composite");
                // Any failure, including one inside EnableComposite, makes the method return false
                // after the response is closed and the exception reported.
                bRes = false;
            }
            return bRes;
        }

    }
}
