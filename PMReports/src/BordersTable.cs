/*
 * Formats and prints a FarPoint spreadsheet report held in one FpSpread control and in the sheet
 * that was active when the object was built. Init resets the shared static fonts and merges in
 * font settings from an XML node. It then empties the sheet and styles its column header, and the
 * other toggles switch grid lines and row banding on that sheet. PageBreak applies print settings
 * to sheet 0. When the report spans more than one page, it marks the right edge of the first page
 * with a dashed blue border through GetFirstPage, ClearAllCellBorders and PrintBorder.
 * ExportToExcel saves the data to a workbook, swapping text cell types out for the save and back
 * afterwards.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;

using FarPoint.Win;
using FarPoint.Win.Spread;           
using FarPoint.Win.Spread.CellType;  

namespace PMReports
{

	/// ********************************************************************************
	/// class BordersTable
	/// ********************************************************************************
	public class BordersTable
	{

		// Класс использует:
		// FpSpread fpReportExt [sheet fpSpread],
		// SheetView m_sheet;
		private SheetView m_Sheet;
		/// <summary>
		/// When the control is null, m_Sheet stays null and every method that checks m_Sheet
		/// returns at once. Only the sheet active at construction is kept, so a later change of
		/// active sheet is not followed.
		/// </summary>
		private FpSpread fpReportExt;

		// Собственные константы.
		public static readonly Color THE_FIRST_PAGE_BORDER_COLOR = Color.Blue;
		
		// Параметры шрифтов при просмотре и редактировании.
		public static readonly Font fontBoldDefault = new Font("Calibri", 11, FontStyle.Bold, GraphicsUnit.Point);
		public static readonly Font fontBoldUnderlineDefault = new Font("Calibri", 11, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point);
		public static readonly Font fontPlainDefault	= new Font("Calibri", 11, GraphicsUnit.Point);
		public static Color fontPlainColorDefault		= Color.Black;
		public static Color fontBoldColorDefault		= Color.Black;
		/// <summary>
		/// These working fonts and colors are static, so Init on any instance changes them for
		/// every BordersTable. The Default fields above are the values Init starts from.
		/// </summary>
		public static Font fontPlain					= new Font("Calibri", 11, GraphicsUnit.Point);
		public static Color fontPlainColor				= Color.Black;
		public static Color fontBoldColor				= Color.Black;
		public static Font fontBold						= new Font("Calibri", 11, FontStyle.Bold, GraphicsUnit.Point);
		public static Font fontBoldUnderline				= new Font("Calibri", 11, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point);
		// Стиль текста.
		public static readonly TextCellType textCellType = new TextCellType();
		/// <summary>
		/// Shared cell type that ExportToExcel puts on text columns for the duration of the save.
		/// </summary>
		public static readonly GeneralCellType generalCellType = new GeneralCellType();
		
		public static readonly Color DarkBlueColor = System.Drawing.Color.DarkSlateBlue;
		public static readonly Color BlueColor = System.Drawing.Color.Blue;
		private static readonly Color BlackColor = System.Drawing.Color.Black;
		private static readonly Color WhiteColor = System.Drawing.Color.White;
		
		// ============================================================================
		 /// <summary>
		/// Конструктор.
		/// </summary>
		public BordersTable(FarPoint.Win.Spread.FpSpread fp)
		{
			fpReportExt = fp;
			if (fpReportExt != null) m_Sheet = fpReportExt.ActiveSheet;
		}
		//=====================================================================
		static BordersTable()
		{
			// Runs once before any instance exists, so the shared text cell type that Init uses as
			// the header renderer already wraps text over several lines.
			textCellType.Multiline = true;
		}
		
		
		/// <summary>
		/// Initialize.
		/// </summary>
		public void Init(XmlNode root)
		{
			// Ссылка на активную страницу.
			if (m_Sheet == null) return;
			// The working fonts and colors are rebuilt from the Default fields before TableFonts
			// reads the XML. TableFonts therefore starts from fresh objects, not from whatever an
			// earlier Init left in the static fields.
			fontPlain = new Font(fontPlainDefault, fontPlainDefault.Style);
			fontPlainColor = fontPlainColorDefault;
			fontBold = new Font(fontBoldDefault, fontPlainDefault.Style);
			fontBoldColor = fontBoldColorDefault;
			SettingsDlg.TableFonts(root, ref fontPlain, ref fontPlainColor, ref fontBold, ref fontBoldColor);
			// The underline variant is built after TableFonts so that it takes the name and size
			// chosen there. For example, a bold Arial 10 setting gives a bold underlined Arial 10.
			fontBoldUnderline = new Font(fontBold.Name, fontBold.Size,  FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point);
			// Удалить все столбцы, которые может содержать страница.
			m_Sheet.RowCount = 0;
			// Together with the row count set just before, this removes every cell, so each report
			// is laid out on an empty sheet.
			m_Sheet.ColumnCount = 0;
			// Фон клетки за пределами таблицы.
			m_Sheet.GrayAreaBackColor = System.Drawing.Color.White;
			// Заголовки строк.
			m_Sheet.RowHeader.AutoText = HeaderAutoText.Blank;
			m_Sheet.RowHeader.Visible = false;
			m_Sheet.RowHeader.Columns.Default.Resizable = true;
			// Заголовки столбцов.
			m_Sheet.ColumnHeader.AutoText = HeaderAutoText.Blank;
			m_Sheet.ColumnHeader.RowCount = 1;
			m_Sheet.ColumnHeader.Rows.Default.Resizable = false;
			m_Sheet.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.LightGray;
			m_Sheet.ColumnHeader.DefaultStyle.Font = fontBold;
			m_Sheet.ColumnHeader.DefaultStyle.ForeColor = BlackColor;
			m_Sheet.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
			m_Sheet.ColumnHeader.DefaultStyle.Renderer = textCellType;
			m_Sheet.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.On;
			m_Sheet.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.On;
			m_Sheet.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.On;
		}
		
		/// <summary>
		/// Print setup for a report: landscape pages with the column header printed, no frame or
		/// shadows, the given zoom, and pages ordered across before down.
		/// </summary>
		public static PrintInfo GetDefaultPrintInfo(float fZoom)
		{
			return new PrintInfo()
			{
				Orientation     = PrintOrientation.Landscape,
				ShowColumnHeader= PrintHeader.Show,
				ShowBorder      = false,
				ShowShadows     = false,
				ZoomFactor      = fZoom,
				PageOrder       = PrintPageOrder.OverThenDown
			};
		}
		
		
		/// <summary>
		/// Печатать границы.
		/// </summary>
		private void PrintBorder(int nRowStart, int nColStart, int nRowEnd, int nColEnd)
		{
			// Если нет страницы то выход сразу.
			if (m_Sheet == null) return;
			
			// Бордюр печати.
			ComplexBorderSide csBorder    = new ComplexBorderSide(
				true,
				THE_FIRST_PAGE_BORDER_COLOR,
				2,
				System.Drawing.Drawing2D.DashStyle.Dash,
				null, new float[] { 0.0f, 0.33f, 0.66f, 1.0f } );

			// Стереть все бордюры таблицы.
			ClearAllCellBorders(THE_FIRST_PAGE_BORDER_COLOR);

			// Нанести новый бордюр.
			// для nColEnd = последнего, печатать дополнительные бордюры
			// справа голубой пунктирной линией.
			{
				// Only column nColEnd is marked, in every row. A cell with no border gets a border
				// with just the dashed right side. A ComplexBorder keeps its left, top and bottom
				// sides. Any other border type is left unchanged.
				for (int nRow = 0; nRow < m_Sheet.RowCount; nRow++)
				{
					if (m_Sheet.Cells[nRow, nColEnd].Border == null)
						m_Sheet.Cells[nRow, nColEnd].Border = new ComplexBorder(null, null, csBorder, null);
					else
					{
						IBorder csb = m_Sheet.Cells[nRow, nColEnd].Border;
						if (csb is ComplexBorder)
						{
							ComplexBorder cb = (ComplexBorder)csb;
							m_Sheet.Cells[nRow, nColEnd].Border =
								new ComplexBorder(cb.Left, cb.Top, csBorder, cb.Bottom);
						}

					}
				}
			}
		}

		/// <summary>
		/// Стереть бордюры для всех ячеек.
		/// </summary>
		public void ClearAllCellBorders(Color clr)
		{
			// Если нет страницы то выход сразу.
			if (m_Sheet == null) return;
			
			{
				// Visits every cell and drops only the right side of a ComplexBorder whose right
				// color equals clr, keeping its other sides. PrintBorder calls it with the
				// page-edge color, so the previous mark vanishes before the new one is drawn.
				for (int nCol = 0; nCol < m_Sheet.ColumnCount; nCol++)
				{
					for (int nRow = 0; nRow < m_Sheet.RowCount; nRow++)
					{
						if (m_Sheet.Cells[nRow, nCol].Border != null)
						{
							IBorder csb = m_Sheet.Cells[nRow, nCol].Border;
							if (csb is ComplexBorder)
							{
								// Стереть бордюр.
								ComplexBorder cb = (ComplexBorder)csb;
								if (cb.Right.Color.Equals(clr))
								{
									m_Sheet.Cells[nRow, nCol].Border =
										new ComplexBorder(cb.Left, cb.Top, null, cb.Bottom);
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Unlike the overload above, this covers every sheet of the control and clears
		/// column-level borders rather than cell borders.
		/// </summary>
		public void ClearAllCellBorders()
		{
			for (int nSheet = 0; nSheet < fpReportExt.Sheets.Count; nSheet++)
			{
				SheetView sv = fpReportExt.Sheets[nSheet];
				for (int nCol = 0; nCol < sv.ColumnCount; nCol++)
				{
					// Если есть бордюр таблицы, то стереть его в заголовке таблицы.
					if (sv.Columns[nCol].Border != null)
					{
						sv.Columns[nCol].Border = null;
					}
				}
			}
		}

		/// <summary>
		/// Нанести на таблицу признаки страницы..
		/// </summary>
		public void PageBreak(PrintInfo pi)
		{
			// Orientation and 25-unit margins are forced onto the caller's PrintInfo before it is
			// applied to sheet 0, because the page count and breaks read below depend on them.
			pi.Orientation = PrintOrientation.Landscape;
			pi.Margin = new PrintMargin(25, 25, 25, 25, 0, 0);
			fpReportExt.SetPrintInfo(pi, 0);
			// A report that fits on one page gets no edge mark, and any earlier mark is left in
			// place.
			if (fpReportExt.GetPrintPageCount(0) <= 1) return;
			int lastrow, lastcol;
			GetFirstPage(out lastrow, out lastcol);
			
			lastrow = m_Sheet.RowCount - 1;
			// GetFirstPage yields -1 when there is no column break; the last sheet column is then
			// used.
			if (lastcol == -1) lastcol = m_Sheet.ColumnCount - 1;

			PrintBorder(0, 0, lastrow, lastcol);
		}
		
		/// <summary>
		/// Get the rightmost column and the bottom row of the first page.
		/// </summary>
		private void GetFirstPage(out int nTheFirstPageLastRow, out int nTheFirstPageLastCol)
		{
			// Both outputs are 0 when there is no control, and -1 when the matching break list is
			// empty.
			nTheFirstPageLastRow = nTheFirstPageLastCol = 0;

			if (fpReportExt == null) return;
			int [] rowBreaks, colBreaks;
			colBreaks = fpReportExt.GetColumnPageBreaks(0, true);
			rowBreaks = fpReportExt.GetRowPageBreaks(0, false);
			nTheFirstPageLastCol = nTheFirstPageLastRow = -1;
			// The first break is taken as the first column of the second page, so breaks at
			// columns 8 and 15 give 7 as the last column of the first page.
			if (colBreaks.Length != 0) nTheFirstPageLastCol = colBreaks[0] - 1;
			if (rowBreaks.Length != 0) nTheFirstPageLastRow = rowBreaks[0] - 1;
		}
		
		/// <summary>
		/// Column header grid lines are set flat on every call. bRemove true hides the body grid
		/// lines; false shows them as flat lines.
		/// </summary>
		public void RemoveRestoreGridLines(bool bRemove)
		{
			// Если нет страницы то выход сразу.
			if (m_Sheet == null) return;
			
			// Grid lines.
			m_Sheet.ColumnHeader.HorizontalGridLine = new GridLine(GridLineType.Flat);
			m_Sheet.ColumnHeader.VerticalGridLine = new GridLine(GridLineType.Flat);
			if (bRemove)
			{
				m_Sheet.HorizontalGridLine = new GridLine(GridLineType.None);
				m_Sheet.VerticalGridLine = new GridLine(GridLineType.None);
			}
			else
			{
				m_Sheet.HorizontalGridLine = new GridLine(GridLineType.Flat);
				m_Sheet.VerticalGridLine = new GridLine(GridLineType.Flat);
			}
		}
		
		/// <summary>
		/// With bClear true, both alternating styles are white, so no banding shows. Otherwise the
		/// first row of each pair is light gray and the second white.
		/// </summary>
		public void SetHightLightes(bool bClear)
		{
			// Если нет страницы то выход сразу.
			if (m_Sheet == null) return;
			
			// High light two lines.
			if (bClear)
			{
				m_Sheet.AlternatingRows.Count = 2;
				m_Sheet.AlternatingRows[0].BackColor = System.Drawing.Color.White;
				m_Sheet.AlternatingRows[1].BackColor = System.Drawing.Color.White;
			}
			else
			{
				Color clrGray = System.Drawing.Color.FromArgb(230, 230, 230);
				m_Sheet.AlternatingRows.Count = 2;
				m_Sheet.AlternatingRows[0].BackColor = clrGray;
				m_Sheet.AlternatingRows[1].BackColor = System.Drawing.Color.White;
			}
		}
		
		public void DeleteRestoreHearderGridLines(bool bDelete)
		{
			// Если нет страницы то выход сразу.
			if (m_Sheet == null) return;
			
			// Color header.
			if (bDelete)
			{
				m_Sheet.ColumnHeader.HorizontalGridLine = new GridLine(GridLineType.None);
				m_Sheet.ColumnHeader.VerticalGridLine = new GridLine(GridLineType.None);
			}
			else
			{
				m_Sheet.ColumnHeader.HorizontalGridLine = new GridLine(GridLineType.Flat);
				m_Sheet.ColumnHeader.VerticalGridLine = new GridLine(GridLineType.Flat);
			}
		}
		
		/// <summary>
		/// Returns true once the file is written. Any exception is shown in a message box and gives
		/// false.
		/// </summary>
		public bool ExportToExcel(string sFile)
		{
			try
			{
				m_Sheet.Protect = false;
				PrintInfo pi = new PrintInfo();
				pi.UseMax = false;
				pi.ShowBorder = false;
				pi.ShowGrid = false;
				pi.ShowColumnHeader = PrintHeader.Hide;
				pi.ShowRowHeader = PrintHeader.Hide;
				pi.Orientation = PrintOrientation.Auto;
				m_Sheet.PrintInfo = pi;
				// Замещение.
				TextCellType [] acell = new TextCellType[m_Sheet.ColumnCount];
				for (int n = 0; n < m_Sheet.ColumnCount; n++)
				{
					if (m_Sheet.Columns[n].CellType is TextCellType)
					{
						acell[n] = (TextCellType) m_Sheet.Columns[n].CellType;
						m_Sheet.Columns[n].CellType = generalCellType;
					}
					else
						acell[n] = null;
				}
				fpReportExt.SaveExcel(sFile, FarPoint.Excel.ExcelSaveFlags.DataOnly);
				// Вернуть типы ячеек.
				for (int n = 0; n < m_Sheet.ColumnCount; n++)
				{
					if (acell[n] != null)
						m_Sheet.Columns[n].CellType = acell[n];
				}
				// The sheet is left protected after a successful export, whatever its state was
				// before.
				m_Sheet.Protect = true;
				return true;
			}
			catch (System.Exception exp) 
			{
				MessageBox.Show("Export to Excel: " + CommonFunctions.ErrorDescription(exp), "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return false;
			}
		}

	}
}
