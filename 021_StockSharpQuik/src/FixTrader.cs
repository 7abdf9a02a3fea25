/*
 * Connects a StockSharp trader to a QUIK FIX gateway through a QuickFIX/n socket initiator, acting
 * as that initiator's application callback target. Order registration, re-registration,
 * cancellation and market-depth subscriptions become FIX 4.2 messages. SendMessage stamps each one
 * with the comp IDs read from the settings file and routes it with Session.SendToTarget. Incoming
 * application messages are raised as raw events and then passed to a message router built over
 * this trader, while the internal Process* methods turn execution reports, security definitions
 * and depth snapshots into entity updates. Orders are matched by the ClOrdID "t_" plus
 * TransactionId, and volumes are converted between StockSharp lots and FIX units through
 * Security.MinLotSize.
 */
namespace StockSharp.Quik
{
	using System;
	using System.Collections.Generic;

	using Ecng.Common;

	using QuickFix;
	using QuickFix.Fields;
	using QuickFix.FIX42;
	using QuickFix.Transport;
	using QuickFix.Store;
	using Application = QuickFix.IApplication;
	using LogFactory = QuickFix.Logger.ILogFactory;

	using StockSharp.Algo;
	using StockSharp.BusinessEntities;
	using StockSharp.Logging;
	using QuickOrderStatuses = QuickFix.Fields.OrdStatus;
	using Message = QuickFix.Message;
	using Quote = StockSharp.BusinessEntities.Quote;
	using Ecng.Interop;

	/// <summary>
	/// Квик-трейдер через протокол FIX.
	/// </summary>
	[CLSCompliant(false)]
	public class FixTrader : BaseTrader, Application
	{
		/// <summary>
		/// Ключ <see cref="Order.ExtensionInfo"/> для хранения номер аккаунта.
		/// </summary>
		public static readonly string KeyAccount = "Account";

		/// <summary>
		/// Ключ <see cref="Order.ExtensionInfo"/> для хранения номер идентификатор клиента.
		/// </summary>
		public static readonly string KeyClientID = "ClientID";

		/// <summary>
		/// Comp IDs are read once in the constructor and written into the header of every outgoing
		/// message by SendMessage.
		/// </summary>
		private readonly string _senderCompId;
		private readonly string _targetCompId;
		/// <summary>
		/// The QuickFIX initiator is started by OnConnect and stopped by OnDisconnect, and this
		/// trader receives its callbacks.
		/// </summary>
		private readonly SocketInitiator _client;

		/// <summary>
		/// The router gets every incoming application message in FromApp, after the
		/// NewFixMessageFromApp event has been raised.
		/// </summary>
		private readonly TraderMessageRouter _msgCracker;

		/// <summary>
		/// Backing delegate for QuotesRegisterFailed, invoked from ProcessMarketDataReject.
		/// </summary>
		private Action<IEnumerable<QuotesFail>> _quotesRegisterFailed;

		/// <summary>
		/// Backing delegates for the four raw-message events, each invoked from the matching
		/// Application callback.
		/// </summary>
		private Action<Message, SessionID> _newFixMessageFromAdmin;
		private Action<Message, SessionID> _newFixMessageFromApp;
		private Action<Message, SessionID> _newFixMessageToAdmin;
		private Action<Message, SessionID> _newFixMessageToApp;

		/// <summary>
		/// Создать <see cref="FixTrader"/>.
		/// </summary>
		/// <param name="settingsFileName">Имя файла конфигурации.</param>
		public FixTrader(string settingsFileName)
			: this(settingsFileName, null, null)
		{
		}

		/// <summary>
		/// Создать <see cref="FixTrader"/>.
		/// </summary>
		/// <param name="settingsFileName">Имя файла конфигурации.</param>
		/// <param name="session">Конфигурационная секция соединения.</param>
		public FixTrader(string settingsFileName, SessionID session)
			: this(settingsFileName, session, null)
		{
		}

		/// <summary>
		/// Создать <see cref="FixTrader"/>.
		/// </summary>
		/// <param name="settingsFileName">Имя файла конфигурации.</param>
		/// <param name="logFactory">Фабрика для логгирования событий FIX и ошибок.</param>
		public FixTrader(string settingsFileName, LogFactory logFactory)
			: this(settingsFileName, null, logFactory)
		{
		}

		/// <summary>
		/// Создать <see cref="FixTrader"/>.
		/// </summary>
		/// <param name="settingsFileName">Имя файла конфигурации.</param>
		/// <param name="session">Конфигурационная секция соединения.</param>
		/// <param name="logFactory">Фабрика для логгирования событий FIX и ошибок.</param>
		public FixTrader(string settingsFileName, SessionID session, LogFactory logFactory)
			: base(Platforms.AnyCPU, true)
		{
			// The router is given this trader so it can hand decoded messages back to it.
			_msgCracker = new TraderMessageRouter(this);

			var settings = new SessionSettings(settingsFileName);
			// The memory store keeps sequence numbers and sent messages only for the life of the
			// process, so nothing survives a restart.
			var store = new MemoryStoreFactory();
			_client = new SocketInitiator(this, store, settings, logFactory);

			// With no session given, the comp IDs come from settings.Get(), the default section;
			// otherwise they come from that session's own section.
			if (session == null)
			{
				_senderCompId = settings.Get().GetString(SessionSettings.SENDERCOMPID);
				_targetCompId = settings.Get().GetString(SessionSettings.TARGETCOMPID);
			}
			else
			{
				_senderCompId = settings.Get(session).GetString(SessionSettings.SENDERCOMPID);
				_targetCompId = settings.Get(session).GetString(SessionSettings.TARGETCOMPID);
			}
		}

		private void SendMessage(Message message)
		{
			// Session.SendToTarget without a session ID finds the session from these two header
			// fields, so both must be set before sending.
			message.Header.SetField(new SenderCompID(_senderCompId));
			message.Header.SetField(new TargetCompID(_targetCompId));

			Session.SendToTarget(message);
		}

		/// <summary>
		/// Writes key/value into the entity's ExtensionInfo, creating the dictionary when it is
		/// null and overwriting an existing key. Securities use it as well as orders, to hold their
		/// MDReqID.
		/// </summary>
		private static void AddOrderCondition(IExtendableEntity order, object key, object value)
		{
			if (order.ExtensionInfo == null)
				order.ExtensionInfo = new Dictionary<object, object> { { key, value } };
			else
			{
				if (order.ExtensionInfo.ContainsKey(key))
					order.ExtensionInfo[key] = value;
				else
					order.ExtensionInfo.Add(key, value);
			}
		}

		/// <summary>
		/// Wraps the text in an Exception and raises the base order-failed notification.
		/// </summary>
		private void FailOrder(Order order, string error)
		{
			RaiseOrderFailed(order, new Exception(error), false);
		}

		/// <summary>
		/// Запросить информацию по инструментам.
		/// </summary>
		private void RequestSecurities()
		{
			// Asks for the full list of securities with a fresh request ID; the answers come back
			// as groups handled by ProcessSecurityDefinition.
			var request = new SecurityDefinitionRequest
			{
				SecurityReqID = new SecurityReqID(FixMessageExtensions.NextRequestId()),
				SecurityRequestType = new SecurityRequestType(SecurityRequestType.REQUEST_LIST_SECURITIES)
			};

			SendMessage(request);
		}

		/// <summary>
		/// Обработать получение нового <see cref="Security"/>.
		/// </summary>
		internal void ProcessSecurityDefinition(Group securityFields)
		{
			var securityClass = securityFields.GetString(Tags.UnderlyingSecurityExchange);
			var securityId = securityFields.GetString(Tags.UnderlyingSecurityID);
			var securityName = securityFields.GetString(Tags.UnderlyingSymbol);
			// UnderlyingSymbolSfx carries "precision-step". A value without '-' makes the [1]
			// index below throw.
			var sellPrecision = securityFields.GetString(Tags.UnderlyingSymbolSfx);

			var lotSize = securityFields.GetString(Tags.RatioQty);

			// For "2-5", precision is 2 and step is 5, so MinStepSize = 10^-2 * 5 = 0.05.
			var precision = Converter.To<int>(sellPrecision.Split('-')[0].Trim());
			var step = Converter.To<int>(sellPrecision.Split('-')[1].Trim());

			// The security is looked up by an ID built from the group, and then its Id is
			// regenerated from the code and class.
			GetSecurity(FixMessageExtensions.GenerateGroupSecurityId(securityFields, this), s =>
			{
				using (s.BeginUpdate())
				{
					s.Id = SecurityIdGenerator.GenerateId(securityId, securityClass, null);
					s.Code = securityId;
					s.Class = securityClass;
					s.Name = securityName;
					s.MinStepSize = (decimal)Math.Pow(10, -precision) * step;
					// Lot size parsed from RatioQty; every volume below is divided or multiplied
					// by it to convert between units and lots.
					s.MinLotSize = int.Parse(lotSize);
				}

				return true;
			});
		}

		/// <summary>
		/// Обработать получение нового исполнения.
		/// </summary>
		internal void ProcessOrderExecutionReport(ExecutionReport report)
		{
			// The numeric part of ClOrdID is the order's TransactionId, and reports for orders
			// this trader doesn't know are ignored.
			var order = GetOrderByTransactionId(FixMessageExtensions.GetClOrdIdNumber(report.ClOrdID));

			if (order == null)
				return;

			// When ExecType is '5', the order ID comes from tag 5001 and the volume from
			// LeavesQty; otherwise they come from tag 5002 and OrderQty. For example, 300 units
			// with a MinLotSize of 100 gives a Volume of 3.
			if (report.ExecType.getValue() == '5')
			{
				order.Id = (long)report.GetDecimal(5001);
				order.Volume = report.LeavesQty.getValue() / order.Security.MinLotSize;
			}
			else
			{
				order.Id = (long)report.GetDecimal(5002);
				order.Volume = report.OrderQty.getValue() / order.Security.MinLotSize;
			}

			// The factory returns the existing order, so only its fields are updated.
			GetOrder(order.Security, order.Id, id => order, o =>
			{
				using (o.BeginUpdate())
				{
					// The OrderQty field object is kept so that OnCancelOrder can copy it into the
					// cancel request. An order that has had no execution report yet has no such
					// entry, and cancelling it throws there.
					AddOrderCondition(o, "OrderQty", report.OrderQty);

					o.Time = FixMessageExtensions.GetSendingTime(report);
					// Balance is the remaining quantity in lots; the order becomes Active.
					o.Balance = report.LeavesQty.getValue() / order.Security.MinLotSize;
					o.State = OrderStates.Active;
				}

				return true;
			});
		}

		/// <summary>
		/// Обработать получение новой собственной сделки.
		/// </summary>
		internal void ProcessTradeReport(ExecutionReport report)
		{
			var order = GetOrderByTransactionId(FixMessageExtensions.GetClOrdIdNumber(report.ClOrdID));

			if (order == null)
				return;

			// The trade ID also comes from tag 5001, and volume is LastShares converted to lots.
			var trade = new Trade
			{
				Id = (long)report.GetDecimal(5001),
				Price = report.LastPx.getValue(),
				Volume = report.LastShares.getValue() / order.Security.MinLotSize,
				Security = order.Security,
				OrderDirection = report.Side.getValue() == Side.BUY ? OrderDirections.Buy : OrderDirections.Sell,
				Time = FixMessageExtensions.GetLocalDateTime(report, Tags.TransactTime),
			};

			// Remaining quantity updates the order; a LeavesQty of 0 marks it Done.
			order.Balance = report.LeavesQty.getValue() / order.Security.MinLotSize;

			if (order.Balance == 0)
				order.State = OrderStates.Done;

			// The trade is linked to the order by both exchange ID and transaction ID.
			AddMyTrade(order.Security, order.Id, order.TransactionId, trade);
		}

		/// <summary>
		/// Обработать получение отмены заявки.
		/// </summary>
		internal void ProcessCancelConfirmation(ExecutionReport report)
		{
			// A cancel confirmation is matched through OrigClOrdID, because the cancel request
			// carries its own new ClOrdID from OnCancelOrder.
			var order = GetOrderByTransactionId(FixMessageExtensions.GetOrigClOrdIdNumber(report.OrigClOrdID));
			if (order == null)
				return;

			GetOrder(order.Security, order.Id, id => order, o =>
			{
				using (o.BeginUpdate())
				{
					o.State = OrderStates.Done;
				}

				return true;
			});
		}

		/// <summary>
		/// Обработать отклонение заявки.
		/// </summary>
		internal void ProcessOrderRejection(ExecutionReport report)
		{
			var order = GetOrderByTransactionId(FixMessageExtensions.GetClOrdIdNumber(report.ClOrdID));

			if (order == null)
				return;

			// The time is set inside BeginUpdate before the failure is raised with the report's
			// Text.
			using (order.BeginUpdate())
			{
				order.Time = FixMessageExtensions.GetSendingTime(report);
			}

			FailOrder(order, report.Text.ToString());
		}

		/// <summary>
		/// Обработать получение котировок.
		/// </summary>
		internal void ProcessMarketDataSnapshot(MarketDataSnapshotFullRefresh message)
		{
			// Each snapshot replaces the whole depth of the security named in the message.
			GetSecurity(FixMessageExtensions.GenerateSecurityId(message, this), security =>
			{
				var marketDepth = GetMarketDepth(security);

				var noMDEntries = message.GetInt(Tags.NoMDEntries);

				var bids = new List<Quote>();
				var asks = new List<Quote>();

				// QuickFIX repeating groups are indexed from 1, so the loop runs 1..NoMDEntries
				// inclusive.
				for (var i = 1; i <= noMDEntries; i++)
				{
					var mdEntryFields = message.GetGroup(i, Tags.NoMDEntries);

					var mdEntryType = mdEntryFields.GetChar(Tags.MDEntryType);

					// Entry type '0' adds to bids and '1' adds to asks; any other type is skipped.
					switch (mdEntryType)
					{
						case '0':
							bids.Add(new Quote
							{
								Price = mdEntryFields.GetDecimal(Tags.MDEntryPx),
								Volume = mdEntryFields.GetDecimal(Tags.MDEntrySize),
							});
							break;
						case '1':
							asks.Add(new Quote
							{
								Price = mdEntryFields.GetDecimal(Tags.MDEntryPx),
								Volume = mdEntryFields.GetDecimal(Tags.MDEntrySize),
							});
							break;
					}
				}

				// Passes the bid and ask lists collected above, then raises the change
				// notification.
				marketDepth.Update(bids, asks, false, default(DateTime));

				RaiseMarketDepthChanged(marketDepth);

				return false;
			});
		}

		/// <summary>
		/// Обработать получение ошибок подписки на стакан.
		/// </summary>
		internal void ProcessMarketDataReject(MarketDataRequestReject message)
		{
			QuotesFail error;

			// The error text combines the reject reason and Text, and the security is resolved
			// through GetSecurity with a callback that returns true.
			error = new QuotesFail
			{
				Security = GetSecurity(FixMessageExtensions.GenerateSecurityId(message, this), s => true),
				Error = new Exception("MDReqRejReason={0},Text={1}".Put(message.MDReqRejReason, message.Text)),
			};

			// Copying the delegate to a local keeps the null check and the call on the same
			// instance even if a handler is removed in between.
			var handler = _quotesRegisterFailed;
			if (handler != null)
				handler(new[] { error });
		}

		/// <summary>
		/// Обработать получение сообщения об ошибке отмены заявки.
		/// </summary>
		internal void ProcessCancelReject(OrderCancelReject message)
		{
			// Two orders are looked up: one by the reject's ClOrdID and the target order by
			// OrigClOrdID.
			var id = FixMessageExtensions.GetClOrdIdNumber(message.ClOrdID);

			Order order = GetOrderByTransactionId(id);
			if (order != null)
			{
				order.Time = FixMessageExtensions.GetSendingTime(message);

				// The ClOrdID order fails with Text, or with a resource-string prefix added when
				// the reported status is CANCELED.
				if (message.OrdStatus.getValue() != QuickOrderStatuses.CANCELED)
					FailOrder(order, message.Text.ToString());
				else
					FailOrder(order, StringTable.ResolveString(-990619019) + message.Text.ToString());
			}

			order = GetOrderByTransactionId(FixMessageExtensions.GetOrigClOrdIdNumber(message.OrigClOrdID));

			if (order != null)
			{
				// The original order fails only when the reported status is not CANCELED.
				if (message.OrdStatus.getValue() != QuickOrderStatuses.CANCELED)
					RaiseOrderFailed(order, new Exception(message.Text.ToString()), false);
			}
		}

		#region Application Members

		/// <summary>
		/// Сетевое сообщение.
		/// </summary>
		/// <param name="message">Дополнительная информация.</param>
		/// <param name="session">Информация о сессии.</param>
		void Application.FromAdmin(Message message, SessionID session)
		{
			_newFixMessageFromAdmin.SafeInvoke(message, session);
		}

		/// <summary>
		/// Сетевое сообщение.
		/// </summary>
		/// <param name="message">Дополнительная информация.</param>
		/// <param name="session">Информация о сессии.</param>
		void Application.FromApp(Message message, SessionID session)
		{
			_newFixMessageFromApp.SafeInvoke(message, session);
			// Subscribers see the raw message before the router processes it.
			_msgCracker.Crack(message, session);
		}

		/// <summary>
		/// Сессия создана.
		/// </summary>
		/// <param name="sessionId">Информация о сессии.</param>
		void Application.OnCreate(SessionID sessionId)
		{
		}

		/// <summary>
		/// Соединение установлено.
		/// </summary>
		/// <param name="sessionId">Информация о сессии.</param>
		void Application.OnLogon(SessionID sessionId)
		{
			// Connected is raised first, then the security list is requested on the newly
			// logged-on session.
			base.RaiseConnected();

			RequestSecurities();
		}

		/// <summary>
		/// Соединение разорвано.
		/// </summary>
		/// <param name="sessionId">Информация о сессии.</param>
		void Application.OnLogout(SessionID sessionId)
		{
			base.RaiseDisconnected();
		}

		/// <summary>
		/// Сообщение.
		/// </summary>
		/// <param name="message">Дополнительная информация.</param>
		/// <param name="session">Информация о сессии.</param>
		void Application.ToAdmin(Message message, SessionID session)
		{
			_newFixMessageToAdmin.SafeInvoke(message, session);
		}

		/// <summary>
		/// Сообщение.
		/// </summary>
		/// <param name="message">Дополнительная информация.</param>
		/// <param name="session">Информация о сессии.</param>
		void Application.ToApp(Message message, SessionID session)
		{
			_newFixMessageToApp.SafeInvoke(message, session);
		}

		#endregion

		/// <summary>
		/// Получить отображаемое имя транзакционного адаптера.
		/// </summary>
		public override string DisplayName
		{
			// Display name of this adapter.
			get { return "FIX"; }
		}

		/// <summary>
		/// The list of fail quotes subscriptions.
		/// </summary>
		public IEnumerable<QuotesFail> QuotesRegisterFails
		{
			get { return null; }
		}

		/// <summary>
		/// The event of the failed subscription to marked depth.
		/// </summary>
		public event Action<IEnumerable<QuotesFail>> QuotesRegisterFailed
		{
			// Subscriptions are stored in the private delegate that ProcessMarketDataReject
			// invokes.
			add { _quotesRegisterFailed += value; }
			remove { _quotesRegisterFailed -= value; }
		}

		/// <summary>
		/// The new administrative FIX message received event.
		/// </summary>
		public event Action<Message, SessionID> NewFixMessageFromAdmin
		{
			// Each of these accessors adds or removes a handler on its backing delegate, which the
			// matching Application callback invokes.
			add { _newFixMessageFromAdmin += value; }
			remove { _newFixMessageFromAdmin -= value; }
		}

		/// <summary>
		/// The new FIX message received event.
		/// </summary>
		public event Action<Message, SessionID> NewFixMessageFromApp
		{
			add { _newFixMessageFromApp += value; }
			remove { _newFixMessageFromApp -= value; }
		}

		/// <summary>
		/// The new administrative FIX message sent event.
		/// </summary>
		public event Action<Message, SessionID> NewFixMessageToAdmin
		{
			add { _newFixMessageToAdmin += value; }
			remove { _newFixMessageToAdmin -= value; }
		}

		/// <summary>
		/// The new FIX message sent event.
		/// </summary>
		public event Action<Message, SessionID> NewFixMessageToApp
		{
			add { _newFixMessageToApp += value; }
			remove { _newFixMessageToApp -= value; }
		}

		/// <summary>
		/// Выполнить подключение.
		/// </summary>
		protected override void OnConnect()
		{
			// Start is skipped while already logged on, so a repeated connect doesn't restart a
			// running initiator.
			if (!_client.IsLoggedOn)
				_client.Start();
		}

		/// <summary>
		/// Выполнить отключение.
		/// </summary>
		protected override void OnDisconnect()
		{
			// Stops the initiator; logout then reaches OnLogout, which raises Disconnected.
			_client.Stop();
		}

		/// <summary>
		/// Re-register an order.
		/// </summary>
		/// <param name="oldOrder">An old order.</param>
		/// <param name="newOrder">A new order, containing updated information. In particular, <see cref="Order.Price"/> for the order moving.</param>
		protected override void OnReRegisterOrder(Order oldOrder, Order newOrder)
		{
			// The replace targets the old order through OrigClOrdID, while SetMessageFileds fills
			// everything else from the new order, including its own ClOrdID.
			var request = new OrderCancelReplaceRequest
			{
				OrigClOrdID = new OrigClOrdID("t_" + oldOrder.TransactionId)
			};

			SendMessage(SetMessageFileds(newOrder, request));
		}

		/// <summary>
		/// Зарегистрировать заявку.
		/// </summary>
		/// <param name="order">Заявка.</param>
		protected override void OnRegisterOrder(Order order)
		{
			// Sends a NewOrderSingle filled from the order.
			SendMessage(SetMessageFileds(order, new NewOrderSingle()));
		}

		/// <summary>
		/// The parameter is dynamic so the same property assignments work on both NewOrderSingle
		/// and OrderCancelReplaceRequest; the setters are bound at run time. Any unsupported order
		/// type or execution condition throws before anything is sent.
		/// </summary>
		private static Message SetMessageFileds(Order order, dynamic message)
		{
			message.ClOrdID = new ClOrdID("t_" + order.TransactionId);
			message.HandlInst = new HandlInst('1');
			message.IDSource = new IDSource(IDSource.EXCHANGE_SYMBOL);
			message.SecurityID = new SecurityID(order.Security.Code);
			message.ExDestination = new ExDestination(order.Security.Class);
			message.Side = new Side(order.Direction == OrderDirections.Buy ? Side.BUY : Side.SELL);
			message.TransactTime = new TransactTime(DateTime.Now);
			// Lots are converted to units, so a Volume of 3 with a MinLotSize of 100 sends an
			// OrderQty of 300.
			message.OrderQty = new OrderQty(order.Volume * order.Security.MinLotSize);
			message.Price = new Price(order.Price);
			// The portfolio must carry Account and ClientID under KeyAccount and KeyClientID in
			// ExtensionInfo; a missing key throws here.
			message.Account = new Account(((Portfolio)order.Portfolio).ExtensionInfo[KeyAccount].ToString());
			message.ClientID = new ClientID(((Portfolio)order.Portfolio).ExtensionInfo[KeyClientID].ToString());

			switch (order.Type)
			{
				case OrderTypes.Limit:
					message.OrdType = new OrdType(OrdType.LIMIT);
					break;
				case OrderTypes.Market:
					message.OrdType = new OrdType(OrdType.MARKET);
					break;
				default:
					throw new InvalidOperationException("Unknown order type {0}.".Put(order.Type));
			}

			// PutInQueue maps to DAY, CancelBalance to IOC and MatchOrCancel to FOK.
			switch (order.ExecutionCondition)
			{
				case OrderExecutionConditions.PutInQueue:
					message.TimeInForce = new TimeInForce(TimeInForce.DAY);
					break;
				case OrderExecutionConditions.CancelBalance:
					message.TimeInForce = new TimeInForce(TimeInForce.IMMEDIATE_OR_CANCEL);
					break;
				case OrderExecutionConditions.MatchOrCancel:
					message.TimeInForce = new TimeInForce(TimeInForce.FILL_OR_KILL);
					break;
				default:
					throw new InvalidOperationException("Неизвестное условие исполнения {0}".Put(order.ExecutionCondition));
			}

			return message;
		}

		/// <summary>
		/// Отменить заявку.
		/// </summary>
		/// <param name="order">Заявка.</param>
		protected override void OnCancelOrder(Order order)
		{
			// The cancel request gets its own ClOrdID from the next transaction ID, and OrderQty
			// is copied from the value saved by ProcessOrderExecutionReport.
			var message = new OrderCancelRequest
			{
				OrigClOrdID = new OrigClOrdID("t_" + order.TransactionId),
				ClOrdID = new ClOrdID("t_" + TransactionIdGenerator.GetNextId()),
				IDSource = new IDSource(IDSource.EXCHANGE_SYMBOL),
				SecurityID = new SecurityID(order.Security.Code),
				Side = new Side(order.Direction == OrderDirections.Buy ? Side.BUY : Side.SELL),
				TransactTime = new TransactTime(DateTime.Now),
				OrderQty = (OrderQty)order.ExtensionInfo["OrderQty"]
			};

			// ExDestination is added through SetField after the initializer.
			message.SetField(new ExDestination(order.Security.Class));

			SendMessage(message);
		}

		/// <summary>
		/// Key under which each security's subscription MDReqID is kept in its ExtensionInfo.
		/// </summary>
		private const string _mdReqId = "MDReqID";

		/// <summary>
		/// Зарегистрировать котировку.
		/// </summary>
		/// <param name="security">Инструмент, по которому необходимо получать котировки.</param>
		protected override void OnRegisterMarketDepth(Security security)
		{
			// A fresh MDReqID is stored on the security so the later unsubscribe can send the same
			// ID. Unregistering a security that was never registered fails on that lookup.
			AddOrderCondition(security, _mdReqId, new MDReqID(FixMessageExtensions.NextOrderId()));
			RegisterMarketDepth(security, '1');
		}

		/// <summary>
		/// Отменить регистрацию на получение котировки.
		/// </summary>
		/// <param name="security">Инструмент, по которому была запрошена котировка ранее.</param>
		protected override void OnUnRegisterMarketDepth(Security security)
		{
			// Reuses the stored MDReqID with subscription type '2'.
			RegisterMarketDepth(security, '2');
		}

		private void RegisterMarketDepth(Security security, char subscriptionType)
		{
			// The request asks for full-refresh snapshots, which ProcessMarketDataSnapshot
			// consumes.
			var request = new MarketDataRequest
			{
				MDReqID = (MDReqID)security.ExtensionInfo[_mdReqId],
				SubscriptionRequestType = new SubscriptionRequestType(subscriptionType),
				MarketDepth = new QuickFix.Fields.MarketDepth(),
				MDUpdateType = new MDUpdateType(MDUpdateType.FULL_REFRESH)
			};

			// Two entry-type groups, bid and offer, are added.
			var group = new MarketDataRequest.NoMDEntryTypesGroup();
			group.Set(new MDEntryType(MDEntryType.BID));

			request.AddGroup(group);

			group = new MarketDataRequest.NoMDEntryTypesGroup();
			group.Set(new MDEntryType(MDEntryType.OFFER));

			request.AddGroup(group);

			// The instrument is identified by exchange-symbol code plus class as ExDestination,
			// the same way orders identify it.
			request.SetField(new IDSource(IDSource.EXCHANGE_SYMBOL));
			request.SetField(new SecurityID(security.Code));
			request.SetField(new ExDestination(security.Class));

			SendMessage(request);
		}
	}
}
