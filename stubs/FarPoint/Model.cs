// Stand-in for FarPoint Spread for WinForms (not available here): only the members this suite calls.
// FarPoint.Win.Spread.Model: ranges, selection and data models of a sheet.
using System;
using System.Collections.Generic;

namespace FarPoint.Win.Spread.Model
{
	public enum SelectionPolicy { Single, Range, MultiRange }
	public enum SelectionUnit { Cell, Row }
	public enum ReferenceStyle { A1, R1C1 }
	public enum SortIndicator { None, Ascending, Descending }

	/// <summary>A block of cells; -1 for Row or Column means whole columns or whole rows.</summary>
	[Serializable]
	public class CellRange
	{
		public CellRange(int row, int column, int rowCount, int columnCount)
		{
			Row = row;
			Column = column;
			RowCount = rowCount;
			ColumnCount = columnCount;
		}

		public int Row { get; private set; }
		public int Column { get; private set; }
		public int RowCount { get; private set; }
		public int ColumnCount { get; private set; }

		public override string ToString() { return Row + "," + Column + "," + RowCount + "," + ColumnCount; }
	}

	public interface ISheetSelectionModel
	{
		void AddSelection(int row, int column, int rowCount, int columnCount);
		void ClearSelection();
		CellRange[] GetSelections();
		SelectionPolicy SelectionPolicy { get; set; }
		SelectionUnit SelectionUnit { get; set; }
	}

	/// <summary>Keeps the selected ranges of a sheet.</summary>
	public class DefaultSheetSelectionModel : ISheetSelectionModel
	{
		internal readonly List<CellRange> ranges = new List<CellRange>();

		public DefaultSheetSelectionModel() { SelectionPolicy = SelectionPolicy.MultiRange; }

		public SelectionPolicy SelectionPolicy { get; set; }
		public SelectionUnit SelectionUnit { get; set; }
		public int AnchorRow { get; set; }
		public int AnchorColumn { get; set; }
		public int LeadRow { get; set; }
		public int LeadColumn { get; set; }

		public void AddSelection(int row, int column, int rowCount, int columnCount)
		{
			if (SelectionPolicy != SelectionPolicy.MultiRange)
				ranges.Clear();
			ranges.Add(new CellRange(row, column, rowCount, columnCount));
			AnchorRow = LeadRow = row;
			AnchorColumn = LeadColumn = column;
		}

		public void ClearSelection() { ranges.Clear(); }
		public CellRange[] GetSelections() { return ranges.ToArray(); }
	}

	public interface ISheetDataModel
	{
		int RowCount { get; set; }
		int ColumnCount { get; set; }
		object GetValue(int row, int column);
		void SetValue(int row, int column, object value);
	}

	/// <summary>The values of a sheet seen as a data model.</summary>
	public class DefaultSheetDataModel : ISheetDataModel
	{
		private readonly SheetView sheet;

		internal DefaultSheetDataModel(SheetView sheet) { this.sheet = sheet; }

		public int RowCount { get { return sheet.RowCount; } set { sheet.RowCount = value; } }
		public int ColumnCount { get { return sheet.ColumnCount; } set { sheet.ColumnCount = value; } }
		public object GetValue(int row, int column) { return sheet.Cells[row, column].Value; }
		public void SetValue(int row, int column, object value) { sheet.Cells[row, column].Value = value; }
		public object GetTag(int row, int column) { return sheet.Cells[row, column].Tag; }
		public void SetTag(int row, int column, object tag) { sheet.Cells[row, column].Tag = tag; }
	}
}

namespace FarPoint.Win.Spread
{
	using FarPoint.Win.Spread.Model;

	/// <summary>The models behind a sheet.</summary>
	public class SheetModels
	{
		private readonly SheetView sheet;
		private DefaultSheetSelectionModel selection = new DefaultSheetSelectionModel();

		internal SheetModels(SheetView sheet)
		{
			this.sheet = sheet;
			Data = new DefaultSheetDataModel(sheet);
		}

		public DefaultSheetDataModel Data { get; private set; }

		public DefaultSheetSelectionModel Selection
		{
			get { return selection; }
			set { selection = value ?? new DefaultSheetSelectionModel(); sheet.Changed(); }
		}
	}
}
