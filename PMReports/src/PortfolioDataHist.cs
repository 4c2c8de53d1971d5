/*
 * Builds a multi-period holdings history for a portfolio or index and turns it into tab-separated
 * request strings for a column data service. It loads the tab-separated rows that come back into
 * one PortfolioDataOneDayRA snapshot per date, then computes sector and ticker attribution against
 * a benchmark instance of the same class. A run sets dates and diversification, loads snapshots
 * through PortfolioDescription or the index screen, builds requests with RequestPortfolioTickers
 * and RequestPortfolioDatesData, and feeds rows to DataForTickers and risk values to SetRisks. It
 * then assigns Benchmark and calls WritePAXML, which runs PrepareData and CalculateAll before
 * writing. Request builders record in StartCol, StartColETF and the offset fields where each
 * date's items sit in a row, and the row readers depend on that same layout. Sector lists, index
 * descriptions, number formats and the statistic object are static and shared by the portfolio and
 * its benchmark.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Xml;
using System.IO;
using System.Windows.Forms;

namespace PMReports
{
	/// <summary>
	/// Holds one portfolio's or index's snapshots keyed by date together with the derived group and
	/// ticker results. A second instance attached through Benchmark supplies the comparison side,
	/// and most calculations read both instances' PeriodPortfolios for the same dates.
	/// </summary>
	public class PortfolioDataHist : PortfolioDataBase
	{
        /// <summary>
        /// Index constructor: the return type is fixed to ZR and only the weighting method is
        /// chosen. IndexName must match a key registered in the static constructor, or the request
        /// builders show an error and return nothing.
        /// </summary>
        public PortfolioDataHist(string index_name, WEIGHT_CALC wt) : base(index_name)
        {
            m_ReturnType = RETURN_CALC.ZR;
            m_WeightType = wt;
        }

        /// <summary>
        /// Constructor for a non-index portfolio of the given type. The return and weight flags
        /// decide, in PortfolioDescription, which input values (weights, shares, prices, returns)
        /// are looked for in the snapshots.
        /// </summary>
        public PortfolioDataHist(PORTFOLIO_TYPE type, RETURN_CALC rt, WEIGHT_CALC wt)
            : base(type)
        {
            m_ReturnType = rt;
            m_WeightType = wt;
        }

        /// <summary>
        /// Fills the shared index catalog and group-by catalog once, before any instance is used.
        /// Descriptions are looked up by the dictionary key, which for some entries differs from
        /// the first constructor argument (key SP5LI, argument SP500). Strings inside each
        /// description carry DATE and DATEP1 placeholders that the request builders replace with
        /// formatted dates.
        /// </summary>
        static PortfolioDataHist()
        {
            //Indexes Russell
            //"RUS1LI"
            //IdIndex
            //WeightItem,Member,HPRItem

            Indexes.Add("RUS1LI", new IndexDescription("RUS1LI", "Russell", "8_DATEP1_EQ_1", "19_DATEP1", "40_DATEP1", "[C] i8[DATEP1]=1__V", 1000));
            Indexes.Add("RUS1VLI", new IndexDescription("RUS1VLI", "Russell", "8_DATEP1_GT_0", "26_DATEP1", "40_DATEP1", "[C] i8[DATEP1]>0__V", 700));
            Indexes.Add("RUS1GLI", new IndexDescription("RUS1GLI", "Russell", "8_DATEP1_GT_0", "27_DATEP1", "40_DATEP1", "[C] i8[DATEP1]>0__V", 600));
            Indexes.Add("RUS2LI", new IndexDescription("RUS2LI", "Russell", "9_DATEP1_EQ_1", "20_DATEP1", "40_DATEP1", "[C] i9[DATEP1]=1__V", 2000));
            Indexes.Add("RUS2VLI", new IndexDescription("RUS2VLI", "Russell", "9_DATEP1_GT_0", "28_DATEP1", "40_DATEP1", "[C] i9[DATEP1]>0__V", 1400));
            Indexes.Add("RUS2GLI", new IndexDescription("RUS2GLI", "Russell", "9_DATEP1_GT_0", "29_DATEP1", "40_DATEP1", "[C] i9[DATEP1]>0__V", 1200));

            Indexes.Add("RUS3LI", new IndexDescription("RUS3LI", "Russell", "10_DATEP1_EQ_1", "21_DATEP1", "40_DATEP1", "[C] i10[DATEP1]=1__V", 3000));
            Indexes.Add("RUS3VLI", new IndexDescription("RUS3VLI", "Russell", "10_DATEP1_GT_0", "30_DATEP1", "40_DATEP1", "[C] i10[DATEP1]>0__V", 2100));
            Indexes.Add("RUS3GLI", new IndexDescription("RUS3GLI", "Russell", "10_DATEP1_GT_0", "31_DATEP1", "40_DATEP1", "[C] i10[DATEP1]>0__V", 1800));

            Indexes.Add("RUST2LI", new IndexDescription("RUST2LI", "Russell", "11_DATEP1_EQ_1", "22_DATEP1", "40_DATEP1", "[C] i11[DATEP1]=1__V", 200));
            Indexes.Add("RUST2VLI", new IndexDescription("RUST2VLI", "Russell", "11_DATEP1_GT_0", "32_DATEP1", "40_DATEP1", "[C] i11[DATEP1]>0__V", 130));
            Indexes.Add("RUST2GLI", new IndexDescription("RUST2GLI", "Russell", "11_DATEP1_GT_0", "33_DATEP1", "40_DATEP1", "[C] i11[DATEP1]>0__V", 130));

            Indexes.Add("RUSM8LI", new IndexDescription("RUSM8LI", "Russell", "12_DATEP1_EQ_1", "23_DATEP1", "40_DATEP1", "[C] i12[DATEP1]=1__V", 800));
            Indexes.Add("RUSM8VLI", new IndexDescription("RUSM8VLI", "Russell", "12_DATEP1_GT_0", "34_DATEP1", "40_DATEP1", "[C] i12[DATEP1]>0__V", 600));
            Indexes.Add("RUSM8GLI", new IndexDescription("RUSM8GLI", "Russell", "12_DATEP1_GT_0", "35_DATEP1", "40_DATEP1", "[C] i12[DATEP1]>0__V", 500));

            Indexes.Add("RUS25LI", new IndexDescription("RUS25LI", "Russell", "13_DATEP1_EQ_1", "24_DATEP1", "40_DATEP1", "[C] i13[DATEP1]=1__V", 2500));
            Indexes.Add("RUS25VLI", new IndexDescription("RUS25VLI", "Russell", "13_DATEP1_GT_0", "36_DATEP1", "40_DATEP1", "[C] i13[DATEP1]>0__V", 1800));
            Indexes.Add("RUS25GLI", new IndexDescription("RUS25GLI", "Russell", "13_DATEP1_GT_0", "37_DATEP1", "40_DATEP1", "[C] i13[DATEP1]>0__V", 1500));
            //ETF
            Indexes.Add("RUS1ETF", new IndexDescription("RUS1ETF", "etfmember", "16_DATE_EQ_1", "15_DATE", "7_DATE", "[C] i16[DATE]=1__V", 1000));
            Indexes.Add("RUS2ETF", new IndexDescription("RUS2ETF", "etfmember", "19_DATE_EQ_1", "18_DATE", "7_DATE", "[C] i19[DATE]=1__V", 2000));
            Indexes.Add("RUS3ETF", new IndexDescription("RUS3ETF", "etfmember", "22_DATE_EQ_1", "21_DATE", "7_DATE", "[C] i22[DATE]=1__V", 3000));
            Indexes.Add("RUSM8ETF", new IndexDescription("RUSM8ETF", "etfmember", "43_DATE_EQ_1", "42_DATE", "7_DATE", "[C] i43[DATE]=1__V", 800));
            Indexes.Add("RUS1VETF", new IndexDescription("RUS1VETF", "etfmember", "25_DATE_EQ_1", "24_DATE", "7_DATE", "[C] i25[DATE]=1__V", 700));
            Indexes.Add("RUS2VETF", new IndexDescription("RUS2VETF", "etfmember", "31_DATE_EQ_1", "30_DATE", "7_DATE", "[C] i31[DATE]=1__V", 1400));
            Indexes.Add("RUS3VETF", new IndexDescription("RUS3VETF", "etfmember", "37_DATE_EQ_1", "36_DATE", "7_DATE", "[C] i37[DATE]=1__V", 2100));
            Indexes.Add("RUSM8VETF", new IndexDescription("RUSM8VETF", "etfmember", "46_DATE_EQ_1", "45_DATE", "7_DATE", "[C] i46[DATE]=1__V", 800));
            Indexes.Add("RUS1GETF", new IndexDescription("RUS1GETF", "etfmember", "28_DATE_EQ_1", "27_DATE", "7_DATE", "[C] i28[DATE]=1__V", 600));
            Indexes.Add("RUS2GETF", new IndexDescription("RUS2GETF", "etfmember", "34_DATE_EQ_1", "33_DATE", "7_DATE", "[C] i34[DATE]=1__V", 1200));
            Indexes.Add("RUS3GETF", new IndexDescription("RUS3GETF", "etfmember", "40_DATE_EQ_1", "39_DATE", "7_DATE", "[C] i40[DATE]=1__V", 1800));
            Indexes.Add("RUSM8GETF", new IndexDescription("RUSM8GETF", "etfmember", "49_DATE_EQ_1", "48_DATE", "7_DATE", "[C] i49[DATE]=1__V", 800));
            Indexes.Add("RUS25ETF", new IndexDescription("RUS25ETF", "etfmember", "96_DATE_EQ_1", "97_DATE", "7_DATE", "[C] i96[DATE]=1__V", 2500));

            Indexes.Add("DJ1ETF", new IndexDescription("DJ1ETF", "etfmember", "88_DATE_EQ_1", "87_DATE", "7_DATE", "[C] i88[DATE]=1__V", 100));

            Indexes.Add("SPE5ETF", new IndexDescription("SPE5ETF", "etfmember", "100_DATE_EQ_1", "99_DATE", "7_DATE", "[C] i100[DATE]=1__V", 500));
            Indexes.Add("RUSE1ETF", new IndexDescription("RUSE1ETF", "etfmember", "103_DATE_EQ_1", "102_DATE", "7_DATE", "[C] i103[DATE]=1__V", 1000));

            //Indexes S&P
            Indexes.Add("SP5LI", new IndexDescription("SP500", "SPINDEX", "20_DATE_EQ_1", "17_DATE", "12_DATE", "[C] i20[DATE]=1__V", 500));
            Indexes.Add("SP1LI", new IndexDescription("SP100", "SPINDEX", "25_DATE_EQ_1", "22_DATE", "12_DATE", "[C] i25[DATE]=1__V", 100));
            Indexes.Add("SP4LI", new IndexDescription("SP400", "SPINDEX", "30_DATE_EQ_1", "27_DATE", "12_DATE", "[C] i30[DATE]=1__V", 400));
            Indexes.Add("SP6LI", new IndexDescription("SP600", "SPINDEX", "35_DATE_EQ_1", "32_DATE", "12_DATE", "[C] i35[DATE]=1__V", 600));
            Indexes.Add("SP15ETF", new IndexDescription("SP15ETF", "etfmember", "55_DATE_EQ_1", "54_DATE", "", "[C] i55[DATE]=1__V", 3600));
            Indexes.Add("SP1ETF", new IndexDescription("SP1ETF", "etfmember", "58_DATE_EQ_1", "57_DATE", "", "[C] i58[DATE]=1__V", 100));
            Indexes.Add("SP4ETF", new IndexDescription("SP4ETF", "etfmember", "70_DATE_EQ_1", "69_DATE", "", "[C] i70[DATE]=1__V", 400));
            Indexes.Add("SP5ETF", new IndexDescription("SP5ETF", "etfmember", "61_DATE_EQ_1", "60_DATE", "", "[C] i61[DATE]=1__V", 500));

            Indexes.Add("SP6ETF", new IndexDescription("SP6ETF", "etfmember", "79_DATE_EQ_1", "78_DATE", "", "[C] i79[DATE]=1__V", 600));
            Indexes.Add("SP5VETF", new IndexDescription("SP5VETF", "etfmember", "64_DATE_EQ_1", "63_DATE", "", "[C] i64[DATE]=1__V", 500));
            Indexes.Add("SP4VETF", new IndexDescription("SP4VETF", "etfmember", "73_DATE_EQ_1", "72_DATE", "", "[C] i73[DATE]=1__V", 400));
            Indexes.Add("SP6VETF", new IndexDescription("SP6VETF", "etfmember", "82_DATE_EQ_1", "81_DATE", "", "[C] i82[DATE]=1__V", 600));
            Indexes.Add("SP5GETF", new IndexDescription("SP5GETF", "etfmember", "67_DATE_EQ_1", "66_DATE", "", "[C] i67[DATE]=1__V", 500));
            Indexes.Add("SP4GETF", new IndexDescription("SP4GETF", "etfmember", "76_DATE_EQ_1", "75_DATE", "", "[C] i76[DATE]=1__V", 400));
            Indexes.Add("SP6GETF", new IndexDescription("SP6GETF", "etfmember", "85_DATE_EQ_1", "84_DATE", "", "[C] i85[DATE]=1__V", 600));

            //Grouped things                       	    
            GroupByItems.Add("GSECT", "DBCMHIST\t  208_#1_V");//Dorvera sectors
            // Each group-by value is a database name, a tab and an item spec, inserted as-is as
            // the group column of the column requests. GroupCode must be one of these keys, or the
            // column request builders show an error and return null.
            GroupByItems.Add("XSECT", "DBCMHIST\t  191_#1_V");//Russell sectors
			GroupByItems.Add("RSECT", "rgs\t  7_#1_V");		  //Econ sectors

            // Both percent formats print positives as "n%" and negatives as "-n%" with no space.
            // nfiPercent keeps two decimals and nfiPercent3 keeps three, so 0.01234 prints as
            // 1.23% and 1.234%.
            nfiPercent.PercentPositivePattern = 1;
            nfiPercent.PercentNegativePattern = 1;
            nfiPercent.PercentDecimalDigits = 2;
            nfiPercent3.PercentPositivePattern = 1;
            nfiPercent3.PercentNegativePattern = 1;
            nfiPercent3.PercentDecimalDigits = 3;
        }

        /// <summary>
        /// The finalizer releases collections through ClearData(true). m_Statistic is static and
        /// shared, so it is not cleared on this path.
        /// </summary>
        ~PortfolioDataHist()
        {
            ClearData(true);
        }

        /// <summary>
        /// Translates an ETF category code from the row's group field into a group code for the
        /// default sector grouping. Any other group code, or any active diversification expression,
        /// yields N/A, as does a category not in the table. Categories 8 and 60 both map to 50.
        /// </summary>
        protected string MapETF(string sInvCat)
        {
            //Was taken from ETFUtils spec
            if (GroupCode != "GSECT" || m_DivExpr != "")
                return "N/A";
            switch (sInvCat)
            {
                case "8":
                    return "50";
                case "60":
                    return "50";
                case "9":
                    return "25";
                case "10":
                    return "30";
                case "11":
                    return "10";
                case "12":
                    return "40";
                case "13":
                    return "35";
                case "14":
                    return "20";
                case "15":
                    return "15";
                case "16":
                    return "45";
                case "17":
                    return "55";
                default:
                    return "N/A";
            }

        }

		/// <summary>
		/// Sets the grouping used by the request builders and row readers. A non-empty divExpr adds
		/// one column per date, and its value is turned into a group through dr.GetItervalLow,
		/// replacing the row's own group, so dr must then be set. groupCode still selects the
		/// group-by column and must be a GroupByItems key.
		/// </summary>
		public void SetDiversification(string groupCode, string divExpr, DivRules dr)
		{
			GroupCode = groupCode;
			m_DivExpr = divExpr;
			m_DivRules = dr;
		}

        /// <summary>
        /// True as soon as any period snapshot reports the asset type. A portfolio with no
        /// snapshots yet gives false.
        /// </summary>
        public override bool HasDorveraInputType(string sType)
        {
            foreach (DictionaryEntry d in PeriodPortfolios)
            {
                if (((PortfolioDataBase)PeriodPortfolios[d.Key]).HasDorveraInputType(sType))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Setting a benchmark clears m_InitData, so the next PrepareData call realigns dates
        /// against the new benchmark.
        /// </summary>
        public PortfolioDataHist Benchmark
        {
            get { return bench_hist; }
            set { m_InitData = false; bench_hist = value; }
        }

        /// <summary>
        /// Empties the per-run results and asks each period snapshot to clear its own data. The
        /// loaded snapshots themselves stay unless bDestructor is set; with it, the snapshot map
        /// and the ticker-to-dates index are emptied too, and the request builders then find no
        /// dates.
        /// </summary>
        public override void ClearData(bool bDestructor)
        {
            TkrDataArray.Clear();
            RiskValues.Clear();
            RiskValues.TrimToSize();
            PortfolioGroups.Clear();
            // Clearing each list, not only the map, also empties the list objects that
            // CombineTickers stored by reference.
            foreach (DictionaryEntry d in SectorTickers)
                ((ArrayList)d.Value).Clear();
            SectorTickers.Clear();
            TickerGroups.Clear();

            foreach (DictionaryEntry d in PeriodPortfolios)
                ((PortfolioDataOneDayRA)d.Value).ClearData();
            if (m_Statistic != null && !bDestructor)
                m_Statistic.ClearData();
            if (bDestructor)
            {
                if (ReportTabs != null)
                    ReportTabs.Clear();
                ReportTabs = null;
                PeriodPortfolios.Clear();
                AllPeriodsTickers.Clear();
            }
        }

        /// <summary>
        /// Always switches to daily frequency, whatever sFreq holds. ReqDateStart is the day after
        /// dtStart, and ReqDateEnd is the last daily step not after dtEnd; for a Monday-to-Friday
        /// range the requested days are Tuesday through Friday. When dtEnd is not after dtStart,
        /// ReqDateEnd equals ReqDateStart, one day past dtEnd.
        /// </summary>
        public virtual void SetDates(DateTime dtStart, DateTime dtEnd, string sFreq)
        {
            Freq = "D";

            DateStart = dtStart;
            ReqDateStart = AddFreq(dtStart);
            DateEnd = dtEnd;
            ReqDateEnd = ReqDateStart;

            for (DateTime dt = ReqDateStart; dt <= dtEnd; dt = AddFreq(dt))
            {
                ReqDateEnd = dt;
            }
        }

        /// <summary>
        /// True only for an index whose catalog entry has the database name compared below. A
        /// portfolio, or an index name missing from the catalog, gives false.
        /// </summary>
        public bool IsRealRussell()
        {
            if (!IsIndex())
                return false;
            if (!Indexes.ContainsKey(IndexName))
                return false;
            return ((IndexDescription)Indexes[IndexName]).DbName == "Russell";
        }

        //SingleTickes
        public string RequestPortfolioTickers(string sType)
        {
            int n; //not used
            return RequestPortfolioTickers(sType, out n);
        }

        /// <summary>
        /// Builds the ticker-list request. Index portfolios defer to the screen request. Text
        /// portfolios list, between /TKRLIST and /END and separated by tabs, each ticker whose
        /// first recorded date reports the requested asset type. nTickers is the number of distinct
        /// tickers across all dates, including those left out. NA and other portfolio types give an
        /// empty string.
        /// </summary>
        public string RequestPortfolioTickers(string sType, out int nTickers)
        {
            nTickers = 0;
            if (PortfolioType == PORTFOLIO_TYPE.NA)
                return "";
            string tab = "\t";
            string req = "";
            if (IsIndex())
                return RequestIndexTickers(out nTickers);
            if (PortfolioType == PORTFOLIO_TYPE.TEXT)
            {
                // Returns an empty string when no snapshot holds this type, so no ticker list is
                // built for it.
                if (!HasDorveraInputType(sType))
                    return "";
                req = "/TKRLIST" + tab;
                nTickers = AllPeriodsTickers.Count;
                foreach (DictionaryEntry d in AllPeriodsTickers)
                {
                    ArrayList al = (ArrayList)d.Value;
                    if (al != null)
                        if (al.Count > 0)
                        {
                            // Only the first date recorded for the ticker is consulted for its
                            // type. AddOneDatePortfoloio appends dates in call order, so this is
                            // not necessarily the earliest date.
                            PortfolioDataOneDayRA dso = (PortfolioDataOneDayRA)PeriodPortfolios[al[0]];
                            if (dso != null)
                                if (dso.IsTickerDorveraInputType(d.Key.ToString(), sType))
                                    req += d.Key.ToString() + tab;
                        }
                }
                req += "/END";
                return req;
            }

            return "";
        }

        /// <summary>
        /// Lists a text portfolio's tickers for the ETF lookup without a type filter. A ticker is
        /// included when it has no recorded date or when its first recorded date still has a
        /// snapshot. Index and NA portfolios give an empty string.
        /// </summary>
        public string RequestPortfolioETFs()
        {
            if (PortfolioType == PORTFOLIO_TYPE.NA || IsIndex())
                return "";
            string tab = "\t";
            string req = "";

            if (PortfolioType == PORTFOLIO_TYPE.TEXT)
            {
                req = "/TKRLIST" + tab;

                foreach (DictionaryEntry d in AllPeriodsTickers)
                {
                    ArrayList al = (ArrayList)d.Value;
                    if (al == null || al.Count <= 0 || PeriodPortfolios[al[0]] != null)
                        req += d.Key.ToString() + tab;
                }
                req += "/END";
                return req;
            }

            return "";
        }

        /// <summary>
        /// Builds a screen request for the index members over the requested range, using the
        /// catalog entry for IndexName. An unknown name shows an error and returns an empty string.
        /// nTickers is the catalog's ticker count, not a count of returned rows.
        /// </summary>
        protected string RequestIndexTickers(out int nTickers)
        {
            nTickers = 0;
            if (!Indexes.ContainsKey(IndexName))
            {
                MessageBox.Show("Cannot find index " + IndexName + " description.", "Portfolio", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return "";
            }

            string tab = "\t";
            string req = "";

            IndexDescription idx = (IndexDescription)Indexes[IndexName];
            nTickers = idx.NumberTickers;
            int nIdxDate = idx.SceenDefenition.IndexOf("_DATE_");
            int nLenDateItem = "_DATE_".Length;
            // For daily frequency the DATE range starts at DateStart, while DATEP1 gets the range
            // from ReqDateStart, one day later, both written as MM/dd/yyyy pairs joined by a
            // colon. For monthly frequency both ranges start at ReqDateStart in MM/yyyy form.
            string dbDate = Freq == "D" ? DateStart.ToString("MM/dd/yyyy") + ":" + ReqDateEnd.ToString("MM/dd/yyyy") : ReqDateStart.ToString("MM/yyyy") + ":" + ReqDateEnd.ToString("MM/yyyy");
            string dbDateReq = Freq == "D" ? ReqDateStart.ToString("MM/dd/yyyy") + ":" + ReqDateEnd.ToString("MM/dd/yyyy") : ReqDateStart.ToString("MM/yyyy") + ":" + ReqDateEnd.ToString("MM/yyyy");
            string dbIndex = Freq == "D" ? idx.DbName + "D" : idx.DbName + "M";
            // DATEP1 is replaced before DATE because DATE is a prefix of DATEP1; the other order
            // would leave a stray "P1" after each inserted range.
            string dbScreen = Freq == "D" ? idx.SceenDefenition.Replace("DATEP1", dbDateReq) : idx.SceenDefenition.Replace("DATEP1", dbDateReq);
            dbScreen = dbScreen.Replace("DATE", dbDate);
            // The screen line is the database name with a D or M suffix, a tab, two spaces, the
            // filled screen and an _AND_ANY suffix, wrapped in /SCREEN ENABLERECENT … /END.
            string member = dbIndex + tab + "  " + dbScreen + "_AND_ANY";
            req += "/SCREEN ENABLERECENT" + tab + member + tab;
            req += "/END";
            return req;
        }

        /// <summary>
        /// For an index this is the catalog's expected ticker count, and for a text portfolio the
        /// number of distinct tickers over all dates. It is zero otherwise, including for an index
        /// missing from the catalog.
        /// </summary>
        public int NumberHistTickers()
        {
            if (IsIndex())
            {
                if (!Indexes.ContainsKey(IndexName))
                    return 0;
                return ((IndexDescription)Indexes[IndexName]).NumberTickers;
            }
            else if (PortfolioType == PORTFOLIO_TYPE.TEXT)
                return AllPeriodsTickers.Count;
            return 0;
        }

        /// <summary>
        /// Overload that asks for returns and discards the risk requests.
        /// </summary>
        public virtual StringCollection RequestPortfolioDatesData(string sType, out int nPeriods)
        {
            StringCollection sc;
            return RequestPortfolioDatesData(sType, out sc, out nPeriods, true);
        }

        /// <summary>
        /// Gives the previous business day for daily frequency: Monday, Saturday and Sunday all
        /// step back to Friday, and any other day steps back one day. For other frequencies it is
        /// simply the previous calendar day, which the callers do not use in that case.
        /// </summary>
        private DateTime PrevDate(DateTime dt)
        {
            DateTime prev = dt.AddDays(-1);
            if (Freq == "D")
                switch (dt.DayOfWeek)
                {
                    case DayOfWeek.Monday:
                        prev = dt.AddDays(-3);
                        break;
                    case DayOfWeek.Saturday:
                        prev = dt.AddDays(-1);
                        break;
                    case DayOfWeek.Sunday:
                        prev = dt.AddDays(-2);
                        break;
                }
            return prev;
        }
        /// <summary>
        /// Dispatches by asset type name. The stock type builds column requests plus risk requests,
        /// and the ETF type builds ETF column requests with no risk requests. Any other name
        /// returns null with nPeriods zero.
        /// </summary>
        public StringCollection RequestPortfolioDatesData(string sType, out StringCollection scRiskReq, out int nPeriods, bool bNeedReturn)
        {
            nPeriods = 0;
            scRiskReq = null;
            if (sType == GroupBy.DORVERA_STOCK.Name)
                return RequestPortfolioDatesDataStocks(out scRiskReq, out nPeriods, bNeedReturn);
            if (sType == GroupBy.DORVERA_ETF.Name)
            {
                scRiskReq = null; //no table for risks for ETF's
                return RequestPortfolioDatesDataETFs(out nPeriods, bNeedReturn);
            }
            return null;
        }

        /// <summary>
        /// Builds the stock column requests for a text portfolio: one or more tab-separated
        /// strings, each starting with [COLUMNS], plus the risk requests when bNeedReturn is set.
        /// For each requested date that has a snapshot, it appends that date's items and records in
        /// StartCol where they begin in a response row. The offset fields record where each item
        /// sits after that start. An index portfolio goes to IndexRequestPortfolioDatesData, and an
        /// unknown GroupCode shows an error and returns null.
        /// </summary>
        protected StringCollection RequestPortfolioDatesDataStocks(out StringCollection scRiskReq, out int nPeriods, bool bNeedReturn)
        {
            nPeriods = 0;
            StringCollection list = new StringCollection();
            scRiskReq = null;
            if (IsIndex())
                return IndexRequestPortfolioDatesData(out scRiskReq, out nPeriods, bNeedReturn);

            if (!GroupByItems.ContainsKey(GroupCode))
            {
                MessageBox.Show("Cannot find organize by " + GroupCode + "description.", "Portfolio", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
            scRiskReq = new StringCollection();
            string sGroupBy = GroupByItems[GroupCode].ToString();

            string tab = "\t";
            // Three leading items come first and are read back as row fields 0 to 2: AddTicker
            // takes field 0 as the ticker and field 1 as the group. nCol therefore starts at 3,
            // where the first date's items begin.
            string req = "[COLUMNS]" + tab;
            string sDB = "DBCMHIST";
            req += sDB + tab;
            StartCol.Clear();
            req += "  1_#1_V" + tab + sGroupBy + tab + sDB + tab + "  3_#1_V" + tab;//sector data

            string sWeightDB = "";
            string sDBHPR;
            string sDBPrice;
            string sDBDate;
            string sDBDateDate;//use for ETF and model
            string sDBShareOut;

            int nCol = 3;//keep time of cols from start

            string sRiskReq = "";
            int nRiskCol = 0;

            // Offsets are reset to -1, meaning absent, before each build. Logic sets only those it
            // requests, and AddTicker skips any that are still negative.
            nPRICE_OFFSET = -1;
            nSHARE_OUT_OFFSET = -1;
            nRETURN_OFFSET = -1;
            nDIV_EXPR_OFFSET = -1;

            DateTime dtOne;
            DateTime dtDate;
            // Daily dates on or after the most recent completed Friday switch the price and return
            // items to the last-week constants.
            DateTime dtDateLast = LastFriday();
            for (DateTime dt = ReqDateStart; dt <= ReqDateEnd; dt = AddFreq(dt))
            {
                // Only dates with a snapshot get columns, and nPeriods counts only those dates.
                if (PeriodPortfolios.ContainsKey(dt.Date))
                {
                    nPeriods++;
                    // Daily data asks for the previous business day's values, so a Monday period
                    // requests Friday's items. Monthly data uses the period date itself.
                    dtOne = PrevDate(dt);
                    dtDate = (Freq == "D") ? dtOne : dt;
                    sDBDate = (Freq == "D") ? dtDate.ToString("MM/dd/yyyy") : dtDate.ToString("MM/yyyy");
                    // Shares outstanding are always requested by the month of the period date,
                    // even for daily frequency.
                    sDBDateDate = dt.ToString("MM/yyyy");
                    if (bNeedReturn)
                        RiskStr(sDBDate, ref nRiskCol, ref sRiskReq, ref scRiskReq);


                    //startcol saves index for dates in request
                    //nDIV_EXPR_OFFSET has zero based offset to nCol
                    if (m_DivExpr != "")
                    {
                        // With a diversification expression its column comes first for the date,
                        // so StartCol points at it and every other item shifts one field to the
                        // right.
                        StartCol.Add(dt.Date, nCol);
                        sWeightDB = m_DivExpr + "_" + sDBDate + "_V" + "\t";
                        nDIV_EXPR_OFFSET = 0;
                        nCol++;
                    }

                    // A date's columns are skipped entirely when weights come from the input and
                    // returns are either input too or not needed. Without a diversification
                    // expression that date then has no StartCol entry, and AddTicker reads nothing
                    // for it.
                    if (!((m_HasInputReturn || !bNeedReturn) && m_HasInputWeight))
                    {
                        if (m_DivExpr == "")
                            StartCol.Add(dt.Date, nCol);
                        if ((dtDate < dtDateLast || Freq != "D"))
                        {
                            sDBHPR = Freq == "D" ? DAILY_HPR_NOT_INDEX + sDBDate + "_V" + "\t" : "DBZHE\t  6_" + sDBDate + "_V" + "\t";
                            sDBPrice = Freq == "D" ? DAILY_PRICE + sDBDate + "_V" + "\t" : "DBZHE\t  5_" + sDBDate + "_V" + "\t";
                        }
                        else
                        {
                            sDBHPR = Freq == "D" ? DAILY_HPR_LAST_WEEK + sDBDate + "_V" + "\t" : "DBZHE\t  6_" + sDBDate + "_V" + "\t";
                            sDBPrice = Freq == "D" ? DAILY_PRICE_LAST_WEEK + sDBDate + "_V" + "\t" : "DBZHE\t  5_" + sDBDate + "_V" + "\t";
                        }

                        sDBShareOut = "DBZHE\t  8_" + sDBDateDate + "_V" + "\t";
                        // A new request string starts whenever nCol passes 600, 1200 and so on,
                        // and it begins with only the ticker item. nCol is not reset at a split,
                        // so StartCol keeps counting positions as if all requests formed one
                        // sequence. With three items per date starting at 3, nCol reaches 603
                        // after 200 dates, so the 201st date opens the second string.
                        if (nCol > MAX_ITEMS_IN_REQ * (list.Count + 1))
                        {
                            req += sWeightDB;
                            list.Add(req);
                            sWeightDB = "";
                            req = "[COLUMNS]" + tab;
                            req += sDB + tab;
                            req += "  1_#1_V" + tab;
                        }
                        // Logic appends this date's items to sWeightDB and advances nCol by the
                        // number of items it added.
                        Logic(dt, m_DivExpr != "", sDBHPR, sDBPrice, sDBShareOut, ref nCol, ref sWeightDB, ref nRETURN_OFFSET, ref nPRICE_OFFSET, ref nSHARE_OUT_OFFSET, ref nDIV_EXPR_OFFSET, bNeedReturn);
                    }

                }
            }
            // The last open request is always added, so even with no dates the result holds one
            // header-only request.
            req += sWeightDB;
            list.Add(req);
            if (bNeedReturn)
                scRiskReq.Add(sRiskReq);
            return list;
        }

        /// <summary>
        /// Appends one date's items to the pending string and sets their offsets from the date's
        /// start, based on the input flags. With input weights only a return item is requested;
        /// otherwise the missing parts of price times shares are requested, plus a return when
        /// returns are not input and bNeedReturn is set. nOffset is 1 when a diversification column
        /// comes first. With no inputs and a return needed: price +0, shares +1, return +2, and
        /// nCol grows by 3.
        /// </summary>
        private void Logic(DateTime dt, bool bDivExpr, string sDBHPR, string sDBPrice, string sDBShareOut, ref int nCol, ref string sDivExprPriceShareOutStr, ref int nRO, ref int nPO, ref int nSOO, ref int nDO, bool bNeedReturn)
        {
            int nOffset = bDivExpr ? 1 : 0;

            if (m_HasInputWeight)
            {
                //Take Input Weights
                //Get HPR_T
                sDivExprPriceShareOutStr += sDBHPR;
                // With input weights the return item is requested even when returns are input or
                // not needed.
                nRO = nOffset;
                nCol++;
            }
            else
            {
                if (m_HasInputShares)
                {
                    if (m_HasInputPrice)
                    {
                        //Have weights and shares from input
                        //Get HPR_T
                        if (!m_HasInputReturn && bNeedReturn)
                        {
                            // Shares and prices both come from the input, so at most the return
                            // item is needed.
                            sDivExprPriceShareOutStr += sDBHPR;
                            nRO = nOffset;
                            nCol++;
                        }
                    }
                    else
                    {
                        //Calculate weights
                        //Have Shares from input
                        //Get Price_t-1, HPR_T
                        if (!m_HasInputReturn && bNeedReturn)
                        {
                            // Price comes before return, so price sits at the start offset and
                            // return one field after it.
                            sDivExprPriceShareOutStr += sDBPrice + sDBHPR;
                            nPO = nOffset;
                            nRO = nOffset + 1;
                            nCol += 2;
                        }
                        else
                        {
                            sDivExprPriceShareOutStr += sDBPrice;
                            nPO = nOffset;
                            nCol++;
                        }
                    }
                }
                else
                {
                    if (m_HasInputPrice)
                    {
                        //Take Input Prices
                        //Have Shares_t
                        //Get HPR_t
                        if (!m_HasInputReturn && bNeedReturn)
                        {
                            // Prices come from the input, so the shares item comes first and the
                            // return follows it.
                            sDivExprPriceShareOutStr += sDBShareOut + sDBHPR;
                            nSOO = nOffset;
                            nRO = nOffset + 1;
                            nCol += 2;
                        }
                        else
                        {
                            sDivExprPriceShareOutStr += sDBShareOut;
                            nSOO = nOffset;
                            nCol++;
                        }
                    }
                    else
                    {
                        //Get Price_t-1
                        //Get Share_t
                        //Get HPR_t
                        if (!m_HasInputReturn && bNeedReturn)
                        {
                            // Nothing is input: price, shares and return fill three consecutive
                            // fields from the offset.
                            sDivExprPriceShareOutStr += sDBPrice + sDBShareOut + sDBHPR;
                            nPO = nOffset;
                            nSOO = nOffset + 1;
                            nRO = nOffset + 2;
                            nCol += 3;
                        }
                        else
                        {
                            sDivExprPriceShareOutStr += sDBPrice + sDBShareOut;
                            nPO = nOffset;
                            nSOO = nOffset + 1;
                            nCol += 2;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the ETF column requests against the ETF database using the same layout scheme as
        /// the stock builder. Each date's start is recorded in StartColETF and the item offsets in
        /// the _ETF fields. No diversification column is ever added, and an index portfolio gets
        /// null.
        /// </summary>
        protected StringCollection RequestPortfolioDatesDataETFs(out int nPeriods, bool bNeedReturn)
        {
            nPeriods = 0;
            StringCollection list = new StringCollection();

            if (IsIndex())
                return null;

            nPRICE_OFFSET_ETF = -1;
            nSHARE_OUT_OFFSET_ETF = -1;
            nRETURN_OFFSET_ETF = -1;
            nDIV_EXPR_OFFSET_ETF = -1;

            string sAllocationClass = "  100_#1_V";

            string tab = "\t";
            string req = "[COLUMNS]" + tab;
            string sDB = "ETF";
            req += sDB + tab;

            StartColETF.Clear();
            // Three leading items again, here with an allocation-class item in the group field, so
            // the first date's items start at field 3.
            req += "  1_#1_V" + tab + sAllocationClass + tab;
            req += "  3_#1_V" + tab;

            string sWeightDB = "";
            string sDBHPR;
            string sDBPrice;
            string sDBDate;
            string sDBDateDate;//use for ETF and model
            string sDBShareOut;

            int nCol = 3;//keep time of cols from start
            // When weights are input and returns are input or not needed, no per-date column is
            // needed. Only the header request is returned, and nPeriods stays zero.
            if (m_HasInputWeight)
            {
                if (m_HasInputReturn || !bNeedReturn)
                {
                    list.Add(req);
                    return list;
                }
            }

            DateTime dtOne;
            DateTime dtDate;
            DateTime dtDateLast = LastFriday();
            int nCol1 = -1;
            for (DateTime dt = ReqDateStart; dt <= ReqDateEnd; dt = AddFreq(dt))
            {
                if (PeriodPortfolios.ContainsKey(dt.Date))
                {
                    nPeriods++;
                    dtOne = PrevDate(dt);
                    dtDate = (Freq == "D") ? dtOne : dt;
                    sDBDate = (Freq == "D") ? dtDate.ToString("MM/dd/yyyy") : dtDate.ToString("MM/yyyy");
                    sDBDateDate = dt.ToString("MM/yyyy");
                    // The return item is a computed expression whose DATE placeholders receive the
                    // previous business day. The same template is used for both frequencies.
                    sDBHPR = Freq == "D" ? DAILY_HPR_ETF.Replace("DATE", sDBDate) + "\t" : DAILY_HPR_ETF.Replace("DATE", sDBDate) + "\t";
                    sDBPrice = Freq == "D" ? DAILY_PRICE_ETF + sDBDate + "_V" + "\t" : MONTHLY_PRICE_ETF + sDBDate + "_V" + "\t";
                    sDBShareOut = "  24_" + sDBDateDate + "_V" + "\t";
                    // Unlike the stock builder, the start is recorded before the split check. A
                    // split does not change nCol, so the recorded position is the same either way.
                    StartColETF.Add(dt.Date, nCol);
                    if (nCol > MAX_ITEMS_IN_REQ * (list.Count + 1))
                    {
                        req += sWeightDB;
                        list.Add(req);
                        sWeightDB = "";
                        req = "[COLUMNS]" + tab;
                        req += sDB + tab;
                        req += "  1_#1_V" + tab;
                    }
                    // Logic never assigns its diversification-offset argument, so nCol1 only fills
                    // that slot.
                    Logic(dt, false, sDBHPR, sDBPrice, sDBShareOut, ref nCol, ref sWeightDB, ref nRETURN_OFFSET_ETF, ref nPRICE_OFFSET_ETF, ref nSHARE_OUT_OFFSET_ETF, ref nCol1, bNeedReturn);
                }
            }
            req += sWeightDB;
            list.Add(req);
            return list;
        }

        /// <summary>
        /// Returns the last Friday strictly before today: six days back from a Thursday, two from a
        /// Sunday, and a full week back on a Friday itself. On a Saturday the first step lands on
        /// Thursday, so the result is eight days back, the Friday a week before yesterday.
        /// </summary>
        public static DateTime LastFriday()
        {
            DateTime dt = DateTime.Today;
            if (dt.DayOfWeek == DayOfWeek.Friday)
                dt = dt.AddDays(-1);
            else if (dt.DayOfWeek == DayOfWeek.Saturday)
                dt = dt.AddDays(-2);

            while (dt.DayOfWeek != DayOfWeek.Friday)
            {
                dt = dt.AddDays(-1);
            }
            return dt;
        }

        /// <summary>
        /// Adds one date's risk item to the request for RISK_TICKER, creating the request on the
        /// first call. The counter is raised before the test, so the 601st item starts a second
        /// request and the 1201st a third. Daily frequency uses item 11 and other frequencies the
        /// DAILY_DIV_ETF item, each followed by the date and _V.
        /// </summary>
        private void RiskStr(string sDBDate, ref int nRiskCol, ref string sRiskReq, ref StringCollection scRiskReq)
        {
            if (nRiskCol == 0)
                sRiskReq = "/TKRLIST\t" + RISK_TICKER + "\t" + "/END\t/REPORT ALL\t[COLUMNS]\teconovl\t";
            nRiskCol++;
            if (nRiskCol > MAX_ITEMS_IN_REQ * (scRiskReq.Count + 1))
            {
                scRiskReq.Add(sRiskReq);
                sRiskReq = "/TKRLIST\t" + RISK_TICKER + "\t" + "/END\t/REPORT ALL\t[COLUMNS]\teconovl\t";
            }
            sRiskReq += (Freq == "D" ? "  11_" : DAILY_DIV_ETF) + sDBDate + "_V" + "\t";
        }

        /// <summary>
        /// Static variant for outside callers: it starts the request when sRiskReq is empty and
        /// never splits it, whatever its length.
        /// </summary>
        public static void RiskStr(string sDbDate, ref string sRiskReq, string sFreq)
        {
            if (sRiskReq == "")
                sRiskReq = "/TKRLIST\t" + RISK_TICKER + "\t" + "/END\t/REPORT ALL\t[COLUMNS]\teconovl\t";
            sRiskReq += (sFreq == "D" ? "  11_" : DAILY_DIV_ETF) + sDbDate + "_V" + "\t";
        }

        /// <summary>
        /// Builds index column requests for every requested date except weekends under daily
        /// frequency, whether or not a snapshot exists yet, because the members are learned from
        /// the response. Each date holds weight and membership items, then a return item when bRA
        /// is set, then a diversification item when an expression is active. Unknown GroupCode or
        /// IndexName values show an error and return null.
        /// </summary>
        protected StringCollection IndexRequestPortfolioDatesData(out StringCollection scRiskReq, out int nPeriods, bool bRA)
        {
            nPeriods = 0; scRiskReq = null;
            nINDEX_DIV_EXPR_OFFSET = -1;
            // With bRA the expected order per date is weight at offset 0, membership at 1, return
            // at 2 and diversification at 3. Without bRA no return offset is set, and
            // diversification is expected at 2.
            nINDEX_RETURN_OFFSET = 2;

            if (m_DivExpr != "")
            {
                if (bRA)
                    nINDEX_DIV_EXPR_OFFSET = 3;
                else
                    nINDEX_DIV_EXPR_OFFSET = 2;
            }
            else
                nINDEX_DIV_EXPR_OFFSET = -1;
            if (!bRA)
                nINDEX_RETURN_OFFSET = -1;
            if (!GroupByItems.ContainsKey(GroupCode))
            {
                MessageBox.Show("Cannot find organize by " + GroupCode + "description.", "Portfolio", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
            if (!Indexes.ContainsKey(IndexName))
            {
                MessageBox.Show("Cannot find index " + IndexName + "description.", "Portfolio", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }

            scRiskReq = new StringCollection();
            int nRiskCol = 0;
            StringCollection list = new StringCollection();

            string sGroupBy = GroupByItems[GroupCode].ToString();

            string tab = "\t";
            string req = "[COLUMNS]" + tab;

            IndexDescription idx = (IndexDescription)Indexes[IndexName];
            int nItem = idx.NumberTickers;
            int nIdxDate = idx.SceenDefenition.IndexOf("_DATE_");
            int nLenDateItem = "_DATE_".Length;
            string dbDB = Freq == "D" ? idx.DbName + "D" : idx.DbName + "M";

            req += dbDB + tab;

            StartCol.Clear();
            req += "  1_#1_V" + tab + sGroupBy + tab + dbDB + tab + "  3_#1_V" + tab;

            string sRiskReq = "";

            string sReqItems = "";
            string sDBWeight;
            string sDBInIndex;
            string sDBHPR;

            //set date items
            string sDBDate;
            string sDBDate1;
            string dbWeightItem;
            string dbMember;
            string dbHPRItem;

            int nCol = 3;
            int nMxCol = MAX_ITEMS_IN_REQ;
            DateTime dtOne;
            DateTime dtDate;
            DateTime dtDateLast = LastFriday();
            for (DateTime dt = ReqDateStart; dt <= ReqDateEnd; dt = AddFreq(dt))
            {
                // Weekend dates under daily frequency get neither columns nor a StartCol entry,
                // and nPeriods does not count them.
                if (IsSkipDate(dt))
                    continue;
                nPeriods++;
                dtOne = PrevDate(dt);
                // The split happens before this date's start is recorded and its items are
                // appended, so one date's items never straddle two requests.
                if (nCol > nMxCol * (list.Count + 1))
                {
                    req += sReqItems;
                    list.Add(req);
                    req = "[COLUMNS]" + tab;
                    req += dbDB + tab;
                    req += "  1_#1_V" + tab;
                    sReqItems = "";
                }
                StartCol.Add(dt.Date, nCol);
                dtDate = (Freq == "D") ? dtOne : dt;
                sDBDate = (Freq == "D") ? dtDate.ToString("MM/dd/yyyy") : dtDate.ToString("MM/yyyy");
                // Under daily frequency DATEP1 takes the period date itself and DATE takes the
                // previous business day; monthly frequency uses the same MM/yyyy text for both.
                sDBDate1 = (Freq == "D") ? dt.ToString("MM/dd/yyyy") : sDBDate;

                if (bRA)
                    RiskStr(sDBDate, ref nRiskCol, ref sRiskReq, ref scRiskReq);

                // DATEP1 is replaced before DATE because DATE is its prefix.
                dbWeightItem = idx.WeightItem.Replace("DATEP1", sDBDate1);
                dbWeightItem = dbWeightItem.Replace("DATE", sDBDate);
                sDBWeight = dbDB + tab + "  " + dbWeightItem + "_V" + "\t";

                dbMember = idx.Member.Replace("DATEP1", sDBDate1);
                dbMember = dbMember.Replace("DATE", sDBDate);
                sDBInIndex = dbDB + tab + "  " + dbMember + "\t";

                sDBHPR = "";
                if (bRA)
                {
                    // An empty return item in the catalog entry falls back to a fixed return item
                    // chosen by frequency.
                    if (idx.HPRItem == "")
                    {
                        if ((dtDate < dtDateLast || Freq != "D"))
                        {
                            sDBHPR = Freq == "D" ? DAILY_HPR + sDBDate + "_V" + "\t" : "DBZHE\t  6_" + sDBDate + "_V" + "\t";
                        }
                        else
                        {
                            sDBHPR = Freq == "D" ? DAILY_HPR + sDBDate + "_V" + "\t" : "DBZHE\t  6_" + sDBDate + "_V" + "\t";
                        }
                    }
                    else
                    {
                        // A catalog return item gets the same two-step placeholder replacement as
                        // the weight and membership items.
                        dbHPRItem = idx.HPRItem.Replace("DATEP1", sDBDate1);
                        dbHPRItem = dbHPRItem.Replace("DATE", sDBDate);
                        sDBHPR = dbDB + tab + "  " + dbHPRItem + "\t";
                    }
                }

                // nCol must grow by exactly the number of items appended here: two or three
                // without a return item and three or four with one, the extra one being the
                // diversification item.
                if (!m_HasInputReturn && bRA)
                {
                    sReqItems += sDBWeight + sDBInIndex;
                    if (m_DivExpr != "")
                    {
                        if (sDBHPR != "")
                        {
                            sReqItems += sDBHPR;
                        }

                        sReqItems += m_DivExpr + "_" + sDBDate + "_V" + "\t";
                        nCol += 4;
                    }
                    else
                    {
                        if (sDBHPR != "")
                        {
                            sReqItems += sDBHPR;
                        }
                        nCol += 3;
                    }
                }
                else
                {
                    sReqItems += sDBWeight + sDBInIndex;
                    if (m_DivExpr != "")
                    {
                        sReqItems += m_DivExpr + "_" + sDBDate + "_V" + "\t";
                        nCol += 3;
                    }
                    else
                    {
                        nCol += 2;
                    }
                }
            }
            req += sReqItems;
            list.Add(req);
            if (bRA)
            {
                // A single-period run returns no risk request at all.
                if (nPeriods == 1)
                    scRiskReq = null;
                else
                    scRiskReq.Add(sRiskReq);
            }
            return list;
        }

        /// <summary>
        /// Steps one period without skipping weekends. Daily loops over the range therefore visit
        /// Saturdays and Sundays, and each caller filters them with IsSkipDate or a snapshot
        /// lookup.
        /// </summary>
        protected DateTime AddFreq(DateTime dt)
        {
            return AddFreq(dt, false);
        }

        /// <summary>
        /// Weekends are skipped only under daily frequency; monthly, quarterly and yearly dates are
        /// never skipped.
        /// </summary>
        protected bool IsSkipDate(DateTime dt)
        {
            return Freq.ToUpper() == "D" && (dt.DayOfWeek == DayOfWeek.Saturday || dt.DayOfWeek == DayOfWeek.Sunday);
        }

        /// <summary>
        /// Advances one, three or twelve months through CommonFunctions.AddMonths, or one day for
        /// daily data. With bSkipWeekEnd a daily step landing on Saturday or Sunday moves on to
        /// Monday. Any frequency other than M, Q, Y or D falls back to one month.
        /// </summary>
        protected DateTime AddFreq(DateTime dt, bool bSkipWeekEnd)
        {
            switch (Freq.ToUpper())
            {
                case "M":
                    return CommonFunctions.AddMonths(dt, 1);
                case "Q":
                    return CommonFunctions.AddMonths(dt.Date, 3);
                case "Y":
                    return CommonFunctions.AddMonths(dt.Date, 12);
                case "D":
                    dt = dt.AddDays(1);
                    if (bSkipWeekEnd)
                    {
                        if (dt.DayOfWeek == DayOfWeek.Saturday)
                        {
                            dt = dt.AddDays(2);
                        }
                        else if (dt.DayOfWeek == DayOfWeek.Sunday)
                        {
                            dt = dt.AddDays(1);
                        }
                    }
                    return dt;
            }
            return CommonFunctions.AddMonths(dt, 1);
        }

        /// <summary>
        /// Has no effect in this class.
        /// </summary>
        public override void SetDataColumns(string sAssetsType, string[] aDataColumns) { }

        public void ClearRisks()
        {
            RiskValues.Clear();
        }

        /// <summary>
        /// Parses whitespace-separated risk values and assigns the i-th token to the i-th date that
        /// IsSkipDate keeps. A token that fails to parse leaves its date empty but still uses up
        /// its position, and consecutive separators produce empty tokens that do the same. Extra
        /// tokens are ignored. Daily range Friday to Tuesday with "1.2 1.5 1.7" gives Friday 1.2,
        /// Monday 1.5, Tuesday 1.7.
        /// </summary>
        public void SetRisks(string sRisks)
        {
            ClearRisks();
            string[] aRisks = sRisks.Split();
            int i = 0;
            int j = aRisks.Length;
            double dRisk;
            for (DateTime dt = ReqDateStart; dt <= ReqDateEnd; dt = AddFreq(dt))
            {
                if (IsSkipDate(dt))
                    continue;
                if (i < j)
                    if (double.TryParse(aRisks[i], out dRisk))
                        RiskValues.Add(dt.Date, dRisk);
                i++;
            }
        }

        /// <summary>
        /// Loads response rows into the period snapshots. Each row is split on tabs, field 0 is the
        /// ticker, and the row is passed to AddTicker once for every date recorded for that ticker
        /// in AllPeriodsTickers. Index portfolios go through DataForIndexTickers, which discovers
        /// members from the rows. Rows of tickers never recorded are ignored, and an exception is
        /// shown and returns false.
        /// </summary>
        public bool DataForTickers(SortedList slTickerRows, TypeDescr td)
        {
            // The type decides which start-column table and offsets AddTicker reads, and whether
            // field 1 is mapped through MapETF.
            bool bETF = td == GroupBy.DORVERA_ETF;
            if (TkrDataArray != null)
            {
                TkrDataArray.Clear();
                TkrDataArray.TrimToSize();
            }
            try
            {
                if (IsIndex())
                    return DataForIndexTickers(slTickerRows);
                string[] TkrData = null;
                string sTicker;
                ArrayList TickerInAllPeriods;
                PortfolioDataOneDayRA port;
                foreach (DictionaryEntry d in slTickerRows)
                {
                    if (!TkrDataArray.ContainsKey(d.Key))
                    {
                        TkrDataArray.Add(d.Key, d.Value.ToString().Split('\t'));
                    }
                    TkrData = (string[])TkrDataArray[d.Key];
                    // A row with fewer than three fields is skipped, and rows after it are still
                    // read.
                    if (TkrData.Length < 3)
                        continue;
                    // Field 0 is trimmed and upper-cased before lookup, so AllPeriodsTickers keys
                    // must be in that form to match.
                    sTicker = TkrData[0].Trim().ToUpper();
                    if (AllPeriodsTickers.ContainsKey(sTicker))
                    {
                        TickerInAllPeriods = (ArrayList)AllPeriodsTickers[sTicker];
                        if (TickerInAllPeriods != null)
                        {
                            foreach (DateTime dt in TickerInAllPeriods)
                            {
                                if (PeriodPortfolios.ContainsKey(dt))
                                {
                                    port = (PortfolioDataOneDayRA)PeriodPortfolios[dt];
                                    AddTicker(dt, port, TkrData, bETF);
                                }
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(CommonFunctions.ErrorDescription(e), "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            finally
            {
                // The split-row cache is emptied in finally, so it never outlives one call,
                // whether the call succeeds or fails.
                if (TkrDataArray != null)
                {
                    TkrDataArray.Clear();
                    TkrDataArray.TrimToSize();
                }
            }
        }

        /// <summary>
        /// Builds index snapshots from the response. For each date in StartCol, every row whose
        /// membership field, one after the date's start, begins with "1" becomes a member on that
        /// date. The date's snapshot is created on first use, and the date is recorded under the
        /// ticker. Rows shorter than three fields, or without that date's membership field, are
        /// skipped for that date.
        /// </summary>
        private bool DataForIndexTickers(SortedList slTickerRows)
        {
            string[] TkrData = null;
            string sTicker;
            ArrayList TickerInAllPeriods;
            PortfolioDataOneDayRA port;
            int nCol;
            int nDate = 0;
            try
            {
                // StartCol is sorted by date, so snapshots and ticker date lists are built in date
                // order. All rows are rescanned for every date.
                foreach (DateTime dtKey in StartCol.Keys)
                {
                    nDate++;
                    foreach (DictionaryEntry d in slTickerRows)
                    {
                        if (!TkrDataArray.ContainsKey(d.Key))
                        {
                            TkrDataArray.Add(d.Key, ((string)d.Value).Split('\t'));
                        }
                        TkrData = (string[])TkrDataArray[d.Key];
                        if (TkrData.Length < 3)
                            continue;
                        sTicker = TkrData[0].Trim().ToUpper();
                        nCol = (int)StartCol[dtKey];
                        if (nCol + 1 >= TkrData.Length)
                            continue;
                        if (!TkrData[nCol + 1].Trim().StartsWith("1"))
                            continue;
                        if (AllPeriodsTickers.ContainsKey(sTicker))
                            TickerInAllPeriods = (ArrayList)AllPeriodsTickers[sTicker];
                        else
                        {
                            TickerInAllPeriods = new ArrayList();
                            AllPeriodsTickers.Add(sTicker, TickerInAllPeriods);
                        }
                        TickerInAllPeriods.Add(dtKey);

                        if (PeriodPortfolios.ContainsKey(dtKey))
                            port = (PortfolioDataOneDayRA)PeriodPortfolios[dtKey];
                        else
                        {
                            port = new PortfolioDataOneDayRA(IndexName, m_WeightType);
                            PeriodPortfolios.Add(dtKey, port);
                        }
                        AddIndexTicker(dtKey, port, TkrData);
                    }
                    // Forces a garbage collection after every 200th date; with 600 dates that
                    // happens after the 200th, 400th and 600th.
                    if (nDate % 200 == 0)
                        GC.Collect();
                }
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(CommonFunctions.ErrorDescription(e), "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
        }

        /// <summary>
        /// Extracts one index member's weight, return and diversification value for one date and
        /// passes them, with the group, to the snapshot. The group is field 1 unless the public
        /// GroupBy field is set; then it is the fixed "csus" code for GroupBy.STC, or that code
        /// looked up in GroupBy.SEC_TYPE_ASSETS. A diversification value replaces the group with
        /// m_DivRules.GetItervalLow of it. Fields past the row's end leave empty strings.
        /// </summary>
        private void AddIndexTicker(DateTime dt, PortfolioDataOneDayRA port, string[] TkrData)
        {
            string sTicker;
            string sWeight = "";
            string sSector = "";
            string sReturn = "";
            string div = "";

            sTicker = TkrData[0].Trim().ToUpper();
            sSector = AdventGroup == null ? TkrData[1] : AdventGroup == GroupBy.STC ? "csus" : GroupBy.SEC_TYPE_ASSETS["csus"].ToString();

            if (StartCol.ContainsKey(dt))
            {
                int col = (int)StartCol[dt];
                if (TkrData.Length > col)
                    sWeight = TkrData[col];
                // Offsets of -1 and 0 are both treated as absent here; offset 0 is the weight
                // field.
                if (nINDEX_RETURN_OFFSET > 0)
                    if (TkrData.Length > col + nINDEX_RETURN_OFFSET)
                        sReturn = TkrData[col + nINDEX_RETURN_OFFSET];
                if (nINDEX_DIV_EXPR_OFFSET > 0)
                    if (TkrData.Length > col + nINDEX_DIV_EXPR_OFFSET)
                    {
                        div = TkrData[col + nINDEX_DIV_EXPR_OFFSET];
                        sSector = m_DivRules.GetItervalLow(div);
                    }
            }
            port.DataForIndexTicker(sTicker, TkrData, sSector, sReturn, sWeight, div);
        }

        /// <summary>
        /// Extracts price, shares, return and diversification value of one holding for one date,
        /// using the stock or ETF start-column table and offsets, and passes them to the snapshot.
        /// A negative offset, or a row too short for it, leaves that value empty. Without rules the
        /// group is field 1, mapped through MapETF for an ETF. With rules an ETF is N/A, and a
        /// stock's group comes only from its diversification value.
        /// </summary>
        private void AddTicker(DateTime dt, PortfolioDataOneDayRA port, string[] TkrData, bool bETF)
        {
            string sTicker;
            string sPrice = "";
            string sSector = "";
            string sShareOut = "";
            string reti = "";
            string div = "";
            string sReturn = "";

            sTicker = TkrData[0].Trim().ToUpper();
            if (m_DivRules == null)
            {
                sSector = TkrData[1];
                if (bETF)
                    sSector = MapETF(sSector);
            }
            else
                if (bETF)
                    sSector = "N/A";

            sShareOut = sPrice = div = sReturn = reti;
            int col;
            SortedList sl = bETF ? StartColETF : StartCol;
            int nPO = bETF ? nPRICE_OFFSET_ETF : nPRICE_OFFSET;
            int nSO = bETF ? nSHARE_OUT_OFFSET_ETF : nSHARE_OUT_OFFSET;
            int nDO = bETF ? -1 : nDIV_EXPR_OFFSET;
            int nRO = bETF ? nRETURN_OFFSET_ETF : nRETURN_OFFSET;
            try
            {
                if (sl.ContainsKey(dt))
                {
                    col = (int)sl[dt];
                    if (nPO >= 0)
                        if (TkrData.Length > col + nPO)
                            sPrice = TkrData[col + nPO];
                    if (nSO >= 0)
                        if (TkrData.Length > col + nSO)
                            sShareOut = TkrData[col + nSO];
                    // Weekend dates get a return of "0" whenever a return field exists, whatever
                    // the row holds.
                    if (nRO >= 0)
                        if (TkrData.Length > col + nRO)
                            if (dt.DayOfWeek == DayOfWeek.Sunday || dt.DayOfWeek == DayOfWeek.Saturday)
                                sReturn = "0";
                            else
                                sReturn = TkrData[col + nRO];
                    if (nDO >= 0)
                        if (TkrData.Length > col + nDO)
                        {
                            div = TkrData[col + nDO];
                            sSector = m_DivRules.GetItervalLow(div);
                        }
                }
                port.DataForTicker(sTicker, TkrData, sSector, sPrice, sShareOut, sReturn, div, AdventGroup);
            }
            catch (Exception e)
            {
                MessageBox.Show(CommonFunctions.ErrorDescription(e), "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Each non-null snapshot in the requested range handles its tickers that got no data, with
        /// the GroupBy setting passed along.
        /// </summary>
        public override void SetNotRespondedTickers()
        {
            PortfolioDataOneDayRA save_port;
            for (DateTime dt = ReqDateStart; dt <= ReqDateEnd; dt = AddFreq(dt))
            {
                if (!DatePortfolioNotNull(dt, out save_port))
                    continue;
                save_port.SetNotRespondedTickers(AdventGroup);
            }
        }

        /// <summary>
        /// Normalizes the weights of each non-null snapshot between ReqDateStart and ReqDateEnd;
        /// other dates are left as they are.
        /// </summary>
        public void NormalizeWeight()
        {
            PortfolioDataOneDayRA save_port;
            for (DateTime dt = ReqDateStart; dt <= ReqDateEnd; dt = AddFreq(dt))
            {
                if (!DatePortfolioNotNull(dt, out save_port))
                    continue;
                save_port.NormalizeWeight();
            }
        }

        /// <summary>
        /// Inclusive range test on calendar dates that ignores the time of day.
        /// </summary>
        protected bool CheckDate(DateTime dtCheck)
        {
            return DateStart.Date <= dtCheck.Date && dtCheck.Date <= DateEnd.Date;
        }

        // Prepares holdings data for model and some other portfolios
        public override bool PortfolioDescription(XmlNode nodeAccountsInformation, bool bBenchmark)
        {
            // Reads each Account node, or each Benchmark node, as one snapshot. Code CUSTOM parses
            // the node as a text portfolio; any other code names a stored portfolio, whose Name
            // child, with AMPERSAND turned into "&", becomes its name and code. A model's single
            // snapshot is dated ReqDateStart and copied to later dates. Other snapshots are dated
            // by SSDateDate and skipped when it fails, and the range's gaps are then filled with
            // copies. Any exception shows a message and returns false.
            try
            {
                XmlNodeList nodeAccount = (bBenchmark) ? nodeAccountsInformation.SelectNodes("Benchmark") : nodeAccountsInformation.SelectNodes("Account");
                PortfolioDataOneDayRA port = null;
                PortfolioDataOneDayRA.nodePrevPortfolioDailySnapShot = null;
                string strPortfolioCode = "";

                DateTime dtPeriod = DateTime.Now;
                DateTime realDateSS = DateTime.MinValue;
                if (nodeAccount == null)
                {
                    if (bBenchmark)
                        MessageBox.Show("Cannot find node Account Tag for Benchmark in file Portfolio/Report Description", "PortfolioFile", MessageBoxButtons.OK,
                           MessageBoxIcon.Asterisk);
                    else
                        MessageBox.Show("Cannot find node Account Tag for Portfolio in file Portfolio/Report Description", "PortfolioFile", MessageBoxButtons.OK,
                                          MessageBoxIcon.Asterisk);
                    return false;
                }
                // Run for each Snap Shot
                foreach (XmlNode item in nodeAccount)
                {
                    XmlNode nodeCode = item.SelectSingleNode("Code");
                    if (nodeCode != null)
                        strPortfolioCode = nodeCode.InnerText.ToUpper();
                    // A snapshot without a Code child reuses the code of the previous node.
                    if (strPortfolioCode == "CUSTOM")
                    {
                        port = new PortfolioDataOneDayRA(PORTFOLIO_TYPE.TEXT, m_ReturnType, m_WeightType);
                        if (port.PortfolioDescription(item, bBenchmark) == false)
                            return false;
                    }
                    else
                    {
                        port = new PortfolioDataOneDayRA(strPortfolioCode, m_WeightType);
                        XmlNode nodeName = item.SelectSingleNode("Name");
                        if (nodeName != null)
                        {
                            string sName = nodeName.InnerText.ToUpper();
                            sName = sName.Replace("AMPERSAND", "&");
							port.Name = sName;
							port.PortfolioCode = sName;
						}
					}
					// m_Model reflects the snapshot just read, and a model ends the loop below
					// right away.
					m_Model = port.IsModel();
					if (!m_Model)
					{
						if (port.SSDateDate(ref dtPeriod) == false)
							continue;
					}
					else
						dtPeriod = ReqDateStart;

                    // Input flags stick across snapshots: once any snapshot supplies weights,
                    // shares, prices or returns, the flag stays set. Each flag is only looked for
                    // when the weighting or return method uses it.
                    if (m_WeightType.HasFlag(WEIGHT_CALC.PVAP) || m_WeightType.HasFlag(WEIGHT_CALC.PVW) || m_WeightType.HasFlag(WEIGHT_CALC.CALCWEIGHT)
                        || m_WeightType.HasFlag(WEIGHT_CALC.EW))
                    {
                        if (!m_HasInputWeight)
                        {
                            if (port.IsInputWeight())
                                m_HasInputWeight = true;
                        }
                    }
                    if (m_WeightType.HasFlag(WEIGHT_CALC.PVAP) || m_WeightType.HasFlag(WEIGHT_CALC.PVZP) || m_WeightType.HasFlag(WEIGHT_CALC.PVW))
                    {
                        if (!m_HasInputShares)
                            if (port.SharesInPortfolio())
                                m_HasInputShares = true;
                    }
                    if (m_WeightType.HasFlag(WEIGHT_CALC.PVAP))
                    {
                        if (!m_HasInputPrice)
                            if (port.PriceInPortfolio())
                                m_HasInputPrice = true;
                    }

                    if (m_ReturnType.HasFlag(RETURN_CALC.IRR) || m_ReturnType.HasFlag(RETURN_CALC.CALCIRR) || m_ReturnType.HasFlag(RETURN_CALC.TWR))
                    {
                        // Returns are never taken from the input when this instance is a model.
                        if (!m_HasInputReturn)
                            if (!IsModel() && port.ReturnInPortfolio())
                                m_HasInputReturn = true;
                    }

                    // A second snapshot for a date already loaded is dropped, so the first one
                    // read for that date wins.
                    if (PeriodPortfolios.ContainsKey(dtPeriod.Date) == false)
                        AddOneDatePortfoloio(dtPeriod.Date, port);

                    // For a model, the flags are taken from its single snapshot, overriding
                    // anything set above, and input returns are turned off.
                    if (m_Model) //if we have model we just skip all items
                    {
                        m_HasInputWeight = port.IsInputWeight();
                        m_HasInputShares = port.SharesInPortfolio();
                        m_HasInputPrice = port.PriceInPortfolio();
                        m_HasInputReturn = false;
                        break;
                    }
                } //End Snap Shot

                if (m_Model)
                {
                    // Model copies start one period after ReqDateStart, where the original already
                    // sits. Weekend dates are skipped, and each copy comes from
                    // DeepCopyWithoutReturn.
                    dtPeriod = AddFreq(ReqDateStart);
                    for (; dtPeriod <= ReqDateEnd; dtPeriod = AddFreq(dtPeriod))
                    {
                        if (IsSkipDate(dtPeriod)) continue;
                        PortfolioDataOneDayRA s = port.DeepCopyWithoutReturn();
                        AddOneDatePortfoloio(dtPeriod.Date, s);
                    }
                }
                else
                {
                    PortfolioDataOneDayRA save_port = null;
                    // Because save_port starts as the first snapshot by date, a period date before
                    // every snapshot date also receives a copy of that first snapshot.
                    if (PeriodPortfolios.Count > 0)
                        save_port = (PortfolioDataOneDayRA)PeriodPortfolios.GetByIndex(0);
                    // Dates before the first snapshot have no snapshot to copy and stay empty.
                    // Weekend gaps are never filled for daily data.
                    // A date of the frequency copies the newest snapshot on or before it, also one
                    // that falls between two dates (10/30 for the month end 10/31).
                    SortedList snapShots = (SortedList)PeriodPortfolios.Clone();
                    for (dtPeriod = ReqDateStart; dtPeriod <= ReqDateEnd; dtPeriod = AddFreq(dtPeriod))
                    {
                        // The scan keeps the last original snapshot dated on or before the period,
                        // relying on the clone's ascending key order. Copies added during the loop
                        // are not in the clone, so they never become sources.
                        foreach (DictionaryEntry snap in snapShots)
                            if ((DateTime)snap.Key <= dtPeriod.Date)
                                save_port = (PortfolioDataOneDayRA)snap.Value;
                        // A date that already has a snapshot keeps it, even on a weekend.
                        if (PeriodPortfolios.ContainsKey(dtPeriod.Date))
                            save_port = (PortfolioDataOneDayRA)PeriodPortfolios[dtPeriod.Date];
                        else if (IsSkipDate(dtPeriod))
                            continue;
                        else if (save_port == null) continue;
                        else
                        {
                            PortfolioDataOneDayRA s = save_port.DeepCopyWithoutReturn();
                            AddOneDatePortfoloio(dtPeriod.Date, s);
                        }
                    }
                }

                //Set inputs for each day
                foreach (DictionaryEntry d in PeriodPortfolios)
                {
                    // Every snapshot gets the same final input flags, so a flag found in a later
                    // snapshot also applies to earlier dates. The name and description fields end
                    // up taken from the last snapshot in date order.
                    port = (PortfolioDataOneDayRA)PeriodPortfolios[d.Key];
                    port.SetUseInput(m_HasInputWeight, m_HasInputShares, m_HasInputPrice, m_HasInputReturn);
                    Name = port.Name;
                    PortfolioCode = port.PortfolioCode;
                    ManagerName = port.ManagerName;
                    CompanyName = port.CompanyName;
                    PortfolioDesc = port.PortfolioDesc;
                }
                PortfolioDataOneDayRA.nodePrevPortfolioDailySnapShot = null; //on way to decrease size of docs
                return true;
            }
            catch (Exception ex)
            {

                MessageBox.Show("PortfolioFile Error: " + CommonFunctions.ErrorDescription(ex), "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

        }

        /// <summary>
        /// Registers a snapshot under a date: it sets the snapshot's SSDate text, appends the date
        /// to this instance's tab-separated SSDate list, stores the snapshot in PeriodPortfolios
        /// and records the date under each of its tickers. SortedList.Add throws for a date already
        /// present, so callers check ContainsKey first.
        /// </summary>
        protected void AddOneDatePortfoloio(DateTime dt, PortfolioDataOneDayRA portOneDate)
        {
            portOneDate.SSDate = dt.ToString("d");
            if (SSDate == "")
                SSDate = dt.ToString("d");
            else
                SSDate += "\t" + dt.ToString("d");

            StringCollection sl = portOneDate.AllTickers();
            PeriodPortfolios.Add(dt.Date, portOneDate);

            if (sl != null)
                foreach (string sTicker in sl)
                    if (!AllPeriodsTickers.ContainsKey(sTicker))
                    {
                        ArrayList alDates = new ArrayList();
                        alDates.Add(dt.Date);
                        AllPeriodsTickers.Add(sTicker, alDates);
                    }
                    else
                        ((ArrayList)AllPeriodsTickers[sTicker]).Add(dt.Date);
        }

        /// <summary>
        /// Writes the Total row with weight and return columns and the three effects, but no key or
        /// sort columns.
        /// </summary>
        public bool WriteXmlTotal(bool bTickerName)
        {
            return WriteXmlSector(true, "", bTickerName, true, true, false, "", "", false, null, false, false, false);
        }

        /// <summary>
        /// Writes a group row holding only the group name, followed by one row per ticker of that
        /// group from SectorTickers.
        /// </summary>
        public bool WriteXmlSectorWithTickers(string code, bool bTickerName, bool bWeight, bool bReturn,
            bool bDiff, bool bTickerWeightReturn, bool bSortIndex, bool bType)
        {
            return WriteXmlSector(false, code, bTickerName, bWeight, bReturn, bDiff, "", "", true,
                TickersInSector(code), bTickerWeightReturn, bSortIndex, bType);
        }

        /// <summary>
        /// Overload without the sort columns.
        /// </summary>
        public bool WriteXmlSectorWithOutTickers(string code, bool bTickerName, bool bWeight, bool bReturn,
            bool bDiff, string sKey, string sKeyValue)
        {

            return WriteXmlSectorWithOutTickers(code, bTickerName, bWeight, bReturn, bDiff, sKey, sKeyValue, false);
        }

        public bool WriteXmlSectorWithOutTickers(string code, bool bTickerName, bool bWeight, bool bReturn,
            bool bDiff, string sKey, string sKeyValue, bool bSortIndex)
        {

            return WriteXmlSector(false, code, bTickerName, bWeight, bReturn, bDiff, sKey, sKeyValue, false,
                null, false, bSortIndex, false);
        }

        /// <summary>
        /// Writes one tab-separated row through WriteString and WriteStreamCR. A group code takes
        /// its values from this instance's and the benchmark's GroupData, and the total takes the
        /// run totals; without a benchmark the portfolio columns stay zero and the benchmark
        /// columns show this instance. Column order follows the flags: with bDiff it is portfolio
        /// weight, benchmark weight, difference, portfolio return, benchmark return; without bDiff
        /// it is portfolio weight, portfolio return, benchmark weight, benchmark return.
        /// </summary>
        private bool WriteXmlSector(bool bTotal, string code, bool bTickerName,
            bool bWeight, bool bReturn, bool bDiff, string sKey, string sKeyValue,
            bool bTickers, ArrayList alTickers, bool bTickerWeightReturn, bool bSortIndex, bool bType)
        {
            double portWeight = 0;
            double benchWeight = 0;
            double alloc = 0;
            double sel = 0;
            double eff = 0;
            double portRet = 0;
            double benechRet = 0;
            double contrb = 0;
            double benchContrb = 0;

            GroupData td = null;
            string strAbbr = "";
            if (code != "")
            {
                // These lookups run before the try, so an exception from a group absent here or on
                // the benchmark goes to the caller.
                td = (GroupData)PortfolioGroups[code];

                if (bench_hist != null)
                {
                    alloc = td.AllocEff;
                    sel = td.SelEff;
                    eff = td.FullEff;
                    portRet = td.Return;
                    portWeight = GetCalculatedGroupWeight(code);
                    contrb = td.Contrib;

                    benechRet = ((GroupData)bench_hist.PortfolioGroups[code]).Return;
                    benchWeight = bench_hist.GetCalculatedGroupWeight(code);
                    benchContrb = ((GroupData)bench_hist.PortfolioGroups[code]).Contrib;
                }
                else
                {
                    benechRet = td.Return;
                    benchWeight = GetCalculatedGroupWeight(code);
                    benchContrb = td.Contrib;
                }
            }
            else
            {
                if (bench_hist != null)
                {
                    alloc = dPortAllEFF;
                    sel = dPortSelEFF;
                    eff = dPortTotalEFF;
                    portRet = RATotalReturn;
                    benechRet = bench_hist.RATotalReturn;
                    portWeight = RATotalWeight;
                    benchWeight = bench_hist.RATotalWeight;
                }
                else
                {
                    benechRet = RATotalReturn;
                    benchWeight = RATotalWeight;
                }
            }
            double diffW = portWeight - benchWeight;
            double diffRet = portRet - benechRet;

            try
            {
                string strSector = "";
                if (bTotal)
                    strSector = "Total";
                else
                    strSector = m_DivRules == null ? RAReport.GetSectorNameNA(code).ToUpper() : m_DivRules.GetItervalNameByLow(code).ToUpper();
                WriteString(strSector);


                if (!bTickers)
                {
                    if (bTickerName)
                        WriteString("");
                    if (bWeight)
                        WriteString(portWeight.ToString("P", nfiPercent));
                    if (bDiff & bWeight)
                    {
                        WriteString(benchWeight.ToString("P", nfiPercent));
                        WriteString(diffW.ToString("P", nfiPercent));
                    }
                    if (bReturn)
                        WriteString(portRet.ToString("P", nfiPercent));
                    if (!bDiff & bWeight)
                        WriteString(benchWeight.ToString("P", nfiPercent));
                    if (bReturn)
                        WriteString(benechRet.ToString("P", nfiPercent));
                    // The return difference is written only when weights are not shown; with
                    // weights, the weight difference is written instead.
                    if (bDiff && !bWeight)
                        WriteString(diffRet.ToString("P", nfiPercent));
                    // With a key column, only its value follows and the row is returned without a
                    // line end, so the caller writes WriteStreamCR itself.
                    if (sKey != "")
                    {
                        WriteString(sKeyValue);
                        return true;
                    }
                    WriteString(alloc.ToString("P", nfiPercent));
                    WriteString(sel.ToString("P", nfiPercent));
                    WriteString(eff.ToString("P", nfiPercent));

                    //Columns for effect sort
                    if (bSortIndex && code != "")
                    {
                        WriteString(contrb.ToString());
                        WriteString(benchContrb.ToString());
                        WriteString(((GroupData)PortfolioGroups[code]).IndexSortFull.ToString());
                        WriteString(((GroupData)PortfolioGroups[code]).IndexSortWeight.ToString());
                        WriteString(((GroupData)PortfolioGroups[code]).IndexSortReturn.ToString());
                        WriteString(((GroupData)PortfolioGroups[code]).IndexSortWeightMultReturn.ToString());
                        if (sl0SectorsAbbr != null && sl0SectorsAbbr.ContainsKey(code))
                            strAbbr = sl0SectorsAbbr[code].ToString();
                        else
                            if (code != "Cash")
                                strAbbr = strSector;
                            else
                                strAbbr = "Cash";
                        WriteString(strAbbr);

                    }
                }

                WriteStreamCR();

                if (bTickers && alTickers != null)
                {
                    // Ticker rows are written only when bTickerWeightReturn is set, and a failed
                    // write of either value stops the method and returns false.
                    foreach (TickerDataRA tk in alTickers)
                        if (bTickerWeightReturn)
                        {
                            if (!tk.WriteXmlAverageWeight(nfiPercent3))
                                return false;
                            if (!tk.WriteXmlCumulativeReturn(nfiPercent3, false))
                                return false;
                            if (bSortIndex)
                                WriteTickerProperties(tk, code);
                            if (bType)
                                tk.WriteXmlType();
                            WriteStreamCR();
                        }
                }
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(CommonFunctions.ErrorDescription(e));
                return false;
            }
        }

        /// <summary>
        /// Appends six ranking and effect fields for a ticker in a group. Nothing is written when
        /// the ticker has no entry in TickerGroups, so that row is shorter.
        /// </summary>
        private void WriteTickerProperties(TickerDataRA td, string sGroup)
        {
            GroupData gd;
            gd = GetTickerGroup(td, sGroup, false);
            if (gd != null)
            {
                WriteString(gd.IndexSortWeight.ToString());
                WriteString(gd.IndexSortReturn.ToString());
                WriteString(gd.Contrib.ToString());
                WriteString(gd.IndexSortContrib.ToString());
                WriteString(gd.SelEff.ToString());
                WriteString(gd.FullEff.ToString());
            }
        }

        /// <summary>
        /// Writes a placeholder row "No sectors meet criteria" padded with empty fields so it has
        /// as many columns as WriteXmlSector would write for the same flags: two weight fields, one
        /// more with bDiff, two return fields, a difference for bDiff without weight, and a key
        /// field. The line end is written in finally only when no exception occurred.
        /// </summary>
        public bool WriteEmptyEffectSector(bool bTickerName, bool bWeight, bool bReturn,
            bool bDiff, string sKey)
        {
            bool bFlagError = false;
            try
            {
                WriteString("No sectors meet criteria");
                if (bTickerName)
                    WriteString("");
                if (bWeight)
                    WriteString("");
                if (bWeight)
                    WriteString("");
                if (bDiff & bWeight)
                    WriteString("");
                if (bReturn)
                    WriteString("");
                if (bReturn)
                    WriteString("");
                if (bDiff && !bWeight)
                    WriteString("");
                if (sKey != "")
                {
                    WriteString("");
                    return true;
                }
                return true;
            }
            catch (Exception e)
            {
                bFlagError = true;
                MessageBox.Show(CommonFunctions.ErrorDescription(e));
                return false;
            }
            finally
            {
                if (!bFlagError)
                    WriteStreamCR();
            }
        }

        /// <summary>
        /// Computes the run's attribution. It compounds each side's per-date total returns over
        /// dates where both sides have snapshots, then for each sector sums allocation, selection
        /// and total effects, compounds group returns and merges ticker lists. Finally it derives
        /// the linking factor K. Benchmark must be set, since the benchmark is written to before
        /// the try. Returns false when no date has both snapshots.
        /// </summary>
        protected bool CalculateAll()
        {
            string strSector;
            ArrayList alTickersP;
            ArrayList alTickersB;
            double totalValue = 0;
            double k_value = 0;
            RATotalReturn = 1;
            bench_hist.RATotalReturn = 1;
            RATotalWeight = 1;
            bench_hist.RATotalWeight = 1;
            PortfolioDataOneDayRA port, bench;

            int nPer;
            DateTime dtDate;

            bool bError = true;
            try
            {
                DateTime realDateEnd = ReqDateStart;
                Periods = 0;
                // Calculates total returns on portfolio and Benchmark
                for (dtDate = ReqDateStart; dtDate <= ReqDateEnd; dtDate = AddFreq(dtDate))
                {
                    if (DatePortfolioBench(dtDate, out port, out bench) == false)
                        continue;

                    Periods++;
                    bError = false;

                    port.CalculateTotal();
                    bench.CalculateTotal();
                    RATotalReturn *= 1 + port.RATotalReturn;
                    if (bench.RATotalReturn != 0)
                        realDateEnd = dtDate;
                    bench_hist.RATotalReturn *= 1 + bench.RATotalReturn;
                }
                if (bError)
                    return false;
                // When the benchmark has no return on the final dates, the end of the range, and
                // DateEnd with it, moves back to the benchmark's last non-zero date, and both
                // totals are compounded again. With zero benchmark returns on Thursday and Friday
                // of a Monday–Friday range, the end becomes Wednesday; if every date is zero, the
                // end becomes ReqDateStart.
                if (realDateEnd < ReqDateEnd)
                {
                    ReqDateEnd = realDateEnd;
                    DateEnd = realDateEnd;
                    RATotalReturn = bench_hist.RATotalReturn = 1;
                    Periods = 0;
                    for (dtDate = ReqDateStart; dtDate <= ReqDateEnd; dtDate = AddFreq(dtDate))
                    {
                        if (DatePortfolioBench(dtDate, out port, out bench) == false)
                            continue;
                        Periods++;
                        bError = false;
                        port.CalculateTotal();
                        bench.CalculateTotal();
                        RATotalReturn *= 1 + port.RATotalReturn;
                        bench_hist.RATotalReturn *= 1 + bench.RATotalReturn;
                    }
                }
                // Totals are kept as growth factors while compounding, for example 1.02 × 1.03 =
                // 1.0506, and become returns here, 0.0506.
                RATotalReturn -= 1;
                bench_hist.RATotalReturn -= 1;
                // Calculates effect for each sector
                SortedList slSectorRetBench = new SortedList();
                GroupData td, tdBench;
                foreach (DictionaryEntry d in sl0Sectors)
                {
                    strSector = d.Value.ToString();
                    d.Key.ToString();
                    nPer = 0;
                    double portW, benchW;
                    // For an index or model, a group's weight is taken from the first shared date
                    // only.
                    bool bFirstDate = true;
                    for (dtDate = ReqDateStart; dtDate <= ReqDateEnd; dtDate = AddFreq(dtDate))
                    {
                        if (DatePortfolioBench(dtDate, out port, out bench) == false)
                            continue;

                        double allocPoint;
                        double selPoint;
                        double effPoint;
                        nPer++;
                        port.CalculateEffects(strSector, bench, out allocPoint, out selPoint, out effPoint,
                            out alTickersP, out alTickersB, out totalValue, out k_value, out portW, out benchW);

                        if (bFirstDate)
                        {
                            if (IsIndex() || m_Model)
                            {
                                GroupData td1 = new GroupData();
                                td1.Weight = portW;
                                PortfolioGroups.Add(strSector, td1);
                            }
                            if (bench_hist.IsIndex() || bench_hist.m_Model)
                            {
                                GroupData tdBench1 = new GroupData();
                                tdBench1.Weight = benchW;
                                bench_hist.PortfolioGroups.Add(strSector, tdBench1);
                            }
                        }
                        bFirstDate = false;
                        dPortAllEFF += allocPoint;
                        dPortSelEFF += selPoint;
                        dPortTotalEFF += effPoint;
                        //We need do this way because Yearly benchmark can have different sectors to port
                        if ((tdBench = bench_hist.SectorGroupData(strSector, false)) != null)
                            tdBench.AdjustReturn(k_value + 1);
                        else
                        {
                            // A new benchmark group return starts as 1 + k_value, so subtracting 1
                            // after the date loop leaves the chained return.
                            tdBench = new GroupData();
                            tdBench.Return = k_value + 1;
                            bench_hist.PortfolioGroups.Add(strSector, tdBench);
                        }

                        if ((td = SectorGroupData(strSector, false)) != null)
                            td.AdjustReturn(totalValue + 1, selPoint, allocPoint, effPoint);
                        else
                        {
                            // A new portfolio group starts from this date's growth factor and
                            // effects; later dates adjust it through AdjustReturn.
                            td = new GroupData(totalValue + 1, selPoint, allocPoint, effPoint);
                            PortfolioGroups.Add(strSector, td);
                        }

                        // Ticker lists are merged per sector across dates, and CalculateAllPeriods
                        // then folds the per-date entries into one per ticker.
                        CombineTickers(strSector, alTickersP);
                        bench_hist.CombineTickers(strSector, alTickersB);
                    }
                    if ((td = SectorGroupData(strSector, false)) != null)
                        td.Return -= 1;
                    if ((tdBench = bench_hist.SectorGroupData(strSector, false)) != null)
                        tdBench.Return -= 1;
                    // nPer counts the dates where both snapshots exist and becomes the divisor for
                    // average ticker weights.
                    CalculateAllPeriods(strSector, nPer);
                    bench_hist.CalculateAllPeriods(strSector, nPer);
                }
                CalculationPercentChanged(this, new PercentEventArgs(85));
                // K is (ln(1+R) − ln(1+B)) / (R − B) for portfolio total R and benchmark total B,
                // and 1/(1+R) when they are equal. With R = 0.10 and B = 0.05 that is (0.09531 −
                // 0.04879) / 0.05 ≈ 0.930. The summed effects are divided by it afterwards.
                if (RATotalReturn != bench_hist.RATotalReturn)
                    K = (Math.Log(1 + RATotalReturn) - Math.Log(1 + bench_hist.RATotalReturn)) / (RATotalReturn - bench_hist.RATotalReturn);
                else
                    K = 1 / (1 + RATotalReturn);
                // GroupCalculation must follow the setting of K because it divides every group's
                // effects by K; it also computes the portfolio's contributions before the
                // benchmark's are computed.
                GroupCalculation();
                bench_hist.CalculateContributions(this);

                return true;
            }
            catch (Exception e)
            {
                // Completed (with errors)
                MessageBox.Show("Calculation Error: " + CommonFunctions.ErrorDescription(e), "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
        }

        /// <summary>
        /// Looks up a group's data by name; bCreate adds an empty entry when none exists.
        /// </summary>
        protected GroupData SectorGroupData(string sGroup, bool bCreate)
        {
            if (PortfolioGroups.ContainsKey(sGroup))
                return (GroupData)PortfolioGroups[sGroup];
            if (bCreate)
            {
                GroupData gd = new GroupData();
                PortfolioGroups.Add(sGroup, gd);
            }
            return null;
        }

        /// <summary>
        /// Weight of a group, or 0 when the group has no data; the report sections treat that as
        /// not held.
        /// </summary>
        protected double GetCalculatedGroupWeight(string sGroup)
        {
            GroupData gd = SectorGroupData(sGroup, false);
            if (gd != null)
                return gd.Weight;
            else
                return 0;
        }

        /// <summary>
        /// Divides every group's effects and the run totals by K. It then ranks sectors by total
        /// effect, return, weight and weight × return, and ranks tickers by average weight and
        /// compounded return. These rankings are stored in the groups and in rebuilt TickerGroups
        /// entries, and then contributions are computed.
        /// </summary>
        protected void GroupCalculation()
        {
            try
            {
                //calc return
                GroupData td;
                foreach (DictionaryEntry d in PortfolioGroups)
                {
                    td = (GroupData)d.Value;
                    td.Divide(K);
                }
                dPortAllEFF /= K;
                dPortSelEFF /= K;
                dPortTotalEFF /= K;

                //assume indexes 
                double[] arFullEff = new double[sl0Sectors.Count];
                double[] arReturn = new double[sl0Sectors.Count];
                double[] arWeight = new double[sl0Sectors.Count];
                double[] arWRProd = new double[sl0Sectors.Count];
                int[] indexFull = new int[sl0Sectors.Count];
                int[] indexReturn = new int[sl0Sectors.Count];
                int[] indexWeight = new int[sl0Sectors.Count];
                int[] indexWRProd = new int[sl0Sectors.Count];
                int i = 0, idx;
                string strSect;
                foreach (DictionaryEntry d in sl0Sectors)
                {
                    strSect = d.Value.ToString();
                    arFullEff[i] = 0;
                    arReturn[i] = 0;
                    arWeight[i] = 0;
                    arWRProd[i] = 0;
                    if ((td = SectorGroupData(strSect, false)) != null)
                    {
                        arFullEff[i] = td.FullEff;
                        arReturn[i] = td.Return;
                        arWeight[i] = td.Weight;
                        arWRProd[i] = td.Weight * td.Return;
                    }
                    // The left-hand element is chosen before ++i runs, so each array stores
                    // 1-based positions: the first sector stores 1 and the second 2.
                    indexReturn[i] = indexWeight[i] = indexFull[i] = indexWRProd[i] = ++i;
                }

                IComparer comparerDesc = new DescendingComparer();

                // Each sort reorders the position array along with the values, so afterwards
                // indexFull[k] is the position of the sector with the k-th largest total effect.
                Array.Sort(arFullEff, indexFull, comparerDesc);
                Array.Sort(arReturn, indexReturn, comparerDesc);
                Array.Sort(arWeight, indexWeight, comparerDesc);
                Array.Sort(arWRProd, indexWRProd, comparerDesc);
                i = 0;
                foreach (DictionaryEntry d in sl0Sectors)
                {
                    strSect = d.Value.ToString();
                    if ((td = SectorGroupData(strSect, false)) != null)
                    {
                        // The value stored on the sector at position i is the position of the
                        // sector ranked i-th, not this sector's own rank; DataForWord reads the
                        // fields back in that sense.
                        td.IndexSortWeight = indexWeight[i];
                        td.IndexSortReturn = indexReturn[i];
                        td.IndexSortFull = indexFull[i];
                        td.IndexSortWeightMultReturn = indexWRProd[i];
                    }
                    i++;
                }

                //Calculate number of tickers
                idx = AllPeriodsTickers.Count;
                idx = 0;
                foreach (DictionaryEntry d in sl0Sectors)
                {
                    strSect = d.Value.ToString();
                    ArrayList al = TickersInSector(strSect);
                    if (al != null)
                        idx += al.Count;
                }

                // Ticker arrays are sized from the per-sector lists, so a ticker listed in two
                // sectors is ranked once in each.
                arReturn = new double[idx];
                arWeight = new double[idx];
                indexReturn = new int[idx];
                indexWeight = new int[idx];
                i = 0;
                foreach (DictionaryEntry d in sl0Sectors)
                {
                    strSect = d.Value.ToString();
                    ArrayList al = TickersInSector(strSect);
                    if (al != null)
                        foreach (TickerDataRA tdg in al)
                        {
                            arWeight[i] = tdg.RAAverageWeight;
                            arReturn[i] = tdg.RAComReturn;
                            // Same 1-based positions as for sectors, counted across all sectors in
                            // list order.
                            indexReturn[i] = indexWeight[i] = ++i;
                        }
                }
                Array.Sort(arReturn, indexReturn, comparerDesc);
                Array.Sort(arWeight, indexWeight, comparerDesc);

                //Now save indexes at own structure
                i = 0;
                // TickerGroups is rebuilt in the same sector and ticker order as the ranking
                // arrays, so entry i pairs with index i.
                if (TickerGroups != null)
                    TickerGroups.Clear();
                foreach (DictionaryEntry d in sl0Sectors)
                {
                    strSect = d.Value.ToString();
                    ArrayList al = TickersInSector(strSect);
                    if (al != null)
                        foreach (TickerDataRA tdg in al)
                        {
                            TickerGroups.Add(GetTickerGroupKey(tdg, strSect), new GroupData(new IndexData(indexWeight[i], indexReturn[i])));
                            i++;
                        }
                }

                CalculateContributions(this);
            }
            catch (Exception e)
            {
                // Completed (with errors)
                MessageBox.Show("Calculation Error: " + CommonFunctions.ErrorDescription(e), "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private string GetTickerGroupKey(TickerDataRA tdg, string sGroup)
        {
            return tdg.Ticker + "_" + sGroup;
        }

        private ArrayList TickersInSector(string sGroup)
        {
            if (SectorTickers.ContainsKey(sGroup))
                return (ArrayList)SectorTickers[sGroup];
            return null;
        }

        /// <summary>
        /// Adds up per-ticker contributions over the dates both sides share, scaling each date by
        /// k_date, the compounded growth of the snapshots used as port before that date. Called
        /// with port_main equal to this, it also adds per-ticker selection and total effects for
        /// both sides and ranks contributions. Called on the benchmark with the portfolio as
        /// port_main, it uses the benchmark snapshots as port. Each sector's contribution becomes
        /// the sum of its tickers'.
        /// </summary>
        protected void CalculateContributions(PortfolioDataHist port_main)
        {
            bool bPortfolio = (this == port_main);
            PortfolioDataOneDayRA port;
            PortfolioDataOneDayRA bench;
            PortfolioDataOneDayRA port_main_DateTimeSector;
            double k_date = 1;
            double k_pb;
            double r = 0;
            string strSector;
            ArrayList alTickers;
            ArrayList alTickersB;
            int ntkr = AllPeriodsTickers.Count;
            ntkr = 0;
            foreach (DictionaryEntry d in sl0Sectors)
            {
                strSector = d.Value.ToString();
                alTickers = TickersInSector(strSector);
                if (alTickers != null)
                    ntkr += alTickers.Count;
            }

            double[] allEffSorts = new double[ntkr];
            int[] idxAllEffSorts = new int[ntkr];
            int c = 0;
            for (c = 0; c < ntkr; c++)
                allEffSorts[c] = 0;
            GroupData gdCal, gdBnchCal;
            for (DateTime dt = ReqDateStart; dt <= ReqDateEnd; dt = AddFreq(dt))
            {
                bench = null;
                if (bPortfolio)
                {
                    if (port_main.DatePortfolioBench(dt, out port, out bench) == false)
                        continue;
                }
                else
                    if (port_main.DatePortfolioBench(dt, out port_main_DateTimeSector, out port) == false)
                        continue;

                c = 0;

                foreach (DictionaryEntry d in sl0Sectors)
                {

                    strSector = d.Value.ToString();
                    if (bPortfolio)
                        bench.CalculateDateSectorWR(strSector, out r, out k_pb);
                    alTickers = TickersInSector(strSector);
                    if (alTickers != null)
                    {
                        foreach (TickerDataRA tdg1 in alTickers)
                        {
                            double acttr = port.CalculateAC(tdg1, strSector, k_date);
                            gdCal = GetTickerGroup(tdg1, strSector);
                            // allEffSorts[c] keeps a running sum for ticker slot c, and Contrib is
                            // overwritten with it each date, ending at the total over all dates.
                            // Slots stay matched because sectors and tickers are walked in the
                            // same order every date.
                            allEffSorts[c] += acttr;
                            gdCal.Contrib = allEffSorts[c];
                            // The slot index is taken before c increments and the value after, so
                            // slot 0 stores 1: the same 1-based positions used in
                            // GroupCalculation.
                            idxAllEffSorts[c++] = c;
                            if (bPortfolio)
                            {
                                // Each date's ticker effects are rescaled by that date's factor
                                // port.K divided by the run's K before being added.
                                gdCal.SelEff += port.K * port.CalculateSelEff(tdg1, strSector, r) / K;
                                gdCal.FullEff += port.K * port.CalculateTotalEff(tdg1, bench, true) / K;
                            }
                        }
                    }
                    if (bPortfolio)
                        if ((alTickersB = bench_hist.TickersInSector(strSector)) != null)
                            foreach (TickerDataRA tdg1 in alTickersB)
                                bench_hist.GetTickerGroup(tdg1, strSector).FullEff += port.K * port.CalculateTotalEff(tdg1, bench, false) / K;
                }
                // k_date grows after the date is processed, so the first date uses 1 and the
                // second uses 1 + the first date's return.
                k_date *= 1 + port.RATotalReturn;
            }
            if (bPortfolio)
            {
                IComparer comparerDesc = new DescendingComparer();
                Array.Sort(allEffSorts, idxAllEffSorts, comparerDesc);
            }

            c = 0;
            foreach (DictionaryEntry d in sl0Sectors)
            {
                strSector = d.Value.ToString();
                gdBnchCal = SectorGroupData(strSector, true);
                alTickers = TickersInSector(strSector);
                if (alTickers != null)
                    foreach (TickerDataRA tdg1 in alTickers)
                    {
                        gdCal = GetTickerGroup(tdg1, strSector);
                        if (bPortfolio)
                            gdCal.IndexSortContrib = idxAllEffSorts[c];
                        gdBnchCal.Contrib += gdCal.Contrib;
                        c++;
                    }

            }



        }

        //Creates TickerGroups if needed
        private GroupData GetTickerGroup(TickerDataRA tdg, string sGroup)
        {
            // Overload that creates the entry when it is missing.
            return GetTickerGroup(tdg, sGroup, true);
        }

        /// <summary>
        /// Ticker groups are keyed as ticker + "_" + group. With bCreateAdd a missing entry is
        /// created and returned; otherwise a missing entry gives null.
        /// </summary>
        private GroupData GetTickerGroup(TickerDataRA tdg, string sGroup, bool bCreateAdd)
        {
            string sKey = GetTickerGroupKey(tdg, sGroup);
            if (TickerGroups.ContainsKey(sKey))
                return (GroupData)TickerGroups[sKey];
            if (bCreateAdd)
            {
                GroupData g = new GroupData();
                TickerGroups.Add(sKey, g);
                return g;
            }
            return null;
        }

        /// <summary>
        /// Succeeds only when this instance and the benchmark both have a non-null snapshot on the
        /// date. A date key present with a null value on the portfolio side is reported in a
        /// message box; other misses, including a missing benchmark, are silent.
        /// </summary>
        protected bool DatePortfolioBench(DateTime dt, out PortfolioDataOneDayRA port, out PortfolioDataOneDayRA bench)
        {
            port = bench = null;
            if (DatePortfolio(dt, out port) == false)
                return false;
            if (port == null)
            {
                MessageBox.Show("Portfolio Error: Snapshot is empty on " + dt.Date.ToShortDateString(), "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            if (bench_hist == null)
                return false;
            if (!bench_hist.DatePortfolio(dt, out bench))
                return false;
            if (bench == null)
                return false;
            return true;
        }

        /// <summary>
        /// Looks up by calendar date and returns true whenever the key exists, even if it maps to
        /// null.
        /// </summary>
        protected bool DatePortfolio(DateTime dt, out PortfolioDataOneDayRA port)
        {
            port = null;
            if (PeriodPortfolios.ContainsKey(dt.Date))
            {
                port = (PortfolioDataOneDayRA)PeriodPortfolios[dt.Date];
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same as DatePortfolio but false for a null snapshot.
        /// </summary>
        protected bool DatePortfolioNotNull(DateTime dt, out PortfolioDataOneDayRA port)
        {
            if (!DatePortfolio(dt, out port))
                return false;
            return port != null;
        }

        /// <summary>
        /// Runs once per benchmark assignment. It checks that the portfolio, and with
        /// bCheckBenchmark the benchmark too, has tickers, builds the sector list shared by both
        /// instances, and gives each side snapshots on the other side's dates. Benchmark must be
        /// set before calling it.
        /// </summary>
        protected bool PrepareData(bool bCheckBenchmark)
        {
            if (m_InitData)
                return true;
            if (AllPeriodsTickers.Count == 0)
            {
                MessageBox.Show("Portfolio is empty or it does not have any stock.", "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            if (bench_hist.AllPeriodsTickers.Count == 0)
            {
                if (bCheckBenchmark)
                {
                    MessageBox.Show("Benchmark is empty or it does not have any stock.", "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }

            // Sectors are allways same in both portfolios
            sl0Sectors = m_DivRules == null ? BaseReport.GetSectorsByName(null) : m_DivRules.GetItervals();
            sl0SectorsAbbr = m_DivRules == null ? BaseReport.GetAbbrSectors(null) : null;

            if (m_DivRules == null)
            {
                // When GroupBy is set, unclassified and cash entries are removed from the names
                // and abbreviations before the fixed entries are added.
                if (AdventGroup != null)
                {
                    if (sl0Sectors.ContainsKey("unclus"))
                        sl0Sectors.Remove("unclus");
                    if (sl0SectorsAbbr.ContainsKey("unclus"))
                        sl0SectorsAbbr.Remove("unclus");
                    if (sl0Sectors.ContainsKey("Cash Equivalents"))
                        sl0Sectors.Remove("Cash Equivalents");
                    if (sl0SectorsAbbr.ContainsKey("caus"))
                        sl0SectorsAbbr.Remove("caus");
                    if (sl0Sectors.ContainsKey("Cash"))
						sl0Sectors.Remove("Cash");
					if (sl0SectorsAbbr.ContainsKey("Cash"))
						sl0SectorsAbbr.Remove("Cash");
				}
                if (sl0Sectors.ContainsKey("Unclassified"))
                    sl0Sectors.Remove("Unclassified");
                // N/A and the cash type name join the list so that holdings grouped that way are
                // also attributed.
                sl0Sectors.Add("Z" + GroupBy.DORVERA_UNCLASSIFIED.FullName, "N/A");
                sl0Sectors.Add("ZZCASH", GroupBy.DORVERA_CASH.Name);
                sl0SectorsAbbr.Add("N/A", "N/A");
                sl0SectorsAbbr.Add(GroupBy.DORVERA_CASH.Name, GroupBy.DORVERA_CASH.Name);
            }
            PortfolioDataOneDayRA port = null;
            try
            {
                // A portfolio date the benchmark lacks gets a copy of the benchmark's latest
                // earlier snapshot, since port carries the last one seen; dates before the first
                // benchmark snapshot stay unfilled. With benchmark snapshots on Monday and
                // Wednesday and a portfolio snapshot also on Tuesday, the benchmark's Tuesday
                // copies Monday.
                for (DateTime dt = ReqDateStart; dt <= ReqDateEnd; dt = AddFreq(dt))
                    if (bench_hist.PeriodPortfolios.ContainsKey(dt.Date))//check for all Benchmark periods if they will be available in portfolio;            
                        port = (PortfolioDataOneDayRA)bench_hist.PeriodPortfolios[dt.Date];
                    else if (PeriodPortfolios.ContainsKey(dt.Date))
                    {
                        if (port != null)
                        {
                            PortfolioDataOneDayRA s = port.DeepCopyWithoutReturn();
                            bench_hist.AddOneDatePortfoloio(dt.Date, s);
                        }
                    }

                //now do the same for portfolio
                port = null;
                // The same filling runs the other way, so a benchmark-only date gets a copy of the
                // portfolio's latest earlier snapshot.
                for (DateTime dt = ReqDateStart; dt <= ReqDateEnd; dt = AddFreq(dt))
                    if (PeriodPortfolios.ContainsKey(dt.Date))
                        port = (PortfolioDataOneDayRA)PeriodPortfolios[dt.Date];
                    else if (bench_hist.PeriodPortfolios.ContainsKey(dt.Date))
                    {
                        if (port != null)
                        {
                            PortfolioDataOneDayRA s = port.DeepCopyWithoutReturn();
                            AddOneDatePortfoloio(dt.Date, s);
                        }
                    }
            }
            catch (Exception e)
            {
                MessageBox.Show("PrepareData Error: " + CommonFunctions.ErrorDescription(e), "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            m_InitData = true;
            return true;
        }
        /// <summary>
        /// Runs the whole report. After PrepareData and CalculateAll it writes the settings, the
        /// avoidance, overweight, underweight and selection decision tables, group and ticker
        /// tables for both sides, the statistics and the extra word-output sections. Both writers
        /// are shared with TickerDataRA's static fields during the run and are flushed, closed and
        /// cleared in finally, so the caller must not reuse them. Any exception shows a message and
        /// returns false.
        /// </summary>
        public bool WritePAXML(XmlWriter writerFile, StreamWriter swFile, string sLogoFile)
        {
            try
            {
                writer = writerFile;
                sw = swFile;
                // Ticker rows are written through these static fields, which all TickerDataRA
                // objects share.
                TickerDataRA.writer = writer;
                TickerDataRA.sw = sw;
                WriteToStream = false;
                if (!PrepareData(true))
                    return false;
                if (!CalculateAll())
                {
                    MessageBox.Show("Portfolio/Benchmark is empty or it does not have any stock on selected periods.", "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                CalculationPercentChanged(this, new PercentEventArgs(95));
                writer.WriteStartDocument();
                WriteXMLStartElement("DataSet");

                WriteXMLStartElement("tmp_path");
                WriteXMLString(BaseReport.TempDir);
                WriteXMLEndElement();

                WriteXMLStartElement("LogoFile");
                WriteXMLString(sLogoFile);
                WriteXMLEndElement();

                WriteXMLStartElement("strAppPath");
                WriteXMLString(CommonFunctions.commandDir);
                WriteXMLEndElement();

                WriteXMLStartElement("nTopBottom");
                writer.WriteValue(5);
                WriteXMLEndElement();

                WriteXMLStartElement("Periods");
                writer.WriteValue(Periods);
                WriteXMLEndElement();

                WriteXMLStartElement("Palette");
                writer.WriteValue(RAReport.Palette.ToString().ToUpper());
                WriteXMLEndElement();

                WriteXMLStartElement("AllocThreshold");
                writer.WriteValue(RAReport.fAllocThreshold.ToString());
                WriteXMLEndElement();

                //put rule name here
                WriteXMLStartElement("SectorName");
                writer.WriteValue(m_DivRules == null ? "Sector" : m_DivRules.Name);
                WriteXMLEndElement();

                if (!WordOutput)
                {
                    WriteXMLStartElement("WordOutput");
                    writer.WriteValue("No");
                    WriteXMLEndElement();
                }

                WriteXMLStartElement("Tabs");
                if (ReportTabs != null)
                {
                    string tabList = "";
                    foreach (string tab in ReportTabs)
                        tabList += tab + ";";
                    writer.WriteValue(tabList);
                }
                else
                    writer.WriteValue("All");
                WriteXMLEndElement();

                string strSector;
                int nEmptySect = 0;

                nEmptySect = 0;
                WriteStartElement("AVOIDANCE_DECISIONS", true);
                WriteStreamString("NAME\tPORTF_RET\tBENCH_RET\tAVOIDANCE_DECISION");
                double portW, benchW;
                portW = benchW = 0;
                GroupData gd;
                int nGood = 0;
                int nBad = 0;


                // Avoidance rows list sectors the benchmark holds but the portfolio does not:
                // portfolio weight within 0.0001 of zero, benchmark weight not. Avoiding a sector
                // is GOOD when the benchmark's total return is at least that sector's benchmark
                // return.
                foreach (DictionaryEntry d in sl0Sectors)
                {
                    strSector = d.Value.ToString();
                    portW = GetCalculatedGroupWeight(strSector);
                    benchW = bench_hist.GetCalculatedGroupWeight(strSector);
                    if (Math.Abs(portW) > 0.0001 || Math.Abs(benchW) < 0.0001)
                        continue;
                    // The count includes sectors without benchmark group data even though no row
                    // is written for them.
                    nEmptySect++;
                    gd = bench_hist.SectorGroupData(strSector, false);
                    //not empty bench
                    if (gd != null)
                    {
                        if (bench_hist.RATotalReturn >= gd.Return)
                        {
                            WriteXmlSectorWithOutTickers(strSector, false, false, true, false, "AVOIDANCE_DECISION", "GOOD");
                            nGood++;
                        }
                        else
                        {
                            WriteXmlSectorWithOutTickers(strSector, false, false, true, false, "AVOIDANCE_DECISION", "BAD");
                            nBad++;
                        }
                        WriteStreamCR();
                    }
                }

                if (nEmptySect == 0)
                    WriteEmptyEffectSector(false, false, true, false, "AVOIDANCE_DECISIONS");
                WriteEndElement();

                WriteXMLStartElement("AvoidSectors");
                WriteXMLString(nEmptySect == 0 ? "No sectors meet criteria" : nEmptySect.ToString());
                WriteXMLEndElement();
                WriteXMLStartElement("AvoidDetractors");
                WriteXMLString(nBad == 0 ? "No sectors meet criteria" : nBad.ToString());
                WriteXMLEndElement();
                WriteXMLStartElement("AvoidContributors");
                WriteXMLString(nGood == 0 ? "No sectors meet criteria" : nGood.ToString());
                WriteXMLEndElement();


                WriteStartElement("Overweight_Sectors", true);
                WriteStreamString("NAME\tPORTF_WEIGHT\tBENCH_WEIGHT\tDIFFERENCE\tPORTF_RET\tBENCH_RET\tALLOCATION_DECISION");
                nEmptySect = 0;
                portW = benchW = 0;
                nGood = nBad = 0;
                foreach (DictionaryEntry d in sl0Sectors)
                {
                    strSector = d.Value.ToString();
                    portW = GetCalculatedGroupWeight(strSector);
                    benchW = bench_hist.GetCalculatedGroupWeight(strSector);
                    // Overweight means both sides hold the sector and the portfolio weight exceeds
                    // the benchmark's by more than fAllocThreshold percent; with a threshold of 2,
                    // a gap of 0.025 qualifies and 0.02 does not. It is GOOD when the sector's
                    // benchmark return is at least the benchmark total.
                    if (Math.Abs(portW) < 0.0001 || Math.Abs(benchW) < 0.0001)
                        continue;
                    if ((portW - benchW) <= (RAReport.fAllocThreshold / 100f))
                        continue;
                    nEmptySect++;
                    gd = bench_hist.SectorGroupData(strSector, false);
                    if (gd != null)
                    {
                        if (bench_hist.RATotalReturn <= gd.Return)
                        {
                            WriteXmlSectorWithOutTickers(strSector, false, true, true, true, "ALLOCATION_DECISION", "GOOD");
                            nGood++;
                        }
                        else
                        {
                            WriteXmlSectorWithOutTickers(strSector, false, true, true, true, "ALLOCATION_DECISION", "BAD");
                            nBad++;
                        }
                        WriteStreamCR();
                    }
                }
                if (nEmptySect == 0)
                    WriteEmptyEffectSector(false, true, true, true, "ALLOCATION_DECISION");
                WriteEndElement();
                WriteXMLStartElement("Overweight_Sectors");
                WriteXMLString(nEmptySect.ToString());
                WriteXMLEndElement();
                int nTotalSector = nEmptySect;


                WriteStartElement("Underweight_Sectors", true);
                WriteStreamString("NAME\tPORTF_WEIGHT\tBENCH_WEIGHT\tDIFFERENCE\tPORTF_RET\tBENCH_RET\tALLOCATION_DECISION");
                // nGood and nBad are not reset here, so the allocation counters written after this
                // table cover overweight and underweight sectors together.
                nEmptySect = 0;
                portW = benchW = 0;
                foreach (DictionaryEntry d in sl0Sectors)
                {
                    strSector = d.Value.ToString();
                    portW = GetCalculatedGroupWeight(strSector);
                    benchW = bench_hist.GetCalculatedGroupWeight(strSector);
                    if (Math.Abs(portW) < 0.0001 || Math.Abs(benchW) < 0.0001)
                        continue;
                    // Underweight means a gap below minus the threshold. It is GOOD when the
                    // benchmark total return beats the sector's benchmark return.
                    if ((portW - benchW) >= (-1 * RAReport.fAllocThreshold / 100f))
                        continue;
                    nEmptySect++;
                    gd = bench_hist.SectorGroupData(strSector, false);
                    //not empty bench
                    if (gd != null)
                    {
                        if (bench_hist.RATotalReturn > gd.Return)
                        {
                            WriteXmlSectorWithOutTickers(strSector, false, true, true, true, "ALLOCATION_DECISION", "GOOD");
                            nGood++;
                        }
                        else
                        {
                            WriteXmlSectorWithOutTickers(strSector, false, true, true, true, "ALLOCATION_DECISION", "BAD");
                            nBad++;
                        }
                        WriteStreamCR();
                    }
                }
                if (nEmptySect == 0)
                    WriteEmptyEffectSector(false, true, true, true, "ALLOCATION_DECISION");
                // Over_Underweight_Sectors is the number of sectors in both tables together.
                nTotalSector += nEmptySect;

                WriteEndElement();
                WriteXMLStartElement("Underweight_Sectors");
                WriteXMLString(nEmptySect.ToString());
                WriteXMLEndElement();

                WriteXMLStartElement("Over_Underweight_Sectors");
                WriteXMLString(nTotalSector == 0 ? "No sectors meet criteria" : nTotalSector.ToString());
                WriteXMLEndElement();

                WriteXMLStartElement("All_Sectors");
                WriteXMLString(sl0Sectors.Count.ToString());
                WriteXMLEndElement();

                WriteXMLStartElement("AllocDetractors");
                WriteXMLString(nBad == 0 ? "No sectors meet criteria" : nBad.ToString());
                WriteXMLEndElement();
                WriteXMLStartElement("AllocContributors");
                WriteXMLString(nGood == 0 ? "No sectors meet criteria" : nGood.ToString());
                WriteXMLEndElement();


                //stock selection
                WriteStartElement("STOCK_SELECTION_DECISIONS", true);
                WriteStreamString("NAME\tPORTF_RET\tBENCH_RET\tDIFFERENCE\tSELECTION_DECISION");
                nEmptySect = 0;
                portW = benchW = 0;
                int nBenchEmptySector = 0;
                nGood = nBad = 0;
                foreach (DictionaryEntry d in sl0Sectors)
                {
                    strSector = d.Value.ToString();
                    portW = GetCalculatedGroupWeight(strSector);
                    benchW = bench_hist.GetCalculatedGroupWeight(strSector);
                    // nBenchEmptySector counts sectors with benchmark weight, and nEmptySect
                    // counts those the portfolio also holds. Among the latter, selection is GOOD
                    // when the portfolio's sector return is at least the benchmark's.
                    if (Math.Abs(benchW) < 0.0001)
                        continue;
                    nBenchEmptySector++;
                    if (Math.Abs(portW) < 0.0001)
                        continue;
                    nEmptySect++;

                    gd = bench_hist.SectorGroupData(strSector, false);
                    if (gd != null)
                    {
                        GroupData gdPort = SectorGroupData(strSector, false);
                        if (gdPort != null)
                        {
                            if (gdPort.Return >= gd.Return)
                            {
                                nGood++;
                                WriteXmlSectorWithOutTickers(strSector, false, false, true, true, "SELECTION_DECISION", "GOOD");
                            }
                            else
                            {
                                nBad++;
                                WriteXmlSectorWithOutTickers(strSector, false, false, true, true, "SELECTION_DECISION", "BAD");
                            }
                            WriteStreamCR();
                        }
                    }
                }

                WriteXMLStartElement("BenchSectors");
                WriteXMLString(nBenchEmptySector == 0 ? "None" : nBenchEmptySector.ToString());
                WriteXMLEndElement();

                WriteXMLStartElement("PortBenchCommonSectors");
                WriteXMLString(nEmptySect == 0 ? "No sectors meet criteria" : nEmptySect.ToString());
                WriteXMLEndElement();

                WriteXMLStartElement("SelDetractors");
                WriteXMLString(nBad == 0 ? "No sectors meet criteria" : nBad.ToString());
                WriteXMLEndElement();
                WriteXMLStartElement("SelContributors");
                WriteXMLString(nGood == 0 ? "No sectors meet criteria" : nGood.ToString());
                WriteXMLEndElement();

                // Here the placeholder row follows the counter elements inside this table.
                if (nEmptySect == 0)
                    WriteEmptyEffectSector(false, false, true, true, "SELECTION_DECISION");

                WriteEndElement();

                //write group by before sectors
                WriteXMLStartElement("GROUP_BY");
                // Without an expression the group-by name comes from GroupCode; with one,
                // m_DivRules must be set.
                if (m_DivExpr == "")
                    WriteXMLString(new GroupBy(GroupCode).ToString());
                else
                    WriteXMLString(m_DivRules.Name);
                WriteXMLEndElement();


                WriteXMLStartElement("DATE");
                WriteXMLString(DateStart.ToString("d") + "-" + DateEnd.ToString("d"));
                WriteXMLEndElement();

                WriteXMLStartElement("PORTF_NAME");
                WriteXMLString(PortfolioCode);
                WriteXMLEndElement();

                WriteXMLStartElement("BENCH_NAME");
                WriteXMLString(bench_hist.PortfolioCode);
                WriteXMLEndElement();

                // One row per sector with sort columns, then the total row, followed by the
                // run-level returns and effects.
                WriteStartElement("Group_Data", true);
                WriteStreamString("NAME\tPORTF_WEIGHT\tPORTF_RET\tBENCH_WEIGHT\tBENCH_RET\tALLOC_EFFECT\tSELEC_EFFECT\tFULL_EFFECT\tADJ_CONTRIB\tBENCH_ADJ_CONTRIB\tFULL_INDEX\tWEIGHT_INDEX\tRETURN_INDEX\tWR_INDEX");
                WriteXMLStartElement("INTER");
                WriteXMLString("False");
                WriteXMLEndElement();
                foreach (DictionaryEntry d in sl0Sectors)
                {
                    strSector = d.Value.ToString();
                    WriteXmlSectorWithOutTickers(strSector, false, true, true, false, "", "", true);
                }
                WriteXmlTotal(false);

                WriteXMLStartElement("PORTRET");
                WriteXMLString(RATotalReturn.ToString("P", nfiPercent));
                WriteXMLEndElement();
                WriteXMLStartElement("BENCHRET");
                WriteXMLString(bench_hist.RATotalReturn.ToString("P", nfiPercent));
                WriteXMLEndElement();
                WriteXMLStartElement("ACTIVERET");
                WriteXMLString((RATotalReturn - bench_hist.RATotalReturn).ToString("P", nfiPercent));
                WriteXMLEndElement();
                WriteXMLStartElement("ALLOCEFF");
                WriteXMLString(dPortAllEFF.ToString("P", nfiPercent));
                WriteXMLEndElement();
                WriteXMLStartElement("SELEFF");
                WriteXMLString(dPortSelEFF.ToString("P", nfiPercent));
                WriteXMLEndElement();
                WriteXMLStartElement("TOTALEFF");
                WriteXMLString(dPortTotalEFF.ToString("P", nfiPercent));
                WriteXMLEndElement();

                WriteEndElement();

                WriteStartElement("DT_PWR", true);
                WriteStreamString("Sector: NAME\tTKR_NAME\tPORTF_WEIGHT\tPORTF_RET\tBENCH_WEIGHT\tBENCH_RET\tALLOC_EFFECT\tSELEC_EFFECT\tFULL_EFFECT");
                WriteStreamString("Company: NAME\tTKR_NAME\tPORTF_WEIGHT\tPORTF_RET\tWEIGHT_INDEX\tRETURN_INDEX\tCONTRIB\tCONTRIB_INDEX\tSELEC_EFFECT\tFULL_EFFECT\tTYPE");

                foreach (DictionaryEntry d in sl0Sectors)
                {
                    strSector = d.Value.ToString();
                    d.Key.ToString();
                    WriteXmlSectorWithTickers(strSector, true, true, true, false, true, true, true);
                }
                WriteXmlTotal(true);

                WriteEndElement();

                WriteStartElement("DT_BWR", true);
                WriteStreamString("Sector: NAME\tTKR_NAME\tPORTF_WEIGHT\tPORTF_RET\tBENCH_WEIGHT\tBENCH_RET\tALLOC_EFFECT\tSELEC_EFFECT\tFULL_EFFECT");
                WriteStreamString("Company: NAME\tTKR_NAME\tPORTF_WEIGHT\tPORTF_RET\tWEIGHT_INDEX\tRETURN_INDEX\tCONTRIB\tCONTRIB_INDEX\tSELEC_EFFECT\tFULL_EFFECT\tTYPE");

                foreach (DictionaryEntry d in sl0Sectors)
                {
                    strSector = d.Value.ToString();
                    d.Key.ToString();
                    bench_hist.WriteXmlSectorWithTickers(strSector, true, true, true, false, true, true, true);
                }

                WriteXmlTotal(true);

                WriteEndElement();

                // STAT_FL tells whether a statistics table was written, which needs risk values
                // from SetRisks.
                bool bStat = WriteRiskXML(false);
                WriteXMLStartElement("STAT_FL");
                if (bStat)
                    WriteXMLString("T");
                else
                    WriteXMLString("F");
                WriteXMLEndElement();

                // DataForWord must run while PortfolioGroups and SectorTickers still hold results;
                // both are cleared right after.
                DataForWord();

                WriteXMLEndElement();

                writer.WriteEndDocument();
                PortfolioGroups.Clear();
                SectorTickers.Clear();
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show("WritePAXML Error: " + CommonFunctions.ErrorDescription(e), "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            finally
            {
                // Both writers are closed here even after an exception, and the static copies in
                // TickerDataRA are cleared.
                if (writer != null)
                {
                    writer.Flush();
                    writer.Close();
                    writer = null;
                }
                if (sw != null)
                {
                    sw.Flush();
                    sw.Close();
                    sw = null;
                }
                TickerDataRA.writer = null;
                TickerDataRA.sw = null;
            }
        }

        /// <summary>
        /// Writes the statistics table, or the word-output variant with bWord, when risk values
        /// exist; otherwise it returns false without writing anything. The plain variant resets the
        /// statistics object with the range length in days and the period count, the rows feed it
        /// through WriteDate, and the table ends with a line holding only DateEnd.
        /// </summary>
        private bool WriteRiskXML(bool bWord)
        {
			if (RiskValues == null || RiskValues.Count == 0)
				return false;

			// Calculate Stat data
			if (!bWord)
            {
				m_Statistic.Init((int)(ReqDateEnd - ReqDateStart).TotalDays, Periods);
				WriteStartElement("Statistic_Data", true);
				WriteStreamString("Start_Date\tEnd Date\tPORTF_RET\tBENCH_RET\tRISK\tSELECTION\tALLOCATION");
            }
            else
            {
				WriteStartElement("Word_Stat_Data", true);
				WriteStreamString("Start_Date\tEnd_Date\tPORTF_RET\tBENCH_RET\tREL_RET\tRISK\tCUM_PORTF_RET\tCUM_BENCH_RET\tCUM_RELH_RET");
			}
			WriteRisk(bWord);
            if (!bWord)
				WriteString(DateEnd.Date.ToString("MM/dd/yyyy"));
			WriteStreamCR();
            WriteEndElement();
            return true;
        }

        /// <summary>
        /// Writes one row per date with both snapshots, carrying the latest risk value forward;
        /// dates before the first risk value are skipped. A date whose portfolio return is zero to
        /// 7 decimals is not written on its own but folded into the next written row. That row
        /// covers from the day after the last written date and uses the risk of the first folded
        /// date. Folded dates left at the end form a final row up to ReqDateEnd.
        /// </summary>
        private bool WriteRisk(bool bWord)
        {
            PortfolioDataOneDayRA port, bench;
            string sPrevRisk = "";
            double dPrevRisk = 0;
            double dInitRisk = 0;
            DateTime startDate = DateStart;
            DateTime realDateStart = ReqDateStart;
            double dAlloc;
            double dSel;
            double dPortRet;
            double dBenchRet;
            double dPortCumReturn = 1;
            double dBenchCumReturn = 1;
            bool bFirstRisk = false;
            for (DateTime dt = ReqDateStart; dt <= ReqDateEnd; dt = AddFreq(dt))
            {

                if (RiskValues.ContainsKey(dt.Date))
                {
                    // Only whether sPrevRisk is empty is tested; the number passed on is
                    // dPrevRisk.
                    sPrevRisk = (((double)RiskValues[dt.Date]) / 100).ToString("F4");
                    dPrevRisk = (double)RiskValues[dt.Date];
                }
                if (sPrevRisk == "")
                    continue;
                if (DatePortfolioBench(dt, out port, out bench) == false)
                    continue;
                if (Math.Round(port.RATotalReturn, 7) == 0)
                {
                    if (!bFirstRisk)
                    {
                        dInitRisk = dPrevRisk;
                        bFirstRisk = true;
                    }
                    continue;
                }
                if (bFirstRisk)
                {
                    // Rows written through Monday, a zero return Tuesday and a non-zero Wednesday:
                    // the Wednesday row starts at Monday, compounds Tuesday and Wednesday in GetK,
                    // and shows Tuesday's risk.
                    GetK(realDateStart, dt, out dAlloc, out dSel, out dPortRet, out dBenchRet);
                    WriteDate(startDate, dt, dPortRet, dBenchRet, dInitRisk, dSel, dAlloc, ref dPortCumReturn, ref dBenchCumReturn, bWord);
                }
                else
                {
                    // A row without folded dates compounds only its own date, although its start
                    // field shows the previous row's date.
                    GetK(dt, dt, out dAlloc, out dSel, out dPortRet, out dBenchRet);
                    WriteDate(startDate, dt, dPortRet, dBenchRet, dPrevRisk, dSel, dAlloc, ref dPortCumReturn, ref dBenchCumReturn, bWord);
                }
                // The next row starts from this date, and any folded span from the day after it.
                startDate = dt;
                realDateStart = dt.AddDays(1);
                bFirstRisk = false;
            }

            if (bFirstRisk)
            {
                GetK(realDateStart, ReqDateEnd, out dAlloc, out dSel, out dPortRet, out dBenchRet);
                WriteDate(startDate, ReqDateEnd, dPortRet, dBenchRet, dInitRisk, dSel, dAlloc, ref dPortCumReturn, ref dBenchCumReturn, bWord);
            }
            return true;
        }

        /// <summary>
        /// Writes one statistics row and updates the running compounded returns. Plain rows give
        /// returns × 100 to five decimals, the risk / 100 to four, then selection and allocation,
        /// and add the point to m_Statistic. Word rows give percent returns, their difference, the
        /// risk and cumulative returns × 100 in the "C" format. A return of 0.0123 prints as
        /// 1.23000 plain and 1.23% for word output.
        /// </summary>
        private void WriteDate(DateTime dtStart, DateTime dtEnd, double dPortReturn, double dBenchReturn, double dRisk, double dSel, double dAlloc, ref double dPortCumReturn, ref double dBenchCumReturn, bool bWord)
        {
            dPortCumReturn *= dPortReturn + 1;
            dBenchCumReturn *= dBenchReturn + 1;
            string sOldRiskKey = (dRisk / 100).ToString("F4");
            WriteString(dtStart.Date.ToString("MM/dd/yyyy"));
            WriteString(dtEnd.Date.ToString("MM/dd/yyyy"));
            if (!bWord)
                WriteString((dPortReturn * 100).ToString("F5"));
            else
                WriteString(dPortReturn.ToString("P", nfiPercent));
            if (!bWord)
                WriteString((dBenchReturn * 100).ToString("F5"));
            else
                WriteString(dBenchReturn.ToString("P", nfiPercent));
            if (bWord)
                WriteString((dPortReturn - dBenchReturn).ToString("P", nfiPercent));
            if (!bWord)
                WriteString(sOldRiskKey);
            else
                WriteString((dRisk / 100).ToString("P", nfiPercent));
            if (bWord)
            {
                WriteString(((dPortCumReturn - 1) * 100).ToString("C"));
                WriteString(((dBenchCumReturn - 1) * 100).ToString("C"));
                WriteString(((dPortCumReturn - dBenchCumReturn) * 100).ToString("C"));
            }
            if (!bWord)
            {
                WriteString(dSel.ToString("F5"));
                WriteString(dAlloc.ToString("F5"));

            }

            if (!bWord)
                m_Statistic.AddDatePoint(dtStart.Date, dPortReturn, dBenchReturn, dRisk / 100);

            WriteStreamCR();
        }

        /// <summary>
        /// Compounds portfolio and benchmark returns over the dates from dtStartDate to dtEndDate
        /// that have both snapshots. Each date's allocation and selection are added after scaling
        /// by that date's linking factor over the run's K. An exception ends the method with the
        /// values reached so far, before 1 is subtracted from the compounded returns.
        /// </summary>
        private void GetK(DateTime dtStartDate, DateTime dtEndDate, out double dAlloc, out double dSel, out double dPortReturn, out double dBenchReturn)
        {
            // Returns start as growth factors of 1, and 1 is subtracted after the loop.
            dPortReturn = dBenchReturn = 1;

            dSel = dAlloc = 0;
            double KDay = 1;
            double dBR, dPR;
            double dAllocDay = 0;
            double dSelDay = 0;
            try
            {
                for (DateTime dt = dtStartDate; dt <= dtEndDate; dt = AddFreq(dt))
                {
                    if (GetKDay(dt, out dAllocDay, out dSelDay, out dBR, out dPR, out KDay))
                    {
                        dPortReturn *= 1 + dPR;
                        dBenchReturn *= 1 + dBR;
                        dSel += dSelDay * (KDay / K);
                        dAlloc += dAllocDay * (KDay / K);
                    }
                    else
                        continue;
                }

                dPortReturn = dPortReturn - 1;
                dBenchReturn = dBenchReturn - 1;
            }
            catch
            {
                return;
            }
            return;

        }

        /// <summary>
        /// Gives one date's total returns, its linking factor and the summed sector allocation and
        /// selection. The out parameters put the benchmark return before the portfolio return, and
        /// GetK passes its variables in that order. KDay stays 1 when the two returns are equal.
        /// </summary>
        private bool GetKDay(DateTime dt, out double dAlloc, out double dSel, out double dBenchReturn, out double dPortReturn, out double KDay)
        {
            dBenchReturn = dPortReturn = 0;
            KDay = 1;
            dSel = dAlloc = 0;
            PortfolioDataOneDayRA port, bench;
            if (DatePortfolioBench(dt, out port, out bench) == false)
                return false;
            dPortReturn = port.RATotalReturn;
            dBenchReturn = bench.RATotalReturn;

            try
            {
                if (dPortReturn != dBenchReturn)
                    KDay = (Math.Log(1 + dPortReturn) - Math.Log(1 + dBenchReturn)) / (dPortReturn - dBenchReturn);
                string strSector;
                double portW, portRet, benchW, benchRet;
                double dAllocPoint = 0;
                double dSelPoint = 0;
                double dAllocTotal;

                foreach (DictionaryEntry d in sl0Sectors)
                {
                    strSector = (string)d.Value;
                    port.CalculateDateSectorWR(strSector, out portW, out portRet);
                    if (bench != null)
                        bench.CalculateDateSectorWR(strSector, out benchW, out benchRet);
                    else
                        benchW = benchRet = 0;
                    // Per sector, allocation is (portRet − benchRet) × (benchW − dBenchReturn),
                    // and selection is (portW − benchW) × benchRet plus (portW − benchW) ×
                    // (portRet − benchRet), from the two values CalculateDateSectorWR gives for
                    // each side.
                    dAllocPoint = (portRet - benchRet) * (benchW - dBenchReturn);
                    dAlloc += dAllocPoint;
                    dSelPoint = (portW - benchW) * benchRet;
                    dAllocTotal = (portW - benchW) * (portRet - benchRet);
                    dSelPoint += dAllocTotal;
                    dSel += dSelPoint;
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Collects ticker entries per group. The first non-empty list for a group is stored
        /// itself, not copied, and later lists are appended to that same object; null or empty
        /// lists are ignored.
        /// </summary>
        protected void CombineTickers(string sGroup, ArrayList alTickers)
        {
            if (alTickers == null || alTickers.Count == 0)
                return;
            if (!SectorTickers.ContainsKey(sGroup))
                SectorTickers.Add(sGroup, alTickers);
            else
                ((ArrayList)SectorTickers[sGroup]).AddRange(alTickers);
        }

        /// <summary>
        /// Folds the per-date entries of a group into one entry per ticker. Percent returns are
        /// compounded, and weights are summed and divided by nPeriods, so dates on which a ticker
        /// is absent count as zero weight. Over two periods with returns 2 and 3 and weights 0.04
        /// and 0.06: return 1.02 × 1.03 − 1 = 0.0506, weight 0.05. The list is refilled in place,
        /// sorted by ticker, and for a non-index instance the group weight becomes the sum of
        /// averages.
        /// </summary>
        protected void CalculateAllPeriods(string sGroup, float nPeriods)
        {
            try
            {
                // Add Weight  or Add Only Abserve values
                SortedList slByTicker = new SortedList();
                double groupWeight = 0;
                ArrayList alTickers = TickersInSector(sGroup);
                if (alTickers == null)
                    return;
                TickerDataRA td;
                foreach (TickerDataRA tdg1 in alTickers)
                    if (!slByTicker.ContainsKey(tdg1.Ticker))
                    {
                        // The first entry is copied through the TickerDataRA copy constructor, so
                        // the per-date entry itself is not changed.
                        td = new TickerDataRA(tdg1);
                        // A per-date return outside −99..99 is replaced by CompReturn for that
                        // date.
                        if (tdg1.RAReturn < -99 || tdg1.RAReturn > 99)
                        {
                            td.RAComReturn = tdg1.CompReturn / 100 + 1;// fix error
                            td.RAAverageWeight = tdg1.RAAverageWeight;
                        }
                        else
                        {
                            td.RAComReturn = tdg1.RAReturn / 100 + 1;
                            td.RAAverageWeight = tdg1.RAAverageWeight;
                        }
                        slByTicker.Add(td.Ticker, td);
                    }
                    else
                    {
                        td = (TickerDataRA)slByTicker[tdg1.Ticker];
                        if (tdg1.RAReturn < -99 || tdg1.RAReturn > 99)//fix error
                        {
                            td.RAComReturn *= 1 + tdg1.CompReturn / 100;
                            td.RAAverageWeight += tdg1.RAAverageWeight;
                        }
                        else
                        {
                            td.RAComReturn *= 1 + tdg1.RAReturn / 100;
                            td.RAAverageWeight += tdg1.RAAverageWeight;
                        }
                    }

                alTickers.Clear();
                foreach (DictionaryEntry d in slByTicker)
                {
                    td = (TickerDataRA)d.Value;
                    td.RAAverageWeight /= nPeriods;
                    groupWeight += td.RAAverageWeight;
                    td.RAComReturn -= 1;
                    alTickers.Add(td);
                }
                SectorTickers[sGroup] = alTickers;

                if (!IsIndex())
                {
                    GroupData gdd = SectorGroupData(sGroup, true);
                    gdd.Weight = groupWeight;
                }
            }
            catch (Exception e)
            {
                // Completed (with errors)
                MessageBox.Show("CalculateAllPeriods Error: " + CommonFunctions.ErrorDescription(e), "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// True only for a non-index text portfolio with tickers whose snapshots supplied input
        /// weights.
        /// </summary>
        internal protected override bool IsInputWeight()
        {
            if (IsIndex())
                return false;
            if (Tickers == null || Tickers.Count == 0)
                return false;
            if (PortfolioType != PORTFOLIO_TYPE.TEXT)
                return false;
            return m_HasInputWeight;
        }

        //for admins makes data for word
        private bool DataForWord()
        {
            // Writes the word-output sections: sectors with near-zero allocation or selection
            // effects, and the three largest positive and negative effects of each kind with a
            // short reason. It then lists sectors by return and by weight, the ten best and worst
            // companies by return, and the ten largest and smallest by weight, followed by the
            // word statistics table and the historic performance values. It reads the rankings
            // GroupCalculation stored.
            double[] arAllocEff = new double[sl0Sectors.Count];
            double[] arSelEff = new double[sl0Sectors.Count];
            object[] orAllocEffObj = new object[sl0Sectors.Count];
            object[] orSelEffObj = new object[sl0Sectors.Count];
            object[] orIntSects = new object[sl0Sectors.Count];
            int[] idxAllocEff = new int[sl0Sectors.Count];
            int[] idxSelEff = new int[sl0Sectors.Count];
            string[] sortStrSect = new string[sl0Sectors.Count];
            string[] selStrSect = new string[sl0Sectors.Count];

            int i = 0;
            try
            {
                //Alloc_Seclect sorted
                string strSect;
                object key;
                foreach (DictionaryEntry d in sl0Sectors)
                {
                    strSect = d.Value.ToString();
                    key = d.Key;
                    GroupData td = (GroupData)PortfolioGroups[strSect];
                    arAllocEff[i] = td.AllocEff;
                    arSelEff[i] = td.SelEff;
                    orAllocEffObj[i] = key;
                    sortStrSect[i] = strSect;
                    selStrSect[i] = strSect;
                    orSelEffObj[i] = key;
                    // IndexSortReturn drives the by-return listing and IndexSortWeight the
                    // by-weight listing, each holding the position of the sector at that rank.
                    idxAllocEff[i] = td.IndexSortReturn;
                    idxSelEff[i] = td.IndexSortWeight;
                    orIntSects[i] = key;
                    i++;
                }
                //Alloc
                WriteStartElement("ALLOC_AVOID", true);
                WriteStreamString("Sector\tAlloc Effect");
                // WriteAvoid matches effects to sectors by position, so it must run before the
                // array is sorted below.
                WriteAvoid(arAllocEff, sortStrSect);
                WriteEndElement();

                // Sorting carries the sector keys along, so the explanation writers can look each
                // sector up by key.
                Array.Sort(arAllocEff, orAllocEffObj, new DescendingComparer());
                WriteStartElement("ALL_EFF_EXPL_INCR", true);
                WriteStreamString("Sector\tAlloc Effect\tComments");
                WriteExplanationAlloc(arAllocEff, orAllocEffObj, 1);
                WriteEndElement();
                WriteStartElement("ALL_EFF_EXPL_DECR", true);
                WriteStreamString("Sector\tAlloc Effect\tComments");
                WriteExplanationAlloc(arAllocEff, orAllocEffObj, -1);
                WriteEndElement();
                //Select
                WriteStartElement("SEL_AVOID", true);
                WriteStreamString("Sector\tAlloc Effect");
                WriteAvoid(arSelEff, selStrSect);
                WriteEndElement();

                Array.Sort(arSelEff, orSelEffObj, new DescendingComparer());
                WriteStartElement("SEL_EFF_EXPL_INCR", true);
                WriteStreamString("Sector\tSel Effect\tComments");
                WriteExplanationSellection(arSelEff, orSelEffObj, 1);
                WriteEndElement();
                WriteStartElement("SEL_EFF_EXPL_DECR", true);
                WriteStreamString("Sector\tSel Effect\tComments");
                WriteExplanationSellection(arSelEff, orSelEffObj, -1);
                WriteEndElement();

                WriteStartElement("SECTOR_SORTED_BY_RETURN", true);
                WriteStreamString("NAME\tPORTF_WEIGHT\tPORTF_RET");

                for (int j = 0; j < idxSelEff.Length; j++)
                {
                    // A stored position of −1 is skipped. Positions are 1-based, hence the −1 when
                    // indexing orIntSects.
                    if (idxAllocEff[j] == -1)
                        continue;
                    key = orIntSects[idxAllocEff[j] - 1];
                    strSect = (string)sl0Sectors[key];
                    GroupData td = (GroupData)PortfolioGroups[strSect];
                    WriteStreamString(SectorName(strSect) + "\t" + td.Weight.ToString("P", nfiPercent) + "\t" + td.Return.ToString("P", nfiPercent));
                }
                WriteEndElement();



                int nTkrs = 0;
                //Find number of tickers
                foreach (DictionaryEntry d in sl0Sectors)
                {
                    strSect = d.Value.ToString();
                    ArrayList tmpAlTkr = TickersInSector(strSect);
                    if (tmpAlTkr != null)
                        nTkrs += tmpAlTkr.Count;
                }

                TickerDataRA[] tkrMostReturn = new TickerDataRA[nTkrs];
                int[] tkrIdxMostReturn = new int[nTkrs];

                i = 0;
                foreach (DictionaryEntry d in sl0Sectors)
                {
                    strSect = d.Value.ToString();
                    ArrayList alTickers = TickersInSector(strSect);
                    if (alTickers != null)
                        foreach (TickerDataRA tdg in alTickers)
                        {
                            GroupData td = GetTickerGroup(tdg, strSect, false);
                            tkrMostReturn[i] = tdg;
                            tkrIdxMostReturn[i] = td.IndexSortReturn;
                            i++;
                        }
                }

                WriteStartElement("COMPANIES_BY_RETURN_INCR", true);
                WriteStreamString("COMPANY NAME\tSECTOR\tPORTF_WEIGHT\tPORTF_RET");
                int nComp = 0;

                // The increasing pass leaves in nComp how many companies it showed, and the
                // decreasing pass stops before reaching them, so no company appears in both lists.
                WtiteIncrDecrCompReturn(tkrIdxMostReturn, tkrMostReturn, ref nComp, 1);
                WriteEndElement();

                WriteStartElement("COMPANIES_BY_RETURN_DECR", true);
                WriteStreamString("COMPANY NAME\tSECTOR\tPORTF_WEIGHT\tPORTF_RET");
                WtiteIncrDecrCompReturn(tkrIdxMostReturn, tkrMostReturn, ref nComp, -1);
                WriteEndElement();


                //sector by weights
                WriteStartElement("SECTOR_SORTED_BY_WEIGHT", true);
                WriteStreamString("NAME\tPORTF_WEIGHT\tPORTF_RET");

                for (int j = 0; j < idxAllocEff.Length; j++)
                {
                    if (idxSelEff[j] == -1)
                        continue;
                    key = orIntSects[idxSelEff[j] - 1];
                    strSect = (string)sl0Sectors[key];
                    GroupData td = (GroupData)PortfolioGroups[strSect];
                    WriteStreamString(SectorName(strSect) + "\t" + td.Weight.ToString("P", nfiPercent) + "\t" + td.Return.ToString("P", nfiPercent));
                }
                WriteEndElement();


                //Companies by weight
                i = 0;
                foreach (DictionaryEntry d in sl0Sectors)
                {
                    strSect = d.Value.ToString();
                    ArrayList alTickers = TickersInSector(strSect);
                    if (alTickers != null)
                        foreach (TickerDataRA tdg in alTickers)
                        {
                            GroupData td = GetTickerGroup(tdg, strSect, false);
                            // The same array is refilled with weight ranks, in the same sector and
                            // ticker order as tkrMostReturn.
                            tkrIdxMostReturn[i] = td.IndexSortWeight;
                            i++;
                        }
                }

                WriteStartElement("COMPANIES_BY_WEIGHT_INCR", true);
                WriteStreamString("COMPANY NAME\tSECTOR\tPORTF_WEIGHT\tPORTF_RET");
                // nComp is reset so the weight passes do not inherit the return passes' boundary.
                nComp = 0;

                WtiteIncrDecrCompWeight(tkrIdxMostReturn, tkrMostReturn, ref nComp, 1);
                WriteEndElement();

                WriteStartElement("COMPANIES_BY_WEIGHT_DECR", true);
                WriteStreamString("COMPANY NAME\tSECTOR\tPORTF_WEIGHT\tPORTF_RET");

                WtiteIncrDecrCompWeight(tkrIdxMostReturn, tkrMostReturn, ref nComp, -1);
                WriteEndElement();

                // The word statistics table comes before the historic values, which are read from
                // the statistics object that the earlier plain table filled.
                WriteRiskXML(true);
                //Historic Perf for last day
                string sCompoundedReturn, sCompoundedReturnBench, sAverageReturn, sAverageReturnBench, sStandardDeviation, sStandardDeviationBench,
                    sMonth1TotalReturn, sMonth1TotalReturnBench, sMonth3TotalReturn, sMonth3TotalReturnBench, sMonth6TotalReturn, sMonth6TotalReturnBench,
                    sMonth9TotalReturn, sMonth9TotalReturnBench, sMonth12TotalReturn, sMonth12TotalReturnBench, sMTDTotalReturn, sMTDTotalReturnBench,
                    sQTDTotalReturn, sQTDTotalReturnBench, sTTDTotalReturn, sYTDTotalReturnBench, sActivePremium, sInformationRatio, sUpCapture, sDownCapture,
                    sSharpeRatio, sSortinoRatio, sTrackingError;
                //Statistic backfills and some parameters calculated from other statistic
                m_Statistic.GetHistoricPerf(DateEnd, out sCompoundedReturn, out sCompoundedReturnBench,
                    out sAverageReturn, out sAverageReturnBench, out sStandardDeviation, out sStandardDeviationBench,
                    out sMonth1TotalReturn, out sMonth1TotalReturnBench, out sMonth3TotalReturn, out sMonth3TotalReturnBench, out sMonth6TotalReturn,
                    out sMonth6TotalReturnBench, out sMonth9TotalReturn, out sMonth9TotalReturnBench, out sMonth12TotalReturn, out sMonth12TotalReturnBench,
                    out sMTDTotalReturn, out sMTDTotalReturnBench, out sQTDTotalReturn, out sQTDTotalReturnBench, out sTTDTotalReturn, out sYTDTotalReturnBench, out sDownCapture,
                    out sUpCapture, out sActivePremium, out sInformationRatio, out sSharpeRatio, out sSortinoRatio, out sTrackingError);

                // Each statistic string is written into an element of the same name.
                WriteXMLStartElement("CompoundedReturn");
                WriteXMLString(sCompoundedReturn);
                WriteXMLEndElement();
                WriteXMLStartElement("CompoundedReturnBench");
                WriteXMLString(sCompoundedReturnBench);
                WriteXMLEndElement();
                WriteXMLStartElement("AverageReturn");
                WriteXMLString(sAverageReturn);
                WriteXMLEndElement();
                WriteXMLStartElement("AverageReturnBench");
                WriteXMLString(sAverageReturnBench);
                WriteXMLEndElement();
                WriteXMLStartElement("StandardDeviation");
                WriteXMLString(sStandardDeviation);
                WriteXMLEndElement();
                WriteXMLStartElement("StandardDeviationBench");
                WriteXMLString(sStandardDeviationBench);
                WriteXMLEndElement();
                WriteXMLStartElement("Month1TotalReturn");
                WriteXMLString(sMonth1TotalReturn);
                WriteXMLEndElement();
                WriteXMLStartElement("Month1TotalReturnBench");
                WriteXMLString(sMonth1TotalReturnBench);
                WriteXMLEndElement();
                WriteXMLStartElement("Month3TotalReturn");
                WriteXMLString(sMonth3TotalReturn);
                WriteXMLEndElement();
                WriteXMLStartElement("Month3TotalReturnBench");
                WriteXMLString(sMonth3TotalReturnBench);
                WriteXMLEndElement();
                WriteXMLStartElement("Month6TotalReturn");
                WriteXMLString(sMonth6TotalReturn);
                WriteXMLEndElement();
                WriteXMLStartElement("Month6TotalReturnBench");
                WriteXMLString(sMonth6TotalReturnBench);
                WriteXMLEndElement();
                WriteXMLStartElement("Month9TotalReturn");
                WriteXMLString(sMonth9TotalReturn);
                WriteXMLEndElement();
                WriteXMLStartElement("Month9TotalReturnBench");
                WriteXMLString(sMonth9TotalReturnBench);
                WriteXMLEndElement();
                WriteXMLStartElement("Month12TotalReturn");
                WriteXMLString(sMonth12TotalReturn);
                WriteXMLEndElement();
                WriteXMLStartElement("Month12TotalReturnBench");
                WriteXMLString(sMonth12TotalReturnBench);
                WriteXMLEndElement();
                WriteXMLStartElement("MTDTotalReturn");
                WriteXMLString(sMTDTotalReturn);
                WriteXMLEndElement();
                WriteXMLStartElement("MTDTotalReturnBench");
                WriteXMLString(sMTDTotalReturnBench);
                WriteXMLEndElement();
                WriteXMLStartElement("QTDTotalReturn");
                WriteXMLString(sQTDTotalReturn);
                WriteXMLEndElement();
                WriteXMLStartElement("QTDTotalReturnBench");
                WriteXMLString(sQTDTotalReturnBench);
                WriteXMLEndElement();
                WriteXMLStartElement("TTDTotalReturn");
                WriteXMLString(sTTDTotalReturn);
                WriteXMLEndElement();
                WriteXMLStartElement("YTDTotalReturnBench");
                WriteXMLString(sYTDTotalReturnBench);
                WriteXMLEndElement();
                WriteXMLStartElement("ActivePremium");
                WriteXMLString(sActivePremium);
                WriteXMLEndElement();
                WriteXMLStartElement("InformationRatio");
                WriteXMLString(sInformationRatio);
                WriteXMLEndElement();
                WriteXMLStartElement("UpCapture");
                WriteXMLString(sUpCapture);
                WriteXMLEndElement();
                WriteXMLStartElement("DownCapture");
                WriteXMLString(sDownCapture);
                WriteXMLEndElement();
                WriteXMLStartElement("SharpeRatio");
                WriteXMLString(sSharpeRatio);
                WriteXMLEndElement();
                WriteXMLStartElement("SortinoRatio");
                WriteXMLString(sSortinoRatio);
                WriteXMLEndElement();
                WriteXMLStartElement("TrackingError");
                WriteXMLString(sTrackingError);
                WriteXMLEndElement();

                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show("WritePAXML Error: " + CommonFunctions.ErrorDescription(e), "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;

            }
            finally
            {
                arSelEff = null;
                arAllocEff = null;
                orSelEffObj = null;
                orAllocEffObj = null;
                orIntSects = null;
                selStrSect = null;
                sortStrSect = null;
                idxAllocEff = null;
                idxSelEff = null;
            }
        }

        /// <summary>
        /// Lists sectors whose effect is within 0.0001 of zero, each with its formatted effect, or
        /// writes None. sl and slSect are matched by index.
        /// </summary>
        private void WriteAvoid(double[] sl, string[] slSect)
        {
            string strSect;
            double eff;
            int n = 0;
            for (int i = 0; i < sl.Length; i++)
            {
                eff = sl[i];
                if (Math.Abs(eff) >= 0.0001)
                    continue;
                strSect = slSect[i];
                WriteStreamString(SectorName(strSect) + "\t" + eff.ToString("P", nfiPercent));
                n++;
            }
            if (n == 0)
                WriteStreamString("None");
        }


        /// <summary>
        /// Writes up to three sectors whose effect sign matches nMult, from the front of the
        /// descending-sorted effects for nMult 1 or from the back for −1. Each gets a reason from
        /// its weight against the benchmark and its return against the portfolio total, followed by
        /// a Total line or None. With 11 sectors and nMult −1, positions 10, 9 and 8 are checked.
        /// </summary>
        private void WriteExplanationAlloc(double[] sl, Object[] slSect, int nMult)
        {
            int n = Math.Min(3, sl.Length);
            string strSect;
            object key;
            double dAllocTotal = 0;
            double eff;
            string sExplanation;
            double portRet, portW, benchW;
            string sWeighting, sPerformance;
            int i = nMult > 0 ? 0 : sl.Length - 1;
            while (nMult > 0 ? i < n : i >= sl.Length - n)
            {
                eff = sl[i];
                if (eff * nMult > 0)
                {
                    key = slSect[i];
                    strSect = (string)sl0Sectors[key];
                    GroupData td = (GroupData)PortfolioGroups[strSect];
                    portRet = td.Return;
                    portW = td.Weight;
                    dAllocTotal += eff;
                    benchW = bench_hist.GetCalculatedGroupWeight(strSect);
                    if (portW < benchW)
                        sWeighting = "low";
                    else
                        sWeighting = "high";
                    if (RATotalReturn < portRet)
                        sPerformance = "outperforming";
                    else
                        sPerformance = "underperforming";

                    sExplanation = "Due to a " + sWeighting + " allocation to an " + sPerformance + " sector";
                    WriteStreamString(SectorName(strSect) + "\t" + eff.ToString("P", nfiPercent) + "\t" + sExplanation);
                }
                i += nMult;
            }
            // Total is written only when the qualifying effects do not sum to exactly zero.
            if (Math.Abs(dAllocTotal) > 0)
                WriteStreamString("Total" + "\t" + dAllocTotal.ToString("P", nfiPercent));
            else
                WriteStreamString("None");
        }

        /// <summary>
        /// Lists up to ten companies by compounded return. nMult 1 walks the ranking from the top
        /// and stops at the first non-positive return. nMult −1 walks from the bottom and stops at
        /// the first non-negative return, or on reaching the companies the first pass showed. With
        /// 30 companies and 10 shown going up, the way down covers at most positions 29 down to 10.
        /// </summary>
        private void WtiteIncrDecrCompReturn(int[] slTickersIndex, TickerDataRA[] slTickers, ref int nComp, int nMult)
        {
            int nMaxShow = 0;
            TickerDataRA tdg;
            string sGroup;
            string strSect;
            //Cash is skipped automaticaly
            // now sorted return only show most contributors and most detractors
            int i = nMult > 0 ? 0 : slTickersIndex.Length - 1;
            while (nMult > 0 ? i < slTickersIndex.Length : i > nComp - 1)
            {
                // Ranks hold 1-based positions into slTickers, hence the −1.
                tdg = slTickers[slTickersIndex[i] - 1];
                //Negative for most detractor !!!! nMult
                if (tdg.RAComReturn * nMult <= 0)
                    break;
                if (nMaxShow >= 10)
                    break;
                sGroup = tdg.GroupNACash;
                strSect = m_DivRules == null ? RAReport.GetSectorNameNA(sGroup).ToUpper() : m_DivRules.GetItervalNameByLow(sGroup).ToUpper();
                WriteStreamString(tdg.CompanyName + "\t" + strSect + "\t" + tdg.RAAverageWeight.ToString("P", nfiPercent) + "\t" + tdg.RAComReturn.ToString("P", nfiPercent));
                nMaxShow++;
                i += nMult;
            }
            if (nMaxShow == 0)
                WriteStreamString("None");
            // The number shown becomes the boundary for the following opposite-direction pass.
            nComp = nMaxShow;
        }

        /// <summary>
        /// Same walk over the weight ranking, but companies with zero weight are skipped instead of
        /// ending the list, and the sign of the return does not matter.
        /// </summary>
        private void WtiteIncrDecrCompWeight(int[] slTickersWeightIndex, TickerDataRA[] slTickers, ref int nComp, int nMult)
        {
            int nMaxShow = 0;
            TickerDataRA tdg;
            string sGroup;
            string strSect;
            //Cash is skipped automaticaly
            // now sorted return only show most contributors and most detractors
            int i = nMult > 0 ? 0 : slTickersWeightIndex.Length - 1;
            while (nMult > 0 ? i < slTickersWeightIndex.Length : i > nComp - 1)
            {
                tdg = slTickers[slTickersWeightIndex[i] - 1];
                if (nMaxShow >= 10)
                    break;
                if (Math.Abs(tdg.RAAverageWeight) > 0)
                {
                    sGroup = tdg.GroupNACash;
                    strSect = m_DivRules == null ? RAReport.GetSectorNameNA(sGroup).ToUpper() : m_DivRules.GetItervalNameByLow(sGroup).ToUpper();
                    WriteStreamString(tdg.CompanyName + "\t" + strSect + "\t" + tdg.RAAverageWeight.ToString("P", nfiPercent) + "\t" + tdg.RAComReturn.ToString("P", nfiPercent));
                    nMaxShow++;
                }
                i += nMult;
            }
            if (nMaxShow == 0)
                WriteStreamString("None");
            nComp = nMaxShow;
        }

        /// <summary>
        /// Works like WriteExplanationAlloc for selection effects, with the reason taken from the
        /// portfolio sector's return against the benchmark sector's. Every qualifying sector must
        /// have benchmark group data.
        /// </summary>
        private void WriteExplanationSellection(double[] sl, Object[] slSect, int nMult)
        {
            int n = Math.Min(3, sl.Length);
            string strSect;
            Object key;
            double dSelTotal = 0;
            double eff;
            string sExplanation;
            double portRet;
            double benchRet;
            string sPerformance;
            int i = nMult > 0 ? 0 : sl.Length - 1;
            while (nMult > 0 ? i < n : i >= sl.Length - n)
            {
                eff = sl[i];
                if (eff * nMult > 0)
                {
                    key = slSect[i];
                    strSect = (string)sl0Sectors[key];
                    GroupData td = (GroupData)PortfolioGroups[strSect];
                    GroupData gdBench = (GroupData)bench_hist.PortfolioGroups[strSect];
                    portRet = td.Return;
                    dSelTotal += eff;
                    benchRet = gdBench.Return;
                    if (portRet > benchRet)
                        sPerformance = "outperforming";
                    else
                        sPerformance = "underperforming";
                    sExplanation = "Due to portfolio sector " + sPerformance + " benchmark sector";
                    WriteStreamString(SectorName(strSect) + "\t" + eff.ToString("P", nfiPercent) + "\t" + sExplanation);
                }
                i += nMult;
            }
            if (Math.Abs(dSelTotal) > 0)
                WriteStreamString("Total" + "\t" + dSelTotal.ToString("P", nfiPercent));
            else
                WriteStreamString("None");
        }

        /// <summary>
        /// Display name in upper case, taken from the rule intervals when diversification rules
        /// exist and otherwise from the report's sector names.
        /// </summary>
        private string SectorName(string sGroup)
        {
            return m_DivRules == null ? RAReport.GetSectorNameNA(sGroup).ToUpper() : m_DivRules.GetItervalNameByLow(sGroup).ToUpper();
        }
        //------------------------------------------------------
        protected const int INDEX_WEIGHT_OFFSET = 0;
        /// <summary>
        /// Membership sits one field after a date's start in index rows; DataForIndexTickers reads
        /// it at nCol + 1.
        /// </summary>
        protected const int INDEX_MEMBER_OFFSET = 1;
        /// <summary>
        /// Column budget per request string: each builder starts a new string when its count passes
        /// a multiple of this.
        /// </summary>
        protected const int MAX_ITEMS_IN_REQ = 600;
        protected const int MAX_TICKERS_IN_REQ = 500;

        private const string DAILY_PRICE_LAST_WEEK = "DBDP\t  6_"; //last week, load in req from the beginning. 
        private const string DAILY_HPR_LAST_WEEK = "DBDP\t  16_";
        private const string DAILY_PRICE = "ZBT_DAY\t  6_";
        private const string DAILY_HPR = "ETFMemberD\t  7_";
        private const string DAILY_HPR_NOT_INDEX = "ZBT_DAY\t  14_";
        private const string DAILY_PRICE_ETF = "  6_";
        /// <summary>
        /// Template whose DATE placeholders receive the previous-business-day date. It computes 100
        /// × (next-day item 6 + next-day item 7 − item 6) / item 6.
        /// </summary>
        private const string DAILY_HPR_ETF = "  [C] 100*(i6[DATE+1D]+i7[DATE+1D]-i6[DATE])/i6[DATE]__V";
        private const string DAILY_DIV_ETF = "  7_";
        private const string MONTHLY_PRICE_ETF = "  18_";
        private const string MONTHLY_HPR_ETF = "  [C] 100*(i18[DATE+1D]+i19[DATE+1D]-i18[DATE])/i18[DATE]__V";

        /// <summary>
        /// Item offsets from a date's start for the stock request, where −1 means not requested;
        /// Logic sets them and AddTicker reads them.
        /// </summary>
        protected int nPRICE_OFFSET = -1;
        protected int nSHARE_OUT_OFFSET = -1;
        private int nRETURN_OFFSET = -1;
        protected int nDIV_EXPR_OFFSET = -1;

        #region private vars
        /// <summary>
        /// Dictionary<date,PortfolioDataOneDayRA>
        /// </summary>
        public SortedList PeriodPortfolios = new SortedList();
        /// <summary>
        /// All tickers at all periods. Length of list does not consider Cash.<ticker,ArrayList>
        /// </summary>
        private SortedList AllPeriodsTickers = new SortedList();
        //Dictionary<string,string[]>
        private SortedList TkrDataArray = new SortedList();

        ///<summary>
        ///Dictionary<date,double> <date of Risk,Risk>
        ///</summary>
        private SortedList RiskValues = new SortedList();
        //___________________________________________________
        /// <summary>
        /// Dictionary<date,int>   //key date (date), offset for last column of each day in request
        /// </summary>
        protected SortedList StartCol = new SortedList();       //start column in for dates in request
        /// <summary>
        /// Dictionary<date,int>   //key date (date), offset for last column of each day in request
        /// </summary>
        protected SortedList StartColETF = new SortedList();       //start column in for dates in request

        /// <summary>
        /// Offset of the return item after each date's start in index rows; −1 when returns were
        /// not requested.
        /// </summary>
        protected int nINDEX_RETURN_OFFSET = 2; //last column in portfolios-indexes for each day.
        /// <summary>
        /// Offset of the diversification item in index rows; −1 without an expression.
        /// </summary>
        protected int nINDEX_DIV_EXPR_OFFSET = -1; //last column in portfolios-indexes for each day if div expr. 
        /// <summary>
        /// Expression to divide portfolio
        /// </summary>
        protected string m_DivExpr = "";
        /// <summary>
        /// The same offsets for the ETF request, set through Logic and read by AddTicker for ETF
        /// rows.
        /// </summary>
        protected int nPRICE_OFFSET_ETF = -1;
        protected int nSHARE_OUT_OFFSET_ETF = -1;
        private int nRETURN_OFFSET_ETF = -1;
        protected int nDIV_EXPR_OFFSET_ETF = -1;

        /// <summary>
        /// AddFreq recognises D, M, Q and Y; SetDates sets D.
        /// </summary>
        protected string Freq = "M"; // Frequiency of periods.
        /// <summary>
        /// Group name to GroupData for this instance; CalculateAll fills it and WritePAXML clears
        /// it after writing.
        /// </summary>
        private SortedList PortfolioGroups = new SortedList();	//For group Effects and fourth page. TreeView page. <sector,TickerSectorRA>
        /// <summary>
        ///SortedList <ticker+sector,TickerSectorRA>; 
        /// </summary>
        private SortedList TickerGroups = new SortedList(); // ticker page
        /// <summary>
        /// <sector,alTickers>.alTickers in sector,expanded from Dictionary <ticker+sector,TickerSectorRA> extra property
        /// </summary>
        private SortedList SectorTickers = new SortedList();
        /// <summary>
        /// Run totals of allocation, selection and total effect, summed over sectors and dates in
        /// CalculateAll and divided by K in GroupCalculation.
        /// </summary>
        private double dPortAllEFF;
        private double dPortSelEFF;
        private double dPortTotalEFF;
        //-------------------------------------------------------
        //hist_bench link
        protected PortfolioDataHist bench_hist;
        //weight_calc
        protected WEIGHT_CALC m_WeightType = WEIGHT_CALC.PVW;
        protected RETURN_CALC m_ReturnType = RETURN_CALC.ZR;

        //Indexes catalog
        protected static SortedList Indexes = new SortedList();
        /// <summary>
        /// Group code to group-by column spec, filled in the static constructor.
        /// </summary>
        protected static SortedList GroupByItems = new SortedList();
        /// <summary>
        /// DateStart and DateEnd are the report range as given. CalculateAll may move DateEnd back
        /// together with ReqDateEnd.
        /// </summary>
        protected DateTime DateStart;
        protected DateTime DateEnd;

        /// <summary>
        /// Requested range derived in SetDates; every date loop in this class runs from
        /// ReqDateStart to ReqDateEnd.
        /// </summary>
        protected DateTime ReqDateStart;
        protected DateTime ReqDateEnd;

        //because of detecting input type withot reading all portfolios
        protected bool m_HasInputWeight = false;
        /// <summary>
        /// Input flags set in PortfolioDescription; they decide which items Logic requests and are
        /// copied into every snapshot.
        /// </summary>
        protected bool m_HasInputShares = false;
        protected bool m_HasInputPrice = false;
        private bool m_HasInputReturn = false;

        /// <summary>
        /// Rules that turn diversification values into groups and names; null means the default
        /// sector grouping.
        /// </summary>
        protected DivRules m_DivRules;

        //Advent sector names sorted by advent sector number
        protected static SortedList sl0Sectors;//order is important
        /// <summary>
        /// Null when rules are active; otherwise abbreviations keyed by group, used for the
        /// sort-column abbreviation.
        /// </summary>
        protected static SortedList sl0SectorsAbbr;
        /// <summary>
        /// Each comes from its own new CultureInfo, so its NumberFormat is writable and the static
        /// constructor can change its patterns.
        /// </summary>
        protected static System.Globalization.NumberFormatInfo nfiPercent = new System.Globalization.CultureInfo("en-US", false).NumberFormat;
        protected static System.Globalization.NumberFormatInfo nfiPercent3 = new System.Globalization.CultureInfo("en-US", false).NumberFormat;
        //Statickic things like standard deviation
        protected static Stat m_Statistic = new Stat();
        /// <summary>
        /// Set by PrepareData once both sides are aligned; assigning Benchmark clears it.
        /// </summary>
        protected bool m_InitData;
        /// <summary>
        /// Run-level linking factor from CalculateAll; effects are divided by it and per-date
        /// factors are scaled against it.
        /// </summary>
        private double K = 1;
        
        #endregion
        #region Fields
        /// <summary>
        /// Raised with 85 after the sector effects and 95 before writing. It is invoked without a
        /// null check, so a handler must be attached before a report runs.
        /// </summary>
        public event EventHandler<PercentEventArgs> CalculationPercentChanged;

        public bool ExcelOutput = true;
        public bool WordOutput = true;
        /// <summary>
        /// Tab names written joined by ";" into the Tabs element, or All when null.
        /// </summary>
        public StringCollection ReportTabs; //just tabs as string collection
        #endregion


        /// <summary>
        /// When set, index members get a fixed group, and unclassified and cash entries leave the
        /// sector list.
        /// </summary>
        public GroupBy AdventGroup;

        /// <summary>
        /// Number of dates with both snapshots, counted by CalculateAll.
        /// </summary>
        protected int Periods;//only used in output
        /// <summary>
        /// The ticker named in every risk request.
        /// </summary>
        public static string RISK_TICKER = "1MOYIELD";

    }
}
