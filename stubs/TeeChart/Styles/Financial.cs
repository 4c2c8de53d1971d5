// Stand-in for Steema TeeChart (not available here): only the members this suite calls.
// Financial series: OHLC and Candle.
using System;
using System.Drawing;
using Steema.TeeChart.Drawing;

namespace Steema.TeeChart.Styles
{
	public enum CandleStyles { CandleStick, CandleBar, OpenClose, Line, LineOpenClose }

	/// <summary>Open/high/low/close points: the Y values are the close values.</summary>
	public class OHLC : Custom
	{
		public OHLC() { InitLists(); }
		void InitLists()
		{
			YValues.Name = "Close";
			OpenValues = new ValueList(this, "Open");
			HighValues = new ValueList(this, "High");
			LowValues = new ValueList(this, "Low");
		}
		public ValueList OpenValues { get; set; }
		public ValueList HighValues { get; set; }
		public ValueList LowValues { get; set; }
		public ValueList CloseValues { get { return YValues; } set { YValues = value; } }
		public ValueList DateValues { get { return XValues; } set { XValues = value; } }
		public Color UpCloseColor { get; set; } = Color.White;
		public Color DownCloseColor { get; set; } = Color.Red;

		protected override ValueList[] ValueLists() { return new[] { XValues, YValues, OpenValues, HighValues, LowValues }; }
		protected override void AddExtra(int index)
		{
			double y = YValues[index];
			if (OpenValues.Count < Count) OpenValues.values.Insert(index, y);
			if (HighValues.Count < Count) HighValues.values.Insert(index, y);
			if (LowValues.Count < Count) LowValues.values.Insert(index, y);
		}

		public int Add(double x, double open, double high, double low, double close)
		{
			int i = Add(x, close);
			OpenValues[i] = open; HighValues[i] = high; LowValues[i] = low;
			Invalidate();
			return i;
		}
		public int Add(DateTime x, double open, double high, double low, double close) { return Add(x.ToOADate(), open, high, low, close); }

		public override double MinYValue() { return Math.Min(LowValues.Minimum, YValues.Minimum); }
		public override double MaxYValue() { return Math.Max(HighValues.Maximum, YValues.Maximum); }

		protected virtual int HalfWidth()
		{
			Axis h = GetHorizAxis;
			if (h == null) return 2;
			return Math.Max(1, Math.Min(8, Math.Abs(h.IEndPos - h.IStartPos) / Math.Max(1, Count) / 3));
		}

		protected override void Draw(Graphics3D g)
		{
			VisibleRange();
			int half = HalfWidth();
			for (int i = 0; i < Count; i++)
			{
				int x = CalcXPos(i);
				Color c = YValues[i] >= OpenValues[i] ? UpCloseColor : DownCloseColor;
				if (ColorEach || c.IsEmpty) c = ValueColor(i);
				g.Pen = new ChartPen(c);
				g.Line(x, CalcYPosValue(HighValues[i]), x, CalcYPosValue(LowValues[i]));
				g.Line(x - half, CalcYPosValue(OpenValues[i]), x, CalcYPosValue(OpenValues[i]));
				g.Line(x, CalcYPos(i), x + half, CalcYPos(i));
			}
		}
	}

	public class Candle : OHLC
	{
		public Candle() { }
		public CandleStyles Style { get; set; } = CandleStyles.CandleStick;
		public int CandleWidth { get; set; } = 4;
		public ChartPen HighLowPen { get; } = new ChartPen { Color = Color.Empty };

		protected override int HalfWidth()
		{
			return Math.Max(1, Math.Min(base.HalfWidth(), CandleWidth / 2 + 1));
		}

		protected override void Draw(Graphics3D g)
		{
			// OpenClose, Line and LineOpenClose are all painted as candlesticks in this stub,
			// while TeeChart draws open-close bars, a close line or an open-close line for those
			// styles.
			if (Style == CandleStyles.CandleBar) { base.Draw(g); return; }
			VisibleRange();
			int half = HalfWidth();
			for (int i = 0; i < Count; i++)
			{
				int x = CalcXPos(i);
				bool up = YValues[i] >= OpenValues[i];
				Color c = up ? UpCloseColor : DownCloseColor;
				if (ColorEach || c.IsEmpty) c = ValueColor(i);
				Color edge = HighLowPen.Color.IsEmpty ? Color.Black : HighLowPen.Color;
				g.Pen = new ChartPen(edge);
				g.Line(x, CalcYPosValue(HighValues[i]), x, CalcYPosValue(LowValues[i]));
				int yOpen = CalcYPosValue(OpenValues[i]), yClose = CalcYPos(i);
				g.Brush = new ChartBrush { Color = c };
				// The body's outline is the series' pen (black), the high-low line the HighLowPen.
				g.Pen = Pen;
				g.Rectangle(x - half, Math.Min(yOpen, yClose), x + half, Math.Max(yOpen, yClose) + 1);
			}
		}
	}
}
