/*
 * Holds one Negdeals row of 47 fields. ApplyNegdeals in MicexClient sets it either by field
 * position or in one sequential pass, whose order matches the property order here. Its properties
 * and types are the same as those of Onenegdeal, but this class is internal, and the two remain
 * separate types.
 */
namespace StockSharp.Micex.Native.Tables
{
	using System;

	using StockSharp.Localization;
	using StockSharp.Micex.Native.Types;

	using Ecng.Common;

	class Negdeals
	{
		public long? Dealno { get; set; }

		public DateTime? Dealtime { get; set; }

		public OrderStatuses? Status { get; set; }

		public BuySells? Buysell { get; set; }

		public string Brokerref { get; set; }

		public string Userid { get; set; }

		public string Firmid { get; set; }

		public string Cpfirmid { get; set; }

		public string Account { get; set; }

		public string Secboard { get; set; }

		public string Seccode { get; set; }

		public decimal? Price { get; set; }

		public long? Quantity { get; set; }

		/// <summary>
		/// Read with GetDateTime and argument 8, as are Entrydate and Activationdate. The other
		/// DateTime properties are read with 6.
		/// </summary>
		public DateTime? Settledate { get; set; }

		public string Matchref { get; set; }

		public decimal? Yield { get; set; }

		public decimal? Price2 { get; set; }

		public string Settlecode { get; set; }

		public decimal? Value { get; set; }

		public decimal? Accruedint { get; set; }

		public long? Quoteno { get; set; }

		public string Extref { get; set; }

		public decimal? Reporate { get; set; }

		public decimal? Refundrate { get; set; }

		public string Repoentry { get; set; }

		public decimal? Repovalue { get; set; }

		public decimal? Repo2value { get; set; }

		/// <summary>
		/// The only int property in the row, read with GetInt(4).
		/// </summary>
		public int? Repoterm { get; set; }

		public decimal? Startdiscount { get; set; }

		public decimal? Lowerdiscount { get; set; }

		public decimal? Upperdiscount { get; set; }

		public YesNos? Blocksecurities { get; set; }

		/// <summary>
		/// The only property whose value is requested from the reader as a nullable enum, so null
		/// can come straight from the read.
		/// </summary>
		public Periods? Period { get; set; }

		public string Clientcode { get; set; }

		public DateTime? Updatetime { get; set; }

		public long? Balance { get; set; }

		public decimal? Originrepovalue { get; set; }

		public long? Originquantity { get; set; }

		public decimal? Origindiscount { get; set; }

		public DateTime? Entrydate { get; set; }

		public DateTime? Activationdate { get; set; }

		public DateTime? Activationtime { get; set; }

		public decimal? Originvalue { get; set; }

		public string Negdealentry { get; set; }

		public string Bankaccid { get; set; }

		public string Currencyid { get; set; }

		public string Bankid { get; set; }
	}
}
