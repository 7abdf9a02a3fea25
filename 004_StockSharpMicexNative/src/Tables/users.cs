/*
 * Plain holder for one user row: properties pass straight to fields, with strings for ids and
 * addresses and nullable enums for states, null meaning unset.
 */
namespace StockSharp.Micex.Native.Tables
{
	public class Users
	{
		private string _userid;
		private string _username;
		private string _firmid;
		private Statuses? _status;
		/// <summary>
		/// Shares the Statuses enum with Status but is a separate field; setting one leaves the
		/// other unchanged.
		/// </summary>
		private Statuses? _trading;
		private string _usergroup;
		private string _ipgateway;
		private string _ipclient;
		/// <summary>
		/// Kept as a raw string rather than a flag or time, so no parsing happens here.
		/// </summary>
		private string _loggedon;
		private CodModes? _codmodesubscr;
		/// <summary>
		/// Uses OnOffs while Codmodesubscr uses CodModes; the two are independent.
		/// </summary>
		private OnOffs? _codmode;

		public string Userid { get { return _userid; } set { _userid = value; } }
		public string Username { get { return _username; } set { _username = value; } }
		public string Firmid { get { return _firmid; } set { _firmid = value; } }
		public Statuses? Status { get { return _status; } set { _status = value; } }
		public Statuses? Trading { get { return _trading; } set { _trading = value; } }
		public string Usergroup { get { return _usergroup; } set { _usergroup = value; } }
		public string Ipgateway { get { return _ipgateway; } set { _ipgateway = value; } }
		public string Ipclient { get { return _ipclient; } set { _ipclient = value; } }
		public string Loggedon { get { return _loggedon; } set { _loggedon = value; } }
		public CodModes? Codmodesubscr { get { return _codmodesubscr; } set { _codmodesubscr = value; } }
		public OnOffs? Codmode { get { return _codmode; } set { _codmode = value; } }
	}
}
