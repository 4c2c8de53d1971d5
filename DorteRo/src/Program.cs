/*
 * Starts the desktop application and prepares shared state before the message loop begins. Main
 * sets the browser emulation value and stores the install and user folders in ConstantsHolder. It
 * repairs the per-user configuration, checks the required install folders and creates optional
 * ones, and resolves the sharing area and the remote desktop user folders. It then has the splash
 * build the main form and runs Application.Run. ValidateConfigSystem and
 * DeleteLocalOrRoamingConfigFile recover or delete damaged config files and read
 * ConstantsHolder.commandDir, so Main sets it before calling them. Startup failures land in Main's
 * two catch blocks or in the unhandled-exception handler, which clear the per-user config files.
 */
using System;

using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.Constants;

using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Resources;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTree;
using Dorvera = DorteRo;

using DorteRo;

namespace DorteRo
{
    /// <summary>
    /// Program keeps no fields of its own. Every value it works out goes into ConstantsHolder, into
    /// CommonFunctions statics or into the two settings singletons, where later code reads it.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread for COM-based controls,
        /// the clipboard and drag and drop.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            // This runs before anything else. If the registry key does not exist, nothing is
            // written.
            SetBrowserEmulation();

            // This is assigned only when the default top view is extracted further down.
            Assembly myAssembly = null;
            Stream stream = null;

            try
            {
                // The start time goes into shared state before any other startup work.
                Dorvera.Constants.ConstantsHolder.beginProgram = DateTime.Now;
                AppDomain dom = AppDomain.CurrentDomain;
                // The handler is attached after the registry step, so a failure there is not seen
                // by it.
                dom.UnhandledException += dom_UnhandledException;

                // The splash is shown first and advanced with IncriseProgress at several
                // checkpoints. Every path that gets past the folder checks closes it before Main
                // returns or the message loop starts.
                commonGUI.Splash frmSplash = new commonGUI.Splash();
                frmSplash.Show();
                frmSplash.IncriseProgress();
                // The first command-line element is the executable path, so GetDirectoryName of
                // C:\App\Bin\X.exe gives commandDir C:\App\Bin.
                string[] comArgs = Environment.GetCommandLineArgs();

                Dorvera.Constants.ConstantsHolder.commandDir = Path.GetDirectoryName(comArgs[0]);

                // rootDir is the parent of the executable's folder, so C:\App\Bin gives C:\App. A
                // commandDir with no backslash makes LastIndexOf return -1, and Substring then
                // throws into the outer catch.
                Dorvera.Constants.ConstantsHolder.rootDir =
                    Dorvera.Constants.ConstantsHolder.commandDir.Substring(0,
                    Dorvera.Constants.ConstantsHolder.commandDir.LastIndexOfAny(new char[] { '\\', '/' }));

                // By default the user folders are the install folders. Only the remote desktop
                // branch further down replaces them with per-user paths.
                Dorvera.Constants.ConstantsHolder.userRootDir = Dorvera.Constants.ConstantsHolder.rootDir;
                Dorvera.Constants.ConstantsHolder.userCommandDir = Dorvera.Constants.ConstantsHolder.commandDir;

                // This runs after all four directory fields are filled, so it can build paths from
                // them.
                commonManagement.CommonFunctions.RefreshApplicationProperties();

                // Any exception from the three steps in this try, not only from validation, leads
                // to the config cleanup in the catch below.
                try
                {
                    CommonFunctions.SaveTrobleShotInfo(true, false);

                    // Temp files are kept when FromHistory is set.
                    if (Dorvera.Properties.Settings.Default.FromHistory == false)
                        CommonFunctions.clearTempDir(CommonFunctions.WhatAndHowToClear.AllByCachTime);

                    // If validation throws, both the local and the roaming user config files are
                    // cleared.
                    ValidateConfigSystem(false);
                }
                catch (Exception e)
                {
                    // If opening the configuration throws here, the exception leaves this catch
                    // and reaches the outer catch of Main.
                    System.Configuration.Configuration localConfig =
                        System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
                    commonGUI.Options.ClearConfigsFiles(localConfig.FilePath, false);

                    System.Configuration.Configuration roamingConfig =
                       System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoaming);
                    commonGUI.Options.ClearConfigsFiles(roamingConfig.FilePath, false);
                }

                // This marker is set on every start. The Save just below persists it together with
                // any other settings changed so far.
                Dorvera.Properties.Settings.Default.BackCompatibility = "OK";

                try
                {
                    // The save may fail on a locked or damaged file. That is ignored so that
                    // startup continues.
                    Dorvera.Properties.Settings.Default.Save();
                }
                catch (System.ComponentModel.Win32Exception eSaveSet)
                {
                }
                catch (Exception eSaveSet1)
                {
                }

                // Statistics are initialized only after the settings have been saved.
                Dorvera.commonManagement.StatisticsManager.Init();

                // This throws DirectoryNotFoundException when rootDir\Inputs is absent, so the
                // outer catch handles it before the corruption check below runs.
                string[] iPaths = System.IO.Directory.GetDirectories(Dorvera.Constants.ConstantsHolder.rootDir + @"\Inputs");

                // Both flags must be true for the remote desktop handling. The same pair is tested
                // again further down to build the per-user folders.
                if (Dorvera.AdditionalServices.Default.AllowRemoteDesktop == true &&
                    Dorvera.AdditionalServices.Default.ItIsRemoteDesktop == true)
                {
                    // Main does not assign windowsUser in this branch. The per-user paths built
                    // later from windowsUser depend on whatever value it holds at that point.
                    CommonFunctions.ReadDirectoriesPreservedSettings(Dorvera.Constants.ConstantsHolder.commandDir);
                    CommonFunctions.TryReadUserDataFromCommonRules();
                }
                else
                {
                    // "____" is the user name used when per-user remote desktop folders are not in
                    // play.
                    commonManagement.CommonFunctions.windowsUser = "____";
                }

                // Only the direct children of rootDir are listed, so folders with the same names
                // deeper in the tree do not count.
                string[] rootSubDirs = System.IO.Directory.GetDirectories(Dorvera.Constants.ConstantsHolder.rootDir);

                StringBuilder rSDirsString = new StringBuilder();

                // Every full path is followed by ';', so a folder is found by matching its name
                // against the end of a path. For example, "C:\App\Inputs;C:\App\Output;" contains
                // "Inputs;".
                for (int indx = 0; indx < rootSubDirs.Length; indx++)
                {
                    rSDirsString.AppendFormat("{0};", rootSubDirs[indx]);
                }

                // reLine is built once and reused for every folder check below, so folders created
                // further down are never added to it.
                string reLine = rSDirsString.ToString();

                // All five install folders must exist under rootDir. If any is missing, startup
                // stops after the message and the main window never opens.
                if (reLine.IndexOf(@"Inputs;", StringComparison.OrdinalIgnoreCase) == -1 || 
                    reLine.IndexOf(@"Output;", StringComparison.OrdinalIgnoreCase) == -1 ||
                    reLine.IndexOf(@"PAReport;", StringComparison.OrdinalIgnoreCase) == -1 ||
                    reLine.IndexOf(@"Ports;", StringComparison.OrdinalIgnoreCase) == -1 || 
                    reLine.IndexOf(@"EVVAREN;", StringComparison.OrdinalIgnoreCase) == -1)
                {
                    MessageBox.Show("Installation has been corrupted.\nPlease re-install Dorvera Research System.",
                        "Dorvera Research System", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The splash advances once the required folders have passed.
                frmSplash.IncriseProgress();

                // The optional folders are created when missing. Unlike the five required folders,
                // their absence does not stop startup.
                if (reLine.IndexOf(@"Temp;", StringComparison.OrdinalIgnoreCase) == -1)
                {
                    // Directory.CreateDirectory also creates any missing parent folders and does
                    // nothing for a folder that already exists.
                    System.IO.Directory.CreateDirectory(string.Format(@"{0}\Temp", Dorvera.Constants.ConstantsHolder.rootDir));
                }

                // The leading backslash means only a folder named exactly CustomViews counts. The
                // stock custom views are restored only when this folder is newly created.
                if (reLine.IndexOf(@"\CustomViews;", StringComparison.OrdinalIgnoreCase) == -1)
                {
                    System.IO.Directory.CreateDirectory(string.Format(@"{0}\CustomViews", Dorvera.Constants.ConstantsHolder.rootDir));
                    commonManagement.CommonFunctions.RestoreDorveraCustomViews(false);
                }

                if (reLine.IndexOf(@"ViewsSavedLayout;", StringComparison.OrdinalIgnoreCase) == -1)
                {
                    System.IO.Directory.CreateDirectory(string.Format(@"{0}\ViewsSavedLayout", Dorvera.Constants.ConstantsHolder.rootDir));
                }

                if (reLine.IndexOf(@"CustomPeerGroup;", StringComparison.OrdinalIgnoreCase) == -1)
                {
                    System.IO.Directory.CreateDirectory(string.Format(@"{0}\CustomPeerGroup", Dorvera.Constants.ConstantsHolder.rootDir));
                }

                frmSplash.IncriseProgress();

                if (reLine.IndexOf(@"ViewsSavedState;", StringComparison.OrdinalIgnoreCase) == -1)
                {
                    System.IO.Directory.CreateDirectory(string.Format(@"{0}\ViewsSavedState", Dorvera.Constants.ConstantsHolder.rootDir));
                }


                if (reLine.IndexOf(@"News;", StringComparison.OrdinalIgnoreCase) == -1)
                {
                    System.IO.Directory.CreateDirectory(string.Format(@"{0}\News", Dorvera.Constants.ConstantsHolder.rootDir));
                }

                if (reLine.IndexOf(@"InRequest;", StringComparison.OrdinalIgnoreCase) == -1)
                {
                    System.IO.Directory.CreateDirectory(string.Format(@"{0}\InRequest", Dorvera.Constants.ConstantsHolder.rootDir));
                }

                if (reLine.IndexOf(@"OutRequest;", StringComparison.OrdinalIgnoreCase) == -1)
                {
                    System.IO.Directory.CreateDirectory(string.Format(@"{0}\OutRequest", Dorvera.Constants.ConstantsHolder.rootDir));
                }
                
                if (reLine.IndexOf(@"LocalPitchBooks;", StringComparison.OrdinalIgnoreCase) == -1)
                {
                    System.IO.Directory.CreateDirectory(string.Format(@"{0}\LocalPitchBooks", Dorvera.Constants.ConstantsHolder.rootDir));
                }

                if (reLine.IndexOf(@"PDFOutput;", StringComparison.OrdinalIgnoreCase) == -1)
                {
                    System.IO.Directory.CreateDirectory(string.Format(@"{0}\PDFOutput", Dorvera.Constants.ConstantsHolder.rootDir));
                }

                if (reLine.IndexOf(@"PerfImport;", StringComparison.OrdinalIgnoreCase) == -1)
                {
                    System.IO.Directory.CreateDirectory(string.Format(@"{0}\PerfImport", Dorvera.Constants.ConstantsHolder.rootDir));
                }
                // The top view file lives in commandDir, the executable's folder, not in the
                // per-user folder set later.
                string mTopView = null;

                mTopView = string.Format(@"{0}\MyTopView.vws",
                    ConstantsHolder.commandDir);

                if (File.Exists(mTopView) == false)
                {
                    // HomePageMainGUID is reset only when the file is missing, so an existing top
                    // view keeps the current home page setting.
                    Dorvera.Properties.Settings.Default.HomePageMainGUID = Dorvera.Properties.Settings.Default.StandartHomePageGUID;

                    myAssembly = Assembly.GetExecutingAssembly();
                    // The embedded default top view is copied out when MyTopView.vws is missing,
                    // and the home page falls back to the standard GUID.
                    stream = myAssembly.GetManifestResourceStream("DorteRo.commonManagement.MyTopView.vws");
                    // The buffer is sized to the whole resource. For example, a 4096-byte resource
                    // gives a 4096-byte array, which is written out in one call.
                    byte[] buffer = new byte[stream.Length];
                    stream.Read(buffer, 0, (int)stream.Length);

                    // FileMode.Create replaces a file of the same name. FileShare.None keeps other
                    // processes from opening it until the using block closes it.
                    using (FileStream outstream = new FileStream(mTopView, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
                    {
                        outstream.Write(buffer, 0, (int)stream.Length);
                    }
                }


                // When the configured sharing area is empty or gone, the last one that worked is
                // taken back together with its matching BELRIVEX single-database flag.
                if ((Dorvera.Properties.Settings.Default.DirectotyOfSharingArea.Length == 0 ||
                      Directory.Exists(Dorvera.Properties.Settings.Default.DirectotyOfSharingArea) == false))
                {

                    // The fallback applies only when the remembered area is non-empty and still
                    // exists. Otherwise the else branch below clears the setting.
                    if (Dorvera.Properties.Settings.Default.LastDirectotyOfSharingArea.Length > 0 &&
                          Directory.Exists(Dorvera.Properties.Settings.Default.LastDirectotyOfSharingArea) == true)
                    {
                        Dorvera.Properties.Settings.Default.DirectotyOfSharingArea =
                            Dorvera.Properties.Settings.Default.LastDirectotyOfSharingArea;

                        Dorvera.AdditionalServices.Default.PortfolioDatabaseBELRIVEXSingle =
                            Dorvera.AdditionalServices.Default.LastPortfolioDatabaseBELRIVEXSingle;
                    }
                }


                if (Dorvera.Properties.Settings.Default.DirectotyOfSharingArea.Length > 0 &&
                   Directory.Exists(Dorvera.Properties.Settings.Default.DirectotyOfSharingArea) == true)
                {
                    // A trailing backslash is trimmed so that the "\SharedCustomViews" appended
                    // below does not produce a doubled separator.
                    if (Dorvera.Properties.Settings.Default.DirectotyOfSharingArea[Dorvera.Properties.Settings.Default.DirectotyOfSharingArea.Length - 1] == '\\')
                    {

                        string myMTop = Dorvera.Properties.Settings.Default.DirectotyOfSharingArea;
                        Dorvera.Properties.Settings.Default.DirectotyOfSharingArea =
                            myMTop.Substring(0, Dorvera.Properties.Settings.Default.DirectotyOfSharingArea.Length - 1);
                    }

                    string pref;

                    pref = null;
                    // For \\srv\share this gives \\srv\share\SharedCustomViews, which is created
                    // when absent.
                    pref = Dorvera.Properties.Settings.Default.DirectotyOfSharingArea + @"\SharedCustomViews";
                    if (!Directory.Exists(pref))
                        Directory.CreateDirectory(pref);

                    // Unlike DirectotyOfSharingArea, this library path keeps a trailing backslash,
                    // so callers append file names directly.
                    Dorvera.Constants.ConstantsHolder.sharedPortfoliosLibrary = Dorvera.Properties.Settings.Default.DirectotyOfSharingArea + @"\SharedPortfolioMonitorData\";

                    // This is called only with a sharing area that exists and has no trailing
                    // backslash.
                    commonManagement.CommonFunctions.InitSharedDirectory(Dorvera.Properties.Settings.Default.DirectotyOfSharingArea);

                    // The sharing area and its BELRIVEX flag are remembered as a pair so that the
                    // fallback above can restore them together.
                    Dorvera.Properties.Settings.Default.LastDirectotyOfSharingArea =
                        Dorvera.Properties.Settings.Default.DirectotyOfSharingArea;

                    Dorvera.AdditionalServices.Default.LastPortfolioDatabaseBELRIVEXSingle =
                        Dorvera.AdditionalServices.Default.PortfolioDatabaseBELRIVEXSingle;
                }
                else
                {
                    // Without a reachable sharing area, the shared library is cleared and
                    // single-database mode is forced.
                    Dorvera.Constants.ConstantsHolder.sharedPortfoliosLibrary = string.Empty;
                    // LastDirectotyOfSharingArea and LastPortfolioDatabaseBELRIVEXSingle are left
                    // unchanged here, so a later start can restore the last working pair once that
                    // folder is reachable again.
                    Dorvera.AdditionalServices.Default.PortfolioDatabaseBELRIVEXSingle = true;
                    Dorvera.Properties.Settings.Default.DirectotyOfSharingArea = string.Empty;
                }

                if (Dorvera.AdditionalServices.Default.AllowRemoteDesktop == true &&
                    Dorvera.AdditionalServices.Default.ItIsRemoteDesktop == true)
                {
                    // The Users folder is created under rootDir only for remote desktop sessions.
                    if (reLine.IndexOf(@"Users;", StringComparison.OrdinalIgnoreCase) == -1)
                    {
                        System.IO.Directory.CreateDirectory(string.Format(@"{0}\Users", Dorvera.Constants.ConstantsHolder.rootDir));
                    }

                    // Remote desktop users get their own folders. For rootDir C:\App and user U,
                    // userRootDir is C:\App\Users\U and userCommandDir is C:\App\Users\U\EVVAREN.
                    Dorvera.Constants.ConstantsHolder.userRootDir = string.Format(@"{0}\Users\{1}",
                        Dorvera.Constants.ConstantsHolder.rootDir, commonManagement.CommonFunctions.windowsUser);


                    // The per-user command folder ends in ZRS51, so rootDir C:\App and user U give
                    // C:\App\Users\U\ZRS51. This folder is not created here.
                    Dorvera.Constants.ConstantsHolder.userCommandDir = string.Format(@"{0}\Users\{1}\ZRS51",
                        Dorvera.Constants.ConstantsHolder.rootDir, commonManagement.CommonFunctions.windowsUser);

                    // UpgradeCurrentUser runs on every remote desktop start, either right after
                    // the user root is created or for one that already exists, and it receives the
                    // splash.
                    if (Directory.Exists(Dorvera.Constants.ConstantsHolder.userRootDir) == false)
                    {
                        System.IO.Directory.CreateDirectory(Dorvera.Constants.ConstantsHolder.userRootDir);
                        // The last argument is false for a user folder created just now and true
                        // for one that already existed.
                        CommonFunctions.UpgradeCurrentUser(Dorvera.Constants.ConstantsHolder.userRootDir, frmSplash, false);
                    }
                    else
                        CommonFunctions.UpgradeCurrentUser(Dorvera.Constants.ConstantsHolder.userRootDir, frmSplash, true);

                    // Without stored credentials, login data is restored from the user's
                    // UserData.xml. The user is then warned, and immediatelyShutDown skips the
                    // main window on this run.
                    if (Dorvera.Properties.Settings.Default.UserName.Trim().Length == 0 ||
                           Dorvera.Properties.Settings.Default.Password.Trim().Length == 0)
                    {
                        // Windows path APIs accept mixed separators, so
                        // C:\App\Users\U\ZRS51/UserData.xml resolves normally.
                        string userNameFile = Dorvera.Constants.ConstantsHolder.userCommandDir + @"/UserData.xml";
                        commonManagement.CommonFunctions.RestoreUserDataFile(userNameFile);

                        string message = string.Format("User <{0}> does not have login definitions.",
                            commonManagement.CommonFunctions.windowsUser);

                        MessageBox.Show(message, "Dorvera Research System", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Setting this flag skips the whole main-window block below, and the
                        // splash is closed instead.
                        ConstantsHolder.immediatelyShutDown = true;
                    }


                    // The trouble-shoot save and the cache cleanup are repeated after the per-user
                    // paths are set. This cleanup runs even when FromHistory is set, unlike the
                    // earlier one.
                    CommonFunctions.SaveTrobleShotInfo(true, false);
                    CommonFunctions.clearTempDir(CommonFunctions.WhatAndHowToClear.AllByCachTime);
                }
                else
                {
                    commonManagement.CommonFunctions.windowsUser = "____";
                }

                if (!ConstantsHolder.immediatelyShutDown)
                {
                    frmSplash.IncriseProgress();

                    // These run only when no shutdown was requested. They run in this order,
                    // before the settings adjustments below.
                    Dorvera.commonManagement.CommonFunctions.SetRightEnvironment(null, null);
                    Dorvera.commonManagement.CommonFunctions.InitCommonDirectories();

                    Dorvera.commonManagement.CommonFunctions.CorrectHistoryPeriod();
                    

                    // prevValue stays null when GetPreviousVersion throws, so the left navigation
                    // reset below also runs after a damaged configuration.
                    object prevValue = null;
                    try
                    {
                        // This throws when the stored user configuration is damaged. The files are
                        // then removed and validation runs again with forced clearing.
                        prevValue = Dorvera.Properties.Settings.Default.GetPreviousVersion("OnStartHideLeftNavigation");
                    }
                    catch (Exception ee)
                    {
                        DeleteLocalOrRoamingConfigFile(ee);
                        ValidateConfigSystem(true);
                    }
                    
                    // A null prevValue means no earlier version's value was found. In that case,
                    // as when the hide flag is set, the left navigation starts closed and
                    // unpinned.
                    if (prevValue == null || Dorvera.Properties.Settings.Default.OnStartHideLeftNavigation == true)
                    {
                        // The hide flag is used up here: it is cleared and the panel is hidden and
                        // unpinned, so it has no effect on the next start unless it is set again.
                        Dorvera.Properties.Settings.Default.OnStartHideLeftNavigation = false;
                        Dorvera.Properties.Settings.Default.ViewLeftNavigation = false;
                        Dorvera.Properties.Settings.Default.LeftNavigationPinned = false;
                    }
                    // Custom navigation is turned off on every start, whichever branch ran above.
                    Dorvera.Properties.Settings.Default.CustomNavigation = false;
                    try
                    {
                        // User menu files are removed on every start, and any failure to list or
                        // delete them is ignored.
                        string[] uFiles = System.IO.Directory.GetFiles(Dorvera.Constants.ConstantsHolder.userCommandDir, @"*UserMenu*.xml");

                        for (int iCount = 0; iCount < uFiles.Length; iCount++)
                        {
                            System.IO.File.Delete(uFiles[iCount]);
                        }
                    }
                    catch (Exception)
                    {
                    }

                    // On a public computer credentials are never kept. Otherwise they are restored
                    // only when the user name or password is blank.
                    if (AdditionalServices.Default.ItIsPublicComputer == false)
                    {


                        if (Dorvera.Properties.Settings.Default.Password.Trim().Length == 0 ||
                            Dorvera.Properties.Settings.Default.UserName.Trim().Length == 0)
                        {
                            // RestoreUserData is called only when one of the two values is blank.
                            // Stored non-blank credentials are left as they are.
                            commonManagement.CommonFunctions.RestoreUserData();
                        }
                    }
                    else
                    {
                        Dorvera.Properties.Settings.Default.Password = string.Empty;
                        Dorvera.Properties.Settings.Default.UserName = string.Empty;
                    }

                    

                    CommonFunctions.versionPart = Application.ProductVersion.ToString().Replace('.', '_');

                    if (AdditionalServices.Default.ProductVersionForUserMenu.Trim().Length > 0)
                    {
                        // A non-blank override replaces versionPart exactly as stored, with no
                        // trimming and no dot replacement.
                        CommonFunctions.versionPart = AdditionalServices.Default.ProductVersionForUserMenu;
                    }

                    CommonFunctions.CorrectCommomPaletteByPropertysOnStartAndUpgrade();
                    MainForm main;
                    
                    // This runs after versionPart and the palette correction, just before the main
                    // form is created.
                    Dorvera.commonGUI.Options.CorrectConsistencyOfCommonDirectories(false);

                    // The splash closes on both paths. A false result means no main form, and the
                    // program falls through and exits.
                    if (frmSplash.InitMainForm(out main) == true)
                    {
                        frmSplash.Close();

                        // The shutdown flag is read again after the main form is built. When it is
                        // set, Main returns right after closing the splash. Otherwise
                        // Application.Run returns only after Application.Exit or
                        // Application.ExitThread is called on this thread.
                        if (!Dorvera.Constants.ConstantsHolder.immediatelyShutDown)
                        {
                            // The message loop runs without a main form, so closing a window does
                            // not end it by itself.
                            Application.Run();
                        }

                    }
                    else
                    {
                        // No message is shown here when InitMainForm reports failure.
                        frmSplash.Close();
                    }
                }
                else
                {
                    frmSplash.Close();
                }
            }
            catch (System.ComponentModel.Win32Exception woinEx)
            {
                // The report is written first. SaveTrobleShotInfo then runs with flags opposite to
                // those of the startup calls.
                Dorvera.commonManagement.CommonFunctions.ExceptionReport(woinEx, "Start Program");
                Dorvera.commonManagement.CommonFunctions.SaveTrobleShotInfo(false, true);

                // The "changed by another program" configuration error is logged without showing a
                // message.
                if (woinEx.Message.IndexOf(@"The configuration file has been changed by another program") == -1)
                {
                    // For a message M and native code 5, the box reads "M ErrorCode: 5.".
                    MessageBox.Show(woinEx.Message + @" ErrorCode: " + woinEx.NativeErrorCode.ToString() + @".");
                }
            }
            catch (Exception eMAIN)
            {
                // When the configuration system failed to initialize, both per-user config files
                // are cleared so the next start begins with defaults.
                if (eMAIN.InnerException != null &&
                    eMAIN.InnerException.Message.IndexOf(@"Configuration system failed to initialize") != -1)
                {
                    try
                    {
                        // erConfL stays empty when opening fails without a file name.
                        // ClearConfigsFiles then receives an empty path.
                        string erConfL = string.Empty;
                        try
                        {
                            System.Configuration.Configuration localConfig =
                           System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
                            erConfL = localConfig.FilePath;
                        }
                        catch (ConfigurationErrorsException ecse)
                        {
                            // If opening the file itself fails, its path is taken from the
                            // exception instead.
                            if (ecse.Filename.Length > 0)
                                erConfL = ecse.Filename;
                        }

                        // The local file is cleared before the roaming one is looked up. A failure
                        // in either step ends the cleanup in the bare catch below, without a
                        // message.
                        Dorvera.commonGUI.Options.ClearConfigsFiles(erConfL, false);

                        string erConfR = string.Empty;
                        try
                        {
                            System.Configuration.Configuration roamingConfig =
                           System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoaming);
                            erConfR = roamingConfig.FilePath;
                        }
                        catch (ConfigurationErrorsException ecse)
                        {
                            if (ecse.Filename.Length > 0)
                                erConfR = ecse.Filename;
                        }

                        Dorvera.commonGUI.Options.ClearConfigsFiles(erConfR, false);

                    }
                    catch
                    {
                    }
                }
                else
                {
                    // For other errors the user config is removed and revalidated before the
                    // details are shown. Temp cleanup after that is best effort.
                    if (eMAIN.Message.IndexOf(@"The configuration file has been changed by another program") == -1)
                    {

                        // The user config is removed and then validated with forced clearing
                        // before the user sees the error, so the next start begins from recovered
                        // or default settings.
                        DeleteLocalOrRoamingConfigFile(eMAIN);
                        ValidateConfigSystem(true);
                        // Cancel closes without details. OK opens a second box with
                        // eMAIN.ToString(), which includes the exception type, the stack trace and
                        // any inner exceptions.
                        if (MessageBox.Show(eMAIN.Message + "\r\nPress \"OK\" for details...", "LANSARO",
                                           MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.OK)
                        {
                            MessageBox.Show(eMAIN.ToString(), "LANSARO",
                                           MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        try
                        {
                            // Only these two temp categories are cleared here, not the
                            // AllByCachTime set used at startup.
                            CommonFunctions.clearTempDir(CommonFunctions.WhatAndHowToClear.RequestResponce);
                            CommonFunctions.clearTempDir(CommonFunctions.WhatAndHowToClear.LstTxtTemp);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes this executable's entry under the current user's FEATURE_BROWSER_EMULATION key,
        /// which sets the document mode the WebBrowser control uses in this process. It runs
        /// outside Main's try, so a registry exception ends the program before any handler is
        /// attached.
        /// </summary>
        private static void SetBrowserEmulation()
        {
            string appName = System.IO.Path.GetFileName(Application.ExecutablePath);
            
            // OpenSubKey with writable set to true returns null when the key is absent. The using
            // block disposes the key after the write.
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(
                @"SOFTWARE\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION", true))
            {
                if (key == null)
                    return;
                
                // A DWORD is stored under the executable's file name, not its full path.
                key.SetValue(appName, 11001, Microsoft.Win32.RegistryValueKind.DWord);
            }
        }

        static void dom_FirstChanceException(object sender, System.Runtime.ExceptionServices.FirstChanceExceptionEventArgs e)
        {
            if (e.Exception != null && e.Exception.InnerException != null &&
                   string.Compare(e.Exception.InnerException.Message, @"Configuration system failed to initialize", true) == 0)
            {
                try
                {
                    string erConfL = string.Empty;
                    try
                    {
                        System.Configuration.Configuration localConfig =
                       System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
                        erConfL = localConfig.FilePath;
                    }
                    catch (ConfigurationErrorsException ecse)
                    {
                        if (ecse.Filename.Length > 0)
                            erConfL = ecse.Filename;
                    }

                    Dorvera.commonGUI.Options.ClearConfigsFiles(erConfL, false);

                    string erConfR = string.Empty;
                    try
                    {
                        System.Configuration.Configuration roamingConfig =
                       System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoaming);
                        erConfR = roamingConfig.FilePath;
                    }
                    catch (ConfigurationErrorsException ecse)
                    {
                        if (ecse.Filename.Length > 0)
                            erConfR = ecse.Filename;
                    }

                    Dorvera.commonGUI.Options.ClearConfigsFiles(erConfR, false);

                }
                catch
                {
                }
            }

            // Reports on XmlSerializers exceptions are skipped. Everything else is reported with
            // the full exception text.
            if (!e.Exception.ToString().Contains(@"System.XmlSerializers"))
                commonManagement.CommonFunctions.ExceptionReport(new Exception(), e.Exception.ToString());
        }

        /// <summary>
        /// Runs when an exception goes unhandled in this application domain. Only
        /// configuration-initialization failures get any cleanup. Nothing is reported or shown, and
        /// the runtime still ends the process after the handler returns.
        /// </summary>
        static void dom_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Here the inner message must equal the text, ignoring case. Main's catch instead
            // accepts the text anywhere in the inner message.
            if (e.ExceptionObject != null &&
                    ((Exception)(e.ExceptionObject)).InnerException !=null && string.Compare(((Exception)(e.ExceptionObject)).InnerException.Message, @"Configuration system failed to initialize", true) == 0)
            {
                try
                {
                    // This is the same two-step cleanup as in Main's catch: the local path first,
                    // then the roaming one, each falling back to the exception's Filename.
                    string erConfL = string.Empty;
                    try
                    {
                        System.Configuration.Configuration localConfig =
                       System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
                        erConfL = localConfig.FilePath;
                    }
                    catch (ConfigurationErrorsException ecse)
                    {
                        if (ecse.Filename.Length > 0)
                            erConfL = ecse.Filename;
                    }

                    Dorvera.commonGUI.Options.ClearConfigsFiles(erConfL, false);

                    string erConfR = string.Empty;
                    try
                    {
                        System.Configuration.Configuration roamingConfig =
                       System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoaming);
                        erConfR = roamingConfig.FilePath;
                    }
                    catch (ConfigurationErrorsException ecse)
                    {
                        if (ecse.Filename.Length > 0)
                            erConfR = ecse.Filename;
                    }

                    Dorvera.commonGUI.Options.ClearConfigsFiles(erConfR, false);

                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// This checks that the exe config opens; an unreadable PELVENIX.dll.config next to the
        /// executable is deleted. When the roaming user file and its folder are missing, the
        /// settings are recovered from the newest local user.config. When forseClear is set, the
        /// user config files are deleted.
        /// </summary>
        public static void ValidateConfigSystem(bool forseClear)
        {
            // This first step repairs only the exe-level config. When opening it throws,
            // ZRS52.dll.config in commandDir is deleted and the exception is dropped, so
            // commandDir must already be set, as Main does before calling this method.
            try
            {
                System.Configuration.Configuration globalConfig =
                    System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            }
            catch (Exception exS)
            {
                if (System.IO.File.Exists(Dorvera.Constants.ConstantsHolder.commandDir + @"\ZRS52.dll.config"))
                    System.IO.File.Delete(Dorvera.Constants.ConstantsHolder.commandDir + @"\ZRS52.dll.config");
            }

            try
            {
                // sendConfig stays null unless the recovery branch opens the local config. That
                // limits the forced delete at the end to that case.
                System.Configuration.Configuration sendConfig = null;
                System.Configuration.Configuration roamingConfig =
                    System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoaming);
                string pathRoaming = roamingConfig.FilePath;

                // Recovery is attempted only when the roaming user.config is missing and its
                // per-application folder is missing too.
                if (System.IO.File.Exists(pathRoaming) == false)
                {

                    // Going up two levels removes the file name and the version folder to reach
                    // the per-application folder.
                    pathRoaming = pathRoaming.Substring(0, pathRoaming.LastIndexOfAny(new char[] { '\\', '/' }));
                    pathRoaming = pathRoaming.Substring(0, pathRoaming.LastIndexOfAny(new char[] { '\\', '/' }));
                    if (System.IO.Directory.Exists(pathRoaming) == false)
                    {
                        System.Collections.Generic.SortedList<Version, string> roamingIndxs = new System.Collections.Generic.SortedList<Version, string>();
                        sendConfig =
                            System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
                        string pathLocal = sendConfig.FilePath;
                        // Older versions are searched only when the local user.config for the
                        // current version is missing as well.
                        if (System.IO.File.Exists(pathLocal) == false)
                        {
                            // This goes up the same two levels, and every version folder below is
                            // then searched for user.config.
                            pathLocal = pathLocal.Substring(0, pathLocal.LastIndexOfAny(new char[] { '\\', '/' }));
                            pathLocal = pathLocal.Substring(0, pathLocal.LastIndexOfAny(new char[] { '\\', '/' }));

                            // With AllDirectories, user.config files at any depth below the
                            // per-application folder are returned.
                            string[] foundConfigs = System.IO.Directory.GetFiles(pathLocal, @"user.config", System.IO.SearchOption.AllDirectories);

                            for (int i = 0; i < foundConfigs.Length; i++)
                            {
                                pathLocal = foundConfigs[i].Substring(0, foundConfigs[i].LastIndexOfAny(new char[] { '\\', '/' }));
                                string ver = pathLocal.Substring(pathLocal.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
                                Version verInt = new Version(ver);
                                // Two files whose folders carry the same version make Add throw
                                // ArgumentException, which also ends in the outer catch.
                                roamingIndxs.Add(verInt, foundConfigs[i]);
                            }

                            if (roamingIndxs.Count > 0)
                            {
                                // SortedList keeps keys ascending, so Last() is the highest
                                // numbered folder.
                                if (System.IO.File.Exists(roamingIndxs.Last().Value))
                                {
                                    System.Xml.XmlDocument lastXmlDoc = new System.Xml.XmlDocument();
                                    try
                                    {
                                        // If the text has no <configuration> element, IndexOf
                                        // returns -1 and Substring throws. The catch below then
                                        // skips the recovery and the Save.
                                        string strConfig = System.IO.File.ReadAllText(roamingIndxs.Last().Value);
                                        // Everything before the <configuration> element, such as
                                        // an XML declaration, is dropped before parsing.
                                        strConfig = strConfig.Substring(strConfig.IndexOf(@"<configuration>"));
                                        lastXmlDoc.LoadXml(strConfig);
                                        System.Xml.XmlNode settingsNode =
                                            lastXmlDoc.SelectSingleNode(@"configuration/userSettings/DorteRo.Properties.Settings");

                                        if (settingsNode != null && settingsNode.HasChildNodes && settingsNode.ChildNodes.Count > 1)
                                        {
                                            int result = 0;
                                            System.Xml.XmlNode settingsKey = null;
                                            System.Xml.XmlNode settingsValue = null;

                                            // Entries whose names are not known settings make the
                                            // indexer throw, and that entry alone is skipped. A
                                            // section with only one child is not copied.
                                            for (int endC = settingsNode.ChildNodes.Count - 1; endC >= 0; endC--)
                                            {
                                                settingsKey = settingsNode.ChildNodes[endC].Attributes.GetNamedItem("name");
                                                if (settingsKey != null && settingsNode.ChildNodes[endC].HasChildNodes)
                                                {
                                                    try
                                                    {
                                                        // The first child of a setting entry holds the value
                                                        // text. For example, <value>True</value> gives
                                                        // InnerText True.
                                                        settingsValue = settingsNode.ChildNodes[endC].ChildNodes[0];
                                                        if (settingsValue != null)
                                                        {
                                                            // The target type comes from the current value in
                                                            // Settings.Default, so for a bool setting
                                                            // BooleanConverter turns "True" into true. A null
                                                            // current value makes GetType throw, and that entry
                                                            // is skipped.
                                                            Type type = Dorvera.Properties.Settings.Default[settingsKey.Value].GetType();
                                                            System.ComponentModel.TypeConverter converter = System.ComponentModel.TypeDescriptor.GetConverter(type);
                                                            object parsedValue = converter.ConvertFromString(settingsValue.InnerText);
                                                            // Values are set only in memory here. The Save after
                                                            // both sections persists them.
                                                            Dorvera.Properties.Settings.Default[settingsKey.Value] = parsedValue;
                                                            result++;
                                                        }
                                                    }
                                                    catch (Exception roamingConfigEx)
                                                    {
                                                    }
                                                }
                                            }
                                        }
                                        // The same reading rules apply to the
                                        // DorteRo.AdditionalServices section, and its values are
                                        // written into AdditionalServices.Default.
                                        settingsNode =
                                            lastXmlDoc.SelectSingleNode(@"configuration/userSettings/DorteRo.AdditionalServices");

                                        if (settingsNode != null && settingsNode.HasChildNodes && settingsNode.ChildNodes.Count > 1)
                                        {
                                            int result = 0;
                                            System.Xml.XmlNode settingsKey = null;
                                            System.Xml.XmlNode settingsValue = null;

                                            for (int endC = settingsNode.ChildNodes.Count - 1; endC >= 0; endC--)
                                            {
                                                settingsKey = settingsNode.ChildNodes[endC].Attributes.GetNamedItem("name");
                                                if (settingsKey != null && settingsNode.ChildNodes[endC].HasChildNodes)
                                                {
                                                    try
                                                    {
                                                        settingsValue = settingsNode.ChildNodes[endC].ChildNodes[0];
                                                        if (settingsValue != null)
                                                        {
                                                            Type type = Dorvera.AdditionalServices.Default[settingsKey.Value].GetType();
                                                            System.ComponentModel.TypeConverter converter = System.ComponentModel.TypeDescriptor.GetConverter(type);
                                                            object parsedValue = converter.ConvertFromString(settingsValue.InnerText);
                                                            Dorvera.AdditionalServices.Default[settingsKey.Value] = parsedValue;
                                                            result++;
                                                        }
                                                    }
                                                    catch (Exception roamingConfigEx)
                                                    {
                                                    }
                                                }
                                            }
                                        }

                                        // Recovered values of both sections are written out
                                        // through this save.
                                        Dorvera.Properties.Settings.Default.Save();
                                    }
                                    catch (Exception loadRoamingPr)
                                    {
                                    }
                                }
                            }
                        }
                    }
                }

                // The local file is deleted only when it was opened during the recovery branch
                // above.
                if ((forseClear && sendConfig != null) && System.IO.File.Exists(sendConfig.FilePath) == true)
                {
                    System.IO.File.Delete(sendConfig.FilePath);
                }

            }
            catch(Exception eRoaming)
            {
                // Any failure in the recovery block, such as an unparsable version folder, is
                // passed on here.
                DeleteLocalOrRoamingConfigFile(eRoaming);
            }

            try
            {
                // The roaming file is looked up again here, so this step runs even when the
                // recovery block threw. With forseClear false, as on the first startup call,
                // nothing is deleted. With true, the roaming user.config is removed.
                System.Configuration.Configuration roamingConfig =
                    System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoaming);
                if (forseClear  && System.IO.File.Exists(roamingConfig.FilePath) == true)
                {
                    System.IO.File.Delete(roamingConfig.FilePath);
                }
            }
            catch (Exception eRoaming)
            {
                DeleteLocalOrRoamingConfigFile(eRoaming);
            }
        }

        /// <summary>
        /// This revalidates the exe config the same way, then tries to delete the path one level
        /// above a missing roaming file and ignores any failure.
        /// </summary>
        static void DeleteLocalOrRoamingConfigFile(Exception e)
        {
            // This is the same exe-level check as the first step of ValidateConfigSystem, so this
            // method repairs it too when Main's catch blocks call it on its own.
            try
            {
                System.Configuration.Configuration globalConfig =
                    System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            }
            catch (Exception exS)
            {
                if (System.IO.File.Exists(Dorvera.Constants.ConstantsHolder.commandDir + @"\ZRS52.dll.config"))
                    System.IO.File.Delete(Dorvera.Constants.ConstantsHolder.commandDir + @"\ZRS52.dll.config");
            }

            System.Configuration.Configuration roamingConfig;
            try
            {
                roamingConfig =
                    System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoaming);
            }
            catch (Exception)
            {
                // If the roaming configuration cannot be opened, nothing else is attempted.
                return;
            }
            string pathRoaming = roamingConfig.FilePath;

            // Nothing is deleted when the roaming user.config exists.
            if (System.IO.File.Exists(pathRoaming) == false)
            {
                pathRoaming = pathRoaming.Substring(0, pathRoaming.LastIndexOfAny(new char[] { '\\', '/' }));
                bool dirExists = System.IO.Directory.Exists(pathRoaming);

                try
                {
                    // Any exception from the delete is swallowed, and the method returns normally.
                    System.IO.File.Delete(pathRoaming);
                }
                catch (Exception sev)
                {
                }
            }
        }

       
    }

}
