/*
 * Handles the technical chart's history-range and sampling-frequency menus, and keeps the cursor
 * and the data-display toggle in step with another holder. The history handler turns a menu item's
 * Tag, or a custom dialog range, into a start date. It saves the period and frequency to the
 * context, passes that context to mainForm.executeManager, then redraws. The daily, weekly and
 * monthly handlers reset zoom, set a frequency, base date and axis increment, then redraw.
 * CursorChange and SetDisplayData apply state coming from elsewhere, and initiator flags stop an
 * update from echoing back.
 */
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Windows.Forms;
using DorteRo.BaseControls;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo.KeyStats;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.Properties;
using Infragistics.Win.UltraWinDock;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Styles;
using static DorteRo.BaseControls.BaseHolderControl;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using FarPoint.Win.Spread.CellType;
using DorteRo;

namespace DorteRo.PriceActions.Technical
{
	public partial class TechnicalAnalisisHolder : BaseHolderControl
	{

		/// <summary>
		/// After every history change its regression line is switched off and its regression and
		/// statistics are refreshed.
		/// </summary>
		public ZrsDrawingsTechny zrsDrawingsTechny;




















		public void setHistoryBaseDateToolStripMenuItem_Clicked(object sender, EventArgs e)
		{
			DateTime now = DateTime.Now;
			var _with1 = sender as ToolStripMenuItem;
			if (_with1 == null) return;
			InitBaseDate();
			var minTime = ConstantsHolder.standardMinimumDate;
			TimeSpan period;
			// A custom range writes HistoryPeriod only after the dialog returns OK, so cancelling
			// leaves the context untouched.
			if ((((string)_with1.Tag) != "custom")) {
				context.HistoryPeriod = (string)_with1.Tag;
			}
			switch ((string)_with1.Tag) {
				case "mtd":
					minTime = minTimeMTD;
					break;
				case "qtd":
					minTime = minTimeQTD;
					break;
				case "ytd":
					minTime = minTimeYTD;
					break;
				case "month1":
					minTime = now.AddMonths(-1);
					break;
				case "month3":
					minTime = now.AddMonths(-3);
					break;
				case "month6":
					minTime = now.AddMonths(-6);
					break;
				case "year1":
					minTime = now.AddYears(-1);
					break;
				case "year2":
					minTime = now.AddYears(-2);
					break;
				case "year3":
					minTime = now.AddYears(-3);
					break;
				case "year5":
					minTime = now.AddYears(-5);
					break;
				case "year10":
					minTime = now.AddYears(-10);
					break;
				case "year15":
					minTime = now.AddYears(-15);
					break;
				case "year20":
					minTime = now.AddYears(-20);
					break;
				case "year25":
					minTime = now.AddYears(-25);
					break;
				case "year30":
					minTime = now.AddYears(-30);
					break;
				case "max":
					minTime = ConstantsHolder.standardCustomMinimumDate;
					break;
				case "custom":
					// The dialog starts from the chart's current leftmost X value and endDate.
					// RestoreCustomHistoryInterval then gets the chance to apply a saved interval
					// before the dialog is shown.
					SetBaseDate dlg = new SetBaseDate();
					dlg.frequency = frequency;
					dlg.dateTimePickerFrom.Value = Steema.TeeChart.Utils.DateTime(topChart.Axes.Bottom.MinXValue);
					dlg.dateTimePickerFrom.MaxDate = maxDate;
					dlg.dateTimePickerFrom.MinDate = ConstantsHolder.standardCustomMinimumDate;
					dlg.dateTimePickerTo.Value = endDate;
					dlg.dateTimePickerTo.MaxDate = DateTime.Today;
					dlg.dateTimePickerTo.MinDate = ConstantsHolder.standardCustomMinimumDate.AddMonths(1);
					CommonFunctions.RestoreCustomHistoryInterval(dlg, context);

					if ((dlg.ShowDialog() == DialogResult.OK)) {
						minTime = dlg.dateTimePickerFrom.Value.Date;
						endDate = dlg.dateTimePickerTo.Value.Date;
						period = endDate - minTime;
						// Gives "MM/dd/yyyy;MM/dd/yyyy", or "MM/dd/yyyy;endDate" when the chosen
						// end is today or later. The "endDate" token makes the range stay
						// open-ended, so later code keeps tying the end to today.
						context.HistoryPeriod = minTime.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + ";" + (DateTime.Compare(DateTime.Today, endDate) > 0 ? endDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) : "endDate");
						(context.SaveCustomHistoryInterval) = context.HistoryPeriod.Clone().ToString();
						// The frequency is picked from the span in days; for example, a range from
						// the 1st to the 31st of a month passes 30.
						SetSetingsByDaysIntervalFrequency((int)period.TotalDays);
						break;
					} else
					{
						return;
					}

				default:
					// Tags not listed above also land here, which replaces the HistoryPeriod
					// written from the Tag.
					context.HistoryPeriod = "YEAR10";
					// Ten years back, with the day clamped to the target month's length. Leap day
					// 29 February becomes 28 February when the year ten years earlier is not a
					// leap year.
					minTime = new DateTime(DateTime.Now.Year - 10, DateTime.Now.Month, (DateTime.Now.Day <= DateTime.DaysInMonth(DateTime.Now.Year - 10, DateTime.Now.Month) ? DateTime.Now.Day : DateTime.DaysInMonth(DateTime.Now.Year - 10, DateTime.Now.Month)));
					break;
			}
			// Every item in the owning strip must be a ToolStripMenuItem, or the cast in CheckItem
			// throws.
			CheckItem(_with1);
			// The frequency derived from the period is stored in the context before it is saved
			// and shared.
			SetSetingsByIntervalFrequency(context.HistoryPeriod);
			context.HistoryFrequency = frequency;
			context.Save();
			mainForm.executeManager.UpdateAllContextByCurrent(context);
			baseDate = minTime;
			// Preset periods and open-ended custom ranges always end today; only a closed custom
			// range keeps the dialog's end date.
			if (!context.HistoryPeriod.Contains(";") || (context.HistoryPeriod.Contains(";endDate"))) {
				endDate = DateTime.Today;
			}
			zrsDrawingsTechny.lineRegression.Active = false;
			DoDisplay();

			// Switching to the other scale type and back reapplies the scale to the new data
			// range, ending on the scale the chart had before.
			bool isLogarithmic = GetScale() == TypeOfScale.isLogarithmicE;
			SetScale(topChart, isLogarithmic ? TypeOfScale.isNormal : TypeOfScale.isLogarithmicE, true, true);
			SetScale(topChart, isLogarithmic ? TypeOfScale.isLogarithmicE : TypeOfScale.isNormal, true, true);

			CorrectIndicatorsToolTips();
			zrsDrawingsTechny.RefreshRegressionAndStatictic();
		}

		/// <summary>
		/// Returns the day before, moving back to Friday when that day falls on a weekend. For
		/// example, Monday becomes Sunday and then Friday, and Sunday becomes Saturday and then
		/// Friday.
		/// </summary>
		private static DateTime MoveToLastWorkMonthDay(DateTime minTime)
		{
			minTime = minTime.AddDays(-1);
			if ((minTime.DayOfWeek == DayOfWeek.Sunday))
			{
				minTime = minTime.AddDays(-2);
			}
			else if ((minTime.DayOfWeek == DayOfWeek.Saturday))
			{
				minTime = minTime.AddDays(-1);
			}

			return minTime;
		}

		/// <summary>
		/// Unchecks every sibling in the owning strip so that only the given item stays checked.
		/// </summary>
		private static void CheckItem(ToolStripMenuItem item)
		{
			for (int i = 0; i <= item.Owner.Items.Count - 1; i++) {
				((ToolStripMenuItem)item.Owner.Items[i]).Checked = false;
			}
			item.Checked = true;
		}

		/// <summary>
		/// Resets all zoom state and marks the default zoom item before switching to daily data,
		/// and the weekly and monthly handlers follow the same order.
		/// </summary>
		public void dailyToolStripMenuItem_Clicked(object sender, EventArgs e)
		{
			InitAllHolderZoomState();
			SetZoomDirection(Magnify.Default, topChart);

			CheckItem(defaultToolStripMenuItem);

			SetDailySetings();
			InitZoomButtons(true);
			DoDisplay();
		}

		/// <summary>
		/// Each frequency setter checks only its own menu item, hides the left axis and puts in
		/// that frequency's standard base date.
		/// </summary>
		private void SetDailySetings()
		{
			frequency = KeyStatsCommonRequest.Frequency.daily;
			topChart.Axes.Left.Visible = false;
			oneDayToolStripMenuItem.Checked = false;
			monthlyToolStripMenuItem.Checked = false;
			weellyToolStripMenuItem.Checked = false;
			dailyToolStripMenuItem.Checked = true;
			baseDate = ConstantsHolder.standardDailyBaseDate;
			CommonFunctions.SetTimeIncrement(topChart, frequency);
		}

		public void weellyToolStripMenuItem_Clicked(object sender, EventArgs e)
		{
			InitAllHolderZoomState();
			SetZoomDirection(Magnify.Default, topChart);

			CheckItem(defaultToolStripMenuItem);

			SetWeeklySetings();
			InitZoomButtons(true);
			DoDisplay();
		}

		private void SetWeeklySetings()
		{
			frequency = KeyStatsCommonRequest.Frequency.weekly;
			topChart.Axes.Left.Visible = false;
			oneDayToolStripMenuItem.Checked = false;
			monthlyToolStripMenuItem.Checked = false;
			weellyToolStripMenuItem.Checked = true;
			dailyToolStripMenuItem.Checked = false;

			baseDate = ConstantsHolder.standardWeeklyBaseDate;
			CommonFunctions.SetTimeIncrement(topChart, frequency);
		}

		public void monthlyToolStripMenuItem_Clicked(object sender, EventArgs e)
		{
			InitAllHolderZoomState();
			SetZoomDirection(Magnify.Default, topChart);

			CheckItem(defaultToolStripMenuItem);

			SetMonthlySetings();
			InitZoomButtons(true);
			DoDisplay();
		}

		private void SetMonthlySetings()
		{
			frequency = KeyStatsCommonRequest.Frequency.monthly;
			topChart.Axes.Left.Visible = false;
			oneDayToolStripMenuItem.Checked = false;
			monthlyToolStripMenuItem.Checked = true;
			weellyToolStripMenuItem.Checked = false;
			dailyToolStripMenuItem.Checked = false;

			baseDate = ConstantsHolder.standardMonthlyBaseDate;
			CommonFunctions.SetTimeIncrement(topChart, frequency);
		}

		/// <summary>
		/// Zoom items are disabled for intraday data even when enable is true.
		/// </summary>
		private void InitZoomButtons(bool enable)
		{
			if ((!enable || (frequency == KeyStatsCommonRequest.Frequency.intraDay))) {
				zoomInToolStripMenuItem.Enabled = false;
				zoomOutToolStripMenuItem.Enabled = false;
				zoomDefaultToolStripMenuItem.Enabled = false;
			} else
			{
				zoomInToolStripMenuItem.Enabled = true;
				zoomOutToolStripMenuItem.Enabled = true;
				zoomDefaultToolStripMenuItem.Enabled = true;
			}
		}

		/// <summary>
		/// The Change handler is detached first so that moving the cursor here does not fire
		/// cursorTool1_Change a second time. The handler is then called once by hand and attached
		/// again.
		/// </summary>
		public override void CursorChange(object sender, CursorChangeEventArgs e)
		{
			if (itIsInitiatorOfUpdateCursor) return;

			cursorTool1.Change -= new Steema.TeeChart.Tools.CursorChangeEventHandler(this.cursorTool1_Change);

			cursorTool1.XValue = e.XValue;

			double yPosition = double.NaN;
			if (topChart.Axes.Left.Visible) {
				// Puts the cursor at the vertical middle of the visible axis; for example, a range
				// of 10 to 30 gives 20. If neither axis is visible, YValue is left as it was.
				yPosition = topChart.Axes.Left.Minimum + ((topChart.Axes.Left.Maximum - topChart.Axes.Left.Minimum) / 2);
			} else if (topChart.Axes.Right.Visible)
			{
				yPosition = topChart.Axes.Right.Minimum + ((topChart.Axes.Right.Maximum - topChart.Axes.Right.Minimum) / 2);
			}

			if (!double.IsNaN(yPosition)) cursorTool1.YValue = yPosition;
			cursorTool1.Invalidate();

			// The handler needs the pixel X, which comes from the data X value.
			e.x = topChart.Axes.Bottom.CalcXPosValue(e.XValue);

			cursorTool1_Change(sender, e);

			cursorTool1.Change += new Steema.TeeChart.Tools.CursorChangeEventHandler(this.cursorTool1_Change);
		}

		public override void SetDisplayData(bool value, BaseHolderControl holder)
		{
			if (itIsInitiatorOfUpdateDataIsDisplayed) return;

			// The toggle below inverts dataIsDisplayed, so the flag is set to the opposite of
			// value first; passing true therefore ends with the data shown.
			dataIsDisplayed = !value;
			// With a null sender the toggle does not forward the change to customHolder, which
			// prevents a loop.
			displayDataToolStripMenuItem_Clicked(null, null);
		}

		public void displayDataToolStripMenuItem_Clicked(object sender, EventArgs e)
		{
			//Дополнительные серии на LineTopChart
			if (dataIsDisplayed) {
				//line22 для Eps Surp
				line22.ShowInLegend = false;
				//line23 для Sales Surp
				line23.ShowInLegend = false;
				line24.ShowInLegend = false;

				displayDataToolStripMenuItem.Text = "Display Data";
				dataIsDisplayed = false;

				InitTitles();
				correctTopView("tkrFakeCell");
				SetLegendsWidth();
				DisplayCorrectPresentation();
			} else
			{
				displayDataToolStripMenuItem.Text = "Hide Data";
				dataIsDisplayed = true;
				cursorTool1.UseChartRect = true;

				//line22 для Eps Surp
				line22.ShowInLegend = (line22.XValues.Count > 0) && showEpsSurp;
				//line23 для Sales Surp
				line23.ShowInLegend = (line23.XValues.Count > 0) && showSalesSurp;
				line24.ShowInLegend = false;

				// Showing data also runs the close-button logic.
				buttonClose_Click(sender, e);
			}

			cursorTool1.Active = dataIsDisplayed;

			// Keeps a shared flag that mirrors this holder's current display state.
			AdditionalServices.Default.GlobalDisplayData = dataIsDisplayed;

			// Only a click on a menu item is passed on. The initiator flag makes the other
			// holder's call back into SetDisplayData return early, and finally clears the flag
			// even if that call throws.
			if (customHolder != null && sender is ToolStripMenuItem)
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
	}
}
