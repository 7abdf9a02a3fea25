// Stand-in for StockSharp.Messages: the messages, enums and the MessageAdapter base part 004 sends and derives from.
namespace StockSharp.Messages
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	using Ecng.Common;
	using Ecng.Localization;
	using Ecng.Serialization;

	using StockSharp.Algo;
	using StockSharp.Logging;

	public enum MessageTypes
	{
		Reset, Connect, Disconnect, Time, Error, OrderRegister, OrderReplace, OrderCancel, OrderGroupCancel, SecurityLookup, SecurityLookupResult,
		PortfolioLookup, PortfolioLookupResult, OrderStatus, MarketData, Security, Level1Change, Position, PositionChange, Portfolio,
		Execution, QuoteChange, News, Board, Session,
	}

	public enum Sides { Buy, Sell }

	public enum OrderTypes { Limit, Market, Conditional }

	public enum OrderStates { Active, Done, Failed }

	public enum TimeInForce { PutInQueue, MatchOrCancel, CancelBalance }

	public enum SecurityTypes { Stock, Index, Currency, Bond, ShareFund, Adr }

	public enum SecurityStates { Trading, Stoped }

	public enum SessionStates { Active, Ended }

	public enum MarketDataTypes { Level1, MarketDepth, Trades, OrderLog, News }

	public enum ExecutionTypes { Tick, Trade, Order }

	public enum CurrencyTypes { RUB }

	public enum PositionChangeTypes { BeginValue, CurrentValue }

	public enum Level1Fields
	{
		OpenPrice, HighPrice, LowPrice, ClosePrice, MinPrice, MaxPrice, State, BestBidPrice, BestBidVolume, BidsVolume, BidsCount,
		BestAskPrice, BestAskVolume, AsksVolume, AsksCount, Yield, Volume, HighBidPrice, LowAskPrice, Change, LastTradeTime, LastTradePrice,
		LastTradeVolume, VWAP, TradesCount,
	}

	public struct SecurityId : IEquatable<SecurityId>
	{
		public string SecurityCode { get; set; }

		public string BoardCode { get; set; }

		public string Isin { get; set; }

		public bool IsDefault() => SecurityCode == null && BoardCode == null;

		public bool Equals(SecurityId other) => SecurityCode == other.SecurityCode && BoardCode == other.BoardCode;

		public override bool Equals(object obj) => obj is SecurityId id && Equals(id);

		public override int GetHashCode() => (SecurityCode + "@" + BoardCode).GetHashCode();

		public override string ToString() => SecurityCode + "@" + BoardCode;
	}

	/// <summary>Condition parameters kept by name.</summary>
	[Serializable]
	public abstract partial class OrderCondition
	{
		public IDictionary<string, object> Parameters { get; } = new Dictionary<string, object>();
	}

	public abstract partial class Message : ICloneable
	{
		protected Message(MessageTypes type) { Type = type; }

		public MessageTypes Type { get; }

		public virtual Message Clone() => (Message)MemberwiseClone();

		object ICloneable.Clone() => Clone();

		public override string ToString() => Type.ToString();
	}

	public partial class ResetMessage : Message { public ResetMessage() : base(MessageTypes.Reset) { } }

	public partial class ConnectMessage : Message { public ConnectMessage() : base(MessageTypes.Connect) { } }

	public partial class DisconnectMessage : Message { public DisconnectMessage() : base(MessageTypes.Disconnect) { } }

	public partial class TimeMessage : Message { public TimeMessage() : base(MessageTypes.Time) { } }

	public partial class ErrorMessage : Message
	{
		public ErrorMessage() : base(MessageTypes.Error) { }

		public Exception Error { get; set; }
	}

	public partial class OrderStatusMessage : Message { public OrderStatusMessage() : base(MessageTypes.OrderStatus) { } }

	public partial class SecurityMessage : Message
	{
		public SecurityMessage() : base(MessageTypes.Security) { }

		protected SecurityMessage(MessageTypes type) : base(type) { }

		public SecurityId SecurityId { get; set; }
		public string Name { get; set; }
		public string ShortName { get; set; }
		public decimal? PriceStep { get; set; }
		public int? Decimals { get; set; }
		public decimal? Multiplier { get; set; }
		public CurrencyTypes? Currency { get; set; }
		public SecurityTypes? SecurityType { get; set; }
		public long OriginalTransactionId { get; set; }
	}

	public partial class SecurityLookupMessage : SecurityMessage
	{
		public SecurityLookupMessage() : base(MessageTypes.SecurityLookup) { }

		public long TransactionId { get; set; }
	}

	public partial class SecurityLookupResultMessage : Message
	{
		public SecurityLookupResultMessage() : base(MessageTypes.SecurityLookupResult) { }

		public long OriginalTransactionId { get; set; }
	}

	public partial class PortfolioLookupMessage : Message
	{
		public PortfolioLookupMessage() : base(MessageTypes.PortfolioLookup) { }

		public long TransactionId { get; set; }
	}

	public partial class PortfolioLookupResultMessage : Message
	{
		public PortfolioLookupResultMessage() : base(MessageTypes.PortfolioLookupResult) { }

		public long OriginalTransactionId { get; set; }
	}

	public partial class PortfolioMessage : Message
	{
		public PortfolioMessage() : base(MessageTypes.Portfolio) { }

		public string PortfolioName { get; set; }

		public IDictionary<object, object> ExtensionInfo { get; set; }
	}

	public partial class PositionMessage : Message
	{
		public PositionMessage() : base(MessageTypes.Position) { }

		public SecurityId SecurityId { get; set; }
		public string PortfolioName { get; set; }
		public string DepoName { get; set; }
		public string Description { get; set; }
	}

	public partial class PositionChangeMessage : Message
	{
		public PositionChangeMessage() : base(MessageTypes.PositionChange) { }

		public SecurityId SecurityId { get; set; }
		public string PortfolioName { get; set; }
		public DateTimeOffset ServerTime { get; set; }
		public IDictionary<PositionChangeTypes, object> Changes { get; } = new Dictionary<PositionChangeTypes, object>();
	}

	public partial class Level1ChangeMessage : Message
	{
		public Level1ChangeMessage() : base(MessageTypes.Level1Change) { }

		public SecurityId SecurityId { get; set; }
		public DateTimeOffset ServerTime { get; set; }
		public IDictionary<Level1Fields, object> Changes { get; } = new Dictionary<Level1Fields, object>();
	}

	public partial class MarketDataMessage : SecurityMessage
	{
		public MarketDataMessage() : base(MessageTypes.MarketData) { }

		public MarketDataTypes DataType { get; set; }
		public bool IsSubscribe { get; set; }
		public long TransactionId { get; set; }
		public bool IsNotSupported { get; set; }
	}

	public abstract partial class OrderMessage : SecurityMessage
	{
		protected OrderMessage(MessageTypes type) : base(type) { }

		public long TransactionId { get; set; }
		public string PortfolioName { get; set; }
		public string ClientCode { get; set; }
		public string Comment { get; set; }
		public Sides Side { get; set; }
		public OrderTypes? OrderType { get; set; }
	}

	public partial class OrderRegisterMessage : OrderMessage
	{
		public OrderRegisterMessage() : base(MessageTypes.OrderRegister) { }

		protected OrderRegisterMessage(MessageTypes type) : base(type) { }

		public decimal Price { get; set; }
		public decimal Volume { get; set; }
		public decimal? VisibleVolume { get; set; }
		public TimeInForce? TimeInForce { get; set; }
		public OrderCondition Condition { get; set; }
	}

	public partial class OrderReplaceMessage : OrderRegisterMessage
	{
		public OrderReplaceMessage() : base(MessageTypes.OrderReplace) { }

		public long? OldOrderId { get; set; }
		public long OldTransactionId { get; set; }
	}

	public partial class OrderCancelMessage : OrderMessage
	{
		public OrderCancelMessage() : base(MessageTypes.OrderCancel) { }

		public long? OrderId { get; set; }
		public long OrderTransactionId { get; set; }
	}

	public partial class OrderGroupCancelMessage : Message
	{
		public OrderGroupCancelMessage() : base(MessageTypes.OrderGroupCancel) { }

		public long TransactionId { get; set; }
		public SecurityId SecurityId { get; set; }
		public string PortfolioName { get; set; }
		public string ClientCode { get; set; }
		public Sides? Side { get; set; }
	}

	public partial class ExecutionMessage : Message
	{
		public ExecutionMessage() : base(MessageTypes.Execution) { }

		public ExecutionTypes? ExecutionType { get; set; }
		public SecurityId SecurityId { get; set; }
		public long OriginalTransactionId { get; set; }
		public long? OrderId { get; set; }
		public long? TradeId { get; set; }
		public DateTimeOffset ServerTime { get; set; }
		public decimal Price { get; set; }
		public decimal? TradePrice { get; set; }
		public decimal? Volume { get; set; }
		public decimal? VisibleVolume { get; set; }
		public decimal? Balance { get; set; }
		public string PortfolioName { get; set; }
		public Sides Side { get; set; }
		public Sides? OriginSide { get; set; }
		public string Comment { get; set; }
		public TimeInForce? TimeInForce { get; set; }
		public OrderStates? OrderState { get; set; }
		public OrderTypes? OrderType { get; set; }
		public OrderCondition Condition { get; set; }
		public decimal? Commission { get; set; }
	}

	public partial class QuoteChange
	{
		public QuoteChange(Sides side, decimal price, decimal volume)
		{
			Side = side;
			Price = price;
			Volume = volume;
		}

		public Sides Side { get; }
		public decimal Price { get; }
		public decimal Volume { get; }
	}

	public partial class QuoteChangeMessage : Message
	{
		public QuoteChangeMessage() : base(MessageTypes.QuoteChange) { }

		public SecurityId SecurityId { get; set; }
		public IEnumerable<QuoteChange> Bids { get; set; }
		public IEnumerable<QuoteChange> Asks { get; set; }
		public DateTimeOffset ServerTime { get; set; }
	}

	public partial class NewsMessage : Message
	{
		public NewsMessage() : base(MessageTypes.News) { }

		public string Source { get; set; }
		public string Headline { get; set; }
		public DateTimeOffset ServerTime { get; set; }
	}

	public partial class BoardMessage : Message
	{
		public BoardMessage() : base(MessageTypes.Board) { }

		public string Code { get; set; }
		public string ExchangeCode { get; set; }
		public bool IsSupportAtomicReRegister { get; set; }
		public bool IsSupportMarketOrders { get; set; }
	}

	public partial class SessionMessage : Message
	{
		public SessionMessage() : base(MessageTypes.Session) { }

		public string BoardCode { get; set; }
		public SessionStates State { get; set; }
	}

	/// <summary>
	/// Takes messages in through SendInMessage (an error thrown while handling one goes out as an ErrorMessage)
	/// and hands what it sends out to NewOutMessage.
	/// </summary>
	public abstract partial class MessageAdapter : BaseLogReceiver
	{
		protected MessageAdapter(IdGenerator transactionIdGenerator)
		{
			TransactionIdGenerator = transactionIdGenerator ?? throw new ArgumentNullException(nameof(transactionIdGenerator));
		}

		public IdGenerator TransactionIdGenerator { get; }

		public TimeSpan HeartbeatInterval { get; set; }

		public List<MessageTypes> SupportedMessages { get; } = new List<MessageTypes>();

		public virtual bool IsValid => true;

		protected virtual bool IsSupportNativePortfolioLookup => false;

		protected virtual bool IsSupportNativeSecurityLookup => false;

		public virtual DateTimeOffset CurrentTime => DateTimeOffset.Now;

		public event Action<Message> NewOutMessage;

		public virtual bool IsConnectionAlive() => true;

		public virtual OrderCondition CreateOrderCondition() => null;

		public void SendInMessage(Message message)
		{
			try
			{
				OnSendInMessage(message);
			}
			catch (Exception ex)
			{
				SendOutError(ex);
			}
		}

		protected abstract void OnSendInMessage(Message message);

		public virtual void SendOutMessage(Message message) => NewOutMessage?.Invoke(message);

		protected void SendOutError(Exception error) => SendOutMessage(new ErrorMessage { Error = error });

		protected void SendOutMarketDataNotSupported(long originalTransactionId)
			=> SendOutMessage(new MarketDataMessage { OriginalTransactionId = originalTransactionId, IsNotSupported = true });

		public virtual void Save(SettingsStorage storage) => storage.SetValue(nameof(HeartbeatInterval), HeartbeatInterval);

		public virtual void Load(SettingsStorage storage) => HeartbeatInterval = storage.GetValue(nameof(HeartbeatInterval), HeartbeatInterval);
	}

	public static partial class MessageAdapterHelper
	{
		public static void AddMarketDataSupport(this MessageAdapter adapter)
			=> adapter.SupportedMessages.AddRange(new[] { MessageTypes.SecurityLookup, MessageTypes.MarketData });

		public static void AddTransactionalSupport(this MessageAdapter adapter)
			=> adapter.SupportedMessages.AddRange(new[] { MessageTypes.OrderRegister, MessageTypes.OrderReplace, MessageTypes.OrderCancel,
				MessageTypes.OrderGroupCancel, MessageTypes.PortfolioLookup, MessageTypes.OrderStatus });

		public static PositionChangeMessage CreatePositionChangeMessage(this MessageAdapter adapter, string portfolioName, SecurityId securityId)
			=> new PositionChangeMessage { PortfolioName = portfolioName, SecurityId = securityId, ServerTime = adapter.CurrentTime };

		public static PositionChangeMessage CreatePortfolioChangeMessage(this MessageAdapter adapter, string portfolioName)
			=> adapter.CreatePositionChangeMessage(portfolioName, new SecurityId { SecurityCode = "MONEY", BoardCode = "ALL" });

		public static PositionChangeMessage Add(this PositionChangeMessage message, PositionChangeTypes type, object value)
		{
			message.Changes[type] = value;
			return message;
		}

		public static PositionChangeMessage TryAdd(this PositionChangeMessage message, PositionChangeTypes type, decimal? value)
			=> value == null ? message : message.Add(type, value.Value);

		public static Level1ChangeMessage Add(this Level1ChangeMessage message, Level1Fields field, object value)
		{
			message.Changes[field] = value;
			return message;
		}

		public static Level1ChangeMessage TryAdd(this Level1ChangeMessage message, Level1Fields field, decimal? value)
			=> value == null ? message : message.Add(field, value.Value);

		public static Level1ChangeMessage TryAdd(this Level1ChangeMessage message, Level1Fields field, int? value)
			=> value == null ? message : message.Add(field, value.Value);

		public static Level1ChangeMessage TryAdd(this Level1ChangeMessage message, Level1Fields field, long? value)
			=> value == null ? message : message.Add(field, value.Value);

		/// <summary>The number of decimals of the step, e.g. 0.01 gives 2.</summary>
		public static int GetCachedDecimals(this decimal step) => (decimal.GetBits(step)[3] >> 16) & 0xff;

		public static decimal GetPriceStep(this int decimals) => 1m / (decimal)Math.Pow(10, decimals);
	}

	public static partial class TimeHelper
	{
		/// <summary>
		/// This is a custom zone with a fixed +3 hours offset and no adjustment rules, so times
		/// from years when Moscow kept another offset still get +3, unlike the system's Moscow
		/// zone.
		/// </summary>
		public static readonly TimeZoneInfo Moscow = TimeZoneInfo.CreateCustomTimeZone("Moscow", TimeSpan.FromHours(3), "Moscow", "Moscow");

		public static DateTimeOffset ApplyTimeZone(this DateTime time, TimeZoneInfo zone)
			=> new DateTimeOffset(DateTime.SpecifyKind(time, DateTimeKind.Unspecified), zone.GetUtcOffset(time));

		public static DateTimeOffset Convert(this DateTimeOffset time, TimeZoneInfo zone) => TimeZoneInfo.ConvertTime(time, zone);

		public static DateTime ToDateTime(this string value, string format) => DateTime.ParseExact(value, format, null);
	}

	[AttributeUsage(AttributeTargets.Class)]
	public partial class TargetPlatformAttribute : Attribute
	{
		/// <summary>
		/// The language argument is dropped here, while the library's attribute keeps it for
		/// reading.
		/// </summary>
		public TargetPlatformAttribute(Languages preferLanguage) { }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public partial class DocAttribute : Attribute
	{
		/// <summary>
		/// The address argument is dropped here, while the library's attribute keeps it for
		/// reading.
		/// </summary>
		public DocAttribute(string docUrl) { }
	}
}
