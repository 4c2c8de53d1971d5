/*
 * Runs the cursor readouts, vertical shifting, scale and zoom commands, context menu, statistics
 * and axis clipping for a chart holder with eleven line series. Cursor moves write each line's
 * value and date into legend titles. Values pass through FormatValueByState, which removes the
 * shared shift (commonDeltaPanelOne plus standardDelta) whenever the scale value is non-zero.
 * CalculateCommonDeltaAndShiftAllUp sets that shift and ShiftAllDownByCommonDelta removes it, so
 * the down call must run while commonDeltaPanelOne still holds the value used for the up shift.
 * AjasMinMax converts between shifted and unshifted values in the same way when it clamps the axes
 * to the panel limits.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using DorteRo.commonManagement;
using DorteRo.BaseControls;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.Properties;

namespace DorteRo.PriceActions.RelativePrice_RelativeFundamentals
{
	public partial class RelativeFundamentalHistoryLevelEPSHolder : DorteRo.BaseControls.BaseHolderControl
	{
		private enum RelativeTopState
		{
			hrvAbsolute,
			hrvRelative,
			hrvBenchmark
		}































		private void cursorTool1_Change(object sender, Steema.TeeChart.Tools.CursorChangeEventArgs e)
		{
			if (dataIsDisplayed)
			{
				int nearestPointIndex = -1;
				if (line7.Active)
				{
					nearestPointIndex = CommonFunctions.NearestPoint(line7, e.x, e.y);
					if (nearestPointIndex > -1)
					{
						line7.Title = "Price: " + FormatValueByState(line7.ValueMarkText(nearestPointIndex)) + "  " + Convert.ToDateTime(Utils.DateTimeToStr(line7.XValues[nearestPointIndex])).ToString("MM/dd/yy");
					}
				}
				if (line1.Active)
				{
					nearestPointIndex = CommonFunctions.NearestPoint(line1, e.x, e.y);
					if (nearestPointIndex > -1)
					{
						line1.Title = action.title + ": " + FormatValueByState(line1.ValueMarkText(nearestPointIndex)) + "  " + Convert.ToDateTime(Utils.DateTimeToStr(line1.XValues[nearestPointIndex])).ToString("MM/dd/yy");
					}
				}
				if (line4.Active)
				{
					nearestPointIndex = CommonFunctions.NearestPoint(line4, e.x, e.y);
					// This checks nearestPointIndex > 0, not > -1, so a cursor nearest the first point of line4
					// leaves the line1 title unchanged. When both lines are active, line4 runs
					// after line1, so its value overwrites the title line1 just set.
					if (nearestPointIndex > 0)
					{
						line1.Title = action.title + ": " + FormatValueByState(line4.ValueMarkText(nearestPointIndex)) + "  " + Convert.ToDateTime(Utils.DateTimeToStr(line4.XValues[nearestPointIndex])).ToString("MM/dd/yy");
					}
				}
				// The EPS label depends on the image index of toolbar tool "Q": an index of 14
				// selects the TTM label and any other value selects the quarterly label.
				string epsTitle = string.Empty;
				if ((int)((ToolsCollectionBase)ToolbarsManager.Toolbars[0].Tools)["Q"].SharedProps.AppearancesSmall.Appearance.Image == 14)
				{
					epsTitle = "EPS TTM*10";
				}
				else
				{
					epsTitle = "EPS Q*10";
				}
				if (line5.Active)
				{
					nearestPointIndex = CommonFunctions.NearestPoint(line5, e.x, e.y);
					if (nearestPointIndex > -1)
					{
						line5.Title = epsTitle + " : " + FormatValueByState(line5.ValueMarkText(nearestPointIndex)) + "  " + Convert.ToDateTime(Utils.DateTimeToStr(line5.XValues[nearestPointIndex])).ToString("MM/dd/yy");
					}
				}
				if (line6.Active)
				{
					nearestPointIndex = CommonFunctions.NearestPoint(line6, e.x, e.y);
					// As with line4 above, an index of 0 leaves the line5 title as line5 set it.
					if (nearestPointIndex > 0)
					{
						line5.Title = epsTitle + " : " + FormatValueByState(line6.ValueMarkText(nearestPointIndex)) + "  " + Convert.ToDateTime(Utils.DateTimeToStr(line6.XValues[nearestPointIndex])).ToString("MM/dd/yy");
					}
				}
				if (line8.Active)
				{
					nearestPointIndex = CommonFunctions.NearestPoint(line8, e.x, e.y);
					if (nearestPointIndex > -1)
					{
						line8.Title = "Price: " + FormatValueByState(line8.ValueMarkText(nearestPointIndex)) + "  " + Convert.ToDateTime(Utils.DateTimeToStr(line8.XValues[nearestPointIndex])).ToString("MM/dd/yy");
					}
				}
				if (line2.Active)
				{
					nearestPointIndex = CommonFunctions.NearestPoint(line2, e.x, e.y);
					if (nearestPointIndex > -1)
					{
						line2.Title = action.title + ": " + FormatValueByState(line2.ValueMarkText(nearestPointIndex)) + "  " + Convert.ToDateTime(Utils.DateTimeToStr(line2.XValues[nearestPointIndex])).ToString("MM/dd/yy");
					}
				}
				if (line10.Active)
				{
					nearestPointIndex = CommonFunctions.NearestPoint(line10, e.x, e.y);
					// The index must be above 0 here too, so a cursor nearest the first point of
					// line10 keeps the title written from line2.
					if (nearestPointIndex > 0)
					{
						line2.Title = action.title + ": " + FormatValueByState(line10.ValueMarkText(nearestPointIndex)) + "  " + Convert.ToDateTime(Utils.DateTimeToStr(line10.XValues[nearestPointIndex])).ToString("MM/dd/yy");
					}
				}
				if (line9.Active)
				{
					nearestPointIndex = CommonFunctions.NearestPoint(line9, e.x, e.y);
					if (nearestPointIndex > -1)
					{
						line9.Title = "Price: " + FormatValueByState(line9.ValueMarkText(nearestPointIndex)) + "  " + Convert.ToDateTime(Utils.DateTimeToStr(line9.XValues[nearestPointIndex])).ToString("MM/dd/yy");
					}
				}
				if (line3.Active)
				{
					nearestPointIndex = CommonFunctions.NearestPoint(line3, e.x, e.y);
					if (nearestPointIndex > -1)
					{
						line3.Title = action.title + ": " + FormatValueByState(line3.ValueMarkText(nearestPointIndex)) + "  " + Convert.ToDateTime(Utils.DateTimeToStr(line3.XValues[nearestPointIndex])).ToString("MM/dd/yy");
					}
				}
				if (line11.Active)
				{
					nearestPointIndex = CommonFunctions.NearestPoint(line11, e.x, e.y);
					// The index must be above 0 here too, so a cursor nearest the first point of
					// line11 keeps the title written from line3.
					if (nearestPointIndex > 0)
					{
						line3.Title = action.title + ": " + FormatValueByState(line11.ValueMarkText(nearestPointIndex)) + "  " + Convert.ToDateTime(Utils.DateTimeToStr(line11.XValues[nearestPointIndex])).ToString("MM/dd/yy");
					}
				}
				// The change is passed to customHolder only when the sender is a CursorTool, so a
				// call with any other sender updates the titles here and is not passed on.
				if (customHolder != null && sender is Steema.TeeChart.Tools.CursorTool)
				{
					SetLegendsWidth();
					try
					{
						// The flag is true only for the length of the forwarded call. The finally
						// block clears it even if CursorChange throws.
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

		private string FormatValueByState(string value)
		{
			double newValue = Convert.ToDouble(value);
			if (GetScale() != 0)
			{
				newValue -= commonDeltaPanelOne + standardDelta;
			}
			return newValue.ToString("#0.#0");
		}

		/// <summary>
		/// Passes the negated common and standard deltas to every line, undoing
		/// CalculateCommonDeltaAndShiftAllUp. It then zeroes commonDeltaPanelOne, so a second call
		/// without a new up shift passes only the negated standardDelta.
		/// </summary>
		public override void ShiftAllDownByCommonDelta()
		{
			UpdateLineByDelta(line1, 0.0 - commonDeltaPanelOne, 0.0 - standardDelta);
			UpdateLineByDelta(line2, 0.0 - commonDeltaPanelOne, 0.0 - standardDelta);
			UpdateLineByDelta(line3, 0.0 - commonDeltaPanelOne, 0.0 - standardDelta);
			UpdateLineByDelta(line4, 0.0 - commonDeltaPanelOne, 0.0 - standardDelta);
			UpdateLineByDelta(line7, 0.0 - commonDeltaPanelOne, 0.0 - standardDelta);
			UpdateLineByDelta(line8, 0.0 - commonDeltaPanelOne, 0.0 - standardDelta);
			UpdateLineByDelta(line9, 0.0 - commonDeltaPanelOne, 0.0 - standardDelta);
			UpdateLineByDelta(line10, 0.0 - commonDeltaPanelOne, 0.0 - standardDelta);
			UpdateLineByDelta(line11, 0.0 - commonDeltaPanelOne, 0.0 - standardDelta);
			UpdateLineByDelta(line5, 0.0 - commonDeltaPanelOne, 0.0 - standardDelta);
			UpdateLineByDelta(line6, 0.0 - commonDeltaPanelOne, 0.0 - standardDelta);
			commonDeltaPanelOne = 0.0;
		}

		/// <summary>
		/// Takes the largest delta over all eleven lines and shifts each line by it plus
		/// standardDelta. Example: line deltas 2.0, 5.0 and 1.0 with the rest lower give
		/// commonDeltaPanelOne 5.0. The field is zeroed first, so the previous value has no effect
		/// on the result.
		/// </summary>
		public override void CalculateCommonDeltaAndShiftAllUp()
		{
			double deltaOne = 0.0;
			double deltaTwo = 0.0;
			double delta = 0.0;
			commonDeltaPanelOne = 0.0;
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
			delta = CalculateDeltaFromLine(line5);
			commonDeltaPanelOne = Math.Max(delta, commonDeltaPanelOne);
			delta = CalculateDeltaFromLine(line6);
			commonDeltaPanelOne = Math.Max(delta, commonDeltaPanelOne);
			UpdateLineByDelta(line1, commonDeltaPanelOne, standardDelta);
			UpdateLineByDelta(line2, commonDeltaPanelOne, standardDelta);
			UpdateLineByDelta(line3, commonDeltaPanelOne, standardDelta);
			UpdateLineByDelta(line4, commonDeltaPanelOne, standardDelta);
			UpdateLineByDelta(line7, commonDeltaPanelOne, standardDelta);
			UpdateLineByDelta(line8, commonDeltaPanelOne, standardDelta);
			UpdateLineByDelta(line9, commonDeltaPanelOne, standardDelta);
			UpdateLineByDelta(line10, commonDeltaPanelOne, standardDelta);
			UpdateLineByDelta(line11, commonDeltaPanelOne, standardDelta);
			UpdateLineByDelta(line5, commonDeltaPanelOne, standardDelta);
			UpdateLineByDelta(line6, commonDeltaPanelOne, standardDelta);
		}

		private void scaleToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The drawings are saved as a description and cleared before the scale changes. They
			// are restored only after the axes are recomputed, so they come back against the new
			// scale.
			string description = zrsDrawings.GetDescription();
			zrsDrawings.ClearDrawings();
			if (GetScale() == TypeOfScale.isLinear)
			{
				SetScale(topChart, TypeOfScale.isLogarithmicE, true, true);
				// The menu text always names the scale the next click switches to.
				scaleToolStripMenuItem.Text = "Linear Scale";
			}
			else
			{
				SetScale(topChart, TypeOfScale.isLinear, true, true);
				scaleToolStripMenuItem.Text = "Log Scale";
			}
			topChart.Invalidate();
			AjasMinMax();
			zrsDrawings.RestoreFromDescription(description);
		}

		private void zoomInToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Zooming in disables only the zoom-in item and leaves zoom-out and default enabled.
			SetZoomDirection(BaseHolderControl.Magnify.In, topChart);
			zoomInToolStripMenuItem.Enabled = false;
			zoomOutToolStripMenuItem.Enabled = true;
			zoomDefaultToolStripMenuItem.Enabled = true;
		}

		private void zoomOutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetZoomDirection(BaseHolderControl.Magnify.Out, topChart);
			zoomInToolStripMenuItem.Enabled = true;
			zoomOutToolStripMenuItem.Enabled = false;
			zoomDefaultToolStripMenuItem.Enabled = true;
		}

		private void zoomDefaultToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// A full reset: the zoom state is cleared, requests are rebuilt from
			// action.initStateKey and the chart is redrawn. After that, only the default item is
			// disabled.
			InitAllHolderZoomState();
			SetZoomDirection(BaseHolderControl.Magnify.Default, topChart);
			InitRequests(action.initStateKey);
			DoDisplay();
			zoomInToolStripMenuItem.Enabled = true;
			zoomOutToolStripMenuItem.Enabled = true;
			zoomDefaultToolStripMenuItem.Enabled = false;
		}

		/// <summary>
		/// Recomputes the clicked region on topChart, then requests and redraws data for it in the
		/// same way as the default zoom.
		/// </summary>
		protected override void UpdateCurrentRegion(EventArgs e)
		{
			CalculateCurrentRegion(e, topChart);
			InitRequests(action.initStateKey);
			DoDisplay();
		}

		/// <summary>
		/// Runs when zoomed, or when the current region is all. It clears request data outside the
		/// magnify date range for six keys: price, main data and consensus, each for both the
		/// ticker and compare cells. If none of the six clears anything, the zoom direction goes
		/// back to Default. Any exception is shown in a message box instead of being rethrown.
		/// </summary>
		private void InitDataByZoom()
		{
			try
			{
				if (magnifyState != BaseHolderControl.Magnify.Default || currentRegion == ClickedRegion.all)
				{
					DateTime beginDate = Utils.DateTime(magnifyBeginDate);
					DateTime endDate = Utils.DateTime(magnifyEndDate);
					bool tkrPriceCleared = requestManager.ClearDataByMinMaxDate(beginDate, endDate, keyFirstPart, "PriceClose", "tkrFakeCell");
					bool cmpPriceCleared = requestManager.ClearDataByMinMaxDate(beginDate, endDate, keyFirstPart, "PriceClose", "cmpFakeCell");
					bool tkrDataCleared = requestManager.ClearDataByMinMaxDate(beginDate, endDate, keyFirstPart, keyFirstPart, "tkrFakeCell");
					bool cmpDataCleared = requestManager.ClearDataByMinMaxDate(beginDate, endDate, keyFirstPart, keyFirstPart, "cmpFakeCell");
					bool tkrConsensusCleared = requestManager.ClearDataByMinMaxDate(beginDate, endDate, keyFirstPart, "Consensus", "tkrFakeCell");
					bool cmpConsensusCleared = requestManager.ClearDataByMinMaxDate(beginDate, endDate, keyFirstPart, "Consensus", "cmpFakeCell");
					if (!tkrPriceCleared && !cmpPriceCleared && !tkrDataCleared && !cmpDataCleared && !tkrConsensusCleared && !cmpConsensusCleared)
					{
						SetZoomDirection(BaseHolderControl.Magnify.Default, topChart);
					}
				}
			}
			catch (Exception exception)
			{
				System.Windows.Forms.MessageBox.Show(exception.ToString());
			}
		}

		/// <summary>
		/// Puts the context menu back to fully opaque, with no shadow and every item visible. The
		/// Opening handler then hides items according to the host role.
		/// </summary>
		private void topChart_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			contextMenuStripChart.Opacity = 100.0;
			contextMenuStripChart.DropShadowEnabled = false;
			for (int i = 0; i < contextMenuStripChart.Items.Count; i++)
			{
				contextMenuStripChart.Items[i].Visible = true;
			}
		}

		private void displayShortContMenu(ShortMenu shortMenu, TChart chart, Infragistics.Win.UltraWinToolbars.ToolBase tool)
		{
			CommonFunctions.CalculateShortContMenuPosAndShow(contextMenuStripChart, shortMenu, chart, tool, this);
		}

		private void moreToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ShowMore(sender, e);
		}

		/// <summary>
		/// The axis labels are corrected after the header is toggled, because showing or hiding the
		/// header changes the space left for the plot.
		/// </summary>
		private void headerToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
		{
			topChart.Header.Visible = headerToolStripMenuItem.Checked;
			CorrectAxesLebels();
		}

		private void legendToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
		{
			topChart.Legend.Visible = legendToolStripMenuItem.Checked;
		}

		private void bottomLegend90ToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
		{
			topChart.Axes.Bottom.Labels.Angle = ((!bottomLegend90ToolStripMenuItem.Checked) ? 0 : 90);
		}

		/// <summary>
		/// The menu is cancelled whenever the toolbars are hidden. Items are found by their Text,
		/// so renaming "View", "More...", "Display Data" or "Zoom" stops their visibility rules
		/// from applying.
		/// </summary>
		private void contextMenuStripChart_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (!ToolbarsManager.Visible)
			{
				e.Cancel = true;
				return;
			}
			ContextMenuStrip contextMenuStrip = sender as ContextMenuStrip;
			if (contextMenuStrip != null)
			{
				CommonFunctions.CorrectDropDownDirection(contextMenuStrip);
			}
			for (int i = 0; i < contextMenuStripChart.Items.Count; i++)
			{
				if (contextMenuStripChart.Items[i].Text == "View")
				{
					// "View" appears only when the control is part of a report. Its three
					// sub-items are then checked from the current header visibility, legend
					// visibility and a 90-degree bottom label angle, in that order.
					contextMenuStripChart.Items[i].Visible = whoI == BaseHolderControl.whoIam.partOfReport;
					if (whoI == BaseHolderControl.whoIam.partOfReport)
					{
						((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[i]).DropDownItems[0]).Checked = topChart.Header.Visible;
						((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[i]).DropDownItems[1]).Checked = topChart.Legend.Visible;
						((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[i]).DropDownItems[2]).Checked = topChart.Axes.Bottom.Labels.Angle == 90;
						// These three separators are looked up by name, and in report mode they
						// are hidden.
						contextMenuStripChart.Items["toolStripSeparator3"].Visible = false;
						contextMenuStripChart.Items["toolStripSeparator2"].Visible = false;
						contextMenuStripChart.Items["toolStripSeparator1"].Visible = false;
					}
				}
				else if (contextMenuStripChart.Items[i].Text == "More..." || contextMenuStripChart.Items[i].Text == "Display Data")
				{
					((ToolStripMenuItem)contextMenuStripChart.Items[i]).Visible = ((whoI != BaseHolderControl.whoIam.partOfReport && whoI != BaseHolderControl.whoIam.partOfCustomViewOnDesignTime) ? true : false);
				}
				else if (contextMenuStripChart.Items[i].Text == "Zoom")
				{
					((ToolStripMenuItem)contextMenuStripChart.Items[i]).Visible = whoI != BaseHolderControl.whoIam.partOfReport;
				}
			}
		}

		/// <summary>
		/// Stores the last mouse position, which each AddLine method passes to the statistics
		/// spread.
		/// </summary>
		private void topChart_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			locationOfMouseInChart = e.Location;
		}

		/// <summary>
		/// Adds a statistics row for line1 against context.ticker. This is done only while the line
		/// is active.
		/// </summary>
		private void AddLine1()
		{
			if (line1.Active)
			{
				seriesStatistics.FillStatisticsInfoToSpread(topChart, line1, false, false, context, locationOfMouseInChart, null, null, null, null, null, KeyStatsCommonRequest.Frequency.none, null, null, null, null, false, null, context.ticker);
			}
		}

		/// <summary>
		/// Adds a statistics row for the compare series against context.compareCode and
		/// context.compareTicker. Agr-compare mode is worked out from the context and the request
		/// manager.
		/// </summary>
		private void AddLine2()
		{
			if (line2.Active)
			{
				// These ref strings stay null unless GetDorveraCalsification fills them. They are
				// passed on as the comparison company's classification.
				string dorveraSectorIndex = null;
				string dorveraMindIndex = null;
				string dorveraXIndIndex = null;
				string gSectorIndex = null;
				CommonFunctions.GetDorveraCalsification(this, ref dorveraSectorIndex, ref dorveraMindIndex, ref dorveraXIndIndex, ref gSectorIndex);
				bool isAgrCompareMode = CommonFunctions.ItIsAgrCompare(context, requestManager);
				seriesStatistics.FillStatisticsInfoToSpread(topChart, line2, isAgrCompareMode, false, context, locationOfMouseInChart, context.compareCode, dorveraSectorIndex, dorveraMindIndex, dorveraXIndIndex, gSectorIndex, KeyStatsCommonRequest.Frequency.none, null, null, null, null, false, null, context.compareTicker);
			}
		}

		/// <summary>
		/// Like the line1 row, but with an empty ticker string and no classification.
		/// </summary>
		private void AddLine3()
		{
			if (line3.Active)
			{
				seriesStatistics.FillStatisticsInfoToSpread(topChart, line3, false, false, context, locationOfMouseInChart, null, null, null, null, null, KeyStatsCommonRequest.Frequency.none, null, null, null, null, false, null, string.Empty);
			}
		}

		/// <summary>
		/// Adds line7 against context.ticker, with the same arguments as the line1 row.
		/// </summary>
		private void AddLine7()
		{
			if (line7.Active)
			{
				seriesStatistics.FillStatisticsInfoToSpread(topChart, line7, false, false, context, locationOfMouseInChart, null, null, null, null, null, KeyStatsCommonRequest.Frequency.none, null, null, null, null, false, null, context.ticker);
			}
		}

		/// <summary>
		/// Adds line8 against the compare company, with the same classification lookup and
		/// agr-compare check as the line2 row.
		/// </summary>
		private void AddLine8()
		{
			if (line8.Active)
			{
				string dorveraSectorIndex = null;
				string dorveraMindIndex = null;
				string dorveraXIndIndex = null;
				string gSectorIndex = null;
				CommonFunctions.GetDorveraCalsification(this, ref dorveraSectorIndex, ref dorveraMindIndex, ref dorveraXIndIndex, ref gSectorIndex);
				bool isAgrCompareMode = CommonFunctions.ItIsAgrCompare(context, requestManager);
				seriesStatistics.FillStatisticsInfoToSpread(topChart, line8, isAgrCompareMode, false, context, locationOfMouseInChart, context.compareCode, dorveraSectorIndex, dorveraMindIndex, dorveraXIndIndex, gSectorIndex, KeyStatsCommonRequest.Frequency.none, null, null, null, null, false, null, context.compareTicker);
			}
		}

		/// <summary>
		/// Adds line9 with an empty ticker string, matching the line3 row.
		/// </summary>
		private void AddLine9()
		{
			if (line9.Active)
			{
				seriesStatistics.FillStatisticsInfoToSpread(topChart, line9, false, false, context, locationOfMouseInChart, null, null, null, null, null, KeyStatsCommonRequest.Frequency.none, null, null, null, null, false, null, string.Empty);
			}
		}

		public void FillStatistics()
		{
			if (whoI != BaseHolderControl.whoIam.partOfReport)
			{
				seriesStatistics.StartEdit();
				AddLine1();
				AddLine2();
				AddLine3();
				AddLine7();
				AddLine8();
				AddLine9();
				seriesStatistics.EndEdit();
			}
		}

		/// <summary>
		/// The true argument invalidates child controls along with topChart.
		/// </summary>
		private void ToolbarsManager_MouseLeaveElement(object sender, Infragistics.Win.UIElementEventArgs e)
		{
			topChart.Invalidate(true);
		}

		private void contextMenuStripChart_Closed(object sender, System.Windows.Forms.ToolStripDropDownClosedEventArgs e)
		{
			topChart.Invalidate(true);
		}

		/// <summary>
		/// The axes are set back to automatic first, so when the clipping setting is off they stay
		/// automatic and the method returns without invalidating.
		/// </summary>
		private void AjasMinMax()
		{
			topChart.Axes.Left.Automatic = true;
			topChart.Axes.Right.Automatic = true;
			if (!Settings.Default.ClipChartsRegionByMinMax)
			{
				return;
			}
			double min = double.NaN;
			double max = double.NaN;
			for (int i = 0; i < topChart.Series.Count; i++)
			{
				if (topChart.Series[i].Active)
				{
					// The first active series seeds both bounds. Later active series widen them,
					// and inactive series are ignored.
					if (double.IsNaN(min) && double.IsNaN(max))
					{
						min = topChart.Series[i].MinYValue();
						max = topChart.Series[i].MaxYValue();
						continue;
					}
					min = Math.Min(min, topChart.Series[i].MinYValue());
					max = Math.Max(max, topChart.Series[i].MaxYValue());
				}
			}
			if (!double.IsNaN(min) && !double.IsNaN(max))
			{
				// With a non-zero scale, the shared shift is removed so the bounds can be compared
				// with the panel limits in unshifted units.
				if (GetScale() != 0)
				{
					min = min - commonDeltaPanelOne - standardDelta;
					max = max - commonDeltaPanelOne - standardDelta;
				}
				// Clipping applies only when at least one panel limit is non-zero and the data
				// goes beyond a limit. Otherwise the axes stay automatic.
				if (panel1_mainChartMax != 0.0 || panel1_mainChartMin != 0.0)
				{
					if (max > panel1_mainChartMax || min < panel1_mainChartMin)
					{
						if (GetScale() != 0)
						{
							// A bound past its limit is replaced by the limit, and the shift is
							// added back so the axes are in plotted units. Example with linear
							// scale, limits -10 to 50 and data -20 to 40: the axes are set to -10
							// and 40.
							min = ((!(min < panel1_mainChartMin)) ? (min + commonDeltaPanelOne + standardDelta) : (panel1_mainChartMin + commonDeltaPanelOne + standardDelta));
							max = ((!(max > panel1_mainChartMax)) ? (max + commonDeltaPanelOne + standardDelta) : (panel1_mainChartMax + commonDeltaPanelOne + standardDelta));
						}
						else
						{
							min = ((!(min < panel1_mainChartMin)) ? min : panel1_mainChartMin);
							max = ((!(max > panel1_mainChartMax)) ? max : panel1_mainChartMax);
						}
						topChart.Axes.Left.SetMinMax(min, max);
						topChart.Axes.Right.SetMinMax(min, max);
					}
				}
			}
			topChart.Invalidate();
		}

		private void topChart_AfterDraw(object sender, Steema.TeeChart.Drawing.Graphics3D g)
		{
			zrsDrawings.RefreshHandles();
		}

		/// <summary>
		/// The sum outputs are null unless the price-plus-dividends setting is on. When it is on,
		/// priceD and priceV come from the PriceAndDividend key and the sum outputs come from
		/// PriceClose.
		/// </summary>
		public override void GetPriceAndDividends(out DataRow[] priceD, out DataRow[] priceV, out DataRow[] priceAndDivD, out DataRow[] priceAndV, string cellName)
		{
			priceAndDivD = null;
			priceAndV = null;
			if (!Settings.Default.ShowPricePlusDividends)
			{
				priceD = requestManager.GetResponseByKey(keyFirstPart, "PriceClose", null, cellName, "D");
				priceV = requestManager.GetResponseByKey(keyFirstPart, "PriceClose", null, cellName, "V");
				return;
			}
			priceAndDivD = requestManager.GetResponseByKey(keyFirstPart, "PriceClose", null, cellName, "D");
			priceAndV = requestManager.GetResponseByKey(keyFirstPart, "PriceClose", null, cellName, "V");
			priceD = requestManager.GetResponseByKey(keyFirstPart, "PriceAndDividend", null, cellName, "D");
			priceV = requestManager.GetResponseByKey(keyFirstPart, "PriceAndDividend", null, cellName, "V");
		}
	}
}
