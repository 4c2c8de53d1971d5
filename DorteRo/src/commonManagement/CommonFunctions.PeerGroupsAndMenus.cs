/*
 * Keeps each ticker's custom peer group on disk, refreshes it and its metrics from the server, and
 * drives several menus and the peer-group tree. A peer group lives only in a file name: an empty
 * .cpg file under userRootDir\CustomPeerGroup\{ticker}PeerGroup, named after the ticker followed
 * by the peers joined with underscores. The save, exist and delete methods must build that name
 * the same way. The read side returns that name, and the tree fillers and AppendPeerGroup split it
 * again. LoadDefaultPeerGroupByTicker and LoadCurrentMetricsForPeerGroupByTicker send requests
 * through the shared fstat form, which writes a response file under Temp; the first line of that
 * file decides success. The remaining methods place short context menus beside chart tools and
 * turn history period codes into start dates.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using DorteRo.Constants;
using DorteRo.commonGUI;
using DorteRo.BaseControls;
using static DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest;
using System.Collections.Specialized;
using Steema.TeeChart;
using DorteRo.KeyStats;
using DorteRo;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;

namespace DorteRo.commonManagement
{
    public partial class CommonFunctions
    {
        /// <summary>
        /// Fills the list with at most one entry: the upper-cased name of the ticker's stored group
        /// file. The list is cleared first, so it ends up empty when the folder or the file is
        /// missing. A null list is left alone.
        /// </summary>
        public static void GetPeerGroupsForTicker(string ticker, StringCollection list)
        {
            if (list == null)
                return;

            list.Clear();

            string dirPath = string.Format("{0}\\CustomPeerGroup\\{1}PeerGroup", ConstantsHolder.userRootDir, ticker);
            if (!Directory.Exists(dirPath))
                return;

            string[] filesNames = Directory.GetFiles(dirPath, "*.cpg", SearchOption.TopDirectoryOnly);

            if (filesNames.Length == 0)
                return;

            // Only the first file in the listing is used. SavePeerGroupForTicker empties the
            // folder before writing, so normally there is only one.
            list.Add(Path.GetFileNameWithoutExtension(filesNames[0]).ToUpper());
        }

        /// <summary>
        /// Replaces the ticker's stored group with one built from the list and returns the name
        /// without ".cpg", in the case of the inputs. It returns null and touches nothing for a
        /// null or empty list.
        /// </summary>
        public static string SavePeerGroupForTicker(string ticker, StringCollection list)
        {
            string fileName = null;

            if (list == null || list.Count == 0)
                return null;

            string dirPath = string.Format("{0}\\CustomPeerGroup\\{1}PeerGroup", ConstantsHolder.userRootDir, ticker);
            if (!Directory.Exists(dirPath))
                Directory.CreateDirectory(dirPath);
            else
            {
                // Every file in the folder is removed so the new group becomes the only one. A
                // failed delete is ignored, so a leftover file can remain beside the new one, and
                // the reader takes whichever comes first in the listing.
                string[] files = Directory.GetFiles(dirPath);

                foreach (string f in files)
                    try { File.Delete(f); }
                    catch (Exception) { }
            }

            StringBuilder sb = new StringBuilder();

            sb.Append(ticker);

            // The name uses the ticker in place of list[0] and then at most the next 11 entries.
            // For example, ticker ABC with list [ABC, X, Y] gives "ABC_X_Y", and a 20-entry list
            // stops after list[11].
            int n = list.Count <= 12 ? list.Count : 12;

            for (int i = 1; i < n; i++)
                sb.AppendFormat("_{0}", list[i]);

            // The ".cpg" suffix is appended after this copy is taken, so the returned name has no
            // extension.
            fileName = string.Copy(sb.ToString());

            sb.Append(".cpg");

            string fPath = string.Format("{0}\\{1}", dirPath, sb.ToString());
            if (!File.Exists(fPath))
            {
                // The file is created with an upper-cased name and the lower-case extension that
                // every reader of the folder looks for ("*.cpg").
                FileStream fs = File.Create(string.Format("{0}\\{1}.cpg", dirPath, fileName.ToUpper()));
                fs.Close();
            }

            return fileName;
        }

        /// <summary>
        /// Reports whether a file named for this ticker and list exists, deriving the name exactly
        /// as SavePeerGroupForTicker does. As a side effect it creates the ticker folder when it is
        /// missing. A null or empty list gives false.
        /// </summary>
        public static bool PeerGroupExist(string ticker, StringCollection list)
        {
            string fileName = null;
            if (list == null || list.Count == 0)
                return false;

            string dirPath = string.Format("{0}\\CustomPeerGroup\\{1}PeerGroup", ConstantsHolder.userRootDir, ticker);
            if (!Directory.Exists(dirPath))
                Directory.CreateDirectory(dirPath);

            StringBuilder sb = new StringBuilder();

            sb.Append(ticker);

            // The same 12-entry cap and skipped list[0] as in the save path; if the two differ, a
            // saved group would not be found.
            int n = list.Count <= 12 ? list.Count : 12;

            for (int i = 1; i < n; i++)
                sb.AppendFormat("_{0}", list[i]);

            fileName = string.Copy(sb.ToString());

            sb.Append(".cpg");

            string fPath = string.Format("{0}\\{1}", dirPath, sb.ToString());
            if (!File.Exists(fPath))
                return false;
            return true;
        }

        /// <summary>
        /// Deletes the file whose name is built from the ticker and list by the same rule as the
        /// save path. Nothing happens when no such file exists. The ticker folder is created if it
        /// was missing.
        /// </summary>
        public static void DeletePeerGroupForTicker(string ticker, StringCollection list)
        {
            if (list == null || list.Count == 0)
                return;

            string dirPath = string.Format("{0}\\CustomPeerGroup\\{1}PeerGroup", ConstantsHolder.userRootDir, ticker);
            if (!Directory.Exists(dirPath))
                Directory.CreateDirectory(dirPath);

            StringBuilder sb = new StringBuilder();

            sb.Append(ticker);

            int n = list.Count <= 12 ? list.Count : 12;

            for (int i = 1; i < n; i++)
                sb.AppendFormat("_{0}", list[i]);

            sb.Append(".cpg");

            string fPath = string.Format("{0}\\{1}", dirPath, sb.ToString());
            if (File.Exists(fPath))
                File.Delete(fPath);
        }

        /// <summary>
        /// Rebuilds the tree from every ticker folder. Each group file becomes a node directly in
        /// the given collection, so groups of all tickers sit at one flat level with no ticker
        /// parent. A null collection is ignored, and the collection is left empty when the root
        /// folder is missing.
        /// </summary>
        public static void FullCustomPeerGroupViewsTree(TreeNodesCollection treeNodes)
        {
            if (treeNodes == null)
                return;

            treeNodes.Clear();

            string dirPath = string.Format("{0}\\CustomPeerGroup", ConstantsHolder.userRootDir);
            if (!Directory.Exists(dirPath))
                return;

            // Only folders whose names end in "PeerGroup" are read, matching the folder name the
            // save path creates.
            string[] dirsPath = Directory.GetDirectories(dirPath, "*PeerGroup", SearchOption.TopDirectoryOnly);

            foreach (string d in dirsPath)
                FillPeerGroupsForTicker(d, treeNodes);
        }

        /// <summary>
        /// Adds one parent node for a ticker folder and puts its group files under it. The ticker
        /// is the folder name less its last 9 characters, the length of "PeerGroup": "ABCPeerGroup"
        /// gives "ABC".
        /// </summary>
        public static void FillRootForTicker(string tickerTargetDirectory, TreeNodesCollection treeNodes)
        {
            string dirName = null;
            string ticker = null;
            UltraTreeNode node = null;

            dirName = Path.GetFileNameWithoutExtension(tickerTargetDirectory);
            ticker = dirName.Substring(0, dirName.Length - 9);

            node = new UltraTreeNode(ticker + "_dir", ticker);

            // The existence test looks up the bare ticker, while the node is added with the key
            // ticker + "_dir".
            if (!treeNodes.Exists(ticker))
            {
                treeNodes.Add(node);

                FillPeerGroupsForTicker(tickerTargetDirectory, node.Nodes);
            }
        }

        /// <summary>
        /// Adds one node per .cpg file in the folder, skipping subfolders.
        /// </summary>
        public static void FillPeerGroupsForTicker(string tickerTargetDirectory, TreeNodesCollection treeNodes)
        {
            string[] filesPath = Directory.GetFiles(tickerTargetDirectory, "*.cpg", SearchOption.TopDirectoryOnly);

            foreach (string p in filesPath)
                ProcessPeerGroupFile(p, treeNodes);
        }

        public static void ProcessPeerGroupFile(string path, TreeNodesCollection treeNodes)
        {
            string fileName = null;
            UltraTreeNode node = null;

            fileName = Path.GetFileNameWithoutExtension(path);
            // The node key is the stored name and the text shows it with each underscore replaced
            // by a comma and two spaces: "ABC_X_Y" is shown as "ABC,  X,  Y".
            node = new UltraTreeNode(fileName, fileName.Replace("_", ",  "));
            treeNodes.Add(node);
        }

        /// <summary>
        /// Refreshes the peer-group tree found as the first control in the navigator's first group.
        /// If that control is not an UltraTree, nothing is done.
        /// </summary>
        public static void ComplitePeerList(string mainTicker, UltraExplorerBar leftNavigator)
        {
            UltraTree tree = leftNavigator.Groups[0].Container.Controls[0] as UltraTree;

            if (tree != null)
            {
                if (mainTicker != null && mainTicker.Length > 0)
                {
                    string dirPath = string.Format("{0}\\CustomPeerGroup\\{1}PeerGroup", ConstantsHolder.userRootDir, mainTicker);
                    // With a main ticker, the tree is refilled with only that ticker's groups.
                    // Without one, the whole tree is rebuilt.
                    tree.Nodes.Clear();
                    if (Directory.Exists(dirPath))
                        FillPeerGroupsForTicker(dirPath, tree.Nodes);
                }
                else
                    FullCustomPeerGroupViewsTree(tree.Nodes);

                // Every node is expanded after both kinds of refill, so all groups are visible at
                // once.
                tree.ExpandAll(ExpandAllType.Always);
            }
        }

        /// <summary>
        /// Replaces the context's ticker list with the members of the ticker's stored group,
        /// loading it from the server first if it is not on disk. When loading fails or no group
        /// file is found, the list keeps its previous contents.
        /// </summary>
        public static void AppendPeerGroup(ContextBase context)
        {
            if (LoadDefaultPeerGroupByTicker(context.ticker, false))
            {
                StringCollection coll = new StringCollection();
                GetPeerGroupsForTicker(context.ticker, coll);

                if (coll.Count > 0)
                {
                    // The stored name splits back into tickers, for example "ABC_X_Y" into ABC, X
                    // and Y. They are upper-cased because GetPeerGroupsForTicker upper-cases the
                    // name.
                    string[] strs = coll[0].Split(new char[] { '_' });

                    if (strs.Length > 0)
                    {
                        context.tickersList.Clear();
                        context.tickersList.AddRange(strs);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true at once if a group file already exists on disk, unless reloadFromServer
        /// forces a request. Otherwise the server's answer is written to a per-ticker response
        /// file, the first line of that file is parsed into a peer list, and the list is saved
        /// through SavePeerGroupForTicker.
        /// </summary>
        public static bool LoadDefaultPeerGroupByTicker(string ticker, bool reloadFromServer)
        {
            bool result = false;

            StringCollection peerGroupList = new StringCollection();

            if (!reloadFromServer)
            {
                GetPeerGroupsForTicker(ticker, peerGroupList);

                if (peerGroupList.Count > 0)
                    return true;
            }

            string subscriberIndf = string.Empty;
            string clientIndf = string.Empty;

            // The request ID is "RPL_" plus the ticker, and the answer goes to
            // Temp\defPeerGroupFor_{ticker}.rsp.
            string RequestId = string.Format("RPL_{0}", ticker);

            long status = -1;

            string auth = string.Format("{0}:{1}", Properties.Settings.Default.UserName, Properties.Settings.Default.Password);


            string responseFile = null;
            responseFile = string.Format("{0}\\Temp\\defPeerGroupFor_{1}.rsp", ConstantsHolder.userRootDir, ticker);

            // With FromHistory set, no request is sent; status is forced to 0, so whatever
            // response file is already on disk is read instead.
            if (!Properties.Settings.Default.FromHistory)
            {
                try
                {
                    SettingsURLs.Default.Reload();
                    // The shared fstat form is created again if an earlier use disposed it, with
                    // main as its argument.
                    if (fstat.IsDisposed)
                        fstat = new FormStatus(main);

                    fstat.Init(URLDATA, auth, "lansaro_ica", RequestId, subscriberIndf, clientIndf, responseFile, false, false, true);
                    fstat.StartRequest();
                    status = fstat.status;
                }
                catch (Exception)
                {
                    // One retry follows any exception from the first attempt. It differs only in
                    // passing true as the ninth Init argument.
                    try
                    {
                        SettingsURLs.Default.Reload();
                        if (fstat.IsDisposed)
                            fstat = new FormStatus(main);

                        fstat.Init(URLDATA, auth, "lansaro_ica", RequestId, subscriberIndf, clientIndf, responseFile, false, true, true);
                        fstat.StartRequest();
                        status = fstat.status;
                    }
                    catch (Exception exc)
                    {
                        // When the retry also throws, the error is reported and status stays -1,
                        // so the response file is not read and false is returned.
                        CommonFunctions.ExceptionReport(exc, "Try Load Default Pear Group By Ticker: " + ticker);
                    }
                }
            }
            else
                status = 0;

            if (status == 0)
            {
                string answ = null;

                // With no response file, the result stays false.
                if (File.Exists(responseFile))
                {
                    using (StreamReader sr = new StreamReader(responseFile))
                    {
                        answ = sr.ReadLine();

                        // Success needs "DONE" and no "ERROR" on the first line, in any case.
                        if (answ != null && answ.ToUpper().IndexOf("DONE", StringComparison.OrdinalIgnoreCase) != -1 && answ.ToUpper().IndexOf("ERROR", StringComparison.OrdinalIgnoreCase) == -1)
                        {
                            result = true;
                        }

                        // An empty response file returns false before any group is saved.
                        if (answ == null)
                            return result;

                        // Anything from the first '|' onward is dropped and the rest is split on
                        // commas. "ABC,X,ABC,Y|..." gives ABC, X, ABC, Y.
                        int pos = answ.IndexOf('|');
                        if (pos != -1)
                            answ = answ.Substring(0, pos);

                        string[] tickers = answ.Split(new char[] { ',' });
                        // The requested ticker always goes first. The first field of the answer is
                        // skipped, and later fields equal to the ticker (case-sensitive) are left
                        // out, so the example above stores ABC, X, Y.
                        peerGroupList.Add(ticker);

                        for (int i = 1; i < tickers.Length; i++)
                        {
                            if (tickers[i] != ticker)
                                peerGroupList.Add(tickers[i]);
                        }

                        // The list is saved whether or not the DONE/ERROR test set result.
                        SavePeerGroupForTicker(ticker, peerGroupList);
                    }
                }
            }

            GC.KeepAlive(subscriberIndf);
            GC.KeepAlive(clientIndf);
            return result;
        }


        /// <summary>
        /// Gets current ratio values into a response file and passes its path out on success. With
        /// forCurrentTicker false, the request covers the ticker's stored peer group, loaded first
        /// from disk or server. With it true, the request covers only the ticker. A fresh cached
        /// response file is reused instead of a new request. True is returned only when the first
        /// line of the file contains DONE and not ERROR.
        /// </summary>
        public static bool LoadCurrentMetricsForPeerGroupByTicker(string ticker, out string answerFile, bool forCurrentTicker)
        {
            string messStep = "\tLoad Current Metrics For Peer Group By Ticker";
            // Each stage is timed as a step of the current statistics action, and the outer step
            // is finished before returning.
            StepPerformance stepActionLoadCurrentMetricsForPeerGroup = StatisticsManager.currentAction.AddStep(messStep);

            bool result = false;
            answerFile = null;

            bool peerGroupLoaded = true;
            if (!forCurrentTicker)
            {
                messStep = "\t\tGet Default Peer Group From Disk Or Server";
                StepPerformance stepGetDefaultPeerGroupFromDiskOrServer = StatisticsManager.currentAction.AddStep(messStep);

                peerGroupLoaded = LoadDefaultPeerGroupByTicker(ticker, false);

                stepGetDefaultPeerGroupFromDiskOrServer.FinishStep();
            }

            // If the peer group cannot be loaded, no request is made and false is returned with
            // answerFile null.
            if (peerGroupLoaded == true)
            {
                StringCollection peerGroup = null;
                string subscriberIndf = null;

                if (!forCurrentTicker)
                {
                    peerGroup = new StringCollection();
                    GetPeerGroupsForTicker(ticker, peerGroup);

                    // The group is sent as its tickers separated by spaces: "ABC_X_Y" becomes "ABC
                    // X Y".
                    subscriberIndf = peerGroup[0].Replace('_', ' ');
                }
                else
                {
                    subscriberIndf = ticker;
                }

                StringBuilder zratios = new StringBuilder();
                // The fixed ratio list from FillZRATIOS travels with the request.
                FillZRATIOS(zratios);

                string clientIndf = zratios.ToString();
                string RequestId = string.Format("RCT_{0}", ticker);

                long status = -1;

                string auth = string.Format("{0}:{1}", Properties.Settings.Default.UserName, Properties.Settings.Default.Password);

                string responseFile = null;

                bool fromCache = false;

                // Group responses are cached per group name and single-ticker responses per
                // ticker, so the two kinds never share a file.
                if (!forCurrentTicker)
                    responseFile = string.Format("{0}\\Temp\\responseCompareByPeerGroup_{1}.rsp", ConstantsHolder.userRootDir, peerGroup[0]);
                else
                    responseFile = string.Format("{0}\\Temp\\responseTopViewCenterByZRATIOS_{1}.rsp", ConstantsHolder.userRootDir, ticker);

                // With FromHistory set, neither the cache nor a request is used; status is forced
                // to 0 and any existing response file is read as is.
                if (!Properties.Settings.Default.FromHistory)
                {
                    if (File.Exists(responseFile))
                    {
                        string answ = null;

                        using (StreamReader sr = new StreamReader(responseFile))
                        {
                            answ = sr.ReadLine();

                            // A cached file qualifies when its first line is present and has no
                            // "ERROR". DONE is only checked later, so a qualifying file without
                            // DONE is reused but still gives false.
                            if (answ != null && answ.IndexOf("ERROR", StringComparison.OrdinalIgnoreCase) == -1)
                                fromCache = true;
                        }
                    }

                    if (fromCache)
                    {
                        FileInfo fi = new FileInfo(responseFile);
                        DateTime creationDate = fi.LastWriteTime;

                        DateTime currentDate = DateTime.Now;

                        TimeSpan interval = currentDate.Subtract(creationDate);

                        // The && binds first, so a forced refresh applies only when main is set,
                        // while an old file forces a refresh on its own. With CacheTimeMinutes 30,
                        // a file last written 45 minutes ago is fetched again.
                        if (main != null && main.executeManager.ForceRefreshCach || interval.TotalMinutes > Properties.Settings.Default.CacheTimeMinutes)
                            fromCache = false;
                        else
                            fromCache = true;
                    }

                    // One retry follows any exception from the first attempt, and a second failure
                    // is only reported. That leaves status at -1 and the result false.
                    if (!fromCache)
                    {
                        try
                        {
                            SettingsURLs.Default.Reload();

                            if (fstat.IsDisposed)
                                fstat = new FormStatus(main);

                            fstat.Init(URLDATA, auth, "lansaro_ica", RequestId, clientIndf, subscriberIndf, responseFile, false, true, true);

                            messStep = "\t\t\tSend Request";
                            StepPerformance stepSendRequest = StatisticsManager.currentAction.AddStep(messStep);

                            fstat.StartRequest();
                            status = fstat.status;

                            stepSendRequest.FinishStep();
                        }
                        catch (Exception)
                        {
                            try
                            {
                                SettingsURLs.Default.Reload();
                                if (fstat.IsDisposed)
                                    fstat = new FormStatus(main);

                                fstat.Init(URLDATA, auth, "lansaro_ica", RequestId, clientIndf, subscriberIndf, responseFile, false, true, true);
                                fstat.StartRequest();
                                status = fstat.status;
                            }
                            catch (Exception exc)
                            {
                                CommonFunctions.ExceptionReport(exc, "Try Load Metrics Pear Group By Ticker: " + ticker);
                            }
                        }
                    }
                    else
                        status = 0;
                }
                else
                    status = 0;

                // The same file is checked whether it came from the cache, a new request or
                // FromHistory.
                if (status == 0)
                {
                    string answ = null;

                    if (File.Exists(responseFile))
                    {
                        using (StreamReader sr = new StreamReader(responseFile))
                        {
                            answ = sr.ReadLine();

                            if (answ != null && answ.ToUpper().IndexOf("DONE") != -1 && answ.ToUpper().IndexOf("ERROR") == -1)
                            {
                                result = true;
                                answerFile = responseFile;
                            }
                        }
                    }
                }
                GC.KeepAlive(clientIndf);
                GC.KeepAlive(subscriberIndf);
            }

            stepActionLoadCurrentMetricsForPeerGroup.FinishStep();

            return result;
        }

        /// <summary>
        /// Appends the fixed ratio request list, 34 lines in a fixed order. Each line holds three
        /// tab-separated fields ending in "N/A" and a newline.
        /// </summary>
        private static void FillZRATIOS(StringBuilder sbP1)
        {
            sbP1.Append("4\t403\tN/A\n");
            sbP1.Append("4\t404\tN/A\n");
            sbP1.Append("4\t405\tN/A\n");
            sbP1.Append("5\t501\tN/A\n");
            sbP1.Append("5\t502\tN/A\n");
            sbP1.Append("5\t503\tN/A\n");
            sbP1.Append("6\t605\tN/A\n");
            sbP1.Append("6\t613\tN/A\n");
            sbP1.Append("7\t701\tN/A\n");
            sbP1.Append("7\t705\tN/A\n");
            sbP1.Append("8\t801\tN/A\n");
            sbP1.Append("8\t802\tN/A\n");
            sbP1.Append("8\t806\tN/A\n");
            sbP1.Append("8\t807\tN/A\n");
            sbP1.Append("8\t808\tN/A\n");
            sbP1.Append("8\t810\tN/A\n");
            sbP1.Append("9\t901\tN/A\n");
            sbP1.Append("9\t906\tN/A\n");
            sbP1.Append("10\t1002\tN/A\n");
            sbP1.Append("10\t1006\tN/A\n");
            sbP1.Append("10\t1007\tN/A\n");
            sbP1.Append("11\t1101\tN/A\n");
            sbP1.Append("11\t1102\tN/A\n");
            sbP1.Append("11\t1103\tN/A\n");
            sbP1.Append("11\t1104\tN/A\n");
            sbP1.Append("11\t1105\tN/A\n");
            sbP1.Append("11\t1106\tN/A\n");
            sbP1.Append("11\t1107\tN/A\n");
            sbP1.Append("11\t1113\tN/A\n");
            sbP1.Append("11\t1114\tN/A\n");
            sbP1.Append("11\t1115\tN/A\n");
            sbP1.Append("11\t1116\tN/A\n");
            sbP1.Append("11\t1117\tN/A\n");
            sbP1.Append("11\t1118\tN/A\n");
        }

        /// <summary>
        /// Opens submenus to the right unless any item with a submenu would run past the width of
        /// the screen holding the strip. The strip's X, its display width, that submenu's display
        /// width and a 10-pixel margin are added up; on the first overflow the direction flips to
        /// left.
        /// </summary>
        public static void CorrectDropDownDirection(ContextMenuStrip strip)
        {
            strip.DefaultDropDownDirection = ToolStripDropDownDirection.Right;
            Point tmpP = strip.Location;

            Screen currScr = Screen.FromPoint(tmpP);
            int scWidth = currScr.Bounds.Width;

            Rectangle tmpDispRect = strip.DisplayRectangle;

            for (int i = 0; i < strip.Items.Count; i++)
            {
                if (strip.Items[i] is ToolStripMenuItem && ((ToolStripMenuItem)strip.Items[i]).HasDropDownItems == true)
                {
                    Rectangle currItemDrop = ((ToolStripMenuItem)strip.Items[i]).DropDown.DisplayRectangle;
                    // Example: on a 1920-wide screen, a strip at X 1500 that is 200 wide with a
                    // 250-wide submenu needs 1500 + 200 + 250 + 10 = 1960, so submenus open to the
                    // left.
                    if (scWidth < tmpP.X + tmpDispRect.Width + currItemDrop.Width + 10)
                    {
                        strip.DefaultDropDownDirection = ToolStripDropDownDirection.Left;
                        break;
                    }
                }

            }
        }


        /// <summary>
        /// Shows the context menu next to a toolbar tool, preselects the item matching the
        /// requested short menu and, for most kinds, opens its submenu. The width of the first item
        /// is taken as the menu width.
        /// </summary>
        public static void CalculateShortContMenuPosAndShow(ContextMenuStrip strip, BaseHolderControl.ShortMenu shortMenu, TChart chart, ToolBase tool, BaseHolderControl holder)
        {
            Point currP = new Point();

            int smallMenuWidth = strip.Items[0].Width;

            // The menu moves to the left of the tool when the room between the tool and the
            // holder's right edge, in screen coordinates, is less than the menu width minus the
            // tool width. With the edge at 1000, the tool at X 900 and 30 wide, and a 150-wide
            // menu, 100 < 120, so X becomes 900 - 150 - 30 = 720.
            if (holder.Parent.PointToScreen(new Point(holder.Left + holder.Width, holder.Top)).X - tool.Bounds.X < smallMenuWidth - tool.Bounds.Width)
                currP.X = tool.Bounds.X - smallMenuWidth - tool.Bounds.Width;
            else
                currP.X = tool.Bounds.X;

            currP.Y = tool.Bounds.Y;

            // The point is turned into client coordinates of the holder's parent only when a
            // visible chart is present. Otherwise Show(x, y) receives it unchanged.
            if (chart != null && chart.Visible == true)
                currP = holder.Parent.PointToClient(currP);


            // Submenus open toward the inside when the tool's toolbar is docked on the right.
            // Without an owning toolbar, the direction set earlier is kept.
            if (tool.OwningToolbar != null)
            {
                if (tool.OwningToolbar.DockedPosition == DockedPosition.Right)
                    strip.DefaultDropDownDirection = ToolStripDropDownDirection.Left;
                else
                    strip.DefaultDropDownDirection = ToolStripDropDownDirection.Right;
            }

            switch (shortMenu)
            {
                // For Drawings and History, the first item whose text contains the word, in any
                // case, is selected before and after showing and its submenu is opened. When no
                // item matches, nothing is shown.
                case BaseHolderControl.ShortMenu.Drawings:
                    for (int i = 0; i < strip.Items.Count; i++)
                    {
                        if (strip.Items[i].Text.IndexOf("Trendlines", StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            strip.Items[i].Select();

                            if (chart != null)
                                strip.Show((Control)chart, currP);
                            else
                                strip.Show(currP.X, currP.Y);

                            strip.Items[i].Select();
                            ((ToolStripMenuItem)strip.Items[i]).ShowDropDown();
                            return;
                        }
                    }

                    break;

                case BaseHolderControl.ShortMenu.History:
                    for (int i = 0; i < strip.Items.Count; i++)
                    {
                        if (strip.Items[i].Text.IndexOf("History", StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            strip.Items[i].Select();
                            if (chart != null)
                                strip.Show((Control)chart, currP);
                            else
                                strip.Show(currP.X, currP.Y);

                            strip.Items[i].Select();
                            ((ToolStripMenuItem)strip.Items[i]).ShowDropDown();
                            return;
                        }
                    }

                    break;

                // The chart is focused before the search, and the "Zoom" match is case-sensitive.
                // The item is selected only before showing, and nothing is shown without a match.
                case BaseHolderControl.ShortMenu.ChartZoom:
                    ((Control)chart).Focus();

                    for (int i = 0; i < strip.Items.Count; i++)
                    {
                        if (strip.Items[i].Text.IndexOf("Zoom") >= 0)
                        {
                            strip.Items[i].Select();

                            if (chart != null)
                                strip.Show((Control)chart, currP);
                            else
                                strip.Show(currP.X, currP.Y);

                            ((ToolStripMenuItem)strip.Items[i]).ShowDropDown();
                            return;
                        }
                    }
                    break;

                // For Data, the matching item is only selected and its submenu is not opened. The
                // strip is shown on the chart even when no item matches.
                case BaseHolderControl.ShortMenu.Data:
                    for (int i = 0; i < strip.Items.Count; i++)
                        if (strip.Items[i].Text.IndexOf("Data", StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            strip.Items[i].Select();
                            break;
                        }

                    strip.Show((Control)chart, currP);
                    break;

                // When the "Interval" item has subitems, the menu is shown and its submenu opened
                // inside the loop. The strip is then shown again on the chart after the loop,
                // which also happens when nothing matched.
                case BaseHolderControl.ShortMenu.Delta:
                    for (int i = 0; i < strip.Items.Count; i++)
                    {
                        if (strip.Items[i].Text.IndexOf("Interval", StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            strip.Items[i].Select();

                            if (((ToolStripMenuItem)strip.Items[i]).DropDownItems.Count > 0)
                            {
                                if (chart != null)
                                {
                                    ((Control)chart).Focus();
                                    strip.Show((Control)chart, currP);
                                }
                                else
                                    strip.Show(currP.X, currP.Y);

                                ((ToolStripMenuItem)strip.Items[i]).ShowDropDown();
                            }

                            break;
                        }
                    }

                    strip.Show((Control)chart, currP);
                    break;

                // For Scale, the first "Scale" item is selected without opening a submenu, and the
                // strip is shown on the focused chart, or at the raw point when there is no chart.
                case BaseHolderControl.ShortMenu.Scale:
                    strip.Opacity = 99d;

                    for (int i = 0; i < strip.Items.Count; i++)
                        if (strip.Items[i].Text.IndexOf("Scale", StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            strip.Items[i].Select();

                            break;
                        }

                    if (chart != null)
                    {
                        ((Control)chart).Focus();
                        strip.Show((Control)chart, currP);
                    }
                    else
                        strip.Show(currP.X, currP.Y);

                    break;

            }
        }

        /// <summary>
        /// Checks the history submenu item whose tag matches the context's period and returns the
        /// start date that item stands for, with the time removed. When no tag matches, the period
        /// is read as a saved date instead. A null menu item returns standardMinimumDate.
        /// </summary>
        public static DateTime GetHistoryBaseDate(ToolStripMenuItem historyMenuItem, ContextBase cont)
        {
            DateTime result = ConstantsHolder.standardMinimumDate;

            DateTime currDate = DateTime.Now;


            DateTime fiscalQperDate;
            DateTime lastYearFiscalQ;

            if (historyMenuItem == null)
                return result;

            ToolStripMenuItem itemToSelect = null;

            ToolStripMenuItem yearMenuItem = null;

            bool dateFromContext = false;
            bool isQuaters = false;

            string HistoricalPeriod = cont.HistoryPeriod;

            // These relative periods get a one-year fallback if this menu has no item tagged for
            // them. The switch is case-sensitive.
            switch (HistoricalPeriod)
            {
                case "mtd":
                    isQuaters = true;
                    break;
                case "qtd":
                    isQuaters = true;
                    break;
                case "ytd":
                    isQuaters = true;
                    break;
                case "month1":
                    isQuaters = true;
                    break;
                case "month3":
                    isQuaters = true;
                    break;
                case "month6":
                    isQuaters = true;
                    break;
            }

            // Each item is cast to ToolStripMenuItem. The item tagged "year1" is remembered, and
            // the tag match with the period ignores case. Every matching item ends up checked and
            // the last one is selected; every other item is unchecked.
            for (int i = 0; i < historyMenuItem.DropDownItems.Count; i++)
            {
                if (((ToolStripMenuItem)historyMenuItem.DropDownItems[i]).Tag != null && ((string)((ToolStripMenuItem)historyMenuItem.DropDownItems[i]).Tag).ToLower() == "year1")
                    yearMenuItem = (ToolStripMenuItem)historyMenuItem.DropDownItems[i];

                if (((ToolStripMenuItem)historyMenuItem.DropDownItems[i]).Tag != null && string.Compare((string)((ToolStripMenuItem)historyMenuItem.DropDownItems[i]).Tag, cont.HistoryPeriod, true) == 0)
                {
                    itemToSelect = (ToolStripMenuItem)historyMenuItem.DropDownItems[i];
                    itemToSelect.Checked = true;

                    dateFromContext = true;
                }
                else
                    ((ToolStripMenuItem)historyMenuItem.DropDownItems[i]).Checked = false;
            }

            // Example: period "mtd" with no "mtd" item in this menu selects and checks the "year1"
            // item, so the result is one year back.
            if (!dateFromContext)
            {
                if (isQuaters)
                {
                    if (yearMenuItem != null)
                    {
                        itemToSelect = yearMenuItem;
                        yearMenuItem.Checked = true;
                    }
                }
            }

            if (itemToSelect != null)
            {
                BaseContextControl currCont = null;
                // The context control supplies the last completed fiscal quarter and year dates
                // used by "qtd" and "ytd".
                currCont = main.executeManager.GetContextControl();

                switch ((string)itemToSelect.Tag)
                {
                    // "mtd" gives the 1st of the current month. "qtd" and "ytd" give the day after
                    // the last completed fiscal quarter or year, and "def" equals "year10". The
                    // switch is case-sensitive, so a tag in another case falls to default and
                    // leaves standardMinimumDate.
                    case "mtd":
                        result = new DateTime(currDate.Year, currDate.Month, 1);
                        break;
                    case "qtd":
                        fiscalQperDate = currCont.LastComplitedFiscalQuoterDate;
                        result = fiscalQperDate.AddDays(1);
                        break;
                    case "ytd":
                        lastYearFiscalQ = currCont.LastComplitedFiscalYearDate;
                        result = lastYearFiscalQ.AddDays(1);
                        break;
                    case "def":
                        result = currDate.AddYears(-10);
                        break;
                    case "month1":
                        result = currDate.AddMonths(-1);
                        break;
                    case "month3":
                        result = currDate.AddMonths(-3);
                        break;
                    case "month6":
                        result = currDate.AddMonths(-6);
                        break;
                    case "year1":
                        result = currDate.AddYears(-1);
                        break;
                    case "year2":
                        result = currDate.AddYears(-2);
                        break;
                    case "year3":
                        result = currDate.AddYears(-3);
                        break;
                    case "year5":
                        result = currDate.AddYears(-5);
                        break;
                    case "year10":
                        result = currDate.AddYears(-10);
                        break;
                    case "year15":
                        result = currDate.AddYears(-15);
                        break;
                    case "year20":
                        result = currDate.AddYears(-20);
                        break;
                    case "year25":
                        result = currDate.AddYears(-25);
                        break;
                    case "year30":
                        result = currDate.AddYears(-30);
                        break;
                    case "max":
                        result = ConstantsHolder.standardCustomMinimumDate;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // The period may be a saved custom range with ';' separating its parts; only the
                // first part is parsed as the start date. On success every item whose text
                // contains "Custom" is checked.
                string[] vals = cont.HistoryPeriod.Split(new char[] { ';' });

                if (TryParseHistoryDate(vals[0], out DateTime savedFrom))
                {
                    result = savedFrom;

                    for (int i = 0; i < historyMenuItem.DropDownItems.Count; i++)
                    {
                        if (historyMenuItem.DropDownItems[i].Text.IndexOf("Custom", StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            ((ToolStripMenuItem)historyMenuItem.DropDownItems[i]).Checked = true;
                        }
                    }
                }
                else
                {
                    // When parsing fails, the result stays standardMinimumDate. Only a "year10"
                    // period checks an item whose text is exactly "Default".
                    for (int i = 0; i < historyMenuItem.DropDownItems.Count; i++)
                    {
                        if (cont.HistoryPeriod.ToLower() == "year10" && historyMenuItem.DropDownItems[i].Text == "Default")
                        {
                            ((ToolStripMenuItem)historyMenuItem.DropDownItems[i]).Checked = true;
                        }
                    }
                }
            }

            // The time of day is dropped from every result.
            return new DateTime(result.Year, result.Month, result.Day);
        }

        /// <summary>
        /// Turns a history interval string into a start date without touching any menu. Only the
        /// part before the first ';' picks the period, and a null string gives standardMinimumDate.
        /// For daily data the date is moved back to an earlier weekday.
        /// </summary>
        public static DateTime GetBaseDateByHistoryInterval(string histInterval)
        {
            DateTime result;

            DateTime currDate = DateTime.Now;

            result = ConstantsHolder.standardMinimumDate;

            if (histInterval == null)
                return result;

            string[] vals = histInterval.Split(new char[] { ';' });

            // The frequency is read from the whole string, upper-cased, not only from its first
            // part.
            Frequency histFrequency = GetFrequencyByInterval(histInterval.ToUpper());

            // Unlike GetHistoryBaseDate, there are no cases for mtd, qtd, ytd or max. These reach
            // the default branch, which tries the value as a saved date and otherwise falls back
            // to ten years back.
            switch (vals[0].ToLower())
            {
                case "def":
                    result = currDate.AddYears(-10);
                    break;
                case "month1":
                    result = currDate.AddMonths(-1);
                    break;
                case "month3":
                    result = currDate.AddMonths(-3);
                    break;
                case "month6":
                    result = currDate.AddMonths(-6);
                    break;
                case "year1":
                    result = currDate.AddYears(-1);
                    break;
                case "year2":
                    result = currDate.AddYears(-2);
                    break;
                case "year3":
                    result = currDate.AddYears(-3);
                    break;
                case "year5":
                    result = currDate.AddYears(-5);
                    break;
                case "year10":
                    result = currDate.AddYears(-10);
                    break;
                case "year15":
                    result = currDate.AddYears(-15);
                    break;
                case "year20":
                    result = currDate.AddYears(-20);
                    break;
                case "year25":
                    result = currDate.AddYears(-25);
                    break;
                case "year30":
                    result = currDate.AddYears(-30);
                    break;

                default:
                    if (TryParseHistoryDate(vals[0], out DateTime savedFrom))
                    {
                        result = savedFrom;
                    }
                    else
                    {
                        result = currDate.AddYears(-10);
                    }

                    break;
            }


            // Daily data starts two days earlier and then skips back over a weekend. A Tuesday
            // goes to Sunday and then Friday, a Monday to Saturday and then Friday, and a
            // Wednesday stops on Monday. Unlike GetHistoryBaseDate, the time of day is kept.
            if (histFrequency == Frequency.daily)
            {
                result = result.AddDays(-2);

                DayOfWeek currWeekDay = result.DayOfWeek;

                switch (currWeekDay)
                {
                    case DayOfWeek.Sunday:
                        result = result.AddDays(-2);
                        break;
                    case DayOfWeek.Saturday:
                        result = result.AddDays(-1);
                        break;
                }
            }

            return result;
        }
    }
}
