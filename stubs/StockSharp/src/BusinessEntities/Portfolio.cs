// Stand-in for StockSharp.BusinessEntities' Portfolio: a trading account.
namespace StockSharp.BusinessEntities
{
	using System.Collections.Generic;

	public partial class Portfolio : IExtendableEntity
	{
		public string Name { get; set; }
		public IDictionary<object, object> ExtensionInfo { get; set; }
	}
}
