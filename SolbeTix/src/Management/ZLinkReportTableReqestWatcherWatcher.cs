/*
 * Sets up a FileSystemWatcher over the Temp folder under the user root directory and its
 * subfolders, reporting only files named exactly Semaphore.belrivexZlink. Nothing here attaches
 * handlers or sets EnableRaisingEvents, so it raises no events until a caller does.
 */
using System.IO;
using SolbeTix.Constants;

namespace SolbeTix.Management
{
    public class ZLinkReportTableReqestWatcherWatcher
    {
        public FileSystemWatcher watcher = new FileSystemWatcher();

        public ZLinkReportTableReqestWatcherWatcher()
        {
            watcher.Path = ConstantsHolder.userRootDir + "\\Temp";
            watcher.IncludeSubdirectories = true;
            // The buffer holds 32768 bytes of pending change notifications, which lowers the
            // chance of overflow when many changes arrive at once.
            watcher.InternalBufferSize = 32768;
            watcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.Attributes | NotifyFilters.Size |
                                   NotifyFilters.LastWrite | NotifyFilters.LastAccess;

            // Only watch semaphore files.
            watcher.Filter = "Semaphore.belrivexZlink"; 
        }
    }
}
