/*
 * Holds one MmStats row of 24 fields. ApplyMmStats in MicexClient sets them either one field at a
 * time by position or all at once. Value-type properties are nullable, so fields left unset stay
 * null.
 */
namespace StockSharp.Micex.Native.Tables
{
	using System;

	using StockSharp.Localization;
	using StockSharp.Micex.Native.Types;

	using Ecng.Common;

	class MmStats
	{
		public string Firmid { get; set; }

		public string Secboard { get; set; }

		public string Seccode { get; set; }

		/// <summary>
		/// Stored as a string read with GetString(1), not as YesNos like Breachflag.
		/// </summary>
		public string Mgfbuybreached { get; set; }

		public string Mgfsellbreached { get; set; }

		public long? Totalbuy { get; set; }

		public long? Totalsell { get; set; }

		public long? Buymgf { get; set; }

		public long? Sellmgf { get; set; }

		public decimal? Minbuy { get; set; }

		public decimal? Maxsell { get; set; }

		public decimal? Allowedbuy { get; set; }

		public decimal? Allowedsell { get; set; }

		public decimal? Spread { get; set; }

		public decimal? Spreadlimit { get; set; }

		public DateTime? Totalbreachtime { get; set; }

		public YesNos? Breachflag { get; set; }

		public DateTime? Totalkeeptime { get; set; }

		public YesNos? Keepflag { get; set; }

		public long? Voltraded { get; set; }

		public long? Fairvolume { get; set; }

		public DateTime? Allowdbreachtime { get; set; }

		public MMQuoteTypes? Quotetype { get; set; }

		public MMTypes? Mmtype { get; set; }
	}
}
