namespace StockSharp.Micex.Native.Tables
{
	using System;

	/// <summary>
	/// Indicative rates of the floating exchange rate, data only become available during the main clearing session.
	/// </summary>
	public class RmsIndicative
	{
		/// <summary>
		/// Currency pair name in ccy1/ccy2 form where ccy1 and ccy2 – asset codes.
		/// </summary>
		public string Faceunit { get; set; }

		/// <summary>
		/// Asset code.
		/// </summary>
		public string Currcode { get; set; }

		/// <summary>
		/// Rate determination date.
		/// </summary>
		public DateTime? Date { get; set; }

		/// <summary>
		/// Middle indicative conversion rate to the settlement currency.
		/// </summary>
		public decimal? Swapcrate { get; set; }

		/// <summary>
		/// Upper rate of the price range in Faceunit currency per 1 CURRCODE unit.
		/// </summary>
		public decimal? Swaphrate { get; set; }

		/// <summary>
		/// Lower rate of the price range in Faceunit currency per 1 CURRCODE unit.
		/// </summary>
		public decimal? Swaplrate { get; set; }
	}
}
