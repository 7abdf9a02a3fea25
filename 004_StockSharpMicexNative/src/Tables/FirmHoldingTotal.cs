/*
 * Holds one FirmHoldingTotal row: two strings and six nullable longs. The row is filled by the
 * ApplyFirmHoldingTotal methods of MicexClient.
 */
namespace StockSharp.Micex.Native.Tables
{
	using StockSharp.Localization;

	using Ecng.Common;

	class FirmHoldingTotal
	{
		public string Firmid { get; set; }

		public string Seccode { get; set; }

		public long? Openbal { get; set; }

		public long? Currentpos { get; set; }

		public long? Plannedposbuy { get; set; }

		public long? Plannedpossell { get; set; }

		public long? Usqtyb { get; set; }

		public long? Usqtys { get; set; }
	}
}
