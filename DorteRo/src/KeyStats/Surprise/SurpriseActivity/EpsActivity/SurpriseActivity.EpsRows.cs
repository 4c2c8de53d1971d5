/*
 * Fills sheet 0 of fpSpread_EPS_Guide with one row per company record, where each record is a
 * comma-delimited string. FillRowsEps first passes the records to PrepareSortingTableEps. It then
 * reads them back from dataSort, ordered by the chosen column and direction, and marks that
 * column's header in row 3. Each non-blank record's field indexes map to fixed grid columns, with
 * formatting and red/green coloring; a record with field 18 also takes the row below for a text
 * line. Records that contain calcPartEPS also get four derived ratios, which overwrite grid cells
 * and replace the token in the stored record.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Newtonsoft.Json;
using Infragistics.Win.UltraWinDock;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace DorteRo.KeyStats.Surprise.SurpriseActivity.EpsActivity
{
	public partial class SurpriseActivity : DorteRo.BaseControls.BaseHolderControl
	{
		/// <summary>
		/// The display order comes from dataSort, not from the order of companysActivity, and that
		/// same reordered array is what companysEPSActivity ends up holding.
		/// </summary>
		private void FillRowsEps(string[] companysActivity)
		{
			// Runs before dataSort is queried below, because the rows shown are read back from
			// that table's Value column rather than from companysActivity.
			this.PrepareSortingTableEps(companysActivity);

			string[] NewcompanysActivity = null;

			DataRow[] foundRows = null;
			// Header captions sit in row 3. The sorted column gets up appended when direction is
			// exactly " ASC " (spaces included) and down for any other value, and its text turns
			// blue.
			string columnCaption = (string)fpSpread_EPS_Guide.Sheets[0].Cells[3, sortByColumn].Value;
			fpSpread_EPS_Guide.Sheets[0].Cells[3, sortByColumn].Value = direction == " ASC " ? columnCaption + up : columnCaption + down;
			fpSpread_EPS_Guide.Sheets[0].Cells[3, sortByColumn].ForeColor = Color.Blue;
			// Records which header now carries the sort marker.
			prevSortByColumn = sortByColumn;

			object[] objValues = null;
			
				// Columns 0, 1, 2, 4 and 5 are filled from fields 0, 1, 2, 16 and 3 below (time,
				// company name, text, grade, report date), so they order on SortString; every
				// other column orders on SortDouble.
				if (sortByColumn <= 2 || sortByColumn == 4 || sortByColumn == 5)
				{
                    // The empty filter selects every row of dataSort; only the sort expression
                    // narrows nothing and sets the order.
                    foundRows = dataSort.Select("", " SortString " + direction);
                    var SortString = foundRows.Select(rowS => rowS["Value"]);
					objValues = SortString.ToArray();
					NewcompanysActivity = new string[objValues.Length];

					for (int k = 0; k < NewcompanysActivity.Length; k++)
					{
						// Each Value is cast directly to string, so dataSort's Value column is
						// expected to hold the record strings.
						NewcompanysActivity[k] = (string)objValues[k];
					}

				}
				else
				{
					foundRows = dataSort.Select("", " SortDouble " + direction);

					var SortDouble = foundRows.Select(rowS => rowS["Value"]);
					objValues = SortDouble.ToArray();
					NewcompanysActivity = new string[objValues.Length];

					for (int k = 0; k < NewcompanysActivity.Length; k++)
					{
						NewcompanysActivity[k] = (string)objValues[k];
					}
				}
				// The field now refers to the same array as NewcompanysActivity, so the Replace at
				// the end of each record updates what companysEPSActivity holds.
				companysEPSActivity = NewcompanysActivity;
			// Row 3 is the header row, and rowNumber is increased before each non-blank record is
			// written, so the first record lands on row 4.
			int rowNumber = 3;
			// Set by field 18, which writes into rowNumber + 1; the next record then steps one row
			// further so that text line is not overwritten, and this happens even if that next
			// record is blank.
			bool specialThreadRow = false;
			for (int i = 0; i < NewcompanysActivity.Length; i++)
			{
				if (specialThreadRow)
				{ rowNumber++; specialThreadRow = false; }
				// Every numeric holder restarts as NaN for each record. NaN later means the field
				// was absent, blank or unparseable, and it blocks every derived ratio that depends
				// on that field.
				double EPS_YR_TO_YR = Double.NaN;
				double EPS_YR_TO_PCHG = Double.NaN;
				double SUE_EPS = Double.NaN;
				double SUE_Q1EPS = Double.NaN;
				double EXP_SURP_PERCENT_F1 = Double.NaN;
				double EXP_SURP_PERCENT_Q1 = Double.NaN;
				double EPS_VALUE_FOR_CURR_QTR_TO_T1 = Double.NaN;
				double EXP_SURP_PERCENT_F2 = Double.NaN;
				double SUE_F1EPS = Double.NaN;
				double SUE_F2EPS = Double.NaN;
				double CALC_EPS_YR_TO_YR = Double.NaN;
				double CALC_SUE_EPS = Double.NaN;
				double CALC_SUE_F1EPS = Double.NaN;
				double newSurpriseEPS_SUE_Q2 = Double.NaN;
				double newSurpriseEPS_SUE_F2 = Double.NaN;
				double newSurpriseEPS_EXP_SURP_PERCENT_Q2 = Double.NaN;
				double newSurpriseEPS_EXP_SURP_PERCENT_F2 = Double.NaN;
				string Date_Field = string.Empty;

				// Blank or whitespace-only records take no grid row.
				if (NewcompanysActivity[i].Trim().Length != 0)
				{
					rowNumber++;
					// Field j of the record goes to a fixed grid column in the switch. Indexes
					// without a case are not shown, except 22 and 37, which cases 21 and 36 read
					// as the second value of a pair.
					string[] parts = GetCommaDelimiterFields(NewcompanysActivity[i]);
					// Shared scratch value for the parses in every case; cases reset it or let
					// TryParse overwrite it.
					double result = 0;
					string companyName = null;
					for (int j = 0; j < parts.Length; j++)
					{
						switch (j)
						{
							case 0: fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 0].HorizontalAlignment = CellHorizontalAlignment.Center;
								// A 4-character time such as "0930" is shown as "09:30". Otherwise
								// only bto, dmt or amc, in any letter case, is shown, trimmed but
								// with its case kept, and any other value leaves the cell as it
								// was.
								if (parts[j].Trim().Length == 4)
								{
									string hourS = parts[j].Trim().Substring(0, 2) + ":" + parts[j].Trim().Substring(2, 2);
									fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 0].Value = hourS;
								}
								else
								{
									if (parts[j].ToLower().Trim() == "bto" || parts[j].ToLower().Trim() == "dmt" || parts[j].ToLower().Trim() == "amc")
										fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 0].Value = parts[j].Trim();
								}
								break;
							// Quotes are stripped and the result trimmed; column 1 is always blue.
							case 1: companyName = parts[j].Replace("\"", "").Trim();
									fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 1].Value = companyName;
								fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 1].ForeColor = Color.Blue;
								break;
							case 2:
										fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 2].Value = parts[j].Replace("\"", "");
								break;
							// Field 3 goes to column 5 as two 2-character pieces swapped around a
							// slash, so "0412" shows as "12/04". A 6-character "240412" drops its
							// first two characters and also shows as "12/04".
							case 3: if (parts[j].Trim().Length == 4)
								{
									fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 5].HorizontalAlignment = CellHorizontalAlignment.Center;
									string reportDate = parts[j].Trim().Substring(2, 2) + "/" + parts[j].Trim().Substring(0, 2);
									fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 5].Value = reportDate;
								}
								else
								{
									// Any other length moves on to the next field without setting
									// column 5 or its alignment; continue acts like break here
									// because nothing follows the switch in the loop.
									if (parts[j].Trim().Length == 6)
									{
										fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 5].HorizontalAlignment = CellHorizontalAlignment.Center;
										string reportDate = parts[j].Trim().Substring(4, 2) + "/" + parts[j].Trim().Substring(2, 2);
										fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 5].Value = reportDate;
									}
									else
										continue;
								}
								break;
							case 4: fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 8].HorizontalAlignment = CellHorizontalAlignment.Right;
								if (parts[j].Trim() != "")
								{
									fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 8].Value = FormatValue(parts[j], 2, 4);
									// EPS_YR_TO_YR is only set when FormatValue returns non-empty
									// text, and it is the raw field that is converted, not the
									// formatted text.
									if ((string)fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 8].Value != "")
										EPS_YR_TO_YR = Convert.ToDouble(parts[j]);
								}
								break;
							case 5: fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 7].HorizontalAlignment = CellHorizontalAlignment.Right;
								if (parts[j].Trim() != "")
								{
									fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 7].Value = FormatValue(parts[j], 2, 4);
									if ((string)fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 7].Value != "")
										EPS_YR_TO_PCHG = Convert.ToDouble(parts[j]);
								}
								break;
							// Field 6 is also parsed into EPS_VALUE_FOR_CURR_QTR_TO_T1, and its
							// sign sets the cell color.
							case 6: fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 13].HorizontalAlignment = CellHorizontalAlignment.Right;
								if (parts[j].Trim() != "")
								{
									fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 13].Value = FormatValue(parts[j], 1, 4);
									result = 0;
									if (double.TryParse(parts[j], out result))
									{ EPS_VALUE_FOR_CURR_QTR_TO_T1 = result;
										// Zero counts as non-negative and turns green, as in every
										// red/green check in this method.
										if (result < 0)
											fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 13].ForeColor = Color.Red;
										else
											fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 13].ForeColor = Color.Green;
									}
								}
								break;
							case 7: fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 9].HorizontalAlignment = CellHorizontalAlignment.Right;
								if (parts[j].Trim() != "")
								{
									fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 9].Value = FormatValue(parts[j], 2, 4);
									if ((string)fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 9].Value != "")
										SUE_EPS = Convert.ToDouble(parts[j]);
								}
								break;
							case 8: fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 6].HorizontalAlignment = CellHorizontalAlignment.Right;
								// Both a blank field and a literal "0" leave column 6 empty.
								if (parts[j].Trim() != "" && parts[j].Trim() != "0")
								{
									fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 6].Value = FormatValue(parts[j], 0, 4);
								}
								break;
							// Field 9 becomes SUE_F1EPS, the divisor of CALC_EPS_YR_TO_YR below.
							case 9: fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 10].HorizontalAlignment = CellHorizontalAlignment.Right;
								if (parts[j].Trim() != "")
								{
									fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 10].Value = FormatValue(parts[j], 2, 4);
									result = 0;
									if (double.TryParse(parts[j], out result))
										SUE_F1EPS = result;
								}
								break;
							case 16: fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 4].HorizontalAlignment = CellHorizontalAlignment.Center;
								fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 4].Value = parts[j].Trim();
								string grade = parts[j].Trim();
								// A and B show green, D and E show red, and anything else,
								// including C or an empty grade, shows black.
								switch (grade)
								{ case "A": case "B":
										fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 4].ForeColor = Color.Green;
										break;
									case "D": case "E":
										fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 4].ForeColor = Color.Red;
										break;
									default: fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 4].ForeColor = Color.Black;
										break;
								}
								break;
							case 17: fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 3].HorizontalAlignment = CellHorizontalAlignment.Right;
								if (parts[j].Trim() != "")
									fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 3].Value = FormatValue(parts[j], 0, 2);
								break;
							// Field 18 fills the row under the current record. Column 0 is
							// blanked, and the text in column 1 spans 8 columns when it is longer
							// than 70 characters, otherwise 4.
							case 18: fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 3].HorizontalAlignment = CellHorizontalAlignment.Right;
								fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber + 1, 0].Value = string.Empty;
								fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber + 1, 0].ColumnSpan = 1;

								if (parts[j].Trim().Length > 70)
									fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber + 1, 1].ColumnSpan = 8;
								else fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber + 1, 1].ColumnSpan = 4;

								fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber + 1, 1].Value = parts[j].Trim();
								fpSpread_EPS_Guide.Sheets[0].Cells.Get(rowNumber + 1, 1).Font = new Font("Arial", 9,
					FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
								// Set even when the text is empty, so the spare row is reserved
								// whenever the record reaches field 18.
								specialThreadRow = true;
								break;
							case 25:
									fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 14].HorizontalAlignment = CellHorizontalAlignment.Right;
								if (parts[j].Trim() != "")
								{
									fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 14].Value = FormatValue(parts[j], 2, 4);
									result = 0;
									if (double.TryParse(parts[j], out result))
										EXP_SURP_PERCENT_Q1 = result;
								}
								break;
							case 21:
								fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 15].HorizontalAlignment = CellHorizontalAlignment.Right;
								// Fields 21 and 22 form a pair shown in column 15. If both are
								// nonzero, the cell shows both values joined by " - " and the
								// result is their midpoint, so 1.10 and 1.30 give 1.20. If only
								// one is nonzero, that value is shown; if both are zero or
								// unparseable, the cell is left untouched.
								if (parts[j].Trim() != "" || parts[j + 1].Trim() != "")
								{
									result = 0;
									double double1 = 0;
									double double2 = 0;
									if (!double.TryParse(parts[j], out double1))
										double1 = 0;
									if (!double.TryParse(parts[j + 1], out double2))
										double2 = 0;
									if (double1 != 0 && double2 != 0)
									{
										result = (double1 + double2) / 2;
										fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 15].Value = FormatValue(double1.ToString(), 2, 0) + " - " + FormatValue(double2.ToString(), 2, 0);
									}
									else if (double1 == 0 && double2 != 0)
									{
										result = double2;
										fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 15].Value = FormatValue(result.ToString(), 2, 4);
											
									}
									else if (double1 != 0 && double2 == 0)
									{
										result = double1;
										fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 15].Value = FormatValue(result.ToString(), 2, 4);
									}
									
									// A result of 0 keeps the value NaN, which turns off the
									// fallback in case 26 and SUE_Q1EPS below.
									if (result != 0)
										newSurpriseEPS_EXP_SURP_PERCENT_Q2 = result;
								}
								break;
							// Case 26 runs after cases 21 and 25 because j only rises, so both
							// inputs of its fallback are already set for this record.
							case 26:
								fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 16].HorizontalAlignment = CellHorizontalAlignment.Right;
								if (parts[j].Trim() != "")
								{
									fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 16].Value = FormatValue(parts[j], 1, 4);
									result = 0;
									if (double.TryParse(parts[j], out result))
									{
										newSurpriseEPS_SUE_Q2 = result;
										if (result < 0)
											fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 16].ForeColor = Color.Red;
										else
											fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 16].ForeColor = Color.Green;
									}
								}
								else
								{
									// Either input still being NaN means its field was blank or
									// had no nonzero value, and column 16 then stays empty.
									if (!double.IsNaN(newSurpriseEPS_EXP_SURP_PERCENT_Q2) && !double.IsNaN(EXP_SURP_PERCENT_Q1))
									{
										// The fallback gives the percent change of the midpoint
										// over field 25. Example: midpoint 1.20 against 1.00 gives
										// 20.0. A field 25 of 0 leaves the cell as it was.
										if (Math.Abs(EXP_SURP_PERCENT_Q1) > 0.00001)
										{ newSurpriseEPS_SUE_Q2 = (newSurpriseEPS_EXP_SURP_PERCENT_Q2 - EXP_SURP_PERCENT_Q1) / Math.Abs(EXP_SURP_PERCENT_Q1) * 100;
											fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 16].Value = FormatValue(newSurpriseEPS_SUE_Q2.ToString(), 1, 4);
											if (newSurpriseEPS_SUE_Q2 < 0)
												fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 16].ForeColor = Color.Red;
											else
												fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 16].ForeColor = Color.Green;
										}

									}
								}
								break;
							case 27: fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 17].HorizontalAlignment = CellHorizontalAlignment.Right;
								if (parts[j].Trim() != "")
								{
									fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 17].Value = FormatValue(parts[j], 2, 4);
									// result is not reset first; TryParse writes 0 on failure
									// anyway, and only a successful parse is kept.
									if (double.TryParse(parts[j], out result))
										EXP_SURP_PERCENT_F1 = result;
								}
								break;
							// Fields 36 and 37 form the same midpoint pair as fields 21 and 22,
							// shown in column 20 and kept in newSurpriseEPS_EXP_SURP_PERCENT_F2.
							case 36:
								fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 20].HorizontalAlignment = CellHorizontalAlignment.Right;
								if (parts[j].Trim() != "" || parts[j + 1].Trim() != "")
								{
									result = 0;
									double double1 = 0;
									double double2 = 0;
									if (!double.TryParse(parts[j], out double1))
										double1 = 0;
									if (!double.TryParse(parts[j + 1], out double2))
										double2 = 0;
									if (double1 != 0 && double2 != 0)
									{
										result = (double1 + double2) / 2;
										fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 20].Value = FormatValue(double1.ToString(), 2, 0) + " - " + FormatValue(double2.ToString(), 2, 0);
									}
									else if (double1 == 0 && double2 != 0)
									{
										result = double2;
										fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 20].Value = FormatValue(result.ToString(), 2, 4);

									}
									else if (double1 != 0 && double2 == 0)
									{
										result = double1;
										fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 20].Value = FormatValue(result.ToString(), 2, 4);
									}

									if (result != 0)
										newSurpriseEPS_EXP_SURP_PERCENT_F2 = result;
								}
								break;
							case 40: fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 19].HorizontalAlignment = CellHorizontalAlignment.Right;
				// "999.000" is the text this method writes for a missing derived value, and fields
				// 40 and 51 to 54 skip it instead of showing it.
				if (parts[j].Trim() != "999.000")
								{
									fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 19].Value = FormatValue(parts[j], 2, 4);
									if (double.TryParse(parts[j], out result))
										EXP_SURP_PERCENT_F2 = result;
								}
								break;
							case 41:
								// Same pattern as case 26 for the F2 pair. The fallback is
								// (midpoint − field 40) / |field 40| × 100, so a midpoint of 2.20
								// against 2.00 gives 10.0, and fields 36, 37 and 40 are already
								// read by this point.
								fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 21].HorizontalAlignment = CellHorizontalAlignment.Right;
								if (parts[j].Trim() != "")
								{
									fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 21].Value = FormatValue(parts[j], 1, 4);
									result = 0;
									if (double.TryParse(parts[j], out result))
									{
										newSurpriseEPS_SUE_F2 = result;
										if (result < 0)
											fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 21].ForeColor = Color.Red;
										else
											fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 21].ForeColor = Color.Green;
									}
								}
								else
								{
									if (!double.IsNaN(newSurpriseEPS_EXP_SURP_PERCENT_F2) && !double.IsNaN(EXP_SURP_PERCENT_F2))
									{
										if (Math.Abs(EXP_SURP_PERCENT_F2) > 0.00001)
										{
											newSurpriseEPS_SUE_F2 = (newSurpriseEPS_EXP_SURP_PERCENT_F2 - EXP_SURP_PERCENT_F2) / Math.Abs(EXP_SURP_PERCENT_F2) * 100;
											fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 21].Value = FormatValue(newSurpriseEPS_SUE_F2.ToString(), 1, 4);
											if (newSurpriseEPS_SUE_F2 < 0)
												fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 21].ForeColor = Color.Red;
											else
												fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 21].ForeColor = Color.Green;
										}
									}
								}
								break;
							// The column comes from columnGUI_F1STD rather than a literal. The
							// value also becomes SUE_F2EPS, the divisor of CALC_SUE_F1EPS.
							case 42: fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, columnGUI_F1STD].HorizontalAlignment = CellHorizontalAlignment.Right;
								if (parts[j].Trim() != "")
								{
									fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, columnGUI_F1STD].Value = FormatValue(parts[j], 2, 4);
									if (double.TryParse(parts[j], out result))
										SUE_F2EPS = result;
								}
								break;
							// Fields 51 to 54 fill columns 11, 12, 18 and columnGUI_F1SUE, and the
							// derived ratios below may overwrite columns 11, 12 and 18.
							case 51: fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 11].HorizontalAlignment = CellHorizontalAlignment.Right;
								if (parts[j].Trim() != "999.000")
								{
									fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 11].Value = FormatValue(parts[j], 1, 2);
									result = 0;
									if (double.TryParse(parts[j], out result))
									{ if (result < 0)
											fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 11].ForeColor = Color.Red;
										else
											fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 11].ForeColor = Color.Green;
									}

								}
								break;
							case 52:fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 12].HorizontalAlignment = CellHorizontalAlignment.Right;
				if (parts[j].Trim() != "999.000")
								{
									fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 12].Value = FormatValue(parts[j], 2, 4);
									result = 0;
									if (double.TryParse(parts[j], out result))
									{
										if (result < 0)
											fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 12].ForeColor = Color.Red;
										else
											fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 12].ForeColor = Color.Green;
									}
								}
								break;
							case 53:fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 18].HorizontalAlignment = CellHorizontalAlignment.Right;
								if (parts[j].Trim() != "999.000")
								{
									fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 18].Value = FormatValue(parts[j], 2, 4);
									result = 0;
									if (double.TryParse(parts[j], out result))
									{
										if (result < 0)
											fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 18].ForeColor = Color.Red;
										else
											fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 18].ForeColor = Color.Green;
									}
								}
								break;
							case 54:fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, columnGUI_F1SUE].HorizontalAlignment = CellHorizontalAlignment.Right;
								if (parts[j].Trim() != "999.000")
								{
									fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, columnGUI_F1SUE].Value = FormatValue(parts[j], 2, 4);
									result = 0;
									if (double.TryParse(parts[j], out result))
									{
										if (result < 0)
											fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, columnGUI_F1SUE].ForeColor = Color.Red;
										else
											fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, columnGUI_F1SUE].ForeColor = Color.Green;
									}
								}
								break;
						} // switch

					}

					// companysEPSActivity[i] is the same record as NewcompanysActivity[i], and
					// only records containing the calcPartEPS token get derived ratios.
					if (companysEPSActivity[i].IndexOf(calcPartEPS) != -1)
					{
						String calcPart = null;
						StringBuilder sb = new StringBuilder();
						// Percent change of field 4 over field 9, so 1.10 against 1.00 gives 10.
						// Each ratio needs its inputs parsed (not NaN) and a divisor larger than
						// 0.00001 in size; otherwise it stays NaN.
						if (!Double.IsNaN(EPS_YR_TO_YR) && !Double.IsNaN(SUE_F1EPS) && Math.Abs(SUE_F1EPS) > 0.00001)
							CALC_EPS_YR_TO_YR = (EPS_YR_TO_YR - SUE_F1EPS) / Math.Abs(SUE_F1EPS) * 100;
						// (field 4 − field 5) divided by the signed field 7, so (1.10 − 1.00) /
						// 0.05 gives 2.
						if (!Double.IsNaN(EPS_YR_TO_YR) && !Double.IsNaN(EPS_YR_TO_PCHG) && !Double.IsNaN(SUE_EPS) && Math.Abs(SUE_EPS) > 0.00001)
							CALC_SUE_EPS = (EPS_YR_TO_YR - EPS_YR_TO_PCHG) / SUE_EPS;
						// (midpoint of fields 21 and 22 − field 25) / field 27; the size guard
						// checks the divisor, field 27.
						if (!Double.IsNaN(EXP_SURP_PERCENT_F1) && !Double.IsNaN(newSurpriseEPS_EXP_SURP_PERCENT_Q2) && !Double.IsNaN(EXP_SURP_PERCENT_Q1) && Math.Abs(EXP_SURP_PERCENT_F1) > 0.00001)
							SUE_Q1EPS = (newSurpriseEPS_EXP_SURP_PERCENT_Q2 - EXP_SURP_PERCENT_Q1) / EXP_SURP_PERCENT_F1;
						// (midpoint of fields 36 and 37 − field 40) / field 42, with field 42 as
						// the guarded divisor.
						if (!Double.IsNaN(SUE_F2EPS) && !Double.IsNaN(newSurpriseEPS_EXP_SURP_PERCENT_F2) && !Double.IsNaN(EXP_SURP_PERCENT_F2) && Math.Abs(SUE_F2EPS) > 0.00001)
							CALC_SUE_F1EPS = (newSurpriseEPS_EXP_SURP_PERCENT_F2 - EXP_SURP_PERCENT_F2) / SUE_F2EPS;


						// The four results are joined with commas in a fixed order, and "999.000"
						// takes the place of any that stayed NaN, giving for example
						// "10,2,999.000,999.000".
						sb.AppendFormat("{0}", !Double.IsNaN(CALC_EPS_YR_TO_YR) ? CALC_EPS_YR_TO_YR.ToString() : "999.000");
						sb.AppendFormat(",{0}", !Double.IsNaN(CALC_SUE_EPS) ? CALC_SUE_EPS.ToString() : "999.000");
						sb.AppendFormat(",{0}", !Double.IsNaN(SUE_Q1EPS) ? SUE_Q1EPS.ToString() : "999.000");
						sb.AppendFormat(",{0}", !Double.IsNaN(CALC_SUE_F1EPS) ? CALC_SUE_F1EPS.ToString() : "999.000");
						calcPart = sb.ToString();
						// Every occurrence of the token in the stored record is replaced, so
						// companysEPSActivity keeps the computed values after this call.
						companysEPSActivity[i] = companysEPSActivity[i].Replace(calcPartEPS, calcPart);
						// Computed ratios overwrite their cells with two decimals, so 10 shows as
						// "10.00" and -0.5 as "-0.50". A NaN ratio leaves whatever the record's
						// own field put there.
						if (!Double.IsNaN(CALC_EPS_YR_TO_YR))
						{
							fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 11].HorizontalAlignment = CellHorizontalAlignment.Right;
							fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 11].Value = CALC_EPS_YR_TO_YR.ToString("#0.00");
							if (CALC_EPS_YR_TO_YR < 0)
								fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 11].ForeColor = Color.Red;
							else
								fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 11].ForeColor = Color.Green;
						}
						if (!Double.IsNaN(CALC_SUE_EPS))
						{
							fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 12].HorizontalAlignment = CellHorizontalAlignment.Right;
							fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 12].Value = CALC_SUE_EPS.ToString("#0.00");
							if (CALC_SUE_EPS < 0)
								fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 12].ForeColor = Color.Red;
							else
								fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 12].ForeColor = Color.Green;
						}

						if (!Double.IsNaN(SUE_Q1EPS))
						{
							fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 18].HorizontalAlignment = CellHorizontalAlignment.Right;
							fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 18].Value = SUE_Q1EPS.ToString("#0.00");
							if (SUE_Q1EPS < 0)
								fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 18].ForeColor = Color.Red;
							else
								fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, 18].ForeColor = Color.Green;
						}
						// This cell is one column to the right of the one filled by field 42.
						if (!Double.IsNaN(CALC_SUE_F1EPS))
						{
							fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, columnGUI_F1STD+1].HorizontalAlignment = CellHorizontalAlignment.Right;
							fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, columnGUI_F1STD+1].Value = CALC_SUE_F1EPS.ToString("#0.00");
							if (CALC_SUE_F1EPS < 0)
								fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, columnGUI_F1STD+1].ForeColor = Color.Red;
							else
								fpSpread_EPS_Guide.Sheets[0].Cells[rowNumber, columnGUI_F1STD+1].ForeColor = Color.Green;
						}
					}
				}
			}
		}
	}

}
