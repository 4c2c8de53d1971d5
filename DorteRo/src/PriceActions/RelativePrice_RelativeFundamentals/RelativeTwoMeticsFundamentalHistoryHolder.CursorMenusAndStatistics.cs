/*
 * Drives the chart popup behaviour for a pair of fundamental-history series drawn on topChart.
 * Moving the cursor rewrites each active series' legend title with the nearest point's value and
 * date, then forwards the move to customHolder. On a non-linear scale all series are shifted up by
 * one shared delta, and displayed values subtract it again. The context-menu handlers switch
 * scale, zoom, header, legend and label angle, and show or hide items by holder role.
 * FillStatistics writes per-series statistics into seriesStatistics at the last mouse position.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.Properties;

namespace DorteRo.PriceActions.RelativePrice_RelativeFundamentals
{
	public partial class RelativeTwoMeticsFundamentalHistoryHolder : BaseHolderControl
	{
        #region designer variables







		#endregion


		/// <summary>
		/// Calls methods whigh track position of mouse on the topChart(Price chart)
		/// </summary>
		private void cursorTool1_Change(object sender, Steema.TeeChart.Tools.CursorChangeEventArgs e)
		{
			// Nothing is titled until data is displayed, because the series may still be empty or
			// stale.
			if (dataIsDisplayed)
			{
				// If keyFirstPart matches neither case, this stays null and the titles start with
				// ": ", since string concatenation treats null as empty.
				string shortNameOfFirstSeries = null;
				string shortNameOfSecondSeries = null;
				shortNameOfSecondSeries = "ROE";
				switch (keyFirstPart)
				{
					case "ReturnonEquityTTM_PEActual":
						{
							shortNameOfFirstSeries = "PE TTM";
							break;
						}
					case "ReturnonEquityTTM_PEEstimateF1":
						{
							shortNameOfFirstSeries = "PE F1";
							break;
						}
				}
				// The same index is reused for every series; each NearestPoint result is checked
				// before it is used.
				int indexOfPoint = - 1;
				if (line7.Active)
				{
					indexOfPoint = CommonFunctions.NearestPoint(line7, e.x, e.y);
					if (indexOfPoint > - 1)
					{
						// The title is built as label, formatted value and date. XValues holds the
						// date as a double; it goes through DateTimeToStr and Convert.ToDateTime
						// before being printed as MM/dd/yy.
						line7.Title = (shortNameOfFirstSeries + (": " + (FormatValueByState(line7.ValueMarkText(indexOfPoint)) + ("  " + (Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(line7.XValues[indexOfPoint])).ToString("MM/dd/yy"))))));
					}
				}

				if (line1.Active)
				{
					indexOfPoint = CommonFunctions.NearestPoint(line1, e.x, e.y);
					if (indexOfPoint > - 1)
					{
						line1.Title = (shortNameOfSecondSeries + (": " + (FormatValueByState(line1.ValueMarkText(indexOfPoint)) + ("  " + (Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(line1.XValues[indexOfPoint])).ToString("MM/dd/yy"))))));
					}
				}

				// line4 has no legend text of its own here: its nearest value is written into
				// line1.Title, so when both are active line4's point is the one that stays.
				if (line4.Active)
				{
					indexOfPoint = CommonFunctions.NearestPoint(line4, e.x, e.y);
					if (indexOfPoint > 0)
					{
						line1.Title = (shortNameOfSecondSeries + (": " + (FormatValueByState(line4.ValueMarkText(indexOfPoint)) + ("  " + (Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(line4.XValues[indexOfPoint])).ToString("MM/dd/yy"))))));
					}
				}

				if (line8.Active)
				{
					indexOfPoint = CommonFunctions.NearestPoint(line8, e.x, e.y);
					if (indexOfPoint > - 1)
					{
						line8.Title = (shortNameOfFirstSeries + (": " + (FormatValueByState(line8.ValueMarkText(indexOfPoint)) + ("  " + (Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(line8.XValues[indexOfPoint])).ToString("MM/dd/yy"))))));
					}
				}
				if (line2.Active)
				{
					indexOfPoint = CommonFunctions.NearestPoint(line2, e.x, e.y);
					if (indexOfPoint > - 1)
					{
						line2.Title = (shortNameOfSecondSeries + (": " + (FormatValueByState(line2.ValueMarkText(indexOfPoint)) + ("  " + (Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(line2.XValues[indexOfPoint])).ToString("MM/dd/yy"))))));
					}
				}

				// As with line4, line10's point is written into line2's title.
				if (line10.Active)
				{
					indexOfPoint = CommonFunctions.NearestPoint(line10, e.x, e.y);
					if (indexOfPoint > 0)
					{
						line2.Title = (shortNameOfSecondSeries + (": " + (FormatValueByState(line10.ValueMarkText(indexOfPoint)) + ("  " + (Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(line10.XValues[indexOfPoint])).ToString("MM/dd/yy"))))));
					}
				}

				if (line9.Active)
				{
					indexOfPoint = CommonFunctions.NearestPoint(line9, e.x, e.y);
					if (indexOfPoint > - 1)
					{
						line9.Title = (shortNameOfFirstSeries + (": " + (FormatValueByState(line9.ValueMarkText(indexOfPoint)) + ("  " + (Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(line9.XValues[indexOfPoint])).ToString("MM/dd/yy"))))));
					}
				}
				if (line3.Active)
				{
					indexOfPoint = CommonFunctions.NearestPoint(line3, e.x, e.y);
					if (indexOfPoint > - 1)
					{
						line3.Title = (shortNameOfSecondSeries + (": " + (FormatValueByState(line3.ValueMarkText(indexOfPoint)) + ("  " + (Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(line3.XValues[indexOfPoint])).ToString("MM/dd/yy"))))));
					}
				}
				// line11's point is written into line3's title.
				if (line11.Active)
				{
					indexOfPoint = CommonFunctions.NearestPoint(line11, e.x, e.y);
					if (indexOfPoint > 0)
					{
						line3.Title = (shortNameOfSecondSeries + (": " + (FormatValueByState(line11.ValueMarkText(indexOfPoint)) + ("  " + (Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(line11.XValues[indexOfPoint])).ToString("MM/dd/yy"))))));
					}
				}

				// The event is forwarded with a null sender. In this handler a null sender fails
				// the CursorTool test, so a forwarded call arriving here would not be sent on
				// again.
				if (customHolder != null && (sender is CursorTool))
				{
					// Legend widths are reset before forwarding, after all titles have been
					// rewritten.
					SetLegendsWidth();
					try
					{
						// The flag is raised only for the length of the CursorChange call. The
						// finally block clears it even if that call throws.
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
		/// Turns a series mark text back into the value shown to the user. On a log scale the
		/// stored points were raised by commonDeltaPanelOne + standardDelta, so that amount is
		/// taken off. For example, "12.5" with deltas 3 and 1 gives 8.5, shown as "8.5%" when
		/// pageNumber1 reads "%".
		/// </summary>
		private string FormatValueByState(string value)
		{
			double res = Convert.ToDouble(value);
			if (GetScale() != BaseHolderControl.TypeOfScale.isLinear)
				res -= this.commonDeltaPanelOne + standardDelta;

			if (pageNumber1.Text == "%")
				return string.Format("{0}%", res.ToString("#0.0"));

			return res.ToString("#0.0");
		}

		private enum RelativeTopState
		{
			hrvAbsolute, hrvRelative, hrvBenchmark
		}

		public override void ShiftAllDownByCommonDelta()
		{
			UpdateLineByDelta(line1, ( - commonDeltaPanelOne), ( - standardDelta));
			UpdateLineByDelta(line2, ( - commonDeltaPanelOne), ( - standardDelta));
			UpdateLineByDelta(line3, ( - commonDeltaPanelOne), ( - standardDelta));
			UpdateLineByDelta(line4, ( - commonDeltaPanelOne), ( - standardDelta));
			UpdateLineByDelta(line7, ( - commonDeltaPanelOne), ( - standardDelta));
			UpdateLineByDelta(line8, ( - commonDeltaPanelOne), ( - standardDelta));
			UpdateLineByDelta(line9, ( - commonDeltaPanelOne), ( - standardDelta));
			UpdateLineByDelta(line10, ( - commonDeltaPanelOne), ( - standardDelta));
			UpdateLineByDelta(line11, ( - commonDeltaPanelOne), ( - standardDelta));
			this.commonDeltaPanelOne = 0;
		}

		/// <summary>
		/// Finds the largest delta over all nine series and lifts every one of them by that same
		/// amount plus standardDelta, which keeps their relative positions. For example, deltas of
		/// 2, 5 and 3 leave commonDeltaPanelOne at 5. Its value must stay unchanged until
		/// ShiftAllDownByCommonDelta and FormatValueByState use it.
		/// </summary>
		public override void CalculateCommonDeltaAndShiftAllUp()
		{
			double wholeDelta = 0;
			double currentDelta = 0;
			double commonDelta = 0;
			// Reset first so a delta left from an earlier shift cannot carry into the new maximum.
			commonDeltaPanelOne = 0;

			wholeDelta = CalculateDeltaFromLine(line1);
			currentDelta = CalculateDeltaFromLine(line2);
			// Each later step keeps the running maximum in both commonDeltaPanelOne and
			// commonDelta, so the order of the lines does not change the result.
			this.commonDeltaPanelOne = Math.Max(wholeDelta, currentDelta);
			commonDelta = Math.Max(commonDeltaPanelOne, commonDelta);

			wholeDelta = CalculateDeltaFromLine(line3);
			commonDeltaPanelOne = Math.Max(wholeDelta, commonDelta);
			commonDelta = Math.Max(commonDeltaPanelOne, commonDelta);

			wholeDelta = CalculateDeltaFromLine(line4);
			commonDeltaPanelOne = Math.Max(wholeDelta, commonDelta);
			commonDelta = Math.Max(commonDeltaPanelOne, commonDelta);

			wholeDelta = CalculateDeltaFromLine(line7);
			commonDeltaPanelOne = Math.Max(wholeDelta, commonDelta);
			commonDelta = Math.Max(commonDeltaPanelOne, commonDelta);

			wholeDelta = CalculateDeltaFromLine(line8);
			commonDeltaPanelOne = Math.Max(wholeDelta, commonDelta);
			commonDelta = Math.Max(commonDeltaPanelOne, commonDelta);

			wholeDelta = CalculateDeltaFromLine(line9);
			commonDeltaPanelOne = Math.Max(wholeDelta, commonDelta);
			commonDelta = Math.Max(commonDeltaPanelOne, commonDelta);

			wholeDelta = CalculateDeltaFromLine(line10);
			commonDeltaPanelOne = Math.Max(wholeDelta, commonDelta);
			commonDelta = Math.Max(commonDeltaPanelOne, commonDelta);

			wholeDelta = CalculateDeltaFromLine(line11);
			commonDeltaPanelOne = Math.Max(wholeDelta, commonDelta);
			commonDelta = Math.Max(commonDeltaPanelOne, commonDelta);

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

		private void scaleToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Drawings are saved as a description and cleared before the axis changes, then
			// rebuilt from that description once the new scale is in place.
			string savedDescription = lansaroDrawings.GetDescription();
			lansaroDrawings.ClearDrawings();
			if (GetScale() == BaseHolderControl.TypeOfScale.isLinear)
			{
				SetScale(topChart, BaseHolderControl.TypeOfScale.isLogarithmicE, true, true, false, false, 1);
				// The menu text always names the scale the next click will switch to.
				scaleToolStripMenuItem.Text = "Linear Scale";
			}
			else
			{
				SetScale(topChart, BaseHolderControl.TypeOfScale.isLinear, true, true, false, false, 1);
				scaleToolStripMenuItem.Text = "Log Scale";
			}

			lansaroDrawings.RestoreFromDescription(savedDescription);
		}

		/// <summary>
		/// Only the opposite zoom direction and Default stay enabled, so the same direction cannot
		/// be picked twice in a row.
		/// </summary>
		private void zoomInToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			SetZoomDirection(BaseHolderControl.Magnify.In, topChart);
			zoomInToolStripMenuItem.Enabled = false;
			zoomOutToolStripMenuItem.Enabled = true;
			zoomDefaultToolStripMenuItem.Enabled = true;
		}

		private void zoomOutToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			SetZoomDirection(BaseHolderControl.Magnify.Out, topChart);
			zoomInToolStripMenuItem.Enabled = true;
			zoomOutToolStripMenuItem.Enabled = false;
			zoomDefaultToolStripMenuItem.Enabled = true;
		}

		private void zoomDefaultToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Default zoom resets the holder's zoom state, then reloads the data requests and
			// redraws, because earlier zooms may have trimmed the loaded data.
			InitAllHolderZoomState();
			SetZoomDirection(BaseHolderControl.Magnify.Default, topChart);
			InitRequests(action.initStateKey);
			DoDisplay();
			zoomInToolStripMenuItem.Enabled = true;
			zoomOutToolStripMenuItem.Enabled = true;
			zoomDefaultToolStripMenuItem.Enabled = false;
		}

		protected override void UpdateCurrentRegion(EventArgs e)
		{
			// The clicked region is worked out from topChart before the requests are rebuilt, so
			// the reload uses the new region.
			base.CalculateCurrentRegion(e, topChart);
			InitRequests(action.initStateKey);
			DoDisplay();
		}


		/// <summary>
		/// Trims the loaded data to the zoom date range for six keys: both parts of the metric pair
		/// and the consensus, each for the ticker and the compare cells.
		/// </summary>
		private void InitDataByZoom()
		{
			// Stays null if keyFirstPart matches neither case, and is then passed as-is to the two
			// second-part calls.
			string keySecondPart = null;
			switch (keyFirstPart)
			{
				case "ReturnonEquityTTM_PEActual":
					{
						keySecondPart = "PEActual";
						break;
					}
				case "ReturnonEquityTTM_PEEstimateF1":
					{
						keySecondPart = "PEEstimateF1";
						break;
					}
			}
			try
			{
				// The trim runs only when a zoom is in effect or the whole region is selected.
				// With default zoom on a partial region, the data is left alone.
				if (!(magnifyState == BaseHolderControl.Magnify.Default) || (currentRegion == ClickedRegion.all))
				{
					// magnifyBeginDate and magnifyEndDate hold chart date values, so they are
					// converted back to DateTime first.
					DateTime beginDate = Steema.TeeChart.Utils.DateTime(magnifyBeginDate);
					DateTime endDate = Steema.TeeChart.Utils.DateTime(magnifyEndDate);

					bool tkrFirstCleared = requestManager.ClearDataByMinMaxDate(beginDate, endDate, keyFirstPart, keyFirstPart, "tkrFakeCell");
					bool cmpFirstCleared = requestManager.ClearDataByMinMaxDate(beginDate, endDate, keyFirstPart, keyFirstPart, "cmpFakeCell");
					bool tkrSecondCleared = requestManager.ClearDataByMinMaxDate(beginDate, endDate, keyFirstPart, keySecondPart, "tkrFakeCell");
					bool cmpSecondCleared = requestManager.ClearDataByMinMaxDate(beginDate, endDate, keyFirstPart, keySecondPart, "cmpFakeCell");
					bool tkrConsensusCleared = requestManager.ClearDataByMinMaxDate(beginDate, endDate, keyFirstPart, consensusName, "tkrFakeCell");
					bool cmpConsensusCleared = requestManager.ClearDataByMinMaxDate(beginDate, endDate, keyFirstPart, consensusName, "cmpFakeCell");


					if (!(tkrFirstCleared || cmpFirstCleared || tkrConsensusCleared || cmpConsensusCleared || tkrSecondCleared || cmpSecondCleared))	//Check if data exist if not set BaseHolderControl.Magnify.Default
					{
						// When none of the six calls reports a change, the zoom direction falls
						// back to Default.
						SetZoomDirection(BaseHolderControl.Magnify.Default, topChart);
					}
				}
			}
			catch(Exception ex)
			{
				// Any failure is shown to the user as the full exception text and is not rethrown.
				MessageBox.Show(ex.ToString());
			}
		}

		private void topChart_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Every item is made visible again on each mouse down; the Opening handler then hides
			// the ones that do not apply to the current role.
			contextMenuStripChart.Opacity = 100.0;
			contextMenuStripChart.DropShadowEnabled = false;

			for (int i = 0; i < contextMenuStripChart.Items.Count; i++)
			{
				contextMenuStripChart.Items[i].Visible = true;
			}
		}

		private void displayShortContMenu(BaseHolderControl.ShortMenu shortMenu, TChart chart, Infragistics.Win.UltraWinToolbars.ToolBase tool)
		{
			CommonFunctions.CalculateShortContMenuPosAndShow(contextMenuStripChart, shortMenu, chart ,tool, this);
		}

		private void moreToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			ShowMore(sender, e);
		}

		private void headerToolStripMenuItem_CheckedChanged(object sender, System.EventArgs e)
		{
			topChart.Header.Visible = headerToolStripMenuItem.Checked;
			// Showing or hiding the header changes the space above the plot, so the axis labels
			// are recalculated.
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

		private void contextMenuStripChart_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The menu is suppressed entirely while the toolbars are hidden.
			if ( ! ToolbarsManager.Visible)
			{
				e.Cancel = true;
				return;
			}

			ContextMenuStrip cmsBase = sender as ContextMenuStrip;
			if (cmsBase != null)
			{
				CommonFunctions.CorrectDropDownDirection(cmsBase);
			}

			for (int i = 0; i < contextMenuStripChart.Items.Count; i++)
			{
				// Items are found by their display text, so renaming a menu entry would stop this
				// logic from matching it.
				if (contextMenuStripChart.Items[i].Text == "View")
				{
					// The View submenu is offered only when the holder is part of a report.
					contextMenuStripChart.Items[i].Visible = whoI == BaseHolderControl.whoIam.partOfReport;
					if (whoI == BaseHolderControl.whoIam.partOfReport)
					{
						((ToolStripMenuItem)((contextMenuStripChart.Items[i] as ToolStripMenuItem).DropDownItems[0])).Checked = topChart.Header.Visible;
						((ToolStripMenuItem)((contextMenuStripChart.Items[i] as ToolStripMenuItem).DropDownItems[1])).Checked = topChart.Legend.Visible;
						((ToolStripMenuItem)((contextMenuStripChart.Items[i] as ToolStripMenuItem).DropDownItems[2])).Checked = topChart.Axes.Bottom.Labels.Angle == 90;

						// In report mode the three separators are hidden.
						contextMenuStripChart.Items["toolStripSeparator3"].Visible = false;
						contextMenuStripChart.Items["toolStripSeparator2"].Visible = false;
						contextMenuStripChart.Items["toolStripSeparator1"].Visible = false;
					}
				}
				else if (contextMenuStripChart.Items[i].Text == "More..." || contextMenuStripChart.Items[i].Text == "Display Data")
				{
					ToolStripMenuItem tsmi = (ToolStripMenuItem)(contextMenuStripChart.Items[i] as ToolStripMenuItem);

					// More... and Display Data are hidden both in reports and in a custom view at
					// design time.
					tsmi.Visible = ! (whoI == BaseHolderControl.whoIam.partOfReport ||
									  whoI == BaseHolderControl.whoIam.partOfCustomViewOnDesignTime);
				}
				else if (contextMenuStripChart.Items[i].Text == "Zoom")
				{
					ToolStripMenuItem tsmi = (ToolStripMenuItem)(contextMenuStripChart.Items[i] as ToolStripMenuItem);

					// Zoom is hidden only in reports.
					tsmi.Visible = whoI != BaseHolderControl.whoIam.partOfReport;

				}
			}
		}

		#region FillStatistics
		private void topChart_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The last mouse location is kept so the statistics rows can be filled for the point
			// under the cursor.
			locationOfMouseInChart = e.Location;
		}

		/// <summary>
		/// Fills the ticker series row. It passes no classification values and uses context.ticker
		/// as the label.
		/// </summary>
		private void AddLine1()
		{
			if (!line1.Active)
				return;

			seriesStatistics.FillStatisticsInfoToSpread(this.topChart, line1, false, false, context, locationOfMouseInChart, null, null, null, null, null, KeyStatsCommonRequest.Frequency.none, null, null, null, null, false, null, context.ticker);
		}

		private void AddLine2()
		{
			// The classification values are filled by reference only for the comparison series; the ticker
			// and third series pass nulls.
			string dorveraSectorIndex = null;
			string dorveraMindIndex = null;
			string dorveraXIndIndex = null;
			string gSectorIndex = null;

			if (!line2.Active)
				return;

			// The four classification indexes are filled by reference before the statistics call
			// uses them.
			CommonFunctions.GetDorveraCalsification(this, ref dorveraSectorIndex, ref dorveraMindIndex, ref dorveraXIndIndex, ref gSectorIndex);

			// Whether the comparison is an aggregate decides how the comparison row is computed.
			bool itIsCompAgrg = CommonFunctions.ItIsAgrCompare(context, this.requestManager);

			seriesStatistics.FillStatisticsInfoToSpread(this.topChart, line2, itIsCompAgrg, false,  context,  locationOfMouseInChart, context.compareCode, dorveraSectorIndex, dorveraMindIndex, dorveraXIndIndex, gSectorIndex, KeyStatsCommonRequest.Frequency.none, null, null, null, null, false, null, context.compareTicker);
		}

		private void AddLine3()
		{
			// The third series is never treated as an aggregate comparison, and it is labelled
			// with string.Empty, not with a ticker.
			bool itIsCompAgrg = false;

			if (!line3.Active)
				return;

			seriesStatistics.FillStatisticsInfoToSpread(this.topChart, line3, itIsCompAgrg, false,  context,  locationOfMouseInChart, null, null, null, null, null, KeyStatsCommonRequest.Frequency.none, null, null, null, null, false, null, string.Empty);
		}

		private void AddLine7()
		{
			if (!line7.Active)
				return;

			seriesStatistics.FillStatisticsInfoToSpread(this.topChart, line7, false, false, context, locationOfMouseInChart, null, null, null, null, null, KeyStatsCommonRequest.Frequency.none, null, null, null, null, false, null, context.ticker);
		}


		/// <summary>
		/// Same as AddLine2, but for the second comparison series.
		/// </summary>
		private void AddLine8()
		{
			string dorveraSectorIndex = null;
			string dorveraMindIndex = null;
			string dorveraXIndIndex = null;
			string gSectorIndex = null;

			if (!line8.Active)
				return;

			CommonFunctions.GetDorveraCalsification(this, ref dorveraSectorIndex, ref dorveraMindIndex, ref dorveraXIndIndex, ref gSectorIndex);

			bool itIsCompAgrg = CommonFunctions.ItIsAgrCompare(context, this.requestManager);

			seriesStatistics.FillStatisticsInfoToSpread(this.topChart, line8, itIsCompAgrg, false,  context,  locationOfMouseInChart, context.compareCode, dorveraSectorIndex, dorveraMindIndex, dorveraXIndIndex, gSectorIndex, KeyStatsCommonRequest.Frequency.none, null, null, null, null, false, null, context.compareTicker);
		}

		private void AddLine9()
		{
			bool itIsCompAgrg = false;

			if (!line9.Active)
				return;

			seriesStatistics.FillStatisticsInfoToSpread(this.topChart, line9, itIsCompAgrg, false,  context,  locationOfMouseInChart, null, null, null, null, null, KeyStatsCommonRequest.Frequency.none, null, null, null, null, false, null, string.Empty);
		}

		public void FillStatistics()
		{
			if ((whoI == BaseHolderControl.whoIam.partOfReport) && (!Settings.Default.PrintStatistic))
				return;

			// StartEdit and EndEdit wrap all the Add calls, so the spread is updated in one batch.
			this.seriesStatistics.StartEdit();
			this.AddLine1();
			this.AddLine2();
			this.AddLine3();

			this.AddLine7();
			this.AddLine8();
			this.AddLine9();
			this.seriesStatistics.EndEdit();
		}

		#endregion

		private void ToolbarsManager_MouseLeaveElement(object sender, UIElementEventArgs e)
		{
			// The chart is repainted when the pointer leaves a toolbar element or the menu closes,
			// to clear anything painted over it.
			this.topChart.Invalidate(true);
		}

		private void contextMenuStripChart_Closed(object sender, System.Windows.Forms.ToolStripDropDownClosedEventArgs e)
		{
			topChart.Invalidate(true);
		}

		private void topChart_AfterDraw(object sender, Graphics3D g)
		{
			// Drawing handles are refreshed after every chart redraw so they stay in line with the
			// redrawn series.
			lansaroDrawings.RefreshHandles();
		}
	}
}
