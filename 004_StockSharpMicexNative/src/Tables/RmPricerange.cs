/*
 * Holds one row as a mutable record of fourteen properties, each a plain get/set over a private
 * field, with no constructor, validation or locking. Many property names match RmIndicative.
 * However, the class has no base type and nothing converts between the two. It has RtlRub and
 * RthRub but none of the rate fields, Date, Pureprice or Repoprice of RmIndicative.
 */
namespace StockSharp.Micex.Native.Tables
{
	using System;

	public class RmPricerange
	{
		private System.String _Asset;
		private System.Nullable<System.Int32> _Num;
		/// <summary>
		/// Limitbegin and Limitend have no ordering check. For example, 200 and 150 are stored as
		/// given, and LimitbeginRub and LimitendRub are set independently of them.
		/// </summary>
		private System.Nullable<System.Decimal> _Limitbegin;
		private System.Nullable<System.Decimal> _Limitend;
		private System.Nullable<System.Decimal> _Discount;
		/// <summary>
		/// RtlRub and RthRub are separate values; nothing keeps the first at or below the second.
		/// </summary>
		private System.Nullable<System.Decimal> _RtlRub;
		private System.Nullable<System.Decimal> _RthRub;
		private System.Nullable<System.Decimal> _LimitbeginRub;
		private System.Nullable<System.Decimal> _LimitendRub;
		/// <summary>
		/// DiscountL and DiscountH sit alongside Discount with no relation enforced among the
		/// three.
		/// </summary>
		private System.Nullable<System.Decimal> _DiscountL;
		private System.Nullable<System.Decimal> _DiscountH;
		private System.Nullable<System.Decimal> _Settleprice;
		/// <summary>
		/// Changetime is declared before Rcrub here, unlike in RmIndicative. Declaration order does
		/// not change behaviour, and Changetime is never set automatically.
		/// </summary>
		private System.Nullable<System.DateTime> _Changetime;
		private System.Nullable<System.Decimal> _Rcrub;

		public System.String Asset	{ get { return _Asset; } set { _Asset = value; } }
		public System.Nullable<System.Int32> Num	{ get { return _Num; } set { _Num = value; } }
		public System.Nullable<System.Decimal> Limitbegin	{ get { return _Limitbegin; } set { _Limitbegin = value; } }
		public System.Nullable<System.Decimal> Limitend	{ get { return _Limitend; } set { _Limitend = value; } }
		public System.Nullable<System.Decimal> Discount	{ get { return _Discount; } set { _Discount = value; } }
		public System.Nullable<System.Decimal> RtlRub	{ get { return _RtlRub; } set { _RtlRub = value; } }
		public System.Nullable<System.Decimal> RthRub	{ get { return _RthRub; } set { _RthRub = value; } }
		public System.Nullable<System.Decimal> LimitbeginRub	{ get { return _LimitbeginRub; } set { _LimitbeginRub = value; } }
		public System.Nullable<System.Decimal> LimitendRub	{ get { return _LimitendRub; } set { _LimitendRub = value; } }
		public System.Nullable<System.Decimal> DiscountL	{ get { return _DiscountL; } set { _DiscountL = value; } }
		public System.Nullable<System.Decimal> DiscountH	{ get { return _DiscountH; } set { _DiscountH = value; } }
		public System.Nullable<System.Decimal> Settleprice	{ get { return _Settleprice; } set { _Settleprice = value; } }
		public System.Nullable<System.DateTime> Changetime	{ get { return _Changetime; } set { _Changetime = value; } }
		public System.Nullable<System.Decimal> Rcrub	{ get { return _Rcrub; } set { _Rcrub = value; } }
	}
}
