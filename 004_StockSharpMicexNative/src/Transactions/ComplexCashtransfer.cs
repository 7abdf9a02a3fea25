namespace StockSharp.Micex.Native.Transactions
{
	/// <summary>
	/// Money transfer with a counterparty
	/// </summary>
	public class ComplexCashtransfer : BaseTransaction
	{
		private string _account;
		/// <summary>
		/// Direction uses SecTransferBuySells, not the BuySells of negotiated deals, so a value
		/// from one enum cannot be assigned to the other.
		/// </summary>
		private SecTransferBuySells? _buysell;
		private string _secboard;
		private string _seccode;
		private string _cpfirmid;
		/// <summary>
		/// Amount of money as a decimal; unlike ComplexTransfer there is no quantity field.
		/// </summary>
		private decimal? _value;
		private string _brokerref;
		/// <summary>
		/// Counterparty account, broker reference and client code mirror the own-side fields, and
		/// each is set independently.
		/// </summary>
		private string _cpaccount;
		private string _cpbrokerref;
		private string _clientcode;
		private string _cpclientcode;
		/// <summary>
		/// Null leaves the transfer type unset, distinct from any TransferTypes member.
		/// </summary>
		private TransferTypes? _transfertype;

		/// <summary>
		/// Initializes a new instance of the <see cref="ComplexCashtransfer"/>.
		/// </summary>
		public ComplexCashtransfer()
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
		///  Counterparty company code.
		/// </summary>
		public string Cpfirmid
		{
			get { return _cpfirmid; }
			set { _cpfirmid = value; }
		}

		/// <summary>
		///  Amount of funds.
		/// </summary>
		public decimal? Value
		{
			get { return _value; }
			set { _value = value; }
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
		///  Counterparty broker reference.
		/// </summary>
		public string Cpbrokerref
		{
			get { return _cpbrokerref; }
			set { _cpbrokerref = value; }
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
			get { return "ComplexCashtransfer"; }
		}
	}
}
