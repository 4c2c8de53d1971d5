// Stand-in for Steema TeeChart (not available here): only the members this suite calls.
// DrawLine tool: the user draws, selects and drags straight lines on the chart with the mouse.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Steema.TeeChart.Drawing;

namespace Steema.TeeChart.Tools
{
	public enum DrawLineStyle { Line, HorizParallel, VertParallel }

	public delegate void DrawLineEventHandler(DrawLine sender);

	/// <summary>One line: its ends are in axis values (X on the bottom axis, Y on the left axis).</summary>
	public class DrawLineItem
	{
		public DrawLineItem() { }
		public DrawLineItem(DrawLine owner) { Owner = owner; }
		public DrawLine Owner { get; set; }
		public PointDouble StartPos { get; set; }
		public PointDouble EndPos { get; set; }
		public ChartPen Pen { get { return Owner?.Pen ?? new ChartPen(); } }
		public DrawLineStyle Style { get; set; }

		internal Point StartPixel { get { return Owner == null ? Point.Empty : Owner.ToPixel(StartPos); } }
		internal Point EndPixel { get { return Owner == null ? Point.Empty : Owner.ToPixel(EndPos); } }
		public Rectangle StartHandle { get { Point p = StartPixel; return new Rectangle(p.X - 3, p.Y - 3, 6, 6); } }
		public Rectangle EndHandle { get { Point p = EndPixel; return new Rectangle(p.X - 3, p.Y - 3, 6, 6); } }

		/// <summary>True when (x, y) is within 4 pixels of the segment.</summary>
		internal bool Near(int x, int y)
		{
			Point a = StartPixel, b = EndPixel;
			double dx = b.X - a.X, dy = b.Y - a.Y, len = dx * dx + dy * dy;
			double t = len == 0 ? 0 : Math.Max(0, Math.Min(1, ((x - a.X) * dx + (y - a.Y) * dy) / len));
			double px = a.X + t * dx - x, py = a.Y + t * dy - y;
			return px * px + py * py <= 16;
		}
	}

	public class DrawLine : Tool
	{
		DrawLineItem dragged;
		bool drawing, moved;
		Point last;

		public DrawLine() { }
		public DrawLine(Chart chart) : base(chart) { }

		public List<DrawLineItem> Lines { get; } = new List<DrawLineItem>();
		public ChartPen Pen
		{
			get { pen.Chart = Chart; return pen; }
		}
		readonly ChartPen pen = new ChartPen();
		public DrawLineStyle Style { get; set; }
		public DrawLineItem Selected { get; set; }
		public bool EnableDraw { get; set; } = true;
		public MouseButtons Button { get; set; } = MouseButtons.Left;

		public event DrawLineEventHandler NewLine;
		public event DrawLineEventHandler Select;
		public event DrawLineEventHandler DragLine;
		public event DrawLineEventHandler DraggedLine;

		internal Point ToPixel(PointDouble p)
		{
			if (Chart == null) return Point.Empty;
			return new Point(Chart.Axes.Bottom.CalcPosValue(p.X), Chart.Axes.Left.CalcPosValue(p.Y));
		}
		PointDouble ToValue(int x, int y)
		{
			return new PointDouble(Chart.Axes.Bottom.CalcPosPoint(x), Chart.Axes.Left.CalcPosPoint(y));
		}

		internal override void Paint(Graphics3D g)
		{
			if (!Active || Chart == null) return;
			foreach (DrawLineItem item in Lines)
			{
				g.Pen = Pen;
				g.Line(item.StartPixel, item.EndPixel);
			}
			if (Selected != null && !Lines.Contains(Selected))
			{
				g.Pen = Pen;
				g.Line(Selected.StartPixel, Selected.EndPixel);
			}
		}

		internal override bool MouseDown(MouseEventArgs e)
		{
			if (!Active || Chart == null || e.Button != Button || !Chart.ChartRect.Contains(e.Location)) return false;
			moved = false;
			last = e.Location;
			foreach (DrawLineItem item in Lines)
				if (item.Near(e.X, e.Y))
				{
					Selected = item;
					dragged = item;
					Select?.Invoke(this);
					Repaint();
					return true;
				}
			if (!EnableDraw) return false;
			PointDouble p = ToValue(e.X, e.Y);
			Selected = new DrawLineItem(this) { StartPos = p, EndPos = p, Style = Style };
			drawing = true;
			return true;
		}

		internal override void MouseMove(MouseEventArgs e)
		{
			if (Chart == null || (!drawing && dragged == null)) return;
			moved = true;
			if (drawing)
			{
				PointDouble p = ToValue(e.X, e.Y);
				if (Style == DrawLineStyle.HorizParallel) p = new PointDouble(p.X, Selected.StartPos.Y);
				if (Style == DrawLineStyle.VertParallel) p = new PointDouble(Selected.StartPos.X, p.Y);
				Selected.EndPos = p;
			}
			else
			{
				PointDouble a = ToValue(last.X, last.Y), b = ToValue(e.X, e.Y);
				double dx = b.X - a.X, dy = b.Y - a.Y;
				dragged.StartPos = new PointDouble(dragged.StartPos.X + dx, dragged.StartPos.Y + dy);
				dragged.EndPos = new PointDouble(dragged.EndPos.X + dx, dragged.EndPos.Y + dy);
				DragLine?.Invoke(this);
			}
			last = e.Location;
			Repaint();
		}

		internal override void MouseUp(MouseEventArgs e)
		{
			if (drawing)
			{
				drawing = false;
				if (moved)
				{
					Lines.Add(Selected);
					NewLine?.Invoke(this);
				}
				else Selected = null;
				Repaint();
			}
			else if (dragged != null)
			{
				dragged = null;
				if (moved) DraggedLine?.Invoke(this);
			}
		}
	}
}
