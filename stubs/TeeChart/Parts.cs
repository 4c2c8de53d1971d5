// Stand-in for Steema TeeChart (not available here): only the members this suite calls.
// Chart parts: legend, titles, panel, walls, aspect, zoom, panning, paging, series list, enums and event types.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;

namespace Steema.TeeChart
{
	public enum LegendStyles { Auto, Series, Values }
	public enum LegendAlignments { Left, Right, Top, Bottom }
	public enum LegendTextStyles { Plain, LeftValue, RightValue, LeftPercent, RightPercent, XValue, Value }
	public enum LegendSymbolSize { Percentage, Pixels }
	public enum ScrollModes { None, Horizontal, Vertical, Both }
	public enum ZoomDirections { Horizontal, Vertical, Both }
	public enum PanelMarginUnits { Percent, Pixels }
	public enum DateTimeSteps
	{
		OneMillisecond, OneSecond, FiveSeconds, TenSeconds, FifteenSeconds, ThirtySeconds, OneMinute, FiveMinutes, TenMinutes,
		FifteenMinutes, ThirtyMinutes, OneHour, TwoHours, SixHours, TwelveHours, OneDay, TwoDays, ThreeDays, OneWeek,
		HalfMonth, OneMonth, TwoMonths, ThreeMonths, FourMonths, SixMonths, OneYear, None
	}

	public delegate void PaintChartEventHandler(object sender, Graphics3D g);

	public class SymbolDrawEventArgs : EventArgs
	{
		public SymbolDrawEventArgs(Color color, Rectangle rect, Series series, int index)
		{ Color = color; Rect = rect; Series = series; Index = index; }
		public Color Color { get; set; }
		public Rectangle Rect { get; }
		public Series Series { get; }
		public int Index { get; }
	}
	public delegate void SymbolDrawEventHandler(object sender, SymbolDrawEventArgs e);

	public class LegendSymbol
	{
		public int Width { get; set; } = 20;
		public LegendSymbolSize WidthUnits { get; set; } = LegendSymbolSize.Percentage;
		public bool Visible { get; set; } = true;
		public bool Continuous { get; set; }
		public bool Continous { get { return Continuous; } set { Continuous = value; } }
		public bool DefaultPen { get; set; } = true;
		public ChartPen Pen { get; } = new ChartPen();
		public bool Squared { get; set; }
		public event SymbolDrawEventHandler OnSymbolDraw;
		internal Color Raise(Color color, Rectangle rect, Series series, int index)
		{
			if (OnSymbolDraw == null) return color;
			SymbolDrawEventArgs e = new SymbolDrawEventArgs(color, rect, series, index);
			OnSymbolDraw(this, e);
			return e.Color;
		}
	}

	public class LegendTitle : TextShape { }

	/// <summary>One drawn row of the legend.</summary>
	public class LegendItem
	{
		public string Text { get; set; }
		public Rectangle SymbolRectangle { get; set; }
		public Series Series { get; set; }
		internal Rectangle Bounds { get; set; }
	}

	public class Legend : TextShape
	{
		public Legend() { Brush.Color = Color.White; TextAlign = StringAlignment.Near; }
		public LegendAlignments Alignment { get; set; } = LegendAlignments.Right;
		public bool CheckBoxes { get; set; }
		public bool ColumnWidthAuto { get; set; } = true;
		public int[] ColumnWidths { get; set; } = new int[2];
		public bool FontSeriesColor { get; set; }
		public bool Inverted { get; set; }
		public LegendStyles LegendStyle { get; set; }
		public LegendSymbol Symbol { get; } = new LegendSymbol();
		public LegendTextStyles TextStyle { get; set; }
		public LegendTitle Title { get; } = new LegendTitle();
		public int TopLeftPos { get; set; }
		public int VertMargin { get; set; }
		public int VertSpacing { get; set; }
		public bool ResizeChart { get; set; } = true;
		public Series Series { get; set; }
		public bool CurrentPage { get; set; }
		public List<LegendItem> Items { get; } = new List<LegendItem>();
		public bool DrawBehind { get; set; }
		/// <summary>Index of the legend row under (x, y), or -1.</summary>
		internal int Clicked(int x, int y)
		{
			return Items.FindIndex(i => i.Bounds.Contains(x, y));
		}
	}

	public class Title : TextShape
	{
		public Title() { Transparent = true; Font.SizeFloat = 10f; }
	}

	public class ChartPanel : Shape
	{
		public double MarginLeft { get; set; } = 3;
		public double MarginRight { get; set; } = 3;
		public double MarginTop { get; set; } = 4;
		public double MarginBottom { get; set; } = 4;
		public PanelMarginUnits MarginUnits { get; set; }
	}

	public class Wall : Shape
	{
		public Wall() { Brush.Color = Color.White; }
		public int Size { get; set; }
		public bool ApplyDark { get; set; }
	}

	public class Walls
	{
		public Wall Back { get; } = new Wall();
		public Wall Bottom { get; } = new Wall();
		public Wall Left { get; } = new Wall();
		public Wall Right { get; } = new Wall();
		public bool Visible { get; set; } = true;
	}

	public class Aspect
	{
		/// <summary>
		/// View3D starts false in this stub, whereas a new TeeChart chart is drawn in 3D by
		/// default.
		/// </summary>
		public bool View3D { get; set; }
		public int Chart3DPercent { get; set; } = 15;
		public int ColorPaletteIndex { get; set; }
		public int Elevation { get; set; }
		public int Rotation { get; set; }
		public int Perspective { get; set; }
		public bool Orthogonal { get; set; } = true;
		public int HorizOffset { get; set; }
		public System.Drawing.Drawing2D.SmoothingMode SmoothingMode { get; set; }
		public bool ClipPoints { get; set; } = true;
		public double ElevationFloat { get; set; }
		public double RotationFloat { get; set; }
		public double HorizOffsetFloat { get; set; }
		public System.Drawing.Text.TextRenderingHint TextRenderingHint { get; set; }
		public bool ZoomText { get; set; }
	}

	public class Zoom
	{
		public bool Allow { get; set; } = true;
		public ZoomDirections Direction { get; set; } = ZoomDirections.Both;
		public MouseButtons MouseButton { get; set; } = MouseButtons.Left;
		public ChartPen Pen { get; } = new ChartPen();
		public int MinPixels { get; set; } = 16;
	}

	public class Scroll
	{
		public ScrollModes Allow { get; set; } = ScrollModes.Both;
		public MouseButtons MouseButton { get; set; } = MouseButtons.Right;
	}

	public class Page
	{
		internal Chart chart;
		public bool AutoScale { get; set; }
		public int MaxPointsPerPage { get; set; }
		public int Current { get; set; } = 1;
		/// <summary>
		/// This stub always answers 0, while TeeChart gives the index of the first point on the
		/// current page.
		/// </summary>
		public int FirstValueIndex() { return 0; }
		public void Invalidate() { chart?.Invalidate(); }
		/// <summary>
		/// The body is empty in this stub, so Current does not change, whereas TeeChart moves to
		/// the next page.
		/// </summary>
		public void Next() { }
	}

	public class SeriesCollection : List<Series>
	{
		readonly Chart chart;
		internal SeriesCollection(Chart chart) { this.chart = chart; }
		public new Series Add(Series series)
		{
			if (series == null || Contains(series)) return series;
			base.Add(series);
			series.SetChart(chart);
			// A series added without a colour takes the palette's at once, as the control does, so code that
			// reads its colour before the first paint (axis label colours) gets it.
			if (series.Color.IsEmpty) series.AutoColor(chart.SeriesColor(Count - 1));
			chart.dirty = true;
			chart.Invalidate();
			return series;
		}
		public new void Remove(Series series)
		{
			if (base.Remove(series))
			{
				if (series.Chart == chart) series.SetChart(null);
				chart.dirty = true;
				chart.Invalidate();
			}
		}
		public new void Clear()
		{
			foreach (Series s in ToArray()) Remove(s);
		}
		public void MoveTo(Series series, int index)
		{
			if (!base.Remove(series)) return;
			Insert(Math.Max(0, Math.Min(index, Count)), series);
			chart.Invalidate();
		}
	}
}
