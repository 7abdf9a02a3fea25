/*
 * Holds one Markets row of four fields, set by ApplyMarkets in MicexClient.
 */
namespace StockSharp.Micex.Native.Tables
{
	using StockSharp.Localization;
	using StockSharp.Micex.Native.Types;

	using Ecng.Common;

	class Markets
	{
		public string Marketid { get; set; }

		public string Marketname { get; set; }

		public Statuses? Status { get; set; }

		public string Latname { get; set; }
	}
}
