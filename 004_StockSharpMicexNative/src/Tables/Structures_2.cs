/*
 * Defines mutable row holders for several tables, each a class of private fields behind public
 * get/set properties with no other logic. Reference columns are plain strings that start as null.
 * Numeric, date and enum columns use Nullable, so a column that was never filled stays null rather
 * than reading as zero, DateTime.MinValue or an enum member. An instance is built with its empty
 * constructor and filled one property at a time, in any order, because no property reads or
 * updates another and no setter checks or converts its input. The classes share no state, and when
 * they repeat column names such as Seccode, Firmid or Bankaccid they hold only equal string
 * values, never object references.
 */
namespace StockSharp.Micex.Native.Tables
{
	using System;

	using Ecng.Interop;
	

	/// <summary>
	/// One trade row with 18 fields, every one of them null right after construction. Rows are
	/// independent instances, so two rows with the same Tradeno are kept side by side and nothing
	/// here merges them.
	/// </summary>
	public class AllTrades
	{
		private System.Nullable<long> _tradeno;
		/// <summary>
		/// Tradetime and _microseconds are separate fields, and nothing in this class folds one
		/// into the other. A caller that needs both must read both and combine them itself.
		/// </summary>
		private System.Nullable<System.DateTime> _tradetime;
		private string _secboard;
		private string _seccode;
		/// <summary>
		/// Price, Quantity and Value are stored independently. Setting Price or Quantity does not
		/// recompute Value, so a row can hold a Value that differs from Price * Quantity if that is
		/// what was assigned.
		/// </summary>
		private System.Nullable<decimal> _price;
		private System.Nullable<long> _quantity;
		private System.Nullable<decimal> _value;
		/// <summary>
		/// Arithmetic on these nullable decimals is lifted. Price + Accruedint is null whenever
		/// either side is null, rather than throwing, so a sum over unfilled columns quietly
		/// becomes null.
		/// </summary>
		private System.Nullable<decimal> _accruedint;
		private System.Nullable<decimal> _yield;
		/// <summary>
		/// A nullable enum gives one more state than the enum itself. When unset, Period ==
		/// anyMember is false, and Period.Value throws InvalidOperationException, so callers should
		/// test HasValue first.
		/// </summary>
		private System.Nullable<Periods> _period;
		private string _settlecode;
		/// <summary>
		/// Buysell is null until assigned, so a row read from an unfilled source is neither side;
		/// code that branches on it needs a null case as well.
		/// </summary>
		private System.Nullable<BuySells> _buysell;
		/// <summary>
		/// All the repo fields are independent and may be set in any combination. Nothing links
		/// Repo2value to Repovalue or Reporate, so a row can carry some of them and leave the
		/// others null.
		/// </summary>
		private System.Nullable<decimal> _reporate;
		private System.Nullable<decimal> _repovalue;
		private System.Nullable<decimal> _repo2value;
		/// <summary>
		/// Lifted comparisons on int? return false when the value is null. Repoterm &gt; 0 is false
		/// both for 0 and for an unset Repoterm, so that test alone cannot tell the two apart.
		/// </summary>
		private System.Nullable<int> _repoterm;
		private System.Nullable<int> _microseconds;
		
		/// <summary>
		/// Settledate is a separate nullable DateTime with no relation checked against Tradetime.
		/// It can be earlier, later or null regardless of the trade time.
		/// </summary>
		private System.Nullable<System.DateTime> _settledate;
		
		public AllTrades()
		{
		}
		
		public System.Nullable<long> Tradeno
		{
			get
			{
				return this._tradeno;
			}
			set
			{
				this._tradeno = value;
			}
		}
		
		public System.Nullable<System.DateTime> Tradetime
		{
			get
			{
				return this._tradetime;
			}
			set
			{
				this._tradetime = value;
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
		
		public System.Nullable<decimal> Price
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
		
		public System.Nullable<long> Quantity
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
		
		public System.Nullable<decimal> Value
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
		
		public System.Nullable<decimal> Accruedint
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
		
		public System.Nullable<decimal> Yield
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
		
		public System.Nullable<Periods> Period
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
		
		public System.Nullable<BuySells> Buysell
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
		
		public System.Nullable<decimal> Reporate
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
		
		public System.Nullable<decimal> Repovalue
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
		
		public System.Nullable<decimal> Repo2value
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
		
		public System.Nullable<int> Repoterm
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
		
		public System.Nullable<int> Microseconds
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
		
		public System.Nullable<System.DateTime> Settledate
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
	}
	
	/// <summary>
	/// One row with 25 fields: four strings and the rest nullable decimals, an int? and YesNos?
	/// flags, all null after construction. None of the numeric fields is derived from another, so
	/// the class never computes or rounds anything.
	/// </summary>
	public class Assets
	{
		private string _asset;
		private string _name;
		private string _shortname;
		private string _latname;
		/// <summary>
		/// Rc and Rcrub are two independently set values. Changing one leaves the other as it was,
		/// and no conversion between them happens here.
		/// </summary>
		private System.Nullable<decimal> _rc;
		private System.Nullable<decimal> _rcrub;
		/// <summary>
		/// Decimals is stored as a plain int? and is not applied to any decimal field of this
		/// class. Values such as Rc keep whatever scale they were assigned with.
		/// </summary>
		private System.Nullable<int> _decimals;
		private System.Nullable<decimal> _discount;
		private System.Nullable<decimal> _rtlRub;
		private System.Nullable<decimal> _rthRub;
		private System.Nullable<decimal> _limitEndRub;
		/// <summary>
		/// The rate fields are unrelated in code. No ordering such as Lrate &lt;= Crate &lt;= Hrate
		/// is enforced, and any subset may be null.
		/// </summary>
		private System.Nullable<decimal> _lrate;
		private System.Nullable<decimal> _crate;
		private System.Nullable<decimal> _hrate;
		private System.Nullable<decimal> _lpenrate;
		private System.Nullable<decimal> _hpenrate;
		private System.Nullable<decimal> _repodiscount;
		/// <summary>
		/// DiscountL and DiscountH are kept alongside Discount with no check that one lies between
		/// the others.
		/// </summary>
		private System.Nullable<decimal> _discountL;
		private System.Nullable<decimal> _discountH;
		/// <summary>
		/// Each YesNos? flag has an unset state separate from every YesNos member. When unset,
		/// Collateral == x is false for every x, so a test against a single member treats unset the
		/// same as the other members.
		/// </summary>
		private System.Nullable<YesNos> _collateral;
		private System.Nullable<YesNos> _gfuse;
		private System.Nullable<YesNos> _sfuse;
		private System.Nullable<YesNos> _iscurr;
		/// <summary>
		/// Prevrc is an ordinary field. Assigning Rc does not move the old value into Prevrc.
		/// </summary>
		private System.Nullable<decimal> _prevrc;
		
		private System.Nullable<decimal> _cbrate;
		
		public Assets()
		{
		}
		
		public string Asset
		{
			get
			{
				return this._asset;
			}
			set
			{
				this._asset = value;
			}
		}
		
		public string Name
		{
			get
			{
				return this._name;
			}
			set
			{
				this._name = value;
			}
		}
		
		public string Shortname
		{
			get
			{
				return this._shortname;
			}
			set
			{
				this._shortname = value;
			}
		}
		
		public string Latname
		{
			get
			{
				return this._latname;
			}
			set
			{
				this._latname = value;
			}
		}
		
		public System.Nullable<decimal> Rc
		{
			get
			{
				return this._rc;
			}
			set
			{
				this._rc = value;
			}
		}
		
		public System.Nullable<decimal> Rcrub
		{
			get
			{
				return this._rcrub;
			}
			set
			{
				this._rcrub = value;
			}
		}
		
		public System.Nullable<int> Decimals
		{
			get
			{
				return this._decimals;
			}
			set
			{
				this._decimals = value;
			}
		}
		
		public System.Nullable<decimal> Discount
		{
			get
			{
				return this._discount;
			}
			set
			{
				this._discount = value;
			}
		}
		
		public System.Nullable<decimal> RtlRub
		{
			get
			{
				return this._rtlRub;
			}
			set
			{
				this._rtlRub = value;
			}
		}
		
		public System.Nullable<decimal> RthRub
		{
			get
			{
				return this._rthRub;
			}
			set
			{
				this._rthRub = value;
			}
		}
		
		public System.Nullable<decimal> LimitEndRub
		{
			get
			{
				return this._limitEndRub;
			}
			set
			{
				this._limitEndRub = value;
			}
		}
		
		public System.Nullable<decimal> Lrate
		{
			get
			{
				return this._lrate;
			}
			set
			{
				this._lrate = value;
			}
		}
		
		public System.Nullable<decimal> Crate
		{
			get
			{
				return this._crate;
			}
			set
			{
				this._crate = value;
			}
		}
		
		public System.Nullable<decimal> Hrate
		{
			get
			{
				return this._hrate;
			}
			set
			{
				this._hrate = value;
			}
		}
		
		public System.Nullable<decimal> Lpenrate
		{
			get
			{
				return this._lpenrate;
			}
			set
			{
				this._lpenrate = value;
			}
		}
		
		public System.Nullable<decimal> Hpenrate
		{
			get
			{
				return this._hpenrate;
			}
			set
			{
				this._hpenrate = value;
			}
		}
		
		public System.Nullable<decimal> Repodiscount
		{
			get
			{
				return this._repodiscount;
			}
			set
			{
				this._repodiscount = value;
			}
		}
		
		public System.Nullable<decimal> DiscountL
		{
			get
			{
				return this._discountL;
			}
			set
			{
				this._discountL = value;
			}
		}
		
		public System.Nullable<decimal> DiscountH
		{
			get
			{
				return this._discountH;
			}
			set
			{
				this._discountH = value;
			}
		}
		
		public System.Nullable<YesNos> Collateral
		{
			get
			{
				return this._collateral;
			}
			set
			{
				this._collateral = value;
			}
		}
		
		public System.Nullable<YesNos> Gfuse
		{
			get
			{
				return this._gfuse;
			}
			set
			{
				this._gfuse = value;
			}
		}
		
		public System.Nullable<YesNos> Sfuse
		{
			get
			{
				return this._sfuse;
			}
			set
			{
				this._sfuse = value;
			}
		}
		
		public System.Nullable<YesNos> Iscurr
		{
			get
			{
				return this._iscurr;
			}
			set
			{
				this._iscurr = value;
			}
		}
		
		public System.Nullable<decimal> Prevrc
		{
			get
			{
				return this._prevrc;
			}
			set
			{
				this._prevrc = value;
			}
		}
		
		public System.Nullable<decimal> Cbrate
		{
			get
			{
				return this._cbrate;
			}
			set
			{
				this._cbrate = value;
			}
		}
	}
	
	/// <summary>
	/// One row with 16 fields, a mix of nullable times, amounts and counts plus three free-text
	/// indicator strings. All are null until assigned.
	/// </summary>
	public class Auctstats
	{
		private System.Nullable<Periods> _period;
		private string _secboard;
		private string _seccode;
		/// <summary>
		/// The three nullable times are not ordered by this class. Endtime may come before
		/// Starttime, or Starttime may be set while Endtime stays null, and nothing rejects either
		/// case.
		/// </summary>
		private System.Nullable<System.DateTime> _plannedtime;
		private System.Nullable<System.DateTime> _starttime;
		private System.Nullable<System.DateTime> _endtime;
		private System.Nullable<decimal> _auctprice;
		private System.Nullable<decimal> _value;
		private System.Nullable<long> _volume;
		/// <summary>
		/// Numtrades is an int? while the volume fields are long?. Mixing them in arithmetic widens
		/// to long? and still yields null if either side is null.
		/// </summary>
		private System.Nullable<int> _numtrades;
		/// <summary>
		/// Imbalance is not derived from Marketvolb and Marketvols. It holds only what was
		/// assigned, so it can disagree with their difference.
		/// </summary>
		private System.Nullable<long> _imbalance;
		private System.Nullable<long> _marketvolb;
		private System.Nullable<long> _marketvols;
		/// <summary>
		/// The indicator fields are plain strings kept exactly as assigned, with no parsing or
		/// trimming. Null and the empty string stay distinct values.
		/// </summary>
		private string _dpvalindicatorbuy;
		private string _dpvalindicatorsell;
		
		private string _dporderindicator;
		
		public Auctstats()
		{
		}
		
		public System.Nullable<Periods> Period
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
		
		public System.Nullable<System.DateTime> Plannedtime
		{
			get
			{
				return this._plannedtime;
			}
			set
			{
				this._plannedtime = value;
			}
		}
		
		public System.Nullable<System.DateTime> Starttime
		{
			get
			{
				return this._starttime;
			}
			set
			{
				this._starttime = value;
			}
		}
		
		public System.Nullable<System.DateTime> Endtime
		{
			get
			{
				return this._endtime;
			}
			set
			{
				this._endtime = value;
			}
		}
		
		public System.Nullable<decimal> Auctprice
		{
			get
			{
				return this._auctprice;
			}
			set
			{
				this._auctprice = value;
			}
		}
		
		public System.Nullable<decimal> Value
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
		
		public System.Nullable<long> Volume
		{
			get
			{
				return this._volume;
			}
			set
			{
				this._volume = value;
			}
		}
		
		public System.Nullable<int> Numtrades
		{
			get
			{
				return this._numtrades;
			}
			set
			{
				this._numtrades = value;
			}
		}
		
		public System.Nullable<long> Imbalance
		{
			get
			{
				return this._imbalance;
			}
			set
			{
				this._imbalance = value;
			}
		}
		
		public System.Nullable<long> Marketvolb
		{
			get
			{
				return this._marketvolb;
			}
			set
			{
				this._marketvolb = value;
			}
		}
		
		public System.Nullable<long> Marketvols
		{
			get
			{
				return this._marketvols;
			}
			set
			{
				this._marketvols = value;
			}
		}
		
		public string Dpvalindicatorbuy
		{
			get
			{
				return this._dpvalindicatorbuy;
			}
			set
			{
				this._dpvalindicatorbuy = value;
			}
		}
		
		public string Dpvalindicatorsell
		{
			get
			{
				return this._dpvalindicatorsell;
			}
			set
			{
				this._dpvalindicatorsell = value;
			}
		}
		
		public string Dporderindicator
		{
			get
			{
				return this._dporderindicator;
			}
			set
			{
				this._dporderindicator = value;
			}
		}
	}
	
	/// <summary>
	/// Three string fields only, each null until set, with no validation of length or content.
	/// </summary>
	public class Bank
	{
		private string _bankid;
		private string _shortname;
		
		private string _bankname;
		
		public Bank()
		{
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
		
		public string Shortname
		{
			get
			{
				return this._shortname;
			}
			set
			{
				this._shortname = value;
			}
		}
		
		public string Bankname
		{
			get
			{
				return this._bankname;
			}
			set
			{
				this._bankname = value;
			}
		}
	}
	
	/// <summary>
	/// One row with 15 fields. It mixes strings with YesNos?, Statuses? and BankAccTypes? values,
	/// all null after construction.
	/// </summary>
	public class Bankacc
	{
		private string _bankaccid;
		private string _firmid;
		private string _description;
		private System.Nullable<YesNos> _defaulter;
		/// <summary>
		/// Status is a nullable Statuses. An unset status compares unequal to every member, so
		/// filtering by a member drops unset rows too.
		/// </summary>
		private System.Nullable<Statuses> _status;
		private System.Nullable<YesNos> _fullcoveredbuy;
		/// <summary>
		/// Clearingfirmid and Clearingbankaccid are plain strings. Any link to another Bankacc row
		/// exists only by equal text, and nothing checks that such a row exists.
		/// </summary>
		private string _clearingfirmid;
		private string _clearingbankaccid;
		private string _details;
		private string _subdetails;
		/// <summary>
		/// Bankacctype is null until assigned, and no rule here ties its value to the other fields
		/// of the row.
		/// </summary>
		private System.Nullable<BankAccTypes> _bankacctype;
		private string _realaccount;
		private System.Nullable<YesNos> _earlysettle;
		private System.Nullable<YesNos> _tradingclosed;
		
		private string _clientcode;
		
		public Bankacc()
		{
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
		
		public string Description
		{
			get
			{
				return this._description;
			}
			set
			{
				this._description = value;
			}
		}
		
		public System.Nullable<YesNos> Defaulter
		{
			get
			{
				return this._defaulter;
			}
			set
			{
				this._defaulter = value;
			}
		}
		
		public System.Nullable<Statuses> Status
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
		
		public System.Nullable<YesNos> Fullcoveredbuy
		{
			get
			{
				return this._fullcoveredbuy;
			}
			set
			{
				this._fullcoveredbuy = value;
			}
		}
		
		public string Clearingfirmid
		{
			get
			{
				return this._clearingfirmid;
			}
			set
			{
				this._clearingfirmid = value;
			}
		}
		
		public string Clearingbankaccid
		{
			get
			{
				return this._clearingbankaccid;
			}
			set
			{
				this._clearingbankaccid = value;
			}
		}
		
		public string Details
		{
			get
			{
				return this._details;
			}
			set
			{
				this._details = value;
			}
		}
		
		public string Subdetails
		{
			get
			{
				return this._subdetails;
			}
			set
			{
				this._subdetails = value;
			}
		}
		
		public System.Nullable<BankAccTypes> Bankacctype
		{
			get
			{
				return this._bankacctype;
			}
			set
			{
				this._bankacctype = value;
			}
		}
		
		public string Realaccount
		{
			get
			{
				return this._realaccount;
			}
			set
			{
				this._realaccount = value;
			}
		}
		
		public System.Nullable<YesNos> Earlysettle
		{
			get
			{
				return this._earlysettle;
			}
			set
			{
				this._earlysettle = value;
			}
		}
		
		public System.Nullable<YesNos> Tradingclosed
		{
			get
			{
				return this._tradingclosed;
			}
			set
			{
				this._tradingclosed = value;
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
	}
	
	/// <summary>
	/// Seven string columns, several of which have the same names as columns in Bank and Bankacc.
	/// The class holds no reference to those rows, so matching them means comparing the strings.
	/// </summary>
	public class Bankuse
	{
		private string _bankaccid;
		private string _firmid;
		/// <summary>
		/// Bankid is a plain string, and no check is made that it matches any Bank.Bankid.
		/// </summary>
		private string _bankid;
		private string _realaccount;
		private string _description;
		/// <summary>
		/// Currcode is stored as given. Boards carries a column with the same name, and the two are
		/// related only by value.
		/// </summary>
		private string _currcode;
		
		private string _nccrealaccount;
		
		public Bankuse()
		{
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
		
		public string Realaccount
		{
			get
			{
				return this._realaccount;
			}
			set
			{
				this._realaccount = value;
			}
		}
		
		public string Description
		{
			get
			{
				return this._description;
			}
			set
			{
				this._description = value;
			}
		}
		
		public string Currcode
		{
			get
			{
				return this._currcode;
			}
			set
			{
				this._currcode = value;
			}
		}
		
		public string Nccrealaccount
		{
			get
			{
				return this._nccrealaccount;
			}
			set
			{
				this._nccrealaccount = value;
			}
		}
	}
	
	/// <summary>
	/// One message row with an Urgencys? level and three strings, all null until set.
	/// </summary>
	public class Bcmessages
	{
		private System.Nullable<Urgencys> _urgency;
		private string _fromuser;
		/// <summary>
		/// Msgtime is a string, not a DateTime, and is never parsed here. Sorting rows by it is
		/// ordinal or culture string ordering, which follows date order only if the text format
		/// does.
		/// </summary>
		private string _msgtime;
		
		private string _msgtext;
		
		public Bcmessages()
		{
		}
		
		public System.Nullable<Urgencys> Urgency
		{
			get
			{
				return this._urgency;
			}
			set
			{
				this._urgency = value;
			}
		}
		
		public string Fromuser
		{
			get
			{
				return this._fromuser;
			}
			set
			{
				this._fromuser = value;
			}
		}
		
		public string Msgtime
		{
			get
			{
				return this._msgtime;
			}
			set
			{
				this._msgtime = value;
			}
		}
		
		public string Msgtext
		{
			get
			{
				return this._msgtext;
			}
			set
			{
				this._msgtext = value;
			}
		}
	}
	
	/// <summary>
	/// One row with six fields: five strings and a Statuses? value, each null until assigned.
	/// </summary>
	public class Boards
	{
		private string _boardid;
		private string _boardname;
		/// <summary>
		/// Status here has the same Statuses? type as Bankacc.Status, but the two are separate
		/// fields on separate classes.
		/// </summary>
		private System.Nullable<Statuses> _status;
		private string _currcode;
		private string _marketid;
		
		private string _latname;
		
		public Boards()
		{
		}
		
		public string Boardid
		{
			get
			{
				return this._boardid;
			}
			set
			{
				this._boardid = value;
			}
		}
		
		public string Boardname
		{
			get
			{
				return this._boardname;
			}
			set
			{
				this._boardname = value;
			}
		}
		
		public System.Nullable<Statuses> Status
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
		
		public string Currcode
		{
			get
			{
				return this._currcode;
			}
			set
			{
				this._currcode = value;
			}
		}
		
		public string Marketid
		{
			get
			{
				return this._marketid;
			}
			set
			{
				this._marketid = value;
			}
		}
		
		public string Latname
		{
			get
			{
				return this._latname;
			}
			set
			{
				this._latname = value;
			}
		}
	}
	
	/// <summary>
	/// One row with 13 fields holding string keys, a settle date, long? quantities and decimal?
	/// amounts. All are null after construction.
	/// </summary>
	public class CcpHold
	{
		private string _firmid;
		private string _account;
		private string _bankaccid;
		private string _depaccid;
		private string _seccode;
		private System.Nullable<System.DateTime> _settledate;
		/// <summary>
		/// Qty, Qtybuy and Qtysell are set independently, and Qty is not computed from the other
		/// two. Qtybuy - Qtysell is null if either is null, for example 5 - null gives null.
		/// </summary>
		private System.Nullable<long> _qty;
		private System.Nullable<long> _qtybuy;
		private System.Nullable<long> _qtysell;
		/// <summary>
		/// Netto, Debit and Credit are likewise unrelated by code. Netto is not recalculated as
		/// Credit - Debit or Debit - Credit when either changes.
		/// </summary>
		private System.Nullable<decimal> _netto;
		private System.Nullable<decimal> _debit;
		private System.Nullable<decimal> _credit;
		
		/// <summary>
		/// Plannedcovered is a long? with no bound relative to Qty. It may exceed Qty, be negative
		/// or stay null, since the setter only stores the value.
		/// </summary>
		private System.Nullable<long> _plannedcovered;
		
		public CcpHold()
		{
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
		
		public string Depaccid
		{
			get
			{
				return this._depaccid;
			}
			set
			{
				this._depaccid = value;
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
		
		public System.Nullable<System.DateTime> Settledate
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
		
		public System.Nullable<long> Qty
		{
			get
			{
				return this._qty;
			}
			set
			{
				this._qty = value;
			}
		}
		
		public System.Nullable<long> Qtybuy
		{
			get
			{
				return this._qtybuy;
			}
			set
			{
				this._qtybuy = value;
			}
		}
		
		public System.Nullable<long> Qtysell
		{
			get
			{
				return this._qtysell;
			}
			set
			{
				this._qtysell = value;
			}
		}
		
		public System.Nullable<decimal> Netto
		{
			get
			{
				return this._netto;
			}
			set
			{
				this._netto = value;
			}
		}
		
		public System.Nullable<decimal> Debit
		{
			get
			{
				return this._debit;
			}
			set
			{
				this._debit = value;
			}
		}
		
		public System.Nullable<decimal> Credit
		{
			get
			{
				return this._credit;
			}
			set
			{
				this._credit = value;
			}
		}
		
		public System.Nullable<long> Plannedcovered
		{
			get
			{
				return this._plannedcovered;
			}
			set
			{
				this._plannedcovered = value;
			}
		}
	}
}
