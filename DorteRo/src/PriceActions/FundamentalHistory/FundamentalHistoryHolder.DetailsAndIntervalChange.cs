/*
 * Runs a chart holder's drill-down dialog and its interval-change panel. A menu click builds a
 * details dialog with two drill-down holders and passes them the holder's frequency and base date.
 * It then adds two component lines, picked by the current action's state key, and shows the dialog
 * modally. The interval-change view freezes zoom, places two cursors on the main line and shows a
 * draggable panel. Moving either cursor keeps the left cursor before the right one and refills the
 * panel's table. The table shows the dates and values under each cursor for the main and compare
 * tickers, each ticker's percent growth between the cursors, and the gap between the two growths.
 */
using System;
using System.Windows.Forms;

using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.CustomChart;
using DorteRo.KeyStats.KeyStatsCommon;

using Steema.TeeChart.Styles;

namespace DorteRo.PriceActions.FundamentalHistory
{
	public partial class FundamentalHistoryHolder : global::DorteRo.BaseControls.BaseHolderControl
	{
		/// <summary>
		/// Builds and shows the details dialog for the current action; when action.initStateKey
		/// matches no case, the dialog is created and disposed without ever being shown.
		/// </summary>
		private void detailsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DetailsPresentation details1 = new DetailsPresentation();
			details1.drillDownHolderPerformance.frequency = frequency;
			details1.drillDownHolderPerformance.baseDate = baseDate;
			details1.drillDownHolderPerformance.InitForDetals(mainForm, context, ContextBase.DisplayAs.performance);
			details1.drillDownHolderAbsolute.InitForDetals(mainForm, context, ContextBase.DisplayAs.value);

			// desc1 is built once and cloned into desc2, so the two lines share every field; each
			// case then overwrites only initStateKey and title on each copy.
			ActionDescription desc1 = new ActionDescription(
				"ind", "executeElementInd", "displayName",
				"keyOfHolder", "initStateKey",
				"keyOfContextPresentation", "internalParameter",
				"keyOfFormat", "synchronizationPath", "parentInd",
				"groupName", "hiddenElement",
				"mainGUID", "layoutDescription", "kind", "exportToExcel", "useInReport",
				"mainChartScale", 0.0, 0.0, false, false, true, true, "0", false, false, false);
			ActionDescription desc2 = desc1.Clone();
			// Both holders get frequency and baseDate before the switch; this is the only place
			// the absolute holder gets them for a case that sets no frequency of its own.
			details1.drillDownHolderPerformance.frequency = frequency;
			details1.drillDownHolderPerformance.baseDate = baseDate;
			details1.drillDownHolderAbsolute.frequency = frequency;
			details1.drillDownHolderAbsolute.baseDate = baseDate;

			// The case label must match action.initStateKey exactly, including the trailing space
			// in the first label.
			switch (action.initStateKey)
			{
				case "NetDebtToCapital ":
					details1.labelTitle.Text = "Net Debt / Capital %";
					desc2.initStateKey = "SizeNetDebt";
					desc2.title = "Net Debt";
					details1.drillDownHolderPerformance.frequency = frequency;
					// In both holders desc2 is added before desc1, so the numerator line comes
					// first and the denominator second.
					details1.drillDownHolderPerformance.addLineFromOuterForm(true, true, true,
						"Name8646d96cfa804910ab4f2c0277874854", desc2);
					desc1.initStateKey = "Capital";
					desc1.title = "Capital";
					details1.drillDownHolderPerformance.addLineFromOuterForm(true, true, true,
						"Namee4127c80cc81425d89327a08eb4e3c76", desc1);
					details1.drillDownHolderAbsolute.frequency = frequency;
					details1.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true,
						"Name8646d96cfa804910ab4f2c0277874854", desc2);
					details1.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true,
						"Namee4127c80cc81425d89327a08eb4e3c76", desc1);
					// ShowDialog blocks until the dialog closes; its result does not change what
					// happens next.
					if (details1.ShowDialog() == DialogResult.OK) {
					}
					break;

				case "LTDebtToEquity":
					details1.labelTitle.Text = "LT Debt / Equity %";
					desc2.initStateKey = "LT Debt";
					desc2.title = "LT Debt";
					details1.drillDownHolderPerformance.frequency = frequency;
					details1.drillDownHolderPerformance.addLineFromOuterForm(true, true, true,
						"Namee4127c80cc81425d89327a08eb4e3c76", desc2);
					desc1.initStateKey = "Equity";
					desc1.title = "Equity";
					details1.drillDownHolderPerformance.addLineFromOuterForm(true, true, true,
						"Namee4127c80cc81425d89327a08eb4e3c76", desc1);
					details1.drillDownHolderAbsolute.frequency = frequency;
					details1.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true,
						"Namee4127c80cc81425d89327a08eb4e3c76", desc2);
					details1.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true,
						"Namee4127c80cc81425d89327a08eb4e3c76", desc1);
					if (details1.ShowDialog() == DialogResult.OK) {
					}
					break;

				case "NetDebtToEBITDA":
					details1.labelTitle.Text = "Net Debt / EBITDA";
					desc2.initStateKey = "SizeNetDebt";
					desc2.title = "Net Debt";
					details1.drillDownHolderPerformance.frequency = frequency;
					details1.drillDownHolderPerformance.addLineFromOuterForm(true, true, true,
						"Name8646d96cfa804910ab4f2c0277874854", desc2);
					desc1.initStateKey = "SizeEBITDATTM";
					desc1.title = "EBITDA";
					details1.drillDownHolderPerformance.addLineFromOuterForm(true, true, true,
						"Namee4127c80cc81425d89327a08eb4e3c76", desc1);
					details1.drillDownHolderAbsolute.frequency = frequency;
					details1.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true,
						"Name84f1245abfeb44d7a3d456a7495ec46b", desc2);
					details1.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true,
						"Namee4127c80cc81425d89327a08eb4e3c76", desc1);
					details1.ShowDialog();
					break;
			}
			// A form shown with ShowDialog is not disposed when it closes, so it is disposed here
			// after every path through the switch.
			details1.Dispose();
			details1 = null;
		}

		/// <summary>
		/// Hides the panel and cursors through ClearIntervalChange, then leaves interval-change
		/// mode.
		/// </summary>
		private void buttonClose_Click(object sender, EventArgs e)
		{
			ClearIntervalChange();
			intervalChangeView = false;
		}

		private void displayIntervalChangeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Data-display mode is switched off before the interval view opens: its cursor tool is
			// deactivated, the menu text is reset and the titles are rebuilt.
			intervalChangeView = true;
			if (dataIsDisplayed) {
				displayDataToolStripMenuItem.Text = "Display Data";
				dataIsDisplayed = false;
				cursorTool1.Active = dataIsDisplayed;
				InitTitles();
			}

			// Zoom is forced to Freeze unless it is already frozen, before the cursors are placed.
			if (magnifyState != BaseHolderControl.Magnify.Freeze) {
				SetZoomDirection(BaseHolderControl.Magnify.Freeze, topChart);
			}

			InitIntervalChangeView(sender, e);
		}

		/// <summary>
		/// Clearing intervalChangeIsDisplayed makes later cursor Change events skip the table
		/// refresh, and hiding the panel makes FillIntervalChangeTable return early.
		/// </summary>
		private void ClearIntervalChange()
		{
			intervalChangeIsDisplayed = false;
			cursorToolIntervalRight.Active = false;
			cursorToolIntervalLeft.Active = false;
			panelIntervalChange.Visible = false;
			panelIntervalChange.SendToBack();
		}

		private void InitIntervalChangeView(object sender, EventArgs e)
		{
			intervalChangeView = true;
			DoDisplay();
			// maxX and minX keep their zero defaults on a refresh by context, but they are only
			// used when the cursors are repositioned.
			double maxX = 0, minX = 0;

			if (!itisRefreshByContext) {
				cursorToolIntervalRight.Active = true;
				cursorToolIntervalLeft.Active = true;
				maxX = line1.MaxXValue();
				cursorToolIntervalRight.XValue = maxX;
				// The left cursor goes to the midpoint of the line's X range. For X from 100 to
				// 300, the left cursor lands at 200 and the right at 300, so the interval covers
				// the later half.
				minX = line1.MinXValue() + (line1.MaxXValue() - line1.MinXValue()) / 2;
				cursorToolIntervalLeft.XValue = minX;
			}

			// The panel is centred horizontally on the chart, with its bottom edge on the chart's
			// bottom; the Resize handler repeats this placement.
			panelIntervalChange.Left = topChart.Width / 2 - panelIntervalChange.Width / 2;
			panelIntervalChange.Top = topChart.Height - panelIntervalChange.Height;

			panelIntervalChange.BringToFront();
			panelIntervalChange.Visible = true;
			intervalChangeIsDisplayed = true;
			// These values are reassigned after the panel is shown. On a refresh by context, the
			// cursors keep their positions.
			if (!itisRefreshByContext) {
				cursorToolIntervalRight.XValue = maxX;
				cursorToolIntervalLeft.XValue = minX;
			}
			// The table is filled last because FillIntervalChangeTable returns at once while the
			// panel is not yet visible.
			FillIntervalChangeTable();
		}

		/// <summary>
		/// Keeps the right cursor at least one axis increment above the axis minimum, and pushes
		/// the left cursor back when the right one reaches it. With minimum 0, increment 10 and the
		/// left cursor at 50, dragging right to 40 moves left to 30; dragging right to 5 puts it
		/// back at 10.
		/// </summary>
		private void cursorToolIntervalRight_Change(object sender, Steema.TeeChart.Tools.CursorChangeEventArgs e)
		{
			if (intervalChangeIsDisplayed) {
				if (e.XValue > topChart.Axes.Bottom.Minimum + topChart.Axes.Bottom.Increment
					&& e.XValue <= cursorToolIntervalLeft.XValue)
					cursorToolIntervalLeft.XValue = e.XValue - topChart.Axes.Bottom.Increment;
				else if (e.XValue < topChart.Axes.Bottom.Minimum + topChart.Axes.Bottom.Increment)
					cursorToolIntervalRight.XValue = topChart.Axes.Bottom.Minimum + topChart.Axes.Bottom.Increment;
				else
					cursorToolIntervalRight.XValue = e.XValue;

				FillIntervalChangeTable();
			}
		}

		/// <summary>
		/// Mirrors the right-cursor handler. With maximum 100, increment 10 and the right cursor at
		/// 60, dragging left to 70 moves right to 80; dragging left to 95 clamps it to 90.
		/// </summary>
		private void cursorToolIntervalLeft_Change(object sender, Steema.TeeChart.Tools.CursorChangeEventArgs e)
		{
			if (intervalChangeIsDisplayed) {
				if (e.XValue < topChart.Axes.Bottom.Maximum - topChart.Axes.Bottom.Increment
					&& e.XValue >= cursorToolIntervalRight.XValue)
					cursorToolIntervalRight.XValue = e.XValue + topChart.Axes.Bottom.Increment;
				else if (e.XValue > topChart.Axes.Bottom.Maximum - topChart.Axes.Bottom.Increment)
					cursorToolIntervalLeft.XValue = topChart.Axes.Bottom.Maximum - topChart.Axes.Bottom.Increment;
				else
					cursorToolIntervalLeft.XValue = e.XValue;

				FillIntervalChangeTable();
			}
		}

		/// <summary>
		/// Puts the panel back at its default centred-bottom spot, so a position set by dragging is
		/// dropped on resize.
		/// </summary>
		public void TechnicalLevelHolder_Resize(object sender, EventArgs e)
		{
			panelIntervalChange.Left = topChart.Width / 2 - panelIntervalChange.Width / 2;
			panelIntervalChange.Top = topChart.Height - panelIntervalChange.Height;
		}

		/// <summary>
		/// Starts a panel drag from a press on the spread. The press point is converted to topPanel
		/// coordinates through screen space, so the spread's offset inside the panel does not
		/// matter; the panel's current origin is saved as the drag base.
		/// </summary>
		private void fpSpread1_MouseDown(object sender, MouseEventArgs e)
		{
			dragingPanel = true;
			cursorPositionStart = topPanel.PointToClient(fpSpreadDelta.PointToScreen(new System.Drawing.Point(e.X, e.Y)));
			dragPositionStart = new System.Drawing.Point(panelIntervalChange.Left, panelIntervalChange.Top);
		}

		/// <summary>
		/// The new position is the saved origin plus the cursor's travel since the press. A panel
		/// at (100, 50), with the cursor moving from (10, 10) to (30, 5), goes to (120, 45).
		/// </summary>
		private void fpSpread1_MouseMove(object sender, MouseEventArgs e)
		{
			if (dragingPanel) {
				cursorPositionEnd = topPanel.PointToClient(fpSpreadDelta.PointToScreen(new System.Drawing.Point(e.X, e.Y)));
				// Layout is suspended so the Left and Top changes are applied together on
				// ResumeLayout.
				panelIntervalChange.SuspendLayout();
				int newLeft = dragPositionStart.X + cursorPositionEnd.X - cursorPositionStart.X;
				// Left is clamped at 0 only; no right-hand bound is applied.
				if (newLeft > 0)
					panelIntervalChange.Left = newLeft;
				else
					panelIntervalChange.Left = 0;
				int newTop = dragPositionStart.Y + cursorPositionEnd.Y - cursorPositionStart.Y;
				// Top is kept between 0 and topPanel.Height minus the panel height, so the panel
				// stays inside the top panel vertically.
				if (newTop < topPanel.Height - panelIntervalChange.Height) {
					if (newTop > 0)
						panelIntervalChange.Top = newTop;
					else
						panelIntervalChange.Top = 0;
				} else
					panelIntervalChange.Top = topPanel.Height - panelIntervalChange.Height;

				panelIntervalChange.ResumeLayout(true);
			}
		}

		private void fpSpread1_MouseUp(object sender, MouseEventArgs e)
		{
			dragingPanel = false;
		}

		/// <summary>
		/// Assumes every drop-down item is a ToolStripMenuItem; the cast throws
		/// InvalidCastException for any other item type.
		/// </summary>
		private void ClearCheckedMarks()
		{
			for (int i = 0; i < displayIntervalChangeToolStripMenuItem.DropDownItems.Count; i++) {
				((ToolStripMenuItem)displayIntervalChangeToolStripMenuItem.DropDownItems[i]).Checked = false;
			}
		}

		/// <summary>
		/// Fills the delta sheet. Column 0 holds dates, column 1 the main ticker and column 2 the
		/// compare ticker. Row 1 holds the tickers, row 2 the right-cursor values, row 3 the
		/// left-cursor values, row 4 the growth in percent, and row 5, column 1 the main growth
		/// minus the compare growth.
		/// </summary>
		private void FillIntervalChangeTable()
		{
			// Cursor Change events call this on every move, so a hidden panel costs nothing.
			if (!panelIntervalChange.Visible)
				return;
			System.DateTime time0 = System.DateTime.Now;
			double xVarR = cursorToolIntervalRight.XValue;
			double xVarL = cursorToolIntervalLeft.XValue;
			string valD1Main = null;
			string valD2Main = null;
			string valD1Compare = null;
			string valD2Compare = null;
			// -1 marks a side whose request arrays are null; the growth step further down requires
			// each index to be zero or more.
			int indexVarLMain = -1;
			int indexVarRMain = -1;
			int indexVarLCompare = -1;
			int indexVarRCompare = -1;

			fpSpreadDelta.SuspendLayout();

			if (reqDateMain != null) {
				// One index is used for both reqDateMain and reqValueMain, so the date and value
				// arrays must be parallel; the last argument is true for the left cursor and false
				// for the right.
				indexVarLMain = CommonFunctions.GetIndexForChangeInterval(xVarL, reqDateMain, reqValueMain, true);
				indexVarRMain = CommonFunctions.GetIndexForChangeInterval(xVarR, reqDateMain, reqValueMain, false);
				if (reqDateMain.Length > 0) {
					// A cursor index past the end of the date array leaves that date null, and its
					// cell is then left as it was or cleared below.
					if (reqDateMain.Length > indexVarLMain)
						valD1Main = (String)reqDateMain[indexVarLMain]["value"];
					if (reqDateMain.Length > indexVarRMain)
						valD2Main = (String)reqDateMain[indexVarRMain]["value"];
				}
			}
			if (reqDateCompare != null) {
				indexVarLCompare = CommonFunctions.GetIndexForChangeInterval(xVarL, reqDateCompare, reqValueCompare, true);
				indexVarRCompare = CommonFunctions.GetIndexForChangeInterval(xVarR, reqDateCompare, reqValueCompare, false);
				if (reqDateCompare.Length > 0) {
					if (reqDateCompare.Length > indexVarLCompare)
						valD1Compare = (String)reqDateCompare[indexVarLCompare]["value"];
					if (reqDateCompare.Length > indexVarRCompare)
						valD2Compare = (String)reqDateCompare[indexVarRCompare]["value"];
				}
				// When both tickers have a date, the earlier one is shown: if the main date is
				// earlier or equal it wins, otherwise the compare date does. Convert.ToDateTime
				// parses with the current culture.
				if (valD1Main != null && valD1Compare != null) {
					if (DateTime.Compare(Convert.ToDateTime(valD1Main), Convert.ToDateTime(valD1Compare)) <= 0)
						fpSpreadDelta.Sheets[0].Cells[3, 0].Value = (Convert.ToDateTime(valD1Main).ToString("MMM dd,yyyy"));
					else
						fpSpreadDelta.Sheets[0].Cells[3, 0].Value = (Convert.ToDateTime(valD1Compare).ToString("MMM dd,yyyy"));
				}
				if (valD2Main != null && valD2Compare != null) {
					if (DateTime.Compare(Convert.ToDateTime(valD2Main), Convert.ToDateTime(valD2Compare)) <= 0)
						fpSpreadDelta.Sheets[0].Cells[2, 0].Value = (Convert.ToDateTime(valD2Main).ToString("MMM dd,yyyy"));
					else
						fpSpreadDelta.Sheets[0].Cells[2, 0].Value = (Convert.ToDateTime(valD2Compare).ToString("MMM dd,yyyy"));
				}
			} else {
				// With no compare data, only the main dates are shown, and a missing date clears
				// its cell to an empty string.
				if (valD1Main != null)
					fpSpreadDelta.Sheets[0].Cells[3, 0].Value = (Convert.ToDateTime(valD1Main).ToString("MMM dd,yyyy"));
				else
					fpSpreadDelta.Sheets[0].Cells[3, 0].Value = ("");
				if (valD2Main != null)
					fpSpreadDelta.Sheets[0].Cells[2, 0].Value = (Convert.ToDateTime(valD2Main).ToString("MMM dd,yyyy"));
				else
					fpSpreadDelta.Sheets[0].Cells[2, 0].Value = ("");
			}

			if (reqValueMain != null) {
				if (reqValueMain.Length > 0 && reqValueMain.Length > indexVarLMain
					&& CommonFunctions.ValidateValue((String)reqValueMain[indexVarLMain]["value"]))
					fpSpreadDelta.Sheets[0].Cells[3, 1].Value =
						Convert.ToDouble((String)reqValueMain[indexVarLMain]["value"]).ToString("#.00");
				else
					fpSpreadDelta.Sheets[0].Cells[3, 1].Value = "";
				if (reqValueMain.Length > 0 && reqValueMain.Length > indexVarRMain
					&& CommonFunctions.ValidateValue((String)reqValueMain[indexVarRMain]["value"]))
					fpSpreadDelta.Sheets[0].Cells[2, 1].Value =
						Convert.ToDouble((String)reqValueMain[indexVarRMain]["value"]).ToString("#.00");
				else
					fpSpreadDelta.Sheets[0].Cells[2, 1].Value = "";
				// Row 1 gets the ticker heading only when that side's value array is present.
				fpSpreadDelta.Sheets[0].Cells[1, 1].Value = context.ticker;
			}
			if (reqValueCompare != null) {
				if (reqValueCompare.Length > 0 && reqValueCompare.Length > indexVarLCompare
					&& CommonFunctions.ValidateValue((String)reqValueCompare[indexVarLCompare]["value"]))
					fpSpreadDelta.Sheets[0].Cells[3, 2].Value =
						Convert.ToDouble((String)reqValueCompare[indexVarLCompare]["value"]).ToString("#.00");
				else
					fpSpreadDelta.Sheets[0].Cells[3, 2].Value = "";
				if (reqValueCompare.Length > 0 && reqValueCompare.Length > indexVarRCompare
					&& CommonFunctions.ValidateValue((String)reqValueCompare[indexVarRCompare]["value"]))
					fpSpreadDelta.Sheets[0].Cells[2, 2].Value =
						Convert.ToDouble((String)reqValueCompare[indexVarRCompare]["value"]).ToString("#.00");
				else
					fpSpreadDelta.Sheets[0].Cells[2, 2].Value = "";
				fpSpreadDelta.Sheets[0].Cells[1, 2].Value = context.compareTicker;
			}

			// The -1 defaults are never displayed. rellc1 and rellc2 stay NaN unless a growth is
			// computed, and the delta row tests for that.
			double valLMain = -1, valRMain = -1, valLCompare = -1, valRCompare = -1;
			double rellc1 = double.NaN;
			double rellc2 = double.NaN;
			if (reqValueMain != null && reqValueMain.Length > 0 &&
				indexVarLMain >= 0 && indexVarLMain < reqValueMain.Length &&
				indexVarRMain >= 0 && indexVarRMain < reqValueMain.Length &&
				CommonFunctions.ValidateValue((String)reqValueMain[indexVarLMain]["value"]) &&
				CommonFunctions.ValidateValue((String)reqValueMain[indexVarRMain]["value"])) {
				valLMain = Convert.ToDouble((String)reqValueMain[indexVarLMain]["value"]);
				valRMain = Convert.ToDouble((String)reqValueMain[indexVarRMain]["value"]);
				// The right-cursor (end) value is passed first and the left-cursor (start) value
				// second. The colour is dark green above zero, red below zero and black at exactly
				// zero.
				rellc1 = CommonFunctions.CalculationOfRelativeGrowthInPercentage(valRMain, valLMain);
				fpSpreadDelta.Sheets[0].Cells[4, 1].Value = (rellc1.ToString("#0.00"));
				if (rellc1 > 0.0)
					fpSpreadDelta.Sheets[0].Cells[4, 1].ForeColor = System.Drawing.Color.DarkGreen;
				else if (rellc1 < 0.0)
					fpSpreadDelta.Sheets[0].Cells[4, 1].ForeColor = System.Drawing.Color.Red;
				else
					fpSpreadDelta.Sheets[0].Cells[4, 1].ForeColor = System.Drawing.Color.Black;
			} else
				fpSpreadDelta.Sheets[0].Cells[4, 1].Value = "";

			// Any exception in the compare block is swallowed. With no compare data,
			// reqValueCompare.Length throws, so cell [4,2] keeps its old value and rellc2 stays
			// NaN.
			try {
				if (reqValueCompare.Length > 0 && indexVarLCompare >= 0 && indexVarRCompare < reqValueCompare.Length
					 && CommonFunctions.ValidateValue((String)reqValueCompare[indexVarLCompare]["value"])
					 && CommonFunctions.ValidateValue((String)reqValueCompare[indexVarRCompare]["value"])) {
					valLCompare = Convert.ToDouble((String)reqValueCompare[indexVarLCompare]["value"]);
					valRCompare = Convert.ToDouble((String)reqValueCompare[indexVarRCompare]["value"]);
					rellc2 = CommonFunctions.CalculationOfRelativeGrowthInPercentage(valRCompare, valLCompare);
					fpSpreadDelta.Sheets[0].Cells[4, 2].Value = (rellc2.ToString("#0.00"));
					if (rellc2 > 0.0)
						fpSpreadDelta.Sheets[0].Cells[4, 2].ForeColor = System.Drawing.Color.DarkGreen;
					else if (rellc2 < 0.0)
						fpSpreadDelta.Sheets[0].Cells[4, 2].ForeColor = System.Drawing.Color.Red;
					else
						fpSpreadDelta.Sheets[0].Cells[4, 2].ForeColor = System.Drawing.Color.Black;
				} else
					fpSpreadDelta.Sheets[0].Cells[4, 2].Value = "";
			} catch (Exception) {
			}

			// The delta is shown only when both growths exist. For main 12.5 and compare 4.0 it
			// reads "8.50" in green; otherwise the cell is cleared.
			if (!double.IsNaN(rellc1) && !double.IsNaN(rellc2)) {
				double delta = rellc1 - rellc2;
				fpSpreadDelta.Sheets[0].Cells[5, 1].Value = (delta.ToString("#0.00"));
				if (delta > 0.0)
					fpSpreadDelta.Sheets[0].Cells[5, 1].ForeColor = System.Drawing.Color.DarkGreen;
				else if (delta < 0.0)
					fpSpreadDelta.Sheets[0].Cells[5, 1].ForeColor = System.Drawing.Color.Red;
				else
					fpSpreadDelta.Sheets[0].Cells[5, 1].ForeColor = System.Drawing.Color.Black;
			} else
				fpSpreadDelta.Sheets[0].Cells[5, 1].Value = "";

			fpSpreadDelta.ResumeLayout(true);
			// Every refill sets the sheet to single-row, read-only selection.
			fpSpreadDelta.Sheets[0].SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
			fpSpreadDelta.Sheets[0].SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
			fpSpreadDelta.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.ReadOnly;

			System.DateTime time1 = System.DateTime.Now;
			System.TimeSpan delay = time1 - time0;
		}

		/// <summary>
		/// Values are implicit in declaration order, starting at 0: hsAbsolute is 0 and hsRelative
		/// is 1.
		/// </summary>
		private enum HolderBottomState
		{
			hsAbsolute,
			hsRelative
		}

		/// <summary>
		/// Implicit values run from 0 for hsLineAbsolute to 3 for hsBarRelative.
		/// </summary>
		private enum HolderTopState
		{
			hsLineAbsolute,
			hsLineRelative,
			hsBarAbsolute,
			hsBarRelative
		}

		/// <summary>
		/// Implicit values run from 0 for hrvAbsolute to 3 for relative.
		/// </summary>
		private enum RelativeTopButtonState
		{
			hrvAbsolute,
			hrvRelative,
			absolute,
			relative
		}

		/// <summary>
		/// Implicit values run from 0 for hvLineAbsolute to 2 for hvLine.
		/// </summary>
		private enum ViewButtonState
		{
			hvLineAbsolute,
			hvBar,
			hvLine
		}
	}
}
