/*
 * Holds a pair of decimal? limits next to a Secboard and Seccode, read and set through
 * pass-through properties. Nothing checks that Lowerlimit is below Upperlimit or that either limit
 * is present. A null limit stays null and is never treated as zero, so a row with only Upperlimit
 * set keeps Lowerlimit unknown.
 */
#region Using Directives
using System.Security;
using Ecng.Common;
using Ecng.Interop;
using Ecng.Collections;
#endregion

namespace StockSharp.Micex.Native.Tables {
    public class Pricemovelimit {
        private string _secboard;
        private string _seccode;
        private decimal? _upperlimit;
        private decimal? _lowerlimit;
        public Pricemovelimit() {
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
        public decimal? Upperlimit {
            get {
                return _upperlimit;
            }
            set {
                _upperlimit = value;
            }
        }
        public decimal? Lowerlimit {
            get {
                return _lowerlimit;
            }
            set {
                _lowerlimit = value;
            }
        }
    }
}
