// Stand-in for FarPoint Spread for WinForms (not available here): only the members this suite calls.
// FarPoint.Win.Spread: enums the designers and code set.
namespace FarPoint.Win.Spread
{
	public enum CellHorizontalAlignment { General, Left, Center, Right, Far, Distributed, Justify }
	public enum CellVerticalAlignment { General, Top, Center, Bottom, Distributed, Justify }
	public enum GridLineType { None, Flat, FlatSolid, FlatVertical, Lowered, Raised }
	public enum ScrollBarPolicy { AsNeeded, Always, Never }
	public enum SplitBoxPolicy { AsNeeded, Always, Never, Auto, Single }
	public enum OperationMode { Normal, ReadOnly, RowMode, SingleSelect, MultiSelect, ExtendedSelect }
	public enum CursorType { Normal, Mouse }
	public enum SelectionBlockOptions { None = 0, Cells = 1, Rows = 2, Columns = 4 }
	public enum HorizontalPosition { Left, Center, Right, Nearest }
	public enum VerticalPosition { Top, Center, Bottom, Nearest }
	public enum BorderCollapse { Default, Collapse, Separate, Square }
	public enum HeaderAutoText { Blank, Numbers, Letters }
	public enum TabStripPolicy { AsNeeded, Always, Never }
	public enum SelectionStyles { None, SelectionColors, SelectionRange, Both }
	public enum PrintHeader { Show, Hide, AllPages, Always, Never }
	public enum PrintOrientation { Auto, Portrait, Landscape }
	public enum PrintPageOrder { Auto, DownThenOver, OverThenDown, ByColumn }
	public enum PrintType { All, CellRange, CurrentPage }
	public enum ScrollBarTrackPolicy { Off, Horizontal, Vertical, Both }
	public enum ScrollTipPolicy { Off, Horizontal, Vertical, Both, Always }
	public enum ScrollBarButtons { None = 0, LeftOfHorizontal = 1, ShowSmallIncrement = 2, ShowLargeIncrement = 4 }
	[System.Flags]
	public enum SearchFoundFlags { None = 0, CellText = 1 }
	public enum PdfWriteMode { PdfWriteSpeed }
	public enum ClipboardOptions { NoHeaders, AllHeaders }
	public enum ClipboardCopyOptions { All }
	public enum ChangeType { SmallDecrement, SmallIncrement, LargeDecrement, LargeIncrement, ThumbTrack }
	public enum ButtonDrawModes { Always = 0, CurrentCell = 1, PaintButton = 8 }
}
