/*
 * Handles the four per-line panels of the chart: the relative/absolute check boxes, the
 * display-mode combo boxes, hover highlighting of the group boxes, the chart context menu and a
 * customize panel. The loadTime field works as a re-entry guard. Handlers set it before they
 * change a combo's contents or selection in code, so the combo's SelectedIndexChanged handler does
 * not recompute the mode or redraw halfway through. numberOfClickedPanel, which this code only
 * reads, picks the line (1 to 4) that the context menu, the customize panel and the invert command
 * act on. lastNumberOfClickedPanel records which group box was swapped into the customize panel so
 * the swap can be undone later. When the control is part of a custom view, changes set
 * chartWasChanged.
 */
using FarPoint.Win;
using FarPoint.Win.Spread.CellType;
using Infragistics.Win;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace DorteRo.CustomViewParts.FourLineChartEx
{
    public partial class FourLineChartEx : BaseHolderControl
    {
        #region Handling Presentation and Values Processing and Displaying

        /// <summary>
        /// The loadTime check skips this handler during code-driven updates. Raising loadTime
        /// around the conversion stops comboBoxDisplay_1_SelectedIndexChanged from running while
        /// the combo's selection is moved, so the new mode is stored by the conversion rather than
        /// by that handler. The facade state is then copied to checkBoxRelative1, which runs after
        /// loadTime is cleared.
        /// </summary>
        private void facadeCheckBoxRelative1_CheckedChanged(object sender, EventArgs e)
        {
            if (!loadTime)
            {
                loadTime = true;
                ConvertPresentationToRelative(comboBoxDisplay_1, facadeCheckBoxRelative1.Checked, contextLine1, dataTransfAbsoluteTable1, dataTransfRelativeTable1);
                loadTime = false;
                checkBoxRelative1.Checked = facadeCheckBoxRelative1.Checked;
            }
        }
        private void facadeCheckBoxRelative2_CheckedChanged(object sender, EventArgs e)
        {
            if (!loadTime)
            {
                loadTime = true;
                ConvertPresentationToRelative(comboBoxDisplay_2, facadeCheckBoxRelative2.Checked, contextLine2, dataTransfAbsoluteTable2, dataTransfRelativeTable2);
                loadTime = false;
                checkBoxRelative2.Checked = facadeCheckBoxRelative2.Checked;
            }
        }
        private void facadeCheckBoxRelative3_CheckedChanged(object sender, EventArgs e)
        {
            if (!loadTime)
            {
                loadTime = true;
                ConvertPresentationToRelative(comboBoxDisplay_3, facadeCheckBoxRelative3.Checked, contextLine3, dataTransfAbsoluteTable3, dataTransfRelativeTable3);
                loadTime = false;
                checkBoxRelative3.Checked = facadeCheckBoxRelative3.Checked;
            }
        }
        private void facadeCheckBoxRelative4_CheckedChanged(object sender, EventArgs e)
        {
            if (!loadTime)
            {
                loadTime = true;
                ConvertPresentationToRelative(comboBoxDisplay_4, facadeCheckBoxRelative4.Checked, contextLine4, dataTransfAbsoluteTable4, dataTransfRelativeTable4);
                loadTime = false;
                checkBoxRelative4.Checked = facadeCheckBoxRelative4.Checked;
            }
        }

        private void facadeCheckBoxRelative1_EnabledChanged(object sender, EventArgs e)
        {
            if (!facadeCheckBoxRelative1.Enabled)
            {
                facadeCheckBoxRelative1.Checked = false;
            }
        }
        private void facadeCheckBoxRelative2_EnabledChanged(object sender, EventArgs e)
        {
            if (!facadeCheckBoxRelative2.Enabled)
            {
                facadeCheckBoxRelative2.Checked = false;
            }
        }
        private void facadeCheckBoxRelative3_EnabledChanged(object sender, EventArgs e)
        {
            if (!facadeCheckBoxRelative3.Enabled)
            {
                facadeCheckBoxRelative3.Checked = false;
            }
        }
        private void facadeCheckBoxRelative4_EnabledChanged(object sender, EventArgs e)
        {
            if (!facadeCheckBoxRelative4.Enabled)
            {
                facadeCheckBoxRelative4.Checked = false;
            }
        }

        private void CorrectTransformationAndToolTip(ComboBox comboBoxDisplay, ContextBase contextLine)
        {
            ContextBase.DisplayAs displayAs = (ContextBase.DisplayAs)((DataRowView)comboBoxDisplay.SelectedItem)["ID"];
            toolTipDisplay.SetToolTip(comboBoxDisplay, (string)((DataRowView)comboBoxDisplay.SelectedItem)["Name"]);
            if (whoI == whoIam.partOfCustomView)
            {
                chartWasChanged = contextLine.displayAs != displayAs;
            }
            contextLine.displayAs = displayAs;
        }

        /// <summary>
        /// The null check covers events raised before the line's context exists. The loadTime check
        /// ignores selection changes made in code, for example during relative/absolute conversion.
        /// Only a user-driven change updates the mode and redraws through DoDisplay.
        /// </summary>
        private void comboBoxDisplay_1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (contextLine1 != null && !loadTime)
            {
                CorrectTransformationAndToolTip(comboBoxDisplay_1, contextLine1);
                DoDisplay();
            }
        }
        private void comboBoxDisplay_2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (contextLine2 != null && !loadTime)
            {
                CorrectTransformationAndToolTip(comboBoxDisplay_2, contextLine2);
                DoDisplay();
            }
        }
        private void comboBoxDisplay_3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (contextLine3 != null && !loadTime)
            {
                CorrectTransformationAndToolTip(comboBoxDisplay_3, contextLine3);
                DoDisplay();
            }
        }
        private void comboBoxDisplay_4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (contextLine4 != null && !loadTime)
            {
                CorrectTransformationAndToolTip(comboBoxDisplay_4, contextLine4);
                DoDisplay();
            }
        }

        /// <summary>
        /// Maps the line's current display mode to its counterpart in the other family (absolute to
        /// relative when relative is true, relative to absolute otherwise). It finds the
        /// counterpart row by its ID column in the target table and falls back to the table's first
        /// row when no row matches. That row's Index column gives the combo position, and its ID
        /// becomes contextLine.displayAs. There is no catch block, so exceptions propagate, but the
        /// finally block still re-enables the combo and refreshes its tooltip.
        /// </summary>
        private void ConvertPresentationToRelative(ComboBox comboBoxDisplay, bool relative, ContextBase contextLine, DataTable absTable, DataTable relTable)
        {
            try
            {
                DataRow[] finded = null;
                // The current mode is captured before AssighntTableToPresentation runs, because
                // the switch below must key on the mode the user had, not on whatever the combo
                // holds afterwards.
                ContextBase.DisplayAs dispAs = ((ContextBase.DisplayAs)((DataRowView)comboBoxDisplay.SelectedItem)["ID"]);
                if (relative)
                {
                    // Called with both tables and the target flag before any selection is set, so
                    // the selection assigned in the switch is the last change made to the combo.
                    AssighntTableToPresentation(comboBoxDisplay, relative, absTable, relTable);
                    switch (dispAs)
                    {
                        //All absolute

                        case ContextBase.DisplayAs.value:
                            // Example: a line shown as value switches to relativeRatio. The filter
                            // string becomes "ID=" plus the enum's integer value. If relTable
                            // holds that row, its Index column supplies SelectedIndex; if not, the
                            // first row is used. An empty relTable makes Rows[0] throw.
                            // SelectedIndex is assigned after SelectedItem, so the index decides
                            // the final selection.
                            finded = relTable.Select("ID=" + ((int)ContextBase.RelativeDisplayAs.relativeRatio).ToString());
                            comboBoxDisplay.SelectedItem = finded.Length > 0 ? finded[0] : relTable.Rows[0];
                            comboBoxDisplay.SelectedIndex = finded.Length > 0 ? (int)finded[0]["Index"] : (int)relTable.Rows[0]["Index"]; ;
                            break;
                        // performance maps to relativePerformance, using the same lookup and
                        // first-row fallback.
                        case ContextBase.DisplayAs.performance:
                            finded = relTable.Select("ID=" + ((int)ContextBase.RelativeDisplayAs.relativePerformance).ToString());
                            comboBoxDisplay.SelectedItem = finded.Length > 0 ? finded[0] : relTable.Rows[0];
                            comboBoxDisplay.SelectedIndex = finded.Length > 0 ? (int)finded[0]["Index"] : (int)relTable.Rows[0]["Index"]; ;
                            break;
                        // prcChangeP2P maps to the three-month relative percent change.
                        case ContextBase.DisplayAs.prcChangeP2P:
                            finded = relTable.Select("ID=" + ((int)ContextBase.RelativeDisplayAs.relative3MoPrcChange).ToString());
                            comboBoxDisplay.SelectedItem = finded.Length > 0 ? finded[0] : relTable.Rows[0];
                            comboBoxDisplay.SelectedIndex = finded.Length > 0 ? (int)finded[0]["Index"] : (int)relTable.Rows[0]["Index"]; ;
                            break;
                        // changeP2P maps to the three-month relative difference.
                        case ContextBase.DisplayAs.changeP2P:
                            finded = relTable.Select("ID=" + ((int)ContextBase.RelativeDisplayAs.relative3MoDiff).ToString());
                            comboBoxDisplay.SelectedItem = finded.Length > 0 ? finded[0] : relTable.Rows[0];
                            comboBoxDisplay.SelectedIndex = finded.Length > 0 ? (int)finded[0]["Index"] : (int)relTable.Rows[0]["Index"]; ;
                            break;
                        // prcChangeP2PminYear maps to the one-year relative percent change.
                        case ContextBase.DisplayAs.prcChangeP2PminYear:
                            finded = relTable.Select("ID=" + ((int)ContextBase.RelativeDisplayAs.relative1YrPrcChange).ToString());
                            comboBoxDisplay.SelectedItem = finded.Length > 0 ? finded[0] : relTable.Rows[0];
                            comboBoxDisplay.SelectedIndex = finded.Length > 0 ? (int)finded[0]["Index"] : (int)relTable.Rows[0]["Index"]; ;
                            break;
                        // absExcess1YrPrcChange maps to its relative excess one-year counterpart.
                        case ContextBase.DisplayAs.absExcess1YrPrcChange:
                            finded = relTable.Select("ID=" + ((int)ContextBase.RelativeDisplayAs.relativeExcess1YrPrcChange).ToString());
                            comboBoxDisplay.SelectedItem = finded.Length > 0 ? finded[0] : relTable.Rows[0];
                            comboBoxDisplay.SelectedIndex = finded.Length > 0 ? (int)finded[0]["Index"] : (int)relTable.Rows[0]["Index"]; ;
                            break;
                        // absExcess3MoPrc maps to its relative excess three-month counterpart.
                        case ContextBase.DisplayAs.absExcess3MoPrc:
                            finded = relTable.Select("ID=" + ((int)ContextBase.RelativeDisplayAs.relativeExcess3MoPrc).ToString());
                            comboBoxDisplay.SelectedItem = finded.Length > 0 ? finded[0] : relTable.Rows[0];
                            comboBoxDisplay.SelectedIndex = finded.Length > 0 ? (int)finded[0]["Index"] : (int)relTable.Rows[0]["Index"]; ;
                            break;
                        // changeP2PminYear maps to the one-year relative difference.
                        case ContextBase.DisplayAs.changeP2PminYear:
                            finded = relTable.Select("ID=" + ((int)ContextBase.RelativeDisplayAs.relative1YrDiff).ToString());
                            comboBoxDisplay.SelectedItem = finded.Length > 0 ? finded[0] : relTable.Rows[0];
                            comboBoxDisplay.SelectedIndex = finded.Length > 0 ? (int)finded[0]["Index"] : (int)relTable.Rows[0]["Index"]; ;
                            break;
                        // Any mode not listed above, including a mode that is already relative,
                        // falls back to relativeRatio.
                        default:
                            finded = relTable.Select("ID=" + ((int)ContextBase.RelativeDisplayAs.relativeRatio).ToString());
                            comboBoxDisplay.SelectedItem = finded.Length > 0 ? finded[0] : relTable.Rows[0];
                            comboBoxDisplay.SelectedIndex = finded.Length > 0 ? (int)finded[0]["Index"] : (int)relTable.Rows[0]["Index"]; ;
                            break;
                    }
                    // Every case assigns finded, so it is non-null here. The same row chosen for
                    // the combo supplies the stored mode, keeping the context and the visible
                    // selection in step while loadTime blocks the combo handler.
                    contextLine.displayAs = (ContextBase.DisplayAs)(finded.Length > 0 ? finded[0] : relTable.Rows[0])["ID"];
                    
                }
                else
                {
                    AssighntTableToPresentation(comboBoxDisplay, relative, absTable, relTable);
                    // Reverse mapping when relative is turned off. Each relative mode goes back to
                    // the absolute mode it was produced from.
                    switch (dispAs)
                    {
                        //All relative

                        case ContextBase.DisplayAs.relativeRatio:
                            finded = absTable.Select("ID=" + ((int)ContextBase.AbsoluteDisplayAs.value).ToString());
                            comboBoxDisplay.SelectedItem = finded.Length > 0 ? finded[0] : absTable.Rows[0];
                            comboBoxDisplay.SelectedIndex = finded.Length > 0 ? (int)finded[0]["Index"] : (int)absTable.Rows[0]["Index"]; ;
                            break;
                        case ContextBase.DisplayAs.relativeDifference:
                            finded = absTable.Select("ID=" + ((int)ContextBase.AbsoluteDisplayAs.value).ToString());
                            comboBoxDisplay.SelectedItem = finded.Length > 0 ? finded[0] : absTable.Rows[0];
                            comboBoxDisplay.SelectedIndex = finded.Length > 0 ? (int)finded[0]["Index"] : (int)absTable.Rows[0]["Index"]; ;
                            break;
                        // relativePerformance maps back to performance.
                        case ContextBase.DisplayAs.relativePerformance:
                            finded = absTable.Select("ID=" + ((int)ContextBase.AbsoluteDisplayAs.performance).ToString());
                            comboBoxDisplay.SelectedItem = finded.Length > 0 ? finded[0] : absTable.Rows[0];
                            comboBoxDisplay.SelectedIndex = finded.Length > 0 ? (int)finded[0]["Index"] : (int)absTable.Rows[0]["Index"]; ;
                            break;
                        // The three-month relative percent change maps back to prcChangeP2P.
                        case ContextBase.DisplayAs.relative3MoPrcChange:
                            finded = absTable.Select("ID=" + ((int)ContextBase.AbsoluteDisplayAs.prcChangeP2P).ToString());
                            comboBoxDisplay.SelectedItem = finded.Length > 0 ? finded[0] : absTable.Rows[0];
                            comboBoxDisplay.SelectedIndex = finded.Length > 0 ? (int)finded[0]["Index"] : (int)absTable.Rows[0]["Index"]; ;
                            break;
                        // The three-month relative difference maps back to changeP2P.
                        case ContextBase.DisplayAs.relative3MoDiff:
                            finded = absTable.Select("ID=" + ((int)ContextBase.AbsoluteDisplayAs.changeP2P).ToString());
                            comboBoxDisplay.SelectedItem = finded.Length > 0 ? finded[0] : absTable.Rows[0];
                            comboBoxDisplay.SelectedIndex = finded.Length > 0 ? (int)finded[0]["Index"] : (int)absTable.Rows[0]["Index"]; ;
                            break;
                        // The relative excess three-month mode maps back to absExcess3MoPrc.
                        case ContextBase.DisplayAs.relativeExcess3MoPrc:
                            finded = absTable.Select("ID=" + ((int)ContextBase.AbsoluteDisplayAs.absExcess3MoPrc).ToString());
                            comboBoxDisplay.SelectedItem = finded.Length > 0 ? finded[0] : absTable.Rows[0];
                            comboBoxDisplay.SelectedIndex = finded.Length > 0 ? (int)finded[0]["Index"] : (int)absTable.Rows[0]["Index"]; ;
                            break;
                        // The one-year relative percent change maps back to prcChangeP2PminYear.
                        case ContextBase.DisplayAs.relative1YrPrcChange:
                            finded = absTable.Select("ID=" + ((int)ContextBase.AbsoluteDisplayAs.prcChangeP2PminYear).ToString());
                            comboBoxDisplay.SelectedItem = finded.Length > 0 ? finded[0] : absTable.Rows[0];
                            comboBoxDisplay.SelectedIndex = finded.Length > 0 ? (int)finded[0]["Index"] : (int)absTable.Rows[0]["Index"]; ;
                            break;
                        // The one-year relative difference maps back to changeP2PminYear.
                        case ContextBase.DisplayAs.relative1YrDiff:
                            finded = absTable.Select("ID=" + ((int)ContextBase.AbsoluteDisplayAs.changeP2PminYear).ToString());
                            comboBoxDisplay.SelectedItem = finded.Length > 0 ? finded[0] : absTable.Rows[0];
                            comboBoxDisplay.SelectedIndex = finded.Length > 0 ? (int)finded[0]["Index"] : (int)absTable.Rows[0]["Index"]; ;
                            break;
                        // The relative excess one-year mode maps back to absExcess1YrPrcChange.
                        case ContextBase.DisplayAs.relativeExcess1YrPrcChange:
                            finded = absTable.Select("ID=" + ((int)ContextBase.AbsoluteDisplayAs.absExcess1YrPrcChange).ToString());
                            comboBoxDisplay.SelectedItem = finded.Length > 0 ? finded[0] : absTable.Rows[0];
                            comboBoxDisplay.SelectedIndex = finded.Length > 0 ? (int)finded[0]["Index"] : (int)absTable.Rows[0]["Index"]; ;
                            break;
                        // Unlisted modes, including modes that are already absolute, fall back to
                        // value.
                        default:
                            finded = absTable.Select("ID=" + ((int)ContextBase.AbsoluteDisplayAs.value).ToString());
                            comboBoxDisplay.SelectedItem = finded.Length > 0 ? finded[0] : absTable.Rows[0];
                            comboBoxDisplay.SelectedIndex = finded.Length > 0 ? (int)finded[0]["Index"] : (int)absTable.Rows[0]["Index"]; ;
                            break;
                    }
                    // Stores the ID of the row selected above, or of absTable's first row when the
                    // lookup found nothing.
                    contextLine.displayAs = (ContextBase.DisplayAs)(finded.Length > 0 ? finded[0] : absTable.Rows[0])["ID"];
                }
                // Unlike the selection handler, the conversion marks the chart as changed even if
                // the resulting mode equals the previous one.
                if (whoI == whoIam.partOfCustomView)
                {
                    chartWasChanged = true;
                }
            }
            finally
            {
                // Runs even when the lookup or casts throw, so the combo is never left disabled.
                // The tooltip shows the combo's visible text after the change.
                comboBoxDisplay.Enabled = true;
                toolTipDisplay.SetToolTip(comboBoxDisplay, comboBoxDisplay.Text);
            }
        }

        /// <summary>
        /// Owner-drawn tooltip. Drawing is left to the shared helper so all display combos share
        /// one look.
        /// </summary>
        private void toolTipDisplay_Draw(object sender, DrawToolTipEventArgs e)
        {
            CommonFunctions.DrawToolTip(e);
        }

        /// <summary>
        /// Leaving the chart clears every hover highlight at once: the Lavender background and the
        /// regular 8.25 pt font on all four group boxes. DoEvents pumps pending messages so the
        /// reset repaints immediately.
        /// </summary>
        private void topChart_MouseLeave(object sender, EventArgs e)
        {
            groupBox1.BackColor = Color.Lavender;
            groupBox2.BackColor = Color.Lavender;
            groupBox3.BackColor = Color.Lavender;
            groupBox4.BackColor = Color.Lavender;
            groupBox1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            groupBox2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            groupBox3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            groupBox4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Application.DoEvents();
        }
        /// <summary>
        /// Hit-tests the cursor's Y against the pixel span (IStartPos to IEndPos, inclusive) of
        /// each visible vertical axis. Custom axes 2, 1 and 0 map to group boxes 4, 3 and 2, and
        /// the left axis maps to group box 1. The first match wins, so overlapping spans favour the
        /// higher-numbered line. Example: with Custom[1] spanning 100 to 180 and Custom[2] hidden,
        /// Y = 120 bolds groupBox3. A matching branch highlights only its box and resets no others.
        /// The final else, or leaving the chart, clears them all.
        /// </summary>
        private void topChart_MouseMove(object sender, MouseEventArgs e)
        {
            if (topChart.Axes.Custom[2].Visible && topChart.Axes.Custom[2].IStartPos <= e.Y && topChart.Axes.Custom[2].IEndPos >= e.Y)
            {
                groupBox4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                groupBox4.BackColor = Color.LightSteelBlue;
            }
            else if (topChart.Axes.Custom[1].Visible && topChart.Axes.Custom[1].IStartPos <= e.Y && topChart.Axes.Custom[1].IEndPos >= e.Y)
            {
                groupBox3.BackColor = Color.LightSteelBlue;
                groupBox3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            }
            else if (topChart.Axes.Custom[0].Visible && topChart.Axes.Custom[0].IStartPos <= e.Y && topChart.Axes.Custom[0].IEndPos >= e.Y)
            {
                groupBox2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                groupBox2.BackColor = Color.LightSteelBlue;
            }
            else if (topChart.Axes.Left.Visible && topChart.Axes.Left.IStartPos <= e.Y && topChart.Axes.Left.IEndPos >= e.Y)
            {
                groupBox1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                groupBox1.BackColor = Color.LightSteelBlue;
            }
            else
            {
                groupBox1.BackColor = Color.Lavender;
                groupBox2.BackColor = Color.Lavender;
                groupBox3.BackColor = Color.Lavender;
                groupBox4.BackColor = Color.Lavender;
                groupBox1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                groupBox2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                groupBox3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                groupBox4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            }
        }
        /// <summary>
        /// The menu is cancelled whenever the toolbars are hidden. Otherwise its check marks are
        /// synced from the line under numberOfClickedPanel: panel 1 uses the left axis, and panels
        /// 2 to 4 use axis1 to axis3 with the matching showMean and showMedian fields. For a number
        /// outside 1 to 4, Inverted ends up unchecked and Mean and Median keep their previous
        /// state.
        /// </summary>
        private void contextMenuStripChart_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!ToolbarsManager.Visible)
            {
                e.Cancel = true;
                return;
            }
            ContextMenuStrip conToolStrip = sender as ContextMenuStrip;
            if (conToolStrip != null)
            {
                CommonFunctions.CorrectDropDownDirection(conToolStrip);
            }
            bool inv = false;
            switch (numberOfClickedPanel)
            {
                case 1:
                    inv = this.topChart.Axes.Left.Inverted;
                    meanToolStripMenuItem.Checked = showMean_1;
                    medianToolStripMenuItem.Checked = showMedian_1;
                    break;
                case 2:
                    inv = this.axis1.Inverted;
                    meanToolStripMenuItem.Checked = showMean_2;
                    medianToolStripMenuItem.Checked = showMedian_2;
                    break;
                case 3:
                    inv = this.axis2.Inverted;
                    meanToolStripMenuItem.Checked = showMean_3;
                    medianToolStripMenuItem.Checked = showMedian_3;
                    break;
                case 4:
                    inv = this.axis3.Inverted;
                    meanToolStripMenuItem.Checked = showMean_4;
                    medianToolStripMenuItem.Checked = showMedian_4;
                    break;
            }
            invertedToolStripMenuItem.Checked = inv;
        }
        /// <summary>
        /// Opens the customize panel for the clicked line. The line's group box moves into
        /// panelCustomize, and groupBoxCommon takes its old place in facadePanelControl. The common
        /// controls then copy the line's selection, relative state and display list. Any earlier
        /// swap is undone first, so at most one line's box is ever inside the panel.
        /// </summary>
        private void customizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
			// mousePosFac is the fixed slot inside panelCustomize. mousePosPoint keeps the group
			// box's original location so groupBoxCommon can take exactly that spot.
			Point mousePosFac = new Point(3, 2);
			Point mousePosPoint = Point.Empty;
			if (customizeOpen) ReturnOridginalBack();

			// Recorded after ReturnOridginalBack, which clears it, so the swap made below can be
			// reversed even if numberOfClickedPanel changes before the panel closes.
			lastNumberOfClickedPanel = numberOfClickedPanel;

            switch (numberOfClickedPanel)
            {
                case 1:
                    mousePosPoint = groupBox1.Location;
                    // The swap runs only when both boxes sit in their home containers. That keeps
                    // a repeated click from removing or adding controls twice.
                    if (panelCustomize.Contains(groupBoxCommon) && facadePanelControl.Contains(groupBox1))
                    {
                        panelCustomize.Controls.Remove(groupBoxCommon);
                        facadePanelControl.Controls.Remove(groupBox1);
                        panelCustomize.Controls.Add(groupBox1);
                        groupBox1.Location = mousePosFac;
                        facadePanelControl.Controls.Add(groupBoxCommon);
                        groupBoxCommon.Location = mousePosPoint;
                    }
                    groupBoxCommon.Text = groupBox1.Text;
                    comboBoxCommonLine.SelectedIndex = facadeComboBoxLine1.SelectedIndex;
                    checkBoxCommonRelative.Checked = facadeCheckBoxRelative1.Checked;
                    checkBoxCommonRelative.Enabled = facadeCheckBoxRelative1.Enabled;
                    // The common display combo shares the line's data source and display member,
                    // then copies its index, so the same list and position appear in the panel.
                    comboBoxCommonDisplay.DataSource = comboBoxDisplay_1.DataSource;
                    comboBoxCommonDisplay.DisplayMember = comboBoxDisplay_1.DisplayMember;
                    comboBoxCommonDisplay.SelectedIndex = comboBoxDisplay_1.SelectedIndex;
                    break;
                case 2:
                    mousePosPoint = groupBox2.Location;
                    if (panelCustomize.Contains(groupBoxCommon) && facadePanelControl.Contains(groupBox2))
                    {
                        panelCustomize.Controls.Remove(groupBoxCommon);
                        facadePanelControl.Controls.Remove(groupBox2);
                        panelCustomize.Controls.Add(groupBox2);
                        groupBox2.Location = mousePosFac;
                        facadePanelControl.Controls.Add(groupBoxCommon);
                        groupBoxCommon.Location = mousePosPoint;
                    }
                    groupBoxCommon.Text = groupBox2.Text;
                    comboBoxCommonLine.SelectedIndex = facadeComboBoxLine2.SelectedIndex;
                    checkBoxCommonRelative.Checked = facadeCheckBoxRelative2.Checked;
                    checkBoxCommonRelative.Enabled = facadeCheckBoxRelative2.Enabled;
                    comboBoxCommonDisplay.DataSource = comboBoxDisplay_2.DataSource;
                    comboBoxCommonDisplay.DisplayMember = comboBoxDisplay_2.DisplayMember;
                    comboBoxCommonDisplay.SelectedIndex = comboBoxDisplay_2.SelectedIndex;
                    break;
                case 3:
                    mousePosPoint = groupBox3.Location;
                    if (panelCustomize.Contains(groupBoxCommon) && facadePanelControl.Contains(groupBox3))
                    {
                        panelCustomize.Controls.Remove(groupBoxCommon);
                        facadePanelControl.Controls.Remove(groupBox3);
                        panelCustomize.Controls.Add(groupBox3);
                        groupBox3.Location = mousePosFac;
                        facadePanelControl.Controls.Add(groupBoxCommon);
                        groupBoxCommon.Location = mousePosPoint;
                    }
                    groupBoxCommon.Text = groupBox3.Text;
                    comboBoxCommonLine.SelectedIndex = facadeComboBoxLine3.SelectedIndex;
                    checkBoxCommonRelative.Checked = facadeCheckBoxRelative3.Checked;
                    checkBoxCommonRelative.Enabled = facadeCheckBoxRelative3.Enabled;
                    comboBoxCommonDisplay.DataSource = comboBoxDisplay_3.DataSource;
                    comboBoxCommonDisplay.DisplayMember = comboBoxDisplay_3.DisplayMember;
                    comboBoxCommonDisplay.SelectedIndex = comboBoxDisplay_3.SelectedIndex;
                    break;
                case 4:
                    mousePosPoint = groupBox4.Location;
                    if (panelCustomize.Contains(groupBoxCommon) && facadePanelControl.Contains(groupBox4))
                    {
                        panelCustomize.Controls.Remove(groupBoxCommon);
                        facadePanelControl.Controls.Remove(groupBox4);
                        panelCustomize.Controls.Add(groupBox4);
                        groupBox4.Location = mousePosFac;
                        facadePanelControl.Controls.Add(groupBoxCommon);
                        groupBoxCommon.Location = mousePosPoint;
                    }
                    groupBoxCommon.Text = groupBox4.Text;
                    comboBoxCommonLine.SelectedIndex = facadeComboBoxLine4.SelectedIndex;
                    checkBoxCommonRelative.Checked = facadeCheckBoxRelative4.Checked;
                    checkBoxCommonRelative.Enabled = facadeCheckBoxRelative4.Enabled;
                    comboBoxCommonDisplay.DataSource = comboBoxDisplay_4.DataSource;
                    comboBoxCommonDisplay.DisplayMember = comboBoxDisplay_4.DisplayMember;
                    comboBoxCommonDisplay.SelectedIndex = comboBoxDisplay_4.SelectedIndex;
                    break;
            }
            // The panel is placed vertically at mousePos.Y and centred over the chart. Example:
            // with a chart 800 wide and a panel 300 wide, Left = 400 - 150 = 250.
            customizeOpen = true;
            panelCustomize.Top = mousePos.Y;
            panelCustomize.Left = topChart.Width / 2 - panelCustomize.Width / 2;
            panelCustomize.Visible = true;
            panelCustomize.BringToFront();
        }
        /// <summary>
        /// Reverses the swap done for lastNumberOfClickedPanel. The line's box returns to the spot
        /// groupBoxCommon occupied, and groupBoxCommon goes back into the panel at (3, 2).
        /// Resetting the field to -1 makes a second call fall through the switch without moving
        /// anything.
        /// </summary>
        private void ReturnOridginalBack()
        {
            Point mousePosFac = new Point(3, 2);
            Point mousePosPoint = Point.Empty;
            switch (lastNumberOfClickedPanel)
            {
                case 1:
                    // The location is read before any control is moved, because groupBoxCommon is
                    // about to leave facadePanelControl.
                    mousePosPoint = groupBoxCommon.Location;
                    if (panelCustomize.Contains(groupBox1) && facadePanelControl.Contains(groupBoxCommon))
                    {
                        panelCustomize.Controls.Remove(groupBox1);
                        facadePanelControl.Controls.Remove(groupBoxCommon);
                        panelCustomize.Controls.Add(groupBoxCommon);
                        groupBoxCommon.Location = mousePosFac;
                        facadePanelControl.Controls.Add(groupBox1);
                        groupBox1.Location = mousePosPoint;
                    }
                    break;
                case 2:
                    mousePosPoint = groupBoxCommon.Location;
                    if (panelCustomize.Contains(groupBox2) && facadePanelControl.Contains(groupBoxCommon))
                    {
                        panelCustomize.Controls.Remove(groupBox2);
                        facadePanelControl.Controls.Remove(groupBoxCommon);
                        panelCustomize.Controls.Add(groupBoxCommon);
                        groupBoxCommon.Location = mousePosFac;
                        facadePanelControl.Controls.Add(groupBox2);
                        groupBox2.Location = mousePosPoint;
                    }
                    break;
                case 3:
                    mousePosPoint = groupBoxCommon.Location;
                    if (panelCustomize.Contains(groupBox3) && facadePanelControl.Contains(groupBoxCommon))
                    {
                        panelCustomize.Controls.Remove(groupBox3);
                        facadePanelControl.Controls.Remove(groupBoxCommon);
                        panelCustomize.Controls.Add(groupBoxCommon);
                        groupBoxCommon.Location = mousePosFac;
                        facadePanelControl.Controls.Add(groupBox3);
                        groupBox3.Location = mousePosPoint;
                    }
                    break;
                case 4:
                    mousePosPoint = groupBoxCommon.Location;
                    if (panelCustomize.Contains(groupBox4) && facadePanelControl.Contains(groupBoxCommon))
                    {
                        panelCustomize.Controls.Remove(groupBox4);
                        facadePanelControl.Controls.Remove(groupBoxCommon);
                        panelCustomize.Controls.Add(groupBoxCommon);
                        groupBoxCommon.Location = mousePosFac;
                        facadePanelControl.Controls.Add(groupBox4);
                        groupBox4.Location = mousePosPoint;
                    }
                    break;
            }
            lastNumberOfClickedPanel = -1;
        }
        /// <summary>
        /// Close delegates to the shared teardown, so hiding the panel and restoring the group box
        /// happen in one place.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            ClearCustomizeWork();
        }
        /// <summary>
        /// Does nothing unless the panel is open. Otherwise it hides the panel and sends it back,
        /// then restores the swapped group box and clears the open flag, so a later customize click
        /// starts from the home layout.
        /// </summary>
        private void ClearCustomizeWork()
        {
            if (customizeOpen)
            {
                panelCustomize.Visible = false;
                panelCustomize.SendToBack();
                ReturnOridginalBack();
                customizeOpen = false;
                lastNumberOfClickedPanel = -1;
            }
        }

        /// <summary>
        /// Applies the menu item's checked state to the axis of the clicked line: the left axis for
        /// panel 1, axis1 to axis3 for panels 2 to 4. Panels outside 1 to 4 change no axis, but the
        /// scale save and restore below still run with that number.
        /// </summary>
        private void invertedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool inv = invertedToolStripMenuItem.Checked;
            switch (numberOfClickedPanel)
            {
                case 1:
                    this.topChart.Axes.Left.Inverted = inv;
                    if (whoI == whoIam.partOfCustomView)
                    {
                        chartWasChanged = true;
                    }
                    break;
                case 2:
                    this.axis1.Inverted = inv;
                    if (whoI == whoIam.partOfCustomView)
                    {
                        chartWasChanged = true;
                    }
                    break;
                case 3:
                    this.axis2.Inverted = inv;
                    if (whoI == whoIam.partOfCustomView)
                    {
                        chartWasChanged = true;
                    }
                    break;
                case 4:
                    this.axis3.Inverted = inv;
                    if (whoI == whoIam.partOfCustomView)
                    {
                        chartWasChanged = true;
                    }
                    break;
            }
            // The scale state is saved right after inversion and then restored for the same panel,
            // so the stored state and the chart both reflect the new orientation.
            SaveScaleState(numberOfClickedPanel);
            RestoreScaleState(numberOfClickedPanel);

            // When a temporary state path is set, the whole description is written out after each
            // inversion.
            if (pathToTempSavingState != null)
            {
                BuildDescriptionAndSave(pathToTempSavingState);
            }
        }
		#endregion
	}
}
