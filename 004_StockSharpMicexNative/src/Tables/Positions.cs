/*
 * Carries one row of position data as nullable fields behind pass-through properties, with no
 * logic of its own. Amounts are decimal?, so null marks an absent value that stays distinct from
 * zero. Posngroup is a nullable enum, while Tag, Currcode and Firmid are free strings. No relation
 * among the amount fields is computed or checked: for instance, Netto is stored as given and is
 * not derived from Orderbuy and Ordersell.
 */
#region Using Directives
using System.Security;
using Ecng.Common;
using Ecng.Interop;
using Ecng.Collections;
#endregion

namespace StockSharp.Micex.Native.Tables {
    /// <summary>
    /// Shares the PosnGroups type and the Currcode member name with Postype, so callers can match
    /// instances of the two classes on those members without any conversion.
    /// </summary>
    public class Positions {
        private string _firmid;
        private string _currcode;
        private string _tag;
        private string _bankaccid;
        private string _description;
        /// <summary>
        /// Openbal, Currentpos and Plannedpos are independent decimal? fields, and setting one
        /// never updates the others.
        /// </summary>
        private decimal? _openbal;
        private decimal? _currentpos;
        private decimal? _plannedpos;
        /// <summary>
        /// Limit1 and Limit2 are two separate values, with no ordering enforced between them.
        /// </summary>
        private decimal? _limit1;
        private decimal? _limit2;
        private decimal? _orderbuy;
        private decimal? _ordersell;
        private decimal? _netto;
        private decimal? _margincall;
        /// <summary>
        /// Plannedbal and Settlebal, like every amount here, keep null apart from zero, so a
        /// missing balance is not read as 0.
        /// </summary>
        private decimal? _plannedbal;
        private decimal? _settlebal;
        private decimal? _debit;
        private decimal? _credit;
        private PosnGroups? _posngroup;
        /// <summary>
        /// Leaves every field null until it is assigned.
        /// </summary>
        public Positions() {
        }
        public string Firmid {
            get {
                return _firmid;
            }
            set {
                _firmid = value;
            }
        }
        public string Currcode {
            get {
                return _currcode;
            }
            set {
                _currcode = value;
            }
        }
        public string Tag {
            get {
                return _tag;
            }
            set {
                _tag = value;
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
        public string Description {
            get {
                return _description;
            }
            set {
                _description = value;
            }
        }
        public decimal? Openbal {
            get {
                return _openbal;
            }
            set {
                _openbal = value;
            }
        }
        public decimal? Currentpos {
            get {
                return _currentpos;
            }
            set {
                _currentpos = value;
            }
        }
        public decimal? Plannedpos {
            get {
                return _plannedpos;
            }
            set {
                _plannedpos = value;
            }
        }
        public decimal? Limit1 {
            get {
                return _limit1;
            }
            set {
                _limit1 = value;
            }
        }
        public decimal? Limit2 {
            get {
                return _limit2;
            }
            set {
                _limit2 = value;
            }
        }
        public decimal? Orderbuy {
            get {
                return _orderbuy;
            }
            set {
                _orderbuy = value;
            }
        }
        public decimal? Ordersell {
            get {
                return _ordersell;
            }
            set {
                _ordersell = value;
            }
        }
        public decimal? Netto {
            get {
                return _netto;
            }
            set {
                _netto = value;
            }
        }
        public decimal? Margincall {
            get {
                return _margincall;
            }
            set {
                _margincall = value;
            }
        }
        public decimal? Plannedbal {
            get {
                return _plannedbal;
            }
            set {
                _plannedbal = value;
            }
        }
        public decimal? Settlebal {
            get {
                return _settlebal;
            }
            set {
                _settlebal = value;
            }
        }
        /// <summary>
        /// Debit and Credit are stored separately with no sign convention applied, so a negative
        /// value is kept as it is.
        /// </summary>
        public decimal? Debit {
            get {
                return _debit;
            }
            set {
                _debit = value;
            }
        }
        public decimal? Credit {
            get {
                return _credit;
            }
            set {
                _credit = value;
            }
        }
        /// <summary>
        /// Null means no group was set, and any integer cast to PosnGroups is stored even if the
        /// enum does not define it.
        /// </summary>
        public PosnGroups? Posngroup {
            get {
                return _posngroup;
            }
            set {
                _posngroup = value;
            }
        }
    }
}
