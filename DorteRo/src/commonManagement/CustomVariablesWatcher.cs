/*
 * Makes the same shared-or-local directory choice for an Inputs directory and watches attribute
 * changes of the current user's "VAR.CSV" file. Watcher errors are passed to the common exception
 * reporter. The constructor also picks a random delay before calling Init. GetUNCPath turns a
 * mapped drive-letter path into its network form through WNetGetConnection.
 */
using System;
using System.Text;
using ZBaseWrapper;
using DorteRo.Constants;

using System.IO;

namespace DorteRo.commonManagement
{
    public class CustomVariablesWatcher
    {
        public int delay;
        public System.IO.FileSystemWatcher watcher = new System.IO.FileSystemWatcher();
        public CustomVariablesWatcher()
        {
            // The generator is seeded from clock ticks cast to int. The loop draws 200 values and
            // keeps only the last, so delay ends in 0 to 299, since the upper bound is exclusive.
            Random rnd = new Random((int)(System.DateTime.Now.Ticks));
            for (int i = 0; i < 200; i++)
            {
                delay = rnd.Next(0, 300);
            }

            Init();
        }
        public void Init()
        {
            string dirPath = null;

            if (Properties.Settings.Default.DirectotyOfSharingArea.Length > 0)
            {
                dirPath = Properties.Settings.Default.DirectotyOfSharingArea + "/Inputs";
                if (!Directory.Exists(dirPath))
                {
                    try { Directory.CreateDirectory(dirPath); }
                    catch (System.Exception ex)
                    {
                        // On failure Init returns before setting Path, Filter or the error
                        // handler.
                        CommonFunctions.ExceptionReport(ex, "Shared Custom Variables Watcher");
                        return;
                    }
                }
            }
            else
            {
                dirPath = String.Format("{0}/Inputs", ConstantsHolder.userRootDir);
            }

            this.watcher.Path = dirPath;
            this.watcher.IncludeSubdirectories = false;
            this.watcher.InternalBufferSize = (4096 * 8);
            // Only NotifyFilters.Attributes is set, so events come from attribute changes of the
            // file, not from size or last-write changes.
            this.watcher.NotifyFilter = System.IO.NotifyFilters.Attributes;
            this.watcher.Filter = String.Format("{0}VAR.CSV", Properties.Settings.Default.UserName);

            // Each call to Init adds another subscription, so the handler runs once per call made.
            this.watcher.Error += new System.IO.ErrorEventHandler(Watcher_Error);
        }

        /// <summary>
        /// The watcher raises Error, for example when its internal buffer overflows. The exception
        /// is forwarded to the common reporter.
        /// </summary>
        void Watcher_Error(object sender, System.IO.ErrorEventArgs e)
        {
            CommonFunctions.ExceptionReport(e.GetException(), "Shared Custom Variables Watcher");
        }

        public string GetUNCPath(string originalPath)
        {
            // size is passed by ref, so the call can report back the length it needs.
            StringBuilder sb = new StringBuilder(512);
            int size = sb.Capacity;

            // look for the {LETTER}: combination ...
            if (originalPath.Length > 2 && originalPath[1] == ':')
            {
                // don't use char.IsLetter here - as that can be misleading
                // the only valid drive letters are a-z && A-Z.
                char c = originalPath[0];
                if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z'))
                {
                    int error = PlatformInvokeUSER32.WNetGetConnection(originalPath.Substring(0, 2),
                        sb, ref size);
                    // Any result other than zero leaves the path as it was, for example a drive
                    // that is not a network connection.
                    if (error == 0)
                    {
                        DirectoryInfo dir = new DirectoryInfo(originalPath);
                        // This strips the root: "Z:\data\a.csv" loses "Z:\" (3 characters) and
                        // leaves "data\a.csv". Combined with a connection of "\\server\share",
                        // that gives "\\server\share\data\a.csv".
                        string path = System.IO.Path.GetFullPath(originalPath)
                            .Substring(System.IO.Path.GetPathRoot(originalPath).Length);
                        return System.IO.Path.Combine(sb.ToString().TrimEnd(), path);
                    }
                }
            }
            return originalPath;
        }
    }
}
