/*
 * Manages a floating chart panel over a spreadsheet of financial statement lines, plus the
 * statement's tab buttons, row groups and view options. A cell click positions the panel with
 * MoveFloatChart and fills it with FillFloatChart from the annual or quarterly line containers.
 * Mouse handlers on the chart drag the panel inside rightPanel, sharing dragingPanel and the start
 * points between MouseDown and MouseMove. Menu handlers switch between line and bar or linear and
 * log scale, pick a history range, copy the chart or export its data. Most option handlers are
 * guarded by notChangePiriods and refill the spread through FillSpread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using Infragistics.Win.UltraWinEditors;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.Constants;
using FarPoint.Win.Spread;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Drawing;
using System.Windows.Forms;
using Steema.TeeChart;

namespace DorteRo.Financials.DatailedStandardized
{
	public partial class FinancialsDatailedStandardized : BaseHolderControl
	{
		#region ‘”Ќ ÷»»

		/// <summary>
		/// Horizontally, the panel sits just right of the first two columns if it fits with that
		/// same margin on the right, else it is centred. Example: client width 1000, columns 200,
		/// panel 500 gives 700 &lt;= 800, so Left = 200; a 700-wide panel gives 900 &gt; 800, so
		/// Left = 150. Vertically, the panel goes above the click if it fits there, below it if
		/// there is room, otherwise it is centred in rightPanel.
		/// </summary>
		private void MoveFloatChart(int row, CellClickEventArgs e)
		{
			Rectangle rc = fpSpread1.ClientRectangle;
			var newLeft = 0;

			int delta = (int)(fpSpread1.Sheets[0].Columns[0].Width + fpSpread1.Sheets[0].Columns[1].Width);

			if (panelFloatChart.Width + delta <= rc.Width - delta)
			{
				newLeft = delta;
			}
			else
			{
				newLeft = (rc.Width - panelFloatChart.Width) / 2; //Ќа —≈–≈ƒ»Ќ” 
			}

			panelFloatChart.Left = (newLeft < 0) ? 0 : newLeft;

			int topTmp = e.Y;
			int hTmp = rc.Height - e.Y;
			int topContainer = 0;

			if (topTmp >= panelFloatChart.Height)
			{
				// The bottom edge lands three row heights below the click point, so the panel
				// overlaps the clicked row area.
				panelFloatChart.Top = topTmp - panelFloatChart.Height + 3 * (int)fpSpread1.Sheets[0].Rows[row].Height;
				return;
			}

			if (hTmp >= panelFloatChart.Height + 4 * (int)fpSpread1.Sheets[0].Rows[row].Height)
			{
				panelFloatChart.Top = topTmp + 4 * (int)fpSpread1.Sheets[0].Rows[row].Height;
				return;
			}

			// This last case centres on rightPanel's height, not the spread's client height used
			// in the two checks above.
			topContainer = (rightPanel.Height - panelFloatChart.Height) / 2; //Ќа —≈–≈ƒ»Ќ”
			panelFloatChart.Top = topContainer < 0 ? 0 : topContainer;
		}

		/// <summary>
		/// Returns true only when the row maps to a line of type "Data" and the chart was filled.
		/// Rows 0 to 2 and "Title" lines return false after the chart is cleared. The spread row
		/// minus 2 is the key into the line dictionaries, so that key must exist in dataA. The line
		/// type and the number format are always read from dataA, even in quarterly mode.
		/// </summary>
		private bool FillFloatChart(int row, int col)
		{
			bool result = false;
			ClearFloatChart();
			// Computed before the switch so the negative-value clamp below can be applied after
			// the series is filled.
			var isPayoutRate = payoutRateRow == row;
			if (row > 2)
			{
				int rowOfData = row - 2;
				switch (dataContainer.dataA[rowOfData].type.ToString())
				{
					case "Data":
						topChart.Axes.Bottom.Inverted = false;
						// format
						topChart.Axes.Left.Labels.ValueFormat = dataContainer.dataA[rowOfData].format.ToString();

						line1.Clear();
						bar1.Clear();
						line1.Active = false;
						bar1.Active = false;
						line1.Title = string.Empty;

						// Navigation mode decides whether the ticker resolves to a company name or
						// a composite name.
						string companyName = mainForm.navigationMode == DorteRo.commonGUI.MainForm.NavigationMode.Company ? CommonFunctions.GetCompanyName(context.ticker, false) : CommonFunctions.GetCompositeNameByTicker(context.ticker);
						((TextShape)topChart.Header).Lines[0] = (this.rbAnnual.Checked) ?
													   dataContainer.dataA[rowOfData].title :
													   dataContainer.dataQ[rowOfData].title;

						// Value mode plots the raw series; otherwise the series is built from the
						// rows returned by PrepereCalculationLikeDataRows, using the current
						// subtitle.
						if (rbChartValue.Checked)
						{
							((TextShape)topChart.Header).Lines[0] += " - " + companyName;

							if (rbAggregate.Checked)
							{
								// Aggregate mode plots raw values even for per-share lines.
								CommonFunctions.DisplayCompanyData(line1, this.rbAnnual.Checked ? dataContainer.dataA[rowOfData].responseDate : dataContainer.dataQ[rowOfData].responseDate,
									this.rbAnnual.Checked ? dataContainer.dataA[rowOfData].responseValue : dataContainer.dataQ[rowOfData].responseValue, true);
							}
							else if ((dataContainer.dataA[rowOfData].PerShareCalculate && rbAnnual.Checked) || (dataContainer.dataQ[rowOfData].PerShareCalculate && rbQuarterly.Checked))
							{
								// Per-share lines are scaled with the stored per-share values for
								// the selected period.
								CommonFunctions.DisplayCompanyDataPerShare(line1, this.rbAnnual.Checked ? dataContainer.dataA[rowOfData].responseDate : dataContainer.dataQ[rowOfData].responseDate, this.rbAnnual.Checked ? dataContainer.dataA[rowOfData].responseValue : dataContainer.dataQ[rowOfData].responseValue, this.rbAnnual.Checked ? this.perShareValueA : this.perShareValueQ);
							}
							else
							{
								CommonFunctions.DisplayCompanyData(line1, this.rbAnnual.Checked ? dataContainer.dataA[rowOfData].responseDate : dataContainer.dataQ[rowOfData].responseDate, this.rbAnnual.Checked ? dataContainer.dataA[rowOfData].responseValue : dataContainer.dataQ[rowOfData].responseValue, true);
							}
						}
						else
						{
							((TextShape)topChart.Header).Lines[0] += " (" + currentSubTitle + ") - " + companyName;
							DataRow[] rows1 = null;
							DataRow[] rows2 = null;
							PrepereCalculationLikeDataRows(out rows1, out rows2, rowOfData);
							// If either prepared row array is missing, line1 stays empty and the
							// method still returns true.
							if (rows1 != null && rows2 != null)
							{
								CommonFunctions.DisplayCompanyData(line1, rows1, rows2, true);
							}
						}

						// For the payout rate row, negative points are raised to zero before
						// plotting.
						if (isPayoutRate)
						{
							for (int j = 0; j < line1.XValues.Count; j++)
							{
								if (line1.YValues[j] < 0)
								{
									line1.YValues[j] = 0;
								}
							}
						}
						// A '%' in a .NET format string multiplies by 100, so values stored as
						// percents are divided first. Example: 25 becomes 0.25 and displays as
						// 25%.
						if (dataContainer.dataA[rowOfData].format.IndexOf('%') != -1)
						{
							for (int j = 0; j < line1.XValues.Count; j++)
							{
								line1.YValues[j] = line1.YValues[j] / 100;
							}
						}

						// The bar series copies every line point, labelled by date as
						// month/two-digit year, e.g. 31 March 2020 shows as "3/20".
						for (int i = 0; i < line1.XValues.Count; i++)
						{
							DateTime dt = Utils.DateTime(line1.XValues[i]);
							string sourceText = dt.ToString("M/yy");
							bar1.Add(line1.XValues[i], line1.YValues[i], sourceText);
						}

						// Only one series is made visible, chosen by defaultFlowIsBar.
						if (!defaultFlowIsBar)
						{
							line1.Active = true;
						}
						else
						{
							bar1.Active = true;
						}

						// For narrow ranges a decimal is added when the format has none. Example:
						// values 1.2 to 3.4 with "#,##0" become "#,##0.0"; percent formats are
						// left alone.
						if (Math.Abs(line1.MaxYValue() - line1.MinYValue()) < 10)
						{
							string format2 = topChart.Axes.Left.Labels.ValueFormat;

							if (format2.IndexOf('.') == -1 && format2.IndexOf('%') == -1)
							{
								topChart.Axes.Left.Labels.ValueFormat += ".0";
							}
						}

						result = true;
						break;
					case "Title":
						result = false;
						break;
				}

			}

			return result;

		}

		/// <summary>
		/// Only the left button starts a drag. The cursor is converted through screen coordinates
		/// into rightPanel coordinates, so later moves are measured in the same space as the
		/// panel's position.
		/// </summary>
		private void topChart_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				dragingPanel = true;
				topChart.Cursor = Cursors.SizeAll;
				cursorPositionStart = rightPanel.PointToClient(topChart.PointToScreen(new Point(e.X, e.Y)));
				dragPositionStart = new Point(panelFloatChart.Left, panelFloatChart.Top);
			}
			else
			{
				dragingPanel = false;
				topChart.Cursor = Cursors.Default;
			}
		}
		/// <summary>
		/// The new position is the start position plus the cursor's displacement. Left is clamped
		/// at 0 only; Top is clamped between 0 and rightPanel.Height minus the panel height.
		/// Example: start (100,50), cursor moved by (-150,30), gives Left 0 and Top 80.
		/// </summary>
		private void topChart_MouseMove(object sender, MouseEventArgs e)
		{
			if (dragingPanel)
			{
				cursorPositionEnd = rightPanel.PointToClient(topChart.PointToScreen(new Point(e.X, e.Y)));
				// Layout is suspended so the Left and Top changes are applied together.
				panelFloatChart.SuspendLayout();
				int _x = dragPositionStart.X + (cursorPositionEnd.X - cursorPositionStart.X);
				if (_x > 0)
				{
					panelFloatChart.Left = _x;
				}
				else
				{
					panelFloatChart.Left = 0;
				}

				int _y = dragPositionStart.Y + (cursorPositionEnd.Y - cursorPositionStart.Y);

				if (_y < (rightPanel.Height - panelFloatChart.Height))
				{
					if (_y > 0)
					{
						panelFloatChart.Top = _y;
					}
					else
					{
						panelFloatChart.Top = 0;
					}
				}
				else
				{
					panelFloatChart.Top = rightPanel.Height - panelFloatChart.Height;
				}

				panelFloatChart.ResumeLayout(true);
			}
		}

		private void topChart_MouseUp(object sender, MouseEventArgs e)
		{
			dragingPanel = false;
			topChart.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Bar display needs a linear scale, so a log scale is switched back first. That call does
		/// not come back here, because bar1 is not active yet. The menu text always names the other
		/// mode.
		/// </summary>
		private void barToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (!bar1.Active)
			{
				if (GetScale() != TypeOfScale.isLinear)
				{
					scaleToolStripMenuItem_Click(sender, e);
				}

				line1.Active = false;
				bar1.Active = true;
				barToolStripMenuItem.Text = "As Line";
			}
			else
			{
				line1.Active = true;
				bar1.Active = false;
				barToolStripMenuItem.Text = "As Bar";
			}
		}
		/// <summary>
		/// Passes the stored delta and standardDelta negated to UpdateLineByDelta, then zeroes the
		/// stored delta. It relies on CalculateCommonDeltaAndShiftAllUp having set
		/// commonDeltaPanelOne first.
		/// </summary>
		public override void ShiftAllDownByCommonDelta()
		{
			UpdateLineByDelta(line1, -commonDeltaPanelOne, -standardDelta);

			commonDeltaPanelOne = 0.0;
		}
		/// <summary>
		/// Stores the delta computed from line1 so the matching ShiftAllDownByCommonDelta can apply
		/// its negative later.
		/// </summary>
		public override void CalculateCommonDeltaAndShiftAllUp()
		{
			double tmpDelta = 0.0;
			tmpDelta = CalculateDeltaFromLine(line1);

			commonDeltaPanelOne = tmpDelta;

			UpdateLineByDelta(line1, commonDeltaPanelOne, standardDelta);
		}
		/// <summary>
		/// The left axis is set back to automatic before each scale change. Going to log first
		/// turns bar into line. That call takes its bar-active branch and does not check the scale,
		/// so the two handlers do not loop.
		/// </summary>
		private void scaleToolStripMenuItem_Click(object sender, EventArgs e)
		{
			topChart.Axes.Left.Automatic = true;

			if (GetScale() == TypeOfScale.isLinear)
			{
				if (bar1.Active)
				{
					barToolStripMenuItem_Click(sender, e);
				}

				SetScale(topChart, TypeOfScale.isLogarithmicE, true, false, false, false, 1);
				scaleToolStripMenuItem.Text = "Linear Scale";
			}
			else
			{
				SetScale(topChart, TypeOfScale.isLinear, true, false, false, false, 1);
				scaleToolStripMenuItem.Text = "Log Scale";
			}
		}

		/// <summary>
		/// Acts like a radio group inside the owning menu: every sibling is unchecked, then the
		/// clicked item is checked. Each owner item must be a ToolStripMenuItem, or the cast fails.
		/// The item's Tag selects the history key passed to InitHistoryForChart, and an unmatched
		/// Tag keeps "max".
		/// </summary>
		public void setHistoryBaseDateToolStripMenuItem_Clicked(object sender, EventArgs e)
		{
			ToolStripMenuItem clickedItem = sender as ToolStripMenuItem;

			if (clickedItem != null)
			{
				for (int i = 0; i < clickedItem.Owner.Items.Count; i++)
				{
					((ToolStripMenuItem)clickedItem.Owner.Items[i]).Checked = false;
				}

				clickedItem.Checked = true;

				string resultKey = "max";
				int offset = 0;
				int offsetCorrection = rbAnnual.Checked ? 1 : 2;

				switch ((string)clickedItem.Tag)
				{
					case "year1":
						{
							offset = fiscalYearsEnd.Count > 2 ? fiscalYearsEnd[2] / 2 - offsetCorrection : 0;
							resultKey = "1 Year";

							break;
						}
					case "year2":
						{
							offset = fiscalYearsEnd.Count > 3 ? fiscalYearsEnd[3] / 2 - offsetCorrection : 0;
							resultKey = "2 Years";

							break;
						}
					case "year3":
						{
							offset = fiscalYearsEnd.Count > 4 ? fiscalYearsEnd[4] / 2 - offsetCorrection : 0;
							resultKey = "3 Years";
							break;
						}
					case "year5":
						{
							offset = fiscalYearsEnd.Count > 6 ? fiscalYearsEnd[6] / 2 - offsetCorrection : 0;
							resultKey = "5 Years";

							break;
						}
					case "year10":
						{
							offset = fiscalYearsEnd.Count > 11 ? fiscalYearsEnd[11] / 2 - offsetCorrection : 0;
							resultKey = "10 Years";

							break;
						}
					case "year15":
						{
							offset = fiscalYearsEnd.Count > 16 ? fiscalYearsEnd[16] / 2 - offsetCorrection : 0;
							resultKey = "15 Years";

							break;
						}
					case "year20":
						{
							offset = fiscalYearsEnd.Count > 21 ? fiscalYearsEnd[21] / 2 - offsetCorrection : 0;
							resultKey = "20 Years";

							break;
						}
					case "year25":
						{
							offset = fiscalYearsEnd.Count > 26 ? fiscalYearsEnd[26] / 2 - offsetCorrection : 0;
							resultKey = "25 Years";

							break;
						}
					case "max":
						{
							offset = 0;
							resultKey = "max";

							break;
						}
				}

				// The time increment is set from the current frequency before the history is
				// reloaded for the chosen key.
				CommonFunctions.SetTimeIncrement(topChart, this.frequency);
				InitHistoryForChart(resultKey);
			}
		}

		private void copyToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The menu is closed and pending messages are processed so the menu is repainted away
			// before the chart window is captured by its handle.
			contextMenuStripChart.Close(ToolStripDropDownCloseReason.ItemClicked);

			Application.DoEvents();

			IntPtr handle = topChart.Handle;

			CommonFunctions.CopyToClipboard(handle, topChart.Width, topChart.Height, true);
		}

		private void exportDataToExelToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Ticks make the name unique per export. Spaces are then stripped from the file name
			// only, leaving the directory part as it is.
			string exportFileName = ConstantsHolder.userRootDir + @"\Temp\exportDataToExcel" + "_" +
				action.initStateKey + "_" +
				context.ticker + "_" +
				context.compareCode + "_" +
				context.compareTicker + "_" +
				DateTime.Now.Ticks.ToString() + ".csv";

			// ASCIIEncoding writes characters outside ASCII as '?', so such characters in titles
			// do not survive the export.
			Encoding asciiTextEncoding = new ASCIIEncoding();
			StringBuilder strBuilder = new StringBuilder();

			exportFileName = Path.Combine(Path.GetDirectoryName(exportFileName), Path.GetFileName(exportFileName).Replace(" ", ""));

			// The writer opens in append mode, but the tick-based name makes each export a new
			// file.
			using (StreamWriter outputFile = new StreamWriter(exportFileName, true, asciiTextEncoding))
			{
				// The file holds a blank line, then the chart title, then line1's data.
				outputFile.WriteLine();
				outputFile.WriteLine(((TextShape)topChart.Header).Lines[0]);
				ExportSeriesDataToExcel(outputFile, line1, null, false, 1);
			}

			// Excel is launched after the using block has closed and flushed the file.
			CallExcelWithExportData(exportFileName);
		}

		private void fpSpread1_CellDoubleClick(object sender, CellClickEventArgs e)
		{
			// Cancelling stops double-clicks from starting cell editing.
			e.Cancel = true;
		}

		private void rbDescendingDate_CheckedChanged(object sender, EventArgs e)
		{
			if (!notChangePiriods)
			{
				FillSpread();
			}
		}

		/// <summary>
		/// Column 1 takes all width beyond 644 pixels on top of its base 167. Example: width 800
		/// gives 156 + 167 = 323; widths up to 644 keep 167.
		/// </summary>
		private void fpSpreadTitle_Resize(object sender, EventArgs e)
		{
			int newWidth = fpSpreadTitle.Width;
			if (newWidth > 644)
			{
				int delta = newWidth - 644;
				fpSpreadTitle.Sheets[0].Columns[1].Width = delta + 167;
			}
			else
			{
				fpSpreadTitle.Sheets[0].Columns[1].Width = 167;
			}
		}

		private void groupBoxManage_VisibleChanged(object sender, EventArgs e)
		{
		}


		private void rbMillions_CheckedChanged(object sender, EventArgs e)
		{
			if (!notChangePiriods)
			{
				ClearFloatChart();
				FillSpread();
			}
		}


		private void rbChartDiff_CheckedChanged(object sender, EventArgs e)
		{
			if (!notChangePiriods)
			{
				ClearFloatChart();
				FillSpread();
			}
		}


		private void rbPerShare_CheckedChanged(object sender, EventArgs e)
		{
			if (!notChangePiriods)
			{
				rbThousands.Enabled = !rbPerShare.Checked;
				rbMillions.Enabled = !rbPerShare.Checked;

				if (!rbThousands.Enabled)
				{
					rbFakeThousands.BringToFront();
				}
				else
				{
					rbFakeThousands.SendToBack();
				}

				if (!rbMillions.Enabled)
				{
					rbFakeMillions.BringToFront();
				}
				else
				{
					rbFakeMillions.SendToBack();
				}

				ClearFloatChart();
				FillSpread();
			}
		}


		private void rbChangeQ4_CheckedChanged(object sender, EventArgs e)
		{
			if (!notChangePiriods)
			{
				FillSpread();
			}
		}

		/// <summary>
		/// With no change type selected, the diff chart is unavailable, so value mode is forced.
		/// notChangePiriods is set around that assignment so the rbChartValue handler does not
		/// refill the spread mid-change; the spread is then refilled once below.
		/// </summary>
		private void rbChange_CheckedChanged(object sender, EventArgs e)
		{
			if (!notChangePiriods)
			{
				if (rbNoneChange.Checked)
				{
					notChangePiriods = true;
					rbChartValue.Checked = true;
					rbChartDiff.Enabled = false;
					notChangePiriods = false;
				}
				else
				{
					rbChartDiff.Enabled = true;
				}
				ClearFloatChart();
				FillSpread();
			}
		}


		/// <summary>
		/// Assigns a new 8.25 point regular Microsoft Sans Serif font to the button, whatever its
		/// flat style.
		/// </summary>
		private void CorrectFont(Button button)
		{
			if (button.FlatStyle == FlatStyle.Standard)
			{
				button.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			}
			else
			{
				button.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			}
		}
		private void SetFont()
		{
			CorrectFont(buttonIncome);
			CorrectFont(buttonBalance);
			CorrectFont(buttonCach);
		}

		/// <summary>
		/// The flat button marks the statement being shown; the other two use the standard style.
		/// An unknown key leaves the styles as they were, and fonts are reset either way.
		/// </summary>
		private void InitTabsView(String initStateKey)
		{
			switch (initStateKey)
			{
				case ("IncomeStatementTableDetailed"):
					buttonIncome.FlatStyle = FlatStyle.Flat;
					buttonBalance.FlatStyle = FlatStyle.Standard;
					buttonCach.FlatStyle = FlatStyle.Standard;
					break;

				case ("BalanceSheetTableDetailed"):
					buttonIncome.FlatStyle = FlatStyle.Standard;
					buttonBalance.FlatStyle = FlatStyle.Flat;
					buttonCach.FlatStyle = FlatStyle.Standard;
					break;

				case ("CashFlowAnalysisTableDetailed"):
					buttonIncome.FlatStyle = FlatStyle.Standard;
					buttonBalance.FlatStyle = FlatStyle.Standard;
					buttonCach.FlatStyle = FlatStyle.Flat;
					break;
			}
			SetFont();
		}
		#endregion

		/// <summary>
		/// Navigates only when this tab is not the current (flat) one.
		/// </summary>
		private void buttonIncome_Click(object sender, EventArgs e)
		{
			if (buttonIncome.FlatStyle != FlatStyle.Flat)
			{
				mainForm.DisplayContextByGuid("Namebf86f0de134d4ae9b8a71f575036bd8b");
			}
		}

		private void buttonBalance_Click(object sender, EventArgs e)
		{
			if (buttonBalance.FlatStyle != FlatStyle.Flat)
			{
				mainForm.DisplayContextByGuid("Name58eaa5511d6c4776b99af4a281d49f45");
			}

		}

		private void buttonCach_Click(object sender, EventArgs e)
		{
			if (buttonCach.FlatStyle != FlatStyle.Flat)
			{
				mainForm.DisplayContextByGuid("Name236cc9e9f86a4880bbc196aa1303a2bc");
			}
		}
		/// <summary>
		/// Walks row group levels from 1 to the deepest and expands each group at each level.
		/// </summary>
		private void ExpandAll()
		{
			var ol = fpSpread1.ActiveSheet.GetRangeGroupLevels(true);

			for (int level = 1; level <= ol; level++)
			{
				var groups = fpSpread1.ActiveSheet.GetRangeGroupInfo(level, true);
				foreach (var group in groups)
				{
					fpSpread1.ActiveSheet.ExpandRangeGroup(group, true, true);
				}
			}

		}

		/// <summary>
		/// Same walk as ExpandAll, but collapses each group.
		/// </summary>
		private void CollapsAll()
		{
			var ol = fpSpread1.ActiveSheet.GetRangeGroupLevels(true);

			for (int level = 1; level <= ol; level++)
			{
				var groups = fpSpread1.ActiveSheet.GetRangeGroupInfo(level, true);
				foreach (var group in groups)
				{
					fpSpread1.ActiveSheet.ExpandRangeGroup(group, true, false);
				}
			}
		}

		/// <summary>
		/// The group's first row is painted light steel blue. The rows after it alternate, starting
		/// with white: bc2 starts equal to bc2b, so the first child row is white, the next grey
		/// (235,235,235), and so on.
		/// </summary>
		private void fpSpread1_RangeGroupStateChanged(object sender, RangeGroupStateChangedEventArgs e)
		{
			Color bc1 = Color.LightSteelBlue;
			RangeGroupInfo group = e.RangeGroupInfo;
			Color bc2 = Color.FromArgb(235, 235, 235);
			Color bc2b = Color.FromArgb(235, 235, 235);
			Color bc3 = Color.White;

			int minRow = group.Start;

			fpSpread1.Sheets[0].Rows[minRow].BackColor = bc1;
			for (int i = minRow + 1; i <= group.End; i++)
			{
				if (Equals(bc2, bc2b))
				{
					bc2 = bc3;
				}
				else
				{
					bc2 = bc2b;
				}
				fpSpread1.Sheets[0].Rows[i].BackColor = bc2;
			}

		}

		private void checkBoxEst_CheckedChanged(object sender, EventArgs e)
		{
			ShowHideEst();
		}
	}
	#region ѕќћќўЌџ≈  Ћј——џ ƒ Ћя ˜“≈Ќ»я F”Ѕ
	/// <summary>
	/// Holds one statement line as used by FillFloatChart: type is compared with "Data" and
	/// "Title", format is a .NET number format, and responseDate and responseValue are the rows it
	/// plots. index is the key under which the line is stored.
	/// </summary>
	public class DatailedStandardizedStatmentLineDataContainer
	{
		public string title = string.Empty;
		public string dataName = string.Empty;
		public string type = string.Empty;
		public string format = string.Empty;
		public string code = string.Empty;
		public int index;
		public DataRow[] responseDate;
		public DataRow[] responseValue;
		public bool baseForCommonSize;
		public bool DoTTMAverage;
		public bool PerShareCalculate;
		public bool ItIsMillions;
		public bool typeOfFontIsBold;
		public int level;
		public bool mustBeCalculated;
		public DatailedStandardizedStatmentLineDataContainer()
		{
		}
	}


	/// <summary>
	/// Holds one statement's lines in two dictionaries, annual and quarterly, both keyed by line
	/// index and sorted by it. FillFloatChart reaches them with the spread row minus 2.
	/// </summary>
	public class DatailedStandardizedStatmentDocumentDataContainer
	{
		public string name = string.Empty;
		public string subTitleChangeA = string.Empty;
		public string subTitleCommonSizeA = string.Empty;
		public string subTitleChangeQ = string.Empty;
		public string subTitleCommonSizeQ = string.Empty;
		public SortedDictionary<int, DatailedStandardizedStatmentLineDataContainer> dataQ = new SortedDictionary<int, DatailedStandardizedStatmentLineDataContainer>();
		public SortedDictionary<int, DatailedStandardizedStatmentLineDataContainer> dataA = new SortedDictionary<int, DatailedStandardizedStatmentLineDataContainer>();

		public DatailedStandardizedStatmentDocumentDataContainer()
		{
		}

		/// <summary>
		/// Empties both dictionaries so lines can be added again without duplicate-key errors.
		/// </summary>
		public void Init()
		{
			dataA.Clear();
			dataQ.Clear();
		}
		/// <summary>
		/// SortedDictionary.Add throws ArgumentException if a line with the same index is already
		/// stored.
		/// </summary>
		public void AddQInfo(DatailedStandardizedStatmentLineDataContainer lineData)
		{
			dataQ.Add(lineData.index, lineData);
		}

		public void AddAInfo(DatailedStandardizedStatmentLineDataContainer lineData)
		{
			dataA.Add(lineData.index, lineData);
		}
	}
	#endregion
}
