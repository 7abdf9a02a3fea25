/*
 * Holds one RepoNegdealbook row as nullable fields behind pass-through properties: a side,
 * Secboard and Seccode, Reporate, Settlecode, Repoterm, Repovalue, Firmid, Orderno and Quantity.
 * The class computes nothing and checks no field, so a partial row is kept exactly as given, and
 * null stays distinct from zero for every numeric member.
 */
#region Using Directives
using System.Security;
using Ecng.Common;
using Ecng.Interop;
using Ecng.Collections;
#endregion

namespace StockSharp.Micex.Native.Tables {
    public class RepoNegdealbook {
        private BuySells? _buysell;
        private string _secboard;
        private string _seccode;
        private decimal? _reporate;
        private string _settlecode;
        /// <summary>
        /// Repoterm, Reporate and Repovalue have the same int? and decimal? types as the same-named
        /// members of Quotes, so values move between the two classes without conversion.
        /// </summary>
        private int? _repoterm;
        private decimal? _repovalue;
        private string _firmid;
        /// <summary>
        /// Orderno is long? like Orders.Orderno, but nothing here checks that an Orders instance
        /// with that number exists.
        /// </summary>
        private long? _orderno;
        private long? _quantity;
        /// <summary>
        /// Leaves every field null until it is assigned.
        /// </summary>
        public RepoNegdealbook() {
        }
        public BuySells? Buysell {
            get {
                return _buysell;
            }
            set {
                _buysell = value;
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
        public decimal? Reporate {
            get {
                return _reporate;
            }
            set {
                _reporate = value;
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
        public string Firmid {
            get {
                return _firmid;
            }
            set {
                _firmid = value;
            }
        }
        public long? Orderno {
            get {
                return _orderno;
            }
            set {
                _orderno = value;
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
    }
}
