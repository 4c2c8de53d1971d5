/*
 * Holds the program's shared settings in one sealed class. Compile-time text sits next to public
 * static fields. The text includes path and file-name format patterns, column captions, ticker
 * codes, messages and XML templates. The static fields act as process-wide mutable state:
 * directories, login values, license flags, display options and grid colours. Every field is a
 * const or a static, so assigning a static field changes it for all readers. Const values are
 * copied into calling code at compile time, so changing one means recompiling the code that uses
 * it.
 */
namespace SolbeTix.Constants
{
    using System;
    using System.Drawing;

    public sealed class ConstantsHolder
    {
        /// <summary>
        /// The first member is pinned to 0, so a default-initialized value of this enum is
        /// apBySnapShot, the same as the starting value of accountsPresentation.
        /// </summary>
        public enum AccountsPresentation
        {
            apBySnapShot = 0,
            apByAllHistory
        }

        /// <summary>
        /// The first member is pinned to 0, so a default-initialized value of this enum is sacAll,
        /// the same as the starting value of selectedAccountsContent.
        /// </summary>
        public enum SelectedAccountsContent
        {
            sacAll = 0,
            sacAttribution,
            sacDiversification
        }

        /// <summary>
        /// {0} takes a directory; the two patterns differ only in whether the file sits under a
        /// Temp subfolder.
        /// </summary>
        public const string pathToZRS51Universes = "{0}\\Temp\\ZRS51UniversesPS.xml";
        public const string pathToZRS51UniversesDebug = "{0}\\ZRS51UniversesPS.xml";

        /// <summary>
        /// Most of these add the backslash after {0} themselves, but
        /// externalImportLogFileNamePattern and pathToCustomVarPattern append straight after {0},
        /// so their directory must already end in one. pathToCustomVarPattern also takes a name
        /// prefix in {1}: {0}="C:\Data\" and {1}="ABC" give C:\Data\Inputs\ABCVAR.csv.
        /// </summary>
        public const string
            dorveraPortfolioMonitorLogFileNamePattern = "{0}\\Temp\\DorveraPortfolioMonitorLog.log",
            importLogFileNamePattern = "{0}\\Temp\\ImportDorveraPortfolioMonitorLog.log",
            externalImportLogFileNamePattern = "{0}ExternalImportDorveraPortfolioMonitorLog.log",
            exceptionsHHistoryPattern = "{0}\\ExceptionsHistory.hist",

            responseListOfUserRightsFileNamePattern = "{0}\\Temp\\List_Of_User_Rights_To_ZRS51_And_Elements.rsp",
            pathToCustomVarPattern = "{0}Inputs\\{1}VAR.csv",
            statisticPattern = "{0}\\BELRIVEXStatMetrics.mtr",
            performancePattern = "{0}\\BELRIVEXPerformanceMetrics.mtr",
            attributionReportDataPattern = "{0}\\Temp\\AttributionReportData.txt";

        public static bool immediatelyShutDown = false;
        /// <summary>
        /// Captured when the class's static fields are initialized, which happens before the class
        /// is first used rather than at a fixed point of startup.
        /// </summary>
        public static DateTime beginProgram = DateTime.Now;
        public static bool startProgramm = true;

        public static bool itIsZLinkSupplier = false;
        public static bool ultimateRunReport = false;
        public static string lastReportContext = null;
        /// <summary>
        /// Starts at DateTime.MaxValue rather than a real time until code assigns one.
        /// </summary>
        public static DateTime lastReportTimeContext = DateTime.MaxValue;

        public static string commandDir = null;
        public static string rootDir = null;
        public static string userCommandDir = null;
        public static string userRootDir = null;
        public static string aventAxysRootDir = string.Empty;

        public static string sharedAreaDir = string.Empty;
        public static string SharedPortfolioReportDir = string.Empty;
        public static string SharedReportPitchBookDir = string.Empty;
        public static string SharedPortfolioLibrary = string.Empty;
        public static string pathToSharedZrsPitchBooks = string.Empty;
        public static string pathToDorveraZrsPitchBooks = string.Empty;
        public static string pathToLocalZrsPitchBooks = string.Empty;

        public static string paramsToPortfolioMonitor = string.Empty;
        public static string userName = string.Empty;
        public static string password = string.Empty;
        public static string Zrs51IDS = null;//all ids in system

        #region loginRequestFileNamePattern
        /// <summary>
        /// The request and response names take a directory in {0} and a suffix in {1}.
        /// statisticUrlPattern takes a base address in {0}, the user and password in {1} and {2},
        /// and a P1 value in {3}. statisticUrl is the same endpoint with no query string.
        /// </summary>
        public const string loginRequestFileNamePattern = "{0}\\Temp\\ZpmloginRequest_{1}.rqs",
                              loginResponseFileNamePattern = "{0}\\Temp\\ZpmloginResponse_{1}.rsp",
                              statisticUrlPattern = "{0}/zrs/ZrsIsEx.dll?MfcISAPICommand=zrs&User={1}:{2}&Client=zrs5_sys&Data=login%5Fzrs51&P1={3}&P2=",
                              statisticUrl = "{0}/zrs/ZrsIsEx.dll";

        /// <summary>
        /// Same query as statisticUrlPattern without the address, so every index shifts down by
        /// one: Format with "u", "p", "x" gives ...User=u:p&amp;...&amp;P1=x&amp;P2=. %5F is the
        /// URL encoding of an underscore, so Data decodes to login_zrs51, the value of loginData.
        /// </summary>
        public const string statisticParamsPattern = "MfcISAPICommand=zrs&User={0}:{1}&Client=zrs5_sys&Data=login%5Fzrs51&P1={2}&P2=";

        /// <summary>
        /// loginUserPassword builds the same user:password form as the User field of the query
        /// patterns, and loginClient equals their Client value.
        /// </summary>
        public const string loginData = "login_zrs51",
                            loginUserPassword = "{0}:{1}",
                            loginClient = "zrs5_sys";
        #endregion

        public static bool mustUpgrade = false;

        /// <summary>
        /// These are char constants, so they can go straight to string.Split or into char
        /// comparisons without conversion.
        /// </summary>
        public const char tab = '\t', split = '|', nonChecked = 'ﬦ', yesChecked = '▼';

        public static string pathToPortfoliosStationImportDirShared = null;
        public static string pathToPortfoliosStationImportDirUser = null;

        public static string pathToZRSTickersMap = null;

        #region Common Column with Headers
        /// <summary>
        /// The Display strings are header texts, while the Code strings are short identifiers for
        /// ticker kinds and for none.
        /// </summary>
        public const string
                              dorveraSectorDisplay = "Dorvera Econ Sector",
                              dorveraGSectorDisplay = "Global Sector",
                             dorveraIndustryDisplay = "Dorvera Industry",
                             dorveraSubIndustryDisplay = "Dorvera SubIndustry",
                             dorveraSANDP500Display = "S&P 500 Eq. Wt.",
                             dorveraSANDP500_MW_Display = "S&P 500 Mrk. Wt.",

                             NoneDisplay = "None",
                            mfTickerCode = "MFTKR",
                            etfTickerCode = "ETFTKR",
                            stockTickerCode = "TKR",
                            cachTickerCode = "CASH",
            NoneCode = "NONE",

            unknownPortfolioCode = "Unknown";
        #endregion

        public static bool usedExel97_2003 = false;

        public static AccountsPresentation accountsPresentation = AccountsPresentation.apBySnapShot;
        public static int maxAccountsAsBanchMarkForAttrReport = 1;
        public static SelectedAccountsContent selectedAccountsContent = SelectedAccountsContent.sacAll;

        public const string OnlyTickers = "Tickers",
                            TickersAndShares = "Tickers & Shares",
        TickersAndWeight = "Tickers & Weight";

        public static bool importToShared = false;

        public static string pathToCustomVar = null;

        /// <summary>
        /// Display names that pair with the codes above, e.g. mfTickerDisplayName "MF" against
        /// mfTickerCode "MFTKR".
        /// </summary>
        public const string TypeOfSourseAxys = "Axys",
                            customDisplayName = "Custom",
                            mfTickerDisplayName = "MF",
                            etfTickerDisplayName = "ETF",
                            stockTickerDisplayName = "Stock",
                            cashTickerDisplayName = "Cash";

        /// <summary>
        /// {0} takes the rejected ticker; the \r\n breaks split the message over three lines.
        /// </summary>
        public const string wrongTicker = "Stock {0} is not in system, if you believe the ticker is correct\r\n" +
                                          "please contact Dorvera Support (555-010-0199), or if you are\r\n" +
                                          "          not sure of the ticker use the \"Ticker Look Up\".";

        public const string wrongAccountCode = "Account Code must be entered. Account Code can only\n\r" +
                                                "	contain [a-z A-Z], [0-9].\n\r" +
                                                "Code can not contain only [0] and be longer than 9 characters.";

        public const string programTitle = "SolbeTix";
        public static uint usersRestriction = 0;

        public static bool usersRestrictionStyleAnalysis = false;
        public static bool useZrsAccountsComposites = false;
        public static bool portfolioDatabaseModeIsSingle = true;

        public const string groupNamePart1 = "Groups name, part 1",
                            groupNamePart2 = "Groups name, part 2",
                            groupNamePart3 = "Groups name, part 3",
                            subGroupNamePart1 = "Groups name L2, part 1",
                            subGroupNamePart2 = "Groups name L2, part 2",
                            subGroupNamePart3 = "Groups name L2, part 3",
                            accountPart1 = "Account, part 1",
                            accountPart2 = "Account, part 2",
                            accountPart3 = "Account, part 3",
                            costBasisPerShare = "Cost Basis Per Share",
                            costBasisTotal = "Cost Basis Total";

        public static bool useCustomVars = false;

        /// <summary>
        /// The values equal the Win32 message identifiers: WM_KEYDOWN 0x0100, WM_KEYUP 0x0101,
        /// WM_MOUSEMOVE 0x0200 and WM_MOUSELEAVE 0x02A3, the numbers carried in a Windows Forms
        /// Message.Msg.
        /// </summary>
        public const int WM_KEYUP = 257;
        public const int WM_KEYDOWN = 256;
        public const int WM_MOUSEMOVE = 512;
        public const int WM_MOUSELEAVE = 675;

        /// <summary>
        /// Static rather than const, so it can be changed at runtime; {0} takes the step, e.g. 1
        /// gives "Import Wizard - Step 1 of 2."
        /// </summary>
        public static string titleImportWizard = "Import Wizard - Step {0} of 2.";

        public const string manualShapShotDate = "Model",
                            manualShapShotDateOld = "Manual";

        public static Color colorCol7 = Color.White;

        /// <summary>
        /// Color is a struct, which C# cannot declare const, so these are static fields; assigning
        /// one affects every later reader.
        /// </summary>
        public static Color
            colorCol1 = Color.Beige,
            colorCol2 = Color.FromArgb(225, 231, 232),
            colorCol3 = Color.FromArgb(254, 242, 177),
            colorCol4 = Color.GhostWhite,
            colorCol5 = Color.PaleGoldenrod,
            colorCol6 = Color.DarkKhaki,
            colorCol0 = Color.Azure,
            colorCol8 = Color.LightCyan;

        public static bool databaseIsLocked = false;
        public static bool russellLicense = false;
        public static bool spLicense = false;

        /// <summary>
        /// Stored as a string even though it holds a number.
        /// </summary>
        public static string russellHistoryInYears = "-1";

        public static bool doNotRefreshData = false;

        /// <summary>
        /// A date held as a yyyy-MM-dd string rather than a DateTime.
        /// </summary>
        public static string maxSnapShotHistory = "2000-01-01";

        public static bool tryFixIndexPortfoliosInformation = false;
        public static bool tryFixIndexMembershipOfPotfolio = false;
        public static bool tryREINDEXPortfoliosInformation = false;
        public static bool tryREINDEXMembershipOfPotfolio = false;

        public const string AccountsAsBanchmarks = "Accounts as BENCHMARKS";

        /// <summary>
        /// XML template with empty membership, portfolio and account-context sections; only
        /// PortfolioCode carries a value, test.
        /// </summary>
        public const string compaundPortfoliosDataPlaceHolder = "<CompaundAccountInformation><MembershipOfPotfolio><DateOfSnapShot></DateOfSnapShot><PortfolioCode></PortfolioCode><GroupName></GroupName><SubGroupName></SubGroupName></MembershipOfPotfolio><PortfoliosInformation><DateOfSnapShot></DateOfSnapShot><PortfolioCode>test</PortfolioCode><OwnerName/><PortfolioDescription/><PortfolioType/></PortfoliosInformation><AccountContext><DocumentElement/></AccountContext></CompaundAccountInformation>";
        /// <summary>
        /// A bare root element with no children.
        /// </summary>
        public const string emptyCompaundBenchmarkData = "<CompaundBenchmarkInformation></CompaundBenchmarkInformation>";
        public const string emptyBenchmark = "";
        /// <summary>
        /// A bare root element with no children.
        /// </summary>
        public const string emptyAdditionalBenchmarkData = "<AdditionalPortfolioBenchmarks></AdditionalPortfolioBenchmarks>";
    }
}
