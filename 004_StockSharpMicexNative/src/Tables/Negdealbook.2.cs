/*
 * Holds one entry as ten private fields behind pass-through properties. The fields cover the
 * security codes, side, price, yield, quantity, settlement code, firm, order number and settlement
 * date. Nothing validates or links the fields, so each one is set, cleared or left null on its
 * own.
 */
using System;
namespace StockSharp.Micex.Native.Tables
{
	public class Negdealbook
	{
		private string _secboard;
		private string _seccode;
		/// <summary>
		/// A null Buysell means the side was never assigned. The enum's default value is not put in
		/// its place.
		/// </summary>
		private BuySells? _buysell;
		private decimal? _price;
		/// <summary>
		/// Price and Yield are independent decimal? fields. Neither is derived from the other, so
		/// updating one leaves the other's stored value as it was.
		/// </summary>
		private decimal? _yield;
		private long? _quantity;
		private string _settlecode;
		private string _firmid;
		private long? _orderno;
		/// <summary>
		/// Settledate holds the full DateTime as assigned, including any time-of-day part. Compare
		/// with .Date when only the calendar day matters.
		/// </summary>
		private System.DateTime? _settledate;
		public Negdealbook()
		{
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
		public System.Nullable<long> @Orderno
		{
			get
			{
				return this._orderno;
			}
			set
			{
				this._orderno = value;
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
	}
}
