/*
 * Binds a FIX server to the first free port from 19301 upward and writes a QuickFIX initiator
 * settings file that points at it. It then builds a FixTrader from that file and routes every
 * trader event into thread-safe queues and flags. The constructor returns only after the trader
 * has connected and loaded three securities, so tests can look them up at once. Dispose
 * disconnects if needed, stops the server and deletes the file.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;

using QuickFix;

using StockSharp.BusinessEntities;
using StockSharp.Logging;
using StockSharp.Quik;

using Xunit;

/// <summary>A server stand-in on a free port of 19301-19399 and a FixTrader connected to it through a settings file; it records
/// the trader's events.</summary>
internal sealed class TraderSession : IDisposable, ILogListener
{
	private readonly QuikFixServer.Server _server;
	private readonly string _settingsFile = Path.GetTempFileName();

	public readonly FixTrader Trader;
	public readonly LogManager LogManager = new LogManager();
	public readonly ConcurrentQueue<string> Log = new ConcurrentQueue<string>();
	/// <summary>
	/// Raw FIX messages for each direction, as strings with SOH separators, in arrival order.
	/// </summary>
	public readonly ConcurrentQueue<string> ToAdmin = new ConcurrentQueue<string>(), FromAdmin = new ConcurrentQueue<string>(),
		ToApp = new ConcurrentQueue<string>(), FromApp = new ConcurrentQueue<string>();
	public readonly ConcurrentQueue<OrderFail> Failed = new ConcurrentQueue<OrderFail>();
	public readonly ConcurrentQueue<MyTrade> Trades = new ConcurrentQueue<MyTrade>();
	public readonly ConcurrentQueue<MarketDepth> Depths = new ConcurrentQueue<MarketDepth>();
	public readonly ConcurrentQueue<QuotesFail> QuotesFails = new ConcurrentQueue<QuotesFail>();
	/// <summary>
	/// These flags are set on the trader's event threads and read by polling test code, hence
	/// volatile.
	/// </summary>
	public volatile bool Connected, Disconnected;

	public TraderSession()
	{
		var port = 19301;
		// A port that is taken throws SocketException and the next one is tried; at 19399 the
		// filter no longer matches and the exception escapes the constructor.
		for (; ; port++)
			try
			{
				_server = new QuikFixServer.Server(port);
				break;
			}
			catch (SocketException) when (port < 19399)
			{
			}
		// The sender and target IDs are the server's own swapped, and ResetOnLogon restarts
		// sequence numbers on every connect.
		File.WriteAllText(_settingsFile, string.Join("\n",
			"[DEFAULT]", "ConnectionType=initiator", "SocketConnectHost=127.0.0.1", "SocketConnectPort=" + port,
			"StartTime=00:00:00", "EndTime=00:00:00", "HeartBtInt=30", "ReconnectInterval=1", "ResetOnLogon=Y",
			"UseDataDictionary=Y", "DataDictionary=" + Path.Combine(AppContext.BaseDirectory, "FIX42.xml"),
			"ValidateUserDefinedFields=N", "AllowUnknownMsgFields=Y",
			"BeginString=FIX.4.2", "SenderCompID=" + QuikFixServer.Server.TargetCompId, "TargetCompID=" + QuikFixServer.Server.SenderCompId,
			"[SESSION]"));
		// The listener is added before the trader is created, so the trader's log from creation
		// onward lands in Log.
		LogManager.Listeners.Add(this);
		Trader = new FixTrader(_settingsFile, new FixLogFactory(LogManager));
		// Handlers are attached before Connect, so no early event is missed.
		Trader.Connected += () => Connected = true;
		Trader.Disconnected += () => Disconnected = true;
		Trader.NewFixMessageToAdmin += (m, s) => ToAdmin.Enqueue(m.ToString());
		Trader.NewFixMessageFromAdmin += (m, s) => FromAdmin.Enqueue(m.ToString());
		Trader.NewFixMessageToApp += (m, s) => ToApp.Enqueue(m.ToString());
		Trader.NewFixMessageFromApp += (m, s) => FromApp.Enqueue(m.ToString());
		Trader.OrdersRegisterFailed += fails => fails.ToList().ForEach(Failed.Enqueue);
		Trader.NewMyTrades += trades => trades.ToList().ForEach(Trades.Enqueue);
		Trader.MarketDepthsChanged += depths => depths.ToList().ForEach(Depths.Enqueue);
		Trader.QuotesRegisterFailed += fails => fails.ToList().ForEach(QuotesFails.Enqueue);
		Trader.Connect();
		WaitFor(() => Connected && Trader.Securities.Count() == 3);
	}

	public Security Security(string id)
	{
		return Trader.Securities.Single(s => s.Id == id);
	}

	public Order Order(Security security, OrderTypes type, OrderDirections direction, decimal volume, decimal price = 0)
	{
		// These ExtensionInfo values become the account and client ID fields of every order the
		// trader sends.
		var portfolio = new Portfolio { ExtensionInfo = new Dictionary<object, object> { { FixTrader.KeyAccount, "ACC1" }, { FixTrader.KeyClientID, "CLIENT1" } } };
		return new Order { Security = security, Portfolio = portfolio, Type = type, Direction = direction, Volume = volume, Price = price };
	}

	/// <summary>Waits up to 30 s for the condition (the machine may be loaded).</summary>
	public static void WaitFor(Func<bool> condition)
	{
		var deadline = DateTime.UtcNow.AddSeconds(30);
		// A condition that is already true passes at once; otherwise it is retried every 20 ms
		// until the deadline assertion fails.
		while (!condition())
		{
			Assert.True(DateTime.UtcNow < deadline, "timed out");
			Thread.Sleep(20);
		}
	}

	void ILogListener.WriteMessages(IEnumerable<LogMessage> messages)
	{
		foreach (var message in messages)
			Log.Enqueue(message.Message);
	}

	public void Dispose()
	{
		// Disconnect is skipped when the trader has already raised Disconnected.
		if (!Disconnected)
			Trader.Disconnect();
		_server.Dispose();
		File.Delete(_settingsFile);
	}
}
