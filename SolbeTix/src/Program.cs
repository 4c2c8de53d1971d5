/*
 * Starts the Windows Forms application by reading positional command-line arguments into static
 * ConstantsHolder fields, deriving the command, root and per-user folders, and writing report
 * folder paths into the user settings before FormPlatform runs. Before the settings are touched,
 * MoveToRoamingConfigSystem copies values from the newest older user.config when the current one
 * does not exist yet; then ClearConfigsFiles runs, and the settings Upgrade runs if a marker file
 * is present. The shared-area argument decides whether the shared report and import paths are
 * filled in or blanked. Application_ApplicationExit removes a semaphore file under the user root's
 * Temp folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Security.Principal;
using System.Xml;
using System.Configuration;
using SolbeTix.Constants;
using SolbeTix.GUI;
using SolbeTix.Management;

namespace SolbeTix
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Subscribed first, so the semaphore cleanup is attached before any later step can
            // fail.
            System.Windows.Forms.Application.ApplicationExit += new EventHandler(Application_ApplicationExit);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // A fixed en-US culture makes number and date formatting the same on every machine.
            Application.CurrentCulture = new System.Globalization.CultureInfo("en-US", false);

            // Element 0 is the program's own path, so the caller's arguments start at index 1.
            string[] arguments = System.Environment.GetCommandLineArgs();
          

            // With fewer than five entries (the program path plus four arguments), the program
            // returns without opening any window.
            if (arguments.Length < 5)
            {
                return;
            }

            ConstantsHolder.commandDir = Path.GetDirectoryName(arguments[0]);
            // rootDir is the parent of the executable's folder: "C:\App\bin" gives "C:\App".
            ConstantsHolder.rootDir = ConstantsHolder.commandDir.Substring(0, ConstantsHolder.commandDir.LastIndexOfAny(new char[] { '\\', '/' }));

            WindowsIdentity windowsIdentity = System.Security.Principal.WindowsIdentity.GetCurrent();
            string[] windowsIdentityArray = windowsIdentity.Name.Split(new char[] { '\\' });

            if (windowsIdentityArray.Length == 2)
            {
                CommonFunctions.windowsUser = windowsIdentityArray[1];
            }
            else
            {
                CommonFunctions.windowsUser = Environment.UserName;
            }

            // On a remote desktop each Windows user gets a private subtree, rootDir\Users\<user>,
            // with a LANSARO51 folder as their command folder; otherwise both user folders equal
            // the shared install folders.
            if(Properties.Settings.Default.ItIsRemoteDesktop)
            {
                ConstantsHolder.userRootDir = ConstantsHolder.rootDir + "\\Users\\" + CommonFunctions.windowsUser;
                ConstantsHolder.userCommandDir = ConstantsHolder.rootDir + "\\Users\\" + CommonFunctions.windowsUser + "\\LANSARO51";
            }
            else
            {
                ConstantsHolder.userRootDir = ConstantsHolder.rootDir;
                ConstantsHolder.userCommandDir = ConstantsHolder.commandDir;
            }

            ConstantsHolder.Zrs51IDS = arguments[1];
            ConstantsHolder.userName = arguments[2];
            // An empty password argument: the research program writes it to the standard input.
            ConstantsHolder.password = arguments[3].Length > 0 ? arguments[3] : Console.In.ReadLine() ?? string.Empty;

            StatisticsManager.Init();
            StatisticsManager.SetUserNameAndPassword(ConstantsHolder.userName, ConstantsHolder.password);
           

            // Quotes are stripped because a quoted path with spaces can arrive with its quote
            // characters.
            ConstantsHolder.sharedAreaDir = arguments[4].Replace("\"", "");
            // The comparisons ignore case, so "TRUE" and "Single" match, and any other text gives
            // false.
            ConstantsHolder.usedExel97_2003 = (string.Compare(arguments[5], "true", true) == 0) ? true : false;
            ConstantsHolder.portfolioDatabaseModeIsSingle = (string.Compare(arguments[6], "single", true) == 0) ? true : false;
            ConstantsHolder.useCustomVars = (string.Compare(arguments[7], "true", true) == 0) ? true : false;

         
            // The meaning of arguments[8] depends on arguments[9]: with ten or more entries and at
            // least six characters in arguments[9], index 8 holds the portfolio monitor parameters
            // and index 9 the snapshot limit. Otherwise index 8 is the snapshot limit and no
            // monitor parameters are set.
            if (arguments.Length >= 10 && arguments[9].Length >= 6)
            {
                ConstantsHolder.paramsToPortfolioMonitor = arguments[8];
                ConstantsHolder.maxSnapShotHistory = arguments[9];
            }
            else
            {
                ConstantsHolder.maxSnapShotHistory = arguments[8];
            }

            

            string pathToPortMonTempLog = string.Format("{0}\\Temp\\DorveraPortfolioMonitorLog.log", ConstantsHolder.userRootDir);

            // The previous run's monitor log is removed; a missing folder or a locked file is
            // ignored.
            try
            {
                File.Delete(pathToPortMonTempLog);
            }
            catch (System.Exception)
            {

            }

            // Runs before the configuration is opened below, so the path handed to
            // ClearConfigsFiles already refers to the migrated file.
            MoveToRoamingConfigSystem();

            Configuration configOriginalRoaming = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
            string originalConfigRoamingFilePath = configOriginalRoaming.FilePath;

            CommonFunctions.ClearConfigsFiles(originalConfigRoamingFilePath);

            string pathToUpgradeFile = ConstantsHolder.commandDir + "\\SolbeTixUpgrade.txt";

            // The marker file triggers ApplicationSettingsBase.Upgrade, which pulls values from a
            // previous version's settings. Deleting the marker afterwards makes this happen once;
            // if the delete fails, the upgrade repeats on the next start.
            if (File.Exists(pathToUpgradeFile))
            {
                ConstantsHolder.mustUpgrade = true;
                Properties.Settings.Default.Upgrade();
                try
                {
                    File.Delete(pathToUpgradeFile);
                }
                catch (System.Exception)
                {

                }
            }

            // An empty or nonexistent shared folder takes the else branch, which clears every
            // shared path and forces single database mode.
            if (ConstantsHolder.sharedAreaDir.Length > 0 && Directory.Exists(ConstantsHolder.sharedAreaDir))
            {
                // A trailing backslash is ensured because every shared path below is built by
                // plain concatenation.
                if (ConstantsHolder.sharedAreaDir[ConstantsHolder.sharedAreaDir.Length - 1] != '\\')
                {
                    ConstantsHolder.sharedAreaDir += "\\";
                }

                // Portfolio reports, pitch-book reports and the portfolio library all share one
                // folder.
                ConstantsHolder.SharedPortfolioReportDir = ConstantsHolder.sharedAreaDir + "SharedPortfolioMonitorData\\";
                ConstantsHolder.SharedReportPitchBookDir = ConstantsHolder.SharedPortfolioReportDir;
                ConstantsHolder.SharedPortfolioLibrary = ConstantsHolder.SharedPortfolioReportDir;
                ConstantsHolder.pathToPortfoliosStationImportDirShared = ConstantsHolder.sharedAreaDir + "PSImport\\";

                ConstantsHolder.pathToCustomVar = string.Format("{0}Inputs\\{1}VAR.csv", ConstantsHolder.sharedAreaDir, ConstantsHolder.userName);

                ConstantsHolder.pathToPortfoliosStationImportDirUser = ConstantsHolder.userRootDir + "\\PSImport\\";

                // PerfImport is created only in the shared folder; no local counterpart is made.
                if (!Directory.Exists(ConstantsHolder.sharedAreaDir + "PerfImport"))
                {
                    Directory.CreateDirectory(ConstantsHolder.sharedAreaDir + "PerfImport");
                }
            }
            else
            {
                ConstantsHolder.sharedAreaDir = string.Empty;
                ConstantsHolder.pathToPortfoliosStationImportDirShared = string.Empty;
                ConstantsHolder.pathToPortfoliosStationImportDirUser = ConstantsHolder.userRootDir + "\\PSImport\\";
                ConstantsHolder.pathToCustomVar = string.Format("{0}Inputs\\{1}VAR.csv", ConstantsHolder.userRootDir + "\\", ConstantsHolder.userName);

                ConstantsHolder.SharedPortfolioReportDir = string.Empty;
                ConstantsHolder.SharedReportPitchBookDir = string.Empty;
                ConstantsHolder.SharedPortfolioLibrary = string.Empty;

                ConstantsHolder.portfolioDatabaseModeIsSingle = true;
            }


            // This is set only when a shared folder exists; otherwise
            // pathToSharedLansaroPitchBooks keeps whatever value it already had.
            if (ConstantsHolder.sharedAreaDir.Length > 0)
            {
                ConstantsHolder.pathToSharedZrsPitchBooks = ConstantsHolder.sharedAreaDir + "SharedLansaroPitchBooks\\";
            }

            ConstantsHolder.pathToDorveraZrsPitchBooks = ConstantsHolder.userRootDir + "\\DorveraPitchBooks\\";
            ConstantsHolder.pathToLocalZrsPitchBooks = ConstantsHolder.userRootDir + "\\LocalPitchBooks\\";

            // These five settings are overwritten on every start from userRootDir and then saved,
            // so any hand-edited value does not persist past the next launch.
            Properties.Settings.Default.LocalPortfolioReportDir = ConstantsHolder.userRootDir + "\\BELRIVEX_UserData\\";
            Properties.Settings.Default.DorveraPortfolioReportDir = ConstantsHolder.userRootDir + "\\BELRIVEX_DorveraData\\";
            Properties.Settings.Default.LocalReportPitchBookDir = ConstantsHolder.userRootDir + "\\BELRIVEX_UserData\\";
            Properties.Settings.Default.DorveraReportPitchBookDir = ConstantsHolder.userRootDir + "\\BELRIVEX_DorveraData\\";
            Properties.Settings.Default.UserPortfolioLibrary = ConstantsHolder.userRootDir + "\\BELRIVEX_UserData\\";

            Properties.Settings.Default.Save();

            // Any exception escaping the main form ends the application silently, unless
            // databaseIsLocked was set, in which case a warning dialog is shown first.
            try
            {
                Application.Run(new FormPlatform());
            }
            catch (System.Exception)
            {
                if (ConstantsHolder.databaseIsLocked)
                {
                    FormWarning formWarning = new FormWarning();
                    formWarning.ShowDialog();
                }
            }
        }


        /// <summary>
        /// Removes the per-user semaphore file when the message loop ends; any failure, including a
        /// missing Temp folder, is swallowed.
        /// </summary>
        private static void Application_ApplicationExit(object sender, EventArgs e)
        {
            try
            {
                string pathToSemaphoreFile = ConstantsHolder.userRootDir + "\\Temp\\Semaphore.BELRIVEX";
                File.Delete(pathToSemaphoreFile);
            }
            catch 
            { 
            
            }
        }
        /// <summary>
        /// Copies settings from the newest earlier user.config when the current version's file does
        /// not exist yet. Versions are ranked by the number after the last dot of their folder
        /// name. Any exception, including a non-numeric version folder or two folders ending in the
        /// same number (SortedList.Add throws on duplicate keys), abandons the whole migration
        /// silently.
        /// </summary>
        public static void MoveToRoamingConfigSystem()
        {

            try
            {
                SortedList<int, string> configFileList = new SortedList<int, string>();
                System.Configuration.Configuration configOriginalRoaming =
                    ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
                if (!File.Exists(configOriginalRoaming.FilePath))
                {
                    // Removing the file name and then one more folder steps from the version
                    // folder up to the folder that holds all version folders.
                    string dir = configOriginalRoaming.FilePath.Substring(0, configOriginalRoaming.FilePath.LastIndexOf('\\'));
                    dir = dir.Substring(0, dir.LastIndexOf('\\'));
                    if (Directory.Exists(dir))
                    {
                        string[] paths = Directory.GetFiles(dir, "user.config", SearchOption.AllDirectories);
                        for (int i = 0; i < paths.Length; i++)
                        {
                            dir = paths[i].Substring(0, paths[i].LastIndexOf('\\'));
                            string version = dir.Substring(dir.LastIndexOf('.') + 1);
                            int n = Convert.ToInt32(version);
                            configFileList.Add(n, paths[i]);
                        }
                    }
                    if (configFileList.Count > 0)
                    {
                        if (File.Exists(configFileList.Last().Value))
                        {
                            XmlDocument oldKonfig = new XmlDocument();
                            try
                            {
                                string xmlString = File.ReadAllText(configFileList.Last().Value);
                                // Any text before the "<configuration>" element, such as an XML
                                // declaration, is dropped before parsing.
                                xmlString = xmlString.Substring(xmlString.IndexOf("<configuration>"));
                                oldKonfig.LoadXml(xmlString);
                                XmlNode node = oldKonfig.SelectSingleNode("configuration/userSettings/SolbeTix.Properties.Settings");
                                // Values are copied only when the settings section has more than
                                // one child element.
                                if (node !=null && node.HasChildNodes && node.ChildNodes.Count > 1)
                                {
                                    int count = 0;
                                    XmlNode nameNode = null;
                                    XmlNode valueNode = null;
                                    // Each child needs a "name" attribute and a first child node
                                    // whose text becomes the value; a failure on one setting is
                                    // swallowed so the others still copy.
                                    for (int i = node.ChildNodes.Count - 1; i >= 0; i--)
                                    {
                                        nameNode = node.ChildNodes[i].Attributes.GetNamedItem("name");
                                        if (nameNode != null && node.ChildNodes[i].HasChildNodes)
                                        {
                                            try
                                            {
                                                valueNode = node.ChildNodes[i].ChildNodes[0];
                                                if (valueNode != null)
                                                {
                                                    SolbeTix.Properties.Settings.Default[nameNode.Value] = valueNode.InnerText;
                                                    count++;
                                                }
                                            }
                                            catch (System.Exception)
                                            {

                                            }
                                        }


                                    }

                                }
                                // Save runs even when nothing was copied, which writes a file for
                                // the current version.
                                SolbeTix.Properties.Settings.Default.Save();
                            }
                            catch (System.Exception)
                            {
                            }
                        }
                    }
                }
            } catch(System.Exception)
            {

            }


        }


    }
}
