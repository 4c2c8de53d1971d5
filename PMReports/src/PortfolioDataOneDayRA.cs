/*
 * Holds one day of holdings for a portfolio, benchmark or index, keyed by ticker in the inherited
 * Tickers list, and computes log-linked return attribution against a benchmark instance.
 * DataFromPortfolio reads the XML snapshot rows and hands each to TickerDataFromPortfolio, which
 * picks return and weight fields according to the RETURN_CALC and WEIGHT_CALC flags.
 * DataForTicker, DataForIndexTicker and SetNotRespondedTickers then merge database answers, and
 * CalcLogic picks each weight's price and share sources from the SetUseInput flags, so SetUseInput
 * must be called first. CalculateEffects and the per-ticker Calculate methods compare this
 * instance with a benchmark instance using the cached totals from CalculateTotal. The static
 * nodePrevPortfolioDailySnapShot carries the last parsed snapshot across all instances into the
 * next parse.
 */
using System;
using System.Collections;
using System.Xml;
using System.Windows.Forms;


namespace PMReports
{
	public class PortfolioDataOneDayRA : PortfolioDataBase
	{
		/// <summary>
		/// Return flags tested with HasFlag in TickerDataFromPortfolio; CALCIRR, IRR and TWR are
		/// checked in that order, so a later matching branch overwrites RAReturn set by an earlier
		/// one.
		/// </summary>
		protected RETURN_CALC m_ReturnType = RETURN_CALC.ZR;
		protected WEIGHT_CALC m_WeightType = WEIGHT_CALC.PVW;

		/// <summary>
		/// The return type is fixed at ZR here; only the weight flags come from the caller.
		/// </summary>
		public PortfolioDataOneDayRA(string index_name,WEIGHT_CALC wt):base(index_name)
		{
			m_ReturnType = RETURN_CALC.ZR;
			m_WeightType = wt;
		}

		public PortfolioDataOneDayRA(PortfolioDataBase.PORTFOLIO_TYPE type,RETURN_CALC rt,WEIGHT_CALC wt):base(type)
		{
			m_ReturnType = rt;
			m_WeightType = wt;
		}

		/// <summary>
		/// The finalizer passes true so ClearData also empties Tickers, not only each ticker's
		/// data.
		/// </summary>
		~PortfolioDataOneDayRA()
		{
			ClearData(true);
		}

		/// <summary>
		/// MemberwiseClone copies every field shallowly, so other reference fields stay shared with
		/// the source; only Tickers is replaced by a new list of copied TickerDataRA objects with
		/// their RA return cleared, under the same keys.
		/// </summary>
		public PortfolioDataOneDayRA DeepCopyWithoutReturn()
		{
			PortfolioDataOneDayRA pd = (PortfolioDataOneDayRA)this.MemberwiseClone();
			pd.Tickers = new SortedList();
			TickerDataRA t;
			for(int i=0;i<Tickers.Count;i++)
			{
				t = new TickerDataRA((TickerDataRA)Tickers.GetByIndex(i));
				t.ClearRAReturn();
				pd.Tickers.Add(Tickers.GetKey(i),t);
			}
			return pd;
		}

		/// <summary>
		/// On a parse failure TryParse sets dt to DateTime.MinValue, which the caller receives
		/// along with false.
		/// </summary>
		public override bool SSDateDate(ref DateTime dt)
		{
			if(DateTime.TryParse(SSDate, out dt))
				return true;
			return false;
		}

		/// <summary>
		/// Input-source flags read only by CalcLogic; each false flag means the value comes from
		/// the database response instead.
		/// </summary>
		private	bool	m_UseInputWeight = false;
		private	bool	m_UseInputShares = false;
		private	bool	m_UseInputPrice = false;
		private	bool	m_UseInputReturn = false;
		/// <summary>
		/// Input weight takes priority: when it is true the shares and price flags are forced
		/// false. Example: (true, true, true, false) leaves weight true, shares false, price false,
		/// return false, so CalcLogic keeps the parsed weight untouched.
		/// </summary>
		public void SetUseInput(bool bUseInputWeight,bool bUseInputShares,bool bUseInputPrice,bool bUseInputReturn)
		{
			m_UseInputWeight = bUseInputWeight;
			if(bUseInputWeight)
			{
				m_UseInputShares = m_UseInputPrice = false;
			}
			else
			{
				m_UseInputShares = bUseInputShares;
				m_UseInputPrice = bUseInputPrice;
			}
			m_UseInputReturn = bUseInputReturn;
		}
		/// <summary>
		/// Each ticker's data is always cleared, but the ticker list itself is emptied only for an
		/// index or from the finalizer, so a portfolio keeps its tickers for the next run.
		/// </summary>
		public override void ClearData(bool bDestructor)
		{
			groupCode = "";
			requestFields = -1;
			TickerDataRA td;
			
			foreach (DictionaryEntry p in Tickers)
			{
				td = (TickerDataRA)p.Value;
				if (td!=null)
					td.ClearData(bDestructor);
			}
			if ((IsIndex()) || bDestructor)
				Tickers.Clear();
		}
		/// <summary>
		/// An empty code stands for the whole portfolio and returns the cached totals with a null
		/// list. Otherwise it sums RACalcWeight and RAReturn times weight over tickers whose
		/// GroupNACash equals code, then turns percent into a fraction and divides by the group
		/// weight. Example: weights 0.2 and 0.3 with returns 5 and 10 give 1 + 3 = 4, 4 / 100 =
		/// 0.04, 0.04 / 0.5 = 0.08.
		/// </summary>
		private ArrayList GetSectorWeightReturn(string code,out double dSectorWeight, out double dSectorReturn)
		{
			dSectorWeight = 0.0;
			dSectorReturn = 0.0;
			bool bIsTotal = code=="" ? true : false;
			ArrayList alGroupTickers = bIsTotal ? null : new ArrayList();
			// With no tickers both outputs stay zero and null is returned before CalculateTotal
			// runs.
			if (Tickers==null || Tickers.Count==0)
				return null;
			string sGroup;
			TickerDataRA td;
			// Totals must be cached before the empty-code branch reads RATotalReturn and
			// RATotalWeight.
			CalculateTotal();
			if (bIsTotal)
			{
				dSectorReturn = this.RATotalReturn;
				dSectorWeight = this.RATotalWeight;
				return null;
			}
			foreach (DictionaryEntry p in Tickers)
			{
				td = (TickerDataRA)p.Value;
				sGroup = td.GroupNACash;
				// Tickers with an empty group never count toward any sector.
				if (sGroup != "")
				{
					if (sGroup == code)
					{
						dSectorWeight += td.RACalcWeight;
						// Each member's average weight is set to its calculated weight as a side
						// effect of this query.
						td.RAAverageWeight = td.RACalcWeight;
						alGroupTickers.Add(td);
						dSectorReturn += td.RAReturn * td.RACalcWeight;
					}
				}
			}
			dSectorReturn /= 100.0;
			if (dSectorWeight != 0)
				dSectorReturn /= dSectorWeight;

			// A sector return beyond ±99% is replaced only for single-ticker groups, using that
			// ticker's composite return as a fraction; groups of two or more keep the computed
			// value.
			if ((dSectorReturn < -0.99) || (dSectorReturn>0.99))
			{
				// we have an aberration
				if (alGroupTickers.Count == 1)
				{	// single ticker in the group:
					// use composite total return
					// instead of contribution to return
					td = (TickerDataRA)alGroupTickers[0];
					dSectorReturn = td.CompReturn/100;
				}
			}
			return alGroupTickers;
		}
		/// <summary>
		/// The total return is computed only while RATotalWeight is zero or less; afterwards the
		/// weight is pinned to 1.0, so later calls reuse the cached return until RATotalWeight is
		/// reset. Weights are taken as already normalized. Example: weights 0.4 and 0.6 with
		/// returns 2 and -1 percent give 0.8 - 0.6 = 0.2, then 0.2 / 100 = 0.002.
		/// </summary>
		public void CalculateTotal()
		{
			if (Tickers==null || Tickers.Count==0)
			{
				RATotalReturn = 0.0;
				RATotalWeight = 0.0;
			}
			if (RATotalWeight <= 0.0)
			{
				RATotalReturn = 0.0;
				TickerDataRA td;
				foreach (DictionaryEntry p in Tickers)
				{
					td = (TickerDataRA)p.Value;
					RATotalReturn += td.RAReturn * td.RACalcWeight;
				}
				RATotalReturn /= 100;
			}
			RATotalWeight = 1.0;
		}
		/// <summary>
		/// For an empty code this returns the cached total weight, which is 1.0 after
		/// CalculateTotal.
		/// </summary>
		public double GetSectorWeight(string code)
		{
			double dSectorReturn,dSectorWeight;
			GetSectorWeightReturn(code,out dSectorWeight,out dSectorReturn);
			return dSectorWeight;
		}
		/// <summary>
		/// Log-linking coefficient from the last CalculateEffects call that reached the formula;
		/// otherwise left at its earlier value.
		/// </summary>
		public double K;
		/// <summary>
		/// Splits a sector's excess over the benchmark into allocation, selection and interaction,
		/// each scaled by K = (ln(1+R) - ln(1+B)) / (R - B). Example: R = 0.05, B = 0.03 gives
		/// (0.04879 - 0.02956) / 0.02 ≈ 0.9616. The interaction term is added into both the total
		/// and the returned selection effect, so the caller receives two effects that sum to the
		/// total.
		/// </summary>
		public void CalculateEffects(string	code,
									PortfolioDataOneDayRA bench,
									out double dAllEFF,
									out double dSel_EFF,
									out double dTotalEFF, 
									out ArrayList alGroupTickers,
									out ArrayList alGroupTickersBenchmark,
									out double dSectorReturn, 
									out double dBenchSectorReturn,
									out double dSectorWeight,
									out double dBenchSectorWeight)	
		{
			dSectorWeight = 0;
			dBenchSectorWeight = 0;
			dSectorReturn = 0;
			dBenchSectorReturn = 0;
			dSel_EFF = dTotalEFF = dAllEFF = 0.0;

			CalculateTotal();
            alGroupTickers = GetSectorWeightReturn(code, out dSectorWeight, out dSectorReturn);
			alGroupTickersBenchmark = null;
			// Sector figures are still returned for both sides even when the effects below are
			// skipped.
			if (bench!=null)
				alGroupTickersBenchmark = bench.GetSectorWeightReturn(code,out dBenchSectorWeight,out dBenchSectorReturn);

			// Without a benchmark, or with equal totals, K would divide by zero, so all three
			// effects stay zero.
			if (bench == null || RATotalReturn - bench.RATotalReturn == 0)
				return;
			K =  (Math.Log(1+RATotalReturn) - Math.Log(1 + bench.RATotalReturn))/(RATotalReturn - bench.RATotalReturn);

			dAllEFF =  K * (dSectorWeight - dBenchSectorWeight)*(dBenchSectorReturn-bench.RATotalReturn); 
			dSel_EFF = K* (dSectorReturn - dBenchSectorReturn)* dBenchSectorWeight;
			double dFineTuningEffect =  K* (dSectorReturn - dBenchSectorReturn)*(dSectorWeight-dBenchSectorWeight);
			dTotalEFF = dAllEFF + dSel_EFF + dFineTuningEffect;	
			dSel_EFF += dFineTuningEffect;
		}
		
		/// <summary>
		/// Reads the AccountContext node and builds one TickerDataRA per snapshot row with a
		/// non-empty Ticker. Weights of added rows are summed for rescaling, and equal weighting
		/// replaces them under EW. Any exception, including a row with no Ticker element, is
		/// reported in a message box and yields false.
		/// </summary>
		protected override bool DataFromPortfolio(XmlNode nodeCompaundAccountInformation,bool bBenchmark)
		{
			try
			{
				// Extract Ticker data
				XmlNode nodeAccountContext = nodeCompaundAccountInformation.SelectSingleNode("AccountContext");
				if (nodeAccountContext == null)
				{
					if (bBenchmark)
						MessageBox.Show("Cannot find node AccountContext for Benchmark in file Portfolio/Report Description","PortfolioFile", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					else
						MessageBox.Show("Cannot find node AccountContext for Portfolio in file Portfolio/Report Description","PortfolioFile", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					return false; // fatal error
				}
				XmlNodeList nodePortfolioDailySnapShot = nodeAccountContext.SelectNodes("PortfolioDailySnapShot");
				if (nodePortfolioDailySnapShot == null)
				{
					if (bBenchmark)
						MessageBox.Show("Cannot find node PortfolioDailySnapShot for Benchmark in flile Portfolio/Report Description","PortfolioFile", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					else
						MessageBox.Show("Cannot find node PortfolioDailySnapShot for Portfolio in flile Portfolio/Report Description","PortfolioFile", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					return false; // fatal error
				}
				string ticker;
				TickerDataRA td;
                double dWeightSum = 0.0;
				foreach(XmlNode node in nodePortfolioDailySnapShot)
				{
					// A missing Ticker element makes node["Ticker"] null and throws here, which
					// the catch below turns into false.
					ticker = node["Ticker"].InnerText.Trim();
					if(ticker != null && ticker != "")
					{
						td = new TickerDataRA(ticker);
						TickerDataFromPortfolio(node,td);

						// The first row for a ticker wins; later duplicates are parsed but dropped
						// and left out of the weight sum.
						if(!Tickers.ContainsKey(td.Ticker))
						{
							Tickers.Add(td.Ticker.ToUpper(),td);
							dWeightSum += td.RACalcWeight;
						}
					}
				}
				if(m_WeightType.HasFlag(WEIGHT_CALC.PVAP) ||
					m_WeightType.HasFlag(WEIGHT_CALC.PVW) ||
					m_WeightType.HasFlag(WEIGHT_CALC.CALCWEIGHT))
				{
					// Rescaling by the reciprocal of the sum makes the weights add to 1 when the
					// input supplied weights. Example: raw weights 30 and 70 sum to 100, so 0.01
					// is passed to MultWeightOn.
					if(this.m_HasInputWeight && dWeightSum!=0)
					{
						MultWeightOn(1.0/dWeightSum);
					}
				}
				if (m_WeightType.HasFlag(WEIGHT_CALC.EW))
				{
					// EW overrides every weight read above and marks weights as input so
					// IsInputWeight reports true.
					EqWeight(Tickers.Count);
					m_HasInputWeight = true;
				}
				// Saved only after the loop, so during this parse TickerDataFromPortfolio still
				// sees the snapshot from the previous call.
				nodePrevPortfolioDailySnapShot = nodePortfolioDailySnapShot;
				return true;
			}
			catch(Exception e)
			{
				MessageBox.Show("PortfolioFile Error: " + CommonFunctions.ErrorDescription(e), "Run Report", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				return false;
			}
		}
		/// <summary>
		/// Gives every ticker 1/n as a float. Example: four tickers get 0.25 each; a zero count
		/// leaves weights unchanged.
		/// </summary>
		protected void EqWeight(int nCount)
		{
			if (nCount==0)
				return;
			float fWeight = 1.0f/nCount;
			foreach(DictionaryEntry de in Tickers)
			{
				TickerDataRA ticker = (TickerDataRA)de.Value;
				ticker.RACalcWeight = fWeight;
			}
		}
		
		/// <summary>
		/// Static, so one portfolio's or benchmark's snapshot becomes the previous snapshot for
		/// whichever instance parses next.
		/// </summary>
		public static XmlNodeList nodePrevPortfolioDailySnapShot = null;

		/// <summary>
		/// Set once any row supplies the field and not reset anywhere in this class; they drive
		/// IsInputWeight, SharesInPortfolio, PriceInPortfolio and ReturnInPortfolio.
		/// </summary>
		private bool m_HasInputWeight = false;
		private bool m_HasInputShares = false;
		private bool m_HasInputPrice = false;
		private bool m_HasReturn = false;
		/// <summary>
		/// Fills one ticker from a snapshot row: returns by flag in the order CALCIRR, IRR, TWR,
		/// then weight from computed value, the weight tag, or price times shares, each later
		/// source overwriting the earlier one. NA values fall back to 0 after each group of
		/// branches.
		/// </summary>
		private void TickerDataFromPortfolio(XmlNode ticker,TickerDataRA td)
		{
			td.RAReturn = (float)0;
			td.CompReturn = (float)0;

			string tag;
			float fBeginningMarketValue;
			tag = this.ExtractPortfolioItem(ticker,"BeginningMarketValue",out fBeginningMarketValue,false,true,false,false);
            float fSumOfAdditionalPurchases;
            tag = this.ExtractPortfolioItem0(ticker, "SumOfAdditionalPurchases", out fSumOfAdditionalPurchases, false, true, false, false);
            float fSumOfWithdrawSales;
            tag = this.ExtractPortfolioItem0(ticker, "SumOfWithdrawSales", out fSumOfWithdrawSales, false, true, false, false);
			float fEndingMarketValue;
            tag = this.ExtractPortfolioItem0(ticker, "EndingMarketValue", out fEndingMarketValue, false, true, false, false);
            if (m_ReturnType.HasFlag(RETURN_CALC.CALCIRR))
			{
                float fRealizedGainorLoss;
                tag = this.ExtractPortfolioItem0(ticker, "RealizedGainorLoss", out fRealizedGainorLoss, false, true, false, false);
                float fUnrealizedGainorLoss;
                tag = this.ExtractPortfolioItem0(ticker, "UnrealizedGainorLoss", out fUnrealizedGainorLoss, false, true, false, false);
                float fInterestPlusDividends;
                tag = this.ExtractPortfolioItem0(ticker, "InterestPlusDividends", out fInterestPlusDividends, false, true, false, false);
				// Return is gains, losses and income over the absolute capital base, as a percent.
				// Example: begin 1000, purchases 200, withdrawals -100, gains 55 give RAReturn 55
				// * 100 / 1100 = 5 and CompReturn 5500 / 1200 ≈ 4.58.
				if(fBeginningMarketValue != PortfolioDataBase.NA_FLOAT)
				{
                    if (fBeginningMarketValue + fSumOfAdditionalPurchases + fSumOfWithdrawSales != 0)
                        td.RAReturn = (fRealizedGainorLoss + fUnrealizedGainorLoss + fInterestPlusDividends) * 100 / Math.Abs(fBeginningMarketValue + fSumOfAdditionalPurchases + fSumOfWithdrawSales);
                    // When begin plus purchases is zero, both returns are zeroed, discarding the
                    // RAReturn just computed.
                    if (fBeginningMarketValue + fSumOfAdditionalPurchases != 0)
                        td.CompReturn = (fRealizedGainorLoss + fUnrealizedGainorLoss + fInterestPlusDividends) * 100 / Math.Abs(fBeginningMarketValue + fSumOfAdditionalPurchases);
					else
                    {   // edge case
						td.RAReturn = 0;
						td.CompReturn = 0;
                    }
                    // With a zero capital base RAReturn had no value of its own, so it copies the
                    // composite return.
                    if (fBeginningMarketValue + fSumOfAdditionalPurchases + fSumOfWithdrawSales == 0)
                    {
                        td.RAReturn = td.CompReturn;
                    }
                    // When 'Beginning Mkt Value' is 0 and Shrs is 'N' (blank) for both, Dorvera/Composite
                    // There should be % change in Price on that entry

                    if (fEndingMarketValue == 0 && nodePrevPortfolioDailySnapShot != null)
                    {
                        foreach (XmlNode n in nodePrevPortfolioDailySnapShot)
                        {
							// Only the first previous row with the same ticker is used, and a zero
							// share count or price keeps the return computed above.
							if (td.Ticker != n["Ticker"].InnerText.Trim())
								continue;
                            // use the absolute values for fSumOfWithdrawSales
                            float fShares;
                            tag = this.ExtractPortfolioItem0(n, "Shares", out fShares, false, true, false, false);
                            float fPrice;
                            tag = this.ExtractPortfolioItem0(n, "Price", out fPrice, false, true, false, false);
                            if (fShares == 0 || fPrice == 0)
                                break;
                            td.CompReturn = 100.0f * (Math.Abs(fSumOfWithdrawSales) / fShares / fPrice - 1.0f);
                            break;
                        }
                    }
                    m_HasReturn = true;
				}
				else
				{
					td.RAReturn = 0;
					td.CompReturn = 0;
				}
			}
            // IRR sets both returns, overwriting any CALCIRR result, and is skipped for aggregate
            // data.
            if (m_ReturnType.HasFlag(RETURN_CALC.IRR) && !m_Aggregate)
			{
				float	value=NA_FLOAT;
				tag = this.ExtractPortfolioItem(ticker,"IRR",out value,false,true,false,false);
				if(!m_HasReturn && tag != "")
					m_HasReturn = true;
				td.RAReturn = value;
                td.CompReturn = td.RAReturn;
			}
            // TWR replaces only RAReturn; CompReturn keeps whatever the earlier branches set.
            if (m_ReturnType.HasFlag(RETURN_CALC.TWR))
			{
				float	value=NA_FLOAT;
				tag = this.ExtractPortfolioItem(ticker,"DailyTimeWeightedReturn",out value,false,true,false,false);
				if(!m_HasReturn && tag != "")
					m_HasReturn = true;
				td.RAReturn = value;
			}
			if (td.RAReturn == NA_FLOAT)
				td.RAReturn = (float)0;
			if (td.CompReturn == NA_FLOAT)
				td.CompReturn = (float)0;
			// Get Weight
			td.RACalcWeight = (float)0;
			// Weight by capital base, the same absolute sum used as the CALCIRR denominator, when
			// a beginning value exists.
			if (m_WeightType.HasFlag(WEIGHT_CALC.CALCWEIGHT))
			{	// weights by value
				// MarketValue is calculated above
				if (fBeginningMarketValue != NA_FLOAT)
				{
					td.RACalcWeight = Math.Abs(fBeginningMarketValue + fSumOfAdditionalPurchases + fSumOfWithdrawSales);
					m_HasInputWeight = true;
				}
			}
			// Model portfolios always read the weight field named by m_WeightTag, replacing a
			// computed weight.
			if(m_WeightType.HasFlag(WEIGHT_CALC.PVW) || IsModel())
			{
				float	value=NA_FLOAT;
				tag = this.ExtractPortfolioItem(ticker,m_WeightTag,out value,false,true,false,false);
				if(!m_HasInputWeight && tag != "")
					m_HasInputWeight = true;
				td.RACalcWeight = value;
			}
			if (td.RACalcWeight == NA_FLOAT)
				td.RACalcWeight = (float)0;

			// Get CompanyName
			td.CompanyName = this.ExtractStringPortfolioItem(ticker,"SecurityName").ToUpper();
			td.TickerType = this.ExtractStringPortfolioItem(ticker,"TickerType");
			// The input label "Stock" is mapped to the stock group name so it matches the grouping
			// names.
			if (td.TickerType == "Stock")
				td.TickerType = GroupBy.DORVERA_STOCK.Name;

			if(m_WeightType.HasFlag(WEIGHT_CALC.PVAP) || m_WeightType.HasFlag(WEIGHT_CALC.PVZP) || m_WeightType.HasFlag(WEIGHT_CALC.PVW) || IsModel())
			{
				float	value = NA_FLOAT;
				tag = this.ExtractPortfolioItem(ticker,"Shares",out value,false,true,false,false);	
				if(!m_HasInputShares && tag != "")
					m_HasInputShares = true;
				td.InputShares = value;
				if(td.InputShares == NA_FLOAT)
					td.InputShares = 0.0f;		
			}
			// Under PVAP, once any row has supplied both shares and price, weight becomes price
			// times shares for every later row, so a row lacking either gets 0.
			if(m_WeightType.HasFlag(WEIGHT_CALC.PVAP) || IsModel())
			{			
				float	value = NA_FLOAT;
				tag = this.ExtractPortfolioItem(ticker,"Price",out value,false,true,false,false);	
				if(!m_HasInputPrice && tag != "")
					m_HasInputPrice = true;
				td.InputPrice = value;
				if(td.InputPrice == NA_FLOAT)
					td.InputPrice = 0.0f;
				if(m_HasInputShares && m_HasInputPrice && m_WeightType.HasFlag(WEIGHT_CALC.PVAP))
				{
					m_HasInputWeight = true;
					td.RACalcWeight = td.InputPrice * td.InputShares;
				}
			}
			// Cash is priced at 1, and missing shares are taken from the ending market value so
			// that shares times price equals that value.
			if (td.IsCash())
			{
				td.InputPrice = 1.0f;
				if (td.InputShares == 0.0f || td.InputShares == PortfolioDataBase.NA_FLOAT)
				{
					if (fBeginningMarketValue != PortfolioDataBase.NA_FLOAT)
						td.InputShares = fEndingMarketValue;
				}
			}
			// Lower-cased so the STC and AC grouping lookups in DataForTicker match consistently.
			td.SecurityTypeCode = this.ExtractStringPortfolioItem(ticker,"SecurityTypeCode").ToLower();
		}
		/// <summary>
		/// The lookup uses sTicker as given, while keys were upper-cased on insert.
		/// </summary>
		public bool IsTickerDorveraInputType(string sTicker, string sType)
		{
			if (Tickers == null || Tickers.Count == 0)
				return false;
			if (!Tickers.ContainsKey(sTicker))
				return false;
			TickerDataRA td = (TickerDataRA) Tickers[sTicker];
			if (td == null)
				return false;
			else
				return td.DorveraInputType == sType;
		}
		/// <summary>
		/// Only TEXT portfolios can report input weights, and EW always counts as input weight.
		/// </summary>
		protected internal override bool IsInputWeight()
		{
			if(IsIndex()) 
				return false;
			if (Tickers==null || Tickers.Count==0)
				return false;
			if (PortfolioType != PortfolioDataBase.PORTFOLIO_TYPE.TEXT)
				return false;
			if (m_WeightType.HasFlag(WEIGHT_CALC.EW))
				return true;
			return (m_WeightType.HasFlag(WEIGHT_CALC.PVAP) || 
				m_WeightType.HasFlag(WEIGHT_CALC.PVW) ||
				m_WeightType.HasFlag(WEIGHT_CALC.CALCWEIGHT)) && 
				m_HasInputWeight;
		}

		/// <summary>
		/// Model portfolios also accept CALCWEIGHT; other portfolios need PVAP, PVZP or PVW
		/// together with shares read from the file.
		/// </summary>
		protected internal bool SharesInPortfolio()
		{
			if (Tickers==null || Tickers.Count==0)
				return false;
			if (PortfolioType != PortfolioDataBase.PORTFOLIO_TYPE.TEXT)
				return false;
			if (IsModel())
			{
				if (m_WeightType.HasFlag(WEIGHT_CALC.PVAP) ||
					m_WeightType.HasFlag(WEIGHT_CALC.PVZP) ||
					m_WeightType.HasFlag(WEIGHT_CALC.PVW) ||
					m_WeightType.HasFlag(WEIGHT_CALC.CALCWEIGHT))
					return m_HasInputShares;
			}
			return (m_WeightType.HasFlag(WEIGHT_CALC.PVAP) ||
				m_WeightType.HasFlag(WEIGHT_CALC.PVZP) ||
				m_WeightType.HasFlag(WEIGHT_CALC.PVW))&&  m_HasInputShares;
		}
		/// <summary>
		/// For non-model portfolios only PVAP reads prices, so only PVAP can report them.
		/// </summary>
		protected internal bool PriceInPortfolio()
		{
			if (Tickers==null || Tickers.Count==0)
				return false;
			if (PortfolioType != PortfolioDataBase.PORTFOLIO_TYPE.TEXT)
				return false;
			if (IsModel())
			{
				if (m_WeightType.HasFlag(WEIGHT_CALC.PVAP) ||
					m_WeightType.HasFlag(WEIGHT_CALC.CALCWEIGHT))
					return m_HasInputPrice;
			}
			return m_WeightType.HasFlag(WEIGHT_CALC.PVAP) && m_HasInputPrice;
		}
		/// <summary>
		/// Model portfolios never report an input return.
		/// </summary>
		protected internal bool ReturnInPortfolio()
		{
			if (Tickers==null || Tickers.Count==0)
				return false;
			if (PortfolioType != PortfolioDataBase.PORTFOLIO_TYPE.TEXT)
				return false;
			if (IsModel())
				return false;
			return (m_ReturnType.HasFlag(RETURN_CALC.IRR)||
				m_ReturnType.HasFlag(RETURN_CALC.CALCIRR) ||
				m_ReturnType.HasFlag(RETURN_CALC.TWR) ) && m_HasReturn;
		}
		
		/// <summary>
		/// Merges one database answer into an existing ticker; unknown tickers return false. Cash
		/// is priced by SetCashTicker and ignores the other arguments. The sector argument sets the
		/// group first, and STC or AC grouping then overrides it.
		/// </summary>
		public bool DataForTicker(	string				sTicker, 
									string[]			TkrData, 
									string				sSector, 
									string				sPrice, 
									string				sShareOut, 
									string				sReturn,
									string				sDivExprValue,
									GroupBy				AvdGroup)
		{
			if (!Tickers.ContainsKey(sTicker))
				return false;
			TickerDataRA td = (TickerDataRA)Tickers[sTicker];
			if (td == null)
				return false;
            // Get Ticker Info from TkrData
			if (td.IsCash()) 
			{
				SetCashTicker(td);
				return true;
			}
			
			if (sSector != "")
				td.Group = sSector;
			if (AvdGroup != null)
			{
				if (AvdGroup == GroupBy.STC) 
				{
					if (td.SecurityTypeCode == "")
						td.SecurityTypeCode = "N/A";
					td.Group = td.SecurityTypeCode;
				}
				else if (AvdGroup == GroupBy.AC)
				{
					// Security types absent from the asset map are grouped as "N/A".
					if (GroupBy.SEC_TYPE_ASSETS.ContainsKey(td.SecurityTypeCode))
						td.Group = GroupBy.SEC_TYPE_ASSETS[td.SecurityTypeCode].ToString();
					else
						td.Group = "N/A";
				}
			}
			// A failed parse writes 0 to DivExprValue, because TryParse always assigns its out
			// argument.
			if (sDivExprValue != "")
				float.TryParse(sDivExprValue, out td.DivExprValue);
			td.HasResponce = TkrData != null;
			td.SetDbCompanyName(TkrData);

			td.ResponcePrice = sPrice;
			td.ResponceShareOut = sShareOut;
			// Runs after the response price and share count are stored, since CalcLogic may use
			// the database price and share count.
			CalcLogic(td, sReturn);
			return true;
		}
		/// <summary>
		/// Unless the input return is kept, the database return replaces RAReturn. "N/A" gives 0,
		/// while any other unparsable text leaves RAReturn as it was, and CompReturn then mirrors
		/// RAReturn. Unless the input weight is kept, weight is price times shares, each taken from
		/// the file or database per SetUseInput, and 0 if either is NA. Example: input shares 100
		/// with database price 25 give 2500, a raw value that NormalizeWeight rescales.
		/// </summary>
		private void CalcLogic(TickerDataRA td, string sReturn)
		{
			if (!m_UseInputReturn)
			{
				float f;
				if (float.TryParse(sReturn, out f))
					td.RAReturn = f;
				else if (sReturn == "N/A")
					td.RAReturn = 0f;
				td.CompReturn = td.RAReturn;
			}
			if (!m_UseInputWeight)
			{
				if (m_UseInputShares)
				{
					if (m_UseInputPrice)
					{
						if (td.InputPrice != PortfolioDataBase.NA_FLOAT &&
							td.InputShares != PortfolioDataBase.NA_FLOAT)
							td.RACalcWeight = td.InputPrice * td.InputShares;
						else
							td.RACalcWeight = 0f;
					}
					else
					{
						if (td.DbPrice != PortfolioDataBase.NA_FLOAT &&
							td.InputShares != PortfolioDataBase.NA_FLOAT)
							td.RACalcWeight = td.DbPrice * td.InputShares;
						else
							td.RACalcWeight = 0f;
					}
				}
				else
				{
					if (m_UseInputPrice)
					{
						if (td.InputPrice != PortfolioDataBase.NA_FLOAT &&
							td.DbShareOut != PortfolioDataBase.NA_FLOAT)
							td.RACalcWeight = td.InputPrice * td.DbShareOut;
						else
							td.RACalcWeight = 0f;
					}
					else
					{
						if (td.DbPrice != PortfolioDataBase.NA_FLOAT &&
							td.DbShareOut != PortfolioDataBase.NA_FLOAT)
							td.RACalcWeight = td.DbPrice * td.DbShareOut;
						else
							td.RACalcWeight = 0f;
					}
				}
			}
		}
		/// <summary>
		/// Cash always gets price "1" and return "0", so its RAReturn becomes 0 unless the input
		/// return is kept.
		/// </summary>
		private void SetCashTicker(TickerDataRA td)
		{
			td.SetDbCompanyName(GroupBy.DORVERA_CASH.Name);
			td.ResponcePrice = "1";
			CalcLogic(td,"0");
		}
		
		/// <summary>
		/// Adds the index ticker under an upper-cased key if absent, or reuses the stored one.
		/// Return and weight change only when their strings parse; any exception yields false.
		/// </summary>
		public bool DataForIndexTicker(string sTicker, string[] TkrData, string sSector, string sReturn, string sWeight,string sDivExprValue)
		{
			try
			{
				TickerDataRA td = new TickerDataRA(sTicker);
				if (!Tickers.ContainsKey(td.Ticker))
					Tickers.Add(td.Ticker.ToUpper(),td);
				else
					td = (TickerDataRA)Tickers[td.Ticker];
				if (td == null)
					return false;
				if (sSector != "")
					td.Group = sSector;
				if (sDivExprValue != "")
					float.TryParse(sDivExprValue, out td.DivExprValue);
				td.HasResponce = TkrData != null;
				td.SetDbCompanyName(TkrData);
				float f;
				if (float.TryParse(sReturn, out f))
				{
					td.RAReturn = f;
					td.CompReturn = f;
				}
				if (float.TryParse(sWeight, out f))
					td.RACalcWeight = f;
				return true;
			}
			catch(Exception)
			{
				return false;
			}
		}

		public override void SetNotRespondedTickers()
		{
			SetNotRespondedTickers(null);
		}
		/// <summary>
		/// Tickers with no database answer are priced as cash if cash, otherwise marked
		/// unclassified with company "N/A" and grouped by STC or AC like DataForTicker, without any
		/// sector string.
		/// </summary>
		public void SetNotRespondedTickers(GroupBy AvdGroup)
		{
			TickerDataRA td;
			foreach (DictionaryEntry p in Tickers)
			{
				td = (TickerDataRA)p.Value;
				if (!td.HasResponce)
					if (td.IsCash()) 
					{
						SetCashTicker(td);
					}
					else
					{
						td.TickerType = GroupBy.DORVERA_UNCLASSIFIED.Name;
						td.SetDbCompanyName("N/A");
						if (AvdGroup != null)
						{
							if (AvdGroup == GroupBy.STC) 
							{
								if (td.SecurityTypeCode == "")
									td.SecurityTypeCode = "N/A";
								td.Group = td.SecurityTypeCode;
							}
							else if (AvdGroup == GroupBy.AC)
							{
								if (GroupBy.SEC_TYPE_ASSETS.ContainsKey(td.SecurityTypeCode))
									td.Group = GroupBy.SEC_TYPE_ASSETS[td.SecurityTypeCode].ToString();
								else
									td.Group = "N/A";
							}
						}
					}
			}
		}

		/// <summary>
		/// Divides each non-NA weight by the sum of all non-NA weights. Example: 2500 and 7500
		/// become 0.25 and 0.75. A zero or negative sum leaves the weights unchanged.
		/// </summary>
		public void NormalizeWeight()
		{
			float	f = 0f;
			TickerDataRA td;
			foreach (DictionaryEntry p in Tickers)
			{
				td = (TickerDataRA)p.Value;
				if (td.RACalcWeight != PortfolioDataBase.NA_FLOAT)
					f += td.RACalcWeight;
			}
			if (f > 0.0f)
				foreach (DictionaryEntry p in Tickers)
				{
					td = (TickerDataRA)p.Value;
					if (td.RACalcWeight != PortfolioDataBase.NA_FLOAT)
						td.RACalcWeight = (float) (td.RACalcWeight / f);
				}
		}
		/// <summary>
		/// Writes tickers sector by sector in the sorted order of sl0Sectors, tagging each with its
		/// sector's position in that list, and stops with false at the first failed write. Tickers
		/// whose group is not listed are not written.
		/// </summary>
		public bool WriteXmlTickers(SortedList sl0Sectors)
		{
			TickerDataRA td;			
			string sGroup,sIndex;
			foreach (DictionaryEntry de in sl0Sectors)
			{
				sGroup = de.Value.ToString();
				int index = sl0Sectors.IndexOfKey(de.Key);
				sIndex = index.ToString();
				foreach (DictionaryEntry p in Tickers)
				{
					td = (TickerDataRA)p.Value;
					if (td.GroupNACash == sGroup)
					{
						if (!td.WriteXmlWeightReturnSector(sIndex))
							return false;
						WriteStreamCR();
					}
				}
			}
			return true;
		}
		/// <summary>
		/// Weighted average return of one group from each ticker's weighted return and weight; a
		/// zero group weight gives 0.
		/// </summary>
		public void CalculateDateSectorWR(string sGroup, out double dSectorRW,out double dSectorW)
		{
			dSectorRW = dSectorW = 0.0;
			TickerDataRA td;
			foreach (DictionaryEntry p in Tickers)
			{
				td = (TickerDataRA)p.Value;
				if (td.GroupNACash == sGroup)
				{
					dSectorRW += td.GetWeightedRAReturn();
					dSectorW += td.GetWeighted();
				}
			}
			if (dSectorW != 0.0)
				dSectorRW /= dSectorW;
			else
				dSectorRW = 0.0;
		}
		/// <summary>
		/// Same average as CalculateDateSectorWR over every ticker, without a group filter.
		/// </summary>
		public void CalculateDateWR(out double dSectorRW,out double dSectorW)
		{
			dSectorRW = dSectorW = 0.0;
			TickerDataRA td;
			foreach (DictionaryEntry p in Tickers)
			{
				td = (TickerDataRA)p.Value;
				dSectorRW += td.GetWeightedRAReturn();
				dSectorW += td.GetWeighted();
			}
			if (dSectorW != 0.0)
				dSectorRW /= dSectorW;
			else
				dSectorRW = 0.0;
		}
		/// <summary>
		/// Contributes the ticker's weighted return times r only when this instance holds it in the
		/// given group; otherwise 0.
		/// </summary>
		public double CalculateAC(TickerDataRA td,string sGroup,double r)
		{
			if (Tickers.ContainsKey(td.Ticker))
			{
				TickerDataRA tdd = (TickerDataRA)Tickers[td.Ticker];
				if (tdd != null)
					if (tdd.GroupNACash == sGroup)
						return tdd.GetWeightedRAReturn() * r;
			}
			return 0.0;
		}

		/// <summary>
		/// Weighted return minus weight times the benchmark return br, for a held ticker in the
		/// given group; otherwise 0.
		/// </summary>
		public double CalculateSelEff(TickerDataRA td,string sGroup,double br)
		{	
			if (Tickers.ContainsKey(td.Ticker))
			{
				TickerDataRA tdd = (TickerDataRA)Tickers[td.Ticker];
				if (tdd != null)
					if (tdd.GroupNACash == sGroup)
						return tdd.GetWeightedRAReturn() - tdd.GetWeighted() * br;
			}
			return 0.0;
		}
		public TickerDataRA GetTicker(TickerDataRA td)
		{
			if (Tickers.ContainsKey(td.Ticker))
			{
				return (TickerDataRA)Tickers[td.Ticker];
			}
			return null;
		}
		/// <summary>
		/// Per-ticker total effect. With bPort, a ticker held in both gets x(dre - dbe)/100,
		/// counted only when both weights are positive, plus (x - w)(dbe/100 - br); a ticker only
		/// in the portfolio gets x(dre/100 - br). Without bPort only benchmark-only tickers count,
		/// as -w(dbe/100 - br). Example: x 0.1, w 0.05, dre 4, dbe 2, br 0.01 give 0.002 + 0.0005 =
		/// 0.0025. Any exception yields 0.
		/// </summary>
		public double CalculateTotalEff(TickerDataRA td,PortfolioDataOneDayRA bench,bool bPort)
		{
			TickerDataRA td1 = null,td2 = null;
			try
			{
				td2 = bench.GetTicker(td);
				td1 = this.GetTicker(td);
				double br = bench.RATotalReturn;
				if (bPort)
				{
					if (td1 != null)
					{
						float  dre = td1.RAReturn;
						if(td2 != null)
						{
							float dbe = td2.RAReturn;
							double x = td1.GetWeighted();
							double w = td2.GetWeighted();
							double p=0.0;
							if (x > 0 && w > 0)
								p = (x*(dre - dbe))/100;
							// A benchmark return of exactly zero is replaced by the portfolio's
							// own return in the weight-difference term.
							if (dbe == 0.0) //Edge case
								return p+(x-w)*(dre/100-br);
							else
								return p+(x-w)*(dbe/100-br); 
						}
						else
							return td1.GetWeighted()*(dre/100-br);
					}
				}
				else
				{
					if (td1 == null)
					{
						if (td2 != null) 
						{
							float dbe = td2.RAReturn;
							return -td2.GetWeighted() * (dbe/100 - br);
						}
					}
					else
						if (td2 == null)
							return 0.0;
						else
							return 0.0;
				}
			}
			catch(Exception )
			{
				return 0.0;
			}
			return 0.0;
		}
	}

	// class that keeps results of parse of ZRHBreport table
	class Performance
	{
		public float PerformanceValue;
		/// <summary>
		/// A value that does not parse leaves PerformanceValue at 0.
		/// </summary>
		public Performance(string sValue)
		{
			float.TryParse(sValue, out PerformanceValue);
		}
	}

	/// <summary>
	/// Pairs a label with a numeric performance value, stored as given.
	/// </summary>
	class YearPerformance
	{
		public double Performance;
		public string Title;
		public YearPerformance(string sTitle,double ret)
		{
			Performance = ret;
			Title = sTitle;
		}
	}
}
