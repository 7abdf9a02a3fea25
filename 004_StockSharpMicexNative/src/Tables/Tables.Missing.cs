namespace StockSharp.Micex.Native.Tables
{
	using System;

	/// <summary>
	/// One CcpIndicative row, with the fields its readers fill.
	/// </summary>
	public class CcpIndicative
	{
		public string Seccode { get; set; }
		public DateTime? Settledate { get; set; }
		public int? Ccpnum { get; set; }
		public long? Qtybegin { get; set; }
		public long? Qtyend { get; set; }
		public decimal? Discount { get; set; }
		public decimal? RepolrateRub { get; set; }
		public decimal? RepocrateRub { get; set; }
		public decimal? RepohrateRub { get; set; }
		public decimal? Repolrate { get; set; }
		public decimal? Repocrate { get; set; }
		public decimal? Repohrate { get; set; }
		public decimal? QtybeginRub { get; set; }
		public decimal? QtyendRub { get; set; }
		public decimal? Settleprice { get; set; }
		public decimal? Pureprice { get; set; }
	}

	/// <summary>
	/// One CcpPosn row, with the fields its readers fill.
	/// </summary>
	public class CcpPosn
	{
		public string Firmid { get; set; }
		public string Bankaccid { get; set; }
		public DateTime? Settledate { get; set; }
		public decimal? Netto { get; set; }
		public decimal? Debit { get; set; }
		public decimal? Credit { get; set; }
		public decimal? Plannedcovered { get; set; }
	}

	/// <summary>
	/// One CcpPricerange row, with the fields its readers fill.
	/// </summary>
	public class CcpPricerange
	{
		public string Seccode { get; set; }
		public int? Ccpnum { get; set; }
		public long? Qtybegin { get; set; }
		public long? Qtyend { get; set; }
		public decimal? Discount { get; set; }
		public decimal? RtlRub { get; set; }
		public decimal? RthRub { get; set; }
		public decimal? QtybeginRub { get; set; }
		public decimal? QtyendRub { get; set; }
	}

	/// <summary>
	/// One CcpSec row, with the fields its readers fill.
	/// </summary>
	public class CcpSec
	{
		public string Seccode { get; set; }
		public decimal? Rc { get; set; }
		public decimal? Rcrub { get; set; }
		public int? Decimals { get; set; }
		public decimal? Discount { get; set; }
		public decimal? RtlRub { get; set; }
		public decimal? RthRub { get; set; }
		public decimal? QtyendRub { get; set; }
		public decimal? Repocrate { get; set; }
		public decimal? Repolrate { get; set; }
		public decimal? Repohrate { get; set; }
		public decimal? Lpenrate { get; set; }
		public decimal? Hpenrate { get; set; }
	}

	/// <summary>
	/// One Clientcodes row, with the fields its readers fill.
	/// </summary>
	public class Clientcodes
	{
		public string Clientcode { get; set; }
		public string Details { get; set; }
		public string Clienttype { get; set; }
		public string Subdetails { get; set; }
	}

	/// <summary>
	/// One Curr row, with the fields its readers fill.
	/// </summary>
	public class Curr
	{
		public string Currcode { get; set; }
		public string Currencyname { get; set; }
		public string Crossrate { get; set; }
	}

	/// <summary>
	/// One Currency row, with the fields its readers fill.
	/// </summary>
	public class Currency
	{
		public string Currcode { get; set; }
		public string Currencyname { get; set; }
		public string Crossrate { get; set; }
		public string Asset { get; set; }
	}

	/// <summary>
	/// One Dpauctions row, with the fields its readers fill.
	/// </summary>
	public class Dpauctions
	{
		public string Secboard { get; set; }
		public string Seccode { get; set; }
		public DateTime? Plannedtime { get; set; }
		public DateTime? Starttime { get; set; }
		public DateTime? Endtime { get; set; }
		public decimal? Lcurrentprice { get; set; }
		public decimal? Priceboundup { get; set; }
		public decimal? Pricebounddown { get; set; }
		public decimal? Auctprice { get; set; }
		public decimal? Value { get; set; }
		public long? Volume { get; set; }
		public int? Numtrades { get; set; }
	}
}
