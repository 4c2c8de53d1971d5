/*
 * Builds a merged quarterly share-count series as two index-aligned row arrays of dates and
 * values. It follows the same sequence as RevenueCalculator but has no DBCM substitution.
 * Projected quarters from the "EstimateS" rows come first, then an optional "N/A" placeholder for
 * the last completed quarter, then the actual quarters. Finally estimates[0] may fill that
 * placeholder. indexOfEndEstimateQuoters reports the last row treated as estimate, or -1.
 */
using System;

using System.Data;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.BaseControls;

namespace DorteRo.KeyStats.EpsAndRevenueAnalysis
{
	public class SharesCalculator
	{
		public SharesCalculator()
		{
		}
		/// <summary>
		/// Returns false, leaving both outputs null, if requestManager is null or no actual date
		/// rows come back; otherwise returns true with all rows of both tables.
		/// </summary>
		public bool GenerateCompaundTimeSerias(out DataRow[] compaundSharesQDate,out DataRow[] compaundSharesQValue, ref int indexOfEndEstimateQuoters , KeyStatsCommonRequest requestManager, ContextBase context, string initStateKey)
        {
            compaundSharesQDate = null;
            compaundSharesQValue = null;
			indexOfEndEstimateQuoters = -1;
            if (requestManager == null)
            {
                return false;
            }
            DataRow[] rowSharesQDate = null;
            DataRow[] rowSharesQValue = null;

            // Date rows and value rows of the share series are paired later by position.
            rowSharesQDate = requestManager.GetResponseByKey("SharesQ", "SharesQuoter", null, "tkrFakeCell", "D");
            rowSharesQValue = requestManager.GetResponseByKey("SharesQ", "SharesQuoter", null, "tkrFakeCell", "V");
            // Entry 0 of these estimates is for the last completed quarter, and entry k for the
            // quarter 3*k months later.
            DataRow[] rowEstimate = requestManager.GetResponseByKey("EstimateS", null, null, "tkrFakeCell", null);

			DataTable compaundQDates = null;
			DataTable compaundQValues = null;
            if (rowSharesQDate.Length != 0)
            {
				// Both tables take the date rows' schema with no rows, so copied value rows must
				// share its columns.
				compaundQDates = rowSharesQDate[0].Table.Clone();
				compaundQValues = rowSharesQDate[0].Table.Clone();
            }
            else
                return false;
            DataRow[] rowLastComplQ0Date = requestManager.GetResponseByKey("EstimateRevenueAndEPS", "LastComplitedFiscalQuoterDate", null, "tkrFakeCell", null);
            DataRow[] rowLastCompFY0Date = requestManager.GetResponseByKey("EstimateRevenueAndEPS", "LastComplitedFiscalYearDate", null, "tkrFakeCell", null);
            if (rowLastCompFY0Date.Length != 0 && rowLastComplQ0Date.Length != 0)
            {
                // Needs both reference dates. Projected rows occupy the first indices, so Count -
                // 1 is the last projected row, or -1 when none was added.
                this.CompliteQWithEstimates(compaundQDates, compaundQValues, rowSharesQDate[0], rowLastComplQ0Date[0], rowLastCompFY0Date[0], rowEstimate);
                indexOfEndEstimateQuoters = compaundQDates.Rows.Count - 1;
            }
            // Actual quarters are appended after any projected rows, whether or not estimates
            // exist.
            this.AddActualInformation(compaundQDates, compaundQValues, rowSharesQDate, rowSharesQValue, rowLastComplQ0Date);

			// Lets estimates[0] fill the last completed quarter's "N/A" slot and move the boundary
			// there.
			if (rowLastComplQ0Date.Length !=0 && rowEstimate.Length!=0)
			{
				indexOfEndEstimateQuoters = this.CorrectDataOfLastComplitedPeriodByEstimate(compaundQDates,compaundQValues,rowLastComplQ0Date[0],rowEstimate[0],indexOfEndEstimateQuoters);
			}

            compaundSharesQDate = compaundQDates.Select();
            compaundSharesQValue = compaundQValues.Select();
			return true;
		}

		/// <summary>
		/// Starts at index 1 and stops at the first row dated equal to lastCompDate after DateTime
		/// parsing. Only an "N/A" value is overwritten, and only then does the returned index
		/// change. Example: projected rows at 0..9 and a placeholder at 10 give 10.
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

		/// <summary>
		/// Adds a "N/A" placeholder for the last completed quarter when its date is valid and
		/// matches no actual date, then copies every actual date/value pair. revenueValue must be
		/// at least as long as revenueDate.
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
					// The placeholder copies the whole reference row, so that row must fit these
					// tables' column layout.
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
        /// Returns without adding rows when estimates are empty or either reference date fails
        /// ValidateDate.
        /// </summary>
        private void CompliteQWithEstimates(DataTable tbDate, DataTable tbValue, DataRow rowDate, DataRow rowLastComplQ0Date, DataRow rowLastCompFY0Date, DataRow[] estimates)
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
			DateTime dtL4FYEstemateDate = new DateTime(dtTempDate.Year,dtTempDate.Month,DateTime.DaysInMonth(dtTempDate.Year,dtTempDate.Month));
			DateTime dtTempData = dtL4FYEstemateDate;

			// Example: quarter 06/30/2023 and fiscal year 12/31/2022 give target 12/31/2025, so 12
			// + 12*2 - 6 = 30 months.
			int countMonth =  dtTempData.Month + (12 * (dtTempData.Year - dtLastCompUpdatedDate.Year)) -  dtLastCompUpdatedDate.Month;
			DataRow rowDateDub=null;
			DataRow rowValueDub=null;
			// With 30 the loop runs 30 and 27 as "N/A", then 24 to 3 as estimates[8] to
			// estimates[1], giving 10 rows with the latest first. A countMonth that is not a
			// multiple of 3 leaves every value "N/A".
			for (int i = countMonth; i>=3; i=i-3)
			{
				rowDateDub = tbDate.NewRow();
				rowValueDub = tbValue.NewRow();

				for (int j=0; j < rowDate.ItemArray.GetLength(0);j++)
				{
					// Casts each template column to string, so every column must be a string.
					rowDateDub[j] = string.Copy((string)rowDate[j]);
					rowValueDub[j] = string.Copy((string)rowDate[j]);
				}

				dtTempDate = dtLastCompUpdatedDate.AddMonths(i);
				dtTempData = new DateTime(dtTempDate.Year, dtTempDate.Month ,DateTime.DaysInMonth(dtTempDate.Year, dtTempDate.Month));
                strLastCompFY0Date = dtTempData.ToString("MM/dd/yy");

                rowDateDub["value"] = strLastCompFY0Date;
				tbDate.Rows.Add(rowDateDub);
				switch (i)
				{
					// Uses estimate index i/3, so this case needs at least nine estimate rows.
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
	}
}
