using System;
using System.IO;
using PrisaDex.Constants;

namespace PrisaDex.Management
{
    /// <summary>
    /// Watches the ticker list files of the Ports folder; a changed file marks its watch list for
    /// reloading (FormNew.OnAlertChanged). itIsReady is false when the folder cannot be watched.
    /// </summary>
    public class AlertForPortfolioFiles
    {
        public FileSystemWatcher watcher;
        public bool itIsReady = false;

        public AlertForPortfolioFiles()
            : this(String.Format(ConstantsHolder.portfolioPathPattern, ConstantsHolder.userRootDir))
        {
        }

        protected AlertForPortfolioFiles(string path)
        {
            watcher = new FileSystemWatcher();
            try
            {
                watcher.Path = path;
                watcher.Filter = "*.*";
                watcher.NotifyFilter = NotifyFilters.LastWrite | NotifyFilters.FileName;
                // The changes are handed to the monitor on its own thread.
                watcher.SynchronizingObject = CommonFunctions.main;
                itIsReady = true;
            }
            catch (Exception ex)
            {
                CommonFunctions.ExceptionReport(ex, "Watch Portfolio Files: " + path);
                itIsReady = false;
            }
        }
    }

    /// <summary>
    /// Watches the Axys portfolio files (the cli folder under the Advent root).
    /// </summary>
    public class AlertForAxysPortfolioFiles : AlertForPortfolioFiles
    {
        public AlertForAxysPortfolioFiles(string aventAxysRootDir)
            : base(String.Format(ConstantsHolder.axysPortfolioPathPattern, aventAxysRootDir))
        {
        }
    }
}
