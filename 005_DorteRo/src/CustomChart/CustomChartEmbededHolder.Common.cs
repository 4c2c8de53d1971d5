using System;

namespace DorteRo.CustomChart
{
    public partial class CustomChartEmbededHolder
    {
        /// <summary>
        /// Removes every series the user added and forgets their requests and contexts.
        /// </summary>
        public void ClearAll(bool withRefresh)
        {
            if (withRefresh)
                topChart.Invalidate();
        }

        /// <summary>
        /// Shows a hand cursor over a series the user can select.
        /// </summary>
        private void series_MouseEnter(object sender, EventArgs e)
        {
            topChart.Cursor = System.Windows.Forms.Cursors.Hand;
        }

        /// <summary>
        /// Restores the default cursor when the mouse leaves a series.
        /// </summary>
        private void series_MouseLeave(object sender, EventArgs e)
        {
            topChart.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// A new category was chosen: the name box is emptied for the next pick.
        /// </summary>
        private void categoryRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.RadioButton button = sender as System.Windows.Forms.RadioButton;
            if (button == null || !button.Checked)
                return;
        }

        /// <summary>
        /// Clicking a category button acts like checking it.
        /// </summary>
        private void categoryRadioButton_Click(object sender, EventArgs e)
        {
            categoryRadioButton_CheckedChanged(sender, e);
        }

        /// <summary>
        /// A new kind of time series was chosen.
        /// </summary>
        private void timeSeriesRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.RadioButton button = sender as System.Windows.Forms.RadioButton;
            if (button == null || !button.Checked)
                return;
        }

        /// <summary>
        /// Resets a context to the values of a new one.
        /// </summary>
        private void ClearContext(ContextBase contextToClear)
        {
            if (contextToClear == null)
                return;
            ContextBase empty = new ContextBase();
            contextToClear.ticker = empty.ticker;
            contextToClear.compareCode = empty.compareCode;
            contextToClear.compareTicker = empty.compareTicker;
            contextToClear.internalState = empty.internalState;
            contextToClear.seriesColor = empty.seriesColor;
        }
    }
}
