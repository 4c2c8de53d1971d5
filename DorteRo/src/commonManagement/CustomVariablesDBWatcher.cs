/*
 * Points a file-system watcher at a Ports directory and watches only last-write changes of the
 * current user's "VAR.DBS" file. The directory is under the shared area when that setting is
 * non-empty, and under the user root otherwise. The shared directory is created on demand.
 */
using System;

using DorteRo.Constants;

using System.IO;

namespace DorteRo.commonManagement
{
    public class CustomVariablesDBWatcher
    {
        public System.IO.FileSystemWatcher watcher = new System.IO.FileSystemWatcher();
        public CustomVariablesDBWatcher()
        {
            Init();
        }
        public void Init()
        {
            string dirPath = null;

            // If the shared directory cannot be created, the error is reported and Init returns
            // before any watcher property is set, leaving the watcher unconfigured.
            if (Properties.Settings.Default.DirectotyOfSharingArea.Length > 0)
            {
                dirPath = Properties.Settings.Default.DirectotyOfSharingArea + "/Ports";
                if (!Directory.Exists(dirPath))
                {
                    try { Directory.CreateDirectory(dirPath); }
                    catch (System.Exception ex)
                    {
                        CommonFunctions.ExceptionReport(ex, "Shared Custom Variables DB Watcher");
                        return;
                    }
                }
            }
            else
            {
                // Unlike the shared path, this directory is not created here.
                dirPath = String.Format("{0}/Ports", ConstantsHolder.userRootDir);
            }
            this.watcher.Path = dirPath;
            this.watcher.IncludeSubdirectories = false;
            this.watcher.InternalBufferSize = (4096 * 4);
            this.watcher.NotifyFilter = System.IO.NotifyFilters.LastWrite;
            // The filter is one exact file name, for example user name "abc" gives "abcVAR.DBS".
            this.watcher.Filter = String.Format("{0}VAR.DBS", Properties.Settings.Default.UserName);
        }
    }
}
