// Stand-in for StockSharp.BusinessEntities' Security: the members parts 002 and 003 call (PriceStep is the newer name of MinStepSize).
namespace StockSharp.BusinessEntities
{
	public partial class Security
	{
		public decimal PriceStep { get => MinStepSize; set => MinStepSize = value; }

		public decimal MinStepPrice { get; set; }
		public Exchange Exchange { get; set; }
		public Trade LastTrade { get; set; }
		public Quote BestBid { get; set; }
		public Quote BestAsk { get; set; }
	}

	/// <summary>The trading hours of an exchange or board; the stand-ins read none.</summary>
	public class WorkingTime
	{
	}

	public partial class ExchangeBoard
	{
		public static ExchangeBoard Forts { get; } = new ExchangeBoard { Code = "FORTS" };

		public WorkingTime WorkingTime { get; set; } = new WorkingTime();
	}

	/// <summary>An exchange (the older API's name for what later became a board's exchange).</summary>
	public partial class Exchange
	{
		public static Exchange Rts { get; } = new Exchange { Name = "RTS" };
		public static Exchange Test { get; } = new Exchange { Name = "TEST" };

		public WorkingTime WorkingTime { get; set; } = new WorkingTime();
	}
}
