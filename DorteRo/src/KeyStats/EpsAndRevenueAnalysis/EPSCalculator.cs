/*
 * Builds one quarterly EPS series as two parallel tables, one holding dates and one holding
 * values, both with the column layout of the first EPS-before-NRI date row.
 * GenerateCompaundTimeSerias reads the responses and calls CompliteQWithEstimates to put future
 * estimate quarters at the front. AddActualInformation then appends a placeholder for the last
 * completed quarter and every actual quarter. Last, N/A values are filled from the EPSQuoterDBCM
 * record and from the first estimate row. Every added row goes into both tables together, so row i
 * of one pairs with row i of the other.
 */
using System;
using System.Data;
using Steema.TeeChart.Drawing;

using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.commonManagement;


namespace DorteRo.KeyStats.EpsAndRevenueAnalysis
{
    /// <summary>
    /// Holds no state; every method works only on the tables and rows passed to it.
    /// </summary>
    class EPSCalculator // all DataRow are clones (.Clone()) !!
    {
        public EPSCalculator()
        {
        }

        /// <summary>
        /// Returns false, with both outputs null and the index at -1, when there is no request
        /// manager or no EPS-before-NRI date rows. Otherwise it returns true. The index stays -1
        /// unless both last-completed dates are present, and the estimate correction may move it
        /// further.
        /// </summary>
        public bool GenerateCompaundTimeSerias(out DataRow[] compaundEpsQDate,
            out DataRow[] compaundEpsQValue, ref int indexOfEndEstimateQuoters, KeyStatsCommonRequest requestManager, ContextBase context, string initStateKey)
        {
            compaundEpsQDate = null;
            compaundEpsQValue = null;

            indexOfEndEstimateQuoters = -1;

            if (requestManager == null)
            {
                return false;
            }

            DataRow[] tmpEPSBeforeNRIQtrDate = null;
            DataRow[] tmpEPSBeforeNRIQtrValue = null;

            DataRow[] tmpEPSQuoterDBCMDate = null;
            DataRow[] tmpEPSQuoterDBCMValue = null;

            tmpEPSBeforeNRIQtrDate = requestManager.GetResponseByKey(
                "GrowthAndMarginTwo",
                "EPSBeforeNRIQtr", null, "tkrFakeCell", "D");

            tmpEPSBeforeNRIQtrValue = requestManager.GetResponseByKey(
                "GrowthAndMarginTwo", "EPSBeforeNRIQtr", null, "tkrFakeCell", "V");

            // The previous quarter value can be null
            tmpEPSQuoterDBCMDate = requestManager.GetResponseByKey(
            "EPSQDBCM",
            "EPSQuoterDBCM", null, "tkrFakeCell", "D");

            tmpEPSQuoterDBCMValue = requestManager.GetResponseByKey(
            "EPSQDBCM",
            "EPSQuoterDBCM", null, "tkrFakeCell", "V");



            // Get Estimated information
            DataRow[] estimateEps = requestManager.GetResponseByKey(
            "EstimateEPS", null, null,
            "tkrFakeCell", null);


            var context1 = CommonFunctions.main.executeManager.GetContextControl();

            // Reserve place for   final compound time sereas
            DataTable dtCompundDate = null;
            DataTable dtCompundValue = null;

            // Clone copies columns only, so both tables start empty with the date schema. Value
            // rows later get their ItemArray copied in, so every source used here must share that
            // column layout.
            if (tmpEPSBeforeNRIQtrDate.Length != 0)
            {
                dtCompundDate = tmpEPSBeforeNRIQtrDate[0].Table.Clone();
                dtCompundValue = tmpEPSBeforeNRIQtrDate[0].Table.Clone();
            }
            else
            {
                return false;
            }




            // define indexOfEndEstimateQuoters
            DataRow[] lastCompleteQuoter = requestManager.GetResponseByKey(
            "EstimateRevenueAndEPS",
            "LastComplitedFiscalQuoterDate", null, "tkrFakeCell", null);

            DataRow[] lastCompleteFiscalDate = requestManager.GetResponseByKey(
            "EstimateRevenueAndEPS",
            "LastComplitedFiscalYearDate", null, "tkrFakeCell", null);



            // Estimates go in before any actual row, so right after this call the last estimate
            // row sits at Count - 1. If there are no estimates, Count is 0 and the index is -1.
            if (lastCompleteFiscalDate.Length != 0 && lastCompleteQuoter.Length != 0)
            {
                CompliteQWithEstimates(dtCompundDate, dtCompundValue, tmpEPSBeforeNRIQtrDate[0],
                lastCompleteQuoter[0], lastCompleteFiscalDate[0], estimateEps);

                indexOfEndEstimateQuoters = dtCompundDate.Rows.Count - 1;
            }



            // lastCompleteQuoter may be empty here; then no placeholder is added and only the
            // actual rows are appended.
            AddActualInformation(dtCompundDate, dtCompundValue, tmpEPSBeforeNRIQtrDate, tmpEPSBeforeNRIQtrValue, lastCompleteQuoter);

            // Correct data from EPSQuoterDBCM
            if (tmpEPSQuoterDBCMDate != null && tmpEPSQuoterDBCMDate.Length != 0 &&
                (string)tmpEPSQuoterDBCMValue[0]["value"] != "N/A")
            {
                string dateOfDBCMRecord = (string)tmpEPSQuoterDBCMDate[0]["value"];
                for (var i = 0; i < dtCompundDate.Rows.Count; i++)
                {
                    if ((string)dtCompundDate.Rows[i]["value"] == dateOfDBCMRecord &&
                        (string)dtCompundValue.Rows[i]["value"] == "N/A")
                    {
                        dtCompundValue.Rows[i]["value"] = tmpEPSQuoterDBCMValue[0]["value"];
                        break;
                    }
                }
            }



            // estimateEps[0] belongs to the last completed quarter itself, because
            // CompliteQWithEstimates starts at estimates[1] for three months later. If that
            // quarter's value is N/A, it is filled, and the estimate range grows to include it.
            if (lastCompleteQuoter.Length != 0 && estimateEps.Length != 0)
            {
                // indexOfEndEstimateQuoters can be changed
                indexOfEndEstimateQuoters = CorrectDataOfLastComplitedPeriodByEstimate(dtCompundDate, dtCompundValue,
                lastCompleteQuoter[0], estimateEps[0], indexOfEndEstimateQuoters);
            }


            compaundEpsQDate = dtCompundDate.Select();
            compaundEpsQValue = dtCompundValue.Select();

            return true;
        }

        // need return indexOfEndEstimateQuoters() after correction
        public int CorrectDataOfLastComplitedPeriodByEstimate(DataTable compDate, DataTable compValue, DataRow lastCompDate, DataRow lastCompValue, int indexOfEndEstimate)
        {
            string date = null;


            int i = 0;
            int compare = 0;

            // Starts at row 1, so row 0 is never matched, and compares parsed dates rather than
            // text. The first row with the same date ends the scan. If its value is N/A, it takes
            // lastCompValue and its index is returned. Otherwise the incoming index comes back
            // unchanged, as it does when nothing matches. Example: estimates in rows 0-10 and an
            // N/A placeholder at row 11 give 11.
            for (i = 1; i < compDate.Rows.Count; i++)
            {
                date = (string)compDate.Rows[i]["value"];

                if (CommonFunctions.ValidateDate(date) && CommonFunctions.ValidateDate((string)lastCompDate["value"]))
                {
                    compare = DateTime.Compare(Convert.ToDateTime((string)lastCompDate["value"]),
                    Convert.ToDateTime(date));

                    if (compare == 0)
                    {
                        if ((string)compValue.Rows[i]["value"] == "N/A")
                        {
                            compValue.Rows[i]["value"] = lastCompValue["value"];
                            indexOfEndEstimate = i;
                        }
                        break;
                    }
                }
            }

            return indexOfEndEstimate;
        }

        /// <summary>
        /// Everything is appended at the end of both tables. epsValue is read at the same index as
        /// epsDate, so it needs at least as many rows.
        /// </summary>
        private void AddActualInformation(DataTable compDate, DataTable compValue,
        DataRow[] epsDate, DataRow[] epsValue, DataRow[] lastCompDate)
        {
            int i = 0;
            DataRow newRow_Date = null;
            DataRow newRow_Value = null;


            string tmpEpsDate = null;

            int compare = -1;
            bool lastFinishedAlreadyExist = false;

            // A placeholder is added only when no actual date equals the last completed quarter as
            // a parsed date, and that quarter's own date is valid. Its value is N/A so that later
            // corrections can fill it.
            if (lastCompDate.Length != 0)
            {
                for (i = 0; i < epsDate.Length; i++)
                {
                    tmpEpsDate = (string)epsDate[i]["value"];

                    if (lastCompDate.Length != 0 && CommonFunctions.ValidateDate(tmpEpsDate) && CommonFunctions.ValidateDate((string)lastCompDate[0]["value"]))
                    {
                        compare = DateTime.Compare(Convert.ToDateTime((string)lastCompDate[0]["value"]),
                        Convert.ToDateTime(tmpEpsDate));

                        if (compare == 0)
                        {
                            lastFinishedAlreadyExist = true;
                            break;
                        }
                    }
                }

                if (!lastFinishedAlreadyExist && CommonFunctions.ValidateDate((string)lastCompDate[0]["value"]))
                {
                    newRow_Date = compDate.NewRow();
                    newRow_Value = compValue.NewRow();

                    newRow_Date.ItemArray = lastCompDate[0].ItemArray;
                    newRow_Value.ItemArray = lastCompDate[0].ItemArray;
                    newRow_Value["value"] = "N/A";

                    compDate.Rows.Add(newRow_Date);
                    compValue.Rows.Add(newRow_Value);
                }
            }


            // Results always added at the end of tables
            // If there is already existed quoter date equal to the lastComplited
            // date - it will be added too. But we will not use that quoter values
            for (i = 0; i < epsDate.Length; i++)
            {
                newRow_Date = compDate.NewRow();
                newRow_Value = compValue.NewRow();

                newRow_Date.ItemArray = epsDate[i].ItemArray;
                newRow_Value.ItemArray = epsValue[i].ItemArray;

                compDate.Rows.Add(newRow_Date);
                compValue.Rows.Add(newRow_Value);
            }
        }

        // Adding extra estimate quoters
        private void CompliteQWithEstimates(DataTable tbDate, DataTable tbValue, DataRow rowDate,
        DataRow rowLastComplQ0Date, DataRow rowLastCompFY0Date, DataRow[] estimates)
        {

            var ContextControl = CommonFunctions.main.executeManager.GetContextControl();

            int k = 0;
            if (ContextControl.LastComplitedQuoterEqualToLastReported)
            {
                k = 1;
            }
            else
            {
                k = 0;
            }

            // No rows are added when there are no estimates or when either last-completed date
            // fails validation.
            if (estimates.Length == 0)
            {
                return;
            }

            string dateLastQ = (string)rowLastComplQ0Date["value"];
            if (!CommonFunctions.ValidateDate(dateLastQ))
            {
                return;
            }

            string dateFYEstimates0 = (string)rowLastCompFY0Date["value"];
            if (!CommonFunctions.ValidateDate(dateFYEstimates0))
            {
                return;
            }



            DateTime dt = Convert.ToDateTime(dateLastQ);
            DateTime dtFy0 = Convert.ToDateTime(dateFYEstimates0);



            // The horizon is the month end of the fiscal year three years after the last completed
            // one.
            DateTime dtFy4 = dtFy0.AddYears(3);

            var q = new DateTime(dtFy4.Year, dtFy4.Month, DateTime.DaysInMonth(dtFy4.Year, dtFy4.Month));

            // Calculating number of quarters; and then do clearing;

            var dtEndQuoterFy0ShiftedTo4YearsForward = q;

            // Months from the last completed quarter to the horizon. Example: quarter 03/31/2011
            // and FY0 12/31/2010 give a horizon of 12/31/2013, so 12 + 12*2 - 3 = 33.
            var diffInQuoterMonths = (dtEndQuoterFy0ShiftedTo4YearsForward.Month + 12 * (dtEndQuoterFy0ShiftedTo4YearsForward.Year - dt.Year) - dt.Month);

            DataRow newRowDate = null;
            DataRow newRowValue = null;


            // Runs from the farthest quarter back to the nearest, so the first row added has the
            // latest date. With 33 the offsets are 33, 30, ..., 3, giving 11 rows: 33-27 get N/A,
            // and an offset n of 24 or less takes estimates[n/3]. When the difference is not a
            // multiple of 3, no offset hits a case and every row is N/A.
            for (var i = diffInQuoterMonths; i >= 3; i -= 3)
            {
                newRowDate = tbDate.NewRow();
                newRowValue = tbValue.NewRow();


                // Each row starts as a copy of every column of the first EPS date row, so each of
                // those columns must hold a string; only the value column is replaced.
                for (var j = 0; j < rowDate.ItemArray.GetLength(0); j++)
                {
                    newRowDate[j] = string.Copy((string)rowDate[j]);
                    newRowValue[j] = string.Copy((string)rowDate[j]);
                }

                // The date is moved to month end, so 03/31/2011 plus 33 months gives 12/31/2013.
                // In the MM/dd/yy format, '/' takes the current culture's date separator.
                dtFy4 = dt.AddMonths(i);

                q = new DateTime(dtFy4.Year, dtFy4.Month, DateTime.DaysInMonth(dtFy4.Year, dtFy4.Month));

                dateLastQ = q.ToString("MM/dd/yy");
                newRowDate["value"] = dateLastQ;
                tbDate.Rows.Add(newRowDate);

                switch (i)
                {
                    case 24:
                        {
                            newRowValue["value"] = estimates[8]["value"];
                            break;
                        }
                    case 21:
                        {
                            newRowValue["value"] = estimates[7]["value"];
                            break;
                        }
                    case 18:
                        {
                            newRowValue["value"] = estimates[6]["value"];
                            break;
                        }
                    case 15:
                        {
                            newRowValue["value"] = estimates[5]["value"];
                            break;
                        }
                    case 12:
                        {
                            newRowValue["value"] = estimates[4]["value"];
                            break;
                        }
                    case 9:
                        {
                            newRowValue["value"] = estimates[3]["value"];
                            break;
                        }
                    case 6:
                        {
                            newRowValue["value"] = estimates[2]["value"];
                            break;
                        }
                    case 3:
                        {
                            newRowValue["value"] = estimates[1]["value"];
                            break;
                        }

                    default:
                        {
                            newRowValue["value"] = "N/A";

                            break;
                        }
                }

                tbValue.Rows.Add(newRowValue);
            }
        }
    }
}
