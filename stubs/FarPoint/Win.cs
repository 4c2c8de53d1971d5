// Stand-in for FarPoint Spread for WinForms (not available here): only the members this suite calls.
// FarPoint.Win: borders, pictures and the shared enums.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace FarPoint.Win
{
	public enum ComplexBorderSideStyle
	{
		None, Empty, ThinLine, MediumLine, ThickLine, SolidHair, Solid, SolidMedium, SolidThick, ThinSolid, Flat,
		Dashed, Dotted, DashDotDot, DotDashLine, MediumDashDot, MediumDashDotDot, MediumDotDash, SlantedDashDotLine,
		MediumSolid, Double, DoubleLine, Emboss, Groove, Raised, OuterContinuous, RecessedThinDashed, RecessedThinDotted,
		SolidWithShadow, ThickInside, ThinInside
	}

	public enum RenderStyle { Normal, Fit, Stretch, Tile }
	public enum VisualStyles { Auto, On, Off }
	public enum HorizontalAlignment { Left, Center, Right }
	public enum VerticalAlignment { Top, Center, Bottom }
	public enum BevelBorderType { Raised, Lowered }
	public enum ButtonAlign { Left, Right }

	/// <summary>A cell or control border that can paint itself around a rectangle.</summary>
	public interface IBorder
	{
		void Paint(Graphics g, Rectangle r);
	}

	/// <summary>One side of a ComplexBorder: a style, a colour and a width.</summary>
	[Serializable]
	public class ComplexBorderSide
	{
		public ComplexBorderSide() : this(ComplexBorderSideStyle.ThinLine, Color.Black) { }
		public ComplexBorderSide(ComplexBorderSideStyle style) : this(style, Color.Black) { }
		public ComplexBorderSide(Color color) : this(ComplexBorderSideStyle.ThinLine, color) { }
		public ComplexBorderSide(Color color, int width) : this(ComplexBorderSideStyle.ThinLine, color) { Width = width; }
		public ComplexBorderSide(ComplexBorderSideStyle style, Color color)
		{
			Style = style;
			Color = color;
			Width = 1;
			Visible = true;
		}
		public ComplexBorderSide(bool visible, Color color, int width, DashStyle dashStyle, float[] dashPattern, float[] compoundArray)
			: this(ComplexBorderSideStyle.ThinLine, color)
		{
			Visible = visible;
			Width = width;
			DashStyle = dashStyle;
			DashPattern = dashPattern;
			CompoundArray = compoundArray;
		}

		public ComplexBorderSideStyle Style { get; set; }
		public Color Color { get; set; }
		public int Width { get; set; }
		public bool Visible { get; set; }
		public DashStyle DashStyle { get; set; }
		public float[] DashPattern { get; set; }
		public float[] CompoundArray { get; set; }

		internal bool Draws
		{
			get { return Visible && Width > 0 && Style != ComplexBorderSideStyle.None && Style != ComplexBorderSideStyle.Empty; }
		}

		/// <summary>
		/// This stub ignores DashPattern and CompoundArray and gives Double, DoubleLine, Groove,
		/// Emboss, Raised and the other three-dimensional styles one plain line, unlike Spread,
		/// which draws those styles with more than one line.
		/// </summary>
		internal Pen MakePen()
		{
			Color c = Color.IsEmpty ? Color.Black : Color;
			int w = Width;
			if (Style == ComplexBorderSideStyle.MediumLine || Style == ComplexBorderSideStyle.SolidMedium || Style == ComplexBorderSideStyle.MediumDashDot
				|| Style == ComplexBorderSideStyle.MediumDashDotDot || Style == ComplexBorderSideStyle.MediumDotDash)
				w = Math.Max(w, 2);
			if (Style == ComplexBorderSideStyle.ThickLine || Style == ComplexBorderSideStyle.SolidThick || Style == ComplexBorderSideStyle.ThickInside)
				w = Math.Max(w, 3);
			Pen pen = new Pen(c, w);
			if (DashStyle != DashStyle.Solid)
				pen.DashStyle = DashStyle;
			switch (Style)
			{
				case ComplexBorderSideStyle.Dashed:
				case ComplexBorderSideStyle.RecessedThinDashed:
					pen.DashStyle = DashStyle.Dash;
					break;
				case ComplexBorderSideStyle.Dotted:
				case ComplexBorderSideStyle.RecessedThinDotted:
					pen.DashStyle = DashStyle.Dot;
					break;
				case ComplexBorderSideStyle.DashDotDot:
				case ComplexBorderSideStyle.MediumDashDotDot:
					pen.DashStyle = DashStyle.DashDotDot;
					break;
				case ComplexBorderSideStyle.DotDashLine:
				case ComplexBorderSideStyle.MediumDashDot:
				case ComplexBorderSideStyle.MediumDotDash:
				case ComplexBorderSideStyle.SlantedDashDotLine:
					pen.DashStyle = DashStyle.DashDot;
					break;
			}
			return pen;
		}
	}

	/// <summary>A border whose four sides are drawn separately.</summary>
	[Serializable]
	public class ComplexBorder : IBorder
	{
		public ComplexBorder() : this(new ComplexBorderSide()) { }
		public ComplexBorder(ComplexBorderSide side) : this(side, side, side, side) { }
		public ComplexBorder(ComplexBorderSide left, ComplexBorderSide top, ComplexBorderSide right, ComplexBorderSide bottom)
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}

		public ComplexBorderSide Left { get; set; }
		public ComplexBorderSide Top { get; set; }
		public ComplexBorderSide Right { get; set; }
		public ComplexBorderSide Bottom { get; set; }

		public void Paint(Graphics g, Rectangle r)
		{
			PaintSide(g, Left, r.Left, r.Top, r.Left, r.Bottom - 1);
			PaintSide(g, Top, r.Left, r.Top, r.Right - 1, r.Top);
			PaintSide(g, Right, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
			PaintSide(g, Bottom, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
		}

		private static void PaintSide(Graphics g, ComplexBorderSide side, int x1, int y1, int x2, int y2)
		{
			if (side == null || !side.Draws)
				return;
			using (Pen pen = side.MakePen())
				g.DrawLine(pen, x1, y1, x2, y2);
		}
	}

	/// <summary>A plain line border on chosen sides.</summary>
	[Serializable]
	public class LineBorder : IBorder
	{
		public LineBorder(Color color) : this(color, 1) { }
		public LineBorder(Color color, int thickness) : this(color, thickness, true, true, true, true) { }
		public LineBorder(Color color, int thickness, bool left, bool top, bool right, bool bottom)
		{
			Color = color;
			Thickness = thickness;
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}

		public Color Color { get; set; }
		public int Thickness { get; set; }
		public bool Left { get; set; }
		public bool Top { get; set; }
		public bool Right { get; set; }
		public bool Bottom { get; set; }

		public void Paint(Graphics g, Rectangle r)
		{
			using (Pen pen = new Pen(Color, Math.Max(1, Thickness)))
			{
				if (Left) g.DrawLine(pen, r.Left, r.Top, r.Left, r.Bottom - 1);
				if (Top) g.DrawLine(pen, r.Left, r.Top, r.Right - 1, r.Top);
				if (Right) g.DrawLine(pen, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
				if (Bottom) g.DrawLine(pen, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
			}
		}
	}

	/// <summary>Two borders drawn one inside the other.</summary>
	[Serializable]
	public class CompoundBorder : IBorder
	{
		public CompoundBorder(IBorder outside, IBorder inside) { Outside = outside; Inside = inside; }
		public IBorder Outside { get; set; }
		public IBorder Inside { get; set; }

		public void Paint(Graphics g, Rectangle r)
		{
			if (Outside != null) Outside.Paint(g, r);
			if (Inside != null) Inside.Paint(g, Rectangle.Inflate(r, -1, -1));
		}
	}

	/// <summary>A raised or lowered 3D border.</summary>
	[Serializable]
	public class BevelBorder : IBorder
	{
		public BevelBorder(BevelBorderType type) : this(type, SystemColors.ControlLightLight, SystemColors.ControlDark) { }
		public BevelBorder(BevelBorderType type, Color highlight, Color shadow) : this(type, highlight, shadow, 1) { }
		public BevelBorder(BevelBorderType type, Color highlight, Color shadow, int thickness)
		{
			Type = type;
			Highlight = highlight;
			Shadow = shadow;
			Thickness = thickness;
		}

		public BevelBorderType Type { get; set; }
		public Color Highlight { get; set; }
		public Color Shadow { get; set; }
		public int Thickness { get; set; }

		/// <summary>
		/// This stub never reads Thickness, so the bevel is always one pixel wide, unlike Spread,
		/// which draws it as thick as asked.
		/// </summary>
		public void Paint(Graphics g, Rectangle r)
		{
			Color topLeft = Type == BevelBorderType.Raised ? Highlight : Shadow;
			Color bottomRight = Type == BevelBorderType.Raised ? Shadow : Highlight;
			using (Pen a = new Pen(topLeft), b = new Pen(bottomRight))
			{
				g.DrawLine(a, r.Left, r.Top, r.Right - 1, r.Top);
				g.DrawLine(a, r.Left, r.Top, r.Left, r.Bottom - 1);
				g.DrawLine(b, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
				g.DrawLine(b, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
			}
		}
	}

	/// <summary>An image with the way it is laid into a rectangle.</summary>
	[Serializable]
	public class Picture
	{
		public Picture(Image image, RenderStyle style) : this(image, style, Color.Empty, 0, HorizontalAlignment.Center, VerticalAlignment.Center) { }
		public Picture(Image image, RenderStyle style, Color transparencyColor, int transparencyTolerance, HorizontalAlignment alignHorz, VerticalAlignment alignVert)
		{
			Image = image;
			Style = style;
			TransparencyColor = transparencyColor;
			TransparencyTolerance = transparencyTolerance;
			AlignHorz = alignHorz;
			AlignVert = alignVert;
		}

		public Image Image { get; set; }
		public RenderStyle Style { get; set; }
		public Color TransparencyColor { get; set; }
		public int TransparencyTolerance { get; set; }
		public HorizontalAlignment AlignHorz { get; set; }
		public VerticalAlignment AlignVert { get; set; }

		internal void Paint(Graphics g, Rectangle r)
		{
			if (Image == null)
				return;
			if (Style == RenderStyle.Stretch || Style == RenderStyle.Fit)
			{
				g.DrawImage(Image, r);
				return;
			}
			// Tile falls through to here, so this stub draws the image once at its aligned place,
			// unlike Spread, where Tile repeats the image across the rectangle.
			int x = AlignHorz == HorizontalAlignment.Left ? r.X : AlignHorz == HorizontalAlignment.Right ? r.Right - Image.Width : r.X + (r.Width - Image.Width) / 2;
			int y = AlignVert == VerticalAlignment.Top ? r.Y : AlignVert == VerticalAlignment.Bottom ? r.Bottom - Image.Height : r.Y + (r.Height - Image.Height) / 2;
			g.DrawImage(Image, x, y, Image.Width, Image.Height);
		}
	}

	/// <summary>The drop-down editor a combo box cell opens.</summary>
	public class FpCombo : System.Windows.Forms.ComboBox
	{
	}
}

namespace FarPoint.Win.SuperEdit
{
	public enum AcceptsArrowKeys { Disable }
}
