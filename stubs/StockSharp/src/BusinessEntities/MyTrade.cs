// Stand-in for StockSharp.BusinessEntities' MyTrade: a trade of one of the trader's orders.
namespace StockSharp.BusinessEntities
{
	public partial class MyTrade
	{
		public Order Order { get; set; }
		public Trade Trade { get; set; }
	}
}
