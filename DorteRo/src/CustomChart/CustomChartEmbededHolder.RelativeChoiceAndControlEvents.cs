/*
 * Handles the dialogs that pick what the chart is drawn relative to, a set of chart control
 * events, and the labels drawn at the end of each line on topChart. The two Choise methods open a
 * modal explorer and, on OK, write the chosen key into configRelativeContext, show its name in
 * relativeToNameTextBox and clone a preset action into localRelativeAction. The inversion handlers
 * keep topChart's left and right axes and their two menu checks in step, based on how many entries
 * dictOfRequestManagers holds and on chartPresentation. topChart_AfterDraw reads dictOfMainSeries,
 * dictOfMainConsensusSeries, dictOfMainActionDescription and dictOfMainContextBase, whose keys
 * differ only by their prefix, to place one label per active line.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Imaging;
using System.Resources;
using System.Windows.Forms;

using ZBaseWrapper;

using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Drawing;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;
using Infragistics.Win;
using DorteRo.commonGUI;
using DorteRo.IndustryAnalysis;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.commonManagement;
using System.Runtime.Serialization.Formatters.Soap;
using DorteRo.BaseControls;

namespace DorteRo.CustomChart
{
    public partial class CustomChartEmbededHolder : BaseCustomChartHolderControl
    {
        #region *** enums ***
        public enum TypeOfSeries
        {
            tsMain,
            tsMainConsensus
        }
        /// <summary>
        /// Read by the two inversion handlers: in mixPerformanceAndValue the left and right axes
        /// are inverted independently, while the other two values may make one axis follow the
        /// other.
        /// </summary>
        private enum ChartPresentation
        {
            onlyPerformance,
            onlyValue,
            mixPerformanceAndValue
        }
        #endregion
        #region ReWrite
        /// <summary>
        /// On OK, compareCode is reset to "NONE" and the chosen key becomes economicMainTicker. The
        /// action's initStateKey then comes from the first comma-separated token of the row's
        /// Frequency column. The explorer is disposed after either dialog result.
        /// </summary>
        void ChoiseRelativeEconomicTS()//Object sender, EventArgs e)
        {
            EconomicOvlMap economicExplorer = new EconomicOvlMap();
            // The explorer's left and right bars are filled here, before Init and ShowDialog run.
            mainForm.navigationManagerForStockTickers.CreateEconomicOvlSideNavigation(economicExplorer.leftUltraExplorerBar,
                                                                                      economicExplorer.rightUltraExplorerBar);
            economicExplorer.Init();
            if (economicExplorer.ShowDialog() == DialogResult.OK)
            {
                configRelativeContext.economicMainTicker = economicExplorer.key;
                configRelativeContext.compareCode = "NONE";
                // The chosen node's Tag is read as the DataRow behind it, and its DisplayName and
                // Frequency columns are cast to string.
                DataRow row = economicExplorer.nodeKey.Tag as DataRow;
                SetMainCompareNameAndCode(relativeToNameTextBox, (string) row["DisplayName"]);
                localRelativeAction =
                    mainForm.executeManager.GetActionByGUID("Namef35b01def5d5405e93d3665598b7c05b").Clone();
                // Example: a Frequency of "Q","M" loses its quotes to give Q,M, splits into Q and
                // M, and Q selects the quarterly key. An unrecognised or empty first token falls
                // to the monthly key.
                string frqStr = (string) row["Frequency"];
                frqStr = frqStr.Replace("\"", "");
                string[] frqArr = frqStr.Split(new char[] {','});
                switch (frqArr[0].Trim())
                {
                    case "W":
                    {
                        localRelativeAction.initStateKey = "economicWeeklyPricePerformance";
                        break;
                    }
                    case "M":
                    {
                        localRelativeAction.initStateKey = "economicMonthlyPricePerformance";
                        break;
                    }
                    case "Q":
                    {
                        localRelativeAction.initStateKey = "economicQtrPricePerformance";
                        break;
                    }
                    case "A":
                    {
                        localRelativeAction.initStateKey = "economicAnualPricePerformance";
                        break;
                    }
                    default:
                    {
                        localRelativeAction.initStateKey = "economicMonthlyPricePerformance";
                        break;
                    }
                }
            }
            economicExplorer.Dispose();
            economicExplorer = null;
        }
        /// <summary>
        /// Same pattern as the economic chooser, but the index key is stored in both
        /// typeOfMainIndustry and mainIndustryAnalysisCode, and the shown name is looked up through
        /// requestManager.GetIndexName. topChart_AfterDraw labels an indices context from
        /// typeOfMainIndustry.
        /// </summary>
        void ChoiseRelativeIndicesTS()//Object sender, EventArgs e)
        {
            IndexesMap indicesExplorer = new IndexesMap();
            mainForm.navigationManagerForStockTickers.CreateIndexesSideNavigation(indicesExplorer.leftUltraExplorerBar,
                                                                                  indicesExplorer.rightUltraExplorerBar);
            indicesExplorer.Init();
            if (indicesExplorer.ShowDialog() == DialogResult.OK)
            {
                localRelativeAction =
                    mainForm.executeManager.GetActionByGUID("Name84f1245abfeb44d7a3d456a7495ec46b").Clone();
                configRelativeContext.compareCode = "NONE";
                configRelativeContext.typeOfMainIndustry = indicesExplorer.key;
                configRelativeContext.mainIndustryAnalysisCode = indicesExplorer.key;
                SetMainCompareNameAndCode(relativeToNameTextBox, requestManager.GetIndexName(indicesExplorer.key));
            }
            indicesExplorer.Dispose();
            indicesExplorer = null;
        }
        private void toolTipRelative_Draw(object sender, DrawToolTipEventArgs e)
        {
            CommonFunctions.DrawToolTip(e);
        }
        /// <summary>
        /// Resets the tooltip on every text change, so it always shows the box's current full text.
        /// </summary>
        private void relativeToNameTextBox_TextChanged(object sender, EventArgs e)
        {
            toolTipRelative.SetToolTip(relativeToNameTextBox, relativeToNameTextBox.Text);
        }
        private void comboBoxPriceSeries_SelectedIndexChanged(object sender, EventArgs e)
        {
            CorrectDisplayAndOverlaysOptions();
        }
        /// <summary>
        /// Item 12, the thirteenth entry, is the PMI option. For a ticker that has an ETF name it
        /// is removed from both overlay combos, and a selection resting on it moves to 0 first.
        /// Otherwise it is appended again. The count checks keep repeated calls from removing or
        /// adding twice. Example: 13 items, SelectedIndex 12, ETF ticker: the selection becomes 0
        /// and the list drops to 12 items.
        /// </summary>
        private void CorrectDisplayAndOverlaysOptions()
        {
            // Needs a selected entry in comboBoxPriceSeries, and that entry must be a string.
            string ticker = (string) comboBoxPriceSeries.Items[comboBoxPriceSeries.SelectedIndex];

            string etfName = CommonFunctions.GetEtfName(ticker);
            if (etfName.Length > 0)
            {
                if (firstIndCB.Items.Count == 13)
                {
                    if (firstIndCB.SelectedIndex == 12)
                    {
                        firstIndCB.SelectedIndex = 0;
                    }
                    firstIndCB.Items.RemoveAt(12);
                }
                if (secondIndCB.Items.Count == 13)
                {
                    if (secondIndCB.SelectedIndex == 12)
                    {
                        secondIndCB.SelectedIndex = 0;
                    }
                    secondIndCB.Items.RemoveAt(12);
                }
                return;
            }
            else
            {
                // Appending restores the PMI option at index 12, the same index the ETF branch
                // removes.
                if (firstIndCB.Items.Count == 12)
                {
                    firstIndCB.Items.Add("PMI - Price Momentum Index");
                }
                if (secondIndCB.Items.Count == 12)
                {
                    secondIndCB.Items.Add("PMI - Price Momentum Index");
                }
            }
        }

        /// <summary>
        /// Acts only when sender is a RadioButton that is now checked, and forwards to
        /// choiseCategoryButton_Click only while that button is enabled.
        /// </summary>
        private void tickerRadioButton_Click(object sender, EventArgs e)
        {
            RadioButton rdbtn = sender as RadioButton;
            if (rdbtn == null || rdbtn.Checked != true)
            {
                return;
            }
            if (choiseCategoryButton.Enabled == true)
            {
                choiseCategoryButton_Click(sender, e);
            }
        }
        /// <summary>
        /// The Click handler is attached on MouseEnter and removed on MouseLeave, so it fires only
        /// for clicks made while the pointer is over the button. eventIsAdded stops a second
        /// subscription.
        /// </summary>
        private void tickerRadioButton_MouseEnter(object sender, EventArgs e)
        {
            if (eventIsAdded == false)
            {
                tickerRadioButton.Click += new EventHandler(tickerRadioButton_Click);
                eventIsAdded = true;
            }
        }
        private void tickerRadioButton_MouseLeave(object sender, EventArgs e)
        {
            if (eventIsAdded == true)
            {
                // Removal works with a new delegate because delegates compare equal when they
                // share target and method.
                tickerRadioButton.Click -= new EventHandler(tickerRadioButton_Click);
                eventIsAdded = false;
            }
        }
        private void ToolbarsManager_MouseLeaveElement(object sender, UIElementEventArgs e)
        {
            // Invalidate(true) repaints topChart together with its child controls.
            topChart.Invalidate(true);
        }
        private void contextMenuStripChart_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            topChart.Invalidate(true);
        }
        /// <summary>
        /// With zero or one request manager, both axes follow the left menu check and the right
        /// check is synced. With more managers the left axis always follows. In onlyPerformance or
        /// onlyValue the right axis follows too, unless there are exactly two managers. Example:
        /// three managers in onlyValue, left checked: both axes are inverted and the right item
        /// becomes checked.
        /// </summary>
        private void invertLeftToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dictOfRequestManagers.Count <= 1)
            {
                topChart.Axes.Left.Inverted = invertLeftToolStripMenuItem.Checked;
                topChart.Axes.Right.Inverted = invertLeftToolStripMenuItem.Checked;
                invertRightToolStripMenuItem.Checked = invertLeftToolStripMenuItem.Checked;
            }
            else
            {
                topChart.Axes.Left.Inverted = invertLeftToolStripMenuItem.Checked;
                switch (chartPresentation)
                {
                    case ChartPresentation.onlyPerformance:
                        {
                            if (dictOfRequestManagers.Count != 2) //если два - то значит графиков - один - но два мультППТ
                            {
                                topChart.Axes.Right.Inverted = invertLeftToolStripMenuItem.Checked;
                                invertRightToolStripMenuItem.Checked = invertLeftToolStripMenuItem.Checked;
                            }
                            break;
                        }
                    case ChartPresentation.onlyValue:
                        {
                            if (dictOfRequestManagers.Count != 2)
                            {
                                topChart.Axes.Right.Inverted = invertLeftToolStripMenuItem.Checked;
                                invertRightToolStripMenuItem.Checked = invertLeftToolStripMenuItem.Checked;
                            }
                            break;
                        }
                    case ChartPresentation.mixPerformanceAndValue:
                        {
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Mirror of the left handler, with the roles of the two axes and their menu items swapped.
        /// </summary>
        private void invertRightToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dictOfRequestManagers.Count <= 1)
            {
                topChart.Axes.Left.Inverted = invertRightToolStripMenuItem.Checked;
                topChart.Axes.Right.Inverted = invertRightToolStripMenuItem.Checked;
                invertLeftToolStripMenuItem.Checked = invertRightToolStripMenuItem.Checked;
            }
            else
            {
                topChart.Axes.Right.Inverted = invertRightToolStripMenuItem.Checked;
                switch (chartPresentation)
                {
                    case ChartPresentation.onlyPerformance:
                        {
                            if (dictOfRequestManagers.Count != 2) //если два - то значит графиков - один - но два мультППТ
                            {
                                topChart.Axes.Left.Inverted = invertRightToolStripMenuItem.Checked;
                                invertLeftToolStripMenuItem.Checked = invertRightToolStripMenuItem.Checked;
                            }
                            break;
                        }
                    case ChartPresentation.onlyValue:
                        {
                            if (dictOfRequestManagers.Count != 2)
                            {
                                topChart.Axes.Left.Inverted = invertRightToolStripMenuItem.Checked;
                                invertLeftToolStripMenuItem.Checked = invertRightToolStripMenuItem.Checked;
                            }
                            break;
                        }
                    case ChartPresentation.mixPerformanceAndValue:
                        {
                            break;
                        }
                }
            }
        }
        //это нужно корректировать в зависимости - от того, какая coneSeries выводится в настоящий момент.
        //а то тут может быть рассинхронизация.
        private void CorrectInvertedByState()
        {
            // With no managers, both axes and both menu checks are reset to not inverted.
            if (dictOfRequestManagers.Count == 0) //no data loaded
            {
                topChart.Axes.Left.Inverted = false;
                topChart.Axes.Right.Inverted = false;
                invertLeftToolStripMenuItem.Checked = false;
                invertRightToolStripMenuItem.Checked = false;
                return;
            }
            // With two managers or two main contexts, the state is left exactly as the user set
            // it.
            if (dictOfRequestManagers.Count == 2  //value+valueOverlay
                ||
                dictOfMainContextBase.Count == 2) //value+valueOverlay
                                                  //who ever has changed - do not correct everything else, just him brother, please
                return;

            Series curSeries = null;
            ContextBase curContextBase = null;

            // Only the last pair enumerated survives this loop, and its currentGroupID picks the
            // series.
            foreach (KeyValuePair<string, ContextBase> keyPair in dictOfMainContextBase)
            {
                curContextBase = dictOfMainContextBase[keyPair.Key];
            }
            // Example: a group ID of 3 gives the key "Main3".
            string keySeries = "Main" + curContextBase.currentGroupID;
            if (dictOfMainSeries.ContainsKey(keySeries))
            {
                curSeries = dictOfMainSeries[keySeries];
                if (curSeries != null)
                {
                    // The series' own axis is the reference. A Left series makes the right axis
                    // copy the left, a Right series the reverse. For Both, if either axis is
                    // inverted then both become inverted. This case never clears an inversion.
                    switch (curSeries.VertAxis)
                    {
                        case VerticalAxis.Left:
                            {
                                topChart.Axes.Right.Inverted = topChart.Axes.Left.Inverted;
                                invertRightToolStripMenuItem.Checked = topChart.Axes.Left.Inverted;
                                break;
                            }
                        case VerticalAxis.Right:
                            {
                                topChart.Axes.Left.Inverted = topChart.Axes.Right.Inverted;
                                invertLeftToolStripMenuItem.Checked = topChart.Axes.Right.Inverted;
                                break;
                            }
                        case VerticalAxis.Both:
                            {
                                if (topChart.Axes.Left.Inverted || topChart.Axes.Right.Inverted)
                                {
                                    topChart.Axes.Left.Inverted = true;
                                    topChart.Axes.Right.Inverted = true;
                                    invertLeftToolStripMenuItem.Checked = true;
                                    invertRightToolStripMenuItem.Checked = true;
                                }
                                break;
                            }
                    }
                }
            }
        }
        /// <summary>
        /// The axis radio buttons are enabled only while autoscale is off. The right-axis button
        /// ends up checked exactly when autoscale is unchecked. Example: clearing autoscale enables
        /// all three buttons and selects right, without calling DoDisplay. Setting it clears the
        /// selections and redraws through DoDisplay.
        /// </summary>
        private void checkBoxAutoScale_CheckedChanged(object sender, EventArgs e)
        {
            radioButtonBothAxis.Enabled = !checkBoxAutoScale.Checked;
            radioButtonLeftAxis.Enabled = !checkBoxAutoScale.Checked;
            radioButtonRightAxis.Enabled = !checkBoxAutoScale.Checked;
            radioButtonRightAxis.Checked = (radioButtonRightAxis.Enabled == true
                                      && checkBoxAutoScale.Checked == false) ? true : false;

            if (checkBoxAutoScale.Checked == true)
            {
                radioButtonLeftAxis.Checked = false;
                radioButtonRightAxis.Checked = false;
                radioButtonRightAxis.Checked = false;
                DoDisplay();
            }

        }
        private void splitterStatistic_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // mouseSet is set only by MouseDown, so a splitter moved by layout code, without a
            // press, saves nothing. The flag is cleared after one save.
            if (mouseSet)
            {
                // Position is stored as a share of the panel height. Example: Y 300 in a 600-pixel
                // panel gives 0.5. The division is on doubles, so a zero height gives Infinity or
                // NaN instead of throwing.
                spliter1RelativePosition = Convert.ToDouble(splitterStatistic.Location.Y) / panelChartPad.Height;
                SaveSettingsAfterAddOrUpdate();
                mouseSet = false;
            }
        }

        private void splitterStatistic_MouseDown(object sender, MouseEventArgs e)
        {
            mouseSet = true;
        }
        #endregion

        /// <summary>
        /// Collects each active, non-empty Line keyed by the pixel Y of its last point, sorts those
        /// keys, then draws a ticker-and-last-value label for each from the top down. Each label is
        /// pushed at least 18 pixels below the one before so labels do not overlap.
        /// </summary>
        private void topChart_AfterDraw(object sender, Graphics3D g)
        {
            Color select_pen_c = Color.Empty;
            int t1_x = -1;
            int t1_y = -1;
            int t2_x = -1;
            int t2_y = -1;
            Line select_line = null;
            // add to order labels
            Dictionary< double, Line> seriesOrder = new Dictionary<double, Line>();
            Dictionary<double, ContextBase> seriesOrderContext = new Dictionary<double, ContextBase>();
            foreach (KeyValuePair<string, Series> kv in this.dictOfMainSeries)
            {
                
                if (kv.Value is Line) {
                    select_line = (Line)kv.Value;
                    // The line with exactly this title is skipped and gets no label.
                    if (select_line.Title == "SPAL Price  relative to SPAL Price  (Relative Ratio)")
                        continue;
                    // replace matching consensus serie when present
                    string consensusKey = kv.Key.Replace("Main", "MainConsensus");
                    if (this.dictOfMainConsensusSeries.TryGetValue(consensusKey, out Series consensusSeries))
                    {
                        consensusSeries.Title = select_line.Title;
                        if (consensusSeries.Active && (consensusSeries.Count > 0))
                            select_line = (Line)consensusSeries;
                    }
                    if (select_line.Active && (select_line.Count > 0))
                    {
                        // Pixel Y of the line's last point. It is the sort key, so labels follow
                        // the vertical order of the line ends.
                        double y = select_line.CalcYPos(select_line.YValues.Count - 1);
                        ActionDescription ad = this.dictOfMainActionDescription[kv.Key];
                        // The context key swaps "Main" for the action's initStateKey. Example:
                        // "Main3" with "economicMonthlyPricePerformance" gives
                        // "economicMonthlyPricePerformance3".
                        string key = kv.Key.Replace("Main", ad.initStateKey);
                        ContextBase contextBase = this.dictOfMainContextBase[key];
                        // Both dictionaries get the same key, so the sorted keys later pair each
                        // line with its context. On a tie, Count/100 is added. Example: with two
                        // entries already present, a third line at the same Y is stored at Y+0.02,
                        // just after the first.
                        if (!seriesOrder.ContainsKey(y))
                        {
                            seriesOrderContext.Add(y, contextBase);
                            seriesOrder.Add(y, select_line);
                            continue;
                        }
                        else
                        {
                            seriesOrderContext.Add(y + seriesOrder.Count / 100d, contextBase);
                            seriesOrder.Add(y + seriesOrder.Count / 100d, select_line);
                            continue;
                        }
                    }
                }
            }
            List<double> keys = new List<double>();
            foreach (KeyValuePair<double, Line> kv in seriesOrder)
            {
                keys.Add(kv.Key);
            }
            // Ascending pixel Y puts the label nearest the chart top first.
            keys.Sort();
            double[] orderedkeys = keys.ToArray();
            String textTicker = null;
            for (int i = 0; i < orderedkeys.Length; i++)
            {
                ContextBase curContext = seriesOrderContext[orderedkeys[i]];
                select_line = (Line)seriesOrder[orderedkeys[i]];
                select_pen_c = ((Custom)select_line).Brush.Color;
                // The label text depends on the context's kind. A state not listed here keeps
                // textTicker from the previous label, or null for the first one.
                switch (curContext.internalState) {
                    case ContextBase.InternalState.stockTicker:
                        textTicker = curContext.ticker;
                        break;
                    case ContextBase.InternalState.tickerETF:
                        textTicker = curContext.ticker;
                        break;
                    case ContextBase.InternalState.industry:
                        textTicker = curContext.mainIndustryAnalysisCode;
                        break;
                    case ContextBase.InternalState.tickerMF:
                        textTicker = curContext.ticker;
                        break;
                    case ContextBase.InternalState.economic:
                        textTicker = curContext.economicMainTicker;
                        break;
                    case ContextBase.InternalState.indices:
                        textTicker = curContext.typeOfMainIndustry;
                        break;
                }
                // The value counts as a percent when the label format of its axis contains "%". A
                // Both line uses the right axis.
                bool isPercent = false;
                if (select_line.VertAxis == VerticalAxis.Right
                    || select_line.VertAxis == VerticalAxis.Both)
                {
                    isPercent = (this.topChart.Axes.Right.Labels.ValueFormat.IndexOf("%") != -1);
                }
                else if (select_line.VertAxis == VerticalAxis.Left)
                {
                    isPercent = (this.topChart.Axes.Left.Labels.ValueFormat.IndexOf("%") != -1);
                }
                // Formats the mark text of the last point, the same point whose position is used
                // below.
                string valueByState = ": " + FormatValueByState(select_line.ValueMarkText(select_line.YValues.Count - 1), isPercent);
                t2_x = select_line.CalcXPos(select_line.YValues.Count - 1);
                t2_y = select_line.CalcYPos(select_line.YValues.Count - 1);
                // The first label stays where it is. A later one that is under 17 pixels below the
                // previous label, or above it, moves to 18 pixels below. Example: ends at 100, 105
                // and 110 give 100, 118 and 136, since 110 is above 118.
                if (t1_y != -1 && t2_y != -1)
                {
                    if (t2_y >= t1_y && (t2_y - t1_y) < 17)
                    {
                        t2_y = t1_y + 18;
                    }
                    else if (t2_y < t1_y)
                    {
                        t2_y = t1_y + 18;
                    }
                }
                // The adjusted position becomes the next reference, so pushes accumulate. The same
                // point is then passed as both coordinate pairs.
                t1_y = t2_y;
                t1_x = t2_x;
                CommonFunctions.DrawTickers(g, topChart.Chart, ToolbarsManager, textTicker + valueByState, "", select_pen_c,
                                            Color.Empty, t1_x, t1_y, t2_x, t2_y);
            }
        }
    }
}
