// Stand-in for the QUIK FIX server (host program): a FIX 4.2 acceptor (QuickFIX/n, no required fields) on 127.0.0.1
// that lists its securities, keeps an order book for each (resting limit orders stand in it), accepts, fills (against the
// book), rejects, cancels and replaces orders with execution reports, and answers market data requests with a snapshot or
// a reject; a subscriber gets the full book again whenever it changes.
namespace QuikFixServer
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Xml.Linq;

	using QuickFix;
	using QuickFix.Fields;
	using QuickFix.FIX42;
	using QuickFix.Store;

	public sealed class Server : IApplication, IDisposable
	{
		public const string SenderCompId = "QUIK";
		public const string TargetCompId = "TRADER";

		private readonly ThreadedSocketAcceptor _acceptor;
		private readonly object _sync = new object();
		private readonly Dictionary<string, ServerOrder> _orders = new Dictionary<string, ServerOrder>();
		private readonly List<(Instrument Instrument, SessionID Session, string ReqId)> _subscriptions = new List<(Instrument, SessionID, string)>();
		private long _lastId;

		/// <summary>Code, class, name, decimals, step in units of the last decimal, lot size, last price.</summary>
		private readonly List<Instrument> _instruments = new List<Instrument>
		{
			new Instrument("AAA", "TQBR", "Alpha", 2, 1, 10, 250m),
			new Instrument("BBB", "TQBR", "Beta", 2, 5, 100, 16m),
			new Instrument("FUT", "SPBFUT", "Futures", 0, 10, 1, 110000m),
		};

		public Server(int port)
		{
			var settings = new SessionSettings(new StringReader(string.Join("\n",
				"[DEFAULT]", "ConnectionType=acceptor", "SocketAcceptHost=127.0.0.1", "SocketAcceptPort=" + port,
				"StartTime=00:00:00", "EndTime=00:00:00", "ResetOnLogon=Y", "DataDictionary=" + Dictionary(port),
				"ValidateFieldsOutOfOrder=N", "ValidateUserDefinedFields=N", "AllowUnknownMsgFields=Y",
				"[SESSION]", "BeginString=FIX.4.2", "SenderCompID=" + SenderCompId, "TargetCompID=" + TargetCompId)));
			_acceptor = new ThreadedSocketAcceptor(this, new MemoryStoreFactory(), settings, (QuickFix.Logger.ILogFactory)null);
			_acceptor.Start();
		}

		/// <summary>FIX42.xml (copied beside the program by stubs/QuickFix.FIX42) with no field of a message required:
		/// the dialect names securities by SecurityID and ExDestination, not by Symbol; the dictionary gives the groups.</summary>
		private static string Dictionary(int port)
		{
			var dictionary = XDocument.Load(Path.Combine(AppContext.BaseDirectory, "FIX42.xml"));
			foreach (var element in dictionary.Root.Element("messages").Descendants().Where(e => e.Attribute("required") != null))
				element.SetAttributeValue("required", "N");
			var path = Path.Combine(Path.GetTempPath(), "QuikFixServer" + port + ".xml");
			dictionary.Save(path);
			return path;
		}

		public void Dispose()
		{
			_acceptor.Dispose();
		}

		public void FromApp(QuickFix.Message message, SessionID sessionId)
		{
			lock (_sync)
			{
				var books = _instruments.Select(Image).ToArray();
				switch (message.Header.GetString(Tags.MsgType))
				{
					case SecurityDefinitionRequest.MsgType:
						Send(Definitions(message.GetString(Tags.SecurityReqID)), sessionId);
						break;
					case NewOrderSingle.MsgType:
						NewOrder(message, sessionId);
						break;
					case OrderCancelRequest.MsgType:
						Cancel(message, sessionId);
						break;
					case OrderCancelReplaceRequest.MsgType:
						Replace(message, sessionId);
						break;
					case MarketDataRequest.MsgType:
						MarketData(message, sessionId);
						break;
				}
				for (var i = 0; i < books.Length; i++)
					if (Image(_instruments[i]) != books[i])
						foreach (var subscription in _subscriptions.Where(s => s.Instrument == _instruments[i]))
							Send(Snapshot(subscription.Instrument, subscription.ReqId), subscription.Session);
			}
		}

		private QuickFix.Message Definitions(string requestId)
		{
			var reply = new SecurityDefinition();
			reply.SetField(new SecurityReqID(requestId));
			reply.SetField(new SecurityResponseID(NextId()));
			// Only the three securities fixed in _instruments are ever listed here, whatever the
			// request asks. The real server lists the securities its market actually trades.
			reply.SetField(new TotalNumSecurities(_instruments.Count));
			foreach (var instrument in _instruments)
			{
				var group = new Group(Tags.NoRelatedSym, Tags.UnderlyingSymbol, new[] { 311, 312, 309, 308, 319 });
				group.SetField(new UnderlyingSymbol(instrument.Name));
				group.SetField(new UnderlyingSymbolSfx(instrument.Decimals + "-" + instrument.StepUnits));
				group.SetField(new UnderlyingSecurityID(instrument.Code));
				group.SetField(new UnderlyingSecurityExchange(instrument.Class));
				group.SetField(new RatioQty(instrument.LotSize));
				reply.AddGroup(group);
			}
			return reply;
		}

		private Instrument Find(QuickFix.Message message)
		{
			var code = message.IsSetField(Tags.SecurityID) ? message.GetString(Tags.SecurityID) : null;
			var secClass = message.IsSetField(Tags.ExDestination) ? message.GetString(Tags.ExDestination) : null;
			return _instruments.FirstOrDefault(i => i.Code == code && i.Class == secClass);
		}

		private void NewOrder(QuickFix.Message message, SessionID sessionId)
		{
			var order = new ServerOrder
			{
				ClOrdId = message.GetString(Tags.ClOrdID),
				Session = sessionId,
				Number = long.Parse(NextId()),
				Instrument = Find(message),
				Side = message.GetChar(Tags.Side),
				Quantity = message.GetDecimal(Tags.OrderQty),
				Type = message.GetChar(Tags.OrdType),
				Price = message.IsSetField(Tags.Price) ? message.GetDecimal(Tags.Price) : 0,
				TimeInForce = message.IsSetField(Tags.TimeInForce) ? message.GetChar(Tags.TimeInForce) : TimeInForce.DAY,
			};
			order.Leaves = order.Quantity;
			if (order.Instrument == null)
			{
				order.Status = OrdStatus.REJECTED;
				order.Leaves = 0;
				var reject = Report(order, order.ClOrdId, ExecType.REJECTED);
				reject.SetField(new Symbol(message.GetString(Tags.SecurityID)));
				reject.SetField(new Text("Unknown security " + message.GetString(Tags.SecurityID) + "@" + message.GetString(Tags.ExDestination)));
				Send(reject, sessionId);
				return;
			}
			_orders[order.ClOrdId] = order;
			order.Status = OrdStatus.NEW;
			Send(Report(order, order.ClOrdId, ExecType.NEW), sessionId);
			Match(order, sessionId);
		}

		/// <summary>Fills the order against the opposite side of the book, best price first (a resting order there is
		/// filled too); a market, IOC or FOK order's rest is then cancelled, a day limit order's rest stands in the book.</summary>
		private void Match(ServerOrder order, SessionID sessionId)
		{
			// The stub matches orders itself, against its own made-up book, and reports the fills
			// at once. The real server passes orders on to the exchange, and the fills it reports
			// come from the exchange's trades.
			var book = Book(order, false);
			while (order.Leaves > 0 && book.Count > 0 && (order.Type == OrdType.MARKET
				|| (order.Side == Side.BUY ? book[0].Price <= order.Price : book[0].Price >= order.Price)))
			{
				var level = book[0];
				var quantity = Math.Min(level.Quantity, order.Leaves);
				if ((level.Quantity -= quantity) == 0)
					book.RemoveAt(0);
				Fill(order, quantity, level.Price);
				if (level.Order != null)
					Fill(level.Order, quantity, level.Price);
			}
			if (order.Leaves > 0 && (order.Type == OrdType.MARKET || order.TimeInForce != TimeInForce.DAY))
				Cancel(order, order.ClOrdId, sessionId);
			else if (order.Leaves > 0)
			{
				var own = Book(order, true);
				var index = own.FindIndex(l => order.Side == Side.BUY ? l.Price < order.Price : l.Price > order.Price);
				own.Insert(index < 0 ? own.Count : index, new Level { Price = order.Price, Quantity = order.Leaves, Order = order });
			}
		}

		private void Fill(ServerOrder order, decimal quantity, decimal price)
		{
			order.Leaves -= quantity;
			order.Amount += quantity * price;
			order.Status = order.Leaves == 0 ? OrdStatus.FILLED : OrdStatus.PARTIALLY_FILLED;
			var trade = Report(order, order.ClOrdId, order.Status);
			trade.SetField(new DecimalField(5001, long.Parse(NextId())));
			trade.SetField(new LastPx(price));
			trade.SetField(new LastShares(quantity));
			Send(trade, order.Session);
		}

		/// <summary>The order's own side of its security's book, or the opposite side.</summary>
		private static List<Level> Book(ServerOrder order, bool own)
		{
			return (order.Side == Side.BUY) == own ? order.Instrument.Bids : order.Instrument.Asks;
		}

		private void Cancel(ServerOrder order, string clOrdId, SessionID sessionId)
		{
			Book(order, true).RemoveAll(l => l.Order == order);
			order.Status = OrdStatus.CANCELED;
			var report = Report(order, clOrdId, ExecType.CANCELED);
			order.Leaves = 0;
			report.SetField(new LeavesQty(0));
			report.SetField(new OrigClOrdID(order.ClOrdId));
			Send(report, sessionId);
		}

		private ServerOrder Active(QuickFix.Message request, char responseTo, SessionID sessionId)
		{
			var origClOrdId = request.GetString(Tags.OrigClOrdID);
			_orders.TryGetValue(origClOrdId, out var order);
			if (order != null && (order.Status == OrdStatus.NEW || order.Status == OrdStatus.PARTIALLY_FILLED))
				return order;
			var reject = new OrderCancelReject();
			reject.SetField(new OrderID(order?.Number.ToString() ?? "NONE"));
			reject.SetField(new ClOrdID(request.GetString(Tags.ClOrdID)));
			reject.SetField(new OrigClOrdID(origClOrdId));
			reject.SetField(new OrdStatus(order?.Status ?? OrdStatus.REJECTED));
			reject.SetField(new CxlRejResponseTo(responseTo));
			reject.SetField(new Text(order == null ? "Unknown order " + origClOrdId : "Order " + origClOrdId + " is not active"));
			Send(reject, sessionId);
			return null;
		}

		private void Cancel(QuickFix.Message request, SessionID sessionId)
		{
			var order = Active(request, CxlRejResponseTo.ORDER_CANCEL_REQUEST, sessionId);
			if (order != null)
				Cancel(order, request.GetString(Tags.ClOrdID), sessionId);
		}

		/// <summary>Gives the order its new ClOrdID, number, price and quantity (the filled part stays filled), then
		/// matches it again.</summary>
		private void Replace(QuickFix.Message request, SessionID sessionId)
		{
			var order = Active(request, CxlRejResponseTo.ORDER_CANCEL_REPLACE_REQUEST, sessionId);
			if (order == null)
				return;
			_orders.Remove(order.ClOrdId);
			Book(order, true).RemoveAll(l => l.Order == order);
			var origClOrdId = order.ClOrdId;
			order.ClOrdId = request.GetString(Tags.ClOrdID);
			_orders[order.ClOrdId] = order;
			order.Number = long.Parse(NextId());
			order.Price = request.GetDecimal(Tags.Price);
			order.Leaves = request.GetDecimal(Tags.OrderQty) - (order.Quantity - order.Leaves);
			order.Quantity = request.GetDecimal(Tags.OrderQty);
			order.Status = OrdStatus.REPLACED;
			var report = Report(order, order.ClOrdId, ExecType.REPLACE);
			report.SetField(new OrigClOrdID(origClOrdId));
			report.SetField(new DecimalField(5001, order.Number));
			Send(report, sessionId);
			order.Status = OrdStatus.NEW;
			Match(order, sessionId);
		}

		/// <summary>A snapshot (type 0), a snapshot and the book again whenever it changes (type 1, until a type 2 of the
		/// same MDReqID), or a reject for an unknown security.</summary>
		private void MarketData(QuickFix.Message request, SessionID sessionId)
		{
			var instrument = Find(request);
			var reqId = request.GetString(Tags.MDReqID);
			if (instrument == null)
			{
				var reject = new MarketDataRequestReject();
				reject.SetField(new MDReqRejReason(MDReqRejReason.UNKNOWN_SYMBOL));
				reject.SetField(new Text("Unknown security"));
				reject.SetField(new MDReqID(reqId));
				reject.SetField(new SecurityID(request.GetString(Tags.SecurityID)));
				reject.SetField(new ExDestination(request.GetString(Tags.ExDestination)));
				Send(reject, sessionId);
				return;
			}
			var type = request.GetChar(Tags.SubscriptionRequestType);
			_subscriptions.Remove((instrument, sessionId, reqId));
			if (type == SubscriptionRequestType.DISABLE_PREVIOUS_SNAPSHOT_PLUS_UPDATE_REQUEST)
				return;
			if (type == SubscriptionRequestType.SNAPSHOT_PLUS_UPDATES)
				_subscriptions.Add((instrument, sessionId, reqId));
			Send(Snapshot(instrument, reqId), sessionId);
		}

		/// <summary>The book's levels, bids then asks, best first, the quantities at one price summed.</summary>
		private static IEnumerable<(char Type, decimal Price, decimal Quantity)> Levels(Instrument instrument)
		{
			return new[] { (MDEntryType.BID, instrument.Bids), (MDEntryType.OFFER, instrument.Asks) }
				.SelectMany(side => side.Item2.GroupBy(l => l.Price).Select(g => (side.Item1, g.Key, g.Sum(l => l.Quantity))));
		}

		private static string Image(Instrument instrument)
		{
			return string.Join(" ", Levels(instrument));
		}

		private static QuickFix.Message Snapshot(Instrument instrument, string reqId)
		{
			var reply = new MarketDataSnapshotFullRefresh();
			reply.SetField(new Symbol(instrument.Code));
			foreach (var level in Levels(instrument))
			{
				var group = new Group(Tags.NoMDEntries, Tags.MDEntryType, new[] { 269, 270, 271 });
				group.SetField(new MDEntryType(level.Type));
				group.SetField(new MDEntryPx(level.Price));
				group.SetField(new MDEntrySize(level.Quantity));
				reply.AddGroup(group);
			}
			reply.SetField(new MDReqID(reqId));
			reply.SetField(new SecurityID(instrument.Code));
			reply.SetField(new ExDestination(instrument.Class));
			return reply;
		}

		private QuickFix.Message Report(ServerOrder order, string clOrdId, char execType)
		{
			var filled = order.Status == OrdStatus.REJECTED ? 0 : order.Quantity - order.Leaves;
			var report = new ExecutionReport();
			report.SetField(new OrderID(order.Number.ToString()));
			report.SetField(new ExecID(NextId()));
			report.SetField(new ExecTransType(ExecTransType.NEW));
			report.SetField(new ExecType(execType));
			report.SetField(new OrdStatus(order.Status));
			report.SetField(new ClOrdID(clOrdId));
			if (order.Instrument != null)
			{
				report.SetField(new Symbol(order.Instrument.Code));
				report.SetField(new SecurityID(order.Instrument.Code));
				report.SetField(new ExDestination(order.Instrument.Class));
			}
			report.SetField(new Side(order.Side));
			report.SetField(new OrderQty(order.Quantity));
			report.SetField(new Price(order.Price));
			report.SetField(new LeavesQty(order.Leaves));
			report.SetField(new CumQty(filled));
			report.SetField(new AvgPx(filled == 0 ? 0 : order.Amount / filled));
			report.SetField(new TransactTime(DateTime.UtcNow));
			report.SetField(new DecimalField(5002, order.Number));
			return report;
		}

		private string NextId()
		{
			return (++_lastId).ToString();
		}

		private static void Send(QuickFix.Message message, SessionID sessionId)
		{
			Session.SendToTarget(message, sessionId);
		}

		public void ToAdmin(QuickFix.Message message, SessionID sessionId)
		{
		}

		public void FromAdmin(QuickFix.Message message, SessionID sessionId)
		{
		}

		public void ToApp(QuickFix.Message message, SessionID sessionId)
		{
		}

		public void OnCreate(SessionID sessionId)
		{
		}

		public void OnLogout(SessionID sessionId)
		{
			lock (_sync)
				_subscriptions.RemoveAll(s => s.Session.Equals(sessionId));
		}

		public void OnLogon(SessionID sessionId)
		{
		}

		private sealed class ServerOrder
		{
			public string ClOrdId;
			public SessionID Session;
			public long Number;
			public Instrument Instrument;
			public char Side;
			public char Type;
			public char TimeInForce;
			public char Status;
			public decimal Price;
			public decimal Quantity;
			public decimal Leaves;
			public decimal Amount;
		}

		/// <summary>A price level of the book's own, or a resting order (Order).</summary>
		private sealed class Level
		{
			public decimal Price;
			public decimal Quantity;
			public ServerOrder Order;
		}

		/// <summary>A security and its book: three bid and three ask levels of two lots each, one step apart around
		/// the last price.</summary>
		private sealed class Instrument
		{
			public Instrument(string code, string secClass, string name, int decimals, int stepUnits, int lotSize, decimal lastPrice)
			{
				Code = code;
				Class = secClass;
				Name = name;
				Decimals = decimals;
				StepUnits = stepUnits;
				LotSize = lotSize;
				var step = stepUnits / (decimal)Math.Pow(10, decimals);
				// The starting book is made up from the last price given in _instruments. It does
				// not come from any market data, as the real server's books do.
				Bids = Enumerable.Range(1, 3).Select(i => new Level { Price = lastPrice - i * step, Quantity = 2 * lotSize }).ToList();
				Asks = Enumerable.Range(1, 3).Select(i => new Level { Price = lastPrice + i * step, Quantity = 2 * lotSize }).ToList();
			}

			public string Code { get; }
			public string Class { get; }
			public string Name { get; }
			public int Decimals { get; }
			public int StepUnits { get; }
			public int LotSize { get; }
			public List<Level> Bids { get; }
			public List<Level> Asks { get; }
		}
	}
}
