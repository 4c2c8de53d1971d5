/*
 * Builds the data request for whichever fundamental metric the holder shows, reacts to the
 * history-period, base-date, frequency and display-data menu commands, and keeps the chart cursor
 * and legend readouts in step with a linked holder. FormatLocalRawTSRequest sets per-metric flags
 * and the scale before the request is prepared, and the history handler writes the chosen period
 * into the shared context, saves and broadcasts it, then redraws through DoDisplay. Cursor and
 * display-data changes pass between this holder and customHolder, and the itIsInitiator flags stop
 * a change from bouncing back. CalculateCommonDeltaAndShiftAllUp lifts all eleven chart lines by
 * one shared offset and ShiftAllDownByCommonDelta removes it again. FormatValueByState subtracts
 * the same offset so readouts show unshifted values while a non-linear scale is in use.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread.UndoRedo;
using FarPoint.Win.Spread.DrawingSpace;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.Misc;

using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Drawing;

using DorteRo;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.commonGUI;
using DorteRo.Constants;


using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.PriceActions.FundamentalHistory
{
    public partial class FundHistLevelModelRevenueHolder : BaseHolderControl
    {
        /// <summary>
        /// Maps the metric key to its overlay numbers and overlay unique names, and sets the flags
        /// that drive later drawing: consensus line, quarterly availability, original line kind and
        /// scale. It then updates the annotation from the first overlay's description and hands
        /// both arrays, with the key and the context, to overlaysWrapper.PrepareRawTSRequest,
        /// returning that string. For a key that matches no case, both arrays stay null, the
        /// annotation is left as it was, and the nulls are passed on unchanged.
        /// </summary>
        private string FormatLocalRawTSRequest(string initStateKey)
        {
            string[] stockOverlayNumbers = null;
            string[] overlayUniqueNames = null;
            string retStr = null;

            // These two are reset on every call, so a case that does not set them leaves the
            // consensus line off and no description. existQuarterly and originalLine get no such
            // reset, so cases that omit them keep whatever the previous call set.
            this.needConsensusLine = false;
            this.stockOvlDescription = null;

            switch (initStateKey)
            {
                // In each case, the first overlay number is the metric's own series, and its
                // description feeds the annotation further down.
                case "EnterpriseValue":
                    stockOverlayNumbers = new string[] { "817" };
                    overlayUniqueNames = new string[] { initStateKey };
                    this.existQuarterly = false;
                    this.originalLine = KeyStatsCommonRequest.OriginalLine.TTM;
                    this.typeOfScale = BaseHolderControl.TypeOfScale.isLogarithmicE;
                    this.scaleToolStripMenuItem.Text = "Linear Scale";
                    break;

                // Two-number cases pair the metric key with consensusName in the same positions as
                // the overlay numbers and turn needConsensusLine on. For example, "755" goes with
                // the key and "756" with consensusName.
                case "SizeRevenueTTM":
                    stockOverlayNumbers = new string[] { "755", "756" };
                    overlayUniqueNames = new string[] { initStateKey, consensusName };
                    this.needConsensusLine = true;
                    this.existQuarterly = true;
                    this.originalLine = KeyStatsCommonRequest.OriginalLine.TTM;
                    // Each case switches to the logarithmic scale, and the menu item is set to
                    // offer the other choice, Linear Scale.
                    this.typeOfScale = BaseHolderControl.TypeOfScale.isLogarithmicE;
                    this.scaleToolStripMenuItem.Text = "Linear Scale";
                    break;

                case "SizeRevenueF12M":
                    stockOverlayNumbers = new string[] { "849" };
                    overlayUniqueNames = new string[] { initStateKey };
                    this.needConsensusLine = false;
                    this.existQuarterly = false;
                    this.originalLine = KeyStatsCommonRequest.OriginalLine.TTM;
                    this.typeOfScale = BaseHolderControl.TypeOfScale.isLogarithmicE;
                    this.scaleToolStripMenuItem.Text = "Linear Scale";
                    break;

                case "SizeEBITTTM":
                    stockOverlayNumbers = new string[] { "757", "770" };
                    overlayUniqueNames = new string[] { initStateKey, consensusName };
                    this.needConsensusLine = true;
                    this.existQuarterly = true;
                    this.originalLine = KeyStatsCommonRequest.OriginalLine.TTM;
                    this.typeOfScale = BaseHolderControl.TypeOfScale.isLogarithmicE;
                    this.scaleToolStripMenuItem.Text = "Linear Scale";
                    break;

                case "SizeEBITDATTM":
                    stockOverlayNumbers = new string[] { "758", "771" };
                    overlayUniqueNames = new string[] { initStateKey, consensusName };
                    this.needConsensusLine = true;
                    this.existQuarterly = true;
                    this.originalLine = KeyStatsCommonRequest.OriginalLine.TTM;
                    this.typeOfScale = BaseHolderControl.TypeOfScale.isLogarithmicE;
                    this.scaleToolStripMenuItem.Text = "Linear Scale";
                    break;

                case "SizeEBITF12M":
                    stockOverlayNumbers = new string[] { "836" };
                    overlayUniqueNames = new string[] { initStateKey };
                    this.needConsensusLine = false;
                    this.existQuarterly = false;
                    this.originalLine = KeyStatsCommonRequest.OriginalLine.TTM;
                    this.typeOfScale = BaseHolderControl.TypeOfScale.isLogarithmicE;
                    this.scaleToolStripMenuItem.Text = "Linear Scale";
                    break;

                case "SizeEBITDAF12M":
                    stockOverlayNumbers = new string[] { "835" };
                    overlayUniqueNames = new string[] { initStateKey };
                    this.needConsensusLine = false;
                    this.existQuarterly = false;
                    this.originalLine = KeyStatsCommonRequest.OriginalLine.TTM;
                    this.typeOfScale = BaseHolderControl.TypeOfScale.isLogarithmicE;
                    this.scaleToolStripMenuItem.Text = "Linear Scale";
                    break;

                // This is the only case that uses OriginalLine.MM as the original line kind.
                case "PreTaxF12M":
                    stockOverlayNumbers = new string[] { "838" };
                    overlayUniqueNames = new string[] { initStateKey };
                    this.existQuarterly = false;
                    this.originalLine = KeyStatsCommonRequest.OriginalLine.MM;
                    this.typeOfScale = BaseHolderControl.TypeOfScale.isLogarithmicE;
                    this.scaleToolStripMenuItem.Text = "Linear Scale";
                    this.needConsensusLine = false;
                    break;

                // Cash-flow metrics use the Annual original line, unlike the TTM used by the size
                // metrics above.
                case "SizeCashFlow":
                    stockOverlayNumbers = new string[] { "759", "772" };
                    overlayUniqueNames = new string[] { initStateKey, consensusName };
                    this.needConsensusLine = true;
                    this.existQuarterly = true;
                    this.originalLine = KeyStatsCommonRequest.OriginalLine.Annual;
                    this.typeOfScale = BaseHolderControl.TypeOfScale.isLogarithmicE;
                    this.scaleToolStripMenuItem.Text = "Linear Scale";
                    break;

                // Two labels share this case, one of them with a trailing space, so either key
                // string gives the same request.
                case "SizeFreeCashFlow":
                case "SizeFreeCashFlow ":
                    stockOverlayNumbers = new string[] { "760", "773" };
                    overlayUniqueNames = new string[] { initStateKey, consensusName };
                    this.needConsensusLine = true;
                    this.existQuarterly = true;
                    this.originalLine = KeyStatsCommonRequest.OriginalLine.Annual;
                    this.typeOfScale = BaseHolderControl.TypeOfScale.isLogarithmicE;
                    this.scaleToolStripMenuItem.Text = "Linear Scale";
                    break;

                case "SizeFreeCashFlowAdjusted":
                    stockOverlayNumbers = new string[] { "925" };
                    overlayUniqueNames = new string[] { initStateKey };
                    this.needConsensusLine = false;
                    this.existQuarterly = false;
                    this.originalLine = KeyStatsCommonRequest.OriginalLine.TTM;
                    this.typeOfScale = BaseHolderControl.TypeOfScale.isLogarithmicE;
                    this.scaleToolStripMenuItem.Text = "Linear Scale";
                    break;

                // From here on the cases set neither existQuarterly nor originalLine, so both keep
                // their values from the previous call.
                case "SizeBookValueTTM":
                    stockOverlayNumbers = new string[] { "761", "774" };
                    overlayUniqueNames = new string[] { initStateKey, consensusName };
                    this.needConsensusLine = true;
                    this.typeOfScale = BaseHolderControl.TypeOfScale.isLogarithmicE;
                    this.scaleToolStripMenuItem.Text = "Linear Scale";
                    break;

                case "SizeTotalAssets":
                    stockOverlayNumbers = new string[] { "846", "847" };
                    overlayUniqueNames = new string[] { initStateKey, consensusName };
                    this.needConsensusLine = true;
                    this.typeOfScale = BaseHolderControl.TypeOfScale.isLogarithmicE;
                    this.scaleToolStripMenuItem.Text = "Linear Scale";
                    break;

                case "SizeTotalDebtTTM":
                    stockOverlayNumbers = new string[] { "762", "775" };
                    overlayUniqueNames = new string[] { initStateKey, consensusName };
                    this.needConsensusLine = true;
                    this.typeOfScale = BaseHolderControl.TypeOfScale.isLogarithmicE;
                    this.scaleToolStripMenuItem.Text = "Linear Scale";
                    break;

                case "SizeCapitalExpenditures":
                    stockOverlayNumbers = new string[] { "820" };
                    overlayUniqueNames = new string[] { initStateKey };
                    this.needConsensusLine = false;
                    this.typeOfScale = BaseHolderControl.TypeOfScale.isLogarithmicE;
                    this.scaleToolStripMenuItem.Text = "Linear Scale";
                    break;

                case "SizeDepreciationAndAmortization":
                    stockOverlayNumbers = new string[] { "821" };
                    overlayUniqueNames = new string[] { initStateKey };
                    this.needConsensusLine = false;
                    this.typeOfScale = BaseHolderControl.TypeOfScale.isLogarithmicE;
                    this.scaleToolStripMenuItem.Text = "Linear Scale";
                    break;

                // From this case down, needConsensusLine is not assigned either and stays false
                // from the reset at the top.
                case "SizeNetDebt":
                    stockOverlayNumbers = new string[] { "1036" };
                    overlayUniqueNames = new string[] { initStateKey };
                    this.typeOfScale = BaseHolderControl.TypeOfScale.isLogarithmicE;
                    this.scaleToolStripMenuItem.Text = "Linear Scale";
                    break;

                case "SizeTotalDebt":
                    stockOverlayNumbers = new string[] { "1037" };
                    overlayUniqueNames = new string[] { initStateKey };
                    this.typeOfScale = BaseHolderControl.TypeOfScale.isLogarithmicE;
                    this.scaleToolStripMenuItem.Text = "Linear Scale";
                    break;

                case "SizeSalesEmployees":
                    stockOverlayNumbers = new string[] { "1248" };
                    overlayUniqueNames = new string[] { initStateKey };
                    this.typeOfScale = BaseHolderControl.TypeOfScale.isLogarithmicE;
                    this.scaleToolStripMenuItem.Text = "Linear Scale";
                    break;

                case "SizeCashAndCashEquivalents":
                    stockOverlayNumbers = new string[] { "921" };
                    overlayUniqueNames = new string[] { initStateKey };
                    this.typeOfScale = BaseHolderControl.TypeOfScale.isLogarithmicE;
                    this.scaleToolStripMenuItem.Text = "Linear Scale";
                    break;

                case "SizeSharesOutstanding":
                    stockOverlayNumbers = new string[] { "741" };
                    overlayUniqueNames = new string[] { initStateKey };
                    this.typeOfScale = BaseHolderControl.TypeOfScale.isLogarithmicE;
                    this.scaleToolStripMenuItem.Text = "Linear Scale";
                    break;

                case "SizeMarketCapitalization":
                    stockOverlayNumbers = new string[] { "1038" };
                    overlayUniqueNames = new string[] { initStateKey };
                    this.typeOfScale = BaseHolderControl.TypeOfScale.isLogarithmicE;
                    this.scaleToolStripMenuItem.Text = "Linear Scale";
                    break;
            }

            // Only the first overlay's description is shown, even when a consensus overlay is
            // requested too.
            if (stockOverlayNumbers != null && stockOverlayNumbers.Length >= 1)
            {
                this.stockOvlDescription = CommonFunctions.GetStockOvlDescription(stockOverlayNumbers[0]);

                if (this.stockOvlDescription != null)
                {
                    // A tab-separated description becomes one annotation line per part, so "A\tB"
                    // shows as two lines.
                    string[] subStr = this.stockOvlDescription.Split('\t');

                    ((TextShape)this.annotation1.Shape).Lines = subStr;
                }
                else
                {
                    // With no description available, the annotation text is cleared rather than
                    // keeping the previous metric's text.
                    this.annotation1.Text = string.Empty;
                }
            }

            // The request string is built only after the flags above are set, so any code that
            // reads them while preparing the request sees the current metric's values.
            retStr = this.overlaysWrapper.PrepareRawTSRequest(stockOverlayNumbers, overlayUniqueNames, initStateKey, context, null);

            return retStr;
        }

        /// <summary>
        /// Opens the base-date dialog with the picker set to the current baseDate and bounded by
        /// minDate and maxDate. Only on OK is baseDate replaced, with its time part dropped through
        /// .Date, and the chart redrawn. Cancel changes nothing.
        /// </summary>
        public void setBaseDateToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            SetBaseDate setBaseDateForm = new SetBaseDate();

            setBaseDateForm.dateTimePickerFrom.Value = baseDate;
            setBaseDateForm.dateTimePickerFrom.MinDate = minDate;
            setBaseDateForm.dateTimePickerFrom.MaxDate = maxDate;

            if (setBaseDateForm.ShowDialog() == DialogResult.OK)
            {
                this.baseDate = setBaseDateForm.dateTimePickerFrom.Value.Date;

                this.DoDisplay();
            }
        }

        /// <summary>
        /// Derives the main frequency from context.HistoryPeriod, so the caller must have stored
        /// the new period in the context first. The day count passed in plays no part in the
        /// result.
        /// </summary>
        private void SetSetingsByDaysIntervalFrequency(int countOfDays)
        {
            this.frequencyMain = CommonFunctions.GetFrequencyByInterval(context.HistoryPeriod);
        }

        /// <summary>
        /// Handles every history-period menu item, with the item's Tag selecting the period. It
        /// computes a new start date, stores the period and frequency in the context, saves the
        /// context and pushes it to the other views, then resets the axis and regression and
        /// redraws. A cancelled custom dialog returns early, before any of this state is touched.
        /// </summary>
        public void setHistoryBaseDateToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;

            if (toolStripMenuItem != null)
            {
                DateTime newStartDate;
                DateTime today = DateTime.Today;
                DateTime now = DateTime.Now;

                // The custom tag is never stored as the period. A custom period is written only
                // after its dialog is confirmed, so cancelling leaves the old period in place.
                if (((string)toolStripMenuItem.Tag) != "custom")
                    context.HistoryPeriod = (string)toolStripMenuItem.Tag;

                // This is the fallback start date. Every named case below overwrites it.
                newStartDate = ConstantsHolder.standardMinimumDate;

                switch ((string)toolStripMenuItem.Tag)
                {

                    #region 1 month
                    case "month1":
                        // Preset ranges count back from the current moment, time of day included.
                        // AddMonths clamps to the month's length, so one month before March 31 is
                        // the last day of February.
                        newStartDate = now.AddMonths(-1);
                        break;
                    #endregion

                    #region 3 months
                    case "month3":
                        newStartDate = now.AddMonths(-3);
                        break;
                    #endregion

                    #region 6 months
                    case "month6":
                        newStartDate = now.AddMonths(-6);
                        break;
                    #endregion

                    #region 1 year
                    case "year1":
                        newStartDate = now.AddYears(-1);
                        break;
                    #endregion

                    #region 2 year
                    case "year2":
                        newStartDate = now.AddYears(-2);
                        break;
                    #endregion

                    #region 3 year
                    case "year3":
                        newStartDate = now.AddYears(-3);
                        break;
                    #endregion

                    #region 5 year
                    case "year5":
                        newStartDate = now.AddYears(-5);
                        break;
                    #endregion

                    #region 10 year
                    case "year10":
                        newStartDate = now.AddYears(-10);
                        break;
                    #endregion

                    #region 15 year
                    case "year15":
                        newStartDate = now.AddYears(-15);
                        break;
                    #endregion

                    #region 20 year
                    case "year20":
                        newStartDate = now.AddYears(-20);
                        break;
                    #endregion

                    #region 25 year
                    case "year25":
                        newStartDate = now.AddYears(-25);
                        break;
                    #endregion

                    #region 30 year
                    case "year30":
                        newStartDate = now.AddYears(-30);
                        break;
                    #endregion

                    #region max
                    // The maximum range starts at the same earliest date that the custom dialog
                    // allows.
                    case "max":
                        newStartDate = ConstantsHolder.standardCustomMinimumDate;
                        break;
                    #endregion

                    #region custom
                    // The custom dialog's From picker starts at the chart's current left edge.
                    // TeeChart keeps dates as doubles, so Utils.DateTime converts the value back.
                    // The To picker cannot go past today and must be at least one month after the
                    // earliest allowed date.
                    case "custom":
                        SetBaseDate setBaseDateForm = new SetBaseDate();

                        setBaseDateForm.dateTimePickerFrom.Value = Steema.TeeChart.Utils.DateTime(this.topChart.Axes.Bottom.MinXValue);
                        setBaseDateForm.dateTimePickerFrom.MaxDate = maxDate;
                        setBaseDateForm.dateTimePickerFrom.MinDate = ConstantsHolder.standardCustomMinimumDate;
                        setBaseDateForm.dateTimePickerTo.Value = endDate;
                        setBaseDateForm.dateTimePickerTo.MaxDate = DateTime.Today;
                        setBaseDateForm.dateTimePickerTo.MinDate = ConstantsHolder.standardCustomMinimumDate.AddMonths(1);

                        // This runs after the pickers are seeded, so any values it restores from
                        // the context override the seeded ones.
                        CommonFunctions.RestoreCustomHistoryInterval(setBaseDateForm, context);

                        // On Cancel the handler returns at once: no menu check, frequency, context
                        // save, base date or redraw change happens.
                        if (setBaseDateForm.ShowDialog() == DialogResult.OK)
                        {
                            newStartDate = setBaseDateForm.dateTimePickerFrom.Value.Date;
                            this.endDate = setBaseDateForm.dateTimePickerTo.Value.Date;;
                            TimeSpan difDays = DateTime.Now - newStartDate;

                            // Stores the custom period as two invariant-culture dates joined by
                            // ";", or with the literal "endDate" when the chosen end is today or
                            // later. For example, a start of Jan 15 2020 and an end of Jun 30 2023
                            // give "01/15/2020;06/30/2023", while the same start with an end of
                            // today gives "01/15/2020;endDate".
                            context.HistoryPeriod = newStartDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + ";" + (DateTime.Compare(DateTime.Today, this.endDate) > 0 ? endDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) : "endDate");
                            // Keeps a separate copy of the custom interval string in the context.
                            context.SaveCustomHistoryInterval = string.Copy(context.HistoryPeriod);
                            // customEndDate is true only when a fixed end date in the past was
                            // stored.
                            customEndDate = !context.HistoryPeriod.Contains("endDate");

                            SetSetingsByDaysIntervalFrequency((int)difDays.TotalDays);

                        }
                        else
                            return;

                        break;
                    #endregion

                    // An unrecognised tag falls back to a ten-year period. The start is midnight
                    // ten years ago on the same day, clamped to that month's length, so Feb 29
                    // 2024 gives Feb 28 2014.
                    default:

                        context.HistoryPeriod = "YEAR10";
                        newStartDate = new DateTime(DateTime.Now.Year - 10, DateTime.Now.Month, DateTime.Now.Day <= DateTime.DaysInMonth(DateTime.Now.Year - 10, DateTime.Now.Month) ? DateTime.Now.Day : DateTime.DaysInMonth(DateTime.Now.Year - 10, DateTime.Now.Month));

                        break;
                }

                // Unchecks every item in the same menu so that only the chosen period shows as
                // checked.
                for (int index = 0; index < toolStripMenuItem.Owner.Items.Count; index++)
                {
                    ((ToolStripMenuItem)toolStripMenuItem.Owner.Items[index]).Checked = false;
                }

                toolStripMenuItem.Checked = true;

                // Main, original and compare frequencies are all reset to the value derived from
                // the new period, which drops any earlier per-line choice.
                this.frequencyMain = CommonFunctions.GetFrequencyByInterval(context.HistoryPeriod);
                this.frequencyOriginal = this.frequencyMain;
                this.frequencyCompare = this.frequencyMain;

                (this.ToolbarsManager.Toolbars[0].Tools["Q"]).SharedProps.ToolTipText = "Quarterly";
                // Resets the Q toolbar tool to its Quarterly tooltip and image index 13 whenever
                // the period changes.
                this.ToolbarsManager.Toolbars[0].Tools["Q"].SharedProps.AppearancesSmall.Appearance.Image = 13;

                // The frequency goes into the context before it is saved, and only then are the
                // other views updated from it.
                context.HistoryFrequency = this.frequencyMain;
                context.Save();

                this.mainForm.executeManager.UpdateAllContextByCurrent(this.context);

                // The new start date becomes the base date used by the next DoDisplay.
                baseDate = newStartDate;

                // A preset period (no ";") or an open-ended custom one (";endDate") moves the end
                // back to today and clears the fixed-end flag. A fixed custom end keeps the
                // endDate set in the dialog.
                if (!context.HistoryPeriod.Contains(";") || context.HistoryPeriod.Contains(";endDate"))
                {
                    this.endDate = DateTime.Today;
                    this.customEndDate = false;
                }

                // Lets the bottom axis fit the new range instead of keeping an earlier zoom.
                topChart.Axes.Bottom.Automatic = true;

                // Regression is switched off before the redraw and recalculated below only in bar
                // view.
                this.lansaroDrawings.lineRegression.Active = false;

                this.DoDisplay();

                // In bar view, the regression and statistics are rebuilt from the freshly drawn
                // line1 and line4.
                if (lineBarButtonState == ViewButtonState.hvBar && this.lansaroDrawings != null)
                {
                    this.lansaroDrawings.RefreshRegressionAndStatictic();

                    this.CalculateAndDisplayLinearRegression(this.line1, this.line4, this.lansaroDrawings.lineRegression);
                }
            }
        }

        /// <summary>
        /// Switches the main and original frequencies to monthly. The compare frequency, the
        /// context and the chart are left as they are until something else redraws.
        /// </summary>
        public void monthlyToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            this.frequencyMain = KeyStatsCommonRequest.Frequency.monthly;
            this.frequencyOriginal = this.frequencyMain;
        }

        /// <summary>
        /// Moves this holder's cursor to match a linked holder's cursor. It returns at once when
        /// this holder started the update, which prevents an endless back-and-forth. Its own Change
        /// handler is detached while XValue is set so the move does not fire it, and it is
        /// reattached at the end.
        /// </summary>
        public override void CursorChange(object sender, CursorChangeEventArgs e)
        {
            if (this.itIsInitiatorOfUpdateCursor)
                return;

            this.cursorTool1.Change -= new CursorChangeEventHandler(cursorTool1_Change);

            this.cursorTool1.XValue = e.XValue;

            double yValue = double.NaN;

            // The cursor's Y goes to the middle of whichever vertical axis is visible, left first.
            // For example, a left axis from 10 to 50 gives 30. With neither axis visible, Y is
            // left unchanged.
            if(this.topChart.Axes.Left.Visible)
                yValue = this.topChart.Axes.Left.Minimum + (this.topChart.Axes.Left.Maximum - this.topChart.Axes.Left.Minimum) / 2;
            else if (this.topChart.Axes.Right.Visible)
                yValue = this.topChart.Axes.Right.Minimum + (this.topChart.Axes.Right.Maximum - this.topChart.Axes.Right.Minimum) / 2;

            if (!double.IsNaN(yValue))
            {
                this.cursorTool1.YValue = yValue;
            }

            this.cursorTool1.Invalidate();

            // The pixel x is recomputed from XValue for this chart, because the nearest-point
            // search in the handler works in screen positions.
            e.x = this.topChart.Axes.Bottom.CalcXPosValue(e.XValue);

            // The handler is called directly with the incoming sender, which is not a CursorTool,
            // so it updates the legends without sending the change back to the linked holder.
            this.cursorTool1_Change(sender, e);

            this.cursorTool1.Change += new CursorChangeEventHandler(cursorTool1_Change);
        }

        /// <summary>
        /// Applies a display-data state coming from the linked holder. Storing the opposite value
        /// and then calling the toggle leaves dataIsDisplayed equal to the value passed in: true
        /// becomes false, and the toggle sets it back to true. The null sender keeps the toggle
        /// from sending the change back.
        /// </summary>
        public override void SetDisplayData(bool value, BaseHolderControl holder)
        {
            if (this.itIsInitiatorOfUpdateDataIsDisplayed)
                return;

            this.dataIsDisplayed = !value;

            this.displayDataToolStripMenuItem_Clicked(null, null);
        }

        /// <summary>
        /// Toggles the data readout. Hiding it resets the titles through InitTitles, and showing it
        /// calls buttonClose_Click. The cursor tool is active only while data is shown, and the
        /// global flag records the state for other views.
        /// </summary>
        public void displayDataToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            if (this.dataIsDisplayed)
            {
                this.displayDataToolStripMenuItem.Text = "Display Data";
                this.dataIsDisplayed = false;
                this.InitTitles();
            }
            else
            {
                this.displayDataToolStripMenuItem.Text = "Hide Data";
                this.dataIsDisplayed = true;
                this.buttonClose_Click(sender, e);
            }

            this.cursorTool1.Active = this.dataIsDisplayed;

            AdditionalServices.Default.GlobalDisplayData = this.dataIsDisplayed;

            // Only a click on the menu item propagates to the linked holder. The flag is set
            // around the call so that the linked holder's SetDisplayData call back into this
            // holder returns early, and finally clears it even if that call throws.
            if (this.customHolder != null && sender is ToolStripMenuItem)
            {
                try
                {
                    this.itIsInitiatorOfUpdateDataIsDisplayed = true;

                    this.customHolder.SetDisplayData(AdditionalServices.Default.GlobalDisplayData, this);
                }
                finally
                {
                    this.itIsInitiatorOfUpdateDataIsDisplayed = false;
                }
            }
        }

        /// <summary>
        /// Writes the value and date at the cursor into each active line's legend title. While data
        /// is hidden it returns at once. Some lines write into a partner's title: line4 into line1,
        /// line7 into line6, line5 into line2, line10 into line11, and line8 into line3. When both
        /// lines of a pair are active, the later one's text wins.
        /// </summary>
        private void cursorTool1_Change(object sender, CursorChangeEventArgs e)
        {
            if (!this.dataIsDisplayed)
                return;

            string ticker = context.ticker;
            string compTicker = null;

            // Picks the label for comparison lines from the compare code. "NONE" leaves it null,
            // which shows as an empty prefix before ": ".
            switch (context.compareCode)
            {
                case "XIND":
                    compTicker = CommonFunctions.GetXIndustryName(this);
                    break;
                case "MIND":
                    compTicker = CommonFunctions.GetMIndustryName(this);
                    break;
                case "SECT":
                    compTicker = CommonFunctions.GetXSectorName(this);
                    break;
                case "GSECT":
                    compTicker = CommonFunctions.GetGSectorName(this);
                    break;
                case "SP500":
                    compTicker = "S&P 500 ETF Eq (SP5E)";
                    break;
                case "SP500MW":
                    compTicker = "S&P 500 ETF Mkt (SP5M)";
                    break;
                case "PeerGroup":
                    compTicker = "Peer Group";
                    break;
                case "NONE":
                    break;
                default:
                    // Any other code that contains "COMPOSIT" uses the composite's name.
                    // Everything else uses the compare ticker.
                    if (context.compareCode.IndexOf("COMPOSIT") != -1)
                        compTicker = context.compareCompositeName;
                    else
                        compTicker = context.compareTicker;
                    break;
            }

            int nearestPoint = -1;

            if (this.line1.Active)
            {
                // Gets the index of the point nearest the cursor, where -1 means no point. The
                // value is shown as a plain number and the date as MM/dd/yy.
                nearestPoint = CommonFunctions.NearestPoint(this.line1, e.x, e.y);

                if (nearestPoint > -1)
                    this.line1.Title = ticker + ": " + this.FormatValueByState(this.line1.YValues[nearestPoint], false) + "  " + Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(this.line1.XValues[nearestPoint])).ToString("MM/dd/yy");
            }

            if (this.line4.Active)
            {
                nearestPoint = CommonFunctions.NearestPoint(this.line4, e.x, e.y);

                if (nearestPoint > 0)
                    this.line1.Title = ticker + ": " + this.FormatValueByState(this.line4.YValues[nearestPoint], false) + "  " + Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(this.line4.XValues[nearestPoint])).ToString("MM/dd/yy");
            }

            if (this.line6.Active)
            {
                nearestPoint = CommonFunctions.NearestPoint(this.line6, e.x, e.y);

                if (nearestPoint > -1)
                    this.line6.Title = ticker + ": " + this.FormatValueByState(this.line6.YValues[nearestPoint], true) + "  " + Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(this.line6.XValues[nearestPoint])).ToString("MM/dd/yy");
            }

            if (this.line7.Active)
            {
                nearestPoint = CommonFunctions.NearestPoint(this.line7, e.x, e.y);

                if (nearestPoint > 0)
                    this.line6.Title = ticker + ": " + this.FormatValueByState(this.line7.YValues[nearestPoint], true) + "  " + Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(this.line7.XValues[nearestPoint])).ToString("MM/dd/yy");
            }

            if (this.line2.Active)
            {
                nearestPoint = CommonFunctions.NearestPoint(this.line2, e.x, e.y);

                if (nearestPoint > -1)
                    this.line2.Title = compTicker + ": " + this.FormatValueByState(this.line2.YValues[nearestPoint], true) + "  " + Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(this.line2.XValues[nearestPoint])).ToString("MM/dd/yy");
            }

            if (this.line5.Active)
            {
                nearestPoint = CommonFunctions.NearestPoint(this.line5, e.x, e.y);

                if (nearestPoint > 0)
                    this.line2.Title = compTicker + ": " + this.FormatValueByState(this.line5.YValues[nearestPoint], true) + "  " + Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(this.line5.XValues[nearestPoint])).ToString("MM/dd/yy");
            }

            if (this.line11.Active)
            {
                nearestPoint = CommonFunctions.NearestPoint(this.line11, e.x, e.y);

                if (nearestPoint > -1)
                    this.line11.Title = compTicker + ": " + this.FormatValueByState(this.line11.YValues[nearestPoint], false) + "  " + Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(this.line11.XValues[nearestPoint])).ToString("MM/dd/yy");
            }

            if (this.line10.Active)
            {
                nearestPoint = CommonFunctions.NearestPoint(this.line10, e.x, e.y);

                if (nearestPoint > 0)
                    this.line11.Title = compTicker + ": " + this.FormatValueByState(this.line10.YValues[nearestPoint], false) + "  " + Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(this.line10.XValues[nearestPoint])).ToString("MM/dd/yy");
            }

            if (this.line3.Active)
            {
                nearestPoint = CommonFunctions.NearestPoint(this.line3, e.x, e.y);

                // The relative line's title names both the ticker and the comparison label.
                if (nearestPoint > -1)
                    this.line3.Title = ticker + " relative to " + compTicker + ": " + this.FormatValueByState(this.line3.YValues[nearestPoint], false) + "  " + Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(this.line3.XValues[nearestPoint])).ToString("MM/dd/yy");
            }

            if (this.line8.Active)
            {
                nearestPoint = CommonFunctions.NearestPoint(this.line8, e.x, e.y);

                if (nearestPoint > 0)
                    this.line3.Title = ticker + " relative to " + compTicker + ": " + this.FormatValueByState(this.line8.YValues[nearestPoint], false) + "  " + Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(this.line8.XValues[nearestPoint])).ToString("MM/dd/yy");
            }

            // Only a cursor moved on this chart (sender is the CursorTool) is forwarded to the
            // linked holder. The flag is set around the call so that the linked holder's
            // CursorChange call back into this holder returns early, and finally always clears it.
            if (this.customHolder != null && sender is CursorTool)
            {
                this.SetLegendsWidth();

                try
                {
                    this.itIsInitiatorOfUpdateCursor = true;

                    this.customHolder.CursorChange(null, e);
                }
                finally
                {
                    this.itIsInitiatorOfUpdateCursor = false;
                }
            }
        }

        private string FormatValueByState(string value, bool isPercent)
        {
            double fixValue = Convert.ToDouble(value);

            if (this.GetScale() != TypeOfScale.isLinear)
                fixValue -= this.commonDeltaPanelOne + standardDelta;

            if (this.topChart.Header.Lines[1].IndexOf("relative to") != -1 || !isPercent)
                return fixValue.ToString("#0.##");

            return string.Format("{0}%", (fixValue * 100).ToString("#0.##"));
        }

        /// <summary>
        /// Turns a stored chart value back into display text. On a non-linear scale it first
        /// subtracts the offset added by CalculateCommonDeltaAndShiftAllUp. If that offset sum is
        /// 3, a stored 5.37 shows as "2.37".
        /// </summary>
        private string FormatValueByState(double value, bool isPercent)
        {
            double fixValue = value;

            if (this.GetScale() != TypeOfScale.isLinear)
                fixValue -= this.commonDeltaPanelOne + standardDelta;

            // The header must have at least two lines. When its second line says "relative to", or
            // the line is not a percentage, the value is plain with up to two decimals ("3",
            // "0.5"). Otherwise it is multiplied by 100, so 0.1234 shows as "12.34%".
            if (this.topChart.Header.Lines[1].IndexOf("relative to") != -1 || !isPercent)
                return fixValue.ToString("#0.##");

            return string.Format("{0}%", (fixValue * 100).ToString("#0.##"));
        }

        /// <summary>
        /// Undoes CalculateCommonDeltaAndShiftAllUp by moving all eleven lines down by the common
        /// delta and standardDelta, then zeroes the common delta. A second call without a new shift
        /// in between would pass 0 and -standardDelta.
        /// </summary>
        public override void ShiftAllDownByCommonDelta()
        {
            UpdateLineByDelta(this.line1, -this.commonDeltaPanelOne, -standardDelta);
            UpdateLineByDelta(this.line2, -this.commonDeltaPanelOne, -standardDelta);
            UpdateLineByDelta(this.line3, -this.commonDeltaPanelOne, -standardDelta);
            UpdateLineByDelta(this.line4, -this.commonDeltaPanelOne, -standardDelta);
            UpdateLineByDelta(this.line5, -this.commonDeltaPanelOne, -standardDelta);
            UpdateLineByDelta(this.line6, -this.commonDeltaPanelOne, -standardDelta);
            UpdateLineByDelta(this.line7, -this.commonDeltaPanelOne, -standardDelta);
            UpdateLineByDelta(this.line8, -this.commonDeltaPanelOne, -standardDelta);
            UpdateLineByDelta(this.line9, -this.commonDeltaPanelOne, -standardDelta);
            UpdateLineByDelta(this.line10, -this.commonDeltaPanelOne, -standardDelta);
            UpdateLineByDelta(this.line11, -this.commonDeltaPanelOne, -standardDelta);
            this.commonDeltaPanelOne = 0;
        }

        /// <summary>
        /// Finds one offset for all eleven lines by taking the largest value CalculateDeltaFromLine
        /// returns across them. If the lines give 0, 2.5 and 1, the common delta is 2.5. The offset
        /// is stored in commonDeltaPanelOne so that ShiftAllDownByCommonDelta and
        /// FormatValueByState can remove it later.
        /// </summary>
        public override void CalculateCommonDeltaAndShiftAllUp()
        {
            this.commonDeltaPanelOne = 0;
            double maxDelta = 0;
            double maxDelta1 = 0;
            double maxFinal = 0;

            maxFinal = CalculateDeltaFromLine(this.line1);
            maxDelta = CalculateDeltaFromLine(this.line2);

            // The first comparison takes the larger of line1's and line2's values directly,
            // replacing the 0 set above.
            this.commonDeltaPanelOne = Math.Max(maxFinal, maxDelta);

            maxDelta1 = CalculateDeltaFromLine(this.line3);
            this.commonDeltaPanelOne = Math.Max(maxDelta1, this.commonDeltaPanelOne);

            maxDelta1 = CalculateDeltaFromLine(this.line4);
            this.commonDeltaPanelOne = Math.Max(maxDelta1, this.commonDeltaPanelOne);

            maxDelta1 = CalculateDeltaFromLine(this.line5);
            this.commonDeltaPanelOne = Math.Max(maxDelta1, this.commonDeltaPanelOne);

            maxDelta1 = CalculateDeltaFromLine(this.line6);
            this.commonDeltaPanelOne = Math.Max(maxDelta1, this.commonDeltaPanelOne);

            maxDelta1 = CalculateDeltaFromLine(this.line7);
            this.commonDeltaPanelOne = Math.Max(maxDelta1, this.commonDeltaPanelOne);

            maxDelta1 = CalculateDeltaFromLine(this.line8);
            this.commonDeltaPanelOne = Math.Max(maxDelta1, this.commonDeltaPanelOne);

            maxDelta1 = CalculateDeltaFromLine(this.line9);
            this.commonDeltaPanelOne = Math.Max(maxDelta1, this.commonDeltaPanelOne);

            maxDelta1 = CalculateDeltaFromLine(this.line10);
            this.commonDeltaPanelOne = Math.Max(maxDelta1, this.commonDeltaPanelOne);

            maxDelta1 = CalculateDeltaFromLine(this.line11);
            this.commonDeltaPanelOne = Math.Max(maxDelta1, this.commonDeltaPanelOne);


            // Every line is moved by the same common delta plus standardDelta, so the gaps between
            // lines are kept. This must stay paired with the matching downward shift, or readouts
            // and later shifts will be off by the offset.
            UpdateLineByDelta(this.line1, this.commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(this.line2, this.commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(this.line3, this.commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(this.line4, this.commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(this.line5, this.commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(this.line6, this.commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(this.line7, this.commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(this.line8, this.commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(this.line9, this.commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(this.line10, this.commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(this.line11, this.commonDeltaPanelOne, standardDelta);
        }
    }
}
