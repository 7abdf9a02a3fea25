namespace StockSharp.Micex.Native.Tables
{
	using System;

	using StockSharp.Localization;
	using StockSharp.Micex.Native.Types;

	using Ecng.Common;

	/// <summary>
	/// Holds one Onenegdeal row, filled by ApplyOnenegdeal in MicexClient. It has the same 47
	/// properties, in the same order and with the same types, as Negdeals, but it is public.
	/// Nullable value types let unset fields stay null.
	/// </summary>
	public class Onenegdeal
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
		/// Read with GetDateTime and argument 8, as are Entrydate and Activationdate. Dealtime,
		/// Updatetime and Activationtime use 6.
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
		/// The only int property, read with GetInt(4).
		/// </summary>
		public int? Repoterm { get; set; }

		public decimal? Startdiscount { get; set; }

		public decimal? Lowerdiscount { get; set; }

		public decimal? Upperdiscount { get; set; }

		public YesNos? Blocksecurities { get; set; }

		/// <summary>
		/// Requested from the reader as Periods?, so the read itself may return null, unlike the
		/// other enum properties.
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
