/*
 * Holds one row of values as a mutable record of thirteen properties, each a plain get/set over
 * its own private field. There is no constructor, validation, change notification or locking. A
 * new instance therefore starts with every string null and every nullable field without a value,
 * so a caller can tell a field that was never set from one set to zero.
 */
namespace StockSharp.Micex.Native.Tables
{
	using System;

	public class RepoQuotebook
	{
		private System.Nullable<BuySells> _buysell;
		private System.String _secboard;
		private System.String _seccode;
		private System.Nullable<long> _quoteno;
		private System.String _firmid;
		/// <summary>
		/// Value-type fields are wrapped in Nullable so an unset field can be detected. For
		/// example, with _quantity never set, Quantity.HasValue is false while
		/// Quantity.GetValueOrDefault() returns 0.
		/// </summary>
		private System.Nullable<long> _quantity;
		private System.Nullable<decimal> _price;
		/// <summary>
		/// Price and Price2 are independent: setting one never touches the other, and nothing
		/// checks their order or sign.
		/// </summary>
		private System.Nullable<decimal> _price2;
		private System.Nullable<decimal> _reporate;
		private System.String _settlecode;
		private System.Nullable<decimal> _repovalue;
		private System.Nullable<int> _repoterm;
		private System.Nullable<decimal> _discount;

		public System.Nullable<BuySells> Buysell	{ get { return _buysell; } set { _buysell = value; } }
		public System.String Secboard	{ get { return _secboard; } set { _secboard = value; } }
		public System.String Seccode	{ get { return _seccode; } set { _seccode = value; } }
		public System.Nullable<long> Quoteno	{ get { return _quoteno; } set { _quoteno = value; } }
		public System.String Firmid	{ get { return _firmid; } set { _firmid = value; } }
		public System.Nullable<long> Quantity	{ get { return _quantity; } set { _quantity = value; } }
		public System.Nullable<decimal> Price	{ get { return _price; } set { _price = value; } }
		public System.Nullable<decimal> Price2	{ get { return _price2; } set { _price2 = value; } }
		public System.Nullable<decimal> Reporate	{ get { return _reporate; } set { _reporate = value; } }
		public System.String Settlecode	{ get { return _settlecode; } set { _settlecode = value; } }
		public System.Nullable<decimal> Repovalue	{ get { return _repovalue; } set { _repovalue = value; } }
		public System.Nullable<int> Repoterm	{ get { return _repoterm; } set { _repoterm = value; } }
		public System.Nullable<decimal> Discount	{ get { return _discount; } set { _discount = value; } }
	}
}
