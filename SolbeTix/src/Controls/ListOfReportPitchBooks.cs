/*
 * Builds a flat sheet in which library rows, group rows and pitch-book rows simply follow one
 * another. Only library rows carry a row-header tag, which holds their open state. Collapsing a
 * library hides every row after it up to the next tagged row, so the caller must add each library
 * row before its groups and books. A click in column 0 of a row whose name cell has a tag makes
 * that cell active and hands off to the manager.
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
/// <summary>
/// The pitch-book list of ReportPitchBooksManagement: library rows (User, Shared, Dorvera) whose row
/// header shows "-" (open) or "+" (closed), group rows and pitch-book rows. Column 0 carries the
/// library name as tag, column 1 the name (book GUID as tag), column 2 the description (group GUID
/// as tag).
/// </summary>
public class ListOfReportPitchBooks : System.Windows.Forms.UserControl
{
 /// <summary>
 /// When null, clicks on book rows open nothing.
 /// </summary>
 public ReportPitchBooksManagement manager;
 public int colEditReportPitchBook = 0;
 /// <summary>
 /// Group names and pitch-book names share column 1, so both indices are 1.
 /// </summary>
 public int colGroupNameTwo = 1;
 public int colReportPitchBookName = 1;
 public int colDescription = 2;
 //..........................................................................................................
 public ListOfReportPitchBooks()
 {
  this.InitializeComponent();
 }
 //..........................................................................................................
 private int AddRow(Color backGround)
 {
  // Appends at the end. For example, 3 rows give the new index 3 and a RowCount of 4.
  int rowIndex = fpSpread1_Sheet1.RowCount;
  fpSpread1_Sheet1.RowCount = rowIndex + 1;
  fpSpread1_Sheet1.Rows[rowIndex].Height = 20;
  fpSpread1_Sheet1.Rows[rowIndex].BackColor = backGround;
  return rowIndex;
 }
 //..........................................................................................................
 /// <summary>
 /// Opens a library ("User", "Shared" or "Dorvera"); the row starts open.
 /// </summary>
 public int PrepareSpreadRowForGroup(Color backGround, string groupName)
 {
  int rowIndex = AddRow(backGround);
  // The tag, not the displayed text, is the state that ToggleGroup and ExpandCollapseAllGroups
  // read.
  fpSpread1_Sheet1.RowHeader.Cells[rowIndex, 0].Value = "-";
  fpSpread1_Sheet1.RowHeader.Cells[rowIndex, 0].Tag = "-";
  fpSpread1_Sheet1.Cells[rowIndex, colEditReportPitchBook].Tag = groupName;
  fpSpread1_Sheet1.Cells[rowIndex, colReportPitchBookName].Value = groupName;
  fpSpread1_Sheet1.Cells[rowIndex, colReportPitchBookName].Font = new Font("Arial", 9F, FontStyle.Bold);
  return rowIndex;
 }
 //..........................................................................................................
 public int PrepareSpreadRowForSubGroup(Color backGround, string subGroupName, string groupName, string groupGuid, bool noDelete)
 {
  // No row-header tag is set, so this row falls inside the preceding library's collapse range. The
  // group GUID is kept as a tag on the description cell.
  int rowIndex = AddRow(backGround);
  fpSpread1_Sheet1.Cells[rowIndex, colEditReportPitchBook].Tag = groupName;
  fpSpread1_Sheet1.Cells[rowIndex, colGroupNameTwo].Value = subGroupName;
  fpSpread1_Sheet1.Cells[rowIndex, colGroupNameTwo].Font = new Font("Arial", 9F, FontStyle.Italic);
  fpSpread1_Sheet1.Cells[rowIndex, colDescription].Tag = groupGuid;
  return rowIndex;
 }
 //..........................................................................................................
 public int PrepareSpreadRowForReportPitchBook(Color backGround, bool noDelete)
 {
  // The label depends on noDelete. fpSpread1_CellClick acts on this row only once its name cell
  // has a tag, and this method does not set one.
  int rowIndex = AddRow(backGround);
  fpSpread1_Sheet1.Cells[rowIndex, colEditReportPitchBook].Value = noDelete ? "View" : "Edit";
  return rowIndex;
 }
 //..........................................................................................................
 /// <summary>
 /// Closes every open library when one is open, otherwise opens all.
 /// </summary>
 public void ExpandCollapseAllGroups()
 {
  // First pass: find whether any library is open.
  bool anyOpen = false;
  for (int i = 0; i < fpSpread1_Sheet1.RowCount; i++)
  {
   if ((string)fpSpread1_Sheet1.RowHeader.Cells[i, 0].Tag == "-") anyOpen = true;
  }
  for (int i = 0; i < fpSpread1_Sheet1.RowCount; i++)
  {
   string state = (string)fpSpread1_Sheet1.RowHeader.Cells[i, 0].Tag;
   // Second pass: toggle only the libraries whose state equals anyOpen. For states "-" and "+",
   // anyOpen is true, so only the first is toggled and both end up "+". For "+" and "+", both are
   // toggled open.
   if (state != null && (state == "-") == anyOpen)
   {
    ToggleGroup(i);
   }
  }
 }
 //..........................................................................................................
 private void ToggleGroup(int groupRow)
 {
  // Flips the stored state: a "-" tag gives a closed library, and any other tag gives an open one.
  bool open = (string)fpSpread1_Sheet1.RowHeader.Cells[groupRow, 0].Tag != "-";
  fpSpread1_Sheet1.RowHeader.Cells[groupRow, 0].Tag = open ? "-" : "+";
  fpSpread1_Sheet1.RowHeader.Cells[groupRow, 0].Value = open ? "-" : "+";
  // The loop stops at the next row with a header tag, that is, the next library.
  for (int i = groupRow + 1; i < fpSpread1_Sheet1.RowCount && fpSpread1_Sheet1.RowHeader.Cells[i, 0].Tag == null; i++)
  {
   fpSpread1_Sheet1.Rows[i].Visible = open;
  }
 }
 //..........................................................................................................
 /// <summary>
 /// A row-header click on a library row opens or closes it; a click in the first column of a
 /// pitch-book row opens the book for edit (or view, for Dorvera books).
 /// </summary>
 public void fpSpread1_CellClick(object sender, CellClickEventArgs e)
 {
  // Ignores clicks outside the rows and clicks on column headers.
  if (e.Row < 0 || e.Row >= fpSpread1_Sheet1.RowCount || e.ColumnHeader)
  {
   return;
  }
  // A null sender is treated like a row-header click, so code can toggle a library by calling this
  // handler directly.
  if (fpSpread1_Sheet1.RowHeader.Cells[e.Row, 0].Tag != null && (e.RowHeader || sender == null))
  {
   ToggleGroup(e.Row);
   return;
  }
  if (!e.RowHeader && e.Column == colEditReportPitchBook && fpSpread1_Sheet1.Cells[e.Row, colReportPitchBookName].Tag != null && manager != null)
  {
   // Makes the name cell of the row active before the manager is called, with a null argument.
   fpSpread1_Sheet1.SetActiveCell(e.Row, colReportPitchBookName);
   manager.EditViewReportPitchBook(null);
  }
 }
 //..........................................................................................................
 protected override void Dispose(bool disposing)
 {
  if (disposing && components != null)
  {
   components.Dispose();
  }
  base.Dispose(disposing);
 }
 private System.ComponentModel.IContainer components;
 public FarPoint.Win.Spread.FpSpread fpSpread1;
 public FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
 //..........................................................................................................
 private void InitializeComponent()
 {
  this.components = new System.ComponentModel.Container();
  this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
  this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
  ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
  ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
  this.SuspendLayout();
  //
  // fpSpread1
  //
  this.fpSpread1.BackColor = System.Drawing.Color.FromArgb(223, 232, 242);
  this.fpSpread1.BorderStyle = System.Windows.Forms.BorderStyle.None;
  this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
  this.fpSpread1.Name = "fpSpread1";
  this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.fpSpread1_Sheet1 });
  this.fpSpread1.TabIndex = 0;
  this.fpSpread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellClick);
  //
  // fpSpread1_Sheet1
  //
  this.fpSpread1_Sheet1.SheetName = "Sheet1";
  this.fpSpread1_Sheet1.ColumnCount = 3;
  this.fpSpread1_Sheet1.RowCount = 0;
  this.fpSpread1_Sheet1.ColumnHeader.Cells[0, 0].Value = "";
  this.fpSpread1_Sheet1.ColumnHeader.Cells[0, 1].Value = "Pitch Book";
  this.fpSpread1_Sheet1.ColumnHeader.Cells[0, 2].Value = "Description";
  this.fpSpread1_Sheet1.Columns[0].Width = 40;
  this.fpSpread1_Sheet1.Columns[1].Width = 250;
  this.fpSpread1_Sheet1.Columns[2].Width = 350;
  this.fpSpread1_Sheet1.Columns[0].Locked = true;
  this.fpSpread1_Sheet1.Columns[1].Locked = true;
  this.fpSpread1_Sheet1.Columns[2].Locked = true;
  //
  // ListOfReportPitchBooks
  //
  this.Controls.Add(this.fpSpread1);
  this.Name = "ListOfReportPitchBooks";
  this.Size = new System.Drawing.Size(660, 400);
  ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
  ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
  this.ResumeLayout(false);
 }
}
}
