/*
 * Reshapes the earnings-surprise rows held by requestManager and renders them into two FarPoint
 * spreads, fpSpread1 for EPS and fpSpread2 for Sales, along with the splitter, zoom, toolbar and
 * tooltip handling of the holder. PrepereDataForPagePresentation runs the steps in a fixed order:
 * CorrectByDBCM and CorrectByName realign the "Surprise"+extend rows with the matching
 * "…SurpriseDBCM" rows, ClearData and CorrectSurprise adjust values, and MarkData stamps every row
 * with a page group, a "#n" order and a target column. FillSpread later reads one page group back,
 * writes its cells, and adds price-impact rows computed from "DailyPrice" rows. The scroll handler
 * refills both spreads, and all methods share the response tables owned by requestManager.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using System.Collections.Generic;
using System.Data;

using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.Properties;
using DorteRo.BaseControls;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.PriceActions.Technical;

using Infragistics.Win.UltraWinToolbars;

#endregion

namespace DorteRo.KeyStats.Surprise.ConsolidatedSurprise {
	//******************************************************************
	/// <summary>
	/// Extends from BaseHolderControl and used by the general Application
	/// This is the page that holds the Consolidated from Summary Tab
	/// </summary>
	public partial class ConsolidatedSurpriseHolderControl : BaseHolderControl {
		//==========================================================================================
		#region Preparations methods
		private void PrepereDataForPagePresentation() {
			// Both corrections run before MarkData, because MarkData gives each row its position
			// from the current row order, and CorrectByName changes that order.
			CorrectByDBCM("EPS");
			CorrectByDBCM("Sales");

			// Removes the "D" rows of these names under the plain "Surprise" key. This happens
			// only after CorrectByDBCM has finished reading the date rows it needs.
			ClearData("EstConsensus", "D");
			ClearData("Reported", "D");
			ClearData("SurpriseDollar", "D");
			ClearData("SurprisePers", "D");
			ClearData("#Estimates(AnalystsInConsensus)", "D");

			// Only the EPS value rows go through this step. Sales percent and dollar values are
			// left as they are.
			CorrectSurprise("SurpriseDollar", "SurprisePers", "V", "EPS");

			// ReportDate is marked for both its "D" and "V" rows, so that FillSpread can place
			// each date row on the same page as its value rows.
			MarkData("ReportDate", "D", "EPS");
			MarkData("ReportDate", "V", "EPS");
			MarkData("EstConsensus", "V", "EPS");
			MarkData("Reported", "V", "EPS");
			MarkData("SurpriseDollar", "V", "EPS");
			MarkData("SurprisePers", "V", "EPS");
			MarkData("#Estimates(AnalystsInConsensus)", "V", "EPS");
			
			MarkData("ReportDate", "D", "Sales");
			MarkData("ReportDate", "V", "Sales");
			MarkData("EstConsensus", "V", "Sales");
			MarkData("Reported", "V", "Sales");
			MarkData("SurpriseDollar", "V", "Sales");
			MarkData("SurprisePers", "V", "Sales");
			MarkData("#Estimates(AnalystsInConsensus)", "V", "Sales");
		}
		//==========================================================================================
		//Correction of Surprise;
		private void CorrectSurprise(string SurpriseDollar, string SurprisePers, string V, string extend) {
			// Rows are paired by index. Index i of the dollar list is taken to be the same report
			// as index i of the percent list.
			DataRow[] linesSurpriseDollar = requestManager.GetResponseByKey("Surprise" + extend, SurpriseDollar, null, null, V);
			DataRow[] linesSurprisePers = requestManager.GetResponseByKey("Surprise" + extend, SurprisePers, null, null, V);

			// The loop stops at the shorter list, so an empty list on either side changes nothing.
			for (int i = 0; i < linesSurprisePers.Length && i < linesSurpriseDollar.Length; i++) {
				string val1 = (string)linesSurprisePers[i]["value"];
				// When a percent value fails ValidateValue, for example "N/A", that same text
				// replaces the dollar value. The two cells then show the same marker instead of a
				// lone dollar number.
				if (!CommonFunctions.ValidateValue(val1)) {
					linesSurpriseDollar[i]["value"] = string.Copy(val1);
				}
			}
		}
		//==========================================================================================
		private void ClearData(string name, string type) {
			string wichCell="Surprise";
			// type chooses which row kind ("D" or "V") is cleared for the given name.
			this.requestManager.ClearResponseByKey(wichCell, name, null, type);
		}
		//==========================================================================================
		private void CorrectByDBCM(string extend) {
			StepPerformance linkedStep = null;
			// The whole correction is timed as one step on the current statistics action. The step
			// is closed by FinishStep at the end.
			linkedStep = StatisticsManager.currentAction.AddStep("Correct By DBCM");
			string dateDBCM = string.Empty;
			// The reference date is the first "D" row of "Reported" under "EPSSurpriseDBCM". If
			// there is no such row, dateDBCM stays empty, and CorrectByName skips reordering but
			// still copies values.
			DataRow[] DBCMlines = requestManager.GetResponseByKey("EPSSurpriseDBCM", "Reported", null, null, "D");
			if (DBCMlines.Length != 0) {
				dateDBCM = string.Copy((string)DBCMlines[0]["value"]);
			}

			string name = "ReportDate";
			// Every field is corrected for both EPS and Sales, always against the same EPS-derived
			// date.
			CorrectByName(name, "EPS", dateDBCM);
			CorrectByName(name, "Sales", dateDBCM);

			name = "EstConsensus";
			CorrectByName(name, "EPS", dateDBCM);
			CorrectByName(name, "Sales", dateDBCM);

			name = "Reported";
			CorrectByName(name, "EPS", dateDBCM);
			CorrectByName(name, "Sales", dateDBCM);

			name = "SurpriseDollar";
			CorrectByName(name, "EPS", dateDBCM);
			CorrectByName(name, "Sales", dateDBCM);

			name = "SurprisePers";
			CorrectByName(name, "EPS", dateDBCM);
			CorrectByName(name, "Sales", dateDBCM);

			linkedStep.FinishStep();
		}
		//==========================================================================================
		private void CorrectByName(string name, string extend, string dateDBCM) {
			// wichCell holds the displayed surprise rows, and wichCell2 holds the DBCM rows whose
			// values overwrite them at the end.
			string wichCell="Surprise" + extend;
			string wichCell2=extend + "SurpriseDBCM";
			// Rows are reordered only when a DBCM date exists and differs from the newest date in
			// the response.
			if (dateDBCM != string.Empty) {
				string dateInResponseStr = string.Empty;
				DataRow[] responseDateLine = requestManager.GetResponseByKey(wichCell, name, null, null, "D");
				if (responseDateLine.Length != 0) {
					dateInResponseStr = string.Copy((string)responseDateLine[0]["value"]);
					// Worked example: date rows ["20240412","20240115"] with dateDBCM "20240503"
					// become ["20240503","20240412","20240115"], and value rows [1.2,0.9] become
					// ["N/A",1.2,0.9]. Every row shifts down by one, and a placeholder leads the
					// list.
					if (dateInResponseStr != dateDBCM) {
						//We should change response by moving line with ReportDate == dateDBCM to the first place in response
						//and by moving line with ReportDate == dateInResponseStr to ReportDate == (n/a)
						List<DataRow> linesStayInTable = new List<DataRow>();
						List<DataRow> linesMoveToDifferentTable = new List<DataRow>();
						// At least one "V" row must exist here, because element 0 is read without
						// a length check.
						DataRow[] responseRealValues = requestManager.GetResponseByKey(wichCell, name, null, null, "V");
						DataRow dr;
						int i = 0;
						//Adding new line in linesStayInTable to respond date; 
						dr = responseDateLine[0].Table.NewRow();
						object[] itemValues = new object[responseDateLine[0].ItemArray.Length];
						for (i = 0; i < responseDateLine[0].ItemArray.Length; i++) {
							itemValues[i] = string.Copy((string)responseDateLine[0].ItemArray[i]);
						}
						dr.ItemArray = itemValues;
						dr["value"] = dateDBCM;
						linesStayInTable.Add(dr);
						//Adding new line in linesMoveToDifferentTable to response real value; 
						dr = responseRealValues[0].Table.NewRow();
						itemValues = new object[responseRealValues[0].ItemArray.Length];
						for (i = 0; i < responseRealValues[0].ItemArray.Length; i++) {
							itemValues[i] = string.Copy((string)responseRealValues[0].ItemArray[i]);
						}
						dr.ItemArray = itemValues;
						dr["value"] = "N/A";
						linesMoveToDifferentTable.Add(dr);
						//Moving date
						i = 0;
						DataTable tableStayInTable = responseDateLine[0].Table;
						// BeginLoadData suspends notifications and constraint checks on the date
						// table until EndLoadData is called.
						tableStayInTable.BeginLoadData();
						i = 0;
						// Each old date row is cloned into the list and then removed from its
						// table. The clones are added back after the new leading row, which keeps
						// their relative order.
						for (; i < responseDateLine.Length; i++) {
							dr = tableStayInTable.NewRow();
							itemValues = new object[responseDateLine[i].ItemArray.Length];
							for (int j = 0; j < responseDateLine[i].ItemArray.Length; j++) {
								itemValues[j] = string.Copy((string)responseDateLine[i].ItemArray[j]);
							}
							dr.ItemArray = itemValues;
							linesStayInTable.Add(dr);
							tableStayInTable.Rows.Remove(responseDateLine[i]);
						}
						//Moving Real Values
						DataTable tableMoveToDifferentTable = responseRealValues[0].Table;
						i = 0;
						// The value rows get the same clone, remove and re-add treatment, so their
						// index pairing with the date rows stays shifted by one.
						for (; i < responseRealValues.Length; i++) {
							dr = tableMoveToDifferentTable.NewRow();
							itemValues = new object[responseRealValues[i].ItemArray.Length];
							for (int j = 0; j < responseRealValues[i].ItemArray.Length; j++) {
								itemValues[j] = string.Copy((string)responseRealValues[i].ItemArray[j]);
							}
							dr.ItemArray = itemValues;
							linesMoveToDifferentTable.Add(dr);
							tableMoveToDifferentTable.Rows.Remove(responseRealValues[i]);
						}
						i = 0;
						// The rows are appended in list order, leading row first, at the end of
						// each table.
						for (; i < linesStayInTable.Count; i++) {
							tableStayInTable.Rows.Add(linesStayInTable[i]);
						}
						i = 0;
						for (; i < linesMoveToDifferentTable.Count; i++) {
							tableMoveToDifferentTable.Rows.Add(linesMoveToDifferentTable[i]);
						}
						tableStayInTable.EndLoadData();
						// AcceptChanges is called on the date table, so its removals and additions
						// are committed as unchanged rows.
						tableStayInTable.AcceptChanges();

					}
				}
			}
			// The lookups are repeated after any reordering, so that the DBCM values overwrite the
			// rows in their new order.
			DataRow[] responseRealValuesSecond = requestManager.GetResponseByKey(wichCell, name, null, null, "V");
			DataRow[] responseRealValues2 = requestManager.GetResponseByKey(wichCell2, name, null, null, "V");

			if (responseRealValuesSecond.Length != 0 && responseRealValues2.Length != 0) {
				// The loop is bounded by the DBCM row count. The surprise list must have at least
				// as many rows, or indexing throws.
				for (int i = 0; i < responseRealValues2.Length; i++) {
					responseRealValuesSecond[i]["value"] = string.Copy((string)responseRealValues2[i]["value"]);
				}
			}

		}
		//==========================================================================================
		#endregion
		//==================================================
		#region Prepering spead


		private void MarkData(string name, string type, string extend) {
			// There are four pages of seven columns, C through I, so at most 28 rows are
			// positioned. Any rows beyond that keep their old fields.
			int intoSpread = 4;
			char[] chars = new char[] { 'C', 'D', 'E', 'F', 'G', 'H', 'I' };

			string wichCell = "Surprise" + extend;
			DataRow[] response = requestManager.GetResponseByKey(wichCell, name, null, null, type);

			if (response.Length == 0)
				return;
			int rowIndex = 0;

			for (int pageN = 1; pageN <= intoSpread; pageN++) {
				for (int i = chars.Length - 1; i >= 0; i--) {
					// Worked example: on page 1, i=6 ('I') gives "#1" and i=0 ('C') gives "#7". On
					// page 2, 'I' gives "#8". On page 4, 'C' gives "#28". Row k therefore always
					// gets "#(k+1)".
					int powI = 7 - i + (pageN - 1) * 7;
					if (powI > 4*7)
						break;
					string order = string.Format("#{0}", powI);
					response[rowIndex]["date"] = order;
					// The group key names the page, for example "SurpriseEPS2". FillSpread uses
					// that key to fetch one page.
					response[rowIndex]["grpKey"] = wichCell + pageN.ToString();
					// Only the column letter is replaced, and the row number is kept. For example,
					// "B3" becomes "I3".
					response[rowIndex]["tkrCell"] = chars[i].ToString() + ((string)response[rowIndex]["tkrCell"]).Substring(1);

					// The method stops as soon as the last response row has been placed.
					if (rowIndex < response.Length - 1) {
						rowIndex++;
					} else {
						return;
					}
				}
			}
		}

		//==========================================================================================
		private void FillSpread(int pageNumber, string extend, FpSpread fpSpread) {
			// Old cells are cleared before the new ones are written. Layout stays suspended until
			// ResumeLayout at the end.
			ClearSpread(fpSpread);
			fpSpread.SuspendLayout();
			string value = null;
			string customFormat = null;
			string date = null;
			string name = null;
			string date2 = null;
			string type = null;
			int cookiesNumber = -1;
			int row = -1;
			string cellByTicker = null;
			int tableRow = 0;

			bool dateIsSelected = false;


			// The year-1 date and -9999.0 are sentinels for "no value". The per-column arrays
			// start filled with them.
			DateTime noSelectedDate = new DateTime(1, 1, 1);
			DateTime[] reportDatesByPage = new DateTime[7];
			double[] dollarSurpriseByPage = new double[7];
			double[] percentSurpriseByPage = new double[7];
			for (int i = 0; i < reportDatesByPage.Length; i++) {
				reportDatesByPage[i] = noSelectedDate;
			}
			for (int i = 0; i < dollarSurpriseByPage.Length; i++) {
				dollarSurpriseByPage[i] = -9999.0;
			}
			for (int i = 0; i < percentSurpriseByPage.Length; i++) {
				percentSurpriseByPage[i] = -9999.0;
			}
			int changePage = -1;
			string tkrCell = string.Empty;


			// Matches the group key written by MarkData, for example "SurpriseSales3".
			string wichCell = "Surprise" + extend+ pageNumber.ToString();
			// No name or type filter is applied, so both date ("D") and value ("V") rows of the
			// page arrive here.
			DataRow[] response = requestManager.GetResponseByKey(wichCell, null, null, null, null);



			// Impacts are indexed by the position of each ReportDate value row on this page, at
			// most seven of them.
			double[] impactsDollar = CalculateImpactsDollar(requestManager.GetResponseByKey(wichCell, "ReportDate", null, null, "V"),
																		requestManager.GetResponseByKey("DailyPrice", null, null, null, "D"),
																		requestManager.GetResponseByKey("DailyPrice", null, null, null, "V"));
			double[] impactsPercent = CalculateImpactsPercent(requestManager.GetResponseByKey(wichCell, "ReportDate", null, null, "V"),
																		requestManager.GetResponseByKey("DailyPrice", null, null, null, "D"),
																		requestManager.GetResponseByKey("DailyPrice", null, null, null, "V"));
			// The sheet is editable only while it is being filled. The end of the method sets it
			// back to ReadOnly.
			fpSpread.Sheets[0].OperationMode = OperationMode.Normal;
			for (int i = response.Length - 1; i >= 0; i--) {
				dateIsSelected = false;
				tkrCell = (string)response[i]["tkrCell"];
				if (tkrCell == "")
					continue;
				value = (string)response[i]["value"];
				customFormat = (string)response[i]["frm"];

				name = (string)response[i]["name"];
				date2 = (string)response[i]["date"];

				type = (string)response[i]["type"];
				DateTime cellDate = DateTime.Now;
				DateTime forOutPut = DateTime.Now;
				changePage = -1;
				if (date2.IndexOf('#') != -1) {
					// The "#n" order becomes a zero-based column slot within the page. For
					// example, "#9" gives (9-1)%7 = 1. A row without "#" keeps -1, and the
					// per-page array writes below would then be out of range.
					changePage = (Convert.ToInt32(date2.Substring(1)) - 1) % 7;
					if (tableRow != changePage) {
						tableRow = changePage;
					}
				}
				// Any text containing ERROR or N/A, in any case, is normalized to "N/A" and dated
				// with the sentinel.
				if (value.IndexOf("ERROR", StringComparison.OrdinalIgnoreCase) != -1 ||
					 value.IndexOf("N/A", StringComparison.OrdinalIgnoreCase) != -1) {
					value = "N/A";
					cellDate = noSelectedDate;
					forOutPut = noSelectedDate;
				}

				row = Convert.ToInt32(tkrCell.Substring(1));
				row--;
				cellByTicker = tkrCell.Substring(0, 1);
				cookiesNumber = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(cellByTicker);

				date = null;

				if (value.IndexOf("N/A", StringComparison.OrdinalIgnoreCase) == -1 &&
					 value.IndexOf("ERROR", StringComparison.OrdinalIgnoreCase) == -1) {
					//-------------------------------------------------
					//Correction data and custom format for the dates___
					//case of pages no need a date
					if (String.CompareOrdinal(name, "ReportDate") == 0 && String.CompareOrdinal(type, "V") == 0 && value.Length == 8) {
						dateIsSelected = true;
						customFormat = "MM/dd";
						DateTime d = Convert.ToDateTime(value.Substring(4, 2) + "/" + value.Substring(6, 2) + "/" + value.Substring(0, 4), System.Globalization.CultureInfo.InvariantCulture);
						cellDate = d;
						value = d.ToString(customFormat);
						// The cell is switched to text so that the formatted string is not
						// reinterpreted by a numeric or date cell type.
						if (!(fpSpread.Sheets[0].Cells[row, cookiesNumber].CellType is TextCellType)) {
							fpSpread.Sheets[0].Cells[row, cookiesNumber].CellType = new TextCellType();
						}
					}
					// These numeric fields are reformatted with the row's own "frm" pattern. A
					// value that fails validation becomes "N/A".
					if (String.CompareOrdinal(name, "EstConsensus") == 0 ||
						 String.CompareOrdinal(name, "Reported") == 0 || String.CompareOrdinal(name, "SurpriseDollar") == 0) {
						if (CommonFunctions.ValidateValue(value))
							value = Convert.ToDouble(value).ToString(customFormat);
						else
							value = "N/A";
					}
					// A "Month/Year" value is split: the month abbreviation goes in the cell, and
					// the year goes in the cell below (row+1).
					if (customFormat == "Month/Year") {
						if (CommonFunctions.ValidateDate(value)) {
							forOutPut = Convert.ToDateTime(value);
							value = forOutPut.ToString("MMM");
							date = forOutPut.ToString("yyyy");
							if (!(fpSpread.Sheets[0].Cells[row, cookiesNumber].CellType is TextCellType)) {
								fpSpread.Sheets[0].Cells[row, cookiesNumber].CellType = new TextCellType();
							}
						} else {
							value = "N/A";
							date = null;
							// An invalid report date clears that column's date slot and writes
							// "N/A" to the date row 6. The continue skips the rest of the
							// processing for this row.
							if (String.CompareOrdinal(name, "ReportDate") == 0 && String.CompareOrdinal(type, "V") == 0) {
								reportDatesByPage[changePage] = noSelectedDate;
								fpSpread.Sheets[0].Cells[6, cookiesNumber].Value = value;
								continue;
							} else {
								// A percent cell is switched to text before "N/A" is written, so
								// the text is not forced into a percent cell type.
								if (fpSpread.Sheets[0].Cells[row, cookiesNumber].CellType is PercentCellType) {
									fpSpread.Sheets[0].Cells[row, cookiesNumber].CellType = new TextCellType();
								}
								fpSpread.Sheets[0].Cells[row, cookiesNumber].Value = value;
								continue;
							}
						}
					}
					// The '%' is removed from the format because the .NET '%' specifier would
					// multiply the value by 100.
					if (customFormat.IndexOf('%') != -1) {
						if (CommonFunctions.ValidateValue(value))
							value = Convert.ToDouble(value).ToString(customFormat.Replace("%", string.Empty));
						else
							value = "N/A";

						fpSpread.Sheets[0].Cells[row, cookiesNumber].Value = string.Format("{0}", value);
					} else if (!dateIsSelected) {
						fpSpread.Sheets[0].Cells[row, cookiesNumber].Value = value;
					} else {
						// Report dates go to the fixed date row 6 rather than to their tkrCell
						// row.
						fpSpread.Sheets[0].Cells[6, cookiesNumber].Value = value;
					}
					if (date != null) {
						fpSpread.Sheets[0].Cells[row + 1, cookiesNumber].Value = date;
					}
					// The page-level arrays record values per column slot. By this point the value
					// has already been formatted as display text.
					switch (name) {
						case "ReportDate": {
								if (String.CompareOrdinal(type, "V") == 0) {
									reportDatesByPage[changePage] = cellDate;
								}
							}
							break;

						case "SurpriseDollar": {
								if (CommonFunctions.ValidateValue(value)) {
									dollarSurpriseByPage[changePage] = Convert.ToDouble(value);
								}
							}
							break;

						case "SurprisePers": {
								if (CommonFunctions.ValidateValue(value)) {
									percentSurpriseByPage[changePage] = Convert.ToDouble(value);
								}
							}
							break;

						default:
							break;
					}
				} else {
					//The case of non-defind value
					if (String.CompareOrdinal(name, "ReportDate") == 0 && String.CompareOrdinal(type, "V") == 0) {
						reportDatesByPage[changePage] = noSelectedDate;
						fpSpread.Sheets[0].Cells[6, cookiesNumber].Value = value;
					} else {
						if (fpSpread.Sheets[0].Cells[row, cookiesNumber].CellType is PercentCellType) {
							fpSpread.Sheets[0].Cells[row, cookiesNumber].CellType = new TextCellType();
						}
						fpSpread.Sheets[0].Cells[row, cookiesNumber].Value = value;
					}
				}
			}

			// Impact index i goes to column 8-i, so index 0 lands in column I, matching MarkData's
			// first row. A value is written only where row 1 of that column in fpSpread1 has
			// non-blank text.
			for (int i = 0; i < impactsDollar.Length; i++) {
				string tst = fpSpread1.Sheets[0].GetText(1, 8 - i);

				if (tst != null && tst.Trim().Length != 0) {
					if (impactsDollar[i] != -9999.0) {
						// The dollar impact goes to row 7 and the percent impact to row 8. The
						// sentinel -9999.0 is shown as "N/A".
						fpSpread.Sheets[0].Cells[7, 8 - i].Value = impactsDollar[i].ToString("#0.00");
					} else {
						fpSpread.Sheets[0].Cells[7, 8 - i].Value = "N/A";
					}
				}
			}
			for (int i = 0; i < impactsPercent.Length; i++) {
				string tst = fpSpread1.Sheets[0].GetText(1, 8 - i);

				if (tst != null && tst.Trim().Length != 0) {
					if (impactsPercent[i] != -9999.0) {
						fpSpread.Sheets[0].Cells[8, 8 - i].Value = string.Format("{0}", impactsPercent[i].ToString("#0.00"));
					} else {
						fpSpread.Sheets[0].Cells[8, 8 - i].Value = "N/A";
					}
				}
			}
			fpSpread.Sheets[0].OperationMode = OperationMode.ReadOnly;
			fpSpread.ResumeLayout(true);
		}
		//==========================================================================================
		double[] CalculateImpactsDollar(DataRow[] response, DataRow[] linesDateOfPrice, DataRow[] linesValueOfPrice) {
			// Each slot starts at the -9999.0 sentinel, which FillSpread shows as "N/A".
			double[] responsePresentation = new double[7];
			for (int i = 0; i < 7; i++) {
				responsePresentation[i] = -9999.0;
			}
			int j = 0;
			int jCorrect = 0;
			string curDate = null;
			for (int i = 0; i < response.Length; i++) {
				curDate = (string)response[i]["value"];
				// Only eight-character values that pass ValidateValue are treated as yyyyMMdd
				// dates.
				if (curDate.Length == 8 && CommonFunctions.ValidateValue(curDate)) {
					// The date is converted to MM/dd/yy to match the price rows. For example,
					// "20240315" becomes "03/15/24", and the match is an exact ordinal string
					// comparison.
					string dateForAnalysis = curDate.Substring(4, 2) + "/" + curDate.Substring(6, 2) + "/" + curDate.Substring(2, 2);
					if (CommonFunctions.ValidateDate(dateForAnalysis)) {
						// The search resumes at the previous match. Report dates must therefore
						// appear in the same order as price dates, or a later report date
						// positioned earlier in the price list is not found.
						j = jCorrect;
						for (; j < linesDateOfPrice.Length; j++) {
							if (string.CompareOrdinal((string)linesDateOfPrice[j]["value"], dateForAnalysis) == 0) {
								// The impact is the price on the row before the report date minus
								// the price on the row after it. Date rows and value rows must
								// line up index for index, and a date at either end of the list
								// gets no impact.
								if (j - 1 >= 0 && j + 1 < linesValueOfPrice.Length && CommonFunctions.ValidateValue((string)linesValueOfPrice[j - 1]["value"]) && CommonFunctions.ValidateValue((string)linesValueOfPrice[j + 1]["value"])) {
									// Worked example: neighbouring prices of 52.50 and 50.00 give
									// an impact of 2.50.
									responsePresentation[i] = Convert.ToDouble(linesValueOfPrice[j - 1]["value"]) - Convert.ToDouble(linesValueOfPrice[j + 1]["value"]);
								}
								jCorrect = j;
								break;
							}
						}
					}
				}
			}
			return responsePresentation;
		}
		//==========================================================================================
		double[] CalculateImpactsPercent(DataRow[] response, DataRow[] linesDateOfPrice, DataRow[] linesValueOfPrice) {
			// The computation follows CalculateImpactsDollar: it uses the same sentinel, the same
			// date conversion and the same ordered search.
			double[] responsePresentation = new double[7];
			for (int i = 0; i < 7; i++) {
				responsePresentation[i] = -9999.0;
			}
			int j = 0;
			int jCorrect = 0;
			string curDate = null;
			for (int i = 0; i < response.Length; i++) {
				curDate = (string)response[i]["value"];
				if (curDate.Length == 8 && CommonFunctions.ValidateValue(curDate)) {
					string dateForAnalysis = curDate.Substring(4, 2) + "/" + curDate.Substring(6, 2) + "/" + curDate.Substring(2, 2);
					if (CommonFunctions.ValidateDate(dateForAnalysis)) {
						j = jCorrect;
						for (; j < linesDateOfPrice.Length; j++) {
							if (string.CompareOrdinal((string)linesDateOfPrice[j]["value"], dateForAnalysis) == 0) {
								if (j - 1 >= 0 && j + 1 < linesValueOfPrice.Length && CommonFunctions.ValidateValue((string)linesValueOfPrice[j - 1]["value"]) && CommonFunctions.ValidateValue((string)linesValueOfPrice[j + 1]["value"])) {
									// The difference is divided by the absolute price after the
									// report date. For example, 52.50 and 50.00 give
									// 100*2.50/50.00 = 5.00.
									responsePresentation[i] = 100.0 * (Convert.ToDouble(linesValueOfPrice[j - 1]["value"]) - Convert.ToDouble(linesValueOfPrice[j + 1]["value"])) / Math.Abs(Convert.ToDouble(linesValueOfPrice[j + 1]["value"]));
								}
								jCorrect = j;
								break;
							}
						}
					}
				}
			}
			return responsePresentation;
		}

		#endregion
		#region Pages Management
		//-------------------------------------
		private void hScrollBarPageManagement_Scroll(object sender, ScrollEventArgs e) {
			// The scroll value is inverted into a page number. For example, NewValue 4 gives page
			// 1 and NewValue 1 gives page 4.
			currentPageNumber = 5 - e.NewValue;
			// Both spreads always show the same page number, one for EPS and one for Sales.
			FillSpread(currentPageNumber, "EPS", fpSpread1);
			FillSpread(currentPageNumber, "Sales", fpSpread2);

		}
		#endregion
		//==========================================================================================
		private void splitContainer1_Resize(object sender, EventArgs e) {
			// The stored ratios are reapplied so the panes keep their proportions. splitContainer1
			// splits by height, while 2 and 3 split by width. Very short or collapsed containers
			// are left alone.
			if (splitContainer1.Height > 20 && !splitContainer1.Panel1Collapsed && !splitContainer1.Panel2Collapsed) {
				splitContainer1.SplitterDistance = (int)(splitContainer1.Height * spliter1RelativePosition);
			}
			if (splitContainer2.Height > 20 && !splitContainer2.Panel1Collapsed && !splitContainer2.Panel2Collapsed) {
				splitContainer2.SplitterDistance = (int)(splitContainer2.Width * spliter2RelativePosition);
			}

			if (splitContainer3.Height > 20 && !splitContainer3.Panel1Collapsed && !splitContainer3.Panel2Collapsed) {
				splitContainer3.SplitterDistance = (int)(splitContainer3.Width * spliter3RelativePosition);
			}

		}
		//==========================================================================================
		private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e) {
			// The splitter position is stored as a fraction of the container's height, so the
			// resize handler can restore it at any size.
			spliter1RelativePosition = Convert.ToDouble(splitContainer1.SplitterDistance) / (double)splitContainer1.Height;
		}
		//==========================================================================================
		private void splitContainer2_SplitterMoved(object sender, SplitterEventArgs e) {
			// splitContainer2 stores its fraction against width, matching how the resize handler
			// restores it.
			spliter2RelativePosition = Convert.ToDouble(splitContainer2.SplitterDistance) / (double)splitContainer2.Width;

		}
		//==========================================================================================
		private void splitContainer3_SplitterMoved(object sender, SplitterEventArgs e) {
			// splitContainer3 stores its fraction against width, matching how the resize handler
			// restores it.
			spliter3RelativePosition = Convert.ToDouble(splitContainer3.SplitterDistance) / (double)splitContainer3.Width;
		}
		//==========================================================================================
		#region ShowMore Logic
		/// <summary>
		/// Button "+" toolbar - call local navigation Explorer and response
		/// </summary>
		private void ToolbarsManager_ToolClick(object sender, ToolClickEventArgs e) {
			string key = null;

			key = e.Tool.Key;

			// Only tool key "1" is handled here. Clicks on other tools have no effect in this
			// handler.
			switch (key) {
				// +
				case "1":
					ShowMore(sender, e);
					break;
			}
		}
		//==========================================================================================
		/// <summary>
		/// Show detail panel for Tickers
		/// </summary>
		public void ShowMore(object sender, EventArgs e) {
			// Local Navigation
			if (mainForm != null) {
				// The dialog runs only when mainForm is set.
				ZrsLocalMap mapDialog = null;

				mapDialog = new ZrsLocalMap();

				// The dialog's explorer bar is built from the first three characters of
				// action.path. For example, a path "ABC…" uses "ABC".
				mainForm.navigationManagerForStockTickers.CreateLocalNavigationByPath(mapDialog.leftUltraExplorerBar, action.path.Substring(0, 3), true, whoI == whoIam.partOfCustomView, true);

				mapDialog.Init();

				// The current element is preselected in the dialog.
				mapDialog.currentKey = action.executeElementInd;

				// Only an OK result triggers a request, using the key chosen in the dialog.
				if (mapDialog.ShowDialog() == DialogResult.OK) {
					DoLocalRequest(mapDialog.key);
				}

				// The dialog is disposed whether or not a request was made.
				mapDialog.Dispose();
				mapDialog = null;
			}
		}
		#endregion
		//==========================================================================================
		#region Toolbar Logic
		//------------------------------
		private void CorrectButtonsCaptionsOnToolBar() {
			//In case mainForm == null component is not part of the final application
			if (mainForm != null && action != null) {
				// Tool "1" gets its tooltip from the same three-character path prefix that
				// ShowMore uses.
				ToolbarsManager.Toolbars[0].Tools["1"].SharedProps.ToolTipText = mainForm.navigationManagerForStockTickers.GetToolTipForLocalExplorer(action.path.Substring(0, 3));
			}

			if (action != null) {
				// Tool "2" shows the opposite surprise kind: on the EPS view its tooltip and image
				// offer Sales, and on the Sales view they offer EPS.
				switch (action.initStateKey) {
					case "EPSSurprise": {
							ToolbarsManager.Toolbars[0].Tools["2"].SharedProps.ToolTipText = "Sales Surprise";
							ToolbarsManager.Toolbars[0].Tools["2"].SharedProps.AppearancesSmall.Appearance.Image = 1;
							break;
						}
					case "SalesSurprise": {
							ToolbarsManager.Toolbars[0].Tools["2"].SharedProps.ToolTipText = "EPS Earnings Surprise";
							ToolbarsManager.Toolbars[0].Tools["2"].SharedProps.AppearancesSmall.Appearance.Image = 2;
							break;
						}
					default:
						break;
				}
			}

			if (whoI == whoIam.partOfReport) {
				// Inside a report, the "+" navigation tool is hidden.
				ToolbarsManager.Toolbars[0].Tools["1"].SharedProps.Visible = false;
			}

			//---------------------------
			if (this.minimumToolBarSize == -1) {
				// -1 means the size is not yet measured. It is computed once, from the toolbar
				// width plus a 10-pixel margin.
				this.minimumToolBarSize = ToolbarsManager.Toolbars[0].Width + 10;
			}
		}
		//------------------------------
		private void SetToolbarOnPlace() {
			//No buttons on to form
			if (whoI == whoIam.partOfReport) {
				// Inside a report, the toolbar is always docked on top, regardless of the user
				// setting.
				ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Top;
				return;
			}

			//=================================================
			//Initial Setup=====================================
			switch ((ActionbuttonsOnPage)Settings.Default.ActionbuttonsOnPage) {
				case ActionbuttonsOnPage.onTop: {
						ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Top;
						break;
					}
				case ActionbuttonsOnPage.onRight: {
						ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Right;
						break;
					}
				default: {
						// Any setting value other than onTop or onRight docks the toolbar on the
						// right.
						ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Right;
						break;
					}
			}
			//===================================================
		}
		#endregion
		//==========================================================================================
		//Make tickers request
		private void DoLocalRequest(string key) {
			// The wait cursor covers the request. Inside an application or a custom view, the
			// default cursor is restored afterwards.
			this.Cursor = Cursors.WaitCursor;
			//In case we are part of application
			if (whoI == whoIam.partOfApplication) {
				//Navigate through explorer
				if (key.Length > 10) {
					mainForm.DisplayContextByGuid(key);
				} else {
					mainForm.DisplayContext(key);
				}
			}
			//We are part of the Full page through the customView  - do request through CVControl;
			else if (whoI == whoIam.partOfCustomView || whoI == whoIam.partOfCustomViewOnDesignTime) {
				CustomViewHolderControl customView = customHolder;
				if (customView != null) {
					// The visibility of the four panels is passed along so the custom view can
					// reproduce the current layout.
					bool top1Visible = leftTopPanel.Visible;
					bool top2Visible = rightTopPanel.Visible;
					bool bottom1Visible = leftBottomPanel.Visible;
					bool bottom2Visible = rightBottomPanel.Visible;
					customView.DoLocalRequest(this, key, top1Visible, top2Visible, bottom1Visible, bottom2Visible);
				}
			}
			this.Cursor = Cursors.Default;
		}
		//==========================================================================================
		//=========================================
		//=========================================
		private void fpSpread2_Resize(object sender, EventArgs e) {
			//horziontal scroll size must be equal sum of all cells size + size of all separator between cells + size of one separator between column header and cell
			CommonFunctions.AdjustSpreadHScrollSizeByHorizontalOrVertical(fpSpread2, 10, 10, resizeSpreadByHeight, resizeSpreadByWidth);
		}
		//==========================================================================================
		//=========================================
		private void ToolbarsManager_MouseLeaveElement(object sender, Infragistics.Win.UIElementEventArgs e) {
			// Both technical-level charts are repainted, children included, when the pointer
			// leaves a toolbar element.
			this.technicalLevelHolder1.topChart.Invalidate(true);
			this.technicalLevelHolder2.topChart.Invalidate(true);
		}
		//==========================================================================================
		//=========================================
		private void buttonTLZoom_Click(object sender, EventArgs e) {
			// ImageIndex doubles as the zoom state: 3 means normal and 4 means zoomed.
			if (buttonTLZoom.ImageIndex == 3) {
				buttonTLZoom.ImageIndex = 4;

				// Zooming the top-left pane hides the right pane of splitContainer2 and the bottom
				// of splitContainer1. While they are collapsed, the resize handler leaves those
				// splitters alone.
				this.splitContainer2.Panel2Collapsed = true;		 

				this.splitContainer1.Panel2Collapsed = true;		 

				toolTipDisplay.SetToolTip(this.buttonTLZoom, inMode);
			} else {
				buttonTLZoom.ImageIndex = 3;

				this.splitContainer2.Panel2Collapsed = false;

				this.splitContainer1.Panel2Collapsed = false;

				toolTipDisplay.SetToolTip(this.buttonTLZoom, outMode);
			}
		}
		//==========================================================================================
		//=========================================
		private void buttonBLZoom_Click(object sender, EventArgs e) {
			// ImageIndex doubles as the zoom state here too: 3 means normal and 4 means zoomed.
			if (buttonBLZoom.ImageIndex == 3) {
				buttonBLZoom.ImageIndex = 4;

				// Zooming the bottom-left pane hides the right pane of splitContainer3 and the top
				// of splitContainer1.
				this.splitContainer3.Panel2Collapsed = true;		 

				this.splitContainer1.Panel1Collapsed = true;		

				toolTipDisplay.SetToolTip(this.buttonBLZoom, inMode);
			} else {
				buttonBLZoom.ImageIndex = 3;

				this.splitContainer3.Panel2Collapsed = false;

				this.splitContainer1.Panel1Collapsed = false;

				toolTipDisplay.SetToolTip(this.buttonBLZoom, outMode);
			}
		}
		//==========================================================================================
		private void toolTipDisplay_Draw(object sender, DrawToolTipEventArgs e) {
			CommonFunctions.DrawToolTip(e);
		}
		//==========================================================================================
		//=========================================
		private void toolTipImage_Draw(object sender, DrawToolTipEventArgs e) {
			CommonFunctions.DrawImageToolTip(e);
		}
		//==========================================================================================
		private void toolTipImage_Popup(object sender, PopupEventArgs e) {
			// A fixed size is set before drawing, so DrawImageToolTip draws into a known area.
			e.ToolTipSize = new Size(173, 136);
		}
	}
}
