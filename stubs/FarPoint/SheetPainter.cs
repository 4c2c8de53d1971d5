// Stand-in for FarPoint Spread for WinForms (not available here): only the members this suite calls.
// Paints a sheet (headers, cells, spans, borders, grid lines) into a rectangle, for the screen and for print.
using System;
using System.Collections.Generic;
using System.Drawing;
using FarPoint.Win.Spread.CellType;

namespace FarPoint.Win.Spread
{
	internal sealed class Band
	{
		public int Index;
		public int Start;
		public int Size;
	}

	internal sealed class Layout
	{
		public readonly List<Band> Rows = new List<Band>();
		public readonly List<Band> Columns = new List<Band>();
		public readonly List<Band> HeaderRows = new List<Band>();
		public readonly List<Band> HeaderColumns = new List<Band>();
		public int LastRow = -1;
		public int LastColumn = -1;
		public bool RowsCut;
		public bool ColumnsCut;
	}

	internal static class SheetPainter
	{
		/// <summary>Lays out and (when paint is true) paints the sheet from topRow/leftColumn into bounds.</summary>
		internal static Layout Paint(Graphics g, Rectangle bounds, SheetView sheet, int topRow, int leftColumn, bool forPrint, bool paint)
		{
			Layout layout = new Layout();
			float zoom = sheet.ZoomFactor > 0 ? sheet.ZoomFactor : 1f;
			bool showColumnHeader = sheet.ColumnHeader.Visible && (!forPrint || (sheet.PrintInfo.ShowColumnHeader != PrintHeader.Hide && sheet.PrintInfo.ShowColumnHeader != PrintHeader.Never));
			bool showRowHeader = sheet.RowHeader.Visible && (!forPrint || (sheet.PrintInfo.ShowRowHeader != PrintHeader.Hide && sheet.PrintInfo.ShowRowHeader != PrintHeader.Never));

			int y = bounds.Y;
			if (sheet.TitleInfo.Visible && !string.IsNullOrEmpty(sheet.TitleInfo.Text))
			{
				int h = (int)(sheet.TitleInfo.Height * zoom);
				if (paint)
				{
					Appearance a = new Appearance(sheet.TitleInfo.BackColor, sheet.TitleInfo.ForeColor, sheet.TitleInfo.Font);
					a.HorizontalAlignment = sheet.TitleInfo.HorizontalAlignment == CellHorizontalAlignment.General ? CellHorizontalAlignment.Center : sheet.TitleInfo.HorizontalAlignment;
					a.VerticalAlignment = CellVerticalAlignment.Center;
					Rectangle tr = new Rectangle(bounds.X, y, bounds.Width, h);
					BaseCellType.PaintBackground(g, tr, a, false);
					BaseCellType.PaintText(g, tr, a, sheet.TitleInfo.Text, false);
				}
				y += h;
			}

			// Header rows and columns
			if (showColumnHeader)
				for (int i = 0; i < sheet.columnHeader.RowCount; i++)
				{
					int h = (int)(sheet.columnHeader.RowHeight(i) * zoom);
					if (h <= 0) continue;
					layout.HeaderRows.Add(new Band { Index = i, Start = y, Size = h });
					y += h;
				}
			int x = bounds.X;
			if (showRowHeader)
				for (int i = 0; i < sheet.rowHeader.ColumnCount; i++)
				{
					int w = (int)(sheet.rowHeader.ColumnWidth(i) * zoom);
					if (w <= 0) continue;
					layout.HeaderColumns.Add(new Band { Index = i, Start = x, Size = w });
					x += w;
				}

			// Data rows: frozen rows, then the rows from topRow
			int yy = y;
			for (int r = 0; r < sheet.RowCount; r++)
			{
				if (r >= sheet.FrozenRowCount && r < Math.Max(topRow, sheet.FrozenRowCount))
					continue;
				if (yy >= bounds.Bottom)
				{
					layout.RowsCut = true;
					break;
				}
				int h = (int)(sheet.data.RowHeight(r) * zoom);
				if (h <= 0) continue;
				layout.Rows.Add(new Band { Index = r, Start = yy, Size = h });
				layout.LastRow = r;
				yy += h;
				if (yy > bounds.Bottom) layout.RowsCut = true;
			}
			int xx = x;
			for (int c = 0; c < sheet.ColumnCount; c++)
			{
				if (c >= sheet.FrozenColumnCount && c < Math.Max(leftColumn, sheet.FrozenColumnCount))
					continue;
				if (xx >= bounds.Right)
				{
					layout.ColumnsCut = true;
					break;
				}
				int w = (int)(sheet.data.ColumnWidth(c) * zoom);
				if (w <= 0) continue;
				layout.Columns.Add(new Band { Index = c, Start = xx, Size = w });
				layout.LastColumn = c;
				xx += w;
				if (xx > bounds.Right) layout.ColumnsCut = true;
			}
			if (!paint)
				return layout;

			System.Drawing.Drawing2D.GraphicsState state = g.Save();
			g.SetClip(bounds);
			bool color = !forPrint || sheet.PrintInfo.ShowColor;
			bool grid = !forPrint || sheet.PrintInfo.ShowGrid;
			// Data cells keep their text on one line unless their cell type wraps it; header cells wrap.
			BaseCellType.PaintingData = true;
			try
			{
				PaintArea(g, sheet, sheet.data, layout.Rows, layout.Columns, grid ? sheet.HorizontalGridLine : null, grid ? sheet.VerticalGridLine : null, color, zoom, null);
			}
			finally
			{
				BaseCellType.PaintingData = false;
			}
			if (showColumnHeader)
				PaintArea(g, sheet, sheet.columnHeader, layout.HeaderRows, layout.Columns, sheet.ColumnHeader.HorizontalGridLine, sheet.ColumnHeader.VerticalGridLine, color, zoom,
					(r, c) => r == sheet.columnHeader.RowCount - 1 ? AutoText(sheet.ColumnHeader.AutoText, c, true) : null);
			if (showRowHeader)
				PaintArea(g, sheet, sheet.rowHeader, layout.Rows, layout.HeaderColumns, sheet.RowHeader.HorizontalGridLine, sheet.RowHeader.VerticalGridLine, color, zoom,
					(r, c) => c == sheet.rowHeader.ColumnCount - 1 ? RowLabel(sheet, r) : null);
			if (showColumnHeader && showRowHeader && layout.HeaderRows.Count > 0 && layout.HeaderColumns.Count > 0)
			{
				Rectangle corner = new Rectangle(bounds.X, layout.HeaderRows[0].Start, x - bounds.X, y - layout.HeaderRows[0].Start);
				Color back = sheet.SheetCornerStyle.BackColor.IsEmpty ? SystemColors.Control : sheet.SheetCornerStyle.BackColor;
				using (Brush b = new SolidBrush(color ? back : Color.White))
					g.FillRectangle(b, corner);
				using (Pen p = new Pen(Color.Gray))
					g.DrawRectangle(p, corner.X, corner.Y, corner.Width - 1, corner.Height - 1);
			}
			g.Restore(state);
			return layout;
		}

		private static string RowLabel(SheetView sheet, int row)
		{
			LineData d = sheet.data.Row(row, false);
			if (d != null && d.label != null)
				return d.label;
			return AutoText(sheet.RowHeader.AutoText, row, false);
		}

		internal static string AutoText(HeaderAutoText mode, int index, bool letters)
		{
			if (mode == HeaderAutoText.Blank)
				return string.Empty;
			if (mode == HeaderAutoText.Numbers || !letters)
				return (index + 1).ToString();
			string s = string.Empty;
			int n = index + 1;
			while (n > 0)
			{
				n--;
				s = (char)('A' + n % 26) + s;
				n /= 26;
			}
			return s;
		}

		private static void PaintArea(Graphics g, SheetView sheet, SheetArea area, List<Band> rows, List<Band> columns, GridLine hGrid, GridLine vGrid, bool color, float zoom, Func<int, int, string> autoText)
		{
			if (rows.Count == 0 || columns.Count == 0)
				return;
			Dictionary<int, Band> rowAt = new Dictionary<int, Band>();
			Dictionary<int, Band> columnAt = new Dictionary<int, Band>();
			foreach (Band b in rows) rowAt[b.Index] = b;
			foreach (Band b in columns) columnAt[b.Index] = b;

			// Cells covered by a span are painted by their anchor.
			HashSet<long> covered = new HashSet<long>();
			foreach (KeyValuePair<Point, CellData> kv in area.AllCells())
			{
				CellData d = kv.Value;
				if (d.rowSpan <= 1 && d.columnSpan <= 1)
					continue;
				for (int r = kv.Key.Y; r < kv.Key.Y + d.rowSpan; r++)
					for (int c = kv.Key.X; c < kv.Key.X + d.columnSpan; c++)
						if (r != kv.Key.Y || c != kv.Key.X)
							covered.Add(((long)r << 32) | (uint)c);
			}

			bool isData = area.kind == "sheet";
			List<KeyValuePair<Rectangle, IBorder>> borders = new List<KeyValuePair<Rectangle, IBorder>>();
			foreach (Band rb in rows)
			{
				foreach (Band cb in columns)
				{
					if (covered.Contains(((long)rb.Index << 32) | (uint)cb.Index))
						continue;
					CellData d = area.Cell(rb.Index, cb.Index, false);
					Rectangle rect = new Rectangle(cb.Start, rb.Start, cb.Size, rb.Size);
					if (d != null && (d.rowSpan > 1 || d.columnSpan > 1))
					{
						int right = cb.Start + cb.Size, bottom = rb.Start + rb.Size;
						for (int c = cb.Index + 1; c < cb.Index + d.columnSpan; c++)
						{
							Band o;
							if (columnAt.TryGetValue(c, out o)) right = o.Start + o.Size;
						}
						for (int r = rb.Index + 1; r < rb.Index + d.rowSpan; r++)
						{
							Band o;
							if (rowAt.TryGetValue(r, out o)) bottom = o.Start + o.Size;
						}
						rect = new Rectangle(cb.Start, rb.Start, right - cb.Start, bottom - rb.Start);
					}
					ICellType type; IBorder border; bool locked;
					Appearance a = area.Resolve(rb.Index, cb.Index, out type, out border, out locked);
					if (a.BackColor.IsEmpty)
					{
						Color alt = isData ? sheet.AlternatingRows.BackColorFor(rb.Index) : Color.Empty;
						a.BackColor = alt.IsEmpty ? (isData ? Color.White : SystemColors.Control) : alt;
					}
					if (!color)
					{
						a.BackColor = Color.White;
						a.ForeColor = Color.Black;
					}
					if (a.Font != null && zoom != 1f)
						a.Font = new Font(a.Font.FontFamily, a.Font.Size * zoom, a.Font.Style);
					bool selected = isData && sheet.IsSelected(rb.Index, cb.Index);
					if (selected)
						a.SelectionBackColor = sheet.SelectionBackColor.IsEmpty ? SystemColors.Highlight : sheet.SelectionBackColor;
					object value = d == null ? null : d.value;
					BaseCellType painter = type as BaseCellType ?? SheetView.DefaultCellType;
					if (value == null && autoText != null)
					{
						string auto = autoText(rb.Index, cb.Index);
						if (auto != null)
							value = auto;
					}
					if (!isData && a.HorizontalAlignment == CellHorizontalAlignment.General)
						a.HorizontalAlignment = CellHorizontalAlignment.Center;
					if (isData && a.HorizontalAlignment == CellHorizontalAlignment.General && IsNumber(value))
						a.HorizontalAlignment = CellHorizontalAlignment.Right;
					if (a.VerticalAlignment == CellVerticalAlignment.General)
						a.VerticalAlignment = CellVerticalAlignment.Center;
					try
					{
						painter.PaintCell(g, rect, a, value, selected, locked, zoom);
					}
					catch (Exception)
					{
						// A cell type that cannot paint this value leaves the cell blank.
					}
					if (selected && painter is ButtonCellType == false && !(sheet.SelectionBackColor.A == 255))
					{
						// Selection colours with transparency are laid over what the cell type painted.
						using (Brush b = new SolidBrush(a.SelectionBackColor))
							g.FillRectangle(b, rect);
					}
					if (hGrid != null && hGrid.Type != GridLineType.None)
						using (Pen p = new Pen(hGrid.Color.IsEmpty ? Color.LightGray : hGrid.Color))
							g.DrawLine(p, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1);
					if (vGrid != null && vGrid.Type != GridLineType.None)
						using (Pen p = new Pen(vGrid.Color.IsEmpty ? Color.LightGray : vGrid.Color))
							g.DrawLine(p, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 1);
					if (border != null)
						borders.Add(new KeyValuePair<Rectangle, IBorder>(rect, border));
					if (d != null && !string.IsNullOrEmpty(d.note) && isData)
						using (Brush b = new SolidBrush(Color.Red))
							g.FillPolygon(b, new[] { new Point(rect.Right - 5, rect.Top), new Point(rect.Right, rect.Top), new Point(rect.Right, rect.Top + 5) });
				}
			}
			foreach (KeyValuePair<Rectangle, IBorder> kv in borders)
				kv.Value.Paint(g, kv.Key);
			if (isData && sheet.Parent != null && sheet.Parent.ShowActiveCellFrame && sheet.OperationMode != OperationMode.ReadOnly)
			{
				Band r, c;
				if (rowAt.TryGetValue(sheet.ActiveRowIndex, out r) && columnAt.TryGetValue(sheet.ActiveColumnIndex, out c))
					using (Pen p = new Pen(Color.Black, 2))
						g.DrawRectangle(p, c.Start + 1, r.Start + 1, c.Size - 2, r.Size - 2);
			}
		}

		private static bool IsNumber(object value)
		{
			return value is double || value is int || value is decimal || value is float || value is long || value is short;
		}
	}
}
