// Stand-in for StockSharp.BusinessEntities' Security: a traded instrument.
namespace StockSharp.BusinessEntities
{
	using System.Collections.Generic;

	public partial class Security : IExtendableEntity
	{
		/// <summary>
		/// Only plain settable fields, filled in by connectors.
		/// </summary>
		public string Id { get; set; }
		public string Code { get; set; }
		public string Class { get; set; }
		public string Name { get; set; }
		public decimal MinStepSize { get; set; }
		public decimal MinLotSize { get; set; }
		public IDictionary<object, object> ExtensionInfo { get; set; }
	}
}
