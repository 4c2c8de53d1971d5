// Tests of the TA-Lib stand-in (stubs/TALib): one per indicator family, each against values worked out by hand on a
// short series (the working is in the comments).
using TicTacTec.TA.Library;
using Xunit;

namespace Tests.TALib
{
	public class CoreTests
	{
		private const int Digits = 6;

		private static readonly double[] Close = { 1, 2, 3, 4, 5, 4 };

		// Bars for the high/low/close indicators; typical prices (h+l+c)/3 = 2, 3, 4, 5, 10/3.
		private static readonly double[] High = { 3, 4, 5, 6, 5 };
		private static readonly double[] Low = { 1, 2, 3, 4, 2 };
		private static readonly double[] BarClose = { 2, 3, 4, 5, 3 };

		[Fact]
		public void MovingAveragesStartAtTheirPeriodAndBollingerBandsUsePopulationDeviation()
		{
			double[] output = new double[6];
			int begin, count;

			// SMA 3: (1+2+3)/3, (2+3+4)/3, (3+4+5)/3, (4+5+4)/3.
			Assert.Equal(Core.RetCode.Success, Core.Sma(0, 5, Close, 3, out begin, out count, output));
			Assert.Equal(2, begin);
			Assert.Equal(4, count);
			Assert.Equal(new[] { 2.0, 3.0, 4.0, 13.0 / 3 }, Slice(output, count), Comparer);

			// EMA 3, factor 2/(3+1) = 0.5, started from the SMA 2: 2+0.5*(4-2) = 3, 3+0.5*(5-3) = 4, 4+0.5*(4-4) = 4.
			Assert.Equal(Core.RetCode.Success, Core.Ema(0, 5, Close, 3, out begin, out count, output));
			Assert.Equal(2, begin);
			Assert.Equal(new[] { 2.0, 3.0, 4.0, 4.0 }, Slice(output, count), Comparer);

			// Bands 3, 2 deviations, SMA: window 1,2,3 has mean 2 and variance (1+0+1)/3, so 2 +/- 2*sqrt(2/3).
			double[] upper = new double[6], middle = new double[6], lower = new double[6];
			Assert.Equal(Core.RetCode.Success, Core.Bbands(0, 5, Close, 3, 2, 2, (Core.MAType)0, out begin, out count, upper, middle, lower));
			Assert.Equal(2, begin);
			Assert.Equal(3.632993, upper[0], Digits);
			Assert.Equal(2.0, middle[0], Digits);
			Assert.Equal(0.367007, lower[0], Digits);
		}

		[Fact]
		public void PpoAndMacdCompareAFastAndASlowAverage()
		{
			double[] output = new double[6];
			int begin, count;

			// PPO 2/3 on SMAs: at index 2, (2.5-2)/2 = 25 %; at index 5, (4.5 - 13/3)/(13/3) = 1/26.
			Assert.Equal(Core.RetCode.Success, Core.Ppo(0, 5, Close, 2, 3, (Core.MAType)0, out begin, out count, output));
			Assert.Equal(2, begin);
			Assert.Equal(4, count);
			Assert.Equal(25.0, output[0], Digits);
			Assert.Equal(100.0 / 26, output[3], Digits);

			// MACD 2/3/2: EMA2 (factor 2/3) = 1.5, 2.5, 3.5, 4.5, 25/6 from index 1; EMA3 = 2, 3, 4, 4 from index 2;
			// MACD = 0.5, 0.5, 0.5, 1/6; signal EMA2 of MACD = 0.5 (start), 0.5, 0.5 + 2/3*(1/6-0.5) = 5/18.
			double[] macd = new double[6], signal = new double[6], histogram = new double[6];
			Assert.Equal(Core.RetCode.Success, Core.Macd(0, 5, Close, 2, 3, 2, out begin, out count, macd, signal, histogram));
			Assert.Equal(3, begin);
			Assert.Equal(3, count);
			Assert.Equal(1.0 / 6, macd[2], Digits);
			Assert.Equal(5.0 / 18, signal[2], Digits);
			Assert.Equal(1.0 / 6 - 5.0 / 18, histogram[2], Digits);
		}

		[Fact]
		public void LinearRegressionFitsTheWindowWithTheOldestPointAtZero()
		{
			// 1, 3, 2, 4 at x = 0..3: slope (4*19 - 6*10)/(4*14 - 6*6) = 0.8, intercept (10 - 0.8*6)/4 = 1.3,
			// line at x = 3: 1.3 + 2.4 = 3.7.
			double[] series = { 1, 3, 2, 4 };
			double[] output = new double[4];
			int begin, count;
			Assert.Equal(Core.RetCode.Success, Core.LinearReg(0, 3, series, 4, out begin, out count, output));
			Assert.Equal(3, begin);
			Assert.Equal(1, count);
			Assert.Equal(3.7, output[0], Digits);
			Assert.Equal(Core.RetCode.Success, Core.LinearRegIntercept(0, 3, series, 4, out begin, out count, output));
			Assert.Equal(1.3, output[0], Digits);
			Assert.Equal(Core.RetCode.Success, Core.LinearRegSlope(0, 3, series, 4, out begin, out count, output));
			Assert.Equal(0.8, output[0], Digits);
		}

		[Fact]
		public void ParabolicSarFollowsTheTrendAndReversesWhenTheStopIsHit()
		{
			// Bar 1 moves up more than down: long, stop 9 (low 0), extreme 10. Bar 1: stop 9, extreme 11, factor 0.04,
			// next 9.08 held at the lows 9. Bar 2: stop 9, extreme 12, factor 0.06, next 9 + 0.06*3 = 9.18. Bar 3: low 9
			// hits 9.18, reverse: stop = extreme 12; next max(12 + 0.02*(9-12), highs 11, 12) = 12. Bar 4: stop 12.
			double[] high = { 10, 11, 12, 11, 9 };
			double[] low = { 9, 10, 11, 9, 8 };
			double[] output = new double[5];
			int begin, count;
			Assert.Equal(Core.RetCode.Success, Core.Sar(0, 4, high, low, 0.02, 0.2, out begin, out count, output));
			Assert.Equal(1, begin);
			Assert.Equal(new[] { 9.0, 9.0, 12.0, 12.0 }, Slice(output, count), Comparer);
		}

		[Fact]
		public void HilbertTrendlineNeedsItsWarmUpAndKeepsAFlatSeriesFlat()
		{
			// On a constant price the cycle measurement sees nothing and every average of the price is the price.
			double[] flat = new double[70];
			for (int i = 0; i < flat.Length; i++)
				flat[i] = 5;
			double[] output = new double[70];
			int begin, count;
			Assert.Equal(Core.RetCode.Success, Core.HtTrendline(0, 69, flat, out begin, out count, output));
			Assert.Equal(63, begin);
			Assert.Equal(7, count);
			Assert.Equal(new[] { 5.0, 5.0, 5.0, 5.0, 5.0, 5.0, 5.0 }, Slice(output, count), Comparer);

			// Fewer bars than the warm-up: success with nothing out; an end before the start is refused.
			Assert.Equal(Core.RetCode.Success, Core.HtTrendline(0, 40, flat, out begin, out count, output));
			Assert.Equal(0, count);
			Assert.Equal(Core.RetCode.OutOfRangeEndIndex, Core.HtTrendline(5, 4, flat, out begin, out count, output));
		}

		[Fact]
		public void MomentumIndicatorsCompareWithEarlierValues()
		{
			double[] output = new double[6];
			int begin, count;

			// ROC 2: index 2, 3 against 1 = +200 %; index 4, 5 against 3 = +66.67 %.
			Assert.Equal(Core.RetCode.Success, Core.Roc(0, 5, Close, 2, out begin, out count, output));
			Assert.Equal(2, begin);
			Assert.Equal(200.0, output[0], Digits);
			Assert.Equal(200.0 / 3, output[2], Digits);

			// RSI 3: changes +1 +1 +1 +1 -1; index 3: gain 1, loss 0 -> 100; index 4: gain (2*1+1)/3 = 1 -> 100;
			// index 5: gain (2*1+0)/3 = 2/3, loss (2*0+1)/3 = 1/3 -> 66.67.
			Assert.Equal(Core.RetCode.Success, Core.Rsi(0, 5, Close, 3, out begin, out count, output));
			Assert.Equal(3, begin);
			Assert.Equal(new[] { 100.0, 100.0, 200.0 / 3 }, Slice(output, count), Comparer);

			// TRIX 2 on 1, 2, 4, 8, 16 (factor 2/3): EMA = 3/2, 19/6, 115/18, 691/54 from index 1; EMA of it = 7/3,
			// 136/27, 827/81 from index 2; third EMA = 199/54, 3905/486 from index 3; TRIX = 100*(3905/486 / (199/54) - 1).
			double[] doubling = { 1, 2, 4, 8, 16 };
			Assert.Equal(Core.RetCode.Success, Core.Trix(0, 4, doubling, 2, out begin, out count, output));
			Assert.Equal(4, begin);
			Assert.Equal(1, count);
			Assert.Equal(100.0 * (3905.0 / 1791 - 1), output[0], Digits);
		}

		[Fact]
		public void RangeOscillatorsPlaceTheCloseWithinRecentHighsAndLows()
		{
			double[] output = new double[5];
			int begin, count;

			// Williams %R 3: index 2, highest 5, lowest 1, close 4 -> -25; index 4, highest 6, lowest 2, close 3 -> -75.
			Assert.Equal(Core.RetCode.Success, Core.WillR(0, 4, High, Low, BarClose, 3, out begin, out count, output));
			Assert.Equal(2, begin);
			Assert.Equal(new[] { -25.0, -25.0, -75.0 }, Slice(output, count), Comparer);

			// Fast stochastic 3/2 SMA: %K = 75, 75, 25 from index 2; %D = (75+75)/2, (75+25)/2 from index 3.
			double[] fastK = new double[5], fastD = new double[5];
			Assert.Equal(Core.RetCode.Success, Core.StochF(0, 4, High, Low, BarClose, 3, 2, (Core.MAType)0, out begin, out count, fastK, fastD));
			Assert.Equal(3, begin);
			Assert.Equal(new[] { 75.0, 25.0 }, Slice(fastK, count), Comparer);
			Assert.Equal(new[] { 75.0, 50.0 }, Slice(fastD, count), Comparer);

			// Aroon 2 at index 2: highest high now -> up 100, lowest low 2 bars ago -> down 0; at index 4: highest high
			// 1 bar ago -> up 50, lowest low now -> down 100; oscillator 50 - 100.
			double[] down = new double[5], up = new double[5];
			Assert.Equal(Core.RetCode.Success, Core.Aroon(0, 4, High, Low, 2, out begin, out count, down, up));
			Assert.Equal(2, begin);
			Assert.Equal(100.0, up[0], Digits);
			Assert.Equal(0.0, down[0], Digits);
			Assert.Equal(50.0, up[2], Digits);
			Assert.Equal(100.0, down[2], Digits);
			Assert.Equal(Core.RetCode.Success, Core.AroonOsc(0, 4, High, Low, 2, out begin, out count, output));
			Assert.Equal(-50.0, output[2], Digits);

			// CCI 3 at index 2: typical 2, 3, 4, mean 3, mean deviation 2/3 -> (4-3)/(0.015*2/3) = 100.
			Assert.Equal(Core.RetCode.Success, Core.Cci(0, 4, High, Low, BarClose, 3, out begin, out count, output));
			Assert.Equal(2, begin);
			Assert.Equal(100.0, output[0], Digits);

			// Ultimate 1/2/3 at index 4: buying pressure / true range per bar = 1/2, 1/2, 1/2, 1/3 (bar 4: 3 - min(2, 5)
			// over max(5, 5) - 2); averages 1/3, 2/5, 3/7 weighted 4:2:1 -> 100*(4/3 + 4/5 + 3/7)/7.
			Assert.Equal(Core.RetCode.Success, Core.UltOsc(0, 4, High, Low, BarClose, 1, 2, 3, out begin, out count, output));
			Assert.Equal(3, begin);
			Assert.Equal(50.0, output[0], Digits);
			Assert.Equal(100.0 * (4.0 / 3 + 4.0 / 5 + 3.0 / 7) / 7, output[1], Digits);
		}

		private static readonly RoundedComparer Comparer = new RoundedComparer();

		private static double[] Slice(double[] values, int count)
		{
			double[] result = new double[count];
			System.Array.Copy(values, result, count);
			return result;
		}

		private class RoundedComparer : System.Collections.Generic.IEqualityComparer<double>
		{
			public bool Equals(double x, double y)
			{
				return System.Math.Round(x - y, Digits) == 0;
			}

			public int GetHashCode(double value)
			{
				return 0;
			}
		}
	}
}
