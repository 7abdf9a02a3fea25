// Stand-in for StockSharp's history emulator and what it is built from (StockSharp.Algo.Testing, .Storages,
// .Reporting, .Equity): a plain stand-in that walks market time from start to stop; it has no history, so no trade
// or candle comes, and the report is a plain text table.
namespace StockSharp.Algo.Testing
{
	using System;
	using System.Collections.Generic;
	using System.Threading.Tasks;

	using Ecng.Interop;

	using StockSharp.Algo.Storages;
	using StockSharp.BusinessEntities;

	public enum EmulationStates
	{
		Stopped,
		Started,
	}

	public class TrendMarketDepthGenerator
	{
		public TrendMarketDepthGenerator(Security security) { }

		public TimeSpan Interval { get; set; }
	}

	public class EmulationTrader : BaseTrader
	{
		public EmulationTrader(IEnumerable<Security> securities, IEnumerable<Portfolio> portfolios)
			: base(Platforms.AnyCPU, false)
		{
		}

		public TimeSpan MarketTimeChangedInterval { get; set; } = TimeSpan.FromMinutes(1);
		public TradingStorage Storage { get; set; }
		public WorkingTime WorkingTime { get; set; }
		public int DaysInMemory { get; set; }
		public IDictionary<Security, TrendMarketDepthGenerator> DepthGenerators { get; } = new Dictionary<Security, TrendMarketDepthGenerator>();
		public EmulationStates State { get; private set; }
		public DateTime MarketTime { get; private set; }

		public event Action StateChanged;
		public event Action MarketTimeChanged;

		/// <summary>Started, then market time steps by MarketTimeChangedInterval up to stopTime on a worker thread, then Stopped.</summary>
		public void Start(DateTime startTime, DateTime stopTime)
		{
			MarketTime = startTime;
			SetState(EmulationStates.Started);
			Task.Run(() =>
			{
				while (State == EmulationStates.Started && MarketTime < stopTime)
				{
					MarketTime = MarketTime + MarketTimeChangedInterval < stopTime ? MarketTime + MarketTimeChangedInterval : stopTime;
					MarketTimeChanged?.Invoke();
				}
				if (State == EmulationStates.Started)
					SetState(EmulationStates.Stopped);
			});
		}

		public void Stop() => SetState(EmulationStates.Stopped);

		/// <summary>Market data export: the emulator's data come from its own walk, so there is nothing to start.</summary>
		public void StartExport()
		{
		}

		private void SetState(EmulationStates state)
		{
			State = state;
			StateChanged?.Invoke();
		}

		protected override void OnConnect() => RaiseConnected();
		protected override void OnDisconnect() => RaiseDisconnected();
		protected override void OnRegisterOrder(Order order) => order.State = OrderStates.Active;
		protected override void OnReRegisterOrder(Order oldOrder, Order newOrder) => OnRegisterOrder(newOrder);
		protected override void OnCancelOrder(Order order) => order.State = OrderStates.Done;
		protected override void OnRegisterMarketDepth(Security security) { }
		protected override void OnUnRegisterMarketDepth(Security security) { }
	}
}

namespace StockSharp.Algo.Storages
{
	public class InMemoryStorage
	{
	}

	/// <summary>Market data history under BasePath; the stand-in reads none.</summary>
	public class TradingStorage
	{
		public TradingStorage(InMemoryStorage storage) { }

		public string BasePath { get; set; }
	}
}

namespace StockSharp.Algo.Equity
{
	using System;
	using System.Collections.Generic;

	public class EquityData
	{
		public DateTime Time { get; set; }
		public decimal Value { get; set; }
	}

	public class EquityParameter
	{
		public string Name { get; set; }
		public object Value { get; set; }
	}

	/// <summary>Raises a point of the equity curve for each PnL change; the stand-in computes no statistics parameters.</summary>
	public class EquityManager
	{
		public IList<EquityParameter> Parameters { get; } = new List<EquityParameter>();

		public event Action<EquityData> NewEquityData;

		internal void Add(DateTime time, decimal value) => NewEquityData?.Invoke(new EquityData { Time = time, Value = value });
	}
}

namespace StockSharp.Algo.Reporting
{
	using System.IO;
	using System.Linq;

	using StockSharp.Algo.Strategies;

	/// <summary>Writes the strategy's result and orders to the file as a tab-separated table (no Excel format).</summary>
	public class ExcelStrategyReport(Strategy strategy, string fileName)
	{
		public void Generate()
		{
			File.WriteAllLines(fileName, new[]
			{
				"Strategy\t" + strategy.Name,
				"PnL\t" + strategy.PnLManager.PnL,
				"Position\t" + strategy.PositionManager.Position,
				"Direction\tPrice\tVolume\tState",
			}.Concat(strategy.Orders.Select(o => string.Join("\t", o.Direction, o.Price, o.Volume, o.State))));
		}
	}
}
