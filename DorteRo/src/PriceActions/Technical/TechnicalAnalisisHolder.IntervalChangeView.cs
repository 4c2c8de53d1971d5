using commonFunct = DorteRo.commonManagement.CommonFunctions;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using DorteRo.BaseControls;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.Constants;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Functions;
using DorteRo.commonManagement;

namespace DorteRo.PriceActions.Technical
{
	/// <summary>
	/// Interval-change table members, as in the price momentum holder.
	/// </summary>
	public partial class TechnicalAnalisisHolder
	{
		// As in PMITechnicalAnalisisHolder

        /// <summary>
        /// Deactivating the cursors together with the flag keeps the Change handlers from refilling
        /// a hidden table.
        /// </summary>
        private void ClearIntervalChange()
        {
            this.intervalChangeIsDisplayed = false;
            cursorToolIntervalRight.Active = intervalChangeIsDisplayed;
            cursorToolIntervalLeft.Active = intervalChangeIsDisplayed;
	        panelIntervalChange.Visible = false;
	        panelIntervalChange.SendToBack();
        }

		// As in PMITechnicalAnalisisHolder

        /// <summary>
        /// Opens the interval comparison. It redraws the chart, clears stale interval values,
        /// places the two cursors and the floating table, then fills the table.
        /// </summary>
        private void InitIntervalChangeView(object sender, EventArgs e)
        {
            titleForInterval = commonFunct.GetTickerName(context.ticker);
            if (!titleForInterval.Contains(context.ticker))
            {
                titleForInterval = String.Format(@"{0} ({1})", commonFunct.GetTickerName(context.ticker), context.ticker);
            }

            intervalChangeView = true;
            DoDisplay();

            double maxXValue = cursorToolIntervalRight.XValue;
            double middleXValue = cursorToolIntervalLeft.XValue;

            this.PrepareClearIntervalPriceData(requestIntervalChangeManager, baseDate, keyFirstPart, out reqValueClose, out reqDateClose,
                out reqPriceOpenValue, out reqPriceHighValue, out reqPriceLowValue, out reqVolumeValue, out reqValueCloseSP500, out reqDateValueCloseSP500);

            //if the method is called because of some changes in the data set provider 
            // we do not have to change the value of markers
            if (!itisRefreshByContext)
            {
                cursorToolIntervalRight.Active = true;
                cursorToolIntervalLeft.Active = true;

                maxXValue = line1.MaxXValue();
                cursorToolIntervalRight.XValue = maxXValue;

                // Midpoint of the line's X range, computed as min + (max - min) / 2.
                middleXValue = (line1.MinXValue() + (line1.MaxXValue() - line1.MinXValue()) / 2);
                cursorToolIntervalLeft.XValue = middleXValue;
            }

            // Centers the table horizontally at the bottom edge of the chart. The resize handler
            // repeats this placement.
            panelIntervalChange.Left = (this.topChart.Width / 2) - (panelIntervalChange.Width / 2);

            panelIntervalChange.Top = this.topChart.Height - panelIntervalChange.Height;

            panelIntervalChange.BringToFront();

            panelIntervalChange.Visible = true;

            // The flag is set only after the cursors are placed. The cursor Change handlers do
            // nothing while it is false, so the placement above does not trigger table refills.
            intervalChangeIsDisplayed = true;

            // Cursors are assigned again after the panel is shown. On a context refresh maxXValue
            // and middleXValue still hold the current positions, as the block above was skipped.
            this.cursorToolIntervalRight.XValue = maxXValue;

            this.cursorToolIntervalLeft.XValue = middleXValue;

            this.FillIntervalChangeTable();
        }

		// As in PMITechnicalAnalisisHolder

        /// <summary>
        /// Showing the interval view turns off the data display and its cursor, and freezes zoom so
        /// the cursors work against a fixed axis.
        /// </summary>
        private void displayIntervalChangeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            intervalChangeView = true;
            if (dataIsDisplayed)
            {
                this.displayDataToolStripMenuItem.Text = @"Display Data";
                this.dataIsDisplayed = false;
                cursorTool1.Active = dataIsDisplayed;
                InitTitles();
            }

            if (magnifyState != Magnify.Freeze)
            {
                // Unzoomed, the frozen range is the whole history, as CalculateCurrentRegion takes
                // it, so the zoom trim keeps the chart.
                if (magnifyEndDate == 0)
                {
                    magnifyBeginDate = Utils.DateTime(DorteRo.Constants.ConstantsHolder.standardMinimumDate);
                    magnifyEndDate = Utils.DateTime(DateTime.Now);
                }
                SetZoomDirection(Magnify.Freeze,topChart);
            }
            InitIntervalChangeView(sender, e);
        }

		// As in PMITechnicalAnalisisHolder

        private void buttonClose_Click(object sender, EventArgs e)
        {
            ClearIntervalChange();
            intervalChangeView = false;
        }
	}
}
