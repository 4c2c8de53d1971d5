/*
 * Batches several time-series requests into one call to the data web service and spreads the
 * single response back into each request's response table. Callers Add each request with its code
 * text and the number of response segments it expects, then call
 * Consolidated_TS_RequestToWebServer. That runs Do_Consolidated_TS_Request and, only if it
 * succeeds, Fill_Consolidated_TS_ResultsToStorages. The request step joins all code texts with
 * spaces and sends them through the shared status form, which writes the response to respFilePath.
 * The fill step reads that file, caches each segment in its own .rsp file named from its key, and
 * turns segments into rows in the order the requests were added.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using DorteRo.commonManagement;
using DorteRo.Constants;
using System.IO;


namespace DorteRo.commonManagement
{
    public class ConsolidatedRequestManager
    {
        /// <summary>
        /// Path of the single response file; its folder also holds the per-segment .rsp cache
        /// files.
        /// </summary>
        string respFilePath = null;
        /// <summary>
        /// Set when the response file was assembled from cached segment files; the fill step reads
        /// it to decide whether to write the cache files again.
        /// </summary>
        bool wasCombined = false;
        string P1 = string.Empty;
        string P2 = string.Empty;

        /// <summary>
        /// Each entry holds the request whose tables are filled, a response path, the code text
        /// sent to the service (Item3), and how many consecutive response segments belong to the
        /// request (Item4).
        /// </summary>
        List<Tuple<KeyStats.KeyStatsCommon.KeyStatsCommonRequest, string, string, int>> listOfRequests = new List<Tuple<KeyStats.KeyStatsCommon.KeyStatsCommonRequest, string, string, int>>();

        Dictionary<string, string> replToFile = new Dictionary<string, string>();

        public ConsolidatedRequestManager(string in_respFilePath)
        {
            
            respFilePath = in_respFilePath;


            // Each listed character becomes "+" followed by its hexadecimal code, so a key "A/B"
            // is stored as "A+2FB.rsp". The same table names cache files when they are written and
            // when they are looked up, so both sides stay in step.
            replToFile.Add(@"*", "+2A");
            replToFile.Add(@"/", "+2F");
            replToFile.Add(@"<", "+3C");
            replToFile.Add(@">", "+3E");
            replToFile.Add(@"[", "+5B");
            replToFile.Add(@"\", "+5C");
            replToFile.Add(@"]", "+5D");
            replToFile.Add(@"^", "+5E");
            replToFile.Add(@"|", "+7C");
            replToFile.Add("¦", "+A6");
        }

        /// <summary>
        /// The order of Add calls decides which response segments a request receives, since
        /// segments are handed out in sequence.
        /// </summary>
        public void Add(KeyStats.KeyStatsCommon.KeyStatsCommonRequest request, string respFilePath, string data, int countOfParts)
        {
            listOfRequests.Add(new Tuple<KeyStats.KeyStatsCommon.KeyStatsCommonRequest, string, string, int>(request, respFilePath, data, countOfParts));
        }
        /// <summary>
        /// Returns false when either step fails; each step is timed through StatisticsManager and
        /// finished before returning.
        /// </summary>
        public bool Consolidated_TS_RequestToWebServer()
        {
            StepPerformance curStep = StatisticsManager.currentAction.AddStep("\tConsolidated TS Request To WebServer");
            bool success = true;
            success = Do_Consolidated_TS_Request();
            if (success)
            {
                // Results are read only after the request step succeeded; otherwise respFilePath
                // is not parsed.
                success = Fill_Consolidated_TS_ResultsToStorages();
            }
            curStep.FinishStep();

            return success;
        }
        #region Do_TS_Request2()

        public bool Do_Consolidated_TS_Request()
        {
            // Reset on every call so a combined result from an earlier call does not carry into
            // this one.
            wasCombined = false;
            StepPerformance curStep = StatisticsManager.currentAction.AddStep("\t\tDo Consolidated TS Request");
            bool success = true;

            try
            {

                string userPass = string.Format("{0}:{1}", Properties.Settings.Default.UserName, Properties.Settings.Default.Password);
                string url = CommonFunctions.URLDATA;
                string secCode = @"ica_ica";
                int status = 0;

                StringBuilder sb = new StringBuilder();

                // Code texts are joined with single spaces, so segments "A" and "B" are sent as "A
                // B".
                for (int part = 0; part < listOfRequests.Count; part++)
                {
                    if (sb.Length == 0)
                    {

                        sb.Append(listOfRequests[part].Item3);
                    }
                    else
                    {
                        sb.AppendFormat(" {0}", listOfRequests[part].Item3);
                    }
                }

                string codw = sb.ToString();
                string directoryforFile = Path.GetDirectoryName(respFilePath);
                int countOfFilesForProcessing = 0;
                int countOfExistedFiles = 0;
                StringBuilder sbForcountOfExistedFiles = new StringBuilder();

                sbForcountOfExistedFiles.Append("Done ");
                StringBuilder sbForreplacements = new StringBuilder();
                // Looks for one cached .rsp file per request, named from its code text with the
                // same character substitutions used when segments are saved.
                for (int part = 0; part < listOfRequests.Count; part++)
                {
                    sbForreplacements.Length = 0;
                    sbForreplacements.Append(listOfRequests[part].Item3);
                    foreach (KeyValuePair<string, string> kvp in replToFile)
                    {
                        sbForreplacements.Replace(kvp.Key, kvp.Value);
                    }
                    string file = directoryforFile + "\\" + sbForreplacements.ToString() + ".rsp";

                    if (File.Exists(file))
                    {
                        FileInfo fileInfo = new FileInfo(file);
                        DateTime lastWrite = fileInfo.LastWriteTime;
                        DateTime now = DateTime.Now;
                        TimeSpan timespan = now.Subtract(lastWrite);

                        string respText = File.ReadAllText(file);

                        // A cached file counts only if it was written within CacheTimeMinutes, is
                        // non-empty and does not contain "ERROR" anywhere, case ignored.
                        if (timespan.TotalMinutes <= Properties.Settings.Default.CacheTimeMinutes
                            &&
                            respText != null && respText.Length > 0 && respText.IndexOf("ERROR", StringComparison.OrdinalIgnoreCase) == -1
                            )
                        {
                            // The collected text follows "Done " and each segment ends in "|", the
                            // layout the fill step parses.
                            countOfExistedFiles++; sbForcountOfExistedFiles.Append(respText + "|");
                        }
                    }
                    countOfFilesForProcessing++;
                }

                // The combined response is written only when every request has a usable cached
                // file; one missing or stale file means none are reused.
                if (countOfFilesForProcessing > 0 && countOfFilesForProcessing == countOfExistedFiles)
                {
                    try
                    {
                        // Writing replaces any earlier response at respFilePath; a write failure
                        // leaves wasCombined false.
                        File.WriteAllText(this.respFilePath, sbForcountOfExistedFiles.ToString());
                        wasCombined = true;
                    }
                    catch (Exception)
                    {
                        wasCombined = false;
                    }
                }


                wasCombined = false;
                // Request from Web Service (WCF) and determine a status
                if (!wasCombined)
                {
                    try
                    {
                        StepPerformance curStep1 = StatisticsManager.currentAction.AddStep("\t\t\tSend Consolidated TS Request");

                        // The status form may have been closed since the last request, so a new
                        // one is created from the main form before use.
                        if (CommonFunctions.fstat.IsDisposed)
                        {
                            CommonFunctions.fstat = new DorteRo.commonGUI.FormStatus(CommonFunctions.main);
                        }
                        // FormStatus performs the request and writes the service response to
                        // respFilePath; a status of 0 means success.
                        CommonFunctions.fstat.Init(url, userPass, secCode, codw, P1, P2, respFilePath, false, true, true);
                        CommonFunctions.fstat.StartRequest();

                        status = CommonFunctions.fstat.status;
                        curStep1.FinishStep();
                    }
                    catch (Exception)
                    {
                        // On an exception the request is sent once more with the same arguments,
                        // and a second exception is only reported.
                        try
                        {
                            if (CommonFunctions.fstat.IsDisposed)
                            {
                                CommonFunctions.fstat = new DorteRo.commonGUI.FormStatus(CommonFunctions.main);
                            }
                            CommonFunctions.fstat.Init(url, userPass, secCode, codw, P1, P2, respFilePath, false, true, true);
                            CommonFunctions.fstat.StartRequest();
                            status = CommonFunctions.fstat.status;
                        }
                        catch (Exception in_ex)
                        {
                            CommonFunctions.ExceptionReport(in_ex, "Try Send Consolidated Request");
                        }
                        success = (status == 0);
                    }


                }


                success = (status == 0);
            }
            catch (Exception in_ex)
            {
                success = false;
                // Exceptions while joining codes or checking cache files end the step with false.
                CommonFunctions.ExceptionReport(in_ex, "try Send Consolidated Request (Do_TS_Request)");
            }
            curStep.FinishStep();

            return success;
        }
        #endregion
        #region Fill_TS_ResultsToStorages2()

        // wasCombined indicates if we have selected the files for Consolidated Request; 
        // that means the last request was made by ALL tickers and one select just points of tickers for universeItems
        // Request selected from cashe directories and stored in files like Resp_2B-USAGC01B-ETN!-FREX-AAU.rsp
        // If accessable all files for Consolidated Request will be conflate to the one (one line) and stored in the one file as in result files from Web Service
        public bool Fill_Consolidated_TS_ResultsToStorages()
        {
            StepPerformance curStep = StatisticsManager.currentAction.AddStep("\t\tCollect result from Consolidated TS Request");

            bool success = true;
            try
            {
                string resp_data = null; 
                // A missing response file, or one whose first 100 characters contain "timeout" or
                // "ERROR" (case ignored), ends the step with nothing filled while still returning
                // true.
                if (!File.Exists(this.respFilePath))
                {
                    curStep.FinishStep();
                    return success;
                }
                resp_data = File.ReadAllText(this.respFilePath);
                if (resp_data != null)
                {
                    if (resp_data.IndexOf("timeout", 0, resp_data.Length > 100 ? 100 : resp_data.Length, StringComparison.OrdinalIgnoreCase) != -1) 
                    {
                        curStep.FinishStep();
                        return success;
                    }
                    if (resp_data.IndexOf("ERROR", 0, resp_data.Length > 100 ? 100 : resp_data.Length, StringComparison.OrdinalIgnoreCase) != -1)
                    {
                        curStep.FinishStep();
                        return success;
                    }
                }
                else
                {
                    curStep.FinishStep();
                    return success;
                }


                string[] all_series = null;
                string[] all_vals = null;
                KeyStats.KeyStatsCommon.KeyStatsCommonRequest request = null;

                // Drops the first 5 characters (the "Done " header of the combined layout) and
                // splits segments on "|"; a trailing "|" leaves an empty last entry.
                string[] resp_array = resp_data.Substring(5, resp_data.Length - 5).Split(new Char[] { '|' });

                if (!wasCombined)
                {
                    #region Save splitted responses
                    string directoryforFile = Path.GetDirectoryName(this.respFilePath);

                    StringBuilder sb = new StringBuilder();
                    
                    for (int part = 0; part < resp_array.Length; part++)
                    {
                        // Each segment starts with its key, up to the first comma; a segment
                        // without a key is not cached. The request step looks for files named this
                        // way on a later call.
                        int firstComma = resp_array[part].IndexOf(',');
                        if(firstComma > 0)
                        {
                            sb.Length = 0;
                            sb.Append(resp_array[part].Substring(0, firstComma));
                            foreach (KeyValuePair<string, string> kvp in replToFile)
                            {
                                sb.Replace(kvp.Key, kvp.Value);
                            }
                            string file = directoryforFile + "\\" + sb.ToString() + ".rsp";
                            File.WriteAllText(file, resp_array[part]);

                        }

                    }
                    #endregion

                }

                int countOfProcessed = 0;

                for (int part = 0; part < listOfRequests.Count; part++)
                {
                    // Each request takes Item4 consecutive segments, starting where the previous
                    // request stopped: counts 2 and 3 take segments 0–1 and 2–4.
                    int countOfPageParts = listOfRequests[part].Item4;  // for comfort

                    #region Get responses

                    request = listOfRequests[part].Item1;  //for comfort
                    // Rows of the expanded request's "elm" table hold the column descriptors, and
                    // segment n of this request uses row n for its item, ticker, cells and group
                    // key.
                    System.Data.DataTable columnsForStore = request.expandedTimeSeriesRequestStorageDoc.Tables["elm"];

                    int columnsIndex = 0;

                    // Stops early when the response has fewer segments than expected, and the last
                    // array entry is never read.
                    for (int index = countOfProcessed; index < (countOfProcessed + countOfPageParts) && index < resp_array.Length - 1; index++)
                    {

                        string[] part_resp_array = resp_array[index].Split(new Char[] { ',' });

                        all_series = new string[(part_resp_array.Length - 1) / 2];
                        all_vals = new string[(part_resp_array.Length - 1) / 2];

                        int countOfProcessedReal = 0;



                        // When the current statistics action tracks this key, it records the
                        // segment text after the key as that entry's response.
                        if (StatisticsManager.currentAction.standardRequestResponce.ContainsKey(part_resp_array[0]))
                        {
                            standardRequestResponce cur = StatisticsManager.currentAction.standardRequestResponce[part_resp_array[0]];
                            if (part_resp_array.Length > 1)
                            {
                                cur.responce = resp_array[index].Substring(part_resp_array[0].Length + 1);
                            }
                        }



                        // After the key, fields alternate between value and date.
                        // "K,1.5,d1,2.0,d2" gives values 1.5 and 2.0 with dates d1 and d2. An
                        // unpaired trailing field is ignored, since both arrays hold (length − 1)
                        // / 2 entries.
                        for (int k = 1; k < part_resp_array.Length - 1; k++)
                        {
                            all_vals[countOfProcessedReal] = part_resp_array[k];
                            // A day-30 February date is rewritten to day 28, and the rest of the
                            // text is kept.
                            if (part_resp_array[k + 1].IndexOf("02/30/") != -1)
                            {
                                all_series[countOfProcessedReal] = part_resp_array[k + 1].Replace("02/30/", "02/28/");
                            }
                            else
                            {
                                all_series[countOfProcessedReal] = part_resp_array[k + 1];
                            }

                            k++;
                            countOfProcessedReal++;
                        }
                        #endregion

                        //Fill Response TS document that's created in Initialize
                        #region Fill Response TS document that's created in Initialize

                        int newRowIndex = 0;
                        // BeginLoadData suspends notifications, index upkeep and constraints while
                        // rows are added, and EndLoadData below restores them.
                        request.responseStorageDoc.Tables["elm"].BeginLoadData();
                        // Loading values

                        for (newRowIndex = 0; newRowIndex < all_series.Length; newRowIndex++)
                        {
                            // One "D" row is added per date, then one "V" row per value, each
                            // copying the column descriptors and carrying its position as "#i" in
                            // date, so a date and a value with the same "#i" form a pair.
                            DataRow newRow = request.responseStorageDoc.Tables["elm"].NewRow();
                            newRow["db"] = "";
                            if (((string)columnsForStore.Rows[columnsIndex]["item"]).Length > 0)
                            { newRow["item"] = String.Copy((string)columnsForStore.Rows[columnsIndex]["item"]); }
                            else
                            { newRow["item"] = ""; }
                            newRow["calc"] = "";
                            if (((string)columnsForStore.Rows[columnsIndex]["ticker"]).Length > 0)
                            { newRow["ticker"] = String.Copy((string)columnsForStore.Rows[columnsIndex]["ticker"]); }
                            else
                            { newRow["ticker"] = ""; }
                            newRow["frm"] = String.Copy((string)columnsForStore.Rows[columnsIndex]["frm"]);
                            newRow["name"] = String.Copy((string)columnsForStore.Rows[columnsIndex]["name"]);
                            if (((string)columnsForStore.Rows[columnsIndex]["tkrCell"]).Length > 0)
                            { newRow["tkrCell"] = String.Copy((string)columnsForStore.Rows[columnsIndex]["tkrCell"]); }
                            else
                            { newRow["tkrCell"] = ""; }
                            if (((string)columnsForStore.Rows[columnsIndex]["cmpCell"]).Length > 0)
                            { newRow["cmpCell"] = String.Copy((string)columnsForStore.Rows[columnsIndex]["cmpCell"]); }
                            else
                            { newRow["cmpCell"] = ""; }
                            newRow["trnsf"] = "";
                            newRow["rvrs"] = "";
                            newRow["grpKey"] = String.Copy((string)columnsForStore.Rows[columnsIndex]["grpKey"]);
                            newRow["srvFrm"] = "";
                            newRow["dateOfValue"] = "";
                            newRow["date"] = "#" + newRowIndex;
                            newRow["type"] = "D";
                            newRow["value"] = all_series[newRowIndex];
                            request.responseStorageDoc.Tables["elm"].Rows.Add(newRow);
                        }
                        for (newRowIndex = 0; newRowIndex < all_vals.Length; newRowIndex++)
                        {
                            DataRow newRow = request.responseStorageDoc.Tables["elm"].NewRow();
                            newRow["db"] = "";
                            if (((string)columnsForStore.Rows[columnsIndex]["item"]).Length > 0)
                            { newRow["item"] = String.Copy((string)columnsForStore.Rows[columnsIndex]["item"]); }
                            else
                            { newRow["item"] = ""; }
                            newRow["calc"] = "";
                            if (((string)columnsForStore.Rows[columnsIndex]["ticker"]).Length > 0)
                            { newRow["ticker"] = String.Copy((string)columnsForStore.Rows[columnsIndex]["ticker"]); }
                            else
                            { newRow["ticker"] = ""; }
                            newRow["frm"] = String.Copy((string)columnsForStore.Rows[columnsIndex]["frm"]);
                            newRow["name"] = String.Copy((string)columnsForStore.Rows[columnsIndex]["name"]);
                            if (((string)columnsForStore.Rows[columnsIndex]["tkrCell"]).Length > 0)
                            { newRow["tkrCell"] = String.Copy((string)columnsForStore.Rows[columnsIndex]["tkrCell"]); }
                            else
                            { newRow["tkrCell"] = ""; }
                            if (((string)columnsForStore.Rows[columnsIndex]["cmpCell"]).Length > 0)
                            { newRow["cmpCell"] = String.Copy((string)columnsForStore.Rows[columnsIndex]["cmpCell"]); }
                            else
                            { newRow["cmpCell"] = ""; }
                            newRow["trnsf"] = "";
                            newRow["rvrs"] = "";
                            newRow["grpKey"] = String.Copy((string)columnsForStore.Rows[columnsIndex]["grpKey"]);
                            newRow["srvFrm"] = "";
                            newRow["dateOfValue"] = "";
                            newRow["date"] = "#" + newRowIndex;
                            newRow["type"] = "V";
                            newRow["value"] = all_vals[newRowIndex];
                            request.responseStorageDoc.Tables["elm"].Rows.Add(newRow);
                        }

                        request.responseStorageDoc.Tables["elm"].EndLoadData();
                        #endregion
                        // The next segment of this request maps to the next descriptor row.
                        columnsIndex++;
                    }
                    countOfProcessed += countOfPageParts;

                }
            }
            catch (Exception in_ex)
            {
                success = false;
                CommonFunctions.ExceptionReport(in_ex, "Consolidated Request Manager Fill_Consolidated_TS_ResultsToStorages");
                // After a failure the temporary request and response files are cleared through
                // clearTempDir.
                CommonFunctions.clearTempDir(CommonFunctions.WhatAndHowToClear.RequestResponce);
            }
            curStep.FinishStep();

            return success;
        }
        #endregion
    }
}
