/*
 * Computes price impacts around event dates, keeps three split containers' splitters at
 * proportional positions, and handles the holder control's toolbar, chart context menu, paging
 * scroll bar and zoom button. The two impact methods match each date in a response row against a
 * price-date column and difference the neighbouring prices. The SplitterMoved handlers store
 * ratios that the Resize handler reapplies, so the two sides share the spliterNRelativePosition
 * fields. Toolbar clicks and the ShowMore dialog both end in DoLocalRequest, which routes the
 * chosen key according to the hosting mode held in whoI. The same whoI mode also decides toolbar
 * placement and whether the chart menu may open.
 */
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System;

namespace DorteRo.KeyStats.Surprise.EPSSurprise
{
    public partial class EPSSurpriseHolderControl : BaseControls.BaseHolderControl
    {
        #region CalculateImpacts
        /// <summary>
        /// Builds up to seven dollar impacts, one per response row, each being the price on the row
        /// before the matching date minus the price on the row after it. For example, if a response
        /// value "12345678" is reshaped to "56/78/34" and found at row j of linesDateOfPrice, with
        /// values 12.5 at j-1 and 10 at j+1, the slot gets 2.5.
        /// </summary>
        private double[] CalculateImpactsDollar(DataRow[] response, DataRow[] linesDateOfPrice, DataRow[] linesValueOfPrice)
        {
            // Every slot starts at -9999, and that value stays wherever a date is malformed, not
            // found, or has no valid neighbouring prices.
            double[] impacts = new double[7];

            for (int i = 0; i < impacts.Length; i++)
            {
                impacts[i] = -9999d;
            }

            int j, last;
            string strDate;

            j = 0;
            last = 0;
            strDate = null;
            // The slot index follows the response row index, so impacts[i] always belongs to
            // response[i].
            for (int i = 0; i < response.Length; i++)
            {
                strDate = (string)response[i]["value"];
                if (strDate.Length == 8 && commonManagement.CommonFunctions.ValidateValue(strDate))
                {
                    // Reorders the eight-character value by taking characters 4–5, 6–7 and 2–3,
                    // joined with slashes, so it can be compared against the strings in
                    // linesDateOfPrice.
                    string shortDate = strDate.Substring(4, 2) + "/" + strDate.Substring(6, 2) + "/" + strDate.Substring(2, 2);

                    if (commonManagement.CommonFunctions.ValidateDate(shortDate))
                    {
                        // The scan resumes at the previous match, not at zero. This means later
                        // response dates are found only at or after that row, so both lists must
                        // run in the same order.
                        for (j = last; j < linesDateOfPrice.Length; j++)
                        {
                            if (String.CompareOrdinal((string)linesDateOfPrice[j]["value"], shortDate) == 0)
                            {
                                // The price row is taken from the same index as the matching date
                                // row, so linesDateOfPrice and linesValueOfPrice must be aligned
                                // row for row.
                                if (j - 1 >= 0 && j + 1 < linesValueOfPrice.Length
                                    && commonManagement.CommonFunctions.ValidateValue((string)linesValueOfPrice[j - 1]["value"])
                                    && commonManagement.CommonFunctions.ValidateValue((string)linesValueOfPrice[j + 1]["value"])
                                    ) // чтобы не выходить за границы массива
                                {
                                    impacts[i] = Convert.ToDouble(linesValueOfPrice[j - 1]["value"]) - Convert.ToDouble(linesValueOfPrice[j + 1]["value"]);
                                }
                                // last is advanced even when no impact could be computed, so the
                                // next search still skips the rows already passed.
                                last = j;
                                break;
                            }
                        }
                    }

                }
            }
            return impacts;
        }
        /// <summary>
        /// Same matching as CalculateImpactsDollar, but the difference is expressed as a percentage
        /// of the later price's magnitude. With 12.5 at j-1 and 10 at j+1, the slot gets 100 * 2.5
        /// / 10 = 25.
        /// </summary>
        private double[] CalculateImpactsPercent(DataRow[] response, DataRow[] linesDateOfPrice, DataRow[] linesValueOfPrice)
        {
            double[] impacts = new double[7];

            for (int i = 0; i < impacts.Length; i++)
            {
                impacts[i] = -9999d;
            }

            int j, last;
            string strDate;

            j = 0;
            last = 0;
            strDate = null;
            for (int i = 0; i < response.Length; i++)
            {
                strDate = (string)response[i]["value"];
                if (strDate.Length == 8 && commonManagement.CommonFunctions.ValidateValue(strDate))
                {
                    string shortDate = strDate.Substring(4, 2) + "/" + strDate.Substring(6, 2) + "/" + strDate.Substring(2, 2);

                    if (commonManagement.CommonFunctions.ValidateDate(shortDate))
                    {
                        for (j = last; j < linesDateOfPrice.Length; j++)
                        {
                            if (String.CompareOrdinal((string)linesDateOfPrice[j]["value"], shortDate) == 0)
                            {
                                if (j - 1 >= 0 && j + 1 < linesValueOfPrice.Length
                                    && commonManagement.CommonFunctions.ValidateValue((string)linesValueOfPrice[j - 1]["value"])
                                    && commonManagement.CommonFunctions.ValidateValue((string)linesValueOfPrice[j + 1]["value"])
                                    ) // чтобы не выходить за границы массива
                                {
                                    // Math.Abs keeps the sign of the result set by the price
                                    // change alone. A zero price at j+1 gives an infinite or NaN
                                    // double, with no exception thrown.
                                    impacts[i] = 100 * (Convert.ToDouble(linesValueOfPrice[j - 1]["value"]) - Convert.ToDouble(linesValueOfPrice[j + 1]["value"])) / Math.Abs(Convert.ToDouble(linesValueOfPrice[j + 1]["value"]));
                                }
                                last = j;
                                break;
                            }
                        }
                    }

                }
            }

            return impacts;
        }
        #endregion
        private void earningsSurpriseDollartChart_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Maps the scroll position in reverse onto a page number and refills the grid with it. For
        /// example, NewValue 0 gives page 5 and NewValue 5 gives page 0.
        /// </summary>
        private void hScrollBarPageManagement_Scroll(object sender, ScrollEventArgs e)
        {
            currentPageNumber = 5 - e.NewValue;
            FillSpread(currentPageNumber);

        }

        /// <summary>
        /// Reapplies the stored splitter ratios after a resize so each splitter keeps its
        /// proportion. For example, a stored 0.25 on a container grown to 600 gives a distance of
        /// 150.
        /// </summary>
        private void splitContainer1_Resize(object sender, EventArgs e)
        {
            // Containers 20 pixels high or smaller are skipped, as are those with a collapsed
            // panel, so no distance is forced onto a shrunk or zoomed layout.
            if (splitContainer1.Height > 20)
            {
                if (!splitContainer1.Panel1Collapsed
                    && !splitContainer1.Panel2Collapsed
                    )
                    splitContainer1.SplitterDistance = (int)(splitContainer1.Height * spliter1RelativePosition);
            }
            if (splitContainer2.Height > 20)
            {
                if (!splitContainer2.Panel1Collapsed
                    && !splitContainer2.Panel2Collapsed
                    )
                    splitContainer2.SplitterDistance = (int)(splitContainer2.Width * spliter2RelativePosition);
            }
            if (splitContainer3.Height > 20)
            {
                if (!splitContainer3.Panel1Collapsed
                    && !splitContainer3.Panel2Collapsed
                    )
                    splitContainer3.SplitterDistance = (int)(splitContainer3.Width * spliter3RelativePosition);
            }
        }

        /// <summary>
        /// Records the splitter as a fraction of the container height, so the Resize handler can
        /// restore it. For example, a distance of 100 in a 400-high container stores 0.25.
        /// </summary>
        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            spliter1RelativePosition =
                Convert.ToDouble(splitContainer1.SplitterDistance) / splitContainer1.Height;
        }

        /// <summary>
        /// Records this splitter as a fraction of the container width. The Resize handler
        /// multiplies the same field by the width to restore it.
        /// </summary>
        private void splitContainer2_SplitterMoved(object sender, SplitterEventArgs e)
        {
            spliter2RelativePosition =
                Convert.ToDouble(splitContainer2.SplitterDistance) / splitContainer2.Width;
        }

        private void splitContainer3_SplitterMoved(object sender, SplitterEventArgs e)
        {
            spliter3RelativePosition =
                Convert.ToDouble(splitContainer3.SplitterDistance) / splitContainer3.Width;
        }

        #region ToolBars
        /// <summary>
        /// Tool "1" opens the local navigation dialog. Tool "2" switches between the EPS and Sales
        /// surprise views by requesting a fixed key for the current state. Any other initStateKey
        /// makes tool "2" do nothing.
        /// </summary>
        private void ToolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "1":
                    {
                        ShowMore(sender, e);
                        break;
                    }
                case "2":
                    {
                        switch (action.initStateKey)
                        {
                            case "EPSSurprise":
                                {
                                    DoLocalRequest("Name39ad31fde9994406ac3d88058ca57951");
                                    break;
                                }
                            case "SalesSurprise":
                                {
                                    DoLocalRequest("Nameb1900f33d1734ad3b6a1deccb075a44a");
                                    break;
                                }
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Runs only when a main form exists. It fills the dialog's explorer bar from the first
        /// three characters of action.path, preselects the current element, and sends the selected
        /// key through DoLocalRequest only when the dialog returns OK.
        /// </summary>
        public void ShowMore(object sender, EventArgs e)
        {
            if (mainForm != null)
            {
                commonGUI.ZrsLocalMap d = null;
                d = new commonGUI.ZrsLocalMap();
                // The flag passed for custom-view hosting is true only when whoI is
                // partOfCustomView.
                mainForm.navigationManagerForStockTickers.CreateLocalNavigationByPath(d.leftUltraExplorerBar, action.path.Substring(0, 3), true, whoI == whoIam.partOfCustomView, true);
                d.Init();
                d.currentKey = action.executeElementInd;
                if (d.ShowDialog() == DialogResult.OK)
                {
                    DoLocalRequest(d.key);
                }
                // The dialog is disposed whichever way it was closed.
                d.Dispose();
                d = null;

            }
        }
        /// <summary>
        /// Sets tooltips and images to match the current state, and hides the navigation tool when
        /// the control is inside a report. Tool "2" always names the other view, with image 1 shown
        /// in EPS state and image 2 in Sales state.
        /// </summary>
        private void CorrectButtonsCaptionsOnToolBar()
        {
            if (mainForm != null && action != null)
            {
                ToolbarsManager.Toolbars[0].Tools["1"].SharedProps.ToolTipText = mainForm.navigationManagerForStockTickers.GetToolTipForLocalExplorer(action.path.Substring(0, 3));
            }
            if (action != null)
            {
                switch (action.initStateKey)
                {
                    case "EPSSurprise":
                        {
                            ToolbarsManager.Toolbars[0].Tools["2"].SharedProps.ToolTipText = "Sales Surprise";
                            ToolbarsManager.Toolbars[0].Tools["2"].SharedProps.AppearancesSmall.Appearance.Image = 1;
                            break;
                        }
                    case "SalesSurprise":
                        {
                            ToolbarsManager.Toolbars[0].Tools["2"].SharedProps.ToolTipText = "EPS Earnings Surprise";
                            ToolbarsManager.Toolbars[0].Tools["2"].SharedProps.AppearancesSmall.Appearance.Image = 2;
                            break;
                        }
                }
            }
            if (whoI == whoIam.partOfReport)
            {
                ToolbarsManager.Toolbars[0].Tools["1"].SharedProps.Visible = false;
            }
            // The minimum toolbar size is measured only once, while it is still -1, as the first
            // toolbar's width plus 10.
            if (minimumToolBarSize == -1)
            {
                minimumToolBarSize = ToolbarsManager.Toolbars[0].Width + 10;
            }
        }

        /// <summary>
        /// Inside a report the toolbar is always docked at the top. Otherwise the user setting
        /// decides, and any value other than onTop docks it on the right.
        /// </summary>
        private void SetToolbarOnPlace()
        {
            if (whoI == whoIam.partOfReport)
            {
                ToolbarsManager.Toolbars[0].DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
                return;
            }

            switch ((ActionbuttonsOnPage)Properties.Settings.Default.ActionbuttonsOnPage)
            {
                case ActionbuttonsOnPage.onTop:
                    ToolbarsManager.Toolbars[0].DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
                    break;
                case ActionbuttonsOnPage.onRight:
                    ToolbarsManager.Toolbars[0].DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
                    break;
                default:
                    ToolbarsManager.Toolbars[0].DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
                    break;
            }

        }
        #endregion


        #region DoLocalRequest
        /// <summary>
        /// Shows a wait cursor while the key is routed. A standalone control opens the key in the
        /// main form. A control inside a custom view passes it to its holder together with the
        /// visibility of all four panels. Other modes only toggle the cursor.
        /// </summary>
        private void DoLocalRequest(string key)
        {
            Cursor = System.Windows.Forms.Cursors.WaitCursor;
            if (whoI == whoIam.standAlone)
            {
                // Keys longer than 10 characters are opened as GUIDs, and shorter keys go to
                // DisplayContext.
                if (key.Length > 10)
                {
                    mainForm.DisplayContextByGuid(key);
                }
                else
                {
                    mainForm.DisplayContext(key);
                }
            }
            else if (whoI == whoIam.partOfCustomView || whoI == whoIam.partOfCustomViewOnDesignTime)
            {
                BaseControls.CustomViewHolderControl x;
                x = customHolder;
                // With no custom holder attached, the request is dropped.
                if (x != null)
                {
                    bool tempTopLeft, tempTopRight, tempBottomLeft, tempBottomRight;
                    tempTopLeft = leftTopPanel.Visible;
                    tempTopRight = rightTopPanel.Visible;
                    tempBottomLeft = leftBottomPanel.Visible;
                    tempBottomRight = rightBottomPanel.Visible;
                    x.DoLocalRequest(this, key, tempTopLeft, tempTopRight, tempBottomLeft, tempBottomRight);
                }
            }
            Cursor = System.Windows.Forms.Cursors.Default;
        }
        #endregion
        #region ChartMenuManagement
        /// <summary>
        /// The table label always follows the menu check. Each chart header changes only while that
        /// chart's bottom panel is visible.
        /// </summary>
        private void headerToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            tableLabel.Visible = headerToolStripMenuItem.Checked;
            if (leftBottomPanel.Visible)
            {
                earningsSurpriseDollartChart.Header.Visible = headerToolStripMenuItem.Checked;
            }
            if (rightBottomPanel.Visible)
            {
                earningsSurprisePersenttChart.Header.Visible = headerToolStripMenuItem.Checked;
            }
        }

        private void bottomLegend90ToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {

            if (leftBottomPanel.Visible)
            {
                earningsSurpriseDollartChart.Axes.Bottom.Labels.Angle = bottomLegend90ToolStripMenuItem.Checked ? 90 : 0;
            }
            if (rightBottomPanel.Visible)
            {
                earningsSurprisePersenttChart.Axes.Bottom.Labels.Angle = bottomLegend90ToolStripMenuItem.Checked ? 90 : 0;
            }
        }

        /// <summary>
        /// Outside report mode the chart menu is cancelled and never shows. In report mode the
        /// drop-down direction is adjusted and the "View" submenu's checks are synced from the
        /// charts.
        /// </summary>
        private void contextMenuStripChart_Opening(object sender, CancelEventArgs e)
        {
            // The label-angle item is offered only when at least one of the two bottom chart
            // panels is visible.
            if (rightBottomPanel.Visible)
                bottomLegend90ToolStripMenuItem.Visible = true;
            else
                if (leftBottomPanel.Visible)
                    bottomLegend90ToolStripMenuItem.Visible = true;
                else
                    bottomLegend90ToolStripMenuItem.Visible = false;

            if (whoI != whoIam.partOfReport)
            {
                e.Cancel = true;
            }
            else
            {
                ContextMenuStrip strip1;
                strip1 = sender as ContextMenuStrip;
                if (strip1 != null)
                {
                    commonManagement.CommonFunctions.CorrectDropDownDirection(strip1);
                }
                for (int i = 0; i < contextMenuStripChart.Items.Count; i++)
                {
                    if (contextMenuStripChart.Items[i].Text == "View")
                    {
                        contextMenuStripChart.Items[i].Visible = whoI == whoIam.partOfReport ? true : false;
                        if (whoI == whoIam.partOfReport)
                        {
                            bool isVisibleHeader = false;
                            bool is90 = false;
                            // When both bottom panels are visible, the percent chart is read
                            // second, so its header and angle set the checks.
                            if (leftBottomPanel.Visible)
                            {
                                isVisibleHeader = earningsSurpriseDollartChart.Header.Visible;
                                is90 = (earningsSurpriseDollartChart.Axes.Bottom.Labels.Angle) == 90 ? true : false;
                            }
                            if (rightBottomPanel.Visible)
                            {
                                isVisibleHeader = earningsSurprisePersenttChart.Header.Visible;
                                is90 = (earningsSurprisePersenttChart.Axes.Bottom.Labels.Angle) == 90 ? true : false;
                            }

                            ((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[i]).DropDownItems[0]).Checked = isVisibleHeader;
                            ((ToolStripMenuItem)((ToolStripMenuItem)contextMenuStripChart.Items[i]).DropDownItems[1]).Checked = is90;
                        }
                    }
                }
            }
        }
        #endregion

        private void earningsSurprisePersenttChart_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Repaints the top chart and its child controls when the pointer leaves a toolbar element.
        /// </summary>
        private void ToolbarsManager_MouseLeaveElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            technicalLevelHolder1.topChart.Invalidate(true);
        }

        private void technicalLevelHolder1_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Toggles the zoom between image index 3 and 4. At index 4, the second panels of
        /// splitContainer1 and splitContainer2 are collapsed, leaving their first panels alone, and
        /// the tooltip is updated to match the new mode.
        /// </summary>
        private void buttonTLZoom_Click(object sender, EventArgs e)
        {
            if (buttonTLZoom.ImageIndex == 3)
            {
                buttonTLZoom.ImageIndex = 4;
                splitContainer2.Panel2Collapsed = true;
                splitContainer1.Panel2Collapsed = true;
                toolTipDisplay.SetToolTip(buttonTLZoom, inMode);
            }
            else
            {
                buttonTLZoom.ImageIndex = 3;
                splitContainer2.Panel2Collapsed = false;
                splitContainer1.Panel2Collapsed = false;
                toolTipDisplay.SetToolTip(buttonTLZoom, outMode);

            }
        }


        /// <summary>
        /// Tooltip drawing is handed off to the shared drawing helper.
        /// </summary>
        private void toolTipDisplay_Draw(object sender, DrawToolTipEventArgs e)
        {
            commonManagement.CommonFunctions.DrawToolTip(e);
        }
    }
}
