/*
 * Holds one ticker's portfolio fields for reporting. Each field is kept in three separate slots: a
 * raw input string, a calculated double and a response string. TickerData stores these slot sets
 * in a SortedList keyed by PORTFOLIO_ITEMS and creates an entry on the first write to that item.
 * Reads of missing or unset values return "" or the -9999.0 marker. GetPortfolioItem turns the
 * stored slots into report strings: it derives portfolio value and gains from the shares input,
 * the calculated price and the cost basis, and it compares weights against a benchmark ticker.
 * ClearData either resets calculated and response slots between passes or releases everything when
 * called from the finalizer.
 */
using System;
using System.Collections;
using System.Linq;

namespace PMReports
{
    /// <summary>
    /// One portfolio field of a ticker. The input, calculated and response slots are independent,
    /// so setting one never touches the others.
    /// </summary>
    [Serializable]
    public class PorfolioItemValue
    {
        /// <summary>
        /// Each flag records whether its slot was ever assigned since the last clear. The getters
        /// test the flag, not the field, to decide between the stored value and the empty result.
        /// </summary>
        private bool m_InputSet = false;
        private bool m_CalcSet = false;
        private bool m_ResponceSet = false;

        private TickerData.PORTFOLIO_ITEMS m_PortfolioItem = TickerData.PORTFOLIO_ITEMS.NA;
        private string m_InputValue = "";
        private string m_ResponceValue = "";

        /// <summary>
        /// -9999.0 is the "no value" marker used for every double in this file. Callers compare
        /// against it instead of checking a flag.
        /// </summary>
        private double m_DbCalculatedValue = -9999.0;

        public PorfolioItemValue(TickerData.PORTFOLIO_ITEMS nItem)
        {
            m_PortfolioItem = nItem;
        }
        /// <summary>
        /// The value is trimmed, and a blank result leaves the input unset, so InputValue reads ""
        /// and HasInputPortfolioItem reports false. sValue must not be null, because Trim is called
        /// on it directly.
        /// </summary>
        public PorfolioItemValue(TickerData.PORTFOLIO_ITEMS nItem, string sValue)
        {
            m_PortfolioItem = nItem; 
            sValue = sValue.Trim();
            if (sValue != "")
            {
                InputValue = sValue;
            }
        }
        public TickerData.PORTFOLIO_ITEMS PorfolioItemNumber
        {
            get { return m_PortfolioItem; }
        }
        public double CalculatedDoubleValue
        {
            // The setter always raises the flag. Storing -9999.0 therefore reads back the same as
            // an unset slot to any caller comparing against the marker.
            set
            {
                m_DbCalculatedValue = value;
                m_CalcSet = true;
            }
            get 
            {
                if (m_CalcSet)
                {
                    return m_DbCalculatedValue;
                }
                return -9999.0;
            }
        }
        public string ResponceValue
        {
            get
            {
                if (m_ResponceSet)
                {
                    return m_ResponceValue;
                }
                return "";
            }
            set
            {
                m_ResponceValue = value;
                m_ResponceSet = true;
            }
        }
        /// <summary>
        /// Resets the calculated and response slots but keeps the input, so source data survives a
        /// recalculation pass.
        /// </summary>
        public void ClearCalcResponceValues()
        {
            m_DbCalculatedValue = -9999.0;
            m_CalcSet = false;
            m_ResponceValue = "";
            m_ResponceSet = false;
        }
        /// <summary>
        /// Only the response text is dropped; a calculated double stays readable.
        /// </summary>
        public void ClearResponce()
        {
            m_ResponceValue = "";
            m_ResponceSet = false;
        }
        public string InputValue
        {
            set
            {
                m_InputValue = value;
                m_InputSet = true;
            }
            get 
            {
                if (m_InputSet)
                {
                    return m_InputValue;
                }
                return "";
            }

        }
        /// <summary>
        /// Parses the input on every read. For example, "12.5" gives 12.5, while an unset value or
        /// "abc" gives -9999.0.
        /// </summary>
        public double InputDoubleValue
        {
            get
            {
                double dValue;
                if (m_InputSet && IsSet(m_InputValue, out dValue))
                {
                    return dValue;
                }
                return -9999.0;
            }
        }
        /// <summary>
        /// Rewrites the input string in place with the product formatted by the current culture.
        /// For example, "0.25" times 100 becomes "25". Unset or non-numeric input is left as it
        /// was.
        /// </summary>
        public void MultiplyInputValue(double fMult)
        {
            double dVal;
            if (m_InputSet && IsSet(m_InputValue, out dVal))
            {
                m_InputValue = ((double)(dVal * (double)fMult)).ToString();
            }
        }
        /// <summary>
        /// Null and "" fail before parsing; any other text succeeds only if double.TryParse accepts
        /// it under the current culture. f is 0.0 whenever the result is false.
        /// </summary>
        public static bool IsSet(string sValue, out double f)
        {
            f = 0.0;
            if (sValue == null)
            {
                return false;
            }
            if (sValue == "")
            {
                return false;
            }
            return double.TryParse(sValue, out f);
        }
        /// <summary>
        /// Stricter than IsSet: it also rejects values that parse to 0 or to the -9999.0 marker.
        /// For example, "0.00" passes the "0" string check but parses to 0 and returns false.
        /// </summary>
        public static bool IsSetNO0(string sValue, out double f)
        {
            f = 0.0;
            if (sValue == null)
            {
                return false;
            }
            if (sValue == "")
            {
                return false;
            }
            if (sValue == "0")
            {
                return false;
            }
            if (!double.TryParse(sValue, out f))
            {
                return false;
            }
            return (f != 0.0 && f != -9999.0);
        }
    }

    [Serializable]
    public class TickerData : TickerDataBase
    {
        /// <summary>
        /// These values are the keys of m_TickerPorfolioItems. NA is the default item number of a
        /// PorfolioItemValue.
        /// </summary>
        public enum PORTFOLIO_ITEMS
        {
            NA = -1,
            WEIGHT_ITEM = 0x1389,
            SHARES_ITEM = 0x138a,
            PORTFOLIO_VALUE_ITEM = 0x138b,
            PRICE_ITEM = 0x138c,
            LAST_PURCHASE_DATE = 0x138d,
            FIRST_PURCHASE_DATE = 0x13a2,
            CUSIP = 0x138e,
            COMPANY_NAME = 0x1397,
            TICKER_TYPE = 0x1398,
            MARKET_VALUE = 0x13a0,
            EQ_WEIGHT_ITEM = 0x13a1,
            OVER_UNDER_BENCHMARK_ITEM = 0x1771,
            COST_BASIC_TOTAL_ITEM = 0x1772,
            COST_BASIC_PER_SHARE = 0x1773,
            GAIN_PERCENT_COST = 0x1774,
            GAIN_PERCENT_MV = 0x1775,
            GAIN_MV = 0x1776,
            ANNUAL_INCOME  = 0x1777,
            STOCKS_PERCENT = 0x1778,
            BENCHMARK_WEIGHT_ITEM = 0x1779,
            ANNUAL_INCOME_TTM = 0x177A,
            QTR_TWR = 0x138f,
            QTR_WEIGHT = 0x1390,
            MON_TWR = 0x1391,
            MON_WEIGHT = 0x1392,
            DAYLY_TWR = 0x1393,
            DAYLY_WEIGHT = 0x1394,
            YTD_TWR = 0x1395,
            YTD_WEIGHT =  0x1396,
            QTD_TWR = 0x1399,
            QTD_WEIGHT = 0x139a,
            MTD_TWR = 0x139b,
            MTD_WEIGHT  = 0x139c,
            IRR = 0x139d,
            SEC_TYPE_CODE = 0x139e,
            SEC_TYPE_DESC = 0x139f,
           }

        /// <summary>
        /// Maps a group name to a weight. Group and GroupNACash report a name only when exactly one
        /// entry exists.
        /// </summary>
        public SortedList GroupList;
        /// <summary>
        /// Cloned by the copy constructor and emptied by ClearData.
        /// </summary>
        public string[] Data;
        public bool Used;

        public string Ticker = "";
        public string Top = "";
        /// <summary>
        /// Keyed by PORTFOLIO_ITEMS with PorfolioItemValue values, so iteration follows the numeric
        /// enum order. Entries appear only through the setters, FixInputValueIfEmpty or
        /// AdvAdventSecType.
        /// </summary>
        private SortedList m_TickerPorfolioItems = new SortedList();

        /// <summary>
        /// The items that IsMakeSenseForAggPortf accepts.
        /// </summary>
        private static PORTFOLIO_ITEMS[] MAKE_SENSE_FOR_AGGREGATE_PORTFOLIO = new PORTFOLIO_ITEMS[]
        { 
            PORTFOLIO_ITEMS.WEIGHT_ITEM,
            PORTFOLIO_ITEMS.OVER_UNDER_BENCHMARK_ITEM,
            PORTFOLIO_ITEMS.BENCHMARK_WEIGHT_ITEM,
            PORTFOLIO_ITEMS.PORTFOLIO_VALUE_ITEM,
            PORTFOLIO_ITEMS.MARKET_VALUE,
            PORTFOLIO_ITEMS.GAIN_MV,
            PORTFOLIO_ITEMS.GAIN_PERCENT_COST,
            PORTFOLIO_ITEMS.SHARES_ITEM,
            PORTFOLIO_ITEMS.PRICE_ITEM,
            PORTFOLIO_ITEMS.ANNUAL_INCOME,
            PORTFOLIO_ITEMS.ANNUAL_INCOME_TTM,
            PORTFOLIO_ITEMS.COST_BASIC_TOTAL_ITEM,
            PORTFOLIO_ITEMS.COST_BASIC_PER_SHARE,
            PORTFOLIO_ITEMS.CUSIP,
            PORTFOLIO_ITEMS.SEC_TYPE_CODE,
            PORTFOLIO_ITEMS.TICKER_TYPE,
            PORTFOLIO_ITEMS.SEC_TYPE_DESC,
            PORTFOLIO_ITEMS.COMPANY_NAME,
            PORTFOLIO_ITEMS.IRR,
           };
        /// <summary>
        /// Every PORTFOLIO_ITEMS member except NA, in declaration order.
        /// </summary>
        public static PORTFOLIO_ITEMS[] ALL_PORT_ITEMS = new PORTFOLIO_ITEMS[]{
           
           PORTFOLIO_ITEMS.WEIGHT_ITEM,
           PORTFOLIO_ITEMS.SHARES_ITEM,
           PORTFOLIO_ITEMS.PORTFOLIO_VALUE_ITEM,
           PORTFOLIO_ITEMS.PRICE_ITEM,
           PORTFOLIO_ITEMS.LAST_PURCHASE_DATE,
           PORTFOLIO_ITEMS.FIRST_PURCHASE_DATE,
           PORTFOLIO_ITEMS.CUSIP,
           PORTFOLIO_ITEMS.COMPANY_NAME,
           PORTFOLIO_ITEMS.TICKER_TYPE,
           PORTFOLIO_ITEMS.MARKET_VALUE,
           PORTFOLIO_ITEMS.EQ_WEIGHT_ITEM,
           PORTFOLIO_ITEMS.OVER_UNDER_BENCHMARK_ITEM,
           PORTFOLIO_ITEMS.COST_BASIC_TOTAL_ITEM,
           PORTFOLIO_ITEMS.COST_BASIC_PER_SHARE,
           PORTFOLIO_ITEMS.GAIN_PERCENT_COST,
           PORTFOLIO_ITEMS.GAIN_PERCENT_MV,
           PORTFOLIO_ITEMS.GAIN_MV,
           PORTFOLIO_ITEMS.ANNUAL_INCOME,
           PORTFOLIO_ITEMS.STOCKS_PERCENT,
           PORTFOLIO_ITEMS.BENCHMARK_WEIGHT_ITEM,
           PORTFOLIO_ITEMS.ANNUAL_INCOME_TTM,
           PORTFOLIO_ITEMS.QTR_TWR,
           PORTFOLIO_ITEMS.QTR_WEIGHT,
           PORTFOLIO_ITEMS.MON_TWR,
           PORTFOLIO_ITEMS.MON_WEIGHT,
           PORTFOLIO_ITEMS.DAYLY_TWR,
           PORTFOLIO_ITEMS.DAYLY_WEIGHT,
           PORTFOLIO_ITEMS.YTD_TWR,
           PORTFOLIO_ITEMS.YTD_WEIGHT,
           PORTFOLIO_ITEMS.QTD_TWR,
           PORTFOLIO_ITEMS.QTD_WEIGHT,
           PORTFOLIO_ITEMS.MTD_TWR,
           PORTFOLIO_ITEMS.MTD_WEIGHT,
           PORTFOLIO_ITEMS.IRR,
           PORTFOLIO_ITEMS.SEC_TYPE_CODE,
           PORTFOLIO_ITEMS.SEC_TYPE_DESC,
           
        };

        public TickerData(string ticker)
        {
            // Stored upper-cased; a null ticker throws here.
            Ticker = ticker.ToUpper();
        }

        /// <summary>
        /// Copies the ticker, clones the Data array one level deep and copies the item entries. The
        /// PorfolioItemValue objects are references, so both tickers share them, and a change
        /// through either one is seen by the other. GroupList, Used and Top are not copied.
        /// </summary>
        public TickerData (TickerData td, string[] data)
        {
            Ticker = td.Ticker;
            if (data != null)
            {
                Data = (string[])data.Clone();
            }
            else
            {
                Data = null;
            }
            foreach (DictionaryEntry entry in td.m_TickerPorfolioItems)
            {
                m_TickerPorfolioItems.Add(entry.Key, entry.Value);
            }
        }
        /// <summary>
        /// Passes true, so ClearData skips the per-value reset and drops Data, Ticker and the item
        /// list.
        /// </summary>
        ~TickerData() 
        {
            ClearData(true);
        }
        public SortedList TickerPorfolioItems
        {
            get { return m_TickerPorfolioItems; }
        }
        public static bool IsMakeSenseForAggPortf(PORTFOLIO_ITEMS nItem)
        {
            // Linear scan of the aggregate list with LINQ Contains.
            return MAKE_SENSE_FOR_AGGREGATE_PORTFOLIO.Contains(nItem);
        }
        /// <summary>
        /// Reads and writes the calculated price slot, not the input price. GetDbPV multiplies this
        /// value by the shares input.
        /// </summary>
        public double DbPrice
        {
            get { return GetCalculatedDoubleValue(PORTFOLIO_ITEMS.PRICE_ITEM); }
            set { SetCalculatedDoubleValue(PORTFOLIO_ITEMS.PRICE_ITEM, value); }
        }

        /// <summary>
        /// Appends "*" to the sec type code; an empty code becomes "*". GetPortfolioItem later adds
        /// that marker to the company name. When both the weight and the stocks percent are
        /// calculated, the response weight is scaled by the non-stock share: weight 10 and stocks
        /// 60 give 10 × (1 − 0.6) = 4. Each call appends another "*" and scales the weight again.
        /// </summary>
        public void SetUsedSecCode()
        {
            SetInputValue(PORTFOLIO_ITEMS.SEC_TYPE_CODE,GetSecTypeCode + "*");
            double db = ResponceDoubleWeight;
            double db1 = GetCalculatedDoubleValue(PORTFOLIO_ITEMS.STOCKS_PERCENT);
            if (db != -9999.0 && db1 != -9999.0)
            {
                // Goes through the ResponceWeight setter, so the response text and the calculated
                // weight both change together.
                ResponceWeight = ((double)((1.0 - (double)(db1 / 100.0)) * (double)db)).ToString();
            }
        }

        /// <summary>
        /// Uses the same create-or-update pattern as SetInputValue and SetResponceValue: a missing
        /// item gets a new entry, and an existing entry is reused.
        /// </summary>
        private void SetCalculatedDoubleValue(PORTFOLIO_ITEMS nItemNumber, double value)
        {
            PorfolioItemValue  piv;
            if(!m_TickerPorfolioItems.ContainsKey(nItemNumber))
            {
                piv = new PorfolioItemValue(nItemNumber);
                m_TickerPorfolioItems.Add(piv.PorfolioItemNumber,piv);
            }
            else
            {
                piv = (PorfolioItemValue)m_TickerPorfolioItems[nItemNumber];
            }
            piv.CalculatedDoubleValue = value;
        }
        private bool HasPortfolioItem(PORTFOLIO_ITEMS nItemNumber)
        {
            return m_TickerPorfolioItems.ContainsKey(nItemNumber);
        }
        /// <summary>
        /// An entry with empty input counts as absent. The exact string "0" follows bZeroOK, and
        /// any other text, including "0.0", counts as present.
        /// </summary>
        public bool HasInputPortfolioItem(PORTFOLIO_ITEMS nItemNumber,bool bZeroOK)
        {
            if(HasPortfolioItem(nItemNumber))
            {
                PorfolioItemValue piv = (PorfolioItemValue)m_TickerPorfolioItems[nItemNumber];
                if(piv != null)
                {
                    if(piv.InputValue == "")
                        return false;
                    if(piv.InputValue == "0")
                        return bZeroOK;
                    return true;
                }
            }
            return false;
        }
        private void SetInputValue(PORTFOLIO_ITEMS nItemNumber, string value)
        {
            PorfolioItemValue  piv;
            if(!m_TickerPorfolioItems.ContainsKey(nItemNumber))
            {
                piv = new PorfolioItemValue(nItemNumber);
                m_TickerPorfolioItems.Add(piv.PorfolioItemNumber, piv);
            }
            else
            {
                piv = (PorfolioItemValue)m_TickerPorfolioItems[nItemNumber];
            }
            piv.InputValue = value;
        }
        /// <summary>
        /// Public way to overwrite an item's input, creating the entry if needed.
        /// </summary>
        public void FixInputValue(PORTFOLIO_ITEMS nItemNumber, string value)
        {
            SetInputValue(nItemNumber, value);
        }
        /// <summary>
        /// Skips if any entry exists for the item, even one that holds only calculated or response
        /// values with an empty input.
        /// </summary>
        public void FixInputValueIfEmpty(PORTFOLIO_ITEMS nItemNumber, string value)
        {
            if(m_TickerPorfolioItems.ContainsKey(nItemNumber))
                return;
            PorfolioItemValue  piv = new PorfolioItemValue(nItemNumber);
            m_TickerPorfolioItems.Add(piv.PorfolioItemNumber, piv);
            piv.InputValue = value;
        }
        private void SetResponceValue(PORTFOLIO_ITEMS nItemNumber, string value)
        {
            PorfolioItemValue  piv;
            if(!m_TickerPorfolioItems.ContainsKey(nItemNumber))
            {
                piv = new PorfolioItemValue(nItemNumber);
                m_TickerPorfolioItems.Add(piv.PorfolioItemNumber, piv);
            }
            else
            {
                piv = (PorfolioItemValue)m_TickerPorfolioItems[nItemNumber];
            }
            piv.ResponceValue = value;
        }
        /// <summary>
        /// Returns "" when there are no groups or more than one.
        /// </summary>
        public string Group  
        {
            get 
            {
                if (GroupList != null && GroupList.Count == 1)
                {
                    return GroupList.GetKey(0).ToString();
                }
                return ""; 
            }
        }
        /// <summary>
        /// Falls back first to the cash group name for cash tickers, then to "N/A".
        /// </summary>
        public string GroupNACash
        {
            get
            {
                if (GroupList != null && GroupList.Count == 1)
                {
                    return GroupList.GetKey(0).ToString();
                }
                if (IsCash())
                {
                    return GroupBy.DORVERA_CASH.Name;
                }
                return "N/A"; 
            }
        }
        /// <summary>
        /// The first weight given for a group is kept, and later calls with the same name are
        /// ignored. Use GroupWeight to change a weight.
        /// </summary>
        public void AddGroup(string sGroup, double dWeight)
        {
            if (GroupList == null)
            {
                GroupList = new SortedList();
            }
            if (!GroupList.ContainsKey(sGroup))
            {
                GroupList.Add(sGroup, dWeight);
            }
        }
        /// <summary>
        /// Only replaces the weight of a group already added; unknown groups and a null list are
        /// ignored.
        /// </summary>
        public void GroupWeight(string sGroup, double twCalculated)
        {
            if (GroupList == null)
            {
                return;
            }
            if (!GroupList.ContainsKey(sGroup))
            {
                return;
            }
            GroupList[sGroup] = twCalculated;
        }

        /// <summary>
        /// Returns "" both for a missing entry and for an entry whose input was never set.
        /// </summary>
        internal string GetInputValue(PORTFOLIO_ITEMS nItemNumber) 
        { 
            if(!m_TickerPorfolioItems.ContainsKey(nItemNumber))
            {
                return "";
            }
            return ((PorfolioItemValue)m_TickerPorfolioItems[nItemNumber]).InputValue; 
        }
        /// <summary>
        /// Returns -9999.0 both for a missing entry and for an entry with no calculated value.
        /// </summary>
        private double GetCalculatedDoubleValue(PORTFOLIO_ITEMS nItemNumber)
        {
            if(!m_TickerPorfolioItems.ContainsKey(nItemNumber))
            {
                return -9999.0;
            }
            return (double)((PorfolioItemValue)m_TickerPorfolioItems[nItemNumber]).CalculatedDoubleValue;
        }
        private string GetResponceValue(PORTFOLIO_ITEMS nItemNumber)
        {
            if (!m_TickerPorfolioItems.ContainsKey(nItemNumber))
            {
                return "";
            }
            return ((PorfolioItemValue)m_TickerPorfolioItems[nItemNumber]).ResponceValue;
        }
        private string InputPrice
        {
            get { return GetInputValue(PORTFOLIO_ITEMS.PRICE_ITEM); }
        }
        /// <summary>
        /// Returns the input of whatever item is passed, not only the ticker type.
        /// </summary>
        public string TickerType(PORTFOLIO_ITEMS nPortItem) 
        { 
            return GetInputValue(nPortItem); 
        }
        /// <summary>
        /// Each type test compares the TICKER_TYPE input text exactly against a group name defined
        /// in GroupBy.
        /// </summary>
        public bool IsCash()
        {
            return DorveraInputType == GroupBy.DORVERA_CASH.Name;
        }
        public bool IsDorveraStock()
        {
            return IsDorveraStock(DorveraInputType);
        }
        public bool IsDorveraCustom()                            
        {
            return DorveraInputType == GroupBy.DORVERA_UNCLASSIFIED.Name;
        }
        public bool IsDorveraETF()
        {
            return DorveraInputType == GroupBy.DORVERA_ETF.Name;
        }
        public bool IsDorveraMF()
        {
            return DorveraInputType == GroupBy.DORVERA_MF.Name;
        }
        private bool IsDorveraStock(string sType)
        {
            return sType == GroupBy.DORVERA_STOCK.Name;
        }
        public string DorveraInputType  
        {
            get { return TickerType(PORTFOLIO_ITEMS.TICKER_TYPE); }
        }
        private string TickerTypeForRequest
        {
            // The stock type is sent as "ST", and every other type, including "", is passed
            // through unchanged.
            get
            {
                string sTickerType = DorveraInputType;
                if (!IsDorveraStock(sTickerType))
                {
                    return sTickerType;
                }
                return "ST";
            }
        }
        /// <summary>
        /// Empty results become "N/A" so a request never carries a blank field.
        /// </summary>
        public string GetInputPortfoliItemForRequest(PORTFOLIO_ITEMS nItem) 
        {
            string sValue = "";
            switch(nItem)
            {
                case PORTFOLIO_ITEMS.TICKER_TYPE:
                    sValue = TickerTypeForRequest;
                    break;
                case PORTFOLIO_ITEMS.SHARES_ITEM:
                    sValue = SharesInInputPortfolio;
                    break;
                case PORTFOLIO_ITEMS.WEIGHT_ITEM:
                    sValue = WeightInInputPortfolio;
                    break;
                case PORTFOLIO_ITEMS.PRICE_ITEM:
                    sValue = InputPrice;
                    break;
                case PORTFOLIO_ITEMS.SEC_TYPE_CODE :
                    sValue = GetInputValue(PORTFOLIO_ITEMS.SEC_TYPE_CODE);
                    break;
                default:
                    sValue = GetInputValue(nItem);
                    break;
            }
            if(sValue == null || sValue == "")
                return "N/A";
            return sValue;
        }
        private string SharesInInputPortfolio
        {
            get { return GetInputValue(PORTFOLIO_ITEMS.SHARES_ITEM); }
        }
        public string WeightInInputPortfolio
        {
            get { return GetInputValue(PORTFOLIO_ITEMS.WEIGHT_ITEM); }
        }
        /// <summary>
        /// Returns -9999.0 when the weight entry is missing, unset or not numeric; the price,
        /// shares and cost getters below behave the same way for their own items.
        /// </summary>
        public double InputDoubleWeight
        {
            get 
            {
                if(!m_TickerPorfolioItems.ContainsKey(PORTFOLIO_ITEMS.WEIGHT_ITEM))
                {
                    return -9999.0;
                }
                return ((PorfolioItemValue)m_TickerPorfolioItems[PORTFOLIO_ITEMS.WEIGHT_ITEM]).InputDoubleValue; 
            }
        }
        public double InputDoubleShares
        {
            get
            {
                if (!m_TickerPorfolioItems.ContainsKey(PORTFOLIO_ITEMS.SHARES_ITEM))
                {
                    return -9999.0;
                }
                return ((PorfolioItemValue)m_TickerPorfolioItems[PORTFOLIO_ITEMS.SHARES_ITEM]).InputDoubleValue;
            }
        }
        public double InputDoublePrice
        {
            get
            {
                if (!m_TickerPorfolioItems.ContainsKey(PORTFOLIO_ITEMS.PRICE_ITEM))
                {
                    return -9999.0;
                }
                return ((PorfolioItemValue)m_TickerPorfolioItems[PORTFOLIO_ITEMS.PRICE_ITEM]).InputDoubleValue;
            }
        }
        public double InputDoubleCostBasicTotal
        {
            get
            {
                if (!m_TickerPorfolioItems.ContainsKey(PORTFOLIO_ITEMS.COST_BASIC_TOTAL_ITEM))
                {
                    return -9999.0;
                }
                return ((PorfolioItemValue)m_TickerPorfolioItems[PORTFOLIO_ITEMS.COST_BASIC_TOTAL_ITEM]).InputDoubleValue;
            }
        }
        public string GetSecTypeCode
        {
            get { return GetInputValue(PORTFOLIO_ITEMS.SEC_TYPE_CODE); }
        }
        /// <summary>
        /// Scales the stored weight text. For example, "0.25" with 100 becomes "25". Nothing
        /// happens if there is no weight entry.
        /// </summary>
        public void MultiplyInputWeight(double f100)
        {
            if(!m_TickerPorfolioItems.ContainsKey(PORTFOLIO_ITEMS.WEIGHT_ITEM))
            {
                return;
            }
            ((PorfolioItemValue)m_TickerPorfolioItems[PORTFOLIO_ITEMS.WEIGHT_ITEM]).MultiplyInputValue(f100);
        }
        /// <summary>
        /// The calculated weight, which the ResponceWeight setter keeps in step with the response
        /// text.
        /// </summary>
        public double ResponceDoubleWeight
        {
            get { return GetCalculatedDoubleValue(PORTFOLIO_ITEMS.WEIGHT_ITEM); }
        }
        public string ResponceWeight
        {
            get { return GetResponceValue(PORTFOLIO_ITEMS.WEIGHT_ITEM); }
            // Unparsable text is ignored and the previous values stay. Valid text is stored both
            // as the response string and as the parsed double, so the two never disagree; EqWeight
            // and StocksWeight below follow the same rule.
            set 
            {
                double db;
                if(double.TryParse(value,out db))
                {
                    SetResponceValue(PORTFOLIO_ITEMS.WEIGHT_ITEM, value);
                    SetCalculatedDoubleValue(PORTFOLIO_ITEMS.WEIGHT_ITEM, db);
                }
            }
        }
        public string EqWeight
        {
            get { return GetResponceValue(PORTFOLIO_ITEMS.EQ_WEIGHT_ITEM); }
            set
            {
                double db;
                if (double.TryParse(value, out db))
                {
                    SetResponceValue(PORTFOLIO_ITEMS.EQ_WEIGHT_ITEM, value);
                    SetCalculatedDoubleValue(PORTFOLIO_ITEMS.EQ_WEIGHT_ITEM, db);
                }
            }
        }
        public string StocksWeight
        {
            get { return GetResponceValue(PORTFOLIO_ITEMS.STOCKS_PERCENT); }
            set
            {
                double db;
                if (double.TryParse(value, out db))
                {
                    SetResponceValue(PORTFOLIO_ITEMS.STOCKS_PERCENT, value);
                    SetCalculatedDoubleValue(PORTFOLIO_ITEMS.STOCKS_PERCENT, db);
                }
            }
        }
        public double StocksDoubleWeight
        {
            get { return GetCalculatedDoubleValue(PORTFOLIO_ITEMS.STOCKS_PERCENT); }
        }
        /// <summary>
        /// Shorthand with no benchmark-weight parameters: tw and btw are 0.0, and bParamWeight is
        /// false.
        /// </summary>
        public string GetPortfolioItem(PORTFOLIO_ITEMS itm, bool bInputWeight, TickerData btd)
        {
            return GetPortfolioItem(itm, btd, false, bInputWeight, 0.0, 0.0);
        }
        /// <summary>
        /// Fills SEC_TYPE_CODE from the ticker type only when no code exists yet and the type is a
        /// known Dorvera type. A code that is already set is never overwritten.
        /// </summary>
        public void AdvAdventSecType()
        {
            // Only the input text is checked here, so an existing entry with empty input still
            // goes on to the lookup below.
            if(TickerType(PORTFOLIO_ITEMS.SEC_TYPE_CODE) != "")
                return;
            string sType = TickerType(PORTFOLIO_ITEMS.TICKER_TYPE);
            if(sType == "")
                return;
            for(int n = 0; n < GroupBy.DORVERA_TYPES.Length; n++)
            {
                if(sType == GroupBy.DORVERA_TYPES[n].Name)
                {
                    // The conversion table must return a non-null string for each listed type,
                    // because the constructor trims the value.
                    PorfolioItemValue pivl = new PorfolioItemValue(PORTFOLIO_ITEMS.SEC_TYPE_CODE, (string)GroupBy.DORVERA_TO_ADVENT_CONVERSION[sType]);
                    TickerPorfolioItems.Add(pivl.PorfolioItemNumber, pivl);
                    return;
                }
            }
        }
        /// <summary>
        /// Produces the report text for one item, or null when the value cannot be shown. The
        /// parameters only affect the gain and weight cases. bParamWeight selects tw and btw as the
        /// weights, and bInputWeight prefers stored input over computed results.
        /// </summary>
        public string GetPortfolioItem(PORTFOLIO_ITEMS itm, TickerData bench_ticker, bool bParamWeight, bool bInputWeight, double tw, double btw)
        {
            string sValue;
            double db;
            double dbBench = 0.0;
            double db1;
            double db2;
            switch (itm)
            {
                case PORTFOLIO_ITEMS.COMPANY_NAME:
                    sValue = GetInputValue(PORTFOLIO_ITEMS.COMPANY_NAME);
                    if (sValue == "")
                        return null;
                    // Carries the "*" marker that SetUsedSecCode places on the sec type code over
                    // to the company name.
                    if (GetInputValue(PORTFOLIO_ITEMS.SEC_TYPE_CODE).EndsWith("*"))
                        return sValue + "*";
                    return sValue;
                case PORTFOLIO_ITEMS.SHARES_ITEM:
                    sValue = SharesInInputPortfolio;
                    if (sValue == "")
                        return null;
                    return sValue;
                case PORTFOLIO_ITEMS.PRICE_ITEM:
                    sValue = InputPrice;
                    if (sValue == "")
                        return null;
                    return sValue;
                case PORTFOLIO_ITEMS.PORTFOLIO_VALUE_ITEM:
                    // Priority order: shares × calculated price first, then the input value, then
                    // the calculated portfolio value.
                    if(GetDbPV(out db))
                        return db.ToString();
                    sValue = GetInputValue(PORTFOLIO_ITEMS.PORTFOLIO_VALUE_ITEM);
                    if(sValue != "")
                        return sValue;
                    db = GetCalculatedDoubleValue(PORTFOLIO_ITEMS.PORTFOLIO_VALUE_ITEM);
                    if(db != -9999.0)
                        return db.ToString();
                    return null;
                // Gain on cost is (pv − cost) × 100 / cost. For example, pv 1200 and cost 1000
                // give 20. A zero or missing cost yields null.
                case PORTFOLIO_ITEMS.GAIN_PERCENT_COST :
                    if(bInputWeight)
                    {
                        sValue = GetInputValue(PORTFOLIO_ITEMS.GAIN_PERCENT_COST);
                        if(sValue != "")
                            return sValue;
                    }
                    if(!GetDbPV(out db))
                        return null;
                    db2 = InputDoubleCostBasicTotal;
                    if(db2 != -9999.0 && db2 != 0.0)
                        return ((((double)(db - db2)) * 100.0) / db2).ToString();
                    return null;
                // Gain relative to market value divides by pv instead: (1200 − 1000) × 100 / 1200
                // ≈ 16.67. A zero pv yields null.
                case PORTFOLIO_ITEMS.GAIN_PERCENT_MV :
                    if(bInputWeight)
                    {
                        sValue = GetInputValue(PORTFOLIO_ITEMS.GAIN_PERCENT_MV);
                        if(sValue != "")
                            return sValue;
                    }
                    if(!GetDbPV(out db))
                        return null;
                    db2 = InputDoubleCostBasicTotal;
                    if(db2 != -9999.0 && db != 0.0)
                        return ((((double)(db - db2)) * 100.0) / db).ToString();
                    return null;
                // Absolute gain is pv − cost, for example 1200 − 1000 = 200.
                case PORTFOLIO_ITEMS.GAIN_MV :
                    if(bInputWeight)
                    {
                        sValue = GetInputValue(PORTFOLIO_ITEMS.GAIN_MV);
                        if(sValue != "")
                            return sValue;
                    }
                    if(!GetDbPV(out db))
                        return null;
                    db2 = InputDoubleCostBasicTotal;
                    if(db2 != -9999.0)
                        return (db - db2).ToString();
                    return null;
                case PORTFOLIO_ITEMS.WEIGHT_ITEM:
                case PORTFOLIO_ITEMS.OVER_UNDER_BENCHMARK_ITEM :
                case PORTFOLIO_ITEMS.BENCHMARK_WEIGHT_ITEM :
                    // The weight source is the tw parameter first, then the weight input when
                    // bInputWeight is set, otherwise the response weight. Without a usable source
                    // the result is null.
                    if (bParamWeight)
                    {
                        if (tw == -9999.0)
                            return null;
                        sValue = tw.ToString();
                        db = tw;
                    }
                    else if (bInputWeight)
                    {
                        sValue = WeightInInputPortfolio;
                        if (!double.TryParse(sValue, out db))
                            return null;
                    }
                    else
                    {
                        db = ResponceDoubleWeight;
                        sValue = ResponceWeight;
                        if (sValue != "")
                        {
                            db = ResponceDoubleWeight;
                        }
                        else
                            return null;
                    }
                    // WEIGHT_ITEM returns the chosen weight text unchanged, without any benchmark.
                    if (itm == PORTFOLIO_ITEMS.WEIGHT_ITEM)
                        return sValue;
                    // With no benchmark, the over/under item falls back to the ticker's own
                    // weight, and the benchmark item has nothing to show.
                    if (bench_ticker == null)
                    {
                        if (itm != PORTFOLIO_ITEMS.BENCHMARK_WEIGHT_ITEM)
                            return sValue;
                        return null;
                    }
                    // The benchmark weight comes from btw when parameters are used, otherwise from
                    // the benchmark ticker's response weight. A missing benchmark weight is
                    // handled the same way as a missing benchmark ticker.
                    if (bParamWeight)
                    {
                        dbBench = btw;
                        if (dbBench == -9999.0)
                        {
                            if (itm != PORTFOLIO_ITEMS.BENCHMARK_WEIGHT_ITEM)
                                return sValue;
                            return null;
                        }
                        if (itm == PORTFOLIO_ITEMS.BENCHMARK_WEIGHT_ITEM)
                            return dbBench.ToString();
                    }
                    else
                    {
                        if (bench_ticker.ResponceWeight == "")
                        {
                            if (itm != PORTFOLIO_ITEMS.BENCHMARK_WEIGHT_ITEM)
                                return sValue;
                            return null;
                        }
                        if (itm == PORTFOLIO_ITEMS.BENCHMARK_WEIGHT_ITEM)
                            return bench_ticker.ResponceWeight;
                    }
                    // Over/under is own weight minus benchmark weight. For example, 5.0 − 3.5
                    // gives 1.5.
                    db1 = db - (bParamWeight ? dbBench : bench_ticker.ResponceDoubleWeight);
                    return db1.ToString();
                case PORTFOLIO_ITEMS.MARKET_VALUE :
                    // An existing entry returns its input as is, which can be "" rather than null.
                    // For cash, the shares input stands in for the market value.
                    if (m_TickerPorfolioItems.ContainsKey(itm))
                    {
                        return ((PorfolioItemValue)m_TickerPorfolioItems[itm]).InputValue;
                    }
                    if (IsCash())
                    {
                        if (m_TickerPorfolioItems.ContainsKey(PORTFOLIO_ITEMS.SHARES_ITEM))
                        {
                            return ((PorfolioItemValue)m_TickerPorfolioItems[PORTFOLIO_ITEMS.SHARES_ITEM]).InputValue;
                        }
                    }
                    return null;
                case PORTFOLIO_ITEMS.SEC_TYPE_DESC:
                    // The description comes from looking up the sec type code, so a code carrying
                    // the "*" marker must match what GetSectorDescrBySecTypeCode expects.
                    sValue = GetInputValue(PORTFOLIO_ITEMS.SEC_TYPE_CODE);
                    if (sValue != "")
                    {
                        SectorDescr sd = SectorDescr.GetSectorDescrBySecTypeCode(sValue);
                        if (sd != null)
                        {
                            return sd.SectorName;
                        }
                    }
                    return null;
                default:
                    // Any other item returns its raw input, which is "" when the entry exists
                    // without input.
                    if (m_TickerPorfolioItems.ContainsKey(itm))
                    {
                        return ((PorfolioItemValue)m_TickerPorfolioItems[itm]).InputValue;
                    }
                    return null;
            }
        }
        /// <summary>
        /// Portfolio value is the parsed shares input times the calculated price. For example,
        /// "100" shares at 12.5 give 1250. It is false when the price is not calculated or the
        /// shares text is empty or not numeric.
        /// </summary>
        private bool GetDbPV(out double pv)
        {
            pv = -9999.0;
            double fShares;
            string sShares = SharesInInputPortfolio;
            double dPrice = DbPrice;
            if (dPrice != -9999.0 && sShares != "" && double.TryParse(sShares, out fShares))
            {
                pv = (double)fShares * dPrice;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Resets the calculated and response slots of every entry and leaves the inputs in place.
        /// </summary>
        private void ClearCalcResponceValues()
        {
            if (m_TickerPorfolioItems == null)
                return;
            foreach (DictionaryEntry de in m_TickerPorfolioItems)
            {
                if (de.Value == null)
                    continue;
                ((PorfolioItemValue)de.Value).ClearCalcResponceValues();
            }
        }

        /// <summary>
        /// With false, calculated and response slots are reset and Data is dropped, while inputs,
        /// groups and the ticker stay for another pass. With true, the per-value reset is skipped
        /// and Data, Ticker and the item list are released. Afterwards most members would throw, so
        /// the instance must not be used again.
        /// </summary>
        public void ClearData(bool bDestructor)
        {
            if (!bDestructor)
                ClearCalcResponceValues();
            if (Data != null)
            {
                for (int i = 0; i < Data.Length; i++)
                {
                    // Each slot is nulled before the array reference is dropped. A caller still
                    // holding the same array therefore sees it emptied.
                    Data[i] = null;
                }
                Data = null;
            }
            if (bDestructor)
            {
                Ticker = null;
                if (m_TickerPorfolioItems != null)
                {
                    m_TickerPorfolioItems.Clear();
                    m_TickerPorfolioItems = null;
                }
            }
        }
    }
}
