/*
 * Requests monthly values for index portfolios plus a set of risk figures, then stores them on the
 * PortfolioPerf objects. IndexesRequest builds one tab-delimited request with a ticker list and a
 * report block per run of portfolios sharing an index expression, appends a risk query, and sends
 * it. FillIndexesData walks the reply rows and assigns each row's values, date by date, to
 * portfolios with a matching ticker. It returns the position of the risk ticker row, so the caller
 * can pass the row three below it to PortfolioPerf.SetRisks. AddFreq steps a date by one period
 * and drives every date loop here.
 */
using System;
using System.Collections;

namespace PMReports
{
    class RequestPerfMeas : RequestBase
    {
        public RequestPerfMeas(string sURL, string sUserName, string sPassword, string sTempDir)
            : base(sURL, sUserName, sPassword, sTempDir)
        {
        }

        /// <summary>
        /// Returns true without sending when no index portfolio is found; returns false on a failed
        /// send, an exception, or a reply too short to hold the risk row.
        /// </summary>
        public bool IndexesRequest(ArrayList alPortfolios, DateTime dtDateStart, DateTime dtDateEnd)
        {
            string req = "";            // request
            string tickers = "";        // tickers for portfilio
            string tab = "\t";           // delimiter
            string group = "";          // index group
            string groupLast = "";      // last group 
            string reps = "/TKRLIST" + tab;          // tickers 

            string rep = "/REPORT ALL ENABLERECENT" + tab + "[COLUMNS]" + tab;    // Report
            int nRepCnt = 0;            // number of columns

            string mounthS = "";
            bool isQ = false;
            int timeout = 0;
            ArrayList alRepPorts = new ArrayList();
            // The first date requested is one monthly step after dtDateStart, and the same shifted
            // start is used when reading the reply.
            dtDateStart = AddFreq(dtDateStart, false);
            try
            {
                foreach (PortfolioPerf p in alPortfolios)
                {
                    if (p == null)
                        continue;
                    if (!p.IsIndex())
                        continue;

                    tickers = p.ReturnExpression(out group, out isQ);                   
                    // Consecutive portfolios with the same expression share one block; when the
                    // expression changes, the finished ticker list and report are flushed into req
                    // and new ones are started. A later repeat of an earlier expression therefore
                    // starts a separate block.
                    if (tickers != groupLast)
                    {
                        if (reps != "/TKRLIST" + tab)                        
                        {
                            req += reps + "/END" + tab + rep + "/END" + tab + "/ENDQUERY" + tab;                            
                        }
                        reps = "/TKRLIST" + tab;
                        rep = "/REPORT ALL ENABLERECENT" + tab + "[COLUMNS]" + tab;
                    }

                    // Each index portfolio's ticker joins the current list, but report columns are
                    // added only for the first portfolio of a block.
                    reps += p.Ticker + tab;
                    alRepPorts.Add(p);
                    if (tickers != groupLast)
                    {
                        groupLast = tickers;

                        rep += tickers + tab;
                        rep += "  1_#1_V" + tab;

                        for (DateTime d = dtDateStart; d <= dtDateEnd; d = AddFreq(d))
                        {
                            // For quarterly expressions, each column names the month before d.
                            if (!isQ)
                                mounthS = d.ToString("MM/yyyy");
                            else
                            {
                                DateTime prevMonth = CommonFunctions.AddMonths(d, -1);
                                mounthS = prevMonth.ToString("MM/yyyy");
                            }
                            rep += "  " + group + "_" + mounthS + "_V" + tab;
                            // nRepCnt counts columns across all blocks, so the longer timeout is
                            // used once the total passes 200; e.g. three blocks of 70 dates give
                            // 210 columns, and the switch happens at the 201st.
                            if (++nRepCnt > 200)
                            {
                                timeout = 30000;
                            }
                        }
                    }
                }

                if (alRepPorts.Count == 0)
                    return true;


                // Flushes the last block, which the loop itself never writes.
                req += reps + "/END" + tab + rep + "/END" + tab + "/ENDQUERY" + tab;

                string risks = "";
                // risks is passed by ref for every month with frequency "M", and the result closes
                // the request as a query of its own.
                for (DateTime d = dtDateStart; d <= dtDateEnd; d = AddFreq(d))
                {
                    mounthS = d.ToString("MM/yyyy");
                    PortfolioDataHist.RiskStr(mounthS, ref risks, "M");
                }

                req += risks + "/END" + tab + "/ENDQUERY" + tab;



                if (!SendRequest(req, timeout, false))
                    return false;

                // Risks are cleared before parsing, so any values set come only from this reply.
                PortfolioPerf.ClearRisks();
                int nStart = FillIndexesData(alRepPorts, dtDateStart, dtDateEnd);
                // nStart is the row holding the risk ticker, and the risk values sit three rows
                // after it; if that ticker never appeared, nStart lies past the end and this
                // returns false.
                if (nStart + 3 >= responseRows.Length)
                    return false;

                PortfolioPerf.SetRisks(responseRows[nStart + 3], dtDateStart, dtDateEnd);
            }
            catch (Exception ee)
            {
                this.ErrorMessage = CommonFunctions.ErrorDescription(ee);
                return false;
            }
            return true;

        }

        /// <summary>
        /// Skips three header rows plus one row per portfolio up to the first change of
        /// IndexDatabase; e.g. four portfolios in one database start the scan at row 7.
        /// </summary>
        protected int FillIndexesData(ArrayList alPorts, DateTime dtDateStart, DateTime dtDateEnd)
        {
            int nMaxRows = responseRows.Length;
            int nRow = 3;
            string database = "";

            foreach (PortfolioPerf p in alPorts)
            {
                if (p.IndexDatabase != database)
                {
                    if (database != "")
                        break;
                    database = p.IndexDatabase;
                }
                nRow++;
            }
            int nRow2;
            for (nRow2 = nRow; nRow2 < nMaxRows; nRow2++)
            {
                // Rows starting with a backslash are skipped.
                if (responseRows[nRow2].StartsWith("\\"))
                    continue;
                int pos = responseRows[nRow2].IndexOf('\t');
                // A row without a tab is either the risk ticker, which ends the scan and returns
                // its own index, or is ignored.
                if (pos < 0)
                {
                    if (responseRows[nRow2] == PortfolioDataHist.RISK_TICKER)
                        return nRow2;
                    continue;
                }
                string ticker = responseRows[nRow2].Substring(0, pos);
                string[] months = responseRows[nRow2].Split('\t');
                // need minimum two columns.
                if (months.Length < 2)
                    continue;
                // Field 0 is the ticker, and fields 1 to nMax hold one value per date in order;
                // e.g. "ABC\t1.2\t3.4" gives the first date 1.2 and the second 3.4, and later
                // dates get nothing.
                int nMax = months.Length - 1;
                // Every portfolio with this ticker receives the values, after InitIndexDate is
                // called on it.
                foreach (PortfolioPerf p in alPorts)
                {
                    if (p.Ticker != ticker)
                        continue;
                    int n = 1;
                    p.InitIndexDate();
                    for (DateTime d = dtDateStart; d <= dtDateEnd; d = AddFreq(d))
                    {
                        if (n > nMax)
                            break;
                        p.AddPerf(d, months[n]);
                        n++;
                    }

                }
            }
            // Reached only when no risk ticker row was found; the result lies past the last row,
            // so the caller's length check fails.
            return nRow2 + 1;
        }
        
        /// <summary>
        /// M, Q and Y call CommonFunctions.AddMonths with 1, 3 or 12, with Q and Y first dropping
        /// the time of day; unknown codes step as M. With bSkipWeekEnd, a daily step that lands on
        /// a weekend moves forward to Monday (Friday becomes Monday), while the other steps move a
        /// Saturday or Sunday result back to Friday.
        /// </summary>
        public static DateTime AddFreq(DateTime dt, bool bSkipWeekEnd = false, string sFreq = "M")
        {
            switch (sFreq.ToUpper())
            {
                case "M":
                    dt = CommonFunctions.AddMonths(dt, 1);
                    break;
                case "Q":
                    dt = CommonFunctions.AddMonths(dt.Date, 3);
                    break;
                case "Y":
                    dt = CommonFunctions.AddMonths(dt.Date, 12);
                    break;
                case "D":
                    dt = dt.AddDays(1);
                    if (bSkipWeekEnd)
                    {
                        // Sunday
                        if (dt.DayOfWeek == DayOfWeek.Sunday)
                        {
                            dt = dt.AddDays(1);
                            break;
                        }
                    
                        // Saturday
                        if (dt.DayOfWeek == DayOfWeek.Saturday)
                        {
                            dt = dt.AddDays(2);
                        }
                    }

                    break;
                default:
                    dt = CommonFunctions.AddMonths(dt, 1);
                    break;
            }

            if (bSkipWeekEnd && sFreq != "D")
            {
                if (dt.DayOfWeek == DayOfWeek.Saturday)
                {
                    dt = dt.AddDays(-1);
                }
                else if (dt.DayOfWeek == DayOfWeek.Sunday)
                {
                    dt = dt.AddDays(-2);
                }
            }
            return dt;
        }

    }
}
