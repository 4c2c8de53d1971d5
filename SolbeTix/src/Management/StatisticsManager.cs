/*
 * Keeps usage statistics and per-action performance records in static state, and writes them as
 * text to two metric files in ConstantsHolder.userCommandDir. Init resets every collection and
 * records the Windows user name and a version string. SetUserNameAndPassword, SetActionStatistics
 * and AddTicker then fill in the shared tables. GetAsString and GetPerformanceAsString render that
 * state, and Save and SavePerformance overwrite the files with it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using System.IO;
using System.Reflection;
using System.Security;
using System.Security.Permissions;
using System.Security.Principal;

using SolbeTix.Constants;

namespace SolbeTix.Management
{
    static class StatisticsManager
    {
        /// <summary>
        /// Starts three minutes before the current time, and Save moves it to the moment of each
        /// save attempt that was not skipped.
        /// </summary>
        static private DateTime lastSaveTime = System.DateTime.Now.AddMinutes(-3.0);
        static private StringCollection tickersList = new StringCollection();
        static private Hashtable commonStatistics = new Hashtable();
        static private Dictionary<string, int> actionsStatistics = new Dictionary<string,int>();

        /// <summary>
        /// currentAction is the last entry that SetActionPrformance added to actions. Init replaces
        /// the list but leaves currentAction as it is, so GetPerformanceAsString omits that action
        /// until a new one is set.
        /// </summary>
        static private List<ActionPerformance> actions = new List<ActionPerformance>();
        static public ActionPerformance currentAction = null;

        /// <summary>
        /// When true, Save returns at once, without writing the file or touching lastSaveTime.
        /// SavePerformance does not check it.
        /// </summary>
        static public bool skipSave = false; 

        /// <summary>
        /// Static field initializers run before this body, so actions already exists when the
        /// "Default" action is added.
        /// </summary>
        static StatisticsManager()
        {
            SetActionPrformance("Default");
        }

        /// <summary>
        /// Builds fresh collections, so the Contains checks below see empty tables.
        /// </summary>
        static public void Init()
        {
            try
            {
                lastSaveTime = System.DateTime.Now.AddMinutes(-3.0);
                tickersList = new StringCollection();
                commonStatistics = new Hashtable();
                actionsStatistics = new Dictionary<string, int>();
                actions = new List<ActionPerformance>();

                EnvironmentPermission envPermission = new EnvironmentPermission(EnvironmentPermissionAccess.Read, "UserName");
                WindowsIdentity identity = WindowsIdentity.GetCurrent();
                string[] user = identity.Name.Split(new char[] { '\\' });
                if (commonStatistics.Contains("MachineUserName") == false)
                {
                    if (user.Length == 2)
                    {
                        commonStatistics.Add("MachineUserName", user[1]);
                        CommonFunctions.windowsUser = user[1];
                    }
                    else
                    {
                        commonStatistics.Add("MachineUserName", Environment.UserName);
                        CommonFunctions.windowsUser = Environment.UserName;
                    }
                }

                Assembly assembly = Assembly.GetExecutingAssembly();
                object[] attributes = assembly.GetCustomAttributes(Type.GetType("System.Reflection.AssemblyFileVersionAttribute"), true);
                if (attributes.Length > 0)
                {
                    if (commonStatistics.Contains("ZRSVersion") == false)
                    {
                        string buildVersion = null;
                        string VersionName = null;
                        // The version entry is the file version, three spaces, and the build date
                        // written as a full month name, day and year. DateTime.Parse throws if
                        // VersionName is not a date, and the catch below handles that.
                        CommonFunctions.GetBuildInfo(out buildVersion, out VersionName);
                        commonStatistics.Add("ZRSVersion", (attributes[0] as AssemblyFileVersionAttribute).Version + "   " + DateTime.Parse(VersionName).ToString("MMMM dd, yyyy"));
                    }
                }

            }
            catch (Exception ex)
            {
                // The user name is added before the version lookup, so the exception message is
                // recorded only when the failure happens before the user name is stored.
                if (commonStatistics.Contains("MachineUserName") == false)
                {
                    commonStatistics.Add("MachineUserName", ex.Message);
                }
            }
        }

        /// <summary>
        /// Adds the key on first use and overwrites it afterwards, storing the time as text in the
        /// current culture's format.
        /// </summary>
        static public void SetLoginTimeStamp()
        {
            if (commonStatistics.Contains("LoginTimeStamp") == false)
            {
                commonStatistics.Add("LoginTimeStamp", System.DateTime.Now.ToString());
            }
            else
            {
                commonStatistics["LoginTimeStamp"] = System.DateTime.Now.ToString();
            }
        }

        static public void SetSendTimeStamp()
        {
            if (commonStatistics.Contains("SendTimeStamp") == false)
            {
                commonStatistics.Add("SendTimeStamp", System.DateTime.Now.ToString());
            }
            else
            {
                commonStatistics["SendTimeStamp"] = System.DateTime.Now.ToString();
            }
        }


        static public void AddTicker(string ticker) 
        {
            if (ticker != null && tickersList.Contains(ticker) == false)
            {
                tickersList.Add(ticker);
            }
        }

        /// <summary>
        /// Clears both request/response collections of the previous action before replacing it. The
        /// previous action stays in actions, so it is still included in the performance output.
        /// </summary>
        static public void SetActionPrformance(string actionName)
        {
            if (currentAction != null)
            {
                currentAction.standardRequestResponce.Clear();
                currentAction.zlrRequestResponce.Clear();
            }
            currentAction = new ActionPerformance(actionName);
            actions.Add(currentAction);
        }
        
        /// <summary>
        /// Every call refreshes SendTimeStamp. A null action name skips the count, and a null or
        /// repeated ticker is not added. For example, two calls with "Run report" store Run
        /// report=2.
        /// </summary>
        static public void SetActionStatistics(string actionName, string ticker)
        {
            SetSendTimeStamp();
            if (actionName != null)
            {
                if (actionsStatistics.ContainsKey(actionName) == false)
                {
                    actionsStatistics.Add(actionName, 1);
                }
                else
                {
                    actionsStatistics[actionName]++;
                }
            }

            if (ticker != null && tickersList.Contains(ticker) == false)
            {
                tickersList.Add(ticker);
            }
        }

        /// <summary>
        /// Builds sample output with one "Run report" action for ticker "MRK". Init runs both
        /// before and after, so any statistics collected before this call are discarded.
        /// </summary>
        static public string GetFakeActionStatistics(string userName, string passWord)
        {
            string statInfo = null;

            StatisticsManager.Init();
            StatisticsManager.SetUserNameAndPassword(userName, passWord);
            string ticker = "MRK";
            string action = "Run report";
            StatisticsManager.SetActionStatistics(action, ticker);
            statInfo = StatisticsManager.GetAsString();
            StatisticsManager.Init(); //Clean up

            return statInfo;
        }


        /// <summary>
        /// The password argument is not stored: the entry is always set to the empty string. Each
        /// call also refreshes LoginTimeStamp.
        /// </summary>
        static public void SetUserNameAndPassword(string userName, string passWord)
        {
            if (commonStatistics.ContainsKey("ZRSUserName") == false)
            {
                commonStatistics.Add("ZRSUserName", userName);
            }
            else
            {
                commonStatistics["ZRSUserName"] = userName;
            }
            if (commonStatistics.ContainsKey("ZRSPassword") == false)
            {
                commonStatistics.Add("ZRSPassword", string.Empty);
            }
            else
            {
                commonStatistics["ZRSPassword"] = string.Empty;
            }
            SetLoginTimeStamp();
        }

        /// <summary>
        /// A key that was never set reads as null from the Hashtable, and AppendFormat writes it as
        /// an empty value, for example "ZRSVersion=".
        /// </summary>
        static public string GetAsString()
        {
            StringBuilder statStrBuilder = new StringBuilder();
            statStrBuilder.Append("Common Info\r\n");
            statStrBuilder.Append("-----------\r\n");
            statStrBuilder.AppendFormat("{0}={1}\r\n", "ZRSUserName", commonStatistics["ZRSUserName"]);
            statStrBuilder.AppendFormat("{0}={1}\r\n", "ZRSPassword", commonStatistics["ZRSPassword"]);
            statStrBuilder.AppendFormat("{0}={1}\r\n", "MachineUserName", commonStatistics["MachineUserName"]);
            statStrBuilder.AppendFormat("{0}={1}\r\n", "LoginTimeStamp", commonStatistics["LoginTimeStamp"]);
            statStrBuilder.AppendFormat("{0}={1}\r\n", "LastSendTimeStamp", commonStatistics["SendTimeStamp"]);
            statStrBuilder.AppendFormat("{0}={1}\r\n", "ZRSVersion", commonStatistics["ZRSVersion"]);
            statStrBuilder.Append("\r\n");
            statStrBuilder.Append("Actions Info\r\n");
            statStrBuilder.Append("------------\r\n");
            statStrBuilder.AppendFormat("{0}={1}\r\n", "Tickers", 0);

            // One line per action name, with its call count, in the dictionary's enumeration
            // order.
            foreach (KeyValuePair<string, int> pair in actionsStatistics)
            {
                statStrBuilder.AppendFormat("{0}={1}\r\n", pair.Key, pair.Value);
            }

            return statStrBuilder.ToString();
        }


        /// <summary>
        /// Joins each ActionPerformance's ToString in the order the actions were added, with no
        /// separators added here.
        /// </summary>
        static public string GetPerformanceAsString()
        {
            StringBuilder statStrBuilder = new StringBuilder();
            for (int i = 0; i < actions.Count; i++)
            {
                statStrBuilder.Append(actions[i].ToString());
            }

            return statStrBuilder.ToString();
        }



        /// <summary>
        /// Empties each of the two metric files that exists, and creates neither one if it is
        /// missing.
        /// </summary>
        static public void ClearOldStatistic()
        {
            FileStream file = null;
            string statFileName = string.Format(@"{0}\{1}", ConstantsHolder.userCommandDir, "BELRIVEXStatMetrics.mtr");
            if (File.Exists(statFileName))
            {
                file = new FileStream(statFileName, FileMode.Truncate, FileAccess.ReadWrite, FileShare.Read);
                file.Close();
            }

            statFileName = string.Format(@"{0}\{1}", ConstantsHolder.userCommandDir, "BELRIVEXPerformanceMetrics.mtr");
            if (File.Exists(statFileName))
            {
                file = new FileStream(statFileName, FileMode.Truncate, FileAccess.ReadWrite, FileShare.Read);
                file.Close();
            }
        }

        static public void Save()
        {
            if (skipSave == true)
                return;

            try
            {
                // Truncating first and then appending means each save replaces the whole previous
                // content.
                string statFileName = string.Format(@"{0}\{1}", ConstantsHolder.userCommandDir, "BELRIVEXStatMetrics.mtr");
                if (File.Exists(statFileName))
                {
                    FileStream file = new FileStream(statFileName, FileMode.Truncate, FileAccess.ReadWrite, FileShare.Read);
                    file.Close();
                }

                // Append mode creates the file if it was missing.
                using (FileStream statMetricFileStream = System.IO.File.Open(statFileName, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
                {
                    string statString = null;
                    statString = GetAsString();
                    Byte[] info = new UTF8Encoding(true).GetBytes(statString);
                    statMetricFileStream.Write(info, 0, info.Length);
                }
            }
            catch (Exception)
            {
            }
            // Reached even when writing failed, because the catch discards every exception.
            lastSaveTime = System.DateTime.Now;
        }

        /// <summary>
        /// Same overwrite pattern as Save, applied to the performance file. Errors are discarded
        /// here too.
        /// </summary>
        static public void SavePerformance()
        {
             try
             {
                 string statFileName = string.Format(@"{0}\{1}", ConstantsHolder.userCommandDir, "BELRIVEXPerformanceMetrics.mtr");
                 if (File.Exists(statFileName))
                 {
                     FileStream file = new FileStream(statFileName, FileMode.Truncate, FileAccess.ReadWrite, FileShare.Read);
                     file.Close();
                 }

                 using (FileStream statMetricFileStream = System.IO.File.Open(statFileName, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
                 {
                     string statString = null;
                     statString = GetPerformanceAsString();
                     Byte[] info = new UTF8Encoding(true).GetBytes(statString);
                     statMetricFileStream.Write(info, 0, info.Length);
                 }
             }
             catch (Exception)
             {
             }
        }
    }
}
