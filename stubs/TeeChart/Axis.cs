// Stand-in for Steema TeeChart (not available here): only the members this suite calls.
// Axes: compute their range from the visible series and map values to pixels.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;

namespace Steema.TeeChart
{
	public enum PositionUnits { Percent, Pixels }
	public enum AxisLabelStyle { Auto, None, Value, Mark, Text, PointValue }

	public class GridPen : ChartPen
	{
		public GridPen() { Color = Color.Gray; Style = System.Drawing.Drawing2D.DashStyle.Dot; }
		public int DrawEvery { get; set; } = 1;
		public bool Centered { get; set; }
	}

	public class TicksPen : ChartPen
	{
		public int Length { get; set; } = 4;
		public int Count { get; set; } = 3;
	}

	public class AxisTitle : TextShape
	{
		public AxisTitle() { Transparent = true; }
		public string Caption { get { return Text; } set { Text = value; } }
		public int Angle { get; set; }
	}

	public class AxisLabelItem : TextShape
	{
		public AxisLabelItem() { Transparent = true; }
		public AxisLabelItem(Chart chart) : this() { }
		public double Value { get; set; }
	}

	public class AxisLabelsItems : List<AxisLabelItem>
	{
		public AxisLabelItem Add(double value, string text)
		{
			AxisLabelItem item = new AxisLabelItem { Value = value, Text = text };
			Add(item);
			return item;
		}
	}

	public class AxisLabels : TextShape
	{
		public AxisLabels() { Transparent = true; }
		public int Angle { get; set; }
		public bool Alternate { get; set; }
		public string DateTimeFormat { get; set; } = "";
		public string ValueFormat { get; set; } = "#,##0.###";
		public AxisLabelStyle Style { get; set; } = AxisLabelStyle.Auto;
		public int Separation { get; set; } = 10;
		public AxisLabelsItems Items { get; } = new AxisLabelsItems();
		public bool OnAxis { get; set; } = true;
		public bool MultiLine { get; set; }
		public TextShape TextShape { get { return this; } }
	}

	public class GetAxisDrawLabelEventArgs : EventArgs
	{
		public GetAxisDrawLabelEventArgs(Axis axis, int x, int y, string text, double value)
		{ Axis = axis; X = x; Y = y; Text = text; Value = value; }
		public Axis Axis { get; }
		public int X { get; set; }
		public int Y { get; set; }
		public string Text { get; set; }
		public double Value { get; }
		public bool DrawLabel { get; set; } = true;
	}
	public delegate void GetAxisDrawLabelEventHandler(object sender, GetAxisDrawLabelEventArgs e);

	public class Axis
	{
		internal Chart chart;
		double minimum, maximum;
		bool automaticMinimum = true, automaticMaximum = true;
		internal int iStart, iEnd, otherStart, otherEnd;

		public Axis() { }
		public Axis(System.ComponentModel.IContainer container) { }
		public Axis(bool horizontal, bool otherSide, Chart chart) { Horizontal = horizontal; OtherSide = otherSide; this.chart = chart; }

		public Chart Chart { get { return chart; } set { chart = value; } }
		public bool Horizontal { get; set; }
		public bool OtherSide { get; set; }
		public bool IsDepthAxis { get; internal set; }
		public bool Visible { get; set; } = true;
		public bool Inverted { get; set; }
		public bool Logarithmic { get; set; }
		public double LogarithmicBase { get; set; } = 10;
		public double Increment { get; set; }
		public int MinimumOffset { get; set; }
		public int MaximumOffset { get; set; }
		public double StartPosition { get; set; }
		public double EndPosition { get; set; } = 100;
		public double RelativePosition { get; set; }
		public PositionUnits PositionUnits { get; set; }
		public double ZPosition { get; set; }
		public bool LabelsAsSeriesTitles { get; set; }
		public int MinorTickCount { get { return MinorTicks.Count; } set { MinorTicks.Count = value; } }
		public ChartPen AxisPen { get; } = new ChartPen();
		public GridPen Grid { get; } = new GridPen();
		public GridPen MinorGrid { get; } = new GridPen { Visible = false };
		public TicksPen Ticks { get; } = new TicksPen();
		public TicksPen TicksInner { get; } = new TicksPen { Visible = false };
		public TicksPen MinorTicks { get; } = new TicksPen();
		public AxisLabels Labels { get; } = new AxisLabels();
		public AxisTitle Title { get; } = new AxisTitle();

		public event GetAxisDrawLabelEventHandler GetAxisDrawLabel;

		public bool AutomaticMinimum { get { return automaticMinimum; } set { automaticMinimum = value; Changed(); } }
		public bool AutomaticMaximum { get { return automaticMaximum; } set { automaticMaximum = value; Changed(); } }
		public bool Automatic
		{
			get { return automaticMinimum && automaticMaximum; }
			set { automaticMinimum = automaticMaximum = value; Changed(); }
		}
		public double Minimum
		{
			get { chart?.EnsureLayout(); return minimum; }
			set { minimum = value; automaticMinimum = false; Changed(); }
		}
		public double Maximum
		{
			get { chart?.EnsureLayout(); return maximum; }
			set { maximum = value; automaticMaximum = false; Changed(); }
		}
		public void SetMinMax(double min, double max)
		{
			minimum = Math.Min(min, max);
			maximum = Math.Max(min, max);
			automaticMinimum = automaticMaximum = false;
			Changed();
		}
		public void SetMinMax(DateTime min, DateTime max) { SetMinMax(min.ToOADate(), max.ToOADate()); }

		void Changed() { if (chart != null) { chart.dirty = true; chart.Invalidate(); } }

		// ---- pixel positions ----
		public int IStartPos { get { chart?.EnsureLayout(); return iStart; } }
		public int IEndPos { get { chart?.EnsureLayout(); return iEnd; } }
		public int IAxisSize { get { chart?.EnsureLayout(); return iEnd - iStart; } }
		public int Position { get { chart?.EnsureLayout(); return OtherSide ? otherEnd : otherStart; } }
		/// <summary>The strip the axis occupies (line plus labels).</summary>
		public Rectangle AxisRect()
		{
			int pos = Position;
			// AxisRect gives the strip a fixed depth of 20 pixels for a horizontal axis and 50 for
			// a vertical one in this stub, whatever its labels hold. TeeChart sizes the axis space
			// from its measured labels and title.
			if (Horizontal) return new Rectangle(iStart, OtherSide ? pos - 20 : pos, iEnd - iStart, 20);
			return new Rectangle(OtherSide ? pos : pos - 50, iStart, 50, iEnd - iStart);
		}

		/// <summary>The series drawn against this axis.</summary>
		internal IEnumerable<Series> SeriesOfAxis()
		{
			if (chart == null) yield break;
			foreach (Series s in chart.Series)
				if (s.UsesAxis(this)) yield return s;
		}

		/// <summary>Sets the automatic range from the visible series (called by the chart before use).</summary>
		internal void ComputeRange()
		{
			if (!automaticMinimum && !automaticMaximum) return;
			double min, max;
			SeriesRange(out min, out max);
			if (automaticMinimum) minimum = min;
			if (automaticMaximum) maximum = max;
		}

		/// <summary>Range of the values of the active series on this axis.</summary>
		public void CalcMinMax(ref double min, ref double max) { SeriesRange(out min, out max); }

		void SeriesRange(out double min, out double max)
		{
			min = double.MaxValue; max = double.MinValue;
			foreach (Series s in SeriesOfAxis())
			{
				if (!s.Active || s.Count == 0 || s is Pie) continue;
				bool valueAxis = (s is HorizBar) ? Horizontal : !Horizontal;
				if (s is HorizBar)
				{
					min = Math.Min(min, valueAxis ? s.MinXValue() : s.MinYValue());
					max = Math.Max(max, valueAxis ? s.MaxXValue() : s.MaxYValue());
				}
				else
				{
					min = Math.Min(min, valueAxis ? s.MinYValue() : s.MinXValue());
					max = Math.Max(max, valueAxis ? s.MaxYValue() : s.MaxXValue());
				}
				if (s is CustomBar bar && valueAxis && bar.UseOrigin)
				{
					min = Math.Min(min, bar.Origin);
					max = Math.Max(max, bar.Origin);
				}
				if (s is Bar3D bar3D && valueAxis && bar3D.OffsetValues.Count > 0)
				{
					min = Math.Min(min, bar3D.OffsetValues.Minimum);
					max = Math.Max(max, bar3D.OffsetValues.Maximum);
				}
			}
			if (min == double.MaxValue) { min = 0; max = 0; }
		}

		/// <summary>Smallest and largest X / Y values of the active series on this axis.</summary>
		public double MinXValue { get { return Extreme(s => s.MinXValue(), true); } }
		public double MaxXValue { get { return Extreme(s => s.MaxXValue(), false); } }
		public double MinYValue { get { return Extreme(s => s.MinYValue(), true); } }
		public double MaxYValue { get { return Extreme(s => s.MaxYValue(), false); } }
		double Extreme(Func<Series, double> f, bool min)
		{
			double r = min ? double.MaxValue : double.MinValue;
			bool any = false;
			foreach (Series s in SeriesOfAxis())
			{
				if (!s.Active || s.Count == 0) continue;
				any = true;
				r = min ? Math.Min(r, f(s)) : Math.Max(r, f(s));
			}
			return any ? r : 0;
		}

		double Scale(double value)
		{
			if (Logarithmic) return value > 0 ? Math.Log(value, LogarithmicBase) : 0;
			return value;
		}

		/// <summary>Pixel of a value along this axis.</summary>
		public int CalcPosValue(double value)
		{
			chart?.EnsureLayout();
			double min = Scale(minimum), max = Scale(maximum);
			int start = iStart + (Horizontal ? MinimumOffset : MaximumOffset);
			int end = iEnd - (Horizontal ? MaximumOffset : MinimumOffset);
			double range = max - min;
			double f = range == 0 ? 0.5 : (Scale(value) - min) / range;
			if (Inverted) f = 1 - f;
			double pos = Horizontal ? start + f * (end - start) : end - f * (end - start);
			if (double.IsNaN(pos)) return start;
			return (int)Math.Round(Math.Max(-100000, Math.Min(100000, pos)));
		}
		/// <summary>A delegate so that both CalcXPosValue(v) and CalcXPosValue.Invoke(v), as the suite writes it, work.</summary>
		public Func<double, int> CalcXPosValue { get { return CalcPosValue; } }
		public int CalcYPosValue(double value) { return CalcPosValue(value); }

		/// <summary>Value at a pixel along this axis.</summary>
		public double CalcPosPoint(int position)
		{
			chart?.EnsureLayout();
			double min = Scale(minimum), max = Scale(maximum);
			int start = iStart + (Horizontal ? MinimumOffset : MaximumOffset);
			int end = iEnd - (Horizontal ? MaximumOffset : MinimumOffset);
			if (end == start) return minimum;
			double f = Horizontal ? (double)(position - start) / (end - start) : (double)(end - position) / (end - start);
			if (Inverted) f = 1 - f;
			double v = min + f * (max - min);
			return Logarithmic ? Math.Pow(LogarithmicBase, v) : v;
		}


		public bool IsDateTime
		{
			get
			{
			foreach (Series s in SeriesOfAxis())
				if (Horizontal ? s.XValues.DateTime : s.YValues.DateTime) return true;
			return false;
			}
		}

		internal string LabelText(double value)
		{
			if (IsDateTime)
			{
				string fmt = string.IsNullOrEmpty(Labels.DateTimeFormat) ? "d" : Labels.DateTimeFormat;
				try { return System.DateTime.FromOADate(value).ToString(fmt); } catch { return ""; }
			}
			return value.ToString(string.IsNullOrEmpty(Labels.ValueFormat) ? "#,##0.###" : Labels.ValueFormat);
		}

		internal GetAxisDrawLabelEventArgs RaiseDrawLabel(int x, int y, string text, double value)
		{
			GetAxisDrawLabelEventArgs e = new GetAxisDrawLabelEventArgs(this, x, y, text, value);
			GetAxisDrawLabel?.Invoke(this, e);
			return e;
		}

		/// <summary>Label values: the custom items, or round steps across the range.</summary>
		internal List<double> LabelValues()
		{
			List<double> result = new List<double>();
			double min = minimum, max = maximum;
			if (max < min || double.IsNaN(min) || double.IsNaN(max)) return result;
			if (max == min) { result.Add(min); return result; }
			int pixels = Math.Max(1, Math.Abs(iEnd - iStart));
			int maxLabels = Math.Max(2, pixels / (Horizontal ? 80 : 30));
			if (Logarithmic && min > 0)
			{
				for (double p = Math.Floor(Math.Log10(min)); p <= Math.Ceiling(Math.Log10(max)); p++)
				{
					double v = Math.Pow(10, p);
					if (v >= min && v <= max) result.Add(v);
				}
				if (result.Count >= 2) return result;
				result.Clear();
			}
			if (IsDateTime && Increment <= 0) return DateLabelValues(min, max, maxLabels);
			double step = NiceStep((max - min) / maxLabels);
			if (Increment > 0 && (max - min) / Increment <= maxLabels) step = Increment;
			double first = Math.Ceiling(min / step) * step;
			for (double v = first; v <= max + step * 1e-9 && result.Count < 1000; v += step) result.Add(v);
			return result;
		}

		/// <summary>Day, week or whole-month steps for a date axis.</summary>
		static List<double> DateLabelValues(double min, double max, int maxLabels)
		{
			List<double> result = new List<double>();
			double raw = (max - min) / maxLabels;
			if (raw < 10)
			{
				double step = raw <= 1 ? 1 : raw <= 2 ? 2 : raw <= 7 ? 7 : 14;
				for (double v = Math.Ceiling(min / step) * step; v <= max && result.Count < 1000; v += step) result.Add(v);
				return result;
			}
			int[] monthSteps = { 1, 2, 3, 6, 12, 24, 60, 120 };
			int months = monthSteps.FirstOrDefault(m => m * 30.4 >= raw);
			if (months == 0) months = 240;
			System.DateTime first, last;
			try { first = System.DateTime.FromOADate(min); last = System.DateTime.FromOADate(max); } catch (ArgumentException) { return result; }
			System.DateTime d = new System.DateTime(first.Year, 1, 1);
			while (d < first) d = d.AddMonths(months);
			for (; d <= last && result.Count < 1000; d = d.AddMonths(months)) result.Add(d.ToOADate());
			return result;
		}

		static double NiceStep(double raw)
		{
			if (raw <= 0 || double.IsInfinity(raw) || double.IsNaN(raw)) return 1;
			double mag = Math.Pow(10, Math.Floor(Math.Log10(raw)));
			double n = raw / mag;
			return (n <= 1 ? 1 : n <= 2 ? 2 : n <= 5 ? 5 : 10) * mag;
		}
	}

	public class CustomAxes : List<Axis>
	{
		readonly Chart chart;
		internal CustomAxes(Chart chart) { this.chart = chart; }
		public new void Add(Axis axis)
		{
			axis.chart = chart;
			base.Add(axis);
			chart.dirty = true;
		}
	}

	public class Axes
	{
		readonly Chart chart;
		internal Axes(Chart chart)
		{
			this.chart = chart;
			Left = new Axis(false, false, chart);
			Right = new Axis(false, true, chart);
			Top = new Axis(true, true, chart);
			Bottom = new Axis(true, false, chart);
			// Depth axes start hidden. This stub's painting skips every depth axis even after it
			// is made visible, because it only draws in 2D. TeeChart draws a visible depth axis in
			// its 3D views.
			Depth = new Axis(false, false, chart) { IsDepthAxis = true, Visible = false };
			DepthTop = new Axis(false, false, chart) { IsDepthAxis = true, Visible = false };
			Custom = new CustomAxes(chart);
		}
		public Axis Left { get; }
		public Axis Right { get; }
		public Axis Top { get; }
		public Axis Bottom { get; }
		public Axis Depth { get; }
		public Axis DepthTop { get; }
		public CustomAxes Custom { get; }
		public bool Visible { get; set; } = true;
		public int Count { get { return 6 + Custom.Count; } }
		public Axis this[int index]
		{
			get
			{
				switch (index)
				{
					case 0: return Left;
					case 1: return Top;
					case 2: return Right;
					case 3: return Bottom;
					case 4: return Depth;
					case 5: return DepthTop;
					default: return Custom[index - 6];
				}
			}
		}
		internal IEnumerable<Axis> All()
		{
			for (int i = 0; i < Count; i++) yield return this[i];
		}
	}
}
