// Stand-in for Steema TeeChart (not available here): only the members this suite calls.
// Bar-like series: CustomBar, Bar, HorizBar, Bar3D.
using System;
using System.Collections.Generic;
using System.Drawing;
using Steema.TeeChart.Drawing;

namespace Steema.TeeChart.Styles
{
	public enum MultiBars { None, Side, Stacked, Stacked100, SideAll }
	public enum MarksLocation { End, Center, Start, CenterTop }
	public enum BarStyles { Rectangle, Pyramid, InvPyramid, Cylinder, Ellipse, Arrow, RectGradient }

	public class CustomBar : Series
	{
		public CustomBar() { }
		/// <summary>
		/// Draw never reads BarStyle, so every bar is a plain rectangle here, unlike TeeChart,
		/// which draws pyramids, cylinders and the other styles.
		/// </summary>
		public BarStyles BarStyle { get; set; }
		public int BarWidthPercent { get; set; } = 70;
		public MultiBars MultiBar { get; set; } = MultiBars.Side;
		public int OffsetPercent { get; set; }
		public int StackGroup { get; set; }
		public bool UseOrigin { get; set; } = true;
		public double Origin { get; set; }
		public bool AutoMarkPosition { get; set; } = true;
		public int CustomBarWidth { get; set; }
		public MarksLocation MarksLocation { get; set; }
		public Rectangle BarBounds { get; private set; }

		protected virtual bool Horizontal { get { return false; } }

		double Position(int i) { return Horizontal ? YValues[i] : XValues[i]; }
		double Value(int i) { return Horizontal ? XValues[i] : YValues[i]; }
		protected virtual double BottomValue(int i, Axis valueAxis) { return UseOrigin ? Origin : valueAxis.Minimum; }

		/// <summary>The bar series drawn side by side or stacked with this one.</summary>
		List<CustomBar> Group()
		{
			List<CustomBar> group = new List<CustomBar>();
			if (Chart == null) { group.Add(this); return group; }
			foreach (Series s in Chart.Series)
				if (s.Active && s.GetType() == GetType() && s is CustomBar b && b.StackGroup == StackGroup) group.Add(b);
			if (!group.Contains(this)) group.Add(this);
			return group;
		}
		/// <summary>
		/// Stacked100 stacks the raw values the same way as Stacked in this stub, whereas TeeChart
		/// scales each stack to 100 percent.
		/// </summary>
		bool Stacked { get { return MultiBar == MultiBars.Stacked || MultiBar == MultiBars.Stacked100; } }

		/// <summary>Sum of the values of the series stacked below this one at a point.</summary>
		double StackBase(int i)
		{
			if (!Stacked) return 0;
			double sum = 0;
			foreach (CustomBar b in Group())
			{
				if (b == this) break;
				if (i < b.Count) sum += b.Value(i);
			}
			return sum;
		}

		double HalfStep()
		{
			if (Count < 2) return 0.5;
			double min = double.MaxValue, max = double.MinValue;
			for (int i = 0; i < Count; i++) { min = Math.Min(min, Position(i)); max = Math.Max(max, Position(i)); }
			return (max - min) / (Count - 1) / 2;
		}
		double PositionLimit(bool min)
		{
			if (Count == 0) return 0;
			double r = min ? double.MaxValue : double.MinValue;
			for (int i = 0; i < Count; i++) r = min ? Math.Min(r, Position(i)) : Math.Max(r, Position(i));
			return min ? r - HalfStep() : r + HalfStep();
		}
		double ValueLimit(bool min)
		{
			if (Count == 0) return 0;
			double r = min ? double.MaxValue : double.MinValue;
			for (int i = 0; i < Count; i++)
			{
				double v = StackBase(i) + Value(i);
				r = min ? Math.Min(r, v) : Math.Max(r, v);
			}
			return r;
		}
		public override double MinXValue() { return Horizontal ? ValueLimit(true) : PositionLimit(true); }
		public override double MaxXValue() { return Horizontal ? ValueLimit(false) : PositionLimit(false); }
		public override double MinYValue() { return Horizontal ? PositionLimit(true) : ValueLimit(true); }
		public override double MaxYValue() { return Horizontal ? PositionLimit(false) : ValueLimit(false); }

		protected override void Draw(Graphics3D g)
		{
			VisibleRange();
			Axis vert = GetVertAxis, horiz = GetHorizAxis;
			if (vert == null || horiz == null) return;
			Axis positionAxis = Horizontal ? vert : horiz, valueAxis = Horizontal ? horiz : vert;
			List<CustomBar> group = Group();
			bool side = MultiBar == MultiBars.Side && group.Count > 1;
			int slot = CustomBarWidth > 0 ? CustomBarWidth : Math.Max(2, Math.Abs(positionAxis.IEndPos - positionAxis.IStartPos) * BarWidthPercent / 100 / Math.Max(1, Count));
			int width = side ? Math.Max(1, slot / group.Count) : slot;
			int shift = side ? (int)((group.IndexOf(this) - (group.Count - 1) / 2.0) * width) : 0;
			shift += width * OffsetPercent / 100;
			g.Pen = Pen;
			for (int i = 0; i < Count; i++)
			{
				if (IsNull(i)) continue;
				double stackBase = StackBase(i);
				int p = positionAxis.CalcPosValue(Position(i)) + (Horizontal ? -shift : shift);
				int v0 = valueAxis.CalcPosValue(Stacked ? stackBase : BottomValue(i, valueAxis));
				int v1 = valueAxis.CalcPosValue(stackBase + Value(i));
				BarBounds = Horizontal
					? Rectangle.FromLTRB(Math.Min(v0, v1), p - width / 2, Math.Max(v0, v1), p + width - width / 2)
					: Rectangle.FromLTRB(p - width / 2, Math.Min(v0, v1), p + width - width / 2, Math.Max(v0, v1));
				g.Brush = new ChartBrush { Color = ValueColor(i) };
				g.Rectangle(BarBounds);
			}
		}
	}

	public class Bar : CustomBar
	{
		public Bar() { }
	}

	/// <summary>Horizontal bars: the value is on the horizontal axis, the position on the vertical one.</summary>
	public class HorizBar : CustomBar
	{
		public HorizBar() { XValues.Order = ValueListOrder.None; YValues.Order = ValueListOrder.Ascending; }
		protected override bool Horizontal { get { return true; } }
	}

	/// <summary>Bars drawn from an offset value (the bar bottom) to the value.</summary>
	public class Bar3D : Bar
	{
		public Bar3D() { OffsetValues = new ValueList(this, "Offset"); }
		public ValueList OffsetValues { get; private set; }
		protected override ValueList[] ValueLists() { return new[] { XValues, YValues, OffsetValues }; }
		protected override void AddExtra(int index) { if (OffsetValues.Count < Count) OffsetValues.values.Insert(index, 0); }
		protected override double BottomValue(int i, Axis valueAxis) { return i < OffsetValues.Count ? OffsetValues[i] : base.BottomValue(i, valueAxis); }
	}
}
