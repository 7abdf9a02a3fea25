namespace StockSharp.Micex.Native.Transactions
{
	using System;

	/// <summary>
	/// Central counterparty order
	/// </summary>
	public class CcpRepoOrder : BaseTransaction
	{
		/// <summary>
		/// All fields start null, so any flag or value left unset stays distinct from an explicit
		/// zero or enum member.
		/// </summary>
		private string _account;
		private BuySells? _buysell;
		private MktLimits? _mktlimit;
		private SplitFlags? _splitflag;
		private ImmCancels? _immcancel;
		/// <summary>
		/// This flag decides whether Price is read as absolute or annual, so changing one without
		/// the other changes what the order means.
		/// </summary>
		private PriceEntryTypes? _priceyieldentertype;
		private MMOrders? _mmorder;
		private string _secboard;
		private string _seccode;
		/// <summary>
		/// Price, Quantity and Ordervalue are stored independently, and nothing here keeps them
		/// consistent with each other.
		/// </summary>
		private decimal? _price;
		private long? _quantity;
		private string _brokerref;
		private decimal? _ordervalue;
		private string _extref;
		private string _clientcode;

		/// <summary>
		/// Initializes a new instance of the <see cref="CcpRepoOrder"/>.
		/// </summary>
		public CcpRepoOrder()
		{
		}

		/// <summary>
		///  Client account.
		/// </summary>
		public string Account
		{
			get { return _account; }
			// Setters store values as given, with no range or format check.
			set { _account = value; }
		}

		/// <summary>
		///  Buy/sell.
		/// </summary>
		public BuySells? Buysell
		{
			get { return _buysell; }
			set { _buysell = value; }
		}

		/// <summary>
		///  Use market prices.
		/// </summary>
		public MktLimits? Mktlimit
		{
			get { return _mktlimit; }
			set { _mktlimit = value; }
		}

		/// <summary>
		///  Order execution mode flag. Default value - execution of order without its splitting.
		/// </summary>
		public SplitFlags? Splitflag
		{
			get { return _splitflag; }
			set { _splitflag = value; }
		}

		/// <summary>
		///  Immediate cancellation flag allowed only for Micex Auction trading.
		/// </summary>
		public ImmCancels? Immcancel
		{
			get { return _immcancel; }
			set { _immcancel = value; }
		}

		/// <summary>
		///  Type of price entry - in absolute or annual terms.
		/// </summary>
		public PriceEntryTypes? Priceyieldentertype
		{
			get { return _priceyieldentertype; }
			set { _priceyieldentertype = value; }
		}

		/// <summary>
		///  Creates quoting order, canceling a previous order.
		/// </summary>
		public MMOrders? Mmorder
		{
			get { return _mmorder; }
			set { _mmorder = value; }
		}

		/// <summary>
		///  Board code.
		/// </summary>
		public string Secboard
		{
			get { return _secboard; }
			set { _secboard = value; }
		}

		/// <summary>
		///  Security code.
		/// </summary>
		public string Seccode
		{
			get { return _seccode; }
			set { _seccode = value; }
		}

		/// <summary>
		///  Price in absolute or annual terms.
		/// </summary>
		public decimal? Price
		{
			get { return _price; }
			set { _price = value; }
		}

		/// <summary>
		///  Quantity in securities.
		/// </summary>
		public long? Quantity
		{
			get { return _quantity; }
			set { _quantity = value; }
		}

		/// <summary>
		///  Broker reference.
		/// </summary>
		public string Brokerref
		{
			get { return _brokerref; }
			set { _brokerref = value; }
		}

		/// <summary>
		///  Funds volume at order price.
		/// </summary>
		public decimal? Ordervalue
		{
			get { return _ordervalue; }
			set { _ordervalue = value; }
		}

		/// <summary>
		///  External reference.
		/// </summary>
		public string Extref
		{
			get { return _extref; }
			set { _extref = value; }
		}

		/// <summary>
		///  Client code.
		/// </summary>
		public string Clientcode
		{
			get { return _clientcode; }
			set { _clientcode = value; }
		}

		/// <summary>
		/// Transaction name.
		/// </summary>
		public override string Name
		{
			// The name is a fixed literal equal to the class name, so renaming the class leaves it
			// unchanged.
			get { return "CcpRepoOrder"; }
		}
	}
}
