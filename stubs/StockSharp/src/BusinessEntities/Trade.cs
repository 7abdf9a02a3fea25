// Stand-in for StockSharp.BusinessEntities' Trade: a deal on the exchange.
namespace StockSharp.BusinessEntities
{
	using System;

	public partial class Trade
	{
		public long Id { get; set; }
		public Security Security { get; set; }
		public decimal Price { get; set; }
		public decimal Volume { get; set; }
		public OrderDirections OrderDirection { get; set; }
		public DateTime Time { get; set; }
	}
}
