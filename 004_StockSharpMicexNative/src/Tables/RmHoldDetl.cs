/*
 * Holds one row as a mutable record of nineteen properties, each a plain get/set over a private
 * field, with no constructor, checks or locking. It carries the same five string keys and date as
 * RmHold. It then splits the amounts between Asset1 and Asset2, each with its own value, buy,
 * sell, credit and debit figures. Plannedcovered is the single amount shared by both.
 */
namespace StockSharp.Micex.Native.Tables
{
	using System;

	public class RmHoldDetl
	{
		private string _firmid;
		private string _account;
		private string _bankaccid;
		private string _depaccid;
		private string _firmuse;
		/// <summary>
		/// Asset1 and Asset2 are plain strings, and nothing keeps them distinct or non-null. The
		/// two groups of decimals are tied to them only by naming, not by any code.
		/// </summary>
		private string _asset1;
		private string _asset2;
		private System.Nullable<System.DateTime> _date;
		/// <summary>
		/// Asset1value is not computed from Asset1valuebuy and Asset1valuesell. For example, buy 30
		/// and sell 10 leave Asset1value at whatever was last assigned, or null.
		/// </summary>
		private System.Nullable<decimal> _asset1value;
		private System.Nullable<decimal> _asset1valuebuy;
		private System.Nullable<decimal> _asset1valuesell;
		private System.Nullable<decimal> _asset2value;
		private System.Nullable<decimal> _asset2valuebuy;
		private System.Nullable<decimal> _asset2valuesell;
		/// <summary>
		/// Plannedcovered is the only amount not split per asset. Its position between the two
		/// groups has no effect on behaviour.
		/// </summary>
		private System.Nullable<decimal> _plannedcovered;
		/// <summary>
		/// The credit and debit amounts for both assets are declared after Plannedcovered. Like the
		/// other amounts, each can be null on its own, and no pair is checked against the other.
		/// </summary>
		private System.Nullable<decimal> _asset1valuecredit;
		private System.Nullable<decimal> _asset1valuedebit;
		private System.Nullable<decimal> _asset2valuecredit;
		private System.Nullable<decimal> _asset2valuedebit;

		public string Firmid	{ get { return _firmid; } set { _firmid = value; } }
		public string Account	{ get { return _account; } set { _account = value; } }
		public string Bankaccid	{ get { return _bankaccid; } set { _bankaccid = value; } }
		public string Depaccid	{ get { return _depaccid; } set { _depaccid = value; } }
		public string Firmuse	{ get { return _firmuse; } set { _firmuse = value; } }
		public string Asset1	{ get { return _asset1; } set { _asset1 = value; } }
		public string Asset2	{ get { return _asset2; } set { _asset2 = value; } }
		public System.Nullable<System.DateTime> Date	{ get { return _date; } set { _date = value; } }
		public System.Nullable<decimal> Asset1value	{ get { return _asset1value; } set { _asset1value = value; } }
		public System.Nullable<decimal> Asset1valuebuy	{ get { return _asset1valuebuy; } set { _asset1valuebuy = value; } }
		public System.Nullable<decimal> Asset1valuesell	{ get { return _asset1valuesell; } set { _asset1valuesell = value; } }
		public System.Nullable<decimal> Asset2value	{ get { return _asset2value; } set { _asset2value = value; } }
		public System.Nullable<decimal> Asset2valuebuy	{ get { return _asset2valuebuy; } set { _asset2valuebuy = value; } }
		public System.Nullable<decimal> Asset2valuesell	{ get { return _asset2valuesell; } set { _asset2valuesell = value; } }
		public System.Nullable<decimal> Plannedcovered	{ get { return _plannedcovered; } set { _plannedcovered = value; } }
		public System.Nullable<decimal> Asset1valuecredit	{ get { return _asset1valuecredit; } set { _asset1valuecredit = value; } }
		public System.Nullable<decimal> Asset1valuedebit	{ get { return _asset1valuedebit; } set { _asset1valuedebit = value; } }
		public System.Nullable<decimal> Asset2valuecredit	{ get { return _asset2valuecredit; } set { _asset2valuecredit = value; } }
		public System.Nullable<decimal> Asset2valuedebit	{ get { return _asset2valuedebit; } set { _asset2valuedebit = value; } }
	}
}
