// Stand-in for StockSharp.Algo's BaseTrader: keeps the securities, orders and depths a connector hands it and
// raises the events; the connector does the talking in its On* overrides.
namespace StockSharp.Algo
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	using Ecng.Interop;

	using StockSharp.BusinessEntities;

	public abstract partial class BaseTrader
	{
		/// <summary>
		/// Keeps securities, orders by transaction id and by exchange id, and depths in
		/// dictionaries under one lock, and raises its events from the protected helpers a
		/// connector calls; the public calls only hand off to the On* overrides, and the
		/// constructor ignores both its arguments.
		/// </summary>
		private readonly object _sync = new object();
		private readonly Dictionary<string, Security> _securities = new Dictionary<string, Security>();
		private readonly Dictionary<long, Order> _ordersByTransactionId = new Dictionary<long, Order>();
		private readonly Dictionary<long, Order> _ordersById = new Dictionary<long, Order>();
		private readonly Dictionary<Security, MarketDepth> _depths = new Dictionary<Security, MarketDepth>();

		protected BaseTrader(Platforms platform, bool isSupportAtomicReRegister)
		{
		}

		public virtual string DisplayName => GetType().Name;
		public IdGenerator TransactionIdGenerator { get; set; } = new IdGenerator();
		public SecurityIdGenerator SecurityIdGenerator { get; set; } = new SecurityIdGenerator();

		public IEnumerable<Security> Securities { get { lock (_sync) return _securities.Values.ToArray(); } }
		public IEnumerable<Order> Orders { get { lock (_sync) return _ordersByTransactionId.Values.ToArray(); } }

		public event Action Connected;
		public event Action Disconnected;
		public event Action<IEnumerable<Security>> NewSecurities;
		public event Action<IEnumerable<Security>> SecuritiesChanged;
		public event Action<IEnumerable<Order>> OrdersChanged;
		public event Action<IEnumerable<OrderFail>> OrdersRegisterFailed;
		public event Action<IEnumerable<OrderFail>> OrdersCancelFailed;
		public event Action<IEnumerable<MyTrade>> NewMyTrades;
		public event Action<IEnumerable<MarketDepth>> MarketDepthsChanged;

		public void Connect()
		{
			OnConnect();
		}

		public void Disconnect()
		{
			OnDisconnect();
		}

		public void RegisterOrder(Order order)
		{
			order.TransactionId = TransactionIdGenerator.GetNextId();
			lock (_sync)
				_ordersByTransactionId[order.TransactionId] = order;
			OnRegisterOrder(order);
		}

		public void ReRegisterOrder(Order oldOrder, Order newOrder)
		{
			newOrder.TransactionId = TransactionIdGenerator.GetNextId();
			lock (_sync)
				_ordersByTransactionId[newOrder.TransactionId] = newOrder;
			OnReRegisterOrder(oldOrder, newOrder);
		}

		public void CancelOrder(Order order)
		{
			OnCancelOrder(order);
		}

		public void RegisterMarketDepth(Security security)
		{
			OnRegisterMarketDepth(security);
		}

		public void UnRegisterMarketDepth(Security security)
		{
			OnUnRegisterMarketDepth(security);
		}

		public MarketDepth GetMarketDepth(Security security)
		{
			lock (_sync)
			{
				if (!_depths.TryGetValue(security, out var depth))
					_depths.Add(security, depth = new MarketDepth(security));
				return depth;
			}
		}

		protected abstract void OnConnect();
		protected abstract void OnDisconnect();
		protected abstract void OnRegisterOrder(Order order);
		protected abstract void OnReRegisterOrder(Order oldOrder, Order newOrder);
		protected abstract void OnCancelOrder(Order order);
		protected abstract void OnRegisterMarketDepth(Security security);
		protected abstract void OnUnRegisterMarketDepth(Security security);

		/// <summary>Finds the security by id or creates it, then lets changeSecurity fill it (true: it changed).</summary>
		protected Security GetSecurity(string id, Func<Security, bool> changeSecurity)
		{
			bool isNew;
			Security security;
			lock (_sync)
			{
				isNew = !_securities.TryGetValue(id, out security);
				if (isNew)
					_securities.Add(id, security = new Security { Id = id });
			}
			var changed = changeSecurity(security);
			if (isNew)
				NewSecurities?.Invoke(new[] { security });
			else if (changed)
				SecuritiesChanged?.Invoke(new[] { security });
			return security;
		}

		/// <summary>Finds the order by id or takes the one createOrder gives, then lets changeOrder update it (true: it changed).</summary>
		protected Order GetOrder(Security security, long orderId, Func<long, Order> createOrder, Func<Order, bool> changeOrder)
		{
			bool isNew;
			Order order;
			lock (_sync)
			{
				isNew = !_ordersById.TryGetValue(orderId, out order);
				if (isNew)
					_ordersById.Add(orderId, order = createOrder(orderId));
			}
			var changed = changeOrder(order);
			// A newly created order raises no event here, because this stub has no NewOrders event
			// as StockSharp's connector does; only a change to an order already known raises
			// OrdersChanged.
			if (!isNew && changed)
				OrdersChanged?.Invoke(new[] { order });
			return order;
		}

		protected Order GetOrderByTransactionId(long transactionId)
		{
			lock (_sync)
				return _ordersByTransactionId.TryGetValue(transactionId, out var order) ? order : null;
		}

		protected void AddMyTrade(Security security, long orderId, long transactionId, Trade trade)
		{
			NewMyTrades?.Invoke(new[] { new MyTrade { Order = GetOrderByTransactionId(transactionId), Trade = trade } });
		}

		protected void RaiseOrderFailed(Order order, Exception error, bool isCancel)
		{
			var fail = new[] { new OrderFail { Order = order, Error = error } };
			(isCancel ? OrdersCancelFailed : OrdersRegisterFailed)?.Invoke(fail);
		}

		protected void RaiseConnected()
		{
			Connected?.Invoke();
		}

		protected void RaiseDisconnected()
		{
			Disconnected?.Invoke();
		}

		protected void RaiseMarketDepthChanged(MarketDepth depth)
		{
			MarketDepthsChanged?.Invoke(new[] { depth });
		}
	}
}
