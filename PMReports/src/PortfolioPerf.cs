/*
 * Keeps a dated return series for either a client portfolio or a market index, loads portfolio
 * series from delimited text files into a static registry, and passes each series to a
 * StatPerfMeas object that computes the reported statistics. ReadPerfDir first loads the column
 * layout from the XML settings and then hands every file to ReadPerfFile. ReadPerfFile splits each
 * line, finds or creates the portfolio for the line's code, and calls AddPerf, which records the
 * value and widens the earliest and latest dates. For statistics, InitStatisticData feeds the
 * stored points for a date range into Statistic, and the getters, Calculate and CaclYearsReturns
 * then read from that object. PortfoliosList, RiskValues and LastIndexDatabaseMonth are static and
 * shared by every instance; WriteXmlReport and CreateFromXml persist only identity fields, not the
 * performance values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Windows.Forms;

namespace PMReports
{
    /// <summary>
    /// Portfolio performance statistic calculations
    /// </summary>
	public class PortfolioPerf : PortfolioDataBase
	{
        #region Static Members
        /// <summary>
        /// Filled only by ReadPerfFile and keyed by the portfolio code column. ReadPerfDir clears
        /// it first, so a directory read replaces earlier contents, while a direct ReadPerfFile
        /// call adds to what is already there. ClientNames and ClientPortfolios both read from it.
        /// </summary>
        private static SortedList PortfoliosList = new SortedList();  //  Portfolios. key - portfolio code or Index name
        /// <summary>
        /// Keyed by month date and holding rates already divided by 100, as written by SetRisks;
        /// InitRiskBenchStatisticData passes the whole list to each Statistic.
        /// </summary>
        private static SortedList RiskValues = new SortedList();      //  Risk values (Normally - risk free rates key - current month)
        /// <summary>
        /// While it stays at MinValue, LastDbMonth estimates the month from today's date instead.
        /// </summary>
        public static DateTime LastIndexDatabaseMonth = DateTime.MinValue;
        #endregion
        #region Private Members

        private string ClientName = "";
        public string NickName = "";
        /// <summary>
        /// Because a SortedList keeps its DateTime keys in order, GetKey(0) is the earliest date
        /// and the last key is the latest, which InseptionDate and LastDataDate rely on.
        /// </summary>
        private SortedList PerformanceList = new SortedList();  //  performance list key - date, value = return
        /// <summary>
        /// ClearData(false) replaces it with a new instance, and Correlation reads the Statistic of
        /// another portfolio directly.
        /// </summary>
        protected StatPerfMeas Statistic = new StatPerfMeas();

        /// <summary>
        /// IsIndex is true only when both Ticker and IndexDatabase are non-empty, so these two
        /// fields decide which branches every other method takes.
        /// </summary>
        public string Ticker = "";                              //  in case of index
        public string IndexDatabase = "";                       //  database for index query
        /// <summary>
        /// -1 means no return field; ReturnExpression then returns an empty expression, and
        /// WriteXmlReport omits the attribute.
        /// </summary>
        private int ReturnItem = -1;                            //  return field for index query

        /// <summary>
        /// Both grids are filled by CaclYearsReturns and emptied only by ClearData, so a second
        /// CaclYearsReturns call without a clear appends to the existing rows.
        /// </summary>
        private ArrayList alAnnualizedYearsReturns = new ArrayList();  //  container for annulized performance grid
        private ArrayList alCumYearsReturns = new ArrayList();     //  container for cumulative performance grid

        /// <summary>
        /// MinValue and MaxValue act as "no data yet" markers that the MostRecentMonth and
        /// MostHistMonth getters test for.
        /// </summary>
        private DateTime MostRecentDate = DateTime.MinValue;        //  max date of last performance change 
        private DateTime MostHistDate = DateTime.MaxValue;                     //  min date of last performance change
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sClientName"></param>
        /// <param name="sClientPortfolioName"></param>
        /// <param name="sClientPortfolioCode"></param>
        /// <param name="sManagerLongName"></param>
        public PortfolioPerf(String sClientName, String sClientPortfolioName, String sClientPortfolioCode, String sManagerLongName)
            : base(PORTFOLIO_TYPE.TEXT)
        {
            this.ClientName = sClientName;
            // NickName falls back to the code when the portfolio name is empty; for example, name
            // "" and code "ABC1" give the NickName "ABC1". ToString, Equals and GetHashCode all
            // use NickName.
            this.NickName = sClientPortfolioName == "" ? sClientPortfolioCode : sClientPortfolioName;

            this.Name = sClientPortfolioName;
            this.PortfolioCode = sClientPortfolioCode;
            this.ManagerName = sManagerLongName;
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sTicker"></param>
        /// <param name="sIndexDatabase"></param>
        /// <param name="sIndexName"></param>
        /// <param name="nReturnItem"></param>
        public PortfolioPerf(String sTicker, String sIndexDatabase, String sIndexName, int nReturnItem)
            : base(sIndexName)
        {
            this.Ticker = sTicker;
            // The database name is lowercased so that the "etf" test in ReturnExpression matches
            // whatever case the caller supplied.
            this.IndexDatabase = sIndexDatabase.ToLower();

            this.Name = sIndexName;
            // An index uses its name as its code, which matches the PortfoliosList comment that an
            // index is keyed by its name.
            this.PortfolioCode = sIndexName;
            this.NickName = sIndexName;
            this.ReturnItem = nReturnItem;

            // The latest date is seeded with the database month, so MostRecentMonth returns that
            // month even before any data is added.
            this.MostRecentDate = this.LastDbMonth();
        }

        /// <summary>
        /// Clone constructor
        /// </summary>
        /// <param name="port"></param>
        public PortfolioPerf(PortfolioPerf port) :
            this(port.ClientName, port.Name, port.PortfolioCode, port.ManagerName)
        {
            // The copy is built through the client-portfolio constructor, so only the identity
            // fields are copied. Ticker and IndexDatabase stay empty, the copy reports IsIndex
            // false, and it starts with an empty series and a fresh Statistic.
            this.NickName = port.NickName;
        }
        #endregion

        private DateTime Prev25Years()
        {
            DateTime dt = DateTime.Now;
            // Builds 31 December of the year 25 years before today; for example, any day in 2030
            // gives 2005-12-31.
            dt = new DateTime(dt.Year - 25, 12, 31);

            return CommonFunctions.LastDateOfMonth(dt.Date);
        }

        /// <summary>
        /// OR-21
        /// Calcs the last DB month for given time
        /// </summary>
        /// <returns></returns>
        private DateTime LastDbMonth()
        {
            if (LastIndexDatabaseMonth == DateTime.MinValue)
            {
                // From the 4th of the month onward this goes back one month, and on the 1st to 3rd
                // it goes back two. For example, a run on the 10th yields the previous month,
                // while a run on the 2nd yields the month before that.
                return CommonFunctions.AddMonths(DateTime.Now.Date, DateTime.Now.Day >= 4 ? -1 : -2);
            }
            else
            {
                return LastIndexDatabaseMonth;
            }
        }
        /// <summary>
        /// Maps a stored date to a reporting month. Index dates always move back one month. A
        /// portfolio date on or after the 25th counts as its own month and is moved to month end;
        /// for example, the 26th of May gives the end of May, while the 10th of May moves back a
        /// month.
        /// </summary>
        private DateTime ToMonth(DateTime dt)
        {
            if (this.IsIndex())
                return CommonFunctions.AddMonths(dt, -1);
            else
            {
                return dt.Day >= 25 ? CommonFunctions.LastDateOfMonth(dt) : CommonFunctions.AddMonths(dt, -1);
            }
        }
        public DateTime MostRecentMonth
        {
            get
            {
                // With no data, a portfolio falls back to the date 25 years back, and an index
                // falls back to the end of the current month.
                if (this.MostRecentDate == DateTime.MinValue)
                {
                    if (!this.IsIndex())
                        return Prev25Years();
                    return CommonFunctions.LastDateOfMonth(DateTime.Now);
                }
                // An index's latest date is used as its own month end without the one-month shift
                // that ToMonth applies, whereas portfolios go through ToMonth.
                return this.IsIndex() ? CommonFunctions.LastDateOfMonth(this.MostRecentDate) : this.ToMonth(this.MostRecentDate);
            }
        }
        public DateTime MostHistMonth
        {
            get
            {
                // With no data, an index falls back to the date 25 years back, and a portfolio
                // returns MaxValue to signal that it has no history.
                if (this.MostHistDate == DateTime.MaxValue)
                {
                    if (IsIndex())
                        return Prev25Years();
                    return DateTime.MaxValue;
                }
                return this.ToMonth(this.MostHistDate);
            }
        }
        /// <summary>
        /// Init index portfolio with latest data
        /// </summary>
        public void InitIndex()
        {
            // Only affects indexes; a portfolio loaded from a file keeps its series.
            if (!this.IsIndex())
                return;

            // Drops the cached index series and resets the date range to the database month with
            // no earliest date, ready for fresh data.
            this.PerformanceList.Clear();

            this.MostRecentDate = this.LastDbMonth();
            this.MostHistDate = DateTime.MaxValue;
        }

        public void InitIndexDate()
        {
            // Unlike InitIndex, this resets both dates for any type and leaves the series itself
            // untouched.
            this.MostRecentDate = DateTime.MinValue;
            this.MostHistDate = DateTime.MaxValue;
        }
        /// <summary>
        /// Clear data Portfolio from PCF list
        /// </summary>
        /// <param name="bDestructor"></param>
        public override void ClearData(bool bDestructor)
        {
            // A destructor clear empties every series. A normal clear empties only index series,
            // so a portfolio series read from a file survives it.
            if (bDestructor)
            {
                this.PerformanceList.Clear();
            }
            else
            {
                if (IsIndex())
                    this.PerformanceList.Clear();
            }

            this.alAnnualizedYearsReturns.Clear();
            this.alCumYearsReturns.Clear();

            if (!bDestructor)
            {
                // Statistic is replaced only on a normal clear, so the next InitStatisticData
                // feeds points into a fresh object.
                this.Statistic = new StatPerfMeas();
            }
        }
        /// <summary>
        /// No adding weights
        /// </summary>
        /// <returns></returns>
        internal protected override bool IsInputWeight()
        {
            // Always false for this type, whatever its data.
            return false;
        }
        /// <summary>
        /// Override equals objects
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
                return false;

            PortfolioPerf port = (PortfolioPerf)obj;
            // Two objects are equal whenever their NickNames match, even if their codes differ;
            // GetHashCode hashes the same string, so the two stay consistent.
            return ToString() == port.ToString();
        }
        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }

        public override string IntervalDates()
        {
            // Returns the static range text from StatPerfMeas, which is the same for every
            // instance.
            return StatPerfMeas.IntervalDates();
        }

        public DateTime InseptionDate
        {
            get
            {
                // Returns the earliest stored date, or MaxValue when the series is empty.
                if (PerformanceList.Count > 0)
                    return (DateTime)PerformanceList.GetKey(0);
                else
                    return DateTime.MaxValue;
            }
        }
        public DateTime LastDataDate
        {
            get
            {
                // Returns the latest stored date, or MinValue when the series is empty.
                if (PerformanceList.Count > 0)
                    return (DateTime)PerformanceList.GetKey(PerformanceList.Count - 1);
                else
                    return DateTime.MinValue;
            }
        }
        /// <summary>
        /// Index indicator
        /// </summary>
        /// <returns></returns>
        public bool IsIndex()
        {
            return Ticker != "" && IndexDatabase != "";
        }
        /// <summary>
        /// Override ToString
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return NickName;
        }
        /// <summary>
        /// Add performance.
        /// </summary>
        /// <param name="dDate"></param>
        /// <param name="sPerformance"></param>
        public void AddPerf(DateTime dDate, string sPerformance)
        {
            // An "N/A" value is dropped before it can touch the series or widen the date range.
            if (sPerformance == "N/A")
                return;

            // If a date is already present, the first value is kept and later ones are ignored.
            // ReadPerfFile passes dates with the time stripped, so one entry exists per calendar
            // day.
            if (!PerformanceList.ContainsKey(dDate.Date))
            {
                PerformanceList.Add(dDate, new Performance(sPerformance));
                // Widens the latest and earliest dates only when a new date is actually added.
                if (dDate > MostRecentDate)
                    MostRecentDate = dDate;

                if (dDate < MostHistDate)
                    MostHistDate = dDate;
            }
        }

        #region Read Performance Columns settings
        /// <summary>
        /// These are 1-based column numbers, since the reader subtracts 1 before indexing. They are
        /// defaults that ReadPerfDir overwrites from the settings node, and they stay in effect for
        /// later ReadPerfFile calls.
        /// </summary>
        static private int nManagerCol = 6;
        static private int nClientNameCol = 2;
        static private int nPortfolioNameCol = 3;
        static private int nPortfolioCodeCol = 4;
        static private int nDateCol = 8;
        static private int nPerformanceCol = 10;
        /// <summary>
        /// The reader skips nFirstRow - 1 lines, so the default of 3 starts reading data on the
        /// third line.
        /// </summary>
        static private int nFirstRow = 3;
        static private char sDelim = '|';
        #endregion

        /// <summary>
        /// Read dir with raw portfolio performance data
        /// First row - field names
        /// Pipeline fields - 
        /// [2] Client Name 
        /// [3] Client Portfolio Name 
        /// [4] Client Portfolio Code
        /// [6] Manager Long Name 
        /// [8] as of month date
        /// [10] Performance
        /// </summary>
        /// <param name="sDir"></param>
        /// <returns></returns>
        static public bool ReadPerfDir(String sDir, XmlNode nodePerformance)
        {
            // The settings are loaded before the directory check, so they change even when the
            // read then fails.
            WeightPriceCashReturnsDlg.PerfColumns(nodePerformance, out nManagerCol, out nClientNameCol, out nPortfolioNameCol, out nPortfolioCodeCol,
                out nDateCol, out nPerformanceCol, out nFirstRow, out sDelim);

            try
            {
                // The registry is emptied before anything else, so a failed directory read also
                // leaves it empty.
                PortfoliosList.Clear();
                if (!Directory.Exists(sDir))
                {
                    MessageBox.Show("Read Performance Data. Directory with performance import " + sDir + " does not exit",
                        "Read Performance Data", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // Every file in the directory is read, whatever its extension.
                string[] sPerfFiles = Directory.GetFiles(sDir, "*.*");

                foreach (string sFile in sPerfFiles)
                {
                    // The result of each file is ignored, so a bad file neither stops the loop nor
                    // changes this method's return value.
                    ReadPerfFile(sFile);
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including one from the directory calls, is shown to the user and
                // reported as false.
                MessageBox.Show(CommonFunctions.ErrorDescription(ex), "Read Performance Data", MessageBoxButtons.OK,
                                 MessageBoxIcon.Information);

                return false;
            }
        }
        /// <summary>
        /// Read single file
        /// </summary>
        /// <param name="sFile"></param>
        /// <returns></returns>
        static public bool ReadPerfFile(String sFile)
        {
            string sLine = "";
            string sClientPerformanceCode;
            PortfolioPerf Portf = null;

            string sPortfName;
            string sClientName;
            string sManagerName;
            DateTime DatePerf;

            try
            {
                if (!File.Exists(sFile))
                {
                    MessageBox.Show("File " + sFile + " does not exist",
                                "Read Performance File", MessageBoxButtons.OK,
                                 MessageBoxIcon.Information);

                    return false;
                }

                Portf = null;

                int nMinColumn;
                // The highest column number configured is the fewest fields a usable line must
                // have. With the defaults this is 10, so a line that splits into 9 fields is
                // skipped rather than indexed out of range.
                nMinColumn = Math.Max(nManagerCol, nClientNameCol);
                nMinColumn = Math.Max(nMinColumn, nPortfolioNameCol);
                nMinColumn = Math.Max(nMinColumn, nPortfolioCodeCol);
                nMinColumn = Math.Max(nMinColumn, nDateCol);
                nMinColumn = Math.Max(nMinColumn, nPerformanceCol);

                using (StreamReader sr = new StreamReader(sFile))
                {
                    // Discards the header lines before the first data row.
                    for (int i = 0; i < nFirstRow - 1; i++)
                        sr.ReadLine();

                    while ((sLine = sr.ReadLine()) != null)
                    {
                        // The split is a plain one on the delimiter, so a field that contains the
                        // delimiter shifts every column after it.
                        string[] sFields = sLine.Split(sDelim);

                        if (sFields.Length < nMinColumn)
                            continue;   //  bad line

                        String sDate = sFields[nDateCol - 1];

                        sClientPerformanceCode = sFields[nPortfolioCodeCol - 1];
                        // A line with a date that does not parse is skipped before any portfolio
                        // lookup, so it never creates an empty portfolio.
                        if (!DateTime.TryParse(sDate, out DatePerf))
                            continue;

                        // Lines are grouped by code. The client, portfolio and manager names come
                        // from the first line seen with that code, and later differing names are
                        // ignored.
                        if (PortfoliosList.ContainsKey(sClientPerformanceCode))
                            Portf = (PortfolioPerf)PortfoliosList[sClientPerformanceCode];
                        else
                            Portf = null;

                        if (Portf == null)
                        {
                            sClientName = sFields[nClientNameCol - 1];
                            sPortfName = sFields[nPortfolioNameCol - 1];
                            sManagerName = sFields[nManagerCol - 1];
                            Portf = new PortfolioPerf(sClientName, sPortfName,
                                                    sClientPerformanceCode, sManagerName);

                            PortfoliosList.Add(sClientPerformanceCode, Portf);
                        }

                        // The time part is stripped so that dates match the keys InitStatisticData
                        // looks up; "N/A" values and repeated dates are dropped inside AddPerf.
                        Portf.AddPerf(DatePerf.Date, sFields[nPerformanceCol - 1]);
                    }

                    sr.Close();
                }
            }
            catch (Exception ex)
            {
                // The method reports false, but any portfolios added before the exception stay in
                // the registry.
                MessageBox.Show(ex.Message, " Read Performance File", MessageBoxButtons.OK,
                                 MessageBoxIcon.Information);

                return false;
            }
            return true;
        }
        /// <summary>
        /// Get number of periods up and down and average returns
        /// </summary>
        /// <param name="nUp"></param>
        /// <param name="nDown"></param>
        /// <param name="dAvgUpRet"></param>
        /// <param name="dAvgDownRet"></param>
        public void GetUpDownPeriods(out int nUp, out int nDown, out double dAvgUpRet,
                                               out double dAvgDownRet, out double dMaxRet, out double dMinRet,
                                               out DateTime dtDateMaxRet, out DateTime dtDateMinRet)
        {
            // Passes the call straight through to Statistic; the results reflect whatever has been
            // fed and calculated there.
            Statistic.GetUpDownPeriods(out nUp, out nDown, out dAvgUpRet,
                                               out dAvgDownRet, out dMaxRet, out dMinRet,
                                               out dtDateMaxRet, out dtDateMinRet);
        }

        /// <summary>
        /// Init static data range
        /// </summary>
        /// <param name="dStart"></param>
        /// <param name="dEnd"></param>
        static public void InitStaticStatisticData(DateTime dStart, DateTime dEnd)
        {
            // Sets the analysis range shared by every StatPerfMeas; CaclYearsReturns later reads
            // its StartDate and EndDate.
            StatPerfMeas.InitStaticData(dStart, dEnd);
        }

        /// <summary>
        /// Feed in monthly data from daily performance
        /// </summary>
        /// <param name="dEnd"></param>
        /// <param name="dStart"></param>
        public void InitStatisticData(DateTime dStart, DateTime dEnd)
        {
            double dPerf;
            bool isDaily = false;
            // Walks every calendar day in the range and feeds only the days that have a stored
            // value, so both daily and month-end series work with this loop.
            for (DateTime dt = dStart; dt <= dEnd; dt = dt.AddDays(1.0))
            {
                if (!PerformanceList.ContainsKey(dt.Date))
                    continue;

                // Turns a percentage into a fraction; for example, a stored 1.5 becomes 0.015.
                dPerf = ((Performance)PerformanceList[dt.Date]).PerformanceValue / 100.0f;
                Statistic.AddDatePoint(dt, dPerf);
            }
            if (PerformanceList.Count > 1)
                 isDaily = Math.Abs(((DateTime)(PerformanceList.GetKey(1))-(DateTime)(PerformanceList.GetKey(0))).Days) > 15;
            // Indexes always take the true path, whatever their spacing.
            Statistic.SetMonthlyReturns(IsIndex() || isDaily);      // Set returns for monthly calc
        }

        /// <summary>
        /// Call this member for each Benchmark
        /// </summary>
        public void InitRiskBenchStatisticData()
        {
            // Resets the benchmark and passes the shared static risk rates, so SetRisks must have
            // filled RiskValues beforehand for them to be used.
            Statistic.InitBenchmark();
            Statistic.InitRisks(RiskValues);
        }

        /// <summary>
        /// Call for portfolio
        /// </summary>
        public void Calculate()
        {
            Statistic.PortCalculate();
        }
        /// <summary>
        /// Get cummulative Performance without all periods
        /// </summary>
        /// <param name="dStart"></param>
        /// <param name="dEnd"></param>
        /// <returns></returns>
        public double GetHistoricCumPerf(DateTime dStart, DateTime dEnd)
        {
            int nMonths;
            // Discards the month count and keeps only the cumulative return.
            return GetHistoricCumPerf(dStart, dEnd, out nMonths);
        }
        public double GetHistoricCumPerf(DateTime dStart, DateTime dEnd, out int nMonths)
        {
            // The false argument is passed on unchanged to Statistic for this range query.
            return Statistic.GetHistoricCumPerf(dStart, dEnd, false, out nMonths);
        }

        /// <summary>
        /// Get Annualized performance and stdev
        /// </summary>
        /// <param name="dMonStDev"></param>
        /// <returns></returns>
        public double GetPeriodMonthlyHistoricAnnualPerfDev(out double dMonStDev)
        {
            // Reads the values already stored in Statistic, so they are meaningful only after the
            // data has been fed and calculated.
            dMonStDev = Statistic.dMonStDev;
            return Statistic.annualMonPR;
        }

        public void GetHistoricUpDown(out double dUP, out double dDown)
        {
            dUP = Statistic.UpCapture();
            dDown = Statistic.DownCapture();
        }

        /// <summary>
        /// Get cum performance and stDev
        /// </summary>
        /// <param name="dMonStDev"></param>
        /// <returns></returns>
        public double GetHistoricCumPerfDev(out double dMonStDev, out double retPRAnnual, out double dInformationRatio)
        {
            // Only the information ratio is passed out to the caller; the active premium and
            // tracking error are discarded here.
            double dActivePremium, dTrackingError;

            Statistic.GetMonthTrackingErrorActivePremiumInfoRatio(out dActivePremium, out dTrackingError, out dInformationRatio);

            dMonStDev = Statistic.dMonStDev;
            retPRAnnual = Statistic.annualMonPR;
            return Statistic.cumMonPR;
        }

        /// <summary>
        /// Get stat data
        /// </summary>
        /// <param name="dMonStDev"></param>
        /// <param name="dBeta"></param>
        /// <param name="dRSq"></param>
        /// <param name="dInformationRatio"></param>
        /// <param name="dSharpeRatio"></param>
        /// <param name="dTE"></param>
        /// <param name="dActivePremium"></param>
        /// <param name="nObserv"></param>
        /// <returns></returns>
        public double GetStatData(out double dMonStDev, out double dBeta, out double dAlpha, out double dRSq, 
            out double dSharpeRatio, out double dSortinoRation, out double dTE, out int nObserv)
        {
            double dActivePremium, dInformationRatio;

            // dTE receives the first out value of the call, and the active premium and information
            // ratio it also returns are discarded.
            Statistic.GetMonthTrackingErrorActivePremiumInfoRatio(out dTE,
                                                    out dActivePremium, out dInformationRatio);

            Statistic.CalcBetaAlphaRS(out dBeta, out dAlpha, out dRSq);


            dMonStDev = Statistic.dMonStDev;
            dSharpeRatio = Statistic.GetSharpeRatio();
            dSortinoRation = Statistic.GetSortinoRatio();
            nObserv = Statistic.NumbObserv();

            // The annualized monthly return is the main result; the statistics are returned
            // through the out parameters.
            return Statistic.annualMonPR;
        }
        /// <summary>
        /// Obtain client names and portfolios for gridview
        /// </summary>
        /// <returns>Sorted list. key - client Name. Value - ArrayList of Portfolios</returns>
        static public SortedList ClientNames()
        {
            SortedList sl = new SortedList();
            ArrayList al = null;
            PortfolioPerf port = null;
            // Groups portfolios by client name. Because the registry iterates in code order, each
            // client's list ends up ordered by portfolio code.
            foreach (DictionaryEntry de in PortfoliosList)
            {
                port = (PortfolioPerf)de.Value;
                if (!sl.ContainsKey(port.ClientName))
                {
                    al = new ArrayList();
                    sl.Add(port.ClientName, al);
                }
                else
                {
                    al = (ArrayList)sl[port.ClientName];
                }
                al.Add(de.Value);
            }
            return sl;
        }

        /// <summary>
        /// Obtain portfolio for portfolio grid
        /// </summary>
        /// <param name="sClientName"></param>
        /// <returns>Sorted list Porfolios. key - client portfolio name</returns>
        static public SortedList ClientPortfolios(string sClientName)
        {
            SortedList sl = new SortedList();
            PortfolioPerf port = null;
            foreach (DictionaryEntry de in PortfoliosList)
            {
                port = (PortfolioPerf)de.Value;
                // The match on client name is exact and case-sensitive. The ContainsKey guard
                // never rejects a portfolio, because codes are already unique as registry keys.
                if (port.ClientName == sClientName && !sl.ContainsKey(port.PortfolioCode))
                {
                    sl.Add(port.PortfolioCode, port);
                }
            }

            return sl;
        }
        /// <summary>
        /// Return expression for PA query for index
        /// </summary>
        /// <param name="sReturnExpr"></param>
        /// <returns></returns>
        public string ReturnExpression(out string sReturnExpr, out bool bSubMonth)
        {
            // Returns the index database name, which is empty for a portfolio.
            sReturnExpr = "";
            bSubMonth = false;
            // The return field number is sent as text, and it stays empty when ReturnItem is -1.
            if (this.ReturnItem != -1)
                sReturnExpr = ReturnItem.ToString();

            // The flag is true only for the "etf" database; this works for any input case because
            // the index constructor lowercased the name.
            bSubMonth = this.IndexDatabase == "etf";
            return IndexDatabase;
        }

        public static void ClearRisks()
        {
            RiskValues.Clear();
        }

        /// <summary>
        /// Populate risk values (Normally - risk free rates)
        /// </summary>
        /// <param name="sRisks"></param>
        public static void SetRisks(string sRisks, DateTime dtDateStart, DateTime dtDateEnd)
        {
            ClearRisks();
            // An empty separator array splits on whitespace. Repeated spaces yield empty tokens,
            // which then fail to parse.
            string[] vals = sRisks.Split(new char[0]);

            int m=0;
            double dRate;
            int nUnitsCount = vals.Length;
            // Each token is assigned to one month, stepping from the start date to the end date.
            // Tokens left over after the end date are ignored, and months after the last token get
            // no rate.
            for (DateTime dtIter = dtDateStart; dtIter <= dtDateEnd;
                dtIter = RequestPerfMeas.AddFreq(dtIter, false, "M"))
            {
                if (m < nUnitsCount)
                {
                    if (double.TryParse(vals[m], out dRate))
                        RiskValues.Add(dtIter.Date, dRate/100.0);
                }
                // m advances even when a token fails to parse, so a bad token leaves only its own
                // month without a rate instead of shifting later rates into earlier months. For
                // example, a token of 2.5 is stored as 0.025.
                ++m;
            }
        }

        /// <summary>
        /// Return array list of either annual Years (bAnnual=true) or cummulative Years (bAnnual=false)
        /// </summary>
        /// <param name="bAnnual"></param>
        /// <returns></returns>
        public ArrayList YearsReturns(bool bAnnual)
        {
            // Returns the live lists rather than copies, so a caller that changes them changes
            // this portfolio's grids.
            if (bAnnual)
                return alAnnualizedYearsReturns;
            else
                return alCumYearsReturns;
        }

        /// <summary>
        /// Calc years returns.
        /// Populate YearPerformance containers
        /// </summary>
        /// <param name="al"></param>
        public void CaclYearsReturns(ArrayList al)
        {
            int nCurMonths;
            int nYears = 0;
            double dCalc;
            for (int i = 0; i < al.Count; i++)
            {
                PeriodStartEnd pse = (PeriodStartEnd)al[i];
                
                // Every period is measured from its start date to the end of the analysis range,
                // so each figure is a trailing return.
                dCalc = GetHistoricCumPerf(pse.Start, StatPerfMeas.EndDate, out nCurMonths);
                bool bYTD = pse.IsYTD();
                // Only periods that are not year-to-date are counted, so the k-th such period is
                // expected to span k years.
                if (!bYTD)
                    nYears++;

                // stop when the year period is not fully covered by data
                if (!bYTD && nCurMonths != nYears * 12 && nCurMonths != nYears * 12 - 1)
                    break;

                alCumYearsReturns.Add(new YearPerformance(pse.Title, dCalc));

                // A period of 12 months or more is annualized as (1 + cum)^(12 / months) - 1. For
                // example, 0.21 over 24 months gives 1.21^0.5 - 1 = 0.10.
                if (nCurMonths >= 12)
                {
                    double ppy = 1 / ((double)nCurMonths / 12) ;
                    dCalc = Math.Pow(1.0 + dCalc, ppy) - 1.0;
                    alAnnualizedYearsReturns.Add(new YearPerformance(pse.Title, dCalc));
                }
                else
                {
                    // A period shorter than a year is stored as its cumulative return,
                    // unannualized.
                    alAnnualizedYearsReturns.Add(new YearPerformance(pse.Title, dCalc));
                }
            }
            // The whole analysis range is always added as the last row, even when the loop stopped
            // early, using the same annualizing rule.
            dCalc = GetHistoricCumPerf(StatPerfMeas.StartDate, StatPerfMeas.EndDate, out nCurMonths);
            alCumYearsReturns.Add(new YearPerformance("Analysis Period", dCalc));
            if (nCurMonths >= 12)
            {
                double ppy = 12.0 / nCurMonths;
                dCalc = Math.Pow(1.0 + dCalc, ppy) - 1.0;
                alAnnualizedYearsReturns.Add(new YearPerformance("Analysis Period", dCalc));
            }
            else
                alAnnualizedYearsReturns.Add(new YearPerformance("Analysis Period", dCalc));

        }
        /// <summary>
        /// Write information about port
        /// </summary>
        /// <param name="writer"></param>
        /// <returns></returns>
        public virtual bool WriteXmlReport(XmlWriter writer)
        {
            try
            {
                // Writes one element per portfolio. Indexes and portfolios use different attribute
                // sets, which CreateFromXml tells apart by the presence of Ticker.
                writer.WriteStartElement("PortfolioPerf");

                if (IsIndex())
                {
                    writer.WriteAttributeString("Ticker", Ticker);
                    writer.WriteAttributeString("IndexDatabase", IndexDatabase);
                    writer.WriteAttributeString("IndexName", Name);
                    // The attribute is omitted for -1, which CreateFromXml then restores as -1.
                    if (ReturnItem != -1)
                        writer.WriteAttributeString("ReturnItem", ReturnItem.ToString());
                }
                else
                {
                    writer.WriteAttributeString("ClientName", ClientName);
                    writer.WriteAttributeString("ClientPortfolioName", Name);
                    writer.WriteAttributeString("ClientPortfolioCode", PortfolioCode);
                    writer.WriteAttributeString("ManagerLongName", ManagerName);
                }
                // NickName is written for both types so that CreateFromXml can restore a custom
                // name.
                writer.WriteAttributeString("NickName", NickName);


                writer.WriteEndElement();

                return true;
            }
            catch
            {
                // Any writer exception results in false, and the element may already be partly
                // written.
                return false;
            }
        }

        /// <summary>
        /// Read remembered Portfolio from XML report
        /// </summary>
        /// <param name="nodePortfPerf"></param>
        /// <returns></returns>
        public static PortfolioPerf CreateFromXml(XmlNode nodePortfPerf)
        {
            PortfolioPerf portf = null;
            XmlAttribute nodeAttr;

            try
            {
                // check index node
                nodeAttr = (XmlAttribute)nodePortfPerf.Attributes.GetNamedItem("Ticker");
                if (nodeAttr != null)
                {
                    // index node found
                    string sTicker = "";
                    string sIndexDatabase = "";
                    string sIndexName = "";
                    int nReturnItem = -1;

                    sTicker = nodeAttr.Value;

                    nodeAttr = (XmlAttribute)nodePortfPerf.Attributes.GetNamedItem("IndexDatabase");
                    if (nodeAttr != null)
                    {
                        sIndexDatabase = nodeAttr.Value;
                    }

                    nodeAttr = (XmlAttribute)nodePortfPerf.Attributes.GetNamedItem("IndexName");
                    if (nodeAttr != null)
                    {
                        sIndexName = nodeAttr.Value;
                    }

                    nodeAttr = (XmlAttribute)nodePortfPerf.Attributes.GetNamedItem("ReturnItem");
                    if (nodeAttr != null)
                    {
                        // A value that is not numeric throws here, and the outer catch turns that
                        // into a null result.
                        nReturnItem = Int32.Parse(nodeAttr.Value);
                    }

                    // An index node is restored only when ticker, database and name are present;
                    // a missing ReturnItem stays -1, matching WriteXmlReport omitting it when -1.
                    if (sTicker != "" && sIndexDatabase != "" && sIndexName != "")
                    {
                        // The return sits inside the try, so the finally block still runs and
                        // applies NickName to the new index.
                        portf = new PortfolioPerf(sTicker, sIndexDatabase, sIndexName, nReturnItem);
                        return portf;
                    }
                    else
                        return null;
                }

                // check portfolio node
                string sClientName = "";
                string sPortfName = "";
                string sPortfCode = "";
                string sManagerName = "";

                nodeAttr = (XmlAttribute)nodePortfPerf.Attributes.GetNamedItem("ClientPortfolioCode");
                // A portfolio node must have a non-empty code; the client, portfolio and manager
                // names may be absent and then default to empty strings.
                if (nodeAttr == null)
                {
                    // bad xml node
                    return null;
                }
                sPortfCode = nodeAttr.Value;
                if (sPortfCode == "")
                {
                    // bad xml node
                    return null;
                }

                nodeAttr = (XmlAttribute)nodePortfPerf.Attributes.GetNamedItem("ClientName");
                if (nodeAttr != null)
                {
                    sClientName = nodeAttr.Value;
                }
                nodeAttr = (XmlAttribute)nodePortfPerf.Attributes.GetNamedItem("ClientPortfolioName");
                if (nodeAttr != null)
                {
                    sPortfName = nodeAttr.Value;
                }

                nodeAttr = (XmlAttribute)nodePortfPerf.Attributes.GetNamedItem("ManagerLongName");
                if (nodeAttr != null)
                {
                    sManagerName = nodeAttr.Value;
                }

                portf = new PortfolioPerf(sClientName, sPortfName, sPortfCode, sManagerName);

                return portf;
            }
            catch
            {
                return null;
            }
            finally
            {
                // The NickName from the node overrides the default only when an object was
                // created; on every null path this block is skipped.
                if (portf != null)
                {
                    nodeAttr = (XmlAttribute)nodePortfPerf.Attributes.GetNamedItem("NickName");
                    if (nodeAttr != null)
                    {
                        portf.NickName = nodeAttr.Value;
                    }
                }
            }

        }

        /// <summary>
        /// Calc Correlation between portfolios
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        public double Correlation(PortfolioPerf port)
        {
            // Correlates this portfolio's fed statistics with the other portfolio's, so both
            // should have been fed over the same range.
            return Statistic.Correlation(port.Statistic);
        }

	}
}
