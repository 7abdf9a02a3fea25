/*
 * Plain holder for one trading-account row: every property reads or writes its field directly,
 * with no validation or links to other objects, and unset values stay null.
 */
namespace StockSharp.Micex.Native.Tables
{
	using System;

	public class Trdacc
	{
		private string _trdaccid;
		/// <summary>
		/// Typed by DepAccTypes, unlike Trdacctype below, which uses TrdAccTypes; the two are
		/// separate fields and nothing keeps them consistent.
		/// </summary>
		private DepAccTypes? _type;
		private string _description;
		private string _bankaccid;
		private Statuses? _status;
		private string _depaccid;
		private TrdAccTypes? _trdacctype;
		/// <summary>
		/// Another account is referenced only by its id string; nothing here checks that it exists.
		/// </summary>
		private string _maintrdaccid;
		private string _firmid;
		private string _firmuse;
		private YesNos? _fullcoveredsell;
		/// <summary>
		/// Two bank ids are held side by side as separate strings; neither falls back to the other
		/// when null.
		/// </summary>
		private string _bankidt0;
		private string _bankidtplus;
		private string _depunitid;

		public string Trdaccid { get { return _trdaccid; } set { _trdaccid = value; } }
		public DepAccTypes? Type { get { return _type; } set { _type = value; } }
		public string Description { get { return _description; } set { _description = value; } }
		public string Bankaccid { get { return _bankaccid; } set { _bankaccid = value; } }
		public Statuses? Status { get { return _status; } set { _status = value; } }
		public string Depaccid { get { return _depaccid; } set { _depaccid = value; } }
		public TrdAccTypes? Trdacctype { get { return _trdacctype; } set { _trdacctype = value; } }
		public string Maintrdaccid { get { return _maintrdaccid; } set { _maintrdaccid = value; } }
		public string Firmid { get { return _firmid; } set { _firmid = value; } }
		public string Firmuse { get { return _firmuse; } set { _firmuse = value; } }
		public YesNos? Fullcoveredsell { get { return _fullcoveredsell; } set { _fullcoveredsell = value; } }
		public string Bankidt0 { get { return _bankidt0; } set { _bankidt0 = value; } }
		public string Bankidtplus { get { return _bankidtplus; } set { _bankidtplus = value; } }
		public string Depunitid { get { return _depunitid; } set { _depunitid = value; } }
	}
}
