/*
 * Shared static helpers for a WinForms client: history navigation, palette setup from saved
 * settings, plain-text logging, work-directory setup and checks, environment-dependent service
 * URLs, and lookups of price, industry and sector values for a holder control. Most helpers read
 * or write the application-wide `Settings.Default`, so results depend on calls made before them.
 * `InitCommonDirectories` should run before `TestCommonDirectories`, because it first resolves the
 * "{0}" placeholders that the test then writes into. The logging helpers write only when the
 * `TransactionLog` setting is on, and each one catches and drops its own I/O errors, so logging
 * never throws to callers. `ExceptionReport` also records the failure of `DoTestDir`.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using Microsoft.Win32;
using Infragistics.Win.UltraWinToolbars;

using DorteRo.Properties;
using DorteRo.Constants;
using DorteRo.BaseControls;

namespace DorteRo.commonManagement
{
    public partial class CommonFunctions
    {
        /// <summary>
        /// Registry subkey under HKEY_CURRENT_USER that `UpdateAdventPath` opens read-only to find
        /// an executable path when the setting is blank.
        /// </summary>
        private const string AdventKey = @"Software\Advent\Axys\3";
        /// <summary>
        /// Kept in upper case because `UpdateAdventPath` upper-cases each value name before
        /// comparing, so the match ignores case.
        /// </summary>
        private const string ADVENT_EXEPATH_VALUE_NAME = "EXEPATH";

        private const string DEBENU_KEY = "YOUR_DEBENU_LICENSE_KEY";

        private const double startH = 240d;
        private const double startColW = 50d;
        private const double startRowH = 15d;

        #region INITIALIZATION

        /// <summary>
        /// Sets process-wide `ServicePointManager` defaults, so any instance created before HTTP
        /// calls applies them to connections opened later; the protocol mask allows only TLS 1.2
        /// and TLS 1.3.
        /// </summary>
        public CommonFunctions()
        {
            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
        }

        /// <summary>
        /// Steps the history back one entry and redisplays that step. It returns true only when the
        /// step was shown. It returns false when there is no active context control, when the index
        /// cannot move back, or when the step's action belongs to the "Browser" holder or to any
        /// holder whose key contains "Starter".
        /// </summary>
        public static bool GoBack()
        {
            bool result = false;

            ActionDescription action = null;
            // With no active context control, the history index is left alone and nothing is
            // shown.
            BaseContextControl context = main.executeManager.GetContextControl();

            if( context != null )
            
                if( main.executeManager.DecrementHistoryIndex() )
                {
                    HistoryStep currentStep = main.executeManager.GetCurrentStep();

                    action = main.executeManager.GetActionByKey( currentStep.actionKey );
                    if( action.keyOfHolder != "Browser" )
                    {
                        // Case-insensitive test, so a key such as "MainStarter" or "starterPanel"
                        // is skipped too.
                        if( action.keyOfHolder.IndexOf( "Starter", StringComparison.OrdinalIgnoreCase ) == -1 )
                        {
                            // The step's saved context is copied into the context control and
                            // refreshed before the holder gets its copy, so both agree when
                            // `DisplayContextByKey` runs.
                            currentStep.context.CopyTo( context.context );
                            context.RefreshByContext();
                            currentStep.context.CopyTo( context.holder.context );

                            try
                            {
                                // The flag is raised only around the display call and cleared in
                                // the finally block, so an exception from `DisplayContextByKey`
                                // does not leave later displays forced to refresh from history.
                                main.executeManager.ForceRefreshByHistory = true;
                                main.executeManager.DisplayContextByKey( currentStep.actionKey, false );
                                result = true;
                            }
                            finally
                            {
                                context.holder.mainForm.executeManager.ForceRefreshByHistory = false;
                            }
                        }
                    }                    
                }
            
            return result;
        }

        /// <summary>
        /// Rebuilds the shared palette from saved settings at startup or after an upgrade. Any
        /// `CurrentBasePalette` value other than "lightDefault" falls back to the dark palette. The
        /// chart colours are then copied from settings one by one.
        /// </summary>
        public static void CorrectCommomPaletteByPropertysOnStartAndUpgrade()
        {
            if( Settings.Default.CurrentBasePalette == "lightDefault" )
            {
                commonPalete.InitPalette( "lightDefault", false );
            }
            else
            {
                commonPalete.InitPalette( "darkDefault", false );
            }

            commonPalete.perfPriceCompareColor = Settings.Default.perfPriceCompareColor;
            commonPalete.perfPriceColor        = Settings.Default.perfPriceColor;

            commonPalete.fundMetricAbsColor    = Settings.Default.fundMetricAbsColor;
            commonPalete.fundMetricGrColor     = Settings.Default.fundMetricGrColor;
            commonPalete.fundCompareGrColor    = Settings.Default.fundCompareGrColor;

            commonPalete.relPriceColor         = Settings.Default.relPriceColor;
            commonPalete.relMericColor         = Settings.Default.relMericColor;

            commonPalete.valMetricColor        = Settings.Default.valMetricColor;
            commonPalete.valCompareColor       = Settings.Default.valCompareColor;

            commonPalete.MainTickerActualColor = Settings.Default.MainTickerActualColor;
            commonPalete.CompareActualColor    = Settings.Default.CompareActualColor;
            commonPalete.RelativeColor         = Settings.Default.RelativeColor;

            commonPalete.taPriceColor          = Settings.Default.taPriceColor;
            commonPalete.taOverlayIColor       = Settings.Default.taOverlayIColor;
            commonPalete.taOverlayIIColor      = Settings.Default.taOverlayIIColor;

            // In the light palette the saved general background is overwritten with white in
            // `Settings.Default` itself, so the saved value is replaced before it reaches the
            // palette.
            if( Settings.Default.CurrentBasePalette == "lightDefault" )
            {
                Settings.Default.GeneralBackColor = Color.White;
            }

            commonPalete.backColor             = Settings.Default.GeneralBackColor;

            // With the gradient option on and the dark palette active, the background is forced to
            // black, which overrides the saved `GeneralBackColor` assigned just above.
            if( AdditionalServices.Default.ShowChartsGradient )
            {
                if( commonPalete.paletteName == "darkDefault" )
                {
                    commonPalete.backColor = Color.FromArgb( 0, 0, 0 );
                }
            }
        }

        #endregion INITIALIZATION
        #region TRANSACTION_LOG

        /// <summary>
        /// Appends an exception record to two files when `TransactionLog` is on: a readable block
        /// in Temp\TransactionLog.log under the user root, and a history file under the command
        /// directory where every line starts with "Exception Line=". A null exception still writes
        /// the timestamp and comment.
        /// </summary>
        public static void ExceptionReport( Exception e, string comment )
        {
            if( Settings.Default.TransactionLog )
            {
                // Every failure here, including a locked or missing log folder, is caught and
                // dropped, so reporting an exception can never raise another one to the caller.
                try
                {
                    StreamWriter sw = null;
                    string logFileName = String.Format( @"{0}\Temp\TransactionLog.log", ConstantsHolder.userRootDir );
                    using( sw = new StreamWriter( logFileName, true ) )
                    {
                        sw.Write( "\r\n\r\n EXCEPTIONS:" );
                        sw.Write( "\r\n\r\n" + DateTime.Now.ToString( "MM/dd/yyyy h:mm:ss" ) + " | " + comment + "\r\n\r\n" + ( e != null ? e.ToString() : "" ) + "\r\n\r\n" );
                        // For a `WebException` the status, inner exception, target site, stack
                        // trace and response URI are written out in addition to the full
                        // `ToString()` text above.
                        if( e != null )
                            if( e is WebException )
                            {
                                WebException we = e as WebException;
                                sw.Write( "\r\nMessage: " + we.Message + "\r\n" );
                                sw.Write( "Source: " + we.Source + "\r\n" );
                                sw.Write( "Status: " + we.Status.ToString() + "\r\n" );
                                if( we.InnerException != null )
                                    sw.Write( "InnerException: " + we.InnerException.ToString() + "\r\n" );
                                if( we.TargetSite != null )
                                    sw.Write( "TargetSite: " + we.TargetSite.ToString() + "\r\n" );
                                sw.Write( "StackTrace: " + we.StackTrace.ToString() + "\r\n" );
                                if( we.Response != null )
                                    sw.Write( "ResponseUri: " + we.Response.ResponseUri.ToString() + "\r\n" );
                            }
                    }

                    logFileName = String.Format( @"{0}\ExceptionsHistory.hist", ConstantsHolder.userCommandDir );
                    using( StreamWriter sw2 = new StreamWriter( logFileName, true ) )
                    {
                        // The version line ends in "p" when `TEnvironment` is off and "s" when it
                        // is on; for example, version 5.1 in the test environment gives "ZRS
                        // 5.1s".
                        string environmentMark=!Settings.Default.TEnvironment?"p":"s";
                        sw2.WriteLine( "Exception Line=ZRS " + Application.ProductVersion + environmentMark );
                        sw2.WriteLine( "Exception Line=" + DateTime.Now.ToString( "MM/dd/yyyy h:mm:ss" ) );
                        // Line breaks in the comment are flattened to spaces, so the comment
                        // always takes exactly one "Exception Line=" entry.
                        sw2.WriteLine( "Exception Line=" + comment.Replace( "\r\n", " " ) );

                        if( e != null )
                        {
                            string input = e.ToString();
                            string[] stringSeparators = new string[] { "\r\n" };
                            string[] result;

                            // `RemoveEmptyEntries` drops the blank lines of the exception text, so
                            // each remaining line of the trace becomes its own prefixed entry.
                            result = input.Split( stringSeparators, StringSplitOptions.RemoveEmptyEntries );
                            for( int i = 0; i < result.Length; i++ )
                                sw2.WriteLine( "Exception Line=" + result[i] ); 

                            if( e != null )
                                if( e is WebException )
                                {
                                    WebException we = e as WebException;
                                    if( we.InnerException != null )
                                    {
                                        input = we.InnerException.ToString();
                                        result = input.Split( stringSeparators, StringSplitOptions.RemoveEmptyEntries );

                                        for( int i = 0; i < result.Length; i++ )
                                            sw2.WriteLine( "Exception Line=" + result[i] ); 
                                    }
                                    if( we.Response != null )
                                    {
                                        // The response URI is cut to its first 200 characters; a
                                        // 250-character URI is written as characters 0 to 199.
                                        string responseUri = we.Response.ResponseUri.ToString().Length > 200 ? we.Response.ResponseUri.ToString().Substring( 0, 200 ) : we.Response.ResponseUri.ToString();
                                        sw2.WriteLine( "Exception Line=ResponseUri: " + responseUri );
                                    }
                                }
                        }
                    }
                }
                catch( Exception )
                {
                }
            }
        }

        /// <summary>
        /// Logs a request URL and/or a response to the transaction log. Either argument may be
        /// null, and only the non-null parts are written. For a response, each header is written as
        /// "name: value" on its own line, followed by the final response URI.
        /// </summary>
        public static void WebLogReport( string URL, WebResponse webResponse, string comment )
        {
            if( Settings.Default.TransactionLog )
            {
                try
                {
                    StreamWriter sw = null;
                    string logFileName = String.Format( @"{0}\Temp\TransactionLog.log", ConstantsHolder.userRootDir );

                    using( sw = new StreamWriter( logFileName, true ) )
                    {
                        if( URL != null )
                        {
                            sw.Write( "\r\n\r\nREQUEST (.NET):    " + comment + "\r\n" );
                            sw.Write( URL + "\r\n" );
                        }

                        if( webResponse != null )
                        {
                            sw.Write( "\r\nRESPONSE (.NET):     " + comment + " \r\n" );
                            sw.Write( "Headers: \r\n" );
                            foreach( string key in webResponse.Headers.AllKeys )
                                sw.Write( key + ": " + webResponse.Headers[key] + "\r\n" );
                            sw.Write( "ResponseUri: " + webResponse.ResponseUri.ToString() + "\r\n" );
                        }
                    }
                }
                catch( Exception )
                {
                }
            }
        }

        /// <summary>
        /// Appends a comment and its data, separated by blank lines, to the same transaction log
        /// used by `ExceptionReport` and `WebLogReport`.
        /// </summary>
        public static void TraceReport( string comment, string data )
        {
            if( Settings.Default.TransactionLog )
            {
                try
                {
                    StreamWriter sw = null;
                    string logFileName = String.Format( @"{0}\Temp\TransactionLog.log", ConstantsHolder.userRootDir );

                    using( sw = new StreamWriter( logFileName, true ) )
                    {
                        sw.Write( "\r\n\r\n" + comment + "\r\n" + data + "\r\n\r\n" );
                    }
                }
                catch( Exception )
                {
                }
            }
        }

        /// <summary>
        /// Same format as `TraceReport`, but written to the separate Temp\HandelLog.log file. It is
        /// still gated by the `TransactionLog` setting.
        /// </summary>
        public static void HandleReport( string comment, string data )
        {
            if( Settings.Default.TransactionLog )
            {
                try
                {
                    StreamWriter sw = null;
                    string logFileName = String.Format( @"{0}\Temp\HandelLog.log", ConstantsHolder.userRootDir );
                    using( sw = new StreamWriter( logFileName, true ) )
                    {
                        sw.Write( "\r\n\r\n" + comment + "\r\n" + data + "\r\n\r\n" );
                    }
                }
                catch( Exception )
                {
                }
            }
        }

        #endregion TRANSACTION_LOG

        /// <summary>
        /// Writes a tab-separated line per Fundamental History or Valuation History request to
        /// Temp\RequestsReport.log. This logger runs regardless of the `TransactionLog` setting.
        /// Any error, including a null argument, is caught and dropped.
        /// </summary>
        public static void RequestsReport( string pathRequest, string data )
        {
            try
            {
                // Any path that names neither history type is ignored.
                if( pathRequest.IndexOf( "Fundamental History" ) == -1 && pathRequest.IndexOf( "Valuation History" ) == -1 )
                {
                    return;
                }
                
                // Responses that contain "CommonHeader" are not logged.
                if( data.IndexOf( "CommonHeader" ) != -1 )
                {
                    return;
                }

                // Example: "Charting_Fundamental History_AAPL" becomes "Fundamental_AAPL".
                pathRequest = pathRequest.Replace( "Fundamental History", "Fundamental" ).Replace( "Valuation History", "Valuation" ).Replace( "Charting_", "" );

                StreamWriter sw = null;
                string logFileName = String.Format( @"{0}\Temp\RequestsReport.log", ConstantsHolder.userRootDir );
                using( sw = new StreamWriter( logFileName, true ) )
                {
                    // The number of path parts, taken before the underscores become tabs, sets the
                    // indent depth of the continuation lines.
                    string [] parts = pathRequest.Split( new char[] { '_' } );
                    pathRequest = pathRequest.Replace( '_', '\t' );

                    // The first space-separated token of the response goes on the path line. Every
                    // later token goes on its own line, indented by one tab per path part. For
                    // "Fundamental_AAPL" and data "a b c", the output is "Fundamental\tAAPL\ta",
                    // then "\t\tb" and "\t\tc".
                    string[] respParts = data.Split( new char[] { ' ' } );
                    sw.Write( pathRequest + '\t' + respParts[0] + "\r\n" ); 

                    if( respParts.Length > 1 )
                    {
                        string pad = String.Empty;
                        pad = pad.PadLeft( parts.Length, '\t' );
                        for( int i = 1; i < respParts.Length; i++ )
                        {
                            sw.Write( pad + respParts[i] + "\r\n" );
                        }
                    }
                }
            }
            catch( Exception )
            {
            }
        }

        /// <summary>
        /// Advances the session-wide counter and returns it folded into a small index.
        /// </summary>
        public static int GetNextSessionRequestIndex()
        {
            ConstantsHolder.sessionNextRequestId++;
            // Modulo 99 keeps a non-negative counter in 0..98. For example, a counter that reaches
            // 99 gives 0, and 100 gives 1.
            return ( int )( ConstantsHolder.sessionNextRequestId % 99 );
        }

        /// <summary>
        /// Falls back to the 10-year period when the saved period is 20, 25 or 30 years but the
        /// matching flag (`Years20`, `Years25` or `Years30`) is off.
        /// </summary>
        public static void CorrectHistoryPeriod()
        {
            if( ( Settings.Default.HistoryPeriod == "year20" && !Settings.Default.Years20 ) || 
                ( Settings.Default.HistoryPeriod == "year25" && !Settings.Default.Years25 ) || 
                ( Settings.Default.HistoryPeriod == "year30" && !Settings.Default.Years30 ) )
            {
                Settings.Default.HistoryPeriod = "year10";
            }
        }

        /// <summary>
        /// Resolves a configured directory. A path containing "{0}" has the user root substituted
        /// in, so "{0}\Output" becomes "&lt;root&gt;\Output". Otherwise, only when `correct` is
        /// set, remote desktop is allowed, this is not a remote-desktop session, the path lies
        /// under a "\Users\" folder and `windowsUser` equals the fixed literal, is the path
        /// replaced by the setting's default formatted with the user root. In every other case the
        /// path is returned unchanged.
        /// </summary>
        private static string InitDirectory( string dirPath, bool correct, string DefaultValue )
        {
            string UserRootDir="{0}";
            if( dirPath.IndexOf( UserRootDir, StringComparison.OrdinalIgnoreCase ) != -1 )
            {
                dirPath = String.Format( dirPath, ConstantsHolder.userRootDir );
            }
            else if( correct && AdditionalServices.Default.AllowRemoteDesktop && !AdditionalServices.Default.ItIsRemoteDesktop && 
                     dirPath.IndexOf( "\\Users\\", StringComparison.OrdinalIgnoreCase ) != -1 && windowsUser=="____" )
            {
                dirPath = String.Format( DefaultValue, ConstantsHolder.userRootDir );
            }
            return dirPath;
        }

        /// <summary>
        /// Makes sure `AdventPath` is filled in. It returns true when the setting is already
        /// non-blank or when it is read from the registry. It returns false when the key or the
        /// value is missing, or when the registry access throws.
        /// </summary>
        public static bool UpdateAdventPath()
        {
            if( Settings.Default.AdventPath.Trim() != string.Empty )
                return true;

            try
            {
                RegistryKey myHKCUKey = Registry.CurrentUser.OpenSubKey( AdventKey, false );
                if( myHKCUKey != null )
                {
                    // Value names are compared after upper-casing, so "ExePath" or "exepath" also
                    // match. The first match is stored into settings and the key is closed before
                    // returning.
                    foreach( string name in myHKCUKey.GetValueNames() )
                        if( name.ToUpper() == ADVENT_EXEPATH_VALUE_NAME )
                        {
                            Settings.Default.AdventPath = myHKCUKey.GetValue( name ).ToString();
                            myHKCUKey.Close();

                            return true;
                        }

                    myHKCUKey.Close();
                }
                return false;
            }
            catch( Exception )
            {
                return false;
            }
        }

        /// <summary>
        /// Resolves the environment's set of work directories in `Settings.Default` through
        /// `InitDirectory`. It first tries to fill `AdventPath` and ignores the result.
        /// </summary>
        public static void InitCommonDirectories()
        {
            UpdateAdventPath();

            // Production and test environments keep separate directory settings; the "TE" variants
            // are used only when `TEnvironment` is on. `SharedPitchBookDir` is not resolved here,
            // although `TestCommonDirectories` checks it.
            if( !Settings.Default.TEnvironment )
            {
                Settings.Default.PortfolioStationDir  = InitDirectory( Settings.Default.PortfolioStationDir,  true, ( string )Settings.Default.Properties["PortfolioStationDir"].DefaultValue );
                Settings.Default.PSImportDir          = InitDirectory( Settings.Default.PSImportDir,          true, ( string )Settings.Default.Properties["PSImportDir"].DefaultValue );
                Settings.Default.TextPortfoliosDir    = InitDirectory( Settings.Default.TextPortfoliosDir,    true, ( string )Settings.Default.Properties["TextPortfoliosDir"].DefaultValue );
                Settings.Default.InputDir             = InitDirectory( Settings.Default.InputDir,             true, ( string )Settings.Default.Properties["InputDir"].DefaultValue );
                Settings.Default.OutputDir            = InitDirectory( Settings.Default.OutputDir,            true, ( string )Settings.Default.Properties["OutputDir"].DefaultValue );
                Settings.Default.PAReportsDir         = InitDirectory( Settings.Default.PAReportsDir,         true, ( string )Settings.Default.Properties["PAReportsDir"].DefaultValue );
                Settings.Default.ZRSReportsDir        = InitDirectory( Settings.Default.ZRSReportsDir,        true, ( string )Settings.Default.Properties["ZRSReportsDir"].DefaultValue );
                Settings.Default.LocalPitchBookDir    = InitDirectory( Settings.Default.LocalPitchBookDir,    true, ( string )Settings.Default.Properties["LocalPitchBookDir"].DefaultValue );                
                Settings.Default.DorveraPitchBookDir    = InitDirectory( Settings.Default.DorveraPitchBookDir,    true, ( string )Settings.Default.Properties["DorveraPitchBookDir"].DefaultValue );                
            }
            else
            {
                Settings.Default.PortfolioStationDirTE= InitDirectory( Settings.Default.PortfolioStationDirTE, true, ( string )Settings.Default.Properties["PortfolioStationDirTE"].DefaultValue );
                Settings.Default.PSImportDirTE        = InitDirectory( Settings.Default.PSImportDirTE,        true, ( string )Settings.Default.Properties["PSImportDirTE"].DefaultValue );
                Settings.Default.TextPortfoliosDirTE  = InitDirectory( Settings.Default.TextPortfoliosDirTE,  true, ( string )Settings.Default.Properties["TextPortfoliosDirTE"].DefaultValue );
                Settings.Default.InputDirTE           = InitDirectory( Settings.Default.InputDirTE,           true, ( string )Settings.Default.Properties["InputDirTE"].DefaultValue );
                Settings.Default.OutputDirTE          = InitDirectory( Settings.Default.OutputDirTE,          true, ( string )Settings.Default.Properties["OutputDirTE"].DefaultValue );
                Settings.Default.PAReportsDirTE       = InitDirectory( Settings.Default.PAReportsDirTE,       true, ( string )Settings.Default.Properties["PAReportsDirTE"].DefaultValue );
                Settings.Default.ZRSReportsDirTE      = InitDirectory( Settings.Default.ZRSReportsDirTE,      true, ( string )Settings.Default.Properties["ZRSReportsDirTE"].DefaultValue );
                Settings.Default.LocalPitchBookDirTE  = InitDirectory( Settings.Default.LocalPitchBookDirTE,  true, ( string )Settings.Default.Properties["LocalPitchBookDirTE"].DefaultValue );
                Settings.Default.DorveraPitchBookDirTE  = InitDirectory( Settings.Default.DorveraPitchBookDirTE,  true, ( string )Settings.Default.Properties["DorveraPitchBookDirTE"].DefaultValue );
            }
        }

        /// <summary>
        /// Checks that every work directory of the current environment can be written, read and
        /// cleaned up. It stops at the first directory that fails, so later directories are not
        /// tried and only that first failure is logged.
        /// </summary>
        public static bool TestCommonDirectories()
        {
            bool result = true;
            if( !Settings.Default.TEnvironment )
            {
                result = DoTestDir( Settings.Default.PortfolioStationDir );
                if( result ) result = DoTestDir( Settings.Default.PSImportDir );
                if( result ) result = DoTestDir( Settings.Default.TextPortfoliosDir );
                if( result ) result = DoTestDir( Settings.Default.InputDir );
                if( result ) result = DoTestDir( Settings.Default.OutputDir );
                if( result ) result = DoTestDir( Settings.Default.PAReportsDir );
                if( result ) result = DoTestDir( Settings.Default.ZRSReportsDir );
                if( result ) result = DoTestDir( Settings.Default.LocalPitchBookDir );
                if( result ) result = DoTestDir( Settings.Default.DorveraPitchBookDir );
                if( result ) result = DoTestDir( Settings.Default.SharedPitchBookDir );
            }
            else
            {
                result = DoTestDir( Settings.Default.PortfolioStationDirTE );
                if( result ) result = DoTestDir( Settings.Default.PSImportDirTE );
                if( result ) result = DoTestDir( Settings.Default.TextPortfoliosDirTE );
                if( result ) result = DoTestDir( Settings.Default.InputDirTE );
                if( result ) result = DoTestDir( Settings.Default.OutputDirTE );
                if( result ) result = DoTestDir( Settings.Default.PAReportsDirTE );
                if( result ) result = DoTestDir( Settings.Default.ZRSReportsDirTE );
                if( result ) result = DoTestDir( Settings.Default.LocalPitchBookDirTE );
                if( result ) result = DoTestDir( Settings.Default.DorveraPitchBookDirTE );
                if( result ) result = DoTestDir( Settings.Default.SharedPitchBookDirTE );
            }

            return result;
        }

        /// <summary>
        /// Proves a directory is usable by writing a one-character file named after the process id,
        /// reading it back and deleting it. Any failure, such as a missing folder or no write
        /// rights, is logged through `ExceptionReport` and turned into false.
        /// </summary>
        public static bool DoTestDir( string ditPath )
        {
            bool result = true;
            try
            {
                // The process id in the file name keeps two running instances from writing the
                // same probe file in a shared folder.
                String pid = Process.GetCurrentProcess().Id.ToString();

                using( System.IO.StreamWriter s = new System.IO.StreamWriter( ditPath + "\\" + pid + ".txt" ) )
                {
                    s.Write( "." );
                }

                using( System.IO.StreamReader s = new System.IO.StreamReader( ditPath + "\\" + pid + ".txt" ) )
                {
                    s.ReadToEnd();
                }
                System.IO.File.Delete( ditPath + "\\" + pid + ".txt" );            
            }
            catch( Exception ex )
            {
                CommonFunctions.ExceptionReport( ex, "Test Common Directories" );
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Selects data and login URLs for production or test. For data, the street-consensus
        /// setting takes priority in both environments. The menu toolbar is tinted: the system
        /// control colour in production, red in test. The test icon is loaded from an embedded
        /// resource only when the toolbar exists and a form is given.
        /// </summary>
        public static void SetRightEnvironment( UltraToolbarsManager toolbarsManager, Form mainForm )
        {
            if( !Settings.Default.TEnvironment )
            {
                URLDATA=Settings.Default.StreetConsensus?SettingsURLs.Default.URL_Data_STREET : SettingsURLs.Default.URL_Data;
                URLLOGIN=SettingsURLs.Default.URL_Login;

                if( toolbarsManager != null && toolbarsManager.Toolbars.Exists( "menuUltraToolbar" ) )
                {
                    toolbarsManager.Toolbars["menuUltraToolbar"].Settings.Appearance.BackColor = SystemColors.Control;
                }
            }
            else
            {
                URLDATA=Settings.Default.StreetConsensus?SettingsURLs.Default.URL_Data_STREET : SettingsURLs.Default.URL_DataTE;
                URLLOGIN=SettingsURLs.Default.URL_LoginTE;

                if( toolbarsManager != null && toolbarsManager.Toolbars.Exists( "menuUltraToolbar" ) )
                {
                    toolbarsManager.Toolbars["menuUltraToolbar"].Settings.Appearance.BackColor = Color.IndianRed;

                    if( mainForm != null )
                    {
                        Assembly assem = Assembly.GetExecutingAssembly();
                        // `GetManifestResourceStream` returns null when no resource has this exact
                        // name, in which case the `Icon` constructor throws.
                        System.IO.Stream strm = assem.GetManifestResourceStream("DorteRo.Images.ZRS50Dev.ico");
                        mainForm.Icon = new Icon( strm ); 
                    }
                }
            }
        }

        /// <summary>
        /// Returns the active context control's `PriceDBCM` text, or "0.0" when no context control
        /// is active. The four `GetDBQUOTE` helpers below follow the same pattern, each with its
        /// own context field.
        /// </summary>
        public static string GetDBCMPrice( BaseHolderControl holder )
        {
            string price = null;
            
            BaseContextControl context = holder.mainForm.executeManager.GetContextControl();
            if( context != null )
            {
                price = context.PriceDBCM;
            }
            else
            {
                price = "0.0";                                                                                                         
            }
            return price;
        }

        /// <summary>
        /// Last-trade price from the active context control, or "0.0" when none is active.
        /// </summary>
        public static string GetDBQUOTEPrice( BaseHolderControl holder )
        {
            string price = null;

            BaseContextControl context = holder.mainForm.executeManager.GetContextControl();
            if( context != null )
            {
                price = context.PriceDBQUOTELastTrade;
            }
            else
            {
                price = "0.0";
            }
            return price;
        }

        /// <summary>
        /// Opening price from the active context control, or "0.0" when none is active.
        /// </summary>
        public static string GetDBQUOTEPriceOpen( BaseHolderControl holder )
        {
            string price = null;

            BaseContextControl context = holder.mainForm.executeManager.GetContextControl();
            if( context != null )
            {
                price = context.PriceDBQUOTEOpen;
            }
            else
            {
                price = "0.0";
            }
            return price;
        }

        /// <summary>
        /// Day-high price from the active context control, or "0.0" when none is active.
        /// </summary>
        public static string GetDBQUOTEPriceHigh( BaseHolderControl holder )
        {
            string price = null;

            BaseContextControl context = holder.mainForm.executeManager.GetContextControl();
            if( context != null )
            {
                price = context.PriceDBQUOTEHigh;
            }
            else
            {
                price = "0.0";
            }
            return price;
        }

        /// <summary>
        /// Day-low price from the active context control, or "0.0" when none is active.
        /// </summary>
        public static string GetDBQUOTEPriceLow( BaseHolderControl holder )
        {
            string price = null;

            BaseContextControl context = holder.mainForm.executeManager.GetContextControl();
            if( context != null )
            {
                price = context.PriceDBQUOTELow;
            }
            else
            {
                price = "0.0";
            }
            return price;
        }

        /// <summary>
        /// Returns the fiscal year-end month as text. The active context's value is reused when its
        /// ticker matches the holder's ticker, ignoring case. Otherwise the value is requested from
        /// the web server for the holder's ticker, and "12" is used whenever that result is
        /// unusable.
        /// </summary>
        public static string GetFiscalMonthEnd( BaseHolderControl holder )
        {
            string result = null;
            BaseContextControl context = holder.mainForm.executeManager.GetContextControl();
            if( context != null && 0 == String.Compare( context.context.ticker, holder.context.ticker, true ) )
            {
                result = context.FiscalMonthEnd;
            }
            else
            {
                // The request is built from an embedded XML description. Its "HelpersValues"
                // response is then searched for the "FiscalMonthEnd" row.
                KeyStats.KeyStatsCommon.KeyStatsCommonRequest request = new KeyStats.KeyStatsCommon.KeyStatsCommonRequest();
                request.AddRequest( "DorteRo.KeyStats.KeyStatsCommon.XSecXIndMIndCodesRequestDescription.xml" );
                KeyStats.KeyStatsCommon.KeyStatsCommonRequest.DorveraLinkRequestType requestType = KeyStats.KeyStatsCommon.KeyStatsCommonRequest.DorveraLinkRequestType.zlrMain;
                bool ok = request.RequestToWebServer( requestType, holder.context.ticker, "", "", "HelpersValues", null );
                if( ok )
                {
                    DataRow[] rows = request.GetResponseByKey( "HelpersValues", "FiscalMonthEnd", null, "tkrFakeCell", null );
                    if( rows.Length > 0 )
                    {
                        int month = 0;
                        // Only a value that parses to an integer from 1 to 12 is kept, and the
                        // original text is returned rather than the parsed number. For example,
                        // "6" stays "6", while "0", "13" or "n/a" all become "12". A failed
                        // request or an empty response also gives "12".
                        if( Int32.TryParse( ( String )rows[0]["value"], out month ) )
                        {
                            if( 1 <= month && month <= 12 )
                            {
                                result = ( String )rows[0]["value"];
                            }
                            else
                            {
                                result = "12";
                            }
                        }
                        else
                        {
                            result = "12";
                        }
                    }
                    else
                    {
                        result = "12";
                    }
                }
                else
                    result = "12";
            }
            return result;
        }

        /// <summary>
        /// Overwrites all four ref arguments with the holder ticker's sector, GSector, MInd and
        /// sub-industry codes, all looked up in the main form's `dataTableFull`. The values passed
        /// in are ignored.
        /// </summary>
        public static void GetDorveraCalsification(BaseHolderControl holder, ref string dorveraSectorIndex, ref string dorveraMindIndex, ref string dorveraXIndIndex, ref string GSectorIndex)
        {
            GSectorIndex = GetGSectorByTicker(holder.context.ticker, holder.mainForm.dataTableFull);
            dorveraSectorIndex = GetSectorByTicker(holder.context.ticker, holder.mainForm.dataTableFull);
            dorveraMindIndex = GetMIndByTicker( holder.context.ticker, holder.mainForm.dataTableFull );
            dorveraXIndIndex = GetSubIndByTicker( holder.context.ticker, holder.mainForm.dataTableFull );
        }

        /// <summary>
        /// Exchange text from the active context control, or an empty string when none is active.
        /// </summary>
        public static string GetExchangeName( BaseHolderControl holder )
        {
            string exchange = null;

            BaseContextControl context = holder.mainForm.executeManager.GetContextControl();
            if( context != null )
            {
                exchange = context.Exchange;
            }
            else
            {
                exchange = String.Empty;
            }
            return exchange;
        }

        /// <summary>
        /// Gets the holder's industry code and passes it to the string overload, which turns it
        /// into a display name. An independent holder looks its code up by ticker in
        /// `dataTableFull`, and a missing code gives an empty name. Any other holder takes the code
        /// from the active context control, and no active control gives an empty name.
        /// </summary>
        public static string GetXIndustryName( BaseHolderControl holder )
        {
            string XIndustryName = null;
            string xIndustry = null;

            if( holder.whoI == BaseHolderControl.whoIam.independetHolder )
            {
                xIndustry = GetSubIndByTicker( holder.context.ticker, holder.mainForm.dataTableFull );

                if( xIndustry != null )
                {
                    XIndustryName = GetXIndustryName( xIndustry );
                }
                else
                {
                    XIndustryName = String.Empty;
                }
            }
            else
            {
                BaseContextControl context = holder.mainForm.executeManager.GetContextControl();
                if( context != null )
                {
                    xIndustry = context.XIndustry;
                    XIndustryName = GetXIndustryName( xIndustry );
                }
                else
                {
                    XIndustryName = String.Empty;
                }
            }

            return XIndustryName;
        }

        /// <summary>
        /// Same two-way lookup as `GetXIndustryName`, but for the MInd code: by ticker for
        /// independent holders, from the active context control otherwise.
        /// </summary>
        public static string GetMIndustryName( BaseHolderControl holder )
        {
            string MIndustryName = null;
            string mIndustry = null;

            if( holder.whoI == BaseHolderControl.whoIam.independetHolder )
            {
                mIndustry = GetMIndByTicker( holder.context.ticker, holder.mainForm.dataTableFull );

                if( mIndustry != null )
                {
                    MIndustryName = GetMIndustryName( mIndustry );
                }
                else
                {
                    MIndustryName = String.Empty;
                }
            }
            else
            {
                BaseContextControl context = holder.mainForm.executeManager.GetContextControl();
                if( context != null )
                {
                    mIndustry = context.MIndustry;
                    MIndustryName = GetMIndustryName( mIndustry );
                }
                else
                {
                    MIndustryName = String.Empty;
                }
            }

            return MIndustryName;
        }

        /// <summary>
        /// Same two-way lookup for the sector code, passed to the string overload of
        /// `GetXSectorName`; a missing code or no active context control gives an empty string.
        /// </summary>
        public static string GetXSectorName( BaseHolderControl holder )
        {
            string XSectorName = null;
            string xSector = null;

            if( holder.whoI == BaseHolderControl.whoIam.independetHolder )
            {
                xSector = GetSectorByTicker( holder.context.ticker, holder.mainForm.dataTableFull );

                if( xSector != null )
                {
                    XSectorName = GetXSectorName( xSector );
                }
                else
                {
                    XSectorName = String.Empty;
                }
            }
            else
            {
                BaseContextControl context = holder.mainForm.executeManager.GetContextControl();
                if( context != null )
                {
                    xSector = context.Sector;
                    XSectorName = GetXSectorName( xSector );
                }
                else
                {
                    XSectorName = String.Empty;
                }
            }

            return XSectorName;
        }
    }
}
