/*
 * Fills one sheet with the accounts of a group, one row per call to
 * PrepareSpreadRowForPortfolioNEW, and keeps each row's tick glyph in step with the owner pad's
 * consolidation list through a shared lower-cased key. A click on a tick cell flips the glyph,
 * writes the new state and a "None" consolidation code into that list, then raises
 * listOfSelectedPortfoliosChanged. Typing in the description column only raises a flag. The edits
 * are written through the library's data manager when the spread loses focus. A column header
 * click sorts the rows by cell text, ignoring case.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using SolbeTix.Constants;
using SolbeTix.Management;
using SolbeTix.GUI;

namespace SolbeTix.Controls
{
/// <summary>
/// Lists the accounts of one group and sub-group in a single sheet: a tick glyph, the account code,
/// an editable description and the as-of snapshot date. Ticking adds the account to the owner's
/// consolidation list; the name cell's tag is the lower-cased "group;subgroup;code" key.
/// </summary>
public class ListOfPortfolios : System.Windows.Forms.UserControl
{
 /// <summary>
 /// May be null: then the tick column stays visible, descriptions stay editable, and clicks, tick
 /// changes and description saves are all ignored.
 /// </summary>
 public PortfolioHierarchyPad ownerPad;
 public string currentGroupAndSubGroupNames = System.String.Empty;
 /// <summary>
 /// Column layout of the sheet: 0 tick, 1 account, 2 description, 3 as-of date.
 /// </summary>
 public int colCheckBoxPortfConsolidation = 0;
 public int colAccountName = 1;
 public int colEditPortDescr = 2;
 public int colAccountAsOfShapShotDate = 3;
 /// <summary>
 /// Set by fpSpread1_Change for description edits only and cleared by TryUpdateDescription, so one
 /// batch of edits is written once.
 /// </summary>
 private bool descriptionChanged = false;
 /// <summary>
 /// Raised only for clicks on a tick cell, after the matching consolidation entry, if any, was
 /// updated. It gets the spread as sender and the original click arguments.
 /// </summary>
 public event CellClickEventHandler listOfSelectedPortfoliosChanged;

 /// <summary>
 /// Sorts sheet rows by the text of the compared cells (used by all portfolio lists).
 /// </summary>
 public class Comparer : IComparer
 {
  /// <summary>
  /// A null cell counts as empty text, so it sorts before any text. The third argument makes the
  /// comparison ignore case, so "abc" and "ABC" compare equal.
  /// </summary>
  public int Compare(object x, object y)
  {
   string a = x == null ? string.Empty : x.ToString();
   string b = y == null ? string.Empty : y.ToString();
   return String.Compare(a, b, true);
  }
 }
 //..........................................................................................................
 public ListOfPortfolios()
 {
  // The sheet must exist before PrepareSpreadColumnsForPortfolio touches its columns, so this
  // order is required.
  this.InitializeComponent();
  PrepareSpreadColumnsForPortfolio();
 }
 //..........................................................................................................
 public void PrepareSpreadColumnsForPortfolio()
 {
  // Forces four columns so indices 0 to 3 exist. The tick, account and date columns are locked,
  // which leaves the description as the only column that can be typed into, and even that depends
  // on the row lock below.
  fpSpread1_Sheet1.ColumnCount = 4;
  fpSpread1_Sheet1.ColumnHeader.Cells[0, colCheckBoxPortfConsolidation].Value = "";
  fpSpread1_Sheet1.ColumnHeader.Cells[0, colAccountName].Value = "Account";
  fpSpread1_Sheet1.ColumnHeader.Cells[0, colEditPortDescr].Value = "Description";
  fpSpread1_Sheet1.ColumnHeader.Cells[0, colAccountAsOfShapShotDate].Value = "As Of";
  fpSpread1_Sheet1.Columns[colCheckBoxPortfConsolidation].Width = 20;
  fpSpread1_Sheet1.Columns[colAccountName].Width = 180;
  fpSpread1_Sheet1.Columns[colEditPortDescr].Width = 300;
  fpSpread1_Sheet1.Columns[colAccountAsOfShapShotDate].Width = 90;
  fpSpread1_Sheet1.Columns[colCheckBoxPortfConsolidation].Locked = true;
  fpSpread1_Sheet1.Columns[colAccountName].Locked = true;
  fpSpread1_Sheet1.Columns[colAccountAsOfShapShotDate].Locked = true;
 }
 //..........................................................................................................
 public int PrepareSpreadRowForPortfolioNEW(int rowInd, Color backGround, bool isChecked, string groupName, string subGroupName,
  string portfolioCode, string dateOfSnapShot, bool admin)
 {
  // For example, group "Equity", sub-group "US" and code "AB12" give "equity;us;ab12".
  // Lower-casing lets keys match whatever the case of the names.
  string key = (groupName + ";" + subGroupName + ";" + portfolioCode).ToLower();
  // A stored state overrides the isChecked argument, so ticks survive when the list is rebuilt.
  if (ownerPad != null && ownerPad.portConsolidationList.ContainsKey(key))
  {
   isChecked = ownerPad.portConsolidationList[key].portfolioCheckedState;
  }
  // The row must already exist: this method never changes RowCount, so the caller sizes the sheet
  // first.
  fpSpread1_Sheet1.Rows[rowInd].Height = 20;
  fpSpread1_Sheet1.Cells[rowInd, colCheckBoxPortfConsolidation].Value = isChecked ? '▼' : 'ﬦ';
  fpSpread1_Sheet1.Cells[rowInd, colCheckBoxPortfConsolidation].ForeColor = isChecked ? Color.Maroon : Color.Black;
  fpSpread1_Sheet1.Cells[rowInd, colAccountName].Value = portfolioCode;
  // The key is kept on the account cell, and fpSpread1_CellClick reads it back to find the
  // consolidation entry.
  fpSpread1_Sheet1.Models.Data.SetTag(rowInd, colAccountName, key);
  // The description can be edited when there is no owner pad, when its dataType is "U", or when
  // admin is true. Otherwise it is locked.
  fpSpread1_Sheet1.Cells[rowInd, colEditPortDescr].Locked = !(ownerPad == null || ownerPad.dataType == "U" || admin);
  // The snapshot date is kept as a tag on the description cell, not shown. TryUpdateDescription
  // needs it to address the update.
  fpSpread1_Sheet1.Models.Data.SetTag(rowInd, colEditPortDescr, dateOfSnapShot);
  fpSpread1_Sheet1.Rows[rowInd].BackColor = backGround;
  return rowInd;
 }
 //..........................................................................................................
 public void SetVisibleStateOnColumnsByConsolidateType()
 {
  // The tick column is hidden only when an owner pad exists and its consolidation mode is none.
  bool showTicks = ownerPad == null || ownerPad.concolidationMode != PortfoliosLibrary.ConcolidationMode.none;
  if (fpSpread1_Sheet1.ColumnCount > colCheckBoxPortfConsolidation)
  {
   fpSpread1_Sheet1.Columns[colCheckBoxPortfConsolidation].Visible = showTicks;
  }
 }
 //..........................................................................................................
 public void SetAllChecked(Boolean status)
 {
  // Changes only glyphs and colours: the consolidation list is not touched and no event is raised.
  fpSpread1.SuspendLayout();
  for (int l = 0; l < fpSpread1_Sheet1.RowCount; l++)
  {
   fpSpread1_Sheet1.Cells[l, colCheckBoxPortfConsolidation].ForeColor = status == true ? Color.Maroon : Color.Black;
   fpSpread1_Sheet1.Cells[l, colCheckBoxPortfConsolidation].Value = status == true ? '▼' : 'ﬦ';
  }
  fpSpread1.ResumeLayout(true);
 }
 //..........................................................................................................
 /// <summary>
 /// Writes edited account descriptions to the library database.
 /// </summary>
 public void TryUpdateDescription()
 {
  if (!descriptionChanged || ownerPad == null)
  {
   return;
  }
  // The flag is cleared before the writes, so edits made later set it again for the next save.
  descriptionChanged = false;
  for (int i = 0; i < fpSpread1_Sheet1.RowCount; i++)
  {
   // Rows without an account code or without a date tag are skipped.
   string code = (string)fpSpread1_Sheet1.Cells[i, colAccountName].Value;
   string date = (string)fpSpread1_Sheet1.Models.Data.GetTag(i, colEditPortDescr);
   object value = fpSpread1_Sheet1.Cells[i, colEditPortDescr].Value;
   if (code != null && date != null)
   {
    // Every qualifying row is written, not only the edited ones. The last argument is true only on
    // the call for the sheet's final row, so if that row is skipped, no call passes true.
    CommonFunctions.mainPortLib.dataManager.UpdatePortfolioDescription(date, code, value == null ? string.Empty : value.ToString(), i == fpSpread1_Sheet1.RowCount - 1);
   }
  }
 }
 //..........................................................................................................
 public void UserLeaveSpread()
 {
  TryUpdateDescription();
  // Runs on every Leave, after the save.
  fpSpread1_Sheet1.OperationMode = OperationMode.SingleSelect;
 }
 //..........................................................................................................
 void fpSpread1_Change(object sender, ChangeEventArgs e)
 {
  if (e.Column == colEditPortDescr)
  {
   descriptionChanged = true;
  }
 }
 //..........................................................................................................
 void fpSpread1_CellClick(object sender, CellClickEventArgs e)
 {
  // Sorts ascending on the clicked column with the text comparer above.
  if (e.ColumnHeader)
  {
   fpSpread1_Sheet1.SortRows(e.Column, true, true, new Comparer());
   return;
  }
  // && binds tighter than ||, so a lookup parent blocks only clicks outside the tick column, and
  // tick clicks still go through.
  if (e.RowHeader || e.Row < 0 || ownerPad == null || ownerPad.parentIsLookUp && e.Column != colCheckBoxPortfConsolidation)
  {
   return;
  }
  if (e.Column == colCheckBoxPortfConsolidation)
  {
   string key = (string)fpSpread1_Sheet1.Models.Data.GetTag(e.Row, colAccountName);
   object symbol = fpSpread1_Sheet1.Cells[e.Row, e.Column].Value;
   // Any value other than the ticked glyph counts as unticked. A click therefore ticks a cell
   // holding null or the other glyph, and unticks one holding the ticked glyph.
   bool checkedState = !(symbol is char && (char)symbol == '▼');
   fpSpread1_Sheet1.Cells[e.Row, e.Column].Value = checkedState ? '▼' : 'ﬦ';
   fpSpread1_Sheet1.Cells[e.Row, e.Column].ForeColor = checkedState ? Color.Maroon : Color.Black;
   // Only keys already in the list are updated. Every toggle resets the consolidation code to
   // "None".
   if (key != null && ownerPad.portConsolidationList.ContainsKey(key))
   {
    ownerPad.portConsolidationList[key].portfolioCheckedState = checkedState;
    ownerPad.portConsolidationList[key].portfolioConsolidationCode = "None";
   }
   // Raised even when the key is missing from the list.
   if (listOfSelectedPortfoliosChanged != null) listOfSelectedPortfoliosChanged(sender, e);
  }
 }
 //..........................................................................................................
 void fpSpread1_Leave(object sender, EventArgs e)
 {
  // Leaving the spread is what saves pending description edits.
  UserLeaveSpread();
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
  this.fpSpread1.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpread1_Change);
  this.fpSpread1.Leave += new System.EventHandler(this.fpSpread1_Leave);
  //
  // fpSpread1_Sheet1
  //
  this.fpSpread1_Sheet1.SheetName = "Sheet1";
  this.fpSpread1_Sheet1.ColumnCount = 4;
  this.fpSpread1_Sheet1.RowCount = 0;
  this.fpSpread1_Sheet1.RowHeader.Visible = false;
  //
  // ListOfPortfolios
  //
  this.Controls.Add(this.fpSpread1);
  this.Name = "ListOfPortfolios";
  this.Size = new System.Drawing.Size(600, 400);
  ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
  ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
  this.ResumeLayout(false);
 }
}
}
