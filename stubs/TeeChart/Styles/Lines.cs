// Stand-in for Steema TeeChart (not available here): only the members this suite calls.
// Line-like series: BaseLine, CustomPoint, Custom, Line, FastLine, Points, HorizLine, Area, Bubble, Volume.
using System;
using System.Collections.Generic;
using System.Drawing;
using Steema.TeeChart.Drawing;

namespace Steema.TeeChart.Styles
{
	public enum PointerStyles { Rectangle, Circle, Triangle, DownTriangle, Cross, DiagCross, Star, Diamond, SmallDot, Nothing, LeftTriangle, RightTriangle, Sphere, PolishedSphere }

	public class SeriesPointer
	{
		public SeriesPointer() { }
		public PointerStyles Style { get; set; } = PointerStyles.Rectangle;
		public int HorizSize { get; set; } = 4;
		public int VertSize { get; set; } = 4;
		public bool Visible { get; set; }
		public ChartBrush Brush { get; } = new ChartBrush { Color = Color.Empty };
		public ChartPen Pen { get; } = new ChartPen();
		public Gradient Gradient { get { return Brush.Gradient; } }
		public bool Draw3D { get; set; }
		public bool Dark3D { get; set; }
		public bool InflateMargins { get; set; } = true;

		internal void Draw(Graphics3D g, int x, int y, Color color)
		{
			if (Style == PointerStyles.Nothing) return;
			g.Brush = new ChartBrush { Color = Brush.Color.IsEmpty ? color : Brush.Color };
			g.Pen = Pen;
			int h = Math.Max(1, HorizSize), v = Math.Max(1, VertSize);
			switch (Style)
			{
				case PointerStyles.Circle:
				// Sphere and PolishedSphere are drawn as flat filled ellipses here, without the
				// shading TeeChart gives them.
				case PointerStyles.Sphere:
				case PointerStyles.PolishedSphere:
				// SmallDot is drawn as a full-size ellipse in this stub, while TeeChart paints it
				// as a single dot.
				case PointerStyles.SmallDot:
					g.Ellipse(x - h, y - v, x + h, y + v); break;
				case PointerStyles.Triangle:
					g.Triangle(new Point(x - h, y + v), new Point(x + h, y + v), new Point(x, y - v)); break;
				case PointerStyles.DownTriangle:
					g.Triangle(new Point(x - h, y - v), new Point(x + h, y - v), new Point(x, y + v)); break;
				case PointerStyles.LeftTriangle:
					g.Triangle(new Point(x + h, y - v), new Point(x + h, y + v), new Point(x - h, y)); break;
				case PointerStyles.RightTriangle:
					g.Triangle(new Point(x - h, y - v), new Point(x - h, y + v), new Point(x + h, y)); break;
				case PointerStyles.Diamond:
					g.Triangle(new Point(x - h, y), new Point(x + h, y), new Point(x, y - v));
					g.Triangle(new Point(x - h, y), new Point(x + h, y), new Point(x, y + v)); break;
				case PointerStyles.Cross:
				// Star is drawn here as a plain cross, while TeeChart draws the upright and
				// diagonal crosses together.
				case PointerStyles.Star:
					g.Pen = new ChartPen(g.Brush.Color);
					g.Line(x - h, y, x + h, y); g.Line(x, y - v, x, y + v); break;
				case PointerStyles.DiagCross:
					g.Pen = new ChartPen(g.Brush.Color);
					g.Line(x - h, y - v, x + h, y + v); g.Line(x - h, y + v, x + h, y - v); break;
				default:
					g.Rectangle(x - h, y - v, x + h, y + v); break;
			}
		}
	}

	/// <summary>A series drawn with a line pen.</summary>
	public class BaseLine : Series
	{
		public BaseLine() { }
		public ChartPen LinePen { get; } = new ChartPen { Color = Color.Empty };
	}

	/// <summary>A series with a pointer at each point.</summary>
	public class CustomPoint : BaseLine
	{
		public CustomPoint() { }
		public SeriesPointer Pointer { get; } = new SeriesPointer();
		public TreatNullsStyle TreatNulls { get; set; }

		protected bool DrawLines { get; set; }

		protected override void Draw(Graphics3D g)
		{
			VisibleRange();
			Point previous = Point.Empty;
			bool havePrevious = false;
			for (int i = 0; i < Count; i++)
			{
				if (IsNull(i)) { havePrevious = false; continue; }
				Point p = new Point(CalcXPos(i), CalcYPos(i));
				Color c = ValueColor(i);
				if (DrawLines && LinePen.Visible && havePrevious)
				{
					g.Pen = new ChartPen(LinePen.Color.IsEmpty || ColorEach ? c : LinePen.Color) { Width = LinePen.Width, Style = LinePen.Style };
					g.Line(previous, p);
				}
				if (Pointer.Visible) Pointer.Draw(g, p.X, p.Y, c);
				previous = p;
				havePrevious = true;
			}
		}
	}

	/// <summary>Line-like series with options shared by Line, Area, HorizLine.</summary>
	public class Custom : CustomPoint
	{
		public Custom() { DrawLines = true; }
		public bool ClickableLine { get; set; } = true;
		public bool ColorEachLine { get; set; } = true;
		/// <summary>
		/// Stairs is stored but never read, so points are always joined by straight segments, while
		/// TeeChart draws steps when it is true.
		/// </summary>
		public bool Stairs { get; set; }
		public ChartPen OutLine { get; } = new ChartPen { Visible = false };
	}

	public class Line : Custom
	{
		public Line() { }
	}

	public class FastLine : BaseLine
	{
		public FastLine() { }
		public TreatNullsStyle TreatNulls { get; set; }

		protected override void Draw(Graphics3D g)
		{
			VisibleRange();
			g.Pen = new ChartPen(LinePen.Color.IsEmpty ? ValueColor(0) : LinePen.Color) { Width = LinePen.Width, Style = LinePen.Style };
			for (int i = 1; i < Count; i++)
				g.Line(CalcXPos(i - 1), CalcYPos(i - 1), CalcXPos(i), CalcYPos(i));
		}
	}

	public class Points : CustomPoint
	{
		public Points() { Pointer.Visible = true; }
	}

	public class HorizLine : Custom
	{
		/// <summary>
		/// This stub draws exactly like Line, while TeeChart's HorizLine runs its values along the
		/// horizontal axis.
		/// </summary>
		public HorizLine() { }
	}

	public enum MultiAreas { None, Stacked, Stacked100 }

	public class Area : Custom
	{
		public MultiAreas MultiArea { get; set; }
		public Area() { }
		public ChartPen AreaLines { get; } = new ChartPen();
		public ChartBrush AreaBrush { get { return Brush; } }
		public bool UseOrigin { get; set; }
		public double Origin { get; set; }

		protected override void Draw(Graphics3D g)
		{
			Axis v = GetVertAxis;
			if (v != null)
			{
				int baseY = v.CalcPosValue(UseOrigin ? Origin : v.Minimum);
				for (int i = 1; i < Count; i++)
				{
					Point[] poly = { new Point(CalcXPos(i - 1), baseY), new Point(CalcXPos(i - 1), CalcYPos(i - 1)), new Point(CalcXPos(i), CalcYPos(i)), new Point(CalcXPos(i), baseY) };
					// The fill always uses a fixed alpha of 160 and ignores Transparency, while
					// TeeChart fills areas opaquely unless Transparency is set.
					using (SolidBrush b = new SolidBrush(Color.FromArgb(160, ValueColor(i)))) g.Graphics.FillPolygon(b, poly);
				}
			}
			base.Draw(g);
		}
	}

	public class Bubble : CustomPoint
	{
		public Bubble() { Pointer.Visible = true; Pointer.Style = PointerStyles.Circle; RadiusValues = new ValueList(this, "Radius"); }
		public ValueList RadiusValues { get; private set; }
		protected override ValueList[] ValueLists() { return new[] { XValues, YValues, RadiusValues }; }
		/// <summary>
		/// RadiusValues is kept but never used in drawing, so every bubble has the pointer's size,
		/// while TeeChart sizes each bubble by its radius value.
		/// </summary>
		protected override void AddExtra(int index) { if (RadiusValues.Count < Count) RadiusValues.values.Insert(index, Pointer.HorizSize); }
		public int Add(double x, double y, double radius, string text, Color color)
		{
			int i = Add(x, y, text, color);
			RadiusValues[i] = radius;
			return i;
		}
	}

	/// <summary>Vertical lines from the origin (or the axis bottom) to each value.</summary>
	public class Volume : Custom
	{
		public Volume() { }
		public bool UseOrigin { get; set; }
		public double Origin { get; set; }

		protected override void Draw(Graphics3D g)
		{
			Axis v = GetVertAxis;
			if (v == null) return;
			int baseY = UseOrigin ? v.CalcPosValue(Origin) : v.IEndPos;
			for (int i = 0; i < Count; i++)
			{
				g.Pen = new ChartPen(LinePen.Color.IsEmpty || ColorEach ? ValueColor(i) : LinePen.Color) { Width = LinePen.Width };
				int x = CalcXPos(i);
				g.Line(x, baseY, x, CalcYPos(i));
			}
		}
	}
}
