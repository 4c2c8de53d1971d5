// Stand-in for FarPoint Spread for WinForms (not available here): only the members this suite calls.
// FarPoint.Win.Spread: Cell, Row and Column views over a sheet's data, and their collections.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using FarPoint.Win.Spread.CellType;

namespace FarPoint.Win.Spread
{
	/// <summary>A cell or a block of cells. Setting a property sets it on every cell of the block; reading gives the first cell's.</summary>
	public class Cell
	{
		internal readonly SheetArea area;
		internal readonly int row, column, row2, column2;

		internal Cell(SheetArea area, int row, int column, int row2, int column2)
		{
			this.area = area;
			this.row = row;
			this.column = column;
			this.row2 = Math.Max(row, row2);
			this.column2 = Math.Max(column, column2);
		}

		private CellData Read { get { return area.Cell(row, column, false); } }

		private T Extra<T>(string name) { CellData d = Read; return d == null ? default(T) : d.GetExtra<T>(name); }
		private void SetExtra(string name, object value) { Write(d => d.SetExtra(name, value)); }

		private void Write(Action<CellData> set)
		{
			for (int r = row; r <= row2; r++)
				for (int c = column; c <= column2; c++)
					set(area.Cell(r, c, true));
			area.sheet.Changed();
		}

		public Row Row { get { return new Row(area, row, row); } }
		public Column Column { get { return new Column(area, column, column); } }

		public object Value
		{
			get { CellData d = Read; return d == null ? null : d.value; }
			set { Write(d => { d.value = value; d.formula = null; }); }
		}

		public string Text
		{
			get
			{
				CellData d = Read;
				if (d == null || d.value == null)
					return string.Empty;
				return EffectiveCellType.Format(d.value);
			}
			set
			{
				object parsed = EffectiveCellType.Parse(value);
				Write(d => { d.value = parsed; d.formula = null; });
			}
		}

		internal BaseCellType EffectiveCellType
		{
			get
			{
				ICellType type; IBorder border; bool locked;
				area.Resolve(row, column, out type, out border, out locked);
				return type as BaseCellType ?? SheetView.DefaultCellType;
			}
		}

		/// <summary>
		/// Only the text is stored in this stub and nothing evaluates it, so Value never follows
		/// the formula, unlike Spread, where a cell's value is computed from its formula.
		/// </summary>
		public string Formula
		{
			get { CellData d = Read; return d == null ? string.Empty : d.formula ?? string.Empty; }
			set { Write(d => d.formula = value); }
		}
		public string Note
		{
			get { CellData d = Read; return d == null ? null : d.note; }
			set { Write(d => d.note = value); }
		}
		public NoteIndicatorPosition NoteIndicatorPosition { get { return Extra<NoteIndicatorPosition>("NoteIndicatorPosition"); } set { SetExtra("NoteIndicatorPosition", value); } }
		public object Tag
		{
			get { CellData d = Read; return d == null ? null : d.tag; }
			set { Write(d => d.tag = value); }
		}
		public string TextTip
		{
			get { CellData d = Read; return d == null ? null : d.textTip; }
			set { Write(d => d.textTip = value); }
		}
		public ICellType CellType
		{
			get { CellData d = Read; return d == null ? null : d.cellType; }
			set { Write(d => d.cellType = value); }
		}
		public IBorder Border
		{
			get { CellData d = Read; return d == null ? null : d.border; }
			set { Write(d => d.border = value); }
		}
		public Color BackColor
		{
			get { CellData d = Read; return d == null ? Color.Empty : d.backColor; }
			set { Write(d => d.backColor = value); }
		}
		public Color ForeColor
		{
			get { CellData d = Read; return d == null ? Color.Empty : d.foreColor; }
			set { Write(d => d.foreColor = value); }
		}
		public Font Font
		{
			// A cell with no font of its own shows the sheet's default font.
			get { CellData d = Read; return d == null || d.font == null ? area.sheet.DefaultStyle?.Font ?? System.Windows.Forms.Control.DefaultFont : d.font; }
			set { Write(d => d.font = value); }
		}
		public CellHorizontalAlignment HorizontalAlignment
		{
			get { CellData d = Read; return d == null ? CellHorizontalAlignment.General : d.horizontalAlignment; }
			set { Write(d => d.horizontalAlignment = value); }
		}
		public CellVerticalAlignment VerticalAlignment
		{
			get { CellData d = Read; return d == null ? CellVerticalAlignment.General : d.verticalAlignment; }
			set { Write(d => d.verticalAlignment = value); }
		}
		public bool Locked
		{
			get { ICellType t; IBorder b; bool locked; area.Resolve(row, column, out t, out b, out locked); return locked; }
			set { Write(d => d.locked = value); }
		}
		public int RowSpan
		{
			get { CellData d = Read; return d == null ? 1 : d.rowSpan; }
			set { CellData d = area.Cell(row, column, true); d.rowSpan = Math.Max(1, value); area.sheet.Changed(); }
		}
		public int ColumnSpan
		{
			get { CellData d = Read; return d == null ? 1 : d.columnSpan; }
			set { CellData d = area.Cell(row, column, true); d.columnSpan = Math.Max(1, value); area.sheet.Changed(); }
		}
		public IFormatProvider ParseFormatInfo { get { return Extra<IFormatProvider>("ParseFormatInfo"); } set { SetExtra("ParseFormatInfo", value); } }
		public string ParseFormatString { get { return Extra<string>("ParseFormatString"); } set { SetExtra("ParseFormatString", value); } }
		/// <summary>
		/// The indent is stored in this stub but never read when a cell is painted, while Spread
		/// indents the cell's text by it.
		/// </summary>
		public int TextIndent { get { return Extra<int>("TextIndent"); } set { SetExtra("TextIndent", value); } }
		public VisualStyles VisualStyles { get { return Extra<VisualStyles>("VisualStyles"); } set { SetExtra("VisualStyles", value); } }
	}

	/// <summary>Space kept between a cell's edges and its text.</summary>
	public class CellPadding
	{
		public int Left { get; set; }
	}

	public enum NoteIndicatorPosition { TopRight, TopLeft }

	/// <summary>A row (or block of rows) of a sheet area; index -1 is the default row.</summary>
	public class Row
	{
		internal readonly SheetArea area;
		internal readonly int index, index2;

		internal Row(SheetArea area, int index, int index2) { this.area = area; this.index = index; this.index2 = Math.Max(index, index2); }

		private LineData Read { get { return area.Row(index, false) ?? area.defaultRow; } }
		private T Extra<T>(string name) { return Read.GetExtra<T>(name); }
		private void SetExtra(string name, object value) { Write(d => d.SetExtra(name, value)); }
		private void Write(Action<LineData> set)
		{
			if (index < 0) { set(area.defaultRow); }
			else for (int i = index; i <= index2; i++) set(area.Row(i, true));
			area.sheet.Changed();
		}

		public int Index { get { return index; } }
		public float Height
		{
			get { LineData d = area.Row(index, false); return d != null && d.size >= 0 ? d.size : area.defaultRow.size; }
			set { Write(d => d.size = value); }
		}
		public bool Visible { get { return Read.visible; } set { Write(d => d.visible = value); } }
		public bool Resizable { get { return Read.resizable; } set { Write(d => d.resizable = value); } }
		public Color BackColor { get { return Read.backColor; } set { Write(d => d.backColor = value); } }
		public Color ForeColor { get { return Read.foreColor; } set { Write(d => d.foreColor = value); } }
		public Font Font { get { return Read.font; } set { Write(d => d.font = value); } }
		public CellHorizontalAlignment HorizontalAlignment { get { return Read.horizontalAlignment; } set { Write(d => d.horizontalAlignment = value); } }
		public CellVerticalAlignment VerticalAlignment { get { return Read.verticalAlignment; } set { Write(d => d.verticalAlignment = value); } }
		public bool Locked { get { return Read.locked ?? false; } set { Write(d => d.locked = value); } }
		public bool CanFocus { get { return Read.canFocus ?? true; } set { Write(d => d.canFocus = value); } }
		public ICellType CellType { get { return Read.cellType; } set { Write(d => d.cellType = value); } }
		public IBorder Border { get { return Read.border; } set { Write(d => d.border = value); } }
		public object Tag { get { return Read.tag; } set { Write(d => d.tag = value); } }
		public VisualStyles VisualStyles { get { return Extra<VisualStyles>("VisualStyles"); } set { SetExtra("VisualStyles", value); } }
		public Color NoteIndicatorColor { get { return Extra<Color>("NoteIndicatorColor"); } set { SetExtra("NoteIndicatorColor", value); } }
		public bool TabStop { get { return Extra<bool>("TabStop"); } set { SetExtra("TabStop", value); } }
		public void Remove() { if (index >= 0) area.sheet.RemoveRowsFrom(area, index, index2 - index + 1); }

		/// <summary>
		/// The row's contents are ignored in this stub, which returns the larger of the default row
		/// height and 20, unlike Spread, where the preferred height is measured from the data in
		/// the row.
		/// </summary>
		public float GetPreferredHeight() { return Math.Max(area.defaultRow.size, Control_DefaultHeight); }
		private const float Control_DefaultHeight = 20;
	}

	/// <summary>A column (or block of columns) of a sheet area; index -1 is the default column.</summary>
	public class Column
	{
		internal readonly SheetArea area;
		internal readonly int index, index2;

		internal Column(SheetArea area, int index, int index2) { this.area = area; this.index = index; this.index2 = Math.Max(index, index2); }

		private LineData Read { get { return area.Column(index, false) ?? area.defaultColumn; } }
		private T Extra<T>(string name) { return Read.GetExtra<T>(name); }
		private void SetExtra(string name, object value) { Write(d => d.SetExtra(name, value)); }
		private void Write(Action<LineData> set)
		{
			if (index < 0) { set(area.defaultColumn); }
			else for (int i = index; i <= index2; i++) set(area.Column(i, true));
			area.sheet.Changed();
		}

		public int Index { get { return index; } }
		public float Width
		{
			get { LineData d = area.Column(index, false); return d != null && d.size >= 0 ? d.size : area.defaultColumn.size; }
			set { Write(d => d.size = value); }
		}
		public bool Visible { get { return Read.visible; } set { Write(d => d.visible = value); } }
		public bool Resizable { get { return Read.resizable; } set { Write(d => d.resizable = value); } }
		/// <summary>The text of this column in the last column-header row.</summary>
		public string Label
		{
			get
			{
				if (area.kind == "sheet")
				{
					SheetArea header = area.sheet.columnHeader;
					CellData d = header.Cell(header.RowCount - 1, index, false);
					if (d != null && d.value != null)
						return Convert.ToString(d.value);
				}
				return Read.label ?? string.Empty;
			}
			set
			{
				if (area.kind == "sheet" && index >= 0)
				{
					SheetArea header = area.sheet.columnHeader;
					for (int i = index; i <= index2; i++)
						header.Cell(Math.Max(0, header.RowCount - 1), i, true).value = value;
				}
				Write(d => d.label = value);
			}
		}
		public Color BackColor { get { return Read.backColor; } set { Write(d => d.backColor = value); } }
		public Color ForeColor { get { return Read.foreColor; } set { Write(d => d.foreColor = value); } }
		public Font Font { get { return Read.font; } set { Write(d => d.font = value); } }
		public CellHorizontalAlignment HorizontalAlignment { get { return Read.horizontalAlignment; } set { Write(d => d.horizontalAlignment = value); } }
		public CellVerticalAlignment VerticalAlignment { get { return Read.verticalAlignment; } set { Write(d => d.verticalAlignment = value); } }
		public bool Locked { get { return Read.locked ?? false; } set { Write(d => d.locked = value); } }
		public bool CanFocus { get { return Read.canFocus ?? true; } set { Write(d => d.canFocus = value); } }
		public ICellType CellType { get { return Read.cellType; } set { Write(d => d.cellType = value); } }
		public IBorder Border { get { return Read.border; } set { Write(d => d.border = value); } }
		public string StyleName { get { return Read.styleName; } set { Write(d => d.styleName = value); } }
		public object Tag { get { return Read.tag; } set { Write(d => d.tag = value); } }
		public Model.SortIndicator SortIndicator { get { return Read.sortIndicator; } set { Write(d => d.sortIndicator = value); } }
		public bool ShowSortIndicator { get { return Extra<bool>("ShowSortIndicator"); } set { SetExtra("ShowSortIndicator", value); } }
		public VisualStyles VisualStyles { get { return Extra<VisualStyles>("VisualStyles"); } set { SetExtra("VisualStyles", value); } }
		public Color NoteIndicatorColor { get { return Extra<Color>("NoteIndicatorColor"); } set { SetExtra("NoteIndicatorColor", value); } }
		public bool TabStop { get { return Extra<bool>("TabStop"); } set { SetExtra("TabStop", value); } }
		public CellPadding CellPadding { get { CellPadding p = Extra<CellPadding>("CellPadding"); if (p == null) { p = new CellPadding(); SetExtra("CellPadding", p); } return p; } }
		public void Remove() { if (index >= 0) area.sheet.RemoveColumnsFrom(area, index, index2 - index + 1); }

		public float GetPreferredWidth()
		{
			float width = 0;
			using (Bitmap bmp = new Bitmap(1, 1))
			using (Graphics g = Graphics.FromImage(bmp))
			{
				for (int r = 0; r < area.RowCount; r++)
				{
					string text = new Cell(area, r, index, r, index).Text;
					if (text.Length == 0)
						continue;
					ICellType t; IBorder b; bool l;
					Font f = area.Resolve(r, index, out t, out b, out l).Font ?? System.Windows.Forms.Control.DefaultFont;
					width = Math.Max(width, g.MeasureString(text, f).Width + 6);
				}
			}
			return width;
		}
	}

	/// <summary>The cells of a sheet area, by row and column.</summary>
	public class Cells
	{
		internal readonly SheetArea area;
		internal Cells(SheetArea area) { this.area = area; }

		public Cell this[int row, int column] { get { return new Cell(area, row, column, row, column); } }
		public Cell this[int row, int column, int row2, int column2] { get { return new Cell(area, row, column, row2, column2); } }
		public Cell Get(int row, int column) { return this[row, column]; }
	}

	/// <summary>The rows of a sheet area.</summary>
	public class Rows : IEnumerable
	{
		internal readonly SheetArea area;
		internal Rows(SheetArea area) { this.area = area; }

		public Row this[int index] { get { return new Row(area, index, index); } }
		public Row this[int index, int index2] { get { return new Row(area, index, index2); } }
		public Row Get(int index) { return this[index]; }
		public Row Default { get { return new Row(area, -1, -1); } }
		public int Count { get { return area.RowCount; } set { area.RowCount = value; } }
		public void Add(int index, int count) { area.sheet.AddRowsTo(area, index, count); }
		public void Remove(int index, int count) { area.sheet.RemoveRowsFrom(area, index, count); }
		public IEnumerator GetEnumerator()
		{
			for (int i = 0; i < area.RowCount; i++)
				yield return this[i];
		}
	}

	/// <summary>The columns of a sheet area.</summary>
	public class Columns : IEnumerable
	{
		internal readonly SheetArea area;
		internal Columns(SheetArea area) { this.area = area; }

		public Column this[int index] { get { return new Column(area, index, index); } }
		public Column Get(int index) { return this[index]; }
		public Column Default { get { return new Column(area, -1, -1); } }
		public int Count { get { return area.ColumnCount; } set { area.ColumnCount = value; } }
		public void Add(int index, int count) { area.sheet.AddColumnsTo(area, index, count); }
		public void Remove(int index, int count) { area.sheet.RemoveColumnsFrom(area, index, count); }
		public void Clear() { area.sheet.RemoveColumnsFrom(area, 0, area.ColumnCount); }
		public IEnumerator GetEnumerator()
		{
			for (int i = 0; i < area.ColumnCount; i++)
				yield return this[i];
		}
	}
}
