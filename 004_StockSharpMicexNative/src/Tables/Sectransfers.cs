namespace StockSharp.Micex.Native.Tables
{
	using System;

	/// <summary>
	/// The data on orders of security transfer between entities.
	/// </summary>
	public class Sectransfers
	{
		/// <summary>
		/// Deal number in the trading system.
		/// </summary>
		public long? Orderno { get; set; }

		/// <summary>
		/// Time of security transfer reception.
		/// </summary>
		public DateTime? Ordertime { get; set; }

		/// <summary>
		/// Security transfer order status.
		/// </summary>
		public OrderStatuses? Status { get; set; }

		/// <summary>
		/// Security transfer direction (purchase or sale).
		/// </summary>
		public SecTransferBuySells? Buysell { get; set; }

		/// <summary>
		/// Client’s instruction reference.
		/// </summary>
		public string Brokerref { get; set; }

		/// <summary>
		/// User identifier.
		/// </summary>
		public string Userid { get; set; }

		/// <summary>
		/// Firm ID, URF prefix is included.
		/// </summary>
		public string Firmid { get; set; }

		/// <summary>
		/// Counterparty firm ID, URF prefix is included.
		/// </summary>
		public string Cpfirmid { get; set; }

		/// <summary>
		/// Account.
		/// </summary>
		public string Account { get; set; }

		/// <summary>
		/// Trading section identifier.
		/// </summary>
		public string Secboard { get; set; }

		/// <summary>
		/// Security code.
		/// </summary>
		public string Seccode { get; set; }

		/// <summary>
		/// Security amount to be transferred.
		/// </summary>
		public long? Quantity { get; set; }

		/// <summary>
		/// Transfer order matching reference.
		/// </summary>
		public string Matchref { get; set; }

		/// <summary>
		/// Transfer instruction value in the prescribed manner (SETTLECURRENCYCODE currency).
		/// </summary>
		public decimal? Value { get; set; }

		/// <summary>
		/// External reference.
		/// </summary>
		public string Extref { get; set; }

		/// <summary>
		/// Time of withdrawal or disabling.
		/// </summary>
		public DateTime? Withdrawtime { get; set; }

		/// <summary>
		/// Bank account identifier.
		/// </summary>
		public string Bankaccid { get; set; }

		/// <summary>
		/// Amount in currency CURRENCYID on bank account BANKACCID of firm FIRMID.
		/// </summary>
		public long? Balance { get; set; }

		/// <summary>
		/// Settlement currency code.
		/// </summary>
		public string Currencyid { get; set; }

		/// <summary>
		/// Bank account type.
		/// </summary>
		public string Bankid { get; set; }

		/// <summary>
		/// Depository banking account code.
		/// </summary>
		public string Clientcode { get; set; }

	}
}
