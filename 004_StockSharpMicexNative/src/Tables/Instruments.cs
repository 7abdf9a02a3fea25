/*
 * Holds one Instruments row of two strings and three nullable enums. The row is set by
 * ApplyInstruments in MicexClient.
 */
namespace StockSharp.Micex.Native.Tables
{
	using StockSharp.Localization;
	using StockSharp.Micex.Native.Types;

	using Ecng.Common;

	class Instruments
	{
		public string Instrid { get; set; }

		public string Instrname { get; set; }

		public Statuses? Status { get; set; }

		public InstrTypes? Instrtype { get; set; }

		public QuoteBasises? Quotebasis { get; set; }
	}
}
