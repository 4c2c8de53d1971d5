// Stand-in for FarPoint Spread for WinForms (not available here): only the members this suite calls.
// FarPoint.Win.Spread: the sheet (SheetView), its headers and the sheet collection of a spread.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
	/// <summary>A header (column header, row header, column footer or sheet corner) of a sheet.</summary>
	public abstract class HeaderBase
	{
		internal readonly SheetArea area;
		internal HeaderBase(SheetArea area)
		{
			this.area = area;
			DefaultStyle = new NamedStyle("HeaderDefault");
			DefaultStyle.BackColor = SystemColors.Control;
			DefaultStyle.Font = System.Windows.Forms.Control.DefaultFont;
			DefaultStyle.HorizontalAlignment = CellHorizontalAlignment.Center;
			DefaultStyle.VerticalAlignment = CellVerticalAlignment.Center;
			Visible = true;
			AutoText = HeaderAutoText.Letters;
			HorizontalGridLine = new GridLine(GridLineType.Flat, Color.Gray);
			VerticalGridLine = new GridLine(GridLineType.Flat, Color.Gray);
		}

		public Cells Cells { get { return new Cells(area); } }
		public Rows Rows { get { return new Rows(area); } }
		public Columns Columns { get { return new Columns(area); } }
		public bool Visible { get; set; }
		public HeaderAutoText AutoText { get; set; }
		public int AutoTextIndex { get; set; }
		public NamedStyle DefaultStyle { get; set; }
		public GridLine HorizontalGridLine { get; set; }
		public GridLine VerticalGridLine { get; set; }
		public AlternatingRows AlternatingRows { get; private set; } = new AlternatingRows();
		public VisualStyles VisualStyles { get; set; }
	}

	public class ColumnHeaderArea : HeaderBase
	{
		internal ColumnHeaderArea(SheetArea area) : base(area) { AutoText = HeaderAutoText.Letters; }
		public int RowCount { get { return area.RowCount; } set { area.RowCount = value; } }
	}

	public class RowHeaderArea : HeaderBase
	{
		internal RowHeaderArea(SheetArea area) : base(area) { AutoText = HeaderAutoText.Numbers; }
		public int ColumnCount { get { return area.ColumnCount; } set { area.ColumnCount = value; } }
	}

	public class ColumnFooterArea : HeaderBase
	{
		internal ColumnFooterArea(SheetArea area) : base(area) { Visible = false; AutoText = HeaderAutoText.Blank; }
	}

	public class SheetCornerArea : HeaderBase
	{
		internal SheetCornerArea(SheetArea area) : base(area) { AutoText = HeaderAutoText.Blank; }
	}

	/// <summary>The title or subtitle shown above a sheet.</summary>
	public class TitleInfo
	{
		public TitleInfo() { Visible = false; Height = 20; }
		public string Text { get; set; }
		public object Value { get { return Text; } set { Text = value == null ? null : Convert.ToString(value); } }
		public bool Visible { get; set; }
		public float Height { get; set; }
		public Color BackColor { get; set; }
		public Color ForeColor { get; set; }
		public Font Font { get; set; }
		public CellHorizontalAlignment HorizontalAlignment { get; set; }
		public CellVerticalAlignment VerticalAlignment { get; set; }
		public CellHorizontalAlignment HorizontalAlign { get { return HorizontalAlignment; } set { HorizontalAlignment = value; } }
		public CellVerticalAlignment VerticalAlign { get { return VerticalAlignment; } set { VerticalAlignment = value; } }
	}

	/// <summary>Rows painted alternately with other styles.</summary>
	public class AlternatingRows
	{
		private readonly List<AlternatingRow> rows = new List<AlternatingRow> { new AlternatingRow(), new AlternatingRow() };
		public AlternatingRow Get(int index) { return this[index]; }
		public AlternatingRow this[int index]
		{
			get
			{
				while (rows.Count <= index)
					rows.Add(new AlternatingRow());
				return rows[index];
			}
		}
		public int Count { get { return rows.Count; } set { while (rows.Count < value) rows.Add(new AlternatingRow()); } }
		internal Color BackColorFor(int row)
		{
			AlternatingRow a = rows[row % rows.Count];
			return a.BackColor;
		}
	}

	public class AlternatingRow
	{
		public Color BackColor { get; set; }
		public Color ForeColor { get; set; }
		public Font Font { get; set; }
	}

	/// <summary>A sheet: cells with their values, texts, notes, tags and styles, rows, columns and headers.</summary>
	[ToolboxItem(false)]
	public class SheetView : Component, ISupportInitialize, ICloneable
	{
		internal static readonly BaseCellType DefaultCellType = new GeneralCellType();

		internal SheetArea data;
		internal SheetArea columnHeader;
		internal SheetArea rowHeader;
		internal SheetArea columnFooter;
		internal SheetArea corner;
		private readonly NamedStyleCollection ownStyles = new NamedStyleCollection();
		private List<CellRange> selections { get { return Models.Selection.ranges; } }
		private readonly List<RangeGroupInfo> rowGroups = new List<RangeGroupInfo>();
		private readonly List<RangeGroupInfo> columnGroups = new List<RangeGroupInfo>();
		private int activeRow, activeColumn;

		public SheetView() : this("Sheet1") { }

		public SheetView(string name)
		{
			SheetName = name;
			Reset();
		}

		/// <summary>Empties the sheet and puts every setting back to its start value.</summary>
		public void Reset()
		{
			data = new SheetArea(this, "sheet", 500, 26, 20, 60);
			columnHeader = new SheetArea(this, "column", 1, 0, 20, 60);
			rowHeader = new SheetArea(this, "row", 0, 1, 20, 35);
			columnFooter = new SheetArea(this, "footer", 1, 0, 20, 60);
			corner = new SheetArea(this, "corner", 1, 1, 20, 35);
			ColumnHeader = new ColumnHeaderArea(columnHeader);
			RowHeader = new RowHeaderArea(rowHeader);
			ColumnFooter = new ColumnFooterArea(columnFooter);
			SheetCorner = new SheetCornerArea(corner);
			DefaultStyle = new NamedStyle("DataAreaDefault");
			DefaultStyle.Font = System.Windows.Forms.Control.DefaultFont;
			SheetCornerStyle = new NamedStyle("CornerDefault");
			ColumnFooterSheetCornerStyle = new NamedStyle("CornerFooterDefault");
			HorizontalGridLine = new GridLine(GridLineType.Flat, Color.LightGray);
			VerticalGridLine = new GridLine(GridLineType.Flat, Color.LightGray);
			SheetCornerHorizontalGridLine = new GridLine(GridLineType.Flat, Color.Gray);
			SheetCornerVerticalGridLine = new GridLine(GridLineType.Flat, Color.Gray);
			PrintInfo = new PrintInfo();
			TitleInfo = new TitleInfo();
			SubtitleInfo = new TitleInfo();
			AlternatingRows = new AlternatingRows();
			Models = new SheetModels(this);
			GrayAreaBackColor = SystemColors.ControlDark;
			SelectionBackColor = Color.FromArgb(80, SystemColors.Highlight);
			SelectionForeColor = Color.Empty;
			SelectionStyle = SelectionStyles.Both;
			SelectionPolicy = SelectionPolicy.MultiRange;
			SelectionUnit = SelectionUnit.Cell;
			OperationMode = OperationMode.Normal;
			ZoomFactor = 1f;
			Protect = true;
			AutoCalculation = true;
			AutoGenerateColumns = true;
			DataAutoCellTypes = true;
			DataAutoSizeColumns = true;
			Visible = true;
			activeRow = activeColumn = 0;
			Changed();
		}

		internal NamedStyleCollection NamedStyles { get { return Parent != null ? Parent.NamedStyles : ownStyles; } }

		/// <summary>The spread this sheet is in.</summary>
		public FpSpread Parent { get; internal set; }
		public FpSpread FpSpread { get { return Parent; } }

		internal void Changed()
		{
			if (Parent != null)
				Parent.SheetChanged(this);
		}

		public Cells Cells { get { return new Cells(data); } }
		public Rows Rows { get { return new Rows(data); } }
		public Columns Columns { get { return new Columns(data); } }
		public ColumnHeaderArea ColumnHeader { get; private set; }
		public RowHeaderArea RowHeader { get; private set; }
		public ColumnFooterArea ColumnFooter { get; private set; }
		public SheetCornerArea SheetCorner { get; private set; }
		public SheetModels Models { get; private set; }

		public int RowCount
		{
			get { return data.rowCount; }
			set
			{
				if (value < data.rowCount)
				{
					data.ClearCells(value, 0, data.rowCount - value, Math.Max(data.columnCount, 1), false);
					rowHeader.ClearCells(value, 0, data.rowCount - value, Math.Max(rowHeader.columnCount, 1), false);
					foreach (int r in new List<int>(data.rows.Keys)) if (r >= value) data.rows.Remove(r);
				}
				data.rowCount = Math.Max(0, value);
				Changed();
			}
		}

		public int ColumnCount
		{
			get { return data.columnCount; }
			set
			{
				if (value < data.columnCount)
				{
					data.ClearCells(0, value, Math.Max(data.rowCount, 1), data.columnCount - value, false);
					columnHeader.ClearCells(0, value, Math.Max(columnHeader.rowCount, 1), data.columnCount - value, false);
					foreach (int c in new List<int>(data.columns.Keys)) if (c >= value) data.columns.Remove(c);
				}
				data.columnCount = Math.Max(0, value);
				Changed();
			}
		}

		public string SheetName { get; set; }
		public bool Visible { get; set; }
		public NamedStyle DefaultStyle { get; set; }
		public string DefaultStyleName { get; set; }
		public NamedStyle SheetCornerStyle { get; set; }
		public NamedStyle ColumnFooterSheetCornerStyle { get; set; }
		public GridLine HorizontalGridLine { get; set; }
		public GridLine VerticalGridLine { get; set; }
		public GridLine SheetCornerHorizontalGridLine { get; set; }
		public GridLine SheetCornerVerticalGridLine { get; set; }
		public PrintInfo PrintInfo { get; set; }
		public TitleInfo TitleInfo { get; set; }
		public TitleInfo SubtitleInfo { get; set; }
		public AlternatingRows AlternatingRows { get; private set; }
		public Color GrayAreaBackColor { get; set; }
		public Color SelectionBackColor { get; set; }
		public Color SelectionForeColor { get; set; }
		public SelectionStyles SelectionStyle { get; set; }
		public SelectionPolicy SelectionPolicy { get { return Models.Selection.SelectionPolicy; } set { Models.Selection.SelectionPolicy = value; } }
		public SelectionUnit SelectionUnit { get { return Models.Selection.SelectionUnit; } set { Models.Selection.SelectionUnit = value; } }
		public OperationMode OperationMode { get; set; }
		public ReferenceStyle ReferenceStyle { get; set; }
		public float ZoomFactor { get; set; }
		public bool Protect { get; set; }
		public bool AutoCalculation { get; set; }
		public bool AutoGenerateColumns { get; set; }
		public bool DataAutoCellTypes { get; set; }
		public bool DataAutoSizeColumns { get; set; }
		public bool DataAllowAddNew { get; set; }
		public bool AllowNoteEdit { get; set; }
		public bool RestrictRows { get; set; }
		public bool Iteration { get; set; }
		public int MaximumIterations { get; set; }
		public int FrozenRowCount { get; set; }
		public int FrozenColumnCount { get; set; }
		public bool AutoSortFrozenRows { get; set; }
		public bool AutoSortTrailingFrozenRows { get; set; }
		public VisualStyles VisualStyles { get; set; }

		// Active cell and selections

		public int ActiveRowIndex
		{
			get { return activeRow; }
			set { SetActiveCell(value, activeColumn); }
		}

		public int ActiveColumnIndex
		{
			get { return activeColumn; }
			set { SetActiveCell(activeRow, value); }
		}

		public Cell ActiveCell { get { return RowCount == 0 || ColumnCount == 0 ? null : Cells[activeRow, activeColumn]; } }
		public Row ActiveRow { get { return RowCount == 0 ? null : Rows[activeRow]; } }

		public void SetActiveCell(int row, int column) { SetActiveCell(row, column, true); }

		public event SheetViewEventHandler CellChanged;
		public event SheetViewEventHandler RowChanged;
		public event SheetViewEventHandler ColumnChanged;

		internal void RaiseCellChanged(int row, int column)
		{
			if (CellChanged != null)
				CellChanged(this, new SheetViewEventArgs(this, row, column));
			if (RowChanged != null)
				RowChanged(this, new SheetViewEventArgs(this, row, column));
			if (ColumnChanged != null)
				ColumnChanged(this, new SheetViewEventArgs(this, row, column));
		}

		public bool RowHeaderVisible { get { return RowHeader.Visible; } set { RowHeader.Visible = value; } }
		public bool ColumnHeaderVisible { get { return ColumnHeader.Visible; } set { ColumnHeader.Visible = value; } }
		public bool AutoUpdateNotes { get; set; }
		public TitleInfo PreviewRowInfo { get; private set; } = new TitleInfo();
		public int GetRowHeight(int row) { return (int)data.RowHeight(row); }
		public int GetColumnWidth(int column) { return (int)data.ColumnWidth(column); }
		public bool GetRowVisible(int row) { return Rows[row].Visible; }
		public bool GetColumnVisible(int column) { return Columns[column].Visible; }

		/// <summary>Moves a row to another place, shifting the rows between.</summary>
		public void MoveRow(int from, int to, bool moveStyles)
		{
			// The moveStyles argument is never read in this stub, so the rows are reordered the
			// same way whatever it is; in Spread it chooses whether the row's style settings move
			// along with it.
			if (from == to || from < 0 || to < 0 || from >= RowCount || to >= RowCount)
				return;
			List<int> order = new List<int>();
			for (int i = 0; i < RowCount; i++) order.Add(i);
			order.RemoveAt(from);
			order.Insert(to, from);
			data.ReorderRows(order.ToArray());
			rowHeader.ReorderRows(order.ToArray());
			Changed();
		}

		/// <summary>Moves a column to another place, shifting the columns between.</summary>
		public void MoveColumn(int from, int to, bool moveStyles)
		{
			// The moveStyles argument is never read in this stub, so the columns are reordered the
			// same way whatever it is; in Spread it chooses whether the column's style settings
			// move along with it.
			if (from == to || from < 0 || to < 0 || from >= ColumnCount || to >= ColumnCount)
				return;
			List<int> order = new List<int>();
			for (int i = 0; i < ColumnCount; i++) order.Add(i);
			order.RemoveAt(from);
			order.Insert(to, from);
			data.ReorderColumns(order.ToArray());
			columnHeader.ReorderColumns(order.ToArray());
			Changed();
		}

		/// <summary>Puts the texts of a block of cells on the clipboard, tab-separated.</summary>
		public void ClipboardCopy(CellRange range, ClipboardCopyOptions options)
		{
			string text = GetClip(Math.Max(0, range.Row), Math.Max(0, range.Column), range.Row < 0 ? RowCount : range.RowCount, range.Column < 0 ? ColumnCount : range.ColumnCount);
			try { System.Windows.Forms.Clipboard.SetText(string.IsNullOrEmpty(text) ? " " : text); }
			catch (Exception) { }
		}

		public void SetActiveCell(int row, int column, bool clearSelection)
		{
			int oldRow = activeRow, oldColumn = activeColumn;
			activeRow = row;
			activeColumn = column;
			if (clearSelection)
				selections.Clear();
			if (Parent != null && (oldRow != row || oldColumn != column))
				Parent.ActiveCellMoved(this, oldRow, oldColumn, row, column);
			Changed();
		}

		public void AddSelection(int row, int column, int rowCount, int columnCount)
		{
			if (SelectionPolicy == SelectionPolicy.Single || SelectionPolicy == SelectionPolicy.Range)
				selections.Clear();
			Models.Selection.AddSelection(row, column, rowCount, columnCount);
			Changed();
		}

		public void ClearSelection()
		{
			selections.Clear();
			Changed();
		}

		public CellRange[] GetSelections() { return selections.ToArray(); }
		public CellRange GetSelection(int index) { return index >= 0 && index < selections.Count ? selections[index] : null; }
		public int SelectionCount { get { return selections.Count; } }

		public bool IsSelected(int row, int column)
		{
			foreach (CellRange r in selections)
				if ((r.Row == -1 || (row >= r.Row && row < r.Row + r.RowCount)) && (r.Column == -1 || (column >= r.Column && column < r.Column + r.ColumnCount)))
					return true;
			return false;
		}

		// Values

		public object GetValue(int row, int column) { return Cells[row, column].Value; }
		public string GetText(int row, int column) { return Cells[row, column].Text; }

		public void SetClipValue(int row, int column, int rowCount, int columnCount, string value)
		{
			WriteClip(row, column, rowCount, columnCount, value, false);
		}

		private void WriteClip(int row, int column, int rowCount, int columnCount, string value, bool asText)
		{
			if (value == null)
				return;
			// -1 stands for all rows or all columns: the block starts at the first one.
			if (row < 0) row = 0;
			if (column < 0) column = 0;
			string[] lines = value.Replace("\r\n", "\n").Split('\n');
			for (int i = 0; i < lines.Length && i < rowCount; i++)
			{
				string[] parts = lines[i].Split('\t');
				for (int j = 0; j < parts.Length && j < columnCount; j++)
				{
					if (asText)
						Cells[row + i, column + j].Text = parts[j];
					else
						Cells[row + i, column + j].Value = parts[j];
				}
			}
		}

		/// <summary>The texts of a block of cells, tab-separated, one line per row.</summary>
		public string GetClip(int row, int column, int rowCount, int columnCount)
		{
			StringBuilder sb = new StringBuilder();
			for (int r = row; r < row + rowCount; r++)
			{
				for (int c = column; c < column + columnCount; c++)
				{
					if (c > column)
						sb.Append('\t');
					sb.Append(Cells[r, c].Text);
				}
				sb.Append("\r\n");
			}
			return sb.ToString();
		}

		public void ClearRange(int row, int column, int rowCount, int columnCount, bool dataOnly)
		{
			data.ClearCells(row < 0 ? 0 : row, column < 0 ? 0 : column, row < 0 ? RowCount : rowCount, column < 0 ? ColumnCount : columnCount, dataOnly);
			Changed();
		}

		// Spans

		// Rows and columns

		public void AddRows(int row, int count) { AddRowsTo(data, row, count); }
		public void RemoveRows(int row, int count) { RemoveRowsFrom(data, row, count); }
		public void AddColumns(int column, int count) { AddColumnsTo(data, column, count); }

		internal void AddRowsTo(SheetArea area, int row, int count)
		{
			if (area == data || area == rowHeader)
			{
				data.ShiftRows(row, count);
				rowHeader.ShiftRows(row, count);
				data.rowCount += count;
			}
			else
			{
				area.ShiftRows(row, count);
				area.rowCount += count;
			}
			Changed();
		}

		internal void RemoveRowsFrom(SheetArea area, int row, int count)
		{
			if (area == data || area == rowHeader)
			{
				count = Math.Min(count, data.rowCount - row);
				if (count <= 0)
					return;
				data.ShiftRows(row + count, -count);
				rowHeader.ShiftRows(row + count, -count);
				data.rowCount -= count;
			}
			else
			{
				count = Math.Min(count, area.rowCount - row);
				if (count <= 0)
					return;
				area.ShiftRows(row + count, -count);
				area.rowCount -= count;
			}
			if (activeRow >= data.rowCount)
				activeRow = Math.Max(0, data.rowCount - 1);
			Changed();
		}

		internal void AddColumnsTo(SheetArea area, int column, int count)
		{
			if (area == data || area == columnHeader || area == columnFooter)
			{
				data.ShiftColumns(column, count);
				columnHeader.ShiftColumns(column, count);
				columnFooter.ShiftColumns(column, count);
				data.columnCount += count;
			}
			else
			{
				area.ShiftColumns(column, count);
				area.columnCount += count;
			}
			Changed();
		}

		internal void RemoveColumnsFrom(SheetArea area, int column, int count)
		{
			if (area == data || area == columnHeader || area == columnFooter)
			{
				count = Math.Min(count, data.columnCount - column);
				if (count <= 0)
					return;
				data.ShiftColumns(column + count, -count);
				columnHeader.ShiftColumns(column + count, -count);
				columnFooter.ShiftColumns(column + count, -count);
				data.columnCount -= count;
			}
			else
			{
				count = Math.Min(count, area.columnCount - column);
				if (count <= 0)
					return;
				area.ShiftColumns(column + count, -count);
				area.columnCount -= count;
			}
			if (activeColumn >= data.columnCount)
				activeColumn = Math.Max(0, data.columnCount - 1);
			Changed();
		}

		// Sorting

		public bool SortRows(int column, bool sortOrderAscending, bool customSort)
		{
			return SortRows(0, RowCount, new SortInfo[] { new SortInfo(column, sortOrderAscending) });
		}

		public bool SortRows(int column, bool sortOrderAscending, bool customSort, IComparer comparer)
		{
			return SortRows(0, RowCount, new SortInfo[] { new SortInfo(column, sortOrderAscending, comparer) });
		}

		public bool SortRows(int row, int count, SortInfo[] sortInfo)
		{
			if (count <= 1 || sortInfo == null || sortInfo.Length == 0)
				return true;
			List<int> order = new List<int>();
			for (int i = row; i < row + count; i++)
				order.Add(i);
			order.Sort((a, b) =>
			{
				foreach (SortInfo s in sortInfo)
				{
					int cmp = s.Comparer != null ? s.Comparer.Compare(GetValue(a, s.Index), GetValue(b, s.Index)) : CompareValues(GetValue(a, s.Index), GetValue(b, s.Index));
					if (cmp != 0)
						return s.Ascending ? cmp : -cmp;
				}
				return a.CompareTo(b);
			});
			int[] full = new int[row + count];
			for (int i = 0; i < row; i++)
				full[i] = i;
			for (int i = 0; i < count; i++)
				full[row + i] = order[i];
			data.ReorderRows(full);
			rowHeader.ReorderRows(full);
			Changed();
			return true;
		}

		public bool SortRange(int row, int column, int rowCount, int columnCount, bool byRows, SortInfo[] sortInfo)
		{
			// Only the row span is used here: column, columnCount and byRows are ignored, so whole
			// rows from row to row + rowCount - 1 are reordered by sortInfo. In Spread the sort is
			// confined to the given block of cells, and byRows picks whether rows or columns are
			// reordered.
			return SortRows(row, rowCount, sortInfo);
		}

		internal static int CompareValues(object a, object b)
		{
			if (a == null || a is DBNull) return b == null || b is DBNull ? 0 : -1;
			if (b == null || b is DBNull) return 1;
			double da, db;
			if (NumberCellType.TryNumber(a, out da) && NumberCellType.TryNumber(b, out db) && !(a is string && b is string))
				return da.CompareTo(db);
			return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCulture);
		}

		// Outline (range groups)

		public void AddRangeGroup(int index, int count, bool isRowGroup)
		{
			(isRowGroup ? rowGroups : columnGroups).Add(new RangeGroupInfo(index, count, isRowGroup));
			Changed();
		}

		public void ExpandRangeGroup(int index, bool isRowGroup, bool expand)
		{
			foreach (RangeGroupInfo g in (isRowGroup ? rowGroups : columnGroups))
			{
				if (g.Start <= index && index <= g.End + 1)
				{
					g.Expanded = expand;
					for (int i = g.Start; i <= g.End; i++)
					{
						if (isRowGroup)
							Rows[i].Visible = expand;
						else
							Columns[i].Visible = expand;
					}
				}
			}
			Changed();
		}

		/// <summary>The outline groups of one level (this stand-in keeps one level).</summary>
		public RangeGroupInfo[] GetRangeGroupInfo(int level, bool isRowGroup)
		{
			return level == 0 ? (isRowGroup ? rowGroups : columnGroups).ToArray() : new RangeGroupInfo[0];
		}

		public void ExpandRangeGroup(RangeGroupInfo group, bool isRowGroup, bool expand)
		{
			if (group != null)
				ExpandRangeGroup(group.Start, isRowGroup, expand);
		}

		public int GetRangeGroupLevels(bool isRowGroup)
		{
			// This gives at most 1 because this stub stores groups at a single level; Spread
			// counts the levels of nested outline groups.
			return (isRowGroup ? rowGroups : columnGroups).Count > 0 ? 1 : 0;
		}

		// Calculation

		public void Recalculate() { Changed(); }

		// ISupportInitialize, ICloneable

		public void BeginInit() { }
		public void EndInit() { Changed(); }

		object ICloneable.Clone() { return Clone(); }

		/// <summary>A copy of the sheet with its own cells, rows, columns and headers.</summary>
		public SheetView Clone()
		{
			SheetView copy = new SheetView(SheetName);
			copy.data = data.CopyFor(copy);
			copy.columnHeader = columnHeader.CopyFor(copy);
			copy.rowHeader = rowHeader.CopyFor(copy);
			copy.columnFooter = columnFooter.CopyFor(copy);
			copy.corner = corner.CopyFor(copy);
			copy.ColumnHeader = new ColumnHeaderArea(copy.columnHeader);
			copy.RowHeader = new RowHeaderArea(copy.rowHeader);
			copy.ColumnFooter = new ColumnFooterArea(copy.columnFooter);
			copy.SheetCorner = new SheetCornerArea(copy.corner);
			CopyHeaderSettings(ColumnHeader, copy.ColumnHeader);
			CopyHeaderSettings(RowHeader, copy.RowHeader);
			CopyHeaderSettings(ColumnFooter, copy.ColumnFooter);
			foreach (NamedStyle style in NamedStyles)
				copy.ownStyles.Add((NamedStyle)style.Clone());
			foreach (RangeGroupInfo g in rowGroups)
				copy.rowGroups.Add(new RangeGroupInfo(g.Start, g.End - g.Start + 1, true) { Expanded = g.Expanded });
			foreach (RangeGroupInfo g in columnGroups)
				copy.columnGroups.Add(new RangeGroupInfo(g.Start, g.End - g.Start + 1, false) { Expanded = g.Expanded });
			foreach (System.Reflection.PropertyInfo p in typeof(SheetView).GetProperties())
			{
				if (!p.CanWrite || p.GetSetMethod() == null || p.GetIndexParameters().Length > 0 || p.Name == "Site")
					continue;
				object v = p.GetValue(this, null);
				if (v is NamedStyle)
					v = ((NamedStyle)v).Clone();
				else if (v is PrintInfo)
					v = ((PrintInfo)v).Copy();
				p.SetValue(copy, v, null);
			}
			copy.activeRow = activeRow;
			copy.activeColumn = activeColumn;
			return copy;
		}

		private static void CopyHeaderSettings(HeaderBase from, HeaderBase to)
		{
			to.Visible = from.Visible;
			to.AutoText = from.AutoText;
			to.AutoTextIndex = from.AutoTextIndex;
			to.DefaultStyle = (NamedStyle)from.DefaultStyle.Clone();
			to.HorizontalGridLine = from.HorizontalGridLine;
			to.VerticalGridLine = from.VerticalGridLine;
			to.VisualStyles = from.VisualStyles;
		}
	}

	/// <summary>The sheets of a spread.</summary>
	public class SheetViewCollection : IEnumerable
	{
		private readonly List<SheetView> sheets = new List<SheetView>();
		private readonly FpSpread owner;

		internal SheetViewCollection(FpSpread owner) { this.owner = owner; }

		public int Count
		{
			get { return sheets.Count; }
			set
			{
				while (sheets.Count < value)
					Add(new SheetView("Sheet" + (sheets.Count + 1)));
				while (sheets.Count > value)
					RemoveAt(sheets.Count - 1);
			}
		}
		public SheetView this[int index] { get { return sheets[index]; } }
		public SheetView this[string name] { get { return sheets.Find(s => s.SheetName == name); } }

		public int Add(SheetView sheet)
		{
			TakeStyles(sheet);
			sheet.Parent = owner;
			sheets.Add(sheet);
			owner.SheetChanged(sheet);
			return sheets.Count - 1;
		}
		public void AddRange(SheetView[] items)
		{
			foreach (SheetView s in items)
				Add(s);
		}
		/// <summary>A sheet that comes from another spread (or none) brings the named styles it can use.</summary>
		private void TakeStyles(SheetView sheet)
		{
			if (sheet.Parent == owner)
				return;
			foreach (NamedStyle style in sheet.NamedStyles)
				if (!owner.NamedStyles.Contains(style.Name))
					owner.NamedStyles.Add(style);
		}

		public void Remove(SheetView sheet) { sheets.Remove(sheet); owner.SheetChanged(null); }
		public void Move(int from, int to)
		{
			SheetView s = sheets[from];
			sheets.RemoveAt(from);
			sheets.Insert(Math.Min(to, sheets.Count), s);
			owner.SheetChanged(null);
		}
		public void RemoveAt(int index) { sheets.RemoveAt(index); owner.SheetChanged(null); }
		public void Clear() { sheets.Clear(); owner.SheetChanged(null); }
		public int IndexOf(SheetView sheet) { return sheets.IndexOf(sheet); }
		public SheetView Find(string name) { return this[name]; }
		public IEnumerator GetEnumerator() { return sheets.GetEnumerator(); }
	}

	/// <summary>Ordering key for SortRows.</summary>
	public class SortInfo
	{
		public SortInfo(int index, bool ascending) { Index = index; Ascending = ascending; }
		public SortInfo(int index, bool ascending, IComparer comparer) : this(index, ascending) { Comparer = comparer; }
		public int Index { get; set; }
		public bool Ascending { get; set; }
		public IComparer Comparer { get; set; }
	}

	/// <summary>An outline group of rows or columns.</summary>
	public class RangeGroupInfo
	{
		internal RangeGroupInfo(int start, int count, bool isRowGroup) { Start = start; End = start + count - 1; IsRowGroup = isRowGroup; Expanded = true; }
		public int Start { get; private set; }
		public int End { get; private set; }
		public bool Expanded { get; internal set; }
		public bool IsRowGroup { get; private set; }
	}
}
