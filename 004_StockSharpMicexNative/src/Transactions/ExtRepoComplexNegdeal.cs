namespace StockSharp.Micex.Native.Transactions
{
	/// <summary>
	/// Extended REPO bilateral agreement without central counterparty
	/// </summary>
	public class ExtRepoComplexNegdeal : BaseTransaction
	{
		/// <summary>
		/// All fields start null, so each rate, discount or flag left unset is distinct from zero.
		/// </summary>
		private string _account;
		private BuySells? _buysell;
		private string _secboard;
		private string _seccode;
		private string _cpfirmid;
		private long? _quantity;
		private string _brokerref;
		private string _cpaccount;
		private string _cpbrokerref;
		private string _settlecode;
		private string _extref;
		/// <summary>
		/// Refund rate and repo rate are separate decimals, and nothing here relates one to the
		/// other.
		/// </summary>
		private decimal? _refundrate;
		private decimal? _reporate;
		private decimal? _repoordervalue;
		/// <summary>
		/// The loan period is an int while rates and the borrowed amount are decimals, and no units
		/// are fixed here.
		/// </summary>
		private int? _repoterm;
		/// <summary>
		/// Start, lower and upper discounts are stored independently, and nothing here keeps
		/// Startdiscount between the limits or the lower limit below the upper.
		/// </summary>
		private decimal? _startdiscount;
		private decimal? _lowerdiscount;
		private decimal? _upperdiscount;
		/// <summary>
		/// Being nullable, the block flag has an unset state apart from any YesNos member.
		/// </summary>
		private YesNos? _blocksecurities;
		private string _clientcode;
		private string _cpclientcode;

		/// <summary>
		/// Initializes a new instance of the <see cref="ExtRepoComplexNegdeal"/>.
		/// </summary>
		public ExtRepoComplexNegdeal()
		{
		}

		/// <summary>
		///  Client account.
		/// </summary>
		public string Account
		{
			get { return _account; }
			// Setters store values as given, with no range or sign check.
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
		///  Interest rate refund.
		/// </summary>
		public decimal? Refundrate
		{
			get { return _refundrate; }
			set { _refundrate = value; }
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
		///  Discount rate at the first part of order loan period.
		/// </summary>
		public decimal? Startdiscount
		{
			get { return _startdiscount; }
			set { _startdiscount = value; }
		}

		/// <summary>
		///  Lower limit of discount.
		/// </summary>
		public decimal? Lowerdiscount
		{
			get { return _lowerdiscount; }
			set { _lowerdiscount = value; }
		}

		/// <summary>
		///  Upper limit of discount.
		/// </summary>
		public decimal? Upperdiscount
		{
			get { return _upperdiscount; }
			set { _upperdiscount = value; }
		}

		/// <summary>
		///  Securities block flag.
		/// </summary>
		public YesNos? Blocksecurities
		{
			get { return _blocksecurities; }
			set { _blocksecurities = value; }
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
			get { return "ExtRepoComplexNegdeal"; }
		}
	}
}
