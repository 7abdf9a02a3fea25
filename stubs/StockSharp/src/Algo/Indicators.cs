// Stand-in for StockSharp's indicators (StockSharp.Algo.Indicators): the ones OtnoshStrategy feeds or reads compute their values from the inputs; the others only hold their Length.
namespace StockSharp.Algo.Indicators
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	using StockSharp.Algo.Candles;

	public interface IIndicatorValue
	{
		T GetValue<T>();
	}

	public class DecimalIndicatorValue(decimal value) : IIndicatorValue
	{
		public T GetValue<T>() => (T)(object)value;

		public static explicit operator DecimalIndicatorValue(decimal value) => new DecimalIndicatorValue(value);
	}

	/// <summary>Keeps the last Length + 1 inputs; LastValue is computed from them on each Process.</summary>
	public abstract class BaseIndicator<TResult>
	{
		protected readonly List<decimal> Buffer = new List<decimal>();

		public int Length { get; set; } = 1;

		public TResult LastValue { get; private set; }

		/// <summary>The last Length inputs (fewer until that many have come).</summary>
		protected IEnumerable<decimal> Window => Buffer.Skip(Buffer.Count > Length ? 1 : 0);

		public TResult Process(IIndicatorValue input) => Process(input.GetValue<decimal>());

		public TResult Process(decimal input)
		{
			Buffer.Add(input);
			if (Buffer.Count > Length + 1)
				Buffer.RemoveAt(0);
			return LastValue = Calculate(input);
		}

		protected abstract TResult Calculate(decimal input);
	}

	public class IndicatorToken
	{
	}

	public static class BaseCandleIndicatorSource
	{
		public static readonly Func<Candle, decimal> ByClose = candle => candle.ClosePrice;
	}

	public class CandleTokenIndicatorSource(CandleToken token, Func<Candle, decimal> selector)
	{
		public CandleToken Token { get; } = token;
		public Func<Candle, decimal> Selector { get; } = selector;
	}

	/// <summary>Feeds each registered indicator with the selected value of every finished candle of its token.</summary>
	public class IndicatorManager
	{
		public IndicatorToken RegisterIndicator<T>(BaseIndicator<T> indicator, CandleTokenIndicatorSource source)
		{
			source.Token.Manager.CandlesFinished += (token, candles) =>
			{
				if (token == source.Token)
					foreach (var candle in candles)
						indicator.Process(source.Selector(candle));
			};
			return new IndicatorToken();
		}
	}
}

namespace StockSharp.Algo.Indicators.Trend
{
	using System;
	using System.Linq;

	public class SimpleMovingAverage : BaseIndicator<decimal>
	{
		protected override decimal Calculate(decimal input) => Window.Average();
	}

	/// <summary>The least-squares line through the window: LastValue is its value at the newest input, LinearRegSlope its slope.</summary>
	public class LinearRegression : BaseIndicator<decimal>
	{
		public LinearRegSlope LinearRegSlope { get; } = new LinearRegSlope();

		protected override decimal Calculate(decimal input)
		{
			LinearRegSlope.Length = Length;
			var slope = LinearRegSlope.Process(input);
			return Window.Average() + slope * (Window.Count() - 1) / 2;
		}
	}

	public class LinearRegSlope : BaseIndicator<decimal>
	{
		protected override decimal Calculate(decimal input)
		{
			var y = Window.ToArray();
			decimal n = y.Length, sx = 0, sy = 0, sxy = 0, sxx = 0;
			for (var x = 0; x < y.Length; x++)
			{
				sx += x; sy += y[x]; sxy += x * y[x]; sxx += x * x;
			}
			return n < 2 ? 0 : (n * sxy - sx * sy) / (n * sxx - sx * sx);
		}
	}

	/// <summary>(input - mean) / (0.015 * mean absolute deviation) over the window.</summary>
	public class CommodityChannelIndex : BaseIndicator<decimal>
	{
		protected override decimal Calculate(decimal input)
		{
			var mean = Window.Average();
			var deviation = Window.Average(v => Math.Abs(v - mean));
			return deviation == 0 ? 0 : (input - mean) / (0.015m * deviation);
		}
	}

	public class AverageDirectionalIndex { public int Length { get; set; } }
	public class DiPlus { public int Length { get; set; } }
	public class DiMinus { public int Length { get; set; } }
	public class DirectionalIndex { public int Length { get; set; } }
}

namespace StockSharp.Algo.Indicators.Oscillator
{
	using System.Linq;

	/// <summary>Change in percent against the input Length steps back; 0 until there is one.</summary>
	public class RateOfChange : BaseIndicator<decimal>
	{
		protected override decimal Calculate(decimal input) => Buffer.Count <= Length ? 0 : (input - Buffer[0]) / Buffer[0] * 100;
	}

	/// <summary>100 - 100 / (1 + gains / losses) over the last Length changes.</summary>
	public class RelativeStrengthIndex : BaseIndicator<decimal>
	{
		protected override decimal Calculate(decimal input)
		{
			var changes = Buffer.Zip(Buffer.Skip(1), (previous, next) => next - previous).ToArray();
			var gains = changes.Where(c => c > 0).Sum();
			var losses = -changes.Where(c => c < 0).Sum();
			return losses == 0 ? 100 : 100 - 100 / (1 + gains / losses);
		}
	}

	public class ChaikinVolatility { }
}

namespace StockSharp.Algo.Indicators.Misc
{
	using System;
	using System.Linq;

	/// <summary>Population standard deviation of the window.</summary>
	public class StandardDeviation : BaseIndicator<decimal>
	{
		protected override decimal Calculate(decimal input)
		{
			var mean = Window.Average();
			return (decimal)Math.Sqrt((double)Window.Average(v => (v - mean) * (v - mean)));
		}
	}

	/// <summary>Mean of the last Length true ranges; with one price a candle (ByClose), a true range is the move from the previous price.</summary>
	public class AverageTrueRange : BaseIndicator<IIndicatorValue>
	{
		protected override IIndicatorValue Calculate(decimal input) =>
			new DecimalIndicatorValue(Buffer.Count < 2 ? 0 : Buffer.Zip(Buffer.Skip(1), (previous, next) => Math.Abs(next - previous)).Average());
	}

	public class Sum { public int Length { get; set; } }
	public class TrueRange { }
	public class VolumeIndicator { }
}
