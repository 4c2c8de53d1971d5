/*
 * Builds the history request for the chosen fundamental metric, handles the base-date and
 * history-range menus, and keeps the chart cursor, value labels and data-display toggle in step
 * with a linked holder. FormatLocalRawTSRequest maps a state key to overlay codes and series
 * names, sets shared chart fields along the way, and hands the lists to overlaysWrapper. The
 * history menu rewrites context.HistoryPeriod, derives the frequencies from it, saves and spreads
 * the context, then redraws with DoDisplay. Cursor and display-data changes are forwarded to
 * customHolder with an itIsInitiatorOf... flag raised around the call, so the echo coming back
 * returns early instead of looping.
 */
#region

using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using DorteRo.BaseControls;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;

#endregion

namespace DorteRo.PriceActions.FundamentalHistory
{
    public partial class FundamentalHistoryLevelHolderEx : BaseHolderControl
    {
        /// <summary>
        /// Returns the string from overlaysWrapper.PrepareRawTSRequest and, as side effects, sets
        /// needConsensusLine, existQuarterly, originalLine, typeOfScale, the scale menu text and
        /// the annotation. Only needConsensusLine and stockOvlDescription are reset first; the
        /// other fields keep their previous values for any case that does not set them. An
        /// unmatched key leaves both lists null, leaves the annotation untouched, and still passes
        /// the nulls to PrepareRawTSRequest.
        /// </summary>
        private string FormatLocalRawTSRequest(string initStateKey)
        {
            string[] ovlsLst = null;
            string[] sidesLst = null;

            string rawTSRequest = null;

            // Reset here so a key without a consensus series ends up false and the previous key's
            // description is not reused.
            needConsensusLine = false;
            stockOvlDescription = null;

            switch (initStateKey)
            {
                // The two arrays line up by position: the first overlay code goes with the metric
                // key, the second with consensusName, which is why needConsensusLine is set
                // whenever a second entry is present.
                case ("SizeRevenueTTM"):
                    ovlsLst = new[] {"755", "756"};
                    sidesLst = new[] {initStateKey, consensusName};
                    needConsensusLine = true;
                    existQuarterly = true;
                    originalLine = KeyStatsCommonRequest.OriginalLine.TTM;
                    typeOfScale = TypeOfScale.isLogarithmicE;
                    // The menu item offers the scale that is not in use, so selecting a
                    // logarithmic scale makes it read "Linear Scale".
                    scaleToolStripMenuItem.Text = "Linear Scale";
                    break;

                case ("SizeEBITTTM"):
                    ovlsLst = new[] {"757", "770"};
                    sidesLst = new[] {initStateKey, consensusName};
                    needConsensusLine = true;
                    existQuarterly = true;
                    originalLine = KeyStatsCommonRequest.OriginalLine.TTM;
                    typeOfScale = TypeOfScale.isLogarithmicE;
                    scaleToolStripMenuItem.Text = "Linear Scale";
                    break;

                case ("SizeEBITDATTM"):
                    ovlsLst = new[] {"758", "771"};
                    sidesLst = new[] {initStateKey, consensusName};
                    needConsensusLine = true;
                    existQuarterly = true;
                    originalLine = KeyStatsCommonRequest.OriginalLine.TTM;
                    typeOfScale = TypeOfScale.isLogarithmicE;
                    scaleToolStripMenuItem.Text = "Linear Scale";
                    break;

                case ("SizeCashFlow"):
                    ovlsLst = new[] {"759", "772"};
                    sidesLst = new[] {initStateKey, consensusName};
                    needConsensusLine = true;
                    existQuarterly = true;
                    originalLine = KeyStatsCommonRequest.OriginalLine.Annual;
                    typeOfScale = TypeOfScale.isLogarithmicE;
                    scaleToolStripMenuItem.Text = "Linear Scale";
                    break;

                case ("SizeFreeCashFlow"):
                // Both spellings of the key, with and without the trailing space, select the same
                // two overlays.
                case ("SizeFreeCashFlow "):
                    ovlsLst = new[] {"760", "773"};
                    sidesLst = new[] {initStateKey, consensusName};
                    needConsensusLine = true;
                    existQuarterly = true;
                    originalLine = KeyStatsCommonRequest.OriginalLine.Annual;
                    typeOfScale = TypeOfScale.isLogarithmicE;
                    scaleToolStripMenuItem.Text = "Linear Scale";
                    break;

                case ("SizeFreeCashFlowAdjusted"):
                    ovlsLst = new[] {"925"};
                    sidesLst = new[] {initStateKey};
                    needConsensusLine = false;
                    existQuarterly = false;
                    originalLine = KeyStatsCommonRequest.OriginalLine.TTM;
                    typeOfScale = TypeOfScale.isLogarithmicE;
                    scaleToolStripMenuItem.Text = "Linear Scale";
                    break;

                // Neither existQuarterly nor originalLine is set here, so both keep whatever the
                // previously requested key left in them.
                case ("SizeBookValueTTM"):
                    ovlsLst = new[] {"761", "774"};
                    sidesLst = new[] {initStateKey, consensusName};
                    needConsensusLine = true;
                    typeOfScale = TypeOfScale.isLogarithmicE;
                    scaleToolStripMenuItem.Text = "Linear Scale";
                    break;

                case ("SizeTotalDebtTTM"):
                    ovlsLst = new[] {"762", "775"};
                    sidesLst = new[] {initStateKey, consensusName};
                    needConsensusLine = true;
                    typeOfScale = TypeOfScale.isLogarithmicE;
                    scaleToolStripMenuItem.Text = "Linear Scale";
                    break;

                case ("SizeCapitalExpenditures"):
                    ovlsLst = new[] {"820"};
                    sidesLst = new[] {initStateKey};
                    needConsensusLine = false;
                    typeOfScale = TypeOfScale.isLogarithmicE;
                    scaleToolStripMenuItem.Text = "Linear Scale";
                    break;

                case ("SizeDepreciationAndAmortization"):
                    ovlsLst = new[] {"821"};
                    sidesLst = new[] {initStateKey};
                    needConsensusLine = false;
                    typeOfScale = TypeOfScale.isLogarithmicE;
                    scaleToolStripMenuItem.Text = "Linear Scale";
                    break;

                //!!!!!!! per share

                case ("EPSBNRI"):
                    // Per-share keys do not touch typeOfScale or the scale menu text, so the scale
                    // chosen for an earlier key stays in effect.
                    ovlsLst = new[] {"740"};
                    sidesLst = new[] {initStateKey};
                    existQuarterly = true;
                    originalLine = KeyStatsCommonRequest.OriginalLine.TTM;
                    break;

                case ("EPSF12M"):
                    ovlsLst = new[] {"919"};
                    sidesLst = new[] {initStateKey};
                    existQuarterly = true;
                    originalLine = KeyStatsCommonRequest.OriginalLine.TTM;
                    break;

                case ("EPSGAAP"):
                    ovlsLst = new[] {"763", "783"};
                    sidesLst = new[] {initStateKey, consensusName};
                    needConsensusLine = true;
                    existQuarterly = true;
                    originalLine = KeyStatsCommonRequest.OriginalLine.TTM;
                    break;

                case ("UnleveredFreeCashFlowPerShare"):
                    ovlsLst = new[] {"935"};
                    sidesLst = new[] {initStateKey};
                    break;

                case ("BookValueperShare"):
                    ovlsLst = new[] {"713", "784"};
                    sidesLst = new[] {initStateKey, consensusName};
                    needConsensusLine = true;
                    break;

                case ("FreeCashFlowperShare"):
                    ovlsLst = new[] {"712", "785"};
                    sidesLst = new[] {initStateKey, consensusName};
                    needConsensusLine = true;
                    existQuarterly = true;
                    originalLine = KeyStatsCommonRequest.OriginalLine.Annual;
                    break;

                case ("FreeCashFlowAdjustedperShare"):
                    ovlsLst = new[] {"926"};
                    sidesLst = new[] {initStateKey};
                    needConsensusLine = false;
                    existQuarterly = false;
                    originalLine = KeyStatsCommonRequest.OriginalLine.TTM;
                    break;

                case ("DividendperShare"):
                    ovlsLst = new[] {"701"};
                    sidesLst = new[] {initStateKey};
                    break;

                case ("EnterpriseValueperShare"):
                    ovlsLst = new[] {"716"};
                    sidesLst = new[] {initStateKey};
                    break;

                case ("EBITDAperShare"):
                    ovlsLst = new[] {"717", "793"};
                    sidesLst = new[] {initStateKey, consensusName};
                    needConsensusLine = true;
                    existQuarterly = true;
                    originalLine = KeyStatsCommonRequest.OriginalLine.TTM;
                    break;

                case ("RevenueperShare"):
                    ovlsLst = new[] {"711", "792"};
                    sidesLst = new[] {initStateKey, consensusName};
                    needConsensusLine = true;
                    originalLine = KeyStatsCommonRequest.OriginalLine.TTM;
                    existQuarterly = true;
                    break;

                case ("CashFlowperShare"):
                    ovlsLst = new[] {"808"};
                    sidesLst = new[] {initStateKey};
                    break;

                case ("CashFlowperShareF12M"):
                    ovlsLst = new[] {"843"};
                    sidesLst = new[] {initStateKey};
                    break;

                case ("NetCashShare"):
                    ovlsLst = new[] {"826"};
                    sidesLst = new[] {initStateKey};
                    break;

                case ("TangibleBookValueperShare"):
                    ovlsLst = new[] {"819"};
                    sidesLst = new[] {initStateKey};
                    break;

                case ("SizeNetDebt"):
                    ovlsLst = new[] {"1036"};
                    sidesLst = new[] {initStateKey};
                    typeOfScale = TypeOfScale.isLogarithmicE;
                    scaleToolStripMenuItem.Text = "Linear Scale";
                    break;

                case ("SizeTotalDebt"):
                    ovlsLst = new[] {"1037"};
                    sidesLst = new[] {initStateKey};
                    typeOfScale = TypeOfScale.isLogarithmicE;
                    scaleToolStripMenuItem.Text = "Linear Scale";
                    break;

                case ("SizeSalesEmployees"):
                    ovlsLst = new[] {"1248"};
                    sidesLst = new[] {initStateKey};
                    typeOfScale = TypeOfScale.isLogarithmicE;
                    scaleToolStripMenuItem.Text = "Linear Scale";
                    break;

                case ("SizeSharesOutstanding"):
                    ovlsLst = new[] {"741"};
                    sidesLst = new[] {initStateKey};
                    typeOfScale = TypeOfScale.isLogarithmicE;
                    scaleToolStripMenuItem.Text = "Linear Scale";
                    break;

                case ("SizeMarketCapitalization"):
                    ovlsLst = new[] {"1038"};
                    sidesLst = new[] {initStateKey};
                    typeOfScale = TypeOfScale.isLogarithmicE;
                    scaleToolStripMenuItem.Text = "Linear Scale";
                    break;

                case ("SizeCashAndCashEquivalents"):
                    ovlsLst = new[] {"921"};
                    sidesLst = new[] {initStateKey};
                    typeOfScale = TypeOfScale.isLogarithmicE;
                    scaleToolStripMenuItem.Text = "Linear Scale";
                    break;
            }

            // Only the first overlay code's description is looked up; it labels the annotation
            // whether or not a consensus code follows.
            if (ovlsLst != null && ovlsLst.Length >= 1)
            {
                stockOvlDescription = CommonFunctions.GetStockOvlDescription(ovlsLst[0]);

                if (stockOvlDescription != null)
                {
                    // Each tab-separated piece becomes one annotation line, so a description
                    // "A\tB" is shown as two lines, "A" and "B".
                    string[] maxLength = stockOvlDescription.Split('\t');
                    annotation1.Shape.Lines = maxLength;
                }
                else
                {
                    // Without a description the annotation text is cleared, so no text from an
                    // earlier key stays visible.
                    annotation1.Text = string.Empty;
                }
            }

            rawTSRequest = overlaysWrapper.PrepareRawTSRequest(ovlsLst, sidesLst, initStateKey, context, null);

            return rawTSRequest;
        }

        /// <summary>
        /// Opens the base-date dialog preset to the current baseDate and limited to
        /// minDate..maxDate. On OK only the date part is kept and the chart is redrawn; on Cancel
        /// nothing changes.
        /// </summary>
        public void setBaseDateToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            SetBaseDate setBaseDate = new SetBaseDate();

            setBaseDate.dateTimePickerFrom.Value = baseDate;
            setBaseDate.dateTimePickerFrom.MinDate = minDate;
            setBaseDate.dateTimePickerFrom.MaxDate = maxDate;

            if (setBaseDate.ShowDialog() == DialogResult.OK)
            {
                baseDate = setBaseDate.dateTimePickerFrom.Value.Date;

                DoDisplay();
            }
        }

        /// <summary>
        /// Frequency is derived solely from the context.HistoryPeriod string through
        /// CommonFunctions.GetFrequencyByInterval and cast to the request enum, so HistoryPeriod
        /// must already hold the new range when this runs.
        /// </summary>
        private void SetSetingsByDaysIntervalFrequency(int countOfDays)
        {
            frequencyMain = (KeyStatsCommonRequest.Frequency) CommonFunctions.GetFrequencyByInterval(context.HistoryPeriod);
        }

        /// <summary>
        /// Handles every history-range menu item, reading the range from the item's string Tag.
        /// Preset tags are written straight into context.HistoryPeriod; "custom" is written only
        /// after its dialog is confirmed, and cancelling returns before anything is changed.
        /// Afterwards the frequencies, context, check marks, baseDate and endDate are updated, the
        /// chart is redrawn, and the new interval is pushed to customHolder.
        /// </summary>
        public void setHistoryBaseDateToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            DateTime maxDateTmp;
            DateTime grayMaxDate = DateTime.Today;
           
            var toolStripMenuItemForHistory = sender as ToolStripMenuItem;
            if (toolStripMenuItemForHistory != null)
            {
                maxDateTmp = DateTime.Today;
                // Both Tag casts require a string Tag; any other type throws InvalidCastException.
                if ((string) toolStripMenuItemForHistory.Tag != "custom")
                {
                    context.HistoryPeriod = (string) toolStripMenuItemForHistory.Tag;
                }

                // Start date used when a tag matches no case that sets it; the default case
                // overwrites it with a ten-year start.
                var minDateTmp = ConstantsHolder.standardMinimumDate;
                string hintForHistory = (string) toolStripMenuItemForHistory.Tag;
                switch (hintForHistory)
                {
                    // Preset ranges count back from today. AddMonths and AddYears clamp to the
                    // month's length, so on day 31 "month1" into a 30-day month lands on day 30.
                    case "month1":
                        minDateTmp = grayMaxDate.AddMonths(-1);
                        break;
                    case "month3":
                        minDateTmp = grayMaxDate.AddMonths(-3);
                        break;
                    case "month6":
                        minDateTmp = grayMaxDate.AddMonths(-6);
                        break;
                    case "year1":
                        minDateTmp = grayMaxDate.AddYears(-1);
                        break;
                    case "year2":
                        minDateTmp = grayMaxDate.AddYears(-2);
                        break;
                    case "year3":
                        minDateTmp = grayMaxDate.AddYears(-3);

                        break;
                    case "year5":
                        minDateTmp = grayMaxDate.AddYears(-5);
                        break;
                    case "year10":
                        minDateTmp = grayMaxDate.AddYears(-10);
                        break;
                    case "year15":
                        minDateTmp = grayMaxDate.AddYears(-15);
                        break;
                    case "year20":
                        minDateTmp = grayMaxDate.AddYears(-20);
                        break;
                    case "year25":
                        minDateTmp = grayMaxDate.AddYears(-25);
                        break;
                    case "year30":
                        minDateTmp = grayMaxDate.AddYears(-30);
                        break;
                    case "max":
                        minDateTmp = ConstantsHolder.standardCustomMinimumDate;
                        break;
                    case "custom":
                        // The From picker starts at the left edge of the visible chart (the bottom
                        // axis minimum converted from a chart date value) and the To picker at
                        // endDate; RestoreCustomHistoryInterval then gets a chance to refill the
                        // dialog from the saved interval in context.
                        SetBaseDate setBaseDate = new SetBaseDate();

                        setBaseDate.dateTimePickerFrom.Value = Utils.DateTime(topChart.Axes.Bottom.MinXValue);
                        setBaseDate.dateTimePickerFrom.MaxDate = maxDate;
                        setBaseDate.dateTimePickerFrom.MinDate = ConstantsHolder.standardCustomMinimumDate;

                        setBaseDate.dateTimePickerTo.Value = endDate;
                        setBaseDate.dateTimePickerTo.MaxDate = DateTime.Today;
                        // The To picker cannot go earlier than one month after the earliest
                        // allowed From date.
                        setBaseDate.dateTimePickerTo.MinDate = ConstantsHolder.standardCustomMinimumDate.AddMonths(1);

                        CommonFunctions.RestoreCustomHistoryInterval(setBaseDate, context);

                        if (setBaseDate.ShowDialog() == DialogResult.OK)
                        {
                            minDateTmp = setBaseDate.dateTimePickerFrom.Value.Date;
                            endDate = setBaseDate.dateTimePickerTo.Value.Date;

                            System.TimeSpan diff = DateTime.Now - minDateTmp;

                            // Stored as "start;end" with invariant MM/dd/yyyy dates. An end before
                            // today is stored as a fixed date ("MM/dd/yyyy;MM/dd/yyyy"); an end of
                            // today or later is stored as the literal "endDate"
                            // ("MM/dd/yyyy;endDate"), so the range keeps following the current
                            // day.
                            context.HistoryPeriod = minDateTmp.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + ";" +
                                                    (DateTime.Compare(DateTime.Today, endDate) > 0
                                                        ? endDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture)
                                                        : "endDate");
                            // saved to serialize
                            context.SaveCustomHistoryInterval = string.Copy(context.HistoryPeriod);
                            // customEndDate is true only when a fixed end date, not the "endDate"
                            // marker, was stored.
                            customEndDate = !context.HistoryPeriod.Contains("endDate");

                            SetSetingsByDaysIntervalFrequency((int) diff.TotalDays);
                        }
                        else
                        {
                            // Leaving on Cancel skips the check marks, frequency, context save and
                            // redraw; HistoryPeriod was not touched for "custom", so the previous
                            // range stays fully in place.
                            return;
                        }
                        break;
                    default:
                        // An unrecognised tag falls back to ten years back from today, with the
                        // day clamped to that month's length; a 29 February today becomes 28
                        // February ten years earlier, since that year is not a leap year.
                        context.HistoryPeriod = "YEAR10";
                        minDateTmp = new DateTime(DateTime.Now.Year - 10, DateTime.Now.Month,
                            DateTime.Now.Day <= DateTime.DaysInMonth(DateTime.Now.Year - 10, DateTime.Now.Month)
                                ? DateTime.Now.Day
                                : DateTime.DaysInMonth(DateTime.Now.Year - 10, DateTime.Now.Month));
                        break;
                }

                // Unchecks every item of the owning menu so only the clicked one ends up checked;
                // every item there must be a ToolStripMenuItem or the cast throws.
                for (int i = 0; i < toolStripMenuItemForHistory.Owner.Items.Count; i++)
                {
                    ((ToolStripMenuItem)toolStripMenuItemForHistory.Owner.Items[i]).Checked = false;
                }

                toolStripMenuItemForHistory.Checked = true;

                // All three frequencies restart from the one implied by the new period, discarding
                // any earlier per-series choice, and the "Q" toolbar tool has its tooltip and
                // small image set back to its quarterly appearance.
                frequencyMain = (KeyStatsCommonRequest.Frequency) CommonFunctions.GetFrequencyByInterval(context.HistoryPeriod);
                frequencyOriginal = frequencyMain;
                frequencyCompare = frequencyMain;
                
                ToolbarsManager.Toolbars[0].Tools["Q"].SharedProps.ToolTipText = "Quarterly";
                ToolbarsManager.Toolbars[0].Tools["Q"].SharedProps.AppearancesSmall.Appearance.Image = 13;
                
                // The context is saved and pushed to other contexts through executeManager before
                // the redraw, so other views pick up the same period.
                context.HistoryFrequency = frequencyMain;
                context.Save();
                mainForm.executeManager.UpdateAllContextByCurrent(context);

                // The base date moves to the start of the new range.
                baseDate = minDateTmp;

                // A custom range with a fixed end keeps endDate and customEndDate as set by the
                // dialog; every other period ends today and clears customEndDate.
                if (context.HistoryPeriod.Contains(";") && !context.HistoryPeriod.Contains(";endDate"))
                {
                }
                else
                {
                    endDate = DateTime.Today;
                    customEndDate = false;
                }

                // The regression line is switched off before the redraw and the regression and
                // statistics are recalculated after it, since both depend on the visible range.
                zrsDrawings.lineRegression.Active = false;

                DoDisplay();

                zrsDrawings.RefreshRegressionAndStatictic();

                if (customHolder != null)
                {
                    try
                    {
                        // The flag is true only while customHolder handles the new interval, and
                        // finally clears it even if that call throws.
                        itIsInitiatorOfUpdateHistoryInterval = true;
                        customHolder.UpdateHistoryInterval(context);
                    }
                    finally
                    {
                        itIsInitiatorOfUpdateHistoryInterval = false;
                    }
                }
            }
        }

        /// <summary>
        /// Switches the main and original frequencies to monthly; the compare frequency and context
        /// are left alone and no redraw is started here.
        /// </summary>
        public void monthlyToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            frequencyMain = KeyStatsCommonRequest.Frequency.monthly;
            frequencyOriginal = frequencyMain;
        }

        /// <summary>
        /// Moves this chart's cursor to a position sent by the linked holder. It returns at once
        /// when this holder raised the flag itself while forwarding, which stops the two holders
        /// bouncing the update between them. The Change handler is detached while the cursor is
        /// moved so setting XValue does not fire it, then called directly and reattached.
        /// </summary>
        public override void CursorChange(object sender, CursorChangeEventArgs e)
        {
            if (itIsInitiatorOfUpdateCursor == true)
            {
                return;
            }

            cursorTool1.Change -= cursorTool1_Change;

            cursorTool1.XValue = e.XValue;
            double tmprValue = double.NaN;
            if (topChart.Axes.Left.Visible == true)
            {
                // The cursor's Y goes to the middle of the visible vertical axis, left axis first;
                // a range of 10 to 30 gives 20. If neither axis is visible, the Y value is left as
                // it was.
                tmprValue = topChart.Axes.Left.Minimum + ((topChart.Axes.Left.Maximum - topChart.Axes.Left.Minimum) / 2);
            }
            else if (topChart.Axes.Right.Visible == true)
            {
                tmprValue = topChart.Axes.Right.Minimum +
                            ((topChart.Axes.Right.Maximum - topChart.Axes.Right.Minimum) / 2);
            }
            if (!double.IsNaN(tmprValue))
            {
                cursorTool1.YValue = tmprValue;
            }
            cursorTool1.Invalidate();
            // e.x is recalculated in this chart's own pixels, because the nearest-point lookups in
            // cursorTool1_Change use it and the linked chart's pixel positions differ.
            e.x = topChart.Axes.Bottom.CalcXPosValue(e.XValue);

            // The handler forwards to customHolder only when sender is a CursorTool; the linked
            // holder calls this method with a null sender, so the update is not sent back.
            cursorTool1_Change(sender, e);
            cursorTool1.Change += cursorTool1_Change;
        }

        /// <summary>
        /// Sets dataIsDisplayed to the opposite of value and then toggles, so the end state equals
        /// value: true becomes false, and the toggle turns it back to true. The null sender keeps
        /// the toggle from forwarding the change back to the linked holder.
        /// </summary>
        public override void SetDisplayData(bool value, BaseHolderControl holder)
        {
            if (itIsInitiatorOfUpdateDataIsDisplayed == true)
            {
                return;
            }

            dataIsDisplayed = !value;

            displayDataToolStripMenuItem_Clicked(null, null);
        }

        /// <summary>
        /// Toggles the data display. Hiding rebuilds the titles with InitTitles; showing calls
        /// buttonClose_Click. The menu text always offers the opposite action.
        /// </summary>
        public void displayDataToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            if (dataIsDisplayed == true)
            {
                displayDataToolStripMenuItem.Text = "Display Data";
                dataIsDisplayed = false;

                InitTitles();
            }
            else
            {
                displayDataToolStripMenuItem.Text = "Hide Data";
                dataIsDisplayed = true;
                buttonClose_Click(sender, e);
            }

            // The cursor tool is active only while data is shown, and the global setting mirrors
            // this holder's state.
            cursorTool1.Active = dataIsDisplayed;
            AdditionalServices.Default.GlobalDisplayData = dataIsDisplayed;

            // Forwarding happens only for a real menu click; calls from SetDisplayData pass a null
            // sender and stop here.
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

        /// <summary>
        /// While data is shown, rewrites series titles with the value and date of the point nearest
        /// the cursor, using the compare label chosen from context.compareCode. Several series
        /// write into another series' title: line4 into line1, line7 into line6, line5 into line2,
        /// line10 into line9 and line8 into line3; when both series of a pair are active, the one
        /// handled later overwrites the title.
        /// </summary>
        private void cursorTool1_Change(object sender, CursorChangeEventArgs e)
        {
            if (dataIsDisplayed == true)
            {
                string ticker = context.ticker;
                string tickerForCompare = null;
                string tickerForGroup = null;

                switch (context.compareCode)
                {
                    case "XIND":
                        tickerForCompare = CommonFunctions.GetXIndustryName(this);
                        break;
                    case "MIND":
                        tickerForCompare = CommonFunctions.GetMIndustryName(this);
                        break;
                    case "SECT":
                        tickerForCompare = CommonFunctions.GetXSectorName(this);
                        break;
                    case "GSECT":
                        tickerForCompare = CommonFunctions.GetGSectorName(this);
                        break;
                    case "SP500":
                        tickerForCompare = "S&P 500 ETF Eq (SP5E)";
                        break;
                    case "SP500MW":
                        tickerForCompare = "S&P 500 ETF Mkt (SP5M)";
                        break;
                    case "PeerGroup":
                        tickerForCompare = "Peer Group";
                        break;
                    case "NONE":
                        tickerForCompare = null;
                        break;
                    default:
                        // A code containing "COMPOSIT" is labelled with the composite's name; any
                        // other unlisted code is treated as a ticker to compare against.
                        if (context.compareCode.IndexOf("COMPOSIT") != -1)
                        {
                            tickerForCompare = context.compareCompositeName;
                        }
                        else
                        {
                            tickerForCompare = context.compareTicker;
                        }
                        break;
                }

                tickerForGroup = tickerForCompare;

                int pointIndex = -1;

                if (line1.Active == true)
                {
                    pointIndex = CommonFunctions.NearestPoint(line1, e.x, e.y);
                    if (pointIndex > -1)
                    {
                        // Title format is "ticker: value  MM/dd/yy"; the chart's double date is
                        // turned into a string by Utils.DateTimeToStr and parsed back with
                        // Convert.ToDateTime before formatting.
                        line1.Title = ticker + ": " +
                                      FormatValueByState(line1.YValues[pointIndex], false) + "  " +
                                      Convert.ToDateTime(Utils.DateTimeToStr(line1.XValues[pointIndex])).ToString("MM/dd/yy");
                    }
                }

                if (line4.Active == true)
                {
                    pointIndex = CommonFunctions.NearestPoint(line4, e.x, e.y);
                    if (pointIndex > 0)
                    {
                        line1.Title = ticker + ": " +
                                      FormatValueByState(line4.YValues[pointIndex], false) + "  " +
                                      Convert.ToDateTime(Utils.DateTimeToStr(line4.XValues[pointIndex])).ToString("MM/dd/yy");
                    }
                }

                if (line6.Active == true)
                {
                    pointIndex = CommonFunctions.NearestPoint(line6, e.x, e.y);
                    if (pointIndex > -1)
                    {
                        line6.Title = ticker + ": " +
                                      FormatValueByState(line6.YValues[pointIndex].ToString(), true) + "  " +
                                      Convert.ToDateTime(Utils.DateTimeToStr(line6.XValues[pointIndex])).ToString("MM/dd/yy");
                    }
                }

                if (line7.Active == true)
                {
                    pointIndex = CommonFunctions.NearestPoint(line7, e.x, e.y);
                    if (pointIndex > 0)
                    {
                        line6.Title = ticker + ": " +
                                      FormatValueByState(line7.YValues[pointIndex], true) + "  " +
                                      Convert.ToDateTime(Utils.DateTimeToStr(line7.XValues[pointIndex])).ToString("MM/dd/yy");
                    }
                }

                if (line2.Active == true)
                {
                    pointIndex = CommonFunctions.NearestPoint(line2, e.x, e.y);
                    if (pointIndex > -1)
                    {
                        line2.Title = tickerForGroup + ": " +
                                      FormatValueByState(line2.YValues[pointIndex].ToString(), true) + "  " +
                                      Convert.ToDateTime(Utils.DateTimeToStr(line2.XValues[pointIndex])).ToString("MM/dd/yy");
                    }
                }

                if (line5.Active == true)
                {
                    pointIndex = CommonFunctions.NearestPoint(line5, e.x, e.y);
                    if (pointIndex > 0)
                    {
                        line2.Title = tickerForGroup + ": " +
                                      FormatValueByState(line5.YValues[pointIndex], true) + "  " +
                                      Convert.ToDateTime(Utils.DateTimeToStr(line5.XValues[pointIndex])).ToString("MM/dd/yy");
                    }
                }

                if (line9.Active == true)
                {
                    pointIndex = CommonFunctions.NearestPoint(line9, e.x, e.y);
                    if (pointIndex > -1)
                    {
                        line9.Title = tickerForCompare + ": " +
                                      FormatValueByState(line9.YValues[pointIndex], false) + "  " +
                                      Convert.ToDateTime(Utils.DateTimeToStr(line9.XValues[pointIndex])).ToString("MM/dd/yy");
                    }
                }

                if (line10.Active == true)
                {
                    pointIndex = CommonFunctions.NearestPoint(line10, e.x, e.y);
                    if (pointIndex > 0)
                    {
                        line9.Title = tickerForCompare + ": " +
                                      FormatValueByState(line10.YValues[pointIndex], false) + "  " +
                                      Convert.ToDateTime(Utils.DateTimeToStr(line10.XValues[pointIndex])).ToString("MM/dd/yy");
                    }
                }

                if (line3.Active == true)
                {
                    pointIndex = CommonFunctions.NearestPoint(line3, e.x, e.y);
                    if (pointIndex > -1)
                    {
                        line3.Title = ticker + " relative to " +
                                      tickerForGroup + ": " +
                                      FormatValueByState(line3.YValues[pointIndex], false) +
                                      "  " + Convert.ToDateTime(Utils.DateTimeToStr(line3.XValues[pointIndex])).ToString("MM/dd/yy");
                    }
                }

                if (line8.Active == true)
                {
                    pointIndex = CommonFunctions.NearestPoint(line8, e.x, e.y);
                    if (pointIndex > 0)
                    {
                        line3.Title = context.ticker + " relative to " +
                                      tickerForGroup + ": " +
                                      FormatValueByState(line8.YValues[pointIndex], false) +
                                      "  " + Convert.ToDateTime(Utils.DateTimeToStr(line8.XValues[pointIndex])).ToString("MM/dd/yy");
                    }
                }

                // Only a move of this chart's own cursor tool is forwarded; SetLegendsWidth runs
                // first so the legends fit the new titles, and the flag makes the linked holder's
                // echo return early.
                if (customHolder != null && sender is CursorTool)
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
        /// Parses the string value, removes the display offsets on a non-linear scale and formats
        /// it. The result is a percent only when isPercent is true and the second header line lacks
        /// "relative to"; 0.1234 gives "12.34%", while 3.14159 as a plain value gives "3.14".
        /// Header.Lines must have at least two lines.
        /// </summary>
        private string FormatValueByState(string value, bool isPercent)
        {
            double numericalValue = Convert.ToDouble(value);
            if (GetScale() != TypeOfScale.isLinear)
            {
                // On a non-linear scale both offsets are subtracted to show the unshifted value; a
                // plotted 15 with commonDeltaPanelOne 10 and standardDelta 2 is displayed as 3.
                numericalValue = numericalValue - commonDeltaPanelOne - standardDelta;
            }

            if (topChart.Header.Lines[1].IndexOf("relative to") != -1 || isPercent == false)
            {
                // "#0.##" keeps at most two decimals and drops trailing zeros, so 2.5 is shown as
                // "2.5" and 7 as "7".
                return numericalValue.ToString("#0.##");
            }
            else
            {
                return string.Format("{0}%", (numericalValue*100).ToString("#0.##"));
            }
        }

        /// <summary>
        /// Same rules as the string overload, for values already held as doubles; isPercent
        /// defaults to false, so plain numbers are the default.
        /// </summary>
        private string FormatValueByState(double value, bool isPercent = false)
        {
            double numericalValue = value;
            if (GetScale() != TypeOfScale.isLinear)
            {
                numericalValue = numericalValue - commonDeltaPanelOne - standardDelta;
            }

            if (topChart.Header.Lines[1].IndexOf("relative to") != -1 || isPercent == false)
            {
                return numericalValue.ToString("#0.##");
            }
            else
            {
                return string.Format("{0}%", (numericalValue * 100).ToString("#0.##"));
            }
        }

        /// <summary>
        /// Passes both offsets, negated, to every line, point and candle series of the top chart,
        /// then zeros commonDeltaPanelOne. standardDelta is kept, so afterwards FormatValueByState
        /// subtracts only standardDelta on a non-linear scale.
        /// </summary>
        public override void ShiftAllDownByCommonDelta()
        {
            UpdateLineByDelta(line1, -commonDeltaPanelOne, -standardDelta);
            UpdateLineByDelta(line2, -commonDeltaPanelOne, -standardDelta);
            UpdateLineByDelta(line3, -commonDeltaPanelOne, -standardDelta);
            UpdateLineByDelta(line4, -commonDeltaPanelOne, -standardDelta);
            UpdateLineByDelta(line5, -commonDeltaPanelOne, -standardDelta);
            UpdateLineByDelta(line6, -commonDeltaPanelOne, -standardDelta);
            UpdateLineByDelta(line7, -commonDeltaPanelOne, -standardDelta);
            UpdateLineByDelta(line8, -commonDeltaPanelOne, -standardDelta);
            UpdateLineByDelta(line9, -commonDeltaPanelOne, -standardDelta);
            UpdateLineByDelta(line10, -commonDeltaPanelOne, -standardDelta);

            UpdatePointsByDelta(points1, -commonDeltaPanelOne, -standardDelta);
            UpdatePointsByDelta(points2, -commonDeltaPanelOne, -standardDelta);

            UpdateCandleByDelta(candle1, -commonDeltaPanelOne, -standardDelta);
            UpdateCandleByDelta(candle2, -commonDeltaPanelOne, -standardDelta);
            UpdateCandleByDelta(candle3, -commonDeltaPanelOne, -standardDelta);
            UpdateCandleByDelta(candle4, -commonDeltaPanelOne, -standardDelta);

            // Zeroed only after all series are updated, since each call above reads the current
            // value of commonDeltaPanelOne.
            commonDeltaPanelOne = 0;

        }


    }

}
