/*
 * Manages the interval-change overlay on the main chart and the price data behind it.
 * InitIntervalChangeView finds the chosen main series and positions two colour lines at its
 * midpoint and right end. It shows a draggable panel titled with the company or ETF name, then
 * fills that panel's table. PrepareIntervalPriceData runs first: it refreshes and reads the close,
 * open, high, low, volume and comparison (S&P 500) responses into shared fields, then builds
 * tblIntervalRelative from the close and comparison growth per matched date. ClearIntervalChange
 * and ClearInterval undo that state. RestoreSeriesTitles resets series names and labels the two
 * indicator panes from their type and parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

using DorteRo.BaseControls;
using DorteRo.KeyStats.KeyStatsCommon;

using Steema.TeeChart;
using Steema.TeeChart.Styles;
using FarPoint.Win.Spread;
using DorteRo.commonManagement;

namespace DorteRo.CustomChart
{
    public partial class MFMainChartHolder : BaseCustomChartHolderControl
    {

        /// <summary>
        /// Every main series title is reset, then indicator lines are relabelled. line9/line10
        /// follow the first indicator and line12/line13 the second. A line's title is set only when
        /// the line is Active, so an inactive line keeps whatever title it had.
        /// </summary>
        protected override void RestoreSeriesTitles() {


            // The indicator type stored as a constant so it can serve as a case label; for indNone
            // both switches leave the indicator titles untouched.
            const ContextBase.IndicatorType typeNone = ContextBase.IndicatorType.indNone;

            // Each series title becomes the base name derived from its dictionary key, dropping
            // any suffix added to the title earlier.
            foreach (KeyValuePair<string, Series> kvSeries in dictOfMainSeries) {
                string baseName = GetBaseName(kvSeries.Key);
                kvSeries.Value.Title = baseName;
            }




            var numeric = -1;


            if (this.line9.Active) {

                // Parameters are cast to int, so fractions are truncated: firstIndPrm1 = 14.7 with
                // indRSI gives "RSI 14".
                switch (this.firstIndState) {

                    case typeNone:

                        break;
                    case ContextBase.IndicatorType.indRSI:
                        this.line9.Title = string.Format("RSI {0}",
                            (int)this.firstIndPrm1.Value);
                        break;

                    // MACD is the only case that gives the secondary line a fixed title with no
                    // parameter, and only if line10 is active.
                    case ContextBase.IndicatorType.indMACD:
                        this.line9.Title = string.Format("MACD {0},{1}, {2}",
                            (int)this.firstIndPrm1.Value,
                            (int)this.firstIndPrm2.Value,
                            (int)this.firstIndPrm3.Value);
                        if (this.line10.Active) {
                            this.line10.Title = "MACD Signal";
                        }
                        break;

                    case ContextBase.IndicatorType.indPPO:
                        this.line9.Title = string.Format("PPO {0},{1},{2}",
                            (int)this.firstIndPrm1.Value,
                            (int)this.firstIndPrm2.Value,
                            (int)this.firstIndPrm3.Value);
                        break;

                    case ContextBase.IndicatorType.indCCI:
                        this.line9.Title = string.Format("CCI {0}",
                            (int)this.firstIndPrm1.Value);
                        break;

                    case ContextBase.IndicatorType.indROC:
                        this.line9.Title = string.Format("ROC {0}",
                            (int)this.firstIndPrm1.Value);
                        break;

                    case ContextBase.IndicatorType.indULTOSC:
                        this.line9.Title = string.Format("ULTOSC {0},{1},{2}",
                            (int)this.firstIndPrm1.Value,
                            (int)this.firstIndPrm2.Value,
                            (int)this.firstIndPrm3.Value);
                        break;

                    case ContextBase.IndicatorType.indTRIX:
                        this.line9.Title = string.Format("TRIX {0}",
                            (int)this.firstIndPrm1.Value);
                        break;

                    // The two-line indicators use two different parameters: Prm1 goes into the
                    // main line's title and Prm2 into line10's. For example, Prm1 = 5 and Prm2 = 3
                    // give "Fast-K 5" and "Fast-D 3".
                    case ContextBase.IndicatorType.indSTOCHF:
                        this.line9.Title = string.Format("Fast-K {0}",
                            (int)this.firstIndPrm1.Value);
                        if (this.line10.Active) {
                            this.line10.Title = string.Format("Fast-D {0}",
                                (int)this.firstIndPrm2.Value);
                        }
                        break;

                    case ContextBase.IndicatorType.indAROON:
                        this.line9.Title = string.Format("AROON Down {0}",
                            (int)this.firstIndPrm1.Value);
                        if (this.line10.Active) {
                            this.line10.Title = string.Format("AROON Up {0}",
                                (int)this.firstIndPrm2.Value);
                        }
                        break;
                    case ContextBase.IndicatorType.indAROONOSC:
                        this.line9.Title = string.Format("AROONOSC {0}",
                            (int)this.firstIndPrm1.Value);
                        break;

                    case ContextBase.IndicatorType.indWilliamsR:
                        this.line9.Title = string.Format("Williams %R {0}",
                            (int)this.firstIndPrm1.Value);
                        break;
                    // Any indicator type not listed keeps its current title.
                    default:
                        break;
                }



            }

            // Same mapping as above for the second indicator pane, using the secondIndPrm values
            // and line12/line13.
            if (this.line12.Active) {

                switch (this.secondIndState) {

                    case typeNone:

                        break;
                    case ContextBase.IndicatorType.indRSI:
                        this.line12.Title = string.Format("RSI {0}",
                            (int)this.secondIndPrm1.Value,
                            this.line12.ValueMarkText(numeric));
                        break;

                    case ContextBase.IndicatorType.indMACD:
                        this.line12.Title = string.Format("MACD {0},{1},{2}",
                            (int)this.secondIndPrm1.Value,
                            (int)this.secondIndPrm2.Value,
                            (int)this.secondIndPrm3.Value);
                        if (this.line13.Active) {
                            this.line13.Title = "MACD Signal";
                        }
                        break;

                    case ContextBase.IndicatorType.indPPO:
                        this.line12.Title = string.Format("PPO {0},{1},{2}",
                            (int)this.secondIndPrm1.Value,
                            (int)this.secondIndPrm2.Value,
                            (int)this.secondIndPrm3.Value);
                        break;

                    case ContextBase.IndicatorType.indCCI:
                        this.line12.Title = string.Format("CCI {0}",
                            (int)this.secondIndPrm1.Value);
                        break;

                    case ContextBase.IndicatorType.indROC:
                        this.line12.Title = string.Format("ROC {0}",
                            (int)this.secondIndPrm1.Value);
                        break;

                    case ContextBase.IndicatorType.indULTOSC:
                        this.line12.Title = string.Format("ULTOSC {0},{1},{2}",
                            (int)this.secondIndPrm1.Value,
                            (int)this.secondIndPrm2.Value,
                            (int)this.secondIndPrm3.Value);
                        break;

                    case ContextBase.IndicatorType.indTRIX:
                        this.line12.Title = string.Format("TRIX {0}",
                            (int)this.secondIndPrm1.Value);
                        break;

                    case ContextBase.IndicatorType.indSTOCHF:
                        this.line12.Title = string.Format("Fast-K {0}",
                            (int)this.secondIndPrm1.Value);
                        if (this.line13.Active) {
                            this.line13.Title = string.Format("Fast-D {0}",
                                (int)this.secondIndPrm2.Value);
                        }
                        break;

                    case ContextBase.IndicatorType.indAROON:
                        this.line12.Title = string.Format("AROON Down{0}",
                            (int)this.secondIndPrm1.Value);
                        if (this.line13.Active) {
                            this.line13.Title = string.Format("AROON Up {0}",
                                (int)this.secondIndPrm2.Value);
                        }
                        break;
                    case ContextBase.IndicatorType.indAROONOSC:
                        this.line12.Title = string.Format("AROONOSC {0}",
                            (int)this.secondIndPrm1.Value);
                        break;

                    case ContextBase.IndicatorType.indWilliamsR:
                        this.line12.Title = string.Format("Williams %R {0}",
                            (int)this.secondIndPrm1.Value);
                        break;
                    default:
                        break;
                }

            }
        }

        /// <summary>
        /// Hides the overlay and drops every cached response array, so the next
        /// InitIntervalChangeView has to fetch again. The selected key and menu check marks are
        /// kept; ClearInterval removes those too.
        /// </summary>
        protected override void ClearIntervalChange() {

            this.intervalChangeIsDisplayed = false;
            this.colorLineRight.Active = false;
            this.colorLineLeft.Active = false;
            this.topChart.Cursor = Cursors.Default;
            this.panelIntervalChange.Visible = false;
            // Sending the hidden panel to the back keeps it from staying above the chart in
            // z-order.
            this.panelIntervalChange.SendToBack();
            this.reqDateClose = null;
            this.reqValueClose = null;
            this.reqPriceOpenValue = null;
            this.reqPriceHighValue = null;
            this.reqPriceLowValue = null;
            this.reqDateValueCloseSP500 = null;
            this.reqValueCloseSP500 = null;
            this.reqVolumeValue = null;
            this.reqVolumeDate = null;

            return;
        }

        /// <summary>
        /// Runs for a menu click, whose Tag holds the main series key. It also runs with another
        /// sender (initial request or resize), in which case it reuses currentIntervalMainKey. If
        /// neither a tagged menu item nor a remembered key exists, nothing happens.
        /// </summary>
        protected override void InitIntervalChangeView(object sender, System.EventArgs e) {
            try {

                string keyMain = null;
                ToolStripMenuItem menuItem = sender as ToolStripMenuItem;

                if (menuItem != null && menuItem.Tag != null
                    || this.currentIntervalMainKey != null) {
                    // The wait cursor is restored in the finally block even if data loading or
                    // name lookup throws.
                    this.Cursor = Cursors.WaitCursor;

                    // A new selection unchecks all entries, checks the clicked one and remembers
                    // its key for later non-menu calls.
                    if (menuItem != null && menuItem.Tag != null) {//if we click a new item
                        this.ClearCheckedMarks();
                        menuItem.Checked = true;
                        keyMain = (string)menuItem.Tag;
                        this.currentIntervalMainKey = keyMain;
                    } else {//if initial request or resize
                        keyMain = this.currentIntervalMainKey;
                    }

                    this.PrepareIntervalPriceData(keyMain);
                    // The right line goes at the series' largest X and the left one halfway
                    // between smallest and largest X. For example, MinX 100 and MaxX 300 put the
                    // right line at 300 and the left at 100 + 200 / 2 = 200.
                    if (this.dictOfMainSeries.ContainsKey(keyMain)) {
                        double xMaxValue = this.dictOfMainSeries[keyMain].MaxXValue();
                        this.colorLineRight.Value = xMaxValue;
                        xMaxValue = this.dictOfMainSeries[keyMain].MinXValue() + ((this.dictOfMainSeries[keyMain].MaxXValue() - this.dictOfMainSeries[keyMain].MinXValue()) / 2);
                        this.colorLineLeft.Value = xMaxValue;
                    }

                    this.colorLineRight.Active = true;
                    this.colorLineLeft.Active = true;
                    // Centres the panel horizontally on topChart and aligns its bottom with the
                    // chart's bottom; a chart 800 wide and a panel 300 wide give Left = 250.
                    this.panelIntervalChange.Left = (this.topChart.Width / 2) - (this.panelIntervalChange.Width / 2);
                    this.panelIntervalChange.Top = this.topChart.Height - this.panelIntervalChange.Height;

                    this.PrepareIntervalPriceData(keyMain);


                    // This lookup has no ContainsKey guard, so keyMain must be in dictOfMainSeries
                    // here. The ticker is the title text before the first space, e.g. "ABC Close"
                    // gives "ABC"; a title without a space is used whole.
                    string tkr = null;
                    int index = this.dictOfMainSeries[keyMain].Title.IndexOf(' ');
                    if (index != -1)
                        tkr = this.dictOfMainSeries[keyMain].Title.Substring(0, index);
                    else
                        tkr = this.dictOfMainSeries[keyMain].Title;

                    // The label shows "Name (TKR)" from the company name, falling back to the ETF
                    // name, and shows only the ticker when both lookups return an empty string.
                    string name = DorteRo.commonManagement.CommonFunctions.GetCompanyName(tkr, false);
                    if (name == string.Empty)
                        name = DorteRo.commonManagement.CommonFunctions.GetEtfName(tkr);
                    if (name == string.Empty)
                        this.labelTitle.Text = tkr;
                    else
                        this.labelTitle.Text = name + " (" + tkr + ")";

                    this.panelIntervalChange.BringToFront();
                    this.panelIntervalChange.Visible = true;


                    // The displayed flag is set only after the table is filled, so an exception
                    // while filling leaves it false.
                    this.FillIntervalChangeTable();
                    this.intervalChangeIsDisplayed = true;

                }
            } finally {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Re-centres the panel at the bottom of the chart on every resize, discarding any position
        /// the user dragged it to.
        /// </summary>
        private void CustomChartIAFundamentalHistoryHolder_Resize(object sender, System.EventArgs e) {

            this.panelIntervalChange.Left = (this.topChart.Width / 2) - (this.panelIntervalChange.Width / 2);
            this.panelIntervalChange.Top = this.topChart.Height - this.panelIntervalChange.Height;
        }

        /// <summary>
        /// Starts a drag from the spread grid. The cursor is converted via screen coordinates into
        /// topPanel client coordinates, so drags started from the grid or from the title label give
        /// comparable deltas. The panel's top-left at that moment is stored as the base for
        /// SetPanelIntervalOnPosition.
        /// </summary>
        private void fpSpread1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {

            this.dragingPanel = true;
            this.cursorPositionStart = this.topPanel.PointToClient(this.fpSpread1.PointToScreen(new Point(e.X, e.Y)));
            this.dragPositionStart = new Point(this.panelIntervalChange.Left, this.panelIntervalChange.Top);
        }
        /// <summary>
        /// Ending the drag makes later MouseMove events ignore the cursor.
        /// </summary>
        private void fpSpread1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
            this.dragingPanel = false;
        }
        /// <summary>
        /// Same drag start as for the spread grid, converting from the label's coordinates.
        /// </summary>
        private void labelTitle_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {

            this.dragingPanel = true;
            this.cursorPositionStart = this.topPanel.PointToClient(this.labelTitle.PointToScreen(new Point(e.X, e.Y)));
            this.dragPositionStart = new Point(this.panelIntervalChange.Left, this.panelIntervalChange.Top);
        }
        private void labelTitle_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
            this.dragingPanel = false;
        }
        /// <summary>
        /// While dragging, records the current cursor in topPanel coordinates and moves the panel.
        /// </summary>
        private void labelTitle_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
            if (this.dragingPanel) {
                this.cursorPositionEnd = this.topPanel.PointToClient(this.labelTitle.PointToScreen(new Point(e.X, e.Y)));
                this.SetPanelIntervalOnPosition();
            }
        }

        /// <summary>
        /// The panel moves by the cursor's offset since the drag began. Left is clamped at 0 with
        /// no right limit; Top is clamped between 0 and topPanel.Height minus the panel height.
        /// Example: panel start (200,150), cursor from (50,40) to (20,300), topPanel 400 high,
        /// panel 120 high. Left = 200 + 20 - 50 = 170, and tempTop = 410 is not below 280, so Top =
        /// 280.
        /// </summary>
        private void SetPanelIntervalOnPosition() {

            // Suspending layout makes the Left and Top changes take effect in one layout pass at
            // ResumeLayout.
            this.panelIntervalChange.SuspendLayout();
            int tempLeft = this.dragPositionStart.X + this.cursorPositionEnd.X - this.cursorPositionStart.X;
            if (tempLeft > 0)
                this.panelIntervalChange.Left = tempLeft;
            else
                this.panelIntervalChange.Left = 0;

            int tempTop = this.dragPositionStart.Y + this.cursorPositionEnd.Y - this.cursorPositionStart.Y;
            // If topPanel is shorter than the panel, the bound is negative and Top is set to that
            // negative value.
            if (tempTop < this.topPanel.Height - this.panelIntervalChange.Height) {
                if (tempTop > 0)
                    this.panelIntervalChange.Top = tempTop;
                else
                    this.panelIntervalChange.Top = 0;
            } else {
                this.panelIntervalChange.Top = this.topPanel.Height - this.panelIntervalChange.Height;
            }
            this.panelIntervalChange.ResumeLayout(true);
        }

        /// <summary>
        /// The close button removes the overlay along with the selection.
        /// </summary>
        private void buttonClose_Click(object sender, System.EventArgs e) {

            this.ClearInterval();
        }

        /// <summary>
        /// Unlike ClearIntervalChange alone, this also forgets the key and check marks, so a later
        /// non-menu call to InitIntervalChangeView does nothing.
        /// </summary>
        private void ClearInterval() {

            this.ClearCheckedMarks();
            this.currentIntervalMainKey = null;
            this.ClearIntervalChange();
        }

        /// <summary>
        /// Casts each dropdown entry to ToolStripMenuItem, so every entry in that dropdown must be
        /// one; any other item type throws InvalidCastException.
        /// </summary>
        protected override void ClearCheckedMarks() {

            for (int i = 0; i < this.displayIntervalChangeToolStripMenuItem.DropDownItems.Count; i++) {
                ToolStripMenuItem tsMenuItem = (ToolStripMenuItem)this.displayIntervalChangeToolStripMenuItem.DropDownItems[i];
                tsMenuItem.Checked = false;
            }
        }


        /// <summary>
        /// While dragging from the spread grid, tracks the cursor in topPanel coordinates and moves
        /// the panel.
        /// </summary>
        private void fpSpread1_MouseMove(object sender, MouseEventArgs e) {

            if (this.dragingPanel) {
                this.cursorPositionEnd = this.topPanel.PointToClient(this.fpSpread1.PointToScreen(new Point(e.X, e.Y)));
                this.SetPanelIntervalOnPosition();
            }
        }

        /// <summary>
        /// Hides the base class member of the same name (new), so only calls made through this type
        /// reach this body. The request manager key is initStateKey plus keyMain with "Main"
        /// removed; for example, "S1" and "Main2" give "S12". A missing action description or
        /// request manager throws KeyNotFoundException before any field is set.
        /// </summary>
        private new void PrepareIntervalPriceData(string keyMain) {

            DateTime d0 = DateTime.Now;


            ActionDescription actionDescr = this.dictOfMainActionDescription[keyMain];
            string initStateKey = actionDescr.initStateKey;
            string hrIDStateKey = initStateKey + keyMain.Replace("Main", "");

            TimeSpan t1 = DateTime.Now - d0;

            // Cached data for this base date is cleared for the close, S&P 500, open, high, low
            // and volume keys before they are read (volume also after endDate, like the closes).
            // This makes the reads below return fresh responses.
            this.dictOfRequestManagers[hrIDStateKey].ClearDataByBaseDate(this.baseDate, keyMain, keyMain, "tkrFakeCell");
            this.dictOfRequestManagers[hrIDStateKey].ClearDataByBaseDate(this.baseDate, keyMain, keyMain, "cmpFakeCell");
            this.dictOfRequestManagers[hrIDStateKey].ClearDataByBaseDate(this.baseDate, "PriceOpen", "PriceOpen", "tkrFakeCell");
            this.dictOfRequestManagers[hrIDStateKey].ClearDataByBaseDate(this.baseDate, "PriceHigh", "PriceHigh", "tkrFakeCell");
            this.dictOfRequestManagers[hrIDStateKey].ClearDataByBaseDate(this.baseDate, "PriceLow", "PriceLow", "tkrFakeCell");
            this.dictOfRequestManagers[hrIDStateKey].ClearDataByMinMaxDate(this.baseDate, this.endDate, "Volume", "Volume", "tkrFakeCell");

            //PricePeriodClose
            this.reqDateClose = this.dictOfRequestManagers[hrIDStateKey].GetResponseByKey(keyMain, keyMain, null, "tkrFakeCell", "D");
            this.reqValueClose = this.dictOfRequestManagers[hrIDStateKey].GetResponseByKey(keyMain, keyMain, null, "tkrFakeCell", "V");

            //PricePeriodOpen
            this.reqPriceOpenValue = this.dictOfRequestManagers[hrIDStateKey].GetResponseByKey("PriceOpen", "PriceOpen", null, "tkrFakeCell", "V");

            //PricePeriodHigh
            this.reqPriceHighValue = this.dictOfRequestManagers[hrIDStateKey].GetResponseByKey("PriceHigh", "PriceHigh", null, "tkrFakeCell", "V");

            //PricePeriodLow
            this.reqPriceLowValue = this.dictOfRequestManagers[hrIDStateKey].GetResponseByKey("PriceLow", "PriceLow", null, "tkrFakeCell", "V");

            //SPRunningDaysCurrentMainValue
            this.reqDateValueCloseSP500 = this.dictOfRequestManagers[hrIDStateKey].GetResponseByKey(keyMain, keyMain, null, "cmpFakeCell", "D");
            // The "cmpFakeCell" responses are the comparison series; their D and V arrays are
            // paired by index in the same way as the ticker's close arrays.
            this.reqValueCloseSP500 = this.dictOfRequestManagers[hrIDStateKey].GetResponseByKey(keyMain, keyMain, null, "cmpFakeCell", "V");

            //Volume data
            this.reqVolumeValue = this.dictOfRequestManagers[hrIDStateKey].GetResponseByKey("Volume", "Volume", null, "tkrFakeCell", "V");
            // The open, high, low and volume arrays are only stored in fields here; the relative
            // table below is built from the close and comparison arrays alone.
            this.reqVolumeDate = this.dictOfRequestManagers[hrIDStateKey].GetResponseByKey("Volume", "Volume", null, "tkrFakeCell", "D");
            TimeSpan t2 = DateTime.Now - d0;

            // Any exception in the calculation is shown in a message box and swallowed, so
            // tblIntervalRelative may be left partly filled.
            try {
                DataRow[] tblNewClose = null;
                DataRow[] tblNewSPClose = null;
                int startCloseIndex = 0;
                int startSPCloseIndex = 0;
                int endCloseIndex = 0;
                int endSPCloseIndex = 0;


                // Reset first so that missing inputs leave it null and the early return below
                // skips the calculation.
                this.tblIntervalRelative = null;
                if (this.reqDateClose != null && this.reqDateClose.Length > 0 && this.reqValueClose.Length > 0
                    && this.reqDateValueCloseSP500 != null && this.reqDateValueCloseSP500.Length > 0) {
                    // The helper calls set, by ref, the first and last indices of the common
                    // period in both date arrays. The loop below considers only closes between
                    // startCloseIndex and endCloseIndex.
                    CommonFunctions.GetStartPeriods(this.reqDateClose, this.reqDateValueCloseSP500, ref startSPCloseIndex, ref startCloseIndex);
                    CommonFunctions.GetEndPeriods(this.reqDateClose, this.reqDateValueCloseSP500, ref endSPCloseIndex, ref endCloseIndex);

                    TimeSpan t3 = DateTime.Now - d0;

                    if (this.reqDateClose.Length > 0) {
                        // DataTable.Clone copies the schema only, so the result table starts empty
                        // but has the response table's "value" and "dateOfValue" columns.
                        this.tblIntervalRelative = this.reqDateClose[0].Table.Clone();
                    }

                    // Growth arrays are sized to the value arrays and indexed like the date
                    // arrays; the loop skips close entries left null.
                    tblNewClose = new DataRow[this.reqValueClose.Length];
                    CommonFunctions.ConvertToGrowthValues(this.reqDateClose, this.reqValueClose, tblNewClose);
                    TimeSpan t4 = DateTime.Now - d0;



                    tblNewSPClose = new DataRow[this.reqValueCloseSP500.Length];
                    CommonFunctions.ConvertToGrowthValues(this.reqDateValueCloseSP500, this.reqValueCloseSP500, tblNewSPClose);


                }
                TimeSpan t5 = DateTime.Now - d0;

                // Null here means at least one required response was missing or empty, so no
                // relative table is produced.
                if (this.tblIntervalRelative == null) {
                    return;
                }

                int tempReqDateCloseCount = this.reqDateClose.Length;
                string priceCurrentClose;
                string priceCurrentCloseSP;

                // worckingDaySPIndex starts equal to startSPCloseIndex, so the first eligible
                // close takes the full search branch. lastMatchedSPIndex starts one before it, so
                // lastMatchedSPIndex + 1 begins at the start index.
                int worckingDaySPIndex = startSPCloseIndex;
                int lastMatchedSPIndex = startSPCloseIndex - 1;

                string dateValueOfClose = null;
                for (int i = 0; i < tempReqDateCloseCount; i++) {

                    if (i >= startCloseIndex && i <= endCloseIndex && tblNewClose[i] != null) {
                        dateValueOfClose = (string)this.reqDateClose[i]["value"];
                        // While the latest match still equals startSPCloseIndex, each close
                        // searches again from the start index. Once a search returns anything
                        // else, including -1, later closes search from just after the last
                        // successful match.
                        if (worckingDaySPIndex == startSPCloseIndex) {
                            worckingDaySPIndex = CommonFunctions.GetIndexForCalculateRelativeFast(dateValueOfClose, this.reqDateValueCloseSP500, startSPCloseIndex);
                        } else {
                            // A close date with no S&P 500 match gets no row, and the next search
                            // starts just after the last matched S&P 500 date.
                            if (worckingDaySPIndex != -1) {
                                lastMatchedSPIndex = worckingDaySPIndex;
                            }
                            worckingDaySPIndex = CommonFunctions.GetIndexForCalculateRelativeFast(dateValueOfClose, this.reqDateValueCloseSP500, lastMatchedSPIndex + 1);
                        }
                        // A row is added with "N/A" first and overwritten only when both growth
                        // values validate and the divisor is non-zero.
                        if (worckingDaySPIndex != -1) {
                            DataRow newRowForIntervalChange = this.tblIntervalRelative.NewRow();
                            newRowForIntervalChange["value"] = "N/A";
                            newRowForIntervalChange["dateOfValue"] = dateValueOfClose;
                            this.tblIntervalRelative.Rows.Add(newRowForIntervalChange);

                            // Example: close growth 0.10 and comparison growth 0.05 give (10 +
                            // 100) / (5 + 100), about 1.0476, before CorrectRelativeResult adjusts
                            // it.
                            priceCurrentClose = (string)tblNewClose[i]["value"];
                            priceCurrentCloseSP = (string)tblNewSPClose[worckingDaySPIndex]["value"];

                            if (CommonFunctions.ValidateValue(priceCurrentClose)) {
                                if (CommonFunctions.ValidateValue(priceCurrentCloseSP)) {
                                    double tempCurrCl = Convert.ToDouble(priceCurrentClose);
                                    double tempCurrClSP = Convert.ToDouble(priceCurrentCloseSP);
                                    double tempPlot = 0;
                                    // Comparison growth of exactly -1 makes the divisor 0, so the
                                    // row stays "N/A" instead of dividing by zero.
                                    if ((tempCurrClSP * 100) + 100 == 0) {
                                        newRowForIntervalChange["value"] = "N/A";
                                    } else {
                                        tempPlot = ((tempCurrCl * 100) + 100) / ((tempCurrClSP * 100) + 100);
                                        newRowForIntervalChange["value"] = CommonFunctions.CorrectRelativeResult(tempPlot).ToString();
                                    }
                                } else {
                                    newRowForIntervalChange["value"] = "N/A";
                                }
                            } else {
                                newRowForIntervalChange["value"] = "N/A";
                            }
                        }
                    }
                }

                TimeSpan t6 = DateTime.Now - d0;
            } catch (Exception ee) {
                // The full exception text, including the stack trace, is shown to the user.
                MessageBox.Show(ee.ToString());
            }
            DateTime d7 = DateTime.Now;

            TimeSpan t7 = DateTime.Now - d0;
        }

        /// <summary>
        /// Reads daily close dates and values plus open, high and low from the separate
        /// indicator-and-overlay managers. It does not clear cached data first. If no manager
        /// exists for the key, all five fields are set to null, so callers must handle missing
        /// data.
        /// </summary>
        private new void PreparePriceDataForTecnicalIndicatorsAndOverlays(string keyMain) {
            DateTime d0 = DateTime.Now;

            ActionDescription actionDescr = this.dictOfMainActionDescription[keyMain];
            string initStateKey = actionDescr.initStateKey;
            string hrIDStateKey = initStateKey + keyMain.Replace("Main", "");


            if (this.dictOfRequestManagersDPforTchIndAndOvr.ContainsKey(hrIDStateKey)) {

                this.reqDailyPriceCloseDate = this.dictOfRequestManagersDPforTchIndAndOvr[hrIDStateKey].GetResponseByKey(keyMain, keyMain, null, "tkrFakeCell", "D");
                this.reqDailyPriceCloseValue = this.dictOfRequestManagersDPforTchIndAndOvr[hrIDStateKey].GetResponseByKey(keyMain, keyMain, null, "tkrFakeCell", "V");
                this.reqDailyPriceOpenValue = this.dictOfRequestManagersDPforTchIndAndOvr[hrIDStateKey].GetResponseByKey("PriceOpen", "PriceOpen", null, "tkrFakeCell", "V");
                this.reqDailyPriceHighValue = this.dictOfRequestManagersDPforTchIndAndOvr[hrIDStateKey].GetResponseByKey("PriceHigh", "PriceHigh", null, "tkrFakeCell", "V");
                this.reqDailyPriceLowValue = this.dictOfRequestManagersDPforTchIndAndOvr[hrIDStateKey].GetResponseByKey("PriceLow", "PriceLow", null, "tkrFakeCell", "V");

            } else {
                this.reqDailyPriceCloseValue = null;
                this.reqDailyPriceCloseDate = null;
                this.reqDailyPriceOpenValue = null;
                this.reqDailyPriceHighValue = null;
                this.reqDailyPriceLowValue = null;
            }
        }

        /// <summary>
        /// Loads daily volume values and dates from the indicator-and-overlay managers, or nulls
        /// both fields when no manager matches the key.
        /// </summary>
        private new void PrepareVolumeData(string keyMain) {
            DateTime d0 = DateTime.Now;

            ActionDescription actionDescr = this.dictOfMainActionDescription[keyMain];
            string initStateKey = actionDescr.initStateKey;
            string hrIDStateKey = initStateKey + keyMain.Replace("Main", "");

            if (this.dictOfRequestManagersDPforTchIndAndOvr.ContainsKey(hrIDStateKey)) {
                this.reqDailyVolumeValue = this.dictOfRequestManagersDPforTchIndAndOvr[hrIDStateKey].GetResponseByKey("Volume", "Volume", null, "tkrFakeCell", "V");
                this.reqDailyVolumeDate = this.dictOfRequestManagersDPforTchIndAndOvr[hrIDStateKey].GetResponseByKey("Volume", "Volume", null, "tkrFakeCell", "D");
            } else {
                this.reqDailyVolumeValue = null;
                this.reqDailyVolumeDate = null;
            }
        }
        /// <summary>
        /// Rewrites the rows in place, replacing each value that passes ValidateValue and converts
        /// to zero with "N/A". For example, "0.00" becomes "N/A" while "12.5" is kept. Values that
        /// fail ValidateValue are left alone, and a null array is ignored.
        /// </summary>
        private void ClearPriceData(DataRow[] value) {
            int i = 0;

            if (value == null) {
                return;
            }
            if (value.Length != 0) {
                for (i = value.Length - 1; i >= 0; i--) {
                    if (CommonFunctions.ValidateValue((string)value[i]["value"]) && Convert.ToDouble(value[i]["value"]) == 0) {
                        value[i]["value"] = "N/A";
                    }
                }
            }
        }
    }
}
