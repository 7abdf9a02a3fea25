namespace StockSharp.Micex.Native.Tables
{
	/// <summary>
	/// The table with price ranges for currencies.
	/// </summary>
	public class RmsPricerange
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
		/// Currency pair name in ccy1/ccy2 form where ccy1 and ccy2 – asset codes.
		/// </summary>
		public string Faceunit { get; set; }

		/// <summary>
		/// Asset code.
		/// </summary>
		public string Currcode { get; set; }

		/// <summary>
		/// Upper rate of the price range in Faceunit currency per 1 CURRCODE unit.
		/// </summary>
		public decimal? Rtl { get; set; }

		/// <summary>
		/// CBR official rate.
		/// </summary>
		public decimal? Centralrate { get; set; }

		/// <summary>
		/// Lower rate of the price range in Faceunit currency per 1 CURRCODE unit.
		/// </summary>
		public decimal? Rth { get; set; }

		/// <summary>
		/// Coefficient of extension of boundaries of the price range relating to Centralrate value.
		/// </summary>
		public decimal? KH { get; set; }

		/// <summary>
		/// Coefficient of extension of boundaries of the price range relating to Centralrate value.
		/// </summary>
		public decimal? KL { get; set; }

		/// <summary>
		/// Previous day rate of CBR official rate.
		/// </summary>
		public decimal? Prevcentralrate { get; set; }
	}
}
