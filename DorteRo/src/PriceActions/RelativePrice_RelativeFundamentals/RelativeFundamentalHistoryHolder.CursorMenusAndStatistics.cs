/*
 * Drives the top chart's interactive layer: the data cursor readout, the display-data toggle, the
 * log/linear scale switch, zoom menu items, context-menu visibility and the statistics spread.
 * Cursor moves and display-data changes are mirrored to a linked customHolder. The
 * itIsInitiatorOfUpdateCursor and itIsInitiatorOfUpdateDataIsDisplayed flags are set around each
 * forwarded call so the echo coming back is ignored. CalculateCommonDeltaAndShiftAllUp lifts all
 * nine series by commonDeltaPanelOne plus standardDelta, and ShiftAllDownByCommonDelta reverses
 * that. FormatValueByState subtracts the same shift from shown values when the scale is not
 * linear. Zoom and region changes reset state, rebuild requests through InitRequests and redraw
 * through DoDisplay.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;
using Steema.TeeChart;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Drawing;
using Infragistics.Shared;
using Infragistics.Win;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.PriceActions.RelativePrice_RelativeFundamentals
{
	public partial class RelativeFundamentalHistoryHolder : DorteRo.BaseControls.BaseHolderControl
	{
		private enum RelativeTopState {hrvAbsolute, hrvRelative, hrvBenchmark};

		/// <summary>
		/// Only stores the chosen frequency; nothing is reloaded or redrawn here.
		/// </summary>
		public void weellyToolStripMenuItem_Clicked(System.Object sender, System.EventArgs e)
		{
			frequency = KeyStatsCommonRequest.Frequency.weekly;
		}
		/// <summary>
		/// Like the weekly handler, this only stores the frequency value.
		/// </summary>
		public void monthlyToolStripMenuItem_Clicked(System.Object sender, System.EventArgs e)
		{
			frequency = KeyStatsCommonRequest.Frequency.monthly;
		}

		/// <summary>
		/// Entry point used by a linked holder to move this chart's cursor. It returns at once when
		/// this instance started the update, which stops the two holders from calling each other
		/// without end.
		/// </summary>
		public override void CursorChange(object sender, CursorChangeEventArgs e)
		{
			if(itIsInitiatorOfUpdateCursor)
				return;
			// The Change handler is detached while XValue and YValue are set, so those assignments
			// cannot re-enter cursorTool1_Change; it is reattached at the end.
			cursorTool1.Change -= new Steema.TeeChart.Tools.CursorChangeEventHandler(cursorTool1_Change);
			cursorTool1.XValue = e.XValue;
			// Y is put at the vertical middle of the left axis, or of the right axis if the left
			// is hidden. For example, a left axis of 10..30 gives 20. If neither axis is visible,
			// y stays NaN and YValue keeps its old value.
			double y = double.NaN;
			if(topChart.Axes.Left.Visible)
			{
				y = topChart.Axes.Left.Minimum + (topChart.Axes.Left.Maximum - topChart.Axes.Left.Minimum)/2;
			}
			else if(topChart.Axes.Right.Visible)
			{
				y = topChart.Axes.Right.Minimum + (topChart.Axes.Right.Maximum - topChart.Axes.Right.Minimum)/2;
			}
			if(!double.IsNaN(y))
				cursorTool1.YValue = y;
			cursorTool1.Invalidate();
			// Converts the shared X value to this chart's pixel position, because the title update
			// finds the nearest point by pixel coordinates.
			e.x = topChart.Axes.Bottom.CalcXPosValue(e.XValue);
			// The sender passed on is the one the linked holder gave (null in cursorTool1_Change's
			// own forward). The `sender is CursorTool` test there therefore fails, and the change
			// is not sent back.
			cursorTool1_Change(sender, e);
			cursorTool1.Change += new Steema.TeeChart.Tools.CursorChangeEventHandler(cursorTool1_Change);
		}

		/// <summary>
		/// Inverts the requested value and then runs the toggle, which flips it back. For example,
		/// value true sets dataIsDisplayed to false, and the toggle then makes it true with the
		/// text "Hide Data". The null sender keeps the toggle from forwarding again.
		/// </summary>
		public override void SetDisplayData(bool value, DorteRo.BaseControls.BaseHolderControl holder)
		{
			if(itIsInitiatorOfUpdateDataIsDisplayed)
				return;
			dataIsDisplayed = !value;
			displayDataToolStripMenuItem_Clicked(null, null);
		}


		/// <summary>
		/// Flips dataIsDisplayed and the menu text, which always names the next action. InitTitles
		/// runs only on the hide path.
		/// </summary>
		public void displayDataToolStripMenuItem_Clicked(object sender, System.EventArgs e)
		{
			if(dataIsDisplayed )
			{
				displayDataToolStripMenuItem.Text = "Display Data";
				dataIsDisplayed = false;
				InitTitles();
			}
			else
			{
				displayDataToolStripMenuItem.Text = "Hide Data";
				dataIsDisplayed = true;
			}
			// The cursor tool is live only while data is displayed, so its Change events stop when
			// data is hidden.
			cursorTool1.Active = dataIsDisplayed;
			// The new state is also written to the shared AdditionalServices setting.
			AdditionalServices.Default.GlobalDisplayData = dataIsDisplayed;
			// Only a real menu click (sender is a ToolStripMenuItem) is forwarded. The flag makes
			// this holder's SetDisplayData return at once if the linked holder calls back.
			if(customHolder != null && sender is ToolStripMenuItem)
			{
				try
				{
					itIsInitiatorOfUpdateDataIsDisplayed = true;
					customHolder.SetDisplayData(AdditionalServices.Default.GlobalDisplayData, this);
				}
				finally
				{
					itIsInitiatorOfUpdateDataIsDisplayed = false;
				}
			}
		}

		/// <summary>
		/// While data is displayed, each active series has its nearest point to the cursor pixel
		/// found. The series title is then rewritten as its value plus the point's date in MM/dd/yy
		/// form, and that text shows in the legend.
		/// </summary>
		private void cursorTool1_Change(object sender, Steema.TeeChart.Tools.CursorChangeEventArgs e)
		{
			if(dataIsDisplayed)
			{
				int ind = -1;
				if(line7.Active)
				{
					ind = DorteRo.commonManagement.CommonFunctions.NearestPoint(line7, e.x, e.y);
					if(ind > -1)
					{
						// The X value, which holds a TeeChart date, goes through DateTimeToStr and
						// Convert.ToDateTime before it is formatted.
						line7.Title = "Price: " + FormatValueByState(line7.ValueMarkText(ind)) + "  "
							+ Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(line7.XValues[ind])).ToString("MM/dd/yy");
					}
				}
				if(line1.Active)
				{
					ind = DorteRo.commonManagement.CommonFunctions.NearestPoint(line1, e.x, e.y);
					if(ind > -1)
					{
						line1.Title = action.title + ": " + String.Format("{0}", FormatValueByState(line1.ValueMarkText(ind))) + "  "
							+ Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(line1.XValues[ind])).ToString("MM/dd/yy");
					}
				}
				// line4 writes into line1's title, as line10 does for line2 and line11 for line3.
				// When both series of a pair are active, the later block's text is the one that
				// remains.
				if(line4.Active)
				{
					ind = DorteRo.commonManagement.CommonFunctions.NearestPoint(line4, e.x, e.y);
					if(ind > 0)
					{
						line1.Title = action.title + ": " + String.Format("{0}", FormatValueByState(line4.ValueMarkText(ind))) + "  "
							+ Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(line4.XValues[ind])).ToString("MM/dd/yy");
					}
				}
				if(line8.Active)
				{
					
					ind = DorteRo.commonManagement.CommonFunctions.NearestPoint(line8, e.x, e.y);
					if(ind > -1)
					{
						line8.Title = "Price: " + FormatValueByState(line8.ValueMarkText(ind)) + "  "
							+ Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(line8.XValues[ind])).ToString("MM/dd/yy");
					}
				}
				if(line2.Active)
				{
					ind = DorteRo.commonManagement.CommonFunctions.NearestPoint(line2, e.x, e.y);
					if(ind > -1)
					{
						line2.Title = action.title + ": " + String.Format("{0}", FormatValueByState(line2.ValueMarkText(ind))) + "  "
							+ Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(line2.XValues[ind])).ToString("MM/dd/yy");
					}
				}
				if(line10.Active)
				{
					ind = DorteRo.commonManagement.CommonFunctions.NearestPoint(line10, e.x, e.y);
					if(ind > 0)
					{
						line2.Title = action.title + ": " + String.Format("{0}", FormatValueByState(line10.ValueMarkText(ind))) + "  "
							+ Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(line10.XValues[ind])).ToString("MM/dd/yy");
					}
				}
				if(line9.Active)
				{
					ind = DorteRo.commonManagement.CommonFunctions.NearestPoint(line9, e.x, e.y);
					if(ind > -1)
					{
						line9.Title = "Price: " + FormatValueByState(line9.ValueMarkText(ind)) + "  "
							+ Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(line9.XValues[ind])).ToString("MM/dd/yy");
					}
				}
				if(line3.Active)
				{
					ind = DorteRo.commonManagement.CommonFunctions.NearestPoint(line3, e.x, e.y);
					if(ind > -1)
					{
						line3.Title = action.title + ": " + String.Format("{0}", FormatValueByState(line3.ValueMarkText(ind))) + "  "
							+ Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(line3.XValues[ind])).ToString("MM/dd/yy");
					}
				}
				if(line11.Active)
				{
					ind = DorteRo.commonManagement.CommonFunctions.NearestPoint(line11, e.x, e.y);
					if(ind > 0)
					{
						line3.Title = action.title + ": " + String.Format("{0}", FormatValueByState(line11.ValueMarkText(ind))) + "  "
							+ Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(line11.XValues[ind])).ToString("MM/dd/yy");
					}
				}
				// Legend widths are recalculated after the titles change length.
				SetLegendsWidth();
				// Forwarding happens only when the event came from the cursor tool itself. The
				// flag set around the call makes this holder's CursorChange ignore the echo.
				if(customHolder != null && sender is CursorTool)
				{
					try
					{
						itIsInitiatorOfUpdateCursor = true;
						customHolder.CursorChange(null, e);
					}
					finally
					{
						itIsInitiatorOfUpdateCursor = false;
					}
				}
			}
		}

		/// <summary>
		/// Parses the series mark text as a double with the current culture; text that does not
		/// parse throws FormatException. On a non-linear scale it removes the display shift. For
		/// example, a mark of 112.34 with commonDeltaPanelOne 10 and standardDelta 1 gives 101.34,
		/// shown as "101.3", or "101.3%" when pageNumber1 reads "%".
		/// </summary>
		private string FormatValueByState(string value)
		{
			double d = Convert.ToDouble(value);
			if(GetScale() != TypeOfScale.isLinear)
				d = d - commonDeltaPanelOne - standardDelta;
			if(pageNumber1.Text == "%")
			{
				return String.Format("{0}%", d.ToString("#0.0"));
			}
			return d.ToString("#0.0");
		}

		/// <summary>
		/// Mirror of CalculateCommonDeltaAndShiftAllUp: it subtracts both deltas from all nine
		/// series. Only commonDeltaPanelOne is then zeroed; standardDelta keeps its value.
		/// </summary>
		public override void ShiftAllDownByCommonDelta()
		{
			UpdateLineByDelta(line1, -commonDeltaPanelOne, -standardDelta);
			UpdateLineByDelta(line2, -commonDeltaPanelOne, -standardDelta);
			UpdateLineByDelta(line3, -commonDeltaPanelOne, -standardDelta);
			UpdateLineByDelta(line4, -commonDeltaPanelOne, -standardDelta);
			UpdateLineByDelta(line7, -commonDeltaPanelOne, -standardDelta);
			UpdateLineByDelta(line8, -commonDeltaPanelOne, -standardDelta);
			UpdateLineByDelta(line9, -commonDeltaPanelOne, -standardDelta);
			UpdateLineByDelta(line10, -commonDeltaPanelOne, -standardDelta);
			UpdateLineByDelta(line11, -commonDeltaPanelOne, -standardDelta);
			commonDeltaPanelOne = 0;
		}

		/// <summary>
		/// The common delta is the largest per-line delta over all nine series. For example, line
		/// deltas of 3, 7 and 0 give 7. Every series is then raised by that value plus
		/// standardDelta, so they all share one offset.
		/// </summary>
		public override void CalculateCommonDeltaAndShiftAllUp()
		{
			double deltaOne = 0, deltaTwo = 0, delta;
			commonDeltaPanelOne = 0;
			deltaOne = CalculateDeltaFromLine(line1);
			deltaTwo = CalculateDeltaFromLine(line2);
			commonDeltaPanelOne = Math.Max(deltaOne, deltaTwo);
			delta = CalculateDeltaFromLine(line3);
			commonDeltaPanelOne = Math.Max(delta, commonDeltaPanelOne);
			delta = CalculateDeltaFromLine(line4);
			commonDeltaPanelOne = Math.Max(delta, commonDeltaPanelOne);
			delta = CalculateDeltaFromLine(line7);
			commonDeltaPanelOne = Math.Max(delta, commonDeltaPanelOne);
			delta = CalculateDeltaFromLine(line8);
			commonDeltaPanelOne = Math.Max(delta, commonDeltaPanelOne);
			delta = CalculateDeltaFromLine(line9);
			commonDeltaPanelOne = Math.Max(delta, commonDeltaPanelOne);
			delta = CalculateDeltaFromLine(line10);
			commonDeltaPanelOne = Math.Max(delta, commonDeltaPanelOne);
			delta = CalculateDeltaFromLine(line11);
			commonDeltaPanelOne = Math.Max(delta, commonDeltaPanelOne);
			// The shift is applied only after the maximum is known, so every line moves by the
			// same amount.
			UpdateLineByDelta(line1, commonDeltaPanelOne, standardDelta);
			UpdateLineByDelta(line2, commonDeltaPanelOne, standardDelta);
			UpdateLineByDelta(line3, commonDeltaPanelOne, standardDelta);
			UpdateLineByDelta(line4, commonDeltaPanelOne, standardDelta);
			UpdateLineByDelta(line7, commonDeltaPanelOne, standardDelta);
			UpdateLineByDelta(line8, commonDeltaPanelOne, standardDelta);
			UpdateLineByDelta(line9, commonDeltaPanelOne, standardDelta);
			UpdateLineByDelta(line10, commonDeltaPanelOne, standardDelta);
			UpdateLineByDelta(line11, commonDeltaPanelOne, standardDelta);
		}

		/// <summary>
		/// User drawings are saved as a description, cleared, and restored after the scale changes,
		/// so they are rebuilt against the new axis. The menu text names the scale the next click
		/// will switch to.
		/// </summary>
		private void scaleToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			string description = lansaroDrawings.GetDescription();
			lansaroDrawings.ClearDrawings();
			if(GetScale() == TypeOfScale.isLinear)
			{
				SetScale(topChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);
				scaleToolStripMenuItem.Text = "Linear Scale";

			}
			else
			{
				SetScale(topChart, TypeOfScale.isLinear, true, true, false, false, 1);
				scaleToolStripMenuItem.Text = "Log Scale";
			}
			lansaroDrawings.RestoreFromDescription(description);
		}
		/// <summary>
		/// Each zoom handler disables its own menu item and enables the other two, so the current
		/// zoom mode cannot be chosen again.
		/// </summary>
		private void zoomInToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			SetZoomDirection(Magnify.In, topChart);
			zoomInToolStripMenuItem.Enabled = false;
			zoomOutToolStripMenuItem.Enabled = true;
			zoomDefaultToolStripMenuItem.Enabled = true;
		}

		private void zoomOutToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			SetZoomDirection(Magnify.Out, topChart);
			zoomInToolStripMenuItem.Enabled = true;
			zoomOutToolStripMenuItem.Enabled = false;
			zoomDefaultToolStripMenuItem.Enabled = true;
		}

		/// <summary>
		/// Resets the holder's zoom state, then rebuilds requests from action.initStateKey and
		/// redraws, returning to the full default range.
		/// </summary>
		private void zoomDefaultToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			InitAllHolderZoomState();
			SetZoomDirection(Magnify.Default, topChart);
			InitRequests(action.initStateKey);
			DoDisplay();
			zoomInToolStripMenuItem.Enabled = true;
			zoomOutToolStripMenuItem.Enabled = true;
			zoomDefaultToolStripMenuItem.Enabled = false;
		}

		/// <summary>
		/// After the clicked region is worked out, requests are rebuilt and the chart redrawn for
		/// that region.
		/// </summary>
		protected override void UpdateCurrentRegion(EventArgs e)
		{
			CalculateCurrentRegion(e, topChart);
			InitRequests(action.initStateKey);
			DoDisplay();
		}

		/// <summary>
		/// Applies only when zoomed or when the region is "all". It clears request data by the
		/// magnify begin and end dates, which are stored as TeeChart doubles, for six keys: price,
		/// the series' own data and consensus, each for the ticker and compare cells.
		/// </summary>
		private void InitDataByZoom()
		{
			try
			{
				if(magnifyState != Magnify.Default || currentRegion == ClickedRegion.all)
				{
					DateTime beginDate = Steema.TeeChart.Utils.DateTime(magnifyBeginDate);
					DateTime endDate = Steema.TeeChart.Utils.DateTime(magnifyEndDate);
					bool tkrPriceCleared = requestManager.ClearDataByMinMaxDate(beginDate, endDate, keyFirstPart, "PriceClose", "tkrFakeCell");
					bool cmpPriceCleared = requestManager.ClearDataByMinMaxDate(beginDate, endDate, keyFirstPart, "PriceClose", "cmpFakeCell");
					bool tkrDataCleared = requestManager.ClearDataByMinMaxDate(beginDate, endDate, keyFirstPart, keyFirstPart, "tkrFakeCell");
					bool cmpDataCleared = requestManager.ClearDataByMinMaxDate(beginDate, endDate, keyFirstPart, keyFirstPart, "cmpFakeCell");
					bool tkrConsensusCleared = requestManager.ClearDataByMinMaxDate(beginDate, endDate, keyFirstPart, consensusName, "tkrFakeCell");
					bool cmpConsensusCleared = requestManager.ClearDataByMinMaxDate(beginDate, endDate, keyFirstPart, consensusName, "cmpFakeCell");
					// If none of the six clears reports a change, the zoom falls back to Default.
					if(!tkrPriceCleared && !cmpPriceCleared && !tkrConsensusCleared && !cmpConsensusCleared && !tkrDataCleared && !cmpDataCleared)
					{
						SetZoomDirection(Magnify.Default, topChart);
					}
				}
			}
			catch(Exception ex)
			{
				// Any failure is shown to the user in a message box instead of being thrown.
				MessageBox.Show(ex.ToString());
			}
		}


		/// <summary>
		/// Makes every context-menu item visible again on each mouse press, before the Opening
		/// handler hides items for the current mode.
		/// </summary>
		private void topChart_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			contextMenuStripChart.Opacity = 100;
			contextMenuStripChart.DropShadowEnabled = false;
			for(int i = 0; i < contextMenuStripChart.Items.Count; i++)
				contextMenuStripChart.Items[i].Visible = true;
		}

		private void displayShortContMenu(ShortMenu shortMenu, TChart chart, ToolBase tool)
		{
			DorteRo.commonManagement.CommonFunctions.CalculateShortContMenuPosAndShow(contextMenuStripChart , shortMenu, chart, tool, this);
		}

		private void moreToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			ShowMore(sender, e);
		}

		private void headerToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
		{
			topChart.Header.Visible = headerToolStripMenuItem.Checked;
			CorrectAxesLebels();
		}

		private void legendToolStripMenuItem_CheckedChanged(object sender, System.EventArgs e)
		{
			topChart.Legend.Visible = legendToolStripMenuItem.Checked;
		}

		private void bottomLegend90ToolStripMenuItem_CheckedChanged(object sender, System.EventArgs e)
		{
			topChart.Axes.Bottom.Labels.Angle = bottomLegend90ToolStripMenuItem.Checked ? 90 : 0;
		}


		/// <summary>
		/// The menu is cancelled while the toolbars are hidden. Items are found by their Text, so
		/// the display-data item is matched only while it reads "Display Data", not "Hide Data".
		/// </summary>
		private void contextMenuStripChart_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(!ToolbarsManager.Visible)
			{
				e.Cancel = true;
				return;
			}
			ContextMenuStrip menu = sender as ContextMenuStrip;
			if(menu != null)
			{
				DorteRo.commonManagement.CommonFunctions.CorrectDropDownDirection(menu);
			}
			for(int index = 0; index < contextMenuStripChart.Items.Count; index++)
			{
				if(contextMenuStripChart.Items[index].Text == "View")
				{
					// The View submenu appears only in report mode. Its first three entries are
					// checked to match the header, the legend and 90-degree bottom labels, and
					// they map to the three CheckedChanged handlers.
					contextMenuStripChart.Items[index].Visible = whoI == whoIam.partOfReport;
					if(whoI == whoIam.partOfReport)
					{
						((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[index]).DropDownItems[0]).Checked = topChart.Header.Visible;
						((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[index]).DropDownItems[1]).Checked = topChart.Legend.Visible;
						((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[index]).DropDownItems[2]).Checked = topChart.Axes.Bottom.Labels.Angle == 90;
						contextMenuStripChart.Items["toolStripSeparator3"].Visible = false;
						contextMenuStripChart.Items["toolStripSeparator2"].Visible = false;
						contextMenuStripChart.Items["toolStripSeparator1"].Visible = false;
					}
				}
				else if(contextMenuStripChart.Items[index].Text == "More..." || contextMenuStripChart.Items[index].Text == "Display Data")
				{
					ToolStripMenuItem item = ((ToolStripMenuItem)contextMenuStripChart.Items[index]);
					// "More..." and "Display Data" are hidden both in report mode and in a
					// design-time custom view.
					item.Visible = whoI == whoIam.partOfReport || whoI == whoIam.partOfCustomViewOnDesignTime ? false : true;
				}
				else if(contextMenuStripChart.Items[index].Text == "Zoom")
				{
					ToolStripMenuItem zoomItem = ((ToolStripMenuItem)contextMenuStripChart.Items[index]);
					zoomItem.Visible = whoI == whoIam.partOfReport?false:true;
				}
			}
		}

		/// <summary>
		/// The last mouse position is kept for the statistics calls, which receive it as
		/// locationOfMouseInChart.
		/// </summary>
		private void topChart_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			locationOfMouseInChart = e.Location;
		}

		/// <summary>
		/// Each AddLine method skips an inactive series. Own-ticker series (1 and 7) pass
		/// context.ticker, while series 3 and 9 pass an empty ticker.
		/// </summary>
		private void AddLine1()
		{
			if(!line1.Active)
				return;
			seriesStatistics.FillStatisticsInfoToSpread(topChart, line1, false, false, this.context,  locationOfMouseInChart,
				null, null, null, null, null, KeyStatsCommonRequest.Frequency.none, null, null, null, null, false, null, context.ticker);
		}
		/// <summary>
		/// Compare series (2 and 8) also look up the classification indices and whether the compare
		/// is aggregate, and pass the compare code and compare ticker.
		/// </summary>
		private void AddLine2()
		{
			if(!line2.Active)
				return;
			string dorveraSectorIndex = null;
			string dorveraMindIndex = null;
			string dorveraXIndIndex = null;
			string gSectorIndex = null;
			DorteRo.commonManagement.CommonFunctions.GetDorveraCalsification(this, ref dorveraSectorIndex, ref dorveraMindIndex, ref dorveraXIndIndex, ref gSectorIndex);
			bool itIsAgrCompare = DorteRo.commonManagement.CommonFunctions.ItIsAgrCompare(this.context, this.requestManager);

			seriesStatistics.FillStatisticsInfoToSpread(topChart, line2, itIsAgrCompare, false, this.context, locationOfMouseInChart,
				context.compareCode, dorveraSectorIndex, dorveraMindIndex, dorveraXIndIndex, gSectorIndex, KeyStatsCommonRequest.Frequency.none, null, null, null, null, false, null, context.compareTicker);
		}
		private void AddLine3()
		{
			if(!line3.Active)
				return;
			seriesStatistics.FillStatisticsInfoToSpread(topChart, line3, false, false, this.context,  locationOfMouseInChart,
				null, null, null, null, null, KeyStatsCommonRequest.Frequency.none, null, null, null, null, false, null, string.Empty);
		}
		private void AddLine7()
		{
			if(!line7.Active)
				return;
			seriesStatistics.FillStatisticsInfoToSpread(topChart, line7, false, false, this.context,  locationOfMouseInChart,
				null, null, null, null, null, KeyStatsCommonRequest.Frequency.none, null, null, null, null, false, null, context.ticker);
		}
		private void AddLine8()
		{
			if(!line8.Active)
				return;
			string dorveraSectorIndex = null;
			string dorveraMindIndex = null;
			string dorveraXIndIndex = null;
			string gSectorIndex = null;
			DorteRo.commonManagement.CommonFunctions.GetDorveraCalsification(this, ref dorveraSectorIndex, ref dorveraMindIndex, ref dorveraXIndIndex, ref gSectorIndex);
			bool itIsAgrCompare = DorteRo.commonManagement.CommonFunctions.ItIsAgrCompare(this.context, this.requestManager);
			seriesStatistics.FillStatisticsInfoToSpread(topChart, line8, itIsAgrCompare, false, this.context, locationOfMouseInChart,
				context.compareCode, dorveraSectorIndex, dorveraMindIndex, dorveraXIndIndex, gSectorIndex, KeyStatsCommonRequest.Frequency.none, null, null, null, null, false, null, context.compareTicker);
		}
		private void AddLine9()
		{
			if(!line9.Active)
				return;
			seriesStatistics.FillStatisticsInfoToSpread(topChart, line9, false, false, this.context,  locationOfMouseInChart,
				null, null, null, null, null, KeyStatsCommonRequest.Frequency.none, null, null, null, null, false, null, string.Empty);
		}

		/// <summary>
		/// In report mode, statistics are filled only when the PrintStatistic setting is on. Six
		/// series are written between StartEdit and EndEdit; line4, line10 and line11 are not
		/// included.
		/// </summary>
		public void FillStatistics()
		{
			if(whoI == whoIam.partOfReport && !DorteRo.Properties.Settings.Default.PrintStatistic)
				return;
			seriesStatistics.StartEdit();
			AddLine1();
			AddLine2();
			AddLine3();
			AddLine7();
			AddLine8();
			AddLine9();
			seriesStatistics.EndEdit();
		}

		/// <summary>
		/// Repaints the chart after the pointer leaves a toolbar element, as the menu-closed
		/// handler also does.
		/// </summary>
		private void ToolbarsManager_MouseLeaveElement(object sender, UIElementEventArgs e)
		{
			topChart.Invalidate(true);
		}

		private void contextMenuStripChart_Closed(object sender, ToolStripDropDownClosedEventArgs e)
		{
			topChart.Invalidate(true);
		}

		/// <summary>
		/// Drawing handles are refreshed after every chart paint so they follow the current axis
		/// scaling.
		/// </summary>
		private void topChart_AfterDraw(object sender, Graphics3D g)
		{
			lansaroDrawings.RefreshHandles();
		}
	}
}
