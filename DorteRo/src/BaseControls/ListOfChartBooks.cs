/*
 * Fills a five-column spread sheet with one row per group, subgroup or pitch book, always appended
 * at the bottom. Each Prepare method calls AddRow, which raises RowCount by one, gives the new row
 * height 20 and puts an empty text cell with the given background in every column. It then writes
 * its own columns and returns the row index so the caller can fill in the rest. Column positions
 * come from the public col fields, so changing one of them moves where every method writes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DorteRo.commonGUI;

namespace DorteRo.BaseControls
{
	/// <summary>
	/// The pitch book list of ChartBooksManagement: one spread row per group, subgroup and
	/// pitch book. Columns: group name, subgroup/pitch book name, description, edit mark,
	/// group name of the pitch book's row.
	/// </summary>
	public class ListOfChartBooks : System.Windows.Forms.UserControl
	{
		public int colGroupName = 0;
		public int colChartBookName = 1;
		public int colDescription = 2;
		public int colEditChartBook = 3;
		public int colGroupNameTwo = 4;

		public ChartBooksManagement manager = null;

		public FarPoint.Win.Spread.FpSpread fpSpread1;
		public FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;

		public ListOfChartBooks()
		{
			InitializeComponent();
		}

		private int AddRow(Color backGround)
		{
			fpSpread1_Sheet1.RowCount++;
			int currentRowIndex = fpSpread1_Sheet1.RowCount - 1;
			fpSpread1_Sheet1.Rows[currentRowIndex].Height = 20;
			for (int j = 0; j < fpSpread1_Sheet1.ColumnCount; j++)
			{
				fpSpread1_Sheet1.Cells[currentRowIndex, j].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
				fpSpread1_Sheet1.Cells[currentRowIndex, j].Value = String.Empty;
				fpSpread1_Sheet1.Cells[currentRowIndex, j].BackColor = backGround;
			}
			return currentRowIndex;
		}

		public int PrepareSpreadRowForGroup(Color backGround, string groupName)
		{
			int row = AddRow(backGround);
			fpSpread1_Sheet1.Cells[row, colGroupName].Value = groupName;
			// The hidden column 4 repeats the group name on both group and subgroup rows, so each
			// of those rows carries its group even where column 0 is blank.
			fpSpread1_Sheet1.Cells[row, colGroupNameTwo].Value = groupName;
			return row;
		}

		public int PrepareSpreadRowForSubGroup(Color backGround, string subGroupTitle, string groupName, long indexSubGroup, bool noDelete)
		{
			int row = AddRow(backGround);
			fpSpread1_Sheet1.Cells[row, colChartBookName].Value = subGroupTitle;
			fpSpread1_Sheet1.Cells[row, colChartBookName].Tag = indexSubGroup;
			fpSpread1_Sheet1.Cells[row, colGroupNameTwo].Value = groupName;
			return row;
		}

		public int PrepareSpreadRowForChartBook(Color backGround, bool noDelete)
		{
			int row = AddRow(backGround);
			fpSpread1_Sheet1.Cells[row, colEditChartBook].Value = noDelete ? "View" : "Edit";
			return row;
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
			this.fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
			((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).BeginInit();
			this.SuspendLayout();
			// 
			// fpSpread1
			// 
			this.fpSpread1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fpSpread1.Location = new System.Drawing.Point(0, 0);
			this.fpSpread1.Name = "fpSpread1";
			this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
			this.fpSpread1_Sheet1});
			this.fpSpread1.Size = new System.Drawing.Size(600, 300);
			this.fpSpread1.TabIndex = 0;
			// 
			// fpSpread1_Sheet1
			// 
			this.fpSpread1_Sheet1.ColumnCount = 5;
			this.fpSpread1_Sheet1.RowCount = 0;
			this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Group";
			this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Pitch Book";
			this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "Description";
			this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "";
			this.fpSpread1_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "";
			this.fpSpread1_Sheet1.Columns.Get(4).Visible = false;
			this.fpSpread1_Sheet1.SheetName = "Sheet1";
			// 
			// ListOfChartBooks
			// 
			this.Controls.Add(this.fpSpread1);
			this.Name = "ListOfChartBooks";
			this.Size = new System.Drawing.Size(600, 300);
			((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
