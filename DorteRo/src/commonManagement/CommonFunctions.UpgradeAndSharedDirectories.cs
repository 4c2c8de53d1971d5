/*
 * Gathers start-up helpers that prepare per-user and shared folders and read connection and
 * directory settings. GetIntervalScale classifies a date series as daily through annual, and
 * CacheRequest sends one logged web call. The upgrade and seeding methods copy folders from
 * ConstantsHolder.rootDir into the user and shared roots through DoCopy and DoCopyFromTo. Each of
 * these creates a target folder and copies its top-level files only while that folder does not yet
 * exist. The CommonRules.xml readers and Get50Directories fill Settings.Default, which the other
 * methods then read back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Windows.Forms;
using System.Xml;

using Microsoft.VisualBasic;

using FarPoint.Win.Spread;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.Constants;
using DorteRo.Properties;

namespace DorteRo.commonManagement {
    public partial class CommonFunctions {
        /// <summary>
        /// Finds the smallest day gap between neighbouring dates near the end of the rows and maps
        /// it to a frequency. The row["value"] fields are strings, and only those that pass
        /// ValidateDate take part.
        /// </summary>
        public static KeyStatsCommonRequest.Frequency GetIntervalScale(DataRow[] lineDate) {
            KeyStatsCommonRequest.Frequency scale = KeyStatsCommonRequest.Frequency.none;
            List<DateTime> listOfDates = new List<DateTime>();
            // The loop stops above limit, so at most the last eight rows are read. With 20 rows
            // the limit is 11 and rows 19 down to 12 are read. With 5 rows the limit is 0 and rows
            // 4 down to 1 are read, so row 0 is always left out.
            int limit = lineDate.Length > 10 ? lineDate.Length - 9 : 0;
            for (int i = lineDate.Length - 1; i > limit; i--) {
                if (ValidateDate((string)lineDate[i]["value"]))
                    listOfDates.Add(Convert.ToDateTime((string)lineDate[i]["value"]));
            }
            // Starts as a sentinel. If fewer than two valid dates are collected, no gap is
            // measured, the value stays 1000 and the result is annual.
            int minimalInterval = 1000;
            for (int i = 0; i < listOfDates.Count - 1; i++) {
                int j = i + 1;
                // Dates were added from the last row backwards, so the sign of the gap depends on
                // row order. Taking Math.Abs makes the order irrelevant. TimeSpan.Days drops
                // partial days, so a 36-hour gap counts as 1.
                TimeSpan elapsed = listOfDates[i] - listOfDates[j];
                if (minimalInterval >= Math.Abs(elapsed.Days)) {
                    minimalInterval = Math.Abs(elapsed.Days);
                }
            }
            // The bands are 0–1 daily, 2–7 weekly, 8–31 monthly, 32–95 quarterly, and anything
            // larger annual. For example, gaps of 30, 31 and 28 days give a minimum of 28, which
            // is monthly.
            if (minimalInterval < 2) {
                scale = KeyStatsCommonRequest.Frequency.daily;
            }
            else if (minimalInterval < 8) {
                scale = KeyStatsCommonRequest.Frequency.weekly;
            }
            else if (minimalInterval < 32) {
                scale = KeyStatsCommonRequest.Frequency.monthly;
            }
            else if (minimalInterval < 96) {
                scale = KeyStatsCommonRequest.Frequency.quarterly;
            }
            else {
                scale = KeyStatsCommonRequest.Frequency.annual;
            }
            return scale;
        }

        /// <summary>
        /// Sends one GET-style request for the Main/Compare/Freq combination and ignores the body.
        /// It returns true only when a response arrived within the timeout, and false after any
        /// exception, which is reported.
        /// </summary>
        public static bool CacheRequest(string Main, string Compare, string Freq) {
            WebRequest request = null;
            WebResponse response = null;
            bool result = false;
            try {
                string reqStr = null;
                // The base URL is picked by two flags: StreetConsensus always wins, and otherwise
                // TEnvironment picks the TE or the normal data URL. The CacheRequest template is
                // then filled with user name, password and the three arguments, in that order.
                if (Settings.Default.TEnvironment) {
                    reqStr = string.Format("{0}{1}", Settings.Default.StreetConsensus ? SettingsURLs.Default.URL_Data_STREET : SettingsURLs.Default.URL_DataTE, string.Format(SettingsURLs.Default.CacheRequest, Settings.Default.UserName, Settings.Default.Password, Main, Compare, Freq));
                }
                else {
                    reqStr = string.Format("{0}{1}", Settings.Default.StreetConsensus ? SettingsURLs.Default.URL_Data_STREET : SettingsURLs.Default.URL_Data, string.Format(SettingsURLs.Default.CacheRequest, Settings.Default.UserName, Settings.Default.Password, Main, Compare, Freq));
                }
                // The password is masked only in the logged copy. An empty password is not
                // replaced, because String.Replace throws on an empty search string.
                string logStr = string.IsNullOrEmpty(Settings.Default.Password) ? reqStr : reqStr.Replace(Settings.Default.Password, "********");
                WebLogReport(logStr, null, "CacheRequest");
                request = WebRequest.Create(reqStr);
                request.UseDefaultCredentials = true;
                // Request.Proxy is dereferenced directly, so a request with no proxy throws here
                // and ends in the catch, which returns false.
                request.Proxy.Credentials = System.Net.CredentialCache.DefaultCredentials;
                // The timeout is in milliseconds, so 30000 is 30 seconds.
                request.Timeout = 30000;
                response = request.GetResponse();
                WebLogReport(null, response, "CacheRequest");
                // The response is closed straight after logging so the connection is released,
                // because nothing is read from it.
                response.Close();
                result = true;
            }
            catch (Exception ex) {
                result = false;
                if (response != null) {
                    response.Close();
                }
                ExceptionReport(ex, "CacheRequest");
            }
            return result;
        }

        /// <summary>
        /// Mirrors every non-Users folder under the install root into userPath and copies its
        /// files. BELRIVEX_UserData folders are created but left empty. With onlyZRS51 set, only ZRS51
        /// folders get their files copied. Existing files are overwritten.
        /// </summary>
        public static void UpgradeCurrentUser(string userPath, commonGUI.Splash splash, bool onlyZRS51) {
            // Walks only the top-level folders of the install root. Files in nested subfolders are
            // not copied by this method.
            string[] rootDirs = System.IO.Directory.GetDirectories(ConstantsHolder.rootDir);
            for (int i = 0; i < rootDirs.Length; i++) {
                // Matching is a case-insensitive substring test on the full path. Any root path
                // containing "\Users" is skipped entirely, though the PDFOutput and progress steps
                // below still run for it.
                if (rootDirs[i].IndexOf("\\Users", StringComparison.OrdinalIgnoreCase) == -1) {
                    bool isZRS = rootDirs[i].IndexOf("\\ZRS51", StringComparison.OrdinalIgnoreCase) != -1;
                    bool isBELRIVEX = rootDirs[i].IndexOf("\\BELRIVEX_UserData", StringComparison.OrdinalIgnoreCase) != -1;
                    int indexLastBackSlash = rootDirs[i].LastIndexOf("\\");
                    // The target keeps the source folder's last name segment, including its
                    // leading backslash. For example, rootDir\ZRS51 becomes userPath\ZRS51.
                    string fullTargetPath = userPath + rootDirs[i].Substring(indexLastBackSlash);
                    if (!System.IO.Directory.Exists(fullTargetPath))
                        System.IO.Directory.CreateDirectory(fullTargetPath);
                    // The folder is created before this check, so skipped folders still exist in
                    // the user area, only without files.
                    if ((onlyZRS51 && !isZRS) || isBELRIVEX)
                        continue;

                    string[] innerFiles = System.IO.Directory.GetFiles(rootDirs[i]);
                    foreach (string file in innerFiles) {
                        // In ZRS folders only the extensions with an explicit Copy case are
                        // copied: .txv, .mac, .rep, .rpw, .vws, .part and .ini. Every other
                        // extension falls through to a no-op. The extension is lower-cased before
                        // the switch.
                        if (isZRS) {
                            switch (System.IO.Path.GetExtension(file).ToLower()) {
                                case ".exe":
                                    break;
                                case ".dll":
                                    break;
                                case ".chm":
                                    break;
                                case ".config":
                                    break;
                                case ".hlp":
                                    break;
                                case ".InstallState":
                                    break;
                                case ".xla":
                                    break;
                                case ".txv":
                                    // The true argument overwrites existing user copies, so the
                                    // installed version replaces any earlier edits to these files.
                                    System.IO.File.Copy(file, fullTargetPath + "\\" + System.IO.Path.GetFileName(file), true);
                                    break;
                                case ".mac":
                                    System.IO.File.Copy(file, fullTargetPath + "\\" + System.IO.Path.GetFileName(file), true);
                                    break;
                                case ".rep":
                                    System.IO.File.Copy(file, fullTargetPath + "\\" + System.IO.Path.GetFileName(file), true);
                                    break;
                                case ".rpw":
                                    System.IO.File.Copy(file, fullTargetPath + "\\" + System.IO.Path.GetFileName(file), true);
                                    break;
                                case ".vws":
                                    System.IO.File.Copy(file, fullTargetPath + "\\" + System.IO.Path.GetFileName(file), true);
                                    break;
                                case ".part":
                                    System.IO.File.Copy(file, fullTargetPath + "\\" + System.IO.Path.GetFileName(file), true);
                                    break;
                                case ".ini":
                                    System.IO.File.Copy(file, fullTargetPath + "\\" + System.IO.Path.GetFileName(file), true);
                                    break;
                                default:
                                    break;
                            }
                        }
                        else {
                            // In folders that are neither ZRS nor BELRIVEX, every top-level file
                            // is copied, again overwriting existing files.
                            System.IO.File.Copy(file, fullTargetPath + "\\" + System.IO.Path.GetFileName(file), true);
                        }
                    }
                }
                // This block sits inside the for loop, so it runs once per root folder, including
                // skipped Users folders. The splash progress therefore advances once per top-level
                // directory.
                string pdfOutputPath = userPath + "\\PDFOutput";
                if (!System.IO.Directory.Exists(pdfOutputPath))
                    System.IO.Directory.CreateDirectory(pdfOutputPath);
                if (splash != null)
                    splash.IncriseProgress();
            }

            // Runs after the per-folder copy, seeding the Inputs templates into the shared area
            // and the user root. Here userPath serves as the shared root only when no sharing-area
            // setting is stored.
            CheckAndComplitteSharedAreaAndUsersDirs(userPath);

            // Moves the old UserData.xml into ZRS51 by copying and then deleting. If the copy
            // throws, the delete is skipped and the old file stays. Errors are silently ignored,
            // so a failed move never stops the upgrade.
            if (System.IO.Directory.Exists(userPath + "\\ZRS50") && System.IO.File.Exists(userPath + "\\ZRS50\\UserData.xml")) {
                try {
                    System.IO.File.Copy(userPath + "\\ZRS50\\UserData.xml", userPath + "\\ZRS51\\UserData.xml", true);
                    System.IO.File.Delete(userPath + "\\ZRS50\\UserData.xml");
                }
                catch {
                }
            }
        }

        /// <summary>
        /// This is an exact, case-sensitive match against six fixed codes. "sect" or a null code
        /// returns false.
        /// </summary>
        public static bool ItIsOldAggregationCompareCode(string compareCode) {
            bool isOld = false;
            isOld = string.CompareOrdinal(compareCode, "MIND") == 0 ||
                string.CompareOrdinal(compareCode, "SECT") == 0 ||
                string.CompareOrdinal(compareCode, "GSECT") == 0 ||
                string.CompareOrdinal(compareCode, "XIND") == 0 ||
                string.CompareOrdinal(compareCode, "SP500") == 0 ||
                string.CompareOrdinal(compareCode, "SP500MW") == 0;
            return isOld;
        }

        /// <summary>
        /// Copies each template folder under rootDir\Inputs into the shared area and into the user
        /// root. It does so only when that destination lacks the "ZRS Core Screens" folder, which
        /// acts as the marker that seeding was already done.
        /// </summary>
        public static void CheckAndComplitteSharedAreaAndUsersDirs(string newSharedRootDir) {
            string[] templatesDirs = System.IO.Directory.GetDirectories(ConstantsHolder.rootDir + "\\Inputs");
            // The shared root is taken from the stored setting first, then from the argument, and
            // otherwise is left empty, which skips the shared copy. A null argument is therefore
            // fine when the setting is filled.
            string srcSharedDir = Settings.Default.DirectotyOfSharingArea.Length > 0 ? Settings.Default.DirectotyOfSharingArea :
                (newSharedRootDir != null && newSharedRootDir.Length > 0 ? newSharedRootDir : string.Empty);
            if (srcSharedDir.Length > 0 && !System.IO.Directory.Exists(srcSharedDir + "\\Inputs\\ZRS Core Screens")) {
                for (int i = 0; i < templatesDirs.Length; i++) {
                    // The new path swaps the rootDir\Inputs prefix for the destination's Inputs
                    // folder using an exact, case-sensitive string replace. For example,
                    // rootDir\Inputs\X maps to shared\Inputs\X.
                    string newPath = templatesDirs[i].Replace(ConstantsHolder.rootDir + "\\Inputs", srcSharedDir + "\\Inputs");
                    DoCopy(templatesDirs[i], newPath);
                }
            }
            // The user root is seeded independently of the shared area, so both are checked on
            // every call.
            if (!System.IO.Directory.Exists(ConstantsHolder.userRootDir + "\\Inputs\\ZRS Core Screens")) {
                for (int i = 0; i < templatesDirs.Length; i++) {
                    string newPath = templatesDirs[i].Replace(ConstantsHolder.rootDir + "\\Inputs", ConstantsHolder.userRootDir + "\\Inputs");
                    DoCopy(templatesDirs[i], newPath);
                }
            }
        }

        /// <summary>
        /// Creates selectedPath and copies the top-level files of fullSourcePath into it. This
        /// happens only when selectedPath does not exist yet, so an existing folder is never
        /// refilled. It returns false after reporting an exception, and in that case the folder may
        /// already have been created.
        /// </summary>
        private static bool DoCopy(string fullSourcePath, string selectedPath) {
            bool result = true;
            try {
                if (!System.IO.Directory.Exists(selectedPath)) {
                    System.IO.Directory.CreateDirectory(selectedPath);
                    string[] innerFiles = System.IO.Directory.GetFiles(fullSourcePath);
                    foreach (string file in innerFiles) {
                        System.IO.File.Copy(file, selectedPath + "\\" + System.IO.Path.GetFileName(file), true);
                    }
                }
            }
            catch (Exception exc1) {
                ExceptionReport(exc1, "Correct Directory: " + selectedPath);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Fills Settings.Default.UserName and Password from CommonRules.xml in
        /// ConstantsHolder.commandDir. In group mode it can also set the sharing area and
        /// AdventPath from the group that matches windowsUser.
        /// </summary>
        public static void TryReadUserDataFromCommonRules() {
            // Both values are cleared first, so a missing file or an unmatched user leaves them
            // empty instead of keeping values from an earlier run.
            Settings.Default.UserName = string.Empty;
            Settings.Default.Password = string.Empty;
            XmlNode node;
            XmlNode tempNode;
            string strResult = null;
            bool groupsExist = false;
            string tempStr = null;
            bool wasFound = false;

            XmlDocument XMLDoc = new XmlDocument();
            if (!System.IO.File.Exists(string.Format("{0}\\CommonRules.xml", ConstantsHolder.commandDir))) {
                return;
            }
            XMLDoc.Load(string.Format("{0}\\CommonRules.xml", ConstantsHolder.commandDir));
            node = XMLDoc.SelectSingleNode("root/MultyUsers");
            if (node != null) {
                tempStr = node.InnerText.Trim().ToLower();
                // Group mode is on only when MultyUsers holds "true" in any letter case. A missing
                // node or any other text means single-user mode.
                groupsExist = tempStr == bool.TrueString.ToLower() ? true : false;
            }
            if (!groupsExist) {
                // In single-user mode the user name comes from the root-level ZrsUser. The
                // password comes from the ServerUsers entry matching windowsUser, and the match
                // result is not used further.
                node = XMLDoc.SelectSingleNode("root/ZrsUser");
                if (node != null) {
                    strResult = node.InnerText.Trim();
                    if (strResult.Length > 0)
                        Settings.Default.UserName = strResult;
                }
                node = XMLDoc.SelectSingleNode("root/ServerUsers");
                wasFound = TryFindMatchWinLoginAndZrsLogin(node);
                return;
            }

            // Groups are tried in document order, and the first whose ServerUsers contains
            // windowsUser wins. Every path inside the match block ends in break, so later groups
            // are never read.
            XmlNodeList groupNodes = XMLDoc.SelectNodes("root/Groups/Group");
            for (int i = 0; i < groupNodes.Count; i++) {
                node = groupNodes[i];
                tempNode = node.SelectSingleNode("ServerUsers");
                wasFound = TryFindMatchWinLoginAndZrsLogin(tempNode);
                if (wasFound) {
                    tempNode = node.SelectSingleNode("SharedRootDir");
                    if (tempNode != null) {
                        tempStr = tempNode.InnerText.Trim();
                        // A path is accepted only if it has at least three characters and exists
                        // on disk, so an empty or stale entry leaves the current setting
                        // unchanged.
                        if (tempStr.Length >= 3 && System.IO.Directory.Exists(tempStr)) {
                            Settings.Default.DirectotyOfSharingArea = tempStr;
                            // This passes null so the seeding uses the sharing-area setting
                            // assigned just above.
                            CheckAndComplitteSharedAreaAndUsersDirs(null);
                        }
                    }

                    tempNode = node.SelectSingleNode("AdventPath");
                    if (tempNode != null) {
                        tempStr = tempNode.InnerText.Trim();
                        if (tempStr.Length >= 3 && System.IO.Directory.Exists(tempStr)) {
                            Settings.Default.AdventPath = tempStr;
                        }
                    }


                    // The group's ZrsUser sets the user name only when present and non-empty.
                    // Otherwise UserName stays empty while the password found for this group is
                    // kept.
                    node = node.SelectSingleNode("ZrsUser");
                    if (node == null)
                        break;
                    strResult = node.InnerText.Trim();
                    if (strResult.Length <= 0)
                        break;
                    Settings.Default.UserName = strResult;
                    break;
                }
            }
        }

        /// <summary>
        /// Sets Settings.Default.Password from the first child, scanning from last to first, whose
        /// ServerName equals windowsUser, ignoring case. When several entries match, the last one
        /// in the document wins. Children without their own child nodes, such as text or comments,
        /// are skipped.
        /// </summary>
        private static bool TryFindMatchWinLoginAndZrsLogin(XmlNode node) {
            bool wasFound = false;
            if (node != null && node.HasChildNodes) {
                for (int i = node.ChildNodes.Count - 1; i >= 0; i--) {
                    if (node.ChildNodes[i].HasChildNodes) {
                        XmlNode tempNode = node.ChildNodes[i].SelectSingleNode("ServerName");
                        XmlNode tempNode2 = node.ChildNodes[i].SelectSingleNode("ZrsPassword");
                        if (tempNode != null && tempNode2 != null && string.Compare(tempNode.InnerText.Trim(), windowsUser, true) == 0) {
                            Settings.Default.Password = tempNode2.InnerText.Trim();
                            wasFound = true;
                            break;
                        }
                    }
                }
            }
            return wasFound;
        }

        /// <summary>
        /// Resets the directory settings of the active environment to their declared defaults. It
        /// then applies SharedRootDir and AdventPath from CommonRules.xml, rebuilds the common
        /// directories and saves.
        /// </summary>
        public static void ReadDirectoriesPreservedSettings(string commandDir) {
            if (!Settings.Default.TEnvironment) {
                // Only the set matching TEnvironment is reset, non-TE names or TE-suffixed names.
                // DirectotyOfSharingArea is reset in both branches.
                Settings.Default.PortfolioStationDir = (string)Settings.Default.Properties["PortfolioStationDir"].DefaultValue;
                Settings.Default.PSImportDir = (string)Settings.Default.Properties["PSImportDir"].DefaultValue;
                Settings.Default.TextPortfoliosDir = (string)Settings.Default.Properties["TextPortfoliosDir"].DefaultValue;
                Settings.Default.InputDir = (string)Settings.Default.Properties["InputDir"].DefaultValue;
                Settings.Default.OutputDir = (string)Settings.Default.Properties["OutputDir"].DefaultValue;
                Settings.Default.PAReportsDir = (string)Settings.Default.Properties["PAReportsDir"].DefaultValue;
                Settings.Default.ZRSReportsDir = (string)Settings.Default.Properties["ZRSReportsDir"].DefaultValue;

                Settings.Default.LocalPitchBookDir = (string)Settings.Default.Properties["LocalPitchBookDir"].DefaultValue;
                Settings.Default.DorveraPitchBookDir = (string)Settings.Default.Properties["DorveraPitchBookDir"].DefaultValue;
                Settings.Default.SharedPitchBookDir = (string)Settings.Default.Properties["SharedPitchBookDir"].DefaultValue;
                Settings.Default.DirectotyOfSharingArea = (string)Settings.Default.Properties["DirectotyOfSharingArea"].DefaultValue;

            }
            else {
                Settings.Default.PortfolioStationDirTE = (string)Settings.Default.Properties["PortfolioStationDirTE"].DefaultValue;
                Settings.Default.PSImportDirTE = (string)Settings.Default.Properties["PSImportDirTE"].DefaultValue;
                Settings.Default.TextPortfoliosDirTE = (string)Settings.Default.Properties["TextPortfoliosDirTE"].DefaultValue;
                Settings.Default.InputDirTE = (string)Settings.Default.Properties["InputDirTE"].DefaultValue;
                Settings.Default.OutputDirTE = (string)Settings.Default.Properties["OutputDirTE"].DefaultValue;
                Settings.Default.PAReportsDirTE = (string)Settings.Default.Properties["PAReportsDirTE"].DefaultValue;
                Settings.Default.ZRSReportsDirTE = (string)Settings.Default.Properties["ZRSReportsDirTE"].DefaultValue;

                Settings.Default.LocalPitchBookDirTE = (string)Settings.Default.Properties["LocalPitchBookDirTE"].DefaultValue;
                Settings.Default.DorveraPitchBookDirTE = (string)Settings.Default.Properties["DorveraPitchBookDirTE"].DefaultValue;
                Settings.Default.SharedPitchBookDirTE = (string)Settings.Default.Properties["SharedPitchBookDirTE"].DefaultValue;
                Settings.Default.DirectotyOfSharingArea = (string)Settings.Default.Properties["DirectotyOfSharingArea"].DefaultValue;
            }
            XmlDocument XMLDoc = new XmlDocument();
            // With no CommonRules.xml the reset values stay in memory only, because Save and
            // InitCommonDirectories are reached only inside this block.
            if (System.IO.File.Exists(string.Format("{0}\\CommonRules.xml", commandDir))) {
                XMLDoc.Load(string.Format("{0}\\CommonRules.xml", commandDir));

                XmlNode node = null;
                string nodeText = null;

                string sharedRootDir = null;
                // The "//" search takes the first SharedRootDir anywhere under root. In a grouped
                // file that is the first group's entry, whichever user is logged in.
                node = XMLDoc.SelectSingleNode("root//SharedRootDir");
                if (node != null) {
                    nodeText = node.InnerText.Trim();
                    if (nodeText.Length >= 3 && System.IO.Directory.Exists(nodeText))
                        sharedRootDir = nodeText;
                }

                string adventPath = null;
                node = XMLDoc.SelectSingleNode("root//AdventPath");
                if (node != null) {
                    nodeText = node.InnerText.Trim();
                    if (nodeText.Length >= 3 && System.IO.Directory.Exists(nodeText))
                        adventPath = nodeText;
                }

                if (sharedRootDir != null) {
                    Settings.Default.DirectotyOfSharingArea = sharedRootDir;
                }

                if (adventPath != null) {
                    Settings.Default.AdventPath = adventPath;
                }

                // The paths are applied to the settings before InitCommonDirectories runs, so that
                // call sees the values just read.
                InitCommonDirectories();

                try {
                    // Both catch branches only report the error, so a failed save leaves the
                    // in-memory settings in place and the method still returns normally.
                    Settings.Default.Save();
                }
                catch (System.ComponentModel.Win32Exception exc1) {
                    ExceptionReport(exc1, "Read Directories Preserved Settings");
                }
                catch (Exception exc2) {
                    ExceptionReport(exc2, "Read Directories Preserved Settings");
                }
            }
        }

        /// <summary>
        /// Returns false, and warns the user, when directoryName is the user root itself or any
        /// path containing "userRootDir\", with case ignored. With a user root of C:\Dorvera,
        /// C:\Dorvera\Ports is refused, but C:\DorveraX is allowed because of the trailing
        /// backslash in the test.
        /// </summary>
        public static bool CheckAbility(string directoryName) {
            bool ability = true;
            if (string.Compare(directoryName, ConstantsHolder.userRootDir, StringComparison.OrdinalIgnoreCase) == 0 ||
                directoryName.IndexOf(ConstantsHolder.userRootDir + "\\", StringComparison.OrdinalIgnoreCase) != -1) {
                ability = false;

                if (!ability) {
                    string mesage = string.Format("<{0}>\r\nThis is ZRS directory.\r\nPlease select a different directory.", directoryName);
                    MessageBox.Show(mesage, "Common Rules", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            return ability;
        }

        /// <summary>
        /// Получает установленные директории версии 50 пользователя и возвращает в словаре,
        /// где ключем является имя директории, а значением - путь
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, string> Get50Directories() {
            Dictionary<string, string> result = new Dictionary<string, string>();


            System.Configuration.Configuration userConfig = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.PerUserRoamingAndLocal);
            string userConfigFilePath = userConfig.FilePath;

            string tempDir = System.IO.Path.GetDirectoryName(userConfigFilePath);
            int slashIndex = tempDir.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
            tempDir = tempDir.Substring(0, slashIndex);
            slashIndex = tempDir.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
            tempDir = tempDir.Substring(0, slashIndex);

            string[] foundDirs = null;
            if (System.IO.Directory.Exists(tempDir)) {
                // Only the first matching ZRS50 folder is used, even if the search returns
                // several.
                foundDirs = System.IO.Directory.GetDirectories(tempDir, "ZRS50.exe_StrongName_*", System.IO.SearchOption.TopDirectoryOnly);
            }
            if (foundDirs != null && foundDirs.Length > 0) {
                foundDirs = System.IO.Directory.GetDirectories(foundDirs[0], "5.0.1.*", System.IO.SearchOption.TopDirectoryOnly);
                if (foundDirs.Length > 0) {
                    List<string> foundDirsList = new List<string>();
                    foundDirsList.AddRange(foundDirs);
                    foundDirsList.Sort((a, b) => {
                        int numA, numB;
                        bool parsedA = int.TryParse(a.Substring(a.LastIndexOf('.') + 1), out numA);
                        bool parsedB = int.TryParse(b.Substring(b.LastIndexOf('.') + 1), out numB);
                        if (parsedA && parsedB)
                            return numA.CompareTo(numB);
                        if (parsedA != parsedB)
                            return parsedA ? 1 : -1;
                        return string.Compare(a, b);
                    });
                    // After reversing, the highest build comes first. The loop then takes the
                    // first build whose last number is at most 268. For example, from 300, 268 and
                    // 9 it picks 268.
                    foundDirsList.Reverse();
                    string userConfigFileName = null;
                    for (int i = 0; i < foundDirsList.Count; i++) {
                        slashIndex = foundDirsList[i].LastIndexOf('.');
                        string lastNum = foundDirsList[i].Substring(slashIndex + 1);
                        int integerNum = 0;
                        if (int.TryParse(lastNum, out integerNum) && integerNum <= 268) {
                            userConfigFileName = foundDirsList[i] + "\\user.config";
                            break;
                        }
                    }
                    if (userConfigFileName == null)
                        return result;

                    XmlDocument d50UserConfig = new XmlDocument();
                    // Load throws if the chosen version folder has no user.config. That exception
                    // is not caught here and reaches the caller.
                    d50UserConfig.Load(userConfigFileName);

                    // The setting names to look for follow TEnvironment, except AdventPath, which
                    // has a single name.
                    string portfolioStationDir = !Settings.Default.TEnvironment ? "PortfolioStationDir" : "PortfolioStationDirTE";
                    string psImportDir = !Settings.Default.TEnvironment ? "PSImportDir" : "PSImportDirTE";
                    string textPortfoliosDir = !Settings.Default.TEnvironment ? "TextPortfoliosDir" : "TextPortfoliosDirTE";
                    string inputDir = !Settings.Default.TEnvironment ? "InputDir" : "InputDirTE";
                    string paReportsDir = !Settings.Default.TEnvironment ? "PAReportsDir" : "PAReportsDirTE";
                    string zrsReportsDir = !Settings.Default.TEnvironment ? "ZRSReportsDir" : "ZRSReportsDirTE";
                    string sharedPitchBookDir = !Settings.Default.TEnvironment ? "SharedPitchBookDir" : "SharedPitchBookDirTE";
                    string AdventPath = "AdventPath";
                    string currectZRSRootDir = string.Empty;

                    // Only when the user root lies outside a \Users\ path are the fixed default
                    // roots used for comparison. Otherwise the method returns the empty
                    // dictionary.
                    if (ConstantsHolder.userRootDir.IndexOf("\\Users\\", StringComparison.OrdinalIgnoreCase) == -1) {
                        currectZRSRootDir = !Settings.Default.TEnvironment ? "C:\\Dorvera" : "C:\\DorveraStaging";
                    }
                    else {
                        //слишком поздно в эту ветвь заходить, так как пресетинг может уже не сработать,
                        //но на всякий случай пусть будет
                        return result;
                    }

                    XmlNodeList foundNodes = null;
                    // Takes the first DorteRo settings section and throws if it is absent.
                    foundNodes = d50UserConfig.SelectNodes("configuration/userSettings/DorteRo.Properties.Settings")[0].SelectNodes("setting");
                    // Each setting node is matched by attribute value against the wanted names.
                    // The inner break stops at the first attribute that matches.
                    for (int i = 0; i < foundNodes.Count; i++) {
                        XmlAttributeCollection attrs = foundNodes[i].Attributes;
                        for (int j = 0; j < attrs.Count; j++) {
                            if (attrs[j].Value == portfolioStationDir) {
                                // A path is reported only when it differs from the default
                                // location under the current root, with case ignored. For example,
                                // c:\dorvera\ports is dropped but D:\Ports is kept. Text
                                // portfolios are compared against the same Ports default.
                                if (foundNodes[i].InnerText.ToLower() != (currectZRSRootDir + "\\" + "Ports").ToLower()) {
                                    // Dictionary.Add throws if the same setting name appears twice
                                    // in the file, because each name maps to one fixed key.
                                    result.Add("PortfolioStationDir", foundNodes[i].InnerText);
                                }
                                break;
                            }
                            else if (attrs[j].Value == psImportDir) {
                                if (foundNodes[i].InnerText.ToLower() != (currectZRSRootDir + "\\" + "PSImport").ToLower()) {
                                    result.Add("PSImport", foundNodes[i].InnerText);
                                }
                                break;
                            }
                            else if (attrs[j].Value == textPortfoliosDir) {
                                if (foundNodes[i].InnerText.ToLower() != (currectZRSRootDir + "\\" + "Ports").ToLower()) {
                                    result.Add("Ports", foundNodes[i].InnerText);
                                }
                                break;
                            }
                            else if (attrs[j].Value == inputDir) {
                                if (foundNodes[i].InnerText.ToLower() != (currectZRSRootDir + "\\" + "Inputs").ToLower()) {
                                    result.Add("Inputs", foundNodes[i].InnerText);
                                }
                                break;
                            }
                            else if (attrs[j].Value == paReportsDir) {
                                if (foundNodes[i].InnerText.ToLower() != (currectZRSRootDir + "\\" + "PAReport").ToLower()) {
                                    result.Add("PAReport", foundNodes[i].InnerText);
                                }
                                break;
                            }
                            else if (attrs[j].Value == zrsReportsDir) {
                                if (foundNodes[i].InnerText.ToLower() != (currectZRSRootDir + "\\" + "ZRSReport").ToLower()) {
                                    result.Add("ZRSReport", foundNodes[i].InnerText);
                                }
                                break;
                            }
                            else if (attrs[j].Value == sharedPitchBookDir) {
                                // Shared pitch books and AdventPath have no default to compare
                                // against, so any non-empty value is returned.
                                if (foundNodes[i].InnerText.ToLower() != string.Empty) {
                                    result.Add("SharedZrsPitchBooks", foundNodes[i].InnerText);
                                }
                                break;
                            }
                            else if (attrs[j].Value == AdventPath) {
                                if (foundNodes[i].InnerText.ToLower() != string.Empty) {
                                    result.Add(attrs[j].Value, foundNodes[i].InnerText);
                                }
                                break;
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Инициализирует общие директории переданной в параметре. В параметре должна содержаться строка с валидным путем.
        /// </summary>
        public static void InitSharedDirectory(string newSharedRootDir_In) {
            // Exactly one trailing backslash is removed so the "\Sub" suffixes below do not
            // produce a double separator. A null argument throws here, before the try, and so is
            // not reported.
            string newSharedRootDir = string.Empty;
            if (!newSharedRootDir_In.EndsWith("\\")) {
                newSharedRootDir = newSharedRootDir_In;
            }
            else {
                newSharedRootDir = newSharedRootDir_In.Substring(0, newSharedRootDir_In.Length - 1);
            }

            try {
                /*Тут надо проверить существует ли пользовательская БД сохранения портфелей именно в этой директории. И если ее там нету, то создадим ее.*/
                string sourcePath;
                // Because sourcePath stays null, every DoCopyFromTo call below takes its files
                // from userRootDir\<sourceDirName>.
                sourcePath = null;

                // The monitor database is seeded from BELRIVEX_UserData only while the .s3db file
                // is absent. DoCopyFromTo still copies nothing if the SharedPortfolioMonitorData
                // folder already exists.
                if (!System.IO.File.Exists(newSharedRootDir + "\\SharedPortfolioMonitorData\\PortfoliosAdminDB.s3db")) {
                    DoCopyFromTo(sourcePath, "BELRIVEX_UserData", newSharedRootDir + "\\SharedPortfolioMonitorData");
                }

                // The && chain stops at the first failed copy. A folder that already exists counts
                // as success, so on a second call every step is skipped but the chain goes on.
                if (DoCopyFromTo(sourcePath, "PSImport", newSharedRootDir + "\\PSImport") &&
                    DoCopyFromTo(sourcePath, "DorveraPitchBooks", newSharedRootDir + "\\SharedLansaroPitchBooks")) {

                    // pitchBookDataBase.xml is carried over from an existing DorveraPitchBooks
                    // folder in the shared root into SharedLansaroPitchBooks, overwriting the copy
                    // there. Copy errors are swallowed.
                    if (System.IO.Directory.Exists(newSharedRootDir + "\\DorveraPitchBooks")) {
                        try {
                            System.IO.File.Copy(newSharedRootDir + "\\DorveraPitchBooks\\pitchBookDataBase.xml", newSharedRootDir + "\\SharedLansaroPitchBooks\\pitchBookDataBase.xml", true);
                        }
                        catch (Exception) {
                        }
                    }

                    if (DoCopyFromTo(sourcePath, "ZRSReport", newSharedRootDir + "\\ZRSReport") &&
                    DoCopyFromTo(sourcePath, "Ports", newSharedRootDir + "\\Ports") &&
                    DoCopyFromTo(sourcePath, "Inputs", newSharedRootDir + "\\Inputs")) {

                        // PAReport is seeded only after ZRSReport, Ports and Inputs have all
                        // succeeded.
                        DoCopyFromTo(sourcePath, "PAReport", newSharedRootDir + "\\PAReport");
                    }
                }
            }
            catch (Exception exc) {
                ExceptionReport(exc, "Init Shared Directory");
            }
        }

        /// <summary>
        /// Works like DoCopy, but takes files from userRootDir\sourceDirName when fullSourcePath is
        /// null or missing. If that source folder does not exist, GetFiles throws, the error is
        /// reported and false is returned, and the new target folder stays behind empty.
        /// </summary>
        private static bool DoCopyFromTo(string fullSourcePath, string sourceDirName, string selectedPath) {
            bool result = true;
            try {
                if (!System.IO.Directory.Exists(selectedPath)) {
                    System.IO.Directory.CreateDirectory(selectedPath);
                    string[] innerFiles = null;
                    if (fullSourcePath == null || (fullSourcePath != null && !System.IO.Directory.Exists(fullSourcePath))) {
                        innerFiles = System.IO.Directory.GetFiles(ConstantsHolder.userRootDir + "\\" + sourceDirName);
                    }
                    else {
                        innerFiles = System.IO.Directory.GetFiles(fullSourcePath);
                    }
                    foreach (string file in innerFiles) {
                        System.IO.File.Copy(file, selectedPath + "\\" + System.IO.Path.GetFileName(file), true);
                    }
                }
            }
            catch (Exception exc1) {
                ExceptionReport(exc1, "Fill Shared Directory");
                result = false;
            }
            return result;
        }
    }
}
