using System;
using System.Collections;
using System.Collections.Specialized;
using System.Xml;

namespace PMReports
{
	/// <summary>
	/// Контейнер портфельных данных с параметрами для расчета доходностей ZR, LRD, LRDFV
	/// </summary>
	public class PortfolioDataHistDiv: PortfolioDataHist
	{
		private SortedList m_slPortWeights;
		private SortedList m_slBenchWeights;

		/// <summary>
		/// Конструктор по индексу
		/// </summary>
		/// <param name="index_name">Индекс</param>
		public PortfolioDataHistDiv(string index_name, WEIGHT_CALC wt) :
			base(index_name, wt)
		{
		}

		/// <summary>
		/// Конструктор по типу из перечисления
		/// </summary>
		/// <param name="type">Тип из перечисления</param>
		public PortfolioDataHistDiv(PORTFOLIO_TYPE type, WEIGHT_CALC wt) :
			base(type, RETURN_CALC.ZR, wt)
		{
		}

		/// <summary>
		/// Обнуление данных (необходимо params после PortfolioDataOneDayRA.DatePortfolioSecurities() с целью удаления данных по портфелю за последнюю дату, 
		/// необходимо, чтобы оставшийся объект portfolio не содержал данных, т.к. оставшиеся данные будут добавлены к следующему вызову (по следующей дате))
		/// </summary>
		public override void ClearData(bool bDestructor)
		{
			base.ClearData(bDestructor);
			if (m_slPortWeights != null)
			{
				// The cached lists are the ones SectorWeights handed to callers, so callers still
				// holding them also see them emptied.
				foreach (DictionaryEntry obj in m_slPortWeights)
					((ArrayList)obj.Value).Clear();
				m_slPortWeights.Clear();
				m_slPortWeights = null;
			}
			if (m_slBenchWeights != null)
			{
				foreach (DictionaryEntry obj in m_slBenchWeights)
					((ArrayList)obj.Value).Clear();
				m_slBenchWeights.Clear();
				m_slBenchWeights = null;
			}
		}
		
		public override bool PortfolioDescription(XmlNode nodeAccountsInformation, bool bBenchmark)
		{
			if (base.PortfolioDescription(nodeAccountsInformation, bBenchmark))
			{
				// Input flags are pushed to every daily portfolio only when the base description
				// succeeded.
				foreach (DictionaryEntry de in PeriodPortfolios)
					((PortfolioDataOneDayRA)PeriodPortfolios[de.Key]).SetUseInput(m_HasInputWeight, m_HasInputShares, m_HasInputPrice, true);
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Заполнение списка дат и описаний счетов из БД
		/// </summary>
        /// <param name="nPeriods">Число периодов расчета (дат запрошенного периода)</param>
        /// <returns>StringCollection со списком запрошенных дат (для обработки ошибки, когда данных нет на боевом сервере, а есть на бете)</returns>
		public override StringCollection RequestPortfolioDatesData(string sType, out int nPeriods)
		{
			// Dropping both caches makes the next SectorWeights call rebuild the weights for the
			// newly requested dates.
			m_slPortWeights = null;
			m_slBenchWeights = null;
			StringCollection scDates;
			return RequestPortfolioDatesData(sType, out scDates, out nPeriods, false);
		}

		public SortedList SectorWeights(bool bBench)
		{
			// если нужный портфель или бенчмарк уже были подготовлены, 
			// то просто вернуть список ранее подготовленных данных
			if (m_slPortWeights != null && !bBench)
				return m_slPortWeights;
			if (bBench && bench_hist == null)
				return null;
			if (m_slBenchWeights != null & bBench)
				return m_slBenchWeights;

			// если данные еще не были подготовлены, то подготовить их
			if (m_slPortWeights == null && m_slBenchWeights == null && !PrepareData(bBench))
				return null;


			// в противном случае - подготовить их впервые
			DateTime dt;
			PortfolioDataOneDayRA portDaily, portDailyBench;
			SectorDescr descr;

			bool bError = true;
			double w;
			string sSector, sSectorFull, sSectorAbbr;
			SortedList slResult = new SortedList();
			ArrayList datapoints; // ChartPoint
			int k = 0;
			SortedList sl = new SortedList();
			// Sector descriptors are keyed 1..n in sl0Sectors order, and the date loop below looks
			// them up with the same counter.
			foreach (DictionaryEntry ds in sl0Sectors)
			{
				k++;
				sSector = ds.Value.ToString();
				// Abbreviations fall back to the upper-cased full name, except that "Cash" keeps
				// its literal name and is flagged as cash.
				sSectorFull = (m_DivRules == null ? RAReport.GetSectorNameNA(sSector).ToUpper() : m_DivRules.GetItervalNameByLow(sSector).ToUpper());
				if (sl0SectorsAbbr != null && sl0SectorsAbbr.ContainsKey(sSector))
					sSectorAbbr = sl0SectorsAbbr[sSector].ToString();
				else
					if (sSector != "Cash")
						sSectorAbbr = sSectorFull;
					else
						sSectorAbbr = "Cash";
				descr = new SectorDescr(sSectorAbbr, sSectorFull, k, sSectorAbbr == "Cash");
				sl.Add(k, descr);
			}

			// Dates with no portfolio are skipped. If every date is skipped, bError stays true,
			// null is returned and nothing is cached.
			for (dt = ReqDateStart; dt <= ReqDateEnd; dt = AddFreq(dt))
			{
				if (!bBench)
				{
					if (DatePortfolio(dt, out portDaily))
					{
					}
					else
						continue;
				}
				else
				{
					if (DatePortfolioBench(dt, out portDaily, out portDailyBench))
					{
						// For the benchmark, the benchmark's daily data is used in place of the
						// portfolio's.
						portDaily = portDailyBench;
					}
					else
						continue;
				}
				
				bError = false;

				// подготовка данных
				datapoints = new ArrayList();
				k = 0;
				// проход по всему множеству секторов 
				foreach (DictionaryEntry dsUni in sl0Sectors)
				{
					k++;
					sSector = dsUni.Value.ToString();
						// вычислить вес для данного сектора
						w = portDaily.GetSectorWeight(sSector);

                        datapoints.Add(new ChartPoint(w, (SectorDescr)sl[k]));
				}
				slResult.Add(dt.Date, datapoints);
			}
			sl.Clear();

			// если требуемых данных нет, то вернуть null
			if (bError)
				return null;

			// в противном случае - сохранить подготовленные
			// данные и вернуть значения
			if (bBench)
				m_slBenchWeights = slResult;
			else
				m_slPortWeights = slResult;
			return slResult;
		}

		/// <summary>
		/// Установка даты
		/// </summary>
		/// <param name="dtStart">Дата начала</param>
		/// <param name="dtEnd">Дата окончания</param>
        /// <param name="sFreq">Обозначение таймсерии одной строкой</param>
		public override void SetDates(DateTime dtStart, DateTime dtEnd, string sFreq)
		{
			Freq = sFreq;
			DateStart = dtStart;
			ReqDateStart = dtStart;
			DateEnd = dtEnd;
			// ReqDateEnd starts at the start date and is moved to the last step from the start
			// that does not pass dtEnd. If dtStart is later than dtEnd, it stays at dtStart.
			ReqDateEnd = ReqDateStart;
			for (DateTime dt = ReqDateStart; dt <= dtEnd; dt = AddFreq(dt))
				ReqDateEnd = dt;
    			// For any frequency other than daily, the step result is discarded. A dtEnd in a
    			// past year, or in an earlier month of the current year, ends at its month's last
    			// day. Otherwise the end is moved back one month from dtEnd.
    			if (Freq.ToUpper() != "D")
			{
				// если конец не текущий год и не текущий месяц, то устанавливвать последний день в конец текущего года и конец текущего месяца
				if (dtEnd.Year < DateTime.Now.Year)
					ReqDateEnd = CommonFunctions.LastDateOfMonth(dtEnd);
				else
				{
					if (dtEnd.Month < DateTime.Now.Month)
						ReqDateEnd = CommonFunctions.LastDateOfMonth(dtEnd);
					else
						ReqDateEnd = CommonFunctions.AddMonths(dtEnd, -1);
				}
			}
		}
	}
}
