namespace StockSharp.Micex.Native.Tables
{
	/// <summary>
	/// The table with price ranges for currencies.
	/// </summary>
	public class RmPricerangeFirm
	{
		/// <summary>
		/// Firm ID, URF prefix is included.
		/// </summary>
		public string Firmid { get; set; }

		/// <summary>
		/// Account.
		/// </summary>
		public string Account { get; set; }

		/// <summary>
		/// Bank account identifier.
		/// </summary>
		public string Bankaccid { get; set; }

		/// <summary>
		/// Asset code.
		/// </summary>
		public string Asset { get; set; }

		/// <summary>
		/// Exchange margining coefficient short-position.
		/// </summary>
		public decimal? KExch { get; set; }

		/// <summary>
		/// Exchange margining coefficient long-position.
		/// </summary>
		public decimal? KExchSet { get; set; }

		/// <summary>
		/// Trade system margining coefficient short-position.
		/// </summary>
		public decimal? KUser { get; set; }

		/// <summary>
		/// Trade system margining coefficient long-position.
		/// </summary>
		public decimal? KUserSet { get; set; }

		/// <summary>
		/// Repo deal position for the exchange limit.
		/// </summary>
		public YesNos? Collateral { get; set; }

		/// <summary>
		/// Position boundaries coefficient.
		/// </summary>
		public decimal? KL { get; set; }

		/// <summary>
		/// Position boundaries coefficient.
		/// </summary>
		public decimal? KH { get; set; }
	}
}
