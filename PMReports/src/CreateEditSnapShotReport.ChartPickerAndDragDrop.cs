/*
 * Handles the chart picker, legend, column-drag and benchmark-list events of the snapshot report
 * editor. Selecting an explorer-bar item stores its ChartItem and long name, and these enable or
 * disable the add and remove chart buttons. Double-clicking an item places that chart in the left
 * or right slot. The sector, asset and core radio buttons filter which chart items are shown, and
 * a hidden item that was selected is deselected. Column 0 of the report-column sheet is kept in
 * place, and checked benchmarks are moved up to sit together at the top of their list.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Xml.XPath;
using System.Xml.Schema;


namespace PMReports
{
    public partial class CreateEditSnapShotReport : CreateEditBaseReport
    {

        void chartOptions_PaletteChanged(object sender, EventArgs arg)
        {
            // The new palette is pushed to the shared chart scheme, and only the charts already
            // shown are redrawn so they pick up the new colors.
            ReportChartSS.ColorShema = chartOptions.ColorPalette;
            if (reportChart1.Visible)
                ShowChart(reportChart1, lblChart1);
            if (reportChart2.Visible)
                ShowChart(reportChart2, lblChart2);
        }
                  
        void ueCharts_ItemDoubleClick(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
        {
            // With no chart item selected there is nothing to add.
            if (ChartItemName == "")
                return;
            bool rc = true;
            // If the first chart is not shown, rc stays true and the chart goes to the left slot
            // without asking; otherwise the user picks a slot, and cancelling the dialog adds
            // nothing.
            if(reportChart1.Visible)
            {
                SelectChartPosition f = new SelectChartPosition("Add/Change Chart", false, reportChart1.Visible);
                if (f.ShowDialog() != DialogResult.OK) return;
                rc = f.LeftChart;
            }
            AddLeftOrRightChart(rc);
        }
        private void ueCharts_GroupCollapsing(object sender, Infragistics.Win.UltraWinExplorerBar.CancelableGroupEventArgs e)
        {
            // Every collapse is cancelled, so all chart groups stay expanded.
            e.Cancel = true;
        }
        void ueCharts_ActiveItemChanged(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
        {
            // Null event args count as a cleared selection.
            if (e != null)
                ActiveItemChanged(e.Item);
            else
                ActiveItemChanged(null);
        }

        void ActiveItemChanged(Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ueItm)
        {
            if (ueItm != null)
            {
                ueCharts.CheckedItem = ueItm;
                ChartItemObj = (ChartItem)ueItm.Tag;
                ChartItemName = ChartItemObj.LongName;
            }
            else
            {
                ueCharts.CheckedItem = null;
                ChartItemObj = null;
                ChartItemName = "";
            }
            cmdPlusChart.Enabled = ChartItemName != "";
            // The second add button needs a chart item selected and a chart already in the first
            // slot, so charts fill the left slot first.
            cmdPlusChart2.Enabled = ChartItemName != "" && reportChart1.ChartTag != null;
            cmdMinusChart.Enabled = reportChart1.ChartTag != null;
            cmdMinusChart2.Enabled = reportChart2.ChartTag != null;
        }

        void rbSector_CheckedChanged(object sender, EventArgs e)
        {
            HideCharts();
        }

        void rbAsset_CheckedChanged(object sender, EventArgs e)
        {
            HideCharts();
        }

        private void HideCharts()
        {
            ChartItem chrt;
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroupsCollection grps = ueCharts.Groups;
            foreach (Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup grp in grps)
                foreach (Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem itm in grp.Items)
                {
                    if (itm.Tag == null) continue;
                    chrt = (ChartItem)itm.Tag;
                    // An item is hidden when it lacks the flag for the checked radio button; the
                    // core filter applies only while rbCore is enabled.
                    if (itm.Tag == null || rbSector.Checked && !chrt.Sector || rbCore.Enabled && rbCore.Checked && !chrt.Core || rbAsset.Checked && !chrt.Asset)
                    {
                        // If the hidden item was the selected one, the selection is cleared so the
                        // buttons do not act on a chart that can no longer be seen.
                        if (itm.Checked)
                        {
                            ueCharts.CheckedItem = null;
                            ActiveItemChanged(null);
                        }
                        itm.Visible = false; continue;
                    }
                    itm.Visible = true;
                }
        }
        
        private bool ShowHideLegend(ChartItem chrt, int nChart)
        {
            // The legend checkbox is hidden and no legend is drawn when there is no chart, for
            // one-color bar charts, and for comparison, diff or core charts; otherwise the method
            // returns the checkbox state.
            if (chrt == null || chartOptions.OneColorBar && chrt.Bar || chrt.Comparison || chrt.Diff || chrt.Core)
            {
                if (nChart == 1)
                    chkLegend.Visible = chkLegend.Enabled = false;
                else
                    chkLegend2.Visible = chkLegend2.Enabled = false;
                return false;
            }
            if (nChart == 1)
            {
                chkLegend.Visible = chkLegend.Enabled = true;
                return chkLegend.Checked;
            }
            chkLegend2.Visible = chkLegend2.Enabled = true;
            return chkLegend2.Checked;

        }
        
        #region Drag and Drop
        internal void ReportColumnWidth(int nCol, float fWidth)
        {
            // Widths for columns past the sheet's column count are ignored; the width is stored in
            // the header cell's Tag.
            if (nCol < shtReportColumns.ColumnCount)
                shtReportColumns.ColumnHeader.Cells[0, nCol].Tag = fWidth;
        }
        private void CreateEditSnapShotReport_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                // Each time the form becomes visible, the last column is selected and the buttons
                // are updated to match it.
                SetSelection(shtReportColumns.ColumnCount - 1);
                EnableDisableButtons(GetSelectedColumn());
            }
        }
        private void sprReportColumns_ColumnDragMove(object sender, DragMoveEventArgs e)
        {
            // Column 0 itself cannot be dragged.
            if (e.Index == 0)
                e.Cancel = true;           
        }
        #endregion
        private void sprReportColumns_ColumnDragMoveCompleted(object sender, DragMoveCompletedEventArgs e)
        {
            // If another column was dropped into slot 0, the column now at index 0 is moved back
            // to where the dragged column came from.
            if (e.ToIndex == 0 && e.FromIndex > 0)
            {
                var o = sprReportColumns.ActiveSheet;
                o.MoveColumn(0, e.FromIndex, true);
            }
        }

        private void cmbAssetType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The top-by combo shows only in top mode when the chosen asset type is the
            // DORVERA_STOCK descriptor.
            if (rbTop.Checked)
                cmbTopBy.Visible = (TypeDescr)cmbAssetType.SelectedItem == GroupBy.DORVERA_STOCK;
            else
                cmbTopBy.Visible = false;
            this.TopItem(false);
        }

        private void cmbGroupBy_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Choosing a grouping switches the report to organize mode.
            rbOrganize.Checked = true;
            EnableGroupFormating();
        }

        private void chkLegend_CheckedChanged(object sender, System.EventArgs e)
        {
            RedrawChartLegend(1);
        }

        private void chkLegend2_CheckedChanged(object sender, System.EventArgs e)
        {
            RedrawChartLegend(2);
        }
        private void chlAddBench_Click(object sender, EventArgs e)
        {

        }
        private void chlAddBench_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the new state applies, so this count leaves out the item
            // being changed.
            int ncnt = chlAddBench.CheckedItems.Count;
            // An item carrying the "$$$" mark comes from the SetItemChecked call below: the mark
            // is removed, and the check goes through unchanged.
            if (chlAddBench.Items[e.Index].ToString().StartsWith("$$$"))
            {
                ((PortfolioDataBase)chlAddBench.Items[e.Index]).IndexName = chlAddBench.Items[e.Index].ToString().Substring(3);
                chlAddBench.SelectedIndex = e.Index;
                chlAddBench.TopIndex = 0;
                return;
            }
            bool bcheck = e.NewValue == CheckState.Checked;
            var o = (PortfolioDataBase)chlAddBench.Items[e.Index];
            // Checked items are kept at the top. Checking moves the item just below the checked
            // block, and unchecking moves it to the block's last slot. For example, with 2 items
            // checked, checking the item at index 5 gives ncol 2.
            int ncol = bcheck ? ncnt : ncnt - 1;
            // If the item is already in the right position, the change applies as normal.
            if (ncol == e.Index) return;
            if (bcheck)
                o.IndexName = "$$$" + o.IndexName;
            // The pending change is undone because the item is removed and inserted again, and any
            // check is set afresh afterward.
            e.NewValue = e.CurrentValue;
            chlAddBench.Items.RemoveAt(e.Index);
            chlAddBench.Items.Insert(ncol, o);
            if (bcheck)
                chlAddBench.SetItemChecked(ncol, true);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer components are disposed only on an explicit Dispose call, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
