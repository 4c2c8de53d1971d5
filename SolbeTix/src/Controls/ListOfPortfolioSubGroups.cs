/*
 * Shows the subgroups of a portfolio hierarchy as a four-column spread grid: a consolidation
 * toggle glyph, the subgroup name, a description and a delete marker. The owning
 * PortfolioHierarchyPad fills the grid one row at a time through PrepareSpreadRowForGroupL2, which
 * stores "group;subgroup" in the tag of each name cell. Clicks read that tag back. A name click
 * loads the subgroup's accounts into the pad. A toggle click updates the pad's subgroup, portfolio
 * and group consolidation dictionaries and then raises listOfSelectedPortfoliosChanged. A delete
 * click removes the subgroup, but only outside lookup mode and for data type "U" or an admin.
 * Mouse movement applies the same column and permission rules to choose the cursor and the delete
 * tooltip.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using SolbeTix.Constants;
using SolbeTix.Management;
namespace SolbeTix.Controls
{
public class ListOfPortfolioSubGroups : System.Windows.Forms.UserControl
{
 public PortfolioHierarchyPad ownerPad;
 public bool updateTime = false;
 public int saveTop = 0;
 public string currentGroupName = System.String.Empty;
 public string currentSubGroupName = System.String.Empty;
 Cursor defaultCursor;
 string lastSelectedType = System.String.Empty;
 public bool NoSearchMessage;
 int colUnderMouse;
 int rowUnderMouse;
 /// <summary>
 /// Column indices shared by the click, hover and row-preparation code; they must match the
 /// designer layout of toggle, name, description and delete columns.
 /// </summary>
 public int colGroupNameTwo = 1;
 public int colEditPortDescr = 2;
 public int colDeliteGRPort = 3;
 public int colCheckBoxGroupConsolidationTwo = 0;
 public string compareGroupSubGroupNames = System.String.Empty;
 public static int timerRun;
 /// <summary>
 /// Raised after a consolidation toggle has been written to the owner pad's dictionaries, passing
 /// on the spread's sender and click arguments.
 /// </summary>
 public event CellClickEventHandler listOfSelectedPortfoliosChanged;
 //..........................................................................................................
 public ListOfPortfolioSubGroups()
 {
  this.InitializeComponent();
  // A single row-header column only 5 px wide, so rows have almost no visible header.
  fpSpread1.Sheets[0].RowHeader.ColumnCount = 1;
  fpSpread1.Sheets[0].RowHeader.Columns[0].Width = 5;
  fpSpread1.Sheets[0].ColumnHeader.RowCount = 1;
  panelButtom.Visible = false;
  // Captured before MouseMove replaces the normal cursor, so hover can restore it over plain
  // cells.
  defaultCursor = fpSpread1.GetCursor(CursorType.Normal);
  this.toolTipDeleteSubGroup.SetToolTip(this.fpSpread1, "Delete Portfolio");
  // These run after InitializeComponent, so they override the designer's false values.
  fpSpread1.ScrollBarMaxAlign = true;
  fpSpread1.ScrollBarShowMax = true;
 }
 //..........................................................................................................
 public bool SelectorSubGroup(System.Collections.Generic.KeyValuePair<string, SolbeTix.Controls.PortfolioHierarchyPad.PortfolioConsolidationStatus> pair)
 {
  // Prefix match: true when the pair's key starts with the lowercased compareGroupSubGroupNames.
  // CellClick sets that field before the lazy Where query enumerates, so the query filters on the
  // row that was clicked.
  if (pair.Key.IndexOf(compareGroupSubGroupNames.ToLower()) == 0)
   return true;
  else return false;
 }
 //.............................................................................................
 void fpSpread1_CellClick(object sender, CellClickEventArgs e)
 {
  // Right clicks never change selection, sorting or consolidation.
  if (e.Button == MouseButtons.Right) return;
  if
  (
   e.Button == MouseButtons.Left
   && !e.RowHeader
   && e.ColumnHeader
   && e.Column == colGroupNameTwo
  )
  {
   SortInfo[] info = new SortInfo[] { new SortInfo(e.Column, true) };
   Boolean isAscending = true;
   // Toggles from the current indicator: None or Descending sorts ascending, Ascending sorts
   // descending.
   switch (fpSpread1.Sheets[0].Columns[e.Column].SortIndicator)
   {
    case SortIndicator.None: isAscending = true; break;
    case SortIndicator.Ascending: isAscending = false; break;
    case SortIndicator.Descending: isAscending = true; break;
   }
   // Every indicator is cleared so that at most the sorted column shows one afterwards.
   for (int l = 0; l < fpSpread1.Sheets[0].Columns.Count; l++)
   {
    fpSpread1.Sheets[0].Columns[l].SortIndicator = SortIndicator.None;
   }
   fpSpread1.Sheets[0].SortRows(e.Column, isAscending, true, new ListOfPortfolios.Comparer());
   return;
  }
  if (!e.RowHeader && !e.ColumnHeader)
  {
   // The tag holds "group;subgroup" written by PrepareSpreadRowForGroupL2; the value is only the
   // displayed subgroup name.
   string key = (string)fpSpread1.Sheets[0].Models.Data.GetTag(e.Row, colGroupNameTwo);
   string descr = (string)fpSpread1.Sheets[0].Models.Data.GetValue(e.Row, colGroupNameTwo);
   compareGroupSubGroupNames = key;
   // sp[0] is the group and sp[1] the subgroup; a name containing ';' would split into more parts.
   string[] sp = key.Split(';');
   if (e.Column == colGroupNameTwo && !e.RowHeader)
   {
    // A name click loads that subgroup's accounts and records the lowercased key on the portfolio
    // list, so the other branches do not run.
    ownerPad.InitAccounts(sp[0], sp[1]);
    ownerPad.listOfPortfolios.currentGroupAndSubGroupNames = key.ToLower();
    return;
   }
   if (!ownerPad.parentIsLookUp && e.Column == colCheckBoxGroupConsolidationTwo)
   {
    Boolean checkedState = false;
    // The cell must hold a char placed by PrepareSpreadRowForGroupL2 or SetAllChecked; '▼' in
    // maroon means checked.
    char symbol = (char)fpSpread1.Sheets[0].Cells[e.Row, e.Column].Value;
    if (symbol == 'ﬦ')
    {
     fpSpread1.Sheets[0].Cells[e.Row, e.Column].Value = '▼';
     fpSpread1.Sheets[0].Cells[e.Row, e.Column].ForeColor = System.Drawing.Color.Maroon;
     checkedState = true;
    }
    else
    {
     fpSpread1.Sheets[0].Cells[e.Row, e.Column].Value = 'ﬦ';
     fpSpread1.Sheets[0].Cells[e.Row, e.Column].ForeColor = Color.Black;
     checkedState = false;
    }
    // The pad's dictionaries are keyed by lowercased names, for example "Fund;East" becomes
    // "fund;east".
    ownerPad.subGroupConsolidationList[key.ToLower()].subGroupCheckedState = checkedState;
    if (checkedState)
    {
     // Accounts are added only when checking; unchecking relies on the portfolio loop below.
     CommonFunctions.mainPortLib.dataManager.AddSetOfCheckedAccountsBySubGroup(sp[0], sp[1], ownerPad.mainDateOfSnapShot, ownerPad.dataType, ownerPad.portConsolidationList);
    }
    // Clears the portfolio list's current selection when it lies inside the subgroup being
    // toggled.
    if (ownerPad.listOfPortfolios.currentGroupAndSubGroupNames.ToLower().IndexOf(key.ToLower()) == 0) ownerPad.listOfPortfolios.currentGroupAndSubGroupNames = String.Empty;
    var list = ownerPad.portConsolidationList.Where(SelectorSubGroup);
    foreach (var currPair in list)
    {
     // Every portfolio under this subgroup takes the new state, and its consolidation code is
     // reset to "None".
     currPair.Value.portfolioCheckedState = checkedState;
     currPair.Value.portfolioConsolidationCode = "None";
    }
    if (!checkedState)
    {
     // A group can no longer count as fully checked once one of its subgroups is unchecked;
     // CorrectGroupsCheckedStatus then recomputes group states.
     ownerPad.groupConsolidationList[sp[0].ToLower()].groupCheckedState = checkedState;
     ownerPad.CorrectGroupsCheckedStatus();
    }
    if (listOfSelectedPortfoliosChanged != null) listOfSelectedPortfoliosChanged(sender, e);
   }
   else
   {
    if (!ownerPad.parentIsLookUp)
    {
     // Same permission rule as MouseMove and PrepareSpreadRowForGroupL2, so only rows that show
     // the red X respond here.
     if (ownerPad.dataType == "U" || CommonFunctions.mainPortLib.adminDBManagement.ItIsAdmin(ConstantsHolder.password))
     {
      if (e.Column == colDeliteGRPort && !e.ColumnHeader)
      {
       // The clicked delete cell is made active in single-select mode before the subgroup is
       // removed.
       fpSpread1.Sheets[0].OperationMode = OperationMode.SingleSelect;
       fpSpread1.Sheets[0].SetActiveCell(e.Row, e.Column, false);
       CommonFunctions.mainPortLib.DeleteSubGroup(ownerPad.dataType, ownerPad.mainDateOfSnapShot, sp[0], sp[1]);
      }
     }
    }
   }
  }
 }
 //.............................................................................................
 public void ClearHeaders()
 {
  // Layout is suspended so clearing many indicators repaints once.
  fpSpread1.SuspendLayout();
  for (int l = 0; l < fpSpread1.Sheets[0].Columns.Count; l++)
  {
   fpSpread1.Sheets[0].Columns[l].SortIndicator = SortIndicator.None;
  }
  fpSpread1.ResumeLayout(true);
 }
 //.............................................................................................
 void fpSpread1_MouseMove(object sender, MouseEventArgs e)
 {
  int column = 0;
  int row = 0;
  // Maps the pointer to a cell in the first viewport; Row or Column is -1 off the cells, and then
  // the cursor is left as it was.
  CellRange c = fpSpread1.GetCellFromPixel(0, 0, e.X, e.Y);
  column = c.Column;
  row = c.Row;
  colUnderMouse = column;
  rowUnderMouse = row;
  if (row != -1 && column != -1)
  {
   if (column == colCheckBoxGroupConsolidationTwo)
   {
    fpSpread1.SetCursor(CursorType.Normal, Cursors.Hand);
   }
   else if (column == colGroupNameTwo)
   {
    fpSpread1.SetCursor(CursorType.Normal, Cursors.Hand);
    // The delete tooltip is active only over the delete column; every other branch turns it off.
    toolTipDeleteSubGroup.Active = false;
   }
   else if (!ownerPad.parentIsLookUp)
   {
    if (ownerPad.dataType == "U" || CommonFunctions.mainPortLib.adminDBManagement.ItIsAdmin(ConstantsHolder.password))
    {
     if (column == colDeliteGRPort)
     {
      fpSpread1.SetCursor(CursorType.Normal, Cursors.Hand);
      toolTipDeleteSubGroup.Active = true;
     }
     else
     {
      fpSpread1.SetCursor(CursorType.Normal, defaultCursor);
      toolTipDeleteSubGroup.Active = false;
     }
    }
    else
    {
     fpSpread1.SetCursor(CursorType.Normal, defaultCursor);
     toolTipDeleteSubGroup.Active = false;
    }
   }
   else
   {
    fpSpread1.SetCursor(CursorType.Normal, defaultCursor);
    toolTipDeleteSubGroup.Active = false;
   }
  }
 }
 //.............................................................................................
 void toolTipDelete_Draw(object sender, DrawToolTipEventArgs e)
 {
  CommonFunctions.DrawToolTip(e);
 }
 //.............................................................................................
 void fpSpread1_Leave(object sender, EventArgs e)
 {
  // Restores the same single-select mode that a delete click sets.
  fpSpread1.Sheets[0].OperationMode = OperationMode.SingleSelect;
 }
 //.............................................................................................
 void fpSpread1_MouseDown(object sender, MouseEventArgs e)
 {
  CellRange ser = fpSpread1.GetCellFromPixel(0, 0, e.X, e.Y);
  // A press outside any cell only resets the selection mode; otherwise the pressed row becomes
  // active before CellClick runs.
  if (ser == null || ser.ColumnCount == -1 || ser.RowCount == -1)
  {
   fpSpread1.Sheets[0].OperationMode = OperationMode.SingleSelect;
   return;
  }
  fpSpread1.Sheets[0].ActiveRowIndex = ser.Row;
 }
 //.............................................................................................
 public int PrepareSpreadRowForGroupL2(int rowInd, System.Drawing.Color backGround, string currentSubGroupName, string currentGroupName, bool admin)
 {
  int i = 0;
  // The control grows by 20 px per prepared row while the new height stays under the parent's
  // height. For example, with a parent of 300: 270 becomes 290, and the next row stays at 290
  // because 310 is not under 300.
  if (fpSpread1.Height + 20 < fpSpread1.Parent.Height)
   fpSpread1.Height += 20;
  fpSpread1.Sheets[0].Rows[rowInd].Height = 20;
  for (i = 0; i < fpSpread1.Sheets[0].ColumnCount; i++)
  {
   fpSpread1.Sheets[0].Cells[rowInd, i].VerticalAlignment = CellVerticalAlignment.Center;
   // In lookup mode the toggle column falls to the last branch and is left empty, which is why
   // CellClick also checks parentIsLookUp.
   if (!ownerPad.parentIsLookUp && i == colCheckBoxGroupConsolidationTwo)
   {
    fpSpread1.Sheets[0].Cells[rowInd, i].HorizontalAlignment = CellHorizontalAlignment.Left;
    fpSpread1.Sheets[0].Cells[rowInd, i].VerticalAlignment = CellVerticalAlignment.Center;
    fpSpread1.Sheets[0].Models.Data.SetValue(rowInd, i, 'ﬦ');
    fpSpread1.Sheets[0].Cells[rowInd, i].Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
   }
   else if (i == colGroupNameTwo)
   {
    fpSpread1.Sheets[0].Cells[rowInd, i].CellType = new GeneralCellType();
    fpSpread1.Sheets[0].Cells[rowInd, i].Font = new System.Drawing.Font("Arial", 9F);
    fpSpread1.Sheets[0].Cells[rowInd, i].HorizontalAlignment = CellHorizontalAlignment.Left;
    fpSpread1.Sheets[0].Models.Data.SetValue(rowInd, i, currentSubGroupName);
    // Parameters shadow the fields of the same names; the fields are not changed. The tag is built
    // group first, even though the subgroup name is the earlier parameter.
    fpSpread1.Sheets[0].Models.Data.SetTag(rowInd, i, currentGroupName + ";" + currentSubGroupName);
   }
   else
   {
    if (!ownerPad.parentIsLookUp)
    {
     // admin is supplied by the caller here instead of calling ItIsAdmin for every cell.
     if (ownerPad.dataType == "U" || admin)
     {
      if (i == colDeliteGRPort)
      {
       fpSpread1.Sheets[0].Cells[rowInd, i].HorizontalAlignment = CellHorizontalAlignment.Center;
       fpSpread1.Sheets[0].Cells[rowInd, i].VerticalAlignment = CellVerticalAlignment.Center;
       fpSpread1.Sheets[0].Models.Data.SetValue(rowInd, i, "X");
       fpSpread1.Sheets[0].Cells[rowInd, i].Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
       fpSpread1.Sheets[0].Cells[rowInd, i].ForeColor = Color.Red;
       // Skips the empty-value assignment below so the X is kept.
       continue;
      }
     }
    }
    // The description column and any disallowed delete cells are left blank.
    fpSpread1.Sheets[0].Models.Data.SetValue(rowInd, i, string.Empty);
   }
  }
  fpSpread1.Sheets[0].Rows[rowInd].BackColor = backGround;
  // Returns the same index it was given.
  return rowInd;
 }
 //.............................................................................................
 public void SetAllChecked(Boolean status)
 {
  // Sets only the glyphs and colours; callers must update the owner pad's dictionaries and raise
  // any notification themselves.
  fpSpread1.SuspendLayout();
  for (int l = 0; l < fpSpread1.Sheets[0].RowCount; l++)
  {
   fpSpread1.Sheets[0].Cells[l, colCheckBoxGroupConsolidationTwo].ForeColor = status == true ? Color.Maroon : Color.Black;
   fpSpread1.Sheets[0].Cells[l, colCheckBoxGroupConsolidationTwo].Value = status == true ? '▼' : 'ﬦ';
  }
  fpSpread1.ResumeLayout(true);
 }
 //.............................................................................................
 protected override void Dispose(bool disposing)
 {
  if (disposing && components != null)
  {
   components.Dispose();
  }
  base.Dispose(disposing);
 }
 //.............................................................................................
 private System.ComponentModel.IContainer components;
 private System.Windows.Forms.Panel panelVewPad;
 private System.Windows.Forms.Panel panelButtom;
 private System.Windows.Forms.Panel panelSepButtom;
 /// <summary>
 /// The designer gives the single sheet four columns of width 18, 400, 368 and 15 and 16 preset
 /// rows of height 20.
 /// </summary>
 public FarPoint.Win.Spread.FpSpread fpSpread1;
 public FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
 private System.Windows.Forms.ImageList imageListForPortfolios;
 /// <summary>
 /// Owner-drawn through toolTipDelete_Draw, and enabled by MouseMove only over a permitted delete
 /// column.
 /// </summary>
 private System.Windows.Forms.ToolTip toolTipDeleteSubGroup;
 //.............................................................................................
 private void InitializeComponent()
 {
  this.components = new System.ComponentModel.Container();
  FarPoint.Win.Spread.NamedStyle namedStyle15 = new FarPoint.Win.Spread.NamedStyle("Excel-0-15", "DataAreaDefault");
  FarPoint.Win.Spread.CellType.GeneralCellType generalCellType15 = new FarPoint.Win.Spread.CellType.GeneralCellType();
  FarPoint.Win.Spread.NamedStyle namedStyle16 = new FarPoint.Win.Spread.NamedStyle("Excel-0-16");
  FarPoint.Win.Spread.CellType.GeneralCellType generalCellType16 = new FarPoint.Win.Spread.CellType.GeneralCellType();
  FarPoint.Win.Spread.NamedStyle namedStyle17 = new FarPoint.Win.Spread.NamedStyle("Excel-0-17");
  FarPoint.Win.Spread.CellType.GeneralCellType generalCellType17 = new FarPoint.Win.Spread.CellType.GeneralCellType();
  FarPoint.Win.Spread.NamedStyle namedStyle18 = new FarPoint.Win.Spread.NamedStyle("Excel-0-18");
  FarPoint.Win.Spread.CellType.GeneralCellType generalCellType18 = new FarPoint.Win.Spread.CellType.GeneralCellType();
  FarPoint.Win.Spread.NamedStyle namedStyle19 = new FarPoint.Win.Spread.NamedStyle("Excel-0-19");
  FarPoint.Win.Spread.CellType.GeneralCellType generalCellType19 = new FarPoint.Win.Spread.CellType.GeneralCellType();
  FarPoint.Win.Spread.NamedStyle namedStyle20 = new FarPoint.Win.Spread.NamedStyle("Excel-0-20");
  FarPoint.Win.Spread.CellType.GeneralCellType generalCellType20 = new FarPoint.Win.Spread.CellType.GeneralCellType();
  FarPoint.Win.Spread.NamedStyle namedStyle21 = new FarPoint.Win.Spread.NamedStyle("Excel-0-21");
  FarPoint.Win.Spread.CellType.GeneralCellType generalCellType21 = new FarPoint.Win.Spread.CellType.GeneralCellType();
  FarPoint.Win.Spread.NamedStyle namedStyle22 = new FarPoint.Win.Spread.NamedStyle("Excel-0-22");
  FarPoint.Win.Spread.CellType.GeneralCellType generalCellType22 = new FarPoint.Win.Spread.CellType.GeneralCellType();
  FarPoint.Win.Spread.NamedStyle namedStyle23 = new FarPoint.Win.Spread.NamedStyle("Excel-0-23");
  FarPoint.Win.Spread.CellType.GeneralCellType generalCellType23 = new FarPoint.Win.Spread.CellType.GeneralCellType();
  FarPoint.Win.Spread.NamedStyle namedStyle24 = new FarPoint.Win.Spread.NamedStyle("Excel-0-24");
  FarPoint.Win.Spread.CellType.GeneralCellType generalCellType24 = new FarPoint.Win.Spread.CellType.GeneralCellType();
  FarPoint.Win.Spread.NamedStyle namedStyle25 = new FarPoint.Win.Spread.NamedStyle("Excel-0-25");
  FarPoint.Win.Spread.CellType.GeneralCellType generalCellType25 = new FarPoint.Win.Spread.CellType.GeneralCellType();
  FarPoint.Win.Spread.NamedStyle namedStyle26 = new FarPoint.Win.Spread.NamedStyle("Excel-0-26");
  FarPoint.Win.Spread.CellType.GeneralCellType generalCellType26 = new FarPoint.Win.Spread.CellType.GeneralCellType();
  FarPoint.Win.Spread.NamedStyle namedStyle27 = new FarPoint.Win.Spread.NamedStyle("Excel-0-27");
  FarPoint.Win.Spread.CellType.GeneralCellType generalCellType27 = new FarPoint.Win.Spread.CellType.GeneralCellType();
  FarPoint.Win.Spread.NamedStyle namedStyle28 = new FarPoint.Win.Spread.NamedStyle("Excel-0-28");
  FarPoint.Win.Spread.CellType.TextCellType textCellType28 = new FarPoint.Win.Spread.CellType.TextCellType();
  FarPoint.Win.Spread.NamedStyle namedStyleSheet1 = new FarPoint.Win.Spread.NamedStyle("Excel-0-15-Sheet1");
  FarPoint.Win.Spread.CellType.GeneralCellType generalCellTypeSheet1 = new FarPoint.Win.Spread.CellType.GeneralCellType();
  FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType1 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
  FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
  FarPoint.Win.Spread.CellType.ImageCellType imageCellType0 = new FarPoint.Win.Spread.CellType.ImageCellType();
  FarPoint.Win.Spread.CellType.ImageCellType imageCellType1 = new FarPoint.Win.Spread.CellType.ImageCellType();
  FarPoint.Win.Spread.CellType.ImageCellType imageCellType2 = new FarPoint.Win.Spread.CellType.ImageCellType();
  FarPoint.Win.Spread.CellType.ImageCellType imageCellType3 = new FarPoint.Win.Spread.CellType.ImageCellType();
  FarPoint.Win.Spread.CellType.ImageCellType imageCellType4 = new FarPoint.Win.Spread.CellType.ImageCellType();
  FarPoint.Win.Spread.CellType.ImageCellType imageCellType5 = new FarPoint.Win.Spread.CellType.ImageCellType();
  FarPoint.Win.Spread.CellType.ImageCellType imageCellType6 = new FarPoint.Win.Spread.CellType.ImageCellType();
  FarPoint.Win.Spread.CellType.ImageCellType imageCellType7 = new FarPoint.Win.Spread.CellType.ImageCellType();
  FarPoint.Win.Spread.CellType.ImageCellType imageCellType8 = new FarPoint.Win.Spread.CellType.ImageCellType();
  FarPoint.Win.Spread.CellType.ImageCellType imageCellType9 = new FarPoint.Win.Spread.CellType.ImageCellType();
  FarPoint.Win.Spread.CellType.ImageCellType imageCellType10 = new FarPoint.Win.Spread.CellType.ImageCellType();
  FarPoint.Win.Spread.CellType.ImageCellType imageCellType11 = new FarPoint.Win.Spread.CellType.ImageCellType();
  FarPoint.Win.Spread.CellType.ImageCellType imageCellType12 = new FarPoint.Win.Spread.CellType.ImageCellType();
  FarPoint.Win.Spread.CellType.ImageCellType imageCellType13 = new FarPoint.Win.Spread.CellType.ImageCellType();
  FarPoint.Win.Spread.CellType.ImageCellType imageCellType14 = new FarPoint.Win.Spread.CellType.ImageCellType();
  FarPoint.Win.Spread.CellType.ImageCellType imageCellType15 = new FarPoint.Win.Spread.CellType.ImageCellType();
  System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListOfPortfolioSubGroups));
  this.panelVewPad = new System.Windows.Forms.Panel();
  this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
  this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
  this.imageListForPortfolios = new System.Windows.Forms.ImageList(this.components);
  this.panelButtom = new System.Windows.Forms.Panel();
  this.panelSepButtom = new System.Windows.Forms.Panel();
  this.toolTipDeleteSubGroup = new System.Windows.Forms.ToolTip(this.components);
  this.panelVewPad.SuspendLayout();
  ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
  ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
  this.panelButtom.SuspendLayout();
  this.SuspendLayout();
  //
  // panelVewPad
  //
  this.panelVewPad.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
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
  this.fpSpread1.BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1.BorderCollapse = FarPoint.Win.Spread.BorderCollapse.Collapse;
  this.fpSpread1.BorderStyle = System.Windows.Forms.BorderStyle.None;
  this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
  this.fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
  this.fpSpread1.Location = new System.Drawing.Point(0, 0);
  this.fpSpread1.Name = "fpSpread1";
  namedStyle15.CellType = generalCellType15;
  namedStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
  namedStyle15.Locked = false;
  namedStyle15.NoteIndicatorColor = System.Drawing.Color.Red;
  namedStyle15.Parent = "DataAreaDefault";
  namedStyle15.Renderer = generalCellType15;
  namedStyle15.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
  generalCellType16.FormatString = "#,##0.00;(#,##0.00);-  ";
  generalCellType16.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
  generalCellType16.NumberFormat.CurrencyDecimalDigits = 2;
  generalCellType16.NumberFormat.CurrencyDecimalSeparator = ".";
  generalCellType16.NumberFormat.CurrencyGroupSeparator = ",";
  generalCellType16.NumberFormat.CurrencyGroupSizes = new int[] { 3 };
  generalCellType16.NumberFormat.CurrencyNegativePattern = 0;
  generalCellType16.NumberFormat.CurrencyPositivePattern = 0;
  generalCellType16.NumberFormat.CurrencySymbol = "$";
  generalCellType16.NumberFormat.DigitSubstitution = System.Globalization.DigitShapes.None;
  generalCellType16.NumberFormat.NaNSymbol = "NaN";
  generalCellType16.NumberFormat.NativeDigits = new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
  generalCellType16.NumberFormat.NegativeInfinitySymbol = "-Infinity";
  generalCellType16.NumberFormat.NegativeSign = "-";
  generalCellType16.NumberFormat.NumberDecimalDigits = 2;
  generalCellType16.NumberFormat.NumberDecimalSeparator = ".";
  generalCellType16.NumberFormat.NumberGroupSeparator = ",";
  generalCellType16.NumberFormat.NumberGroupSizes = new int[] { 3 };
  generalCellType16.NumberFormat.NumberNegativePattern = 1;
  generalCellType16.NumberFormat.PercentDecimalDigits = 2;
  generalCellType16.NumberFormat.PercentDecimalSeparator = ".";
  generalCellType16.NumberFormat.PercentGroupSeparator = ",";
  generalCellType16.NumberFormat.PercentGroupSizes = new int[] { 3 };
  generalCellType16.NumberFormat.PercentNegativePattern = 0;
  generalCellType16.NumberFormat.PercentPositivePattern = 0;
  generalCellType16.NumberFormat.PercentSymbol = "%";
  generalCellType16.NumberFormat.PerMilleSymbol = "‰";
  generalCellType16.NumberFormat.PositiveInfinitySymbol = "Infinity";
  generalCellType16.NumberFormat.PositiveSign = "+";
  namedStyle16.CellType = generalCellType16;
  namedStyle16.Locked = false;
  namedStyle16.NoteIndicatorColor = System.Drawing.Color.Red;
  namedStyle16.Renderer = generalCellType16;
  namedStyle16.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
  generalCellType17.FormatString = "#,##0;(#,##0);-";
  generalCellType17.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
  generalCellType17.NumberFormat.CurrencyDecimalDigits = 2;
  generalCellType17.NumberFormat.CurrencyDecimalSeparator = ".";
  generalCellType17.NumberFormat.CurrencyGroupSeparator = ",";
  generalCellType17.NumberFormat.CurrencyGroupSizes = new int[] { 3 };
  generalCellType17.NumberFormat.CurrencyNegativePattern = 0;
  generalCellType17.NumberFormat.CurrencyPositivePattern = 0;
  generalCellType17.NumberFormat.CurrencySymbol = "$";
  generalCellType17.NumberFormat.DigitSubstitution = System.Globalization.DigitShapes.None;
  generalCellType17.NumberFormat.NaNSymbol = "NaN";
  generalCellType17.NumberFormat.NativeDigits = new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
  generalCellType17.NumberFormat.NegativeInfinitySymbol = "-Infinity";
  generalCellType17.NumberFormat.NegativeSign = "-";
  generalCellType17.NumberFormat.NumberDecimalDigits = 2;
  generalCellType17.NumberFormat.NumberDecimalSeparator = ".";
  generalCellType17.NumberFormat.NumberGroupSeparator = ",";
  generalCellType17.NumberFormat.NumberGroupSizes = new int[] { 3 };
  generalCellType17.NumberFormat.NumberNegativePattern = 1;
  generalCellType17.NumberFormat.PercentDecimalDigits = 2;
  generalCellType17.NumberFormat.PercentDecimalSeparator = ".";
  generalCellType17.NumberFormat.PercentGroupSeparator = ",";
  generalCellType17.NumberFormat.PercentGroupSizes = new int[] { 3 };
  generalCellType17.NumberFormat.PercentNegativePattern = 0;
  generalCellType17.NumberFormat.PercentPositivePattern = 0;
  generalCellType17.NumberFormat.PercentSymbol = "%";
  generalCellType17.NumberFormat.PerMilleSymbol = "‰";
  generalCellType17.NumberFormat.PositiveInfinitySymbol = "Infinity";
  generalCellType17.NumberFormat.PositiveSign = "+";
  namedStyle17.CellType = generalCellType17;
  namedStyle17.Locked = false;
  namedStyle17.NoteIndicatorColor = System.Drawing.Color.Red;
  namedStyle17.Renderer = generalCellType17;
  namedStyle17.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
  generalCellType18.FormatString = "$ #,##0.00;$ (#,##0.00);$ -";
  generalCellType18.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
  generalCellType18.NumberFormat.CurrencyDecimalDigits = 2;
  generalCellType18.NumberFormat.CurrencyDecimalSeparator = ".";
  generalCellType18.NumberFormat.CurrencyGroupSeparator = ",";
  generalCellType18.NumberFormat.CurrencyGroupSizes = new int[] { 3 };
  generalCellType18.NumberFormat.CurrencyNegativePattern = 0;
  generalCellType18.NumberFormat.CurrencyPositivePattern = 0;
  generalCellType18.NumberFormat.CurrencySymbol = "$";
  generalCellType18.NumberFormat.DigitSubstitution = System.Globalization.DigitShapes.None;
  generalCellType18.NumberFormat.NaNSymbol = "NaN";
  generalCellType18.NumberFormat.NativeDigits = new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
  generalCellType18.NumberFormat.NegativeInfinitySymbol = "-Infinity";
  generalCellType18.NumberFormat.NegativeSign = "-";
  generalCellType18.NumberFormat.NumberDecimalDigits = 2;
  generalCellType18.NumberFormat.NumberDecimalSeparator = ".";
  generalCellType18.NumberFormat.NumberGroupSeparator = ",";
  generalCellType18.NumberFormat.NumberGroupSizes = new int[] { 3 };
  generalCellType18.NumberFormat.NumberNegativePattern = 1;
  generalCellType18.NumberFormat.PercentDecimalDigits = 2;
  generalCellType18.NumberFormat.PercentDecimalSeparator = ".";
  generalCellType18.NumberFormat.PercentGroupSeparator = ",";
  generalCellType18.NumberFormat.PercentGroupSizes = new int[] { 3 };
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
  generalCellType19.FormatString = "$ #,##0;$ (#,##0);$ -";
  generalCellType19.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
  generalCellType19.NumberFormat.CurrencyDecimalDigits = 2;
  generalCellType19.NumberFormat.CurrencyDecimalSeparator = ".";
  generalCellType19.NumberFormat.CurrencyGroupSeparator = ",";
  generalCellType19.NumberFormat.CurrencyGroupSizes = new int[] { 3 };
  generalCellType19.NumberFormat.CurrencyNegativePattern = 0;
  generalCellType19.NumberFormat.CurrencyPositivePattern = 0;
  generalCellType19.NumberFormat.CurrencySymbol = "$";
  generalCellType19.NumberFormat.DigitSubstitution = System.Globalization.DigitShapes.None;
  generalCellType19.NumberFormat.NaNSymbol = "NaN";
  generalCellType19.NumberFormat.NativeDigits = new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
  generalCellType19.NumberFormat.NegativeInfinitySymbol = "-Infinity";
  generalCellType19.NumberFormat.NegativeSign = "-";
  generalCellType19.NumberFormat.NumberDecimalDigits = 2;
  generalCellType19.NumberFormat.NumberDecimalSeparator = ".";
  generalCellType19.NumberFormat.NumberGroupSeparator = ",";
  generalCellType19.NumberFormat.NumberGroupSizes = new int[] { 3 };
  generalCellType19.NumberFormat.NumberNegativePattern = 1;
  generalCellType19.NumberFormat.PercentDecimalDigits = 2;
  generalCellType19.NumberFormat.PercentDecimalSeparator = ".";
  generalCellType19.NumberFormat.PercentGroupSeparator = ",";
  generalCellType19.NumberFormat.PercentGroupSizes = new int[] { 3 };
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
  generalCellType20.FormatString = "0%";
  generalCellType20.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
  generalCellType20.NumberFormat.PercentDecimalDigits = 0;
  namedStyle20.CellType = generalCellType20;
  namedStyle20.Locked = false;
  namedStyle20.NoteIndicatorColor = System.Drawing.Color.Red;
  namedStyle20.Renderer = generalCellType20;
  namedStyle20.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
  namedStyle21.CellType = generalCellType21;
  namedStyle21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
  namedStyle21.Locked = false;
  namedStyle21.NoteIndicatorColor = System.Drawing.Color.Red;
  namedStyle21.Renderer = generalCellType21;
  namedStyle21.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
  namedStyle22.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
  namedStyle22.CellType = generalCellType22;
  namedStyle22.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
  namedStyle22.ForeColor = System.Drawing.Color.FromArgb(255, 255, 0);
  namedStyle22.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
  namedStyle22.Locked = true;
  namedStyle22.NoteIndicatorColor = System.Drawing.Color.Red;
  namedStyle22.Renderer = generalCellType22;
  namedStyle22.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
  namedStyle23.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
  namedStyle23.CellType = generalCellType23;
  namedStyle23.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
  namedStyle23.ForeColor = System.Drawing.Color.FromArgb(255, 255, 0);
  namedStyle23.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
  namedStyle23.Locked = false;
  namedStyle23.NoteIndicatorColor = System.Drawing.Color.Red;
  namedStyle23.Renderer = generalCellType23;
  namedStyle23.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
  namedStyle24.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
  namedStyle24.CellType = generalCellType24;
  namedStyle24.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
  namedStyle24.ForeColor = System.Drawing.Color.FromArgb(255, 255, 0);
  namedStyle24.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
  namedStyle24.Locked = false;
  namedStyle24.NoteIndicatorColor = System.Drawing.Color.Red;
  namedStyle24.Renderer = generalCellType24;
  namedStyle24.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
  namedStyle25.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
  namedStyle25.CellType = generalCellType25;
  namedStyle25.Font = new System.Drawing.Font("Arial", 8.25F);
  namedStyle25.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
  namedStyle25.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
  namedStyle25.Locked = true;
  namedStyle25.NoteIndicatorColor = System.Drawing.Color.Red;
  namedStyle25.Renderer = generalCellType25;
  namedStyle25.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
  namedStyle26.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
  namedStyle26.CellType = generalCellType26;
  namedStyle26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
  namedStyle26.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
  namedStyle26.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
  namedStyle26.Locked = false;
  namedStyle26.NoteIndicatorColor = System.Drawing.Color.Red;
  namedStyle26.Renderer = generalCellType26;
  namedStyle26.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
  namedStyle27.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
  namedStyle27.CellType = generalCellType27;
  namedStyle27.Font = new System.Drawing.Font("Arial", 8.25F);
  namedStyle27.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
  namedStyle27.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
  namedStyle27.Locked = false;
  namedStyle27.NoteIndicatorColor = System.Drawing.Color.Red;
  namedStyle27.Renderer = generalCellType27;
  namedStyle27.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
  namedStyle28.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
  namedStyle28.CellType = textCellType28;
  namedStyle28.Font = new System.Drawing.Font("Arial", 8.25F);
  namedStyle28.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
  namedStyle28.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
  namedStyle28.Locked = true;
  namedStyle28.NoteIndicatorColor = System.Drawing.Color.Red;
  namedStyle28.Renderer = textCellType28;
  namedStyle28.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
  namedStyleSheet1.CellType = generalCellTypeSheet1;
  namedStyleSheet1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
  namedStyleSheet1.Locked = false;
  namedStyleSheet1.NoteIndicatorColor = System.Drawing.Color.Red;
  namedStyleSheet1.Renderer = generalCellTypeSheet1;
  namedStyleSheet1.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
  this.fpSpread1.NamedStyles.AddRange(new FarPoint.Win.Spread.NamedStyle[] {
   namedStyle15,
   namedStyle16,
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
   namedStyleSheet1});
  this.fpSpread1.RetainSelectionBlock = false;
  this.fpSpread1.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Always;
  this.fpSpread1.ScrollBarMaxAlign = false;
  this.fpSpread1.ScrollBarShowMax = false;
  this.fpSpread1.ScrollBarTrackPolicy = FarPoint.Win.Spread.ScrollBarTrackPolicy.Vertical;
  this.fpSpread1.ScrollTipPolicy = FarPoint.Win.Spread.ScrollTipPolicy.Vertical;
  this.fpSpread1.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Rows;
  this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
   this.fpSpread1_Sheet1});
  this.fpSpread1.Size = new System.Drawing.Size(1163, 528);
  this.fpSpread1.TabIndex = 20;
  this.fpSpread1.TabStrip.ActiveSheetTab.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
  this.fpSpread1.TabStrip.DefaultSheetTab.Font = new System.Drawing.Font("Tahoma", 8F);
  this.fpSpread1.TabStripPolicy = FarPoint.Win.Spread.TabStripPolicy.Always;
  this.fpSpread1.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
  this.fpSpread1.VerticalScrollBarWidth = 15;
  this.fpSpread1.VisualStyles = FarPoint.Win.VisualStyles.Off;
  this.fpSpread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellClick);
  this.fpSpread1.Leave += new System.EventHandler(this.fpSpread1_Leave);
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
  this.fpSpread1_Sheet1.RowCount = 16;
  this.fpSpread1_Sheet1.AllowNoteEdit = false;
  this.fpSpread1_Sheet1.AutoGenerateColumns = false;
  this.fpSpread1_Sheet1.Cells.Get(0, 0).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.Cells.Get(0, 0).CellType = checkBoxCellType1;
  this.fpSpread1_Sheet1.Cells.Get(0, 1).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.Cells.Get(0, 2).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.Cells.Get(0, 2).CellType = textCellType1;
  this.fpSpread1_Sheet1.Cells.Get(0, 2).Font = new System.Drawing.Font("Arial", 8.25F);
  this.fpSpread1_Sheet1.Cells.Get(0, 2).ForeColor = System.Drawing.Color.Yellow;
  this.fpSpread1_Sheet1.Cells.Get(0, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
  this.fpSpread1_Sheet1.Cells.Get(0, 3).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  imageCellType0.Style = FarPoint.Win.RenderStyle.Normal;
  imageCellType0.TransparencyColor = System.Drawing.Color.Empty;
  imageCellType0.TransparencyTolerance = 0;
  this.fpSpread1_Sheet1.Cells.Get(0, 3).CellType = imageCellType0;
  this.fpSpread1_Sheet1.Cells.Get(1, 0).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.Cells.Get(1, 1).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.Cells.Get(1, 2).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.Cells.Get(1, 2).Font = new System.Drawing.Font("Arial", 8.25F);
  this.fpSpread1_Sheet1.Cells.Get(1, 2).ForeColor = System.Drawing.Color.Yellow;
  this.fpSpread1_Sheet1.Cells.Get(1, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
  this.fpSpread1_Sheet1.Cells.Get(1, 3).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  imageCellType1.Style = FarPoint.Win.RenderStyle.Normal;
  imageCellType1.TransparencyColor = System.Drawing.Color.Empty;
  imageCellType1.TransparencyTolerance = 0;
  this.fpSpread1_Sheet1.Cells.Get(1, 3).CellType = imageCellType1;
  this.fpSpread1_Sheet1.Cells.Get(2, 0).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.Cells.Get(2, 1).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.Cells.Get(2, 2).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.Cells.Get(2, 2).Font = new System.Drawing.Font("Arial", 8.25F);
  this.fpSpread1_Sheet1.Cells.Get(2, 2).ForeColor = System.Drawing.Color.Yellow;
  this.fpSpread1_Sheet1.Cells.Get(2, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
  this.fpSpread1_Sheet1.Cells.Get(2, 3).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  imageCellType2.Style = FarPoint.Win.RenderStyle.Normal;
  imageCellType2.TransparencyColor = System.Drawing.Color.Empty;
  imageCellType2.TransparencyTolerance = 0;
  this.fpSpread1_Sheet1.Cells.Get(2, 3).CellType = imageCellType2;
  this.fpSpread1_Sheet1.Cells.Get(3, 0).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.Cells.Get(3, 1).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.Cells.Get(3, 2).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.Cells.Get(3, 2).Font = new System.Drawing.Font("Arial", 8.25F);
  this.fpSpread1_Sheet1.Cells.Get(3, 2).ForeColor = System.Drawing.Color.Yellow;
  this.fpSpread1_Sheet1.Cells.Get(3, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
  this.fpSpread1_Sheet1.Cells.Get(3, 3).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  imageCellType3.Style = FarPoint.Win.RenderStyle.Normal;
  imageCellType3.TransparencyColor = System.Drawing.Color.Empty;
  imageCellType3.TransparencyTolerance = 0;
  this.fpSpread1_Sheet1.Cells.Get(3, 3).CellType = imageCellType3;
  this.fpSpread1_Sheet1.Cells.Get(4, 0).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.Cells.Get(4, 1).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.Cells.Get(4, 2).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.Cells.Get(4, 2).Font = new System.Drawing.Font("Arial", 8.25F);
  this.fpSpread1_Sheet1.Cells.Get(4, 2).ForeColor = System.Drawing.Color.Yellow;
  this.fpSpread1_Sheet1.Cells.Get(4, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
  this.fpSpread1_Sheet1.Cells.Get(4, 3).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  imageCellType4.Style = FarPoint.Win.RenderStyle.Normal;
  imageCellType4.TransparencyColor = System.Drawing.Color.Empty;
  imageCellType4.TransparencyTolerance = 0;
  this.fpSpread1_Sheet1.Cells.Get(4, 3).CellType = imageCellType4;
  this.fpSpread1_Sheet1.Cells.Get(5, 0).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.Cells.Get(5, 1).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.Cells.Get(5, 2).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.Cells.Get(5, 2).Font = new System.Drawing.Font("Arial", 8.25F);
  this.fpSpread1_Sheet1.Cells.Get(5, 2).ForeColor = System.Drawing.Color.Yellow;
  this.fpSpread1_Sheet1.Cells.Get(5, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
  this.fpSpread1_Sheet1.Cells.Get(5, 3).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  imageCellType5.Style = FarPoint.Win.RenderStyle.Normal;
  imageCellType5.TransparencyColor = System.Drawing.Color.Empty;
  imageCellType5.TransparencyTolerance = 0;
  this.fpSpread1_Sheet1.Cells.Get(5, 3).CellType = imageCellType5;
  this.fpSpread1_Sheet1.Cells.Get(6, 0).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.Cells.Get(6, 1).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.Cells.Get(6, 2).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.Cells.Get(6, 2).Font = new System.Drawing.Font("Arial", 8.25F);
  this.fpSpread1_Sheet1.Cells.Get(6, 2).ForeColor = System.Drawing.Color.Yellow;
  this.fpSpread1_Sheet1.Cells.Get(6, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
  this.fpSpread1_Sheet1.Cells.Get(6, 3).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  imageCellType6.Style = FarPoint.Win.RenderStyle.Normal;
  imageCellType6.TransparencyColor = System.Drawing.Color.Empty;
  imageCellType6.TransparencyTolerance = 0;
  this.fpSpread1_Sheet1.Cells.Get(6, 3).CellType = imageCellType6;
  this.fpSpread1_Sheet1.Cells.Get(7, 0).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.Cells.Get(7, 1).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.Cells.Get(7, 2).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.Cells.Get(7, 2).Font = new System.Drawing.Font("Arial", 8.25F);
  this.fpSpread1_Sheet1.Cells.Get(7, 2).ForeColor = System.Drawing.Color.Yellow;
  this.fpSpread1_Sheet1.Cells.Get(7, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
  this.fpSpread1_Sheet1.Cells.Get(7, 3).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  imageCellType7.Style = FarPoint.Win.RenderStyle.Normal;
  imageCellType7.TransparencyColor = System.Drawing.Color.Empty;
  imageCellType7.TransparencyTolerance = 0;
  this.fpSpread1_Sheet1.Cells.Get(7, 3).CellType = imageCellType7;
  this.fpSpread1_Sheet1.Cells.Get(8, 0).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.Cells.Get(8, 1).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.Cells.Get(8, 2).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.Cells.Get(8, 2).Font = new System.Drawing.Font("Arial", 8.25F);
  this.fpSpread1_Sheet1.Cells.Get(8, 2).ForeColor = System.Drawing.Color.Yellow;
  this.fpSpread1_Sheet1.Cells.Get(8, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
  this.fpSpread1_Sheet1.Cells.Get(8, 3).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  imageCellType8.Style = FarPoint.Win.RenderStyle.Normal;
  imageCellType8.TransparencyColor = System.Drawing.Color.Empty;
  imageCellType8.TransparencyTolerance = 0;
  this.fpSpread1_Sheet1.Cells.Get(8, 3).CellType = imageCellType8;
  this.fpSpread1_Sheet1.Cells.Get(9, 0).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.Cells.Get(9, 1).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.Cells.Get(9, 2).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.Cells.Get(9, 2).Font = new System.Drawing.Font("Arial", 8.25F);
  this.fpSpread1_Sheet1.Cells.Get(9, 2).ForeColor = System.Drawing.Color.Yellow;
  this.fpSpread1_Sheet1.Cells.Get(9, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
  this.fpSpread1_Sheet1.Cells.Get(9, 3).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  imageCellType9.Style = FarPoint.Win.RenderStyle.Normal;
  imageCellType9.TransparencyColor = System.Drawing.Color.Empty;
  imageCellType9.TransparencyTolerance = 0;
  this.fpSpread1_Sheet1.Cells.Get(9, 3).CellType = imageCellType9;
  this.fpSpread1_Sheet1.Cells.Get(10, 0).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.Cells.Get(10, 1).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.Cells.Get(10, 2).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.Cells.Get(10, 2).Font = new System.Drawing.Font("Arial", 8.25F);
  this.fpSpread1_Sheet1.Cells.Get(10, 2).ForeColor = System.Drawing.Color.Yellow;
  this.fpSpread1_Sheet1.Cells.Get(10, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
  this.fpSpread1_Sheet1.Cells.Get(10, 3).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  imageCellType10.Style = FarPoint.Win.RenderStyle.Normal;
  imageCellType10.TransparencyColor = System.Drawing.Color.Empty;
  imageCellType10.TransparencyTolerance = 0;
  this.fpSpread1_Sheet1.Cells.Get(10, 3).CellType = imageCellType10;
  this.fpSpread1_Sheet1.Cells.Get(11, 0).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.Cells.Get(11, 1).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.Cells.Get(11, 2).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.Cells.Get(11, 2).Font = new System.Drawing.Font("Arial", 8.25F);
  this.fpSpread1_Sheet1.Cells.Get(11, 2).ForeColor = System.Drawing.Color.Yellow;
  this.fpSpread1_Sheet1.Cells.Get(11, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
  this.fpSpread1_Sheet1.Cells.Get(11, 3).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  imageCellType11.Style = FarPoint.Win.RenderStyle.Normal;
  imageCellType11.TransparencyColor = System.Drawing.Color.Empty;
  imageCellType11.TransparencyTolerance = 0;
  this.fpSpread1_Sheet1.Cells.Get(11, 3).CellType = imageCellType11;
  this.fpSpread1_Sheet1.Cells.Get(12, 0).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.Cells.Get(12, 1).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.Cells.Get(12, 2).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.Cells.Get(12, 2).Font = new System.Drawing.Font("Arial", 8.25F);
  this.fpSpread1_Sheet1.Cells.Get(12, 2).ForeColor = System.Drawing.Color.Yellow;
  this.fpSpread1_Sheet1.Cells.Get(12, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
  this.fpSpread1_Sheet1.Cells.Get(12, 3).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  imageCellType12.Style = FarPoint.Win.RenderStyle.Normal;
  imageCellType12.TransparencyColor = System.Drawing.Color.Empty;
  imageCellType12.TransparencyTolerance = 0;
  this.fpSpread1_Sheet1.Cells.Get(12, 3).CellType = imageCellType12;
  this.fpSpread1_Sheet1.Cells.Get(13, 0).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.Cells.Get(13, 1).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.Cells.Get(13, 2).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.Cells.Get(13, 2).Font = new System.Drawing.Font("Arial", 8.25F);
  this.fpSpread1_Sheet1.Cells.Get(13, 2).ForeColor = System.Drawing.Color.Yellow;
  this.fpSpread1_Sheet1.Cells.Get(13, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
  this.fpSpread1_Sheet1.Cells.Get(13, 3).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  imageCellType13.Style = FarPoint.Win.RenderStyle.Normal;
  imageCellType13.TransparencyColor = System.Drawing.Color.Empty;
  imageCellType13.TransparencyTolerance = 0;
  this.fpSpread1_Sheet1.Cells.Get(13, 3).CellType = imageCellType13;
  this.fpSpread1_Sheet1.Cells.Get(14, 0).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.Cells.Get(14, 1).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.Cells.Get(14, 2).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.Cells.Get(14, 2).Font = new System.Drawing.Font("Arial", 8.25F);
  this.fpSpread1_Sheet1.Cells.Get(14, 2).ForeColor = System.Drawing.Color.Yellow;
  this.fpSpread1_Sheet1.Cells.Get(14, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
  this.fpSpread1_Sheet1.Cells.Get(14, 3).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  imageCellType14.Style = FarPoint.Win.RenderStyle.Normal;
  imageCellType14.TransparencyColor = System.Drawing.Color.Empty;
  imageCellType14.TransparencyTolerance = 0;
  this.fpSpread1_Sheet1.Cells.Get(14, 3).CellType = imageCellType14;
  this.fpSpread1_Sheet1.Cells.Get(15, 0).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.Cells.Get(15, 1).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.Cells.Get(15, 2).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.Cells.Get(15, 2).Font = new System.Drawing.Font("Arial", 8.25F);
  this.fpSpread1_Sheet1.Cells.Get(15, 2).ForeColor = System.Drawing.Color.Yellow;
  this.fpSpread1_Sheet1.Cells.Get(15, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
  this.fpSpread1_Sheet1.Cells.Get(15, 3).BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  imageCellType15.Style = FarPoint.Win.RenderStyle.Normal;
  imageCellType15.TransparencyColor = System.Drawing.Color.Empty;
  imageCellType15.TransparencyTolerance = 0;
  this.fpSpread1_Sheet1.Cells.Get(15, 3).CellType = imageCellType15;
  this.fpSpread1_Sheet1.ColumnFooter.Columns.Default.Resizable = true;
  this.fpSpread1_Sheet1.ColumnFooter.Columns.Default.Width = 68F;
  this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = " ";
  this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Client Name";
  this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "Description";
  this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = " ";
  this.fpSpread1_Sheet1.ColumnHeader.Columns.Default.Resizable = true;
  this.fpSpread1_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(186, 196, 213);
  this.fpSpread1_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
  this.fpSpread1_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
  this.fpSpread1_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
  this.fpSpread1_Sheet1.ColumnHeader.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, 0);
  this.fpSpread1_Sheet1.ColumnHeader.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, 0);
  this.fpSpread1_Sheet1.Columns.Default.Resizable = true;
  this.fpSpread1_Sheet1.Columns.Default.Width = 68F;
  this.fpSpread1_Sheet1.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
  this.fpSpread1_Sheet1.Columns.Get(0).Label = " ";
  this.fpSpread1_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
  this.fpSpread1_Sheet1.Columns.Get(0).Width = 18F;
  this.fpSpread1_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
  this.fpSpread1_Sheet1.Columns.Get(1).Label = "Client Name";
  this.fpSpread1_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
  this.fpSpread1_Sheet1.Columns.Get(1).Width = 400F;
  this.fpSpread1_Sheet1.Columns.Get(2).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
  this.fpSpread1_Sheet1.Columns.Get(2).Label = "Description";
  this.fpSpread1_Sheet1.Columns.Get(2).Width = 368F;
  this.fpSpread1_Sheet1.Columns.Get(3).Label = " ";
  this.fpSpread1_Sheet1.Columns.Get(3).Width = 15F;
  this.fpSpread1_Sheet1.DataAutoCellTypes = false;
  this.fpSpread1_Sheet1.DefaultStyleName = "Excel-0-15";
  this.fpSpread1_Sheet1.GrayAreaBackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(223, 232, 242), System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 1);
  this.fpSpread1_Sheet1.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
  this.fpSpread1_Sheet1.RowHeader.Columns.Default.Resizable = false;
  this.fpSpread1_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
  this.fpSpread1_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.RowHeader.DefaultStyle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
  this.fpSpread1_Sheet1.RowHeader.DefaultStyle.Locked = false;
  this.fpSpread1_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
  this.fpSpread1_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
  this.fpSpread1_Sheet1.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
  this.fpSpread1_Sheet1.RowHeader.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.FromArgb(223, 232, 242), System.Drawing.Color.FromArgb(223, 232, 242), System.Drawing.Color.FromArgb(223, 232, 242));
  this.fpSpread1_Sheet1.RowHeader.Rows.Default.Resizable = false;
  this.fpSpread1_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
  this.fpSpread1_Sheet1.RowHeader.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.FromArgb(235, 235, 241), System.Drawing.Color.FromArgb(235, 235, 241), System.Drawing.Color.FromArgb(235, 235, 241));
  this.fpSpread1_Sheet1.Rows.Default.Height = 15F;
  this.fpSpread1_Sheet1.Rows.Default.Resizable = false;
  this.fpSpread1_Sheet1.Rows.Get(0).BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
  this.fpSpread1_Sheet1.Rows.Get(0).Height = 20F;
  this.fpSpread1_Sheet1.Rows.Get(1).BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
  this.fpSpread1_Sheet1.Rows.Get(1).Height = 20F;
  this.fpSpread1_Sheet1.Rows.Get(2).BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
  this.fpSpread1_Sheet1.Rows.Get(2).Height = 20F;
  this.fpSpread1_Sheet1.Rows.Get(3).BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
  this.fpSpread1_Sheet1.Rows.Get(3).Height = 20F;
  this.fpSpread1_Sheet1.Rows.Get(4).BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
  this.fpSpread1_Sheet1.Rows.Get(4).Height = 20F;
  this.fpSpread1_Sheet1.Rows.Get(5).BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
  this.fpSpread1_Sheet1.Rows.Get(5).Height = 20F;
  this.fpSpread1_Sheet1.Rows.Get(6).BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
  this.fpSpread1_Sheet1.Rows.Get(6).Height = 20F;
  this.fpSpread1_Sheet1.Rows.Get(7).BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
  this.fpSpread1_Sheet1.Rows.Get(7).Height = 20F;
  this.fpSpread1_Sheet1.Rows.Get(8).BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
  this.fpSpread1_Sheet1.Rows.Get(8).Height = 20F;
  this.fpSpread1_Sheet1.Rows.Get(9).BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
  this.fpSpread1_Sheet1.Rows.Get(9).Height = 20F;
  this.fpSpread1_Sheet1.Rows.Get(10).BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
  this.fpSpread1_Sheet1.Rows.Get(10).Height = 20F;
  this.fpSpread1_Sheet1.Rows.Get(11).BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
  this.fpSpread1_Sheet1.Rows.Get(11).Height = 20F;
  this.fpSpread1_Sheet1.Rows.Get(12).BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
  this.fpSpread1_Sheet1.Rows.Get(12).Height = 20F;
  this.fpSpread1_Sheet1.Rows.Get(13).BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
  this.fpSpread1_Sheet1.Rows.Get(13).Height = 20F;
  this.fpSpread1_Sheet1.Rows.Get(14).BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
  this.fpSpread1_Sheet1.Rows.Get(14).Height = 20F;
  this.fpSpread1_Sheet1.Rows.Get(15).BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
  this.fpSpread1_Sheet1.Rows.Get(15).Height = 20F;
  this.fpSpread1_Sheet1.SelectionBackColor = System.Drawing.Color.LightBlue;
  this.fpSpread1_Sheet1.SelectionForeColor = System.Drawing.Color.Firebrick;
  this.fpSpread1_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
  this.fpSpread1_Sheet1.SelectionStyle = FarPoint.Win.Spread.SelectionStyles.SelectionColors;
  this.fpSpread1_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
  this.fpSpread1_Sheet1.SheetCornerHorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
  this.fpSpread1_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(186, 196, 213);
  this.fpSpread1_Sheet1.SheetCornerStyle.Locked = false;
  this.fpSpread1_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
  this.fpSpread1_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
  this.fpSpread1_Sheet1.SheetCornerVerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.LightGray, System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
  this.fpSpread1_Sheet1.TitleInfo.BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(223, 232, 242));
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
  this.panelButtom.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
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
  // toolTipDeleteSubGroup
  //
  this.toolTipDeleteSubGroup.AutomaticDelay = 5;
  this.toolTipDeleteSubGroup.AutoPopDelay = 1000;
  this.toolTipDeleteSubGroup.InitialDelay = 5;
  this.toolTipDeleteSubGroup.OwnerDraw = true;
  this.toolTipDeleteSubGroup.ReshowDelay = 1;
  this.toolTipDeleteSubGroup.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTipDelete_Draw);
  //
  // ListOfPortfolioSubGroups
  //
  this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
  this.Controls.Add(this.panelButtom);
  this.Controls.Add(this.panelVewPad);
  this.Name = "ListOfPortfolioSubGroups";
  this.Size = new System.Drawing.Size(1163, 528);
  this.panelVewPad.ResumeLayout(false);
  ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
  ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
  this.panelButtom.ResumeLayout(false);
  this.ResumeLayout(false);
 }
}
}
