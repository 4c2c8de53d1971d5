/*
 * Collects dated portfolio returns, benchmark returns and risk values, then turns them into
 * formatted performance strings: total, average and annualized deviation, returns over 1/3/6/9/12
 * months and month/quarter/year to date, plus capture, tracking, Sharpe, Sortino and information
 * ratios. A caller runs Stat.Init, then AddDatePoint once per date in ascending date order, then
 * GetHistoricPerf. GetHistoricPerf sets the end date and runs Calculate, which calls SetDateReturn
 * and then SetStatCriteria on the shared fields. The file also holds three small event-argument
 * classes and a comparer that puts the strings "NEG" and "NMN" ahead of all other values.
 */
using System;
using System.Collections;

namespace PMReports
{
	/// <summary>
	/// Event argument carrying a ticker and a service string, fixed at construction.
	/// </summary>
	public class CompanyArgs : EventArgs
	{
		public readonly string Ticker;
		public readonly string Service;
		public CompanyArgs(string sTicker, string sService)
		{
			Ticker = sTicker;
			Service = sService;
		}
	}

	/// <summary>
	/// Table widh change notification arg
	/// </summary>
	public class TableChangedArgs : EventArgs
	{
		/// <summary>
		/// Column index and its new width, set once by the constructor.
		/// </summary>
		public readonly int TableCol;
		public readonly float ColumnWidth;
		public TableChangedArgs(int nCol, float fWidth)
		{
			TableCol = nCol;
			ColumnWidth = fWidth;
		}
	}

	/// <summary>
	/// Control Clipboard notification arg
	/// </summary>
	public class ClipboardArgs : EventArgs
	{
		/// <summary>
		/// Holds the CONTROL_CLIPBOARD value passed to the constructor.
		/// </summary>
		public readonly CONTROL_CLIPBOARD ControlClip;
		public ClipboardArgs(CONTROL_CLIPBOARD ccl)
		{
			ControlClip = ccl;
		}
	}

	/// <summary>
	/// To display column.
	/// </summary>
	public class TableComparer : IComparer  
	{
		public TableComparer(){}
		/// <summary>
		/// Nulls go to Comparer.Default. Otherwise "NEG" sorts before "NMN", and both sort before
		/// any other value; other pairs use Comparer.Default.
		/// </summary>
		public int Compare( Object a, Object b ) 
		{
			// Comparer.Default ranks null below any non-null value, so the string checks below
			// never see null.
			if(a == null || b == null) return Comparer.Default.Compare(a, b);

			if(a.ToString() == "NEG") {
				if(b.ToString() == "NEG") return 0;
				return -1;
			}
			else if(a.ToString() == "NMN") {
				if(b.ToString() == "NEG") return 1;
				if(b.ToString() == "NMN") return 0;
				return -1;
			}
			else {
				// When a is an ordinary value and b is either special string, a sorts after b.
				if(b.ToString() == "NEG") return 1;
				if(b.ToString() == "NMN") return 1;
				return Comparer.Default.Compare(a, b);
			}
		}
	}


	  /////////////////////////////////for calculation
    public class Stat
    {
        /// <summary>
        /// SetStatCriteria chooses 12 when this is true and 260 when it is false; SetDateReturn
        /// resets it to false.
        /// </summary>
        private bool st_flgM = false;
        private double[] st_PR = null,  // Portfolio return
                   st_BR = null,  // Benchmark return
                   st_Risk = null;// risk

        private DateTime[] st_Date = null;	// price dated
        /// <summary>
        /// Number of points stored so far; the array lengths set by Init are the capacity.
        /// </summary>
        private int m_nDates = 0;

        // cumulative arrays.
        private double[] st_PC = null,	// portfolio return
                   st_BC = null;	// benchmark return

        // overall, average and deviation values
        private double st_tPR, st_tRK, st_tBR;
        /// <summary>
        /// After Calculate the portfolio and benchmark averages are percentages, while st_avrRisk
        /// stays a fraction.
        /// </summary>
        private double st_avrRisk, st_avrPR, st_avrBR;
        /// <summary>
        /// Population standard deviations (divided by n, not n-1), stored as percentages after
        /// Calculate.
        /// </summary>
        private double st_sdevBR, st_sdevPR;

        // statistic criteria
        private double SortinoRatio, TrackingError, SharpeRatio, ActivePremium,
            InformationRatio, DownCapture, UpCapture;

        // period start dates
        private DateTime st_1m_date, st_3m_date, st_6m_date, st_9m_date, st_12m_date,
            st_mtd_date, st_qtd_date, st_ytd_date;
        /// <summary>
        /// Set by GetHistoricPerf and read by ThreeDays to build every period start date.
        /// </summary>
        private DateTime st_end_Date;
        /// <summary>
        /// Divisor used by SetStatCriteria to annualize total returns for ActivePremium.
        /// </summary>
        private int m_nPeriods;


        /// <summary>
        /// Allocates room for nDates points and discards any points counted before. Must run before
        /// AddDatePoint, which reads st_Date.Length.
        /// </summary>
        public void Init(int nDates, int nPeriods)
        {
            st_PR = new double[nDates];
            st_BR = new double[nDates];
            st_Risk = new double[nDates];
            st_Date = new DateTime[nDates];
            m_nDates = 0;
            m_nPeriods = nPeriods;
        }

        /// <summary>
        /// After this, AddDatePoint fails on the null st_Date until Init runs again.
        /// </summary>
        public void ClearData()
        {
            st_PR = null;
            st_BR = null;
            st_Risk = null;
            st_Date = null;
            m_nDates = 0;
            m_nPeriods = 0;
            st_PC = null;
            st_BC = null;
        }

        /// <summary>
        /// Always returns true. Calculate's result is not checked, so with no points the strings
        /// come from whatever the fields held before.
        /// </summary>
        public bool GetHistoricPerf(DateTime dtEndDate, out string sHPPCR, out string sHPBCR, 
            out string sHPPAR, out string sHPBAR, out string sHPPST, out string sHPBST, 
            out string sHPP1M, out string sHPB1M, out string sHPP3M, out string sHPB3M,
            out string sHPP6M, out string sHPB6M, out string sHPP9M, out string sHPB9M, 
            out string sHPP12M, out string sHPB12M, out string sHPPMTD, out string sHPBMTD,
            out string sHPPQTD, out string sHPBQTD, out string sHPPYTD, out string sHPBYTD,
            out string sDownCapture, out string sUpCapture, out string sActivePremium,
            out string sInformationRatio, out string sSharpeRatio, out string sSortinoRatio,
            out string sTrackingError)
        {
            st_end_Date = dtEndDate;
            // Must run after st_end_Date is set, because the period start dates are derived from
            // it.
            Calculate();
            sHPPCR = sHPBCR = sHPPAR = sHPBAR = sHPPST = sHPBST = sHPP1M = sHPB1M
                = sHPP3M = sHPB3M = sHPP6M = sHPB6M = sHPP9M = sHPB9M
                = sHPP12M = sHPB12M = sHPPMTD = sHPBMTD = sHPPQTD = sHPBQTD
                = sHPPYTD = sHPBYTD = "N/A";
            // Totals and averages are already percentages, so "#0.00" turns 3.0201 into "3.02".
            sHPPCR = st_tPR.ToString("#0.00");
            sHPBCR = st_tBR.ToString("#0.00");
            sHPPAR = st_avrPR.ToString("#0.00");
            sHPBAR = st_avrBR.ToString("#0.00");
            // Annualizes the per-date deviation with the square root of st_Cmd; with st_Cmd 260, a
            // deviation of 1.00 becomes about 16.12.
            sHPPST = (st_sdevPR * Math.Sqrt((double)st_Cmd)).ToString("#0.00");
            sHPBST = (st_sdevBR * Math.Sqrt((double)st_Cmd)).ToString("#0.00");
            // Period strings were formatted by Calculate and are "N/A" when the period starts
            // before the first stored date.
            sHPP1M = st_1mR_str;
            sHPP3M = st_3mR_str;
            sHPP6M = st_6mR_str;
            sHPP9M = st_9mR_str;
            sHPP12M = st_12mR_str;
            sHPPMTD = st_mtdR_str;
            sHPPQTD = st_qtdR_str;
            sHPPYTD = st_ytdR_str;
            sHPB1M = st_1mRb_str;
            sHPB3M = st_3mRb_str;
            sHPB6M = st_6mRb_str;
            sHPB9M = st_9mRb_str;
            sHPB12M = st_12mRb_str;
            sHPBMTD = st_mtdRb_str;
            sHPBQTD = st_qtdRb_str;
            sHPBYTD = st_ytdRb_str;
            sDownCapture = sUpCapture = sActivePremium = sTrackingError = sSharpeRatio
                = sSortinoRatio = "N/A";            
            // InformationRatio has no sentinel check; SetStatCriteria sets it to 0 when the
            // tracking error is zero.
            sInformationRatio = InformationRatio.ToString("#0.00");
            if (DownCapture != -9999) sDownCapture = DownCapture.ToString("#0.00");
            if (UpCapture != -9999) sUpCapture = UpCapture.ToString("#0.00");
            if (ActivePremium != -9999) sActivePremium = ActivePremium.ToString("#0.00");
            if (TrackingError != -9999) sTrackingError = TrackingError.ToString("#0.00");
            if (SharpeRatio != -9999) sSharpeRatio = SharpeRatio.ToString("#0.00");
            if (SortinoRatio != -9999) sSortinoRatio = SortinoRatio.ToString("#0.00");
            return true;
        }

        /// <summary>
        /// Points past the capacity given to Init are silently dropped. Risk is divided by st_Cmd
        /// at add time, so it uses whatever st_Cmd holds at that moment (260 until SetStatCriteria
        /// changes it).
        /// </summary>
        public void AddDatePoint(DateTime date, double pr, double br, double risk)
        {
            if (m_nDates < st_Date.Length)
            {
                st_PR[m_nDates] = pr;
                st_BR[m_nDates] = br;
                st_Risk[m_nDates] = risk / (float)st_Cmd;
                st_Date[m_nDates] = date;
                ++m_nDates;
            }
        }

        /// <summary>
        /// Uses the totals, averages and deviations that Calculate leaves in the fields, so it must
        /// run after them. Ratios come out as fractions and are scaled to percent at the end.
        /// </summary>
        public void SetStatCriteria()
        {
            // Runs before st_Cmd is reassigned below, so the Sortino ratio annualizes with the
            // value st_Cmd held on entry. st_tPR is turned back from percent into a fraction.
            SortinoRatio = SortinoRatio_STAT(st_PR, st_Risk, st_tPR / 100, st_tRK);
            if (st_flgM) st_Cmd = 12;
            else st_Cmd = 260;
            // The average return and deviation are converted from percent back to fractions before
            // being compared with the average risk value.
            SharpeRatio = ((st_avrPR / 100) - st_avrRisk) / (st_sdevPR / 100) * Math.Sqrt((double)st_Cmd);
            // Left as a fraction here so that the information ratio below is unitless.
            TrackingError = TRACK_ERR_STAT(st_PR, st_BR);
            // Exponent that converts a total over m_nPeriods points into a per-year figure. With
            // st_Cmd 260 and m_nPeriods 520 it is 0.5, so a 10% total becomes 1.1^0.5, about
            // 1.0488.
            double dE2 = (double)st_Cmd / (double)m_nPeriods;
            double dPower1 = (st_tPR / 100) + 1;
            double dPower2 = (st_tBR / 100) + 1;
            // The two "minus 1" terms of the annualized returns cancel. For example, 10% against
            // 5% over half the exponent gives 1.0488 - 1.0247, about 0.0241, and after scaling
            // 2.41.
            ActivePremium = Math.Pow(dPower1, dE2) - Math.Pow(dPower2, dE2);
            // Both operands are still fractions at this point; scaling TrackingError and
            // ActivePremium to percent happens only afterwards.
            if (TrackingError != 0)
                InformationRatio = ActivePremium / TrackingError;
            else
                InformationRatio = 0;
            TrackingError = TrackingError * 100;
            // -9999 is a sentinel that GetHistoricPerf shows as "N/A", so it is kept unscaled.
            DownCapture = DownCapture_STAT(st_PR, st_BR);
            if (DownCapture != -9999) DownCapture = DownCapture * 100;
            UpCapture = UpCapture_STAT(st_PR, st_BR);
            if (UpCapture != -9999) UpCapture = UpCapture * 100;
            if (ActivePremium != -9999) ActivePremium = ActivePremium * 100;
        }

        /// <summary>
        /// Returns the annualized excess of the geometric mean return over the geometric mean risk
        /// value, divided by the downside deviation. Returns -9999 when the downside deviation is
        /// zero.
        /// </summary>
        private double SortinoRatio_STAT(double[] arrR, double[] m_RECONOVL, double m_tlRPORTF, double m_tlRRF)
        {
            double dR,dR_temp;
            double dSQ = 0;
            double dsqR, dsqR_REN;
            for (int i = 0; i < m_nDates; i++)
            {
                dR = arrR[i];
                dR_temp = m_RECONOVL[i];
                // A -9999 risk entry counts as zero.
                if (dR_temp ==-9999) dR_temp = 0;
                // Only dates where the return falls below the risk value add to the downside sum;
                // the others add zero.
                if ((dR - dR_temp) < 0) dsqR = dR - dR_temp; else dsqR = 0;
                dSQ += (Math.Pow(dsqR, 2));
            }
            // Root mean square over all m_nDates points, not only the downside ones.
            dSQ = dSQ / m_nDates;
            dSQ = Math.Sqrt(dSQ);
            if (dSQ == 0) return -9999;
            // Per-date geometric mean return: the total of 0.0302 over 2 dates gives 1.0302^(1/2)
            // - 1, about 0.01499.
            double dsA = Math.Pow((m_tlRPORTF + 1), (1 / (double)m_nDates)) - 1;
            // m_tlRRF is the compounded growth factor st_tRK, which already includes the 1, so
            // only its root is taken.
            dsqR_REN = Math.Pow(m_tlRRF, 1 / (double)m_nDates) - 1;
            return ((dsA - dsqR_REN) / dSQ) * Math.Sqrt((double)st_Cmd);
        }

        /// <summary>
        /// Root mean square of per-date portfolio minus benchmark differences, annualized by the
        /// square root of st_Cmd.
        /// </summary>
        private double TRACK_ERR_STAT(double[] arrR, double[] arrRD)
        {
            double dAMT = 0;
            for (int i = 0; i < m_nDates; i++)
            {
                dAMT += Math.Pow((arrR[i] - arrRD[i]), 2);
            }
            dAMT /= (double)m_nDates;
            dAMT = Math.Sqrt(dAMT);
            dAMT = dAMT * Math.Sqrt((double)st_Cmd);
            return dAMT;
        }

        /// <summary>
        /// Compounds portfolio and benchmark returns only over dates when the benchmark fell, and
        /// returns the ratio of the two compounded results.
        /// </summary>
        private double DownCapture_STAT(double[] arrR, double[] arrRD)
        {
            double dAMT = 1; double dAMTone = 1;
            double dR, dRone;
            for (int i = 0; i < m_nDates; i++)
            {
                // Dates where the benchmark fell take part. Every other date contributes a factor
                // of 1 to both products.
                if (arrRD[i] < 0)
                {
                    dR = arrR[i];
                    dRone = arrRD[i];
                }
                else
                {
                    dR = 0;
                    dRone = 0;
                }
                dAMT *= (1 + dR);
                dAMTone *= (1 + dRone);
            }
            // Example: one date with benchmark -2% and portfolio -1% gives -0.01 / -0.02 = 0.5,
            // later shown as 50.
            dAMT -= 1; dAMTone -= 1;
            // A benchmark product of exactly zero means no usable down dates, so the sentinel is
            // returned instead of dividing.
            if (dAMTone == 0) return -9999;
            return (dAMT / dAMTone);
        }

        /// <summary>
        /// Mirror of DownCapture_STAT over dates whose benchmark return is zero or positive.
        /// </summary>
        private double UpCapture_STAT(double[] arrR, double[] arrRD)
        {
            double dAMT = 1; double dAMTone = 1;
            double dR, dRone;
            for (int i = 0; i < m_nDates; i++)
            {
                // Zero benchmark returns count as up dates here, so they never appear in
                // DownCapture_STAT.
                if (arrRD[i] >= 0)
                {
                    dR = arrR[i];
                    dRone = arrRD[i];
                }
                else
                {
                    dR = 0;
                    dRone = 0;
                }
                dAMT *= (1 + dR);
                dAMTone *= (1 + dRone);
            }
            dAMT -= 1; dAMTone -= 1;
            if (dAMTone == 0) return -9999;
            return (dAMT / dAMTone);
        }

        /// <summary>
        /// date periods calculation
        /// </summary>
        /// <returns></returns>
        private bool Calculate()  // Required .ndates, .PR[],.BR[],.Risk[],.end_Date
        {
            // Returns false without touching any field when no points were added, which also keeps
            // DateWork from reading st_Date[0] on empty data.
            if (m_nDates <= 0) return false;

            double[] PR1;	// 1+PR[]
            double[] TR;	// cumulative portfolio return
            PR1 = new double[m_nDates];
            TR = new double[m_nDates];
            st_PC = new double[m_nDates];
            st_BC = new double[m_nDates];
            // Totals, averages and deviations are rebuilt from scratch on every call.
            st_tPR = 0; st_tBR = 0; st_tRK = 0;
            st_avrPR = 0;
            st_avrRisk = 0;
            st_avrBR = 0;
            st_sdevPR = 0;
            st_sdevBR = 0;
            try
            {
                for (int i = 0; i < m_nDates; i++)
                {
                    // PORT
                    PR1[i] = st_PR[i] + 1;
                    if (i == 0) TR[i] = PR1[i];
                    else TR[i] = PR1[i] * TR[i - 1];
                    st_PC[i] = ((TR[i] - 1) * 100);	// cumulative total (percent)

                    // COMPARE
                    PR1[i] = st_BR[i] + 1;
                    if (i == 0) TR[i] = PR1[i];
                    else TR[i] = PR1[i] * TR[i - 1];
                    st_BC[i] = ((TR[i] - 1) * 100);	// cumulative total (percent)

                    // averages
                    st_avrPR += st_PR[i];
                    st_avrBR += st_BR[i];
                    st_avrRisk += st_Risk[i];

                    // overall performance
                    if (i == 0)
                    {
                        // Overall figures compound each date's growth: 1% and 2% give 1.01 * 1.02
                        // = 1.0302.
                        st_tPR = 1 + st_PR[i];
                        st_tRK = 1 + st_Risk[i];
                        st_tBR = 1 + st_BR[i];
                    }
                    else
                    {
                        st_tPR *= (1 + st_PR[i]);
                        st_tRK *= (1 + st_Risk[i]);
                        st_tBR *= (1 + st_BR[i]);
                    }
                }
                // Portfolio and benchmark become total returns (0.0302). The risk product keeps
                // its growth factor form, which SortinoRatio_STAT expects.
                st_tPR -= 1;
                st_tRK = st_tRK - 1 + 1;
                st_tBR -= 1;

                // Arithmetic means over all stored dates.
                st_avrPR /= (float)m_nDates;
                st_avrBR /= (float)m_nDates;
                st_avrRisk /= (float)m_nDates;
                // Second pass is needed because the deviation uses the finished averages.
                for (int i = 0; i < m_nDates; i++)
                {
                    st_sdevPR += Math.Pow((st_PR[i] - st_avrPR), 2);
                    st_sdevBR += Math.Pow((st_BR[i] - st_avrBR), 2);
                }
                st_sdevPR = Math.Sqrt(st_sdevPR / (float)m_nDates);
                st_sdevBR = Math.Sqrt(st_sdevBR / (float)m_nDates);
                // in percent
                st_tPR = st_tPR * 100;
                st_tBR = st_tBR * 100;
                st_avrPR = st_avrPR * 100;
                st_avrBR = st_avrBR * 100;
                st_sdevPR = st_sdevPR * 100;
                st_sdevBR = st_sdevBR * 100;
                // Period returns are computed before SetStatCriteria, which reads st_flgM to pick
                // st_Cmd.
                st_flgM = SetDateReturn();
                SetStatCriteria();
                // -1 is the DateWork sentinel for a start date before the first stored date. Real
                // returns are fractions and are shown as percentages.
                if (st_1mR != -1) st_1mR_str = ((st_1mR * 100.0)).ToString("#0.00");
                else st_1mR_str = "N/A";
                if (st_1mRb != -1) st_1mRb_str = ((st_1mRb * 100.0)).ToString("#0.00");
                else st_1mRb_str = "N/A";
                if (st_3mR != -1) st_3mR_str = ((st_3mR * 100.0)).ToString("#0.00");
                else st_3mR_str = "N/A";
                if (st_3mRb != -1) st_3mRb_str = ((st_3mRb * 100.0)).ToString("#0.00");
                else st_3mRb_str = "N/A";
                if (st_6mR != -1) st_6mR_str = ((st_6mR * 100.0)).ToString("#0.00");
                else st_6mR_str = "N/A";
                if (st_6mRb != -1) st_6mRb_str = ((st_6mRb * 100.0)).ToString("#0.00");
                else st_6mRb_str = "N/A";
                if (st_9mR != -1) st_9mR_str = ((st_9mR * 100.0)).ToString("#0.00");
                else st_9mR_str = "N/A";
                if (st_9mRb != -1) st_9mRb_str = ((st_9mRb * 100.0)).ToString("#0.00");
                else st_9mRb_str = "N/A";
                if (st_12mR != -1) st_12mR_str = ((st_12mR * 100.0)).ToString("#0.00");
                else st_12mR_str = "N/A";
                if (st_12mRb != -1) st_12mRb_str = ((st_12mRb * 100.0)).ToString("#0.00");
                else st_12mRb_str = "N/A";
                if (st_mtdR != -1) st_mtdR_str = ((st_mtdR * 100.0)).ToString("#0.00");
                else st_mtdR_str = "N/A";
                if (st_mtdRb != -1) st_mtdRb_str = ((st_mtdRb * 100.0)).ToString("#0.00");
                else st_mtdRb_str = "N/A";
                if (st_qtdR != -1) st_qtdR_str = ((st_qtdR * 100.0)).ToString("#0.00");
                else st_qtdR_str = "N/A";
                if (st_qtdRb != -1) st_qtdRb_str = ((st_qtdRb * 100.0)).ToString("#0.00");
                else st_qtdRb_str = "N/A";
                if (st_ytdR != -1) st_ytdR_str = ((st_ytdR * 100.0)).ToString("#0.00");
                else st_ytdR_str = "N/A";
                if (st_ytdRb != -1) st_ytdRb_str = ((st_ytdRb * 100.0)).ToString("#0.00");
                else st_ytdRb_str = "N/A";
                // Reached only when every step finished; any exception goes to the handler below.
                return true;
            }
            catch (Exception e)
            {
                // Reports the failure in a message box instead of rethrowing, so callers only see
                // the false result.
                System.Windows.Forms.MessageBox.Show("Statistics Calculate Error: " + CommonFunctions.ErrorDescription(e), "Run Report", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return false;
            }
        }

        //_________________SetDateReturn____________________________________________
        // To set date return for the series of date periods
        // 1. One month return
        // 2. Three month return
        // 3. Six month return
        // 4. Nine month return
        // 5. One year return
        // 6. Month to date return
        // 7. Quarter to date return
        // 8. Year to date return

        public bool SetDateReturn()
        {
            // Nothing in ThreeDays changes the flag, so the value returned is the one set here.
            st_flgM = false;
            ThreeDays();
            return st_flgM;
        }

        // For 1M, 3M, 6M, 9M, 12M, MTD, QTD, YTD
        private void ThreeDays()
        {
            int k;
            // Each period's start date is built from the end date's parts; the returned fractions
            // and their start dates land in the st_ fields.
            int nM = st_end_Date.Month;
            int nD = st_end_Date.Day;
            int nY = st_end_Date.Year;

            // Title start date and return
            SetMonthPeriod(nY, nM, nD, 1, out st_1m_date, out st_1mR, out st_1mRb);
            SetMonthPeriod(nY, nM, nD, 3, out st_3m_date, out st_3mR, out st_3mRb);
            SetMonthPeriod(nY, nM, nD, 6, out st_6m_date, out st_6mR, out st_6mRb);
            SetMonthPeriod(nY, nM, nD, 9, out st_9m_date, out st_9mR, out st_9mRb);
            SetMonthPeriod(nY, nM, nD, 12, out st_12m_date, out st_12mR, out st_12mRb);

            // MTD
            int nMS, nYS;
            // January wraps to December of the previous year.
            if (nM - 1 == 0)
            {
                nMS = 12;
                nYS = -1;
            }
            else
            {
                nMS = 0;
                nYS = 0;
            }

            // Last day of the previous month from a fixed table, with February always 28. For an
            // end date in March the MTD start is Feb 28.
            int nDmax = 30;
            if ((nM - 1 + nMS) == 1) nDmax = 31;
            if ((nM - 1 + nMS) == 2) nDmax = 28;
            if ((nM - 1 + nMS) == 3) nDmax = 31;
            if ((nM - 1 + nMS) == 4) nDmax = 30;
            if ((nM - 1 + nMS) == 5) nDmax = 31;
            if ((nM - 1 + nMS) == 6) nDmax = 30;
            if ((nM - 1 + nMS) == 7) nDmax = 31;
            if ((nM - 1 + nMS) == 8) nDmax = 31;
            if ((nM - 1 + nMS) == 9) nDmax = 30;
            if ((nM - 1 + nMS) == 10) nDmax = 31;
            if ((nM - 1 + nMS) == 11) nDmax = 30;
            if ((nM - 1 + nMS) == 12) nDmax = 31;
            // Month-to-date is measured from the last day of the previous month.
            st_mtd_date = new DateTime(nY + nYS, nM - 1 + nMS, nDmax);
            DateWork(ref st_mtd_date, out st_mtdR, out st_mtdRb);

            // QTD
            for (k = 1; k <= 3; k++)
            {
                int nMQ, nYQ;
                // Walks back 1 to 3 months to the nearest quarter-end month. From May it stops at
                // March 31. From June it skips May and April and also stops at March 31.
                if (SetQtrDate(nM, nY, k, out nYQ, out nMQ, out nDmax))
                {
                    st_qtd_date = new DateTime(nYQ, nMQ, nDmax);
                    DateWork(ref st_qtd_date, out st_qtdR, out st_qtdRb);
                    break;
                }
            }

            // YTD
            st_ytd_date = new DateTime(nY - 1, 12, 31);
            // Year-to-date starts at Dec 31 of the previous year, moved off a weekend by DateWork.
            DateWork(ref st_ytd_date, out st_ytdR, out st_ytdRb);
        }
        // set date for n months ago.
        private void SetMonthPeriod(int nY, int nM, int nD, int nMonths, out DateTime dt, out double dR, out double dRb)
        {
            int nYE, nM2;
            // Subtracting up to 12 months can reach zero or below, so 12 is added and the year
            // drops by one: March minus 12 months is March of the previous year.
            if (nM - nMonths <= 0)
            {
                nYE = 12;
                nM2 = -1;
            }
            else
            {
                nYE = 0;
                nM2 = 0;
            }
            // Clamps the day to the target month's length; May 31 minus 3 months becomes Feb 28.
            if ((nM - nMonths + nYE == 2) && (nD > 28)) nD = 28;
            if ((nM - nMonths + nYE == 4) && (nD > 30)) nD = 30;
            if ((nM - nMonths + nYE == 6) && (nD > 30)) nD = 30;
            if ((nM - nMonths + nYE == 9) && (nD > 30)) nD = 30;
            if ((nM - nMonths + nYE == 11) && (nD > 30)) nD = 30;
            // With the clamps above, the day always fits the target month; February is capped at
            // 28 in every year.
            dt = new DateTime(nY + nM2, nM - nMonths + nYE, nD);
            // DateWork may move dt off a weekend, and the caller's stored start date receives the
            // moved value.
            DateWork(ref dt, out dR, out dRb);
        }

        // skip week end.
        private void SkipWeekEnd(ref DateTime dt)
        {
            // Both weekend days map to the preceding Friday.
            DayOfWeek dw = dt.DayOfWeek;
            if (dw == DayOfWeek.Saturday) dt = dt.AddDays(-1);
            if (dw == DayOfWeek.Sunday) dt = dt.AddDays(-2);
        }

        /// <summary>
        /// Finds the month nOffset before nM, wrapping into the previous year. Returns true with
        /// that month's last day only when it is 3, 6, 9 or 12.
        /// </summary>
        private bool SetQtrDate(int nM, int nY, int nOffset, out int nQtrY, out int nQtrM, out int nDmax)
        {
            int nM2, nY2;
            // nOffset is at most 3 in ThreeDays, so one wrap of 12 months is enough.
            if (nM - nOffset <= 0)
            {
                nM2 = 12;
                nY2 = -1;
            }
            else
            {
                nM2 = 0;
                nY2 = 0;
            }
            nQtrY = nY + nY2;
            nQtrM = nM - nOffset + nM2;
            if ((nM - nOffset + nM2) == 12)
            {
                nDmax = 31;
                return true;
            }
            else if ((nM - nOffset + nM2) == 9)
            {
                nDmax = 30;
                return true;
            }
            else if ((nM - nOffset + nM2) == 6)
            {
                nDmax = 30;
                return true;
            }
            else if ((nM - nOffset + nM2) == 3)
            {
                nDmax = 31;
                return true;
            }
            // Not a quarter-end month; nDmax 0 is never used because the caller moves on to the
            // next offset.
            nDmax = 0;
            return false;
        }

        /// <summary>
        /// Compounds portfolio and benchmark returns from the stored date matching dt, or the last
        /// one before it, through the final date. Results are fractions, or -1 when dt precedes the
        /// data.
        /// </summary>
        private void DateWork(ref DateTime dt, out double st_R, out double st_Rb)
        {
            int i;
            // Default start index when dt is after every stored date: only the final date's return
            // is compounded.
            int k = m_nDates - 1;

            // The shifted date is also written back through ref, so callers keep the weekday start
            // date.
            SkipWeekEnd(ref dt);

            // Relies on st_Date being in ascending order, as AddDatePoint stores points in call
            // order.
            if (dt.Date < st_Date[0].Date)
            {
                st_R = -1;
                st_Rb = -1;
                return;
            }
            st_R = 1; st_Rb = 1;

            // Linear search for the start index; the check above guarantees k never drops below 0.
            for (i = 0; i < m_nDates; i++)
            {
                // if the date exists.
                if (dt.Date == st_Date[i].Date)
                {
                    k = i;
                    break;
                }

                // if not exist
                if (dt.Date < st_Date[i].Date)
                {
                    // dt falls between two stored dates, so the earlier one is the start.
                    k = i - 1;
                    break;
                }
            }

            // The start date's own return is included. For dates with returns 1%, 2% and 3% and dt
            // on the second date, the result is 1.02 * 1.03 - 1 = 0.0506.
            for (i = k; i < m_nDates; i++)
            {
                // portfolio return
                st_R = st_R * (1 + st_PR[i]);
                st_Rb = st_Rb * (1 + st_BR[i]);
            }
            st_R = st_R - 1;
            st_Rb = st_Rb - 1;
        }
        /// <summary>
        /// -1 marks a period with no data, and Calculate formats it as "N/A".
        /// </summary>
        private double st_1mR = -1, st_3mR = -1, st_6mR = -1, st_9mR = -1, st_12mR = -1,
            st_mtdR = -1, st_qtdR = -1, st_ytdR = -1;
        /// <summary>
        /// Display strings read by GetHistoricPerf; they stay "N/A" until a Calculate call
        /// finishes.
        /// </summary>
        private string st_1mR_str = "N/A", st_3mR_str = "N/A", st_6mR_str = "N/A", st_9mR_str = "N/A", st_12mR_str = "N/A",
            st_mtdR_str = "N/A", st_qtdR_str = "N/A", st_ytdR_str = "N/A";
        private double st_1mRb = -1, st_3mRb = -1, st_6mRb = -1, st_9mRb = -1, st_12mRb = -1,
            st_mtdRb = -1, st_qtdRb = -1, st_ytdRb = -1;
        private string st_1mRb_str = "N/A", st_3mRb_str = "N/A", st_6mRb_str = "N/A", st_9mRb_str = "N/A", st_12mRb_str = "N/A",
            st_mtdRb_str = "N/A", st_qtdRb_str = "N/A", st_ytdRb_str = "N/A";
        /// <summary>
        /// Periods per year used for annualizing. It starts at 260 so that AddDatePoint can scale
        /// risk before SetStatCriteria first assigns it.
        /// </summary>
        private int st_Cmd = 260;
    }
}
