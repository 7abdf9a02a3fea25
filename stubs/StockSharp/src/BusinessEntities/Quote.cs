// Stand-in for StockSharp.BusinessEntities' Quote: a price level of an order book.
namespace StockSharp.BusinessEntities
{
	public partial class Quote
	{
		public decimal Price { get; set; }
		public decimal Volume { get; set; }
	}
}
