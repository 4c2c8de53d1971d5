/*
 * Loads one key statistic for a ticker and an optional comparison, then shows it as chart lines
 * and a fiscal-year spread. InitState clears the six series, sets scale, button state and title,
 * and builds the request manager from the init-state key, which is also stored in keyFirstPart. On
 * each context change FillDataByKeys builds tblRelative as a ratio or a growth index. It then
 * fills the top chart per cell: actual data, estimates joined to the last actual point, and
 * trimmed compare estimates. Last, it fills or clears the bottom spread from the raw ticker
 * responses or from tblRelative, chosen by holderBottomState. keyFirstPart and requestManager must
 * be set by InitState before any fill method reads responses.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DorteRo.Constants;
using DorteRo.commonManagement;
using Infragistics.Win.Misc;
using FarPoint.Win.Spread;
using Steema.TeeChart.Styles;
using System.IO;
using System.Text;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Linq;


namespace DorteRo.KeyStats.KeyStatsCommon
{
	/// <summary>
	/// Summary description for LiqMargLeverHolder.
	/// </summary>
	public partial class LiqMargLeverHolder : DorteRo.BaseControls.BaseHolderControl
	{
		/// <summary>
		/// Chooses what the bottom spread shows: hsCompany reads the ticker's raw responses,
		/// hsRelative reads the rows of tblRelative.
		/// </summary>
		private enum HolderBottomState {hsCompany,hsRelative};
		/// <summary>
		/// Toggled by CorrectRelativeTopButton, which flips the current value, so callers store the
		/// opposite of the state they want before calling it.
		/// </summary>
		private enum RelativeTopButtonState {hrvAbsolute, hrvRelative};

		/// <summary>
		/// The six series are cleared and the spread hidden before new data arrives. A null ad
		/// leaves the key empty, skips the scale change and matches no title case.
		/// </summary>
		override public void InitState(ActionDescription ad)
		{
			line1.Clear();
			line2.Clear();
			line3.Clear();
			line4.Clear();
			line5.Clear();
			line6.Clear();

			fpSpread1.Visible = false;

			string initStateKeyWithGrowthSalt = string.Empty;
			if (ad!=null)
			{initStateKeyWithGrowthSalt = ad.initStateKey;}

			if (ad!=null)
			{
				// Only the exact value "LOG" switches to a natural-log scale; the menu item then
				// offers linear as the way back.
				if (ad.mainChartScale == "LOG")
				{
					SetScale(topChart, DorteRo.BaseControls.BaseHolderControl.TypeOfScale.isLogarithmicE, true, false, false, false, 1);
					this.scaleToolStripMenuItem.Text = "Linear Scale";
				}
			}
			// The state is set to absolute, and CorrectRelativeTopButton then flips it to
			// hrvRelative with the text "Relative".
			this.relativeTopButtonState = RelativeTopButtonState.hrvAbsolute;
			this.relativeTopButton.Text = "Relative";
			holderBottomState = HolderBottomState.hsCompany;
			CorrectRelativeTopButton();
			SetTopState();
			// Requests are built before keyFirstPart is stored; every later GetResponseByKey call
			// passes keyFirstPart as both key parts.
			InitRequests(initStateKeyWithGrowthSalt);

			keyFirstPart = initStateKeyWithGrowthSalt;

			switch (initStateKeyWithGrowthSalt)
			{
				case "CurrentRatio":
					this.topChart.Header.Lines[0] = action.title;
					break;
				case "DaySalesOut":
					this.topChart.Header.Lines[0] = action.title;
					break;
				case "InvTurnover":
					this.topChart.Header.Lines[0] = action.title;
					break;
				case "PreTax":
					this.leftAxesIsPercent = true;
					this.topChart.Header.Lines[0] = action.title;
					break;
				case "Operating":
					this.leftAxesIsPercent = true;
					this.topChart.Header.Lines[0] = action.title;
					break;
				case "Net":
					this.leftAxesIsPercent = true;
					this.topChart.Header.Lines[0] = action.title;
					break;
				case "DebtEquity":
					this.leftAxesIsPercent = true;
					this.topChart.Header.Lines[0] = action.title;
					break;
				case "LTDCap":
					this.leftAxesIsPercent = true;
					this.topChart.Header.Lines[0] = action.title;
					break;
			}
			// Titles and toolbar captions are corrected only after the state fields and the
			// percent flag above are set.
			CorrectTitlesByState();
			CorrectButtonsCaptionsOnToolBar();
		}

		/// <summary>
		/// A new manager replaces the old one on each call, so responses for an earlier key are
		/// dropped. Requests are collected only when FormatLocalRawTSRequest returns a non-empty
		/// string.
		/// </summary>
		private void InitRequests(string initStateKey)
		{
			requestManager = null;
			requestManager = new KeyStatsCommonRequest();
			requestManager.mainForm = mainForm;

			string fullStrOfRequest = null;
			fullStrOfRequest = FormatLocalRawTSRequest(initStateKey);
			
            if (fullStrOfRequest != null && fullStrOfRequest.Length > 0)
			{
				requestManager.CollectRawTSRequestFromXML(fullStrOfRequest);
			}
		}

		/// <summary>
		/// Only the left flags matter. Both panels are shown first; if neither left flag is set,
		/// both stay shown, otherwise each unset flag collapses its panel. Example: topLeft true
		/// and bottomLeft false collapses Panel2 only.
		/// </summary>
		public override void InitView(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
		{
            this.splitContainer1.Panel1Collapsed = false;
            this.splitContainer1.Panel2Collapsed = false;
            if (topLeft || bottomLeft)
            {
                if (!topLeft)
                {
                    this.splitContainer1.Panel1Collapsed = true;
                }
                if (!bottomLeft)
                {
                    this.splitContainer1.Panel2Collapsed = true;
                }
            }
		}
        
		/// <summary>
		/// Right flags always come back false. Left flags are read from the collapse state, so
		/// after InitView(true, x, false, y) this returns topLeft true and bottomLeft false.
		/// </summary>
		public override void GetView(ref bool topLeft, ref bool topRight, ref bool bottomLeft, ref bool bottomRight)
		{
			topRight = false;
			bottomRight = false;
			topLeft = !this.splitContainer1.Panel1Collapsed;
			bottomLeft = !this.splitContainer1.Panel2Collapsed;
		}

		/// <summary>
		/// export data to excel
		/// </summary>
		/// <param name="exportWriterCollector"></param>
		public override void ExportDataToExcel(System.IO.StreamWriter exportWriterCollector)
		{
			// With no shared writer, a CSV of its own is written and opened. Otherwise data is
			// appended to the caller's writer, which is left open for the caller.
			if (exportWriterCollector == null)
			{
				// A new file name is built from the action key, the tickers and the current tick
				// count. Spaces are removed so the file name contains none.
				string fileName = string.Format(@"{0}\Temp\exportDataToExcel_{1}_{2}_{3}_{4}_{5}.csv", ConstantsHolder.userRootDir, action.initStateKey, context.ticker, context.compareCode, context.compareTicker, DateTime.Now.Ticks.ToString());
				// The file is written as ASCII, and the writer opens in append mode.
				Encoding ascii = new ASCIIEncoding();

				// The removal touches only the file-name part; the directory part keeps its
				// spaces.
				fileName = Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileName(fileName).Replace(" ", ""));
				using(StreamWriter exportWriter = new StreamWriter(fileName, true, ascii))
				{
					AddDataToExcel(exportWriter);
				}
				// Excel is called after the using block, so the file is already flushed and
				// closed.
				CallExcelWithExportData(fileName);
			}
			else
			{
				AddDataToExcel(exportWriterCollector);
			}
		}

		/// <summary>
		/// Writes a blank line and both header lines. Each actual series is followed by its
		/// estimate series, titled with the actual title plus " Estimate" (pairs line1/line4,
		/// line2/line5, line3/line6). Last come the main spread under the right label and the
		/// statistics spread.
		/// </summary>
		private void AddDataToExcel(StreamWriter exportWriter)
		{
			exportWriter.WriteLine();
			exportWriter.WriteLine(topChart.Header.Lines[0]);
			exportWriter.WriteLine(topChart.Header.Lines[1]);

			ExportSeriesDataToExcel(exportWriter, line1, null, false, 1);
			ExportSeriesDataToExcel(exportWriter, line4, line1.Title + " Estimate", true, 1);

			ExportSeriesDataToExcel(exportWriter, line2, null, false, 1);
			ExportSeriesDataToExcel(exportWriter, line5, line2.Title + " Estimate", true, 1);

			ExportSeriesDataToExcel(exportWriter, line3, null, false, 1);
			ExportSeriesDataToExcel(exportWriter, line6, line3.Title + " Estimate", true, 1);


			ExportTableDataToExcel(exportWriter, rightLabel.Text, fpSpread1, false, false);
			ExportTableDataToExcel(exportWriter, "", seriesStatistics.fpSpreadStatistics, true, false);
		}

		/// <summary>
		/// called when context changed
		/// </summary>
		private void FillDataByKeys()
		{
			// Base date, base-date data and zoom are set up before the relative table is built
			// from the responses.
			InitBaseDate();
            InitDataByBaseDate();
			InitDataByZoom();
			if (!AdditionalServices.Default.IndexRelativeChartMethodology)
			{
				CalculateRelativeValues();
			}
			else
			{
				CalculateRelativeValuesIndex();
			}

			// Both relative buttons are usable only when a comparison code other than "NONE" is
			// set.
			relativeTopButton.Enabled = (string.CompareOrdinal(context.compareCode, "NONE") != 0);
			relativeButton.Enabled = (string.CompareOrdinal(context.compareCode, "NONE") != 0);
			if (string.CompareOrdinal(context.compareCode, "NONE") == 0)
			{
				// As in InitState, the top state is set to absolute so that
				// CorrectRelativeTopButton flips it to hrvRelative; the button then stays
				// disabled.
				relativeTopButtonState = LiqMargLeverHolder.RelativeTopButtonState.hrvAbsolute;
				holderBottomState = HolderBottomState.hsRelative;
				CorrectRelativeTopButton();
				CorrectRelativeButton();
				relativeTopButton.Enabled = false;
				SetTopState();
			}
			// The top runs before the bottom; correctBottomView reads the tblRelative built above.
			correctTop();
			correctBottomView();
			SetLegendsWidth();
		}

		/// <summary>
		/// The ticker cell is drawn before the compare cell, because the compare pass trims line5
		/// against line4, which the ticker pass fills.
		/// </summary>
		private void correctTop()
		{
			InitTitles();
			CorrectTitlesByState();

			FillRelativeLine();

			correctTopView("tkrFakeCell");
			correctTopView("cmpFakeCell");

			DisplayCorrectPresentation();
		}

		/// <summary>
		/// The display name falls back to "name (ticker)" when the name lacks the ticker. Example:
		/// ticker ABC with name Alpha gives "Alpha (ABC)".
		/// </summary>
		private void correctTopView(string cellName)
		{
			string tickerNameWithTicker = CommonFunctions.GetTickerName(context.ticker);
			if (!tickerNameWithTicker.Contains(context.ticker))
			{
				tickerNameWithTicker = string.Format("{0} ({1})",CommonFunctions.GetTickerName(context.ticker), context.ticker);
			}

			switch (cellName)
			{
				case "tkrFakeCell":
					line1.Clear();
					line4.Clear();
					break;
				case "cmpFakeCell":
					line2.Clear();
					line5.Clear();
					if (context.compareCode == "NONE")
					{
						line2.Active = false;
						line3.Active = false;
						line6.Active = false;
						line5.Active = false;
						topChart.Header.Lines[1] = tickerNameWithTicker;
						return;
					}
					else
					{
						line2.Active = true;
					}
					break;
			}

			line1.Title = tickerNameWithTicker;
			// The relative title uses whatever title line2 already carries.
			line3.Title = tickerNameWithTicker + " relative to " + line2.Title;

			FillActualData(cellName);
			// Estimates are drawn only when a consensus line is needed, estimates are shown and no
			// custom end date is set.
			if (needConsensusLine && this.ShowEstimates && !customEndDate)
			{
				FillEstimateDataAndConnectToActual (cellName);
				if (cellName=="cmpFakeCell")
				{
					ClearCompareEstimateAndCalculateRelative();
				}
			}


		}

		/// <summary>
		/// Date and value rows are read in parallel by the date index, so the value array must have
		/// at least as many rows as the date array.
		/// </summary>
		private void FillActualData(string cellName)
		{
			int i = 0;
			string dateOfValue = null; 
			string value = null; 
			DataRow[] reqDate = null;
			DataRow[] reqValue = null;

			reqDate = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart,null, cellName, "D");
			reqValue = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart,null, cellName, "V");

			if (reqDate.Length > 0 && reqValue.Length > 0)
			{
				int j = reqDate.Length;
				for(i = 0; i < j; i++)
				{
					// Collect data for date and value
					dateOfValue = (string)reqDate[i]["value"]; 
					value = (string)reqValue[i]["value"];
					// Rows with an invalid date or value are skipped; a cell name other than the
					// two known ones adds nothing.
					if (CommonFunctions.ValidateDate(dateOfValue) && CommonFunctions.ValidateValue(value))
					{
						switch (cellName)
						{
							case "tkrFakeCell":
								line1.Add(Convert.ToDateTime(dateOfValue), Convert.ToDouble(value));
								break;
							case "cmpFakeCell":
								line2.Add(Convert.ToDateTime(dateOfValue), Convert.ToDouble(value));
								break;
							default:
								break;
						}
					}

				} 
			}
		}

		/// <summary>
		/// Consensus responses go to line4 for the ticker or line5 for the compare cell, with the
		/// same row checks as FillActualData.
		/// </summary>
		private void FillEstimateDataAndConnectToActual(string cellName)
		{
			DataRow[] reqDate = requestManager.GetConcensusResponseByKey(keyFirstPart, keyFirstPart,LiqMargLeverHolder.consensusName, cellName, "D");
			DataRow[] reqValue = requestManager.GetConcensusResponseByKey(keyFirstPart, keyFirstPart,LiqMargLeverHolder.consensusName, cellName, "V");
			
			if (reqDate.Length > 0 && reqValue.Length > 0)
			{
				string dateOfValue; 
				string value;
				int i;
				int j = reqDate.Length;
				for(i = 0; i < j; i++)
				{
					// Collect data for date and value
					dateOfValue = (string)reqDate[i]["value"]; 
					value = (string)reqValue[i]["value"];
					if (CommonFunctions.ValidateDate(dateOfValue) && CommonFunctions.ValidateValue(value))
					{
						switch (cellName)
						{
							case "tkrFakeCell":
								line4.Add(Convert.ToDateTime(dateOfValue), Convert.ToDouble(value));
								break;
							case "cmpFakeCell":
								line5.Add(Convert.ToDateTime(dateOfValue), Convert.ToDouble(value));
								break;
							default:
								break;
						}
					}

				}
				// Every estimate point at or before the last actual x is removed, then the last
				// actual point is appended so the estimate line starts where the actual line ends.
				// Example: actual ends at x=10 and estimates sit at 8, 10, 12; 8 and 10 go, 12
				// stays, and (10, y) is added. The loop runs backwards so RemoveAt never shifts an
				// index still to be visited.
				int lastValIndx = 0;
				int k = 0;
				switch (cellName)
				{
					case "tkrFakeCell":
						if (line1.YValues.Count > 0)
						{
							lastValIndx = line1.YValues.Count - 1;

							k = line4.XValues.Count - 1;
							while(k >= 0)
							{
								if (line1.XValues[lastValIndx] >= line4.XValues[k])
								{
									line4.XValues.RemoveAt(k);							
									line4.YValues.RemoveAt(k);							
								}
								k--;
							}
							//Actual and Est will be connected
							line4.Add(line1.XValues[lastValIndx], line1.YValues[lastValIndx]);
						}
						break;
					case "cmpFakeCell":
						if (line2.YValues.Count > 0)
						{
							lastValIndx = line2.YValues.Count - 1;

							k = line5.XValues.Count - 1;
							while(k >= 0)
							{
								if (line2.XValues[lastValIndx] >= line5.XValues[k])
								{
									line5.XValues.RemoveAt(k);							
									line5.YValues.RemoveAt(k);							
								}
								k--;
							}

							//Actual and Est will be connected
							line5.Add(line2.XValues[lastValIndx], line2.YValues[lastValIndx]);
						}
						break;
					default:
						break;
				}
			}
		}

		/// <summary>
		/// The last x value of line4 is the reference. Compare estimate points more than 20 days
		/// after it are removed; earlier points and those within 20 days stay. Example: reference
		/// plus 15 days stays, plus 30 days goes. With line4 empty, line5 is cleared entirely.
		/// </summary>
		private void ClearCompareEstimateAndCalculateRelative()
		{
			if (line4.XValues.Count > 0)
			{
				int lastValIndxForActual = line4.XValues.Count - 1;

				DateTime dtActual = Steema.TeeChart.Utils.DateTime(line4.XValues[lastValIndxForActual]);
				int k = line5.XValues.Count - 1;
				while(k >= 0)
				{
					DateTime dtEst = Steema.TeeChart.Utils.DateTime(line5.XValues[k]);
					if (DateTime.Compare(dtActual, dtEst) < 0)
					{
						if ((dtEst-dtActual).TotalDays > 20)
						{
							line5.XValues.RemoveAt(k);							
							line5.YValues.RemoveAt(k);							
						}
					}
					k--;
				}
			}
			else
			{
				line5.Clear();
			}
		}

		/// <summary>
		/// Relative rows are passed with null dates, so FillSpread reads dates from their
		/// "dateOfValue" column. A missing table or empty responses clear the spread.
		/// </summary>
		private void correctBottomView()
		{
			DataRow[] reqDate=null;
			DataRow[] reqValue=null;
			switch (holderBottomState)
			{
				case HolderBottomState.hsCompany:
					// Collect dates and values for bottom table
					reqDate = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart,null,"tkrFakeCell", "D");
					reqValue = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart,null,"tkrFakeCell", "V");
					if (reqDate.Length > 0 && reqValue.Length > 0)
					{
						FillSpread(reqDate, reqValue);
					}
					else
					{
						ClearSpread();
					}
					break;
				case HolderBottomState.hsRelative:
					if (tblRelative!= null)
					{
						reqValue = tblRelative.Select();	
						if (reqValue != null && reqValue.Length > 0)
						{
							FillSpread(null, reqValue);
						}
						else
						{
							ClearSpread();
						}
					}
					else
					{
						ClearSpread();
					}
					break;
			}
		}

		/// <summary>
		/// Builds tblRelative as ticker value divided by compare value per aligned date. The table
		/// is reset to null first, so an early return leaves no table and the relative bottom view
		/// clears.
		/// </summary>
		private void CalculateRelativeValues()
		{
			tblRelative = null;
			DataRow[] reqDateLeft=null;
			DataRow[] reqValueLeft=null;

			DataRow[] reqDateRight=null;
			DataRow[] reqValueRight=null;

			reqDateLeft = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart,null,"tkrFakeCell", "D");
			reqValueLeft = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart,null,"tkrFakeCell", "V");

			reqDateRight = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart,null,"cmpFakeCell", "D");
			reqValueRight = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart,null,"cmpFakeCell", "V");

			int startLeft = 0;
			int startRight = 0; 
			int endLeft = 0;
			int endRight = 0;

			if (reqDateLeft != null && reqDateLeft.Length > 0 && 
				reqValueLeft.Length > 0 &&
				reqDateRight!=null && reqDateRight.Length > 0)
			{
				// Clone copies the schema only, no rows; the rows added below fill its "value" and
				// "dateOfValue" columns.
				tblRelative = reqDateLeft[0].Table.Clone();
				CommonFunctions.GetStartPeriods(reqDateLeft, reqDateRight, ref startLeft, ref startRight);  
				CommonFunctions.GetEndPeriods(reqDateLeft, reqDateRight, ref endLeft, ref endRight);  
			}
			if (reqDateLeft == null || 
				reqDateLeft.Length == 0 ||
				reqValueLeft.Length  == 0 ||
				reqDateRight == null || reqDateRight.Length == 0 || 
				tblRelative == null ||
				reqValueRight.Length == 0
				) return;


			int length = reqDateLeft.Length;
			string valueLeft = null;
			string valueRight = null;
			int curIndxRight= startLeft;
			string CurDateLeft = null; 
			// Only ticker indices from startRight to endRight are used, and the compare search
			// starts at startLeft.
			for(int i = 0; i < length; i++)
			{
				if (i>= startRight && i<= endRight)
				{
					// Collect data for date and value
					CurDateLeft = (string)reqDateLeft[i]["value"]; 
					// The first match searches from startLeft and later ones continue from the
					// last match. Once the search returns -1 it is not retried, so no further rows
					// are added.
					if (curIndxRight == startLeft)
					{
						curIndxRight = CommonFunctions.GetIndexForCalculateRelativeFast(CurDateLeft, reqDateRight, startLeft);
					}
					else
					{
						if (curIndxRight != -1)
						{
							curIndxRight = CommonFunctions.GetIndexForCalculateRelativeFast(CurDateLeft, reqDateRight, curIndxRight);
						}
					}
					if (curIndxRight != -1)
					{
						// Each row starts as "N/A" and is overwritten only when both values are
						// valid and the compare value is nonzero. Example: 3.0 and 1.5 give 2.0,
						// passed through CorrectRelativeResult and formatted with two decimals.
						DataRow newDataRow = tblRelative.NewRow();
						newDataRow["value"] = "N/A";
						newDataRow["dateOfValue"] = CurDateLeft;
						tblRelative.Rows.Add(newDataRow);
						valueLeft = (string)reqValueLeft[i]["value"];
						valueRight = (string)reqValueRight[curIndxRight]["value"];

						if (CommonFunctions.ValidateValue(valueLeft))
						{
							if (CommonFunctions.ValidateValue(valueRight))
							{
								double lVal = Convert.ToDouble(valueLeft);
								double rVal = Convert.ToDouble(valueRight);
								if (rVal == 0)
								{
									newDataRow["value"] = "N/A";
								}
								else
								{
									newDataRow["value"] = CommonFunctions.CorrectRelativeResult(lVal / rVal).ToString("#0.00");
								}
							}
							else
							{
								newDataRow["value"] = "N/A";
							}
						}
						else
						{
							newDataRow["value"] = "N/A";
						}
					}
					
				}
			}
		}

		/// <summary>
		/// Like CalculateRelativeValues, but both sides are first converted to growth values, and
		/// each step is timed through StatisticsManager.
		/// </summary>
		private void CalculateRelativeValuesIndex()
		{

			DataRow[] reqDateLeft=null;
			DataRow[] reqValueLeft=null;

			DataRow[] reqDateRight=null;
			DataRow[] reqValueRight=null;

			string tmpKeyFirstPart = keyFirstPart;

			reqDateLeft = requestManager.GetResponseByKey(keyFirstPart, tmpKeyFirstPart,null,"tkrFakeCell", "D");
			reqValueLeft = requestManager.GetResponseByKey(keyFirstPart, tmpKeyFirstPart,null,"tkrFakeCell", "V");

			reqDateRight = requestManager.GetResponseByKey(keyFirstPart, tmpKeyFirstPart,null,"cmpFakeCell", "D");
			reqValueRight = requestManager.GetResponseByKey(keyFirstPart, tmpKeyFirstPart,null,"cmpFakeCell", "V");
			

			DataRow[] grReqValueLeft=null;
			DataRow[] grReqValueRight=null;
			

			int startLeft = 0;
			int startRight = 0; 
			int endLeft = 0;
			int endRight = 0;

			tblRelative = null;

			StepPerformance step01 = null;
			step01 = StatisticsManager.currentAction.AddStep("Prepare Growth Lines");
			if (reqDateLeft != null && reqDateLeft.Length > 0 && 
				reqValueLeft.Length > 0 &&
				reqDateRight!=null && reqDateRight.Length > 0)
			{
				CommonFunctions.GetStartPeriods(reqDateLeft, reqDateRight, ref startLeft, ref startRight);  
				CommonFunctions.GetEndPeriods(reqDateLeft, reqDateRight, ref endLeft, ref endRight);  
				if (reqDateLeft.Length > 0)
				{
					tblRelative = reqDateLeft[0].Table.Clone();
				}
				grReqValueLeft = new DataRow[reqValueLeft.Length];
				// Growth arrays are new arrays with the same length as the value arrays; a ticker
				// entry left null is skipped by the loop below.
				CommonFunctions.ConvertToGrowthValues(reqDateLeft, reqValueLeft, grReqValueLeft);
				grReqValueRight = new DataRow[reqValueRight.Length];
				CommonFunctions.ConvertToGrowthValues(reqDateRight, reqValueRight, grReqValueRight);
			}
			// The preparation step is finished before the early return, so its timing closes even
			// when no table is built.
			step01.FinishStep();
			if (tblRelative == null) return;

			step01 = StatisticsManager.currentAction.AddStep("Calculate Relative Line");
			int length = reqDateLeft.Length;
			string valueLeft = null;
			string valueRight = null;
			int curIndxRight= startLeft;
			string CurDateLeft = null; 
			for(int i = 0; i < length; i++)
			{
				if (i>= startRight && i<= endRight && grReqValueLeft[i]!=null)
				{
					// Collect data for date and value
					CurDateLeft = (string)reqDateLeft[i]["value"]; 
					if (curIndxRight == startLeft)
					{
						curIndxRight = CommonFunctions.GetIndexForCalculateRelativeFast(CurDateLeft, reqDateRight, startLeft);
					}
					else
					{
						if (curIndxRight != -1)
						{
							curIndxRight = CommonFunctions.GetIndexForCalculateRelativeFast(CurDateLeft, reqDateRight, curIndxRight);
						}
					}
					if (curIndxRight != -1)
					{
						DataRow newDataRow = tblRelative.NewRow();
						newDataRow["value"] = "N/A";
						newDataRow["dateOfValue"] = CurDateLeft;
						tblRelative.Rows.Add(newDataRow);
						valueLeft = (string)grReqValueLeft[i]["value"];
						valueRight = (string)grReqValueRight[curIndxRight]["value"];
						if (CommonFunctions.ValidateValue(valueLeft))
						{
							if (CommonFunctions.ValidateValue(valueRight))
							{
								double lVal = Convert.ToDouble(valueLeft);
								double rVal = Convert.ToDouble(valueRight);
								double rVal1 = 0.0;
								// Each growth value becomes 100 plus 100 times itself, and the
								// ticker result is divided by the compare result. Example: 0.1 and
								// 0.05 give 110/105, about 1.048. A compare value of -1 makes the
								// divisor zero and yields "N/A". Unlike the ratio path, the result
								// keeps its default formatting.
								if ((rVal*100+100) == 0)
								{
									newDataRow["value"] = "N/A";
								}
								else
								{
									rVal1 = ((lVal*100 + 100) / (rVal*100 + 100));
									newDataRow["value"] = CommonFunctions.CorrectRelativeResult(rVal1).ToString();
								}
							}
							else
							{
								newDataRow["value"] = "N/A";
							}
						}
						else
						{
							newDataRow["value"] = "N/A";
						}
					}
				}
			}
			step01.FinishStep();
		}

		/// <summary>
		/// Resets the column count from settings, then blanks and recolours every cell from column
		/// 2 onward, using the report palette when the holder is part of a report. Row 0 gets the
		/// underlined label font. Other rows get the body colour and the "#.00" format, with a
		/// general cell type created where a cell has none. Columns 0 and 1 keep their content.
		/// </summary>
		private void ClearSpread()
		{
			fpSpread1.SuspendLayout();
			Color backC = CommonFunctions.commonPalete.backColor;
			Color spreadLabelsColor = CommonFunctions.commonPalete.spreadLabelsColor;
			Color spreadBodyForeColor = CommonFunctions.commonPalete.spreadBodyForeColor;
			if (whoI == BaseControls.BaseHolderControl.whoIam.partOfReport)
			{
				backC = CommonFunctions.commonReportPalete.backColor; 
				spreadLabelsColor = CommonFunctions.commonReportPalete.spreadLabelsColor;
				spreadBodyForeColor = CommonFunctions.commonReportPalete.spreadBodyForeColor;
			}
			string emptyStr = string.Empty;
			fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Always;
			fpSpread1.Sheets[0].ColumnCount = Properties.Settings.Default.CountColumnByHist;
			for (int i = 0; i < fpSpread1.Sheets[0].RowCount; i++)
			{
				for (int j = 2; j < (fpSpread1.Sheets[0].ColumnCount ); j++)
				{
					if (i == 0)
					{
						fpSpread1.Sheets[0].Cells[i, j].Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
						fpSpread1.Sheets[0].Cells[i, j].ForeColor = spreadLabelsColor;
					}
					else
					{
						fpSpread1.Sheets[0].Cells[i, j].ForeColor = spreadBodyForeColor;
					}
					fpSpread1.Sheets[0].Cells[i, j].BackColor = backC;
					fpSpread1.Sheets[0].Cells[i, j].Value = emptyStr;
					if (i > 0)
					{
						if (fpSpread1.Sheets[0].Cells[i, j].CellType == null)
						{
							fpSpread1.Sheets[0].Cells[i, j].CellType = new FarPoint.Win.Spread.CellType.GeneralCellType();
						}
						((FarPoint.Win.Spread.CellType.GeneralCellType)fpSpread1.Sheets[0].Cells[i, j].CellType).FormatString = "#.00";
					}
				}
			}
			fpSpread1.ResumeLayout(true);
		}

		/// <summary>
		/// Row 0 holds fiscal years, row 1 each year's average of valid quarter values, row 2 the
		/// change from the previous year's average, and rows 3 to 6 the quarters, labelled by oq1
		/// to oq4. Year data starts in column 2.
		/// </summary>
		private void FillSpread(DataRow[] reqDate , DataRow[] reqValue)
		{
			if (reqValue == null) return;

			ClearSpread();
			fpSpread1.SuspendLayout();
			// One average per year column, stored at curColumn - 2.
			double[] res = new double[100];
			string oq1, oq2, oq3, oq4;
			int length;
			int msq1 = 3;
			int msq2 = 6;
			int msq3 = 9;
			int msq4 = 12;
			int msos = msq4;
			DateTime dt = DateTime.Now;
			// Quarter months default to 3, 6, 9 and 12 with year end 12; CalculateFiscalQuoters
			// may change them and supplies the row labels.
			DorteRo.commonManagement.CommonFunctions.CalculateFiscalQuoters(this, ref msos, out oq1, out oq2, out oq3, out oq4, ref msq1, ref msq2, ref msq3, ref msq4);
			fpSpread1.Sheets[0].OperationMode = OperationMode.Normal;
			fpSpread1.Sheets[0].FrozenColumnCount = 0;
			fpSpread1.Sheets[0].Cells[3, 0].Value = oq1;
			fpSpread1.Sheets[0].Cells[4, 0].Value = oq2;
			fpSpread1.Sheets[0].Cells[5, 0].Value = oq3;
			fpSpread1.Sheets[0].Cells[6, 0].Value = oq4;
			int maxColumnsCount = 0;
			DateTime oldMaxDt = new DateTime(1975, 1, 1);
			DateTime lastDt = DateTime.Now;
			int reqDateLength = 0;
			if (reqDate != null)
			{
				reqDateLength = reqDate.Length;
			}
			else
			{
				reqDateLength = reqValue.Length;
			}
			
			// The first pass counts fiscal years: a year counts only when its end is later than
			// every end seen so far. With rows stored newest first, the backward walk runs oldest
			// to newest and counts each year once. An invalid date reuses the previous dt.
			for (int j = reqDateLength - 1; j >= 0; j--)
			{
				string CurDate = null;
				if (reqDate != null && reqDate.Length > 0)
				{
					CurDate = (string)reqDate[j]["value"];
				}
				else
				{
					CurDate = (string)reqValue[j]["dateOfValue"];
				}
				if (CommonFunctions.ValidateDate(CurDate))
				{
					dt = Convert.ToDateTime(CurDate);
				}
				lastDt = CommonFunctions.GetEndOfFiscalYear(dt, msos);
				if (lastDt > oldMaxDt)
				{
					maxColumnsCount++;
					oldMaxDt = lastDt;
				}
			}
			// The surplus of years over the ColumnCount - 3 year columns is skipped from the
			// oldest end. Example: 10 years and 8 columns give 5 skipped years; zero or less skips
			// none.
			int curYear = maxColumnsCount - (fpSpread1.Sheets[0].ColumnCount - 2 - 1);
			int curColumn = 1;
			this.lastUsedColumn = curColumn;
			oldMaxDt = new DateTime(1975, 1, 1);
			lastDt = DateTime.Now;
			int count = 0;
			for (int j = reqDateLength - 1; j >= 0; j--)
			{
				string CurDate = null;
				if (reqDate != null && reqDate.Length > 0)
				{
					CurDate = (string)reqDate[j]["value"];
				}
				else
				{
					CurDate = (string)reqValue[j]["dateOfValue"];
				}
				// The walk stops once the index passes the end of the value array.
				if (j >= reqValue.Length)	break;
				string curVal = (string)reqValue[j]["value"];
				if (CommonFunctions.ValidateDate(CurDate) && CommonFunctions.ValidateValue(curVal))
				{
					if (CommonFunctions.ValidateDate(CurDate))
					{
						dt = Convert.ToDateTime(CurDate);
					}
					lastDt = CommonFunctions.GetEndOfFiscalYear(dt, msos);
					// At a new fiscal year, skipped years only reset the counters. Otherwise the
					// previous column's average goes to row 1, the column advances and row 0 gets
					// the year. The first real year lands in column 2, where no previous average
					// exists.
					if (lastDt > oldMaxDt)
					{
						if (curYear > 0)
						{
							--curYear;
							count = 0;
							curColumn = 1;
							oldMaxDt = lastDt;
							continue;
						}
						if ((curColumn - 2) >= 0)
						{
							if (count > 0)
							{
								res[curColumn - 2] = res[curColumn - 2] / count;

								fpSpread1.Sheets[0].Cells[1, curColumn].Value = res[curColumn - 2].ToString("N");
							}
							else
							{
								res[curColumn - 2] = 0.0;
							}
						}
						count = 0;
						curColumn++;
						lastUsedColumn ++;
						fpSpread1.Sheets[0].Cells[0, curColumn].Value = lastDt.ToString("yyyy");
						oldMaxDt = lastDt;
					}
					else if (curYear > 0)
					{
						count = 0;
						curColumn = 1;
						continue;
					}
					// The month picks the quarter row. Example: with the default months, month 9
					// goes to row 5; other months are ignored.
					int index1 = -1;
					if (dt.Month == msq1)
					{
						index1 = 3;
					}
					if (dt.Month == msq2)
					{
						index1 = 4;
					}
					if (dt.Month == msq3)
					{
						index1 = 5;
					}
					if (dt.Month == msq4)
					{
						index1 = 6;
					}
					if (index1 != -1)
					{
						// "N/A" values are shown as text and are not counted in the average.
						if (curVal.IndexOf("N/A") == -1)
						{
							count++;
							if ((curColumn - 2) >= 0)
							{
								double value = 0;
								value = Convert.ToDouble (curVal);
								res[curColumn - 2] += value;
								fpSpread1.Sheets[0].Cells[index1, curColumn].Value = value.ToString("N");
							}
						}
						else
						{
							fpSpread1.Sheets[0].Cells[index1, curColumn].Value = curVal;
						}
					}
				}
			}
			// The last column's average is written after the loop; with no counted values 0/0
			// gives NaN, and nothing is written.
			if ((curColumn - 2) >= 0)
			{
				res[curColumn - 2] = res[curColumn - 2] / count;

				if (!Double.IsNaN(res[curColumn - 2]))
				{
					fpSpread1.Sheets[0].Cells[1, curColumn].Value = res[curColumn - 2].ToString("N");
				}
			}
			// For each pair of adjacent nonzero averages, the difference goes to row 2 in column i
			// + 2, in the estimate colour when its neighbour in row 1 has it. Example: averages 2
			// and 3 in res[0] and res[1] put 1.00 under column 3.
			double chg = 0.0;
			curColumn = 3;
			for (int i = res.Length - 1; i > 0; i--)
			{
				if ((res[i] != 0) && (res[i - 1] != 0))
				{
					chg = res[i] - res[i - 1];
					if (!Double.IsNaN(chg))
					{
						fpSpread1.Sheets[0].Cells[2, i + 2].Value = Convert.ToDouble(chg).ToString("N");
					}
					SetEstimateColor(2, i + 2);
					curColumn++;
				}
			}
			// Columns are trimmed to the last used one, the two label columns frozen, the view
			// scrolled to the latest year and the sheet made read-only.
			fpSpread1.Sheets[0].ColumnCount = lastUsedColumn + 1;
			fpSpread1.Sheets[0].FrozenColumnCount = 2;
			bottomPanel_Resize(null, null);
			fpSpread1.Sheets[0].SetActiveCell(0, lastUsedColumn);
			fpSpread1.ShowActiveCell(VerticalPosition.Top, HorizontalPosition.Right);
			fpSpread1.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.ReadOnly;
			fpSpread1.ResumeLayout(true);
		}


		/// <summary>
		/// The estimate colour is copied only when row 1 of the column to the left shows it.
		/// </summary>
		private void SetEstimateColor(int row, int col)
		{
			if (this.fpSpread1.Sheets[0].Cells[1, col - 1].ForeColor == DorteRo.Properties.Settings.Default.TableEstimateColor)
			{
				this.fpSpread1.Sheets[0].Cells[row, col].ForeColor = DorteRo.Properties.Settings.Default.TableEstimateColor;
			}
		}

		/// <summary>
		/// Flips the state, and the text names the state just set: absolute becomes hrvRelative
		/// with "Relative", relative becomes hrvAbsolute with "Absolute".
		/// </summary>
		private void CorrectRelativeTopButton()
		{
			switch (relativeTopButtonState)
			{
				case RelativeTopButtonState.hrvAbsolute:
					relativeTopButtonState = RelativeTopButtonState.hrvRelative;
					this.relativeTopButton.Text = "Relative";
					break;
				case RelativeTopButtonState.hrvRelative:
					relativeTopButtonState = RelativeTopButtonState.hrvAbsolute;
					this.relativeTopButton.Text = "Absolute";
					break;
			}

		}

	}
}
