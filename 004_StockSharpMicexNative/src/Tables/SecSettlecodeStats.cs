namespace StockSharp.Micex.Native.Tables
{
	using System;

	/// <summary>
	/// The table contains the data on order quotes from a general order book by settlement code.
	/// </summary>
	public class SecSettlecodeStats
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
		/// Settlement date.
		/// </summary>
		public DateTime? Settledate { get; set; }

		/// <summary>
		/// Best offered price.
		/// </summary>
		public decimal? Bid { get; set; }

		/// <summary>
		/// Best demanded price.
		/// </summary>
		public decimal? Offer { get; set; }

		/// <summary>
		/// Position in all orders to buy at the BID price.
		/// </summary>
		public long? Biddepth { get; set; }

		/// <summary>
		/// Position in all orders to sell at the OFFER price.
		/// </summary>
		public long? Offerdepth { get; set; }

		/// <summary>
		/// Position in orders to buy at the BID price to be canceled at the end of the trading session.
		/// </summary>
		public long? Biddeptht { get; set; }

		/// <summary>
		/// Position in orders to sell at the OFFER price to be canceled at the end of the trading session.
		/// </summary>
		public long? Offerdeptht { get; set; }

		/// <summary>
		/// Number of valid orders to buy at the BID price.
		/// </summary>
		public int? Numbids { get; set; }

		/// <summary>
		/// Number of valid orders to sell at the OFFER price.
		/// </summary>
		public int? Numoffers { get; set; }
	}
}
