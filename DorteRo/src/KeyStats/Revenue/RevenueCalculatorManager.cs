/*
 * Builds combined revenue time series for one cell: a quarterly table pair and a trailing 12-month
 * table pair, each a date table and a value table. Each pair starts with forward estimate periods
 * and then carries the actual reported rows. GenerateCompaundTimeSerias loads the raw rows through
 * the request manager and clones their schema into four empty tables. It then calls the two
 * estimate builders, AddActualInformation, and CorrectDataOfLastComplitedPeriodByEstimate in that
 * order. Every step adds one row to a date table and one to its value table, so row i of each pair
 * always belongs together. Correct12MonthDataByQuotersData can fill missing 12-month values by
 * summing four quarterly ones.
 */
using System;
using System.Data;
using DorteRo;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.commonManagement;

namespace DorteRo.KeyStats.Revenue
{
	public sealed class RevenueCalculatorManager
	{

		public RevenueCalculatorManager()
		{
		}

		/// <summary>
		/// Returns false, with all outputs null and both indexes -1, when there is no request
		/// manager or no quarterly date rows. Otherwise the four output arrays hold the tables'
		/// rows. Each index marks the last estimate row, or stays -1 when no estimates were built.
		/// </summary>
		public bool GenerateCompaundTimeSerias(out DataRow[] compaundRevenueQDate, out DataRow[] compaundRevenueQValue, ref int indexOfEndEstimateQuoters,
			out DataRow[] compaundRevenue12MonthDate, out DataRow[] compaundRevenue12MonthValue,ref int indexOfEndEstimate12Month, string cellName,
			KeyStatsCommonRequest requestManager, ContextBase context, string initStateKey)
		{
			compaundRevenueQDate = null;
			compaundRevenueQValue = null;
			indexOfEndEstimateQuoters = -1;

			compaundRevenue12MonthDate = null;
			compaundRevenue12MonthValue = null;
			indexOfEndEstimate12Month = -1;

			if(requestManager == null)
			{
				return false;
			}


			DataRow[] revenueQDate = null;
			DataRow[] revenueQValue = null;
			DataRow[] revenue12MonthDate = null;
			DataRow[] revenue12MonthValue = null;
			DataRow[] estimates = null;

			// Load data from Data Access
			revenueQDate = requestManager.GetResponseByKey(initStateKey, "SalesQuarterly", null, cellName, "D");
			revenueQValue = requestManager.GetResponseByKey(initStateKey, "SalesQuarterly", null, cellName, "V");
			revenue12MonthValue = requestManager.GetResponseByKey(initStateKey, "Sales12Month", null, cellName, "V");
			revenue12MonthDate = requestManager.GetResponseByKey(initStateKey, "Sales12Month", null, cellName, "D");
			// Only certain positions of the estimate rows are read. Positions 0 and 3 hold the
			// last completed 12-month and quarterly values, and 1 and 2 are the two later 12-month
			// periods. Positions 4-7 and 10-13 are quarters 3 to 12 and 15 to 24 months after the
			// last completed quarter.
			estimates = requestManager.GetResponseByKey("EstimateRevenue", null, null, cellName, null);

			//create 4 tables for the output
			DataTable tbQDate = null;
			DataTable tbQValue = null;
			DataTable tb12MonthDate = null;
			DataTable tb12MonthValue = null;

			// All four tables take the quarterly date schema, because rows from the other series
			// are copied in whole through ItemArray and their columns must line up.
			if(revenueQDate.Length != 0)
			{
				//create 4 tables for the output
				tbQDate = revenueQDate[0].Table.Clone();
				tbQValue = revenueQDate[0].Table.Clone();
				tb12MonthDate = revenueQDate[0].Table.Clone();
				tb12MonthValue = revenueQDate[0].Table.Clone();
			}
			else{return false;}			


			string strTmp = cellName;
			// For cmpFakeCell with a compare code other than TKR, the last completed dates are
			// read from tkrFakeCell instead.
			if((cellName == "cmpFakeCell") && (context.compareCode != "TKR") )
				strTmp = "tkrFakeCell";

			DataRow[] dateOfLastComplitedQ = requestManager.GetResponseByKey("EstimateRevenue", "LastComplitedFiscalQuoterDate", null, strTmp, "D");
			DataRow[] dateOfLastComplitedFY= requestManager.GetResponseByKey("EstimateRevenue", "LastComplitedFiscalYearDate", null, strTmp, "D");

			if(dateOfLastComplitedFY.Length > 0 && dateOfLastComplitedQ.Length > 0 )
			{
				CompliteQWithEstimates(tbQDate, tbQValue,
					revenueQDate[0], dateOfLastComplitedQ[0], dateOfLastComplitedFY[0], estimates);

				// The tables were empty before this call, so the estimate rows occupy indexes 0 to
				// Count-1.
				indexOfEndEstimateQuoters = tbQDate.Rows.Count - 1;

				Complite12MonthWithEstimatesDateTime(tb12MonthDate, tb12MonthValue,
					revenueQDate[0], dateOfLastComplitedQ[0], dateOfLastComplitedFY[0], estimates);

				indexOfEndEstimate12Month = tb12MonthDate.Rows.Count - 1;
			}// end if

			// Actual rows go after the estimate block, preceded by an N/A placeholder for the last
			// completed period when the actuals lack that date.
			AddActualInformation(tbQDate, tbQValue, revenueQDate, revenueQValue, dateOfLastComplitedQ);
			AddActualInformation(tb12MonthDate, tb12MonthValue, revenue12MonthDate, revenue12MonthValue, dateOfLastComplitedFY);

			if(dateOfLastComplitedQ.Length > 0 && estimates.Length >0)
			{
				// If that placeholder, or any matching row, still reads N/A, it takes estimates[3]
				// (quarterly) or estimates[0] (12-month), and the end-of-estimate index moves to
				// it.
				indexOfEndEstimateQuoters = CorrectDataOfLastComplitedPeriodByEstimate(
					tbQDate, tbQValue,
					dateOfLastComplitedQ[0], estimates[3], indexOfEndEstimateQuoters);
			}

			if(dateOfLastComplitedFY.Length > 0 && estimates.Length >0)
			{
				indexOfEndEstimate12Month = CorrectDataOfLastComplitedPeriodByEstimate(
					tb12MonthDate, tb12MonthValue,
					dateOfLastComplitedFY[0], estimates[0], indexOfEndEstimate12Month);
			}



			compaundRevenueQDate = tbQDate.Select(); 
			compaundRevenueQValue = tbQValue.Select(); 
			compaundRevenue12MonthDate = tb12MonthDate.Select();
			compaundRevenue12MonthValue = tb12MonthValue.Select();

			return true;
		}//end of function GenerateCompaundTimeSerias

		/// <summary>
		/// First finds, scanning both tables from the end, a 12-month date equal to some quarterly
		/// date; i and j keep those row indexes. If nothing matches, both loops run out, j ends at
		/// -1 and nothing changes.
		/// </summary>
		public void Correct12MonthDataByQuotersData(
			DataTable compQDate, DataTable compQValue, DataTable comp12MDate, DataTable comp12MValue,int indexOfEndEstimate12Month)
		{
			string date12Value = null;
			string dateQValue = null;

			int i = 0;
			int j = 0;
			int k = 0;
			int indxCompare = -1;

			i = comp12MDate.Rows.Count-1;
			for(; i >= 0; --i)
			{
				date12Value = (string)comp12MDate.Rows[i]["value"];
			
				for(j = compQDate.Rows.Count-1;j >=0; --j)
				{
					dateQValue = (string)compQDate.Rows[j]["value"];

					// generating compaund data
					if(CommonFunctions.ValidateDate(dateQValue) && CommonFunctions.ValidateDate(date12Value))
					{
						indxCompare = System.DateTime.Compare(Convert.ToDateTime(dateQValue), Convert.ToDateTime(date12Value));
						if(indxCompare == 0)
						{
							break;
						}
					}//end of if CommonFunctions.ValidateDate(dateQValue) && CommonFunctions.ValidateDate(date12Value)
				}//end for : j = compQDate.Rows.Count-1

				if(indxCompare == 0)
				{
					break;
				}
			}//end for : i = comp12MDate.Rows.Count-1

			//date Quotere data processing
			int indxPos = 0;
		
			string quarterValue = null;
			// Walks quarterly rows down from j, moving i down in step, so each 12-month row is
			// paired with the quarterly row at the same offset.
			for (indxPos = j; indxPos >= 0 ; indxPos-- )
			{
				// if there is no Quoters data
				if(indxPos >= (compQDate.Rows.Count - 3))
				{
					--i;
					continue;
				}
				
				// Only 12-month values still reading N/A, at or after the end-of-estimate index,
				// are filled.
				if(string.CompareOrdinal((string)comp12MValue.Rows[i]["value"],"N/A") == 0 && i >= indexOfEndEstimate12Month)
				{
					double sum = 0;
					int iCnt = 0;
					for(k = indxPos; k < (indxPos + 4); ++k)
					{
						quarterValue = (string)compQValue.Rows[k]["value"];
						if(!CommonFunctions.ValidateValue(quarterValue))
						{
							continue;
						}
				
						sum = sum + Convert.ToDouble(quarterValue);
						iCnt++;
					}

					// Rows whose value fails ValidateValue are skipped in the sum, so all four
					// quarters must be valid. For example, 10, 20, 30 and 40 give "100.00".
					if(iCnt == 4 && string.CompareOrdinal((string)comp12MValue.Rows[i]["value"],"N/A") == 0)
					{	
						comp12MValue.Rows[i]["value"] = sum.ToString("#0.00");
					}
				}
				
				--i;
			}//END FOR

		}//end of function Correct12MonthDataByQuotersData

		/// <summary>
		/// Returns the row index of the filled value, or the incoming index unchanged when no date
		/// matches or the matching value is not N/A.
		/// </summary>
		public int CorrectDataOfLastComplitedPeriodByEstimate(DataTable compDate, DataTable compValue, DataRow lastCompDate, DataRow lastCompValue, int indexOfEndEstimate)
		{
			string dateValue = null;
			int i=0;
			int dateCompareResult = 0;

			// skip the first row
			for(i = 1; i < compDate.Rows.Count ; ++i)
			{				
				// The scan starts at row 1, so a match at row 0 is never corrected; only the first
				// match is considered.
				dateValue = (string)compDate.Rows[i]["value"];
				// generating compaund data
				if(CommonFunctions.ValidateDate(dateValue) && CommonFunctions.ValidateDate((string)lastCompDate["value"]))
				{
					dateCompareResult = System.DateTime.Compare(Convert.ToDateTime(lastCompDate["value"]), Convert.ToDateTime(dateValue));
					if(dateCompareResult == 0)
					{
						if(((string)compValue.Rows[i]["value"] == "N/A"))
						{
							compValue.Rows[i]["value"] = lastCompValue["value"];
							indexOfEndEstimate = i;
						}
						break;
					}
				}		
			}//end for i
			return indexOfEndEstimate;
		}//end of CorrectDataOfLastComplitedPeriodByEstimate

		/********************************************************************************************/
		// private
		/********************************************************************************************/

		private void AddActualInformation(DataTable compDate, DataTable compValue, DataRow[] revenueDate, DataRow[] revenueValue, DataRow[] lastCompDate)
		{
			// lastCompDate may be empty; then no placeholder is added and only the actual rows are
			// appended. revenueValue is indexed in parallel with revenueDate, so it needs at least
			// as many rows.
			int i=0;
			DataRow rowDate = null;
			DataRow rowValue = null;
			string dateValue = null;
			int dateCompareResult = -1;
			bool complited = false;
			
			if(lastCompDate.Length > 0)
			{
				for(i = 0; i < revenueDate.Length; ++i)
				{				
					dateValue = (string)revenueDate[i]["value"];
					// generating compaund data
					if(CommonFunctions.ValidateDate(dateValue) && CommonFunctions.ValidateDate((string)lastCompDate[0]["value"]))
					{
						dateCompareResult = System.DateTime.Compare(Convert.ToDateTime(lastCompDate[0]["value"]), Convert.ToDateTime(dateValue));
						if(dateCompareResult == 0)
						{
							complited = true;
							break;
						}
					}		
				}
			
				// The placeholder copies the last completed date row entirely and sets its value
				// to N/A, for a later estimate to fill.
				if(!complited && CommonFunctions.ValidateDate((string)lastCompDate[0]["value"]))
				{
					rowDate = compDate.NewRow();
					rowValue = compValue.NewRow();

					rowDate.ItemArray = (object[])lastCompDate[0].ItemArray.Clone();
					rowValue.ItemArray = (object[])lastCompDate[0].ItemArray.Clone();

					rowValue["value"] = "N/A";

					compDate.Rows.Add(rowDate);
					compValue.Rows.Add(rowValue);
				}
			}

			for(i = 0; i < revenueDate.Length; ++i)
			{
				rowDate = compDate.NewRow();
				rowValue = compValue.NewRow();

				rowDate.ItemArray = (object[])revenueDate[i].ItemArray.Clone();
				rowValue.ItemArray = (object[])revenueValue[i].ItemArray.Clone();

				compDate.Rows.Add(rowDate);
				compValue.Rows.Add(rowValue);
			}
		}//end of function AddActualInformation



		/// <summary>
		/// Appends one row pair per quarter, from the end of the month two years after the fiscal
		/// year end back to three months after the last completed quarter. Nothing is added when
		/// there are no estimates or either date is invalid.
		/// </summary>
		private void CompliteQWithEstimates(DataTable tbDate, DataTable tbValue, DataRow rowDate, 
			DataRow rowStartQ0Date, DataRow rowStartFY0Date,  DataRow[] estimates)
		{
			if(estimates.Length == 0)
			{
				return;
			}

			string dateQ0Value = (string)rowStartQ0Date["value"];
			if(!CommonFunctions.ValidateDate(dateQ0Value))
				return;

			string dateFY0Value = (string)rowStartFY0Date["value"];
			if(!CommonFunctions.ValidateDate(dateFY0Value))
				return;

			DateTime dateQ0 = Convert.ToDateTime(dateQ0Value);
			
			// time serias of the Quoters without Actual Quotors value

			DateTime dateFY0 = Convert.ToDateTime(dateFY0Value);
			DateTime dateMax = dateFY0.AddYears(2);
			dateMax = new DateTime(dateMax.Year, dateMax.Month, DateTime.DaysInMonth(dateMax.Year, dateMax.Month));
			DateTime dateMonthCur = new DateTime(dateMax.Year, dateMax.Month , dateMax.Day);
		
			// Months from the last completed quarter to that end date. With quarter 03/31/05 and
			// fiscal year 12/31/04: 12 + 12*(2006-2005) - 3 = 21. That gives offsets 21, 18, ...,
			// 3, dated 12/31/06 back to 06/30/05.
			int diffInMonth = dateMonthCur.Month + 12*(dateMonthCur.Year - dateQ0.Year) - dateQ0.Month;
			DataRow row1 = null;
			DataRow row2 = null;

			for(int m = diffInMonth; m >= 3 ; m -=3)
			{
				row1 = tbDate.NewRow();
				row2 = tbValue.NewRow();

				// Each column of the template row is copied through a string cast, so the template
				// must hold only strings.
				for(int j = 0; j < rowDate.ItemArray.GetLength(0); ++j)
				{
					row1[j] = (string)rowDate[j];
					row2[j] = (string)rowDate[j];
				}

				dateMax = dateQ0.AddMonths(m);
				// Each date is moved to its month's last day and written as MM/dd/yy.
				dateMax = new DateTime(dateMax.Year, dateMax.Month, DateTime.DaysInMonth(dateMax.Year, dateMax.Month));
				dateQ0Value = dateMax.ToString("MM/dd/yy");

				row1["value"]= dateQ0Value;
				tbDate.Rows.Add(row1);

				// Offsets 24 to 15 map to estimates 13 to 10 and offsets 12 to 3 map to estimates
				// 7 to 4. Any other offset gets N/A.
				switch(m)
				{
					case 24:
						row2["value"] = estimates[13]["value"];
						break;
					case 21:
						row2["value"] = estimates[12]["value"];
						break;
					case 18:
						row2["value"] = estimates[11]["value"];
						break;
					case 15:
						row2["value"] = estimates[10]["value"];
						break;
					case 12:
						row2["value"] = estimates[7]["value"];
						break;
					case 9:
						row2["value"] = estimates[6]["value"];
						break;
					case 6:
						row2["value"] = estimates[5]["value"];
						break;
					case 3:
						row2["value"] = estimates[4]["value"];
						break;
					default:
						row2["value"]= "N/A";
						break;
				}// end switch

				tbValue.Rows.Add(row2);
			}//end for m

		}//end of function CompliteQWithEstimates


		/// <summary>
		/// Appends 12-month row pairs every three months, from the month end two years after the
		/// fiscal year end back to, but not including, the last completed quarter. Only the
		/// one-year and two-year month ends carry estimates.
		/// </summary>
		private void Complite12MonthWithEstimatesDateTime(DataTable tbDate, DataTable tbValue, DataRow rowDate, 
			DataRow rowStartQDate, DataRow rowStartFY0Date, DataRow[] estimates)
		{
			if(estimates.Length == 0)
			{
				return;
			}

			string dateQValue = (string)rowStartQDate["value"];
			string dateFY0Value = (string)rowStartFY0Date["value"];
			
			if(!CommonFunctions.ValidateDate(dateQValue))
				return;

			if(!CommonFunctions.ValidateDate(dateFY0Value))
				return;

			DateTime dateQ = Convert.ToDateTime(dateQValue);
			DateTime dateFY0 = Convert.ToDateTime(dateFY0Value);
			DateTime dateMax = dateFY0.AddYears(2);
			dateMax = new DateTime(dateMax.Year, dateMax.Month, DateTime.DaysInMonth(dateMax.Year, dateMax.Month));
			DateTime dateEnd = dateMax;
			dateMax = dateFY0.AddYears(1);
			dateMax = new DateTime(dateMax.Year, dateMax.Month, DateTime.DaysInMonth(dateMax.Year, dateMax.Month));
			DateTime dateStart = dateMax;

			// time serias of the 12 month periods without Actual value
			DateTime dateMonthCur = dateEnd;
			DataRow row1 = null;
			DataRow row2 = null;
			string dateValue = null;
			// With fiscal year 12/31/04 and quarter 03/31/05, rows are 12/31/06 (estimates[2]) and
			// 09/30/06 to 03/31/06 (N/A). Then come 12/31/05 (estimates[1]) and 09/30/05 and
			// 06/30/05 (N/A).
			while((System.DateTime.Compare(dateMonthCur, dateQ) > 0))
			{
				row1 = tbDate.NewRow();
				row2 = tbValue.NewRow();

				for(int j = 0; j < rowDate.ItemArray.GetLength(0); ++j)
				{
					row1[j] = (string)rowDate[j];
					row2[j] = (string)rowDate[j];
				}


				dateValue = dateMonthCur.ToString("MM/dd/yy");
				row1["value"]= dateValue;
				tbDate.Rows.Add(row1);

				if(System.DateTime.Compare(dateMonthCur, dateStart) == 0)
				{
					row2["value"] = estimates[1]["value"];
				}
				else
					if(System.DateTime.Compare(dateMonthCur, dateEnd) == 0)
				{
					row2["value"] = estimates[2]["value"];
				}
				else
				{
					row2["value"] = "N/A";
				}
                tbValue.Rows.Add(row2);


				dateMax = dateMonthCur.AddMonths(-3);
				// Resetting to month end keeps dates like 06/30 from drifting when stepping back,
				// so later exact comparisons with dateStart still match.
				dateMax = new DateTime(dateMax.Year, dateMax.Month, DateTime.DaysInMonth(dateMax.Year, dateMax.Month));
				dateMonthCur = dateMax;
			}//end while
		
		}//end of function Complite12MonthWithEstimatesDateTime

	}//end of class RevenueCalculatorManager
}//end of namespace DorteRo.KeyStats.Revenue
