/*
 * Shows a list of groups as rows in a single-sheet spread grid and sends the user's clicks back to
 * the owning hierarchy pad. PrepareSpreadRowForGroupL1 fills and styles one row at a time. The
 * CellClick handler picks its action from the clicked column: a header click on the name column
 * sorts, a name cell loads that group's subgroups, the consolidation cell toggles a check marker,
 * and the delete column removes the group. A consolidation toggle is also pushed into the pad's
 * portfolio and subgroup dictionaries, and listOfSelectedPortfoliosChanged is raised.
 * compareGroupName is the state shared between the click handler and the two Selector predicates,
 * so it must be set before they are used with Where.
 */
using FarPoint.Win.Spread;
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using SolbeTix.Constants;
using SolbeTix.Management;


namespace SolbeTix.Controls
{
    /// <summary>
    /// Summary description for ListOfPortfolioGroups.
    /// </summary>
    public class ListOfPortfolioGroups : UserControl
    {
        private string lastSelectedType = string.Empty;

        /// <summary>
        /// Owning pad. It must be assigned before rows are prepared or the mouse is used over data
        /// cells, because those paths dereference it without a null check.
        /// </summary>
        public PortfolioHierarchyPad ownerPad;
        public bool updateTime;
        /// <summary>
        /// Column indices match the four designer columns: 1 is the 400-wide name column, 2 is 368
        /// wide, and 3 is the 15-wide column that holds the red "X".
        /// </summary>
        public int colGroupName = 1;
        public int colEditPortDescr = 2;
        public int colDeliteGRPort = 3;
        public int saveTop = 0;
        private Cursor defaultCursor;
        public bool NoSearchMessage = false;
        private int colUnderMouse;
        private int rowUnderMouse;
        public string currentGroupName = string.Empty;
        public string compareGroupName = string.Empty;

        /// <summary>
        /// Left unassigned here, so it stays 0 (the 18-wide first column) unless the owner sets it.
        /// </summary>
        public int colCheckBoxGroupConsolidation;

        /// <summary>
        /// The designer gives the sheet four columns and no rows. This adds a single 5-pixel
        /// row-header column and a single column-header row, and overrides the designer's false
        /// scroll-bar settings.
        /// </summary>
        public ListOfPortfolioGroups()
        {
            // This call is required by the Windows.Forms Form Designer.
            InitializeComponent();

            // Fix the height of the first row - row header.
            this.fpSpread1.Sheets[0].RowHeader.ColumnCount = 1;
            this.fpSpread1.Sheets[0].RowHeader.Columns[0].Width = 5;
            this.fpSpread1.Sheets[0].ColumnHeader.RowCount = 1;

            panelButtom.Visible = false;
            // Captured before any SetCursor call so that MouseMove can restore the original normal
            // cursor.
            defaultCursor = fpSpread1.GetCursor(CursorType.Normal);

            toolTipDeleteGroup.SetToolTip(fpSpread1, "Delete Manager");
            fpSpread1.ScrollBarMaxAlign = true;
            fpSpread1.ScrollBarShowMax = true;
        }

        /// <summary>
        /// Matches dictionary keys that start with the lower-cased compareGroupName. For example,
        /// "Alpha" matches keys "alpha..." but not "xalpha". Any key with that prefix matches, so
        /// "alpha" also matches "alphabet...".
        /// </summary>
        public bool SelectorGroup(KeyValuePair<string, PortfolioHierarchyPad.PortfolioConsolidationStatus> pair)
        {
            return (pair.Key.IndexOf(compareGroupName.ToLower()) == 0);
        }

        /// <summary>
        /// Same prefix test as SelectorGroup, applied to the subgroup dictionary.
        /// </summary>
        public bool SelectorSubGroup(KeyValuePair<string, PortfolioHierarchyPad.SubGroupConsolidationStatus> pair)
        {
            return (pair.Key.IndexOf(compareGroupName.ToLower()) == 0);
        }

        /// <summary>
        /// Right clicks are ignored. Every other branch acts on left or unqualified clicks.
        /// </summary>
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                return;

            // Cycles the sort order of the name column: None and Descending sort ascending, and
            // Ascending sorts descending. The switch sets move, which is passed as the ascending
            // argument of SortRows.
            if (e.Button == MouseButtons.Left && !e.RowHeader && e.ColumnHeader && e.Column == colGroupName)
            {
                SortInfo[] si = new SortInfo[1];
                si[0] = new SortInfo(e.Column, true);
                bool move = true;
                switch (fpSpread1.Sheets[0].Columns[e.Column].SortIndicator)
                {
                    case FarPoint.Win.Spread.Model.SortIndicator.None:
                        move = true;
                        break;
                    case FarPoint.Win.Spread.Model.SortIndicator.Ascending:
                        move = false;
                        break;
                    case FarPoint.Win.Spread.Model.SortIndicator.Descending:
                        move = true;
                        break;
                }

                // Clears every column's sort indicator so that only the column sorted next shows
                // one.
                for (int i = 0; i < fpSpread1.Sheets[0].Columns.Count; i++)
                    fpSpread1.Sheets[0].Columns[i].SortIndicator = FarPoint.Win.Spread.Model.SortIndicator.None;

                fpSpread1.Sheets[0].SortRows(e.Column, move, true, new ListOfPortfolios.Comparer());
                return;
            }

            if (e.RowHeader == false && e.ColumnHeader == false)
            {
                // Reads the name from the data model of the clicked row. It is stored in
                // compareGroupName because the Where predicates below filter by it.
                string groupName = (string)fpSpread1.Sheets[0].Models.Data.GetValue(e.Row, colGroupName);
                compareGroupName = groupName;

                if (e.Column == colGroupName)
                {
                    // The owner loads this group's subgroups, and the subgroup list records the
                    // group as its current group.
                    ownerPad.InitSubGroups(groupName);
                    ownerPad.listOfPortfolioSubGroups.currentGroupName = groupName;
                }
                else if (!ownerPad.parentIsLookUp && e.Column == colCheckBoxGroupConsolidation)
                {
                    bool checkedStatus = false;
                    // The cell must hold a boxed char, as written by PrepareSpreadRowForGroupL1 or
                    // SetAllChecked. Any other value makes this cast throw.
                    char symb = (char)fpSpread1.Sheets[0].Cells[e.Row, e.Column].Value;
                    // Toggles the marker. Any value other than this one is treated as checked and
                    // becomes unchecked (black).
                    if (symb == 'ﬦ')
                    {
                        fpSpread1.Sheets[0].Cells[e.Row, e.Column].Value = '▼';
                        fpSpread1.Sheets[0].Cells[e.Row, e.Column].ForeColor = Color.Maroon;
                        checkedStatus = true;
                    }
                    else
                    {
                        fpSpread1.Sheets[0].Cells[e.Row, e.Column].Value = 'ﬦ';
                        fpSpread1.Sheets[0].Cells[e.Row, e.Column].ForeColor = Color.Black;
                        checkedStatus = false;
                    }
                    // The dictionary is keyed by the lower-cased group name. A missing key throws
                    // KeyNotFoundException.
                    ownerPad.groupConsolidationList[groupName.ToLower()].groupCheckedState = checkedStatus;

                    // Resets the subgroup list's current group when it equals the toggled group,
                    // compared ignoring case.
                    if (String.Compare(ownerPad.listOfPortfolioSubGroups.currentGroupName, groupName, true) == 0)
                        ownerPad.listOfPortfolioSubGroups.currentGroupName = string.Empty;

                    // Resets the portfolio list's current selection when it begins with the
                    // toggled group name.
                    if (ownerPad.listOfPortfolios.currentGroupAndSubGroupNames.ToLower().IndexOf(groupName.ToLower()) == 0)
                        ownerPad.listOfPortfolios.currentGroupAndSubGroupNames = string.Empty;

                    if (checkedStatus)
                    {
                        // Runs only on check, and before the loop below, which then sets the flag
                        // on every entry of portConsolidationList whose key starts with the group
                        // name.
                        CommonFunctions.mainPortLib.dataManager.AddSetOfCheckedAccountsByGroup(groupName, ownerPad.mainDateOfSnapShot, ownerPad.dataType, ownerPad.portConsolidationList);
                    }


                    // The oder of checkings - portfolio and then subGroup
                    var portsOfGroup = ownerPad.portConsolidationList.Where(SelectorGroup);
                    // Each matching portfolio takes the new state, and its consolidation code is
                    // reset to "None".
                    foreach (var port in portsOfGroup)
                    {
                        port.Value.portfolioCheckedState = checkedStatus;
                        port.Value.portfolioConsolidationCode = "None";
                    }

                    var subPortsOfGroup = ownerPad.subGroupConsolidationList.Where(SelectorSubGroup);
                    foreach (var port in subPortsOfGroup)
                    {
                        port.Value.subGroupCheckedState = checkedStatus;
                    }

                    // Raised only when a handler is attached, and it passes the original sender
                    // and click arguments.
                    if (listOfSelectedPortfoliosChanged != null)
                        listOfSelectedPortfoliosChanged(sender, e);

                }
                else if (!ownerPad.parentIsLookUp && (ownerPad.dataType == "U" || CommonFunctions.mainPortLib.adminDBManagement.ItIsAdmin(ConstantsHolder.password))
                    && e.Column == colDeliteGRPort && !e.ColumnHeader)
                {
                    fpSpread1.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;
                    fpSpread1.Sheets[0].SetActiveCell(e.Row, e.Column, false);

                    CommonFunctions.mainPortLib.DeleteGroup(ownerPad.mainDateOfSnapShot, groupName);
                }
            }
        }

        /// <summary>
        /// Removes sort indicators from every column and does not reorder rows.
        /// </summary>
        public void ClearHeaders()
        {
            this.fpSpread1.SuspendLayout();

            for (int i = 0; i < fpSpread1.Sheets[0].Columns.Count; i++)
                fpSpread1.Sheets[0].Columns[i].SortIndicator = FarPoint.Win.Spread.Model.SortIndicator.None;

            this.fpSpread1.ResumeLayout(true);
        }

        /// <summary>
        /// Repaints the marker on every row only. It does not update the owner's dictionaries and
        /// does not raise listOfSelectedPortfoliosChanged.
        /// </summary>
        public void SetAllChecked(bool status)
        {
            this.fpSpread1.SuspendLayout();
            for (int irow = 0; irow < fpSpread1.Sheets[0].RowCount; irow++)
            {
                fpSpread1.Sheets[0].Cells[irow, colCheckBoxGroupConsolidation].ForeColor = (status ? Color.Maroon : Color.Black);
                fpSpread1.Sheets[0].Cells[irow, colCheckBoxGroupConsolidation].Value = status ? '▼' : 'ﬦ';
            }
            this.fpSpread1.ResumeLayout(true);
        }

        private void fpSpread1_MouseMove(object sender, MouseEventArgs e)
        {
            int col = 0;
            int row = 0;
            // Hit-tests within viewport (0,0). When the row or column is -1 (not over a cell), the
            // cursor and tooltip are left as they were.
            var cr = fpSpread1.GetCellFromPixel(0, 0, e.X, e.Y);
            col = cr.Column;
            row = cr.Row;

            colUnderMouse = col;
            rowUnderMouse = row;

            if (row != -1 && col != -1)
            {
                // Checked first, so the hand cursor appears here even in lookup mode, and the
                // tooltip state is left unchanged.
                if (col == colCheckBoxGroupConsolidation)
                {
                    fpSpread1.SetCursor(CursorType.Normal, Cursors.Hand);
                    return;
                }
                if (col == colGroupName)
                {
                    fpSpread1.SetCursor(CursorType.Normal, Cursors.Hand);
                    toolTipDeleteGroup.Active = false;
                    return;
                }
                else if (!ownerPad.parentIsLookUp && (ownerPad.dataType == "U" || CommonFunctions.mainPortLib.adminDBManagement.ItIsAdmin(ConstantsHolder.password))
                    && col == colDeliteGRPort)
                {
                    fpSpread1.SetCursor(CursorType.Normal, Cursors.Hand);
                    toolTipDeleteGroup.Active = true;
                    return;
                }

                // Default
                fpSpread1.SetCursor(CursorType.Normal, defaultCursor);
                toolTipDeleteGroup.Active = false;
            }
        }

        /// <summary>
        /// The tooltip is owner-drawn, so painting is handed to the shared drawing routine.
        /// </summary>
        private void toolTipDelete_Draw(object sender, DrawToolTipEventArgs e)
        {
            CommonFunctions.DrawToolTip(e);
        }


        private void fpSpread1_MouseDown(object sender, MouseEventArgs e)
        {
            var cr = fpSpread1.GetCellFromPixel(0, 0, e.X, e.Y);

            // A miss over no cell switches the sheet to single select. A hit makes the clicked row
            // the active row.
            if (cr == null || cr.ColumnCount == -1 || cr.RowCount == -1)
            {
                fpSpread1.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;
                return;
            }

            fpSpread1.Sheets[0].ActiveRowIndex = cr.Row;
        }

        #region prepareSpreadForGroups
        /// <summary>
        /// The caller must already have created row rowInd, and the same index is returned. Each
        /// call grows the control by 20 while it stays below the parent's height. For example, with
        /// a parent of 300, 270 becomes 290, and the next call stops because 310 is not below 300.
        /// </summary>
        public int PrepareSpreadRowForGroupL1(int rowInd, Color backGround, string currentGroupName, bool admin)
        {
            int col = 0;

            if (fpSpread1.Height + 20 < this.fpSpread1.Parent.Height)
                fpSpread1.Height = fpSpread1.Height + 20;
            fpSpread1.Sheets[0].Rows[rowInd].Height = (float)20;

            for (col = 0; col < fpSpread1.Sheets[0].ColumnCount; col++)
            {
                fpSpread1.Sheets[0].Cells[rowInd, col].VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

                // Outside lookup mode this column starts with the unchecked marker. In lookup mode
                // it falls through and is emptied by the final else.
                if (!ownerPad.parentIsLookUp && col == colCheckBoxGroupConsolidation)
                {
                    fpSpread1.Sheets[0].Cells[rowInd, col].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
                    fpSpread1.Sheets[0].Cells[rowInd, col].VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
                    fpSpread1.Sheets[0].Models.Data.SetValue(rowInd, col, 'ﬦ');
                    fpSpread1.Sheets[0].Cells[rowInd, col].Font = new Font("Microsoft Sans Serif", 8.25f);
                    continue;
                }
                else if (col == colGroupName)
                {
                    fpSpread1.Sheets[0].Cells[rowInd, col].CellType = new FarPoint.Win.Spread.CellType.GeneralCellType();
                    fpSpread1.Sheets[0].Cells[rowInd, col].Font = new Font("Arial", 9.0f);
                    fpSpread1.Sheets[0].Cells[rowInd, col].HorizontalAlignment = CellHorizontalAlignment.Left;
                    // The name is stored as both the value and the tag. CellClick reads the value
                    // back through the data model.
                    fpSpread1.Sheets[0].Models.Data.SetValue(rowInd, col, currentGroupName);
                    fpSpread1.Sheets[0].Models.Data.SetTag(rowInd, col, currentGroupName);
                }
                else if (!ownerPad.parentIsLookUp && (ownerPad.dataType == "U" || admin) && col == colDeliteGRPort)
                {
                    fpSpread1.Sheets[0].Cells[rowInd, col].HorizontalAlignment = CellHorizontalAlignment.Center;
                    fpSpread1.Sheets[0].Cells[rowInd, col].VerticalAlignment = CellVerticalAlignment.Center;
                    fpSpread1.Sheets[0].Models.Data.SetValue(rowInd, col, "X");
                    fpSpread1.Sheets[0].Cells[rowInd, col].Font = new Font("Arial", 8.25f, FontStyle.Bold);
                    fpSpread1.Sheets[0].Cells[rowInd, col].ForeColor = Color.Red;
                    continue;
                }
                else
                {
                    fpSpread1.Sheets[0].Models.Data.SetValue(rowInd, col, string.Empty);
                }
            }

            // Applied after the cell loop, so the background covers the whole row.
            fpSpread1.Sheets[0].Rows[rowInd].BackColor = backGround;

            return rowInd;
        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.NamedStyle namedStyle17 = new FarPoint.Win.Spread.NamedStyle("Excel-0-15", "DataAreaDefault");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType17 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle18 = new FarPoint.Win.Spread.NamedStyle("Excel-0-16");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType18 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle19 = new FarPoint.Win.Spread.NamedStyle("Excel-0-17");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType19 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle20 = new FarPoint.Win.Spread.NamedStyle("Excel-0-18");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType20 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle21 = new FarPoint.Win.Spread.NamedStyle("Excel-0-19");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType21 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle22 = new FarPoint.Win.Spread.NamedStyle("Excel-0-20");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType22 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle23 = new FarPoint.Win.Spread.NamedStyle("Excel-0-21");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType23 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle24 = new FarPoint.Win.Spread.NamedStyle("Excel-0-22");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType24 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle25 = new FarPoint.Win.Spread.NamedStyle("Excel-0-23");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType25 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle26 = new FarPoint.Win.Spread.NamedStyle("Excel-0-24");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType26 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle27 = new FarPoint.Win.Spread.NamedStyle("Excel-0-25");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType27 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle28 = new FarPoint.Win.Spread.NamedStyle("Excel-0-26");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType28 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle29 = new FarPoint.Win.Spread.NamedStyle("Excel-0-27");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType29 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle30 = new FarPoint.Win.Spread.NamedStyle("Excel-0-28");
            FarPoint.Win.Spread.CellType.TextCellType textCellType17 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle31 = new FarPoint.Win.Spread.NamedStyle("Excel-0-15-Sheet1");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType30 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType31 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListOfPortfolioGroups));
            this.panelVewPad = new System.Windows.Forms.Panel();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.imageListForPortfolios = new System.Windows.Forms.ImageList(this.components);
            this.panelButtom = new System.Windows.Forms.Panel();
            this.panelSepButtom = new System.Windows.Forms.Panel();
            this.toolTipDeleteGroup = new System.Windows.Forms.ToolTip(this.components);
            this.panelVewPad.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
            this.panelButtom.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelVewPad
            // 
            this.panelVewPad.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.panelVewPad.Controls.Add(this.fpSpread1);
            this.panelVewPad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelVewPad.Location = new System.Drawing.Point(0, 0);
            this.panelVewPad.Name = "panelVewPad";
            this.panelVewPad.Size = new System.Drawing.Size(1163, 528);
            this.panelVewPad.TabIndex = 2;
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, ";
            this.fpSpread1.AllowCellOverflow = true;
            this.fpSpread1.AllowUserFormulas = true;
            this.fpSpread1.AllowUserZoom = false;
            this.fpSpread1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.fpSpread1.BorderCollapse = FarPoint.Win.Spread.BorderCollapse.Square;
            this.fpSpread1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread1.Location = new System.Drawing.Point(0, 0);
            this.fpSpread1.Name = "fpSpread1";
            namedStyle17.CellType = generalCellType17;
            namedStyle17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            namedStyle17.Locked = false;
            namedStyle17.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle17.Parent = "DataAreaDefault";
            namedStyle17.Renderer = generalCellType17;
            namedStyle17.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.fpSpread1.NamedStyles.AddRange(new FarPoint.Win.Spread.NamedStyle[] {
            namedStyle17,
            namedStyle18,
            namedStyle19,
            namedStyle20,
            namedStyle21,
            namedStyle22,
            namedStyle23,
            namedStyle24,
            namedStyle25,
            namedStyle26,
            namedStyle27,
            namedStyle28,
            namedStyle29,
            namedStyle30,
            namedStyle31});
            generalCellType18.FormatString = "#,##0.00;(#,##0.00);-  ";
            generalCellType18.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
            generalCellType18.NumberFormat.CurrencyDecimalDigits = 2;
            generalCellType18.NumberFormat.CurrencyDecimalSeparator = ".";
            generalCellType18.NumberFormat.CurrencyGroupSeparator = ",";
            generalCellType18.NumberFormat.CurrencyGroupSizes = new int[] {
        3};
            generalCellType18.NumberFormat.CurrencyNegativePattern = 0;
            generalCellType18.NumberFormat.CurrencyPositivePattern = 0;
            generalCellType18.NumberFormat.CurrencySymbol = "$";
            generalCellType18.NumberFormat.DigitSubstitution = System.Globalization.DigitShapes.None;
            generalCellType18.NumberFormat.NaNSymbol = "NaN";
            generalCellType18.NumberFormat.NativeDigits = new string[] {
        "0",
        "1",
        "2",
        "3",
        "4",
        "5",
        "6",
        "7",
        "8",
        "9"};
            generalCellType18.NumberFormat.NegativeInfinitySymbol = "-Infinity";
            generalCellType18.NumberFormat.NegativeSign = "-";
            generalCellType18.NumberFormat.NumberDecimalDigits = 2;
            generalCellType18.NumberFormat.NumberDecimalSeparator = ".";
            generalCellType18.NumberFormat.NumberGroupSeparator = ",";
            generalCellType18.NumberFormat.NumberGroupSizes = new int[] {
        3};
            generalCellType18.NumberFormat.NumberNegativePattern = 1;
            generalCellType18.NumberFormat.PercentDecimalDigits = 2;
            generalCellType18.NumberFormat.PercentDecimalSeparator = ".";
            generalCellType18.NumberFormat.PercentGroupSeparator = ",";
            generalCellType18.NumberFormat.PercentGroupSizes = new int[] {
        3};
            generalCellType18.NumberFormat.PercentNegativePattern = 0;
            generalCellType18.NumberFormat.PercentPositivePattern = 0;
            generalCellType18.NumberFormat.PercentSymbol = "%";
            generalCellType18.NumberFormat.PerMilleSymbol = "‰";
            generalCellType18.NumberFormat.PositiveInfinitySymbol = "Infinity";
            generalCellType18.NumberFormat.PositiveSign = "+";
            namedStyle18.CellType = generalCellType18;
            namedStyle18.Locked = false;
            namedStyle18.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle18.Renderer = generalCellType18;
            namedStyle18.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            generalCellType19.FormatString = "#,##0;(#,##0);-";
            generalCellType19.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
            generalCellType19.NumberFormat.CurrencyDecimalDigits = 2;
            generalCellType19.NumberFormat.CurrencyDecimalSeparator = ".";
            generalCellType19.NumberFormat.CurrencyGroupSeparator = ",";
            generalCellType19.NumberFormat.CurrencyGroupSizes = new int[] {
        3};
            generalCellType19.NumberFormat.CurrencyNegativePattern = 0;
            generalCellType19.NumberFormat.CurrencyPositivePattern = 0;
            generalCellType19.NumberFormat.CurrencySymbol = "$";
            generalCellType19.NumberFormat.DigitSubstitution = System.Globalization.DigitShapes.None;
            generalCellType19.NumberFormat.NaNSymbol = "NaN";
            generalCellType19.NumberFormat.NativeDigits = new string[] {
        "0",
        "1",
        "2",
        "3",
        "4",
        "5",
        "6",
        "7",
        "8",
        "9"};
            generalCellType19.NumberFormat.NegativeInfinitySymbol = "-Infinity";
            generalCellType19.NumberFormat.NegativeSign = "-";
            generalCellType19.NumberFormat.NumberDecimalDigits = 2;
            generalCellType19.NumberFormat.NumberDecimalSeparator = ".";
            generalCellType19.NumberFormat.NumberGroupSeparator = ",";
            generalCellType19.NumberFormat.NumberGroupSizes = new int[] {
        3};
            generalCellType19.NumberFormat.NumberNegativePattern = 1;
            generalCellType19.NumberFormat.PercentDecimalDigits = 2;
            generalCellType19.NumberFormat.PercentDecimalSeparator = ".";
            generalCellType19.NumberFormat.PercentGroupSeparator = ",";
            generalCellType19.NumberFormat.PercentGroupSizes = new int[] {
        3};
            generalCellType19.NumberFormat.PercentNegativePattern = 0;
            generalCellType19.NumberFormat.PercentPositivePattern = 0;
            generalCellType19.NumberFormat.PercentSymbol = "%";
            generalCellType19.NumberFormat.PerMilleSymbol = "‰";
            generalCellType19.NumberFormat.PositiveInfinitySymbol = "Infinity";
            generalCellType19.NumberFormat.PositiveSign = "+";
            namedStyle19.CellType = generalCellType19;
            namedStyle19.Locked = false;
            namedStyle19.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle19.Renderer = generalCellType19;
            namedStyle19.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            generalCellType20.FormatString = "$ #,##0.00;$ (#,##0.00);$ -";
            generalCellType20.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
            generalCellType20.NumberFormat.CurrencyDecimalDigits = 2;
            generalCellType20.NumberFormat.CurrencyDecimalSeparator = ".";
            generalCellType20.NumberFormat.CurrencyGroupSeparator = ",";
            generalCellType20.NumberFormat.CurrencyGroupSizes = new int[] {
        3};
            generalCellType20.NumberFormat.CurrencyNegativePattern = 0;
            generalCellType20.NumberFormat.CurrencyPositivePattern = 0;
            generalCellType20.NumberFormat.CurrencySymbol = "$";
            generalCellType20.NumberFormat.DigitSubstitution = System.Globalization.DigitShapes.None;
            generalCellType20.NumberFormat.NaNSymbol = "NaN";
            generalCellType20.NumberFormat.NativeDigits = new string[] {
        "0",
        "1",
        "2",
        "3",
        "4",
        "5",
        "6",
        "7",
        "8",
        "9"};
            generalCellType20.NumberFormat.NegativeInfinitySymbol = "-Infinity";
            generalCellType20.NumberFormat.NegativeSign = "-";
            generalCellType20.NumberFormat.NumberDecimalDigits = 2;
            generalCellType20.NumberFormat.NumberDecimalSeparator = ".";
            generalCellType20.NumberFormat.NumberGroupSeparator = ",";
            generalCellType20.NumberFormat.NumberGroupSizes = new int[] {
        3};
            generalCellType20.NumberFormat.NumberNegativePattern = 1;
            generalCellType20.NumberFormat.PercentDecimalDigits = 2;
            generalCellType20.NumberFormat.PercentDecimalSeparator = ".";
            generalCellType20.NumberFormat.PercentGroupSeparator = ",";
            generalCellType20.NumberFormat.PercentGroupSizes = new int[] {
        3};
            generalCellType20.NumberFormat.PercentNegativePattern = 0;
            generalCellType20.NumberFormat.PercentPositivePattern = 0;
            generalCellType20.NumberFormat.PercentSymbol = "%";
            generalCellType20.NumberFormat.PerMilleSymbol = "‰";
            generalCellType20.NumberFormat.PositiveInfinitySymbol = "Infinity";
            generalCellType20.NumberFormat.PositiveSign = "+";
            namedStyle20.CellType = generalCellType20;
            namedStyle20.Locked = false;
            namedStyle20.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle20.Renderer = generalCellType20;
            namedStyle20.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            generalCellType21.FormatString = "$ #,##0;$ (#,##0);$ -";
            generalCellType21.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
            generalCellType21.NumberFormat.CurrencyDecimalDigits = 2;
            generalCellType21.NumberFormat.CurrencyDecimalSeparator = ".";
            generalCellType21.NumberFormat.CurrencyGroupSeparator = ",";
            generalCellType21.NumberFormat.CurrencyGroupSizes = new int[] {
        3};
            generalCellType21.NumberFormat.CurrencyNegativePattern = 0;
            generalCellType21.NumberFormat.CurrencyPositivePattern = 0;
            generalCellType21.NumberFormat.CurrencySymbol = "$";
            generalCellType21.NumberFormat.DigitSubstitution = System.Globalization.DigitShapes.None;
            generalCellType21.NumberFormat.NaNSymbol = "NaN";
            generalCellType21.NumberFormat.NativeDigits = new string[] {
        "0",
        "1",
        "2",
        "3",
        "4",
        "5",
        "6",
        "7",
        "8",
        "9"};
            generalCellType21.NumberFormat.NegativeInfinitySymbol = "-Infinity";
            generalCellType21.NumberFormat.NegativeSign = "-";
            generalCellType21.NumberFormat.NumberDecimalDigits = 2;
            generalCellType21.NumberFormat.NumberDecimalSeparator = ".";
            generalCellType21.NumberFormat.NumberGroupSeparator = ",";
            generalCellType21.NumberFormat.NumberGroupSizes = new int[] {
        3};
            generalCellType21.NumberFormat.NumberNegativePattern = 1;
            generalCellType21.NumberFormat.PercentDecimalDigits = 2;
            generalCellType21.NumberFormat.PercentDecimalSeparator = ".";
            generalCellType21.NumberFormat.PercentGroupSeparator = ",";
            generalCellType21.NumberFormat.PercentGroupSizes = new int[] {
        3};
            generalCellType21.NumberFormat.PercentNegativePattern = 0;
            generalCellType21.NumberFormat.PercentPositivePattern = 0;
            generalCellType21.NumberFormat.PercentSymbol = "%";
            generalCellType21.NumberFormat.PerMilleSymbol = "‰";
            generalCellType21.NumberFormat.PositiveInfinitySymbol = "Infinity";
            generalCellType21.NumberFormat.PositiveSign = "+";
            namedStyle21.CellType = generalCellType21;
            namedStyle21.Locked = false;
            namedStyle21.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle21.Renderer = generalCellType21;
            namedStyle21.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            generalCellType22.FormatString = "0%";
            generalCellType22.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
            generalCellType22.NumberFormat.PercentDecimalDigits = 0;
            namedStyle22.CellType = generalCellType22;
            namedStyle22.Locked = false;
            namedStyle22.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle22.Renderer = generalCellType22;
            namedStyle22.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            namedStyle23.CellType = generalCellType23;
            namedStyle23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            namedStyle23.Locked = false;
            namedStyle23.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle23.Renderer = generalCellType23;
            namedStyle23.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            namedStyle24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            namedStyle24.CellType = generalCellType24;
            namedStyle24.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            namedStyle24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            namedStyle24.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle24.Locked = true;
            namedStyle24.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle24.Renderer = generalCellType24;
            namedStyle24.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            namedStyle25.CellType = generalCellType25;
            namedStyle25.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            namedStyle25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            namedStyle25.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle25.Locked = false;
            namedStyle25.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle25.Renderer = generalCellType25;
            namedStyle25.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            namedStyle26.CellType = generalCellType26;
            namedStyle26.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            namedStyle26.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            namedStyle26.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle26.Locked = false;
            namedStyle26.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle26.Renderer = generalCellType26;
            namedStyle26.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            namedStyle27.CellType = generalCellType27;
            namedStyle27.Font = new System.Drawing.Font("Arial", 8.25F);
            namedStyle27.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            namedStyle27.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            namedStyle27.Locked = true;
            namedStyle27.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle27.Renderer = generalCellType27;
            namedStyle27.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle28.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            namedStyle28.CellType = generalCellType28;
            namedStyle28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            namedStyle28.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            namedStyle28.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle28.Locked = false;
            namedStyle28.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle28.Renderer = generalCellType28;
            namedStyle28.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle29.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            namedStyle29.CellType = generalCellType29;
            namedStyle29.Font = new System.Drawing.Font("Arial", 8.25F);
            namedStyle29.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            namedStyle29.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle29.Locked = false;
            namedStyle29.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle29.Renderer = generalCellType29;
            namedStyle29.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            namedStyle30.CellType = textCellType17;
            namedStyle30.Font = new System.Drawing.Font("Arial", 8.25F);
            namedStyle30.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            namedStyle30.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            namedStyle30.Locked = true;
            namedStyle30.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle30.Renderer = textCellType17;
            namedStyle30.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle31.CellType = generalCellType30;
            namedStyle31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            namedStyle31.Locked = false;
            namedStyle31.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle31.Renderer = generalCellType30;
            namedStyle31.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.fpSpread1.RetainSelectionBlock = false;
            this.fpSpread1.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Auto;
            this.fpSpread1.ScrollBarMaxAlign = false;
            this.fpSpread1.ScrollBarShowMax = false;
            this.fpSpread1.ScrollBarTrackPolicy = FarPoint.Win.Spread.ScrollBarTrackPolicy.Both;
            this.fpSpread1.ScrollTipPolicy = FarPoint.Win.Spread.ScrollTipPolicy.Always;
            this.fpSpread1.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Cells;
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread1_Sheet1});
            this.fpSpread1.Size = new System.Drawing.Size(1163, 528);
            this.fpSpread1.TabIndex = 20;
            this.fpSpread1.TabStripPolicy = FarPoint.Win.Spread.TabStripPolicy.Never;
            this.fpSpread1.TabStrip.ActiveSheetTab.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.fpSpread1.TabStrip.DefaultSheetTab.Font = new System.Drawing.Font("Tahoma", 8F);
            this.fpSpread1.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSpread1.VerticalScrollBarWidth = 15;
            this.fpSpread1.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSpread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellClick);
            this.fpSpread1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.fpSpread1_MouseDown);
            this.fpSpread1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.fpSpread1_MouseMove);
            // 
            // fpSpread1_Sheet1
            // 
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread1_Sheet1.ColumnCount = 4;
            this.fpSpread1_Sheet1.RowCount = 0;
            this.fpSpread1_Sheet1.ActiveColumnIndex = -1;
            this.fpSpread1_Sheet1.ActiveRowIndex = -1;
            this.fpSpread1_Sheet1.AllowNoteEdit = false;
            this.fpSpread1_Sheet1.DefaultStyle.CellType = generalCellType31;
            this.fpSpread1_Sheet1.DefaultStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.fpSpread1_Sheet1.DefaultStyle.Locked = false;
            this.fpSpread1_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread1_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.fpSpread1_Sheet1.DefaultStyle.Renderer = generalCellType31;
            this.fpSpread1_Sheet1.DefaultStyle.TabStop = false;
            this.fpSpread1_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.fpSpread1_Sheet1.AutoGenerateColumns = false;
            this.fpSpread1_Sheet1.GrayAreaBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.fpSpread1_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242))))), System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 1);
            this.fpSpread1_Sheet1.ColumnFooter.Columns.Default.Resizable = false;
            this.fpSpread1_Sheet1.ColumnFooter.Columns.Default.Width = 68F;
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = " ";
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Manager Name";
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "  ";
            this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = " ";
            this.fpSpread1_Sheet1.ColumnHeader.Columns.Default.CanFocus = false;
            this.fpSpread1_Sheet1.ColumnHeader.Columns.Default.Resizable = false;
            this.fpSpread1_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(196)))), ((int)(((byte)(213)))));
            this.fpSpread1_Sheet1.ColumnHeader.DefaultStyle.CanFocus = false;
            this.fpSpread1_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.fpSpread1_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread1_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpSpread1_Sheet1.ColumnHeader.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, 0);
            this.fpSpread1_Sheet1.ColumnHeader.Rows.Default.CanFocus = false;
            this.fpSpread1_Sheet1.ColumnHeader.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, 0);
            this.fpSpread1_Sheet1.Columns.Default.Resizable = false;
            this.fpSpread1_Sheet1.Columns.Default.TabStop = false;
            this.fpSpread1_Sheet1.Columns.Default.Width = 68F;
            this.fpSpread1_Sheet1.Columns.Get(0).Label = " ";
            this.fpSpread1_Sheet1.Columns.Get(0).Width = 18F;
            this.fpSpread1_Sheet1.Columns.Get(1).Label = "Manager Name";
            this.fpSpread1_Sheet1.Columns.Get(1).NoteIndicatorColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Columns.Get(1).Width = 400F;
            this.fpSpread1_Sheet1.Columns.Get(2).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.Columns.Get(2).Label = "  ";
            this.fpSpread1_Sheet1.Columns.Get(2).Width = 368F;
            this.fpSpread1_Sheet1.Columns.Get(3).Label = " ";
            this.fpSpread1_Sheet1.Columns.Get(3).Width = 15F;
            this.fpSpread1_Sheet1.DataAutoCellTypes = false;
            this.fpSpread1_Sheet1.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpSpread1_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread1_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSpread1_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.fpSpread1_Sheet1.RowHeader.DefaultStyle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.fpSpread1_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread1_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpSpread1_Sheet1.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSpread1_Sheet1.RowHeader.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None, System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242))))), System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242))))), System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))))); this.fpSpread1_Sheet1.RowHeader.Rows.Default.Resizable = false;
            this.fpSpread1_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSpread1_Sheet1.RowHeader.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None, System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241))))), System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241))))), System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))))); this.fpSpread1_Sheet1.Rows.Default.Height = 15F;
            this.fpSpread1_Sheet1.Rows.Default.Resizable = false;
            this.fpSpread1_Sheet1.Rows.Default.TabStop = false;
            this.fpSpread1_Sheet1.SelectionBackColor = System.Drawing.Color.LightBlue;
            this.fpSpread1_Sheet1.SelectionForeColor = System.Drawing.Color.Firebrick;
            this.fpSpread1_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.fpSpread1_Sheet1.SelectionStyle = FarPoint.Win.Spread.SelectionStyles.SelectionColors;
            this.fpSpread1_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            this.fpSpread1_Sheet1.SheetCornerHorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Raised);
            this.fpSpread1_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(196)))), ((int)(((byte)(213)))));
            this.fpSpread1_Sheet1.SheetCornerStyle.Locked = false;
            this.fpSpread1_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpread1_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
            this.fpSpread1_Sheet1.SheetCornerVerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None, System.Drawing.Color.LightGray, System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
            this.fpSpread1_Sheet1.TitleInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.fpSpread1_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242))))));
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // imageListForPortfolios
            // 
            this.imageListForPortfolios.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListForPortfolios.ImageStream")));
            this.imageListForPortfolios.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListForPortfolios.Images.SetKeyName(0, "deleteUniv1.bmp");
            this.imageListForPortfolios.Images.SetKeyName(1, "deleteUniv2.bmp");
            // 
            // panelButtom
            // 
            this.panelButtom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.panelButtom.Controls.Add(this.panelSepButtom);
            this.panelButtom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtom.Location = new System.Drawing.Point(0, 528);
            this.panelButtom.Name = "panelButtom";
            this.panelButtom.Size = new System.Drawing.Size(1163, 0);
            this.panelButtom.TabIndex = 4;
            this.panelButtom.Visible = false;
            // 
            // panelSepButtom
            // 
            this.panelSepButtom.BackColor = System.Drawing.SystemColors.Control;
            this.panelSepButtom.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSepButtom.Location = new System.Drawing.Point(0, 0);
            this.panelSepButtom.Name = "panelSepButtom";
            this.panelSepButtom.Size = new System.Drawing.Size(1163, 2);
            this.panelSepButtom.TabIndex = 4;
            // 
            // toolTipDeleteGroup
            // 
            this.toolTipDeleteGroup.AutomaticDelay = 5;
            this.toolTipDeleteGroup.AutoPopDelay = 1000;
            this.toolTipDeleteGroup.InitialDelay = 5;
            this.toolTipDeleteGroup.OwnerDraw = true;
            this.toolTipDeleteGroup.ReshowDelay = 1;
            this.toolTipDeleteGroup.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTipDelete_Draw);
            // 
            // ListOfPortfolioGroups
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelButtom);
            this.Controls.Add(this.panelVewPad);
            this.Name = "ListOfPortfolioGroups";
            this.Size = new System.Drawing.Size(1163, 528);
            this.panelVewPad.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            this.panelButtom.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region  Fields 
        private System.Windows.Forms.Panel panelVewPad;
        private System.Windows.Forms.Panel panelButtom;
        private System.Windows.Forms.Panel panelSepButtom;
        /// <summary>
        /// Public, so the owner can add, count and read rows directly.
        /// </summary>
        public FarPoint.Win.Spread.FpSpread fpSpread1;
        public FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private System.Windows.Forms.ImageList imageListForPortfolios;
        private System.Windows.Forms.ToolTip toolTipDeleteGroup;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Raised by CellClick after a consolidation toggle has updated the owner's dictionaries.
        /// </summary>
        public event CellClickEventHandler listOfSelectedPortfoliosChanged;
        #endregion

    }
}
