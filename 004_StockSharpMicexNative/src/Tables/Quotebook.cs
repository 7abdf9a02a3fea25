/*
 * Holds one Quotebook row as nullable fields behind pass-through properties: Secboard and Seccode,
 * a side, Quoteno, Firmid, Quantity, Price and Settlecode. No field is computed or validated, so a
 * row with a price but no quantity, or with no side, is stored exactly as given.
 */
#region Using Directives
using System.Security;
using Ecng.Common;
using Ecng.Interop;
using Ecng.Collections;
#endregion

namespace StockSharp.Micex.Native.Tables {
    public class Quotebook {
        private string _secboard;
        private string _seccode;
        private BuySells? _buysell;
        private long? _quoteno;
        private string _firmid;
        private long? _quantity;
        /// <summary>
        /// Price is decimal? and Quantity is long?, the same types as Orders.Price and
        /// Orders.Quantity, so values move between them unchanged, and no rounding is applied on
        /// set.
        /// </summary>
        private decimal? _price;
        private string _settlecode;
        public Quotebook() {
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
        /// <summary>
        /// Buysell uses the same BuySells type as Orders and Quotes, so a side read here compares
        /// directly with theirs.
        /// </summary>
        public BuySells? Buysell {
            get {
                return _buysell;
            }
            set {
                _buysell = value;
            }
        }
        public long? Quoteno {
            get {
                return _quoteno;
            }
            set {
                _quoteno = value;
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
        public long? Quantity {
            get {
                return _quantity;
            }
            set {
                _quantity = value;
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
        public string Settlecode {
            get {
                return _settlecode;
            }
            set {
                _settlecode = value;
            }
        }
    }
}
