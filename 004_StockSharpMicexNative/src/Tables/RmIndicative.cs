/*
 * Holds one row as a mutable record of twenty-one properties: Asset, Date, Num, seventeen nullable
 * decimals and Changetime. Each is a plain get/set over a private field, with no constructor,
 * validation or locking. Several values appear in two forms, with and without a Rub suffix, and
 * the class stores both forms independently. Nothing converts or reconciles between the two forms.
 */
namespace StockSharp.Micex.Native.Tables
{
	using System;

	public class RmIndicative
	{
		private System.String _Asset;
		private System.Nullable<System.DateTime> _Date;
		/// <summary>
		/// Num is a nullable int with no range check, so zero, negative or duplicate numbers across
		/// rows are stored as given.
		/// </summary>
		private System.Nullable<System.Int32> _Num;
		/// <summary>
		/// Limitbegin and Limitend are not checked against each other. For example, Limitbegin 500
		/// with Limitend 100 is stored as is.
		/// </summary>
		private System.Nullable<System.Decimal> _Limitbegin;
		private System.Nullable<System.Decimal> _Limitend;
		private System.Nullable<System.Decimal> _Discount;
		/// <summary>
		/// LrateRub, CrateRub and HrateRub each have a counterpart without the suffix (Lrate,
		/// Crate, Hrate). Setting one never updates the other, so the two sets can disagree.
		/// </summary>
		private System.Nullable<System.Decimal> _LrateRub;
		private System.Nullable<System.Decimal> _CrateRub;
		private System.Nullable<System.Decimal> _HrateRub;
		private System.Nullable<System.Decimal> _Lrate;
		private System.Nullable<System.Decimal> _Crate;
		private System.Nullable<System.Decimal> _Hrate;
		/// <summary>
		/// LimitbeginRub and LimitendRub mirror Limitbegin and Limitend, again with no link or
		/// ordering check between any of the four.
		/// </summary>
		private System.Nullable<System.Decimal> _LimitbeginRub;
		private System.Nullable<System.Decimal> _LimitendRub;
		private System.Nullable<System.Decimal> _Settleprice;
		private System.Nullable<System.Decimal> _Pureprice;
		private System.Nullable<System.Decimal> _Repoprice;
		/// <summary>
		/// DiscountL and DiscountH sit alongside Discount, and no ordering among the three is
		/// enforced.
		/// </summary>
		private System.Nullable<System.Decimal> _DiscountL;
		private System.Nullable<System.Decimal> _DiscountH;
		private System.Nullable<System.Decimal> _Rcrub;
		/// <summary>
		/// Changetime is not touched when other properties change, so it holds only what a caller
		/// last assigned, independently of Date.
		/// </summary>
		private System.Nullable<System.DateTime> _Changetime;

		public System.String Asset	{ get { return _Asset; } set { _Asset = value; } }
		public System.Nullable<System.DateTime> Date	{ get { return _Date; } set { _Date = value; } }
		public System.Nullable<System.Int32> Num	{ get { return _Num; } set { _Num = value; } }
		public System.Nullable<System.Decimal> Limitbegin	{ get { return _Limitbegin; } set { _Limitbegin = value; } }
		public System.Nullable<System.Decimal> Limitend	{ get { return _Limitend; } set { _Limitend = value; } }
		public System.Nullable<System.Decimal> Discount	{ get { return _Discount; } set { _Discount = value; } }
		public System.Nullable<System.Decimal> LrateRub	{ get { return _LrateRub; } set { _LrateRub = value; } }
		public System.Nullable<System.Decimal> CrateRub	{ get { return _CrateRub; } set { _CrateRub = value; } }
		public System.Nullable<System.Decimal> HrateRub	{ get { return _HrateRub; } set { _HrateRub = value; } }
		public System.Nullable<System.Decimal> Lrate	{ get { return _Lrate; } set { _Lrate = value; } }
		public System.Nullable<System.Decimal> Crate	{ get { return _Crate; } set { _Crate = value; } }
		public System.Nullable<System.Decimal> Hrate	{ get { return _Hrate; } set { _Hrate = value; } }
		public System.Nullable<System.Decimal> LimitbeginRub	{ get { return _LimitbeginRub; } set { _LimitbeginRub = value; } }
		public System.Nullable<System.Decimal> LimitendRub	{ get { return _LimitendRub; } set { _LimitendRub = value; } }
		public System.Nullable<System.Decimal> Settleprice	{ get { return _Settleprice; } set { _Settleprice = value; } }
		public System.Nullable<System.Decimal> Pureprice	{ get { return _Pureprice; } set { _Pureprice = value; } }
		public System.Nullable<System.Decimal> Repoprice	{ get { return _Repoprice; } set { _Repoprice = value; } }
		public System.Nullable<System.Decimal> DiscountL	{ get { return _DiscountL; } set { _DiscountL = value; } }
		public System.Nullable<System.Decimal> DiscountH	{ get { return _DiscountH; } set { _DiscountH = value; } }
		public System.Nullable<System.Decimal> Rcrub	{ get { return _Rcrub; } set { _Rcrub = value; } }
		public System.Nullable<System.DateTime> Changetime	{ get { return _Changetime; } set { _Changetime = value; } }
	}
}
