/*
 * Sends one combined BELRIVEX request for a portfolio, an optional main benchmark and any
 * additional benchmarks, grouped by a single group code or by a top-N list. It then parses the
 * response with the inherited methods. The clip flag and GUID given at construction go into the
 * period clause of every request. Ticker data is read before aggregates, and additional benchmarks
 * are read in the same numbering order used to write them.
 */
using System.Windows.Forms;
using System.Collections;

namespace PMReports
{
	public class RequestSS : RequestBELRIVEX
	{
		private bool m_Clip = true;
		private string m_GUID = "";

		public RequestSS( string sURL, string sUserName, string sPassword, 
			string sTempDir, bool bClip, string sGUID )
			: base( sURL, sUserName, sPassword, sTempDir )
		{
			m_Clip = bClip;
			m_GUID = sGUID;
		}

		/// <summary>
		/// An empty code is rejected with an error message before anything is sent.
		/// </summary>
		public bool GroupRequest( string groupCode, PortfolioDataOneDaySS port, 
			PortfolioDataOneDaySS bench, ReportTableSS table, string date,
			ArrayList addBenchmarks, ArrayList addPortfolioBenchmarks )
		{
			if( groupCode == "" )
			{
				ErrorMessage = "Empty Group Name";
				return false;
			}
			string sGroupingType = "GROUPCODE";

			return Request( sGroupingType, groupCode, port, bench, table, date, addBenchmarks, addPortfolioBenchmarks );
		}

		/// <summary>
		/// The group type is "TOP" plus sTop plus a suffix: "H" for all holdings, nothing for
		/// stocks, and the type name otherwise, so sTop "10" for stocks gives "TOP10". The group
		/// code comes from BaseReport.GroupCodeForRequest.
		/// </summary>
		public bool TopRequest( string sTop, TypeDescr tdescr, PortfolioDataOneDaySS port,
			PortfolioDataOneDaySS bench, ReportTableSS table, string date,
			ArrayList addBenchmarks, ArrayList addPortfolioBenchmarks )
		{
			string sGroupingCode = BaseReport.GroupCodeForRequest;
			if( tdescr == GroupBy.DORVERA_ALL_HOLDINGS )
				return Request( "TOP" + sTop + "H", sGroupingCode, port, bench,
					table, date, addBenchmarks, addPortfolioBenchmarks );
			if( tdescr == GroupBy.DORVERA_STOCK )
				return Request( "TOP" + sTop, sGroupingCode, port, bench, table, date, addBenchmarks, addPortfolioBenchmarks );
			return Request( "TOP" + sTop + tdescr.Name, sGroupingCode, port, bench, table, date, addBenchmarks, addPortfolioBenchmarks );
		}


		private bool Request( string groupType, string groupCode, 
			PortfolioDataOneDaySS port, PortfolioDataOneDaySS bench,
			ReportTableSS table, string date,
			ArrayList addBenchmarks, ArrayList addPortfolioBenchmarks )
		{
			string sBenchMarks = "";
			int fields = -1;
			// Both portfolios are cleared and given the group code first, because
			// FillAggregatesData keeps only plain group blocks whose code equals GroupCode.
			port.ClearData();
			port.GroupCode = groupCode;
			int nReqSize  = 0;
			if( bench != null )
			{
				bench.ClearData();
				bench.GroupCode = groupCode;
				sBenchMarks = bench.RequestPortfolioTickers( false );
			}
			string sSec = AddBenchmarks( addBenchmarks );
			// Clause order is portfolio tickers, main benchmark, index benchmarks, numbered
			// portfolio benchmarks, grouping, table columns, then period and output.
			string req = "/BELRIVEX\t" + port.RequestPortfolioTickers( true ) + sBenchMarks + sSec +
				AddAccountsBenchmarks( addBenchmarks, addPortfolioBenchmarks ) +
				GroupByString( groupType, groupCode ) +
				table.RequestTableColumns( out nReqSize, out fields, date ) + 
				Period( date, m_Clip, m_GUID );

			// A failed send or ticker parse returns false here without this method setting
			// ErrorMessage. requestFields is stored only after the ticker data has been parsed.
			if( !SendRequest( req, nReqSize, false ) ) return false;
			if( !GetTickersData( port, true ) ) return false;
			port.requestFields = fields;
			if( bench != null )
			{
				if( !GetTickersData( bench, false ) ) return false;
				bench.requestFields = fields;
			}

			if( !GetAggregatesData( port, true ) )
			{
				ErrorMessage = "Wrong Response for Aggregates";
				return false;
			}
			if( bench != null && !GetAggregatesData( bench, false ) )
			{
				ErrorMessage = "Wrong Response for Benchmark Aggregates";
				return false;
			}
			int nBenchNum = 0;
			if( addBenchmarks != null && addBenchmarks.Count != 0 )
			{
				nBenchNum = addBenchmarks.Count;
				foreach( PortfolioDataOneDaySS benchport in addBenchmarks )
				{
					if( !GetAddBenchmarkAggregatesData( benchport, -1 ) )
					{
						ErrorMessage = "Wrong Response for Additional Benchmark Aggregates";
						return false;
					}
				}
			}
			// Portfolio benchmark numbers continue after the index benchmarks, matching the
			// /ADDBENCHMARK numbers written by AddAccountsBenchmarks.
			int nAddPortbench = nBenchNum;
			if( addPortfolioBenchmarks != null && addPortfolioBenchmarks.Count != 0 )
			{
				foreach( PortfolioDataOneDaySS benchport in addPortfolioBenchmarks )
				{
					if( !GetAddBenchmarkAggregatesData( benchport, ++nAddPortbench ) )
					{
						ErrorMessage = "Wrong Response for Additional Portfolio Benchmark Aggregates";
						return false;
					}
				}
			}
			return true;
		}
	}
}
