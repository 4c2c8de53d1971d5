/*
 * Holds one day's snapshot of a portfolio, benchmark or index and answers weight and aggregate
 * queries on it. DataFromPortfolio reads input weights from the account XML,
 * RequestPortfolioTickers turns holdings into request text, and DataForTickers loads tab-separated
 * response rows into each TickerData after SetDataColumns records, per asset type, where the
 * group, weight, equal-weight, top and stocks-percent columns are. CalculateWeighths and the Add*
 * methods then fill shared sorted lists of group, per-ticker and security-type weights and stored
 * aggregate rows, keyed by GetAssAggStatKey. The query methods read those lists, so they only give
 * values after the filling calls; ClearData resets them between runs.
 */
using System;
using System.Xml;
using System.Collections;
using System.Windows.Forms;

namespace PMReports
{
	/// <summary>
	/// Portfolio data for one day snapshot report.
	/// </summary>
	public class PortfolioDataOneDaySS : PortfolioDataBase
	{
		/// <summary>
		/// Selects the reduction done by CalculateGroupPortfolioItem. TOP, PORT_AVG_TOTAL and
		/// DISAGG form the "total" group checked by TotalAggregateType: they aggregate by the
		/// item's AvgTypeOrRangeRule. HI, LOW, MEDIAN, STD_DEV, NUMB_OSERV and MEAN collect raw
		/// values. ALL is only read in GetPortfolioItem, where it combines with bJustThisAsset.
		/// </summary>
		public enum CALCULATION_TYPE
		{
			NONE =0, HI, LOW, MEDIAN, STD_DEV, NUMB_OSERV, PORT_AVG_TOTAL, NA, TOP, DISAGG, MEAN, ALL                    
		}

		/// <summary>
		/// Weight item passed to CalculateGroupPortfolioItem for TOP weights and to
		/// GetPortfolioItemGroupAggr by the chart helpers; its item number is what
		/// GetPortfolioItemGroupAggr casts to TickerData.PORTFOLIO_ITEMS.
		/// </summary>
		public static ItemInDb WEIGHT_ITM = new ItemInDb(5001, ItemInDb.ITEM_SOURCE.PORTF, "DBZPMACCOUNT.CFG", "T");
        
        /// <summary>
        /// When true, IsInputWeight returns false, so weights come from the response rows.
        /// AvalableInputPortfolioItems then does not request the WEIGHT or PVALUE columns, and
        /// DataFromPortfolio skips rescaling input weights to a total of 100.
        /// </summary>
        protected bool m_DorveraWeight;

        /// <summary>
        /// item column index in array of ticker data
        /// </summary>
        private System.Collections.SortedList m_groupIndex = new System.Collections.SortedList(); 
        /// <summary>
        /// Like m_groupIndex, these map an asset type name to a column position in that type's
        /// response rows. They are filled by SetDataColumns and read through GetIndex; callers
        /// treat -1 as "column not present" and skip the related work.
        /// </summary>
        private System.Collections.SortedList m_weightIndex = new System.Collections.SortedList(); 
        private System.Collections.SortedList m_topIndex = new System.Collections.SortedList();
        private System.Collections.SortedList m_stocksWeightIndex = new System.Collections.SortedList();
        private System.Collections.SortedList m_weightEQIndex = new System.Collections.SortedList(); //202_EQWT

        /// <summary>
        /// last symbol - aggregated value for last symbol based on last symbol sector list
        /// </summary>
        private System.Collections.SortedList GroupAggregates = new System.Collections.SortedList();

        /// <summary>
        /// aggregated values for portfolio: STOCK / AC / WT / 199 - count of observations
        /// </summary>
        private System.Collections.SortedList TopAggregates = new System.Collections.SortedList();
        /// <summary>
        /// TopAggregates and TotalAggregates map a GetAssAggStatKey(asset type, aggregation type)
        /// key to one response row split into fields. AddTopAgg and AddTotalAgg keep the first row
        /// for a key and ignore later ones.
        /// </summary>
        private System.Collections.SortedList TotalAggregates = new System.Collections.SortedList();

        /// <summary>
        /// Group weights built from input weights when IsInputWeight holds, otherwise from response
        /// weights, keyed by (asset type, group). The (asset type, "ALL") entry holds the total for
        /// the type. Values accumulate and are only reset by ClearData.
        /// </summary>
        private System.Collections.SortedList GroupWeights = new System.Collections.SortedList();
        /// <summary>
        /// Response weight of one ticker inside one group, keyed by (ticker, group), plus (ticker,
        /// "TOP") for top holdings. The first value stored for a key is kept. GetGroupTickers and
        /// GetDiaggrGroupTickers use key presence to decide group membership.
        /// </summary>
        private System.Collections.SortedList GroupWeightsByTicker = new System.Collections.SortedList();
        /// <summary>
        /// Group name to fraction of the total input weight of stock-type tickers, filled by
        /// CalculateJustSTOCKSGroupWeightsForWeightPortfolios; after normalization the values add
        /// up to 1.
        /// </summary>
        private System.Collections.SortedList JustSTOCKSDorveraWeights = new System.Collections.SortedList();
        /// <summary>
        /// Security type code to the summed absolute weight as a fraction (a weight of 25 is stored
        /// as 0.25). It is rebuilt from scratch by each GetWeightsBySecType call.
        /// </summary>
        private System.Collections.SortedList WeightsBySecType = new System.Collections.SortedList();

        /// <summary>
        /// Cached denominator for normalizing sector weights across all holdings. -1 means not yet
        /// computed; GetTotal only reuses it while it is positive, and ClearData sets it back to
        /// -1.
        /// </summary>
        private double m_AllSectorsResponseWeight = -1;
        /// <summary>
        /// Response weights per (asset type, group), plus (asset type, "ALL") totals. These are the
        /// numerators and, via GetTotal, the denominators of the normalized sector weights.
        /// </summary>
        private System.Collections.SortedList GroupWeightsCalculated = new System.Collections.SortedList();

		public PortfolioDataOneDaySS(string index_name) :base(index_name)
		{
            // Index-based snapshots always take weights from the response, so input weights are
            // switched off.
            m_DorveraWeight = true;
		}

        public PortfolioDataOneDaySS(PORTFOLIO_TYPE type, bool bDorveraWeight) :base(type)
        {
            m_DorveraWeight = bDorveraWeight;
        }

        /// <summary>
        /// Reads data from portfolio description
        /// </summary>
        /// <returns>false - not read; true - read</returns>
        protected override bool DataFromPortfolio(XmlNode nodeCompaundAccountInformation, bool bBenchmark)
        {
            // Any exception is shown in a message box and turns into a false return, so callers
            // only see true when the weights were read and scaled.
            try
            {
                // Missing AccountContext stops reading; the message only differs by whether the
                // benchmark or the portfolio is being read.
                XmlNode nodeAccountContext = nodeCompaundAccountInformation.SelectSingleNode("AccountContext");
                if (nodeAccountContext == null)
                {
                    if (bBenchmark)
                        MessageBox.Show("Cannot find node AccountContext for Benchmark in file Portfolio/Report Description",
                        "PortfolioFile", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else
                        MessageBox.Show("Cannot find node AccountContext for Portfolio in file Portfolio/Report Description",
                        "PortfolioFile", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                // All PortfolioDailySnapShot children are passed together to InputWeight, which
                // fills the tickers' input weights and returns their total.
                XmlNodeList nodePortfolioDailySnapShot = nodeAccountContext.SelectNodes("PortfolioDailySnapShot");
                if (nodePortfolioDailySnapShot == null)
                {
                    if (bBenchmark)
                        MessageBox.Show("Cannot find node PortfolioDailySnapShot for Benchmark in flile Portfolio/Report Description",
                        "PortfolioFile", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else
                        MessageBox.Show("Cannot find node PortfolioDailySnapShot for Portfolio in flile Portfolio/Report Description",
                        "PortfolioFile", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                // The ticker list must already exist here, because the sec code check and the
                // rescaling below walk Tickers.
                double dTotal = InputWeight(nodePortfolioDailySnapShot); //should be after data from portfolio

                // Without a security code column every ticker gets its security type set by
                // AdvAdventSecType, so later sec-type grouping has a code to work with.
                if (!IsHasSecCode())
                {
                    // if not have level then SC was delayed
                    // SC could not have other value then AdvAdvent
                    foreach (DictionaryEntry di in Tickers)
                    {
                        ((TickerData)di.Value).AdvAdventSecType();
                    }
                }

                // A total below about 1.1 means weights were given as fractions; they are scaled
                // to percent. Example: weights 0.6 and 0.38 give dTotal 0.98, each weight is
                // multiplied by 100 and dTotal becomes 98.
                if (dTotal < 1.100000023841858)
                { //not 1 instead 1.100000023841858 due to conversion float in some language versions
                    MultWeightOn(100);
                    dTotal = dTotal * 100;
                }

                // not Dorvera and not Total == 0
                // take into account only securities in portfolio
                if (!m_DorveraWeight && dTotal != 0 && ExcludedList)
                {
                    // Rescales input weights so the held securities sum to 100. Example: dTotal 80
                    // gives factor 1.25, so a 20 weight becomes 25. Skipped when dTotal is 0 to
                    // avoid dividing by zero, and only done when ExcludedList is set.
                    MultWeightOn(100 / dTotal);
                }

                return true;
            }
            catch (System.Exception ex)
            {
                // The error text comes from CommonFunctions.ErrorDescription so the user sees why
                // the portfolio file could not be read.
                MessageBox.Show("PortfolioFile Error: " + CommonFunctions.ErrorDescription(ex), "Run Report", 
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

        }
        #region get params

        /// <summary>
        /// Parses the SSDate string; on failure TryParse leaves dt at DateTime.MinValue and false
        /// is returned.
        /// </summary>
        public override bool SSDateDate(ref DateTime dt)
        {
            if( DateTime.TryParse(SSDate, out dt))
                return true;
            return false;
        }

        /// <summary>
        /// Maps a calculation type to its word in the response data. PORT_AVG_TOTAL maps to
        /// "HARMONIC", the aggregation type that AddGroupSectAlloc and AddTotalSectAlloc react to.
        /// NONE, TOP, NA, DISAGG and ALL fall through to "?".
        /// </summary>
        public static string ToResponseWord(CALCULATION_TYPE ct)
        {
            switch(ct)
            {
                case CALCULATION_TYPE.NUMB_OSERV: return "NUMBER";
                case CALCULATION_TYPE.MEAN: return "MEAN";
                case CALCULATION_TYPE.MEDIAN: return "MEDIAN";
                case CALCULATION_TYPE.HI: return "HIGH";
                case CALCULATION_TYPE.LOW: return "LOW";
                case CALCULATION_TYPE.STD_DEV: return "STD";
                case CALCULATION_TYPE.PORT_AVG_TOTAL: return "HARMONIC";
            }
            return "?";
        }

        /// <summary>
        /// The group column is named by groupCode itself, so no index is stored when no group code
        /// is set and GetGroupIndex then reports -1.
        /// </summary>
        private void SetGroupIndex(string sAssetsType)
        {
            if (groupCode == null || groupCode == "")
                return;
            SetIndex(sAssetsType, ref m_groupIndex, groupCode);
        }
        private void SetWeightIndex(string sAssetsType)
        {
            SetIndex(sAssetsType, ref m_weightIndex, "Weight");
        }
        private void SetEQWeightIndex(string sAssetsType)
        {
            SetIndex(sAssetsType, ref m_weightEQIndex, "EQWT");
        }
        private void SetTopIndex(string sAssetsType)
        {
            SetIndex(sAssetsType, ref m_topIndex, "TOP");
        }
        private void SetDisaggrWeightIndex(string sAssetsType)
        {
            SetIndex(sAssetsType, ref m_stocksWeightIndex, "STOCKS %");
        }
        /// <summary>
        /// An empty groupCode returns -1 before looking at the map, so group-based work is skipped.
        /// </summary>
        public int GetGroupIndex(string sAssetsType)
        {
            if (groupCode == "")
                return -1;
            return GetIndex(sAssetsType, m_groupIndex);
        }
        private int GetWeightIndex(string sAssetsType)
        {
            return GetIndex(sAssetsType, m_weightIndex);
        }
        private int GetEQWeightIndex(string sAssetsType)
        {
            return GetIndex(sAssetsType, m_weightEQIndex);
        }
        private int GetTopIndex(string sAssetsType)
        {
            return GetIndex(sAssetsType, m_topIndex);
        }
        private int GetStocksWeightIndex(string sAssetsType)
        {
            return GetIndex(sAssetsType, m_stocksWeightIndex);
        }
        /// <summary>
        /// The base class stores the column names first; the index maps are only refreshed when a
        /// column list is given. Every getter below depends on this having run for the asset type.
        /// </summary>
        public override void SetDataColumns(string sAssetsType, string[] aDataColumns)
        {
            base.SetDataColumns(sAssetsType, aDataColumns);
            if (aDataColumns != null)
            {
                SetGroupIndex(sAssetsType);
                SetDisaggrWeightIndex(sAssetsType);
                SetWeightIndex(sAssetsType);
                SetEQWeightIndex(sAssetsType);
                SetTopIndex(sAssetsType);
            }
        }

        /// <summary>
        /// Calculates desired weights
        /// </summary>
        /// <param name="tdesc">Group Name</param>
        /// <param name="nPortItem">portfolio item code</param>
        public void CalculateWeighths(TypeDescr tdesc, TickerData.PORTFOLIO_ITEMS nPortItem)
        {
            // Copies the weight, equal-weight and stocks-percent strings from each matching
            // ticker's response row into its TickerData, then builds the group weights. Without a
            // weight column it returns before CalculateGroupWeights, so no group weights exist for
            // that type.
            string sAssetsType = tdesc.Name;
            TickerData tdata;
            int nWIndex = GetWeightIndex(sAssetsType);
            if (nWIndex == -1)
                return;
            int nEQWIndex = GetEQWeightIndex(sAssetsType);
            int nSWIndex = GetStocksWeightIndex(sAssetsType);
            foreach (DictionaryEntry di in Tickers)
            {
                tdata = (TickerData)di.Value;
                // Only tickers whose type for nPortItem equals this asset type are touched; rows
                // without data are left alone.
                if (tdata.TickerType(nPortItem) != sAssetsType)
                    continue;
                if (tdata.Data == null)
                    continue;
                // Each column is read only if the row is long enough, so short rows keep their
                // earlier values.
                if (tdata.Data.Length > nWIndex)
                    tdata.ResponceWeight = tdata.Data[nWIndex];
                if (nEQWIndex != -1 && tdata.Data.Length > nEQWIndex)
                    tdata.EqWeight = tdata.Data[nEQWIndex];
                if (nSWIndex != -1 && tdata.Data.Length > nSWIndex)
                    tdata.StocksWeight = tdata.Data[nSWIndex];

            }
            CalculateGroupWeights(tdesc, nPortItem);
        }

        /// <summary>
        /// Rebuilds WeightsBySecType from the tickers not marked Used. Codes that are empty or
        /// absent from GroupBy.SEC_TYPE_ASSETS count as "unclus". Weights are divided by 100 and
        /// added as absolute values.
        /// </summary>
        public void GetWeightsBySecType(bool bFromResponce)
        {
            WeightsBySecType.Clear();
            TickerData tdata;
            string sSecCode;
            double dWeight;
            bool bSecCodeExist = false;
            // Response weights are used when bFromResponce is set or when the portfolio has no
            // usable input weights.
            bool bInput = !bFromResponce && IsInputWeight(); // if PA than always from responce
            foreach (DictionaryEntry di in Tickers)
            {
                tdata = (TickerData)di.Value;
                if (tdata.Used)
                    continue;
                // bSecCodeExist becomes true for any unused ticker that has a code, even one
                // without data; if none does the list is emptied at the end.
                sSecCode = tdata.GetSecTypeCode;
                if (sSecCode == "")
                    sSecCode = "unclus";
                else
                    bSecCodeExist = true;
                if (!GroupBy.SEC_TYPE_ASSETS.ContainsKey(sSecCode))
                    sSecCode = "unclus";
                if (tdata.Data != null)
                {
                    // take into account abs weight, thus the shorts will reduce total weight apporptiately
                    if (bInput)
                        dWeight = tdata.InputDoubleWeight;
                    else
                        dWeight = tdata.ResponceDoubleWeight;
                    double dShares = tdata.InputDoubleShares;
                    // -9999 marks an undefined weight; such tickers add nothing.
                    if (dWeight != -9999)
                    {
                        dWeight = dWeight /100;
                        // A short position (negative weight, or defined negative shares) under
                        // "csus" is booked under "cssus". Example: csus holdings of 30 and -10
                        // give csus 0.30 and cssus 0.10.
                        if (dWeight < 0 || (dShares < 0 && dShares != -9999))
                        {
                            if (sSecCode.ToLower() == "csus")
                                sSecCode = "cssus";
                        }
                        if (WeightsBySecType.Contains(sSecCode))
                            WeightsBySecType[sSecCode] = (double)WeightsBySecType[sSecCode] + Math.Abs(dWeight);
                        else
                            WeightsBySecType.Add(sSecCode, Math.Abs(dWeight));                        
                    }
                }
            }
            if (!bSecCodeExist)
                WeightsBySecType.Clear();
        }
        /// <summary>
        /// Tickers that GetDiaggrGroupTickers marked Used, with a defined stocks percent below 90,
        /// get their security code reset and are unmarked, so they count again by security type.
        /// Example: StocksWeight "75" is reclassified, "95" stays used. The sec-type weights are
        /// then rebuilt from response weights.
        /// </summary>
        public void ReClassificate()
        {
            TickerData tdata;
            foreach (DictionaryEntry di in Tickers)
            {
                tdata = (TickerData)di.Value;
                double dStocksWeight = tdata.StocksDoubleWeight;
                if (tdata.Used && tdata.StocksWeight != "" && dStocksWeight < 90 && dStocksWeight != -9999)
                {
                    tdata.SetUsedSecCode();                    
                    tdata.Used = false;
                }
            }
            GetWeightsBySecType(true);
        }
        /// <summary>
        /// For GroupBy.DORVERA_STOCK the per-group stock weights are built instead. For any other
        /// type, the defined weights of its tickers with data are summed into GroupWeights under
        /// (type, "ALL").
        /// </summary>
        private void CalculateGroupWeights(TypeDescr tdesc, TickerData.PORTFOLIO_ITEMS nPortItem)
        {
            string sAssetsType = tdesc.Name;
            if (sAssetsType == GroupBy.DORVERA_STOCK.Name)
            {
                CalculateSTOCKSGroupWeights(nPortItem);
                return;
            }
            TickerData tdata;
            double dWeight;
            // Input weights are used only when IsInputWeight holds; otherwise response weights are
            // used.
            bool bIsInput = IsInputWeight(); // if PA than always from responce
            string sAssteKey = GetAssAggStatKey(sAssetsType, "ALL"); // key for total relative input weight of all tickers of specified Assets type
            foreach (DictionaryEntry di in Tickers)
            {
                tdata = (TickerData)di.Value;
                if (tdata.Data == null)
                    continue;
                if (tdata.TickerType(nPortItem) != sAssetsType)
                    continue;
                if (bIsInput)
                    dWeight = tdata.InputDoubleWeight;
                else
                    dWeight = tdata.ResponceDoubleWeight;
                if (dWeight != -9999)
                {

                    if (GroupWeights.Contains(sAssteKey))
                    {
                        GroupWeights[sAssteKey] = (double)GroupWeights[sAssteKey] + dWeight;
                    }
                    else
                    {
                        GroupWeights.Add(sAssteKey, dWeight);
                    }
                }


            }
        }
        /// <param name="sGroupCode">if sAssetsType == "" then using GroupCode, otherwise using sGroupCode because it is MasterSectors,</param>
        /// <param name="bJustForThisAsset"> if sAssetsType is "Equities" but not the whole portfolio</param>
        private double GetNormalizedSectorWeight(string sAssetsType, string sGroupCode, bool bJustForThisAsset, bool bNormalize)
        {
            // Returns -9999 when weights are unavailable, 0 when the group has no entry, the raw
            // response weight when not normalizing, otherwise its percent of GetTotal. Example:
            // group weight 12 against a total of 48 gives 25. A total that is not positive gives
            // -9999.
            string gwcKey = GetAssAggStatKey(sAssetsType, sGroupCode);
            if (GroupWeightsCalculated == null) // error calc
                return -9999;
            if (!GroupWeightsCalculated.ContainsKey(gwcKey))
                return 0;

            if (!bNormalize)
            {
                return (double)GroupWeightsCalculated[gwcKey];
            }
            double dTotalResponseWeight = GetTotal(sAssetsType, bJustForThisAsset);

            if (dTotalResponseWeight > 0)
                return ((double)GroupWeightsCalculated[gwcKey]) * 100 / dTotalResponseWeight;
            return -9999;
        }
        /// <summary>
        /// The denominator for normalized weights. The cached all-holdings total is reused when
        /// positive and the caller wants the whole portfolio or asks for all holdings. Otherwise
        /// entries of GroupWeightsCalculated are summed: those of this asset type (per IsAssetType)
        /// or, for the whole portfolio, those for which IsNotPortfolio holds.
        /// </summary>
        private double GetTotal(string sAssetsType, bool bJustForThisAsset)
        {
            double dTotalResponseWeight = 0;
            // take into account that groups may got zero weight
            if (m_AllSectorsResponseWeight > 0 && (!bJustForThisAsset || sAssetsType == GroupBy.DORVERA_ALL_HOLDINGS.Name))
            {
                dTotalResponseWeight = m_AllSectorsResponseWeight;
            }
            else
            {
                foreach (DictionaryEntry di in GroupWeightsCalculated)
                {
                    if (bJustForThisAsset)
                    {
                        if (IsAssetType(di.Key.ToString(), sAssetsType, true))
                            dTotalResponseWeight += (double)di.Value;
                    }
                    else if (IsNotPortfolio(di.Key.ToString())) // if SA or SB
                        dTotalResponseWeight += (double)di.Value;
                }

                // Only an all-holdings sum fills the cache, so a later whole-portfolio request for
                // another type reuses it.
                if (sAssetsType == GroupBy.DORVERA_ALL_HOLDINGS.Name)
                    m_AllSectorsResponseWeight = dTotalResponseWeight;
            }
            return dTotalResponseWeight;
        }
        /// <summary>
        /// Sector weight for the disaggregated view, measured against all holdings, or against
        /// stocks for an index. A missing group gives a base weight of 0, so it returns 0 when the
        /// total is positive and -9999 when the total is not positive.
        /// </summary>
        private double GetNormalizedSectorWeight(string sGroupCode, bool bNormalize)
        {

            string sAssetsType = GroupBy.DORVERA_ALL_HOLDINGS.Name;
            if (IsIndex())
                sAssetsType = GroupBy.DORVERA_STOCK.Name;
            // same as in chart
            double dTotalResponseWeight = GetTotal(sAssetsType, true);
            double dBasicWeight = 0.0;
            string gwcKey = GetAssAggStatKey(sAssetsType, sGroupCode);
            if (GroupWeightsCalculated.ContainsKey(gwcKey))
                dBasicWeight = (double)GroupWeightsCalculated[gwcKey];
            if (!bNormalize)
                return dBasicWeight;

            if (dTotalResponseWeight > 0)
                return ((double)dBasicWeight) * 100 / dTotalResponseWeight;
            return -9999;
        }

        /// <summary>
        /// Weight of one ticker within one group (or within "TOP" when bTop) as a percent of the
        /// stock total. Example: ticker weight 2 against a stock total of 40 gives 5. Missing
        /// entries give 0.
        /// </summary>
        private double GetNormalizedTickerSectorWeight(string sTicker, string sGroupCode, bool bTop, bool bJustForThisAsset)
        {
            if (bTop)
                sGroupCode = "TOP";
            string gbtKey = GetAssAggStatKey(sTicker, sGroupCode);
            if (GroupWeightsCalculated == null || GroupWeightsByTicker == null) // error calc
                return -9999;
            if (!GroupWeightsByTicker.Contains(gbtKey))
                return 0;

            double dTotalResponseWeight = GetTotal(GroupBy.DORVERA_STOCK.Name, bJustForThisAsset);

            if (dTotalResponseWeight > 0)
                return ((double)GroupWeightsByTicker[gbtKey]) * 100 / dTotalResponseWeight;
            return -9999;
        }

        /// <summary>
        /// Sums defined input weights of tickers with data. Returns -9999 only when no ticker had a
        /// defined weight, so a real total of 0 stays distinguishable from "nothing defined".
        /// </summary>
        private double TotalInputWeight()
        {
            double dTotal = 0;
            double dWeight;
            TickerData tdata;
            bool bFound = false; // if all entries are not defined i.e. dWeight == -9999
            foreach (DictionaryEntry di in Tickers)
            {
                tdata = (TickerData)di.Value;
                if (tdata.Data == null)
                    continue;
                dWeight = tdata.InputDoubleWeight;
                if (dWeight != -9999)
                {
                    bFound = true;                    
                    dTotal += dWeight;
                }
            }
            if (bFound)
                return dTotal;
            return -9999;
        }
        /// <summary>
        /// TickerData value for non sector grouping
        /// weight for all groups of typepe SC
        /// </summary>
        /// <param name="nPortItem"></param>
        private void CalculateSTOCKSGroupWeights(TickerData.PORTFOLIO_ITEMS nPortItem)
        {
            // Without a group column for stocks there is no group to file weights under. Tickers
            // of stock type with a group other than "" or "N/A" add their weights to the group
            // sums, the per-ticker maps and running totals.
            if (GetGroupIndex(GroupBy.DORVERA_STOCK.Name) == -1)
                return;

            string sAssteKey; // key for total relative input weight of all tickers of specified Assets type
            string sTickrGrpKey; // relative weight of ticker with specified code (to weight of all tickers)
            TickerData tdata;
            string sGroups;
            double dTotalResponseWeight = 0;
            double dTotalInputWeight = 0;
            bool bIsInput = IsInputWeight(); // if PA than always from responce
            //calc group relative weight - eg as all IT stocks			
            foreach (DictionaryEntry di in Tickers)
            {
                tdata = (TickerData)di.Value;
                if (tdata.Data == null)
                    continue;
                if (tdata.TickerType(nPortItem) != GroupBy.DORVERA_STOCK.Name)
                    continue;
                sGroups = tdata.Group;
                // Tickers without a usable group are left out of both group sums and totals.
                if (sGroups == "" || sGroups == "N/A")
                    continue;
                double dInputWeight;
                if (bIsInput)
                    dInputWeight = tdata.InputDoubleWeight;
                else
                    dInputWeight = tdata.ResponceDoubleWeight;
                // The response weight is read regardless of bIsInput, so GroupWeightsCalculated
                // and GroupWeightsByTicker stay response-based while GroupWeights follows the
                // input/response choice.
                double dResponseWeight = tdata.ResponceDoubleWeight;
                sAssteKey = GetAssAggStatKey(GroupBy.DORVERA_STOCK.Name, sGroups);
                sTickrGrpKey = GetAssAggStatKey(tdata.Ticker, sGroups);
                string sTp = GetAssAggStatKey(tdata.Ticker, "TOP");

                if (dInputWeight != -9999)
                {
                    if (GroupWeights.Contains(sAssteKey))
                    {
                        GroupWeights[sAssteKey] = (double)GroupWeights[sAssteKey] + dInputWeight;
                    }
                    else
                    {
                        GroupWeights.Add(sAssteKey, dInputWeight);
                    }
                    dTotalInputWeight += dInputWeight;
                }

                // if ticker has weight then 1) add it to weight for sector and 2) save value by ticker      	
                if (dResponseWeight != -9999)
                {
                    if (GroupWeightsCalculated.Contains(sAssteKey))
                    {
                        GroupWeightsCalculated[sAssteKey] = (double)GroupWeightsCalculated[sAssteKey] + dResponseWeight;
                    }
                    else
                    {
                        GroupWeightsCalculated.Add(sAssteKey, dResponseWeight);
                    }

                    // The ticker's own group weight is recorded only the first time its (ticker,
                    // group) key is seen, so repeated calls do not overwrite it.
                    if (!GroupWeightsByTicker.Contains(sTickrGrpKey))
                    {
                        tdata.GroupWeight(sGroups, dResponseWeight);
                        GroupWeightsByTicker.Add(sTickrGrpKey, dResponseWeight);
                    }
                    // Top holdings are also filed under (ticker, "TOP"), which
                    // GetNormalizedTickerSectorWeight reads when bTop is set.
                    if (tdata.Top == "1" && !GroupWeightsByTicker.Contains(sTp))
                        GroupWeightsByTicker.Add(sTp, dResponseWeight);
                    dTotalResponseWeight += dResponseWeight;
                }

            }
            // just for sector
            sAssteKey = GetAssAggStatKey(GroupBy.DORVERA_STOCK.Name, "ALL");
            // if data has not been set as SUM per ticker
            if (!GroupWeightsCalculated.Contains(sAssteKey) && dTotalResponseWeight != -9999)
                GroupWeightsCalculated.Add(sAssteKey, dTotalResponseWeight);

            // if data has not been set as SUM per ticker
            if (!GroupWeights.Contains(sAssteKey) && dTotalInputWeight != -9999)
                GroupWeights.Add(sAssteKey, dTotalInputWeight);
            return;


        }
        /// <summary>
        /// weight for all groups of typepe SC for weight portfolios
        /// </summary>
        /// <param name="nPortItem"></param>
        private void CalculateJustSTOCKSGroupWeightsForWeightPortfolios(TickerData.PORTFOLIO_ITEMS nPortItem)
        {
            // Runs only for portfolios with input weights and a stock group column. Tickers of
            // stock type or with no type, with nonzero defined input weight, are summed by their
            // group string.
            if (GetGroupIndex(GroupBy.DORVERA_STOCK.Name) == -1)
                return;

            if (IsInputWeight() == false)
            {
                //groups not valid by default - TDLintable 805
                return;
            }

            double dWeight;
            string sGroups;
            TickerData tdata;
            double dTotalInputWeight = 0;
            string sItemType;
            foreach (DictionaryEntry di in Tickers)
            {
                tdata = (TickerData)di.Value;
                if (tdata.Data == null)
                    continue;
                sItemType = tdata.TickerType(nPortItem);
                if (sItemType != "" && sItemType != GroupBy.DORVERA_STOCK.Name)
                    continue;
                dWeight = tdata.InputDoubleWeight;
                if (dWeight != -9999 && dWeight != 0)
                {
                    sGroups = tdata.Group;
                    dTotalInputWeight += dWeight;
                    // fill relative weight by group for ticker
                    if (JustSTOCKSDorveraWeights.Contains(sGroups))
                    {                        
                        JustSTOCKSDorveraWeights[sGroups] = (double)JustSTOCKSDorveraWeights[sGroups] + dWeight;
                    }
                    else
                    {                        
                        JustSTOCKSDorveraWeights.Add(sGroups, dWeight);
                    }                    
                }
            }

            // Each group sum is turned into its share of the total. Example: IT 30 and Energy 10
            // give 0.75 and 0.25. With a zero total the raw sums are kept.
            if (dTotalInputWeight != 0)
            {
                string key;
                for (int i = 0; i < JustSTOCKSDorveraWeights.Count; i++)
                {
                    key = JustSTOCKSDorveraWeights.GetKey(i).ToString();
                    dWeight = (double)JustSTOCKSDorveraWeights[key];
                    // Assigning to an existing key only replaces its value, so the index-based
                    // loop keeps its positions.
                    JustSTOCKSDorveraWeights[key] = dWeight / dTotalInputWeight;
                }
            }

            return;
        }

        #endregion get params
        /// <summary>
        /// Fraction of this portfolio's tickers whose key also appears in the benchmark. Example: 8
        /// of 10 tickers found gives 0.8. Returns 0 when either side is missing or this portfolio
        /// is empty.
        /// </summary>
        public float PercentBenchmarkHoldings(PortfolioDataOneDaySS bench)
        {
            if (Tickers == null || bench == null || bench.Tickers == null || Tickers.Count == 0)
                return 0;
            int ret = 0;
            foreach (DictionaryEntry di in Tickers)
            {
                if (bench.Tickers.ContainsKey(di.Key))
                    ret++;
            }
            return (float)ret/(float)Tickers.Count;
        }

        private double CalculateGroupPortfolioItem(string sAssetsType, string sGroupCalc, ItemInDb item, 
            CALCULATION_TYPE ct, int grIndex, bool bJustThisAsset,
            GroupBy gb, PortfolioDataOneDaySS bench, bool bACGS)
        {
            // Aggregates one item over the tickers of an asset type, optionally within one group,
            // and returns a number or -9999 when nothing applies. Items that make no sense for
            // aggregate portfolios, total-type reductions without an averaging rule, and an empty
            // group are rejected first.
            if (m_Aggregate && !TickerData.IsMakeSenseForAggPortf((TickerData.PORTFOLIO_ITEMS)item.ItemNumber))
                return -9999;

            if (TotalAggregateType(ct) && item.AvgTypeOrRangeRule == "")
                return -9999;// need to have sheme of calc weight A, WT, T
            if (sGroupCalc == "")
                return -9999;

            // Group filtering is turned off for TOP in a top-holdings report and for all holdings,
            // so every ticker row is a candidate.
            bool bSearchGroup = true;
            // for Sector in portfolio ao or topholdings
            // AA 4.3.5 level 5.0.7		
            if ((ct == CALCULATION_TYPE.TOP && SnapShotReport.IsTopHoldings)
                    || sAssetsType == GroupBy.DORVERA_ALL_HOLDINGS.Name
                    || (sGroupCalc == "ALL" && gb.DorveraSectors && sAssetsType == GroupBy.DORVERA_ALL_HOLDINGS.Name))
                bSearchGroup = false;

            TickerData tdata;
            double dValue;
            double dWeight = 0;
            double dCostBasicTotal = 0;

            // Holds the weight string used by weighted totals. It is reset to "0" per ticker; the
            // DISAGG branch replaces it with the ticker's group weight and weighted items replace
            // it with the weight item.
            string sValuesToAgg = "0";

            bool bAggWasCalculated = false; // at least one item was calculated

            string sSector;

            ArrayList alValues = new ArrayList(); // array of values which aggragated
            ArrayList alWeight = new ArrayList(); // array of values which aggragated
            ArrayList alCostBasicTotal = new ArrayList(); // array of values which aggragated

            bool bIsWeight = false; // if true -  then multuply on weight
            bool bIsCostBasicTotal = false; // if true -  then multuply on weight

            // Weighted totals need the rule "WT" and a total-type calculation; item 6004 with a
            // total type needs the cost basis totals instead.
            bIsWeight = IsWeightedAggregate(item, ct);
            bIsCostBasicTotal = IsCostBasicAggregate(item.ItemNumber, ct);

            // ACGS always aggregates response weights, even when input weights exist.
            bool bInput = !bACGS && IsInputWeight(); // ACGS shoiuld be from response

            // A cost-based gain percent is aggregated via market-value gain for total types.
            TickerData.PORTFOLIO_ITEMS itm = ConvertGroupItem((TickerData.PORTFOLIO_ITEMS)(item.ItemNumber), ct);
            foreach (DictionaryEntry di in Tickers)
            {
                tdata = (TickerData)di.Value;
                sValuesToAgg = "0";// if method not WT then 100% weight
                // Rows too short to contain the group column are skipped; with grIndex -1 this
                // test passes for any row with data.
                if (tdata.Data == null || tdata.Data.Length <= grIndex)
                    continue;

                if (bSearchGroup)
                { // index can only be sector				

                    // Filter by ticker type for Dorvera-only groupings, disaggregated cross-cuts
                    // and TOP; otherwise by security type.
                    if (gb.IncludeJustDorveraType || (gb.IsACGRXS() && ct == CALCULATION_TYPE.DISAGG) || ct == CALCULATION_TYPE.TOP)
                    {
                        if (tdata.TickerType(TickerData.PORTFOLIO_ITEMS.TICKER_TYPE) != sAssetsType)
                            continue;
                    }
                    else
                    {
                        // An index snapshot has no security type data, so the whole aggregate is
                        // -9999 on the first ticker that reaches this branch.
                        if (IsIndex())
                            return -9999;
                        if (gb == GroupBy.STC)
                        {
                            if (tdata.TickerType(TickerData.PORTFOLIO_ITEMS.SEC_TYPE_CODE) != sAssetsType)
                                continue;
                        }
                        else if (tdata.Used)
                            continue;
                        else
                        {
                            // A ticker qualifies when its security type code is mapped to this
                            // asset type in GroupBy.SEC_TYPE_ASSETS.
                            bool bTypeFound = false;
                            foreach (DictionaryEntry di1 in GroupBy.SEC_TYPE_ASSETS)
                            {
                                if (di1.Value.ToString() == sAssetsType &&
                                    tdata.TickerType(TickerData.PORTFOLIO_ITEMS.SEC_TYPE_CODE) == di1.Key.ToString())
                                {
                                    bTypeFound = true;
                                    break;
                                }
                            }
                            if (!bTypeFound)
                                continue;
                        }
                    }
                }
                // With a group column, the ticker's sector comes from its row.
                if (grIndex != -1)
                {
                    sSector = PortfolioDataBase.GetSector(tdata.Data[grIndex]);
                }
                else
                {
                    // Without a group column, TOP and totals treat the asset type as the group.
                    // For DISAGG a ticker needs a (ticker, group) weight, which becomes both its
                    // sector and its weight string; tickers without one are skipped.
                    if (ct != CALCULATION_TYPE.DISAGG)
                        sSector = sAssetsType; // for top and total there is no groups
                    else
                    {
                        if (bJustThisAsset)
                            sSector = sAssetsType;
                        string sTckrGrpKey = GetAssAggStatKey(tdata.Ticker, sGroupCalc);
                        if (GroupWeightsByTicker == null || !GroupWeightsByTicker.Contains(sTckrGrpKey))
                        {
                            continue;
                        }
                        sSector = sGroupCalc;
                        sValuesToAgg = (GroupWeightsByTicker[sTckrGrpKey]).ToString();

                    }
                }
                // "ALL" accepts every sector; otherwise only tickers in the requested group
                // continue.
                if (sGroupCalc != "ALL" && sSector != sGroupCalc)
                    continue;

                TickerData td_bench = null;
                if (bench != null && bench.Tickers != null && bench.Tickers.ContainsKey(tdata.Ticker))
                    td_bench = (TickerData)bench.Tickers[tdata.Ticker];
                // The value comes from GetPortfolioItem with the same benchmark and flags, and is
                // only used when PorfolioItemValue.IsSetNO0 accepts it.
                if (PorfolioItemValue.IsSetNO0(GetPortfolioItem(tdata.Ticker, (int)itm, bench, ct, sGroupCalc, bJustThisAsset, bACGS), out dValue))
                {
                    // additional calculation
                    if (bIsWeight && (sAssetsType == GroupBy.DORVERA_STOCK.Name || ct != CALCULATION_TYPE.DISAGG))
                    {
                        sValuesToAgg = tdata.GetPortfolioItem(TickerData.PORTFOLIO_ITEMS.WEIGHT_ITEM, bInput, td_bench);
                        
                    }
                    // A ticker contributes only when the weight and, for item 6004, the cost basis
                    // total are also accepted; bAggWasCalculated records that at least one did.
                    if ((!bIsWeight || PorfolioItemValue.IsSetNO0(sValuesToAgg, out dWeight))
                        && (!bIsCostBasicTotal || PorfolioItemValue.IsSetNO0(tdata.GetPortfolioItem(TickerData.PORTFOLIO_ITEMS.COST_BASIC_TOTAL_ITEM, bInput, td_bench), 
                        out dCostBasicTotal)))
                    {

                        bAggWasCalculated = true;
                        switch (ct)
                        {
                            case CALCULATION_TYPE.HI:
                            case CALCULATION_TYPE.LOW:
                            case CALCULATION_TYPE.MEDIAN:
                            case CALCULATION_TYPE.STD_DEV:
                            case CALCULATION_TYPE.NUMB_OSERV:
                            case CALCULATION_TYPE.MEAN:
                                alValues.Add(dValue);
                                break;
                            case CALCULATION_TYPE.PORT_AVG_TOTAL:
                            case CALCULATION_TYPE.TOP:
                            case CALCULATION_TYPE.DISAGG:
                                alValues.Add(dValue);
                                // Harmonic averages for percentages Not aggregate CBTA/ CBTA TTL  
                                if (item.ItemNumber == 6004)
                                    alCostBasicTotal.Add(dCostBasicTotal);
                                else if(item.AvgTypeOrRangeRule != "T" && item.AvgTypeOrRangeRule != "A" && item.AvgTypeOrRangeRule == "WT")
                                    alWeight.Add(dWeight);
                                break;
                        }
                    }
                }

            }
            // No contributing ticker gives -9999 rather than a zero that would look like a real
            // result.
            if (!bAggWasCalculated)
                return -9999;
            switch (ct)
            {
                case CALCULATION_TYPE.NUMB_OSERV: return alValues.Count;
                case CALCULATION_TYPE.HI: return MinMax(alValues, false);
                case CALCULATION_TYPE.LOW: return MinMax(alValues, true);
                case CALCULATION_TYPE.MEAN: return Mean(alValues);
                case CALCULATION_TYPE.MEDIAN: return Median(alValues);
                case CALCULATION_TYPE.STD_DEV: return StandardDeviation(alValues);
                case CALCULATION_TYPE.PORT_AVG_TOTAL:
                case CALCULATION_TYPE.TOP:
                case CALCULATION_TYPE.DISAGG:
                    // As Revised for harmonic averages of percentages for all holdings
                    if (item.ItemNumber == 6004)
                    {
                        double dSumValues = Total(alValues);
                        double dtotal = Total(alCostBasicTotal);
                        if (dtotal != 0 && dtotal != -9999 && dSumValues != -9999)
                            return (dSumValues * 100) / dtotal;
                        return -9999;
                    }
                    // Otherwise the rule picks weighted total, mean or plain total; any other rule
                    // gives -9999.
                    if (item.AvgTypeOrRangeRule == "WT")
                        return WeightedTotal(alValues, alWeight);
                    if (item.AvgTypeOrRangeRule == "A")
                        return Mean(alValues);
                    if (item.AvgTypeOrRangeRule == "T")
                        return Total(alValues);

                    break;
            }
            return -9999;
        }
        /// <summary>
        /// Swaps cost-based gain percent for market-value gain when a total-type reduction is
        /// requested; other items pass through.
        /// </summary>
        private TickerData.PORTFOLIO_ITEMS ConvertGroupItem(TickerData.PORTFOLIO_ITEMS itm, CALCULATION_TYPE ct)
        {
            if(itm == TickerData.PORTFOLIO_ITEMS.GAIN_PERCENT_COST && 
                TotalAggregateType(ct)) // aggregate gain only
                return TickerData.PORTFOLIO_ITEMS.GAIN_MV;            
            return itm;
        }
        private bool IsWeightedAggregate(ItemInDb itm, CALCULATION_TYPE ct)
        {
             return (itm.AvgTypeOrRangeRule == "WT" && TotalAggregateType(ct));
            }
        private bool IsCostBasicAggregate(int itm, CALCULATION_TYPE ct)
        {
            return (itm == 6004 
                && TotalAggregateType(ct));
        }
        /// <summary>
        /// TOP, PORT_AVG_TOTAL and DISAGG use the item's averaging rule instead of simple
        /// statistics.
        /// </summary>
        private bool TotalAggregateType(CALCULATION_TYPE ct)
        {
            return (ct == CALCULATION_TYPE.TOP || ct == CALCULATION_TYPE.PORT_AVG_TOTAL || ct == CALCULATION_TYPE.DISAGG);
        }

        /// <summary>
        /// Returns the tickers of this type whose Top value is "1", in Tickers order. Returns null
        /// when the type has no TOP column or no ticker qualifies.
        /// </summary>
        public ArrayList GetTopTickers(TypeDescr tdesc, TickerData.PORTFOLIO_ITEMS nPortItem)
        {
            string sAssetsType = tdesc.Name;
            SortedList sortTickers = new SortedList();
            TickerData tdata;
            ArrayList retList = null;

            if (GetTopIndex(sAssetsType) == -1)
                return null;
            foreach (DictionaryEntry di in Tickers)
            {
                tdata = (TickerData)di.Value;
                if (tdata.TickerType(nPortItem) != sAssetsType)
                    continue;
                if (tdata.Top != "1")
                    continue;
                if (retList == null)
                    retList = new ArrayList();
                retList.Add(tdata);
            }
            return retList;
        }
        /// <summary>
        /// Returns tickers of this type that have a (ticker, group) weight, or null when none do.
        /// </summary>
        public ArrayList GetGroupTickers(TypeDescr tdesc, TickerData.PORTFOLIO_ITEMS nPortItem, string sGroup)
        {
            string sAssetsType = tdesc.Name;
            TickerData tdata;
            ArrayList retList = null;
            string sTckrGrpKey;

            foreach (DictionaryEntry di in Tickers)
            {
                tdata = (TickerData)di.Value;
                if (tdata.TickerType(nPortItem) != sAssetsType)
                    continue;
                sTckrGrpKey = GetAssAggStatKey(tdata.Ticker, sGroup);
                if (!GroupWeightsByTicker.ContainsKey(sTckrGrpKey))
                    continue;
                if (retList == null)
                    retList = new ArrayList();
                retList.Add(tdata);
            }
            return retList;
        }
        /// <summary>
        /// Like GetGroupTickers, but a non-negative threshold also drops tickers whose stocks
        /// percent is below it. Each returned ticker is marked Used, which removes it from
        /// security-type weights until ReClassificate.
        /// </summary>
        public ArrayList GetDiaggrGroupTickers(TypeDescr tdesc, TickerData.PORTFOLIO_ITEMS nPortItem, string sGroup, double dStockPercentTrethhold)
        {
            string sAssetsType = tdesc.Name;
            TickerData tdata;
            ArrayList retList = null;
            string sTckrGrpKey;
            string sTckrSectKey;
            SortedList clObj;

            foreach (DictionaryEntry di in Tickers)
            {

                tdata = (TickerData)di.Value;
                if (tdata.TickerType(nPortItem) != sAssetsType)
                    continue;
                if (dStockPercentTrethhold >= 0 && tdata.StocksDoubleWeight < dStockPercentTrethhold)
                    continue;
                sTckrGrpKey = GetAssAggStatKey(tdata.Ticker, sGroup);
                if (!GroupWeightsByTicker.ContainsKey(sTckrGrpKey))
                    continue;
                if (retList == null)
                    retList = new ArrayList();
                tdata.Used = true;
                // When AddGroupSectAlloc stored a row for this ticker and group under (type,
                // ticker + "_SECTORS"), a TickerData built from that row replaces the original in
                // the result.
                sTckrSectKey = GetAssAggStatKey(sAssetsType, tdata.Ticker + "_SECTORS");
                if (GroupAggregates.Contains(sTckrSectKey))
                {
                    clObj = (SortedList)GroupAggregates[sTckrSectKey];
                    if (clObj.ContainsKey(sGroup))
                    {
                        tdata = new TickerData(tdata, (string[])(clObj[sGroup]));
                        retList.Add(tdata);
                        continue;
                    }
                }
                retList.Add(tdata);
            }
            return retList;
        }
        /// <summary>
        /// OUT->row for SNP Snapshot, parse by '\t'                           
        /// </summary>
        /// <param name="itm_number_int">OUT->defenition of portfolio item OUT-></param>
        /// <param name="bench">OUT->bench</param>
        /// <param name="sGroupCode"></param>
        /// <param name="bACGS">OUT-></param>
        public string GetPortfolioItem(string sTicker, int itm_number_int, PortfolioDataOneDaySS bench, 
            CALCULATION_TYPE ct, string sGroupCode, bool bJustThisAsset, bool bACGS)
        {
            // Returns the value of one item for one ticker as a string, or null when the item
            // number is not defined, makes no sense for aggregate portfolios, the ticker is blank
            // or unknown, or Tickers is empty.
            if (!Enum.IsDefined(typeof(TickerData.PORTFOLIO_ITEMS), itm_number_int))
                return null;
            TickerData.PORTFOLIO_ITEMS itm = (TickerData.PORTFOLIO_ITEMS)itm_number_int;
            if (m_Aggregate && !TickerData.IsMakeSenseForAggPortf(itm))
            {
                return null;
            }
            TickerData tdata;
            TickerData td_bench = null;
            if (Tickers.Count == 0)
                return null;

            if (sTicker.Trim() == "")
                return null;
            bool bInput = !bACGS && IsInputWeight();
            double dSymGrNormalWeight = 0;
            double dSBGrNormalWeight = 0;
            if (Tickers.ContainsKey(sTicker))
            {
                tdata = (TickerData)Tickers[sTicker];
                // Cash rejects items that do not apply to cash, and a cash price of "1" gives null
                // so the amount is shown instead.
                if (tdata.IsCash())
                {
                    if (IsNotCashItem(itm))
                        return null;
                    // NO0 not need to be checked here because only zero makes any sence
                    if (itm == TickerData.PORTFOLIO_ITEMS.PRICE_ITEM)
                    {
                        string sPrice = tdata.GetPortfolioItem(itm, bInput, null);
                        if (sPrice != null && sPrice == "1")
                            return null; // use amount instead of price
                    }
                }

                bool bWGRPTop = ct == CALCULATION_TYPE.TOP;
                bool bWGRPAll = ct == CALCULATION_TYPE.ALL;

                // DISAGG, or TOP/ALL limited to one asset type, means weights are relative to a
                // group. Weight and over/under then get the ticker's normalized group weight, or
                // the raw group weight for ACGS.
                bool bCalcRelDiver = ct == CALCULATION_TYPE.DISAGG || 
                    (bWGRPTop && bJustThisAsset) || (bWGRPAll && bJustThisAsset);
                if (bCalcRelDiver)
                {
                    if (itm == TickerData.PORTFOLIO_ITEMS.WEIGHT_ITEM || itm == TickerData.PORTFOLIO_ITEMS.OVER_UNDER_BENCHMARK_ITEM)
                    {
                        if (!bACGS)
                            dSymGrNormalWeight = GetNormalizedTickerSectorWeight(sTicker, sGroupCode, bWGRPTop, bJustThisAsset);
                        else
                            dSymGrNormalWeight = GetTickerSectorWeight(sTicker, sGroupCode);
                    }
                }
                // A whole-portfolio DISAGG for a ticker that is not a stock offers only weight,
                // over/under and company name; other items give null.
                if (ct == CALCULATION_TYPE.DISAGG && !bJustThisAsset && !tdata.IsDorveraStock() &&
                    itm != TickerData.PORTFOLIO_ITEMS.WEIGHT_ITEM && itm != TickerData.PORTFOLIO_ITEMS.OVER_UNDER_BENCHMARK_ITEM &&
                    itm != TickerData.PORTFOLIO_ITEMS.COMPANY_NAME && itm != TickerData.PORTFOLIO_ITEMS.COMPANY_NAME)
                {
                    return null;
                }

                // With the ticker in the benchmark, its benchmark data is passed along; for DISAGG
                // over/under and benchmark weight also get the benchmark's group weight, worked
                // out the same way.
                if (bench != null && bench.Tickers != null && bench.Tickers.ContainsKey(sTicker))
                {
                    td_bench = (TickerData)bench.Tickers[sTicker];
                    if (ct == CALCULATION_TYPE.DISAGG)
                    {
                        if (itm == TickerData.PORTFOLIO_ITEMS.OVER_UNDER_BENCHMARK_ITEM ||
                            itm == TickerData.PORTFOLIO_ITEMS.BENCHMARK_WEIGHT_ITEM)
                        {
                            if (!bACGS)
                                dSBGrNormalWeight = bench.GetNormalizedTickerSectorWeight(sTicker, sGroupCode, bWGRPTop, bJustThisAsset);
                            else
                                dSBGrNormalWeight = bench.GetTickerSectorWeight(sTicker, sGroupCode);
                        }
                    }
                }
                return tdata.GetPortfolioItem(itm, td_bench, bCalcRelDiver, bInput, dSymGrNormalWeight, dSBGrNormalWeight);
            }
            return null;
        }
        /// <summary>
        /// Raw (ticker, group) response weight: -9999 when the map is gone, 0 when the ticker has
        /// no weight in that group.
        /// </summary>
        private double GetTickerSectorWeight(string sTicker, string sGroupCode)
        {
            if (GroupWeightsByTicker == null) 
                return -9999;
            string gbtKey = GetAssAggStatKey(sTicker, sGroupCode);
            if (!GroupWeightsByTicker.Contains(gbtKey)) 
                return 0;
            return ((double)GroupWeightsByTicker[gbtKey]);
        }
        /// <summary>
        /// as function for chart for "STOCKS" or all GROUPS for "DISAGGREGATED" in portfolio - 
        /// basic noramlized weight 
        /// </summary>
        /// <param name="sGroupCode"></param>
        /// <param name="bDiaggr"></param>
        /// <returns></returns>
        public double GetJustStockWeightAggrForChart(string sGroupCode, bool bDiaggr)
        {
            // Chart helper returning a fraction: disaggregated views use the all-holdings sector
            // weight, otherwise the stock sector weight against the stock total. Example: 25
            // becomes 0.25; -9999 becomes 0.
            double dValue = 0.0;
            if (bDiaggr)
                dValue = GetNormalizedSectorWeight(sGroupCode, true); // always normalized for chart
            else
                dValue = GetNormalizedSectorWeight(GroupBy.DORVERA_STOCK.Name, sGroupCode, true, true);
            if (dValue != -9999)
                dValue /= 100;
            else
                dValue = 0;
            return dValue;
        }
        /// <summary>
        /// weights by security type
        /// </summary>
        public SortedList GetSecurityTypeWeights()
        {
            // Returns the live list rather than a copy, or null when empty, so callers see later
            // rebuilds.
            if (WeightsBySecType == null || WeightsBySecType.Count == 0)
                return null;
            return WeightsBySecType;
        }

        /// <summary>
        /// as function for chart for "STOCKS" in portfolio - 
        /// relative weight = GET "Weight" with BREAKDOWN BY=ZSTAGG CONDITION MGEN#=S -*.PST 
        /// 
        /// </summary>
        /// <param name="sGroupCode">code</param>
        /// <returns></returns>
        public bool GetEquityWeightAggrForChart(string sGroupCode, out double wd)
        {
            // Stock weight of one group for a chart, asked as a PORT_AVG_TOTAL weight aggregate
            // with division by 100 and GroupBy.SB_VERLESS3; the result is parsed by
            // PorfolioItemValue.IsSet.
            GroupBy gbForEquities = GroupBy.SB_VERLESS3;            
            string dstr = GetPortfolioItemGroupAggr(GroupBy.DORVERA_STOCK.Name, sGroupCode, WEIGHT_ITM, true,
                CALCULATION_TYPE.PORT_AVG_TOTAL, null, false, gbForEquities, false, false);
            wd = 0;
            return PorfolioItemValue.IsSet(dstr, out wd); // this value is normalized by program
        }
        public bool GetNotEquityWeightAggrForChart(TypeDescr tdesc, out double wd)
        {
            // Same as the equity variant but for a whole non-stock asset type, using "ALL" as the
            // group.
            string sAssetsType = tdesc.Name;
            GroupBy gbForEquities = GroupBy.SB_VERLESS3;
            string dstr = GetPortfolioItemGroupAggr(sAssetsType, "ALL", WEIGHT_ITM, true,
                CALCULATION_TYPE.PORT_AVG_TOTAL, null, false, gbForEquities, false, false);
            wd = 0;
            return PorfolioItemValue.IsSet(dstr, out wd); // this value is normalized by program

        }
        /// <summary>
        /// For GROUP function in portfolio OUT->value of aggregate 
        /// OUT->string
        /// </summary>
        /// <param name="sAssetsType">IN-></param>
        /// <param name="sGroupCode">IN->as is</param>
        /// <param name="item"> IN->definition of portfolio item</param>
        /// <param name="bDiv100">IN->to devide on 100 weigth</param>
        /// <param name="ct">IN->as is</param>
        /// <param name="bench">IN->bnchmrk of class PortfolioDataOneDaySS</param>
        /// <param name="bJustThisAsset">IN->else in portfolio</param>
        /// <param name="gb">IN->groupby</param>
        /// <param name="bCheckUnused">IN->bCheckUsed</param>
        /// <param name="bACGS">IN->bCheckUsed</param>
        public string GetPortfolioItemGroupAggr(string sAssetsType, string sGroupCode, ItemInDb item, bool bDiv100, CALCULATION_TYPE ct, PortfolioDataOneDaySS bench, bool bJustThisAsset,
            GroupBy gb, bool bCheckUnused, bool bACGS)
        {
            // Any exception is swallowed and null returned. Numeric results are returned as
            // double.ToString; null means no value for this item, type and calculation.
            try
            {
                TickerData.PORTFOLIO_ITEMS itm = (TickerData.PORTFOLIO_ITEMS)(item.ItemNumber);

                if (m_Aggregate && !TickerData.IsMakeSenseForAggPortf(itm))
                {
                    return null;
                }

                double dValue, benchVal;
                bool fCash = false;

                int nGroupIndex = -1;

                // A whole-portfolio DISAGG only supports weight and over/under, except for stocks.
                if (ct == CALCULATION_TYPE.DISAGG && !bJustThisAsset &&
                    itm != TickerData.PORTFOLIO_ITEMS.WEIGHT_ITEM && itm != TickerData.PORTFOLIO_ITEMS.OVER_UNDER_BENCHMARK_ITEM
                    && sAssetsType != GroupBy.DORVERA_STOCK.Name)
                    return null;

                // fCash makes a value of 1 count as missing below, matching the cash price rule in
                // GetPortfolioItem.
                if (sAssetsType == GroupBy.DORVERA_CASH.Name)
                {
                    if (IsNotCashItem(itm))
                        return null;
                    fCash = true;
                }


                // TOP needs the top column and stocks need the group column. Other types without
                // DISAGG use the asset type as group unless "ALL" is asked. Example: bonds with
                // group "X" and PORT_AVG_TOTAL are looked up as (bonds, bonds).
                if (ct == CALCULATION_TYPE.TOP)
                {
                    nGroupIndex = GetTopIndex(sAssetsType);
                    if (nGroupIndex == -1)
                        return null;
                }
                else if (sAssetsType == GroupBy.DORVERA_STOCK.Name)
                {
                    nGroupIndex = GetGroupIndex(sAssetsType);
                    if (nGroupIndex == -1)
                        return null;
                }
                else if (sGroupCode != "ALL" && ct != CALCULATION_TYPE.DISAGG)
                    sGroupCode = sAssetsType;

                string sAssteKey = GetAssAggStatKey(sAssetsType, sGroupCode); // key for total relative input weight of all tickers of specified Assets type
                switch (itm)
                {
                    // HI, LOW and count are computed over ticker weights; median, standard
                    // deviation and mean give null; other types read the stored group weight.
                    case TickerData.PORTFOLIO_ITEMS.WEIGHT_ITEM:
                        switch (ct)
                        {
                            case CALCULATION_TYPE.HI:
                            case CALCULATION_TYPE.LOW:
                            case CALCULATION_TYPE.NUMB_OSERV:
                                dValue = CalculateGroupPortfolioItem(sAssetsType, sGroupCode, item, ct, nGroupIndex, bJustThisAsset, gb, bench, bACGS);
                                break;
                            case CALCULATION_TYPE.MEDIAN:
                            case CALCULATION_TYPE.STD_DEV:
                            case CALCULATION_TYPE.MEAN:
                                return null;// has no sence for weights
                            default:
                                // if strtall Sectors, and all SC and weight bu Dorvera Only, 
                                //it is default because GetWeightsBySecType does not include WeightsBySecType
                                dValue = GetGroupWeight(sAssetsType, sGroupCode, bDiv100, ct, bJustThisAsset, gb);
                                break;
                        }
                        if (dValue == -9999)
                            return null;
                        return dValue.ToString();
                    // Needs a benchmark; result is portfolio group weight minus benchmark group
                    // weight, with a missing benchmark weight taken as 0. Example: 12 against 8
                    // gives "4".
                    case TickerData.PORTFOLIO_ITEMS.OVER_UNDER_BENCHMARK_ITEM:
                        if (bench == null)
                            return null;
                        switch (ct)
                        {
                            case CALCULATION_TYPE.HI:
                            case CALCULATION_TYPE.LOW:
                            case CALCULATION_TYPE.MEDIAN:
                            case CALCULATION_TYPE.STD_DEV:
                            case CALCULATION_TYPE.NUMB_OSERV:
                            case CALCULATION_TYPE.MEAN:
                                return null;// has no sence for differences
                            default:
                                // if strtall Sectors, and all SC and weight bu Dorvera Only, 
                                //it is default because GetWeightsBySecType does not include WeightsBySecType

                                dValue = GetGroupWeight(sAssetsType, sGroupCode, bDiv100, ct, bJustThisAsset, gb);
                                if (dValue == -9999)
                                    return null;
                                benchVal = bench.GetGroupWeight(sAssetsType, sGroupCode, bDiv100, ct, bJustThisAsset, gb);
                                if (benchVal == -9999)
                                    benchVal = 0;
                                return (dValue - benchVal).ToString();
                        }

                    // string items have no sence
                    case TickerData.PORTFOLIO_ITEMS.SHARES_ITEM:
                    case TickerData.PORTFOLIO_ITEMS.PRICE_ITEM:                    
                    case TickerData.PORTFOLIO_ITEMS.COST_BASIC_PER_SHARE:                    
                    case TickerData.PORTFOLIO_ITEMS.ANNUAL_INCOME:
                    case TickerData.PORTFOLIO_ITEMS.ANNUAL_INCOME_TTM:                    
                    // These per-share and income items have no group value.
                    return null;
                    // Other items are aggregated over tickers; a cash value of 1 is treated as
                    // missing.
                    default:// memethods -> numeric and string methods
                        dValue = CalculateGroupPortfolioItem(sAssetsType, sGroupCode, item, ct, nGroupIndex, bJustThisAsset, gb, bench, bACGS);
                        if (dValue == -9999)
                            return null;
                        if (fCash && dValue == 1)
                            return null;
                        return dValue.ToString();
                }
            }
            catch
            {
            }
            return null;
        }
        
        /// <summary>
        /// aggregation (for instance by sector)
        /// </summary>
        /// <param name="sAssetsType">type of security : ,-> ticker type; Group-> sector; others are not groups
        /// </param>
        /// <param name="sGroupCode">when it is sector in portfolio</param>
        /// <param name="bDiv100">divide by 100</param>
        /// <param name="ct">type of calculations</param>
        /// <param name="bJustThisAsset">for sector: true ->  sum for equities only; false -> sum for all portfolio</param>
        /// <param name="gb">if Disagg or aACGS or XS (Cross cut of sectors and ACGroup) - should be divided to All</param>
        /// <returns>value of aggregation (sum)</returns>
        private double GetGroupWeight(string sAssetsType, string sGroupCode, bool bDiv100,
            CALCULATION_TYPE ct, bool bJustThisAsset, GroupBy gb)
        {
            // Group weight in percent (or a fraction when bDiv100 applies), -9999 when unknown.
            // TOP is aggregated over top tickers; DISAGG reads normalized sector weights; other
            // calculations use input totals, GroupWeights or security-type weights depending on
            // gb.
            double dValue;
            int nIndex = -1;
            string sAssteKey = GetAssAggStatKey(sAssetsType, sGroupCode); // key for total relative input weight of all tickers of specified Assets type
            switch (ct)
            {
                case CALCULATION_TYPE.TOP:
                    nIndex = GetTopIndex(sAssetsType);
                    if (nIndex == -1)
                        return -9999;
                    // TOP sums ticker weights through the generic aggregator, without a benchmark
                    // and not as ACGS.
                    dValue = CalculateGroupPortfolioItem(sAssetsType, sGroupCode, WEIGHT_ITM, ct, nIndex, bJustThisAsset, gb, null, false);
                    return dValue;

                case CALCULATION_TYPE.DISAGG:
                    if (GroupWeightsCalculated == null)
                        return -9999;
                    // All holdings are normalized unless gb is ACGRXS. Other types need a (type,
                    // group) entry: a missing named group gives 0, a missing empty group -9999;
                    // ACGRXS and sector blends get raw weights.
                    if (sAssetsType == GroupBy.DORVERA_ALL_HOLDINGS.Name)
                    {
                        dValue = GetNormalizedSectorWeight(sGroupCode, !gb.IsACGRXS());
                    }
                    else
                    {
                        if (!GroupWeightsCalculated.Contains(sAssteKey))
                        {
                            if (sGroupCode != "")
                                return 0;
                            return -9999;
                        }
                        dValue = GetNormalizedSectorWeight(sAssetsType, sGroupCode, bJustThisAsset, (!gb.IsACGRXS() && !gb.IsSecBlend()));
                    }
                    if (dValue == -9999)
                        return -9999;

                    if (bDiv100)
                        return dValue / 100;
                    return dValue;
            }

            // The whole portfolio counts as 100 unless it has input weights and gb is not GSECT,
            // XSECT or RSECT; then the actual input total is returned, which may differ from 100
            // or be -9999.
            if (sGroupCode == "ALL" && sAssetsType == GroupBy.DORVERA_ALL_HOLDINGS.Name) // cross cut -> everage all
            {
                if (!IsInputWeight() || IsIndex() || gb == GroupBy.GSECT || gb == GroupBy.XSECT || gb == GroupBy.RSECT)
                    return 100;
                return TotalInputWeight(); // may be more or less
            }
            // TDLintable 510
            if(IsIndex() && sGroupCode == "ALL" && ct == CALCULATION_TYPE.PORT_AVG_TOTAL
            && sAssetsType == GroupBy.DORVERA_STOCK.Name)
                return 100;
            
            // Groupings limited to one ticker type read GroupWeights. "ALL" with PORT_AVG_TOTAL
            // counts as 100 unless a sector blend; a blend asking for "N/A" reads the type's "ALL"
            // total.
            if (gb.IncludeJustDorveraType) // if symbol weights are not equal than we reweight for input ACS equal AC with Assets baked - TDLintable 717
            {
                // eg AC or SBCG but group is only Dorvera Bach Type = data likes AC but groupby is ACG which should be converted to AC
                // but Accumulation level should contain one value at least - therefore the sGroupCode = "ALL";
                // but we nedd to take from accatype to allasstype key;
                if (sGroupCode == "ALL" && ct == CALCULATION_TYPE.PORT_AVG_TOTAL && !gb.IsSecBlend())
                    return 100;
                // TDLintable 780 Can a Breakdown and group by multiple options allow here - (not eaqual sector set blend)
                if (gb.IsSecBlend() && ct == CALCULATION_TYPE.PORT_AVG_TOTAL && sGroupCode == "N/A")
                    sAssteKey = GetAssAggStatKey(sAssetsType, "ALL");
                if (GroupWeights == null)
                    return -9999;
                if (!GroupWeights.Contains(sAssteKey))
                    return -9999;
                if (bDiv100)
                {
                    // Division by 100 works on the stored value parsed by PorfolioItemValue.IsSet;
                    // if parsing fails the stored value is returned undivided.
                    if (!PorfolioItemValue.IsSet(GroupWeights[sAssteKey].ToString(), out dValue))
                        return (double)GroupWeights[sAssteKey];
                    return dValue / 100;
                }
                else
                    return (double)GroupWeights[sAssteKey];
            }
            // Security-type grouping returns the stored fraction as a percent. Example: 0.3 gives
            // 30. Index snapshots have no such weights.
            if (gb == GroupBy.STC)
            {
                if (IsIndex())
                    return -9999;
                if (WeightsBySecType.ContainsKey(sAssetsType))
                    return (double)WeightsBySecType[sAssetsType] * 100;
                return -9999;
            }
            // For AC and ACGRXS groupings the fractions of every security code mapped to this
            // asset type are added and turned into percent. Example: two mapped codes at 0.30 and
            // 0.10 give 40; none give 0.
            if (gb == GroupBy.AC || gb.IsACGRXS()) // for AC and XS - the matarial type
            {
                if (IsIndex())
                    return -9999;
                dValue  = 0;
                string st;
                foreach (DictionaryEntry di in GroupBy.SEC_TYPE_ASSETS)
                {
                    st = di.Key.ToString();
                    if (WeightsBySecType.ContainsKey(st) && (sAssetsType == GroupBy.SEC_TYPE_ASSETS[st].ToString()))
                        dValue += (double)WeightsBySecType[st];
                }
                return dValue * 100;
            }

            return -9999;
        }
        /// <summary>
        /// Returns the nested sector-to-row list stored by AddGroupAgg for this asset and
        /// aggregation type, or null.
        /// </summary>
        public SortedList GetAllGroupStatistics(string sAssetsType, string sAggType)
        {
            string key = GetAssAggStatKey(sAssetsType, sAggType);
            if (GroupAggregates.ContainsKey(key))
                return (SortedList)GroupAggregates[key];
            return null;
        }

        /// <summary>
        /// Asset-specific top statistics come from TopAggregates; otherwise portfolio-level ones.
        /// </summary>
        public string[] GetTopStatistics(TypeDescr tdesc, string sAggType, bool bJustThisAssetType)
        {
            if (bJustThisAssetType)
                return GetTotalTopStat(tdesc, sAggType, TopAggregates);
            return GetTopPortfolioStatistics(sAggType);
        }
        public string[] GetTotalStatisticsForAssetsType(TypeDescr tdesc, string sAggType)
        {
            return GetTotalTopStat(tdesc, sAggType, TotalAggregates);
        }

        /// <summary>
        /// Same choice as GetTopStatistics, over TotalAggregates.
        /// </summary>
        public string[] GetTotalStatistics(TypeDescr tdesc, string sAggType, bool bJustThisAssetType)
        {
            if (bJustThisAssetType)
                return GetTotalTopStat(tdesc, sAggType, TotalAggregates);
            return GetTotalPortfolioStatistics(sAggType);
        }
        public string[] GetTotalPortfolioStatistics(string sAggType)
        {

            return GetTotalTopPortfolioStatistics(TotalAggregates, sAggType);
        }
        public string[] GetTopPortfolioStatistics(string sAggType)
        {

            return GetTotalTopPortfolioStatistics(TopAggregates, sAggType);
        }
        private string[] GetTotalTopPortfolioStatistics(SortedList sl, string sAggType)
        {
            // FC -> SA
            string sPortAggKey = GetAssAggStatKey(GroupBy.DORVERA_ALL_HOLDINGS.Name, sAggType);
            string[] retVal = null;
            // Without a whole-portfolio entry, the first Dorvera type that has one is used.
            if (sl.ContainsKey(sPortAggKey))
                retVal = (string[])sl[sPortAggKey];
            else
            {
                // The non-generic SortedList indexer gives null for a missing key, so the first
                // type in GroupBy.DORVERA_TYPES order with a row wins; null when none has one.
                for (int i = 0; i < GroupBy.DORVERA_TYPES.Length; i++)
                {
                    sPortAggKey = GetAssAggStatKey(GroupBy.DORVERA_TYPES[i].Name, sAggType);
                    retVal = (string[])sl[sPortAggKey];
                    if (retVal != null)
                        return retVal;
                }
            }
            return retVal;
        }
        /// <summary>
        /// Row stored for exactly this asset type and aggregation type, or null.
        /// </summary>
        private string[] GetTotalTopStat(TypeDescr tdesc, string sAggType, SortedList sl)
        {
            string sPortAggKey = GetAssAggStatKey(tdesc.Name, sAggType);
            string[] retVal = null;

            if (sl.ContainsKey(sPortAggKey))
            {
                retVal = (string[])sl[sPortAggKey];
            }
            return retVal;
        }
        /// <summary>
        /// OUT->Method called by data reading      
        /// </summary>
        /// <param name="sAssetsType">IN->aggregation type (e.g holdings STOCKS</param>
        /// <param name="sAggType">IN->type of calculation (e.g. Median)</param>
        /// <param name="sData">IN->data to parse for aggregation</param>
        public void AddGroupAgg(string sAssetsType, string sAggType, string sData)//Group 120 portfolio
        {
            // Stores one group-level response row under (asset type, aggregation type), filed by
            // the sector taken from the group column. The first row per sector is kept. Nothing is
            // stored without a group column.
            int nIndex = GetGroupIndex(sAssetsType);
            if (nIndex == -1)
                return;
              
            string[] aData = sData.Split('\t');
            string sSect = PortfolioDataBase.GetSector(aData[nIndex]);

            SortedList clObj;
            string gcKey = GetAssAggStatKey(sAssetsType, sAggType);
            if (GroupAggregates.Contains(gcKey))
            {
                clObj = (SortedList)GroupAggregates[gcKey];
                    if (!clObj.Contains(sSect))
                        clObj.Add(sSect, aData);
            }
            else
            {
                clObj = new SortedList();
                clObj.Add(sSect, aData);
                GroupAggregates.Add(gcKey, clObj);
            }
        }

        public void AddGroupSectAlloc(string sAssetsType, string sAggType, string sData)
        {
            // Handles per-ticker sector rows for "HARMONIC" aggregation. Both group and weight
            // columns are required; the ticker symbol is the row's first field.
            int nSectIndex = GetGroupIndex(sAssetsType);
            if (nSectIndex == -1)
                return;
            int nWghtIndex = GetWeightIndex(sAssetsType);
            if (nWghtIndex == -1)
                return;
            string[] aData = sData.Split('\t');
            string sSym = aData[0];
            string sSect;
            double dWeight;
            sSect = PortfolioDataBase.GetSector(aData[nSectIndex]);
            if (sAggType == "HARMONIC" && nWghtIndex < aData.Length)
            {
                // With a parsable weight the row is filed under (type, ticker + "_SECTORS") for
                // GetDiaggrGroupTickers, and the first weight per (ticker, sector) goes to
                // GroupWeightsByTicker and the ticker's own group list.
                if (double.TryParse(aData[nWghtIndex], out dWeight))
                {
                    AddGroupAgg(sAssetsType, sSym + "_SECTORS", sData);
                    string sTckrGrpKey = GetAssAggStatKey(sSym, sSect);
                    if (!GroupWeightsByTicker.ContainsKey(sTckrGrpKey))
                    {
                        GroupWeightsByTicker.Add(sTckrGrpKey, dWeight);
                        AddGroup(sSym, sSect, dWeight);
                    }
                }
                else if (double.TryParse(aData[nWghtIndex - 1], out dWeight) && SnapShotReport.IsTopOrAll) // weight in old file for top is the last 200 column but not 201
                {
                    AddGroupAgg(sAssetsType, sSym + "_SECTORS", sData);
                    string sTckrGrpKey = GetAssAggStatKey(sSym, sSect);
                    if (!GroupWeightsByTicker.ContainsKey(sTckrGrpKey))
                    {
                        GroupWeightsByTicker.Add(sTckrGrpKey, dWeight);
                        AddGroup(sSym, sSect, dWeight);
                    }                    
                }
            }
        }
        private void AddGroup(string sTicker, string sGroup, double dWeight)
        {
            // Rows for tickers not in this snapshot are ignored.
            TickerData tdata = GetTickerData(sTicker);
            if (tdata != null)
                tdata.AddGroup(sGroup, dWeight);
        }
        public void AddTotalSectAlloc(string sAssetsType, string sAggType, string sData)
        {
            // Handles per-sector total rows for "HARMONIC" aggregation. Rows with sector "N/A" are
            // skipped, the row is kept under (type, "DISAGG"), and the first weight per (type,
            // sector) goes into GroupWeightsCalculated.
            int nSectIndex = GetGroupIndex(sAssetsType);
            if (nSectIndex == -1)
                return;
            string key = "";
            double weight;
            int nWghtIndex = GetWeightIndex(sAssetsType);
            if (nWghtIndex == -1)
                return;
            string[] aData = sData.Split('\t');
            string sSect = PortfolioDataBase.GetSector(aData[nSectIndex]);
            if (sSect == "N/A")
                return;
            
            if (sAggType == "HARMONIC" && nWghtIndex < aData.Length)
            {
                AddGroupAgg(sAssetsType, "DISAGG", sData);                
                if (double.TryParse(aData[nWghtIndex], out weight))
                {                    
                    key = GetAssAggStatKey(sAssetsType, sSect);
                    if (!GroupWeightsCalculated.ContainsKey(key)) // it should be summed during the level 5.0.9
                    // as key only one calculation can be values therefore the GroupAggregates will be updated not here
                    // and why do we need to
                        GroupWeightsCalculated.Add(key, weight);
                }
                else if (double.TryParse(aData[nWghtIndex-1], out weight) && SnapShotReport.IsTopOrAll)
                {
                    key = GetAssAggStatKey(sAssetsType, sSect);
                    if (!GroupWeightsCalculated.ContainsKey(key))
                    {
                        // it should be summed during the level 5.0.9
                        // as key only one calculation can be values therefore the GroupAggregates will be updated not here
                        // and why do we need to
                        GroupWeightsCalculated.Add(key, weight);
                    }
                }
            }             

        }

        /// <summary>
        /// OUT->Method to add top aggregation
        /// </summary>
        /// <param name="sAssetsType">Assets Type</param>
        /// <param name="sAggType">Calculation type</param>
        /// <param name="Data">array of values from response auxs (with key)</param>
        public void AddTopAgg(string sAssetsType, string sAggType, string[] Data)//GroupLETop
        {
            // The first row per (asset type, aggregation type) is kept; duplicates are dropped.
            string key = GetAssAggStatKey(sAssetsType, sAggType);
            if (!TopAggregates.Contains(key))
                TopAggregates.Add(key, Data);
        }
        /// <summary>
        /// OUT->Method add total aggregation
        /// </summary>
        public void AddTotalAgg(string sAssetsType, string sAggType, string[] Data)
        {
            string key = GetAssAggStatKey(sAssetsType, sAggType);
            if (!TotalAggregates.Contains(key))
                TotalAggregates.Add(key, Data);
        }

        /// <summary>
        /// parce data for tickers of the same assrt type
        /// </summary>
        /// <param name="responseRows">IN->data</param>
        /// <param name="nStartIndex">IN->index of first row in data</param>
        /// <param name="nEndIndex">IN->index after last row in data</param>
        /// <param name="td">IN->asst type</param>        
        /// <param name="sColumns">IN->column names, separated by '\t'</param>        
        public override bool DataForTickers(string[] responseRows, int nStartIndex, int nEndIndex, TypeDescr td, string sColumns)
        {
            // Loads rows nStartIndex up to nEndIndex - 1 for one asset type. Column indices are
            // set first so top and group columns can be found. Loading stops at a row with fewer
            // than two fields or a ticker starting with "/", and true is returned in every case.
            string sAssetsType = td.Name;
            string[] auxs = null;
            
            SetDataColumns(sAssetsType, sColumns.Split('\t'));
            int nTopIndex = GetTopIndex(sAssetsType);
            int nGroupIndex = GetGroupIndex(sAssetsType);

            // group by symbol is stock symbols 
            string sAssetType = (GroupBy.DORVERA_STOCK == td) ? GroupBy.DORVERA_STOCK.Name : "";

            string sKeyTicker;
            string sPrice;

            // sAssetType is non-empty only when loading stock rows; it is then used to fix the
            // type of custom tickers.
            for (int i = nStartIndex; i < nEndIndex; ++i)
            {
                auxs = responseRows[i].Split('\t');

                if (auxs == null || auxs.Length < 2)
                    return true;

                // Field 0 is the ticker, trimmed and upper-cased before lookup, and field 1 is the
                // price.
                sKeyTicker = auxs[0].Trim().ToUpper();
                sPrice = auxs[1].Trim();

                // stop if "/"
                if (sKeyTicker.StartsWith("/"))
                    return true;

                DataForTicker(sKeyTicker, sPrice, nTopIndex, nGroupIndex, auxs, sAssetType);
            }
            return true;
        }

        private bool DataForTicker(string sTicker, string sPrice, int nTopIndex, int nSectorIndex, string[] Data, string sAssetType)
        {
            TickerData tdata;
            float price;
            string sTopValue = "";
            string sSector = "";
            // Indices must be above 0 because column 0 holds the ticker; a missing column gives
            // empty top and sector values.
            if (nTopIndex > 0 && nTopIndex < Data.Length)
                sTopValue = Data[nTopIndex];
            if (nSectorIndex > 0 && nSectorIndex < Data.Length)
                sSector = PortfolioDataBase.GetSector(Data[nSectorIndex]);

            // For an index every row creates a ticker through AddIndexTicker, with its sector as
            // the only group at weight 1; a null from AddIndexTicker gives false.
            if (IsIndex())
            {
                tdata = new TickerData(sTicker);
                tdata = AddIndexTicker(tdata, true, true);
                if (tdata != null)
                {
                    tdata.Data = Data;
                    tdata.Top = sTopValue;
                    tdata.GroupList = new SortedList();
                    tdata.GroupList.Add(sSector, 1f);
                    if (float.TryParse(sPrice, out price))
                        tdata.DbPrice = price;
                    return true;
                }
                return false;
            }
            // data includes all possible tickers external tickers may not be added
            if (!Tickers.ContainsKey(sTicker))
                return false;
            // For portfolios only tickers already in the snapshot take data; unknown rows are
            // ignored and give false.
            tdata = (TickerData)Tickers[sTicker];
            if (tdata == null)
                return false;
            tdata.Data = Data;

            // Custom tickers loaded as stocks get the stock type forced and, when still empty, the
            // company name from field 2.
            if (sAssetType != "" && tdata.IsDorveraCustom())
            {
                tdata.FixInputValue(TickerData.PORTFOLIO_ITEMS.TICKER_TYPE, sAssetType);

                string sName = "";
                if (Data.Length > 2)
                    sName = Data[2];
                tdata.FixInputValueIfEmpty(TickerData.PORTFOLIO_ITEMS.COMPANY_NAME, sName);
            }

            if (float.TryParse(sPrice, out price))
                tdata.DbPrice = price;
            tdata.Top = sTopValue;
            // A found sector replaces the group list with that single sector at weight -1.
            if (sSector != "")
            {
                tdata.GroupList = new SortedList();
                tdata.GroupList.Add(sSector, -1f);
            }
            return true;
        }

        #region TextFilesWork
        /// <summary>
        /// Converts input file to string to request
        /// </summary>
        /// <param name="bPort"> portfolio or benchmark file</param>
        /// <returns>String to request</returns>
        public string RequestPortfolioTickers(bool bPort)
        {
            // Builds the request text. Example for a text portfolio: "/PORTFOLIO
            // PORTFTYPE=SECURITIES;COLUMNS=TICKER,SHARES,PRICE", a tab, then "ticker,shares,price"
            // per holding, each followed by a tab. An index sends only its type and name; NA and
            // other types give "".
            if (this.PortfolioType == PORTFOLIO_TYPE.NA)
                return "";
            string sVBTAB = "\t";
            string sTicker;

            string sRet = bPort ? "/PORTFOLIO" : "/BENCHMARK:";
            if (IsIndex())
            {
                sRet += bPort ? " PORTFTYPE=BENCHINDEX;" : " BENCHTYPE=INDEX;";
                sRet += "INDEX=" + IndexName + sVBTAB;
                return sRet;
            }
            if (this.PortfolioType == PORTFOLIO_TYPE.TEXT)
            {
                if (bPort)
                    sRet += " PORTFTYPE=SECURITIES;";
                else
                    sRet += " BENCHTYPE=PORTFOLIO;";

                TickerData.PORTFOLIO_ITEMS[] ppiItems;
                // Column names and ppiItems come from the same pass, so each ticker's values
                // follow the COLUMNS order.
                sRet += "COLUMNS=" + AvalableInputPortfolioItems(out ppiItems) + sVBTAB;

                int length;
                int nLen = 0;
                if (ppiItems != null)
                    nLen = ppiItems.Length;
                // body part
                foreach (DictionaryEntry de in Tickers)
                {
                    TickerData tdata;

                    tdata = (TickerData)de.Value;
                    sTicker = tdata.Ticker;
                    sRet += sTicker;
                    for (length = 0; length < nLen; length++)
                    {
                        sRet += "," + tdata.GetInputPortfoliItemForRequest(ppiItems[length]);
                    }
                    sRet += sVBTAB;
                }
                return sRet;
            }
            return "";
        }
        #endregion TextFilesWork

        /// <summary>
        /// clear data, because data used one time - the subclass which represents data from the same Portfolio or Bench can be reused
        /// </summary>
        public override void ClearData(bool bDestructor)
        {
            // groupCode and requestFields are reset on every call. If no columns were loaded and
            // this is not final teardown, nothing else is touched.
            groupCode = "";
            requestFields = -1;
            if ((this.m_dataColumns == null || this.m_dataColumns.Count == 0) && !bDestructor)
                return;
            
            // Column arrays are emptied field by field before the map is cleared.
            foreach (DictionaryEntry de in this.m_dataColumns)
            {
                string[] st = (string[])de.Value;
                if (st != null)
                {
                    for (int i = 0; i < st.Length; i++)
                        st[i] = null;
                }
            }
            this.m_dataColumns.Clear();
            
            m_groupIndex.Clear();
            m_weightIndex.Clear();
            m_topIndex.Clear();
            m_stocksWeightIndex.Clear();
            m_weightEQIndex.Clear();
            foreach (DictionaryEntry de in Tickers)
            {
                TickerData tdata = (TickerData)de.Value;
                if (tdata != null)
                    tdata.ClearData(bDestructor);
            }
            // Portfolio tickers from the input file stay for reuse; index tickers come from
            // response rows, so they are removed, as are all tickers on teardown.
            if (IsIndex() || bDestructor)
                Tickers.Clear();

            if (GroupAggregates != null)
            {
                // as nested sorted lists
                foreach (DictionaryEntry de in GroupAggregates)
                {
                    ((SortedList)de.Value).Clear();
                }
                GroupAggregates.Clear();
            }

            if (TopAggregates != null)
            {
                //ArrayList of string[]
                foreach (DictionaryEntry de in TopAggregates)
                {
                    string[] ar = (string[])de.Value;
                    for (int i = 0; i < ar.Length; i++)
                        ar[i] = null;
                }
                TopAggregates.Clear();
            }

            if (TotalAggregates != null)
            {
                // ArrayList of string[]
                foreach (DictionaryEntry de in TotalAggregates)
                {
                    string[] ar = (string[])de.Value;
                    for (int i = 0; i < ar.Length; i++)
                        ar[i] = null;
                }
                TotalAggregates.Clear();
            }
            // The cached all-holdings total must be reset with the weight lists, or the next run
            // would normalize against old data.
            m_AllSectorsResponseWeight = -1;
            if (GroupWeights != null)
                GroupWeights.Clear();
            if (GroupWeightsCalculated != null)
                GroupWeightsCalculated.Clear();
            if (GroupWeightsByTicker != null)
                GroupWeightsByTicker.Clear();
            if (JustSTOCKSDorveraWeights != null)
                JustSTOCKSDorveraWeights.Clear();
            if (WeightsBySecType != null)
                WeightsBySecType.Clear();
            // On teardown the lists are dropped; methods that check for null then return -9999 or
            // null.
            if (bDestructor)
            {
                GroupAggregates = null;
                TopAggregates = null;
                TotalAggregates = null;
                GroupWeights = null;
                GroupWeightsCalculated = null;
                JustSTOCKSDorveraWeights = null;
                WeightsBySecType = null;
                GroupWeightsByTicker = null;
            }
        }
        /// <summary>
        /// OUT->Returns strings with the names of portfolio items that have values                        
        /// </summary>
        /// <param name="aPortfItems">OUT->array of portfolio items that have values</param>
        private string AvalableInputPortfolioItems(out TickerData.PORTFOLIO_ITEMS[] aPortfItems)
        {
            // sItems and ppiPortfolio_Items are parallel by position. Index 5 is PRICE, the only
            // item checked with the extra flag; index 3 is WEIGHT; index 6 is PVALUE. Example:
            // only shares and price present gives "TICKER,SHARES,PRICE" and {SHARES_ITEM,
            // PRICE_ITEM}.
            string[] sItems = { "SHARES", "TYPE", "UTYPE", "WEIGHT", "COSTBASISPS", "PRICE", "PVALUE" };
            int nIndxTckrArr = 5; //if is in or not doesn't depend on kind of report
            int nIndxClmnType = 3; //if is in or not doesn't depend on kind of report	
            int nInd_pval = 6; //if is in or not doesn't depend on kind of report	
            int nLen = sItems.Length;


            bool[] fHasItem = new bool[nLen];
            TickerData.PORTFOLIO_ITEMS[] ppiPortfolio_Items = {
															  TickerData.PORTFOLIO_ITEMS.SHARES_ITEM,
															  TickerData.PORTFOLIO_ITEMS.TICKER_TYPE, 
															  TickerData.PORTFOLIO_ITEMS.SEC_TYPE_CODE, 
															  TickerData.PORTFOLIO_ITEMS.WEIGHT_ITEM, 															  
															  TickerData.PORTFOLIO_ITEMS.COST_BASIC_PER_SHARE,
															  TickerData.PORTFOLIO_ITEMS.PRICE_ITEM,
															  TickerData.PORTFOLIO_ITEMS.MARKET_VALUE};

            string sGivenItems = "TICKER";
            int length;

            for (length = 0; length < nLen; length++)
            {
                fHasItem[length] = false;
            }
            // here we catch only true/false for this items
            for (length = 0; length < nLen; length++)
            {
                // Dorvera or aggregate weights are computed, so input weights are not sent.
                if ((m_DorveraWeight || m_Aggregate) && ppiPortfolio_Items[length] == TickerData.PORTFOLIO_ITEMS.WEIGHT_ITEM)
                    continue;
                // Market value is left out with Dorvera weights or when a type column is present.
                if ((length == nInd_pval) && (m_DorveraWeight || fHasItem[nIndxClmnType]))
                    continue;
                // PVALUE is last in the arrays, so the WEIGHT flag it depends on is already set
                // when it is checked.
                fHasItem[length] = IsHasInputItem(ppiPortfolio_Items[length], nIndxTckrArr == length);
            }
            int nwrVal = 0;

            for (length = 0; length < nLen; length++)
            {
                if (fHasItem[length])
                {
                    nwrVal++;
                    sGivenItems += "," + sItems[length];
                }
            }

            // The second pass copies flagged items in the same order as the names added to
            // sGivenItems.
            aPortfItems = new TickerData.PORTFOLIO_ITEMS[nwrVal];
            nwrVal = 0;
            for (length = 0; length < nLen; length++)
            {
                if (fHasItem[length])
                {
                    aPortfItems[nwrVal] = ppiPortfolio_Items[length];
                    nwrVal++;
                }
            }

            return sGivenItems;
        }
        protected internal override bool IsInputWeight()
        {
            // Input weights count only for text portfolios that have tickers and a weight input
            // item, and not when m_DorveraWeight is set, the portfolio is aggregated, or it is an
            // index.
            if(m_DorveraWeight || m_Aggregate || IsIndex())
                return false;
            if (Tickers == null || Tickers.Count == 0)
                return false;
            if (PortfolioType != PORTFOLIO_TYPE.TEXT)
            {
                return false;
            }
            return IsHasInputItem(TickerData.PORTFOLIO_ITEMS.WEIGHT_ITEM, false);
        }
    }
}
