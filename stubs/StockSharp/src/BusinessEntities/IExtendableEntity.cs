// Stand-in for StockSharp.BusinessEntities' IExtendableEntity: an entity with extra key/value info.
namespace StockSharp.BusinessEntities
{
	using System.Collections.Generic;

	public partial interface IExtendableEntity
	{
		IDictionary<object, object> ExtensionInfo { get; set; }
	}
}
