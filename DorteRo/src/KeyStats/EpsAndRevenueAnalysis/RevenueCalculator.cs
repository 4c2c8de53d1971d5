/*
 * Builds a merged quarterly revenue series as two parallel row arrays, one of dates and one of
 * values, where row i of each describes the same quarter. GenerateCompaundTimeSerias reads the raw
 * series from the request manager and fills two empty tables in a fixed order. Projected quarters
 * from CompliteQWithEstimates go in first. AddActualInformation then adds an optional placeholder
 * and the actual quarters. Last come a DBCM patch and an estimate patch, and both overwrite only
 * "N/A" values. The row index where the estimate part ends is passed back through
 * indexOfEndEstimateQuoters.
 */
using System;

using System.Data;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.BaseControls;

namespace DorteRo.KeyStats.EpsAndRevenueAnalysis
{
    public class RevenueCalculator 
	{
		public RevenueCalculator()
		{
		}
		/// <summary>
		/// Returns false with both outputs null when requestManager is null or there are no actual
		/// date rows, and true otherwise. indexOfEndEstimateQuoters is -1 unless a projected row
		/// was added or the estimate patch landed.
		/// </summary>
		public bool GenerateCompaundTimeSerias(out DataRow[] compaundRevenueQDate,out DataRow[] compaundRevenueQValue, ref int indexOfEndEstimateQuoters , KeyStatsCommonRequest requestManager, ContextBase context, string initStateKey)
        {
            compaundRevenueQDate = null;
            compaundRevenueQValue = null;
			indexOfEndEstimateQuoters = -1;
            if (requestManager == null)
            {
                return false;
            }
            DataRow[] rowRevenueQDate = null;
            DataRow[] rowRevenueQValue = null;
            DataRow[] rowRevenueQDBCMDate = null;
            DataRow[] rowRevenueQDBCMValue = null;
            // The "D" and "V" selectors fetch the date rows and the value rows of one series,
            // which are later paired by position.
            rowRevenueQDate = requestManager.GetResponseByKey("RevenueQ", "RevenueQuoter", null, "tkrFakeCell", "D");
            rowRevenueQValue = requestManager.GetResponseByKey("RevenueQ", "RevenueQuoter", null, "tkrFakeCell", "V");
            rowRevenueQDBCMDate = requestManager.GetResponseByKey("RevenueQDBCM", "RevenueQuoterDBCM", null, "tkrFakeCell", "D");
            rowRevenueQDBCMValue = requestManager.GetResponseByKey("RevenueQDBCM", "RevenueQuoterDBCM", null, "tkrFakeCell", "V");

            // Estimate rows are read by quarter offset: entry 0 serves the last completed quarter
            // itself, and entry k serves the quarter 3*k months after it.
            DataRow[] rowEstimate = requestManager.GetResponseByKey("EstimateRevenue", null, null, "tkrFakeCell", null);
			DataTable compaundQDates = null;
			DataTable compaundQValues = null;
            if (rowRevenueQDate.Length != 0)
            {
				// Clone copies only the schema, so both tables start empty. The value table also
				// takes the date rows' schema, so every row copied into it must share that column
				// layout.
				compaundQDates = rowRevenueQDate[0].Table.Clone();
				compaundQValues = rowRevenueQDate[0].Table.Clone();
            }
            else
                return false;
            DataRow[] rowLastComplQ0Date = requestManager.GetResponseByKey("EstimateRevenueAndEPS", "LastComplitedFiscalQuoterDate", null, "tkrFakeCell", null);
            DataRow[] rowLastCompFY0Date = requestManager.GetResponseByKey("EstimateRevenueAndEPS", "LastComplitedFiscalYearDate", null, "tkrFakeCell", null);
            if (rowLastCompFY0Date.Length != 0 && rowLastComplQ0Date.Length != 0)
            {
                // Projected rows are appended first, so they take indices 0..Count-1 and the last
                // of them marks the estimate boundary. If none were added, Count is 0 and the
                // index stays -1.
                this.CompliteQWithEstimates(compaundQDates, compaundQValues, rowRevenueQDate[0], rowLastComplQ0Date[0], rowLastCompFY0Date[0], rowEstimate);
                indexOfEndEstimateQuoters = compaundQDates.Rows.Count - 1;
            }
            // Runs whether or not estimates exist; actual rows always follow any projected rows.
            this.AddActualInformation(compaundQDates, compaundQValues, rowRevenueQDate, rowRevenueQValue, rowLastComplQ0Date);

            if (rowRevenueQDBCMDate != null && rowRevenueQDBCMDate.Length != 0)
            {
                // Expects the DBCM value array to have a row whenever the date array does. Dates
                // are compared here as raw strings, so 3/31/23 would not match 03/31/23. Only the
                // first matching row whose value is still "N/A" is filled.
                if ((string)rowRevenueQDBCMValue[0]["value"] != "N/A")
                {
                    string dateOfDBCMRecord = (string)rowRevenueQDBCMDate[0]["value"];
                    for (int i = 0; i < compaundQDates.Rows.Count; i++)
                    {
                        if ((string)compaundQDates.Rows[i]["value"] == dateOfDBCMRecord && (string)compaundQValues.Rows[i]["value"] == "N/A")
                        {
                            compaundQValues.Rows[i]["value"] = rowRevenueQDBCMValue[0]["value"];
                            break;
                        }
                    }
                }
            }

			if (rowLastComplQ0Date.Length !=0 && rowEstimate.Length!=0)
			{
				// Fills the last completed quarter from estimates[0] if its slot is still "N/A",
				// and moves the boundary to that row.
				indexOfEndEstimateQuoters = this.CorrectDataOfLastComplitedPeriodByEstimate(compaundQDates,compaundQValues,rowLastComplQ0Date[0],rowEstimate[0],indexOfEndEstimateQuoters);
			}

            // Select() with no filter returns every row of each table.
            compaundRevenueQDate = compaundQDates.Select();
            compaundRevenueQValue = compaundQValues.Select();
			return true;
		}
		/// <summary>
		/// Appends rows after whatever the tables already hold. If the last completed quarter date
		/// is valid and equals none of the actual dates as a DateTime, a row for that date with
		/// value "N/A" is added first, and CorrectDataOfLastComplitedPeriodByEstimate can fill it
		/// later. revenueValue needs at least as many rows as revenueDate, because rows are paired
		/// by index.
		/// </summary>
		private void AddActualInformation(DataTable compDate,DataTable compValue,DataRow[] revenueDate,DataRow[]revenueValue,DataRow[] lastCompDate)
		{
			int i=0;
			DataRow tempRowDate=null;
			DataRow tempRowValue=null;
			string strValueDate=null;
			int resultCompare=-1;
			bool wasWriten=false;
			if (lastCompDate.Length != 0)
			{
				for(i=0;i<revenueDate.Length;i++)
				{
					strValueDate=(string)revenueDate[i]["value"];
					if (CommonFunctions.ValidateDate(strValueDate) && CommonFunctions.ValidateDate((string)lastCompDate[0]["value"]))
					{
						resultCompare=Convert.ToDateTime(lastCompDate[0]["value"]).CompareTo(Convert.ToDateTime(strValueDate));
						if (resultCompare == 0)
						{
							wasWriten= true;
							break;
						}
					}
				}
				if (!wasWriten && CommonFunctions.ValidateDate((string)lastCompDate[0]["value"]))
				{
					tempRowDate = compDate.NewRow();
					tempRowValue = compValue.NewRow();
					// Both new rows copy the reference row's whole ItemArray, so it must match
					// these tables' columns; only the value row's "value" is then replaced.
					tempRowDate.ItemArray = lastCompDate[0].ItemArray;
					tempRowValue.ItemArray = lastCompDate[0].ItemArray;
					tempRowValue["value"] = "N/A";
					compDate.Rows.Add(tempRowDate);
					compValue.Rows.Add(tempRowValue);
				}
			}
			for(i=0;i<revenueDate.Length;i++)
			{
				tempRowDate= compDate.NewRow() ;
				tempRowValue= compValue.NewRow() ;
				tempRowDate.ItemArray = revenueDate[i].ItemArray;
				tempRowValue.ItemArray = revenueValue[i].ItemArray;
				compDate.Rows.Add(tempRowDate);
				compValue.Rows.Add(tempRowValue);
			}

		}
		
		/// <summary>
		/// Adds one projected quarter every three months, running from three years after the last
		/// completed fiscal year end back to three months after the last completed quarter. Adds
		/// nothing if there are no estimates or either reference date fails ValidateDate.
		/// </summary>
		private void CompliteQWithEstimates(DataTable tbDate,DataTable tbValue, DataRow rowDate,DataRow rowLastComplQ0Date, DataRow rowLastCompFY0Date, DataRow[] estimates)
		{
            BaseContextControl contextControl = CommonFunctions.main.executeManager.GetContextControl();
            int indexShift = 0;
            if (contextControl.LastComplitedQuoterEqualToLastReported)
                indexShift=1;
            else
                indexShift=0;

            if (estimates.Length == 0)
                return;

            string strLastCompFY0Date = (string)rowLastComplQ0Date["value"];
			if (!CommonFunctions.ValidateDate(strLastCompFY0Date))
				return;

			string strLastCompFY4Date = (string)rowLastCompFY0Date["value"];
			if (!CommonFunctions.ValidateDate(strLastCompFY4Date))
				return;
                   
            DateTime dtLastCompUpdatedDate = Convert.ToDateTime(strLastCompFY0Date);
            DateTime dtLastCompFY0Date = Convert.ToDateTime(strLastCompFY4Date);
			DateTime dtTempDate = dtLastCompFY0Date.AddYears(3); 
			// The target date is moved to the last day of its month.
			DateTime dtL4FYEstemateDate = new DateTime(dtTempDate.Year,dtTempDate.Month,DateTime.DaysInMonth(dtTempDate.Year,dtTempDate.Month));
			DateTime dtTempData = dtL4FYEstemateDate;

			// Whole months from the last completed quarter to the target. Example: quarter
			// 03/31/2023 and fiscal year 12/31/2022 give target 12/31/2025 and 12 + 12*2 - 3 = 33.
			int countMonth =  dtTempData.Month + (12 * (dtTempData.Year - dtLastCompUpdatedDate.Year)) -  dtLastCompUpdatedDate.Month;
			DataRow rowDateDub=null;
			DataRow rowValueDub=null;
			// Counts down, so the latest date is added first. With 33 the loop visits 33, 30 and
			// 27, which match no case and get "N/A", then 24 down to 3, which take estimates[8]
			// down to estimates[1]. If countMonth is not a multiple of 3, no case matches and
			// every value is "N/A".
			for (int i = countMonth; i>=3; i=i-3)
			{
				rowDateDub = tbDate.NewRow();
				rowValueDub = tbValue.NewRow();

				for (int j=0; j < rowDate.ItemArray.GetLength(0);j++)
				{
					// Every template column is cast to string, so all of them must hold strings.
					// The value row starts as a copy of the date template.
					rowDateDub[j] = string.Copy((string)rowDate[j]);
					rowValueDub[j] = string.Copy((string)rowDate[j]);
				}

				dtTempDate = dtLastCompUpdatedDate.AddMonths(i);
				// Each projected date is moved to month end and stored as MM/dd/yy text, e.g.
				// 03/31/2023 plus 33 months gives 12/31/25.
				dtTempData = new DateTime(dtTempDate.Year, dtTempDate.Month ,DateTime.DaysInMonth(dtTempDate.Year, dtTempDate.Month));
                strLastCompFY0Date = dtTempData.ToString("MM/dd/yy");

                rowDateDub["value"] = strLastCompFY0Date;
				tbDate.Rows.Add(rowDateDub);
				switch (i)
				{
					// The estimate index is i/3, so reaching this case needs at least nine
					// estimate rows.
					case 24:
						rowValueDub["value"] =estimates[8]["value"];
						break;
					case 21:
						rowValueDub["value"] =estimates[7]["value"];
						break;
					case 18:
						rowValueDub["value"] =estimates[6]["value"];
						break;
					case 15:
						rowValueDub["value"] =estimates[5]["value"];
						break;
					case 12:
						rowValueDub["value"] =estimates[4]["value"];
						break;
					case 9:
						rowValueDub["value"] =estimates[3]["value"];
						break;
					case 6:
						rowValueDub["value"] =estimates[2]["value"];
						break;
					case 3:
						rowValueDub["value"] =estimates[1]["value"];
						break;
					default:
						rowValueDub["value"] ="N/A";
						break;
				}
				tbValue.Rows.Add(rowValueDub);
			}
		}
		/// <summary>
		/// Searches from index 1 onward for the first row whose date equals lastCompDate as a
		/// DateTime; row 0 is never examined. If that row's value is "N/A", it receives
		/// lastCompValue and its index is returned. With no match, or a value already present,
		/// indexOfEndEstimate comes back unchanged. Example: 11 projected rows at 0..10 plus a
		/// placeholder at 11 return 11.
		/// </summary>
		public int CorrectDataOfLastComplitedPeriodByEstimate(DataTable compDate, DataTable compValue, DataRow lastCompDate, DataRow lastCompValue, int indexOfEndEstimate)
		{
			string strValueDate = null;
			int i=0;
			int resultCompare = 0;

			for (i=1 ; i<compDate.Rows.Count; i++)
			{
				strValueDate=(string)compDate.Rows[i]["value"];
				if (CommonFunctions.ValidateDate(strValueDate) && CommonFunctions.ValidateDate((string)lastCompDate["value"]))
				{
					resultCompare=Convert.ToDateTime(lastCompDate["value"]).CompareTo(Convert.ToDateTime(strValueDate));
					if (resultCompare == 0)
					{
						if ((string)compValue.Rows[i]["value"] == "N/A")
						{
							compValue.Rows[i]["value"] = lastCompValue["value"];
							indexOfEndEstimate=i;
						}
						break;
					}
				}
			}
			return indexOfEndEstimate;
		}
    }
}
