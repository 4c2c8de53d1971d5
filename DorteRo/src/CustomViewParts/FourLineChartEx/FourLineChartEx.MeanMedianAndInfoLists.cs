/*
 * Handles the context-menu toggles for mean and median overlays on one of four chart panels,
 * owner-drawn painting of the info list boxes, suppression of their selection, and a count of
 * active panels. The mean and median handlers read the menu item's checked state, apply it to the
 * flags of the panel held in numberOfClickedPanel, and clear the other flag of that panel. When
 * the control is part of a custom view they also set chartWasChanged, and both handlers always
 * finish by redrawing through DoDisplay.
 */
#region Using directives

using System;
using System.Windows.Forms;



using System.Drawing;
using DorteRo.BaseControls;

#endregion

namespace DorteRo.CustomViewParts.FourLineChartEx {
    public partial class FourLineChartEx : BaseHolderControl {
        #region Event Handlers
        /// <summary>
        /// Checked is read after the click has toggled it; numberOfClickedPanel is expected to be 1
        /// to 4, and any other value leaves every flag unchanged but still redraws.
        /// </summary>
        private void meanToolStripMenuItem_Click(object sender, EventArgs e) {
            var chk = meanToolStripMenuItem.Checked;
            switch (numberOfClickedPanel) {
                case 1:
                    this.showMean_1 = chk;
                    // Clearing the median flag keeps mean and median exclusive for this panel;
                    // unchecking mean leaves both flags false.
                    this.showMedian_1 = false;

                    // The change is only recorded when whoI is partOfCustomView; otherwise only
                    // the display is refreshed.
                    if (whoI == whoIam.partOfCustomView)
                        chartWasChanged = true;

                    break;
                case 2:
                    this.showMean_2 = chk;
                    this.showMedian_2 = false;

                    if (whoI == whoIam.partOfCustomView)
                        chartWasChanged = true;

                    break;
                case 3:
                    this.showMean_3 = chk;
                    this.showMedian_3 = false;

                    if (whoI == whoIam.partOfCustomView)
                        chartWasChanged = true;

                    break;
                case 4:
                    this.showMean_4 = chk;
                    this.showMedian_4 = false;

                    if (whoI == whoIam.partOfCustomView)
                        chartWasChanged = true;

                    break;
            }
            // Redraws after the switch, whatever panel number was matched.
            DoDisplay();
        }

        /// <summary>
        /// Mirrors the mean handler with the roles swapped, so turning median on turns mean off for
        /// the same panel.
        /// </summary>
        private void medianToolStripMenuItem_Click(object sender, EventArgs e) {
            var chk = medianToolStripMenuItem.Checked;
            switch (numberOfClickedPanel)
            {
                case 1:
                    this.showMedian_1 = chk;
                    this.showMean_1 = false;

                    if (whoI == whoIam.partOfCustomView)
                        chartWasChanged = true;

                    break;
                case 2:
                    this.showMedian_2 = chk;
                    this.showMean_2 = false;
                    if (whoI == whoIam.partOfCustomView)
                        chartWasChanged = true;

                    break;
                case 3:
                    this.showMedian_3 = chk;
                    this.showMean_3 = false;

                    if (whoI == whoIam.partOfCustomView)
                        chartWasChanged = true;

                    break;
                case 4:
                    this.showMedian_4 = chk;
                    this.showMean_4 = false;

                    if (whoI == whoIam.partOfCustomView)
                        chartWasChanged = true;
                    break;
            }
            DoDisplay();
        }

        private void listBoxInfos_DrawItem(object sender, DrawItemEventArgs e) {
            // Selected or focused items return without any painting;
            // listBoxInfo1_SelectedIndexChanged clears the selection right away.
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected ||
                    (e.State & DrawItemState.Focus) == DrawItemState.Focus)
                return;

            var listBox = sender as ListBox;
            SolidBrush myBrush = null;
            if (listBox != null) {
                if (listBox.BackgroundImage != null) {
                    // Get the background color near the right edge where there's no text painted.
                    var pixelColor = ((Bitmap)listBox.BackgroundImage).GetPixel(listBox.Width - 5, e.Bounds.Top + listBox.ItemHeight / 3);
                    // Rebuilding from R, G and B alone drops the alpha, so the fill is fully
                    // opaque.
                    pixelColor = Color.FromArgb(pixelColor.R, pixelColor.G, pixelColor.B); // This makes the fonts color show correctly

                    var brush = new SolidBrush(pixelColor);
                    myBrush = new SolidBrush(e.ForeColor);

                    // Reset the fill the item background.
                    e.Graphics.FillRectangle(brush, e.Bounds);

                    // Do the rest of the drawing.
                    e.Graphics.DrawString(listBox.Items[e.Index].ToString(), e.Font, myBrush, e.Bounds, StringFormat.GenericDefault);

                    // Both brushes are created for every item, so they are disposed here after
                    // each paint.
                    brush.Dispose();
                    myBrush.Dispose();
                }
                else {
                    // You have to do brushes this way, to make it work in the proper colors! 
                    myBrush = new SolidBrush(e.ForeColor);

                    // Reset the fill the item background.
                    e.DrawBackground();

                    // Do the rest of the drawing.
                    e.Graphics.DrawString(listBox.Items[e.Index].ToString(), e.Font, myBrush, e.Bounds, StringFormat.GenericDefault);
                    myBrush.Dispose();
                }
            }
        }

        /// <summary>
        /// Turns the list boxes into display-only lists by undoing every selection.
        /// </summary>
        private void listBoxInfo1_SelectedIndexChanged(object sender, EventArgs e) {
            var lBox = sender as ListBox;
            if (lBox != null) {
                // Setting SelectedIndex to -1 below raises this event again; this early return
                // ends that second call.
                if (lBox.SelectedIndex == -1)
                    return;
                lBox.SelectedIndex = -1;
                lBox.SelectedItems.Clear();
            }
        }

        /// <summary>
        /// Counts the non-null actLine fields and returns true for two or more; with only actLine1
        /// and actLine3 set the count is 2, so the result is true.
        /// </summary>
        private bool ChartHasMoreThanOnePanelActive() {
            var countPanelsActive = 0;

            countPanelsActive += (actLine1 != null ? 1 : 0);
            countPanelsActive += (actLine2 != null ? 1 : 0);
            countPanelsActive += (actLine3 != null ? 1 : 0);
            countPanelsActive += (actLine4 != null ? 1 : 0);

            return (countPanelsActive > 1);
        }
        #endregion
    }
}
