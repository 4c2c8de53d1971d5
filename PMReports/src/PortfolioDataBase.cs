/*
 * Keeps a portfolio's or an index's holdings as TickerData objects keyed by upper-case ticker, and
 * builds them from an XML report description. PortfolioDescription reads the account or benchmark
 * node, fills the name, manager and code fields, and then calls the virtual DataFromPortfolio.
 * DataFromPortfolio calls InputWeight, which adds each snapshot ticker through AddTicker and fills
 * it through TickerDataFromPortfolio; when the summed weights are below 1.1, every weight is then
 * scaled by 100. The Extract helpers read a ticker node's child elements, drop zeros, parse
 * numbers or dates, and store PorfolioItemValue entries keyed by item number. The writer and
 * stream state is static and shared by all instances, and WriteStartElement must switch streaming
 * on before WriteString or WriteStreamCR will write anything.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;

namespace PMReports
{

	/// <summary>
	/// Portfolio Data Base
	/// </summary>
	public abstract class PortfolioDataBase
	{
		/// <summary>
		/// NA is the default until a constructor sets the type; only the index constructor sets
		/// INDEX by itself, and IsIndex drives ToString, InputTickersCount and IsHasSecCode.
		/// </summary>
		public enum PORTFOLIO_TYPE
		{
			NA = -1,
			TEXT = 1,
			INDEX = 2,
		}

		/// <summary>
		/// Sentinel for "no value", compared with ==; it is the start value of every extracted
		/// number and the result of the statistics helpers on empty input, so a real value of
		/// exactly -9999 reads as missing.
		/// </summary>
		public const float NA_FLOAT = -9999f;
		public const int NA_INT= -9999;

		public string IndexName = "";
		public string Name = "";
		public string PortfolioCode = "";
		public string ManagerName = "";
		public string CompanyName = "";
		public string PortfolioDesc = "";

		protected PORTFOLIO_TYPE PortfolioType = PORTFOLIO_TYPE.NA;
		/// <summary>
		/// Name of the child element that TickerDataFromPortfolio reads from each snapshot ticker
		/// as the WEIGHT_ITEM.
		/// </summary>
		protected string m_WeightTag = "DailyWeightsPercentAsset";

		/// <summary>
		/// Set by PortfolioDescription when the account code is "AGG" or "A"; while true,
		/// ExtractAndAddPortfolioItem skips items that TickerData.IsMakeSenseForAggPortf rejects,
		/// and the company name and description are not read.
		/// </summary>
		protected bool m_Aggregate = false;
		/// <summary>
		/// Set when the snapshot date text is exactly "Manual"; nothing in this class clears it
		/// again.
		/// </summary>
		protected bool m_Model = false;

		public double RATotalReturn = 0d;
		public double RATotalWeight = 0d;

		/// <summary>
		/// Shared by every instance; it must be assigned before any WriteXML helper runs.
		/// </summary>
		protected static System.Xml.XmlWriter writer;
		private static System.IO.StreamWriter m_sw = null;
		private static bool m_WriteToStream = false;

		public int requestFields = -1;
		/// <summary>
		/// Keys are upper-case ticker strings and values are TickerData, so every loop visits the
		/// tickers in sorted key order.
		/// </summary>
		protected SortedList Tickers = new SortedList();
		protected string groupCode = "";

		/// <summary>
		/// Maps an asset type to its array of column names; SetDataColumns fills it and
		/// FindItemIndexStartWith searches it.
		/// </summary>
		protected SortedList m_dataColumns = new SortedList();
		/// <summary>
		/// Holds the culture short-date text once PortfolioDates has run, or "" when the snapshot
		/// date could not be parsed.
		/// </summary>
		public string SSDate = "";

		internal static bool ExcludedList;

		/// <summary>
		/// Index
		/// </summary>
		public PortfolioDataBase( string index_name  )
		{
			// Trimmed so that prefix tests such as IsSp500 and IsETFIndex are not thrown off by
			// spaces; a null name throws here.
			this.IndexName = index_name.Trim();
			this.PortfolioType = PORTFOLIO_TYPE.INDEX;
		}

		/// <summary>
		/// Portfolio
		/// </summary>
		public PortfolioDataBase( PORTFOLIO_TYPE type)
		{
			this.PortfolioType = type;
		}

		~PortfolioDataBase()
		{
			// Passes true so the subclass's ClearData can tell a finalizer call from a call made
			// through the parameterless overload.
			this.ClearData(true);
		}

		/// <summary>
		/// Retrieve a string that represents the concrete instance
		/// </summary>
		/// <returns>A <see langword="string"/> representing the object</returns>
		public override string ToString()
		{
			// An index shows its name, a portfolio its code; when the code is still empty, the
			// type name is returned.
			if (this.IsIndex()) 
				return this.IndexName; 
			else if (this.PortfolioCode != "")
				return this.PortfolioCode; 
			else
				return base.ToString();            
		}

		/// <summary>
		/// Portfolio title
		/// </summary>
		public string PortfolioTitle(string sChartTitle)
		{
			// Titles are matched exactly. "Client Name" or "Manager Name" with an empty field
			// falls through to the code, a blank or whitespace title gives "", and any other text
			// gives the code.
			if (sChartTitle == "Account(s)" )
				return this.PortfolioCode; 
			else if ( sChartTitle == "Client Name" && this.Name != "")
				return this.Name; 
			else if ( sChartTitle == "Manager Name" && this.ManagerName != "")
				return this.ManagerName;
			else if (sChartTitle.Trim () == "")
				return "";
			else
				return this.PortfolioCode; 
		}

		protected static bool WriteToStream
		{
			// Setting the flag also sets TickerDataRA.WriteToStream, so both classes start and
			// stop streaming together.
			get {return m_WriteToStream;}
			set 
			{
				m_WriteToStream = value;
				TickerDataRA.WriteToStream = value;
			}
		}
		protected static System.IO.StreamWriter sw
		{
			get {return m_sw;}
			set 
			{
				// The stream is handed to TickerDataRA as well, so both classes write to the same
				// StreamWriter.
				m_sw = value;
				TickerDataRA.sw = value;
			}
		}

		/// <summary>
		/// Clear the data of the instance
		/// </summary>
		public void ClearData()
		{
			ClearData(false);
		}

		/// <summary>
		/// Clear the data of the instance
		/// </summary>
		public abstract void ClearData(bool bDestructor);

		protected void PortfolioDates(XmlNode nodeMembershipOfPotfolio)
		{
			// A missing node leaves SSDate and m_Model unchanged. Parseable text is rewritten in
			// the current culture's short date pattern, and text that does not parse, "Manual"
			// among it, leaves SSDate empty.
			if (nodeMembershipOfPotfolio == null)
				return;

			XmlNode node = nodeMembershipOfPotfolio.SelectSingleNode("DateOfSnapShot");
			if (node != null)
			{
				this.SSDate = node.InnerText.Trim();
				if (SSDate == "Manual")
					m_Model = true;

				System.DateTime dt; 
				if (DateTime.TryParse(SSDate, out dt))
				{
					this.SSDate = dt.ToString("d");
					return;
				}
				this.SSDate = "";
			}
		}

		public bool IsModel()
		{
			return m_Model;
		}

		public virtual bool HasDorveraInputType( string sType )
		{
			// Only the argument is upper-cased and the match is exact, so a stored type in lower
			// or mixed case never matches; a null argument throws.
			sType = sType.ToUpper();
			foreach (DictionaryEntry de in this.Tickers )
			{
				if (((TickerDataBase)de.Value).DorveraInputType == sType)
					return true;
			}
			return false;
		}
		/// <summary>
		/// Returns the instance kept in the list, so a caller can compare the result with its
		/// argument to learn whether td was added or an earlier entry with the same ticker was
		/// already there.
		/// </summary>
		protected TickerData AddTicker( TickerData td )
		{
			// Keys are stored and looked up in upper case, so a ticker given in any case is found
			// as a duplicate.
			if (!this.Tickers.ContainsKey(td.Ticker.ToUpper()))
			{
				this.Tickers.Add(td.Ticker.ToUpper(),td);
				return td;
			}
			else
				return (TickerData)this.Tickers[td.Ticker.ToUpper()];
		}

		protected TickerData AddIndexTicker( TickerData td, bool bWithDorveraType, bool bWithAdvent )
		{
			// Only a newly added ticker gets the default type item and the Advent security type;
			// td must not already hold a TICKER_TYPE item, because SortedList.Add throws on a
			// duplicate key.
			if (!this.Tickers.ContainsKey(td.Ticker.ToUpper()))
			{
				if (bWithDorveraType)
				{
					PorfolioItemValue ir= new PorfolioItemValue (TickerData.PORTFOLIO_ITEMS.TICKER_TYPE,GroupBy.DORVERA_TYPES[0].Name  );
					td.TickerPorfolioItems.Add (ir.PorfolioItemNumber,ir);
				}
				if (bWithAdvent)
				{
					td.AdvAdventSecType(); 
				}
				this.Tickers.Add(td.Ticker.ToUpper(),td);
				return td;
			}
			else
				return (TickerData)this.Tickers[td.Ticker.ToUpper()];
		}

		public virtual bool DataForTickers(string[] responseRows, int nStartIndex, int nEndIndex, TypeDescr td, string sColumns)
		{
			// Base versions do nothing: this one reports success, IntervalDates returns "" and
			// SSDateDate returns false without touching dt.
			return true;
		}

		public virtual string IntervalDates()
		{
			return "";
		}

		public virtual bool SSDateDate(ref DateTime dt)
		{
			return false;
		}

		public virtual StringCollection AllTickers()
		{
			// Returns the upper-case keys in sorted order, or null when the list is empty instead
			// of an empty collection.
			if( this.Tickers == null )
				return null;
			StringCollection AllSelTickers = new StringCollection ();

			foreach (DictionaryEntry de in this.Tickers )
			{
				AllSelTickers.Add (de.Key.ToString ());
			}
			if (AllSelTickers.Count > 0)
				return AllSelTickers;
			return null;
		}

		public int InputTickersCount
		{
			get
			{
				if (this.Tickers == null)
					return 0;

				// An index reports the fixed value 10000 rather than its own count; NumberTickers
				// gives the real count.
				if (this.IsIndex ()) 
					return 10000;

				return  this.Tickers.Count; 
			}
		}
        public static string GetSector( string sSector )
        {
            float sector;
            // Parses in the current culture and rounds up: "3.2" becomes "4", "5" stays "5",
            // "-1.5" becomes "-1", and text that does not parse gives "N/A". A null argument
            // throws.
            if ( float.TryParse ( sSector.Trim(), out sector ))
                return Math.Ceiling(sector).ToString();
            return "N/A";
        }
		public bool IsIndex() 
		{ 
			return this.PortfolioType == PORTFOLIO_TYPE.INDEX; 
		}

		/// <summary>
		/// Is ETF
		/// </summary>
		public bool IsETFIndex()
		{
			// Case-sensitive: an index name containing "etf" is not counted.
			return this.IsIndex () && this.IndexName.Contains ("ETF");
		}

		public string GroupCode
		{
			get { return groupCode; }
			set { groupCode = value; }
		}

		public bool IsHasSecCode()
		{
			// An index is never reported as having security type codes; for a portfolio, one
			// ticker holding the item is enough, with zero values not counted.
			if (this.IsIndex ())
				return false;

			return this.IsHasInputItem(TickerData.PORTFOLIO_ITEMS.SEC_TYPE_CODE, false  );
		}

		public bool IsHasInputItem(TickerData.PORTFOLIO_ITEMS nItem, bool bPrice )
		{
			return IsHasInputItem (nItem, bPrice, false);
		}
		protected bool IsHasInputItem(TickerData.PORTFOLIO_ITEMS nItem, bool bPrice, bool bZeroOK )
		{
			// Stops at the first ticker that holds the item. With bPrice set, cash tickers do not
			// count, so a list in which only cash holds a price returns false.
			TickerDataBase td;
			foreach (DictionaryEntry de in Tickers )
			{
				td = (TickerDataBase) de.Value;
				if (td.HasInputPortfolioItem ( nItem, bZeroOK))
				{
					if (!bPrice || !td.IsCash ())
						return true;
				}
			}
			return false;
		}

		public SortedList AllPortfolioTickers
		{
			// Returns the live list, so changes made by a caller show up in this instance.
			get { return Tickers; }
		}

		public bool IsSp500()
		{
			// Case-sensitive prefix test on the trimmed index name.
			return this.IsIndex() && this.IndexName.StartsWith("SP5"); 
		}


		protected void MultWeightOn(double f100)
		{
			// DataFromPortfolio uses this with 100 to turn fractional weights into percentages.
			foreach (DictionaryEntry de in Tickers )
			{
				((TickerDataBase) de.Value).MultiplyInputWeight ( f100 );
			}
		}

		public virtual void SetNotRespondedTickers()
		{
			// Tickers still without Data get a placeholder row {ticker, "N/A", ticker} and the
			// unclassified type, which replaces any type read from the file; tickers that have
			// data are left as they are.
			TickerData td;
			foreach (DictionaryEntry de in Tickers )
			{
				td = (TickerData) de.Value;
				if (td.Data == null)
				{
					td.Data = new string[3] { td.Ticker, "N/A", td.Ticker};
					PorfolioItemValue ir= new PorfolioItemValue (TickerData.PORTFOLIO_ITEMS.TICKER_TYPE,GroupBy.DORVERA_UNCLASSIFIED.Name );
					if (td.TickerPorfolioItems.ContainsKey (ir.PorfolioItemNumber ))
					{
						td.TickerPorfolioItems[ir.PorfolioItemNumber] = ir;
					}
					else
					{
						td.TickerPorfolioItems.Add (ir.PorfolioItemNumber,ir);
					}
				}
			}
		}

		public virtual bool PortfolioDescription( System.Xml.XmlNode root, bool bBenchmark)
		{
			try
			{
				// The benchmark flag only changes which child node is read; the parsing after that
				// is the same for both.
				string sNodeName = "CompaundAccountInformation";
				if (bBenchmark)
					sNodeName = "CompaundBenchmarkInformation";
				XmlNode nodeCompaundAccountInformation= root.SelectSingleNode (sNodeName);
				if (nodeCompaundAccountInformation == null)
				{
					MessageBox.Show("Cannot find node "+sNodeName+" in Portfolio/Report Description", "PortfolioFile", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return false;
				}
				XmlNode nodeMembershipOfPotfolio = nodeCompaundAccountInformation.SelectSingleNode ("MembershipOfPotfolio");
				if (nodeMembershipOfPotfolio != null)
				{
					// Dates are read first so SSDate and m_Model are set even when the name nodes
					// are missing.
					PortfolioDates(nodeMembershipOfPotfolio);  
					XmlNode node = null;
					node = nodeMembershipOfPotfolio.SelectSingleNode ("GroupName");
					if (node != null)
					{
						this.ManagerName = node.InnerText.Trim();
					}
					node = nodeMembershipOfPotfolio.SelectSingleNode ("SubGroupName");
					if (node != null)
					{
						// Upper-casing before the replace means the marker word is matched in any
						// case, and the stored client name is upper-case.
						string sCleint = node.InnerText.ToUpper();
						sCleint = sCleint.Replace("AMPERSAND", "&");
						this.Name = sCleint;
						// The client name doubles as the code until a PortfolioCode node overrides
						// it.
						this.PortfolioCode = this.Name;
					}
					node = nodeMembershipOfPotfolio.SelectSingleNode ("PortfolioCode");
					if (node != null)
					{
						string sAccount = node.InnerText.ToUpper().Replace("AMPERSAND", "&");
						// Example: "agg" becomes "AGG" and marks the portfolio as aggregate; any
						// other code, such as "ACC1", is stored as the portfolio code.
						this.m_Aggregate = (sAccount == "AGG" || sAccount == "A") ;
						if (this.m_Aggregate )
						{
							// Name here holds SubGroupName when that node was present, or whatever
							// value Name had before this call.
							this.PortfolioCode = this.Name;
							this.ManagerName = "";
							this.Name = "";
						}
						else
							this.PortfolioCode = sAccount;
					}
				}

				// Reset on every call so values from an earlier description do not survive; they
				// are refilled only for non-aggregate portfolios.
				this.CompanyName = "";
				this.PortfolioDesc = "";
				XmlNode nodePortfoliosInformation = nodeCompaundAccountInformation.SelectSingleNode ("PortfoliosInformation");
				if (nodePortfoliosInformation != null)
				{
					XmlNode node = nodePortfoliosInformation.SelectSingleNode ("OwnerName");
					if (node != null && ! m_Aggregate )
					{
						this.CompanyName = node.InnerText.Trim();
						this.CompanyName = this.CompanyName.Replace("AMPERSAND" , "&");
					}
					node = nodePortfoliosInformation.SelectSingleNode ("PortfolioDescription");
					if (node != null && ! m_Aggregate )
					{
						this.PortfolioDesc = node.InnerText.Trim();
						this.PortfolioDesc = this.PortfolioDesc.Replace("AMPERSAND" , "&");
					}
				}
				return DataFromPortfolio(nodeCompaundAccountInformation, bBenchmark );
			}
			catch (Exception ex)
			{
				// Any exception, including one raised by DataFromPortfolio, shows a message box
				// and returns false instead of propagating.
				MessageBox.Show("PortfolioFile Error: " + CommonFunctions.ErrorDescription ( ex ),"Run Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return false;
			}

		}
		public int NumberTickers()
		{
			// Unlike InputTickersCount, an index reports its real number of entries here.
			if (this.Tickers == null)
				return 0;
			return Tickers.Count;
		}

		protected static double MinMax( ArrayList array, bool bMin)
		{
			// Elements must be boxed doubles or the foreach cast throws. The first element seeds
			// the result; for {3, 1, 2} the minimum is 1 and the maximum is 3.
			if ( array.Count == 0)
				return NA_FLOAT;

			double dReturn = 0f;
			bool first = true;

			foreach (double f in array)
			{
				if (first)
				{
					dReturn = f;
					first = false;
				}
				else if (bMin) 
				{
					if (dReturn > f)
						dReturn = f;
				} 
				else 
				{
					if (dReturn < f)
						dReturn = f;
				}

			}
			return dReturn;
		}

		protected static double Mean( ArrayList array)
		{
			// Example: {2, 4, 9} gives 15 / 3 = 5.
			if ( array.Count == 0)
				return NA_FLOAT;
			return Total(array)/array.Count;
		}

		protected static double Total( ArrayList array)
		{
			// An empty list gives NA_FLOAT rather than 0, and callers such as WeightedTotal check
			// for that value.
			if ( array.Count == 0)
				return NA_FLOAT;

			double dReturn = 0f;
			for (int i=0; i<array.Count ; i++)
			{
				dReturn = dReturn + (double)array[i];            
			}
			return dReturn;
		}

		protected static double StandardDeviation( ArrayList array)
		{
			// Knuth's online algorithm to calculate variance
			double M = 0;
			double S = 0;
			int k = 1;
			foreach (double n in array)
			{
				double tmpM = M;
				M += (n - tmpM) / (double)k;
				S += (n - tmpM) * (n - M);
				k++;
			}
			// k ends at n + 1, so this divides by n, the population deviation. For {2, 4}: after
			// 2, M = 2 and S = 0; after 4, M = 3 and S = 2, giving sqrt(2 / 2) = 1. An empty list
			// gives 0 / 0, which is NaN rather than NA_FLOAT.
			return Math.Sqrt(S/((double)k-1));
		}

		protected static double WeightedTotal( ArrayList array, ArrayList weights)
		{
			// weights needs at least as many entries as array. Example: values {10, 20} with
			// weights {1, 3} give (10 + 60) / 4 = 17.5; weights that total 0 give NA_FLOAT.
			if ( array.Count == 0) return NA_FLOAT;

			double dReturn = 0f;
			double divider;

			for (int i=0; i<array.Count ; i++)
			{
				dReturn = dReturn + (double)array[i] * (double)weights[i];            
			}
			divider = Total(weights);
			if (divider != 0 && divider != NA_FLOAT)
			{
				dReturn = dReturn/divider; 
				return dReturn;
			}

			return NA_FLOAT;
		}

		protected static double Median(ArrayList array)
		{
			// Sorts the caller's list in place, so its order changes. An empty list throws,
			// because size / 2 - 1 is -1.
			array.Sort();
			double dReturn = 0f;
			int size = array.Count;

			if (size%2 == 0)
			{
				// Even count example: {5, 1, 3, 2} sorts to 1, 2, 3, 5, and (2 + 3) / 2 gives 2.5.
				double a = (double)array[size/2 -1];
				double b = (double)array[size/2];
				dReturn =(a+b)/2;
			}
			else
			{
				dReturn = (double)array[size/2];
			}
			return dReturn;
		}

		public ArrayList GetAllTickers(TypeDescr tdesc, TickerData.PORTFOLIO_ITEMS nPortItemNumber)
		{
			// Returns null when there are no tickers at all, and an empty list when there are
			// tickers but none match.
			if (this.Tickers.Count == 0)
				return null;
			string sKey = tdesc.Name ;
			TickerData td;
			ArrayList allTickers = new ArrayList ();
			string sValue;

			foreach (DictionaryEntry de in this.Tickers )
			{
				td = (TickerData) de.Value ;
				sValue = td.GetInputValue (nPortItemNumber);
				if (sValue == "")
				{
					// An empty input value counts as a match only for the unclassified
					// description, whose own name is then used as the value.
					if (tdesc.Unclass)
						sValue = tdesc.Name;
					else
						continue;
				}
				if (sValue == sKey)
				{
					allTickers.Add ( td );
				}
			}

			return allTickers;
		}

		public ArrayList GetAllTickers(TypeDescr tdesc, TickerData.PORTFOLIO_ITEMS nPortItemNumber, SortedList slMap)
		{
			if (this.Tickers.Count == 0)
				return null;
			string sKey = tdesc.Name ;
			TickerData td;
			ArrayList allTickers = new ArrayList ();
			string sValue;

			foreach (DictionaryEntry de in this.Tickers )
			{
				td = (TickerData) de.Value ;
				// Tickers already marked Used, for example by GetAllStocksGroups, are skipped so a
				// holding is not placed in two groups.
				if (td.Used)
					continue;
				sValue = td.GetInputValue (nPortItemNumber);
				if (sValue == "")
				{
					if (tdesc.Unclass)
						sValue = tdesc.Name;
					else
						continue;
				}
				if (!slMap.ContainsKey (sValue))
				{
					// A value missing from slMap falls into the unclassified description. slMap
					// must then contain tdesc.Name itself, because that name is looked up on the
					// next line.
					if (tdesc.Unclass)
						sValue = tdesc.Name;
					else
						continue;
				}

				// The raw value is mapped first and then compared: with slMap {"X" -> "Equity"}, a
				// ticker whose value is "X" matches a description named "Equity".
				if (sKey == slMap[sValue].ToString ())
				{
					allTickers.Add ( td );
				}
			}

			return allTickers;
		}

		public ArrayList GetAllTickers()
		{
			// Returns null when empty; otherwise every ticker is listed in sorted key order.
			if (this.Tickers.Count == 0)
				return null;
			TickerData td;
			ArrayList allTickers = new ArrayList ();

			foreach (DictionaryEntry de in this.Tickers )
			{
				td = (TickerData) de.Value ;
				allTickers.Add ( td );
			}
			return allTickers;
		}

		public TickerData GetTickerData(string sTicker)
		{
			if (this.Tickers == null)
				return null;
			// The lookup is exact and the keys are upper-case, so callers must pass the ticker in
			// upper case.
			if (this.Tickers.ContainsKey( sTicker ))
				return (TickerData) this.Tickers[ sTicker ];
			return null;
		}

		protected virtual bool DataFromPortfolio( System.Xml.XmlNode nodeCompaundAccountInformation, bool bBenchmark  )
		{
			try
			{
				XmlNode nodeAccountContext = nodeCompaundAccountInformation.SelectSingleNode ("AccountContext");
				if (nodeAccountContext == null)
				{
					if (bBenchmark)
						MessageBox.Show("Cannot find node AccountContext for Benchmark in file Portfolio/Report Description", "PortfolioFile", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					else
						MessageBox.Show("Cannot find node AccountContext for Portfolio in file Portfolio/Report Description", "PortfolioFile", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return false;
				}
				// The snapshot nodes are passed to InputWeight, which creates the tickers and adds
				// up their weights.
				XmlNodeList nodePortfolioDailySnapShot = nodeAccountContext.SelectNodes ("PortfolioDailySnapShot");
				if (nodePortfolioDailySnapShot == null)
				{
					if (bBenchmark)
						MessageBox.Show("Cannot find node PortfolioDailySnapShot for Benchmark in flile Portfolio/Report Description", "PortfolioFile", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					else
						MessageBox.Show("Cannot find node PortfolioDailySnapShot for Portfolio in flile Portfolio/Report Description", "PortfolioFile", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return false;
				}
				double InputTickerWeight = InputWeight(nodePortfolioDailySnapShot);

				// Runs only after every ticker is read, because IsHasSecCode looks at all of them;
				// when no ticker has a code, each one gets the Advent security type.
				if (! this.IsHasSecCode())
				{
					foreach (DictionaryEntry de in Tickers)
					{
						((TickerData) de.Value).AdvAdventSecType ();
					}
				}
				// Weights 0.25 and 0.75 sum to 1.0, so they become 25 and 75; weights that already
				// sum to about 100 are left unchanged.
				if (InputTickerWeight < 1.1f)
				{
					// need * 100
					this.MultWeightOn(100);
				}
				return true;
			}
			catch (Exception ex)
			{
				MessageBox.Show("PortfolioFile Error: " + CommonFunctions.ErrorDescription ( ex ),"Run Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return false;
			}

		}

		protected double InputWeight(System.Xml.XmlNodeList nodePortfolioDailySnapShot )
		{
			TickerData td;
			string sTicker;
			double InputTickerWeight = 0.0f;
			double fTickerInputWeight;
			foreach (System.Xml.XmlNode ticker in nodePortfolioDailySnapShot)
			{
				// Each snapshot needs a Ticker child or this line throws, and
				// PortfolioDescription's handler then reports the failure.
				sTicker = ticker["Ticker"].InnerText.Trim();
				if (sTicker != null && sTicker != "")
				{
					td = new TickerData(sTicker);
					// A ticker already read keeps its first entry; a repeat adds neither data nor weight.
					if (this.AddTicker(td) == td)
					{
						this.TickerDataFromPortfolio(ticker, td, out fTickerInputWeight );
						InputTickerWeight = InputTickerWeight + fTickerInputWeight;            
					}
				}
			}
			return InputTickerWeight;
		}

		protected PorfolioItemValue ExtractAndAddStringPortfolioItem(SortedList sl , System.Xml.XmlNode ticker, string sItemCode, TickerData.PORTFOLIO_ITEMS nItemNumber)
		{
			double fItem;
			// Text item: zeros are kept, nothing is parsed, and the out value stays NA_FLOAT.
			return ExtractAndAddPortfolioItem (sl , ticker, sItemCode, nItemNumber, out fItem, false, false, false, false);
		}

		protected PorfolioItemValue ExtractAndAddPortfolioItem(SortedList sl , System.Xml.XmlNode ticker, string sItemCode, TickerData.PORTFOLIO_ITEMS nItemNumber, out double fItem)
		{
			// Numeric item that drops zeros: "0", "0.0", "0.00" or any value that parses to 0 is
			// not stored.
			return ExtractAndAddPortfolioItem ( sl ,ticker, sItemCode, nItemNumber, out fItem, true, true, false, false);
		}

		protected PorfolioItemValue ExtractAndAddNumericPortfolioItemIncluding0(SortedList sl , System.Xml.XmlNode ticker, string sItemCode, TickerData.PORTFOLIO_ITEMS nItemNumber, out double fItem)
		{
			// Numeric item that keeps zero values.
			return ExtractAndAddPortfolioItem (sl , ticker, sItemCode, nItemNumber, out fItem, false, true, false, false);
		}

		protected PorfolioItemValue ExtractAndAddNumericPortfolioItemIncluding0Mult100(SortedList sl , System.Xml.XmlNode ticker, string sItemCode, TickerData.PORTFOLIO_ITEMS nItemNumber, out double fItem)
		{
			// Numeric item that keeps zeros and is scaled by 100, so "0.25" is stored as "25".
			return ExtractAndAddPortfolioItem (sl , ticker, sItemCode, nItemNumber, out fItem, false, true, false, true);
		}

		protected PorfolioItemValue ExtractAndAddPortfolioItem(SortedList sl , System.Xml.XmlNode ticker, string sItemCode, TickerData.PORTFOLIO_ITEMS nItemNumber, out double fItem, bool bSkip0, bool bNumber, bool bDate, bool bMult100)
		{
			PorfolioItemValue ir = null;
			fItem = NA_FLOAT;
			// For aggregate portfolios, items that make no sense there return null, and the out
			// value stays NA_FLOAT.
			if (this.m_Aggregate && !TickerData.IsMakeSenseForAggPortf ( nItemNumber ))
				return null;

			string sItem = "";
			sItem = ExtractPortfolioItem(ticker,sItemCode,out fItem, bSkip0,bNumber, bDate, bMult100);
			if (sItem  != "")
			{
				ir = new PorfolioItemValue ( nItemNumber,sItem ); 
				// The first value stored for an item number wins; a duplicate returns null, yet
				// fItem still carries the newly parsed number.
				if (!sl.ContainsKey (ir.PorfolioItemNumber ))
				{
					sl.Add (ir.PorfolioItemNumber ,ir);
				}
				else
					return null;
			}
			return ir;
		}

		protected string ExtractPortfolioItem(System.Xml.XmlNode ticker, string sItemCode, out float fItem, bool bSkip0, bool bNumber, bool bDate, bool bMult100)
		{
			double fItem1;
			string sP1 = ExtractPortfolioItem(ticker,sItemCode,out fItem1,  bSkip0, bNumber, bDate, bMult100);
			// Narrows the double result to float, so precision is lost beyond about seven digits.
			fItem = (float) fItem1;
			return sP1;
		}

		protected string ExtractStringPortfolioItem(System.Xml.XmlNode ticker, string sItemCode)
		{
			double fItem1;
			return ExtractPortfolioItem(ticker,sItemCode,out fItem1,  false, false, false, false);
		}

		protected string ExtractPortfolioItem0(System.Xml.XmlNode ticker, string sItemCode, out float fItem, bool bSkip0, bool bNumber, bool bDate, bool bMult100)
		{
			string sItem = ExtractPortfolioItem(ticker,sItemCode,out fItem,bSkip0, bNumber, bDate, bMult100);
			// Reports a missing or rejected number as 0 rather than NA_FLOAT, while the returned
			// text stays "".
			if (fItem == NA_FLOAT)
				fItem = 0f;
			return sItem;
		}

		protected string ExtractPortfolioItem(System.Xml.XmlNode ticker, string sItemCode, out double fItem, bool bSkip0, bool bNumber, bool bDate, bool bMult100)
		{
			fItem = NA_FLOAT;
			// A missing element returns "" with fItem left at NA_FLOAT.
			System.Xml.XmlElement element = ticker[sItemCode];
			string sItem = "";
			if (element != null)
			{
				sItem = element.InnerText.Trim();
				if (bSkip0)
				{
					// Literal zero text is dropped before any parsing, so fItem stays NA_FLOAT in
					// this case.
					if (sItem == "0" || sItem == "0.0" || sItem == "0.00")
					{
						sItem = "";
						return sItem;
					}
				}
				// When both flags are set, the date branch wins, and the number flag is ignored.
				if (bDate)
				{
					string sDate;
					if (IsSetDate(sItem, out sDate))
						sItem = sDate;
					else
						sItem = "";
				}
				else if (bNumber)
				{
					if (!PorfolioItemValue.IsSet(sItem, out fItem))
						sItem = "";
					else
					{
						// A zero such as "0.000", which passes the literal check, is dropped here,
						// but fItem is left at 0 instead of NA_FLOAT.
						if (bSkip0)
							if (fItem == 0)
								sItem = "";
						if (sItem != "")
							if (bMult100)
							{
								fItem = fItem *100.0;
								// The text is rebuilt from the scaled double, so its format
								// follows double.ToString and no longer the source text.
								sItem = fItem.ToString ();
							}
					}
				}
			}
			return sItem;
		}

		/// <param name="td">The data from report</param>
		protected virtual void TickerDataFromPortfolio(System.Xml.XmlNode ticker, TickerData td, out double dTickerInputWeight)
		{
			// Fills td's item list from one snapshot node in a fixed order. The out weight is
			// td.InputDoubleWeight, and it is taken only when the weight element was stored.
			PorfolioItemValue ir;
			SortedList slTickerPorfolioItems = td.TickerPorfolioItems;
			dTickerInputWeight = 0f;

			double fShares = NA_FLOAT;
			double fPrice = NA_FLOAT;
			double fMarketValueShares = NA_FLOAT;
			double fCostBasis = NA_FLOAT;
			double fCostBasisPerShare = NA_FLOAT;
			double fCurrentMarketValue = NA_FLOAT;

			ir = ExtractAndAddNumericPortfolioItemIncluding0 ( slTickerPorfolioItems, ticker, "Shares", TickerData.PORTFOLIO_ITEMS.SHARES_ITEM, out fShares);

			double f;
			ir = ExtractAndAddPortfolioItem ( slTickerPorfolioItems, ticker, "IRR", TickerData.PORTFOLIO_ITEMS.IRR, out f, false, true, false, false);

			ir = ExtractAndAddNumericPortfolioItemIncluding0 ( slTickerPorfolioItems, ticker, this.m_WeightTag, TickerData.PORTFOLIO_ITEMS.WEIGHT_ITEM,out f);
			if (ir != null)
			{
				dTickerInputWeight = td.InputDoubleWeight;
			}
			ExtractAndAddStringPortfolioItem ( slTickerPorfolioItems ,ticker, "SecurityCUSIP", TickerData.PORTFOLIO_ITEMS.CUSIP);

			ExtractAndAddPortfolioItem ( slTickerPorfolioItems ,ticker, "LastPurchaseDate", TickerData.PORTFOLIO_ITEMS.LAST_PURCHASE_DATE, out f, false, false, true, false);

            ExtractAndAddPortfolioItem(slTickerPorfolioItems, ticker, "FirstPurchaseDate", TickerData.PORTFOLIO_ITEMS.FIRST_PURCHASE_DATE, out f, false, false, true, false);
			ir = ExtractAndAddStringPortfolioItem( slTickerPorfolioItems , ticker, "SecurityName", TickerData.PORTFOLIO_ITEMS.COMPANY_NAME);
			if (ir != null)
			{
				ir.InputValue = ir.InputValue.ToUpper ();
			}

			ir = ExtractAndAddStringPortfolioItem( slTickerPorfolioItems , ticker, "TickerType", TickerData.PORTFOLIO_ITEMS.TICKER_TYPE);
			// Correct Type
			string sTickerType = "";
			if (ir != null)
			{
				sTickerType = ir.InputValue ;
				// Only the exact text "Stock" is mapped to the stock type; any other type text is
				// kept as given.
				if (sTickerType != "" && sTickerType == "Stock")
				{
					ir.InputValue = GroupBy.DORVERA_STOCK.Name ;
				}
			}

			ir = ExtractAndAddPortfolioItem ( slTickerPorfolioItems, ticker, "CostBasisTotal", TickerData.PORTFOLIO_ITEMS.COST_BASIC_TOTAL_ITEM, out fCostBasis);

			ir = ExtractAndAddPortfolioItem ( slTickerPorfolioItems, ticker, "CostBasisPerShare", TickerData.PORTFOLIO_ITEMS.COST_BASIC_PER_SHARE, out fCostBasisPerShare);
			ir = ExtractAndAddPortfolioItem ( slTickerPorfolioItems, ticker, "Price", TickerData.PORTFOLIO_ITEMS.PRICE_ITEM, out fPrice);

			// ir is null when Price is missing, non-numeric, zero or a duplicate; a cash line then
			// gets a price of 1.
			if (ir == null && sTickerType == "Cash")
			{
				fPrice = 1;
				ir = new PorfolioItemValue ( TickerData.PORTFOLIO_ITEMS.PRICE_ITEM, "1"); 
				slTickerPorfolioItems.Add (ir.PorfolioItemNumber ,ir);

				// Because SHARES_ITEM may already exist, with a "0" value, the stored item can
				// stay unchanged while fShares still takes the market value parsed here.
				if (fShares == NA_FLOAT || fShares == 0)
				{
					ir = ExtractAndAddNumericPortfolioItemIncluding0 ( slTickerPorfolioItems, ticker, "EndingMarketValue", TickerData.PORTFOLIO_ITEMS.SHARES_ITEM, out fShares);
				}
			}

			ir = ExtractAndAddPortfolioItem ( slTickerPorfolioItems,ticker, "EndingMarketValue", TickerData.PORTFOLIO_ITEMS.MARKET_VALUE, out fMarketValueShares);

			// Example: 100 shares at a price of 25 give a calculated portfolio value of 2500.
			if (fPrice != NA_FLOAT && fShares != NA_FLOAT)
			{
				fCurrentMarketValue = fShares * fPrice;
				ir = new PorfolioItemValue ( TickerData.PORTFOLIO_ITEMS.PORTFOLIO_VALUE_ITEM); 
				ir.CalculatedDoubleValue = fCurrentMarketValue;
				slTickerPorfolioItems.Add (ir.PorfolioItemNumber ,ir);
			}


			// Return items drop zero values, while the matching weight items keep zeros and are
			// scaled by 100.
			ir = ExtractAndAddPortfolioItem ( slTickerPorfolioItems ,ticker, "QuarterlyTimeWeightedReturn", TickerData.PORTFOLIO_ITEMS.QTR_TWR,out f);
			ir = ExtractAndAddNumericPortfolioItemIncluding0Mult100 ( slTickerPorfolioItems , ticker, "QuarterlyWeights", TickerData.PORTFOLIO_ITEMS.QTR_WEIGHT, out f);

			ir = ExtractAndAddPortfolioItem ( slTickerPorfolioItems ,ticker, "MonthlyTimeWeightedReturn", TickerData.PORTFOLIO_ITEMS.MON_TWR,out f);
			ir = ExtractAndAddNumericPortfolioItemIncluding0Mult100 ( slTickerPorfolioItems , ticker, "MonthlyWeights", TickerData.PORTFOLIO_ITEMS.MON_WEIGHT, out f);

			ir = ExtractAndAddPortfolioItem ( slTickerPorfolioItems ,ticker, "DailyTimeWeightedReturn", TickerData.PORTFOLIO_ITEMS.DAYLY_TWR,out f);

			ir = ExtractAndAddPortfolioItem ( slTickerPorfolioItems ,ticker, "YTDTimeWeightedReturns", TickerData.PORTFOLIO_ITEMS.YTD_TWR,out f);
			ir = ExtractAndAddNumericPortfolioItemIncluding0Mult100 ( slTickerPorfolioItems , ticker, "YTDWeights", TickerData.PORTFOLIO_ITEMS.YTD_WEIGHT, out f);

			ir = ExtractAndAddPortfolioItem ( slTickerPorfolioItems ,ticker, "QTDTimeWeightedReturns", TickerData.PORTFOLIO_ITEMS.QTD_TWR,out f);
			ir = ExtractAndAddNumericPortfolioItemIncluding0Mult100 ( slTickerPorfolioItems , ticker, "QTDWeights", TickerData.PORTFOLIO_ITEMS.QTD_WEIGHT, out f);

			ir = ExtractAndAddPortfolioItem ( slTickerPorfolioItems ,ticker,"MTDTimeWeightedReturns", TickerData.PORTFOLIO_ITEMS.MTD_TWR,out f);
			ir = ExtractAndAddNumericPortfolioItemIncluding0Mult100 ( slTickerPorfolioItems , ticker, "MTDWeights", TickerData.PORTFOLIO_ITEMS.MTD_WEIGHT, out f);

			ir = ExtractAndAddStringPortfolioItem ( slTickerPorfolioItems ,ticker, "SecurityTypeCode", TickerData.PORTFOLIO_ITEMS.SEC_TYPE_CODE);
			if (ir != null)
			{
				// Security type codes are stored in lower case so later comparisons do not depend
				// on case.
				ir.InputValue = ir.InputValue.ToLower();
			}

			// The reported market value is preferred over shares times price, and a zero cost
			// basis is skipped. Example: market value 1200 and cost 1000 give (1200 - 1000) * 100
			// / 1000 = 20.
			if (fCostBasis != NA_FLOAT)
			{
				if (fCostBasis != 0)
				{
					if (fMarketValueShares != NA_FLOAT)
					{
						ir = new PorfolioItemValue ( TickerData.PORTFOLIO_ITEMS.GAIN_PERCENT_COST, ((fMarketValueShares - fCostBasis)*100.0/fCostBasis).ToString ( )); 
						slTickerPorfolioItems.Add (ir.PorfolioItemNumber ,ir);
					}
					else if (fCurrentMarketValue != NA_FLOAT)
					{
						ir = new PorfolioItemValue ( TickerData.PORTFOLIO_ITEMS.GAIN_PERCENT_COST, ((fCurrentMarketValue - fCostBasis)*100.0/fCostBasis).ToString ( )); 
						slTickerPorfolioItems.Add (ir.PorfolioItemNumber ,ir);
					}
				}
			}

			// Gain is measured against market value here. With the same numbers, 200 * 100 / 1200
			// gives about 16.67, and a zero market value is skipped.
			if (fCostBasis != NA_FLOAT)
			{
				if ( fMarketValueShares != NA_FLOAT && fMarketValueShares != 0)
				{
					ir = new PorfolioItemValue ( TickerData.PORTFOLIO_ITEMS.GAIN_PERCENT_MV, ((fMarketValueShares - fCostBasis)*100.0/fMarketValueShares).ToString ( ) ); 
					slTickerPorfolioItems.Add (ir.PorfolioItemNumber ,ir);
				}
				else if ( fCurrentMarketValue != NA_FLOAT && fCurrentMarketValue != 0)
				{
					ir = new PorfolioItemValue ( TickerData.PORTFOLIO_ITEMS.GAIN_PERCENT_MV, ((fCurrentMarketValue - fCostBasis)*100.0/fCurrentMarketValue).ToString ( ) ); 
					slTickerPorfolioItems.Add (ir.PorfolioItemNumber ,ir);
				}
			}


			// A plain difference: 1200 - 1000 gives 200. No zero check is needed because nothing
			// is divided.
			if (fCostBasis != NA_FLOAT)
			{
				if ( fMarketValueShares != NA_FLOAT)
				{
					ir = new PorfolioItemValue ( TickerData.PORTFOLIO_ITEMS.GAIN_MV, ( fMarketValueShares - fCostBasis).ToString ( ) ); 
					slTickerPorfolioItems.Add (ir.PorfolioItemNumber ,ir);
				}
				else if ( fCurrentMarketValue != NA_FLOAT)
				{
					ir = new PorfolioItemValue ( TickerData.PORTFOLIO_ITEMS.GAIN_MV, ( fCurrentMarketValue - fCostBasis).ToString ( ) ); 
					slTickerPorfolioItems.Add (ir.PorfolioItemNumber ,ir);
				}
			}
		}

		private bool IsSetDate(string sValue, out string sDate)
		{
			sDate = "";
			System.DateTime da = System.DateTime.Today;
			// Empty text and "0" count as no date; any other parseable text is reformatted.
			if (sValue == "" || sValue == "0")
				return false;

			if (!DateTime.TryParse(sValue, out da))
			{
				return false;
			}
			// Two-digit month and day with a four-digit year; the "/" in the format is replaced by
			// the current culture's date separator.
			sDate = da.ToString("MM/dd/yyyy");
			return true;
		}
		protected bool IsNotCashItem(TickerData.PORTFOLIO_ITEMS itm_number)
		{
			// True only for the cost-basis, share-count and three gain items.
			return (itm_number == TickerData.PORTFOLIO_ITEMS.COST_BASIC_TOTAL_ITEM || 
				itm_number == TickerData.PORTFOLIO_ITEMS.SHARES_ITEM || 
				itm_number == TickerData.PORTFOLIO_ITEMS.COST_BASIC_PER_SHARE || 
				itm_number == TickerData.PORTFOLIO_ITEMS.GAIN_PERCENT_COST || 
				itm_number == TickerData.PORTFOLIO_ITEMS.GAIN_PERCENT_MV || 
				itm_number == TickerData.PORTFOLIO_ITEMS.GAIN_MV );
		}

		protected void SetIndex(string sAssetsType, ref SortedList sl, string sWord)
		{
			// The old entry is removed first, so a failed search leaves no entry and GetIndex then
			// returns -1.
			if (sl.ContainsKey( sAssetsType ))
				sl.Remove( sAssetsType );
			int iIndex = this.FindItemIndexStartWith( sAssetsType, sWord);
			if ( iIndex != -1)
				sl.Add( sAssetsType , iIndex );
		}

		protected int GetIndex(string sAssetsType, SortedList sl)
		{
			// Values must be boxed ints; a missing key, a null value or a stored -1 all give -1.
			if (!sl.ContainsKey( sAssetsType ))
				return -1;
			if (sl[ sAssetsType ] == null)
				return -1;
			if (((int)sl[ sAssetsType ]) == -1)
				return -1;
			return (int) sl[ sAssetsType ];
		}

		protected int FindItemIndexStartWith(string sAssetsType, string item)
		{
			if (!m_dataColumns.ContainsKey ( sAssetsType ))
				return -1;

			string[] aDataColumns = (string[])m_dataColumns [ sAssetsType ];
			if (aDataColumns == null)
				return -1;
			// Case-insensitive prefix match: columns {"Ticker", "Weight %"} searched for "weight"
			// give 1, and the first matching column wins.
			for (int i=0;i<aDataColumns.Length;i++)
			{
				if (aDataColumns[i].StartsWith (item , StringComparison.CurrentCultureIgnoreCase ))
					return i;
			}
			return -1;
		}

		protected internal abstract bool IsInputWeight();

		public virtual void SetDataColumns(string sAssetsType, string[] aDataColumns)
		{
			// A later call replaces the column array for that asset type; the array is stored by
			// reference.
			if (m_dataColumns.ContainsKey ( sAssetsType ))
				m_dataColumns.Remove( sAssetsType );
			m_dataColumns.Add (sAssetsType , aDataColumns );
		}

		public SortedList GetAllStocksGroups(bool bMarkUsed)
		{
			string sCode, sKey;
			// Only tickers whose type is empty or equal to this first default type are grouped.
			string sUnclassKeyCode = GroupBy.DORVERA_TYPES[0].Name;
			SortedList slReturn = new SortedList ();
			TickerData td;
			ArrayList tickers;
			string sTypeAssetClass = "";

			foreach (DictionaryEntry de in this.Tickers )
			{
				td = ( TickerData ) de.Value ;
				// Tickers without Data are skipped, so this is meaningful only after data has been
				// filled in or SetNotRespondedTickers has run.
				if (td.Data == null)
					continue;

				sTypeAssetClass = td.TickerType(TickerData.PORTFOLIO_ITEMS.TICKER_TYPE);
				if (sTypeAssetClass != "" && sTypeAssetClass != sUnclassKeyCode)
					continue;


				sCode = td.Group;
				if (sCode == "")
					continue;

					// Tickers with the same group code share one list under the key built from the
					// default type and that code.
					sKey = BaseReport.ToKey(GroupBy.DORVERA_TYPES[0],sCode );
				if (slReturn.Contains(sKey ))
				{
					tickers = (ArrayList)slReturn[sKey ];
				}
				else
				{
					tickers = new ArrayList ();
					slReturn.Add (sKey , tickers);
				}
				tickers.Add ( td );
				// Passing false clears any earlier mark, which makes these tickers visible again
				// to the mapped GetAllTickers.
				td.Used = bMarkUsed;
			}

			if (slReturn.Count > 0)
				return slReturn;
			return null;
		}

		protected static string GetAssAggStatKey(string  sAssetsType, string sAggType)
		{
			// Example: asset type "A" with aggregate type "B" gives the key "A_B".
			return sAssetsType + "_" + sAggType;
		}

		protected static bool IsAggType(string  sKey, string sAggType)
		{
			return sKey.EndsWith ( "_" + sAggType ) ;
		}

		protected static bool IsAssetType(string  sKey, string sAssetsType, bool bCheckNotAll)
		{
			// Example: "X_ALL" checked for asset type "X" is true, but false when bCheckNotAll is
			// set.
			if (! sKey.StartsWith(sAssetsType + "_")) 
				return false;
			if (!bCheckNotAll)
				return true;
			return !sKey.EndsWith("_ALL");
		}
		
		protected static bool IsNotPortfolio(string sKey )
		{
			// Keys for all holdings never count as not-portfolio; any other key counts unless it
			// ends in "_ALL".
			if (sKey.StartsWith(GroupBy.DORVERA_ALL_HOLDINGS.Name +"_"))
				return false;
			return ! sKey.EndsWith("_ALL");
		}

		protected static void WriteXMLStartElement (string s)
		{
			writer.WriteStartElement (s); 
		}

		protected static void WriteXMLString (string s)
		{
			writer.WriteString (s); 
		}
		protected static void WriteXMLEndElement ()
		{
			writer.WriteEndElement (); 
		}

		protected static void WriteEndElement ()
		{
			// Writes the closing marker line and switches streaming off for this class and
			// TickerDataRA alike.
			sw.WriteLine("***-");
			WriteToStream = false;
		}
		protected static void WriteStartElement (string s, bool bWrite)
		{
			// With bWrite false, nothing is written and the streaming flag is left as it was.
			if (bWrite)
			{
				WriteToStream = true;
				sw.WriteLine("***\t"+s);
			}
		}
		protected static void WriteString (string s)
		{
			// Writes a tab-separated field only while streaming is on; WriteStreamCR ends the row.
			if (PortfolioDataBase.WriteToStream)
				sw.Write(s+"\t");
		}
		protected static void WriteStreamCR ()
		{
			if (PortfolioDataBase.WriteToStream)
				sw.WriteLine();
		}

		protected static void WriteStreamString (string s)
		{
			// Writes whether or not streaming is on, so sw must be assigned before any call.
			sw.WriteLine(s);
		}
	}
}
