namespace StockSharp.Micex.Native.Tables
{
	using System;

	/// <summary>
	/// The data on security accumulated coupon.
	/// </summary>
	public class Secaccint
	{
		/// <summary>
		/// Security code.
		/// </summary>
		public string Seccode { get; set; }

		/// <summary>
		/// Position rounding number (number of digits after point)
		/// </summary>
		public int? Decimals { get; set; }

		/// <summary>
		/// Coupon accrual start date.
		/// </summary>
		public DateTime? Startdate { get; set; }

		/// <summary>
		/// Number of days during which the coupon accrues.
		/// </summary>
		public int? Dayno { get; set; }

		/// <summary>
		/// Coupon value accumulated by the day of query.
		/// </summary>
		public decimal? Accint { get; set; }

		/// <summary>
		/// Security face value.
		/// </summary>
		public decimal? Facevalue { get; set; }

		/// <summary>
		/// Security face value currency.
		/// </summary>
		public string Currcode { get; set; }
	}
}
