// Stand-in for Steema TeeChart (not available here): only the members this suite calls.
// The chart model: parts, series, tools, layout of the axes and plain GDI+ painting.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;

namespace Steema.TeeChart
{
	public class Chart
	{
		internal bool dirty = true;
		internal bool repaintPending;
		Size laidOutSize;
		static readonly Color[] palette = { Color.Red, Color.Green, Color.Yellow, Color.Blue, Color.White, Color.Gray, Color.Fuchsia, Color.Teal, Color.Navy, Color.Maroon, Color.Lime, Color.Olive, Color.Purple, Color.Silver, Color.Aqua, Color.Black };

		public Chart()
		{
			Axes = new Axes(this);
			Series = new SeriesCollection(this);
			Tools = new ToolsCollection(this);
			Page = new Page { chart = this };
			Export = new Export.Exporter(this);
			Printer = new Printer(this);
		}
		internal Chart(TChart parent) : this() { Parent = parent; }

		public TChart Parent { get; internal set; }
		public Axes Axes { get; }
		public SeriesCollection Series { get; }
		public ToolsCollection Tools { get; }
		public Legend Legend { get; } = new Legend();
		public Title Header { get; } = new Title();
		public Title SubHeader { get; } = new Title { Visible = false };
		public Title Footer { get; } = new Title { Visible = false };
		public Title SubFooter { get; } = new Title { Visible = false };
		public ChartPanel Panel { get; } = new ChartPanel();
		public Walls Walls { get; } = new Walls();
		/// <summary>
		/// This stub never reads Aspect during layout or painting, so the chart is always drawn
		/// flat. In TeeChart, Aspect.View3D is on by default, and with it on the chart is drawn in
		/// 3D.
		/// </summary>
		public Aspect Aspect { get; } = new Aspect();
		public Zoom Zoom { get; } = new Zoom();
		public Scroll Panning { get; } = new Scroll();
		public Page Page { get; }
		public Export.Exporter Export { get; }
		public Printer Printer { get; }
		public Graphics3D Graphics3D { get; internal set; } = new Graphics3DGdiPlus();
		public bool AutoRepaint { get; set; } = true;
		public Rectangle ChartRect { get { EnsureLayout(); return chartRect; } }
		public Rectangle ChartBounds { get { return new Rectangle(0, 0, Width, Height); } }
		Rectangle chartRect;
		bool rightAxisSpace;
		public int Width { get { return Parent?.Width ?? laidOutSize.Width; } }
		public int Height { get { return Parent?.Height ?? laidOutSize.Height; } }
		public Color[] ColorPalette { get; set; } = palette;

		internal Color SeriesColor(int index) { Color[] p = ColorPalette != null && ColorPalette.Length > 0 ? ColorPalette : palette; return p[index % p.Length]; }

		public void Invalidate()
		{
			dirty = true;
			if (AutoRepaint && Parent != null && !repaintPending)
			{
				repaintPending = true;
				Parent.Invalidate();
			}
		}

		/// <summary>Series colours left empty get one from the palette.</summary>
		void AssignColors()
		{
			for (int i = 0; i < Series.Count; i++)
				if (Series[i].Color.IsEmpty) Series[i].AutoColor(SeriesColor(i));
		}

		internal void EnsureLayout()
		{
			Size size = Parent != null ? Parent.ClientSize : (laidOutSize.IsEmpty ? new Size(400, 250) : laidOutSize);
			if (!dirty && size == laidOutSize) return;
			dirty = false;
			DoLayout(new Rectangle(Point.Empty, size));
		}

		void DoLayout(Rectangle bounds)
		{
			laidOutSize = bounds.Size;
			AssignColors();
			foreach (Axis axis in Axes.All()) axis.ComputeRange();
			double ml = Panel.MarginLeft, mr = Panel.MarginRight, mt = Panel.MarginTop, mb = Panel.MarginBottom;
			bool pixels = Panel.MarginUnits == PanelMarginUnits.Pixels;
			int left = bounds.Left + (int)(pixels ? ml : bounds.Width * ml / 100);
			int right = bounds.Right - (int)(pixels ? mr : bounds.Width * mr / 100);
			int top = bounds.Top + (int)(pixels ? mt : bounds.Height * mt / 100);
			int bottom = bounds.Bottom - (int)(pixels ? mb : bounds.Height * mb / 100);
			// This stub reserves a fixed height for each title and footer line (18 pixels for the
			// header, 16 for the others), whatever font is set. TeeChart measures that space from
			// the title's font.
			if (Header.Visible && Header.Lines.Length > 0) top += 18 * Header.Lines.Length;
			if (SubHeader.Visible && SubHeader.Lines.Length > 0 && !SubHeader.CustomPosition) top += 16 * SubHeader.Lines.Length;
			if (Footer.Visible && Footer.Lines.Length > 0) bottom -= 16 * Footer.Lines.Length;
			if (Legend.Visible && LegendItems().Count > 0 && Legend.ResizeChart)
			{
				int legendWidth = Math.Min(200, Math.Max(60, LegendItems().Max(i => TextRenderer.MeasureText(i.Item1, SystemFonts.DefaultFont).Width) + 30));
				switch (Legend.Alignment)
				{
					case LegendAlignments.Left: left += legendWidth + 6; break;
					case LegendAlignments.Top: top += 24; break;
					case LegendAlignments.Bottom: bottom -= 24; break;
					default: right -= legendWidth + 6; break;
				}
			}
			bool anyPie = Series.Any(s => s.Active && s is Pie);
			rightAxisSpace = false;
			if (!anyPie)
			{
				// This stub reserves a fixed 50 pixels beside each vertical axis and 20 or 16
				// pixels for the horizontal ones, however wide the labels really are. TeeChart
				// measures the labels and title of each axis to find that space.
				if (AxisShown(Axes.Left) || Axes.Custom.Any(a => !a.Horizontal && !a.OtherSide && AxisShown(a))) left += 50;
				rightAxisSpace = AxisShown(Axes.Right) || Axes.Custom.Any(a => !a.Horizontal && a.OtherSide && AxisShown(a));
				if (rightAxisSpace) right -= 50;
				if (AxisShown(Axes.Bottom) || Axes.Custom.Any(a => a.Horizontal && AxisShown(a))) bottom -= 20;
				if (AxisShown(Axes.Top)) top += 16;
			}
			if (right <= left) right = left + 1;
			if (bottom <= top) bottom = top + 1;
			chartRect = Rectangle.FromLTRB(left, top, right, bottom);
			foreach (Axis axis in Axes.All())
			{
				int start = axis.Horizontal ? left : top, end = axis.Horizontal ? right : bottom;
				int size = end - start;
				axis.iStart = start + (int)(size * axis.StartPosition / 100.0);
				axis.iEnd = start + (int)(size * axis.EndPosition / 100.0);
				int otherStart = axis.Horizontal ? bottom : left, otherEnd = axis.Horizontal ? top : right;
				int relative = axis.PositionUnits == PositionUnits.Pixels ? (int)axis.RelativePosition
					: (int)((axis.Horizontal ? bottom - top : right - left) * axis.RelativePosition / 100.0);
				if (axis.Horizontal) { axis.otherStart = bottom - relative; axis.otherEnd = top + relative; }
				else { axis.otherStart = left + relative; axis.otherEnd = right - relative; }
			}
		}

		bool AxisShown(Axis axis) { return axis.Visible && Axes.Visible && axis.SeriesOfAxis().Any(s => s.Active); }

		internal List<Tuple<string, Color, Series, int>> LegendItems()
		{
			List<Tuple<string, Color, Series, int>> items = new List<Tuple<string, Color, Series, int>>();
			Series valuesSeries = Legend.Series ?? (Legend.LegendStyle == LegendStyles.Values || (Legend.LegendStyle == LegendStyles.Auto && Series.Count(s => s.Active) == 1 && Series.First(s => s.Active).ColorEach) ? Series.FirstOrDefault(s => s.Active) : null);
			if (valuesSeries != null && Legend.LegendStyle != LegendStyles.Series)
			{
				for (int i = 0; i < valuesSeries.Count; i++)
				{
					string label = i < valuesSeries.Labels.Count && valuesSeries.Labels[i] != "" ? valuesSeries.Labels[i] : valuesSeries.ValueMarkText(i);
					Color c = valuesSeries is Pie pie ? pie.SliceColor(i) : valuesSeries.ValueColor(i);
					items.Add(Tuple.Create(label, c, valuesSeries, i));
				}
			}
			else
			{
				foreach (Series s in Series)
					if (s.ShowInLegend && (s.Active || Legend.CheckBoxes))
					{
						string text = s.Title;
						if (s.Count > 0 && (Legend.TextStyle == LegendTextStyles.Value || Legend.TextStyle == LegendTextStyles.RightValue))
							text += " " + s.ValueMarkText(s.Count - 1);
						// A series' colour is its brush's, which the callers often set directly (a candle's).
						items.Add(Tuple.Create(text, s.Brush.Color, s, -1));
					}
			}
			if (Legend.Inverted) items.Reverse();
			return items;
		}

		// ---------------- painting ----------------
		public event PaintChartEventHandler BeforeDrawAxes;
		public event PaintChartEventHandler AfterDraw;

		/// <summary>Paints the whole chart on a GDI+ surface of the given size.</summary>
		public void Draw(Graphics graphics, Rectangle bounds)
		{
			dirty = false;
			DoLayout(bounds);
			Graphics3D g = new Graphics3DGdiPlus(graphics) { Chart = this };
			Graphics3D = g;
			graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			object sender = (object)Parent ?? this;
			using (SolidBrush back = new SolidBrush(Panel.Transparent ? Color.Transparent : Panel.Brush.Color))
				graphics.FillRectangle(back, bounds);
			DrawTitle(g, Header, bounds.Top + 3, bounds);
			if (SubHeader.CustomPosition) DrawTitleAt(g, SubHeader, SubHeader.Left, SubHeader.Top);
			else DrawTitle(g, SubHeader, bounds.Top + 3 + (Header.Visible ? 18 * Header.Lines.Length : 0), bounds);
			DrawTitle(g, Footer, bounds.Bottom - 18, bounds);
			if (Walls.Visible && Walls.Back.Visible && !Walls.Back.Transparent)
			{
				g.Brush = Walls.Back.Brush; g.Pen = new ChartPen { Visible = false };
				g.FillRectangle(chartRect);
			}
			BeforeDrawAxes?.Invoke(sender, g);
			foreach (Tool tool in Tools) if (tool is ColorBand band && band.DrawBehind) band.Paint(g);
			if (!Series.Any(s => s.Active && s is Pie)) foreach (Axis axis in Axes.All()) DrawAxis(g, axis);
			foreach (Series s in Series)
			{
				if (!s.Active) continue;
				// each series is clipped to the band of its vertical axis (panels of custom axes)
				Axis vertical = s is Pie ? null : s.GetVertAxis;
				Rectangle clip = vertical == null ? chartRect : Rectangle.FromLTRB(chartRect.Left, Math.Max(chartRect.Top, vertical.iStart), chartRect.Right, Math.Min(chartRect.Bottom, vertical.iEnd));
				graphics.SetClip(Rectangle.Inflate(clip, 1, 1));
				s.Paint(g);
			}
			graphics.SetClip(Rectangle.Inflate(chartRect, 1, 1));
			foreach (Tool tool in Tools) if (!(tool is ColorBand band && band.DrawBehind) && !(tool is Annotation)) tool.Paint(g);
			graphics.ResetClip();
			foreach (Tool tool in Tools) if (tool is Annotation) tool.Paint(g);
			DrawLegend(g);
			AfterDraw?.Invoke(sender, g);
			// the paint surface is disposed after the paint; later measuring uses an own bitmap
			g.Graphics = null;
		}

		void DrawTitle(Graphics3D g, Title title, int y, Rectangle bounds)
		{
			if (!title.Visible || title.Lines.Length == 0) return;
			g.Font = title.Font;
			foreach (string line in title.Lines)
			{
				float w = g.TextWidth(line);
				int x = title.TextAlign == StringAlignment.Near ? bounds.Left + 6 : title.TextAlign == StringAlignment.Far ? bounds.Right - 6 - (int)w : bounds.Left + (bounds.Width - (int)w) / 2;
				g.TextAlign = StringAlignment.Near;
				g.TextOut(x, y, line);
				title.ShapeBounds = new Rectangle(x, y, (int)w, 16);
				y += 16;
			}
		}

		void DrawTitleAt(Graphics3D g, Title title, int x, int y)
		{
			if (!title.Visible) return;
			g.Font = title.Font;
			g.TextAlign = StringAlignment.Near;
			foreach (string line in title.Lines) { g.TextOut(x, y, line); y += 16; }
		}

		void DrawAxis(Graphics3D g, Axis axis)
		{
			if (!axis.Visible || axis.IsDepthAxis || !Axes.Visible) return;
			bool used = axis.SeriesOfAxis().Any(s => s.Active);
			bool isCustom = Axes.Custom.Contains(axis);
			if (!used && !isCustom && axis != Axes.Left && axis != Axes.Bottom) return;
			if (!used && isCustom) return;
			int pos = axis.Position;
			Dictionary<double, string> pointLabels = PointLabels(axis);
			List<double> values = axis.Labels.Items.Count > 0 ? axis.Labels.Items.Select(i => i.Value).ToList()
				: pointLabels.Count > 0 ? pointLabels.Keys.ToList() : axis.LabelValues();
			g.Font = axis.Labels.Font;
			int n = 0, lastEdge = int.MinValue;
			foreach (double v in values.OrderBy(value => axis.CalcPosValue(value)))
			{
				int p = axis.CalcPosValue(v);
				if (p < axis.iStart - 1 || p > axis.iEnd + 1) continue;
				if (axis.Grid.Visible && (axis.Grid.DrawEvery <= 1 || n % axis.Grid.DrawEvery == 0))
				{
					g.Pen = axis.Grid;
					if (axis.Horizontal) g.Line(p, chartRect.Top, p, chartRect.Bottom);
					else g.Line(chartRect.Left, p, chartRect.Right, p);
				}
				n++;
				if (!axis.Labels.Visible) continue;
				AxisLabelItem item = axis.Labels.Items.FirstOrDefault(i => i.Value == v);
				string text = item != null ? item.Text : pointLabels.Count > 0 ? pointLabels[v] : axis.LabelText(v);
				int lx, ly;
				if (axis.Horizontal) { lx = p; ly = axis.OtherSide ? pos - 18 : pos + 6; }
				else { lx = axis.OtherSide ? pos + 6 : pos - 6; ly = p - 7; }
				GetAxisDrawLabelEventArgs e = axis.RaiseDrawLabel(lx, ly, text, v);
				if (!e.DrawLabel || string.IsNullOrEmpty(e.Text)) continue;
				// labels that would overlap the previous one are skipped
				int start = axis.Horizontal ? e.X - (int)g.TextWidth(e.Text) / 2 : e.Y;
				if (start < lastEdge + 2) continue;
				lastEdge = axis.Horizontal ? e.X + (int)g.TextWidth(e.Text) / 2 : e.Y + (int)g.TextHeight(e.Text);
				g.TextAlign = axis.Horizontal ? StringAlignment.Center : axis.OtherSide ? StringAlignment.Near : StringAlignment.Far;
				g.TextOut(e.X, e.Y, e.Text);
				if (axis.Ticks.Visible)
				{
					g.Pen = axis.Ticks;
					if (axis.Horizontal) g.Line(p, pos, p, axis.OtherSide ? pos - axis.Ticks.Length : pos + axis.Ticks.Length);
					else g.Line(pos, p, axis.OtherSide ? pos + axis.Ticks.Length : pos - axis.Ticks.Length, p);
				}
			}
			if (axis.AxisPen.Visible)
			{
				g.Pen = axis.AxisPen;
				if (axis.Horizontal) g.Line(axis.iStart, pos, axis.iEnd, pos);
				else g.Line(pos, axis.iStart, pos, axis.iEnd);
			}
			if (axis.Title.Visible && axis.Title.Lines.Length > 0 && !axis.Horizontal)
			{
				g.Font = axis.Title.Font;
				g.TextAlign = StringAlignment.Center;
				int tx = axis.OtherSide ? pos + 40 : pos - 40;
				System.Drawing.Drawing2D.GraphicsState state = g.Graphics.Save();
				g.Graphics.TranslateTransform(tx, (axis.iStart + axis.iEnd) / 2);
				g.Graphics.RotateTransform(axis.OtherSide ? 90 : -90);
				g.TextOut(0, -8, axis.Title.Text);
				g.Graphics.Restore(state);
			}
			else if (axis.Title.Visible && axis.Title.Lines.Length > 0)
			{
				g.Font = axis.Title.Font;
				g.TextAlign = StringAlignment.Center;
				g.TextOut((axis.iStart + axis.iEnd) / 2, axis.OtherSide ? pos - 30 : pos + 18, axis.Title.Text);
			}
		}

		/// <summary>The point labels of the series whose positions lie along this axis (bar categories...).</summary>
		Dictionary<double, string> PointLabels(Axis axis)
		{
			Dictionary<double, string> result = new Dictionary<double, string>();
			if (axis.Labels.Style != AxisLabelStyle.Auto && axis.Labels.Style != AxisLabelStyle.Text && axis.Labels.Style != AxisLabelStyle.Mark) return result;
			foreach (Series s in axis.SeriesOfAxis())
			{
				if (!s.Active || s is Pie) continue;
				bool horizontalPositions = !(s is HorizBar);
				if (axis.Horizontal != horizontalPositions) continue;
				ValueList positions = horizontalPositions ? s.XValues : s.YValues;
				for (int i = 0; i < s.Count && i < s.Labels.Count; i++)
					if (!string.IsNullOrEmpty(s.Labels[i]) && !result.ContainsKey(positions[i])) result[positions[i]] = s.Labels[i];
			}
			return result;
		}

		void DrawLegend(Graphics3D g)
		{
			List<Tuple<string, Color, Series, int>> items = LegendItems();
			Legend.Items.Clear();
			if (!Legend.Visible || items.Count == 0) { Legend.ShapeBounds = Rectangle.Empty; return; }
			g.Font = Legend.Font;
			int rowHeight = Math.Max(14, (int)g.TextHeight("Xg") + Legend.VertSpacing);
			bool horizontal = Legend.Alignment == LegendAlignments.Top || Legend.Alignment == LegendAlignments.Bottom;
			int[] itemWidths = items.Select(i => Math.Min(200, (int)g.TextWidth(i.Item1) + 30)).ToArray();
			int width = horizontal ? itemWidths.Sum() + 6 : Math.Max(60, itemWidths.Max());
			int height = horizontal ? rowHeight + 6 : 6 + rowHeight * items.Count;
			int x, y;
			Rectangle r = chartRect;
			switch (Legend.Alignment)
			{
				case LegendAlignments.Left: x = Math.Max(2, r.Left - width - 56); y = r.Top; break;
				case LegendAlignments.Top: x = r.Left + (r.Width - width) / 2; y = Math.Max(2, r.Top - height - 4); break;
				case LegendAlignments.Bottom: x = r.Left + (r.Width - width) / 2; y = r.Bottom + 22; break;
				default: x = r.Right + (rightAxisSpace ? 56 : 6); y = r.Top; break;
			}
			if (Legend.CustomPosition) { x = Legend.Left; y = Legend.Top; }
			if (Legend.TopLeftPos != 0 && !Legend.CustomPosition && !horizontal) y = r.Top + r.Height * Legend.TopLeftPos / 100;
			Legend.ShapeBounds = new Rectangle(x, y, width, height);
			if (!Legend.CustomPosition) { Legend.Left = x; Legend.Top = y; Legend.Right = x + width; Legend.Bottom = y + height; }
			if (!Legend.Transparent)
			{
				g.Brush = Legend.Brush; g.Pen = Legend.Pen;
				g.Rectangle(Legend.ShapeBounds);
			}
			g.TextAlign = StringAlignment.Near;
			int left = x + 3, top = y + 3;
			for (int n = 0; n < items.Count; n++)
			{
				Tuple<string, Color, Series, int> item = items[n];
				Rectangle symbol = new Rectangle(left + 2, top + 3, 12, 8);
				Color c = Legend.Symbol.Raise(item.Item2, symbol, item.Item3, item.Item4);
				g.Brush = new ChartBrush { Color = c };
				g.Pen = new ChartPen(Color.Black);
				if (item.Item4 < 0 && !item.Item3.Active) g.Brush = new ChartBrush { Color = Color.White };
				g.Rectangle(symbol);
				ChartFont font = Legend.Font;
				if (Legend.FontSeriesColor) { font = new ChartFont { Name = Legend.Font.Name, SizeFloat = Legend.Font.SizeFloat, Bold = Legend.Font.Bold, Color = c }; }
				g.Font = font;
				g.TextOut(left + 18, top, item.Item1);
				Rectangle bounds = horizontal ? new Rectangle(left, top, itemWidths[n], rowHeight) : new Rectangle(left, top, width - 6, rowHeight);
				Legend.Items.Add(new LegendItem { Text = item.Item1, SymbolRectangle = symbol, Series = item.Item3, Bounds = bounds });
				if (horizontal) left += itemWidths[n]; else top += rowHeight;
			}
		}

		/// <summary>An image of the chart at its current size.</summary>
		public Bitmap Bitmap() { return Bitmap(Width > 0 ? Width : 400, Height > 0 ? Height : 250); }
		public Bitmap Bitmap(int width, int height)
		{
			Bitmap bitmap = new Bitmap(Math.Max(1, width), Math.Max(1, height));
			using (Graphics graphics = Graphics.FromImage(bitmap)) Draw(graphics, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
			if (Parent != null) dirty = true;
			return bitmap;
		}
		public Series ActiveSeriesLegend(int index)
		{
			List<Tuple<string, Color, Series, int>> items = LegendItems();
			return index >= 0 && index < items.Count ? items[index].Item3 : null;
		}
	}

	/// <summary>Prints the chart image.</summary>
	public class Printer
	{
		readonly Chart chart;
		/// <summary>
		/// This Printer only keeps its chart and offers no printing or preview methods, unlike the
		/// TeeChart Printer, which can print the chart and show a print preview.
		/// </summary>
		internal Printer(Chart chart) { this.chart = chart; }
	}
}
