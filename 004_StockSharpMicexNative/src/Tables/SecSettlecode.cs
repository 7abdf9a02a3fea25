namespace StockSharp.Micex.Native.Tables
{
	using System;

	/// <summary>
	/// Securities by settlement type.
	/// </summary>
	public class SecSettlecode
	{
		/// <summary>
		/// Trading section identifier.
		/// </summary>
		public string Secboard { get; set; }

		/// <summary>
		/// Security code.
		/// </summary>
		public string Seccode { get; set; }

		/// <summary>
		/// Settlement code.
		/// </summary>
		public string Settlecode { get; set; }

		/// <summary>
		/// Accrued interest value to currency SETTLECURRENCY for the first leg of REPO.
		/// </summary>
		public decimal? Accruedint { get; set; }

		/// <summary>
		/// Accrued interest value to currency SETTLECURRENCY for the second leg of REPO.
		/// </summary>
		public decimal? Accruedint2 { get; set; }

		/// <summary>
		/// REPO price.
		/// </summary>
		public decimal? Price2 { get; set; }

		/// <summary>
		/// REPO rate
		/// </summary>
		public decimal? Reporate { get; set; }

		/// <summary>
		/// Settlement date of the first leg of REPO.
		/// </summary>
		public DateTime? Settledate { get; set; }

		/// <summary>
		/// Settlement date of the second leg of REPO.
		/// </summary>
		public DateTime? Settledate2 { get; set; }

		/// <summary>
		/// REPO term in days.
		/// </summary>
		public int? Repoterm { get; set; }
	}
}
