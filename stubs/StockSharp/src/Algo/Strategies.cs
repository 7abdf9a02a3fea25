// Stand-in for StockSharp's strategy base (StockSharp.Algo.Strategies): start/stop, the orders and trades of the
// strategy, its rules and child strategies, position and PnL; the trading logic is the parts' own.
namespace StockSharp.Algo.Strategies
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.ComponentModel;
	using System.Linq;

	using StockSharp.Algo.Candles;
	using StockSharp.Algo.Equity;
	using StockSharp.BusinessEntities;
	using StockSharp.Logging;

	/// <summary>
	/// Start hooks the strategy to its connector's trade and order events and starts the child
	/// strategies, and Stop unhooks them. Only trades of orders in the strategy's own list move
	/// Position, PnL and equity, each buy adding its volume and each sell taking it away. Rules
	/// subscribe to their event once, when activated, and run their action only while they are
	/// still in Rules.
	/// </summary>
	public enum ProcessStates
	{
		Stopped,
		Starting,
		Started,
		Stopping,
	}

	public class Strategy : BaseLogReceiver<Strategy>, INotifyPropertyChanged
	{
		private readonly List<Order> _orders = new List<Order>();

		public Strategy()
		{
			ChildStrategies = new ChildList(this);
		}

		public override string Name => GetType().Name;

		/// <summary>The connector the strategy trades through (Connector is the newer name of Trader).</summary>
		public BaseTrader Trader { get; set; }

		public BaseTrader Connector { get => Trader; set => Trader = value; }

		public Security Security { get; set; }
		public Portfolio Portfolio { get; set; }
		public decimal Volume { get; set; }
		public LogLevels LogLevel { get; set; }
		public ProcessStates ProcessState { get; private set; }
		public IEnumerable<Order> Orders => _orders;
		public IList<Strategy> ChildStrategies { get; }
		public ICollection<object> Rules { get; } = new List<object>();
		public PnLManager PnLManager { get; } = new PnLManager();
		public PositionManager PositionManager { get; } = new PositionManager();
		public LatencyManager LatencyManager { get; } = new LatencyManager();
		public EquityManager EquityManager { get; } = new EquityManager();

		public event PropertyChangedEventHandler PropertyChanged;
		public event Action<IEnumerable<MyTrade>> NewMyTrades;
		public event Action<Order> OrderRegistered;
		public event Action<Order> OrderChanged;

		/// <summary>Starting: OnStarting and OnStarted (whose base starts the child strategies), then Started.</summary>
		public void Start()
		{
			Trader.NewMyTrades += OnTraderMyTrades;
			Trader.OrdersChanged += OnTraderOrdersChanged;
			SetState(ProcessStates.Starting);
			OnStarting();
			OnStarted();
			SetState(ProcessStates.Started);
		}

		public void Stop()
		{
			SetState(ProcessStates.Stopping);
			OnStopping();
			foreach (var child in ChildStrategies)
				child.Stop();
			Trader.NewMyTrades -= OnTraderMyTrades;
			Trader.OrdersChanged -= OnTraderOrdersChanged;
			SetState(ProcessStates.Stopped);
		}

		protected virtual void OnStarting()
		{
		}

		protected virtual void OnStarted()
		{
			foreach (var child in ChildStrategies)
				child.Start();
		}

		protected virtual void OnStopping()
		{
		}

		public void RegisterOrder(Order order)
		{
			lock (_orders)
				_orders.Add(order);
			Trader.RegisterOrder(order);
			OrderRegistered?.Invoke(order);
		}

		public void CancelActiveOrders()
		{
			foreach (var order in ActiveOrders())
				Trader.CancelOrder(order);
		}

		internal Order[] ActiveOrders()
		{
			lock (_orders)
				return _orders.Where(o => o.State == OrderStates.Active).ToArray();
		}

		private bool IsOwn(Order order)
		{
			lock (_orders)
				return _orders.Contains(order);
		}

		private void OnTraderOrdersChanged(IEnumerable<Order> orders)
		{
			foreach (var order in orders.Where(IsOwn))
				OrderChanged?.Invoke(order);
		}

		/// <summary>The trades of the strategy's own orders move its position and PnL, then reach NewMyTrades.</summary>
		private void OnTraderMyTrades(IEnumerable<MyTrade> trades)
		{
			var own = trades.Where(t => IsOwn(t.Order)).ToArray();
			if (own.Length == 0)
				return;
			foreach (var trade in own)
			{
				var volume = trade.Order.Direction == OrderDirections.Buy ? trade.Trade.Volume : -trade.Trade.Volume;
				PositionManager.Position += volume;
				PnLManager.Add(volume, trade.Trade.Price);
				EquityManager.Add(trade.Trade.Time, PnLManager.PnL);
			}
			NewMyTrades?.Invoke(own);
			Notify("PnL");
			Notify("Position");
		}

		private void SetState(ProcessStates state)
		{
			ProcessState = state;
			Notify(nameof(ProcessState));
		}

		private void Notify(string property)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
		}

		/// <summary>A child gets the parent's connector, security and portfolio, and starts when added to a started parent.</summary>
		private sealed class ChildList : Collection<Strategy>
		{
			private readonly Strategy _parent;

			public ChildList(Strategy parent)
			{
				_parent = parent;
			}

			protected override void InsertItem(int index, Strategy item)
			{
				item.Trader = item.Trader ?? _parent.Trader;
				item.Security = item.Security ?? _parent.Security;
				item.Portfolio = item.Portfolio ?? _parent.Portfolio;
				base.InsertItem(index, item);
				if (_parent.ProcessState == ProcessStates.Started)
					item.Start();
			}
		}
	}

	/// <summary>Realized and open PnL: the cash of the trades plus the open position at the last trade's price.</summary>
	public class PnLManager
	{
		private decimal _cash, _position, _lastPrice;

		public decimal PnL => _cash + _position * _lastPrice;

		internal void Add(decimal volume, decimal price)
		{
			_cash -= volume * price;
			_position += volume;
			_lastPrice = price;
		}
	}

	public class PositionManager
	{
		public decimal Position { get; internal set; }
	}

	/// <summary>The time orders take to be registered; the stand-in connectors report none.</summary>
	public class LatencyManager
	{
		/// <summary>
		/// Nothing in this stub sets Latency, so it stays zero, whereas StockSharp measures the
		/// time an order takes to be registered.
		/// </summary>
		public TimeSpan Latency { get; internal set; }
	}

	public class StrategyParam<T>
	{
		public string Name { get; set; }
		public T Value { get; set; }
	}

	/// <summary>A rule: when its event comes while the rule is in its strategy's Rules, its action runs.</summary>
	public class MarketRule<TArg>
	{
		private readonly Action<Strategy, Action<TArg>> _subscribe;
		private Action<TArg> _action;

		public MarketRule(Action<Strategy, Action<TArg>> subscribe, Strategy container = null)
		{
			_subscribe = subscribe;
			Container = container;
		}

		public Strategy Container { get; private set; }

		public MarketRule<TArg> Do(Action<TArg> action)
		{
			_action = action;
			return this;
		}

		public MarketRule<TArg> Do(Action action) => Do(arg => action());

		internal MarketRule<TArg> Activate(Strategy container)
		{
			Container = container;
			container.Rules.Add(this);
			_subscribe(container, arg =>
			{
				if (container.Rules.Contains(this))
					_action?.Invoke(arg);
			});
			return this;
		}
	}

	public static class StrategyHelper
	{
		public static StrategyParam<T> Param<T>(this Strategy strategy, string name, T value) => new StrategyParam<T> { Name = name, Value = value };

		public static Order CreateOrder(this Strategy strategy, OrderDirections direction, decimal price, decimal volume) => new Order
		{
			Portfolio = strategy.Portfolio,
			Security = strategy.Security,
			Direction = direction,
			Price = price,
			Volume = volume,
			Balance = volume,
			Type = OrderTypes.Limit,
		};

		public static MarketRule<T> When<T>(this Strategy strategy, MarketRule<T> rule) => rule.Activate(strategy);

		public static MarketRule<T> Apply<T>(this MarketRule<T> rule) => rule.Activate(rule.Container);

		public static MarketRule<Order> WhenOrderRegistered(this Strategy strategy) => new MarketRule<Order>((s, action) => s.OrderRegistered += action, strategy);

		public static MarketRule<Order> WhenOrderChanged(this Strategy strategy) => new MarketRule<Order>((s, action) => s.OrderChanged += action, strategy);

		public static MarketRule<Security> Changed(this Security security) =>
			new MarketRule<Security>((s, action) => s.Trader.SecuritiesChanged += securities =>
			{
				if (securities.Contains(security))
					action(security);
			});

		public static MarketRule<IEnumerable<Candle>> CandlesFinished(this CandleToken token) =>
			new MarketRule<IEnumerable<Candle>>((s, action) => token.Manager.CandlesFinished += (t, candles) =>
			{
				if (t == token)
					action(candles);
			});
	}
}
