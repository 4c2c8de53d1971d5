/*
 * Saves and restores the PMI chart's view settings as XML in a PMIChart.state file under the
 * user's Inputs folder, and adjusts the options panel, chart frequency and overlay series. On
 * save, SaveToFileCurrentViewState builds the XML into the shared internalStateXml field and
 * SaveCurrentViewStateToFile writes that field to disk. On load, LoadSavedViewStateFromFile reads
 * the file back into the same field, applies it to the combos and numeric controls, and redraws
 * through the update button handler. SetFrequencyByDisplayPeriod chooses the bar frequency from
 * the magnify window, and ClearOverlaysAndIndicatorsByMainPrice thins series points whose X values
 * are absent from line1.
 */
using static DorteRo.ContextBase;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using System;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DorteRo;
using DorteRo.BaseControls;
using DorteRo.Constants;
using DorteRo.KeyStats;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.commonManagement;

namespace DorteRo.PriceActions.Technical
{
    public partial class PMITechnicalAnalisisHolder : BaseHolderControl
    {
        /// <summary>
        /// Places the sub-header just right of the header and below it. Left works out to the chart
        /// centre plus half the header width plus 5; for an 800-wide chart and a 200-wide header
        /// that is 400 - 100 + 200 + 5 = 505, which is 5 px past the right edge of a centred
        /// header.
        /// </summary>
        private void CorrectSubHeaderPos()
        {
            // Invalidate only queues a repaint, so the colour and position set below are used by
            // the next paint.
            topChart.Invalidate();
            topChart.SubHeader.Font.Brush.Color = topChart.Header.Font.Brush.Color;
            // The header's font size is used directly as the vertical offset, plus a 5 px gap.
            topChart.SubHeader.Top = topChart.Header.Top + topChart.Header.Font.Size + 5;
            topChart.SubHeader.Left = topChart.Width / 2 - topChart.Header.Width / 2 + topChart.Header.Width + 5;
        }

        /// <summary>
        /// Builds one root element holding holderVersion, display, two overlay elements and two
        /// indicator elements, keeps the text in internalStateXml and then writes it. Attribute
        /// names here must match the names LoadSavedViewStateFromFile reads, because a missing
        /// attribute stops the restore.
        /// </summary>
        private void SaveToFileCurrentViewState()
        {
            StringBuilder xmlMessage = new StringBuilder();
            xmlMessage.AppendFormat("<root>", 1);
            xmlMessage.AppendFormat("<holderVersion>{0}</holderVersion>", holderVersion);
            xmlMessage.AppendFormat("<display ");
            // priceAs stores the combo's index, not its text, so the meaning of a saved file
            // depends on the item order.
            xmlMessage.AppendFormat("priceAs=\"{0}\" ", priceTypeCB.SelectedIndex);
            xmlMessage.AppendFormat("volume=\"{0}\" ", volumeCheckBox.Checked);
            xmlMessage.Append("/> ");
            // Overlays
            xmlMessage.Append("<overlayFirst ");
            // Each of the three numeric controls stores DecimalPlaces, Maximum, Minimum, Increment
            // and Value. AppendFormat writes them in the current culture and Convert parses them
            // in the current culture, so the decimal separator must match between save and load.
            xmlMessage.AppendFormat("SelectedIndex=\"{0}\" ", firstOverlayCB.SelectedIndex);
            xmlMessage.AppendFormat("firstOvrPrm1DecimalPlaces=\"{0}\" ", firstOvrPrm1.DecimalPlaces);
            xmlMessage.AppendFormat("firstOvrPrm1Maximum=\"{0}\" ", firstOvrPrm1.Maximum);
            xmlMessage.AppendFormat("firstOvrPrm1Minimum=\"{0}\" ", firstOvrPrm1.Minimum);
            xmlMessage.AppendFormat("firstOvrPrm1Increment=\"{0}\" ", firstOvrPrm1.Increment);
            xmlMessage.AppendFormat("firstOvrPrm1Value=\"{0}\" ", firstOvrPrm1.Value);
            xmlMessage.AppendFormat("firstOvrPrm2DecimalPlaces=\"{0}\" ", firstOvrPrm2.DecimalPlaces);
            xmlMessage.AppendFormat("firstOvrPrm2Maximum=\"{0}\" ", firstOvrPrm2.Maximum);
            xmlMessage.AppendFormat("firstOvrPrm2Minimum=\"{0}\" ", firstOvrPrm2.Minimum);
            xmlMessage.AppendFormat("firstOvrPrm2Increment=\"{0}\" ", firstOvrPrm2.Increment);
            xmlMessage.AppendFormat("firstOvrPrm2Value=\"{0}\" ", firstOvrPrm2.Value);
            xmlMessage.AppendFormat("firstOvrPrm3DecimalPlaces=\"{0}\" ", firstOvrPrm3.DecimalPlaces);
            xmlMessage.AppendFormat("firstOvrPrm3Maximum=\"{0}\" ", firstOvrPrm3.Maximum);
            xmlMessage.AppendFormat("firstOvrPrm3Minimum=\"{0}\" ", firstOvrPrm3.Minimum);
            xmlMessage.AppendFormat("firstOvrPrm3Increment=\"{0}\" ", firstOvrPrm3.Increment);
            xmlMessage.AppendFormat("firstOvrPrm3Value=\"{0}\" ", firstOvrPrm3.Value);
            xmlMessage.Append("/> ");
            xmlMessage.Append("<overlaySecond ");
            xmlMessage.AppendFormat("SelectedIndex=\"{0}\" ", secondOverlayCB.SelectedIndex);
            xmlMessage.AppendFormat("secondOvrPrm1DecimalPlaces=\"{0}\" ", secondOvrPrm1.DecimalPlaces);
            xmlMessage.AppendFormat("secondOvrPrm1Maximum=\"{0}\" ", secondOvrPrm1.Maximum);
            xmlMessage.AppendFormat("secondOvrPrm1Minimum=\"{0}\" ", secondOvrPrm1.Minimum);
            xmlMessage.AppendFormat("secondOvrPrm1Increment=\"{0}\" ", secondOvrPrm1.Increment);
            xmlMessage.AppendFormat("secondOvrPrm1Value=\"{0}\" ", secondOvrPrm1.Value);
            xmlMessage.AppendFormat("secondOvrPrm2DecimalPlaces=\"{0}\" ", secondOvrPrm2.DecimalPlaces);
            xmlMessage.AppendFormat("secondOvrPrm2Maximum=\"{0}\" ", secondOvrPrm2.Maximum);
            xmlMessage.AppendFormat("secondOvrPrm2Minimum=\"{0}\" ", secondOvrPrm2.Minimum);
            xmlMessage.AppendFormat("secondOvrPrm2Increment=\"{0}\" ", secondOvrPrm2.Increment);
            xmlMessage.AppendFormat("secondOvrPrm2Value=\"{0}\" ", secondOvrPrm2.Value);
            xmlMessage.AppendFormat("secondOvrPrm3DecimalPlaces=\"{0}\" ", secondOvrPrm3.DecimalPlaces);
            xmlMessage.AppendFormat("secondOvrPrm3Maximum=\"{0}\" ", secondOvrPrm3.Maximum);
            xmlMessage.AppendFormat("secondOvrPrm3Minimum=\"{0}\" ", secondOvrPrm3.Minimum);
            xmlMessage.AppendFormat("secondOvrPrm3Increment=\"{0}\" ", secondOvrPrm3.Increment);
            xmlMessage.AppendFormat("secondOvrPrm3Value=\"{0}\" ", secondOvrPrm3.Value);
            xmlMessage.Append("/> ");
            // Indicators
            xmlMessage.Append("<indicatorFirst ");
            // The first indicator is written as the constant index 12 with no parameters, the same
            // index the load forces on firstIndCB.
            xmlMessage.AppendFormat("SelectedIndex=\"{0}\" ", 12);
            xmlMessage.Append("/> ");
            xmlMessage.Append("<indicatorSecond ");
            xmlMessage.AppendFormat("SelectedIndex=\"{0}\" ", secondIndCB.SelectedIndex);
            xmlMessage.AppendFormat("secondIndPrm1DecimalPlaces=\"{0}\" ", secondIndPrm1.DecimalPlaces);
            xmlMessage.AppendFormat("secondIndPrm1Maximum=\"{0}\" ", secondIndPrm1.Maximum);
            xmlMessage.AppendFormat("secondIndPrm1Minimum=\"{0}\" ", secondIndPrm1.Minimum);
            xmlMessage.AppendFormat("secondIndPrm1Increment=\"{0}\" ", secondIndPrm1.Increment);
            xmlMessage.AppendFormat("secondIndPrm1Value=\"{0}\" ", secondIndPrm1.Value);
            xmlMessage.AppendFormat("secondIndPrm2DecimalPlaces=\"{0}\" ", secondIndPrm2.DecimalPlaces);
            xmlMessage.AppendFormat("secondIndPrm2Maximum=\"{0}\" ", secondIndPrm2.Maximum);
            xmlMessage.AppendFormat("secondIndPrm2Minimum=\"{0}\" ", secondIndPrm2.Minimum);
            xmlMessage.AppendFormat("secondIndPrm2Increment=\"{0}\" ", secondIndPrm2.Increment);
            xmlMessage.AppendFormat("secondIndPrm2Value=\"{0}\" ", secondIndPrm2.Value);
            xmlMessage.AppendFormat("secondIndPrm3DecimalPlaces=\"{0}\" ", secondIndPrm3.DecimalPlaces);
            xmlMessage.AppendFormat("secondIndPrm3Maximum=\"{0}\" ", secondIndPrm3.Maximum);
            xmlMessage.AppendFormat("secondIndPrm3Minimum=\"{0}\" ", secondIndPrm3.Minimum);
            xmlMessage.AppendFormat("secondIndPrm3Increment=\"{0}\" ", secondIndPrm3.Increment);
            xmlMessage.AppendFormat("secondIndPrm3Value=\"{0}\" ", secondIndPrm3.Value);
            xmlMessage.Append("/> ");
            xmlMessage.Append("</root> ");
            // The text is kept in the field so that SaveCurrentViewStateToFile, an override that
            // can be called on its own, writes the same content.
            internalStateXml = xmlMessage.ToString();
            SaveCurrentViewStateToFile();
        }

        /// <summary>
        /// Does nothing when action is null or when no state has been built yet, so nothing is
        /// written before the first SaveToFileCurrentViewState.
        /// </summary>
        public override void SaveCurrentViewStateToFile()
        {
            if (action == null)
                return;
            if (internalStateXml == null)
                return;
            // The same path is built in LoadSavedViewStateFromFile, so both must change together.
            string savePath = string.Format("{0}\\Inputs\\PMIChart.state", ConstantsHolder.userRootDir);
            if (File.Exists(savePath))
                File.WriteAllText(savePath, "");
            XmlDocument xmlDoc = new XmlDocument();
            // LoadXml throws on malformed text, and nothing in this method catches it.
            xmlDoc.LoadXml(internalStateXml);
            xmlDoc.Save(savePath);
        }

        /// <summary>
        /// Gets the state text from the file, or from the base implementation when no file exists,
        /// then applies it to the controls. Any failure after the text is obtained is swallowed. If
        /// no text is obtained at all, InitOverlays runs instead.
        /// </summary>
        public override void LoadSavedViewStateFromFile()
        {
            internalStateXml = null;
            string loadPath = string.Format("{0}\\Inputs\\PMIChart.state", ConstantsHolder.userRootDir);
            if (!File.Exists(loadPath))
            {
                // The base implementation may set internalStateXml. If it leaves the field null,
                // the else branch at the end calls InitOverlays.
                base.LoadSavedViewStateFromFile();
            }
            else
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(loadPath);
                internalStateXml = xmlDoc.OuterXml;
            }
            if (internalStateXml != null)
            {
                // Any parse, lookup or conversion exception is swallowed by the empty catch. A bad
                // file therefore leaves the controls restored only up to the failing line, and the
                // update handler is not called.
                try
                {
                    XmlNode node = null;
                    XmlAttributeCollection attr = null;
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(internalStateXml);
                    node = xmlDoc.SelectSingleNode("root/holderVersion");
                    // The version is compared as exact text. On a mismatch the method returns with
                    // the controls untouched and without calling InitOverlays. A missing
                    // holderVersion element gives a null node, which throws and is swallowed.
                    if (node.InnerText != holderVersion)
                        return;
                    node = xmlDoc.SelectSingleNode("root/display");
                    if (node != null)
                    {
                        attr = node.Attributes;
                        // Only priceAs is read back from the display element.
                        priceTypeCB.SelectedIndex = Convert.ToInt32(attr["priceAs"].Value);
                    }
                    node = xmlDoc.SelectSingleNode("root/overlayFirst");
                    if (node != null)
                    {
                        attr = node.Attributes;
                        if (attr != null)
                        {
                            // The attribute indexer returns null for a missing name, so .Value
                            // throws and the catch ends the restore part-way.
                            firstOverlayCB.SelectedIndex = Convert.ToInt32(attr["SelectedIndex"].Value);
                            // DecimalPlaces, Maximum, Minimum and Increment are set before Value
                            // because NumericUpDown throws when Value lies outside Minimum to
                            // Maximum. Setting Maximum below the current Minimum also lowers
                            // Minimum, and the next line then sets Minimum to its saved value.
                            firstOvrPrm1.DecimalPlaces = Convert.ToInt32(attr["firstOvrPrm1DecimalPlaces"].Value);
                            firstOvrPrm1.Maximum = Convert.ToDecimal(attr["firstOvrPrm1Maximum"].Value);
                            firstOvrPrm1.Minimum = Convert.ToDecimal(attr["firstOvrPrm1Minimum"].Value);
                            firstOvrPrm1.Increment = Convert.ToDecimal(attr["firstOvrPrm1Increment"].Value);
                            firstOvrPrm1.Value = Convert.ToDecimal(attr["firstOvrPrm1Value"].Value);
                            // When the first parameter restores to 50, CorrectFirstEMSByFrequency
                            // runs before parameters 2 and 3 are restored.
                            if (firstOvrPrm1.Value == 50)
                                CorrectFirstEMSByFrequency();
                            firstOvrPrm2.DecimalPlaces = Convert.ToInt32(attr["firstOvrPrm2DecimalPlaces"].Value);
                            firstOvrPrm2.Maximum = Convert.ToDecimal(attr["firstOvrPrm2Maximum"].Value);
                            firstOvrPrm2.Minimum = Convert.ToDecimal(attr["firstOvrPrm2Minimum"].Value);
                            firstOvrPrm2.Increment = Convert.ToDecimal(attr["firstOvrPrm2Increment"].Value);
                            firstOvrPrm2.Value = Convert.ToDecimal(attr["firstOvrPrm2Value"].Value);
                            firstOvrPrm3.DecimalPlaces = Convert.ToInt32(attr["firstOvrPrm3DecimalPlaces"].Value);
                            firstOvrPrm3.Maximum = Convert.ToDecimal(attr["firstOvrPrm3Maximum"].Value);
                            firstOvrPrm3.Minimum = Convert.ToDecimal(attr["firstOvrPrm3Minimum"].Value);
                            firstOvrPrm3.Increment = Convert.ToDecimal(attr["firstOvrPrm3Increment"].Value);
                            firstOvrPrm3.Value = Convert.ToDecimal(attr["firstOvrPrm3Value"].Value);
                        }
                    }
                    node = xmlDoc.SelectSingleNode("root/overlaySecond");
                    if (node != null)
                    {
                        attr = node.Attributes;
                        if (attr != null)
                        {
                            secondOverlayCB.SelectedIndex = Convert.ToInt32(attr["SelectedIndex"].Value);
                            secondOvrPrm1.DecimalPlaces = Convert.ToInt32(attr["secondOvrPrm1DecimalPlaces"].Value);
                            secondOvrPrm1.Maximum = Convert.ToDecimal(attr["secondOvrPrm1Maximum"].Value);
                            secondOvrPrm1.Minimum = Convert.ToDecimal(attr["secondOvrPrm1Minimum"].Value);
                            secondOvrPrm1.Increment = Convert.ToDecimal(attr["secondOvrPrm1Increment"].Value);
                            secondOvrPrm1.Value = Convert.ToDecimal(attr["secondOvrPrm1Value"].Value);
                            secondOvrPrm2.DecimalPlaces = Convert.ToInt32(attr["secondOvrPrm2DecimalPlaces"].Value);
                            secondOvrPrm2.Maximum = Convert.ToDecimal(attr["secondOvrPrm2Maximum"].Value);
                            secondOvrPrm2.Minimum = Convert.ToDecimal(attr["secondOvrPrm2Minimum"].Value);
                            secondOvrPrm2.Increment = Convert.ToDecimal(attr["secondOvrPrm2Increment"].Value);
                            secondOvrPrm2.Value = Convert.ToDecimal(attr["secondOvrPrm2Value"].Value);
                            secondOvrPrm3.DecimalPlaces = Convert.ToInt32(attr["secondOvrPrm3DecimalPlaces"].Value);
                            secondOvrPrm3.Maximum = Convert.ToDecimal(attr["secondOvrPrm3Maximum"].Value);
                            secondOvrPrm3.Minimum = Convert.ToDecimal(attr["secondOvrPrm3Minimum"].Value);
                            secondOvrPrm3.Increment = Convert.ToDecimal(attr["secondOvrPrm3Increment"].Value);
                            secondOvrPrm3.Value = Convert.ToDecimal(attr["secondOvrPrm3Value"].Value);
                        }
                    }
                    // The indicators are not taken from the file. The first is fixed at index 12
                    // with state indPMI, and the second is reset to index 0 with state indNone.
                    firstIndCB.SelectedIndex = 12;
                    secondIndCB.SelectedIndex = 0;
                    firstIndState = IndicatorType.indPMI;
                    secondIndState = IndicatorType.indNone;
                    // Calls the update button's click handler directly, with null sender and
                    // arguments, to rebuild the chart from the restored settings.
                    updateButton_Click(null, null);
                }
                catch (Exception)
                {
                }
            }
            else
                InitOverlays();
        }

        /// <summary>
        /// For intraday frequency, hides the display and indicator group boxes and removes the
        /// seventh overlay entry. Otherwise, lays out the buttons and appends "Parabolic SAR"
        /// again. The item-count checks (7 to remove, 6 to add) make repeated calls leave the lists
        /// unchanged.
        /// </summary>
        private void CorrectDisplayAndOverlaysOptions()
        {
            int x = 0;
            if (frequency == KeyStatsCommonRequest.Frequency.intraDay)
            {
                groupBoxDisplay.Visible = false;
                groupBoxInd.Visible = false;
                if (firstOverlayCB.Items.Count == 7)
                {
                    // The selection moves to 0 before the removal so that the combo is not left
                    // selecting the removed item.
                    if (firstOverlayCB.SelectedIndex == 6)
                        firstOverlayCB.SelectedIndex = 0;
                    firstOverlayCB.Items.RemoveAt(6);
                }
                if (secondOverlayCB.Items.Count == 7)
                {
                    if (secondOverlayCB.SelectedIndex == 6)
                        secondOverlayCB.SelectedIndex = 0;
                    secondOverlayCB.Items.RemoveAt(6);
                }
            }
            else
            {
                // The update button goes 3 px right of the rightmost visible control in the second
                // overlay row: parameter 2, else parameter 1, else the combo. For example, if
                // parameter 2 has Left 300 and Width 50, x = 353.
                if (secondOvrPrm2.Visible == true)
                    x = secondOvrPrm2.Left + secondOvrPrm2.Width + 3;
                else if (secondOvrPrm1.Visible == true)
                    x = secondOvrPrm1.Left + secondOvrPrm1.Width + 3;
                else
                    x = secondOverlayCB.Left + secondOverlayCB.Width + 3;
                updateButton.Location = new Point(x, updateButton.Top);
                x = updateButton.Left + updateButton.Width + 3;
                // The hide button goes 3 px right of the update button, on the same Top.
                buttonHide.Location = new Point(x, updateButton.Top);
                // The entry is added only when exactly 6 items remain, which is the count after
                // the intraday removal, so it is appended once as index 6.
                if (firstOverlayCB.Items.Count == 6)
                    firstOverlayCB.Items.Add("Parabolic SAR");
                if (secondOverlayCB.Items.Count == 6)
                    secondOverlayCB.Items.Add("Parabolic SAR");
            }
        }

        /// <summary>
        /// Both zoom menu handlers pass topChart to SetZoomDirection, with Magnify.In or
        /// Magnify.Out.
        /// </summary>
        private void zoomInToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetZoomDirection(Magnify.In, this.topChart);
        }

        private void zoomOutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetZoomDirection(Magnify.Out, this.topChart);
        }

        private void SetFrequencyByDisplayPeriod()
        {
            // zData is the age of the magnify begin date; range is the length of the magnify
            // window.
            TimeSpan zData = DateTime.Now - Utils.DateTime(magnifyBeginDate);
            TimeSpan range = Utils.DateTime(magnifyEndDate) - Utils.DateTime(magnifyBeginDate);
            // The history item is enabled, and all three frequency items are unchecked so that
            // exactly one ends checked.
            historyToolStripMenuItem.Enabled = true;
            monthlyToolStripMenuItem.Checked = false;
            weellyToolStripMenuItem.Checked = false;
            dailyToolStripMenuItem.Checked = false;
            // If the begin date is within 3650 days of now, a window of up to 1095 days gives
            // daily and a longer window gives weekly. An older begin date gives monthly whatever
            // the window length. For example, a begin date 2000 days ago with an end date of now
            // gives a range of 2000 days, which is over 1095, so weekly.
            if (zData.TotalDays <= 365 * 10)
            {
                if (range.TotalDays <= 365 * 3)
                {
                    frequency = KeyStatsCommonRequest.Frequency.daily;
                    dailyToolStripMenuItem.Checked = true;
                }
                else
                {
                    frequency = KeyStatsCommonRequest.Frequency.weekly;
                    weellyToolStripMenuItem.Checked = true;
                }
            }
            else
            {
                frequency = KeyStatsCommonRequest.Frequency.monthly;
                monthlyToolStripMenuItem.Checked = true;
            }
            // The chart's time increment is set after frequency is chosen so the axis follows the
            // new frequency.
            CommonFunctions.SetTimeIncrement(topChart, frequency);
        }

        /// <summary>
        /// Maps the history period to a skeep/delete pair and applies it to every overlay,
        /// indicator and volume series listed. A period string not in the switch keeps 0/0, and no
        /// points are removed.
        /// </summary>
        private void ClearOverlaysAndIndicatorsByMainPrice()
        {
            int skeep = 0;
            int delete = 0;
            switch (context.HistoryPeriod)
            {
                case "year2": skeep = 2; delete = 1; break;
                case "year3": skeep = 1; delete = 1; break;
                case "year5": skeep = 1; delete = 5; break;
                case "year10": skeep = 1; delete = 6; break;
                case "year15": skeep = 1; delete = 12; break;
                case "year20": skeep = 1; delete = 12; break;
                case "year25": skeep = 1; delete = 12; break;
                case "year30": skeep = 1; delete = 12; break;
                case "custom":
                    // A custom period is measured from baseDate to now. Up to 365 days removes
                    // nothing. The 730, 1095 and 1825 day limits reuse the year2, year3 and year5
                    // pairs, and anything longer uses delete 10.
                    TimeSpan period = DateTime.Now - baseDate;
                    if (period.Days <= 365)
                    {
                        skeep = 0;
                        delete = 0;
                    }
                    else if (period.Days <= 730)
                    {
                        skeep = 2;
                        delete = 1;
                    }
                    else if (period.Days <= 1095)
                    {
                        skeep = 1;
                        delete = 1;
                    }
                    else if (period.Days <= 1825)
                    {
                        skeep = 1;
                        delete = 5;
                    }
                    else
                    {
                        skeep = 1;
                        delete = 10;
                    }
                    break;
            }
            ClearIndicatorOvrSeries(line2, skeep, delete);
            ClearIndicatorOvrSeries(line3, skeep, delete);
            ClearIndicatorOvrSeries(line4, skeep, delete);
            ClearIndicatorOvrSeries(line5, skeep, delete);
            ClearIndicatorOvrSeries(line6, skeep, delete);
            ClearIndicatorOvrSeries(line7, skeep, delete);
            ClearIndicatorOvrSeries(points1, skeep, delete);
            ClearIndicatorOvrSeries(points2, skeep, delete);
            ClearIndicatorOvrSeries(line9, skeep, delete);
            ClearIndicatorOvrSeries(line10, skeep, delete);
            ClearIndicatorOvrSeries(line11, skeep, delete);
            ClearIndicatorOvrSeries(line12, skeep, delete);
            ClearIndicatorOvrSeries(line13, skeep, delete);
            ClearIndicatorOvrSeries(line14, skeep, delete);
            ClearIndicatorOvrSeries(bar3D1, skeep, delete);
            ClearIndicatorOvrSeries(bar3D2, skeep, delete);
            ClearIndicatorOvrSeries(volume1, skeep, delete);
        }

        /// <summary>
        /// Removes from serie those points whose X value GetIndex cannot find in line1.XValues, in
        /// a repeating pattern: delete unmatched points are removed, then skeep + 1 unmatched
        /// points are kept, then the counters reset. Matched points never change the counters. For
        /// example, with skeep 1 and delete 5, scanning from the end removes unmatched points 1 to
        /// 5, keeps 6 and 7, then removes 8 to 12.
        /// </summary>
        private void ClearIndicatorOvrSeries(Series serie, int skeep, int delete)
        {
            int i = 0;
            int x = 0;
            // An empty series or a delete of 0 leaves the series unchanged.
            if (serie.XValues.Count > 0 && delete > 0)
            {
                int curSkeep = skeep;
                int curDelete = delete;
                // The loop walks backwards so that RemoveAt does not shift the indices of points
                // still to be visited.
                for (i = serie.XValues.Count - 1; i >= 0; i--)
                {
                    x = GetIndex(line1.XValues, serie.XValues[i]);
                    if (x == -1)
                    {
                        if (curDelete > 0)
                        {
                            // Y is removed before X at the same index so the two value lists stay
                            // aligned.
                            serie.YValues.RemoveAt(i);
                            serie.XValues.RemoveAt(i);
                            curDelete--;
                        }
                        else
                            if (curSkeep == 0)
                        {
                            // The point that triggers the reset is itself kept, which makes the
                            // kept run skeep + 1 points long.
                            curDelete = delete;
                            curSkeep = skeep;
                        }
                        else
                            curSkeep--;
                    }
                }
            }
        }
    }
}
