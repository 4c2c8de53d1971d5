// Stand-in for Infragistics.Win.UltraWinGrid (not available here): only the members this suite calls.
// UltraGrid shows its DataSource in a WinForms DataGridView; rows and cells read back the bound values, and
// clicks, double-clicks, selection and edits raise the grid's events (DoubleClickRow, AfterSelectChange, CellChange...).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinGrid
{
	public enum AutoFitStyle { None, ResizeAllColumns, ExtendLastColumn }
	public enum ViewStyle { SingleBand, MultiBand }
	public enum ScrollBounds { ScrollToLastItem, ScrollToFill }
	public enum ScrollStyle { Default, Deferred, Immediate }
	public enum AllowColMoving { Default, NotAllowed, WithinBand, WithinGroup }
	public enum AllowColSwapping { Default, NotAllowed, WithinBand, WithinGroup }
	public enum AllowGroupMoving { Default, NotAllowed, WithinBand }
	public enum AllowGroupSwapping { Default, NotAllowed, WithinBand }
	public enum AllowColSizing { Default, None, Free, Synchronized }
	public enum AllowAddNew { Default, Yes, No, TabRepeat, FixedAddRowOnTop, FixedAddRowOnBottom }
	public enum AllowRowSummaries { Default, False, True, BasedOnDataType, SingleSummary, SingleSummaryBasedOnDataType }
	public enum HeaderClickAction { Default, Select, SortSingle, SortMulti, ExternalSortSingle, ExternalSortMulti }
	public enum CellClickAction { Default, Edit, RowSelect, CellSelect, EditAndSelectText, ActivateOnly }
	public enum SortIndicator { Default, None, Ascending, Descending, Disabled }
	public enum RowFilterMode { Default, AllRowsInBand, SiblingRowsOnly }
	public enum FormulaRowIndexSource { Default, ListIndex, VisibleIndex, RowIndex, ScrollingRegionRowIndex }
	public enum UpdateMode { OnRowChange, OnCellChange, OnUpdate, OnRowChangeOrLostFocus, OnCellChangeOrLostFocus }
	public enum RowLayoutSizing { Default, None, Horizontal, Vertical, Both }
	public enum CardScrollbars { Default, None, Row, Column, ColumnAndCard }
	public enum CellDisplayStyle { Default, FullEditing, FormattedText, PlainText }
	public enum ColumnStyle { Default, Edit, EditButton, CheckBox, TriStateCheckBox, DropDown, DropDownList, DropDownValidate, Button, DropDownCalendar, Date, DateTime, Time, Double, Integer, Currency, Color, Image, URL, FormattedText }
	public enum ButtonDisplayStyle { Default, OnMouseEnter, Always, OnCellActivate, OnRowActivate }
	public enum SummaryType { Sum, Average, Minimum, Maximum, Count, Formula, Custom }
	public enum SummaryPosition { Left, Center, Right, UseSummaryPositionColumn }
	[Flags] public enum SummaryDisplayAreas { None = 0, Top = 1, TopFixed = 2, Bottom = 4, BottomFixed = 8, InGroupByRows = 16, GroupByRowsFooter = 32, RootRowsFootersOnly = 64, HideDataRowFooters = 128, Default = 256 }
	public enum FilterComparisionOperator { BeginsWith, Equals, NotEquals, LessThan, LessThanOrEqualTo, GreaterThan, GreaterThanOrEqualTo, Like, NotLike, Match, DoesNotMatch, StartsWith, DoesNotStartWith, EndsWith, DoesNotEndWith, Contains, DoesNotContain, Custom }
	public enum FilterLogicalOperator { And, Or }
	public enum UltraGridAction { NextCell, PrevCell, ToggleRowExpansion, AppendRow, SummaryRow, FirstRowInGrid, LastRowInGrid, NextRow, PrevRow, ExitEditMode, EnterEditMode, CommitRow, UndoRow, DeleteRows, ActivateCell, ToggleCellSel }

	/// <summary>Behaviour settings of the grid or of a band: plain values kept as set; the grid reads the ones it can show.</summary>
	public class UltraGridOverride
	{
		public DefaultableBoolean AllowUpdate { get; set; }
		public DefaultableBoolean AllowDelete { get; set; }
		public AllowAddNew AllowAddNew { get; set; }
		public AllowColMoving AllowColMoving { get; set; }
		public AllowColSwapping AllowColSwapping { get; set; }
		public AllowColSizing AllowColSizing { get; set; }
		public AllowGroupMoving AllowGroupMoving { get; set; }
		public AllowGroupSwapping AllowGroupSwapping { get; set; }
		public DefaultableBoolean AllowGroupBy { get; set; }
		public AllowRowSummaries AllowRowSummaries { get; set; }
		public DefaultableBoolean AllowRowFiltering { get; set; }
		public RowLayoutSizing AllowRowLayoutCellSizing { get; set; }
		public RowLayoutSizing AllowRowLayoutLabelSizing { get; set; }
		public DefaultableBoolean CellMultiLine { get; set; }
		public CellClickAction CellClickAction { get; set; }
		public HeaderClickAction HeaderClickAction { get; set; }
		public FormulaRowIndexSource FormulaRowIndexSource { get; set; }
		public RowFilterMode RowFilterMode { get; set; }
		public int MaxSelectedRows { get; set; }
		public int ActiveCellBorderThickness { get; set; }
		public DefaultableBoolean SummaryFooterCaptionVisible { get; set; }
		public Appearance HeaderAppearance { get; set; } = new Appearance();
		public Appearance RowSelectorAppearance { get; set; } = new Appearance();
		public Appearance RowSelectorHeaderAppearance { get; set; } = new Appearance();
		public Appearance ActiveRowAppearance { get; set; } = new Appearance();
		public Appearance SelectedRowAppearance { get; set; } = new Appearance();
	}

	public class ColumnHeader
	{
		internal UltraGridColumn Column;
		private string caption;
		private int visiblePosition = -1;

		public string Caption { get => caption ?? Column?.Key; set { caption = value; Column?.Push(); } }
		public int VisiblePosition { get => visiblePosition; set { visiblePosition = value; Column?.Push(); } }
		public Appearance Appearance { get; set; } = new Appearance();
	}

	public class BandHeader
	{
		public string ToolTipText { get; set; }
		public Appearance Appearance { get; set; } = new Appearance();
		public string Caption { get; set; }
	}

	public class CardSettings
	{
		public CardScrollbars CardScrollbars { get; set; }
	}

	/// <summary>A column of a band, shown as a DataGridView column of the same key.</summary>
	public class UltraGridColumn : IStandInKeyed
	{
		public UltraGridColumn(string key) : this(key, -1, null, 0, false, false) { }
		public UltraGridColumn(string key, int index, object valueList, int sortedIndex, SortIndicator sortIndicator, bool hidden)
			: this(key, index, valueList, sortedIndex, hidden, false) { this.sortIndicator = sortIndicator; }
		private UltraGridColumn(string key, int index, object valueList, int sortedIndex, bool hidden, bool unused)
		{
			Key = key;
			this.hidden = hidden;
			Header = new ColumnHeader { Column = this };
			if (valueList is ValueList list) this.valueList = list;
		}

		internal DataGridViewColumn View;

		public string Key { get; set; }
		public ColumnHeader Header { get; }
		public UltraGridBand Band { get; internal set; }
		public int Index => View?.Index ?? (Band == null ? -1 : Band.Columns.IndexOf(this));
		public string Format { get => format; set { format = value; Push(); } }
		public int MinWidth { get; set; }
		/// <summary>
		/// CellClickAction, CellDisplayStyle, Style, the mask modes and ButtonDisplayStyle are
		/// stored but not shown: the column stays a generated DataGridView column rather than the
		/// check box, calendar, button or masked editor the real grid draws for them.
		/// </summary>
		public CellClickAction CellClickAction { get; set; }
		public AllowRowSummaries AllowRowSummaries { get; set; }
		public CellDisplayStyle CellDisplayStyle { get; set; }
		public string ColumnChooserCaption { get; set; }
		public Appearance CellAppearance { get; set; } = new Appearance();
		public ColumnStyle Style { get; set; }
		public UltraWinMaskedEdit.MaskMode MaskDisplayMode { get; set; }
		public UltraWinMaskedEdit.MaskMode MaskDataMode { get; set; }
		public ButtonDisplayStyle ButtonDisplayStyle { get; set; }
		public EmbeddableEditorBase Editor { get; set; }

		private bool hidden;
		private int width;
		private string format;
		private ValueList valueList;
		private SortIndicator sortIndicator = SortIndicator.None;

		public bool Hidden { get => hidden; set { hidden = value; Push(); } }
		public int Width { get => View != null ? View.Width : width; set { width = value; Push(); } }
		public ValueList ValueList { get => valueList; set { valueList = value; Band?.Grid?.ShowValueLists(); } }

		/// <summary>Sort direction; setting it sorts the grid by this column.</summary>
		public SortIndicator SortIndicator
		{
			get => sortIndicator;
			set
			{
				sortIndicator = value;
				if (value == SortIndicator.Ascending || value == SortIndicator.Descending)
				{
					if (Band != null)
						foreach (UltraGridColumn other in Band.Columns)
							if (other != this) other.sortIndicator = SortIndicator.None;
					Band?.Grid?.SortBy(this);
				}
			}
		}

		internal void SetSortIndicatorField(SortIndicator value) { sortIndicator = value; }

		/// <summary>Puts the column's settings on its DataGridView column.</summary>
		internal void Push()
		{
			if (View == null) return;
			View.Visible = !hidden;
			if (width > 0) View.Width = Math.Max(width, MinWidth > 0 ? MinWidth : 2);
			View.HeaderText = Header.Caption;
			if (!string.IsNullOrEmpty(format)) View.DefaultCellStyle.Format = format;
			int position = Header.VisiblePosition;
			if (position >= 0 && View.DataGridView != null && position < View.DataGridView.Columns.Count) View.DisplayIndex = position;
			// Only the back and fore colours of CellAppearance are applied; fonts, images and
			// alignment are not, as they are in the real grid.
			if (!CellAppearance.BackColor.IsEmpty) View.DefaultCellStyle.BackColor = CellAppearance.BackColor;
			if (!CellAppearance.ForeColor.IsEmpty) View.DefaultCellStyle.ForeColor = CellAppearance.ForeColor;
		}
	}

	public class ColumnsCollection : StandInKeyedList<UltraGridColumn>
	{
		private readonly UltraGridBand band;
		internal ColumnsCollection(UltraGridBand band) { this.band = band; }

		/// <summary>Adds the designer's columns (written as an object array).</summary>
		public void AddRange(object[] columns)
		{
			foreach (object column in columns)
				if (column is UltraGridColumn gridColumn) { items.Add(gridColumn); OnAdded(gridColumn); }
			OnChanged();
		}

		/// <summary>Makes the list exactly these columns (the grid's bound columns, in order).</summary>
		internal void ResetQuietly(List<UltraGridColumn> columns)
		{
			items.Clear();
			foreach (UltraGridColumn column in columns) { items.Add(column); column.Band = band; }
		}

		protected override void OnAdded(UltraGridColumn item) { item.Band = band; }
		protected override void OnChanged() { band.Grid?.SyncColumns(); }
	}

	/// <summary>A filter on one column: a comparison with a value.</summary>
	public class FilterCondition
	{
		public FilterCondition(FilterComparisionOperator comparisionOperator, object compareValue) { ComparisionOperator = comparisionOperator; CompareValue = compareValue; }
		public FilterCondition(UltraGridColumn column, FilterComparisionOperator comparisionOperator, object compareValue) : this(comparisionOperator, compareValue) { Column = column; }

		public UltraGridColumn Column { get; internal set; }
		public FilterComparisionOperator ComparisionOperator { get; set; }
		public object CompareValue { get; set; }

		/// <summary>Whether the value passes this condition (text compared without case, numbers as numbers).</summary>
		public bool MeetsCriteria(object value)
		{
			string text = Convert.ToString(value, CultureInfo.InvariantCulture) ?? string.Empty;
			string other = Convert.ToString(CompareValue, CultureInfo.InvariantCulture) ?? string.Empty;
			int order;
			if (double.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out double a) && double.TryParse(other, NumberStyles.Any, CultureInfo.InvariantCulture, out double b))
				order = a.CompareTo(b);
			else
				order = string.Compare(text, other, StringComparison.OrdinalIgnoreCase);
			switch (ComparisionOperator)
			{
				case FilterComparisionOperator.Equals: return order == 0;
				case FilterComparisionOperator.NotEquals: return order != 0;
				case FilterComparisionOperator.LessThan: return order < 0;
				case FilterComparisionOperator.LessThanOrEqualTo: return order <= 0;
				case FilterComparisionOperator.GreaterThan: return order > 0;
				case FilterComparisionOperator.GreaterThanOrEqualTo: return order >= 0;
				case FilterComparisionOperator.BeginsWith:
				case FilterComparisionOperator.StartsWith: return text.StartsWith(other, StringComparison.OrdinalIgnoreCase);
				case FilterComparisionOperator.DoesNotStartWith: return !text.StartsWith(other, StringComparison.OrdinalIgnoreCase);
				case FilterComparisionOperator.EndsWith: return text.EndsWith(other, StringComparison.OrdinalIgnoreCase);
				case FilterComparisionOperator.DoesNotEndWith: return !text.EndsWith(other, StringComparison.OrdinalIgnoreCase);
				case FilterComparisionOperator.Contains: return text.IndexOf(other, StringComparison.OrdinalIgnoreCase) >= 0;
				case FilterComparisionOperator.DoesNotContain: return text.IndexOf(other, StringComparison.OrdinalIgnoreCase) < 0;
				// Like, NotLike, Match, DoesNotMatch and Custom fall to this default and pass
				// every value, whereas the real grid matches wildcards, a regular expression or a
				// custom test.
				default: return true;
			}
		}
	}

	public class FilterConditionsCollection : IEnumerable<FilterCondition>
	{
		private readonly ColumnFilter filter;
		private readonly List<FilterCondition> conditions = new List<FilterCondition>();
		internal FilterConditionsCollection(ColumnFilter filter) { this.filter = filter; }

		public int Count => conditions.Count;

		public int Add(FilterCondition condition)
		{
			if (condition.Column == null) condition.Column = filter.Column;
			conditions.Add(condition);
			filter.Band?.Grid?.ApplyFilters();
			return conditions.Count - 1;
		}

		public void Clear()
		{
			conditions.Clear();
			filter.Band?.Grid?.ApplyFilters();
		}

		public IEnumerator<FilterCondition> GetEnumerator() => conditions.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => conditions.GetEnumerator();
	}

	public class ColumnFilter
	{
		internal ColumnFilter(UltraGridBand band, UltraGridColumn column) { Band = band; Column = column; FilterConditions = new FilterConditionsCollection(this); }
		internal UltraGridBand Band;
		public UltraGridColumn Column { get; }
		public FilterConditionsCollection FilterConditions { get; }
		public FilterLogicalOperator LogicalOperator { get; set; }

		/// <summary>Whether the value passes this column's conditions.</summary>
		internal bool Passes(object value)
		{
			if (FilterConditions.Count == 0) return true;
			bool or = LogicalOperator == FilterLogicalOperator.Or;
			foreach (FilterCondition condition in FilterConditions)
			{
				bool meets = condition.MeetsCriteria(value);
				if (or && meets) return true;
				if (!or && !meets) return false;
			}
			return !or;
		}
	}

	public class ColumnFiltersCollection : IEnumerable<ColumnFilter>
	{
		private readonly UltraGridBand band;
		private readonly Dictionary<string, ColumnFilter> filters = new Dictionary<string, ColumnFilter>(StringComparer.OrdinalIgnoreCase);
		internal ColumnFiltersCollection(UltraGridBand band) { this.band = band; }

		public ColumnFilter this[string key] => this[band.Columns[key]];

		public ColumnFilter this[UltraGridColumn column]
		{
			get
			{
				if (!filters.TryGetValue(column.Key, out ColumnFilter filter))
					filters[column.Key] = filter = new ColumnFilter(band, column);
				return filter;
			}
		}

		public void ClearAllFilters()
		{
			filters.Clear();
			band.Grid?.ApplyFilters();
		}

		public IEnumerator<ColumnFilter> GetEnumerator() => filters.Values.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => filters.Values.GetEnumerator();
	}

	/// <summary>A summary (sum, average...) of a column.</summary>
	public class SummarySettings : IStandInKeyed
	{
		public SummarySettings() { }
		/// <summary>
		/// Only the key, type, source column name and position are kept; the calculator, band and
		/// position-column arguments are dropped, unlike the real grid.
		/// </summary>
		public SummarySettings(string key, SummaryType summaryType, object customSummaryCalculator, string sourceColumn, int sourceColumnIndex, bool sourceColumnIsInCurrentBand,
			string bandKey, int bandIndex, SummaryPosition summaryPosition, string summaryPositionColumn, int summaryPositionColumnIndex, bool summaryPositionColumnIsInCurrentBand)
		{
			Key = key;
			SummaryType = summaryType;
			SourceColumnKey = sourceColumn;
			SummaryPosition = summaryPosition;
		}

		public string Key { get; set; }
		public SummaryType SummaryType { get; set; }
		internal string SourceColumnKey;
		public UltraGridColumn SourceColumn { get; set; }
		public SummaryPosition SummaryPosition { get; set; }
		public DefaultableBoolean ShowCalculatingText { get; set; }
		public Appearance Appearance { get; set; } = new Appearance();
		public Appearance GroupBySummaryValueAppearance { get; set; } = new Appearance();
		public SummaryDisplayAreas SummaryDisplayArea { get; set; }
		internal string ColumnKey => SourceColumn?.Key ?? SourceColumnKey ?? Key;
	}

	public class SummarySettingsCollection : StandInKeyedList<SummarySettings>
	{
	}

	public class SummaryValue
	{
		internal SummaryValue(SummarySettings settings, object value) { SummarySettings = settings; Value = value; }
		public SummarySettings SummarySettings { get; }
		public object Value { get; }
	}

	public class SummaryValuesCollection
	{
		private readonly RowsCollection rows;
		internal SummaryValuesCollection(RowsCollection rows) { this.rows = rows; }

		public SummaryValue this[string key]
		{
			get
			{
				UltraGridBand band = rows.Grid.DisplayLayout.Bands.Count > 0 ? rows.Grid.DisplayLayout.Bands[0] : null;
				SummarySettings settings = band?.Summaries.Find(key) ?? new SummarySettings { Key = key, SummaryType = SummaryType.Sum };
				return new SummaryValue(settings, rows.Compute(settings));
			}
		}
	}

	/// <summary>A band: the columns, filters and summaries of one level of the data.</summary>
	public class UltraGridBand : IStandInKeyed
	{
		public UltraGridBand(string key, int parentIndex)
		{
			Key = key;
			Columns = new ColumnsCollection(this);
			ColumnFilters = new ColumnFiltersCollection(this);
		}

		public string Key { get; set; }
		public ColumnsCollection Columns { get; }
		public ColumnFiltersCollection ColumnFilters { get; }
		public UltraGridOverride Override { get; } = new UltraGridOverride();
		public SummarySettingsCollection Summaries { get; } = new SummarySettingsCollection();
		public BandHeader Header { get; } = new BandHeader();
		public CardSettings CardSettings { get; } = new CardSettings();
		public UltraGrid Grid { get; internal set; }
		public bool HeaderVisible { get; set; }
	}

	public class BandsCollection : StandInKeyedList<UltraGridBand>
	{
		private readonly UltraGridLayout layout;
		internal BandsCollection(UltraGridLayout layout) { this.layout = layout; }
		protected override void OnAdded(UltraGridBand item) { item.Grid = layout.Grid; }
	}

	/// <summary>The bands the designer wrote; the grid takes their column settings when it binds.</summary>
	public class BandsSerializer : StandInKeyedList<UltraGridBand>
	{
		private readonly UltraGridLayout layout;
		internal BandsSerializer(UltraGridLayout layout) { this.layout = layout; }

		protected override void OnAdded(UltraGridBand item)
		{
			item.Grid = layout.Grid;
			UltraGridBand existing = layout.Bands.Find(item.Key);
			if (existing != null) layout.Bands.Remove(existing);
			layout.Bands.Insert(Math.Min(layout.Bands.Count, items.IndexOf(item)), item);
		}
	}

	public class ScrollRegion
	{
		private readonly UltraGrid grid;
		internal ScrollRegion(UltraGrid grid) { this.grid = grid; }

		/// <summary>The first row shown at the top of the grid.</summary>
		public UltraGridRow FirstRow
		{
			get
			{
				int index = grid.View.FirstDisplayedScrollingRowIndex;
				if (index < 0 || index >= grid.View.Rows.Count || !grid.View.Rows[index].Visible)
					index = grid.View.Rows.GetFirstRow(DataGridViewElementStates.Visible);
				return index >= 0 && grid.View.Rows[index] != grid.unhidden ? grid.RowOf(grid.View.Rows[index]) : null;
			}
			set
			{
				if (value?.View == null || !value.View.Visible) return;
				try { grid.View.FirstDisplayedScrollingRowIndex = value.View.Index; } catch (InvalidOperationException) { }
			}
		}
	}

	/// <summary>The layout of the grid: bands, override settings and look.</summary>
	public class UltraGridLayout
	{
		internal UltraGridLayout(UltraGrid grid)
		{
			Grid = grid;
			bands = new BandsCollection(this);
			BandsSerializer = new BandsSerializer(this);
		}

		public UltraGrid Grid { get; }
		private readonly BandsCollection bands;
		/// <summary>The bands; reading them first brings the columns in step with the bound table.</summary>
		public BandsCollection Bands { get { Grid?.EnsureSchema(); return bands; } }
		public BandsSerializer BandsSerializer { get; }
		public UltraGridOverride Override { get; } = new UltraGridOverride();
		public Appearance Appearance { get; set; } = new Appearance();
		public ViewStyle ViewStyle { get; set; }
		public UIElementBorderStyle BorderStyle { get; set; }
		public ScrollBounds ScrollBounds { get; set; }
		public ScrollStyle ScrollStyle { get; set; }
		public int MaxRowScrollRegions { get; set; }
		public int MaxColScrollRegions { get; set; }
		public int SelectionOverlayBorderThickness { get; set; }
		public Color SelectionOverlayColor { get; set; }
		public RowsCollection Rows => Grid.Rows;
		public DefaultableBoolean CaptionVisible { get; set; }

		private AutoFitStyle autoFitStyle;
		public AutoFitStyle AutoFitStyle { get => autoFitStyle; set { autoFitStyle = value; Grid.ShowLayout(); } }
	}

	/// <summary>A cell: the value of one column in one row.</summary>
	public class UltraGridCell
	{
		internal UltraGridCell(UltraGridRow row, UltraGridColumn column) { Row = row; Column = column; }

		public UltraGridRow Row { get; }
		public UltraGridColumn Column { get; }

		internal DataGridViewCell View => Row.View != null && Column.View != null ? Row.View.Cells[Column.View.Index] : null;

		public object Value
		{
			get => View?.Value;
			set
			{
				DataGridViewCell cell = View;
				if (cell == null) return;
				cell.Value = value ?? DBNull.Value;
			}
		}

		/// <summary>The text shown in the cell (the value list's text for a list value).</summary>
		public string Text
		{
			get
			{
				DataGridViewCell cell = View;
				if (cell == null) return string.Empty;
				object value = cell.Value;
				ValueList list = ValueList;
				if (list != null) return list.GetText(value);
				object formatted = cell.FormattedValue;
				return Convert.ToString(formatted, CultureInfo.CurrentCulture) ?? string.Empty;
			}
		}

		public bool DataChanged { get; internal set; }

		private ValueList valueList;
		public ValueList ValueList
		{
			get => valueList ?? Column.ValueList ?? (editor as EditorWithCombo)?.ValueList;
			set { valueList = value; Row.Grid?.ShowCellList(this); }
		}

		private EmbeddableEditorBase editor;
		/// <summary>The cell's editor; a combo editor shows its value list as a drop-down in the cell.</summary>
		public EmbeddableEditorBase Editor
		{
			get => editor ?? Column.Editor;
			set { editor = value; Row.Grid?.ShowCellList(this); }
		}

		public bool Activate()
		{
			UltraGrid grid = Row.Grid;
			if (grid == null || View == null || !View.Visible) return false;
			grid.ActiveCell = this;
			return true;
		}
	}

	public class CellsCollection
	{
		private readonly UltraGridRow row;
		private readonly Dictionary<UltraGridColumn, UltraGridCell> cells = new Dictionary<UltraGridColumn, UltraGridCell>();
		internal CellsCollection(UltraGridRow row) { this.row = row; }

		public UltraGridCell this[UltraGridColumn column]
		{
			get
			{
				if (!cells.TryGetValue(column, out UltraGridCell cell)) cells[column] = cell = new UltraGridCell(row, column);
				return cell;
			}
		}

		public UltraGridCell this[string key] => this[row.Band.Columns[key]];
		public UltraGridCell this[int index] => this[ColumnAt(index)];

		/// <summary>The column at this index among the grid's columns.</summary>
		private UltraGridColumn ColumnAt(int index)
		{
			UltraGridBand band = row.Band;
			foreach (UltraGridColumn column in band.Columns)
				if (column.View != null && column.View.Index == index) return column;
			return band.Columns[index];
		}
	}

	/// <summary>A row: one record of the data source, shown as a DataGridView row.</summary>
	public class UltraGridRow
	{
		internal UltraGridRow(UltraGrid grid, DataGridViewRow view)
		{
			Grid = grid;
			View = view;
			Cells = new CellsCollection(this);
		}

		internal readonly DataGridViewRow View;
		public UltraGrid Grid { get; }
		public CellsCollection Cells { get; }
		/// <summary>
		/// Every row belongs to band zero, so child bands and ViewStyle.MultiBand have no effect;
		/// the real grid shows hierarchical bands.
		/// </summary>
		public UltraGridBand Band => Grid.BandZero;
		public Appearance Appearance { get; set; } = new Appearance();
		public int Index => View.Index;

		public bool Hidden
		{
			// This reads the DataGridView row's visibility, so a row hidden by a column filter
			// also reports Hidden true; in the real grid filtering sets IsFilteredOut and leaves
			// Hidden false.
			get => !View.Visible;
			set => Grid.SetRowVisible(this, !value);
		}

		public bool Selected
		{
			get => View.Selected;
			set { View.Selected = value; }
		}

		/// <summary>
		/// The displayPrompt argument is ignored: the row goes at once with no confirmation,
		/// whereas the real grid asks before deleting when it is true.
		/// </summary>
		public bool Delete(bool displayPrompt)
		{
			if (View.IsNewRow) return false;
			Grid.View.Rows.Remove(View);
			return true;
		}
	}

	/// <summary>The rows of the grid, in the order shown.</summary>
	public class RowsCollection : IEnumerable<UltraGridRow>, IEnumerable
	{
		internal readonly UltraGrid Grid;
		internal RowsCollection(UltraGrid grid) { Grid = grid; SummaryValues = new SummaryValuesCollection(this); }

		public int Count => Grid.View.Rows.Count - (Grid.View.AllowUserToAddRows ? 1 : 0);
		public UltraGridRow this[int index] => Grid.RowOf(Grid.View.Rows[index]);
		public SummaryValuesCollection SummaryValues { get; }

		internal object Compute(SummarySettings settings)
		{
			UltraGridColumn column = Grid.BandZero.Columns.Find(settings.ColumnKey);
			double sum = 0, min = double.MaxValue, max = double.MinValue;
			int count = 0;
			foreach (UltraGridRow row in this)
			{
				if (row.Hidden || column == null) continue;
				object value = row.Cells[column].Value;
				if (value == null || value is DBNull) continue;
				double number;
				try { number = Convert.ToDouble(value, CultureInfo.CurrentCulture); } catch (FormatException) { continue; } catch (InvalidCastException) { continue; }
				sum += number; count++;
				min = Math.Min(min, number); max = Math.Max(max, number);
			}
			switch (settings.SummaryType)
			{
				case SummaryType.Count: return count;
				case SummaryType.Average: return count == 0 ? 0.0 : sum / count;
				case SummaryType.Minimum: return count == 0 ? 0.0 : min;
				case SummaryType.Maximum: return count == 0 ? 0.0 : max;
				// Formula and Custom summaries fall through to a sum here; the real grid evaluates
				// the formula or calls the custom calculator.
				default: return sum;
			}
		}

		public IEnumerator<UltraGridRow> GetEnumerator()
		{
			for (int i = 0; i < Count; i++) yield return this[i];
		}
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	/// <summary>The selected rows; changing them selects the rows on screen.</summary>
	public class SelectedRowsCollection : IEnumerable<UltraGridRow>
	{
		private readonly UltraGrid grid;
		internal SelectedRowsCollection(UltraGrid grid) { this.grid = grid; }

		private List<UltraGridRow> Current
		{
			get
			{
				List<UltraGridRow> list = new List<UltraGridRow>();
				foreach (DataGridViewRow row in grid.View.SelectedRows) list.Add(grid.RowOf(row));
				list.Sort((a, b) => a.Index.CompareTo(b.Index));
				return list;
			}
		}

		public int Count => grid.View.SelectedRows.Count;
		public UltraGridRow this[int index] => Current[index];
		/// <summary>Clearing or adding to the selection in code raises no AfterSelectChange, as in the control (a click's change does).</summary>
		public void Clear() { grid.InCode(grid.View.ClearSelection); }
		public void AddRange(UltraGridRow[] rows) { grid.InCode(() => { foreach (UltraGridRow row in rows) if (row != null) row.View.Selected = true; }); }
		public UltraGridRow[] All => Current.ToArray();
		public IEnumerator<UltraGridRow> GetEnumerator() => Current.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => Current.GetEnumerator();
	}

	public class SelectedCellsCollection : IEnumerable<UltraGridCell>
	{
		private readonly UltraGrid grid;
		internal SelectedCellsCollection(UltraGrid grid) { this.grid = grid; }
		private List<UltraGridCell> Current
		{
			get
			{
				List<UltraGridCell> list = new List<UltraGridCell>();
				foreach (DataGridViewCell cell in grid.View.SelectedCells) { UltraGridCell c = grid.CellOf(cell); if (c != null) list.Add(c); }
				return list;
			}
		}
		public IEnumerator<UltraGridCell> GetEnumerator() => Current.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => Current.GetEnumerator();
	}

	public class Selected
	{
		internal Selected(UltraGrid grid) { Rows = new SelectedRowsCollection(grid); Cells = new SelectedCellsCollection(grid); }
		public SelectedRowsCollection Rows { get; }
		public SelectedCellsCollection Cells { get; }
	}

	public class InitializeLayoutEventArgs : EventArgs
	{
		public InitializeLayoutEventArgs(UltraGridLayout layout) { Layout = layout; }
		public UltraGridLayout Layout { get; }
	}

	public class InitializeRowEventArgs : EventArgs
	{
		public InitializeRowEventArgs(UltraGridRow row, bool reInitialize) { Row = row; ReInitialize = reInitialize; }
		public UltraGridRow Row { get; }
		public bool ReInitialize { get; }
	}

	public class CellEventArgs : EventArgs
	{
		public CellEventArgs(UltraGridCell cell) { Cell = cell; }
		public UltraGridCell Cell { get; }
	}

	public class CancelableCellEventArgs : CancelEventArgs
	{
		public CancelableCellEventArgs(UltraGridCell cell) { Cell = cell; }
		public UltraGridCell Cell { get; }
	}

	public class RowEventArgs : EventArgs
	{
		public RowEventArgs(UltraGridRow row) { Row = row; }
		public UltraGridRow Row { get; }
	}

	public class DoubleClickRowEventArgs : EventArgs
	{
		public DoubleClickRowEventArgs(UltraGridRow row) { Row = row; }
		public UltraGridRow Row { get; }
	}

	public class AfterSelectChangeEventArgs : EventArgs
	{
		public AfterSelectChangeEventArgs(Type type) { Type = type; }
		public Type Type { get; }
	}

	public class BeforeSummaryDialogEventArgs : CancelEventArgs
	{
	}

	public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);
	public delegate void InitializeRowEventHandler(object sender, InitializeRowEventArgs e);
	public delegate void CellEventHandler(object sender, CellEventArgs e);
	public delegate void CancelableCellEventHandler(object sender, CancelableCellEventArgs e);
	public delegate void RowEventHandler(object sender, RowEventArgs e);
	public delegate void DoubleClickRowEventHandler(object sender, DoubleClickRowEventArgs e);
	public delegate void AfterSelectChangeEventHandler(object sender, AfterSelectChangeEventArgs e);
	public delegate void BeforeSummaryDialogEventHandler(object sender, BeforeSummaryDialogEventArgs e);

	/// <summary>The grid.</summary>
	public class UltraGrid : UserControl, ISupportInitialize
	{
		internal readonly DataGridView View = new DataGridView
		{
			Dock = DockStyle.Fill,
			AllowUserToAddRows = false,
			AllowUserToDeleteRows = false,
			AllowUserToResizeRows = false,
			RowHeadersWidth = 24,
			SelectionMode = DataGridViewSelectionMode.FullRowSelect,
			BackgroundColor = SystemColors.Window,
			BorderStyle = System.Windows.Forms.BorderStyle.None,
		};

		private readonly Dictionary<DataGridViewRow, UltraGridRow> rowMap = new Dictionary<DataGridViewRow, UltraGridRow>();
		private object dataSource;
		private string dataMember = string.Empty;
		private int suspend;
		private bool layoutDone;
		private bool raising;
		private DataGridViewCell changeRaisedFor;
		private bool changing;
		private readonly HashSet<object> initializedRows = new HashSet<object>();
		private readonly Dictionary<string, UltraGridColumn> knownColumns = new Dictionary<string, UltraGridColumn>(StringComparer.OrdinalIgnoreCase);

		public UltraGrid()
		{
			DisplayLayout = new UltraGridLayout(this);
			Rows = new RowsCollection(this);
			Selected = new Selected(this);
			ActiveRowScrollRegion = new ScrollRegion(this);
			Controls.Add(View);
			View.DataBindingComplete += (sender, e) => OnBound();
			View.RowsAdded += (sender, e) => { if (layoutDone && !raising) FireInitializeRows(false, e.RowIndex, e.RowCount); };
			View.CellDoubleClick += (sender, e) =>
			{
				if (e.RowIndex < 0) return;
				DoubleClickRow?.Invoke(this, new DoubleClickRowEventArgs(RowOf(View.Rows[e.RowIndex])));
			};
			View.RowHeaderMouseDoubleClick += (sender, e) =>
			{
				if (e.RowIndex >= 0) DoubleClickRow?.Invoke(this, new DoubleClickRowEventArgs(RowOf(View.Rows[e.RowIndex])));
			};
			// The argument is always typeof(UltraGridRow), even when cells are selected, whereas
			// the real grid passes the type of what was selected.
			View.SelectionChanged += (sender, e) => { if (!raising) AfterSelectChange?.Invoke(this, new AfterSelectChangeEventArgs(typeof(UltraGridRow))); };
			View.CurrentCellChanged += (sender, e) =>
			{
				if (raising || View.CurrentCell == null) return;
				// This fires on every change of the current cell, also within the same row,
				// whereas the real grid raises AfterRowActivate only when the active row changes.
				AfterRowActivate?.Invoke(this, EventArgs.Empty);
				AfterCellActivate?.Invoke(this, EventArgs.Empty);
			};
			View.CellValueChanged += (sender, e) =>
			{
				UltraGridCell cell = CellAt(e.RowIndex, e.ColumnIndex);
				if (cell == null || raising) return;
				cell.DataChanged = true;
				if (View.CurrentCell == View.Rows[e.RowIndex].Cells[e.ColumnIndex] && changeRaisedFor != View.CurrentCell) RaiseCellChange(cell);
				changeRaisedFor = null;
			};
			View.CurrentCellDirtyStateChanged += (sender, e) =>
			{
				DataGridViewCell current = View.CurrentCell;
				if (current == null || !View.IsCurrentCellDirty) return;
				if (current is DataGridViewComboBoxCell || current is DataGridViewCheckBoxCell) View.CommitEdit(DataGridViewDataErrorContexts.Commit);
				UltraGridCell cell = CellAt(current.RowIndex, current.ColumnIndex);
				changeRaisedFor = current;
				if (cell != null) RaiseCellChange(cell);
			};
			View.CellBeginEdit += (sender, e) =>
			{
				CancelEventArgs args = new CancelEventArgs();
				BeforeEnterEditMode?.Invoke(this, args);
				e.Cancel = args.Cancel;
			};
			View.DataError += (sender, e) => { e.ThrowException = false; };
			View.RowPrePaint += (sender, e) => { if (unhidden != null && e.RowIndex == unhidden.Index) e.Handled = true; };
			View.MouseDown += (sender, e) => OnMouseDown(e);
			View.MouseUp += (sender, e) => OnMouseUp(e);
			View.MouseMove += (sender, e) => OnMouseMove(e);
			View.MouseClick += (sender, e) => OnMouseClick(e);
			View.MouseDoubleClick += (sender, e) => OnMouseDoubleClick(e);
			View.Click += (sender, e) => OnClick(e);
			View.DoubleClick += (sender, e) => OnDoubleClick(e);
			View.KeyDown += (sender, e) => OnKeyDown(e);
			View.KeyUp += (sender, e) => OnKeyUp(e);
			View.KeyPress += (sender, e) => OnKeyPress(e);
			View.Enter += (sender, e) => OnEnter(e);
			View.Leave += (sender, e) =>
			{
				if (ExitEditModeOnLeave) View.EndEdit();
				OnLeave(e);
			};
			View.ColumnHeaderMouseClick += (sender, e) => { if (e.ColumnIndex >= 0) SyncSortIndicators(); };
			View.ContextMenuStripChanged += (sender, e) => { };
		}

		public UltraGridLayout DisplayLayout { get; }
		public RowsCollection Rows { get; }
		public Selected Selected { get; }
		public ScrollRegion ActiveRowScrollRegion { get; }
		/// <summary>
		/// Never read: edits reach the source as the DataGridView commits them or through
		/// UpdateData, whatever mode is set, unlike the real grid.
		/// </summary>
		public UpdateMode UpdateMode { get; set; }
		public bool ExitEditModeOnLeave { get; set; } = true;

		public override ContextMenuStrip ContextMenuStrip { get => base.ContextMenuStrip; set { base.ContextMenuStrip = value; View.ContextMenuStrip = value; } }
		public override Font Font { get => base.Font; set { base.Font = value; View.Font = value; } }
		public override string Text { get => base.Text; set => base.Text = value; }

		public event InitializeLayoutEventHandler InitializeLayout;
		public event InitializeRowEventHandler InitializeRow;
		public event CellEventHandler CellChange;
		public event DoubleClickRowEventHandler DoubleClickRow;
		public event AfterSelectChangeEventHandler AfterSelectChange;
		/// <summary>
		/// BeforeCellActivate and BeforeRowActivate are raised only when ActiveCell or ActiveRow is
		/// set in code, not when the user moves the current cell, as the real grid raises them.
		/// </summary>
		public event CancelableCellEventHandler BeforeCellActivate;
		public event RowEventHandler BeforeRowActivate;
		public event EventHandler AfterRowActivate;
		public event EventHandler AfterCellActivate;
		/// <summary>
		/// Never raised, since this grid opens no summary dialog; the real grid raises it before
		/// the dialog that its summary button opens.
		/// </summary>
		public event BeforeSummaryDialogEventHandler BeforeSummaryDialog;
		public event CancelEventHandler BeforeEnterEditMode;

		internal UltraGridBand BandZero
		{
			get
			{
				if (DisplayLayout.Bands.Count == 0) DisplayLayout.Bands.Add(new UltraGridBand(dataMember ?? string.Empty, -1));
				return DisplayLayout.Bands[0];
			}
		}

		public object DataSource
		{
			get => dataSource;
			set { dataSource = value; Bind(); }
		}

		public string DataMember
		{
			get => dataMember;
			set { dataMember = value ?? string.Empty; Bind(); }
		}

		private bool bindPending;
		private DataSet watchedSet;

		/// <summary>Whether the data member can be bound now (a DataSet may not have its table yet during InitializeComponent).</summary>
		private bool CanBind(string member)
		{
			if (!(dataSource is DataSet set) || string.IsNullOrEmpty(member)) return true;
			string table = member.Split('.')[0];
			if (set.Tables.Contains(table))
			{
				DataTable found = set.Tables[table];
				if (found.IsInitialized) return true;
				found.Initialized += (sender, e) => { if (bindPending) Bind(); };
				return false;
			}
			if (watchedSet != set)
			{
				watchedSet = set;
				set.Tables.CollectionChanged += (sender, e) => { if (bindPending) Bind(); };
			}
			return false;
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			if (bindPending) Bind();
		}

		private CurrencyManager Manager()
		{
			if (View.DataSource == null || View.BindingContext == null) return null;
			try { return View.BindingContext[View.DataSource, View.DataMember] as CurrencyManager; }
			catch (ArgumentException) { return null; }
		}

		private DataTable watchedTable;
		private IBindingList watchedList;

		/// <summary>New records of the source get their InitializeRow (the DataGridView does not always report them).</summary>
		private void OnSourceListChanged(object sender, ListChangedEventArgs e)
		{
			if (!layoutDone || raising || binding) return;
			if (e.ListChangedType == ListChangedType.ItemAdded || e.ListChangedType == ListChangedType.Reset)
			{
				FireInitializeRows(false);
				ShowValueLists();
			}
		}

		/// <summary>Binds again when the bound table's columns change (the DataGridView does not always follow).</summary>
		private void WatchSchema()
		{
			IBindingList list = Manager()?.List as IBindingList;
			if (list != watchedList)
			{
				if (watchedList != null) watchedList.ListChanged -= OnSourceListChanged;
				watchedList = list;
				if (list != null) list.ListChanged += OnSourceListChanged;
			}
			DataTable table = BoundTable();
			if (table == watchedTable) return;
			if (watchedTable != null) watchedTable.Columns.CollectionChanged -= OnSourceColumnsChanged;
			watchedTable = table;
			if (table != null) table.Columns.CollectionChanged += OnSourceColumnsChanged;
		}

		/// <summary>The DataTable shown, if the data source is a table, a view or a DataSet with the member.</summary>
		private DataTable BoundTable()
		{
			switch (dataSource)
			{
				case DataTable table: return table;
				case DataView view: return view.Table;
				case DataSet set:
					string member = string.IsNullOrEmpty(dataMember) ? (set.Tables.Count > 0 ? set.Tables[0].TableName : null) : dataMember.Split('.')[0];
					return member != null && set.Tables.Contains(member) ? set.Tables[member] : null;
			}
			return null;
		}

		private bool ensuring;

		/// <summary>Binds again if the bound table's columns are no longer those shown.</summary>
		internal void EnsureSchema()
		{
			if (ensuring || binding || watchedTable == null || !watchedTable.IsInitialized || !View.AutoGenerateColumns) return;
			bool same = watchedTable.Columns.Count == View.Columns.Count;
			for (int i = 0; same && i < View.Columns.Count; i++)
				same = watchedTable.Columns.Contains(View.Columns[i].DataPropertyName);
			if (same) return;
			ensuring = true;
			try { Bind(); }
			finally { ensuring = false; }
		}

		private void OnSourceColumnsChanged(object sender, CollectionChangeEventArgs e)
		{
			// While the table is still being built (BeginInit..EndInit) its columns come one by one: bind once it is done.
			if (sender is DataColumnCollection && watchedTable != null && !watchedTable.IsInitialized) { bindPending = true; return; }
			Bind();
		}

		private void Bind()
		{
			if (suspend > 0) return;
			string wanted = dataMember;
			if (string.IsNullOrEmpty(wanted) && dataSource is DataSet firstSet && firstSet.Tables.Count > 0) wanted = firstSet.Tables[0].TableName;
			if (!CanBind(wanted)) { bindPending = true; return; }
			bindPending = false;
			binding = true;
			try { BindNow(wanted); } finally { binding = false; }
			WatchSchema();
		}

		private bool binding;

		private void BindNow(string wanted)
		{
			layoutDone = false;
			rowMap.Clear();
			initializedRows.Clear();
			View.AutoGenerateColumns = true;
			string member = wanted;
			object target = dataSource;
			// A table of a DataSet is bound directly: the DataGridView then follows changes of its columns.
			DataTable table = BoundTable();
			if (dataSource is DataSet && table != null && (member ?? string.Empty).IndexOf('.') < 0) { target = table; member = string.Empty; }
			try
			{
				View.DataSource = null;
				View.DataMember = member;
				View.DataSource = target;
			}
			catch (ArgumentException)
			{
				View.DataMember = string.Empty;
				View.DataSource = dataSource;
			}
			if (!IsHandleCreated) OnBound();
		}

		public void BeginInit() { suspend++; }
		public void EndInit() { suspend = Math.Max(0, suspend - 1); if (dataSource != null) Bind(); else ShowLayout(); }
		public void BeginUpdate() { View.SuspendLayout(); }
		public void EndUpdate() { View.ResumeLayout(); }

		/// <summary>After binding: matches the band's columns to the DataGridView's, then raises InitializeLayout and InitializeRow.</summary>
		private void OnBound()
		{
			SyncColumns();
			if (!layoutDone && (View.Columns.Count > 0 || dataSource == null))
			{
				layoutDone = true;
				InitializeLayout?.Invoke(this, new InitializeLayoutEventArgs(DisplayLayout));
				SyncColumns();
			}
			FireInitializeRows(false);
			ApplyFilters();
			ShowValueLists();
		}

		internal void InCode(Action change)
		{
			raising = true;
			try { change(); }
			finally { raising = false; }
		}

		internal void FireInitializeRows(bool reInitialize) => FireInitializeRows(reInitialize, 0, View.Rows.Count);

		private void FireInitializeRows(bool reInitialize, int start, int count)
		{
			if (InitializeRow == null) return;
			raising = true;
			try
			{
				for (int i = start; i < start + count && i < View.Rows.Count; i++)
				{
					if (View.Rows[i].IsNewRow) continue;
					object identity = View.Rows[i];
					// Each row is initialized once; an edit marks the cell but raises no
					// InitializeRow with ReInitialize true, whereas the real grid raises it again
					// after a row's values change.
					if (!reInitialize && !initializedRows.Add(identity)) continue;
					InitializeRow(this, new InitializeRowEventArgs(RowOf(View.Rows[i]), reInitialize));
				}
			}
			finally { raising = false; }
		}

		/// <summary>Makes a band column for each DataGridView column and puts each column's settings on it.</summary>
		internal void SyncColumns()
		{
			UltraGridBand band = BandZero;
			foreach (UltraGridColumn column in band.Columns)
				if (!knownColumns.ContainsKey(column.Key ?? string.Empty)) knownColumns[column.Key ?? string.Empty] = column;
			if (View.Columns.Count == 0 && dataSource == null) { ShowLayout(); return; }
			List<UltraGridColumn> bound = new List<UltraGridColumn>();
			DataTable table = BoundTable();
			foreach (DataGridViewColumn viewColumn in View.Columns)
			{
				string key = string.IsNullOrEmpty(viewColumn.DataPropertyName) ? viewColumn.Name : viewColumn.DataPropertyName;
				if (!knownColumns.TryGetValue(key, out UltraGridColumn column))
					knownColumns[key] = column = new UltraGridColumn(key);
				column.View = viewColumn;
				// A bound column's header shows its DataColumn's Caption unless the layout gives one.
				if (column.Header.Caption == key && table != null && table.Columns.Contains(key)) column.Header.Caption = table.Columns[key].Caption;
				bound.Add(column);
			}
			foreach (UltraGridColumn column in knownColumns.Values)
				if (!bound.Contains(column)) column.View = null;
			band.Columns.ResetQuietly(bound);
			foreach (UltraGridColumn column in bound) column.Push();
			ShowLayout();
		}

		/// <summary>Puts the layout's settings on the DataGridView.</summary>
		internal void ShowLayout()
		{
			// Only the layout's override is read here, except AllowUpdate, which a band override
			// can replace; band-level CellClickAction, MaxSelectedRows and the rest are ignored,
			// while the real grid lets the band override win.
			UltraGridOverride settings = DisplayLayout.Override;
			UltraGridOverride bandSettings = DisplayLayout.Bands.Count > 0 ? DisplayLayout.Bands[0].Override : null;
			bool allowUpdate = StandInConvert.IsTrue(bandSettings != null && bandSettings.AllowUpdate != DefaultableBoolean.Default ? bandSettings.AllowUpdate : settings.AllowUpdate, true);
			CellClickAction click = settings.CellClickAction;
			View.ReadOnly = !allowUpdate || click == CellClickAction.RowSelect || click == CellClickAction.ActivateOnly;
			// A click in a cell selects or edits the cell; a click on the row selector still selects the whole row.
			View.SelectionMode = click == CellClickAction.CellSelect || click == CellClickAction.Edit || click == CellClickAction.EditAndSelectText
				? DataGridViewSelectionMode.RowHeaderSelect : DataGridViewSelectionMode.FullRowSelect;
			// Only a value of 1 limits the selection; a larger cap such as 5 is not enforced as it
			// is in the real grid.
			View.MultiSelect = settings.MaxSelectedRows != 1;
			// Only AllowAddNew.Yes shows the add row; TabRepeat and the fixed add-row modes give
			// none here, though the real grid allows adding rows with them too.
			View.AllowUserToAddRows = settings.AllowAddNew == AllowAddNew.Yes && allowUpdate && !(dataSource == null);
			View.AllowUserToDeleteRows = StandInConvert.IsTrue(settings.AllowDelete, false);
			View.AllowUserToOrderColumns = settings.AllowColMoving != AllowColMoving.NotAllowed && settings.AllowColMoving != AllowColMoving.Default;
			View.AllowUserToResizeColumns = settings.AllowColSizing != AllowColSizing.None;
			View.AutoSizeColumnsMode = DisplayLayout.AutoFitStyle == AutoFitStyle.ResizeAllColumns ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
			if (DisplayLayout.AutoFitStyle == AutoFitStyle.ExtendLastColumn && View.Columns.Count > 0)
			{
				DataGridViewColumn last = View.Columns.GetLastColumn(DataGridViewElementStates.Visible, DataGridViewElementStates.None);
				if (last != null) last.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			}
			DataGridViewColumnSortMode sortMode = settings.HeaderClickAction == HeaderClickAction.SortSingle || settings.HeaderClickAction == HeaderClickAction.SortMulti
				? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
			foreach (DataGridViewColumn column in View.Columns) column.SortMode = sortMode;
			if (!DisplayLayout.Appearance.BackColor.IsEmpty) View.BackgroundColor = DisplayLayout.Appearance.BackColor;
			if (!settings.HeaderAppearance.BackColor.IsEmpty)
			{
				View.EnableHeadersVisualStyles = false;
				View.ColumnHeadersDefaultCellStyle.BackColor = settings.HeaderAppearance.BackColor;
			}
			if (!settings.SelectedRowAppearance.BackColor.IsEmpty) View.DefaultCellStyle.SelectionBackColor = settings.SelectedRowAppearance.BackColor;
		}

		/// <summary>Shows a drop-down list in the cells whose column or cell has a value list.</summary>
		internal void ShowValueLists()
		{
			foreach (UltraGridColumn column in BandZero.Columns)
			{
				if (column.View == null || column.ValueList == null) continue;
				foreach (DataGridViewRow row in View.Rows)
					if (!row.IsNewRow) ShowCellList(RowOf(row).Cells[column]);
			}
		}

		internal void ShowCellList(UltraGridCell cell)
		{
			DataGridViewCell current = cell.View;
			ValueList list = cell.ValueList;
			if (current == null || list == null) return;
			DataGridViewComboBoxCell combo = current as DataGridViewComboBoxCell;
			object value = current.Value;
			if (combo == null)
			{
				combo = new DataGridViewComboBoxCell { DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton, FlatStyle = FlatStyle.Flat };
				current.OwningRow.Cells[current.ColumnIndex] = combo;
			}
			combo.Items.Clear();
			bool found = false;
			foreach (ValueListItem item in list.ValueListItems)
			{
				combo.Items.Add(item.DisplayText);
				if (Equals(item.DataValue, value) || item.DisplayText == Convert.ToString(value)) { found = true; value = item.DisplayText; }
			}
			if (!found && value != null && !(value is DBNull) && !combo.Items.Contains(value)) combo.Items.Add(value);
			raising = true;
			try { combo.Value = value; } catch (ArgumentException) { } finally { raising = false; }
		}

		internal void SortBy(UltraGridColumn column)
		{
			if (column.View == null) return;
			try
			{
				View.Sort(column.View, column.SortIndicator == SortIndicator.Descending ? ListSortDirection.Descending : ListSortDirection.Ascending);
			}
			catch (InvalidOperationException) { }
		}

		private void SyncSortIndicators()
		{
			foreach (UltraGridColumn column in BandZero.Columns)
			{
				if (column.View == null) continue;
				SortOrder order = column.View.HeaderCell.SortGlyphDirection;
				column.SetSortIndicatorField(order == SortOrder.Ascending ? SortIndicator.Ascending : order == SortOrder.Descending ? SortIndicator.Descending : SortIndicator.None);
			}
		}

		/// <summary>Hides the rows that do not pass the band's column filters.</summary>
		internal void ApplyFilters()
		{
			UltraGridBand band = BandZero;
			bool any = false;
			foreach (ColumnFilter filter in band.ColumnFilters) if (filter.FilterConditions.Count > 0) any = true;
			if (!any && !filtered) return;
			filtered = any;
			CurrencyManager manager = Manager();
			// The row at the binding position can't be hidden: the position goes to the first row that stays;
			// when none stays, that row is left filtered out but unhidden, and is not painted.
			unhidden = null;
			if (any && manager != null)
				foreach (DataGridViewRow row in View.Rows)
					if (!row.IsNewRow && Passes(band, row)) { manager.Position = row.Index; break; }
			manager?.SuspendBinding();
			try
			{
				foreach (DataGridViewRow row in View.Rows)
				{
					if (row.IsNewRow) continue;
					bool visible = Passes(band, row);
					if (row.Visible != visible)
					{
						if (!visible && row.Selected) row.Selected = false;
						try { row.Visible = visible; } catch (InvalidOperationException) { unhidden = row; }
					}
				}
			}
			finally { manager?.ResumeBinding(); }
		}

		private static bool Passes(UltraGridBand band, DataGridViewRow row)
		{
			foreach (ColumnFilter filter in band.ColumnFilters)
				if (filter.Column?.View != null && !filter.Passes(row.Cells[filter.Column.View.Index].Value)) return false;
			return true;
		}

		private bool filtered;
		internal DataGridViewRow unhidden;

		internal void SetRowVisible(UltraGridRow row, bool visible)
		{
			CurrencyManager manager = Manager();
			manager?.SuspendBinding();
			try { row.View.Visible = visible; } catch (InvalidOperationException) { }
			finally { manager?.ResumeBinding(); }
		}

		internal UltraGridRow RowOf(DataGridViewRow view)
		{
			if (view == null) return null;
			if (!rowMap.TryGetValue(view, out UltraGridRow row)) rowMap[view] = row = new UltraGridRow(this, view);
			return row;
		}

		internal UltraGridCell CellOf(DataGridViewCell view) => view == null ? null : CellAt(view.RowIndex, view.ColumnIndex);

		private UltraGridCell CellAt(int rowIndex, int columnIndex)
		{
			if (rowIndex < 0 || columnIndex < 0 || rowIndex >= View.Rows.Count) return null;
			UltraGridRow row = RowOf(View.Rows[rowIndex]);
			foreach (UltraGridColumn column in BandZero.Columns)
				if (column.View != null && column.View.Index == columnIndex) return row.Cells[column];
			return null;
		}

		/// <summary>The row with the current cell; setting it moves the current cell there.</summary>
		public UltraGridRow ActiveRow
		{
			get => View.CurrentRow == null ? null : RowOf(View.CurrentRow);
			set
			{
				if (value == null) { View.CurrentCell = null; return; }
				RowEventArgs before = new RowEventArgs(value);
				BeforeRowActivate?.Invoke(this, before);
				DataGridViewCell first = null;
				foreach (DataGridViewCell cell in value.View.Cells) if (cell.Visible) { first = cell; break; }
				if (first == null || !value.View.Visible) return;
				try { View.CurrentCell = first; } catch (InvalidOperationException) { }
			}
		}

		public UltraGridCell ActiveCell
		{
			get => CellOf(View.CurrentCell);
			set
			{
				if (value?.View == null) { View.CurrentCell = null; return; }
				CancelableCellEventArgs before = new CancelableCellEventArgs(value);
				BeforeCellActivate?.Invoke(this, before);
				if (before.Cancel) return;
				try { View.CurrentCell = value.View; } catch (InvalidOperationException) { }
			}
		}

		/// <summary>The row under a point of the grid, or null.</summary>
		public UltraGridRow GetRow(ChildRow which)
		{
			int index = View.Rows.GetFirstRow(DataGridViewElementStates.Visible);
			if (which == ChildRow.Last) index = View.Rows.GetLastRow(DataGridViewElementStates.Visible);
			return index >= 0 ? RowOf(View.Rows[index]) : null;
		}

		/// <summary>
		/// Only the edit-mode, commit, undo, row-moving and DeleteRows actions act; NextCell,
		/// PrevCell, ToggleRowExpansion, AppendRow, ActivateCell and the rest do nothing and return
		/// false, unlike the real grid.
		/// </summary>
		public bool PerformAction(UltraGridAction action)
		{
			switch (action)
			{
				case UltraGridAction.ExitEditMode:
				case UltraGridAction.CommitRow:
					return View.EndEdit();
				case UltraGridAction.EnterEditMode:
					return View.BeginEdit(true);
				case UltraGridAction.UndoRow:
					return View.CancelEdit();
				case UltraGridAction.FirstRowInGrid:
					ActiveRow = GetRow(ChildRow.First);
					return true;
				case UltraGridAction.LastRowInGrid:
					ActiveRow = GetRow(ChildRow.Last);
					return true;
				case UltraGridAction.NextRow:
				case UltraGridAction.PrevRow:
					if (ActiveRow == null) return false;
					int index = action == UltraGridAction.NextRow
						? View.Rows.GetNextRow(ActiveRow.Index, DataGridViewElementStates.Visible)
						: View.Rows.GetPreviousRow(ActiveRow.Index, DataGridViewElementStates.Visible);
					if (index < 0) return false;
					ActiveRow = RowOf(View.Rows[index]);
					return true;
				case UltraGridAction.DeleteRows:
					DeleteSelectedRows();
					return true;
			}
			return false;
		}

		/// <summary>
		/// Like the real overload this passes true, but no prompt is ever shown, since Delete
		/// ignores it.
		/// </summary>
		public void DeleteSelectedRows() => DeleteSelectedRows(true);

		public void DeleteSelectedRows(bool displayPrompt)
		{
			foreach (UltraGridRow row in Selected.Rows.All) row.Delete(displayPrompt);
		}

		/// <summary>Raises CellChange once per user change: not again from the commits its handler makes.</summary>
		private void RaiseCellChange(UltraGridCell cell)
		{
			if (changing) return;
			changing = true;
			try { CellChange?.Invoke(this, new CellEventArgs(cell)); }
			finally { changing = false; }
		}

		/// <summary>Writes pending edits to the data source.</summary>
		public void UpdateData()
		{
			if (View.IsCurrentCellInEditMode) View.CommitEdit(DataGridViewDataErrorContexts.Commit);
			else View.EndEdit();
			Manager()?.EndCurrentEdit();
		}
	}

	public enum ChildRow { First, Last }
}
