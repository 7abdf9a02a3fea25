// Stand-in for StockSharp.BusinessEntities' order enumerations.
namespace StockSharp.BusinessEntities
{
	/// <summary>
	/// OrderStates is trimmed in this stub: StockSharp also has Pending and Failed states.
	/// </summary>
	public enum OrderDirections
	{
		Buy,
		Sell,
	}

	public enum OrderStates
	{
		None,
		Active,
		Done,
	}

	public enum OrderTypes
	{
		Limit,
		Market,
		Conditional,
	}

	public enum OrderExecutionConditions
	{
		PutInQueue,
		MatchOrCancel,
		CancelBalance,
	}
}
