/*
 * Holds one negotiated-deal record as a flat, mutable set of columns, each a private field behind
 * a property whose getter returns the field and whose setter stores the given value with no check,
 * conversion or side effect. Numeric, date and enum columns use nullable types, so a column that
 * was never assigned reads as null rather than as zero, DateTime.MinValue or the first enum
 * member. Text columns are plain strings and also start as null. No member reads another, so
 * properties can be filled in any order and no rule between columns, such as between quantities or
 * between a date and a time, is enforced. There is no locking, so threads writing one instance at
 * the same time need their own synchronization.
 */
namespace StockSharp.Micex.Native.Tables
{
	using System;

	/// <summary>
 	/// OneNegDeal.
 	/// </summary>
 	public class Onenegdeal
 	{
		/// <summary>
		/// Stays null until assigned, so HasValue tells an absent number from a real zero: after
		/// Dealno = 0, HasValue is true and Value is 0, while on a new instance HasValue is false.
		/// </summary>
		private long? _dealno;
		private DateTime? _dealtime;
		/// <summary>
		/// A nullable enum where null means unassigned; the setter also accepts any value of the
		/// underlying numeric type cast to the enum, including ones matching no named member,
		/// because nothing here validates it.
		/// </summary>
		private OrderStatuses? _status;
		private BuySells? _buysell;
		/// <summary>
		/// Reference-typed text fields start as null, not as an empty string, so code reading them
		/// has to handle null.
		/// </summary>
		private string _brokerref;
		private string _userid;
		private string _firmid;
		private string _cpfirmid;
		private string _account;
		private string _secboard;
		private string _seccode;
		/// <summary>
		/// Decimals are kept exactly as given; this class applies no rounding, scaling or sign
		/// check, so a price of 101.255 stays 101.255.
		/// </summary>
		private decimal? _price;
		/// <summary>
		/// Quantity, Balance and Originquantity are independent slots: setting Quantity to 100
		/// leaves Balance as it was (null on a new instance), so any remaining or original amount
		/// has to be kept consistent by the code that fills them.
		/// </summary>
		private long? _quantity;
		private string _matchref;
		private decimal? _yield;
		/// <summary>
		/// A separate slot from Price; assigning one never touches the other.
		/// </summary>
		private decimal? _price2;
		private string _settlecode;
		private decimal? _value;
		private decimal? _accruedint;
		private long? _quoteno;
		private string _extref;
		private decimal? _reporate;
		private decimal? _refundrate;
		private string _repoentry;
		private decimal? _repovalue;
		private decimal? _repo2value;
		/// <summary>
		/// Declared int? rather than long?, so it cannot hold values above int.MaxValue
		/// (2,147,483,647); a caller narrowing a wider number must check the range first or the
		/// cast will truncate or throw.
		/// </summary>
		private int? _repoterm;
		private decimal? _startdiscount;
		private decimal? _lowerdiscount;
		private decimal? _upperdiscount;
		private YesNos? _blocksecurities;
		private Periods? _period;
		private string _clientcode;
		private DateTime? _updatetime;
		private long? _balance;
		private decimal? _originrepovalue;
		private long? _originquantity;
		private decimal? _origindiscount;
		/// <summary>
		/// Entrydate, Activationdate and Activationtime are three separate DateTime? values;
		/// nothing here combines the date part of one with the time part of another, so each keeps
		/// whatever full DateTime it was given.
		/// </summary>
		private DateTime? _entrydate;
		private DateTime? _activationdate;
		private DateTime? _activationtime;
		private decimal? _originvalue;
		private string _negdealentry;
		private string _bankaccid;
		private DateTime? _settledate;
		private string _currencyid;
		private string _bankid;
		private string _lseccode;
		private decimal? _baseprice;
		private string _systemref;
		
		/// <summary>
		/// The setter overwrites unconditionally, including with null, which clears a previously
		/// stored value; the same holds for every property in this class.
		/// </summary>
		public long? Dealno
		{
			get
			{
				return this._dealno;
			}
			set
			{
				this._dealno = value;
			}
		}
		
		public DateTime? Dealtime
		{
			get
			{
				return this._dealtime;
			}
			set
			{
				this._dealtime = value;
			}
		}
		
		public OrderStatuses? Status
		{
			get
			{
				return this._status;
			}
			set
			{
				this._status = value;
			}
		}
		
		public BuySells? Buysell
		{
			get
			{
				return this._buysell;
			}
			set
			{
				this._buysell = value;
			}
		}
		
		/// <summary>
		/// The getter returns the stored string itself, so two reads give the same instance;
		/// strings are immutable, so holding on to it cannot change this object.
		/// </summary>
		public string Brokerref
		{
			get
			{
				return this._brokerref;
			}
			set
			{
				this._brokerref = value;
			}
		}
		
		public string Userid
		{
			get
			{
				return this._userid;
			}
			set
			{
				this._userid = value;
			}
		}
		
		public string Firmid
		{
			get
			{
				return this._firmid;
			}
			set
			{
				this._firmid = value;
			}
		}
		
		public string Cpfirmid
		{
			get
			{
				return this._cpfirmid;
			}
			set
			{
				this._cpfirmid = value;
			}
		}
		
		public string Account
		{
			get
			{
				return this._account;
			}
			set
			{
				this._account = value;
			}
		}
		
		public string Secboard
		{
			get
			{
				return this._secboard;
			}
			set
			{
				this._secboard = value;
			}
		}
		
		public string Seccode
		{
			get
			{
				return this._seccode;
			}
			set
			{
				this._seccode = value;
			}
		}
		
		public decimal? Price
		{
			get
			{
				return this._price;
			}
			set
			{
				this._price = value;
			}
		}
		
		public long? Quantity
		{
			get
			{
				return this._quantity;
			}
			set
			{
				this._quantity = value;
			}
		}
		
		public string Matchref
		{
			get
			{
				return this._matchref;
			}
			set
			{
				this._matchref = value;
			}
		}
		
		public decimal? Yield
		{
			get
			{
				return this._yield;
			}
			set
			{
				this._yield = value;
			}
		}
		
		public decimal? Price2
		{
			get
			{
				return this._price2;
			}
			set
			{
				this._price2 = value;
			}
		}
		
		public string Settlecode
		{
			get
			{
				return this._settlecode;
			}
			set
			{
				this._settlecode = value;
			}
		}
		
		public decimal? Value
		{
			get
			{
				return this._value;
			}
			set
			{
				this._value = value;
			}
		}
		
		public decimal? Accruedint
		{
			get
			{
				return this._accruedint;
			}
			set
			{
				this._accruedint = value;
			}
		}
		
		public long? Quoteno
		{
			get
			{
				return this._quoteno;
			}
			set
			{
				this._quoteno = value;
			}
		}
		
		public string Extref
		{
			get
			{
				return this._extref;
			}
			set
			{
				this._extref = value;
			}
		}
		
		public decimal? Reporate
		{
			get
			{
				return this._reporate;
			}
			set
			{
				this._reporate = value;
			}
		}
		
		public decimal? Refundrate
		{
			get
			{
				return this._refundrate;
			}
			set
			{
				this._refundrate = value;
			}
		}
		
		public string Repoentry
		{
			get
			{
				return this._repoentry;
			}
			set
			{
				this._repoentry = value;
			}
		}
		
		public decimal? Repovalue
		{
			get
			{
				return this._repovalue;
			}
			set
			{
				this._repovalue = value;
			}
		}
		
		public decimal? Repo2value
		{
			get
			{
				return this._repo2value;
			}
			set
			{
				this._repo2value = value;
			}
		}
		
		public int? Repoterm
		{
			get
			{
				return this._repoterm;
			}
			set
			{
				this._repoterm = value;
			}
		}
		
		public decimal? Startdiscount
		{
			get
			{
				return this._startdiscount;
			}
			set
			{
				this._startdiscount = value;
			}
		}
		
		public decimal? Lowerdiscount
		{
			get
			{
				return this._lowerdiscount;
			}
			set
			{
				this._lowerdiscount = value;
			}
		}
		
		public decimal? Upperdiscount
		{
			get
			{
				return this._upperdiscount;
			}
			set
			{
				this._upperdiscount = value;
			}
		}
		
		public YesNos? Blocksecurities
		{
			get
			{
				return this._blocksecurities;
			}
			set
			{
				this._blocksecurities = value;
			}
		}
		
		public Periods? Period
		{
			get
			{
				return this._period;
			}
			set
			{
				this._period = value;
			}
		}
		
		public string Clientcode
		{
			get
			{
				return this._clientcode;
			}
			set
			{
				this._clientcode = value;
			}
		}
		
		public DateTime? Updatetime
		{
			get
			{
				return this._updatetime;
			}
			set
			{
				this._updatetime = value;
			}
		}
		
		public long? Balance
		{
			get
			{
				return this._balance;
			}
			set
			{
				this._balance = value;
			}
		}
		
		public decimal? Originrepovalue
		{
			get
			{
				return this._originrepovalue;
			}
			set
			{
				this._originrepovalue = value;
			}
		}
		
		public long? Originquantity
		{
			get
			{
				return this._originquantity;
			}
			set
			{
				this._originquantity = value;
			}
		}
		
		public decimal? Origindiscount
		{
			get
			{
				return this._origindiscount;
			}
			set
			{
				this._origindiscount = value;
			}
		}
		
		public DateTime? Entrydate
		{
			get
			{
				return this._entrydate;
			}
			set
			{
				this._entrydate = value;
			}
		}
		
		public DateTime? Activationdate
		{
			get
			{
				return this._activationdate;
			}
			set
			{
				this._activationdate = value;
			}
		}
		
		public DateTime? Activationtime
		{
			get
			{
				return this._activationtime;
			}
			set
			{
				this._activationtime = value;
			}
		}
		
		public decimal? Originvalue
		{
			get
			{
				return this._originvalue;
			}
			set
			{
				this._originvalue = value;
			}
		}
		
		public string Negdealentry
		{
			get
			{
				return this._negdealentry;
			}
			set
			{
				this._negdealentry = value;
			}
		}
		
		public string Bankaccid
		{
			get
			{
				return this._bankaccid;
			}
			set
			{
				this._bankaccid = value;
			}
		}
		
		public DateTime? Settledate
		{
			get
			{
				return this._settledate;
			}
			set
			{
				this._settledate = value;
			}
		}
		
		public string Currencyid
		{
			get
			{
				return this._currencyid;
			}
			set
			{
				this._currencyid = value;
			}
		}
		
		public string Bankid
		{
			get
			{
				return this._bankid;
			}
			set
			{
				this._bankid = value;
			}
		}
		
		public string Lseccode
		{
			get
			{
				return this._lseccode;
			}
			set
			{
				this._lseccode = value;
			}
		}
		
		public decimal? Baseprice
		{
			get
			{
				return this._baseprice;
			}
			set
			{
				this._baseprice = value;
			}
		}
		
		public string Systemref
		{
			get
			{
				return this._systemref;
			}
			set
			{
				this._systemref = value;
			}
		}
 	}
 }
