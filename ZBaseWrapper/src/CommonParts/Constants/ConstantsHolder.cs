using System;
using System.Data;


namespace ZBaseWrapper.CommonParts.Constants
{
    /// <summary>
    /// This class holds common constats, which used by all other classes
    /// </summary>
    public sealed class ConstantsHolder
    {        
        #region classFields
        /// <summary>
        /// {0}\Temp\ConnectivityTest.txt
        /// </summary>
        public const string connectivityTestReportLogFileNamePattern = @"{0}\Temp\ConnectivityTest.txt";

        /// <summary>
        /// {0}\Temp\DownloadTest.txt
        /// </summary>
        public const string responseDownloadTest = @"{0}\Temp\DownloadTest.txt";
        /// <summary>
        /// {0}\\Temp\\loginResponse_{1}.rsp
        /// </summary>
        public const string loginResponseFileNamePattern = @"{0}\Temp\loginResponse_{1}.rsp";
        /// <summary>
        /// login_zrs51
        /// </summary>
        public const string loginData = "login_zrs51";
        /// <summary>
        /// {0}:{1}
        /// </summary>
        public const string loginUserPassword = "{0}:{1}";
        /// <summary>
        /// zrs5_sys
        /// </summary>
        public const string loginClient = "zrs5_sys";
        /// <summary>
        /// The field constants
        /// </summary>
        public const char tab = '\x09';
        /// <summary>
        /// Unknown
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
        /// Individual Companies
        /// </summary>
        public const string stockTickerType = "Individual Companies";
        /// <summary>
        /// Column names the import expects. They are matched as literal text.
        /// </summary>
        public const string columnDefTicker = "Ticker";
        public const string columnDefType = "Type";
        public const string columnDefShares = "Shares";
        public const string columnDefWeight = "Weight";
        /// <summary>
        /// Both folders stay null until the static constructor fills them, before any member of
        /// this class is first used.
        /// </summary>
        public static string commandDir   = null;
        public static string rootDir      = null;
        /// <summary>
        /// Import Wizard - Step {0} of 2.
        /// </summary>
        public static string titleImportWizard = "Import Wizard - Step {0} of 2.";
        /// <summary>
        /// Older snapshot label, kept next to the current one below.
        /// </summary>
        public const string manualShapShotDateOld = "Manual";
        public const string manualShapShotDate= "Model";           // NEW 
        /// <summary>
        /// Null until some caller assigns them.
        /// </summary>
        public static DataTable IndexesDescription = null;
        public static DataTable EconomicOvl = null;
        public const int MAX_CONCOLIDATED_OR_UPLOAD_ACCOUNTS = 1000;
        #endregion
        #region classConstructors
        static ConstantsHolder()
        {
            // The folder of the running program without its trailing separator, written with
            // backslashes: C:\App\bin\ gives C:\App\bin, and under Mono /App/bin/ gives \App\bin
            // (Mono's MONO_IOMAP=all maps it back for file I/O).
            commandDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/').Replace('/', '\\');
            // Parent folder of commandDir: C:\App\bin becomes C:\App. It needs at least one
            // backslash in commandDir.
            rootDir = commandDir.Substring(0, commandDir.LastIndexOf("\\"));
        }
        #endregion
    }
}
