/*
 * Event handlers for a chart holder control. Choosing the second indicator resets three numeric
 * parameter pickers and records the matching indicator type, and chart menu items toggle header,
 * legend, label angle and the indicator panel. The interval-change view runs in order: the menu
 * handler turns off the data cursor, freezes zoom, then InitIntervalChangeView draws the chart,
 * places two cursors, shows a floating panel and fills its table. While intervalChangeIsDisplayed
 * is true, each cursor's change handler keeps the two cursors apart and refreshes the table. The
 * panel can be dragged by the mouse handlers on its grid, which share the drag fields between
 * down, move and up.
 */
#region Using Directives
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DorteRo.BaseControls;
using Steema.TeeChart;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Functions;
using Steema.TeeChart.Drawing;
using Infragistics.Win.UltraWinToolbars;
using commonFunct = DorteRo.commonManagement.CommonFunctions;
using Infragistics.Win.UltraWinToolTip;
using FarPoint.Win.Spread;
#endregion Using Directives


namespace DorteRo.PriceActions.Technical
{
    public partial class PMITechnicalAnalisisHolder : BaseHolderControl
    {
        private void secondIndCB_SelectedIndexChanged(object sender, EventArgs e)
        {        
            // All three pickers are hidden and put back to whole numbers from 0 to 365 before each
            // choice, so a range widened by an earlier pick (MACD allows up to 10000) doesn't
            // carry over to, say, RSI. A NumericUpDown throws when Value is set outside its
            // current range, so any default above 365 has to be set after raising Maximum.
            secondIndPrm1.Visible = false;
            secondIndPrm2.Visible = false;
            secondIndPrm3.Visible = false;

            secondIndPrm1.DecimalPlaces = 0;
            secondIndPrm1.Maximum = 365.0M;
            secondIndPrm1.Minimum = 0.0M;
            secondIndPrm1.Increment = 1.0M;

            secondIndPrm2.DecimalPlaces = 0;
            secondIndPrm2.Maximum = 365.0M;
            secondIndPrm2.Minimum = 0.0M;
            secondIndPrm2.Increment = 1.0M;

            secondIndPrm3.DecimalPlaces = 0;
            secondIndPrm3.Maximum = 365.0M;
            secondIndPrm3.Minimum = 0.0M;
            secondIndPrm3.Increment = 1.0M;

            // Cases follow the combo box item order, so reordering its items needs these case
            // numbers changed with them. Only the pickers made visible in a case are parameters of
            // that indicator.
            switch (secondIndCB.SelectedIndex)
            {
                case 0: // None
                    secondIndState = ContextBase.IndicatorType.indNone;
                    secondIndPrm1.Value = 0.0M;
                    secondIndPrm2.Value = 0.0M;
                    secondIndPrm3.Value = 0.0M;
                    break;
                case 1: // RSI
                    secondIndState = ContextBase.IndicatorType.indRSI;
                    secondIndPrm1.Value = 14;
                    secondIndPrm2.Value = 0.0M;
                    secondIndPrm3.Value = 0.0M;
                    secondIndPrm1.Visible = true;
                    break;
                case 2: // MACD
                    secondIndState = ContextBase.IndicatorType.indMACD;
                    secondIndPrm1.Value = 12.0M;
                    secondIndPrm1.Minimum = 1.0M;
                    secondIndPrm1.Maximum = 10000.0M;
                    secondIndPrm2.Value = 26.0M;
                    secondIndPrm2.DecimalPlaces = 0;
                    secondIndPrm2.Minimum = 1.0M;
                    secondIndPrm2.Maximum = 10000.0M;
                    secondIndPrm3.Value = 9.0M;
                    secondIndPrm3.Minimum = 1.0M;
                    secondIndPrm3.Maximum = 10000.0M;
                    secondIndPrm1.Visible = true;
                    secondIndPrm2.Visible = true;
                    secondIndPrm3.Visible = true;
                    break;
                case 3: // PPO
                    secondIndState = ContextBase.IndicatorType.indPPO;
                    secondIndPrm1.Value = 12.0M;
                    secondIndPrm1.Minimum = 1.0M;
                    secondIndPrm1.Maximum = 10000.0M;
                    secondIndPrm2.Value = 26.0M;
                    secondIndPrm2.DecimalPlaces = 0;
                    secondIndPrm2.Minimum = 1.0M;
                    secondIndPrm2.Maximum = 10000.0M;
                    // For PPO the third picker is limited to 0 or 1 and starts at 0.
                    secondIndPrm3.Value = 0.0M;
                    secondIndPrm3.Minimum = 0.0M;
                    secondIndPrm3.Maximum = 1.0M;
                    secondIndPrm1.Visible = true;
                    secondIndPrm2.Visible = true;
                    secondIndPrm3.Visible = true;
                    break;
                case 4: // CCI
                    secondIndState = ContextBase.IndicatorType.indCCI;
                    secondIndPrm1.Value = 14;
                    secondIndPrm2.Value = 0.0M;
                    secondIndPrm3.Value = 0.0M;
                    secondIndPrm1.Visible = true;
                    break;
                case 5: // ROC
                    secondIndState = ContextBase.IndicatorType.indROC;
                    secondIndPrm1.Value = 10.0M;
                    secondIndPrm2.Value = 0.0M;
                    secondIndPrm3.Value = 0.0M;
                    secondIndPrm1.Visible = true;
                    break;
                case 6: // ULTOSC
                    secondIndState = ContextBase.IndicatorType.indULTOSC;
                    secondIndPrm1.Value = 7.0M;
                    secondIndPrm1.Minimum = 1.0M;
                    secondIndPrm1.Maximum = 10000.0M;
                    secondIndPrm2.Value = 14.0M;
                    secondIndPrm2.DecimalPlaces = 0;
                    secondIndPrm2.Minimum = 1.0M;
                    secondIndPrm2.Maximum = 10000.0M;
                    secondIndPrm3.Value = 28.0M;
                    secondIndPrm3.Minimum = 1.0M;
                    secondIndPrm3.Maximum = 10000.0M;
                    secondIndPrm1.Visible = true;
                    secondIndPrm2.Visible = true;
                    secondIndPrm3.Visible = true;
                    break;
                case 7: // TRIX
                    secondIndState = ContextBase.IndicatorType.indTRIX;
                    // Minimum is raised to 2 before Value is set, so TRIX can't be given a period
                    // below 2.
                    secondIndPrm1.Minimum = 2.0M;
                    secondIndPrm1.Maximum = 10000.0M;
                    secondIndPrm1.Value = 30;
                    secondIndPrm2.Value = 0.0M;
                    secondIndPrm3.Value = 0.0M;
                    secondIndPrm1.Visible = true;
                    break;
                case 8: //STOCHF
                    secondIndState = ContextBase.IndicatorType.indSTOCHF;
                    secondIndPrm1.Value = 14.0M;
                    secondIndPrm1.Minimum = 1.0M;
                    secondIndPrm1.Maximum = 10000.0M;
                    secondIndPrm2.Value = 3.0M;
                    secondIndPrm2.DecimalPlaces = 0;
                    secondIndPrm2.Minimum = 1.0M;
                    secondIndPrm2.Maximum = 10000.0M;
                    // As for PPO, the third picker is limited to 0 or 1 and starts at 0.
                    secondIndPrm3.Value = 0.0M;
                    secondIndPrm3.Minimum = 0.0M;
                    secondIndPrm3.Maximum = 1.0M;
                    secondIndPrm1.Visible = true;
                    secondIndPrm2.Visible = true;
                    secondIndPrm3.Visible = true;
                    break;
                case 9: // AROON
                    secondIndState = ContextBase.IndicatorType.indAROON;
                    secondIndPrm1.Value = 14.0M;
                    secondIndPrm2.Value = 0.0M;
                    secondIndPrm3.Value = 0.0M;
                    secondIndPrm1.Visible = true;
                    break;
                case 10: // AROONOSC
                    secondIndState = ContextBase.IndicatorType.indAROONOSC;
                    secondIndPrm1.Value = 14.0M;
                    secondIndPrm2.Value = 0.0M;
                    secondIndPrm3.Value = 0.0M;
                    secondIndPrm1.Visible = true;
                    break;
                case 11: // Williams %R
                    secondIndState = ContextBase.IndicatorType.indWilliamsR;
                    secondIndPrm1.Value = 14.0M;
                    secondIndPrm2.Value = 0.0M;
                    secondIndPrm3.Value = 0.0M;
                    secondIndPrm1.Visible = true;
                    break;
                // PMI shows only its scale (parameter 3), 0 to 2, starting at 1.
                case 12: // PMI
                    secondIndState = ContextBase.IndicatorType.indPMI;
                    // Parameter 1 gets a default and a 1 to 200 range but stays hidden here.
                    secondIndPrm1.Value = 11.0M;
                    secondIndPrm1.Minimum = 1.0M;
                    secondIndPrm1.Maximum = 200.0M;
                    secondIndPrm3.Minimum = 0.0M;
                    secondIndPrm3.Maximum = 2.0M;
                    secondIndPrm3.Value = 1.0M;
                    secondIndPrm3.Visible = true;
                    break;
                // Any other index falls back to no indicator, with all pickers left hidden by the
                // reset above.
                default:
                    secondIndState = ContextBase.IndicatorType.indNone;
                    break;
            }
            // Tooltips are refreshed after the pickers change, so they follow the indicator just
            // chosen.
            CorrectIndicatorsToolTips();
        }

        private void firstIndCB_DrawItem(object sender, DrawItemEventArgs e)
        {
           
        }

        private void moreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes the same sender and arguments on to ShowMore.
            ShowMore(sender, e);
        }
        private void buttonSetIndicatorsAndOverlays_Click(object sender, EventArgs e)
        {
            // Inside a custom view, at run time or design time, the indicator panel is never
            // opened; a message is shown instead.
            if (whoI == whoIam.partOfCustomView || whoI == whoIam.partOfCustomViewOnDesignTime)
            {
                System.Windows.Forms.MessageBox.Show("This option disabled in design time.", "Custom Veiws Designer",
                                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);


               CustomViewHolderControl cvh = this.customHolder;
               if (cvh != null)
               {
                   // Toolbar captions are refreshed only when a custom holder is present and the
                   // view is in viewing state.
                   if (viewState == ceViewingState.viewing)
                   {
                       this.CorrectButtonsCaptionsOnToolBar();
                   }
               }

               
            }
            else
            {
                // Showing the panel raises panelControls_VisibleChanged, which shrinks the chart
                // to make room.
                this.panelControls.Visible = true;
            }

            // Runs on both branches, after the panel state is settled.
            CorrectDisplayAndOverlaysOptions();
        }
        private void panelManageSetIndicatorsAndOverlays_Resize(object sender, EventArgs e)
        {
            // Centers the button with integer division: a 300-pixel panel and a 100-pixel button
            // give Left = 100.
            buttonSetIndicatorsAndOverlays.Left = (panelManageSetIndicatorsAndOverlays.Width - buttonSetIndicatorsAndOverlays.Width) / 2;
        }

        private void panelControls_VisibleChanged(object sender, EventArgs e)
        {
            // The chart takes the top panel's height minus whichever strip is showing: with
            // topPanel 600 high and panelControls 150, the chart is 450.
            if (panelControls.Visible)
            {
                topChart.Height = topPanel.Height - panelControls.Height;
            }
            else
            {
                topChart.Height = topPanel.Height - panelManageSetIndicatorsAndOverlays.Height;
            }
        }
        private void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
        {
            // Owner-drawn tooltip painting goes to the shared helper.
            commonFunct.DrawToolTip(e);
        }

        private void headerToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            topChart.Header.Visible = headerToolStripMenuItem.Checked;
        }

        private void legendToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            topChart.Legend.Visible = legendToolStripMenuItem.Checked;
        }

        private void bottomLegend90ToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // Only 0 and 90 are used; the context menu reads the state back by testing Angle ==
            // 90.
            topChart.Axes.Bottom.Labels.Angle = bottomLegend90ToolStripMenuItem.Checked ? 90 : 0;
        }

        private void contextMenuStripChart_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            
            // With the toolbars hidden the chart menu is cancelled and nothing below runs.
            if (ToolbarsManager.Visible == false)
            {
                e.Cancel = true;
                return;
            }
           
            ContextMenuStrip context = sender as ContextMenuStrip;

            if (context != null)
            {
                commonFunct.CorrectDropDownDirection(context);
            }

            // Items are found by their Text, so renaming a caption such as "View", "More...",
            // "Display Data" or "Zoom" stops it from being matched here.
            for (int i = 0; i < contextMenuStripChart.Items.Count; i++)
            {
                if (contextMenuStripChart.Items[i].Text == @"View")
                {
                    // The View submenu appears only in report mode. Its first three entries are
                    // cast to menu items and set as header, legend and 90-degree labels, in that
                    // order, so that order must hold in the designer.
                    contextMenuStripChart.Items[i].Visible = (this.whoI == whoIam.partOfReport);
                    if (whoI == BaseHolderControl.whoIam.partOfReport)
                    {
                        ((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[i]).DropDownItems[0]).Checked = topChart.Header.Visible;
                        ((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[i]).DropDownItems[1]).Checked = topChart.Legend.Visible;
                        ((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[i]).DropDownItems[2]).Checked = topChart.Axes.Bottom.Labels.Angle == 90;

                        // In report mode both named separators are hidden as well.
                        contextMenuStripChart.Items[@"toolStripSeparator2"].Visible = false;
                        contextMenuStripChart.Items[@"toolStripSeparator1"].Visible = false;
                    }
                }
                else if (contextMenuStripChart.Items[i].Text == @"More..." || contextMenuStripChart.Items[i].Text == @"Display Data")
                {
                    ToolStripMenuItem myItem = (ToolStripMenuItem)contextMenuStripChart.Items[i];
                    // More... and Display Data are hidden in report mode and in a custom view at
                    // design time.
                    myItem.Visible = this.whoI == whoIam.partOfReport || this.whoI == whoIam.partOfCustomViewOnDesignTime ? false : true;
                }
                else if (contextMenuStripChart.Items[i].Text == @"Zoom")
                {
                    ToolStripMenuItem myItem = (ToolStripMenuItem)contextMenuStripChart.Items[i];
                    // Zoom is hidden only in report mode.
                    myItem.Visible = this.whoI == whoIam.partOfReport ? false : true;
                }
            }
        }
        private void ToolbarsManager_MouseLeaveElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            // Repaints the chart and its children once the pointer leaves a toolbar element.
            topChart.Invalidate(true);
        }
        private void contextMenuStripChart_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Repaints the chart and its children once the menu closes.
            topChart.Invalidate(true);
        }
        private void PMITechnicalAnalisisHolder_VisibleChanged(object sender, EventArgs e)
        {
        }

        private void groupBox1_Resize(object sender, EventArgs e)
        {
            // Centers panelAct inside groupBox1, clamped at 0: a 200-wide box with a 260-wide
            // panel gives -30, so Left becomes 0.
            int left = (this.groupBox1.Width - this.panelAct.Width) / 2;
            if (left < 0)
            {
                left = 0;
            }
            panelAct.Left = left;
        }

        private void PMITechnicalAnalisisHolder_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the sub-header placed after the control changes size.
            CorrectSubHeaderPos();
        }
        private void buttonHide_Click(object sender, EventArgs e)
        {
            // Hiding the panel raises panelControls_VisibleChanged, which gives the height back to
            // the chart.
            panelControls.Visible = false;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Cursors and panel are cleared first, then the view flag is turned off.
            ClearIntervalChange();
            intervalChangeView = false;
        }

        private void displayIntervalChangeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The flag is set before the data view is turned off and zoom is frozen below.
            intervalChangeView = true;
            if (dataIsDisplayed)
            {
                // The caption goes back to "Display Data", the text the chart menu handler matches
                // on.
                this.displayDataToolStripMenuItem.Text = @"Display Data";
                this.dataIsDisplayed = false;
                cursorTool1.Active = dataIsDisplayed;
                InitTitles();
            }

            // Zoom is frozen only if it isn't already, and the view is then built from the frozen
            // range.
            if (magnifyState != Magnify.Freeze)
            {
                // Unzoomed, the frozen range is the whole history, as CalculateCurrentRegion takes
                // it, so the zoom trim keeps the chart.
                if (magnifyEndDate == 0)
                {
                    // The unzoomed range runs from the standard minimum date to now.
                    magnifyBeginDate = Utils.DateTime(DorteRo.Constants.ConstantsHolder.standardMinimumDate);
                    magnifyEndDate = Utils.DateTime(DateTime.Now);
                }
                SetZoomDirection(Magnify.Freeze,topChart);
            }
            InitIntervalChangeView(sender, e);
        }

        private void ClearIntervalChange()
        {
            // With the flag false the cursor change handlers do nothing. Both cursors are then
            // switched off and the panel hidden and sent behind the chart.
            this.intervalChangeIsDisplayed = false;
            cursorToolIntervalRight.Active = intervalChangeIsDisplayed;
            cursorToolIntervalLeft.Active = intervalChangeIsDisplayed;
	        panelIntervalChange.Visible = false;
	        panelIntervalChange.SendToBack();
        }

        private void InitIntervalChangeView(object sender, EventArgs e)
        {
            // The title is the ticker's name, with the ticker added in parentheses when the name
            // doesn't already contain it: name "Sample Name" and ticker "XYZ" give "Sample Name
            // (XYZ)".
            titleForInterval = commonFunct.GetTickerName(context.ticker);
            if (!titleForInterval.Contains(context.ticker))
            {
                titleForInterval = String.Format(@"{0} ({1})", commonFunct.GetTickerName(context.ticker), context.ticker);
            }

            intervalChangeView = true;
            // The chart is redrawn first; the cursor positions read just after are what gets
            // reused on a context refresh.
            DoDisplay();

            double maxXValue = cursorToolIntervalRight.XValue;
            double middleXValue = cursorToolIntervalLeft.XValue;

            // Fills the request fields for close, open, high, low, volume and the SP500 close
            // through out parameters.
            this.PrepareClearIntervalPriceData(requestIntervalChangeManager, baseDate, keyFirstPart, out reqValueClose, out reqDateClose,
                out reqPriceOpenValue, out reqPriceHighValue, out reqPriceLowValue, out reqVolumeValue, out reqValueCloseSP500, out reqDateValueCloseSP500);

            //if the method is called because of some changes in the data set provider 
            // we do not have to change the value of markers
            if (!itisRefreshByContext)
            {
                cursorToolIntervalRight.Active = true;
                cursorToolIntervalLeft.Active = true;

                // The right cursor goes to the last X value of line1.
                maxXValue = line1.MaxXValue();
                cursorToolIntervalRight.XValue = maxXValue;

                // The left cursor goes halfway across line1's X range: from 100 to 300 it lands on
                // 200.
                middleXValue = (line1.MinXValue() + (line1.MaxXValue() - line1.MinXValue()) / 2);
                cursorToolIntervalLeft.XValue = middleXValue;
            }

            // The panel is centered on the chart horizontally and aligned to its bottom edge.
            panelIntervalChange.Left = (this.topChart.Width / 2) - (panelIntervalChange.Width / 2);

            panelIntervalChange.Top = this.topChart.Height - panelIntervalChange.Height;

            panelIntervalChange.BringToFront();

            panelIntervalChange.Visible = true;

            // Set once the panel is visible; the cursor change handlers act only while this is
            // true.
            intervalChangeIsDisplayed = true;

            // Cursors are assigned again after the panel is shown. On a context refresh maxXValue
            // and middleXValue still hold the current positions, as the block above was skipped.
            this.cursorToolIntervalRight.XValue = maxXValue;

            this.cursorToolIntervalLeft.XValue = middleXValue;

            // The table is filled last, from the final cursor positions.
            this.FillIntervalChangeTable();
        }

        private void cursorToolIntervalRight_Change(object sender, CursorChangeEventArgs e)
        {
            if (this.intervalChangeIsDisplayed)
            {
                // The right cursor is kept at least one axis increment above the axis minimum,
                // leaving room for the left cursor. With minimum 0, increment 1 and the left
                // cursor at 50, dragging right to 40 moves the left cursor to 39. Dragging to 0.5
                // clamps the right cursor at 1.
                if (e.XValue > this.topChart.Axes.Bottom.Minimum + this.topChart.Axes.Bottom.Increment &&
                    e.XValue <= this.cursorToolIntervalLeft.XValue)
                {
                    cursorToolIntervalLeft.XValue = e.XValue - this.topChart.Axes.Bottom.Increment;
                }
                else if (e.XValue < this.topChart.Axes.Bottom.Minimum + this.topChart.Axes.Bottom.Increment)
                {
                    cursorToolIntervalRight.XValue = this.topChart.Axes.Bottom.Minimum + this.topChart.Axes.Bottom.Increment;
                }
                else
                {
                    cursorToolIntervalRight.XValue = e.XValue;
                }
                // The table is refreshed after every accepted move.
                this.FillIntervalChangeTable();
            }
        }
        private void cursorToolIntervalLeft_Change(object sender, CursorChangeEventArgs e)
        {
            if (this.intervalChangeIsDisplayed)
            {
                // Mirrors the right cursor handler at the top of the axis. With maximum 100,
                // increment 1 and the right cursor at 60, dragging left to 70 pushes the right
                // cursor to 71. Dragging to 99.5 clamps the left cursor at 99.
                if (e.XValue < this.topChart.Axes.Bottom.Maximum - this.topChart.Axes.Bottom.Increment &&
                    e.XValue >= this.cursorToolIntervalRight.XValue)
                {
                    cursorToolIntervalRight.XValue = e.XValue + this.topChart.Axes.Bottom.Increment;
                }
                else if (e.XValue > this.topChart.Axes.Bottom.Maximum - this.topChart.Axes.Bottom.Increment)
                {
                    cursorToolIntervalLeft.XValue = this.topChart.Axes.Bottom.Maximum - this.topChart.Axes.Bottom.Increment;
                }
                else
                {
                    cursorToolIntervalLeft.XValue = e.XValue;
                }
                this.FillIntervalChangeTable();
            }
        }
        public void TechnicalLevelHolder_Resize(object sender, EventArgs e)
        {
            // Re-centers the panel at the chart's bottom on resize, so a position set by dragging
            // is replaced.
            this.panelIntervalChange.Left = (this.topChart.Width / 2) - (this.panelIntervalChange.Width / 2);

            this.panelIntervalChange.Top = this.topChart.Height - this.panelIntervalChange.Height;
        }


        private void fpSpread1_MouseDown(object sender, MouseEventArgs e)
        {
            dragingPanel = true;
            // The mouse point is turned from grid coordinates into screen coordinates and then
            // into topPanel coordinates. Start and later points then share one frame, even though
            // the grid moves with the panel under the cursor.
            cursorPositionStart = this.topPanel.PointToClient(this.fpSpreadDelta.PointToScreen(new Point(e.X, e.Y)));

            // The panel's position at the start of the drag, to which the mouse movement is added.
            dragPositionStart.X = this.panelIntervalChange.Left;
            dragPositionStart.Y = this.panelIntervalChange.Top;

        }

        private void fpSpread1_MouseMove(object sender, MouseEventArgs e)
        {
            if (dragingPanel)
            {
                cursorPositionEnd = this.topPanel.PointToClient(this.fpSpreadDelta.PointToScreen(new Point(e.X, e.Y)));
                this.panelIntervalChange.SuspendLayout();

                // New position = start position + mouse movement: a panel at (100, 200) with the
                // mouse moved from (50, 50) to (80, 30) goes to (130, 180).
                int move = dragPositionStart.X + cursorPositionEnd.X - cursorPositionStart.X;
                int move1 = dragPositionStart.Y + cursorPositionEnd.Y - cursorPositionStart.Y;

                // Left is clamped at 0; there is no limit on the right side.
                if (move > 0)
                {
                    this.panelIntervalChange.Left = move;
                }
                else
                {
                    this.panelIntervalChange.Left = 0;
                }

                // Top is kept between 0 and topPanel.Height minus the panel height, so the panel
                // stays inside the top panel vertically.
                if (move1 < (this.topPanel.Height - this.panelIntervalChange.Height))
                {
                    if (move1 > 0)
                    {
                        this.panelIntervalChange.Top = move1;
                    }
                    else
                    {
                        this.panelIntervalChange.Top = 0;
                    }
                }
                else
                {
                    this.panelIntervalChange.Top = this.topPanel.Height - this.panelIntervalChange.Height;
                }
                // Layout is suspended while Left and Top change and resumed once, with a layout
                // pass.
                this.panelIntervalChange.ResumeLayout(true);
            }

        }

        private void fpSpread1_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends the drag, so later mouse moves no longer shift the panel.
            dragingPanel = false;
        }
    }
}
