/*
 * Sets up a file-system watcher on the Temp folder under the user root, including subfolders, that
 * reports changes only for files named Semaphore.zrs5.
 */
using System.IO;
using DorteRo.Constants;


namespace DorteRo.commonManagement
{
    public class RWAlertForCompanyAnalysisWatcher
    {
        public FileSystemWatcher watcher = new FileSystemWatcher();

        public RWAlertForCompanyAnalysisWatcher()
        {
            // Assigning Path throws ArgumentException when the folder does not exist, so Temp must
            // exist before construction.
            watcher.Path = string.Format("{0}/Temp", ConstantsHolder.userRootDir);
            watcher.IncludeSubdirectories = true;
            watcher.InternalBufferSize = 16384;
            watcher.NotifyFilter = NotifyFilters.FileName
                                    | NotifyFilters.Attributes
                                    | NotifyFilters.Size
                                    | NotifyFilters.LastWrite
                                    | NotifyFilters.LastAccess;
            watcher.Filter = "Semaphore.zrs5";
        }
    }
}
