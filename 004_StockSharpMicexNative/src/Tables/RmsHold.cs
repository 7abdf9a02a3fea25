namespace StockSharp.Micex.Native.Tables
{
	using System;

	/// <summary>
	/// The data on client deal settlements arises when SPOT trades are included in the settlement independently, and 
	/// when settling the derivatives on the FORTS section in respect to the derivatives trades.
	/// </summary>
	public class RmsHold
	{
		/// <summary>
		/// Firm ID, URF prefix is included.
		/// </summary>
		public string Firmid { get; set; }

		/// <summary>
		/// Bank account identifier.
		/// </summary>
		public string Bankaccid { get; set; }

		/// <summary>
		/// Settlement date.
		/// </summary>
		public DateTime? Date { get; set; }

		/// <summary>
		/// Asset code.
		/// </summary>
		public string Currcode { get; set; }

		/// <summary>
		/// Reference to trade accounting record (12 characters).
		/// </summary>
		public string Positiontag { get; set; }

		/// <summary>
		/// Debit for the current settlement.
		/// </summary>
		public decimal? Debit { get; set; }

		/// <summary>
		/// Credit for the current settlement.
		/// </summary>
		public decimal? Credit { get; set; }

		/// <summary>
		/// Exchange limit utilization in the current settlement.
		/// </summary>
		public decimal? Margincall { get; set; }

		/// <summary>
		/// The m projection order.
		/// </summary>
		public PosnGroups? Posngroup { get; set; }
	}
}
