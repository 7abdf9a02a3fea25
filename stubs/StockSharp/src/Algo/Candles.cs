// Stand-in for StockSharp's candle manager (StockSharp.Algo.Candles): keeps the candle tokens registered and reads
// their finished candles; the stand-in connectors deliver no trades, so no candle is built or finished here.
namespace StockSharp.Algo.Candles
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	using StockSharp.BusinessEntities;
	using StockSharp.Messages;

	/// <summary>
	/// Registering the same security, type and argument again returns the same token, but nothing
	/// here ever adds to a token's candle list or raises CandlesFinished, so candle reads give
	/// empty sequences or null.
	/// </summary>
	public enum CandleTypes
	{
		TimeFrame,
		Tick,
		Volume,
		Range,
	}

	/// <summary>
	/// Only ClosePrice exists in this stub; StockSharp's Candle also carries open, high and low
	/// prices and volume.
	/// </summary>
	public class Candle
	{
		public decimal ClosePrice { get; set; }
	}

	public class CandleToken(CandleManager manager, Security security, CandleTypes type, object arg)
	{
		public CandleManager Manager { get; } = manager;
		public Security Security { get; } = security;
		public CandleTypes Type { get; } = type;
		public object Arg { get; } = arg;

		/// <summary>The finished candles, oldest first.</summary>
		internal List<Candle> Candles { get; } = new List<Candle>();
	}

	public class CandleContainer
	{
		public int MaxCandleCount { get; set; }
	}

	public class CandleBuilderContainer : CandleContainer
	{
		public int MaxValueCount { get; set; }
	}

	public class TradeCandleBuilderSource(BaseTrader trader)
	{
		public BaseTrader Trader { get; } = trader;
		public bool IsSyncProcess { get; set; }
	}

	public class CandleBuilder(TradeCandleBuilderSource source)
	{
		public TradeCandleBuilderSource Source { get; } = source;
		public CandleBuilderContainer Container { get; } = new CandleBuilderContainer();
	}

	public class CandleManager
	{
		private readonly List<CandleToken> _tokens = new List<CandleToken>();

		public CandleManager()
		{
		}

		public CandleManager(BaseTrader trader) { Sources.Add(new CandleBuilder(new TradeCandleBuilderSource(trader))); }

		public List<CandleBuilder> Sources { get; } = new List<CandleBuilder>();
		public CandleContainer Container { get; } = new CandleContainer();
		public IEnumerable<CandleToken> Tokens => _tokens;

		public event Action<CandleToken, IEnumerable<Candle>> CandlesFinished;

		public CandleToken RegisterTimeFrameCandles(Security security, TimeSpan timeFrame) => Register(security, CandleTypes.TimeFrame, timeFrame);
		public CandleToken RegisterTickCandles(Security security, int count) => Register(security, CandleTypes.Tick, count);
		public CandleToken RegisterVolumeCandles(Security security, int volume) => Register(security, CandleTypes.Volume, volume);
		public CandleToken RegisterRangeCandles(Security security, Unit range) => Register(security, CandleTypes.Range, range);

		private CandleToken Register(Security security, CandleTypes type, object arg)
		{
			var token = _tokens.FirstOrDefault(t => t.Security == security && t.Type == type && Equals(t.Arg, arg));
			if (token == null)
				_tokens.Add(token = new CandleToken(this, security, type, arg));
			return token;
		}

		/// <summary>The last <paramref name="count"/> finished time-frame candles of the security.</summary>
		public IEnumerable<Candle> GetTimeFrameCandles(Security security, TimeSpan timeFrame, int count)
		{
			var candles = RegisterTimeFrameCandles(security, timeFrame).Candles;
			return candles.Skip(Math.Max(0, candles.Count - count));
		}

		/// <summary>The finished candle <paramref name="index"/> steps back from the newest (0 is the newest), or null.</summary>
		public Candle GetTimeFrameCandle(CandleToken token, int index) => token.Candles.ElementAtOrDefault(token.Candles.Count - 1 - index);
	}
}
