/*
 * Computes portfolio performance statistics from dated periodic returns: cumulative, average and
 * annualized return, volatility, tracking error, information, Sharpe and Sortino ratios, up and
 * down capture, regression beta, alpha and R squared, and correlation. State is shared through
 * static fields: the reporting window StartDate and EndDate, the benchmark's daily and monthly
 * returns, and the risk-free returns. Each instance holds one portfolio's returns. The expected
 * order is InitStaticData, then AddDatePoint and SetMonthlyReturns for each series, InitBenchmark
 * on the instance holding the benchmark, and InitRisks. PortCalculate must then run before the
 * other metric methods, because it is the only place that fills the shared list of matching months
 * they iterate.
 */
using System;
using System.Collections;
using System.Linq;

namespace PMReports
{
    public class StatPerfMeas
    {

        // staic (common) members for all obj of this class
        static SortedList slBenchData = new SortedList();
        /// <summary>
        /// Risk-free returns keyed by date; GetRisk looks them up by exact key, so the keys must be
        /// the same month-end dates used for the monthly returns.
        /// </summary>
        static SortedList slRiskData = new SortedList();
        static SortedList slBenchMonthlyRet = new SortedList();

        /// <summary>
        /// The window starts at MaxValue and ends at MinValue, so no date falls inside it until
        /// InitStaticData is called.
        /// </summary>
        public static DateTime StartDate = DateTime.MaxValue;
        public static DateTime EndDate = DateTime.MinValue;
        // end of static members

        // for each portfolio separately
        SortedList slPortData = new SortedList();
        SortedList slPortMonthlyRet = new SortedList();
        /// <summary>
        /// A value of -9999.0 means "not computed"; callers such as GetSharpeRatio test for it.
        /// </summary>
        public double cumMonPR = -9999.0;
        public double avrMonPR = -9999.0;
        public double dMonStDev = -9999.0;
        public double annualMonPR = -9999.0;
        double cumRisk = -9999.0;
        double avrRisk = -9999.0;
        /// <summary>
        /// Months in the window that have both a portfolio and a benchmark monthly return; assigned
        /// only in PortCalculate.
        /// </summary>
        SortedList slInterseptionDates;

        /// <summary>
        /// Empties and releases the per-portfolio lists when the object is finalized.
        /// </summary>
        ~StatPerfMeas()
        {
            if (slPortData != null)
            {
                slPortData.Clear();
                slPortData = null;
            }

            if (slPortMonthlyRet != null)
            {
                slPortMonthlyRet.Clear();
                slPortMonthlyRet = null;
            }

            if (slInterseptionDates != null)
            {
                slInterseptionDates.Clear();
                slInterseptionDates = null;
            }
        }

        // dates are first and last days of the month
        public static void InitStaticData(DateTime dtStart, DateTime dtEnd)
        {
            // The start is moved to the month end that CommonFunctions.LastDateOfMonth returns,
            // and the window excludes it, so the first month counted is the one after it.
            StatPerfMeas.StartDate = CommonFunctions.LastDateOfMonth(dtStart);
            StatPerfMeas.EndDate = dtEnd;
            // Clearing the shared lists lets InitBenchmark add the benchmark again without
            // duplicate-key exceptions.
            slBenchData.Clear();
            slBenchMonthlyRet.Clear();
            slRiskData.Clear();
        }

        /// <summary>
        /// Resets one portfolio so the instance can be reused, but leaves cumRisk, avrRisk and
        /// slInterseptionDates as they are.
        /// </summary>
        public void InitPortfolioData()
        {
            slPortData.Clear();
            slPortMonthlyRet.Clear();
            cumMonPR = -9999.0;
            avrMonPR = -9999.0;
            dMonStDev = -9999.0;
            annualMonPR = -9999.0;
        }

        public static string IntervalDates()
        {
            // If the month after StartDate is the end month, the report covers a single month and
            // one date is printed; otherwise it prints a "start - end" range in MM/dd/yyyy format.
            DateTime start = CommonFunctions.AddMonths(StatPerfMeas.StartDate, 1);
            if (start == StatPerfMeas.EndDate)
            {
                return CommonFunctions.LastDateOfMonth(StatPerfMeas.EndDate).ToString("MM/dd/yyyy");
            }

            return start.ToString("MM/dd/yyyy") + " - " + CommonFunctions.LastDateOfMonth(EndDate).ToString("MM/dd/yyyy");
        }

        public void AddDatePoint(DateTime date, double pr)
        {
            // dates can be odd
            if (!slPortData.ContainsKey(date.Date))
            {
                slPortData.Add(date.Date, pr);
            }
        }

        /// <summary>
        /// A public overload that discards the count of individual dates.
        /// </summary>
        public double GetHistoricCumPerf(DateTime dtStart, DateTime dtEnd, bool bInPercent, out int nMonths)
        {
            int nDates;
            return GetHistoricCumPerf(dtStart, dtEnd, bInPercent, out nDates, out nMonths);
        }

        /// <summary>
        /// Compounds every return dated in (dtStart, dtEnd]. For example, 0.01 and 0.02 give 1.01 *
        /// 1.02 - 1 = 0.0302, or 3.02 when bInPercent is set. An empty range gives 0.
        /// </summary>
        protected double GetHistoricCumPerf(DateTime dtStart, DateTime dtEnd, bool bInPercent, out int nDates, out int nMonths)
        {
            double price = 1.0;
            nDates = 0;
            nMonths = 0;
            DateTime dtTmp;
            int nDay = -1;

            foreach (DictionaryEntry item in slPortData)
            {
                dtTmp = (DateTime)item.Key;
                // Because the list is ascending, the loop can stop at the first date after dtEnd.
                if (dtTmp > dtStart && dtTmp <= dtEnd)
                {
                    // nMonths counts changes of month number between consecutive dates. Dates in
                    // January and February give 2.
                    if (dtTmp.Month != nDay)
                    {
                        ++nMonths;
                        nDay = dtTmp.Month;
                    }

                    ++nDates;
                    price *= (double)item.Value + 1.0;
                }
                else if (dtTmp > dtEnd)
                {
                    break;
                }
            }

            --price;
            if (bInPercent)
            {
                price *= 100.0;
            }

            return price;
        }

        /// <summary>
        /// Copies this instance's daily and monthly returns into the shared benchmark lists.
        /// SortedList.Add throws on a key that is already there, so this must follow InitStaticData
        /// and be called once.
        /// </summary>
        public void InitBenchmark()
        {
            foreach (DictionaryEntry item in slPortData)
            {
                StatPerfMeas.slBenchData.Add(item.Key, item.Value);
            }

            foreach (DictionaryEntry item in slPortMonthlyRet)
            {
                StatPerfMeas.slBenchMonthlyRet.Add(item.Key, item.Value);
            }
        }
        public void InitRisks(SortedList slRisks)
        {
            // Stores the caller's list itself, not a copy, so later changes to that list are seen
            // by GetRisk.
            StatPerfMeas.slRiskData = slRisks;
        }

        // if bMonthly == true then assume that returns are already for the end of the month
        // if bMonthly == false then compound the returns of each month (at least 15 dates per month)
        public void SetMonthlyReturns(bool bMonthly)
        {
            slPortMonthlyRet.Clear();

            // With no data, the monthly returns stay empty and every later metric sees zero
            // months.
            if (slPortData.Count < 1)
            {
                return;
            }

            DateTime dtTmp;
            DateTime dtMonthStart = StatPerfMeas.StartDate;
            DateTime dtMonthEnd;
            double hpr;
            int nNumDates, nNumMonths;

            // In monthly mode each date is keyed by its month end, so a month must hold only one
            // date; Add throws on a second date in the same month.
            if (bMonthly == true)
            {
                foreach (DictionaryEntry item in slPortData)
                {
                    dtTmp = (DateTime)item.Key;
                    if (dtTmp <= StatPerfMeas.StartDate)
                    {
                        continue;
                    }
                    
                    if (dtTmp > StatPerfMeas.EndDate)
                    {
                        break;
                    }

                    slPortMonthlyRet.Add(CommonFunctions.LastDateOfMonth(dtTmp).Date, slPortData[dtTmp]);   
                }

                return;
            }

            // In daily mode dtMonthStart follows the last month end that was processed. The first
            // date in a new month compounds all returns in (dtMonthStart, that month's end].
            foreach (DictionaryEntry item in slPortData)
            {
                dtTmp = (DateTime)item.Key;
                if (dtTmp <= StatPerfMeas.StartDate)
                {
                    continue;
                }
                
                if (dtTmp > StatPerfMeas.EndDate)
                {
                    break;
                }
                
                // Later dates in the same month match dtMonthStart's month, or find the month end
                // already stored, so each month is compounded once.
                if (dtTmp.Month != dtMonthStart.Month)
                {
                    dtMonthEnd = CommonFunctions.LastDateOfMonth(dtTmp).Date;

                    if (!slPortMonthlyRet.ContainsKey(dtMonthEnd))
                    {
                        hpr = GetHistoricCumPerf(dtMonthStart, dtMonthEnd, false, out nNumDates, out nNumMonths);

                        // For example, with StartDate Jan 31 and 20 February dates, February's
                        // compounded return is stored under Feb 28. A month with only 10 dates is
                        // not stored, but dtMonthStart still moves past it.
                        if (nNumDates >= 15)
                        {
                            slPortMonthlyRet.Add(dtMonthEnd, hpr);
                        }

                        dtMonthStart = dtMonthEnd;
                    }
                }
            }
        }

        public int PortCalculate()
        {
            // Fills the list of matching months used by every later metric; with none, the
            // statistics keep their -9999.0 values.
            slInterseptionDates = GetInterseptionDates();
            DateTime dtTmp;
            int nNumDates = slInterseptionDates.Count;

            if (nNumDates == 0)
            {
                return nNumDates;
            }

            avrMonPR = 0;
            cumMonPR = 1.0;

            avrRisk = 0;
            cumRisk = 1.0;

            double only_port;
            double only_risk;

            foreach (DictionaryEntry item in slInterseptionDates)
            {
                dtTmp = (DateTime)item.Key;
                // Missing months read as 0, so a month without a value adds a factor of 1 to the
                // compounded totals.
                only_port = GetMonthlyReturn(dtTmp, false);
                cumMonPR *= (only_port + 1.0);
                avrMonPR += only_port;

                only_risk = GetRisk(dtTmp);
                avrRisk += only_risk;
                cumRisk *= (only_risk + 1.0);
            }

            avrMonPR /= nNumDates;
            avrRisk /= nNumDates;

            cumMonPR--;
            // Annualizing exponent: with 24 months it is 0.5, so a cumulative 0.21 becomes
            // 1.21^0.5 - 1 = 0.10.
            double dConstMult = (double)(12) / nNumDates;

            // Volatility is the population standard deviation (dividing by n) of the matching
            // months, computed only when at least two monthly returns exist.
            if (slPortMonthlyRet.Count >= 2)
            {
                dMonStDev = 0.0;
                foreach (DictionaryEntry item in slInterseptionDates)
                {
                    dtTmp = (DateTime)item.Key;
                    only_port = GetMonthlyReturn(dtTmp, false);

                    dMonStDev += Math.Pow(only_port - avrMonPR, 2.0);
                }

                dMonStDev = Math.Sqrt(dMonStDev / (double)nNumDates);
            }

            // Periods shorter than a year are reported unannualized, as the plain cumulative
            // return.
            if (nNumDates >= 12)
            {
                annualMonPR = Math.Pow(1.0 + cumMonPR, dConstMult) - 1.0;
            }
            else
            {
                annualMonPR = cumMonPR;
            }

            return nNumDates;
        }

        /// <summary>
        /// Tracking error is the root mean square of the monthly portfolio-minus-benchmark
        /// differences, scaled by sqrt(12). Differences of 0.01 and -0.01 give sqrt(0.0001) * 3.464
        /// = 0.0346.
        /// </summary>
        public int GetMonthTrackingErrorActivePremiumInfoRatio(out double dTE, out double dActivePremium, out double dInfoRatio)
        {
            dTE = 0.0;

            int nNumDates = 0;
            double only_port;
            double only_bench;

            DateTime dtTmp;

            double cumPortPR = 1.0;
            double cumBenchPR = 1.0;

            dInfoRatio = 0.0;
            foreach (DictionaryEntry item in slInterseptionDates)
            {
                dtTmp = (DateTime)item.Key;
                ++nNumDates;
                only_port = GetMonthlyReturn(dtTmp, false);
                only_bench = GetMonthlyReturn(dtTmp, true);

                cumPortPR *= (1.0 + only_port);
                cumBenchPR *= (1.0 + only_bench);

                dTE += Math.Pow(only_port - only_bench, 2d);
            }

            cumPortPR--;
            cumBenchPR--;

            // With no matching months, tracking error and active premium are -9999.0 and the
            // information ratio stays 0.
            if (nNumDates == 0)
            {
                dTE = -9999.0;
                dActivePremium = -9999.0;
                return nNumDates;
            }

            dTE /= (double)nNumDates;
            dTE = Math.Sqrt(dTE);
            dTE *= Math.Sqrt(12.0);

            double dConstMult = (double)(12) / nNumDates;

            // Active premium is the annualized portfolio return minus the annualized benchmark
            // return, both using the exponent 12 / n.
            dActivePremium = Math.Pow(cumPortPR + 1.0, dConstMult) - Math.Pow(cumBenchPR + 1.0, dConstMult);
            
            // The ratio is set only when tracking error is nonzero and the premium is a number;
            // otherwise it stays 0.
            if (dTE != 0.0 && double.IsNaN(dActivePremium) == false)
            {
                dInfoRatio = dActivePremium / dTE;
            }

            return nNumDates;
        }

        /// <summary>
        /// Compounds both series only over months when the benchmark fell; the other months
        /// contribute a factor of 1. Benchmark -0.02 and -0.03 with portfolio -0.01 and -0.02 give
        /// -0.0298 / -0.0494 = 0.603.
        /// </summary>
        public double DownCapture()
        {
            double only_port;
            double only_bench;
            double portUpRet = 1.0;
            double benchUpRet = 1.0;

            double only_port_2;
            double only_bench_2;

            DateTime dtTmp;

            foreach (DictionaryEntry item in slInterseptionDates)
            {
                dtTmp = (DateTime)item.Key;
                only_port = GetMonthlyReturn(dtTmp, false);
                only_bench = GetMonthlyReturn(dtTmp, true);

                if (only_bench < 0.0)
                {
                    only_port_2 = only_port;
                    only_bench_2 = only_bench;
                }
                else
                {
                    only_port_2 = 0.0;
                    only_bench_2 = 0.0;
                }

                portUpRet *= (1.0 + only_port_2);
                benchUpRet *= (1.0 + only_bench_2);
            }

            portUpRet--;
            benchUpRet--;

            // No falling months leave the benchmark total at 0, and -9999.0 is returned instead of
            // dividing by it.
            if (benchUpRet == 0.0)
            {
                return -9999.0;
            }
            
            return portUpRet / benchUpRet;
        }

        /// <summary>
        /// The mirror of DownCapture: only months with a benchmark return of 0 or more are
        /// compounded, and -9999.0 is returned when the benchmark total is 0.
        /// </summary>
        public double UpCapture()
        {
            double only_port;
            double only_bench;
            double portUpRet = 1.0;
            double benchUpRet = 1.0;

            double only_port_2;
            double only_bench_2;

            DateTime dtTmp;

            foreach (DictionaryEntry item in slInterseptionDates)
            {
                dtTmp = (DateTime)item.Key;
                only_port = GetMonthlyReturn(dtTmp, false);
                only_bench = GetMonthlyReturn(dtTmp, true);

                if (only_bench >= 0.0)
                {
                    only_port_2 = only_port;
                    only_bench_2 = only_bench;
                }
                else
                {
                    only_port_2 = 0.0;
                    only_bench_2 = 0.0;
                }

                portUpRet *= (1.0 + only_port_2);
                benchUpRet *= (1.0 + only_bench_2);
            }

            portUpRet--;
            benchUpRet--;

            if (benchUpRet == 0.0)
            {
                return -9999.0;
            }

            return portUpRet / benchUpRet;
        }

        /// <summary>
        /// Exact-key lookup in the benchmark or portfolio monthly list; a missing month returns 0.
        /// </summary>
        protected double GetMonthlyReturn(DateTime dt, bool bBench)
        {
            SortedList slRet = bBench ? slBenchMonthlyRet : slPortMonthlyRet;
            if (slRet.ContainsKey(dt))
            {
                return (double)slRet[dt];
            }
            
            return 0;
        }

        /// <summary>
        /// A month without a risk-free value counts as a 0 return.
        /// </summary>
        protected double GetRisk(DateTime dt)
        {
            if (slRiskData.ContainsKey(dt))
            {
                return (double)slRiskData[dt];
            }

            return 0;
        }

        // can be dates from bench or portfolio
        protected SortedList GetAllDates()
        {
            SortedList slRes = new SortedList();

            foreach (DictionaryEntry item in slPortMonthlyRet)
            {
                slRes.Add(item.Key, item.Key);
            }

            foreach (DictionaryEntry item in slBenchMonthlyRet)
            {
                if (!slRes.ContainsKey(item.Key))
                {
                    slRes.Add(item.Key, item.Key);
                }
            }

            return slRes;
        }

        // only from portfolio, all of them was tested if are there bench values
        protected SortedList GetInterseptionDates()
        {
            // Keeps portfolio month ends in (StartDate, EndDate] that also have a benchmark
            // return, and stops at the first date past EndDate because the keys are sorted.
            SortedList slRes = new SortedList();
            DateTime dtTmp;

            foreach (DictionaryEntry item in slPortMonthlyRet)
            {
                dtTmp = (DateTime)item.Key;
                if (dtTmp > StatPerfMeas.StartDate && dtTmp <= StatPerfMeas.EndDate)
                {
                    if (slBenchMonthlyRet.ContainsKey(dtTmp))
                    {
                        slRes.Add(item.Key, item.Key);
                    }
                }
                else if (dtTmp > StatPerfMeas.EndDate)
                {
                    break;
                }
            }

            return slRes;
        }

        /// <summary>
        /// Counts the portfolio months in the window whether or not a benchmark value exists, so it
        /// can exceed the count PortCalculate returns.
        /// </summary>
        public int NumbObserv()
        {
            SortedList slPorDates = GetPortDates();
            return slPorDates.Count;
        }

        protected SortedList GetPortDates()
        {
            SortedList slRes = new SortedList();
            DateTime dtTmp;

            foreach (DictionaryEntry item in slPortMonthlyRet)
            {
                dtTmp = (DateTime)item.Key;
                if (dtTmp > StatPerfMeas.StartDate && dtTmp <= StatPerfMeas.EndDate)
                {
                    slRes.Add(item.Key, item.Key);
                }
                else if (dtTmp > StatPerfMeas.EndDate)
                {
                    break;
                }
            }

            return slRes;
        }

        /// <summary>
        /// Least-squares fit of portfolio returns (y) on benchmark returns (x) over the matching
        /// months. The slope is beta, the intercept is alpha and R squared is the squared
        /// correlation; all stay -9999.0 with fewer than two months.
        /// </summary>
        public void CalcBetaAlphaRS(out double slope, out double intercept, out double rSquared)
        {
            slope = -9999.0;
            intercept = -9999.0;
            rSquared = -9999.0;

            if (slInterseptionDates.Count < 2)
            {
                return;
            }

            double dXAvg = 0.0;
            double dYAvg = 0.0;
            double dXY = 0.0;
            double dXX = 0.0;
            double dYY = 0.0;

            float n = (float)slInterseptionDates.Count;

            DateTime dtTmp;
            double benchPR;
            double portPR;
            foreach (DictionaryEntry item in slInterseptionDates)
            {
                dtTmp = (DateTime)item.Key;
                benchPR = GetMonthlyReturn(dtTmp, true);
                portPR = GetMonthlyReturn(dtTmp, false);

                // dXAvg and dYAvg hold sums, not averages, as the closed-form formulas below
                // expect.
                dXAvg += benchPR;
                dYAvg += portPR;
                dXY += benchPR * portPR;
                dXX += benchPR * benchPR;
                dYY += portPR * portPR;
            }

            // parameters
            slope = (n * dXY - dXAvg * dYAvg) / (n * dXX - dXAvg * dXAvg);
            intercept = (dXX * dYAvg - dXAvg * dXY) / (n * dXX - dXAvg * dXAvg);

            double _cov = n * dXY - (dXAvg * dYAvg);
            // The product of the scaled x and y variances. It is zero when either series is
            // constant, in which case R squared stays -9999.0.
            double _varSq = ((n * dXX) - (dXAvg * dXAvg)) * ((n * dYY) - (dYAvg * dYAvg));

            // goodnes of fit
            if (_varSq != 0.0)
            {
                rSquared = (_cov * _cov) / (_varSq);
            }
        }

        /// <summary>
        /// Annualized Sharpe ratio from PortCalculate's results: with an average of 0.01, average
        /// risk-free 0.002 and deviation 0.02, it is (0.008 / 0.02) * 3.464 = 1.386.
        /// </summary>
        public double GetSharpeRatio()
        {
            if (avrMonPR == -9999.0 || avrRisk == -9999.0 || dMonStDev == -9999.0 || dMonStDev == 0.0)
            {
                return -9999.0;
            }

            return ((avrMonPR - avrRisk) / dMonStDev) * Math.Sqrt(12.0);
        }

        public double GetSortinoRatio()
        {
            double only_port;
            double only_risk;

            double dRes = 0.0;
            DateTime dtTmp;
            double dDiff;
            // Downside deviation: only months when the portfolio trails the risk-free return add
            // their squared shortfall. The sum is averaged over all matching months and then
            // square-rooted.
            foreach (DictionaryEntry item in slInterseptionDates)
            {
                dtTmp = (DateTime)item.Key;
                only_port = GetMonthlyReturn(dtTmp, false);
                only_risk = GetRisk(dtTmp);
                if (only_risk == -9999.0)
                {
                    only_risk = 0.0;
                }

                if ((only_port - only_risk) < 0.0)
                {
                    dDiff = only_port - only_risk;
                }
                else
                {
                    dDiff = 0.0;
                }

                dRes += Math.Pow(dDiff, 2.0);
            }

            dRes /= (double)slInterseptionDates.Count;
            dRes = Math.Sqrt(dRes);

            // With no shortfall months the deviation is 0, and -9999.0 is returned instead of
            // dividing by it.
            if (dRes == 0.0)
            {
                return -9999.0;
            }

            // Geometric mean monthly portfolio return, taken from the cumulative return that
            // PortCalculate computed.
            double dTemp = Math.Pow(cumMonPR + 1.0, 1.0 / (double)slInterseptionDates.Count) - 1.0;

            double dTempBench = Math.Pow(cumRisk, 1.0 / (double)slInterseptionDates.Count) - 1.0;

            return ((dTemp - dTempBench) / dRes) * Math.Sqrt(12.0);
        }

        /// <summary>
        /// Counts months when the portfolio beat or trailed the benchmark, with ties in neither
        /// count, and averages the portfolio returns in each group. It also finds the best and
        /// worst portfolio months and their dates.
        /// </summary>
        public void GetUpDownPeriods(out int nUp, out int nDown, out double dAvgUpRet, out double dAvgDownRet, out double dMaxRet, out double dMinRet, out DateTime dtDateMaxRet, out DateTime dtDateMinRet)
        {
            nUp = nDown = 0;
            dMaxRet = -9999.0;
            dMinRet = -9999.0;
            dAvgUpRet = -9999.0;
            dAvgDownRet = -9999.0;
            dtDateMaxRet = DateTime.MinValue;
            dtDateMinRet = DateTime.MaxValue;

            if (slInterseptionDates.Count == 0)
            {
                return;
            }

            dAvgUpRet = 0.0;
            dAvgDownRet = 0.0;

            // Turns the -9999.0 start into 9999.0, so the first month is always lower than
            // dMinRet, just as it is always higher than the -9999.0 dMaxRet.
            dMinRet = -dMinRet;

            DateTime dtTmp;
            double dRet;
            double dBenchRet;

            foreach (DictionaryEntry item in slInterseptionDates)
            {
                dtTmp = (DateTime)item.Key;
                dRet = GetMonthlyReturn(dtTmp, false);
                dBenchRet = GetMonthlyReturn(dtTmp, true);

                if (dRet > dBenchRet)
                {
                    ++nUp;
                    dAvgUpRet += dRet;
                }
                else if (dRet < dBenchRet)
                {
                    ++nDown;
                    dAvgDownRet += dRet;
                }

                if (dRet > dMaxRet)
                {
                    dtDateMaxRet = dtTmp;
                    dMaxRet = dRet;
                }

                if (dRet < dMinRet)
                {
                    dtDateMinRet = dtTmp;
                    dMinRet = dRet;
                }
            }

            // A group with no months reports -9999.0 as its average.
            if (nUp != 0)
            {
                dAvgUpRet /= (float)nUp;
            }
            else
            {
                dAvgUpRet = -9999.0;
            }

            if (nDown != 0)
            {
                dAvgDownRet /= (float)nDown;
            }
            else
            {
                dAvgDownRet = -9999.0;
            }
        }

        /// <summary>
        /// Pearson correlation of the first N pairs, with N the shorter array's length, built from
        /// population means of x, x², y, y² and xy.
        /// </summary>
        public static double Correlation(double[] Xs, double[] Ys)
        {
            double sumX = 0.0;
            double sumX2 = 0.0;
            double sumY = 0.0;
            double sumY2 = 0.0;
            double sumXY = 0.0;

            int N = Xs.Length < Ys.Length ? Xs.Length : Ys.Length;

            for (int i = 0; i < N; i++)
            {
                double x = Xs[i];
                double y = Ys[i];

                sumX += x;
                sumX2 += x * x;

                sumY += y;
                sumY2 += y * y;

                sumXY += x * y;
            }

            double stdX = Math.Sqrt(sumX2 / N - sumX * sumX / N / N);
            double stdY = Math.Sqrt(sumY2 / N - sumY * sumY / N / N);
            double covariance = (sumXY / N - sumX * sumY / N / N);

            return covariance / stdX / stdY;

        }

        /// <summary>
        /// Pearson correlation between this portfolio's monthly returns (x) and portStat's (y) over
        /// the months in the window that both contain.
        /// </summary>
        public double Correlation(StatPerfMeas portStat)
        {
            ArrayList al = GetInterseptionDates(portStat);

            double sumX = 0.0;
            double sumX2 = 0.0;
            double sumY = 0.0;
            double sumY2 = 0.0;
            double sumXY = 0.0;

            double x;
            double y;

            int N = al.Count;

            foreach (DateTime date in al)
            {
                x = (double)slPortMonthlyRet[date];
                y = (double)portStat.slPortMonthlyRet[date];

                sumX += x;
                sumX2 += x * x;

                sumY += y;
                sumY2 += y * y;

                sumXY += x * y;
            }

            double stdX = Math.Sqrt(sumX2 / N - sumX * sumX / N / N);
            double stdY = Math.Sqrt(sumY2 / N - sumY * sumY / N / N);
            double covariance = (sumXY / N - sumX * sumY / N / N);

            return covariance / stdX / stdY;
        }

        /// <summary>
        /// Walks this instance's monthly keys in ascending order, keeping those in (StartDate,
        /// EndDate] that portStat also has, and stops after EndDate.
        /// </summary>
        protected ArrayList GetInterseptionDates(StatPerfMeas portStat)
        {
            ArrayList al = new ArrayList();
            DateTime dtTmp;

            foreach (DictionaryEntry item in slPortMonthlyRet)
            {
                dtTmp = (DateTime)item.Key;
                if (dtTmp > StatPerfMeas.StartDate && dtTmp <= StatPerfMeas.EndDate)
                {
                    if (portStat.slPortMonthlyRet.ContainsKey(dtTmp))
                    {
                        al.Add(dtTmp);
                    }
                }
                else if (dtTmp > StatPerfMeas.EndDate)
                {
                    break;
                }
            }

            return al;
        }
    }
}
