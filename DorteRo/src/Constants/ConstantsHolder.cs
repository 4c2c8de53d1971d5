using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.DirectoryServices;

using System.Runtime.InteropServices;
using System.Drawing;
using Infragistics.Shared.Serialization;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json;
using DorteRo.commonGUI;



namespace DorteRo.Constants
{
    /// <summary>
    /// The program access keys/other intesting information
    /// </summary>
    public sealed class ConstantsHolder
    {
        #region General Constants

        /// <summary>
        /// Default Home Page Key
        /// </summary>
        public const string defaultHomePageKey = "002";
        /// <summary>
        /// Key of top view center with name "TopView Central (Main)"
        /// Not Personal Mutual Fund
        /// </summary>
        public const string topMFViewCenterKeyMain = "MFTopViewCentralMain";
        /// <summary>
        /// Key of top view center with name "TopView Central (Main)"
        /// Not Mutual Fund
        /// </summary>
        public const string topViewCenterKeyMain = "TopViewCentralMain";
        /// <summary>
        /// Key of top view center with name "TopView Central (Aggregate Compare)"
        /// </summary>
        public const string topViewCenterKeyCompareAggregate = "TopViewCentralAggregateCompare";
        /// <summary>
        /// Key of top view center with name "TopView Central (Compare)"
        /// </summary>
        public const string topViewCenterKeyCompare = "TopViewCentralCompare";
        /// <summary>
        /// Key of top view center with name "TopView Central (Custom Metrics)"
        /// </summary>
        public const string topViewCenterKeyCustomMetrics = "TopViewCentralCustomMetrics";
        /// <summary>
        /// Program Title
        /// </summary>
        public const string programTitle = "Dorvera Research System";
        /// <summary>
        /// Standard Footer
        /// </summary>
        public const string standardFoter = "Copyright © 2007-2025 DorteRo, Inc. All Rights reserved.";

        #endregion

        #region File names and formats for client/service interactions
        /// <summary>
        /// PortfolioStation library
        /// </summary>
        public const string PortfolioStationDataBaseName = "ZRSWorkingPortfolios.xml";
        /// <summary>
        /// Pattern of working manual snapshot date  (same as "ZRS51.Constants.ConstantsHolder.manualShapShotDateOld")
        /// </summary>
        public const string manualShapShotDate = "Model";
        /// <summary>
        /// Pattern of working manual snapshot date  (same as "ZRS51.Constants.ConstantsHolder.manualShapShotDate")
        /// </summary>
        public const string manualShapShotDateOld = "Manual";
        /// <summary>
        /// Pattern of the path to the file which contains information about used universes in MM and 
        ///  "{0}" - temp directory
        /// </summary>
        public const string pathToZRS51UniversesMM = @"{0}\Temp\ZRS51UniversesMM.xml";
        /// <summary>
        /// Pattern of the path to the file which contains information about used universes in PS and 
        /// "{0}" - temp directory
        /// </summary>
        public const string pathToZRS51UniversesPS = @"{0}\Temp\ZRS51UniversesPS.xml";
        /// <summary>
        /// Pattern of the path of the zip archive with last troubleshooting data and the path to temp directory file
        /// "{0}" - temp directory
        /// "{1}" - login name
        /// </summary>
        public const string troubleshootCrachFileNamePattern = @"{0}\TroubleshootCrashData{1}.zip";
        /// <summary>
        /// Pattern of the path of the zip archive with troubleshooting data and the path to temp directory file
        /// </summary>
        public const string troubleshootFileNamePattern = @"{0}\TroubleshootData.zip";
        /// <summary>
        /// Pattern of the path of the zip archive with troubleshooting data before start and the path to temp directory file
        /// </summary>
        public const string preStartTroubleshootFileNamePattern = @"{0}\PreStartTroubleshootData.zip";
        /// <summary>
        /// Pattern of the request file name
        /// "{0}" - temp directory
        /// "{1}" - internal session number
        /// "{2}" - request window key
        /// "{3}" - subview key
        /// "{4}" - auto refreshing counter
        /// </summary>
        public const string requestFileNamePattern = @"{0}\Temp\request_{1}_{2}_{3}_{4}.rqs";
        /// <summary>
        /// Pattern of the response file name
        /// "{0}" - temp directory
        /// "{1}" - internal session number
        /// "{2}" - request window key
        /// "{3}" - subview key
        /// "{4}" - auto refreshing counter
        /// </summary>
        public const string responseFileNamePattern = @"{0}\Temp\response_{1}_{2}_{3}_{4}.rsp";
        /// <summary>
        /// Pattern of the request Agg file name
        /// "{0}" - temp directory
        /// "{1}" - internal session number
        /// "{2}" - request window key
        /// "{3}" - subview key
        /// "{4}" - auto refreshing counter
        /// </summary>
        public const string requestFileNamePatternAgg = @"{0}\Temp\request_{1}_{2}_{3}_{4}.rqs_a";
        /// <summary>
        /// Pattern of the response Agg file name
        /// "{0}" - temp directory
        /// "{1}" - internal session number
        /// "{2}" - request window key
        /// "{3}" - subview key
        /// "{4}" - auto refreshing counter
        /// </summary>
        public const string responseFileNamePatternAgg = @"{0}\Temp\response_{1}_{2}_{3}_{4}.rsp_a";
        /// <summary>
        /// Pattern of the Tools and Settings request file name
        /// "{0}" - temp directory
        /// "{1}" - internal session number
        /// "{2}" - request window key
        /// "{3}" - custom view window key
        /// "{4}" - subview key
        /// "{5}" - auto refreshing counter
        /// </summary>
        public const string requestTSFileNamePattern = @"{0}\Temp\TS_request_{1}_{2}_{3}_{4}_{5}.rqs";
        /// <summary>
        /// Pattern of the Tools and Settings response file name
        /// "{0}" - temp directory
        /// "{1}" - internal session number
        /// "{2}" - request window key
        /// "{3}" - custom view window key
        /// "{4}" - subview key
        /// "{5}" - auto refreshing counter
        /// </summary>
        public const string responseTSFileNamePattern = @"{0}\Temp\TS_response_{1}_{2}_{3}_{4}_{5}.rsp";
        /// <summary>
        /// Pattern of the login request file name
        /// "{0}" - temp directory
        /// "{1}" - internal session number
        /// </summary>
        public const string loginRequestFileNamePattern = @"{0}\Temp\loginRequest_{1}.rqs";
        /// <summary>
        /// Pattern of the login response file name
        /// "{0}" - temp directory
        /// "{1}" - internal session number
        /// </summary>
        public const string loginResponseFileNamePattern = @"{0}\Temp\loginResponse_{1}.rsp";
        /// <summary>
        /// Pattern of the Pitch Book temp directory file name
        /// "{0}" - temp directory
        /// "{1}" - current time in MM_dd_yyyy_HH_mm_ss format
        /// </summary>
        public const string chartBookTempPattern = @"{0}\Temp\Pitch Book {1}.repdef";
        /// <summary>
        /// Pattern of full mutual fund universe request file name
        /// "{0}" - temp directory
        /// </summary>
        public const string responseMutualFundsUniverseFullFileNamePattern = @"{0}\Temp\MutualFundsUniverseResponse.rsp";
        /// <summary>
        /// Pattern of full mutual fund universe request file name
        /// "{0}" - temp directory
        /// </summary>
        public const string responseExchangeTradedFundsUniverseFullFileNamePattern = @"{0}\Temp\ExchangeTradedFundsUniverseResponse.rsp";
        /// <summary>
        /// Pattern of full stock universe request file name
        /// "{0}" - temp directory
        /// </summary>
        public const string responseUniverseFullFileNamePattern = @"{0}\Temp\universeComplitedResponse.rsp";
        /// <summary>
        /// Pattern of full stock universe request file name
        /// "{0}" - temp directory
        /// </summary>
        public const string responseUniverseFullCNDFileNamePattern = @"{0}\Temp\universeCNDComplitedResponse.rsp";
        /// <summary>
        /// Pattern of full stock universe request file name
        /// "{0}" - temp directory
        /// </summary>
        public const string responseUniverseHistoryFileNamePattern = @"{0}\Temp\universeHistory_ZBT_DAY_Response.rsp";
        /// <summary>
        /// Pattern of responce from zrserver on getting Mutual Fund Descriptions request file name
        /// "{0}" - temp directory
        /// "{1}" - login name
        /// </summary>
        public const string responseMFFundDescriptionFileNamePattern = @"{0}\Temp\{1}MutualFundsDescription.rsp";
        /// <summary>
        /// Pattern of responce from zrserver on getting Mutual Fund Holidings request file name
        /// "{0}" - temp directory
        /// "{1}" - login name
        /// </summary>
        public const string responseMFFundHoldingsFileNamePattern = @"{0}\Temp\{1}MutualFundsHoldings.rsp";
        /// <summary>
        /// Pattern for get response from service for MF and ETF Ranking Screen
        /// {0} - temp folder
        /// {1} - login
        /// </summary>
        public const string responseMFFundRWScreenFilePattern = @"{0}\Temp\{1}_MF_RW_Screen.rsp";
        /// <summary>
        /// Pattern of the path  of the copy of universe file for temp directory
        /// "{0}" - custom variables directory
        /// </summary>
        public const string copyOfUniverseFileNamePattern = @"{0}\UNIV.LST";
        /// <summary>
        /// Pattern of the path of the mutual funds universe lst-file
        /// "{0}" - custom variables directory
        /// </summary>
        public const string originalMutualFundsUniversePattern = @"{0}\MutualFundsUniverse.lst";
        /// <summary>
        /// Pattern of the path of the ETF universe lst-file
        /// "{0}" - custom variables directory
        /// </summary>
        public const string originalExchangeTradedFundsUniversePattern = @"{0}\ExchangeTradedFundsUniverse.lst";
        /// <summary>
        /// Pattern of the path of the universe dir
        /// "{0}" - custom variables directory
        /// </summary>
        public const string originalCompaniesUniversePattern = @"{0}\CompaniesUniverse.lst";
        /// <summary>
        /// Pattern of the path of the universe CND dir
        /// "{0}" - custom variables directory
        /// </summary>
        public const string originalCompaniesCNDUniversePattern = @"{0}\CompaniesCNDUniverse.lst";
        /// <summary>
        /// Pattern of the path of the universe Hiostry dir
        /// "{0}" - custom variables directory
        /// </summary>
        public const string originalHistoryUniversePattern = @"{0}\HistoryUniverse.lst";
        /// <summary>
        /// Pattern of the path to Indexes Description file
        /// "{0}" - custom variables directory
        /// </summary>
        public const string indexesDescriptionPattern = @"{0}\INDEXES_DBS_Description.cfg";
        /// <summary>
        /// Pattern of the path to Econ File
        /// "{0}" - custom variables directory
        /// </summary>
        public const string economicOvlListDescriptionPattern = @"{0}\EconOvlList_Description.cfg";
        /// <summary>
        /// Pattern of the path to Stock Ovs File
        /// "{0}" - custom variables directory
        /// </summary>
        public const string stockOvlListDescriptionPattern = @"{0}\StockOvl_Description.cfg";
        /// <summary>
        /// Pattern of the path to SynonymsFile
        /// </summary>
        public const string searchSynonymsPattern = @"{0}\SearchSynonyms.xml";
        /// <summary>
        /// Pattern of the zrs response file name for information on User rights
        /// "{0}" - temp directory
        /// </summary>
        public const string responseListOfUserRightsFileNamePattern = @"{0}\Temp\List_Of_User_Rights_To_ZRS51_And_Elements.rsp";
        /// <summary>
        /// Pattern of the zrs transaction log directory file path
        /// "{0}" - temp directory
        /// </summary>
        public const string transactionLogFileNamePattern = @"{0}\Temp\TransactionLog.log";

        /// <summary>
        /// Pattern of the zrs thread handle log file path
        /// "{0}" - temp directory
        /// </summary>
        public const string handleLogFileNamePattern = @"{0}\Temp\HandelLog.log";

        /// <summary>
        /// Pattern of the zrs reports in queue log file path
        /// "{0}" - temp directory
        /// </summary>
        public const string RequestsReportFileNamePattern = @"{0}\Temp\RequestsReport.log";

        /// <summary>
        /// Pattern of the zrs request records log file path
        /// "{0}" - temp directory
        /// </summary>
        public const string requestRecordLogFileNamePattern = @"{0}\Temp\RequestsRecordCache.cch";
        /// <summary>
        /// Pattern of the Stack Monitor templates(and Exclusion Rules) directory path
        /// "{0}" - custom variables directory
        /// </summary>
        public const string customVariablesPathPattern = @"{0}\Inputs";
        /// <summary>
        /// Pattern of the custom variables DB directory path
        /// "{0}" - custom variables directory
        /// </summary>
        public const string customVariablesDBPathPattern = @"{0}\Ports";
        /// <summary>
        /// Pattern of the cache directory path
        /// "{0}" - custom variables directory
        /// </summary>
        public const string cachePathPattern = @"{0}\Temp";
        /// <summary>
        /// Pattern of the Portfolio Monitor templates directory path
        /// "{0}" - custom variables directory
        /// </summary>
        public const string monitotPathPattern = @"{0}\MarketMonitor";
        /// <summary>
        /// Pattern of the path to the dirrectory for news
        /// "{0}" - custom variables directory
        /// </summary>                                      
        public const string newsPathPattern = @"{0}\News";
        /// <summary>
        /// Pattern of the path to the dirrectory for saved layouts
        /// "{0}" - custom variables directory
        /// </summary>                                      
        public const string layoutPathPattern = @"{0}\ViewsSavedLayout";
        /// <summary>
        /// Pattern of the path to the cached input files for external requests(For External Requests feature)
        /// "{0}" - cacheInputExternalRequests directory
        /// "{1}" - login
        /// </summary>   
        public const string cacheInputExternalRequestDirectoryPattern = @"{0}\{1}";
        /// <summary>
        /// Pattern of the path to the cached output images for external requests(For External Requests feature)
        /// "{0}" - cacheOutputExternalRequests directory
        /// "{1}" - login
        /// "{2}" - request name
        /// </summary>   
        public const string cacheOutputExternalRequestPattern = @"{0}\{1}\{2}.png";
        /// <summary>
        /// Pattern of the export data to excel temp directory file name
        /// "{0}" - temp directory
        /// "{1}" - internal session number
        /// "{2}" - request window key
        /// "{3}" - subview key
        /// "{4}" - auto refreshing counter
        /// "{5}" - datastinapropr element id
        /// </summary>      
        public const string exportDataToExcelFileNamePattern = @"{0}\Temp\exportDataToExcel_{1}_{2}_{3}_{4}_{5}.csv";
        /// <summary>
        /// Same placeholders as exportDataToExcelFileNamePattern: temp directory, session number,
        /// window key, subview key, refresh counter and element id. The two share a base name and
        /// differ only in the .xls extension, so a CSV export and a table export for the same keys
        /// do not overwrite each other.
        /// </summary>
        public const string exportTableDataToExcelFileNamePattern = @"{0}\Temp\exportDataToExcel_{1}_{2}_{3}_{4}_{5}.xls";
        /// <summary>
        /// Pattern of the application log file name
        /// "{0}" - custom variables directory
        /// "{1}" - login name
        /// </summary>      
        public const string logFileNamePattern = @"{0}\Logs\ZRS5_{1}.log";
        /// <summary>
        /// Pattern of the application log backup directory file path
        /// "{0}" - custom variables directory
        /// </summary>      
        public const string logsBackUpDirPattern = @"{0}\Logs\LogsBackUp";
        /// <summary>
        /// Pattern of the application logs directory file path
        /// "{0}" - custom variables directory
        /// </summary>      
        public const string logsDirPattern = @"{0}\Logs";
        /// <summary>
        /// Pattern of the currnt state of the list of active tickers for exported custom reports PA chart
        /// "{0}" - temp directory
        /// </summary>                                      
        public const string activeTickersListForCustumReportsPattern = @"{0}\Temp\ActiveTkrs.zir";
        /// <summary>
        /// Pattern of the file name to request the default peer group for ticker
        /// "{0}" - temp directory
        /// "{1}" - ticker 
        /// </summary>                                      
        public const string responseDefaultPeerGroupFileNamePattern = @"{0}\Temp\defPeerGroupFor_{1}.rsp";
        /// <summary>
        /// Pattern of the file name to aggragate compare on client
        /// "{0}" - temp directory
        /// "{1}" - request name 
        /// </summary> 
        public const string responseCompareByPeerGroupFileNamePattern = @"{0}\Temp\responseCompareByPeerGroup_{1}.rsp";
        /// <summary>
        /// Pattern of the file name to aggragate compare on server 
        /// "{0}" - temp directory
        /// "{1}" - request name 
        /// </summary> 
        public const string requestCompareByPeerGroupFileNamePattern = @"{0}\Temp\requestCompareByPeerGroup_{1}.rsp";
        /// <summary>
        /// Pattern of the file name to request for view by OVID's
        /// "{0}" - temp directory
        /// "{1}" - windows Id 
        /// </summary> 
        public const string responseTopViewCenterByZRATIOSFileNamePattern = @"{0}\Temp\responseTopViewCenterByZRATIOS_{1}.rsp";
        /// <summary>
        /// Pattern of the file name to request the response for view by OVID's
        /// "{0}" - temp directory
        /// "{1}" - windows Id 
        /// </summary> 
        public const string requestTopViewCenterByZRATIOSFileNamePattern = @"{0}\Temp\requestTopViewCenterByZRATIOS_{1}.rsp";
        /// <summary>
        /// Pattern of the custom peer group db directory path
        /// "{0}" - custom variables directory
        /// </summary>
        public const string customPeerGroupDirectoryPattern = @"{0}\CustomPeerGroup";
        /// <summary>
        /// Pattern of the ticker custom peer group db directory path
        /// "{0}" - custom variables directory
        /// "{1}" - ticker
        /// </summary>
        public const string customTickerPeerGroupDirectoryPattern = @"{0}\CustomPeerGroup\{1}PeerGroup";
        /// <summary>
        /// Pattern of the custom views db directory path
        /// "{0}" - custom variables directory
        /// </summary>
        public const string customViewsDirectoryPattern = @"{0}\CustomViews";
        /// <summary>
        /// Pattern of the file name for saving and geting last state of views
        /// "{0}" - saved layout directory
        /// "{1}" - key of tab 
        /// </summary> 
        public const string viewsSavedLayoutFilePattern = @"{0}\ViewsSavedLayout\{1}";
        /// <summary>
        /// Path to the saved layout dir
        /// "{0}" - Inputs directory
        /// </summary>
        public const string savedLayoutDir = @"{0}\ViewsSavedLayout";
        /// <summary>
        /// Pattern of the custom views db tutorial, SP and demo directory path
        /// "{0}" - custom variables directory
        /// </summary>
        public const string dorveraCustomViewsDirectoryPattern = @"{0}\ZacksCustomViews";
        /// <summary>
        /// Pattern of the file name of the saved price action view chart in custom view for custom views
        /// "{0}" - custom views folder
        /// "{1}" - login key
        /// </summary> 
        public const string savedCustomViewPriceActionViewIntChartFilePattern = @"{0}\CustomViews\PAChart{1}.part";
        /// <summary>
        /// Pattern of the file name of the saved interactive chart in custom view for custom views
        /// "{0}" - custom views folder
        /// "{1}" - login key
        /// </summary> 
        public const string savedCustomViewIntChartFilePattern = @"{0}\CustomViews\IntChart{1}.part";
        /// <summary>
        /// Pattern of the file name of the saved Four Lines view chart in custom view for custom views
        /// "{0}" - Program folder
        /// "{1}" - login key
        /// </summary> 
        public const string savedCustomViewFourLinesFilePattern = @"{0}\ZRS51\FourLines{1}.part";
        /// <summary>
        /// Pattern of the file name for saving and geting last state of views
        /// "{0}" - saved state directory
        /// "{1}" - key of tab 
        /// </summary> 
        public const string viewsSavedInternalStateFilePattern = @"{0}\ViewsSavedState\{1}";
        /// <summary>
        /// Path to the saved internal state dir
        /// "{0}" - Inputs directory
        /// </summary>
        public const string viewsSavedInternalStateDir = @"{0}\ViewsSavedState";
        /// <summary>
        /// Pattern of the file name of the saved interactive chart in custom view for temporal purposes
        /// "{0}" - zrs51 folder
        /// </summary> 
        public const string priceActionViewChartAsPartOfCustomViewTempSavedInternalStateFilePattern = @"{0}\Inputs\PA__T.temp";
        /// <summary>
        /// Pattern of the file name of the saved interactive chart in custom view for temporal purposes
        /// "{0}" - zrs51 folder
        /// </summary> 
        public const string priceActionViewChartTemporalySavedInternalStateFilePattern = @"{0}\Inputs\PA__T.temp";
        /// <summary>
        /// Pattern of the file name of the saved interactive chart in custom view for temporal purposes
        /// "{0}" - zrs51 folder
        /// </summary> 
        public const string interactiveChartAsPartOfCustomViewTempSavedInternalStateFilePattern = @"{0}\Inputs\T__T.temp";
        /// <summary>
        /// Pattern of the file name of the saved interactive chart in custom view for temporal purposes
        /// "{0}" - zrs51 folder
        /// </summary> 
        public const string interactiveChartTemporalySavedInternalStateFilePattern = @"{0}\Inputs\T__T.temp";
        /// <summary>
        /// Pattern of the file name of the saved interactive chart in custom view for temporal purposes
        /// "{0}" - zrs51 folder
        /// </summary> 
        public const string mfMainChartTemporalySavedInternalStateFilePattern = @"{0}\Inputs\MFT__T.temp";
        /// <summary>
        /// Pattern of the file name of the saved internal state of MF vrs MF chart
        /// "{0}" - zrs51 folder
        /// </summary> 
        public const string mfFundVrsFundChartSavedInternalStateFilePattern = @"{0}\Inputs\MFvrsMF.fvf";
        /// <summary>
        /// Pattern of the file name of the saved internal state of ZR ETF charts
        /// "{0}" - zrs51 folder
        /// </summary> 
        public const string technicalIndicatorsAndOverlaysChartSavedInternalStateFilePattern = @"{0}\Inputs\technicalIndicatorsAndOverlaysChart.state";
        /// <summary>
        /// Pattern of the file name of the saved internal state of PMI chart
        /// "{0}" - zrs51 folder
        /// </summary> 
        public const string pmiChartSavedInternalStateFilePattern = @"{0}\Inputs\PMIChart.state";
        /// <summary>
        /// Pattern of the file name of the saved internal state of DorveraRankChart chart
        /// "{0}" - zrs51 folder
        /// </summary> 
        public const string dorveraRankSavedInternalStateFilePattern = @"{0}\Inputs\DorveraRankChart.state";
        /// <summary>
        /// Pattern of the file name of the saved internal state of InsiderRankChart chart
        /// "{0}" - zrs51 folder
        /// </summary> 
        public const string insiderRankInternalStateFilePattern = @"{0}\Inputs\InsiderRankChart.state";
        /// <summary>
        /// Pattern of the file name of the saved company news
        /// "{0}" - News folder
        /// "{1}" - login key
        /// </summary> 
        public const string companyNewsFilePattern = @"{0}\News\TS_News_{1}.txt";
        /// <summary>
        /// Pattern of the name of report package
        /// "{0}" - Inputs folder
        /// "{1}" - name of package
        /// </summary> 
        public const string reportPackagePattern = @"{0}\Inputs\{1}.pckg";
        /// <summary>
        /// Pattern of the file name of the saved Custom Metrics
        /// "{0}" - Root folder
        /// </summary> 
        public const string customMetricsPattern = @"{0}\CustomMetrics.xml";
        /// <summary>
        /// Pattern of the file name of the default Custom Metrics
        /// "{0}" - Root folder
        /// </summary> 
        public const string customMetricsDefaultPattern = @"{0}\CustomMetricsDefault.xml";
        /// <summary>
        /// Pattern of the file name of the saved Statistic
        /// "{0}" - Root folder
        /// </summary> 
        public const string statisticPattern = @"{0}\StatMetrics.mtr";
        /// <summary>
        /// Pattern of the file name of the saved Exceptions History
        /// "{0}" - Root folder
        /// </summary> 
        public const string exceptionsHHistoryPattern = @"{0}\ExceptionsHistory.hist";
        /// <summary>
        /// Pattern of the file name of the saved Performance
        /// "{0}" - Root folder
        /// </summary> 
        public const string performancePattern = @"{0}\PerformanceMetrics.mtr";
        /// <summary>
        /// Pattern of the file name of the saved Custom Colors
        /// "{0}" - Root folder
        /// </summary> 
        public const string customColorsPattern = @"{0}\CustomColors.txt";
        /// <summary>
        /// Pattern of the path to the dirrectory for Custom Navigation
        /// "{0}" - root directory
        /// </summary>                                      
        public const string customNavigationDirectoryPattern = @"{0}\CustomNavigation";
        /// <summary>
        /// Patern of the path to the file for Custom Navigation
        /// "{0}" - CustomNavigation directory
        /// "{1}" - login
        /// </summary>
        public const string navigationPattern = @"{0}\{1}";
        /// <summary>
        /// Pattern of the file name of the response of the request for Report Builder Export Document
        /// "{0}" - root folder
        /// "{1}" - login key
        /// "{2}" - request name
        /// "{3}" - ticker name
        /// "{4}" - is standardzed
        /// </summary> 
        public const string responseForDatailedStandardized = @"{0}\Temp\responseForDatailedStandardized_{1}_{2}_{3}_{4}_{5}.rsp";
        /// <summary>
        /// Pattern of the file name of the response of the request for Report Builder Export Document
        /// "{0}" - root folder
        /// "{1}" - login key
        /// "{2}" - request name
        /// "{3}" - ticker name
        /// </summary> 
        public const string responseForDatailedStandardizedEst = @"{0}\Temp\responseForDatailedStandardized_Estimate_{1}_{2}_{3}_{4}.rsp";
        /// <summary>
        /// Pattern of the file name of the response of the request for NFM Surprise and Post Earnings Reaction Export Document
        /// "{0}" - root folder
        /// "{1}" - login key
        /// "{2}" - request name
        /// "{3}" - ticker name
        /// </summary> 
        public const string responseForNFMSurprise = @"{0}\Temp\responseForNFMSurprise{1}_{2}_{3}.rsp";
        /// <summary>
        /// Default key of Custom views tab
        /// </summary>
        public const string customViewsTabKey = "000";
        /// <summary>
        /// Default key of Custom views by user
        /// </summary>
        public const string customViewsItemKey = "-001";
        /// <summary>
        /// Default key of Custom views by user
        /// </summary>
        public const string customViewsItemSinchPath = "000#-001";
        #endregion

        #region Parameters of requests to server
        /// <summary>
        /// Dorvera composite client
        /// </summary>
        public const string zrs5CompositeUser = "zrs5comp";
        /// <summary>
        /// Parameter "do" of login request
        /// </summary>
        public const string loginData = "login_zrs51";
        /// <summary>
        /// Login - User Password requests
        /// </summary>
        public const string loginUserPassword = "{0}:{1}";
        /// <summary>
        /// TS login - User Password requests
        /// </summary>
        public const string TS_userNamePassword = "{0}:{1}";
        /// <summary>
        /// Client for peer group home page
        /// </summary>
        public const string defaultPeerGroupClient = "zrs_ica";
        /// <summary>
        /// Parameter "mode" of login request
        /// </summary>
        public const string loginClient = "zrs5_sys";
        /// <summary>
        /// Parameter "mode" of universe request
        /// </summary>
        public const string client = "ica_zxl";
        /// <summary>
        /// Parameter "mode" of mutual funds & ETF requests
        /// </summary>
        public const string universe_client = "ica_rw";
        /// <summary>
        /// Parameter "mode" of mutual funds & ETF requests
        /// </summary>
        public const string TS_client = "ica_ica";
        /// <summary>
        /// Delimitter for compare requests
        /// </summary>
        public const char tab = '\t';
        /// <summary>
        /// Delimitter for data splitting
        /// </summary>
        public const char split = '|';
        /// <summary>
        /// Divider for decimal part
        /// </summary>
        public const char comma = ',';
        /// <summary>
        /// Special request 
        /// </summary>
        public const string TS_RequestByCalcTest = "TAT_IBM_DBZHE_15";
        /// <summary>
        /// Pattern of Tools and settings request
        /// {0} - Company ticker
        /// {1} - Company list flag 'C'(Composite) or 'I'(Individual)
        /// {2} - TS_DataBases code
        /// </summary>
        public const string TS_RequestByItem = "TAT_{0}_{1}_{2}";
        /// <summary>
        /// Pattern of Tools and settings request
        /// {0} - Company ticker
        /// {1} - Company list flag 'C'(Composite) or 'I'(Individual)
        /// {2} - Columns code
        /// </summary>
        public const string TS_RequestByCalc = "TAT_{0}_{1}_[C]({2})";
        /// <summary>
        /// Pattern of Tools and settings request by Custom view
        /// {0} - Dorvera ticker
        /// {1} - Company list flag 'C'(Composite) or 'I'(Individual)
        /// {2} - Company or Composite name
        /// {3} - TS_DataBases code
        /// {4} - Ticker(Comma separated)
        /// </summary>
        public const string TS_AggregateRequestByItem = "MAT_{0}{1}_{2}_{3}_~{4}";
        /// <summary>
        /// Pattern of Tools and settings request by Custom view
        /// {0} - Dorvera ticker
        /// {1} - Company list flag 'C'(Composite) or 'I'(Individual)
        /// {2} - Company or Composite name
        /// {3} - TS_CalculatedItem code
        /// {4} - Ticker(Comma separated)
        /// </summary>
        public const string TS_AggregateRequestByCalc = "MAT_{0}{1}_{2}_[C]({3})_~{4}";
        /// <summary>
        /// Pattern of Custom views request
        /// {0} - Type of view (Dorvera ticker name or "COMPOSIT" for not Dorvera viiews)
        /// {1} - Company list flag 'C'(Composite) or 'I'(Individual)
        /// {2} - Key of viw
        /// {3} - Name of viw
        /// {4} - SubView counter
        /// </summary>
        public const string TS_ChartsByOvrId = "CATO_{0}_{1}_{2}_{3}_{4}";
        /// <summary>
        /// Pattern of Custom views request
        /// {0} - Type of view (Dorvera ticker name or "COMPOSIT" for not Dorvera viiews)
        /// {1} - Company list flag 'C'(Composite) or 'I'(Individual)
        /// {2} - Name of viw
        /// {3} - TS_DataBases code
        /// {4} - SubView counter
        /// </summary>
        public const string TS_ChartsByItem = "CATD_{0}_{1}_{2}_{3}_{4}";
        /// <summary>
        /// Pattern of Custom views request
        /// {0} - Type of view (Dorvera ticker name or "COMPOSIT" for not Dorvera viiews)
        /// {1} - Company list flag 'C'(Composite) or 'I'(Individual)
        /// {2} - Name of viw
        /// {3} - SubView counter
        /// {4} - TS_CalculatedItem code
        /// </summary>
        public const string TS_ChartsByCalc = "CATD_{0}_{1}_{2}_{3}_[C]({4})";                    
        /// <summary>
        /// Pattern of Custom views request for Aggregate Ranking 
        /// {0} - Type of view (Dorvera ticker name or "COMPOSIT" for not Dorvera viiews)
        /// {1} - Company list flag 'C'(Composite) or 'I'(Individual)
        /// {2} - Key of viw
        /// {3} - Name of viw
        /// {4} - SubView counter
        /// </summary>
        public const string TS_TopViewByOvrId = "CATOR_{0}_{1}_{2}_{3}_{4}";
        /// <summary>
        /// Pattern of Custom views request for Aggregate Ranking 
        /// {0} - Type of view (Dorvera ticker name or "COMPOSIT" for not Dorvera viiews)
        /// {1} - Company list flag 'C'(Composite) or 'I'(Individual)
        /// {2} - Name of viw
        /// {3} - TS_DataBases code
        /// {4} - SubView counter
        /// </summary>
        public const string TS_TopViewByItem = "CATDR_{0}_{1}_{2}_{3}_{4}";
        /// <summary>
        /// Pattern of Custom views request for Aggregate Ranking 
        /// {0} - Type of view (Dorvera ticker name or "COMPOSIT" for not Dorvera viiews)
        /// {1} - Company list flag 'C'(Composite) or 'I'(Individual)
        /// {2} - Name of viw
        /// {3} - SubView counter
        /// {4} - TS_CalculatedItem code
        /// </summary>
        public const string TS_TopViewByCalc = "CATDR_{0}_{1}_{2}_{3}_[C]({4})";
        /// <summary>
        /// Pattern of Company request
        /// {0} - Dorvera ticker
        /// {1} - Default peer group flag "*" or blank
        /// {2} - Primary client
        /// </summary>                                   
        public const string TS_RequestByCompany = "OAT_{0}_{1}_{2}";
        /// <summary>
        /// The following formats build per-company price and volume requests for the Tools and
        /// Settings service. The leading letters pick the series: PAT close, POT open, PHT high,
        /// PLT low, VAT volume. {0} and {1} are filled by the callers, and the shown code does not
        /// fix their meaning. As with the other request patterns, underscores separate fields, so
        /// the values put in must not contain '_'.
        /// </summary>
        public const string TS_PriceCloseRequestByCompany = "PAT_{0}_{1}";
        public const string TS_PriceOpenRequestByCompany = "POT_{0}_{1}";
        public const string TS_PriceHighRequestByCompany = "PHT_{0}_{1}";
        public const string TS_PriceLowRequestByCompany = "PLT_{0}_{1}";
        public const string TS_VolumeRequestByCompany = "VAT_{0}_{1}";

        #region history periods, cells and keys named by the views
        // The history period codes kept in ContextBase.HistoryPeriod (see GetFrequencyByInterval), as the
        // period menu items carry them in their Tag (GetHistoryBaseDate reads these).
        public const string month1 = "month1";
        public const string month3 = "month3";
        public const string month6 = "month6";
        public const string year1 = "year1";
        public const string year2 = "year2";
        public const string year3 = "year3";
        public const string year5 = "year5";
        public const string year10 = "year10";
        public const string year15 = "year15";
        public const string year20 = "year20";
        public const string year25 = "year25";
        public const string year30 = "year30";
        public const string max = "max";
        /// <summary>
        /// The end mark of a custom period that runs to the newest data ("start;endDate").
        /// </summary>
        public const string endDate = "endDate";
        /// <summary>
        /// The cell of the main ticker in the request descriptions.
        /// </summary>
        public const string tkrFakeCell = "tkrFakeCell";
        public const string MFPricePerformanceDaily = "MFPricePerformanceDaily";
        public const string MFPricePerformanceDailyMFPricePerformanceMonthly = "MFPricePerformanceDailyMFPricePerformanceMonthly";
        public const int CountOfMonthsInYear = 12;
        public const int CountOfMonthsInQuarter = 3;
        /// <summary>
        /// Tag of the period menu item that asks the user for a start date; it is not stored as a
        /// history period.
        /// </summary>
        public const string custom = "custom";
        /// <summary>
        /// Ids and response keys of the open, high, low and volume series requested next to the close
        /// of a price chart (the price groups of the chart request descriptions).
        /// </summary>
        public const string PriceOpen = "PriceOpen";
        public const string PriceHigh = "PriceHigh";
        public const string PriceLow = "PriceLow";
        public const string Volume = "Volume";
        /// <summary>
        /// initStateKey of the stock and of the ETF price performance chart.
        /// </summary>
        public const string PricePerformance = "PricePerformance";
        public const string EtfPricePerformance = "EtfPricePerformance";
        /// <summary>
        /// Navigation modes under the names some views use, as MainForm.NavigationMode values.
        /// </summary>
        public static class NavigationMode
        {
            public const MainForm.NavigationMode Stock = MainForm.NavigationMode.StockTickers;
        }
        #endregion
        /// <summary>
        /// Unlike the per-company patterns above, this one fixes the second field to I, which is
        /// the 'Individual' list flag used by the other TS patterns, and takes a single argument.
        /// </summary>
        public const string TS_PriceBanchMark = "OAT_I_{0}";
        /// <summary>
        /// Alphabet short version
        /// </summary>
        public const string alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        /// <summary>
        /// Alphabet long version
        /// </summary>
        public const string alphabetLong = " A B C D E F G H I J K L M N O P Q R S T U V W X Y ZAAABACADAEAFAGAHAIAJAKALAMANAOAPAQARASATAUAVAWAXAYAZ";
        #endregion

        #region Peer Group Constants
        /// <summary>
        /// S & P 500 Mrk Wt ticker
        /// </summary>
        public const string tickerSP500MrkWt = "SP5M+";
        /// <summary>
        /// S & P 500 Eq Wt ticker
        /// </summary>
        public const string tickerSP500EqWt = "SP5E+";
        /// <summary>
        /// Feature stack watermark display
        /// </summary>
        public const string enterStackTickerDisplay = "Enter Ticker";
        /// <summary>
        /// Feature stack watermark display
        /// </summary>
        public const string enterMFTickerDisplay = "Enter MF Ticker";
        /// <summary>
        /// Feature stack watermark display
        /// </summary>
        public const string enterETFTickerDisplay = "Enter ETF Ticker";
        /// <summary>
        /// Feature stack watermark display
        /// </summary>
        public const string ETFTickerDisplay = "ETF Ticker";
        /// <summary>
        /// Peer group resultsscreen in the stack features display
        /// </summary>
        public const string dorveraSectorDisplay = "Dorvera Econ Sector";
        /// <summary>
        /// Peer group resultsscreen in the stack features display
        /// </summary>
        public const string dorveraGSectorDisplay = "Global Sector";
        /// <summary>
        /// Peer group resultsscreen in the stack features display
        /// </summary>
        public const string dorveraIndustryDisplay = "Dorvera Industry";
        /// <summary>
        /// Peer group resultsscreen in the stack features display
        /// </summary>
        public const string dorveraSubIndustryDisplay = "Dorvera SubIndustry";
        /// <summary>
        /// Peer group resultsscreen in the stack features display
        /// </summary>
        public const string dorveraSANDP500Display = "S&P 500 ETF Eq (SP5E)";
        /// <summary>
        /// Peer group resultsscreen in the stack features display
        /// </summary>
        public const string dorveraSANDP500_MW_Display = "S&P 500 ETF Mkt (SP5M)";
        /// <summary>
        /// Peer group resultsscreen in the stack features display
        /// </summary>
        public const string dorveraPeerGroup_Display = "Peer Group";
        /// <summary>
        /// Feature stack watermark display
        /// </summary>
        public const string NoneDisplay = "None";
        /// <summary>
        /// Composite name
        /// </summary>
        public const string compositionCode = "COMPOSIT";
        /// <summary>
        /// MF name
        /// </summary>
        public const string mfTickerCode = "MFTKR";
        /// <summary>
        /// ETF name
        /// </summary>
        public const string etfTickerCode = "ETFTKR";    
        /// <summary>
        /// Company name
        /// </summary>
        public const string stockTickerCode = "TKR";
        /// <summary>
        /// Economic Data Name
        /// </summary>
        public const string economicTickerCode = "ECONTKR";
        /// <summary>
        /// Indexes Name
        /// </summary>
        public const string indexesTickerCode = "INDEXESTKR";
        /// <summary>
        /// Dorvera sector peer group code
        /// </summary>
        public const string dorveraSectorCode = "SECT";
        /// <summary>
        /// Dorvera industry peer group code
        /// </summary>
        public const string dorveraIndustryCode = "MIND";
        /// <summary>
        /// Dorvera sub-industry peer group code
        /// </summary>
        public const string dorveraSubIndustryCode = "XIND";
        /// <summary>
        /// S & P 500 peer group code
        /// </summary>
        public const string dorveraSANDP500Code = "SP500";
        /// <summary>
        /// S & P 500 mw peer group code
        /// </summary>
        public const string dorveraSANDP500_MW_Code = "SP500MW";
        /// <summary>
        /// Custom peer group code
        /// </summary>
        public const string dorveraPeerGroupCode = "PeerGroup";
        /// <summary>
        /// GLobal sector peer group code
        /// </summary>
        public const string GSectorCode = "GSECT";
        /// <summary>
        /// None peer group code
        /// </summary>
        public const string NoneCode = "NONE";
        /// <summary>
        /// Composites and indexes Codes
        /// </summary>
        public const string dorveraRussell1000Code = "RU1TX";
        /// <summary>
        /// Composites and indexes Codes
        /// </summary>
        public const string dorveraRussell2000Code = "RU2TX";
        /// <summary>
        /// Composites and indexes Codes
        /// </summary>
        public const string dorveraRussell3000Code = "RU3TX";
        /// <summary>
        /// Composites and indexes Codes
        /// </summary>
        public const string dorveraSP100Code = "SP100";
        /// <summary>
        /// Composites and indexes Codes
        /// </summary>
        public const string dorveraSP600Code = "SP600";
        /// <summary>
        /// Composites and indexes Codes
        /// </summary>
        public const string dorveraWilshire5000Code = "W5000";
        /// <summary>
        /// Composites and indexes Codes
        /// </summary>
        public const string dorveraDJIACode = "DJI";
        /// <summary>
        /// Composites and indexes Codes
        /// </summary>
        public const string dorveraNYSECode = "NYC";
        /// <summary>
        /// Composites and indexes Codes
        /// </summary>
        public const string dorveraNASDAQCode = "OTC";
        /// <summary>
        /// Composites and indexes Codes
        /// </summary>
        public const string dorveraSP100Display = "S&P 100";
        /// <summary>
        /// Composites and indexes Codes
        /// </summary>
        public const string dorveraSP600Display = "S&P 600";
        /// <summary>
        /// Composites and indexes Codes
        /// </summary>
        public const string dorveraRussell1000Display = "Russell 1000";
        /// <summary>
        /// Composites and indexes Codes
        /// </summary>
        public const string dorveraRussell2000Display = "Russell 2000";
        /// <summary>
        /// Composites and indexes Codes
        /// </summary>
        public const string dorveraRussell3000Display = "Russell 3000";
        /// <summary>
        /// Composites and indexes Codes
        /// </summary>
        public const string dorveraWilshire5000Display = "Wilshire 5000";
        /// <summary>
        /// Composites and indexes Codes
        /// </summary>
        public const string dorveraDJIADisplay = "DJIA";
        /// <summary>
        /// Composites and indexes Codes
        /// </summary>
        public const string dorveraNYSEDisplay = "NYSE";
        /// <summary>
        /// Composites and indexes Codes
        /// </summary>
        public const string dorveraNASDAQDisplay = "NASDAQ";
        /// <summary>
        /// Event for refreshing peer group performance chart
        /// </summary> 
        public const int WM_NOTIFY = 0x004E;
        /// <summary>
        /// Event key up
        /// </summary> 
        public const int WM_KEYUP = 0x0101;
        /// <summary>
        /// Event key down
        /// </summary> 
        public const int WM_KEYDOWN = 0x0100;
        #endregion

        #region Stock Ticker Constants
        /// <summary>
        /// Unknown ticker type
        /// </summary>
        public const string unknownType = "Unknown";
        /// <summary>
        /// Mutual Funds
        /// </summary>
        public const string mfTickerType = "Mutual Funds";
        /// <summary>
        /// Exchange Traded Funds
        /// </summary>
        public const string etfTickerType = "Exchange Traded Funds";
        /// <summary>
        /// Stock
        /// </summary>
        public const string stockTickerType = "Individual Companies";
       /// <summary>
        /// Composite
        /// </summary>
        public const string compositeType = "Composite";
        #endregion

        #region Custom Messages
        /// <summary>
        /// Message of bad ticker
        /// </summary>
        public const string wrongTicker = "Stock {0} is not in system, if you believe the ticker is correct\r\nplease contact Dorvera Support (555-010-0100), or if you are\r\n          not sure of the ticker use the \"Ticker Look Up\".";
        /// <summary>
        /// The spaces, tabs and \r\n sequences are hand-placed so each line appears centred in the
        /// message box. Reflowing the text or changing the phone number's length shifts that
        /// alignment. The typographic quotes are part of the displayed text.
        /// </summary>
        public const string wrongCompareTicker = "           “Compare vs.“ ticker symbol must be an individual stock,\r\n\t                     composite or index.\r\n\r\n           ETFs are supported as composites by placing the suffix “.S”\r\n\t                     after the ticker symbol.\r\n\r\n\tPlease enter the appropriate ticker symbol.\r\n\r\n     Contact Dorvera support at (555-010-0100) for further assistance.";
        #endregion

        #region Predefined Templates

        /// <summary>
        /// Name of the predefined templates group
        /// </summary>
        public const string dorveraDefaultGroup = "Dorvera Default Templates";
        /// <summary>
        /// Drawings XML structure for mean line
        /// </summary>
        public const string DrawingsMean = "<ZrsDrawings>" +
              						 "<LineRegression>" +
                                        "<ZrsDrawLineData>" +
   							  				   "</ZrsDrawLineData>" +
                                     "</LineRegression>" +
                                     "<LineFree>" +
                                        "<ZrsDrawLineData>" +
                                        "</ZrsDrawLineData>" +
                                     "</LineFree>" +
                                     "<allFreeLinesIsHided>False</allFreeLinesIsHided>" +
                                     "<mean>True</mean>" +
                                     "<median>False</median>" +
                                  "</ZrsDrawings>";
       /// <summary>
       /// Drawings XML structure for mean and regression lines
       /// </summary>
        public const string DrawingsMeanAndRegression = "<ZrsDrawings>" +
   						                                 "<LineRegression>" +
                                                            "<ZrsDrawLineData>" +
                                                                "<ZrsDrawLineItem>" +
                                                                    "<TypeOfDrawLine>regression</TypeOfDrawLine>" +
                                                                    "<StartX>36616</StartX>" +
                                                                    "<StartY>20.707268179282</StartY>" +
                                                                    "<EndX>42068</EndX>" +
                                                                    "<EndY>9.43934985193751</EndY>" +
                                                                "</ZrsDrawLineItem>" +
   							                                 "</ZrsDrawLineData>" +
                                                         "</LineRegression>" +
                                                         "<LineFree>" +
                                                             "<ZrsDrawLineData>" +
                                                             "</ZrsDrawLineData>" +
                                                         "</LineFree>" +
                                                         "<allFreeLinesIsHided>False</allFreeLinesIsHided>" +
                                                         "<mean>True</mean>" +
                                                         "<median>False</median>" +
                                                      "</ZrsDrawings>";
        /// <summary>
        /// Drawings XML structure for median line
        /// </summary>
        public const string DrawingsMedian = "<ZrsDrawings>" +
                                                "<LineRegression>" +
                                                    "<ZrsDrawLineData>" +
                                                    "</ZrsDrawLineData>" +
                                                "</LineRegression>" +
                                                "<LineFree>" +
                                                    "<ZrsDrawLineData>" +
                                                    "</ZrsDrawLineData>" +
                                                "</LineFree>" +
                                                "<allFreeLinesIsHided>False</allFreeLinesIsHided>" +
                                                "<mean>False</mean>" +
                                                "<median>True</median>" +
                                             "</ZrsDrawings>";
        /// <summary>
        /// Drawings XML structure for median and regression lines
        /// </summary>
        public const string DrawingsMedianAndRegression = "<ZrsDrawings>" +
                                                             "<LineRegression>" +
                                                                 "<ZrsDrawLineData>" +
                                                                     "<ZrsDrawLineItem>" +
                                                                         "<TypeOfDrawLine>regression</TypeOfDrawLine>" +
                                                                         "<StartX>36616</StartX>" +
                                                                         "<StartY>20.707268179282</StartY>" +
                                                                         "<EndX>42068</EndX>" +
                                                                         "<EndY>9.43934985193751</EndY>" +
                                                                     "</ZrsDrawLineItem>" +
                                                                 "</ZrsDrawLineData>" +
                                                             "</LineRegression>" +
                                                             "<LineFree>" +
                                                                 "<ZrsDrawLineData>" +
                                                                 "</ZrsDrawLineData>" +
                                                             "</LineFree>" +
                                                             "<allFreeLinesIsHided>False</allFreeLinesIsHided>" +
                                                             "<mean>False</mean>" +
                                                             "<median>True</median>" +
                                                          "</ZrsDrawings>";
        /// <summary>
        /// Drawings XML structure for regression line
        /// </summary>
        public const string DrawingsRegression = "<ZrsDrawings>" +
                                                    "<LineRegression>" +
                                                        "<ZrsDrawLineData>" +
                                                            "<ZrsDrawLineItem>" +
                                                                "<TypeOfDrawLine>regression</TypeOfDrawLine>" +
                                                                "<StartX>36616</StartX>" +
                                                                "<StartY>20.707268179282</StartY>" +
                                                                "<EndX>42068</EndX>" +
                                                                "<EndY>9.43934985193751</EndY>" +
                                                            "</ZrsDrawLineItem>" +
                                                        "</ZrsDrawLineData>" +
                                                    "</LineRegression>" +
                                                    "<LineFree>" +
                                                        "<ZrsDrawLineData>" +
                                                        "</ZrsDrawLineData>" +
                                                    "</LineFree>" +
                                                    "<allFreeLinesIsHided>False</allFreeLinesIsHided>" +
                                                    "<mean>False</mean>" +
                                                    "<median>False</median>" +
                                                 "</ZrsDrawings>";
        #endregion

        #region Temporar values
        /// <summary>
        /// immediately Shut Down without messages if true
        /// </summary>
        public static bool immediatelyShutDown = false;
        /// <summary>
        /// Date and time of porgram run
        /// </summary>
        public static DateTime beginProgram = DateTime.Now;
        /// <summary>
        /// Operating system
        /// </summary>
        public static OperatingSystem OS = null;
        /// <summary>
        /// Main form
        /// </summary>
        public static MainForm mainForm = null;        
        /// <summary>
        /// Common timeOut for requests
        /// </summary>
        public static int commonTimeOut = 10000;
        /// <summary>
        /// Common timeOut for threads
        /// </summary>
        public static int commonMaxTimeOut = 15000;
        /// <summary>
        /// Is external application on ZRD localy
        /// </summary>
        public static bool itIsExternalRequestOnResearchDelivery = false;
        /// <summary>
        /// Flag to login to Dorvera Portfolio Analytic
        /// </summary>
        public static bool portfolioAnaliticIsOn = true;
        /// <summary>
        /// Flag to login to Dorvera PortfolioStation AnaLyzer
        /// </summary>
        public static bool portfolioStationIsOn = true;
        /// <summary>
        /// Flag to login to Dorvera PortfolioStation Monitor
        /// </summary>
        public static bool PortfolioMonitorIsOn = true;
        /// <summary>
        /// Flag to login to Dorvera Backtesting
        /// </summary>
        public static bool backTestingIsOn = true;
        /// <summary>
        /// Parameters to switch to PortfolioStation App
        /// </summary>
        public static string paramsToPortfolioStation = null;
        /// <summary>
        /// Parameters to switch to PortfolioMonitor App
        /// </summary>
        public static string paramsToPortfolioMonitor = null;
        /// <summary>
        /// no gradient in Chart export/print
        /// </summary>
        public static bool ignoreGradientForChartExport = false;
        /// <summary>
        /// Inner RequestId. Use only ProcedureRequestId for managing data to request from Server    
        /// </summary>
        public static UInt64 sessionNextRequestId = 0;
        /// <summary>
        /// URL of the shared portfolio Library
        /// </summary>
        public static string sharedPortfoliosLibrary = string.Empty;
        /// <summary>
        /// The folder of the running program without its trailing separator: C:\Prog\ZRS5\ gives
        /// C:\Prog\ZRS5.
        /// </summary>
        public static string commandDir = System.AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
        /// <summary>
        /// Parent of commandDir, found by cutting at its last separator. For C:\Prog\ZRS5 this
        /// gives C:\Prog. This line depends on commandDir, and static fields initialize in textual
        /// order, so it must stay below commandDir.
        /// </summary>
        public static string rootDir = commandDir.Substring(0, commandDir.LastIndexOfAny(new char[] { '\\', '/' }));
        /// <summary>
        /// Computed the same way as commandDir, so it holds the same value when the type loads. It
        /// is a separate mutable field, so assigning it later does not change commandDir.
        /// </summary>
        public static string userCommandDir = System.AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
        /// <summary>
        /// Derived from commandDir, not from userCommandDir, so it always starts equal to rootDir.
        /// Changing userCommandDir later leaves this field as it was.
        /// </summary>
        public static string userRootDir = commandDir.Substring(0, commandDir.LastIndexOfAny(new char[] { '\\', '/' }));
        // Min date in program
        public static DateTime standardMinimumDate = new DateTime(1998, 1, 1, 0, 0, 0);
        /// <summary>
        /// Min date in program to make Custom Slectorable
        /// </summary>
        public static DateTime standardCustomMinimumDate = new DateTime(1960, 1, 02, 0, 0, 0);
        /// <summary>
        /// Min Monthly date in program
        /// </summary>
        public static DateTime standardMonthlyBaseDate = new DateTime(1998, 1, 1, 0, 0, 0);
        /// <summary>
        /// Min Weekly date in program
        /// </summary>
        public static DateTime standardWeeklyBaseDate = new DateTime(DateTime.Now.Year - 10, DateTime.Now.Month, DateTime.Now.Day <= DateTime.DaysInMonth(DateTime.Now.Year - 10, DateTime.Now.Month) ? DateTime.Now.Day : DateTime.DaysInMonth(DateTime.Now.Year - 10, DateTime.Now.Month));
        /// <summary>
        /// Min Daily date in program
        /// </summary>
        public static DateTime standardDailyBaseDate = new DateTime(DateTime.Now.Year - 3, DateTime.Now.Month, DateTime.Now.Day <= DateTime.DaysInMonth(DateTime.Now.Year - 3, DateTime.Now.Month) ? DateTime.Now.Day : DateTime.DaysInMonth(DateTime.Now.Year - 3, DateTime.Now.Month));
        #region Dorvera Composite Colors
        /// <summary>
        /// Dorvera Performance shading = Lt Yell
        /// </summary>
        public static Color perfPriceCompareColor = Color.FromArgb(254, 247, 205);
        /// <summary>
        /// Dorvera Performance shading = Bright Yellow
        /// </summary>
        public static Color perfPriceColor = Color.FromArgb(255, 255, 0);
        /// <summary>
        /// Dorvera Fund Metric Absolute shading = Dk Green
        /// </summary>
        public static Color fundMetricAbsColor = Color.FromArgb(0, 147, 0);
        /// <summary>
        /// Dorvera Fund Metrics shading = Green
        /// </summary>
        public static Color fundMetricGrColor = Color.FromArgb(0, 255, 0);
        /// <summary>
        /// Dorvera Fund Compare shading = lt Green
        /// </summary>
        public static Color fundCompareGrColor = Color.FromArgb(224, 255, 202);
        /// <summary>
        /// Dorvera Fund relative centeral shading = bright yellow
        /// </summary>
        public static Color relPriceColor = Color.FromArgb(255, 255, 0);
        /// <summary>
        /// Dorvera Fund relative shading = Green
        /// </summary>
        public static Color relMericColor = Color.FromArgb(0, 255, 0);
        /// <summary>
        /// Dk Gold/BRink Yellow Val
        /// </summary>
        public static Color valMetricColor = Color.FromArgb(155, 153, 0);
        /// <summary>
        /// Valuation Compare Shading
        /// </summary>
        public static Color valCompareColor = Color.FromArgb(255, 235, 204);
        /// <summary>
        /// Technical Viewer Metics = Green
        /// </summary>
        public static Color tvMetricColor = Color.FromArgb(0, 147, 0);
        /// <summary>
        /// Technical Viewer Metrics Compare = Light Green
        /// </summary>
        public static Color tvMetricCompareColor = Color.FromArgb(224, 255, 202);
        /// <summary>
        /// Technical Viewer Relative = Green
        /// </summary>
        public static Color tvRelativeColor = Color.FromArgb(0, 255, 0);
        /// <summary>
        /// Original Technical Indicators : Price color = Yellow
        /// </summary>
        public static Color taPriceColor = Color.FromArgb(255, 255, 0);
        /// <summary>
        /// Original Technical Indicators : Overlay I color = Coral
        /// </summary>
        public static Color taOverlayIColor = Color.FromArgb(255, 128, 128);
        /// <summary>
        /// { Color [Green] }
        /// </summary> 
        public static Color taOverlayIIColor = Color.FromArgb(0, 192, 0);
        #endregion
        #region Not Dorvera Composite Colors
        /// <summary>
        /// Not Dorvera Composite value of modifier
        /// </summary>
        public static char mod = 'ᵐ';
        #endregion
        /// <summary>
        /// Standard guid of HomePage special custom views
        /// </summary>
        public static string standardHomePageGUID = "Namee2297d5dc69f4d7daa6fbabc4719b667";
        /// <summary>
        /// Standard name of erase by user
        /// </summary>
        public static string erasedBy = "Erased By";        
        /// <summary>
        /// WasPeerHolder
        /// </summary>
        public static bool WasPeerHolder = false;
        /// <summary>
        /// Should not return to back in watch list
        /// </summary>
        public static bool NoReturnToBack = false;
        /// <summary>
        /// printInProgressFromReportDesigner
        /// </summary>
        public static bool printInProgressFromReportDesigner = false;
        /// <summary>
        /// stop current print
        /// </summary>
        public static bool stopCurrentPrint = false;
        #endregion
    }
}
