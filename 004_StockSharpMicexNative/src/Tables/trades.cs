namespace StockSharp.Micex.Native.Tables
{
	using System;

	/// <summary>
	/// Trades report.
	/// </summary>
	public class Trades
	{
		/// <summary>
		/// All fields are nullable, so an absent column stays null rather than zero, and no setter
		/// validates or cross-checks what it is given.
		/// </summary>
		private long? _tradeno;
		private long? _orderno;
		private DateTime? _tradetime;
		private BuySells? _buysell;
		private string _brokerref;
		private string _userid;
		private string _firmid;
		private string _cpfirmid;
		private string _account;
		private string _secboard;
		private string _seccode;
		private decimal? _price;
		private long? _quantity;
		private decimal? _value;
		private DateTime? _settledate;
		private decimal? _accruedint;
		private decimal? _yield;
		private Periods? _period;
		private decimal? _price2;
		private string _settlecode;
		private TradeTypes? _tradetype;
		private string _extref;
		private decimal? _commission;
		private decimal? _reporate;
		private decimal? _accrued2;
		private decimal? _repovalue;
		private decimal? _repo2value;
		private int? _repoterm;
		private decimal? _startdiscount;
		private decimal? _lowerdiscount;
		private decimal? _upperdiscount;
		private YesNos? _blocksecurities;
		private decimal? _clearingcentercomm;
		private decimal? _exchangecomm;
		private decimal? _tradingsystemcomm;
		private string _clientcode;
		private int? _microseconds;
		private string _bankaccid;
		private long? _parenttradeno;
		private YesNos? _hiddenqtyorder;
		private string _currencyid;
		private string _bankid;
		private DateTime? _tradedate;
		private string _systemref;
		private string _lseccode;
		private decimal? _baseprice;
		private string _clearingfirmid;
		private string _clearingbankaccid;
		private MakerTakers? _makerflag;

		/// <summary>
		/// Transaction number.
		/// </summary>
		public long? Tradeno
		{
			get { return _tradeno; }
			set { _tradeno = value; }
		}

		/// <summary>
		/// Order number.
		/// </summary>
		public long? Orderno
		{
			get { return _orderno; }
			set { _orderno = value; }
		}

		/// <summary>
		/// Deal time.
		/// </summary>
		public DateTime? Tradetime
		{
			get { return _tradetime; }
			set { _tradetime = value; }
		}

		/// <summary>
		/// Transaction direction.
		/// </summary>
		public BuySells? Buysell
		{
			get { return _buysell; }
			set { _buysell = value; }
		}

		/// <summary>
		/// Comment by the participant.
		/// </summary>
		public string Brokerref
		{
			get { return _brokerref; }
			set { _brokerref = value; }
		}

		/// <summary>
		/// Trader identifier.
		/// </summary>
		public string Userid
		{
			get { return _userid; }
			set { _userid = value; }
		}

		/// <summary>
		/// Participant code.
		/// </summary>
		public string Firmid
		{
			get { return _firmid; }
			set { _firmid = value; }
		}

		/// <summary>
		/// Counterparty code.
		/// </summary>
		public string Cpfirmid
		{
			get { return _cpfirmid; }
			set { _cpfirmid = value; }
		}

		/// <summary>
		/// Account code.
		/// </summary>
		public string Account
		{
			get { return _account; }
			set { _account = value; }
		}

		/// <summary>
		/// Trading board code.
		/// </summary>
		public string Secboard
		{
			get { return _secboard; }
			set { _secboard = value; }
		}

		/// <summary>
		/// Security code.
		/// </summary>
		public string Seccode
		{
			get { return _seccode; }
			set { _seccode = value; }
		}

		/// <summary>
		/// Price.
		/// </summary>
		public decimal? Price
		{
			get { return _price; }
			set { _price = value; }
		}

		/// <summary>
		/// Quantity.
		/// </summary>
		public long? Quantity
		{
			get { return _quantity; }
			set { _quantity = value; }
		}

		/// <summary>
		/// Deal volume.
		/// </summary>
		public decimal? Value
		{
			// Value is stored as received and never recomputed from Price and Quantity, so
			// changing either of them leaves Value unchanged.
			get { return _value; }
			set { _value = value; }
		}

		/// <summary>
		/// Payment date.
		/// </summary>
		public DateTime? Settledate
		{
			get { return _settledate; }
			set { _settledate = value; }
		}

		/// <summary>
		/// Accrued interest.
		/// </summary>
		public decimal? Accruedint
		{
			get { return _accruedint; }
			set { _accruedint = value; }
		}

		/// <summary>
		/// Yield.
		/// </summary>
		public decimal? Yield
		{
			get { return _yield; }
			set { _yield = value; }
		}

		/// <summary>
		/// Yield type.
		/// </summary>
		public Periods? Period
		{
			get { return _period; }
			set { _period = value; }
		}

		/// <summary>
		/// Second leg price.
		/// </summary>
		public decimal? Price2
		{
			// The repo fields from here on are set independently, and the class never checks that
			// Price2, Repovalue and Repo2value agree with each other.
			get { return _price2; }
			set { _price2 = value; }
		}

		/// <summary>
		/// Settlement code.
		/// </summary>
		public string Settlecode
		{
			get { return _settlecode; }
			set { _settlecode = value; }
		}

		/// <summary>
		/// Deal type.
		/// </summary>
		public TradeTypes? Tradetype
		{
			get { return _tradetype; }
			set { _tradetype = value; }
		}

		/// <summary>
		/// External reference.
		/// </summary>
		public string Extref
		{
			get { return _extref; }
			set { _extref = value; }
		}

		/// <summary>
		/// Broker Comission.
		/// </summary>
		public decimal? Commission
		{
			// Commission is kept apart from the clearing, exchange and trading-system amounts
			// below, and none of them is summed or derived here.
			get { return _commission; }
			set { _commission = value; }
		}

		/// <summary>
		/// Repo rate.
		/// </summary>
		public decimal? Reporate
		{
			get { return _reporate; }
			set { _reporate = value; }
		}

		/// <summary>
		/// Accrued interest in repo.
		/// </summary>
		public decimal? Accrued2
		{
			get { return _accrued2; }
			set { _accrued2 = value; }
		}

		/// <summary>
		/// 'Primary leg' of repo deal amount.
		/// </summary>
		public decimal? Repovalue
		{
			get { return _repovalue; }
			set { _repovalue = value; }
		}

		/// <summary>
		/// 'Second leg' of repo deal amount.
		/// </summary>
		public decimal? Repo2value
		{
			get { return _repo2value; }
			set { _repo2value = value; }
		}

		/// <summary>
		/// Repo term.
		/// </summary>
		public int? Repoterm
		{
			// Repoterm is a whole number, unlike the decimal amounts around it, so a fractional
			// term cannot be stored.
			get { return _repoterm; }
			set { _repoterm = value; }
		}

		/// <summary>
		/// Initial discount.
		/// </summary>
		public decimal? Startdiscount
		{
			get { return _startdiscount; }
			set { _startdiscount = value; }
		}

		/// <summary>
		/// Lower discount boundary.
		/// </summary>
		public decimal? Lowerdiscount
		{
			get { return _lowerdiscount; }
			set { _lowerdiscount = value; }
		}

		/// <summary>
		/// Upper discount boundary.
		/// </summary>
		public decimal? Upperdiscount
		{
			get { return _upperdiscount; }
			set { _upperdiscount = value; }
		}

		/// <summary>
		/// Block sold securities flag.
		/// </summary>
		public YesNos? Blocksecurities
		{
			// Flags use the YesNos enum. Null means the flag was not set, which is distinct from
			// either enum value.
			get { return _blocksecurities; }
			set { _blocksecurities = value; }
		}

		/// <summary>
		/// Clring commession.
		/// </summary>
		public decimal? Clearingcentercomm
		{
			get { return _clearingcentercomm; }
			set { _clearingcentercomm = value; }
		}

		/// <summary>
		/// Exchange commission.
		/// </summary>
		public decimal? Exchangecomm
		{
			get { return _exchangecomm; }
			set { _exchangecomm = value; }
		}

		/// <summary>
		/// Rhs trading commission.
		/// </summary>
		public decimal? Tradingsystemcomm
		{
			get { return _tradingsystemcomm; }
			set { _tradingsystemcomm = value; }
		}

		/// <summary>
		/// Agreement identifier, assigned at agreement registration.
		/// </summary>
		public string Clientcode
		{
			get { return _clientcode; }
			set { _clientcode = value; }
		}

		/// <summary>
		/// Microseconds.
		/// </summary>
		public int? Microseconds
		{
			// Microseconds is kept as its own number and not folded into Tradetime, so ordering by
			// Tradetime alone ignores it.
			get { return _microseconds; }
			set { _microseconds = value; }
		}

		/// <summary>
		/// Account of money.
		/// </summary>
		public string Bankaccid
		{
			get { return _bankaccid; }
			set { _bankaccid = value; }
		}

		/// <summary>
		/// Identifier of parent transaction.
		/// </summary>
		public long? Parenttradeno
		{
			// Parenttradeno has the same type as Tradeno, but no link to another Trades instance
			// is kept or checked.
			get { return _parenttradeno; }
			set { _parenttradeno = value; }
		}

		/// <summary>
		/// Hidden order quantity.
		/// </summary>
		public YesNos? Hiddenqtyorder
		{
			get { return _hiddenqtyorder; }
			set { _hiddenqtyorder = value; }
		}

		/// <summary>
		/// Currency.
		/// </summary>
		public string Currencyid
		{
			get { return _currencyid; }
			set { _currencyid = value; }
		}

		/// <summary>
		/// Bank code.
		/// </summary>
		public string Bankid
		{
			get { return _bankid; }
			set { _bankid = value; }
		}

		/// <summary>
		/// Date.
		/// </summary>
		public DateTime? Tradedate
		{
			// Tradedate is separate from Tradetime and Settledate, and the class does not keep the
			// three consistent.
			get { return _tradedate; }
			set { _tradedate = value; }
		}

		/// <summary>
		/// Deal reference main circute.
		/// </summary>
		public string Systemref
		{
			get { return _systemref; }
			set { _systemref = value; }
		}

		/// <summary>
		/// Instrument code of primary trading mode.
		/// </summary>
		public string Lseccode
		{
			get { return _lseccode; }
			set { _lseccode = value; }
		}

		/// <summary>
		/// Current price.
		/// </summary>
		public decimal? Baseprice
		{
			get { return _baseprice; }
			set { _baseprice = value; }
		}

		/// <summary>
		/// Firm identifier on the CP.
		/// </summary>
		public string Clearingfirmid
		{
			get { return _clearingfirmid; }
			set { _clearingfirmid = value; }
		}

		/// <summary>
		/// Money account on the CF (MCH).
		/// </summary>
		public string Clearingbankaccid
		{
			get { return _clearingbankaccid; }
			set { _clearingbankaccid = value; }
		}

		/// <summary>
		/// Maker flag.
		/// </summary>
		public MakerTakers? Makerflag
		{
			get { return _makerflag; }
			set { _makerflag = value; }
		}
	}
}
