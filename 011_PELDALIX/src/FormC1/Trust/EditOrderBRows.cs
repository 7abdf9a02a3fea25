/*
 * Captures one order row of a DataGridView as strings and exposes them through read-only
 * properties, while keeping the row itself for later editing. The snapshot is taken once in the
 * constructor, so later edits to the grid cells are not reflected; EE_ReMove detaches the row and
 * ends edit mode.
 */
using System;
using System.Windows.Forms;

namespace PELDALIX.FormC1.Trust {
	internal class EditOrderBRows {
		/// <summary>
		/// Kept until EE_ReMove sets it to null.
		/// </summary>
		private DataGridViewRow _DGVR;
		public string _Time {
			get {
				return Time;
			}
		}

		public string _Stock_ID {
			get {
				return Stock_ID;
			}
		}

		public string _Order_Number {
			get {
				return Order_Number;
			}
		}

		public string _Order_Seq {
			get {
				return Order_Seq;
			}
		}

		public string _Inverstor_ID {
			get {
				return Inverstor_ID;
			}
		}

		public string _BuyOrSell {
			get {
				return BuyOrSell;
			}
		}

		public string _Price {
			get {
				return Price;
			}
		}

		public string _Volume {
			get {
				return Volume;
			}
		}

		public string _State {
			get {
				return State;
			}
		}

		public string _Broker_ID {
			get {
				return Broker_ID;
			}
		}

		public string _Order_Kind {
			get {
				return Order_Kind;
			}
		}

		public string _Trader_Number {
			get {
				return Trader_Number;
			}
		}

		/// <summary>
		/// Starts true and only EE_ReMove sets it false.
		/// </summary>
		private bool edit = true;
		/// <summary>
		/// These defaults are always overwritten by the constructor, where "as string" gives null
		/// for a null or non-string cell value, so a property can return null.
		/// </summary>
		private string Time = string.Empty;
		private string Stock_ID = string.Empty;
		private string Order_Number = string.Empty;
		private string Order_Seq = string.Empty;
		private string Inverstor_ID = string.Empty;
		private string BuyOrSell = string.Empty;
		private string Price = string.Empty;
		private string Volume = string.Empty;
		private string State = string.Empty;
		private string Broker_ID = string.Empty;
		private string Order_Kind = string.Empty;
		private string Trader_Number = string.Empty;

		public EditOrderBRows(DataGridViewRow DGVR) {
			this._DGVR = DGVR;
			// The cells indexer looks up columns by name, so a grid lacking any of these columns
			// makes construction throw.
			Time = DGVR.Cells["Time"].Value as string;
			Stock_ID = DGVR.Cells["Stock_ID"].Value as string;
			Order_Number = DGVR.Cells["Order_Number"].Value as string;
			Order_Seq = DGVR.Cells["Order_Seq"].Value as string;
			Inverstor_ID = DGVR.Cells["Inverstor_ID"].Value as string;
			BuyOrSell = DGVR.Cells["BuyOrSell"].Value as string;
			Price = DGVR.Cells["Price"].Value as string;
			Volume = DGVR.Cells["Volume"].Value as string;
			State = DGVR.Cells["State"].Value as string;
			Broker_ID = DGVR.Cells["Broker_ID"].Value as string;
			Order_Kind = DGVR.Cells["Order_Kind"].Value as string;
			Trader_Number = DGVR.Cells["Trader_Number"].Value as string;
		}

		public DataGridViewRow EE_GetEditDGVRow() {
			// Index is -1 for a row not in a grid's row collection, such as one since removed, so
			// such a row yields null.
			if (this._DGVR != null && this._DGVR.Index > -1) {
				return this._DGVR;
			}
			return null;
		}

		/// <summary>
		/// After this call, EE_GetEditDGVRow returns null and EE_CheckEditModle returns false, but
		/// the captured strings stay readable.
		/// </summary>
		public void EE_ReMove() {
			this._DGVR = null;
			this.edit = false;
		}

		public bool EE_CheckEditModle() {
			return edit;
		}
	}
}
