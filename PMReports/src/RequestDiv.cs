/*
 * Runs one diversification query for a portfolio and an optional benchmark and loads the reply
 * into both. Each side is first cleared, given the group code, expression and rules, and asked for
 * its stock tickers. Stock and ETF request parts, each followed by its benchmark text, are then
 * joined into one request. After a single SendRequest, the portfolio's data is parsed before the
 * benchmark's, and any failure or exception returns false.
 */
using System;

namespace PMReports
{
    class RequestDiv : RequestRA
    {
        public RequestDiv(string sURL, string sUserName, string sPassword, string sTempDir)
            : base(sURL, sUserName, sPassword, sTempDir)
        {
        }

        public bool Request(string groupCode, string divExpr, DivRules dr, PortfolioDataHistDiv port, PortfolioDataHistDiv bench)
        {
            port.ClearData();
            port.SetDiversification(groupCode, divExpr, dr);
            
            // Passed by ref to both ReqForType calls, so either can change the timeout used by the
            // single send.
            int nTimeout = 0;

            string sBenchData;

            try
            {
                port.RequestPortfolioTickers(GroupBy.DORVERA_STOCK.Name);
                if (bench != null)
                {
                    bench.ClearData();
                    bench.SetDiversification(groupCode, divExpr, dr);
                    bench.RequestPortfolioTickers(GroupBy.DORVERA_STOCK.Name);
                }

                string req = ReqForType(GroupBy.DORVERA_STOCK.Name, ref nTimeout, port, bench, false, out scReportColumnsStocks, out scBenchReportColumnsStocks, out sBenchData);
                req += sBenchData;

                string reqETF = ReqForType(GroupBy.DORVERA_ETF.Name, ref nTimeout, port, bench, false, out scReportColumnsETF, out scBenchReportColumnsETF, out sBenchData);
                reqETF += sBenchData;

                req += reqETF;

                // On failure, SendRequest has already set ErrorMessage.
                if (!SendRequest(req, nTimeout, false))
                    return false;

                // Portfolio data is read with true as the second argument and benchmark data with
                // false; the benchmark is parsed only when one was passed.
                if (!GetTickersData(port, true))
                    return false;

                if (bench != null)
                {
                    if (!GetTickersData(bench, false))
                        return false;
                }

                // These column collections are cleared once parsing is done; null ones are
                // skipped.
                if (scReportColumnsStocks != null)
                    scReportColumnsStocks.Clear();
                if (scReportColumnsETF != null)
                    scReportColumnsETF.Clear();
                if (scBenchReportColumnsStocks != null)
                    scBenchReportColumnsStocks.Clear();

                return true;
            }
            catch (Exception ee)
            {
                this.ErrorMessage = CommonFunctions.ErrorDescription(ee);
                return false;
            }
        }
    }
}
