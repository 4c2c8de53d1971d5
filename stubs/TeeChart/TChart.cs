// Stand-in for Steema TeeChart (not available here): only the members this suite calls.
// The WinForms chart control: shows the Chart, forwards mouse actions to tools, zoom and click events.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;

namespace Steema.TeeChart
{
	public class TChart : Control
	{
		public delegate void SeriesEventHandler(object sender, Series s, int valueIndex, MouseEventArgs e);

		Point zoomStart;
		bool zooming, panning;
		Point panLast;
		Tool mouseTool;

		public TChart()
		{
			Chart = new Chart(this);
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
			Size = new Size(400, 250);
		}

		[Browsable(false)]
		public Chart Chart { get; }
		public Axes Axes { get { return Chart.Axes; } }
		public SeriesCollection Series { get { return Chart.Series; } }
		public ToolsCollection Tools { get { return Chart.Tools; } }
		public Legend Legend { get { return Chart.Legend; } }
		public Title Header { get { return Chart.Header; } }
		public Title SubHeader { get { return Chart.SubHeader; } }
		public Title Footer { get { return Chart.Footer; } }
		public Title SubFooter { get { return Chart.SubFooter; } }
		public ChartPanel Panel { get { return Chart.Panel; } }
		public Walls Walls { get { return Chart.Walls; } }
		public Aspect Aspect { get { return Chart.Aspect; } }
		public Zoom Zoom { get { return Chart.Zoom; } }
		public Scroll Panning { get { return Chart.Panning; } }
		public Page Page { get { return Chart.Page; } }
		public Export.Exporter Export { get { return Chart.Export; } }
		public Graphics3D Graphics3D { get { return Chart.Graphics3D; } }
		public bool AutoRepaint { get { return Chart.AutoRepaint; } set { Chart.AutoRepaint = value; } }
		public new Color BackColor { get { return Panel.Brush.Color; } set { Panel.Brush.Color = value; base.BackColor = value; Invalidate(); } }

		public event PaintChartEventHandler BeforeDrawAxes { add { Chart.BeforeDrawAxes += value; } remove { Chart.BeforeDrawAxes -= value; } }
		public event PaintChartEventHandler AfterDraw { add { Chart.AfterDraw += value; } remove { Chart.AfterDraw -= value; } }
		public event SeriesEventHandler ClickSeries;
		public event MouseEventHandler ClickLegend;

		protected override void OnPaint(PaintEventArgs e)
		{
			Chart.repaintPending = false;
			Chart.Draw(e.Graphics, ClientRectangle);
			base.OnPaint(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			Focus();
			mouseTool = null;
			foreach (Tool tool in Chart.Tools.ToArray())
				if (tool.MouseDown(e)) { mouseTool = tool; break; }
			if (mouseTool == null)
			{
				if (Legend.Visible && Legend.ShapeBounds.Contains(e.Location))
				{
					int row = Legend.Clicked(e.X, e.Y);
					Series s = Chart.ActiveSeriesLegend(row);
					if (Legend.CheckBoxes && s != null) { s.Active = !s.Active; Chart.Invalidate(); }
					ClickLegend?.Invoke(this, e);
				}
				else
				{
					bool hit = false;
					for (int i = Chart.Series.Count - 1; i >= 0 && !hit; i--)
					{
						Series s = Chart.Series[i];
						if (!s.Active) continue;
						int index = s.Clicked(e.X, e.Y);
						if (index >= 0) { hit = true; ClickSeries?.Invoke(this, s, index, e); }
					}
					if (!hit)
					{
						if (Zoom.Allow && e.Button == Zoom.MouseButton && Chart.ChartRect.Contains(e.Location)) { zooming = true; zoomStart = e.Location; }
						else if (Panning.Allow != ScrollModes.None && e.Button == Panning.MouseButton && Chart.ChartRect.Contains(e.Location)) { panning = true; panLast = e.Location; }
					}
				}
			}
			base.OnMouseDown(e);
		}

		Series hovered;
		Cursor cursorBeforeHover;

		protected override void OnMouseMove(MouseEventArgs e)
		{
			Series over = null;
			for (int i = Chart.Series.Count - 1; i >= 0 && over == null; i--)
			{
				Series s = Chart.Series[i];
				if (s.Active && (s.Cursor != null || s.HasMouseHandlers) && s.Clicked(e.X, e.Y) >= 0) over = s;
			}
			if (over != hovered)
			{
				if (hovered?.Cursor != null && cursorBeforeHover != null) Cursor = cursorBeforeHover;
				hovered?.RaiseMouseEnter(false);
				hovered = over;
				hovered?.RaiseMouseEnter(true);
				if (hovered?.Cursor != null) { cursorBeforeHover = Cursor; Cursor = hovered.Cursor; }
			}
			if (panning) Pan(e.Location);
			foreach (Tool tool in Chart.Tools.ToArray())
				if (mouseTool == null || tool == mouseTool || !(tool is ColorLine)) tool.MouseMove(e);
			base.OnMouseMove(e);
		}

		/// <summary>Shifts the axes by the mouse movement (panning).</summary>
		void Pan(Point to)
		{
			foreach (Axis axis in Axes.All())
			{
				if (axis.IsDepthAxis) continue;
				if (axis.Horizontal ? Panning.Allow == ScrollModes.Vertical : Panning.Allow == ScrollModes.Horizontal) continue;
				double delta = axis.CalcPosPoint(axis.Horizontal ? panLast.X : panLast.Y) - axis.CalcPosPoint(axis.Horizontal ? to.X : to.Y);
				axis.SetMinMax(axis.Minimum + delta, axis.Maximum + delta);
			}
			panLast = to;
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			panning = false;
			foreach (Tool tool in Chart.Tools.ToArray()) tool.MouseUp(e);
			mouseTool = null;
			if (zooming)
			{
				zooming = false;
				int dx = e.X - zoomStart.X, dy = e.Y - zoomStart.Y;
				if (dx > Zoom.MinPixels && dy > 0)
				{
					Rectangle r = Rectangle.FromLTRB(zoomStart.X, zoomStart.Y, e.X, e.Y);
					foreach (Axis axis in Axes.All())
					{
						if (axis.IsDepthAxis) continue;
						if (axis.Horizontal && Zoom.Direction == ZoomDirections.Vertical) continue;
						if (!axis.Horizontal && Zoom.Direction == ZoomDirections.Horizontal) continue;
						int low = axis.Horizontal ? r.Left : Math.Min(r.Bottom, axis.IEndPos), high = axis.Horizontal ? r.Right : Math.Max(r.Top, axis.IStartPos);
						if (!axis.Horizontal && high >= low) continue;
						axis.SetMinMax(axis.CalcPosPoint(low), axis.CalcPosPoint(high));
					}
				}
				else if (dx < -Zoom.MinPixels)
				{
					foreach (Axis axis in Axes.All()) axis.Automatic = true;
				}
			}
			base.OnMouseUp(e);
		}

		protected override void OnResize(EventArgs e)
		{
			Chart.dirty = true;
			base.OnResize(e);
		}

		public Bitmap Bitmap { get { return Chart.Bitmap(); } }
		/// <summary>
		/// ShowEditor has an empty body in this stub and opens nothing, while in TeeChart it shows
		/// the chart editor dialog.
		/// </summary>
		public void ShowEditor() { }
	}
}
