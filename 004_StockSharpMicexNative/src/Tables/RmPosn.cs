/*
 * Holds one row as a mutable record of ten properties, each a plain get/set over a private field,
 * with no constructor, checks or locking. The fields fall into two groups separated by a blank
 * line. Both groups behave the same, and every field starts null.
 */
namespace StockSharp.Micex.Native.Tables
{
	using System;

	public class RmPosn
	{
		private string _firmid;
		private string _bankaccid;
		private System.Nullable<System.DateTime> _date;
		/// <summary>
		/// Value is stored as given and is not derived from Valuebuy, Valuesell or Plannedcovered.
		/// </summary>
		private System.Nullable<decimal> _value;
		private System.Nullable<decimal> _valuebuy;
		private System.Nullable<decimal> _valuesell;
		private System.Nullable<decimal> _plannedcovered;

		/// <summary>
		/// Asset, Valuecredit and Valuedebit are declared apart from the rest. None is required by
		/// the others, and any of them can stay null.
		/// </summary>
		private string _asset;
		private System.Nullable<decimal> _valuecredit;
		private System.Nullable<decimal> _valuedebit;

		public string Firmid	{ get { return _firmid; } set { _firmid = value; } }
		public string Bankaccid	{ get { return _bankaccid; } set { _bankaccid = value; } }
		public System.Nullable<System.DateTime> Date	{ get { return _date; } set { _date = value; } }
		public System.Nullable<decimal> Value	{ get { return _value; } set { _value = value; } }
		public System.Nullable<decimal> Valuebuy	{ get { return _valuebuy; } set { _valuebuy = value; } }
		public System.Nullable<decimal> Valuesell	{ get { return _valuesell; } set { _valuesell = value; } }
		public System.Nullable<decimal> Plannedcovered	{ get { return _plannedcovered; } set { _plannedcovered = value; } }

		public string Asset	{ get { return _asset; } set { _asset = value; } }
		public System.Nullable<decimal> Valuecredit	{ get { return _valuecredit; } set { _valuecredit = value; } }
		public System.Nullable<decimal> Valuedebit	{ get { return _valuedebit; } set { _valuedebit = value; } }
	}
}
