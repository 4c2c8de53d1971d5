using System;

namespace DorteRo.CustomChart
{
    public partial class FoundVsFound
    {
        /// <summary>
        /// Lets the left and right axes scale to the fund lines again.
        /// </summary>
        private void InitAxises()
        {
            topChart.Axes.Left.AutomaticMinimum = true;
            topChart.Axes.Left.AutomaticMaximum = true;
            topChart.Axes.Right.AutomaticMinimum = true;
            topChart.Axes.Right.AutomaticMaximum = true;
        }

        /// <summary>
        /// Widens the fund picker so its longest entry can be read.
        /// </summary>
        private void CorrectSelectCombo()
        {
            int width = comboBoxSelectMF.DropDownWidth;
            using (System.Drawing.Graphics graphics = comboBoxSelectMF.CreateGraphics())
                foreach (object item in comboBoxSelectMF.Items)
                    width = System.Math.Max(width, (int)graphics.MeasureString(comboBoxSelectMF.GetItemText(item), comboBoxSelectMF.Font).Width + 20);
            comboBoxSelectMF.DropDownWidth = width;
        }
    }
}
