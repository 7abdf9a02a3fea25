// Stand-in for StockSharp.BusinessEntities' Order: an order and its state.
namespace StockSharp.BusinessEntities
{
	using System;
	using System.Collections.Generic;

	public partial class Order : IExtendableEntity
	{
		/// <summary>
		/// Plain settable fields only; nothing here changes State or Balance by itself.
		/// </summary>
		public long Id { get; set; }
		public long TransactionId { get; set; }
		public Security Security { get; set; }
		public Portfolio Portfolio { get; set; }
		public OrderDirections Direction { get; set; }
		public OrderTypes Type { get; set; }
		public OrderExecutionConditions ExecutionCondition { get; set; }
		public OrderStates State { get; set; }
		public decimal Price { get; set; }
		public decimal Volume { get; set; }
		public decimal Balance { get; set; }
		public DateTime Time { get; set; }
		public IDictionary<object, object> ExtensionInfo { get; set; }
	}
}
