/*
 * Loads key statistics for the context ticker and a comparison (another ticker, an aggregate group
 * or a peer group) and shows them in a FarPoint spread. Display and RefreshByContext lead to
 * DoDisplay, which clears the grid and sends a main request and then a compare request through the
 * two request managers built by InitRequests. Only when both requests succeed are the cells filled
 * by FillSpread, and the grid is then fitted to the panel by AdjustSize. Each response row names
 * its target cell with a letter-plus-number "tkrCell" mnemonic, shifted up eight rows to fit the
 * sheet. InitRequests must run before DoDisplay, because DoDisplay uses both managers as well as
 * the shared action and context fields.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Data;

using System.Text;
using System.IO;



using DorteRo.Constants;

using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.commonGUI;

using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.KeyStats.KeyStatsCenter;



using FarPoint.Win.Spread.CellType;

namespace DorteRo.CustomViewParts.ShortKeyStatsCenter
{
	public partial class ShortKeyStatsCenterHolderControl : BaseHolderControl
	{
		#region interface implementation

		/// <summary>
		/// Reads the four palette colours for the spread body and titles and applies them cell by
		/// cell. Layout is suspended around the per-cell changes and resumed with a forced layout.
		/// </summary>
		public override void SetThemesAndColorPalette()
		{
			KeyStatsCentralFpSpreadBottom.SuspendLayout();

			System.Drawing.Color spBodyBackColor = CommonFunctions.commonPalete.spreadMainBodyColor;
			System.Drawing.Color spBodyForeColor = CommonFunctions.commonPalete.spreadMainBodyForeColor;
			System.Drawing.Color spMainSubTitle = CommonFunctions.commonPalete.spreadMainSubTitle;				
			System.Drawing.Color spTitle = CommonFunctions.commonPalete.spreadMainTitle;		

			SetColorsToSpreads(ref spBodyBackColor, ref spBodyForeColor, ref spTitle, ref spMainSubTitle);

			KeyStatsCentralFpSpreadBottom.ResumeLayout(true);

		}

		/// <summary>
		/// Walks every cell of sheet 0. Rows 0, 7, 11, 14 and 18 are title rows: columns 0 to 2 get
		/// the title back colour. The other rows get the body back colour in column 0, and in
		/// columns 1 and 2 only when the row falls in 1-6, 8-10, 12-13, 15-17 or 19-21. Cells past
		/// column 2 are left unchanged.
		/// </summary>
		private void SetColorsToSpreads(ref System.Drawing.Color backGround, ref System.Drawing.Color spBodyForeColor, ref System.Drawing.Color spTitle, ref System.Drawing.Color spMainSubTitle)
		{
			int i = 0;
			int k = 0;

			for (k = 0; k < KeyStatsCentralFpSpreadBottom.Sheets[0].RowCount; k++)
			{
				for (i = 0; i < KeyStatsCentralFpSpreadBottom.Sheets[0].ColumnCount; i++)
				{
					// The fore colour is set only on the column 0 label of a title row. It is the
					// body fore colour inside a report or with the "lightDefault" palette, and
					// white otherwise.
					if (i == 0)
						switch (k)
						{
							case 0:
							case 7:
							case 11:
							case 14:
							case 18:
								if ((whoI == whoIam.partOfReport) || (CommonFunctions.commonPalete.paletteName == "lightDefault"))
								{
									KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[k, i].ForeColor = spBodyForeColor;
								}
								else
								{
									KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[k, i].ForeColor = System.Drawing.Color.White;
								}
								break;
						}

					{
						// For example, k=3, i=0 gets the body back colour; k=4, i=2 gets the body
						// back colour through the data-row ranges; k=7, i=1 gets the title colour.
						if (i == 0 && k != 0 && k != 7 && k != 11 && k != 14 && k != 18)
						{
							KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[k, i].BackColor = backGround;
						}
						else
							if (i >= 1 && i <= 2 && ((k >= 1 && k <= 6) || (k >= 8 && k <= 10) || (k >= 12 && k <= 13) || (k >= 15 && k <= 17) || (k >= 19 && k <= 21)))
							{

								KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[k, i].BackColor = backGround;
							}
							else
								if (i >= 0 && i <= 2 && (k == 0 || k == 7 || k == 11 || k == 14 || k == 18))
								{
									KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[k, i].BackColor = spTitle;
								}
								else
									if (i >= 0 && i <= 2 && (k == 11 || k == 14))
									{
										KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[k, i].BackColor = spTitle;
									}
					}
				}
			}
		}

		/// <summary>
		/// ad may be null. The call always rebuilds both request managers.
		/// </summary>
		public override void InitState(DorteRo.ActionDescription ad)
		{
			string initStateKey = string.Empty; if (ad != null)
				initStateKey = ad.initStateKey;
			InitRequests();
		}

		/// <summary>
		/// Drops the previous managers and the peer-group builder, then creates fresh main and
		/// compare managers bound to mainForm. Each is loaded with its own embedded request
		/// description, named by resource path.
		/// </summary>
		private void InitRequests()
		{
			requestManagerMain = null;
			requestManagerCompare = null;
			peerGroupCompareRequestBuilder = null;

			requestManagerMain = new KeyStatsCommonRequest();
			requestManagerMain.mainForm = mainForm;
			requestManagerCompare = new KeyStatsCommonRequest();
			requestManagerCompare.mainForm = mainForm;

			requestManagerMain.AddRequest("DorteRo.CustomViewParts.ShortKeyStatsCenter.ShortKeyStatsCenterRequestDescription.xml");
			requestManagerCompare.AddRequest("DorteRo.CustomViewParts.ShortKeyStatsCenter.ShortKeyStatsCenterRequestCompareDescription.xml");
		}

		/// <summary>
		/// Keeps the action, whose initStateKey DoDisplay sends with the main request and
		/// ExportDataToExcel puts into the file name.
		/// </summary>
		public override void Display(DorteRo.ActionDescription ad)
		{
			action = ad;
			DoDisplay();			
		}

		/// <summary>
		/// stepSaveAction is set only when putToHistory is true, so the closing block must stay
		/// guarded by the same flag. The history entry and the performance step are opened before
		/// the requests are rebuilt and the grid is redisplayed.
		/// </summary>
		public override void RefreshByContext(bool putToHistory)
		{
			StepPerformance stepSaveAction = null;
			if (putToHistory)
			{
				mainForm.executeManager.AddHistory(action, context);
				StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
				stepSaveAction = StatisticsManager.currentAction.AddStep("Refresh By Context");

			}

			InitRequests();
			
			DoDisplay();
			
			if (putToHistory)
			{
				stepSaveAction.FinishStep();
				StatisticsManager.currentAction.FinishAction();
			}
			

		}
		
		/// <summary>
		/// Delegates to the private copy, which captures the whole control.
		/// </summary>
		public override void CopyToClipBoard()
		{
			DoCopyToClipBoard();	
		}

		private void DoCopyToClipBoard()
		{
			// The window handle and the current size are passed so the whole visible control is
			// copied as an image.
			IntPtr hw = this.Handle;
			CommonFunctions.CopyToClipboard(hw, this.Width, this.Height, true);

		}

		/// <summary>
		/// Binds the selection to this holder and offers only the first option, a table. The
		/// overload below acts only when topLeft is set.
		/// </summary>
		public override void InitClipboardSelection(ClipboardSelection clipboardSelection)
		{
			clipboardSelection.holder = this;
			clipboardSelection.Init();
			clipboardSelection.InitView(true, false, false, false, "Table", "", "", "");
		}

		/// <summary>
		/// Prints page 1 of sheet 0 into place without row or column headers or a border; the
		/// corner flags are not read. Any exception is caught and ignored, so a failed print leaves
		/// the area as it was.
		/// </summary>
		public override void PrintTo(Graphics graphics, Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
		{
			try
			{
				FarPoint.Win.Spread.PrintInfo pi = new FarPoint.Win.Spread.PrintInfo();
				pi.ShowColumnHeaders = false;
				pi.ShowRowHeaders = false;
				pi.ShowBorder = false;
				KeyStatsCentralFpSpreadBottom.SetPrintInfo(pi, 0);

				//graphics, drawing area, sheet, page
				KeyStatsCentralFpSpreadBottom.OwnerPrintDraw(graphics, place, 0, 1);
			}
			catch (Exception )
			{
				
			}
		}

		/// <summary>
		/// Only the top-left flag triggers a copy; the other three are ignored.
		/// </summary>
		public override void DoCopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
		{
			if (topLeft)
			{
				DoCopyToClipBoard();
			}
		}

		/// <summary>
		/// Clearing first means cells keep no values from a previous ticker even when a request
		/// fails and no fill happens.
		/// </summary>
		public override void DoDisplay()
		{
			ClearSpread();
			KeyStatsCentralFpSpreadBottom.Cursor = Cursors.Default;

			peerGroupCompareRequestBuilder = null;
			// For a peer-group compare, the builder prepares the compare rows itself from the
			// ticker, and FillDataByKeys reads them later from its "elm" table.
			if (context.compareCode == "PeerGroup")
			{
				peerGroupCompareRequestBuilder = new PeerGroupCompareRequestBuilder(true);
				peerGroupCompareRequestBuilder.PrepareCurrentDataResponse(context.ticker);
			}

			string tableName = null;
			// "PeerGroup" is sent to the server as "NONE", because its compare data comes from the
			// builder; every other code is passed through unchanged.
			switch (context.compareCode)
			{
				case "NONE":
					tableName = context.compareCode;
					break;

				case "PeerGroup":
					tableName = "NONE";
					break;

				default:
					tableName = context.compareCode;
					break;

			}

			// The Replace turns the keys into "ShortTopViewCentralAggregateCompare" or
			// "ShortTopViewCentralCompare". Which one is used depends on whether the main manager
			// treats the compare code as an aggregation.
			string keyAfterRequest = (requestManagerMain.ItIsAggregationCompare(context.compareCode)) ? "TopViewCentralAggregateCompare".Replace("TopView", "ShortTopView") : "TopViewCentralCompare".Replace("TopView", "ShortTopView");
			KeyStatsCommonRequest.DorveraLinkRequestType compareRequestType = (requestManagerMain.ItIsAggregationCompare(context.compareCode)) ? KeyStatsCommonRequest.DorveraLinkRequestType.zlrCompareAggregate : KeyStatsCommonRequest.DorveraLinkRequestType.zlrCompare;
			string sC = null;
			// For an aggregation, MIND, SECT, GSECT and XIND look up the ticker's group in
			// mainForm.dataTableFull, and all other codes send the code itself. A plain compare
			// sends compareTicker.
			if (requestManagerMain.ItIsAggregationCompare(context.compareCode))
			{
				switch (context.compareCode)
				{
					case "MIND":
						sC = CommonFunctions.GetMIndByTicker(context.ticker, mainForm.dataTableFull);
						break;

					case "SECT":
						sC = CommonFunctions.GetSectorByTicker(context.ticker, mainForm.dataTableFull);
						break;

					case "GSECT":
						sC = CommonFunctions.GetGSectorByTicker(context.ticker, mainForm.dataTableFull);
						break;

					case "XIND":
						sC = CommonFunctions.GetSubIndByTicker(context.ticker, mainForm.dataTableFull);
						break;

					case "SP500":
						sC = context.compareCode;
						break;

					case "SP500MW":
						sC = context.compareCode;
						break;

					default:
						sC = context.compareCode;
						break;
				}
			}
			else
			{
				sC = context.compareTicker;
			}

			try
			{
				// The force-refresh flag stays on only while the two requests run. The finally
				// block resets it even when a request throws.
				mainForm.executeManager.ForceRefreshCach = true;
				// The compare request is made only after the main request succeeds, and the cells
				// are filled only when both succeed. AdjustSize below runs in every case.
				if (requestManagerMain.RequestToWebServer(KeyStatsCommonRequest.DorveraLinkRequestType.zlrMain, context.ticker, tableName, context.compareTicker, action.initStateKey, null))
				{
					if (requestManagerCompare.RequestToWebServer(compareRequestType, context.ticker, tableName, sC, keyAfterRequest, null))
					{
						FillDataByKeys();
					}
				}
			}
			finally
			{
				mainForm.executeManager.ForceRefreshCach = false;
			}

			//adjust to panel size
			AdjustSize();
		}

		/// <summary>
		/// With no writer, a CSV is written to the user's Temp folder and then opened in Excel. The
		/// file name is built from initStateKey, ticker, compare code, compare ticker and the
		/// current tick count, for example "exportDataToExcel_key_ABC_NONE__6380.csv" when
		/// compareTicker is empty. With a writer, rows are appended to the caller's stream, which
		/// the caller keeps and closes.
		/// </summary>
		public override void ExportDataToExcel(StreamWriter exportWriterCollector)
		{
			if (exportWriterCollector == null)
			{
				string nameFileExport = ConstantsHolder.userRootDir + "\\Temp" + "\\" + "exportDataToExcel_" + action.initStateKey + "_" + context.ticker + "_" + context.compareCode + "_" + context.compareTicker + "_" + DateTime.Now.Ticks.ToString() + ".csv";

				System.Text.Encoding enc = new System.Text.ASCIIEncoding();
				
				System.Text.StringBuilder sb = new System.Text.StringBuilder();

				// Spaces are removed from the file name only, so a user directory path containing
				// spaces is kept.
				nameFileExport = Path.Combine(Path.GetDirectoryName(nameFileExport), Path.GetFileName(nameFileExport).Replace(" ", ""));

				// The writer opens in append mode with ASCII encoding. It is closed by the using
				// block before Excel is started on the file.
				using (var exportWriter = new System.IO.StreamWriter(nameFileExport, true, enc))
				{
					CollectDataToExcel(exportWriter);
				}

				CallExcelWithExportData(nameFileExport);
			}
			else
			{
				CollectDataToExcel(exportWriterCollector);
			}
		}

		private void CollectDataToExcel(StreamWriter exportWriter)
		{
			ExportTableDataToExcel(exportWriter, null, KeyStatsCentralFpSpreadBottom, false, false);
		}


		#endregion //interface implementation


		
		

		
		#region utills

		/// <summary>
		/// Splits panelPad's client area evenly over the sheet's rows and columns, so both counts
		/// must be nonzero. Leftover pixels go one each to the first columns or rows.
		/// </summary>
		public void AdjustSize()
		{

			int i = 0;
			int k = 0;
			int widthC = 0;
			int heightC = 0;

			// Integer division; for example, height 450 over 22 rows gives 20 with remainder 10,
			// so the first ten rows get 21 and the total is 450.
			heightC = panelPad.ClientRectangle.Height / (KeyStatsCentralFpSpreadBottom.Sheets[0].RowCount);

			widthC = panelPad.ClientRectangle.Width / (KeyStatsCentralFpSpreadBottom.Sheets[0].ColumnCount);


			//remainder
			//corrector
			int widthRemainder = panelPad.ClientRectangle.Width - (widthC * KeyStatsCentralFpSpreadBottom.Sheets[0].ColumnCount);
			int currentWidth = 0; ;

			for (i = 0; i < KeyStatsCentralFpSpreadBottom.Sheets[0].ColumnCount; i++)
			{
				currentWidth = widthC;

				if (widthRemainder > 0)
				{
					currentWidth++;
					widthRemainder--;
				}

				// Column 0 is widened by 20% and columns 1 and 2 narrowed by 10%, with truncation.
				// For example, width 301 over 3 columns gives 101, 100 and 100, which become 121,
				// 90 and 90, for a total of 301.
				if (i == 0)
				{
					KeyStatsCentralFpSpreadBottom.Sheets[0].Columns[i].Width = (int)(currentWidth * 1.20);
				}
				else if ((i == 1) || (i == 2))
				{
					KeyStatsCentralFpSpreadBottom.Sheets[0].Columns[i].Width = (int)(currentWidth * 0.90);
				}

				else
				{
					KeyStatsCentralFpSpreadBottom.Sheets[0].Columns[i].Width = currentWidth;
				}
			}

			int heightRemainder = panelPad.ClientRectangle.Height - (heightC * KeyStatsCentralFpSpreadBottom.Sheets[0].RowCount);
			int currentHeigth = 0;
			for (k = 0; k < KeyStatsCentralFpSpreadBottom.Sheets[0].RowCount; k++)
			{
				currentHeigth = heightC;
				if (heightRemainder > 0)
				{
					currentHeigth++;
					heightRemainder--;
				}

				KeyStatsCentralFpSpreadBottom.Sheets[0].Rows[k].Height = currentHeigth;
			}

			// The spread height is set to the sum of the actual row heights and pinned to the top
			// of its parent.
			int totalH = 0;
			FarPoint.Win.Spread.Rows rowsT = KeyStatsCentralFpSpreadBottom.Sheets[0].Rows;
			for (i = 0; i < rowsT.Count; i++)
			{
				totalH += (int)rowsT[i].Height;
			}

			KeyStatsCentralFpSpreadBottom.Height = totalH;
			KeyStatsCentralFpSpreadBottom.Top = 0;


		}

		#endregion

		#region Fill Spreads

		/// <summary>
		/// Reapplies the palette colours, then blanks columns 1 and 2 of rows 0 to 21. Column 0
		/// labels are kept, so the sheet must have at least 22 rows and 3 columns.
		/// </summary>
		private void ClearSpread()
		{			

			KeyStatsCentralFpSpreadBottom.SuspendLayout();
			int col = 0;
			int row = 0;
			
			System.Drawing.Color spBodyBackColor = CommonFunctions.commonPalete.spreadMainBodyColor;			
			System.Drawing.Color spTitle = CommonFunctions.commonPalete.spreadMainTitle;
			System.Drawing.Color spMainSubTitle = CommonFunctions.commonPalete.spreadMainSubTitle;
			System.Drawing.Color spBodyForeColor = CommonFunctions.commonPalete.spreadMainBodyForeColor;
			string empty = string.Empty;


			SetColorsToSpreads(ref spBodyBackColor, ref spBodyForeColor, ref spTitle, ref spMainSubTitle);

			col = 1;

			for (row = 0; row < 22; row++)
			{
				KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[row, col].Value = empty;
				KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[row, col + 1].Value = empty;

			}

			KeyStatsCentralFpSpreadBottom.ResumeLayout(true);
		}

		/// <summary>
		/// Main rows are written before compare rows, so a compare row with the same tkrCell
		/// overwrites the main value. The sheet is switched to Normal mode for the writes and back
		/// to ReadOnly afterwards.
		/// </summary>
		private void FillDataByKeys()
		{
			bool itIsPeerGroupCompare = (context.compareCode == "PeerGroup");

			if (itIsPeerGroupCompare)
			{
				StringCollection resultCollection = new StringCollection();
				string[] strTokens = null;
				
				// When the default peer group loads, the first entry of the ticker's peer-group
				// list is read, so a successful load needs at least one entry.
				if (CommonFunctions.LoadDefaultPeerGroupByTicker(context.ticker, false))
				{
					CommonFunctions.GetPeerGroupsForTicker(context.ticker, resultCollection);
					strTokens = resultCollection[0].Split('_');
				}
			}

			DataRow[] response = null;
			KeyStatsCentralFpSpreadBottom.SuspendLayout();

			response = requestManagerMain.GetResponseByKey("ShortKeyStatsCenter", null, null, null, null);
			KeyStatsCentralFpSpreadBottom.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.Normal;
			FillSpread(response);

			if (context.compareCode != "PeerGroup")
			{
				DataRow[] responseCompare = requestManagerCompare.GetResponseByKey("ShortKeyStatsCenterCompare", null, null, null, null);
				FillSpread(responseCompare);
			}
			else if ((context.compareCode == "PeerGroup") && (peerGroupCompareRequestBuilder != null))
			{
				// Peer-group compare rows come from the builder prepared in DoDisplay, not from
				// the compare manager.
				DataTable tableRequestedData = peerGroupCompareRequestBuilder.dataSetPeerGroup.Tables["elm"];
				DataRow[] responseCompare = tableRequestedData.Select();
				FillSpread(responseCompare);
			}

			KeyStatsCentralFpSpreadBottom.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.ReadOnly;
			KeyStatsCentralFpSpreadBottom.ResumeLayout(true);
		}

		// parsed tags id, name, dataSource, class, type, dbName, formatString, formatType, reqName
		// <portion name ="Centrally_243" class="dataPortion" type="data"  userText="Alpha" dataSource="Stats" dataName="AlphaV2_Rank" replacerName="AlphaV2_Rank__Value" readPrefix="Profile">

		//column headers are set directly in the spread design
		private void FillSpread(DataRow[] response)
		{
			// Each response row carries tkrCell (the target cell), value (the raw text), srvFrm
			// (the server format code), frm (a .NET format string), trnsf (a transform key) and
			// name. Two names are also remembered for a "NEG" pass after the loop.
			string svalue = null;
			string value = null;
			string dataType = null;
			int i = -1;
			int k = -1;
			string mnemonic = string.Empty;
			string transformKey = string.Empty;
			string name = string.Empty;
			string heapMnemonic = string.Empty;
			string heapMnemonicPremium = string.Empty;
			string heapMnemonicDiscount = string.Empty;
			string mnemonicDiscount = string.Empty;


			for (int row = 0; row < response.Length; row++)
			{
				// An empty tkrCell means the row has no target cell and is skipped.
				mnemonic = (string)response[row]["tkrCell"];
				if (mnemonic == "")
					continue;

				svalue = (string)response[row]["value"];
				dataType = (string)response[row]["srvFrm"];
				value = (string)response[row]["frm"];
				transformKey = (string)response[row]["trnsf"];
				name = (string)response[row]["name"];
				
				// The raw values and cells of PE_LTM(SPAL) and PEAnEst(SPAL) are captured before
				// the N/A handling, so the later pass sees the original text.
				if (name == "PE_LTM(SPAL)")
				{
					heapMnemonic = svalue;
					heapMnemonicPremium = mnemonic;
				}
				else if (name == "PEAnEst(SPAL)")
				{
					heapMnemonicDiscount = svalue;
					mnemonicDiscount = mnemonic;
				}

				// An empty value or one containing "ERROR" in any case becomes "N/A".
				// objectToDisplay then stays null and the cell is cleared.
				if (svalue.Length == 0)
				{
					value = "";
					svalue = "N/A";
					svalue = "N/A";
				}
				else
				{
					if (svalue.IndexOf("ERROR", StringComparison.OrdinalIgnoreCase) != -1)
					{
						value = "";
						svalue = "N/A";
					}
					else
					{
						// With no frm, srvFrm "1" formats as "#0", "2" as "#0.0", and "3" or any
						// other code gets no format. The frm "Aw" also means no format.
						if (value == "" || value == null)
						{
							switch (dataType)
							{
								case "1":
									value = "#0";   //summ
									break;

								case "2":
									value = "#0.0";   //rate
									break;

								case "3":
									value = "";   //real
									break;
							}
						}
						else if (value == "Aw")
						{
							value = "";
						}
					}
				}

				// For example, "C12" gives i = 11 and k = 2, and after the offset below the value
				// lands in sheet row 3, column 2. The letter must be an uppercase A-Z.
				i = Convert.ToInt32(mnemonic.Substring(1));
				i--;
			    k = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(mnemonic[0]);

				string objectToDisplay = null;
				// The "#0.0%" format multiplies by 100, so the raw percent is first divided by
				// 100; "12.5" becomes 0.125 and shows "12.5%".
				bool IsPercent = string.CompareOrdinal(value, "#0.0%") == 0;

				if (svalue.IndexOf("N/A") ==-1)
				{
					// A transform key takes priority over any format. Values that fail
					// ValidateValue are shown as raw text.
					if (transformKey != string.Empty)
					{
						objectToDisplay = Transform(i, k, svalue, transformKey);
					}
					else if (value.Length != 0)
					{
						if (CommonFunctions.ValidateValue(svalue))
						{
							if (!IsPercent)
							{
								objectToDisplay = (Convert.ToDouble(svalue)).ToString(value);      

							}
							else
							{
								objectToDisplay = (Convert.ToDouble(svalue) / 100.0).ToString(value);      

							}
						}
						else
						{
							objectToDisplay = svalue;
						}
					}
					else
					{
						objectToDisplay = svalue;
					}
				}
				
				//! spread offset
				i -= 8;

				//Fill by Cell
			    KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[i, k].Value = objectToDisplay;
			}


			// If the PE_LTM value is numeric and negative, its cell shows "NEG". The i > 8 test
			// means mnemonic number 10 or more, so the shifted row is at least 1 and the top row
			// is never overwritten.
			if ((heapMnemonic.Length != 0) && (heapMnemonic.IndexOf("ERROR", StringComparison.OrdinalIgnoreCase) == -1))
			{
				i = Convert.ToInt32(heapMnemonicPremium.Substring(1));
				i--;
				k = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(heapMnemonicPremium[0]);

				if (((heapMnemonic.IndexOf("N/A") == -1)) && (Convert.ToDouble(heapMnemonic) < 0) && (i > 8))
				{
					i -= 8;
				    KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[i, k].Value = "NEG";
				}
			}

			// The PEAnEst cell shows "NEG" when its own raw value contains "N/A" while the PE_LTM
			// value is present and has neither "N/A" nor "ERROR". The same i > 8 bound applies.
			if ((heapMnemonicDiscount.Length != 0) && (heapMnemonicDiscount.IndexOf("ERROR", StringComparison.OrdinalIgnoreCase) == -1))
			{
				i = Convert.ToInt32(mnemonicDiscount.Substring(1));
				i--;
				k = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(mnemonicDiscount[0]);

				if (((heapMnemonicDiscount.IndexOf("N/A") != -1)) && (heapMnemonic.Length != 0) && (heapMnemonic.IndexOf("N/A") == -1) && (heapMnemonic.IndexOf("ERROR", StringComparison.OrdinalIgnoreCase) == -1) && (i > 8))
				{
					i -= 8;
				    KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[i, k].Value = "NEG";
				}
			}
		}

		 

		// valid for value receiving only
		private string Transform(int row, int col, string svalue, string transformKey)
		{
			//when whe fill table we are sometimes wrong with date fields and can calll Now after fill. Because of routine make a request to WebService and so on;
			DateTime newCurrDate = DateTime.Now;
			//we have not date fields here

			string value = null;

			//this overrides configurable view and forces showing compare ticker and compare sector/industry
			if (transformKey == "CompareTo")
			{
				//compareTicker is filled with blanks and  if we get here we should consider a compare to value from context
				if (row == 8 && col == 2)
				{
					// row and col are taken before the eight-row shift, so row 8, col 2 is
					// mnemonic C9, the top row of the grid. There the comparison label is built
					// from the context; for example, "MIND" gives "Ind", "TKR" gives the
					// upper-cased compare ticker, and an unlisted code containing "COMPOSIT" gives
					// "Comp".
					switch (context.compareCode)
					{
						case "TKR":
							value = context.compareTicker.ToUpper();
							break;

						case "XIND":
							value = "Sub-Ind";
							break;

						case "MIND":
							value = "Ind";
							break;

						case "SECT":
							value = "Sector";
							break;

						case "GSECT":
							value = "G Sec";
							break;

						case "SP500":
							value = "S&P500";
							break;
						case "SP500MW":
							value = "S&P500";
							break;

						case "PeerGroup":
							value = "Peer";
							break;			

						default:
							if (context.compareCode.IndexOf ("COMPOSIT")!=-1)
								value = "Comp";
							else
								value = "";							
							break;
					}
				}
				else if (row == 8 && col == 1)
				{
					// Mnemonic B9 shows the context ticker in place of the server value.
					value = context.ticker;
				}
				else
				{
					value = svalue;
				}
			}
			else 
			{
				value = svalue;
			}

			// Callers always get a non-null string; an unlisted compare code without "COMPOSIT"
			// gives an empty label.
			if (value == null)
				value = string.Empty;

			return value;
		}

          			

		 

		#endregion
		#region events

		private void KeyStatsCentralFpSpread_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
		{

		}
		

		#endregion //events

		/// <summary>
		/// Shows a hand cursor over the column 0 labels of the data rows, the same rows CellClick
		/// acts on. Title rows and every other column get defaultCursor.
		/// </summary>
		private void KeyStatsCentralFpSpread_MouseMove(object sender, MouseEventArgs e)
		{
			int col = 0;
			int row = 0;

			FarPoint.Win.Spread.Model.CellRange range = KeyStatsCentralFpSpreadBottom.GetCellFromPixel(0, 0, e.X, e.Y);

			col = range.Column;
			row = range.Row;

			if (col == 0)
			{
				switch (row)
				{
					case 1:
						
						KeyStatsCentralFpSpreadBottom.SetCursor(FarPoint.Win.Spread.CursorType.Mouse, Cursors.Hand);
						break;

					case 2:
						KeyStatsCentralFpSpreadBottom.SetCursor(FarPoint.Win.Spread.CursorType.Mouse, Cursors.Hand);
						break;

					case 3:
						KeyStatsCentralFpSpreadBottom.SetCursor(FarPoint.Win.Spread.CursorType.Mouse, Cursors.Hand);
						break;

					case 4:
						KeyStatsCentralFpSpreadBottom.SetCursor(FarPoint.Win.Spread.CursorType.Mouse, Cursors.Hand);
						break;

					case 5:
						KeyStatsCentralFpSpreadBottom.SetCursor(FarPoint.Win.Spread.CursorType.Mouse, Cursors.Hand);
						break;

					case 6:
						KeyStatsCentralFpSpreadBottom.SetCursor(FarPoint.Win.Spread.CursorType.Mouse, Cursors.Hand);
						break;

					case 8:
						KeyStatsCentralFpSpreadBottom.SetCursor(FarPoint.Win.Spread.CursorType.Mouse, Cursors.Hand);
						break;

					case 9:
						KeyStatsCentralFpSpreadBottom.SetCursor(FarPoint.Win.Spread.CursorType.Mouse, Cursors.Hand);
						break;

					case 10:
						KeyStatsCentralFpSpreadBottom.SetCursor(FarPoint.Win.Spread.CursorType.Mouse, Cursors.Hand);
						break;

					case 12:
						KeyStatsCentralFpSpreadBottom.SetCursor(FarPoint.Win.Spread.CursorType.Mouse, Cursors.Hand);
						break;

					case 13:
						KeyStatsCentralFpSpreadBottom.SetCursor(FarPoint.Win.Spread.CursorType.Mouse, Cursors.Hand);
						break;

					case 15:
						KeyStatsCentralFpSpreadBottom.SetCursor(FarPoint.Win.Spread.CursorType.Mouse, Cursors.Hand);
						break;

					case 16:
						KeyStatsCentralFpSpreadBottom.SetCursor(FarPoint.Win.Spread.CursorType.Mouse, Cursors.Hand);
						break;

					case 17:
						KeyStatsCentralFpSpreadBottom.SetCursor(FarPoint.Win.Spread.CursorType.Mouse, Cursors.Hand);
						break;

					case 19:
						KeyStatsCentralFpSpreadBottom.SetCursor(FarPoint.Win.Spread.CursorType.Mouse, Cursors.Hand);
						break;

					case 20:
						KeyStatsCentralFpSpreadBottom.SetCursor(FarPoint.Win.Spread.CursorType.Mouse, Cursors.Hand);
						break;

					case 21:
						KeyStatsCentralFpSpreadBottom.SetCursor(FarPoint.Win.Spread.CursorType.Mouse, Cursors.Hand);
						break;

					default:
						KeyStatsCentralFpSpreadBottom.SetCursor(FarPoint.Win.Spread.CursorType.Mouse, defaultCursor);
						break;

				}
			}
			else
			{
				KeyStatsCentralFpSpreadBottom.SetCursor(FarPoint.Win.Spread.CursorType.Mouse, defaultCursor);
			}
		}

		/// <summary>
		/// A click on a column 0 data-row label opens a related view by its fixed key. Title rows
		/// and other columns do nothing.
		/// </summary>
		private void KeyStatsCentralFpSpread_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
		{
			if (e.Column == 0)
			{
				switch (e.Row)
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

					default:
						break;


				}

			}
		}

		/// <summary>
		/// The host is found through FindForm instead of the mainForm field. Nothing happens when
		/// the control is not hosted in a MainForm.
		/// </summary>
		private void DoLocalRequest(string key)
		{
			// but in shortcenter we should call other view
			commonGUI.MainForm mainFormL = this.FindForm() as commonGUI.MainForm;
			if (mainFormL != null)
			{
				mainFormL.DisplayContextByGuid(key);
			}
		}


		/// <summary>
		/// Only a right-button double-click acts. It shows every main and compare response row in a
		/// dialog grid and selects the row whose tkrCell matches the clicked cell.
		/// </summary>
		private void KeyStatsCentralFpSpreadBottom_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{

				DataTable dataTableK = null;
				int i = 0;
				int rowToSelect = 0;
				int basePos = 0;
				int currentRows = -1;

				// Reverses the FillSpread offset; for example, e.Row 3, e.Column 1 gives "B12".
				int row = e.Row + 1 + 8;
				char ch = "ABCDEFGHIJKLMNOPQRSTUVWXYZ"[e.Column];
				string tkrCell = string.Format("{0}{1}", ch, row.ToString());


				RequestPresentation requestPresentation = new RequestPresentation();
				DataRow[] responseCenter = requestManagerMain.GetResponseByKey("ShortKeyStatsCenter", null, null, null, null);

				if (responseCenter.Length != 0)
				{
					dataTableK = responseCenter[0].Table.Clone();
				}

				for (i = 0; i < responseCenter.Length; i++)
				{
					dataTableK.Rows.Add(responseCenter[i].ItemArray);

					if (string.Compare((string)responseCenter[i]["tkrCell"], tkrCell, StringComparison.OrdinalIgnoreCase) == 0)
					{
						currentRows = i;
					}
				}

				DataRow[] responseCentralA = requestManagerCompare.GetResponseByKey("ShortKeyStatsCenterCompare", null, null, null, null);

				// When the main response is empty, the table schema comes from the compare rows.
				// Otherwise compare rows follow the main rows, and basePos shifts their indices.
				if ((responseCentralA.Length != 0) && (dataTableK == null))
				{
					dataTableK = responseCentralA[0].Table.Clone();
				}
				else if (dataTableK != null)
				{
					basePos = dataTableK.Rows.Count;
				}

				for (i = 0; i < responseCentralA.Length; i++)
				{
					dataTableK.Rows.Add(responseCentralA[i].ItemArray);
					if (string.Compare((string)responseCentralA[i]["tkrCell"], tkrCell, StringComparison.OrdinalIgnoreCase) == 0)
					{
						// A compare match is found after any main match, so it wins when both
						// share the same tkrCell.
						currentRows = basePos + i;
					}
				}


				// With no rows from either manager there is nothing to show, and no dialog opens.
				if ((dataTableK == null) || (dataTableK.Rows.Count == 0))
				{
					return;
				}

				requestPresentation.ultraGrid1.DataSource = dataTableK;

				if (currentRows != -1)
				{
					requestPresentation.ultraGrid1.ActiveRow = requestPresentation.ultraGrid1.Rows[currentRows];
					requestPresentation.ultraGrid1.ActiveRow.Selected = true;

				}
				requestPresentation.ShowDialog();
			}
		}
		/// <summary>
		/// Refits the rows and columns whenever the control's client area changes size.
		/// </summary>
		private void ShortKeyStatsCenterHolderControl_ClientSizeChanged(object sender, EventArgs e)
		{
			AdjustSize();
		}

		/// <summary>
		/// Opens the modal shared-comments dialog, filled in with the context ticker.
		/// </summary>
		private void labelSharedComments_Click(object sender, EventArgs e)
		{
			DorteRo.commonGUI.SharedComments sharedComments = new commonGUI.SharedComments();
			sharedComments.mainForm = mainForm;
			sharedComments.textBoxTicker.Text = context.ticker;
			sharedComments.ShowDialog();
		}

		/// <summary>
		/// The DCF model label opens a fixed view through the same key lookup as the column 0
		/// labels.
		/// </summary>
		private void labelDCFModel_MouseClick(object sender, MouseEventArgs e)
		{
			DoLocalRequest("Nameae222d7cce304cb49ae88f49e01b70c7");
		}

		
    }
}
