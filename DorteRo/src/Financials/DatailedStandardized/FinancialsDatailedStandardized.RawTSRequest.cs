/*
 * Builds the request text for one detailed standardized statement (income statement, balance sheet
 * or cash flow) and fills the shared dataContainer with a quarterly and an annual descriptor for
 * each statement line. FormatLocalRawTSRequest takes reported data either from per-ticker cache
 * files under the user Temp folder or from DoGetData, fetches estimates with DoGetEstimateData on
 * every call, splits both into quarterly and annual blocks, and merges estimate values into the
 * matching reported lines. An embedded XML pattern, chosen by statement and company type, then
 * drives line by line the period columns, the value rows, the formula-derived lines and the item
 * requests passed to overlaysWrapper.CollectRawTSRequest, whose prepare state is threaded from one
 * call to the next. Period bounds, estimate column counts, cache paths, the ADR flag and several
 * radio buttons are left set on the instance when the method returns.
 */
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabControl;
using System;
using System.Reflection;
using System.IO;
using System.Xml;
using System.Data;
using System.Runtime.InteropServices;
using Infragistics.Win;
using System.Collections.Generic;
using System.Linq;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo.Properties;

namespace DorteRo.Financials.DatailedStandardized
{
    public partial class FinancialsDatailedStandardized : BaseHolderControl
    {

        /// <summary>
        /// Returns the text from overlaysWrapper.GetCollectRawTSRequest after queuing one request
        /// for each XML line that names a usable item, plus one final PerShare request. It returns
        /// null when fresh reported data has fewer than two lines, when nothing was downloaded and
        /// neither cache file is fresh, or when the pattern has no Line nodes. Any initStateKey
        /// other than the three statement keys is handled as the income statement.
        /// </summary>
        private string FormatLocalRawTSRequest(string initStateKey)
        {
            // Today acts as the "not set" value for every period bound; the endEst and endAEst
            // checks further down compare against Today to tell whether an estimate range was
            // parsed.
            start = DateTime.Today; end = DateTime.Today; startEst = DateTime.Today; endEst = DateTime.Today;
            startA = DateTime.Today; endA = DateTime.Today; startAEst = DateTime.Today; endAEst = DateTime.Today;
            // The counts and data lists are cleared so values from an earlier call cannot leak in;
            // dataCol must stay null when the cache is used, because that null later selects the
            // branch that reads the cache files.
            countOfEstCol = 0; countOfEstColA = 0; dataCol = null; dataColEst = null;
            DateTime dateOfInit = DateTime.Now;
            // Quarterly is re-enabled and the ADR flag cleared on every call, so an earlier ADR
            // stock's restrictions do not carry over; the ADR branch below sets them again when
            // needed.
            rbQuarterly.Enabled = true; itIsADR = false;
            InitTabsView(initStateKey);
            BaseContextControl relatedContext = mainForm.executeManager.GetContextControl();
            // ADR stocks are handled as annual only: the quarterly option is disabled and annual
            // is forced on, and later the ADR variant of the income statement pattern and the
            // annual per-share cube are chosen.
            if (relatedContext.TypeOfStock == "ADR")
            {
                itIsADR = true; rbQuarterly.Enabled = false;
                // timeOfInitRequest is true only while Checked is assigned; the finally block
                // clears it even if the assignment throws.
                try { timeOfInitRequest = true; rbAnnual.Checked = true; }
                finally { timeOfInitRequest = false; }
            }
            // notChangePiriods is raised here while periods and descriptors are being rebuilt and
            // lowered near the end of the method.
            notChangePiriods = true;
            string rowRequest = null;
            Stream stream = null;
            Assembly thisExe = Assembly.GetExecutingAssembly();
            string Resource = null; bool cacheUsedA = false; bool cacheUsedQ = false;
            pathQ = null; pathA = null; pathQEst = null; pathAEst = null;
            // Each statement gets its own cache file names built from a two-letter tag and a
            // number (IS with 0, BS with 1, CF with 2) and the ticker, with separate Q and A files
            // for reported data and for estimates. For ticker X on the balance sheet, pathA
            // formats to <userRootDir>\Temp\responseForDatailedStandardized_BS_X_1_True_A.rsp,
            // since the bool true formats as True.
            switch (initStateKey)
            {
                case "IncomeStatementTableDetailed":
                    pathQ = string.Format(@"{0}\Temp\responseForDatailedStandardized_{1}_{2}_{3}_{4}_{5}.rsp", ConstantsHolder.userRootDir, "IS", context.ticker, 0, true, "Q");
                    pathA = string.Format(@"{0}\Temp\responseForDatailedStandardized_{1}_{2}_{3}_{4}_{5}.rsp", ConstantsHolder.userRootDir, "IS", context.ticker, 0, true, "A");
                    pathQEst = string.Format(@"{0}\Temp\responseForDatailedStandardized_Estimate_{1}_{2}_{3}_{4}.rsp", ConstantsHolder.userRootDir, "IS", context.ticker, 0, "Q");
                    pathAEst = string.Format(@"{0}\Temp\responseForDatailedStandardized_Estimate_{1}_{2}_{3}_{4}.rsp", ConstantsHolder.userRootDir, "IS", context.ticker, 0, "A");
                    break;
                case "BalanceSheetTableDetailed":
                    pathQ = string.Format(@"{0}\Temp\responseForDatailedStandardized_{1}_{2}_{3}_{4}_{5}.rsp", ConstantsHolder.userRootDir, "BS", context.ticker, 1, true, "Q");
                    pathA = string.Format(@"{0}\Temp\responseForDatailedStandardized_{1}_{2}_{3}_{4}_{5}.rsp", ConstantsHolder.userRootDir, "BS", context.ticker, 1, true, "A");
                    pathQEst = string.Format(@"{0}\Temp\responseForDatailedStandardized_Estimate_{1}_{2}_{3}_{4}.rsp", ConstantsHolder.userRootDir, "BS", context.ticker, 1, "Q");
                    pathAEst = string.Format(@"{0}\Temp\responseForDatailedStandardized_Estimate_{1}_{2}_{3}_{4}.rsp", ConstantsHolder.userRootDir, "BS", context.ticker, 1, "A");
                    break;
                case "CashFlowAnalysisTableDetailed":
                    pathQ = string.Format(@"{0}\Temp\responseForDatailedStandardized_{1}_{2}_{3}_{4}_{5}.rsp", ConstantsHolder.userRootDir, "CF", context.ticker, 2, true, "Q");
                    pathA = string.Format(@"{0}\Temp\responseForDatailedStandardized_{1}_{2}_{3}_{4}_{5}.rsp", ConstantsHolder.userRootDir, "CF", context.ticker, 2, true, "A");
                    pathQEst = string.Format(@"{0}\Temp\responseForDatailedStandardized_Estimate_{1}_{2}_{3}_{4}.rsp", ConstantsHolder.userRootDir, "CF", context.ticker, 2, "Q");
                    pathAEst = string.Format(@"{0}\Temp\responseForDatailedStandardized_Estimate_{1}_{2}_{3}_{4}.rsp", ConstantsHolder.userRootDir, "CF", context.ticker, 2, "A");
                    break;
                // The default case produces the same income statement paths as the first case.
                default:
                    pathQ = string.Format(@"{0}\Temp\responseForDatailedStandardized_{1}_{2}_{3}_{4}_{5}.rsp", ConstantsHolder.userRootDir, "IS", context.ticker, 0, true, "Q");
                    pathA = string.Format(@"{0}\Temp\responseForDatailedStandardized_{1}_{2}_{3}_{4}_{5}.rsp", ConstantsHolder.userRootDir, "IS", context.ticker, 0, true, "A");
                    pathQEst = string.Format(@"{0}\Temp\responseForDatailedStandardized_Estimate_{1}_{2}_{3}_{4}.rsp", ConstantsHolder.userRootDir, "IS", context.ticker, 0, "Q");
                    pathAEst = string.Format(@"{0}\Temp\responseForDatailedStandardized_Estimate_{1}_{2}_{3}_{4}.rsp", ConstantsHolder.userRootDir, "IS", context.ticker, 0, "A");
                    break;
            }
            // The cache is considered only when both reported files exist; each one counts as
            // fresh when its last write is at most CacheTimeMinutes old. With a 30-minute setting,
            // a file written 20 minutes ago gives 20 > 30 false and is used, while one written 45
            // minutes ago is not. If either file is missing, both flags stay false.
            if (File.Exists(pathQ) && File.Exists(pathA))
            {
                FileInfo fi = new FileInfo(pathA);
                DateTime lastDate = fi.LastWriteTime;
                if (DateTime.Now.Subtract(lastDate).TotalMinutes > Settings.Default.CacheTimeMinutes)
                {
                    cacheUsedA = false;
                }
                else
                {
                    cacheUsedA = true;
                }
                // The quarterly file is judged on its own write time, so the two flags can
                // disagree when the files were written at different moments.
                fi = new FileInfo(pathQ);
                lastDate = fi.LastWriteTime;
                if (DateTime.Now.Subtract(lastDate).TotalMinutes > Settings.Default.CacheTimeMinutes)
                {
                    cacheUsedQ = false;
                }
                else
                {
                    cacheUsedQ = true;
                }
            }
            // The pattern is an embedded XML resource named after the statement and
            // relatedContext.companyType; only the income statement has an _ADR variant.
            // paternTypeNum carries the same 0, 1, 2 statement number used in the cache paths into
            // the data calls below.
            int paternTypeNum = 0;
            switch (initStateKey)
            {
                case "IncomeStatementTableDetailed":
                    if (itIsADR == true)
                    {
                        Resource = string.Format("DorteRo.Financials.DatailedStandardized.IS_PaternType_{0}_ADR.xml", relatedContext.companyType);
                    }
                    else
                    {
                        Resource = string.Format("DorteRo.Financials.DatailedStandardized.IS_PaternType_{0}.xml", relatedContext.companyType);
                    }
                    stream = thisExe.GetManifestResourceStream(Resource);
                    paternTypeNum = 0;
                    break;
                case "BalanceSheetTableDetailed":
                    Resource = string.Format("DorteRo.Financials.DatailedStandardized.BS_PaternType_{0}.xml", relatedContext.companyType);
                    stream = thisExe.GetManifestResourceStream(Resource);
                    paternTypeNum = 1;
                    break;
                case "CashFlowAnalysisTableDetailed":
                    Resource = string.Format("DorteRo.Financials.DatailedStandardized.CF_PaternType_{0}.xml", relatedContext.companyType);
                    stream = thisExe.GetManifestResourceStream(Resource);
                    paternTypeNum = 2;
                    break;
                default:
                    if (itIsADR == true)
                    {
                        Resource = string.Format("DorteRo.Financials.DatailedStandardized.IS_PaternType_{0}_ADR.xml", relatedContext.companyType);
                    }
                    else
                    {
                        Resource = string.Format("DorteRo.Financials.DatailedStandardized.IS_PaternType_{0}.xml", relatedContext.companyType);
                    }
                    stream = thisExe.GetManifestResourceStream(Resource);
                    paternTypeNum = 0;
                    break;
            }
            // Reported data is downloaded only when at least one cache file is stale or missing;
            // if both are fresh, dataCol stays null and the cached files are read below instead.
            // Estimates have no freshness check and are fetched every time.
            if (!cacheUsedQ || !cacheUsedA)
            {
                dataCol = DoGetData(context.ticker, paternTypeNum, true);
            }
            dataColEst = DoGetEstimateData(context.ticker, paternTypeNum);
            List<string> dataColQEst = new List<string>();
            List<string> dataColAEst = new List<string>();
            string dataColEstStrForPeriodQ = null; string dataColEstStrForPeriodA = null;
            List<string> listQ = new List<string>();
            List<string> listA = new List<string>();
            string dataStrForPeriodQ = null; string dataStrForPeriodA = null;
            if (dataColEst != null && dataColEst.Count > 5)
            {
                int iCountDT = dataColEst.Count;
                for (int i = 1; i < dataColEst.Count; i++)
                {
                    if (dataColEst[i].ToLower().IndexOf("quarterly") != -1)
                    {
                        for (int j = i; j < dataColEst.Count; j++)
                        {
                            if (dataColEst[j].ToLower().IndexOf("annually") != -1)
                            {
                                for (int k = j; k < dataColEst.Count; k++)
                                {
                                    dataColAEst.Add(dataColEst[k]);
                                }
                                break;
                            }
                            else
                            {
                                dataColQEst.Add(dataColEst[j]);
                            }
                        }
                        break;
                    }
                }
                // Both estimate blocks are written to their cache files even when empty, which
                // replaces any older file with an empty one.
                File.WriteAllLines(pathQEst, dataColQEst.ToArray());
                File.WriteAllLines(pathAEst, dataColAEst.ToArray());
            }
            DateTime dateAfterRequest = DateTime.Now;
            // Freshly downloaded data needs at least two lines or the method gives up with null;
            // otherwise it is split into quarterly and annual blocks exactly as the estimates were
            // and written to pathQ and pathA, which also renews their write times for the
            // freshness check on later calls.
            if (dataCol != null)
            {
                int iCountDT = dataCol.Count;
                if (iCountDT < 2)
                {
                    return null;
                }
                else
                {
                    string typeOfData = dataCol[0].Trim();
                    for (int i = 1; i < dataCol.Count; i++)
                    {
                        if (dataCol[i].ToLower().IndexOf("quarterly") != -1)
                        {
                            for (int j = i; j < dataCol.Count; j++)
                            {
                                if (dataCol[j].ToLower().IndexOf("annually") != -1)
                                {
                                    for (int k = j; k < dataCol.Count; k++)
                                    {
                                        listA.Add(dataCol[k]);
                                    }
                                    break;
                                }
                                else
                                {
                                    listQ.Add(dataCol[j]);
                                }
                            }
                            break;
                        }
                    }
                    File.WriteAllLines(pathQ, listQ.ToArray());
                    File.WriteAllLines(pathA, listA.ToArray());
                }
            }
            else
            {
                // Without a download, both cache files are read when either flag is set; when both
                // files were fresh this is the normal cache path. With no download and no fresh
                // file there is nothing to show, so null is returned.
                if (cacheUsedQ || cacheUsedA)
                {
                    string[] arrStrQ = File.ReadAllLines(pathQ);
                    string[] arrStrA = File.ReadAllLines(pathA);
                    for (int i = 0; i < arrStrQ.Length; i++)
                    {
                        listQ.Add(arrStrQ[i]);
                    }
                    for (int i = 0; i < arrStrA.Length; i++)
                    {
                        listA.Add(arrStrA[i]);
                    }
                }
                else
                {
                    return null;
                }
            }
            // These map each line's lowercased code to that line's array of value rows, so formula
            // lines later in the pattern can read the per-period values of lines already
            // processed.
            Dictionary<string, DataRow[]> dictionaryQEst = new Dictionary<string, DataRow[]>();
            Dictionary<string, DataRow[]> dictionaryAEst = new Dictionary<string, DataRow[]>();
            // The last line of each block holds the period range as start,end; an estimate block
            // may be empty, leaving its range string null so the estimate steps below are skipped.
            if (dataColQEst.Count > 0)
            {
                dataColEstStrForPeriodQ = dataColQEst[dataColQEst.Count - 1];
            }
            if (dataColAEst.Count > 0)
            {
                dataColEstStrForPeriodA = dataColAEst[dataColAEst.Count - 1];
            }
            // The reported blocks must be non-empty here; their last lines give the reported
            // period range.
            dataStrForPeriodQ = listQ[listQ.Count - 1];
            dataStrForPeriodA = listA[listA.Count - 1];

            // Statement header nodes fill the dataContainer titles; a missing node leaves the
            // value already held in dataContainer.
            XmlDocument doc = new XmlDocument();
            doc.Load(stream);
            XmlNode node = doc.SelectSingleNode("Statement/Name");
            if (node != null)
            {
                dataContainer.name = node.InnerText;
            }
            node = doc.SelectSingleNode("Statement/SubTitleChangeA");
            if (node != null)
            {
                dataContainer.subTitleChangeA = node.InnerText;
                // A change subtitle containing Diff (case-sensitive) makes change be calculated as
                // a difference; any other text clears calculateChangeAsDiff, and a missing node
                // leaves it as it was.
                if(dataContainer.subTitleChangeA.IndexOf("Diff") != -1)
                {
                    calculateChangeAsDiff = true;
                }
                else
                {
                    calculateChangeAsDiff = false;
                }
            }
            node = doc.SelectSingleNode("Statement/SubTitleCommonSizeA");
            if (node != null)
            {
                dataContainer.subTitleCommonSizeA = node.InnerText;
            }
            node = doc.SelectSingleNode("Statement/SubTitleChangeQ");
            if (node != null)
            {
                dataContainer.subTitleChangeQ = node.InnerText;
            }
            node = doc.SelectSingleNode("Statement/SubTitleCommonSizeQ");
            if (node != null)
            {
                dataContainer.subTitleCommonSizeQ = node.InnerText;
            }
            // Each calculation option counts as allowed only when its node text is exactly 1; a
            // missing node means not allowed.
            bool visCalculationChange = false;
            bool visCalculationCommonSize = false;
            node = doc.SelectSingleNode("Statement/Calculation/Change");
            if (node != null)
            {
                visCalculationChange = node.InnerText == "1" ? true : false;
            }
            node = doc.SelectSingleNode("Statement/Calculation/CommonSize");
            if (node != null)
            {
                visCalculationCommonSize = node.InnerText == "1" ? true : false;
            }
            panelCalc.Visible = true;
            // When the pattern does not allow common size, its radio button is hidden, the none
            // option moves up into its slot, and a checked common-size choice is switched to
            // change so no hidden option stays selected. When allowed, the button is only enabled;
            // Visible is not set in this branch.
            if (!visCalculationCommonSize)
            {
                rbCommonSize.Visible = false;
                rbNoneChange.Top = rbCommonSize.Top;
                if (rbCommonSize.Checked == true)
                {
                    rbCommonSize.Checked = false;
                    rbChange.Checked = true;
                }
            }
            else
            {
                rbCommonSize.Enabled = true;
            }

            // A clone of the context with compareCode set to NONE is passed with every collected
            // request below.
            ContextBase contextBlank = context.Clone();
            contextBlank.compareCode = "NONE";
            string[] fieldNamesInCube = null;
            string[] cubesNames = null;
            string[] itemsNames = null;
            // localPrepareState starts at startPrepare and each CollectRawTSRequest call returns
            // the state passed to the next call, so the calls form one chain that ends with
            // GetCollectRawTSRequest.
            DorteRo.PriceActions.OverlaysWrapper.PrepareState localPrepareState = DorteRo.PriceActions.OverlaysWrapper.PrepareState.startPrepare;
            XmlNodeList lineNodes = doc.SelectNodes("Statement/Lines/Line");
            // Everything below, including the request text, is built only when the pattern has
            // Line nodes; otherwise rowRequest stays null and null is returned.
            if (lineNodes.Count > 0)
            {
                string[] arrDataQ = null;
                string[] arrDataA = null;
                // The quarterly estimate range start,end sets startEst and endEst and counts the
                // estimate columns, stepping three months at a time from startEst while not past
                // endEst. For 03/31/2024 to 12/31/2024 the steps are 03/31, 06/30, 09/30 and
                // 12/31, so countOfEstCol becomes 4. Both fields must pass ValidateDate, or the
                // count and the merge are skipped.
                if (dataColEstStrForPeriodQ != null)
                {
                    arrDataQ = dataColEstStrForPeriodQ.Split(',');
                    if (CommonFunctions.ValidateDate(arrDataQ[0].Trim()) && CommonFunctions.ValidateDate(arrDataQ[1].Trim()))
                    {
                        startEst = Convert.ToDateTime(arrDataQ[0].Trim());
                        endEst = Convert.ToDateTime(arrDataQ[1].Trim());
                        DateTime tmpDt = startEst;
                        while (DateTime.Compare(tmpDt, endEst) <= 0)
                        {
                            countOfEstCol++;
                            // Snapping each step to the last day of its month keeps the walk on
                            // month ends: 09/30 plus three months is 12/30, which becomes 12/31.
                            tmpDt = new DateTime(tmpDt.AddMonths(3).Year, tmpDt.AddMonths(3).Month, DateTime.DaysInMonth(tmpDt.AddMonths(3).Year, tmpDt.AddMonths(3).Month));
                        }
                        // Estimate lines between the header line (index 0) and the range line
                        // (last) are merged: the text before the first comma is the code, and the
                        // rest after that comma is appended, with no separator added, to the first
                        // reported quarterly line that contains the code anywhere, ignoring case.
                        // Estimate lines with no matching reported line are not merged.
                        if(dataColQEst != null && dataColQEst.Count > 2)
                        {
                            for (int i = 1; i < dataColQEst.Count - 1; i++)
                            {
                                int k = dataColQEst[i].IndexOf(',');
                                if (k != -1)
                                {
                                    string tmpCode = dataColQEst[i].Substring(0, k);
                                    // IndexOf(line) returns the first list position holding that
                                    // text, which is the position rewritten below.
                                    int[] indexes = listQ.Where(line => line.ToLower().IndexOf(tmpCode.ToLower()) != -1).Select(line => listQ.IndexOf(line)).ToArray();
                                    if (indexes.Length > 0)
                                    {
                                        listQ[indexes[0]] = listQ[indexes[0]] + dataColQEst[i].Substring(k + 1);
                                    }
                                }
                            }
                        }
                    }
                }
                // Annual estimates go through the same steps with one-year steps: 12/31/2023 to
                // 12/31/2025 counts 2023, 2024 and 2025, so countOfEstColA becomes 3.
                if (dataColEstStrForPeriodA != null)
                {
                    arrDataA = dataColEstStrForPeriodA.Split(',');
                    if (CommonFunctions.ValidateDate(arrDataA[0].Trim()) && CommonFunctions.ValidateDate(arrDataA[1].Trim()))
                    {
                        startAEst = Convert.ToDateTime(arrDataA[0].Trim());
                        endAEst = Convert.ToDateTime(arrDataA[1].Trim());
                        DateTime tmpDt = startAEst;
                        while (DateTime.Compare(tmpDt, endAEst) <= 0)
                        {
                            countOfEstColA++;
                            // The month-end snap follows leap years: 02/28/2023 plus one year is
                            // 02/28/2024, which becomes 02/29/2024.
                            tmpDt = new DateTime(tmpDt.AddYears(1).Year, tmpDt.AddYears(1).Month, DateTime.DaysInMonth(tmpDt.AddYears(1).Year, tmpDt.AddYears(1).Month));
                        }
                        if (dataColAEst != null && dataColAEst.Count > 2)
                        {
                            for (int i = 1; i < dataColAEst.Count - 1; i++)
                            {
                                int k = dataColAEst[i].IndexOf(',');
                                if (k != -1)
                                {
                                    string tmpCode = dataColAEst[i].Substring(0, k);
                                    int[] indexes = listA.Where(line => line.ToLower().IndexOf(tmpCode.ToLower()) != -1).Select(line => listA.IndexOf(line)).ToArray();
                                    if (indexes.Length > 0)
                                    {
                                        listA[indexes[0]] = listA[indexes[0]] + dataColAEst[i].Substring(k + 1);
                                    }
                                }
                            }
                        }
                    }
                }

                // Rows come from NewRow on the elm table, which gives rows with that table's
                // columns without adding them to it; they serve only as value holders for the
                // descriptors.
                DataTable dataTableElm = requestManager.responseStorageDoc.Tables["elm"];
                // The reported range line sets start, end, startA and endA; any field that fails
                // ValidateDate keeps Today.
                string[] arrDateQ = dataStrForPeriodQ.Split(',');
                if (CommonFunctions.ValidateDate(arrDateQ[0].Trim()))
                {
                    start = Convert.ToDateTime(arrDateQ[0].Trim());
                }
                if (CommonFunctions.ValidateDate(arrDateQ[1].Trim()))
                {
                    end = Convert.ToDateTime(arrDateQ[1].Trim());
                }
                string[] arrDateA = dataStrForPeriodA.Split(',');
                if (CommonFunctions.ValidateDate(arrDateA[0].Trim()))
                {
                    startA = Convert.ToDateTime(arrDateA[0].Trim());
                }
                if (CommonFunctions.ValidateDate(arrDateA[1].Trim()))
                {
                    endA = Convert.ToDateTime(arrDateA[1].Trim());
                }

                // An estimate end other than Today means an estimate range was parsed, and it
                // replaces the reported end so columns reach into the estimated periods. Reported
                // quarters up to 09/30/2024 with estimates up to 12/31/2025 give quarterly columns
                // up to 12/31/2025.
                if (DateTime.Compare(endEst, DateTime.Today) != 0)
                {
                    end = endEst;
                }
                if (DateTime.Compare(endAEst, DateTime.Today) != 0)
                {
                    endA = endAEst;
                }

                // One date row per quarter is built walking back from end to start, so the list is
                // newest first. With end 12/31/2024 and start 06/30/2024 it holds 12/31/24,
                // 09/30/24 and 06/30/24. The date is stored as MM/dd/yy text in both date and
                // value, with type D and name Period.
                DataRow drow = null;
                List<DataRow> listOfDataQRows = new List<DataRow>();
                List<DataRow> listOfDataARows = new List<DataRow>();
                DateTime tmpDateTime = Convert.ToDateTime(end);
                while (DateTime.Compare(tmpDateTime, start) >= 0)
                {
                    drow = dataTableElm.NewRow();
                    drow["date"] = tmpDateTime.ToString("MM/dd/yy");
                    drow["type"] = "D";
                    drow["grpKey"] = "";
                    drow["value"] = tmpDateTime.ToString("MM/dd/yy");
                    drow["name"] = "Period";
                    drow["tkrCell"] = "";
                    listOfDataQRows.Add(drow);
                    // Each step subtracts three months and moves to that month's last day; without
                    // the snap, 12/31 would drift through 09/30 and 06/30 to 03/30 instead of
                    // 03/31.
                    tmpDateTime = new DateTime(tmpDateTime.AddMonths(-3).Year, tmpDateTime.AddMonths(-3).Month, DateTime.DaysInMonth(tmpDateTime.AddMonths(-3).Year, tmpDateTime.AddMonths(-3).Month));
                }
                // Annual date rows are built the same way from endA back to startA, one year per
                // step.
                tmpDateTime = Convert.ToDateTime(endA);
                while (DateTime.Compare(tmpDateTime, startA) >= 0)
                {
                    drow = dataTableElm.NewRow();
                    drow["date"] = tmpDateTime.ToString("MM/dd/yy");
                    drow["type"] = "D";
                    drow["grpKey"] = "";
                    drow["value"] = tmpDateTime.ToString("MM/dd/yy");
                    drow["name"] = "Period";
                    drow["tkrCell"] = "";
                    listOfDataARows.Add(drow);
                    tmpDateTime = new DateTime(tmpDateTime.AddYears(-1).Year, tmpDateTime.AddYears(-1).Month, DateTime.DaysInMonth(tmpDateTime.AddYears(-1).Year, tmpDateTime.AddYears(-1).Month));
                }
                // lastIndex numbers the lines placed in the quarterly set so their positions stay
                // contiguous even when some lines are kept out of it.
                int lastIndex = 0;
                // Each Line node yields a quarterly and an annual descriptor whose value rows
                // start as N/A and are filled from matching data lines, or from a formula for
                // mustBeCalculated lines; the descriptors are added to dataContainer and, when the
                // line names a usable item, a request is queued. Lines are processed in document
                // order, which the formula step relies on.
                for (int i = 0; i < lineNodes.Count; i++)
                {
                    fieldNamesInCube = null;
                    cubesNames = null;
                    itemsNames = null;
                    XmlNode lineNode = lineNodes[i];
                    // ContextQ/code must exist on every line; its lowercased text keys the
                    // estimate dictionaries and locates this line's data.
                    string code = lineNode.SelectSingleNode("ContextQ/code").InnerText.ToLower();
                    //parsing estimates
                    string estimateDataQ = null;
                    string estimateDataA = null;
                    string[] estimateDataArrQ = null;
                    string[] estimateDataArrA = null;
                    // The line's data is the first block line containing the code followed by a
                    // comma, ignoring case; the annual search below stores its result in arrEstQ
                    // as well.
                    var estQ = listQ.Where(line => line.ToLower().IndexOf(code.ToLower() + ",") != -1);
                    var arrEstQ = estQ.ToArray();
                    if (arrEstQ.Length != 0)
                    {
                        estimateDataQ = arrEstQ[0];
                    }
                    var estA = listA.Where(line => line.ToLower().IndexOf(code.ToLower() + ",") != -1);
                    arrEstQ = estA.ToArray();
                    if (arrEstQ.Length != 0)
                    {
                        estimateDataA = arrEstQ[0];
                    }
                    // Value rows mirror the date rows one for one (same dates, newest first) with
                    // value N/A, type V and name fake, so any period without data shows N/A.
                    List<DataRow> listOfQEstRows = new List<DataRow>();
                    List< DataRow> listOfAEstRows = new List<DataRow>();
                    tmpDateTime = Convert.ToDateTime(end);
                    while (DateTime.Compare(tmpDateTime, start) >= 0)
                    {
                        drow = dataTableElm.NewRow();
                        drow["date"] = tmpDateTime.ToString("MM/dd/yy");
                        drow["type"] = "V";
                        drow["grpKey"] = "";
                        drow["value"] = "N/A";
                        drow["name"] = "fake";
                        drow["tkrCell"] = "";
                        listOfQEstRows.Add(drow);
                        tmpDateTime = new DateTime(tmpDateTime.AddMonths(-3).Year, tmpDateTime.AddMonths(-3).Month, DateTime.DaysInMonth(tmpDateTime.AddMonths(-3).Year, tmpDateTime.AddMonths(-3).Month));
                    }
                    tmpDateTime = Convert.ToDateTime(endA);
                    while (DateTime.Compare(tmpDateTime, startA) >= 0)
                    {
                        drow = dataTableElm.NewRow();
                        drow["date"] = tmpDateTime.ToString("MM/dd/yy");
                        drow["type"] = "V";
                        drow["grpKey"] = "";
                        drow["value"] = "N/A";
                        drow["name"] = "fake";
                        drow["tkrCell"] = "";
                        listOfAEstRows.Add(drow);
                        tmpDateTime = new DateTime(tmpDateTime.AddYears(-1).Year, tmpDateTime.AddYears(-1).Month, DateTime.DaysInMonth(tmpDateTime.AddYears(-1).Year, tmpDateTime.AddYears(-1).Month));
                    }
                    // The data line reads code,value,date,value,date and so on: from index 1 the
                    // fields are taken as value and date pairs, j advancing twice per pair, and
                    // the loop bound ensures a date follows each value. A 02/30/ date is rewritten
                    // as 02/28/ so it parses. For rows [12/31/24, 09/30/24, 06/30/24] and
                    // code,10,06/30/2024,12,09/30/2024, 10 goes to index 2 and 12 to index 1.
                    if (estimateDataQ != null)
                    {
                        estimateDataArrQ = estimateDataQ.Split(',');
                        string estValue = null; string estPeriod = null;

                        int currentRowIndex = listOfQEstRows.Count - 1;
                        for (int j = 1; j < estimateDataArrQ.Length - 1; j++)
                        {
                            estValue = estimateDataArrQ[j];
                            if (estimateDataArrQ[j + 1].IndexOf("02/30/") != -1)
                            {
                                estPeriod = estimateDataArrQ[j + 1].Replace("02/30/", "02/28/");
                            }
                            else
                            {
                                estPeriod = estimateDataArrQ[j + 1];
                            }
                            j++;
                            if (CommonFunctions.ValidateDate(estPeriod))
                            {
                                DateTime toUpdateData = Convert.ToDateTime(estPeriod);
                                // The search runs from currentRowIndex toward the newest row and
                                // stops at the first row with the same date; a date that matches
                                // no row is skipped.
                                for (int k = currentRowIndex; k >= 0; k--)
                                {
                                    if (DateTime.Compare(Convert.ToDateTime((string)listOfQEstRows[k]["date"]), toUpdateData) == 0)
                                    {
                                        listOfQEstRows[k]["value"] = estValue;
                                        // currentRowIndex drops by one per match, not to the
                                        // matched position, so each later search starts one row
                                        // newer than the previous start; pairs arriving oldest
                                        // first, one per period, follow this walk.
                                        currentRowIndex--;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // Annual values are placed the same way into the annual value rows.
                    if (estimateDataA != null)
                    {
                        estimateDataArrA = estimateDataA.Split(',');
                        string estValue = null; string estPeriod = null;
                        int currentRowIndexA = listOfAEstRows.Count - 1;
                        for (int j = 1; j < estimateDataArrA.Length - 1; j++)
                        {
                            estValue = estimateDataArrA[j];
                            if (estimateDataArrA[j + 1].IndexOf("02/30/") != -1)
                            {
                                estPeriod = estimateDataArrA[j + 1].Replace("02/30/", "02/28/");
                            }
                            else
                            {
                                estPeriod = estimateDataArrA[j + 1];
                            }
                            j++;
                            if (CommonFunctions.ValidateDate(estPeriod))
                            {
                                DateTime toUpdateData = Convert.ToDateTime(estPeriod);
                                for (int k = currentRowIndexA; k >= 0; k--)
                                {
                                    if (DateTime.Compare(Convert.ToDateTime((string)listOfAEstRows[k]["date"]), toUpdateData) == 0)
                                    {
                                        listOfAEstRows[k]["value"] = estValue;
                                        currentRowIndexA--;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // Of the nodes read below, only OnlyAnnual, RequestEqual and the level, code
                    // and mustBeCalculated nodes are null-checked; ContextQ/code was already
                    // required above, and the others must be present in the pattern.
                    XmlNode ctrl = lineNodes[i];
                    XmlNode index = ctrl.SelectSingleNode("Index");
                    XmlNode title = ctrl.SelectSingleNode("Title");
                    XmlNode type = ctrl.SelectSingleNode("Type");
                    XmlNode typeOfFont = ctrl.SelectSingleNode("TypeOfFont");
                    XmlNode baseForCommonSize = ctrl.SelectSingleNode("BaseForCommonSize");
                    XmlNode onlyAnnual = ctrl.SelectSingleNode("OnlyAnnual");
                    XmlNode requestEqual = ctrl.SelectSingleNode("RequestEqual");
                    XmlNode Qdb = ctrl.SelectSingleNode("ContextQ/DB");
                    XmlNode QItem = ctrl.SelectSingleNode("ContextQ/Item");
                    XmlNode QFormat = ctrl.SelectSingleNode("ContextQ/Format");
                    XmlNode QDoTTMAverage = ctrl.SelectSingleNode("ContextQ/DoTTMAverage");
                    XmlNode QPerShareCalculate = ctrl.SelectSingleNode("ContextQ/PerShareCalculate");
                    XmlNode QItIsMillions = ctrl.SelectSingleNode("ContextQ/ItIsMillions");
                    XmlNode Qlevel = ctrl.SelectSingleNode("ContextQ/level");
                    XmlNode Qcode = ctrl.SelectSingleNode("ContextQ/code");
                    XmlNode QmustBeCalculated = ctrl.SelectSingleNode("ContextQ/mustBeCalculated");
                    XmlNode Adb = ctrl.SelectSingleNode("ContextA/DB");
                    XmlNode AItem = ctrl.SelectSingleNode("ContextA/Item");
                    XmlNode AFormat = ctrl.SelectSingleNode("ContextA/Format");
                    XmlNode ADoTTMAverage = ctrl.SelectSingleNode("ContextA/DoTTMAverage");
                    XmlNode APerShareCalculate = ctrl.SelectSingleNode("ContextA/PerShareCalculate");
                    XmlNode AItIsMillions = ctrl.SelectSingleNode("ContextA/ItIsMillions");
                    XmlNode Alevel = ctrl.SelectSingleNode("ContextA/level");
                    XmlNode Acode = ctrl.SelectSingleNode("ContextA/code");
                    XmlNode AmustBeCalculated = ctrl.SelectSingleNode("ContextA/mustBeCalculated");
                    // For a non-ADR income statement one context is copied over the other so both
                    // descriptors describe the same item: with annual selected the quarterly side
                    // uses ContextA, otherwise the annual side uses ContextQ. Only DB, Item,
                    // Format and the three flags are swapped; level, code and mustBeCalculated
                    // keep their own context.
                    if (initStateKey=="IncomeStatementTableDetailed" && itIsADR==false)
                    {
                        if (rbAnnual.Checked == true)
                        {
                            Qdb = ctrl.SelectSingleNode("ContextA/DB");
                            QItem = ctrl.SelectSingleNode("ContextA/Item");
                            QFormat = ctrl.SelectSingleNode("ContextA/Format");
                            QDoTTMAverage = ctrl.SelectSingleNode("ContextA/DoTTMAverage");
                            QPerShareCalculate = ctrl.SelectSingleNode("ContextA/PerShareCalculate");
                            QItIsMillions = ctrl.SelectSingleNode("ContextA/ItIsMillions");
                        }
                        else
                        {
                            Adb = ctrl.SelectSingleNode("ContextQ/DB");
                            AItem = ctrl.SelectSingleNode("ContextQ/Item");
                            AFormat = ctrl.SelectSingleNode("ContextQ/Format");
                            ADoTTMAverage = ctrl.SelectSingleNode("ContextQ/DoTTMAverage");
                            APerShareCalculate = ctrl.SelectSingleNode("ContextQ/PerShareCalculate");
                            AItIsMillions = ctrl.SelectSingleNode("ContextQ/ItIsMillions");
                        }
                    }
                    // responseDate gets a new array over the same date-row objects for every line,
                    // while responseValue holds this line's own rows. The dictionaries store that
                    // same array, so formula results written into it later are seen by lines that
                    // reference this code. Add throws if two lines share a code.
                    DatailedStandardizedStatmentLineDataContainer dataContainerGuardQ = new DatailedStandardizedStatmentLineDataContainer();
                    DatailedStandardizedStatmentLineDataContainer dataContainerGuardA = new DatailedStandardizedStatmentLineDataContainer();
                    dataContainerGuardQ.responseDate = listOfDataQRows.ToArray(); dataContainerGuardQ.responseValue = listOfQEstRows.ToArray();
                    dictionaryQEst.Add(code, dataContainerGuardQ.responseValue);
                    dataContainerGuardA.responseDate = listOfDataARows.ToArray(); dataContainerGuardA.responseValue = listOfAEstRows.ToArray();
                    dictionaryAEst.Add(code, dataContainerGuardA.responseValue);
                    // requestEq is true only for RequestEqual text 1. onlyA is true when
                    // OnlyAnnual is missing or exactly False and gates the quarterly descriptor
                    // and its numbering; any other text keeps the line out of the quarterly set.
                    bool requestEq = requestEqual != null && requestEqual.InnerText == "1" ? true : false;
                    bool onlyA = onlyAnnual == null || onlyAnnual != null && onlyAnnual.InnerText == "False" ? true : false;
                    // The requested fields depend on which contexts name an item with a DB other
                    // than NA. With both usable and requestEq false, index 5 requests ContextQ5
                    // from the Q item and ContextA5 from the A item; with requestEq, only
                    // ContextQ5 is requested and both descriptors read it.
                    if (QItem.InnerText.Length > 0 && Qdb.InnerText!="NA" && AItem.InnerText.Length > 0 && Adb.InnerText!="NA")
                    {
                        if (requestEq == false)
                        {
                            fieldNamesInCube = new string[] { "ContextQ"+index.InnerText, "ContextA"+index.InnerText };
                            itemsNames = new string[] { QItem.InnerText, AItem.InnerText };
                            cubesNames = new string[] { Qdb.InnerText, Adb.InnerText };
                            dataContainerGuardQ.dataName = fieldNamesInCube[0];
                            dataContainerGuardA.dataName = fieldNamesInCube[1];
                        }
                        else
                        {
                            fieldNamesInCube = new string[] { "ContextQ" + index.InnerText};
                            itemsNames = new string[] { QItem.InnerText};
                            cubesNames = new string[] { Qdb.InnerText };
                            dataContainerGuardQ.dataName = fieldNamesInCube[0];
                            dataContainerGuardA.dataName = fieldNamesInCube[0];
                        }
                    }
                    else
                    {
                        // When only the Q item is non-empty with a DB other than NA, only the
                        // ContextQ field is requested, and the next branch does the same for A;
                        // any other mix, such as a non-empty A item with DB NA, requests nothing.
                        if (QItem.InnerText.Length > 0 && AItem.InnerText.Length == 0 && Qdb.InnerText != "NA")
                        {
                            fieldNamesInCube = new string[] { "ContextQ" + index.InnerText };
                            itemsNames = new string[] { QItem.InnerText };
                            cubesNames = new string[] { Qdb.InnerText };
                            dataContainerGuardQ.dataName = fieldNamesInCube[0];
                        }
                        else
                        {
                            if (QItem.InnerText.Length == 0 && AItem.InnerText.Length > 0 && Adb.InnerText!="NA")
                            {
                                fieldNamesInCube = new string[] { "ContextA" + index.InnerText };
                                itemsNames = new string[] { AItem.InnerText };
                                cubesNames = new string[] { Adb.InnerText };
                                dataContainerGuardA.dataName = fieldNamesInCube[0];
                            }
                            else
                            {
                                itemsNames = null;
                                fieldNamesInCube = null;
                                cubesNames = null;
                            }
                        }
                    }
                    // Quarterly positions: when lastIndex equals the XML index it becomes index +
                    // 1, otherwise it grows by one. Indexes 0, 1, 2 give 1, 2, 3, matching the
                    // annual index + 1; if index 3 is kept out, index 4 gets 4 while its annual
                    // index is 5.
                    if (onlyA == true)
                    {
                        if (lastIndex + 1 == Convert.ToInt32(index.InnerText) + 1)
                        {
                            lastIndex = Convert.ToInt32(index.InnerText) + 1;
                        }
                        else
                        {
                            lastIndex = lastIndex + 1;
                        }
                        dataContainerGuardQ.index = lastIndex;
                        // The word ampersand in titles is replaced by the & character.
                        dataContainerGuardQ.title = title.InnerText.Replace("ampersand", "&");
                        dataContainerGuardQ.type = type.InnerText;
                        dataContainerGuardQ.format = QFormat.InnerText;
                        // Each flag is true only for node text exactly 1, and the font is bold
                        // only for text exactly Bold.
                        dataContainerGuardQ.baseForCommonSize = baseForCommonSize.InnerText == "1" ? true : false;
                        dataContainerGuardQ.DoTTMAverage = QDoTTMAverage.InnerText == "1" ? true : false;
                        dataContainerGuardQ.PerShareCalculate = QPerShareCalculate.InnerText == "1" ? true : false;
                        dataContainerGuardQ.ItIsMillions = QItIsMillions.InnerText == "1" ? true : false;
                        dataContainerGuardQ.typeOfFontIsBold = typeOfFont.InnerText == "Bold" ? true : false;
                        // A missing level means 1 and a missing mustBeCalculated means false;
                        // otherwise level must parse as an integer and mustBeCalculated as True or
                        // False, in any case, or the conversion throws.
                        dataContainerGuardQ.level = Qlevel == null ? 1 : Convert.ToInt32(Qlevel.InnerText);
                        dataContainerGuardQ.code = Qcode == null ? "" : Qcode.InnerText;
                        dataContainerGuardQ.mustBeCalculated = QmustBeCalculated == null ? false : Convert.ToBoolean(QmustBeCalculated.InnerText);
                        // Formula lines carry code as Function;code1,code2,...: the part before
                        // the semicolon picks the calculation and the part after lists the
                        // lowercased codes of its inputs. For each period j the result is computed
                        // from the j-th value of every input line and replaces that period's
                        // value. Inputs must be lines earlier in the pattern, since the dictionary
                        // only holds lines already processed, and all arrays have the same length
                        // because they come from the same start and end walk.
                        if (dataContainerGuardQ.mustBeCalculated == true)
                        {
                            string[] arrCodes = null;
                            string code1 = dataContainerGuardQ.code;
                            string[] arrCode1 = code1.Split(';');
                            // A code with no semicolon makes arrCode1[1] throw.
                            arrCodes = arrCode1[1].ToLower().Split(',');
                            string funcCode = arrCode1[0];
                            // Each case reads a fixed number of input codes: 2 for CalculateRandD,
                            // CalculateAmortizationofIntangibleAssets, CalculatedOtherCashFlows
                            // and CalculatedCurrentDebt, 5 for CalculatedtOtherCurrentAssets, 6
                            // for CalculateOtherOperatingExpense, 8 for
                            // CalculatedTotalNonCashItems and CalculatedOtherLongTermLiabilities,
                            // 11 for CalculatedOtherNonCurrentAssets and 15 for
                            // CalculateNonOperating. Extra codes are ignored, too few throw, and a
                            // code not yet in the dictionary throws KeyNotFoundException. An
                            // unknown function name leaves the values as filled above.
                            switch (funcCode)
                            {
                                case "CalculateRandD":
                                    for (int j = 0; j < dataContainerGuardQ.responseValue.Length; j++)
                                    {
                                        dataContainerGuardQ.responseValue[j]["value"] = CalculateRandD(
                                            (string)(dictionaryQEst[arrCodes[0]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[1]][j]["value"]));
                                    }
                                    break;
                                case "CalculateOtherOperatingExpense":
                                    for (int j = 0; j < dataContainerGuardQ.responseValue.Length; j++)
                                    {
                                        dataContainerGuardQ.responseValue[j]["value"] = CalculateOtherOperatingExpense(
                                            (string)(dictionaryQEst[arrCodes[0]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[1]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[2]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[3]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[4]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[5]][j]["value"]));
                                    }
                                    break;
                                case "CalculateNonOperating":
                                    for (int j = 0; j < dataContainerGuardQ.responseValue.Length; j++)
                                    {
                                        dataContainerGuardQ.responseValue[j]["value"] = CalculateNonOperating(
                                            (string)(dictionaryQEst[arrCodes[0]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[1]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[2]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[3]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[4]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[5]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[6]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[7]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[8]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[9]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[10]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[11]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[12]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[13]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[14]][j]["value"]));
                                    }
                                    break;
                                case "CalculateAmortizationofIntangibleAssets":
                                    for (int j = 0; j < dataContainerGuardQ.responseValue.Length; j++)
                                    {
                                        dataContainerGuardQ.responseValue[j]["value"] = CalculateAmortizationofIntangibleAssets(
                                            (string)(dictionaryQEst[arrCodes[0]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[1]][j]["value"]));
                                    }
                                    break;
                                case "CalculatedTotalNonCashItems":
                                    for (int j = 0; j < dataContainerGuardQ.responseValue.Length; j++)
                                    {
                                        dataContainerGuardQ.responseValue[j]["value"] = CalculatedTotalNonCashItems(
                                            (string)(dictionaryQEst[arrCodes[0]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[1]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[2]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[3]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[4]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[5]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[6]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[7]][j]["value"]));
                                    }
                                    break;
                                case "CalculatedOtherCashFlows":
                                    for (int j = 0; j < dataContainerGuardQ.responseValue.Length; j++)
                                    {
                                        dataContainerGuardQ.responseValue[j]["value"] = CalculatedOtherCashFlows(
                                            (string)(dictionaryQEst[arrCodes[0]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[1]][j]["value"]));
                                    }
                                    break;
                                case "CalculatedtOtherCurrentAssets":
                                    for (int j = 0; j < dataContainerGuardQ.responseValue.Length; j++)
                                    {
                                        dataContainerGuardQ.responseValue[j]["value"] = CalculatedtOtherCurrentAssets(
                                            (string)(dictionaryQEst[arrCodes[0]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[1]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[2]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[3]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[4]][j]["value"]));
                                    }
                                    break;
                                case "CalculatedCurrentDebt":
                                    for (int j = 0; j < dataContainerGuardQ.responseValue.Length; j++)
                                    {
                                        dataContainerGuardQ.responseValue[j]["value"] = CalculatedCurrentDebt(
                                            (string)(dictionaryQEst[arrCodes[0]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[1]][j]["value"]));
                                    }
                                    break;
                                case "CalculatedOtherNonCurrentAssets":
                                    for (int j = 0; j < dataContainerGuardQ.responseValue.Length; j++)
                                    {
                                        dataContainerGuardQ.responseValue[j]["value"] = CalculatedOtherNonCurrentAssets(
                                            (string)(dictionaryQEst[arrCodes[0]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[1]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[2]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[3]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[4]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[5]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[6]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[7]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[8]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[9]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[10]][j]["value"]));
                                    }
                                    break;
                                case "CalculatedOtherLongTermLiabilities":
                                    for (int j = 0; j < dataContainerGuardQ.responseValue.Length; j++)
                                    {
                                        dataContainerGuardQ.responseValue[j]["value"] = CalculatedOtherLongTermLiabilities(
                                            (string)(dictionaryQEst[arrCodes[0]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[1]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[2]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[3]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[4]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[5]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[6]][j]["value"]),
                                            (string)(dictionaryQEst[arrCodes[7]][j]["value"]));
                                    }
                                    break;
                            }
                        }
                    }

                    // The annual descriptor is built for every line, placed at XML index + 1
                    // whatever onlyA is.
                    dataContainerGuardA.index = Convert.ToInt32(index.InnerText) + 1;
                    dataContainerGuardA.title = title.InnerText.Replace("ampersand", "&");
                    dataContainerGuardA.type = type.InnerText;
                    dataContainerGuardA.format = AFormat.InnerText;
                    dataContainerGuardA.baseForCommonSize = baseForCommonSize.InnerText == "1" ? true : false;
                    dataContainerGuardA.DoTTMAverage = ADoTTMAverage.InnerText == "1" ? true : false;
                    dataContainerGuardA.PerShareCalculate = APerShareCalculate.InnerText == "1" ? true : false;
                    dataContainerGuardA.ItIsMillions = AItIsMillions.InnerText == "1" ? true : false;
                    dataContainerGuardA.typeOfFontIsBold = typeOfFont.InnerText == "Bold" ? true : false;
                    dataContainerGuardA.level = Alevel == null ? 1 : Convert.ToInt32(Alevel.InnerText);
                    dataContainerGuardA.code = Acode == null ? "" : Acode.InnerText;
                    dataContainerGuardA.mustBeCalculated = AmustBeCalculated == null ? false : Convert.ToBoolean(AmustBeCalculated.InnerText);
                    // Annual formula lines use the same Function;codes scheme and the same input
                    // counts, reading from the annual dictionary.
                    if (dataContainerGuardA.mustBeCalculated == true)
                    {
                        string[] arrCodes = null;
                        string code1 = dataContainerGuardA.code;
                        string[] arrCode1 = code1.Split(';');
                        arrCodes = arrCode1[1].ToLower().Split(',');
                        string funcCode = arrCode1[0];
                        switch (funcCode)
                        {
                            case "CalculateRandD":
                                for (int j = 0; j < dataContainerGuardA.responseValue.Length; j++)
                                {
                                    dataContainerGuardA.responseValue[j]["value"] = CalculateRandD(
                                        (string)(dictionaryAEst[arrCodes[0]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[1]][j]["value"]));
                                }
                                break;
                            case "CalculateOtherOperatingExpense":
                                for (int j = 0; j < dataContainerGuardA.responseValue.Length; j++)
                                {
                                    dataContainerGuardA.responseValue[j]["value"] = CalculateOtherOperatingExpense(
                                        (string)(dictionaryAEst[arrCodes[0]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[1]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[2]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[3]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[4]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[5]][j]["value"]));
                                }
                                break;
                            case "CalculateNonOperating":
                                for (int j = 0; j < dataContainerGuardA.responseValue.Length; j++)
                                {
                                    dataContainerGuardA.responseValue[j]["value"] = CalculateNonOperating(
                                        (string)(dictionaryAEst[arrCodes[0]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[1]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[2]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[3]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[4]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[5]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[6]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[7]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[8]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[9]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[10]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[11]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[12]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[13]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[14]][j]["value"]));
                                }
                                break;
                            case "CalculateAmortizationofIntangibleAssets":
                                for (int j = 0; j < dataContainerGuardA.responseValue.Length; j++)
                                {
                                    dataContainerGuardA.responseValue[j]["value"] = CalculateAmortizationofIntangibleAssets(
                                        (string)(dictionaryAEst[arrCodes[0]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[1]][j]["value"]));
                                }
                                break;
                            case "CalculatedTotalNonCashItems":
                                for (int j = 0; j < dataContainerGuardA.responseValue.Length; j++)
                                {
                                    dataContainerGuardA.responseValue[j]["value"] = CalculatedTotalNonCashItems(
                                        (string)(dictionaryAEst[arrCodes[0]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[1]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[2]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[3]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[4]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[5]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[6]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[7]][j]["value"]));
                                }
                                break;
                            case "CalculatedOtherCashFlows":
                                for (int j = 0; j < dataContainerGuardA.responseValue.Length; j++)
                                {
                                    dataContainerGuardA.responseValue[j]["value"] = CalculatedOtherCashFlows(
                                        (string)(dictionaryAEst[arrCodes[0]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[1]][j]["value"]));
                                }
                                break;
                            case "CalculatedtOtherCurrentAssets":
                                for (int j = 0; j < dataContainerGuardA.responseValue.Length; j++)
                                {
                                    dataContainerGuardA.responseValue[j]["value"] = CalculatedtOtherCurrentAssets(
                                        (string)(dictionaryAEst[arrCodes[0]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[1]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[2]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[3]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[4]][j]["value"]));
                                }
                                break;
                            case "CalculatedCurrentDebt":
                                for (int j = 0; j < dataContainerGuardA.responseValue.Length; j++)
                                {
                                    dataContainerGuardA.responseValue[j]["value"] = CalculatedCurrentDebt(
                                        (string)(dictionaryAEst[arrCodes[0]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[1]][j]["value"]));
                                }
                                break;
                            case "CalculatedOtherNonCurrentAssets":
                                for (int j = 0; j < dataContainerGuardA.responseValue.Length; j++)
                                {
                                    dataContainerGuardA.responseValue[j]["value"] = CalculatedOtherNonCurrentAssets(
                                        (string)(dictionaryAEst[arrCodes[0]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[1]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[2]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[3]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[4]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[5]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[6]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[7]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[8]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[9]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[10]][j]["value"]));
                                }
                                break;
                            case "CalculatedOtherLongTermLiabilities":
                                for (int j = 0; j < dataContainerGuardA.responseValue.Length; j++)
                                {
                                    dataContainerGuardA.responseValue[j]["value"] = CalculatedOtherLongTermLiabilities(
                                        (string)(dictionaryAEst[arrCodes[0]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[1]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[2]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[3]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[4]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[5]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[6]][j]["value"]),
                                        (string)(dictionaryAEst[arrCodes[7]][j]["value"]));
                                }
                                break;
                        }
                    }
                    // A DB of NA marks that side's dataName as NA whatever was set above; on a
                    // non-ADR income statement this tests the DB node after the context swap.
                    if(Qdb.InnerText == "NA")
                    {
                        dataContainerGuardQ.dataName = "NA";
                    }
                    if (Adb.InnerText == "NA")
                    {
                        dataContainerGuardA.dataName = "NA";
                    }
                    // Only lines with onlyA true join the quarterly set; every line joins the
                    // annual set.
                    if (onlyA == true)
                    {
                        dataContainer.AddQInfo(dataContainerGuardQ);
                    }
                    dataContainer.AddAInfo(dataContainerGuardA);
                    // Lines with no usable item still get descriptors but queue no request.
                    if (itemsNames != null && fieldNamesInCube != null && cubesNames != null)
                    {
                        // The returned state is fed into the next call, so skipping a line here
                        // does not break the chain.
                        localPrepareState = overlaysWrapper.CollectRawTSRequest(itemsNames, fieldNamesInCube, initStateKey, contextBlank, localPrepareState, cubesNames);
                    }
                }

                // After all lines one more request asks for a PerShare field: item 147 from DBDQ,
                // or item 100 from DBDA for ADR stocks, in line with their annual-only handling.
                string typeOfDBD = "DBDQ";
                string fiscalPeriod147 = "147";
                if (itIsADR == true)
                {
                    typeOfDBD = "DBDA"; fiscalPeriod147 = "100";
                }
                fieldNamesInCube = new string[] { "PerShare" };
                itemsNames = new string[] { fiscalPeriod147 };
                cubesNames = new string[] { typeOfDBD };
                localPrepareState = overlaysWrapper.CollectRawTSRequest(itemsNames, fieldNamesInCube, initStateKey, contextBlank, localPrepareState, cubesNames);
                // GetCollectRawTSRequest returns the request text gathered across every
                // CollectRawTSRequest call above.
                rowRequest = overlaysWrapper.GetCollectRawTSRequest();
            }
            notChangePiriods = false;
            TimeSpan timeRequest = DateTime.Now - dateAfterRequest;
            TimeSpan timeInit = DateTime.Now - dateOfInit;
            // rowRequest is still null here when the pattern had no Line nodes.
            return rowRequest;
        }

    }
}
