/*
 * Restores saved chart settings, fits the overlay choices and button layout to the data frequency,
 * handles zoom commands, and trims or thins the chart series. A region zoom goes through
 * UpdateCurrentRegion: CalculateCurrentRegion sets the magnify range, SetFrequencyByDisplayPeriod
 * picks monthly, weekly or daily data, InitRequests rebuilds the requests and DoDisplay redraws.
 * The default-zoom item resets the zoom state and reloads the same way. ClearChartByZoom cuts
 * every series to magnifyBeginDate..magnifyEndDate. ClearOverlaysAndIndicatorsByMainPrice drives
 * ClearIndicatorOvrSeries, which drops points absent from line1 in a pattern set by the history
 * period. The methods share the form's fields and series.
 */
using System;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Common;
using Steema.TeeChart;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Functions;
using Infragistics.Win.UltraWinToolbars;
using DorteRo.BaseControls;
using DorteRo.Constants;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.PriceActions.Technical
{
	/// <summary>
	/// Summary description for DorveraRanksTechnicalAnalisisHolder.
	/// </summary>
	public partial class DorveraRanksTechnicalAnalisisHolder : BaseHolderControl
	{
        /// <summary>
        /// Picks the saved state file by the action's init key, then applies the holder version
        /// check, the price display and both overlays' settings to the controls, and redraws. When
        /// no file exists, the base class load runs instead. If internalStateXml is still null
        /// after that, InitOverlays sets defaults. A holder version mismatch returns before any
        /// control is changed and before the redraw.
        /// </summary>
        public override void LoadSavedViewStateFromFile()
        {
            string file = null;

            // The comparison is exact and case-sensitive. Any other key, including null, loads the
            // InsiderRank file from the same Inputs folder.
            if (action.initStateKey == "DorveraRank")
            {
                file = System.String.Format("{0}\\Inputs\\DorveraRankChart.state", ConstantsHolder.userRootDir);
            }
            else
            {
                file = System.String.Format("{0}\\Inputs\\InsiderRankChart.state", ConstantsHolder.userRootDir);
            }
            if (!File.Exists(file))
            {
                base.LoadSavedViewStateFromFile();
            }
            else
            {
                XmlDocument xmlDoc = new XmlDocument();

                // Load runs outside the try below, so a file that is not well-formed XML throws
                // out of this method instead of being swallowed.
                xmlDoc.Load(file);
                // The document is kept as text in internalStateXml and parsed again below. A state
                // read from the file and one produced by the base load therefore take the same
                // path.
                internalStateXml = xmlDoc.OuterXml;
            }

            if (internalStateXml != null)
            {
                // Any exception in this block is swallowed by the empty catch. That includes a
                // missing node or attribute dereferenced as null, a value that is not a number, or
                // a value the numeric controls reject. Settings applied before the failure stay,
                // the rest are skipped, and updateButton_Click is not reached.
                try
                {
                    XmlNode oneNode = null;
                    XmlAttributeCollection attrsColl = null;
                    XmlDocument xmlDoc = new XmlDocument();

                    // Load the XML document from the saved state.
                    xmlDoc.LoadXml(internalStateXml);
                    // Retrieve the holder version. If it differs from the current holder version
                    // return immediatelly without retrieving other settings.
                    oneNode = xmlDoc.SelectSingleNode(@"root/holderVersion");
                    // A state without a holderVersion node leaves oneNode null here, and the
                    // resulting exception ends the load through the catch.
                    if (oneNode.InnerText != holderVersion)
                    {
                        return;
                    }
                    // Retrieve the display setting.
                    oneNode = xmlDoc.SelectSingleNode(@"root/display");
                    // A display node without a priceAs attribute ends the load here through the
                    // catch, before either overlay is read.
                    if (oneNode != null)
                    {
                        attrsColl = oneNode.Attributes;
                        priceTypeCB.SelectedIndex = System.Convert.ToInt32(attrsColl["priceAs"].Value);
                    }
                    // Retrieve the overlay1 settings.
                    oneNode = xmlDoc.SelectSingleNode(@"root/overlayFirst");
                    if (oneNode != null)
                    {
                        attrsColl = oneNode.Attributes;
                        if (attrsColl != null)
                        {
                            // The overlay type is selected before its parameters are set. Whatever
                            // reacts to that selection runs first, and the saved parameter values
                            // set below are applied after it.
                            firstOverlayCB.SelectedIndex = System.Convert.ToInt32(attrsColl["SelectedIndex"].Value);
                            // Each parameter control is restored in the same order: decimal
                            // places, maximum, minimum, increment, then value. Each attribute name
                            // is the control name followed by the property name.
                            firstOvrPrm1.DecimalPlaces = System.Convert.ToInt32(attrsColl["firstOvrPrm1DecimalPlaces"].Value);
                            // The limits are set before the value. With the limits in place first,
                            // the saved value lands inside the saved range rather than the
                            // control's previous range. Values are read as decimals, so
                            // fractional steps are kept.
                            firstOvrPrm1.Maximum = System.Convert.ToDecimal(attrsColl["firstOvrPrm1Maximum"].Value);
                            firstOvrPrm1.Minimum = System.Convert.ToDecimal(attrsColl["firstOvrPrm1Minimum"].Value);
                            firstOvrPrm1.Increment = System.Convert.ToDecimal(attrsColl["firstOvrPrm1Increment"].Value);
                            firstOvrPrm1.Value = System.Convert.ToDecimal(attrsColl["firstOvrPrm1Value"].Value);
                            firstOvrPrm2.DecimalPlaces = System.Convert.ToInt32(attrsColl["firstOvrPrm2DecimalPlaces"].Value);
                            firstOvrPrm2.Maximum = System.Convert.ToDecimal(attrsColl["firstOvrPrm2Maximum"].Value);
                            firstOvrPrm2.Minimum = System.Convert.ToDecimal(attrsColl["firstOvrPrm2Minimum"].Value);
                            firstOvrPrm2.Increment = System.Convert.ToDecimal(attrsColl["firstOvrPrm2Increment"].Value);
                            firstOvrPrm2.Value = System.Convert.ToDecimal(attrsColl["firstOvrPrm2Value"].Value);
                            firstOvrPrm3.DecimalPlaces = System.Convert.ToInt32(attrsColl["firstOvrPrm3DecimalPlaces"].Value);
                            firstOvrPrm3.Maximum = System.Convert.ToDecimal(attrsColl["firstOvrPrm3Maximum"].Value);
                            firstOvrPrm3.Minimum = System.Convert.ToDecimal(attrsColl["firstOvrPrm3Minimum"].Value);
                            firstOvrPrm3.Increment = System.Convert.ToDecimal(attrsColl["firstOvrPrm3Increment"].Value);
                            firstOvrPrm3.Value = System.Convert.ToDecimal(attrsColl["firstOvrPrm3Value"].Value);
                        }
                    }
                    // Retrieve the overlay2 settings.
                    oneNode = xmlDoc.SelectSingleNode(@"root/overlaySecond");
                    if (oneNode != null)
                    {
                        attrsColl = oneNode.Attributes;
                        if (attrsColl != null)
                        {
                            // Same sequence as the first overlay. The attribute SelectedIndex has
                            // the same name in both nodes and is read from each node separately.
                            secondOverlayCB.SelectedIndex = System.Convert.ToInt32(attrsColl["SelectedIndex"].Value);
                            secondOvrPrm1.DecimalPlaces = System.Convert.ToInt32(attrsColl["secondOvrPrm1DecimalPlaces"].Value);
                            secondOvrPrm1.Maximum = System.Convert.ToDecimal(attrsColl["secondOvrPrm1Maximum"].Value);
                            secondOvrPrm1.Minimum = System.Convert.ToDecimal(attrsColl["secondOvrPrm1Minimum"].Value);
                            secondOvrPrm1.Increment = System.Convert.ToDecimal(attrsColl["secondOvrPrm1Increment"].Value);
                            secondOvrPrm1.Value = System.Convert.ToDecimal(attrsColl["secondOvrPrm1Value"].Value);
                            secondOvrPrm2.DecimalPlaces = System.Convert.ToInt32(attrsColl["secondOvrPrm2DecimalPlaces"].Value);
                            secondOvrPrm2.Maximum = System.Convert.ToDecimal(attrsColl["secondOvrPrm2Maximum"].Value);
                            secondOvrPrm2.Minimum = System.Convert.ToDecimal(attrsColl["secondOvrPrm2Minimum"].Value);
                            secondOvrPrm2.Increment = System.Convert.ToDecimal(attrsColl["secondOvrPrm2Increment"].Value);
                            secondOvrPrm2.Value = System.Convert.ToDecimal(attrsColl["secondOvrPrm2Value"].Value);
                            secondOvrPrm3.DecimalPlaces = System.Convert.ToInt32(attrsColl["secondOvrPrm3DecimalPlaces"].Value);
                            secondOvrPrm3.Maximum = System.Convert.ToDecimal(attrsColl["secondOvrPrm3Maximum"].Value);
                            secondOvrPrm3.Minimum = System.Convert.ToDecimal(attrsColl["secondOvrPrm3Minimum"].Value);
                            secondOvrPrm3.Increment = System.Convert.ToDecimal(attrsColl["secondOvrPrm3Increment"].Value);
                            secondOvrPrm3.Value = System.Convert.ToDecimal(attrsColl["secondOvrPrm3Value"].Value);
                        }
                    }
                    // The indicator choice is not taken from the file. Combo index 12 with indPMI
                    // and index 0 with indNone are set on every load that gets this far, so each
                    // index must stay matched to its state if the combo items change.
                    firstIndCB.SelectedIndex = 12;
                    secondIndCB.SelectedIndex = 0;
                    firstIndState = ContextBase.IndicatorType.indPMI;
                    secondIndState = ContextBase.IndicatorType.indNone;
                    // Null sender and arguments are passed. This redraw runs only when every step
                    // above succeeded.
                    updateButton_Click(null, null);
                }
                catch (System.Exception)
                {
                }
            }
            else
            {
                // Reached only when there was no state file and the base load left
                // internalStateXml null.
                InitOverlays();
            }
		}

		/// <summary>
		/// Adapts the display, indicator and overlay controls to the current frequency. Intraday
		/// hides the display and indicator groups and drops the seventh overlay item. Any other
		/// frequency places the update and hide buttons after the rightmost visible second-overlay
		/// control and puts Parabolic SAR back as the seventh item. Because items are removed only
		/// when seven are present and added only when six are, repeated calls do not remove or add
		/// twice.
		/// </summary>
		private void CorrectDisplayAndOverlaysOptions()
		{
			int i = 0;

			if (frequency == KeyStatsCommonRequest.Frequency.intraDay)
			{
				groupBoxDisplay.Visible = false;
				groupBoxInd.Visible = false;
				// Check first overlay.
				if (firstOverlayCB.Items.Count == 7)
				{
					// The selection is moved to 0 before index 6 is removed, so the combo never
					// points at the removed item. Example: 7 items with index 6 selected become 6
					// items with index 0 selected.
					if (firstOverlayCB.SelectedIndex == 6)
					{
						firstOverlayCB.SelectedIndex = 0;
					}
					firstOverlayCB.Items.RemoveAt(6);
				}
				// Check second overlay.
				if (secondOverlayCB.Items.Count == 7)
				{
					if (secondOverlayCB.SelectedIndex == 6)
					{
						secondOverlayCB.SelectedIndex = 0;
					}
					secondOverlayCB.Items.RemoveAt(6);
				}
			}
			else
			{
				// The update button goes 3 pixels right of the rightmost visible control, checked
				// from the second parameter back to the combo. Example: secondOvrPrm2 at Left 400
				// with Width 60 puts updateButton at 463. With a button Width of 75, the hide
				// button then lands at 541.
				if (secondOvrPrm2.Visible) 
				{
					i = secondOvrPrm2.Left + secondOvrPrm2.Width + 3;
				}
				else 
				{
					if (secondOvrPrm1.Visible) 
					{
						i = secondOvrPrm1.Left + secondOvrPrm1.Width + 3;
					}
					else 
					{
						i = secondOverlayCB.Left + secondOverlayCB.Width + 3;
					}
				}
				updateButton.Location = new System.Drawing.Point(i, updateButton.Top);

				i = updateButton.Left + updateButton.Width + 3;
				buttonHide.Location = new System.Drawing.Point(i, updateButton.Top);
				// Check first overlay.
				if (firstOverlayCB.Items.Count == 6)
				{
					// Adding to a six-item list puts Parabolic SAR back at index 6, the position
					// the intraday branch removes.
					firstOverlayCB.Items.Add("Parabolic SAR");
				}
				// Check second overlay.
				if (secondOverlayCB.Items.Count == 6)
				{
					secondOverlayCB.Items.Add("Parabolic SAR");
				}
			}
 	}

        private void zoomInToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Only the zoom direction on topChart changes here. No requests are rebuilt and
            // nothing is redrawn in this handler.
            SetZoomDirection(Magnify.In, topChart);
        }

        private void zoomOutToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            SetZoomDirection(Magnify.Out, topChart);
        }

        private void zoomDefaultToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The holder zoom state is reset before InitRequests runs, so the rebuilt requests
            // follow the reset rather than the last zoom. DoDisplay runs last, after the requests
            // exist.
            InitAllHolderZoomState();
            SetZoomDirection(Magnify.Default, topChart);
            InitRequests(action.initStateKey);
            DoDisplay();
        }

        protected override void UpdateCurrentRegion(System.EventArgs e)
        {
            // Order matters here. The region and magnify dates come first, then the frequency
            // derived from them, then the requests, which are rebuilt only after the frequency is
            // updated, and finally the redraw.
            CalculateCurrentRegion(e, topChart);
            // Set frequency by a selected zoom in period.
            SetFrequencyByDisplayPeriod();
            // Send updated DataRequests to the DataServer.
            InitRequests(action.initStateKey);
            // Update displayed series.
            DoDisplay();
        }

        /// <summary>
        /// Chooses the data frequency from the magnified range and checks the matching toolbar
        /// item. The first test measures how far magnifyBeginDate lies before now, not the range
        /// length: a begin date over 3650 days back gives monthly whatever the span. Otherwise, a
        /// span over 1095 days gives weekly and anything shorter gives daily. Example: begin 5
        /// years ago and end 1 year ago is not monthly, spans about 1460 days, and so gives weekly.
        /// Begin 2 years ago to now gives daily.
        /// </summary>
        void SetFrequencyByDisplayPeriod()
        {
            System.TimeSpan ts = System.DateTime.Now - Steema.TeeChart.Utils.DateTime(magnifyBeginDate);
            System.TimeSpan tsr = Steema.TeeChart.Utils.DateTime(magnifyEndDate) - Steema.TeeChart.Utils.DateTime(magnifyBeginDate);

            // All three frequency items are unchecked first, so exactly one is checked when the
            // method ends. The history item is enabled on every call.
            historyToolStripMenuItem.Enabled = true;
            monthlyToolStripMenuItem.Checked = false;
            weellyToolStripMenuItem.Checked = false;
            dailyToolStripMenuItem.Checked = false;
            if (ts.TotalDays > 365 * 10)
            {
                frequency = KeyStatsCommonRequest.Frequency.monthly;
                monthlyToolStripMenuItem.Checked = true;
            }
            else
            {
                if (tsr.TotalDays > 365 * 3)
                {
                    frequency = KeyStatsCommonRequest.Frequency.weekly;
                    weellyToolStripMenuItem.Checked = true;
                }
                else
                {
                    frequency = KeyStatsCommonRequest.Frequency.daily;
                    dailyToolStripMenuItem.Checked = true;
                }
            }
            // Set time increment aspect.
            CommonFunctions.SetTimeIncrement(topChart, frequency);
        }

        /// <summary>
        /// Maps the history period to a thinning pattern and applies it to each series listed
        /// below. line1 is the reference and is not thinned. The switch compares the lowercased
        /// period, so case in HistoryPeriod does not matter. skeep and delet stay 0 for any period
        /// not in the switch, which makes ClearIndicatorOvrSeries leave every series as it is.
        /// </summary>
        void ClearOverlaysAndIndicatorsByMainPrice()
        {
            int skeep = 0;
            int delet = 0;

            switch (this.context.HistoryPeriod.ToLower())
            {
                case "year2":
                    skeep = 2;
                    delet = 1;
                    break;
                case "year3":
                    skeep = 1;
                    delet = 1;
                    break;
                case "year5":
                    skeep = 1;
                    delet = 5;
                    break;
                case "year10":
                    skeep = 1;
                    delet = 6;
                    break;
                case "year15":
                    skeep = 1;
                    delet = 12;
                    break;
                case "year20":
                    skeep = 1;
                    delet = 12;
                    break;
                case "year25":
                    skeep = 1;
                    delet = 12;
                    break;
                case "year30":
                    skeep = 1;
                    delet = 12;
                    break;
                case "custom":
                    // For a custom period, the pattern comes from whole days between baseDate and
                    // now, with the same steps as the fixed periods up to five years. Example:
                    // baseDate 4 years back gives about 1461 days, at most 1825, so skeep 1 and
                    // delet 5. Beyond five years delet is 10, and one year or less removes
                    // nothing.
                    System.TimeSpan ts = System.DateTime.Now - baseDate;

                    if (ts.Days <= 365)
                    {
                        skeep = 0;
                        delet = 0;
                    }
                    else if (ts.Days <= 365 * 2)
                    {
                        skeep = 2;
                        delet = 1;
                    }
                    else if (ts.Days <= 365 * 3)
                    {
                        skeep = 1;
                        delet = 1;
                    }
                    else if (ts.Days <= 365 * 5)
                    {
                        skeep = 1;
                        delet = 5;
                    }
                    else
                    {
                        skeep = 1;
                        delet = 10;
                    }
                    break;
            }
            ClearIndicatorOvrSeries(line2, skeep, delet);
            ClearIndicatorOvrSeries(line3, skeep, delet);
            ClearIndicatorOvrSeries(line4, skeep, delet);
            ClearIndicatorOvrSeries(line5, skeep, delet);
            ClearIndicatorOvrSeries(line6, skeep, delet);
            ClearIndicatorOvrSeries(line7, skeep, delet);
            ClearIndicatorOvrSeries(points1, skeep, delet);
            ClearIndicatorOvrSeries(points2, skeep, delet);
            ClearIndicatorOvrSeries(line9, skeep, delet);
            ClearIndicatorOvrSeries(bar2, skeep, delet);
            ClearIndicatorOvrSeries(line10, skeep, delet);
            ClearIndicatorOvrSeries(line11, skeep, delet);
            ClearIndicatorOvrSeries(line12, skeep, delet);
            ClearIndicatorOvrSeries(line13, skeep, delet);
            ClearIndicatorOvrSeries(line14, skeep, delet);
            ClearIndicatorOvrSeries(bar3D1, skeep, delet);
            ClearIndicatorOvrSeries(bar3D2, skeep, delet);
            ClearIndicatorOvrSeries(volume1, skeep, delet);
        }

        /// <summary>
        /// Walks the series from its last point to its first and removes some of the points for
        /// which GetIndex returns -1 against line1's X values. Points with any other result are
        /// never touched and do not advance the pattern. Among the unmatched points it removes
        /// delet in a row, then keeps skeep plus one more, the one that resets the counters.
        /// Example: skeep 2 and delet 1 remove 1 of every 4 unmatched points; skeep 1 and delet 5
        /// remove 5 of every 7. An empty series or delet 0 leaves the series unchanged.
        /// </summary>
        void ClearIndicatorOvrSeries(Steema.TeeChart.Styles.Series serie, int skeep, int delet)
        {
            int totalCount = 0;
            int newCount = 0;

            if (serie.XValues.Count > 0)
            {
                if (delet > 0)
                {
                    int skeepBack = skeep;
                    int deletBack = delet;

                    totalCount = serie.XValues.Count - 1;
                    // Going backwards means RemoveAt(i) only shifts points already visited, so the
                    // indices still to be read stay valid.
                    for (int i = totalCount; i >= 0; i--)
                    {
                        newCount = GetIndex(line1.XValues, serie.XValues[i]);
                        if (newCount == -1)
                        {
                            if (deletBack > 0)
                            {
                                // Y is removed at the same index as X so the two lists stay
                                // aligned.
                                serie.YValues.RemoveAt(i);
                                serie.XValues.RemoveAt(i);
                                deletBack--;
                            }
                            else 
                            {
                                // When both counters are spent, this unmatched point is kept and a
                                // new cycle of removals starts with the next one.
                                if (skeepBack == 0)
                                {
                                    deletBack = delet;
                                    skeepBack = skeep;
                                }
                                else
                                {
                                    skeepBack--;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Cuts every chart series to the magnified date range when a zoom is active or the whole
        /// region was clicked. For each series it counts the leading points dated before
        /// magnifyBeginDate and removes them. It then removes everything from the first point dated
        /// after magnifyEndDate to the end. The scans stop at the first point in range, so they
        /// rely on X values in ascending date order.
        /// </summary>
        void ClearChartByZoom()
        {
            if (magnifyState != Magnify.Default || currentRegion == ClickedRegion.all)
            {
                bool removePoints = false;
                int avoidLabels = 0;
                int i = 0;
                System.DateTime minDate = Steema.TeeChart.Utils.DateTime(this.magnifyBeginDate);
                System.DateTime maxDate = Steema.TeeChart.Utils.DateTime(this.magnifyEndDate);
                System.DateTime tempDate = System.DateTime.Now;

                avoidLabels = 0;
                // The scan stops at the first point on or after minDate, so avoidLabels ends as
                // the number of leading points before it. Example: minDate on day 10 with points
                // on days 1, 5, 10 and 15 gives 2, and the first two points are removed.
                for (i = 0; i < line1.XValues.Count; i++)
                {
                    tempDate = Steema.TeeChart.Utils.DateTime(line1.XValues[i]);
                    if (System.DateTime.Compare(minDate, tempDate) <= 0)
                    {
                        break;
                    }
                    else
                    {
                        avoidLabels = avoidLabels + 1;
                    }
                }
                // removePoints records whether any series lost a point. It decides the zoom reset
                // at the end of the method.
                removePoints |= avoidLabels > 0;
                if (avoidLabels > 0)
                {
                    line1.YValues.RemoveRange(0, avoidLabels);
                    line1.XValues.RemoveRange(0, avoidLabels);
                }
                avoidLabels = 0;
                // i ends at the first point after maxDate, or at Count when there is none, in
                // which case nothing is removed. A point dated exactly maxDate is kept.
                for (i = 0; i < line1.XValues.Count; i++)
                {
                    tempDate = Steema.TeeChart.Utils.DateTime(line1.XValues[i]);
                    if (System.DateTime.Compare(maxDate, tempDate) < 0)
                    {
                        break;
                    }
                }
                avoidLabels = line1.XValues.Count - i;
                if (avoidLabels > 0)
                {
                    line1.YValues.RemoveRange(i, avoidLabels);
                    line1.XValues.RemoveRange(i, avoidLabels);
                }

                removePoints |= avoidLabels > 0;

                // Clear Candle Stick main charts.
                avoidLabels = 0;
                tempDate = System.DateTime.Now;
                for (i = 0; i < this.candle1.XValues.Count; i++)
                {
                    tempDate = Steema.TeeChart.Utils.DateTime(this.candle1.XValues[i]);
                    if (System.DateTime.Compare(minDate, tempDate) <= 0)
                    {
                        break;
                    }
                    else
                    {
                        avoidLabels = avoidLabels + 1;
                    }
                }
                if (avoidLabels > 0)
                {
                    // The candle series is trimmed through every one of its value lists, so all
                    // its value lists keep the same length and stay aligned with its dates.
                    for (int j = 0; j < this.candle1.ValuesLists.Count; j++)
                    {
                        this.candle1.ValuesLists[j].RemoveRange(0, avoidLabels);
                    }
                }

                removePoints |= avoidLabels > 0;
 
                avoidLabels = 0;
                for (i = 0; i < this.candle1.XValues.Count; i++)
                {
                    tempDate = Steema.TeeChart.Utils.DateTime(this.candle1.XValues[i]);
                    if (System.DateTime.Compare(maxDate, tempDate) < 0)
                    {
                        break;
                    }
                }
                int limitI = i;
                // The cut runs from the first point after maxDate to the end of each candle value
                // list.
                avoidLabels = this.candle1.XValues.Count - i;
                if (avoidLabels > 0)
                {
                    for (int j = 0; j < this.candle1.ValuesLists.Count; j++)
                    {
                        this.candle1.ValuesLists[j].RemoveRange(limitI, avoidLabels);
                    }
                }

                removePoints |= avoidLabels > 0;

                // Clear Bar 3D 2 Day Water Mark chart.
                avoidLabels = 0;
                tempDate = System.DateTime.Now;
                for (i = 0; i < this.candle2.XValues.Count; i++)
                {
                    tempDate = Steema.TeeChart.Utils.DateTime(this.candle2.XValues[i]);
                    if (System.DateTime.Compare(minDate, tempDate) <= 0)
                    {
                        break;
                    }
                    else
                    {
                        avoidLabels = avoidLabels + 1;
                    }
                }
                if (avoidLabels > 0)
                {
                    for (int j = 0; j < this.candle2.ValuesLists.Count; j++)
                    {
                        this.candle2.ValuesLists[j].RemoveRange(0, avoidLabels);
                    }
                }

                removePoints |= avoidLabels > 0;

                avoidLabels = 0;
                for (i = 0; i < this.candle2.XValues.Count; i++)
                {
                    tempDate = Steema.TeeChart.Utils.DateTime(this.candle2.XValues[i]);
                    if (System.DateTime.Compare(maxDate, tempDate) < 0)
                    {
                        break;
                    }
                }
                limitI = i;
                avoidLabels = this.candle2.XValues.Count - i;
                if (avoidLabels > 0)
                {
                    for (int j = 0; j < this.candle2.ValuesLists.Count; j++)
                    {
                        this.candle2.ValuesLists[j].RemoveRange(limitI, avoidLabels);
                    }
                }

                removePoints |= avoidLabels > 0;

                // Clear Volume chart.
                avoidLabels = 0;
                tempDate = System.DateTime.Now;
                for (i = 0; i < volume1.XValues.Count; i++)
                {
                    tempDate = Steema.TeeChart.Utils.DateTime(volume1.XValues[i]);
                    if (System.DateTime.Compare(minDate, tempDate) <= 0)
                    {
                        break;
                    }
                    else
                    {
                        avoidLabels = avoidLabels + 1;
                    }
                }
                if (avoidLabels > 0)
                {
                    volume1.YValues.RemoveRange(0, avoidLabels);
                    volume1.XValues.RemoveRange(0, avoidLabels);
                }

                removePoints |= avoidLabels > 0;

                avoidLabels = 0;
                for (i = 0; i < volume1.XValues.Count; i++)
                {
                    tempDate = Steema.TeeChart.Utils.DateTime(volume1.XValues[i]);
                    if (System.DateTime.Compare(maxDate, tempDate) < 0)
                    {
                        break;
                    }
                }
                avoidLabels = volume1.XValues.Count - i;
                if (avoidLabels > 0)
                {
                    volume1.YValues.RemoveRange(i, avoidLabels);
                    volume1.XValues.RemoveRange(i, avoidLabels);
                }

                removePoints |= avoidLabels > 0;

                // Clear Overlay 1 Chart.
                avoidLabels = 0;
                tempDate = System.DateTime.Now;
                for (i = 0; i < line2.XValues.Count; i++)
                {
                    tempDate = Steema.TeeChart.Utils.DateTime(line2.XValues[i]);
                    if (System.DateTime.Compare(minDate, tempDate) <= 0)
                    {
                        break;
                    }
                    else
                    {
                        avoidLabels = avoidLabels + 1;
                    }
                }
                if (avoidLabels > 0)
                {
                    // The count measured on line2 is applied to line3 and line4 too, so the three
                    // lines must hold the same dates in the same order. points1 is measured on its
                    // own below.
                    line2.YValues.RemoveRange(0, avoidLabels);
                    line2.XValues.RemoveRange(0, avoidLabels);
                    line3.YValues.RemoveRange(0, avoidLabels);
                    line3.XValues.RemoveRange(0, avoidLabels);
                    line4.YValues.RemoveRange(0, avoidLabels);
                    line4.XValues.RemoveRange(0, avoidLabels);
                }

                removePoints |= avoidLabels > 0;

                avoidLabels = 0;
                for (i = 0; i < points1.XValues.Count; i++)
                {
                    tempDate = Steema.TeeChart.Utils.DateTime(points1.XValues[i]);
                    if (System.DateTime.Compare(minDate, tempDate) <= 0)
                    {
                        break;
                    }
                    else
                    {
                        avoidLabels = avoidLabels + 1;
                    }
                }
                if (avoidLabels > 0)
                {
                    points1.YValues.RemoveRange(0, avoidLabels);
                    points1.XValues.RemoveRange(0, avoidLabels);
                }

                removePoints |= avoidLabels > 0;

                avoidLabels = 0;
                tempDate = System.DateTime.Now;
                for (i = 0; i < line2.XValues.Count; i++)
                {
                    tempDate = Steema.TeeChart.Utils.DateTime(line2.XValues[i]);
                    if (System.DateTime.Compare(maxDate, tempDate) < 0)
                    {
                        break;
                    }
                }
                // line2, line3 and line4 were shortened together at the head, so an index measured
                // on line2 still lines up with the other two.
                avoidLabels = line2.XValues.Count - i;
                if (avoidLabels > 0)
                {
                    line2.YValues.RemoveRange(i, avoidLabels);
                    line2.XValues.RemoveRange(i, avoidLabels);
                    line3.YValues.RemoveRange(i, avoidLabels);
                    line3.XValues.RemoveRange(i, avoidLabels);
                    line4.YValues.RemoveRange(i, avoidLabels);
                    line4.XValues.RemoveRange(i, avoidLabels);
                }

                removePoints |= avoidLabels > 0;

                avoidLabels = 0;
                for (i = 0; i < points1.XValues.Count; i++)
                {
                    tempDate = Steema.TeeChart.Utils.DateTime(points1.XValues[i]);
                    if (System.DateTime.Compare(maxDate, tempDate) < 0)
                    {
                        break;
                    }
                }
                avoidLabels = points1.XValues.Count - i;
                if (avoidLabels > 0)
                {
                    points1.YValues.RemoveRange(i, avoidLabels);
                    points1.XValues.RemoveRange(i, avoidLabels);
                }

                removePoints |= avoidLabels > 0;

                // Clear Overlay 2 Chart.
                avoidLabels = 0;
                tempDate = System.DateTime.Now;
                for (i = 0; i < line5.XValues.Count; i++)
                {
                    tempDate = Steema.TeeChart.Utils.DateTime(line5.XValues[i]);
                    if (System.DateTime.Compare(minDate, tempDate) <= 0)
                    {
                        break;
                    }
                    else
                    {
                        avoidLabels = avoidLabels + 1;
                    }
                }
                if (avoidLabels > 0)
                {
                    line5.YValues.RemoveRange(0, avoidLabels);
                    line5.XValues.RemoveRange(0, avoidLabels);
                    line6.YValues.RemoveRange(0, avoidLabels);
                    line6.XValues.RemoveRange(0, avoidLabels);
                    line7.YValues.RemoveRange(0, avoidLabels);
                    line7.XValues.RemoveRange(0, avoidLabels);
                }

                removePoints |= avoidLabels > 0;

                avoidLabels = 0;
                for (i = 0; i < points2.XValues.Count; i++)
                {
                    tempDate = Steema.TeeChart.Utils.DateTime(points2.XValues[i]);
                    if (System.DateTime.Compare(minDate, tempDate) <= 0)
                    {
                        break;
                    }
                    else
                    {
                        avoidLabels = avoidLabels + 1;
                    }
                }
                if (avoidLabels > 0)
                {
                    points2.YValues.RemoveRange(0, avoidLabels);
                    points2.XValues.RemoveRange(0, avoidLabels);
                }

                removePoints |= avoidLabels > 0;

                avoidLabels = 0;
                for (i = 0; i < line5.XValues.Count; i++)
                {
                    tempDate = Steema.TeeChart.Utils.DateTime(line5.XValues[i]);
                    if (System.DateTime.Compare(maxDate, tempDate) < 0)
                    {
                        break;
                    }
                }
                avoidLabels = line5.XValues.Count - i;
                if (avoidLabels > 0)
                {
                    line5.YValues.RemoveRange(i, avoidLabels);
                    line5.XValues.RemoveRange(i, avoidLabels);
                    line6.YValues.RemoveRange(i, avoidLabels);
                    line6.XValues.RemoveRange(i, avoidLabels);
                    line7.YValues.RemoveRange(i, avoidLabels);
                    line7.XValues.RemoveRange(i, avoidLabels);
                }

                removePoints |= avoidLabels > 0;

                avoidLabels = 0;
                for (i = 0; i < points2.XValues.Count; i++)
                {
                    tempDate = Steema.TeeChart.Utils.DateTime(points2.XValues[i]);
                    if (System.DateTime.Compare(maxDate, tempDate) < 0)
                    {
                        break;
                    }
                }
                avoidLabels = points2.XValues.Count - i;
                if (avoidLabels > 0)
                {
                    points2.YValues.RemoveRange(i, avoidLabels);
                    points2.XValues.RemoveRange(i, avoidLabels);
                }

                removePoints |= avoidLabels > 0;

                // Clear Indicator 1 Chart.
                avoidLabels = 0;
                tempDate = System.DateTime.Now;
                // The indicator cut positions are measured on line15 and applied to line9 through
                // line14 and both 3D bars, so those series must share line15's dates and order.
                // The tail is cut first, while an index measured on line15 still matches the
                // untouched series.
                for (i = 0; i < line15.XValues.Count; i++)
                {
                    tempDate = Steema.TeeChart.Utils.DateTime(line15.XValues[i]);
                  if (System.DateTime.Compare(maxDate, tempDate) < 0)
                    {
                        break;
                    }
                }
                avoidLabels = line15.XValues.Count - i;
                if (avoidLabels > 0)
                {
                    line9.YValues.RemoveRange(i, avoidLabels);
                    line9.XValues.RemoveRange(i, avoidLabels);
                    line10.YValues.RemoveRange(i, avoidLabels);
                    line10.XValues.RemoveRange(i, avoidLabels);
                    line11.YValues.RemoveRange(i, avoidLabels);
                    line11.XValues.RemoveRange(i, avoidLabels);
                    line12.YValues.RemoveRange(i, avoidLabels);
                    line12.XValues.RemoveRange(i, avoidLabels);
                    line13.YValues.RemoveRange(i, avoidLabels);
                    line13.XValues.RemoveRange(i, avoidLabels);
                    line14.YValues.RemoveRange(i, avoidLabels);
                    line14.XValues.RemoveRange(i, avoidLabels);
                    bar3D1.YValues.RemoveRange(i, avoidLabels);
                    bar3D1.XValues.RemoveRange(i, avoidLabels);
                    bar3D2.YValues.RemoveRange(i, avoidLabels);
                    bar3D2.XValues.RemoveRange(i, avoidLabels);
                }

                removePoints |= avoidLabels > 0;

                avoidLabels = 0;
                tempDate = System.DateTime.Now;
                for (i = 0; i < line15.XValues.Count; i++)
                {
                    tempDate = Steema.TeeChart.Utils.DateTime(line15.XValues[i]);
                    if (System.DateTime.Compare(minDate, tempDate) <= 0)
                    {
                        break;
                    }
                    else
                    {
                        avoidLabels = avoidLabels + 1;
                    }
                }
                // The head count is also measured on line15 and removed from the front of the same
                // eight series.
                if (avoidLabels > 0)
                {
                    line9.YValues.RemoveRange(0, avoidLabels);
                    line9.XValues.RemoveRange(0, avoidLabels);
                    line10.YValues.RemoveRange(0, avoidLabels);
                    line10.XValues.RemoveRange(0, avoidLabels);
                    line11.YValues.RemoveRange(0, avoidLabels);
                    line11.XValues.RemoveRange(0, avoidLabels);
                    line12.YValues.RemoveRange(0, avoidLabels);
                    line12.XValues.RemoveRange(0, avoidLabels);
                    line13.YValues.RemoveRange(0, avoidLabels);
                    line13.XValues.RemoveRange(0, avoidLabels);
                    line14.YValues.RemoveRange(0, avoidLabels);
                    line14.XValues.RemoveRange(0, avoidLabels);
                    bar3D1.YValues.RemoveRange(0, avoidLabels);
                    bar3D1.XValues.RemoveRange(0, avoidLabels);
                    bar3D2.YValues.RemoveRange(0, avoidLabels);
                    bar3D2.XValues.RemoveRange(0, avoidLabels);
                }

                removePoints |= avoidLabels > 0;

                // When no series lost a point, the zoom direction on topChart goes back to
                // Default.
                if (!removePoints)
                {
                    SetZoomDirection(Magnify.Default, topChart);
                }
            }
        }
        #region EntyLayout Developed Code

        /// <summary>
        /// A right-button double-click on the panel toggles the three test numeric controls
        /// together, all following numericUpDownTest1. Other buttons are ignored.
        /// </summary>
        private void panel2_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                numericUpDownTest1.Visible = !numericUpDownTest1.Visible;
                numericUpDownTest2.Visible = numericUpDownTest1.Visible;
                numericUpDownCount.Visible = numericUpDownTest1.Visible;
                if (!numericUpDownTest1.Visible)
                {
                    // When the controls are hidden, line1's pointer shrinks to 1 by 1 and
                    // CommonFunctions.existNewPoint is cleared before the update handler redraws
                    // the chart.
                    line1.Pointer.VertSize = 1;
                    line1.Pointer.HorizSize = 1;
                    CommonFunctions.existNewPoint = false;
                    updateButton_Click(sender, e);
                }
            }
        }

        private void numericUpDownTest_ValueChanged(object sender, System.EventArgs e)
        {
            // Each value change is passed straight to UpdateLine with the same sender and
            // arguments.
            UpdateLine(sender, e);
        }

        #endregion

    }
}
