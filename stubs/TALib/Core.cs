// Stand-in for the TA-Lib managed library (TicTacTec.TA.Library.Core, not available here): only the 19 indicator
// functions, RetCode and MAType that the chart views call, each computed by its textbook definition.
// Conventions the callers rely on: the output for input index outBegIdx is written to out[0], outNBElement values
// follow; outBegIdx = max(startIdx, lookback of the indicator); recursive indicators (EMA, RSI, SAR, Hilbert) run
// from input index 0. A range with no output gives Success with outBegIdx = outNBElement = 0.
using System;

namespace TicTacTec.TA.Library
{
	public class Core
	{
		public enum RetCode
		{
			Success,
			BadParam,
			OutOfRangeStartIndex,
			OutOfRangeEndIndex
		}

		// Numbered as the callers' parameter editors expect (0 = simple, 1 = exponential); only those two are computed.
		public enum MAType
		{
			Sma,
			Ema,
			Wma,
			Dema,
			Tema,
			Trima,
			Kama,
			Mama,
			T3
		}

		#region Overlays

		public static RetCode Sma(int startIdx, int endIdx, double[] inReal, int optInTimePeriod, out int outBegIdx, out int outNBElement, double[] outReal)
		{
			return MovingAverage(startIdx, endIdx, inReal, optInTimePeriod, MAType.Sma, out outBegIdx, out outNBElement, outReal);
		}

		public static RetCode Ema(int startIdx, int endIdx, double[] inReal, int optInTimePeriod, out int outBegIdx, out int outNBElement, double[] outReal)
		{
			return MovingAverage(startIdx, endIdx, inReal, optInTimePeriod, MAType.Ema, out outBegIdx, out outNBElement, outReal);
		}

		/// <summary>Middle band = moving average; upper/lower = middle +/- deviations times the population standard deviation of the window.</summary>
		public static RetCode Bbands(int startIdx, int endIdx, double[] inReal, int optInTimePeriod, double optInNbDevUp, double optInNbDevDn, MAType optInMAType,
			out int outBegIdx, out int outNBElement, double[] outRealUpperBand, double[] outRealMiddleBand, double[] outRealLowerBand)
		{
			int first;
			RetCode check = Prepare(startIdx, endIdx, optInTimePeriod - 1, out outBegIdx, out outNBElement, out first, inReal);
			if (check != RetCode.Success || optInTimePeriod < 2 || !Computed(optInMAType))
				return check != RetCode.Success ? check : RetCode.BadParam;
			double[] middle = Average(inReal, 0, endIdx, optInTimePeriod, optInMAType);
			int n = optInTimePeriod;
			for (int t = first; t <= endIdx; t++)
			{
				double sum = 0, sumSquares = 0;
				for (int k = t - n + 1; k <= t; k++)
				{
					sum += inReal[k];
					sumSquares += inReal[k] * inReal[k];
				}
				double mean = sum / n;
				double variance = sumSquares / n - mean * mean;
				double deviation = variance > 0 ? Math.Sqrt(variance) : 0;
				outRealMiddleBand[t - first] = middle[t];
				outRealUpperBand[t - first] = middle[t] + optInNbDevUp * deviation;
				outRealLowerBand[t - first] = middle[t] - optInNbDevDn * deviation;
			}
			return Emitted(first, endIdx, out outBegIdx, out outNBElement);
		}

		/// <summary>Least-squares line over the last optInTimePeriod values (x = 0 for the oldest), taken at the newest point.</summary>
		public static RetCode LinearReg(int startIdx, int endIdx, double[] inReal, int optInTimePeriod, out int outBegIdx, out int outNBElement, double[] outReal)
		{
			return Regression(startIdx, endIdx, inReal, optInTimePeriod, 0, out outBegIdx, out outNBElement, outReal);
		}

		/// <summary>Value of that least-squares line at the oldest point of the window (x = 0).</summary>
		public static RetCode LinearRegIntercept(int startIdx, int endIdx, double[] inReal, int optInTimePeriod, out int outBegIdx, out int outNBElement, double[] outReal)
		{
			return Regression(startIdx, endIdx, inReal, optInTimePeriod, 1, out outBegIdx, out outNBElement, outReal);
		}

		/// <summary>Slope of that least-squares line per input step.</summary>
		public static RetCode LinearRegSlope(int startIdx, int endIdx, double[] inReal, int optInTimePeriod, out int outBegIdx, out int outNBElement, double[] outReal)
		{
			return Regression(startIdx, endIdx, inReal, optInTimePeriod, 2, out outBegIdx, out outNBElement, outReal);
		}

		/// <summary>
		/// Wilder's parabolic stop and reverse. The first trend is long unless the second bar moves further down than up.
		/// The stop starts at the first bar's low (long) or high (short); the extreme point and the acceleration factor
		/// (step optInAcceleration, at most optInMaximum) follow each new extreme; the next stop never passes the two
		/// latest lows (long) or highs (short); a bar through the stop reverses the trend and the stop jumps to the
		/// extreme point.
		/// </summary>
		public static RetCode Sar(int startIdx, int endIdx, double[] inHigh, double[] inLow, double optInAcceleration, double optInMaximum,
			out int outBegIdx, out int outNBElement, double[] outReal)
		{
			int first;
			RetCode check = Prepare(startIdx, endIdx, 1, out outBegIdx, out outNBElement, out first, inHigh, inLow);
			if (check != RetCode.Success || first > endIdx)
				return check;
			double step = Math.Min(optInAcceleration, optInMaximum);
			bool isLong = !(inLow[0] - inLow[1] > inHigh[1] - inHigh[0]);
			double stop = isLong ? inLow[0] : inHigh[0];
			double extreme = isLong ? inHigh[0] : inLow[0];
			double factor = step;
			for (int t = 1; t <= endIdx; t++)
			{
				double value;
				if (isLong)
				{
					if (inLow[t] <= stop)
					{
						isLong = false;
						value = extreme;
						extreme = inLow[t];
						factor = step;
						stop = Math.Max(value + factor * (extreme - value), Math.Max(inHigh[t], inHigh[t - 1]));
					}
					else
					{
						value = stop;
						if (inHigh[t] > extreme)
						{
							extreme = inHigh[t];
							factor = Math.Min(factor + step, optInMaximum);
						}
						stop = Math.Min(stop + factor * (extreme - stop), Math.Min(inLow[t], inLow[t - 1]));
					}
				}
				else
				{
					if (inHigh[t] >= stop)
					{
						isLong = true;
						value = extreme;
						extreme = inHigh[t];
						factor = step;
						stop = Math.Min(value + factor * (extreme - value), Math.Min(inLow[t], inLow[t - 1]));
					}
					else
					{
						value = stop;
						if (inLow[t] < extreme)
						{
							extreme = inLow[t];
							factor = Math.Min(factor + step, optInMaximum);
						}
						stop = Math.Max(stop + factor * (extreme - stop), Math.Max(inHigh[t], inHigh[t - 1]));
					}
				}
				if (t >= first)
					outReal[t - first] = value;
			}
			return Emitted(first, endIdx, out outBegIdx, out outNBElement);
		}

		/// <summary>
		/// Ehlers' Hilbert-transform instantaneous trendline: the price averaged over the measured dominant cycle period,
		/// smoothed by a 4-3-2-1 weighted average. The first 63 values are the warm-up of the cycle measurement.
		/// </summary>
		public static RetCode HtTrendline(int startIdx, int endIdx, double[] inReal, out int outBegIdx, out int outNBElement, double[] outReal)
		{
			const int lookback = 63;
			int first;
			RetCode check = Prepare(startIdx, endIdx, lookback, out outBegIdx, out outNBElement, out first, inReal);
			if (check != RetCode.Success || first > endIdx)
				return check;
			int count = endIdx + 1;
			double[] smooth = new double[count], detrender = new double[count], q1 = new double[count], i1 = new double[count];
			double[] i2 = new double[count], q2 = new double[count], re = new double[count], im = new double[count];
			double[] period = new double[count], smoothPeriod = new double[count], trend = new double[count];
			for (int t = 0; t < count; t++)
			{
				double previousPeriod = t > 0 ? period[t - 1] : 0;
				double gain = 0.075 * previousPeriod + 0.54;
				smooth[t] = Weighted4(inReal, t);
				detrender[t] = Hilbert(smooth, t) * gain;
				q1[t] = Hilbert(detrender, t) * gain;
				i1[t] = t >= 3 ? detrender[t - 3] : 0;
				double jI = Hilbert(i1, t) * gain;
				double jQ = Hilbert(q1, t) * gain;
				i2[t] = 0.2 * (i1[t] - jQ) + 0.8 * (t > 0 ? i2[t - 1] : 0);
				q2[t] = 0.2 * (q1[t] + jI) + 0.8 * (t > 0 ? q2[t - 1] : 0);
				double previousI2 = t > 0 ? i2[t - 1] : 0, previousQ2 = t > 0 ? q2[t - 1] : 0;
				re[t] = 0.2 * (i2[t] * previousI2 + q2[t] * previousQ2) + 0.8 * (t > 0 ? re[t - 1] : 0);
				im[t] = 0.2 * (i2[t] * previousQ2 - q2[t] * previousI2) + 0.8 * (t > 0 ? im[t - 1] : 0);
				double value = previousPeriod;
				if (im[t] != 0 && re[t] != 0)
					value = 360.0 / (Math.Atan(im[t] / re[t]) * 180.0 / Math.PI);
				value = Math.Min(value, 1.5 * previousPeriod);
				value = Math.Max(value, 0.67 * previousPeriod);
				value = Math.Min(Math.Max(value, 6), 50);
				period[t] = 0.2 * value + 0.8 * previousPeriod;
				smoothPeriod[t] = 0.33 * period[t] + 0.67 * (t > 0 ? smoothPeriod[t - 1] : 0);
				int cycle = Math.Min((int)(smoothPeriod[t] + 0.5), t + 1);
				double sum = 0;
				for (int k = 0; k < cycle; k++)
					sum += inReal[t - k];
				trend[t] = cycle > 0 ? sum / cycle : 0;
				if (t >= first)
					outReal[t - first] = Weighted4(trend, t);
			}
			return Emitted(first, endIdx, out outBegIdx, out outNBElement);
		}

		#endregion

		#region Indicators

		/// <summary>One-step percent change of the triple exponential average.</summary>
		public static RetCode Trix(int startIdx, int endIdx, double[] inReal, int optInTimePeriod, out int outBegIdx, out int outNBElement, double[] outReal)
		{
			int first;
			RetCode check = Prepare(startIdx, endIdx, 3 * (optInTimePeriod - 1) + 1, out outBegIdx, out outNBElement, out first, inReal);
			if (check != RetCode.Success || optInTimePeriod < 1)
				return check != RetCode.Success ? check : RetCode.BadParam;
			int n = optInTimePeriod;
			double[] single = Average(inReal, 0, endIdx, n, MAType.Ema);
			double[] twice = Average(single, n - 1, endIdx, n, MAType.Ema);
			double[] triple = Average(twice, 2 * (n - 1), endIdx, n, MAType.Ema);
			for (int t = first; t <= endIdx; t++)
				outReal[t - first] = PercentChange(triple[t], triple[t - 1]);
			return Emitted(first, endIdx, out outBegIdx, out outNBElement);
		}

		/// <summary>Aroon down/up: 100 * (period - bars since the lowest low / highest high of the last period+1 bars) / period.</summary>
		public static RetCode Aroon(int startIdx, int endIdx, double[] inHigh, double[] inLow, int optInTimePeriod, out int outBegIdx, out int outNBElement,
			double[] outAroonDown, double[] outAroonUp)
		{
			int first;
			RetCode check = Prepare(startIdx, endIdx, optInTimePeriod, out outBegIdx, out outNBElement, out first, inHigh, inLow);
			if (check != RetCode.Success || optInTimePeriod < 1)
				return check != RetCode.Success ? check : RetCode.BadParam;
			for (int t = first; t <= endIdx; t++)
			{
				double down, up;
				AroonAt(inHigh, inLow, t, optInTimePeriod, out down, out up);
				outAroonDown[t - first] = down;
				outAroonUp[t - first] = up;
			}
			return Emitted(first, endIdx, out outBegIdx, out outNBElement);
		}

		/// <summary>Aroon up minus Aroon down.</summary>
		public static RetCode AroonOsc(int startIdx, int endIdx, double[] inHigh, double[] inLow, int optInTimePeriod, out int outBegIdx, out int outNBElement, double[] outReal)
		{
			int first;
			RetCode check = Prepare(startIdx, endIdx, optInTimePeriod, out outBegIdx, out outNBElement, out first, inHigh, inLow);
			if (check != RetCode.Success || optInTimePeriod < 1)
				return check != RetCode.Success ? check : RetCode.BadParam;
			for (int t = first; t <= endIdx; t++)
			{
				double down, up;
				AroonAt(inHigh, inLow, t, optInTimePeriod, out down, out up);
				outReal[t - first] = up - down;
			}
			return Emitted(first, endIdx, out outBegIdx, out outNBElement);
		}

		/// <summary>
		/// Ultimate oscillator: buying pressure (close - true low) over true range summed over three periods, weighted
		/// 4:2:1 from the shortest to the longest period, scaled to 0..100.
		/// </summary>
		public static RetCode UltOsc(int startIdx, int endIdx, double[] inHigh, double[] inLow, double[] inClose, int optInTimePeriod1, int optInTimePeriod2, int optInTimePeriod3,
			out int outBegIdx, out int outNBElement, double[] outReal)
		{
			int[] periods = { optInTimePeriod1, optInTimePeriod2, optInTimePeriod3 };
			Array.Sort(periods);
			int first;
			RetCode check = Prepare(startIdx, endIdx, periods[2], out outBegIdx, out outNBElement, out first, inHigh, inLow, inClose);
			if (check != RetCode.Success || periods[0] < 1)
				return check != RetCode.Success ? check : RetCode.BadParam;
			double[] weights = { 4, 2, 1 };
			for (int t = first; t <= endIdx; t++)
			{
				double total = 0;
				for (int p = 0; p < 3; p++)
				{
					double pressure = 0, range = 0;
					for (int k = t - periods[p] + 1; k <= t; k++)
					{
						double trueLow = Math.Min(inLow[k], inClose[k - 1]);
						double trueHigh = Math.Max(inHigh[k], inClose[k - 1]);
						pressure += inClose[k] - trueLow;
						range += trueHigh - trueLow;
					}
					if (range != 0)
						total += weights[p] * pressure / range;
				}
				outReal[t - first] = 100.0 * total / 7.0;
			}
			return Emitted(first, endIdx, out outBegIdx, out outNBElement);
		}

		/// <summary>Rate of change: 100 * (value / value optInTimePeriod steps back - 1).</summary>
		public static RetCode Roc(int startIdx, int endIdx, double[] inReal, int optInTimePeriod, out int outBegIdx, out int outNBElement, double[] outReal)
		{
			int first;
			RetCode check = Prepare(startIdx, endIdx, optInTimePeriod, out outBegIdx, out outNBElement, out first, inReal);
			if (check != RetCode.Success || optInTimePeriod < 1)
				return check != RetCode.Success ? check : RetCode.BadParam;
			for (int t = first; t <= endIdx; t++)
				outReal[t - first] = PercentChange(inReal[t], inReal[t - optInTimePeriod]);
			return Emitted(first, endIdx, out outBegIdx, out outNBElement);
		}

		/// <summary>Percentage price oscillator: 100 * (fast average - slow average) / slow average (the shorter period is the fast one).</summary>
		public static RetCode Ppo(int startIdx, int endIdx, double[] inReal, int optInFastPeriod, int optInSlowPeriod, MAType optInMAType,
			out int outBegIdx, out int outNBElement, double[] outReal)
		{
			int fast = Math.Min(optInFastPeriod, optInSlowPeriod), slow = Math.Max(optInFastPeriod, optInSlowPeriod);
			int first;
			RetCode check = Prepare(startIdx, endIdx, slow - 1, out outBegIdx, out outNBElement, out first, inReal);
			if (check != RetCode.Success || fast < 1 || !Computed(optInMAType))
				return check != RetCode.Success ? check : RetCode.BadParam;
			double[] fastAverage = Average(inReal, 0, endIdx, fast, optInMAType);
			double[] slowAverage = Average(inReal, 0, endIdx, slow, optInMAType);
			for (int t = first; t <= endIdx; t++)
				outReal[t - first] = PercentChange(fastAverage[t], slowAverage[t]);
			return Emitted(first, endIdx, out outBegIdx, out outNBElement);
		}

		/// <summary>MACD = fast EMA - slow EMA; signal = EMA of MACD; histogram = MACD - signal (the shorter period is the fast one).</summary>
		public static RetCode Macd(int startIdx, int endIdx, double[] inReal, int optInFastPeriod, int optInSlowPeriod, int optInSignalPeriod,
			out int outBegIdx, out int outNBElement, double[] outMACD, double[] outMACDSignal, double[] outMACDHist)
		{
			int fast = Math.Min(optInFastPeriod, optInSlowPeriod), slow = Math.Max(optInFastPeriod, optInSlowPeriod);
			int first;
			RetCode check = Prepare(startIdx, endIdx, slow - 1 + optInSignalPeriod - 1, out outBegIdx, out outNBElement, out first, inReal);
			if (check != RetCode.Success || fast < 1 || optInSignalPeriod < 1)
				return check != RetCode.Success ? check : RetCode.BadParam;
			double[] fastAverage = Average(inReal, 0, endIdx, fast, MAType.Ema);
			double[] slowAverage = Average(inReal, 0, endIdx, slow, MAType.Ema);
			double[] macd = new double[endIdx + 1];
			for (int t = slow - 1; t <= endIdx; t++)
				macd[t] = fastAverage[t] - slowAverage[t];
			double[] signal = Average(macd, slow - 1, endIdx, optInSignalPeriod, MAType.Ema);
			for (int t = first; t <= endIdx; t++)
			{
				outMACD[t - first] = macd[t];
				outMACDSignal[t - first] = signal[t];
				outMACDHist[t - first] = macd[t] - signal[t];
			}
			return Emitted(first, endIdx, out outBegIdx, out outNBElement);
		}

		/// <summary>Fast stochastic: %K = 100 * (close - lowest low) / (highest high - lowest low) over optInFastK_Period; %D = average of %K.</summary>
		public static RetCode StochF(int startIdx, int endIdx, double[] inHigh, double[] inLow, double[] inClose, int optInFastK_Period, int optInFastD_Period, MAType optInFastD_MAType,
			out int outBegIdx, out int outNBElement, double[] outFastK, double[] outFastD)
		{
			int first;
			RetCode check = Prepare(startIdx, endIdx, optInFastK_Period - 1 + optInFastD_Period - 1, out outBegIdx, out outNBElement, out first, inHigh, inLow, inClose);
			if (check != RetCode.Success || optInFastK_Period < 1 || optInFastD_Period < 1 || !Computed(optInFastD_MAType))
				return check != RetCode.Success ? check : RetCode.BadParam;
			double[] fastK = new double[endIdx + 1];
			for (int t = optInFastK_Period - 1; t <= endIdx; t++)
			{
				double highest, lowest;
				HighestLowest(inHigh, inLow, t - optInFastK_Period + 1, t, out highest, out lowest);
				fastK[t] = highest != lowest ? 100.0 * (inClose[t] - lowest) / (highest - lowest) : 0;
			}
			double[] fastD = Average(fastK, optInFastK_Period - 1, endIdx, optInFastD_Period, optInFastD_MAType);
			for (int t = first; t <= endIdx; t++)
			{
				outFastK[t - first] = fastK[t];
				outFastD[t - first] = fastD[t];
			}
			return Emitted(first, endIdx, out outBegIdx, out outNBElement);
		}

		/// <summary>Wilder's relative strength index: average gain / (average gain + average loss) * 100, Wilder smoothing after a simple start.</summary>
		public static RetCode Rsi(int startIdx, int endIdx, double[] inReal, int optInTimePeriod, out int outBegIdx, out int outNBElement, double[] outReal)
		{
			int first;
			RetCode check = Prepare(startIdx, endIdx, optInTimePeriod, out outBegIdx, out outNBElement, out first, inReal);
			if (check != RetCode.Success || optInTimePeriod < 1)
				return check != RetCode.Success ? check : RetCode.BadParam;
			if (first > endIdx)
				return check;
			int n = optInTimePeriod;
			double gain = 0, loss = 0;
			for (int t = 1; t <= endIdx; t++)
			{
				double change = inReal[t] - inReal[t - 1];
				double up = change > 0 ? change : 0, down = change < 0 ? -change : 0;
				if (t <= n)
				{
					gain += up / n;
					loss += down / n;
				}
				else
				{
					gain = (gain * (n - 1) + up) / n;
					loss = (loss * (n - 1) + down) / n;
				}
				if (t >= first)
					outReal[t - first] = gain + loss != 0 ? 100.0 * gain / (gain + loss) : 0;
			}
			return Emitted(first, endIdx, out outBegIdx, out outNBElement);
		}

		/// <summary>Commodity channel index: (typical price - its average) / (0.015 * mean absolute deviation).</summary>
		public static RetCode Cci(int startIdx, int endIdx, double[] inHigh, double[] inLow, double[] inClose, int optInTimePeriod, out int outBegIdx, out int outNBElement, double[] outReal)
		{
			int first;
			RetCode check = Prepare(startIdx, endIdx, optInTimePeriod - 1, out outBegIdx, out outNBElement, out first, inHigh, inLow, inClose);
			if (check != RetCode.Success || optInTimePeriod < 1)
				return check != RetCode.Success ? check : RetCode.BadParam;
			int n = optInTimePeriod;
			for (int t = first; t <= endIdx; t++)
			{
				double mean = 0;
				for (int k = t - n + 1; k <= t; k++)
					mean += Typical(inHigh, inLow, inClose, k) / n;
				double deviation = 0;
				for (int k = t - n + 1; k <= t; k++)
					deviation += Math.Abs(Typical(inHigh, inLow, inClose, k) - mean) / n;
				outReal[t - first] = deviation != 0 ? (Typical(inHigh, inLow, inClose, t) - mean) / (0.015 * deviation) : 0;
			}
			return Emitted(first, endIdx, out outBegIdx, out outNBElement);
		}

		/// <summary>Williams %R: -100 * (highest high - close) / (highest high - lowest low) over the period.</summary>
		public static RetCode WillR(int startIdx, int endIdx, double[] inHigh, double[] inLow, double[] inClose, int optInTimePeriod, out int outBegIdx, out int outNBElement, double[] outReal)
		{
			int first;
			RetCode check = Prepare(startIdx, endIdx, optInTimePeriod - 1, out outBegIdx, out outNBElement, out first, inHigh, inLow, inClose);
			if (check != RetCode.Success || optInTimePeriod < 1)
				return check != RetCode.Success ? check : RetCode.BadParam;
			for (int t = first; t <= endIdx; t++)
			{
				double highest, lowest;
				HighestLowest(inHigh, inLow, t - optInTimePeriod + 1, t, out highest, out lowest);
				outReal[t - first] = highest != lowest ? -100.0 * (highest - inClose[t]) / (highest - lowest) : 0;
			}
			return Emitted(first, endIdx, out outBegIdx, out outNBElement);
		}

		#endregion

		#region Shared steps

		/// <summary>
		/// Checks the range and the inputs and gives the first input index with an output (first); outBegIdx and
		/// outNBElement are left at 0 (the empty result) until Emitted sets them.
		/// </summary>
		private static RetCode Prepare(int startIdx, int endIdx, int lookback, out int outBegIdx, out int outNBElement, out int first, params double[][] inputs)
		{
			outBegIdx = 0;
			outNBElement = 0;
			first = Math.Max(startIdx, Math.Max(lookback, 0));
			if (startIdx < 0)
				return RetCode.OutOfRangeStartIndex;
			if (endIdx < 0 || endIdx < startIdx)
				return RetCode.OutOfRangeEndIndex;
			foreach (double[] input in inputs)
			{
				if (input == null)
					return RetCode.BadParam;
			}
			return RetCode.Success;
		}

		private static RetCode Emitted(int first, int endIdx, out int outBegIdx, out int outNBElement)
		{
			outBegIdx = first <= endIdx ? first : 0;
			outNBElement = first <= endIdx ? endIdx - first + 1 : 0;
			return RetCode.Success;
		}

		private static bool Computed(MAType type)
		{
			return type == MAType.Sma || type == MAType.Ema;
		}

		private static RetCode MovingAverage(int startIdx, int endIdx, double[] inReal, int period, MAType type, out int outBegIdx, out int outNBElement, double[] outReal)
		{
			int first;
			RetCode check = Prepare(startIdx, endIdx, period - 1, out outBegIdx, out outNBElement, out first, inReal);
			if (check != RetCode.Success || period < 1)
				return check != RetCode.Success ? check : RetCode.BadParam;
			double[] average = Average(inReal, 0, endIdx, period, type);
			for (int t = first; t <= endIdx; t++)
				outReal[t - first] = average[t];
			return Emitted(first, endIdx, out outBegIdx, out outNBElement);
		}

		/// <summary>
		/// Moving average of values[begin..end], indexed like the input; defined from begin + period - 1 on. The
		/// exponential one starts from the simple average of its first period values and then weights by 2 / (period + 1).
		/// </summary>
		private static double[] Average(double[] values, int begin, int end, int period, MAType type)
		{
			double[] result = new double[Math.Max(end + 1, 0)];
			int seed = begin + period - 1;
			if (seed > end)
				return result;
			double sum = 0;
			for (int k = begin; k <= seed; k++)
				sum += values[k];
			result[seed] = sum / period;
			double factor = 2.0 / (period + 1);
			for (int t = seed + 1; t <= end; t++)
			{
				if (type == MAType.Ema)
				{
					result[t] = result[t - 1] + factor * (values[t] - result[t - 1]);
				}
				else
				{
					sum += values[t] - values[t - period];
					result[t] = sum / period;
				}
			}
			return result;
		}

		private static RetCode Regression(int startIdx, int endIdx, double[] inReal, int period, int part, out int outBegIdx, out int outNBElement, double[] outReal)
		{
			int first;
			RetCode check = Prepare(startIdx, endIdx, period - 1, out outBegIdx, out outNBElement, out first, inReal);
			if (check != RetCode.Success || period < 2)
				return check != RetCode.Success ? check : RetCode.BadParam;
			double n = period;
			double sumX = n * (n - 1) / 2;
			double sumXX = (n - 1) * n * (2 * n - 1) / 6;
			for (int t = first; t <= endIdx; t++)
			{
				double sumY = 0, sumXY = 0;
				for (int x = 0; x < period; x++)
				{
					double y = inReal[t - period + 1 + x];
					sumY += y;
					sumXY += x * y;
				}
				double slope = (n * sumXY - sumX * sumY) / (n * sumXX - sumX * sumX);
				double intercept = (sumY - slope * sumX) / n;
				outReal[t - first] = part == 0 ? intercept + slope * (n - 1) : part == 1 ? intercept : slope;
			}
			return Emitted(first, endIdx, out outBegIdx, out outNBElement);
		}

		private static void AroonAt(double[] inHigh, double[] inLow, int t, int period, out double down, out double up)
		{
			int highestAt = t - period, lowestAt = t - period;
			for (int k = t - period + 1; k <= t; k++)
			{
				if (inHigh[k] >= inHigh[highestAt])
					highestAt = k;
				if (inLow[k] <= inLow[lowestAt])
					lowestAt = k;
			}
			up = 100.0 * (period - (t - highestAt)) / period;
			down = 100.0 * (period - (t - lowestAt)) / period;
		}

		private static void HighestLowest(double[] inHigh, double[] inLow, int from, int to, out double highest, out double lowest)
		{
			highest = inHigh[from];
			lowest = inLow[from];
			for (int k = from + 1; k <= to; k++)
			{
				highest = Math.Max(highest, inHigh[k]);
				lowest = Math.Min(lowest, inLow[k]);
			}
		}

		private static double PercentChange(double value, double reference)
		{
			return reference != 0 ? 100.0 * (value / reference - 1) : 0;
		}

		private static double Typical(double[] inHigh, double[] inLow, double[] inClose, int k)
		{
			return (inHigh[k] + inLow[k] + inClose[k]) / 3.0;
		}

		/// <summary>(4 x[t] + 3 x[t-1] + 2 x[t-2] + x[t-3]) / 10; the value itself while fewer than four exist.</summary>
		private static double Weighted4(double[] values, int t)
		{
			if (t < 3)
				return values[t];
			return (4 * values[t] + 3 * values[t - 1] + 2 * values[t - 2] + values[t - 3]) / 10.0;
		}

		/// <summary>Ehlers' discrete Hilbert transform of values at t (0 while fewer than seven values exist).</summary>
		private static double Hilbert(double[] values, int t)
		{
			if (t < 6)
				return 0;
			return 0.0962 * values[t] + 0.5769 * values[t - 2] - 0.5769 * values[t - 4] - 0.0962 * values[t - 6];
		}

		#endregion
	}
}
