/*
 * Handles the top chart's context menu, zoom and view toggles, the statistics panel and the ticker
 * captions drawn after each chart paint. Zoom handlers adjust zoom state and then call
 * InitRequests with action.initStateKey followed by DoDisplay. InitDataByZoom trims the EPS data
 * sets to the zoom dates. FillStatistics passes the stock and comparison lines to seriesStatistics
 * together with the mouse position stored by topChart_MouseMove. The Opening handler decides which
 * menu items show from whoI and from the visibility of the chart and toolbars.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DorteRo.KeyStats.EarningsPerShare
{
    public partial class EarningsPerShareHolderControl
    {
        /// <summary>
        /// обработчик нажатия кнопки "масштаб по умолчанию"
        /// </summary>
        private void zoomDefaultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu states are set after the redisplay: zoom in and out become enabled and
            // default is disabled.
            InitAllHolderZoomState();
            SetZoomDirection(Magnify.Default, topChart);
            InitRequests(action.initStateKey);
            DoDisplay();
            zoomInToolStripMenuItem.Enabled = true;
            zoomOutToolStripMenuItem.Enabled = true;
            zoomDefaultToolStripMenuItem.Enabled = false;
        }
        /// <summary>
        /// для более подробного изучения графика
        /// </summary>
        protected override void UpdateCurrentRegion(EventArgs e)
        {
            CalculateCurrentRegion(e, topChart);
            // Unlike the default zoom handler, this leaves the zoom menu item states as they are.
            InitRequests(action.initStateKey);
            DoDisplay();
        }
        /// <summary>
        /// подготовить данные в соответствии с масштабом
        /// </summary>
        private void InitDataByZoom()
        {
            try
            {
                // Trimming runs when zoomed, and also at default zoom when the whole region is
                // selected.
                if (magnifyState != Magnify.Default || currentRegion == ClickedRegion.all)
                {
                    DateTime minDate = Steema.TeeChart.Utils.DateTime(magnifyBeginDate);
                    DateTime maxDate = Steema.TeeChart.Utils.DateTime(magnifyEndDate);
                    // All twelve calls run before any result is tested, covering six data keys for
                    // both the ticker and comparison cells.
                    bool tkrC1 = requestManager.ClearDataByMinMaxDate(minDate, maxDate, action.initStateKey, "EPSBeforeNRIQtr", "tkrFakeCell");
                    bool cmpC1 = requestManager.ClearDataByMinMaxDate(minDate, maxDate, action.initStateKey, "EPSBeforeNRIQtr", "cmpFakeCell");
                    bool tkrC2 = requestManager.ClearDataByMinMaxDate(minDate, maxDate, action.initStateKey, "12monthActualEPS", "tkrFakeCell");
                    bool cmpC2 = requestManager.ClearDataByMinMaxDate(minDate, maxDate, action.initStateKey, "12monthActualEPS", "cmpFakeCell");
                    bool tkrC3 = requestManager.ClearDataByMinMaxDate(minDate, maxDate, action.initStateKey, "EPSQtrGr", "tkrFakeCell");
                    bool cmpC3 = requestManager.ClearDataByMinMaxDate(minDate, maxDate, action.initStateKey, "EPSQtrGr", "cmpFakeCell");
                    bool tkrC4 = requestManager.ClearDataByMinMaxDate(minDate, maxDate, action.initStateKey, "EPSQtrEst", "tkrFakeCell");
                    bool cmpC4 = requestManager.ClearDataByMinMaxDate(minDate, maxDate, action.initStateKey, "EPSQtrEst", "cmpFakeCell");
                    bool tkrC5 = requestManager.ClearDataByMinMaxDate(minDate, maxDate, action.initStateKey, consensusName, "tkrFakeCell");
                    bool cmpC5 = requestManager.ClearDataByMinMaxDate(minDate, maxDate, action.initStateKey, consensusName, "cmpFakeCell");
                    bool tkrC6 = requestManager.ClearDataByMinMaxDate(minDate, maxDate, action.initStateKey, "EPSQtrEstGr", "tkrFakeCell");
                    bool cmpC6 = requestManager.ClearDataByMinMaxDate(minDate, maxDate, action.initStateKey, "EPSQtrEstGr", "cmpFakeCell");
                    // Only when none of the twelve calls reports true is the zoom direction put
                    // back to default.
                    if (!tkrC1 && !cmpC1 && !tkrC2 && !cmpC2 && !tkrC3 && !cmpC3 && !tkrC4 && !cmpC4 && !tkrC5 && !cmpC5 && !tkrC6 && !cmpC6)
                    {
                        SetZoomDirection(Magnify.Default, topChart);
                    }
                }
            }
            catch (Exception exc)
            {
                // Any failure here is shown in a message box instead of propagating.
                System.Windows.Forms.MessageBox.Show(exc.ToString());
            }            
        }
        /// <summary>
        /// правой кнопкой
        /// </summary>
        private void topChart_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Every item is made visible on mouse down, and the Opening handler then hides items
            // by mode, so items hidden on an earlier opening can show again.
            contextMenuStripChart.Opacity = 100;
            contextMenuStripChart.DropShadowEnabled = false;
            for (int i = 0; i < contextMenuStripChart.Items.Count; i++)
            {
                contextMenuStripChart.Items[i].Visible = true;
            }
        }
        /// <summary>
        /// показать меню для графика
        /// </summary>
        private void displayShortContMenu(ShortMenu shortMenu, Steema.TeeChart.TChart chart, Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            commonManagement.CommonFunctions.CalculateShortContMenuPosAndShow(contextMenuStripChart, shortMenu, chart, tool, this);
        }
        /// <summary>
        /// Дополнительные настройки
        /// </summary>
        private void moreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowMore(sender, e);
        }
        /// <summary>
        /// заголовок графика
        /// </summary>
        private void headerToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // One menu check drives both chart headers and leftLabel together.
            topChart.Header.Visible = headerToolStripMenuItem.Checked;
            rightChart.Header.Visible = headerToolStripMenuItem.Checked;
            leftLabel.Visible = headerToolStripMenuItem.Checked;            
        }
        /// <summary>
        /// легенда графика
        /// </summary>
        private void legendToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            topChart.Legend.Visible = legendToolStripMenuItem.Checked;
        }
        /// <summary>
        /// повернуть подпись к точке
        /// </summary>
        private void bottomLegend90ToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // The Opening handler reads this angle back to set the check mark, so only exactly 90
            // counts as checked.
            topChart.Axes.Bottom.Labels.Angle = bottomLegend90ToolStripMenuItem.Checked ? 90 : 0;
        }
        
        private void contextMenuStripChart_Opening(object sender, CancelEventArgs e)
        {
            // These six items follow the chart's visibility before anything else, even when
            // opening is cancelled just below.
            displayDataToolStripMenuItem.Visible = topChart.Visible;
            zoomToolStripMenuItem.Visible = topChart.Visible;
            scaleToolStripMenuItem.Visible = topChart.Visible;
            toolStripSeparator1.Visible = topChart.Visible;
            legendToolStripMenuItem.Visible = topChart.Visible;
            bottomLegend90ToolStripMenuItem.Visible = topChart.Visible;
            // No menu opens while the toolbar manager is hidden.
            if (ToolbarsManager.Visible == false)
            {
                e.Cancel = true;
                return;
            }
            ContextMenuStrip strip = sender as ContextMenuStrip;
            if (null != strip)
            {
               commonManagement.CommonFunctions.CorrectDropDownDirection(strip);
            }
            // Items are matched by their displayed Text, so changing a caption changes which rule
            // applies to it.
            for (int i = 0; i < contextMenuStripChart.Items.Count; i++)
            {
                if (contextMenuStripChart.Items[i].Text == "View")
                {
                    contextMenuStripChart.Items[i].Visible = whoI == whoIam.partOfReport ? true : false;
                    // In report mode, the View submenu's first three items are synced by position
                    // with header visibility, legend visibility and the 90 degree label angle, and
                    // the three separators are hidden.
                    if (whoI == whoIam.partOfReport)
                    {
                        (((ToolStripMenuItem)contextMenuStripChart.Items[i]).DropDownItems[0] as System.Windows.Forms.ToolStripMenuItem).Checked = topChart.Header.Visible;
                        (((ToolStripMenuItem)contextMenuStripChart.Items[i]).DropDownItems[1] as System.Windows.Forms.ToolStripMenuItem).Checked = topChart.Legend.Visible;
                        (((ToolStripMenuItem)contextMenuStripChart.Items[i]).DropDownItems[2] as System.Windows.Forms.ToolStripMenuItem).Checked = topChart.Axes.Bottom.Labels.Angle == 90 ? true : false;
                        contextMenuStripChart.Items["toolStripSeparator3"].Visible = false;
                        contextMenuStripChart.Items["toolStripSeparator2"].Visible = false;
                        contextMenuStripChart.Items["toolStripSeparator1"].Visible = false;
                    }
                }
                else if (contextMenuStripChart.Items[i].Text == "More..." || contextMenuStripChart.Items[i].Text == "Display Data")
                {
                    ToolStripMenuItem item = contextMenuStripChart.Items[i] as ToolStripMenuItem;
                    // More and Display Data are hidden both in report mode and in a design-time
                    // custom view, while Zoom is hidden only in report mode.
                    item.Visible = (whoI == whoIam.partOfReport || whoI == whoIam.partOfCustomViewOnDesignTime) ? false : true;
                }
                else if (contextMenuStripChart.Items[i].Text == "Zoom")
                {
                    ToolStripMenuItem item = contextMenuStripChart.Items[i] as ToolStripMenuItem;
                    item.Visible = whoI == whoIam.partOfReport ? false : true;
                }
            }
        }
        /// <summary>
        /// Statistics for line1 are added only when it is active. Twelve-month actual EPS rows are
        /// loaded only in the topDollar state, otherwise null rows are passed, and the same date
        /// and value arrays fill both data slots.
        /// </summary>
        private void AddLine1()
        {            
            if (line1.Active == false)
            {
                return;
            }
            dateRowsMain = null;
            valueRowsMain = null;
            if (topState == stateOfTopChart.topDollar)
            {
                dateRowsMain = requestManager.GetResponseByKey(action.initStateKey, "12monthActualEPS", null, "tkrFakeCell", "D");
                valueRowsMain = requestManager.GetResponseByKey(action.initStateKey, "12monthActualEPS", null, "tkrFakeCell", "V");
            }
            seriesStatistics.FillStatisticsInfoToSpread(topChart, line1, false, false, context, locationOfMouseInChart, null, null, null, null, null, frequency, dateRowsMain, valueRowsMain, dateRowsMain, valueRowsMain, false, null, context.ticker);
        }
        /// <summary>
        /// линия компании-сравнения.
        /// </summary>
        private void AddLine3()
        {
            if (line3.Active == false)
            {
                return;
            }
            dateRowsComp = null;
            valueRowsComp = null;
            if (topState == stateOfTopChart.topDollar)
            {
                dateRowsComp = requestManager.GetResponseByKey(action.initStateKey, "12monthActualEPS", null, "cmpFakeCell", "D");
                valueRowsComp = requestManager.GetResponseByKey(action.initStateKey, "12monthActualEPS", null, "cmpFakeCell", "V");
            }
            // Unlike AddLine1, this passes the compare code, the classification indexes filled by
            // GetDorveraCalsification and the aggregated-compare flag.
            string dorveraSectorIndex = null;
            string dorveraMindIndex = null;
            string dorveraXIndIndex = null;
            string gSectorIndex = null;
            commonManagement.CommonFunctions.GetDorveraCalsification(this, ref dorveraSectorIndex, ref dorveraMindIndex, ref dorveraXIndIndex, ref gSectorIndex);
            bool itIsAgregatedCompair = commonManagement.CommonFunctions.ItIsAgrCompare(context, requestManager);
            seriesStatistics.FillStatisticsInfoToSpread(topChart, line3, itIsAgregatedCompair, false, context, locationOfMouseInChart, context.compareCode, dorveraSectorIndex,
                                                        dorveraMindIndex, dorveraXIndIndex, gSectorIndex, frequency, dateRowsComp, valueRowsComp, dateRowsComp, valueRowsComp, false, null, context.compareTicker);
        }
        private void topChart_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Stored for the statistics calls in AddLine1 and AddLine3.
            locationOfMouseInChart = e.Location;
        }
        public void FillStatistics()
        {
            // In report mode, statistics are filled only when the PrintStatistic setting is on.
            if (whoI == whoIam.partOfReport && Properties.Settings.Default.PrintStatistic == false)
            {
                return;
            }
            // Both lines are added between StartEdit and EndEdit, line1 before line3.
            seriesStatistics.StartEdit();
            AddLine1();
            AddLine3();
            seriesStatistics.EndEdit();
        }
        /// <summary>
        /// убрать выделение пункта меню после нажатия кнопки и захода на график
        /// </summary>
        private void ToolbarsManager_MouseLeaveElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            // Invalidating the chart and its children forces a repaint, which raises
            // topChart_AfterDraw again.
            topChart.Invalidate(true);
        }        
        /// <summary>
        /// закрытие
        /// </summary>
        private void contextMenuStripChart_Closed(object sender, System.Windows.Forms.ToolStripDropDownClosedEventArgs e)
        {
            topChart.Invalidate(true);
        }
        /// <summary>
        /// рисование
        /// </summary>
        private void topChart_AfterDraw(object sender, Steema.TeeChart.Drawing.Graphics3D g)
        {
            lansaroDrawings.RefreshHandles();
            // Captions are drawn only if at least one line is active. The stock caption uses
            // line2's last point, else line1's, and the comparison caption uses line4's, else
            // line3's.
            if (line1.Active || line4.Active || line2.Active || line3.Active)
            {
                string stockPoint = string.Empty;
                string compPoint = string.Empty;

                // An axis counts as percent when its ValueFormat contains "%"; that flag is passed
                // to FormatValueByState for the value shown.
                bool leftIsPercent = topChart.Axes.Left.Labels.ValueFormat.IndexOf("%") == -1 ? false : true;
                bool rightIsPercent = topChart.Axes.Right.Labels.ValueFormat.IndexOf("%") == -1 ? false : true;

                Color stockColor = Color.Empty;
                Color compColor = Color.Empty;

                // -1 means no point was found for that caption, which then shows just the ticker.
                int x = -1;
                int y = -1;
                int x1 = -1;
                int y1 = -1;
                if (line2.Active == true && line2.Count > 0)
                {
                    x = line2.CalcXPos(line2.YValues.Count - 1);
                    y = line2.CalcYPos(line2.YValues.Count - 1);
                    stockColor = line2.Brush.Color;
                    stockPoint = ": " + FormatValueByState(line2.ValueMarkText(line2.YValues.Count - 1), leftIsPercent);
                }
                else if (line1.Active == true && line1.Count > 0)
                {
                    x = line1.CalcXPos(line1.YValues.Count - 1);
                    y = line1.CalcYPos(line1.YValues.Count - 1);
                    stockColor = line1.Brush.Color;
                    stockPoint = ": " + FormatValueByState(line1.ValueMarkText(line1.YValues.Count - 1), leftIsPercent);
                }
                if (line4.Active == true && line4.Count > 0)
                {
                    x1 = line4.CalcXPos(line4.YValues.Count - 1);
                    y1 = line4.CalcYPos(line4.YValues.Count - 1);
                    compColor = line4.Brush.Color;
                    compPoint = ": " + FormatValueByState(line4.ValueMarkText(line4.YValues.Count - 1), rightIsPercent);
                }
                else if (line3.Active == true && line3.Count > 0)
                {
                    x1 = line3.CalcXPos(line3.YValues.Count - 1);
                    y1 = line3.CalcYPos(line3.YValues.Count - 1);
                    compColor = line3.Brush.Color;
                    compPoint = ": " + FormatValueByState(line3.ValueMarkText(line3.YValues.Count - 1), rightIsPercent);
                }
                // When both captions exist and their y positions are less than 17 pixels apart,
                // the lower one is moved to 18 pixels below the other. For example, y = 100 and y1
                // = 110 make y1 118, and y = 120 with y1 = 110 make y 128.
                if (y != -1 && y1 != -1)
                {
                    if (y1 >= y)
                    {
                        if (y1 - y < 17)
                        {
                            y1 = y + 18;
                        }
                    }
                    else
                    {
                        if (y - y1 < 17)
                        {
                            y = y1 + 18;
                        }
                    }
                }
                string stockCaption = context.ticker + stockPoint;
                string compCaption = context.compareTicker + compPoint;
                commonManagement.CommonFunctions.DrawTickers(g, topChart.Chart, ToolbarsManager, stockCaption, compCaption, stockColor, compColor, x, y, x1, y1);
            }
            
        }
    }
}
