using System;
using System.Linq;

using StockSharp.BusinessEntities;

using Xunit;

/// <summary>One test per job of part 021, each against its own server stand-in.</summary>
public class FixTraderTests
{
	[Fact]
	public void ConnectLoadsSecuritiesWithPriceStepAndLotSize()
	{
		using (var session = new TraderSession())
		{
			var alpha = session.Security("AAA@TQBR");
			// Securities are looked up by "Code@Class"; each keeps the price step and lot size it
			// was loaded with on connect.
			Assert.Equal(("AAA", "TQBR", "Alpha", 0.01m, 10m), (alpha.Code, alpha.Class, alpha.Name, alpha.MinStepSize, alpha.MinLotSize));
			Assert.Equal((0.05m, 100m), (session.Security("BBB@TQBR").MinStepSize, session.Security("BBB@TQBR").MinLotSize));
			Assert.Equal((10m, 1m), (session.Security("FUT@SPBFUT").MinStepSize, session.Security("FUT@SPBFUT").MinLotSize));
		}
	}

	[Fact]
	public void RequestIdsTakenOnSeveralThreadsAtOnceAreDistinct()
	{
		var ids = new System.Collections.Concurrent.ConcurrentBag<string>();
		// Four parallel workers take 100000 ids each, 400000 in all; any duplicate would make the
		// distinct count fall below the bag's count.
		System.Threading.Tasks.Parallel.For(0, 4, _ =>
		{
			for (var i = 0; i < 100000; i++)
				ids.Add(FixMessageExtensions.NextOrderId());
		});
		Assert.Equal(ids.Count, ids.Distinct().Count());
	}

	[Fact]
	public void OrdersAreAcceptedFilledOrRejected()
	{
		using (var session = new TraderSession())
		{
			var alpha = session.Security("AAA@TQBR");

			// Asks are 2 lots at 250.01, 250.02 and 250.03: a market buy of 3 lots fills in two trades.
			var market = session.Order(alpha, OrderTypes.Market, OrderDirections.Buy, 3);
			// With a lot size of 10, each ask level of 20 units is 2 lots, so the 3 lots take 2 at
			// 250.01 and 1 at 250.02.
			session.Trader.RegisterOrder(market);
			TraderSession.WaitFor(() => market.State == OrderStates.Done && session.Trades.Count == 2);
			Assert.Equal(new[] { (250.01m, 2m), (250.02m, 1m) }, session.Trades.Select(t => (t.Trade.Price, t.Trade.Volume)));
			Assert.All(session.Trades, t => Assert.Same(market, t.Order));
			// Volume and Balance stay in lots; a balance of 0 means the whole order was filled.
			Assert.Equal((3m, 0m), (market.Volume, market.Balance));
			// The FIX OrderQty (38) is in units, 3 lots × 10 = 30, and the order carries Account
			// (1) ACC1 and ClientID (109) CLIENT1.
			Assert.Contains(session.ToApp, m => m.Contains("\u000138=30\u0001") && m.Contains("\u00011=ACC1\u0001") && m.Contains("\u0001109=CLIENT1\u0001"));

			// A sell limit above the bids stays active.
			var limit = session.Order(alpha, OrderTypes.Limit, OrderDirections.Sell, 1, 260m);
			// PutInQueue leaves the unfilled part resting, so the order ends Active with its full
			// balance rather than Done.
			limit.ExecutionCondition = OrderExecutionConditions.PutInQueue;
			session.Trader.RegisterOrder(limit);
			TraderSession.WaitFor(() => limit.State == OrderStates.Active);
			Assert.Equal((1m, 1m), (limit.Volume, limit.Balance));
			// A nonzero Id shows the accepted order was given an exchange id.
			Assert.NotEqual(0, limit.Id);

			// The reject for an unknown security comes back asynchronously through Failed, not as
			// an exception.
			var unknown = session.Order(new Security { Code = "ZZZ", Class = "TQBR", MinLotSize = 1 }, OrderTypes.Limit, OrderDirections.Buy, 1, 1m);
			session.Trader.RegisterOrder(unknown);
			TraderSession.WaitFor(() => session.Failed.Count == 1);
			Assert.Same(unknown, session.Failed.Single().Order);
			Assert.Equal("Unknown security ZZZ@TQBR", session.Failed.Single().Error.Message);

			// A conditional order and an undefined execution condition throw synchronously from
			// RegisterOrder instead of being reported through Failed.
			Assert.Throws<InvalidOperationException>(() => session.Trader.RegisterOrder(session.Order(alpha, OrderTypes.Conditional, OrderDirections.Buy, 1, 1m)));
			var stop = session.Order(alpha, OrderTypes.Limit, OrderDirections.Buy, 1, 1m);
			stop.ExecutionCondition = (OrderExecutionConditions)99;
			Assert.Throws<InvalidOperationException>(() => session.Trader.RegisterOrder(stop));
		}
	}

	[Fact]
	public void OrdersAreReplacedAndCancelledAndACancelRejectIsReported()
	{
		using (var session = new TraderSession())
		{
			var alpha = session.Security("AAA@TQBR");
			var order = session.Order(alpha, OrderTypes.Limit, OrderDirections.Buy, 1, 249m);
			session.Trader.RegisterOrder(order);
			TraderSession.WaitFor(() => order.State == OrderStates.Active);

			var replacement = session.Order(alpha, OrderTypes.Limit, OrderDirections.Buy, 2, 249.5m);
			// The replace ends the old order (Done) and leaves the replacement Active under an Id
			// of its own.
			session.Trader.ReRegisterOrder(order, replacement);
			TraderSession.WaitFor(() => order.State == OrderStates.Done && replacement.State == OrderStates.Active);
			Assert.Equal((2m, 2m), (replacement.Volume, replacement.Balance));
			Assert.NotEqual(order.Id, replacement.Id);

			session.Trader.CancelOrder(replacement);
			TraderSession.WaitFor(() => replacement.State == OrderStates.Done);

			// A buy limit above the best ask fills; cancelling it then is rejected.
			var filled = session.Order(alpha, OrderTypes.Limit, OrderDirections.Buy, 1, 251m);
			// At 251, above the best ask of 250.01, the lot fills at once, so the later cancel
			// finds no active order and is rejected.
			filled.ExecutionCondition = OrderExecutionConditions.CancelBalance;
			session.Trader.RegisterOrder(filled);
			TraderSession.WaitFor(() => filled.State == OrderStates.Done);
			session.Trader.CancelOrder(filled);
			TraderSession.WaitFor(() => session.Failed.Count == 1);
			Assert.Same(filled, session.Failed.Single().Order);
			Assert.Contains("is not active", session.Failed.Single().Error.Message);
		}
	}

	[Fact]
	public void OrderBookIsSubscribedUnsubscribedOrRejected()
	{
		using (var session = new TraderSession())
		{
			var alpha = session.Security("AAA@TQBR");
			session.Trader.RegisterMarketDepth(alpha);
			TraderSession.WaitFor(() => session.Depths.Count == 1);
			var depth = session.Depths.Single();
			Assert.Same(alpha, depth.Security);
			Assert.Equal(new[] { 249.99m, 249.98m, 249.97m }, depth.Bids.Select(q => q.Price));
			Assert.Equal(new[] { 250.01m, 250.02m, 250.03m }, depth.Asks.Select(q => q.Price));
			// Volumes are in units, 20 at each of the six levels.
			Assert.All(depth.Bids.Concat(depth.Asks), q => Assert.Equal(20m, q.Volume));

			// With no new request the book comes again when it changes: a buy of 3 lots at 250.01 takes the 2 lots there
			// and rests with 1; its cancel takes it out (the report carries the 2 lots filled).
			var order = session.Order(alpha, OrderTypes.Limit, OrderDirections.Buy, 3, 250.01m);
			session.Trader.RegisterOrder(order);
			TraderSession.WaitFor(() => session.Depths.Count == 2);
			// The unfilled lot rests as a new best bid of 10 units at 250.01, and the ask level at
			// 250.01 is gone.
			Assert.Equal(new[] { (250.01m, 10m), (249.99m, 20m), (249.98m, 20m), (249.97m, 20m) }, depth.Bids.Select(q => (q.Price, q.Volume)));
			Assert.Equal(new[] { 250.02m, 250.03m }, depth.Asks.Select(q => q.Price));
			session.Trader.CancelOrder(order);
			TraderSession.WaitFor(() => session.Depths.Count == 3);
			Assert.Equal(new[] { 249.99m, 249.98m, 249.97m }, depth.Bids.Select(q => q.Price));
			// The cancel report has ExecType (150) 4, cancelled, with CumQty (14) 20, the 2 filled
			// lots in units, and AvgPx (6) 250.01.
			Assert.Contains(session.FromApp, m => m.Contains("\u0001150=4\u0001") && m.Contains("\u000114=20\u0001") && m.Contains("\u00016=250.01\u0001"));

			session.Trader.UnRegisterMarketDepth(alpha);
			// Only MarketDataRequest (35=V) messages are kept. The second must be the unsubscribe
			// (263=2) and must carry the first request's MDReqID (262).
			var requests = session.ToApp.Where(m => m.Contains("\u000135=V\u0001")).ToArray();
			Assert.Equal(2, requests.Length);
			Assert.Contains("\u0001263=2\u0001", requests[1]);
			var reqId = requests[0].Split('\u0001').Single(f => f.StartsWith("262="));
			Assert.Contains("\u0001" + reqId + "\u0001", requests[1]);

			// Unsubscribed, no book comes when an order changes it (a book that its entry changed would come before the cancel's report).
			var books = session.FromApp.Count(m => m.Contains("\u000135=W\u0001"));
			var resting = session.Order(alpha, OrderTypes.Limit, OrderDirections.Buy, 1, 249m);
			session.Trader.RegisterOrder(resting);
			TraderSession.WaitFor(() => resting.State == OrderStates.Active);
			session.Trader.CancelOrder(resting);
			TraderSession.WaitFor(() => resting.State == OrderStates.Done);
			// The snapshot (35=W) count and the Depths count must both be unchanged after the
			// order and its cancel.
			Assert.Equal((books, 3), (session.FromApp.Count(m => m.Contains("\u000135=W\u0001")), session.Depths.Count));

			session.Trader.RegisterMarketDepth(new Security { Id = "ZZZ@TQBR", Code = "ZZZ", Class = "TQBR" });
			TraderSession.WaitFor(() => session.QuotesFails.Count == 1);
			Assert.Equal("ZZZ@TQBR", session.QuotesFails.Single().Security.Id);
			// The depth reject reaches QuotesFails with the reject reason and text joined into the
			// error message.
			Assert.Equal("MDReqRejReason=0,Text=Unknown security", session.QuotesFails.Single().Error.Message);
		}
	}

	[Fact]
	public void RawFixEventsAndLogCarryTheSessionMessages()
	{
		using (var session = new TraderSession())
		{
			// The first application message received marks the session as running. Logon (35=A)
			// must have gone both ways, and a SecurityDefinitionRequest (35=c) must have been
			// answered by a SecurityDefinition (35=d).
			TraderSession.WaitFor(() => session.FromApp.Any());
			Assert.Contains(session.ToAdmin, m => m.Contains("\u000135=A\u0001"));
			Assert.Contains(session.FromAdmin, m => m.Contains("\u000135=A\u0001"));
			Assert.Contains(session.ToApp, m => m.Contains("\u000135=c\u0001"));
			Assert.Contains(session.FromApp, m => m.Contains("\u000135=d\u0001"));
			TraderSession.WaitFor(() => session.Log.Any(l => l.Contains("35=d")));
			// Log lines are written after the messages, hence the wait. Each carries the session's
			// begin string and its sender and target names.
			Assert.Contains(session.Log, l => l.Contains("35=A") && l.Contains("FIX.4.2:TRADER->QUIK"));
		}
	}

	[Fact]
	public void DisconnectRaisesDisconnected()
	{
		using (var session = new TraderSession())
		{
			session.Trader.Disconnect();
			// Disconnect completes asynchronously; the test only ends once the Disconnected flag
			// is set.
			TraderSession.WaitFor(() => session.Disconnected);
		}
	}
}
