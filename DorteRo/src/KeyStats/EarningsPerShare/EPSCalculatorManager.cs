/*
 * Builds quarterly and trailing twelve-month EPS series as pairs of DataTables, one holding date
 * rows and one holding value rows, with string values and "N/A" marking gaps.
 * GenerateCompaundTimeSerias drives the flow. It fetches data through KeyStatsCommonRequest, then
 * CompliteQWithEstimates and Complite12MonthWithEstimatesDateTime append future periods newest
 * first with estimate values. AddActualInformation then appends the reported history, and GAAP
 * values and CorrectDataOfLastComplitedPeriodByEstimate fill remaining "N/A" cells. Each date
 * table must stay the same length as its value table, because row i of one pairs with row i of the
 * other. Correct12MonthDataByQuotersData is a separate pass that fills twelve-month gaps from sums
 * of four quarters.
 */
using System;
using System.Data;
using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.KeyStats.EarningsPerShare
{
    /// <summary>
    /// Holds no fields; every method works only on the tables and rows passed to it.
    /// </summary>
    class EPSCalculatorManager
    {
        public EPSCalculatorManager()
        {
            
        }
        /// <summary>
        /// Returns false when requestManager is null or no quarterly dates come back. In that case
        /// all outputs are null and both indexes are -1. Otherwise it returns true with four row
        /// arrays in table order, and each index points at the last row set from estimates, or
        /// stays -1 when none was.
        /// </summary>
        public bool GenerateCompaundTimeSerias(out DataRow[] compaundEpsQDate, out DataRow[] compaundEpsQValue, ref int indexOfEndEstimateQuoters,
                                               out DataRow[] compaundEps12MonthDate, out DataRow[] compaundEps12MonthValue, ref int indexOfEndEstimate12Month,
                                               string cellName, KeyStatsCommonRequest requestManager, ContextBase context, string initStateKey)
        {
            // Out parameters must be assigned before any return, so every output gets its failure
            // value first.
            compaundEpsQDate = null;
            compaundEpsQValue = null;
            indexOfEndEstimateQuoters = -1;
            compaundEps12MonthDate = null;
            compaundEps12MonthValue = null;
            indexOfEndEstimate12Month = -1;
            if (requestManager == null)
            {
                return false;
            }
            #region Получаем массивы исторических котировок
            DataRow[] revenue1Date = null;
            DataRow[] revenue1Value = null;
            DataRow[] revenue2Value = null;
            DataRow[] revenue2Date = null;
            DataRow[] estimatedRevenue = null;
            // The "D" and "V" requests give the date rows and value rows of one series;
            // AddActualInformation reads the value at the same index as each date, so the counts
            // must match.
            revenue1Date = requestManager.GetResponseByKey(initStateKey, "EPSBeforeNRIQtr", null, cellName, "D");
            revenue1Value = requestManager.GetResponseByKey(initStateKey, "EPSBeforeNRIQtr", null, cellName, "V");
            revenue2Value = requestManager.GetResponseByKey(initStateKey, "12monthActualEPS", null, cellName, "V");
            revenue2Date = requestManager.GetResponseByKey(initStateKey, "12monthActualEPS", null, cellName, "D");
            // Estimate rows are fetched without initStateKey and are read later by fixed position:
            // 0 to 3 for twelve-month periods and 4 to 14 for quarters.
            estimatedRevenue = requestManager.GetResponseByKey("EstimateEPS", null, null, cellName, null);
            DataTable qDate = null;
            DataTable qValue = null;
            DataTable Date12month = null;
            DataTable Value12month = null;
            if (revenue1Date.Length > 0)
            {
                // Clone copies only the column layout, so all four tables start empty with the
                // quarterly date table's columns.
                qDate = revenue1Date[0].Table.Clone();
                qValue = revenue1Date[0].Table.Clone();
                Date12month = revenue1Date[0].Table.Clone();
                Value12month = revenue1Date[0].Table.Clone();
            }
            else
            {
                return false;
            }
            #endregion
            string cellNameDateEstimate = cellName;
            // For the comparison cell, completed-period dates and GAAP data come from the ticker
            // cell unless compareCode is "TKR". cellNameDateEstimate is used only for those
            // lookups, while actual and estimate series keep cellName.
            if (cellName == "cmpFakeCell" && context.compareCode != "TKR")
            {
                cellNameDateEstimate = "tkrFakeCell";
            }
            DataRow[] lastComplitedPeriodDates = requestManager.GetResponseByKey("EstimateEPS", "LastComplitedFiscalQuoterDate", null, cellNameDateEstimate, null);//прибл дата последнего квартала
            DataRow[] lastComplitedPeriodLastYearDates = requestManager.GetResponseByKey("EstimateEPS", "LastComplitedFiscalYearDate", null, cellNameDateEstimate, null);//прибл дата последнего года
            // Estimate rows are added only when both the completed-quarter and completed-year
            // dates exist. Each index then becomes the last estimate row, which is the earliest
            // future period because estimates are appended newest first.
            if (lastComplitedPeriodLastYearDates.Length > 0 && lastComplitedPeriodDates.Length > 0)
            {
                CompliteQWithEstimates(qDate, qValue, revenue1Date[0], lastComplitedPeriodDates[0], lastComplitedPeriodLastYearDates[0], estimatedRevenue);
                indexOfEndEstimateQuoters = (qDate.Rows.Count - 1);//номер последней даты, имеющей значения выручки из бэкдата (послед. квартал)
                Complite12MonthWithEstimatesDateTime(Date12month, Value12month, revenue1Date[0], lastComplitedPeriodDates[0], lastComplitedPeriodLastYearDates[0], estimatedRevenue);
                indexOfEndEstimate12Month = (Date12month.Rows.Count - 1);//номер последней даты, имеющей значения выручки. (послед. 4 квартала)
            }
            // Actual history is appended after the estimate rows, so estimate rows come first in
            // each table and reported rows follow.
            AddActualInformation(qDate, qValue, revenue1Date, revenue1Value, lastComplitedPeriodDates);
            AddActualInformation(Date12month, Value12month, revenue2Date, revenue2Value, lastComplitedPeriodLastYearDates);
            #region НОВЫЙ для англии Ед. факт
            DataRow[] gaapActEpsDates = requestManager.GetResponseByKey("GAAP", "ActEpsQ", null, cellNameDateEstimate, "D");
            DataRow[] gaapActEpsValues = requestManager.GetResponseByKey("GAAP", "ActEpsQ", null, cellNameDateEstimate, "V");
            Boolean isGaapExists = false;
            // The quarterly GAAP value is used only when its first row is not "N/A". It then fills
            // just the first quarterly row whose date string equals the GAAP date exactly and
            // whose value is still "N/A", so reported values are never overwritten.
            if (gaapActEpsValues != null && gaapActEpsValues.Length != 0 && ((string)gaapActEpsValues[0]["value"] != "N/A"))
            {
                isGaapExists = true;
                string gaapDate = (string)gaapActEpsDates[0]["value"];
                for (int i = 0; i < qDate.Rows.Count; i++)
                {
                    if ((string)qDate.Rows[i]["value"] == gaapDate && (string)qValue.Rows[i]["value"] == "N/A")
                    {
                        qValue.Rows[i]["value"] = gaapActEpsValues[0]["value"];
                        break;
                    }      
                }  
            }
            DataRow[] gaapActEpsDatesY = requestManager.GetResponseByKey("GAAP", "ActEpsYear", null, cellNameDateEstimate, "D");
            DataRow[] gaapActEpsValuesY = requestManager.GetResponseByKey("GAAP", "ActEpsYear", null, cellNameDateEstimate, "V");
            // Yearly GAAP works the same way, except that an "N/A" yearly value falls back to the
            // quarterly sum below, and only when the quarterly GAAP check above succeeded.
            if (gaapActEpsValuesY != null && gaapActEpsValuesY.Length != 0)
            {
                string gaapDate = (string)gaapActEpsDatesY[0]["value"];
                for (int i = 0; i < Date12month.Rows.Count; i++)
                {
                    if ((string)Date12month.Rows[i]["value"] == gaapDate && (string)Value12month.Rows[i]["value"] == "N/A")
                    {
                        if ((string)gaapActEpsValuesY[0]["value"] != "N/A")
                        {
                            Value12month.Rows[i]["value"] = gaapActEpsValuesY[0]["value"];
                            break;
                        }
                        else
                        {     
                            if (isGaapExists == true)
                            {
                                int intFor = 0;
                                Double gaapSum = 0;
                                string quoter = null;
                                int noEmptyFields = 0;
                                // If the yearly GAAP value is "N/A", up to the first four quarterly GAAP
                                // values are summed. The sum is written once at least one is
                                // valid. For example, 0.50, 0.60, N/A and 0.70 give "1.80".
                                for (intFor = 0; intFor < 4 && intFor < gaapActEpsValues.Length; ++intFor)
                                {
                                    quoter = (string)gaapActEpsValues[intFor]["value"];
                                    if (commonManagement.CommonFunctions.ValidateValue(quoter) == true)
                                    {
                                        ++noEmptyFields;
                                        gaapSum += Convert.ToDouble(quoter);
                                    }
                                }
                                if (noEmptyFields > 0)
                                {
                                    Value12month.Rows[i]["value"] = gaapSum.ToString("#0.00");
                                }
                            }                        
                        }
                    }
                }
            }
            #endregion
            #region если есть прибл дата последнего квартала, скорректируем indexOfEndEstimateQuoters по номеру последней даты, которая имеет значение выручки.
            // Both corrections need estimate rows: the quarterly one takes its value from estimate
            // row 4 and the twelve-month one from row 0. Each writes into the row dated at the
            // completed period only if that row is still "N/A".
            if (lastComplitedPeriodDates.Length > 0 && estimatedRevenue.Length > 0)
            {
                indexOfEndEstimateQuoters = CorrectDataOfLastComplitedPeriodByEstimate(qDate, qValue, lastComplitedPeriodDates[0], estimatedRevenue[4], indexOfEndEstimateQuoters);
            }
            if (lastComplitedPeriodLastYearDates.Length > 0 && estimatedRevenue.Length > 0)
            {
                indexOfEndEstimate12Month = CorrectDataOfLastComplitedPeriodByEstimate(Date12month, Value12month, lastComplitedPeriodLastYearDates[0], estimatedRevenue[0], indexOfEndEstimate12Month);
            }

            #endregion
            // Select() with no filter returns every row in table order, so the date and value
            // arrays stay aligned by index.
            compaundEpsQDate = qDate.Select();
            compaundEpsQValue = qValue.Select();
            compaundEps12MonthDate = Date12month.Select();
            compaundEps12MonthValue = Value12month.Select();
            return true;
        }
        /// <summary>
        /// Fills "N/A" twelve-month values with the sum of four consecutive quarterly values. This
        /// happens only for rows after indexOfEndEstimate12Month and only when all four quarters
        /// hold valid numbers. The tables must be laid out like the output of
        /// GenerateCompaundTimeSerias.
        /// </summary>
        public void Correct12MonthDataByQuotersData(DataTable compQDate, DataTable compQValue, DataTable comp12MDate, DataTable comp12MValue, int indexOfEndEstimate12Month)
        {
            string st_comp12MDate = null;
            string st_compQDate = null;
            #region Установка стартового индекса для анализа compQValue
            int intFor = 0;
            int sumIndex = 0;
            int dateCompareResult = -1;
            // Both date tables are scanned from the last row backward to find the latest
            // twelve-month row whose date also appears among the quarters; on success intFor and
            // sumIndex hold the matching rows. With non-empty tables and no match, both end at -1
            // and the main loop is skipped.
            for (intFor = (comp12MDate.Rows.Count - 1); intFor >= 0; intFor--)
            {
                st_comp12MDate = (string)comp12MDate.Rows[intFor]["value"];
                for (sumIndex = (compQDate.Rows.Count - 1); sumIndex >= 0; sumIndex--)
                {
                    st_compQDate = (string)compQDate.Rows[sumIndex]["value"];
                    if (commonManagement.CommonFunctions.ValidateDate(st_compQDate) &&
                        commonManagement.CommonFunctions.ValidateDate(st_comp12MDate))
                    {
                        // dateCompareResult keeps the result of the last pair compared, so the
                        // outer break fires only right after an exact match.
                        dateCompareResult = DateTime.Compare(Convert.ToDateTime(st_compQDate), Convert.ToDateTime(st_comp12MDate));
                        if (dateCompareResult == 0)
                        {
                            break;
                        }
                    }
                }
                if (dateCompareResult == 0)
                {
                    break;
                }
            }
            #endregion
            int intForQValue = 0;
            int sumQValue = 0;
            string tag_st_compQValue = null;
            intForQValue = sumIndex;
            #region Основной цикл
            // Each step moves the quarter index and the twelve-month index intFor back one row
            // together, keeping them aligned from the matched dates.
            for (; intForQValue >= 0; intForQValue--)
            {
                // A window of four quarters starting at intForQValue must fit in the table, which
                // needs intForQValue <= Count - 4; with 10 quarterly rows, starts 0 to 6 qualify.
                if (intForQValue <= (compQDate.Rows.Count - 4))//валидные границы для актуальных значений в Date12month - не позже трех кварталов от текущего
                {
                    if (String.CompareOrdinal((string)comp12MValue.Rows[intFor]["value"], "N/A") == 0 && intFor > indexOfEndEstimate12Month)//допущение, что если последний квартал заполнен, то и 12mDate заполнена//и не последняя дата, имеющая значения выручки
                    {
                        Double value = 0;
                        int noEmptyFields = 0;
                        // Sums rows intForQValue to intForQValue + 3. For example, 0.50, 0.40,
                        // 0.30 and 0.20 give "1.40", and if any of the four is not a valid value
                        // nothing is written.
                        for (sumIndex = intForQValue; sumIndex < intForQValue + 4; sumIndex++)
                        {
                            tag_st_compQValue = (string)compQValue.Rows[sumIndex]["value"];
                            if (commonManagement.CommonFunctions.ValidateValue(tag_st_compQValue))
                            {
                                value += Convert.ToDouble(tag_st_compQValue);
                                noEmptyFields++;
                            }
                        }
                        if (noEmptyFields == 4 && String.CompareOrdinal((string)comp12MValue.Rows[intFor]["value"], "N/A") == 0)//проверка дополнительное условие на пустое значение - то есть достаточно заполнить только те ячейки, которые пусы
                        {
                            comp12MValue.Rows[intFor]["value"] = value.ToString("#0.00");
                        }
                    }
                }
                intFor--;
            }
            #endregion
        }
        /// <summary>
        /// Searches from row 1 onward, so row 0 is never changed, for the first row whose date
        /// equals lastCompDate. If that row is "N/A", it takes lastCompValue's value and its index
        /// is returned. If it already has a value, or no valid date matches, indexOfEndEstimate
        /// comes back unchanged.
        /// </summary>
        public int CorrectDataOfLastComplitedPeriodByEstimate(DataTable compDate, DataTable compValue, DataRow lastCompDate, DataRow lastCompValue, int indexOfEndEstimate)
        {
            string st_date = null;
            int intFor = 0;
            int dateCompareResult = 0;
            for (intFor = 1; intFor < compDate.Rows.Count; intFor++)
            {
                st_date = (string)compDate.Rows[intFor]["value"];
                if (commonManagement.CommonFunctions.ValidateDate(st_date) && commonManagement.CommonFunctions.ValidateDate((string)lastCompDate["value"]))
                {
                    dateCompareResult = DateTime.Compare(Convert.ToDateTime(lastCompDate["value"]), Convert.ToDateTime(st_date));
                    if (dateCompareResult == 0)
                    {
                        if ((string)compValue.Rows[intFor]["value"] == "N/A")
                        {
                            compValue.Rows[intFor]["value"] = lastCompValue["value"];
                            indexOfEndEstimate = intFor;
                        }
                        break;
                    }
                }
            }
            return indexOfEndEstimate;
        }

        /// <summary>
        /// Appends actual rows to a date/value table pair, copying ItemArray values by column
        /// position. When the completed-period date is valid but not among revenueDate, a
        /// placeholder row copied from it is added first to both tables with value "N/A". This
        /// gives the completed period a row for the later estimate correction. Then every
        /// revenueDate row and the revenueValue row at the same index are appended.
        /// </summary>
        private void AddActualInformation(DataTable compDate, DataTable compValue, DataRow[] revenueDate, DataRow[] revenueValue, DataRow[] lastCompDate)
        {
            int intFor = 0;
            DataRow dr_date = null;
            DataRow dr_value = null;
            string st_date;
            int dateCompareResult = -1;
            bool newRowWasAdded = false;
            #region Дополняем compDate и compValue прибл последнему кварталу
            if (lastCompDate.Length > 0)
            {
                for (intFor = 0; intFor < revenueDate.Length; intFor++)
                {
                    st_date = (string)revenueDate[intFor]["value"];
                    if (commonManagement.CommonFunctions.ValidateDate(st_date) && commonManagement.CommonFunctions.ValidateDate((string)lastCompDate[0]["value"]))
                    {
                        dateCompareResult = DateTime.Compare(Convert.ToDateTime(lastCompDate[0]["value"]), Convert.ToDateTime(st_date));
                        // newRowWasAdded is set when the completed date is found among the actual
                        // dates, which suppresses the placeholder row.
                        if (dateCompareResult == 0) { newRowWasAdded = true; break; }
                    }
                }
                if (!newRowWasAdded && commonManagement.CommonFunctions.ValidateDate((string)lastCompDate[0]["value"]))
                {
                    dr_date = compDate.NewRow();
                    dr_value = compValue.NewRow();

                    dr_date.ItemArray = lastCompDate[0].ItemArray;
                    dr_value.ItemArray = lastCompDate[0].ItemArray;
                    dr_value["value"] = "N/A";

                    compDate.Rows.Add(dr_date);
                    compValue.Rows.Add(dr_value);
                }
            }
            #endregion
            for (intFor = 0; intFor < revenueDate.Length; intFor++)
            {
                dr_date = compDate.NewRow();
                dr_value = compValue.NewRow();
                dr_date.ItemArray = revenueDate[intFor].ItemArray;
                dr_value.ItemArray = revenueValue[intFor].ItemArray;
                compDate.Rows.Add(dr_date);
                compValue.Rows.Add(dr_value);
            }
        }
        /// <summary>
        /// Appends quarterly rows from the end of the month three years after the completed fiscal
        /// year back to three months after the completed quarter, newest first. With quarter
        /// 03/31/2020 and fiscal year 12/31/2019 the end is 12/31/2022, and maxCount = 12 + 12*2 -
        /// 3 = 33. Returns without adding rows when estimates is empty or either date is invalid.
        /// </summary>
        private void CompliteQWithEstimates(DataTable tbDate, DataTable tbValue, DataRow rowDate, DataRow rowStartQ0Date, DataRow rowStartFY0Date, DataRow[] estimates)
        {
            if (estimates.Length == 0) return;
            string dateValue = (string)rowStartQ0Date["value"];
            if (!commonManagement.CommonFunctions.ValidateDate(dateValue))
                return;
            string dateFY0Value = (string)rowStartFY0Date["value"];
            if (!commonManagement.CommonFunctions.ValidateDate(dateFY0Value))
                return;
            DateTime dtLastQ0 = Convert.ToDateTime(dateValue);
            DateTime dtLastFY0 = Convert.ToDateTime(dateFY0Value);
            DateTime dtMax = dtLastFY0.AddYears(3);
            DateTime dtMaxCur = new DateTime(dtMax.Year, dtMax.Month, DateTime.DaysInMonth(dtMax.Year, dtMax.Month));

            DateTime dtMaxCur1 = dtMaxCur;
            int maxCount = dtMaxCur1.Month + 12 * (dtMaxCur1.Year - dtLastQ0.Year) - dtLastQ0.Month;

            DataRow newRowDate = null;
            DataRow newRowValue = null;
            // i is the month offset from the quarter date; only offsets 3 to 24 map to estimate
            // rows (5 to 8 and 11 to 14), and other offsets get "N/A". When maxCount is not a
            // multiple of three, i never hits a case, so every value is "N/A", and when it is
            // below 3 no row is added.
            for (int i = maxCount; i >= 3; i -= 3)
            {
                newRowDate = tbDate.NewRow();
                newRowValue = tbValue.NewRow();
                // Every column of rowDate is copied as a string into both new rows before value is
                // overwritten, so new rows share the source series' other columns.
                for (int j = 0; j < rowDate.ItemArray.GetLength(0); j++)
                {
                    newRowDate[j] = String.Copy((string)rowDate[j]);
                    newRowValue[j] = String.Copy((string)rowDate[j]);
                }
                dtMax = dtLastQ0.AddMonths(i);
                // Rebuilding with DaysInMonth pins each date to month end. For example, 06/30/2020
                // plus 6 months gives 12/30/2020, which becomes 12/31/2020.
                dtMaxCur = new DateTime(dtMax.Year, dtMax.Month, DateTime.DaysInMonth(dtMax.Year, dtMax.Month));
                dateValue = dtMaxCur.ToString("MM/dd/yy");
                newRowDate["value"] = dateValue;
                tbDate.Rows.Add(newRowDate);
                switch (i)
                {
                    case 24:
                        newRowValue["value"] = estimates[14]["value"];
                        break;
                    case 21:
                        newRowValue["value"] = estimates[13]["value"];
                        break;
                    case 18:
                        newRowValue["value"] = estimates[12]["value"];
                        break;
                    case 15:
                        newRowValue["value"] = estimates[11]["value"];
                        break;
                    case 12:
                        newRowValue["value"] = estimates[8]["value"];
                        break;
                    case 9:
                        newRowValue["value"] = estimates[7]["value"];
                        break;
                    case 6:
                        newRowValue["value"] = estimates[6]["value"];
                        break;
                    case 3:
                        newRowValue["value"] = estimates[5]["value"];
                        break;
                    default:
                        newRowValue["value"] = "N/A";
                        break;
                }
                tbValue.Rows.Add(newRowValue);
            }
        }
        /// <summary>
        /// Appends twelve-month rows stepping back three months from the end of the month three
        /// years after the completed fiscal year, while the date is later than the completed
        /// quarter. Estimate rows 1, 2 and 3 go to the dates one, two and three years after the
        /// fiscal year, which lie on this three-month grid, and other dates get "N/A". With fiscal
        /// year 12/31/2019 and quarter 03/31/2020, rows run from 12/31/2022 down to 06/30/2020 (11
        /// rows).
        /// </summary>
        private void Complite12MonthWithEstimatesDateTime(DataTable tbDate, DataTable tbValue, DataRow rowDate, DataRow rowStartQDate, DataRow rowStartFY0Date, DataRow[] estimates)
        {
            if (estimates.Length == 0) return;
            string dateValue = (string)rowStartQDate["value"];
            string dateFY0Value = (string)rowStartFY0Date["value"];
            if (!commonManagement.CommonFunctions.ValidateDate(dateValue))
                return;
            if (!commonManagement.CommonFunctions.ValidateDate(dateFY0Value))
                return;
            DateTime dtLastQ0 = Convert.ToDateTime(dateValue);
            DateTime dtLastFY0 = Convert.ToDateTime(dateFY0Value);
            DateTime dtMax = dtLastFY0.AddYears(3);
            DateTime dtMaxCur = new DateTime(dtMax.Year, dtMax.Month, DateTime.DaysInMonth(dtMax.Year, dtMax.Month));

            DateTime dtMaxCur1 = dtMaxCur;
            
            dtMax = dtLastFY0.AddYears(1);//голова на голову
            DateTime dtMaxCur2 = new DateTime(dtMax.Year, dtMax.Month, DateTime.DaysInMonth(dtMax.Year, dtMax.Month));
            
            dtMax = dtLastFY0.AddYears(2);//голова на голову
            DateTime dtMaxCur3 = new DateTime(dtMax.Year, dtMax.Month, DateTime.DaysInMonth(dtMax.Year, dtMax.Month));
            DateTime dtWorked = dtMaxCur1;
            DataRow newRowDate = null;
            DataRow newRowValue = null;
            // The comparison is strictly later, so the completed quarter date itself is never
            // added here.
            while (DateTime.Compare(dtWorked, dtLastQ0) > 0)
            {
                newRowDate = tbDate.NewRow();
                newRowValue = tbValue.NewRow();
                for (int j = 0; j < rowDate.ItemArray.GetLength(0); j++)
                {
                    newRowDate[j] = String.Copy((string)rowDate[j]);
                    newRowValue[j] = String.Copy((string)rowDate[j]);
                }
                dateValue = dtWorked.ToString("MM/dd/yy");
                newRowDate["value"] = dateValue;
                tbDate.Rows.Add(newRowDate);
                if (DateTime.Compare(dtWorked, dtMaxCur2) == 0)
                {
                    newRowValue["value"] = estimates[1]["value"];//6mFY1
                }
                else if (DateTime.Compare(dtWorked, dtMaxCur3) == 0)
                {
                    newRowValue["value"] = estimates[2]["value"];//6mFY2
                }
                else if (DateTime.Compare(dtWorked, dtMaxCur1) == 0)
                {
                    newRowValue["value"] = estimates[3]["value"];//6mFY3
                }
                else
                {
                    newRowValue["value"] = "N/A";
                }
                tbValue.Rows.Add(newRowValue);
                dtMax = dtWorked.AddMonths(-3);
                // Each step re-pins the date to month end, so 09/30 minus three months gives 06/30
                // and the next step gives 03/31.
                dtWorked = new DateTime(dtMax.Year, dtMax.Month, DateTime.DaysInMonth(dtMax.Year, dtMax.Month));
            }

        }

    }
}
