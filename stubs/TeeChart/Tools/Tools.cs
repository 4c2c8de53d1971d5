// Stand-in for Steema TeeChart (not available here): only the members this suite calls.
// Chart tools: cursor, colour lines/bands, annotation, marks tip, page number...
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;

namespace Steema.TeeChart.Tools
{
	public enum CursorToolStyles { Horizontal, Vertical, Both }
	public enum SnapStyle { None, Horizontal, Vertical, NearestPoint }
	/// <summary>
	/// Only Move exists in this stub; TeeChart also offers Click, which shows the tip on a mouse
	/// click rather than on hover.
	/// </summary>
	public enum MarksTipMouseAction { Move }
	public enum AnnotationPositions { LeftTop, LeftBottom, RightTop, RightBottom }

	public abstract class Tool : Component
	{
		Chart chart;
		protected Tool() { }
		protected Tool(Chart chart) { Chart = chart; }
		public Chart Chart
		{
			get { return chart; }
			set
			{
				if (chart == value) return;
				chart?.Tools.Remove(this);
				chart = value;
				if (chart != null && !chart.Tools.Contains(this)) chart.Tools.Add(this);
			}
		}
		internal void SetChart(Chart value) { chart = value; }
		public bool Active { get; set; } = true;
		public object Tag { get; set; }
		protected void Repaint() { chart?.Invalidate(); }

		internal virtual void Paint(Graphics3D g) { }
		/// <summary>Returns true when the tool takes the mouse (no zoom then).</summary>
		internal virtual bool MouseDown(MouseEventArgs e) { return false; }
		internal virtual void MouseMove(MouseEventArgs e) { }
		internal virtual void MouseUp(MouseEventArgs e) { }
	}

	public class ToolsCollection : List<Tool>
	{
		readonly Chart chart;
		internal ToolsCollection(Chart chart) { this.chart = chart; }
		public new Tool Add(Tool tool)
		{
			if (tool == null || Contains(tool)) return tool;
			base.Add(tool);
			tool.SetChart(chart);
			chart.Invalidate();
			return tool;
		}
		public new void Remove(Tool tool)
		{
			if (base.Remove(tool)) { tool.SetChart(null); chart.Invalidate(); }
		}
	}

	public class CursorChangeEventArgs : EventArgs
	{
		public int x;
		public int y;
		public double XValue;
		public double YValue;
		public Series Series;
		public int ValueIndex = -1;
	}
	public delegate void CursorChangeEventHandler(object sender, CursorChangeEventArgs e);

	/// <summary>A vertical and/or horizontal line the user moves with the mouse; raises Change.</summary>
	public class CursorTool : ToolSeries
	{
		public void Invalidate() { Repaint(); }
		double xValue, yValue;
		bool dragging;

		public CursorTool() { }
		public CursorToolStyles Style { get; set; } = CursorToolStyles.Both;
		public bool FollowMouse { get; set; }
		public bool Snap { get; set; }
		public SnapStyle SnapStyle { get; set; }
		public ChartPen Pen { get; } = new ChartPen { Color = Color.Red };
		public bool UseChartRect { get; set; } = true;
		public double XValue { get { return xValue; } set { xValue = value; Repaint(); } }
		public double YValue { get { return yValue; } set { yValue = value; Repaint(); } }
		public event CursorChangeEventHandler Change;

		Axis HorizAxis { get { return Series?.GetHorizAxis ?? Chart?.Axes.Bottom; } }
		Axis VertAxis { get { return Series?.GetVertAxis ?? Chart?.Axes.Left; } }

		internal override void Paint(Graphics3D g)
		{
			if (!Active || Chart == null) return;
			Rectangle r = Chart.ChartRect;
			g.Pen = Pen;
			if (Style != CursorToolStyles.Horizontal)
			{
				int x = HorizAxis.CalcPosValue(xValue);
				if (x >= r.Left && x <= r.Right) g.Line(x, r.Top, x, r.Bottom);
			}
			if (Style != CursorToolStyles.Vertical)
			{
				int y = VertAxis.CalcPosValue(yValue);
				if (y >= r.Top && y <= r.Bottom) g.Line(r.Left, y, r.Right, y);
			}
		}

		internal override bool MouseDown(MouseEventArgs e)
		{
			if (!Active || Chart == null || FollowMouse) return false;
			bool near = (Style != CursorToolStyles.Horizontal && Math.Abs(HorizAxis.CalcPosValue(xValue) - e.X) <= 4)
				|| (Style != CursorToolStyles.Vertical && Math.Abs(VertAxis.CalcPosValue(yValue) - e.Y) <= 4);
			dragging = near;
			return near;
		}
		internal override void MouseUp(MouseEventArgs e) { dragging = false; }
		internal override void MouseMove(MouseEventArgs e)
		{
			if (!Active || Chart == null || !(dragging || FollowMouse)) return;
			if (!Chart.ChartRect.Contains(e.X, e.Y)) return;
			CursorChangeEventArgs args = new CursorChangeEventArgs { x = e.X, y = e.Y, Series = Series };
			double xv = HorizAxis.CalcPosPoint(e.X), yv = VertAxis.CalcPosPoint(e.Y);
			if (Snap && Series != null && Series.Count > 0)
			{
				int best = 0;
				double bestDistance = double.MaxValue;
				for (int i = 0; i < Series.Count; i++)
				{
					double d = Style == CursorToolStyles.Horizontal ? Math.Abs(Series.CalcYPos(i) - e.Y) : Math.Abs(Series.CalcXPos(i) - e.X);
					if (d < bestDistance) { bestDistance = d; best = i; }
				}
				xv = Series.XValues[best];
				yv = Series.YValues[best];
				args.ValueIndex = best;
			}
			xValue = xv; yValue = yv;
			args.XValue = xv; args.YValue = yv;
			Repaint();
			Change?.Invoke(this, args);
		}
	}

	public delegate void ColorLineToolOnDragEventHandler(object sender);

	/// <summary>A line at a value of an axis; draggable when AllowDrag.</summary>
	public class ColorLine : ToolAxis
	{
		bool dragging;
		double value;
		public ColorLine() { }
		public double Value { get { return value; } set { this.value = value; Repaint(); } }
		public bool AllowDrag { get; set; } = true;
		public bool DragRepaint { get; set; }
		public bool Draw3D { get; set; }
		public event EventHandler DragLine;
		public event ColorLineToolOnDragEventHandler EndDragLine;

		Axis TheAxis { get { return Axis ?? Chart?.Axes.Left; } }

		internal override void Paint(Graphics3D g)
		{
			if (!Active || Chart == null) return;
			Rectangle r = Chart.ChartRect;
			Axis axis = TheAxis;
			int p = axis.CalcPosValue(value);
			g.Pen = Pen;
			if (axis.Horizontal) { if (p >= r.Left && p <= r.Right) g.Line(p, r.Top, p, r.Bottom); }
			else if (p >= axis.IStartPos && p <= axis.IEndPos) g.Line(r.Left, p, r.Right, p);
		}
		internal override bool MouseDown(MouseEventArgs e)
		{
			if (!Active || !AllowDrag || Chart == null) return false;
			Axis axis = TheAxis;
			int p = axis.CalcPosValue(value);
			dragging = Math.Abs((axis.Horizontal ? e.X : e.Y) - p) <= 4;
			return dragging;
		}
		internal override void MouseMove(MouseEventArgs e)
		{
			if (!dragging) return;
			Axis axis = TheAxis;
			double v = axis.CalcPosPoint(axis.Horizontal ? e.X : e.Y);
			v = Math.Max(axis.Minimum, Math.Min(axis.Maximum, v));
			value = v;
			Repaint();
			DragLine?.Invoke(this, EventArgs.Empty);
		}
		internal override void MouseUp(MouseEventArgs e)
		{
			if (!dragging) return;
			dragging = false;
			EndDragLine?.Invoke(this);
		}
	}

	/// <summary>A band between two values of an axis.</summary>
	public class ColorBand : Tool
	{
		public ColorBand() { }
		public Axis Axis { get; set; }
		public double Start { get; set; }
		public double End { get; set; }
		public Color Color { get { return Brush.Color; } set { Brush.Color = value; } }
		public ChartBrush Brush { get; } = new ChartBrush { Color = Color.LightGray };
		public ChartPen Pen { get; } = new ChartPen { Visible = false };
		public int Transparency { get; set; }
		public bool DrawBehind { get; set; } = true;

		internal override void Paint(Graphics3D g)
		{
			if (!Active || Chart == null) return;
			Rectangle r = Chart.ChartRect;
			Axis axis = Axis ?? Chart.Axes.Left;
			int a = axis.CalcPosValue(Start), b = axis.CalcPosValue(End);
			int alpha = 255 - Math.Max(0, Math.Min(100, Transparency)) * 255 / 100;
			g.Brush = new ChartBrush { Color = Color.FromArgb(alpha, Brush.Color) };
			g.Pen = Pen;
			if (axis.Horizontal) g.FillRectangle(Math.Min(a, b), r.Top, Math.Max(a, b), r.Bottom);
			else g.FillRectangle(r.Left, Math.Min(a, b), r.Right, Math.Max(a, b));
		}
	}


	/// <summary>A text box on the chart.</summary>
	public class Annotation : Tool
	{
		public Annotation() { }
		public TextShape Shape { get; } = new TextShape { Brush = { Color = Color.LightYellow } };
		/// <summary>
		/// The callout is stored but never drawn by this stub's Paint, unlike TeeChart, where a
		/// visible callout draws a pointer from the annotation to its target.
		/// </summary>
		public Styles.Callout Callout { get; } = new Styles.Callout();
		public string Text { get { return Shape.Text; } set { Shape.Text = value; Repaint(); } }
		public int Left { get { return Shape.Left; } set { Shape.Left = value; Shape.CustomPosition = true; } }
		public int Top { get { return Shape.Top; } set { Shape.Top = value; Shape.CustomPosition = true; } }
		public int Width { get; set; }
		public int Height { get; set; }
		public bool AutoSize { get; set; } = true;
		public bool ClipText { get; set; }
		/// <summary>
		/// Setting Cursor changes nothing in this stub; in TeeChart the mouse cursor takes this
		/// value while it is over the annotation.
		/// </summary>
		public Cursor Cursor { get; set; }
		public AnnotationPositions Position { get; set; }
		public StringAlignment TextAlign { get { return Shape.TextAlign; } set { Shape.TextAlign = value; } }
		public Rectangle Bounds { get; private set; }

		internal override void Paint(Graphics3D g)
		{
			if (!Active || Chart == null || string.IsNullOrEmpty(Text)) return;
			g.Font = Shape.Font;
			SizeF size = g.MeasureString(Shape.Font, Text);
			int w = AutoSize || Width <= 0 ? (int)size.Width + 8 : Width;
			int h = AutoSize || Height <= 0 ? (int)size.Height + 6 : Height;
			int x = Shape.Left, y = Shape.Top;
			if (!Shape.CustomPosition)
			{
				Rectangle r = Chart.ChartRect;
				x = Position == AnnotationPositions.RightTop || Position == AnnotationPositions.RightBottom ? r.Right - w - 4 : r.Left + 4;
				y = Position == AnnotationPositions.LeftBottom || Position == AnnotationPositions.RightBottom ? r.Bottom - h - 4 : r.Top + 4;
			}
			Bounds = new Rectangle(x, y, w, h);
			g.Brush = Shape.Brush;
			g.Pen = Shape.Pen;
			if (!Shape.Transparent) g.Rectangle(Bounds);
			g.TextAlign = StringAlignment.Near;
			g.TextOut(x + 4, y + 3, Text);
		}
	}

	public class MarksTipGetTextEventArgs : EventArgs
	{
		public MarksTipGetTextEventArgs(string text) { Text = text; }
		public string Text { get; set; }
	}
	public delegate void MarksTipGetTextEventHandler(MarksTip sender, MarksTipGetTextEventArgs e);

	/// <summary>Shows a tooltip with the value of the point under the mouse.</summary>
	public class MarksTip : ToolSeries
	{
		public int MouseDelay { get { return Delay; } set { Delay = value; } }
		ToolTip tip;
		string lastText;
		public MarksTip() { }
		public MarksTip(Chart chart) : base(chart) { }
		public MarksStyles Style { get; set; } = MarksStyles.Label;
		public int HideDelay { get; set; } = 2500;
		/// <summary>
		/// Delay and MouseDelay are stored but never passed to the ToolTip, so only HideDelay takes
		/// effect here; in TeeChart the tip waits this many milliseconds before it shows.
		/// </summary>
		public int Delay { get; set; } = 500;
		public MarksTipMouseAction MouseAction { get; set; }
		public event MarksTipGetTextEventHandler GetText;

		internal override void MouseMove(MouseEventArgs e)
		{
			if (!Active || Chart?.Parent == null) return;
			string text = null;
			foreach (Series s in Chart.Series)
			{
				if ((Series != null && s != Series) || !s.Active) continue;
				int index = s.Clicked(e.X, e.Y);
				if (index < 0) continue;
				text = Style == MarksStyles.Label && index < s.Labels.Count && !string.IsNullOrEmpty(s.Labels[index]) ? s.Labels[index]
					: Style == MarksStyles.XValue ? s.XValues[index].ToString() : s.ValueMarkText(index);
				break;
			}
			if (text != null && GetText != null)
			{
				MarksTipGetTextEventArgs args = new MarksTipGetTextEventArgs(text);
				GetText(this, args);
				text = args.Text;
			}
			if (text == lastText) return;
			lastText = text;
			if (tip == null) tip = new ToolTip();
			tip.AutoPopDelay = Math.Max(1, HideDelay);
			tip.SetToolTip(Chart.Parent, text ?? "");
		}
	}

	/// <summary>Page number text.</summary>
	public class PageNumber : Annotation
	{
		/// <summary>
		/// Format is never read in this stub, which shows only Text like any annotation; TeeChart's
		/// PageNumber fills Format with the current page and the page count and shows the result.
		/// </summary>
		public string Format { get; set; } = "Page {0} of {1}";
		public PageNumber() { }
	}

	/// <summary>Statistics of a series (shown as text).</summary>
	public class SeriesStats : ToolSeries
	{
		public SeriesStats() { }
		public SeriesStats(Chart chart) : base(chart) { }
		/// <summary>Count, maximum and minimum (with their positions), median, average and standard deviation of
		/// the series' Y values, one "Label:\tvalue" per line, the labels its callers look for.</summary>
		public string Statistics
		{
			get
			{
				Series s = Series;
				if (s == null || s.Count == 0) return "";
				double mean = s.YValues.Total / s.Count, sum = 0;
				double[] sorted = new double[s.Count];
				int maxAt = 0, minAt = 0;
				for (int i = 0; i < s.Count; i++)
				{
					sum += (s.YValues[i] - mean) * (s.YValues[i] - mean);
					sorted[i] = s.YValues[i];
					if (s.YValues[i] > s.YValues[maxAt]) maxAt = i;
					if (s.YValues[i] < s.YValues[minAt]) minAt = i;
				}
				Array.Sort(sorted);
				double median = s.Count % 2 == 1 ? sorted[s.Count / 2] : (sorted[s.Count / 2 - 1] + sorted[s.Count / 2]) / 2;
				double sd = s.Count > 1 ? Math.Sqrt(sum / (s.Count - 1)) : 0;
				return "Count:\t" + s.Count + "\r\nMaximum value:\t" + s.YValues[maxAt] + " at position " + maxAt + "\r\nMinimum value:\t" + s.YValues[minAt] + " at position " + minAt
					+ "\r\nMedian:\t" + median + "\r\nAverage:\t" + mean + "\r\nStd. deviation:\t" + sd;
			}
		}
	}

	public class RectangleTool : Annotation
	{
		/// <summary>
		/// AllowDrag and AllowResize are stored, but this stub has no mouse handling, so the user
		/// cannot move or resize the rectangle, unlike TeeChart's RectangleTool.
		/// </summary>
		public bool AllowDrag { get; set; } = true;
		public bool AllowResize { get; set; } = true;
		public PositionUnits PositionUnits { get; set; }
		public RectangleTool() { }
	}

	/// <summary>Base of the tools that work on one series.</summary>
	public class ToolSeries : Tool
	{
		public ToolSeries() { }
		public ToolSeries(Chart chart) : base(chart) { }
		public Series Series { get; set; }
	}

	/// <summary>Base of the tools that work on one axis.</summary>
	public class ToolAxis : Tool
	{
		public ToolAxis() { }
		public Axis Axis { get; set; }
		public ChartPen Pen { get; } = new ChartPen();
	}
}

namespace Steema.TeeChart.Tools.Annotations
{
	/// <summary>Namespace marker (the suite imports this namespace).</summary>
	internal static class NamespaceMarker { }
}

namespace Steema.TeeChart.Tools.ColorPaletteTool
{
	/// <summary>Namespace marker (the suite imports this namespace).</summary>
	internal static class NamespaceMarker { }
}
