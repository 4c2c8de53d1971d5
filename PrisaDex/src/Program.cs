using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using PrisaDex.Constants;
using PrisaDex.GUI;
using PrisaDex.Management;

namespace PrisaDex
{
    /// <summary>
    /// LANSARO51MarketMonitor.exe, started by the research program (MainForm.StartMarketMonitor)
    /// with: UserName Password optionsNeedUpgrade parentPID "adventPath" "sharingDir" currentTicker;
    /// the research program leaves Password "" and writes the password as the first line of the
    /// standard input.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            ReadArguments(args);
            CreateUserFolders();
            StatisticsManager.Init();
            Application.Run(new MarketMonitorForm());
        }

        /// <summary>
        /// Takes the arguments of the research program into ConstantsHolder and the settings;
        /// gives the current ticker (empty when not given), which becomes the top watch ticker as
        /// Go keeps it, so the monitor shows and quotes it from the start. The Advent folder is
        /// kept with a closing separator, as its cli folder and rep32.exe are joined to it
        /// (rep32.exe starts in it as its working folder, which Mono does not take with a
        /// backslash).
        /// </summary>
        public static string ReadArguments(string[] args)
        {
            if (args.Length > 0) ConstantsHolder.UserName = args[0];
            if (args.Length > 1) ConstantsHolder.Password = args[1].Length > 0 ? args[1] : Console.In.ReadLine() ?? string.Empty;
            if (args.Length > 2 && string.Compare(args[2].Trim(), "true", StringComparison.OrdinalIgnoreCase) == 0)
            {
                Properties.Settings.Default.Upgrade();
            }
            if (args.Length > 3)
            {
                int.TryParse(args[3], out CommonFunctions.parentProcessId);
            }
            if (args.Length > 4)
            {
                string adventPath = args[4].Trim().Trim('"').TrimEnd('\\');
                ConstantsHolder.aventAxysRootDir = adventPath.Length > 0 ? adventPath + Path.DirectorySeparatorChar : string.Empty;
            }
            if (args.Length > 5)
            {
                ConstantsHolder.sharedAreaDir = args[5].Trim().Trim('"').TrimEnd('\\');
            }
            string currentTicker = args.Length > 6 ? args[6].Trim().ToUpper() : string.Empty;
            if (currentTicker.Length > 0)
            {
                Properties.Settings.Default.TopWatchTicker = currentTicker;
                Properties.Settings.Default.Save();
            }
            return currentTicker;
        }

        /// <summary>
        /// The folders of the user area the monitor writes to.
        /// </summary>
        public static void CreateUserFolders()
        {
            Directory.CreateDirectory(String.Format(ConstantsHolder.cachePathPattern, ConstantsHolder.userRootDir));
            Directory.CreateDirectory(String.Format(ConstantsHolder.portfolioPathPattern, ConstantsHolder.userRootDir));
            Directory.CreateDirectory(String.Format("{0}\\MarketMonitor", ConstantsHolder.userRootDir));
        }
    }
}
