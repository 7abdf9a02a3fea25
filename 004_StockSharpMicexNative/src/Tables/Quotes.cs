/*
 * Holds one row of quote data as nullable fields behind pass-through properties that store and
 * return values unchanged. Its core columns reuse the types of the matching Orders members:
 * OrderStatuses, BuySells, Periods, decimal? prices and long? quantities, so values can be
 * compared across the two classes. The Origin fields beside Repovalue, Quantity and Discount are
 * independent of them. Setting one member of such a pair never updates the other, and nothing
 * checks that the two agree.
 */
#region Using Directives
using System;
using System.Security;
using Ecng.Common;
using Ecng.Interop;
using Ecng.Collections;
#endregion

namespace StockSharp.Micex.Native.Tables {
    public class Quotes {
        private long? _quoteno;
        /// <summary>
        /// Quotetime has no microseconds field beside it, unlike Ordertime in Orders, so any
        /// sub-second detail is whatever the DateTime itself carries.
        /// </summary>
        private DateTime? _quotetime;
        private OrderStatuses? _status;
        private BuySells? _buysell;
        private string _userid;
        private string _firmid;
        private string _secboard;
        private string _seccode;
        private decimal? _price;
        private long? _quantity;
        private string _settlecode;
        /// <summary>
        /// Reporate and Price2 are decimal? values stored without rounding; null means not
        /// supplied, not zero.
        /// </summary>
        private decimal? _reporate;
        private decimal? _price2;
        private string _extref;
        private Periods? _period;
        private decimal? _repovalue;
        /// <summary>
        /// Repoterm is an int?, while the repo amounts are decimal?; this class attaches no unit to
        /// the term and does not check its sign.
        /// </summary>
        private int? _repoterm;
        private decimal? _repo2value;
        private decimal? _discount;
        /// <summary>
        /// Repoentry is a free string, not an enum, so any text is accepted.
        /// </summary>
        private string _repoentry;
        /// <summary>
        /// Originquantity is long? like Quantity, and Originrepovalue and Origindiscount are
        /// decimal? like their counterparts, so values copy between each pair without conversion.
        /// </summary>
        private decimal? _originrepovalue;
        private long? _originquantity;
        private decimal? _origindiscount;
        /// <summary>
        /// Leaves every field null; nothing is required before the instance is used.
        /// </summary>
        public Quotes() {
        }
        public long? Quoteno {
            get {
                return _quoteno;
            }
            set {
                _quoteno = value;
            }
        }
        public DateTime? Quotetime {
            get {
                return _quotetime;
            }
            set {
                _quotetime = value;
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
        public BuySells? Buysell {
            get {
                return _buysell;
            }
            set {
                _buysell = value;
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
        public string Settlecode {
            get {
                return _settlecode;
            }
            set {
                _settlecode = value;
            }
        }
        public decimal? Reporate {
            get {
                return _reporate;
            }
            set {
                _reporate = value;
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
        public Periods? Period {
            get {
                return _period;
            }
            set {
                _period = value;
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
        public int? Repoterm {
            get {
                return _repoterm;
            }
            set {
                _repoterm = value;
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
        public decimal? Discount {
            get {
                return _discount;
            }
            set {
                _discount = value;
            }
        }
        public string Repoentry {
            get {
                return _repoentry;
            }
            set {
                _repoentry = value;
            }
        }
        public decimal? Originrepovalue {
            get {
                return _originrepovalue;
            }
            set {
                _originrepovalue = value;
            }
        }
        public long? Originquantity {
            get {
                return _originquantity;
            }
            set {
                _originquantity = value;
            }
        }
        /// <summary>
        /// This is the last property; like every other, assigning null clears it.
        /// </summary>
        public decimal? Origindiscount {
            get {
                return _origindiscount;
            }
            set {
                _origindiscount = value;
            }
        }
    }
}
