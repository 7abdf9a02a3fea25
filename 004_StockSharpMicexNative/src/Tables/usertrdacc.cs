/*
 * Links a firm, a user and a trading account by id strings; nothing here checks that the ids exist
 * or are unique.
 */
namespace StockSharp.Micex.Native.Tables
{
	public class UserTrdacc
	{
		private string _firmid;
		private string _userid;
		private string _trdaccid;

		public string Firmid { get { return _firmid; } set { _firmid = value; } }
		public string Userid { get { return _userid; } set { _userid = value; } }
		public string Trdaccid { get { return _trdaccid; } set { _trdaccid = value; } }
	}
}
