/*
 * Builds the data behind the interval-change panel and the chart's statistics spread, and handles
 * the chart's context menu and view toggles. PrepareClearIntervalPriceData clears interval data in
 * requestIntervalChangeManager, then loads the ticker and comparison row arrays into the req*
 * fields. It replaces zero values with "N/A" and builds tblIntervalRelative from close dates that
 * the two sides share. FillIntervalChangeTable reads those same fields and writes the values under
 * the left and right cursors into fpSpreadDelta, so it relies on the arrays being loaded first.
 * The AddLine methods pick price or price-plus-dividend responses and pass them to
 * seriesStatistics for each active line series.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Steema.TeeChart.Styles;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.PriceActions.Technical
{
	public partial class TechnicalLevelHolder : BaseHolderControl
	{
		/// <summary>
		/// Runs in three stages: clear interval data, load response arrays into fields, then derive
		/// the relative table. The fields it assigns are the ones FillIntervalChangeTable later
		/// indexes with cursor positions.
		/// </summary>
		private void PrepareClearIntervalPriceData()
		{
			// Clears entries for baseDate for the close series of both cells and for the
			// comparison cell's open, high, low and volume series.
			requestIntervalChangeManager.ClearDataByBaseDate(baseDate, keyFirstPart + "IntervalChange", "PriceCloseInterval", "tkrFakeCell");
			requestIntervalChangeManager.ClearDataByBaseDate(baseDate, keyFirstPart + "IntervalChange", "PriceCloseInterval", "cmpFakeCell");
			requestIntervalChangeManager.ClearDataByBaseDate(baseDate, keyFirstPart + "IntervalChange", "PriceOpenInterval", "cmpFakeCell");
			requestIntervalChangeManager.ClearDataByBaseDate(baseDate, keyFirstPart + "IntervalChange", "PriceHighInterval", "cmpFakeCell");
			requestIntervalChangeManager.ClearDataByBaseDate(baseDate, keyFirstPart + "IntervalChange", "PriceLowInterval", "cmpFakeCell");
			requestIntervalChangeManager.ClearDataByBaseDate(baseDate, keyFirstPart + "IntervalChange", "VolumeInterval", "cmpFakeCell");
			try
			{
				// The date-range clear runs when the chart is not minimized or the whole region is
				// selected. magnifyBeginDate and magnifyEndDate are chart X values, turned into
				// DateTime by TeeChart's Utils.DateTime.
				if (magnifyState != MagnifyStateKey.minimized || currentRegion == ClickedRegion.all)
				{
					DateTime startTime = Steema.TeeChart.Utils.DateTime(magnifyBeginDate);
					DateTime endTime = Steema.TeeChart.Utils.DateTime(magnifyEndDate);
					requestIntervalChangeManager.ClearDataByMinMaxDate(startTime, endTime, keyFirstPart + "IntervalChange", "PriceCloseInterval", "tkrFakeCell");
					requestIntervalChangeManager.ClearDataByMinMaxDate(startTime, endTime, keyFirstPart + "IntervalChange", "PriceCloseInterval", "cmpFakeCell");
					requestIntervalChangeManager.ClearDataByMinMaxDate(startTime, endTime, keyFirstPart + "IntervalChange", "PriceOpenInterval", "cmpFakeCell");
					requestIntervalChangeManager.ClearDataByMinMaxDate(startTime, endTime, keyFirstPart + "IntervalChange", "PriceHighInterval", "cmpFakeCell");
					requestIntervalChangeManager.ClearDataByMinMaxDate(startTime, endTime, keyFirstPart + "IntervalChange", "PriceLowInterval", "cmpFakeCell");
					requestIntervalChangeManager.ClearDataByMinMaxDate(startTime, endTime, keyFirstPart + "IntervalChange", "VolumeInterval", "cmpFakeCell");
				}
			}
			catch (Exception ex)
			{
				// The exception text is shown and the method goes on, so the response arrays below
				// are still fetched.
				MessageBox.Show(ex.ToString());
			}
			// "V" arrays hold values and "D" arrays hold dates, each read through the row's
			// "value" column. Close is read for both the tkrFakeCell and cmpFakeCell keys, while
			// open, high, low and volume are read for tkrFakeCell only.
			reqValueClose = requestIntervalChangeManager.GetResponseByKey(keyFirstPart + "IntervalChange", "PriceCloseInterval", null, "tkrFakeCell", "V");
			reqDateClose = requestIntervalChangeManager.GetResponseByKey(keyFirstPart + "IntervalChange", "PriceCloseInterval", null, "tkrFakeCell", "D");
			reqPriceOpenValue = requestIntervalChangeManager.GetResponseByKey(keyFirstPart + "IntervalChange", "PriceOpenInterval", null, "tkrFakeCell", "V");
			reqPriceHighValue = requestIntervalChangeManager.GetResponseByKey(keyFirstPart + "IntervalChange", "PriceHighInterval", null, "tkrFakeCell", "V");
			reqPriceLowValue = requestIntervalChangeManager.GetResponseByKey(keyFirstPart + "IntervalChange", "PriceLowInterval", null, "tkrFakeCell", "V");
			reqVolumeValue = requestIntervalChangeManager.GetResponseByKey(keyFirstPart + "IntervalChange", "VolumeInterval", null, "tkrFakeCell", "V");
			reqValueCloseSP500 = requestIntervalChangeManager.GetResponseByKey(keyFirstPart + "IntervalChange", "PriceCloseInterval", null, "cmpFakeCell", "V");
			reqDateValueCloseSP500 = requestIntervalChangeManager.GetResponseByKey(keyFirstPart + "IntervalChange", "PriceCloseInterval", null, "cmpFakeCell", "D");
			try
			{
				// The rows are changed in place, so a zero turned into "N/A" here is also what
				// FillIntervalChangeTable and the loop below see.
				ClearIntervalData(reqValueClose);
				ClearIntervalData(reqValueCloseSP500);
				ClearIntervalData(reqPriceOpenValue);
				ClearIntervalData(reqPriceHighValue);
				ClearIntervalData(reqPriceLowValue);
				ClearIntervalData(reqVolumeValue);
				// The offsets stay 0 when the date arrays are empty, but in that case
				// tblIntervalRelative stays null and the method returns before they are used.
				int leftOffsetTkr = 0;
				int leftOffsetCmp = 0;
				int rightOffsetTkr = 0;
				int rightOffsetCmp = 0;
				tblIntervalRelative = null;
				// The relative table is built only when both date arrays and the ticker close
				// values have rows.
				if (reqDateClose != null && reqDateClose.Length != 0 && reqValueClose.Length != 0 && reqDateValueCloseSP500 != null && reqDateValueCloseSP500.Length != 0)
				{
					// By ref, GetStartPeriods and GetEndPeriods set the first and last usable
					// index on each side: comparison offset first, ticker offset second.
					CommonFunctions.GetStartPeriods(reqDateClose, reqDateValueCloseSP500, ref leftOffsetCmp, ref leftOffsetTkr);
					CommonFunctions.GetEndPeriods(reqDateClose, reqDateValueCloseSP500, ref rightOffsetCmp, ref rightOffsetTkr);
					if (reqDateClose.Length != 0)
					{
						// Clone copies only the schema of the date table, not its rows; the new
						// rows fill its "value" and "dateOfValue" columns.
						tblIntervalRelative = reqDateClose[0].Table.Clone();
					}
				}
				if (tblIntervalRelative == null)
				{
					// This return sits inside the try, so when there is no table the loop is
					// skipped without a message.
					return;
				}
				int reqDateCloseCount = reqDateClose.Length;
				string givenValue = null;
				string sourceStr = null;
				// indexCmp starts equal to leftOffsetCmp as a "first match not searched yet"
				// marker. Once a search returns -1 it stays -1, and no later row gets a relative
				// value.
				int indexCmp = leftOffsetCmp;
				// Example: with leftOffsetTkr 2 and rightOffsetTkr 5, only ticker rows 2 to 5 can
				// produce a relative row.
				for (int i = 0; i < reqDateCloseCount; i++)
				{
					// Rows outside the range from leftOffsetTkr to rightOffsetTkr are skipped, and
					// so are rows whose close value is null. The row index i is checked against
					// the offsets into the ticker dates.
					if (i < leftOffsetTkr || i > rightOffsetTkr || reqValueClose[i] == null)
					{
						continue;
					}
					string dateValueOfClose = (string)reqDateClose[i]["value"];
					// The first lookup starts at leftOffsetCmp. Each later lookup resumes from the
					// last matched comparison index, so the comparison dates are scanned forward
					// rather than from the start each time.
					if (indexCmp == leftOffsetCmp)
					{
						indexCmp = CommonFunctions.GetIndexForCalculateRelativeFast(dateValueOfClose, reqDateValueCloseSP500, leftOffsetCmp);
					}
					else if (indexCmp != -1)
					{
						indexCmp = CommonFunctions.GetIndexForCalculateRelativeFast(dateValueOfClose, reqDateValueCloseSP500, indexCmp);
					}
					if (indexCmp != -1)
					{
						// The row is created as "N/A" and added before CalculateRelativeValue
						// receives it. That call is given the comparison close at indexCmp as
						// givenValue and the ticker close at i as sourceStr, and it writes into
						// the row.
						DataRow dataRow = tblIntervalRelative.NewRow();
						dataRow["value"] = "N/A";
						dataRow["dateOfValue"] = dateValueOfClose;
						tblIntervalRelative.Rows.Add(dataRow);
						sourceStr = (string)reqValueClose[i]["value"];
						givenValue = (string)reqValueCloseSP500[indexCmp]["value"];
						CommonFunctions.CalculateRelativeValue(givenValue, sourceStr, dataRow, null);
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		/// <summary>
		/// Walks the array from last to first. Each value that passes ValidateValue and converts to
		/// 0.0 is set to "N/A"; other values and an empty array are left as they are.
		/// </summary>
		private void ClearIntervalData(DataRow[] value)
		{
			int i = 0;
			if (value.Length != 0)
			{
				for (i = value.Length - 1; i >= 0; i--)
				{
					if (CommonFunctions.ValidateValue((string)value[i]["value"]) && Convert.ToDouble(value[i]["value"]) == 0.0)
					{
						value[i]["value"] = "N/A";
					}
				}
			}
		}

		/// <summary>
		/// Unchecks every item under displayIntervalChangeToolStripMenuItem; the cast needs each
		/// drop-down item to be a ToolStripMenuItem or it throws.
		/// </summary>
		private void ClearCheckedMarks()
		{
			for (int i = 0; i < displayIntervalChangeToolStripMenuItem.DropDownItems.Count; i++)
			{
				((ToolStripMenuItem)displayIntervalChangeToolStripMenuItem.DropDownItems[i]).Checked = false;
			}
		}

		/// <summary>
		/// Does nothing while panelIntervalChange is hidden. In fpSpreadDelta, row 3 holds the left
		/// cursor and row 2 the right cursor, with columns 0 to 5 for date, volume, open, high, low
		/// and close. Row 4 holds the stock change in column 1, the comparison change in column 3
		/// and their difference in column 5.
		/// </summary>
		private void FillIntervalChangeTable()
		{
			if (!panelIntervalChange.Visible)
			{
				return;
			}
			double cursorXValueRight = cursorToolIntervalRight.XValue;
			double cursorXValueLeft = cursorToolIntervalLeft.XValue;
			string leftDate = null;
			string rightDate = null;
			// Each cursor X value is mapped to a row index separately for the ticker and
			// comparison arrays. The boolean marks the left cursor (true) or the right cursor
			// (false).
			int indLeftClose = CommonFunctions.GetIndexForChangeInterval(cursorXValueLeft, reqDateClose, reqValueClose, true);
			int indRightClose = CommonFunctions.GetIndexForChangeInterval(cursorXValueRight, reqDateClose, reqValueClose, false);
			int indSP500ClosePriceLeft = CommonFunctions.GetIndexForChangeInterval(cursorXValueLeft, reqDateValueCloseSP500, reqValueCloseSP500, true);
			int indSP500ClosePriceRight = CommonFunctions.GetIndexForChangeInterval(cursorXValueRight, reqDateValueCloseSP500, reqValueCloseSP500, false);
			// Layout is suspended while the cells are written and resumed with a layout pass near
			// the end.
			fpSpreadDelta.SuspendLayout();
			fpSpreadDelta.Sheets[0].Cells[0, 0].Value = titleForInterval;
			if (reqDateClose.Length != 0 && reqDateClose.Length > indLeftClose)
			{
				leftDate = (string)reqDateClose[indLeftClose]["value"];
				fpSpreadDelta.Sheets[0].Cells[3, 0].Value = Convert.ToDateTime(leftDate).ToString("MMM dd,yyyy");
			}
			else
			{
				fpSpreadDelta.Sheets[0].Cells[3, 0].Value = string.Empty;
			}
			// Volume is shown only for daily frequency and is multiplied by 100 before "#,###"
			// formatting: 12345.6 becomes 1234560 and shows as "1,234,560".
			if (frequency == KeyStatsCommonRequest.Frequency.daily && reqVolumeValue.Length != 0 && reqVolumeValue.Length > indLeftClose && CommonFunctions.ValidateValue((string)reqVolumeValue[indLeftClose]["value"]))
			{
				fpSpreadDelta.Sheets[0].Cells[3, 1].Value = (Convert.ToDouble((string)reqVolumeValue[indLeftClose]["value"]) * 100.0).ToString("#,###");
			}
			else
			{
				fpSpreadDelta.Sheets[0].Cells[3, 1].Value = string.Empty;
			}
			if (reqPriceOpenValue.Length != 0 && reqPriceOpenValue.Length > indLeftClose && CommonFunctions.ValidateValue((string)reqPriceOpenValue[indLeftClose]["value"]))
			{
				// "#.00" keeps two decimals but no leading zero: 5.5 shows "5.50" and 0.5 shows
				// ".50".
				fpSpreadDelta.Sheets[0].Cells[3, 2].Value = Convert.ToDouble((string)reqPriceOpenValue[indLeftClose]["value"]).ToString("#.00");
			}
			else
			{
				fpSpreadDelta.Sheets[0].Cells[3, 2].Value = string.Empty;
			}
			if (reqPriceHighValue.Length != 0 && reqPriceHighValue.Length > indLeftClose && CommonFunctions.ValidateValue((string)reqPriceHighValue[indLeftClose]["value"]))
			{
				fpSpreadDelta.Sheets[0].Cells[3, 3].Value = Convert.ToDouble((string)reqPriceHighValue[indLeftClose]["value"]).ToString("#.00");
			}
			else
			{
				fpSpreadDelta.Sheets[0].Cells[3, 3].Value = string.Empty;
			}
			if (reqPriceLowValue.Length != 0 && reqPriceLowValue.Length > indLeftClose && CommonFunctions.ValidateValue((string)reqPriceLowValue[indLeftClose]["value"]))
			{
				fpSpreadDelta.Sheets[0].Cells[3, 4].Value = Convert.ToDouble((string)reqPriceLowValue[indLeftClose]["value"]).ToString("#.00");
			}
			else
			{
				fpSpreadDelta.Sheets[0].Cells[3, 4].Value = string.Empty;
			}
			if (reqValueClose.Length != 0 && reqValueClose.Length > indLeftClose && CommonFunctions.ValidateValue((string)reqValueClose[indLeftClose]["value"]))
			{
				fpSpreadDelta.Sheets[0].Cells[3, 5].Value = Convert.ToDouble((string)reqValueClose[indLeftClose]["value"]).ToString("#.00");
			}
			else
			{
				fpSpreadDelta.Sheets[0].Cells[3, 5].Value = string.Empty;
			}
			// The right cursor fills row 2 with the same checks and formats as the left cursor's
			// row 3.
			if (reqDateClose.Length != 0 && reqDateClose.Length > indRightClose)
			{
				rightDate = (string)reqDateClose[indRightClose]["value"];
				fpSpreadDelta.Sheets[0].Cells[2, 0].Value = Convert.ToDateTime(rightDate).ToString("MMM dd,yyyy");
			}
			else
			{
				fpSpreadDelta.Sheets[0].Cells[2, 0].Value = string.Empty;
			}
			if (frequency == KeyStatsCommonRequest.Frequency.daily && reqVolumeValue.Length != 0 && reqVolumeValue.Length > indRightClose && CommonFunctions.ValidateValue((string)reqVolumeValue[indRightClose]["value"]))
			{
				fpSpreadDelta.Sheets[0].Cells[2, 1].Value = (Convert.ToDouble((string)reqVolumeValue[indRightClose]["value"]) * 100.0).ToString("#,###");
			}
			else
			{
				fpSpreadDelta.Sheets[0].Cells[2, 1].Value = string.Empty;
			}
			if (reqPriceOpenValue.Length != 0 && reqPriceOpenValue.Length > indRightClose && CommonFunctions.ValidateValue((string)reqPriceOpenValue[indRightClose]["value"]))
			{
				fpSpreadDelta.Sheets[0].Cells[2, 2].Value = Convert.ToDouble((string)reqPriceOpenValue[indRightClose]["value"]).ToString("#.00");
			}
			else
			{
				fpSpreadDelta.Sheets[0].Cells[2, 2].Value = string.Empty;
			}
			if (reqPriceHighValue.Length != 0 && reqPriceHighValue.Length > indRightClose && CommonFunctions.ValidateValue((string)reqPriceHighValue[indRightClose]["value"]))
			{
				fpSpreadDelta.Sheets[0].Cells[2, 3].Value = Convert.ToDouble((string)reqPriceHighValue[indRightClose]["value"]).ToString("#.00");
			}
			else
			{
				fpSpreadDelta.Sheets[0].Cells[2, 3].Value = string.Empty;
			}
			if (reqPriceLowValue.Length != 0 && reqPriceLowValue.Length > indRightClose && CommonFunctions.ValidateValue((string)reqPriceLowValue[indRightClose]["value"]))
			{
				fpSpreadDelta.Sheets[0].Cells[2, 4].Value = Convert.ToDouble((string)reqPriceLowValue[indRightClose]["value"]).ToString("#.00");
			}
			else
			{
				fpSpreadDelta.Sheets[0].Cells[2, 4].Value = string.Empty;
			}
			if (reqValueClose.Length != 0 && reqValueClose.Length > indRightClose && CommonFunctions.ValidateValue((string)reqValueClose[indRightClose]["value"]))
			{
				fpSpreadDelta.Sheets[0].Cells[2, 5].Value = Convert.ToDouble((string)reqValueClose[indRightClose]["value"]).ToString("#.00");
			}
			else
			{
				fpSpreadDelta.Sheets[0].Cells[2, 5].Value = string.Empty;
			}
			// NaN marks a change that was not computed, and the NaN check further down reads it.
			// The -1.0 prices are only initial values and are overwritten before use.
			double priceLeft = -1.0;
			double SP500PriceLeft = -1.0;
			double priceRight = -1.0;
			double SP500PriceRight = -1.0;
			double StockGrowth = double.NaN;
			double SP500Growth = double.NaN;
			// Like the cell fills above, this check tests both indexes against the array length
			// before indexing.
			if (reqValueClose.Length != 0 && indLeftClose >= 0 && indLeftClose < reqValueClose.Length && indRightClose >= 0 && indRightClose < reqValueClose.Length && CommonFunctions.ValidateValue((string)reqValueClose[indLeftClose]["value"]) && CommonFunctions.ValidateValue((string)reqValueClose[indRightClose]["value"]))
			{
				priceLeft = Convert.ToDouble((string)reqValueClose[indLeftClose]["value"]);
				priceRight = Convert.ToDouble((string)reqValueClose[indRightClose]["value"]);
				// The newer (right) price is passed first and the older (left) price second.
				// "#0.00" keeps a leading zero, so 0.5 shows "0.50". The colour is dark green
				// above zero, red below zero and black at zero.
				StockGrowth = CommonFunctions.CalculationOfRelativeGrowthInPercentage(priceRight, priceLeft);
				fpSpreadDelta.Sheets[0].Cells[4, 1].Value = StockGrowth.ToString("#0.00");
				if (StockGrowth > 0.0)
				{
					fpSpreadDelta.Sheets[0].Cells[4, 1].ForeColor = Color.DarkGreen;
				}
				else if (StockGrowth < 0.0)
				{
					fpSpreadDelta.Sheets[0].Cells[4, 1].ForeColor = Color.Red;
				}
				else
				{
					fpSpreadDelta.Sheets[0].Cells[4, 1].ForeColor = Color.Black;
				}
			}
			else
			{
				fpSpreadDelta.Sheets[0].Cells[4, 1].Value = string.Empty;
			}
			try
			{
				// Any exception in the comparison change is swallowed. Cell (4,3) then keeps its
				// previous content, and SP500Growth stays NaN so the difference cell is cleared.
				if (reqValueCloseSP500.Length != 0 && indSP500ClosePriceLeft >= 0 && indSP500ClosePriceRight < reqValueCloseSP500.Length && CommonFunctions.ValidateValue((string)reqValueCloseSP500[indSP500ClosePriceLeft]["value"]) && CommonFunctions.ValidateValue((string)reqValueCloseSP500[indSP500ClosePriceRight]["value"]))
				{
					// The comparison change uses the comparison's own cursor indexes, which can
					// differ from the ticker's when the two date series don't line up.
					SP500PriceLeft = Convert.ToDouble((string)reqValueCloseSP500[indSP500ClosePriceLeft]["value"]);
					SP500PriceRight = Convert.ToDouble((string)reqValueCloseSP500[indSP500ClosePriceRight]["value"]);
					SP500Growth = CommonFunctions.CalculationOfRelativeGrowthInPercentage(SP500PriceRight, SP500PriceLeft);
					fpSpreadDelta.Sheets[0].Cells[4, 3].Value = SP500Growth.ToString("#0.00");
					if (SP500Growth > 0.0)
					{
						fpSpreadDelta.Sheets[0].Cells[4, 3].ForeColor = Color.DarkGreen;
					}
					else if (SP500Growth < 0.0)
					{
						fpSpreadDelta.Sheets[0].Cells[4, 3].ForeColor = Color.Red;
					}
					else
					{
						fpSpreadDelta.Sheets[0].Cells[4, 3].ForeColor = Color.Black;
					}
				}
				else
				{
					fpSpreadDelta.Sheets[0].Cells[4, 3].Value = string.Empty;
				}
			}
			catch (Exception)
			{
			}
			// The difference is written only when both changes exist. Example: stock 10.00 and
			// comparison 4.00 give "6.00" in dark green; if either is NaN the cell is cleared.
			if (!double.IsNaN(StockGrowth) && !double.IsNaN(SP500Growth))
			{
				double RelShareChangeValue = StockGrowth - SP500Growth;
				fpSpreadDelta.Sheets[0].Cells[4, 5].Value = RelShareChangeValue.ToString("#0.00");
				if (RelShareChangeValue > 0.0)
				{
					fpSpreadDelta.Sheets[0].Cells[4, 5].ForeColor = Color.DarkGreen;
				}
				else if (RelShareChangeValue < 0.0)
				{
					fpSpreadDelta.Sheets[0].Cells[4, 5].ForeColor = Color.Red;
				}
				else
				{
					fpSpreadDelta.Sheets[0].Cells[4, 5].ForeColor = Color.Black;
				}
			}
			else
			{
				fpSpreadDelta.Sheets[0].Cells[4, 5].Value = string.Empty;
			}
			fpSpreadDelta.ResumeLayout(performLayout: true);
			// After layout resumes, the sheet is set to single-row selection and read-only mode.
			fpSpreadDelta.Sheets[0].SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
			fpSpreadDelta.Sheets[0].SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
			fpSpreadDelta.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.ReadOnly;
		}

		private void moreToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Forwards the click with its sender and arguments unchanged.
			ShowMore(sender, e);
		}

		private void ToolbarsManager_BeforeToolActivate(object sender, CancelableToolEventArgs e)
		{
			// Turns tooltips on for the owning toolbar's manager before each tool activates; tools
			// with no owning toolbar are ignored.
			if (e.Tool != null && e.Tool.OwningToolbar != null)
			{
				e.Tool.OwningToolbar.ToolbarsManager.ShowToolTips = true;
			}
		}

		private void headerToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
		{
			// The View submenu's first item; contextMenuStripChart_Opening resets its check mark
			// from Header.Visible.
			topChart.Header.Visible = headerToolStripMenuItem.Checked;
		}

		private void legendToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
		{
			topChart.Legend.Visible = legendToolStripMenuItem.Checked;
		}

		private void bottomLegend90ToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
		{
			// Checked sets vertical bottom-axis labels (90) and unchecked sets horizontal (0). The
			// Opening handler checks this item only when the angle is exactly 90.
			topChart.Axes.Bottom.Labels.Angle = (bottomLegend90ToolStripMenuItem.Checked ? 90 : 0);
		}

		/// <summary>
		/// The menu is cancelled when the holder is not partOfView and the toolbar is hidden. When
		/// it is partOfView with the toolbar hidden, only items tagged "Data" are shown. Otherwise
		/// items are matched by their display text, so renaming an item changes which branch
		/// applies to it.
		/// </summary>
		private void contextMenuStripChart_Opening(object sender, CancelEventArgs e)
		{
			if (whoI != whoIam.partOfView && !ToolbarsManager.Visible)
			{
				e.Cancel = true;
				return;
			}
			if (sender is ContextMenuStrip contextMenuStrip)
			{
				CommonFunctions.CorrectDropDownDirection(contextMenuStrip);
			}
			// An item whose Tag is null or not "Data" is hidden, and the method returns without
			// calling InitDropList.
			if (whoI == whoIam.partOfView && !ToolbarsManager.Visible)
			{
				for (int i = 0; i < contextMenuStripChart.Items.Count; i++)
				{
					if (contextMenuStripChart.Items[i].Tag == null || (string)contextMenuStripChart.Items[i].Tag != "Data")
					{
						contextMenuStripChart.Items[i].Visible = false;
					}
					else
					{
						contextMenuStripChart.Items[i].Visible = true;
					}
				}
				return;
			}
			for (int j = 0; j < contextMenuStripChart.Items.Count; j++)
			{
				if (contextMenuStripChart.Items[j].Text == "View")
				{
					// The View submenu is shown only for reports. Its first three items are
					// checked to match the chart's header, legend and 90-degree label state, and
					// the separators and interval-change item are hidden.
					contextMenuStripChart.Items[j].Visible = whoI == whoIam.partOfReport;
					if (whoI == whoIam.partOfReport)
					{
						((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[j]).DropDownItems[0]).Checked = topChart.Header.Visible;
						((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[j]).DropDownItems[1]).Checked = topChart.Legend.Visible;
						((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[j]).DropDownItems[2]).Checked = topChart.Axes.Bottom.Labels.Angle == 90;
						contextMenuStripChart.Items["toolStripSeparator4"].Visible = false;
						contextMenuStripChart.Items["toolStripSeparator3"].Visible = false;
						contextMenuStripChart.Items["toolStripSeparator2"].Visible = false;
						contextMenuStripChart.Items["toolStripSeparator1"].Visible = false;
						contextMenuStripChart.Items["displayIntervalChangeToolStripMenuItem"].Visible = false;
					}
				}
				else if (contextMenuStripChart.Items[j].Text == "More..." || contextMenuStripChart.Items[j].Text == "Display Data")
				{
					ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)contextMenuStripChart.Items[j];
					// "More..." and "Display Data" are hidden for reports and for custom views at
					// design time, while Zoom is hidden for reports only.
					toolStripMenuItem.Visible = whoI != whoIam.partOfReport && whoI != whoIam.partOfCustomViewOnDesignTime;
				}
				else if (contextMenuStripChart.Items[j].Text == "Zoom")
				{
					ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)contextMenuStripChart.Items[j];
					toolStripMenuItem.Visible = whoI != whoIam.partOfReport;
				}
			}
			// InitDropList runs only on this path, not when the menu is cancelled or shows only
			// "Data" items.
			InitDropList();
		}

		/// <summary>
		/// Skipped while line1 is inactive. Price-plus-dividend rows are used only when
		/// showPricePlusDividends is set and the holder is not partOfView. If those are missing or
		/// empty, the plain price rows are used instead, and the plain price arrays are always
		/// passed as the last pair.
		/// </summary>
		private void AddLine1()
		{
			if (!line1.Active)
			{
				return;
			}
			DataRow[] reqPandDDate = null;
			DataRow[] reqPandDValue = null;
			DataRow[] reqPDate = null;
			DataRow[] reqPValue = null;
			if (showPricePlusDividends && whoI != whoIam.partOfView)
			{
				reqPandDDate = requestManager.GetResponseByKey(keyFirstPart, "PriceAndDividend", null, "tkrFakeCell", "D");
				reqPandDValue = requestManager.GetResponseByKey(keyFirstPart, "PriceAndDividend", null, "tkrFakeCell", "V");
			}
			if (reqPandDDate == null || reqPandDDate.Length == 0)
			{
				reqPandDDate = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "tkrFakeCell", "D");
				reqPandDValue = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "tkrFakeCell", "V");
			}
			reqPDate = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "tkrFakeCell", "D");
			reqPValue = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "tkrFakeCell", "V");
			seriesStatistics.FillStatisticsInfoToSpread(topChart, line1, false, true, context, locationOfMouseInChart, null, null, null, null, null, frequency, reqPandDDate, reqPandDValue, reqPDate, reqPValue, false, null, context.ticker);
		}

		/// <summary>
		/// Each additional ticker reads its responses under keys prefixed with the ticker itself,
		/// with the same dividend fallback as the main line.
		/// </summary>
		private void AddAdditionalLines()
		{
			DataRow[] reqPandDDate = null;
			DataRow[] reqPandDValue = null;
			DataRow[] reqPDate = null;
			DataRow[] reqPValue = null;
			for (int i = 0; i < setOfAdditionalTickers.Count; i++)
			{
				// The arrays are reset on each pass so that one ticker's dividend rows never carry
				// over to the next ticker.
				reqPandDDate = null;
				reqPandDValue = null;
				reqPDate = null;
				reqPValue = null;
				string additionalTicker = setOfAdditionalTickers[i];
				if (showPricePlusDividends && whoI != whoIam.partOfView)
				{
					reqPandDDate = requestAddCommpareManager.GetResponseByKey(additionalTicker + keyFirstPart, additionalTicker + "PriceDividend", null, "FakeTicker", "D");
					reqPandDValue = requestAddCommpareManager.GetResponseByKey(additionalTicker + keyFirstPart, additionalTicker + "PriceDividend", null, "FakeTicker", "V");
				}
				if (reqPandDDate == null || reqPandDDate.Length == 0)
				{
					reqPandDDate = requestAddCommpareManager.GetResponseByKey(additionalTicker + keyFirstPart, additionalTicker + "Price", null, "FakeTicker", "D");
					reqPandDValue = requestAddCommpareManager.GetResponseByKey(additionalTicker + keyFirstPart, additionalTicker + "Price", null, "FakeTicker", "V");
				}
				reqPDate = requestAddCommpareManager.GetResponseByKey(additionalTicker + keyFirstPart, additionalTicker + "Price", null, "FakeTicker", "D");
				reqPValue = requestAddCommpareManager.GetResponseByKey(additionalTicker + keyFirstPart, additionalTicker + "Price", null, "FakeTicker", "V");
				Line line = null;
				Line line2 = null;
				// The ticker's position picks a pair of series: index 0 uses line12 and line13, up
				// to index 7 using line26 and line27. From index 8 on, both stay null and the
				// ticker is skipped.
				switch (i)
				{
				case 0:
					line = line12;
					line2 = line13;
					break;
				case 1:
					line = line14;
					line2 = line15;
					break;
				case 2:
					line = line16;
					line2 = line17;
					break;
				case 3:
					line = line18;
					line2 = line19;
					break;
				case 4:
					line = line20;
					line2 = line21;
					break;
				case 5:
					line = line22;
					line2 = line23;
					break;
				case 6:
					line = line24;
					line2 = line25;
					break;
				case 7:
					line = line26;
					line2 = line27;
					break;
				}
				// Only the first active series of the pair gets statistics, so when both are
				// active, line2 is not filled.
				if (line != null && line.Active)
				{
					seriesStatistics.FillStatisticsInfoToSpread(topChart, line, false, true, context, locationOfMouseInChart, "TKR", null, null, null, null, frequency, reqPandDDate, reqPandDValue, reqPDate, reqPValue, itIsReturnsPerformance, null, additionalTicker);
				}
				else if (line2 != null && line2.Active)
				{
					seriesStatistics.FillStatisticsInfoToSpread(topChart, line2, false, true, context, locationOfMouseInChart, "TKR", null, null, null, null, frequency, reqPandDDate, reqPandDValue, reqPDate, reqPValue, itIsReturnsPerformance, null, additionalTicker);
				}
			}
		}

		/// <summary>
		/// Fills statistics for the comparison series from cmpFakeCell responses. The fourth
		/// argument is true only when plain price dates were returned, and the classification
		/// indexes are filled by ref before the call.
		/// </summary>
		private void AddLine2()
		{
			if (!line2.Active)
			{
				return;
			}
			string dorveraSectorIndex = null;
			string dorveraMindIndex = null;
			string dorveraXIndIndex = null;
			string gSectorIndex = null;
			CommonFunctions.GetDorveraCalsification(this, ref dorveraSectorIndex, ref dorveraMindIndex, ref dorveraXIndIndex, ref gSectorIndex);
			// ItIsAgrCompare decides, from context and requestManager, the flag passed as
			// FillStatisticsInfoToSpread's third argument.
			bool showAgrExploder = CommonFunctions.ItIsAgrCompare(context, requestManager);
			DataRow[] reqPandDDate = null;
			DataRow[] reqPandDValue = null;
			DataRow[] reqPDate = null;
			DataRow[] reqPValue = null;
			reqPDate = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "cmpFakeCell", "D");
			reqPValue = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "cmpFakeCell", "V");
			if (showPricePlusDividends && whoI != whoIam.partOfView)
			{
				reqPandDDate = requestManager.GetResponseByKey(keyFirstPart, "PriceAndDividend", null, "cmpFakeCell", "D");
				reqPandDValue = requestManager.GetResponseByKey(keyFirstPart, "PriceAndDividend", null, "cmpFakeCell", "V");
			}
			if (reqPandDDate == null || reqPandDDate.Length == 0)
			{
				reqPandDDate = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "cmpFakeCell", "D");
				reqPandDValue = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "cmpFakeCell", "V");
			}
			seriesStatistics.FillStatisticsInfoToSpread(topChart, line2, showAgrExploder, reqPDate != null, context, locationOfMouseInChart, context.compareCode, dorveraSectorIndex, dorveraMindIndex, dorveraXIndIndex, gSectorIndex, frequency, reqPandDDate, reqPandDValue, reqPDate, reqPValue, itIsReturnsPerformance, null, context.compareTicker);
		}

		/// <summary>
		/// Passes no response arrays, Frequency.none and an empty ticker, so statistics come only
		/// from the chart series itself.
		/// </summary>
		private void AddLine3()
		{
			if (!line3.Active)
			{
				return;
			}
			seriesStatistics.FillStatisticsInfoToSpread(topChart, line3, false, false, context, locationOfMouseInChart, null, null, null, null, null, KeyStatsCommonRequest.Frequency.none, null, null, null, null, false, null, string.Empty);
		}

		/// <summary>
		/// Calls FillStatisticsInfoToSpread with the same arguments as AddLine3 but for line5.
		/// </summary>
		private void AddLine5()
		{
			if (!line5.Active)
			{
				return;
			}
			seriesStatistics.FillStatisticsInfoToSpread(topChart, line5, false, false, context, locationOfMouseInChart, null, null, null, null, null, KeyStatsCommonRequest.Frequency.none, null, null, null, null, false, null, string.Empty);
		}
	}
}
