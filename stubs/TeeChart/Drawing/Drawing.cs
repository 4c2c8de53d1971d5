// Stand-in for Steema TeeChart (not available here): only the members this suite calls.
// Drawing helpers: pens, brushes, fonts, shapes and the Graphics3D painter.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Steema.TeeChart.Drawing
{
	public enum BevelStyles { None, Lowered, Raised, Flat }
	public enum EdgeStyles { None, Curved }
	public enum TextShapeStyle { Rectangle, RoundRectangle }

	public struct PointDouble
	{
		public double X;
		public double Y;
		public PointDouble(double x, double y) { X = x; Y = y; }
		public static readonly PointDouble Empty = new PointDouble();
	}

	public class Gradient
	{
		public bool Visible { get; set; }
		public Color StartColor { get; set; }
		public Color EndColor { get; set; }
		public Color MiddleColor { get; set; }
		public bool UseMiddle { get; set; }
		public LinearGradientMode Direction { get; set; }
		public int Transparency { get; set; }
		public double Angle { get; set; }
		public bool GammaCorrection { get; set; }
		public GradientStyle Style { get; } = new GradientStyle();
	}

	public enum PathGradientMode { Circle, Rectangle, Radial, Center }

	public class GradientStyle
	{
		public PathGradientMode Direction { get; set; }
		public bool Visible { get; set; }
	}

	public class ChartPen
	{
		public ChartPen() { }
		public ChartPen(Color color) { Color = color; }
		public Color Color { get; set; } = Color.Black;
		public int Width { get; set; } = 1;
		public bool Visible { get; set; } = true;
		public DashStyle Style { get; set; } = DashStyle.Solid;
		public int Transparency { get; set; }
		public LineCap EndCap { get; set; }
		public Chart Chart { get; set; }
		public Pen DrawingPen
		{
			// DrawingPen ignores the pen's Transparency and EndCap, which TeeChart applies when it
			// draws with a ChartPen.
			get { return new Pen(Color, Math.Max(1, Width)) { DashStyle = Style }; }
		}
	}

	public class ChartBrush
	{
		public Color Color { get; set; } = Color.White;
		public Color ForegroundColor { get; set; }
		public Gradient Gradient { get; } = new Gradient();
		public bool Visible { get; set; } = true;
		public bool Solid { get; set; } = true;
		public HatchStyle Style { get; set; }
		public int Transparency { get; set; }
	}

	public class Shadow
	{
		public bool Visible { get; set; }
		public ChartBrush Brush { get; } = new ChartBrush();
		public bool Smooth { get; set; }
		public int SmoothBlur { get; set; }
	}

	public class ChartFont
	{
		public ChartFont() { }
		public ChartFont(Chart chart, Font font) { DrawingFont = font; }
		public string Name { get; set; } = "Arial";
		public float SizeFloat { get; set; } = 8f;
		public int Size { get { return (int)SizeFloat; } set { SizeFloat = value; } }
		public bool Bold { get; set; }
		public bool Italic { get; set; }
		public bool Underline { get; set; }
		public bool Strikeout { get; set; }
		public ChartBrush Brush { get; } = new ChartBrush { Color = Color.Black };
		public Color Color { get { return Brush.Color; } set { Brush.Color = value; } }
		public Shadow Shadow { get; } = new Shadow();
		public Font DrawingFont
		{
			get
			{
				FontStyle style = FontStyle.Regular;
				if (Bold) style |= FontStyle.Bold;
				if (Italic) style |= FontStyle.Italic;
				if (Underline) style |= FontStyle.Underline;
				if (Strikeout) style |= FontStyle.Strikeout;
				return new Font(Name, SizeFloat <= 0 ? 8f : SizeFloat, style);
			}
			set
			{
				if (value == null) return;
				Name = value.Name; SizeFloat = value.Size; Bold = value.Bold; Italic = value.Italic; Underline = value.Underline; Strikeout = value.Strikeout;
			}
		}
	}

	public class Bevel
	{
		public BevelStyles Inner { get; set; }
		public BevelStyles Outer { get; set; }
		public Color ColorOne { get; set; }
		public Color ColorTwo { get; set; }
		public string StringColorOne { get; set; }
		public string StringColorTwo { get; set; }
	}

	/// <summary>A rectangle with border, fill and font (titles, legend, walls, panel...).</summary>
	public class Shape
	{
		public Bevel Bevel { get; } = new Bevel();
		public ChartBrush Brush { get; } = new ChartBrush();
		public ChartPen Pen { get; } = new ChartPen();
		public ChartFont Font { get; } = new ChartFont();
		public Shadow Shadow { get; } = new Shadow();
		public Color Color { get { return Brush.Color; } set { Brush.Color = value; } }
		public bool Transparent { get; set; }
		public bool Visible { get; set; } = true;
		public bool CustomPosition { get; set; }
		public int Left { get; set; }
		public int Top { get; set; }
		public int Right { get; set; }
		public int Bottom { get; set; }
		public int Width { get { return Right - Left; } set { Right = Left + value; } }
		public int Height { get { return Bottom - Top; } set { Bottom = Top + value; } }
		public Rectangle ShapeBounds { get; set; }
		public TextShapeStyle ShapeStyle { get; set; }
		public int BorderRound { get; set; }
	}

	/// <summary>A shape that shows lines of text.</summary>
	public class TextShape : Shape
	{
		public string[] Lines { get; set; } = new string[0];
		public string Text
		{
			get { return string.Join(Environment.NewLine, Lines ?? new string[0]); }
			set { Lines = string.IsNullOrEmpty(value) ? new string[0] : value.Replace("\r\n", "\n").Split('\n'); }
		}
		public StringAlignment TextAlign { get; set; } = StringAlignment.Center;
	}

	/// <summary>Paints on the chart's GDI+ surface with the current Pen, Brush and Font.</summary>
	public class Graphics3D
	{
		public Graphics3D() { }
		public Graphics3D(Graphics graphics) { this.Graphics = graphics; }

		public Graphics Graphics { get; set; }
		public Chart Chart { get; set; }
		public ChartPen Pen { get; set; } = new ChartPen();
		public ChartBrush Brush { get; set; } = new ChartBrush();
		public ChartFont Font { get; set; } = new ChartFont();
		/// <summary>The colour with an alpha for a transparency percentage (0 = opaque).</summary>
		public static Color TransparentColor(int transparency, Color color)
		{
			return Color.FromArgb(255 - Math.Max(0, Math.Min(100, transparency)) * 255 / 100, color);
		}
		public StringAlignment TextAlign { get; set; } = StringAlignment.Near;

		Graphics Surface
		{
			get
			{
				if (Graphics == null) Graphics = Graphics.FromImage(new Bitmap(1, 1));
				return Graphics;
			}
		}

		public void Line(int x0, int y0, int x1, int y1)
		{
			if (!Pen.Visible) return;
			using (Pen pen = Pen.DrawingPen) Surface.DrawLine(pen, x0, y0, x1, y1);
		}
		public void Line(Point p0, Point p1) { Line(p0.X, p0.Y, p1.X, p1.Y); }
		public void Rectangle(Rectangle r) { Rectangle(r.Left, r.Top, r.Right, r.Bottom); }
		public void Rectangle(int left, int top, int right, int bottom)
		{
			FillRectangle(left, top, right, bottom);
			if (Pen.Visible)
				using (Pen pen = Pen.DrawingPen) Surface.DrawRectangle(pen, Math.Min(left, right), Math.Min(top, bottom), Math.Abs(right - left), Math.Abs(bottom - top));
		}
		/// <summary>
		/// Every fill here uses the plain Brush.Color only, so a brush's Gradient, hatch Style,
		/// Solid flag and Transparency have no effect in this stub, unlike TeeChart's painter,
		/// which honours them.
		/// </summary>
		public void FillRectangle(int left, int top, int right, int bottom)
		{
			if (!Brush.Visible) return;
			using (SolidBrush brush = new SolidBrush(Brush.Color))
				Surface.FillRectangle(brush, Math.Min(left, right), Math.Min(top, bottom), Math.Abs(right - left), Math.Abs(bottom - top));
		}
		public void FillRectangle(Rectangle r) { FillRectangle(r.Left, r.Top, r.Right, r.Bottom); }
		public void FillRectangle(Brush brush, int x, int y, int width, int height) { Surface.FillRectangle(brush, x, y, width, height); }
		/// <summary>Draws part of an image into a rectangle.</summary>
		public void Draw(Rectangle destination, Rectangle source, Image image, bool transparent)
		{
			if (image != null) Surface.DrawImage(image, destination, source, GraphicsUnit.Pixel);
		}
		/// <summary>The triangle at depth z (drawn flat: the chart is 2D).</summary>
		public void Triangle(Point p0, Point p1, Point p2, int z) { Triangle(p0, p1, p2); }
		public void Triangle(Point p0, Point p1, Point p2)
		{
			Point[] points = { p0, p1, p2 };
			if (Brush.Visible) using (SolidBrush brush = new SolidBrush(Brush.Color)) Surface.FillPolygon(brush, points);
			if (Pen.Visible) using (Pen pen = Pen.DrawingPen) Surface.DrawPolygon(pen, points);
		}
		public void Ellipse(int left, int top, int right, int bottom)
		{
			if (Brush.Visible) using (SolidBrush brush = new SolidBrush(Brush.Color)) Surface.FillEllipse(brush, left, top, right - left, bottom - top);
			if (Pen.Visible) using (Pen pen = Pen.DrawingPen) Surface.DrawEllipse(pen, left, top, right - left, bottom - top);
		}
		public void TextOut(int x, int y, string text)
		{
			using (Font font = Font.DrawingFont)
			using (SolidBrush brush = new SolidBrush(Font.Color))
			{
				float w = Surface.MeasureString(text ?? "", font).Width;
				float left = TextAlign == StringAlignment.Center ? x - w / 2 : TextAlign == StringAlignment.Far ? x - w : x;
				Surface.DrawString(text ?? "", font, brush, left, y);
			}
		}
		public float TextWidth(string text)
		{
			using (Font font = Font.DrawingFont) return Surface.MeasureString(text ?? "", font).Width;
		}
		public float TextHeight(string text)
		{
			using (Font font = Font.DrawingFont) return Surface.MeasureString(text ?? "", font).Height;
		}
		public SizeF MeasureString(ChartFont font, string text)
		{
			using (Font f = font.DrawingFont) return Surface.MeasureString(text ?? "", f);
		}
		public void ClipRectangle(int left, int top, int right, int bottom) { Surface.SetClip(new Rectangle(left, top, right - left, bottom - top)); }
		public void ClearClipRegions() { Surface.ResetClip(); }
	}

	public class Graphics3DGdiPlus : Graphics3D
	{
		public Graphics3DGdiPlus() { }
		public Graphics3DGdiPlus(Graphics graphics) : base(graphics) { }
	}
}
