/*
 * Handles the context-menu, cursor, scaling, mouse and resize events of a chart holder and drives
 * the earnings model drawn on its chart. Choosing a history period or base date does several
 * things in order: it writes the period and frequency into the shared context, saves the context,
 * pushes it to the other contexts and then redraws. The scale toggle and clicks on the model
 * control both rebuild the model through UpdateModelByNewDefinitions, which does its calculation
 * on a linear scale. Cursor moves and display-data toggles are mirrored to customHolder, and an
 * initiator flag is set during each forward so that the echoed call returns at once. Resize
 * handlers pin the model control near the axis corner, zoom the table to fit its panel and keep
 * the splitter at a fixed fraction of the height.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using Steema.TeeChart;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.BaseControls;

namespace DorteRo.CustomViewParts.DorveraValuationModel
{
    public partial class DorveraValuationModelHolder : DorteRo.BaseControls.BaseHolderControl
    {
        /// <summary>
        /// Виконується при натисканні на контестому меню для вибору бази-дати ціни
        /// Ця функція є узагальненою функцією що використовується при роботі нового та старого інтерфейсу
        /// на формах де використовується TCHART.
        /// Приклад: Forecast controls, Intrinsic controls
        /// </summary>        
        public void setHistoryBaseDateToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            // One timestamp is used for every relative case, so all the offsets below count back
            // from the same moment.
            DateTime tempNow = DateTime.Now;
            ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;
            if (toolStripMenuItem != null)
            {
                DateTime tempHistoryDate = ConstantsHolder.standardMinimumDate;
                // The menu item's Tag picks the period. For every fixed period, that tag string is
                // also stored as context.HistoryPeriod, which later decides the data frequency.
                switch ((string)toolStripMenuItem.Tag)
                {
                    case "month1":
                        context.HistoryPeriod = (string)toolStripMenuItem.Tag;
                        // DateTime.AddMonths and AddYears clamp the day to the length of the
                        // target month, so the result is always a valid date.
                        tempHistoryDate = tempNow.AddMonths(-1);
                        break;
                    case "month3":
                        context.HistoryPeriod = (string)toolStripMenuItem.Tag;
                        tempHistoryDate = tempNow.AddMonths(-3);
                        break;
                    case "month6":
                        context.HistoryPeriod = (string)toolStripMenuItem.Tag;
                        tempHistoryDate = tempNow.AddMonths(-6);
                        break;
                    case "year1":
                        context.HistoryPeriod = (string)toolStripMenuItem.Tag;
                        tempHistoryDate = tempNow.AddYears(-1);
                        break;
                    case "year2":
                        context.HistoryPeriod = (string)toolStripMenuItem.Tag;
                        tempHistoryDate = tempNow.AddYears(-2);
                        break;
                    case "year3":
                        context.HistoryPeriod = (string)toolStripMenuItem.Tag;
                        tempHistoryDate = tempNow.AddYears(-3);
                        break;
                    case "year5":
                        context.HistoryPeriod = (string)toolStripMenuItem.Tag;
                        tempHistoryDate = tempNow.AddYears(-5);
                        break;
                    case "year10":
                        context.HistoryPeriod = (string)toolStripMenuItem.Tag;
                        tempHistoryDate = tempNow.AddYears(-10);
                        break;
                    case "year15":
                        context.HistoryPeriod = (string)toolStripMenuItem.Tag;
                        tempHistoryDate = tempNow.AddYears(-15);
                        break;
                    case "year20":
                        context.HistoryPeriod = (string)toolStripMenuItem.Tag;
                        tempHistoryDate = tempNow.AddYears(-20);
                        break;
                    case "year25":
                        context.HistoryPeriod = (string)toolStripMenuItem.Tag;
                        tempHistoryDate = tempNow.AddYears(-25);
                        break;
                    case "year30":
                        context.HistoryPeriod = (string)toolStripMenuItem.Tag;
                        tempHistoryDate = tempNow.AddYears(-30);
                        break;
                    // "max" starts from the same earliest date that the custom picker allows as
                    // its minimum.
                    case "max":
                        context.HistoryPeriod = (string)toolStripMenuItem.Tag;
                        tempHistoryDate = ConstantsHolder.standardCustomMinimumDate;
                        break;
                    case "custom":
                        // The custom base date comes from a modal dialog. The picker starts at the
                        // current baseDate and cannot go earlier than standardCustomMinimumDate.
                        SetBaseDate setBaseDate = new SetBaseDate();
                        setBaseDate.dateTimePickerFrom.Value = this.baseDate;
                        setBaseDate.dateTimePickerFrom.MinDate = ConstantsHolder.standardCustomMinimumDate;
                        // The upper limit is whichever is earlier: now, or the last x value on the
                        // chart's bottom axis. This keeps a chosen base date from lying after
                        // today or after the plotted data.
                        setBaseDate.dateTimePickerFrom.MaxDate = (DateTime.Compare(DateTime.Now, Utils.DateTime(topChart.Axes.Bottom.MaxXValue)) < 0) ? DateTime.Now : Utils.DateTime(topChart.Axes.Bottom.MaxXValue);
                        if (setBaseDate.ShowDialog() == DialogResult.OK)
                        {
                            tempHistoryDate = setBaseDate.dateTimePickerFrom.Value.Date;
                            // The whole number of days between now and the chosen date sets the
                            // frequency settings. A custom date therefore gets a frequency that
                            // fits its span, not one taken from a named period.
                            TimeSpan intervalTimeSpan = DateTime.Now - tempHistoryDate;
                            int _intervalDays = (int)(intervalTimeSpan.TotalDays);
                            SetSetingsByDaysIntervalFrequency(_intervalDays);
                            // A custom period is stored as the date itself, written as
                            // month/day/year with the invariant culture so that the saved text
                            // does not depend on the user's locale.
                            context.HistoryPeriod = tempHistoryDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            // If the dialog is cancelled, the method returns before any check
                            // mark, frequency, context or chart changes, so the previous period
                            // stays fully in effect.
                            return;
                        }
                        break;
                    default:
                        // An unknown tag falls back to ten years. Here the day is clamped by hand:
                        // for example, day 31 becomes 30 if that month, ten years earlier, had
                        // only 30 days.
                        context.HistoryPeriod = "YEAR10";
                        tempHistoryDate = new DateTime(DateTime.Now.Year - 10, DateTime.Now.Month, DateTime.Now.Day <= DateTime.DaysInMonth(DateTime.Now.Year - 10, DateTime.Now.Month) ? DateTime.Now.Day : DateTime.DaysInMonth(DateTime.Now.Year - 10, DateTime.Now.Month));
                        break;
                }
                // Every item in the owning menu is unchecked and then the clicked one is checked,
                // so only one period shows a check. Each item is cast to ToolStripMenuItem.
                for (int i = 0; i < toolStripMenuItem.Owner.Items.Count; i++)
                {
                    ((ToolStripMenuItem)toolStripMenuItem.Owner.Items[i]).Checked = false;
                }
                toolStripMenuItem.Checked = true;
                // The frequency comes from the period string just stored, not from the date. The
                // main, compare and original frequencies all start out equal after a period
                // change.
                frequencyMain = DorteRo.commonManagement.CommonFunctions.GetFrequencyByInterval(context.HistoryPeriod);
                frequencyCompare = frequencyMain;
                frequencyOriginal = frequencyMain;
                ((ToolsCollectionBase)((UltraToolbarBase)ToolbarsManager.Toolbars[0]).Tools)["Q"].SharedProps.ToolTipText = "Quarterly";
                ((ToolPropsBase)((ToolsCollectionBase)((UltraToolbarBase)ToolbarsManager.Toolbars[0]).Tools)["Q"].SharedProps).AppearancesSmall.Appearance.Image = 14;
                // The order matters. The frequency is written into the context before Save and
                // before UpdateAllContextByCurrent, so both the stored context and the other
                // contexts get the new period together with its frequency.
                context.HistoryFrequency = frequencyMain;
                context.Save();
                CommonFunctions.SetTimeIncrement(topChart, frequencyMain);
                mainForm.executeManager.UpdateAllContextByCurrent(context);
                // baseDate is assigned only after the context is propagated and just before
                // DoDisplay, so the redraw uses the new start date.
                baseDate = tempHistoryDate;
                DoDisplay();

                // When the growth rate was produced by the least-squares method, it is recomputed
                // after the redraw so that it fits the newly loaded period.
                if (String.Compare(descriptionOfGrowthRate, "Least Squares Growth", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    SetLeastSquaresGrowth();
                }
            }
        }

        /// <summary>
        /// Виконується при натисканні на контестому меню для вибору щоденних даних
        /// </summary>
        public void dailyToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            // Only frequencyMain and frequencyOriginal change here. Unlike the period handler,
            // this does not touch frequencyCompare, the context or the chart.
            frequencyMain = DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily;
            frequencyOriginal = frequencyMain;
        }

        /// <summary>
        /// Виконується при натисканні на контестому меню для вибору щотижневих даних
        /// </summary>
        public void weellyToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            frequencyMain = DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.weekly;
            frequencyOriginal = frequencyMain;
        }

        /// <summary>
        /// Виконується при натисканні на контестому меню для вибору щомісячних даних
        /// </summary>
        public void monthlyToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            frequencyMain = DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.monthly;
            frequencyOriginal = frequencyMain;
        }

        #region Common functions

        #region Events for Cursor

        /// <summary>
        /// Івент для подій коли міняється лінія курсору
        /// </summary>
        public override void CursorChange(object sender, CursorChangeEventArgs e)
        {
            // This flag is true while this holder is itself forwarding a cursor change to
            // customHolder, so the echoed call stops here and does not loop back.
            if (itIsInitiatorOfUpdateCursor)
            {
                return;
            }
            // The Change handler is detached while the cursor is moved in code, so setting XValue
            // cannot raise cursorTool1_Change a second time. It is reattached at the end.
            cursorTool1.Change -= new CursorChangeEventHandler(cursorTool1_Change);
            cursorTool1.XValue = e.XValue;
            double yValue = double.NaN;
            if (topChart.Axes.Left.Visible)
            {
                // The horizontal cursor line is placed at the middle of the visible value axis.
                // The left axis is preferred, then the right. If neither is visible, YValue keeps
                // its current value.
                yValue = topChart.Axes.Left.Minimum + (topChart.Axes.Left.Maximum - topChart.Axes.Left.Minimum) / 2;
            }
            else
            {
                if (topChart.Axes.Right.Visible)
                {
                    yValue = topChart.Axes.Right.Minimum + (topChart.Axes.Right.Maximum - topChart.Axes.Right.Minimum) / 2;
                }
            }
            if (!double.IsNaN(yValue))
            {
                cursorTool1.YValue = yValue;
            }
            // The incoming x value is turned into this chart's pixel position, because
            // cursorTool1_Change finds the nearest points by pixel coordinates.
            e.x = topChart.Axes.Bottom.CalcXPosValue(e.XValue);
            cursorTool1.Invalidate();
            // The handler is called directly with the incoming sender. When this call comes from
            // customHolder the sender is null, not a CursorTool, so cursorTool1_Change does not
            // forward it back.
            cursorTool1_Change(sender, e);
            cursorTool1.Change += new CursorChangeEventHandler(cursorTool1_Change);
        }
        #endregion

        #region виставляє напис "Показать данные" при синхронному зміненні дати

        /// <summary>
        /// Виставляє напис "Показать данные" при синхронному зміненні дати
        /// </summary>
        /// <param name="value">Значення</param>
        /// <param name="holder">Холдер</param>
        public override void SetDisplayData(bool value, BaseHolderControl holder)
        {
            if (itIsInitiatorOfUpdateDataIsDisplayed)
            {
                return;
            }
            // The flag is set to the opposite of the wanted state because the toggle below flips
            // it. For example, value true gives false, and the toggle then turns it true.
            dataIsDisplayed = !value;
            displayDataToolStripMenuItem_Clicked(null, null);
        }
        #endregion

        /// <summary>
        /// Виконується при натисканні на контестому меню для вкл вимкну показу курсора
        /// </summary>
        public void displayDataToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            // This is a toggle. Hiding data also restores the series titles through InitTitles,
            // since showing data overwrote them with point values.
            if (dataIsDisplayed)
            {
                displayDataToolStripMenuItem.Text = "Display Data";
                dataIsDisplayed = false;
                InitTitles(); // set values of Titles
            }
            else
            {
                displayDataToolStripMenuItem.Text = "Hide Data";
                dataIsDisplayed = true;
            }
            cursorTool1.Active = dataIsDisplayed;
            // The state is also written to the global default, so it is shared beyond this holder.
            DorteRo.AdditionalServices.Default.GlobalDisplayData = dataIsDisplayed;

            // Only a real menu click is forwarded to customHolder. Calls that come in through
            // SetDisplayData pass a null sender and stop here, which prevents an endless echo
            // between the two holders.
            if ((customHolder != null) && (sender is ToolStripMenuItem))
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

        #region виставляє Legends при фіксованному курсорі
        /// <summary>
        /// Івент для кликання курсора мишки на чарт
        /// </summary>
        private void cursorTool1_Change(object sender, CursorChangeEventArgs e)
        {
            // Series titles are only rewritten with point values while data display is on.
            // Otherwise the legend keeps the titles set by InitTitles.
            if (dataIsDisplayed)
            {
                int ind = -1; // No point underneath the mouse
                if (line7.Active)
                {
                    // For each active series, the point nearest the cursor's pixel position is
                    // found. Its value, adjusted by FormatValueByState, and its date as MM/dd/yy
                    // are put into that series' legend title.
                    ind = CommonFunctions.NearestPoint(line7, e.x, e.y);
                    if (ind > -1)
                    {
                        line7.Title = "Price: " + FormatValueByState(line7.ValueMarkText(ind)) + "  " + Convert.ToDateTime(Utils.DateTimeToStr(line7.XValues[ind])).ToString("MM/dd/yy");
                    }
                }
                if (line1.Active)
                {
                    ind = CommonFunctions.NearestPoint(line1, e.x, e.y);
                    if (ind > -1)
                    {
                        line1.Title = "EPS Actual  &  Estimates: " + FormatValueByState(line1.ValueMarkText(ind)) + "  " + Convert.ToDateTime(Utils.DateTimeToStr(line1.XValues[ind])).ToString("MM/dd/yy");
                    }
                }
                if (line4.Active)
                {
                    ind = CommonFunctions.NearestPoint(line4, e.x, e.y);
                    if (ind > 0)
                    {
                        line1.Title = "EPS Actual  &  Estimates: " + FormatValueByState(line4.ValueMarkText(ind)) + "  " + Convert.ToDateTime(Utils.DateTimeToStr(line4.XValues[ind])).ToString("MM/dd/yy");
                    }
                }
                if (line5.Active)
                {
                    ind = CommonFunctions.NearestPoint(line5, e.x, e.y);
                    if (ind > -1)
                    {
                        // A point whose value is exactly 0.001 leaves the title as it was.
                        double val = Convert.ToDouble(line5.ValueMarkText(ind));
                        if (val != 0.001)
                        {
                            line5.Title = "EPS TTM*10 : " + FormatValueByState(line5.ValueMarkText(ind)) + "  " + Convert.ToDateTime(Utils.DateTimeToStr(line5.XValues[ind])).ToString("MM/dd/yy");
                        }
                    }
                }
                if (line6.Active)
                {
                    ind = CommonFunctions.NearestPoint(line6, e.x, e.y);
                    if (ind > 0)
                    {
                        double val = Convert.ToDouble(line6.ValueMarkText(ind));
                        if (val != 0.001)
                        {
                            line5.Title = "EPS TTM*10 : " + FormatValueByState(line6.ValueMarkText(ind)) + "  " + Convert.ToDateTime(Utils.DateTimeToStr(line6.XValues[ind])).ToString("MM/dd/yy");
                        }
                    }
                }
                if (line3.Active)
                {
                    ind = CommonFunctions.NearestPoint(line3, e.x, e.y);
                    if (ind > -1)
                    {
                        line3.Title = action.title + ": " + FormatValueByState(line3.ValueMarkText(ind)) + "  " + Convert.ToDateTime(Utils.DateTimeToStr(line3.XValues[ind])).ToString("MM/dd/yy");
                    }
                }
                // The model price title always shows the first point of points2, wherever the
                // cursor is.
                if (points2.Active)
                {
                    ind = 0;
                    points2.Title = "Model Price: " + FormatValueByState(points2.YValues[0].ToString()) + "  " + Convert.ToDateTime(Utils.DateTimeToStr(points2.XValues[0])).ToString("MM/dd/yy");
                }
              

                // The change is forwarded to customHolder only when the cursor tool itself raised
                // it, meaning the user moved this chart's cursor. The initiator flag is set around
                // the call and cleared in finally, even if the call throws.
                if ((customHolder != null) && (sender is CursorTool))
                {
                    SetLegendsWidth();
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
        /// Форматує значення для Legend.Text при перегляді даних
        /// </summary>
        /// <param name="value">Старий текст</param>
        /// <returns>
        /// Новий текст
        /// </returns>
        private string FormatValueByState(string value)
        {
            double tempVal = Convert.ToDouble(value);

            // On a non-linear scale with a positive common delta, the values were drawn raised by
            // commonDeltaPanelOne plus standardDelta, so that sum is taken off to show the real
            // value.
            if (GetScale() != TypeOfScale.isLinear && commonDeltaPanelOne > 0)
            {
                tempVal -= commonDeltaPanelOne + standardDelta;
            }
            // The format keeps two decimal places; for example, 7.256 becomes "7.26".
            return tempVal.ToString("#0.#0");
        }
        /// <summary>
        /// Формує 
        /// </summary>
        /// <param name="val">
        /// Значення </param>
        /// <returns>
        /// Возвращает Значення 
        /// </returns>
        private string FormatValueByStateByLog(double val)
        {
            // On a non-linear scale this subtracts the base-10 log of the delta sum. For example,
            // a sum of 10 takes 1 off the value.
            if (GetScale() != TypeOfScale.isLinear)
            {
                val = (val - Math.Log10(commonDeltaPanelOne + standardDelta));
            }

            return val.ToString("#0.#0");
        }
        #endregion

        /// <summary>
        /// Виставляє спільну дельту на 0 
        /// </summary>
        public override void ShiftAllDownByCommonDelta()
        {
            // Since this override and CalculateCommonDeltaAndShiftAllUp both set the delta to 0,
            // the subtraction in FormatValueByState is skipped after either call.
            commonDeltaPanelOne = 0;
        }

        /// <summary>
        /// Виставляє спільну дельту на 0
        /// </summary>
        public override void CalculateCommonDeltaAndShiftAllUp()
        {
                commonDeltaPanelOne = 0;
        }

        /// <summary>
        /// Виконується при натисканні на контестому меню для перемикання лінійної та логарифмічної шкали
        /// </summary>
        private void scaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The growth method and the model inputs are captured before the rescale and redraw.
            // They are then written back, so the model is rebuilt from the values the user had
            // before the toggle.
            bool itIsLeastSquaresGrowth = descriptionOfGrowthRate == "Least Squares Growth";
            bool itIsMarketImpliedGrowth = descriptionOfGrowthRate == "Market Implied Growth";
            double forward = Month12_Forward_Estimate;
            double tempGrowthRate = GrowthRate;
            // This is a toggle. The menu text is set to name the scale the next click will switch
            // to.
            if (GetScale() == TypeOfScale.isLinear)
            {
                SetScale(topChart, TypeOfScale.isLogarithmic10, true, true, true, false, 1);
                scaleToolStripMenuItem.Text = "Linear Scale";
            }
            else
            {
                SetScale(topChart, TypeOfScale.isLinear, true, true, true, false, 1);
                scaleToolStripMenuItem.Text = "Log Scale";
            }
            DoDisplay();
            Month12_Forward_Estimate = forward;
            GrowthRate = tempGrowthRate;
            // The rebuild passes false, so the message about growth rates above 75% is not shown
            // for a scale change.
            UpdateModelByNewDefinitions(false);
            // If a named growth method was in use before the toggle, it is applied again to the
            // rebuilt model.
            if (itIsLeastSquaresGrowth)
            {
                SetLeastSquaresGrowth();
            }
            else if (itIsMarketImpliedGrowth)
            {
                SetMarketImpliedGrowth();
            }
        }
        /// <summary>
        /// Форматує значення по осей в лог вигляді
        /// </summary>
        /// <param name="e">
        /// Події осей.</param>
        public override void ReFormatLabel(GetAxisDrawLabelEventArgs e, double commonDelta)
        {
            string oldText = e.Text;
            // The label is left unchanged when the delta is NaN, when the text is empty, or when
            // it reads "Value" or "Performance".
            if (Double.IsNaN(commonDelta)) return;     
            if (oldText.Length == 0 || oldText == "Value" || oldText == "Performance") return;

            // The number of digits after the decimal point decides the output format, counting up
            // to a '%' if there is one. For example, "12.5%" gives 4-2-1 = 1 digit, so "#0.0" is
            // used. "3.25" gives 2 digits, so "#,##0.#0" is used. Text with no point uses "#,##0".
            int indexOfPercentKoef = oldText.IndexOf('%');
            int indexOfPeriodKoef = oldText.IndexOf('.');
            string format = "#,##0";
            double resultTextDouble;
            if (indexOfPeriodKoef != -1)
            {
                int trueLenth = (indexOfPercentKoef == -1) ? (oldText.Length - indexOfPeriodKoef - 1) : (indexOfPercentKoef - indexOfPeriodKoef - 1);
                if (trueLenth == 1)
                {
                    format = "#0.0";
                }
                else
                {
                    format = "#,##0.#0";
                }
            }

            resultTextDouble = 0;
            if (indexOfPercentKoef != -1)
            {
                // A percent label is cut at '%' and divided by 100. The delta can then be taken
                // off in fractional form, and the result is multiplied back by 100 below. For
                // example, "12.5%" with a delta of 0 gives 0.125, which shows as "12.5%" again.
                oldText = oldText.Substring(0, indexOfPercentKoef);
                if (Double.TryParse(oldText, out resultTextDouble))
                {
                    if (commonDelta > 0)
                    {
                        resultTextDouble = (Convert.ToDouble(oldText) / 100 - (commonDelta + standardDelta));
                    }
                    else
                    {
                        resultTextDouble = (Convert.ToDouble(oldText) / 100);
                    }
                }
                else
                {
                    // If the text before '%' isn't numeric, it is written back with the '%' and
                    // anything after it removed.
                    e.Text = oldText;
                    return;
                }
            }
            else
            {
                if (Double.TryParse(oldText, out resultTextDouble))
                {
                    if (commonDelta > 0)
                    {
                        // With a positive delta, the delta sum is subtracted from the label value,
                        // matching FormatValueByState for the point values.
                        resultTextDouble = (Convert.ToDouble(oldText) - (commonDelta + standardDelta));
                    }
                    else
                    {
                        resultTextDouble = Convert.ToDouble(oldText);
                    }
                }
                else
                {
                    e.Text = oldText;
                    return;
                }
            }
            if (indexOfPercentKoef != -1)
            {
                e.Text = string.Format("{0}%",((double)(resultTextDouble * 100)).ToString(format));
            }
            else
            {
                e.Text = resultTextDouble.ToString(format);
            }
        }
        #endregion

        #region Chart events

        /// <summary>
        /// Виконується при натисканні на чарті чтобы переставити кнтестне меню чтобі воно не було активимо 
        /// </summary>
        private void topChart_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressing on the chart makes every context-menu item visible again and resets opacity
            // and shadow. The Opening handler then hides whichever items do not apply.
            contextMenuStripChart.Opacity = 100;
            contextMenuStripChart.DropShadowEnabled = false;
            for (int i = 0; i < this.contextMenuStripChart.Items.Count; i++)
            {
                this.contextMenuStripChart.Items[i].Visible = true;
            }
        }
        /// <summary>
        /// Виконується для того щоб відкрити за потрібним меню згідно прапоцю і типу курсора
        /// </summary>
        private void displayShortContMenu(BaseHolderControl.ShortMenu shortMenu, Steema.TeeChart.TChart chart, ToolBase tool)
        {
            // Positioning and showing the menu for the given short-menu kind, chart and tool is
            // left to the shared helper.
            CommonFunctions.CalculateShortContMenuPosAndShow(contextMenuStripChart, shortMenu, chart, tool, this);
        }

        /// <summary>
        /// Виконується при натисканні на контестому меню для вкл вимкну подачі загаловку 
        /// </summary>
        private void headerToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // Showing or hiding the header changes the chart layout, so the axis labels are
            // corrected and the model control is moved to the new axis corner.
            topChart.Header.Visible = headerToolStripMenuItem.Checked;
            CorrectAxesLebels();
            SetModelManageOnThePlace();
        }
        /// <summary>
        /// Виконується при натисканні на контестому меню для вкл вимкну подачі легенд 
        /// </summary>
        private void legendToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            topChart.Legend.Visible = legendToolStripMenuItem.Checked;
            SetModelManageOnThePlace();
        }
        /// <summary>
        /// Виконується при натисканні на контестому меню для вкл вимкну подачі легенд 
        /// </summary>
        private void bottomLegend90ToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // Bottom axis labels are turned to 90 degrees when checked and shown flat otherwise.
            // The model control is then moved again.
            topChart.Axes.Bottom.Labels.Angle = bottomLegend90ToolStripMenuItem.Checked ? 90 : 0;
            SetModelManageOnThePlace();
        }
        /// <summary>
        /// Виконується перед відкриттям контестового меню для того щоб правдоподібно звісти його закривання.
        /// </summary>
        private void contextMenuStripChart_Opening(object sender, CancelEventArgs e)
        {
            // The menu does not open at all while the toolbar is hidden.
            if (!ToolbarsManager.Visible)
            {
                e.Cancel = true;
                return;
            }
            ContextMenuStrip cms = sender as ContextMenuStrip;

            if (cms != null)
            {
                CommonFunctions.CorrectDropDownDirection(cms);
            }
            // Items are matched by their Text, so renaming "View", "Display Data" or "Zoom" stops
            // this logic from finding them.
            for (int i = 0; i < this.contextMenuStripChart.Items.Count; i++)
            {
                if (this.contextMenuStripChart.Items[i].Text == "View")
                {
                    // "View" is shown only when the holder is part of a report. Its first three
                    // sub-items are then synced to the chart's actual state: header shown, legend
                    // shown, and bottom labels at 90 degrees.
                    this.contextMenuStripChart.Items[i].Visible = whoI == BaseHolderControl.whoIam.partOfReport ? true : false;
                    if (whoI == BaseHolderControl.whoIam.partOfReport)
                    {
                        ((ToolStripMenuItem)((ToolStripMenuItem)this.contextMenuStripChart.Items[i]).DropDownItems[0]).Checked = this.topChart.Header.Visible;
                        ((ToolStripMenuItem)((ToolStripMenuItem)this.contextMenuStripChart.Items[i]).DropDownItems[1]).Checked = this.topChart.Legend.Visible;
                        ((ToolStripMenuItem)((ToolStripMenuItem)this.contextMenuStripChart.Items[i]).DropDownItems[2]).Checked = (this.topChart.Axes.Bottom.Labels.Angle == 90) ? true : false;
                        this.contextMenuStripChart.Items["toolStripSeparator1"].Visible = false;
                    }
                }
                else if (this.contextMenuStripChart.Items[i].Text == "Display Data")
                {
                    ToolStripMenuItem tempItem = (ToolStripMenuItem)this.contextMenuStripChart.Items[i];
                    // "Display Data" is hidden in a report and in a custom view at design time.
                    // "Zoom" is hidden only in a report.
                    tempItem.Visible = ((whoI == BaseHolderControl.whoIam.partOfReport) || (whoI == BaseHolderControl.whoIam.partOfCustomViewOnDesignTime)) ? false : true;
                }
                else if (this.contextMenuStripChart.Items[i].Text == "Zoom")
                {
                    ToolStripMenuItem tempItem = (ToolStripMenuItem)this.contextMenuStripChart.Items[i];
                    tempItem.Visible = (whoI == BaseHolderControl.whoIam.partOfReport) ? false : true;
                }
            }
        }
        #endregion

        /// <summary>
        /// The last mouse position on the chart is kept here because the AddLine methods use it to
        /// pick the point for statistics.
        /// </summary>
        private void topChart_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            locationOfMouseInChart = e.Location;
        }
        /// <summary>
        /// Формує повідомлення для лінії під курсором
        /// </summary>
        private void AddLine1()
        {
            // Statistics are filled only for an active series, taken at the last recorded mouse
            // position.
            if (!this.line1.Active)  return;
            seriesStatistics.FillStatisticsInfoToSpread(topChart, line1, false, false, context, locationOfMouseInChart);
                    
        }

       
        /// <summary>
        /// Формує повідомлення для лінії під курсором
        /// </summary>
        private void AddLine3()
        {
            if (!this.line3.Active) return;
            seriesStatistics.FillStatisticsInfoToSpread(topChart, line3, false, false, context, locationOfMouseInChart);
        }
           
        /// <summary>
        /// Формує повідомлення для лінії під курсором
        /// </summary>
        private void AddLine7()
        {
            if (!this.line7.Active) return;
            seriesStatistics.FillStatisticsInfoToSpread(topChart, line7, false, false, context, locationOfMouseInChart);
        }

        /// <summary>
        /// При малюванні контекст меню будуть іншіх кольорів
        /// </summary>
        private void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
        {
            // Drawing is handed to the shared helper so the tooltips look like the application's
            // others.
            CommonFunctions.DrawToolTip(e);
        }
        /// <summary>
        /// Слідкує щоб модель не виходила за осі чарта при зміні його розмірів
        /// </summary>
        private void topPanel_Resize(object sender, EventArgs e)
        {
            ((Control)topChart).Invalidate(true);
            // The chart and its child controls are redrawn, and then the model control is moved to
            // match the new axis positions.
            SetModelManageOnThePlace();
        }
        #region for Model
        /// <summary>
        /// Корректуе положение Model Manage On The Place
        /// </summary>
        private void SetModelManageOnThePlace()
        {
            // Repositioning is skipped when this holder sits in a custom view whose holder is part
            // of a report.
            if ((whoI == BaseHolderControl.whoIam.partOfCustomView) && (customHolder != null) && (customHolder.whoI == BaseHolderControl.whoIam.partOfReport))
            {
                return;
            }
            // Refresh runs first so that the axis positions read below reflect the current layout.
            // The control is then placed 50 pixels left of the right axis and 44 pixels above the
            // bottom axis.
            this.topChart.Refresh();
            Point bottomRight = new Point(topChart.Axes.Right.Position, topChart.Axes.Bottom.Position);
            modelManageUserControl1.Left = bottomRight.X - 50;
            modelManageUserControl1.Top = bottomRight.Y - 44;
        }
        /// <summary>
        /// Переносить модел в покупку або продажу
        /// </summary>
        private void MoveModel()
        {
            // The model is changed only when there is enough data: line5 or line7 must be active
            // with more than one point.
            if ((line6.Active && line6.XValues.Count > 0 && line5.Active && line5.XValues.Count > 1) || (line5.Active && line5.XValues.Count > 1) || (line7.Active && line7.XValues.Count > 1))
            {
                // Clicks are told apart by their position inside the model control. For X 12–30
                // and Y 0–11, the forward estimate goes up by 0.01. A non-positive estimate jumps
                // straight to 0.2 instead. Either way, automatic recalculation from the house and
                // mean estimates is turned off.
                if (mouseIn.X >= 12 && mouseIn.X <= 30 && mouseIn.Y >= 0 && mouseIn.Y <= 11)
                {
                    if (Month12_Forward_Estimate <= 0)
                    {
                        Month12_Forward_Estimate = 0.2;
                    }
                    else
                    {
                        Month12_Forward_Estimate += 0.01;
                    }
                    recalculateMonth12ForwardEstimateByHouseEstimate = false;
                    recalculateMonth12ForwardEstimateByMeanEstimate = false;
                }
                else if (mouseIn.X >= 14 && mouseIn.X <= 30 && mouseIn.Y >= 30 && mouseIn.Y <= 41)
                {
                    recalculateMonth12ForwardEstimateByHouseEstimate = false;
                    recalculateMonth12ForwardEstimateByMeanEstimate = false;
                    // For X 14–30 and Y 30–41, the estimate goes down by 0.01 only while it is
                    // above 0.1. For example, 0.15 becomes 0.14, while 0.1 stays 0.1. A negative
                    // estimate is set to 0.01.
                    if (Month12_Forward_Estimate - 0.1 > 0)
                    {
                        Month12_Forward_Estimate -= 0.01;
                    }
                    else
                    {
                        if (Month12_Forward_Estimate < 0)
                        {
                            Month12_Forward_Estimate = 0.01;
                        }
                    }
                    
                }
                else if (mouseIn.X >= 0 && mouseIn.X <= 12 && mouseIn.Y >= 15 && mouseIn.Y <= 30)
                {
                    // For Y 15–30, a click at X 0–12 lowers the growth rate by 0.1 and a click at
                    // X 31–41 raises it. Either way the named growth method is cleared, so it is
                    // not applied again later.
                    GrowthRate -= 0.10;
                    descriptionOfGrowthRate = String.Empty;
                }
                else if (mouseIn.X >= 31 && mouseIn.X <= 41 && mouseIn.Y >= 15 && mouseIn.Y <= 30)
                {
                    GrowthRate += 0.1;
                    descriptionOfGrowthRate = String.Empty;
                }
                // The flag is set before the cap. For example, 74.95 plus 0.1 gives 75.05, so the
                // flag becomes false and the rate is set to 75.01. From 75.01, one decrease gives
                // 74.91 and the flag becomes true again.
                GrowthRateLessOrEqualThen75 = GrowthRate < 75 ? true : false;
                if (GrowthRate >= 75)
                {
                    GrowthRate = 75.01;
                }
                
                // After the model is rebuilt, the chart's scaling is corrected and the user model
                // is stored.
                UpdateModelByNewDefinitions(true);
                CorrectTopAndBottomScalingAndSetResizeAndBeforePaintEvents(topChart, frequencyMain);
                SetUserModel();
            }
        }

        /// <summary>
        /// Пересчитывается модель по текущим опредениям
        /// </summary>
        /// <param name="doMessage">Нужно ли показывать сообщения</param>
        private void UpdateModelByNewDefinitions(bool doMessage)
        {
            // Nothing is recalculated unless the forward estimate is positive.
            Month12Plus = (Month12_Forward_Estimate > 0) ? true : false;
            if (Month12Plus)
            {
                this.topChart.SuspendLayout();
                // The model is always calculated on a linear scale. A log scale is switched off
                // for the calculation and put back afterwards.
                bool itIsLog = GetScale() == TypeOfScale.isLogarithmic10 ? true : false;
                if (itIsLog)
                {
                    SetScale(topChart, TypeOfScale.isLinear, true, true, true, false, 1);  
                }
                // The lagging state is copied before the first shift. The shift back after
                // FillModelEarningsTendency therefore depends on the state from before that first
                // shift.
                bool itIsLagging_ = itIsLagging;
                if (itIsLagging)
                {
                    MoveAllByYear();
                }
                FillModelEarningsTendency(doMessage);
                if (itIsLagging_)
                {
                    MoveAllByYear();
                }
                if (itIsLog)
                {
                    SetScale(topChart, TypeOfScale.isLogarithmic10, true, true, true, false, 1);  
                }
                // Above 75% growth, line12 is deactivated. The warning is shown only when the
                // caller asked for messages and supressMessage is off.
                if (!GrowthRateLessOrEqualThen75)
                {
                    line12.Active = false;
                }
                this.topChart.ResumeLayout(true);
                topChart.Invalidate();
                topChart.Select();
                this.modelManageUserControl1.Select();
                // Each rebuild marks the model as modified. GoToLastSavedState clears this mark
                // again.
                this.modelHasBeenModified = true;

                if (!GrowthRateLessOrEqualThen75)
                {
                    if (doMessage)
                    {
                        if (!supressMessage)
                        {
                            MessageBox.Show("Normalized Earnings Trend line will not display\r\n     when Model EPS Growth Rate > 75%.", "LANSARO", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Івент на клік по Model Manage
        /// </summary>
        private void modelManageUserControl1_ModelMouseClick(object sender, MouseEventArgs e)
        {
            mouseIn = new Point(e.X, e.Y);
            // A click at X 12–30 and Y 12–30 restores the last saved model. Every other position
            // goes to MoveModel, which handles the remaining hit areas.
            if (mouseIn.X >= 12 && mouseIn.X <= 30 && mouseIn.Y >= 12 && mouseIn.Y <= 30)
            {
                GoToLastSavedState();
            }
            else
            {
                MoveModel();
            }
        }
        /// <summary>
        /// Повернення в останнє збереження
        /// </summary>
        private void GoToLastSavedState()
        {
            // Several flags are reset before restoring: lagging is turned on, the modified mark is
            // cleared, first-display mode is set and the growth method is cleared. The restored
            // definitions and existsCustomValues then drive a full redraw.
            itIsLagging = true;
            modelHasBeenModified = false;
            firstDisplay = true;
            descriptionOfGrowthRate = String.Empty;
            RestoreValuationModelDefinition(true); // Восстановить первоначальное состояние определений модели
            this.userModel = existsCustomValues;
            CorrectHeaderLineOne();
            DoDisplay();
        }
        #endregion

        #region For events of spread container
        /// <summary>
        /// При зміні розпершрів панели з таблицею змінюється масштаб таблиці
        /// </summary>
        private void bottomPanel_Resize(object sender, EventArgs e)
        {
            // The table's natural size is measured as the sum of column widths plus 5 and the sum
            // of row heights. It is then scaled by k.
            int spreadCalculateWeight = 0;
            int spreadCalculateHeight = 0;
            for (int i = 0; i < fpSpread1.Sheets[0].ColumnCount; i++)
            {
                spreadCalculateWeight = spreadCalculateWeight + (int)fpSpread1.Sheets[0].Columns[i].Width;
            }
            // спред займает весь клиентский регион -> фпринсвойство контрол занифает практически всю его поверхноитсть -->
            //  -->нужно добавить для того чтобы линии ограничивающие прорисованой 
            spreadCalculateWeight = spreadCalculateWeight  + 5;
            for (int i = 0; i < fpSpread1.Sheets[0].RowCount; i++)
            {
                spreadCalculateHeight = spreadCalculateHeight + (int)fpSpread1.Sheets[0].Rows[i].Height;
            }
            Rectangle oldBounds = ((Control)fpSpread1).Bounds;

            Rectangle bottomPanelTableClientRectangle = this.bottomPanelTable.ClientRectangle;

            double k = 1;
            double deltaH = 0;
            double deltaW = 0;

            // k is based on how much the panel has grown or shrunk compared with startW and
            // startH. For 400x200 growing to 600x300, both deltas are 0.5, so k is 1.5. For
            // 600x150, the height shrinks by 0.25, so k is 0.75. For 300x100, the larger shrink of
            // 0.5 wins, so k is 0.5. If either delta is exactly 0, no branch applies and k stays
            // 1.
            deltaH = ((double)(bottomPanelTableClientRectangle.Height - startH) / (double)startH);
            deltaW = ((double)(bottomPanelTableClientRectangle.Width - startW) / (double)startW);

            if (deltaH > 0 && deltaW > 0)
            {
                k = k + Math.Min(deltaH, deltaW);
            }
            else if (deltaH > 0 && deltaW < 0)
            {
                k = k + deltaW;
            }
            else if (deltaH < 0 && deltaW > 0)
            {
                k = k + deltaH;
            }
            else if (deltaH < 0 && deltaW < 0)
            {
                k = k - Math.Max(Math.Abs(deltaH), Math.Abs(deltaW));
            }

            // k is kept between 0.1 and 3.99, but a value of exactly 4 passes the check unchanged.
            if (k > 4)
            {
                k = 3.99;
            }
            else if (k < 0.1)
            {
                k = 0.1;
            }

            spreadCalculateWeight = (int)(spreadCalculateWeight * k);
            spreadCalculateHeight = (int)(spreadCalculateHeight * k);

            // The table is never made larger than the panel's client area.
            if (bottomPanelTableClientRectangle.Width < spreadCalculateWeight)
            {
                oldBounds.Width = bottomPanelTableClientRectangle.Width;
            }
            else
            {
                oldBounds.Width = spreadCalculateWeight;
            }
            if (bottomPanelTableClientRectangle.Height < spreadCalculateHeight)
            { 
                oldBounds.Height = bottomPanelTableClientRectangle.Height;
            }
            else
            {
                oldBounds.Height = spreadCalculateHeight;
            }

            fpSpread1.Bounds = oldBounds;

            // AllowUserZoom is true only while ZoomFactor is being set, and is false again
            // afterwards.
            fpSpread1.AllowUserZoom = true;
            fpSpread1.ZoomFactor = (float)k;
            fpSpread1.AllowUserZoom = false;
            // The table is centred in the panel. If the table is clamped to the panel size, the
            // offset is 0.
            fpSpread1.Left = (bottomPanelTableClientRectangle.Width - fpSpread1.Width) / 2;
            fpSpread1.Top = (bottomPanelTableClientRectangle.Height - fpSpread1.Height) / 2;
        }
        /// <summary>
        /// При зміні положення мишки на спліттері фіксується його положення
        /// </summary>
        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // The splitter position is saved as a fraction of the container height. For example, a
            // distance of 150 with a height of 600 is saved as 0.25.
            spliter1RelativePosition = ((double)this.splitContainer1.SplitterDistance) / (double)splitContainer1.Height;
        }
        /// <summary>
        /// При зміні розмірів відновлюється положення спліттера
        /// </summary>
        private void splitContainer1_Resize(object sender, EventArgs e)
        {
            // On resize the saved fraction is applied again, so 0.25 of a height of 800 gives 200.
            // This is skipped when the height is 26 or less, or when either panel is collapsed.
            if ((splitContainer1.Height > 26) && !splitContainer1.Panel1Collapsed && !splitContainer1.Panel2Collapsed)
            {
                splitContainer1.SplitterDistance = (int)(splitContainer1.Height * spliter1RelativePosition);
            }
        }
        #endregion
    }
}
