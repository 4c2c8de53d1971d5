// Stand-in for FarPoint Spread for WinForms (not available here): only the members this suite calls.
// FarPoint.Win.Spread.FpSpread: a plain painted, scrollable grid control over its sheets.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
	/// <summary>The tab strip below the sheets.</summary>
	public class TabStrip
	{
		public TabStrip() { DefaultSheetTab = new SheetTab(); ActiveSheetTab = new SheetTab(); }
		public SheetTab DefaultSheetTab { get; set; }
		public SheetTab ActiveSheetTab { get; set; }
	}

	public class SheetTab
	{
		public Font Font { get; set; }
		public int Size { get; set; }
	}

	/// <summary>The grid control: shows its active sheet as painted cells and raises the click and selection events.</summary>
	[ToolboxItem(true)]
	public partial class FpSpread : Control, ISupportInitialize
	{
		private readonly Dictionary<CursorType, Cursor> cursors = new Dictionary<CursorType, Cursor>();
		private readonly VScrollBar vScroll = new VScrollBar();
		private readonly HScrollBar hScroll = new HScrollBar();
		private readonly ToolTip tip = new ToolTip();
		private int activeSheetIndex;
		private int topRow, leftColumn;
		private int initDepth;
		private Layout layout;
		private string lastTip;

		public FpSpread()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.Selectable, true);
			Sheets = new SheetViewCollection(this);
			NamedStyles = new NamedStyleCollection();
			TabStrip = new TabStrip();
			TextTipAppearance = new TipAppearance();
			ScrollBarButtons = new FpScrollBarButtonCollection();
			HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
			VerticalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
			VerticalScrollBarWidth = SystemInformation.VerticalScrollBarWidth;
			HorizontalScrollBarHeight = SystemInformation.HorizontalScrollBarHeight;
			TabStripRatio = 0.5;
			ZoomFactor = 1f;
			ScrollBarMaxAlign = true;
			BackColor = SystemColors.Control;
			view = new SpreadView(this);
			vScroll.Visible = false;
			hScroll.Visible = false;
			vScroll.Scroll += (s, e) => SetTopRow(e.NewValue);
			hScroll.Scroll += (s, e) => SetLeftColumn(e.NewValue);
			Controls.Add(vScroll);
			Controls.Add(hScroll);
			HorizontalScrollBar = new SpreadScrollBar(hScroll);
			VerticalScrollBar = new SpreadScrollBar(vScroll);
		}

		private readonly SpreadView view;

		// Sheets

		public SheetViewCollection Sheets { get; private set; }
		public NamedStyleCollection NamedStyles { get; private set; }

		public SheetView ActiveSheet
		{
			get { return Sheets.Count == 0 ? null : Sheets[Math.Min(activeSheetIndex, Sheets.Count - 1)]; }
			set
			{
				int i = Sheets.IndexOf(value);
				if (i >= 0)
					ActiveSheetIndex = i;
			}
		}

		public int ActiveSheetIndex
		{
			get { return activeSheetIndex; }
			set
			{
				activeSheetIndex = value;
				topRow = leftColumn = 0;
				layout = null;
				Invalidate();
			}
		}

		internal void SheetChanged(SheetView sheet)
		{
			if (initDepth == 0)
				Invalidate();
		}

		// Designer settings kept as set

		public ScrollBarPolicy HorizontalScrollBarPolicy { get; set; }
		public ScrollBarPolicy VerticalScrollBarPolicy { get; set; }
		public int VerticalScrollBarWidth { get; set; }
		public int HorizontalScrollBarHeight { get; set; }
		public SplitBoxPolicy RowSplitBoxPolicy { get; set; }
		public SplitBoxPolicy ColumnSplitBoxPolicy { get; set; }
		public TabStripPolicy TabStripPolicy { get; set; }
		public double TabStripRatio { get; set; }
		public TabStrip TabStrip { get; set; }
		public SelectionBlockOptions SelectionBlockOptions { get; set; }
		public BorderStyle BorderStyle { get; set; }
		public BorderCollapse BorderCollapse { get; set; }
		public bool AllowUserZoom { get; set; }
		public bool AllowUserFormulas { get; set; }
		public bool AllowCellOverflow { get; set; }
		public bool AllowDragDrop { get; set; }
		public bool AllowColumnMove { get; set; }
		public bool AllowRowMove { get; set; }
		public bool AutoClipboard { get; set; }
		internal bool ShowActiveCellFrame { get { return Focused; } }
		public bool RetainSelectionBlock { get; set; }
		public bool EditModePermanent { get; set; }
		public bool EnableCrossSheetReference { get; set; }
		public bool ScrollBarShowMax { get; set; }
		public bool ScrollBarMaxAlign { get; set; }
		public bool MoveActiveOnFocus { get; set; }
		public ScrollBarTrackPolicy ScrollBarTrackPolicy { get; set; }
		public ScrollTipPolicy ScrollTipPolicy { get; set; }
		public ButtonDrawModes ButtonDrawMode { get; set; }
		public TipAppearance TextTipAppearance { get; set; }
		public TextTipPolicy TextTipPolicy { get; set; }
		public IFocusIndicatorRenderer FocusRenderer { get; set; }
		public FpScrollBarButtonCollection ScrollBarButtons { get; private set; }
		public SpreadScrollBar HorizontalScrollBar { get; private set; }
		public SpreadScrollBar VerticalScrollBar { get; private set; }
		public VisualStyles VisualStyles { get; set; }
		public float ZoomFactor { get; set; }
		public string About { get; set; }
		public int HorizontalScrollBarSmallChange { get; set; }
		public SpreadSkin Skin { get; set; }
		public bool CellNoteIndicatorVisible { get; set; }
		public ClipboardOptions ClipboardOptions { get; set; }

		/// <summary>Whether the active cell is being edited; setting it starts or ends the edit.</summary>
		public bool EditMode
		{
			get { return editor != null; }
			set
			{
				SheetView sheet = ActiveSheet;
				if (value && editor == null && sheet != null)
					StartEdit(sheet.ActiveRowIndex, sheet.ActiveColumnIndex, null);
				else if (!value && editor != null)
					EndEdit(true);
			}
		}

		public void SetCursor(CursorType type, Cursor cursor)
		{
			cursors[type] = cursor;
			if (type == CursorType.Normal)
				Cursor = cursor;
		}

		public Cursor GetCursor(CursorType type)
		{
			Cursor c;
			return cursors.TryGetValue(type, out c) ? c : Cursors.Default;
		}

		public void SetPrintInfo(PrintInfo printInfo, int sheetIndex)
		{
			if (sheetIndex >= 0 && sheetIndex < Sheets.Count)
				Sheets[sheetIndex].PrintInfo = printInfo;
		}

		public void SetPrintInfo(PrintInfo printInfo, PrintType printType)
		{
			if (ActiveSheet != null)
			{
				printInfo.PrintType = printType;
				ActiveSheet.PrintInfo = printInfo;
			}
		}

		// Events

		public event CellClickEventHandler CellClick;
		public event CellClickEventHandler CellDoubleClick;
		public event EnterCellEventHandler EnterCell;
		public event LeaveCellEventHandler LeaveCell;
		public event SelectionChangedEventHandler SelectionChanged;
#pragma warning disable CS0067 // Raised by user actions this stand-in does not offer (column resizing, outline buttons).
		public event EditorNotifyEventHandler EditChange;
		public event EventHandler EditModeOn;
		public event EditorNotifyEventHandler ComboSelChange;
		public event EditorNotifyEventHandler ComboCloseUp;
		public event ChangeEventHandler Change;
		public event ColumnWidthChangedEventHandler ColumnWidthChanged;
		public event ColumnWidthChangingEventHandler ColumnWidthChanging;
		public event TopChangeEventHandler TopChange;
		public event LeftChangeEventHandler LeftChange;
		public event TextTipFetchEventHandler TextTipFetch;
		public event RangeGroupStateChangedEventHandler RangeGroupStateChanged;
		public event DragMoveEventHandler ColumnDragMove;
		public event DragMoveCompletedEventHandler ColumnDragMoveCompleted;
		public event DragDropBlockCompletedEventHandler DragDropBlockCompleted;
		public event AutoSortingColumnEventHandler AutoSortingColumn;
#pragma warning restore CS0067

		internal void ActiveCellMoved(SheetView sheet, int oldRow, int oldColumn, int row, int column)
		{
			if (sheet != ActiveSheet)
				return;
			if (LeaveCell != null)
				LeaveCell(this, new LeaveCellEventArgs(view, oldRow, oldColumn, row, column));
			if (EnterCell != null)
				EnterCell(this, new EnterCellEventArgs(view, row, column));
		}

		// Viewports

		public void SetViewportTopRow(int rowViewportIndex, int row) { SetTopRow(row); }
		public void SetViewportTopRow(int sheetIndex, int rowViewportIndex, int row) { SetTopRow(row); }
		public void SetViewportLeftColumn(int sheetIndex, int columnViewportIndex, int column) { SetLeftColumn(column); }
		public int GetViewportLeftColumn(int columnViewportIndex) { return leftColumn; }
		/// <summary>The last column shown from the left column at the control's size (also before the control is painted).</summary>
		public int GetViewportRightColumn(int columnViewportIndex)
		{
			return ActiveSheet == null || Width <= 0 ? leftColumn : Math.Max(leftColumn, SheetPainter.Paint(null, GridArea(), ActiveSheet, topRow, leftColumn, false, false).LastColumn);
		}
		/// <summary>
		/// The body is empty here because this stub has only one viewport, whereas Spread makes the
		/// given viewport the active one.
		/// </summary>
		public void SetActiveViewport(int sheetIndex, int rowViewportIndex, int columnViewportIndex) { }
		/// <summary>
		/// The position argument is ignored and the column simply becomes the left column, whereas
		/// Spread places the column according to the HorizontalPosition.
		/// </summary>
		public void ShowColumn(int columnViewportIndex, int column, HorizontalPosition position) { SetLeftColumn(column); }
		public void ShowActiveCell(VerticalPosition vertical, HorizontalPosition horizontal)
		{
			SheetView s = ActiveSheet;
			if (s != null)
			{
				// The vertical argument is ignored and the active row always becomes the top row,
				// whereas Spread places the row according to the VerticalPosition.
				SetTopRow(s.ActiveRowIndex);
				// Right: the active column ends at the right edge, so the columns before it that fit stay in view.
				int left = s.ActiveColumnIndex;
				while (horizontal == HorizontalPosition.Right && left > s.FrozenColumnCount && ShowsWhole(s, left - 1, s.ActiveColumnIndex))
					left--;
				// The scroll bar's maximum aligns the last column with the right edge (ScrollBarMaxAlign, on by default): where the last column
				// leaves room, the columns before the active one are shown rather than an empty area.
				while (ScrollBarMaxAlign && left > s.FrozenColumnCount && ShowsWhole(s, left - 1, s.ColumnCount - 1))
					left--;
				SetLeftColumn(left);
			}
		}

		/// <summary>Whether the column is shown whole when the sheet is laid out from fromColumn.</summary>
		private bool ShowsWhole(SheetView sheet, int fromColumn, int column)
		{
			Rectangle area = GridArea();
			Band band = SheetPainter.Paint(null, area, sheet, topRow, fromColumn, false, false).Columns.Find(b => b.Index == column);
			return band != null && band.Start + band.Size <= area.Right;
		}

		private void SetTopRow(int row)
		{
			SheetView s = ActiveSheet;
			int max = s == null ? 0 : Math.Max(0, s.RowCount - 1);
			row = Math.Max(0, Math.Min(row, max));
			if (row == topRow)
				return;
			EndEdit(true);
			int old = topRow;
			topRow = row;
			if (TopChange != null)
				TopChange(this, new TopChangeEventArgs(old, row));
			Invalidate();
		}

		private void SetLeftColumn(int column)
		{
			SheetView s = ActiveSheet;
			int max = s == null ? 0 : Math.Max(0, s.ColumnCount - 1);
			column = Math.Max(0, Math.Min(column, max));
			if (column == leftColumn)
				return;
			EndEdit(true);
			int old = leftColumn;
			leftColumn = column;
			if (LeftChange != null)
				LeftChange(this, new LeftChangeEventArgs(old, column));
			Invalidate();
		}

		/// <summary>The cell under a point of the control (row -1 / column -1 over the headers).</summary>
		public CellRange GetCellFromPixel(int rowViewportIndex, int columnViewportIndex, int x, int y)
		{
			HitInfo hit = HitTest(x, y);
			if (!hit.Inside)
				return new CellRange(-1, -1, 1, 1);
			if (hit.ColumnHeader)
				return new CellRange(-1, hit.Column, 1, 1);
			if (hit.RowHeader)
				return new CellRange(hit.Row, -1, 1, 1);
			return new CellRange(hit.Row, hit.Column, 1, 1);
		}

		/// <summary>The rectangle a cell takes on the control, or an empty one when it is not shown.</summary>
		public Rectangle GetCellRectangle(int rowViewportIndex, int columnViewportIndex, int row, int column)
		{
			EnsureLayout();
			if (layout == null)
				return Rectangle.Empty;
			Band r = layout.Rows.Find(b => b.Index == row);
			Band c = layout.Columns.Find(b => b.Index == column);
			if (r == null || c == null)
				return Rectangle.Empty;
			return new Rectangle(c.Start, r.Start, c.Size, r.Size);
		}

		/// <summary>Finds the first cell from (startRow, startColumn) to (endRow, endColumn) whose text holds the search text; foundRow/foundColumn are -1 when none.</summary>
		public SearchFoundFlags Search(int sheetIndex, string searchString, bool matchCase, bool exactMatch, bool useWildCards, bool searchNotes, bool searchCells,
			bool searchColumnHeaders, bool searchRowHeaders, bool searchTags, int startRow, int startColumn, int endRow, int endColumn, ref int foundRow, ref int foundColumn)
		{
			// This stub searches only the cells' text. It ignores useWildCards, searchNotes,
			// searchCells, both header flags and searchTags, and on a match it always returns
			// CellText, whereas Spread applies these options and reports where the match was
			// found.
			SheetView s = Sheets[sheetIndex];
			searchString = searchString ?? string.Empty;
			int lastRow = endRow < 0 || endRow >= s.RowCount ? s.RowCount - 1 : endRow;
			int lastColumn = endColumn < 0 || endColumn >= s.ColumnCount ? s.ColumnCount - 1 : endColumn;
			for (int r = Math.Max(0, startRow); r <= lastRow; r++)
				for (int c = r == startRow ? Math.Max(0, startColumn) : 0; c <= lastColumn; c++)
				{
					string text = s.Cells[r, c].Text;
					bool hit = exactMatch
						? string.Equals(text, searchString, matchCase ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase)
						: text.IndexOf(searchString, matchCase ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase) >= 0;
					if (hit)
					{
						foundRow = r;
						foundColumn = c;
						return SearchFoundFlags.CellText;
					}
				}
			foundRow = foundColumn = -1;
			return SearchFoundFlags.None;
		}

		public void CancelCellEditing() { EndEdit(false); }

		// Editing: a text box (or an FpCombo for combo box cells) over the cell.

		private Control editor;
		private int editRow, editColumn;
		private bool ending;

		private bool CanEdit(SheetView sheet, int row, int column)
		{
			if (sheet == null || row < 0 || column < 0 || row >= sheet.RowCount || column >= sheet.ColumnCount)
				return false;
			if (sheet.OperationMode != OperationMode.Normal)
				return false;
			ICellType type; IBorder border; bool locked;
			sheet.data.Resolve(row, column, out type, out border, out locked);
			if (locked && sheet.Protect)
				return false;
			BaseCellType b = type as BaseCellType;
			return !(b is ButtonCellType || b is ImageCellType || b is CheckBoxCellType || b is MultiOptionCellType) && (b == null || (!b.ReadOnly && !b.Static));
		}

		private void StartEdit(int row, int column, string initialText)
		{
			SheetView sheet = ActiveSheet;
			if (editor != null || !CanEdit(sheet, row, column))
				return;
			Rectangle rect = GetCellRectangle(0, 0, row, column);
			if (rect.IsEmpty)
				return;
			ICellType type; IBorder border; bool locked;
			Appearance a = sheet.data.Resolve(row, column, out type, out border, out locked);
			Cell cell = sheet.Cells[row, column];
			ComboBoxCellType comboType = type as ComboBoxCellType;
			if (comboType != null)
			{
				FpCombo combo = new FpCombo();
				combo.DropDownStyle = comboType.Editable ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
				combo.Items.AddRange(comboType.Items ?? new string[0]);
				combo.Text = cell.Text;
				int i = combo.Items.IndexOf(cell.Text);
				if (i >= 0)
					combo.SelectedIndex = i;
				combo.SelectedIndexChanged += (s, e) =>
				{
					if (ComboSelChange != null)
						ComboSelChange(this, new EditorNotifyEventArgs(view, combo, editRow, editColumn));
				};
				combo.DropDownClosed += (s, e) =>
				{
					if (ComboCloseUp != null)
						ComboCloseUp(this, new EditorNotifyEventArgs(view, combo, editRow, editColumn));
				};
				editor = combo;
			}
			else
			{
				TextBox box = new TextBox();
				box.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				box.Text = initialText ?? cell.Text;
				box.TextChanged += (s, e) =>
				{
					if (EditChange != null)
						EditChange(this, new EditorNotifyEventArgs(view, box, editRow, editColumn));
				};
				editor = box;
			}
			editRow = row;
			editColumn = column;
			if (a.Font != null)
				editor.Font = a.Font;
			editor.Bounds = rect;
			editor.KeyDown += (s, e) =>
			{
				if (e.KeyCode == Keys.Enter) { EndEdit(true); e.Handled = true; }
				else if (e.KeyCode == Keys.Escape) { EndEdit(false); e.Handled = true; }
			};
			editor.LostFocus += (s, e) => EndEdit(true);
			Controls.Add(editor);
			editor.Focus();
			TextBox tb = editor as TextBox;
			if (tb != null)
				tb.SelectionStart = tb.Text.Length;
			if (EditModeOn != null)
				EditModeOn(this, EventArgs.Empty);
		}

		private void EndEdit(bool commit)
		{
			if (editor == null || ending)
				return;
			ending = true;
			Control ed = editor;
			SheetView sheet = ActiveSheet;
			try
			{
				if (commit && sheet != null)
				{
					Cell cell = sheet.Cells[editRow, editColumn];
					FpCombo combo = ed as FpCombo;
					ComboBoxCellType comboType = cell.EffectiveCellType as ComboBoxCellType;
					string text = ed.Text;
					if (combo != null && comboType != null && comboType.EditorValue == EditorValue.Index)
						cell.Value = combo.SelectedIndex;
					else if (combo != null && comboType != null && comboType.EditorValue == EditorValue.ItemData && comboType.ItemData != null && combo.SelectedIndex >= 0 && combo.SelectedIndex < comboType.ItemData.Length)
						cell.Value = comboType.ItemData[combo.SelectedIndex];
					else if (text != cell.Text)
						cell.Text = text;
					if (Change != null)
						Change(this, new ChangeEventArgs(view, editRow, editColumn));
					sheet.RaiseCellChanged(editRow, editColumn);
				}
				editor = null;
				Controls.Remove(ed);
				ed.Dispose();
				Focus();
			}
			finally
			{
				ending = false;
			}
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			SheetView sheet = ActiveSheet;
			if (!e.Handled && editor == null && sheet != null && !char.IsControl(e.KeyChar) && CanEdit(sheet, sheet.ActiveRowIndex, sheet.ActiveColumnIndex)
				&& !(sheet.Cells[sheet.ActiveRowIndex, sheet.ActiveColumnIndex].EffectiveCellType is ComboBoxCellType))
			{
				StartEdit(sheet.ActiveRowIndex, sheet.ActiveColumnIndex, e.KeyChar.ToString());
				e.Handled = true;
			}
		}

		// ISupportInitialize

		public void BeginInit() { initDepth++; }
		public void EndInit()
		{
			if (initDepth > 0)
				initDepth--;
			Invalidate();
		}

		// Painting

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			SheetView sheet = ActiveSheet;
			Rectangle area = GridArea();
			using (Brush b = new SolidBrush(sheet != null ? sheet.GrayAreaBackColor : BackColor))
				e.Graphics.FillRectangle(b, area);
			if (sheet == null)
				return;
			layout = SheetPainter.Paint(e.Graphics, area, sheet, topRow, leftColumn, false, true);
			UpdateScrollBars(sheet);
			if (BorderStyle != BorderStyle.None)
				ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
		}

		private Rectangle GridArea()
		{
			Rectangle r = ClientRectangle;
			if (vScroll.Visible) r.Width -= vScroll.Width;
			if (hScroll.Visible) r.Height -= hScroll.Height;
			return r;
		}

		private void EnsureLayout()
		{
			if (layout == null && ActiveSheet != null && Width > 0 && Height > 0)
				using (Bitmap bmp = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
				using (Graphics g = Graphics.FromImage(bmp))
					layout = SheetPainter.Paint(g, GridArea(), ActiveSheet, topRow, leftColumn, false, true);
		}

		private void UpdateScrollBars(SheetView sheet)
		{
			bool needV = VerticalScrollBarPolicy == ScrollBarPolicy.Always
				|| (VerticalScrollBarPolicy == ScrollBarPolicy.AsNeeded && (topRow > 0 || layout.LastRow < sheet.RowCount - 1 || layout.RowsCut));
			bool needH = HorizontalScrollBarPolicy == ScrollBarPolicy.Always
				|| (HorizontalScrollBarPolicy == ScrollBarPolicy.AsNeeded && (leftColumn > 0 || layout.LastColumn < sheet.ColumnCount - 1 || layout.ColumnsCut));
			vScroll.SetBounds(Width - VerticalScrollBarWidth, 0, VerticalScrollBarWidth, Height - (needH ? HorizontalScrollBarHeight : 0));
			hScroll.SetBounds(0, Height - HorizontalScrollBarHeight, Width - (needV ? VerticalScrollBarWidth : 0), HorizontalScrollBarHeight);
			vScroll.Maximum = Math.Max(0, sheet.RowCount - 1);
			vScroll.LargeChange = Math.Max(1, layout.LastRow - topRow);
			vScroll.Value = Math.Min(topRow, vScroll.Maximum);
			hScroll.Maximum = Math.Max(0, sheet.ColumnCount - 1);
			hScroll.LargeChange = Math.Max(1, layout.LastColumn - leftColumn);
			hScroll.Value = Math.Min(leftColumn, hScroll.Maximum);
			if (vScroll.Visible != needV || hScroll.Visible != needH)
			{
				vScroll.Visible = needV;
				hScroll.Visible = needH;
				Invalidate();
			}
		}

		// Mouse and keys

		internal struct HitInfo
		{
			public int Row;
			public int Column;
			public bool ColumnHeader;
			public bool RowHeader;
			public bool Inside;
		}

		private HitInfo HitTest(int x, int y)
		{
			EnsureLayout();
			HitInfo hit = new HitInfo { Row = -1, Column = -1 };
			if (layout == null)
				return hit;
			Band c = layout.Columns.Find(b => x >= b.Start && x < b.Start + b.Size);
			Band r = layout.Rows.Find(b => y >= b.Start && y < b.Start + b.Size);
			Band hc = layout.HeaderRows.Find(b => y >= b.Start && y < b.Start + b.Size);
			Band rc = layout.HeaderColumns.Find(b => x >= b.Start && x < b.Start + b.Size);
			if (hc != null && c != null)
			{
				hit.ColumnHeader = true;
				hit.Row = hc.Index;
				hit.Column = c.Index;
				hit.Inside = true;
			}
			else if (rc != null && r != null)
			{
				hit.RowHeader = true;
				hit.Row = r.Index;
				hit.Column = rc.Index;
				hit.Inside = true;
			}
			else if (r != null && c != null)
			{
				hit.Row = r.Index;
				hit.Column = c.Index;
				hit.Inside = true;
				int ar, ac;
				if (ActiveSheet.data.FindSpanAnchor(hit.Row, hit.Column, out ar, out ac))
				{
					hit.Row = ar;
					hit.Column = ac;
				}
			}
			return hit;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			EndEdit(true);
			Focus();
			SheetView sheet = ActiveSheet;
			if (sheet == null)
				return;
			HitInfo hit = HitTest(e.X, e.Y);
			if (!hit.Inside)
				return;
			CellClickEventArgs args = new CellClickEventArgs(view, hit.Row, hit.Column, e.X, e.Y, e.Button, hit.ColumnHeader, hit.RowHeader);
			if (CellClick != null)
				CellClick(this, args);
			if (args.Cancel)
				return;
			if (hit.ColumnHeader || hit.RowHeader)
			{
				if (hit.RowHeader && sheet.OperationMode != OperationMode.ReadOnly)
					SelectBlock(sheet, new CellRange(hit.Row, -1, 1, -1), hit.Row, 0);
				else if (hit.ColumnHeader && (SelectionBlockOptions & SelectionBlockOptions.Columns) != 0 && sheet.OperationMode != OperationMode.ReadOnly)
					SelectBlock(sheet, new CellRange(-1, hit.Column, -1, 1), 0, hit.Column);
				return;
			}
			if (sheet.OperationMode == OperationMode.ReadOnly)
			{
				sheet.SetActiveCell(hit.Row, hit.Column, false);
			}
			else if (sheet.OperationMode == OperationMode.RowMode || sheet.OperationMode == OperationMode.SingleSelect
				|| sheet.OperationMode == OperationMode.MultiSelect || sheet.OperationMode == OperationMode.ExtendedSelect || sheet.SelectionUnit == SelectionUnit.Row)
			{
				SelectBlock(sheet, new CellRange(hit.Row, -1, 1, -1), hit.Row, hit.Column);
			}
			else
			{
				SelectBlock(sheet, new CellRange(hit.Row, hit.Column, 1, 1), hit.Row, hit.Column);
			}
			ICellType type; IBorder border; bool locked;
			sheet.data.Resolve(hit.Row, hit.Column, out type, out border, out locked);
			if (type is CheckBoxCellType && e.Button == MouseButtons.Left && !locked && sheet.OperationMode != OperationMode.ReadOnly)
			{
				object v = sheet.Cells[hit.Row, hit.Column].Value;
				sheet.Cells[hit.Row, hit.Column].Value = !(v is bool && (bool)v);
				if (Change != null)
					Change(this, new ChangeEventArgs(view, hit.Row, hit.Column));
			}
		}

		private void SelectBlock(SheetView sheet, CellRange range, int row, int column)
		{
			bool extend = (ModifierKeys & Keys.Control) != 0 && sheet.SelectionPolicy == SelectionPolicy.MultiRange;
			sheet.SetActiveCell(row, column, !extend);
			sheet.AddSelection(range.Row, range.Column, range.RowCount, range.ColumnCount);
			if (SelectionChanged != null)
				SelectionChanged(this, new SelectionChangedEventArgs(view, range));
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			HitInfo hit = HitTest(e.X, e.Y);
			if (!hit.Inside)
				return;
			CellClickEventArgs args = new CellClickEventArgs(view, hit.Row, hit.Column, e.X, e.Y, e.Button, hit.ColumnHeader, hit.RowHeader);
			if (CellDoubleClick != null)
				CellDoubleClick(this, args);
			if (!args.Cancel && !hit.ColumnHeader && !hit.RowHeader && e.Button == MouseButtons.Left)
				StartEdit(hit.Row, hit.Column, null);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (TextTipPolicy == TextTipPolicy.Off && TextTipFetch == null)
				return;
			HitInfo hit = HitTest(e.X, e.Y);
			string text = null;
			if (hit.Inside && ActiveSheet != null)
			{
				TextTipFetchEventArgs args = new TextTipFetchEventArgs(view, hit.Row, hit.Column, hit.ColumnHeader, hit.RowHeader);
				if (!hit.ColumnHeader && !hit.RowHeader)
				{
					args.TipText = ActiveSheet.Cells[hit.Row, hit.Column].TextTip ?? ActiveSheet.Cells[hit.Row, hit.Column].Note;
					args.ShowTip = !string.IsNullOrEmpty(args.TipText);
				}
				if (TextTipFetch != null)
					TextTipFetch(this, args);
				if (args.ShowTip)
					text = args.TipText;
			}
			if (text != lastTip)
			{
				lastTip = text;
				tip.SetToolTip(this, text ?? string.Empty);
			}
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			if (VerticalScrollBarPolicy != ScrollBarPolicy.Never)
				SetTopRow(topRow - Math.Sign(e.Delta) * 3);
		}

		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right: return true;
			}
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			SheetView sheet = ActiveSheet;
			if (sheet == null || e.Handled || sheet.RowCount == 0 || sheet.ColumnCount == 0)
				return;
			int r = sheet.ActiveRowIndex, c = sheet.ActiveColumnIndex;
			switch (e.KeyCode)
			{
				case Keys.Up: r--; break;
				case Keys.Down: r++; break;
				case Keys.Left: c--; break;
				case Keys.Right: c++; break;
				case Keys.PageUp: r -= 10; break;
				case Keys.PageDown: r += 10; break;
				case Keys.F2: StartEdit(r, c, null); e.Handled = true; return;
				default: return;
			}
			r = Math.Max(0, Math.Min(r, sheet.RowCount - 1));
			c = Math.Max(0, Math.Min(c, sheet.ColumnCount - 1));
			sheet.SetActiveCell(r, c, true);
			if (r < topRow) SetTopRow(r);
			else if (layout != null && r > layout.LastRow) SetTopRow(topRow + (r - layout.LastRow));
			e.Handled = true;
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			layout = null;
			Invalidate();
		}
	}

	/// <summary>A colour scheme for a spread.</summary>
	public class SpreadSkin
	{
		public string Name { get; set; }
	}

	public static class DefaultSpreadSkins
	{
		public static readonly SpreadSkin Classic = new SpreadSkin { Name = "Classic" };
	}

	public enum TextTipPolicy { Off, Fixed, Floating }

	/// <summary>A spread's scroll bar as the code positions it.</summary>
	public class SpreadScrollBar
	{
		private readonly ScrollBar bar;
		internal SpreadScrollBar(ScrollBar bar) { this.bar = bar; }
		public int Top { get { return bar.Top; } set { bar.Top = value; } }
		public string Name { get { return bar.Name; } set { bar.Name = value; } }
		public int TabIndex { get { return bar.TabIndex; } set { bar.TabIndex = value; } }
		public ContextMenu ContextMenu { get { return bar.ContextMenu ?? (bar.ContextMenu = new ContextMenu()); } set { bar.ContextMenu = value; } }
		public FpScrollBarButtonCollection Buttons { get; set; } = new FpScrollBarButtonCollection();
		public bool Visible { get { return bar.Visible; } }
		public IScrollBarRenderer Renderer { get; set; }
		/// <summary>The scroll bar's own Scroll event (NewValue is the first row or column shown).</summary>
		public event ScrollEventHandler Scroll { add { bar.Scroll += value; } remove { bar.Scroll -= value; } }
		/// <summary>Raised for the extra buttons of the bar; the stand-in shows none, so it is not raised.</summary>
		public event FpScrollBarButtonClickEventHandler ButtonClick { add { } remove { } }
	}
}
