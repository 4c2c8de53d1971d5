/*
 * Collects usage statistics and timing data for the session in static state and writes them as
 * text to two files in ConstantsHolder.userCommandDir. StatisticsManager keeps common values (user
 * names, time stamps, version), a set of distinct tickers, a count per action name, and a list of
 * ActionPerformance records, each holding StepPerformance records. Callers start a timed action
 * with SetActionPrformance, which makes it currentAction, add steps to it, and call FinishAction
 * or FinishStep to stamp the end times. GetAsString and GetPerformanceAsString render this state,
 * and Save and SavePerformance overwrite StatMetrics.mtr and PerformanceMetrics.mtr with those
 * texts. Init wipes all collected state and refills the machine user name and version.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Security.Permissions;
using System.Security.Principal;
using System.Text;
using System.IO;
using System.Reflection;
using System.Collections.Specialized;
using DorteRo.Constants;
using DorteRo.Properties;

namespace DorteRo.commonManagement
{
        /// <summary>
        /// One timed user action. start is taken at construction, and finish and duration change
        /// only when FinishAction is called. ToString prints the action and then its steps in the
        /// order they were added.
        /// </summary>
        public sealed class ActionPerformance
        {
                public DateTime start;
                public DateTime finish;
                public TimeSpan duration;
                public string actionName;

                /// <summary>
                /// Steps in the order AddStep created them. They are never removed, so an action
                /// holds every step recorded while it lived.
                /// </summary>
                List<StepPerformance> actionsSteps = new List<StepPerformance>();


                /// <summary>
                /// Request/response maps keyed by string. They are public and filled elsewhere, and
                /// SetActionPrformance empties both when another action replaces this one as
                /// current.
                /// </summary>
                public System.Collections.Generic.Dictionary<string, DorteRo.commonManagement.standardRequestResponce> standardRequestResponce = new System.Collections.Generic.Dictionary<string, DorteRo.commonManagement.standardRequestResponce>();
                public System.Collections.Generic.Dictionary<string, DorteRo.commonManagement.zlrRequestResponce> zlrRequestResponce = new System.Collections.Generic.Dictionary<string, DorteRo.commonManagement.zlrRequestResponce>();


                public ActionPerformance(string name)
                {
                        this.actionName = name;
                        // start and finish come from two separate clock reads, so a new action
                        // shows a duration of zero or a tiny positive value until FinishAction is
                        // called.
                        start = DateTime.Now;
                        finish = DateTime.Now;
                        duration = finish - start;
                }

                /// <summary>
                /// Can be called more than once. Each call measures again from the original start,
                /// so the last call wins.
                /// </summary>
                public void FinishAction()
                {
                        finish = DateTime.Now;
                        duration = finish - start;
                }

                /// <summary>
                /// The step starts timing at once. The caller keeps the returned object and calls
                /// FinishStep on it; until then its duration stays near zero.
                /// </summary>
                public StepPerformance AddStep(string stepName)
                {
                        StepPerformance sp = new StepPerformance(stepName);

                        actionsSteps.Add(sp);
                        return sp;
                }


                public override string ToString()
                {
                        StringBuilder performanceString = new StringBuilder();

                        // Duration is printed in seconds with two decimals. For example, 2500 ms
                        // gives 2500 / 1000 = 2.5, printed as 2.50.
                        performanceString.AppendFormat("Action: {0}.\r\n Duration: {1} second.\r\n", this.actionName, ((duration.TotalMilliseconds / 1000.0f)).ToString("0.00"));
                        if (actionsSteps.Count > 0)
                        {
                                performanceString.Append("\tSelected Steps:\r\n");
                                for (int i = 0; i < actionsSteps.Count; i++)
                                        performanceString.Append(actionsSteps[i].ToString());
                        }
                        // Two line breaks after each action leave a blank line between actions
                        // when GetPerformanceAsString joins them.
                        performanceString.Append("\r\n");
                        performanceString.Append("\r\n");
                        return (performanceString.ToString());
                }
        }

        /// <summary>
        /// One timed step within an action, with the same start, finish and duration rules as
        /// ActionPerformance.
        /// </summary>
        public sealed class StepPerformance
        {
                public DateTime start;
                public DateTime finish;
                public TimeSpan duration;
                public string stepName;


                public StepPerformance(string name)
                {
                        this.stepName = name;
                        start = DateTime.Now;
                        finish = DateTime.Now;
                        duration = finish - start;
                }

                public void FinishStep()
                {
                        finish = DateTime.Now;
                        duration = finish - start;
                }

                public override string ToString()
                {
                        // Two leading tabs indent the step one level below the Selected Steps
                        // header that ActionPerformance prints.
                        return (string.Format("\t\t{0} -> Duration: {1} second.\r\n", this.stepName, ((duration.TotalMilliseconds / 1000.0f)).ToString("0.00")));
                }
        }

    public static class StatisticsManager
        {
                private static DateTime lastSaveTime;
                private static StringCollection tickersList; 
                /// <summary>
                /// Holds the common values by fixed key names. GetAsString prints six of them in a
                /// fixed order: ZRSUserName, ZRSPassword, MachineUserName, LoginTimeStamp,
                /// SendTimeStamp and ZRSVersion.
                /// </summary>
                private static Hashtable commonStatistics;
                /// <summary>
                /// Counts how many times each action name was passed to SetActionStatistics. A name
                /// seen for the first time starts at 1.
                /// </summary>
                private static System.Collections.Generic.Dictionary<string, int> actionsStatistics;

                private static List<ActionPerformance> actions = new List<ActionPerformance>();
                /// <summary>
                /// Public, and replaced by every SetActionPrformance call. The static constructor
                /// sets it, so it is not null after type initialisation.
                /// </summary>
                public static ActionPerformance currentAction = null;

                static StatisticsManager()
                {
                        // Set three minutes in the past, the same value Init uses.
                        lastSaveTime = DateTime.Now.AddMinutes(-3);
                        tickersList = new StringCollection();
                        commonStatistics = new Hashtable();
                        actionsStatistics = new System.Collections.Generic.Dictionary<string, int>();
                        // Creates the Default action so that currentAction is usable before any
                        // caller starts its own action.
                        SetActionPrformance("Default");
                }


                /// <summary>
                /// Replaces every collection with a new empty one, so all counts, tickers, actions
                /// and login data are lost. currentAction is not reset: it keeps pointing at an
                /// action that is no longer in the actions list until the next SetActionPrformance
                /// call.
                /// </summary>
                public static void Init()
                {
                        try
                        {
                                lastSaveTime = DateTime.Now.AddMinutes(-3);
                                tickersList = new StringCollection();
                                commonStatistics = new Hashtable();
                                actionsStatistics = new System.Collections.Generic.Dictionary<string, int>();
                                actions = new List<ActionPerformance>();

                                EnvironmentPermission eip = new EnvironmentPermission(EnvironmentPermissionAccess.Read, "UserName");
                                WindowsIdentity wi = WindowsIdentity.GetCurrent();
                                string[] partsOfWI = wi.Name.Split(new char[] { '\\' });

                                // commonStatistics was just recreated above, so this check and the
                                // one for ZRSVersion always find the key absent when reached.
                                if (!commonStatistics.Contains("MachineUserName"))
                                {
                                        if (partsOfWI.Length == 2)
                                        {
                                                commonStatistics.Add("MachineUserName", partsOfWI[1]);
                                                CommonFunctions.windowsUser = partsOfWI[1];
                                        }
                                        else
                                        {
                                                commonStatistics.Add("MachineUserName", System.Environment.UserName);
                                                CommonFunctions.windowsUser = System.Environment.UserName;
                                        }

                                }
                                Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
                                // The version comes from the file version attribute of the
                                // executing assembly. If there is none, ZRSVersion is not added
                                // and GetAsString prints it as empty.
                                object[] attributes = thisExe.GetCustomAttributes(System.Type.GetType("System.Reflection.AssemblyFileVersionAttribute"), true);
                                if ((attributes.Length > 0) && (!commonStatistics.Contains("ZRSVersion")))
                                {
                                        // The version text is the file version, then s when the
                                        // TEnvironment setting is on or p otherwise, then three
                                        // spaces and the build date as full month name, two-digit
                                        // day and year.
                                        string enviroment = Settings.Default.TEnvironment ? "s" : "p";
                                        string buildInfoBuildDate = null;
                                        string buildInfoBuildTime = null;

                                        ExecuteManager.GetBuildInfo(out buildInfoBuildDate, out buildInfoBuildTime);

                                        // DateTime.Parse throws on text it cannot read. That
                                        // exception lands in the catch below, and ZRSVersion then
                                        // stays unset.
                                        commonStatistics.Add("ZRSVersion", (attributes[0] as AssemblyFileVersionAttribute).Version + enviroment + "   " +  DateTime.Parse(buildInfoBuildTime).ToString("MMMM dd, yyyy"));
                                }
                        }
                        catch (System.Exception ex)
                        {
                                // Only reached on an exception. If the user name was not stored
                                // yet, the exception message is stored in its place, so the
                                // statistics text shows it as MachineUserName.
                                if (!commonStatistics.Contains("MachineUserName"))
                                        commonStatistics.Add("MachineUserName", ex.Message);
                        }
                }

                /// <summary>
                /// Stores the current local time as text in the current culture's format, replacing
                /// any earlier value.
                /// </summary>
                public static void SetLoginTimeStamp()
                {
                        if (!commonStatistics.Contains("LoginTimeStamp"))
                                commonStatistics.Add("LoginTimeStamp", DateTime.Now.ToString());
                        else
                                commonStatistics["LoginTimeStamp"] = DateTime.Now.ToString();
                }

                /// <summary>
                /// Same rule as the login stamp. SetActionStatistics calls this on every recorded
                /// action.
                /// </summary>
                public static void SetSendTimeStamp()
                {
                        if (!commonStatistics.Contains("SendTimeStamp"))
                                commonStatistics.Add("SendTimeStamp", DateTime.Now.ToString());
                        else
                                commonStatistics["SendTimeStamp"] = DateTime.Now.ToString();
                }

                /// <summary>
                /// Null is ignored and duplicates are skipped, so the ticker count in GetAsString
                /// is the number of distinct tickers. StringCollection.Contains compares
                /// case-sensitively, so MRK and mrk count as two.
                /// </summary>
                public static void AddTicker(string ticker)
                {
                        if (ticker != null)
                        {
                                if (!tickersList.Contains(ticker))
                                        tickersList.Add(ticker);
                        }
                }

                /// <summary>
                /// The previous action's request/response maps are emptied, but the action itself
                /// stays in actions with its timing, so GetPerformanceAsString still prints it.
                /// </summary>
                public static void SetActionPrformance(string actionName)
                {
                    if (StatisticsManager.currentAction != null)
                        {
                                StatisticsManager.currentAction.standardRequestResponce.Clear();
                                StatisticsManager.currentAction.zlrRequestResponce.Clear();
                        }

                        // The new action starts timing now. The caller must call FinishAction on
                        // currentAction to record its duration.
                        StatisticsManager.currentAction = new ActionPerformance(actionName);
                        actions.Add(StatisticsManager.currentAction);
                }

                /// <summary>
                /// Each call also refreshes SendTimeStamp, even when both arguments are null. For
                /// example, two calls with the same name and ticker leave that name at 2 and add
                /// the ticker once.
                /// </summary>
                public static void SetActionStatistics(string actionName, string ticker)
                {
                        SetSendTimeStamp();

                        if (actionName != null)
                        {
                                if (!actionsStatistics.ContainsKey(actionName))
                                        actionsStatistics.Add(actionName, 1);
                                else
                                        actionsStatistics[actionName]++;
                        }

                        if (ticker != null)
                        {
                                if (!tickersList.Contains(ticker))
                                        tickersList.Add(ticker);
                        }
                }

                /// <summary>
                /// Wipes the statistics with Init, records four fixed actions against one ticker,
                /// renders the text and then calls Init again. The caller gets a sample report, and
                /// the shared state is left empty afterwards. The result shows Tickers=1 and each
                /// of the four action names with a count of 1.
                /// </summary>
                public static string GetFakeActionStatistics(string userName, string passWord)
                {
                        string res = null;
                        Init();
                        SetUserNameAndPassword(userName, passWord);

                        string ticker = "MRK";
                        string actionName = "Top View_Top View Center";
                        SetActionStatistics(actionName, ticker);

                        actionName = "Charting_Performance";
                        SetActionStatistics(actionName, ticker);

                        actionName = "Charting_Relative Price/Relative Fundamentals_Per Share Items_EPS Actual & Estimates";
                        SetActionStatistics(actionName, ticker);

                        actionName = "Top View_Home Page";
                        SetActionStatistics(actionName, ticker);

                        res = GetAsString();
                        Init();

                        return res;

                }

        

                /// <summary>
                /// The user name is stored as given, while the password entry is set to an empty
                /// string, so the passWord argument never reaches the statistics text.
                /// </summary>
                public static void SetUserNameAndPassword(string userName, string passWord)
                {
                        if (!commonStatistics.ContainsKey("ZRSUserName"))
                                commonStatistics.Add("ZRSUserName", userName);
                        else
                                commonStatistics["ZRSUserName"] = userName;

                        if (!commonStatistics.ContainsKey("ZRSPassword"))
                                commonStatistics.Add("ZRSPassword", string.Empty);
                        else
                                commonStatistics["ZRSPassword"] = string.Empty;

                        // Setting the user also counts as a login, so LoginTimeStamp is refreshed
                        // on each call.
                        SetLoginTimeStamp();

                }

                /// <summary>
                /// A key that was never set prints as an empty value after the equals sign. A
                /// missing Hashtable key reads as null, and AppendFormat writes null as empty.
                /// </summary>
                public static string GetAsString()
                {
                        StringBuilder statisticMetrics = new StringBuilder();

                        statisticMetrics.Append("Common Info\r\n");
                        statisticMetrics.Append("-----------\r\n");
                        statisticMetrics.AppendFormat("ZRSUserName={0}\r\n", commonStatistics["ZRSUserName"]);
                        statisticMetrics.AppendFormat("ZRSPassword={0}\r\n", commonStatistics["ZRSPassword"]);
                        statisticMetrics.AppendFormat("MachineUserName={0}\r\n", commonStatistics["MachineUserName"]);
                        statisticMetrics.AppendFormat("LoginTimeStamp={0}\r\n", commonStatistics["LoginTimeStamp"]);
                        statisticMetrics.AppendFormat("LastSendTimeStamp={0}\r\n", commonStatistics["SendTimeStamp"]);
                        statisticMetrics.AppendFormat("ZRSVersion={0}\r\n", commonStatistics["ZRSVersion"]);
                        statisticMetrics.Append("\r\n");


                        statisticMetrics.Append("Actions Info\r\n");
                        statisticMetrics.Append("------------\r\n");
                        // Only the number of distinct tickers is written, not the tickers
                        // themselves.
                        statisticMetrics.AppendFormat("Tickers={0}\r\n", tickersList.Count);
                        // Writes one name=count line per action, in the dictionary's enumeration
                        // order.
                        foreach (System.Collections.Generic.KeyValuePair<string, int> keyValue in actionsStatistics)
                        {
                                statisticMetrics.AppendFormat("{0}={1}\r\n", keyValue.Key, keyValue.Value);
                        }
                        return (statisticMetrics.ToString());
                }

                public static string GetPerformanceAsString()
                {

                        StringBuilder performanceString = new StringBuilder();

                        // Every action since the last Init is printed, including the current one
                        // whether or not it has been finished.
                        for (int i = 0; i < actions.Count; i++)
                        {
                                performanceString.Append(actions[i].ToString());
                        }
                        return (performanceString.ToString());
                }

                /// <summary>
                /// Empties both metric files if they exist. A missing file is not created, and the
                /// files are kept rather than deleted.
                /// </summary>
                public static void ClearOldStatistic()
                {
                        string statMetricFileName = string.Format("{0}\\StatMetrics.mtr", ConstantsHolder.userCommandDir);

                        if (File.Exists(statMetricFileName))
                        {
                                File.WriteAllText(statMetricFileName, "");
                        }

                        statMetricFileName = string.Format("{0}\\PerformanceMetrics.mtr", ConstantsHolder.userCommandDir);
                        if (File.Exists(statMetricFileName))
                        {
                                File.WriteAllText(statMetricFileName, "");
                        }
                }

                /// <summary>
                /// When true, Save does nothing at all, not even updating lastSaveTime.
                /// SavePerformance ignores this flag.
                /// </summary>
                public static bool skipSave = false;
                public static void Save()
                {
                        if (skipSave) 
                                return;
                        try
                        {
                                string statMetricFileName = string.Format("{0}\\StatMetrics.mtr", ConstantsHolder.userCommandDir);
                                // Opening an existing file with Truncate and closing it empties
                                // it, so the append below writes the whole text from the start.
                                // When the file is missing, Append mode creates it.
                                if (File.Exists(statMetricFileName))
                                {
                                        FileStream statFilePre = new FileStream(statMetricFileName,
                                                                                        FileMode.Truncate,
                                                                                        FileAccess.ReadWrite,
                                                                                        FileShare.Read);
                                        statFilePre.Close();
                                }
                                using (System.IO.FileStream statMetricFile = File.Open(statMetricFileName, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
                                {
                                        string res = null;
                                        res = StatisticsManager.GetAsString();

                                        // The statistics text is written as UTF-8 bytes.
                                        byte[] temp = new UTF8Encoding(true).GetBytes(res);
                                        statMetricFile.Write(temp, 0, temp.Length);
                                }
                        }
                        catch (System.Exception)
                        {
                        }
                        // Updated even when the write failed, since every exception above is
                        // swallowed.
                        lastSaveTime = DateTime.Now;

                }


                /// <summary>
                /// Rewrites PerformanceMetrics.mtr with the text of every recorded action.
                /// Exceptions are swallowed, skipSave is not checked, and lastSaveTime is left
                /// unchanged.
                /// </summary>
                public static void SavePerformance()
                {

                        try
                        {
                                string statMetricFileName = string.Format("{0}\\PerformanceMetrics.mtr", ConstantsHolder.userCommandDir);
                                if (File.Exists(statMetricFileName))
                                {
                                        // Emptied first so that the append-mode open below starts
                                        // from a blank file.
                                        File.WriteAllText(statMetricFileName, "");
                                }

                                using (System.IO.FileStream statMetricFile = File.Open(statMetricFileName, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
                                {
                                        string res = null;
                                        res = StatisticsManager.GetPerformanceAsString();
                                        byte[] temp = new UTF8Encoding(true).GetBytes(res);
                                        statMetricFile.Write(temp, 0, temp.Length);
                                }
                        }
                        catch (System.Exception)
                        {
                        }
                }

        }
}
