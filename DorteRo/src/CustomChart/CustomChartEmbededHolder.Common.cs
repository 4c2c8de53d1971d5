using System;
using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.CustomChart
{
    /// <summary>
    /// Plain handlers and helpers of the holder that its designer code and pieces call.
    /// </summary>
    public partial class CustomChartEmbededHolder
    {
        /// <summary>
        /// Clicking a category button acts like checking it.
        /// </summary>
        private void categoryRadioButton_Click(object sender, EventArgs e)
        {
            categoryRadioButton_CheckedChanged(sender, e);
        }

        /// <summary>
        /// Redraws the chart when the user lets go of the interval line.
        /// </summary>
        private void colorLineLeft_EndDragLine(object sender)
        {
            topChart.Invalidate();
        }

        /// <summary>
        /// Redraws the chart when the user lets go of the interval line.
        /// </summary>
        private void colorLineRight_EndDragLine(object sender)
        {
            topChart.Invalidate();
        }

        /// <summary>
        /// Draws the tooltip in the program style.
        /// </summary>
        private void toolTip1_Draw(object sender, System.Windows.Forms.DrawToolTipEventArgs e)
        {
            DorteRo.commonManagement.CommonFunctions.DrawToolTip(e);
        }

        /// <summary>
        /// Draws the tooltip in the program style.
        /// </summary>
        private void toolTipCategory_Draw(object sender, System.Windows.Forms.DrawToolTipEventArgs e)
        {
            DorteRo.commonManagement.CommonFunctions.DrawToolTip(e);
        }

        /// <summary>
        /// Draws the tooltip in the program style.
        /// </summary>
        private void toolTipDisplay_Draw(object sender, System.Windows.Forms.DrawToolTipEventArgs e)
        {
            DorteRo.commonManagement.CommonFunctions.DrawToolTip(e);
        }

        /// <summary>
        /// Draws the tooltip in the program style.
        /// </summary>
        private void toolTipTimeSeries_Draw(object sender, System.Windows.Forms.DrawToolTipEventArgs e)
        {
            DorteRo.commonManagement.CommonFunctions.DrawToolTip(e);
        }

        /// <summary>
        /// Puts the legend under the chart or back on the right.
        /// </summary>
        private void bottomLegend90ToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            topChart.Legend.Alignment = bottomLegend90ToolStripMenuItem.Checked ? Steema.TeeChart.LegendAlignments.Bottom : Steema.TeeChart.LegendAlignments.Right;
        }

        /// <summary>
        /// Shows or hides the chart title.
        /// </summary>
        private void headerToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            topChart.Header.Visible = headerToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Shows or hides the legend.
        /// </summary>
        private void legendToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            topChart.Legend.Visible = legendToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Clicking the button acts like checking the category.
        /// </summary>
        private void EtfTickerRadioButton_Click(object sender, EventArgs e)
        {
            categoryRadioButton_CheckedChanged(sender, e);
        }

        /// <summary>
        /// Clicking the button acts like checking the category.
        /// </summary>
        private void MFTickerRadioButton_Click(object sender, EventArgs e)
        {
            categoryRadioButton_CheckedChanged(sender, e);
        }

        /// <summary>
        /// Opens a saved chart definition.
        /// </summary>
        private void buttonOpenFormAddPanel_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The opened definition takes the place of the lines on the chart.
                ClearAll(false);
                LoadCurrentChartsSetings(openFileDialog.FileName);
                DoDisplay();
            }
        }

        /// <summary>
        /// Opens a saved chart definition.
        /// </summary>
        private void buttonOpenFromTechPanel_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The opened definition takes the place of the lines on the chart.
                ClearAll(false);
                LoadCurrentChartsSetings(openFileDialog.FileName);
                DoDisplay();
            }
        }

        /// <summary>
        /// The series to show the lines relative to, kept in the relative context once one is chosen.
        /// </summary>
        private void comboBoxRelativeTo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxRelativeTo.SelectedIndex >= 0 && localRelativeContext != null)
                localRelativeContext.compareTicker = comboBoxRelativeTo.Text;
        }

        /// <summary>
        /// A new category was chosen: the name box is emptied for the next pick.
        /// </summary>
        private void categoryRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.RadioButton button = sender as System.Windows.Forms.RadioButton;
            if (button == null || !button.Checked)
                return;
            TimeSeriesNameTextBox.Text = string.Empty;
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
        /// Lets the user pick the colour of the next series.
        /// </summary>
        private void colorLabel_Click(object sender, EventArgs e)
        {
            if (colorDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;
            lastSelectedColor = colorDialog.Color;
            customColor = colorDialog.Color;
            colorLabel.BackColor = colorDialog.Color;
            customColorRadioButton.Checked = true;
        }

        /// <summary>
        /// A custom colour is picked with the colour label; the automatic choice turns it off.
        /// </summary>
        private void AutoCollorChoice(object sender, EventArgs e)
        {
            System.Windows.Forms.RadioButton button = sender as System.Windows.Forms.RadioButton;
            if (button == null || !button.Checked)
                return;
            colorLabel.Enabled = false;
            panelColor.Enabled = colorLabel.Enabled;
        }

        /// <summary>
        /// A custom colour is picked with the colour label; the automatic choice turns it off.
        /// </summary>
        private void CollorChoice(object sender, EventArgs e)
        {
            System.Windows.Forms.RadioButton button = sender as System.Windows.Forms.RadioButton;
            if (button == null || !button.Checked)
                return;
            colorLabel.Enabled = true;
            panelColor.Enabled = colorLabel.Enabled;
        }

        /// <summary>
        /// Shows the current header and legend state in the menu.
        /// </summary>
        private void contextMenuStripChart_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            headerToolStripMenuItem.Checked = topChart.Header.Visible;
            legendToolStripMenuItem.Checked = topChart.Legend.Visible;
        }

        /// <summary>
        /// Adds again the series of a saved chart definition: each saved action is drawn with the
        /// saved context of the same position. The save wrote every "&" as "ampersand" and the
        /// current fund ticker as "MFMainTicker"; both are turned back here.
        /// </summary>
        private void RestoreSeriesAndTech(System.Xml.XmlNodeList actions, System.Xml.XmlNodeList contexts, System.Xml.XmlNode techOvrAndInd)
        {
            string mainTicker = string.IsNullOrEmpty(context.mainMFTicker) ? context.ticker : context.mainMFTicker;
            for (int i = 0; i < actions.Count && i < contexts.Count; i++)
            {
                ActionDescription savedAction = ActionDescription.FromString(actions[i].SelectSingleNode("Value").InnerXml.Replace("ampersand", "&"));
                ContextBase savedContext = ContextBase.FromString(contexts[i].SelectSingleNode("Value").InnerXml.Replace("ampersand", "&"));
                if (savedContext.ticker == "MFMainTicker")
                    savedContext.ticker = mainTicker;
                if (savedContext.mainMFTicker == "MFMainTicker")
                    savedContext.mainMFTicker = context.mainMFTicker;
                if (savedAction.title != null)
                    savedAction.title = savedAction.title.Replace("MFMainTicker ", mainTicker + " ");
                savedContext.HistoryPeriod = context.HistoryPeriod;
                configContext = savedContext;
                localAction = savedAction;
                InitStateByAction(savedAction, out ActionDescription cloneAction, out Steema.TeeChart.Styles.Series series);
            }
            // The overlays and indicators part (techOvrAndInd) is not read back by this holder.
        }
    }
}
