/*
 * Builds preconfigured FileSystemWatcher objects for the folders the application exchanges files
 * through. These cover custom view files (*.vws) in the user's CustomViews folder and in a shared
 * area, and document.pdf in PDFOutput. They also cover external print, edit-report and
 * portfolio-monitor request files under the user Temp folder. Each class only sets path, filter
 * and notify filters and exposes the watcher. None sets EnableRaisingEvents, which
 * FileSystemWatcher leaves false by default, so events arrive only after the owner attaches
 * handlers and enables raising.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

using DorteRo.commonManagement;
using DorteRo.Properties;
using DorteRo.Constants;

namespace DorteRo.commonManagement
{
    public class CustomViewsWatcher
    {
        /// <summary>
        /// Path is set in the constructor, and FileSystemWatcher rejects a directory that does not
        /// exist, so CustomViews must exist before this object is created.
        /// </summary>
        public FileSystemWatcher watcher = new FileSystemWatcher();
        public CustomViewsWatcher()
        {
            watcher.Path = string.Format("{0}/CustomViews", ConstantsHolder.userRootDir);
  
            watcher.IncludeSubdirectories = false;
            // A 16 KB buffer leaves more room for bursts of changes before the watcher overflows
            // and drops events.
            watcher.InternalBufferSize = 16384; // 16 K                     
            watcher.NotifyFilter 	= NotifyFilters.FileName 
                                    | NotifyFilters.DirectoryName 
                                    | NotifyFilters.LastWrite
                                    | NotifyFilters.LastAccess;

            watcher.Filter = "*.vws";
        }
        
    } 

	//watcher monitor dir.path from the Data Sharing dir
    public class SharedCustomViewsWatcher
    {
        public FileSystemWatcher watcher = new FileSystemWatcher();
        public SharedCustomViewsWatcher()
        {
            Init();
        }



		/// <summary>
		/// Configures the watcher only when a sharing directory is set; with an empty setting the
		/// watcher keeps no path. Being public, it can be called again after the setting changes.
		/// </summary>
		public void Init()
		{
			string dir = null;

			if(Properties.Settings.Default.DirectotyOfSharingArea.Length > 0){
				dir = Properties.Settings.Default.DirectotyOfSharingArea + "/SharedCustomViews";

				// Creates the SharedCustomViews folder when missing; if that fails, the error is
				// reported and the watcher is left unconfigured.
				if(!Directory.Exists(dir))
				{
                    try
                    {
                        Directory.CreateDirectory(dir);
                    }
                    catch (System.Exception in_ex)
                    {
                        CommonFunctions.ExceptionReport(in_ex, "Shared Custom Views Watcher");
                        return;
                    }
				}
				
				watcher.Path = dir;

				watcher.IncludeSubdirectories = false;
				watcher.InternalBufferSize = 16384; // 16 K                     
				watcher.NotifyFilter 	= NotifyFilters.FileName 
				| NotifyFilters.DirectoryName 
				| NotifyFilters.LastWrite
				| NotifyFilters.LastAccess;

				watcher.Filter = "*.vws";
			}
		}
    }

    public class PDFPrintDocumentWatcher
    {
        public FileSystemWatcher watcher = new FileSystemWatcher();
        public PDFPrintDocumentWatcher()
        {
            watcher.Path = string.Format("{0}/PDFOutput", ConstantsHolder.userRootDir);
  
            watcher.IncludeSubdirectories = false;
            watcher.InternalBufferSize = 16384; // 16 K                     
            watcher.NotifyFilter 	= NotifyFilters.FileName 
                                    | NotifyFilters.DirectoryName 
                                    | NotifyFilters.LastWrite
                                    | NotifyFilters.LastAccess;

            // The filter is an exact file name, so only changes to document.pdf are reported.
            watcher.Filter = "document.pdf";
        }
    }

    public class ExcelWrapper
    {
        public ExcelWrapper()
        {
        }
    }


    public class ExternalPrintRequestWatcher
    {
        public FileSystemWatcher watcher = new FileSystemWatcher();
        public ExternalPrintRequestWatcher()
        {

            watcher.Path = string.Format("{0}/Temp", ConstantsHolder.userRootDir);

            // Unlike the view watchers, the request watchers also look into subfolders of Temp and
            // report attribute and size changes.
            watcher.IncludeSubdirectories = true;
            watcher.InternalBufferSize = 16384; // 16 K                     
            watcher.NotifyFilter =   NotifyFilters.FileName
                                    | NotifyFilters.Attributes
                                    | NotifyFilters.Size
                                    | NotifyFilters.LastWrite
                                    | NotifyFilters.LastAccess;

            watcher.Filter = "*.extPrnt";
        }
    }
    public class ExternalEditReporttRequestWatcher
    {
        public FileSystemWatcher watcher = new FileSystemWatcher();
        public ExternalEditReporttRequestWatcher()
        {

            watcher.Path = string.Format("{0}/Temp", ConstantsHolder.userRootDir);

            watcher.IncludeSubdirectories = true;
            watcher.InternalBufferSize = 16384; // 16 K                     
            watcher.NotifyFilter = NotifyFilters.FileName
                                    | NotifyFilters.Attributes
                                    | NotifyFilters.Size
                                    | NotifyFilters.LastWrite
                                    | NotifyFilters.LastAccess;

            watcher.Filter = "*.extEdit";
        }
    }
    public class ExternalPortfolioMonitorRequestWatcher
    {
        public FileSystemWatcher watcher = new FileSystemWatcher();
        public ExternalPortfolioMonitorRequestWatcher()
        {

            // Portfolio-monitor requests are *.extBELRIVEX files anywhere under the user Temp folder.
            watcher.Path = string.Format("{0}/Temp", ConstantsHolder.userRootDir);

            watcher.IncludeSubdirectories = true;
            watcher.InternalBufferSize = 16384; // 16 K
            watcher.NotifyFilter = NotifyFilters.FileName
                                    | NotifyFilters.Attributes
                                    | NotifyFilters.Size
                                    | NotifyFilters.LastWrite
                                    | NotifyFilters.LastAccess;

            watcher.Filter = "*.extBELRIVEX";
        }
    }
}
