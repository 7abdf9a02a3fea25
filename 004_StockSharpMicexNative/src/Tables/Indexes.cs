/*
 * Holds one Indexes row of 13 fields, set by ApplyIndexes in MicexClient. Every value-type
 * property is nullable, so a field that has not been read stays null.
 */
namespace StockSharp.Micex.Native.Tables
{
	using System;

	using StockSharp.Localization;

	using Ecng.Common;

	class Indexes
	{
		public string Indexboard { get; set; }

		public string Indexcode { get; set; }

		public string Name { get; set; }

		public string Shortname { get; set; }

		public decimal? Currentvalue { get; set; }

		public decimal? Lastvalue { get; set; }

		/// <summary>
		/// Read with GetInt and argument 2.
		/// </summary>
		public int? Decimals { get; set; }

		public string Latname { get; set; }

		public DateTime? Time { get; set; }

		public decimal? Openvalue { get; set; }

		public long? Valtoday { get; set; }

		public decimal? Min { get; set; }

		public decimal? Max { get; set; }
	}
}
