/*
 * Shows a consensus earnings-estimate summary for the current ticker in a fixed spreadsheet
 * layout, and handles the holder's print, clipboard and CSV-export duties for that sheet.
 * InitState or RefreshByContext rebuilds the request manager from the embedded request
 * description, then DoDisplay asks the web server for data and, on success, FillSpread writes each
 * response value into the cell named by its A1-style address. While filling, FillSpread also
 * collects EPS history values into arrays and derives percent-change cells from them. The resize
 * handlers scale the spreadsheet's zoom to the panel size, and a right double-click shows the raw
 * response rows.
 */
namespace DorteRo.KeyStats.DorveraConsensusSummary
{
	using System;
	using System.Text;
	using System.Data;
	using System.IO;
	using System.Xml;
	using System.Drawing;
	using System.Reflection;
	using System.ComponentModel;
	using System.Windows.Forms;

	using FarPoint.Win.Spread;

	using DorteRo.Constants;
	using DorteRo.commonManagement;
	using DorteRo.BaseControls;
	using DorteRo.commonGUI;
	using DorteRo.KeyStats.KeyStatsCommon;
	using DorteRo.KeyStats.KeyStatsCenter;

	public partial class DorveraConsensusSummary : BaseHolderControl
	{
		public override void InitState(ActionDescription ad)
		{
			// The key is read before the sheet is cleared so the new request set matches the
			// action that triggered this state.
			string initStateKey = ad.initStateKey;
			ClearSpread();
			InitRequests(initStateKey);
		}
		private void InitRequests(string initStateKey)
		{
			// A fresh request manager is built on every call, so responses from an earlier ticker
			// or context do not carry over into the next display.
			requestManager = null;
			requestManager = new KeyStatsCommonRequest();
			requestManager.mainForm = this.mainForm;

			BaseContextControl cntrl = mainForm.executeManager.GetContextControl();
			Stream st = null;
			Assembly assembly = Assembly.GetExecutingAssembly();
			// The request description is an embedded resource. Load throws if the resource name
			// does not match an embedded file, because the stream would then be null.
			st = assembly.GetManifestResourceStream("DorteRo.KeyStats.DorveraConsensusSummary.DataDescriptionForZCS.xml");
			XmlDocument newRequestDoc = new XmlDocument();
			newRequestDoc.Load(st);
			StringBuilder docText = new StringBuilder(newRequestDoc.OuterXml);
			
			startDate = System.DateTime.Now;
			// startDate is the quarter-end date for the request. When the last completed quarter
			// has already been reported, that reported date is used directly.
			if (cntrl.LastComplitedQuoterEqualToLastReported)
			{
				startDate = cntrl.LastReportedFiscalQuoterDate;
			}
			else
			{
				// Otherwise the date steps back one quarter and snaps to month end. For example, a
				// completed-quarter date of June 15 becomes March 15 and then March 31.
				startDate = cntrl.LastComplitedFiscalQuoterDate;
				startDate = startDate.AddMonths(-3);
				startDate = new DateTime(startDate.Year, startDate.Month, DateTime.DaysInMonth(startDate.Year, startDate.Month));
			}
			// Registers the same resource name as the request that DoDisplay later sends through
			// RequestToWebServer.
			requestManager.AddRequest("DorteRo.KeyStats.DorveraConsensusSummary.DataDescriptionForZCS.xml");
		}
		public override void InitClipboardSelection(ClipboardSelection clipboardSelection)
		{
			clipboardSelection.holder = this;
			clipboardSelection.Init();
			// Only the table view is offered, matching GetCurrentViewLayout, which reports the
			// top-left area as the only one present.
			clipboardSelection.InitView(true, false, false, false, "Table", "", "", "");
		}
		public override void GetCurrentViewLayout(ref bool topLeft, ref bool topRight, ref bool bottomLeft, ref bool bottomRight)
		{
			topLeft = true;
			topRight = false;
			bottomLeft = false;
			bottomRight = false;
		}
		public override void PrintTo(Graphics graphics, Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
		{
			try
			{
				// This format object is built but nothing below passes it to a drawing call.
				StringFormat fFormat = new StringFormat();
				fFormat.Alignment = StringAlignment.Center;
				fFormat.FormatFlags = StringFormatFlags.LineLimit;

				PrintInfo printInfo = new PrintInfo();
				printInfo.ShowColumnHeaders = false;
				printInfo.ShowRowHeaders = false;
				// Printing runs slightly smaller than the on-screen zoom, without row or column
				// headers, for sheet 0.
				printInfo.ZoomFactor = fpSpread1.ZoomFactor * 0.95f;
				fpSpread1.SetPrintInfo(printInfo, 0);

				int delta = 0;
				// When the sheet is narrower than the print area, the area shrinks to the sheet
				// width and is centred. For example, a 600-wide area and a 400-wide sheet give an
				// offset of 100.
				if (this.fpSpread1.Width < place.Width)
				{
					delta = (place.Width - this.fpSpread1.Width) / 2;
					place.X = place.Left + delta;
					place.Width = this.fpSpread1.Width;
				}
				if (this.fpSpread1.Height < place.Height)
				{
					delta = 0;
					place.Y = place.Top + delta;
					place.Height = place.Height - delta;
				}
				if (topLeft)
				{
					// Adds a left margin of 5 plus 2.5% of the area width, rounded up. For a
					// 400-wide area this is 5 + 10 = 15.
					double tWidth = 5 + place.Width * 0.05 / 2;
					place.X = place.X + (int)Math.Ceiling(tWidth);
					this.fpSpread1.OwnerPrintDraw(graphics, place, 0, 1);
				}
			}
			catch (Exception)
			{
			}
		}
		/// <summary>
		/// Without a collector, the data goes to a new timestamped CSV under the user's Temp
		/// folder, which is then opened. Spaces are removed from the file name; the folder is kept
		/// as it is. Otherwise the rows are appended to the given writer.
		/// </summary>
		public override void ExportDataToExcel(StreamWriter exportWriterCollector)
		{
			try
			{
				if (exportWriterCollector == null)
				{
					// DateTime.Now.Ticks makes each export file name distinct, so repeated exports
					// do not collide even with the same ticker and compare settings.
					string fCSVFile = string.Format("{0}\\Temp\\exportDataToExcel_{1}_{2}_{3}_{4}_{5}.csv",
						ConstantsHolder.userRootDir, action.initStateKey, context.ticker,
						context.compareCode, context.compareTicker, DateTime.Now.Ticks.ToString());

					Encoding enc = new System.Text.ASCIIEncoding();
					StringBuilder sb = new StringBuilder();
					fCSVFile = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(fCSVFile), System.IO.Path.GetFileName(fCSVFile).Replace(" ", ""));
					// The writer appends with ASCII encoding. It is disposed before the file is
					// opened, so all rows are flushed to disk first.
					using (StreamWriter sw = new StreamWriter(fCSVFile, true, enc))
					{
						CollectDataToExcel(sw);
					}
					CallExcelWithExportData(fCSVFile);
				}
				else
				{
					// With a collector, this holder adds its rows to a shared export and opens
					// nothing itself.
					CollectDataToExcel(exportWriterCollector);
				}
			}
			catch (System.Exception)
			{
			}
		}
		private void CollectDataToExcel(StreamWriter exportWriter)
		{
			// The whole of fpSpread1 is exported. The data comes from the sheet's cells, not from
			// the raw response rows.
			ExportTableDataToExcel(exportWriter, null, this.fpSpread1, false, false);
		}
		public override void CopyToClipBoard()
		{
			ClipBoard clipBoard = new ClipBoard(action);
			InitClipboardSelection(clipBoard.clipboardSelection);
			clipBoard.WithHeader = false;
			// The dialog is modal, so Dispose runs only after the user closes it. The dialog calls
			// back through DoCopyToClipBoard.
			clipBoard.ShowDialog();
			clipBoard.Dispose();
		}
		public override void DoCopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
		{
			if (topLeft)
			{
				IntPtr parentHanlde = this.rightPanel.Handle;
				// Scroll bars are hidden and the sheet repainted before the panel image is
				// captured, so they do not appear in the copied picture.
				this.fpSpread1.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;
				this.fpSpread1.VerticalScrollBarPolicy = ScrollBarPolicy.Never;
				this.fpSpread1.Refresh();
				CommonFunctions.CopyToClipboard(parentHanlde, this.rightPanel.Width, this.rightPanel.Height, true);
				// Both policies are restored to AsNeeded afterwards, whatever they were before the
				// copy, including the horizontal Never set by ClearSpread.
				this.fpSpread1.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
				this.fpSpread1.VerticalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
				this.fpSpread1.Refresh();
			}
		}
		public override void Display(ActionDescription ad)
		{
			this.action = ad;
			DoDisplay();
		}
		public override void RefreshByContext(bool putToHistory)
		{
			StepPerformance stepPerformance = null;
			// History and performance tracking run only when requested. stepPerformance stays null
			// otherwise and is touched only under the same flag below.
			if (putToHistory)
			{
				this.mainForm.executeManager.AddHistory(this.action, this.context);
				StatisticsManager.SetActionPrformance(this.mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(this.action));
				stepPerformance = StatisticsManager.currentAction.AddStep("Refresh By Context");
			}
			// Requests are rebuilt before DoDisplay because DoDisplay relies on requestManager
			// being set for the current context.
			InitRequests(action.initStateKey);
			DoDisplay();

			if (putToHistory)
			{
				stepPerformance.FinishStep();
				StatisticsManager.currentAction.FinishAction();
			}
		}  
		public override void DoDisplay()
		{
			ClearSpread();
			this.BringToFront();
			// The wait cursor is reset only on a normal return. If the request or fill throws, the
			// cursor stays busy.
			this.Cursor = Cursors.WaitCursor;

			string dorveraRank = "NONE";
			string rankDate = String.Empty;
			// The rank and rank date are passed as fixed values, "NONE" and empty. The sheet is
			// filled only when the request reports success, so on failure it stays cleared.
			if (requestManager.RequestToWebServer(KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix, 
				this.context.ticker, dorveraRank, rankDate, "DorveraConsensusSummary", null))
			{
				FillDataByKeys();
			}
			this.Cursor = Cursors.Default;
		}
		private void FillDataByKeys()
		{
			//The Name Of MAIN Cell in Top Left corner
			this.correctTopView("tkrFakeCell");
		}
		private void correctTopView(string cellName)
		{
			// Fetches every ConsensusSummary response row. Each row carries its own target cell
			// address, so FillSpread needs no key-to-cell map here.
			DataRow[] rows = requestManager.GetResponseByKey("ConsensusSummary", null, null, null, null);
	
			FillSpread(rows);
		}
		private void ClearSpread()
		{
			// Empties every value block that FillSpread can write, using zero-based row and column
			// indexes, plus the title, subtitle, fiscal-month and next-report cells. Layout is
			// suspended so the many single-cell writes repaint once.
			this.fpSpread1.SuspendLayout();
			this.fpSpread1.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;

			string empty = string.Empty;
			// Rows 7–12 by columns 3–6 correspond to A1 cells D8:G13.
			for (int i1 = 7; i1 <= 12; i1++)
			{
				for (int i2 = 3; i2 <= 6; i2++)
				{
					this.fpSpread1.Sheets[0].Cells[i1, i2].Value = empty;
				}
			}
			for (int i3 = 16; i3 <= 19; i3++)
			{
				for (int i4 = 3; i4 <= 6; i4++)
				{
					this.fpSpread1.Sheets[0].Cells[i3, i4].Value = empty;
				}
			}
			for (int i5 = 24; i5 <= 31; i5++)
			{
				for (int i6 = 3; i6 <= 5; i6++)
				{
					this.fpSpread1.Sheets[0].Cells[i5, i6].Value = empty;
				}
			}
			for (int i7 = 35; i7 <= 38; i7++)
			{
				for (int i8 = 3; i8 <= 5; i8++)
				{
					this.fpSpread1.Sheets[0].Cells[i7, i8].Value = empty;
				}
			}
			for (int i9 = 7; i9 <= 9; i9++)
			{
				for (int i10 = 10; i10 <= 10; i10++)
				{
					this.fpSpread1.Sheets[0].Cells[i9, i10].Value = empty;
				}
			}
			for (int i11 = 7; i11 <= 11; i11++)
			{
				for (int i12 = 13; i12 <= 13; i12++)
				{
					this.fpSpread1.Sheets[0].Cells[i11, i12].Value = empty;
				}
			}
			// Rows 15–20 and 24–27 by columns 9–13 cover J16:N21 and J25:N28. The quarter and
			// fiscal-year labels copied in FillSpread land in these blocks.
			for (int i13 = 15; i13 <= 20; i13++)
			{
				for (int i14 = 9; i14 <= 13; i14++)
				{
					this.fpSpread1.Sheets[0].Cells[i13, i14].Value = empty;
				}
			}
			for (int i15 = 24; i15 <= 27; i15++)
			{
				for (int i16 = 9; i16 <= 13; i16++)
				{
					this.fpSpread1.Sheets[0].Cells[i15, i16].Value = empty;
				}
			}
			// Rows 33–38 by columns 9–13 cover J34:N39.
			for (int i17 = 33; i17 <= 38; i17++)
			{
				for (int i18 = 9; i18 <= 13; i18++)
				{
					this.fpSpread1.Sheets[0].Cells[i17, i18].Value = empty;
				}
			}
			this.fpSpread1.Sheets[0].Cells[1, 1].Value = empty;
			this.fpSpread1.Sheets[0].Cells[2, 1].Value = empty;
			this.fpSpread1.Sheets[0].Cells[1, 13].Value = empty;
			this.fpSpread1.Sheets[0].Cells[2, 13].Value = empty;
			
			this.fpSpread1.ResumeLayout(true);
		}
		/// <summary>
		/// NaN marks an EPS value that never arrived, so CalculatePercentChange can leave that cell
		/// blank rather than compute from zero.
		/// </summary>
		private void InidArray(double[] array)
		{
			for (int i = 0; i < array.Length; i++)
			{
				array[i] = double.NaN;
			}
		}
		private void FillSpread(DataRow[] response)
		{
			ClearSpread();

			// The five slots of each EPS array hold the current estimate and the estimates from 7,
			// 30, 60 and 90 days ago, in that order.
			int idxCur = 0, idxLast7 = 1, idxLast30 = 2, idxLast60 = 3, idxLast90 = 4;
			double[] arrEPSQ1 = new double[5];
			double[] arrEPSQ2 = new double[5];
			double[] arrEPSF1 = new double[5];
			double[] arrEPSF2 = new double[5];
			double[] arrEPSF3 = new double[5];
			
			InidArray(arrEPSQ1);
			InidArray(arrEPSQ2);
			InidArray(arrEPSF1);
			InidArray(arrEPSF2);
			InidArray(arrEPSF3);

			fpSpread1.SuspendLayout();
			// The fiscal year-end month defaults to 12 when no valid value is available.
			int fiscalMonth = 12;
			string fiscalMonthEnd = CommonFunctions.GetFiscalMonthEnd(this);
			if (CommonFunctions.ValidateValue(fiscalMonthEnd))
			{
				fiscalMonth = Convert.ToInt32(fiscalMonthEnd.Trim());
			}
			else
			{
				fiscalMonth = 12;
			}
			// Only the month name is taken from this date, so the fixed year and day do not
			// matter. For example, month 6 shows "June".
			fpSpread1.Sheets[0].Cells[1, 13].Value = new DateTime(2011, fiscalMonth, 1).ToString("MMMM");
	
			BaseContextControl cntrl = mainForm.executeManager.GetContextControl();
			fpSpread1.Sheets[0].Cells[2, 13].Value = cntrl.NextReportDate;
			
			string tickerTitle = string.Empty;
			// Composites show their full composite name. Single stocks show the company name
			// followed by the ticker in parentheses.
			if (this.mainForm.navigationMode == MainForm.NavigationMode.Composites)
			{
				tickerTitle = CommonFunctions.GetFullCompositeNameByTicker(this.context.ticker);
			}
			else
			{
				tickerTitle = CommonFunctions.GetCompanyName(this.context.ticker, false) + " (" + context.ticker + ")";
			}
			fpSpread1.Sheets[0].Cells[1, 1].Value = tickerTitle;
			// Recalculate runs before the subtitle and data values are written.
			fpSpread1.Sheets[0].Recalculate();
			string date = null;
			string lastUpdateTime = null, lastPrice = null;
			DataRow[] rowsLUT = requestManager.GetResponseByKey("SubTitle", "LastUpdateTime", null, "tkrFakeCell", "V");
			if (rowsLUT.Length > 0)
			{
				lastUpdateTime = (string)rowsLUT[0]["value"];
			}
			rowsLUT = requestManager.GetResponseByKey("SubTitle", "LastTrade", null, "tkrFakeCell", "V");
			if (rowsLUT.Length > 0)
			{
				lastPrice = (string)rowsLUT[0]["value"];
			}
			// The subtitle always starts with today's date. It adds the update time with "EST"
			// when that time is not "N/A", and adds the price only when it validates. For example,
			// a price of "12.5" shows as "$12.50".
			if (lastUpdateTime != null && lastPrice != null && CommonFunctions.ValidateValue(lastPrice))
			{
				if (lastUpdateTime != "N/A")
				{
					date = string.Format("{0} {1} EST  ${2}", DateTime.Now.ToShortDateString(), lastUpdateTime, double.Parse(lastPrice).ToString("#0.00"));
				}
				else
				{
					date = string.Format("{0} ${1}", DateTime.Now.ToShortDateString(), double.Parse(lastPrice).ToString("#0.00"));
				}
			}
			else
			{
				date = string.Format("{0}", DateTime.Now.ToShortDateString());
			}
			fpSpread1.Sheets[0].Cells[2, 1].Value = date;

			string myValue = null, myFormat = null, serverFormat = null, key = null, transformKey = null;
			int col = -1, row = -1;
			string myAddress = string.Empty;
			string changedAddress = string.Empty;

			for (int i = 0; i < response.Length; i++) //rows count
			{
				// Rows with an empty tkrCell have no place on the sheet and are skipped entirely.
				myAddress = (string)response[i]["tkrCell"];
				if (myAddress != "")
				{
					myValue = (string)response[i]["value"];
					serverFormat = (string)response[i]["srvFrm"];
					myFormat = (string)response[i]["frm"];
					transformKey = (string)response[i]["trnsf"];
					key = (string)response[i]["name"];

					// Empty values and any value containing "ERROR", in any case, become "N/A".
					// The later "N/A" check then writes an empty string, so such cells appear
					// blank.
					if (myValue.Length == 0 || myValue.IndexOf("ERROR", StringComparison.OrdinalIgnoreCase) != -1)
					{
						myFormat = "";
						myValue = "N/A";
					}
					else
					{
						// Without an explicit format, the server code picks one: "1" gives whole
						// numbers, "2" gives one decimal, and "3" gives no formatting. Any other
						// code leaves the format as it came.
						if (myFormat == "" || myFormat == null)
						{
							switch(serverFormat)
							{
								case "1":
									myFormat = "#0";
									break;
								case "2":
									myFormat = "#0.0";
									break;
								case "3":
									myFormat = "";
									break;
							}
						}
						// The "Aw" format means the value is shown as received.
						if(myFormat == "Aw")
						{
							myFormat = "";
						}
					}

					double result = double.NaN;
					// Only values that parse as numbers reach the EPS arrays. Each key sets one
					// slot, and keys not listed here are ignored by the percent-change step.
					if(double.TryParse(myValue, out result))
					{
						switch(key)
						{
							case "EPSQ1HISTCurrent":
								arrEPSQ1[idxCur] = result;
								break;
							case "EPSQ1HIST7daysago":
								arrEPSQ1[idxLast7] = result;
								break;
							case "EPSQ1HIST30daysago":
								arrEPSQ1[idxLast30] = result;
								break;
							case "EPSQ1HIST60daysago":
								arrEPSQ1[idxLast60] = result;
								break;
							case "EPSQ1HIST90daysago":
								arrEPSQ1[idxLast90] = result;
								break;
							case "EPSQ2HISTCurrent":
								arrEPSQ2[idxCur] = result;
								break;
							case "EPSQ2HIST7daysago":
								arrEPSQ2[idxLast7] = result;
								break;
							case "EPSQ2HIST30daysago":
								arrEPSQ2[idxLast30] = result;
								break;
							case "EPSQ2HIST60daysago":
								arrEPSQ2[idxLast60] = result;
								break;
							case "EPSQ2HIST90daysago":
								arrEPSQ2[idxLast90] = result;
								break;
							case "EPSF1HISTCurrent":
								arrEPSF1[idxCur] = result;
								break;
							case "EPSF1HIST7daysago":
								arrEPSF1[idxLast7] = result;
								break;
							case "EPSF1HIST30daysago":
								arrEPSF1[idxLast30] = result;
								break;
							case "EPSF1HIST60daysago":
								arrEPSF1[idxLast60] = result;
								break;
							case "EPSF1HIST90daysago":
								arrEPSF1[idxLast90] = result;
								break;
							case "EPSF2HISTCurrent":
								arrEPSF2[idxCur] = result;
								break;
							case "EPSF2HIST7daysago":
								arrEPSF2[idxLast7] = result;
								break;
							case "EPSF2HIST30daysago":
								arrEPSF2[idxLast30] = result;
								break;
							case "EPSF2HIST60daysago":
								arrEPSF2[idxLast60] = result;
								break;
							case "EPSF2HIST90daysago":
								arrEPSF2[idxLast90] = result;
								break;
							case "EPSF3HISTCurrent":
								arrEPSF3[idxCur] = result;
								break;
							case "EPSF3HIST7daysago":
								arrEPSF3[idxLast7] = result;
								break;
							case "EPSF3HIST30daysago":
								arrEPSF3[idxLast30] = result;
								break;
							case "EPSF3HIST60daysago":
								arrEPSF3[idxLast60] = result;
								break;
							case "EPSF3HIST90daysago":
								arrEPSF3[idxLast90] = result;
								break;
						}
					}

					try
					{
						// Addresses are one letter followed by a 1-based row. For example, "D7"
						// gives row 6 and column 3. Only columns A–Z can be addressed.
						row = Convert.ToInt32(myAddress.Substring(1));
					}
					catch(Exception){}
					row = row - 1;
					col = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(myAddress[0]);

					string convertedValue = "";

					// .NET's "%" format multiplies by 100, so percent values are divided by 100
					// first. For example, "12.5" becomes 0.125 and then "12.5%".
					bool bPercent = string.CompareOrdinal(myFormat, "#0.0%") == 0;
		
					if(myValue.IndexOf("N/A") == -1)
					{
						if(transformKey != String.Empty)
						{
							// Transformed values are written as returned. Transform also clears
							// any formula in the target cell.
							convertedValue = this.Transform(row, col, myValue, transformKey);
							if (convertedValue != null)
							{
								changedAddress = myAddress;
								fpSpread1.Sheets[0].Cells[row, col].Value = convertedValue;
								
								switch(transformKey)
								{
									case "Q":
									{
										// The two quarter labels from D7 and E7 are repeated as
										// column headers in J and K of the two lower tables at
										// rows 16 and 25.
										if(changedAddress == "D7")
										{
											changedAddress = "J16";
											CopyValueTo(changedAddress, convertedValue);
											changedAddress = "J25";
											CopyValueTo(changedAddress, convertedValue);
										}
										else if(changedAddress == "E7")
										{
											changedAddress = "K16";
											CopyValueTo(changedAddress, convertedValue);
											changedAddress = "K25";
											CopyValueTo(changedAddress, convertedValue);
											changedAddress = "K16";
											CopyValueTo(changedAddress, convertedValue);
										}
									}
									break;
					
									case "F":
									{
										// The three fiscal-year labels from D24, E24 and F24 are
										// repeated as headers in columns L, M and N of rows 16 and
										// 25.
										if(changedAddress == "D24")
										{
											changedAddress = "L16";
											CopyValueTo(changedAddress, convertedValue);
											changedAddress = "L25";
											CopyValueTo(changedAddress, convertedValue);
										}
										else if(changedAddress == "E24")
										{
											changedAddress = "M16";
											CopyValueTo(changedAddress, convertedValue);
											changedAddress = "M25";
											CopyValueTo(changedAddress, convertedValue);
										}
										else if(changedAddress == "F24")
										{
											changedAddress = "N16";
											CopyValueTo(changedAddress, convertedValue);
											changedAddress = "N25";
											CopyValueTo(changedAddress, convertedValue);
										}
									}
									break;
								}
							}
						}
						else
						{
							if(myFormat.Length != 0)
							{
								// Numeric formatting applies only when the value validates.
								// Otherwise the raw text is shown.
								if (CommonFunctions.ValidateValue(myValue))
								{
									if (!bPercent)
									{
										convertedValue = Convert.ToDouble(myValue).ToString(myFormat);
									}
									else
									{
										convertedValue = (Convert.ToDouble(myValue) / 100).ToString(myFormat);
									}
								}
								else
								{
									convertedValue = myValue;
								}
								
							}
							else
							{
								convertedValue = myValue;
							}
							fpSpread1.Sheets[0].Cells[row, col].Value = convertedValue;
						}
					}
					else
					{
						// convertedValue is still empty here, so any value containing "N/A" leaves
						// its cell blank.
						fpSpread1.Sheets[0].Cells[row, col].Value = convertedValue;
					}
				}
			}
			// Percent changes go to zero-based rows 25–28, one row per lookback of 7, 30, 60 and
			// 90 days. Columns 9–13 hold the series Q1, Q2, F1, F2 and F3, which is A1 range
			// J26:N29.
			CalculatePercentChange(arrEPSQ1[idxLast7], arrEPSQ1[idxCur], 25, 9);
			CalculatePercentChange(arrEPSQ1[idxLast30], arrEPSQ1[idxCur], 26, 9);
			CalculatePercentChange(arrEPSQ1[idxLast60], arrEPSQ1[idxCur], 27, 9);
			CalculatePercentChange(arrEPSQ1[idxLast90], arrEPSQ1[idxCur], 28, 9);

			CalculatePercentChange(arrEPSQ2[idxLast7], arrEPSQ2[idxCur], 25, 10);
			CalculatePercentChange(arrEPSQ2[idxLast30], arrEPSQ2[idxCur], 26, 10);
			CalculatePercentChange(arrEPSQ2[idxLast60], arrEPSQ2[idxCur], 27, 10);
			CalculatePercentChange(arrEPSQ2[idxLast90], arrEPSQ2[idxCur], 28, 10);

			CalculatePercentChange(arrEPSF1[idxLast7], arrEPSF1[idxCur], 25, 11);
			CalculatePercentChange(arrEPSF1[idxLast30], arrEPSF1[idxCur], 26, 11);
			CalculatePercentChange(arrEPSF1[idxLast60], arrEPSF1[idxCur], 27, 11);
			CalculatePercentChange(arrEPSF1[idxLast90], arrEPSF1[idxCur], 28, 11);

			CalculatePercentChange(arrEPSF2[idxLast7], arrEPSF2[idxCur], 25, 12);
			CalculatePercentChange(arrEPSF2[idxLast30], arrEPSF2[idxCur], 26, 12);
			CalculatePercentChange(arrEPSF2[idxLast60], arrEPSF2[idxCur], 27, 12);
			CalculatePercentChange(arrEPSF2[idxLast90], arrEPSF2[idxCur], 28, 12);

			CalculatePercentChange(arrEPSF3[idxLast7], arrEPSF3[idxCur], 25, 13);
			CalculatePercentChange(arrEPSF3[idxLast30], arrEPSF3[idxCur], 26, 13);
			CalculatePercentChange(arrEPSF3[idxLast60], arrEPSF3[idxCur], 27, 13);
			CalculatePercentChange(arrEPSF3[idxLast90], arrEPSF3[idxCur], 28, 13);

			string timeOfDayStr = null;
			// The time-of-day key depends on whether the last completed quarter has been reported,
			// using the same flag as the start date in InitRequests.
			if(cntrl.LastComplitedQuoterEqualToLastReported)
			{
				rowsLUT = requestManager.GetResponseByKey("ConsensusSummaryTOD", "TimeOfDayReported", null, "tkrFakeCell", "V");
				if (rowsLUT.Length > 0)
				{
					timeOfDayStr = (string)rowsLUT[0]["value"];
				}
			}
			else 
			{
				rowsLUT = requestManager.GetResponseByKey("ConsensusSummaryTOD", "TimeOfDayNotReported", null, "tkrFakeCell", "V");
				if (rowsLUT.Length > 0)
				{
					timeOfDayStr = (string)rowsLUT[0]["value"];
				}
			}
			if (timeOfDayStr != null)
			{
				// Known codes become readable text. Any other code gives an empty cell, and a
				// missing row also leaves the cell empty.
				switch(timeOfDayStr)
				{
					case "BTO":
						timeOfDayStr = "Before Open";
						break;
					case "AMC":
						timeOfDayStr = "After Close";
						break;
					case "DMT":
						timeOfDayStr = "During Day";
						break;
					default:
						timeOfDayStr = "";
						break;
				}
				fpSpread1.Sheets[0].Cells[3, 13].Value = timeOfDayStr;
			}
			else
			{
				fpSpread1.Sheets[0].Cells[3, 13].Value = string.Empty;
			}
			
			fpSpread1.ResumeLayout(true);
			// The sheet is made read-only once filled, so the user cannot edit the displayed
			// values.
			this.fpSpread1.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.ReadOnly;
		}
		
		private void CopyValueTo(string address, string fvalue)
		{
			// Uses the same one-letter A1 parsing as FillSpread. For example, "K25" gives row 24
			// and column 10.
			int col = 0, row = 0;
			try
			{
				row = Convert.ToInt32(address.Substring(1));
			}
			catch(Exception){}
			row = row - 1;
			col = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(address[0]);

			fpSpread1.Sheets[0].Cells[row, col].Value = fvalue;
		}
		private void CalculatePercentChange(double from, double to, int rowDest, int colDest)
		{
			double percent = double.NaN;
			// Both values must be present and non-zero, treating magnitudes at or below 0.0001 as
			// zero. This avoids dividing by zero and blanks changes to or from a zero estimate.
			if (!double.IsNaN(from) && !double.IsNaN(to) && Math.Abs(from) > 0.0001 && Math.Abs(to) > 0.0001)
			{
				// Dividing by the magnitude keeps the sign meaning "rose" even for negative
				// estimates. For example, 1.00 to 1.10 gives 10.00, and -0.50 to -0.40 gives
				// 20.00.
				percent = (to - from) / Math.Abs(from) * 100;
			}
			if (!double.IsNaN(percent))
			{
				this.fpSpread1.Sheets[0].Cells[rowDest, colDest].Value = percent.ToString("#0.00");
			}
			else
			{
				this.fpSpread1.Sheets[0].Cells[rowDest, colDest].Value = string.Empty;
			}
		}
		private string Transform(int row, int col, string svalue, string transformKey)
		{
			//'convert yyyyMM - numeric to  Mmm yyyy
			DateTime now = System.DateTime.Now;
			string formatedDate = null;
			string year = null, month = null, day = null, mDay = null;
			int m1 = 0, m2 = 0;
			// The formula is cleared first so the cell keeps the plain transformed value instead
			// of a recalculated formula result.
			fpSpread1.Sheets[0].Cells[row, col].Formula = "";
			
			switch(transformKey)
			{
				case "Q":
				{
					// Q and F values need at least ten characters. The first four are the year and
					// the next two the month, shown as "MMM yyyy"; for example, month 03 becomes
					// "Mar" followed by the year. Shorter or invalid input returns an empty
					// string.
					if(svalue.Trim().Length >= 10)
					{
						month = svalue.Substring(4, 2);
						year = svalue.Substring(0, 4);
						m2 = 12;

						if(CommonFunctions.ValidateValue(month) && CommonFunctions.ValidateValue(year))
						{
							m2 = Convert.ToInt32(month.Trim());
							m1 = Convert.ToInt32(year.Trim());
							DateTime dt = new DateTime(m1, m2, 1);
							formatedDate = dt.ToString("MMM yyyy");
						}
					}
				}
				break;

				case "F":
				{
					if(svalue.Trim().Length >= 10)
					{
						month = svalue.Substring(4, 2);
						year = svalue.Substring(0, 4);
						m2 = 12;

						if(CommonFunctions.ValidateValue(month) && CommonFunctions.ValidateValue(year))
						{
							m2 = Convert.ToInt32(month.Trim());
							m1 = Convert.ToInt32(year.Trim());
							DateTime dt = new DateTime(m1, m2, 1);
							formatedDate = dt.ToString("MMM yyyy");
						}
					}
				}
				break;

				case "Date":
				{
					// Values shorter than six characters become empty. Any part from the first '.'
					// onward is dropped before the length is checked.
					if(svalue.Trim().Length < 6)
					{
						svalue = string.Empty;
					}
					else
					{
						//'yyyymmdd => 20061112 or yymmdd -> 061112!!
						int ndx = svalue.IndexOf('.');
						if (ndx != -1)
						{
							svalue = svalue.Substring(0, ndx);
						}

						// A six-digit value is read as yymmdd and becomes mm/dd/20yy. Eight or
						// more digits are read as yyyymmdd and become mm/dd/yyyy. Dates that fail
						// validation become empty, and seven-character values pass through
						// unchanged.
						if(svalue.Trim().Length == 6)
						{
							if(CommonFunctions.ValidateDate(svalue.Substring(2, 2) + "/" + svalue.Substring(4, 2) + "/20" + svalue.Substring(0, 2)))
							{
								svalue = svalue.Substring(2, 2) + "/" + svalue.Substring(4, 2) + "/20" + svalue.Substring(0, 2);
							}
							else
							{
								svalue = string.Empty;
							}
						}
						else if(svalue.Trim().Length >= 8)
						{
							if(CommonFunctions.ValidateDate(svalue.Substring(4, 2) + "/" + svalue.Substring(6, 2) + "/" + svalue.Substring(0, 4)))
							{
								svalue = svalue.Substring(4, 2) + "/" + svalue.Substring(6, 2) + "/" + svalue.Substring(0, 4);
							}
							else
							{
								svalue = string.Empty;
							}
						}
					}
					
					formatedDate = svalue;
				}
				break;
				default:
				{
					// Unknown transform keys return the value unchanged.
					formatedDate = svalue;
				}
				break;
			}

			if(formatedDate == null)
				formatedDate = string.Empty;
			return formatedDate;
		}

		private void rightPanel_Resize(object sender, System.EventArgs e)
		{
			int newWidth = 0;
			int newHeight = 0;
			Rectangle cBounds = fpSpread1.Bounds;
			Rectangle pBounds = rightPanel.Bounds;
			double coef = 1;
			double dh = 0, dw = 0;

			// dh and dw are the relative growth of the panel against the starting size. For
			// example, a panel 20% taller and 10% wider gives 0.2 and 0.1.
			dh = (pBounds.Height - startH) / startH;
			dw = (pBounds.Width - startW) / startW;

			// When both grow, the smaller growth is used, giving 1.1 in that example. When one
			// shrinks, that shrink is applied. When both shrink, the larger shrink is applied. If
			// either is exactly zero, the scale stays 1.
			if(dh>0 && dw>0)
				coef = coef + Math.Min(dh, dw);
			else if(dh>0 && dw<0)
				coef = coef + dw;
			else if(dh<0 && dw>0)
				coef = coef + dh;
			else if(dh<0 && dw<0)
				coef = coef - Math.Max(Math.Abs(dh), Math.Abs(dw));

			// The scale is clamped to the range 0.1 to 3.99.
			if(coef > 4)
				coef = 3.99;
			else if(coef < 0.1)
				coef = 0.1;

			newWidth = (int)(startW * coef);
			newHeight = (int)(startH * coef);

			// The spreadsheet never exceeds the panel, even when the scaled size would.
			if(pBounds.Width < newWidth)
				cBounds.Width = pBounds.Width;
			else
				cBounds.Width = newWidth;

			if(pBounds.Height < newHeight)
				cBounds.Height = pBounds.Height;
			else
				cBounds.Height = newHeight;

			fpSpread1.Bounds = cBounds;
			// User zoom is switched on only while the code sets the zoom factor, then switched off
			// so the user cannot change it.
			fpSpread1.AllowUserZoom = true;
			fpSpread1.ZoomFactor = (float)coef;
			fpSpread1.AllowUserZoom = false;
			
			// The spreadsheet is centred in the panel after resizing.
			fpSpread1.Left = (pBounds.Width - fpSpread1.Width) / 2;
			fpSpread1.Top = (pBounds.Height - fpSpread1.Height) / 2;
		}

		private void DorveraConsensusSummary_Resize(object sender, System.EventArgs e)
		{
			// Resizing the whole control reuses the panel logic, so the zoom also updates when the
			// control itself changes size.
			rightPanel_Resize(sender, e);	
		}

		private void fpSpread1_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
		{
			// Only a right-button double-click opens the request description.
			if (e.Button == MouseButtons.Right)
			{
				DataTable dt = null;
				int i = 0, index = -1;

				// The zero-based cell becomes an A1 address such as "D7", the same form as the
				// tkrCell values in the response.
				int row = e.Row + 1;
				char colChar = "ABCDEFGHIJKLMNOPQRSTUVWXYZ"[e.Column];
				string findValue = string.Format("{0}{1}", colChar, row.ToString());

				RequestPresentation reqPrw = new RequestPresentation();
				reqPrw.Text = "Consensus Summary Request Description";
				DataRow[] arrRowsXX = requestManager.GetResponseByKey("ConsensusSummary", null, null, null, null);
				if (arrRowsXX.Length > 0)
				{
					// The clone copies only the columns. Every response row is then copied in, and
					// the last row whose tkrCell matches the clicked cell, ignoring case, is
					// remembered for selection.
					dt = arrRowsXX[0].Table.Clone();
				}
				for (i = 0; i < arrRowsXX.Length; i++)
				{
					dt.Rows.Add(arrRowsXX[i].ItemArray);
					if (string.Compare((string)arrRowsXX[i]["tkrCell"], findValue, StringComparison.OrdinalIgnoreCase) == 0)
					{
						index = i;
					}
				}
				// With no response rows there is nothing to show, so no dialog opens.
				if (dt == null || dt.Rows.Count == 0)
				{
					return;
				}
				reqPrw.ultraGrid1.DataSource = dt;
				// The clicked cell's row is selected when found. Otherwise the grid opens with no
				// preselection.
				if (index != -1)
				{
					reqPrw.ultraGrid1.ActiveRow = reqPrw.ultraGrid1.Rows[index];
					reqPrw.ultraGrid1.ActiveRow.Selected = true;
				}

				reqPrw.ShowDialog();
			}
		}
	}
}
