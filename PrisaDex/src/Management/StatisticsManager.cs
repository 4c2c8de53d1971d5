/*
 * Keeps process-wide statistics in static state: a table of session values (Windows user name,
 * login and send timestamps, entered credentials), a ticker list, and a bounded history of
 * ActionPerformance records. The static constructor opens a "Default" action, so a current action
 * exists from the first use of the class. Each SetActionPrformance call replaces the current
 * action and appends it to the history. GetPerformanceAsString renders that history,
 * SavePerformance overwrites MonitorPerformanceMetrics.mtr with it, and ClearOldStatistic empties
 * that file and MonitorStatMetrics.mtr.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Security;
using System.Security.Permissions;
using System.Security.Principal;
using System.Text;
using PrisaDex.Constants;

namespace PrisaDex.Management
{
    internal static class StatisticsManager
    {

        private static DateTime lastSaveTime = DateTime.Now.AddMinutes(-3);
        private static StringCollection tickersList = new StringCollection();
        private static Hashtable commonStatistics = new Hashtable();
        /// <summary>
        /// Holds actions oldest first; SetActionPrformance trims it so it never holds more than
        /// 3001 entries.
        /// </summary>
        public static List<ActionPerformance> actions = new List<ActionPerformance>();
        public static ActionPerformance currentAction = null;

        static StatisticsManager()
        {
            SetActionPrformance("Default");
        }

        /// <summary>
        /// Stores the user name only if none is stored yet, so later calls leave the first recorded
        /// value unchanged.
        /// </summary>
        public static void Init()
        {
            try
            {
                EnvironmentPermission ep = new EnvironmentPermission(EnvironmentPermissionAccess.Read, "UserName");
                System.Security.Principal.WindowsIdentity userIdentity = System.Security.Principal.WindowsIdentity.GetCurrent();
                string[] userNamePath = userIdentity.Name.Split(new char[] { '\\' });

                if (!commonStatistics.Contains("MachineUserName"))
                {
                    if (userNamePath.Length == 2)
                    {
                        commonStatistics.Add("MachineUserName", userNamePath[1]);
                        CommonFunctions.windowsUser = userNamePath[1];
                    }
                    else
                    {

                        commonStatistics.Add("MachineUserName", System.Environment.UserName);
                        CommonFunctions.windowsUser = System.Environment.UserName;
                    }
                }
            }
            catch (Exception e)
            {
                // If the lookup fails, the exception message is stored in place of the user name,
                // so the key is still present.
                if (!commonStatistics.Contains("MachineUserName"))
                {
                    commonStatistics.Add("MachineUserName", e.Message);
                }
            }
        }

        public static void SetLoginTimeStamp()
        {
            if (!commonStatistics.Contains("LoginTimeStamp"))
            {
                // The timestamp is stored as text in the current culture's date format.
                commonStatistics.Add("LoginTimeStamp", DateTime.Now.ToString());
            }
            else
            {
                commonStatistics["LoginTimeStamp"] = DateTime.Now.ToString();
            }
        }

        public static void SetSendTimeStamp()
        {
            if (!commonStatistics.Contains("SendTimeStamp"))
            {
                commonStatistics.Add("SendTimeStamp", DateTime.Now.ToString());
            }
            else
            {
                commonStatistics["SendTimeStamp"] = DateTime.Now.ToString();
            }
        }

        public static void AddTicker(string ticker)
        {
            // Null and already-listed tickers are ignored; the string comparison is
            // case-sensitive.
            if (ticker != null && !tickersList.Contains(ticker))
            {
                tickersList.Add(ticker);
            }
        }

        public static void SetActionPrformance(string actionName)
        {
            // The previous current action is not finished here, so a caller wanting its duration
            // must call FinishAction first.
            currentAction = new ActionPerformance(actionName);

            // Removes entries from the front so only the newest 3000 remain before the add. For
            // example, with 3001 entries one is removed, and after the add the count is back to
            // 3001.
            if (actions.Count > 3000)
            {
                for (int i = actions.Count - 3000; i > 0; i--)
                {
                    actions.RemoveAt(0);
                }
            }

            actions.Add(currentAction);
        }

        /// <summary>
        /// Both values are added or overwritten under fixed keys, and the login timestamp is
        /// refreshed along with them.
        /// </summary>
        public static void SetUserNameAndPassword(string userName, string passWord)
        {

            if (!commonStatistics.ContainsKey("LANSAROUserName"))
            {
                commonStatistics.Add("LANSAROUserName", userName);
            }
            else
            {
                commonStatistics["LANSAROUserName"] = userName;
            }

            if (!commonStatistics.ContainsKey("LANSAROPassword"))
            {
                commonStatistics.Add("LANSAROPassword", passWord);
            }
            else
            {
                commonStatistics["LANSAROPassword"] = passWord;
            }

            SetLoginTimeStamp();
        }

        public static string GetPerformanceAsString()
        {

            StringBuilder builder = new StringBuilder();

            // action performance
            for (int i = 0; i < actions.Count; i++)
            {
                builder.Append(actions[i].ToString());
            }

            return builder.ToString();
        }

        /// <summary>
        /// Truncate mode fails on a missing file, which is why the existence checks are needed.
        /// Unlike SavePerformance, any I/O error here reaches the caller.
        /// </summary>
        public static void ClearOldStatistic()
        {

            FileStream fileWriter = null;

            string stasticFilePath = string.Format("{0}\\MonitorStatMetrics.mtr", ConstantsHolder.userCommandDir);
            // Check if file already exists.
            if (System.IO.File.Exists(stasticFilePath) == true)
            {
                fileWriter = new FileStream(stasticFilePath, System.IO.FileMode.Truncate, System.IO.FileAccess.ReadWrite, System.IO.FileShare.Read);
                fileWriter.Close();
            }

            stasticFilePath = string.Format("{0}\\MonitorPerformanceMetrics.mtr", ConstantsHolder.userCommandDir);
            // Check if file already exists.
            if (System.IO.File.Exists(stasticFilePath) == true)
            {
                fileWriter = new FileStream(stasticFilePath, System.IO.FileMode.Truncate, System.IO.FileAccess.ReadWrite, System.IO.FileShare.Read);
                fileWriter.Close();
            }
        }

        public static void SavePerformance()
        {
            // Any failure, including a missing directory, is swallowed, so saving never throws.
            try
            {
                string stasticFilePath = string.Format("{0}\\MonitorPerformanceMetrics.mtr", ConstantsHolder.userCommandDir);
                // Check if file already exists.
                if (System.IO.File.Exists(stasticFilePath) == true)
                {
                    // Emptying the file first means the append below writes the full history from
                    // the start instead of adding to earlier saves.
                    FileStream fileWriter = new FileStream(stasticFilePath, System.IO.FileMode.Truncate, System.IO.FileAccess.ReadWrite, System.IO.FileShare.Read);
                    fileWriter.Close();
                }

                // Append mode creates the file if it does not exist, which covers the first save.
                using (FileStream fileWriter = File.Open(stasticFilePath, System.IO.FileMode.Append, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite))
                {
                    string performanceText = null;

                    performanceText = GetPerformanceAsString();

                    byte[] allBytes = new UTF8Encoding(true).GetBytes(performanceText);

                    // write to the end of file
                    fileWriter.Write(allBytes, 0, allBytes.Length);

                }
            }
            catch (Exception)
            {
            }
        }
    }
}
