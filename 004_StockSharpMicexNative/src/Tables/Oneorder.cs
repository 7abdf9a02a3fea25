/*
 * Holds one order record as a flat, mutable set of columns, each a private field behind a property
 * that only reads or writes that field. Nullable value types let a never-assigned column read as
 * null, distinct from zero or a default enum member, and text columns start as null. Update time
 * and two microsecond counts sit in separate fields that no member joins, and linked order numbers
 * are plain numbers with nothing resolved from them. Since no member reads another, properties can
 * be assigned in any order, and relations between columns are left to the code that fills them.
 */
namespace StockSharp.Micex.Native.Tables
{
	using System;

	/// <summary>
 	/// Oneorder.
 	/// </summary>
 	public class Oneorder
 	{
		/// <summary>
		/// Null until assigned; HasValue separates "not reported" from an order number of 0.
		/// </summary>
		private long? _orderno;
		private DateTime? _ordertime;
		private OrderStatuses? _status;
		/// <summary>
		/// Nullable enums accept null as "unassigned" and, with a cast, any numeric value even if
		/// it matches no named member, because the setter does no validation.
		/// </summary>
		private MktLimits? _mktlimit;
		private BuySells? _buysell;
		private SplitFlags? _splitflag;
		private ImmCancels? _immcancel;
		/// <summary>
		/// Reference-typed text starts as null rather than an empty string, so readers must handle
		/// null.
		/// </summary>
		private string _brokerref;
		private string _userid;
		private string _firmid;
		private string _account;
		private string _secboard;
		private string _seccode;
		private decimal? _price;
		/// <summary>
		/// Quantity, Hidden and Balance are stored independently: with Quantity = 100 and Balance =
		/// 40 both are kept as given, and nothing here derives the 60 difference or checks that
		/// Hidden fits within Quantity.
		/// </summary>
		private long? _quantity;
		private long? _hidden;
		private long? _balance;
		private decimal? _value;
		private decimal? _accruedint;
		private PriceEntryTypes? _entrytype;
		private decimal? _yield;
		private Periods? _period;
		private decimal? _price2;
		private string _extref;
		private string _settlecode;
		private DateTime? _activationtime;
		private string _clientcode;
		private YesNos? _marketmaker;
		/// <summary>
		/// Updatetime and the two int microsecond fields are stored separately and never merged
		/// here; a caller folding a microsecond count into a DateTime should note that 1
		/// microsecond is 10 ticks, so 250 becomes AddTicks(2500).
		/// </summary>
		private DateTime? _updatetime;
		private int? _updateMicroseconds;
		private int? _microseconds;
		private string _repoflag;
		/// <summary>
		/// Declared int?, so values above int.MaxValue (2,147,483,647) cannot be stored; a caller
		/// narrowing a wider number has to check the range first.
		/// </summary>
		private int? _repoterm;
		/// <summary>
		/// Repovalue, Repovaluebalance and Repo2value are separate decimals; setting one leaves the
		/// others unchanged, and no relation among them is computed.
		/// </summary>
		private decimal? _repovalue;
		private decimal? _repovaluebalance;
		private decimal? _repo2value;
		private string _bankaccid;
		private decimal? _startdiscount;
		private ValueEntryTypes? _valueentrytype;
		private OrderActivationTypes? _activationtype;
		private DateTime? _settledate;
		private string _currencyid;
		private string _bankid;
		/// <summary>
		/// Holds only a number; no order object is looked up or kept in step with it, and null
		/// means none was assigned.
		/// </summary>
		private long? _linkedorder;
		private YesNos? _staborder;
		private string _upduserid;
		private long? _intorderno;
		
		/// <summary>
		/// The setter overwrites unconditionally, including with null, which clears an earlier
		/// value; every property in this class behaves the same way.
		/// </summary>
		public long? Orderno
		{
			get
			{
				return this._orderno;
			}
			set
			{
				this._orderno = value;
			}
		}
		
		public DateTime? Ordertime
		{
			get
			{
				return this._ordertime;
			}
			set
			{
				this._ordertime = value;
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
		
		public MktLimits? Mktlimit
		{
			get
			{
				return this._mktlimit;
			}
			set
			{
				this._mktlimit = value;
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
		
		public SplitFlags? Splitflag
		{
			get
			{
				return this._splitflag;
			}
			set
			{
				this._splitflag = value;
			}
		}
		
		public ImmCancels? Immcancel
		{
			get
			{
				return this._immcancel;
			}
			set
			{
				this._immcancel = value;
			}
		}
		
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
		
		public long? Hidden
		{
			get
			{
				return this._hidden;
			}
			set
			{
				this._hidden = value;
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
		
		public PriceEntryTypes? Entrytype
		{
			get
			{
				return this._entrytype;
			}
			set
			{
				this._entrytype = value;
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
		
		public YesNos? Marketmaker
		{
			get
			{
				return this._marketmaker;
			}
			set
			{
				this._marketmaker = value;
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
		
		public int? UpdateMicroseconds
		{
			get
			{
				return this._updateMicroseconds;
			}
			set
			{
				this._updateMicroseconds = value;
			}
		}
		
		public int? Microseconds
		{
			get
			{
				return this._microseconds;
			}
			set
			{
				this._microseconds = value;
			}
		}
		
		public string Repoflag
		{
			get
			{
				return this._repoflag;
			}
			set
			{
				this._repoflag = value;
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
		
		public decimal? Repovaluebalance
		{
			get
			{
				return this._repovaluebalance;
			}
			set
			{
				this._repovaluebalance = value;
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
		
		public ValueEntryTypes? Valueentrytype
		{
			get
			{
				return this._valueentrytype;
			}
			set
			{
				this._valueentrytype = value;
			}
		}
		
		public OrderActivationTypes? Activationtype
		{
			get
			{
				return this._activationtype;
			}
			set
			{
				this._activationtype = value;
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
		
		public long? Linkedorder
		{
			get
			{
				return this._linkedorder;
			}
			set
			{
				this._linkedorder = value;
			}
		}
		
		public YesNos? Staborder
		{
			get
			{
				return this._staborder;
			}
			set
			{
				this._staborder = value;
			}
		}
		
		public string Upduserid
		{
			get
			{
				return this._upduserid;
			}
			set
			{
				this._upduserid = value;
			}
		}
		
		public long? Intorderno
		{
			get
			{
				return this._intorderno;
			}
			set
			{
				this._intorderno = value;
			}
		}
 	}
 }
