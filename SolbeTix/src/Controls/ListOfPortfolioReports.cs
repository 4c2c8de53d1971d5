/*
 * Shows a spreadsheet list of report groups, sub-groups and reports, with collapse and expand
 * toggles, edit and delete icons per report row, and a search bar. Rows are added one at a time by
 * the three Prepare methods, and each returns the new row index for the caller to fill. Every
 * toggle walks downward from a header row to the next boundary row, so rows must be appended in
 * display order, each under its group or sub-group. Row kinds are told apart only by the column
 * span of the first cell: 7 for a group, 1 for a sub-group and 3 for a report. Tags of "-" (open)
 * and "+" (closed) on the row header, the sub-group toggle cell, the ± column header and
 * labelExCol hold the expand state, and the click handlers keep them in step. Edit and delete
 * clicks make the clicked cell active before calling manager.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using SolbeTix.GUI;
using SolbeTix.Management;

namespace SolbeTix.Controls
{
    public partial class ListOfPortfolioReports : UserControl
    {
        /// <summary>
        /// Runs the designer setup first, then applies its own starting state: one row-header
        /// column, the ± column header marked open, tooltips registered but inactive, and search
        /// set to Report Name.
        /// </summary>
        public ListOfPortfolioReports()
        {
            InitializeComponent();

            #region spreadPortfolios properties

            // The single row-header column holds each group's toggle icon. Its 22-pixel width
            // matches the corner panel that carries labelExCol.
            fpSpread1.Sheets[0].RowHeader.ColumnCount = 1;
            fpSpread1.Sheets[0].RowHeader.Columns[0].Width = 22f;

            fpSpread1.Sheets[0].ColumnHeader.RowCount = 1;
            fpSpread1.Sheets[0].ColumnHeader.Cells[0, 1].Font = new Font("Arial Black", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            fpSpread1.Sheets[0].ColumnHeader.Cells[0, 1].ForeColor = Color.SteelBlue;
            // A "-" tag means sub-groups are open. ExpandColapsAllSubGroups reads this tag on a
            // header click, and ExpandCollapseAllGroups rewrites it.
            fpSpread1.Sheets[0].ColumnHeader.Cells[0, 1].Tag = "-";
            fpSpread1.Sheets[0].ColumnHeader.Cells[0, 1].HorizontalAlignment = CellHorizontalAlignment.Center;
            fpSpread1.Sheets[0].ColumnHeader.Cells[0, 1].VerticalAlignment = CellVerticalAlignment.Bottom;


            panelButtom.Visible = false;

            #endregion

            // The corner panel takes row 0's height so that labelExCol covers the sheet corner;
            // with the designer's 20-pixel rows that is 20.
            panelPadHeaders.Height = (int)fpSpread1.Sheets[0].RowHeader.Rows[0].Height;
            panelPadHeaders.Left = 0;
            panelPadHeaders.Top = 0;

            // Saved so that MouseMove can put the normal pointer back after showing a hand over an
            // icon cell.
            defaultCursor = fpSpread1.GetCursor(CursorType.Normal);

            // All three tooltips are attached to the whole spread control, so which text appears
            // depends only on which one MouseMove makes active.
            toolTipDeleteReport.SetToolTip(fpSpread1, "Delete Report");
            toolTipDeleteSubGroup.SetToolTip(fpSpread1, "Delete Sub Group");
            toolTipView.SetToolTip(fpSpread1, "View/Edit Report...");

            toolTipDeleteReport.Active = false;
            toolTipView.Active = false;

            // Index 1 searches the Report Name column. The combo box handler runs on this change
            // and resets the search state.
            comboBoxTypeOfSearch.SelectedIndex = 1;
            textBoxSearch.Text = String.Empty;
        }

        /// <summary>
        /// Dispatches a left click by where it landed. The ± column header toggles all sub-groups,
        /// a group's row-header icon toggles that group, and a sub-group's toggle cell toggles that
        /// sub-group. The delete and edit columns pass the clicked row to manager. The first three
        /// checks are separate ifs, so a single click can pass more than one of them.
        /// </summary>
        public void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            // Right clicks never toggle rows and never start an edit or delete.
            if (e.Button == MouseButtons.Right)
                return;
            if (e.Column == colSubGroupExpand && e.ColumnHeader)
            {
                ExpandColapsAllSubGroups(e.Row, e.Column);
            }

            // Only the row-header cell of a group row (group-name cell spanning 7) acts as a group
            // toggle. Clicks on the row headers of sub-group or report rows fall through.
            if (e.Column == 0 && e.RowHeader && fpSpread1.Sheets[0].Cells[e.Row, colGroupName].ColumnSpan == ColumnSpanForGroup) 
            {
                fpSpread1.SuspendLayout();

                // Each toggle switches the sheet to Normal mode for its changes and back to
                // RowMode at the end. SuspendLayout and ResumeLayout wrap the work so the rows are
                // laid out once.
                fpSpread1.Sheets[0].OperationMode = OperationMode.Normal;
                // Tag "-" means the group is open. It is closed by showing the expand icon (image
                // 6) and hiding every following row up to the next group row.
                if ((string)(fpSpread1.Sheets[0].RowHeader.Cells[e.Row, 0].Tag) == "-")
                {
                    fpSpread1.Sheets[0].RowHeader.Cells[e.Row, 0].Value = (object)imageListForPortfolioReports.Images[6];
                    fpSpread1.Sheets[0].RowHeader.Cells[e.Row, 0].Tag = (object)"+";
                    for (int i = (e.Row + 1); i < fpSpread1.Sheets[0].RowCount; i++)
                    {
                        if (fpSpread1.Sheets[0].Cells[i, colGroupName].ColumnSpan == ColumnSpanForGroup) // is new group
                            break;

                        // Sub-group toggles inside the group are set to closed as well, so their
                        // icons and tags match the hidden rows.
                        if (fpSpread1.Sheets[0].Cells[i, colSubGroupExpand - 1].ColumnSpan == ColumnPreSpanForSubGroupExpand) // if SubGoup
                        {
                            fpSpread1.Sheets[0].Cells[i, colSubGroupExpand].Value = (object)imageListForPortfolioReports.Images[6];
                            fpSpread1.Sheets[0].Cells[i, colSubGroupExpand].Tag = (object)"+";
                        }
                        fpSpread1.Sheets[0].Rows[i].Visible = false;
                    }
                }
                else
                    if ((string)(fpSpread1.Sheets[0].RowHeader.Cells[e.Row, 0].Tag) == "+")
                    {
                        // Reopening shows every row of the group and marks each sub-group open,
                        // even one that was closed before the group was.
                        fpSpread1.Sheets[0].RowHeader.Cells[e.Row, 0].Value = (object)imageListForPortfolioReports.Images[5];
                        fpSpread1.Sheets[0].RowHeader.Cells[e.Row, 0].Tag = (object)"-";
                        for (int i = (e.Row + 1); i < fpSpread1.Sheets[0].RowCount; i++)
                        {
                            if (fpSpread1.Sheets[0].Cells[i, colGroupName].ColumnSpan == ColumnSpanForGroup) // is new group
                                break;

                            if (fpSpread1.Sheets[0].Cells[i, colSubGroupExpand - 1].ColumnSpan == ColumnPreSpanForSubGroupExpand) // if SubGoup
                            {
                                fpSpread1.Sheets[0].Cells[i, colSubGroupExpand].Value = (object)imageListForPortfolioReports.Images[5];
                                fpSpread1.Sheets[0].Cells[i, colSubGroupExpand].Tag = (object)"-";
                            }
                            fpSpread1.Sheets[0].Rows[i].Visible = true;
                        }

                    }

                // The overall state is recomputed from the row-header tags: any "-" means at least
                // one group is open. Rows whose header tag is not "-" do not count.
                AllGroupsAreClosed = true;
                for (int i = 0; i < fpSpread1.Sheets[0].RowCount; i++)
                {
                    if ((string)(fpSpread1.Sheets[0].RowHeader.Cells[i, 0].Tag) == "-")
                    {
                        AllGroupsAreClosed = false;
                        break;
                    }
                }

                // labelExCol's tag decides what its next click does: "+" makes
                // ExpandCollapseAllGroups open everything, and "-" closes everything.
                if (AllGroupsAreClosed)
                    labelExCol.Tag = "+";
                else
                    labelExCol.Tag = "-";

                fpSpread1.ResumeLayout(true);
                fpSpread1.Sheets[0].OperationMode = OperationMode.RowMode;
            }

            // A sub-group toggle is a click in column 1 of a non-header row whose first column
            // spans 1, which is the mark PrepareSpreadRowForSubGroup leaves.
            if (!e.RowHeader && e.Column == colSubGroupExpand && fpSpread1.Sheets[0].Cells[e.Row, 0].ColumnSpan == ColumnPreSpanForSubGroupExpand) 
            {
                fpSpread1.SuspendLayout();

                fpSpread1.Sheets[0].OperationMode = OperationMode.Normal;
                // Closing hides the report rows under the sub-group, whose first column spans 3,
                // and leaves the sub-group row itself visible.
                if ((string)(fpSpread1.Sheets[0].Cells[e.Row, colSubGroupExpand].Tag) == "-")
                {
                    fpSpread1.Sheets[0].Cells[e.Row, colSubGroupExpand].Value = (object)imageListForPortfolioReports.Images[6];
                    fpSpread1.Sheets[0].Cells[e.Row, colSubGroupExpand].Tag = (object)"+";
                    for (int i = (e.Row + 1); i < fpSpread1.Sheets[0].RowCount; i++)
                    {
                        // A subgroup collapse or expand runs until the next row whose column 0
                        // spans 1 or the group span.
                        if (fpSpread1.Sheets[0].Cells[i, colGroupName].ColumnSpan == ColumnPreSpanForSubGroupExpand || fpSpread1.Sheets[0].Cells[i, colGroupName].ColumnSpan == ColumnSpanForGroup) // if its new subGoup or Group exit
                            break;

                        fpSpread1.Sheets[0].Rows[i].Visible = false;
                    }
                }
                else
                    if ((string)(fpSpread1.Sheets[0].Cells[e.Row, colSubGroupExpand].Tag) == "+")
                    {
                        // Opening shows the same run of rows again and swaps the icon back to
                        // collapse (image 5).
                        fpSpread1.Sheets[0].Cells[e.Row, colSubGroupExpand].Value = (object)imageListForPortfolioReports.Images[5];
                        fpSpread1.Sheets[0].Cells[e.Row, colSubGroupExpand].Tag = (object)"-";
                        for (int i = (e.Row + 1); i < fpSpread1.Sheets[0].RowCount; i++)
                        {
                            if (fpSpread1.Sheets[0].Cells[i, colGroupName].ColumnSpan == ColumnPreSpanForSubGroupExpand || fpSpread1.Sheets[0].Cells[i, colGroupName].ColumnSpan == ColumnSpanForGroup) // if its new subGoup or Group exit
                                break;

                            fpSpread1.Sheets[0].Rows[i].Visible = true;
                        }
                    }
                fpSpread1.ResumeLayout(true);
                fpSpread1.Sheets[0].OperationMode = OperationMode.RowMode;
            }

            // The delete column reacts only where a cell type was set, which
            // PrepareSpreadRowForReport does unless noDelete is true. Clicks on cells with no cell
            // type are ignored.
            if (e.Column == colDeleteSubGroupOrReport && !e.ColumnHeader)
            {
                if (fpSpread1.Sheets[0].Cells[e.Row, e.Column].CellType != null)
                {
                    fpSpread1.Sheets[0].OperationMode = OperationMode.RowMode;
                    // The clicked cell is made active first, so the active row is the clicked row
                    // when manager.DeleteReport runs.
                    fpSpread1.Sheets[0].SetActiveCell(e.Row, e.Column, false);
                                        
                    // Rows whose group-name cell spans 7 are skipped here.
                    if (fpSpread1.Sheets[0].Cells[e.Row, colGroupName].ColumnSpan != ColumnSpanForGroup) // Not Delete Group                    
                    {
                        manager.DeleteReport();
                    }

                }
            }
            else
                if (e.Column == colEditReport && !e.ColumnHeader)
                {
                    // Any non-header click in the edit column makes that row active and opens it
                    // with manager.EditViewReport, whatever kind of row it is.
                    fpSpread1.Sheets[0].OperationMode = OperationMode.RowMode;
                    fpSpread1.Sheets[0].SetActiveCell(e.Row, e.Column, false);

                    manager.EditViewReport();
                }
                else
                    fpSpread1.Sheets[0].OperationMode = OperationMode.RowMode;
        }

        /// <summary>
        /// Handles a click on the ± column header. When its tag is "-", every sub-group is closed
        /// in place: their report rows are hidden, and group and sub-group rows stay visible. When
        /// the tag is "+", the work passes to ExpandCollapseAllGroups, which opens everything and
        /// sets this header tag back to "-".
        /// </summary>
        public void ExpandColapsAllSubGroups(int eRow, int eColumn)
        {
            if ((string)(fpSpread1.Sheets[0].ColumnHeader.Cells[eRow, eColumn].Tag) == "-")
            {
                fpSpread1.SuspendLayout();
                fpSpread1.Sheets[0].OperationMode = OperationMode.Normal;
                fpSpread1.Sheets[0].ColumnHeader.Cells[eRow, eColumn].Tag = "+";

                // Example with rows G0, S1, R2, R3, S4, R5: the loop finds S1 and hides 2 and 3.
                // It stops at 4 and steps back to 3, the outer increment lands on S4, and row 5 is
                // hidden.
                for (int i = 0; i < fpSpread1.Sheets[0].RowCount; i++)
                {
                    if (fpSpread1.Sheets[0].Cells[i, colSubGroupExpand - 1].ColumnSpan == ColumnPreSpanForSubGroupExpand)
                    {
                        fpSpread1.Sheets[0].Cells[i, colSubGroupExpand].Value = (object)imageListForPortfolioReports.Images[6];
                        fpSpread1.Sheets[0].Cells[i, colSubGroupExpand].Tag = (object)"+";

                        // Moves past the sub-group row itself before hiding the rows under it.
                        i++;
                        for (; i < fpSpread1.Sheets[0].RowCount; i++)
                        {
                            // At the next sub-group or group row, i steps back one so the outer
                            // loop's increment lands on that row and handles it.
                            if (fpSpread1.Sheets[0].Cells[i, colSubGroupExpand - 1].ColumnSpan == ColumnPreSpanForSubGroupExpand || fpSpread1.Sheets[0].Cells[i, colGroupName].ColumnSpan == ColumnSpanForGroup) // if its new subGoup or Group exit
                            { i--; break; }
                            fpSpread1.Sheets[0].Rows[i].Visible = false;
                        }
                    }
                }

                fpSpread1.ResumeLayout(true);
                fpSpread1.Sheets[0].OperationMode = OperationMode.RowMode;
            }
            else
                if ((string)(fpSpread1.Sheets[0].ColumnHeader.Cells[eRow, eColumn].Tag) == "+")
                {
                    // Forcing labelExCol to "+" makes ExpandCollapseAllGroups take its
                    // open-everything branch, even when some groups are already open.
                    labelExCol.Tag = "+";
                    ExpandCollapseAllGroups();
                }
        }

        /// <summary>
        /// Removes the sort arrow from every column header; cell order and values are left
        /// unchanged.
        /// </summary>
        public void ClearHeaders()
        {
            fpSpread1.SuspendLayout();
            for (int i = 0; i < fpSpread1.Sheets[0].Columns.Count; i++)
            {
                fpSpread1.Sheets[0].Columns[i].SortIndicator = SortIndicator.None;
            }
            fpSpread1.ResumeLayout(true);
        }

        /// <summary>
        /// Sets the pointer and picks the active tooltip for the cell under the mouse: a hand over
        /// usable edit and delete icons, the saved normal cursor elsewhere. When the pointer is
        /// over no cell, the row or column is -1 and the current cursor and tooltips are kept.
        /// </summary>
        private void fpSpread1_MouseMove(object sender, MouseEventArgs e)
        {
            // The sub-group tooltip is switched off on every move, and nothing in this handler
            // turns it back on.
            toolTipSubGroup.Active = false;
            int col = 0, row = 0;
            // Looks up the cell under the pointer in viewport row 0, column 0.
            CellRange cr = fpSpread1.GetCellFromPixel(0, 0, e.X, e.Y);
            col = cr.Column; row = cr.Row;
            if (row != -1 && col != -1)
            {                    
                if (col == colEditReport || col == colDeleteSubGroupOrReport)
                {
                    if (col == colDeleteSubGroupOrReport)
                    {
                        if (fpSpread1.Sheets[0].Cells[row, col].CellType != null)
                        {
                            fpSpread1.SetCursor(CursorType.Normal, Cursors.Hand);

                            // A sub-group row whose name spans 4 columns gets the hand but no
                            // tooltip. A report row (first column spanning 3) gets the delete
                            // report tooltip.
                            if (fpSpread1.Sheets[0].Cells[row, colGroupNameTwo].ColumnSpan == ColumnSpanForSubGroup)
                            {
                                toolTipDeleteReport.Active = false;
                                toolTipDeleteSubGroup.Active = false;
                            }
                            else
                                if (fpSpread1.Sheets[0].Cells[row, colGroupName].ColumnSpan == ColumnsPreSpanForEditReport)
                                {
                                    toolTipDeleteReport.Active = true;
                                    toolTipDeleteSubGroup.Active = false;
                                }
                                else
                                {
                                    toolTipDeleteReport.Active = false;
                                    toolTipDeleteSubGroup.Active = false;
                                }

                        }
                        else
                            fpSpread1.SetCursor(CursorType.Normal, defaultCursor);

                        // The view tooltip is turned off over the delete column in every branch.
                        toolTipView.Active = false;
                        return;
                    }
                    else
                        if (col == colEditReport && fpSpread1.Sheets[0].Cells[row, colGroupName].ColumnSpan == ColumnsPreSpanForEditReport)
                        {
                            // Only report rows (first column spanning 3) get the hand and the view
                            // tooltip. Over the edit column of any other row, this handler changes
                            // nothing and leaves the previous cursor and tooltips.
                            fpSpread1.SetCursor(CursorType.Normal, Cursors.Hand);

                            toolTipView.Active = true;
                            toolTipDeleteReport.Active = false;
                            toolTipDeleteSubGroup.Active = false;
                            return;
                        }
                }
                else
                {
                    // Any other column restores the saved cursor and hides all three tooltips.
                    fpSpread1.SetCursor(CursorType.Normal, defaultCursor);
                    toolTipDeleteReport.Active = false;
                    toolTipDeleteSubGroup.Active = false;
                    toolTipView.Active = false;
                }
            }
        }

        /// <summary>
        /// Both draw handlers hand the painting to CommonFunctions.DrawToolTip. The designer turns
        /// on OwnerDraw for every tooltip, which is why these handlers are raised.
        /// </summary>
        private void toolTipView_Draw(object sender, DrawToolTipEventArgs e)
        {
            CommonFunctions.DrawToolTip(e);
        }
        private void toolTipDelete_Draw(object sender, DrawToolTipEventArgs e)
        {
            CommonFunctions.DrawToolTip(e);
        }

        /// <summary>
        /// Makes the row under the pointer the active row when a button goes down. A press outside
        /// any cell only puts the sheet back in RowMode.
        /// </summary>
        private void fpSpread1_MouseDown(object sender, MouseEventArgs e)
        {
            CellRange cr = fpSpread1.GetCellFromPixel(0, 0, e.X, e.Y);
            // A null range or a count of -1 is treated as a press outside the cells.
            if (cr == null || cr.ColumnCount == -1 || cr.RowCount == -1)
            {
                fpSpread1.Sheets[0].OperationMode = OperationMode.RowMode;
                return;
            }
            
            fpSpread1.Sheets[0].ActiveRowIndex = cr.Row;
        }

        #region Preparation of Spread Rows Functions 
        /// <summary>
        /// Appends a group row and returns its index. The group-name cell spans all 7 columns and
        /// holds the name as both value and tag. The row header gets the collapse icon (image 5)
        /// with tag "-", so the group starts open.
        /// </summary>
        public int PrepareSpreadRowForGroup(Color backGround, string currentGroupName)
        {
            int columnIndex = 0;
            int newRowindex = -1;

            fpSpread1.Sheets[0].RowCount += 1;
            // The control grows 20 pixels per appended row while it still fits inside its parent.
            // Example: a 374-pixel control in a 417-pixel parent grows to 394, then 414, then
            // stays there because 434 is not below 417.
            if (fpSpread1.Height + 20 < fpSpread1.Parent.Height)
                fpSpread1.Height += 20;
            newRowindex = fpSpread1.Sheets[0].RowCount - 1;
            fpSpread1.Sheets[0].Rows[newRowindex].Height = 20f;
            for (columnIndex = 0; columnIndex < fpSpread1.Sheets[0].ColumnCount; columnIndex++)
            {
                fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].VerticalAlignment = CellVerticalAlignment.Center;

                if (columnIndex == colGroupName)
                {
                    // A span of 7 on this cell is the group-row mark that every toggle and click
                    // check looks for.
                    fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].ColumnSpan = ColumnSpanForGroup;
                    fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].CellType = new GeneralCellType();
                    fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].Font = new Font("Arial", 9.00f, FontStyle.Regular);
                    fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].HorizontalAlignment = CellHorizontalAlignment.Left;
                    fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].Value = currentGroupName;
                    fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].Tag = currentGroupName;

                }

                // Background and black text go on every cell, including the cells hidden under the
                // span.
                fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].BackColor = backGround;
                fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].ForeColor = Color.Black;
            }

            ImageCellType imageCell = new ImageCellType();
            imageCell.Style = FarPoint.Win.RenderStyle.Normal;           
            fpSpread1.Sheets[0].RowHeader.Cells[newRowindex, 0].CellType = imageCell;
            fpSpread1.Sheets[0].RowHeader.Cells[newRowindex, 0].HorizontalAlignment = CellHorizontalAlignment.Center;
            fpSpread1.Sheets[0].RowHeader.Cells[newRowindex, 0].VerticalAlignment = CellVerticalAlignment.Center;
            fpSpread1.Sheets[0].RowHeader.Cells[newRowindex, 0].Value = (object)imageListForPortfolioReports.Images[5];
            fpSpread1.Sheets[0].RowHeader.Cells[newRowindex, 0].Tag = (object)"-";

            return newRowindex;
        }

        /// <summary>
        /// Appends a sub-group row and returns its index. Its first column spans 1 and stays empty,
        /// which marks the row as a sub-group. Column 1 holds the open toggle (image 5, tag "-").
        /// Column 2 holds the name across 4 columns, or across 5 when noDelete is true.
        /// </summary>
        public int PrepareSpreadRowForSubGroup(Color backGround, string currentSubGroupName, string currentGroupName, string guidOfSubGroup, bool noDelete)
        {
            int columnIndex = 0;
            int newRowindex = -1;

            fpSpread1.Sheets[0].RowCount += 1;
            if (fpSpread1.Height + 20 < fpSpread1.Parent.Height)
                fpSpread1.Height += 20;
            newRowindex = fpSpread1.Sheets[0].RowCount - 1;
            fpSpread1.Sheets[0].Rows[newRowindex].Height = 20f;
            for (columnIndex = 0; columnIndex < fpSpread1.Sheets[0].ColumnCount; columnIndex++)
            {

                fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].VerticalAlignment = CellVerticalAlignment.Center;
                if (columnIndex == colGroupName)
                {
                    fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].ColumnSpan = 1;
                    fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].CellType = new GeneralCellType();
                    fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].Font = new Font("Arial", 9.00f, FontStyle.Regular);
                    fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].HorizontalAlignment = CellHorizontalAlignment.Left;
                    fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].Value = (object)string.Empty;

                    // The group name is stored in the edit column's tag. Later passes of the loop
                    // over that column set only the value and font, so the tag survives.
                    fpSpread1.Sheets[0].Cells[newRowindex, colEditReport].Tag = currentGroupName;

                }
                else
                    if (columnIndex == colGroupNameTwo)
                    {
                        if (!noDelete)
                        {
                            fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].ColumnSpan = ColumnSpanForSubGroup;
                        }
                        else
                        {
                            // With noDelete the name spans columns 2 to 6 and covers the delete
                            // column as well.
                            fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].ColumnSpan = ColumnSpanForSubGroup + 1;
                            
                        }
                        fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].CellType = new GeneralCellType();
                        fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].Font = new Font("Arial", 9.00f, FontStyle.Regular);
                        fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].HorizontalAlignment = CellHorizontalAlignment.Left;
                        fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].Value = currentSubGroupName;
                        // The guid goes into the description cell, which the name span covers, so
                        // it is stored but not displayed.
                        fpSpread1.Sheets[0].Cells[newRowindex, colDescription].Tag = guidOfSubGroup;
                    }
                    else
                        if (columnIndex == colSubGroupExpand)
                        {
                            // Column 1 keeps a span of 1 and gets the image toggle that CellClick
                            // checks on sub-group rows.
                            fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].ColumnSpan = 1;
                            ImageCellType imageCell = new ImageCellType();                            
                            imageCell.Style = FarPoint.Win.RenderStyle.Normal;
                            fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].CellType = imageCell;
                            fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].HorizontalAlignment = CellHorizontalAlignment.Right;
                            fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].VerticalAlignment = CellVerticalAlignment.Center;
                            fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].Value = (object) imageListForPortfolioReports.Images[5];
                            fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].Tag = (object)"-";
                        }
                        else
                        {
                            fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].Font = new Font("Arial", 8.25f);
                            fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].HorizontalAlignment = CellHorizontalAlignment.Left;
                            fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].Value = (object)string.Empty;
                        }
                fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].BackColor = backGround;
                fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].ForeColor = Color.Black;
            }

            return newRowindex;
        }

        /// <summary>
        /// Appends a report row with empty text cells for the caller to fill, and returns its
        /// index. The edit icon goes in column 3 and, unless noDelete is true, a delete icon goes
        /// in column 6. The first column ends up spanning 3, which marks the row as a report.
        /// </summary>
        public int PrepareSpreadRowForReport(Color backGround, bool noDelete)
        {
            int columnIndex = 0;
            int newRowindex = -1;

            fpSpread1.Sheets[0].RowCount += 1;
            if (fpSpread1.Height + 20 < fpSpread1.Parent.Height)
                fpSpread1.Height += 20;
            newRowindex = fpSpread1.Sheets[0].RowCount - 1;
            fpSpread1.Sheets[0].Rows[newRowindex].Height = 20f;
            for (columnIndex = 0; columnIndex < fpSpread1.Sheets[0].ColumnCount; columnIndex++)
            {
                
                fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].VerticalAlignment = CellVerticalAlignment.Center;

                if (columnIndex == colGroupName)
                {
                    // This span of 1 is temporary: the edit-column pass later in the same loop
                    // widens it to 3.
                    fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].ColumnSpan = 1;
                    fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].Font = new Font("Arial", 8.25f, FontStyle.Bold);
                    fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].HorizontalAlignment = CellHorizontalAlignment.Left;
                    fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].Value = (object)string.Empty;
                }
                else
                    if (columnIndex == colDeleteSubGroupOrReport && !noDelete)
                    {
                        ImageCellType imageCell = new ImageCellType();
                        fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].CellType = imageCell;
                        fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].HorizontalAlignment = CellHorizontalAlignment.Center;
                        fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].VerticalAlignment = CellVerticalAlignment.Center;
                        // The icon follows the background: Lavender rows get images 0 and 2, all
                        // other rows get images 1 and 3. Color equality also compares the name, so
                        // a colour built with FromArgb from Lavender's values takes the else
                        // branch.
                        if (backGround == Color.Lavender)
                        {
                            fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].Value = (object)imageListForPortfolioReports.Images[0];
                        }
                        else
                        {
                            fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].Value = (object)imageListForPortfolioReports.Images[1];
                        }
                    }
                    else
                        if (columnIndex == colEditReport)
                        {
                            ImageCellType imageCell = new ImageCellType();
                            fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].CellType = imageCell;
                            fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].HorizontalAlignment = CellHorizontalAlignment.Center;
                            fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].VerticalAlignment = CellVerticalAlignment.Center;
                            if (backGround == Color.Lavender)
                            {
                                fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].Value = (object)imageListForPortfolioReports.Images[2];
                            }
                            else
                            {
                                fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].Value = (object)imageListForPortfolioReports.Images[3];
                            }

                            // Merges columns 0 to 2 into one empty cell and sets the span-3 mark
                            // that MouseMove checks. The sub-group and group walks pass over this
                            // mark and hide the row.
                            fpSpread1.Sheets[0].Cells[newRowindex, 0].ColumnSpan = ColumnsPreSpanForEditReport;
                        }
                        else
                            if (columnIndex == colDescription)
                            {
                                TextCellType txt = new TextCellType();                                
                                fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].CellType = txt;
                                fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].HorizontalAlignment = CellHorizontalAlignment.Left;
                                fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].Value = (object)string.Empty;
                                if (noDelete)
                                {
                                    // With no delete icon, the description spans 2 and takes over
                                    // the delete column.
                                    fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].ColumnSpan = 2;
                                }
                            }
                            else
                                if (columnIndex == colReportName)
                                {
                                    fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].CellType = new GeneralCellType();
                                    fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].Font = new Font("Arial", 8.25f);
                                    fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].HorizontalAlignment = CellHorizontalAlignment.Left;
                                    fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].Value = (object)string.Empty;
                                }
                fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].BackColor = backGround;
                fpSpread1.Sheets[0].Cells[newRowindex, columnIndex].ForeColor = Color.Black;
            }

            return newRowindex;
        }
        #endregion

        #region Search
        /// <summary>
        /// Find columnIndex
        /// </summary>
        /// <returns></returns>
        private int GetSearchColumnIndex()
        {
            // Maps the search choice to a column: 0 (Report Class Name) searches column 2, 1
            // (Report Name) searches column 4. Any other value, such as no selection, falls back
            // to the group-name column.
            int searchIdx = colGroupName;

            switch (comboBoxTypeOfSearch.SelectedIndex)
            {
                case 0:
                    searchIdx = colGroupNameTwo;
                    break;
                case 1:
                    searchIdx = colReportName;
                    break;
                default:
                    break;
            }

            return searchIdx;
        }

        private void buttonSearch_Click(object sender, EventArgs e)
        {
            SearchForvard();
        }

        /// <summary>
        /// Search forvard
        /// </summary>
        private void SearchForvard()
        {
            // The search starts at row startRowIndex in the chosen column. The other bounds passed
            // are the last row index and that same column.
            int colIdx = GetSearchColumnIndex();

            int sRowCount = fpSpread1.ActiveSheet.RowCount - 1;
            int sColCount = colIdx;
            int rowIdx = -1;
            int colInd = -1;

            // Previous is enabled for any search that does not start at the top, which is every
            // Next after the first match.
            buttonSearchPrev.Enabled = startRowIndex != 0;

            SearchFoundFlags SFF = fpSpread1.Search(fpSpread1.ActiveSheetIndex, textBoxSearch.Text, false,
            false, false, false, true, true, false, true, startRowIndex, colIdx, sRowCount, sColCount, ref rowIdx, ref colInd);

            if (rowIdx != -1 && colInd != -1)
            {
                // Each match is pushed onto prevRows so that SearchBack can step back through
                // them.
                prevRows.Add(rowIdx);

                fpSpread1.Sheets[0].SetActiveCell(rowIdx, colInd, false);
                fpSpread1.ShowActiveCell(VerticalPosition.Nearest, HorizontalPosition.Nearest);
                fpSpread1.Sheets[0].AddSelection(rowIdx, colInd, 1, 1); // Select cell

                buttonSearch.Enabled = true;
                // The next search resumes one row below the match. Example: typing finds row 5, so
                // prevRows is [5] and the next start is 6. Next then finds row 9, giving [5, 9]
                // and a start of 10.
                startRowIndex = rowIdx + 1;
            }
            else
            {
                // With no further match, Next is disabled. The message is shown unless
                // NoSearchMessage is set.
                buttonSearch.Enabled = false;
                if (!NoSearchMessage)
                    MessageBox.Show("End of portfolios list. No matches found.", "Portfolio Monitor", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Seach back
        /// </summary>
        private void SearchBack()
        {
            // Steps back by dropping the newest match. With [5, 9], the start becomes 5 and the
            // list becomes [5]. Row 5 is selected, and the start moves to 6 so that Next finds row
            // 9 again.
            int colIdx = GetSearchColumnIndex();

            if (prevRows.Count > 1)
            {
                startRowIndex = prevRows[prevRows.Count - 2];
                prevRows.RemoveAt(prevRows.Count - 1);

                fpSpread1.Sheets[0].SetActiveCell(startRowIndex, colIdx, false);
                fpSpread1.Sheets[0].AddSelection(startRowIndex, colIdx, 1, 1); // Select cell

                buttonSearch.Enabled = true;
                startRowIndex++;
            }
            else
            {
                // With one match left, it stays in the list, Previous is disabled, and the next
                // search starts just below it; for example, [5] gives a start of 6.
                startRowIndex = prevRows[prevRows.Count - 1] + 1;
                buttonSearchPrev.Enabled = false;
                buttonSearch.Enabled = true;
                if (!NoSearchMessage)
                    MessageBox.Show("End of portfolios list. No matches found.", "Portfolio Monitor", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Changing the search column starts over from row 0, with both buttons disabled and the
        /// search text cleared.
        /// </summary>
        private void comboBoxTypeOfSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            startRowIndex = 0;
            buttonSearch.Enabled = false;
            buttonSearchPrev.Enabled = false;
            textBoxSearch.Text = string.Empty;
        }

        private void textBoxSearch_TextChanged(object sender, EventArgs e)
        {
            // Any non-blank text restarts the search from the top and jumps to the first match at
            // once. Blank or whitespace-only text only resets the state.
            if (textBoxSearch.Text.Trim().Length > 0)
            {
                prevRows.Clear();
                startRowIndex = 0;
                buttonSearch.Enabled = false;
                buttonSearchPrev.Enabled = false;
                SearchForvard();
            }
            else
            {
                prevRows.Clear();
                startRowIndex = 0;
                buttonSearch.Enabled = false;
                buttonSearchPrev.Enabled = false;
            }
        }

        private void buttonSearchPrev_Click(object sender, EventArgs e)
        {
            SearchBack();
        }
        #endregion

        private void labelExCol_Click(object sender, EventArgs e)
        {            
            ExpandCollapseAllGroups();
        }

        /// <summary>
        /// Opens or closes every group according to labelExCol's tag. It then flips that tag and
        /// the ± column header tag together, so both controls agree on the next click. Rows above
        /// the first group row are never touched.
        /// </summary>
        public void ExpandCollapseAllGroups()
        {
            fpSpread1.SuspendLayout();
            fpSpread1.Sheets[0].OperationMode = OperationMode.Normal;
            if ((string)(labelExCol.Tag) == "-")
            {
                // Closing hides every row under each group row and marks every group and sub-group
                // toggle closed; the group rows themselves stay visible.
                AllGroupsAreClosed = true;
                labelExCol.Tag = "+";
                fpSpread1.Sheets[0].ColumnHeader.Cells[0, 1].Tag = "+";

                for (int i = 0; i < fpSpread1.Sheets[0].RowCount; i++)
                {
                    if (fpSpread1.Sheets[0].Cells[i, colGroupName].ColumnSpan == ColumnSpanForGroup) // is new group
                    {
                        fpSpread1.Sheets[0].RowHeader.Cells[i, 0].Value = (object)imageListForPortfolioReports.Images[6];
                        fpSpread1.Sheets[0].RowHeader.Cells[i, 0].Tag = (object)"+";
                        for (int j = (i + 1); j < fpSpread1.Sheets[0].RowCount; j++)
                        {
                            if (fpSpread1.Sheets[0].Cells[j, colGroupName].ColumnSpan == ColumnSpanForGroup) // is new group
                                break;

                            if (fpSpread1.Sheets[0].Cells[j, colSubGroupExpand - 1].ColumnSpan == ColumnPreSpanForSubGroupExpand) // if SubGoup
                            {
                                fpSpread1.Sheets[0].Cells[j, colSubGroupExpand].Value = (object)imageListForPortfolioReports.Images[6];
                                fpSpread1.Sheets[0].Cells[j, colSubGroupExpand].Tag = (object)"+";
                            }
                            fpSpread1.Sheets[0].Rows[j].Visible = false;
                        }
                    }
                }
            }
            else
                if ((string)(labelExCol.Tag) == "+")
                {
                    // Opening shows every row under each group and marks every group and sub-group
                    // open, whatever their earlier state.
                    AllGroupsAreClosed = false;
                    labelExCol.Tag = "-";
                    fpSpread1.Sheets[0].ColumnHeader.Cells[0, 1].Tag = "-";

                    for (int i = 0; i < fpSpread1.Sheets[0].RowCount; i++)
                    {
                        if (fpSpread1.Sheets[0].Cells[i, colGroupName].ColumnSpan == ColumnSpanForGroup) // is new group
                        {
                            fpSpread1.Sheets[0].RowHeader.Cells[i, 0].Value = (object)imageListForPortfolioReports.Images[5];
                            fpSpread1.Sheets[0].RowHeader.Cells[i, 0].Tag = (object)"-";
                            for (int j = (i + 1); j < fpSpread1.Sheets[0].RowCount; j++)
                            {
                                if (fpSpread1.Sheets[0].Cells[j, colGroupName].ColumnSpan == ColumnSpanForGroup) // is new group
                                    break;

                                if (fpSpread1.Sheets[0].Cells[j, colSubGroupExpand - 1].ColumnSpan == ColumnPreSpanForSubGroupExpand) // if SubGoup
                                {
                                    fpSpread1.Sheets[0].Cells[j, colSubGroupExpand].Value = (object)imageListForPortfolioReports.Images[5];
                                    fpSpread1.Sheets[0].Cells[j, colSubGroupExpand].Tag = (object)"-";
                                }
                                fpSpread1.Sheets[0].Rows[j].Visible = true;
                            }
                        }
                    }
                }

            fpSpread1.ResumeLayout(true);
            fpSpread1.Sheets[0].OperationMode = OperationMode.RowMode;
        }

        /// <summary>
        /// A double click opens the row with manager.EditViewReport when that row's edit cell is an
        /// image cell, as it is in every row from PrepareSpreadRowForReport. Double clicks on the
        /// column header or on other rows only restore RowMode.
        /// </summary>
        private void fpSpread1_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                return;
            bool cellIsDelete = fpSpread1.Sheets[0].Cells[e.Row, colEditReport].CellType is ImageCellType;
            if (cellIsDelete)
            {
                if (!e.ColumnHeader)
                {
                    fpSpread1.Sheets[0].OperationMode = OperationMode.RowMode;
                    fpSpread1.Sheets[0].SetActiveCell(e.Row, e.Column, false);
                    manager.EditViewReport();
                }
                else
                    fpSpread1.Sheets[0].OperationMode = OperationMode.RowMode;
            }
            else
                fpSpread1.Sheets[0].OperationMode = OperationMode.RowMode;
        }
    }
}
