// Stand-in for FarPoint Spread for WinForms (not available here): only the members this suite calls.
// FarPoint.Win.Spread: styles, appearances, grid lines and print settings.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using FarPoint.Win.Spread.CellType;

namespace FarPoint.Win.Spread
{
	/// <summary>The look of one cell as handed to a cell type's PaintCell.</summary>
	public class Appearance
	{
		public Appearance() { }
		public Appearance(Color backColor, Color foreColor, Font font) { BackColor = backColor; ForeColor = foreColor; Font = font; }

		public Color BackColor { get; set; }
		public Color ForeColor { get; set; }
		public Color SelectionBackColor { get; set; }
		public Color SelectionForeColor { get; set; }
		public Font Font { get; set; }
		public CellHorizontalAlignment HorizontalAlignment { get; set; }
		public CellVerticalAlignment VerticalAlignment { get; set; }
	}

	/// <summary>Style values shared by cells, rows, columns and named styles. Empty colour, null font and General alignment mean "not set".</summary>
	public abstract class StyleData
	{
		internal Color backColor = Color.Empty;
		internal Color foreColor = Color.Empty;
		internal Font font;
		internal CellHorizontalAlignment horizontalAlignment = CellHorizontalAlignment.General;
		internal CellVerticalAlignment verticalAlignment = CellVerticalAlignment.General;
		internal bool? locked;
		internal ICellType cellType;
		internal IBorder border;
		internal string styleName;
		internal string note;
		internal object tag;
		internal bool? canFocus;
		internal Dictionary<string, object> extras;

		/// <summary>Settings kept only so that the code reads back what it wrote.</summary>
		internal T GetExtra<T>(string name)
		{
			object v;
			return extras != null && extras.TryGetValue(name, out v) && v is T ? (T)v : default(T);
		}

		internal void SetExtra(string name, object value)
		{
			if (extras == null)
				extras = new Dictionary<string, object>();
			extras[name] = value;
		}

		internal void CopyStyleFrom(StyleData other)
		{
			backColor = other.backColor;
			foreColor = other.foreColor;
			font = other.font;
			horizontalAlignment = other.horizontalAlignment;
			verticalAlignment = other.verticalAlignment;
			locked = other.locked;
			cellType = other.cellType;
			border = other.border;
			styleName = other.styleName;
		}
	}

	/// <summary>A named set of style values the cells, rows and columns can point at by StyleName.</summary>
	public class NamedStyle : StyleData, ICloneable
	{
		public NamedStyle() : this(null) { }
		public NamedStyle(string name) { Name = name; }
		public NamedStyle(string name, string parent) { Name = name; Parent = parent; }

		public string Name { get; set; }
		/// <summary>
		/// Parent is only stored in this stub: no lookup here fills unset values from the parent
		/// style, unlike Spread, whose named styles inherit from their parent.
		/// </summary>
		public string Parent { get; set; }
		public Color BackColor { get { return backColor; } set { backColor = value; } }
		public Color ForeColor { get { return foreColor; } set { foreColor = value; } }
		public Color NoteIndicatorColor { get; set; }
		public Font Font { get { return font; } set { font = value; } }
		public CellHorizontalAlignment HorizontalAlignment { get { return horizontalAlignment; } set { horizontalAlignment = value; } }
		public CellVerticalAlignment VerticalAlignment { get { return verticalAlignment; } set { verticalAlignment = value; } }
		public bool Locked { get { return locked ?? false; } set { locked = value; } }
		public bool CanFocus { get { return canFocus ?? true; } set { canFocus = value; } }
		public ICellType CellType { get { return cellType; } set { cellType = value; } }
		public IBorder Border { get { return border; } set { border = value; } }
		public ICellType Renderer { get; set; }
		public ICellType Editor { get; set; }
		public ICellType Formatter { get; set; }
		public bool TabStop { get; set; }
		public VisualStyles VisualStyles { get; set; }

		public object Clone()
		{
			NamedStyle copy = new NamedStyle(Name, Parent);
			copy.CopyStyleFrom(this);
			copy.NoteIndicatorColor = NoteIndicatorColor;
			copy.Renderer = Renderer;
			copy.Editor = Editor;
			copy.Formatter = Formatter;
			return copy;
		}
	}

	/// <summary>The named styles a spread keeps; looked up by name.</summary>
	public class NamedStyleCollection : IEnumerable
	{
		private readonly List<NamedStyle> items = new List<NamedStyle>();

		public int Add(NamedStyle style)
		{
			NamedStyle old = Find(style.Name);
			if (old != null)
				items.Remove(old);
			items.Add(style);
			return items.Count - 1;
		}
		public void AddRange(NamedStyle[] styles)
		{
			foreach (NamedStyle s in styles)
				Add(s);
		}
		public NamedStyle Find(string name)
		{
			if (name == null)
				return null;
			return items.Find(s => s.Name == name);
		}
		public bool Contains(string name) { return Find(name) != null; }
		public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
	}

	/// <summary>How the lines between cells are drawn.</summary>
	[Serializable]
	public class GridLine
	{
		public GridLine() : this(GridLineType.Flat) { }
		public GridLine(GridLineType type) : this(type, Color.LightGray) { }
		public GridLine(GridLineType type, Color color) : this(type, color, SystemColors.ControlLightLight, SystemColors.ControlDark) { }
		public GridLine(GridLineType type, Color color, Color highlightColor, Color shadowColor) : this(type, color, highlightColor, shadowColor, 1) { }
		public GridLine(GridLineType type, Color color, Color highlightColor, Color shadowColor, int width)
		{
			Type = type;
			Color = color;
			HighlightColor = highlightColor;
			ShadowColor = shadowColor;
			Width = width;
		}

		public GridLineType Type { get; set; }
		public Color Color { get; set; }
		public Color HighlightColor { get; set; }
		public Color ShadowColor { get; set; }
		public int Width { get; set; }
	}

	/// <summary>The look of text tips.</summary>
	public class TipAppearance
	{
		public TipAppearance() { BackColor = SystemColors.Info; ForeColor = SystemColors.InfoText; Font = System.Windows.Forms.Control.DefaultFont; }

		public Color BackColor { get; set; }
		public Color ForeColor { get; set; }
		public Font Font { get; set; }
	}

	public class DefaultFocusIndicatorRenderer : IFocusIndicatorRenderer
	{
	}

	/// <summary>Draws the frame round the active cell.</summary>
	public interface IFocusIndicatorRenderer
	{
	}

	public class EnhancedFocusIndicatorRenderer : IFocusIndicatorRenderer
	{
		public EnhancedFocusIndicatorRenderer() : this(1) { }
		public EnhancedFocusIndicatorRenderer(int thickness) { Thickness = thickness; }
		public int Thickness { get; set; }
	}

	public class SolidFocusIndicatorRenderer : IFocusIndicatorRenderer
	{
		public SolidFocusIndicatorRenderer(Color color, int thickness) { Color = color; Thickness = thickness; }
		public Color Color { get; set; }
		public int Thickness { get; set; }
	}

	/// <summary>Paints row-header cells, with its own colours for selected rows.</summary>
	public class EnhancedRowHeaderRenderer : CellType.GeneralCellType
	{
		/// <summary>
		/// In this stub the three Selected colours are only stored and nothing paints with them,
		/// unlike Spread, where this renderer uses them to draw the headers of selected rows.
		/// </summary>
		public Color SelectedBackgroundColor { get; set; }
		public Color SelectedGridLineColor { get; set; }
		public Color SelectedActiveBackgroundColor { get; set; }
	}

	public interface IScrollBarRenderer
	{
	}

	public class DefaultScrollBarRenderer : IScrollBarRenderer
	{
		public DefaultScrollBarRenderer() { }
	}

	/// <summary>Page margins of a print, in hundredths of an inch.</summary>
	[Serializable]
	public class PrintMargin
	{
		public PrintMargin() { }
		public PrintMargin(int top, int bottom, int left, int right, int header, int footer)
		{
			Top = top; Bottom = bottom; Left = left; Right = right; Header = header; Footer = footer;
		}
		public int Top { get; set; }
		public int Bottom { get; set; }
		public int Left { get; set; }
		public int Right { get; set; }
		public int Header { get; set; }
		public int Footer { get; set; }
	}

	/// <summary>Settings used when no printer is installed.</summary>
	[Serializable]
	public class NoPrinterPrintInfo
	{
		public NoPrinterPrintInfo() { PaperSize = new System.Drawing.Printing.PaperSize("Letter", 850, 1100); }
		public System.Drawing.Printing.PaperSize PaperSize { get; set; }
		public bool SupportColor { get; set; }
		public float HardMarginX { get; set; }
		public float HardMarginY { get; set; }
		public Rectangle Bounds { get; set; }
	}

	/// <summary>How a sheet prints; with PrintToPdf the print writes PdfFileName instead.</summary>
	[Serializable]
	public class PrintInfo
	{
		public PrintInfo()
		{
			Margin = new PrintMargin(50, 50, 50, 50, 25, 25);
			NoPrinterSetting = new NoPrinterPrintInfo();
			ShowColor = true;
			ShowGrid = true;
			ShowBorder = true;
			ZoomFactor = 1f;
			PrintType = PrintType.All;
			Orientation = PrintOrientation.Auto;
			ShowColumnHeader = PrintHeader.Show;
			ShowRowHeader = PrintHeader.Show;
		}

		internal PrintInfo Copy()
		{
			PrintInfo copy = (PrintInfo)MemberwiseClone();
			if (Margin != null)
				copy.Margin = new PrintMargin(Margin.Top, Margin.Bottom, Margin.Left, Margin.Right, Margin.Header, Margin.Footer);
			return copy;
		}

		public string JobName { get; set; }
		public string Footer { get; set; }
		public string PdfFileName { get; set; }
		public bool PrintToPdf { get; set; }
		public bool Preview { get; set; }
		public bool ShowPrintDialog { get; set; }
		public bool ShowColor { get; set; }
		public bool ShowGrid { get; set; }
		public bool ShowBorder { get; set; }
		public bool ShowShadows { get; set; }
		public bool UseMax { get; set; }
		public int RepeatColEnd { get; set; }
		public int RepeatColStart { get; set; }
		public int RepeatRowStart { get; set; }
		public int RepeatRowEnd { get; set; }
		public float ZoomFactor { get; set; }
		public PrintHeader ShowColumnHeader { get; set; }
		public PrintHeader ShowRowHeader { get; set; }
		public PrintMargin Margin { get; set; }
		public NoPrinterPrintInfo NoPrinterSetting { get; set; }
		public PrintOrientation Orientation { get; set; }
		public PrintPageOrder PageOrder { get; set; }
		public PrintType PrintType { get; set; }
		public int ColStart { get; set; }
		public int ColEnd { get; set; }
		public int RowStart { get; set; }
		public int RowEnd { get; set; }
		public bool ShowRowHeaders { get { return ShowRowHeader != PrintHeader.Hide && ShowRowHeader != PrintHeader.Never; } set { ShowRowHeader = value ? PrintHeader.Show : PrintHeader.Hide; } }
		public bool ShowColumnHeaders { get { return ShowColumnHeader != PrintHeader.Hide && ShowColumnHeader != PrintHeader.Never; } set { ShowColumnHeader = value ? PrintHeader.Show : PrintHeader.Hide; } }
		public bool PrintShapes { get; set; }
		public PdfWriteMode PdfWriteMode { get; set; }
		public Color[] Colors { get; set; }
		public System.Drawing.Printing.PaperSize PaperSize { get; set; }
	}
}
