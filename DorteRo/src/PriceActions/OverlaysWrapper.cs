/*
 * Builds XML request documents that list time-series items to fetch, and turns a chart line's
 * points into date and value rows, all through one shared "elm" table whose layout comes from an
 * embedded schema. The single-shot methods clear the table and add one row per config key. When
 * the context asks for a comparison they also add compare rows, for a compared ticker or for each
 * peer ticker. They then serialize the table to XML with a namespace injected into the "<r>" tag.
 * The collecting methods take a PrepareState instead: startPrepare clears the table, any other
 * value appends, so several calls can build up rows before GetCollectRawTSRequest serializes them.
 * Because every method reuses the same table, calls on one instance must not overlap, and each
 * call discards or extends what the previous one left.
 */
using System;
using System.Text;
using System.IO;
using System.Data;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Reflection;
using DorteRo.commonManagement;
using Steema.TeeChart;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Styles;
using System.Linq;

namespace DorteRo.PriceActions
{
	/// <summary>
	/// Summary description for OverlaysWrapper.
	/// </summary>
	public class OverlaysWrapper
	{
		/// <summary>
		/// Holds the single "elm" table that every method fills; its columns come from the schema
		/// read in the constructor, so each column name assigned below must exist there or the
		/// DataRow indexer throws.
		/// </summary>
		private System.Data.DataSet dataSetOverlays = new System.Data.DataSet("Overlays");

		//----------------------------------------------
		// State of state machine
		public enum PrepareState: int
		{
			/// <summary>
			/// startPrepare makes the collecting methods clear the table before adding rows; any
			/// other value makes them append to the rows already there.
			/// </summary>
			startPrepare = 0,
			continuePrepare,
			endPrepare
		} // enum PrepareState

		/// <summary>
		/// Loads the table layout from the XSD embedded in this assembly under the resource name
		/// below; until that schema is read, Tables["elm"] does not exist and every other method
		/// would fail.
		/// </summary>
		public OverlaysWrapper()
		{
			Assembly asm = Assembly.GetExecutingAssembly();  
			System.IO.Stream resourceStream = asm.GetManifestResourceStream("DorteRo.PriceActions.OverlayDataDescription.xsd");
			dataSetOverlays.ReadXmlSchema(resourceStream);
		}

		public void Init()
		{
		}

		/// <summary>
		/// Clears the table and builds a complete request for the context's own ticker, with an
		/// optional comparison. configKeys, identificationNames and, when given, databaseNames are
		/// parallel arrays indexed together, so the last two must be at least as long as
		/// configKeys. Each key gets one main row. Unless compareCode is "NONE", compare rows
		/// follow: one "cmpFakeCell" row when no peer tickers were found, or one row per peer.
		/// Example: 2 keys and 3 peers give 2 × (1 + 3) = 8 rows.
		/// </summary>
		public string PrepareRawTSRequest(string[] configKeys, string[] identificationNames, 
			string groupKey, ContextBase context, string[] databaseNames)
		{
			string requestString = null;

			DataTable tableElm = dataSetOverlays.Tables["elm"];
			tableElm.Rows.Clear();

			StringCollection peerGroupList = new StringCollection();
			//
			string[] peerTickers = null;
			// Peer rows are used only when compareCode is exactly "PeerGroup" (ordinal,
			// case-sensitive) and a default peer group loads for the ticker. Only the first group
			// listed is used, split on '_', so "X_Y_Z" yields three peer tickers. If loading fails
			// or no group is listed, peerTickers stays null and the comparison falls back to a
			// single compare row.
			bool isPeerMode = string.CompareOrdinal(context.compareCode, "PeerGroup") == 0;
			//
			if (isPeerMode && 
				CommonFunctions.LoadDefaultPeerGroupByTicker(context.ticker, false))
			{ 
				CommonFunctions.GetPeerGroupsForTicker(context.ticker, peerGroupList);
				if (peerGroupList.Count > 0 )
				{
					peerTickers = peerGroupList[0].Split('_');
				}
			}
			//

			int calcStart = 0;

			// Any compareCode other than exactly "NONE" produces compare rows, including
			// "PeerGroup" when no peers were found.
			bool isNoneMode = string.CompareOrdinal(context.compareCode, "NONE") == 0;

			for(int i=0; i<configKeys.Length; i++)
			{
				DataRow dataRow = tableElm.NewRow();
				//
				//  Set database
				if(databaseNames != null)
				{
					// Without database names every main row gets the fixed name "FakeDataBase".
					dataRow["db"] = string.Copy(databaseNames[i]);
				}
				else
				{
					dataRow["db"] = "FakeDataBase";
				}
				//
				//  Set item or calc variable
				calcStart = CheckForCalculatedItem(configKeys, i);
				if (calcStart == -1)
				{
					dataRow["item"] = string.Copy(configKeys[i]);
					dataRow["calc"] = string.Empty;
				}
				else
				{
					dataRow["item"] = "0";
					dataRow["calc"] = string.Copy(configKeys[i]);
				}
				
				// In a main row only "name" and "grpKey" come from caller data besides the key;
				// ticker stays empty and tkrCell is "tkrFakeCell", which sets it apart from
				// compare rows using "cmpFakeCell" or "FakeTickerNN".
				dataRow["date"] = "#n";
				dataRow["ticker"] = string.Empty;
				dataRow["frm"] = string.Empty;
				dataRow["name"] = string.Copy(identificationNames[i]);
				dataRow["tkrCell"] = "tkrFakeCell";
				dataRow["cmpCell"] = string.Empty;
				dataRow["trnsf"] = string.Empty;
				dataRow["rvrs"] = string.Empty;
				dataRow["grpKey"] = string.Copy(groupKey);
				dataRow["value"] = string.Empty;
				dataRow["srvFrm"] = string.Empty;
				dataRow["dateOfValue"] = string.Empty;
				tableElm.Rows.Add(dataRow);
				//
				//  Make prepairing for compare mode
				//
				if(!isNoneMode)
				{
					// With no peer list, one compare row with an empty ticker and tkrCell
					// "cmpFakeCell" is added. Its database is always "CompareFakeDataBase", even
					// when databaseNames is supplied.
					if(peerTickers == null)
					{
						//
						//	Set ticker compare here
						//
						DataRow dataRowCompare = tableElm.NewRow();
						//
						//  Set database
						dataRowCompare["db"] = "CompareFakeDataBase";
						//
						//  Set item or calc variable
						calcStart = CheckForCalculatedItem(configKeys, i);
						if (calcStart == -1)
						{
							dataRowCompare["item"] = string.Copy(configKeys[i]);
							dataRowCompare["calc"] = string.Empty;
						}
						else
						{
							dataRowCompare["item"] = "0";
							dataRowCompare["calc"] = string.Copy(configKeys[i]);
						}

						dataRowCompare["date"] = "#n";
						dataRowCompare["ticker"] = string.Empty;
						dataRowCompare["frm"] = string.Empty;
						dataRowCompare["name"] = string.Copy(identificationNames[i]);
						dataRowCompare["tkrCell"] = "cmpFakeCell";
						dataRowCompare["cmpCell"] = string.Empty;
						dataRowCompare["trnsf"] = string.Empty;
						dataRowCompare["rvrs"] = string.Empty;
						dataRowCompare["grpKey"] = string.Copy(groupKey);
						dataRowCompare["value"] = string.Empty;
						dataRowCompare["srvFrm"] = string.Empty;
						dataRowCompare["dateOfValue"] = string.Empty;
						tableElm.Rows.Add(dataRowCompare);
						//
					}
					else
					{
						//
						//	Set peer compare here
						//
						for(int j=0; j<peerTickers.Length; j++)
						{
							// One row per peer ticker, in the order the peers appear in the group
							// string; unlike the single compare row, these take databaseNames[i]
							// when it is supplied.
							DataRow dataRowCompare = tableElm.NewRow();
							//
							//  Set database
							if(databaseNames != null)
							{
								dataRowCompare["db"] = string.Copy(databaseNames[i]);
							}
							else
							{
								dataRowCompare["db"] = "CompareFakeDataBase";
							}
							//
							//  Set item or calc variable
							if (CheckForCalculatedItem(configKeys, i) == -1)
							{
								dataRowCompare["item"] = string.Copy(configKeys[i]);
								dataRowCompare["calc"] = string.Empty;
							}
							else
							{
								dataRowCompare["item"] = "0";
								dataRowCompare["calc"] = string.Copy(configKeys[i]);
							}
							
							dataRowCompare["date"] = "#n";
							dataRowCompare["ticker"] = string.Copy(peerTickers[j]);
							dataRowCompare["frm"] = string.Empty;
							dataRowCompare["name"] = string.Copy(identificationNames[i]);
							// tkrCell numbers peers from 1 with at least two digits: j = 0 gives
							// "FakeTicker01", j = 9 gives "FakeTicker10", and a hundredth peer
							// gives "FakeTicker100".
							dataRowCompare["tkrCell"] = 
								string.Format("FakeTicker{0}", (j+1).ToString("0#"));
							dataRowCompare["cmpCell"] = string.Empty;
							dataRowCompare["trnsf"] = string.Empty;
							dataRowCompare["rvrs"] = string.Empty;
							dataRowCompare["grpKey"] = string.Copy(groupKey);
							dataRowCompare["value"] = string.Empty;
							dataRowCompare["srvFrm"] = string.Empty;
							dataRowCompare["dateOfValue"] = string.Empty;
							tableElm.Rows.Add(dataRowCompare);
						}
						//
					}
				}//if(!isCompare)

			}
			//
			StringBuilder sb = new StringBuilder();
			// The table is written to XML and every literal "<r>" tag is rewritten to carry the
			// request namespace; if the written text contains no exact "<r>", it is returned
			// unchanged.
			StringWriter writer = new StringWriter(sb);
			tableElm.WriteXml(writer);
			sb.Replace(@"<r>", @"<r xmlns=""http://tempuri.org/KeyStatsCommonHeaderRequestDescription.xsd"">");
			requestString = sb.ToString();
			//
			return requestString;
		}

		/// <summary>
		/// Returns the position of the first 'i' (case-insensitive) in configKeys[i], or -1 when
		/// the key is to be treated as a plain item. The 'i' is rejected only when a non-digit
		/// follows it; an 'i' at the very end is accepted. Examples: "i12" gives 0, "ti5" gives 1,
		/// "price" gives -1 because 'c' follows the 'i', "abI" gives 2, and "item2i3" gives -1
		/// because only the first 'i' is examined. Callers only compare the result with -1.
		/// </summary>
		static int CheckForCalculatedItem(string[] configKeys, int i)
		{
			int calcStart = configKeys[i].ToLower().IndexOf('i');
			//
			if (calcStart != -1 && 
				configKeys[i].Length > calcStart + 1 &&
				char.IsDigit(configKeys[i][calcStart + 1]) == false)
			{
				calcStart = -1;
			}
			return calcStart;
		}
		
		//
		//----------------------------------------------
		//
		public PrepareState PrepareRawTSRequestForTickersAndDBNoCompare(
			string[] configKeys, string[] identificationNames, string[] tickers,  string[] databaseNames,
			string groupKey, PrepareState state)
		{
			// Adds one row per key with its own ticker and database, always as a calculated item
			// (item "0", key in "calc") with date "R" and no comparison rows. tickers,
			// databaseNames and identificationNames are indexed in parallel with configKeys. The
			// table is cleared only for startPrepare. continuePrepare is always returned, so the
			// caller can pass it back to append more rows before GetCollectRawTSRequest serializes
			// them.
			DataTable tableElm = dataSetOverlays.Tables["elm"];
			if(state == PrepareState.startPrepare) tableElm.Rows.Clear();

			for(int i=0; i<configKeys.Length; i++)
			{
				DataRow dataRow = tableElm.NewRow();
				//
				//  Set database
				dataRow["db"] = string.Copy(databaseNames[i]);
				//
				//  Set item or calc variable
				dataRow["item"] = string.Copy("0");
				dataRow["calc"] = string.Copy(configKeys[i]);
				
				dataRow["date"] = "R";
				dataRow["ticker"] = string.Copy(tickers[i]);
				dataRow["frm"] = string.Empty;
				dataRow["name"] = string.Copy(identificationNames[i]);
				dataRow["tkrCell"] = "tkrFakeCell";
				dataRow["cmpCell"] = string.Empty;
				dataRow["trnsf"] = string.Empty;
				dataRow["rvrs"] = string.Empty;
				dataRow["grpKey"] = string.Copy(groupKey);
				dataRow["value"] = string.Empty;
				dataRow["srvFrm"] = string.Empty;
				dataRow["dateOfValue"] = string.Empty;
				tableElm.Rows.Add(dataRow);
			}

			return OverlaysWrapper.PrepareState.continuePrepare;
		}
		//
		public PrepareState PrepareRawTSRequestForETFPlusTickersAndDB(
			string[] configKeys, string[] identificationNames, string[] tickers,  string[] databaseNames, PrepareState state)
		{

			// Clears or appends the same way as the method above, but each row requests item "3"
			// with date "#1" and type "V" for a ticker and database pair. configKeys only sets the
			// row count, identificationNames is not read, "calc" is never assigned and keeps the
			// column default, and name and grpKey are left empty.
			DataTable tableElm = dataSetOverlays.Tables["elm"];
			if(state == PrepareState.startPrepare) tableElm.Rows.Clear();

			for(int i=0; i<configKeys.Length; i++)
			{
				DataRow dataRow = tableElm.NewRow();
				//
				//  Set database
				dataRow["db"] = string.Copy(databaseNames[i]);
				//
				//  Set item or calc variable
				//	We are setting the factory mode here
				dataRow["item"] = "3";
				dataRow["date"] = "#1";
				dataRow["ticker"] = string.Copy(tickers[i]);
				// Only this method sets "type"; the other builders leave it at the column default.
				dataRow["type"] = "V";
				//
				// 
				dataRow["frm"] = string.Empty;
				dataRow["name"] = string.Empty;
				dataRow["tkrCell"] = string.Empty;
				dataRow["cmpCell"] = string.Empty;
				dataRow["trnsf"] = string.Empty;
				dataRow["rvrs"] = string.Empty;
				dataRow["grpKey"] = string.Empty;
				dataRow["value"] = string.Empty;
				dataRow["srvFrm"] = string.Empty;
				dataRow["dateOfValue"] = string.Empty;
				tableElm.Rows.Add(dataRow);
			}

			return OverlaysWrapper.PrepareState.continuePrepare;
		}
		//
		public string PrepareRawTSRequestForTickersNoCompare(string[] configKeys, string[] identificationNames, 
			string[] tickers, string[] frequencys, string groupKey)
		{
			string requestString = null;

			// Clears the table and builds one row per key for an explicit ticker. Keys always go
			// to "item", never "calc", whatever letters they contain. Each row carries
			// frequencys[i] in "rvrs", which only this method and the compare variant below fill.
			DataTable tableElm = dataSetOverlays.Tables["elm"];
			tableElm.Rows.Clear();

			StringCollection peerGroupList = new StringCollection();

			for(int i=0; i<configKeys.Length; i++)
			{
				DataRow dataRow = tableElm.NewRow();
				//
				//  Set database
				dataRow["db"] = "FakeDataBase";
				//
				//  Set item or calc variable
				dataRow["item"] = string.Copy(configKeys[i]);
				dataRow["calc"] = string.Empty;
				//
				
				dataRow["date"] = "#n";
				dataRow["ticker"] = string.Copy(tickers[i]);
				dataRow["frm"] = string.Empty;
				dataRow["name"] = string.Copy(identificationNames[i]);
				dataRow["tkrCell"] = "tkrFakeCell";
				dataRow["cmpCell"] = string.Empty;
				dataRow["trnsf"] = string.Empty;
				dataRow["rvrs"] = string.Copy(frequencys[i]);
				dataRow["grpKey"] = string.Copy(groupKey);
				dataRow["value"] = string.Empty;
				dataRow["srvFrm"] = string.Empty;
				dataRow["dateOfValue"] = string.Empty;
				tableElm.Rows.Add(dataRow);
				
			}
			//
			StringBuilder sb = new StringBuilder();
			StringWriter writer = new StringWriter(sb);
			tableElm.WriteXml(writer);
			sb.Replace(@"<r>", @"<r xmlns=""http://tempuri.org/KeyStatsCommonHeaderRequestDescription.xsd"">");
			requestString = sb.ToString();
			//
			return requestString;
		}

		//
		// 
		public string PrepareRawTSRequestForTickersCompare(string[] configKeys, 
			string[] identificationNames, string[] tickers, string[] frequencys, string groupKey)
		{
			string requestString = null;

			// Works like the no-compare variant but looks each ticker up both as a company and as
			// a composite, running both lookups on every pass. grpKey is made distinct per ticker
			// by prefixing the ticker, so "ABC" with groupKey "G1" gives "ABCG1".
			DataTable tableElm = dataSetOverlays.Tables["elm"];
			tableElm.Rows.Clear();

			StringCollection peerGroupList = new StringCollection();
			//
			string nameCompany = null;
			string nameComposite = null;

			for(int i=0; i<configKeys.Length; i++)
			{
				nameCompany = CommonFunctions.GetCompanyName(tickers[i], false);
				nameComposite = CommonFunctions.GetCompositeNameByTicker(tickers[i]);
				//
				DataRow dataRow = tableElm.NewRow();
				//
				//  Set database
				dataRow["db"] = "FakeDataBase";
				//
				//  Set item or calc variable
				dataRow["item"] = string.Copy(configKeys[i]);
				dataRow["calc"] = string.Empty;
				//
				
				dataRow["date"] = "#n";
				// A ticker with a company name is sent as is. Otherwise a ticker with a composite
				// name gets a "+" suffix, so "ABC" becomes "ABC+". When both names are empty,
				// ticker is never assigned and keeps the column default.
				if (nameCompany.Length > 0)
				{
					//
					//	Company ticker
					//
					dataRow["ticker"] = string.Copy(tickers[i]);
				} //  if (company.Length > 0)
				else 
				{
					if (nameComposite.Length > 0)
					{
						dataRow["ticker"] = string.Copy(tickers[i]) + "+";
					}
				}
				//
				dataRow["frm"] = string.Empty;
				dataRow["name"] = string.Copy(identificationNames[i]);
				// tkrCell is the plain "FakeTicker" with no peer number, unlike the peer compare
				// rows.
				dataRow["tkrCell"] = "FakeTicker";
				dataRow["cmpCell"] = string.Empty;
				dataRow["trnsf"] = string.Empty;
				dataRow["rvrs"] = string.Copy(frequencys[i]);
				dataRow["grpKey"] = string.Copy(tickers[i] + groupKey);
				dataRow["value"] = string.Empty;
				dataRow["srvFrm"] = string.Empty;
				dataRow["dateOfValue"] = string.Empty;
				tableElm.Rows.Add(dataRow);
				
			}
			//
			StringBuilder sb = new StringBuilder();
			StringWriter writer = new StringWriter(sb);
			tableElm.WriteXml(writer);
			sb.Replace(@"<r>", @"<r xmlns=""http://tempuri.org/KeyStatsCommonHeaderRequestDescription.xsd"">");
			requestString = sb.ToString();
			//
			return requestString;
		}

		public PrepareState CollectRawTSRequest(string[] configKeys, string[] identificationNames, 
			string groupKey, ContextBase context, PrepareState state, 
			string[] databaseNames)
		{
			// Accumulating form of PrepareRawTSRequest, producing the same main, compare and peer
			// rows. It clears the table only for startPrepare and returns a state instead of XML,
			// leaving serialization to GetCollectRawTSRequest. The peer group is looked up again
			// on every call.
			DataTable tableElm = dataSetOverlays.Tables["elm"];
			if(state == PrepareState.startPrepare) tableElm.Rows.Clear();
			
			StringCollection peerGroupList = new StringCollection();
			string[] peerTickers = null;
			bool isPeerMode = string.CompareOrdinal(context.compareCode, "PeerGroup") == 0;
			//
			if (isPeerMode && 
				CommonFunctions.LoadDefaultPeerGroupByTicker(context.ticker, false))
			{ 
				CommonFunctions.GetPeerGroupsForTicker(context.ticker, peerGroupList);
				if (peerGroupList.Count > 0 )
				{
					peerTickers = peerGroupList[0].Split('_');
				}
			}

			bool isNoneMode = string.CompareOrdinal(context.compareCode, "NONE") == 0;

			for(int i=0; i<configKeys.Length; i++)
			{
				// The calc test here is looser than CheckForCalculatedItem: any 'i' in the key
				// makes it calculated. So "price" goes to "calc" in this method but to "item" in
				// PrepareRawTSRequest.
				DataRow dataRow = tableElm.NewRow();
				//
				//  Set database
				if(databaseNames != null)
				{
					dataRow["db"] = string.Copy(databaseNames[i]);
				}
				else
				{
					dataRow["db"] = "FakeDataBase";
				}
				//
				//  Set item or calc variable
				if (configKeys[i].ToLower().IndexOf('i') == -1)
				{
					dataRow["item"] = string.Copy(configKeys[i]);
					dataRow["calc"] = string.Empty;
				}
				else
				{
					dataRow["item"] = "0";
					dataRow["calc"] = string.Copy(configKeys[i]);
				}
				//
				dataRow["date"] = "#n";
				dataRow["ticker"] = string.Empty;
				dataRow["frm"] = string.Empty;
				dataRow["name"] = string.Copy(identificationNames[i]);
				dataRow["tkrCell"] = "tkrFakeCell";
				dataRow["cmpCell"] = string.Empty;
				dataRow["trnsf"] = string.Empty;
				dataRow["rvrs"] = string.Empty;
				dataRow["grpKey"] = string.Copy(groupKey);
				dataRow["value"] = string.Empty;
				dataRow["srvFrm"] = string.Empty;
				dataRow["dateOfValue"] = string.Empty;
				tableElm.Rows.Add(dataRow);
				//
				//  Make prepairing for compare mode
				//
				if(!isNoneMode)
				{
					// With no peers, one compare row is added with the fixed "CompareFakeDataBase"
					// and "cmpFakeCell". With peers, one row per peer is added, numbered as in
					// PrepareRawTSRequest and taking databaseNames[i] when given.
					if(peerTickers == null)
					{
						//
						//	Ticker compare here
						//
						DataRow dataRowCompare = tableElm.NewRow();
						//
						//  Set database
						dataRowCompare["db"] = "CompareFakeDataBase";
						//
						//  Set item or calc variable
						if (configKeys[i].ToLower().IndexOf('i') == -1)
						{
							dataRowCompare["item"] = string.Copy(configKeys[i]);
							dataRowCompare["calc"] = string.Empty;
						}
						else
						{
							dataRowCompare["item"] = "0";
							dataRowCompare["calc"] = string.Copy(configKeys[i]);
						}
						//
						dataRowCompare["date"] = "#n";
						dataRowCompare["ticker"] = string.Empty;
						dataRowCompare["frm"] = string.Empty;
						dataRowCompare["name"] = string.Copy(identificationNames[i]);
						dataRowCompare["tkrCell"] = "cmpFakeCell";
						dataRowCompare["cmpCell"] = string.Empty;
						dataRowCompare["trnsf"] = string.Empty;
						dataRowCompare["rvrs"] = string.Empty;
						dataRowCompare["grpKey"] = string.Copy(groupKey);
						dataRowCompare["value"] = string.Empty;
						dataRowCompare["srvFrm"] = string.Empty;
						dataRowCompare["dateOfValue"] = string.Empty;
						tableElm.Rows.Add(dataRowCompare);
						//
					}
					else
					{
						//
						//	 Set peer compare
						//
						for(int j=0; j<peerTickers.Length; j++)
						{
							DataRow dataRowCompare = tableElm.NewRow();
							//
							//  Set database
							if(databaseNames != null)
							{
								dataRowCompare["db"] = string.Copy(databaseNames[i]);
							}
							else
							{
								dataRowCompare["db"] = "CompareFakeDataBase";
							}
							//
							//  Set item or calc variable
							if (configKeys[i].ToLower().IndexOf('i') == -1)
							{
								dataRowCompare["item"] = string.Copy(configKeys[i]);
								dataRowCompare["calc"] = string.Empty;
							}
							else
							{
								dataRowCompare["item"] = "0";
								dataRowCompare["calc"] = string.Copy(configKeys[i]);
							}
							//
							dataRowCompare["date"] = "#n";
							dataRowCompare["ticker"] = string.Copy(peerTickers[j]);
							dataRowCompare["frm"] = string.Empty;
							dataRowCompare["name"] = string.Copy(identificationNames[i]);
							dataRowCompare["tkrCell"] = 
								string.Format("FakeTicker{0}", (j+1).ToString("0#"));
							dataRowCompare["cmpCell"] = string.Empty;
							dataRowCompare["trnsf"] = string.Empty;
							dataRowCompare["rvrs"] = string.Empty;
							dataRowCompare["grpKey"] = string.Copy(groupKey);
							dataRowCompare["value"] = string.Empty;
							dataRowCompare["srvFrm"] = string.Empty;
							dataRowCompare["dateOfValue"] = string.Empty;
							tableElm.Rows.Add(dataRowCompare);
						}
						//
					}
				}//if(!IsCompare)

			} //end for

			// Always continuePrepare, so passing the returned state into the next call appends
			// instead of clearing.
			return OverlaysWrapper.PrepareState.continuePrepare;
		}

		//
		//	Collect raw request data w/o view
		//
		public string GetCollectRawTSRequest()
		{
			// Serializes whatever rows the collecting calls have built up, without clearing them.
			// Calling it twice returns the same text, and a later collecting call with a state
			// other than startPrepare keeps adding to the same rows.
			string requestString = null;

			DataTable tableElm = dataSetOverlays.Tables["elm"];
			//
			StringBuilder sb = new StringBuilder();
			StringWriter writer = new StringWriter(sb);
			tableElm.WriteXml(writer);
			sb.Replace(@"<r>", @"<r xmlns=""http://tempuri.org/KeyStatsCommonHeaderRequestDescription.xsd"">");
			requestString = sb.ToString();
			//
			return requestString;
		}

		//---

		public string PrepareMainRawTSRequest(string[] configKeys, 
			string[] identificationNames, string groupKey, ContextBase context)
		{
			// Clears the table and writes only main rows, one per key. Every key is sent as a
			// plain item, with no calc detection and no compare rows, whatever context.compareCode
			// holds.
			string requestString = null;
			DataTable tableElm = dataSetOverlays.Tables["elm"];
			tableElm.Rows.Clear();

			for(int i=0; i<configKeys.Length; i++)
			{
				DataRow dataRow = tableElm.NewRow();
				//
				//
				//  Set database
				dataRow["db"] = "FakeDataBase";
				//
				//  Set item or calc variable
				dataRow["item"] = string.Copy(configKeys[i]);
				dataRow["calc"] = string.Empty;
				//
				
				dataRow["date"] = "#n";
				dataRow["ticker"] = string.Empty;
				dataRow["frm"] = string.Empty;
				dataRow["name"] = string.Copy(identificationNames[i]);
				dataRow["tkrCell"] = "tkrFakeCell";
				dataRow["cmpCell"] = string.Empty;
				dataRow["trnsf"] = string.Empty;
				dataRow["rvrs"] = string.Empty;
				dataRow["grpKey"] = string.Copy(groupKey);
				dataRow["value"] = string.Empty;
				dataRow["srvFrm"] = string.Empty;
				dataRow["dateOfValue"] = string.Empty;
				tableElm.Rows.Add(dataRow);
			}
			//
			StringBuilder sb = new StringBuilder();
			StringWriter writer = new StringWriter(sb);
			tableElm.WriteXml(writer);
			sb.Replace(@"<r>", @"<r xmlns=""http://tempuri.org/KeyStatsCommonHeaderRequestDescription.xsd"">");
			requestString = sb.ToString();
			//
			return requestString;
		}

		public string PrepareCompareRawTSRequest(string[] configKeys, 
			string[] identificationNames, string groupKey, ContextBase context)
		{
			string requestString = null;

			// Writes only compare rows: one "cmpFakeCell" row per key when no peer group is found,
			// otherwise one row per key and peer. Keys are always sent as items and the database
			// is always "CompareFakeDataBase". There is no "NONE" check, so that code also gets
			// the single compare row per key.
			DataTable tableElm = dataSetOverlays.Tables["elm"];
			tableElm.Rows.Clear();

			StringCollection peerGroupList = new StringCollection();
			string[] peerTickers = null;
			bool isPeerMode = string.CompareOrdinal(context.compareCode, "PeerGroup") == 0;
			//
			if (isPeerMode && 
				CommonFunctions.LoadDefaultPeerGroupByTicker(context.ticker, false))
			{ 
				CommonFunctions.GetPeerGroupsForTicker(context.ticker, peerGroupList);
				if (peerGroupList.Count > 0 )
				{
					peerTickers = peerGroupList[0].Split('_');
				}
			}

			for(int i=0; i<configKeys.Length; i++)
			{
				//
				//	Set graph Compare
				if(peerTickers == null)
				{
					DataRow dataRowCompare = tableElm.NewRow();
					//
					//  Set database
					dataRowCompare["db"] = "CompareFakeDataBase";
					//
					//  Set item or calc variable
					dataRowCompare["item"] = string.Copy(configKeys[i]);
					dataRowCompare["calc"] = string.Empty;
					//
					dataRowCompare["date"] = "#n";
					dataRowCompare["ticker"] = string.Empty;
					dataRowCompare["frm"] = string.Empty;
					dataRowCompare["name"] = string.Copy(identificationNames[i]);
					dataRowCompare["tkrCell"] = "cmpFakeCell";
					dataRowCompare["cmpCell"] = string.Empty;
					dataRowCompare["trnsf"] = string.Empty;
					dataRowCompare["rvrs"] = string.Empty;
					dataRowCompare["grpKey"] = string.Copy(groupKey);
					dataRowCompare["value"] = string.Empty;
					dataRowCompare["srvFrm"] = string.Empty;
					dataRowCompare["dateOfValue"] = string.Empty;
					tableElm.Rows.Add(dataRowCompare);
				}
				else
				{
					//
					//	Set Peer Compare
					//
					for(int j=0; j<peerTickers.Length; j++)
					{
						// Rows are grouped by key: every peer for key 0, then every peer for key
						// 1, and so on.
						DataRow dataRowCompare = tableElm.NewRow();
						//
						//  Set database
						dataRowCompare["db"] = "CompareFakeDataBase";
						//
						//  Set item or calc variable
						dataRowCompare["item"] = string.Copy(configKeys[i]);
						dataRowCompare["calc"] = string.Empty;
						//
						dataRowCompare["date"] = "#n";
						dataRowCompare["ticker"] = string.Copy(peerTickers[j]);
						dataRowCompare["frm"] = string.Empty;
						dataRowCompare["name"] = string.Copy(identificationNames[i]);
						dataRowCompare["tkrCell"] = 
							string.Format("FakeTicker{0}", (j+1).ToString("0#"));
						dataRowCompare["cmpCell"] = string.Empty;
						dataRowCompare["trnsf"] = string.Empty;
						dataRowCompare["rvrs"] = string.Empty;
						dataRowCompare["grpKey"] = string.Copy(groupKey);
						dataRowCompare["value"] = string.Empty;
						dataRowCompare["srvFrm"] = string.Empty;
						dataRowCompare["dateOfValue"] = string.Empty;
						tableElm.Rows.Add(dataRowCompare);
					}
				}

			}
			StringBuilder sb = new StringBuilder();
			StringWriter writer = new StringWriter(sb);
			tableElm.WriteXml(writer);
			sb.Replace(@"<r>", @"<r xmlns=""http://tempuri.org/KeyStatsCommonHeaderRequestDescription.xsd"">");
			requestString = sb.ToString();
			//
			return requestString;
		}

        /// <summary>
        /// Turns a TeeChart line into two arrays of rows, X values formatted as dates and Y values
        /// formatted as numbers, each held in its own table. Both loops run from the last point to
        /// the first, so element 0 of each array is the series' last point. The two arrays line up
        /// by index when the X and Y counts match.
        /// </summary>
        public void ConvertSeriesToDataRows(Line line, out DataRow[] dateRows, out DataRow[] valueRows)
		{
			//
			//	Convert dates to xml
			//
			DataTable tableElm = dataSetOverlays.Tables["elm"];
			// Date rows live in the shared table, so any later call on this instance that clears
			// it removes those rows from their table; value rows sit in a separate clone and are
			// not affected.
			tableElm.Rows.Clear();

			for(int i = ((Series)line).XValues.Count - 1; i >= 0; i--)
			{
				DataRow dataRow = tableElm.NewRow();
				dataRow["db"] = string.Empty;
				dataRow["item"] = string.Empty;
				dataRow["calc"] = string.Empty;
				dataRow["date"] = string.Empty;
				dataRow["ticker"] = string.Empty;
				dataRow["frm"] = string.Empty;
				dataRow["name"] = string.Empty;
				dataRow["tkrCell"] = "tkrFakeCell";
				dataRow["cmpCell"] = string.Empty;
				dataRow["trnsf"] = string.Empty;
				dataRow["rvrs"] = string.Empty;
				dataRow["grpKey"] = string.Empty;
				// Utils.DateTime converts the stored double X value back to a DateTime; "MM/dd/yy"
				// gives two-digit month, day and year joined by the culture's date separator.
				dataRow["value"] = Steema.TeeChart.Utils.DateTime(((Series)line).XValues[i]).ToString("MM/dd/yy");

				dataRow["srvFrm"] = string.Empty;
				dataRow["dateOfValue"] = string.Empty;
				tableElm.Rows.Add(dataRow);
			}
			// Select with no filter returns every row of the table as an array.
			DataRow[] validDataTableDateRows = tableElm.Select();
			//
			//	Convert values to xml
			//
			DataTable tableElmValues = dataSetOverlays.Tables["elm"].Clone();
			tableElmValues.Rows.Clear();

			for(int i = ((Series)line).YValues.Count - 1; i >= 0; i--)
			{
				DataRow dataRow = tableElmValues.NewRow();
				dataRow["db"] = string.Empty;
				dataRow["item"] = string.Empty;
				dataRow["calc"] = string.Empty;
				dataRow["date"] = string.Empty;
				dataRow["ticker"] = string.Empty;
				dataRow["frm"] = string.Empty;
				dataRow["name"] = string.Empty;
				dataRow["tkrCell"] = "tkrFakeCell";
				dataRow["cmpCell"] = string.Empty;
				dataRow["trnsf"] = string.Empty;
				dataRow["rvrs"] = string.Empty;
				dataRow["grpKey"] = string.Empty;
				// "#.00" always shows two decimals but drops a leading zero: 12.5 becomes "12.50",
				// 0.5 becomes ".50" and 0 becomes ".00", using the culture's decimal separator.
				dataRow["value"] = ((Series)line).YValues[i].ToString("#.00");
				dataRow["srvFrm"] = string.Empty;
				dataRow["dateOfValue"] = string.Empty;
				tableElmValues.Rows.Add(dataRow);
			}
			DataRow[] validDataTableValueRows = tableElmValues.Select();
			//
			dateRows = validDataTableDateRows;
			valueRows = validDataTableValueRows;
		} // public void ConvertSeriesToDataRows(Line line, out DataRow[] dateRows, out DataRow[] valueRows)
	}
}
