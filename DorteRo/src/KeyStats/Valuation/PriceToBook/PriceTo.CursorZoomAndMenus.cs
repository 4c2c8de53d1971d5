/*
 * Shows and controls a price-ratio chart: the cursor readout, a linear or log scale, zoom and
 * clipping of the value range, the right-click menu and a statistics table. Cursor moves and the
 * display-data state are shared with an optional customHolder. Each direction uses an "initiator"
 * flag so the echo coming back from the holder is ignored. Under a non-linear scale every series
 * is shifted up by one common delta. FormatValueByState subtracts that delta again, so the field
 * must hold the value used for the current shift. Zoom, scale and clipping handlers all end by
 * recomputing axis limits, reloading requests or repainting.
 */
#region Using

using System;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Drawing;

using DorteRo.BaseControls;
using DorteRo.CustomChart;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.Constants;

#endregion Using

namespace DorteRo.KeyStats.Valuation.PriceToBook
{
    public partial class PriceTo : BaseHolderControl
    {
        #region Frequency management

        /// <summary>
        /// Checks only the monthly menu item, sets the monthly base date and lets
        /// CommonFunctions.SetTimeIncrement set the bottom axis step. The right offset is 50 when
        /// line captions are shown and 20 otherwise, which leaves room for captions after the last
        /// point.
        /// </summary>
        private void SetMonthlySetings()
        {
            frequency = KeyStatsCommonRequest.Frequency.monthly;
            monthlyToolStripMenuItem.Checked = true;
            weellyToolStripMenuItem.Checked = false;
            dailyToolStripMenuItem.Checked = false;
            baseDate = ConstantsHolder.standardMonthlyBaseDate;
            CommonFunctions.SetTimeIncrement(topChart, frequency);
            topChart.Axes.Bottom.MaximumOffset = AdditionalServices.Default.ShowLineCaptions ? 50 : 20;
            topChart.Axes.Bottom.MinimumOffset = 20;
        }

        #endregion

        /// <summary>
        /// Mirrors a cursor move that started in another holder. It returns at once while this
        /// control is the one broadcasting (the flag is set in cursorTool1_Change), which stops the
        /// move from bouncing back and forth through customHolder.
        /// </summary>
        public override void CursorChange(object sender, CursorChangeEventArgs e)
        {
            if (itIsInitiatorOfUpdateCursor)
            {
                return;
            }
            // Detaches its own Change handler while the cursor is moved in code, so setting XValue
            // does not run cursorTool1_Change a second time. It is attached again at the end.
            cursorTool1.Change -= new CursorChangeEventHandler(cursorTool1_Change);
            cursorTool1.XValue = e.XValue;

            // Puts the cursor's Y at the middle of the visible vertical axis, with the left axis
            // tried before the right. For example, minimum 2 and maximum 10 give 2 + 8 / 2 = 6.
            // With neither axis visible the value stays NaN and YValue is left as it was.
            double chartYValue = Double.NaN;
            if (topChart.Axes.Left.Visible)
                chartYValue = topChart.Axes.Left.Minimum + (topChart.Axes.Left.Maximum - topChart.Axes.Left.Minimum) / 2;
            else if (topChart.Axes.Right.Visible)
                chartYValue = topChart.Axes.Right.Minimum + (topChart.Axes.Right.Maximum - topChart.Axes.Right.Minimum) / 2;
            if (!Double.IsNaN(chartYValue))
                cursorTool1.YValue = chartYValue;

            cursorTool1.Invalidate();
            // Turns the shared X value into this chart's own pixel position, so NearestPoint in
            // the handler compares against local coordinates. e.y is kept as received.
            e.x = ((Steema.TeeChart.Axis)topChart.Axes.Bottom).CalcXPosValue.Invoke(e.XValue);
            // Runs the title update directly. A call relayed by cursorTool1_Change passes a null
            // sender, which is not a CursorTool, so the update does not rebroadcast.
            cursorTool1_Change(sender, e);

            cursorTool1.Change += new CursorChangeEventHandler(cursorTool1_Change);

        }

        /// <summary>
        /// Applies a display-data state pushed in from another holder. The toggle handler flips the
        /// flag, so the flag is first set to the opposite of the wanted state. For example, value
        /// true sets it to false, and the handler then shows the data and stores true. The null
        /// sender keeps the handler from sending the state back.
        /// </summary>
        public override void SetDisplayData(bool value, BaseHolderControl holder)
        {
            if (itIsInitiatorOfUpdateDataIsDisplayed)
                return;
            dataIsDisplayed = !value;
            displayDataToolStripMenuItem_Clicked(null, null);
        }

        /// <summary>
        /// Toggles the cursor value readout. Hiding restores the plain titles through InitTitles,
        /// and showing runs buttonClose_Click. The cursor tool is active only while data is
        /// displayed, and the state is also written to the global setting.
        /// </summary>
        public void displayDataToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            if (dataIsDisplayed)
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
            cursorTool1.Active = dataIsDisplayed;
            AdditionalServices.Default.GlobalDisplayData = dataIsDisplayed;

            // Only a real menu click, where the sender is a ToolStripMenuItem, passes the state on
            // to customHolder. The flag makes SetDisplayData ignore the echo, and the finally
            // block clears it even if the holder throws.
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
        /// While data is displayed, rewrites series titles as "name: value  MM/dd/yy" for the point
        /// nearest the cursor. Nothing changes when the display is off.
        /// </summary>
        private void cursorTool1_Change(object sender, CursorChangeEventArgs e)
        {
            if (dataIsDisplayed)
            {
                string theTickerName = context.ticker;
                string theCiName = null;
                // Chooses the comparison name from context.compareCode. "NONE" leaves it null. Any
                // code not listed uses the composite name when it contains "COMPOSIT" and the
                // compare ticker otherwise.
                switch (context.compareCode)
                {
                    case "XIND":
                        theCiName = CommonFunctions.GetXIndustryName(this);
                        break;
                    case "MIND":
                        theCiName = CommonFunctions.GetMIndustryName(this);
                        break;
                    case "SECT":
                        theCiName = CommonFunctions.GetXSectorName(this);
                        break;
                    case "GSECT":
                        theCiName = CommonFunctions.GetGSectorName(this);
                        break;
                    case "SP500":
                        theCiName = "S&P 500 ETF Eq (SP5E)";
                        break;
                    case "SP500MW":
                        theCiName = "S&P 500 ETF Mkt (SP5M)";
                        break;
                    case "PeerGroup":
                        theCiName = "Peer Group";
                        break;
                    case "NONE":
                        break;
                    default:
                        if (context.compareCode.IndexOf("COMPOSIT") != -1)
                            theCiName = context.compareCompositeName;
                        else 
                            theCiName = context.compareTicker;
                        break;

                }

                // Each active series is searched on its own, and an index of -1 means no point was
                // found. line4 writes into line1.Title and line5 into line2.Title, so when both
                // series of a pair are active the later block sets the title that stays.
                int index = -1;
                if (line1.Active)
                {
                    index = CommonFunctions.NearestPoint(line1, e.x, e.y);
                    if (index > -1)
                    {                        
                        // The X value holds a date as a double. It is turned into text by
                        // Utils.DateTimeToStr and parsed back, so that it can be printed as
                        // MM/dd/yy.
                        line1.Title = context.ticker + ": " + FormatValueByState(line1.ValueMarkText(index)) + "  " + Convert.ToDateTime(Utils.DateTimeToStr(line1.XValues[index])).ToString("MM/dd/yy");

                    }
                }
                if (line4.Active)
                {
                    index = CommonFunctions.NearestPoint(line4, e.x, e.y);
                    if (index > 0)
                    {
                        line1.Title = context.ticker + ": " + FormatValueByState(line4.ValueMarkText(index)) + "  " + Convert.ToDateTime(Utils.DateTimeToStr(line4.XValues[index])).ToString("MM/dd/yy");
                    }
                }
                if (line2.Active)
                {
                    index = CommonFunctions.NearestPoint(line2, e.x, e.y);
                    if (index > -1)
                    {
                        line2.Title = theCiName + ": " + FormatValueByState(line2.ValueMarkText(index)) + "  " + Convert.ToDateTime(Utils.DateTimeToStr(line2.XValues[index])).ToString("MM/dd/yy");

                    }
                }
                if (line5.Active)
                {
                    index = CommonFunctions.NearestPoint(line5, e.x, e.y);
                    if (index > 0)
                    {
                        line2.Title = theCiName + ": " + FormatValueByState(line5.ValueMarkText(index)) + "  " + Convert.ToDateTime(Utils.DateTimeToStr(line5.XValues[index])).ToString("MM/dd/yy");
                    }
                }
                if (line3.Active)
                {
                    index = CommonFunctions.NearestPoint(line3, e.x, e.y);
                    if (index > -1)
                    {
                        // The relative series gets both names, for example "ticker relative to
                        // Peer Group: 1.05  03/31/20".
                        line3.Title = context.ticker + " relative to " + theCiName +": "+ FormatValueByState(line3.ValueMarkText(index)) + "  " + Convert.ToDateTime(Utils.DateTimeToStr(line3.XValues[index])).ToString("MM/dd/yy");

                    }
                }

                // Only moves made with this chart's own CursorTool are rebroadcast.
                // SetLegendsWidth runs first. The flag around the call makes CursorChange ignore
                // the echo, and the finally block clears it even if the holder throws.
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

        private string FormatValueByState(string value)
        {
            double result = Convert.ToDouble(value);

            if (GetScale() != 0)
            {
                result -= commonDeltaPanelOne + standardDelta;
            }
            return result.ToString("#0.##");
        }

        #region Delta for Shifting management

        /// <summary>
        /// Moves all five series back down by the stored common delta and standardDelta. The stored
        /// delta is then cleared, because FormatValueByState reads it and must not subtract a shift
        /// that is no longer applied.
        /// </summary>
        public override void ShiftAllDownByCommonDelta()
        {
            UpdateLineByDelta(line1, -commonDeltaPanelOne, -standardDelta);
            UpdateLineByDelta(line2, -commonDeltaPanelOne, -standardDelta);
            UpdateLineByDelta(line4, -commonDeltaPanelOne, -standardDelta);
            UpdateLineByDelta(line5, -commonDeltaPanelOne, -standardDelta);
            UpdateLineByDelta(line3, -commonDeltaPanelOne, -standardDelta);
            commonDeltaPanelOne = 0;
        }

        /// <summary>
        /// The common delta is the largest CalculateDeltaFromLine result over all five series. For
        /// example, deltas 0, 2.5, 1, 0 and 0 give 2.5. All series are then shifted by that same
        /// amount plus standardDelta, which keeps their vertical distances equal. The value is kept
        /// in a field so ShiftAllDownByCommonDelta can undo exactly this shift.
        /// </summary>
        public override void CalculateCommonDeltaAndShiftAllUp()
        {
            double delta1 = 0.0;
            double delta2 = 0.0;
            double commonDelta = 0.0;
            delta1 = CalculateDeltaFromLine(this.line1);
            delta2 = CalculateDeltaFromLine(this.line2);
            commonDeltaPanelOne = Math.Max(delta1, delta2);
            commonDelta = CalculateDeltaFromLine(this.line3);
            commonDeltaPanelOne = Math.Max(commonDelta, commonDeltaPanelOne);
            commonDelta = CalculateDeltaFromLine(this.line4);
            commonDeltaPanelOne = Math.Max(commonDelta, commonDeltaPanelOne);
            commonDelta = CalculateDeltaFromLine(this.line5);
            commonDeltaPanelOne = Math.Max(commonDelta, commonDeltaPanelOne);

            // Shift all up
            UpdateLineByDelta(line1, commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(line2, commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(line3, commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(line4, commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(line5, commonDeltaPanelOne, standardDelta);
        }


        #endregion

        #region State managements

        /// <summary>
        /// The drawing description is saved and the drawings are cleared before the scale changes,
        /// then restored afterwards, so they are laid out again against the new axis.
        /// </summary>
        private void scaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string description = zrsDrawings.GetDescription();
            zrsDrawings.ClearDrawings();

            // Puts the left axis back on automatic so the range is recomputed for the new scale
            // before AjasMinMax applies the limits.
            topChart.Axes.Left.Automatic = true;
            
            // The menu text always names the scale that the next click will switch to.
            if (GetScale() == TypeOfScale.isLinear)
            {
                SetScale(topChart, TypeOfScale.isLogarithmicE, true, false, false, false, 1);
                scaleToolStripMenuItem.Text = "Linear Scale";
            }
            else
            {
                SetScale(topChart, TypeOfScale.isLinear, true, false, false, false, 1);
                scaleToolStripMenuItem.Text = "Log Scale";
            }
            AjasMinMax();
            zrsDrawings.RestoreFromDescription(description);

        }

        /// <summary>
        /// Disables only the item for the current zoom direction, so the other two stay available.
        /// </summary>
        private void zoomInToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetZoomDirection(Magnify.In, topChart);
            zoomInToolStripMenuItem.Enabled = false;
            zoomOutToolStripMenuItem.Enabled = true;
            zoomDefaultToolStripMenuItem.Enabled = true;
        }

        private void zoomOutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetZoomDirection(Magnify.Out, topChart);
            zoomInToolStripMenuItem.Enabled = true;
            zoomOutToolStripMenuItem.Enabled = false;
            zoomDefaultToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// Clears the zoom state of all holders, returns to the default zoom, then requests the
        /// data again and redraws. Default is disabled because it is already in force.
        /// </summary>
        private void zoomDefaultToolStripMenuItem_Click(object sender, EventArgs e)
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
        /// Recomputes the clicked region on topChart from the event, then requests the data again
        /// and redraws it for that region.
        /// </summary>
        protected override void UpdateCurrentRegion(EventArgs e)
        {
            CalculateCurrentRegion(e, topChart);
            InitRequests(action.initStateKey);
            DoDisplay();
        }

        /// <summary>
        /// While zoomed, or when the whole region is selected, trims the loaded data of the two
        /// cells to the magnified date range. If neither trim succeeds the zoom falls back to
        /// default. Any exception is shown in a message box and not thrown on.
        /// </summary>
        private void InitDataByZoom()
        {
            try
            {
                if (magnifyState != Magnify.Default || currentRegion == ClickedRegion.all)
                {
                    DateTime minimumDate = Utils.DateTime(magnifyBeginDate);
                    DateTime maximumDate = Utils.DateTime(magnifyEndDate);

                    bool clearedOK = requestManager.ClearDataByMinMaxDate(minimumDate, maximumDate,
                        action.initStateKey, action.initStateKey, "tkrFakeCell");
                    bool clearedComOk = requestManager.ClearDataByMinMaxDate(minimumDate, maximumDate,
                        action.initStateKey, action.initStateKey, "cmpFakeCell");

                    if (!clearedOK && !clearedComOk)
                        SetZoomDirection(Magnify.Default, topChart);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }

        #endregion

        #region GUI

        /// <summary>
        /// Makes every menu item visible again on mouse down, undoing what an earlier Opening pass
        /// hid. The Opening handler then hides items again to suit the current mode.
        /// </summary>
        private void topChart_MouseDown(object sender, MouseEventArgs e)
        {
            contextMenuStripChart.Opacity = 100;
            contextMenuStripChart.DropShadowEnabled = false;
            for (int i = 0; i < contextMenuStripChart.Items.Count; i++)
            {
                contextMenuStripChart.Items[i].Visible = true;
            }
        }

        private void displayShortContMenu(ShortMenu shortMenu, TChart chart, ToolBase tool)
        {
            CommonFunctions.CalculateShortContMenuPosAndShow(contextMenuStripChart, shortMenu, chart, tool, this);
        }

        /// <summary>
        /// Builds a modal details dialog with a performance holder and a value holder for the
        /// current initStateKey. Any key not listed in the switch shows nothing, and the form is
        /// only disposed.
        /// </summary>
        private void detailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DetailsPresentation detailsForm = new DetailsPresentation();
            detailsForm.drillDownHolderPerformance.frequency = frequency;
            detailsForm.drillDownHolderPerformance.baseDate = baseDate;

            detailsForm.drillDownHolderPerformance.InitForDetals(mainForm, context, ContextBase.DisplayAs.performance);
            detailsForm.drillDownHolderAbsolute.InitForDetals(mainForm, context, ContextBase.DisplayAs.value); ;

            // Template action filled with placeholder strings. Only initStateKey and title are
            // overwritten in each case below.
            ActionDescription newAction = new ActionDescription(
                "ind", "executeElementInd", "displayName", "keyOfHolder", "initStateKey",
                "keyOfContextPresentation", "internalParameter", "keyOfFormat", "synchronizationPath", "parentInd",
                "groupName", "hiddenElement", "mainGUID", "layoutDescription",
                "kind", "exportToExcel"
                , "useInReport", "mainChartScale", 0, 0, false, false, true, true, "0", false, false, false);
            // Frequency and base date are copied to both holders before any line is added.
            detailsForm.drillDownHolderPerformance.frequency = frequency;
            detailsForm.drillDownHolderPerformance.baseDate = baseDate;
            detailsForm.drillDownHolderAbsolute.frequency = frequency;
            detailsForm.drillDownHolderAbsolute.baseDate = baseDate;

            switch (action.initStateKey)
            {
                case "PEActual":
                    detailsForm.labelTitle.Text = "P/E - TTM";
                    detailsForm.drillDownHolderPerformance.frequency = frequency;
                    detailsForm.drillDownHolderPerformance.addLineFromOuterForm(true, false, false,"Name84f1245abfeb44d7a3d456a7495ec46b", null);
                    newAction.initStateKey = "EPS - 12M" ;
                    newAction.title = "EPS - 12M";
                    detailsForm.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, "Name9fda63c759024770aecbbb5364077478", newAction);
                    detailsForm.drillDownHolderAbsolute.frequency = frequency;
                    detailsForm.drillDownHolderAbsolute.addLineFromOuterForm(true, false, false,"Name84f1245abfeb44d7a3d456a7495ec46b", null);
                    detailsForm.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true,"Name9fda63c759024770aecbbb5364077478", newAction);
                    detailsForm.ShowDialog();
                    break;
                case "PEEstimateF1":
                    detailsForm.labelTitle.Text = "P/E - F1";
                    detailsForm.drillDownHolderPerformance.frequency = frequency;
                    detailsForm.drillDownHolderPerformance.addLineFromOuterForm(true, false, false, "Name84f1245abfeb44d7a3d456a7495ec46b", null);
                    newAction.initStateKey = "EPS F1";
                    newAction.title = "EPS F1";
                    detailsForm.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, "Name9fda63c759024770aecbbb5364077478", newAction);
                    detailsForm.drillDownHolderAbsolute.frequency = frequency;
                    detailsForm.drillDownHolderAbsolute.addLineFromOuterForm(true, false, false, "Name84f1245abfeb44d7a3d456a7495ec46b", null);
                    detailsForm.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, "Name9fda63c759024770aecbbb5364077478", newAction);
                    detailsForm.ShowDialog();
                    break;
                case "PriceToBook":
                    detailsForm.labelTitle.Text = "Price / Book";
                    newAction.initStateKey = "Book Per Share";
                    newAction.title = "Book Per Share";
                    detailsForm.drillDownHolderPerformance.frequency = frequency;
                    detailsForm.drillDownHolderPerformance.addLineFromOuterForm(true, false, false, "Name84f1245abfeb44d7a3d456a7495ec46b", null);
                    detailsForm.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, "Namea190013018b34f67ad8a69735bd3b4f6", null);
                    detailsForm.drillDownHolderAbsolute.frequency = frequency;
                    detailsForm.drillDownHolderAbsolute.addLineFromOuterForm(true, false, false, "Name84f1245abfeb44d7a3d456a7495ec46b", null);
                    detailsForm.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, "Namea190013018b34f67ad8a69735bd3b4f6", null);
                    detailsForm.ShowDialog();
                    break;
                case "PriceCash":
                    detailsForm.labelTitle.Text = "Price / Free Cash Flow";
                    newAction.initStateKey = "Free Cash Flow Per Share";
                    newAction.title = "Free Cash Flow Per Share";
                    detailsForm.drillDownHolderPerformance.frequency = frequency;
                    detailsForm.drillDownHolderPerformance.addLineFromOuterForm(true, false, false, "Name84f1245abfeb44d7a3d456a7495ec46b", null);
                    detailsForm.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, "Name055fdc76ff7b4012b3f82a0e814a286f", null);
                    detailsForm.drillDownHolderAbsolute.frequency = frequency;
                    detailsForm.drillDownHolderAbsolute.addLineFromOuterForm(true, false, false, "Name84f1245abfeb44d7a3d456a7495ec46b", null);
                    detailsForm.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, "Name055fdc76ff7b4012b3f82a0e814a286f", null);
                    detailsForm.ShowDialog();
                    break;
                case "PriceSales":
                    detailsForm.labelTitle.Text = "Price / Sales";
                    newAction.initStateKey = "Revenue per Share";
                    newAction.title = "Revenue per Share";
                    detailsForm.drillDownHolderPerformance.frequency = frequency;
                    detailsForm.drillDownHolderPerformance.addLineFromOuterForm(true, false, false, "Name84f1245abfeb44d7a3d456a7495ec46b", null);
                    detailsForm.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, "Namef04610b5e5464955a29b936d5cf2457d", newAction);
                    detailsForm.drillDownHolderAbsolute.frequency = frequency;
                    detailsForm.drillDownHolderAbsolute.addLineFromOuterForm(true, false, false, "Name84f1245abfeb44d7a3d456a7495ec46b", null);
                    detailsForm.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, "Namef04610b5e5464955a29b936d5cf2457d", newAction);
                    detailsForm.ShowDialog();
                    break;
                case "EV_EBITDA":
                    detailsForm.labelTitle.Text = "EV / EBITDA";
                    detailsForm.drillDownHolderPerformance.frequency = frequency;
                    detailsForm.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, "Namedfc8f6d17c4f4361801ed757e4084c00", null);
                    detailsForm.drillDownHolderPerformance.addLineFromOuterForm(true, true, true, "Name942872e79a224f79bfaaa9e17a5b997b", null);
                    detailsForm.drillDownHolderAbsolute.frequency = frequency;
                    detailsForm.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, "Namedfc8f6d17c4f4361801ed757e4084c00", null);
                    detailsForm.drillDownHolderAbsolute.addLineFromOuterForm(true, true, true, "Name942872e79a224f79bfaaa9e17a5b997b", null);
                    detailsForm.ShowDialog();
                    break;
                
            }

            // Disposed only after ShowDialog returns, because the modal form is used until then.
            detailsForm.Dispose();
            detailsForm = null;
        }

        private void moreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowMore(sender, e);
        }

        /// <summary>
        /// Each view toggle ends with SetModelManageOnThePlace so the layout is arranged again
        /// after the header, legend or label angle changes.
        /// </summary>
        private void headerToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            topChart.Header.Visible = headerToolStripMenuItem.Checked; ;
            rightLabel.Visible = headerToolStripMenuItem.Checked;
            SetModelManageOnThePlace();
        }

        private void legendToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            topChart.Legend.Visible = legendToolStripMenuItem.Checked;
            SetModelManageOnThePlace();
        }

        private void bottomLegend90ToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // Bottom labels are turned 90 degrees when checked and drawn flat otherwise. The View
            // submenu reads this angle back to set its check mark.
            topChart.Axes.Bottom.Labels.Angle = bottomLegend90ToolStripMenuItem.Checked ? 90 : 0;
            SetModelManageOnThePlace();
        }

        /// <summary>
        /// Items are enabled only in the hvBar view and shown only while topChart is visible. The
        /// states are set first, and the menu is then cancelled when ToolbarsManager is hidden.
        /// </summary>
        private void contextMenuStripChart_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            displayDataToolStripMenuItem.Enabled = viewButtonState == ViewButtonState.hvBar;
            scaleToolStripMenuItem.Enabled = viewButtonState == ViewButtonState.hvBar;
            displayDataToolStripMenuItem.Visible = topChart.Visible;
            clipingToolStripMenuItem.Visible = topChart.Visible;
            toolStripSeparator3.Visible = clipingToolStripMenuItem.Visible;
            scaleToolStripMenuItem.Visible = topChart.Visible;
            toolStripSeparator1.Visible = topChart.Visible;
            legendToolStripMenuItem.Visible = topChart.Visible;
            bottomLegend90ToolStripMenuItem.Visible = topChart.Visible;

            if (!ToolbarsManager.Visible)
            {
                e.Cancel = true;
                return;
            }

            ContextMenuStrip currentContextMenuStrip = sender as ContextMenuStrip;
            if (currentContextMenuStrip != null)
                CommonFunctions.CorrectDropDownDirection(currentContextMenuStrip);

            // Items are matched by their caption text, so renaming a caption changes which branch
            // it falls into. The View submenu is shown only in report mode, and its first three
            // sub-items must stay in the order header, legend, 90-degree labels.
            for (int i = 0; i < contextMenuStripChart.Items.Count; i++)
            {
                if (contextMenuStripChart.Items[i].Text == "View")
                {
                    // Entries such as "More..." and "Display Data" are hidden in report and
                    // design-time modes, and "Cliping" only in report mode. The zoom item is
                    // hidden in every mode.
                    contextMenuStripChart.Items[i].Visible = whoI == whoIam.partOfReport;
                    if (whoI == whoIam.partOfReport)
                    {
                        ((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[i]).DropDownItems[0]).Checked = topChart.Header.Visible;
                        ((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[i]).DropDownItems[1]).Checked = topChart.Legend.Visible;
                        ((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[i]).DropDownItems[2]).Checked = (topChart.Axes.Bottom.Labels.Angle == 90);
                        contextMenuStripChart.Items["toolStripSeparator4"].Visible = false;
                        contextMenuStripChart.Items["toolStripSeparator3"].Visible = false;
                        contextMenuStripChart.Items["toolStripSeparator2"].Visible = false;
                        contextMenuStripChart.Items["toolStripSeparator1"].Visible = false;

                    }
                }
                else if (contextMenuStripChart.Items[i].Text == "More..." ||
                    contextMenuStripChart.Items[i].Text == "Decompose Ratio..." ||
                    contextMenuStripChart.Items[i].Text == "Display Data")
                {
                    ((ToolStripMenuItem)contextMenuStripChart.Items[i]).Visible =
                        whoI != whoIam.partOfReport && whoI != whoIam.partOfCustomViewOnDesignTime;
                }
                else if (contextMenuStripChart.Items[i].Text == "Cliping")
                {
                    ((ToolStripMenuItem)contextMenuStripChart.Items[i]).Visible = whoI != whoIam.partOfReport;
                }
            }

            zoomToolStripMenuItem.Visible = false;
        }

        #endregion

        #region Statistic management

        /// <summary>
        /// Does nothing when line1 is inactive. Otherwise adds a statistics row for it using the
        /// mouse location and the ticker.
        /// </summary>
        private void AddLine1()
        {
            if (!line1.Active)
                return;

            seriesStatistics.FillStatisticsInfoToSpread(
                                topChart,
                                line1,
                                false,
                                false,
                                context,
                                locationOfMouseInChart,
                                null,
                                null,
                                null,
                                null,
                                null,
                                KeyStatsCommonRequest.Frequency.none,
                                null,
                                null,
                                null,
                                null,
                                false,
                                action,
                                context.ticker);
        }

        /// <summary>
        /// While the mouse is over the header and stockOvlDescription is set, shows annotation1
        /// centred on the chart, otherwise hides it. The width is measured from Lines[1], so the
        /// annotation needs at least two lines. For example, width 600 and text width 200 give a
        /// left of (600 - 200 + 10) / 2 = 205, and a negative left is clamped to 0.
        /// </summary>
        private void topChart_MouseMove(object sender, MouseEventArgs e) // Display Stock overlay
        {
            locationOfMouseInChart = e.Location;
            if (topChart.Header.ShapeBounds.Contains(locationOfMouseInChart) && stockOvlDescription != null)
            {
                if (!annotation1.Active)
                {
                    Graphics3D gr = topChart.Graphics3D;
                    SizeF textSize = gr.MeasureString(annotation1.Shape.Font, annotation1.Shape.Lines[1]);
                    annotation1.Top = topChart.Header.Top;
                    int left = (topChart.Width - (int)textSize.Width + 10) / 2;
                    annotation1.Left = left >= 0 ? left : 0;
                    annotation1.Active = true;
                }

            }
            else
                annotation1.Active = false;
        }

        /// <summary>
        /// Besides the compare ticker, passes the comparison code, an aggregate-compare flag and
        /// four classification indexes. These are filled by reference, so they arrive as null
        /// unless GetDorveraCalsification sets them.
        /// </summary>
        private void AddLine2()
        {
            if (!line2.Active)
                return;

            bool it_is_agr_compare = CommonFunctions.ItIsAgrCompare(context, requestManager);
            string dorveraSectorIndex = null;
            string dorveraMindIndex = null;
            string dorveraXIndIndex = null;
            string gSectorIndex = null;

            CommonFunctions.GetDorveraCalsification(this, ref dorveraSectorIndex, ref dorveraMindIndex, ref dorveraXIndIndex, ref gSectorIndex);

            seriesStatistics.FillStatisticsInfoToSpread(
                                            topChart,
                                            line2,
                                            it_is_agr_compare,
                                            false,
                                            context, locationOfMouseInChart,
                                            context.compareCode,
                                             dorveraSectorIndex,
                                            dorveraMindIndex,
                                            dorveraXIndIndex,
                                            gSectorIndex,
                                            KeyStatsCommonRequest.Frequency.none,
                                            null,
                                            null,
                                            null,
                                            null,
                                            false,
                                            action,
                                            context.compareTicker);
        }

        /// <summary>
        /// The relative series belongs to no single ticker, so an empty string is passed.
        /// </summary>
        private void AddLine3()
        {
            if (!line3.Active)
                return;

            seriesStatistics.FillStatisticsInfoToSpread(
                            topChart,
                            line3,
                            false,
                            false,
                            context,
                            locationOfMouseInChart,
                            null,
                            null,
                            null,
                            null,
                            null,
                            KeyStatsCommonRequest.Frequency.none,
                            null,
                            null,
                            null,
                            null,
                            false,
                            action,
                            string.Empty);
        }

        /// <summary>
        /// Skipped in report mode unless PrintStatistic is on. The table is hidden while either
        /// candle series is active, and rows are added between StartEdit and EndEdit.
        /// </summary>
        public void FillStatistics()
        {
            if (whoI == whoIam.partOfReport && !DorteRo.Properties.Settings.Default.PrintStatistic)
                return;

            seriesStatistics.Visible = (!candle1.Active) && (!candle3.Active);

            seriesStatistics.StartEdit();
            AddLine1();
            AddLine2();
            AddLine3();
            seriesStatistics.EndEdit();
        }

        #endregion

        #region Sub clips management

        /// <summary>
        /// The dialog opens with the current limits, and only OK applies the new values to panel 1.
        /// </summary>
        private void clipingCustomToolStripMenuItem_Click(object sender, EventArgs e)
        {
            commonGUI.ChartClipMinMax form = new commonGUI.ChartClipMinMax();
            form.SetMinMax(panel1_mainChartMin, panel1_mainChartMax);
            if (form.ShowDialog() == DialogResult.OK)
            {
                SetCliping((double)form.nmMin.Value, (double)form.nmMax.Value, 1);
            }
        }

        /// <summary>
        /// Always stores the limits in the panel1 fields and passes panelNumber on unchanged.
        /// AjasMinMax applies the limits to the chart before they are passed to UpdateCurrentLimits
        /// and saved for this action.
        /// </summary>
        public override void SetCliping(double minimum, double maximum, int panelNumber)
        {
            panel1_mainChartMin = minimum;
            panel1_mainChartMax = maximum;
            AjasMinMax();
            string calculatorTicker = string.Empty;
            UpdateCurrentLimits(calculatorTicker, context.ticker, panel1_mainChartMin, panel1_mainChartMax, panelNumber, action);
            SaveCurrentLimits(action);
        }

        /// <summary>
        /// Restores the clip range stored with the action.
        /// </summary>
        private void clipingDefaultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetCliping(action.mainChartMin, action.mainChartMax, 1);
        }

        /// <summary>
        /// Repaints the chart and its children once the mouse leaves a toolbar element.
        /// </summary>
        private void ToolbarsManager_MouseLeaveElement(object sender, UIElementEventArgs e)
        {
            topChart.Invalidate(true);
        }

        /// <summary>
        /// Repaints the chart once the context menu closes.
        /// </summary>
        private void contextMenuStripChart_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            topChart.Invalidate(true);
        }

        #endregion

    }
}
