/*
 * Holds one row with a Positiontag, a Currcode, a PosnGroups group and a Description, each
 * nullable and set through pass-through properties with no checks. Its Currcode and Posngroup have
 * the same types as the same-named members of Positions, so callers can match instances of the two
 * on them without conversion.
 */
#region Using Directives
using System.Security;
using Ecng.Common;
using Ecng.Interop;
using Ecng.Collections;
#endregion

namespace StockSharp.Micex.Native.Tables {
    public class Postype {
        private string _positiontag;
        private string _currcode;
        private PosnGroups? _posngroup;
        private string _description;
        public Postype() {
        }
        public string Positiontag {
            get {
                return _positiontag;
            }
            set {
                _positiontag = value;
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
        public PosnGroups? Posngroup {
            get {
                return _posngroup;
            }
            set {
                _posngroup = value;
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
    }
}
