// Stand-in for the FIX 4.2 messages of QuickFIX/n's message package: BeginString FIX.4.2, the message type, and the
// fields part 021 sets and reads as properties.
namespace QuickFix.FIX42
{
	using QuickFix.Fields;

	public abstract class Fix42Message : QuickFix.Message
	{
		protected Fix42Message(string msgType)
		{
			Header.SetField(new BeginString(BeginString));
			Header.SetField(new MsgType(msgType));
		}

		public const string BeginString = "FIX.4.2";

		protected T Get<T>(T field) where T : IField
		{
			switch (field)
			{
				case StringField f: GetField(f); break;
				case CharField f: GetField(f); break;
				case DecimalField f: GetField(f); break;
				case IntField f: GetField(f); break;
			}
			return field;
		}
	}

	/// <summary>The order fields that NewOrderSingle and OrderCancelReplaceRequest share.</summary>
	public abstract class OrderMessage : Fix42Message
	{
		protected OrderMessage(string msgType) : base(msgType)
		{
		}

		/// <summary>
		/// These properties are write-only in this stub; in QuickFIX/n each field property also has
		/// a getter, which throws FieldNotFoundException when the field is absent.
		/// </summary>
		public ClOrdID ClOrdID { set => SetField(value); }
		public HandlInst HandlInst { set => SetField(value); }
		public IDSource IDSource { set => SetField(value); }
		public SecurityID SecurityID { set => SetField(value); }
		public ExDestination ExDestination { set => SetField(value); }
		public Side Side { set => SetField(value); }
		public TransactTime TransactTime { set => SetField(value); }
		public OrderQty OrderQty { set => SetField(value); }
		public Price Price { set => SetField(value); }
		public Account Account { set => SetField(value); }
		public ClientID ClientID { set => SetField(value); }
		public OrdType OrdType { set => SetField(value); }
		public TimeInForce TimeInForce { set => SetField(value); }
	}

	public class NewOrderSingle : OrderMessage
	{
		public const string MsgType = "D";

		public NewOrderSingle() : base(MsgType)
		{
		}
	}

	public class OrderCancelReplaceRequest : OrderMessage
	{
		public const string MsgType = "G";

		public OrderCancelReplaceRequest() : base(MsgType)
		{
		}

		public OrigClOrdID OrigClOrdID { set => SetField(value); }
	}

	public class OrderCancelRequest : Fix42Message
	{
		public const string MsgType = "F";

		public OrderCancelRequest() : base(MsgType)
		{
		}

		public OrigClOrdID OrigClOrdID { set => SetField(value); }
		public ClOrdID ClOrdID { set => SetField(value); }
		public IDSource IDSource { set => SetField(value); }
		public SecurityID SecurityID { set => SetField(value); }
		public Side Side { set => SetField(value); }
		public TransactTime TransactTime { set => SetField(value); }
		public OrderQty OrderQty { set => SetField(value); }
	}

	public class MarketDataRequest : Fix42Message
	{
		public const string MsgType = "V";

		public MarketDataRequest() : base(MsgType)
		{
		}

		public MDReqID MDReqID { set => SetField(value); }
		public SubscriptionRequestType SubscriptionRequestType { set => SetField(value); }
		public MarketDepth MarketDepth { set => SetField(value); }
		public MDUpdateType MDUpdateType { set => SetField(value); }

		public class NoMDEntryTypesGroup : Group
		{
			public NoMDEntryTypesGroup() : base(Tags.NoMDEntryTypes, Tags.MDEntryType, new[] { Tags.MDEntryType })
			{
			}

			public void Set(MDEntryType value)
			{
				SetField(value);
			}
		}
	}

	public class SecurityDefinitionRequest : Fix42Message
	{
		public const string MsgType = "c";

		public SecurityDefinitionRequest() : base(MsgType)
		{
		}

		public SecurityReqID SecurityReqID { set => SetField(value); }
		public SecurityRequestType SecurityRequestType { set => SetField(value); }
	}

	public class ExecutionReport : Fix42Message
	{
		public const string MsgType = "8";

		public ExecutionReport() : base(MsgType)
		{
		}

		public ExecType ExecType => Get(new ExecType());
		public ClOrdID ClOrdID => Get(new ClOrdID());
		public OrigClOrdID OrigClOrdID => Get(new OrigClOrdID());
		public OrderQty OrderQty => Get(new OrderQty());
		public LeavesQty LeavesQty => Get(new LeavesQty());
		public LastPx LastPx => Get(new LastPx());
		public LastShares LastShares => Get(new LastShares());
		public Side Side => Get(new Side());
		public Text Text => Get(new Text());
	}

	public class OrderCancelReject : Fix42Message
	{
		public const string MsgType = "9";

		public OrderCancelReject() : base(MsgType)
		{
		}

		public ClOrdID ClOrdID => Get(new ClOrdID());
		public OrigClOrdID OrigClOrdID => Get(new OrigClOrdID());
		public OrdStatus OrdStatus => Get(new OrdStatus());
		public Text Text => Get(new Text());
	}

	public class MarketDataSnapshotFullRefresh : Fix42Message
	{
		public const string MsgType = "W";

		/// <summary>
		/// No fields or groups in this stub; QuickFIX/n's class also carries the market data
		/// entries through its NoMDEntries group.
		/// </summary>
		public MarketDataSnapshotFullRefresh() : base(MsgType)
		{
		}
	}

	public class MarketDataRequestReject : Fix42Message
	{
		public const string MsgType = "Y";

		public MarketDataRequestReject() : base(MsgType)
		{
		}

		public MDReqRejReason MDReqRejReason => Get(new MDReqRejReason());
		public Text Text => Get(new Text());
	}

	public class SecurityDefinition : Fix42Message
	{
		public const string MsgType = "d";

		public SecurityDefinition() : base(MsgType)
		{
		}

		/// <summary>
		/// Only the count is read here; QuickFIX/n's SecurityDefinition also has a NoRelatedSym
		/// group class for the entries.
		/// </summary>
		public NoRelatedSym NoRelatedSym => Get(new NoRelatedSym());
	}
}
