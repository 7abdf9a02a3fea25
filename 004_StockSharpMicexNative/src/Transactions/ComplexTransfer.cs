namespace StockSharp.Micex.Native.Transactions
{
	/// <summary>
	/// Transfer complex transaction to another trader
	/// </summary>
	public class ComplexTransfer : BaseTransaction
	{
		private string _account;
		/// <summary>
		/// Uses SecTransferBuySells, as ComplexCashtransfer does, rather than BuySells.
		/// </summary>
		private SecTransferBuySells? _buysell;
		private string _secboard;
		private string _seccode;
		private string _cpfirmid;
		/// <summary>
		/// Moves a quantity of securities as a long, where ComplexCashtransfer moves a decimal
		/// amount of money.
		/// </summary>
		private long? _quantity;
		/// <summary>
		/// Counterparty fields are set independently of the own side, and nothing here requires
		/// them to differ or match.
		/// </summary>
		private string _cpaccount;
		private string _brokerref;
		private string _clientcode;
		private string _cpclientcode;
		private string _cpbrokerref;
		/// <summary>
		/// Null leaves the transfer type unset, distinct from any TransferTypes member.
		/// </summary>
		private TransferTypes? _transfertype;

		/// <summary>
		/// Initializes a new instance of the <see cref="ComplexTransfer"/>.
		/// </summary>
		public ComplexTransfer()
		{
		}

		/// <summary>
		///  Client account.
		/// </summary>
		public string Account
		{
			get { return _account; }
			set { _account = value; }
		}

		/// <summary>
		///  Buy/sell.
		/// </summary>
		public SecTransferBuySells? Buysell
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
		///  Counterparty  company code.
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
		///  Counterparty account.
		/// </summary>
		public string Cpaccount
		{
			get { return _cpaccount; }
			set { _cpaccount = value; }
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
		///  Counterparty broker reference.
		/// </summary>
		public string Cpbrokerref
		{
			get { return _cpbrokerref; }
			set { _cpbrokerref = value; }
		}

		/// <summary>
		///  Transfer type.
		/// </summary>
		public TransferTypes? Transfertype
		{
			get { return _transfertype; }
			set { _transfertype = value; }
		}

		/// <summary>
		/// Transaction name.
		/// </summary>
		public override string Name
		{
			// Fixed literal equal to the class name, so renaming the class leaves it unchanged.
			get { return "ComplexTransfer"; }
		}
	}
}
