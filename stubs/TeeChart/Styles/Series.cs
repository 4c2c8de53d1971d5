// Stand-in for Steema TeeChart (not available here): only the members this suite calls.
// Series base: holds the points the code adds (x, y, label, colour) and paints them plainly.
using System;
using System.ComponentModel;
using System.Drawing;
using Steema.TeeChart.Drawing;

namespace Steema.TeeChart.Styles
{
	public enum VerticalAxis { Left, Right, Both, Custom }
	public enum HorizontalAxis { Top, Bottom, Both, Custom }
	public enum MarksStyles { Value, Percent, Label, LabelPercent, LabelValue, Legend, PercentTotal, LabelPercentTotal, XValue, XY, SeriesTitle }
	public enum TreatNullsStyle { Skip, DoNotPaint, Ignore, TreatAsBreak }

	public class SeriesMarks : TextShape
	{
		public SeriesMarks() { Visible = false; }
		public ChartPen Arrow { get; } = new ChartPen();
		public int ArrowLength { get; set; }
		public MarksStyles Style { get; set; }
		public TextShape Symbol { get; } = new TextShape();
		public bool Clip { get; set; }
		public Callout Callout { get; } = new Callout();
		public int DrawEvery { get; set; } = 1;
		public bool MultiLine { get; set; }
		public bool FontSeriesColor { get; set; }
	}

	public abstract class Series : Component
	{
		Chart chart;
		Color color = Color.Empty;

		protected Series() { Init(); }

		void Init()
		{
			XValues = new ValueList(this, "X");
			YValues = new ValueList(this, "Y");
			// Points are kept in date (x) order whatever order they are added in.
			XValues.Order = ValueListOrder.Ascending;
		}

		public Chart Chart
		{
			get { return chart; }
			set
			{
				if (chart == value) return;
				if (chart != null) chart.Series.Remove(this);
				chart = value;
				if (chart != null && !chart.Series.Contains(this)) chart.Series.Add(this);
			}
		}
		internal void SetChart(Chart value) { chart = value; }

		public ValueList XValues { get; set; }
		public ValueList YValues { get; set; }
		public StringList Labels { get; } = new StringList();
		public ColorList Colors { get; } = new ColorList();

		public string Title { get; set; } = "";
		public Color Color
		{
			get { return color; }
			// A line series is drawn in its colour: setting the colour recolours its line pen too.
			set { color = value; Brush.Color = value; if (this is BaseLine line) line.LinePen.Color = value; }
		}
		/// <summary>The palette's colour for a series left without one; a pen the designer set stays.</summary>
		internal void AutoColor(Color value) { color = value; Brush.Color = value; }
		public bool ColorEach { get; set; }
		public bool Active { get; set; } = true;
		public bool Visible { get { return Active; } set { Active = value; } }
		public bool ShowInLegend { get; set; } = true;
		public string ValueFormat { get; set; } = "#,##0.###";
		public string PercentFormat { get; set; } = "##0.## %";
		public int Transparency { get; set; }
		public object DataSource { get; set; }
		public string LabelMember { get; set; }
		public string SeriesData { get; set; }
		public object Function { get; set; }
		public bool Dark3D { get; set; }
		public int Depth { get; set; }
		public object Tag { get; set; }

		public ChartBrush Brush { get; } = new ChartBrush();
		public ChartPen Pen { get; } = new ChartPen();
		public SeriesMarks Marks { get; } = new SeriesMarks();
		public Gradient Gradient { get { return Brush.Gradient; } }
		/// <summary>The series brush (the name some callers use).</summary>
		public ChartBrush bBrush { get { return Brush; } }
		public System.Windows.Forms.Cursor Cursor { get; set; }
		public event EventHandler MouseEnter;
		public event EventHandler MouseLeave;
		internal bool HasMouseHandlers { get { return MouseEnter != null || MouseLeave != null; } }
		internal void RaiseMouseEnter(bool enter) { (enter ? MouseEnter : MouseLeave)?.Invoke(this, EventArgs.Empty); }
		public ValuesLists ValuesLists
		{
			get { ValuesLists lists = new ValuesLists(); lists.AddRange(ValueLists()); return lists; }
		}
		/// <summary>Marks a point as null (not painted).</summary>
		public void SetNull(int index, bool isNull)
		{
			while (nulls.Count <= index) nulls.Add(false);
			nulls[index] = isNull;
			Invalidate();
		}
		public bool IsNull(int index) { return index < nulls.Count && nulls[index]; }
		readonly System.Collections.Generic.List<bool> nulls = new System.Collections.Generic.List<bool>();

		public VerticalAxis VertAxis { get; set; } = VerticalAxis.Left;
		public HorizontalAxis HorizAxis { get; set; } = HorizontalAxis.Bottom;
		Axis customVertAxis, customHorizAxis;
		public Axis CustomVertAxis
		{
			get { return customVertAxis; }
			set { customVertAxis = value; if (value != null) VertAxis = VerticalAxis.Custom; }
		}
		public Axis CustomHorizAxis
		{
			get { return customHorizAxis; }
			set { customHorizAxis = value; if (value != null) HorizAxis = HorizontalAxis.Custom; }
		}
		public Axis GetVertAxis
		{
			get
			{
				if (chart == null) return null;
				if (VertAxis == VerticalAxis.Custom && customVertAxis != null) return customVertAxis;
				return VertAxis == VerticalAxis.Right ? chart.Axes.Right : chart.Axes.Left;
			}
		}
		public Axis GetHorizAxis
		{
			get
			{
				if (chart == null) return null;
				if (HorizAxis == HorizontalAxis.Custom && customHorizAxis != null) return customHorizAxis;
				return HorizAxis == HorizontalAxis.Top ? chart.Axes.Top : chart.Axes.Bottom;
			}
		}
		internal bool UsesAxis(Axis axis)
		{
			if (axis == null || chart == null) return false;
			if (axis == GetVertAxis || axis == GetHorizAxis) return true;
			if (VertAxis == VerticalAxis.Both && (axis == chart.Axes.Left || axis == chart.Axes.Right)) return true;
			if (HorizAxis == HorizontalAxis.Both && (axis == chart.Axes.Top || axis == chart.Axes.Bottom)) return true;
			return false;
		}

		public int Count { get { return XValues.Count; } }
		public int FirstVisibleIndex { get; internal set; }
		public int LastVisibleIndex { get; internal set; } = -1;

		// ---- adding points ----
		protected virtual void AddExtra(int index) { }
		public int Add(double x, double y, string text, Color color)
		{
			int index = Count;
			if (XValues.Order == ValueListOrder.Ascending)
				while (index > 0 && XValues[index - 1] > x) index--;
			XValues.values.Insert(index, x);
			YValues.values.Insert(index, y);
			while (Labels.Count < index) Labels.Add("");
			Labels.Insert(index, text ?? "");
			while (Colors.Count < index) Colors.Add(Color.Empty);
			Colors.Insert(index, color);
			if (index < nulls.Count) nulls.Insert(index, false);
			AddExtra(index);
			Invalidate();
			return index;
		}
		public int Add(double x, double y) { return Add(x, y, "", Color.Empty); }
		public int Add(double x, double y, Color color) { return Add(x, y, "", color); }
		public int Add(double x, double y, string text) { return Add(x, y, text, Color.Empty); }
		public int Add(DateTime x, double y) { return Add(x.ToOADate(), y, "", Color.Empty); }
		public int Add(DateTime x, double y, string text) { return Add(x.ToOADate(), y, text, Color.Empty); }
		public int Add(double y, string text) { return Add(Count, y, text, Color.Empty); }
		public int Add(double y, string text, Color color) { return Add(Count, y, text, color); }
		/// <summary>A point at the next X; a null value is added as a null (not painted) point.</summary>
		public int Add(double? y, string text, Color color)
		{
			int i = Add(Count, y ?? 0, text, color);
			if (!y.HasValue) SetNull(i, true);
			return i;
		}
		public int Add(double? y, string text) { return Add(y, text, Color.Empty); }

		public virtual void Clear()
		{
			foreach (ValueList list in ValueLists()) list.Clear();
			Labels.Clear();
			Colors.Clear();
			nulls.Clear();
			Invalidate();
		}
		protected virtual ValueList[] ValueLists() { return new[] { XValues, YValues }; }

		public Color ValueColor(int index)
		{
			Color c = index < Colors.Count ? Colors[index] : Color.Empty;
			if (c.IsEmpty) c = Color;
			if (c.IsEmpty) c = Color.SteelBlue;
			return c;
		}
		public string ValueMarkText(int index)
		{
			if (index < 0 || index >= Count) return "";
			return YValues[index].ToString(ValueFormat);
		}

		// ---- min / max ----
		public virtual double MinXValue() { return XValues.Minimum; }
		public virtual double MaxXValue() { return XValues.Maximum; }
		public virtual double MinYValue() { return YValues.Minimum; }
		public virtual double MaxYValue() { return YValues.Maximum; }

		// ---- positions ----
		public int CalcXPos(int index) { Axis a = GetHorizAxis; return a == null ? 0 : a.CalcPosValue(XValues[index]); }
		public int CalcYPos(int index) { Axis a = GetVertAxis; return a == null ? 0 : a.CalcPosValue(YValues[index]); }
		public int CalcYPosValue(double value) { Axis a = GetVertAxis; return a == null ? 0 : a.CalcPosValue(value); }
		public double XScreenToValue(int x) { Axis a = GetHorizAxis; return a == null ? 0 : a.CalcPosPoint(x); }

		/// <summary>Index of the point drawn at (x, y), or -1.</summary>
		public virtual int Clicked(int x, int y)
		{
			for (int i = 0; i < Count; i++)
				if (Math.Abs(CalcXPos(i) - x) <= 4 && Math.Abs(CalcYPos(i) - y) <= 4) return i;
			return -1;
		}

		public void Invalidate() { chart?.Invalidate(); }
		/// <summary>
		/// BeginUpdate does nothing in this stub, so each Add still invalidates the chart, while
		/// TeeChart holds back repaints until EndUpdate.
		/// </summary>
		public void BeginUpdate() { }
		public void EndUpdate() { Invalidate(); }

		public event PaintChartEventHandler BeforeDrawValues;
		public event PaintChartEventHandler AfterDrawValues;

		/// <summary>Paints the series with plain GDI+ (called by the chart control).</summary>
		internal void Paint(Graphics3D g)
		{
			BeforeDrawValues?.Invoke(this, g);
			if (Count > 0) Draw(g);
			// Marks are never drawn for a Pie in this stub, while TeeChart draws pie marks beside
			// the slices.
			if (Marks.Visible && !(this is Pie)) DrawMarks(g);
			AfterDrawValues?.Invoke(this, g);
		}

		/// <summary>Text of the mark of a point, as Marks.Style asks.</summary>
		string MarkText(int index)
		{
			string label = index < Labels.Count ? Labels[index] : "";
			switch (Marks.Style)
			{
				case MarksStyles.Label: return label != "" ? label : ValueMarkText(index);
				case MarksStyles.XValue: return XValues.DateTime ? System.DateTime.FromOADate(XValues[index]).ToShortDateString() : XValues[index].ToString(ValueFormat);
				case MarksStyles.SeriesTitle: return Title;
				case MarksStyles.Percent:
				case MarksStyles.PercentTotal:
					double total = YValues.Total;
					return total == 0 ? "" : (YValues[index] / total).ToString(PercentFormat);
				case MarksStyles.LabelValue: return (label + " " + ValueMarkText(index)).Trim();
				// LabelPercent, LabelPercentTotal, Legend and XY fall through to the plain value
				// here, while TeeChart shows the label with the percent, the legend text or both
				// coordinates.
				default: return ValueMarkText(index);
			}
		}

		void DrawMarks(Graphics3D g)
		{
			g.Font = Marks.Font;
			g.TextAlign = StringAlignment.Center;
			int every = Math.Max(1, Marks.DrawEvery);
			for (int i = 0; i < Count; i += every)
			{
				if (IsNull(i)) continue;
				string text = MarkText(i);
				if (string.IsNullOrEmpty(text)) continue;
				int x = CalcXPos(i), y = CalcYPos(i) - Math.Max(Marks.ArrowLength, 4) - (int)g.TextHeight(text);
				if (!Marks.Transparent && Marks.Brush.Visible)
				{
					int w = (int)g.TextWidth(text);
					g.Brush = Marks.Brush; g.Pen = Marks.Pen;
					g.Rectangle(x - w / 2 - 2, y, x + w / 2 + 2, y + (int)g.TextHeight(text));
				}
				g.TextOut(x, y, text);
			}
		}
		protected virtual void Draw(Graphics3D g) { }

		protected void VisibleRange()
		{
			FirstVisibleIndex = 0;
			LastVisibleIndex = Count - 1;
		}
	}
}

namespace Steema.TeeChart.Styles
{
	public enum ArrowHeadStyles { None }
	public enum ArrowHeadDirection { FromPoint, ToPoint, Up, Down }

	/// <summary>A pointer line from a mark or annotation to its point.</summary>
	public class Callout : SeriesPointer
	{
		public ArrowHeadStyles ArrowHead { get; set; }
		public ArrowHeadDirection ArrowHeadDirection { get; set; }
		public int ArrowHeadSize { get; set; } = 8;
		public int Length { get; set; }
		public int Distance { get; set; }
		public int XPosition { get; set; }
		public int YPosition { get; set; }
		public int ZPosition { get; set; }
	}

	public class Border : ChartPen { }
}
