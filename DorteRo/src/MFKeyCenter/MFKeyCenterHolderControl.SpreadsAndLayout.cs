/*
 * Fills and styles rows of a FarPoint spread from server response rows, lays out the holder's
 * panels and grids on resize, downloads a fund description, sorts the holdings grid and handles
 * clicks and mouse moves in the fund-versus-fund grids. For a row fill,
 * FillSpreadsByClassFemilyInfoData styles the target row and then hands the DataRows to
 * FillSpreadsRow, which picks a display format, runs Transform when a transform key is given and
 * writes each value into the column named by its cell letter. Transform reads the shared context
 * and the request manager, and it can update mfDorveraRankControl as a side effect.
 * LoadMFDescription shares the CommonFunctions.countOfExcNT3 failure counter with other callers
 * and stops making requests once it exceeds one.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Infragistics.Win;
using DorteRo.BaseControls;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.MFKeyCenter
{
	public partial class MFKeyCenterHolderControl : BaseHolderControl
	{
		/// <summary>
		/// Styles one row and then fills it. If rowToWrite is inside the sheet, that row is
		/// restyled; otherwise one row is appended at the end. Row colours alternate by reading
		/// column 0 of the row above. Columns 0 and 1 keep their values, column 2 gets the ticker
		/// and every later column is reset to a single space. The values are written at rowToWrite,
		/// which is the appended row when rowToWrite equals the old row count.
		/// </summary>
		public void FillSpreadsByClassFemilyInfoData(string mfTicker, int rowToWrite, FpSpread classFemilyInfo, DataRow[] data)
		{
			if (classFemilyInfo == null)
			{
				return;
			}
			int column = 0;
			int row = -1;
			if (rowToWrite < classFemilyInfo.Sheets[0].RowCount)
			{
				row = rowToWrite;
			}
			Color backColor = Color.LightCyan;
			Color previousColor = Color.LightCyan;
			if (row == -1)
			{
				classFemilyInfo.Sheets[0].RowCount++;
				row = classFemilyInfo.Sheets[0].RowCount - 1;
				backColor = Color.LightCyan;
				// For example, if the row above is LightCyan this row becomes Azure; if the row
				// above is Azure or any other colour, this row stays LightCyan.
				previousColor = classFemilyInfo.Sheets[0].Cells[row - 1, 0].BackColor;
				if (previousColor == Color.LightCyan)
				{
					backColor = Color.Azure;
				}
				for (column = 0; column < classFemilyInfo.Sheets[0].ColumnCount; column++)
				{
					// Column 1 below row 5 is shown as a blue link. It is underlined only when the
					// control is not in the details status.
					if (column == 1 && row > 5)
					{
						if (mfCenterStatus != MFCenterStatus.mfcDetails)
						{
							classFemilyInfo.Sheets[0].Cells[row, column].Font = new Font("Arial", 8.25f, FontStyle.Underline);
						}
						else
						{
							classFemilyInfo.Sheets[0].Cells[row, column].Font = new Font("Arial", 8.25f);
						}
						classFemilyInfo.Sheets[0].Cells[row, column].ForeColor = Color.Blue;
					}
					else
					{
						classFemilyInfo.Sheets[0].Cells[row, column].Font = new Font("Arial", 8.25f);
					}
					classFemilyInfo.Sheets[0].Cells[row, column].BackColor = backColor;
					if (column > 3)
					{
						// Column alignment: columns 0–3 are left-aligned; columns 4, 6–9, 11–12
						// and 14 are right-aligned; columns 5, 10, 13 and 15 onward are centred.
						if (column == 4 || column == 14 || (column >= 6 && column <= 9) || (column >= 11 && column <= 12))
						{
							classFemilyInfo.Sheets[0].Cells[row, column].HorizontalAlignment = CellHorizontalAlignment.Right;
						}
						else
						{
							classFemilyInfo.Sheets[0].Cells[row, column].HorizontalAlignment = CellHorizontalAlignment.Center;
						}
					}
					else
					{
						classFemilyInfo.Sheets[0].Cells[row, column].HorizontalAlignment = CellHorizontalAlignment.Left;
					}
					// Overwriting with a space clears any value left from an earlier fill before
					// FillSpreadsRow writes the new ones.
					if (column > 2)
					{
						classFemilyInfo.Sheets[0].Cells[row, column].Value = " ";
					}
					else if (column == 2)
					{
						classFemilyInfo.Sheets[0].Cells[row, column].Value = mfTicker;
					}
				}
			}
			else
			{
				// An existing row gets the same colour, font, alignment and reset as an appended
				// row.
				backColor = Color.LightCyan;
				previousColor = classFemilyInfo.Sheets[0].Cells[row - 1, 0].BackColor;
				if (previousColor == Color.LightCyan)
				{
					backColor = Color.Azure;
				}
				for (column = 0; column < classFemilyInfo.Sheets[0].ColumnCount; column++)
				{
					if (column == 1 && row > 5)
					{
						if (mfCenterStatus != MFCenterStatus.mfcDetails)
						{
							classFemilyInfo.Sheets[0].Cells[row, column].Font = new Font("Arial", 8.25f, FontStyle.Underline);
						}
						else
						{
							classFemilyInfo.Sheets[0].Cells[row, column].Font = new Font("Arial", 8.25f);
						}
						classFemilyInfo.Sheets[0].Cells[row, column].ForeColor = Color.Blue;
					}
					else
					{
						classFemilyInfo.Sheets[0].Cells[row, column].Font = new Font("Arial", 8.25f);
					}
					classFemilyInfo.Sheets[0].Cells[row, column].BackColor = backColor;
					if (column > 3)
					{
						if (column == 4 || column == 14 || (column >= 6 && column <= 9) || (column >= 11 && column <= 12))
						{
							classFemilyInfo.Sheets[0].Cells[row, column].HorizontalAlignment = CellHorizontalAlignment.Right;
						}
						else
						{
							classFemilyInfo.Sheets[0].Cells[row, column].HorizontalAlignment = CellHorizontalAlignment.Center;
						}
					}
					else
					{
						classFemilyInfo.Sheets[0].Cells[row, column].HorizontalAlignment = CellHorizontalAlignment.Left;
					}
					if (column > 2)
					{
						classFemilyInfo.Sheets[0].Cells[row, column].Value = " ";
					}
					else if (column == 2)
					{
						classFemilyInfo.Sheets[0].Cells[row, column].Value = mfTicker;
					}
				}
			}
			FillSpreadsRow(data, classFemilyInfo, rowToWrite);
		}

		/// <summary>
		/// Writes each response row into the given sheet row. The target column comes from the
		/// first character of "tkrCell", so 'A' is 0 and 'C' is 2. A lowercase letter or any other
		/// character gives -1. The rest of "tkrCell" is ignored, and rows with an empty "tkrCell"
		/// are skipped.
		/// </summary>
		private void FillSpreadsRow(DataRow[] response, FpSpread spread, int rowToWrite)
		{
			string cellText = null;
			string format = null;
			string serverFormat = null;
			int column = -1;
			int row = -1;
			string tickerCell = string.Empty;
			string transformKey = string.Empty;
			string name = string.Empty;
			for (int i = 0; i < response.Length; i++)
			{
				tickerCell = (string)response[i]["tkrCell"];
				if (tickerCell == "")
				{
					continue;
				}
				cellText = (string)response[i]["value"];
				serverFormat = (string)response[i]["srvFrm"];
				format = (string)response[i]["frm"];
				transformKey = (string)response[i]["trnsf"];
				name = (string)response[i]["name"];
				// An empty value or one containing "ERROR" in any case becomes "N/A". Such a value
				// skips the transform and formatting, so the cell receives null.
				if (cellText.Length == 0 || cellText.IndexOf("ERROR", StringComparison.OrdinalIgnoreCase) != -1)
				{
					format = "";
					cellText = "N/A";
				}
				else if (format == "" || format == null)
				{
					switch (serverFormat)
					{
					case "1":
						format = "#0";
						break;
					case "2":
						format = "#0.0";
						break;
					case "3":
						format = "";
						break;
					}
				}
				else if (format == "Aw")
				{
					format = "";
				}
				row = rowToWrite;
				column = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(tickerCell[0]);
				// This check ignores case, so a transform is skipped for "n/a" as well. The later
				// check at the formatting step is case-sensitive.
				if (cellText.IndexOf("N/A", StringComparison.OrdinalIgnoreCase) == -1 && transformKey.Length != 0)
				{
					cellText = Transform(row, column, cellText, transformKey);
				}
				string cellValue = null;
				bool isPercent = format.IndexOf('%') != -1;
				if (cellText.IndexOf("N/A") == -1)
				{
					// Fund names are cut to their first 28 characters and are never
					// number-formatted.
					if (name == "MFName")
					{
						if (cellText.Length > 28)
						{
							cellValue = cellText.Substring(0, 28);
						}
						else
						{
							cellValue = cellText;
						}
					}
					else if (format.Length != 0)
					{
						if (CommonFunctions.ValidateValue(cellText))
						{
							// A .NET "%" format multiplies by 100, so percent values are divided
							// by 100 first. For example, "12.5" with "0.0%" becomes 0.125 and then
							// "12.5%". Without a percent format, "12.46" with "#0.0" gives "12.5".
							cellValue = ((!isPercent) ? Convert.ToDouble(cellText).ToString(format) : (Convert.ToDouble(cellText) / 100.0).ToString(format));
						}
						else
						{
							cellValue = "";
						}
					}
					else
					{
						cellValue = cellText;
					}
				}
				spread.Sheets[0].Cells[row, column].Value = cellValue;
			}
		}

		/// <summary>
		/// Converts a raw response value into display text according to transformKey. An unknown
		/// key returns the value unchanged. For the date keys, blank input leaves result null,
		/// which becomes an empty string at the end. Month names come from the current culture,
		/// except where noted.
		/// </summary>
		private string Transform(int row, int col, string svalue, string transformKey)
		{
			DateTime date = DateTime.Now;
			string result = null;
			switch (transformKey)
			{
			default:
				result = svalue;
				break;
			case "InceptionDate":
				if (svalue.Trim().Length == 0)
				{
					break;
				}
				// InceptionDate is parsed with the current culture and shown as day, short month
				// and two-digit year, for example "15-Mar-01".
				date = Convert.ToDateTime(svalue);
				result = date.ToString("dd-MMM-yy");
				break;
			case "Rank":
			{
				double rank = 0.0;
				// If parsing fails, the rank is 0. The rank is pushed into the rank control, and
				// the cell itself gets an empty string.
				double.TryParse(svalue, out rank);
				int rankValue = (int)rank;
				mfDorveraRankControl.SetRank(rankValue);
				result = string.Empty;
				break;
			}
			case "F1":
				if (svalue.Trim().Length == 0)
				{
					break;
				}
				// F1 expects "yyyyMM" followed by a '.'. For example, "200403.0" is cut to
				// "200403", rebuilt as "03/01/2004" under the invariant culture and shown as
				// "Mar-2004".
				svalue = svalue.Substring(0, svalue.IndexOf('.'));
				date = Convert.ToDateTime(svalue.Substring(4, 2) + "/01/" + svalue.Substring(0, 4), System.Globalization.CultureInfo.InvariantCulture);
				result = date.ToString("MMM-yyyy");
				break;
			case "MY":
				if (svalue.Trim().Length == 0)
				{
					break;
				}
				date = Convert.ToDateTime(svalue);
				result = date.ToString("MMM-yyyy");
				break;
			case "MYQ1":
				if (svalue.Trim().Length == 0)
				{
					break;
				}
				// MYQ1, MYY1 and MYY2 work like MY but shift the parsed date forward by three
				// months, one year or two years before formatting.
				date = Convert.ToDateTime(svalue);
				date = date.AddMonths(3);
				result = date.ToString("MMM-yyyy");
				break;
			case "MYY1":
				if (svalue.Trim().Length == 0)
				{
					break;
				}
				date = Convert.ToDateTime(svalue);
				date = date.AddYears(1);
				result = date.ToString("MMM-yyyy");
				break;
			case "MYY2":
				if (svalue.Trim().Length == 0)
				{
					break;
				}
				date = Convert.ToDateTime(svalue);
				date = date.AddYears(2);
				result = date.ToString("MMM-yyyy");
				break;
			case "AsOfDate":
			{
				if (svalue.Trim().Length == 0)
				{
					break;
				}
				char[] separator = new char[1] { '-' };
				// AsOfDate expects year-month-day separated by dashes. For example, "2004-03-31"
				// becomes "03/31/2004" and then "Mar-2004". Any other number of parts leaves the
				// result empty.
				string[] parts = svalue.Split(separator, StringSplitOptions.RemoveEmptyEntries);
				if (parts.Length != 3)
				{
					break;
				}
				date = Convert.ToDateTime(parts[1] + "/" + parts[2] + "/" + parts[0], CultureInfo.InvariantCulture);
				result = date.ToString("MMM-yyyy");
				break;
			}
			case "CompareTo":
				// Only these cells are replaced: columns 2, 6 and 8 in rows 8 and 9, and columns 5
				// and 8 in row 26. They get a short label for the current compare code. A ticker
				// comparison shows the upper-cased ticker, and an unknown code shows "Ind". Every
				// other cell keeps its value.
				if (((row == 9 || row == 8) && (col == 2 || col == 6 || col == 8)) || (row == 26 && (col == 5 || col == 8)))
				{
					switch (context.compareCode)
					{
					case "TKR":
						result = context.compareTicker.ToUpper();
						break;
					case "XIND":
						result = "Sub-Ind";
						break;
					case "MIND":
						result = "Ind";
						break;
					case "SECT":
						result = "Sector";
						break;
					case "GSECT":
						result = "G Sec";
						break;
					case "SP500":
						result = "S&P500";
						break;
					case "SP500MW":
						result = "S&P500";
						break;
					case "PeerGroup":
						result = "Peer";
						break;
					default:
						result = "Ind";
						break;
					}
				}
				else
				{
					result = svalue;
				}
				break;
			case "MIND":
				result = CommonFunctions.GetMIndustryName(svalue);
				break;
			case "IndRank":
			{
				// IndRank shows the rank over the industry count. For example, svalue "3.0" with a
				// count of "57" gives "3/57". If the count response is empty or blank, the cell is
				// empty.
				DataRow[] responseByKey = requestManagerMain.GetResponseByKey("KeyStatsCenter", "CountInMInd", null, null, null);
				if (responseByKey.Length != 0 && ((string)responseByKey[0]["value"]).Trim().Length != 0)
				{
					double count = Convert.ToDouble(responseByKey[0]["value"]);
					int countInIndustry = Convert.ToInt32(count);
					result = Convert.ToInt32(Convert.ToDouble(svalue)).ToString() + "/" + countInIndustry.ToString();
					break;
				}
				result = string.Empty;
				break;
			}
			}
			if (result == null)
			{
				result = string.Empty;
			}
			return result;
		}

		private void KeyStatsCentralFpSpread_CellDoubleClick(object sender, CellClickEventArgs e)
		{
		}

		/// <summary>
		/// Asks the hosting MainForm to show the context for key. If the control is not on a
		/// MainForm, nothing happens.
		/// </summary>
		private void DoLocalRequest(string key)
		{
			if (FindForm() is MainForm mainForm)
			{
				mainForm.DisplayContextByGuid(key);
			}
		}

		/// <summary>
		/// panelPad follows the client area only in each dimension that is at least minWidth or
		/// minHeight. A dimension below its minimum keeps its last size. When both are too small,
		/// nothing changes.
		/// </summary>
		private void KeyStatsCenterHolderControl_ClientSizeChanged(object sender, EventArgs e)
		{
			bool tooNarrow = false;
			bool tooLow = false;
			if (base.ClientRectangle.Width < minWidth)
			{
				tooNarrow = true;
			}
			if (base.ClientRectangle.Height < minHeight)
			{
				tooLow = true;
			}
			if (!tooNarrow && !tooLow)
			{
				panelPad.Width = base.ClientRectangle.Width;
				panelPad.Height = base.ClientRectangle.Height;
			}
			else if (tooNarrow && !tooLow)
			{
				panelPad.Height = base.ClientRectangle.Height;
			}
			else if (!tooNarrow && tooLow)
			{
				panelPad.Width = base.ClientRectangle.Width;
			}
		}

		private void splitContainerVert_SplitterMoved(object sender, SplitterEventArgs e)
		{
			// Stores the splitter position as a fraction of the container height. For example, a
			// distance of 300 in a height of 600 gives 0.5.
			spliter1RelativePosition = (double)splitContainerVert.SplitterDistance / (double)splitContainerVert.Height;
		}

		/// <summary>
		/// Centres the bottom spread when it fits in both dimensions. Otherwise, each overflowing
		/// axis is pinned to 0 and scrolling is turned on. The other axis then keeps its previous
		/// position. For example, with a 500×400 client and a 600×300 spread, Left becomes 0, Top
		/// is unchanged and AutoScroll becomes true.
		/// </summary>
		private void panelBottom_Resize(object sender, EventArgs e)
		{
			int width = MFFpSpreadBottom.Width;
			int height = MFFpSpreadBottom.Height;
			bool autoScroll = false;
			Rectangle clientRectangle = panelBottom.ClientRectangle;
			if (clientRectangle.Width < width)
			{
				autoScroll = true;
				MFFpSpreadBottom.Left = 0;
			}
			if (clientRectangle.Height < height)
			{
				autoScroll = true;
				MFFpSpreadBottom.Top = 0;
			}
			if (!autoScroll)
			{
				MFFpSpreadBottom.Left = (clientRectangle.Width - MFFpSpreadBottom.Width) / 2;
				MFFpSpreadBottom.Top = (clientRectangle.Height - MFFpSpreadBottom.Height) / 2;
			}
			panelBottom.AutoScroll = autoScroll;
		}

		private void MFFpSpreadTop_Resize(object sender, EventArgs e)
		{
			// The top spread uses its single first column as the full control width.
			MFFpSpreadTop.Sheets[0].Columns[0].Width = MFFpSpreadTop.Width;
		}

		private void panelRight_Resize(object sender, EventArgs e)
		{
			panelPadForRecantAndOper.Left = 0;
			// The recent/operations pad sits at fixed offsets below the separator, at 73 and 70
			// pixels. Both take the right panel's full client width.
			panelPadForRecantAndOper.Top = 73;
			panelPadForRecantAndOper.Width = panelRight.ClientSize.Width;
			panelSeparator.Top = 70;
			panelSeparator.Width = panelRight.ClientSize.Width;
			// The rank control is centred only when the right panel is at least 261 pixels wide.
			// In a narrower panel it keeps its last Left.
			if (panelPadForRecantAndOper.Width >= 261)
			{
				mfDorveraRankControl.Left = (panelRight.ClientSize.Width - mfDorveraRankControl.Width) / 2;
			}
		}

		/// <summary>
		/// Downloads the description for context.mainMFTicker and saves a copy to
		/// "&lt;userRootDir&gt;\Temp\&lt;ticker&gt;MutualFundsDescription.rsp". It returns the
		/// text, or an empty string on failure. Once the shared failure counter is above one, it
		/// returns an empty string immediately without recording a timing step.
		/// </summary>
		public string LoadMFDescription()
		{
			if (CommonFunctions.countOfExcNT3 > 1)
			{
				return string.Empty;
			}
			StepPerformance stepPerformance = null;
			string description = string.Empty;
			string url = string.Format(SettingsURLs.Default.MFFundDescription, context.mainMFTicker);
			string path = string.Format("{0}\\Temp\\{1}MutualFundsDescription.rsp", ConstantsHolder.userRootDir, context.mainMFTicker);
			stepPerformance = StatisticsManager.currentAction.AddStep("Load MF Description");
			WebRequest webRequest = null;
			WebResponse webResponse = null;
			try
			{
				CommonFunctions.WebLogReport(url, null, "Load MF Description");
				webRequest = WebRequest.Create(url);
				webRequest.Timeout = ConstantsHolder.commonTimeOut;
				webRequest.UseDefaultCredentials = true;
				webRequest.Proxy.Credentials = CredentialCache.DefaultCredentials;
				webResponse = webRequest.GetResponse();
				// Reads the stream in chunks of up to 8192 bytes. The buffer has 100 extra bytes
				// that are never filled. Each chunk is decoded as ASCII, so any byte above 127
				// becomes '?'.
				int bufferSize = 8192;
				StringBuilder stringBuilder = new StringBuilder();
				byte[] buffer = new byte[bufferSize + 100];
				Stream responseStream = webResponse.GetResponseStream();
				int bytesRead = 0;
				string chunk = null;
				do
				{
					bytesRead = responseStream.Read(buffer, 0, bufferSize);
					if (bytesRead != 0)
					{
						chunk = Encoding.ASCII.GetString(buffer, 0, bytesRead);
						stringBuilder.Append(chunk);
					}
				}
				while (bytesRead > 0);
				description = stringBuilder.ToString();
				using (StreamWriter streamWriter = new StreamWriter(path))
				{
					streamWriter.Write(description);
				}
				CommonFunctions.WebLogReport(null, webResponse, "Load MF Description");
				webResponse.Close();
			}
			catch (Exception ex)
			{
				CommonFunctions.countOfExcNT3++;
				if (webResponse != null)
				{
					webResponse.Close();
				}
				CommonFunctions.ExceptionReport(ex, "Load MF Description. Server NT3");
			}
			// The timing step is finished on both the success and failure paths.
			stepPerformance.FinishStep();
			return description;
		}

		/// <summary>
		/// Centres the holdings grid horizontally in its pad and aligns the title's left edge with
		/// the grid.
		/// </summary>
		private void panelHoldingTablePad_Resize(object sender, EventArgs e)
		{
			int width = fpSpreadHoldings.Width;
			Rectangle clientRectangle = panelHoldingTablePad.ClientRectangle;
			if (clientRectangle.Width < width)
			{
				fpSpreadHoldings.Left = 0;
			}
			fpSpreadHoldings.Left = (clientRectangle.Width - fpSpreadHoldings.Width) / 2;
			labelHoldingsTitle.Left = (clientRectangle.Width - fpSpreadHoldings.Width) / 2;
		}

		private void tChartStyle_DoubleClick(object sender, EventArgs e)
		{
		}

		private void tChartComposition_Click(object sender, EventArgs e)
		{
		}

		private void tChartSector_Click(object sender, EventArgs e)
		{
		}

		private void fpSpreadHoldings_CellClick(object sender, CellClickEventArgs e)
		{
			// Only clicks on a column header trigger sorting; the corner header is excluded.
			// Layout is suspended so that the many cell rewrites during the sort are laid out
			// once.
			if (e.ColumnHeader && !e.RowHeader)
			{
				fpSpreadHoldings.SuspendLayout();
				SortByColumn(e.Column);
				fpSpreadHoldings.ResumeLayout(performLayout: true);
			}
		}

		/// <summary>
		/// Sorts the holdings grid by one column, toggling between ascending and descending when
		/// that column already shows a sort indicator. A first sort on a column clears every other
		/// indicator and sorts ascending.
		/// </summary>
		private void SortByColumn(int eColumn)
		{
			// Columns 2 and 3 hold formatted numbers, which would sort as text. They are rewritten
			// as zero-padded fixed-width strings before sorting and formatted back afterwards. For
			// example, "1,250" becomes "000000000001250" and then "1,250" again, and "12.5"
			// becomes "000000012.50" and then "12.50".
			if (eColumn == 2 || eColumn == 3)
			{
				for (int rowIndex = 0; rowIndex < fpSpreadHoldings.Sheets[0].RowCount; rowIndex++)
				{
					string cellText = ((string)fpSpreadHoldings.Sheets[0].Cells[rowIndex, eColumn].Value).Replace(",", "");
					if (eColumn == 3)
					{
						if (cellText.Length == 0)
						{
							// An empty share count is padded to all zeros. After sorting, "#,###"
							// formats 0 as an empty string, so the cell is blank again.
							fpSpreadHoldings.Sheets[0].Cells[rowIndex, eColumn].Value = "000000000000000";
						}
						else
						{
							fpSpreadHoldings.Sheets[0].Cells[rowIndex, eColumn].Value = Convert.ToInt32(cellText).ToString("000000000000000");
						}
					}
					if (eColumn == 2)
					{
						fpSpreadHoldings.Sheets[0].Cells[rowIndex, eColumn].Value = Convert.ToDouble(cellText).ToString("000000000.00");
					}
				}
			}
			Comparer comparer = new Comparer(CultureInfo.CurrentCulture);
			if (fpSpreadHoldings.Sheets[0].Columns[eColumn].SortIndicator != SortIndicator.None)
			{
				if (fpSpreadHoldings.Sheets[0].Columns[eColumn].SortIndicator == SortIndicator.Ascending)
				{
					fpSpreadHoldings.Sheets[0].SortRows(eColumn, sortOrderAscending: false, customSort: true);
				}
				else
				{
					fpSpreadHoldings.Sheets[0].SortRows(eColumn, sortOrderAscending: true, customSort: true);
				}
			}
			else
			{
				for (int columnIndex = 0; columnIndex < fpSpreadHoldings.Sheets[0].Columns.Count; columnIndex++)
				{
					fpSpreadHoldings.Sheets[0].Columns[columnIndex].SortIndicator = SortIndicator.None;
				}
				fpSpreadHoldings.Sheets[0].SortRows(eColumn, sortOrderAscending: true, customSort: true);
			}
			if (eColumn != 2 && eColumn != 3)
			{
				return;
			}
			for (int i = 0; i < fpSpreadHoldings.Sheets[0].RowCount; i++)
			{
				string sortedText = (string)fpSpreadHoldings.Sheets[0].Cells[i, eColumn].Value;
				if (eColumn == 3)
				{
					fpSpreadHoldings.Sheets[0].Cells[i, eColumn].Value = Convert.ToInt32(sortedText).ToString("#,###");
				}
				if (eColumn == 2)
				{
					fpSpreadHoldings.Sheets[0].Cells[i, eColumn].Value = Convert.ToDouble(sortedText).ToString("0.00");
				}
			}
		}

		private void fpSpreadHoldings_AutoSortingColumn(object sender, AutoSortingColumnEventArgs e)
		{
		}

		/// <summary>
		/// Picks the embedded chart resource for the fund's benchmark index from the objective code
		/// in the context header. It returns null when there is no main form or the code is in none
		/// of the lists.
		/// </summary>
		public string GetDefaultIndexResourceName()
		{
			string result = null;
			if (mainForm != null)
			{
				// A comma is appended so the code is matched against whole comma-terminated
				// entries. For example, "GR" becomes "GR,", which is found in the equity list and
				// selects the S&P 500 chart.
				string code = ((KeyStatsContextControl)mainForm.executeManager.GetContextControl()).mfHeader.objectiveCode + ",";
				string equityCodes = "AG,GR,GI,IN,SC,";
				string sectorCodes = "EN,FS,PM,HL,OT,RE,TC,UT,";
				string europeCodes = "EU,";
				string foreignCodes = "FO,";
				string globalCodes = "GL,";
				string pacificCodes = "PB,";
				string balancedCodes = "AA,BA,CV,FL,";
				string highYieldCodes = "CH,";
				string aggregateBondCodes = "CG,DB,GS,GM,";
				string internationalBondCodes = "IB,";
				string municipalCodes = "MB,MS,MC,MY,";
				// The lists are tested in order: equity, sector and balanced codes share the S&P
				// 500 chart. International bond codes reuse the world index chart used for global
				// funds.
				result = ((equityCodes.IndexOf(code) != -1 || sectorCodes.IndexOf(code) != -1 || balancedCodes.IndexOf(code) != -1) ? "DorteRo.CustomChart.SP500.xml" : ((europeCodes.IndexOf(code) != -1) ? "DorteRo.CustomChart.MSCI EUROPEAN INDEX.xml" : ((foreignCodes.IndexOf(code) != -1) ? "DorteRo.CustomChart.MSCI_EAFE.xml" : ((globalCodes.IndexOf(code) != -1) ? "DorteRo.CustomChart.MSCIWorldIndex.xml" : ((pacificCodes.IndexOf(code) != -1) ? "DorteRo.CustomChart.MSCI PACIFIC INDEX.xml" : ((highYieldCodes.IndexOf(code) != -1) ? "DorteRo.CustomChart.LEHMAN HIGH YIELD BOND INDEX.xml" : ((aggregateBondCodes.IndexOf(code) != -1) ? "DorteRo.CustomChart.LEHMAN AGGREGATE BOND INDEX.xml" : ((internationalBondCodes.IndexOf(code) != -1) ? "DorteRo.CustomChart.MSCIWorldIndex.xml" : ((municipalCodes.IndexOf(code) != -1) ? "DorteRo.CustomChart.LEHMAN MUNICIPAL BOND INDEX.xml" : null)))))))));
			}
			return result;
		}

		private void mfMainChart_ChartWasChanged(object sender, EventArgs e)
		{
			CorrectButtomTable();
		}

		/// <summary>
		/// Centres the recent-returns spread, shifted 14 pixels to the left, only when the pad is
		/// at least 23 pixels wider than the spread. Otherwise the spread keeps its Left. The
		/// returns label always follows the spread's left edge.
		/// </summary>
		private void panelPadForRecantAndOper_Resize(object sender, EventArgs e)
		{
			bool tooNarrow = false;
			int requiredWidth = MFFpSpreadRightRecent.Width + 23;
			Rectangle clientRectangle = panelPadForRecantAndOper.ClientRectangle;
			if (clientRectangle.Width < requiredWidth)
			{
				tooNarrow = true;
			}
			if (!tooNarrow)
			{
				MFFpSpreadRightRecent.Left = (clientRectangle.Width - MFFpSpreadRightRecent.Width) / 2 - 14;
			}
			labelReturns.Left = MFFpSpreadRightRecent.Left;
		}

		private void panelFvFTablePad_Resize(object sender, EventArgs e)
		{
			SetSizeOfFvsFTablesPad();
		}

		/// <summary>
		/// Fits the fund-versus-fund pad to Panel2 with a 5-pixel margin on each side. For example,
		/// a width of 600 gives Left 5 and Width 590. It is called both on resize and when a tab is
		/// selected.
		/// </summary>
		private void SetSizeOfFvsFTablesPad()
		{
			int width = splitContainerFundVrFund.Panel2.Width;
			int margin = 5;
			panelSpreadFFPad.Left = margin;
			panelSpreadFFPad.Width = width - 2 * margin;
		}

		private void fpSpreadFundVsFundReturns_CellClick(object sender, CellClickEventArgs e)
		{
			// A column-0 checkbox click flips the value itself. The sheet is switched out of
			// ReadOnly only for the write, and then the fund-versus-fund chart is told about the
			// line, which is keyed by the ticker in column 2.
			if (e.Column == 0 && fpSpreadFundVsFundReturns.Sheets[0].Cells[e.Row, e.Column].CellType is CheckBoxCellType)
			{
				fpSpreadFundVsFundReturns.Sheets[0].OperationMode = OperationMode.Normal;
				bool isChecked = !(bool)fpSpreadFundVsFundReturns.Sheets[0].Cells[e.Row, e.Column].Value;
				fpSpreadFundVsFundReturns.Sheets[0].Cells[e.Row, e.Column].Value = isChecked;
				fpSpreadFundVsFundReturns.Sheets[0].OperationMode = OperationMode.ReadOnly;
				fundVsFund.SetActiveOnLine(isChecked, fpSpreadFundVsFundReturns.Sheets[0].Cells[e.Row, 2].Text);
			}
			// Clicking the image in column 15 removes that ticker's line, showing a wait cursor
			// while the removal runs.
			if (e.Column == 15 && fpSpreadFundVsFundReturns.Sheets[0].Cells[e.Row, e.Column].CellType is ImageCellType)
			{
				Cursor = Cursors.WaitCursor;
				fundVsFund.DeleteLine(fpSpreadFundVsFundReturns.Sheets[0].Cells[e.Row, 2].Text);
				Cursor = Cursors.Default;
			}
			// Rows below the header rows (row index above 3) open a modal details dialog for the
			// clicked ticker. It uses context.Clone() with only the ticker replaced, plus a clone
			// of the current action.
			if (e.Row > 3 && e.Column == 1)
			{
				string ticker = (string)fpSpreadFundVsFundReturns.Sheets[0].Cells[e.Row, 2].Value;
				MutualFundDetails mutualFundDetails = new MutualFundDetails();
				mutualFundDetails.mainForm = mainForm;
				mutualFundDetails.context = context.Clone();
				mutualFundDetails.context.mainMFTicker = ticker;
				mutualFundDetails.action = action.Clone();
				mutualFundDetails.ShowDialog();
			}
		}

		/// <summary>
		/// Positions both fund-versus-fund grids in the pad. The returns grid is centred or pinned
		/// to 0. The recent grid is sized to the sum of its column widths plus 16 and is centred
		/// when it fits. Otherwise it is pinned to 0 and clipped to the pad width. For example,
		/// columns of 100, 80 and 80 give 276, so a 400-pixel pad puts it at Left 62.
		/// </summary>
		private void panelSpreadFFPad_Resize(object sender, EventArgs e)
		{
			bool returnsTooWide = false;
			bool recentTooWide = false;
			int width = fpSpreadFundVsFundReturns.Width;
			int recentWidth = 0;
			for (int i = 0; i < fpSpreadFundVsFundRecentReturns.Sheets[0].ColumnCount; i++)
			{
				recentWidth += (int)fpSpreadFundVsFundRecentReturns.Sheets[0].Columns[i].Width;
			}
			recentWidth += 16;
			Rectangle clientRectangle = panelSpreadFFPad.ClientRectangle;
			if (clientRectangle.Width < width)
			{
				returnsTooWide = true;
			}
			if (clientRectangle.Width < recentWidth)
			{
				recentTooWide = true;
			}
			if (!returnsTooWide)
			{
				fpSpreadFundVsFundReturns.Left = (clientRectangle.Width - fpSpreadFundVsFundReturns.Width) / 2;
			}
			else
			{
				fpSpreadFundVsFundReturns.Left = 0;
			}
			if (!recentTooWide)
			{
				fpSpreadFundVsFundRecentReturns.Left = (clientRectangle.Width - recentWidth) / 2;
				fpSpreadFundVsFundRecentReturns.Width = recentWidth;
			}
			else
			{
				fpSpreadFundVsFundRecentReturns.Left = 0;
				fpSpreadFundVsFundRecentReturns.Width = clientRectangle.Width;
			}
		}

		private void tabControlPad_Selected(object sender, TabControlEventArgs e)
		{
			SetSizeOfFvsFTablesPad();
		}

		private void fpSpreadFundVsFundRecentReturns_VisibleChanged(object sender, EventArgs e)
		{
			labelRecent.Top = 0;
			labelRecent.Left = fpSpreadFundVsFundRecentReturns.Left;
			// The label matches the grid width only when the grid was clipped to the pad.
			// Otherwise it drops the 16 pixels that the resize handler added beyond the columns.
			if (fpSpreadFundVsFundRecentReturns.Width == panelSpreadFFPad.Width)
			{
				labelRecent.Width = fpSpreadFundVsFundRecentReturns.Width;
			}
			else
			{
				labelRecent.Width = fpSpreadFundVsFundRecentReturns.Width - 16;
			}
			labelRecent.Visible = fpSpreadFundVsFundRecentReturns.Visible;
		}

		/// <summary>
		/// Over the data rows (row index above 3), columns 0, 1 and 15 show a hand cursor and the
		/// tooltip for that action: toggle, details or delete. Anywhere else, the default cursor is
		/// restored and all three tooltips are switched off.
		/// </summary>
		private void fpSpreadFundVsFundReturns_MouseMove(object sender, MouseEventArgs e)
		{
			CellRange cellFromPixel = fpSpreadFundVsFundReturns.GetCellFromPixel(0, 0, e.X, e.Y);
			int column = cellFromPixel.Column;
			int row = cellFromPixel.Row;
			if (column == 0 || column == 1 || column == 15)
			{
				if (row > 3)
				{
					fpSpreadFundVsFundReturns.SetCursor(CursorType.Normal, Cursors.Hand);
					if (column == 0)
					{
						toolTip1.Active = true;
					}
					else if (column == 1)
					{
						toolTip3.Active = true;
					}
					else if (column == 15)
					{
						toolTip2.Active = true;
					}
					return;
				}
			}
			fpSpreadFundVsFundReturns.SetCursor(CursorType.Normal, defaultCursor);
			toolTip1.Active = false;
			toolTip2.Active = false;
			toolTip3.Active = false;
		}

		/// <summary>
		/// The tooltips are owner-drawn through the shared drawing helper.
		/// </summary>
		private void toolTip2_Draw(object sender, DrawToolTipEventArgs e)
		{
			CommonFunctions.DrawToolTip(e);
		}

		private void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
		{
			CommonFunctions.DrawToolTip(e);
		}

		private void toolTip3_Draw(object sender, DrawToolTipEventArgs e)
		{
			CommonFunctions.DrawToolTip(e);
		}

		/// <summary>
		/// In the recent-returns grid, data starts lower than in the returns grid, so only rows
		/// with an index above 5 in column 1 open the details dialog.
		/// </summary>
		private void fpSpreadFundVsFundRecentReturns_CellClick(object sender, CellClickEventArgs e)
		{
			if (e.Row > 5 && e.Column == 1)
			{
				string ticker = (string)fpSpreadFundVsFundRecentReturns.Sheets[0].Cells[e.Row, 2].Value;
				MutualFundDetails mutualFundDetails = new MutualFundDetails();
				mutualFundDetails.mainForm = mainForm;
				mutualFundDetails.context = context.Clone();
				mutualFundDetails.context.mainMFTicker = ticker;
				mutualFundDetails.action = action.Clone();
				mutualFundDetails.ShowDialog();
			}
		}

		private void fpSpreadFundVsFundRecentReturns_MouseMove(object sender, MouseEventArgs e)
		{
			// Mirrors the click rule above: a hand cursor and toolTip4 appear only over column 1
			// rows with an index above 5.
			CellRange cellFromPixel = fpSpreadFundVsFundRecentReturns.GetCellFromPixel(0, 0, e.X, e.Y);
			int column = cellFromPixel.Column;
			int row = cellFromPixel.Row;
			if (column == 1 && row > 5)
			{
				fpSpreadFundVsFundRecentReturns.SetCursor(CursorType.Normal, Cursors.Hand);
				if (column == 1)
				{
					toolTip4.Active = true;
				}
			}
			else
			{
				fpSpreadFundVsFundRecentReturns.SetCursor(CursorType.Normal, defaultCursor);
				toolTip4.Active = false;
			}
		}

		private void toolTip4_Draw(object sender, DrawToolTipEventArgs e)
		{
			CommonFunctions.DrawToolTip(e);
		}
	}
}
