/*
 * Manages the column sheet and the chart panel of the snapshot report editor, and fills the fixed
 * chart sample lists. Events from the item tree and from the spread record the active item or
 * chart, and then turn buttons on or off. The add, replace, insert, move and delete handlers all
 * work on the column that GetSelectedColumn reports. After each change they reselect a column,
 * refresh the buttons through EnableDisableButtons and rebuild the sort and top-by lists through
 * FillSortByTopBy. Each report column keeps its item in Column.Tag and its format in the Tag of
 * its row-0 cell, and the lookups below read those two tags back.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinExplorerBar;

using Steema.TeeChart;

namespace PMReports
{
	public partial class CreateEditSnapShotReport : CreateEditBaseReport
	{
		/// <summary>
		/// Appends fixed values to the chart lists, so these lists grow each time this runs.
		/// ChartPoint is built with one, two or three numbers and a sector description, and the two
		/// alPB points take a label and colour. The six alSectorAssets values add up to exactly
		/// 1.000 (.172+.121+.143+.195+.173+.196).
		/// </summary>
		private void FillChartValues()
		{
			alSectorAssets.Add(new ChartPoint(.172, GroupBy.GSECT.GetSectorDescr("40", 1)));
			alSectorAssets.Add(new ChartPoint(.121, GroupBy.GSECT.GetSectorDescr("15", 2)));
			alSectorAssets.Add(new ChartPoint(.143, GroupBy.GSECT.GetSectorDescr("20", 3)));
			alSectorAssets.Add(new ChartPoint(.195, GroupBy.GSECT.GetSectorDescr("25", 4)));
			alSectorAssets.Add(new ChartPoint(.173, GroupBy.GSECT.GetSectorDescr("30", 5)));
			alSectorAssets.Add(new ChartPoint(.196, GroupBy.GSECT.GetSectorDescr("35", 6)));

			// The asset list gets five points when the BaseReport check is true and six otherwise,
			// from different group keys.
			if(BaseReport.IsAnyAxys())
			{
				alAssets.Add(new ChartPoint(.172, GroupBy.GSECT.GetSectorDescr(GroupBy.EQUITIES, 1)));
				alAssets.Add(new ChartPoint(.121, GroupBy.GSECT.GetSectorDescr(GroupBy.DORVERA_MF, 2)));
				alAssets.Add(new ChartPoint(.143, GroupBy.GSECT.GetSectorDescr(GroupBy.DORVERA_ETF, 3)));
				alAssets.Add(new ChartPoint(.033, GroupBy.GSECT.GetSectorDescr(GroupBy.FIXED_INCOME, 4)));
				alAssets.Add(new ChartPoint(.055, GroupBy.GSECT.GetSectorDescr(GroupBy.DORVERA_CASH, 5)));
			}
			else
			{
				alAssets.Add(new ChartPoint(.172, GroupBy.GSECT.GetSectorDescr("40", 1)));
				alAssets.Add(new ChartPoint(.143, GroupBy.GSECT.GetSectorDescr("20", 3)));
				alAssets.Add(new ChartPoint(.195, GroupBy.GSECT.GetSectorDescr("25", 4)));
				alAssets.Add(new ChartPoint(.173, GroupBy.GSECT.GetSectorDescr(GroupBy.DORVERA_MF, 6)));
				alAssets.Add(new ChartPoint(.096, GroupBy.GSECT.GetSectorDescr(GroupBy.DORVERA_ETF, 2)));
				alAssets.Add(new ChartPoint(.051, GroupBy.GSECT.GetSectorDescr(GroupBy.DORVERA_CASH, 5)));
			}
			
			alSC.Add(new ChartPoint(.172, .069, GroupBy.GSECT.GetSectorDescr("15", 1)));
			alSC.Add(new ChartPoint(.121, .206, GroupBy.GSECT.GetSectorDescr("55", 2)));
			alSC.Add(new ChartPoint(0, .077, GroupBy.GSECT.GetSectorDescr("45", 3)));
			alSC.Add(new ChartPoint(.195, 0, GroupBy.GSECT.GetSectorDescr("35", 4)));
			alSC.Add(new ChartPoint(.173, .086, GroupBy.GSECT.GetSectorDescr("50", 5)));
			alSC.Add(new ChartPoint(.196, .033, GroupBy.GSECT.GetSectorDescr("10", 6)));

			// The six-point lookup below is done item by item. Any code that
			// GetSectorDescrBySecTypeCode cannot resolve is left out, so alCC can hold fewer than
			// six points.
			SectorDescr sd =  SectorDescr.GetSectorDescrBySecTypeCode("csus", 0);
			if(sd != null)
				alCC.Add(new ChartPoint(.172, .069, sd));
			sd =  SectorDescr.GetSectorDescrBySecTypeCode("rtus", 1);
			if(sd != null)
				alCC.Add(new ChartPoint(.121, .206, sd));
			sd =  SectorDescr.GetSectorDescrBySecTypeCode("etus", 2);
			if(sd != null)
				alCC.Add(new ChartPoint(0, .077, sd));
			sd =  SectorDescr.GetSectorDescrBySecTypeCode("mfus", 3);
			if(sd != null)
				alCC.Add(new ChartPoint(.195, 0, sd));
			sd =  SectorDescr.GetSectorDescrBySecTypeCode("ptus", 4);
			if(sd != null)
				alCC.Add(new ChartPoint(.173, .086, sd));
			sd =  SectorDescr.GetSectorDescrBySecTypeCode("caus", 5);
			if(sd != null)
				alCC.Add(new ChartPoint(.046, .033, sd));
			
			if(BaseReport.IsAnyAxys())
			{
				alAC.Add(new ChartPoint(.172, .069, GroupBy.GSECT.GetSectorDescr(GroupBy.DORVERA_STOCK, 1)));
				alAC.Add(new ChartPoint(.121, .206, GroupBy.GSECT.GetSectorDescr(GroupBy.DORVERA_MF, 2)));
				alAC.Add(new ChartPoint(0, .077, GroupBy.GSECT.GetSectorDescr(GroupBy.DORVERA_ETF, 3)));
				alAC.Add(new ChartPoint(.195, 0, GroupBy.GSECT.GetSectorDescr(GroupBy.DORVERA_UNCLASSIFIED, 4)));
				alAC.Add(new ChartPoint(.173, .086, GroupBy.GSECT.GetSectorDescr(GroupBy.DORVERA_CASH, 5)));
			}
			else
			{
				// This assigns a reference, not a copy. From here on alAC and alCC are one list,
				// so anything added to either shows in both.
				alAC = alCC;
			}

			alSD.Add(new ChartPoint(.082, GroupBy.GSECT.GetSectorDescr("15", 1)));
			alSD.Add(new ChartPoint(-.121, GroupBy.GSECT.GetSectorDescr("55", 2)));
			alSD.Add(new ChartPoint(.123, GroupBy.GSECT.GetSectorDescr("45", 3)));
			alSD.Add(new ChartPoint(.145, GroupBy.GSECT.GetSectorDescr("35", 4)));
			alSD.Add(new ChartPoint(-.173, GroupBy.GSECT.GetSectorDescr("50", 5)));
			alSD.Add(new ChartPoint(.196, GroupBy.GSECT.GetSectorDescr("10", 6)));

			// The same lookup pattern as for alCC, with .033 as every second value. Any unresolved
			// code again drops its point.
			sd =  SectorDescr.GetSectorDescrBySecTypeCode("csus", 0);
			if(sd != null)
				alCoreDiff.Add(new ChartPoint(.082, .033, sd));
			sd =  SectorDescr.GetSectorDescrBySecTypeCode("rtus", 1);
			if(sd != null)
				alCoreDiff.Add(new ChartPoint(-.121, .033, sd));
			sd =  SectorDescr.GetSectorDescrBySecTypeCode("etus", 2);
			if(sd != null)
				alCoreDiff.Add(new ChartPoint(.123, .033, sd));
			sd =  SectorDescr.GetSectorDescrBySecTypeCode("mfus", 3);
			if(sd != null)
				alCoreDiff.Add(new ChartPoint(.145, .033, sd));
			sd =  SectorDescr.GetSectorDescrBySecTypeCode("ptus", 4);
			if(sd != null)
				alCoreDiff.Add(new ChartPoint(-.173, .033, sd));
			sd =  SectorDescr.GetSectorDescrBySecTypeCode("caus", 5);
			if(sd != null)
				alCoreDiff.Add(new ChartPoint(.036, .033, sd));
			
			if(BaseReport.IsAnyAxys())
			{
				alAD.Add(new ChartPoint(.196, GroupBy.GSECT.GetSectorDescr(GroupBy.DORVERA_STOCK.Name, 1)));
				alAD.Add(new ChartPoint(-.121, GroupBy.GSECT.GetSectorDescr(GroupBy.DORVERA_MF.Name, 2)));
				alAD.Add(new ChartPoint(.123, GroupBy.GSECT.GetSectorDescr(GroupBy.DORVERA_ETF.Name, 3)));
				alAD.Add(new ChartPoint(.033, GroupBy.GSECT.GetSectorDescr(GroupBy.DORVERA_UNCLASSIFIED, 4)));
				alAD.Add(new ChartPoint(.145, GroupBy.GSECT.GetSectorDescr(GroupBy.DORVERA_CASH, 5)));
			}
			else
			{
				// As with alAC, alAD becomes the same list object as alCoreDiff.
				alAD=alCoreDiff;
			}

			// Three-number points: the values are passed in the order ChartPoint's three-number
			// overload takes them. A few are float literals, which widen to double.
			alSCT.Add(new ChartPoint(.082, 4, .9, GroupBy.GSECT.GetSectorDescr("15", 1)));
			alSCT.Add(new ChartPoint(.09f, 14.8, .3, GroupBy.GSECT.GetSectorDescr("55", 2)));
			alSCT.Add(new ChartPoint(.1f, 7.9, 1, GroupBy.GSECT.GetSectorDescr("45", 3)));
			alSCT.Add(new ChartPoint(.131, 9.5, .6, GroupBy.GSECT.GetSectorDescr("35", 4)));
			alSCT.Add(new ChartPoint(.16f, 11, 1.3, GroupBy.GSECT.GetSectorDescr("50", 5)));
			alSCT.Add(new ChartPoint(.17f, 16, 1.2, GroupBy.GSECT.GetSectorDescr("10", 6)));

			alPB.Add(new ChartPoint(.148, .138, .02f, "Portfolio", Color.Gray));
			alPB.Add(new ChartPoint(.163, .248, .022, "Benchmark", Color.Black));
		}

		/// <summary>
		/// Handles only database or portfolio items and ignores any other kind of selection. It
		/// stores the item for the add and replace commands. Replace needs both an item and a
		/// selected column past column 0.
		/// </summary>
		private void ActiveItemChanged(object sender, ActiveItemArgs e)
		{
			if(e.IsDatabaseOrPortfItem() == false)
				return;

			if(e != null)
			{
				ActiveItem = e.ActiveItem;
				ActiveItemInDb = (ItemInDb)e.ActiveItemInDb;
			}
			cmdPlus.Enabled = (ActiveItem != "");
			cmdEdit.Enabled = toolReplaceItem.Enabled = (ActiveItem != "" && GetSelectedColumn() > 0);
			if (cmdEdit.Enabled)
				cmdEdit.ImageKey = @"Global Navigation ZRS5-1a-active-replace.bmp";
			else
				cmdEdit.ImageKey = @"Global Navigation ZRS5-1a-inactive-replace.bmp";
		}

		/// <summary>
		/// Handles only chart items. Adding the second chart needs both a chart item and an
		/// existing first chart, because reportChart1.ChartTag marks a chart as present.
		/// </summary>
		private void ActiveChartChanged(object sender, ActiveItemArgs e)
		{
			if(e.IsChart() == false)
				return;

			DbItems it = (DbItems)sender;
			string sParentName = it.Parent.Name;
			if(e != null)
			{
				ChartItemName = (e.ActiveItem);
				ChartItemObj = ((ChartItem)e.ActiveItemInDb);
			}
			cmdPlusChart.Enabled = (ChartItemName != "");
			cmdPlusChart2.Enabled =  (ChartItemName != "" && reportChart1.ChartTag != null);
			cmdMinusChart.Enabled = (reportChart1.ChartTag != null);
			cmdMinusChart2.Enabled = (reportChart2.ChartTag != null);
		}

		/// <summary>
		/// A double-click on dbItems1 adds the item only while this form has focus.
		/// </summary>
		private void DblClickItem(object sender, ActiveItemArgs e)
		{
			if (sender != dbItems1)
				return;
			
			if(this.ContainsFocus == false)
				return;
			
			if(e.IsDatabaseOrPortfItem() == false)
				return;

			// Inserts after the selected column, or appends at the end when nothing is selected.
			// For example, with column 2 selected the new column goes to index 3.
			int nCol = GetSelectedColumn();
			if(nCol == -1)
				nCol = shtReportColumns.ColumnCount;
			else
				++nCol;
			AddChangeItem(true, nCol);
		}

		/// <summary>
		/// Only dbItems1 counts, and only while this form contains the focus.
		/// </summary>
		private void CategoryExtend(object sender, ActiveItemArgs e)
		{
			if (sender != dbItems1)
				return;
			
			if(this.ContainsFocus == false)
				return;

			ExpandHideGroup();
		}

		// adding items
		private void cmdPlus_Click(object sender, System.EventArgs e)
		{
			// Uses the same placement as a double-click: after the selection, or at the end.
			if(ActiveItem == "")
				return;

			int nCol = GetSelectedColumn();
			if (nCol == -1)
				nCol = shtReportColumns.ColumnCount;
			else
				++nCol;
			AddChangeItem(true, nCol);
		}

		private void sprReportColumns_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// A selection range can report column -1. In that case the active cell stays where it
			// is, but the buttons are still refreshed with -1.
			int nCol = e.Range.Column;
			if(nCol != -1)
				shtReportColumns.SetActiveCell(0, nCol, false);
			AdjustColPropertiesLocation();
			EnableDisableButtons(nCol);
		}

		#region Common Functions
		private void AdjustColPropertiesLocation()
		{
			GetSelectedColumn();
		}

		private void cmdMinus_Click(object sender, System.EventArgs e)
		{
			DeleteSelectedColumn();
		}

		#region ColumnReformatting
		/// <summary>
		/// Removes the selected column. The selection then moves one column left, so deleting
		/// column 3 leaves column 2 selected. When column 0 is removed no new selection is made,
		/// and the buttons follow whatever GetSelectedColumn returns next.
		/// </summary>
		private void DeleteSelectedColumn()
		{
			int nCol = GetSelectedColumn();
			if(nCol == -1)
				return;
			shtReportColumns.Columns[nCol].Remove();
			if(nCol > 0)
				SetSelection(nCol - 1);
			nCol = GetSelectedColumn();
			EnableDisableButtons(nCol);
			// The sort and top-by lists are rebuilt so they no longer offer the removed column's
			// item.
			FillSortByTopBy();
		}
		#endregion ColumnReformatting

		/// <summary>
		/// Column 0 is treated as fixed. It can't be moved or deleted, and column 1 can't move left
		/// past it. For example, with 4 columns and nCol 3, Left and Delete are on and Right is
		/// off, because 3 is not less than 4 - 1. With nCol -1 every column command is turned off.
		/// </summary>
		private void EnableDisableButtons(int nCol)
		{
			if(nCol == -1)
			{
				toolMoveLeft.Enabled = cmdLeft.Enabled = false;
				cmdLeft.ImageKey = @"Global Navigation ZRS5-1a-inactive-back.bmp";
				toolMoveRight.Enabled = cmdRight.Enabled = false;
				cmdRight.ImageKey = @"Global Navigation ZRS5-1a-inactive-forward.bmp";
				cmdFormat.Enabled = false;
				toolFormatColumn.Enabled = false;
				toolDeleteColumn.Enabled = cmdMinus.Enabled = false;
				toolReplaceItem.Enabled = cmdEdit.Enabled = false;
				cmdEdit.ImageKey = @"Global Navigation ZRS5-1a-inactive-replace.bmp";
				return;
			}
			else
			{
				cmdLeft.Enabled = toolMoveLeft.Enabled = (nCol > 1);
				if(cmdLeft.Enabled)
					cmdLeft.ImageKey = @"Global Navigation ZRS5-1a-active-back.bmp";
				else 
					cmdLeft.ImageKey = @"Global Navigation ZRS5-1a-inactive-back.bmp";

				toolMoveRight.Enabled = cmdRight.Enabled = (nCol > 0 && nCol < shtReportColumns.ColumnCount - 1);
				if(cmdRight.Enabled)
					cmdRight.ImageKey = @"Global Navigation ZRS5-1a-active-forward.bmp";
				else
					cmdRight.ImageKey = @"Global Navigation ZRS5-1a-inactive-forward.bmp";
				cmdFormat.Enabled = true;
				toolFormatColumn.Enabled = true;
				toolDeleteColumn.Enabled = cmdMinus.Enabled = (nCol > 0);
				// This reads the selection again rather than using nCol, so Replace follows the
				// spread's own selection.
				toolReplaceItem.Enabled = cmdEdit.Enabled = (ActiveItem != "" && GetSelectedColumn() > 0);
				if(cmdEdit.Enabled)
					cmdEdit.ImageKey = @"Global Navigation ZRS5-1a-active-replace.bmp";
				else
					cmdEdit.ImageKey = @"Global Navigation ZRS5-1a-inactive-replace.bmp";
			}
			shtReportColumns.SetActiveCell(0, nCol, false);
		}
		#endregion Common Functions

		#region ColumnReformatting

		private void cmdEdit_Click(object sender, System.EventArgs e)
		{
			ReplaceSelectedColumn();
		}

		private void ReplaceSelectedColumn()
		{
			// Replace rewrites the selected column in place, with bAdd false, and keeps its
			// position.
			int nCol = GetSelectedColumn();
			if(nCol == -1)
				return;
			AddChangeItem(false, nCol);
		}

		/// <summary>
		/// The defaults here are centred alignment and width -1. A width of -1 lets the overload
		/// below pick the width itself.
		/// </summary>
		private void AddChangeItem(bool bAdd, int nCol)
		{
			AddChangeItem(bAdd, nCol, -1, FarPoint.Win.Spread.CellHorizontalAlignment.Center);
		}

		private void AddChangeItem(bool bAdd, int nCol, float fColWidth, 
			FarPoint.Win.Spread.CellHorizontalAlignment cha)
		{
			AddChangeItem(bAdd, nCol, fColWidth, cha, false);
		}

		/// <summary>
		/// Adds or rewrites column nCol for the active item. An item can appear at most once, or
		/// twice when relative values are allowed: the second copy then gets the opposite Relative
		/// flag. For example, with one non-relative copy present, nCount is 1 and bRelative is
		/// false, so the new column becomes relative and its header gets the prefix "Rel ".
		/// </summary>
		private void AddChangeItem(bool bAdd, int nCol, float fColWidth, 
			FarPoint.Win.Spread.CellHorizontalAlignment cha, bool bCompanyName)
		{
			if(ActiveItem == "")
				return;
			int nCount;
			string sSystem;
			bool bAllowRelative = ActiveItemInDb.IsAllowRelative(out sSystem);
			bool bRelative = false;
			// bAllowRelative is passed as FindDataItem's bAll. Matching then goes on to the last
			// match, so nCount counts every copy and bRelative comes from the last copy.
			Column curColumn = FindDataItem(ActiveItem, bAllowRelative, out nCount, out bRelative);
			if(curColumn != null)
			{
				if(bAllowRelative == false || nCount > 1)
				{
					MessageBox.Show(ActiveItem + " already in the report.", "Create Report", 
						MessageBoxButtons.OK, MessageBoxIcon.Information);
					SetSelection(curColumn.Index);
					EnableDisableButtons(curColumn.Index);
					return;
				}
				bRelative = !bRelative;
			}
			if(bAdd)
			{
				// An add at -1 is placed at index 0. The sheet then scrolls so the new column
				// shows at the left edge.
				if(nCol == -1)
					nCol = 0;
				shtReportColumns.AddColumns(nCol, 1);
				sprReportColumns.ShowColumn(0, nCol,
					FarPoint.Win.Spread.HorizontalPosition.Left);
				shtReportColumns.Columns[nCol].Resizable = false;
			}
			string sHeader;
			sHeader = this.ActiveItemInDb.Header1;
			if(bRelative == true)
				sHeader = "Rel " + sHeader;
			if(this.ActiveItemInDb.Header2 != "")
				sHeader += "\n" + this.ActiveItemInDb.Header2;
			this.shtReportColumns.ColumnHeader.Cells[0, nCol].Value = sHeader;
			this.shtReportColumns.Cells[0, nCol].HorizontalAlignment = cha;

			// The column tag is the object that FindDataItem, GetDataItems and GetNumericItems
			// read back later.
			this.shtReportColumns.Columns[nCol].Tag = new PairDbItems(ActiveItemInDb);

			FormatTypeItem fmt;
			fmt = FormatTypeItem.FindFormat(ActiveItemInDb.Format);
			if(fmt != null)
			{
				// The Relative flag is set on a new FormatTypeItem built from the found one, not
				// on the instance FindFormat returned. The cell text then shows the format's
				// string form.
				fmt = new FormatTypeItem(fmt);
				fmt.Relative = bRelative;
			}
			this.shtReportColumns.Cells[0, nCol].Tag = fmt;
			if (this.shtReportColumns.Cells[0, nCol].Tag != null)
				this.shtReportColumns.Cells[0, nCol].Value = this.shtReportColumns.Cells[0, nCol].Tag.ToString();

			// A width given by the caller wins. Otherwise a data column gets its preferred width
			// plus 26, and a chart column gets a fixed width of 217.
			if(fColWidth > 0)
				this.shtReportColumns.Columns[nCol].Width = fColWidth;
			else
			{
				if(!ActiveItemInDb.IsChart())
					this.shtReportColumns.Columns[nCol].Width = this.shtReportColumns.Columns[nCol].GetPreferredWidth() + 26;
				else//chart
					this.shtReportColumns.Columns[nCol].Width = 217;
			}

			SetSelection(nCol);
			EnableDisableButtons(GetSelectedColumn());
			FillSortByTopBy();
		}

		/// <summary>
		/// Rebuilds both sort combos as "None" followed by every column item, and rebuilds the
		/// top-by combo from the numeric items. Each combo keeps its previous choice when the same
		/// text is still in the list, and otherwise falls back to index 0.
		/// </summary>
		private void FillSortByTopBy()
		{
			string sCurSel = "";
			if(this.cmbSortBy1.SelectedIndex != -1)
				sCurSel = this.cmbSortBy1.SelectedItem.ToString();
			ArrayList allItems = GetDataItems();
			ArrayList numItems = GetNumericItems();

			this.cmbSortBy1.Items.Clear();
			this.cmbSortBy1.Items.Add("None");
			foreach(object ob in allItems)
				this.cmbSortBy1.Items.Add(ob);
			if(sCurSel != "")
			{
				int nIndex = this.cmbSortBy1.FindStringExact(sCurSel);
				if(nIndex != -1)
					this.cmbSortBy1.SelectedIndex = nIndex;
				else
					this.cmbSortBy1.SelectedIndex = 0;
			}

			if(this.cmbSortBy2.SelectedIndex != -1)
				sCurSel = this.cmbSortBy2.SelectedItem.ToString();
			this.cmbSortBy2.Items.Clear();
			this.cmbSortBy2.Items.Add("None");
			foreach(object ob in allItems)
				this.cmbSortBy2.Items.Add(ob);
			if(sCurSel != "")
			{
				int nIndex = this.cmbSortBy2.FindStringExact(sCurSel);
				if(nIndex != -1)
					this.cmbSortBy2.SelectedIndex = nIndex;
				else
					this.cmbSortBy2.SelectedIndex = 0;
			}

			sCurSel = "";
			if(this.cmbTopBy.SelectedIndex != -1)
				sCurSel = this.cmbTopBy.SelectedItem.ToString();
			this.cmbTopBy.Items.Clear();
			ItemInDb item;
			bool bWeight = false;
			// In the top-by list, weight items are moved to the front. If no column holds a weight
			// item, itmWeight (when not null) is put first instead, so a weight choice can come
			// first even when the report has no such column.
			foreach(object ob in numItems)
			{
				item = (ItemInDb)ob;
				if(item.IsWeight() == true)
				{
					bWeight = true;
					if(this.cmbTopBy.Items.Count > 0)
						this.cmbTopBy.Items.Insert(0, item);
					else
						this.cmbTopBy.Items.Add(item);
				}
				else if(item.IsDBZPMItem() == true)
					this.cmbTopBy.Items.Add(ob);
			}
			if(bWeight == false && itmWeight != null)
			{
				if(this.cmbTopBy.Items.Count > 0)
					this.cmbTopBy.Items.Insert(0, itmWeight);
				else
					this.cmbTopBy.Items.Add(itmWeight);
			}
			if(sCurSel != "")
			{
				int nIndex = this.cmbTopBy.FindStringExact(sCurSel);
				if(nIndex != -1)
					this.cmbTopBy.SelectedIndex = nIndex;
				else
					this.cmbTopBy.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Selects a single header-row cell at nCol and makes it active. The SetActiveCell call is
		/// skipped for -1.
		/// </summary>
		private void SetSelection(int nCol)
		{
			shtReportColumns.AddSelection(0, nCol, 1, 1);
			AdjustColPropertiesLocation();
			if (nCol != -1)
				shtReportColumns.SetActiveCell(0, nCol, false);
		}
		
		/// <summary>
		/// Finds columns whose tag string equals sItem. With bAll false it returns the first match
		/// after counting one. With bAll true it counts all matches and returns the last one.
		/// bRelative holds the Relative flag of the last match whose cell has a format, or false if
		/// there is no such match.
		/// </summary>
		private Column FindDataItem(string sItem, bool bAll, out int nCount, out bool bRelative)
		{
			nCount = 0;
			Column col = null;
			bRelative = false;
			FormatTypeItem ft;
			foreach(Column c in shtReportColumns.Columns)
			{
				if(shtReportColumns.Columns[c.Index].Tag != null &&
					shtReportColumns.Columns[c.Index].Tag.ToString() == sItem)
				{
					++nCount;
					if(shtReportColumns.Cells[0, c.Index].Tag != null)
					{
						ft = (FormatTypeItem)shtReportColumns.Cells[0, c.Index].Tag;
						bRelative = ft.Relative;
					}
					if(bAll)
						col = c;
					else
						return c;
				}
			}
			return col;
		}
		/// <summary>
		/// Collects the current system item of each tagged column, in column order. Columns whose
		/// CurrentSystemItem is null are skipped.
		/// </summary>
		private ArrayList GetDataItems()
		{
			ArrayList rslt = new ArrayList();
			PairDbItems it;
			foreach(Column c in shtReportColumns.Columns)
			{
				if(shtReportColumns.Columns[c.Index].Tag != null) 
				{
					it = (PairDbItems)shtReportColumns.Columns[c.Index].Tag;
					if(it.CurrentSystemItem != null)
						rslt.Add(it.CurrentSystemItem);
				}
			}
			return rslt;
		}

		/// <summary>
		/// Same walk as GetDataItems, keeping only items whose IsNumeric returns true.
		/// </summary>
		private ArrayList GetNumericItems()
		{
			ArrayList rslt = new ArrayList();
			PairDbItems it;
			foreach(Column c in shtReportColumns.Columns)
			{
				if(shtReportColumns.Columns[c.Index].Tag != null) 
				{
					it = (PairDbItems)shtReportColumns.Columns[c.Index].Tag;
					if(it.CurrentSystemItem != null && it.CurrentSystemItem.IsNumeric())
						rslt.Add(it.CurrentSystemItem);
				}
			}
			return rslt;
		}

		private void cmdInsert_Click(object sender, System.EventArgs e)
		{
			// Inserts at the selected index, so the selected column and everything right of it
			// shift one place right. Nothing happens without a selection.
			int nCol = GetSelectedColumn();
			if(nCol == -1)
				return;
			AddChangeItem(true, nCol);
		}

		private void cmdLeft_Click(object sender, System.EventArgs e)
		{
			LeftSelectedColumn();
		}

		private void LeftSelectedColumn()
		{
			int nCol = GetSelectedColumn();
			// Column 1 can't move left, since column 0 stays fixed.
			if(nCol == -1 || nCol <= 1)
				return;
			this.shtReportColumns.MoveColumn(nCol, nCol - 1, true);
			SetSelection(nCol - 1);
			EnableDisableButtons(GetSelectedColumn());
			FillSortByTopBy();
		}

		private void cmdRight_Click(object sender, System.EventArgs e)
		{
			RightSelectedColumn();
		}

		private void RightSelectedColumn()
		{
			int nCol = GetSelectedColumn();
			if(nCol == -1 || 
				nCol == this.shtReportColumns.ColumnCount - 1)
				return;
			// After the move the sheet scrolls so the moved column shows at the left edge.
			this.shtReportColumns.MoveColumn(nCol, nCol + 1, true);
			sprReportColumns.ShowColumn(0, nCol + 1,
				FarPoint.Win.Spread.HorizontalPosition.Left);
			SetSelection(nCol + 1);
			EnableDisableButtons(GetSelectedColumn());
			FillSortByTopBy();
		}

		/// <summary>
		/// Returns the column of the first selection range, or -1 when nothing is selected.
		/// </summary>
		private int GetSelectedColumn()
		{
			if(this.shtReportColumns.SelectionCount == 0)
				return -1;
			return this.shtReportColumns.GetSelection(0).Column;
		}

		#endregion ColumnReformatting

		#region Col Properties stuff

		private void sprColProperties_ButtonClicked(object sender, EditorNotifyEventArgs e)
		{
		}

		/// <summary>
		/// Shows a tooltip for rows 0 to 3 of the properties sheet, and none for any other row.
		/// </summary>
		private void sprColProperties_TextTipFetch(object sender, TextTipFetchEventArgs e)
		{
			e.ShowTip = true;
			switch(e.Row)
			{
				case 0:
					e.TipText = "Header Line 1";
					break;
				case 1:
					e.TipText = "Header Line 2";
					break;
				case 2:
					e.TipText = "Format";
					break;
				case 3:
					e.TipText = "Align";
					break;
				default:
					e.ShowTip = false;
					break;
			}		
		}

		#endregion Col Properties stuff

		#region Spread Functions

		/// <summary>
		/// The three spread events below all move the selection to the column the event names.
		/// </summary>
		private void shtReportColumns_ColumnChanged(object sender, SheetViewEventArgs e)
		{
			SetSelection(e.Column);
		}
		
		private void sprReportColumns_EnterCell(object sender, EnterCellEventArgs e)
		{
			SetSelection(e.Column);
		}

		private void sprReportColumns_DragDropBlockCompleted(object sender, DragDropBlockCompletedEventArgs e)
		{
			SetSelection(e.ColumnEnd);
		}

		#endregion Spread Functions

		/// <summary>
		/// Finds the pixel position of a cell by adding widths and heights counted from the first
		/// visible column and row. Cells before that first one get negative offsets. For example,
		/// with column 0 first visible and widths 50 and 60, column 2 lands at x = 110. The row
		/// header width is then added to x, and the column header height to y.
		/// </summary>
		private Rectangle GetCellRectangle(int row, int column)
		{
			// Get the current left column index
			int leftColumn = -1;
			int i = 0;

			// Scans from index 0 until a visible column turns up.
			while(leftColumn == -1)
			{
				if (shtReportColumns.GetColumnVisible(i))
				{
					leftColumn = i;
				}
				i++;
			}

			// Get the X value in pixes
			int x = 0;
			int j;
			if (column > leftColumn)
			{
				for (j = leftColumn; j < column; j++)
				{
					x = x + shtReportColumns.GetColumnWidth(j);
				}
			}
			else if (column < leftColumn)
			{
				for (j = column; j < leftColumn; j++)
				{
					x = x - shtReportColumns.GetColumnWidth(j);
				}
			}

			// Get the Y value in pixes
			int topRow = -1;
			i = 0;

			while(topRow == -1)
			{
				if (shtReportColumns.GetRowVisible(i))
				{
					topRow = i;
				}
				i++;
			}

			int y = 0;

			if (row > topRow)
			{
				for (j = topRow; j < row; j++)
				{
					y = y + shtReportColumns.GetRowHeight(j);
				}
			}
			else if (row < topRow)
			{
				for (j = row; j < topRow; j++)
				{
					y = y - shtReportColumns.GetRowHeight(j);
				}
			}

			// Add the width of the row header
			if (shtReportColumns.RowHeaderVisible)
			{
				for (j = 0; j < shtReportColumns.RowHeader.Columns.Count; j++)
				{
					x = x + (int)shtReportColumns.RowHeader.Columns[j].Width; 
				}
			}

			// Add the height of the column header
			if (shtReportColumns.ColumnHeaderVisible)
			{
				for (j = 0; j < shtReportColumns.ColumnHeader.Rows.Count; j++)
				{
					y = y + (int)shtReportColumns.ColumnHeader.Rows[j].Height; 
				}
			}

			return new Rectangle(x, y, shtReportColumns.GetColumnWidth(column), shtReportColumns.GetRowHeight(row));
		}

		#region Tab "Charts"

		/// <summary>
		/// The second chart slot can only be filled while the first holds a chart. The remove
		/// buttons follow whether each slot has a ChartTag, and the bar options are refreshed for
		/// both charts.
		/// </summary>
		private void EnableDisablePlusMinusChart()
		{
			if (reportChart1.ChartTag == null)
			{
				cmdMinusChart.Enabled = false;
				cmdMinusChart2.Enabled = false;
				cmdPlusChart2.Enabled = false;
			}
			else 
			{
				cmdPlusChart2.Enabled = (ChartItemName != "" && reportChart1.ChartTag != null);
				if(reportChart2.ChartTag == null)
					cmdMinusChart2.Enabled = false;
				else
					cmdMinusChart2.Enabled = true;
				cmdMinusChart.Enabled = true;
			}
			EnableHorBars(1);
			EnableHorBars(2);
		}

		private void cmdPlusChart_Click(object sender, System.EventArgs e)
		{
			AddLeftOrRightChart(true);
		}

		private void cmdPlusChart2_Click(object sender, System.EventArgs e)
		{
			AddLeftOrRightChart(false);
		}

		/// <summary>
		/// Adds the current chart item to the left slot (reportChart1) or the right slot
		/// (reportChart2), then refreshes the chart buttons.
		/// </summary>
		private void AddLeftOrRightChart(bool bLeft)
		{
			if(ChartItemName == "")
				return;
			if(bLeft) 
			{
				AddChart(reportChart1, this.lblChart1, 1);
			}
			else
			{
				AddChart(reportChart2, this.lblChart2, 2);
			}
			EnableDisablePlusMinusChart(); 
		}

		/// <summary>
		/// Asks which side to use only when the first chart is already shown. Cancelling the dialog
		/// adds nothing.
		/// </summary>
		private void AddLeftOrRightChart()
		{
			if(ChartItemName == "")
				return;
			bool bLeft = true;
			if(reportChart1.Visible == true)
			{
				SelectChartPosition sp = new SelectChartPosition("Add/Change Chart", false, 
					reportChart1.Visible);
				if(sp.ShowDialog() != DialogResult.OK)
					return;
				bLeft = sp.LeftChart;
			}
			AddLeftOrRightChart(bLeft);
		}

		private void cmdMinusChart_Click(object sender, System.EventArgs e)
		{
			MinusChart(true);
		}

		private void cmdMinusChart2_Click(object sender, System.EventArgs e)
		{
			MinusChart(false);
		}

		/// <summary>
		/// Removing the left chart when there is no right chart hides and clears both slots. When a
		/// right chart exists, its check-box settings and ChartTag are copied into the left slot
		/// first, then the right slot is hidden and cleared, so the remaining chart always sits on
		/// the left.
		/// </summary>
		private void MinusChart(bool bLeft)
		{
			if(bLeft)
			{
				if(reportChart2.ChartTag == null)
				{
					this.reportChart1.Visible = false;
					this.lblChart1.Visible = false;
					this.reportChart2.Visible = false;
					this.lblChart2.Visible = false;
					this.reportChart1.ChartTag = this.reportChart2.ChartTag = null;
					this.chkLegend.Visible = chkLegend.Enabled = false;
				}
				else
				{
					this.chkCylinder.Checked = chkCylinder2.Checked;
					this.chkHorizontal.Checked = chkHorizontal2.Checked;
					this.chk3D.Checked = chk3D2.Checked;
					AddChart(reportChart2.ChartTag, reportChart1, this.lblChart1, 1);
					this.reportChart1.Visible = true;
					lblChart1.Visible = true;
					this.reportChart2.Visible = false;
					this.lblChart2.Visible = false;
					this.reportChart2.ChartTag = null;
					this.chkLegend.Visible = chkLegend2.Visible;
					chkLegend.Enabled = chkLegend2.Visible;
					this.chkLegend2.Visible = this.chkLegend2.Enabled = false;
				}
			}
			else
			{
				this.reportChart2.Visible = false;
				this.lblChart2.Visible = false;
				this.reportChart2.ChartTag = null;
				this.chkLegend2.Visible = chkLegend2.Enabled = false;
			}
			EnableDisablePlusMinusChart();
		}
		/// <summary>
		/// The bar options show only for bar charts. The horizontal option also needs
		/// IsHorAvailable, and a bar chart that can't be horizontal is unchecked.
		/// </summary>
		private void EnableHorBars(int nChart)
		{
			bool bBars;
			if(nChart == 1)
			{
				bBars = reportChart1.IsBar();
				chkHorizontal.Enabled = (bBars && IsHorAvailable(nChart));
				chkHorizontal.Visible = chkHorizontal.Enabled;
				if(chkHorizontal.Enabled == false && bBars == true)
					this.chkHorizontal.Checked = false;
				chkCylinder.Visible = bBars;
				chk3D.Visible = bBars;
				lblBars.Visible = bBars;
			}
			else
			{
				bBars = reportChart2.IsBar();
				chkHorizontal2.Enabled = (bBars && IsHorAvailable(nChart));
				chkHorizontal2.Visible = chkHorizontal2.Enabled;
				if(chkHorizontal2.Enabled == false && bBars == true)
					this.chkHorizontal2.Checked = false;
				chkCylinder2.Visible = bBars;
				chk3D2.Visible = bBars;
				lblBars2.Visible = bBars;
			}
		}

		/// <summary>
		/// Uses the chart item from the last chart selection, and returns false when no chart item
		/// has been chosen.
		/// </summary>
		private bool AddChart(ReportChartSS reportChart, Label lblChart, int nChartNumb)
		{
			if(ChartItemObj == null)
				return false;
			return AddChart(ChartItemObj, reportChart, lblChart, nChartNumb);
		}

		#endregion Tab "Charts"
	}
}
