/*
 * Builds data requests from XML request descriptions held in DataSets, sends them to a web server
 * through the shared status form, caches the answers as files under the user's Temp folder, and
 * loads the answers back into a response table keyed by group key, name, cell and type. The plain
 * path (RequestToWebServer) writes one tab-separated line per request row and later fills each
 * stored response row's value by position. The time-series path (TS_RequestToWebServer and its
 * variants) writes one coded request per row, checks per-line cache files, and expands each answer
 * into paired date ("D") and value ("V") rows numbered "#n". Reading methods such as
 * GetResponseByKey select rows by filter and can join actual and consensus series or build a
 * peer-group median line, rescaled to an index when aggregateType is atIndex. The tables are
 * shared instance state, so the order of the Init, Add or Collect, request and read calls decides
 * what each step sees.
 */
using System;
using System.Data;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Reflection;
using System.IO;
using DorteRo.commonGUI;
using DorteRo.Constants;
using DorteRo.commonManagement;
using DorteRo.BaseControls;
using DorteRo.Properties;
namespace DorteRo.KeyStats.KeyStatsCommon
{
	/// <summary>
	/// One instance owns five DataSets, all loaded with the same embedded schema. Each request
	/// builder reads one of them and writes another, and callers reach the tables through the
	/// public fields and the Get methods.
	/// </summary>
	public sealed class KeyStatsCommonRequest
	{
		// Period-to-period spans in months: the current period (a quarter) and the prior year.
		public enum Periods { cp = 3, py = 12 }

		/// <summary>
		/// Request rows for the plain path. AddRequest, AddRequestFromXML and AddSiriesRequest fill
		/// it, and CorrectCustomMetricsRequests and PreparePaternRequest edit it.
		/// BuildRequesByDescriptionInformation reads its "elm" table to write request lines.
		/// </summary>
		public DataSet requestStorageDoc;
		/// <summary>
		/// Response rows read by the Get and Clear methods. The plain path first stores one row per
		/// sent line and then sets "value" and "srvFrm" by position. The time-series path appends
		/// one D row and one V row per answer point.
		/// </summary>
		public DataSet responseStorageDoc;
		/// <summary>
		/// Time-series request descriptions collected by CollectRawTSRequest and
		/// CollectRawTSRequestFromXML; the three TS builders loop over its "elm" rows. Only
		/// InitCommonRequest recreates it, so rows collected by repeated calls add up until then.
		/// </summary>
		private DataSet rawTimeSeriesRequestStorageDoc;
		/// <summary>
		/// One row per time-series request line actually written, in write order, filled by
		/// SaveTS_NextRequest. It is recreated before each TS request so that row r matches answer
		/// line r.
		/// </summary>
		public DataSet expandedTimeSeriesRequestStorageDoc;
		private DataSet convertedToSimpleFormatTimeSeriesRequestStorageDoc;
		/// <summary>
		/// P1 and P2 are passed unchanged to the status form's Init on every send, and
		/// InitCommonRequest resets both to empty.
		/// </summary>
		private string P1 = String.Empty;
		private string P2 = String.Empty;
		/// <summary>
		/// Can be null: CheckCombineOrAskTS then skips the per-line cache checks, and
		/// GetCodeForCash falls back to "~" plus the ticker. GetIndexName, GetEconomicName and
		/// ItIsEconomicBanchMarkCompare need it set, because they read its tables directly.
		/// </summary>
		public MainForm mainForm;
		/// <summary>
		/// atIndex makes TransFormByAgregateType rescale series to a base of 100 and makes
		/// CalculateMedianByPeerGroup index each peer before taking the median; atValue leaves
		/// values as they are.
		/// </summary>
		public AggregateType aggregateType;
		public bool itAccomulatedMixRequests;
		/// <summary>
		/// Result of the most recent Ticker lookup in the indexes description table, written by
		/// GetIndexName and ItIsIndexesCode. CreateRequestByIndexesCode reads row 0 of it.
		/// </summary>
		private DataRow[] rowsIndexesDescription;
		/// <summary>
		/// Result of the most recent DorveraTicker lookup in the main form's economic table,
		/// written by GetEconomicName and ItIsEconomicBanchMarkCompare.
		/// </summary>
		private DataRow[] rowsEconomicDescription;
		/// <summary>
		/// Static, so all instances share it. When it is set, Do_TS_Request queues non-missing TS
		/// requests with it instead of sending them, and Fill_TS_ResultsToStorage returns true
		/// without parsing such responses. Fully cached requests are also registered with it.
		/// </summary>
		public static ConsolidatedRequestManager consolidatedRequestManager;
		/// <summary>
		/// None of the replacement texts contain a mapped character, so the order in which the
		/// pairs are applied does not change the escaped file name.
		/// </summary>
		private Dictionary<string,string> replToFile = new Dictionary<string,string>();
		/// <summary>
		/// Chooses which lines BuildRequesByDescriptionInformation writes and how the response file
		/// is named. zlrMain writes only the main lines, zlrCompare and zlrCompareAggregate only
		/// the comparison lines, and zlrMix both. zlrCompareAggregate also selects the .rsp_a file
		/// and its daily refresh rule.
		/// </summary>
		public enum DorveraLinkRequestType
		{
			zlrMix,
			zlrMain,
			zlrCompare,
			zlrCompareAggregate
		}
		/// <summary>
		/// GetFrequency turns these into the one-letter codes used in request strings and file
		/// names.
		/// </summary>
		public enum Frequency
		{
			byDef,
			daily,
			weekly,
			monthly,
			intraDay,
			quarterly,
			annual,
			none
		}
		public enum OriginalLine
		{
			TTM,
			Annual,
			MM,
			QQ
		}
		public enum History
		{
			def,
			month1,
			month3,
			month6,
			year1,
			years2,
			years3,
			years5,
			years10,
			years15,
			custom
		}
		public enum AggregateType
		{
			atValue,
			atIndex
		}

		/// <summary>
		/// InitCommonRequest runs first and creates every DataSet. The escape map is filled only
		/// here, so later calls to InitCommonRequest keep it.
		/// </summary>
		public KeyStatsCommonRequest()
		{
			InitCommonRequest();
			// Escapes characters not allowed in Windows file names so request text can be used as
			// a cache file name. The same map is used when writing and when reading cache files.
			replToFile.Add(@"*",@"+2A");
			replToFile.Add(@"/",@"+2F");
			replToFile.Add(@"<",@"+3C");
			replToFile.Add(@">",@"+3E");
			replToFile.Add(@"[",@"+5B");
			replToFile.Add(@"\",@"+5C");
			replToFile.Add(@"]",@"+5D");
			replToFile.Add(@"^",@"+5E");
			replToFile.Add(@"|",@"+7C");
			replToFile.Add(@"¦",@"+A6");
			replToFile.Add(@":",@"+3A");
		}

		/// <summary>
		/// Resets the whole instance: all five DataSets are recreated and P1, P2, aggregateType,
		/// the mix flag and the cached lookup rows go back to their defaults. Each DataSet gets its
		/// schema from the embedded KeyStatsCommonHeaderRequestDescription.xsd resource. A new
		/// resource stream is opened for every ReadXmlSchema call, because reading a schema
		/// consumes the stream.
		/// </summary>
		public void InitCommonRequest()
		{
			// The request, response and expanded sets created here are replaced again by the two
			// Init helpers called below; only the raw and converted sets keep these instances.
			requestStorageDoc = new DataSet();
			responseStorageDoc = new DataSet();
			rawTimeSeriesRequestStorageDoc = new DataSet();
			expandedTimeSeriesRequestStorageDoc = new DataSet();
			convertedToSimpleFormatTimeSeriesRequestStorageDoc = new DataSet();
			P1 = String.Empty;
			P2 = String.Empty;
			aggregateType = AggregateType.atValue;
			itAccomulatedMixRequests = false;
			rowsIndexesDescription = null;
			rowsEconomicDescription = null;

			Assembly myAssembly = Assembly.GetExecutingAssembly();
			this.InitrequestStorageAndresponseStorage();
			
			Stream XSD_Data = myAssembly.GetManifestResourceStream("DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonHeaderRequestDescription.xsd");
			this.rawTimeSeriesRequestStorageDoc.ReadXmlSchema(XSD_Data);
			Stream XSD_Data1 = myAssembly.GetManifestResourceStream("DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonHeaderRequestDescription.xsd");
			this.convertedToSimpleFormatTimeSeriesRequestStorageDoc.ReadXmlSchema(XSD_Data1);
			InitresponseOnTSRequestAndexpandedTimeSeriesRequest();
		}
		/// <summary>
		/// Replaces the request and response DataSets with empty ones that carry the schema, so all
		/// earlier rows are dropped. The raw and expanded time-series tables are not touched.
		/// ClearAll calls it, and so do the TS request methods when no mix requests were
		/// accumulated.
		/// </summary>
		private void InitrequestStorageAndresponseStorage()
		{
			Assembly myAssembly = Assembly.GetExecutingAssembly();
			requestStorageDoc = new DataSet();
			responseStorageDoc = new DataSet();
			Stream XSD_Data = myAssembly.GetManifestResourceStream("DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonHeaderRequestDescription.xsd");
			requestStorageDoc.ReadXmlSchema(XSD_Data);
			Stream XSD_Data1 = myAssembly.GetManifestResourceStream("DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonHeaderRequestDescription.xsd");
			responseStorageDoc.ReadXmlSchema(XSD_Data1);
		}
		/// <summary>
		/// Replaces the expanded TS table with an empty one, so that SaveTS_NextRequest starts
		/// again at row 0 for the next request. Every TS request method calls it before building
		/// lines.
		/// </summary>
		private void InitresponseOnTSRequestAndexpandedTimeSeriesRequest()
		{
			Assembly myAssembly = Assembly.GetExecutingAssembly();
			expandedTimeSeriesRequestStorageDoc = new DataSet();
			Stream XSD_Data2 = myAssembly.GetManifestResourceStream("DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonHeaderRequestDescription.xsd");
			expandedTimeSeriesRequestStorageDoc.ReadXmlSchema(XSD_Data2);
		}

		/// <summary>
		/// Loads an embedded XML request description by resource name and appends its "elm" rows to
		/// the raw time-series table, returning how many were appended. The table is not cleared
		/// first, so repeated calls add up. ImportRow copies each row together with its values and
		/// row state.
		/// </summary>
		public int CollectRawTSRequest(string nameOfRequestDescriptionXmlResourseFile)
		{
			int requestQuantityRaw = 0;
			
			DataSet requestDescriptionStorageDoc = new DataSet();
			Assembly myAssembly = Assembly.GetExecutingAssembly();
			Stream xmlRequestResourceFileStream = myAssembly.GetManifestResourceStream(nameOfRequestDescriptionXmlResourseFile);
			
			Stream XSD_Data = myAssembly.GetManifestResourceStream("DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonHeaderRequestDescription.xsd");
			requestDescriptionStorageDoc.ReadXmlSchema(XSD_Data);
			// Because the schema is loaded first, the XML rows go into the schema's tables and
			// columns.
			requestDescriptionStorageDoc.ReadXml(xmlRequestResourceFileStream);
			// The loop below relies on the schema defining an "elm" table; a description without
			// any "elm" rows returns 0.
			DataTable requestElementsDescriptionTable = requestDescriptionStorageDoc.Tables["elm"];

			//for all requests in the file
			for( int r = 0; r < requestElementsDescriptionTable.Rows.Count; r++)
			{
				rawTimeSeriesRequestStorageDoc.Tables["elm"].ImportRow( requestElementsDescriptionTable.Rows[r]);     
				requestQuantityRaw++;
			}
			return requestQuantityRaw;
		}

		/// <summary>
		/// Same as CollectRawTSRequest, but takes the XML text itself rather than a resource name.
		/// The text is written to a memory stream, rewound and read with XmlReadMode.IgnoreSchema,
		/// so any inline schema in the text is skipped and only the embedded schema shapes the
		/// tables.
		/// </summary>
		public int CollectRawTSRequestFromXML(string requestDescriptionXml)
		{
			int requestQuantityRaw = 0;
			
			DataSet requestDescriptionStorageDoc = new DataSet();
			Assembly myAssembly = Assembly.GetExecutingAssembly();
			
			Stream XSD_Data = myAssembly.GetManifestResourceStream("DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonHeaderRequestDescription.xsd");
			requestDescriptionStorageDoc.ReadXmlSchema(XSD_Data);

			MemoryStream xmlRequestDecriptionStream = new MemoryStream();
			// Disposing the writer at the end of the using block also closes the memory stream,
			// which is why ReadXml has to run inside the block.
			using (StreamWriter swDescription = new StreamWriter(xmlRequestDecriptionStream))
			{
				swDescription.Write(requestDescriptionXml);
				swDescription.Flush();
				// Rewinding after Flush makes ReadXml start at the first byte written instead of
				// at the end of the stream.
				swDescription.BaseStream.Seek(0, SeekOrigin.Begin);
				requestDescriptionStorageDoc.ReadXml(swDescription.BaseStream, XmlReadMode.IgnoreSchema);
			}

			DataTable requestElementsDescriptionTable = requestDescriptionStorageDoc.Tables["elm"];

			//for all requests in the file
			for( int r = 0; r < requestElementsDescriptionTable.Rows.Count; r++)
			{
				rawTimeSeriesRequestStorageDoc.Tables["elm"].ImportRow( requestElementsDescriptionTable.Rows[r]);     
				requestQuantityRaw++;
			}
			return requestQuantityRaw;
		}

		/// <summary>
		/// Appends the rows of an embedded request description to requestStorageDoc and returns how
		/// many were added; the plain request builder later writes them as request lines.
		/// </summary>
		public int AddRequest(string nameOfRequestDescriptionXmlResourseFile)
		{
			int requestQuantity = 0;
			
			DataSet requestDescriptionStorageDoc = new DataSet();
			Assembly myAssembly = Assembly.GetExecutingAssembly();
			Stream xmlRequestResourceFileStream = myAssembly.GetManifestResourceStream(nameOfRequestDescriptionXmlResourseFile);
			
			Stream XSD_Data = myAssembly.GetManifestResourceStream("DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonHeaderRequestDescription.xsd");
			requestDescriptionStorageDoc.ReadXmlSchema(XSD_Data);
			requestDescriptionStorageDoc.ReadXml(xmlRequestResourceFileStream);
			DataTable requestElementsDescriptionTable = requestDescriptionStorageDoc.Tables["elm"];


			//for all requests in the file
            for (int r = 0; r < requestElementsDescriptionTable.Rows.Count; r++)
			{
				requestStorageDoc.Tables["elm"].ImportRow( requestElementsDescriptionTable.Rows[r]);     
				requestQuantity++;
			}
			// Once set, the flag stays true until InitCommonRequest runs. While it is set, the
			// time-series requests keep the request and response storage instead of resetting it.
			if(!itAccomulatedMixRequests)
				itAccomulatedMixRequests = requestQuantity > 0;
			return requestQuantity;
		}

		/// <summary>
		/// Text form of AddRequest. It reads the XML the way CollectRawTSRequestFromXML does and
		/// sets the same mix flag as AddRequest.
		/// </summary>
		public int AddRequestFromXML(string requestXml)
		{
			int requestQuantity = 0;
			
			DataSet requestDescriptionStorageDoc = new DataSet();
			Assembly myAssembly = Assembly.GetExecutingAssembly();
			
			Stream XSD_Data = myAssembly.GetManifestResourceStream("DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonHeaderRequestDescription.xsd");
			requestDescriptionStorageDoc.ReadXmlSchema(XSD_Data);

			MemoryStream xmlRequestDecriptionStream = new MemoryStream();
			using (StreamWriter swDescription = new StreamWriter(xmlRequestDecriptionStream))
			{
				swDescription.Write(requestXml);
				swDescription.Flush();
				swDescription.BaseStream.Seek(0, SeekOrigin.Begin);
				requestDescriptionStorageDoc.ReadXml(swDescription.BaseStream, XmlReadMode.IgnoreSchema);
			}

			DataTable requestElementsDescriptionTable = requestDescriptionStorageDoc.Tables["elm"];

			//for all requests in the file
			for( int r = 0; r < requestElementsDescriptionTable.Rows.Count; r++)
			{
				requestStorageDoc.Tables["elm"].ImportRow( requestElementsDescriptionTable.Rows[r]);     
				requestQuantity++;
			}
			if(!itAccomulatedMixRequests)
				itAccomulatedMixRequests = requestQuantity > 0;
			return requestQuantity;
		}


		/// <summary>
		/// Rewrites up to four request rows from one custom-metrics row. Slot n (1 to 4) is found
		/// by tkrCell equal to cell[n-1] and the trnsf value chosen below. Only the first match
		/// gets db, calc, date, type, frm and name from the RatioN columns. For a custom metric
		/// compared by peer group, that row is then cloned for each peer ticker. cell needs at
		/// least four entries, and the RatioN fields must hold strings because they are cast.
		/// </summary>
		public void CorrectCustomMetricsRequests(DataRow customMetrics, ContextBase context, bool defaultMetric, string[] cell)
		{
			// This trnsf value decides which request rows belong to this call: default-metric rows
			// and custom-metric rows are edited separately.
			string transType = defaultMetric ? "defaultMetric" : "customMetric";

			// Peer tickers are loaded only when the comparison is by peer group and the default
			// group loads for the ticker.
			bool compareByPG = context.compareCode == "PeerGroup";
			StringCollection pGTickers = new StringCollection();
			if(compareByPG && CommonFunctions.LoadDefaultPeerGroupByTicker(context.ticker, false))
			{
				CommonFunctions.GetPeerGroupsForTicker(context.ticker, pGTickers);
			}

			DataRow[] resultRows = null;
			DataTable elements = this.requestStorageDoc.Tables["elm"];
			// Example: cell[0] "A1" with a custom metric gives the filter tkrCell='A1' AND
			// trnsf='customMetric'.
			string filterExpression = string.Format(@"tkrCell='{0}' AND trnsf='{1}' "
				, cell[0]
				, transType);
			resultRows = elements.Select(filterExpression);
			if(resultRows.Length != 0)
			{
				resultRows[0]["db"] = string.Copy((string)customMetrics["Ratio1DB"]);
				resultRows[0]["calc"] = string.Copy((string)customMetrics["Ratio1Calc"]);
				resultRows[0]["date"] = string.Copy((string)customMetrics["Ratio1Date"]);
				resultRows[0]["type"] = string.Copy((string)customMetrics["Ratio1Value"]);
				resultRows[0]["frm"] = string.Copy((string)customMetrics["Ratio1Format"]);
				resultRows[0]["name"] = string.Copy((string)customMetrics["Ratio1Name"]);
				if(!defaultMetric)
				{
					// The clones are appended to the same table that the later slot searches use.
					CompliteMetricRequestForPeerGroup(compareByPG, pGTickers, resultRows, elements);
				}
			}
			filterExpression = string.Format(@"tkrCell='{0}' AND trnsf='{1}' "
				, cell[1]
				, transType);
			resultRows = elements.Select(filterExpression);
			if(resultRows.Length != 0)
			{
				resultRows[0]["db"] = string.Copy((string)customMetrics["Ratio2DB"]);
				resultRows[0]["calc"] = string.Copy((string)customMetrics["Ratio2Calc"]);
				resultRows[0]["date"] = string.Copy((string)customMetrics["Ratio2Date"]);
				resultRows[0]["type"] = string.Copy((string)customMetrics["Ratio2Value"]);
				resultRows[0]["frm"] = string.Copy((string)customMetrics["Ratio2Format"]);
				resultRows[0]["name"] = string.Copy((string)customMetrics["Ratio2Name"]);
				if(!defaultMetric)
				{
					CompliteMetricRequestForPeerGroup(compareByPG, pGTickers, resultRows, elements);
				}
			}
			filterExpression = string.Format(@"tkrCell='{0}' AND trnsf='{1}' "
				, cell[2]
				, transType);
			resultRows = elements.Select(filterExpression);
			if(resultRows.Length != 0)
			{
				resultRows[0]["db"] = string.Copy((string)customMetrics["Ratio3DB"]);
				resultRows[0]["calc"] = string.Copy((string)customMetrics["Ratio3Calc"]);
				resultRows[0]["date"] = string.Copy((string)customMetrics["Ratio3Date"]);
				resultRows[0]["type"] = string.Copy((string)customMetrics["Ratio3Value"]);
				resultRows[0]["frm"] = string.Copy((string)customMetrics["Ratio3Format"]);
				resultRows[0]["name"] = string.Copy((string)customMetrics["Ratio3Name"]);
				if(!defaultMetric)
				{
					CompliteMetricRequestForPeerGroup(compareByPG, pGTickers, resultRows, elements);
				}
			}
			filterExpression = string.Format(@"tkrCell='{0}' AND trnsf='{1}' "
				, cell[3]
				, transType);
			resultRows = elements.Select(filterExpression);
			if(resultRows.Length != 0)
			{
				resultRows[0]["db"] = string.Copy((string)customMetrics["Ratio4DB"]);
				resultRows[0]["calc"] = string.Copy((string)customMetrics["Ratio4Calc"]);
				resultRows[0]["date"] = string.Copy((string)customMetrics["Ratio4Date"]);
				resultRows[0]["type"] = string.Copy((string)customMetrics["Ratio4Value"]);
				resultRows[0]["frm"] = string.Copy((string)customMetrics["Ratio4Format"]);
				resultRows[0]["name"] = string.Copy((string)customMetrics["Ratio4Name"]);
				if(!defaultMetric)
				{
					CompliteMetricRequestForPeerGroup(compareByPG, pGTickers, resultRows, elements);
				}
			}
		}

        /// <summary>
        /// For a peer-group comparison, clones the matched row once for each "_"-separated ticker
        /// in the first peer group. Each clone takes its cell from cmpCell. With an empty
        /// collection (no peer group loaded) nothing is cloned.
        /// </summary>
        private static void CompliteMetricRequestForPeerGroup(bool itIsPeerGroup, StringCollection col, DataRow[] rows, DataTable elm)
        {
            DataRow r = null;
            // Only the first peer-group string is used. Example: "AA_BB_CC" adds three rows, with
            // tickers AA, BB and CC.
            if (itIsPeerGroup && col.Count > 0)
            {
                string[] strs = col[0].Split('_');
                foreach (string s in strs)
                {
                    r = elm.NewRow();
                    object[] objs = new object[r.ItemArray.Length];
                    for (int i = 0; i < objs.Length; i++)
                    {
                        // Every column is cast to string, so the matched row must hold no DBNull
                        // values.
                        objs[i] = string.Copy((string)rows[0].ItemArray[i]);
                    }
                    r.ItemArray = objs;
                    // tkrCell takes the copied cmpCell value, which moves the clone into the
                    // comparison cell.
                    r["tkrCell"] = string.Copy((string)r["cmpCell"]);
                    r["ticker"] = s;
                    elm.Rows.Add(r);
                }
            }
        }

		/// <summary>
		/// Like AddRequest, but each description row is repeated for a range of periods, and each
		/// copy gets a "#n" date. It does not change itAccomulatedMixRequests. If beginPeriod is
		/// above endPeriod, nothing is added and 0 is returned.
		/// </summary>
		public int AddSiriesRequest(string nameOfSiriesRequestDescriptionXmlResourseFile, int beginPeriod, int endPeriod)
		{
			int requestQuantity = 0;
			
			DataSet requestDescriptionStorageDoc = new DataSet();
			Assembly myAssembly = Assembly.GetExecutingAssembly();
			Stream xmlRequestResourceFileStream = myAssembly.GetManifestResourceStream(nameOfSiriesRequestDescriptionXmlResourseFile);
			
			Stream XSD_Data = myAssembly.GetManifestResourceStream("DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonHeaderRequestDescription.xsd");
			requestDescriptionStorageDoc.ReadXmlSchema(XSD_Data);
			requestDescriptionStorageDoc.ReadXml(xmlRequestResourceFileStream);
			DataTable requestElementsDescriptionTable = requestDescriptionStorageDoc.Tables["elm"];

			//for all requests in the file
			for( int r = 0; r < requestElementsDescriptionTable.Rows.Count; r++)
			{
				// Each description row is added once per period from beginPeriod to endPeriod
				// inclusive, with date "#n". Example: 1..3 adds three rows.
				for(int nP = beginPeriod; nP <= endPeriod; nP++)
				{
					string tmpStrForPer = string.Format("#{0}", nP);
					// The date is set on the source row before ImportRow, so each imported copy
					// carries the current period; the source row ends up holding the last period.
					requestElementsDescriptionTable.Rows[r]["date"] = tmpStrForPer;
					requestStorageDoc.Tables["elm"].ImportRow( requestElementsDescriptionTable.Rows[r]);     
					requestQuantity++;
				}
			}
			return requestQuantity;
		}

		/// <summary>
		/// Request rows whose grpKey equals the key, in table order; the array is empty when none
		/// match.
		/// </summary>
		public DataRow[] GetRequestByKey(string requestKey)
		{
			DataTable requestElements = requestStorageDoc.Tables["elm"];
			string filter = string.Format("grpKey='{0}'",requestKey);
			return requestElements.Select(filter);
		}
		/// <summary>
		/// Every request row, in table order.
		/// </summary>
		public DataRow[] GetAllRequest()
		{
			DataTable requestElements = requestStorageDoc.Tables["elm"];
			return requestElements.Select();
		}

		/// <summary>
		/// Blanks the points of one series that are dated before baseDate or have an invalid date.
		/// D rows give the dates, and the V rows at the same positions are blanked with them.
		/// Blanked rows stay in the table with every field empty. For "cmpFakeCell" with no rows of
		/// its own, the peer series are handled instead. All changes are accepted at the end.
		/// </summary>
		public void ClearDataByBaseDate(DateTime baseDate, string requestKey, string name, string cellName)
		{
			DataRow[] _elementsD = null;
			DataRow[] _elementsV = null;
			StringBuilder sb = new StringBuilder();
			// Type "D" limits this first selection to the date rows of this key, name and cell.
			BuildFilter(requestKey, name, cellName, "D", sb);

			DataTable elements = this.responseStorageDoc.Tables["elm"];
			int i = 0;
			string _val = string.Empty;
			string[] empty = null;

			// Sixteen empty fields are used to blank a row.
			empty = new string[16];
			for (i = 0; i < empty.Length; i++)
				empty[i] = "";

			_elementsD = elements.Select(sb.ToString());

			if( _elementsD.Length != 0 )
			{
				sb = new StringBuilder();
				BuildFilter(requestKey, name, cellName, "V", sb);
				_elementsV = elements.Select(sb.ToString());
				if( _elementsD.Length != 0 )
				{
					// Rows are blanked, not removed, so the index range stays the same while the
					// loop runs.
					for( i = _elementsD.Length - 1; i >= 0; i-- )
					{
						// Points with an unparsable date or a date before baseDate are blanked in
						// both the date and value rows. D and V rows are paired by position.
						if(		!DorteRo.commonManagement.CommonFunctions.ValidateDate(((string)_elementsD[i]["value"]))
							||	DateTime.Compare(baseDate, Convert.ToDateTime((string)_elementsD[i]["value"])) > 0 
							)
						{
							_elementsD[i].ItemArray = empty;
							_elementsV[i].ItemArray = empty;
						}
					}
				}
			}
			else if( cellName == "cmpFakeCell" && _elementsD.Length == 0)
			{
				// With no rows under "cmpFakeCell", the same clearing runs on
				// FakeTicker01..FakeTicker10.
				for( int z = 0; z < 10; z++)
				{
					// Example: z = 0 gives "FakeTicker01" and z = 9 gives "FakeTicker10".
					cellName = "FakeTicker" + ((int)(z+1)).ToString("0#");
					sb = new StringBuilder();
					BuildFilter(requestKey, name, cellName, "D", sb);
					_elementsD = elements.Select(sb.ToString());

					if( _elementsD.Length != 0 )
					{
						sb = new StringBuilder();
						BuildFilter(requestKey, name, cellName, "V", sb);
						_elementsV = elements.Select(sb.ToString());
						if( _elementsD.Length != 0 )
						{
							for( i = _elementsD.Length - 1; i >= 0; i-- )
							{
								if(		!DorteRo.commonManagement.CommonFunctions.ValidateDate(((string)_elementsD[i]["value"]))
									||	DateTime.Compare(baseDate, Convert.ToDateTime((string)_elementsD[i]["value"])) > 0 
									)
								{
									_elementsD[i].ItemArray = empty;
									_elementsV[i].ItemArray = empty;
								}
							}
						}
					}
				}
			}
			// AcceptChanges makes the blanked values both the current and the original values of
			// the rows.
			elements.AcceptChanges();
		}

		/// <summary>
		/// Like ClearDataByBaseDate, but blanks points dated after maxDate, before minDate, or with
		/// an invalid date, and returns true if any point was blanked. Both bounds are inclusive,
		/// so a date equal to minDate or maxDate is kept.
		/// </summary>
		public bool ClearDataByMinMaxDate(DateTime minDate, DateTime maxDate, string requestKey, string name, string cellName)
		{
			bool result = false;
			DataRow[] _elementsD = null;
			DataRow[] _elementsV = null;
			StringBuilder sb = new StringBuilder();
			BuildFilter(requestKey, name, cellName, "D", sb);

			DataTable elements = this.responseStorageDoc.Tables["elm"];
			int i = 0;
			string[] empty = null;

			_elementsD = elements.Select(sb.ToString());

			if( _elementsD.Length != 0 )
			{
				sb = new StringBuilder();
				BuildFilter(requestKey, name, cellName, "V", sb);
				_elementsV = elements.Select(sb.ToString());
				if( _elementsD.Length != 0 )
				{
					// The blank array is sized from the row itself, so it fits the table's column
					// count.
					empty = new string[_elementsD[0].ItemArray.Length];
					for (i = 0; i < empty.Length; i++)
						empty[i] = "";

					DateTime date;
					for( i = _elementsD.Length - 1; i >= 0; i-- )
					{
						// Example: with minDate 1 Jan and maxDate 31 Mar, 15 Feb is kept, 1 Apr is
						// blanked by the first test, and 31 Dec of the year before is blanked by
						// the second.
						if(DorteRo.commonManagement.CommonFunctions.ValidateDate(((string)_elementsD[i]["value"])))
						{
							date = Convert.ToDateTime((string)_elementsD[i]["value"]);
							if(DateTime.Compare(maxDate, date) < 0)
							{
								_elementsD[i].ItemArray = empty;
								_elementsV[i].ItemArray = empty;
								result = true;
							}
							else if(DateTime.Compare(minDate, date) > 0 )
							{
								_elementsD[i].ItemArray = empty;
								_elementsV[i].ItemArray = empty;
								result = true;
							}
						}
						else
						{
							_elementsD[i].ItemArray = empty;
							_elementsV[i].ItemArray = empty;
							result = true;
						}
					}
				}
			}
			else if( cellName == "cmpFakeCell" && _elementsD.Length == 0)
			{
				for( int z = 0; z < 10; z++)
				{
					cellName = string.Format("FakeTicker{0}",((int)(z+1)).ToString("0#"));
					sb = new StringBuilder();
					BuildFilter(requestKey, name, cellName, "D", sb);
					_elementsD = elements.Select(sb.ToString());

					if( _elementsD.Length != 0 )
					{
						empty = new string[_elementsD[0].ItemArray.Length];
						for (i = 0; i < empty.Length; i++)
							empty[i] = "";
						
						sb = new StringBuilder();
						BuildFilter(requestKey, name, cellName, "V", sb);
						_elementsV = elements.Select(sb.ToString());
						if( _elementsD.Length != 0 )
						{
							for( i = _elementsD.Length - 1; i >= 0; i-- )
							{
								if( DorteRo.commonManagement.CommonFunctions.ValidateDate(((string)_elementsD[i]["value"])))
								{
									DateTime date = Convert.ToDateTime((string)_elementsD[i]["value"]);
									if(DateTime.Compare(maxDate, date) < 0)
									{
										_elementsD[i].ItemArray = empty;
										_elementsV[i].ItemArray = empty;
										result = true;
									}
									else if(DateTime.Compare(minDate, date) > 0 )
									{
										_elementsD[i].ItemArray = empty;
										_elementsV[i].ItemArray = empty;
										result = true;
									}
								}
								else
								{
									_elementsD[i].ItemArray = empty;
									_elementsV[i].ItemArray = empty;
									result = true;
								}
							}
						}
					}
				}
			}
			elements.AcceptChanges();
			// false means no row of the series, or of its fake tickers, was blanked, which
			// includes the case where no rows were found.
			return result;
		}
		/// <summary>
		/// All rows of a request key (the short form the tearsheet uses).
		/// </summary>
		public DataRow[] GetResponseByKey(string requestKey)
		{
			return GetResponseByKey(requestKey, null, null, null, null);
		}
		/// <summary>
		/// The rows of a request key with one actual name.
		/// </summary>
		public DataRow[] GetResponseByKey(string requestKey, string actualName)
		{
			return GetResponseByKey(requestKey, actualName, null, null, null);
		}
		/// <summary>
		/// Selects response rows by key, actual name, cell and type, and then may replace the
		/// result. With cellName null the plain selection is returned. For "cmpFakeCell" with rows
		/// and a consensus name, dates or values of the consensus and actual series are joined. For
		/// "cmpFakeCell" without rows, the peer-group median (V) or FakeTicker01 dates (D) are
		/// returned. For any other cell, a consensus name triggers the same join. concensusName is
		/// never part of the first filter.
		/// </summary>
		public DataRow[] GetResponseByKey(string requestKey, string actualName, string concensusName, string cellName, string type)
		{
			StringBuilder sb = new StringBuilder();
			// Only non-null arguments become filter terms. Example: key "K1", name "Sales", cell
			// null and type "V" give " grpKey='K1' AND name='Sales' AND type='V'".
			BuildFilter(requestKey, actualName, cellName, type, sb);
			int start = 0;
			int startCompare = 0;

			DataTable elements = this.responseStorageDoc.Tables["elm"];
			ArrayList el = new ArrayList();
			DataRow[] elementDateMain = null;
			elementDateMain = elements.Select(sb.ToString());

			//For chart created without parameters
			if(cellName == null)
				return elementDateMain;
			if( cellName == "cmpFakeCell")
			{
				if(concensusName != null && elementDateMain.Length != 0)
				{
					if(type=="D")
					{
						// The joined rows come back in elementDateMain, and GetStartPeriods sets
						// start and startCompare along the way.
						GetCompaundDateArray(requestKey, actualName, concensusName, cellName, type, ref sb, elements, ref start, ref startCompare, ref elementDateMain);
					}
					else
					{
						// Values are joined first and rescaled afterwards, with null passed as the
						// date series.
						GetCompaundValueArray(requestKey, actualName, concensusName, cellName, type, ref sb, elements, ref start, ref startCompare, ref elementDateMain);
						elementDateMain = TransFormByAgregateType(elementDateMain, null);
					}
				}
				else if(concensusName != null && elementDateMain.Length == 0)
				{
					// The comparison cell has no rows of its own here, so the comparison is looked
					// for under the FakeTicker cells instead.
					DataRow[] elementDateCompare = null;
					DataRow[] peerAgregateLine = null;
					DataRow[] peerAgregateLineFD = null;
					if(type=="V")
						peerAgregateLine = BuildCompareByPeerGroup(requestKey, actualName, concensusName, ref start, ref startCompare, ref elementDateCompare);
					else if(type=="D")
					{
						sb = new StringBuilder();
						// For D, the result is FakeTicker01's dates, joined with consensus dates
						// when a consensus name is given; it comes back in peerAgregateLine.
						GetCompaundDateArrayForPeerGroup(requestKey, actualName, concensusName, type, ref sb, ref start, ref startCompare, elements, ref peerAgregateLine, ref peerAgregateLineFD);
					}
					// peerAgregateLine is still null only when type is neither "V" nor "D"; the
					// empty main selection is returned then.
					if(peerAgregateLine!=null)
						return peerAgregateLine;
					else
						return elementDateMain;
				}
				else if(concensusName == null && elementDateMain.Length == 0)
				{
					// Without a consensus name the same peer-group branch runs, and the D case
					// returns FakeTicker01's dates unchanged.
					DataRow[] elementDateCompare = null;
					DataRow[] peerAgregateLine = null;
					DataRow[] peerAgregateLineFD = null;
					if(type=="V")
						peerAgregateLine = BuildCompareByPeerGroup(requestKey, actualName, concensusName, ref start, ref startCompare, ref elementDateCompare);
					else if(type=="D")
					{
						sb = new StringBuilder();
						GetCompaundDateArrayForPeerGroup(requestKey, actualName, concensusName, type, ref sb, ref start, ref startCompare, elements, ref peerAgregateLine, ref peerAgregateLineFD);
					}
					if(peerAgregateLine!=null)
						return peerAgregateLine;
					else
						return elementDateMain;
				}
			}
			else
			{
				// For any other named cell, a consensus name joins the two series; without one,
				// the plain selection is returned.
				if(concensusName != null)
				{
					if(type=="D")
					{
						GetCompaundDateArray(requestKey, actualName, concensusName, cellName, type, ref sb, elements, ref start, ref startCompare, ref elementDateMain);
					}
					else
					{
						GetCompaundValueArray(requestKey, actualName, concensusName, cellName, type, ref sb, elements, ref start, ref startCompare, ref elementDateMain);
						elementDateMain = TransFormByAgregateType(elementDateMain, null);
					}
				}
			}
			return elementDateMain;
		}

		/// <summary>
		/// Like GetResponseByKey, but the first selection uses the consensus name when one is
		/// given. tkrFakeCell gets the join without rescaling. cmpFakeCell gets the join, rescaled
		/// for values, or the peer-group line when the cell has no rows. The join methods rebuild
		/// their own filters from actualName and concensusName, so the first selection only decides
		/// which branch runs.
		/// </summary>
		public DataRow[] GetConcensusResponseByKey(string requestKey, string actualName, string concensusName, string cellName, string type)
		{
			StringBuilder sb = new StringBuilder();
			if(concensusName != null)
				BuildFilter(requestKey, concensusName, cellName, type, sb);
			else
				BuildFilter(requestKey, actualName, cellName, type, sb);
			
			int start = 0;
			int startCompare = 0;

			DataTable elements = this.responseStorageDoc.Tables["elm"];
			DataRow[] elementDateMain = null;
			elementDateMain = elements.Select(sb.ToString());

			if(cellName == "tkrFakeCell" && concensusName != null && elementDateMain.Length != 0)
			{
				if(type=="D")
				{
					GetCompaundDateArray(requestKey, actualName, concensusName, cellName, type, ref sb, elements, ref start, ref startCompare, ref elementDateMain);
				}
				else
				{
					GetCompaundValueArray(requestKey, actualName, concensusName, cellName, type, ref sb, elements, ref start, ref startCompare, ref elementDateMain);
				}
			}
			else if( cellName == "cmpFakeCell" && concensusName != null && elementDateMain.Length != 0)
			{
				if(type=="D")
				{
					GetCompaundDateArray(requestKey, actualName, concensusName, cellName, type, ref sb, elements, ref start, ref startCompare, ref elementDateMain);
				}
				else
				{
					GetCompaundValueArray(requestKey, actualName, concensusName, cellName, type, ref sb, elements, ref start, ref startCompare, ref elementDateMain);
					elementDateMain = TransFormByAgregateType(elementDateMain, null);
				}
			}
			else if( cellName == "cmpFakeCell" && concensusName != null && elementDateMain.Length == 0)
			{
				DataRow[] elementDateCompare = null;
				DataRow[] peerAgregateLine = null;
				DataRow[] peerAgregateLineFD = null;
				if(type=="V")
					peerAgregateLine = BuildCompareByPeerGroup(requestKey, actualName, concensusName, ref start, ref startCompare, ref elementDateCompare);
				else if(type=="D")
				{
					sb = new StringBuilder();
					GetCompaundDateArrayForPeerGroup(requestKey, actualName, concensusName, type, ref sb, ref start, ref startCompare, elements, ref peerAgregateLine, ref peerAgregateLineFD);
				}
				if(peerAgregateLine!=null)
					return peerAgregateLine;
				else
					return elementDateMain;
			}
			return elementDateMain;
		}
		#region Compaund Data
		/// <summary>
		/// FakeTicker01 is used to reach the peer-group rows. When concensusName is set, the first
		/// startCompare consensus dates are joined to the actual dates from start onward.
		/// </summary>
		public void GetCompaundDateArrayForPeerGroup(string requestKey, string actualName, string concensusName, string type, ref StringBuilder filter, ref int start, ref int startCompare, System.Data.DataTable elements, ref DataRow[] elByPG, ref DataRow[] elementDateConcensus)
		{
			//FakeTicker01 - used to access to PeerGroup data
			BuildFilter(requestKey, actualName, "FakeTicker01", type, filter);
			// The filter is appended to rather than reset, so the caller must pass an empty
			// builder; GetResponseByKey creates a new one before calling.
			elByPG = elements.Select(filter.ToString());

			if(concensusName != null)
			{
				ArrayList al = new ArrayList();
				filter = new StringBuilder();
				BuildFilter(requestKey, concensusName, "FakeTicker01", "D", filter);
				elementDateConcensus = elements.Select(filter.ToString());
				// start and startCompare are reset here before GetStartPeriods sets them, so any
				// values passed in are ignored.
				startCompare = 0;
				start = 0;
				int i = 0;
				CommonFunctions.GetStartPeriods(elByPG, elementDateConcensus, ref startCompare, ref start);
				// Example: with startCompare 2 and start 5, the result is consensus rows 0 and 1
				// followed by actual rows 5 onward.
				for(i = 0; i < startCompare; i++)
				{
					al.Add(elementDateConcensus[i]);
				}
				for(i = start; i < elByPG.Length; i++)
				{
					al.Add(elByPG[i]);
				}
				elByPG = (DataRow[])al.ToArray(typeof(DataRow));
			}
		}

		/// <summary>
		/// Selects the actual series and, when a consensus name is given, joins the leading
		/// consensus points to the actual points from start onward into el; without a consensus
		/// name, el is the actual series. A null elements argument means the response table. type
		/// is used for both selections, so this joins dates or values with no special handling for
		/// an invalid value at the join.
		/// </summary>
		public void GetCompaundDateArray(string requestKey, string actualName, string concensusName, string cellName, string type, ref StringBuilder filter, System.Data.DataTable elements, ref int start, ref int startCompare, ref DataRow[] el)
		{
			if(elements == null)
				elements = this.responseStorageDoc.Tables["elm"];

			DataRow[] elementDateMain = null;
			DataRow[] elementDateCompare = null;

			filter = new StringBuilder();
			BuildFilter(requestKey, actualName, cellName, type, filter);
			elementDateMain = elements.Select(filter.ToString());
			if(concensusName != null)
			{
				ArrayList al = new ArrayList();
				filter = new StringBuilder();
				BuildFilter(requestKey, concensusName,cellName, type, filter);
				elementDateCompare = elements.Select(filter.ToString());
				startCompare = 0;
				start = 0;
				int i = 0;
				// GetStartPeriods sets how many consensus points go first and where the actual
				// series picks up.
				CommonFunctions.GetStartPeriods(elementDateMain, elementDateCompare, ref startCompare, ref start);
				for(i = 0; i < startCompare; i++)
				{
					al.Add(elementDateCompare[i]);
				}
				for(i = start; i < elementDateMain.Length; i++)
				{
					al.Add(elementDateMain[i]);
				}
				el = (DataRow[])al.ToArray(typeof(DataRow));
			}
			else
				el = elementDateMain;
		}

		/// <summary>
		/// Same join as GetCompaundDateArray, but the actual and consensus series can come from
		/// different request keys.
		/// </summary>
		public void GetCompaundDateArrayForInteractiveChart(string requestKeyActual, string actualName, string requestKeyConcensus, string concensusName
			, string cellName, string type, ref StringBuilder filter, System.Data.DataTable elements
			, ref int start, ref int startCompare, ref DataRow[] el)
		{
			if(elements == null)
				elements = this.responseStorageDoc.Tables["elm"];

			DataRow[] elementDateMain = null;
			DataRow[] elementDateCompare = null;

			filter = new StringBuilder();
			BuildFilter(requestKeyActual, actualName, cellName, type, filter);
			elementDateMain = elements.Select(filter.ToString());
			if(concensusName != null)
			{
				ArrayList al = new ArrayList();
				filter = new StringBuilder();
				BuildFilter(requestKeyConcensus, concensusName,cellName, type, filter);
				elementDateCompare = elements.Select(filter.ToString());
				startCompare = 0;
				start = 0;
				int i = 0;
				CommonFunctions.GetStartPeriods(elementDateMain, elementDateCompare, ref startCompare, ref start);
				for(i = 0; i < startCompare; i++)
				{
					al.Add(elementDateCompare[i]);
				}
				for(i = start; i < elementDateMain.Length; i++)
				{
					al.Add(elementDateMain[i]);
				}
				el = (DataRow[])al.ToArray(typeof(DataRow));
			}
			else
				el = elementDateMain;
		}

		/// <summary>
		/// Joins value series but finds the join point from the date series: GetStartPeriods runs
		/// on the D rows, and the same start and startCompare then cut the V rows. D and V rows
		/// must sit at matching positions. The type argument is not read. The callers in this class
		/// pass a non-null consensus name.
		/// </summary>
		public void GetCompaundValueArray(string requestKey, string actualName, string concensusName, string cellName, string type, ref StringBuilder filter, System.Data.DataTable elements, ref int start, ref int startCompare, ref DataRow[] el)
		{
			if(elements == null)
				elements = this.responseStorageDoc.Tables["elm"];

			DataRow[] elementDateMain = null;
			DataRow[] elementDateCompare = null;

			filter = new StringBuilder();
			BuildFilter(requestKey, actualName, cellName, "D", filter);
			elementDateMain = elements.Select(filter.ToString());
			ArrayList al = new ArrayList();
			filter = new StringBuilder();
			BuildFilter(requestKey, concensusName,cellName, "D", filter);
			elementDateCompare = elements.Select(filter.ToString());
			startCompare = 0;
			start = 0;
			int i = 0;
			CommonFunctions.GetStartPeriods(elementDateMain, elementDateCompare, ref startCompare, ref start);

			filter = new StringBuilder();
			BuildFilter(requestKey, actualName, cellName, "V", filter);
			elementDateMain = elements.Select(filter.ToString());
			al = new ArrayList();
			filter = new StringBuilder();
			BuildFilter(requestKey, concensusName,cellName, "V", filter);
			elementDateCompare = elements.Select(filter.ToString());
			// With no consensus values, el is simply the actual value series, and start is not
			// applied to it.
			if(elementDateCompare.Length != 0)
			{
				for(i = 0; i < startCompare; i++)
				{
					al.Add(elementDateCompare[i]);
				}
				for(i = start; i < elementDateMain.Length; i++)
				{
					// An invalid first actual value at the join point is replaced with the next
					// consensus value, or the last one if there is no next, so the line stays
					// continuous.
					if(i == start && !DorteRo.commonManagement.CommonFunctions.ValidateValue((string)elementDateMain[i]["value"]))
					{
						// Example: startCompare 3 with five consensus values uses consensus value
						// 3; with exactly three it uses value 2.
						if(elementDateCompare.Length > startCompare)
						{
							al.Add(elementDateCompare[startCompare]);
						}
						else
						{
							if(startCompare > 0)
								al.Add(elementDateCompare[startCompare - 1]);
						}
					}
					else
						al.Add(elementDateMain[i]);
				}
				el = (DataRow[])al.ToArray(typeof(DataRow));
			}
			else
				el = elementDateMain;
		}

		/// <summary>
		/// Two-key form of GetCompaundValueArray: the actual series comes from requestKeyActual and
		/// the consensus series from requestKeyConcensus, both for dates and values.
		/// </summary>
		public void GetCompaundValueArrayForInteractiveChart(string requestKeyActual, string actualName, string requestKeyConcensus, string concensusName
			, string cellName, string type, ref StringBuilder filter, System.Data.DataTable elements
			, ref int start, ref int startCompare, ref DataRow[] el)
		{
			if(elements == null)
				elements = this.responseStorageDoc.Tables["elm"];

			DataRow[] elementDateMain = null;
			DataRow[] elementDateCompare = null;

			filter = new StringBuilder();
			BuildFilter(requestKeyActual, actualName, cellName, "D", filter);
			elementDateMain = elements.Select(filter.ToString());
			ArrayList al = new ArrayList();
			filter = new StringBuilder();
			BuildFilter(requestKeyConcensus, concensusName,cellName, "D", filter);
			elementDateCompare = elements.Select(filter.ToString());
			startCompare = 0;
			start = 0;
			int i = 0;
			CommonFunctions.GetStartPeriods(elementDateMain, elementDateCompare, ref startCompare, ref start);

			filter = new StringBuilder();
			BuildFilter(requestKeyActual, actualName, cellName, "V", filter);
			elementDateMain = elements.Select(filter.ToString());
			al = new ArrayList();
			filter = new StringBuilder();
			BuildFilter(requestKeyConcensus, concensusName,cellName, "V", filter);
			elementDateCompare = elements.Select(filter.ToString());
			if(elementDateCompare.Length != 0)
			{
				for(i = 0; i < startCompare; i++)
				{
					al.Add(elementDateCompare[i]);
				}
				for(i = start; i < elementDateMain.Length; i++)
				{
					if(i == start && !DorteRo.commonManagement.CommonFunctions.ValidateValue((string)elementDateMain[i]["value"]))
					{
						if(elementDateCompare.Length > startCompare)
						{
							al.Add(elementDateCompare[startCompare]);
						}
						else
						{
							if(startCompare > 0)
								al.Add(elementDateCompare[startCompare - 1]);
						}
					}
					else
						al.Add(elementDateMain[i]);
				}
				el = (DataRow[])al.ToArray(typeof(DataRow));
			}
			else
				el = elementDateMain;
		}
		#endregion
		/// <summary>
		/// Appends a DataTable.Select expression that ANDs an equality test for each non-null
		/// argument, in the order key, name, cell, type. With all four null, nothing is appended
		/// and Select returns every row. " AND " is added whenever the builder is not empty, so it
		/// must start empty or hold only terms this method wrote.
		/// </summary>
		private static void BuildFilter(string requestKey, string name, string cellName, string type, StringBuilder filter)
		{
			if(requestKey != null)
				filter.AppendFormat(@" grpKey='{0}'",requestKey);
			if(name != null)
			{
				if(filter.Length > 0)
					filter.Append(@" AND ");
				filter.AppendFormat(@"name='{0}'",name);
			}
			if(cellName != null)
			{
				if(filter.Length > 0)
					filter.Append(@" AND ");
				filter.AppendFormat(@"tkrCell='{0}'",cellName);
			}
			if(type != null)
			{
				if(filter.Length > 0)
					filter.Append(@" AND ");
				filter.AppendFormat(@"type='{0}'",type);
			}
		}

		/// <summary>
		/// Builds the peer-group median line from up to twelve FakeTicker series
		/// (FakeTicker01..FakeTicker12). When concensusName is given, the leading periods of each
		/// series are taken from the consensus rows and the rest from actual rows, before the
		/// median is taken.
		/// </summary>
		public DataRow[] BuildCompareByPeerGroup(string requestKey, string actualName, string concensusName, ref int start, ref int startCompare, ref DataRow[] elementDateMain)
		{
			StringBuilder sb = null;
			
			ArrayList peerAnswers = new ArrayList();
			ArrayList peerAnswersD = new ArrayList();
			
			DataTable elements = this.responseStorageDoc.Tables["elm"];
			DataRow[] elementDatePG = null;
			DataRow[] elementDateConcensus = null;
			DataRow[] el = null;
			DataRow[] elementDateD = null;
			string mostRecentActualDateOfMainCompany = null; 
			// Used by the median step: a point at the main company's latest date is skipped while
			// that date is less than this many days old.
			int countDaysForFundamental = 45;
			startCompare = 0;
			start = 0;
			int _start = 0;
			int i=0;

			// Peers with no rows give empty selections, which AddToList drops, so fewer than
			// twelve series can reach the median.
			for(int z = 0; z < 12; z++)
			{
				string FakeTicker = string.Format("FakeTicker{0}",((int)(z+1)).ToString("0#"));
				sb = new StringBuilder();
				BuildFilter(requestKey, actualName, FakeTicker, "D", sb);
				elementDateD = elements.Select(sb.ToString());
				if(z == 0 && elementDateD.Length != 0)
				{
					// The first date of FakeTicker01 is kept as the main company's most recent
					// actual date. The median step uses it to skip a fresh last point.
					mostRecentActualDateOfMainCompany = (string)elementDateD[0]["value"];
				}
				if(concensusName != null)
				{
					sb = new StringBuilder();
					BuildFilter(requestKey, concensusName, FakeTicker, "D", sb);
					elementDateConcensus = elements.Select(sb.ToString());
				}

				sb = new StringBuilder();
				BuildFilter(requestKey, actualName, FakeTicker, "V", sb);
				el = elements.Select(sb.ToString());

				//Fit periods
				if(concensusName != null)
				{
					ArrayList _elementDateD = new ArrayList();
					i = 0;
					CommonFunctions.GetStartPeriods(elementDateD, elementDateConcensus, ref _start, ref start);
					// The bound on elementDateConcensus.Length keeps a start count from
					// GetStartPeriods that exceeds the consensus rows from indexing past the
					// array.
					for(i = 0; i < _start && i < elementDateConcensus.Length; i++)
					{
						_elementDateD.Add(elementDateConcensus[i]);
					}
					// The actual dates from start onward follow the consensus prefix, so the dates
					// and values of a peer are cut at the same points.
					for(i = start; i < elementDateD.Length; i++)
					{
						_elementDateD.Add(elementDateD[i]);
					}
					elementDateD = (DataRow[])_elementDateD.ToArray(typeof(DataRow));

					_elementDateD = new ArrayList();

					sb = new StringBuilder();
					BuildFilter(requestKey, concensusName, FakeTicker, "V", sb);
					elementDatePG = elements.Select(sb.ToString());
					if(elementDatePG.Length != 0)
					{
						for(i = 0; i < _start && i < elementDatePG.Length; i++)
						{
							_elementDateD.Add(elementDatePG[i]);
						}
						for(i = start; i < el.Length; i++)
						{
							// If the first actual value at the join point is invalid, a consensus
							// value is used in its place so the line has no gap where the two
							// series meet.
							if(i == start && _start < elementDatePG.Length && !DorteRo.commonManagement.CommonFunctions.ValidateValue((string)el[i]["value"]))
							{
								if(elementDatePG.Length > _start)
								{
									_elementDateD.Add(elementDatePG[_start]);
								}
								else
								{
									if(_start > 0)
										_elementDateD.Add(elementDatePG[_start - 1]);
									else
										_elementDateD.Add(elementDatePG[_start]);
								}
							}
							else
								_elementDateD.Add(el[i]);
						}
						el = (DataRow[])_elementDateD.ToArray(typeof(DataRow));
					}
				}
				// Only FakeTicker01 sets the returned date series and startCompare; the other
				// peers only feed the median.
				if(z == 0)
				{
					elementDateMain = elementDateD;
					startCompare = _start;
				}
				// AddToList drops empty arrays. If only one of a peer's value or date arrays is
				// empty, the two lists lose index alignment and the count check in
				// CalculateMedianByPeerGroup can fail.
				AddToList(peerAnswers, el);
				AddToList( peerAnswersD, elementDateD);
			}

            StepPerformance step = null;
			// The median step is timed as its own entry in the current action's statistics.
			step = StatisticsManager.currentAction.AddStep(@"CalculateMedianByPeerGroup");
			DataRow[] peerAgregateLine = CalculateMedianByPeerGroup(peerAnswers, peerAnswersD, elements,
				mostRecentActualDateOfMainCompany, countDaysForFundamental);
			step.FinishStep();
			if(peerAgregateLine == null)
				peerAgregateLine = new DataRow[0];
			return peerAgregateLine;
		}

		/// <summary>
		/// Adds the array only when it has rows, so a list index is the position among non-empty
		/// peers, not the peer number.
		/// </summary>
		private static void AddToList(ArrayList peerAnswers, DataRow[] elementPG)
		{
			if(elementPG.Length != 0)
				peerAnswers.Add(elementPG);
		}

		/// <summary>
		/// Builds a new line with one row per point of the first peer series. Each row holds the
		/// median of the peers' values at that point's date. Peers are matched by date through
		/// GetIndexForCalculateRelativeFast with one cursor per peer. In index mode each peer is
		/// first trimmed and rescaled. The new rows come from NewRow but are never added to the
		/// table, and only value and tkrCell are filled.
		/// </summary>
		private DataRow[] CalculateMedianByPeerGroup(ArrayList peerAnswers, ArrayList peerAnswersD, DataTable elements
			, string mostRecentActualDateOfMainCompany, int countDaysForFundamental)
		{
			DataRow[] elementDateD = null;
			DataRow[] elementEmptyArray = null;
			List<double> doubleTemperatoryArray = null;
			DataRow[] elementComparearrayValue = null;
			DataRow[] elementCompareelementDateD = null;
			// Both lists must be non-empty and equal in length because peerAnswers[q] and
			// peerAnswersD[q] are paired by index below.
			if(peerAnswers.Count > 0 && peerAnswersD.Count > 0 && peerAnswers.Count == peerAnswersD.Count)
			{
				doubleTemperatoryArray = new List<double>();
				int q = 0;
				
				{
					// Peers are handled one at a time and independently, so running from the last
					// to the first does not change the outcome.
					for(q = peerAnswers.Count - 1; q >= 0; q--)
					{
						if(this.aggregateType == AggregateType.atIndex)
						{
							//Kind of Standart "Chart Options" to 100 for each dataseries
							double CalculateStandartbyHere;
							int ArrayLength = ((DataRow[])peerAnswers[q]).Length;
							string intermediateStrSt = null;
							CalculateStandartbyHere = Double.NaN;
							// In index mode this walks from the last point backwards. It stops at
							// the first valid value whose magnitude is at least 0.25; valid points
							// with a smaller magnitude, and any valid points seen after the first
							// one, are set to "N/A". This keeps a near-zero value from becoming
							// the base of the index.
							for(int z = ArrayLength-1; z >= 0; z--)
							{
								intermediateStrSt = (string)((DataRow[])peerAnswers[q])[z]["value"];
								if(CommonFunctions.ValidateValue(intermediateStrSt))
								{
									if(double.IsNaN(CalculateStandartbyHere))
									{
										CalculateStandartbyHere = Convert.ToDouble(intermediateStrSt);
										if(!(Math.Abs(CalculateStandartbyHere) < 0.25))
											break;
										((DataRow[])peerAnswers[q])[z]["value"] = "N/A";
									}
									else
									{
										((DataRow[])peerAnswers[q])[z]["value"] = "N/A";
									}
								}
							}
						}
						// Each peer series is rescaled with its own date series before the median,
						// so in index mode the median is taken over indexed values.
						peerAnswers[q] = TransFormByAgregateType((DataRow[])peerAnswers[q], ((DataRow[])peerAnswersD[q]));
					}
				}
				int[] searchCursors = new int[peerAnswers.Count];
				for(q = 0; q < searchCursors.Length; q++)
				{
					searchCursors[q] = -2;
				}
				DataRow resultRow = null;
				// Dates and row count of the result come from the first peer series, so every
				// other peer is looked up by date against it, not by position.
				elementDateD = (DataRow[])peerAnswers[0];
				elementComparearrayValue = (DataRow[])peerAnswersD[0];
				int arrayLength = elementDateD.Length;
				if(arrayLength > 0)
				{
					// elementEmptyArray stays null when the first peer series is empty or the
					// counts differ, and BuildCompareByPeerGroup replaces a null result with an
					// empty array.
					elementEmptyArray = (DataRow[])Array.CreateInstance(typeof(DataRow),arrayLength);
				}
				string valueOfDate = null;
				for( int z = 0; z < arrayLength; z++)
				{
					// Each result row starts with every column empty and value "N/A", so a date
					// that is skipped keeps "N/A".
					resultRow = elements.NewRow();
					for( int w=0; w < resultRow.ItemArray.Length; w++)
						resultRow[w] = string.Empty;
					resultRow["value"] = "N/A";
					resultRow["tkrCell"] = "cmpFakeCell";
					elementEmptyArray[z] = resultRow;
					// The date of point z is taken from the first peer's date series, so that
					// peer's value and date arrays must have the same length.
					valueOfDate = (string)elementComparearrayValue[z]["value"];
					//It is for NoneData on calendar date for not frequent data series (ex. Markets)
					if(mostRecentActualDateOfMainCompany != null && mostRecentActualDateOfMainCompany == valueOfDate)
					{
						// Example: if that date is ten days old, the point stays "N/A"; at fifty
						// days the median is computed as usual.
						if((DateTime.Now - Convert.ToDateTime(mostRecentActualDateOfMainCompany)).TotalDays < countDaysForFundamental)
						{
							continue;
						}
					}
					for(q = 0; q < peerAnswers.Count; q++)
					{
						elementDateD = (DataRow[])peerAnswers[q];
						elementCompareelementDateD = (DataRow[])peerAnswersD[q];
						int index = -1;
						// An invalid date leaves index at -1, so no peer contributes and the point
						// stays "N/A".
						if(CommonFunctions.ValidateDate(valueOfDate))
						{
							// searchCursors holds one search cursor per peer: -2 means not searched yet, a
							// value above -1 resumes the search from that index, and -1 stops
							// further searching for that peer.
							if(searchCursors[q] == -2)
							{
								searchCursors[q] = DorteRo.commonManagement.CommonFunctions.GetIndexForCalculateRelativeFast(valueOfDate, elementCompareelementDateD, 0);
							}
							else if(searchCursors[q] > -1)
							{
								// Resuming from the previous index assumes that the first peer's
								// dates and each peer's dates run in the same order.
								searchCursors[q] = DorteRo.commonManagement.CommonFunctions.GetIndexForCalculateRelativeFast(valueOfDate, elementCompareelementDateD, searchCursors[q]);
							}
							index = searchCursors[q];
						}
						// A peer value is skipped when it is "-999900.00", exactly "0.00" or fails
						// ValidateValue, so such values never pull the median.
						if(index != -1 && string.CompareOrdinal("-999900.00", ((string)elementDateD[index]["value"])) != 0
							&& string.CompareOrdinal("0.00", ((string)elementDateD[index]["value"])) != 0
							&& CommonFunctions.ValidateValue((string)elementDateD[index]["value"]))
						{
							doubleTemperatoryArray.Add(Convert.ToDouble((string)elementDateD[index]["value"]));
						}
					}
					// Median of the values collected for this date across peers. Example: sorted
					// {1, 3, 7} gives 3; sorted {1, 3, 7, 9} gives (3 + 7) / 2 = 5. With no usable
					// peer value the point stays "N/A".
					double[] myarray = doubleTemperatoryArray.ToArray();
					// Sorting puts the middle values at the centre indexes that the median formula
					// below reads.
					Array.Sort(myarray);
					double medianAggregate = 0;
					if(myarray.Length != 0)
					{
						// Integer division test for odd length: for length 5, (5 / 2) * 2 = 4,
						// which differs from 5, so the middle element [2] is used.
						if((myarray.Length / 2 ) * 2 != myarray.Length)
						{
							medianAggregate = myarray[(myarray.Length / 2)];
						}
						else
						{
							medianAggregate = (myarray[(myarray.Length / 2) - 1] + myarray[(myarray.Length / 2)]) / 2;
						}
						// double.ToString uses the current culture, so the decimal separator
						// follows the user's settings.
						resultRow["value"] = medianAggregate.ToString();
					}
					else
					{
						resultRow["value"] = "N/A";
					}
					// The list is cleared for each date so that values never carry over to the
					// next point.
					doubleTemperatoryArray.Clear();
				}
			}

			return elementEmptyArray;
		}

		/// <summary>
		/// In value mode the rows are returned unchanged. In index mode they are rescaled into a
		/// new array based on 100.
		/// </summary>
		public DataRow[] TransFormByAgregateType(DataRow[] peerAgregateLine, DataRow[] elementDateMain)
		{
			DataRow[] peerAgregateLineReshaped = null;
			switch (this.aggregateType)
			{
				case AggregateType.atValue:
					peerAgregateLineReshaped = peerAgregateLine;
					break;
				case AggregateType.atIndex:
					// In index mode a new array of the same length is allocated, and
					// ConvertToGrowthValuesStandartdTo100 fills it from the value rows and the
					// date rows.
					peerAgregateLineReshaped = new DataRow[peerAgregateLine.Length];
					CommonFunctions.ConvertToGrowthValuesStandartdTo100(elementDateMain, peerAgregateLine, peerAgregateLineReshaped);
					break;
				default:
					peerAgregateLineReshaped = peerAgregateLine;
					break;
			}
			return peerAgregateLineReshaped;
		}
		
		/// <summary>
		/// Deletes the rows of one series and accepts the deletion so the rows leave the table.
		/// With type null, both D and V rows of the series match.
		/// </summary>
		public void ClearResponseByKey(string requestKey, string name, string cellName, string type)
		{
			// Gets the rows without a consensus name, so only the actual series is removed.
			DataRow[] deleteRows = GetResponseByKey(requestKey, name, null, cellName, type);
			// For "cmpFakeCell" with no rows and type "V", GetResponseByKey returns the peer-group
			// median line, whose rows were never added to the table. Those rows are Detached and
			// are skipped here.
			for(int i = deleteRows.Length - 1; i >= 0; i--)
				if(deleteRows[i].RowState != DataRowState.Detached)
					deleteRows[i].Delete();
			responseStorageDoc.Tables["elm"].AcceptChanges();
		}

		/// <summary>
		/// Empties only the request and response tables; the raw and expanded time-series tables
		/// and the flags keep their state.
		/// </summary>
		public void ClearAll()
		{
			this.InitrequestStorageAndresponseStorage();
		}

		/// <summary>
		/// Builds time-series request lines for one ticker from the raw table, then lets
		/// CheckCombineOrAskTS serve them from cache or from the server and parse the answer. The
		/// response file name is built from logFileKey, the ticker and the frequency letter, so the
		/// same inputs reuse the same cache file. Returns false when the send or the parse does not
		/// succeed.
		/// </summary>
		public bool TS_RequestToWebServerForSingleGoup(string ticker, string tickerCode, string logFileKey, KeyStatsCommonRequest.Frequency frequency)
		{
			bool result = false;
			StepPerformance stepPerformance = StatisticsManager.currentAction.AddStep("\tTS Request To WebServer");

			//For SP500 sustitute SPAL
			string Tkr = string.Compare(ticker,"SPX") == 0 ? "SPAL" : ticker;

			string userName = string.Empty;
			string respFilePath = string.Empty;
			string requestString = string.Empty;
			// The request lines are collected in memory. The same stream is read again for the
			// cache check, the send and the parse.
			Stream requestStream = new MemoryStream();

			StreamWriter swFile = new StreamWriter(requestStream);

			//Init stores if it is new request 
			if (!itAccomulatedMixRequests)
				this.InitrequestStorageAndresponseStorage();
			// The expanded table is emptied on every call, so that row r of it always matches line
			// r of this request.
			InitresponseOnTSRequestAndexpandedTimeSeriesRequest();

			Build_TS_RequesForSingleGoupByDescriptionInformation(Tkr, tickerCode, logFileKey, swFile, frequency);

			requestStream.Seek(0,SeekOrigin.Begin);

			// The credentials are passed as "user:password", taken from the settings.
			userName = string.Format("{0}:{1}", Settings.Default.UserName, Settings.Default.Password);
			
			respFilePath = null;

			bool localCachingAllowed = false;
			// Example: logFileKey "Chart", ticker "ABC" and monthly give
			// ...\Temp\TS_response_Chart_ABC_SingleGoup_SingleGoup_M.rsp.
			respFilePath = string.Format(@"{0}\Temp\TS_response_{1}_{2}_{3}_{4}_{5}.rsp", ConstantsHolder.userRootDir, logFileKey, Tkr, @"SingleGoup", @"SingleGoup", GetFrequency(frequency));
			
			// localCachingAllowed starts false; CheckCombineOrAskTS sets it when a usable response
			// file already exists.
			this.CheckCombineOrAskTS(logFileKey, ref result, requestStream, userName, respFilePath, ref localCachingAllowed, true);

			// Closing the writer also closes the request stream; this comes after every read of
			// that stream.
			swFile.Close();
			// These calls only keep the objects reachable up to this point and have no other
			// effect.
			GC.KeepAlive(this.P1);
			GC.KeepAlive(this.P2);
			stepPerformance.FinishStep();
			return result;
		}

		/// <summary>
		/// Time-series request for a ticker with an optional comparison. The comparison part of the
		/// cache file name is the ticker's first peer group when compareCode is "PeerGroup", and
		/// the comparison ticker otherwise. All three frequency letters are joined at the end of
		/// the name, so each combination has its own cache file.
		/// </summary>
		public bool TS_RequestToWebServer(
			string ticker,
			string tickerCode,
			string compareCode,
			string compareTicker,
			string logFileKey,
			KeyStatsCommonRequest.Frequency frequencyMain,
			KeyStatsCommonRequest.Frequency frequencyCompare,
			KeyStatsCommonRequest.Frequency frequencyOriginal
			)
		{
			bool result = false;
			StepPerformance stepPerformance = StatisticsManager.currentAction.AddStep("\tTS Request To WebServer");

			//For SP500 sustitute SPAL
			string Tkr = string.Compare(ticker,"SPX") == 0 ? "SPAL" : ticker;
			string ComprTkr = string.Compare(compareTicker,"SPX") == 0 ? "SPAL" : compareTicker;

			// For peer groups, the first peer-group string is handed to the builder, which uses it
			// only for the .rqs file name. With no peer group it stays empty, and the comparison
			// ticker is used instead.
			bool itIsGroup = string.CompareOrdinal(compareCode, "PeerGroup") == 0;
			string nameOfPeerGroup = string.Empty;
			if(itIsGroup)
			{
				StringCollection pGTickers = new StringCollection();
				CommonFunctions.GetPeerGroupsForTicker(Tkr, pGTickers);
				if(pGTickers.Count > 0)
					nameOfPeerGroup = pGTickers[0];
			}

			string userName = string.Empty;
			string respFilePath = string.Empty;
			Stream requestStream = new MemoryStream();

			StreamWriter swFile = new StreamWriter(requestStream);

			//Init stores if it is new request 
			if (!itAccomulatedMixRequests)
				this.InitrequestStorageAndresponseStorage();
			InitresponseOnTSRequestAndexpandedTimeSeriesRequest();

			Build_TS_RequesByDescriptionInformation(Tkr, tickerCode, compareCode, ComprTkr, logFileKey, swFile
				, frequencyMain, frequencyCompare, nameOfPeerGroup, frequencyOriginal);

			requestStream.Seek(0, SeekOrigin.Begin);

			userName = string.Format("{0}:{1}", Settings.Default.UserName, Settings.Default.Password);
			
			respFilePath = null;

			bool localCachingAllowed = false;
			string nameOfTickkerForCompatr = null;
			if(itIsGroup)
				nameOfTickkerForCompatr = nameOfPeerGroup;
			else
				nameOfTickkerForCompatr = ComprTkr;
			// Example: monthly, weekly and daily frequencies give the suffix "MWD".
			respFilePath = string.Format(@"{0}\Temp\TS_response_{1}_{2}_{3}_{4}_{5}.rsp", ConstantsHolder.userRootDir, logFileKey, Tkr, compareCode, nameOfTickkerForCompatr, GetFrequency(frequencyMain) + GetFrequency(frequencyCompare) + GetFrequency(frequencyOriginal));
			this.CheckCombineOrAskTS(logFileKey, ref result, requestStream, userName, respFilePath, ref localCachingAllowed, true);

			swFile.Close();
			GC.KeepAlive(this.P1);
			GC.KeepAlive(this.P2);
			stepPerformance.FinishStep();
			return result;
		}

		/// <summary>
		/// Serves the time-series request from per-line cache files where it can. If every line has
		/// a fresh cached answer, the answers are joined into respFilePath and no request is sent.
		/// If only some lines are cached, only the missing lines are requested once, and then the
		/// method runs again with original set to false.
		/// </summary>
		private void CheckCombineOrAskTS(string logFileKey, ref bool result, Stream requestStream, string userandpassword
											, string respFilePath, ref bool exist, bool original)
		{
			bool wasCombined = false;
			// Cache checks run only with a main form and without a forced refresh; otherwise exist
			// is set to false and the full request is sent.
			if(this.mainForm != null && !this.mainForm.executeManager.ForceRefreshCach)
			{
				requestStream.Seek(0,SeekOrigin.Begin);
				// The reader is left open: disposing it would also close requestStream, which is
				// read again further down.
				StreamReader swFile = new StreamReader(requestStream);
				
				string basePath = Path.GetDirectoryName(respFilePath);
				int countOfLine = 0;
				int countOfLineInCash = 0;
				string requestLine = null;
				StringBuilder responseFromCashBuilder = new StringBuilder();
				// The joined text starts with "Done " and each part ends with "|", which is the
				// layout Fill_TS_ResultsToStorage reads: it skips 5 characters and ignores the
				// last split element.
				responseFromCashBuilder.Append("Done ");
				StringBuilder requestSuitableForFileName = new StringBuilder();
				StringBuilder requestStringLatestAdd = new StringBuilder();

				// Lines without a usable cache file are copied into this stream, which becomes the
				// missing-lines request.
				Stream tsRequestStreamChecked = new MemoryStream();
				StreamWriter tsRequestWriterChecked = new StreamWriter(tsRequestStreamChecked);

				while ((requestLine = swFile.ReadLine()) != null) 
				{
					// All lines are joined with spaces, the way the send methods join them, for
					// registering with the consolidated manager.
					if(requestStringLatestAdd.Length == 0)
					{
						requestStringLatestAdd.Append(requestLine);
					}
					else
					{
						requestStringLatestAdd.AppendFormat(@" {0}",requestLine);
					}
					// Each request line maps to its own cache file. Characters not allowed in file
					// names are replaced with the "+hex" codes set up in the constructor, so the
					// same line always maps to the same file.
					requestSuitableForFileName.Length = 0;
					requestSuitableForFileName.Append(requestLine);
					foreach(KeyValuePair<string,string> kvp in this.replToFile)
					{
						requestSuitableForFileName.Replace(kvp.Key, kvp.Value);
					}
					// Example: the line "TAT_X_Y_[C](i1/i2)" maps to the file
					// "TAT_X_Y_+5BC+5D(i1+2Fi2).rsp" in the Temp folder.
					string fileName = basePath + @"\" + requestSuitableForFileName.ToString() + ".rsp";
					if(File.Exists(fileName))
					{
						FileInfo fi = new FileInfo(fileName);
						DateTime lastWriteTime = fi.LastWriteTime;
						DateTime csd = System.DateTime.Now;
						TimeSpan span = csd.Subtract(lastWriteTime);
						string localResult = File.ReadAllText(fileName); 
						// A cached line is reused only if it is no older than CacheTimeMinutes, is
						// not empty, and does not contain "ERROR" in any letter case.
						if( span.TotalMinutes <= Settings.Default.CacheTimeMinutes
							&& localResult != null && localResult.Length > 0
							&& localResult.IndexOf("ERROR", StringComparison.OrdinalIgnoreCase) == -1)
						{
							countOfLineInCash++;
							responseFromCashBuilder.Append(localResult + "|");
						}
						else
						{
							tsRequestWriterChecked.WriteLine(requestLine);
						}
					}
					else
					{
						tsRequestWriterChecked.WriteLine(requestLine);
					}
					countOfLine++;
				}
				tsRequestWriterChecked.Flush();
				tsRequestStreamChecked.Seek(0, SeekOrigin.Begin);

				// countOfLine > 0 keeps an empty request from counting as fully cached.
				if(countOfLine > 0 && countOfLine == countOfLineInCash)
				{
					try
					{
						// The joined cached answers become the response file, so the parse can
						// read it as if the server had sent it; wasCombined stops the parse from
						// writing the cache files again.
						File.WriteAllText(respFilePath, responseFromCashBuilder.ToString());
						wasCombined = true;
						if(KeyStatsCommonRequest.consolidatedRequestManager != null)
						{
							KeyStatsCommonRequest.consolidatedRequestManager.Add(this, respFilePath, requestStringLatestAdd.ToString(), countOfLine);
						}
					}
					catch(Exception)
					{
						// After a failed write, wasCombined stays false and the code below checks
						// the existing response file instead.
						wasCombined = false;
					}
				}
				else if(countOfLineInCash > 0)
				{
					// original stops the recursion after one try, so a missing-lines request that
					// still leaves gaps cannot loop.
					if(original)
					{
						// Example: ...\TS_response_K_A_B_C_M.rsp becomes
						// ...\TS_response_K_A_B_C_MMissing.rsp.
						string missingPath = respFilePath.Replace(".rsp","Missing.rsp");
						bool operationSucceded = Do_TS_Request(missingPath, userandpassword
							, CommonFunctions.URLDATA, logFileKey, tsRequestStreamChecked);
						// The missing answers are written to per-line cache files (onlyMissing
						// returns right after fragmenting), so the repeated check can now find
						// every line cached.
						if(operationSucceded && Fill_TS_ResultsToStorage(missingPath, logFileKey + "Missing", requestStream, wasCombined, true))
						{
							this.CheckCombineOrAskTS(logFileKey, ref result, requestStream, userandpassword
								, respFilePath, ref exist, false);
							tsRequestWriterChecked.Close();
							return;	
						}
					}
				}
				// Reached after a combine, or when no combine or missing-lines pass finished. An
				// existing file whose first line holds no "ERROR" counts as present. After a
				// combine the file was just written, so the age check below accepts it without a
				// new request.
				if(File.Exists(respFilePath))
				{
					string responseString = null;
					using (StreamReader responseReader = new StreamReader(respFilePath))
					{
						string firstLine = responseReader.ReadLine();
						responseString = firstLine;
						if(firstLine != null && responseString.IndexOf("ERROR", StringComparison.OrdinalIgnoreCase) == -1)
						{
							exist = true;
						}
					}
				}
				tsRequestWriterChecked.Close();
			}
			else
				exist = false;

			StringBuilder userNamebuilder = new StringBuilder();
			// exist can be set from an earlier cached file. Even then the file is requested again
			// when it is older than CacheTimeMinutes.
			if(exist)
			{
				FileInfo fi = new FileInfo(respFilePath);
				DateTime lastWriteTime = fi.LastWriteTime;
				DateTime csd = System.DateTime.Now;
				TimeSpan span = csd.Subtract(lastWriteTime);
				if(span.TotalMinutes > Settings.Default.CacheTimeMinutes)
					result = this.Do_TS_Request(respFilePath, userandpassword, CommonFunctions.URLDATA, logFileKey, requestStream);
				else
					result = true;
			}
			else
				result = this.Do_TS_Request(respFilePath, userandpassword, CommonFunctions.URLDATA, logFileKey, requestStream);
			// Parsing runs for fresh and cached responses alike; wasCombined tells it whether to
			// write the per-line cache files.
			if(result)
			{
				requestStream.Seek(0, SeekOrigin.Begin);
				result = this.Fill_TS_ResultsToStorage(respFilePath, logFileKey, requestStream, wasCombined, false);
			}
		}

		/// <summary>
		/// Parses a TS response file into D and V rows of responseStorageDoc. The first line holds
		/// everything: "Done " and then answer lines separated by "|", each
		/// "key,value,date,value,date,...". Unless the answer was combined from cache, each answer
		/// line is also written to its own cache file named after the escaped key. Answer line r
		/// takes its item, ticker, cells and key from row r of the expanded request table. Returns
		/// false for a missing file, an empty first line, or a first line holding "timeout" or
		/// "ERROR".
		/// </summary>
		private bool Fill_TS_ResultsToStorage(string respFilePath, string logFileKey, Stream requestStream, bool wasCombined, bool onlyMissing)
		{
			bool result = false;
			// When a consolidated manager is present, only "Missing.rsp" files are parsed here;
			// other responses are taken over by the manager, matching Do_TS_Request, which hands
			// them to it.
			if(respFilePath.IndexOf("Missing.rsp") == -1 && KeyStatsCommonRequest.consolidatedRequestManager != null)
			{
				result = true;
				return result;
			}

			string basePath = Path.GetDirectoryName(respFilePath);

			StepPerformance ActionSt = StatisticsManager.currentAction.AddStep("\t\tCollect result from TS Request");
			
			try
			{
				string responseString = null;
				requestStream.Seek(0, SeekOrigin.Begin);
				if(!File.Exists(respFilePath))
				{
					ActionSt.FinishStep();
					return result;
				}
				DataTable elementsTKR = this.expandedTimeSeriesRequestStorageDoc.Tables["elm"];

				using (StreamReader responseReader = new StreamReader(respFilePath))
				{
					StepPerformance Step = null;
					if((responseString = responseReader.ReadLine()) != null)
					{
						if (responseString.IndexOf("timeout", StringComparison.OrdinalIgnoreCase) != -1)
						{
							ActionSt.FinishStep();
							return result;
						}
						else if (responseString.IndexOf("ERROR", StringComparison.OrdinalIgnoreCase) != -1)
						{
							ActionSt.FinishStep();
							return result;
						}
					}
					else
					{
						ActionSt.FinishStep();
						return result;
					}

					// Skips the 5-character "Done " prefix. The last element after the split on
					// "|" is ignored, because a trailing "|" leaves it empty.
					string[] answerLines = responseString.Substring(5,responseString.Length-5).Split('|');
					//Fragmentation of result to separate files (mainly for aggrgation request) 
					if(!wasCombined)
					{
						StringBuilder original = new StringBuilder();						
						// The last split element is skipped here too, matching the parse loop
						// below.
						for(int q = 0; q < answerLines.Length - 1; q++)
						{
							original.Length = 0;
							// The cache file name is the text before the first comma, which is the
							// request key. A line with no comma, or with a comma at position 0,
							// uses the whole line.
							int colonIndex = answerLines[q].IndexOf(',');
							if(colonIndex > 0)
								original.Append(answerLines[q].Substring(0,colonIndex));
							else
								original.Append(answerLines[q]);

							foreach(KeyValuePair<string,string> kvp in this.replToFile)
							{
								original.Replace(kvp.Key, kvp.Value);
							}
							string fileName = basePath + @"\" + original.ToString() + ".rsp";
							// The file holds the full answer line, which is what
							// CheckCombineOrAskTS appends when it rebuilds a response from cache.
							File.WriteAllText(fileName, answerLines[q]);
						}
						// In missing-only mode the caller just needs the cache files, so the parse
						// into tables is skipped.
						if(onlyMissing)
						{
							return true;
						}
					}

					string[] dates = null;
					string[] values = null;

					for(int r = 0; r < answerLines.Length - 1; r++)
					{
						
						string[] fields = null;

						DateTime beforeTimeGuessing = System.DateTime.Now;
						try
						{
							// For a "_909_" line, the matching "_901_" cached line is read. When
							// field 2 of the 909 line differs from field 2 of the 901 line but
							// equals its field 4, the 909 line takes fields 1 and 2 from the 901
							// line and is written back to its cache file. Failures here are
							// ignored so parsing goes on.
							if(answerLines[r].IndexOf(@"_909_") != -1)
							{
								int colonIndex = answerLines[r].IndexOf(',');
								fields = answerLines[r].Split(',');
								string fileName = basePath + @"\" + fields[0].Replace("_909_", "_901_") + ".rsp";
								if(File.Exists(fileName))
								{
									string responseStr = File.ReadAllText(fileName);
									string[] responseValue = responseStr.Split(',');
									if(string.Compare(fields[2], responseValue[2], true) != 0 && string.Compare(fields[2], responseValue[4], true) == 0)
									{
										answerLines[r] = fields[0] + "," + responseValue[1] + "," + responseValue[2] + answerLines[r].Substring(colonIndex);
										File.WriteAllText(fileName.Replace("_901_","_909_"), answerLines[r]);
									}
								}
							}
						}
						catch{}
						TimeSpan FirstHandElapsed = System.DateTime.Now - beforeTimeGuessing;
						fields = answerLines[r].Split(',');
						// A line is "key,v1,d1,v2,d2,...". Example: 5 fields give (5-1)/2 = 2
						// value/date pairs.
						dates = new string[(fields.Length-1)/2];
						values = new string[(fields.Length-1)/2];
						int k = 0;

						// When the answer key matches a recorded request, the text after the key
						// is stored as that request's response in the statistics.
						if(StatisticsManager.currentAction.standardRequestResponce.ContainsKey(fields[0]))
						{
							standardRequestResponce request = StatisticsManager.currentAction.standardRequestResponce[fields[0]];
							if(fields.Length > 1)
								request.responce = answerLines[r].Substring(fields[0].Length + 1);
						}

						// Fields are read in pairs, with q stepping by two: field q is a value and
						// field q+1 its date. Example: six fields give (6-1)/2 = 2 pairs, at q = 1
						// and q = 3, and field 5 is ignored.
						for(int q = 1; q < fields.Length - 1; q++)
						{
							values[k] = fields[q];
							// "02/30/" is not a real date, so it is changed to "02/28/" to keep
							// later date parsing working.
							if(fields[q+1].IndexOf("02/30/") != -1)
							{
								dates[k] = fields[q+1].Replace("02/30/", "02/28/");
							}
							else
								dates[k] = fields[q+1];
							q++;
							k++;
						}
						int w = 0;
						// BeginLoadData suspends notifications, index upkeep and constraint checks
						// while the rows are added; EndLoadData below turns them back on.
						responseStorageDoc.Tables["elm"].BeginLoadData();
						Step = StatisticsManager.currentAction.AddStep("\t\tLine Second Part");
						// All D rows of an answer line are added before its V rows.
						for( w = 0; w < dates.Length; w++)
						{

							DataRow newRow = responseStorageDoc.Tables["elm"].NewRow();
							newRow["db"] = "";
							// Rows of the expanded request table are matched to answer lines by
							// position r. This needs one SaveTS_NextRequest call per request line,
							// in the same order.
							if(((string)elementsTKR.Rows[r]["item"]).Length > 0)
								newRow["item"] = string.Copy((string)elementsTKR.Rows[r]["item"]);
							else
								newRow["item"] = "";
							newRow["calc"] = "";
							if(((string)elementsTKR.Rows[r]["ticker"]).Length > 0)
								newRow["ticker"] = string.Copy((string)elementsTKR.Rows[r]["ticker"]);
							else
								newRow["ticker"] = "";
							newRow["frm"] = string.Copy((string)elementsTKR.Rows[r]["frm"]);
							newRow["name"] = string.Copy((string)elementsTKR.Rows[r]["name"]);
							if(((string)elementsTKR.Rows[r]["tkrCell"]).Length > 0)
								newRow["tkrCell"] = string.Copy((string)elementsTKR.Rows[r]["tkrCell"]);
							else
								newRow["tkrCell"] = "";
							if(((string)elementsTKR.Rows[r]["cmpCell"]).Length > 0)
								newRow["cmpCell"] = string.Copy((string)elementsTKR.Rows[r]["cmpCell"]);
							else
								newRow["cmpCell"] = "";
							newRow["trnsf"] = "";
							newRow["rvrs"] = "";
							newRow["grpKey"] = string.Copy((string)elementsTKR.Rows[r]["grpKey"]);
							newRow["srvFrm"] = "";
							newRow["dateOfValue"] = "";
							// Each point gets date "#n" and type "D" or "V". Date and value rows
							// with the same n belong together, and the clear and compound methods
							// rely on that pairing.
							newRow["date"] = "#" + w.ToString();
							newRow["type"] = "D";
							newRow["value"] = dates[w];

							responseStorageDoc.Tables["elm"].Rows.Add(newRow);
						}

						for( w = 0; w < values.Length; w++)
						{

							DataRow newRow = responseStorageDoc.Tables["elm"].NewRow();
							newRow["db"] = "";
							if(((string)elementsTKR.Rows[r]["item"]).Length > 0)
								newRow["item"] = string.Copy((string)elementsTKR.Rows[r]["item"]);
							else
								newRow["item"] = "";
							newRow["calc"] = "";
							if(((string)elementsTKR.Rows[r]["ticker"]).Length > 0)
								newRow["ticker"] = string.Copy((string)elementsTKR.Rows[r]["ticker"]);
							else
								newRow["ticker"] = "";
							newRow["frm"] = string.Copy((string)elementsTKR.Rows[r]["frm"]);
							newRow["name"] = string.Copy((string)elementsTKR.Rows[r]["name"]);
							if(((string)elementsTKR.Rows[r]["tkrCell"]).Length > 0)
								newRow["tkrCell"] = string.Copy((string)elementsTKR.Rows[r]["tkrCell"]);
							else
								newRow["tkrCell"] = "";
							if(((string)elementsTKR.Rows[r]["cmpCell"]).Length > 0)
								newRow["cmpCell"] = string.Copy((string)elementsTKR.Rows[r]["cmpCell"]);
							else
								newRow["cmpCell"] = "";
							newRow["trnsf"] = "";
							newRow["rvrs"] = "";
							newRow["grpKey"] = string.Copy((string)elementsTKR.Rows[r]["grpKey"]);
							newRow["srvFrm"] = "";
							newRow["dateOfValue"] = "";
							newRow["date"] = "#" + w.ToString();
							newRow["type"] = "V";
							newRow["value"] = values[w];
							responseStorageDoc.Tables["elm"].Rows.Add(newRow);
						}
						responseStorageDoc.Tables["elm"].EndLoadData();
						Step.FinishStep();
					}
					result = true;
				}
			}
			catch(Exception exc)
			{
				// Any exception ends the parse: clearTempDir runs for the request and response
				// files and the error is reported. Rows already added stay in the table.
				result = false;
				CommonFunctions.clearTempDir(CommonFunctions.WhatAndHowToClear.RequestResponce);
				CommonFunctions.ExceptionReport(exc,"");
			}
			ActionSt.FinishStep();
			return result;
		}

		/// <summary>
		/// TS request for the industry-analysis and economic views. The response file name depends
		/// on contextStateCompare and mixes industry types, codes, tickers and economic frequencies
		/// from the context; only the five listed states get a name. The cache and parse steps are
		/// the same as for the other TS requests.
		/// </summary>
		public bool IA_TS_RequestToWebServer(
			ContextBase context,
			string logFileKey,
			KeyStatsCommonRequest.Frequency frequency,
			BaseContextControl.ContextState contextStateMain,
			BaseContextControl.ContextState contextStateCompare
			)
		{
			bool result = false;
			StepPerformance stepPerformance = StatisticsManager.currentAction.AddStep("\tIndustry Analysis( Performance ) TS Request To WebServer");

			string userName = string.Empty;
			string respFilePath = null;
			Stream requestStream = new MemoryStream();

			StreamWriter swFile = new StreamWriter(requestStream);

			//Init stores if it is new request 
			if (!itAccomulatedMixRequests)
				this.InitrequestStorageAndresponseStorage();
			InitresponseOnTSRequestAndexpandedTimeSeriesRequest();

			Build_IA_TS_RequesByDescriptionInformation(context, logFileKey, swFile, frequency, contextStateCompare);

			requestStream.Seek(0,SeekOrigin.Begin);

			userName = string.Format("{0}:{1}", Settings.Default.UserName, Settings.Default.Password);
			
			bool localCachingAllowed = false;
			switch(contextStateCompare)
			{
				case BaseContextControl.ContextState.csPerformanceIndustry:
					respFilePath = string.Format(@"{0}\Temp\TS_response_{1}_{2}_{3}_{4}_{5}.rsp"
						, ConstantsHolder.userRootDir
						, logFileKey
						, context.typeOfMainIndustry + "_" + context.mainIndustryAnalysisCode + "_" + context.ticker
						, context.typeOfCompareIndustry
						, context.compareIndustryAnalysisCode + "_" + context.compareTicker
						, GetFrequency(frequency));
					break;
				case BaseContextControl.ContextState.csPerformanceMainIndustry:
					respFilePath = string.Format(@"{0}\Temp\TS_response_{1}_{2}_{3}_{4}_{5}.rsp"
						, ConstantsHolder.userRootDir
						, logFileKey
						, context.typeOfMainIndustry + "_" + context.mainIndustryAnalysisCode + "_" + context.ticker
						, context.typeOfMainIndustry
						, context.mainIndustryAnalysisCode + "_" + context.compareTicker
						, GetFrequency(frequency));
					break;
				case BaseContextControl.ContextState.csFVRIndustry:
					respFilePath = string.Format(@"{0}\Temp\TS_response_{1}_{2}_{3}_{4}_{5}.rsp"
						, ConstantsHolder.userRootDir
						, logFileKey
						, context.typeOfMainIndustry + "_" + context.mainIndustryAnalysisCode + "_" + context.ticker
						, context.compareForFVR
						, context.compareForFVR + "_" + context.compareTicker
						, GetFrequency(frequency));
					break;
				case BaseContextControl.ContextState.csEconomicMain:
					respFilePath = string.Format(@"{0}\Temp\TS_response_{1}_{2}_{3}_{4}_{5}.rsp"
						, ConstantsHolder.userRootDir
						, logFileKey
						, context.economicMainTicker
						, context.economicMainTickerFrequency
						, context.typeOfCompareIndustry
						, context.compareIndustryAnalysisCode);
					break;
				case BaseContextControl.ContextState.csEconomicCompare:
					respFilePath = string.Format(@"{0}\Temp\TS_response_{1}_{2}_{3}_{4}_{5}.rsp"
						, ConstantsHolder.userRootDir
						, logFileKey
						, context.typeOfMainIndustry
						, context.mainIndustryAnalysisCode
						, context.economicCompareTicker
						, context.economicCompareTickerFrequency);
					break;
			}
			this.CheckCombineOrAskTS(logFileKey, ref result, requestStream, userName, respFilePath, ref localCachingAllowed, true);

			swFile.Close();
			GC.KeepAlive(this.P1);
			GC.KeepAlive(this.P2);
			stepPerformance.FinishStep();
			return result;
		}

		/// <summary>
		/// Plain request that never checks a cached response. The response table is emptied, lines
		/// for both main and comparison rows are built (zlrMix), sent with DoRequest, and the
		/// answer values filled into the stored rows.
		/// </summary>
		public bool RequestToWebServerNoCach(string ticker, string compareCode, string compareTicker, string logFileKey)
		{
			//For SP500 sustitute SPAL
			string Tkr = string.Compare(ticker,"SPX") == 0 ? "SPAL" : ticker;
			string ComprTkr = string.Compare(compareTicker,"SPX") == 0 ? "SPAL" : compareTicker;
			// "PeerGroup" is treated as "NONE", so peer groups get no comparison lines on this
			// path.
			compareCode = (compareCode == "NONE" || compareCode == "PeerGroup") ? "NONE" : compareCode;


			bool result = false;
			Stream requestStream = new MemoryStream();
			StreamWriter swFile = new StreamWriter(requestStream);
			// Rows are removed outright, so no deleted rows are left behind before the builder
			// adds the new ones.
			int l = this.responseStorageDoc.Tables["elm"].Rows.Count;
			for(int i = l-1; i >= 0; i--)
			{
				this.responseStorageDoc.Tables["elm"].Rows.RemoveAt(i);
			}
			// No composite writer and no caching key are passed, so no composite request is built
			// on this path.
			BuildRequesByDescriptionInformation(DorveraLinkRequestType.zlrMix, Tkr, compareCode, ComprTkr, logFileKey, swFile, null,null);
			requestStream.Seek(0,SeekOrigin.Begin);

			string userName = String.Format("{0}:{1}", Settings.Default.UserName, Settings.Default.Password);
			
			string respFilePath = null;
			respFilePath = string.Format(@"{0}\Temp\response_{1}_{2}_{3}_{4}.rsp", ConstantsHolder.userRootDir, logFileKey, Tkr, compareCode, ComprTkr);
			// The send happens even when a response file for these inputs already exists.
			result = DoRequest(respFilePath, userName, CommonFunctions.URLDATA, logFileKey, requestStream);
			if(result)
			{
				requestStream.Seek(0, SeekOrigin.Begin);
				result = this.FillResultsToStorage(respFilePath, logFileKey, requestStream);
			}
			swFile.Close();
			GC.KeepAlive(this.P1);
			GC.KeepAlive(this.P2);
			return result;
		}
		/// <summary>
		/// Plain (non-time-series) request. It empties the response table, builds request lines
		/// from requestStorageDoc, decides whether the cached response file is fresh enough, sends
		/// when it is not, and fills the answer values into the response rows. Composite
		/// comparisons also send a second request of CATD keys and copy its first points into the
		/// matching rows.
		/// </summary>
		public bool RequestToWebServer(DorveraLinkRequestType zlrType
										,string ticker
										,string compareCode
										,string compareTicker
										,string logFileKey
										,string cachingKey
										)
		{
			string stepName = string.Format("\tRequest To WebServer ( {0} )", zlrType.ToString());
			StepPerformance stepPerformance = StatisticsManager.currentAction.AddStep(stepName);

			//For SP500 sustitute SPAL
			string tkr = string.Compare(ticker,"SPX") == 0 ? "SPAL" : ticker;
			string comprTkr = string.Compare(compareTicker,"SPX") == 0 ? "SPAL" : compareTicker;
			compareCode = (compareCode == "NONE" || compareCode == "PeerGroup") ? "NONE" : compareCode;


			bool result = false;
			Stream requestStream = new MemoryStream();
			StreamWriter swFile = new StreamWriter(requestStream);
			Stream requestStreamComposite = null;
			StreamWriter swFileComposite = null;
			// Composite handling applies to any compareCode containing "COMPOSIT", except for
			// zlrMain.
			bool complitteResultsByComposite = (compareCode.IndexOf("COMPOSIT") != -1 && zlrType != DorveraLinkRequestType.zlrMain);
			if(complitteResultsByComposite)
			{
				requestStreamComposite = new MemoryStream();
				swFileComposite = new StreamWriter(requestStreamComposite);
			}

			// Rows are deleted and then accepted, so FillResultsToStorage can fill the new rows by
			// position starting at index 0.
			DataRowCollection rdrc = responseStorageDoc.Tables["elm"].Rows;
			for(int i = rdrc.Count-1; i >= 0; i--)
			{
				rdrc[i].Delete();
			}
			responseStorageDoc.Tables["elm"].AcceptChanges();
			// A compare request with no comparison group sends nothing. The response table has
			// already been emptied at this point.
			if( ((compareCode == "NONE") || (compareCode == "PeerGroup")) && (zlrType == DorveraLinkRequestType.zlrCompare))
			{
				return true;
			}

			BuildRequesByDescriptionInformation(zlrType, tkr, compareCode, comprTkr, logFileKey, swFile, swFileComposite ,cachingKey);
			requestStream.Seek(0, SeekOrigin.Begin);
			if(requestStreamComposite != null)
			{
				requestStreamComposite.Seek(0, SeekOrigin.Begin);
			}

			// An empty request, for example when no row passed the item or calc filter, counts as
			// success without a server call.
			if(requestStream.Length == 0)
				return true;

			string userName = String.Format("{0}:{1}", Settings.Default.UserName, Settings.Default.Password);
			
			string respFilePath = null;
			bool localCachingAllowed = false;
			switch(zlrType)
			{
				case DorveraLinkRequestType.zlrMain: 
					// Example: zlrMain with key "Main" and ticker "ABC" uses
					// ...\Temp\response_Main_ABC__.rsp; the two empty parts leave two underscores.
					respFilePath = string.Format(@"{0}\Temp\response_{1}_{2}_{3}_{4}.rsp", ConstantsHolder.userRootDir, logFileKey, tkr, "", "");
					break;
				case DorveraLinkRequestType.zlrCompare: 
					respFilePath = string.Format(@"{0}\Temp\response_{1}_{2}_{3}_{4}.rsp", ConstantsHolder.userRootDir, logFileKey, tkr, compareCode, comprTkr);
					break;
				case DorveraLinkRequestType.zlrCompareAggregate: 
					// The aggregate file leaves out the main ticker and uses the .rsp_a extension,
					// which selects the daily refresh rule below.
					respFilePath = string.Format(@"{0}\Temp\response_{1}_{2}_{3}_{4}.rsp_a", ConstantsHolder.userRootDir, logFileKey, "", compareCode, comprTkr);
					break;
				default:
					respFilePath = string.Format(@"{0}\Temp\response_{1}_{2}_{3}_{4}.rsp", ConstantsHolder.userRootDir, logFileKey, tkr, compareCode, comprTkr);
					break;
			}

			// The "MFTopViewCentralMain" key never reuses a cached response file.
			if((logFileKey != "MFTopViewCentralMain") && File.Exists(respFilePath))
			{
				// A first line that contains "ERROR" in any letter case makes the file count as
				// absent, and so does an empty file, so the request is sent.
				string firstLine = null;
				using (StreamReader responseReader = new StreamReader(respFilePath))
				{
					string responseLine = responseReader.ReadLine();
					firstLine = responseLine;
					//Ignore "timeout" in first line for cachin
					if(firstLine != null && firstLine.IndexOf("ERROR", StringComparison.OrdinalIgnoreCase) == -1)
					{
						localCachingAllowed = true;
					}
				}
			}
			if(localCachingAllowed)
			{
				FileInfo fi = new FileInfo(respFilePath);
				bool aggregareData = (fi.Extension == @".rsp_a");
				DateTime lastWriteTime = fi.LastWriteTime;
				DateTime csd = System.DateTime.Now;
				TimeSpan minSpan = csd.Subtract(lastWriteTime);
				TimeSpan sSpan = csd.Subtract(fi.LastWriteTime);
				if(!aggregareData)
				{
					// With "Header", the file is fetched again once its total age is above 5
					// seconds, or when the file is under 2 bytes. Because
					// of operator precedence, fi.Length < 2 forces a fetch for every key.
					if((mainForm != null && mainForm.executeManager.ForceRefreshCach)
						||
						(
							(logFileKey != "Header" && minSpan.TotalMinutes > Settings.Default.CacheTimeMinutes) 
							||
							(logFileKey == "Header" && sSpan.TotalSeconds > 5 || fi.Length < 2)
						)
					)
					{
						result = DoRequest(respFilePath, userName, CommonFunctions.URLDATA, logFileKey, requestStream);
						// For composite comparisons a second request with CATD keys goes to
						// respFilePath + "Comp". Its status replaces that of the main request.
						if(requestStreamComposite != null && requestStreamComposite.Length > 0)
						{
							userName = String.Format("{0}:{1}", Settings.Default.UserName, Settings.Default.Password);
							result = Do_TS_Request(respFilePath + "Comp", userName, CommonFunctions.URLDATA, logFileKey, requestStreamComposite);
						}
					}
					else
						result = true;
				}
				else
				{
					// Aggregate (.rsp_a) caches are refreshed once a day. If the file was last
					// written before today's break time (UTC), it is fetched again. Example: with
					// a 06:00 break, a file from 05:59 UTC today is refreshed and one from 06:01
					// is kept.
					DateTime fileModifyTime = fi.LastWriteTime.ToUniversalTime();
					DateTime nowTimeUTC = DateTime.UtcNow;
					DateTime breakTimeUTC = Settings.Default.AggregateCashBreakUTCTime;
					DateTime lastUpdateInUTC = new DateTime(nowTimeUTC.Year, nowTimeUTC.Month, nowTimeUTC.Day, breakTimeUTC.Hour, breakTimeUTC.Minute, 0);
					if((mainForm != null && mainForm.executeManager.ForceRefreshCach)
						||
						(
							DateTime.Compare(fileModifyTime, lastUpdateInUTC) <= 0 
							||
							(fi.Length < 2
							)
						)
					)
					{
						result = DoRequest(respFilePath, userName, CommonFunctions.URLDATA, logFileKey, requestStream);
						if(requestStreamComposite != null && requestStreamComposite.Length > 0)
						{
							userName = String.Format("{0}:{1}", Settings.Default.UserName, Settings.Default.Password);
							result = Do_TS_Request(respFilePath + "Comp", userName, CommonFunctions.URLDATA, logFileKey, requestStreamComposite);
						}
					}
					else
						result = true;
				}
			}
			else
			{
				result = DoRequest(respFilePath, userName, CommonFunctions.URLDATA, logFileKey, requestStream);
				if(requestStreamComposite != null && requestStreamComposite.Length > 0)
				{
					userName = String.Format("{0}:{1}", Settings.Default.UserName, Settings.Default.Password);
					result = Do_TS_Request(respFilePath + "Comp", userName, CommonFunctions.URLDATA, logFileKey, requestStreamComposite);
				}
			}
			// result reflects the last send: with a composite request it is that request's status,
			// otherwise the main one's. The main response is filled first, so the composite
			// answers then overwrite the values of the rows they match.
			if(result)
			{
				requestStream.Seek(0, SeekOrigin.Begin);
				result = this.FillResultsToStorage(respFilePath, logFileKey, requestStream);
				if(requestStreamComposite != null && requestStreamComposite.Length > 0)
				{
					requestStreamComposite.Seek(0, SeekOrigin.Begin);
					ComplitteResultsByComposite(respFilePath + "Comp", logFileKey, requestStreamComposite);
				}
			}
			// Closing the writers also closes their memory streams. The composite writer is closed
			// only when it wrote something.
			swFile.Close();
			if(requestStreamComposite != null && requestStreamComposite.Length > 0)
			{
				swFileComposite.Close();
			}

			GC.KeepAlive(this.P1);
			GC.KeepAlive(this.P2);
			stepPerformance.FinishStep();

			return result;
		}

		/// <summary>
		/// Writes one tab-separated request line per qualifying request row, for the main ticker,
		/// the comparison, or both, to the request stream and to a .rqs file in Temp. Each written
		/// line is also split back into columns and stored as a new response row, in line order, so
		/// FillResultsToStorage can fill values by position. For composite comparisons the
		/// comparison line gets a CATD key in dateOfValue, which is also written to the composite
		/// writer.
		/// </summary>
		private void BuildRequesByDescriptionInformation(DorveraLinkRequestType zlrType
															,string ticker
															,string compareCode
															,string compareTicker
															,string logFileKey
															,StreamWriter requestWriter
															,StreamWriter requestWriterComposite
															,string cachingKey
															)
		{
			//For SP500 sustitute SPAL
			string tkr = string.Compare(ticker,"SPX") == 0 ? "SPAL" : ticker;
			string comprTkr = string.Compare(compareTicker,"SPX") == 0 ? "SPAL" : compareTicker;
			StepPerformance stepGroup = StatisticsManager.currentAction.AddStep("\t\tBuild Request to WebServer");

			compareCode = (compareCode == "NONE" || compareCode == "PeerGroup") ? "NONE" : compareCode;
			bool complitteResultsByComposite = (compareCode.IndexOf("COMPOSIT") != -1 && zlrType != DorveraLinkRequestType.zlrMain);
			bool compareCodeIsNone = (string.CompareOrdinal(compareCode, "NONE") == 0);
			StringBuilder sb = new StringBuilder(300);

			string itemInLine = string.Empty;
			string calcInLine = string.Empty;
			string cmpCellInline = string.Empty;
			string nameInLine = string.Empty;
			string reverseInline = string.Empty;
			string formatInline = string.Empty;
			string transformInline = string.Empty;
			string respFilePath = null;
			// The .rqs file is a copy of the sent lines, named like the response file but with
			// "request_" and .rqs or .rqs_a.
			switch(zlrType)
			{
				case DorveraLinkRequestType.zlrMain: 
					respFilePath = string.Format(@"{0}\Temp\request_{1}_{2}_{3}_{4}.rqs", ConstantsHolder.userRootDir, logFileKey, tkr, "", "");
					break;
				case DorveraLinkRequestType.zlrCompare: 
					respFilePath = string.Format(@"{0}\Temp\request_{1}_{2}_{3}_{4}.rqs", ConstantsHolder.userRootDir, logFileKey, tkr, compareCode, comprTkr);
					break;
				case DorveraLinkRequestType.zlrCompareAggregate: 
					respFilePath = string.Format(@"{0}\Temp\request_{1}_{2}_{3}_{4}.rqs_a", ConstantsHolder.userRootDir, logFileKey, "", compareCode, comprTkr);
					break;
				default:
					respFilePath = string.Format(@"{0}\Temp\request_{1}_{2}_{3}_{4}.rqs", ConstantsHolder.userRootDir, logFileKey, tkr, compareCode, comprTkr);
					break;
			}
			// The .rqs file is emptied first, so a request that writes fewer lines leaves no old
			// lines behind.
			if(File.Exists(respFilePath))
			{
				File.WriteAllText(respFilePath, "");
			}
			StreamWriter swFileComposite = null;

			//for COMPOSITE newRow requests
			StreamWriter swFile = new StreamWriter(respFilePath);
			if(requestWriterComposite != null)            
				swFileComposite = new StreamWriter(respFilePath + "Comp");

			string cellText = null;
			DataTable tableMetricForItem = requestStorageDoc.Tables["elm"];
			DataTable tableMetricFull = responseStorageDoc.Tables["elm"];
		
			//Timeseries Cashing key is joint part of TS request using for identification offline task resulst.
			if(cachingKey != null && !complitteResultsByComposite)
			{
				requestWriter.WriteLine(cachingKey);            
				swFile.WriteLine(cachingKey);            
			}

			// Rows are taken in table order, which becomes the order of the lines and of the
			// stored response rows.
			for( int i = 0; i < tableMetricForItem.Rows.Count; i++)
			{		
				itemInLine = (string)tableMetricForItem.Rows[i]["item"];
				calcInLine = (string)tableMetricForItem.Rows[i]["calc"];
				cmpCellInline = (string)tableMetricForItem.Rows[i]["cmpCell"];
				nameInLine = (string)tableMetricForItem.Rows[i]["name"];
				reverseInline = (string)tableMetricForItem.Rows[i]["rvrs"];
				formatInline = (string)(tableMetricForItem.Rows[i]["frm"]);
				transformInline = (string)tableMetricForItem.Rows[i]["trnsf"];
				// A row is sent when it has an item other than "0", or when its item is "0" and it
				// has a calc expression.
				if (itemInLine.Length != 0 && itemInLine != "0" || itemInLine == "0" && calcInLine.Length != 0)
				{
					string[] RowForStoreLine = null;
					DataRow row2Store = null;
					object[] rowItems = tableMetricForItem.Rows[i].ItemArray;
					sb.Remove(0, sb.Length);

					// The line has one field per column, in column order, each followed by a tab.
					// An empty ticker is filled with the main ticker or its composite standard
					// ticker, and cmpCell is sent empty.
					for(int j = 0; j < rowItems.Length; j++)
					{
						cellText = (string)rowItems[j];
						string columnName = tableMetricForItem.Columns[j].ColumnName;
						switch(columnName)
						{
							case @"ticker":
								if(cellText.Length > 0)
									sb.Append(cellText);
								else
								{
									string compositeCommonTicker = CommonFunctions.GetCompositeStandardTickerByCustomTicker(tkr);
									if(compositeCommonTicker.Length == 0)
										sb.Append(tkr);
									else
										sb.Append(compositeCommonTicker);
								}
								sb.Append("\t");
								break;
							case @"cmpCell":
								sb.Append("\t");
								break;
							default:
								sb.Append(cellText);
								sb.Append("\t");
								break;
						}
					}
					// Main and mix requests also store each sent line as a row in the response
					// table. FillResultsToStorage later fills that table's rows by position, so
					// rows and answer lines must stay in the same order.
					if(zlrType == DorveraLinkRequestType.zlrMix || zlrType == DorveraLinkRequestType.zlrMain)
					{
						requestWriter.WriteLine(sb.ToString());
						swFile.WriteLine(sb.ToString());
						// Removes the trailing tab so that splitting gives one field per column.
						sb.Remove(sb.Length - 1, 1);
						RowForStoreLine = sb.ToString().Split((char)('\t'));
						row2Store = tableMetricFull.NewRow();
						row2Store.ItemArray = RowForStoreLine;
						tableMetricFull.Rows.Add(row2Store);
					}

					// With no comparison, the cmpCell value is cleared, so the switch below writes
					// no comparison line for this row.
					if(compareCode.Length == 0 && comprTkr.Length == 0 || compareCodeIsNone) //compareCode is empty <-> compareCode is None
					{
						cmpCellInline = string.Empty;
					}

					switch(zlrType)
					{
						case DorveraLinkRequestType.zlrMix:
						case DorveraLinkRequestType.zlrCompare:
						case DorveraLinkRequestType.zlrCompareAggregate:
						{
							// Only rows with a comparison cell get a comparison line.
							if(cmpCellInline != "")
							{
								string subtype = compareCode;
								string itemForStandard=null;
								string calcForStandard=string.Empty;
								string dbForStandard = string.Empty;
								sb.Remove(0, sb.Length);
								// The calc function name, and the "code~ticker" item used in place
								// of the row's own item, depend on the comparison code. For
								// "SP500MW", rows whose name contains "(SPAL)" are sent as a plain
								// ticker request with subtype "TKR" and no calc name.
								switch(compareCode)
								{
									case "XIND":
										calcForStandard = "IndMed";	
										// Example: compareCode "XIND" with ticker "ABC" gives
										// "XIND~ABC".
										itemForStandard = string.Format(@"{0}~{1}", compareCode, tkr);	
										break;
									case "MIND":
										calcForStandard = "MinMed";
										itemForStandard = string.Format(@"{0}~{1}", compareCode, tkr);	
										break;
									case "SECT":
										calcForStandard = "SecMed";	
										itemForStandard = string.Format(@"{0}~{1}", compareCode, tkr);	
										break;
									case "GSECT":
										calcForStandard = "GSeMed";	
										itemForStandard = string.Format(@"{0}~{1}", compareCode, tkr);	
										break;
									case "SP500":
										calcForStandard = "SPMed";
										// A main ticker that contains ".CC" after its first
										// character gets nothing after the "~".
										if(tkr.ToUpper().IndexOf(@".CC") > 0)
											itemForStandard = string.Format(@"{0}~", compareCode);	
										else
											itemForStandard = string.Format(@"{0}~{1}", compareCode, tkr);	
										break;
									case "SP500MW":
										if(nameInLine.IndexOf("(SPAL)") >= 0)
										{
											calcForStandard = string.Empty;
											subtype = "TKR";
										}
										else
											calcForStandard = "SPWeightAv";	
										break;
									default:
										calcForStandard = string.Empty;
										break;
								}

								string dateOfCache = null;
								string frequencyForCashing = null;
								string userNameFormIDForCashing = DorteRo.Properties.Settings.Default.UserName;
								int startPlaceForFrequency = compareCode.IndexOf("COMPOSIT");
								if(startPlaceForFrequency != -1)
								{
									// A code such as "COMPOSIT12" ends in a digit: the suffix is
									// the composite id and the db is "W". Otherwise the last
									// character is the db and the id sits between "COMPOSIT" and
									// that character.
									if(Char.IsNumber(compareCode, compareCode.Length-1))
									{
										frequencyForCashing = compareCode.Substring(startPlaceForFrequency + "COMPOSIT".Length);
										dbForStandard = "W";
									}
									else
									{
										// Example: "COMPOSIT12Q" has length 11, so Substring(8, 2)
										// gives the id "12", and the db is "Q".
										frequencyForCashing = compareCode.Substring(startPlaceForFrequency + "COMPOSIT".Length, compareCode.Length-1 - "COMPOSIT".Length );
										dbForStandard = compareCode.Substring(compareCode.Length - 1, 1);
									}
									DataRow[] dr = ConstantsHolder.mainForm.dataTableComposites.Select("CompositesID='" + frequencyForCashing + "' ");
									// Standard composites use a fixed shared cache user id instead
									// of the logged-in user name.
									if(dr.Length != 0 && (bool)dr[0]["Standard"])
										userNameFormIDForCashing = "lansaro5comp";
								}

								for(int j = 0; j < rowItems.Length; j++)
								{ 
									cellText = (string)rowItems[j];
									// Non-composite comparison lines rewrite item, calc, ticker,
									// db and the two cells; composite lines keep most columns as
									// they are and add the CATD key.
									if(compareCode.IndexOf("COMPOSIT") == -1) //Not KeyStats chart with composite
									{									
										string columnName = tableMetricForItem.Columns[j].ColumnName;
										switch (columnName)
										{
											case @"item":
												// Except for "Aw" rows and plain ticker comparisons,
												// the item is sent as "0", and the calc column
												// carries the comparison expression built in the
												// calc case.
												if(string.Compare(formatInline, @"Aw") != 0 && subtype != "TKR")
												{
													sb.Append("0");
													sb.Append("\t");
												}
												else
												{
													sb.Append(cellText);
													sb.Append("\t");
												}
												break;
											case @"calc":
												if(string.Compare(formatInline, @"Aw") == 0 || string.CompareOrdinal(subtype, "TKR") == 0)
												{
													sb.Append(calcInLine);
													sb.Append("\t");
												}
												else if(reverseInline.Length > 0 && subtype != "SP500MW")
												{
													// rvrs is "db:calc". The part after the colon
													// becomes the calc and the part before it the db
													// (see the "db" case).
													int startCommunIndex = reverseInline.IndexOf(':');
													calcInLine = reverseInline.Substring(startCommunIndex + 1);
													sb.Append(calcInLine);
													sb.Append("\t");
												}
												else
												{
													// Example: with calc name "IndMed" and item "7" the
													// calc becomes "IndMed(i7)"; with item "0" and calc
													// "a+b" it becomes "IndMed(a+b)".
													if(itemInLine != "0")
														calcInLine = calcForStandard + "(i" + itemInLine + ")";
													else
														calcInLine = calcForStandard + "(" + calcInLine + ")";
													sb.Append(calcInLine);
													sb.Append("\t");
												}
												break;
											case @"ticker":
												if(string.CompareOrdinal(subtype, "TKR") == 0)
												{
													switch(compareCode)
													{
														case "SP500MW":
															sb.Append("SP5M+");
															break;
														case "TKR":
														{
															string compositeCommonTicker = CommonFunctions.GetCompositeStandardTickerByCustomTicker(comprTkr);
															if(compositeCommonTicker.Length == 0)
																sb.Append(comprTkr);
															else
																sb.Append(compositeCommonTicker);
															break;
														}
														default:
															sb.Append(comprTkr);
															break;
													}
												}
												else if(string.CompareOrdinal(compareCode, "SP500MW") == 0)
												{
													sb.Append("SP5M+");
												}
												else
												{
													// Rows with an rvrs value send the "code~ticker"
													// item as their ticker; others keep the main ticker.
													if(reverseInline.Length > 0)
													{
														sb.Append(itemForStandard);
													}
													else
													{
														sb.Append(tkr);
													}
												}
												sb.Append("\t");
												break;
											// The comparison line moves the row into its
											// comparison cell: tkrCell takes the cmpCell value,
											// and cmpCell is sent empty.
											case @"tkrCell":
												sb.Append(cmpCellInline);
												sb.Append("\t");
												break;
											case @"cmpCell":
												sb.Append("");
												sb.Append("\t");
												break;
											case @"db":
												if((reverseInline.Length > 0) && ((subtype != "TKR") && (subtype != "SP500MW")))
												{
													int index = reverseInline.IndexOf(':');
													sb.Append(reverseInline.Substring( 0, index ));
												}
												else
													sb.Append(cellText);
												sb.Append("\t");
												break;
											default:
												sb.Append(cellText);
												sb.Append("\t");
												break;
										}
									}
									else
									{
										//if newRow row of COMPOSITE request, or KeyStats chart with composite
										switch(tableMetricForItem.Columns[j].ColumnName)
										{
											case @"item":
												// Rows whose trnsf is "CompareTo", or whose item is
												// "0", get no CATD key from the item. Example: db
												// "W", composite id "12", first column "X" and item
												// "5" give CATD_W_, then the cache user id, then
												// _12_X_5.
												if(string.CompareOrdinal(transformInline, @"CompareTo") != 0 && cellText != "0")									
												{
													// dateOfCache is a CATD key (CATDR when a caching
													// key was given) built from db, user id, composite
													// id, the first column and the item or calc.
													// ComplitteResultsByComposite matches answers to
													// rows by this key through dateOfValue.
													if(cachingKey == null)
														dateOfCache = string.Format(@"CATD_{0}_{1}_{2}_{3}_{4}",dbForStandard,userNameFormIDForCashing,frequencyForCashing,(string)rowItems[0],cellText);
													else
														dateOfCache = string.Format(@"CATDR_{0}_{1}_{2}_{3}_{4}",dbForStandard,userNameFormIDForCashing,frequencyForCashing,(string)rowItems[0],cellText);
													sb.Append(cellText);
													sb.Append("\t");
												}
												else
												{
													sb.Append(cellText);
													sb.Append("\t");
												}
												break;
											case @"calc":
												// When both the item and the calc qualify, the key
												// built from whichever column is handled later
												// replaces the earlier one.
												if(string.CompareOrdinal(transformInline, @"CompareTo") != 0 && cellText.Length > 0)
												{
													if(cachingKey == null)
														dateOfCache = string.Format(@"CATD_{0}_{1}_{2}_{3}_[C]({4})",dbForStandard,userNameFormIDForCashing,frequencyForCashing,(string)rowItems[0],cellText);
													else
														dateOfCache = string.Format(@"CATDR_{0}_{1}_{2}_{3}_[C]({4})",dbForStandard,userNameFormIDForCashing,frequencyForCashing,(string)rowItems[0],cellText);
													sb.Append(cellText);
													sb.Append("\t");
												}
												else
												{
													sb.Append(cellText);
													sb.Append("\t");
												}
												break;
											case @"tkrCell":
												sb.Append(cmpCellInline);
												sb.Append("\t");
												break;
											case @"cmpCell":
												sb.Append("");
												sb.Append("\t");
												break;
											case @"ticker":
												if(string.CompareOrdinal(transformInline, @"CompareTo") == 0)
												{
													sb.Append(tkr);
												}
												else
												{
													sb.Append(cellText);
												}
												sb.Append("\t");
												break;
											case @"dateOfValue":
												if(dateOfCache != null)
												{
													sb.Append(dateOfCache);
												}
												else
												{
													sb.Append(cellText);
												}
												sb.Append("\t");
												break;
											default:
												sb.Append(cellText);
												sb.Append("\t");
												break;
										}
									}
								}
								requestWriter.WriteLine(sb.ToString());
								// Only lines that received a key reach the composite request; the
								// plain request still gets the full line.
								if(dateOfCache != null && requestWriterComposite != null)
								{
									swFileComposite.WriteLine(dateOfCache);
									requestWriterComposite.WriteLine(dateOfCache);
								}
								swFile.WriteLine(sb.ToString());
								sb.Remove(sb.Length - 1, 1);
								RowForStoreLine = sb.ToString().Split((char)('\t'));
								row2Store = tableMetricFull.NewRow();
								row2Store.ItemArray = RowForStoreLine;
								tableMetricFull.Rows.Add(row2Store);
							}
						}
						break;
					}
				}
			}
			// Flush without Close leaves the caller's stream open, so it can be rewound and sent.
			swFile.Close();
			requestWriter.Flush();
			if(requestWriterComposite != null)
			{
				swFileComposite.Close();
				requestWriterComposite.Flush();
			}
			stepGroup.FinishStep();
		}

		/// <summary>
		/// Writes one TS request line per value row of the raw table for the industry-analysis
		/// views. Rows in "cmpFakeCell" use the comparison side chosen by contextStateCompare;
		/// other rows use the main industry, or the main economic ticker in csEconomicMain. Each
		/// line goes through SaveTS_NextRequest, so the expanded table grows in step with the
		/// lines.
		/// </summary>
		private void Build_IA_TS_RequesByDescriptionInformation(
			ContextBase context,
			string logFileKey,
			StreamWriter requestWriter,
			KeyStatsCommonRequest.Frequency frequency,
			BaseContextControl.ContextState contextStateCompare
			)
		{
			StepPerformance stepGroup = StatisticsManager.currentAction.AddStep("\t\tBuild Industry Analysis( Performance ) TS Request");

			string nameLine = string.Empty;
			string calcInLine = string.Empty;
			string typeInline = string.Empty;
			string databaseLine = string.Empty;
			string cmpCellInLine = string.Empty;
			string tkrCell = string.Empty;
			// Both lookups overwrite rowsIndexesDescription. That matters only to
			// CreateRequestByIndexesCode, which does its own lookup first.
			bool mainIsIndexesCode = this.ItIsIndexesCode(context.mainIndustryAnalysisCode);
			bool compareIsIndexesCode = this.ItIsIndexesCode(context.compareIndustryAnalysisCode);

			string respFilePath = null;
			switch(contextStateCompare)
			{
				case BaseContextControl.ContextState.csPerformanceIndustry:
					respFilePath = string.Format(@"{0}\Temp\TS_request_{1}_{2}_{3}_{4}_{5}.rqs"
					, ConstantsHolder.userRootDir
					, logFileKey
					, context.typeOfMainIndustry + "_" + context.mainIndustryAnalysisCode + "_" + context.ticker
					, context.typeOfCompareIndustry
					, context.compareIndustryAnalysisCode + "_" + context.compareTicker
					, GetFrequency(frequency));
				break;
				case BaseContextControl.ContextState.csPerformanceMainIndustry:
					respFilePath = string.Format(@"{0}\Temp\TS_request_{1}_{2}_{3}_{4}_{5}.rqs"
					, ConstantsHolder.userRootDir
					, logFileKey
					, context.typeOfMainIndustry + "_" + context.mainIndustryAnalysisCode + "_" + context.ticker
					, context.typeOfMainIndustry
					, context.mainIndustryAnalysisCode + "_" + context.compareTicker
					, GetFrequency(frequency));
				break;
				case BaseContextControl.ContextState.csFVRIndustry:
					respFilePath = string.Format(@"{0}\Temp\TS_request_{1}_{2}_{3}_{4}_{5}.rqs"
					, ConstantsHolder.userRootDir
					, logFileKey
					, context.typeOfMainIndustry + "_" + context.mainIndustryAnalysisCode + "_" + context.ticker
					, context.compareForFVR
					, context.compareForFVR + "_" + context.compareTicker
					, GetFrequency(frequency));
				break;
				case BaseContextControl.ContextState.csEconomicMain:
					respFilePath = string.Format(@"{0}\Temp\TS_request_{1}_{2}_{3}_{4}_{5}.rqs"
					, ConstantsHolder.userRootDir
					, logFileKey
					, context.economicMainTicker
					, context.economicMainTickerFrequency
					, context.typeOfCompareIndustry
					, context.compareIndustryAnalysisCode);
				break;
				case BaseContextControl.ContextState.csEconomicCompare:
					respFilePath = string.Format(@"{0}\Temp\TS_request_{1}_{2}_{3}_{4}_{5}.rqs"
					, ConstantsHolder.userRootDir
					, logFileKey
					, context.typeOfMainIndustry
					, context.mainIndustryAnalysisCode
					, context.economicCompareTicker
					, context.economicCompareTickerFrequency);
				break;
			}

			if(File.Exists(respFilePath))
			{
				File.WriteAllText(respFilePath, "");
			}
			StreamWriter swFile = new StreamWriter(respFilePath);
			DataTable tableMetric = rawTimeSeriesRequestStorageDoc.Tables["elm"];
			for( int i = 0; i < tableMetric.Rows.Count; i++)
			{
				string requestString = null;
				nameLine = (string)tableMetric.Rows[i]["item"];
				calcInLine = (string)tableMetric.Rows[i]["calc"];
				databaseLine = (string)tableMetric.Rows[i]["db"];
				cmpCellInLine = (string)tableMetric.Rows[i]["cmpCell"];
				typeInline = (string)tableMetric.Rows[i]["type"];
				tkrCell = (string)tableMetric.Rows[i]["tkrCell"];

				// Date rows ("D") are not requested; dates come back with each value series.
				if (string.CompareOrdinal(typeInline, @"D") != 0 && nameLine.Length != 0)
				{
					// In csEconomicMain, a comparison row gets no request because no case sets
					// one, and rows left with a null request are not saved.
					if(string.CompareOrdinal(tkrCell, @"cmpFakeCell") == 0)
					{
						switch(contextStateCompare)
						{
							case BaseContextControl.ContextState.csPerformanceMainIndustry:
								CreateRequestFor_IA(context.ticker, context.typeOfMainIndustry, context.mainIndustryAnalysisCode, frequency, nameLine, ref requestString, compareIsIndexesCode);
							break;
							case BaseContextControl.ContextState.csPerformanceIndustry:
								CreateRequestFor_IA(context.compareTicker, context.typeOfCompareIndustry, context.compareIndustryAnalysisCode, frequency, nameLine, ref requestString, compareIsIndexesCode);
							break;
							case BaseContextControl.ContextState.csFVRIndustry:
								CreateRequestFor_IA(context.compareTicker, context.compareForFVR, context.compareForFVR, frequency, nameLine, ref requestString, false);
							break;
							case BaseContextControl.ContextState.csEconomicCompare:
								// Example: economic ticker "E1", db "D" and item "5" give
								// "TAT_E1_D_5".
								requestString = string.Format("TAT_{0}_{1}_{2}", context.economicCompareTicker, databaseLine, nameLine);
							break;
						}
					}
					else
					{
						if(contextStateCompare == BaseContextControl.ContextState.csEconomicMain)
						{
							requestString = string.Format("TAT_{0}_{1}_{2}", context.economicMainTicker, databaseLine, nameLine);
						}
						else
						{
							CreateRequestFor_IA(context.ticker, context.typeOfMainIndustry, context.mainIndustryAnalysisCode, frequency, nameLine, ref requestString, mainIsIndexesCode);
						}
					}
					
					if(requestString != null)
					{
						this.SaveTS_NextRequest(requestWriter, null, swFile, tableMetric, i, requestString);
					}
				}
			}
			swFile.Close();
			requestWriter.Flush();
			stepGroup.FinishStep();
		}
		
		
		/// <summary>
		/// For the price items PriceClose, 901 and 909 with tsCompareByPriceBanchMark set, the
		/// index series is taken from the indexes table. Everything else goes through
		/// CreateRequestByTicker, with the industry code plus "+" as ticker and the same frequency
		/// for both frequency arguments. The index lookup gives null for a code with no name, and
		/// the caller then skips the row.
		/// </summary>
		private void CreateRequestFor_IA(string ticker, string typeOfIndustry, string industryAnalysisCode, KeyStatsCommonRequest.Frequency frequency, string item, ref string request, bool tsCompareByPriceBanchMark)
		{
			// Example: the code "ABC" is requested as the ticker "ABC+".
			string th_nameIndustry = industryAnalysisCode + "+";
			if(	string.CompareOrdinal(item, @"PriceClose") == 0
				|| string.CompareOrdinal(item, @"901") == 0
				|| string.CompareOrdinal(item, @"909") == 0
				)
			{
				if(tsCompareByPriceBanchMark)
				{
					request = this.CreateRequestByIndexesCode(industryAnalysisCode);
				}
				else
				{
					if(th_nameIndustry != null)
						request = CreateRequestByTicker(frequency, item, th_nameIndustry, frequency);
				}
			}
			else
			{
				if(th_nameIndustry != null)
					request = CreateRequestByTicker(frequency, item, th_nameIndustry, frequency);
			}
		}

		/// <summary>
		/// Writes one TS request line per value row of the raw table for a single ticker. Rows from
		/// a real database get TAT_ticker_db_item, or TAT_ticker_db_[C](calc) when the item is "0".
		/// "FakeDataBase" rows become price-style requests by ticker for a TKR code, and go through
		/// CreateCompareRequestByAggregate otherwise.
		/// </summary>
		private void Build_TS_RequesForSingleGoupByDescriptionInformation(string ticker
																			,string tickerCode
																			,string logFileKey
																			,StreamWriter requestWriter
																			,KeyStatsCommonRequest.Frequency frequency
																			)
		{
			StepPerformance stepGroup = StatisticsManager.currentAction.AddStep("\t\tBuild TS Request For Single Goup");
			
			//For SP500 sustitute SPAL
			string tkr = string.Compare(ticker,"SPX") == 0 ? "SPAL" : ticker;

			string nameLine = string.Empty;
			string calcInLine = string.Empty;
			string typeInline = string.Empty;
			string databaseLine = string.Empty;
			string reverseInline = string.Empty;
			string tkrCell = string.Empty;

			// A TKR code can name a custom composite; its standard ticker, when there is one,
			// replaces the ticker in the requests and in the file name.
			if(string.CompareOrdinal(tickerCode, @"TKR") == 0)
			{
				string compositeCommonTicker = CommonFunctions.GetCompositeStandardTickerByCustomTicker(tkr);
				if(compositeCommonTicker.Length != 0)
					tkr = compositeCommonTicker;
			}

			string respFilePath = null;
			respFilePath = string.Format(@"{0}\Temp\TS_request_{1}_{2}_{3}_{4}_{5}.rqs", ConstantsHolder.userRootDir, logFileKey, tkr, @"SingleGoup", @"SingleGoup", GetFrequency(frequency));

			if(File.Exists(respFilePath))
			{
				File.WriteAllText(respFilePath, "");
			}
			StreamWriter swFile = new StreamWriter(respFilePath);
			DataTable tableMetric = rawTimeSeriesRequestStorageDoc.Tables["elm"];
			for( int i = 0; i < tableMetric.Rows.Count; i++)
			{
				string requestString = null;
				nameLine = (string)tableMetric.Rows[i]["item"];
				calcInLine = (string)tableMetric.Rows[i]["calc"];
				databaseLine = (string)tableMetric.Rows[i]["db"];
				typeInline = (string)tableMetric.Rows[i]["type"];
				tkrCell = (string)tableMetric.Rows[i]["tkrCell"];

				if (string.CompareOrdinal(typeInline, @"D") != 0)
				{
					bool itIsFakeDataBase = (string.CompareOrdinal(databaseLine, @"FakeDataBase") == 0);
					bool calcIsZero = (string.CompareOrdinal(nameLine, @"0") == 0);
					if (nameLine.Length != 0)
					{
						if(!itIsFakeDataBase)
						{
							// Example: ticker "ABC", db "Q" and calc "i1/i2" give
							// "TAT_ABC_Q_[C](i1/i2)".
							if(calcIsZero)
								requestString = string.Format(@"TAT_{0}_{1}_[C]({2})", tkr, databaseLine, calcInLine);
							else
								requestString = string.Format(@"TAT_{0}_{1}_{2}", tkr, databaseLine, nameLine);
						}
						else
						{
							if(string.CompareOrdinal(tickerCode, @"TKR") == 0)
							{
								requestString = CreateRequestByTicker(frequency, nameLine, tkr, frequency);
							}
							else
							{
								requestString = CreateCompareRequestByAggregate(tkr, tickerCode, frequency, nameLine, requestString, false, frequency);
							}
						}
						if(requestString != null)
						{
							this.SaveTS_NextRequest(requestWriter, null, swFile, tableMetric, i, requestString);
						}
					}
				}
			}
			swFile.Close();
			requestWriter.Flush();
			stepGroup.FinishStep();
		}

		/// <summary>
		/// Main builder for ticker TS requests with a comparison. For each value row of the raw
		/// table it picks one request form from the row's cell and database and from the kinds of
		/// ticker and comparison code (aggregate, composite, index, TKR), and saves it. Rows whose
		/// cmpCell is "cmpFakeCell" can get a second, comparison request under that cell.
		/// Frequencies come from the inputs unless the row's rvrs forces one.
		/// </summary>
		private void Build_TS_RequesByDescriptionInformation(string ticker
															,string tickerCode
															,string compareCode
															,string compareTicker
															,string logFileKey
															,StreamWriter requestWriter
															,KeyStatsCommonRequest.Frequency In_frequencyMain
															,KeyStatsCommonRequest.Frequency In_frequencyCompare
															,string nameOfPeerGroup
															,KeyStatsCommonRequest.Frequency In_frequencyOriginal
															)
		{
			//For SP500 sustitute SPAL
			string tkr = string.Compare(ticker,"SPX") == 0 ? "SPAL" : ticker;
			string comprTkr = string.Compare(compareTicker,"SPX") == 0 ? "SPAL" : compareTicker;

			KeyStatsCommonRequest.Frequency frequencyMain = In_frequencyMain;
			KeyStatsCommonRequest.Frequency frequencyCompare = In_frequencyCompare;
			KeyStatsCommonRequest.Frequency frequencyOriginal = In_frequencyOriginal;

			StepPerformance stepGroup = StatisticsManager.currentAction.AddStep("\t\tBuild TS Request");
			
			bool compareCodeIsNone = (string.CompareOrdinal(compareCode, "NONE") == 0);
			string nameLine = string.Empty;
			string calcInLine = string.Empty;
			string typeInline = string.Empty;
			string databaseLine = string.Empty;
			string cmpCellInLine = string.Empty;
			string tkrCell = string.Empty;
			string tickerForRequestOrCompare = string.Empty;
			string reverseInline = string.Empty;
			
			//When Aggregate Code was replaced by specific Ticker from PeerGroup
			string tickerForFileName = null;
			// The peer-group string replaces the comparison ticker in the .rqs name when one was
			// found, matching the response file name built in TS_RequestToWebServer.
			if(nameOfPeerGroup.Length > 0)
				tickerForFileName = nameOfPeerGroup;
			else
				tickerForFileName = comprTkr;
			string respFilePath = null;
			respFilePath = string.Format(@"{0}\Temp\TS_request_{1}_{2}_{3}_{4}_{5}.rqs", ConstantsHolder.userRootDir, logFileKey, tkr, compareCode, tickerForFileName
				, GetFrequency(frequencyMain) + GetFrequency(frequencyCompare) + GetFrequency(frequencyOriginal));

			if(File.Exists(respFilePath))
			{
				File.WriteAllText(respFilePath, "");
			}
			bool complitteResultsByComposite = (compareCode.IndexOf("COMPOSIT") != -1);
			bool mainTkrIsAggregate = ItIsAggregationCompare(compareCode) || complitteResultsByComposite;
			// A TKR comparison with a non-blank comparison ticker; its comparison requests are
			// built from that ticker.
			bool itIsFormEvaluate = (string.CompareOrdinal(compareCode, "TKR") == 0)
				&& comprTkr.Trim().Length != 0;
			bool itIsIndexesCode = ItIsIndexesCode(compareCode);

			bool tkrIsComposite = (tkr.IndexOf("COMPOSIT") != -1);
			bool compareTkrIsAggregate = ItIsAggregationCompare(tickerCode) || tkrIsComposite;
			bool itIsFormEvaluateMain = (string.CompareOrdinal(tickerCode, "TKR") == 0)
				&& tkr.Trim().Length != 0;
			// "INDEXESTKR" with a ticker found in the indexes table makes the main rows request
			// that index series.
			bool itIsIndexesCodeMain = (tickerCode == "INDEXESTKR") && ItIsIndexesCode(tkr);
			
			string resultCode = null;
			if(itIsFormEvaluateMain)
			{
				resultCode = CommonFunctions.GetCompositeStandardTickerByCustomTicker(tkr);
				if(resultCode.Length != 0)
					tkr = resultCode;
			}
			if(itIsFormEvaluate)
			{
				resultCode = CommonFunctions.GetCompositeStandardTickerByCustomTicker(comprTkr);
				if(resultCode.Length != 0)
					comprTkr = resultCode;
			}

			StreamWriter swFile = new StreamWriter(respFilePath);
			DataTable tableMetric = rawTimeSeriesRequestStorageDoc.Tables["elm"];
			for( int i = 0; i < tableMetric.Rows.Count; i++)
			{
				frequencyMain = In_frequencyMain;
				frequencyCompare = In_frequencyCompare;
				frequencyOriginal = In_frequencyOriginal;
				string requestString = null;
				nameLine = (string)tableMetric.Rows[i]["item"];
				calcInLine = (string)tableMetric.Rows[i]["calc"];
				databaseLine = (string)tableMetric.Rows[i]["db"];
				cmpCellInLine = (string)tableMetric.Rows[i]["cmpCell"];
				typeInline = (string)tableMetric.Rows[i]["type"];
				tkrCell = (string)tableMetric.Rows[i]["tkrCell"];
				tickerForRequestOrCompare = (string)tableMetric.Rows[i]["ticker"];
				reverseInline = (string)tableMetric.Rows[i]["rvrs"];
				// A row-level rvrs of "M", "W" or "D" forces all three frequencies for that row
				// only. The loop resets them from the inputs on every row.
				if(reverseInline != string.Empty)
				{
					switch(reverseInline)
					{
						case "M":
							frequencyMain = Frequency.monthly;
							frequencyCompare = Frequency.monthly;
							frequencyOriginal = Frequency.monthly;
							break;
						case "W":
							frequencyMain = Frequency.weekly;
							frequencyCompare = Frequency.weekly;
							frequencyOriginal = Frequency.weekly;
							break;
						case "D":
							frequencyMain = Frequency.daily;
							frequencyCompare = Frequency.daily;
							frequencyOriginal = Frequency.daily;
							break;
					}
				}

				if (string.CompareOrdinal(typeInline, @"D") != 0)
				{
					bool itIsFakeDataBase = (string.CompareOrdinal(databaseLine, @"FakeDataBase") == 0)
						|| (string.CompareOrdinal(databaseLine, @"CompareFakeDataBase") == 0);
					bool calcIsZero = (string.CompareOrdinal(nameLine, @"0") == 0);
					if (nameLine.Length != 0)
					{
						if(tkrCell.Length > 0)
						{
							// Main cells of an aggregate or composite ticker go through
							// CreateCompareRequestByAggregate, which returns a request only for
							// price items with itIsIndexesCode set.
							if(compareTkrIsAggregate && string.CompareOrdinal(tkrCell, @"cmpFakeCell") != 0)
							{
								if(!tkrIsComposite)
									requestString = CreateCompareRequestByAggregate(tkr, tickerCode, frequencyMain, nameLine, requestString, itIsIndexesCode, frequencyOriginal);
								else
									requestString = CreateCompareRequestByAggregate(tkr, tkr, frequencyMain, nameLine, requestString, itIsIndexesCode, frequencyOriginal);
							}
							else if(itIsIndexesCodeMain)
							{
								requestString = this.CreateRequestByIndexesCode(tkr);
							}
							else if(!itIsFakeDataBase)
							{
								// This assignment changes tkr for all following rows, not just
								// this one.
								if(string.CompareOrdinal(tkrCell, @"cmpFakeCell") == 0)
									tkr = comprTkr;

								if(calcIsZero)
									requestString = string.Format(@"TAT_{0}_{1}_[C]({2})", tkr, databaseLine, calcInLine);
								else
									requestString = string.Format(@"TAT_{0}_{1}_{2}", tkr, databaseLine, nameLine);
							}
							else if(itIsFakeDataBase)
							{
								//Req from Composite on interactive
								if((tkrCell.IndexOf("FakeTicker") != -1) && (tickerForRequestOrCompare.Length > 0) && !compareCodeIsNone)
								{
									requestString = CreateRequestByTicker(frequencyCompare, nameLine, tickerForRequestOrCompare, frequencyOriginal);
								}
								
								//req from chart(compares index code) for "cmp" 
								else if(string.CompareOrdinal(tkrCell, @"cmpFakeCell") == 0 && !compareCodeIsNone)
								{
									if(!mainTkrIsAggregate)
									{
										requestString = CreateRequestByTicker(frequencyCompare, nameLine, comprTkr, frequencyOriginal);
									}
									else if(!complitteResultsByComposite)
									{
										if(ItIsPureAggregationCode(comprTkr))
											requestString = CreateCompareRequestByAggregate(comprTkr, compareCode, frequencyCompare, nameLine, requestString, itIsIndexesCode, frequencyOriginal);
										else
											requestString = CreateCompareRequestByAggregate(tkr, compareCode, frequencyCompare, nameLine, requestString, itIsIndexesCode, frequencyOriginal);
									}
									else
										requestString = CreateCompareRequestByAggregate(tkr, compareCode, frequencyCompare, nameLine, requestString, itIsIndexesCode, frequencyOriginal);
								}
								else if(tickerCode == "TKR")
								{
									if(tickerForRequestOrCompare.Length == 0)
										requestString = CreateRequestByTicker(frequencyMain, nameLine, tkr, frequencyOriginal);
									else
										requestString = CreateRequestByTicker(frequencyMain, nameLine, tickerForRequestOrCompare, frequencyOriginal);
								}
								else 
								{
									requestString = CreateCompareRequestByAggregate(tkr, tickerCode, frequencyMain, nameLine, requestString, false, frequencyOriginal);
								}
							}
							if(requestString != null)
							{
								this.SaveTS_NextRequest(requestWriter, null, swFile, tableMetric, i, requestString);
							}
						}

#region req for chart composite - "cmp"
						// For a comparison cell, a second request for the same row is saved with
						// tkrCell set to "cmpFakeCell", so the response rows for that cell can be
						// found by cell name.
						if(!itIsFakeDataBase && !compareCodeIsNone && string.CompareOrdinal(cmpCellInLine, @"cmpFakeCell") == 0)
						{
							// Aggregate comparisons use a MAT request: method "W" with code
							// "SP500" for "SP500MW", and method "M" with the comparison code
							// otherwise.
							if(mainTkrIsAggregate)
							{
								if(string.CompareOrdinal(compareCode, @"SP500MW") == 0)
								{
									requestString =	CreateAggregateRequestForCompare(tkr, @"W", @"SP500", nameLine, calcInLine, databaseLine, calcIsZero);
								}
								else
								{
									requestString =	CreateAggregateRequestForCompare(tkr, @"M", compareCode, nameLine, calcInLine, databaseLine, calcIsZero);
								}
								this.SaveTS_NextRequest(requestWriter,"cmpFakeCell", swFile, tableMetric, i, requestString);
							}
							else if(itIsFormEvaluate)
							{
								if(calcIsZero)
									requestString = string.Format(@"TAT_{0}_{1}_[C]({2})", comprTkr, databaseLine, calcInLine);
								else
									requestString = string.Format(@"TAT_{0}_{1}_{2}", comprTkr, databaseLine, nameLine);
								this.SaveTS_NextRequest(requestWriter,"cmpFakeCell", swFile, tableMetric, i, requestString);
							}
						}
#endregion				
					}
				}
			}
			swFile.Close();
			requestWriter.Flush();
			stepGroup.FinishStep();
		}
		#region Build Request To WebServer
		/// <summary>
		/// Returns an index request for PriceClose, 901 or 909 when tsCompareByIndexes is set; in
		/// every other case it returns request exactly as passed in.
		/// </summary>
		private string CreateCompareRequestByAggregate(string ticker, string compareCode, KeyStatsCommonRequest.Frequency frequency
			, string item, string request, bool tsCompareByIndexes
			, KeyStatsCommonRequest.Frequency frequencyOriginal)
		{
			if(	string.CompareOrdinal(item, @"PriceClose") == 0
				|| string.CompareOrdinal(item, @"901") == 0
				|| string.CompareOrdinal(item, @"909") == 0
				)
			{
				if(tsCompareByIndexes)
				{
					request = CreateRequestByIndexesCode(compareCode);
				}
			}
			return request;
		}

		/// <summary>
		/// Looks the code up in the indexes table and, when it has a name, builds
		/// TAT_ticker_db_item from that row's Ticker, DB and Item; otherwise returns null. Example:
		/// Ticker "IDX", DB "P" and Item "3" give "TAT_IDX_P_3".
		/// </summary>
		private string CreateRequestByIndexesCode(string indexCode)
		{
			string request = null;
			string indexName = this.GetIndexName(indexCode);
			if(indexName.Length > 0)
			{
				// Relies on GetIndexName having just filled rowsIndexesDescription for this same
				// code.
				string lc_dataBaseForIndex = (string)this.rowsIndexesDescription[0]["DB"];
				string lc_itemForIndex = (string)this.rowsIndexesDescription[0]["Item"];
				string lc_tickerForIndex = (string)this.rowsIndexesDescription[0]["Ticker"];
				request = string.Format("TAT_{0}_{1}_{2}", lc_tickerForIndex, lc_dataBaseForIndex, lc_itemForIndex);
			}
			return request;
		}

		/// <summary>
		/// Copies the source row into the expanded table and writes the request line to the
		/// outgoing stream and the .rqs file. Row order in the expanded table must match line
		/// order, because Fill_TS_ResultsToStorage reads row r for answer line r.
		/// </summary>
		private void SaveTS_NextRequest(StreamWriter requestWriter, string cellValue, StreamWriter fileSw, DataTable elements, int i, string request)
		{
			DataRow newRow =null;
			newRow = expandedTimeSeriesRequestStorageDoc.Tables["elm"].NewRow();
			object[] rowItems = elements.Rows[i].ItemArray;
			for(int j = 0; j < rowItems.Length; j++)
			{
				// Every column is copied as a string, so the source row must hold no DBNull
				// values.
				newRow[j] = string.Copy((string)rowItems[j]);
			}
			if(cellValue != null)
			{
				// cellValue overrides only tkrCell, which lets one source row be saved once for
				// its own cell and once for "cmpFakeCell".
				newRow["tkrCell"] = cellValue;
			}
			expandedTimeSeriesRequestStorageDoc.Tables["elm"].Rows.Add(newRow);
			requestWriter.WriteLine(request);            
			fileSw.WriteLine(request);

			standardRequestResponce sRR = new standardRequestResponce(request, string.Empty);
			// Keys are upper-cased here, but the lookups on parse use the answer key as returned.
			if(!StatisticsManager.currentAction.standardRequestResponce.ContainsKey(request.ToUpper()))
				StatisticsManager.currentAction.standardRequestResponce.Add(request.ToUpper(), sRR);
		}

		/// <summary>
		/// Builds a MAT request: the method letter and the code joined together, then the database,
		/// the item or "[C](calc)", and "~" plus the ticker. Example: ticker "ABC", method "M",
		/// code "SECT", item "5", db "Q" and no calc give "MAT_MSECT_Q_5_~ABC".
		/// </summary>
		private static string CreateAggregateRequestForCompare(string ticker, string method, string compareCode
						, string item, string calc, string database, bool tsByCalculation)
		{
			string request = null;
			if(tsByCalculation)
			{
				request = string.Format("MAT_{0}{1}_{2}_[C]({3})_~{4}"
							, method
							, compareCode
							, database
							, calc
							, ticker);
			}
			else
			{
				request = string.Format("MAT_{0}{1}_{2}_{3}_~{4}"
							, method
							, compareCode
							, database
							, item
							, ticker);
			}
			return request;
		}

		/// <summary>
		/// Price items for tickers that GetEtfName recognizes use ETF item numbers chosen by
		/// frequency. Other items use OAT/POT/PHT/PLT/VAT requests with the frequency letter. Only
		/// the default case uses frequency; all the named items use frequencyOriginal.
		/// </summary>
		private static string CreateRequestByTicker(KeyStatsCommonRequest.Frequency frequency, string in_item, string ticker,
			KeyStatsCommonRequest.Frequency frequencyOriginal)
		{
			string item = in_item;
			string request = null;
			// An empty name from GetEtfName selects the plain OAT, POT, PHT, PLT or VAT form; a
			// non-empty name selects the ETF database form.
			string response = string.Empty;

			switch(item)
			{
				case @"PriceClose":
					// ShowPricePlusDividends switches "PriceClose" between the 901 and 909 items.
					// The ETF form adds a NaTo0 term.
					if(!Settings.Default.ShowPricePlusDividends)
					{
						response = CommonFunctions.GetEtfName(ticker);
						//Price for STOCKS, TunnelVision ETF, Keystats ETF with button unchecked
						if(response.Length == 0)
						{
							// Example: ticker "ABC" with weekly frequencyOriginal gives
							// "OAT_ABC_901_W".
							request = string.Format("OAT_{0}_{1}_{2}", ticker, @"901", GetFrequency(frequencyOriginal));	
						}
						//Price for Keystats ETF with button unchecked
						else
						{
							request = CreateRequestForETFClosePrice(ticker, frequencyOriginal, request);
						}
					}
					else
					{
						response = CommonFunctions.GetEtfName(ticker);
						//Price plus divident for STOCKS, TunnelVision ETF
						if(response.Length == 0)
						{
							request = string.Format("OAT_{0}_{1}_{2}", ticker, @"909", GetFrequency(frequencyOriginal));	
						}
						//Price plus dividend for Keystats ETF with button checked
						else
						{
							request = CreateRequestForETFClosePricePlusDividends(ticker, frequencyOriginal, request);
						}
					}
					break;
				case @"PriceOpen":
					response = CommonFunctions.GetEtfName(ticker);
					if(response.Length == 0)
						request = string.Format("POT_{0}_{1}", ticker, GetFrequency(frequencyOriginal));
					else
					{
						switch(frequencyOriginal)
						{
							case Frequency.daily:
								request = string.Format("TAT_{0}_{1}_{2}", ticker, @"ETF", @"9");
								break;
							case Frequency.weekly:
								request = string.Format("TAT_{0}_{1}_{2}", ticker, @"ETF", @"15");
								break;
							case Frequency.monthly:
								request = string.Format("TAT_{0}_{1}_{2}", ticker, @"ETF", @"21");
								break;
							default:
								request = string.Format("TAT_{0}_{1}_{2}", ticker, @"ETF", @"21");
								break;
						}
					}
						
					break;
				case @"PriceHigh":
					response = CommonFunctions.GetEtfName(ticker);
					if(response.Length == 0)
						request = string.Format("PHT_{0}_{1}", ticker, GetFrequency(frequencyOriginal));
					else
					{
						switch(frequencyOriginal)
						{
							case Frequency.daily:
								request = string.Format("TAT_{0}_{1}_{2}", ticker, @"ETF", @"11");
								break;
							case Frequency.weekly:
								request = string.Format("TAT_{0}_{1}_{2}", ticker, @"ETF", @"17");
								break;
							case Frequency.monthly:
								request = string.Format("TAT_{0}_{1}_{2}", ticker, @"ETF", @"23");
								break;
							default:
								request = string.Format("TAT_{0}_{1}_{2}", ticker, @"ETF", @"23");
								break;
						}
					}
					break;
				case @"PriceLow":
					response = CommonFunctions.GetEtfName(ticker);
					if(response.Length == 0)
						request = string.Format("PLT_{0}_{1}", ticker, GetFrequency(frequencyOriginal));
					else
					{
						switch(frequencyOriginal)
						{
							case Frequency.daily:
								request = string.Format("TAT_{0}_{1}_{2}", ticker, @"ETF", @"10");
								break;
							case Frequency.weekly:
								request = string.Format("TAT_{0}_{1}_{2}", ticker, @"ETF", @"16");
								break;
							case Frequency.monthly:
								request = string.Format("TAT_{0}_{1}_{2}", ticker, @"ETF", @"22");
								break;
							default:
								request = string.Format("TAT_{0}_{1}_{2}", ticker, @"ETF", @"22");
								break;
						}
					}
					break;
				case @"Volume":
					response = CommonFunctions.GetEtfName(ticker);
					if(response.Length == 0)
						request = string.Format("VAT_{0}_{1}", ticker, GetFrequency(frequencyOriginal));
					else
					{
						switch(frequencyOriginal)
						{
							case Frequency.daily:
								request = string.Format("TAT_{0}_{1}_{2}", ticker, @"ETF", @"8");
								break;
							case Frequency.weekly:
								request = string.Format("TAT_{0}_{1}_{2}", ticker, @"ETF", @"14");
								break;
							case Frequency.monthly:
								request = string.Format("TAT_{0}_{1}_{2}", ticker, @"ETF", @"20");
								break;
							default:
								request = string.Format("TAT_{0}_{1}_{2}", ticker, @"ETF", @"20");
								break;
						}
					}
					break;
				case ("901"):
					response = CommonFunctions.GetEtfName(ticker);
					//Price for STOCKS, TunnelVision ETF, Keystats ETF with button unchecked
					if(response.Length == 0)
					{
						request = string.Format("OAT_{0}_{1}_{2}", ticker, item, GetFrequency(frequencyOriginal));	
					}
					//Price for Keystats ETF with button unchecked
					else
					{
						request = CreateRequestForETFClosePrice(ticker, frequencyOriginal, request);
					}
					break;
				case ("909"):
					response = CommonFunctions.GetEtfName(ticker);
					//Price plus divident for STOCKS, TunnelVision ETF
					if(response.Length == 0)
					{
						request = string.Format("OAT_{0}_{1}_{2}", ticker, item, GetFrequency(frequencyOriginal));	
					}
					//Price plus dividend for Keystats ETF with button checked
					else
					{
						request = CreateRequestForETFClosePricePlusDividends(ticker, frequencyOriginal, request);
					}
					break;
				default:
					// Example: item "5", ticker "ABC" and quarterly frequency give "OAT_ABC_5_Q".
					request = string.Format("OAT_{0}_{1}_{2}", ticker, item, GetFrequency(frequency));						
					break;
			}
	
			return request;
		}

		/// <summary>
		/// Builds a calc request on the ETF database that adds two items, with the second one
		/// wrapped in NaTo0, and the item pair chosen by frequency. Any frequency other than daily
		/// or weekly uses the monthly pair. The request argument is overwritten in every case.
		/// </summary>
		private static string CreateRequestForETFClosePricePlusDividends(string ticker, Frequency frequencyOriginal, string request)
		{
			switch(frequencyOriginal)
			{
				case Frequency.daily:
					request = string.Format("TAT_{0}_{1}_[C]({2})", ticker, @"ETF", "i6+NaTo0(i7)");
					break;
				case Frequency.weekly:
					request = string.Format("TAT_{0}_{1}_[C]({2})", ticker, @"ETF", "i12+NaTo0(i13)");
					break;
				case Frequency.monthly:
					request = string.Format("TAT_{0}_{1}_[C]({2})", ticker, @"ETF", "i18+NaTo0(i19)");
					break;
				default:
					request = string.Format("TAT_{0}_{1}_[C]({2})", ticker, @"ETF", "i18+NaTo0(i19)");
					break;
			}
			return request;
		}

		/// <summary>
		/// Builds a single-item request on the ETF database, with the item chosen by frequency. Any
		/// frequency other than daily or weekly uses the monthly item. The request argument is
		/// overwritten in every case.
		/// </summary>
		private static string CreateRequestForETFClosePrice(string ticker, Frequency frequencyOriginal, string request)
		{
			switch(frequencyOriginal)
			{
				case Frequency.daily:
					request = string.Format("TAT_{0}_{1}_{2}", ticker, @"ETF", @"6");
					break;
				case Frequency.weekly:
					request = string.Format("TAT_{0}_{1}_{2}", ticker, @"ETF", @"12");
					break;
				case Frequency.monthly:
					request = string.Format("TAT_{0}_{1}_{2}", ticker, @"ETF", @"18");
					break;
				default:
					request = string.Format("TAT_{0}_{1}_{2}", ticker, @"ETF", @"18");
					break;
			}
			return request;
		}
		#endregion

		/// <summary>
		/// True for the named aggregate codes, for codes found in the indexes table, and for codes
		/// that parse as an int. The checks short-circuit, so the indexes lookup, which overwrites
		/// rowsIndexesDescription, runs only when no named code matches.
		/// </summary>
		public bool ItIsAggregationCompare(string compareCode)
		{
			bool result = false;

			result = (string.CompareOrdinal(compareCode, @"MIND") == 0)
				|| (string.CompareOrdinal(compareCode, @"SECT") == 0)
				|| (string.CompareOrdinal(compareCode, @"GSECT") == 0)
				|| (string.CompareOrdinal(compareCode, @"XIND") == 0)
				|| (string.CompareOrdinal(compareCode, @"SP500") == 0)
				|| (string.CompareOrdinal(compareCode, @"SP500MW") == 0)
				|| ItIsIndexesCode(compareCode)
				|| ItIsPureAggregationCode(compareCode)
				;

			return result;
		}

		/// <summary>
		/// Any code that parses as an int counts as a pure aggregation code.
		/// </summary>
		public bool ItIsPureAggregationCode(string compareCode)
		{
			int j = 0;
			// Example: "123" and "-5" give true; "SECT", an empty string and null give false.
			return int.TryParse(compareCode, out j);
		}
		/// <summary>
		/// Has a side effect: fills rowsIndexesDescription, which CreateRequestByIndexesCode reads
		/// right after.
		/// </summary>
		public string GetIndexName(string indexCode)
		{
			this.rowsIndexesDescription = null;
			string filterExpression = string.Format(" Ticker='{0}' "
				, indexCode);
			// This reads the instance's mainForm, while ItIsIndexesCode reads
			// ConstantsHolder.mainForm.
			this.rowsIndexesDescription = this.mainForm.IndexesDescription.Select(filterExpression);
			
			if(this.rowsIndexesDescription != null && this.rowsIndexesDescription.Length != 0)
			{
				return (string)this.rowsIndexesDescription[0]["Name"];
			}
			return string.Empty;
		}

		/// <summary>
		/// Overwrites rowsIndexesDescription, so calling it between GetIndexName and the read that
		/// follows would change which row that read sees.
		/// </summary>
		public bool ItIsIndexesCode(string indexCode)
		{
			this.rowsIndexesDescription = null;
			string filterExpression = string.Format(" Ticker='{0}' "
				, indexCode);
			rowsIndexesDescription = ConstantsHolder.mainForm.IndexesDescription.Select(filterExpression);

			if(this.rowsIndexesDescription != null && this.rowsIndexesDescription.Length != 0)
			{
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Looks the code up by DorveraTicker in the main form's economic table and returns the
		/// DisplayName of the first match, or an empty string; the match is kept in
		/// rowsEconomicDescription.
		/// </summary>
		public string GetEconomicName(string indexCode)
		{
			this.rowsEconomicDescription = null;
			string filterExpression = string.Format(" DorveraTicker='{0}' "
				, indexCode);
			this.rowsEconomicDescription = this.mainForm.EconomicOvl.Select(filterExpression);
			
			if(this.rowsEconomicDescription != null && this.rowsEconomicDescription.Length != 0)
			{
				return (string)this.rowsEconomicDescription[0]["DisplayName"];
			}
			return string.Empty;
		}

		/// <summary>
		/// Same lookup as GetEconomicName, but returns only whether a row was found; both overwrite
		/// rowsEconomicDescription.
		/// </summary>
		public bool ItIsEconomicBanchMarkCompare(string compareCode)
		{
			this.rowsEconomicDescription = null;
			string filterExpression = string.Format(" DorveraTicker='{0}' "
				, compareCode);
			rowsEconomicDescription = this.mainForm.EconomicOvl.Select(filterExpression);

			if(this.rowsEconomicDescription != null && this.rowsEconomicDescription.Length != 0)
			{
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Any frequency other than annual, quarterly, monthly, weekly or daily maps to "M", so
		/// cache file names for those frequencies collide with monthly ones.
		/// </summary>
		private static string GetFrequency(KeyStatsCommonRequest.Frequency frequency)
		{
			string strFrequency = null;
			switch (frequency)
			{
				case Frequency.annual: 
					strFrequency = "Y";	
					break;
				case Frequency.quarterly: 
					strFrequency = "Q";	
					break;
				case Frequency.monthly: 
					strFrequency = "M";	
					break;
				case Frequency.weekly: 
					strFrequency = "W";	
					break;
				case Frequency.daily: 
					strFrequency = "D";	
					break;
				default: 
					strFrequency = "M";	
					break;
			}

			return strFrequency;
		}

		/// <summary>
		/// Maps a comparison code to a class id string. Unknown codes are returned as they are, and
		/// "PeerGroup" and "NONE" come back as "NONE". The aggClassID argument is overwritten in
		/// every case.
		/// </summary>
		private static string GetAggClassID(string compareCode, string aggClassID)
		{
			compareCode = (compareCode == "NONE" || compareCode == "PeerGroup") ? "NONE" : compareCode;

			switch(compareCode)
			{
				case @"XIND":
				{
					aggClassID = "1";
					break;
				}
				case @"MIND":
				{
					aggClassID = "4";
					break;
				}
				case @"SECT":
				{
					aggClassID = "2";
					break;
				}
				case @"GSECT":
				{
					aggClassID = "5";
					break;
				}
				case @"SP500":
				{
					aggClassID = "8";
					break;
				}
				case @"SP500MW":
				{
					aggClassID = "8";
					break;
				}
				case @"SP100":	
				{
					aggClassID = "54";
					break;
				}
				case @"SP600":
				{
					aggClassID = "58";
					break;
				}
				case @"RU1TX":	
				{
					aggClassID = "37";
					break;
				}
				case @"RU2TX":	
				{
					aggClassID = "40";
					break;
				}
				case @"RU3TX":	
				{
					aggClassID = "46";
					break;
				}
				case @"W5000":	
				{
					aggClassID = "62";
					break;
				}
				case @"DJI":	
				{
					aggClassID = "146";
					break;
				}
				case @"NYC":	
				{
					aggClassID = "149";
					break;
				}
				case @"OTC":	
				{
					aggClassID = "151";
					break;
				}
				
				default:
				{
					aggClassID = compareCode;
					break;
				}
			}
			return aggClassID;
		}

		/// <summary>
		/// Gives the aggregate key for a comparison. XIND, MIND, SECT and GSECT look up the
		/// ticker's group in the main form's full data table; SP500 and SP500MW use fixed keys;
		/// anything else gets "~" plus the ticker. A null or empty result falls back to the bare
		/// ticker.
		/// </summary>
		private string GetCodeForCash(string compareCode, string ticker)
		{
			string result = string.Empty;
			compareCode = (compareCode == "NONE" || compareCode == "PeerGroup") ? "NONE" : compareCode;
			switch(compareCode)
			{
				case "XIND":
					// Without a main form, the lookup is skipped and "~" plus the ticker is used.
					if(mainForm != null)
						result = CommonFunctions.GetSubIndByTicker(ticker, mainForm.dataTableFull);
					else
						result = "~" + ticker;
					break;
				case "MIND":
					if(mainForm != null)
						result = CommonFunctions.GetMIndByTicker(ticker, mainForm.dataTableFull);
					else
						result = "~" + ticker;
					break;
				case "SECT":
					if(mainForm != null)
						result = CommonFunctions.GetSectorByTicker(ticker, mainForm.dataTableFull);
					else
						result = "~" + ticker;
					break;
				case "GSECT":
					if(mainForm != null)
						result = CommonFunctions.GetGSectorByTicker(ticker, mainForm.dataTableFull);
					else
						result = "~" + ticker;
					break;
				case "SP500":
					result = "~SP5E";
					break;
				case "SP500MW":
					result = "~SP5M";
					break;
				default:
					result = "~" + ticker;
					break;
			}
			if(result == null || result == string.Empty)
				result = ticker;
			return result;
		}

		/// <summary>
		/// Sends the plain request through the shared status form. The lines are joined with
		/// spaces, Init gets the URL, the credentials, the request text and the response path, and
		/// StartRequest runs the request. The status form writes the response file, and this method
		/// only reads its status. A failed attempt is tried once more with the same arguments.
		/// </summary>
		private bool DoRequest(string respFilePath, string userName, string nameURL, string logFileKey, Stream requestStream)
		{
			StepPerformance stepGroup = StatisticsManager.currentAction.AddStep("\t\tDo Request to WebServer");

			bool result = true;
			// In history mode no request is sent and the existing response file is treated as
			// success.
			if(Settings.Default.FromHistory)
			{
				return result;
			}
			string responseStr = string.Empty;
			//Akkumulate data to combine many Search into one Request
			StringBuilder requestString = new StringBuilder();
			long status = -1;

			requestStream.Seek(0,SeekOrigin.Begin);
			StreamReader swFile = new StreamReader(requestStream);
			// Request lines are joined with single spaces into one request string.
			while ((responseStr = swFile.ReadLine()) != null) 
			{
				if(requestString.Length == 0)
					requestString.Append(responseStr);
				else
					requestString.AppendFormat(@" {0}",responseStr);
			}
			string reqstring = requestString.ToString();

			try
			{
				StepPerformance zacSl = StatisticsManager.currentAction.AddStep("\t\t\tSend Request");
				// A disposed status form is replaced with a new one tied to the main form before
				// use.
				if(CommonFunctions.fstat.IsDisposed)
				{
					CommonFunctions.fstat = new FormStatus(this.mainForm);
				}
				// The third argument is "ica_zxl" here and "ica_ica" for TS requests; the other
				// arguments follow the same pattern.
				CommonFunctions.fstat.Init(nameURL
					, userName, @"ica_zxl"
					, reqstring
					, this.P1, this.P2,
					respFilePath
					, false, true, true);
				CommonFunctions.fstat.StartRequest();
				status = CommonFunctions.fstat.status;
				zacSl.FinishStep();
			}
			catch(Exception)
			{
				try
				{
					StepPerformance zacSl = StatisticsManager.currentAction.AddStep("\t\t\tSend Request");
					
					if(CommonFunctions.fstat.IsDisposed)
					{
						CommonFunctions.fstat = new FormStatus(this.mainForm);
					}
					CommonFunctions.fstat.Init(nameURL
						, userName, @"ica_zxl"
						, reqstring
						, this.P1, this.P2,
						respFilePath
						, false, true, true);
					CommonFunctions.fstat.StartRequest();
					status = CommonFunctions.fstat.status;
					zacSl.FinishStep();
				}
				catch(Exception a)
				{
					CommonFunctions.ExceptionReport(a,"Try Do Request");
				}
			}
			// Success only when the status form reports 0. After two failed attempts the status
			// stays at -1.
			result = (status == 0);
			// KeepAlive keeps these strings reachable until after the request has run, with no
			// other effect.
			GC.KeepAlive(nameURL);
			GC.KeepAlive(userName);
			GC.KeepAlive(respFilePath);
			GC.KeepAlive(reqstring);
			stepGroup.FinishStep();
			return result;
		}

		/// <summary>
		/// Same send as DoRequest with the "ica_ica" argument, but it also counts the request
		/// lines. With a consolidated manager present, non-missing requests are queued there and
		/// true is returned without sending. In history mode it returns true at once.
		/// </summary>
		private bool Do_TS_Request(string respFilePath, string userName, string nameURL, string logFileKey, Stream requestStream)
		{
			StepPerformance stepGroup = StatisticsManager.currentAction.AddStep("\t\tDo TS Request");
			bool result = true;
			if(Settings.Default.FromHistory)
			{
				return result;
			}
			string responseStr = string.Empty;
			//Akkumulate data to combine many Search into one Request
			StringBuilder requestString = new StringBuilder();
			long status = -1;

			requestStream.Seek(0,SeekOrigin.Begin);
			StreamReader swFile = new StreamReader(requestStream);
			int countRequestLine = 0;
			while ((responseStr = swFile.ReadLine()) != null) 
			{
				if(requestString.Length == 0)
					requestString.Append(responseStr);
				else
					requestString.AppendFormat(@" {0}",responseStr);
				countRequestLine++;
			}
			string reqstring = requestString.ToString();
			// With a consolidated manager, non-missing requests are queued for it and reported as
			// successful here.
			if(respFilePath.IndexOf("Missing.rsp") == -1 && KeyStatsCommonRequest.consolidatedRequestManager != null)
			{
				KeyStatsCommonRequest.consolidatedRequestManager.Add(this, respFilePath, reqstring, countRequestLine);
				return result;
			}

			try
			{
				
				StepPerformance zacSl = StatisticsManager.currentAction.AddStep("\t\t\tSend TS Request");
				if(CommonFunctions.fstat.IsDisposed)
				{
					CommonFunctions.fstat = new FormStatus(this.mainForm);
				}
				CommonFunctions.fstat.Init(nameURL
											, userName
											, @"ica_ica"
											, reqstring
											, this.P1, this.P2
											, respFilePath
											, false, true, true);
				CommonFunctions.fstat.StartRequest();
				status = CommonFunctions.fstat.status;
				zacSl.FinishStep();
			}
			catch(Exception)
			{
				try
				{
					if(CommonFunctions.fstat.IsDisposed)
					{
						CommonFunctions.fstat = new FormStatus(this.mainForm);
					}
					CommonFunctions.fstat.Init(nameURL
						, userName
						, @"ica_ica"
						, reqstring
						, this.P1, this.P2
						, respFilePath
						, false, true, true);
					CommonFunctions.fstat.StartRequest();
					status = CommonFunctions.fstat.status;
				}
				catch(Exception a)
				{
					CommonFunctions.ExceptionReport(a,"Try To Do TS Request");
				}
				result = (status == 0);
			}
			result = (status == 0);
			GC.KeepAlive(nameURL);
			GC.KeepAlive(userName);
			GC.KeepAlive(respFilePath);
			GC.KeepAlive(reqstring);
			stepGroup.FinishStep();
			return result;
		}

		/// <summary>
		/// Fills the plain response. After the first status line, each line with exactly two
		/// tab-separated fields gives the value and server format of the next stored response row,
		/// in order. A snapshot of the table is recorded under the response file name in the
		/// current action's statistics, also for timeout, ERROR and empty responses. Returns false
		/// for those and for a missing file.
		/// </summary>
		private bool FillResultsToStorage(string respFilePath, string logFileKey, Stream requestStream)
		{
			StepPerformance readResult = StatisticsManager.currentAction.AddStep("\t\tCollect result of Request");
			bool result = false;
			try
			{
				string responseString = null;
				requestStream.Seek(0,SeekOrigin.Begin);
				if(!File.Exists(respFilePath))
				{
					return result;
				}
				DataTable elements = this.responseStorageDoc.Tables["elm"];
				zlrRequestResponce _zlrRequestResponce = null;

				using (StreamReader responseReader = new StreamReader(respFilePath))
				{
					if((responseString = responseReader.ReadLine()) != null)
					{
						if(responseString.IndexOf("timeout", StringComparison.OrdinalIgnoreCase) != -1)
						{
							_zlrRequestResponce = new zlrRequestResponce(elements);
							StatisticsManager.currentAction.zlrRequestResponce.Add(Path.GetFileNameWithoutExtension(respFilePath), _zlrRequestResponce);
							readResult.FinishStep();
							return result;
						}
						else if (responseString.IndexOf("ERROR", StringComparison.OrdinalIgnoreCase) != -1)
						{
							_zlrRequestResponce = new zlrRequestResponce(elements);
							StatisticsManager.currentAction.zlrRequestResponce.Add(Path.GetFileNameWithoutExtension(respFilePath), _zlrRequestResponce);
							readResult.FinishStep();
							return result;
						}
					}
					else
					{
						_zlrRequestResponce = new zlrRequestResponce(elements);
						StatisticsManager.currentAction.zlrRequestResponce.Add(Path.GetFileNameWithoutExtension(respFilePath), _zlrRequestResponce);
						readResult.FinishStep();
						return result;
					}
					string dataField = null;
					string formatField = null;
					int dataCounter = 0;
					// Answer lines after the header are "value<TAB>format". Other lines are
					// skipped, and reading stops once every stored row has a value.
					while ((responseString = responseReader.ReadLine()) != null) 
					{
						string[] resultLine = responseString.Split('\t');
						if(resultLine.Length != 2)
							continue;
						dataField = resultLine[0];
						formatField = resultLine[1];

						// Rows are filled by position from 0, so the table must hold the rows the
						// builder stored, in line order. Extra answer lines are ignored once every
						// row is filled, and rows beyond the last answer keep their stored values.
						elements.Rows[dataCounter]["value"] = dataField;
						elements.Rows[dataCounter]["srvFrm"] = formatField;
						dataCounter++;
						if(elements.Rows.Count == dataCounter)
							break;
					}
					result = true;
				}
				_zlrRequestResponce = new zlrRequestResponce(elements);

				// An entry already recorded under the same name is replaced rather than added
				// twice.
				if(!StatisticsManager.currentAction.zlrRequestResponce.ContainsKey(Path.GetFileNameWithoutExtension(respFilePath)))
					StatisticsManager.currentAction.zlrRequestResponce.Add(Path.GetFileNameWithoutExtension(respFilePath), _zlrRequestResponce);
				else
					StatisticsManager.currentAction.zlrRequestResponce[Path.GetFileNameWithoutExtension(respFilePath)] = _zlrRequestResponce;
			}
			catch(Exception exc)
			{
				CommonFunctions.clearTempDir(CommonFunctions.WhatAndHowToClear.RequestResponce);
				CommonFunctions.ExceptionReport(exc,"Try Save Results To Storage");
				result = false;
			}
			readResult.FinishStep();
			return result;
		}

		/// <summary>
		/// Reads the composite (CATD) response and copies into each matching response row the first
		/// point of its answer: the value for V rows, the date for other rows, or "N/A" when the
		/// answer has no points. Rows are found by the CATD key in dateOfValue. The same 909/901
		/// correction as in Fill_TS_ResultsToStorage runs first. The changes are accepted and a
		/// snapshot is recorded.
		/// </summary>
		private bool ComplitteResultsByComposite(string respFilePath, string logFileKey, Stream requestStream)
		{
			StepPerformance readResult = StatisticsManager.currentAction.AddStep("\t\tCollect result of Request");
			bool result = false;
			try
			{
				string responseStr = null;
				requestStream.Seek(0, SeekOrigin.Begin);
				if(!File.Exists(respFilePath))
				{
					return result;
				}

				DataTable elements = responseStorageDoc.Tables["elm"];
				zlrRequestResponce zrr = null;

				using (StreamReader responseReader = new StreamReader(respFilePath))
				{
					if((responseStr = responseReader.ReadLine()) != null)
					{
						if (responseStr.IndexOf("timeout", StringComparison.OrdinalIgnoreCase) != -1)
						{
							readResult.FinishStep();
							return result;
						}
						else if (responseStr.IndexOf("ERROR", StringComparison.OrdinalIgnoreCase) != -1)
						{
							readResult.FinishStep();
							return result;
						}
					}
					else
					{
						readResult.FinishStep();
						return result;
					}

					DataRow[] rowsComposite = null;

					//Each line should be sperated " CATD" because after composite cashing eac line will be started this way
					string[] split = new string[]{@"|CATD"};
					// Example: "Done CATD_a,1,d|CATD_b,2,e|" becomes "CATD_a,1,d" and "_b,2,e";
					// the loop below puts "CATD" back on every line after the first.
					string[] compositeLines = responseStr.Substring(5,responseStr.Length-5).TrimEnd('|').Split(split, StringSplitOptions.RemoveEmptyEntries);
					for(int compositeLinesIter = 1; compositeLinesIter < compositeLines.Length; compositeLinesIter++)
					{
						compositeLines[compositeLinesIter] = "CATD" + compositeLines[compositeLinesIter];
					}
					
					string[] setOfDates = null;	//date
					string[] setOfValues = null;	//val

					for(int compositeLinesIter = 0; compositeLinesIter < compositeLines.Length; compositeLinesIter++)
					{
						string[] compositeLineSplit = null;

						DateTime beforeTimeGuessing = System.DateTime.Now;
						try
						{
							if(compositeLines[compositeLinesIter].IndexOf(@"_909_") != -1)
							{
								string basePath = Path.GetDirectoryName(respFilePath);
								int colonIndex = compositeLines[compositeLinesIter].IndexOf(',');
								compositeLineSplit = compositeLines[compositeLinesIter].Split(',');
								string fileName = basePath + @"\" + compositeLineSplit[0].Replace("_909_", "_901_") + ".rsp";
								if(File.Exists(fileName))
								{
									string responseStr1 = File.ReadAllText(fileName);
									string[] responseValue = responseStr1.Split(',');
									if(string.Compare(compositeLineSplit[2], responseValue[2], true) != 0 && string.Compare(compositeLineSplit[2], responseValue[4], true) == 0)
									{
										compositeLines[compositeLinesIter] = compositeLineSplit[0] + "," + responseValue[1] + "," + responseValue[2] + compositeLines[compositeLinesIter].Substring(colonIndex);
										File.WriteAllText(fileName.Replace("_901_","_909_"), compositeLines[compositeLinesIter]);
									}
								}
							}
						}
						catch{}
						compositeLineSplit = compositeLines[compositeLinesIter].Split(',');
						setOfDates = new string[(compositeLineSplit.Length-1)/2];
						setOfValues = new string[(compositeLineSplit.Length-1)/2];
						int k = 0;

						if(StatisticsManager.currentAction.standardRequestResponce.ContainsKey(compositeLineSplit[0]))
						{
							standardRequestResponce request = StatisticsManager.currentAction.standardRequestResponce[compositeLineSplit[0]];
							if(compositeLineSplit.Length > 1)
								request.responce = compositeLines[compositeLinesIter].Substring(compositeLineSplit[0].Length + 1);
						}

						for(int q = 1; q < compositeLineSplit.Length - 1; q++)
						{
							setOfValues[k] = compositeLineSplit[q];
							if(compositeLineSplit[q+1].IndexOf("02/30/") != -1)
							{
								setOfDates[k] = compositeLineSplit[q+1].Replace("02/30/", "02/28/");
							}
							else
								setOfDates[k] = compositeLineSplit[q+1];
							q++;
							k++;
						}
						// The answer is matched to its row by the CATD key stored in dateOfValue.
						// Only the first point is used: the value for "V" rows, the date
						// otherwise. An answer with no points sets "N/A".
						rowsComposite = elements.Select(string.Format(" dateOfValue='{0}' ", compositeLineSplit[0]));
						if(rowsComposite.Length != 0)
						{
							if(setOfDates.Length != 0)
							{
								// Example: the answer "key,12.5,d1" gives 12.5 to a V row and d1
								// to a D row.
								if(string.Compare((string)rowsComposite[0]["type"], "V", true) == 0)
									rowsComposite[0]["value"] = setOfValues[0];
								else
									rowsComposite[0]["value"] = setOfDates[0];
							}
							else
							{
								rowsComposite[0]["value"] = "N/A";
							}
						}
					}
					result = true;
				}
				elements.AcceptChanges();
				zrr = new zlrRequestResponce(elements);
				if(!StatisticsManager.currentAction.zlrRequestResponce.ContainsKey(Path.GetFileNameWithoutExtension(respFilePath)))
					StatisticsManager.currentAction.zlrRequestResponce.Add(Path.GetFileNameWithoutExtension(respFilePath), zrr);
				else
					StatisticsManager.currentAction.zlrRequestResponce[Path.GetFileNameWithoutExtension(respFilePath)] = zrr;
			}
			catch(Exception exc)
			{
				CommonFunctions.clearTempDir(CommonFunctions.WhatAndHowToClear.RequestResponce);
				CommonFunctions.ExceptionReport(exc,"Try Complite Result By Composite");
				result = false;
			}
			readResult.FinishStep();
			return result;
		}

		/// <summary>
		/// Sets db, item, calc, date, ticker, type, frm and name of the only request row from the
		/// arguments; the other columns keep their values.
		/// </summary>
		public void PreparePaternRequest(string database, string item, string calc, string date, string ticker,
			string type, string frm, string name)
		{
			DataTable table = requestStorageDoc.Tables["elm"];
			// Only changes a request table that holds exactly one row; in any other case nothing
			// happens.
			if(table.Rows.Count == 1)
			{
				table.Rows[0]["db"] = database;
				table.Rows[0]["item"] = item;
				table.Rows[0]["calc"] = calc;
				table.Rows[0]["date"] = date;
				table.Rows[0]["ticker"] = ticker;
				table.Rows[0]["type"] = type;
				table.Rows[0]["frm"] = frm;
				table.Rows[0]["name"] = name;
			}
		}
	}
}
