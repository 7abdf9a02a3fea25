// Stand-in for StockSharp.BusinessEntities' Portfolio: the starting money part 003 gives its test account.
namespace StockSharp.BusinessEntities
{
	public partial class Portfolio
	{
		public decimal BeginAmount { get; set; }
	}
}
