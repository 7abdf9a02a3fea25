namespace StockSharp.Micex.Native.Transactions
{
	/// <summary>
	/// Negotiated deal with central counterparty
	/// </summary>
	public class CcpRepoNegdeal : BaseTransaction
	{
		/// <summary>
		/// Every field is nullable or a reference, so a new instance has all of them null, and an
		/// unset value can be told apart from zero or an empty string.
		/// </summary>
		private string _account;
		private BuySells? _buysell;
		private string _secboard;
		private string _seccode;
		private string _cpfirmid;
		/// <summary>
		/// Quantity counts whole securities as a long, while the money values below are decimals
		/// and the repo term is an int.
		/// </summary>
		private long? _quantity;
		private string _brokerref;
		private string _matchref;
		private string _settlecode;
		private string _extref;
		private decimal? _reporate;
		private decimal? _repoordervalue;
		private int? _repoterm;
		private long? _acceptedorderno;
		private string _clientcode;
		private decimal? _discount;

		/// <summary>
		/// Initializes a new instance of the <see cref="CcpRepoNegdeal"/>.
		/// </summary>
		public CcpRepoNegdeal()
		{
		}

		/// <summary>
		///  Client account.
		/// </summary>
		public string Account
		{
			get { return _account; }
			// Setters store the value as given, with no range, sign or format check, so zero or
			// negative values pass through.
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
		///  Counterparty company code.
		/// </summary>
		public string Cpfirmid
		{
			get { return _cpfirmid; }
			set { _cpfirmid = value; }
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
		///  Negotiated deal number.
		/// </summary>
		public string Matchref
		{
			get { return _matchref; }
			set { _matchref = value; }
		}

		/// <summary>
		///  Settlement code.
		/// </summary>
		public string Settlecode
		{
			get { return _settlecode; }
			set { _settlecode = value; }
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
		///  Repo rate.
		/// </summary>
		public decimal? Reporate
		{
			get { return _reporate; }
			set { _reporate = value; }
		}

		/// <summary>
		///  Volume of borrowed funds.
		/// </summary>
		public decimal? Repoordervalue
		{
			get { return _repoordervalue; }
			set { _repoordervalue = value; }
		}

		/// <summary>
		///  Order loan period.
		/// </summary>
		public int? Repoterm
		{
			get { return _repoterm; }
			set { _repoterm = value; }
		}

		/// <summary>
		///  Number of counterparty confirmed order.
		/// </summary>
		public long? Acceptedorderno
		{
			get { return _acceptedorderno; }
			set { _acceptedorderno = value; }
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
		///  Discount rate.
		/// </summary>
		public decimal? Discount
		{
			get { return _discount; }
			set { _discount = value; }
		}

		/// <summary>
		/// Transaction name.
		/// </summary>
		public override string Name
		{
			// The name is a fixed literal equal to the class name, so renaming the class does not
			// change it.
			get { return "CcpRepoNegdeal"; }
		}
	}
}
