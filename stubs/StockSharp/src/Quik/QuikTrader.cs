// Stand-in for StockSharp.Quik's QuikTrader (parts 002, 003): the QUIK terminal is a host program that is not here.
// Connect raises Connected; no security, portfolio or quote arrives; orders are kept as active until cancelled;
// DDE export and reconnection are settings only.
namespace StockSharp.Quik
{
	using System;
	using System.Collections.Generic;
	using System.Net;
	using System.Security;

	using Ecng.Interop;

	using StockSharp.Algo;
	using StockSharp.BusinessEntities;
	using StockSharp.Logging;

	public class DdeTable
	{
	}

	public class ConnectionSettings
	{
		public event Action Restored;
	}

	public class ReConnectionSettings
	{
		public WorkingTime WorkingTime { get; set; }
		public ConnectionSettings ConnectionSettings { get; } = new ConnectionSettings();
	}

	public class QuikTrader : BaseTrader, ILogReceiver, IDisposable
	{
		private readonly List<Security> _depths = new List<Security>();

		public QuikTrader()
			: base(Platforms.x86, false)
		{
		}

		public QuikTrader(string path)
			: this()
		{
			Path = path;
		}

		public string Path { get; }
		public EndPoint LuaFixServerAddress { get; set; }
		public string LuaLogin { get; set; }
		public SecureString LuaPassword { get; set; }
		public bool RequestAllSecurities { get; set; }
		public LogLevels LogLevel { get; set; }
		public ReConnectionSettings ReConnectionSettings { get; } = new ReConnectionSettings();
		public IEnumerable<Security> RegisteredMarketDepths => _depths;
		public string Name => "Quik";

		public event Action<LogMessage> Log;
		public event Action<Exception> ConnectionError;
		public event Action<Exception> ProcessDataError;
		public event Action<Security, Messages.MarketDataTypes, Exception> MarketDataSubscriptionFailed;
		public event Action<IEnumerable<OrderFail>> StopOrdersRegisterFailed;
		public event Action<IEnumerable<OrderFail>> StopOrdersCancelFailed;
		public event Action<IEnumerable<Portfolio>> NewPortfolios;

		public void AddLog(LogMessage message) => Log?.Invoke(message);

		public void RegisterSecurity(Security security)
		{
		}

		public void RegisterQuotes(Security security) => RegisterMarketDepth(security);

		public void StartExport()
		{
		}

		public void StartExport(IEnumerable<DdeTable> tables)
		{
		}

		public void StopExport(IEnumerable<DdeTable> tables)
		{
		}

		public void StopExport()
		{
		}

		public void Dispose() => Disconnect();

		protected override void OnConnect() => RaiseConnected();
		protected override void OnDisconnect() => RaiseDisconnected();
		protected override void OnRegisterOrder(Order order) => order.State = OrderStates.Active;
		/// <summary>
		/// Only the new order is marked active and the old order keeps its state, whereas a real
		/// replacement takes the old order off the market.
		/// </summary>
		protected override void OnReRegisterOrder(Order oldOrder, Order newOrder) => OnRegisterOrder(newOrder);
		protected override void OnCancelOrder(Order order) => order.State = OrderStates.Done;
		protected override void OnRegisterMarketDepth(Security security) => _depths.Add(security);
		protected override void OnUnRegisterMarketDepth(Security security) => _depths.Remove(security);
	}
}

namespace StockSharp.Localization
{
	/// <summary>The framework's message texts that the parts show (texts written from where they are shown).</summary>
	public static partial class LocalizedStrings
	{
		public static string Str2956Params => "Subscription to {0} of {1} failed";
		public static string Str2958 => "Connection restored";
		public static string Str2960 => "Order registration failed";
		public static string Str2981 => "Order cancellation failed";
	}
}
