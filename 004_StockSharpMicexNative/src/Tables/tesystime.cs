/*
 * Plain holder for one row of time values; each property just reads or writes its nullable backing
 * field, so null means never set.
 */
namespace StockSharp.Micex.Native.Tables
{
	using System;

	public class Tesystime
	{
		private DateTime? _time;
		private DateTime? _date;
		private DateTime? _ratedate;
		private DateTime? _tomorrowdate;
		/// <summary>
		/// Kept apart from Time; nothing here adds it to that value.
		/// </summary>
		private int? _microseconds;

		public DateTime? Time { get { return _time; } set { _time = value; } }
		public DateTime? Date { get { return _date; } set { _date = value; } }
		public DateTime? Ratedate { get { return _ratedate; } set { _ratedate = value; } }
		public DateTime? Tomorrowdate { get { return _tomorrowdate; } set { _tomorrowdate = value; } }
		public int? Microseconds { get { return _microseconds; } set { _microseconds = value; } }
	}
}
