/*
 * Holds one row as a mutable record of thirteen properties: six string keys, a date and six
 * nullable decimal amounts, each a plain get/set over a private field. There is no constructor,
 * validation or locking, so every field starts null. Instances shared between threads need
 * synchronisation from the caller.
 */
namespace StockSharp.Micex.Native.Tables
{
	using System;

	public class RmHold
	{
		private string _firmid;
		private string _account;
		private string _bankaccid;
		private string _depaccid;
		private string _firmuse;
		private string _asset;
		private System.Nullable<System.DateTime> _date;
		/// <summary>
		/// Debit and Credit are stored side by side with no derived balance. For example, Debit 100
		/// and Credit 40 stay as two separate values, and the class never computes the 60 between
		/// them.
		/// </summary>
		private System.Nullable<decimal> _debit;
		private System.Nullable<decimal> _credit;
		private System.Nullable<decimal> _valuebuy;
		private System.Nullable<decimal> _valuesell;
		private System.Nullable<decimal> _plannedcovered;
		/// <summary>
		/// Margincall can stay null while the other amounts are set, because no property depends on
		/// another.
		/// </summary>
		private System.Nullable<decimal> _margincall;

		public string Firmid	{ get { return _firmid; } set { _firmid = value; } }
		public string Account	{ get { return _account; } set { _account = value; } }
		public string Bankaccid	{ get { return _bankaccid; } set { _bankaccid = value; } }
		public string Depaccid	{ get { return _depaccid; } set { _depaccid = value; } }
		public string Firmuse	{ get { return _firmuse; } set { _firmuse = value; } }
		public string Asset {get {return _asset; } set { _asset = value; } }
		public System.Nullable<System.DateTime> Date	{ get { return _date; } set { _date = value; } }
		public System.Nullable<decimal> Debit	{ get { return _debit; } set { _debit = value; } }
		public System.Nullable<decimal> Credit	{ get { return _credit; } set { _credit = value; } }
		public System.Nullable<decimal> Valuebuy	{ get { return _valuebuy; } set { _valuebuy = value; } }
		public System.Nullable<decimal> Valuesell	{ get { return _valuesell; } set { _valuesell = value; } }
		public System.Nullable<decimal> Plannedcovered	{ get { return _plannedcovered; } set { _plannedcovered = value; } }
		public System.Nullable<decimal> Margincall	{ get { return _margincall; } set { _margincall = value; } }
	}
}
