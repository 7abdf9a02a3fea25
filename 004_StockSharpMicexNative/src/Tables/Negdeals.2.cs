/*
 * Holds one deal record as fifty private fields, each behind a property whose getter returns the
 * field and whose setter overwrites it. There is no validation, no defaulting and no cross-field
 * check. Strings start null and every number, date and enum is nullable, so an object can stand
 * for a partly filled row and callers can tell an unset field from a zero. Pairs such as Price and
 * Price2, Repovalue and Repo2value, or Quantity and Originquantity are stored independently, and
 * nothing here keeps them consistent.
 */
using System;
namespace StockSharp.Micex.Native.Tables
{
	public class Negdeals
	{
		private long? _dealno;
		private System.DateTime? _dealtime;
		/// <summary>
		/// Status here uses OrderStatuses?, while Markets, Instruments and Instrs use Statuses?.
		/// Values from the two enums cannot be assigned to each other without a cast.
		/// </summary>
		private OrderStatuses? _status;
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
		private string _matchref;
		private decimal? _yield;
		/// <summary>
		/// Price and Price2 are separate fields, so setting one never changes the other. A null
		/// Price2 alongside a set Price is an allowed state for this class.
		/// </summary>
		private decimal? _price2;
		private string _settlecode;
		/// <summary>
		/// The field is named _value so that the Value setter, where value is the implicit
		/// parameter, can write this._value = value with no ambiguity between the two names.
		/// </summary>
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
		/// Repoterm is int? rather than long?, so it holds at most 2,147,483,647. A larger long
		/// needs an explicit cast, which wraps in an unchecked context or throws OverflowException
		/// in a checked one.
		/// </summary>
		private int? _repoterm;
		/// <summary>
		/// Each of the three discounts is set on its own, and no ordering between them is checked
		/// here. Any combination, such as 0.3, 0.5 and 0.1, is stored as given.
		/// </summary>
		private decimal? _startdiscount;
		private decimal? _lowerdiscount;
		private decimal? _upperdiscount;
		private YesNos? _blocksecurities;
		private Periods? _period;
		private string _clientcode;
		private System.DateTime? _updatetime;
		/// <summary>
		/// Balance and Originquantity are unrelated in this code. For example, Originquantity 100
		/// with Balance 40 is stored as is, and neither one updates when Quantity changes.
		/// </summary>
		private long? _balance;
		private decimal? _originrepovalue;
		private long? _originquantity;
		private decimal? _origindiscount;
		/// <summary>
		/// Entrydate, Activationdate and Activationtime are three separate DateTime? values.
		/// Combining the date from one with the time of day from another, as in
		/// Activationdate.Value.Date + Activationtime.Value.TimeOfDay, is left to callers, and that
		/// expression throws if either value is unset.
		/// </summary>
		private System.DateTime? _entrydate;
		private System.DateTime? _activationdate;
		private System.DateTime? _activationtime;
		private decimal? _originvalue;
		private string _negdealentry;
		private string _bankaccid;
		private System.DateTime? _settledate;
		/// <summary>
		/// Currencyid, Bankid, Bankaccid and Systemref are plain strings stored verbatim, with case
		/// and surrounding spaces kept. Any comparison of these values has to allow for that.
		/// </summary>
		private string _currencyid;
		private string _bankid;
		private string _systemref;
		/// <summary>
		/// Lseccode is a separate string from Seccode, so setting one leaves the other untouched.
		/// </summary>
		private string _lseccode;
		private decimal? _baseprice;
		/// <summary>
		/// The constructor is empty, so an object initializer or later setters must fill every
		/// needed field. Until then, each nullable property reports HasValue false.
		/// </summary>
		public Negdeals()
		{
		}
		/// <summary>
		/// The @ prefix lets an identifier match a C# keyword. Dealno and the other property names
		/// here are not keywords, so the prefix changes nothing.
		/// </summary>
		public System.Nullable<long> @Dealno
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
		public System.Nullable<System.DateTime> @Dealtime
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
		public System.Nullable<OrderStatuses> @Status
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
		public System.Nullable<BuySells> @Buysell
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
		public string @Brokerref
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
		public string @Userid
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
		public string @Firmid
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
		public string @Cpfirmid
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
		public string @Account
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
		public string @Secboard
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
		public string @Seccode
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
		public System.Nullable<decimal> @Price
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
		public System.Nullable<long> @Quantity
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
		public string @Matchref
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
		public System.Nullable<decimal> @Yield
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
		public System.Nullable<decimal> @Price2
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
		public string @Settlecode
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
		public System.Nullable<decimal> @Value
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
		public System.Nullable<decimal> @Accruedint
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
		public System.Nullable<long> @Quoteno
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
		public string @Extref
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
		public System.Nullable<decimal> @Reporate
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
		public System.Nullable<decimal> @Refundrate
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
		public string @Repoentry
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
		public System.Nullable<decimal> @Repovalue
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
		public System.Nullable<decimal> @Repo2value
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
		public System.Nullable<int> @Repoterm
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
		public System.Nullable<decimal> @Startdiscount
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
		public System.Nullable<decimal> @Lowerdiscount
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
		public System.Nullable<decimal> @Upperdiscount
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
		public System.Nullable<YesNos> @Blocksecurities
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
		public System.Nullable<Periods> @Period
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
		public string @Clientcode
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
		public System.Nullable<System.DateTime> @Updatetime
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
		public System.Nullable<long> @Balance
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
		public System.Nullable<decimal> @Originrepovalue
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
		public System.Nullable<long> @Originquantity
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
		public System.Nullable<decimal> @Origindiscount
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
		public System.Nullable<System.DateTime> @Entrydate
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
		public System.Nullable<System.DateTime> @Activationdate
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
		public System.Nullable<System.DateTime> @Activationtime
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
		public System.Nullable<decimal> @Originvalue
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
		public string @Negdealentry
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
		public string @Bankaccid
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
		public System.Nullable<System.DateTime> @Settledate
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
		public string @Currencyid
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
		public string @Bankid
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
		public string @Systemref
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
		public string @Lseccode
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
		public System.Nullable<decimal> @Baseprice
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
	}
}
