/*
 * Plain holder for one row pairing a time with a status and instrument, board, security and market
 * codes; properties pass straight through to their fields with no validation.
 */
namespace StockSharp.Micex.Native.Tables
{
	using System;

	public class Tradetime
	{
		private DateTime? _time;
		private string _instrid;
		private string _boardid;
		/// <summary>
		/// Type is free text, not an enum, so any value is accepted.
		/// </summary>
		private string _type;
		private TimeStatuses? _status;
		private string _seccode;
		private string _marketid;

		public DateTime? Time { get { return _time; } set { _time = value; } }
		public string Instrid { get { return _instrid; } set { _instrid = value; } }
		public string Boardid { get { return _boardid; } set { _boardid = value; } }
		public string Type { get { return _type; } set { _type = value; } }
		public TimeStatuses? Status { get { return _status; } set { _status = value; } }
		public string Seccode { get { return _seccode; } set { _seccode = value; } }
		public string Marketid { get { return _marketid; } set { _marketid = value; } }
	}
}
