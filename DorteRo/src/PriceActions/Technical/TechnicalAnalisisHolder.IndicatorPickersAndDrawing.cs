/*
 * Drives the chart area of the technical-analysis holder. Two indicator pickers each record an
 * IndicatorType and set up three numeric parameter fields with defaults, ranges and visibility.
 * Menu and panel handlers resize, relabel and repaint topChart. After each chart draw, up and down
 * markers are painted at the price points nearest each event point, and a legend strip image is
 * added for some event kinds. FillPointsMSG copies event X positions, paired with price Y values,
 * into points7. GetPriceAndDividends fetches price rows from requestManager and falls back to
 * plain price rows when the price-plus-dividend rows are empty.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core.Layers;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DorteRo.commonManagement;
using ZBaseWrapper;
using DorteRo.Properties;
using DorteRo.BaseControls;
using static DorteRo.ContextBase;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Drawing;
using DorteRo.PriceActions;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabbedMdi;


namespace DorteRo.PriceActions.Technical
{
    public partial class TechnicalAnalisisHolder : BaseHolderControl
    {



        /// <summary>
        /// Applies the first picker's choice. The three parameter fields are first reset to hidden,
        /// whole numbers from 0 to 365 with step 1. The switch then sets firstIndState and, for
        /// each index, the default values, any wider or narrower range, and which fields show.
        /// Without the reset, a range from the previous choice would carry over, such as a maximum
        /// of 10000 or of 1. Index 0 and any index not listed map to indNone.
        /// </summary>
        private void firstIndCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            firstIndPrm1.Visible = false;
            firstIndPrm2.Visible = false;
            firstIndPrm3.Visible = false;
            firstIndPrm1.DecimalPlaces = 0;
            firstIndPrm1.Maximum = 365;
            firstIndPrm1.Minimum = 0;
            firstIndPrm1.Increment = 1;
            firstIndPrm2.DecimalPlaces = 0;
            firstIndPrm2.Maximum = 365;
            firstIndPrm2.Minimum = 0;
            firstIndPrm2.Increment = 1;
            firstIndPrm3.DecimalPlaces = 0;
            firstIndPrm3.Maximum = 365;
            firstIndPrm3.Minimum = 0;
            firstIndPrm3.Increment = 1;

            // Every default assigned before its own range changes lies inside 0..365, so no value
            // is set outside the range in force at that moment.
            switch (firstIndCB.SelectedIndex)
            {
                // No indicator: all three values go to zero and every field stays hidden.
                case 0:
                    firstIndState = IndicatorType.indNone;
                    firstIndPrm1.Value = 0;
                    firstIndPrm2.Value = 0;
                    firstIndPrm3.Value = 0;
                    break;
                case 1:
                    firstIndState = IndicatorType.indRSI;
                    firstIndPrm1.Value = 14;
                    firstIndPrm2.Value = 0;
                    firstIndPrm3.Value = 0;
                    firstIndPrm1.Visible = true;
                    break;
                // Uses all three fields (12, 26, 9), each widened to the range 1..10000.
                case 2:
                    firstIndState = IndicatorType.indMACD;
                    firstIndPrm1.Value = 12;
                    firstIndPrm1.Minimum = 1;
                    firstIndPrm1.Maximum = 10000;
                    firstIndPrm2.Value = 26;
                    firstIndPrm2.DecimalPlaces = 0;
                    firstIndPrm2.Minimum = 1;
                    firstIndPrm2.Maximum = 10000;
                    firstIndPrm3.Value = 9;
                    firstIndPrm3.Minimum = 1;
                    firstIndPrm3.Maximum = 10000;
                    firstIndPrm1.Visible = true;
                    firstIndPrm2.Visible = true;
                    firstIndPrm3.Visible = true;
                    break;
                // Here the first picker defaults to 14 and 26. The third field is limited to 0..1
                // and starts at 0, so it works as a two-state setting.
                case 3:
                    firstIndState = IndicatorType.indPPO;
                    firstIndPrm1.Value = 14;
                    firstIndPrm1.Minimum = 1;
                    firstIndPrm1.Maximum = 10000;
                    firstIndPrm2.Value = 26;
                    firstIndPrm2.DecimalPlaces = 0;
                    firstIndPrm2.Minimum = 1;
                    firstIndPrm2.Maximum = 10000;
                    firstIndPrm3.Value = 0;
                    firstIndPrm3.Minimum = 0;
                    firstIndPrm3.Maximum = 1;
                    firstIndPrm1.Visible = true;
                    firstIndPrm2.Visible = true;
                    firstIndPrm3.Visible = true;
                    break;
                // Single-parameter cases like this one show only the first field and zero the
                // other two.
                case 4:
                    firstIndState = IndicatorType.indCCI;
                    firstIndPrm1.Value = 14;
                    firstIndPrm2.Value = 0;
                    firstIndPrm3.Value = 0;
                    firstIndPrm1.Visible = true;
                    break;
                case 5:
                    firstIndState = IndicatorType.indROC;
                    firstIndPrm1.Value = 10;
                    firstIndPrm2.Value = 0;
                    firstIndPrm3.Value = 0;
                    firstIndPrm1.Visible = true;
                    break;
                case 6:
                    firstIndState = IndicatorType.indULTOSC;
                    firstIndPrm1.Value = 7;
                    firstIndPrm1.Minimum = 1;
                    firstIndPrm1.Maximum = 10000;
                    firstIndPrm2.Value = 14;
                    firstIndPrm2.DecimalPlaces = 0;
                    firstIndPrm2.Minimum = 1;
                    firstIndPrm2.Maximum = 10000;
                    firstIndPrm3.Value = 28;
                    firstIndPrm3.Minimum = 1;
                    firstIndPrm3.Maximum = 10000;
                    firstIndPrm1.Visible = true;
                    firstIndPrm2.Visible = true;
                    firstIndPrm3.Visible = true;
                    break;
                // The minimum is raised to 2 before the default of 30 is set, so this parameter
                // can't go below 2.
                case 7:
                    firstIndState = IndicatorType.indTRIX;
                    firstIndPrm1.Minimum = 2;
                    firstIndPrm1.Maximum = 10000;
                    firstIndPrm1.Value = 30;
                    firstIndPrm2.Value = 0;
                    firstIndPrm3.Value = 0;
                    firstIndPrm1.Visible = true;
                    break;
                // Two periods (14 and 3) plus a third field limited to 0..1, as in the PPO case.
                case 8:
                    firstIndState = IndicatorType.indSTOCHF;
                    firstIndPrm1.Value = 14;
                    firstIndPrm1.Minimum = 1;
                    firstIndPrm1.Maximum = 10000;
                    firstIndPrm2.Value = 3;
                    firstIndPrm2.DecimalPlaces = 0;
                    firstIndPrm2.Minimum = 1;
                    firstIndPrm2.Maximum = 10000;
                    firstIndPrm3.Value = 0;
                    firstIndPrm3.Minimum = 0;
                    firstIndPrm3.Maximum = 1;
                    firstIndPrm1.Visible = true;
                    firstIndPrm2.Visible = true;
                    firstIndPrm3.Visible = true;
                    break;
                case 9:
                    firstIndState = IndicatorType.indAROON;
                    firstIndPrm1.Value = 14;
                    firstIndPrm2.Value = 0;
                    firstIndPrm3.Value = 0;
                    firstIndPrm1.Visible = true;
                    break;
                case 10:
                    firstIndState = IndicatorType.indAROONOSC;
                    firstIndPrm1.Value = 14;
                    firstIndPrm2.Value = 0;
                    firstIndPrm3.Value = 0;
                    firstIndPrm1.Visible = true;
                    break;
                case 11:
                    firstIndState = IndicatorType.indWilliamsR;
                    firstIndPrm1.Value = 14;
                    firstIndPrm2.Value = 0;
                    firstIndPrm3.Value = 0;
                    firstIndPrm1.Visible = true;
                    break;
                // Only the state is set. All fields stay hidden, and their Value is not
                // reassigned, so earlier values remain under the reset 0..365 range.
                case 12:
                    firstIndState = IndicatorType.indPMI;
                    break;

                default:
                    firstIndState = IndicatorType.indNone;
                    break;
            }
            // The apply button shows unless both pickers sit at index 0. For example, first at 0
            // and second at 3 shows it.
            buttonInd.Visible = !(firstIndCB.SelectedIndex == 0 && secondIndCB.SelectedIndex == 0);
            // Called after the state is stored so the tooltips reflect the new selection.
            CorrectIndicatorsToolTips();
        }

        /// <summary>
        /// Mirrors the first picker's handler for secondIndState and the second set of fields, with
        /// one difference: its PPO case defaults the first value to 12, where the first picker uses
        /// 14.
        /// </summary>
        private void secondIndCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            secondIndPrm1.Visible = false;
            secondIndPrm2.Visible = false;
            secondIndPrm3.Visible = false;
            secondIndPrm1.DecimalPlaces = 0;
            secondIndPrm1.Maximum = 365;
            secondIndPrm1.Minimum = 0;
            secondIndPrm1.Increment = 1;
            secondIndPrm2.DecimalPlaces = 0;
            secondIndPrm2.Maximum = 365;
            secondIndPrm2.Minimum = 0;
            secondIndPrm2.Increment = 1;
            secondIndPrm3.DecimalPlaces = 0;
            secondIndPrm3.Maximum = 365;
            secondIndPrm3.Minimum = 0;
            secondIndPrm3.Increment = 1;

            switch (secondIndCB.SelectedIndex)
            {
                case 0:
                    secondIndState = IndicatorType.indNone;
                    secondIndPrm1.Value = 0;
                    secondIndPrm2.Value = 0;
                    secondIndPrm3.Value = 0;
                    break;
                case 1:
                    secondIndState = IndicatorType.indRSI;
                    secondIndPrm1.Value = 14;
                    secondIndPrm2.Value = 0;
                    secondIndPrm3.Value = 0;
                    secondIndPrm1.Visible = true;
                    break;
                case 2:
                    secondIndState = IndicatorType.indMACD;
                    secondIndPrm1.Value = 12;
                    secondIndPrm1.Minimum = 1;
                    secondIndPrm1.Maximum = 10000;
                    secondIndPrm2.Value = 26;
                    secondIndPrm2.DecimalPlaces = 0;
                    secondIndPrm2.Minimum = 1;
                    secondIndPrm2.Maximum = 10000;
                    secondIndPrm3.Value = 9;
                    secondIndPrm3.Minimum = 1;
                    secondIndPrm3.Maximum = 10000;
                    secondIndPrm1.Visible = true;
                    secondIndPrm2.Visible = true;
                    secondIndPrm3.Visible = true;
                    break;
                case 3:
                    secondIndState = IndicatorType.indPPO;
                    secondIndPrm1.Value = 12;
                    secondIndPrm1.Minimum = 1;
                    secondIndPrm1.Maximum = 10000;
                    secondIndPrm2.Value = 26;
                    secondIndPrm2.DecimalPlaces = 0;
                    secondIndPrm2.Minimum = 1;
                    secondIndPrm2.Maximum = 10000;
                    secondIndPrm3.Value = 0;
                    secondIndPrm3.Minimum = 0;
                    secondIndPrm3.Maximum = 1;
                    secondIndPrm1.Visible = true;
                    secondIndPrm2.Visible = true;
                    secondIndPrm3.Visible = true;
                    break;
                case 4:
                    secondIndState = IndicatorType.indCCI;
                    secondIndPrm1.Value = 14;
                    secondIndPrm2.Value = 0;
                    secondIndPrm3.Value = 0;
                    secondIndPrm1.Visible = true;
                    break;
                case 5:
                    secondIndState = IndicatorType.indROC;
                    secondIndPrm1.Value = 10;
                    secondIndPrm2.Value = 0;
                    secondIndPrm3.Value = 0;
                    secondIndPrm1.Visible = true;
                    break;
                case 6:
                    secondIndState = IndicatorType.indULTOSC;
                    secondIndPrm1.Value = 7;
                    secondIndPrm1.Minimum = 1;
                    secondIndPrm1.Maximum = 10000;
                    secondIndPrm2.Value = 14;
                    secondIndPrm2.DecimalPlaces = 0;
                    secondIndPrm2.Minimum = 1;
                    secondIndPrm2.Maximum = 10000;
                    secondIndPrm3.Value = 28;
                    secondIndPrm3.Minimum = 1;
                    secondIndPrm3.Maximum = 10000;
                    secondIndPrm1.Visible = true;
                    secondIndPrm2.Visible = true;
                    secondIndPrm3.Visible = true;
                    break;
                case 7:
                    secondIndState = IndicatorType.indTRIX;
                    secondIndPrm1.Minimum = 2;
                    secondIndPrm1.Maximum = 10000;
                    secondIndPrm1.Value = 30;
                    secondIndPrm2.Value = 0;
                    secondIndPrm3.Value = 0;
                    secondIndPrm1.Visible = true;
                    break;
                case 8:
                    secondIndState = IndicatorType.indSTOCHF;
                    secondIndPrm1.Value = 14;
                    secondIndPrm1.Minimum = 1;
                    secondIndPrm1.Maximum = 10000;
                    secondIndPrm2.Value = 3;
                    secondIndPrm2.DecimalPlaces = 0;
                    secondIndPrm2.Minimum = 1;
                    secondIndPrm2.Maximum = 10000;
                    secondIndPrm3.Value = 0;
                    secondIndPrm3.Minimum = 0;
                    secondIndPrm3.Maximum = 1;
                    secondIndPrm1.Visible = true;
                    secondIndPrm2.Visible = true;
                    secondIndPrm3.Visible = true;
                    break;
                case 9:
                    secondIndState = IndicatorType.indAROON;
                    secondIndPrm1.Value = 14;
                    secondIndPrm2.Value = 0;
                    secondIndPrm3.Value = 0;
                    secondIndPrm1.Visible = true;
                    break;
                case 10:
                    secondIndState = IndicatorType.indAROONOSC;
                    secondIndPrm1.Value = 14;
                    secondIndPrm2.Value = 0;
                    secondIndPrm3.Value = 0;
                    secondIndPrm1.Visible = true;
                    break;
                case 11:
                    secondIndState = IndicatorType.indWilliamsR;
                    secondIndPrm1.Value = 14;
                    secondIndPrm2.Value = 0;
                    secondIndPrm3.Value = 0;
                    secondIndPrm1.Visible = true;
                    break;
                case 12:
                    secondIndState = IndicatorType.indPMI;
                    break;

                default:
                    secondIndState = IndicatorType.indNone;
                    break;
            }
            buttonInd.Visible = !(firstIndCB.SelectedIndex == 0 && secondIndCB.SelectedIndex == 0);
            CorrectIndicatorsToolTips();
        }

        private void firstIndCB_DrawItem(object sender, DrawItemEventArgs e)
        {

        }

        /// <summary>
        /// Forwards the menu click, with the same sender and arguments, to ShowMore.
        /// </summary>
        private void moreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowMore(sender, e);
        }

        private void buttonSetIndicatorsAndOverlays_Click(object sender, EventArgs e)
        {
            // Toolbar captions are refreshed only inside a custom view (runtime or design time)
            // that has a customHolder and is full screen. The controls panel is shown in every
            // case.
            if ((whoI == whoIam.partOfCustomView || whoI == whoIam.partOfCustomViewOnDesignTime) && customHolder != null && viewState == ViewState.fullScreenState)
                CorrectButtonsCaptionsOnToolBar();
            panelControls.Visible = true;
        }

        private void panelManageSetIndicatorsAndOverlays_Resize(object sender, EventArgs e)
        {
            // Centres the button horizontally. For example, a 300-pixel panel with a 100-pixel
            // button gives Left = 100. An odd difference rounds down.
            buttonSetIndicatorsAndOverlays.Left = (panelManageSetIndicatorsAndOverlays.Width - buttonSetIndicatorsAndOverlays.Width) / 2;
        }

        private void panelControls_VisibleChanged(object sender, EventArgs e)
        {
            // The chart fills topPanel minus whichever strip is showing, either the full controls
            // panel or the collapsed manage strip. For example, a topPanel of 500 and a
            // panelControls of 120 leave a chart height of 380.
            if (panelControls.Visible)
                topChart.Height = topPanel.Height - panelControls.Height;
            else
                topChart.Height = topPanel.Height - panelManageSetIndicatorsAndOverlays.Height;
        }

        private void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
        {
            // Owner-drawn tooltips are painted by the shared helper.
            CommonFunctions.DrawToolTip(e);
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
            // Checked turns the bottom-axis labels vertical; unchecked puts them back to
            // horizontal.
            if (bottomLegend90ToolStripMenuItem.Checked)
                topChart.Axes.Bottom.Labels.Angle = 90;
            else
                topChart.Axes.Bottom.Labels.Angle = 0;
        }

        private void contextMenuStripChart_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Setting Cancel stops the menu from opening at all while the toolbars are hidden.
            if (!ToolbarsManager.Visible)
            {
                e.Cancel = true;
                return;
            }
            // The drop direction is adjusted only when the sender really is a ContextMenuStrip.
            var menu = sender as ContextMenuStrip;
            if (menu != null)
            {
                CommonFunctions.CorrectDropDownDirection(menu);
            }
            // Items are matched by their displayed Text, so changing a caption makes that item
            // fall out of these rules.
            for (int i = 0; i < contextMenuStripChart.Items.Count; i++)
            {
                if (contextMenuStripChart.Items[i].Text == "View")
                {
                    // The View submenu appears only in report mode. There its first three entries
                    // are synced from the chart, in this order: header visibility, legend
                    // visibility, and whether the bottom labels are at 90 degrees.
                    contextMenuStripChart.Items[i].Visible = (whoI == whoIam.partOfReport);
                    if (whoI == whoIam.partOfReport)
                    {
                        ((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[i]).DropDownItems[0]).Checked = topChart.Header.Visible;
                        ((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[i]).DropDownItems[1]).Checked = topChart.Legend.Visible;
                        ((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[i]).DropDownItems[2]).Checked = (topChart.Axes.Bottom.Labels.Angle == 90);
                        // Separators are looked up by name and hidden in report mode. This handler
                        // never makes them visible again in other modes.
                        contextMenuStripChart.Items["toolStripSeparator2"].Visible = false;
                        contextMenuStripChart.Items["toolStripSeparator1"].Visible = false;
                    }
                }
                else if (contextMenuStripChart.Items[i].Text == "More..." || contextMenuStripChart.Items[i].Text == "Display Data")
                {
                    ToolStripMenuItem TS = (ToolStripMenuItem)contextMenuStripChart.Items[i];
                    // More... and Display Data are hidden in report mode and in design-time custom
                    // views, and shown otherwise.
                    if (whoI == whoIam.partOfReport || whoI == BaseHolderControl.whoIam.partOfCustomViewOnDesignTime)
                        TS.Visible = false;
                    else
                        TS.Visible = true;
                }
                else if (contextMenuStripChart.Items[i].Text == "Zoom")
                {
                    ToolStripMenuItem TS = (ToolStripMenuItem)contextMenuStripChart.Items[i];
                    // Zoom is hidden only in report mode.
                    if (whoI == whoIam.partOfReport)
                        TS.Visible = false;
                    else
                        TS.Visible = true;
                }
            }
        }

        private void ToolbarsManager_MouseLeaveElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            // Repaints the chart and its child controls, then corrects the axis labels. The
            // menu-closed and visibility handlers below repeat the same pair.
            topChart.Invalidate(true);
            CorrectAxesLebels();
        }

        private void contextMenuStripChart_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            
            topChart.Invalidate(true);
            CorrectAxesLebels();
        }

        private void TechnicalAnalisisHolder_VisibleChanged(object sender, EventArgs e)
        {
            topChart.Invalidate(true);
            CorrectAxesLebels();
        }

        /// <summary>
        /// Paints event markers over the chart after each draw. It picks colours and an event
        /// series, then for each event point finds the nearest price point by pixel position. An
        /// upward marker is drawn below that point and a downward marker above it, each a triangle
        /// plus stacked bars whose count grows with the event value. A legend strip image may
        /// follow. Drawing handles and axis labels are refreshed at the end on every draw, even
        /// when no markers are painted.
        /// </summary>
        private void topChart_AfterDraw(object sender, Graphics3D g)
        {
            Color colorUpTrangle = Color.FromArgb(0, 234, 0);
            Color colorDownTrangle = Color.Tomato;

            // Report mode and the palette named "lightDefault" switch the markers to a darker
            // green and a brown.
            if (whoI == whoIam.partOfReport || CommonFunctions.commonPalete.paletteName == "lightDefault")
            {
                colorUpTrangle = Color.Green;
                colorDownTrangle = Color.FromArgb(164, 73, 0);
            }
            // Markers need line1 to be active; otherwise linePrice1 stays null and nothing is
            // drawn.
            Line linePrice1 = null;
            if (line1.Active)
                linePrice1 = line1;
            Line lineEvent = null;

            // The first flag that is set wins. Splits, dividends and insider all use line24, sales
            // surprise uses line23 and EPS surprise uses line22.
            if (showSplits)
                lineEvent = line24;
            else if (showDividends)
                lineEvent = line24;
            else if (showInsider)
                lineEvent = line24;
            else if (showSalesSurp)
                lineEvent = line23;
            else if (showEpsSurp)
                lineEvent = line22;

            if (linePrice1 != null && lineEvent != null)
            {
                if (lineEvent.XValues.Count > 0)
                {
                    bool up = false, down = false;
                    int howManyStairs = 1;
                    bool fullHightUsed = false;
                    int pointIndex = -1;
                    for (int i = 0; i < lineEvent.XValues.Count; i++)
                    {
                        int pixX = lineEvent.CalcXPos(i);
                        int pixY = lineEvent.CalcYPos(i);
                        // Matches the event point's pixel position to the nearest price point. A
                        // result of -1 skips this event.
                        pointIndex = CommonFunctions.NearestPoint(linePrice1, pixX, pixY);
                        if (pointIndex != -1)
                        {
                            double yV = lineEvent.YValues[i];
                            howManyStairs = 0;
                            up = false;
                            down = false;
                            fullHightUsed = false;

                            // A value within 0.01 of zero counts as neutral. It sets both
                            // directions with zero stairs, so two bare triangles are drawn.
                            if (Math.Abs(yV) < 0.01)
                            {
                                howManyStairs = 0;
                                up = true;
                                down = true;
                            }
                            else
                            {
                                if (yV < 0)
                                    down = true;
                                else
                                    up = true;
                                // Stairs come from the magnitude rounded up, in bands of 10. For
                                // example, -12.3 gives down, ceil 13, so 2 stairs, while 45 gives
                                // 5 and sets fullHightUsed. The last else-if is always true when
                                // it is reached.
                                int yVint = (int)Math.Ceiling(Math.Abs(yV));
                                if (yVint <= 10)
                                    howManyStairs = 1;
                                else if (yVint <= 20)
                                    howManyStairs = 2;
                                else if (yVint <= 30)
                                    howManyStairs = 3;
                                else if (yVint <= 40)
                                    howManyStairs = 4;
                                else if (yVint > 40)
                                {
                                    howManyStairs = 5;
                                    fullHightUsed = true;
                                }
                            }
                            int pixXP = linePrice1.CalcXPos(pointIndex);
                            int pixYP = linePrice1.CalcYPos(pointIndex);
                            int triangleHight = 7;
                            int step = triangleHight + 1;
                            Size sizeTMP;
                            // In the full-height case, a single tall 3x20 bar replaces the stack
                            // of 3x7 bars, which is why the stair count drops to 1 below.
                            if (fullHightUsed)
                                sizeTMP = new Size(3, 20);
                            else
                                sizeTMP = new Size(3, triangleHight);
                            if (fullHightUsed)
                                howManyStairs = 1;
                            Rectangle rFill = Rectangle.Empty;
                            if (up)
                            {
                                // The upward marker sits 2 px below the price point, with its apex
                                // at the top and its bars stacked downward under the base. The -2
                                // at the end restores pixYP so a neutral point's downward marker
                                // starts from the same spot.
                                pixYP += 2;
                                g.Pen.Color = colorUpTrangle;
                                g.Brush.Color = colorUpTrangle;
                                for (int i1 = 0; i1 < howManyStairs; i1++)
                                {
                                    // Each bar starts 8 px (step) below the previous one, leaving
                                    // a 1 px gap. For example, with pixYP 102 after the shift, bar
                                    // 0 starts at 111 and bar 1 at 119.
                                    rFill = new Rectangle(new Point(pixXP - 1, pixYP + triangleHight + i1 * step + 2), sizeTMP);
                                    g.Rectangle(rFill);
                                    // For splits or dividends, a letter ("S" if splits are shown,
                                    // otherwise "D") is written once, one step below the last bar
                                    // and 5 px further left. The cast assumes the chart is drawing
                                    // through GDI+.
                                    if((showSplits || showDividends))
                                        if (i1 == howManyStairs - 1)
                                        {
                                            string sym = showSplits ? "S" : "D";
                                            SolidBrush brushWhite = new SolidBrush(colorUpTrangle);
                                            rFill = new Rectangle(new Point(pixXP - 6, pixYP + triangleHight + (i1 + 1) * step + 2), new Size(3, 20));
                                            Font f = new Font("Arial", 9, FontStyle.Bold, GraphicsUnit.Point, 0);
                                            ((Graphics3DGdiPlus)g).Graphics.DrawString(sym, f, brushWhite, rFill.Left, rFill.Top);
                                            brushWhite.Dispose();
                                            f.Dispose();
                                        }
                                }
                                g.Triangle(new Point(pixXP - 4, pixYP + triangleHight), new Point(pixXP, pixYP), new Point(pixXP + 4, pixYP + triangleHight), 0);
                                pixYP -= 2;
                            }
                            if (down)
                            {
                                // The downward marker mirrors the upward one: its apex is 2 px
                                // above the point and its bars stack upward. For example, with
                                // pixYP 98, bar 0 covers 83..89 under a base at 91. A full-height
                                // bar covers 71..90.
                                pixYP -= 2;
                                g.Pen.Color = colorDownTrangle;
                                g.Brush.Color = colorDownTrangle;
                                for (int i1 = 0; i1 < howManyStairs; i1++)
                                {
                                    if (!fullHightUsed)
                                        rFill = new Rectangle(new Point(pixXP - 1, pixYP - triangleHight - (i1 + 1) * step), sizeTMP);
                                    else
                                        rFill = new Rectangle(new Point(pixXP - 1, pixYP - 20 - triangleHight), sizeTMP);
                                    g.Rectangle(rFill);

                                }
                                g.Triangle(new Point(pixXP - 4, pixYP - triangleHight), new Point(pixXP, pixYP), new Point(pixXP + 4, pixYP - triangleHight), 0);
                                pixYP += 2;
                            }
                        }
                    }
                    // Places the surprise legend image to the right of the legend items. Their
                    // width is estimated as measured text plus symbol width plus 20 per item, plus
                    // 100 more, and the left edge is the first non-zero symbol X. The destination
                    // uses the image's width if it fits, otherwise the room left, capped at 600
                    // and 17 high. For example, chart 1200, left 10, right 400 leaves 750, so an
                    // 800-wide image is drawn 600 wide.
                    if(showEpsSurp || showSalesSurp)
                    {
                        int pixLegendRight = 0;
                        int pixLegendLeft = 0;
                        for (int i = 0; i < g.Chart.Legend.Items.Count; i++)
                        {
                            pixLegendRight += (int)(g.MeasureString(g.Chart.Legend.Font, g.Chart.Legend.Items[i].Text).Width + g.Chart.Legend.Items[i].SymbolRectangle.Width + 20);
                            if (pixLegendLeft == 0)
                                pixLegendLeft = g.Chart.Legend.Items[i].SymbolRectangle.X;
                        }
                        pixLegendRight += 100;

                        Rectangle rSource = new Rectangle(0, 0, Resources.SurpLagentLong.Size.Width, Resources.SurpLagentLong.Size.Height);
                        int rDestWidth = g.Chart.ChartBounds.Width - (pixLegendLeft + pixLegendRight + 40) >= Resources.SurpLagentLong.Size.Width ? Resources.SurpLagentLong.Size.Width : g.Chart.ChartBounds.Width - (pixLegendLeft + pixLegendRight + 40);
                        if (rDestWidth > 600)
                            rDestWidth = 600;
                        Rectangle rDest = new Rectangle(pixLegendLeft + pixLegendRight + 30, g.Chart.Legend.Top + 3, rDestWidth, 17);
                        g.Draw(rDest, rSource, Resources.SurpLagentLong, false);
                    }
                    else if(showInsider)
                    {
                        int pixLegendRight = 0;
                        int pixLegendLeft = 0;
                        for (int i = 0; i < g.Chart.Legend.Items.Count; i++)
                        {
                            pixLegendRight += (int)(g.MeasureString(g.Chart.Legend.Font, g.Chart.Legend.Items[i].Text).Width + g.Chart.Legend.Items[i].SymbolRectangle.Width + 20);
                            if (pixLegendLeft == 0)
                                pixLegendLeft = g.Chart.Legend.Items[i].SymbolRectangle.X;
                        }
                        pixLegendRight += 100;

                        Rectangle rSource = new Rectangle(0, 0, Resources.InsiderLagentLong.Size.Width, Resources.InsiderLagentLong.Size.Height);
                        int rDestWidth = g.Chart.ChartBounds.Width - (pixLegendLeft + pixLegendRight + 40) >= Resources.InsiderLagentLong.Size.Width ? Resources.InsiderLagentLong.Size.Width : g.Chart.ChartBounds.Width - (pixLegendLeft + pixLegendRight + 40);
                        if (rDestWidth > 600)
                            rDestWidth = 600;
                        Rectangle rDest = new Rectangle(pixLegendLeft + pixLegendRight + 30, g.Chart.Legend.Top + 3, rDestWidth, 17);
                        g.Draw(rDest, rSource, Resources.InsiderLagentLong, false);
                    }
                }
            }
            // Drawing handles must be refreshed after every draw because the chart has just
            // repainted underneath them.
            lansaroDrawingsTechny.RefreshHandles();
            CorrectAxesLebels();
        }
        /// <summary>
        /// Adds one point to points7 for each event point whose X lies between the first and last
        /// price X values. Each point uses the event X and the Y of the nearest price point by X.
        /// The event series is chosen in a different order than in topChart_AfterDraw (sales, EPS,
        /// splits, dividends), and insider is not considered. points7 is not cleared here, so
        /// repeated calls append.
        /// </summary>
        public void FillPointsMSG()
        {
            Line linePrice1 = null;
            if (line1.Active)
                linePrice1 = line1;
            Line lineEvent = null;

            if (showSalesSurp)
                lineEvent = line23;
            else if (showEpsSurp)
                lineEvent = line22;
            else if (showSplits)
                lineEvent = line24;
            else if (showDividends)
                lineEvent = line24;

            if( linePrice1 != null && lineEvent != null)
            {
                if (lineEvent.XValues.Count > 0)
                {
                    int pixPointIndex = -1;
                    for (int i = 0; i < lineEvent.XValues.Count; i++)
                    {
                        // The range check reads the first and last price X values as the lower and
                        // upper bounds, so it relies on line1 being ordered by X.
                        if (lineEvent.XValues[i] >= linePrice1.XValues[0] && lineEvent.XValues[i] <= linePrice1.XValues[linePrice1.XValues.Count - 1])
                        {
                            pixPointIndex = CommonFunctions.NearestPointDouble(linePrice1, lineEvent.XValues[i]);
                            if (pixPointIndex != -1)
                            {
                                points7.Add(lineEvent.XValues[i], linePrice1.YValues[pixPointIndex]);
                            }
                        }
                    }
                }
            }
        }        

        /// <summary>
        /// Fills four row arrays from requestManager, keyed by keyFirstPart, a response name,
        /// cellName and a "D" or "V" suffix. Price-plus-dividend rows are requested only when the
        /// setting is on and the holder is not part of a view. priceD and priceV always come from
        /// "PriceClose".
        /// </summary>
        public override void GetPriceAndDividends(out DataRow[] priceD, out DataRow[] priceV, out DataRow[] priceAndDivD, out DataRow[] priceAndV, string cellName)
        {
            priceAndDivD = null;
            priceAndV = null;
            if (Settings.Default.ShowPricePlusDividends && whoI != BaseHolderControl.whoIam.partOfView)
            {
                priceAndDivD = requestManager.GetResponseByKey(keyFirstPart, "PriceAndDividend", null, cellName, "D");
                priceAndV = requestManager.GetResponseByKey(keyFirstPart, "PriceAndDividend", null, cellName, "V");
            }

            // The fallback depends only on the "D" rows. If they are null or empty, both arrays
            // are replaced by the rows stored under keyFirstPart itself, even if "V" rows had been
            // returned.
            if (priceAndDivD == null || priceAndDivD.Length == 0)
            {
                //if there is no prices + dividends we take Price
                priceAndDivD = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, cellName, "D");
                priceAndV = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, cellName, "V");                
            }
            priceD = requestManager.GetResponseByKey(keyFirstPart, "PriceClose", null, cellName, "D");
            priceV = requestManager.GetResponseByKey(keyFirstPart, "PriceClose", null, cellName, "V");
        }
    }
}
