/*
 * Fills the two key-stats grids from server response rows. Each row carries a spreadsheet-style
 * address in tkrCell, such as "C12", plus a value, a format and a transform key. FillSpread
 * formats each value, passing it through Transform when a key is given, and writes it to the top
 * grid for address rows 1-8 or the bottom grid for later rows. It then overwrites negative
 * valuation ratios with "NEG". The mouse handlers map bottom-grid cells to navigation keys passed
 * to DoLocalRequest. A right double-click shows the raw rows of the three request managers in a
 * dialog, using the same address arithmetic as FillSpread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DorteRo.BaseControls;
using DorteRo.commonGUI;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using DorteRo.KeyStats.KeyStatsCommon;


namespace DorteRo.KeyStats.KeyStatsCenter
{
	public partial class KeyStatsCenterHolderControl : BaseHolderControl
	{
		#region Private methods
		/// <summary>
		/// Collapses all response rows at one address into a single row that holds the median of
		/// their positive numeric values. defaultMetric picks the source: requestManagerMain's
		/// "KeyStatsCenter" rows, or requestManagerCustomMetric's "KeyStatsCenterCompare" rows. An
		/// empty match returns with nothing changed; if no value qualifies, every matched row is
		/// deleted.
		/// </summary>
		private void PrepareCustomMetricForPeerGroupByAddres(string adress, bool defaultMetric)
		{
			List<Double> valueOfMetricArray = new List<Double>();
			DataRow[] customMetricResponse = null;
			if (defaultMetric)
			{
				customMetricResponse = requestManagerMain.GetResponseByKey("KeyStatsCenter", null, null, adress, null);
			}
			else
			{
				customMetricResponse = requestManagerCustomMetric.GetResponseByKey("KeyStatsCenterCompare", null, null, adress, null);
			}

			if (customMetricResponse.Length == 0)
				return;
			for (int i = 0; i < customMetricResponse.Length; i++)
			{
				String value = (String)customMetricResponse[i]["value"];
				if (DorteRo.commonManagement.CommonFunctions.ValidateValue(value) && Convert.ToDouble(value) > 0)
				{
					valueOfMetricArray.Add(Convert.ToDouble(value));
				}
			}

			System.Array votes = System.Array.CreateInstance(typeof(Double), valueOfMetricArray.Count);
			votes = valueOfMetricArray.ToArray();
			// Sorted ascending so the middle element or elements give the median.
			System.Array.Sort(votes);
			Double median = 0;
			if (votes.Length != 0)
			{
				// Integer division makes Length / 2 * 2 differ from Length only for odd counts: 5
				// gives 4, so the middle index 2 is taken. For 4 values, e.g. [1, 3, 8, 10],
				// indices 1 and 2 are averaged: (3 + 8) / 2 = 5.5.
				if (votes.Length / 2 * 2 != votes.Length)
				{
					median = (Double)(votes.GetValue(votes.Length / 2));
				}
				else
				{
					median = ((Double)(votes.GetValue(votes.Length / 2 - 1)) + (Double)(votes.GetValue(votes.Length / 2))) / 2;
				}

				// The median goes into the first row as a string, and the other rows are deleted,
				// so exactly one row remains for the address.
				customMetricResponse[0]["value"] = median.ToString();

				for (int j = 1; j < customMetricResponse.Length; j++)
				{
					customMetricResponse[j].Delete();
				}
			}
			else
			{
				// No usable value: every row at the address is deleted rather than showing a
				// median of zero.
				for (int j = 0; j < customMetricResponse.Length; j++)
				{
					customMetricResponse[j].Delete();
				}
			}
		}
		
		/// <summary>
		/// Writes each response row into its grid cell and then runs the "NEG" pass over six
		/// valuation metrics. Because the try wraps the whole loop, one bad row stops the rows
		/// after it, and the report names that row's name, value and address.
		/// </summary>
		private void FillSpread(DataRow[] response)
		{
			// Company name of the current ticker; an empty name hides the description rows when
			// CoDesc comes back blank.
			string ticker = DorteRo.commonManagement.CommonFunctions.GetCompanyName(context.ticker, false);
			string svalue = null;
			string name = null;
			int iCol = -1;
			int iRow = -1;
			string tkrCell = string.Empty;
			string srvFrm = string.Empty;
			string frm = string.Empty;
			string trnsf = string.Empty;
			string surprise=string.Empty;
			string estimate=string.Empty;
			string cashflow=string.Empty;
			string book=string.Empty;
			string sales=string.Empty;
			string evebita=string.Empty;
			string tkrSurprise = string.Empty;
			string tkrEstimate = string.Empty;
			string tkrCashflow = string.Empty;
			string tkrBook = string.Empty;
			string tkrSales = string.Empty;
			string tkrEVEBITA = string.Empty;
			try
			{
				for (int i = 0; i < response.Length; i++)
				{
					tkrCell = (string)response[i]["tkrCell"];
					// Rows with no address have no cell to fill.
					if (tkrCell == "")
					{
						continue;
					}
					svalue = (string)response[i]["value"];
					srvFrm = (string)response[i]["srvFrm"];
					frm = (string)response[i]["frm"];
					trnsf = (string)response[i]["trnsf"];
					name = (string)response[i]["name"];
					// The raw values and addresses of these six metrics are kept for the "NEG"
					// pass after the loop; if a name repeats, its last row wins.
					if (name == "PE_LTM(SPAL)")//Surprise
					{
						surprise = svalue;
						tkrSurprise = tkrCell;
					}
					else if (name == "PEAnEst(SPAL)")//Estimate
					{
						estimate = svalue;
						tkrEstimate = tkrCell;
					}
					else if (name == "PCachFlow(SPAL)")//Cashflow
					{
						cashflow = svalue;
						tkrCashflow = tkrCell;
					}
					else if (name == "PBook(SPAL)")//Book
					{
						book = svalue;
						tkrBook = tkrCell;
					}
					else if (name == "PSales")//Sales
					{
						sales = svalue;
						tkrSales = tkrCell;
					}
					else if (name == "EVEBITDA")//EVEBITA
					{
						evebita = svalue;
						tkrEVEBITA = tkrCell;
					}


					// Empty values, and values containing "ERROR" in any case, display as "N/A"
					// with no format.
					if (svalue.Length == 0 || svalue.IndexOf("ERROR", StringComparison.OrdinalIgnoreCase) != -1)
					{
						frm = "";
						svalue = "N/A";
					}
					else
					{
						// With no explicit format, srvFrm chooses one: "1" gives a whole number
						// ("#0"), "2" one decimal ("#0.0"), and "3" no formatting. The format "Aw"
						// is also treated as no formatting.
						if(frm == "" || frm == null)
						{
							switch(srvFrm)
							{
								case "1":
									frm = "#0";
									break;
								case "2":
									frm = "#0.0";
									break;
								case "3":
									frm = "";
									break;
							}
						}
						else if(frm == "Aw")
						{
							frm = "";
						}
					}
					// The digits after the column letter are a 1-based row; e.g. "C12" gives iRow
					// 11 and iCol 2. Only uppercase A-Z map to a column.
					iRow = Convert.ToInt32(tkrCell.Substring(1));
					iRow --;

					iCol = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(tkrCell[0]);


					string formatValue = null;
					// The .NET "%" format multiplies by 100, so such values are divided by 100
					// first: a server value of 12.5 becomes 0.125 and displays "12.5%".
					bool compareCustom = (string.CompareOrdinal(frm, "#0.0%") == 0);
					// "N/A" values skip formatting, leaving formatValue null, so the cell is
					// cleared.
					if (svalue.IndexOf("N/A") == -1)
					{
						// Any transform key other than the two metric markers goes through
						// Transform with the zero-based row and column, before the bottom-grid
						// offset is applied.
						if (trnsf != string.Empty && trnsf.CompareTo("defaultMetric") != 0 && trnsf.CompareTo("customMetric") != 0)
						{
							formatValue = Transform(iRow, iCol, svalue, trnsf);
						}
						else if (frm.Length != 0)
						{
							// Non-numeric text under a numeric format is shown unchanged.
							if (DorteRo.commonManagement.CommonFunctions.ValidateValue(svalue))
							{
								if (!compareCustom)
								{
									formatValue = Convert.ToDouble(svalue).ToString(frm);
								}
								else
								{
									formatValue = (Convert.ToDouble(svalue) / 100).ToString(frm);
								}
							}
							else
							{
								formatValue = svalue;
							}
						}
						else
						{
							formatValue= svalue;
						}	
					}	
					
					// Address rows 1-8 (iRow 0-7) belong to the top grid.
					if (iRow < 8)
					{

						// A non-empty company description shows top rows 2-7. A blank one clears
						// their first column and keeps them visible only when a company name
						// exists and the main form is not in Composites mode.
						if (name != "CoDesc")
						{
							KeyStatsCentralFpSpreadTop.Sheets[0].Cells[iRow, iCol].Value = formatValue;
						}
						else
						{
							if (formatValue != null && formatValue.Trim().Length > 0)
							{
								KeyStatsCentralFpSpreadTop.Sheets[0].Cells[iRow, iCol].Value = formatValue;
								for (int index = 2; index < 8; index++)
								{
									KeyStatsCentralFpSpreadTop.Sheets[0].Rows[index].Visible = true;
								}
							}
							else
							{
								for (int index = 2; index < 8; index++)
								{
									KeyStatsCentralFpSpreadTop.Sheets[0].Rows[index].Visible = (ticker.Length > 0) && !(mainForm.navigationMode == MainForm.NavigationMode.Composites);
									KeyStatsCentralFpSpreadTop.Sheets[0].Cells[index, 0].Value = string.Empty;
								}
							}
						}
					}
					else
					{
						// Bottom-grid row = address row - 9; e.g. "B28" gives iRow 27, then 19.
						iRow = iRow - 8;
						KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[iRow, iCol].Value = formatValue;

						// For bottom rows 19-20 in columns 4 and 7, the metric's name is written
						// into the cell to its left, so those captions come from the response.
						if ((iRow == 19 || iRow == 20))
						{
							if ((iCol == 4 || iCol == 7))
							{
								name = (string)response[i]["name"];
								KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[iRow, iCol - 1].Value = name;
							}
						}
					}
				}

				// Negative trailing P/E shows as "NEG", and surprise is set to "NEG" so an
				// unavailable estimate can follow it. iRow > 8 restricts this to address rows 10
				// and later.
				if (surprise.Length != 0 && surprise.IndexOf("ERROR", StringComparison.OrdinalIgnoreCase) == -1)
				{
					iRow = Convert.ToInt32(tkrSurprise.Substring(1));
					iRow--;
					iCol = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(tkrSurprise[0]);

					if (surprise.IndexOf("N/A") == -1 && Convert.ToDouble(surprise) < 0 && iRow > 8)
					{
						iRow = iRow - 8;
						KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[iRow, iCol].Value = "NEG";
						surprise = "NEG";
					}
				}


				// A negative estimate shows "NEG". An "N/A" estimate also shows "NEG" when the
				// trailing P/E was already marked negative.
				if (estimate.Length != 0 &&estimate.IndexOf("ERROR", StringComparison.OrdinalIgnoreCase) == -1)
				{
					iRow = Convert.ToInt32(tkrEstimate.Substring(1));
					iRow--;
					iCol = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(tkrEstimate[0]);
					if (estimate.IndexOf("N/A") == -1)
					{
						if (Convert.ToDouble(estimate) < 0 && iRow > 8)
						{
							iRow = iRow - 8;
							KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[iRow, iCol].Value = "NEG";
						}
					}
					else
					{
						if (surprise == "NEG" && iRow > 8)
						{
							iRow = iRow - 8;
							KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[iRow, iCol].Value = "NEG";
						}
					}					
				}
	
				// The remaining four ratios follow the same rule: a numeric negative value at
				// address row 10 or later is replaced by "NEG"; "N/A" and "ERROR" values are left
				// as written.
				if (cashflow.Length != 0 && cashflow.IndexOf("ERROR", StringComparison.OrdinalIgnoreCase) == -1 && cashflow.IndexOf("N/A") == -1)
				{
					iRow = Convert.ToInt32(tkrCashflow.Substring(1));
					iRow--;
					iCol = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(tkrCashflow[0]);
					if (Convert.ToDouble(cashflow) < 0 && iRow > 8)
					{
						iRow = iRow - 8;
						KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[iRow, iCol].Value = "NEG";
					}
				}
				
							
				if (book.Length != 0 && book.IndexOf("ERROR", StringComparison.OrdinalIgnoreCase) == -1 && book.IndexOf("N/A") == -1)
				{
					iRow = Convert.ToInt32(tkrBook.Substring(1));
					iRow--;
					iCol = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(tkrBook[0]);
					if (Convert.ToDouble(book) < 0 && iRow > 8)
					{
						iRow = iRow - 8;
						KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[iRow, iCol].Value = "NEG";
					}
				}

				if (sales.Length != 0 && sales.IndexOf("ERROR", StringComparison.OrdinalIgnoreCase) == -1 && sales.IndexOf("N/A") == -1)
				{
					iRow = Convert.ToInt32(tkrSales.Substring(1));
					iRow--;
					iCol = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(tkrSales[0]);
					if (Convert.ToDouble(sales) < 0 && iRow > 8)
					{
						iRow = iRow - 8;
						KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[iRow, iCol].Value = "NEG";
					}
				}

				if (evebita.Length != 0  && evebita.IndexOf("ERROR", StringComparison.OrdinalIgnoreCase) == -1 && evebita.IndexOf("N/A") == -1)
				{
					iRow = Convert.ToInt32(tkrEVEBITA.Substring(1));
					iRow--;
					iCol = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(tkrEVEBITA[0]);
					if (Convert.ToDouble(evebita) < 0 && iRow > 8)
					{
						iRow = iRow - 8;
						KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[iRow, iCol].Value = "NEG";
					}
				}
			}
			catch (Exception e)
			{
				// Reports the failing row's name, value and address; the grids keep whatever was
				// written before the failure.
				DorteRo.commonManagement.CommonFunctions.ExceptionReport(e, String.Format("KeyStats Center: Fill spread: name:{0}, value:{1}, address:{2} .", name, svalue, tkrCell ) );
			}
		}
		
		
		/// <summary>
		/// Turns a raw value into display text according to transformKey. row and col are the
		/// zero-based address before the bottom-grid offset. Any exception is reported and yields
		/// an empty string, and a case that sets nothing also returns empty.
		/// </summary>
		private string Transform(int row,int col, string svalue, string transformKey)
		{
			DateTime date = DateTime.Now;
			string resultvalue = null;
			try
			{
				switch (transformKey)
				{
					// Rating codes 1-2 map to BUY, 3 to HOLD and 4-5 to SELL; any other code
					// yields an empty string.
					case "ZREC":
                        switch (svalue.Trim())
                        {
                            case "1":
                                resultvalue = "BUY";
                                break;
                            case "2":
                                resultvalue = "BUY";
                                break;
                            case "3":
                                resultvalue = "HOLD";
                                break;
                            case "4":
                                resultvalue = "SELL";
                                break;
                            case "5":
                                resultvalue = "SELL";
                                break;
                        }
						break;
					// Expects text like "201403.0": before the first '.', characters 0-3 are the
					// year and 4-5 the month, parsed invariantly as "03/01/2014" and shown as
					// "Mar-2014". Text without a '.' throws and ends as an empty string.
					case "F1":
						if (svalue.Trim().Length == 0)
						{
							break;
						}
						string yearMonth = svalue.Substring(0, svalue.IndexOf('.'));
						date = Convert.ToDateTime(yearMonth.Substring(4, 2) + "/01/" + yearMonth.Substring(0, 4), System.Globalization.CultureInfo.InvariantCulture);
						resultvalue = date.ToString("MMM-yyyy");
						break;
					// Parses the date with the current culture and shows month and year; MYQ1 adds
					// 3 months, and MYY1 and MYY2 add one and two years, e.g. 2014-03-31 under
					// MYQ1 gives "Jun-2014".
					case "MY":
						if (svalue.Trim().Length == 0)
						{
							break;
						}
						date = Convert.ToDateTime(svalue);
						resultvalue = date.ToString("MMM-yyyy");
						break;
					case "MYQ1":
						if (svalue.Trim().Length == 0)
						{
							break;
						}
						date = Convert.ToDateTime(svalue);
						date = date.AddMonths(3);
						resultvalue = date.ToString("MMM-yyyy");
						break;
					case "MYY1":
						if (svalue.Trim().Length == 0)
						{
							break;
						}
						date = Convert.ToDateTime(svalue);
						date = date.AddYears(1);
						resultvalue = date.ToString("MMM-yyyy");
						break;
					case "MYY2":
						if (svalue.Trim().Length == 0)
						{
							break;
						}
						date = Convert.ToDateTime(svalue);
						date = date.AddYears(2);
						resultvalue = date.ToString("MMM-yyyy");
						break;
					// Three kinds of cell: compare-label cells get a label for what the company is
					// compared against, ticker cells get the current ticker, and all others map
					// the value to a custom composite ticker.
					case "CompareTo":
						//in the folowing cels should be ticker if there is custom
						if ((( (row == 9 || row == 8) && (col == 2 || col == 6 || col == 8)) || ((row == 26 && (col == 5 || col == 8)))))
						{
							string comparecode = context.compareCode;
							// "PeerGroup" shows "Peer", "NONE" shows nothing, and any other code
							// shows the compare ticker in uppercase; only "TKR" goes on to the
							// composite lookup.
							switch (comparecode)
							{
								case "TKR":
									break;
								case "PeerGroup":
									string peer = "Peer";
									resultvalue = peer;
									break;
								case "NONE":
									resultvalue = "";
									break;
								default:
									resultvalue = context.compareTicker.ToUpper();
									break;
							}
							if (comparecode != "TKR")
							{
								break;
							}
							string ticker = DorteRo.commonManagement.CommonFunctions.GetCompanyName(context.ticker, false);
							string compositeName = DorteRo.commonManagement.CommonFunctions.GetAggCompositeCodeByTicker(context.compareTicker);

							// Without a company name or a composite code for the compare ticker,
							// the label is the ticker itself.
							if (ticker.Length == 0 || compositeName == null || compositeName.Length == 0)
							{
								resultvalue = context.compareTicker.ToUpper();
								break;
							}
							BaseContextControl contextClass = mainForm.executeManager.GetContextControl();
							if (compositeName != null && compositeName.Length > 0 )
							{								
								string indCompare;
								// For sector and industry composites, the compare ticker is
								// stripped of its prefix and of every "M" and "E". It must then
								// equal the current company's code of that kind, otherwise
								// compositeName becomes null and the label falls back to the
								// ticker.
								switch(compositeName)
								{
									case "GSECT":
										indCompare = context.compareTicker.Replace("GS", "").Replace("M", "").Replace("E", "");
										if(indCompare != contextClass.GSector)
										{
											compositeName = null;
										}
										break;
									case "MIND":
										indCompare = context.compareTicker.Replace("ZI", "").Replace("M", "").Replace("E", "");
										if(indCompare != contextClass.MIndustry)
										{
											compositeName = null;
										}
										break;
									case "SECT":
										indCompare = context.compareTicker.Replace("ZS", "").Replace("M", "").Replace("E", "");
										if(indCompare != contextClass.Sector)
										{
											compositeName = null;
										}
										break;
									case "XIND":
										indCompare = context.compareTicker.Replace("ZSI", "").Replace("M", "").Replace("E", "");
										if(indCompare != contextClass.XIndustry)
										{
											compositeName = null;
										}
										break;
								}								
							}

							// Known composite codes get short labels; anything else, including
							// null, shows the uppercase compare ticker.
							switch (compositeName)
							{
								case "XIND":
									resultvalue = "Sub-Ind";
									break;
								case "MIND":
									resultvalue = "Ind";
									break;
								case "SECT":
									resultvalue = "Sector";
									break;
								case "GSECT":
									resultvalue = "G Sec";
									break;
								case "SP500":
									resultvalue = "SP5E";
									break;
								case "SP500MW":
									resultvalue = "SP5M";
									break;
								default:
									resultvalue = context.compareTicker.ToUpper();
									break;
							}
							break;
						}
						//column tkr/co
						else if ((row == 8 && col== 1) || (row == 9 && col == 5) || (row == 9 && col == 7) || (row == 26 && col == 4) || (row == 26 && col == 7))
						{
							resultvalue = context.ticker;
							break;
						}
						//other cells
						resultvalue = DorteRo.commonManagement.CommonFunctions.GetCompositeCustomTickerByStandardTicker(svalue);
						if (resultvalue == String.Empty)
						{
							resultvalue = svalue;
							break;
						}
						if (resultvalue[0] == '#')
						{
							resultvalue = resultvalue.Substring(1);
						}
						break;
					case "MIND":
                        resultvalue = DorteRo.commonManagement.CommonFunctions.GetMIndustryName(svalue);
						break;
					// Shows "rank/count", with the count taken from the CountInMInd response; e.g.
					// value "12.0" with count "250" gives "12/250". A missing or blank count
					// yields an empty string.
					case "IndRank":
						DataRow[] countResponse = requestManagerMain.GetResponseByKey("KeyStatsCenter", "CountInMInd", null, null, null);
						if (countResponse.Length != 0 && ((String)countResponse[0]["value"]).Trim().Length != 0)
						{
							Double count = Convert.ToDouble(countResponse[0]["value"]);
							int intCount = Convert.ToInt32(count);
							resultvalue = (Convert.ToInt32(Convert.ToDouble(svalue))).ToString() + "/" + intCount.ToString();
							break;
						}
						else
						{
							resultvalue = string.Empty;
							break;
						}
					default:
						resultvalue = svalue;
						break;
				}
			}
			catch (Exception e)
			{
				DorteRo.commonManagement.CommonFunctions.ExceptionReport(e, String.Format("KeyStats Center: Try transform, Key = {0}, Value={1}, Row={2},Column={3}", transformKey, svalue, row, col));
				resultvalue = string.Empty;
			}
			if (resultvalue == null)
				resultvalue = string.Empty;
			return resultvalue;
		}

		private void KeyStatsCentralFpSpread_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
		{
		}

		/// <summary>
		/// Shows a hand cursor over the bottom-grid cells that KeyStatsCentralFpSpread_CellClick
		/// acts on, and defaultCursor elsewhere; the two row lists must stay in step.
		/// </summary>
		private void KeyStatsCentralFpSpread_MouseMove(object sender,MouseEventArgs e)
		{
			int c = 0;
			int r = 0;
			CellRange cell = KeyStatsCentralFpSpreadBottom.GetCellFromPixel(0, 0, e.X, e.Y);
			c = cell.Column;
			r = cell.Row;
			if (c == 0)
			{
				switch (r)
				{
					case 1:
						KeyStatsCentralFpSpreadBottom.SetCursor(FarPoint.Win.Spread.CursorType.Normal, System.Windows.Forms.Cursors.Hand);
						break;
					case 2:
						KeyStatsCentralFpSpreadBottom.SetCursor(FarPoint.Win.Spread.CursorType.Normal, System.Windows.Forms.Cursors.Hand);
						break;
					case 3:
						KeyStatsCentralFpSpreadBottom.SetCursor(FarPoint.Win.Spread.CursorType.Normal, System.Windows.Forms.Cursors.Hand);
						break;
					case 4:
						KeyStatsCentralFpSpreadBottom.SetCursor(FarPoint.Win.Spread.CursorType.Normal, System.Windows.Forms.Cursors.Hand);
						break;
					case 5:
						KeyStatsCentralFpSpreadBottom.SetCursor(FarPoint.Win.Spread.CursorType.Normal, System.Windows.Forms.Cursors.Hand);
						break;
					case 6:
						KeyStatsCentralFpSpreadBottom.SetCursor(FarPoint.Win.Spread.CursorType.Normal, System.Windows.Forms.Cursors.Hand);
						break;
					case 8:
						KeyStatsCentralFpSpreadBottom.SetCursor(FarPoint.Win.Spread.CursorType.Normal, System.Windows.Forms.Cursors.Hand);
						break;
					case 9:
						KeyStatsCentralFpSpreadBottom.SetCursor(FarPoint.Win.Spread.CursorType.Normal, System.Windows.Forms.Cursors.Hand);
						break;
					case 10:
						KeyStatsCentralFpSpreadBottom.SetCursor(FarPoint.Win.Spread.CursorType.Normal, System.Windows.Forms.Cursors.Hand);
						break;
					case 12:
						KeyStatsCentralFpSpreadBottom.SetCursor(FarPoint.Win.Spread.CursorType.Normal, System.Windows.Forms.Cursors.Hand);
						break;
					case 13:
						KeyStatsCentralFpSpreadBottom.SetCursor(FarPoint.Win.Spread.CursorType.Normal, System.Windows.Forms.Cursors.Hand);
						break;
					case 15:
						KeyStatsCentralFpSpreadBottom.SetCursor(FarPoint.Win.Spread.CursorType.Normal, System.Windows.Forms.Cursors.Hand);
						break;
					case 16:
						KeyStatsCentralFpSpreadBottom.SetCursor(FarPoint.Win.Spread.CursorType.Normal, System.Windows.Forms.Cursors.Hand);
						break;
					case 17:
						KeyStatsCentralFpSpreadBottom.SetCursor(FarPoint.Win.Spread.CursorType.Normal, System.Windows.Forms.Cursors.Hand);
						break;
					case 19:
						KeyStatsCentralFpSpreadBottom.SetCursor(FarPoint.Win.Spread.CursorType.Normal, System.Windows.Forms.Cursors.Hand);
						break;
					case 20:
						KeyStatsCentralFpSpreadBottom.SetCursor(FarPoint.Win.Spread.CursorType.Normal, System.Windows.Forms.Cursors.Hand);
						break;
					case 21:
						KeyStatsCentralFpSpreadBottom.SetCursor(FarPoint.Win.Spread.CursorType.Normal, System.Windows.Forms.Cursors.Hand);
						break;
					default:
						KeyStatsCentralFpSpreadBottom.SetCursor(FarPoint.Win.Spread.CursorType.Normal, defaultCursor);
						break;
				}
			}
			else if (c == 3)
			{
				switch (r)
				{
					case 12:
						KeyStatsCentralFpSpreadBottom.SetCursor(FarPoint.Win.Spread.CursorType.Normal, System.Windows.Forms.Cursors.Hand);
						break;
					case 13:
						KeyStatsCentralFpSpreadBottom.SetCursor(FarPoint.Win.Spread.CursorType.Normal, System.Windows.Forms.Cursors.Hand);
						break;
					case 21:
						KeyStatsCentralFpSpreadBottom.SetCursor(FarPoint.Win.Spread.CursorType.Normal, System.Windows.Forms.Cursors.Hand);
						break;
					default:
						KeyStatsCentralFpSpreadBottom.SetCursor(FarPoint.Win.Spread.CursorType.Normal, defaultCursor);
						break;
				}
			}
			else if (c == 6)
			{
				switch (r)
				{
					case 21:
						KeyStatsCentralFpSpreadBottom.SetCursor(FarPoint.Win.Spread.CursorType.Normal, System.Windows.Forms.Cursors.Hand);
						break;
					default:
						KeyStatsCentralFpSpreadBottom.SetCursor(FarPoint.Win.Spread.CursorType.Normal, defaultCursor);
						break;
				}
			}
			else
			{
				KeyStatsCentralFpSpreadBottom.SetCursor(FarPoint.Win.Spread.CursorType.Normal, defaultCursor);
			}


			// Applied after the column checks, so row 0 columns 5-8 always get the hand, matching
			// the two row-0 targets in the click handler.
			if (r == 0 && c >= 5 && c <= 8)
			{
				KeyStatsCentralFpSpreadBottom.SetCursor(FarPoint.Win.Spread.CursorType.Normal, System.Windows.Forms.Cursors.Hand);
			}
			
		} 
		#endregion

		/// <summary>
		/// Maps a clicked bottom-grid cell to a navigation key. Column 0, column 3 and column 6
		/// have their own row lists. The row-0 check runs separately afterwards: columns 5-6 and
		/// 7-8 open two different targets.
		/// </summary>
		private void KeyStatsCentralFpSpread_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
		{
			if (e.Column == 0)
			{
				int r = e.Row;
				switch (r)
				{
					case 1:
						DoLocalRequest("Name66714841c0b14a5aac9c26ea2240b6fa");
						break;
					case 2:
						DoLocalRequest("Named1c05438031c4474b569fa3e96fcda0c");
						break;
					case 3:
						DoLocalRequest("Name83765838146e448db13ed2e3112511fb");
						break;
					case 4:
						DoLocalRequest("Name9d77b4b546db4e2e9e2c77ca69e1983d");
						break;
					case 5:
						DoLocalRequest("Namee58aa6ab462848a4a26f43bdd9ea22d7");
						break;
					case 6:
						DoLocalRequest("Namec02031352e9744d6947e5d8a8106b79c");
						break;
					case 8:
						DoLocalRequest("Namec41a501a928545daa8482074bf99106d");
						break;
					case 9:
						DoLocalRequest("Name474281a28e1c41818ca82b5f82df7c5c");
						break;
					case 10:
						DoLocalRequest("Namee8d0fbcff9584f08a352ef094c4268bc");
						break;
					case 12:
						DoLocalRequest("Name8e439a9e7d8b445b913142316b67e5ed");
						break;
					case 13:
						DoLocalRequest("Name826d71c7f6e644bb99c6bd68fa5735bd");
						break;
					case 15:
						DoLocalRequest("Name443f20739d1b4c669bb30f0ebda05d9c");
						break;
					case 16:
						DoLocalRequest("Name92b1fbee677d4215b8a0e3898c8b397e");
						break;
					case 17:
						DoLocalRequest("Name6ed57a4227c1425086dfad5bddd42fd7");
						break;
					case 19:
						DoLocalRequest("Name938de30ed513406699201f246b5ef37c");
						break;
					case 20:
						DoLocalRequest("Name2fafa94298084777829eb552eedcac6e");
						break;
					case 21:
						DoLocalRequest("Name8579b43a4d1c4fcfaf46f83f367bca23");
						break;
				}
			}
			else if (e.Column == 3)
			{
				switch (e.Row)
				{
					case 12:
						DoLocalRequest("Namec1c0ace6ecab4172b94414cbfdc54788");
						break;
					case 13:
						DoLocalRequest("Nameb1900f33d1734ad3b6a1deccb075a44a");
						break;
					case 21:
						DoLocalRequest("Nameae880ec0df7749539a146bffef01ac2a");
						break;
				}
			}
			else if (e.Column == 6)
			{
				int r = e.Row;
				if (r == 21)
				{
					DoLocalRequest("Name3908a26694b34800bc1444c5a1685e49");
				}
			}
			int a = e.Row;
			if (a == 0 && e.Column >= 5 && e.Column <= 6)
			{
				DoLocalRequest("Namec9046a9caf9e4c7592ee193fbd81d1ab");
			}
			else if (a == 0 && e.Column >= 7 && e.Column <= 8)
			{
				DoLocalRequest("Name5c78393964fe4b0996fd6f2f68531867");
			}
			

		}

		/// <summary>
		/// Navigates only when the control sits on a MainForm; otherwise the click does nothing.
		/// </summary>
		private void DoLocalRequest(String key)
		{
			MainForm localMainForm = FindForm() as MainForm;
			if(localMainForm != null)
				localMainForm.DisplayContextByGuid(key);
		}

		/// <summary>
		/// The digest link takes precedence: IRReport is checked only when digestReport is not 1,
		/// and with neither set the click does nothing.
		/// </summary>
		private void labelReportLink_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (digestReport == 1)
			{
				DoLocalRequest("Namee2cff139c87642c882904cb13a3eb2fe");
			}
			else if (IRReport == 1)
			{
				DoLocalRequest("Namec8ec6962f9df4339abc6ff61455c6bad");
			}
		}

		/// <summary>
		/// On a right-button double-click, copies the rows of all three request managers into one
		/// table and opens it in a modal grid, with the row for the clicked cell selected.
		/// </summary>
		private void KeyStatsCentralFpSpreadBottom_CellDoubleClick(object sender, CellClickEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				DataTable dataTable = null;
				int i = 0;
				int count = 0;
				// Inverts FillSpread's mapping: address row = grid row + 1 + 8, e.g. a click on
				// bottom row 3, column 1 looks up "B12".
				const int delta = 8;//tricky

				int currentRowInGrid = -1;
				int row = e.Row + 1 + delta;
				char c = "ABCDEFGHIJKLMNOPQRSTUVWXYZ"[e.Column];
				string tkrCell = string.Format("{0}{1}", c, row.ToString());
				RequestPresentation requestPresentation = new RequestPresentation();

				DataRow[] response = requestManagerMain.GetResponseByKey("KeyStatsCenter", null, null, null, null);

				if (response.Length != 0)
				{
					// Clone copies only the schema; rows are added from ItemArray copies, so the
					// response tables are not modified.
					dataTable = response[0].Table.Clone();
				}
				
				for (i = 0; i < response.Length; i++)
				{
					dataTable.Rows.Add(response[i].ItemArray);	
					if (String.Compare((string)response[i]["tkrCell"], tkrCell, StringComparison.OrdinalIgnoreCase) == 0)
					{
						currentRowInGrid = i;
					}
				}


				DataRow[] compareResponse = requestManagerCompare.GetResponseByKey("KeyStatsCenterCompare", null, null, null, null);

				// count records how many rows precede this block, so a match gets its index in the
				// combined table; a later match replaces an earlier one.
				if (compareResponse.Length != 0 && dataTable == null)
				{
					dataTable = compareResponse[0].Table.Clone();
				}
				else if (dataTable != null)
				{
					count = dataTable.Rows.Count;
				}
				for (i = 0; i < compareResponse.Length; i++)
				{
					dataTable.Rows.Add(compareResponse[i].ItemArray);
					if (String.Compare((string)compareResponse[i]["tkrCell"], tkrCell, StringComparison.OrdinalIgnoreCase) == 0)
					{
						currentRowInGrid = count + i;
					}
				}
				DataRow[] customMetricResponse = requestManagerCustomMetric.GetResponseByKey("KeyStatsCenterCompare", null, null, null, null);

				if (customMetricResponse.Length != 0 && dataTable == null)
				{
					dataTable = customMetricResponse[0].Table.Clone();
				}
				else if (dataTable != null)
				{
					count = dataTable.Rows.Count;
				}
				for (i = 0; i < customMetricResponse.Length; i++)
				{
					dataTable.Rows.Add(customMetricResponse[i].ItemArray);
					if (String.Compare((string)customMetricResponse[i]["tkrCell"], tkrCell, StringComparison.OrdinalIgnoreCase) == 0)
					{
						currentRowInGrid = count + i;
					}
				}
				// Nothing collected from any source: no dialog opens.
				if (dataTable == null || dataTable.Rows.Count == 0)
				{
					return;
				}
				requestPresentation.ultraGrid1.DataSource = dataTable;
				if (currentRowInGrid != -1)
				{
					requestPresentation.ultraGrid1.ActiveRow = requestPresentation.ultraGrid1.Rows[currentRowInGrid];
					requestPresentation.ultraGrid1.ActiveRow.Selected = true;
				}
				requestPresentation.ShowDialog();
			}
		}


		/// <summary>
		/// Shows the horizontal scroll bar when the client width drops below minWidth and the
		/// vertical one when the height drops below minHeight; each is assigned only when it
		/// changes.
		/// </summary>
		private void KeyStatsCenterHolderControl_SizeChanged(object sender, EventArgs e)
		{
			bool small = false;
			bool big = false;
			
			if(ClientRectangle.Width < minWidth)
			{ 
				small = true;
			}
			
			if(ClientRectangle.Height < minHeight)
			{
				big = true;
			}

			if (VerticalScroll.Visible != big)
			{					
				VerticalScroll.Visible = big;
			}            
			if (HorizontalScroll.Visible != small)
			{					
				HorizontalScroll.Visible = small;
			}
		}

		/// <summary>
		/// Stretches panelPad to the client area in each direction that is at least the minimum. If
		/// only the width is too small, just the height follows, and the reverse; if both are too
		/// small, the panel keeps its size. AdjustSize then runs every time.
		/// </summary>
		private void KeyStatsCenterHolderControl_ClientSizeChanged(object sender, EventArgs e)
		{
			bool small = false;
			bool big = false;
			

			if(ClientRectangle.Width < minWidth)
			{
				small = true;
			}
			
			if(ClientRectangle.Height < minHeight)
			{ 
				big = true;
			}


            if (!small && !big)
            {
                panelPad.Width = ClientRectangle.Width;
                panelPad.Height = ClientRectangle.Height;
            }
            else
            {
                if ((small) && (!big))
                {
                    panelPad.Height = ClientRectangle.Height;
                }
                else
                {
                    if ((!small))
                    {
                        if (big)
                        {
                            panelPad.Width = ClientRectangle.Width;
                        }
                    }
                }
            }
			AdjustSize();
		}

		private void labelSharedComments_Click(object sender, EventArgs e)
		{
			// Opens the shared-comments dialog prefilled with the current ticker; CheckComment
			// runs only after the modal dialog closes.
			SharedComments sharedComments = new SharedComments();
			sharedComments.mainForm = mainForm;
			
			sharedComments.textBoxTicker.Text = context.ticker;
			
			
			sharedComments.ShowDialog();
			CheckComment();
			
		}

		private void labelDCFModel_MouseClick(object sender, MouseEventArgs e)
		{
			string dcfmodelsURL = null;
			dcfmodelsURL = SettingsURLs.Default.DCFModels;
			string exampleURL = null;			
			// Fills the DCFModels setting's placeholders 0, 1 and 2 with the saved user name, the
			// password and the current ticker, then opens the result in a new browser window.
			exampleURL = string.Format(dcfmodelsURL, global::DorteRo.Properties.Settings.Default.UserName, global::DorteRo.Properties.Settings.Default.Password, context.ticker);

			BrowserHolder.openToNewWindow(exampleURL);

		}
	
	}
}
