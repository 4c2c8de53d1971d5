/*
 * Runs a holdings history query for a portfolio and an optional benchmark. GroupRequest gets the
 * stock and then the ETF column lists from ReqForType, and CreateRequests cuts them into batches
 * of ColumnsInRequest report blocks; the risk queries are added to the last batch. The batches go
 * out through SendRequest, and each reply after the first is appended, so responseRows ends as one
 * merged reply whose "/REPORT ALL" blocks follow the order in which the batches were built.
 * FillTickerData and FillRisks then find each block by its position through PortfolioDataStarted,
 * and CombineRequetResp writes a combined review file once the last batch is in.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using System.Collections.Specialized;

namespace PMReports
{
    /// <summary>
    /// Holdings history request: builds report columns for stocks and ETFs, portfolio and
    /// benchmark, splits them into batches and reads the merged replies.
    /// </summary>
    public class RequestRA : RequestBase
    {
        /// <summary>
        /// Each entry becomes its own query in CreateRequest, so the count of a list equals the
        /// number of "/REPORT ALL" blocks it adds to the merged reply. The Bench lists belong to
        /// the benchmark, and the ETF lists cover the ETF type.
        /// </summary>
        protected StringCollection scReportColumnsStocks;
        protected StringCollection scBenchReportColumnsStocks;
        protected StringCollection scReportColumnsETF;
        protected StringCollection scBenchReportColumnsETF;
        /// <summary>
        /// Set by ReqForType for stock portfolio columns and cleared at the end of GroupRequest.
        /// </summary>
        private StringCollection scRiskColumns = null;

        /// <summary>
        /// GroupRequest raises this with 30 before the first batch, again after each batch, and
        /// with 70 once the data has been read.
        /// </summary>
        public event EventHandler<PercentEventArgs> GotResponcePercentChanged;

        /// <summary>
        /// Set before each SendRequest, so that the CombineRequetResp override, which SendRequest
        /// calls, acts only on the last batch of GroupRequest.
        /// </summary>
        protected bool LastRequest = true;
        /// <summary>
        /// Report columns per batch; cut to 3 when a portfolio or benchmark has more than 1000
        /// tickers, to keep each request smaller.
        /// </summary>
        private int ColumnsInRequest = 6;

        public RequestRA(string sURL, string sUserName, string sPassword, string sTempDir)
            : base(sURL, sUserName, sPassword, sTempDir)
        {
        }

        /// <summary>
        /// Returns false as soon as a batch fails or the portfolio or benchmark data cannot be
        /// read. ErrorMessage is set for failed sends and for exceptions.
        /// </summary>
        public bool GroupRequest(string groupCode, string divExpr, DivRules dr, PortfolioDataHist port, PortfolioDataHist bench)
        {
            port.ClearData();
            port.SetDiversification(groupCode, divExpr, dr);
            int nTimeout = 0;
            string sBench = "";
            bool bNeedSetTimeOut = false;

            StringCollection scColl = new StringCollection();
            try
            {
                if (bench != null)
                {
                    bench.ClearData();
                    bench.SetDiversification(groupCode, divExpr, dr);
                }
                string sBenchData;
                // The return value is the portfolio's stock request, and the benchmark's comes
                // back in sBenchData. This call also fills scRiskColumns, so it must run before
                // the risk step below.
                sBench = ReqForType(GroupBy.DORVERA_STOCK.Name, ref nTimeout, port, bench, true, out scReportColumnsStocks, out scBenchReportColumnsStocks, out sBenchData);

                string sBenchDataETF;

                int nReqCount = -1;
                // Reset on every call, because the field keeps the value of 3 that an earlier
                // large request may have set.
                ColumnsInRequest = 6;
                // Must be set before any CreateRequests call, since every batch uses it.
                if (port.NumberHistTickers() > 1000 || bench?.NumberHistTickers() > 1000)
                    ColumnsInRequest = 3;

                // Only tested for emptiness here. CreateRequests rebuilds the text batch by batch
                // from the column list and repeats the same tickers in every batch.
                if (sBench != "")
                {
                    string sTickers = port.RequestPortfolioTickers(GroupBy.DORVERA_STOCK.Name);
                    // nReqCount starts at -1, so the first call opens a new batch instead of
                    // filling an existing one.
                    CreateRequests(scColl, sBench, sTickers, scReportColumnsStocks, ref nReqCount);
                }
                if (bench != null && sBenchData != "")
                {
                    string sTickers = bench.RequestPortfolioTickers(GroupBy.DORVERA_STOCK.Name);
                    CreateRequests(scColl, sBenchData, sTickers, scBenchReportColumnsStocks, ref nReqCount);
                }

                // The ETF columns are built after ColumnsInRequest is chosen. The risk columns
                // from the stock call stay as they are, because this call sends its risk list to a
                // local.
                string reqETF = ReqForType(GroupBy.DORVERA_ETF.Name, ref nTimeout, port, bench, true, out scReportColumnsETF, out scBenchReportColumnsETF, out sBenchDataETF);

                if (reqETF != "")
                {
                    string sTickers = port.RequestPortfolioTickers(GroupBy.DORVERA_ETF.Name);
                    CreateRequests(scColl, reqETF, sTickers, scReportColumnsETF, ref nReqCount);
                }
                if (bench != null && sBenchDataETF != "")
                {
                    string sTickers = bench.RequestPortfolioTickers(GroupBy.DORVERA_ETF.Name);
                    CreateRequests(scColl, sBenchDataETF, sTickers, scBenchReportColumnsETF, ref nReqCount);
                }

                string req = "";

                // Risk queries go last, on the last batch, so their report blocks come after all
                // holdings blocks in the merged reply.
                if (scRiskColumns != null)
                {
                    foreach (string sRiskReq in scRiskColumns)
                        req += sRiskReq + "/END\t/ENDQUERY\t";

                    // Added to the last batch, so the risks need no extra round trip. When there
                    // are no holdings batches, the risks form the only batch.
                    if (scColl.Count > 0)
                        scColl[scColl.Count - 1] += req;
                    else
                        scColl.Add(req);
                }


                bNeedSetTimeOut = false;

                // Batches share 40 points of progress, 30 to 70; with 3 batches each adds 10.
                int rc = 40 / (scColl.Count + 1);
                GotResponcePercentChanged?.Invoke(this, new PercentEventArgs(30));

                int n = 0;
                int nPerc = 30;
                foreach (string sBatch in scColl)
                {
                    // Only the first batch asks for the extra 30 second timeout.
                    if (n == 0)
                        nTimeout = 30000;
                    else
                        nTimeout = 0;
                    n++;
                    LastRequest = (n == scColl.Count);
                    // Every batch after the first is appended, so responseRows ends as all replies
                    // in send order.
                    if (!SendRequest(sBatch, nTimeout, bNeedSetTimeOut))
                        return false;
                    bNeedSetTimeOut = true;
                    nPerc += rc;
                    GotResponcePercentChanged?.Invoke(this, new PercentEventArgs(nPerc));
                }

                // Runs only after every batch, because block positions are counted over the whole
                // merged reply. The portfolio is read before the benchmark, and both are read
                // before FillRisks.
                if (!GetTickersData(port, true))
                    return false;

                if (bench != null)
                {
                    if (!GetTickersData(bench, false))
                        return false;
                }

                FillRisks(port);

                GotResponcePercentChanged?.Invoke(this, new PercentEventArgs(70));

                // The column lists are emptied once the reply has been read. The next call gets
                // new ones from ReqForType through its out parameters.
                if (scReportColumnsStocks != null)
                    scReportColumnsStocks.Clear();
                if (scBenchReportColumnsStocks != null)
                    scBenchReportColumnsStocks.Clear();
                if (scReportColumnsETF != null)
                    scReportColumnsETF.Clear();
                if (scBenchReportColumnsETF != null)
                    scBenchReportColumnsETF.Clear();
                if (scRiskColumns != null)
                    scRiskColumns.Clear();
                scRiskColumns = null;

                return true;
            }
            catch (Exception ee)
            {
                // Exceptions from building, sending or reading are turned into ErrorMessage
                // instead of being raised.
                this.ErrorMessage = CommonFunctions.ErrorDescription(ee);
                return false;
            }
        }

        /// <summary>
        /// Fills the last batch up to ColumnsInRequest columns, then adds new batches. nReqCount
        /// keeps the column count of the last batch. Example: 6 per batch, 4 used, so 2 more
        /// columns join it and the rest start at index 2.
        /// </summary>
        private void CreateRequests(StringCollection sc, string sData, string sTickers, StringCollection scReportColumns, ref int nReqCount)
        {
            // The text passed in is only tested here; every batch below is rebuilt from
            // scReportColumns.
            if (sData == "")
                return;

            int nFirst = 0;

            // Filling is tried only when a batch already exists, a count is known, and the last
            // batch still has room.
            if (sc.Count > 0 && nReqCount >= 0 && ColumnsInRequest - nReqCount > 0)
            {
                nFirst = ColumnsInRequest - nReqCount;

                // Example: with room for 2 and a list of 5, columns 0 and 1 join the old batch and
                // nReqCount becomes 2. The loop then starts new batches at index 2, which adds
                // 2..4 and leaves nReqCount at 3.
                sData = CreateRequest(sTickers, scReportColumns, 0, (ColumnsInRequest - nReqCount) - 1, out nReqCount);
                sc[sc.Count - 1] += sData;
            }

            // Each new batch takes indices n to n+ColumnsInRequest-1, and the last batch may be
            // shorter. Example: 8 columns at 6 per batch give batches 0..5 and 6..7, which leaves
            // nReqCount at 2 for the next call.
            for (int n = nFirst; n < scReportColumns.Count; n += ColumnsInRequest)
            {
                sData = CreateRequest(sTickers, scReportColumns, n, n + ColumnsInRequest - 1, out nReqCount);
                sc.Add(sData);
            }
        }

        /// <summary>
        /// Builds the report columns for one type; the risk columns are kept only for stocks.
        /// Returns the portfolio request and gives the benchmark one in sBenchData.
        /// </summary>
        protected string ReqForType(string sType, ref int nAdditionalTimeout, PortfolioDataHist port, PortfolioDataHist bench, bool bNeedRisks, out StringCollection scReportColumns, out StringCollection scBenchReportColumns, out string sBenchData)
        {
            int nColumns = 0;
            int nBenchColumns = 0;

            string sTickers = port.RequestPortfolioTickers(sType);
            string sBenchTickers = "";
            sBenchData = "";
            scReportColumns = null;
            scBenchReportColumns = null;

            StringCollection scColl;

            if (bench != null)
            {
                sBenchTickers = bench.RequestPortfolioTickers(sType);
            }

            // An empty ticker string means the holder has no holdings of this type. Its column
            // list then stays null and its request text comes back empty.
            if (sTickers != "")
            {
                // Only the stock call writes scRiskColumns; for other types the risk list goes to
                // the local scColl.
                if (sType == GroupBy.DORVERA_STOCK.Name)
                    scReportColumns = port.RequestPortfolioDatesData(sType, out scRiskColumns, out nColumns, bNeedRisks);
                else
                    scReportColumns = port.RequestPortfolioDatesData(sType, out scColl, out nColumns, bNeedRisks);
            }

            if (sBenchTickers != "")
            {
                scBenchReportColumns = bench.RequestPortfolioDatesData(sType, out scColl, out nBenchColumns, bNeedRisks);
            }

            // This only raises the timeout; a smaller count leaves the caller's value as it was.
            if (Math.Max(nColumns, nBenchColumns) > 200)
                nAdditionalTimeout = 30000;

            // With no bounds given, every column entry is joined into this text.
            string req = CreateRequest(sTickers, scReportColumns);
            // Benchmarks go separate
            sBenchData = CreateRequest(sBenchTickers, scBenchReportColumns);

            return req;
        }


        private string CreateRequest(string sPortfTickers, StringCollection scReportColumns)
        {
            int nReqCount;
            return CreateRequest(sPortfTickers, scReportColumns, -1, -1, out nReqCount);
        }

        /// <summary>
        /// Joins the columns with index from nFromRequests to nToRequests; -1 means no bound.
        /// nReqCount tells how many were added.
        /// </summary>
        private string CreateRequest(string sPortfTickers, StringCollection scReportColumns, int nFromRequests, int nToRequests, out int nReqCount)
        {
            nReqCount = 0;

            int nRequests = -1;
            string sReq = "";
            if (scReportColumns == null)
                return sReq;

            // With both bounds at -1 this check passes, and the loop below takes every column.
            if (nFromRequests > nToRequests)
                return "";

            // nRequests is the index of the current column. Example: bounds 2 and 3 over five
            // columns add indices 2 and 3, set nReqCount to 2, and return when index 4 is reached.
            foreach (string sColumns in scReportColumns)
            {
                ++nRequests;
                if (nFromRequests >= 0 && nRequests < nFromRequests)
                    continue;

                if (nToRequests >= 0 && nRequests > nToRequests)
                    return sReq;

                sReq += CreateRequest(sPortfTickers, sColumns);
                ++nReqCount;
            }

            return sReq;
        }

        private string CreateRequest(string sPortfTickers, string sReportColumns)
        {
            // One full query per column entry, each repeating the ticker list; this is why each
            // entry yields exactly one "/REPORT ALL" block in the reply.
            return sPortfTickers + "\t" + "/REPORT ALL ENABLERECENT\t" + sReportColumns + "/END\t/ENDQUERY\t";
        }

        /// <summary>
        /// Writes the merged review file once, after the last batch. Each report line is followed
        /// by its column list, matched by the order of the blocks.
        /// </summary>
        public override void CombineRequetResp()
        {
            // Earlier batches are skipped, because responseRows holds every reply only after the
            // last one has been appended.
            if (!LastRequest)
                return;

            int nRow = 0;

            int nBenchCount = (scBenchReportColumnsStocks == null) ? 0 : scBenchReportColumnsStocks.Count;

            string sTail;

            int nPortColumns = (scReportColumnsStocks == null) ? 0 : scReportColumnsStocks.Count;
            int nRespColumns = (scReportColumnsETF == null) ? 0 : scReportColumnsETF.Count;
            int nBenchETFCount = (scBenchReportColumnsETF == null) ? 0 : scBenchReportColumnsETF.Count;
            int nBE = 0;

            int nP = 0;
            int nB = 0;
            int nR = 0;
            int nRisk = 0;

            try
            {
                using (StreamWriter sw = new StreamWriter(responseRA, false))
                {
                    bool bIndexRisk;
                    bool bIsETF;
                    int nInd;
                    foreach (string sRow in responseRows)
                    {
                        bIndexRisk = bIsETF = false;
                        sw.WriteLine(sRow);
                        // Every line is copied first. Only lines that begin exactly with "/REPORT
                        // ALL", case included, are followed by a column list.
                        if (!sRow.StartsWith("/REPORT ALL"))
                            continue;

                        // nRow counts report lines from 1 and is mapped onto the lists in block
                        // order. Example: with 2 portfolio stock columns and 1 benchmark stock
                        // column, report 3 takes benchmark entry 0 and report 4 moves on to the
                        // ETF ranges.
                        ++nRow;

                        sTail = "";

                        if (nRow <= nPortColumns)
                        {
                            sTail = scReportColumnsStocks[nP++];
                        }

                        if (nRow > nPortColumns && nRow <= nPortColumns + nBenchCount)
                        {
                            sTail = scBenchReportColumnsStocks[nB++];
                        }
                        if (scReportColumnsETF != null && nRow > nPortColumns + nBenchCount && nRow <= nPortColumns + nBenchCount + nRespColumns)
                        {
                            sTail = scReportColumnsETF[nR++];
                            bIsETF = true;
                        }
                        if (scBenchReportColumnsETF != null && nRow > nPortColumns + nBenchCount + nRespColumns && nRow <= nPortColumns + nBenchCount + nRespColumns + nBenchETFCount)
                        {
                            sTail = scBenchReportColumnsETF[nBE++];
                            bIsETF = true;
                        }
                        // Blocks past all holdings columns are taken as risk columns.
                        if (sTail == "")
                        {
                            // A risk entry holds a whole query ahead of its column list, so only
                            // the part from the [COLUMNS] marker onward is kept.
                            sTail = scRiskColumns[nRisk++];
                            nInd = sTail.IndexOf("[COLUMNS]");
                            if (nInd >= 0)
                                sTail = sTail.Substring(nInd);
                            bIndexRisk = true;
                        }

                        // Example for a stock list "[COLUMNS]\tX\t  Y\t": the replace gives
                        // "[COLUMNS]\tX:Y\t", and removing the marker below leaves "X:Y\t". Risk
                        // and ETF lists only join after their own leading word.
                        if (!bIndexRisk && !bIsETF)
                            sTail = sTail.Replace("\t" + "  ", ":");
                        else if (bIndexRisk)
                            sTail = sTail.Replace("econovl" + "\t" + "  ", "econovl" + ":");
                        else
                            sTail = sTail.Replace("ETF" + "\t" + "  ", "ETF" + ":");

                        sTail = sTail.Replace("[COLUMNS]" + "\t", "");

                        sw.WriteLine(sTail);
                    }
                    sw.Flush();
                    sw.Close();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Indexes only get the stock part; other portfolios also get ETF data and then mark
        /// tickers with no reply.
        /// </summary>
        protected bool GetTickersData(PortfolioDataBase port, bool bPort)
        {
            bool b;
            // Index portfolios read only the stock blocks and skip the not-responded marking.
            if (!port.IsIndex())
            {
                b = FillTickerData(port, bPort, GroupBy.DORVERA_STOCK);
                if (b)
                    b = FillTickerData(port, bPort, GroupBy.DORVERA_ETF);

                // Runs even when a read failed, so tickers with no reply are marked in either
                // case.
                port.SetNotRespondedTickers();
            }
            else
            {
                b = FillTickerData(port, bPort, GroupBy.DORVERA_STOCK);
            }
            ((PortfolioDataHist)port).NormalizeWeight();
            // The weights are normalized whether or not a read failed; only the return value
            // reports the failure.
            return b;
        }

        protected override bool FillTickerData(PortfolioDataBase portb, bool bPortfolio, TypeDescr td)
        {
            // The cast requires a PortfolioDataHist; any other type throws InvalidCastException.
            PortfolioDataHist port = (PortfolioDataHist)portb;
            int nMaxRows = responseRows.Length;
            int nRow;
            int pos;

            StringCollection scRep = null;
            int reqstart = 0;

            if (bPortfolio)
            {
                if (td == GroupBy.DORVERA_STOCK)
                {
                    // Portfolio stock blocks come first in the merged reply, so they start at
                    // block 0.
                    scRep = scReportColumnsStocks;
                    reqstart = 0;
                }
                else if (td == GroupBy.DORVERA_ETF)
                {
                    scRep = scReportColumnsETF;
                    // Block order in the reply: stock portfolio, stock benchmark, ETF portfolio,
                    // ETF benchmark, then risks.
                    reqstart = (scReportColumnsStocks == null ? 0 : scReportColumnsStocks.Count) + (scBenchReportColumnsStocks == null ? 0 : scBenchReportColumnsStocks.Count);
                }
            }
            else
            {
                if (td == GroupBy.DORVERA_STOCK)
                {
                    scRep = scBenchReportColumnsStocks;
                    // Benchmark stock blocks follow all portfolio stock blocks.
                    reqstart = (scReportColumnsStocks == null ? 0 : scReportColumnsStocks.Count);
                }
                else if (td == GroupBy.DORVERA_ETF)
                {
                    scRep = scBenchReportColumnsETF;
                    reqstart = (scReportColumnsStocks == null ? 0 : scReportColumnsStocks.Count) + (scBenchReportColumnsStocks == null ? 0 : scBenchReportColumnsStocks.Count) + (scReportColumnsETF == null ? 0 : scReportColumnsETF.Count);
                }
            }

            // No columns of this kind were requested, so there is nothing to read and the call
            // counts as a success.
            if (scRep == null || scRep.Count == 0)
                return true;

            // Keyed by ticker, this collects one combined line per ticker across all of this
            // kind's column blocks.
            SortedList sl = new SortedList();

            for (int nn = 0; nn < scRep.Count; nn++)
            {
                // Reads rows until the next line starting with a slash. Rows for one ticker from
                // several column blocks are joined, since each block carries other columns.
                for (nRow = PortfolioDataStarted(reqstart + nn) + 1; nRow < nMaxRows; nRow++)
                {
                    if (responseRows[nRow].Trim().ToUpper().StartsWith("/"))
                        break;

                    pos = responseRows[nRow].IndexOf('\t');
                    // A line without a tab ends the block here, whereas FillIndexesData skips such
                    // lines.
                    if (pos < 0)
                        break;
                    string ticker = responseRows[nRow].Substring(0, pos);
                    if (sl.ContainsKey(ticker))
                    {
                        // The stored line keeps its ticker, and later blocks add only their text
                        // after the first tab, with nothing inserted between.
                        sl[ticker] = sl[ticker] + responseRows[nRow].Substring(pos + 1);
                    }
                    else
                        sl.Add(ticker, responseRows[nRow]);
                    // Used rows are set to null so PortfolioDataStarted stops counting them.
                    responseRows[nRow] = null;
                }
            }

            // Every line gathered for this type is handed over in one call, and its result becomes
            // the return value.
            bool bRetValue = port.DataForTickers(sl, td);

            sl.Clear();
            sl = null;

            return bRetValue;
        }

        /// <summary>
        /// Joins every risk block into one tab-separated string; if a block is missing all risks
        /// are cleared.
        /// </summary>
        protected bool FillRisks(PortfolioDataHist port)
        {
            // No risk query was built in this call, so there is nothing to read.
            if (scRiskColumns == null || scRiskColumns.Count == 0)
                return true;

            int nMaxRows = responseRows.Length;

            int nRow;
            int reqstart;

            string risk = "";

            for (int n = 0; n < scRiskColumns.Count; n++)
            {
                // Risk blocks follow all four holdings lists, so risk n is block (sum of list
                // counts)+n. Example: counts 3, 2, 1 and 0 put risk 0 at block 6.
                reqstart = (scReportColumnsStocks == null ? 0 : scReportColumnsStocks.Count) + (scReportColumnsETF == null ? 0 : scReportColumnsETF.Count) +
                    (scBenchReportColumnsStocks == null ? 0 : scBenchReportColumnsStocks.Count) + (scBenchReportColumnsETF == null ? 0 : scBenchReportColumnsETF.Count) + n;

                nRow = PortfolioDataStarted(reqstart);
                if (nRow == -1)
                {
                    port.ClearRisks();
                    return true;
                }
                for (nRow = nRow + 1; nRow < nMaxRows; nRow++)
                {
                    if (responseRows[nRow].Trim().ToUpper().StartsWith("/"))
                        break;

                    // Rows are joined with tabs across every risk block in order, so SetRisks
                    // receives a single line.
                    if (risk == "")
                        risk = responseRows[nRow];
                    else
                        risk = risk + "\t" + responseRows[nRow];

                    responseRows[nRow] = null;
                }
            }
            port.SetRisks(risk);
            return true;
        }

        /// <summary>
        /// Finds the row of the n-th "/REPORT ALL" line counting from 0, ignoring null rows; -1
        /// when there is none.
        /// </summary>
        protected int PortfolioDataStarted(int nNumberReportAll)
        {
            int nRow;
            int nMaxRows = responseRows.Length;

            int nRepAll = 0;

            for (nRow = 0; nRow < nMaxRows; nRow++)
            {
                // Matching ignores case and where the marker sits in the line, unlike
                // CombineRequetResp, which needs the line to start with "/REPORT ALL".
                if (responseRows[nRow] != null && responseRows[nRow].Trim().ToUpper().Contains("/REPORT ALL"))
                {
                    if (nRepAll == nNumberReportAll)
                        return nRow;

                    nRepAll++;
                }
            }

            return -1;
        }

    }
}
