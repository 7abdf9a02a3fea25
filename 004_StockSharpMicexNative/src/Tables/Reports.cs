/*
 * Holds one report row as a mutable record of twenty properties, each a plain get/set over a
 * private field, with no constructor, checks or locking. Strings start null and the nullable
 * fields start without a value. Three of the properties (Status, Reporttype and Compbs) are typed
 * as nullable enums, and the rest are strings, numbers or dates.
 */
namespace StockSharp.Micex.Native.Tables
{
	using System;

	public class Reports
	{
		private System.Nullable<long> _reportno;
		/// <summary>
		/// Reportdate and Reporttime are two separate DateTime? values. The class never merges
		/// them, so any combining into a single instant happens outside this class.
		/// </summary>
		private System.Nullable<System.DateTime> _reportdate;
		private System.Nullable<System.DateTime> _reporttime;
		private System.String _secboard;
		private System.String _seccode;
		private System.String _userid;
		private System.String _firmid;
		private System.String _trdaccid;
		/// <summary>
		/// Cpfirmid and Cptrdaccid are kept apart from Firmid and Trdaccid. The class does not
		/// relate, compare or copy between the two pairs.
		/// </summary>
		private System.String _cpfirmid;
		private System.String _cptrdaccid;
		private System.Nullable<long> _quantity;
		/// <summary>
		/// Quantity, Value, Commission and Compval are stored exactly as given, and nothing here
		/// derives one from another. For example, setting Quantity to 10 leaves Value and
		/// Commission unchanged.
		/// </summary>
		private System.Nullable<decimal> _value;
		private System.Nullable<ReportStatuses> _status;
		private System.Nullable<decimal> _commission;
		private System.Nullable<System.DateTime> _withdrawtime;
		/// <summary>
		/// Reporttype is a nullable enum while Reportkind is a plain string. The two are set
		/// independently, and nothing keeps them consistent with each other.
		/// </summary>
		private System.Nullable<ReportTypes> _reporttype;
		private System.String _reportkind;
		/// <summary>
		/// Numtrades is a nullable int with no range check, so zero or negative counts are stored
		/// as given.
		/// </summary>
		private System.Nullable<int> _numtrades;
		private System.Nullable<decimal> _compval;
		private System.Nullable<Compensations> _compbs;

		public System.Nullable<long> Reportno	{ get { return _reportno; } set { _reportno = value; } }
		public System.Nullable<System.DateTime> Reportdate	{ get { return _reportdate; } set { _reportdate = value; } }
		public System.Nullable<System.DateTime> Reporttime	{ get { return _reporttime; } set { _reporttime = value; } }
		public System.String Secboard	{ get { return _secboard; } set { _secboard = value; } }
		public System.String Seccode	{ get { return _seccode; } set { _seccode = value; } }
		public System.String Userid	{ get { return _userid; } set { _userid = value; } }
		public System.String Firmid	{ get { return _firmid; } set { _firmid = value; } }
		public System.String Trdaccid	{ get { return _trdaccid; } set { _trdaccid = value; } }
		public System.String Cpfirmid	{ get { return _cpfirmid; } set { _cpfirmid = value; } }
		public System.String Cptrdaccid	{ get { return _cptrdaccid; } set { _cptrdaccid = value; } }
		public System.Nullable<long> Quantity	{ get { return _quantity; } set { _quantity = value; } }
		public System.Nullable<decimal> Value	{ get { return _value; } set { _value = value; } }
		public System.Nullable<ReportStatuses> Status	{ get { return _status; } set { _status = value; } }
		public System.Nullable<decimal> Commission	{ get { return _commission; } set { _commission = value; } }
		public System.Nullable<System.DateTime> Withdrawtime	{ get { return _withdrawtime; } set { _withdrawtime = value; } }
		public System.Nullable<ReportTypes> Reporttype	{ get { return _reporttype; } set { _reporttype = value; } }
		public System.String Reportkind	{ get { return _reportkind; } set { _reportkind = value; } }
		public System.Nullable<int> Numtrades	{ get { return _numtrades; } set { _numtrades = value; } }
		public System.Nullable<decimal> Compval	{ get { return _compval; } set { _compval = value; } }
		public System.Nullable<Compensations> Compbs	{ get { return _compbs; } set { _compbs = value; } }
	}
}
