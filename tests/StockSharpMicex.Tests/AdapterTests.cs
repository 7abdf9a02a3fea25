/*
 * Tests the MICEX message adapter against gateway test servers, each named after its test. It
 * covers a connect refused by the licence check, security and portfolio lookups, registering,
 * replacing and cancelling orders, market-data subscriptions and a settings round trip. Create
 * builds an adapter whose outgoing messages all land in _out. Behind then sets the adapter's
 * private _trans field to a client connected to the named server, so message handlers run without
 * Connect. Adapters behind the same server name share one market, so orders sent through one
 * appear on the others, and Gateway.GetMarket(server) lists the transactions that server received.
 */
namespace StockSharpMicex.Tests
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Net;
	using System.Reflection;

	using Ecng.Common;
	using Ecng.Serialization;

	using MicexGateway;

	using StockSharp.Algo;
	using StockSharp.Messages;
	using StockSharp.Micex;

	using Xunit;

	public class AdapterTests
	{
		/// <summary>
		/// xunit makes a new test object for each test, so the list starts empty; every adapter
		/// Create makes in a test adds to it in send order.
		/// </summary>
		private readonly List<Message> _out = new List<Message>();

		private MicexMessageAdapter Create(string srvInterface)
		{
			// DllPath points at the gateway assembly; the address, login and password are the
			// values the settings test expects back.
			var adapter = new MicexMessageAdapter(new IdGenerator())
			{
				DllPath = typeof(Gateway).Assembly.Location,
				OverrideDll = false,
				Addresses = new[] { new IPEndPoint(IPAddress.Loopback, 15005) },
				Login = "trader",
				Password = "secret".To<System.Security.SecureString>(),
				Interface = srvInterface,
				Language = "Russian",
			};
			// Subscribed once per adapter; subscribing again would record every message twice.
			adapter.NewOutMessage += _out.Add;
			return adapter;
		}

		/// <summary>
		/// Connect stops at the licence check; the handlers after it run on a client connected here, as Connect would
		/// have made it.
		/// </summary>
		private MicexMessageAdapter Behind(string server, string srvInterface) => Behind(Create(srvInterface), server, srvInterface);

		private static MicexMessageAdapter Behind(MicexMessageAdapter adapter, string server, string srvInterface)
		{
			var client = ClientTests.Connect(server, srvInterface);
			client.Parent = adapter;
			// Found by name through reflection; renaming _trans makes GetField return null and
			// SetValue throw.
			typeof(MicexMessageAdapter).GetField("_trans", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(adapter, client);
			return adapter;
		}

		/// <summary>
		/// Filters _out by type and keeps the send order.
		/// </summary>
		private T[] Out<T>() where T : Message => _out.OfType<T>().ToArray();

		private static readonly SecurityId _sber = new SecurityId { SecurityCode = "SBER", BoardCode = "TQBR" };

		[Fact]
		public void ConnectIsRefusedByTheLicenceCheck()
		{
			var adapter = Create("SMA");

			adapter.SendInMessage(new ConnectMessage());

			// Exactly one error, no ConnectMessage in reply, and the adapter reports no live
			// connection.
			Assert.Equal("No licence for MICEX.", Out<ErrorMessage>().Single().Error.Message);
			Assert.Empty(Out<ConnectMessage>());
			Assert.False(adapter.IsConnectionAlive());
		}

		[Fact]
		public void SecurityAndPortfolioLookupSendTheTablesRows()
		{
			var adapter = Behind(nameof(SecurityAndPortfolioLookupSendTheTablesRows), "SMA");

			// The lookup's transaction id 5 comes back as OriginalTransactionId on each security
			// and on the final lookup result.
			adapter.SendInMessage(new SecurityLookupMessage { TransactionId = 5 });

			var sber = Out<SecurityMessage>().Single(s => s.SecurityId.Equals(_sber));
			Assert.Equal(0.01m, sber.PriceStep);
			Assert.Equal(10m, sber.Multiplier);
			Assert.Equal(CurrencyTypes.RUB, sber.Currency);
			Assert.Equal(SecurityTypes.Stock, sber.SecurityType);
			Assert.Equal(5, sber.OriginalTransactionId);
			// First rather than Single, since SBER may get more than one level-1 message; the
			// first carries last price 250.5 and best ask 250.6.
			var level1 = Out<Level1ChangeMessage>().First(m => m.SecurityId.Equals(_sber)).Changes;
			Assert.Equal(250.5m, level1[Level1Fields.LastTradePrice]);
			Assert.Equal(250.6m, level1[Level1Fields.BestAskPrice]);
			// The IMOEX index gets its own level-1 message and the security type Index.
			Assert.Equal(3200.5m, Out<Level1ChangeMessage>().Single(m => m.SecurityId.SecurityCode == "IMOEX").Changes[Level1Fields.LastTradePrice]);
			Assert.Equal(SecurityTypes.Index, Out<SecurityMessage>().Single(s => s.SecurityId.SecurityCode == "IMOEX").SecurityType);
			Assert.Equal(5, Out<SecurityLookupResultMessage>().Single().OriginalTransactionId);
			// One board and one session message come with the lookup.
			Assert.Equal("STCK", Out<BoardMessage>().Single().Code);
			Assert.Equal(SessionStates.Active, Out<SessionMessage>().Single().State);

			adapter.SendInMessage(new PortfolioLookupMessage { TransactionId = 6 });

			var portfolio = Out<PortfolioMessage>().Single();
			Assert.Equal("L01-00000F00", portfolio.PortfolioName);
			Assert.Equal("D0001", portfolio.ExtensionInfo["SecurityAccount"]);
			// Positions arrive as PositionChangeMessage per portfolio name; MC0001 holds a current
			// value of 1000000.
			Assert.Equal(1000000m, Out<PositionChangeMessage>().Single(p => p.PortfolioName == "MC0001").Changes[PositionChangeTypes.CurrentValue]);
			Assert.Equal(6, Out<PortfolioLookupResultMessage>().Single().OriginalTransactionId);
		}

		[Fact]
		public void OrdersAreRegisteredReplacedAndCancelledThroughTheOrdersTable()
		{
			var server = nameof(OrdersAreRegisteredReplacedAndCancelledThroughTheOrdersTable);
			var registering = Behind(server, "SMA");
			// The registering adapter loads the securities and asks for order status before any
			// order is sent.
			registering.SendInMessage(new SecurityLookupMessage { TransactionId = 1 });
			registering.SendInMessage(new OrderStatusMessage());

			registering.SendInMessage(new OrderRegisterMessage { TransactionId = 42, SecurityId = _sber, PortfolioName = "L01-00000F00", Side = Sides.Buy, OrderType = OrderTypes.Limit, Price = 249.5m, Volume = 2, Comment = "mine" });
			// The order's report is read only after this TimeMessage.
			registering.SendInMessage(new TimeMessage());

			var order = Out<ExecutionMessage>().Single();
			// The server recorded one transaction, and its HIDDEN field parses to 0 for this plain
			// limit order.
			Assert.Equal(0, long.Parse(Gateway.GetMarket(server).Transactions.Single().Value["HIDDEN"]));
			Assert.Equal(ExecutionTypes.Order, order.ExecutionType);
			Assert.Equal(42, order.OriginalTransactionId);
			// The first order on a fresh server gets number 1.
			Assert.Equal(1, order.OrderId);
			Assert.Equal(249.5m, order.Price);
			Assert.Equal(2m, order.Balance);
			Assert.Equal(OrderStates.Active, order.OrderState);
			Assert.Equal("mine", order.Comment);

			// The replace goes through a second adapter with the FORTS interface on the same
			// server, and its report lands in the shared _out.
			var replacing = Behind(server, MicexInterfaces.FORTS);
			replacing.SendInMessage(new OrderReplaceMessage { TransactionId = 43, OldOrderId = 1, SecurityId = _sber, PortfolioName = "L01-00000F00", Side = Sides.Buy, Price = 249.8m, Volume = 3, Decimals = 2 });
			registering.SendInMessage(new TimeMessage());
			// Last() is the amended order: price 249.8 under transaction 43.
			Assert.Equal(249.8m, Out<ExecutionMessage>().Last().Price);
			Assert.Equal(43, Out<ExecutionMessage>().Last().OriginalTransactionId);

			registering.SendInMessage(new OrderRegisterMessage { TransactionId = 44, SecurityId = _sber, PortfolioName = "L01-00000F00", Side = Sides.Sell, OrderType = OrderTypes.Market, Volume = 1 });
			registering.SendInMessage(new TimeMessage());
			// The market sell of 1 trades at 250.4, the best bid, and is the server's second
			// order.
			var trade = Out<ExecutionMessage>().Single(m => m.ExecutionType == ExecutionTypes.Trade);
			Assert.Equal(250.4m, trade.TradePrice);
			Assert.Equal(2, trade.OrderId);

			// A third adapter with the LIMIT interface cancels order 1 by number, then every SBER
			// order of the portfolio, including 45 just placed.
			var cancelling = Behind(server, "LIMIT");
			cancelling.SendInMessage(new OrderCancelMessage { OrderId = 1, OrderTransactionId = 42 });
			registering.SendInMessage(new OrderRegisterMessage { TransactionId = 45, SecurityId = _sber, PortfolioName = "L01-00000F00", Side = Sides.Buy, OrderType = OrderTypes.Limit, Price = 249m, Volume = 1 });
			cancelling.SendInMessage(new OrderGroupCancelMessage { SecurityId = _sber, PortfolioName = "L01-00000F00" });
			registering.SendInMessage(new TimeMessage());

			// Keeps each transaction's last order state: 43 (the amended order), 44 (the filled
			// market sell) and 45 (the buy cancelled with the group) all end Done.
			var states = Out<ExecutionMessage>().Where(m => m.ExecutionType == ExecutionTypes.Order).GroupBy(m => m.OriginalTransactionId).ToDictionary(g => g.Key, g => g.Last().OrderState);
			Assert.Equal(OrderStates.Done, states[43]);
			Assert.Equal(OrderStates.Done, states[44]);
			Assert.Equal(OrderStates.Done, states[45]);
			// The server's transactions in order: register, amend, register, withdraw by number,
			// register, withdraw all.
			Assert.Equal(new[] { "Order", "OrderAmend", "Order", "WdOrderByNumber", "Order", "WdOrders" }, Gateway.GetMarket(server).Transactions.Select(t => t.Key));

			// A cancel with no order id, for a transaction never sent, fails with an error naming
			// 46.
			cancelling.SendInMessage(new OrderCancelMessage { OrderTransactionId = 46 });
			Assert.Contains("46", Out<ErrorMessage>().Single().Error.Message);
		}

		[Fact]
		public void MarketDataSubscriptionsSendDepthTicksAndNews()
		{
			var server = nameof(MarketDataSubscriptionsSendDepthTicksAndNews);
			var adapter = Behind(server, "SMA");
			adapter.SendInMessage(new SecurityLookupMessage { TransactionId = 1 });

			// The snapshot lists bids from the best down, 250.4 then 250.3, and asks from the best
			// up, 250.6 then 250.7.
			adapter.SendInMessage(new MarketDataMessage { TransactionId = 2, SecurityId = _sber, DataType = MarketDataTypes.MarketDepth, IsSubscribe = true });
			var depth = Out<QuoteChangeMessage>().Single();
			Assert.Equal(new[] { 250.4m, 250.3m }, depth.Bids.Select(q => q.Price));
			Assert.Equal(new[] { 250.6m, 250.7m }, depth.Asks.Select(q => q.Price));
			Assert.Equal(2, Out<MarketDataMessage>().Single().OriginalTransactionId);

			adapter.SendInMessage(new MarketDataMessage { TransactionId = 3, SecurityId = _sber, DataType = MarketDataTypes.Trades, IsSubscribe = true });
			adapter.SendInMessage(new MarketDataMessage { TransactionId = 4, DataType = MarketDataTypes.News, IsSubscribe = true });
			// Errors are compared as strings, so a failure prints their text.
			Assert.Empty(Out<ErrorMessage>().Select(e => e.Error.ToString()));
			Assert.Equal("Trading session opened", Out<NewsMessage>().Single().Headline);
			adapter.SendInMessage(new MarketDataMessage { TransactionId = 5, SecurityId = _sber, DataType = MarketDataTypes.Level1, IsSubscribe = true });
			adapter.SendInMessage(new MarketDataMessage { TransactionId = 6, SecurityId = _sber, DataType = MarketDataTypes.OrderLog, IsSubscribe = true });
			// The order log is answered as not supported but still gets its reply, and the replies
			// keep the order 2 to 6.
			Assert.True(Out<MarketDataMessage>().Single(m => m.OriginalTransactionId == 6).IsNotSupported);
			Assert.Equal(new long[] { 2, 3, 4, 5, 6 }, Out<MarketDataMessage>().Select(m => m.OriginalTransactionId));

			// The market buy of 4 hits the best ask, so the trades subscription reports a tick at
			// 250.6 for volume 4 with side Buy.
			adapter.SendInMessage(new OrderRegisterMessage { TransactionId = 7, SecurityId = _sber, PortfolioName = "L01-00000F00", Side = Sides.Buy, OrderType = OrderTypes.Market, Volume = 4 });
			adapter.SendInMessage(new TimeMessage());
			var tick = Out<ExecutionMessage>().Single(m => m.ExecutionType == ExecutionTypes.Tick);
			Assert.Equal(250.6m, tick.TradePrice);
			Assert.Equal(4m, tick.Volume);
			Assert.Equal(Sides.Buy, tick.OriginSide);

			adapter.SendInMessage(new MarketDataMessage { TransactionId = 8, SecurityId = _sber, DataType = MarketDataTypes.MarketDepth, IsSubscribe = false });
			// Unsubscribing and subscribing again brings a fresh snapshot, two in all.
			adapter.SendInMessage(new MarketDataMessage { TransactionId = 9, SecurityId = _sber, DataType = MarketDataTypes.MarketDepth, IsSubscribe = true });
			Assert.Equal(2, Out<QuoteChangeMessage>().Length);

			// After a disconnect the subscriptions start afresh: subscribing to trades again opens the trades table.
			adapter.SendInMessage(new DisconnectMessage());
			// The static Behind reuses this adapter, so its NewOutMessage handler is not added a
			// second time.
			Behind(adapter, server, "SMA");
			adapter.SendInMessage(new MarketDataMessage { TransactionId = 10, SecurityId = _sber, DataType = MarketDataTypes.Trades, IsSubscribe = true });
			adapter.SendInMessage(new OrderRegisterMessage { TransactionId = 11, SecurityId = _sber, PortfolioName = "L01-00000F00", Side = Sides.Buy, OrderType = OrderTypes.Market, Volume = 1 });
			adapter.SendInMessage(new TimeMessage());
			// Contains rather than Single, because the tick of 4 from before the disconnect is
			// still in _out.
			Assert.Contains(1m, Out<ExecutionMessage>().Where(m => m.ExecutionType == ExecutionTypes.Tick).Select(m => m.Volume));
		}

		[Fact]
		public void SettingsSurviveSaveAndLoad()
		{
			var adapter = Create(MicexInterfaces.Stock22);
			adapter.PreferredAddress = new IPEndPoint(IPAddress.Loopback, 15006);
			adapter.Boards = new[] { "TQBR", "EQOB" };
			adapter.ClientCode = "C1";
			adapter.OrderBookDepth = 5;
			adapter.RequestAllDepths = true;
			var storage = new SettingsStorage();
			adapter.Save(storage);

			// Built without Create, so nothing listens to its output and every value must come
			// from storage.
			var loaded = new MicexMessageAdapter(new IdGenerator());
			loaded.Load(storage);

			Assert.Equal("trader", loaded.Login);
			Assert.Equal("secret", loaded.Password.To<string>());
			Assert.Equal(MicexInterfaces.Stock22, loaded.Interface);
			Assert.Equal(typeof(Gateway).Assembly.Location, loaded.DllPath);
			// Addresses and the preferred address come back as the same endpoints.
			Assert.Equal(new[] { "127.0.0.1:15005" }, loaded.Addresses.Select(a => a.ToString()));
			Assert.Equal("127.0.0.1:15006", loaded.PreferredAddress.ToString());
			Assert.Equal(new[] { "TQBR", "EQOB" }, loaded.Boards);
			// CommentField and CompressionLevel are never set here, so these are the adapter's own
			// values as they survive the round trip.
			Assert.Equal(MicexCommentFields.BrokerRef, loaded.CommentField);
			Assert.Equal(CompressionLevels.BZip, loaded.CompressionLevel);
			Assert.Equal("C1", loaded.ClientCode);
			Assert.Equal(5, loaded.OrderBookDepth);
			Assert.True(loaded.RequestAllDepths);
			Assert.False(loaded.OverrideDll);
		}

		[Fact]
		public void OrderConditionGivesActivationTimeAndAtCloseAndComesBack()
		{
			var server = nameof(OrderConditionGivesActivationTimeAndAtCloseAndComesBack);
			var adapter = Behind(server, "SMA");
			// Order status is asked for before registering, as in the other order test.
			adapter.SendInMessage(new OrderStatusMessage());

			// 10.5 hours after midnight is 10:30:00, sent as ACTIVATIONTIME 103000 with type T.
			adapter.SendInMessage(new OrderRegisterMessage { TransactionId = 1, SecurityId = _sber, Decimals = 2, PortfolioName = "L01-00000F00", Side = Sides.Buy, OrderType = OrderTypes.Limit, Price = 240m, Volume = 1,
				Condition = new MicexOrderCondition { ActivationTime = DateTime.Today.AddHours(10.5) } });
			adapter.SendInMessage(new OrderRegisterMessage { TransactionId = 2, SecurityId = _sber, Decimals = 2, PortfolioName = "L01-00000F00", Side = Sides.Buy, OrderType = OrderTypes.Limit, Price = 240m, Volume = 1,
				Condition = new MicexOrderCondition { ActivateAtClose = true } });

			// The server's transactions are in send order, so index 0 and index 1 are the two
			// orders.
			var sent = Gateway.GetMarket(server).Transactions.Select(t => t.Value).ToArray();
			Assert.Equal("T", sent[0]["ACTIVATIONTYPE"]);
			Assert.Equal("103000", sent[0]["ACTIVATIONTIME"]);
			Assert.Equal("C", sent[1]["ACTIVATIONTYPE"]);
			// For at-close the type is C and the time is empty.
			Assert.Equal("", sent[1]["ACTIVATIONTIME"]);

			adapter.SendInMessage(new TimeMessage());
			// Conditions are read back per transaction from the reports after the TimeMessage; ?.
			// turns a missing condition into a failed assertion instead of an exception.
			var back = Out<ExecutionMessage>().ToDictionary(m => m.OriginalTransactionId, m => (MicexOrderCondition)m.Condition);
			Assert.Equal(DateTime.Today.AddHours(10.5), back[1]?.ActivationTime);
			// NotEqual(true) accepts either false or null for the first order's at-close flag.
			Assert.NotEqual(true, back[1]?.ActivateAtClose);
			Assert.True(back[2]?.ActivateAtClose);
			Assert.Null(back[2]?.ActivationTime);
		}
	}
}
