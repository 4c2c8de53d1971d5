// Stand-in for Steema TeeChart (not available here): only the members this suite calls.
// Functions that compute a series from another (trend lines).
using System;
using Steema.TeeChart.Styles;

namespace Steema.TeeChart.Functions
{
	public abstract class Function
	{
		/// <summary>Fills target from source.</summary>
		public abstract void Calculate(Series source, Series target);
	}

	/// <summary>Least-squares straight line y = a + b x through the source points.</summary>
	public class TrendFunction : Function
	{
		public TrendFunction() { }
		protected virtual double Transform(double y) { return y; }
		protected virtual double Untransform(double y) { return y; }
		public bool CalculateTrend(out double a, out double b, Series source, int first, int last)
		{
			a = b = 0;
			int n = 0;
			double sx = 0, sy = 0, sxx = 0, sxy = 0;
			for (int i = Math.Max(0, first); i <= last && i < source.Count; i++)
			{
				double x = source.XValues[i], y = Transform(source.YValues[i]);
				if (double.IsNaN(y) || double.IsInfinity(y)) continue;
				sx += x; sy += y; sxx += x * x; sxy += x * y; n++;
			}
			if (n < 2) return false;
			double d = n * sxx - sx * sx;
			if (d == 0) return false;
			b = (n * sxy - sx * sy) / d;
			a = (sy - b * sx) / n;
			return true;
		}
		public override void Calculate(Series source, Series target)
		{
			target.Clear();
			if (source == null || source.Count < 2) return;
			if (!CalculateTrend(out double a, out double b, source, 0, source.Count - 1)) return;
			double x0 = source.XValues[0], x1 = source.XValues[source.Count - 1];
			target.Add(x0, Untransform(a + b * x0));
			target.Add(x1, Untransform(a + b * x1));
		}
	}

	/// <summary>Exponential trend: a straight line through log(y).</summary>
	public class ExpTrendFunction : TrendFunction
	{
		public ExpTrendFunction() { }
		public ExpTrendFunction(Chart chart) { }
		protected override double Transform(double y) { return y > 0 ? Math.Log(y) : double.NaN; }
		protected override double Untransform(double y) { return Math.Exp(y); }
	}
}
