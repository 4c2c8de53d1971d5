// Stand-in for FarPoint Spread for WinForms (not available here): only the members this suite calls.
// FarPoint.Win.Spread: where a sheet keeps what the code writes into its cells, rows and columns.
using System;
using System.Collections.Generic;
using System.Drawing;
using FarPoint.Win.Spread.CellType;

namespace FarPoint.Win.Spread
{
	internal sealed class CellData : StyleData
	{
		internal object value;
		internal string formula;
		internal int rowSpan = 1;
		internal int columnSpan = 1;
		internal string textTip;

		internal CellData Copy()
		{
			CellData c = (CellData)MemberwiseClone();
			if (extras != null)
				c.extras = new Dictionary<string, object>(extras);
			return c;
		}
	}

	internal sealed class LineData : StyleData
	{
		internal float size = -1;
		internal bool visible = true;
		internal bool resizable = true;
		internal string label;
		internal string dataField;
		internal Model.SortIndicator sortIndicator;

		internal LineData Copy()
		{
			LineData d = (LineData)MemberwiseClone();
			if (extras != null)
				d.extras = new Dictionary<string, object>(extras);
			return d;
		}

		internal void CopyLineFrom(LineData other)
		{
			CopyStyleFrom(other);
			size = other.size;
			visible = other.visible;
			resizable = other.resizable;
			label = other.label;
			dataField = other.dataField;
			note = other.note;
			tag = other.tag;
			canFocus = other.canFocus;
			if (other.extras != null)
				extras = new Dictionary<string, object>(other.extras);
		}
	}

	/// <summary>One rectangular block of cells with its rows and columns: the sheet body or one header.</summary>
	internal sealed class SheetArea
	{
		internal readonly Dictionary<long, CellData> cells = new Dictionary<long, CellData>();
		internal readonly Dictionary<int, LineData> rows = new Dictionary<int, LineData>();
		internal readonly Dictionary<int, LineData> columns = new Dictionary<int, LineData>();
		internal readonly LineData defaultRow = new LineData();
		internal readonly LineData defaultColumn = new LineData();
		internal int rowCount;
		internal int columnCount;
		internal readonly SheetView sheet;
		internal readonly string kind;

		internal SheetArea(SheetView sheet, string kind, int rowCount, int columnCount, float rowHeight, float columnWidth)
		{
			this.sheet = sheet;
			this.kind = kind;
			this.rowCount = rowCount;
			this.columnCount = columnCount;
			defaultRow.size = rowHeight;
			defaultColumn.size = columnWidth;
		}

		/// <summary>Row count, which for the row header follows the sheet.</summary>
		internal int RowCount
		{
			get { return kind == "row" ? sheet.RowCount : rowCount; }
			set { if (kind == "row") sheet.RowCount = value; else rowCount = value; }
		}

		/// <summary>Column count, which for the column header and footer follows the sheet.</summary>
		internal int ColumnCount
		{
			get { return kind == "column" || kind == "footer" ? sheet.ColumnCount : columnCount; }
			set { if (kind == "column" || kind == "footer") sheet.ColumnCount = value; else columnCount = value; }
		}

		/// <summary>A deep copy of this area for another sheet.</summary>
		internal SheetArea CopyFor(SheetView newSheet)
		{
			SheetArea copy = new SheetArea(newSheet, kind, rowCount, columnCount, defaultRow.size, defaultColumn.size);
			foreach (KeyValuePair<long, CellData> kv in cells)
				copy.cells[kv.Key] = kv.Value.Copy();
			foreach (KeyValuePair<int, LineData> kv in rows)
				copy.rows[kv.Key] = kv.Value.Copy();
			foreach (KeyValuePair<int, LineData> kv in columns)
				copy.columns[kv.Key] = kv.Value.Copy();
			copy.defaultRow.CopyLineFrom(defaultRow);
			copy.defaultColumn.CopyLineFrom(defaultColumn);
			return copy;
		}

		private static long Key(int row, int column) { return ((long)row << 32) | (uint)column; }
		private static int RowOf(long key) { return (int)(key >> 32); }
		private static int ColumnOf(long key) { return (int)(key & 0xFFFFFFFF); }

		internal CellData Cell(int row, int column, bool create)
		{
			CellData c;
			if (cells.TryGetValue(Key(row, column), out c) || !create)
				return c;
			c = new CellData();
			cells[Key(row, column)] = c;
			return c;
		}

		internal LineData Row(int index, bool create)
		{
			if (index < 0)
				return defaultRow;
			LineData d;
			if (rows.TryGetValue(index, out d) || !create)
				return d;
			d = new LineData();
			rows[index] = d;
			return d;
		}

		internal LineData Column(int index, bool create)
		{
			if (index < 0)
				return defaultColumn;
			LineData d;
			if (columns.TryGetValue(index, out d) || !create)
				return d;
			d = new LineData();
			columns[index] = d;
			return d;
		}

		internal float RowHeight(int index)
		{
			LineData d = Row(index, false);
			if (d != null && !d.visible)
				return 0;
			return d != null && d.size >= 0 ? d.size : defaultRow.size;
		}

		internal float ColumnWidth(int index)
		{
			LineData d = Column(index, false);
			if (d != null && !d.visible)
				return 0;
			if (kind == "row" || kind == "corner")
				return d != null && d.size >= 0 ? d.size : defaultColumn.size;
			LineData main = kind == "sheet" ? d : sheet.data.Column(index, false);
			if (main != null && !main.visible)
				return 0;
			return main != null && main.size >= 0 ? main.size : sheet.data.defaultColumn.size;
		}

		/// <summary>Rows from 'at' on move down by count (count &lt; 0 removes rows).</summary>
		internal void ShiftRows(int at, int count)
		{
			Dictionary<long, CellData> moved = new Dictionary<long, CellData>();
			foreach (KeyValuePair<long, CellData> kv in cells)
			{
				int r = RowOf(kv.Key);
				if (r < at)
					moved[kv.Key] = kv.Value;
				else if (count > 0 || r >= at - count)
					moved[Key(r + count, ColumnOf(kv.Key))] = kv.Value;
			}
			cells.Clear();
			foreach (KeyValuePair<long, CellData> kv in moved)
				cells[kv.Key] = kv.Value;
			ShiftLines(rows, at, count);
		}

		internal void ShiftColumns(int at, int count)
		{
			Dictionary<long, CellData> moved = new Dictionary<long, CellData>();
			foreach (KeyValuePair<long, CellData> kv in cells)
			{
				int c = ColumnOf(kv.Key);
				if (c < at)
					moved[kv.Key] = kv.Value;
				else if (count > 0 || c >= at - count)
					moved[Key(RowOf(kv.Key), c + count)] = kv.Value;
			}
			cells.Clear();
			foreach (KeyValuePair<long, CellData> kv in moved)
				cells[kv.Key] = kv.Value;
			ShiftLines(columns, at, count);
		}

		private static void ShiftLines(Dictionary<int, LineData> lines, int at, int count)
		{
			Dictionary<int, LineData> moved = new Dictionary<int, LineData>();
			foreach (KeyValuePair<int, LineData> kv in lines)
			{
				if (kv.Key < at)
					moved[kv.Key] = kv.Value;
				else if (count > 0 || kv.Key >= at - count)
					moved[kv.Key + count] = kv.Value;
			}
			lines.Clear();
			foreach (KeyValuePair<int, LineData> kv in moved)
				lines[kv.Key] = kv.Value;
		}

		/// <summary>Puts the rows in the given order: row i takes what row order[i] had.</summary>
		internal void ReorderRows(int[] order)
		{
			Dictionary<int, int> newIndexOf = new Dictionary<int, int>();
			for (int i = 0; i < order.Length; i++)
				newIndexOf[order[i]] = i;
			Dictionary<long, CellData> moved = new Dictionary<long, CellData>();
			foreach (KeyValuePair<long, CellData> kv in cells)
			{
				int r = RowOf(kv.Key);
				int nr;
				moved[Key(newIndexOf.TryGetValue(r, out nr) ? nr : r, ColumnOf(kv.Key))] = kv.Value;
			}
			cells.Clear();
			foreach (KeyValuePair<long, CellData> kv in moved)
				cells[kv.Key] = kv.Value;
			Dictionary<int, LineData> lines = new Dictionary<int, LineData>();
			foreach (KeyValuePair<int, LineData> kv in rows)
			{
				int nr;
				lines[newIndexOf.TryGetValue(kv.Key, out nr) ? nr : kv.Key] = kv.Value;
			}
			rows.Clear();
			foreach (KeyValuePair<int, LineData> kv in lines)
				rows[kv.Key] = kv.Value;
		}

		/// <summary>Puts the columns in the given order: column i takes what column order[i] had.</summary>
		internal void ReorderColumns(int[] order)
		{
			Dictionary<int, int> newIndexOf = new Dictionary<int, int>();
			for (int i = 0; i < order.Length; i++)
				newIndexOf[order[i]] = i;
			Dictionary<long, CellData> moved = new Dictionary<long, CellData>();
			foreach (KeyValuePair<long, CellData> kv in cells)
			{
				int c = ColumnOf(kv.Key);
				int nc;
				moved[Key(RowOf(kv.Key), newIndexOf.TryGetValue(c, out nc) ? nc : c)] = kv.Value;
			}
			cells.Clear();
			foreach (KeyValuePair<long, CellData> kv in moved)
				cells[kv.Key] = kv.Value;
			Dictionary<int, LineData> lines = new Dictionary<int, LineData>();
			foreach (KeyValuePair<int, LineData> kv in columns)
			{
				int nc;
				lines[newIndexOf.TryGetValue(kv.Key, out nc) ? nc : kv.Key] = kv.Value;
			}
			columns.Clear();
			foreach (KeyValuePair<int, LineData> kv in lines)
				columns[kv.Key] = kv.Value;
		}

		internal void ClearCells(int row, int column, int rowCount, int columnCount, bool dataOnly)
		{
			List<long> keys = new List<long>(cells.Keys);
			foreach (long k in keys)
			{
				int r = RowOf(k), c = ColumnOf(k);
				if (r >= row && r < row + rowCount && c >= column && c < column + columnCount)
				{
					if (dataOnly)
					{
						cells[k].value = null;
						cells[k].formula = null;
					}
					else
						cells.Remove(k);
				}
			}
		}

		/// <summary>The span anchor cell that covers (row, column), or null when the cell is not covered by another one.</summary>
		internal bool FindSpanAnchor(int row, int column, out int anchorRow, out int anchorColumn)
		{
			foreach (KeyValuePair<long, CellData> kv in cells)
			{
				CellData d = kv.Value;
				if (d.rowSpan <= 1 && d.columnSpan <= 1)
					continue;
				int r = RowOf(kv.Key), c = ColumnOf(kv.Key);
				if (row >= r && row < r + d.rowSpan && column >= c && column < c + d.columnSpan)
				{
					anchorRow = r;
					anchorColumn = c;
					return true;
				}
			}
			anchorRow = row;
			anchorColumn = column;
			return false;
		}

		internal IEnumerable<KeyValuePair<Point, CellData>> AllCells()
		{
			foreach (KeyValuePair<long, CellData> kv in cells)
				yield return new KeyValuePair<Point, CellData>(new Point(ColumnOf(kv.Key), RowOf(kv.Key)), kv.Value);
		}

		/// <summary>Resolves the style a cell shows: cell, then row, then column, then the named styles, then the sheet default.</summary>
		internal Appearance Resolve(int row, int column, out ICellType cellType, out IBorder border, out bool locked)
		{
			CellData c = Cell(row, column, false);
			LineData r = Row(row, false);
			LineData col = Column(column, false);
			NamedStyleCollection named = sheet.NamedStyles;
			StyleData[] chain = new StyleData[]
			{
				c, r, col,
				c != null ? named.Find(c.styleName) : null,
				r != null ? named.Find(r.styleName) : null,
				col != null ? named.Find(col.styleName) : null,
				kind == "sheet" ? defaultRow : null,
				kind == "sheet" ? defaultColumn : null,
				kind == "sheet" ? named.Find(sheet.DefaultStyleName) : null,
				kind == "sheet" ? (StyleData)sheet.DefaultStyle : HeaderDefault()
			};
			Appearance a = new Appearance();
			cellType = null;
			border = null;
			bool? lockedValue = null;
			foreach (StyleData s in chain)
			{
				if (s == null)
					continue;
				if (a.BackColor.IsEmpty) a.BackColor = s.backColor;
				if (a.ForeColor.IsEmpty) a.ForeColor = s.foreColor;
				if (a.Font == null) a.Font = s.font;
				if (a.HorizontalAlignment == CellHorizontalAlignment.General) a.HorizontalAlignment = s.horizontalAlignment;
				if (a.VerticalAlignment == CellVerticalAlignment.General) a.VerticalAlignment = s.verticalAlignment;
				if (cellType == null) cellType = s.cellType;
				if (border == null) border = s.border;
				if (lockedValue == null) lockedValue = s.locked;
			}
			locked = lockedValue ?? false;
			return a;
		}

		private StyleData HeaderDefault()
		{
			if (kind == "column") return sheet.ColumnHeader.DefaultStyle;
			if (kind == "row") return sheet.RowHeader.DefaultStyle;
			if (kind == "footer") return sheet.ColumnFooter.DefaultStyle;
			return sheet.SheetCorner.DefaultStyle;
		}
	}
}
