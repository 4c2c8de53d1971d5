/*
 * Requests grouped data for a portfolio and an optional benchmark in one query and reads the reply
 * into both.
 */
using System.Net.Sockets;

namespace PMReports
{
	class RequestCS : RequestBELRIVEX
	{
		private string m_GUID = "";
		private bool	m_Clip = true;

		// Constructor
		public RequestCS( string sURL, string sUserName, string sPassword, string sTempDir, bool bClip, string sGUID) : base( sURL, sUserName, sPassword, sTempDir)
		{
			m_GUID = sGUID;
			m_Clip = bClip;
		}

		public bool Request( PortfolioDataOneDaySS port, PortfolioDataOneDaySS bench, string sItems, int nAdditionalTimeout, string date)
		{
			string aggregate = "";
			// Both sides are cleared and given the same group code so their ticker and aggregate
			// data are grouped alike.
			port.ClearData();	// Clear data

			string cols1 = GroupBy.GSECT.Code;
			port.GroupCode = cols1;

			const string cols = "GROUPCODE";

			if( bench != null)
			{
				bench.ClearData();
				bench.GroupCode = cols1;
				aggregate = bench.RequestPortfolioTickers(false);
			}

			// The query joins the command prefix, portfolio tickers, any benchmark tickers, the
			// grouping, the requested items and the period, in that order.
			string sQuery = "/BELRIVEX\t" + port.RequestPortfolioTickers(true) + aggregate + GroupByString(cols, cols1) + sItems + Period( date, m_Clip, m_GUID);

			if( !SendRequest( sQuery, nAdditionalTimeout, false)) return false;
	
			// Reading stops at the first failure; only aggregate failures set ErrorMessage here.
			if( !GetTickersData( port, true)) return false;
			if( bench != null)
				if( !GetTickersData( bench, false)) return false;

			if( !GetAggregatesData( port, true)) {ErrorMessage = "Wrong Response for Aggregates"; return false;}

			if( bench != null)
				if( !GetAggregatesData( bench, false)) {ErrorMessage = "Wrong Response for Benchmark Aggregates"; return false;}
			return true;
		}
	}
}
