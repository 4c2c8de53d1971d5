namespace PrisaDex.Constants{
   using System;
   using System.Drawing;
   using System.Threading;
   using Infragistics.Win.UltraWinGrid;
   using Infragistics.Win.UltraWinToolbars;
   using PrisaDex.Controls;

   /// <summary>
   /// Contains usefull constants for all over form
   /// </summary>
   public sealed class ConstantsHolder
   {
      #region [Fields]

      // Opearting System OS
      public static  OperatingSystem OS                  = null;
        /// <summary>
        /// Content main zrs form
        /// </summary>
        public static FormNew mainForm = null;
      /// <summary>
      /// User name
      /// </summary>
      public static string UserName  = null;
      /// <summary>
      /// Password
      /// </summary>
      public static string Password  = null;
      /// <summary>
      /// Common time out
      /// </summary>
      public static int commonTimeOut    = 10000;
      /// <summary>
      /// Common time out for answer
      /// </summary>
      public static int commonTimeForAsk = 15000;
      /// <summary>
      /// Common max time out for waiting response
      /// </summary>
      public static int commonMaxTimeOut = 60000;
      /// <summary>
      /// AxysAvent Root dir /cli
      /// </summary>
      /// Example AxysAvent Root dir = C:\\ZRSA_MM_06_26_2009\\ZRS51Axys_4.3\\cli
      public static string aventAxysRootDir = string.Empty;
      /// <summary>
      /// Root dir for DataAxys and Dorvera programm
      /// </summary>
      /// Example Root dir  = C:\\ZRSA_MM_06_26_2009
      public static string sharedAreaDir    = string.Empty;
      /// <summary>
      /// Default key of home page tab
      /// </summary>
      public const string defaultHomePageKey         = "002";
      /// <summary>
      /// Central TopView key for Main view
      /// </summary>
      public const string topViewCenterKeyMain       = "TopViewCentralMain";
      /// <summary>
      /// Central TopView key for PortfolioCompare view
      /// </summary>
      public const string topViewCenterKeyCompareAggregate = "TopViewCentralAggregateCompare";
      /// <summary>
      /// Central TopView key for PortfolioCompare view
      /// </summary>
      public const string topViewCenterKeyCompare    = "TopViewCentralCompare";
      /// <summary>
      /// Central TopView key for CustomMetrics view
      /// </summary>
      public const string topViewCenterKeyCustomMetrics  = "TopViewCentralCustomMetrics";
      /// <summary>
      /// Caption named Dorvera Research Syste (zrs)
      /// </summary>
      public const string programTitle = "Dorvera Research System";
      /// <summary>
      /// Each request-result to server contain the number 5 digit numbers
      /// </summary>
      public static ulong sessionNextRequestId = 0;

      /// <summary>
      /// Path to universes file
      /// </summary>
      public const string pathToZRS51Universes  = "{0}\\Temp\\LANSARO51UniversesMM.xml";
      /// <summary>
      /// Path to troubleshoot path
      /// </summary>
      public const string troubleshootFileNamePattern = "{0}\\TroubleshootData.zip";
      /// <summary>
      /// Path to request file for get data from server
      /// </summary>
      public const string requestFileNamePattern  = "{0}\\Temp\\request_{1}_{2}_{3}_{4}.rqs";
      /// <summary>
      /// Path to response file from server
      /// </summary>
      public const string responseFileNamePattern = "{0}\\Temp\\response_{1}_{2}_{3}_{4}.rsp";
      /// <summary>
      /// Path to request file for get data AGGREGATE from server
      /// </summary>
      public const string requestFileNamePatternAgg = "{0}\\Temp\\request_{1}_{2}_{3}_{4}.rqs_a";
      /// <summary>
      /// Path to response file AGGREGATE from server
      /// </summary>
      public const string responseFileNamePatternAgg = "{0}\\Temp\\response_{1}_{2}_{3}_{4}.rsp_a";
      /// <summary>
      /// Patter to trouble shot fro test time stamp
      /// </summary>
      public const string requestTSFileNamePattern  = "{0}\\Temp\\TS_request_{1}_{2}_{3}_{4}_{5}.rqs";
      /// <summary>
      /// Patter to trouble shot fro test time stamp
      /// </summary>
      public const string responseTSFileNamePattern = "{0}\\Temp\\TS_response_{1}_{2}_{3}_{4}_{5}.rsp";
      /// <summary>
      /// Patter to file contains login request
      /// </summary>
      public const string loginRequestFileNamePattern  = "{0}\\Temp\\loginRequest_{1}.rqs";
      /// <summary>
      /// Patter to file contains login response
      /// </summary>
      public const string loginResponseFileNamePattern  = "{0}\\Temp\\loginResponse_{1}.rsp";
      /// <summary>
      /// Patter to file contains full mutual fummds universe
      /// </summary>
      public const string responseMutualFundsUniverseFullFileNamePattern = "{0}\\Temp\\MutualFundsUniverseResponse.lst";
      /// <summary>
      /// Patter to file contains full exchange traded funds universe
      /// </summary>
      public const string responseExchangeTradedFundsUniverseFullFileNamePattern = "{0}\\Temp\\ExchangeTradedFundsUniverseResponse.lst";
      /// <summary>
      /// Patter to complited file response_universe contains full universe
      /// </summary>
      public const string responseUniverseFullFileNamePattern = "{0}\\Temp\\universeComplitedResponse.lst";
      /// <summary>
      /// Path to universe copy 
      /// </summary>
      public const string copyOfUniverseFileNamePattern        = "{0}\\UNIV.LST";
      /// <summary>
      /// Path to file contains market monitor custom report part
      /// </summary>
      public const string responseMMCustomReportPartFileNamePattern = "{0}\\Temp\\{1}.lst";
      /// <summary>
      /// Path to file contains market monitor report universe part
      /// </summary>
      public const string responseMarketPartFileNamePattern   = "{0}\\Temp\\marketMonitorPart{1}.lst";
      /// <summary>
      /// Path to file contains MarketMonitorWatchList.xml 
      /// </summary>
      public const string pathToMarketDataBaseFileNamePattern  = "{0}\\MarketMonitor\\MarketMonitorWatchList.xml";
      /// <summary>
      /// Path to file contains description for INDEXES_DBS
      /// </summary>
      public const string indexesDescriptionPattern            = "{0}\\INDEXES_DBS_Description.cfg";
      /// <summary>
      /// Path to file contains description for Economic Monitor
      /// </summary>
      public const string economicOvlListDescriptionPattern    = "{0}\\EconOvlList_Description.cfg";
      /// <summary>
      /// Path to file contains not active elements ( rights)
      /// </summary>
      public const string responseListOfRightsFileNamePattern = "{0}\\Temp\\listNotActiveElements.lst";
      /// <summary>
      /// Path to file contains quotes not time stamped
      /// </summary>
      public const string responseSnapshotOfAllAvailableDelayedQuotes = "{0}\\Temp\\quotes_delayed.txt";
      /// <summary>
      /// Path to file contains quotes time stamped
      /// </summary>
      public const string responseSnapshotOfAllAvailableRealTimeQuotes = "{0}\\Temp\\quotes_RT.xml";
      /// <summary>
      /// Path to file contains aggregate time stamped
      /// </summary>
      public const string responseSnapshotOfAllAggregateQuotes = "{0}\\Temp\\SnapshotOfAllAggregateQuotes.txt";
      /// <summary>
      /// Path to file contains quotes not time stamped
      /// </summary>
      public const string responseSnapshotOfAllAvailableDelayedQuotesZip = "{0}\\Temp\\quotes_delayed.zip";
      /// <summary>
      /// Path to file contains quotes time stamped
      /// </summary>
      public const string responseSnapshotOfAllAvailableRealTimeQuotesZip = "{0}\\Temp\\quotes_RT.zip";
      /// <summary>
      /// Path to file contains previous delayed  quotes time stamp
      /// </summary>
      public const string responsePrevTimeStampOfDelayedQuotes = "{0}\\Temp\\quotes_delayed.timestamp.txt";
      /// <summary>
      /// Path to file Log
      /// </summary>
      public const string transactionLogFileNamePattern        = "{0}\\Temp\\MonitorTransactionLog.log";
      /// <summary>
      /// Path and file name to exceptions history file
      /// </summary>
      public const string exceptionsHHistoryPattern            = "{0}\\ExceptionsHistory.hist";
      /// <summary>
      /// Path to cache files
      /// </summary>
      public const string cachePathPattern                     = "{0}\\Temp";
      /// <summary>
      /// Path to portfolio files
      /// </summary>
      public const string portfolioPathPattern                 = "{0}\\Ports";
      /// <summary>
      /// Path to Axys portfolio files
      /// </summary>
      public const string axysPortfolioPathPattern             = "{0}cli";
      /// <summary>
      /// Path to file data for ExportDataToExcel
      /// </summary>
      public const string exportDataToExcelFileNamePattern     = "{0}\\Temp\\exportDataToExcel_{1}_{2}_{3}_{4}_{5}.txt";
      /// <summary>
      /// Path to file data for ExportTableDataToExcel
      /// </summary>
      public const string exportTableDataToExcelFileNamePattern     = "{0}\\Temp\\exportDataToExcel_{1}_{2}_{3}_{4}_{5}.xls";
      /// <summary>
      /// Path to log files
      /// </summary>
    public const string logFileNamePattern                   = "{0}\\Logs\\ZRS5_{1}.log";
        /// <summary>
        /// Path to log-backup files
        /// </summary>
        public const string logsBackUpDirPattern = "{0}\\Logs\\LogsBackUp";
        /// <summary>
        /// Path to log files
        /// </summary>
        public const string logsDirPattern = "{0}\\Logs";

      /// <summary>
      /// Path to file contains active tickers list
      /// </summary>
      public const string activeTickersListForCustumReportsPattern = "{0}\\Temp\\ActiveTkrs.zir";
      /// <summary>
      /// Path to file contains default peer group 
      /// </summary>
      public const string responseDefaultPeerGroupFileNamePattern = "{0}\\Temp\\defPeerGroupFor_{1}.lst";
      /// <summary>
      /// Path to file contains Compare by peer group response
      /// </summary>
      public const string responseCompareByPeerGroupFileNamePattern = "{0}\\Temp\\responseCompareByPeerGroup_{1}.txt";
      /// <summary>
      /// Path to file contains Compare by peer group request
      /// </summary>
      public const string requestCompareByPeerGroupFileNamePattern = "{0}\\Temp\\requestCompareByPeerGroup_{1}.txt";
      /// <summary>
      /// Path to file contains top view center by ZRATIOS result
      /// </summary>
      public const string responseTopViewCenterByZRATIOSFileNamePattern = "{0}\\Temp\\responseTopViewCenterByZRATIOS_{1}.txt";
      /// <summary>
      /// Path to file contains top view center by ZRATIOS request
      /// </summary>
      public const string requestTopViewCenterByZRATIOSFileNamePattern = "{0}\\Temp\\requestTopViewCenterByZRATIOS_{1}.txt";
      /// <summary>
      /// Path to file contains custom peer group
      /// </summary>
      public const string customPeerGroupDirectoryPattern = "{0}\\CustomPeerGroup";
      /// <summary>
      /// Path to file contains custom peer group for ticker
      /// </summary>
      public const string customTickerPeerGroupDirectoryPattern = "{0}\\CustomPeerGroup\\{1}PeerGroup";
      /// <summary>
      /// Path to file contains custom views
      /// </summary>
      public const string customViewsDirectoryPattern = "{0}\\CustomViews";
      /// <summary>
      /// Shared path to file contains grid views saved states
      /// </summary>
      public const string viewsSavedLayoutFilePattern = "{0}\\ViewsSavedLayout\\{1}";
      /// <summary>
      /// Shared path to file contains grid views saved states
      /// </summary>
      public const string viewsSavedInternalStateFilePattern = "{0}\\ViewsSavedState\\{1}";
      /// <summary>
      /// Path to file contains mews news for ticker
      /// </summary>
      public const string companyNewsFilePattern               = "{0}\\News\\TS_News_{1}.txt";
      /// <summary>
      /// Path to file contains custom metrics
      /// </summary>
      public const string customMetricsPattern                 = "{0}\\CustomMetrics.xml";
      /// <summary>
      /// Path to file contains custom metrics
      /// </summary>
      public const string customMetricsDefaultPattern                 = "{0}\\CustomMetricsDefault.xml";
      /// <summary>
      /// Path to file contains statistic metrics
      /// </summary>
      public const string statisticPattern                     = "{0}\\MonitorStatMetrics.mtr";
      /// <summary>
      /// Path to file contains performance metrics
      /// </summary>
      public const string performancePattern                   = "{0}\\MonitorPerformanceMetrics.mtr";
      /// <summary>
      /// Path to Custom color file
      /// </summary>
      public const string customColorsPattern                  = "{0}\\CustomColors.txt";
      /// <summary>
      /// Path to file contains custom Navigation Info File
      /// directory
      /// </summary>
      public const string customNavigationDirectoryPattern  = "{0}\\CustomNavigation";
      /// <summary>
      /// Path to file contains custom Navigation Info File
      /// </summary>
      public const string navigationPattern  = "{0}\\{1}";
      /// <summary>
      /// Contains a key for custom reports tab
      /// </summary>
      public const string customViewsTabKey = "000";
      /// <summary>
      /// Contains a key for custom reports item
      /// </summary>
      public const string customViewsItemKey = "-001";
      /// <summary>
      /// Contains sinch path to tab => to item
      /// </summary>
      public const string customViewsItemSinchPath = "000#-001";
      /// <summary>
      /// Contains pattern for login data
      /// </summary>
      public const string loginData               = "login_zrs51";
      /// <summary>
      /// Contains pattern for login user name and password
      /// </summary>
      public const string loginUserPassword       = "{0}:{1}";
      /// <summary>
      /// Contains pattern for login TimeSeries
      /// </summary>
      public const string TS_userNamePassword     = "{0}:M{1}";
      /// <summary>
      /// Default clients for each peer group
      /// </summary>
      public const string defaultPeerGroupClient  = "zrs_ica";
      /// <summary>
      /// Contains a key for login client
      /// </summary>
      public const string loginClient              = "zrs5_sys";
      /// <summary>
      /// Contains a key for client
      /// </summary>
      public const string client                   = "ica_zxl";
      /// <summary>
      /// Contains a key for client of universes requests
      /// </summary>
      public const string universe_client          = "ica_rw";
      /// <summary>
      /// Contains a key for client of TimeSeries
      /// </summary>
      public const string TS_client                = "ica_ica";
      /// <summary>
      /// Contains a tab symbol
      /// </summary>
      public const char   tab                      = '\t';
      /// <summary>
      /// Contains a title for import Wizard window
      /// </summary>
      public static string titleImportWizard       = "Import Wizard - Step {0} of 2.";
      /// <summary>
      /// Split symbol
      /// </summary>
      public const char   split                    = '|';
      /// <summary>
      /// Contains a calc pattern and key for request to time series
      /// </summary>
      public const string TS_RequestByCalcTest           = "TAT_IBM_DBZHE_15";
      /// <summary>
      /// Contains a item pattern and key for request to time series
      /// </summary>
      public const string TS_RequestByItem               = "TAT_{0}_{1}_{2}";
      /// <summary>
      /// Contains a calc pattern and key for request to time series
      /// </summary>
      public const string TS_RequestByCalc               = "TAT_{0}_{1}_[C]({2})";
      /// <summary>
      /// Contains a item pattern and key for request to time series
      /// </summary>
      public const string TS_AggregateRequestByItem    = "MAT_{0}{1}_{2}_{3}_~{4}";
      /// <summary>
      /// Contains a calc pattern and key for request to time series
      /// </summary>
      public const string TS_AggregateRequestByCalc   = "MAT_{0}{1}_{2}_[C]({3})_~{4}";
      /// <summary>
      /// Contains a item pattern and key for request to time series
      /// </summary>
      public const string TS_RequestByCompany               = "OAT_{0}_{1}_{2}";
      /// <summary>
      /// Contains a Aggregate pattern and key for request to time series
      /// </summary>
      public const string TS_RequestByAggregete             = "LAT_{0}{1}_{2}_{3}_{4}";
      /// <summary>
      /// Contains a item pattern for request price close for companies to time series
      /// </summary>
      public const string TS_PriceCloseRequestByCompany               = "PAT_{0}_{1}";
      /// <summary>
      /// Contains a item pattern for request price open for companies to time series
      /// </summary>
      public const string TS_PriceOpenRequestByCompany               = "POT_{0}_{1}";
      /// <summary>
      /// Contains a item pattern for request price high for companies to time series
      /// </summary>
      public const string TS_PriceHighRequestByCompany               = "PHT_{0}_{1}";
      /// <summary>
      /// Contains a item pattern for request price low for companies to time series
      /// </summary>
      public const string TS_PriceLowRequestByCompany               = "PLT_{0}_{1}";
      /// <summary>
      /// Contains a item pattern for request volume by company to time series
      /// </summary>
      public const string TS_VolumeRequestByCompany               = "VAT_{0}_{1}";
      /// <summary>
      /// Contains a item pattern
      /// </summary>
      public const string TS_PriceRequestByAggregete             = "AAT_{0}{1}_{2}_{3}";
      /// <summary>
      /// Contains a item pattern and key for banch mark
      /// </summary>
      public const string TS_PriceBanchMark               = "OAT_I_{0}";
      /// <summary>
      /// Contains the Alphabet string
      /// </summary>
      public const string alphabet                        = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
      /// <summary>
      /// Contains the long Alphabet string
      /// </summary>
      public const string alphabetLong                        = " A B C D E F G H I J K L M N O P Q R S T U V W X Y Z" 
                                                                  +"AAABACADAEAFAGAHAIAJAKALAMANAOAPAQARASATAUAVAWAXAYAZ";
      /// <summary>
      /// Ticker of S&amp;P 500
      /// </summary>
      public const string tickerSP500 = "SP5M";

      /// <summary>
      /// Static field initializers run in the order they are written, so this one must stay above
      /// rootDir and the user copies, which read it. This is the folder of the running program
      /// without its trailing separator, written with backslashes: C:\App\bin\ gives C:\App\bin,
      /// and under Mono /App/bin/ gives \App\bin (MONO_IOMAP=all maps it back for file I/O).
      /// </summary>
      public static string commandDir = System.AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/').Replace('/', '\\');
      /// <summary>
      /// This is the parent folder of commandDir, found by cutting at its last backslash. Example:
      /// C:\App\bin gives C:\App. If commandDir holds no backslash, the length is -1 and Substring
      /// throws during type initialization.
      /// </summary>
      public static string rootDir = commandDir.Substring(0, commandDir.LastIndexOf("\\"));
      /// <summary>
      /// This starts with the same text as commandDir. It is a separate static field, so assigning
      /// a new value here leaves commandDir unchanged.
      /// </summary>
      public static string userCommandDir = string.Copy(commandDir);
      /// <summary>
      /// This starts with the same text as rootDir. Later assignments here leave rootDir as it is.
      /// </summary>
      public static string userRootDir = string.Copy(rootDir);
      /// <summary>
      /// The time is the last second of the day. Any moment on 30 January 1998 before 23:59:59
      /// still compares as earlier than this value.
      /// </summary>
      public static DateTime standardMinimumDate = new DateTime(1998, 1, 30, 23, 59, 59);
      /// <summary>
      /// This has the same end-of-day time as standardMinimumDate, eighteen years earlier.
      /// </summary>
      public static DateTime standardCustomMinimumDate = new DateTime(1980, 1, 30, 23, 59, 59);
      /// <summary>
      /// This is midnight at the start of 31 January 1998, exactly one second after
      /// standardMinimumDate.
      /// </summary>
      public static DateTime standardMonthlyBaseDate = new DateTime(1998, 1, 31);
      /// <summary>
      /// This is today's date three years back, at midnight. It is computed once during type
      /// initialization and does not move while the program runs. The day is clamped to the length
      /// of the target month, because new DateTime throws for a day that month does not have.
      /// Example: on 29 February 2024 the target month, February 2021, has 28 days, so the result
      /// is 28 February 2021.
      /// </summary>
      public static DateTime standardWeeklyBaseDate = new DateTime(DateTime.Now.Year - 3, 
         DateTime.Now.Month, DateTime.Now.Day <= DateTime.DaysInMonth (DateTime.Now.Year -3, DateTime.Now.Month) ? 
            DateTime.Now.Day: DateTime.DaysInMonth(DateTime.Now.Year -3 , DateTime.Now.Month) );
         /// <summary>
         /// This uses the same day clamping as standardWeeklyBaseDate, one year back instead of
         /// three. Example: on 29 February 2024 this gives 28 February 2023, and on 15 March 2024
         /// it gives 15 March 2023. It is also fixed at type initialization.
         /// </summary>
         public static DateTime standardDailyBaseDate = new DateTime(DateTime.Now.Year - 1, DateTime.Now.Month,
             DateTime.Now.Day <= DateTime.DaysInMonth(DateTime.Now.Year - 1, DateTime.Now.Month)?
               DateTime.Now.Day: DateTime.DaysInMonth(DateTime.Now.Year - 1, DateTime.Now.Month));
      /// <summary>
      /// FromArgb with three arguments sets alpha to 255, so all colours below are opaque. They are
      /// static and writable, so an assignment changes the colour for every later reader. Several
      /// fields hold equal values but stay separate, so one can change without touching the others.
      /// </summary>
      public static Color perfPriceCompareColor = Color.FromArgb(254, 247, 205);
      /// <summary>
      /// This is the same yellow as relPriceColor and taPriceColor.
      /// </summary>
      public static Color perfPriceColor = Color.FromArgb(255, 255, 0);
      /// <summary>
      /// This is the same green as tvMetricColor.
      /// </summary>
      public static Color fundMetricAbsColor = Color.FromArgb(0, 147, 0);
      /// <summary>
      /// This is the same bright green as relMericColor and tvRelativeColor.
      /// </summary>
      public static Color fundMetricGrColor = Color.FromArgb(0, 255 , 0);
      /// <summary>
      /// This is the same pale green as tvMetricCompareColor.
      /// </summary>
      public static Color fundCompareGrColor =  Color.FromArgb(224, 255, 202);
      public static Color relPriceColor =Color.FromArgb(255, 255, 0);
      public static Color relMericColor = Color.FromArgb(0, 255 , 0);
      public static Color valMetricColor = Color.FromArgb(155, 153, 0);
      public static Color valCompareColor =Color.FromArgb(255, 235, 204);
      public static Color tvMetricColor = Color.FromArgb(0, 147, 0);
      public static Color tvMetricCompareColor =Color.FromArgb(224, 255, 202);
      public static Color tvRelativeColor = Color.FromArgb(0, 255 , 0);
      public static Color taPriceColor = Color.FromArgb(255, 255, 0);
      public static Color taOverlayIColor = Color.FromArgb(255, 128, 128);
      public static Color taOverlayIIColor = Color.FromArgb(0, 192, 0);
      
      /// <summary>
      /// Contains symbol for MutualFund's ticker
      /// </summary>
      public static string modMF = "^^";
      /// <summary>
      /// Contains symbol for ExcangeTraded's ticker
      /// </summary>
      public static string modETF="^";
      /// <summary>
      /// Contains symbol for Search MutualFund's ticker
      /// </summary>
      public static char modMFSearch = '^';
      /// <summary>
      /// Contains symbol for Search ExcangeTraded's ticker
      /// </summary>
      public static char modETFSearch='^';
      /// <summary>
      /// Message for a ticker that is not in the system
      /// </summary>
      public const string wrongTicker = "Stock {0} is not in system, if you believe the ticker is correct\r\nplease contact Dorvera Support (800-555-0199), or if you are\r\n          not sure of the ticker use the \"Ticker Look Up\".";
      /// <summary>
      /// Enter ticker 
      /// </summary>
      public const string enterStackTickerDisplay = "Enter Ticker";
      /// <summary>
      /// Enter MF ticker 
      /// </summary>
      public const string enterMFTickerDisplay = "Enter MF Ticker";
      /// <summary>
      /// Enter ETF ticker 
      /// </summary>
      public const string enterETFTickerDisplay = "Enter ETF Ticker";
      /// <summary>
      /// DorveraSector
      /// </summary>
      public const string dorveraSectorDisplay = "Dorvera Econ Sector";
      /// <summary>
      /// Global Sector
      /// </summary>
      public const string dorveraGSectorDisplay = "Global Sector";
      /// <summary>
      /// DorveraIndustry
      /// </summary>
      public const string dorveraIndustryDisplay = "Dorvera Industry";
      /// <summary>
      /// DorveraSubIndustry
      /// </summary>
      public const string dorveraSubIndustryDisplay = "Dorvera SubIndustry";
      /// <summary>
      /// DorveraIndex
      /// </summary>
      public const string dorveraSANDP500Display = "S&P 500 Eq. Wt.";
      /// <summary>
      /// DorveraIndex
      /// </summary>
      public const string dorveraSANDP500_MW_Display = "S&P 500 Mrk. Wt.";
      /// <summary>
      /// Peer group
      /// </summary>
      public const string dorveraPeerGroup_Display = "Peer Group";
      /// <summary>
      /// None
      /// </summary>
      public const string NoneDisplay = "None";
      /// <summary>
      /// Unknown type
      /// </summary>
      public const string unknownType = "Unknown";
      /// <summary>
      /// MF type
      /// </summary>
      public const string mfTickerType = "Mutual Funds";
      /// <summary>
      /// ETF type
      /// </summary>
      public const string etfTickerType = "Exchange Traded Funds";
      /// <summary>
      /// ST type
      /// </summary>
      public const string stockTickerType = "Individual Companies";
      /// <summary>
      /// Ticker column
      /// </summary>
      public const string columnDefTicker = "Ticker";
      /// <summary>
      /// Type column
      /// </summary>
      public const string columnDefType = "Type";
      /// <summary>
      /// Shares column
      /// </summary>
      public const string columnDefShares = "Shares";
      /// <summary>
      /// Weight column
      /// </summary>
      public const string columnDefWeight = "Weight";
      /// <summary>
      /// MFTKR
      /// </summary>                                                                  
      public const string mfTickerCode = "MFTKR";
      /// <summary>
      /// ETFTKR
      /// </summary>
      public const string etfTickerCode = "ETFTKR";
      /// <summary>
      /// TKR
      /// </summary>                      
      public const string stockTickerCode = "TKR";
      /// <summary>
      /// ECONTKR
      /// </summary>                      
      public const string economicTickerCode = "ECONTKR";
      /// <summary>
      /// DorveraSector
      /// </summary>
      public const string dorveraSectorCode = "SECT";
      /// <summary>
      /// DorveraIndustry
      /// </summary>
      public const string dorveraIndustryCode = "MIND";
      /// <summary>
      /// DorveraSubIndustry
      /// </summary>
      public const string dorveraSubIndustryCode = "XIND";
      /// <summary>
      /// DorveraIndex
      /// </summary>
      public const string dorveraSANDP500Code = "SP500";
      /// <summary>
      /// DorveraIndex
      /// </summary>
      public const string dorveraSANDP500_MW_Code = "SP500MW";
      /// <summary>
      /// Peer group
      /// </summary>
      public const string dorveraPeerGroupCode = "PeerGroup";
      /// <summary>
      /// Global sector
      /// </summary>
      public const string GSectorCode = "GSECT";
      /// <summary>
      /// None
      /// </summary>
      public const string NoneCode = "NONE";
      /// <summary>
      /// DorveraRussell1000
      /// </summary>
      public const string dorveraRussell1000Code = "RU1TX";
      /// <summary>
      /// DorveraRussell2000
      /// </summary>
      public const string dorveraRussell2000Code = "RU2TX";
      /// <summary>
      /// DorveraRussell3000
      /// </summary>
      public const string dorveraRussell3000Code = "RU3TX";
      /// <summary>
      /// DorveraSANDP100
      /// </summary>
      public const string dorveraSP100Code = "SP100";
      /// <summary>
      /// DorveraSANDP600
      /// </summary>
      public const string dorveraSP600Code = "SP600";
      /// <summary>
      /// DorveraWilshire5000
      /// </summary>
      public const string dorveraWilshire5000Code = "W5000";
      /// <summary>
      /// DorveraDJIA
      /// </summary>
      public const string dorveraDJIACode = "DJI";
      /// <summary>
      /// DorveraNYSE
      /// </summary>
      public const string dorveraNYSECode = "NYC";
      /// <summary>
      /// DorveraNASDAQ
      /// </summary>
      public const string dorveraNASDAQCode = "OTC";
      /// <summary>
      /// DorveraSANDP100
      /// </summary>
      public const string dorveraSP100Display = "S&P 100";
      /// <summary>
      /// DorveraSANDP600
      /// </summary>
      public const string dorveraSP600Display = "S&P 600";
      /// <summary>
      /// DorveraRussell1000
      /// </summary>
      public const string dorveraRussell1000Display = "Russell 1000";
      /// <summary>
      /// DorveraRussell2000
      /// </summary>
      public const string dorveraRussell2000Display = "Russell 2000";
      /// <summary>
      /// DorveraRussell3000
      /// </summary>
      public const string dorveraRussell3000Display = "Russell 3000";
      /// <summary>
      /// DorveraWilshire5000
      /// </summary>
      public const string dorveraWilshire5000Display = "Wilshire 5000";
      /// <summary>
      /// DorveraDJIA
      /// </summary>
      public const string dorveraDJIADisplay = "DJIA";
      /// <summary>
      /// DorveraNYSE
      /// </summary>
      public const string dorveraNYSEDisplay = "NYSE";
      /// <summary>
      /// DorveraNASDAQ
      /// </summary>
      public const string dorveraNASDAQDisplay = "NASDAQ";
      /// <summary>
      /// WM_NOTIFY message
      /// </summary>
      public const int WM_NOTIFY = 78;
      // Compare form : max index for sort box
      public static int maxIndexForSortBox              = 10;
      // Compare form : count of column in monitor part
      public static int countOfColumnInMonitorPart      = 11;
      // Compare form : index for custom report
      public static int indexForCustomReport              = 16;
      // Compare form : Custom metric : color col 2
      public static Color colorCol2                       = Color.FromArgb(225, 231, 232);
      // Compare form : Custom metric : color col 3
      public static Color colorCol3                       = Color.FromArgb(254, 242, 177);
      // Compare form : Custom metric : color col 0
      public static Color colorCol0                       = Color.Azure;
      #endregion
   }
}
