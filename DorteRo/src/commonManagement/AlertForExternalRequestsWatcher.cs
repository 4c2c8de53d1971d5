/*
 * Sets up a file-system watcher on the external-request input directory under the user root,
 * matching "*.chrt" files in it and its subdirectories. It also holds a queue for request entries
 * and a lock-guarded record of the file being processed. The constructor only configures the
 * watcher and does not start it.
 */
using System;
using DorteRo.Constants;
using System.Collections.Generic;

namespace DorteRo.commonManagement
{
    public class AlertForExternalRequestsWatcher
    {
        private string currentProcessedFile;
        private Object InLock = new Object();
        /// <summary>
        /// Public so callers can attach handlers. Events arrive only after a caller sets
        /// EnableRaisingEvents.
        /// </summary>
        public System.IO.FileSystemWatcher watcher = new System.IO.FileSystemWatcher();
        public Queue<String> requestQueue = new Queue<string>();

        public AlertForExternalRequestsWatcher()
        {
            this.watcher.Path = String.Format("{0}/{1}",
                ConstantsHolder.userRootDir, Properties.Settings.Default.InputExternalRequestDirectory);
            this.watcher.IncludeSubdirectories = true;
            // 4096 * 8 = 32768 bytes, which lets more change notifications queue up before the
            // watcher overflows and raises an error.
            this.watcher.InternalBufferSize = (4096 * 8);
            this.watcher.NotifyFilter = System.IO.NotifyFilters.FileName
                | System.IO.NotifyFilters.Attributes 
                | System.IO.NotifyFilters.Size
                | System.IO.NotifyFilters.LastWrite
                | System.IO.NotifyFilters.LastAccess;
            this.watcher.Filter = "*.chrt";
        }

        /// <summary>
        /// Both accessors take InLock, so a value set on one thread is seen by readers on others.
        /// The lock covers only this field and not requestQueue.
        /// </summary>
        public string Current
        {
            get
            {
                lock (InLock)
                {
                    return currentProcessedFile;
                }
            }
            set
            {
                lock (InLock)
                {
                    currentProcessedFile = value;
                }
            }
        }
    }
}
