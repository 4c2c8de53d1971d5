// Stand-in for FarPoint Spread for WinForms (not available here): only the members this suite calls.
// FpSpread printing (through PrintDocument), owner-drawn print pages, PDF and Excel files of the sheets.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using FarPoint.Excel;

namespace FarPoint.Win.Spread
{
	public partial class FpSpread
	{
		/// <summary>The first row of each page when the sheet is drawn into rect page by page.</summary>
		private List<int> PageStarts(Graphics g, Rectangle rect, int sheetIndex)
		{
			List<int> starts = new List<int>();
			SheetView sheet = Sheets[sheetIndex];
			int row = 0;
			do
			{
				starts.Add(row);
				Layout l = SheetPainter.Paint(g, rect, sheet, row, 0, true, false);
				int next = l.RowsCut ? l.LastRow : l.LastRow + 1;
				if (next <= row)
					next = row + 1;
				row = next;
			}
			while (row < sheet.RowCount && starts.Count < 10000);
			return starts;
		}

		/// <summary>Draws one page (from 1) of a sheet into a rectangle of a print or preview Graphics.</summary>
		public void OwnerPrintDraw(Graphics g, Rectangle rect, int sheetIndex, int pageNumber)
		{
			if (sheetIndex < 0 || sheetIndex >= Sheets.Count)
				return;
			List<int> starts = PageStarts(g, rect, sheetIndex);
			int page = Math.Max(1, Math.Min(pageNumber, starts.Count));
			SheetPainter.Paint(g, rect, Sheets[sheetIndex], starts[page - 1], 0, true, true);
		}

		public int GetOwnerPrintPageCount(Graphics g, Rectangle rect, int sheetIndex)
		{
			return sheetIndex < 0 || sheetIndex >= Sheets.Count ? 0 : PageStarts(g, rect, sheetIndex).Count;
		}

		public int[] GetOwnerPrintRowPageBreaks(Graphics g, Rectangle rect, int sheetIndex, bool includeStart)
		{
			List<int> starts = PageStarts(g, rect, sheetIndex);
			if (!includeStart)
				starts.RemoveAt(0);
			return starts.ToArray();
		}

		public int[] GetOwnerPrintColumnPageBreaks(Graphics g, Rectangle rect, int sheetIndex, bool includeStart)
		{
			// Columns are never split across pages in this stub: the result is only the start
			// column 0, or empty. FarPoint Spread instead carries columns that do not fit the page
			// width over to further pages.
			return includeStart ? new int[] { 0 } : new int[0];
		}

		private Rectangle PageBody(int sheetIndex)
		{
			PrintInfo pi = Sheets[sheetIndex].PrintInfo;
			bool landscape = pi.Orientation == PrintOrientation.Landscape;
			int w = landscape ? 1100 : 850, h = landscape ? 850 : 1100;
			if (pi.PaperSize != null && pi.PaperSize.Width > 0 && pi.PaperSize.Height > 0)
			{
				w = landscape ? pi.PaperSize.Height : pi.PaperSize.Width;
				h = landscape ? pi.PaperSize.Width : pi.PaperSize.Height;
			}
			PrintMargin m = pi.Margin ?? new PrintMargin();
			return new Rectangle(m.Left, m.Top, Math.Max(100, w - m.Left - m.Right), Math.Max(100, h - m.Top - m.Bottom));
		}

		public int GetPrintPageCount(int sheetIndex)
		{
			using (Bitmap bmp = new Bitmap(1, 1))
			using (Graphics g = Graphics.FromImage(bmp))
				return GetOwnerPrintPageCount(g, PageBody(sheetIndex), sheetIndex);
		}

		public int[] GetRowPageBreaks(int sheetIndex, bool includeStart)
		{
			using (Bitmap bmp = new Bitmap(1, 1))
			using (Graphics g = Graphics.FromImage(bmp))
				return GetOwnerPrintRowPageBreaks(g, PageBody(sheetIndex), sheetIndex, includeStart);
		}

		public int[] GetColumnPageBreaks(int sheetIndex, bool includeStart)
		{
			// As with the owner-print version, this gives no column breaks, whereas FarPoint
			// Spread breaks a sheet wider than the printable area into pages of columns.
			return includeStart ? new int[] { 0 } : new int[0];
		}

		/// <summary>Prints a sheet as its PrintInfo says: to PdfFileName when PrintToPdf is set, else through a PrintDocument.</summary>
		public void PrintSheet(int sheetIndex)
		{
			if (sheetIndex < 0)
			{
				for (int i = 0; i < Sheets.Count; i++)
					PrintSheet(i);
				return;
			}
			SheetView sheet = Sheets[sheetIndex];
			PrintInfo pi = sheet.PrintInfo;
			if (pi.PrintToPdf)
			{
				// This stub's PDF holds only the cell texts, in one Helvetica font, with each text
				// cut to a width estimated from the font size. FarPoint Spread's PDF output draws
				// the sheet as it prints, with its borders, colors and fonts.
				PdfFile.Write(pi.PdfFileName, sheet, PageBody(sheetIndex));
				return;
			}
			using (PrintDocument doc = new PrintDocument())
			{
				doc.DocumentName = string.IsNullOrEmpty(pi.JobName) ? sheet.SheetName : pi.JobName;
				doc.DefaultPageSettings.Landscape = pi.Orientation == PrintOrientation.Landscape;
				if (pi.PaperSize != null)
					doc.DefaultPageSettings.PaperSize = pi.PaperSize;
				if (pi.Margin != null)
					doc.DefaultPageSettings.Margins = new Margins(pi.Margin.Left, pi.Margin.Right, pi.Margin.Top, pi.Margin.Bottom);
				int page = 1;
				doc.PrintPage += (s, e) =>
				{
					int count = GetOwnerPrintPageCount(e.Graphics, e.MarginBounds, sheetIndex);
					OwnerPrintDraw(e.Graphics, e.MarginBounds, sheetIndex, page);
					page++;
					e.HasMorePages = page <= count;
				};
				if (pi.Preview)
				{
					using (PrintPreviewDialog preview = new PrintPreviewDialog())
					{
						preview.Document = doc;
						preview.ShowDialog(FindForm());
					}
					return;
				}
				if (pi.ShowPrintDialog)
				{
					using (PrintDialog dialog = new PrintDialog())
					{
						dialog.Document = doc;
						if (dialog.ShowDialog(FindForm()) != DialogResult.OK)
							return;
					}
				}
				doc.Print();
			}
		}

		/// <summary>Prints a sheet, keeping any printer error from the caller.</summary>
		public void SafePrint(FpSpread spread, int sheetIndex)
		{
			try
			{
				(spread ?? this).PrintSheet(sheetIndex);
			}
			catch (InvalidPrinterException)
			{
			}
		}

		/// <summary>Writes every sheet to an Excel 2003 XML workbook (values, or texts when not DataOnly).</summary>
		public bool SaveExcel(string fileName, ExcelSaveFlags flags)
		{
			// FarPoint Spread's SaveExcel writes a binary Excel file that keeps formatting and
			// formulas. This stub writes XML Spreadsheet markup with values or texts only. Of the
			// flags, it reads only DataOnly and SaveCustomColumnHeaders.
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("<?xml version=\"1.0\"?>");
			sb.AppendLine("<?mso-application progid=\"Excel.Sheet\"?>");
			sb.AppendLine("<!-- Written by the FarPoint Spread stand-in: cell contents only. -->");
			sb.AppendLine("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">");
			int n = 0;
			foreach (SheetView sheet in Sheets)
			{
				n++;
				sb.AppendFormat("<Worksheet ss:Name=\"{0}\"><Table>", Escape(string.IsNullOrEmpty(sheet.SheetName) ? "Sheet" + n : sheet.SheetName)).AppendLine();
				bool headers = (flags & ExcelSaveFlags.SaveCustomColumnHeaders) != 0;
				if (headers)
					for (int hr = 0; hr < sheet.ColumnHeader.RowCount; hr++)
					{
						sb.Append("<Row>");
						for (int c = 0; c < sheet.ColumnCount; c++)
							AppendCell(sb, sheet.ColumnHeader.Cells[hr, c].Value, sheet.ColumnHeader.Cells[hr, c].Text, false);
						sb.AppendLine("</Row>");
					}
				for (int r = 0; r < sheet.RowCount; r++)
				{
					sb.Append("<Row>");
					for (int c = 0; c < sheet.ColumnCount; c++)
					{
						Cell cell = sheet.Cells[r, c];
						AppendCell(sb, cell.Value, cell.Text, (flags & ExcelSaveFlags.DataOnly) != 0);
					}
					sb.AppendLine("</Row>");
				}
				sb.AppendLine("</Table></Worksheet>");
			}
			sb.AppendLine("</Workbook>");
			File.WriteAllText(fileName, sb.ToString(), Encoding.UTF8);
			return true;
		}

		private static void AppendCell(StringBuilder sb, object value, string text, bool dataOnly)
		{
			if (value == null || value is DBNull)
			{
				sb.Append("<Cell/>");
				return;
			}
			double d;
			bool number = !(value is string) && !(value is bool) && !(value is DateTime) && !(value is CalcEngine.CalcError) && CellType.NumberCellType.TryNumber(value, out d);
			if (number && dataOnly)
				sb.AppendFormat(CultureInfo.InvariantCulture, "<Cell><Data ss:Type=\"Number\">{0}</Data></Cell>", Convert.ToDouble(value, CultureInfo.InvariantCulture));
			else if (number && double.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out d))
				sb.AppendFormat(CultureInfo.InvariantCulture, "<Cell><Data ss:Type=\"Number\">{0}</Data></Cell>", d);
			else
				sb.AppendFormat("<Cell><Data ss:Type=\"String\">{0}</Data></Cell>", Escape(dataOnly ? Convert.ToString(value, CultureInfo.CurrentCulture) : text));
		}

		private static string Escape(string s)
		{
			return (s ?? string.Empty).Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
		}
	}

	/// <summary>Writes a sheet as a plain PDF: the cell texts laid out in their columns, page after page.</summary>
	internal static class PdfFile
	{
		internal static void Write(string fileName, SheetView sheet, Rectangle body)
		{
			if (string.IsNullOrEmpty(fileName))
				throw new ArgumentException("PdfFileName is not set.");
			// Page size in points (1/72 in) from hundredths of an inch.
			PrintMargin m = sheet.PrintInfo.Margin ?? new PrintMargin();
			float pageW = (body.Width + m.Left + m.Right) * 0.72f, pageH = (body.Height + m.Top + m.Bottom) * 0.72f;
			float left = m.Left * 0.72f, top = m.Top * 0.72f, width = body.Width * 0.72f, bottom = pageH - m.Bottom * 0.72f;

			// Column x positions scaled so the sheet's visible columns fit the page width.
			List<int> cols = new List<int>();
			float total = 0;
			for (int c = 0; c < sheet.ColumnCount; c++)
				if (sheet.data.ColumnWidth(c) > 0) { cols.Add(c); total += sheet.data.ColumnWidth(c); }
			float scale = total > 0 ? Math.Min(0.75f, width / total) : 0.75f;
			float fontSize = Math.Max(4f, Math.Min(9f, 9f * scale / 0.75f));
			float lineH = fontSize * 1.5f;

			List<string> pages = new List<string>();
			StringBuilder page = new StringBuilder();
			float y = top;
			List<int> headerRows = new List<int>();
			if (sheet.ColumnHeader.Visible && sheet.PrintInfo.ShowColumnHeaders)
				for (int hr = 0; hr < sheet.ColumnHeader.RowCount; hr++) headerRows.Add(-1 - hr);
			List<int> rows = new List<int>(headerRows);
			for (int r = 0; r < sheet.RowCount; r++)
				if (sheet.data.RowHeight(r) > 0) rows.Add(r);
			foreach (int r in rows)
			{
				if (y + lineH > bottom && page.Length > 0)
				{
					pages.Add(page.ToString());
					page.Clear();
					y = top;
				}
				float x = left;
				int coveredUntil = -1;
				foreach (int c in cols)
				{
					float w = sheet.data.ColumnWidth(c) * scale;
					if (c <= coveredUntil)
					{
						x += w;
						continue;
					}
					string text = r < 0 ? sheet.ColumnHeader.Cells[-1 - r, c].Text : sheet.Cells[r, c].Text;
					if (r < 0 && text.Length == 0 && -1 - r == sheet.ColumnHeader.RowCount - 1)
						text = SheetPainter.AutoText(sheet.ColumnHeader.AutoText, c, true);
					// Text of a cell that spans columns may run over the columns it covers.
					float textWidth = w;
					int span = r < 0 ? sheet.ColumnHeader.Cells[-1 - r, c].ColumnSpan : sheet.Cells[r, c].ColumnSpan;
					for (int k = c + 1; k < c + span && k < sheet.ColumnCount; k++)
						textWidth += sheet.data.ColumnWidth(k) * scale;
					if (span > 1)
						coveredUntil = c + span - 1;
					if (text.Length > 0)
					{
						int maxChars = Math.Max(1, (int)(textWidth / (fontSize * 0.5f)));
						if (text.Length > maxChars) text = text.Substring(0, maxChars);
						page.AppendFormat(CultureInfo.InvariantCulture, "BT /F1 {0:0.##} Tf {1:0.##} {2:0.##} Td ({3}) Tj ET\n", fontSize, x + 1, pageH - y - fontSize, PdfText(text));
					}
					x += w;
				}
				y += lineH;
			}
			pages.Add(page.ToString());

			// Objects: 1 catalog, 2 pages, 3 font, then a page and its content per page.
			List<string> objects = new List<string>();
			objects.Add("<< /Type /Catalog /Pages 2 0 R >>");
			StringBuilder kids = new StringBuilder();
			for (int i = 0; i < pages.Count; i++)
				kids.AppendFormat("{0} 0 R ", 4 + i * 2);
			objects.Add(string.Format(CultureInfo.InvariantCulture, "<< /Type /Pages /Kids [{0}] /Count {1} >>", kids, pages.Count));
			objects.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
			for (int i = 0; i < pages.Count; i++)
			{
				objects.Add(string.Format(CultureInfo.InvariantCulture, "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0:0.##} {1:0.##}] /Resources << /Font << /F1 3 0 R >> >> /Contents {2} 0 R >>", pageW, pageH, 5 + i * 2));
				byte[] content = Encoding.GetEncoding(1252).GetBytes(pages[i]);
				objects.Add("<< /Length " + content.Length + " >>\nstream\n" + pages[i] + "endstream");
			}
			Encoding enc = Encoding.GetEncoding(1252);
			using (MemoryStream ms = new MemoryStream())
			{
				List<long> offsets = new List<long>();
				byte[] head = enc.GetBytes("%PDF-1.4\n");
				ms.Write(head, 0, head.Length);
				for (int i = 0; i < objects.Count; i++)
				{
					offsets.Add(ms.Position);
					byte[] b = enc.GetBytes((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
					ms.Write(b, 0, b.Length);
				}
				long xref = ms.Position;
				StringBuilder tail = new StringBuilder();
				tail.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
				foreach (long o in offsets)
					tail.Append(o.ToString("0000000000")).Append(" 00000 n \n");
				tail.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
				byte[] t = enc.GetBytes(tail.ToString());
				ms.Write(t, 0, t.Length);
				File.WriteAllBytes(fileName, ms.ToArray());
			}
		}

		private static string PdfText(string s)
		{
			StringBuilder sb = new StringBuilder();
			foreach (char ch in s)
			{
				if (ch == '(' || ch == ')' || ch == '\\') sb.Append('\\').Append(ch);
				else if (ch < 32) sb.Append(' ');
				else if (ch > 255) sb.Append('?');
				else sb.Append(ch);
			}
			return sb.ToString();
		}
	}
}
