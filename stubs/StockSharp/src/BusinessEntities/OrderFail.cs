// Stand-in for StockSharp.BusinessEntities' OrderFail: an order and the error it failed with.
namespace StockSharp.BusinessEntities
{
	using System;

	public partial class OrderFail
	{
		public Order Order { get; set; }
		public Exception Error { get; set; }
	}
}
