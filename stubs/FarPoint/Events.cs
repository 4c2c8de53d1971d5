// Stand-in for FarPoint Spread for WinForms (not available here): only the members this suite calls.
// FarPoint.Win.Spread: event arguments and handlers of the spread.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
	/// <summary>The view of a sheet inside a spread, as events hand it out.</summary>
	public class SpreadView
	{
		private readonly FpSpread owner;
		internal SpreadView(FpSpread owner) { this.owner = owner; }
		public SheetViewCollection Sheets { get { return owner.Sheets; } }
		public bool EditMode { get { return owner.EditMode; } set { owner.EditMode = value; } }
	}

	public class CellClickEventArgs : EventArgs
	{
		public CellClickEventArgs(SpreadView view, int row, int column, int x, int y, MouseButtons button, bool columnHeader, bool rowHeader)
		{
			View = view; Row = row; Column = column; X = x; Y = y; Button = button; ColumnHeader = columnHeader; RowHeader = rowHeader;
		}
		public SpreadView View { get; private set; }
		public int Row { get; private set; }
		public int Column { get; private set; }
		public int X { get; private set; }
		public int Y { get; private set; }
		public MouseButtons Button { get; private set; }
		public bool ColumnHeader { get; private set; }
		public bool RowHeader { get; private set; }
		public bool Cancel { get; set; }
	}
	public delegate void CellClickEventHandler(object sender, CellClickEventArgs e);

	public class EnterCellEventArgs : EventArgs
	{
		public EnterCellEventArgs(SpreadView view, int row, int column) { View = view; Row = row; Column = column; }
		public SpreadView View { get; private set; }
		public int Row { get; private set; }
		public int Column { get; private set; }
	}
	public delegate void EnterCellEventHandler(object sender, EnterCellEventArgs e);

	public class LeaveCellEventArgs : EventArgs
	{
		public LeaveCellEventArgs(SpreadView view, int row, int column, int newRow, int newColumn)
		{
			View = view; Row = row; Column = column; NewRow = newRow; NewColumn = newColumn;
		}
		public SpreadView View { get; private set; }
		public int Row { get; private set; }
		public int Column { get; private set; }
		public int NewRow { get; private set; }
		public int NewColumn { get; private set; }
	}
	public delegate void LeaveCellEventHandler(object sender, LeaveCellEventArgs e);

	public class SelectionChangedEventArgs : EventArgs
	{
		public SelectionChangedEventArgs(SpreadView view, CellRange range) { View = view; Range = range; }
		public SpreadView View { get; private set; }
		public CellRange Range { get; private set; }
	}
	public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

	public class EditorNotifyEventArgs : EventArgs
	{
		public EditorNotifyEventArgs(SpreadView view, Control editingControl, int row, int column)
		{
			View = view; EditingControl = editingControl; Row = row; Column = column;
		}
		public SpreadView View { get; private set; }
		public Control EditingControl { get; private set; }
		public int Row { get; private set; }
		public int Column { get; private set; }
	}
	public delegate void EditorNotifyEventHandler(object sender, EditorNotifyEventArgs e);

	public class SheetViewEventArgs : EventArgs
	{
		public SheetViewEventArgs(SheetView view, int row, int column) { View = view; Row = row; Column = column; }
		public SheetView View { get; private set; }
		public int Row { get; private set; }
		public int Column { get; private set; }
	}
	public delegate void SheetViewEventHandler(object sender, SheetViewEventArgs e);

	public class ChangeEventArgs : EventArgs
	{
		public ChangeEventArgs(SpreadView view, int row, int column) { View = view; Row = row; Column = column; }
		public SpreadView View { get; private set; }
		public int Row { get; private set; }
		public int Column { get; private set; }
	}
	public delegate void ChangeEventHandler(object sender, ChangeEventArgs e);

	/// <summary>
	/// Nothing sets ColumnList in this stub, so it is always null, whereas in Spread it lists the
	/// columns whose width changed.
	/// </summary>
	public class ColumnWidthChangedEventArgs : EventArgs
	{
		public List<ColumnWidthChangeExtents> ColumnList { get; private set; }
	}
	public delegate void ColumnWidthChangedEventHandler(object sender, ColumnWidthChangedEventArgs e);

	public class ColumnWidthChangingEventArgs : EventArgs
	{
	}
	public delegate void ColumnWidthChangingEventHandler(object sender, ColumnWidthChangingEventArgs e);

	public class ColumnWidthChangeExtents
	{
		public int FirstColumn { get; private set; }
	}

	public class TopChangeEventArgs : EventArgs
	{
		public TopChangeEventArgs(int oldTop, int newTop) { OldTop = oldTop; NewTop = newTop; }
		public int OldTop { get; private set; }
		public int NewTop { get; private set; }
	}
	public delegate void TopChangeEventHandler(object sender, TopChangeEventArgs e);

	public class LeftChangeEventArgs : EventArgs
	{
		public LeftChangeEventArgs(int oldLeft, int newLeft) { OldLeft = oldLeft; NewLeft = newLeft; }
		public int OldLeft { get; private set; }
		public int NewLeft { get; private set; }
	}
	public delegate void LeftChangeEventHandler(object sender, LeftChangeEventArgs e);

	public class TextTipFetchEventArgs : EventArgs
	{
		public TextTipFetchEventArgs(SpreadView view, int row, int column, bool columnHeader, bool rowHeader)
		{
			View = view; Row = row; Column = column; ColumnHeader = columnHeader; RowHeader = rowHeader;
		}
		public SpreadView View { get; private set; }
		public int Row { get; private set; }
		public int Column { get; private set; }
		public bool ColumnHeader { get; private set; }
		public bool RowHeader { get; private set; }
		public string TipText { get; set; }
		public bool ShowTip { get; set; }
	}
	public delegate void TextTipFetchEventHandler(object sender, TextTipFetchEventArgs e);

	public class RangeGroupStateChangedEventArgs : EventArgs
	{
		/// <summary>
		/// Nothing sets RangeGroupInfo in this stub, so it is always null, whereas Spread gives the
		/// range group whose expanded or collapsed state changed.
		/// </summary>
		public RangeGroupInfo RangeGroupInfo { get; private set; }
	}
	public delegate void RangeGroupStateChangedEventHandler(object sender, RangeGroupStateChangedEventArgs e);

	public class DragMoveEventArgs : EventArgs
	{
		/// <summary>
		/// Nothing sets Index in this stub, so it is always 0, whereas Spread gives the index of
		/// the column being dragged.
		/// </summary>
		public int Index { get; private set; }
		public bool Cancel { get; set; }
	}
	public delegate void DragMoveEventHandler(object sender, DragMoveEventArgs e);

	public class DragMoveCompletedEventArgs : EventArgs
	{
		/// <summary>
		/// FromIndex and ToIndex are never set in this stub and are always 0, whereas Spread gives
		/// the column's old and new positions.
		/// </summary>
		public int FromIndex { get; private set; }
		public int ToIndex { get; private set; }
	}
	public delegate void DragMoveCompletedEventHandler(object sender, DragMoveCompletedEventArgs e);

	public class DragDropBlockCompletedEventArgs : EventArgs
	{
		/// <summary>
		/// ColumnEnd is never set in this stub and is always 0, whereas Spread gives the last
		/// column of the dropped block.
		/// </summary>
		public int ColumnEnd { get; private set; }
	}
	public delegate void DragDropBlockCompletedEventHandler(object sender, DragDropBlockCompletedEventArgs e);

	public class AutoSortingColumnEventArgs : EventArgs
	{
	}
	public delegate void AutoSortingColumnEventHandler(object sender, AutoSortingColumnEventArgs e);

	/// <summary>A click on an extra button of a spread scroll bar.</summary>
	public class FpScrollBarButtonClickEventArgs : EventArgs
	{
	}
	public delegate void FpScrollBarButtonClickEventHandler(object sender, FpScrollBarButtonClickEventArgs e);

	public class FpScrollBarButton
	{
		public FpScrollBarButton() { Visible = true; }
		public FpScrollBarButton(string name) : this() { Name = name; }
		public string Name { get; set; }
		public bool Visible { get; set; }
		public ChangeType ChangeType { get; set; }
	}

	public class FpScrollBarButtonCollection : List<FpScrollBarButton>
	{
		public FpScrollBarButtonCollection() { }

		/// <summary>Buttons named in a comma-separated list.</summary>
		public FpScrollBarButtonCollection(string names)
		{
			foreach (string n in (names ?? string.Empty).Split(','))
				if (n.Trim().Length > 0)
					Add(new FpScrollBarButton(n.Trim()));
		}

		public static implicit operator FpScrollBarButtonCollection(ScrollBarButtons buttons)
		{
			FpScrollBarButtonCollection c = new FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
			c[0].ChangeType = ChangeType.SmallDecrement;
			c[1].ChangeType = ChangeType.ThumbTrack;
			c[2].ChangeType = ChangeType.SmallIncrement;
			return c;
		}
	}
}
