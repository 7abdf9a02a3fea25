/*
 * Holds one row of order data as a flat set of nullable fields, each behind a property whose
 * getter returns the field and whose setter stores the value as given. Nothing is computed,
 * validated or cross-checked between fields, so any combination of values, including all nulls,
 * can be stored. Value-type columns are wrapped in Nullable so that a missing value stays distinct
 * from zero, and strings use null the same way. The enum-typed fields share their types with the
 * other table classes here, so their values can be compared across classes directly.
 */
#region Using Directives
using System;
using System.Security;
using Ecng.Common;
using Ecng.Interop;
using Ecng.Collections;
#endregion

namespace StockSharp.Micex.Native.Tables {
    /// <summary>
    /// A mutable property bag with no constructor arguments: callers fill it one property at a
    /// time, and this class treats a half-filled instance as a valid state.
    /// </summary>
    public class Orders {
        /// <summary>
        /// Backing fields, one for each property below and in the same order; adding a column means
        /// adding both the field and its property.
        /// </summary>
        private long? _orderno;
        /// <summary>
        /// Ordertime holds a DateTime only; this class never folds the separate _microseconds field
        /// into it.
        /// </summary>
        private DateTime? _ordertime;
        private OrderStatuses? _status;
        private MktLimits? _mktlimit;
        private BuySells? _buysell;
        private SplitFlags? _splitflag;
        private ImmCancels? _immcancel;
        /// <summary>
        /// Identifier columns are kept as raw strings and returned exactly as assigned, with no
        /// trimming, case change or length limit.
        /// </summary>
        private string _brokerref;
        private string _userid;
        private string _firmid;
        private string _account;
        private string _secboard;
        private string _seccode;
        /// <summary>
        /// Price and Price2 are decimal? so their digits are kept exactly; no rounding or tick
        /// alignment is applied when they are set.
        /// </summary>
        private decimal? _price;
        /// <summary>
        /// Quantity, Hidden and Balance are independent long? values, and this class enforces no
        /// relation between them, such as Balance not exceeding Quantity.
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
        /// Updatetime and _updateMicroseconds are stored separately, and neither setter touches the
        /// other, so a caller that wants both must read both properties.
        /// </summary>
        private DateTime? _updatetime;
        private int? _updateMicroseconds;
        private int? _microseconds;
        /// <summary>
        /// Repoflag is a plain string rather than an enum like the other flag fields, so any text
        /// is accepted.
        /// </summary>
        private string _repoflag;
        private int? _repoterm;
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
        /// Linkedorder and Intorderno are bare long? numbers; nothing here checks that they refer
        /// to an existing Orders instance.
        /// </summary>
        private long? _linkedorder;
        private YesNos? _staborder;
        private long? _intorderno;
        private string _upduserid;
        /// <summary>
        /// Leaves every field null; there are no required values and no default other than null.
        /// </summary>
        public Orders() {
        }
        /// <summary>
        /// Like every property in this class, this is a pure pass-through: the setter makes no null
        /// or range check, and assigning null clears a value set earlier.
        /// </summary>
        public long? Orderno {
            get {
                return _orderno;
            }
            set {
                _orderno = value;
            }
        }
        public DateTime? Ordertime {
            get {
                return _ordertime;
            }
            set {
                _ordertime = value;
            }
        }
        public OrderStatuses? Status {
            get {
                return _status;
            }
            set {
                _status = value;
            }
        }
        public MktLimits? Mktlimit {
            get {
                return _mktlimit;
            }
            set {
                _mktlimit = value;
            }
        }
        public BuySells? Buysell {
            get {
                return _buysell;
            }
            set {
                _buysell = value;
            }
        }
        public SplitFlags? Splitflag {
            get {
                return _splitflag;
            }
            set {
                _splitflag = value;
            }
        }
        public ImmCancels? Immcancel {
            get {
                return _immcancel;
            }
            set {
                _immcancel = value;
            }
        }
        public string Brokerref {
            get {
                return _brokerref;
            }
            set {
                _brokerref = value;
            }
        }
        public string Userid {
            get {
                return _userid;
            }
            set {
                _userid = value;
            }
        }
        public string Firmid {
            get {
                return _firmid;
            }
            set {
                _firmid = value;
            }
        }
        public string Account {
            get {
                return _account;
            }
            set {
                _account = value;
            }
        }
        public string Secboard {
            get {
                return _secboard;
            }
            set {
                _secboard = value;
            }
        }
        public string Seccode {
            get {
                return _seccode;
            }
            set {
                _seccode = value;
            }
        }
        public decimal? Price {
            get {
                return _price;
            }
            set {
                _price = value;
            }
        }
        public long? Quantity {
            get {
                return _quantity;
            }
            set {
                _quantity = value;
            }
        }
        public long? Hidden {
            get {
                return _hidden;
            }
            set {
                _hidden = value;
            }
        }
        public long? Balance {
            get {
                return _balance;
            }
            set {
                _balance = value;
            }
        }
        /// <summary>
        /// Value and Accruedint are stored as supplied and are not derived from Price and Quantity;
        /// for example, Price 100 with Quantity 10 leaves Value null unless a caller sets it.
        /// </summary>
        public decimal? Value {
            get {
                return _value;
            }
            set {
                _value = value;
            }
        }
        public decimal? Accruedint {
            get {
                return _accruedint;
            }
            set {
                _accruedint = value;
            }
        }
        /// <summary>
        /// Entrytype is a nullable enum, and because C# allows any integer to be cast to an enum,
        /// an undefined PriceEntryTypes value is stored without complaint.
        /// </summary>
        public PriceEntryTypes? Entrytype {
            get {
                return _entrytype;
            }
            set {
                _entrytype = value;
            }
        }
        public decimal? Yield {
            get {
                return _yield;
            }
            set {
                _yield = value;
            }
        }
        public Periods? Period {
            get {
                return _period;
            }
            set {
                _period = value;
            }
        }
        public decimal? Price2 {
            get {
                return _price2;
            }
            set {
                _price2 = value;
            }
        }
        public string Extref {
            get {
                return _extref;
            }
            set {
                _extref = value;
            }
        }
        public string Settlecode {
            get {
                return _settlecode;
            }
            set {
                _settlecode = value;
            }
        }
        public DateTime? Activationtime {
            get {
                return _activationtime;
            }
            set {
                _activationtime = value;
            }
        }
        public string Clientcode {
            get {
                return _clientcode;
            }
            set {
                _clientcode = value;
            }
        }
        public YesNos? Marketmaker {
            get {
                return _marketmaker;
            }
            set {
                _marketmaker = value;
            }
        }
        public DateTime? Updatetime {
            get {
                return _updatetime;
            }
            set {
                _updatetime = value;
            }
        }
        public int? UpdateMicroseconds {
            get {
                return _updateMicroseconds;
            }
            set {
                _updateMicroseconds = value;
            }
        }
        /// <summary>
        /// Microseconds is an int? with no range check, so any integer, including a negative one,
        /// is kept.
        /// </summary>
        public int? Microseconds {
            get {
                return _microseconds;
            }
            set {
                _microseconds = value;
            }
        }
        public string Repoflag {
            get {
                return _repoflag;
            }
            set {
                _repoflag = value;
            }
        }
        public int? Repoterm {
            get {
                return _repoterm;
            }
            set {
                _repoterm = value;
            }
        }
        public decimal? Repovalue {
            get {
                return _repovalue;
            }
            set {
                _repovalue = value;
            }
        }
        public decimal? Repovaluebalance {
            get {
                return _repovaluebalance;
            }
            set {
                _repovaluebalance = value;
            }
        }
        public decimal? Repo2value {
            get {
                return _repo2value;
            }
            set {
                _repo2value = value;
            }
        }
        public string Bankaccid {
            get {
                return _bankaccid;
            }
            set {
                _bankaccid = value;
            }
        }
        public decimal? Startdiscount {
            get {
                return _startdiscount;
            }
            set {
                _startdiscount = value;
            }
        }
        /// <summary>
        /// Valueentrytype and Activationtype are nullable enums that are just as unchecked as
        /// Entrytype.
        /// </summary>
        public ValueEntryTypes? Valueentrytype {
            get {
                return _valueentrytype;
            }
            set {
                _valueentrytype = value;
            }
        }
        public OrderActivationTypes? Activationtype {
            get {
                return _activationtype;
            }
            set {
                _activationtype = value;
            }
        }
        /// <summary>
        /// Settledate is a full DateTime?, and its time-of-day part is kept as given rather than
        /// cleared to midnight.
        /// </summary>
        public DateTime? Settledate {
            get {
                return _settledate;
            }
            set {
                _settledate = value;
            }
        }
        public string Currencyid {
            get {
                return _currencyid;
            }
            set {
                _currencyid = value;
            }
        }
        public string Bankid {
            get {
                return _bankid;
            }
            set {
                _bankid = value;
            }
        }
        public long? Linkedorder {
            get {
                return _linkedorder;
            }
            set {
                _linkedorder = value;
            }
        }
        /// <summary>
        /// Staborder uses the same YesNos type as Marketmaker, so the two can be compared or
        /// assigned the same values.
        /// </summary>
        public YesNos? Staborder {
            get {
                return _staborder;
            }
            set {
                _staborder = value;
            }
        }
        public long? Intorderno {
            get {
                return _intorderno;
            }
            set {
                _intorderno = value;
            }
        }
        /// <summary>
        /// This is the last column; as with the others, null means it was never set or has been
        /// cleared.
        /// </summary>
        public string Upduserid {
            get {
                return _upduserid;
            }
            set {
                _upduserid = value;
            }
        }
    }
}
