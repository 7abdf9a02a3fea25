// Stand-in for StockSharp.BusinessEntities' ExchangeBoard: a board of an exchange.
namespace StockSharp.BusinessEntities
{
	public partial class ExchangeBoard
	{
		public string Code { get; set; }
	}
}
