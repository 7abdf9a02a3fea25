/*
 * Holds one Negdealbook row of nine fields, set by ApplyNegdealbook in MicexClient. Unlike the
 * internal Negdeals class, this class is public.
 */
namespace StockSharp.Micex.Native.Tables
{
	using StockSharp.Localization;
	using StockSharp.Micex.Native.Types;

	using Ecng.Common;

	public class Negdealbook
	{
		public string Secboard { get; set; }

		public string Seccode { get; set; }

		public BuySells? Buysell { get; set; }

		public decimal? Price { get; set; }

		public decimal? Yield { get; set; }

		public long? Quantity { get; set; }

		public string Settlecode { get; set; }

		public string Firmid { get; set; }

		public long? Orderno { get; set; }
	}
}
