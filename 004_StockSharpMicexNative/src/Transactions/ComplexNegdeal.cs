namespace StockSharp.Micex.Native.Transactions
{
	/// <summary>
	/// Negotiated bilateral deal without central counterparty.
	/// </summary>
	public class ComplexNegdeal : BaseTransaction
	{
		/// <summary>
		/// All fields start null, so a field left unset is distinct from zero or an empty string.
		/// </summary>
		private string _account;
		private BuySells? _buysell;
		private string _secboard;
		private string _seccode;
		private string _cpfirmid;
		/// <summary>
		/// Price may be absolute or annual, but unlike CcpRepoOrder this class has no field
		/// choosing between them.
		/// </summary>
		private decimal? _price;
		private long? _quantity;
		private string _brokerref;
		/// <summary>
		/// The counterparty side repeats account, broker reference and client code, and nothing
		/// here checks them against Cpfirmid or the own side.
		/// </summary>
		private string _cpaccount;
		private string _cpbrokerref;
		private string _settlecode;
		private string _extref;
		private string _clientcode;
		private string _cpclientcode;

		/// <summary>
		/// Initializes a new instance of the <see cref="ComplexNegdeal"/>.
		/// </summary>
		public ComplexNegdeal()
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
		///  Counterparty account.
		/// </summary>
		public string Cpaccount
		{
			get { return _cpaccount; }
			set { _cpaccount = value; }
		}

		/// <summary>
		///  Broker reference of the Counterparty.
		/// </summary>
		public string Cpbrokerref
		{
			get { return _cpbrokerref; }
			set { _cpbrokerref = value; }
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
		///  Client code.
		/// </summary>
		public string Clientcode
		{
			get { return _clientcode; }
			set { _clientcode = value; }
		}

		/// <summary>
		///  Counterparty client code.
		/// </summary>
		public string Cpclientcode
		{
			get { return _cpclientcode; }
			set { _cpclientcode = value; }
		}

		/// <summary>
		/// Transaction name.
		/// </summary>
		public override string Name
		{
			// Fixed literal equal to the class name, so renaming the class leaves it unchanged.
			get { return "ComplexNegdeal"; }
		}
	}
}
