/*
 * Builds the tab-separated clauses of a BELRIVEX request and parses the rows in responseRows into
 * portfolio objects. A caller joins GroupByString, AddBenchmarks, AddAccountsBenchmarks and Period
 * into one request string, and the parse methods read responseRows. Ticker data and aggregates are
 * both found through PortfolioDataStarted. It locates a portfolio, benchmark or
 * additional-benchmark section header and the type sub-block under it. FillAggregatesData then
 * walks the aggregate header lines below that section and passes each data line to the matching
 * Add* method on the portfolio.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections;

namespace PMReports
{
	public class RequestBELRIVEX : RequestBase
	{
		public RequestBELRIVEX( string sURL, string sUserName, string sPassword, string sTempDir )
			: base( sURL, sUserName, sPassword, sTempDir )
		{
		}

		/// <summary>
		/// An empty group type gives no grouping clause, whatever the code. For example
		/// ("GROUPCODE", "TECH") gives "/GROUPBY: GROUPTYPE=GROUPCODE; GROUPCODE=TECH;\t", and an
		/// empty code leaves out the GROUPCODE part.
		/// </summary>
		protected string GroupByString( string groupType, string groupCode )
		{
			if( groupType == "" ) return ""; // no group request

			if( groupType != "" && groupCode != "" )
				return String.Format( "/GROUPBY: GROUPTYPE={0}; GROUPCODE={1};\t", 
					groupType, groupCode );

			return String.Format( "/GROUPBY: GROUPTYPE={0};\t", groupType );
		}

		/// <summary>
		/// Index benchmarks are written unnumbered, one /ADDBENCHMARK clause per entry in list
		/// order. Each entry must be a PortfolioDataOneDaySS, or the foreach cast throws.
		/// </summary>
		protected string AddBenchmarks( ArrayList alAddBenchmarks )
		{
            if (alAddBenchmarks == null || alAddBenchmarks.Count == 0) return "";

			string sRequestString = "";
			foreach( PortfolioDataOneDaySS benchport in alAddBenchmarks )
			{
				sRequestString += "/ADDBENCHMARK: BENCHTYPE=INDEX;INDEX=" + benchport.PortfolioCode + ";\t";
			}
			return sRequestString;
		}

		/// <summary>
		/// Portfolio benchmarks are numbered after the index benchmarks, so 2 index and 2 portfolio
		/// benchmarks give /ADDBENCHMARK3 and /ADDBENCHMARK4. RequestSS.Request counts the same way
		/// when it reads their aggregates, so both orders must stay in step.
		/// </summary>
		protected string AddAccountsBenchmarks( ArrayList alAddBenchmarks,
			ArrayList alAddPortfolioBenchmarks )
		{
			if( alAddPortfolioBenchmarks == null  ) return "";

			int nAdditionalIndeces = alAddBenchmarks == null ? 0 : alAddBenchmarks.Count;
			string sRequestString = "";
			int i = 1;
			foreach( PortfolioDataOneDaySS benchport in alAddPortfolioBenchmarks )
			{
				// The ticker list from RequestPortfolioTickers is reused after the
				// securities-portfolio prefix is stripped, so it follows the BENCHTYPE=PORTFOLIO
				// clause.
				sRequestString += "/ADDBENCHMARK" + (nAdditionalIndeces+i++).ToString() + 
					": BENCHTYPE=PORTFOLIO;" + benchport.RequestPortfolioTickers( true ).Replace( "/PORTFOLIO PORTFTYPE=SECURITIES;", "");;
			}
			return sRequestString;

		}


		/// <summary>
		/// The output clause comes last. The GUID clause is added only for a non-empty GUID, and
		/// ":CLIP=Y" only when bClip is set.
		/// </summary>
		protected string Period( string sDate, bool bClip, string sGUID )
		{
			return "/PERIOD: SINGLE=" + sDate + "\t" + 
				( sGUID != "" ? "/GUID: REPORT="+sGUID + "\t" : "" ) + 
				"/OUTPUT" + ( bClip ? ":CLIP=Y" : "" );
		}

		/// <summary>
		/// Returns the result of the last FillTickerData call, which for an index is the first type
		/// only. Weights are computed after each successful fill, and SetNotRespondedTickers runs
		/// once, after all types.
		/// </summary>
		protected virtual bool GetTickersData( PortfolioDataOneDaySS port, bool bPort )
		{
			// The first type in DORVERA_TYPES is always filled; the other types are filled only
			// for portfolios that aren't indexes.
			bool bOk = FillTickerData( port, bPort, GroupBy.DORVERA_TYPES[ 0 ] );
			if( bOk )
			{
				port.CalculateWeighths( GroupBy.DORVERA_TYPES[ 0 ], TickerData.PORTFOLIO_ITEMS.TICKER_TYPE );
			}
			if( !port.IsIndex() )
			{
				for( int i = 1; i < GroupBy.DORVERA_TYPES.Length; i++ )
				{
					bOk = FillTickerData( port, bPort, GroupBy.DORVERA_TYPES[ i ] );
					if( bOk )
					{
						port.CalculateWeighths( GroupBy.DORVERA_TYPES[ i ], TickerData.PORTFOLIO_ITEMS.TICKER_TYPE );
					}
				}
				// no missing tickers in Index - all of them are included in the constituents list
				port.SetNotRespondedTickers();
			}
			port.GetWeightsBySecType(false);
			return bOk;
		}

		/// <summary>
		/// A missing section counts as success, so a portfolio with no holdings of this type
		/// doesn't fail. Data rows begin four rows below the header, past the /COLUMN NAMES line,
		/// the names line and the type marker, and run to the end of the response.
		/// </summary>
		protected override bool FillTickerData( PortfolioDataBase portb, bool bPortfolio, TypeDescr td )
		{
			string sAssetTypeResponsePref = td.Prefix;
			PortfolioDataOneDaySS port = (PortfolioDataOneDaySS)portb;
			int rows = responseRows.Length;
			string sColumns = "";

			int nAssetStart = PortfolioDataStarted( bPortfolio, sAssetTypeResponsePref, ref sColumns, "", -1 );
			if( nAssetStart == -1 ) return true;
			port.DataForTickers( responseRows, nAssetStart + 4, rows, 
				td,  sColumns );

			return true;
		}

		/// <summary>
		/// Returns the index of the first matching header row, or -1. Each of the four ||-joined
		/// alternatives is its own &amp;&amp; group: the portfolio header; the main benchmark
		/// header when no code is given; an additional benchmark whose line ends with the code; or
		/// an additional benchmark with the given number.
		/// </summary>
		private int PortfolioDataStarted( bool bPortfolio, string sAssetTypeResponsePref, 
			ref string sColumns, string sBenchCode, int nAccountBenchNumber )
		{
			sColumns = "";
			int nGroupLineStart;
			int rows = responseRows.Length;
			sAssetTypeResponsePref = sAssetTypeResponsePref.ToUpper();
			string sLine;
			string sAssetTPref = sAssetTypeResponsePref;
			sBenchCode = sBenchCode.ToUpper();

			bool bAdditional = ( sBenchCode != "" );
			string sNumber = nAccountBenchNumber == -1 ? "" : nAccountBenchNumber.ToString();
			for( nGroupLineStart = 0; nGroupLineStart < rows; nGroupLineStart++ )
			{
				sLine = responseRows[ nGroupLineStart ].Trim().ToUpper();
				if( bPortfolio && sLine.Contains( "/PORTFOLIO" ) ||
					!bPortfolio && !bAdditional && sLine.Contains( "/BENCHMARK" ) ||
					!bPortfolio &&  bAdditional && sLine.Contains( "/ADDBENCHMARK") && 
									sLine.EndsWith( sBenchCode ) ||
					!bPortfolio &&  bAdditional && nAccountBenchNumber != -1 && sLine.Contains("/ADDBENCHMARK"+sNumber) )
				{
					// A header with fewer than three rows after it ends the whole search with -1
					// rather than trying later headers.
					if( nGroupLineStart + 3 >= rows )
					{
						return -1;
					}
					// A header that names a type, such as "... - MF", is accepted only for that
					// type, and a mismatch moves on to the next row. A header with no '-' is
					// accepted for every type.
					if (!sLine.Contains('-') || sLine.Contains(" - " + sAssetTypeResponsePref))
					{
						// The PORTFOLIO block takes its column names from three rows down and
						// skips the marker checks.
						if( sAssetTypeResponsePref == "PORTFOLIO" )
						{
							sColumns = responseRows[ nGroupLineStart + 3 ];
							return nGroupLineStart;
						}
						// Other types need the /COLUMN NAMES line, the names line and the "/" +
						// type marker, in that order. A failed check returns -1 without looking at
						// later headers.
						if( !responseRows[ nGroupLineStart + 1 ].Contains("/COLUMN NAMES") )
						{
							return -1;
						}
						else
						{
							sColumns = responseRows[ nGroupLineStart + 2 ];
							if( !responseRows[ nGroupLineStart + 3 ].Contains("/" + sAssetTPref) )
							{
								return -1;
							}
							else
								return nGroupLineStart;
						}
					}
				}

			}
			return -1;
		}

		/// <summary>
		/// Each of the four searches starts from the top of the response. Only the stock result is
		/// returned; the others are dropped.
		/// </summary>
		public bool GetAggregatesData( PortfolioDataBase port, bool bPortfolio )
		{
			bool bOk = FillAggregatesData( GroupBy.DORVERA_STOCK, port, bPortfolio );
			FillAggregatesData( GroupBy.DORVERA_ETF, port, bPortfolio );
			FillAggregatesData( GroupBy.DORVERA_MF, port, bPortfolio );
			FillAggregatesData( GroupBy.DORVERA_ALL_HOLDINGS, port, bPortfolio );
			return bOk;
		}
		/// <summary>
		/// Index benchmarks pass -1 and are found by their portfolio code at the end of the header
		/// line. Portfolio benchmarks pass their /ADDBENCHMARK number.
		/// </summary>
		public bool GetAddBenchmarkAggregatesData( PortfolioDataBase addbench, int nAccountBenchNumber )
		{
			bool bOk = FillAggregatesData( GroupBy.DORVERA_STOCK, addbench, false, true, nAccountBenchNumber );
			FillAggregatesData( GroupBy.DORVERA_ETF, addbench, false, true, nAccountBenchNumber );                // always false as portfolio is false
			FillAggregatesData( GroupBy.DORVERA_MF, addbench, false, true, nAccountBenchNumber );
			FillAggregatesData( GroupBy.DORVERA_ALL_HOLDINGS, addbench, false, true, nAccountBenchNumber );
			return bOk;
		}

		private bool FillAggregatesData( TypeDescr tdesc, PortfolioDataBase portb, bool bPortfolio )
		{
			return FillAggregatesData( tdesc, portb, bPortfolio, false, -1 );
		}


		/// <summary>
		/// Returns false for an empty response, or when the section has no matching /PORTFOLIO
		/// AGGREGATES line. Returns true when the section itself is absent.
		/// </summary>
		private bool FillAggregatesData( TypeDescr tdesc, PortfolioDataBase portb, bool bPortfolio, bool bAdditional, int nAccountBenchNumber )
		{
			PortfolioDataOneDaySS port = (PortfolioDataOneDaySS)portb;
			string sGroupResponsePref = tdesc.Name;
			if( responseRows == null || responseRows.Length == 0 ) return false;
			int nAggretageLineStart;
			int rows = responseRows.Length;
			bool bAgg = false;
			bool bTotal = false;
			bool bFound = false;

			string sLine;

			string sColumns = "";
			int nPortStart = PortfolioDataStarted( bPortfolio, sGroupResponsePref, ref sColumns, 
				bAdditional && !bPortfolio ? port.PortfolioCode : "", nAccountBenchNumber );
			if( nPortStart == -1 ) return true;

			// Stock total codes carry "ST" rather than the stock type's name, so the TOTAL test
			// below looks for "ST".
			string sTickGR = sGroupResponsePref;
			if( sGroupResponsePref == GroupBy.DORVERA_STOCK.Name ) sTickGR = "ST";
			if( sGroupResponsePref == "PORTFOLIO" )
				port.SetDataColumns( sGroupResponsePref, sColumns.Split('\t') );

			// Group-type sections have four header rows to skip, while the PORTFOLIO search starts
			// at the header itself.
			nAggretageLineStart = nPortStart + 
				( sGroupResponsePref == "PORTFOLIO" ? 0: 4 );
			for( ; nAggretageLineStart < rows; nAggretageLineStart++ )
			{
				sLine = responseRows[ nAggretageLineStart ].Trim().ToUpper();
				if( sLine.Contains( "/PORTFOLIO AGGREGATES" ) && sLine.Contains( "- " + sGroupResponsePref ) )
				{
					bFound = true;
					break;
				}
			}
			if( !bFound )
			{
				return false;
			}
			int nFirst;
			int nStart;
			string[] aLines;

			string sItemType = "";
			string sCode = "";
			bTotal = bAgg = false;
			int nAggrStart;
			bool bTotalAggregates = false;
			bool bTopAggregates = false;
			for( nAggrStart = nAggretageLineStart + 1; nAggrStart < rows; nAggrStart++ )
			{
				if( responseRows[ nAggrStart ].StartsWith("/END") ) break;
				// A header must split on ';' into exactly two parts, with GROUPCODE= in the first
				// and AGGTYPE= in the second. A malformed header leaves both flags cleared, so its
				// data lines are ignored.
				if( responseRows[ nAggrStart ].StartsWith("/AGG:") ||
					responseRows[ nAggrStart ].StartsWith( "/SECTALLOC" ) )
				{
					bAgg = bTotal = false;
					aLines = responseRows[ nAggrStart ].Split( ';' );
					if( aLines.Length != 2 ) continue;
					nFirst = aLines[ 1 ].IndexOf( "AGGTYPE=" );
					if( nFirst < 0 ) continue;
					sItemType = aLines[ 1 ].Substring( nFirst +"AGGTYPE=".Length ).Trim();

					sCode = ""; 
					nStart = aLines[ 0 ].IndexOf( "GROUPCODE=" );
					if( nStart < 0 ) continue;
					sCode = aLines[ 0 ].Substring( nStart + "GROUPCODE=".Length ).Trim();
					sCode = sCode.ToUpper();
					// A code containing both TOTAL and sTickGR, such as "TOTAL ETF" when sTickGR
					// is "ETF", marks totals. A code starting with TOP marks a top list.
					if( (sCode.Contains( "TOTAL" ) && sCode.Trim().ToUpper().Contains(sTickGR)) )
					{
						bTotalAggregates = true;
						bTopAggregates = false;
					}
					else
					{
						bTotalAggregates = false;
						if( sCode.Trim().ToUpper().StartsWith("TOP")  )
							bTopAggregates = true;
						else
						{
							// A plain group code that isn't this portfolio's group is skipped,
							// together with its data lines.
							if( port.GroupCode != sCode )
								continue;
						}
					}
					// An /AGG: header sets bAgg and a /SECTALLOC header sets bTotal, so bTotal
					// marks sector-allocation lines, not totals.
					bAgg = responseRows[ nAggrStart ].StartsWith("/AGG:");
					bTotal = !bAgg;
				}
				if( bAgg || bTotal )
				{
					// Data lines are consumed up to the next row starting with '/'. nAggrStart is
					// set one before that row so the outer increment lands on the header.
					for( int i = nAggrStart + 1; i < rows; i++ )
					{
						if( responseRows[ i ].StartsWith( "/" ) )
						{
							nAggrStart = i - 1;
							break;
						}
						// Sector-allocation lines are passed as raw lines: to the total list for
						// total and top codes, and to the group list otherwise.
						if( bTotal )
						{
							if( bTotalAggregates || bTopAggregates )
								port.AddTotalSectAlloc( sGroupResponsePref, sItemType, responseRows[ i ] );
							else
								port.AddGroupSectAlloc( sGroupResponsePref, sItemType, responseRows[ i ] );
							continue;
						}
						if( bTotalAggregates )
						{
							if( bAgg )
							{
								port.AddTotalAgg( sGroupResponsePref, sItemType, responseRows[ i ].Split( '\t' ) );
							}
						}
						else
						{
							if( bTopAggregates )
							{
								if( sGroupResponsePref == "PORTFOLIO" )
									port.AddTopAgg( sGroupResponsePref, sItemType, responseRows[ i ].Split( '\t' ) );
								else // path for HLDG, PMSTK, ETF, MF.. top aggregations
								{
									// For non-PORTFOLIO top lists, the first column name starting
									// with TOP is searched for. For example, columns "TICKER\tTOP"
									// give index 1. If the next row has "1" there, that next row
									// is used; otherwise the current row is used.
									int nIndex;
									string[] sData;
									sData = sColumns.Split( '\t' );
									for( nIndex = 0; nIndex < sData.Length; nIndex++ )
									{
										if( sData[ nIndex ].StartsWith( "TOP" ) ) break;
									}
									if( nIndex < sData.Length ) // data for Group Aggregates ( TOP )
									{
										// the news Response Tags for Aggregates presents data for Tickers and Group - that
										// turned out to cause mixing all groups and groups details when this additional data was for all Tickers
										// so in this case we take next line to get the right results !!!
										sData = responseRows[ i + 1 ].Split( '\t' );
										if( sData.Length > nIndex && sData[ nIndex ] == "1" ) // for signle securit portfolios this issue did not exist
											port.AddTopAgg( sGroupResponsePref, sItemType, sData );
										else
											port.AddTopAgg( sGroupResponsePref, sItemType, responseRows[ i ].Split( '\t' ) );
									}
									else if( i + 1 < rows && !responseRows[ i + 1 ].StartsWith( "/" ) ) // for 'TOP 2ETF' we take data from next Resp line !
										port.AddTopAgg( sGroupResponsePref, sItemType, responseRows[ i + 1 ].Split( '\t' ) );
								}
							}
							else
							{
								port.AddGroupAgg( sGroupResponsePref, sItemType, responseRows[ i ] );
							}
						}
					}
				}
			}
			return true;
		}
	}
}
