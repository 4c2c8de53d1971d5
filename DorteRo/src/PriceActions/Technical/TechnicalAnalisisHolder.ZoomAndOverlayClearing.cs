/*
 * Adjusts the technical-analysis holder's controls and chart series to the current frequency, zoom
 * and history period. CorrectDisplayAndOverlaysOptions shows or hides option groups, and adds or
 * drops frequency- and mode-specific entries in the overlay and indicator combo boxes. The zoom
 * menu handlers and the UpdateCurrentRegion override zoom topChart. A region change recomputes the
 * frequency from the magnified date range before redrawing through DoDisplay.
 * ClearOverlaysAndIndicatorsByMainPrice thins points in each overlay and indicator series whose X
 * values have no match in line1, using a pattern chosen by the history period.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;



using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using FarPoint.Win.Spread;

using Steema.TeeChart;
using Steema.TeeChart.Themes;
using Steema.TeeChart.Functions;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;


using DorteRo;
using DorteRo.commonManagement;
using DorteRo.BaseControls;
using DorteRo.commonGUI;



using DorteRo.KeyStats.KeyStatsCommon;
namespace DorteRo.PriceActions.Technical
{
    public partial class TechnicalAnalisisHolder : BaseHolderControl 
    {
        /// <summary>
        /// The item-count checks make repeated calls idempotent, so each extra entry is added or
        /// removed at most once however often this runs.
        /// </summary>
        private void CorrectDisplayAndOverlaysOptions()
			{
			int beginPosition = 0;
			// Intraday hides the display and indicator groups and moves the Update, Open and Save
			// buttons left into the indicator group's spot.
			if(frequency == KeyStatsCommonRequest.Frequency.intraDay)
				{
				this.groupBoxDisplay.Visible = false;
				this.groupBoxInd.Visible = false;
				beginPosition = this.groupBoxInd.Left;
				this.updateButton.Location = new Point(beginPosition, 11);
				this.buttonOpen.Left = beginPosition;
				this.buttonSave.Left = beginPosition;
				// Seven items means the appended "Parabolic SAR" entry at index 6 is present. The
				// selection moves to the first entry before the removal, so it is not left on the
				// removed item.
				if (this.firstOverlayCB.Items.Count == 7)
					{
					if(this.firstOverlayCB.SelectedIndex == 6)
						{
						this.firstOverlayCB.SelectedIndex = 0;
						}
					this.firstOverlayCB.Items.RemoveAt(6);
					}
				if (this.secondOverlayCB.Items.Count == 7)
					{
					if(this.secondOverlayCB.SelectedIndex == 6)
						{
						this.secondOverlayCB.SelectedIndex = 0;
						}
					this.secondOverlayCB.Items.RemoveAt(6);
					}


				}
			else
				{
				this.groupBoxDisplay.Visible = true;
				this.groupBoxInd.Visible = true;
				// Buttons sit 4 pixels to the right of the display group box.
				beginPosition = this.groupBoxDisplay.Left + this.groupBoxDisplay.Width + 4;
				this.updateButton.Location =  new Point(beginPosition, 11);
				this.buttonOpen.Left = beginPosition;
				this.buttonSave.Left = beginPosition;
				// Only a six-item list gets the entry appended, so it lands at index 6, the slot
				// the intraday branch removes.
				if(this.firstOverlayCB.Items.Count == 6)
					{
					this.firstOverlayCB.Items.Add("Parabolic SAR");
					}
				if(this.secondOverlayCB.Items.Count == 6)
					{
					this.secondOverlayCB.Items.Add("Parabolic SAR");
					}

				}
			// ETF mode drops the thirteenth indicator at index 12. Other modes append PMI back
			// into that slot when the list has twelve items.
			if (mainForm.navigationMode == MainForm.NavigationMode.ETFTickers)
				{
				if (this.firstIndCB.Items.Count == 13)
					{
					if(this.firstIndCB.SelectedIndex == 12)
						{
						this.firstIndCB.SelectedIndex = 0;
						}
					this.firstIndCB.Items.RemoveAt(12);
					}
				if (this.secondIndCB.Items.Count == 13)
					{
					if(this.secondIndCB.SelectedIndex == 12)
						{
						this.secondIndCB.SelectedIndex = 0;
						}
					this.secondIndCB.Items.RemoveAt(12);
					}

				}
			else
				{
				if(this.firstIndCB.Items.Count == 12)
					{
					this.firstIndCB.Items.Add("PMI - Price Momentum Index");
					}
				if (this.secondIndCB.Items.Count == 12)
					{
					this.secondIndCB.Items.Add("PMI - Price Momentum Index");
					}

				}
			}


		private void zoomInToolStripMenuItem_Click(object sender, EventArgs e)
			{
			SetZoomDirection(BaseHolderControl.Magnify.In, this.topChart);
			}

		private void zoomOutToolStripMenuItem_Click(object sender, EventArgs e)
			{
			SetZoomDirection(BaseHolderControl.Magnify.Out, this.topChart);
			}

		private void zoomDefaultToolStripMenuItem_Click(object sender, EventArgs e)
			{
			// Zoom state is reset before the default direction is set, then the chart is redrawn.
			this.InitAllHolderZoomState();
			SetZoomDirection(BaseHolderControl.Magnify.Default, this.topChart);
			this.DoDisplay();
			}

		/// <summary>
		/// The region must be computed first so SetFrequencyByDisplayPeriod reads the updated
		/// magnify dates; DoDisplay then draws with the new frequency.
		/// </summary>
		protected override void UpdateCurrentRegion(EventArgs e)
			{
			this.CalculateCurrentRegion(e, this.topChart);
			this.SetFrequencyByDisplayPeriod();
			this.DoDisplay();
			}

		/// <summary>
		/// If the magnified begin date is within 10*365 days of now, the frequency is daily when
		/// the shown span is at most 3*365 days and weekly otherwise; an older begin date gives
		/// monthly. Example: begin 8 years ago and end 2 years ago gives about 2920 days, within
		/// 3650, and a span of about 2190 days, over 1095, so weekly.
		/// </summary>
		private void SetFrequencyByDisplayPeriod()
			{
			TimeSpan maximumPeriodInDb = DateTime.Now.Subtract(Utils.DateTime(this.magnifyBeginDate));
			TimeSpan nowShownPeriod = Utils.DateTime(this.magnifyEndDate).Subtract(Utils.DateTime(this.magnifyBeginDate));
			// All frequency items are unchecked, then exactly one of daily, weekly or monthly is
			// checked below; the one-day item stays unchecked.
			this.historyToolStripMenuItem.Enabled = true;
			this.oneDayToolStripMenuItem.Checked = false;
			this.monthlyToolStripMenuItem.Checked = false;
			this.weellyToolStripMenuItem.Checked = false;
			this.dailyToolStripMenuItem.Checked = false;
			if (maximumPeriodInDb.TotalDays <= 10*365)
				{
				if (nowShownPeriod.TotalDays <= 3*365)
					{
					this.frequency = KeyStatsCommonRequest.Frequency.daily;
					this.dailyToolStripMenuItem.Checked = true;
					}
				else
					{
					this.frequency = KeyStatsCommonRequest.Frequency.weekly;
					this.weellyToolStripMenuItem.Checked = true;
					}
				}
			else
				{
				this.frequency = KeyStatsCommonRequest.Frequency.monthly;
				this.monthlyToolStripMenuItem.Checked = true;
				}
			CommonFunctions.SetTimeIncrement(this.topChart, this.frequency);
			}

        /// <summary>
        /// Maps the history period to a skip/delete pattern. Any period not listed leaves both
        /// counts at 0, so no series is changed.
        /// </summary>
        private void ClearOverlaysAndIndicatorsByMainPrice()
            {
            int skeep = 0;
            int delete = 0;
            switch (context.HistoryPeriod)
                {
                case "year2":
                    skeep = 2;
                    delete = 1;
                    break;
                case "year3":
                    skeep = 1;
                    delete = 1;
                    break;
                case "year5":
                    skeep = 1;
                    delete = 5;
                    break;
                case "year10":
                    skeep = 1;
                    delete = 6;
                    break;
                case "year15":
                    skeep = 1;
                    delete = 12;
                    break;
                case "year20":
                    skeep = 1;
                    delete = 12;
                    break;
                case "year25":
                    skeep = 1;
                    delete = 12;
                    break;
                case "year30":
                    skeep = 1;
                    delete = 12;
                    break;
                case "custom":
                    // Custom uses whole days since baseDate. Example: 800 days is over 730 and at
                    // most 1095, giving skeep 1 and delete 1. Beyond 5*365 days, delete is 10.
                    TimeSpan interval = DateTime.Now.Subtract(this.baseDate);
                    if (interval.Days <= 1*365)
                        {
                        skeep = 0;
                        delete = 0;
                        }
                    else
                    if (interval.Days <= 2*365)
                        {
                        skeep = 2;
                        delete = 1;
                        }
                    else
                        if (interval.Days <= 3*365)
                            {
                            skeep = 1;
                            delete = 1;
                            }
                        else
                            if (interval.Days <= 5*365)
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
			// Every overlay, indicator, bar and volume series is thinned against line1 with the
			// same pattern.
			this.ClearIndicatorOvrSeries(this.line2, skeep, delete);
			this.ClearIndicatorOvrSeries(this.line3, skeep, delete);
			this.ClearIndicatorOvrSeries(this.line4, skeep, delete);
			this.ClearIndicatorOvrSeries(this.line5, skeep, delete);
			this.ClearIndicatorOvrSeries(this.line6, skeep, delete);
			this.ClearIndicatorOvrSeries(this.line7, skeep, delete);
            this.ClearIndicatorOvrSeries(this.points1, skeep, delete);
            this.ClearIndicatorOvrSeries(this.points2, skeep, delete);
            this.ClearIndicatorOvrSeries(this.line9, skeep, delete);
			this.ClearIndicatorOvrSeries(this.line10, skeep, delete);
			this.ClearIndicatorOvrSeries(this.line11, skeep, delete);
			this.ClearIndicatorOvrSeries(this.line12, skeep, delete);
			this.ClearIndicatorOvrSeries(this.line13, skeep, delete);
			this.ClearIndicatorOvrSeries(this.line14, skeep, delete);
			this.ClearIndicatorOvrSeries(this.bar3D1, skeep, delete);
			this.ClearIndicatorOvrSeries(this.bar3D2, skeep, delete);
			this.ClearIndicatorOvrSeries(this.volume1, skeep, delete);
            }
        /// <summary>
        /// Walks from the last point to the first, so RemoveAt at index i never shifts points not
        /// yet visited. Only points for which GetIndex returns -1 against line1.XValues count;
        /// matched points are kept and leave the counters unchanged.
        /// </summary>
        private void ClearIndicatorOvrSeries(Series serie, int skeep, int delete)
            {
            int range = 0;
            int index = 0;
            int leftSkip = skeep;
            int leftDelete = delete;
            // An empty series or a delete count of 0 leaves the series untouched.
            if ((serie.XValues.Count > 0) && (delete > 0))
                {
                range = serie.XValues.Count - 1;
                for (int i = range; i >= 0; i--)
                    {
                    index = GetIndex(this.line1.XValues, serie.XValues[i]);
                    if (index == -1)
                        {
                        // The pattern repeats over unmatched points. With skeep 2 and delete 1,
                        // the first is removed, the second and third are kept while leftSkip
                        // counts down, and the fourth is kept as the counters reset. So 1 is
                        // removed and 3 are kept. With skeep 1 and delete 5, 5 are removed and 2
                        // are kept.
                        if (leftDelete > 0)
                            {
                            // Y and X are removed at the same index so the two value lists stay
                            // parallel.
                            serie.YValues.RemoveAt(i);
                            serie.XValues.RemoveAt(i);
                            leftDelete--;
                            }
                        else
                            {
                            if (leftSkip == 0)
                                {
                                leftDelete = delete;
                                leftSkip = skeep;
                                }
                            else
                                leftSkip--;
                            }
                        }
                    }
                }
            }
		}
		
	

}
